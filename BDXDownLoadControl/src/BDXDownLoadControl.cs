/*
 * Lets the user pick a local folder and template numbers, then logs into the device over FTP and
 * copies each selected /template/NNN folder into a new timestamped subfolder; it also opens the
 * info and delete dialogs. Each button handler copies the connection properties into one shared
 * BDXFtp.basic object and calls Connect. Connect logs in, checks /status for ftp.enable, writes
 * two marker files and caches device data on that object. When the work is done the handler
 * deletes both markers and logs out; on any failure ExitByError removes only the markers that
 * exist at that point. DisableControl and EnableControl wrap every operation, and all UI strings
 * are loaded from resource_download.xml in the constructor.
 */
using System;
using System.Drawing;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;
using System.Xml;
using BDXFtp;
using BDXDeleteControl;
using Form2 = BDXEDLControl.Form1;

namespace BDXDownLoadControl
{
	public class BDXDownLoadControl : System.Windows.Forms.UserControl
	{
		#region Local Data

		/// <summary>
		/// Read-only display of the chosen local folder; Download reads its Text as the root path
		/// for saved templates.
		/// </summary>
		private System.Windows.Forms.TextBox textBox1;
		private System.Windows.Forms.Button button1;
		private System.Windows.Forms.Button button2;
		private System.Windows.Forms.FolderBrowserDialog folderBrowserDialog1;
		/// <summary>
		/// Holds items "1" to "30", and several can be selected; Download turns each selected index
		/// into a template number by adding one.
		/// </summary>
		private System.Windows.Forms.ListBox listBox1;
		private System.Windows.Forms.Button button4;
		private System.Windows.Forms.Button button5;
		private System.Windows.Forms.GroupBox groupBox1;
		private System.Windows.Forms.Button button3;
		private System.Windows.Forms.GroupBox groupBox2;
		private System.Windows.Forms.GroupBox groupBox3;

		/// <summary>
		/// Enabled states of the three group boxes, saved by DisableControl and restored by
		/// EnableControl. There is only one snapshot, so each DisableControl must be matched by an
		/// EnableControl before the next one.
		/// </summary>
		private bool conditionGB1;
		private bool conditionGB2;
		private bool conditionGB3;

		/// <summary>
		/// Shared by every handler. Connect stores remsize, templatesize, ModelNumber and
		/// BDXVersion on it, and the handlers read those values after Connect returns.
		/// </summary>
		private BDXFtp.basic BDXFtp = new BDXFtp.basic();

		/// <summary>
		/// Set by Connect to "G" plus AppVersion. It stays empty until the first Connect, and
		/// ExitByError levels 2 and 3 and the default branch delete the file with this name.
		/// </summary>
		private string str_appverfile = "";
		private string str_loginfile = "log.in";

		private string str_infodialogtitle = "Information";
		private string str_deletedialogtitle = "Delete";
		private string str_connectingdialogtitle = "Connecting...";
		private string str_connectingdialoglabel = "Connecting to BD-X...";
		private string str_confirmdialogtitle = "Confirmation";
		private string str_confirmdialoglabel = "OK to download?";

		/// <summary>
		/// English defaults, which the constructor replaces with text from the resource file.
		/// </summary>
		private string ErrStringC1 = "ERR C1: Can not connect with BD-X.";
		private string ErrStringC2 = "ERR C2: Server error.";
		private string ErrStringC3 = "ERR C3: Server error.";
		private string ErrStringC4 = "ERR C4: Server error.";
		private string ErrStringC5 = "ERR C5: Server error.";
		private string ErrStringC6 = "ERR C6: Server error.";
		private string ErrStringC7 = "ERR C7: Server error.";
		private string ErrStringC8 = "ERR C8: Server error.";
		private string ErrStringC9 = "ERR C9: Server error.";
		private string ErrStringD1 = "ERR D1:Can not get current time.";
		private string ErrStringD2 = "ERR D2:Can not create saving folder.";
		private string ErrStringD3 = "ERR D3:Can not get template number.";
		private string ErrStringD4 = "NOTICE:Selected number above 7 is ignored.\nBecause max template number of this machine is 6.";
		private string ErrStringD5 = "ERR D5:Can not get template data.";
		private string ErrStringD6 = "ERR D6:Can not change server folder.";
		private string ErrStringD7 = "ERR D7:Can not delete G* file from server.";
		private string ErrStringD8 = "ERR D8:Can not delete log.in file from server.";
		private string ErrStringD9 = "ERR D9:Logout error.";

		private string SuccessStringD1 = "Downloading succeeded.";
		#endregion



		/// <summary> 
		/// 必要なデザイナ変数です。
		/// </summary>
		private System.ComponentModel.Container components = null;

		public BDXDownLoadControl()
		{
			// この呼び出しは、Windows.Forms フォーム デザイナで必要です。
			InitializeComponent();

			// Each lookup takes an element kind and a key. A missing file or key returns an empty
			// string, and that empty string replaces the default text.
			this.groupBox1.Text = LoadMultiLanguageResource(@"resource_download.xml","GROUPBOX","INFO");
			this.groupBox2.Text = LoadMultiLanguageResource(@"resource_download.xml","GROUPBOX","FOLDER");
			this.groupBox3.Text = LoadMultiLanguageResource(@"resource_download.xml","GROUPBOX","DOWNLOAD");

			this.button1.Text = LoadMultiLanguageResource(@"resource_download.xml","BUTTON","FOLDER");
			this.button2.Text = LoadMultiLanguageResource(@"resource_download.xml","BUTTON","DOWNLOAD");
			this.button3.Text = LoadMultiLanguageResource(@"resource_download.xml","BUTTON","INFO");
			this.button5.Text = LoadMultiLanguageResource(@"resource_download.xml","BUTTON","DELETE");

			this.str_infodialogtitle = LoadMultiLanguageResource(@"resource_download.xml","DIALOG","INFO");
			this.str_deletedialogtitle = LoadMultiLanguageResource(@"resource_download.xml","DIALOG","DELETE");
			this.str_connectingdialogtitle = LoadMultiLanguageResource(@"resource_download.xml","DIALOG","CONNECTING");
			this.str_connectingdialoglabel = LoadMultiLanguageResource(@"resource_download.xml","LABEL","CONNECTING");
			this.str_confirmdialogtitle = LoadMultiLanguageResource(@"resource_download.xml","DIALOG","CONFIRM_DOWNLOAD");
			this.str_confirmdialoglabel = LoadMultiLanguageResource(@"resource_download.xml","LABEL","CONFIRM_DOWNLOAD");

			this.ErrStringC1 = LoadMultiLanguageResource(@"resource_download.xml","ERRSTRING","C1");
			this.ErrStringC2 = LoadMultiLanguageResource(@"resource_download.xml","ERRSTRING","C2");
			this.ErrStringC3 = LoadMultiLanguageResource(@"resource_download.xml","ERRSTRING","C3");
			this.ErrStringC4 = LoadMultiLanguageResource(@"resource_download.xml","ERRSTRING","C4");
			this.ErrStringC5 = LoadMultiLanguageResource(@"resource_download.xml","ERRSTRING","C5");
			this.ErrStringC6 = LoadMultiLanguageResource(@"resource_download.xml","ERRSTRING","C6");
			this.ErrStringC7 = LoadMultiLanguageResource(@"resource_download.xml","ERRSTRING","C7");
			this.ErrStringC8 = LoadMultiLanguageResource(@"resource_download.xml","ERRSTRING","C8");
			this.ErrStringC9 = LoadMultiLanguageResource(@"resource_download.xml","ERRSTRING","C9");
			this.ErrStringD1 = LoadMultiLanguageResource(@"resource_download.xml","ERRSTRING","D1");
			this.ErrStringD2 = LoadMultiLanguageResource(@"resource_download.xml","ERRSTRING","D2");
			this.ErrStringD3 = LoadMultiLanguageResource(@"resource_download.xml","ERRSTRING","D3");
			this.ErrStringD4 = LoadMultiLanguageResource(@"resource_download.xml","ERRSTRING","D4");
			this.ErrStringD5 = LoadMultiLanguageResource(@"resource_download.xml","ERRSTRING","D5");
			this.ErrStringD6 = LoadMultiLanguageResource(@"resource_download.xml","ERRSTRING","D6");
			this.ErrStringD7 = LoadMultiLanguageResource(@"resource_download.xml","ERRSTRING","D7");
			this.ErrStringD8 = LoadMultiLanguageResource(@"resource_download.xml","ERRSTRING","D8");
			this.ErrStringD9 = LoadMultiLanguageResource(@"resource_download.xml","ERRSTRING","D9");

			this.SuccessStringD1 = LoadMultiLanguageResource(@"resource_download.xml","SUCCESSSTRING","D1");

		}

		/// <summary> 
		/// 使用されているすべてのリソースをクリーンアップします。
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}


		#region コンポーネント デザイナ生成のコード 

		/// <summary> 
		/// デザイナ サポートに必要なメソッドです。このメソッドの内容を 
		/// コード エディタで変更しないでください。
		/// </summary>
		private void InitializeComponent()
		{
			this.textBox1 = new System.Windows.Forms.TextBox();
			this.button1 = new System.Windows.Forms.Button();
			this.button2 = new System.Windows.Forms.Button();
			this.folderBrowserDialog1 = new System.Windows.Forms.FolderBrowserDialog();
			this.listBox1 = new System.Windows.Forms.ListBox();
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.button5 = new System.Windows.Forms.Button();
			this.button3 = new System.Windows.Forms.Button();
			this.groupBox2 = new System.Windows.Forms.GroupBox();
			this.groupBox3 = new System.Windows.Forms.GroupBox();
			this.button4 = new System.Windows.Forms.Button();
			this.groupBox1.SuspendLayout();
			this.groupBox2.SuspendLayout();
			this.groupBox3.SuspendLayout();
			this.SuspendLayout();
			// 
			// textBox1
			// 
			this.textBox1.Location = new System.Drawing.Point(8, 24);
			this.textBox1.Name = "textBox1";
			this.textBox1.ReadOnly = true;
			this.textBox1.Size = new System.Drawing.Size(96, 19);
			this.textBox1.TabIndex = 0;
			this.textBox1.Text = "";
			// 
			// button1
			// 
			this.button1.Location = new System.Drawing.Point(112, 24);
			this.button1.Name = "button1";
			this.button1.TabIndex = 1;
			this.button1.Text = "Folder";
			this.button1.Click += new System.EventHandler(this.button1_Click);
			// 
			// button2
			// 
			this.button2.Enabled = false;
			this.button2.Location = new System.Drawing.Point(112, 88);
			this.button2.Name = "button2";
			this.button2.TabIndex = 2;
			this.button2.Text = "Download";
			this.button2.Click += new System.EventHandler(this.button2_Click);
			// 
			// listBox1
			// 
			this.listBox1.ItemHeight = 12;
			this.listBox1.Items.AddRange(new object[] {
														  "1",
														  "2",
														  "3",
														  "4",
														  "5",
														  "6",
														  "7",
														  "8",
														  "9",
														  "10",
														  "11",
														  "12",
														  "13",
														  "14",
														  "15",
														  "16",
														  "17",
														  "18",
														  "19",
														  "20",
														  "21",
														  "22",
														  "23",
														  "24",
														  "25",
														  "26",
														  "27",
														  "28",
														  "29",
														  "30"});
			this.listBox1.Location = new System.Drawing.Point(8, 24);
			this.listBox1.Name = "listBox1";
			this.listBox1.SelectionMode = System.Windows.Forms.SelectionMode.MultiExtended;
			this.listBox1.Size = new System.Drawing.Size(96, 88);
			this.listBox1.TabIndex = 14;
			this.listBox1.SelectedIndexChanged += new System.EventHandler(this.listBox1_SelectedIndexChanged);
			// 
			// groupBox1
			// 
			this.groupBox1.Controls.Add(this.button5);
			this.groupBox1.Controls.Add(this.button3);
			this.groupBox1.Location = new System.Drawing.Point(8, 200);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new System.Drawing.Size(200, 56);
			this.groupBox1.TabIndex = 15;
			this.groupBox1.TabStop = false;
			this.groupBox1.Text = "Show BD-X Information ";
			// 
			// button5
			// 
			this.button5.Location = new System.Drawing.Point(16, 24);
			this.button5.Name = "button5";
			this.button5.TabIndex = 1;
			this.button5.Text = "Delete";
			this.button5.Click += new System.EventHandler(this.button5_Click);
			// 
			// button3
			// 
			this.button3.Location = new System.Drawing.Point(112, 24);
			this.button3.Name = "button3";
			this.button3.TabIndex = 0;
			this.button3.Text = "Show Info";
			this.button3.Click += new System.EventHandler(this.button3_Click);
			// 
			// groupBox2
			// 
			this.groupBox2.Controls.Add(this.button1);
			this.groupBox2.Controls.Add(this.textBox1);
			this.groupBox2.Location = new System.Drawing.Point(8, 8);
			this.groupBox2.Name = "groupBox2";
			this.groupBox2.Size = new System.Drawing.Size(200, 56);
			this.groupBox2.TabIndex = 16;
			this.groupBox2.TabStop = false;
			this.groupBox2.Text = "Select download folder";
			// 
			// groupBox3
			// 
			this.groupBox3.Controls.Add(this.button2);
			this.groupBox3.Controls.Add(this.listBox1);
			this.groupBox3.Controls.Add(this.button4);
			this.groupBox3.Enabled = false;
			this.groupBox3.Location = new System.Drawing.Point(8, 72);
			this.groupBox3.Name = "groupBox3";
			this.groupBox3.Size = new System.Drawing.Size(200, 120);
			this.groupBox3.TabIndex = 17;
			this.groupBox3.TabStop = false;
			this.groupBox3.Text = "Select template number";
			// 
			// button4
			// 
			this.button4.Location = new System.Drawing.Point(112, 24);
			this.button4.Name = "button4";
			this.button4.TabIndex = 1;
			this.button4.Text = "DEBUG";
			this.button4.Visible = false;
			// 
			// BDXDownLoadControl
			// 
			this.Controls.Add(this.groupBox3);
			this.Controls.Add(this.groupBox2);
			this.Controls.Add(this.groupBox1);
			this.Name = "BDXDownLoadControl";
			this.Size = new System.Drawing.Size(216, 264);
			this.groupBox1.ResumeLayout(false);
			this.groupBox2.ResumeLayout(false);
			this.groupBox3.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion

		#region Local Method

		/// <summary>
		/// Cleans up by level, matched to how far Connect got. Level 1 only logs out. Level 2
		/// deletes the app-version marker (log.in is not yet written). Level 3 deletes both
		/// markers, and level 4 deletes only log.in because the app marker is already gone. Each
		/// level switches to /status first because the markers live there. Return values are
		/// ignored so cleanup always reaches Logout.
		/// </summary>
		private void ExitByError(int i)
		{
			switch(i){
				case 1:
					this.BDXFtp.Logout(2000);
					break;
				case 2:
					this.BDXFtp.ChangeFolder("/status");
					this.BDXFtp.Delete(this.str_appverfile);
					this.BDXFtp.Logout(2000);
					break;
				case 3:
					this.BDXFtp.ChangeFolder("/status");
					this.BDXFtp.Delete(this.str_appverfile);
					this.BDXFtp.Delete(this.str_loginfile);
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

		/// <summary>
		/// Restores the states saved by DisableControl. The saved fields start as false, so calling
		/// this without an earlier DisableControl would disable all three boxes.
		/// </summary>
		private void EnableControl()
		{
			try{
				this.groupBox1.Enabled = this.conditionGB1;
				this.groupBox2.Enabled = this.conditionGB2;
				this.groupBox3.Enabled = this.conditionGB3;
			}
			catch{}
		}

		/// <summary>
		/// Saves the states before disabling, so a box that was already disabled, such as groupBox3
		/// before a folder is chosen, stays disabled after EnableControl.
		/// </summary>
		private void DisableControl()
		{

			try{
				this.conditionGB1 = this.groupBox1.Enabled;
				this.conditionGB2 = this.groupBox2.Enabled;
				this.conditionGB3 = this.groupBox3.Enabled;
				this.groupBox1.Enabled = false;
				this.groupBox2.Enabled = false;
				this.groupBox3.Enabled = false;
			}
			catch
			{}
		}

		/// <summary>
		/// Opens the delete dialog. It first runs a full session (Connect, delete both markers,
		/// logout) to learn the template sizes, then hands the connection settings to Form3, which
		/// connects on its own. Each inner catch rethrows to the outer empty catch, so the finally
		/// block always restores the cursor and controls.
		/// </summary>
		private void button5_Click( object sender, EventArgs e )
		{
			try{
				this.Cursor = Cursors.WaitCursor;

				// Connecting Form
				Form2 f2 = new Form2();
				f2.Text = this.str_connectingdialogtitle;
				f2.label1.Text = this.str_connectingdialoglabel;
				f2.Cursor = Cursors.WaitCursor;
				f2.Show();

				int i_return = 0;
				long[] templateSize = new long[30];

				DisableControl();

				try{
					this.BDXFtp.Server = this.Server;
					this.BDXFtp.ServerPort = this.ServerPort;
					this.BDXFtp.UserName = this.UserName;
					this.BDXFtp.Passwd = this.Passwd;
					this.BDXFtp.AppVersion = this.AppVersion;

					// On -1, Connect has already cleaned up and shown its message; the throw only
					// jumps to the outer handler.
					i_return = Connect();
					if(i_return == -1){throw new Exception();}
				}
				catch{
					f2.Close();
					throw;
				}

				// Replaces the local array with the one Connect stored on the FTP object.
				templateSize = this.BDXFtp.templatesize;
                                                                             
				try{
					i_return = this.BDXFtp.Delete(this.str_appverfile);
					if(i_return!=0){
						throw new Exception();
					}
				}
				catch{
					// Level 3 because both markers still exist at this point.
					ExitByError(3);
					f2.Close();
					MessageBox.Show(ErrStringD7);
					throw;
				}

				try{
					i_return = this.BDXFtp.Delete(this.str_loginfile);
					if(i_return!=0){
						throw new Exception();
					}
				}
				catch{
					// Level 4 because the app-version marker was deleted just before this step.
					ExitByError(4);
					f2.Close();
					MessageBox.Show(ErrStringD8);
					throw;
				}
                                                                             

				try{
					i_return = this.BDXFtp.Logout(2000);
					if(i_return!=0){
						throw new Exception();
					}
				}
				catch(Exception ){
					// Level 1 because both markers are already deleted, so only logout is left.
					ExitByError(1);
					f2.Close();
					MessageBox.Show(ErrStringD9);
					throw;
				}

				Form3 f3 = new Form3();
				f3.Text = str_deletedialogtitle;
				f3.bdxDeleteControl1.Server = this.Server;
				f3.bdxDeleteControl1.ServerPort = this.ServerPort;
				f3.bdxDeleteControl1.UserName = this.UserName;
				f3.bdxDeleteControl1.Passwd = this.Passwd;
				f3.bdxDeleteControl1.AppVersion = this.AppVersion;

				// b stays true only if every slot from index 6 to 29 (templates 7 to 30) reports
				// -1. A single other value in that range makes it false before it is passed to
				// SetListBox.
				bool b = true;
				for(int i=6;i<30;i++){
					if(templateSize[i]!=-1){
						b = false ;
					}
				}

				f3.bdxDeleteControl1.SetListBox(b);

				// The connecting window is closed before the modal delete dialog blocks this
				// thread.
				f2.Close();

				f3.ShowDialog();


			}
			catch{
			}
			finally{
				this.Cursor = Cursors.Default;
				this.EnableControl();
			}


		}

		/// <summary>
		/// Shows device information. It uses the same session pattern as the delete button, but
		/// fills Form1 from the values Connect cached. The FTP session ends before Form1 opens, so
		/// the dialog receives the server and credentials instead of a live connection.
		/// </summary>
		private void button3_Click( object sender, EventArgs e )
		{
			try
			{
				this.Cursor = Cursors.WaitCursor;

				// Connecting Form
				Form2 f2 = new Form2();
				f2.Text = this.str_connectingdialogtitle;
				f2.label1.Text = this.str_connectingdialoglabel;
				f2.Cursor = Cursors.WaitCursor;
				f2.Show();

				int i_return = 0;
				long[] templateSize = new long[30];

				DisableControl();

				try{
					this.BDXFtp.Server = this.Server;
					this.BDXFtp.ServerPort = this.ServerPort;
					this.BDXFtp.UserName = this.UserName;
					this.BDXFtp.Passwd = this.Passwd;
					this.BDXFtp.AppVersion = this.AppVersion;

					if(Connect()==-1){
						this.Cursor = Cursors.Default;
						f2.Close();
						throw new Exception();
					}
				}
				catch{
					f2.Close();
					throw;
				}

				try{
					// Taken before the markers are deleted, so the sizes come from this session's
					// Connect.
					templateSize = this.BDXFtp.templatesize;
				}
				catch{
					f2.Close();
					throw;
				}

				try{
					i_return = this.BDXFtp.Delete(this.str_appverfile);
					if(i_return!=0){
						throw new Exception();
					}
				}
				catch{
					ExitByError(3);
					f2.Close();
					MessageBox.Show(ErrStringD7);
					throw;
				}

				try{
					i_return = this.BDXFtp.Delete(this.str_loginfile);
					if(i_return!=0){
						throw new Exception();
					}
				}
				catch{
					ExitByError(4);
					f2.Close();
					MessageBox.Show(ErrStringD8);
					throw;
				}
                                                                             

				try{
					i_return = BDXFtp.Logout(2000);
					if(i_return!=0){
						throw new Exception();
					}
				}
				catch(Exception ){
					f2.Close();
					ExitByError(1);
					MessageBox.Show(ErrStringD9);
					throw;
				}

				

				try{
					Form1 f1 = new Form1();
					f1.Text = str_infodialogtitle;
					f1.SetModelNumber(this.BDXFtp.ModelNumber);
					f1.SetFirmwareVersion(this.BDXFtp.BDXVersion);
					f1.SetRem(this.BDXFtp.remsize);
					f1.SetTemplateSize(templateSize);
					f1.SetServer(this.Server);
					f1.SetServerPort(this.ServerPort);
					f1.SetUserName(this.UserName);
					f1.SetPasswd(this.Passwd);

					f2.Close();
					f1.ShowDialog();

				}
				catch{
					f2.Close();
					throw ;
				}

				f2.Close();
			}
			catch{
			}
			finally{
				this.EnableControl();
				this.Cursor = Cursors.Default;
			}

		}

		/// <summary>
		/// A confirmed folder choice shows the path and enables template selection; cancelling
		/// changes nothing.
		/// </summary>
		private void button1_Click( object sender, EventArgs e )
		{
			try{
				if(this.folderBrowserDialog1.ShowDialog()==DialogResult.OK){
					this.textBox1.Text = this.folderBrowserDialog1.SelectedPath;
					this.groupBox3.Enabled = true;
				}
			}
			catch (Exception ){
			}
		}

		/// <summary>
		/// Asks for confirmation first; if the user declines, the handler only disables and
		/// re-enables the controls. Download shows its own messages and does its own cleanup, so
		/// this handler only closes the connecting window afterwards.
		/// </summary>
		private void button2_Click( object sender, EventArgs e )
		{
			try{
				this.Cursor = Cursors.WaitCursor;
				this.DisableControl();

				if(DialogResult.Yes == MessageBox.Show(this.str_confirmdialoglabel, this.str_confirmdialogtitle, MessageBoxButtons.YesNo, MessageBoxIcon.Question)){
					// Connecting Form
					Form2 f2 = new Form2();
					f2.Text = this.str_connectingdialogtitle;
					f2.label1.Text = this.str_connectingdialoglabel;
					f2.Cursor = Cursors.WaitCursor;
					f2.Show();

					this.BDXFtp.Server = this.Server;
					this.BDXFtp.ServerPort = this.ServerPort;
					this.BDXFtp.UserName = this.UserName;
					this.BDXFtp.Passwd = this.Passwd;
					this.BDXFtp.AppVersion = this.AppVersion;

					int i_return = 0;

					i_return = Connect();
					if(i_return==-1){
						f2.Close();
						throw new Exception();
					}
					Download();
					f2.Close();
				}
			}
			catch{
			}
			finally{
				this.EnableControl();
				this.Cursor = Cursors.Default;
			}
		}


		/// <summary>
		/// Returns 0 on success or -1 after cleanup and an error message. The steps must stay in
		/// this order: the app-version marker is written before log.in, which is why a failure on
		/// log.in uses level 3 and a failure on the app marker uses level 2. Each later step
		/// assumes both markers exist and uses level 3.
		/// </summary>
		private int Connect()
		{
			int i_return = 0;
			int i = 0;
			long l_return = 0;


			try{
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
				// Any return other than 0 aborts with C3 before any marker is written.
				i_return = this.BDXFtp.IsFileExist("ftp.enable");
				if(i_return!=0){
					throw new Exception();
				}
			}
			catch(Exception){
				ExitByError(1);
				MessageBox.Show(ErrStringC3);
				return -1;
			}

			try{
				// For example, AppVersion "000" gives the file name "G000"; Download deletes the
				// file by the same name.
				this.str_appverfile = "G" + this.BDXFtp.AppVersion ;
				i_return = this.BDXFtp.WriteBlankFile(this.str_appverfile);
				if(i_return!=0){
					throw new Exception();
				}
			}
			catch(Exception ){
				ExitByError(2);
				MessageBox.Show(ErrStringC4);
				return -1;
			}

			try{
				i_return = this.BDXFtp.WriteBlankFile(str_loginfile);
				if(i_return!=0){
					throw new Exception();
				}
			}
			catch(Exception ){
				ExitByError(3);
				MessageBox.Show(ErrStringC5);
				return -1;
			}

			try{
				// Polls GetRem up to five times, one second apart, while it returns -1. If it
				// returns -1, -1 and then 1234, the loop stops on the third try with i at 2. After
				// five failures i is 5 and l_return is -1, so the step fails.
				for(i=0; i<5; i++){
					l_return = this.BDXFtp.GetRem();
					if(l_return!=-1){
						break;
					}
					else{
						System.Threading.Thread.Sleep(1000);
					}
				}
				if((l_return==-1) &&( i==5 ))
				{
					throw new Exception();	
				}
				this.BDXFtp.remsize = l_return;
			}
			catch(Exception ){
				ExitByError(3);
				MessageBox.Show(ErrStringC6);
				return -1;
			}

			try{
				// GetTemplateSize signals failure with -2 in the first element; this newly created
				// array is discarded when the result is assigned.
				long[] templateSize = new long[30];
				templateSize = this.BDXFtp.GetTemplateSize();
				if(templateSize[0]==-2){
					throw new Exception();	
				}
				this.BDXFtp.templatesize = templateSize;
			}
			catch(Exception ){
				ExitByError(3);
				MessageBox.Show(ErrStringC7);
				return -1;
			}
			string str_return = "";
			try{
				str_return = this.BDXFtp.GetModel();
				// GetModel and GetVersion report failure as the string "-1".
				if(str_return=="-1"){
					throw new Exception();	
				}
				this.BDXFtp.ModelNumber = str_return;
			}
			catch(Exception ){
				ExitByError(3);
				MessageBox.Show(ErrStringC8);
				return -1;
			}

			try{
				str_return = this.BDXFtp.GetVersion();
				if(str_return=="-1"){
					throw new Exception();	
				}
				this.BDXFtp.BDXVersion = str_return;
			}
			catch(Exception ){
				ExitByError(3);
				MessageBox.Show(ErrStringC9);
				return -1;
			}
                                                                             
			// In this second check only a return of -1 aborts; the first check also aborted on any
			// other nonzero value.
			try{
				i_return = this.BDXFtp.IsFileExist("ftp.enable");
				if(i_return==-1){
					throw new Exception();
				}
			}
			catch(Exception){
				ExitByError(3);
				MessageBox.Show(ErrStringC3);
				return -1;
			}

			return 0;
		}

		/// <summary>
		/// Expects a successful Connect with both markers present. It creates the timestamped
		/// folder, copies each selected template, returns to /status, deletes the markers and logs
		/// out, and shows notices only after logout. Every failure before the marker deletion uses
		/// cleanup level 3.
		/// </summary>
		private void Download()
		{
			int i_return = 0;
			string dlrootfolder;
			string localPath = this.textBox1.Text;
			System.Collections.IEnumerator enumerator;

			// Logic
			try{
				DateTime now = DateTime.Now;

				// Builds a yyyyMMdd-HHmmss style name; D4 and D2 pad with zeros, so month 3
				// becomes "03" and second 7 becomes "07".
				dlrootfolder = string.Format("{0:D4}",now.Year)
					+ string.Format("{0:D2}",now.Month)
					+ string.Format("{0:D2}",now.Day)
					+ "-"
					+ string.Format("{0:D2}",now.Hour)
					+ string.Format("{0:D2}",now.Minute)
					+ string.Format("{0:D2}",now.Second)
					;
			}
			catch(Exception ){
				this.ExitByError(3);
				MessageBox.Show(this.ErrStringD1);
				return ;
			}

			string dlfolder = System.IO.Path.Combine(localPath, dlrootfolder);


			try{
				System.IO.Directory.CreateDirectory(dlfolder);
			}
			catch(Exception ){
				this.ExitByError(3);
				MessageBox.Show(ErrStringD2);
				return ;
			}

			bool b_HDD = true;
			try{
				// The result must be exactly "HDD" or "CF"; anything else is reported as D3. CF
				// storage limits which template numbers are fetched.
				string str_rem = this.BDXFtp.WhetherHDDorCF();
				if(str_rem == "HDD"){
					b_HDD = true;
				}
				else if(str_rem == "CF")
				{
					b_HDD = false;
				}
				else{
					throw new Exception();
				}
				enumerator = this.listBox1.SelectedIndices.GetEnumerator();
			}
			catch(Exception ){
				this.ExitByError(3);
				MessageBox.Show(ErrStringD3);
				return ;
			}
                                                                             
			int i_templatenumber = 0;
			string str_templatenumber = "";
			int i_downloadtemplate = 0;
			bool b_warning = false;

			try{
				while(enumerator.MoveNext()){
					// Index 0 becomes template 1, written as "001"; index 29 becomes "030".
					i_templatenumber = System.Convert.ToInt32(enumerator.Current)+1;
					
					str_templatenumber = string.Format("{0:D3}",i_templatenumber);

					// On CF, numbers above i_CF_TEMPLATE_LIMIT are skipped and flagged for the D4
					// notice. With a limit of 6, selecting 5 and 8 downloads only 005.
					if((b_HDD==false) && (i_templatenumber>this.BDXFtp.i_CF_TEMPLATE_LIMIT)){
						b_warning = true;
						continue;
					}

					
					string str =  System.IO.Path.Combine(dlfolder, str_templatenumber);
					// The local subfolder is created before GetFolder runs, so if a fetch fails
					// its empty folder stays on disk.
					System.IO.Directory.CreateDirectory(str);
					string str2 = "/template/" + str_templatenumber;
					// Only -1 counts as failure; the first failure stops the remaining templates
					// and jumps to level 3 cleanup.
					i_return = this.BDXFtp.GetFolder(str,str2);
					if(i_return==-1){
						throw new Exception();
					}
					else{
						i_downloadtemplate ++;
					}
				}
			}
			catch(Exception ){
				this.ExitByError(3);
				MessageBox.Show(ErrStringD5);
				return ;
			}

			// Change Folder To "status"
			try{
				// The markers live in /status, so the server folder is set again after the
				// template downloads and before deleting them.
				i_return = this.BDXFtp.ChangeFolder("/status");
				if(i_return ==-1){
					throw new Exception();
				}
			}
			catch(Exception ){
				this.ExitByError(3);
				MessageBox.Show(ErrStringD6);
				return ;
			}

                                                                             
			// Delete G000 in server
			try{
				// Built the same way as str_appverfile in Connect, so it names the same file.
				i_return = this.BDXFtp.Delete("G" + this.BDXFtp.AppVersion);
				if(i_return!=0){
					throw new Exception();
				}
			}
			catch(Exception ){
				this.ExitByError(3);
				MessageBox.Show(ErrStringD7);
				return ;
			}

			// Delete log.in in server
			try{
				i_return = this.BDXFtp.Delete("log.in");
				if(i_return!=0){
					throw new Exception();
				}
			}
			catch(Exception ){
				// Level 4 because the app-version marker is already deleted.
				this.ExitByError(4);
				MessageBox.Show(ErrStringD8);
				return ;
			}

			// Logout
			try{
				i_return = this.BDXFtp.Logout(2000);
				if(i_return!=0){
					throw new Exception();
				}
			}
			catch(Exception ){
				this.ExitByError(1);
				MessageBox.Show(ErrStringD9);
				return ;
			}

			// Both messages come after logout. Success is shown only if at least one template was
			// fetched, so a CF session that selected only over-limit numbers shows just the
			// notice.
			if(b_warning == true){
				MessageBox.Show(ErrStringD4);
			}

			if(i_downloadtemplate>0){
				MessageBox.Show(SuccessStringD1);
			}
		}

		/// <summary>
		/// Reads the XML file from the application folder. It finds the first element named after
		/// the kind, then reads forward to the first later element named after the key and returns
		/// the text node that follows it. For example, kind "BUTTON" with key "FOLDER" skips a
		/// FOLDER element under an earlier GROUPBOX. The method returns "" if nothing matches or
		/// anything throws.
		/// </summary>
		private string LoadMultiLanguageResource(string str_filename, string str_kindelement, string str_numberelement)
		{
			string path = str_filename;
			XmlTextReader xmlreader = null;

			try{
				path = Application.StartupPath + "\\"+ str_filename;
				xmlreader = new XmlTextReader(path);
				// With no resolver, external references in the file are not fetched.
				xmlreader.XmlResolver = null;
				xmlreader.WhitespaceHandling = WhitespaceHandling.None;
				string str_return = "";
				while(xmlreader.Read()){
					if(xmlreader.NodeType == XmlNodeType.Element){
						if(xmlreader.Name==str_kindelement){
							while(xmlreader.Read()){
								if( (xmlreader.NodeType==XmlNodeType.Element) && (xmlreader.Name==str_numberelement ) ){
									// Moves to the element's child node. For an empty element no
									// text node follows, so the returned value is usually empty.
									if(xmlreader.Read()){
										str_return = xmlreader.Value;
										break;
									}
								}
							}

							break;
						}
					}
				}
				return str_return;
			}
			catch(Exception ){
				return "";
			}
			finally{
				// Closes the reader on every path, including the early return and the exception
				// path.
				if(xmlreader!=null){
					xmlreader.Close();
				}
			}
		}
		#endregion

		#region Local Property
		// Properties //////////////////////////////////////////////
		public string Server {
			// These connection settings are copied into BDXFtp at the start of each handler, so a
			// change takes effect on the next operation.
			get{
				return this.prop_str_Server;
			}
			set{
				this.prop_str_Server = value;
			}
		}
		public string UserName {
			get{
				return this.prop_str_UserName;
			}
			set{
				this.prop_str_UserName = value;
			}
		}
		public string Passwd {
			get{
				return this.prop_str_Passwd;
			}
			set{
				this.prop_str_Passwd = value;
			}
		}
		public int ServerPort {
			get{
				return this.prop_i_ServerPort;
			}
			set{
				this.prop_i_ServerPort = value;
			}
		}
		public string AppVersion {
			get{
				return this.prop_str_AppVersion;
			}
			set{
				this.prop_str_AppVersion = value;
			}
		}
		public string ModelNumber {
			get{
				return this.prop_str_ModelNumber;
			}
			set{
				this.prop_str_ModelNumber = value;
			}
		}

		// Fields ///////////////////////////////////////////////
		private string prop_str_Server   = "";
		private string prop_str_UserName   = "";
		private string prop_str_Passwd   = "";
		private int prop_i_ServerPort   = 0;
		private string prop_str_AppVersion   = "";
        private string prop_str_ModelNumber = "";

		#endregion

		/// <summary>
		/// Any change in selection enables Download; nothing here disables it again if the
		/// selection is later cleared.
		/// </summary>
		private void listBox1_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			this.button2.Enabled = true;
		}

		/// <summary>
		/// The getter returns the last accepted path. The setter ignores paths that do not exist;
		/// an existing path is shown in the text box and enables template selection.
		/// </summary>
		public string DefaultSavingFolder
		{
			get
			{
				return this.prop_str_DefaultSavingFolder;
			}
			set
			{
				if(System.IO.Directory.Exists(value))
				{
					prop_str_DefaultSavingFolder = value;
					this.textBox1.Text = value;
					this.groupBox3.Enabled = true;
				}

			}
		}

		/// <summary>
		/// Makes the stored default the folder dialog's starting path and shows it in the text box;
		/// unlike the property setter, it does not enable template selection.
		/// </summary>
		public void SetDefaultSavingFolder(){
			try
			{
				this.folderBrowserDialog1.SelectedPath = this.prop_str_DefaultSavingFolder;
				this.textBox1.Text = this.prop_str_DefaultSavingFolder;
			}
			catch(Exception ){
			}
		}

		private string prop_str_DefaultSavingFolder = "";
	}
}
