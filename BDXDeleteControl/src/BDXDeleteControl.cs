/*
 * The delete control that the download and upload controls show in their delete
 * dialog (Form3). The user picks template numbers and, after a yes/no confirmation, the files of
 * those slots (/template/NNN) are deleted on the device through one BDXFtp.basic session with the
 * same steps as the other controls: login, the ftp.enable check in /status, the G{Ver} and log.in
 * marker files, the deletes, removal of both markers and logout. On a failed step ExitByError
 * undoes only the markers created so far. Texts come from resource_download.xml.
 */
using System;
using System.Windows.Forms;
using System.Xml;
using Form2 = BDXEDLControl.Form1;

namespace BDXDeleteControl
{
	/// <summary>
	/// A user control whose only state between clicks is the shared BDXFtp session object, the
	/// connection settings set through the write-only properties, and the G-file name that Connect
	/// records.
	/// </summary>
	public class BDXDeleteControl : System.Windows.Forms.UserControl
	{
		private System.Windows.Forms.GroupBox groupBox1;
		private System.Windows.Forms.ListBox listBox1;
		private System.Windows.Forms.Button button1;

		/// <summary>
		/// One session object serves every click, and button1_Click copies the current connection
		/// settings onto it before each connect, so settings changed between clicks take effect on
		/// the next one.
		/// </summary>
		private BDXFtp.basic BDXFtp = new BDXFtp.basic();

		/// <summary>
		/// Empty until Connect builds it from AppVersion; ExitByError levels 2 and 3 and
		/// DeleteTemplates delete the file by this name, and none of them is reached before Connect
		/// has set it.
		/// </summary>
		private string str_appverfile = "";
		private string str_loginfile = "log.in";

		private string str_connectingdialogtitle = "Connecting...";
		private string str_connectingdialoglabel = "Connecting to BD-X...";
		private string str_confirmdialogtitle = "Confirmation";
		private string str_confirmdialoglabel = "OK to delete?";

		/// <summary>
		/// These English texts are defaults that the constructor replaces with whatever
		/// LoadMultiLanguageResource returns for each key.
		/// </summary>
		private string ErrStringC1 = "ERR C1: Can not connect with BD-X.";
		private string ErrStringC2 = "ERR C2: Server error.";
		private string ErrStringC3 = "ERR C3: Server error.";
		private string ErrStringC4 = "ERR C4: Server error.";
		private string ErrStringC5 = "ERR C5: Server error.";
		private string ErrStringD6 = "ERR D6:Can not change server folder.";
		private string ErrStringD7 = "ERR D7:Can not delete G* file from server.";
		private string ErrStringD8 = "ERR D8:Can not delete log.in file from server.";
		private string ErrStringD9 = "ERR D9:Logout error.";
		private string ErrStringD10 = "ERR D10:Can not delete template.";

		private string SuccessStringD2 = "Deleting succeeded.";

		/// <summary>
		/// Stored by the write-only properties at the end of the class and copied onto the session
		/// only when the user confirms a delete.
		/// </summary>
		private string prop_str_Server = "";
		private int prop_i_ServerPort = 0;
		private string prop_str_UserName = "";
		private string prop_str_Passwd = "";
		private string prop_str_AppVersion = "";

		public BDXDeleteControl()
		{
			InitializeComponent();

			// Each lookup opens and scans the resource file again, so the file is read once for
			// every text set here.
			this.groupBox1.Text = LoadMultiLanguageResource(@"resource_download.xml","GROUPBOX","DELETE");
			this.button1.Text = LoadMultiLanguageResource(@"resource_download.xml","BUTTON","DELETE");
			this.str_connectingdialogtitle = LoadMultiLanguageResource(@"resource_download.xml","DIALOG","CONNECTING");
			this.str_connectingdialoglabel = LoadMultiLanguageResource(@"resource_download.xml","LABEL","CONNECTING");
			this.str_confirmdialogtitle = LoadMultiLanguageResource(@"resource_download.xml","DIALOG","CONFIRM_DELETE");
			this.str_confirmdialoglabel = LoadMultiLanguageResource(@"resource_download.xml","LABEL","CONFIRM_DELETE");

			this.ErrStringC1 = LoadMultiLanguageResource(@"resource_download.xml","ERRSTRING","C1");
			this.ErrStringC2 = LoadMultiLanguageResource(@"resource_download.xml","ERRSTRING","C2");
			this.ErrStringC3 = LoadMultiLanguageResource(@"resource_download.xml","ERRSTRING","C3");
			this.ErrStringC4 = LoadMultiLanguageResource(@"resource_download.xml","ERRSTRING","C4");
			this.ErrStringC5 = LoadMultiLanguageResource(@"resource_download.xml","ERRSTRING","C5");
			this.ErrStringD6 = LoadMultiLanguageResource(@"resource_download.xml","ERRSTRING","D6");
			this.ErrStringD7 = LoadMultiLanguageResource(@"resource_download.xml","ERRSTRING","D7");
			this.ErrStringD8 = LoadMultiLanguageResource(@"resource_download.xml","ERRSTRING","D8");
			this.ErrStringD9 = LoadMultiLanguageResource(@"resource_download.xml","ERRSTRING","D9");
			this.ErrStringD10 = LoadMultiLanguageResource(@"resource_download.xml","ERRSTRING","D10");

			this.SuccessStringD2 = LoadMultiLanguageResource(@"resource_download.xml","SUCCESSSTRING","D2");
		}

		private void InitializeComponent()
		{
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.listBox1 = new System.Windows.Forms.ListBox();
			this.button1 = new System.Windows.Forms.Button();
			this.groupBox1.SuspendLayout();
			this.SuspendLayout();
			// 
			// listBox1
			// 
			this.listBox1.ItemHeight = 12;
			this.listBox1.Location = new System.Drawing.Point(8, 24);
			this.listBox1.Name = "listBox1";
			this.listBox1.SelectionMode = System.Windows.Forms.SelectionMode.MultiExtended;
			this.listBox1.Size = new System.Drawing.Size(96, 88);
			this.listBox1.TabIndex = 0;
			this.listBox1.SelectedIndexChanged += new System.EventHandler(this.listBox1_SelectedIndexChanged);
			// 
			// button1
			// 
			this.button1.Enabled = false;
			this.button1.Location = new System.Drawing.Point(112, 88);
			this.button1.Name = "button1";
			this.button1.TabIndex = 1;
			this.button1.Text = "Delete";
			this.button1.Click += new System.EventHandler(this.button1_Click);
			// 
			// groupBox1
			// 
			this.groupBox1.Controls.Add(this.listBox1);
			this.groupBox1.Controls.Add(this.button1);
			this.groupBox1.Location = new System.Drawing.Point(8, 8);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new System.Drawing.Size(200, 120);
			this.groupBox1.TabIndex = 0;
			this.groupBox1.TabStop = false;
			this.groupBox1.Text = "Select template number to delete";
			// 
			// BDXDeleteControl
			// 
			this.Controls.Add(this.groupBox1);
			this.Name = "BDXDeleteControl";
			this.Size = new System.Drawing.Size(216, 136);
			this.groupBox1.ResumeLayout(false);
			this.ResumeLayout(false);
		}

		//選択できるテンプレート番号を設定する（CF版は1～i_CF_TEMPLATE_LIMIT、HDD版は1～30）
		public void SetListBox(bool cf)
		{
			int count = cf ? this.BDXFtp.i_CF_TEMPLATE_LIMIT : 30;
			this.listBox1.Items.Clear();
			for(int i=1; i<=count; i++){
				this.listBox1.Items.Add(i.ToString());
			}
			// Clearing the items drops any selection, so the button is disabled directly instead
			// of through the selection handler.
			this.button1.Enabled = false;
		}

		private void listBox1_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			// With MultiExtended selection the button stays enabled while at least one number is
			// selected.
			this.button1.Enabled = this.listBox1.SelectedIndices.Count > 0;
		}

		// Same levels as the other controls: 1 only logs out, 2 also deletes the G-file, 3 both
		// markers, 4 only log.in.
		private void ExitByError(int i)
		{
			// The return values of these cleanup calls are ignored, and every level ends with a
			// logout; level 3 and any other value take the default branch.
			switch(i){
				case 1:
					this.BDXFtp.Logout(2000);
					break;
				case 2:
					this.BDXFtp.ChangeFolder("/status");
					this.BDXFtp.Delete(this.str_appverfile);
					this.BDXFtp.Logout(2000);
					break;
				case 4:
					this.BDXFtp.ChangeFolder("/status");
					this.BDXFtp.Delete(this.str_loginfile);
					this.BDXFtp.Logout(2000);
					break;
				default:
					this.BDXFtp.ChangeFolder("/status");
					this.BDXFtp.Delete(this.str_appverfile);
					this.BDXFtp.Delete(this.str_loginfile);
					this.BDXFtp.Logout(2000);
					break;
			}
		}

		private void button1_Click(object sender, System.EventArgs e)
		{
			try{
				this.Cursor = Cursors.WaitCursor;
				// Disabling the group blocks a second click and any selection change while the
				// session runs; the finally block re-enables it on every path, including a No
				// answer and a swallowed exception.
				this.groupBox1.Enabled = false;

				// A No answer ends the click without touching the device.
				if(DialogResult.Yes == MessageBox.Show(this.str_confirmdialoglabel, this.str_confirmdialogtitle, MessageBoxButtons.YesNo, MessageBoxIcon.Question)){
					Form2 f2 = new Form2();
					f2.Text = this.str_connectingdialogtitle;
					f2.label1.Text = this.str_connectingdialoglabel;
					f2.Cursor = Cursors.WaitCursor;
					f2.Show();

					this.BDXFtp.Server = this.prop_str_Server;
					this.BDXFtp.ServerPort = this.prop_i_ServerPort;
					this.BDXFtp.UserName = this.prop_str_UserName;
					this.BDXFtp.Passwd = this.prop_str_Passwd;
					this.BDXFtp.AppVersion = this.prop_str_AppVersion;

					// DeleteTemplates runs only when Connect reports 0; on -1 Connect has already
					// cleaned up and shown its message.
					if(Connect()==0){
						DeleteTemplates();
					}
					f2.Close();
				}
			}
			catch{
			}
			finally{
				this.groupBox1.Enabled = true;
				this.Cursor = Cursors.Default;
			}
		}

		// Returns 0 logged in, in /status with both markers written, or -1 after cleanup and its
		// message.
		private int Connect()
		{
			int i_return = 0;

			try{
				// A nonzero result is turned into an exception so that it shares the catch with
				// exceptions thrown by the call itself; every step below follows the same pattern.
				i_return = this.BDXFtp.Login();
				if(i_return!=0){
					throw new Exception();
				}
			}
			catch(Exception ){
				ExitByError(1);
				MessageBox.Show(ErrStringC1);
				return -1;
			}

			try{
				i_return = this.BDXFtp.ChangeFolder("/status");
				if(i_return!=0){
					throw new Exception();
				}
			}
			catch(Exception ){
				ExitByError(1);
				MessageBox.Show(ErrStringC2);
				return -1;
			}

			try{
				// Up to this check no marker file exists yet, so level 1 cleanup is enough.
				i_return = this.BDXFtp.IsFileExist("ftp.enable");
				if(i_return!=0){
					throw new Exception();
				}
			}
			catch(Exception ){
				ExitByError(1);
				MessageBox.Show(ErrStringC3);
				return -1;
			}

			try{
				// With an AppVersion of 1.0 the marker is named G1.0.
				this.str_appverfile = "G" + this.BDXFtp.AppVersion;
				i_return = this.BDXFtp.WriteBlankFile(this.str_appverfile);
				if(i_return!=0){
					throw new Exception();
				}
			}
			catch(Exception ){
				// Level 2 tries to remove the G file whose write just failed.
				ExitByError(2);
				MessageBox.Show(ErrStringC4);
				return -1;
			}

			try{
				i_return = this.BDXFtp.WriteBlankFile(this.str_loginfile);
				if(i_return!=0){
					throw new Exception();
				}
			}
			catch(Exception ){
				// Level 3 removes both markers, since the G file was written before this step.
				ExitByError(3);
				MessageBox.Show(ErrStringC5);
				return -1;
			}

			return 0;
		}

		// Empties /template/NNN for each selected number, then removes the markers and logs out.
		private void DeleteTemplates()
		{
			int i_return = 0;

			foreach(object item in this.listBox1.SelectedItems){
				// Items are the strings SetListBox added, so the item 7 becomes 007 and the folder
				// /template/007.
				string str_templatenumber = string.Format("{0:D3}", System.Convert.ToInt32(item));
				try{
					i_return = this.BDXFtp.ChangeFolder("/template/" + str_templatenumber);
					if(i_return!=0){
						throw new Exception();
					}
				}
				catch(Exception ){
					// Slots deleted on earlier passes stay deleted; the cleanup only removes the
					// markers and logs out.
					ExitByError(3);
					MessageBox.Show(ErrStringD6);
					return;
				}

				try{
					// The wildcard name is passed to the session's Delete while the template
					// folder is the current one.
					i_return = this.BDXFtp.Delete("*");
					if(i_return!=0){
						throw new Exception();
					}
				}
				catch(Exception ){
					ExitByError(3);
					MessageBox.Show(ErrStringD10);
					return;
				}
			}

			try{
				// The markers live in /status, so the session returns there after the last
				// template folder.
				i_return = this.BDXFtp.ChangeFolder("/status");
				if(i_return!=0){
					throw new Exception();
				}
			}
			catch(Exception ){
				ExitByError(3);
				MessageBox.Show(ErrStringD6);
				return;
			}

			try{
				i_return = this.BDXFtp.Delete(this.str_appverfile);
				if(i_return!=0){
					throw new Exception();
				}
			}
			catch(Exception ){
				ExitByError(3);
				MessageBox.Show(ErrStringD7);
				return;
			}

			try{
				i_return = this.BDXFtp.Delete(this.str_loginfile);
				if(i_return!=0){
					throw new Exception();
				}
			}
			catch(Exception ){
				// The G file is already gone at this point, so level 4 only retries log.in before
				// logging out.
				ExitByError(4);
				MessageBox.Show(ErrStringD8);
				return;
			}

			try{
				i_return = this.BDXFtp.Logout(2000);
				if(i_return!=0){
					throw new Exception();
				}
			}
			catch(Exception ){
				// Both markers have been removed by now, so another logout attempt is all that
				// remains.
				ExitByError(1);
				MessageBox.Show(ErrStringD9);
				return;
			}

			// Shown only when every step, including the logout, returned 0.
			MessageBox.Show(SuccessStringD2);
		}

		// Reads the text of <kind>...<key>text</key> from the file beside the exe, as the download
		// control does; "" when the file or the key is missing.
		private string LoadMultiLanguageResource(string str_filename, string str_kindelement, string str_numberelement)
		{
			XmlTextReader xmlreader = null;

			try{
				// The file is looked up next to the application's executable, not in the current
				// directory.
				xmlreader = new XmlTextReader(System.IO.Path.Combine(Application.StartupPath, str_filename));
				// With no resolver the reader does not fetch external resources that the file may
				// reference.
				xmlreader.XmlResolver = null;
				xmlreader.WhitespaceHandling = WhitespaceHandling.None;
				string str_return = "";
				while(xmlreader.Read()){
					// Only the first element with the kind name is used, and later ones are never
					// examined.
					if((xmlreader.NodeType == XmlNodeType.Element) && (xmlreader.Name==str_kindelement)){
						while(xmlreader.Read()){
							// The key search goes on forward from that element, and the Read after
							// a match moves to the element's content node, whose Value becomes the
							// result.
							if((xmlreader.NodeType==XmlNodeType.Element) && (xmlreader.Name==str_numberelement) && xmlreader.Read()){
								str_return = xmlreader.Value;
								break;
							}
						}
						break;
					}
				}
				return str_return;
			}
			catch(Exception ){
				// Any exception, such as one from a missing or malformed file, yields an empty
				// string instead of reaching the constructor.
				return "";
			}
			finally{
				if(xmlreader!=null){
					xmlreader.Close();
				}
			}
		}

		/// <summary>
		/// These properties are write-only, and their values take effect at the next confirmed
		/// delete.
		/// </summary>
		public string Server { set{ this.prop_str_Server = value; } }
		public int ServerPort { set{ this.prop_i_ServerPort = value; } }
		public string UserName { set{ this.prop_str_UserName = value; } }
		public string Passwd { set{ this.prop_str_Passwd = value; } }
		public string AppVersion { set{ this.prop_str_AppVersion = value; } }
	}
}
