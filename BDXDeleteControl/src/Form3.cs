/*
 * The delete dialog that the download and upload controls show modally: it hosts the
 * delete control, which those controls give the connection settings and the slot range.
 */
using System.Windows.Forms;

namespace BDXDeleteControl
{
	public class Form3 : System.Windows.Forms.Form
	{
		public BDXDeleteControl bdxDeleteControl1;
		private System.Windows.Forms.Button button1;

		public Form3()
		{
			InitializeComponent();
		}

		private void InitializeComponent()
		{
			this.bdxDeleteControl1 = new BDXDeleteControl();
			this.button1 = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// bdxDeleteControl1
			// 
			this.bdxDeleteControl1.Location = new System.Drawing.Point(0, 0);
			this.bdxDeleteControl1.Name = "bdxDeleteControl1";
			this.bdxDeleteControl1.TabIndex = 0;
			// 
			// button1
			// 
			this.button1.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.button1.Location = new System.Drawing.Point(133, 144);
			this.button1.Name = "button1";
			this.button1.TabIndex = 1;
			this.button1.Text = "Close";
			// 
			// Form3
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 12);
			this.CancelButton = this.button1;
			this.ClientSize = new System.Drawing.Size(216, 176);
			this.Controls.Add(this.bdxDeleteControl1);
			this.Controls.Add(this.button1);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "Form3";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Delete";
			this.ResumeLayout(false);
		}
	}
}
