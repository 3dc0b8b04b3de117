/*
 * Start-up dialog shown once after the main window first activates. It offers a new template made
 * with the wizard or an existing template to open, and records the choice in PushedButton
 * (1 = new, 2 = open, 0 = closed without a choice) for EmMainWindow_Activated to act on.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace DALVITRO.Easymenu
{
	/// <summary>
	/// Each of the two buttons stores its code in the public PushedButton field and then closes the
	/// form, so the caller should read the field only after the dialog has returned. Closing the
	/// window any other way leaves the field at the int default of 0.
	/// </summary>
	public class EmSplash : System.Windows.Forms.Form
	{
		/// <summary>
		/// Nothing resets this field, so a reused instance keeps reporting its last press.
		/// </summary>
		public int PushedButton;
		private System.Windows.Forms.Label lblWelcome;
		private System.Windows.Forms.Button btnNew;
		private System.Windows.Forms.Button btnOpen;
		private System.ComponentModel.Container components = null;

		public EmSplash(EmDocument document)
		{
			InitializeComponent();
		}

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
			this.lblWelcome = new System.Windows.Forms.Label();
			this.btnNew = new System.Windows.Forms.Button();
			this.btnOpen = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// lblWelcome
			// 
			this.lblWelcome.Location = new System.Drawing.Point(16, 16);
			this.lblWelcome.Name = "lblWelcome";
			this.lblWelcome.Size = new System.Drawing.Size(288, 24);
			this.lblWelcome.TabIndex = 0;
			this.lblWelcome.Text = "Welcome to Easymenu. What would you like to do?";
			// 
			// btnNew
			// 
			this.btnNew.Location = new System.Drawing.Point(16, 48);
			this.btnNew.Name = "btnNew";
			this.btnNew.Size = new System.Drawing.Size(288, 40);
			this.btnNew.TabIndex = 1;
			this.btnNew.Text = "Create a &new template with the wizard";
			this.btnNew.Click += new System.EventHandler(this.New_Clicked);
			// 
			// btnOpen
			// 
			this.btnOpen.Location = new System.Drawing.Point(16, 96);
			this.btnOpen.Name = "btnOpen";
			this.btnOpen.Size = new System.Drawing.Size(288, 40);
			this.btnOpen.TabIndex = 2;
			this.btnOpen.Text = "&Open an existing template";
			this.btnOpen.Click += new System.EventHandler(this.Open_Clicked);
			// 
			// EmSplash
			// 
			this.AcceptButton = this.btnNew;
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(320, 152);
			this.Controls.Add(this.lblWelcome);
			this.Controls.Add(this.btnNew);
			this.Controls.Add(this.btnOpen);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "EmSplash";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "Easymenu";
			this.ResumeLayout(false);

		}
		#endregion

		private void New_Clicked(object sender, EventArgs e)
		{
			PushedButton = 1;
			Close();
		}

		private void Open_Clicked(object sender, EventArgs e)
		{
			PushedButton = 2;
			Close();
		}
	}
}
