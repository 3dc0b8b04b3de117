/*
 * Dialog that hosts one download control and points it at a recorder's FTP service.
 * InitializeComponent must run first, because it creates the control and fills its settings with
 * empty defaults. The constructor then overwrites those defaults with the given address, port,
 * login, version and saving folder.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace DALVITRO.Easymenu
{
	/// <summary>
	/// Summary description for EmDownload.
	/// </summary>
	public class EmDownload : System.Windows.Forms.Form
	{
		private System.ComponentModel.Container components = null;
		private BDXDownLoadControl.BDXDownLoadControl bdxDownLoadControl1;

		public EmDownload(string ipAddress)
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
            //
            // Configure the download control
            //
            bdxDownLoadControl1.Server = ipAddress;
            // 21 is the standard FTP control port.
            bdxDownLoadControl1.ServerPort = 21;
            bdxDownLoadControl1.UserName = "bd-x200-user";
            bdxDownLoadControl1.Passwd = "<PASSWORD>";
            bdxDownLoadControl1.AppVersion = "1.0";
            // SpecialFolder.Personal resolves to the user's documents folder.
            bdxDownLoadControl1.DefaultSavingFolder = Environment.GetFolderPath(Environment.SpecialFolder.Personal);
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Designer components are freed only on an explicit dispose, not from finalization.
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
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(EmDownload));
			this.bdxDownLoadControl1 = new BDXDownLoadControl.BDXDownLoadControl();
			this.SuspendLayout();
			// 
			// bdxDownLoadControl1
			// 
			this.bdxDownLoadControl1.AppVersion = "";
			this.bdxDownLoadControl1.DefaultSavingFolder = "";
			this.bdxDownLoadControl1.Location = new System.Drawing.Point(0, 0);
			this.bdxDownLoadControl1.ModelNumber = "";
			this.bdxDownLoadControl1.Name = "bdxDownLoadControl1";
			this.bdxDownLoadControl1.Passwd = "";
			this.bdxDownLoadControl1.Server = "";
			this.bdxDownLoadControl1.ServerPort = 0;
			this.bdxDownLoadControl1.Size = new System.Drawing.Size(216, 264);
			this.bdxDownLoadControl1.TabIndex = 0;
			this.bdxDownLoadControl1.UserName = "";
			// 
			// EmDownload
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(216, 262);
			this.Controls.Add(this.bdxDownLoadControl1);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "EmDownload";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Download";
			this.ResumeLayout(false);

		}
		#endregion
	}
}
