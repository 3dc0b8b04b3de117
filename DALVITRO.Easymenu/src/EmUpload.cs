/*
 * Dialog that hosts one upload control and points it at a recorder's FTP service, as EmDownload
 * does with the download control. InitializeComponent fills the control's settings with empty
 * defaults; the constructor then sets the given address, port, login and version.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace DALVITRO.Easymenu
{
	public class EmUpload : System.Windows.Forms.Form
	{
		private System.ComponentModel.Container components = null;
		private BDXUpLoadControl.BDXUpLoadControl bdxUpLoadControl1;

		public EmUpload(string ipAddress)
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
			//
			// Configure the upload control
			//
			bdxUpLoadControl1.Server = ipAddress;
			// 21 is the standard FTP control port.
			bdxUpLoadControl1.ServerPort = 21;
			bdxUpLoadControl1.UserName = "bd-x200-user";
			bdxUpLoadControl1.Passwd = "<PASSWORD>";
			bdxUpLoadControl1.AppVersion = "1.0";
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		private void InitializeComponent()
		{
			this.bdxUpLoadControl1 = new BDXUpLoadControl.BDXUpLoadControl();
			this.SuspendLayout();
			// 
			// bdxUpLoadControl1
			// 
			this.bdxUpLoadControl1.AppVersion = "";
			this.bdxUpLoadControl1.Location = new System.Drawing.Point(0, 0);
			this.bdxUpLoadControl1.ModelNumber = "";
			this.bdxUpLoadControl1.Name = "bdxUpLoadControl1";
			this.bdxUpLoadControl1.Passwd = "";
			this.bdxUpLoadControl1.Server = "";
			this.bdxUpLoadControl1.ServerPort = 0;
			this.bdxUpLoadControl1.Size = new System.Drawing.Size(216, 368);
			this.bdxUpLoadControl1.TabIndex = 0;
			this.bdxUpLoadControl1.UserName = "";
			// 
			// EmUpload
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(216, 366);
			this.Controls.Add(this.bdxUpLoadControl1);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "EmUpload";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Upload";
			this.ResumeLayout(false);

		}
		#endregion
	}
}
