/*
 * Lets an operator pick a template.txt, preview the digest.bmp beside it and upload its folder
 * into a numbered slot on a device reached over FTP, or open the device information and delete
 * dialogs. Every button handler copies the public connection properties into one shared
 * BDXFtp.basic session and calls Connect, which logs in and creates marker files in /status. The
 * handler then either reads the device details Connect stored or runs Upload. Connect and Upload
 * stop at the first failing step, show a localized error and call ExitByError with a level that
 * matches the marker files created so far. DisableControl and EnableControl bracket every handler,
 * saving and restoring the group boxes' enabled states.
 */
using System;
using System.IO;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Threading;
using System.Xml;
using BDXFtp;
using BDXDeleteControl;
using Form2 = BDXEDLControl.Form1;

namespace BDXUpLoadControl {
    /// <summary>
    /// groupBox3, which holds the slot selector and the upload button, starts disabled and is
    /// enabled only after button2_Click resolves a template.txt path.
    /// </summary>
    public class BDXUpLoadControl : System.Windows.Forms.UserControl {
	private System.Windows.Forms.GroupBox groupBox1;
	private System.Windows.Forms.Button button1;
	private System.Windows.Forms.GroupBox groupBox2;
	private System.Windows.Forms.TextBox textBox1;
	private System.Windows.Forms.Button button2;
	private System.Windows.Forms.PictureBox pictureBox1;
	private System.Windows.Forms.Label label1;
	private System.Windows.Forms.GroupBox groupBox3;
	private System.Windows.Forms.ComboBox comboBox1;
	private System.Windows.Forms.Label label2;
	private System.Windows.Forms.Label label3;
	private System.Windows.Forms.Label label4;
	private System.Windows.Forms.Button button3;
	private System.Windows.Forms.OpenFileDialog openFileDialog1;
	private System.Windows.Forms.Label label5;
	private System.Windows.Forms.Button button4;

	/// <summary>
	/// One FTP session shared by all handlers; Connect stores remsize, templatesize, ModelNumber
	/// and BDXVersion on it, and the info, delete and upload paths read them back.
	/// </summary>
	BDXFtp.basic BDXFtp = new BDXFtp.basic();
	/// <summary>
	/// Set by Connect to "G" plus AppVersion before the file is written; ExitByError and the
	/// cleanup steps delete it by this name, so it holds the last connection's value.
	/// </summary>
	string str_appverfile = "";
	/// <summary>
	/// Second marker file, written in /status right after the version file and deleted right after
	/// it.
	/// </summary>
	string str_loginfile = "log.in";
	/// <summary>
	/// Folder that holds the chosen template.txt; Upload derives it and uploads the whole folder.
	/// </summary>
	string str_clientfolder = "";
	/// <summary>
	/// Remote target, "/template/" plus the three-digit slot number, built in Upload.
	/// </summary>
	string str_serverfolder = "";
	string str_templatenumber = "";
	/// <summary>
	/// Sum of the byte lengths of the files directly in the client folder; Upload passes it to the
	/// free-space check.
	/// </summary>
	long l_uploadtemplatesize = 0;
	/// <summary>
	/// Busy flag name "transport" plus slot number plus ".busy"; Upload sets it just before writing
	/// the file, and ExitByError levels 5 and default delete it.
	/// </summary>
	string str_busyfile = "";

	/// <summary>
	/// English defaults that the constructor replaces with text from resource_upload.xml.
	/// </summary>
	string str_infodialogtitle = "Information";
	string str_deletedialogtitle = "Delete";
	string str_connectingdialogtitle = "Connecting...";
	string str_connectingdialoglabel = "Connecting to BD-X...";
	string str_confirmdialogtitle = "Confirmation";	
	string str_confirmdialoglabel = "OK to upload?";	

	/// <summary>
	/// C codes are raised by Connect and U codes by Upload and the post-connect cleanup in the
	/// button handlers.
	/// </summary>
	string ErrStringC1 = "ERR C1: Can not connect with BD-X.";
	string ErrStringC2 = "ERR C2: Server error.";
	string ErrStringC3 = "ERR C3: Server error.";
	string ErrStringC4 = "ERR C4: Server error.";
	string ErrStringC5 = "ERR C5: Server error.";
	string ErrStringC6 = "ERR C6: Server error.";
	string ErrStringC7 = "ERR C7: Server error.";
	string ErrStringC8 = "ERR C8: Server error.";
	string ErrStringC9 = "ERR C9: Server error.";
	string ErrStringU1 = "ERR U1: Can not get selected number.";
	string ErrStringU2 = "ERR U2: Can not resolve selected file.";
	string ErrStringU3 = "ERR U3: Server error.";
	string ErrStringU4 = "ERR U4: Can not resolve selected file.";
	string ErrStringU5 = "ERR U5: Can not write new template. No enough free space.";
	string ErrStringU6 = "ERR U6: Can not write busy file.";
	string ErrStringU7 = "ERR U7: Can not confirm backup-complete file.";
	string ErrStringU8 = "ERR U8: Server error.";
	string ErrStringU9 = "ERR U9: Can not delete old template.";
	string ErrStringU10 = "ERR U10: Can not upload new template.";
	string ErrStringU11 = "ERR U11: Server error.";
	string ErrStringU12 = "ERR U12: Server error.";
	string ErrStringU13 = "ERR U13: Server error.";
	string ErrStringU14 = "ERR U14: Server error.";
	string ErrStringU15 = "ERR U15: Server error.";
	string ErrStringU16 = "ERR U16: Selected number above 7 is ignored. Max template number is 6.";
	string ErrStringU17 = "ERR U17: Select template.txt.";
	string ErrStringU18 = "ERR U18: File open error.";
	string ErrStringU19 = "ERR U19: Can not get NTSC/PAL parameter.";
	string ErrStringU20 = "ERR U20: Can not upload template data. TvType setting is missmatched.";

	string SuccessStringU1 = "Uploading succeeded.";
	private System.Windows.Forms.Button button5;

	/// <summary>
	/// Enabled states saved by DisableControl and restored by EnableControl; all three start false.
	/// </summary>
	bool conditionGB1;
	bool conditionGB2;
	bool conditionGB3;

	/// <summary>
	/// Required designer variable.
	/// </summary>
	private System.ComponentModel.Container components = null;

	/// <summary>
	/// Localized text overwrites each default; because LoadMultiLanguageResource returns "" when
	/// the file or key is missing, a missing entry leaves that text empty rather than at its
	/// default.
	/// </summary>
	public BDXUpLoadControl() {
	    //
	    // Required for Windows Form Designer support
	    //
 	    InitializeComponent();

	    //
	    // Show local language display string
	    //
	    this.groupBox1.Text = LoadMultiLanguageResource ("resource_upload.xml", "GROUPBOX", "INFO");
	    this.groupBox2.Text = LoadMultiLanguageResource ("resource_upload.xml", "GROUPBOX", "REFER");
	    this.groupBox3.Text = LoadMultiLanguageResource ("resource_upload.xml", "GROUPBOX", "UPLOAD");
	    this.button1.Text = LoadMultiLanguageResource ("resource_upload.xml", "BUTTON", "INFO");
	    this.button2.Text = LoadMultiLanguageResource ("resource_upload.xml", "BUTTON", "REFER");
	    this.button3.Text = LoadMultiLanguageResource ("resource_upload.xml", "BUTTON", "UPLOAD");
	    this.button5.Text = LoadMultiLanguageResource ("resource_upload.xml", "BUTTON", "DELETE");
	    this.label1.Text = LoadMultiLanguageResource ("resource_upload.xml", "LABEL", "PREVIEW");
	    this.label2.Text = LoadMultiLanguageResource ("resource_upload.xml", "LABEL", "UPLOADNUMBER");
	    this.label3.Text = LoadMultiLanguageResource ("resource_upload.xml", "LABEL", "CFMODEL");
	    this.label4.Text = LoadMultiLanguageResource ("resource_upload.xml", "LABEL", "HDDMODEL");
	    this.label5.Text = LoadMultiLanguageResource ("resource_upload.xml", "LABEL", "OVERWRITE");
	    str_infodialogtitle = LoadMultiLanguageResource ("resource_upload.xml", "DIALOG", "INFO");
	    str_deletedialogtitle = LoadMultiLanguageResource ("resource_upload.xml", "DIALOG", "DELETE");
	    str_connectingdialogtitle = LoadMultiLanguageResource ("resource_upload.xml", "DIALOG", "CONNECTING");
	    str_connectingdialoglabel = LoadMultiLanguageResource ("resource_upload.xml", "LABEL", "CONNECTING");
	    str_confirmdialogtitle = LoadMultiLanguageResource ("resource_upload.xml", "DIALOG", "CONFIRM_UPLOAD");
	    str_confirmdialoglabel = LoadMultiLanguageResource ("resource_upload.xml", "LABEL", "CONFIRM_UPLOAD");

	    ErrStringC1 = LoadMultiLanguageResource ("resource_upload.xml", "ERRSTRING", "C1");
	    ErrStringC2 = LoadMultiLanguageResource ("resource_upload.xml", "ERRSTRING", "C2");
	    ErrStringC3 = LoadMultiLanguageResource ("resource_upload.xml", "ERRSTRING", "C3");
	    ErrStringC4 = LoadMultiLanguageResource ("resource_upload.xml", "ERRSTRING", "C4");
	    ErrStringC5 = LoadMultiLanguageResource ("resource_upload.xml", "ERRSTRING", "C5");
	    ErrStringC6 = LoadMultiLanguageResource ("resource_upload.xml", "ERRSTRING", "C6");
	    ErrStringC7 = LoadMultiLanguageResource ("resource_upload.xml", "ERRSTRING", "C7");
	    ErrStringC8 = LoadMultiLanguageResource ("resource_upload.xml", "ERRSTRING", "C8");
	    ErrStringC9 = LoadMultiLanguageResource ("resource_upload.xml", "ERRSTRING", "C9");
	    ErrStringU1 = LoadMultiLanguageResource ("resource_upload.xml", "ERRSTRING", "U1");
	    ErrStringU2 = LoadMultiLanguageResource ("resource_upload.xml", "ERRSTRING", "U2");
	    ErrStringU3 = LoadMultiLanguageResource ("resource_upload.xml", "ERRSTRING", "U3");
	    ErrStringU4 = LoadMultiLanguageResource ("resource_upload.xml", "ERRSTRING", "U4");
	    ErrStringU5 = LoadMultiLanguageResource ("resource_upload.xml", "ERRSTRING", "U5");
	    ErrStringU6 = LoadMultiLanguageResource ("resource_upload.xml", "ERRSTRING", "U6");
	    ErrStringU7 = LoadMultiLanguageResource ("resource_upload.xml", "ERRSTRING", "U7");
	    ErrStringU8 = LoadMultiLanguageResource ("resource_upload.xml", "ERRSTRING", "U8");
	    ErrStringU9 = LoadMultiLanguageResource ("resource_upload.xml", "ERRSTRING", "U9");
	    ErrStringU10 = LoadMultiLanguageResource ("resource_upload.xml", "ERRSTRING", "U10");
	    ErrStringU11 = LoadMultiLanguageResource ("resource_upload.xml", "ERRSTRING", "U11");
	    ErrStringU12 = LoadMultiLanguageResource ("resource_upload.xml", "ERRSTRING", "U12");
	    ErrStringU13 = LoadMultiLanguageResource ("resource_upload.xml", "ERRSTRING", "U13");
	    ErrStringU14 = LoadMultiLanguageResource ("resource_upload.xml", "ERRSTRING", "U14");
	    ErrStringU15 = LoadMultiLanguageResource ("resource_upload.xml", "ERRSTRING", "U15");
	    ErrStringU16 = LoadMultiLanguageResource ("resource_upload.xml", "ERRSTRING", "U16");
	    ErrStringU17 = LoadMultiLanguageResource ("resource_upload.xml", "ERRSTRING", "U17");
	    ErrStringU18 = LoadMultiLanguageResource ("resource_upload.xml", "ERRSTRING", "U18");
	    ErrStringU19 = LoadMultiLanguageResource ("resource_upload.xml", "ERRSTRING", "U19");
	    ErrStringU20 = LoadMultiLanguageResource ("resource_upload.xml", "ERRSTRING", "U20");

	    SuccessStringU1 = LoadMultiLanguageResource ("resource_upload.xml", "SUCCESSSTRING", "U1");
	    // Selects the first item, slot "1"; Upload turns SelectedIndex 0 into slot number 1.
	    this.comboBox1.SelectedIndex = 0;
	}

	/// <summary>
	/// Clean up any resources being used.
	/// </summary>
	protected override void Dispose( bool disposing ) {
	    if( disposing ) {
		if (components != null) {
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
	    this.groupBox1 = new System.Windows.Forms.GroupBox();
	    this.button5 = new System.Windows.Forms.Button();
	    this.button1 = new System.Windows.Forms.Button();
	    this.groupBox2 = new System.Windows.Forms.GroupBox();
	    this.button4 = new System.Windows.Forms.Button();
	    this.label1 = new System.Windows.Forms.Label();
	    this.pictureBox1 = new System.Windows.Forms.PictureBox();
	    this.button2 = new System.Windows.Forms.Button();
	    this.textBox1 = new System.Windows.Forms.TextBox();
	    this.groupBox3 = new System.Windows.Forms.GroupBox();
	    this.label5 = new System.Windows.Forms.Label();
	    this.button3 = new System.Windows.Forms.Button();
	    this.label4 = new System.Windows.Forms.Label();
	    this.label3 = new System.Windows.Forms.Label();
	    this.label2 = new System.Windows.Forms.Label();
	    this.comboBox1 = new System.Windows.Forms.ComboBox();
	    this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
	    this.groupBox1.SuspendLayout();
	    this.groupBox2.SuspendLayout();
	    this.groupBox3.SuspendLayout();
	    this.SuspendLayout();
	    // 
	    // groupBox1
	    // 
	    this.groupBox1.Controls.Add(this.button5);
	    this.groupBox1.Controls.Add(this.button1);
	    this.groupBox1.Location = new System.Drawing.Point(8, 304);
	    this.groupBox1.Name = "groupBox1";
	    this.groupBox1.Size = new System.Drawing.Size(200, 56);
	    this.groupBox1.TabIndex = 0;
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
	    // button1
	    // 
	    this.button1.Location = new System.Drawing.Point(112, 24);
	    this.button1.Name = "button1";
	    this.button1.TabIndex = 0;
	    this.button1.Text = "Get Info";
	    this.button1.Click += new System.EventHandler(this.button1_Click);
	    // 
	    // groupBox2
	    // 
	    this.groupBox2.Controls.Add(this.button4);
	    this.groupBox2.Controls.Add(this.label1);
	    this.groupBox2.Controls.Add(this.pictureBox1);
	    this.groupBox2.Controls.Add(this.button2);
	    this.groupBox2.Controls.Add(this.textBox1);
	    this.groupBox2.Location = new System.Drawing.Point(8, 8);
	    this.groupBox2.Name = "groupBox2";
	    this.groupBox2.Size = new System.Drawing.Size(200, 120);
	    this.groupBox2.TabIndex = 1;
	    this.groupBox2.TabStop = false;
	    this.groupBox2.Text = "Select template you will upload";
	    // 
	    // button4
	    // 
	    this.button4.Location = new System.Drawing.Point(16, 80);
	    this.button4.Name = "button4";
	    this.button4.TabIndex = 4;
	    this.button4.TabStop = false;
	    this.button4.Text = "DEBUG";
	    this.button4.Visible = false;
	    this.button4.Click += new System.EventHandler(this.button4_Click);
	    // 
	    // label1
	    // 
	    this.label1.Location = new System.Drawing.Point(8, 56);
	    this.label1.Name = "label1";
	    this.label1.Size = new System.Drawing.Size(96, 16);
	    this.label1.TabIndex = 3;
	    this.label1.Text = "Preview:";
	    this.label1.TextAlign = System.Drawing.ContentAlignment.TopRight;
	    // 
	    // pictureBox1
	    // 
	    this.pictureBox1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
	    this.pictureBox1.Location = new System.Drawing.Point(112, 56);
	    this.pictureBox1.Name = "pictureBox1";
	    this.pictureBox1.Size = new System.Drawing.Size(75, 56);
	    this.pictureBox1.TabIndex = 2;
	    this.pictureBox1.TabStop = false;
	    // 
	    // button2
	    // 
	    this.button2.Location = new System.Drawing.Point(112, 24);
	    this.button2.Name = "button2";
	    this.button2.TabIndex = 1;
	    this.button2.Text = "Refer";
	    this.button2.Click += new System.EventHandler(this.button2_Click);
	    // 
	    // textBox1
	    // 
	    this.textBox1.Location = new System.Drawing.Point(8, 26);
	    this.textBox1.Name = "textBox1";
	    this.textBox1.ReadOnly = true;
	    this.textBox1.Size = new System.Drawing.Size(96, 19);
	    this.textBox1.TabIndex = 0;
	    this.textBox1.Text = "";
	    // 
	    // groupBox3
	    // 
	    this.groupBox3.Controls.Add(this.label5);
	    this.groupBox3.Controls.Add(this.button3);
	    this.groupBox3.Controls.Add(this.label4);
	    this.groupBox3.Controls.Add(this.label3);
	    this.groupBox3.Controls.Add(this.label2);
	    this.groupBox3.Controls.Add(this.comboBox1);
	    this.groupBox3.Enabled = false;
	    this.groupBox3.Location = new System.Drawing.Point(8, 136);
	    this.groupBox3.Name = "groupBox3";
	    this.groupBox3.Size = new System.Drawing.Size(200, 160);
	    this.groupBox3.TabIndex = 2;
	    this.groupBox3.TabStop = false;
	    this.groupBox3.Text = "Select number you will upload to";
	    // 
	    // label5
	    // 
	    this.label5.Location = new System.Drawing.Point(8, 104);
	    this.label5.Name = "label5";
	    this.label5.Size = new System.Drawing.Size(176, 16);
	    this.label5.TabIndex = 5;
	    this.label5.Text = "* Exsisting data is overwritten.";
	    this.label5.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
	    // 
	    // button3
	    // 
	    this.button3.Location = new System.Drawing.Point(112, 128);
	    this.button3.Name = "button3";
	    this.button3.TabIndex = 4;
	    this.button3.Text = "UpLoad";
	    this.button3.Click += new System.EventHandler(this.button3_Click);
	    // 
	    // label4
	    // 
	    this.label4.Location = new System.Drawing.Point(8, 80);
	    this.label4.Name = "label4";
	    this.label4.Size = new System.Drawing.Size(176, 16);
	    this.label4.TabIndex = 3;
	    this.label4.Text = "HDD-model : 1 - 30";
	    this.label4.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
	    // 
	    // label3
	    // 
	    this.label3.Location = new System.Drawing.Point(8, 56);
	    this.label3.Name = "label3";
	    this.label3.Size = new System.Drawing.Size(176, 16);
	    this.label3.TabIndex = 2;
	    this.label3.Text = "CF-model : 1 - 6";
	    this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
	    // 
	    // label2
	    // 
	    this.label2.Location = new System.Drawing.Point(8, 24);
	    this.label2.Name = "label2";
	    this.label2.Size = new System.Drawing.Size(128, 24);
	    this.label2.TabIndex = 1;
	    this.label2.Text = "Uploading number :";
	    this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
	    // 
	    // comboBox1
	    // 
	    this.comboBox1.Items.AddRange(new object[] {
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
	    this.comboBox1.Location = new System.Drawing.Point(144, 24);
	    this.comboBox1.Name = "comboBox1";
	    this.comboBox1.Size = new System.Drawing.Size(40, 20);
	    this.comboBox1.TabIndex = 0;
	    // 
	    // BDXUpLoadControl
	    // 
	    this.Controls.Add(this.groupBox3);
	    this.Controls.Add(this.groupBox2);
	    this.Controls.Add(this.groupBox1);
	    this.Name = "BDXUpLoadControl";
	    this.Size = new System.Drawing.Size(216, 368);
	    this.groupBox1.ResumeLayout(false);
	    this.groupBox2.ResumeLayout(false);
	    this.groupBox3.ResumeLayout(false);
	    this.ResumeLayout(false);

	}
	#endregion

	#region Self function
	/// <summary>
	/// The level says what to undo: 1 only logs out, 2 also deletes the version file, 3 deletes
	/// version and login files, 4 only the login file, and 5 or any other value also deletes the
	/// busy file. Return values are not checked, so every step is attempted in turn.
	/// </summary>
	void ExitByError(int i) {
	    switch (i) {
	      case 1:
		this.BDXFtp.Logout();
		break;
	      case 2:
		this.BDXFtp.ChangeFolder("/status");
		this.BDXFtp.Delete(str_appverfile);
		this.BDXFtp.Logout();
		break;
	      // Used once both marker files exist, which covers most failures in Connect and Upload.
	      case 3:
		this.BDXFtp.ChangeFolder("/status");
		this.BDXFtp.Delete(str_appverfile);
		this.BDXFtp.Delete(str_loginfile);
		this.BDXFtp.Logout();
		break;
	      // Used after the version file has already been deleted by a normal cleanup step.
	      case 4:
		this.BDXFtp.ChangeFolder("/status");
		this.BDXFtp.Delete(str_loginfile);
		this.BDXFtp.Logout();
		break;
	      // Used after the busy file has been written in /status.
	      case 5:
		this.BDXFtp.ChangeFolder("/status");
		this.BDXFtp.Delete(str_busyfile);
		this.BDXFtp.Delete(str_appverfile);
		this.BDXFtp.Delete(str_loginfile);
		this.BDXFtp.Logout();
		break;
	      default:
		this.BDXFtp.ChangeFolder("/status");
		this.BDXFtp.Delete(str_busyfile);
		this.BDXFtp.Delete(str_appverfile);
		this.BDXFtp.Delete(str_loginfile);
		this.BDXFtp.Logout();
		break;
	    }
	}
	#endregion

	/// <summary>
	/// Must run after DisableControl; with the saved flags still at their initial false it would
	/// disable all three group boxes.
	/// </summary>
	int EnableControl() {
	    try {
		this.groupBox1.Enabled = conditionGB1;
		this.groupBox2.Enabled = conditionGB2;
		this.groupBox3.Enabled = conditionGB3;
		return 0;
	    } catch {
		return 0;
	    }
	}

	/// <summary>
	/// Saves the current states first so EnableControl can restore them exactly, for example
	/// keeping groupBox3 disabled if no template was chosen yet.
	/// </summary>
	int DisableControl() {
	    try {
		conditionGB1 = this.groupBox1.Enabled;
		conditionGB2 = this.groupBox2.Enabled;
		conditionGB3 = this.groupBox3.Enabled;

		this.groupBox1.Enabled = false;
		this.groupBox2.Enabled = false;
		this.groupBox3.Enabled = false;
		return 0;
	    } catch {
		return -1;
	    }
	}

	/// <summary>
	/// Connects, removes the marker files, logs out and then opens the delete dialog, so that
	/// dialog starts with no open session from this control. Any failure is rethrown to the empty
	/// outer catch after its message has been shown, and finally restores the controls.
	/// </summary>
	private void button5_Click(object sender, System.EventArgs e) {
	    try {
		this.Cursor = Cursors.WaitCursor;
		DisableControl();

		Form2 f2 = new Form2();
		f2.Text = str_connectingdialogtitle;
		f2.label1.Text = str_connectingdialoglabel;
		f2.Cursor = Cursors.Default;
		f2.Show();

		int i_return = 0;
		try {
		    // The properties are copied on every click, so values the host changes between clicks
		    // take effect.
		    this.BDXFtp.Server = Server;
		    this.BDXFtp.ServerPort = ServerPort;
		    this.BDXFtp.UserName = UserName;
		    this.BDXFtp.Passwd = Passwd;
		    this.BDXFtp.AppVersion = AppVersion;
		    i_return = Connect();
		    // Connect has already shown its own error and cleaned up, so only the progress form
		    // needs closing here.
		    if (i_return == -1)
			throw new Exception();
		} catch {
		    f2.Close();
		    throw;
		}

		long[] l_templatesize = new long[30];
		// Keeps the array Connect stored on the session; it is read after logout to build the
		// delete list.
		l_templatesize = this.BDXFtp.templatesize;

		try {
		    // Cleanup runs in creation order, version file then login file then logout, and each
		    // failure calls the ExitByError level that matches the files still present.
		    i_return = this.BDXFtp.Delete(str_appverfile);
		    if (i_return != 0)
			throw new Exception();
		} catch {
		    ExitByError(3);
		    f2.Close();
		    System.Windows.Forms.MessageBox.Show( ErrStringU13);
		    throw;
		}

		try {
		    i_return = this.BDXFtp.Delete(str_loginfile);
		    if (i_return != 0)
			throw new Exception();
		} catch {
		    ExitByError(4);
		    f2.Close();
		    System.Windows.Forms.MessageBox.Show(ErrStringU14);
		    throw;
		}

		try {
		    i_return = this.BDXFtp.Logout();
		    if (i_return != 0)
			throw new Exception();
		} catch {
		    ExitByError(1);
		    f2.Close();
		    System.Windows.Forms.MessageBox.Show(ErrStringU15);
		    throw;
		}

		Form3 f3;
		try {
		    f3 = new Form3();
		    f3.Text = str_deletedialogtitle;
		    f3.bdxDeleteControl1.Server = Server;
		    f3.bdxDeleteControl1.ServerPort = ServerPort;
		    f3.bdxDeleteControl1.UserName = UserName;
		    f3.bdxDeleteControl1.Passwd = Passwd;
		    f3.bdxDeleteControl1.AppVersion = AppVersion;
		    int i;
		    bool allzero = true;
		    // Only indices 6 to 29, that is slots 7 to 30, are checked; allzero stays true when
		    // every one of them reports -1.
		    for (i = 6; i < 30; i++) {
			if (l_templatesize[i] != -1) 
			    allzero = false;
		    }
		    f3.bdxDeleteControl1.SetListBox(allzero);
		} catch {
		    f2.Close();
		    throw;
		}

		f2.Close();
		// Shown modally after the progress form closes; the delete control receives the same
		// connection settings and opens its own session.
		f3.ShowDialog();
	    } catch {
	    } finally {
		EnableControl();
		this.Cursor = Cursors.Default;
	    }
	}

	/// <summary>
	/// Same connect and cleanup sequence as button5_Click, but it ends by filling the information
	/// dialog with the values Connect stored.
	/// </summary>
	private void button1_Click(object sender, System.EventArgs e) {
	    try {
		this.Cursor = Cursors.WaitCursor;
		DisableControl();

		//Progress 画面の表示
		Form2 f2 = new Form2();
		f2.Text = str_connectingdialogtitle;
		f2.label1.Text = str_connectingdialoglabel;
		f2.Cursor = Cursors.Default;
		f2.Show();

		int i_return = 0;
		try {
		    this.BDXFtp.Server = Server;
		    this.BDXFtp.ServerPort = ServerPort;
		    this.BDXFtp.UserName = UserName;
		    this.BDXFtp.Passwd = Passwd;
		    this.BDXFtp.AppVersion = AppVersion;
		    i_return = Connect();
		    if (i_return == -1)
			throw new Exception();
		} catch {
		    f2.Close();
		    throw;
		}

		long[] l_templatesize = new long[30];
		l_templatesize = this.BDXFtp.templatesize;

		try {
		    i_return = this.BDXFtp.Delete(str_appverfile);
		    if (i_return != 0)
			throw new Exception();
		} catch {
		    ExitByError(3);
		    f2.Close();
		    System.Windows.Forms.MessageBox.Show(ErrStringU13);
		    throw;
		}

		try {
		    i_return = this.BDXFtp.Delete(str_loginfile);
		    if (i_return != 0)
			throw new Exception();
		} catch {
		    ExitByError(4);
		    f2.Close();
		    System.Windows.Forms.MessageBox.Show(ErrStringU14);
		    throw;
		}

		try {
		    i_return = this.BDXFtp.Logout();
		    if (i_return != 0)
			throw new Exception();
		} catch (Exception) {
		    ExitByError(1);
		    f2.Close();
		    System.Windows.Forms.MessageBox.Show(ErrStringU15);
		    throw;
		}
		
		//Info 表示
		Form1 f;
		try {
		    f = new Form1();
		    // These values are the ones GetModel, GetVersion, GetRem and GetTemplateSize returned
		    // during Connect.
		    f.SetModelNumber(this.BDXFtp.ModelNumber);
		    f.SetFirmwareVersion(this.BDXFtp.BDXVersion);
		    f.SetRem(this.BDXFtp.remsize);
		    f.SetTemplateSize(l_templatesize);
		    f.Text = str_infodialogtitle;
		    f.SetServer(Server);
		    f.SetServerPort(ServerPort);
		    f.SetUserName(UserName);
		    f.SetPasswd(Passwd);
		} catch {
		    f2.Close();
		    throw;
		}
		
		//Progress 画面の非表示
		f2.Close();
		
		f.ShowDialog();
	    } catch {
	    } finally {
		EnableControl();
		this.Cursor = Cursors.Default;
	    }
	}

	/// <summary>
	/// The loop body always runs once because of the final break, and GetTemplatePath never returns
	/// null.
	/// </summary>
	private void button2_Click(object sender, System.EventArgs e) {
	    //選択した template.txt のファイルパスを読み込む
	    string str_templatepath;
	    while ((str_templatepath = GetTemplatePath()) != null) {
		// GetTemplatePath returns the literals "-1", "-2" or "cancel" for its special cases; a
		// real path is not one of them and falls to default.
		switch (String.IsInterned(str_templatepath)) {
		  case "-1":
		    //選択ミスの場合
		    MessageBox.Show(ErrStringU17);
		    this.groupBox3.Enabled = false;
		    break;
		  case "-2":
		    //FileOpenダイアログエラー
		    MessageBox.Show(ErrStringU18);
		    this.groupBox3.Enabled = false;
		    break;
		  // Cancel leaves groupBox3 and the preview as they were.
		  case "cancel":
		    break;
		  default:
		    //パスの親フォルダのdigest.bmp のファイルパス作成
		    string str_filename = openFileDialog1.FileName;
		    // On "error" the message is shown, no preview is attempted and groupBox3 stays
		    // disabled.
		    if ((str_filename = GetDigestPath(str_filename)) == "error") {
			this.groupBox3.Enabled = false;
			MessageBox.Show(ErrStringU2);
			break;
		    }
		    //PictureBox に digest.bmp を表示
		    ShowPreview(str_filename);

		    this.groupBox3.Enabled = true;
		    break;
		}
		break;
	    }
	}

	/// <summary>
	/// Returns the chosen path, "-1" if the name is not template.txt, "cancel" if the dialog is
	/// dismissed, or "-2" if the dialog throws. Only a valid path is written to textBox1.
	/// </summary>
	string GetTemplatePath() {
	    openFileDialog1.InitialDirectory = "";
	    openFileDialog1.Filter = "template files (template.txt)|template.txt";
	    openFileDialog1.DefaultExt = "txt";

	    try {
		if (openFileDialog1.ShowDialog() == DialogResult.OK) {
		    // The filter alone does not force the name, so this check enforces it;
		    // "C:\a\template.txt" passes, while "C:\a\mytemplate.txt" fails because the separator
		    // is required.
		    if (openFileDialog1.FileName.EndsWith(Path.DirectorySeparatorChar + "template.txt")) {
			this.textBox1.Text = openFileDialog1.FileName;
			return (openFileDialog1.FileName);
		    } else
			return ("-1");
		} else {
		    return ("cancel");
		}
	    } catch (Exception) {
		return ("-2");
	    }
	}

	/// <summary>
	/// Strips "\template.txt", then the last folder, and appends "\digest.bmp", so the bitmap is
	/// read from the parent of the template folder: "C:\data\tpl\template.txt" becomes
	/// "C:\data\tpl", then "C:\data", then "C:\data\digest.bmp". A path without "\template.txt"
	/// gives index -1, Remove throws, and "error" is returned.
	/// </summary>
	string GetDigestPath(string str_in) {
	    string str_out = str_in;
	    string str_seachkey = Path.DirectorySeparatorChar + "template.txt";
	    int i_index = 0;
	    int i_deletelength = 0;

	    try {
		i_index = str_in.LastIndexOf(str_seachkey);
		i_deletelength = str_in.Length - i_index;
		str_out = str_in.Remove(i_index, i_deletelength);

		i_index = str_out.LastIndexOf(Path.DirectorySeparatorChar);
		i_deletelength = str_out.Length - i_index;
		str_out = str_out.Remove(i_index, i_deletelength);

		str_out += Path.DirectorySeparatorChar + "digest.bmp";

		return (str_out);
	    } catch (Exception) {
		return ("error");
	    }
	}

	/// <summary>
	/// Stretches the bitmap to the 75×56 picture box; returns 0, or -1 if the file cannot be
	/// loaded, and leaves the previous image in place in that case.
	/// </summary>
	int ShowPreview(string str_in) {
	    try {
		Bitmap bitmap1 = new Bitmap(str_in);
		this.pictureBox1.SizeMode = PictureBoxSizeMode.StretchImage;
		Image oldImage = this.pictureBox1.Image;
		this.pictureBox1.Image = bitmap1;
		if (oldImage != null)
		    oldImage.Dispose();
		return (0);
	    } catch (Exception) {
		return (-1);
	    }
	}

	private void button3_Click(object sender, System.EventArgs e) {
	    try {
		this.Cursor = Cursors.WaitCursor;
		DisableControl();

		// Nothing connects unless the operator answers Yes; No still runs the finally block, which
		// restores the controls.
		if (DialogResult.Yes == 
		    MessageBox.Show(str_confirmdialoglabel, 
				    str_confirmdialogtitle, 
				    MessageBoxButtons.YesNo, MessageBoxIcon.Information)) {
		    //YESとった場合の処理
		    //Progress 画面の表示
		    Form2 f2 = new Form2();
		    f2.Text = str_connectingdialogtitle;
		    f2.label1.Text = str_connectingdialoglabel;
		    f2.Cursor = Cursors.Default;
		    f2.Show();

		    this.BDXFtp.Server = Server;
		    this.BDXFtp.ServerPort = ServerPort;
		    this.BDXFtp.UserName = UserName;
		    this.BDXFtp.Passwd = Passwd;
		    this.BDXFtp.AppVersion = AppVersion;

		    int i_return = 0;
		    // Connect returns -1 only after it has shown its error and cleaned up.
		    i_return = Connect();
		    if (i_return == -1) {
			f2.Close();
			throw new Exception();
		    }
		    // Upload reports success or failure itself and has no return value; the progress form
		    // is closed afterwards either way.
		    Upload();
		    f2.Close();
		}
	    } catch {
	    } finally {
		EnableControl();
		this.Cursor = Cursors.Default;
	    }
	}
	#region UpLoad method
	/// <summary>
	/// Returns 0 with the session logged in, the working folder at /status and both marker files
	/// present, so the caller must delete them and log out. On any failure it returns -1 after its
	/// own message and ExitByError.
	/// </summary>
	int Connect() {
	    int i;
	    int i_return = 0;
	    long dataarea = 0;

	    try {
		i_return = this.BDXFtp.Login();
		if (i_return != 0)
		    throw new Exception();
	    } catch (Exception) {
		    ExitByError(1);
		    System.Windows.Forms.MessageBox.Show(ErrStringC1);
		    return (-1);
	    }

	    try {
		i_return = this.BDXFtp.ChangeFolder("/status");
		if (i_return != 0)
		    throw new Exception();
	    } catch (Exception) {
		ExitByError(1);
		System.Windows.Forms.MessageBox.Show(ErrStringC2);
		return (-1);
	    }

	    try {
		// ftp.enable must exist (IsFileExist returns 0) before anything is written; otherwise only
		// a logout is needed.
		i_return = this.BDXFtp.IsFileExist("ftp.enable");
		if (i_return !=0)
		    throw new Exception();
	    } catch (Exception) {
		ExitByError(1);
		System.Windows.Forms.MessageBox.Show(ErrStringC3);
		return (-1);
	    }

	    try {
		// The version file is written before the login file, and the failure level rises from 2 to
		// 3 to match.
		str_appverfile = "G" + this.BDXFtp.AppVersion;
		i_return = this.BDXFtp.WriteBlankFile(str_appverfile);
		if (i_return !=0)
		    throw new Exception();
	    } catch (Exception) {
		ExitByError(2);
		System.Windows.Forms.MessageBox.Show(ErrStringC4);
		return (-1);
	    }

	    try {
		i_return = this.BDXFtp.WriteBlankFile(str_loginfile);
		if (i_return != 0)
		    throw new Exception();
	    } catch (Exception) {
		ExitByError(3);
		System.Windows.Forms.MessageBox.Show(ErrStringC5);
		return (-1);
	    }

	    //server free area check
	    try {
		// Up to five tries one second apart; if the last try still returns -1, the loop ends with
		// i at 5 and the check below fails. A success on the fifth try breaks with i at 4.
		for (i = 0; i < 5; i++) {
		    dataarea = this.BDXFtp.GetRem();
		    if (dataarea != -1)
			break;
		    Thread.Sleep(1000);
		}
		if (dataarea == -1 && i == 5)
		    throw new Exception();
		this.BDXFtp.remsize = dataarea;
	    } catch (Exception) {
		ExitByError(3);
		System.Windows.Forms.MessageBox.Show(ErrStringC6);
		return (-1);
	    }

	    //server template area check
	    try {
		long[] l_size = new long[30];
		l_size = this.BDXFtp.GetTemplateSize();
		// Only -2 in the first element marks failure; other negative values are kept in the array
		// that the dialogs read.
		if (l_size[0] == -2)
		    throw new Exception();
		this.BDXFtp.templatesize = l_size;
	    } catch (Exception) {
		ExitByError(3);
		System.Windows.Forms.MessageBox.Show(ErrStringC7);
		return (-1);
	    }

	    //server model number check
	    try {
		string str_modelnumber;
		str_modelnumber = this.BDXFtp.GetModel();
		// GetModel and GetVersion signal failure with the string "-1".
		if (str_modelnumber == "-1")
		    throw new Exception();
		this.BDXFtp.ModelNumber = str_modelnumber;
	    } catch (Exception) {
		ExitByError(3);
		System.Windows.Forms.MessageBox.Show(ErrStringC8);
		return (-1);
	    }

	    //server version check
	    try {
		string str_version;
		str_version = this.BDXFtp.GetVersion();
		if (str_version == "-1")
		    throw new Exception();
		this.BDXFtp.BDXVersion = str_version;
	    } catch (Exception) {
		ExitByError(3);
		System.Windows.Forms.MessageBox.Show(ErrStringC9);
		return (-1);
	    }

	    //BD-X が他の処理を実行していないかどうかのベリファイ
	    try {
		// Unlike the first check, only -1 fails here, so other non-zero results let the connection
		// proceed.
		i_return = this.BDXFtp.IsFileExist("ftp.enable");
		if (i_return == -1)
		    throw new Exception();
	    } catch (Exception) {
		ExitByError(3);
		System.Windows.Forms.MessageBox.Show(ErrStringC3);
		return (-1);
	    }
	return (0);
	}

	/// <summary>
	/// Checks the TV standard, the slot limit and free space before any change, then writes the
	/// busy flag, waits for the backup-complete signal, empties the slot folder, uploads, and
	/// removes the busy flag, the marker files and the session. Each step that fails uses the
	/// ExitByError level that matches the files still present.
	/// </summary>
	void Upload() {
	    int i;
	    int i_return = 0;
	    string str_busytemp = "";
	    string str_ntsc_pal = "";
	    string str_tvtype_hdd = "";

	    //トランザクションの前に TvType Check!!
	    try {
		// Takes the text after the last "." of the model number; "AB.E2" gives "E2", which means
		// PAL. Without a ".", LastIndexOf gives -1, so the whole string is tested.
		str_tvtype_hdd = this.BDXFtp.ModelNumber.Substring(this.BDXFtp.ModelNumber.LastIndexOf(".") + 1);

		if (str_tvtype_hdd.StartsWith("E"))
		    str_tvtype_hdd = "PAL";
		else
		    str_tvtype_hdd = "NTSC";

		string str_templateline = "";
		using (StreamReader sr = new StreamReader(openFileDialog1.FileName)) {
		    // Keeps only the twelfth line; a shorter file leaves null here, EndsWith then throws,
		    // and U19 is reported.
		    for (i = 0; i < 12; i++) {
			str_templateline = sr.ReadLine();
		    }
		    sr.Close();
		}
		// A line ending in "0" means NTSC and one ending in "1" means PAL; "UNKNOWN" never equals
		// the device value, so it always stops with U20.
		if (str_templateline.EndsWith("0"))
		    str_ntsc_pal = "NTSC";
		else if (str_templateline.EndsWith("1"))
		    str_ntsc_pal = "PAL";
		else
		    str_ntsc_pal = "UNKNOWN";
	    } catch (Exception) {
		ExitByError(3);
		System.Windows.Forms.MessageBox.Show(ErrStringU19);
		return;
	    }

	    if (str_ntsc_pal != str_tvtype_hdd) {
		ExitByError(3);
		System.Windows.Forms.MessageBox.Show(ErrStringU20);
		return;
	    }

	    /////////////////// ここから転送処理 ///////////////////

	    try {
		// SelectedIndex is zero-based, so the first item gives slot 1.
		this.BDXFtp.i_overwritetemplatenumber = this.comboBox1.SelectedIndex + 1;
	    } catch (Exception) {
		ExitByError(3);
		System.Windows.Forms.MessageBox.Show(ErrStringU1);
		return;
	    }

	    try {
		// On CF models only slots 1 to 6 are accepted.
		if (this.BDXFtp.WhetherHDDorCF() == "CF" && this.BDXFtp.i_overwritetemplatenumber > 6) {
		    ExitByError(3);
		    System.Windows.Forms.MessageBox.Show(ErrStringU16);
		    return;
		}
	    } catch (Exception) {
		ExitByError(3);
		System.Windows.Forms.MessageBox.Show(ErrStringU1);
		return;
	    }

	    try {
		//クライアント側のフォルダパスを作成
		str_clientfolder = openFileDialog1.FileName;
		// Drops the last separator and the file name, so "C:\data\tpl\template.txt" becomes
		// "C:\data\tpl".
		int str_deleteindex = str_clientfolder.LastIndexOf(Path.DirectorySeparatorChar);
		int str_deletelength = str_clientfolder.Length - str_deleteindex;
		str_clientfolder = str_clientfolder.Remove(str_deleteindex, str_deletelength);
	    } catch(Exception) {
		ExitByError(3);
		System.Windows.Forms.MessageBox.Show(ErrStringU2);
		return;
	    }

	    try {
		//サーバ側の転送先フォルダパスを作成
		str_templatenumber = String.Format("{0:D3}", this.BDXFtp.i_overwritetemplatenumber);
		str_serverfolder = @"/template/" + str_templatenumber;
	    } catch (Exception) {
		ExitByError(3);
		System.Windows.Forms.MessageBox.Show(ErrStringU3);
		return;
	    }
 
	    //転送の前にクライアント側のテンプレートデータ容量をチェック
	    try {
		// GetFiles lists only the files directly in the folder, so subfolders add nothing to the
		// size.
		System.IO.DirectoryInfo di = new System.IO.DirectoryInfo(str_clientfolder);
		System.IO.FileInfo[] fileinfo = di.GetFiles();

		l_uploadtemplatesize = 0;
		foreach (System.IO.FileInfo tmpFileInfo in fileinfo) {
		    l_uploadtemplatesize += tmpFileInfo.Length;
		}
	    } catch (Exception) {
		ExitByError(3);
		System.Windows.Forms.MessageBox.Show(ErrStringU4);
		return;
	    }

	    //転送の前にサーバ側の空き容量をチェック
	    try {
		// CheckWritable receives the zero-based slot index along with the byte total.
		i_return = this.BDXFtp.CheckWritable(this.BDXFtp.i_overwritetemplatenumber -1, l_uploadtemplatesize);
		if (i_return != 0)
		    throw new Exception();
	    } catch (Exception) {
		ExitByError(3);
		System.Windows.Forms.MessageBox.Show(ErrStringU5);
		return;
	    }

	    //busyフラグファイルを転送
	    //なぜ、ここで転送するかというと、あまり時間をあけると busy check される懸念のため
	    try {
		// The busy file is written straight after the checks so that little time passes before the
		// device sees it; for slot 7 it is "transport007.busy".
		str_busyfile = "transport" + str_templatenumber + ".busy";
		i_return = this.BDXFtp.ChangeFolder("/status");
		if (i_return != 0)
		    throw new Exception();
		i_return = this.BDXFtp.WriteBlankFile(str_busyfile);
		if (i_return != 0)
		    throw new Exception();
	    } catch (Exception) {
		ExitByError(5);
		System.Windows.Forms.MessageBox.Show(ErrStringU6);
		return;
	    }

	    //confirm completed file
	    try {
		// Polls up to ten times one second apart; only a return of 0 continues.
		for (i = 0; i < 10; i++) {
		    i_return = this.BDXFtp.GetBackupComplete(str_templatenumber);
		    if (i_return == 0 )
			break;
		    Thread.Sleep(1000);
		}
		if (i_return != 0)
		    throw new Exception();
	    } catch (Exception) {
		ExitByError(5);
		System.Windows.Forms.MessageBox.Show(ErrStringU7);
		return;
	    }

	    //転送先のフォルダ内のファイルを削除
	    //それでは、クライアント側の転送データをまとめ、FTP転送する！
	    try {
		str_busytemp = @"/template/" + str_templatenumber;
		i_return = this.BDXFtp.ChangeFolder(str_busytemp);
		if (i_return != 0)
		    throw new Exception();
	    } catch (Exception) {
		ExitByError(5);
		System.Windows.Forms.MessageBox.Show(ErrStringU8);
		return;
	    }

	    try {
		// Clears the slot folder before PutFolder, so files absent from the new template do not
		// remain.
		i_return = this.BDXFtp.Delete("*");
		if (i_return != 0)
		    throw new Exception();
	    } catch (Exception) {
		ExitByError(5);
		System.Windows.Forms.MessageBox.Show(ErrStringU9);
		return;
	    }

	    //FTP Upload template data
	    try {
		// Copies the client folder into the slot folder on the device.
		i_return = this.BDXFtp.PutFolder(str_clientfolder, str_serverfolder);
		if (i_return != 0)
		    throw new Exception();
	    } catch (Exception) {
		ExitByError(5);
		System.Windows.Forms.MessageBox.Show(ErrStringU10);
		return;
	    }

	    //Delete busy flags
	    try {
		// The busy flag and marker files live in /status, so the working folder must switch back
		// before they are deleted.
		i_return = this.BDXFtp.ChangeFolder("/status");
		if (i_return != 0)
		    throw new Exception();
	    } catch (Exception) {
		ExitByError(5);
		System.Windows.Forms.MessageBox.Show(ErrStringU11);
		return;
	    }

	    try {
		i_return = this.BDXFtp.Delete(str_busyfile);
		if (i_return != 0)
		    throw new Exception();
	    } catch (Exception) {
		ExitByError(5);
		System.Windows.Forms.MessageBox.Show(ErrStringU12);
		return;
	    }

	    try {
		i_return = this.BDXFtp.Delete(str_appverfile);
		if (i_return != 0)
		    throw new Exception();
	    } catch (Exception) {
		// The busy flag is gone by now, so the level drops to 3.
		ExitByError(3);
		System.Windows.Forms.MessageBox.Show(ErrStringU13);
		return;
	    }

	    try {
		i_return = this.BDXFtp.Delete(str_loginfile);
		if (i_return != 0)
		    throw new Exception();
	    } catch (Exception) {
		// The version file is already deleted, so level 4 only removes the login file.
		ExitByError(4);
		System.Windows.Forms.MessageBox.Show(ErrStringU14);
		return;
	    }

	    try {
		i_return = this.BDXFtp.Logout();
		if (i_return != 0)
		    throw new Exception();
	    } catch(Exception) {
		// Only a logout remains to undo.
		ExitByError(1);
		System.Windows.Forms.MessageBox.Show(ErrStringU15);
		return;
	    }

	    System.Windows.Forms.MessageBox.Show(SuccessStringU1);
	}
	#endregion

	#region Test Defeat
	/// <summary>
	/// button4 is hidden and cannot be tabbed to; this handler only shows one loaded string.
	/// </summary>
	private void button4_Click(object sender, System.EventArgs e) {
	    MessageBox.Show("ErrStringC2 = " + ErrStringC2);
	}
	#endregion

	/// <summary>
	/// Returns "" on any exception or when no match is found. With
	/// &lt;ERRSTRING&gt;&lt;C1&gt;text&lt;/C1&gt;&lt;/ERRSTRING&gt;, asking for ("ERRSTRING", "C1")
	/// finds the first ERRSTRING element, then the first C1 element after it, reads the next node
	/// and returns "text".
	/// </summary>
	private string LoadMultiLanguageResource(string str_filename, string str_kindelement, string str_numberelement) {
	    string str_return = str_filename;
	    XmlTextReader txtReader = null;

	    try {
		// The file is looked up in the application's startup folder, not the current directory.
		str_return = System.Windows.Forms.Application.StartupPath + "\\" + str_return;
		txtReader = new XmlTextReader (str_return);
		// With no resolver, external resources referenced by the document are not fetched.
		txtReader.XmlResolver = null;
		txtReader.WhitespaceHandling = WhitespaceHandling.None;

		string retstr = "";
		while (txtReader.Read ()) {
		    if (txtReader.NodeType == XmlNodeType.Element	&&   txtReader.Name == str_kindelement) {
			while (txtReader.Read ()) {
			    // The inner search keeps scanning past the end of the kind element, so a matching
			    // name that appears later in the file is also returned.
			    if (txtReader.NodeType == XmlNodeType.Element 
				&&   txtReader.Name == str_numberelement
				&&   txtReader.Read ()) { 
				retstr = txtReader.Value;
				return (retstr);
			    }
			}
			// Only the first element with the kind name is searched.
			break;
		    }
		}

		return (retstr);
	    } catch (Exception) {
		return ("");
	    } finally {
		if (txtReader != null) {
		    // Closing in finally releases the file on every return path, including early returns
		    // and exceptions.
		    txtReader.Close ();
		}
	    }
	}

	/// <summary>
	/// Server, ServerPort, UserName, Passwd and AppVersion are set by the host and copied into the
	/// session and the dialogs on each click; AppVersion also forms the "G" marker file name.
	/// </summary>
	public string Server {
	    get { return (prop_str_Server); }
	    set { prop_str_Server = value; }
	}
	private string prop_str_Server = "";

	public string UserName {
	    get { return (prop_str_UserName); }
	    set { prop_str_UserName = value; }
	}
	private string prop_str_UserName = "";

	public string Passwd {
	    get { return (prop_str_Passwd); }
	    set { prop_str_Passwd = value; }
	}
	private string prop_str_Passwd = "";

	public int ServerPort {
	    get { return (prop_i_ServerPort); }
	    set { prop_i_ServerPort = value; }
	}
	private int prop_i_ServerPort = 0;

	public string AppVersion {
	    get { return (prop_str_AppVersion); }
	    set { prop_str_AppVersion = value; }
	}
	private string prop_str_AppVersion = "";
	/// <summary>
	/// The value is kept in its own field; the handlers read the model number from the session
	/// instead.
	/// </summary>
	public string ModelNumber {
	    get { return (prop_str_ModelNumber); }
	    set { prop_str_ModelNumber = value; }
	}
	private string prop_str_ModelNumber = "";
    }
}
