/*
 * Wraps one Ftp connection to a device and turns each operation into a status code rather than an
 * exception: 0 on success, negative numbers on failure, or the text "-1" where the result is a
 * string. Device facts are read from the names of marker files in the current server folder.
 * GetFileList lists that folder, and GetInfoFile strips a known prefix from the first matching
 * name; GetRem, GetTemplateSize, GetModel and GetVersion all go through that path. Callers set
 * Server, ServerPort, UserName and Passwd before Login, which copies them into ftp1. CheckWritable
 * reads remsize and templatesize, which nothing in this class assigns, so the caller must fill
 * them first, for example from GetRem and GetTemplateSize.
 */
using System;				
using System.IO;
using System.Text;
using System.Collections;			
using System.Collections.Specialized;
using Dart;
using Dart.PowerTCP;
using Dart.PowerTCP.Ftp;


namespace BDXFtp
{
	/// <summary>
	/// Each instance owns a single connection, and most methods act on the server's current folder,
	/// so ChangeFolder and WhetherHDDorCF change what later listings, deletes and uploads see.
	/// </summary>
	public class basic
	{
		//アプリケーションのバージョン
		private string prop_str_AppVersion="";

		//サーバへの接続が切れているかどうか
		public bool	b_connected = false;
		
		//BDX-VTのバージョン
		private string prop_str_BDXVersion;

		//残り容量
		public long remsize;

		//モデル番号
		private string prop_str_ModelNumber="";

		//CF版で設定可能なテンプレート番号の上限
		public int i_CF_TEMPLATE_LIMIT = 6;
		/// <summary>
		/// Three-digit text form of i_CF_TEMPLATE_LIMIT; the two fields are set separately, so
		/// changing one means changing the other.
		/// </summary>
		public string str_CF_TEMPLATE_LIMIT = "006";


		//テンプレートのサイズ
		public long[] templatesize = new long[30];

		//上書きしようとしているテンプレート番号
		public int i_overwritetemplatenumber = 0;

		//サーバ
		private string prop_str_Server="";

		//ポート
		private int prop_i_ServerPort = 0;

		//ユーザ名
		private string prop_str_UserName="";

		//パスワード
		private string prop_str_Passwd="";

		//FTP接続
		public Ftp ftp1 = new Ftp();

		//コンストラクタ
		public basic()
		{
			// Runs before any connection, so the charset, binary mode and passive mode apply from
			// the first command.
			SetProperty();
			// b_connected follows ftp1.Connected through this event, so it also reflects drops the
			// library notices, not only Logout.
			ftp1.ConnectedChanged+= new EventHandler(ftp1_ConnectedChanged);	
		}

		private void ftp1_ConnectedChanged(object sender, EventArgs e)
		{
			if(ftp1.Connected)
				b_connected = true;
			else
				b_connected = false;
		}

		//ログイン		
		public int Login()
		{
			ftp1.Server = Server;
			ftp1.ServerPort = ServerPort;
			ftp1.Username = UserName;
			ftp1.Password = Passwd;
			
			try
			{
				// GetDirectory makes the library connect and log in; success requires the starting
				// folder to be exactly "/", and any other folder or any exception gives -1.
				string temp = ftp1.GetDirectory();
				if(temp != "/")
					return -1;		//ネットワークに接続されていない
			}
			catch(Exception ex)
			{
				ex.ToString();
				return -1;			//ネットワークに接続されていない
			}

			return 0;
		}

		//ログアウト
		public int Logout()
		{
			try
			{
				ftp1.Close();
				// Waits a fixed 5000 ms after Close; a throwing Close returns -1 and a still-open
				// connection returns -2, and in both cases ftp1 is disposed.
				System.Threading.Thread.Sleep(5000);
			}
			catch(Exception ex)
			{
				ex.ToString();
				ftp1.Dispose();
				return -1;
			}

			if(ftp1.Connected)
			{
				ftp1.Dispose();
				return -2;
			}

			return 0;
		}

		//ログアウト（コミットする時間が必要なので、コミット後にログアウトしたい場合に使う）
		public int Logout(int i_SleepTime)
		{
			try
			{
				ftp1.Close();
				// Same flow as Logout(), but the wait is the caller's value in milliseconds, so
				// the device has time to commit before the connection state is checked.
				System.Threading.Thread.Sleep(i_SleepTime);
			}
			catch(Exception ex)
			{
				ex.ToString();
				ftp1.Dispose();
				return -1;
			}

			if(ftp1.Connected)
			{
				ftp1.Dispose();
				return -2;
			}

			return 0;
		}

		//プロパティのセット
		public void SetProperty()
		{
			//漢字コードと転送モードの設定
			ftp1.Connection.Charset = "EUC-JP";
			// Binary type keeps template files byte for byte, while EUC-JP governs how file names
			// are encoded on the control connection.
			ftp1.FileType = FileType.Binary;
			ftp1.Passive = true;
		}

		//フォルダ移動
		public int ChangeFolder(string str_folder)
		{
			try
			{
				// Sends a raw change-directory command; a refused folder surfaces as an exception
				// and becomes -1.
				ftp1.Invoke(FtpCommand.ChangeDirectory, str_folder);
			}
			catch(Exception ex)
			{
				ex.ToString();
				return -1;
			}

			return 0;
		}

		//現在のフォルダの名前を取得する
		public string GetCurrentFolderName()
		{
			string s;
			try
			{
				s = ftp1.GetDirectory();
			}
			catch(Exception ex)
			{
				ex.ToString();
				return "-1";
			}

			return s;
		}

		//現在のフォルダ内のファイルの名前を配列で返す
		public StringCollection GetFileList()
		{
			
			StringCollection str_listing = new StringCollection();
			Listing listing=null;
			
			try
			{
				// Only entries of type File are kept. An empty folder gives an empty collection,
				// while a failure gives a collection holding the single item "-1", which callers
				// must check for.
				listing = ftp1.List("*", true);
				foreach(ListEntry l in listing)
				{
					if(l.Type == EntryType.File)
					{
						str_listing.Add(l.Name);
					}

				}
				
				return str_listing;
			}
			catch(Exception e)
			{
				e.ToString();
				str_listing.Add("-1");
				return str_listing;
			}
		}

		//引数指定したファイルの存在を確認する
		public int IsFileExist( string str_filename)
		{
			try
			{
				// The file exists only if the listing call succeeds and returns at least one
				// entry.
				Listing listing = ftp1.List(str_filename, false);
				foreach(ListEntry l in listing)
					return 0;
				return -1;
			}
			catch(Exception e)
			{
				e.ToString();
				return -1;
			}
		}

		//引数指定したファイルを削除する
		public int Delete(string str_filename)
		{
			FtpFile[] fs;
			try
			{
				// Every returned entry must report DeleteSuccess, and one failure gives -1; if no
				// entries come back, the result is 0.
				fs = ftp1.Delete(str_filename, false, false);	
				foreach(FtpFile f in fs)
				{
					if(f.Status != FtpFileStatus.DeleteSuccess)
						return -1;
				}
				return 0;
			}
			catch(Exception)
			{
				return -1;
			}
		}

		//空の（0byte）ファイルを引数指定した名前で作る		
		public int WriteBlankFile(string str_filename)
		{
			// The stream holds zero bytes, so Put creates an empty marker file; the codes are -1
			// for a stream error, -2 for a bad status and -3 for an exception.
			MemoryStream ms = new MemoryStream();
			byte[] bytes = System.Text.Encoding.Default.GetBytes("");
			
			try
			{
				ms.Write(bytes, 0, bytes.Length);
			}
			catch(Exception e)
			{
				e.ToString();
				return -1;
			}

			try
			{
				FtpFile f = ftp1.Put(ms, str_filename);
				if(f.Status != FtpFileStatus.Success)
					return -2;
			}
			catch(Exception e)
			{
				e.ToString();
				return -3;
			}

			return 0;
		}	

		//引数で指定したファイルの先頭文字列が含まれるかどうかを調べる
		public string GetInfoFile(string str_filetop)
		{
			try
			{
				StringCollection str_listing = new StringCollection();
				str_listing = GetFileList();
				
				foreach(string s in str_listing)
				{
					// The first listed name with the prefix wins, so the result depends on listing
					// order. Only the leading prefix is removed; for example, "rem." on
					// "rem.1048576" gives "1048576".
					if(s == "-1")
						return "-1";
					if(s.StartsWith(str_filetop))
					{
						string s2 = s.Substring(str_filetop.Length);
						return s2;
					}
				}
			
				return "-1";
			}
			catch(Exception e)
			{
				e.ToString();
				return "-1";
			}
		}
		
		//残りサイズファイルを解析し、残りサイズをLONG型で返す
		public long GetRem()
		{
			try
			{
				string rem = GetInfoFile("rem.");

				if(rem=="-1")
					return -1;

				//ロングタイプに変換し、この時点で残り容量はバイト数
				long ll_rem = Convert.ToInt64(rem);

				//エラー防止のため、少し小さ目に計算する（残り容量の900/1000）
				double d = Convert.ToDouble(ll_rem);
				// Keeps 90% of the reported bytes minus 500; for example, 1000000 becomes 899500,
				// and 500 becomes -50, which is clamped to 0. Non-numeric text throws and returns
				// -1.
				ll_rem = Convert.ToInt64((d*0.9)-500);
				//エラー防止対策
				if(ll_rem < 0)
					ll_rem = 0;
				
				return ll_rem;
			}
			catch(Exception e)
			{
				e.ToString();
				return -1;
			}

		}

		//サイズファイルを解析し、テンプレートのサイズを取得する
		public long[] GetTemplateSize()
		{
			// Index i holds template i+1, read from a name such as size001. to size030.; each pass
			// lists the folder again, so one call makes 30 listings. A missing file or "none"
			// gives -1, and any exception sets element 0 to -2 and leaves later entries at 0.
			int i = 0;
			//テンプレートのサイズを保存する配列
			long[] l_templatesize = new long[30];

			try
			{
				//テンプレートのサイズを全て配列に保存する
				for(i=0; i<30; i++)
				{
					//ゼロで埋める（001, 002, 033とか）ことに注意
					string s_templatenumber = string.Format("size{0:D3}.", i+1);
					
					//引数で指定したファイルの先頭文字列が含まれるかどうかを調べる
					string s = GetInfoFile(s_templatenumber);

					//ファイルが存在しない場合は-1を返すように、もしファイル名がsize####.noneだった場合はテンプレートが存在しないので-1を返すようにする
					if((s=="-1")||(s=="none"))
						l_templatesize[i] = -1;
					else
						//ロングタイプに変換し、この時点でテンプレートのバイト数
						l_templatesize[i] = Convert.ToInt64(s);
				}
			
				return l_templatesize;
			}
			catch(Exception e)
			{
				e.ToString();
				l_templatesize[0] = -2;
				return l_templatesize;
			}
		}

		//モデルファイルを解析し、モデル番号を返す
		public string GetModel()
		{
			//モデル番号を取得する
			try
			{
				// The prefix has no dot, so any separator after "model" stays in the returned
				// text.
				string str_modelnumber = GetInfoFile("model");
				return str_modelnumber;
			}
			catch(Exception e)
			{
				e.ToString();
				return "-1";
			}
		}

		//versionファイルを解析し、バージョンを返す
		public string GetVersion()
		{
			//サーバ上にあるBDXのバージョン情報のファイル名を変数に格納する
			try
			{		
				// Matches the first file name beginning with capital L and removes that leading
				// "L" from the name.
				string infofile = GetInfoFile("L");
				return infofile;
			}
			catch(Exception e)
			{
				e.ToString();
				return "-1";
			}
		}

		//テンプレート書込に十分な空容量があるかを判定する
		public int CheckWritable(int i_templatenumber, long l_newtemplatesize)
		{
			// The template being overwritten frees its current size, so the room is remsize plus
			// that size. With remsize 1000 and an old size of 300, a new size of 1200 gives 0 and
			// 1400 gives -2. An index outside 0–29 throws, and nothing here catches it.
			if( remsize + templatesize[i_templatenumber] < l_newtemplatesize)
				return -2;

			return 0;
		}

		//バックアップが終了したかどうかを取得する
		public int GetBackupComplete(string str_templatenumber)
		{
			// The number is used as given, so zero-padding such as "007" is the caller's job; only
			// the first expanded name is compared, and it must match exactly.
			string complete = "backup"+str_templatenumber+".complete";

			try
			{				
				string[] completestatus = ftp1.ExpandRemoteFiles(complete, false);
				System.Collections.IEnumerator ie = completestatus.GetEnumerator();
				
				if(!ie.MoveNext())
					return -1;

				if(ie.Current.ToString() == complete)
					return 0;
				else
					return -1;
			}
			catch(Exception e)
			{
				e.ToString();
				return -1;
			}
		}

		//hdd, cfを判定し、文字列で返す
		public string WhetherHDDorCF()
		{
			try
			{
				StringCollection str_listing = new StringCollection();
				
				//サーバ側のフォルダを移動する
				if(ChangeFolder("/template")==-1)
					return "-1";
			
				//フォルダ内のファイルを取得する
				Listing listing = ftp1.List("*", true);
				foreach(ListEntry l in listing)
				{
					//拡張子がないフォルダのうち、ファイルではないもののみ取得
					if(l.Type == EntryType.Directory)
						str_listing.Add(l.Name);
				}


				//HDDモデルの場合は、テンプレート番号CF_TEMPLATE_LIMIT+1のフォルダがあるので、
				//このフォルダが場合を判定する。
				//ゼロで埋める（001, 002, 033とか）ことに注意
				string str_templatenumber = string.Format("{0:D3}", i_CF_TEMPLATE_LIMIT+1);

				//フォルダが存在する場合はHDDを返す
				if(str_listing.Contains(str_templatenumber))
					return "HDD";
				else
					return "CF";
			}
			catch(Exception e)
			{
				e.ToString();
				return "-1";
			}		
		}

		//ファイルをアップロードする
		public int PutFile(string str_clientfile)
		{
			try
			{
				FileInfo fi = new FileInfo(str_clientfile);
				// Uploads into the current server folder under the local file name, without its
				// directory.
				FtpFile f = ftp1.Put(str_clientfile, fi.Name);
					
				if(f.Status == FtpFileStatus.Success)
					return 0;
				else
					return -1;
			}
			catch(Exception)
			{
				return -1;
			}
		}

		//クライアント側フォルダをサーバへアップロードする
		public int PutFolder(string str_clientfolder, string str_serverfolder)
		{
			FtpFile[] fs;

			try
			{
				SetProperty();
				//通信を再開した所から始めるために、サーバ上に存在したファイルの名前のリストをもらう
				//引数：クライアント側のフォルダ、サーバ側のフォルダ上に存在するフォルダの名前のリスト
				fs = ftp1.Put(str_clientfolder, "*", str_serverfolder, false);
			
				foreach(FtpFile f in fs)
				{
					if(f.Status!=FtpFileStatus.Success)
					{
						try
						{
							//もう一回フォルダ転送を試してみる（一回目はエラーになるのは何故だろう）
							SetProperty();
							FtpFile fx = ftp1.Put(f.LocalFileName, f.RemoteFileName);
							if(fx.Status!=FtpFileStatus.Success)
								return -1;
						}
						catch(Exception e)
						{
							e.ToString();
							return -2;
						}
					}
				}
			}
			catch(Exception e)
			{
				e.ToString();

				try
				{
					//もう一回フォルダ転送を試してみる（一回目はエラーになるのは何故だろう）
					SetProperty();
					fs = ftp1.Put(str_clientfolder, "*", str_serverfolder, false);
					foreach(FtpFile f in fs)
					{
						if(f.Status!=FtpFileStatus.Success)
							return -1;
					}
				}
				catch(Exception ex)
				{
					ex.ToString();
					return -2;
				}
			}

			return 0;
		}

		//サーバ側フォルダをクライアントへダウンロードする
		public int GetFolder(string str_clientfolder, string str_serverfolder)
		{
			FtpFile[] fs;
			try
			{
				SetProperty();
				// Any file without Success status gives -1, and there is no retry, unlike
				// PutFolder.
				fs = ftp1.Get(str_serverfolder, "*", str_clientfolder, false);
				foreach(FtpFile f in fs)
				{
					if(f.Status!=FtpFileStatus.Success)
						return -1;
				}
			}
			catch(Exception e)
			{
				e.ToString();
				return -1;
			}
			return 0;
		}
		
		//アプリケーションのバージョンを返す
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

		//バージョンを返す
		public string BDXVersion
		{
			get
			{
				// GetVersion and GetModel only return their values; the caller must assign
				// BDXVersion and ModelNumber.
				return prop_str_BDXVersion;
			}
			set
			{
				prop_str_BDXVersion = value;
			}
		}

		//モデル番号を返す
		public string ModelNumber
		{
			get
			{
				return prop_str_ModelNumber;
			}
			set
			{
				prop_str_ModelNumber = value;
			}
		}

		//サーバを返す
		public string Server
		{
			get
			{
				// Server, ServerPort, UserName and Passwd are copied into ftp1 only by Login, so
				// later changes take effect at the next Login.
				return prop_str_Server;
			}
			set
			{
				prop_str_Server = value;
			}
		}

		//ユーザ名を返す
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

		//パスワードを返す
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
	}


}
