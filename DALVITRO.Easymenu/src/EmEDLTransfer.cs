/*
 * A fixed-size dialog that hosts one transfer control, set up with the given server address and
 * fixed login values, and opened centred on its parent.
 */
using System.ComponentModel;
using System.Drawing;

using System.Windows.Forms;
using BDXEDLControl;

namespace DALVITRO.Easymenu
{
	public class EmEDLTransfer : System.Windows.Forms.Form
	{
		private BDXEDLControl.BDXEDLControl bdxedlControl1;
		private System.ComponentModel.Container components = null;

		/// <summary>
		/// The control's settings must come after InitializeComponent, which creates the control
		/// and resets its version, login, server and port to empty values that would otherwise
		/// replace these.
		/// </summary>
		public EmEDLTransfer(string ipAddress)
		{
			//
			// Required for Windows Form Designer support
			//		
			InitializeComponent();
		
			// Set EDL control properties
			bdxedlControl1.AppVersion = "1.0";
			bdxedlControl1.UserName = "bd-x200-user";
			bdxedlControl1.Passwd = "<password>";
			bdxedlControl1.Server = ipAddress;
			bdxedlControl1.ServerPort = 21;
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
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(EmEDLTransfer));
			this.bdxedlControl1 = new BDXEDLControl.BDXEDLControl();
			this.SuspendLayout();
			// 
			// bdxedlControl1
			// 
			this.bdxedlControl1.AppVersion = "";
			this.bdxedlControl1.Location = new System.Drawing.Point(0, 0);
			this.bdxedlControl1.Name = "bdxedlControl1";
			this.bdxedlControl1.Passwd = "";
			this.bdxedlControl1.Server = "";
			this.bdxedlControl1.ServerPort = 0;
			this.bdxedlControl1.Size = new System.Drawing.Size(264, 104);
			this.bdxedlControl1.TabIndex = 0;
			this.bdxedlControl1.UserName = "";
			// 
			// EmEDLTransfer
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(264, 102);
			this.Controls.AddRange(new System.Windows.Forms.Control[] {
																		  this.bdxedlControl1});
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "EmEDLTransfer";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "EDL Transfer";
			this.ResumeLayout(false);

		}
		#endregion
	}
}
