/*
 * Main form of the menu-template editor. It enforces a single running instance, builds the shared
 * document and its wizard, edit and detailed-edit views, and routes menu items and toolbar buttons
 * to the same handlers. The document is the state everything shares: views get it through
 * Initialize and stay in step through its events. The form switches between Wizard and Edit mode
 * by enabling commands and swapping which side-panel view is visible. New, Open, Save, Save As and
 * closing the window all refuse while the detailed view holds uncommitted tab values, then ask
 * SaveOpenTemplate whether the current template may be dropped; status and message texts come from
 * the document's resource file before the embedded table.
 */
using System;
using System.Drawing;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;
using System.Diagnostics;
using System.Runtime.InteropServices;
using System.IO;


namespace DALVITRO.Easymenu
{
	/// <summary>
	/// Keeps the open, named and view-mode flags that the file commands consult, and owns the views
	/// it creates in the constructor.
	/// </summary>
	public class EmMainWindow : System.Windows.Forms.Form
	{
		private System.Windows.Forms.MenuItem viewObjectId;
		private System.Windows.Forms.MenuItem viewSafetyZone;
		private System.Windows.Forms.MenuItem viewHighlight;
		private System.Windows.Forms.MenuItem highlightSelection;
		private System.Windows.Forms.MenuItem highlightExecution;
		private System.Windows.Forms.MenuItem viewPreview;
		private System.Windows.Forms.MenuItem fileSaveAs;
		private System.Windows.Forms.MenuItem exit;
		private System.Windows.Forms.MenuItem fileSave;
		private System.Windows.Forms.ToolBarButton toolBarBtnExecutionHighlight;
		private System.Windows.Forms.ToolBarButton toolBarBtnSelectionHighlight;
		private System.Windows.Forms.ToolBarButton toolBarBtnPreview;
		private System.Windows.Forms.MenuItem fileNew;
		private System.Windows.Forms.MenuItem fileOpen;
		private System.Windows.Forms.ToolBarButton toolBarBtnSafetyZone;
		private System.Windows.Forms.ToolBarButton toolBarBtnObjectId;
		private System.Windows.Forms.ToolBarButton toolBarBtnSeparator1;
		private System.Windows.Forms.ToolBarButton toolBarBtnUpload;
		private System.Windows.Forms.ToolBarButton toolBarBtnNew;
		private System.Windows.Forms.ToolBarButton toolBarBtnOpen;
		private System.Windows.Forms.ToolBarButton toolBarBtnSave;
		private System.Windows.Forms.ToolBarButton toolBarBtnEdlTransfer;
		private System.Windows.Forms.ToolBarButton toolBarBtnSeparator4;
		private System.Windows.Forms.MainMenu mainMenu;
		private System.Windows.Forms.ToolBarButton toolBarBtnDownload;
		private System.Windows.Forms.ToolBarButton toolBarBtnSeparator2;
		private System.Windows.Forms.ToolBar mainToolBar;
		private System.Windows.Forms.MenuItem previewChapter;
		private System.Windows.Forms.MenuItem previewTitle;
		private System.Windows.Forms.MenuItem download;
		private System.Windows.Forms.MenuItem upload;
		private System.Windows.Forms.MenuItem helpContents;
		private System.Windows.Forms.MenuItem helpAbout;
		private System.Windows.Forms.MenuItem toolMaintenance;
		private System.Windows.Forms.MenuItem toolStartEdlTransfer;
		private System.Windows.Forms.MenuItem toolOption;
		private System.Windows.Forms.Panel pnlTabViews;
		private System.Windows.Forms.Panel pnlEditView;
		private System.Windows.Forms.MenuItem fileSeperator2;
		private System.Windows.Forms.MenuItem fileSeperator1;
		private System.Windows.Forms.MenuItem mnuView;
		private System.Windows.Forms.MenuItem mnuFile;
		private System.Windows.Forms.MenuItem mnuTool;
		private System.Windows.Forms.MenuItem mnuHelp;
		public System.Windows.Forms.ImageList imageList2;
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.MenuItem viewSequence;

		/// <summary>
		/// Relative path handed to Help.ShowHelp by both the table-of-contents item and
		/// ShowHelpTopic, so the help file is found relative to the process's working location.
		/// </summary>
		public const string HelpFile = "UsersGuide\\index.htm";
		/// <summary>
		/// Embedded message table used by DisplayErrorMessage and SetStatus only when the
		/// document's resource file is missing or has no text for a key.
		/// </summary>
		public System.Resources.ResourceManager ErrResourceMgr;
		/// <summary>
		/// Static so WriteTrace can be called from anywhere; it stays null until InitilaizeTrace
		/// runs, and WriteTrace swallows the resulting exception, so earlier trace calls are
		/// silently dropped.
		/// </summary>
		public static System.Diagnostics.BooleanSwitch Traceswitch;

		/// <summary>
		/// Win32 structures definitions.
		/// </summary>
		public struct PointWin32 
		{  
			public int x;  
			public int y; 
		} 

		/// <summary>
		/// Explicit offsets lay the four ints out as the Win32 RECT that PtInRect reads by
		/// reference: left, top, right, bottom at 0, 4, 8 and 12 bytes.
		/// </summary>
		[StructLayout(LayoutKind.Explicit)]
		public struct RectWin32 
		{   
			[FieldOffset(0)] public int left;  
			[FieldOffset(4)] public int top;  
			[FieldOffset(8)] public int right; 
			[FieldOffset(12)] public int bottom; 
		} 
		/// <summary>
		/// Win32 functions definitions
		/// </summary>

		//Find the main window in case it's already running... 
		[DllImport("user32.dll", EntryPoint = "SwitchToThisWindow")]
		public static extern void SwitchToThisWindow(System.IntPtr hWnd,bool fAltTab);

		//Check if the mouse pointer is on a toolbar button... 
		[DllImport("user32.dll", EntryPoint = "PtInRect", CallingConvention = CallingConvention.StdCall)] 
		public extern static bool PtInRect(ref RectWin32 r, PointWin32 p);

		/// <summary>
		/// WndProc intercepts only the close message, so every route to closing the window passes
		/// through its save checks.
		/// </summary>
		internal enum WindowsMessage
		{
			WmClose = 0x0010,
		}

		/// <summary>
		/// Values are used as indexes into mainToolBar.Buttons, so their order must match the
		/// AddRange order in InitializeComponent; Separator3 sits where toolBarBtnSeparator4 is.
		/// Reordering either list silently rewires clicks, status texts and enabling.
		/// </summary>
		public enum ToolbarButtons
		{
			New,
			Open,
			Save,
			Separator1,
			Upload,
			Download,
			Separator2,
			Edl,
			Separator3,
			ViewobjectId,
			ViewSafetyZone,
			HighlightSelection,
			HighlightExecution,
			Preview,
			Overlap,
			Sequence
		}
		
		/// <summary>
		/// Selected by SetViewMode and read by SaveOpenTemplate to decide whether to ask about
		/// proceeding (Wizard) or about saving (Edit).
		/// </summary>
		public enum ViewMode
		{
			Wizard = 0, Edit = 1, Preview = 2
		}

		public EmConfiguration config = null;
		public EmDocument document = null;
		public EmEditView editView = null;
		public EmDetailedEditView detEditView = null;
		public EmWizardView wizardView = null;
		public EmPreview preview = null;

		private EmMainWindow.ViewMode viewmode;
		/// <summary>
		/// Set when a template is started or opened and cleared when the user discards it; together
		/// with document.DocumentModified it decides whether SaveOpenTemplate prompts at all.
		/// </summary>
		private bool IsTemplateOpen;
		
		/// <summary>
		/// Makes the startup sequence in EmMainWindow_Activated run only on the first activation.
		/// </summary>
		private bool showFlashDlg = true;
		private System.Windows.Forms.StatusBar statBar;
		private System.Windows.Forms.ToolBarButton toolBarBtnOverlap;
		private System.Windows.Forms.MenuItem viewOverlap;
		private System.Windows.Forms.ToolBarButton toolBarBtnSequence;

		/// <summary>
		/// False for an untitled template, which makes SaveTemplate ask for a location; Save As
		/// clears it temporarily to force that dialog.
		/// </summary>
		private bool isCurrentTemplateNamed;

		/// <summary>
		/// Write-only switch that keeps the Save menu item and the Save toolbar button in the same
		/// enabled state.
		/// </summary>
		public bool SaveButtonEnabled
		{
			set{fileSave.Enabled = mainToolBar.Buttons[(int)EmMainWindow.ToolbarButtons.Save].Enabled = value;}
		}
		/// <summary>
		/// Order matters here: the document must exist and know this window before the views are
		/// initialized with it, and the event handlers are wired last, once every view exists.
		/// </summary>
		public EmMainWindow()
		{
			InitializeComponent();
			// Created before anything else so DisplayErrorMessage and SetStatus always have a
			// fallback message table.
			ErrResourceMgr = new System.Resources.ResourceManager("EasyMenu.Messages", GetType().Assembly);
			
			InitilaizeTrace();
			
			config = new EmConfiguration();
			// Loads the stored settings; the configured address is later passed to the upload,
			// download and EDL transfer dialogs, and the settings are saved again when the window
			// closes.
			config.Open();

			document = new EmDocument();
			document.SetMainWindow(this);
			// Binding the document to the window before ResetDocument lets the document reach the
			// form (for example SetStatus) while it resets.
			document.ResetDocument();

			wizardView = new EmWizardView();
			// The wizard and the detailed edit view share pnlTabViews and are never both visible;
			// SetViewMode toggles them with Show and Hide.
			this.pnlTabViews.Controls.Add(wizardView);

			editView = new EmEditView();
			this.pnlEditView.Controls.Add(editView);

			detEditView = new EmDetailedEditView();
			this.pnlTabViews.Controls.Add(detEditView);			
			// Designer texts stay unchanged when the resource file cannot be loaded.
			if(document.LoadResourceFile())
			{
				LoadResourceText();
			}
			InitilaizeViews();
			// The window starts showing the wizard; Edit mode is entered only after opening a
			// template or finishing the wizard.
			detEditView.Hide();
			wizardView.Show();

			ConnectEventHandlers();
		}
		/// <summary>
		/// Sets up tracing: the BooleanSwitch named TraceEnabled gates every WriteTrace call, and a
		/// listener writes to myTraceLog.txt in the current directory.
		/// </summary>
		private void InitilaizeTrace()
		{
			try
			{
				Traceswitch = new BooleanSwitch("TraceEnabled", "Entire Application");
				// Append keeps an existing log file and adds to its end instead of failing, and
				// creates it on first run.
				FileStream tmpFileStream = new FileStream("myTraceLog.txt", FileMode.Append);
				TextWriterTraceListener writer = new TextWriterTraceListener(tmpFileStream); 
				System.Diagnostics.Trace.Listeners.Add(writer);
				EmMainWindow.WriteTrace("Starting Application");
			}
			catch(Exception exc)
			{
				// A failure is reported to the user only when tracing was requested through the
				// switch; it is always passed to WriteTrace.
				if(Traceswitch.Enabled)
				{
					DisplayErrorMessage("TraceInitFailed", System.Windows.Forms.MessageBoxIcon.Information, MessageBoxButtons.OK);
				}
				EmMainWindow.WriteTrace(exc.Message + exc.StackTrace + "  InitializeTrace failed");
			}
		}
		/// <summary>
		/// Replaces the designer's menu captions, submenu captions and toolbar tooltips with texts
		/// from the document's resource file, one key per control.
		/// </summary>
		private void LoadResourceText()
		{
			string resourceString = "";
			
			// Each lookup overrides the designer text only when a non-empty string comes back; for
			// example, if the MENU section has no FileMenu entry, the caption stays "&File".
			if((resourceString = document.GetResourceString("MainWindow/MENU", "FileMenu")) != "")
			{
				this.mnuFile.Text = resourceString;
			}
			if((resourceString =document.GetResourceString("MainWindow/MENU", "ViewMenu")) != "")
			{
				this.mnuView.Text = resourceString;
			}
			if((resourceString =document.GetResourceString("MainWindow/MENU", "ToolMenu")) != "")
			{
				this.mnuTool.Text = resourceString;
			}
			if((resourceString =document.GetResourceString("MainWindow/MENU", "HelpMenu")) != "")
			{
				this.mnuHelp.Text = resourceString;
			}
			if((resourceString =document.GetResourceString("MainWindow/MENUITEM", "FileNew")) != "")
			{
				this.fileNew.Text = resourceString;
			}
			if((resourceString =document.GetResourceString("MainWindow/MENUITEM", "FileOpen")) != "")
			{
				this.fileOpen.Text = resourceString;
			}
			if((resourceString =document.GetResourceString("MainWindow/MENUITEM", "FileSave")) != "")
			{
				this.fileSave.Text = resourceString;
			}
			if((resourceString =document.GetResourceString("MainWindow/MENUITEM", "FileSaveAs")) != "")
			{
				this.fileSaveAs.Text = resourceString;
			}
			if((resourceString =document.GetResourceString("MainWindow/MENUITEM", "Exit")) != "")
			{
				this.exit.Text = resourceString;
			}
			if((resourceString =document.GetResourceString("MainWindow/MENUITEM", "ViewObjectID")) != "")
			{
				this.viewObjectId.Text = resourceString;
			}
			if((resourceString =document.GetResourceString("MainWindow/MENUITEM", "ViewSafetyZone")) != "")
			{
				this.viewSafetyZone.Text = resourceString;
			}
			if((resourceString =document.GetResourceString("MainWindow/MENUITEM", "ViewHighlight")) != "")
			{
				this.viewHighlight.Text = resourceString;
			}
			if((resourceString =document.GetResourceString("MainWindow/MENUITEM", "ViewPreview")) != "")
			{
				this.viewPreview.Text = resourceString;
			}
			if((resourceString =document.GetResourceString("MainWindow/MENUITEM", "ViewOverlap")) != "")
			{
				this.viewOverlap.Text = resourceString;
			}
			if((resourceString =document.GetResourceString("MainWindow/MENUITEM", "ViewSequence")) != "")
			{
				this.viewSequence.Text = resourceString;
			}
			if((resourceString =document.GetResourceString("MainWindow/MENUITEM", "Maintenance")) != "")
			{
				this.toolMaintenance.Text = resourceString;
			}
			if((resourceString =document.GetResourceString("MainWindow/MENUITEM", "StartEDL")) != "")
			{
				this.toolStartEdlTransfer.Text = resourceString;
			}
			if((resourceString =document.GetResourceString("MainWindow/MENUITEM", "Option")) != "")
			{
				this.toolOption.Text = resourceString;
			}
			if((resourceString =document.GetResourceString("MainWindow/MENUITEM", "HelpContents")) != "")
			{
				this.helpContents.Text = resourceString;
			}
			if((resourceString =document.GetResourceString("MainWindow/MENUITEM", "About")) != "")
			{
				this.helpAbout.Text = resourceString;
			}
			if((resourceString =document.GetResourceString("MainWindow/SUBMENUITEM", "HighlightSelection")) != "")
			{
				this.highlightSelection.Text = resourceString;
			}
			if((resourceString =document.GetResourceString("MainWindow/SUBMENUITEM", "HighlightExecution")) != "")
			{
				this.highlightExecution.Text = resourceString;
			}
			if((resourceString =document.GetResourceString("MainWindow/SUBMENUITEM", "PreviewChapter")) != "")
			{
				this.previewChapter.Text = resourceString;
			}
			if((resourceString =document.GetResourceString("MainWindow/SUBMENUITEM", "PreviewTitle")) != "")
			{
				this.previewTitle.Text = resourceString;
			}
			if((resourceString =document.GetResourceString("MainWindow/SUBMENUITEM", "Download")) != "")
			{
				this.download.Text = resourceString;
			}
			if((resourceString =document.GetResourceString("MainWindow/SUBMENUITEM", "Upload")) != "")
			{
				this.upload.Text = resourceString;
			}
			// Tooltips come from the TOOLTIP section and apply to toolbar buttons, separate from
			// the menu captions above.
			if((resourceString =document.GetResourceString("MainWindow/TOOLTIP", "FileNew")) != "")
			{
				this.toolBarBtnNew.ToolTipText = resourceString;
			}
			if((resourceString =document.GetResourceString("MainWindow/TOOLTIP", "FileOpen")) != "")
			{
				this.toolBarBtnOpen.ToolTipText = resourceString;
			}
			if((resourceString =document.GetResourceString("MainWindow/TOOLTIP", "FileSave")) != "")
			{
				this.toolBarBtnSave.ToolTipText = resourceString;
			}
			if((resourceString =document.GetResourceString("MainWindow/TOOLTIP", "Upload")) != "")
			{
				this.toolBarBtnUpload.ToolTipText = resourceString;
			}
			if((resourceString =document.GetResourceString("MainWindow/TOOLTIP", "Download")) != "")
			{
				this.toolBarBtnDownload.ToolTipText = resourceString;
			}
			if((resourceString =document.GetResourceString("MainWindow/TOOLTIP", "EDLTransfer")) != "")
			{
				this.toolBarBtnEdlTransfer.ToolTipText = resourceString;
			}
			if((resourceString =document.GetResourceString("MainWindow/TOOLTIP", "ObjectId")) != "")
			{
				this.toolBarBtnObjectId.ToolTipText = resourceString;
			}
			if((resourceString =document.GetResourceString("MainWindow/TOOLTIP", "SafetyZone")) != "")
			{
				this.toolBarBtnSafetyZone.ToolTipText = resourceString;
			}
			if((resourceString =document.GetResourceString("MainWindow/TOOLTIP", "SelectionHighlight")) != "")
			{
				this.toolBarBtnSelectionHighlight.ToolTipText = resourceString;
			}
			if((resourceString =document.GetResourceString("MainWindow/TOOLTIP", "ExecutionHighlight")) != "")
			{
				this.toolBarBtnExecutionHighlight.ToolTipText = resourceString;
			}
			if((resourceString =document.GetResourceString("MainWindow/TOOLTIP", "Preview")) != "")
			{
				this.toolBarBtnPreview.ToolTipText = resourceString;
			}
			if((resourceString =document.GetResourceString("MainWindow/TOOLTIP", "Overlap")) != "")
			{
				this.toolBarBtnOverlap.ToolTipText = resourceString;
			}
			if((resourceString =document.GetResourceString("MainWindow/TOOLTIP", "Sequence")) != "")
			{
				this.toolBarBtnSequence.ToolTipText = resourceString;
			}
		}
		/// <summary>
		/// For example, template name "Menu1" gives the title "Menu1 - Easymenu"; new templates
		/// pass "Untitled".
		/// </summary>
		private void SetCaption(string fileName)
		{
			this.Text = fileName + " - Easymenu";
		}
		
		/// <summary>
		/// Writes only when the switch is on, and swallows every exception (including a null switch
		/// before initialization), so tracing can never break the caller.
		/// </summary>
		public static void WriteTrace(string traceString)
		{
			try
			{
				if(Traceswitch.Enabled)
				{
					System.Diagnostics.Trace.WriteLine(traceString);
				}
			}
			catch(Exception )
			{
			}
		}
		
		/// <summary>
		/// Hands the single document to all three views; the constructor calls it after the views
		/// are created and optionally relabelled.
		/// </summary>
		public void InitilaizeViews()
		{
			editView.Initialize(document);
			detEditView.Initialize(document);
			wizardView.Initialize(document);
		}
		/// <summary>
		/// Clear and update events from the document fan out to the views, and selection changes
		/// flow both ways between the edit view and the detailed edit view so the two stay in sync.
		/// </summary>
		private void ConnectEventHandlers()
		{
			document.ClearEvent += new ClearDocumentEventHandler(wizardView.OnClearEvent);
			document.ClearEvent += new ClearDocumentEventHandler(editView.OnClearEvent);
			document.UpdateEvent += new UpdateViewEventHandler(editView.OnUpdate);
			document.UpdateEvent += new UpdateViewEventHandler(detEditView.UpdateView);
			document.WizardFinishedEvent += new WizardFinishedEventHandler(detEditView.OnWizardFinished);
			editView.SelectionChanged += new SelectionChangedEventHandler(detEditView.OnSelectionChanged);
			detEditView.SelectionChanged += new SelectionChangedEventHandler(editView.OnDetailedEditSelectionChanged);
		}
		 
		
		
		#region Windows Form Designer generated code
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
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

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(EmMainWindow));
			this.mnuView = new System.Windows.Forms.MenuItem();
			this.viewObjectId = new System.Windows.Forms.MenuItem();
			this.viewSafetyZone = new System.Windows.Forms.MenuItem();
			this.viewHighlight = new System.Windows.Forms.MenuItem();
			this.highlightSelection = new System.Windows.Forms.MenuItem();
			this.highlightExecution = new System.Windows.Forms.MenuItem();
			this.viewPreview = new System.Windows.Forms.MenuItem();
			this.previewChapter = new System.Windows.Forms.MenuItem();
			this.previewTitle = new System.Windows.Forms.MenuItem();
			this.viewSequence = new System.Windows.Forms.MenuItem();
			this.viewOverlap = new System.Windows.Forms.MenuItem();
			this.fileSaveAs = new System.Windows.Forms.MenuItem();
			this.fileSeperator2 = new System.Windows.Forms.MenuItem();
			this.exit = new System.Windows.Forms.MenuItem();
			this.fileSave = new System.Windows.Forms.MenuItem();
			this.toolBarBtnExecutionHighlight = new System.Windows.Forms.ToolBarButton();
			this.pnlTabViews = new System.Windows.Forms.Panel();
			this.toolBarBtnSelectionHighlight = new System.Windows.Forms.ToolBarButton();
			this.toolBarBtnPreview = new System.Windows.Forms.ToolBarButton();
			this.statBar = new System.Windows.Forms.StatusBar();
			this.pnlEditView = new System.Windows.Forms.Panel();
			this.fileNew = new System.Windows.Forms.MenuItem();
			this.fileOpen = new System.Windows.Forms.MenuItem();
			this.fileSeperator1 = new System.Windows.Forms.MenuItem();
			this.toolBarBtnSafetyZone = new System.Windows.Forms.ToolBarButton();
			this.toolBarBtnObjectId = new System.Windows.Forms.ToolBarButton();
			this.mnuFile = new System.Windows.Forms.MenuItem();
			this.mnuTool = new System.Windows.Forms.MenuItem();
			this.toolMaintenance = new System.Windows.Forms.MenuItem();
			this.download = new System.Windows.Forms.MenuItem();
			this.upload = new System.Windows.Forms.MenuItem();
			this.toolStartEdlTransfer = new System.Windows.Forms.MenuItem();
			this.toolOption = new System.Windows.Forms.MenuItem();
			this.toolBarBtnSeparator1 = new System.Windows.Forms.ToolBarButton();
			this.toolBarBtnUpload = new System.Windows.Forms.ToolBarButton();
			this.toolBarBtnNew = new System.Windows.Forms.ToolBarButton();
			this.toolBarBtnOpen = new System.Windows.Forms.ToolBarButton();
			this.toolBarBtnSave = new System.Windows.Forms.ToolBarButton();
			this.toolBarBtnEdlTransfer = new System.Windows.Forms.ToolBarButton();
			this.toolBarBtnSeparator4 = new System.Windows.Forms.ToolBarButton();
			this.mainMenu = new System.Windows.Forms.MainMenu();
			this.mnuHelp = new System.Windows.Forms.MenuItem();
			this.helpContents = new System.Windows.Forms.MenuItem();
			this.helpAbout = new System.Windows.Forms.MenuItem();
			this.toolBarBtnDownload = new System.Windows.Forms.ToolBarButton();
			this.toolBarBtnSeparator2 = new System.Windows.Forms.ToolBarButton();
			this.mainToolBar = new System.Windows.Forms.ToolBar();
			this.toolBarBtnOverlap = new System.Windows.Forms.ToolBarButton();
			this.toolBarBtnSequence = new System.Windows.Forms.ToolBarButton();
			this.imageList2 = new System.Windows.Forms.ImageList(this.components);
			this.SuspendLayout();
			// 
			// mnuView
			// 
			this.mnuView.Index = 1;
			this.mnuView.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
																					this.viewObjectId,
																					this.viewSafetyZone,
																					this.viewHighlight,
																					this.viewPreview,
																					this.viewSequence,
																					this.viewOverlap});
			this.mnuView.Text = "&View";
			this.mnuView.Select += new System.EventHandler(this.mnuView_Select);
			// 
			// viewObjectId
			// 
			this.viewObjectId.Index = 0;
			this.viewObjectId.Text = "&Object IDs";
			this.viewObjectId.Click += new System.EventHandler(this.viewObjectId_Click);
			this.viewObjectId.Select += new System.EventHandler(this.viewObjectId_Select);
			// 
			// viewSafetyZone
			// 
			this.viewSafetyZone.Index = 1;
			this.viewSafetyZone.Text = "&Safety Zone";
			this.viewSafetyZone.Click += new System.EventHandler(this.viewSafetyZone_Click);
			this.viewSafetyZone.Select += new System.EventHandler(this.viewSafetyZone_Select);
			// 
			// viewHighlight
			// 
			this.viewHighlight.Index = 2;
			this.viewHighlight.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
																						   this.highlightSelection,
																						   this.highlightExecution});
			this.viewHighlight.Text = "&Highlights";
			this.viewHighlight.Select += new System.EventHandler(this.viewHighlight_Select);
			// 
			// highlightSelection
			// 
			this.highlightSelection.Index = 0;
			this.highlightSelection.Text = "&Selection";
			this.highlightSelection.Click += new System.EventHandler(this.highlightSelection_Click);
			this.highlightSelection.Select += new System.EventHandler(this.highlightSelection_Select);
			// 
			// highlightExecution
			// 
			this.highlightExecution.Index = 1;
			this.highlightExecution.Text = "&Execution";
			this.highlightExecution.Click += new System.EventHandler(this.highlightExecution_Click);
			this.highlightExecution.Select += new System.EventHandler(this.highlightExecution_Select);
			// 
			// viewPreview
			// 
			this.viewPreview.Index = 3;
			this.viewPreview.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
																						this.previewChapter,
																						this.previewTitle});
			this.viewPreview.Text = "&Preview ";
			this.viewPreview.Select += new System.EventHandler(this.viewPreview_Select);
			// 
			// previewChapter
			// 
			this.previewChapter.Index = 0;
			this.previewChapter.Shortcut = System.Windows.Forms.Shortcut.CtrlShiftC;
			this.previewChapter.Text = "&Chapter";
			this.previewChapter.Click += new System.EventHandler(this.previewChapter_Click);
			this.previewChapter.Select += new System.EventHandler(this.previewChapter_Select);
			// 
			// previewTitle
			// 
			this.previewTitle.Index = 1;
			this.previewTitle.Shortcut = System.Windows.Forms.Shortcut.CtrlShiftT;
			this.previewTitle.Text = "&Title";
			this.previewTitle.Click += new System.EventHandler(this.previewTitle_Click);
			this.previewTitle.Select += new System.EventHandler(this.previewTitle_Select);
			// 
			// viewSequence
			// 
			this.viewSequence.Index = 4;
			this.viewSequence.Text = "Highlight S&equence";
			this.viewSequence.Click += new System.EventHandler(this.viewSequence_Click);
			this.viewSequence.Select += new System.EventHandler(this.viewSequence_Select);
			// 
			// viewOverlap
			// 
			this.viewOverlap.Index = 5;
			this.viewOverlap.Text = "Over&laps";
			this.viewOverlap.Click += new System.EventHandler(this.viewOverlap_Click);
			this.viewOverlap.Select += new System.EventHandler(this.viewOverlap_Select);
			// 
			// fileSaveAs
			// 
			this.fileSaveAs.Index = 4;
			this.fileSaveAs.Text = "Save &As";
			this.fileSaveAs.Click += new System.EventHandler(this.fileSaveAs_Click);
			this.fileSaveAs.Select += new System.EventHandler(this.fileSaveAs_Select);
			// 
			// fileSeperator2
			// 
			this.fileSeperator2.Index = 5;
			this.fileSeperator2.Text = "-";
			// 
			// exit
			// 
			this.exit.Index = 6;
			this.exit.Text = "E&xit";
			this.exit.Click += new System.EventHandler(this.exit_Click);
			this.exit.Select += new System.EventHandler(this.exit_Select);
			// 
			// fileSave
			// 
			this.fileSave.Index = 3;
			this.fileSave.Shortcut = System.Windows.Forms.Shortcut.CtrlS;
			this.fileSave.Text = "&Save";
			this.fileSave.Click += new System.EventHandler(this.fileSave_Click);
			this.fileSave.Select += new System.EventHandler(this.fileSave_Select);
			// 
			// toolBarBtnExecutionHighlight
			// 
			this.toolBarBtnExecutionHighlight.ImageIndex = 11;
			this.toolBarBtnExecutionHighlight.Style = System.Windows.Forms.ToolBarButtonStyle.ToggleButton;
			this.toolBarBtnExecutionHighlight.ToolTipText = "View Execution Highlights";
			// 
			// pnlTabViews
			// 
			this.pnlTabViews.Location = new System.Drawing.Point(0, 32);
			this.pnlTabViews.Name = "pnlTabViews";
			this.pnlTabViews.Size = new System.Drawing.Size(288, 660);
			this.pnlTabViews.TabIndex = 7;
			// 
			// toolBarBtnSelectionHighlight
			// 
			this.toolBarBtnSelectionHighlight.ImageIndex = 10;
			this.toolBarBtnSelectionHighlight.Style = System.Windows.Forms.ToolBarButtonStyle.ToggleButton;
			this.toolBarBtnSelectionHighlight.ToolTipText = "View Selection Highlights";
			// 
			// toolBarBtnPreview
			// 
			this.toolBarBtnPreview.ImageIndex = 12;
			this.toolBarBtnPreview.ToolTipText = "Preview (4:3)";
			// 
			// statBar
			// 
			this.statBar.Location = new System.Drawing.Point(0, 691);
			this.statBar.Name = "statBar";
			this.statBar.SizingGrip = false;
			this.statBar.Size = new System.Drawing.Size(1018, 24);
			this.statBar.TabIndex = 6;
			// 
			// pnlEditView
			// 
			this.pnlEditView.Location = new System.Drawing.Point(293, 32);
			this.pnlEditView.Name = "pnlEditView";
			this.pnlEditView.Size = new System.Drawing.Size(720, 680);
			this.pnlEditView.TabIndex = 8;
			// 
			// fileNew
			// 
			this.fileNew.Index = 0;
			this.fileNew.Shortcut = System.Windows.Forms.Shortcut.CtrlN;
			this.fileNew.Text = "&New";
			this.fileNew.Click += new System.EventHandler(this.fileNew_Click);
			this.fileNew.Select += new System.EventHandler(this.fileNew_Select);
			// 
			// fileOpen
			// 
			this.fileOpen.Index = 1;
			this.fileOpen.Shortcut = System.Windows.Forms.Shortcut.CtrlO;
			this.fileOpen.Text = "&Open";
			this.fileOpen.Click += new System.EventHandler(this.fileOpen_Click);
			this.fileOpen.Select += new System.EventHandler(this.fileOpen_Select);
			// 
			// fileSeperator1
			// 
			this.fileSeperator1.Index = 2;
			this.fileSeperator1.Text = "-";
			// 
			// toolBarBtnSafetyZone
			// 
			this.toolBarBtnSafetyZone.ImageIndex = 9;
			this.toolBarBtnSafetyZone.Style = System.Windows.Forms.ToolBarButtonStyle.ToggleButton;
			this.toolBarBtnSafetyZone.ToolTipText = "View Safety Zone";
			// 
			// toolBarBtnObjectId
			// 
			this.toolBarBtnObjectId.ImageIndex = 8;
			this.toolBarBtnObjectId.Style = System.Windows.Forms.ToolBarButtonStyle.ToggleButton;
			this.toolBarBtnObjectId.ToolTipText = "View Object IDs";
			// 
			// mnuFile
			// 
			this.mnuFile.Index = 0;
			this.mnuFile.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
																					 this.fileNew,
																					 this.fileOpen,
																					 this.fileSeperator1,
																					 this.fileSave,
																					 this.fileSaveAs,
																					 this.fileSeperator2,
																					 this.exit});
			this.mnuFile.Text = "&File";
			this.mnuFile.Select += new System.EventHandler(this.mnuFile_Select);
			// 
			// mnuTool
			// 
			this.mnuTool.Index = 2;
			this.mnuTool.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
																					 this.toolMaintenance,
																					 this.toolStartEdlTransfer,
																					 this.toolOption});
			this.mnuTool.Text = "&Tools";
			this.mnuTool.Select += new System.EventHandler(this.mnuTool_Select);
			// 
			// toolMaintenance
			// 
			this.toolMaintenance.Index = 0;
			this.toolMaintenance.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
																							this.download,
																							this.upload});
			this.toolMaintenance.Text = "&Maintenance";
			this.toolMaintenance.Select += new System.EventHandler(this.toolMaintenance_Select);
			// 
			// download
			// 
			this.download.Index = 0;
			this.download.Text = "&Download";
			this.download.Click += new System.EventHandler(this.download_Click);
			this.download.Select += new System.EventHandler(this.download_Select);
			// 
			// upload
			// 
			this.upload.Index = 1;
			this.upload.Text = "&Upload";
			this.upload.Click += new System.EventHandler(this.upload_Click);
			this.upload.Select += new System.EventHandler(this.upload_Select);
			// 
			// toolStartEdlTransfer
			// 
			this.toolStartEdlTransfer.Index = 1;
			this.toolStartEdlTransfer.Text = "&EDL Transfer";
			this.toolStartEdlTransfer.Click += new System.EventHandler(this.toolStartEdlTransfer_Click);
			this.toolStartEdlTransfer.Select += new System.EventHandler(this.toolStartEdlTransfer_Select);
			// 
			// toolOption
			// 
			this.toolOption.Index = 2;
			this.toolOption.Text = "&Options";
			this.toolOption.Click += new System.EventHandler(this.toolOption_Click);
			this.toolOption.Select += new System.EventHandler(this.toolOption_Select);
			// 
			// toolBarBtnSeparator1
			// 
			this.toolBarBtnSeparator1.Style = System.Windows.Forms.ToolBarButtonStyle.Separator;
			// 
			// toolBarBtnUpload
			// 
			this.toolBarBtnUpload.ImageIndex = 5;
			this.toolBarBtnUpload.ToolTipText = "Upload";
			// 
			// toolBarBtnNew
			// 
			this.toolBarBtnNew.ImageIndex = 1;
			this.toolBarBtnNew.ToolTipText = "New";
			// 
			// toolBarBtnOpen
			// 
			this.toolBarBtnOpen.ImageIndex = 2;
			this.toolBarBtnOpen.ToolTipText = "Open";
			// 
			// toolBarBtnSave
			// 
			this.toolBarBtnSave.ImageIndex = 3;
			this.toolBarBtnSave.ToolTipText = "Save";
			// 
			// toolBarBtnEdlTransfer
			// 
			this.toolBarBtnEdlTransfer.ImageIndex = 7;
			this.toolBarBtnEdlTransfer.ToolTipText = "EDL Transfer";
			// 
			// toolBarBtnSeparator4
			// 
			this.toolBarBtnSeparator4.Style = System.Windows.Forms.ToolBarButtonStyle.Separator;
			// 
			// mainMenu
			// 
			this.mainMenu.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
																					 this.mnuFile,
																					 this.mnuView,
																					 this.mnuTool,
																					 this.mnuHelp});
			// 
			// mnuHelp
			// 
			this.mnuHelp.Index = 3;
			this.mnuHelp.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
																					 this.helpContents,
																					 this.helpAbout});
			this.mnuHelp.Text = "&Help";
			this.mnuHelp.Select += new System.EventHandler(this.mnuHelp_Select);
			// 
			// helpContents
			// 
			this.helpContents.Index = 0;
			this.helpContents.Shortcut = System.Windows.Forms.Shortcut.AltF1;
			this.helpContents.Text = "&User\'s Guide";
			this.helpContents.Click += new System.EventHandler(this.helpContents_Click);
			this.helpContents.Select += new System.EventHandler(this.helpContents_Select);
			// 
			// helpAbout
			// 
			this.helpAbout.Index = 1;
			this.helpAbout.Text = "&Version Info";
			this.helpAbout.Click += new System.EventHandler(this.helpAbout_Click);
			this.helpAbout.Select += new System.EventHandler(this.helpAbout_Select);
			// 
			// toolBarBtnDownload
			// 
			this.toolBarBtnDownload.ImageIndex = 6;
			this.toolBarBtnDownload.ToolTipText = "Download";
			// 
			// toolBarBtnSeparator2
			// 
			this.toolBarBtnSeparator2.Style = System.Windows.Forms.ToolBarButtonStyle.Separator;
			// 
			// mainToolBar
			// 
			this.mainToolBar.Appearance = System.Windows.Forms.ToolBarAppearance.Flat;
			this.mainToolBar.Buttons.AddRange(new System.Windows.Forms.ToolBarButton[] {
																						   this.toolBarBtnNew,
																						   this.toolBarBtnOpen,
																						   this.toolBarBtnSave,
																						   this.toolBarBtnSeparator1,
																						   this.toolBarBtnUpload,
																						   this.toolBarBtnDownload,
																						   this.toolBarBtnSeparator2,
																						   this.toolBarBtnEdlTransfer,
																						   this.toolBarBtnSeparator4,
																						   this.toolBarBtnObjectId,
																						   this.toolBarBtnSafetyZone,
																						   this.toolBarBtnSelectionHighlight,
																						   this.toolBarBtnExecutionHighlight,
																						   this.toolBarBtnPreview,
																						   this.toolBarBtnOverlap,
																						   this.toolBarBtnSequence});
			this.mainToolBar.DropDownArrows = true;
			this.mainToolBar.ImageList = this.imageList2;
			this.mainToolBar.Location = new System.Drawing.Point(0, 0);
			this.mainToolBar.Name = "mainToolBar";
			this.mainToolBar.ShowToolTips = true;
			this.mainToolBar.Size = new System.Drawing.Size(1018, 28);
			this.mainToolBar.TabIndex = 5;
			this.mainToolBar.ButtonClick += new System.Windows.Forms.ToolBarButtonClickEventHandler(this.mainToolBar_ButtonClick);
			this.mainToolBar.MouseDown += new System.Windows.Forms.MouseEventHandler(this.mainToolBar_MouseDown);
			this.mainToolBar.MouseUp += new System.Windows.Forms.MouseEventHandler(this.mainToolBar_MouseUp);
			// 
			// toolBarBtnOverlap
			// 
			this.toolBarBtnOverlap.ImageIndex = 13;
			this.toolBarBtnOverlap.Style = System.Windows.Forms.ToolBarButtonStyle.ToggleButton;
			this.toolBarBtnOverlap.ToolTipText = "Show Overlaps";
			// 
			// toolBarBtnSequence
			// 
			this.toolBarBtnSequence.ImageIndex = 14;
			this.toolBarBtnSequence.Style = System.Windows.Forms.ToolBarButtonStyle.ToggleButton;
			this.toolBarBtnSequence.ToolTipText = "Show Sequence";
			// 
			// imageList2
			// 
			this.imageList2.ImageSize = new System.Drawing.Size(16, 16);
			this.imageList2.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList2.ImageStream")));
			this.imageList2.TransparentColor = System.Drawing.Color.White;
			// 
			// EmMainWindow
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(1018, 715);
			this.Controls.Add(this.statBar);
			this.Controls.Add(this.pnlEditView);
			this.Controls.Add(this.mainToolBar);
			this.Controls.Add(this.pnlTabViews);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MaximizeBox = false;
			this.Menu = this.mainMenu;
			this.Name = "EmMainWindow";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "Easymenu";
			this.Activated += new System.EventHandler(this.EmMainWindow_Activated);
			this.MenuComplete += new System.EventHandler(this.EmMainWindow_MenuComplete);
			this.ResumeLayout(false);

		}
		#endregion

		/// <summary>
		/// The main entry point for the application.
		/// </summary>
		[STAThread]
		static void Main() 
		{
			// The process list includes this process, so a count above one means another copy is
			// already running.
			Process [] localByName = Process.GetProcessesByName("Easymenu");
			Process p = Process.GetCurrentProcess();

			if(localByName.Length > 1)
			{
				for(int i = 0; i < localByName.Length; i++)
				{
					if(localByName[i].Id != p.Id)
					{
						// Brings the other instance's window forward and then exits, so only one
						// editor runs at a time.
						SwitchToThisWindow(localByName[i].MainWindowHandle, false);
					}
				}
				return;
			}
			else
			{
				// Runs the message loop on this STA thread until the main form closes.
				Application.Run(new EmMainWindow());
			}
		}

		/// <summary>
		/// Stores the mode, then resets every view toggle through DisableEnabledViewOptions before
		/// enabling or disabling the commands for that mode, so no highlight, overlap or ID display
		/// survives a mode change.
		/// </summary>
		public void SetViewMode(EmMainWindow.ViewMode viewMode)
		{
			viewmode = viewMode;

			switch(viewMode)
			{
				case EmMainWindow.ViewMode.Wizard :
					// Wizard mode turns off saving, preview and all edit-view display commands,
					// because the layout is not editable until the wizard finishes.
					DisableEnabledViewOptions();
					fileSave.Enabled=false;
					fileSaveAs.Enabled=false;
					viewHighlight.Enabled = false;
					highlightSelection.Enabled = false;
					highlightExecution.Enabled = false;
					viewSequence.Enabled = false;
					viewObjectId.Enabled = false;
					previewChapter.Checked = false;
					previewTitle.Checked = false;
					previewChapter.Enabled = false;
					previewTitle.Enabled = false;
					viewPreview.Enabled = false;
					viewOverlap.Enabled = false;
					mainToolBar.Buttons[(int)EmMainWindow.ToolbarButtons.Save].Enabled = false;
					mainToolBar.Buttons[(int)EmMainWindow.ToolbarButtons.ViewobjectId].Enabled = false;
					mainToolBar.Buttons[(int)EmMainWindow.ToolbarButtons.HighlightSelection].Enabled = false;
					mainToolBar.Buttons[(int)EmMainWindow.ToolbarButtons.HighlightExecution].Enabled = false;
					mainToolBar.Buttons[(int)EmMainWindow.ToolbarButtons.Preview].Enabled = false;
					mainToolBar.Buttons[(int)EmMainWindow.ToolbarButtons.Sequence].Enabled = false;
					mainToolBar.Buttons[(int)EmMainWindow.ToolbarButtons.Overlap].Enabled = false;
					detEditView.Hide();
					// Returning the hidden detailed view to its first tab means it opens there the
					// next time Edit mode shows it.
					detEditView.SelectFirstTab();
					wizardView.Show();
					editView.Enabled = false;
					break;
				case EmMainWindow.ViewMode.Edit :
					DisableEnabledViewOptions();
					fileSave.Enabled=true;
					fileSaveAs.Enabled=true;
					highlightSelection.Enabled = true;
					highlightExecution.Enabled = true;
					viewHighlight.Enabled = true;
					viewSequence.Enabled = true;
					viewObjectId.Enabled = true;
					viewPreview.Enabled = true;
					previewChapter.Enabled = true;
					// Chapter is the preview that is checked by default when entering Edit mode;
					// the title preview is enabled but unchecked.
					previewChapter.Checked = true;
					previewTitle.Enabled = true;
					viewOverlap.Enabled = true;
					mainToolBar.Buttons[(int)EmMainWindow.ToolbarButtons.Save].Enabled = true;
					mainToolBar.Buttons[(int)EmMainWindow.ToolbarButtons.ViewobjectId].Enabled = true;
					mainToolBar.Buttons[(int)EmMainWindow.ToolbarButtons.HighlightSelection].Enabled = true;
					mainToolBar.Buttons[(int)EmMainWindow.ToolbarButtons.HighlightExecution].Enabled = true;
					mainToolBar.Buttons[(int)EmMainWindow.ToolbarButtons.Preview].Enabled = true;
					mainToolBar.Buttons[(int)EmMainWindow.ToolbarButtons.Sequence].Enabled = true;
					mainToolBar.Buttons[(int)EmMainWindow.ToolbarButtons.Overlap].Enabled = true;
					wizardView.Hide();
					detEditView.Show();
					// The edit view accepts input only in Edit mode.
					editView.Enabled = true;
					break;
				default:
					break;

			}
		}

		public EmMainWindow.ViewMode GetViewMode()
		{
			return viewmode;
		}
		/// <summary>
		/// Clears and disables the highlight, overlap and object-ID commands and turns off sequence
		/// display, leaving the edit view in normal drawing mode; the safety-zone setting is
		/// deliberately untouched and survives mode changes.
		/// </summary>
		private void DisableEnabledViewOptions()
		{
			// Painting is suspended so the edit view is not redrawn after each of the property
			// changes below.
			editView.EnablePaint(false);
			
			if(highlightSelection.Checked)
				highlightSelection.Checked = false;

			if(highlightExecution.Checked)
				highlightExecution.Checked = false;

			highlightSelection.Enabled = false;
			highlightExecution.Enabled = false;
			viewHighlight.Enabled = false;
			toolBarBtnExecutionHighlight.Pushed = false;
			toolBarBtnSelectionHighlight.Pushed = false;
			toolBarBtnOverlap.Pushed = false;
			toolBarBtnOverlap.Enabled = false;
			viewOverlap.Checked = false;
			viewOverlap.Enabled = false;
			// Normal mode matches the cleared highlight toggles above, so the menu, the toolbar
			// and the drawing agree.
			editView.DisplayMode = DrawMode.Normal;

			if(viewObjectId.Checked)
			{
				viewObjectId.Checked = false;
			}
			viewObjectId.Enabled = false;
			toolBarBtnObjectId.Pushed = false;
			editView.ShowObjectID = false;
			editView.ShowOverlap = false;

			if(previewChapter.Checked)
			{
				previewChapter.Checked = false;
			}
			if(previewTitle.Checked)
			{
				previewTitle.Checked = false;
			}

			viewSequence.Checked = false;
			editView.ShowSequence = false;
			toolBarBtnSequence.Pushed = false;

			// Painting resumes only after every display flag has been reset.
			editView.EnablePaint(true);
		}
		
		/// <summary>
		/// Yes/No/Cancel question used only in Edit mode by SaveOpenTemplate.
		/// </summary>
		private DialogResult ConfirmSave()
		{
			DialogResult dialogresult = DisplayErrorMessage("OpenTemplateSaveConfirm", System.Windows.Forms.MessageBoxIcon.Question, System.Windows.Forms.MessageBoxButtons.YesNoCancel);
			
			return dialogresult;
		}

		/// <summary>
		/// Yes/No question used when a wizard template has changes and would be abandoned.
		/// </summary>
		private DialogResult ConfirmProceed()
		{
			DialogResult dialogresult = DisplayErrorMessage("WizardNotFinishedProceedConfirm", System.Windows.Forms.MessageBoxIcon.Question, System.Windows.Forms.MessageBoxButtons.YesNo);
			return dialogresult;
		}
		/// <summary>
		/// Decides whether the current template may be replaced or the window closed. Yes means
		/// continue (saved, or nothing to ask), No means continue and discard, Cancel means stop.
		/// Without an open, modified template it returns Yes without asking.
		/// </summary>
		private DialogResult SaveOpenTemplate()
		{
			DialogResult dialogresult = DialogResult.Yes;

			if(IsTemplateOpen && document.DocumentModified && viewmode == EmMainWindow.ViewMode.Wizard)
			{
				//Ask to procedd later
				dialogresult = ConfirmProceed();
				switch(dialogresult)
				{
					// Agreeing to abandon the unfinished wizard is reported as No (discard), and
					// the flags are cleared so no later check asks again.
					case DialogResult.Yes :
						dialogresult = DialogResult.No;
						IsTemplateOpen = false;
						document.DocumentModified = false;
						break;
					// Declining to proceed keeps the wizard template, so the caller must stop.
					case DialogResult.No :
						dialogresult = DialogResult.Cancel;
						break;
				}

				return dialogresult;

			}

			if(IsTemplateOpen && document.DocumentModified && viewmode == EmMainWindow.ViewMode.Edit)
			{
				//Ask to save
				dialogresult = ConfirmSave();
				switch(dialogresult)
				{
					case DialogResult.Yes :
						SetStatus("SaveStartStatus");
						// The wait cursor is shown during the save and the previous cursor is
						// restored afterward, whatever the result.
						System.Windows.Forms.Cursor tempCursor = this.Cursor;
						this.Cursor = System.Windows.Forms.Cursors.WaitCursor;
						bool saveStatus = SaveTemplate();
						if(saveStatus)
						{
							SetStatus("SaveOKStatus");
						}
						else
						{
							SetStatus("SaveFailedStatus");
						}
						this.Cursor = tempCursor;
						// A refused or cancelled save turns the answer into Cancel, so the pending
						// New, Open or close does not drop unsaved work.
						if(!saveStatus)
						{
							dialogresult = DialogResult.Cancel;
						}
						break;
					case DialogResult.No :
						dialogresult = DialogResult.No;
						// Only IsTemplateOpen is cleared here; DocumentModified is left as it was.
						IsTemplateOpen = false;
						break;
					case DialogResult.Cancel :
						dialogresult = DialogResult.Cancel;
						break;
				}

				return dialogresult;
			}
			return dialogresult;
		}

		/// <summary>
		/// Turns the path chosen in the save dialog into a template folder. For an existing ".emt"
		/// it is the file's directory; for any other existing file it is the directory plus the
		/// file name without extension; otherwise the text after the last dot is cut off. For
		/// example, a new "D:\Tpl\Menu1.emt" gives "D:\Tpl\Menu1", and an existing
		/// "D:\Tpl\Menu1\Menu1.emt" gives "D:\Tpl\Menu1".
		/// </summary>
		private string ExtractTemplateFolderName(string savedialogFile)
		{
			string templateFolder = "";
			int lastDot ;
      		
			if(System.IO.File.Exists(savedialogFile))
			{
				string fileExtension1 = System.IO.Path.GetExtension(savedialogFile);
				// Lowercasing makes ".EMT" take the same branch as ".emt".
				fileExtension1 = fileExtension1.ToLower();
				switch(fileExtension1)
				{
					case ".emt" :
						templateFolder = System.IO.Path.GetDirectoryName(savedialogFile);
						break;
					default :
						string filename1 = "";
												
						templateFolder = System.IO.Path.GetDirectoryName(savedialogFile);
						filename1 = System.IO.Path.GetFileNameWithoutExtension(savedialogFile);
						templateFolder = Path.Combine(templateFolder, filename1);
						break;

				}
			}
			else
			{
       			lastDot=savedialogFile.LastIndexOf(".");
      			templateFolder=savedialogFile.Substring(0,lastDot); 
			}
      	

			return templateFolder; 
		}

		/// <summary>
		/// Returns everything before the last path separator; for example, "D:\Tpl\Menu1\Menu1.emt"
		/// gives "D:\Tpl\Menu1".
		/// </summary>
		private string GetFolderForTemplate(string templateName)
		{
			string templateFolder = "";

			int lastBackSlash = templateName.LastIndexOf(Path.DirectorySeparatorChar);
			templateFolder = templateName.Substring(0, lastBackSlash);
			return templateFolder;
		}
		/// <summary>
		/// Refuses to save while layout rectangles overlap or the chapter playback button is too
		/// large. It then writes the template into its folder, asking for a location first if the
		/// template is unnamed, and builds the output files. It returns false for those
		/// refusals, a cancelled dialog or a failed write; the build result is reported through
		/// the status bar.
		/// </summary>
		public bool SaveTemplate()
		{	
			
			string dialogName = "";
			int lastBslash = 0;
			bool documentSaved = false;
			EmLayout checklayeroverlap = new EmLayout(document);
			// Passed by reference so GetOverlappingRectangles can report what kind of overlap it
			// found; any value other than None blocks the save.
			OverlapType overlaperror = OverlapType.Both;
			ArrayList overlaplist = checklayeroverlap.GetOverlappingRectangles(document.GetScreenRectangle(), ref overlaperror);
			if(overlaperror != OverlapType.None)
			{
				// Turns the overlap display on in the menu, the toolbar and the edit view so the
				// user sees which rectangles collide.
				viewOverlap.Checked = true;
				toolBarBtnOverlap.Pushed = true;
				editView.DisplayOverlap(overlaplist);
				DisplayErrorMessage("OverlapDetectedCantSave", MessageBoxIcon.Error, MessageBoxButtons.OK);
				return false;
			}

			//Check if playback button size has been exceeded
			EmChapterButtonAttribute chapterbtnattr = EmChapterButton.ChapterButtonAttribute;
			// A playback button wider than 640 or taller than 400 blocks the save; for example, a
			// width of 641 fails even when the height is fine.
			if(chapterbtnattr.PlaybackButtonSize.Width > 640 ||
				chapterbtnattr.PlaybackButtonSize.Height > 400)
			{
				DisplayErrorMessage("PbBtnSizeExceededCantSave", MessageBoxIcon.Error, MessageBoxButtons.OK);
				return false;
			}
			
			if(!isCurrentTemplateNamed)
			{
				System.Windows.Forms.SaveFileDialog SaveFileDialog1 = new System.Windows.Forms.SaveFileDialog();
				if(System.IO.Directory.Exists(document.DefaultTemplateSaveFolder))
				{
					SaveFileDialog1.InitialDirectory = document.DefaultTemplateSaveFolder;
				}

				SaveFileDialog1.Filter = "Easymenu template|*.emt";
				SaveFileDialog1.CheckFileExists = false;
				// The dialog suggests the last segment of the current template folder as the file
				// name.
				SaveFileDialog1.FileName = System.IO.Path.GetFileNameWithoutExtension(document.TemplateFolder);

				System.Windows.Forms.DialogResult diagResult = SaveFileDialog1.ShowDialog();

				if(System.Windows.Forms.DialogResult.Cancel == diagResult)
				{
					return false;
				}

				// Each template gets its own folder named after it: choosing "D:\Tpl\Menu1.emt"
				// gives folder "D:\Tpl\Menu1", template name "Menu1" and document name
				// "D:\Tpl\Menu1\Menu1.emt".
				dialogName = ExtractTemplateFolderName(SaveFileDialog1.FileName);
				lastBslash = dialogName.LastIndexOf(Path.DirectorySeparatorChar);
				string templateName = dialogName.Substring(lastBslash+1);
				document.DocumentName = dialogName + Path.DirectorySeparatorChar + templateName + ".emt";
				SetCaption(templateName);
				

				document.TemplateFolder = dialogName;

				this.Cursor = System.Windows.Forms.Cursors.WaitCursor;
				if(document.SaveDocument(dialogName))
				{
					// The modified flag is cleared only after SaveDocument succeeds, so a failed
					// write still counts as unsaved work.
					document.DocumentModified = false;
					documentSaved = true;
					
					// The template counts as named only after SaveDocument succeeds, so a failed
					// first save asks for a location again next time.
					isCurrentTemplateNamed = true;
					SetStatus("BuildStartStatus");
					// The build runs only after the template itself was written.
					EmBuild buildFiles = new EmBuild(document);
					if(buildFiles.Build())
					{
						SetStatus("SaveOKStatus");
					}
					else
					{
						SetStatus("BuildFailedStatus");
						
					}
				}
				else
				{
					SetStatus("SaveFailedStatus");
				}
				

			}
			else
			{
				// A named template is rewritten in place into the folder it was opened from or
				// last saved to.
				string templatefolder = document.TemplateFolder;
				this.Cursor = System.Windows.Forms.Cursors.WaitCursor;

				if(document.SaveDocument(templatefolder))
				{
					document.DocumentModified = false;
					documentSaved = true;
					isCurrentTemplateNamed = true;
					SetStatus("BuildStartStatus");
					
					EmBuild buildFiles = new EmBuild(document);
					if(buildFiles.Build())
					{
						SetStatus("SaveOKStatus");
					}
					else
					{
						SetStatus("BuildFailedStatus");
					}
				}
				else
				{
					SetStatus("SaveFailedStatus");
				}
								
			}
			// Refreshes every view after the save, whatever its outcome.
			document.UpdateAllViews(ViewID.None);
			return documentSaved;
		}

		/// <summary>
		/// Starts a new untitled template in Wizard mode once the current one may be dropped; the
		/// status bar returns to ready even if the user cancelled.
		/// </summary>
		private void fileNew_Click(object sender, System.EventArgs e)
		{
			// Uncommitted tab values in the detailed edit view block this command entirely; the
			// same guard appears on Open, Save, Save As, Exit and window close.
			if(detEditView.tabValuesModified)
			{
				document.ShowMessage("DETabValuesModified", MessageBoxIcon.Information, MessageBoxButtons.OK);
				return;
			}
			
			DialogResult dialogresult = SaveOpenTemplate();
			if(dialogresult != DialogResult.Cancel)
			{
				document.NewDocument();
				isCurrentTemplateNamed = false;
				SetCaption("Untitled");
				IsTemplateOpen = true;
				SetViewMode(EmMainWindow.ViewMode.Wizard);
				// The new template's edit view follows the current state of the safety-zone menu
				// item.
				editView.ShowSafetyZone = viewSafetyZone.Checked;	
				document.UserWentThroughWizard = false;
			}
			SetStatus("AppReadyStatus");
		}
		
		/// <summary>
		/// Maps the file picked in the open dialog to a template file, or "" when none fits. A
		/// ".bmp" is matched to a same-named folder beside it: "D:\Tpl\Menu1.bmp" gives
		/// "D:\Tpl\Menu1\Menu1.emt" if that folder and file exist. A ".emt" is returned as chosen,
		/// and any other extension gives "".
		/// </summary>
		private string LocateTemplateFile(string selectedFileName)
		{
			string fileExtension = System.IO.Path.GetExtension(selectedFileName);
				
			string templateName = "";
			string folderName = "";
			string returnFileName = "";
			fileExtension = fileExtension.ToLower();
			switch(fileExtension)
			{
				case ".bmp":
					templateName = System.IO.Path.GetFileNameWithoutExtension(selectedFileName);
					folderName = System.IO.Path.Combine(System.IO.Path.GetDirectoryName(selectedFileName), templateName);
					if(System.IO.Directory.Exists(folderName))
					{
						returnFileName = folderName+ Path.DirectorySeparatorChar + templateName + ".emt";
						if(System.IO.File.Exists(returnFileName))
						{
							return returnFileName;
						}
					}
					returnFileName = "";
					break;
				case ".emt":
					returnFileName = selectedFileName;
					break;
				default :
					returnFileName = "";
					break;
			}
			return returnFileName;
		}

		/// <summary>
		/// Opens a template after SaveOpenTemplate allows replacing the current one, switches to
		/// Edit mode and refreshes all views; a cancelled dialog or an unmatched file restores the
		/// earlier open and modified flags.
		/// </summary>
		private void fileOpen_Click(object sender, System.EventArgs e)
		{
			if(detEditView.tabValuesModified)
			{
				document.ShowMessage("DETabValuesModified", MessageBoxIcon.Information, MessageBoxButtons.OK);
				return;
			}
			System.Windows.Forms.OpenFileDialog openFileDialog1 = new System.Windows.Forms.OpenFileDialog();

			// Captured before SaveOpenTemplate, which can clear both flags, so that backing out of
			// the file dialog can put them back.
			bool wasTemplateOpen = this.IsTemplateOpen;
			bool wasDocumentModified = document.DocumentModified;
			string openfilePath = "";
			SetStatus("AppReadyStatus");
			//Need to save current template
			DialogResult dialogresult = SaveOpenTemplate();
				if(dialogresult == DialogResult.Cancel)
				return;

			// Yes means the current template was saved, so restoring the modified flag later must
			// not mark it dirty again.
			if(dialogresult == DialogResult.Yes)
			{
				wasDocumentModified = false;
			}

			if(System.IO.Directory.Exists(document.DefaultTemplateSaveFolder))
			{
				openFileDialog1.InitialDirectory = document.DefaultTemplateSaveFolder;
			}
			openFileDialog1.Title = "Open Template";
			openFileDialog1.RestoreDirectory = false;

			// The single filter entry shows both template files and bitmap files;
			// LocateTemplateFile resolves a bitmap to its template.
			openFileDialog1.Filter = "TemplateFiles (*.emt), Digest (*.bmp),|*.emt;*.bmp";

			if (openFileDialog1.ShowDialog() == System.Windows.Forms.DialogResult.OK)
			{
				openfilePath = openFileDialog1.FileName;
			} 
			else
			{
				this.IsTemplateOpen = wasTemplateOpen;
				document.DocumentModified = wasDocumentModified;
				return;
			}
			openfilePath = LocateTemplateFile(openfilePath);

			if(openfilePath == "")
			{
				DisplayErrorMessage("TemplateNotExisting", MessageBoxIcon.Error, MessageBoxButtons.OK);				
				this.IsTemplateOpen = wasTemplateOpen;
				document.DocumentModified = wasDocumentModified;
				return;
			}

			System.Windows.Forms.Cursor tempCursor =this.Cursor;
			this.Cursor = System.Windows.Forms.Cursors.WaitCursor;

			// The template folder is set before OpenDocument; it is the directory holding the
			// ".emt" file.
			document.TemplateFolder = GetFolderForTemplate(openfilePath);
			if(document.OpenDocument(openfilePath))
			{
				// The caption changes only when the open succeeds; a failed open starts a new
				// untitled template instead.
				SetCaption(System.IO.Path.GetFileNameWithoutExtension(openfilePath));
			}
			else
			{
				this.Cursor = tempCursor;
				this.IsTemplateOpen = false;
				document.DocumentModified = false;
				this.fileNew_Click(sender, e);
				return;
			}
			document.DocumentName = openfilePath;
			this.SetViewMode(EmMainWindow.ViewMode.Edit);
			document.UpdateAllViews(ViewID.None);

			editView.ShowSafetyZone = viewSafetyZone.Checked;	
			// Firing the wizard-finished event lets the detailed edit view, which handles it, load
			// the opened template as though the wizard had just completed.
			document.FireWizardFinished();
			isCurrentTemplateNamed = true;
			IsTemplateOpen = true;

			this.Cursor = tempCursor;

			// Cleared last, after the view updates, so that opening alone never counts as an edit.
			document.DocumentModified = false;
			document.UserWentThroughWizard = false;
		}

		/// <summary>
		/// Runs SaveTemplate with the wait cursor and sets the start, success or failure status
		/// around it.
		/// </summary>
		private void fileSave_Click(object sender, System.EventArgs e)
		{
			if(detEditView.tabValuesModified)
			{
				document.ShowMessage("DETabValuesModified", MessageBoxIcon.Information, MessageBoxButtons.OK);
				return;
			}
			
			SetStatus("SaveStartStatus");
			System.Windows.Forms.Cursor tempCursor =this.Cursor;
			this.Cursor =System.Windows.Forms.Cursors.WaitCursor;
			bool saveStatus = SaveTemplate();
			if(saveStatus)
			{
				SetStatus("SaveOKStatus");
			}
			else
			{
				SetStatus("SaveFailedStatus");
			}
			this.Cursor = tempCursor;
		}

		/// <summary>
		/// Clearing the named flag makes SaveTemplate show the file dialog; if the save does not
		/// end with a named template (cancelled or refused), the previous flag is restored so plain
		/// Save keeps its old target.
		/// </summary>
		private void fileSaveAs_Click(object sender, System.EventArgs e)
		{
			if(detEditView.tabValuesModified)
			{
				document.ShowMessage("DETabValuesModified", MessageBoxIcon.Information, MessageBoxButtons.OK);
				return;
			}
			bool tempnamedflag = isCurrentTemplateNamed;

			isCurrentTemplateNamed = false;
			fileSave_Click(sender, e);
			if(!isCurrentTemplateNamed)
			{
				isCurrentTemplateNamed = tempnamedflag;
			}
					
		}

		/// <summary>
		/// Close raises the close message, so the save prompt and settings save in WndProc also run
		/// for this menu item.
		/// </summary>
		private void exit_Click(object sender, System.EventArgs e)
		{
			if(detEditView.tabValuesModified)
			{
				document.ShowMessage("DETabValuesModified", MessageBoxIcon.Information, MessageBoxButtons.OK);
				return;
			}
			Close();
		}

		/// <summary>
		/// The menu check, the toolbar button and the edit view flag are kept equal; the direct
		/// OnUpdate call redraws the edit view immediately with IDs shown or hidden.
		/// </summary>
		private void viewObjectId_Click(object sender, System.EventArgs e)
		{
			viewObjectId.Checked = !viewObjectId.Checked;
			toolBarBtnObjectId.Pushed = viewObjectId.Checked;
			editView.ShowObjectID = viewObjectId.Checked;
			EmUpdateEventArgs evtArg = new EmUpdateEventArgs(ViewID.None);
			editView.OnUpdate(sender, evtArg);
		}

		/// <summary>
		/// Changes only the edit view property; the toolbar button's pressed state mirrors the menu
		/// check.
		/// </summary>
		private void viewSafetyZone_Click(object sender, System.EventArgs e)
		{
			viewSafetyZone.Checked = !viewSafetyZone.Checked;
			toolBarBtnSafetyZone.Pushed = viewSafetyZone.Checked;
			editView.ShowSafetyZone = viewSafetyZone.Checked;
		}

		/// <summary>
		/// Selection and execution highlights exclude each other: turning one on unchecks the other
		/// and sets the matching draw mode, and turning it off returns to normal drawing.
		/// </summary>
		private void highlightSelection_Click(object sender, System.EventArgs e)
		{
			highlightSelection.Checked = !highlightSelection.Checked;
			if(highlightSelection.Checked)
			{
				highlightExecution.Checked = false;
				toolBarBtnExecutionHighlight.Pushed = false;
				toolBarBtnSelectionHighlight.Pushed = true;
				editView.DisplayMode = DrawMode.Highlight;
			}
			else
			{
				toolBarBtnSelectionHighlight.Pushed = false;
				editView.DisplayMode = DrawMode.Normal;
			}
			EmUpdateEventArgs evtArg = new EmUpdateEventArgs(ViewID.None);
			editView.OnUpdate(sender, evtArg);
		}

		/// <summary>
		/// Mirror of highlightSelection_Click for execution highlights.
		/// </summary>
		private void highlightExecution_Click(object sender, System.EventArgs e)
		{
			highlightExecution.Checked = !highlightExecution.Checked;
			
			if(highlightExecution.Checked)
			{
				highlightSelection.Checked = false;
				toolBarBtnSelectionHighlight.Pushed = false;
				toolBarBtnExecutionHighlight.Pushed = true;
				editView.DisplayMode = DrawMode.Execution;
			}
			else
			{
				toolBarBtnExecutionHighlight.Pushed = false;
				editView.DisplayMode = DrawMode.Normal;
			}
			
			EmUpdateEventArgs evtArg = new EmUpdateEventArgs(ViewID.None);
			editView.OnUpdate(sender, evtArg);
		}

		/// <summary>
		/// The two preview items act as a radio pair; the checked one decides which menu
		/// ShowPreview shows, including later clicks on the toolbar preview button.
		/// </summary>
		private void previewChapter_Click(object sender, System.EventArgs e)
		{
			previewTitle.Checked = false;
			previewChapter.Checked = true;

			ShowPreview();
		}

		private void previewTitle_Click(object sender, System.EventArgs e)
		{
			previewChapter.Checked = false;
			previewTitle.Checked = true;

			ShowPreview();
		}

		/// <summary>
		/// Opens the modal download dialog for the address in the configuration.
		/// </summary>
		private void download_Click(object sender, System.EventArgs e)
		{

			EmDownload downloadDialog = new EmDownload(this.config.IPAddress);
			downloadDialog.ShowDialog();
		}

		private void upload_Click(object sender, System.EventArgs e)
		{

			EmUpload uploadDialog = new EmUpload(this.config.IPAddress);
			uploadDialog.ShowDialog();
		}

		private void toolStartEdlTransfer_Click(object sender, System.EventArgs e)
		{

			EmEDLTransfer dlg = new EmEDLTransfer(this.config.IPAddress);
			dlg.ShowDialog();
		}

		/// <summary>
		/// The options dialog receives this window so it can reach the configuration and the form.
		/// </summary>
		private void toolOption_Click(object sender, System.EventArgs e)
		{

			EmOptions optionsDlg = new EmOptions(this);
			optionsDlg.ShowDialog();
		}

		/// <summary>
		/// Static so other forms can open a help topic under their own parent control; failures are
		/// only traced.
		/// </summary>
		public static void ShowHelpTopic(Control helpParent, string topicName)
		{
			try
			{
				Help.ShowHelp(helpParent, EmMainWindow.HelpFile, HelpNavigator.Topic, topicName);
			}
			catch(Exception helpExc)
			{
				EmMainWindow.WriteTrace(helpExc.Message + helpExc.StackTrace + "  ShowHelpTopic failed");
			}
		}

		/// <summary>
		/// Opens the help file's table of contents; failures are traced instead of shown.
		/// </summary>
		private void helpContents_Click(object sender, System.EventArgs e)
		{
			try
			{
				Help.ShowHelp(this, EmMainWindow.HelpFile, HelpNavigator.TableOfContents);
			}
			catch(Exception helpExc)
			{
				EmMainWindow.WriteTrace(helpExc.Message + helpExc.StackTrace + "  helpContents_Click failed");
			}
		}

		private void helpAbout_Click(object sender, System.EventArgs e)
		{
			EmAbout aboutDlgBox = new EmAbout(document);
			aboutDlgBox.ShowDialog();
		}

		/// <summary>
		/// On the first activation, starts a new template and then shows the splash dialog. The
		/// flag is cleared before the modal dialog so the reactivation after it closes does not run
		/// this again. Afterward the window is forced into Wizard mode, and splash button 2
		/// additionally opens the file dialog.
		/// </summary>
		private void EmMainWindow_Activated(object sender, System.EventArgs e)
		{
			if(showFlashDlg)
			{
				SetStatus("AppReadyStatus");
				
				// Runs before the splash so a fresh untitled template already exists whichever
				// splash button is pressed.
				this.fileNew_Click(sender,e);

				this.showFlashDlg = false;
			
				EmSplash flashdialog = new EmSplash(document);
				flashdialog.ShowDialog();
				
				this.BringToFront();
				this.SetViewMode(EmMainWindow.ViewMode.Wizard);
				switch(flashdialog.PushedButton)
				{
					case 1 :
						break;
					case 2 :
						this.fileOpen_Click(sender, e);
						break;
					default :
						break;
				}
			}

		}

		/// <summary>
		/// Shows a message box titled "Easymenu" and returns the button the user chose. The text
		/// comes from the Messages section of the document's resource file when it is non-empty,
		/// otherwise from the embedded table for the current culture, and the key itself when that
		/// lookup throws.
		/// </summary>
		public DialogResult DisplayErrorMessage(string errString, System.Windows.Forms.MessageBoxIcon type, MessageBoxButtons buttonType)
		{	
			string TitleName = "Easymenu";
			string resourcestring = "";
			if(document.LoadResourceFile())
			{
				resourcestring = document.GetResourceString("Messages", errString);
				if(resourcestring != null && resourcestring != "")
				{
					return System.Windows.Forms.MessageBox.Show(resourcestring, TitleName, buttonType, type);
					
				}
			}
			try
			{
				resourcestring = ErrResourceMgr.GetString(errString, System.Globalization.CultureInfo.CurrentCulture);
			}
			catch(Exception exc)
			{
				resourcestring = errString;
				EmMainWindow.WriteTrace(exc.Message + exc.StackTrace + "  DisplayErrorMessage failed");
			}
			return System.Windows.Forms.MessageBox.Show(resourcestring, TitleName, buttonType, type);

		}
		/// <summary>
		/// Chooses Title when that item is checked, otherwise Chapter, and checks Chapter when
		/// neither is checked so the menu matches what is shown. A new preview dialog is created
		/// and stored on every call.
		/// </summary>
		private void ShowPreview()
		{
			PreviewMode previewMode = PreviewMode.Chapter;
			if(previewTitle.Checked)
			{
				previewMode = PreviewMode.Title;
			}
			else if(previewChapter.Checked)
			{
				previewMode = PreviewMode.Chapter;
			}
			else
			{
				previewChapter.Checked = true;
				previewMode = PreviewMode.Chapter;
			}
			preview = new EmPreview();
			preview.Initialize(document, previewMode);
			preview.ShowDialog();
		}

		private void mainToolBar_ButtonClick(object sender, System.Windows.Forms.ToolBarButtonClickEventArgs e)
		{
			// The status text is cleared first; separators have no case and leave it empty.
			statBar.Text = "";
			// The clicked button's position in the collection is compared against ToolbarButtons,
			// so the enum order must match the toolbar.
			switch(this.mainToolBar.Buttons.IndexOf(e.Button))
			{
				case (int)EmMainWindow.ToolbarButtons.New :
					this.fileNew_Click(sender, e);
					break;
				case (int)EmMainWindow.ToolbarButtons.Open :
					this.fileOpen_Click(sender, e);
					break;
				case (int)EmMainWindow.ToolbarButtons.Save :
					this.fileSave_Click(sender, e);
					break;
				case (int)EmMainWindow.ToolbarButtons.Upload :
		
					EmUpload uploadDialog = new EmUpload(this.config.IPAddress);
					uploadDialog.ShowDialog();
					break;
				case (int)EmMainWindow.ToolbarButtons.Download :
		
					EmDownload downloadDialog = new EmDownload(this.config.IPAddress);
					downloadDialog.ShowDialog();
					break;
				case (int)EmMainWindow.ToolbarButtons.Edl :
		
					EmEDLTransfer dlg = new EmEDLTransfer(this.config.IPAddress);
					dlg.ShowDialog();
					break;
				case (int)EmMainWindow.ToolbarButtons.ViewobjectId :
					this.viewObjectId_Click(sender, e);
					break;
				case (int)EmMainWindow.ToolbarButtons.ViewSafetyZone :
					this.viewSafetyZone_Click(sender, e);
					break;
				case (int)EmMainWindow.ToolbarButtons.HighlightSelection :
					this.highlightSelection_Click(sender, e);
					break;
				case (int)EmMainWindow.ToolbarButtons.HighlightExecution :
					this.highlightExecution_Click(sender, e);
					break;
				case (int)EmMainWindow.ToolbarButtons.Preview :
					this.ShowPreview();
					break;
				case (int)EmMainWindow.ToolbarButtons.Overlap :
					this.viewOverlap_Click(sender, e);
					break;
				case (int)EmMainWindow.ToolbarButtons.Sequence :
					this.viewSequence_Click(sender, e);
					break;
			}
		}

		/// <summary>
		/// Catches the close message before the form handles it. Returning without calling the base
		/// cancels the close, which happens when tab values are uncommitted or SaveOpenTemplate
		/// answers Cancel.
		/// </summary>
		protected override void WndProc(ref Message m)
		{	
			if(m.Msg == (int)WindowsMessage.WmClose)
			{
				if(detEditView.tabValuesModified)
				{
					document.ShowMessage("DETabValuesModified", MessageBoxIcon.Information, MessageBoxButtons.OK);
					return;
				}
				DialogResult dialogresult = SaveOpenTemplate();
				if(dialogresult == DialogResult.Cancel)
				{
					return;
				}

				// Settings are saved and trace output is flushed and closed only once the close is
				// certain, before the message goes on to the form.
				config.Save();
				System.Diagnostics.Trace.Close();
				base.WndProc(ref m);
			}
			else
				base.WndProc(ref m);
		}
		
		/// <summary>
		/// Puts text on the status bar, looked up in the same order as DisplayErrorMessage: the
		/// document's Messages section, then the embedded table, then the raw key when the lookup
		/// throws.
		/// </summary>
		public void SetStatus(string statusText)
		{
			string resourcestring = "";
			if(document.LoadResourceFile())
			{
				resourcestring = document.GetResourceString("Messages", statusText);
				if(resourcestring != null && resourcestring != "")
				{
					this.statBar.Text = resourcestring;
					return;
				}
			}
			try
			{
				resourcestring = ErrResourceMgr.GetString(statusText, System.Globalization.CultureInfo.CurrentCulture);
			}
			catch(Exception exc)
			{
				resourcestring = statusText;
				EmMainWindow.WriteTrace(exc.Message + exc.StackTrace + "  MainWindow: SetStatus failed");
			}
			this.statBar.Text = resourcestring;
		}

		/// <summary>
		/// Only the edit view flag changes here; SaveTemplate also forces this display on when it
		/// finds overlaps.
		/// </summary>
		private void viewOverlap_Click(object sender, System.EventArgs e)
		{
			viewOverlap.Checked = !viewOverlap.Checked;
			toolBarBtnOverlap.Pushed = viewOverlap.Checked;
			editView.ShowOverlap = viewOverlap.Checked;
		}

		

		
		/// <summary>
		/// Keeps the menu check, the toolbar button and the edit view's sequence display equal.
		/// </summary>
		private void viewSequence_Click(object sender, System.EventArgs e)
		{
			viewSequence.Checked = !viewSequence.Checked;
			toolBarBtnSequence.Pushed = viewSequence.Checked;
			editView.ShowSequence = viewSequence.Checked;
		}

		/// <summary>
		/// The Select handlers below run while the user moves through the menus and show a help
		/// line for the highlighted item; the toolbar's MouseDown reuses them.
		/// </summary>
		private void fileNew_Select(object sender, System.EventArgs e)
		{
			SetStatus("fileNewStatus");
		}

		private void fileOpen_Select(object sender, System.EventArgs e)
		{
			SetStatus("fileOpenStatus");
		}

		private void fileSave_Select(object sender, System.EventArgs e)
		{
			SetStatus("fileSaveStatus");
		}

		private void fileSaveAs_Select(object sender, System.EventArgs e)
		{
			SetStatus("fileSaveAsStatus");
		}

		private void exit_Select(object sender, System.EventArgs e)
		{
			SetStatus("exitStatus");
		}

		private void viewObjectId_Select(object sender, System.EventArgs e)
		{
			SetStatus("viewObjectIdStatus");
		}

		private void viewSafetyZone_Select(object sender, System.EventArgs e)
		{
			SetStatus("viewSafetyZoneStatus");
		}

		private void highlightSelection_Select(object sender, System.EventArgs e)
		{
			SetStatus("highlightSelectionStatus");
		}

		private void highlightExecution_Select(object sender, System.EventArgs e)
		{
			SetStatus("highlightExecutionStatus");
		}

		private void previewChapter_Select(object sender, System.EventArgs e)
		{
			SetStatus("previewChapterStatus");
		}

		private void previewTitle_Select(object sender, System.EventArgs e)
		{
			SetStatus("previewTitleStatus");
		}

		private void viewSequence_Select(object sender, System.EventArgs e)
		{
			SetStatus("viewSequenceStatus");
		}

		private void viewOverlap_Select(object sender, System.EventArgs e)
		{
			SetStatus("viewOverlapStatus");
		}

		private void download_Select(object sender, System.EventArgs e)
		{
			SetStatus("downloadStatus");
		}

		private void upload_Select(object sender, System.EventArgs e)
		{
			SetStatus("uploadStatus");
		}

		private void toolStartEdlTransfer_Select(object sender, System.EventArgs e)
		{
			SetStatus("toolStartEdlTransferStatus");
		}

		private void toolOption_Select(object sender, System.EventArgs e)
		{
			SetStatus("toolOptionStatus");
		}

		private void helpContents_Select(object sender, System.EventArgs e)
		{
			SetStatus("helpContentsStatus");
		}

		private void helpAbout_Select(object sender, System.EventArgs e)
		{
			SetStatus("helpAboutStatus");
		}

		/// <summary>
		/// Items that only open a submenu show the ready text rather than a description.
		/// </summary>
		private void viewHighlight_Select(object sender, System.EventArgs e)
		{
			SetStatus("AppReadyStatus");
		}

		private void viewPreview_Select(object sender, System.EventArgs e)
		{
			SetStatus("AppReadyStatus");
		}

		private void mnuView_Select(object sender, System.EventArgs e)
		{
			SetStatus("AppReadyStatus");
		}

		private void mnuFile_Select(object sender, System.EventArgs e)
		{
			SetStatus("AppReadyStatus");
		}

		private void mnuTool_Select(object sender, System.EventArgs e)
		{
			SetStatus("AppReadyStatus");
		}

		private void toolMaintenance_Select(object sender, System.EventArgs e)
		{
			SetStatus("AppReadyStatus");
		}

		private void mnuHelp_Select(object sender, System.EventArgs e)
		{
			SetStatus("AppReadyStatus");
		}

		/// <summary>
		/// Restores the ready text once the menu closes, so a hover description does not stay
		/// behind.
		/// </summary>
		private void EmMainWindow_MenuComplete(object sender, System.EventArgs e)
		{
			SetStatus("AppReadyStatus");
		}

		/// <summary>
		/// Finds the toolbar button under a point in toolbar client coordinates by testing each
		/// button rectangle with PtInRect, returning the first match or null. Separators are
		/// included, since they have rectangles too.
		/// </summary>
		private ToolBarButton GetToolbarButtonAt(Point pt)
		{
			ToolBarButton theButton = null;

			PointWin32 testPoint;
			testPoint.x = pt.X;
			testPoint.y = pt.Y;

			for(int i = 0; i < mainToolBar.Buttons.Count; i++)
			{
				RectWin32 rectButton;
				rectButton.left = mainToolBar.Buttons[i].Rectangle.Left;
				rectButton.right = mainToolBar.Buttons[i].Rectangle.Right;
				rectButton.top = mainToolBar.Buttons[i].Rectangle.Top;
				rectButton.bottom = mainToolBar.Buttons[i].Rectangle.Bottom;

				// PtInRect counts the left and top edges as inside and the right and bottom edges
				// as outside, so a point on a shared border belongs to the button on its right or
				// below.
				if(PtInRect(ref rectButton, testPoint) == true)
				{
					theButton = mainToolBar.Buttons[i];
					return theButton;
				}
			}

			return theButton;

		}

		/// <summary>
		/// Pressing a toolbar button shows the same status help as its menu item; separators show
		/// the ready text.
		/// </summary>
		private void mainToolBar_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			Point pt = new Point(e.X,e.Y);

			ToolBarButton theButton;
			theButton = GetToolbarButtonAt(pt);
			if(theButton != null)
			{
				switch(mainToolBar.Buttons.IndexOf(theButton))
				{
					case (int)EmMainWindow.ToolbarButtons.New :
						this.fileNew_Select(sender, e);
						break;
					case (int)EmMainWindow.ToolbarButtons.Open :
						this.fileOpen_Select(sender, e);
						break;
					case (int)EmMainWindow.ToolbarButtons.Save :
						this.fileSave_Select(sender, e);
						break;
					case (int)EmMainWindow.ToolbarButtons.Separator1 :
						SetStatus("AppReadyStatus");
						break;
					case (int)EmMainWindow.ToolbarButtons.Upload :
						this.upload_Select(sender, e);
						break;
					case (int)EmMainWindow.ToolbarButtons.Download :
						this.download_Select(sender, e);
						break;
					case (int)EmMainWindow.ToolbarButtons.Separator2 :
						SetStatus("AppReadyStatus");
						break;
					case (int)EmMainWindow.ToolbarButtons.Edl :
						this.toolStartEdlTransfer_Select(sender, e);
						break;
					case (int)EmMainWindow.ToolbarButtons.Separator3 :
						SetStatus("AppReadyStatus");
						break;
					case (int)EmMainWindow.ToolbarButtons.ViewobjectId :
						this.viewObjectId_Select(sender, e);
						break;
					case (int)EmMainWindow.ToolbarButtons.ViewSafetyZone :
						this.viewSafetyZone_Select(sender, e);
						break;
					case (int)EmMainWindow.ToolbarButtons.HighlightSelection :
						this.highlightSelection_Select(sender, e);
						break;
					case (int)EmMainWindow.ToolbarButtons.HighlightExecution :
						this.highlightExecution_Select(sender, e);
						break;
					// The preview button has no menu item of its own, so it borrows the chapter
					// preview description.
					case (int)EmMainWindow.ToolbarButtons.Preview :
						this.previewChapter_Select(sender, e);
						break;
					case (int)EmMainWindow.ToolbarButtons.Overlap :
						this.viewOverlap_Select(sender, e);
						break;
					case (int)EmMainWindow.ToolbarButtons.Sequence :
						this.viewSequence_Select(sender, e);
						break;
				}
			}
		}

		/// <summary>
		/// After a release the status returns to ready, except for New, Open and Save, whose
		/// actions write their own status texts that this must not overwrite.
		/// </summary>
		private void mainToolBar_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			bool updateStatusBar = true;
			Point pt = new Point(e.X,e.Y);

			ToolBarButton theButton;
			theButton = GetToolbarButtonAt(pt);
			if(theButton != null)
			{
				switch(mainToolBar.Buttons.IndexOf(theButton))
				{
					case (int)EmMainWindow.ToolbarButtons.New :
						updateStatusBar = false;
						break;
					case (int)EmMainWindow.ToolbarButtons.Open :
						updateStatusBar = false;
						break;
					case (int)EmMainWindow.ToolbarButtons.Save :
						updateStatusBar = false;
						break;
					default:
						break;
				}

				
			}
			if(updateStatusBar)
				SetStatus("AppReadyStatus");
		}

	}
}
