/*
 * Builds the nine left-side tabs of the detailed-edit panel and wires their buttons, radio buttons
 * and spinners to handlers, then calls three further setup parts.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using BDXEDLControl;
using BDXDownLoadControl;
using BDXUpLoadControl;

namespace DALVITRO.Easymenu
{
	/// <summary>  
	/// Detailed-Editing  UserControl for EasyMenu
	/// </summary>
	public partial class EmDetailedEditView : System.Windows.Forms.UserControl
	{
        /// <summary>
        /// The rows and columns spinners feed SetTotalChpBtns, while the per-page spinner starts at
        /// 6 and runs from 3 to NumChapterButtons.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(EmDetailedEditView));
            this.tabDetailedEdit = new System.Windows.Forms.TabControl();
            this.tabPgDE1Background = new System.Windows.Forms.TabPage();
            this.btnDEpg1Cancel = new System.Windows.Forms.Button();
            this.btnDEpg1Apply = new System.Windows.Forms.Button();
            this.grpBackground = new System.Windows.Forms.GroupBox();
            this.lblBackgroundPreview = new System.Windows.Forms.Label();
            this.picPreviewBackgroundFile = new System.Windows.Forms.PictureBox();
            this.lblBackground = new System.Windows.Forms.Label();
            this.btnBrowseBackgroundFile = new System.Windows.Forms.Button();
            this.txtBackgroundFileName = new System.Windows.Forms.TextBox();
            this.grpBackgroundImgLayout = new System.Windows.Forms.GroupBox();
            this.lblBgLayoutFit = new System.Windows.Forms.Label();
            this.lblBgLayoutCenter = new System.Windows.Forms.Label();
            this.lblBgLayoutTopLeft = new System.Windows.Forms.Label();
            this.rdoBgLayoutFit = new System.Windows.Forms.RadioButton();
            this.rdoBgLayoutCenter = new System.Windows.Forms.RadioButton();
            this.rdoBgLayoutTopLeft = new System.Windows.Forms.RadioButton();
            this.tabPgDE2Layout = new System.Windows.Forms.TabPage();
            this.btnDEpg2Cancel = new System.Windows.Forms.Button();
            this.btnDEpg2Apply = new System.Windows.Forms.Button();
            this.grpNavBtnLayout = new System.Windows.Forms.GroupBox();
            this.lblLeft = new System.Windows.Forms.Label();
            this.lblRight = new System.Windows.Forms.Label();
            this.lblBottom = new System.Windows.Forms.Label();
            this.lblTop = new System.Windows.Forms.Label();
            this.lblNavBtnLayout = new System.Windows.Forms.Label();
            this.rdoNavBtnLayoutTop2Btm = new System.Windows.Forms.RadioButton();
            this.imageListNavBtnLayout = new System.Windows.Forms.ImageList(this.components);
            this.rdoNavBtnLayoutBtm2Top = new System.Windows.Forms.RadioButton();
            this.rdoNavBtnLayoutRight2Left = new System.Windows.Forms.RadioButton();
            this.rdoNavBtnLayoutLeft2Right = new System.Windows.Forms.RadioButton();
            this.grpBtnLayout = new System.Windows.Forms.GroupBox();
            this.grpNumChpButtons = new System.Windows.Forms.GroupBox();
            this.spnNumChpBtnsPerPg = new System.Windows.Forms.NumericUpDown();
            this.lblColumns = new System.Windows.Forms.Label();
            this.lblPerPage = new System.Windows.Forms.Label();
            this.lblRows = new System.Windows.Forms.Label();
            this.spnNumChpBtnRows = new System.Windows.Forms.NumericUpDown();
            this.spnNumChpBtnCols = new System.Windows.Forms.NumericUpDown();
            this.grpChpBtnLayout = new System.Windows.Forms.GroupBox();
            this.rdoChpBtnLayoutLeft2Right = new System.Windows.Forms.RadioButton();
            this.imageListChpBtnLayout = new System.Windows.Forms.ImageList(this.components);
            this.rdoChpBtnLayoutTop2Btm = new System.Windows.Forms.RadioButton();
            this.tabPgDE3Thumbnail = new System.Windows.Forms.TabPage();
            this.btnDEpg3Cancel = new System.Windows.Forms.Button();
            this.btnDEpg3Apply = new System.Windows.Forms.Button();
            this.chkThumbnail = new System.Windows.Forms.CheckBox();
            this.grpThumbnail = new System.Windows.Forms.GroupBox();
            this.chkThumbnailFrame = new System.Windows.Forms.CheckBox();
            this.grpThumbnailSize = new System.Windows.Forms.GroupBox();
            this.spnThumbnailHeight = new System.Windows.Forms.NumericUpDown();
            this.spnThumbnailWidth = new System.Windows.Forms.NumericUpDown();
            this.grpTNSizeSelect = new System.Windows.Forms.GroupBox();
            this.rdoTNSizeSmall = new System.Windows.Forms.RadioButton();
            this.rdoTNSizeMedium = new System.Windows.Forms.RadioButton();
            this.rdoTNSizeLarge = new System.Windows.Forms.RadioButton();
            this.lbl240x180 = new System.Windows.Forms.Label();
            this.lbl160x120 = new System.Windows.Forms.Label();
            this.lbl80x60 = new System.Windows.Forms.Label();
            this.lblHeightInPixels = new System.Windows.Forms.Label();
            this.lblWidthInPixels = new System.Windows.Forms.Label();
            this.lblTNWidth = new System.Windows.Forms.Label();
            this.lblTNHeight = new System.Windows.Forms.Label();
            this.grpThumbnailFrame = new System.Windows.Forms.GroupBox();
            this.spnTNFrameTransparency = new System.Windows.Forms.NumericUpDown();
            this.spnTNFrameThickness = new System.Windows.Forms.NumericUpDown();
            this.lblThicknessInPixels = new System.Windows.Forms.Label();
            this.lblTNFrameThickness = new System.Windows.Forms.Label();
            this.lblTransInPercentage = new System.Windows.Forms.Label();
            this.lblTNFrameTransparency = new System.Windows.Forms.Label();
            this.tabPgDE4ChpText = new System.Windows.Forms.TabPage();
            this.chkChapterText = new System.Windows.Forms.CheckBox();
            this.btnDEpg4Cancel = new System.Windows.Forms.Button();
            this.grpChapterText = new System.Windows.Forms.GroupBox();
            this.grpTextAlignment = new System.Windows.Forms.GroupBox();
            this.rdoTextAlignRight = new System.Windows.Forms.RadioButton();
            this.rdoTextAlignCenter = new System.Windows.Forms.RadioButton();
            this.rdoTextAlignLeft = new System.Windows.Forms.RadioButton();
            this.cmbNumRows = new System.Windows.Forms.ComboBox();
            this.lblNumRows = new System.Windows.Forms.Label();
            this.cmbNumCharsPerRow = new System.Windows.Forms.ComboBox();
            this.lblNumCharsPerRow = new System.Windows.Forms.Label();
            this.chkTextBgImg = new System.Windows.Forms.CheckBox();
            this.grpTextBgImg = new System.Windows.Forms.GroupBox();
            this.lblTextBgImgLayoutTopLeft = new System.Windows.Forms.Label();
            this.rdoTextBgImgLayoutFit = new System.Windows.Forms.RadioButton();
            this.rdoTextBgImgLayoutCenter = new System.Windows.Forms.RadioButton();
            this.rdoTextBgImgLayoutTopLeft = new System.Windows.Forms.RadioButton();
            this.lblTextBgImgLayoutFit = new System.Windows.Forms.Label();
            this.lblTextBgImgLayoutCenter = new System.Windows.Forms.Label();
            this.spnTextBgImgTransparency = new System.Windows.Forms.NumericUpDown();
            this.lblPreviewTextBgImg = new System.Windows.Forms.Label();
            this.picPreviewTextBgImg = new System.Windows.Forms.PictureBox();
            this.grpTextBgImgPos = new System.Windows.Forms.GroupBox();
            this.spnTextBgImgPosY = new System.Windows.Forms.NumericUpDown();
            this.spnTextBgImgPosX = new System.Windows.Forms.NumericUpDown();
            this.lblTextBgImgPosYinPixels = new System.Windows.Forms.Label();
            this.lblTextBgImgPosXinPixels = new System.Windows.Forms.Label();
            this.lblTextBgImgPosY = new System.Windows.Forms.Label();
            this.lblTextBgImgPosX = new System.Windows.Forms.Label();
            this.txtTextBgImgFile = new System.Windows.Forms.TextBox();
            this.btnBrowseTextBgImgFile = new System.Windows.Forms.Button();
            this.lblTextTransInPercent = new System.Windows.Forms.Label();
            this.lblTextBgImgTransparency = new System.Windows.Forms.Label();
            this.btnDEpg4Apply = new System.Windows.Forms.Button();
            this.tabPgDE5ChpButton = new System.Windows.Forms.TabPage();
            this.btnDEpg5Cancel = new System.Windows.Forms.Button();
            this.btnDEpg5Apply = new System.Windows.Forms.Button();
            this.grpChpBtnEntireSetting = new System.Windows.Forms.GroupBox();
            this.chkChpBtnNumDisp = new System.Windows.Forms.CheckBox();
            this.grpPBBtnArea = new System.Windows.Forms.GroupBox();
            this.lblPBBtnAreaBoth = new System.Windows.Forms.Label();
            this.lblPBBtnAreaTxt = new System.Windows.Forms.Label();
            this.lblPBBtnAreaTN = new System.Windows.Forms.Label();
            this.rdoPBBtnAreaBoth = new System.Windows.Forms.RadioButton();
            this.rdoPBBtnAreaTxt = new System.Windows.Forms.RadioButton();
            this.rdoPBBtnAreaTN = new System.Windows.Forms.RadioButton();
            this.grpChpBtnHL = new System.Windows.Forms.GroupBox();
            this.chkChpBtnHLImg = new System.Windows.Forms.CheckBox();
            this.chkChpBtnHLFrm = new System.Windows.Forms.CheckBox();
            this.spnChpBtnHLFrmThickness = new System.Windows.Forms.NumericUpDown();
            this.lblChpBtnHLFrmThickness = new System.Windows.Forms.Label();
            this.lblHLFrmTkInPixels = new System.Windows.Forms.Label();
            this.grpUseSpecHLImg = new System.Windows.Forms.GroupBox();
            this.lblHLImgLayoutTopLeft = new System.Windows.Forms.Label();
            this.rdoHLImgLayoutCenter = new System.Windows.Forms.RadioButton();
            this.rdoHLImgLayoutTopLeft = new System.Windows.Forms.RadioButton();
            this.lblPreviewChpBtnHLImg = new System.Windows.Forms.Label();
            this.picPreviewChpBtnHLImg = new System.Windows.Forms.PictureBox();
            this.rdoHLImgLayoutFit = new System.Windows.Forms.RadioButton();
            this.txtChpBtnHLImgFile = new System.Windows.Forms.TextBox();
            this.btnBrowseChpBtnHLImgFile = new System.Windows.Forms.Button();
            this.lblHLImgLayoutFit = new System.Windows.Forms.Label();
            this.lblHLImgLayoutCenter = new System.Windows.Forms.Label();
            this.grpChpBtnIndivSetting = new System.Windows.Forms.GroupBox();
            this.cmbChpBtnID = new System.Windows.Forms.ComboBox();
            this.lblChpBtnID = new System.Windows.Forms.Label();
            this.grpTNPosition = new System.Windows.Forms.GroupBox();
            this.spnThumbnailPosY = new System.Windows.Forms.NumericUpDown();
            this.spnThumbnailPosX = new System.Windows.Forms.NumericUpDown();
            this.lblTNPosY = new System.Windows.Forms.Label();
            this.lblTNPosX = new System.Windows.Forms.Label();
            this.grpChpTextPos = new System.Windows.Forms.GroupBox();
            this.lblChpTextPosX = new System.Windows.Forms.Label();
            this.lblChpTextPosY = new System.Windows.Forms.Label();
            this.spnChpTextPosX = new System.Windows.Forms.NumericUpDown();
            this.spnChpTextPosY = new System.Windows.Forms.NumericUpDown();
            this.tabPgDE6NavButton = new System.Windows.Forms.TabPage();
            this.btnDEpg6Cancel = new System.Windows.Forms.Button();
            this.btnDEpg6Apply = new System.Windows.Forms.Button();
            this.grpEnableNavBtns = new System.Windows.Forms.GroupBox();
            this.lblNumPgJmpBtns = new System.Windows.Forms.Label();
            this.cmbNumPgGrpCtrl = new System.Windows.Forms.ComboBox();
            this.chkPageControl = new System.Windows.Forms.CheckBox();
            this.chkPageGrpControl = new System.Windows.Forms.CheckBox();
            this.grpNavBtnPos = new System.Windows.Forms.GroupBox();
            this.cmbNavBtnID = new System.Windows.Forms.ComboBox();
            this.spnNavBtnPosX = new System.Windows.Forms.NumericUpDown();
            this.lblNavBtnID = new System.Windows.Forms.Label();
            this.lblNavBtnPosX = new System.Windows.Forms.Label();
            this.lblNavBtnPosY = new System.Windows.Forms.Label();
            this.spnNavBtnPosY = new System.Windows.Forms.NumericUpDown();
            this.grpNavBtnTransparency = new System.Windows.Forms.GroupBox();
            this.spnNavBtnTransparency = new System.Windows.Forms.NumericUpDown();
            this.lblNavBtnTransInPercent = new System.Windows.Forms.Label();
            this.cmbSelNavBtnGrpType = new System.Windows.Forms.ComboBox();
            this.grpNavBtnDesign = new System.Windows.Forms.GroupBox();
            this.lblNavButtonPrevImg = new System.Windows.Forms.Label();
            this.picPreviewNavBtnImg = new System.Windows.Forms.PictureBox();
            this.chkNavBtnUseSpecImg = new System.Windows.Forms.CheckBox();
            this.txtNavBtnImgFile = new System.Windows.Forms.TextBox();
            this.btnBrowseNavBtnImgFile = new System.Windows.Forms.Button();
            this.lstNavBtnDefaultImages = new System.Windows.Forms.ListView();
            this.cmbSelNavBtnType = new System.Windows.Forms.ComboBox();
            this.chkNavBtnUseHLImg = new System.Windows.Forms.CheckBox();
            this.txtNavBtnHLImgFile = new System.Windows.Forms.TextBox();
            this.btnBrowseNavBtnHLImgFile = new System.Windows.Forms.Button();
            this.picPreviewNavBtnHLImg = new System.Windows.Forms.PictureBox();
            this.lblNavButtonHLPrevImg = new System.Windows.Forms.Label();
            this.tabPgDE7Color = new System.Windows.Forms.TabPage();
            this.btnDEpg7Cancel = new System.Windows.Forms.Button();
            this.btnDEpg7Apply = new System.Windows.Forms.Button();
            this.grpTNFrmColor = new System.Windows.Forms.GroupBox();
            this.lblTNFrmColor = new System.Windows.Forms.Label();
            this.pnlTNFrmColor = new System.Windows.Forms.Panel();
            this.btnTNFrmColor = new System.Windows.Forms.Button();
            this.grpChpTextColor = new System.Windows.Forms.GroupBox();
            this.grpTextColor = new System.Windows.Forms.GroupBox();
            this.lblChpTextExecColor = new System.Windows.Forms.Label();
            this.pnlChpTextExecColor = new System.Windows.Forms.Panel();
            this.btnChpTextExecColor = new System.Windows.Forms.Button();
            this.lblChpTextSelColor = new System.Windows.Forms.Label();
            this.pnlChpTextSelColor = new System.Windows.Forms.Panel();
            this.btnChpTextSelColor = new System.Windows.Forms.Button();
            this.lblChpTextNormColor = new System.Windows.Forms.Label();
            this.pnlChpTextNormColor = new System.Windows.Forms.Panel();
            this.btnChpTextNormColor = new System.Windows.Forms.Button();
            this.grpCharBorderColor = new System.Windows.Forms.GroupBox();
            this.lblCharBorderExecColor = new System.Windows.Forms.Label();
            this.pnlCharBorderExecColor = new System.Windows.Forms.Panel();
            this.btnCharBorderExecColor = new System.Windows.Forms.Button();
            this.lblCharBorderSelColor = new System.Windows.Forms.Label();
            this.pnlCharBorderSelColor = new System.Windows.Forms.Panel();
            this.btnCharBorderSelColor = new System.Windows.Forms.Button();
            this.lblCharBorderNormColor = new System.Windows.Forms.Label();
            this.pnlCharBorderNormColor = new System.Windows.Forms.Panel();
            this.btnCharBorderNormColor = new System.Windows.Forms.Button();
            this.grpSetHLColor = new System.Windows.Forms.GroupBox();
            this.grpSetSelHLColor = new System.Windows.Forms.GroupBox();
            this.lblSelTransPercent = new System.Windows.Forms.Label();
            this.cmbSelHLTransparency = new System.Windows.Forms.ComboBox();
            this.lblSelHLTransparency = new System.Windows.Forms.Label();
            this.pnlSelHLColor = new System.Windows.Forms.Panel();
            this.btnSelHLColor = new System.Windows.Forms.Button();
            this.grpSetExecHLColor = new System.Windows.Forms.GroupBox();
            this.lblExecTransPercent = new System.Windows.Forms.Label();
            this.cmbExecHLTransparency = new System.Windows.Forms.ComboBox();
            this.lblExecHLTransparency = new System.Windows.Forms.Label();
            this.pnlExecHLColor = new System.Windows.Forms.Panel();
            this.btnExecHLColor = new System.Windows.Forms.Button();
            this.tabPgDE8UserData = new System.Windows.Forms.TabPage();
            this.btnDEpg8Cancel = new System.Windows.Forms.Button();
            this.btnDEpg8Apply = new System.Windows.Forms.Button();
            this.grpUserData = new System.Windows.Forms.GroupBox();
            this.dtpCreatedOn = new System.Windows.Forms.DateTimePicker();
            this.txtTitle = new System.Windows.Forms.TextBox();
            this.txtMemo = new System.Windows.Forms.TextBox();
            this.lblMemo = new System.Windows.Forms.Label();
            this.txtCreatedBy = new System.Windows.Forms.TextBox();
            this.lblCreatedBy = new System.Windows.Forms.Label();
            this.lblCreatedOn = new System.Windows.Forms.Label();
            this.lblTitleName = new System.Windows.Forms.Label();
            this.tabPgDE9MultiSettings = new System.Windows.Forms.TabPage();
            this.grpAdvancedSettings = new System.Windows.Forms.GroupBox();
            this.btnEnterChpTitleTxt = new System.Windows.Forms.Button();
            this.btnMultiPgBackground = new System.Windows.Forms.Button();
            this.openFileDialog = new System.Windows.Forms.OpenFileDialog();
            this.colorDialog = new System.Windows.Forms.ColorDialog();
            this.tabDetailedEdit.SuspendLayout();
            this.tabPgDE1Background.SuspendLayout();
            this.grpBackground.SuspendLayout();
            this.grpBackgroundImgLayout.SuspendLayout();
            this.tabPgDE2Layout.SuspendLayout();
            this.grpNavBtnLayout.SuspendLayout();
            this.grpBtnLayout.SuspendLayout();
            this.grpNumChpButtons.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.spnNumChpBtnsPerPg)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spnNumChpBtnRows)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spnNumChpBtnCols)).BeginInit();
            this.grpChpBtnLayout.SuspendLayout();
            this.tabPgDE3Thumbnail.SuspendLayout();
            this.grpThumbnail.SuspendLayout();
            this.grpThumbnailSize.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.spnThumbnailHeight)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spnThumbnailWidth)).BeginInit();
            this.grpTNSizeSelect.SuspendLayout();
            this.grpThumbnailFrame.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.spnTNFrameTransparency)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spnTNFrameThickness)).BeginInit();
            this.tabPgDE4ChpText.SuspendLayout();
            this.grpChapterText.SuspendLayout();
            this.grpTextAlignment.SuspendLayout();
            this.grpTextBgImg.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.spnTextBgImgTransparency)).BeginInit();
            this.grpTextBgImgPos.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.spnTextBgImgPosY)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spnTextBgImgPosX)).BeginInit();
            this.tabPgDE5ChpButton.SuspendLayout();
            this.grpChpBtnEntireSetting.SuspendLayout();
            this.grpPBBtnArea.SuspendLayout();
            this.grpChpBtnHL.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.spnChpBtnHLFrmThickness)).BeginInit();
            this.grpUseSpecHLImg.SuspendLayout();
            this.grpChpBtnIndivSetting.SuspendLayout();
            this.grpTNPosition.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.spnThumbnailPosY)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spnThumbnailPosX)).BeginInit();
            this.grpChpTextPos.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.spnChpTextPosX)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spnChpTextPosY)).BeginInit();
            this.tabPgDE6NavButton.SuspendLayout();
            this.grpEnableNavBtns.SuspendLayout();
            this.grpNavBtnPos.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.spnNavBtnPosX)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spnNavBtnPosY)).BeginInit();
            this.grpNavBtnTransparency.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.spnNavBtnTransparency)).BeginInit();
            this.grpNavBtnDesign.SuspendLayout();
            this.tabPgDE7Color.SuspendLayout();
            this.grpTNFrmColor.SuspendLayout();
            this.grpChpTextColor.SuspendLayout();
            this.grpTextColor.SuspendLayout();
            this.grpCharBorderColor.SuspendLayout();
            this.grpSetHLColor.SuspendLayout();
            this.grpSetSelHLColor.SuspendLayout();
            this.grpSetExecHLColor.SuspendLayout();
            this.tabPgDE8UserData.SuspendLayout();
            this.grpUserData.SuspendLayout();
            this.tabPgDE9MultiSettings.SuspendLayout();
            this.grpAdvancedSettings.SuspendLayout();
            this.SuspendLayout();
            // 
            // tabDetailedEdit
            // 
            this.tabDetailedEdit.Alignment = System.Windows.Forms.TabAlignment.Left;
            this.tabDetailedEdit.Controls.Add(this.tabPgDE1Background);
            this.tabDetailedEdit.Controls.Add(this.tabPgDE2Layout);
            this.tabDetailedEdit.Controls.Add(this.tabPgDE3Thumbnail);
            this.tabDetailedEdit.Controls.Add(this.tabPgDE4ChpText);
            this.tabDetailedEdit.Controls.Add(this.tabPgDE5ChpButton);
            this.tabDetailedEdit.Controls.Add(this.tabPgDE6NavButton);
            this.tabDetailedEdit.Controls.Add(this.tabPgDE7Color);
            this.tabDetailedEdit.Controls.Add(this.tabPgDE8UserData);
            this.tabDetailedEdit.Controls.Add(this.tabPgDE9MultiSettings);
            this.tabDetailedEdit.Location = new System.Drawing.Point(0, 0);
            this.tabDetailedEdit.Multiline = true;
            this.tabDetailedEdit.Name = "tabDetailedEdit";
            this.tabDetailedEdit.SelectedIndex = 0;
            this.tabDetailedEdit.Size = new System.Drawing.Size(288, 660);
            this.tabDetailedEdit.TabIndex = 0;
            this.tabDetailedEdit.SelectedIndexChanged += new System.EventHandler(this.Tab_SelectionChanged);
            // 
            // tabPgDE1Background
            // 
            this.tabPgDE1Background.Controls.Add(this.btnDEpg1Cancel);
            this.tabPgDE1Background.Controls.Add(this.btnDEpg1Apply);
            this.tabPgDE1Background.Controls.Add(this.grpBackground);
            this.tabPgDE1Background.Location = new System.Drawing.Point(42, 4);
            this.tabPgDE1Background.Name = "tabPgDE1Background";
            this.tabPgDE1Background.Size = new System.Drawing.Size(242, 652);
            this.tabPgDE1Background.TabIndex = 1;
            this.tabPgDE1Background.Text = "1. Background";
            // 
            // btnDEpg1Cancel
            // 
            this.btnDEpg1Cancel.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.btnDEpg1Cancel.Location = new System.Drawing.Point(158, 328);
            this.btnDEpg1Cancel.Name = "btnDEpg1Cancel";
            this.btnDEpg1Cancel.Size = new System.Drawing.Size(75, NumChapterButtons);
            this.btnDEpg1Cancel.TabIndex = 2;
            this.btnDEpg1Cancel.Tag = "background-det.htm#Cancel";
            this.btnDEpg1Cancel.Text = "&Cancel";
            this.btnDEpg1Cancel.Click += new System.EventHandler(this.P1CancelBtn_Clicked);
            // 
            // btnDEpg1Apply
            // 
            this.btnDEpg1Apply.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.btnDEpg1Apply.Location = new System.Drawing.Point(78, 328);
            this.btnDEpg1Apply.Name = "btnDEpg1Apply";
            this.btnDEpg1Apply.Size = new System.Drawing.Size(75, NumChapterButtons);
            this.btnDEpg1Apply.TabIndex = 1;
            this.btnDEpg1Apply.Tag = "background-det.htm#Apply";
            this.btnDEpg1Apply.Text = "&Apply";
            this.btnDEpg1Apply.Click += new System.EventHandler(this.P1ApplyBtn_Clicked);
            // 
            // grpBackground
            // 
            this.grpBackground.Controls.Add(this.lblBackgroundPreview);
            this.grpBackground.Controls.Add(this.picPreviewBackgroundFile);
            this.grpBackground.Controls.Add(this.lblBackground);
            this.grpBackground.Controls.Add(this.btnBrowseBackgroundFile);
            this.grpBackground.Controls.Add(this.txtBackgroundFileName);
            this.grpBackground.Controls.Add(this.grpBackgroundImgLayout);
            this.grpBackground.Location = new System.Drawing.Point(4, 8);
            this.grpBackground.Name = "grpBackground";
            this.grpBackground.Size = new System.Drawing.Size(232, 304);
            this.grpBackground.TabIndex = 0;
            this.grpBackground.TabStop = false;
            this.grpBackground.Text = "Set Background";
            // 
            // lblBackgroundPreview
            // 
            this.lblBackgroundPreview.Location = new System.Drawing.Point(8, 88);
            this.lblBackgroundPreview.Name = "lblBackgroundPreview";
            this.lblBackgroundPreview.Size = new System.Drawing.Size(72, 17);
            this.lblBackgroundPreview.TabIndex = 3;
            this.lblBackgroundPreview.Text = "Preview";
            this.lblBackgroundPreview.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // picPreviewBackgroundFile
            // 
            this.picPreviewBackgroundFile.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.picPreviewBackgroundFile.Location = new System.Drawing.Point(86, 88);
            this.picPreviewBackgroundFile.Name = "picPreviewBackgroundFile";
            this.picPreviewBackgroundFile.Size = new System.Drawing.Size(136, 104);
            this.picPreviewBackgroundFile.TabIndex = 19;
            this.picPreviewBackgroundFile.TabStop = false;
            // 
            // lblBackground
            // 
            this.lblBackground.Location = new System.Drawing.Point(8, 24);
            this.lblBackground.Name = "lblBackground";
            this.lblBackground.Size = new System.Drawing.Size(216, 22);
            this.lblBackground.TabIndex = 0;
            this.lblBackground.Text = "Select a background image file:";
            // 
            // btnBrowseBackgroundFile
            // 
            this.btnBrowseBackgroundFile.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.btnBrowseBackgroundFile.Location = new System.Drawing.Point(172, 48);
            this.btnBrowseBackgroundFile.Name = "btnBrowseBackgroundFile";
            this.btnBrowseBackgroundFile.Size = new System.Drawing.Size(50, 26);
            this.btnBrowseBackgroundFile.TabIndex = 2;
            this.btnBrowseBackgroundFile.Tag = "background-det.htm#Browse";
            this.btnBrowseBackgroundFile.Text = "Browse";
            this.btnBrowseBackgroundFile.Click += new System.EventHandler(this.BgImgBrowseBtn_Clicked);
            // 
            // txtBackgroundFileName
            // 
            this.txtBackgroundFileName.AutoSize = false;
            this.txtBackgroundFileName.Location = new System.Drawing.Point(8, 48);
            this.txtBackgroundFileName.Name = "txtBackgroundFileName";
            this.txtBackgroundFileName.ReadOnly = true;
            this.txtBackgroundFileName.Size = new System.Drawing.Size(158, 26);
            this.txtBackgroundFileName.TabIndex = 1;
            this.txtBackgroundFileName.TabStop = false;
            this.txtBackgroundFileName.Text = "";
            // 
            // grpBackgroundImgLayout
            // 
            this.grpBackgroundImgLayout.Controls.Add(this.lblBgLayoutFit);
            this.grpBackgroundImgLayout.Controls.Add(this.lblBgLayoutCenter);
            this.grpBackgroundImgLayout.Controls.Add(this.lblBgLayoutTopLeft);
            this.grpBackgroundImgLayout.Controls.Add(this.rdoBgLayoutFit);
            this.grpBackgroundImgLayout.Controls.Add(this.rdoBgLayoutCenter);
            this.grpBackgroundImgLayout.Controls.Add(this.rdoBgLayoutTopLeft);
            this.grpBackgroundImgLayout.Location = new System.Drawing.Point(8, 195);
            this.grpBackgroundImgLayout.Name = "grpBackgroundImgLayout";
            this.grpBackgroundImgLayout.Size = new System.Drawing.Size(216, 96);
            this.grpBackgroundImgLayout.TabIndex = 4;
            this.grpBackgroundImgLayout.TabStop = false;
            this.grpBackgroundImgLayout.Text = "Layout";
            // 
            // lblBgLayoutFit
            // 
            this.lblBgLayoutFit.Location = new System.Drawing.Point(148, 72);
            this.lblBgLayoutFit.Name = "lblBgLayoutFit";
            this.lblBgLayoutFit.Size = new System.Drawing.Size(48, 16);
            this.lblBgLayoutFit.TabIndex = 5;
            this.lblBgLayoutFit.Text = "Fit";
            this.lblBgLayoutFit.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblBgLayoutCenter
            // 
            this.lblBgLayoutCenter.Location = new System.Drawing.Point(84, 72);
            this.lblBgLayoutCenter.Name = "lblBgLayoutCenter";
            this.lblBgLayoutCenter.Size = new System.Drawing.Size(48, 16);
            this.lblBgLayoutCenter.TabIndex = 4;
            this.lblBgLayoutCenter.Text = "Center";
            this.lblBgLayoutCenter.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblBgLayoutTopLeft
            // 
            this.lblBgLayoutTopLeft.Location = new System.Drawing.Point(19, 72);
            this.lblBgLayoutTopLeft.Name = "lblBgLayoutTopLeft";
            this.lblBgLayoutTopLeft.Size = new System.Drawing.Size(48, 16);
            this.lblBgLayoutTopLeft.TabIndex = 3;
            this.lblBgLayoutTopLeft.Text = "Top Left";
            this.lblBgLayoutTopLeft.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // rdoBgLayoutFit
            // 
            this.rdoBgLayoutFit.Appearance = System.Windows.Forms.Appearance.Button;
            this.rdoBgLayoutFit.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("rdoBgLayoutFit.BackgroundImage")));
            this.rdoBgLayoutFit.CheckAlign = System.Drawing.ContentAlignment.TopLeft;
            this.rdoBgLayoutFit.ImageAlign = System.Drawing.ContentAlignment.TopLeft;
            this.rdoBgLayoutFit.Location = new System.Drawing.Point(148, 20);
            this.rdoBgLayoutFit.Name = "rdoBgLayoutFit";
            this.rdoBgLayoutFit.Size = new System.Drawing.Size(49, 49);
            this.rdoBgLayoutFit.TabIndex = 2;
            this.rdoBgLayoutFit.TabStop = true;
            this.rdoBgLayoutFit.Tag = "background-det.htm#Layout";
            this.rdoBgLayoutFit.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.rdoBgLayoutFit.CheckedChanged += new System.EventHandler(this.P1StateChanged);
            // 
            // rdoBgLayoutCenter
            // 
            this.rdoBgLayoutCenter.Appearance = System.Windows.Forms.Appearance.Button;
            this.rdoBgLayoutCenter.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("rdoBgLayoutCenter.BackgroundImage")));
            this.rdoBgLayoutCenter.CheckAlign = System.Drawing.ContentAlignment.TopLeft;
            this.rdoBgLayoutCenter.ImageAlign = System.Drawing.ContentAlignment.TopLeft;
            this.rdoBgLayoutCenter.Location = new System.Drawing.Point(84, 20);
            this.rdoBgLayoutCenter.Name = "rdoBgLayoutCenter";
            this.rdoBgLayoutCenter.Size = new System.Drawing.Size(49, 49);
            this.rdoBgLayoutCenter.TabIndex = 1;
            this.rdoBgLayoutCenter.TabStop = true;
            this.rdoBgLayoutCenter.Tag = "background-det.htm#Layout";
            this.rdoBgLayoutCenter.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.rdoBgLayoutCenter.CheckedChanged += new System.EventHandler(this.P1StateChanged);
            // 
            // rdoBgLayoutTopLeft
            // 
            this.rdoBgLayoutTopLeft.Appearance = System.Windows.Forms.Appearance.Button;
            this.rdoBgLayoutTopLeft.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("rdoBgLayoutTopLeft.BackgroundImage")));
            this.rdoBgLayoutTopLeft.Location = new System.Drawing.Point(19, 20);
            this.rdoBgLayoutTopLeft.Name = "rdoBgLayoutTopLeft";
            this.rdoBgLayoutTopLeft.Size = new System.Drawing.Size(49, 49);
            this.rdoBgLayoutTopLeft.TabIndex = 0;
            this.rdoBgLayoutTopLeft.TabStop = true;
            this.rdoBgLayoutTopLeft.Tag = "background-det.htm#Layout";
            this.rdoBgLayoutTopLeft.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.rdoBgLayoutTopLeft.CheckedChanged += new System.EventHandler(this.P1StateChanged);
            // 
            // tabPgDE2Layout
            // 
            this.tabPgDE2Layout.Controls.Add(this.btnDEpg2Cancel);
            this.tabPgDE2Layout.Controls.Add(this.btnDEpg2Apply);
            this.tabPgDE2Layout.Controls.Add(this.grpNavBtnLayout);
            this.tabPgDE2Layout.Controls.Add(this.grpBtnLayout);
            this.tabPgDE2Layout.Location = new System.Drawing.Point(42, 4);
            this.tabPgDE2Layout.Name = "tabPgDE2Layout";
            this.tabPgDE2Layout.Size = new System.Drawing.Size(242, 652);
            this.tabPgDE2Layout.TabIndex = 12;
            this.tabPgDE2Layout.Text = "2. Layout";
            this.tabPgDE2Layout.Visible = false;
            // 
            // btnDEpg2Cancel
            // 
            this.btnDEpg2Cancel.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.btnDEpg2Cancel.Location = new System.Drawing.Point(158, 584);
            this.btnDEpg2Cancel.Name = "btnDEpg2Cancel";
            this.btnDEpg2Cancel.Size = new System.Drawing.Size(75, NumChapterButtons);
            this.btnDEpg2Cancel.TabIndex = 3;
            this.btnDEpg2Cancel.Text = "&Cancel";
            this.btnDEpg2Cancel.Click += new System.EventHandler(this.P2CancelBtn_Clicked);
            // 
            // btnDEpg2Apply
            // 
            this.btnDEpg2Apply.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.btnDEpg2Apply.Location = new System.Drawing.Point(78, 584);
            this.btnDEpg2Apply.Name = "btnDEpg2Apply";
            this.btnDEpg2Apply.Size = new System.Drawing.Size(75, NumChapterButtons);
            this.btnDEpg2Apply.TabIndex = 2;
            this.btnDEpg2Apply.Text = "&Apply";
            this.btnDEpg2Apply.Click += new System.EventHandler(this.P2ApplyBtn_Clicked);
            // 
            // grpNavBtnLayout
            // 
            this.grpNavBtnLayout.Controls.Add(this.lblLeft);
            this.grpNavBtnLayout.Controls.Add(this.lblRight);
            this.grpNavBtnLayout.Controls.Add(this.lblBottom);
            this.grpNavBtnLayout.Controls.Add(this.lblTop);
            this.grpNavBtnLayout.Controls.Add(this.lblNavBtnLayout);
            this.grpNavBtnLayout.Controls.Add(this.rdoNavBtnLayoutTop2Btm);
            this.grpNavBtnLayout.Controls.Add(this.rdoNavBtnLayoutBtm2Top);
            this.grpNavBtnLayout.Controls.Add(this.rdoNavBtnLayoutRight2Left);
            this.grpNavBtnLayout.Controls.Add(this.rdoNavBtnLayoutLeft2Right);
            this.grpNavBtnLayout.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(128)));
            this.grpNavBtnLayout.Location = new System.Drawing.Point(4, 8);
            this.grpNavBtnLayout.Name = "grpNavBtnLayout";
            this.grpNavBtnLayout.Size = new System.Drawing.Size(232, 288);
            this.grpNavBtnLayout.TabIndex = 0;
            this.grpNavBtnLayout.TabStop = false;
            this.grpNavBtnLayout.Text = "Navigation Button";
            // 
            // lblLeft
            // 
            this.lblLeft.Location = new System.Drawing.Point(19, 261);
            this.lblLeft.Name = "lblLeft";
            this.lblLeft.Size = new System.Drawing.Size(88, 16);
            this.lblLeft.TabIndex = 8;
            this.lblLeft.Text = "Left";
            this.lblLeft.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblRight
            // 
            this.lblRight.Location = new System.Drawing.Point(126, 261);
            this.lblRight.Name = "lblRight";
            this.lblRight.Size = new System.Drawing.Size(88, 16);
            this.lblRight.TabIndex = 7;
            this.lblRight.Text = "Right";
            this.lblRight.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblBottom
            // 
            this.lblBottom.Location = new System.Drawing.Point(126, 146);
            this.lblBottom.Name = "lblBottom";
            this.lblBottom.Size = new System.Drawing.Size(88, 16);
            this.lblBottom.TabIndex = 6;
            this.lblBottom.Text = "Bottom";
            this.lblBottom.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblTop
            // 
            this.lblTop.Location = new System.Drawing.Point(19, 146);
            this.lblTop.Name = "lblTop";
            this.lblTop.Size = new System.Drawing.Size(88, 16);
            this.lblTop.TabIndex = 5;
            this.lblTop.Text = "Top";
            this.lblTop.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblNavBtnLayout
            // 
            this.lblNavBtnLayout.Location = new System.Drawing.Point(20, 24);
            this.lblNavBtnLayout.Name = "lblNavBtnLayout";
            this.lblNavBtnLayout.Size = new System.Drawing.Size(196, 30);
            this.lblNavBtnLayout.TabIndex = 0;
            this.lblNavBtnLayout.Text = "Select layout of page jump buttons:";
            // 
            // rdoNavBtnLayoutTop2Btm
            // 
            this.rdoNavBtnLayoutTop2Btm.Appearance = System.Windows.Forms.Appearance.Button;
            this.rdoNavBtnLayoutTop2Btm.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("rdoNavBtnLayoutTop2Btm.BackgroundImage")));
            this.rdoNavBtnLayoutTop2Btm.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.rdoNavBtnLayoutTop2Btm.ImageAlign = System.Drawing.ContentAlignment.BottomRight;
            this.rdoNavBtnLayoutTop2Btm.ImageIndex = 0;
            this.rdoNavBtnLayoutTop2Btm.ImageList = this.imageListNavBtnLayout;
            this.rdoNavBtnLayoutTop2Btm.Location = new System.Drawing.Point(19, 58);
            this.rdoNavBtnLayoutTop2Btm.Name = "rdoNavBtnLayoutTop2Btm";
            this.rdoNavBtnLayoutTop2Btm.Size = new System.Drawing.Size(88, 88);
            this.rdoNavBtnLayoutTop2Btm.TabIndex = 1;
            this.rdoNavBtnLayoutTop2Btm.Tag = "layout-det.htm#TopToBottom";
            this.rdoNavBtnLayoutTop2Btm.CheckedChanged += new System.EventHandler(this.P2StateChanged);
            // 
            // imageListNavBtnLayout
            // 
            this.imageListNavBtnLayout.ColorDepth = System.Windows.Forms.ColorDepth.Depth24Bit;
            this.imageListNavBtnLayout.ImageSize = new System.Drawing.Size(80, 80);
            this.imageListNavBtnLayout.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageListNavBtnLayout.ImageStream")));
            this.imageListNavBtnLayout.TransparentColor = System.Drawing.Color.Transparent;
            // 
            // rdoNavBtnLayoutBtm2Top
            // 
            this.rdoNavBtnLayoutBtm2Top.Appearance = System.Windows.Forms.Appearance.Button;
            this.rdoNavBtnLayoutBtm2Top.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("rdoNavBtnLayoutBtm2Top.BackgroundImage")));
            this.rdoNavBtnLayoutBtm2Top.Checked = true;
            this.rdoNavBtnLayoutBtm2Top.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.rdoNavBtnLayoutBtm2Top.ImageAlign = System.Drawing.ContentAlignment.BottomRight;
            this.rdoNavBtnLayoutBtm2Top.ImageIndex = 1;
            this.rdoNavBtnLayoutBtm2Top.ImageList = this.imageListNavBtnLayout;
            this.rdoNavBtnLayoutBtm2Top.Location = new System.Drawing.Point(126, 58);
            this.rdoNavBtnLayoutBtm2Top.Name = "rdoNavBtnLayoutBtm2Top";
            this.rdoNavBtnLayoutBtm2Top.Size = new System.Drawing.Size(88, 88);
            this.rdoNavBtnLayoutBtm2Top.TabIndex = 2;
            this.rdoNavBtnLayoutBtm2Top.TabStop = true;
            this.rdoNavBtnLayoutBtm2Top.Tag = "layout-det.htm#BottomToTop";
            this.rdoNavBtnLayoutBtm2Top.CheckedChanged += new System.EventHandler(this.P2StateChanged);
            // 
            // rdoNavBtnLayoutRight2Left
            // 
            this.rdoNavBtnLayoutRight2Left.Appearance = System.Windows.Forms.Appearance.Button;
            this.rdoNavBtnLayoutRight2Left.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("rdoNavBtnLayoutRight2Left.BackgroundImage")));
            this.rdoNavBtnLayoutRight2Left.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.rdoNavBtnLayoutRight2Left.ImageAlign = System.Drawing.ContentAlignment.BottomRight;
            this.rdoNavBtnLayoutRight2Left.ImageIndex = 3;
            this.rdoNavBtnLayoutRight2Left.ImageList = this.imageListNavBtnLayout;
            this.rdoNavBtnLayoutRight2Left.Location = new System.Drawing.Point(126, 172);
            this.rdoNavBtnLayoutRight2Left.Name = "rdoNavBtnLayoutRight2Left";
            this.rdoNavBtnLayoutRight2Left.Size = new System.Drawing.Size(88, 88);
            this.rdoNavBtnLayoutRight2Left.TabIndex = 4;
            this.rdoNavBtnLayoutRight2Left.Tag = "layout-det.htm#RightToLeft";
            this.rdoNavBtnLayoutRight2Left.CheckedChanged += new System.EventHandler(this.P2StateChanged);
            // 
            // rdoNavBtnLayoutLeft2Right
            // 
            this.rdoNavBtnLayoutLeft2Right.Appearance = System.Windows.Forms.Appearance.Button;
            this.rdoNavBtnLayoutLeft2Right.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("rdoNavBtnLayoutLeft2Right.BackgroundImage")));
            this.rdoNavBtnLayoutLeft2Right.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.rdoNavBtnLayoutLeft2Right.ImageAlign = System.Drawing.ContentAlignment.BottomRight;
            this.rdoNavBtnLayoutLeft2Right.ImageIndex = 2;
            this.rdoNavBtnLayoutLeft2Right.ImageList = this.imageListNavBtnLayout;
            this.rdoNavBtnLayoutLeft2Right.Location = new System.Drawing.Point(19, 172);
            this.rdoNavBtnLayoutLeft2Right.Name = "rdoNavBtnLayoutLeft2Right";
            this.rdoNavBtnLayoutLeft2Right.Size = new System.Drawing.Size(88, 88);
            this.rdoNavBtnLayoutLeft2Right.TabIndex = 3;
            this.rdoNavBtnLayoutLeft2Right.Tag = "layout-det.htm#LeftToRight";
            this.rdoNavBtnLayoutLeft2Right.CheckedChanged += new System.EventHandler(this.P2StateChanged);
            // 
            // grpBtnLayout
            // 
            this.grpBtnLayout.Controls.Add(this.grpNumChpButtons);
            this.grpBtnLayout.Controls.Add(this.grpChpBtnLayout);
            this.grpBtnLayout.Location = new System.Drawing.Point(4, 304);
            this.grpBtnLayout.Name = "grpBtnLayout";
            this.grpBtnLayout.Size = new System.Drawing.Size(232, 272);
            this.grpBtnLayout.TabIndex = 1;
            this.grpBtnLayout.TabStop = false;
            this.grpBtnLayout.Text = "Chapter Playback Button";
            // 
            // grpNumChpButtons
            // 
            this.grpNumChpButtons.Controls.Add(this.spnNumChpBtnsPerPg);
            this.grpNumChpButtons.Controls.Add(this.lblColumns);
            this.grpNumChpButtons.Controls.Add(this.lblPerPage);
            this.grpNumChpButtons.Controls.Add(this.lblRows);
            this.grpNumChpButtons.Controls.Add(this.spnNumChpBtnRows);
            this.grpNumChpButtons.Controls.Add(this.spnNumChpBtnCols);
            this.grpNumChpButtons.Location = new System.Drawing.Point(8, 16);
            this.grpNumChpButtons.Name = "grpNumChpButtons";
            this.grpNumChpButtons.Size = new System.Drawing.Size(216, 116);
            this.grpNumChpButtons.TabIndex = 0;
            this.grpNumChpButtons.TabStop = false;
            this.grpNumChpButtons.Text = "Number of buttons";
            // 
            // spnNumChpBtnsPerPg
            // 
            this.spnNumChpBtnsPerPg.Location = new System.Drawing.Point(115, 86);
            this.spnNumChpBtnsPerPg.Maximum = new System.Decimal(new int[] {
																			   NumChapterButtons,
																			   0,
																			   0,
																			   0});
            this.spnNumChpBtnsPerPg.Minimum = new System.Decimal(new int[] {
																			   3,
																			   0,
																			   0,
																			   0});
            this.spnNumChpBtnsPerPg.Name = "spnNumChpBtnsPerPg";
            this.spnNumChpBtnsPerPg.Size = new System.Drawing.Size(40, 20);
            this.spnNumChpBtnsPerPg.TabIndex = 5;
            this.spnNumChpBtnsPerPg.Tag = "layout-det.htm#Buttons";
            this.spnNumChpBtnsPerPg.Value = new System.Decimal(new int[] {
																			 6,
																			 0,
																			 0,
																			 0});
            this.spnNumChpBtnsPerPg.KeyDown += new System.Windows.Forms.KeyEventHandler(this.spnControl_KeyDown);
            this.spnNumChpBtnsPerPg.ValueChanged += new System.EventHandler(this.P2StateChanged);
            this.spnNumChpBtnsPerPg.Leave += new System.EventHandler(this.ValidateOnSpinLeave);
            // 
            // lblColumns
            // 
            this.lblColumns.Location = new System.Drawing.Point(34, 54);
            this.lblColumns.Name = "lblColumns";
            this.lblColumns.Size = new System.Drawing.Size(72, 20);
            this.lblColumns.TabIndex = 2;
            this.lblColumns.Text = "Columns";
            this.lblColumns.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblPerPage
            // 
            this.lblPerPage.Location = new System.Drawing.Point(34, 86);
            this.lblPerPage.Name = "lblPerPage";
            this.lblPerPage.Size = new System.Drawing.Size(72, 20);
            this.lblPerPage.TabIndex = 4;
            this.lblPerPage.Text = "Per page";
            this.lblPerPage.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblRows
            // 
            this.lblRows.Location = new System.Drawing.Point(34, 24);
            this.lblRows.Name = "lblRows";
            this.lblRows.Size = new System.Drawing.Size(72, 20);
            this.lblRows.TabIndex = 0;
            this.lblRows.Text = "Rows";
            this.lblRows.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // spnNumChpBtnRows
            // 
            this.spnNumChpBtnRows.Location = new System.Drawing.Point(115, 24);
            this.spnNumChpBtnRows.Maximum = new System.Decimal(new int[] {
																			 5,
																			 0,
																			 0,
																			 0});
            this.spnNumChpBtnRows.Minimum = new System.Decimal(new int[] {
																			 1,
																			 0,
																			 0,
																			 0});
            this.spnNumChpBtnRows.Name = "spnNumChpBtnRows";
            this.spnNumChpBtnRows.Size = new System.Drawing.Size(40, 20);
            this.spnNumChpBtnRows.TabIndex = 1;
            this.spnNumChpBtnRows.Tag = "layout-det.htm#Buttons";
            this.spnNumChpBtnRows.Value = new System.Decimal(new int[] {
																		   3,
																		   0,
																		   0,
																		   0});
            this.spnNumChpBtnRows.KeyDown += new System.Windows.Forms.KeyEventHandler(this.spnControl_KeyDown);
            this.spnNumChpBtnRows.ValueChanged += new System.EventHandler(this.SetTotalChpBtns);
            this.spnNumChpBtnRows.Leave += new System.EventHandler(this.ValidateOnSpinLeave);
            // 
            // spnNumChpBtnCols
            // 
            this.spnNumChpBtnCols.Location = new System.Drawing.Point(115, 54);
            this.spnNumChpBtnCols.Maximum = new System.Decimal(new int[] {
																			 5,
																			 0,
																			 0,
																			 0});
            this.spnNumChpBtnCols.Minimum = new System.Decimal(new int[] {
																			 1,
																			 0,
																			 0,
																			 0});
            this.spnNumChpBtnCols.Name = "spnNumChpBtnCols";
            this.spnNumChpBtnCols.Size = new System.Drawing.Size(40, 20);
            this.spnNumChpBtnCols.TabIndex = 3;
            this.spnNumChpBtnCols.Tag = "layout-det.htm#Buttons";
            this.spnNumChpBtnCols.Value = new System.Decimal(new int[] {
																		   2,
																		   0,
																		   0,
																		   0});
            this.spnNumChpBtnCols.KeyDown += new System.Windows.Forms.KeyEventHandler(this.spnControl_KeyDown);
            this.spnNumChpBtnCols.ValueChanged += new System.EventHandler(this.SetTotalChpBtns);
            this.spnNumChpBtnCols.Leave += new System.EventHandler(this.ValidateOnSpinLeave);
            // 
            // grpChpBtnLayout
            // 
            this.grpChpBtnLayout.Controls.Add(this.rdoChpBtnLayoutLeft2Right);
            this.grpChpBtnLayout.Controls.Add(this.rdoChpBtnLayoutTop2Btm);
            this.grpChpBtnLayout.Location = new System.Drawing.Point(8, 144);
            this.grpChpBtnLayout.Name = "grpChpBtnLayout";
            this.grpChpBtnLayout.Size = new System.Drawing.Size(216, 120);
            this.grpChpBtnLayout.TabIndex = 1;
            this.grpChpBtnLayout.TabStop = false;
            this.grpChpBtnLayout.Text = "Display Order of Buttons";
            // 
            // rdoChpBtnLayoutLeft2Right
            // 
            this.rdoChpBtnLayoutLeft2Right.Appearance = System.Windows.Forms.Appearance.Button;
            this.rdoChpBtnLayoutLeft2Right.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("rdoChpBtnLayoutLeft2Right.BackgroundImage")));
            this.rdoChpBtnLayoutLeft2Right.Checked = true;
            this.rdoChpBtnLayoutLeft2Right.ImageAlign = System.Drawing.ContentAlignment.BottomRight;
            this.rdoChpBtnLayoutLeft2Right.ImageIndex = 1;
            this.rdoChpBtnLayoutLeft2Right.ImageList = this.imageListChpBtnLayout;
            this.rdoChpBtnLayoutLeft2Right.Location = new System.Drawing.Point(115, 21);
            this.rdoChpBtnLayoutLeft2Right.Name = "rdoChpBtnLayoutLeft2Right";
            this.rdoChpBtnLayoutLeft2Right.Size = new System.Drawing.Size(88, 88);
            this.rdoChpBtnLayoutLeft2Right.TabIndex = 1;
            this.rdoChpBtnLayoutLeft2Right.TabStop = true;
            this.rdoChpBtnLayoutLeft2Right.Tag = "layout-det.htm#CBLayout";
            this.rdoChpBtnLayoutLeft2Right.CheckedChanged += new System.EventHandler(this.P2StateChanged);
            // 
            // imageListChpBtnLayout
            // 
            this.imageListChpBtnLayout.ColorDepth = System.Windows.Forms.ColorDepth.Depth24Bit;
            this.imageListChpBtnLayout.ImageSize = new System.Drawing.Size(80, 80);
            this.imageListChpBtnLayout.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageListChpBtnLayout.ImageStream")));
            this.imageListChpBtnLayout.TransparentColor = System.Drawing.Color.Transparent;
            // 
            // rdoChpBtnLayoutTop2Btm
            // 
            this.rdoChpBtnLayoutTop2Btm.Appearance = System.Windows.Forms.Appearance.Button;
            this.rdoChpBtnLayoutTop2Btm.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("rdoChpBtnLayoutTop2Btm.BackgroundImage")));
            this.rdoChpBtnLayoutTop2Btm.ImageAlign = System.Drawing.ContentAlignment.BottomRight;
            this.rdoChpBtnLayoutTop2Btm.ImageIndex = 0;
            this.rdoChpBtnLayoutTop2Btm.ImageList = this.imageListChpBtnLayout;
            this.rdoChpBtnLayoutTop2Btm.Location = new System.Drawing.Point(13, 21);
            this.rdoChpBtnLayoutTop2Btm.Name = "rdoChpBtnLayoutTop2Btm";
            this.rdoChpBtnLayoutTop2Btm.Size = new System.Drawing.Size(88, 88);
            this.rdoChpBtnLayoutTop2Btm.TabIndex = 0;
            this.rdoChpBtnLayoutTop2Btm.Tag = "layout-det.htm#CBLayout";
            this.rdoChpBtnLayoutTop2Btm.CheckedChanged += new System.EventHandler(this.P2StateChanged);
            this.InitializeComponentPart2();
            this.InitializeComponentPart3();
            this.InitializeComponentPart4();
        }
	}
}
