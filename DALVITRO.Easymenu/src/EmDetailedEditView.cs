/*
 * Holds the fields, fixed button lists and startup loading for a Windows Forms user control that
 * edits a menu document in detail. The constructor builds the designer controls and then fills
 * fixed-size lists with 25 chapter button objects and 9 navigation button objects, so every slot
 * exists before any document is bound. Initialize must be called next with the document. It stores
 * the document and rebuilds the list of default navigation button images from the install folder,
 * keeping a file path and a 35x35 thumbnail at the same index. It then reads the resource text
 * only when the document's resource file loads. LoadImage wraps image loading so that a failing
 * file is traced and returns null instead of throwing.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.IO;
using System.Diagnostics;

namespace DALVITRO.Easymenu {
	/// <summary>
	/// Summary description for EmDetailedEditView.
	/// </summary>
	public partial class EmDetailedEditView : System.Windows.Forms.UserControl {	
		/// <summary>
		/// Slot numbers within the nine navigation buttons: page back is 0 and page next is 1.
		/// </summary>
		private	const int			PageBackIndex				= 0;
		private	const int			PageNextIndex				= 1;
		/// <summary>
		/// The five page jump slots start here and run from 2 to 6, since 2 + MaxPageJumpNum (5) =
		/// 7, the first group jump slot.
		/// </summary>
		private	const int			PageJumpStartIndex			= 2;
		private	const int			MaxPageJumpNum				= 5;
		/// <summary>
		/// Group jump back and next take slots 7 and 8, the last two of the NumNavigationButtons
		/// (9) slots.
		/// </summary>
		private	const int			GrpJmpBackIndex				= 7;
		private	const int			GrpJmpNextIndex				= 8;
		private	const int			NumNavigationButtons		= 9;
		/// <summary>
		/// Sets how many chapter button objects the constructor creates, numbered 0 to 24.
		/// </summary>
		private	const int			NumChapterButtons			= 25;
		/// <summary>
		/// Inclusive pixel bounds that Initialize applies to both the width and the height of each
		/// default navigation button image. An image outside them is discarded.
		/// </summary>
		private	const int			NavBtnMaxSize				= 100;
		private	const int			NavBtnMinSize				= 10;
		private	const int			ScreenRectAdjust			= 3;
		public	bool				tabValuesModified			= false;
		/// <summary>
		/// Null until Initialize runs, so code that reads the document must run after Initialize.
		/// </summary>
		private	EmDocument			document					= null;
		private System.Windows.Forms.TabControl tabDetailedEdit;
		private System.Windows.Forms.TabPage tabPgDE1Background;
		private System.Windows.Forms.Button btnDEpg1Cancel;
		private System.Windows.Forms.Button btnDEpg1Apply;
		private System.Windows.Forms.GroupBox grpBackground;
		private System.Windows.Forms.Label lblBackground;
		private System.Windows.Forms.Button btnBrowseBackgroundFile;
		private System.Windows.Forms.TextBox txtBackgroundFileName;
		private System.Windows.Forms.GroupBox grpBackgroundImgLayout;
		private System.Windows.Forms.Label lblBgLayoutFit;
		private System.Windows.Forms.Label lblBgLayoutCenter;
		private System.Windows.Forms.Label lblBgLayoutTopLeft;
		private System.Windows.Forms.RadioButton rdoBgLayoutFit;
		private System.Windows.Forms.RadioButton rdoBgLayoutCenter;
		private System.Windows.Forms.RadioButton rdoBgLayoutTopLeft;
		private System.Windows.Forms.TabPage tabPgDE2Layout;
		private System.Windows.Forms.Button btnDEpg2Cancel;
		private System.Windows.Forms.Button btnDEpg2Apply;
		private System.Windows.Forms.GroupBox grpNavBtnLayout;
		private System.Windows.Forms.Label lblNavBtnLayout;
		private System.Windows.Forms.RadioButton rdoNavBtnLayoutTop2Btm;
		private System.Windows.Forms.RadioButton rdoNavBtnLayoutBtm2Top;
		private System.Windows.Forms.GroupBox grpBtnLayout;

		private System.Windows.Forms.GroupBox grpNumChpButtons;
		private System.Windows.Forms.NumericUpDown spnNumChpBtnsPerPg;
		private System.Windows.Forms.Label lblColumns;
		private System.Windows.Forms.Label lblPerPage;
		private System.Windows.Forms.Label lblRows;
		private System.Windows.Forms.NumericUpDown spnNumChpBtnRows;
		private System.Windows.Forms.NumericUpDown spnNumChpBtnCols;
		private System.Windows.Forms.GroupBox grpChpBtnLayout;
		private System.Windows.Forms.RadioButton rdoChpBtnLayoutLeft2Right;
		private System.Windows.Forms.RadioButton rdoChpBtnLayoutTop2Btm;
		private System.Windows.Forms.TabPage tabPgDE3Thumbnail;
		private System.Windows.Forms.Button btnDEpg3Cancel;
		private System.Windows.Forms.Button btnDEpg3Apply;
		private System.Windows.Forms.CheckBox chkThumbnail;
		private System.Windows.Forms.GroupBox grpThumbnail;
		private System.Windows.Forms.CheckBox chkThumbnailFrame;
		private System.Windows.Forms.GroupBox grpThumbnailSize;
		private System.Windows.Forms.RadioButton rdoTNSizeSmall;
		private System.Windows.Forms.RadioButton rdoTNSizeMedium;
		private System.Windows.Forms.RadioButton rdoTNSizeLarge;
		private System.Windows.Forms.Label lbl240x180;
		private System.Windows.Forms.Label lbl160x120;
		private System.Windows.Forms.Label lbl80x60;
		private System.Windows.Forms.Label lblHeightInPixels;
		private System.Windows.Forms.Label lblWidthInPixels;
		private System.Windows.Forms.Label lblTNWidth;
		private System.Windows.Forms.Label lblTNHeight;
		private System.Windows.Forms.GroupBox grpThumbnailFrame;
		private System.Windows.Forms.NumericUpDown spnTNFrameThickness;
		private System.Windows.Forms.Label lblThicknessInPixels;
		private System.Windows.Forms.Label lblTNFrameThickness;
		private System.Windows.Forms.Label lblTransInPercentage;
		private System.Windows.Forms.Label lblTNFrameTransparency;
		private System.Windows.Forms.TabPage tabPgDE4ChpText;
		private System.Windows.Forms.CheckBox chkChapterText;
		private System.Windows.Forms.GroupBox grpChapterText;
		private System.Windows.Forms.TabPage tabPgDE5ChpButton;
		private System.Windows.Forms.TabPage tabPgDE6NavButton;
		private System.Windows.Forms.TabPage tabPgDE7Color;
		private System.Windows.Forms.TabPage tabPgDE8UserData;
		private System.Windows.Forms.TabPage tabPgDE9MultiSettings;
		private System.Windows.Forms.Button btnDEpg4Cancel;
		private System.Windows.Forms.Button btnDEpg4Apply;
		private System.Windows.Forms.Button btnDEpg5Cancel;
		private System.Windows.Forms.Button btnDEpg5Apply;
		private System.Windows.Forms.Button btnDEpg6Cancel;
		private System.Windows.Forms.Button btnDEpg6Apply;
		private System.Windows.Forms.Button btnDEpg7Cancel;
		private System.Windows.Forms.Button btnDEpg7Apply;
		private System.Windows.Forms.GroupBox grpTextAlignment;

		private System.Windows.Forms.RadioButton rdoTextAlignRight;
		private System.Windows.Forms.RadioButton rdoTextAlignCenter;
		private System.Windows.Forms.RadioButton rdoTextAlignLeft;

		private System.Windows.Forms.ComboBox cmbNumRows;
		private System.Windows.Forms.Label lblNumRows;
		private System.Windows.Forms.ComboBox cmbNumCharsPerRow;
		private System.Windows.Forms.Label lblNumCharsPerRow;
		private System.Windows.Forms.CheckBox chkTextBgImg;
		private System.Windows.Forms.GroupBox grpTextBgImg;
		private System.Windows.Forms.Label lblPreviewTextBgImg;
		private System.Windows.Forms.PictureBox picPreviewTextBgImg;
		private System.Windows.Forms.GroupBox grpTextBgImgPos;
		private System.Windows.Forms.Label lblTextBgImgPosYinPixels;
		private System.Windows.Forms.Label lblTextBgImgPosXinPixels;
		private System.Windows.Forms.Label lblTextBgImgPosY;
		private System.Windows.Forms.Label lblTextBgImgPosX;
		private System.Windows.Forms.TextBox txtTextBgImgFile;
		private System.Windows.Forms.Button btnBrowseTextBgImgFile;
		private System.Windows.Forms.Label lblTextTransInPercent;
		private System.Windows.Forms.Label lblTextBgImgTransparency;

		private System.Windows.Forms.GroupBox grpChpBtnEntireSetting;
		private System.Windows.Forms.GroupBox grpPBBtnArea;
		private System.Windows.Forms.Label lblPBBtnAreaBoth;
		private System.Windows.Forms.Label lblPBBtnAreaTxt;
		private System.Windows.Forms.Label lblPBBtnAreaTN;
		private System.Windows.Forms.RadioButton rdoPBBtnAreaBoth;
		private System.Windows.Forms.RadioButton rdoPBBtnAreaTxt;
		private System.Windows.Forms.RadioButton rdoPBBtnAreaTN;

		private System.Windows.Forms.GroupBox grpChpBtnHL;
		private System.Windows.Forms.CheckBox chkChpBtnHLImg;
		private System.Windows.Forms.CheckBox chkChpBtnHLFrm;
		private System.Windows.Forms.NumericUpDown spnChpBtnHLFrmThickness;
		private System.Windows.Forms.Label lblChpBtnHLFrmThickness;
		private System.Windows.Forms.Label lblHLFrmTkInPixels;
		private System.Windows.Forms.Label lblHLImgLayoutTopLeft;
		private System.Windows.Forms.RadioButton rdoHLImgLayoutFit;
		private System.Windows.Forms.RadioButton rdoHLImgLayoutCenter;
		private System.Windows.Forms.RadioButton rdoHLImgLayoutTopLeft;
		private System.Windows.Forms.Label lblPreviewChpBtnHLImg;
		private System.Windows.Forms.PictureBox picPreviewChpBtnHLImg;
		private System.Windows.Forms.TextBox txtChpBtnHLImgFile;
		private System.Windows.Forms.Button btnBrowseChpBtnHLImgFile;
		private System.Windows.Forms.Label lblHLImgLayoutFit;
		private System.Windows.Forms.Label lblHLImgLayoutCenter;

		private System.Windows.Forms.GroupBox grpChpBtnIndivSetting;
		private System.Windows.Forms.ComboBox cmbChpBtnID;
		private System.Windows.Forms.Label lblChpBtnID;
		private System.Windows.Forms.GroupBox grpTNPosition;
		private System.Windows.Forms.Label lblTNPosY;
		private System.Windows.Forms.Label lblTNPosX;
		private System.Windows.Forms.GroupBox grpChpTextPos;
		private System.Windows.Forms.Label lblChpTextPosX;
		private System.Windows.Forms.Label lblChpTextPosY;
		
		private System.Windows.Forms.GroupBox grpEnableNavBtns;
		private System.Windows.Forms.ComboBox cmbNumPgGrpCtrl;
		private System.Windows.Forms.CheckBox chkPageControl;
		private System.Windows.Forms.CheckBox chkPageGrpControl;
		private System.Windows.Forms.NumericUpDown spnNavBtnPosX;
		private System.Windows.Forms.Label lblNavBtnID;
		private System.Windows.Forms.ComboBox cmbNavBtnID;
		private System.Windows.Forms.Label lblNavBtnPosX;
		private System.Windows.Forms.Label lblNavBtnPosY;
		private System.Windows.Forms.NumericUpDown spnNavBtnPosY;
		private System.Windows.Forms.GroupBox grpNavBtnTransparency;
		private System.Windows.Forms.ComboBox cmbSelNavBtnGrpType;		
		
		private System.Windows.Forms.GroupBox grpNavBtnDesign;	
		private System.Windows.Forms.PictureBox picPreviewNavBtnImg;
		private System.Windows.Forms.CheckBox chkNavBtnUseSpecImg;
		private System.Windows.Forms.TextBox txtNavBtnImgFile;
		private System.Windows.Forms.Button btnBrowseNavBtnImgFile;
		private System.Windows.Forms.ListView lstNavBtnDefaultImages;
		private System.Windows.Forms.ComboBox cmbSelNavBtnType;

		private System.Windows.Forms.CheckBox chkNavBtnUseHLImg;
		private System.Windows.Forms.TextBox txtNavBtnHLImgFile;
		private System.Windows.Forms.Button btnBrowseNavBtnHLImgFile;
		private System.Windows.Forms.PictureBox picPreviewNavBtnHLImg;

		private System.Windows.Forms.GroupBox grpSetHLColor;
		private System.Windows.Forms.GroupBox grpSetSelHLColor;
		private System.Windows.Forms.ComboBox cmbSelHLTransparency;
		private System.Windows.Forms.Label lblSelHLTransparency;
		private System.Windows.Forms.Panel pnlSelHLColor;
		private System.Windows.Forms.Button btnSelHLColor;
		private System.Windows.Forms.GroupBox grpSetExecHLColor;
		private System.Windows.Forms.ComboBox cmbExecHLTransparency;
		private System.Windows.Forms.Label lblExecHLTransparency;
		private System.Windows.Forms.Panel pnlExecHLColor;
		private System.Windows.Forms.Button btnExecHLColor;

		private System.Windows.Forms.Panel pnlTNFrmColor;
		private System.Windows.Forms.Button btnTNFrmColor;
		
		private System.Windows.Forms.GroupBox grpChpTextColor;
		private System.Windows.Forms.Label lblChpTextExecColor;
		private System.Windows.Forms.Panel pnlChpTextExecColor;
		private System.Windows.Forms.Button btnChpTextExecColor;
		private System.Windows.Forms.Label lblChpTextSelColor;
		private System.Windows.Forms.Panel pnlChpTextSelColor;
		private System.Windows.Forms.Label lblChpTextNormColor;
		private System.Windows.Forms.Panel pnlChpTextNormColor;
		private System.Windows.Forms.Button btnChpTextNormColor;

		private System.Windows.Forms.GroupBox grpCharBorderColor;
		private System.Windows.Forms.Label lblCharBorderExecColor;
		private System.Windows.Forms.Panel pnlCharBorderExecColor;
		private System.Windows.Forms.Button btnCharBorderExecColor;
		private System.Windows.Forms.Label lblCharBorderSelColor;
		private System.Windows.Forms.Panel pnlCharBorderSelColor;
		private System.Windows.Forms.Button btnCharBorderSelColor;
		private System.Windows.Forms.Label lblCharBorderNormColor;
		private System.Windows.Forms.Panel pnlCharBorderNormColor;
		private System.Windows.Forms.Button btnCharBorderNormColor;
		
		private System.Windows.Forms.GroupBox grpUserData;
		private System.Windows.Forms.DateTimePicker dtpCreatedOn;
		private System.Windows.Forms.TextBox txtTitle;
		private System.Windows.Forms.TextBox txtMemo;
		private System.Windows.Forms.Label lblMemo;
		private System.Windows.Forms.TextBox txtCreatedBy;
		private System.Windows.Forms.Label lblCreatedBy;
		private System.Windows.Forms.Label lblCreatedOn;
		private System.Windows.Forms.Label lblTitleName;
		
		private System.Windows.Forms.GroupBox grpAdvancedSettings;
		private System.Windows.Forms.Button btnEnterChpTitleTxt;
		private System.Windows.Forms.Button btnMultiPgBackground;

		private System.Windows.Forms.GroupBox grpTNSizeSelect;
		private System.Windows.Forms.GroupBox grpUseSpecHLImg;
		private System.Windows.Forms.GroupBox grpNavBtnPos;
		private System.Windows.Forms.GroupBox grpTextColor;
		private System.Windows.Forms.Label lblBackgroundPreview;
		private System.Windows.Forms.PictureBox picPreviewBackgroundFile;

		private System.Windows.Forms.Label lblNavButtonPrevImg;
		private System.Windows.Forms.Label lblNavButtonHLPrevImg;
		private System.Windows.Forms.GroupBox grpTNFrmColor;
		private System.Windows.Forms.Label lblTNFrmColor;
		
		private System.Windows.Forms.NumericUpDown spnThumbnailWidth;
		private System.Windows.Forms.NumericUpDown spnThumbnailPosX;
		private System.Windows.Forms.NumericUpDown spnThumbnailPosY;
		private System.Windows.Forms.NumericUpDown spnChpTextPosY;
		private System.Windows.Forms.NumericUpDown spnChpTextPosX;
		private System.Windows.Forms.NumericUpDown spnTNFrameTransparency;
		private System.Windows.Forms.NumericUpDown spnThumbnailHeight;
		private System.Windows.Forms.NumericUpDown spnNavBtnTransparency;
		private System.Windows.Forms.NumericUpDown spnTextBgImgPosX;
		private System.Windows.Forms.NumericUpDown spnTextBgImgPosY;
		private System.Windows.Forms.NumericUpDown spnTextBgImgTransparency;
		private System.Windows.Forms.ColorDialog colorDialog;
		private System.Windows.Forms.Label lblTextBgImgLayoutTopLeft;
		private System.Windows.Forms.RadioButton rdoTextBgImgLayoutFit;
		private System.Windows.Forms.RadioButton rdoTextBgImgLayoutCenter;
		private System.Windows.Forms.RadioButton rdoTextBgImgLayoutTopLeft;
		private System.Windows.Forms.Label lblTextBgImgLayoutFit;
		private System.Windows.Forms.Label lblTextBgImgLayoutCenter;
		private System.Windows.Forms.RadioButton rdoNavBtnLayoutRight2Left;
		private System.Windows.Forms.RadioButton rdoNavBtnLayoutLeft2Right;
		private System.Windows.Forms.Button btnDEpg8Cancel;
		private System.Windows.Forms.Button btnDEpg8Apply;
		private System.Windows.Forms.ImageList imageListNavBtnLayout;
		private System.Windows.Forms.ImageList imageListChpBtnLayout;
		private System.Windows.Forms.Button btnChpTextSelColor;
        /// <summary>
        /// Holds the 35x35 thumbnails shown in lstNavBtnDefaultImages. Entry i is the thumbnail of
        /// the file at ButtonFileNames[i].
        /// </summary>
        private System.Windows.Forms.ImageList         ButtonImages;
		/// <summary>
		/// Full paths of the accepted default images, in the same order as ButtonImages. Adding to
		/// one without the other would pair list items with the wrong file.
		/// </summary>
		private System.Collections.ArrayList			ButtonFileNames;
		/// <summary>
		/// Always holds NumChapterButtons entries after construction, each a separate
		/// EmChapterButton instance.
		/// </summary>
		private System.Collections.ArrayList			DEChapterButtons;
		/// <summary>
		/// Always holds NumNavigationButtons entries, each a separate instance. The slot constants
		/// above all fall inside its 0 to 8 range.
		/// </summary>
		private	System.Collections.ArrayList			DENavigationButtons;
		private System.Windows.Forms.OpenFileDialog openFileDialog;

		private	string				DEPageJumpCurrentFile		= null;
		/// <summary>
		/// Three group captions, held in the order shown here.
		/// </summary>
		private string[]			NavBtnGroupNames			= new string[3]{"Page Control Buttons","Group Jump Buttons",
																			"Page Jump Buttons"};
		/// <summary>
		/// Six button captions for nine slots: the five page jump slots are not each given their
		/// own entry here.
		/// </summary>
		private string[]			NavBtnNames					= new string[6]{"Page Back",  "Page Next", "Group Jump Back",
																			"Group Jump Next",  "Page Jump", "Page Jump (Current)"};
		private	int					NavBtnComboIndex			= 0;
		private	int					NavBtnTypeComboIndex		= 0;
		private	int					NavBtnGrpTypeComboIndex		= 0;
		private	int					ChpBtnComboIndex			= 0;
		private Label lblNavBtnTransInPercent;
		private Label lblTop;
		private Label lblBottom;
		private Label lblRight;
		private Label lblLeft;
		/// <summary>
		/// Built once from the install path when the control is constructed, so a later change to
		/// the install path is not seen. Initialize scans this folder.
		/// </summary>
		private	string				DENavigationButtonFolder	= Path.Combine(EmConfiguration.GetInstalledPath(), 
																"NAVbuttons");
		private	string				DENavigationButtonHighlightFolder	= Path.Combine(EmConfiguration.GetInstalledPath(), 
																"Highlights", "NAVbuttons");
		private	int					tabIndex					= 0;
		private bool				raiseSelectionChanged		= true;
		private bool				tabSelChangeError			= false;
		private bool				tnSizeChanged				= false;
		private	bool				setPageCtrlPosition			= false;
		private	bool				setPageGrpCtrlPosition		= false;
		private	bool				totalPageJumpBtnsChanged	= false;
		private	bool				navBtnImageIndexChange		= true;
		private	bool				buttonIdChange				= false;
		private bool				changeImage					= true;
		private	bool				changeHighlight				= true;
		private	bool				reset						= false;
		private System.Windows.Forms.Label lblSelTransPercent;
		private System.Windows.Forms.Label lblExecTransPercent;
		private System.Windows.Forms.CheckBox chkChpBtnNumDisp;
		private System.Windows.Forms.Label lblNumPgJmpBtns;
		private SelectionChangedEventHandler selectionChangedHandler;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components;
		#region Constructor/Dispose
		/// <summary>
		/// The constructor
		/// </summary>
		public EmDetailedEditView() {
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();

			// These collections are created after InitializeComponent and before any document
			// exists, so Initialize can clear and refill them.
			ButtonFileNames	= new ArrayList();
			ButtonImages	= new ImageList();
			DEChapterButtons		= new ArrayList();
			DENavigationButtons		= new ArrayList();
			// Both loops fill their lists with fresh objects, so every chapter and navigation slot
			// can be indexed right after construction.
			int cnt = 0;
			for(cnt = 0; cnt < NumChapterButtons; cnt++) {
				DEChapterButtons.Add(new EmChapterButton());
			}
			for(cnt = 0; cnt < NumNavigationButtons; cnt++) {
				DENavigationButtons.Add(new EmNavigationButton());
			}
			// Set before any image is added. It matches the 35x35 size that Initialize passes to
			// ResizeImage, so thumbnails are not scaled a second time.
			ButtonImages.ImageSize = new System.Drawing.Size(35,35);
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing ) {
			// Designer components are released only on an explicit dispose. A finalizer call skips
			// them, and the base dispose runs in both cases.
			if( disposing ) {
				if(components != null) {
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}
		#endregion
		/// <summary>
		/// Binds the view to the document, loads the default
		/// navigation button images and reads the resource text.
		/// </summary>
		/// <param name="document"></param>
		public void Initialize(EmDocument document) {
			// Rebinds the view. Calling Initialize again replaces the document and rebuilds the
			// image list from scratch.
			this.document = document;
			// With RestoreDirectory false, the dialog does not put the process's current directory
			// back after the user picks a file.
			openFileDialog.RestoreDirectory = false;

			// Clears all three lists together so a second Initialize neither duplicates entries
			// nor leaves image indexes out of step with items.
			ButtonImages.Images.Clear();
			ButtonFileNames.Clear();
			lstNavBtnDefaultImages.Items.Clear();
			// If the folder is missing, the scan is skipped, the list view ends up empty and no
			// exception is raised.
			DirectoryInfo directory = new DirectoryInfo(DENavigationButtonFolder);
			if (directory.Exists) {
				// Every file is read whatever its extension. Any file whose load throws is dropped
				// by the null check below.
				FileInfo[] files = directory.GetFiles();
				// 全ファイル取得しているが本来はbmpだけ取得した方が良いかもしれない
				foreach(FileInfo file in files)	{
					// 画像をロード
					Bitmap bitmap = LoadImage(file.FullName);
					// A null bitmap means LoadImage caught a failure and already traced it, so the
					// file is skipped quietly.
					if (bitmap != null) {
						// ナビゲーションボタンの大きさチェック
						if (bitmap.Size.Height >= NavBtnMinSize && bitmap.Size.Width >= NavBtnMinSize
							&& bitmap.Size.Height <= NavBtnMaxSize && bitmap.Size.Width <= NavBtnMaxSize) {
							// OKだったらリストに登録
							string str = file.FullName;
							// The bounds check above is inclusive. A 10x100 image passes, but a
							// 120x40 image fails because its width exceeds NavBtnMaxSize (100).
							// The path and the thumbnail are added in the same step to keep their
							// indexes paired.
							ButtonFileNames.Add(str);
							// Only a resized 35x35 copy goes into the image list, drawn using
							// Color.White.
							ButtonImages.Images.Add(EmImage.ResizeImage(bitmap, 35, 35, Color.White, true));
						} else {
							// A rejected bitmap is stored nowhere, so it is disposed here to free
							// its image handle.
							bitmap.Dispose();
						}
					}
				}
			}
			// The image list is attached before any items are added, so each item's image index
			// resolves against the freshly filled ButtonImages.
			lstNavBtnDefaultImages.LargeImageList = ButtonImages;
			for(int cnt = 0; cnt < ButtonFileNames.Count; cnt++) {
				// The item shows only the file name and uses image index cnt. This is correct
				// because ButtonImages and ButtonFileNames were filled in the same order. The full
				// path stays in ButtonFileNames at that same index.
				ListViewItem item = new ListViewItem(Path.GetFileName((string)ButtonFileNames[cnt]),cnt);
				lstNavBtnDefaultImages.Items.Add(item);
			}
			// リソースファイル(ヘッダ情報が書かれているファイル)読み込み
			if(document.LoadResourceFile() == true ) {
				// Runs only when LoadResourceFile returns true. Otherwise no resource text is
				// read, and the controls keep whatever values they already hold.
				LoadResourceText();
			}
		}
		/// <summary>
		/// The very start of the the view when the start menu is 
		/// loaded.
		/// </summary>
		public void SelectFirstTab() {
			// Moves the tab control to its first tab, the background page.
			this.tabDetailedEdit.SelectedIndex = 0;
		}
		/// <summary>
		/// Used to verify that an image can be loaded, or else it
		/// fails.
		/// </summary>
		/// <param name="imageFile"></param>
		/// <returns></returns>
		private Bitmap LoadImage(String imageFile) {
			// Callers must check for null: every exception from EmImage.Load is caught, so a bad
			// or unreadable file never stops the caller's loop.
			Bitmap  image = null;

			try {
				// 画像の情報読込
				image = EmImage.Load(imageFile);
			} catch (Exception e) {
				// The trace entry joins the exception message, the stack trace and a fixed tag so
				// the failing load can be found in the log.
				EmMainWindow.WriteTrace(e.Message + e.StackTrace + " DetailedEdit : Load Image failed");
				image = null;
			}
			// Returns the loaded bitmap, or null after a failure. The caller takes ownership and
			// must dispose a bitmap it does not keep.
			return image;
		}
	}
}
