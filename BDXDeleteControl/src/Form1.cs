/*
 * The device information dialog that the download and upload controls fill after a
 * session: model number, firmware version, free space, the size of each of the 30 template slots
 * (-1 = empty) and the connection it was read over. Modal, closed with OK.
 */
using System.Windows.Forms;

namespace BDXDeleteControl
{
	/// <summary>
	/// Each setter writes straight to its label, so the caller may fill the fields in any order
	/// before showing the dialog.
	/// </summary>
	public class Form1 : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.Label labelModel;
		private System.Windows.Forms.Label labelVersion;
		private System.Windows.Forms.Label labelRem;
		private System.Windows.Forms.Label labelServer;
		private System.Windows.Forms.ListBox listBox1;
		private System.Windows.Forms.Button button1;

		/// <summary>
		/// The three parts of the connection line; ShowServer rebuilds the whole line from all
		/// three whenever one of them changes.
		/// </summary>
		private string str_server = "";
		private int i_serverport = 0;
		private string str_username = "";
		// Kept with the other connection settings; the dialog shows no password.
		private string str_passwd = "";

		public Form1()
		{
			InitializeComponent();
		}

		private void InitializeComponent()
		{
			this.label1 = new System.Windows.Forms.Label();
			this.label2 = new System.Windows.Forms.Label();
			this.label3 = new System.Windows.Forms.Label();
			this.label4 = new System.Windows.Forms.Label();
			this.labelModel = new System.Windows.Forms.Label();
			this.labelVersion = new System.Windows.Forms.Label();
			this.labelRem = new System.Windows.Forms.Label();
			this.labelServer = new System.Windows.Forms.Label();
			this.listBox1 = new System.Windows.Forms.ListBox();
			this.button1 = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// label1 - label4
			// 
			this.label1.Location = new System.Drawing.Point(8, 8);
			this.label1.Size = new System.Drawing.Size(112, 16);
			this.label1.Text = "Model :";
			this.label2.Location = new System.Drawing.Point(8, 28);
			this.label2.Size = new System.Drawing.Size(112, 16);
			this.label2.Text = "Firmware version :";
			this.label3.Location = new System.Drawing.Point(8, 48);
			this.label3.Size = new System.Drawing.Size(112, 16);
			this.label3.Text = "Free space :";
			this.label4.Location = new System.Drawing.Point(8, 68);
			this.label4.Size = new System.Drawing.Size(112, 16);
			this.label4.Text = "Template size :";
			// 
			// labelModel, labelVersion, labelRem, labelServer
			// 
			this.labelModel.Location = new System.Drawing.Point(128, 8);
			this.labelModel.Size = new System.Drawing.Size(160, 16);
			this.labelVersion.Location = new System.Drawing.Point(128, 28);
			this.labelVersion.Size = new System.Drawing.Size(160, 16);
			this.labelRem.Location = new System.Drawing.Point(128, 48);
			this.labelRem.Size = new System.Drawing.Size(160, 16);
			this.labelServer.Location = new System.Drawing.Point(8, 224);
			this.labelServer.Size = new System.Drawing.Size(280, 16);
			// 
			// listBox1
			// 
			this.listBox1.ItemHeight = 12;
			this.listBox1.Location = new System.Drawing.Point(128, 68);
			this.listBox1.Size = new System.Drawing.Size(160, 148);
			this.listBox1.TabIndex = 0;
			// 
			// button1
			// 
			this.button1.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.button1.Location = new System.Drawing.Point(213, 248);
			this.button1.TabIndex = 1;
			this.button1.Text = "OK";
			// 
			// Form1
			// 
			this.AcceptButton = this.button1;
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 12);
			this.ClientSize = new System.Drawing.Size(296, 280);
			this.Controls.AddRange(new System.Windows.Forms.Control[] {
				this.label1, this.label2, this.label3, this.label4, this.labelModel, this.labelVersion,
				this.labelRem, this.labelServer, this.listBox1, this.button1});
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "Form1";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Information";
			this.ResumeLayout(false);
		}

		public void SetModelNumber(string s)
		{
			this.labelModel.Text = s;
		}

		public void SetFirmwareVersion(string s)
		{
			this.labelVersion.Text = s;
		}

		public void SetRem(long l)
		{
			// N0 groups digits with no decimals according to the current culture, so 1234567 shows
			// as 1,234,567 bytes under an English culture.
			this.labelRem.Text = l.ToString("N0") + " bytes";
		}

		// One line per slot, "001 : 12,345 bytes" or "001 : -" for an empty slot (-1).
		public void SetTemplateSize(long[] l)
		{
			this.listBox1.Items.Clear();
			for(int i=0; i<l.Length; i++){
				this.listBox1.Items.Add(string.Format("{0:D3} : ", i+1) + (l[i] == -1 ? "-" : l[i].ToString("N0") + " bytes"));
			}
		}

		public void SetServer(string s)
		{
			this.str_server = s;
			ShowServer();
		}

		public void SetServerPort(int i)
		{
			this.i_serverport = i;
			ShowServer();
		}

		public void SetUserName(string s)
		{
			this.str_username = s;
			ShowServer();
		}

		public void SetPasswd(string s)
		{
			this.str_passwd = s;
		}

		private void ShowServer()
		{
			// A user "user", server "host" and port 21 give user@host:21, while after only
			// SetServer("host") the line reads @host:0.
			this.labelServer.Text = this.str_username + "@" + this.str_server + ":" + this.i_serverport;
		}
	}
}
