/*
 * Lets the user edit the editor's options in a dialog that works directly on the main window's
 * shared configuration object. The constructor fills the controls from that configuration, and any
 * user edit sets ValuesChanged, which enables Apply. Apply writes every control back into the
 * configuration and copies the safety margins into the open document. OK runs Apply and then
 * closes, but only if an Apply has succeeded. When the document's language file loads, its
 * captions replace the designer texts.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Net;

namespace DALVITRO.Easymenu
{
	/// <summary>
	/// Summary description for EmOptions.
	/// </summary>
	public class EmOptions : System.Windows.Forms.Form
	{
		/// <summary>
		/// Enabled is never set in the designer; from construction on it follows the ValuesChanged
		/// setter, and EmOptions_Load clears that flag before the dialog shows.
		/// </summary>
		private System.Windows.Forms.Button btnApply;
		private System.Windows.Forms.TabPage tabDefault;
		private System.Windows.Forms.GroupBox grpBoxSafetyZone;
		private System.Windows.Forms.Label lblColor;
		/// <summary>
		/// The BackColor of pnlColor holds the working safety-zone colour: LoadInitialValues and
		/// btnSelectColor_Click write it, and btnApply_Click reads it back with ToArgb.
		/// </summary>
		private System.Windows.Forms.Panel pnlColor;
		private System.Windows.Forms.Button btnSelectColor;
		private System.Windows.Forms.Label lblPixel4;
		private System.Windows.Forms.Label lblRight;
		private System.Windows.Forms.Label lblPixel3;
		private System.Windows.Forms.Label lblLeft;
		private System.Windows.Forms.Label lblPixel2;
		private System.Windows.Forms.Label lblBottom;
		private System.Windows.Forms.Label lblPixel1;
		private System.Windows.Forms.Label lblTop;
		private System.Windows.Forms.GroupBox grpBoxScreenSize;
		/// <summary>
		/// btnApply_Click stores whichever of the two radio buttons is checked as a VideoType name.
		/// </summary>
		private System.Windows.Forms.RadioButton rdoPAL;
		private System.Windows.Forms.RadioButton rdoNTSC;
		private System.Windows.Forms.Label lblBroadcastMethod;
		private System.Windows.Forms.Label lblDescription;
		private System.Windows.Forms.TabPage tabSave;
		/// <summary>
		/// label5 and label6 show the track bar's end values, and LoadResourceText does not touch
		/// them, so they keep their designer text in every language.
		/// </summary>
		private System.Windows.Forms.Label label6;
		private System.Windows.Forms.Label label5;
		private System.Windows.Forms.TabPage tabMainUnit;
		/// <summary>
		/// label2 to label4 are the dots between the address spin boxes, and LoadResourceText
		/// leaves them as they are.
		/// </summary>
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.TabControl tabOptions;
		private System.Windows.Forms.GroupBox grpBoxTemplateFolder;
		private System.Windows.Forms.GroupBox grpBoxQuality;
		/// <summary>
		/// The range of 10 to 100 and the step of 5 come from the designer; Apply copies the value
		/// to JPEGQuality without further checks.
		/// </summary>
		private System.Windows.Forms.TrackBar trackBarQuality;
		private System.Windows.Forms.Button btnFolder;
		/// <summary>
		/// The text box is read-only, so only btnFolder_Click changes it.
		/// </summary>
		private System.Windows.Forms.TextBox txtFolderName;
		private System.Windows.Forms.GroupBox grpBoxIPAddress;
		private System.Windows.Forms.Button btnOK;
		private System.Windows.Forms.Button btnCancel;
		private System.Windows.Forms.ColorDialog ClrDialog;
		private System.Windows.Forms.FolderBrowserDialog folderBrowserDialog;
		/// <summary>
		/// Supplies config, which the dialog edits in place, and document, whose language resources
		/// and safety zone the dialog reads and writes.
		/// </summary>
		private EmMainWindow mainWindow;
		/// <summary>
		/// Each margin spin box runs from 0 to 200 and shares SpinKeyDown, OptionsValueChanged and
		/// ValidateOnSpinLeave with the four address spin boxes.
		/// </summary>
		private System.Windows.Forms.NumericUpDown spnTop;
		private System.Windows.Forms.NumericUpDown spnBottom;
		private System.Windows.Forms.NumericUpDown spnLeft;
		private System.Windows.Forms.NumericUpDown spnRight;
		/// <summary>
		/// spnIP1 through spnIP4 hold the address bytes from left to right, each limited to 0
		/// through 255.
		/// </summary>
		private System.Windows.Forms.NumericUpDown spnIP1;
		private System.Windows.Forms.NumericUpDown spnIP2;
		private System.Windows.Forms.NumericUpDown spnIP4;
		private System.Windows.Forms.NumericUpDown spnIP3;
		private System.Windows.Forms.Label lblJPEGQualityDesc;

        private System.ComponentModel.Container components = null;
		/// <summary>
		/// Set only after an Apply finishes without an exception, and never cleared. btnOK_Click
		/// closes the dialog once any Apply in this dialog's lifetime has succeeded.
		/// </summary>
		private bool valuesApplied = false ;
		/// <summary>
		/// Write through ValuesChanged rather than this field, or btnApply.Enabled falls out of
		/// step.
		/// </summary>
		private bool valuesChanged;
		/// <summary>
		/// The setter keeps btnApply enabled exactly while there are edits that have not been
		/// applied yet.
		/// </summary>
		private bool ValuesChanged
		{
            get { return valuesChanged; }
			set
			{
				valuesChanged = value;
				if (valuesChanged)
					btnApply.Enabled = true ;
				else
					btnApply.Enabled = false ;
			}
		}
		public EmOptions(EmMainWindow mainwindow)
		{
			// Must run first so that the controls exist before LoadInitialValues writes into them.
			InitializeComponent();

			// Assigned before LoadInitialValues and LoadResourceText, because both read config or
			// document through this field.
			mainWindow = mainwindow ;

			// Filling the controls raises their ValueChanged and CheckedChanged handlers, which
			// set ValuesChanged to true. EmOptions_Load clears that flag again before the dialog
			// is shown.
			LoadInitialValues();
			// Captions are replaced only when the language file loads; otherwise the designer's
			// English texts remain.
			if (mainWindow.document.LoadResourceFile())
			{
				LoadResourceText();
			}					
			
			btnOK.Focus() ;
			return;
		}

		/// <summary>
		/// Keys are grouped into sections by control kind, from "OptionDialog/TABPAGES" to
		/// "OptionDialog/BUTTON". A translated caption replaces the whole designer text, including
		/// any ampersand mnemonic, so the translation must carry its own.
		/// </summary>
		private void LoadResourceText()
		{
			string strText ;

			// Each lookup is by section and key. An empty result keeps the caption the designer
			// set, so keys missing from the file are harmless.
			strText = mainWindow.document.GetResourceString("OptionDialog", "NAME");
			if (strText != "")
				Text = strText;

			strText = mainWindow.document.GetResourceString("OptionDialog/TABPAGES", "Default");
			if (strText != "")
				tabDefault.Text = strText ;
			strText = mainWindow.document.GetResourceString("OptionDialog/TABPAGES", "Save");
			if (strText != "")
				tabSave.Text = strText ;
			strText = mainWindow.document.GetResourceString("OptionDialog/TABPAGES", "MainUnit");
			if (strText != "")
				tabMainUnit.Text = strText ;

			strText = mainWindow.document.GetResourceString("OptionDialog/GROUPBOX", "ScreenSize");
			if (strText != "")
				grpBoxScreenSize.Text = strText ;
			strText = mainWindow.document.GetResourceString("OptionDialog/GROUPBOX", "SafetyZone");
			if (strText != "")
				grpBoxSafetyZone.Text = strText ;
			strText = mainWindow.document.GetResourceString("OptionDialog/GROUPBOX", "DefaultTemplateFolder");
			if (strText != "")
				grpBoxTemplateFolder.Text = strText ;
			strText = mainWindow.document.GetResourceString("OptionDialog/GROUPBOX", "JpegQuality");
			if (strText != "")
				grpBoxQuality.Text = strText ;
			strText = mainWindow.document.GetResourceString("OptionDialog/GROUPBOX", "IpAddress");
			if (strText != "")
				grpBoxIPAddress.Text = strText ;

			strText = mainWindow.document.GetResourceString("OptionDialog/RADIOBUTTON", "NTSC");
			if (strText != "")
				rdoNTSC.Text = strText ;
			strText = mainWindow.document.GetResourceString("OptionDialog/RADIOBUTTON", "PAL");
			if (strText != "")
				rdoPAL.Text = strText ;

			strText = mainWindow.document.GetResourceString("OptionDialog/LABEL", "BroadCastMethod");
			if (strText != "")
				lblBroadcastMethod.Text = strText ;
			strText = mainWindow.document.GetResourceString("OptionDialog/LABEL", "Description");
			if (strText != "")
				lblDescription.Text = strText ;
			strText = mainWindow.document.GetResourceString("OptionDialog/LABEL", "Top");
			if (strText != "")
				lblTop.Text = strText ;
			strText = mainWindow.document.GetResourceString("OptionDialog/LABEL", "Bottom");
			if (strText != "")
				lblBottom.Text = strText ;
			strText = mainWindow.document.GetResourceString("OptionDialog/LABEL", "Left");
			if (strText != "")
				lblLeft.Text = strText ;
			strText = mainWindow.document.GetResourceString("OptionDialog/LABEL", "Right");
			if (strText != "")
				lblRight.Text = strText ;
			// One UnitPixel string serves all four margin unit labels.
			strText = mainWindow.document.GetResourceString("OptionDialog/LABEL", "UnitPixel");
			if (strText != "")
			{
				lblPixel1.Text = strText ;
				lblPixel2.Text = strText ;
				lblPixel3.Text = strText ;
				lblPixel4.Text = strText ;
			}
			strText = mainWindow.document.GetResourceString("OptionDialog/LABEL", "Color");
			if (strText != "")
				lblColor.Text = strText ;

			strText = mainWindow.document.GetResourceString("OptionDialog/LABEL", "JPEG");
			if (strText != "")
				lblJPEGQualityDesc.Text = strText ;

			strText = mainWindow.document.GetResourceString("OptionDialog/BUTTON", "Ok");
			if (strText != "")
				btnOK.Text = strText ;
			strText = mainWindow.document.GetResourceString("OptionDialog/BUTTON", "Cancel");
			if (strText != "")
				btnCancel.Text = strText ;
			strText = mainWindow.document.GetResourceString("OptionDialog/BUTTON", "Apply");
			if (strText != "")
				btnApply.Text = strText ;
			strText = mainWindow.document.GetResourceString("OptionDialog/BUTTON", "SelectColor");
			if (strText != "")
				btnSelectColor.Text = strText ;
			strText = mainWindow.document.GetResourceString("OptionDialog/BUTTON", "ChooseFolder");
			if (strText != "")
				btnFolder.Text = strText ;
			return ;
		}
		/// <summary>
		/// Each assignment below raises a change handler, which is why EmOptions_Load resets the
		/// flag afterwards. Any exception here leaves the constructor, so the dialog is never
		/// built.
		/// </summary>
		private void LoadInitialValues()
		{
            EmConfiguration configuration = mainWindow.config;

            // Any stored VideoType other than the NTSC name selects PAL, including an empty or
            // unknown value.
            if (configuration.VideoType == VideoType.NTSC.ToString())
			{
				// Checking rdoNTSC unchecks rdoPAL through their shared group box, so exactly one
				// button ends up checked here.
				rdoNTSC.Checked = true;
			}
			else
			{
				rdoPAL.Checked = true;
			}
			SafeZone initialSafetyZone = configuration.SafetyZone;
			// NumericUpDown.Value throws ArgumentOutOfRangeException outside 0 to 200, so a stored
			// margin of 250 or -1 aborts the constructor.
			spnTop.Value = initialSafetyZone.dyTop;
			spnBottom.Value = initialSafetyZone.dyBottom;
			spnLeft.Value = initialSafetyZone.dxLeft;
			spnRight.Value = initialSafetyZone.dxRight;
			// The colour is stored as a packed ARGB int, the inverse of the ToArgb call in
			// btnApply_Click.
			pnlColor.BackColor = Color.FromArgb(configuration.SafetyZoneColor);
			// The folder is shown as stored, even if it no longer exists; only btnFolder_Click
			// checks whether it exists, and only when browsing.
			txtFolderName.Text = configuration.DefaultTemplateFolder ;
			// Parse throws FormatException on a malformed stored address. Nothing here catches it,
			// so the exception leaves the constructor.
			IPAddress iPAddress = IPAddress.Parse(configuration.IPAddress);
			byte[] byteIP = new byte[4] ;
			byteIP = iPAddress.GetAddressBytes();
			// The first address byte goes to spnIP1 and the fourth to spnIP4, matching the spin
			// boxes from left to right; btnApply_Click joins them in the same order.
			spnIP1.Value = byteIP[0];
			spnIP2.Value = byteIP[1];
			spnIP3.Value = byteIP[2];
			spnIP4.Value = byteIP[3];
			int quality = configuration.JPEGQuality ;
			// TrackBar.Value throws ArgumentOutOfRangeException outside the designer range of 10
			// to 100.
			trackBarQuality.Value = quality ;
			return ;
		}
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Only managed disposal releases the component container. The base class still runs on
			// both paths.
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
            System.Resources.ResourceManager rm = new System.Resources.ResourceManager(typeof(EmOptions));
            this.ClrDialog = new System.Windows.Forms.ColorDialog();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnApply = new System.Windows.Forms.Button();
            this.tabOptions = new System.Windows.Forms.TabControl();
            this.tabDefault = new System.Windows.Forms.TabPage();
            this.grpBoxSafetyZone = new System.Windows.Forms.GroupBox();
            this.spnRight = new System.Windows.Forms.NumericUpDown();
            this.spnLeft = new System.Windows.Forms.NumericUpDown();
            this.spnBottom = new System.Windows.Forms.NumericUpDown();
            this.spnTop = new System.Windows.Forms.NumericUpDown();
            this.lblColor = new System.Windows.Forms.Label();
            this.pnlColor = new System.Windows.Forms.Panel();
            this.btnSelectColor = new System.Windows.Forms.Button();
            this.lblPixel4 = new System.Windows.Forms.Label();
            this.lblRight = new System.Windows.Forms.Label();
            this.lblPixel3 = new System.Windows.Forms.Label();
            this.lblLeft = new System.Windows.Forms.Label();
            this.lblPixel2 = new System.Windows.Forms.Label();
            this.lblBottom = new System.Windows.Forms.Label();
            this.lblPixel1 = new System.Windows.Forms.Label();
            this.lblTop = new System.Windows.Forms.Label();
            this.grpBoxScreenSize = new System.Windows.Forms.GroupBox();
            this.rdoPAL = new System.Windows.Forms.RadioButton();
            this.rdoNTSC = new System.Windows.Forms.RadioButton();
            this.lblBroadcastMethod = new System.Windows.Forms.Label();
            this.lblDescription = new System.Windows.Forms.Label();
            this.tabSave = new System.Windows.Forms.TabPage();
            this.grpBoxQuality = new System.Windows.Forms.GroupBox();
            this.label6 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.trackBarQuality = new System.Windows.Forms.TrackBar();
            this.grpBoxTemplateFolder = new System.Windows.Forms.GroupBox();
            this.btnFolder = new System.Windows.Forms.Button();
            this.txtFolderName = new System.Windows.Forms.TextBox();
            this.tabMainUnit = new System.Windows.Forms.TabPage();
            this.grpBoxIPAddress = new System.Windows.Forms.GroupBox();
            this.spnIP3 = new System.Windows.Forms.NumericUpDown();
            this.spnIP4 = new System.Windows.Forms.NumericUpDown();
            this.spnIP2 = new System.Windows.Forms.NumericUpDown();
            this.spnIP1 = new System.Windows.Forms.NumericUpDown();
            this.label4 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.btnCancel = new System.Windows.Forms.Button();
            this.folderBrowserDialog = new System.Windows.Forms.FolderBrowserDialog();
            this.lblJPEGQualityDesc = new System.Windows.Forms.Label();
            this.tabOptions.SuspendLayout();
            this.tabDefault.SuspendLayout();
            this.grpBoxSafetyZone.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.spnRight)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spnLeft)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spnBottom)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spnTop)).BeginInit();
            this.grpBoxScreenSize.SuspendLayout();
            this.tabSave.SuspendLayout();
            this.grpBoxQuality.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarQuality)).BeginInit();
            this.grpBoxTemplateFolder.SuspendLayout();
            this.tabMainUnit.SuspendLayout();
            this.grpBoxIPAddress.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.spnIP3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spnIP4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spnIP2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spnIP1)).BeginInit();
            this.SuspendLayout();
            // 
            // btnOK
            // 
            this.btnOK.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.btnOK.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.btnOK.Location = new System.Drawing.Point(162, 343);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 25);
            this.btnOK.TabIndex = 1;
            this.btnOK.Text = "&OK";
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnApply
            // 
            this.btnApply.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.btnApply.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.btnApply.Location = new System.Drawing.Point(324, 343);
            this.btnApply.Name = "btnApply";
            this.btnApply.Size = new System.Drawing.Size(75, 25);
            this.btnApply.TabIndex = 3;
            this.btnApply.Text = "&Apply";
            this.btnApply.Click += new System.EventHandler(this.btnApply_Click);
            // 
            // tabOptions
            // 
            this.tabOptions.Controls.Add(this.tabDefault);
            this.tabOptions.Controls.Add(this.tabSave);
            this.tabOptions.Controls.Add(this.tabMainUnit);
            this.tabOptions.ItemSize = new System.Drawing.Size(56, 18);
            this.tabOptions.Location = new System.Drawing.Point(7, 7);
            this.tabOptions.Name = "tabOptions";
            this.tabOptions.SelectedIndex = 0;
            this.tabOptions.Size = new System.Drawing.Size(403, 328);
            this.tabOptions.TabIndex = 0;
            // 
            // tabDefault
            // 
            this.tabDefault.Controls.Add(this.grpBoxSafetyZone);
            this.tabDefault.Controls.Add(this.grpBoxScreenSize);
            this.tabDefault.Location = new System.Drawing.Point(4, 22);
            this.tabDefault.Name = "tabDefault";
            this.tabDefault.Size = new System.Drawing.Size(395, 302);
            this.tabDefault.TabIndex = 1;
            this.tabDefault.Text = "Initial";
            // 
            // grpBoxSafetyZone
            // 
            this.grpBoxSafetyZone.Controls.Add(this.spnRight);
            this.grpBoxSafetyZone.Controls.Add(this.spnLeft);
            this.grpBoxSafetyZone.Controls.Add(this.spnBottom);
            this.grpBoxSafetyZone.Controls.Add(this.spnTop);
            this.grpBoxSafetyZone.Controls.Add(this.lblColor);
            this.grpBoxSafetyZone.Controls.Add(this.pnlColor);
            this.grpBoxSafetyZone.Controls.Add(this.btnSelectColor);
            this.grpBoxSafetyZone.Controls.Add(this.lblPixel4);
            this.grpBoxSafetyZone.Controls.Add(this.lblRight);
            this.grpBoxSafetyZone.Controls.Add(this.lblPixel3);
            this.grpBoxSafetyZone.Controls.Add(this.lblLeft);
            this.grpBoxSafetyZone.Controls.Add(this.lblPixel2);
            this.grpBoxSafetyZone.Controls.Add(this.lblBottom);
            this.grpBoxSafetyZone.Controls.Add(this.lblPixel1);
            this.grpBoxSafetyZone.Controls.Add(this.lblTop);
            this.grpBoxSafetyZone.Location = new System.Drawing.Point(16, 130);
            this.grpBoxSafetyZone.Name = "grpBoxSafetyZone";
            this.grpBoxSafetyZone.Size = new System.Drawing.Size(368, 156);
            this.grpBoxSafetyZone.TabIndex = 1;
            this.grpBoxSafetyZone.TabStop = false;
            this.grpBoxSafetyZone.Text = "Saftey Zone";
            // 
            // spnRight
            // 
            this.spnRight.Location = new System.Drawing.Point(72, 96);
            this.spnRight.Maximum = new decimal(new int[] {
            200,
            0,
            0,
            0});
            this.spnRight.Name = "spnRight";
            this.spnRight.Size = new System.Drawing.Size(42, 20);
            this.spnRight.TabIndex = 10;
            this.spnRight.KeyDown += new System.Windows.Forms.KeyEventHandler(this.SpinKeyDown);
            this.spnRight.ValueChanged += new System.EventHandler(this.OptionsValueChanged);
            this.spnRight.Leave += new System.EventHandler(this.ValidateOnSpinLeave);
            // 
            // spnLeft
            // 
            this.spnLeft.Location = new System.Drawing.Point(72, 72);
            this.spnLeft.Maximum = new decimal(new int[] {
            200,
            0,
            0,
            0});
            this.spnLeft.Name = "spnLeft";
            this.spnLeft.Size = new System.Drawing.Size(42, 20);
            this.spnLeft.TabIndex = 7;
            this.spnLeft.KeyDown += new System.Windows.Forms.KeyEventHandler(this.SpinKeyDown);
            this.spnLeft.ValueChanged += new System.EventHandler(this.OptionsValueChanged);
            this.spnLeft.Leave += new System.EventHandler(this.ValidateOnSpinLeave);
            // 
            // spnBottom
            // 
            this.spnBottom.Location = new System.Drawing.Point(72, 48);
            this.spnBottom.Maximum = new decimal(new int[] {
            200,
            0,
            0,
            0});
            this.spnBottom.Name = "spnBottom";
            this.spnBottom.Size = new System.Drawing.Size(42, 20);
            this.spnBottom.TabIndex = 4;
            this.spnBottom.KeyDown += new System.Windows.Forms.KeyEventHandler(this.SpinKeyDown);
            this.spnBottom.ValueChanged += new System.EventHandler(this.OptionsValueChanged);
            this.spnBottom.Leave += new System.EventHandler(this.ValidateOnSpinLeave);
            // 
            // spnTop
            // 
            this.spnTop.Location = new System.Drawing.Point(72, 24);
            this.spnTop.Maximum = new decimal(new int[] {
            200,
            0,
            0,
            0});
            this.spnTop.Name = "spnTop";
            this.spnTop.Size = new System.Drawing.Size(42, 20);
            this.spnTop.TabIndex = 1;
            this.spnTop.KeyDown += new System.Windows.Forms.KeyEventHandler(this.SpinKeyDown);
            this.spnTop.ValueChanged += new System.EventHandler(this.OptionsValueChanged);
            this.spnTop.Leave += new System.EventHandler(this.ValidateOnSpinLeave);
            // 
            // lblColor
            // 
            this.lblColor.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lblColor.Location = new System.Drawing.Point(176, 24);
            this.lblColor.Name = "lblColor";
            this.lblColor.Size = new System.Drawing.Size(48, 17);
            this.lblColor.TabIndex = 12;
            this.lblColor.Text = "Color:";
            this.lblColor.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // pnlColor
            // 
            this.pnlColor.BackColor = System.Drawing.Color.FromArgb(255, 224, 192);
            this.pnlColor.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.pnlColor.Location = new System.Drawing.Point(224, 24);
            this.pnlColor.Name = "pnlColor";
            this.pnlColor.Size = new System.Drawing.Size(32, 26);
            this.pnlColor.TabIndex = 13;
            // 
            // btnSelectColor
            // 
            this.btnSelectColor.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.btnSelectColor.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.btnSelectColor.Location = new System.Drawing.Point(264, 24);
            this.btnSelectColor.Name = "btnSelectColor";
            this.btnSelectColor.Size = new System.Drawing.Size(75, 25);
            this.btnSelectColor.TabIndex = 14;
            this.btnSelectColor.Text = "&Select Color";
            this.btnSelectColor.Click += new System.EventHandler(this.btnSelectColor_Click);
            // 
            // lblPixel4
            // 
            this.lblPixel4.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lblPixel4.Location = new System.Drawing.Point(120, 96);
            this.lblPixel4.Name = "lblPixel4";
            this.lblPixel4.Size = new System.Drawing.Size(40, 17);
            this.lblPixel4.TabIndex = 11;
            this.lblPixel4.Text = "pixels";
            this.lblPixel4.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // lblRight
            // 
            this.lblRight.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lblRight.Location = new System.Drawing.Point(8, 96);
            this.lblRight.Name = "lblRight";
            this.lblRight.Size = new System.Drawing.Size(56, 17);
            this.lblRight.TabIndex = 9;
            this.lblRight.Text = "Right :";
            this.lblRight.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblPixel3
            // 
            this.lblPixel3.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lblPixel3.Location = new System.Drawing.Point(120, 72);
            this.lblPixel3.Name = "lblPixel3";
            this.lblPixel3.Size = new System.Drawing.Size(40, 17);
            this.lblPixel3.TabIndex = 8;
            this.lblPixel3.Text = "pixels";
            this.lblPixel3.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // lblLeft
            // 
            this.lblLeft.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lblLeft.Location = new System.Drawing.Point(8, 72);
            this.lblLeft.Name = "lblLeft";
            this.lblLeft.Size = new System.Drawing.Size(56, 17);
            this.lblLeft.TabIndex = 6;
            this.lblLeft.Text = "Left :";
            this.lblLeft.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblPixel2
            // 
            this.lblPixel2.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lblPixel2.Location = new System.Drawing.Point(120, 48);
            this.lblPixel2.Name = "lblPixel2";
            this.lblPixel2.Size = new System.Drawing.Size(40, 17);
            this.lblPixel2.TabIndex = 5;
            this.lblPixel2.Text = "pixels";
            this.lblPixel2.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // lblBottom
            // 
            this.lblBottom.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lblBottom.Location = new System.Drawing.Point(8, 49);
            this.lblBottom.Name = "lblBottom";
            this.lblBottom.Size = new System.Drawing.Size(56, 17);
            this.lblBottom.TabIndex = 3;
            this.lblBottom.Text = "Bottom :";
            this.lblBottom.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblPixel1
            // 
            this.lblPixel1.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lblPixel1.Location = new System.Drawing.Point(120, 24);
            this.lblPixel1.Name = "lblPixel1";
            this.lblPixel1.Size = new System.Drawing.Size(40, 17);
            this.lblPixel1.TabIndex = 2;
            this.lblPixel1.Text = "pixels";
            this.lblPixel1.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // lblTop
            // 
            this.lblTop.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lblTop.Location = new System.Drawing.Point(8, 26);
            this.lblTop.Name = "lblTop";
            this.lblTop.Size = new System.Drawing.Size(56, 17);
            this.lblTop.TabIndex = 0;
            this.lblTop.Text = "Top :";
            this.lblTop.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // grpBoxScreenSize
            // 
            this.grpBoxScreenSize.Controls.Add(this.rdoPAL);
            this.grpBoxScreenSize.Controls.Add(this.rdoNTSC);
            this.grpBoxScreenSize.Controls.Add(this.lblBroadcastMethod);
            this.grpBoxScreenSize.Controls.Add(this.lblDescription);
            this.grpBoxScreenSize.Location = new System.Drawing.Point(16, 9);
            this.grpBoxScreenSize.Name = "grpBoxScreenSize";
            this.grpBoxScreenSize.Size = new System.Drawing.Size(368, 112);
            this.grpBoxScreenSize.TabIndex = 0;
            this.grpBoxScreenSize.TabStop = false;
            this.grpBoxScreenSize.Text = "Screen Size";
            // 
            // rdoPAL
            // 
            this.rdoPAL.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.rdoPAL.Location = new System.Drawing.Point(8, 81);
            this.rdoPAL.Name = "rdoPAL";
            this.rdoPAL.Size = new System.Drawing.Size(168, 26);
            this.rdoPAL.TabIndex = 2;
            this.rdoPAL.Text = "PAL (Mainly Europe)";
            this.rdoPAL.CheckedChanged += new System.EventHandler(this.OptionsValueChanged);
            // 
            // rdoNTSC
            // 
            this.rdoNTSC.Checked = true;
            this.rdoNTSC.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.rdoNTSC.Location = new System.Drawing.Point(8, 59);
            this.rdoNTSC.Name = "rdoNTSC";
            this.rdoNTSC.Size = new System.Drawing.Size(168, 26);
            this.rdoNTSC.TabIndex = 1;
            this.rdoNTSC.TabStop = true;
            this.rdoNTSC.Text = "NTSC (Japan, USA, etc.)";
            this.rdoNTSC.CheckedChanged += new System.EventHandler(this.OptionsValueChanged);
            // 
            // lblBroadcastMethod
            // 
            this.lblBroadcastMethod.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lblBroadcastMethod.Location = new System.Drawing.Point(8, 17);
            this.lblBroadcastMethod.Name = "lblBroadcastMethod";
            this.lblBroadcastMethod.Size = new System.Drawing.Size(168, 47);
            this.lblBroadcastMethod.TabIndex = 0;
            this.lblBroadcastMethod.Text = "Select Broadcast type to be used:(equal to Main Unit)";
            // 
            // lblDescription
            // 
            this.lblDescription.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lblDescription.Location = new System.Drawing.Point(184, 16);
            this.lblDescription.Name = "lblDescription";
            this.lblDescription.Size = new System.Drawing.Size(176, 88);
            this.lblDescription.TabIndex = 3;
            this.lblDescription.Text = "Modification of the screen size will be effective only for newly created template" +
                "s. It\'s not possible to change the screen size in the middle of a editing.";
            this.lblDescription.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // tabSave
            // 
            this.tabSave.Controls.Add(this.grpBoxQuality);
            this.tabSave.Controls.Add(this.grpBoxTemplateFolder);
            this.tabSave.Location = new System.Drawing.Point(4, 22);
            this.tabSave.Name = "tabSave";
            this.tabSave.Size = new System.Drawing.Size(395, 302);
            this.tabSave.TabIndex = 2;
            this.tabSave.Text = "Save";
            this.tabSave.Visible = false;
            // 
            // grpBoxQuality
            // 
            this.grpBoxQuality.Controls.Add(this.lblJPEGQualityDesc);
            this.grpBoxQuality.Controls.Add(this.label6);
            this.grpBoxQuality.Controls.Add(this.label5);
            this.grpBoxQuality.Controls.Add(this.trackBarQuality);
            this.grpBoxQuality.Location = new System.Drawing.Point(16, 78);
            this.grpBoxQuality.Name = "grpBoxQuality";
            this.grpBoxQuality.Size = new System.Drawing.Size(264, 154);
            this.grpBoxQuality.TabIndex = 1;
            this.grpBoxQuality.TabStop = false;
            this.grpBoxQuality.Text = "Background JPEG Image Quality:";
            // 
            // label6
            // 
            this.label6.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.label6.Location = new System.Drawing.Point(232, 69);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(24, 18);
            this.label6.TabIndex = 2;
            this.label6.Text = "100";
            // 
            // label5
            // 
            this.label5.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.label5.Location = new System.Drawing.Point(8, 69);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(24, 18);
            this.label5.TabIndex = 1;
            this.label5.Text = "10";
            // 
            // trackBarQuality
            // 
            this.trackBarQuality.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.trackBarQuality.Location = new System.Drawing.Point(8, 26);
            this.trackBarQuality.Maximum = 100;
            this.trackBarQuality.Minimum = 10;
            this.trackBarQuality.Name = "trackBarQuality";
            this.trackBarQuality.Size = new System.Drawing.Size(248, 42);
            this.trackBarQuality.SmallChange = 5;
            this.trackBarQuality.TabIndex = 0;
            this.trackBarQuality.TickFrequency = 10;
            this.trackBarQuality.Value = 100;
            this.trackBarQuality.ValueChanged += new System.EventHandler(this.OptionsValueChanged);
            // 
            // grpBoxTemplateFolder
            // 
            this.grpBoxTemplateFolder.Controls.Add(this.btnFolder);
            this.grpBoxTemplateFolder.Controls.Add(this.txtFolderName);
            this.grpBoxTemplateFolder.Location = new System.Drawing.Point(16, 9);
            this.grpBoxTemplateFolder.Name = "grpBoxTemplateFolder";
            this.grpBoxTemplateFolder.Size = new System.Drawing.Size(264, 60);
            this.grpBoxTemplateFolder.TabIndex = 0;
            this.grpBoxTemplateFolder.TabStop = false;
            this.grpBoxTemplateFolder.Text = "Saving folder of editing data:";
            // 
            // btnFolder
            // 
            this.btnFolder.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.btnFolder.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.btnFolder.Location = new System.Drawing.Point(176, 26);
            this.btnFolder.Name = "btnFolder";
            this.btnFolder.Size = new System.Drawing.Size(75, 25);
            this.btnFolder.TabIndex = 1;
            this.btnFolder.Text = "Bro&wse";
            this.btnFolder.Click += new System.EventHandler(this.btnFolder_Click);
            // 
            // txtFolderName
            // 
            this.txtFolderName.Location = new System.Drawing.Point(8, 26);
            this.txtFolderName.Name = "txtFolderName";
            this.txtFolderName.ReadOnly = true;
            this.txtFolderName.Size = new System.Drawing.Size(160, 20);
            this.txtFolderName.TabIndex = 0;
            this.txtFolderName.Text = "";
            // 
            // tabMainUnit
            // 
            this.tabMainUnit.Controls.Add(this.grpBoxIPAddress);
            this.tabMainUnit.Location = new System.Drawing.Point(4, 22);
            this.tabMainUnit.Name = "tabMainUnit";
            this.tabMainUnit.Size = new System.Drawing.Size(395, 302);
            this.tabMainUnit.TabIndex = 0;
            this.tabMainUnit.Text = "Main Unit";
            this.tabMainUnit.Visible = false;
            // 
            // grpBoxIPAddress
            // 
            this.grpBoxIPAddress.Controls.Add(this.spnIP3);
            this.grpBoxIPAddress.Controls.Add(this.spnIP4);
            this.grpBoxIPAddress.Controls.Add(this.spnIP2);
            this.grpBoxIPAddress.Controls.Add(this.spnIP1);
            this.grpBoxIPAddress.Controls.Add(this.label4);
            this.grpBoxIPAddress.Controls.Add(this.label3);
            this.grpBoxIPAddress.Controls.Add(this.label2);
            this.grpBoxIPAddress.Location = new System.Drawing.Point(16, 17);
            this.grpBoxIPAddress.Name = "grpBoxIPAddress";
            this.grpBoxIPAddress.Size = new System.Drawing.Size(208, 61);
            this.grpBoxIPAddress.TabIndex = 0;
            this.grpBoxIPAddress.TabStop = false;
            this.grpBoxIPAddress.Text = "Main Unit IP address";
            // 
            // spnIP3
            // 
            this.spnIP3.Location = new System.Drawing.Point(107, 24);
            this.spnIP3.Maximum = new decimal(new int[] {
            255,
            0,
            0,
            0});
            this.spnIP3.Name = "spnIP3";
            this.spnIP3.Size = new System.Drawing.Size(42, 20);
            this.spnIP3.TabIndex = 4;
            this.spnIP3.KeyDown += new System.Windows.Forms.KeyEventHandler(this.SpinKeyDown);
            this.spnIP3.ValueChanged += new System.EventHandler(this.OptionsValueChanged);
            this.spnIP3.Leave += new System.EventHandler(this.ValidateOnSpinLeave);
            // 
            // spnIP4
            // 
            this.spnIP4.Location = new System.Drawing.Point(155, 24);
            this.spnIP4.Maximum = new decimal(new int[] {
            255,
            0,
            0,
            0});
            this.spnIP4.Name = "spnIP4";
            this.spnIP4.Size = new System.Drawing.Size(42, 20);
            this.spnIP4.TabIndex = 6;
            this.spnIP4.KeyDown += new System.Windows.Forms.KeyEventHandler(this.SpinKeyDown);
            this.spnIP4.ValueChanged += new System.EventHandler(this.OptionsValueChanged);
            this.spnIP4.Leave += new System.EventHandler(this.ValidateOnSpinLeave);
            // 
            // spnIP2
            // 
            this.spnIP2.Location = new System.Drawing.Point(59, 24);
            this.spnIP2.Maximum = new decimal(new int[] {
            255,
            0,
            0,
            0});
            this.spnIP2.Name = "spnIP2";
            this.spnIP2.Size = new System.Drawing.Size(42, 20);
            this.spnIP2.TabIndex = 2;
            this.spnIP2.KeyDown += new System.Windows.Forms.KeyEventHandler(this.SpinKeyDown);
            this.spnIP2.ValueChanged += new System.EventHandler(this.OptionsValueChanged);
            this.spnIP2.Leave += new System.EventHandler(this.ValidateOnSpinLeave);
            // 
            // spnIP1
            // 
            this.spnIP1.Location = new System.Drawing.Point(11, 24);
            this.spnIP1.Maximum = new decimal(new int[] {
            255,
            0,
            0,
            0});
            this.spnIP1.Name = "spnIP1";
            this.spnIP1.Size = new System.Drawing.Size(42, 20);
            this.spnIP1.TabIndex = 0;
            this.spnIP1.KeyDown += new System.Windows.Forms.KeyEventHandler(this.SpinKeyDown);
            this.spnIP1.ValueChanged += new System.EventHandler(this.OptionsValueChanged);
            this.spnIP1.Leave += new System.EventHandler(this.ValidateOnSpinLeave);
            // 
            // label4
            // 
            this.label4.Font = new System.Drawing.Font("Arial Black", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.label4.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.label4.Location = new System.Drawing.Point(147, 24);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(8, 25);
            this.label4.TabIndex = 5;
            this.label4.Text = ".";
            this.label4.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label3
            // 
            this.label3.Font = new System.Drawing.Font("Arial Black", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.label3.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.label3.Location = new System.Drawing.Point(99, 24);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(8, 25);
            this.label3.TabIndex = 3;
            this.label3.Text = ".";
            this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label2
            // 
            this.label2.Font = new System.Drawing.Font("Arial Black", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.label2.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.label2.Location = new System.Drawing.Point(51, 24);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(8, 25);
            this.label2.TabIndex = 1;
            this.label2.Text = ".";
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // btnCancel
            // 
            this.btnCancel.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.btnCancel.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.btnCancel.Location = new System.Drawing.Point(243, 343);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 25);
            this.btnCancel.TabIndex = 2;
            this.btnCancel.Text = "&Cancel";
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // lblJPEGQualityDesc
            // 
            this.lblJPEGQualityDesc.Location = new System.Drawing.Point(8, 96);
            this.lblJPEGQualityDesc.Name = "lblJPEGQualityDesc";
            this.lblJPEGQualityDesc.Size = new System.Drawing.Size(248, 48);
            this.lblJPEGQualityDesc.TabIndex = 3;
            this.lblJPEGQualityDesc.Text = "This setting has an effect on saved file only. There is no preview on EditView.";
            // 
            // EmOptions
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.ClientSize = new System.Drawing.Size(416, 374);
            this.Controls.Add(this.btnApply);
            this.Controls.Add(this.tabOptions);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOK);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(rm.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "EmOptions";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Options";
            this.Load += new System.EventHandler(this.EmOptions_Load);
            this.tabOptions.ResumeLayout(false);
            this.tabDefault.ResumeLayout(false);
            this.grpBoxSafetyZone.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.spnRight)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spnLeft)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spnBottom)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spnTop)).EndInit();
            this.grpBoxScreenSize.ResumeLayout(false);
            this.tabSave.ResumeLayout(false);
            this.grpBoxQuality.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.trackBarQuality)).EndInit();
            this.grpBoxTemplateFolder.ResumeLayout(false);
            this.tabMainUnit.ResumeLayout(false);
            this.grpBoxIPAddress.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.spnIP3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spnIP4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spnIP2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spnIP1)).EndInit();
            this.ResumeLayout(false);

        }
		#endregion

		private void btnSelectColor_Click(object sender, System.EventArgs e)
		{
			// The dialog opens on the current swatch. Cancelling leaves both the swatch and the
			// change flag untouched.
			ClrDialog.Color = pnlColor.BackColor;
			if (ClrDialog.ShowDialog()==DialogResult.OK) 
			{
				// Until Apply, the swatch is the only place the new colour is held, so a Cancel
				// after this discards it.
				pnlColor.BackColor = ClrDialog.Color;
				ValuesChanged = true ;
			}
		}

		private void btnOK_Click(object sender, System.EventArgs e)
		{
			// OK reuses the Apply logic. It then closes only if valuesApplied is set.
			btnApply_Click(sender, e);
			// An OK with no edits still runs the whole Apply, rewriting every setting with its
			// current value, and then closes.
			if (valuesApplied)
				Close();
		}

		/// <summary>
		/// Settings that an earlier Apply already wrote stay in the configuration and the document;
		/// Cancel does not restore them.
		/// </summary>
		private void btnCancel_Click(object sender, System.EventArgs e)
		{
			// Closes without writing anything, so edits that were not applied are discarded.
			Close();
		}

		/// <summary>
		/// Writes happen in a fixed order: margins, folder, address, quality, colour, then the
		/// document's margins, the video type and the view. An exception stops the sequence where
		/// it occurs, and everything written before it is kept.
		/// </summary>
		private void btnApply_Click(object sender, System.EventArgs e)
		{
			// This is the main window's own configuration object, so the writes below take effect
			// immediately and are not copies.
			EmConfiguration configuration = mainWindow.config;

			try
			{
				int iLeft = 0 , iRight = 0 , iTop = 0 , iBottom = 0 ;
				// The decimal spin values become int. The designer limits each margin to 0 through
				// 200.
				iTop = (int)spnTop.Value; 
				// The cast truncates, so a fractional Value such as 7.6, which ValidateOnSpinLeave
				// can store from typed text, becomes 7.
				iBottom = (int)spnBottom.Value;
				iLeft = (int)spnLeft.Value;
				iRight = (int)spnRight.Value;

				// The margins go field by field into the configuration's SafetyZone before any
				// check below runs.
				configuration.SafetyZone.dxLeft = iLeft ;
				configuration.SafetyZone.dxRight = iRight ;
				configuration.SafetyZone.dyTop = iTop ;
				configuration.SafetyZone.dyBottom = iBottom ;
				configuration.DefaultTemplateFolder = txtFolderName.Text ;
				// Each spin value is turned into text and the four are joined with dots; whole
				// values from 0 to 255 give a dotted string that IPAddress.Parse accepts.
				string strIpAddress = spnIP1.Value.ToString() 
										+ "." + spnIP2.Value.ToString()
										+ "." + spnIP3.Value.ToString()
										+ "." + spnIP4.Value.ToString();

				// The parse result is discarded; the call serves only as a check. If it throws,
				// the margins and folder written above remain in the configuration, and the later
				// settings are skipped.
				IPAddress.Parse(strIpAddress);
				// Stored as text, in the same dotted form that LoadInitialValues parses back into
				// the four spin boxes.
				configuration.IPAddress = strIpAddress ;
				configuration.JPEGQuality = trackBarQuality.Value ;
				// ToArgb packs alpha, red, green and blue into one int, the form that
				// LoadInitialValues turns back into a Color.
				configuration.SafetyZoneColor = pnlColor.BackColor.ToArgb() ;

				//Check whether or not any values changed.
				if (mainWindow.document.SafetyZone.dxLeft != configuration.SafetyZone.dxLeft ||
					mainWindow.document.SafetyZone.dxRight != configuration.SafetyZone.dxRight ||
					mainWindow.document.SafetyZone.dyBottom != configuration.SafetyZone.dyBottom ||
					mainWindow.document.SafetyZone.dyTop != configuration.SafetyZone.dyTop)
				{
					//If anything is changed,document should reflect it with modified flag.
					mainWindow.document.DocumentModified = true ;
				}
				// This assignment runs whether or not a margin differs; only DocumentModified
				// depends on the comparison above.
				mainWindow.document.SafetyZone = configuration.SafetyZone ;
				
				// If neither radio button is checked, the stored VideoType stays as it was.
				if (rdoNTSC.Checked)
					configuration.VideoType = VideoType.NTSC.ToString();
				else if (rdoPAL.Checked)
					configuration.VideoType = VideoType.PAL.ToString();

				// ShowSafetyZone is assigned only when it is already true, so a hidden safety zone
				// stays hidden.
				if (mainWindow.editView.ShowSafetyZone)
					mainWindow.editView.ShowSafetyZone = true ;

				// Reached only when every step above succeeded. Clearing ValuesChanged then
				// disables Apply.
				valuesApplied = true ;
				ValuesChanged = false ;
			}
			catch(System.ArgumentNullException ex)
			{
				// Every failure is only traced. The dialog stays open, Apply stays enabled, and
				// valuesApplied keeps its earlier value.
				EmMainWindow.WriteTrace(  ex.Message + ex.StackTrace + "  btnApply_Click failed");
			}
			catch(System.FormatException ex)
			{
				EmMainWindow.WriteTrace (ex.Message + ex.StackTrace + "  btnApply_Click failed"); 
			}
			catch(System.Exception ex)
			{
				// The general catch must stay last, because C# rejects a catch for a derived
				// exception that follows a catch for its base type.
				EmMainWindow.WriteTrace (ex.Message + ex.StackTrace + "  btnApply_Click failed"); 
			}
			return ;
		}

		private void btnFolder_Click(object sender, System.EventArgs e)
		{
			// An existing folder seeds the browser. Otherwise it starts with no selection.
			if (System.IO.Directory.Exists(txtFolderName.Text))
				folderBrowserDialog.SelectedPath = txtFolderName.Text ;
			else
				folderBrowserDialog.SelectedPath = "" ;
			// Any result other than Cancel is taken as a choice.
			if (DialogResult.Cancel != folderBrowserDialog.ShowDialog())
			{
				txtFolderName.Text = folderBrowserDialog.SelectedPath.ToString();
				// The flag is set here because no TextChanged handler is wired to the read-only
				// text box.
				ValuesChanged = true ;
			}
			return ;		
		}

		private void EmOptions_Load(object sender, System.EventArgs e)
		{
			// Load runs after the constructor has filled the controls. It clears the change flag
			// those fills raised, so Apply starts disabled.
			ValuesChanged = false ;
		}

		/// <summary>
		/// This is the shared handler for the radio buttons, the track bar and all eight spin
		/// boxes.
		/// </summary>
		private void OptionsValueChanged(object sender, System.EventArgs e)
		{
			// The sender is ignored. Switching from NTSC to PAL raises CheckedChanged on both
			// buttons, and both calls just set the flag.
			ValuesChanged = true ;
		}
		private bool CheckIfAllowedInSpin(KeyEventArgs e)
		{
			// Digits from the main row or the numpad are accepted. For example, D5 or NumPad5
			// returns true, while the letter A returns false.
			if ( ((e.KeyCode >= Keys.D0) && (e.KeyCode <= Keys.D9)) ||		//Number key on the key board
				 ((e.KeyCode >= Keys.NumPad0) && (e.KeyCode <= Keys.NumPad9))	//Numpad key
			   )
				return true ;
			else if (e.Control)
			{		//Ctrl+v,z,x key
				// Only Ctrl with V, Z or X counts. Ctrl+C returns false, because copying does not
				// change the value.
				if((e.KeyCode == Keys.V ) || (e.KeyCode == Keys.Z ) || (e.KeyCode == Keys.X))
					return true ;
			}
			// Backspace, Delete and the numpad decimal key also count as edits. They are tested
			// whether or not Ctrl is held.
			if( (e.KeyCode == Keys.Back ) || (e.KeyCode == Keys.Delete) || (e.KeyCode == Keys.Decimal))
				return true ;
			// Arrow keys also return false here; when they step the value, ValueChanged sets the
			// flag instead.
			return false ;
		}

		/// <summary>
		/// Typed text does not reach Value until the control parses it, so without this handler
		/// Apply would stay disabled while the user is still typing.
		/// </summary>
		private void SpinKeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			// An accepted key marks the dialog changed at the keystroke itself. e.Handled is not
			// set, so rejected keys still reach the spin box but leave the flag alone.
			if (CheckIfAllowedInSpin(e))
			{
				ValuesChanged = true ;
			}
			return ;		
		}
		private void ValidateOnSpinLeave(object sender, System.EventArgs e)
		{
			// The typed text becomes Value, kept within Minimum and Maximum: on Mono reading
			// Value does not always parse it.
			NumericUpDown spin = (NumericUpDown)sender;
			decimal value;
			// The parse uses the current culture. Text that does not parse, such as empty text,
			// leaves Value as it was. Parsed text outside the range is clamped, so 300 becomes 200
			// in a margin box and 255 in an address box. A new Value raises ValueChanged, which
			// sets the flag.
			if (decimal.TryParse(spin.Text, out value))
				spin.Value = Math.Max(spin.Minimum, Math.Min(spin.Maximum, value));

		}
	}
}
