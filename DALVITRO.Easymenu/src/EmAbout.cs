/*
 * "Version Info" dialog of the Help menu: the program's name, its version (Application.ProductVersion,
 * the assembly version set below) and an OK button.
 */
using System;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;

// The version the about box shows; the transfer dialogs send the device the same "1.0" as AppVersion.
[assembly: AssemblyVersion("1.0")]

namespace DALVITRO.Easymenu
{
	public class EmAbout : System.Windows.Forms.Form
	{
		private System.Windows.Forms.GroupBox grpVersion;
		private System.Windows.Forms.Label lblProduct;
		private System.Windows.Forms.Label lblVersion;
		private System.Windows.Forms.Button btnOk;
		private System.ComponentModel.Container components = null;

		public EmAbout(EmDocument document)
		{
			InitializeComponent();
			// The version is read at run time, so the label follows the assembly's version
			// metadata rather than a designer string.
			lblVersion.Text = "Version " + Application.ProductVersion;
		}

		protected override void Dispose( bool disposing )
		{
			// Only the components container is disposed here, and the base form releases the child
			// controls.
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
		/// AcceptButton and CancelButton are both the OK button, so Enter and Esc each close the
		/// dialog with OK.
		/// </summary>
		private void InitializeComponent()
		{
			this.grpVersion = new System.Windows.Forms.GroupBox();
			this.lblProduct = new System.Windows.Forms.Label();
			this.lblVersion = new System.Windows.Forms.Label();
			this.btnOk = new System.Windows.Forms.Button();
			this.grpVersion.SuspendLayout();
			this.SuspendLayout();
			// 
			// grpVersion
			// 
			this.grpVersion.Controls.Add(this.lblProduct);
			this.grpVersion.Controls.Add(this.lblVersion);
			this.grpVersion.Location = new System.Drawing.Point(8, 8);
			this.grpVersion.Name = "grpVersion";
			this.grpVersion.Size = new System.Drawing.Size(248, 72);
			this.grpVersion.TabIndex = 0;
			this.grpVersion.TabStop = false;
			// 
			// lblProduct
			// 
			this.lblProduct.Location = new System.Drawing.Point(16, 20);
			this.lblProduct.Name = "lblProduct";
			this.lblProduct.Size = new System.Drawing.Size(216, 20);
			this.lblProduct.TabIndex = 0;
			this.lblProduct.Text = "Easymenu";
			// 
			// lblVersion
			// 
			this.lblVersion.Location = new System.Drawing.Point(16, 44);
			this.lblVersion.Name = "lblVersion";
			this.lblVersion.Size = new System.Drawing.Size(216, 20);
			this.lblVersion.TabIndex = 1;
			// 
			// btnOk
			// 
			this.btnOk.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.btnOk.Location = new System.Drawing.Point(180, 88);
			this.btnOk.Name = "btnOk";
			this.btnOk.Size = new System.Drawing.Size(76, 24);
			this.btnOk.TabIndex = 1;
			this.btnOk.Text = "OK";
			// 
			// EmAbout
			// 
			this.AcceptButton = this.btnOk;
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.CancelButton = this.btnOk;
			this.ClientSize = new System.Drawing.Size(264, 120);
			this.Controls.Add(this.grpVersion);
			this.Controls.Add(this.btnOk);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "EmAbout";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Version Info";
			this.grpVersion.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion
	}
}
