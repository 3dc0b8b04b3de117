/*
 * A user control that lets an operator choose a file named X200.edl or X200.csv and, after a
 * yes/no confirmation, send it by FTP to the EDL folder of a device through one shared
 * BDXFtp.basic client. ConnectEDL must run first: it logs in, checks the device and creates the
 * two marker files in /status. UploadEDL then clears /EDL, puts the file, deletes the markers and
 * logs out. On any failed step, ExitByError undoes only the markers created so far before logging
 * out. Every caption and message comes from resource_edl.xml, which the constructor reads.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.IO;
using System.IO.IsolatedStorage;
using System.Xml;

namespace BDXEDLControl
{
	/// <summary>
	/// BDXEDLControl の概略の説明です。
	/// </summary>
	public class BDXEDLControl : System.Windows.Forms.UserControl
	{
		private System.Windows.Forms.Button button1;
		private System.Windows.Forms.TextBox textBox1;
		private System.Windows.Forms.Button button2;
		/// <summary>
		/// Reused on every Refer click; GetEDLPath resets its folder and filter each time, and
		/// button1_Click reads its FileName after it closes.
		/// </summary>
		private System.Windows.Forms.OpenFileDialog openFileDialog1;
		private System.Windows.Forms.GroupBox groupBox1;

		// ファイル転送制御用インスタンス生成
		private BDXFtp.basic BDXFtp = new BDXFtp.basic();

		//ファイル名
		private string str_appverfile = "";
		/// <summary>
		/// Marker file created in /status once the G-file exists, and deleted again either on
		/// success or by ExitByError cases 2 to 4.
		/// </summary>
		private string str_loginfile = "log.in";
        
		//ダイアログ用
		private string str_connectingdialogtitle = "Connecting...";
		private string	str_connectingdialoglabel = "Connecting to BD-X...";
		private string	str_confirmdialogtitle = "Confirmation";
		private string	str_confirmdialoglabel = "OK to upload?";

		//エラー出力用
		private string ErrStringC1 =  "ERR C1: Can not connect with BD-X.";
		private string ErrStringC2 =  "ERR C2: Server error.";
		private string ErrStringC3 =  "ERR C3: Server error.";
		private string ErrStringC4 =  "ERR C4: Server error.";
		private string ErrStringC5 =  "ERR C5: Server error.";
		private string ErrStringC6 =  "ERR C6: Server error.";
		private string ErrStringC7 =  "ERR C7: Server error.";
		private string ErrStringC8 =  "ERR C8: Server error.";
		private string ErrStringC9 =  "ERR C9: Server error.";

		private string ErrStringU8 =  "ERR U8: Server error.";
		private string ErrStringU9 =  "ERR U9: Can not delete old template.";
		private string ErrStringU10 =  "ERR U10: Can not upload new template.";
		private string ErrStringU11 =  "ERR U11: Server error.";
		private string ErrStringU13 =  "ERR U13: Server error.";
		private string ErrStringU14 =  "ERR U14: Server error.";
		private string ErrStringU15 =  "ERR U15: Server error.";

		private string ErrStringE1 =  "ERR E1: Select X200.edl/csv";
		private string ErrStringE2 =  "ERR E2: FileOpen Dialog ERROR";
		private string ErrStringE3 =  "ERR E3: File size must less than 100,000 bytes.";

		private string SuccessStringU1 = "Uploading succeeded.";

		/// <summary>
		/// 必要なデザイナ変数です。
		/// </summary>
		private System.ComponentModel.Container components = null;

		//内部用パラメータを格納
		private string prop_str_Server = "";
		/// <summary>
		/// Server, ServerPort, UserName and Passwd are copied into the FTP client, at each upload, so a change
		/// takes effect on the next upload.
		/// </summary>
		private int prop_i_ServerPort = 0;
		private string prop_str_UserName = "";
		private string prop_str_Passwd = "";
		private string prop_str_AppVersion = "";

		/// <summary>
		/// Every caption and message set here replaces its default; if the XML file or an entry is
		/// missing, the lookup returns an empty string, so the text becomes blank instead of
		/// keeping the English default.
		/// </summary>
		public BDXEDLControl()
		{
			// この呼び出しは、Windows.Forms フォーム デザイナで必要です。
			InitializeComponent();

			//マルチ言語化
			groupBox1.Text = LoadMultiLanguageResource("resource_edl.xml","GROUPBOX","SELECT");
			button1.Text = LoadMultiLanguageResource("resource_edl.xml","BUTTON","REFER");
			button2.Text = LoadMultiLanguageResource("resource_edl.xml","BUTTON","UPLOAD");
			str_connectingdialogtitle = LoadMultiLanguageResource("resource_edl.xml","DIALOG","CONNECTING");
			str_connectingdialoglabel = LoadMultiLanguageResource("resource_edl.xml","LABEL","CONNECTING");
			str_confirmdialogtitle = LoadMultiLanguageResource("resource_edl.xml","DIALOG","CONFIRM_UPLOAD");
			str_confirmdialoglabel = LoadMultiLanguageResource("resource_edl.xml","LABEL","CONFIRM_UPLOAD");

			ErrStringC1 = LoadMultiLanguageResource("resource_edl.xml","ERRSTRING",	"C1");
			ErrStringC2 = LoadMultiLanguageResource("resource_edl.xml","ERRSTRING"	,"C2");
			ErrStringC3 = LoadMultiLanguageResource("resource_edl.xml","ERRSTRING"	,"C3");
			ErrStringC4 = LoadMultiLanguageResource("resource_edl.xml","ERRSTRING"	,"C4");
			ErrStringC5 = LoadMultiLanguageResource("resource_edl.xml","ERRSTRING"	,"C5");
			ErrStringC6 = LoadMultiLanguageResource("resource_edl.xml","ERRSTRING"	,"C6");
			ErrStringC7 = LoadMultiLanguageResource("resource_edl.xml","ERRSTRING"	,"C7");
			ErrStringC8 = LoadMultiLanguageResource("resource_edl.xml","ERRSTRING"	,"C8");
			ErrStringC9 = LoadMultiLanguageResource("resource_edl.xml","ERRSTRING"	,"C9");
			ErrStringU8 = LoadMultiLanguageResource("resource_edl.xml","ERRSTRING"	,"U8");
			ErrStringU9 = LoadMultiLanguageResource("resource_edl.xml","ERRSTRING"	,"U9");
			ErrStringU10 = LoadMultiLanguageResource("resource_edl.xml","ERRSTRING",	"U10");
			ErrStringU11 = LoadMultiLanguageResource("resource_edl.xml","ERRSTRING",	"U11");
			ErrStringU13 = LoadMultiLanguageResource("resource_edl.xml","ERRSTRING",	"U13");
			ErrStringU14 = LoadMultiLanguageResource("resource_edl.xml","ERRSTRING",	"U14");
			ErrStringU15 = LoadMultiLanguageResource("resource_edl.xml","ERRSTRING",	"U15");

			ErrStringE1 = LoadMultiLanguageResource("resource_edl.xml","ERRSTRING"	,"E1");
			ErrStringE2 = LoadMultiLanguageResource("resource_edl.xml","ERRSTRING"	,"E2");

			// ErrStringE3 is never loaded, so the size error always shows its English default.
			SuccessStringU1 = LoadMultiLanguageResource("resource_edl.xml","SUCCESSSTRING"	,"U1");
		}

		/// <summary> 
		/// 使用されているリソースに後処理を実行します。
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

		#region コンポーネント デザイナ generated code
		/// <summary>
		/// デザイナ サポートに必要なメソッドです。このメソッドの内容を
		/// コード エディタで変更しないでください。
		/// </summary>
		private void InitializeComponent()
		{
			this.button1 = new System.Windows.Forms.Button();
			this.textBox1 = new System.Windows.Forms.TextBox();
			this.button2 = new System.Windows.Forms.Button();
			this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.groupBox1.SuspendLayout();
			this.SuspendLayout();
			// 
			// button1
			// 
			this.button1.Location = new System.Drawing.Point(160, 24);
			this.button1.Name = "button1";
			this.button1.TabIndex = 0;
			this.button1.Text = "Refer";
			this.button1.Click += new System.EventHandler(this.button1_Click);
			// 
			// textBox1
			// 
			this.textBox1.Location = new System.Drawing.Point(16, 24);
			this.textBox1.Name = "textBox1";
			this.textBox1.ReadOnly = true;
			this.textBox1.Size = new System.Drawing.Size(128, 19);
			this.textBox1.TabIndex = 1;
			this.textBox1.Text = "";
			// 
			// button2
			// 
			this.button2.Enabled = false;
			this.button2.Location = new System.Drawing.Point(160, 56);
			this.button2.Name = "button2";
			this.button2.TabIndex = 2;
			this.button2.Text = "Upload";
			this.button2.Click += new System.EventHandler(this.button2_Click);
			// 
			// groupBox1
			// 
			this.groupBox1.Controls.Add(this.textBox1);
			this.groupBox1.Controls.Add(this.button1);
			this.groupBox1.Controls.Add(this.button2);
			this.groupBox1.Location = new System.Drawing.Point(8, 8);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new System.Drawing.Size(248, 88);
			this.groupBox1.TabIndex = 3;
			this.groupBox1.TabStop = false;
			this.groupBox1.Text = "Select EDL/CSV file";
			// 
			// BDXEDLControl
			// 
			this.Controls.Add(this.groupBox1);
			this.Name = "UserControl1";
			this.Size = new System.Drawing.Size(264, 104);
			this.groupBox1.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion

		/************************************************
		// 転送中のエラー処置関数
		//
		// ExitByError(int i)
		//  i 
		//
		//　戻り値 　　　なし
		************************************************/
		private void ExitByError(int i)
		{
			// Case 1 only logs out. Case 2 also deletes the G-file, case 4 deletes only log.in,
			// and case 3 and the default delete both. Return codes are ignored here, so cleanup
			// keeps going even if a delete fails.
			switch(i)
			{
				//app.{Ver}のみエラー
				case 1:
					BDXFtp.Logout(2000);
					break;
				//log.in,app.{Ver}エラー
				case 2:
					BDXFtp.ChangeFolder("/status");
					BDXFtp.Delete(str_appverfile);
					BDXFtp.Logout(2000);
					break;
				//全エラー
				case 3:
					BDXFtp.ChangeFolder("/status");
					BDXFtp.Delete(str_appverfile);
					BDXFtp.Delete(str_loginfile);
					BDXFtp.Logout(2000);
					break;
				//log.inエラー
				case 4:
					BDXFtp.ChangeFolder("/status");
					BDXFtp.Delete(str_loginfile);
					BDXFtp.Logout(2000);
					break;
				default:
					BDXFtp.ChangeFolder("/status");
					BDXFtp.Delete(str_appverfile);
					BDXFtp.Delete(str_loginfile);
					BDXFtp.Logout(2000);
					break;
			}
		}

		private void button1_Click(object sender, System.EventArgs e)
		{
			string str;
			// The body always reaches the final break, so the dialog opens once per click.
			while(true)
			{
				// A file path means success; "-1", "-2", "-3" and "cancel" are status codes.
				// Upload is enabled only for a path, and once enabled it stays enabled even if a
				// later pick fails.
				str = GetEDLPath();
				switch(str)
				{
					case "-1":
						MessageBox.Show(ErrStringE1);
						break;
					case "-2":
						MessageBox.Show(ErrStringE2);
						break;
					case "-3":
						MessageBox.Show(ErrStringE3);
						break;
					case "cancel":
						break;
					default:
						textBox1.Text = openFileDialog1.FileName;
						button2.Enabled = true;
						break;
				}
				break;
			}	
		}

		//GetEDLPath()
		//
		//ファイル選択ダイアログに表示するフォルダ、ファイルフィルタを決定
		//
		//引数	なし
		//戻り値　テキストボックスに格納する文字列
		private string GetEDLPath()
		{
			openFileDialog1.InitialDirectory = "";
			openFileDialog1.Filter = "EDL file(X200.edl)|X200.edl|CSV file(X200.csv)|X200.csv";
			// Each call resets the dialog, so it never keeps an earlier folder or filter.
			openFileDialog1.DefaultExt = "edl,csv";
			try
			{
				if(openFileDialog1.ShowDialog() == System.Windows.Forms.DialogResult.OK )
				{
					// Filename check is case-sensitive: C:\data\X200.edl passes, while x200.edl,
					// or X200.edl.bak chosen through the dialog's file name box, returns "-1".
					if(openFileDialog1.FileName.EndsWith(Path.DirectorySeparatorChar + "X200.edl")
						|| openFileDialog1.FileName.EndsWith(Path.DirectorySeparatorChar + "X200.csv"))
					{
						FileInfo fi = new FileInfo(openFileDialog1.FileName);
						// The limit is inclusive: a file of exactly 100,000 bytes is accepted and
						// one of 100,001 returns "-3".
						if(fi.Length > 100000)
						{
							return "-3";
						}
						textBox1.Text = openFileDialog1.FileName;
						return openFileDialog1.FileName;
					}
					return "-1";
				}
				else
				{
					return "cancel";
				}
			}
			catch(Exception)
			{
				// Any dialog or FileInfo exception, for example a file removed before its size is
				// read, is reported as "-2".
				return "-2";
			}
		}

		/************************************************
		// アップロードボタン押下イベント関数
		//
		// button2_Click
		//  sender |
		//  e | なし 
		//
		//　戻り値 　　　なし
		************************************************/
		private void button2_Click(object sender, System.EventArgs e)
		{
			// The group box is disabled and the wait cursor shown even before confirmation; the
			// finally block restores both on every path, including No.
			try
			{
				// ホールド時マウスを砂時計状に変更
				this.Cursor = Cursors.WaitCursor;

				//コントロールを一時的に使用不可に
				groupBox1.Enabled = false;

				//確認ダイアログ表示
				DialogResult dr;
				dr = MessageBox.Show(str_confirmdialoglabel,
					str_confirmdialogtitle,
					MessageBoxButtons.YesNo,  MessageBoxIcon.Information);
				if((dr == DialogResult.Yes))
				{
            
					//接続ダイアログ表示
					Form1 connecting = new Form1();
					connecting.Text = str_connectingdialogtitle;
					connecting.label1.Text = str_connectingdialoglabel;

					connecting.Cursor = Cursors.WaitCursor;
					// Show is modeless, so this method keeps running on the UI thread while the
					// dialog is up; it must be closed on each exit path.
					connecting.Show();

					//指定ユーザでログイン
					this.BDXFtp.Server = Server;
					this.BDXFtp.ServerPort = ServerPort;
					this.BDXFtp.UserName = UserName;
					this.BDXFtp.Passwd = Passwd;
					this.BDXFtp.AppVersion = "99.99.9999.9999";
		
					//インターネット接続
					if(ConnectEDL() == -1)
					{
						//接続ダイアログを閉じる
						connecting.Close();
						// ConnectEDL has already cleaned up and shown its own message, so this
						// exception only leaves the try block, and the empty catch swallows it.
						throw new Exception();
					}

					// UploadEDL reports its own result and does not signal failure, so the
					// connecting dialog is closed afterwards either way.
					UploadEDL();

					//接続ダイアログを閉じる
					connecting.Close();

				}
			}
			catch
			{
			}
			finally
			{
				//コントロールを使用可能に
				groupBox1.Enabled = true;
				// 処理が終了したらマウスを矢印型に戻す
				this.Cursor = Cursors.Default;
			}
		}

		/************************************************
		// EDL接続処理関数
		//
		// ConnectEDL()
		//  なし 
		//
		//　戻り値 　　　int
		************************************************/
		private int ConnectEDL()
		{
			//初期設定
			int i = 0;
			int flag = 0;	//結果格納
			long longflag = 0;//結果格納（long用）

			//ログイン
			try
			{
				// Each step's nonzero or sentinel result is turned into an exception, so one catch
				// per step handles both error returns and thrown errors, and the cleanup level
				// passed to ExitByError grows with each marker already created.
				flag = BDXFtp.Login();
				if(flag != 0)
				{
					throw new Exception();
				}
			}
			catch(Exception)
			{
				ExitByError(1);
				MessageBox.Show(ErrStringC1);
				return -1;
			}
			//statusフォルダへ移動
			try
			{
				flag = BDXFtp.ChangeFolder("/status");
				if(flag != 0 )
				{
					throw new Exception();
				}
			}
			catch (Exception)
			{
				ExitByError(1);
				MessageBox.Show(ErrStringC2);
				return -1;
			}
			//ftp.enableファイルの存在チェック
			try
			{
				// Here the check must return exactly 0; the later repeat of this check only
				// rejects -1.
				flag = BDXFtp.IsFileExist("ftp.enable");
				if(flag != 0 )
				{
					throw new Exception();
				}
			}
			catch (Exception)
			{
				ExitByError(1);
				MessageBox.Show(ErrStringC3);
				return -1;
			}
			//G{Ver}ファイルを作成
			try
			{
				// With AppVersion "99.99.9999.9999" the marker is "G99.99.9999.9999"; it is stored
				// in the field so later cleanup deletes the same name.
				str_appverfile = "G" + BDXFtp.AppVersion;
				flag = BDXFtp.WriteBlankFile(str_appverfile);
				if(flag != 0)
				{
					throw new Exception();
				}
			}
			catch (Exception)
			{
				// Only the G-file may exist at this point, so level 2 deletes it alone.
				ExitByError(2);
				MessageBox.Show(ErrStringC4);
				return -1;
			}
			//log.inファイルを作成
			try
			{
				flag = BDXFtp.WriteBlankFile(str_loginfile);
				if(flag != 0)
				{
					throw new Exception();
				}
			}
			catch (Exception)
			{
				ExitByError(3);
				MessageBox.Show(ErrStringC5);
				return -1;
			}
			//FT3の残量を取得
			try
			{
				// Up to five tries with a one-second sleep after each failed one, so the wait is
				// at most about five seconds; i reaches 5 only when all five returned -1.
				for(i = 0; i < 5; i++)
				{
					longflag = BDXFtp.GetRem();
					if(longflag != -1)
					{
						break;
					}
					System.Threading.Thread.Sleep(1000);
				}
				if((longflag == -1) && (i == 5))
				{
					throw new Exception();
				}

                
				// Stored on the client together with the template sizes, model and version read
				// below.
				BDXFtp.remsize = longflag;

			}
			catch (Exception)
			{
				ExitByError(3);
				MessageBox.Show(ErrStringC6);
				return -1;
			}

			//テンプレートのサイズの一覧を取得
			long[] l ;

			try
			{
				l = new long[30];
				// The returned array replaces the one just allocated; only -2 in its first element
				// counts as failure.
				l = BDXFtp.GetTemplateSize();
				if(l[0] == -2)
				{
					throw new Exception();
				}
				
				BDXFtp.templatesize = l;
			}
			catch (Exception)
			{
				ExitByError(3);
				MessageBox.Show(ErrStringC7);
				return -1;
			}
			//機種情報を取得
			string str;

			try
			{
				str = BDXFtp.GetModel();
				if(str == "-1")
				{
					throw new Exception();
				}
				
				BDXFtp.ModelNumber = str;
			}
			catch (Exception)
			{
				ExitByError(3);
				MessageBox.Show(ErrStringC8);
				return -1;
			}
			//バージョン取得
			try
			{
				str = BDXFtp.GetVersion();
				if(str == "-1")
				{
					throw new Exception();
				}
				
				BDXFtp.BDXVersion = str;
			}
			catch (Exception)
			{
				ExitByError(3);
				MessageBox.Show(ErrStringC9);
				return -1;
			}
			//ftp.enableファイルの存在チェック
			try
			{
				// Unlike the first check, any result except -1 is accepted here.
				flag = BDXFtp.IsFileExist("ftp.enable");
				if(flag == -1 )
				{
					throw new Exception();
				}
			}
			catch (Exception)
			{
				ExitByError(3);
				MessageBox.Show(ErrStringC3);
				return -1;
			}

			return 0;
		}

		/************************************************
		// EDL送信処理関数
		//
		// UploadEDL()
		//  なし 
		//
		//　戻り値 	なし
		************************************************/
		private void UploadEDL()
		{
			// Runs only after ConnectEDL returned 0, so the client is logged in and both marker
			// files exist.
			int flag = 0;
			//EDLﾌｫﾙﾀﾞへ移動
			try
			{
				flag = BDXFtp.ChangeFolder("/EDL");
				if(flag != 0 )
				{
					throw new Exception();
				}
			}
			catch (Exception)
			{
				ExitByError(3);
				MessageBox.Show(ErrStringU8);
				return;
			}
			//EDLﾌｫﾙﾀﾞのテンプレートエディット情報をすべて消去
			try
			{
				// Every file in /EDL is deleted before the new one is put, so a failed put leaves
				// the folder empty.
				flag = BDXFtp.Delete("*");
				if(flag != 0 )
				{
					throw new Exception();
				}
			}
			catch (Exception)
			{
				ExitByError(3);
				MessageBox.Show(ErrStringU9);
				return;
			}
			//EDLフォルダへテンプレートエディット情報をアップロード
			try
			{
				// The path shown in the read-only text box is the one GetEDLPath checked for name
				// and size.
				flag = BDXFtp.PutFile(textBox1.Text);
				if(flag != 0 )
				{
					throw new Exception();
				}
			}
			catch (Exception)
			{
				ExitByError(3);
				MessageBox.Show(ErrStringU10);
				return;
			}
			//statusフォルダへ移動
			try
			{
				flag = BDXFtp.ChangeFolder("/status");
				if(flag != 0 )
				{
					throw new Exception();
				}
			}
			catch (Exception)
			{
				ExitByError(3);
				MessageBox.Show(ErrStringU11);
				return;
			}
			//G{Ver}ファイル消去
			try
			{
				// If this fails both markers may still exist, so level 3 tries to delete both.
				flag = BDXFtp.Delete(str_appverfile);
				if(flag != 0 )
				{
					throw new Exception();
				}
			}
			catch(Exception)
			{
				ExitByError(3);
				MessageBox.Show(ErrStringU13);
				return;
			}
			//log.inファイル消去
			try
			{
				// The G-file is already gone, so level 4 deletes only log.in.
				flag = BDXFtp.Delete(str_loginfile);
				if(flag != 0 )
				{
					throw new Exception();
				}
			}
			catch(Exception)
			{
				ExitByError(4);
				MessageBox.Show(ErrStringU14);
				return;
			}

			//ログアウト
			try
			{
				// Both markers are gone, so a failed logout only retries the logout (level 1).
				flag = BDXFtp.Logout(2000);
				if(flag != 0 )
				{
					throw new Exception();
				}
			}
			catch(Exception)
			{
				ExitByError(1);
				MessageBox.Show(ErrStringU15);
				return;
			}
			// Shown only when every step, logout included, returned 0.
			MessageBox.Show(SuccessStringU1);
		}
        
		//プロパティ
		public string Server
		{
			get
			{
				return prop_str_Server;
			}
			set
			{
				prop_str_Server = value;
			}
		}

		public int ServerPort
		{
			get
			{
				return prop_i_ServerPort;
			}
			set
			{
				prop_i_ServerPort = value;
			}
		}

		public string UserName
		{
			get
			{
				return prop_str_UserName;
			}
			set
			{
				prop_str_UserName = value;
			}
		}
		public string Passwd
		{
			get
			{
				return prop_str_Passwd;
			}
			set
			{
				prop_str_Passwd = value;
			}
		}

		public string AppVersion
		{
			get
			{
				return prop_str_AppVersion;
			}
			set
			{
				prop_str_AppVersion = value;
			}
		}

		/************************************************
		// マルチ言語対応用関数
		//
		// LoadMultiLanguageResource(string,string,string)
		//  string 読込先ファイル名 
		//　string 言語種類
		//　string エレメント番号
		//
		//　戻り値 　　　string
		************************************************/
		private string LoadMultiLanguageResource(string str_filename,string str_kindelement,string str_numberelement)
		{
			//ファイル名
			string filename = str_filename;

			// Each call opens and scans the whole file again; the constructor makes one call per
			// string.
			XmlTextReader reader = null;
			try
			{
				//exeのあるディレクトリ->変数へ格納->テキストを開く
				filename = Application.StartupPath + "\\" + filename;
				// The file is read from the folder of the running executable, not from the current
				// directory.
				reader = new XmlTextReader(filename);
				reader.XmlResolver = null;
				// With whitespace dropped, the node right after a start tag is its text, so the
				// Read before taking the value lands on the text and not on an indentation node.
				reader.WhitespaceHandling = WhitespaceHandling.None;

				string string_value = "";
				while (reader.Read())
				{
					//XMLプロセスの種類判別
					//XmlNodeType.Element = 1　読み込んだのが開始タグ
					//XmlNodeType.Text = 3　読み込んだのがタグの値
					//種類ノードがあるかどうか
					if(reader.NodeType == XmlNodeType.Element && reader.Name == str_kindelement)
					{
						// This scan does not stop at the end of the kind element, so the first
						// matching number element anywhere after it is used; for
						// ("BUTTON","UPLOAD") that is the first UPLOAD after the first BUTTON.
						while (reader.Read())
						{
							//番号ノードがあるかどうか
							if(reader.NodeType == XmlNodeType.Element && reader.Name == str_numberelement)
							{
								//番号ノードの値を取得
								if(reader.Read())
								{
									string_value = reader.Value;
									break;
								}
							}
						}
						// Only the first kind element is searched; if nothing matches,
						// string_value stays empty.
						break;
					}
				}
				return string_value;

			}
			catch (Exception)
			{
				// A missing or malformed file gives an empty string, and finally closes the reader
				// on every path.
				return "";
			}
			finally
			{
				if (reader != null)
				{
					reader.Close();
				}
			}

		}
	}	
}
