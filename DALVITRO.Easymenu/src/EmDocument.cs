/*
 * Holds everything about one menu template while it is edited, and moves it to and from disk as an
 * XML template file plus a folder of images. The state is shared in three places: the instance
 * lists of chapter buttons, navigation buttons, background images and texts; static attribute
 * objects on EmChapterButton that every chapter button uses; and settings read through
 * mainWindow.config, so SetMainWindow must be called before ResetDocument or any property that
 * reads configuration. Opening validates the file, resets, parses the XML with Deserialize and its
 * Set* helpers, then turns stored file names into absolute paths under the template folder. Saving
 * copies every image into the target folder under fixed names, writes a digest bitmap, cuts image
 * paths down to bare file names, serializes, and then makes the paths absolute again. Views are
 * told about changes through ClearEvent, UpdateEvent and WizardFinishedEvent.
 */
using System;
using System.Collections;
using System.Diagnostics;
using System.IO;
using System.Text;
using System.Drawing;
using System.Xml;
using System.Windows.Forms;



namespace DALVITRO.Easymenu
{
	/// <summary>
	/// EmDocument is the main data structure.
	/// </summary>
	///
	public class EmDocument
	{
		//Event Handler for the Document
		public event ClearDocumentEventHandler ClearEvent;
		/// <summary>
		/// Raised by UpdateAllViews with an EmUpdateEventArgs that carries the id of the view to
		/// refresh.
		/// </summary>
		public event UpdateViewEventHandler UpdateEvent;
		/// <summary>
		/// Raised by FireWizardFinished, after the main window has already been switched to edit
		/// mode.
		/// </summary>
		public event WizardFinishedEventHandler WizardFinishedEvent;

		//Main Windows
		private EmMainWindow	mainWindow;

		//Member variables

		//Navigator Buttons Layout
		private	int					chapterBtnRows;
		private int					chapterBtnCols;
		private NavigationButtonLayout	navBtnLayout;
		private ChapterButtonLayout		chpBtnLayout;
		private bool					pageButtonVisible;
		private bool					pageJumpButtonVisible;
		/// <summary>
		/// Number of page jump buttons; ResetDocument sets it to 3 and Deserialize overwrites it
		/// from the file.
		/// </summary>
		private int						totalPageJumpButtons;
		/// <summary>
		/// Image path for the current-page jump button. It is absolute while editing, becomes a
		/// bare file name only while Serialize runs, and is stored as jmpcrt plus the source
		/// extension inside a saved template folder.
		/// </summary>
		private string					pageJumpCurrentFile;

		/// <summary>
		/// Margins in from the screen edges. SafetyZoneRectangle subtracts them from ScreenSize,
		/// and Serialize and SetSafetyZone keep their order as left, top, right, bottom.
		/// </summary>
		private SafeZone			safetyZone;
		/// <summary>
		/// Colours are kept as packed ARGB integers from Color.ToArgb, and the XML stores them as
		/// those integer strings.
		/// </summary>
		private int					selectionColor;
		private int					executionColor;
		private int					safetyZoneColor;
		/// <summary>
		/// Transparency runs from 0 to 15. Deserialize sets values outside that range to 0, and the
		/// *Transparency100 properties scale it to a percentage.
		/// </summary>
		private int					selectionTransparency;
		private int					executionTransparency;

		/// <summary>
		/// Filled from configuration by ResetDocument; read-only from outside.
		/// </summary>
		private string				defaultChapterText;
		/// <summary>
		/// Absolute path: the installed folder, a path separator, and the PAL or NTSC thumbnail file
		/// named in configuration. The TemplateVideoType setter recomputes it.
		/// </summary>
		private string				defaultThumbnail;
		private string				fontFile;

		//Documentation Information
		private	int					navBtnFrameThickness;	//navigation buttons frame thickness
		private string				titleName;
		private string				authorName;
		private DateTime			createdOn;
		private string				memo;
		private	int					currentPage;
		private VideoType			templateVideoType;
		/// <summary>
		/// Chapter button count. ReAssignObjectID loops over this number rather than
		/// ChapterButtons.Count, so the two must agree before IDs are reassigned.
		/// </summary>
		private	int					totalChapterButtons;
		private string				documentName;
		/// <summary>
		/// Only written through the DocumentModified setter, which also enables or greys out the
		/// main window's save button.
		/// </summary>
		private bool				documentModified;

		//Object Data
		public	ArrayList			ChapterButtons;			//holds all chapter buttons in arraylist
		/// <summary>
		/// ObjectIDs of navigation buttons continue after the last chapter ID, as ReAssignObjectID
		/// numbers them; GetButton and GetDisplayID depend on that split.
		/// </summary>
		public	ArrayList			NavigationButtons;		//holds all navigation bottuns in arraylist
		/// <summary>
		/// Fixed at 33 entries. Serialize writes all of them and Deserialize reads back exactly 33
		/// int elements.
		/// </summary>
		public int[]				PageIndex;			//holds the index of the first thumbnail of all pages
		/// <summary>
		/// EmBackgroundAttribute objects. Their order in the list decides the back001, back002 and
		/// later names their images get when saved.
		/// </summary>
		public	ArrayList			BackgroundImages;
		public	ArrayList			ChapterText;			//holds  all sorts of text in arraylist
		public ArrayList			TitleText;

		//some auxilliary vars
		private bool					userWentThroughWizard = false;// gets set to true when clock gets finished or a start document loads succesfully

		private bool					useFullScreen = false;		//Whether the Template is full screen or not

		//Resource Managers
		private EmXMLResourceManager xmlResourceMagager = null;
		/// <summary>
		/// Set only after a successful load, so LoadResourceFile reads the resource XML once and
		/// tries again on a later call if the load failed.
		/// </summary>
		private bool resourceFileLoaded = false;

		//Access Modifiers
		public String TemplateFolder = "";

		/// <summary>
		/// Constructor of EmDocument class
		/// </summary>
		public EmDocument()
		{
			//allocate memory

			ChapterButtons				= new ArrayList();	//contains all chapter buttons of a template
			NavigationButtons			= new ArrayList();	//contains all navigation buttons of a template
			BackgroundImages			= new ArrayList();
			ChapterText					= new ArrayList();	//contains all text of a template
			TitleText					= new ArrayList();	//contains whole title text
			// Created here and never set back to null by this class, so the null check in
			// GetResourceString always passes once the object exists.
			xmlResourceMagager			= new EmXMLResourceManager();

			//initialize member variables
			PageIndex				= new int[33];
			// These attribute objects are static on EmChapterButton, so one set is shared by every
			// chapter button. Building another EmDocument replaces them, and the Set*Attribute
			// loaders also swap in new instances when a file is opened.
			EmChapterButton.ThumbnailAttribute	= new EmThumbnailAttribute();
			EmChapterButton.TextAttribute		= new EmTextAttribute();
			EmChapterButton.ChapterButtonAttribute	= new EmChapterButtonAttribute();
		}

		///<sumary>
		/// Sets a pointer to mainWindow
		///</sumary>
		public void SetMainWindow(EmMainWindow emMainWindow)
		{
			// Almost every configuration-backed property, ResetDocument, DocumentModified and
			// ShowMessage dereference mainWindow, so this call has to come first.
			mainWindow = emMainWindow;
		}

		/// <summary>
		/// Gets or sets a custom font file(*.ttf)
		/// </summary>
		public string FontFile
		{
			get {return fontFile;}
			set {fontFile = value;}
		}

		/// <summary>
		/// Gets or sets the chapter button rows in a template
		/// </summary>
		public int ChapterButtonRows
		{
			get {return chapterBtnRows;}
			set {chapterBtnRows = value;}
		}

		/// <summary>
		/// Gets or sets the chapter buttons columns in a template
		/// </summary>
		public int ChapterButtonColumns
		{
			get {return chapterBtnCols;}
			set {chapterBtnCols = value;}
		}

		/// <summary>
		/// Gets or sets navigation buttons layout such as top2bottom, bottom2top right2left, left2right
		/// </summary>
		public NavigationButtonLayout NavBtnLayout
		{
			get {return navBtnLayout;}
			set {navBtnLayout = value;}
		}

		/// <summary>
		/// Gets or sets chapter buttons layout: left2right or top2bottom
		/// </summary>
		public ChapterButtonLayout ChpBtnLayout
		{
			get {return 	chpBtnLayout;}
			set {chpBtnLayout = value;}
		}

		/// <summary>
		/// Gets or sets whether page number field is shown or not
		/// </summary>
		public bool PageButtonVisible
		{
			get {return pageButtonVisible;}
			set {pageButtonVisible = value;}
		}

		/// <summary>
		/// Gets or sets whether page jump buttons are shown or not
		/// </summary>
		public bool PageJumpButtonVisible
		{
			get {return pageJumpButtonVisible;}
			set {pageJumpButtonVisible = value;}
		}

		/// <summary>
		/// Gets or sets the total page jump buttons
		/// </summary>
		public int TotalPageJumpButtons
		{
			get {return totalPageJumpButtons;}
			set {totalPageJumpButtons = value;}
		}

		/// <summary>
		/// Gets or sets the current page of page jump buttons
		/// </summary>
		public string PageJumpCurrentFile
		{
			get {return pageJumpCurrentFile;}
			set {pageJumpCurrentFile = value;}
		}

		/// <summary>
		/// Gets or sets safety zone: left, right, top, bottom
		/// </summary>
		public SafeZone SafetyZone
		{
			get {return safetyZone;}
			set {safetyZone = value;}
		}

		/// <summary>
		/// Gets safety zone color
		/// </summary>
		public int SafetyZoneColor
		{
			// Reads the colour from configuration on every access, so a change in configuration
			// shows here at once without resetting the document.
			get {return mainWindow.config.SafetyZoneColor;}
		}

		/// <summary>
		/// Gets JPEG Quality
		/// </summary>
		public int jpegQuality
		{
			get {return mainWindow.config.JPEGQuality;}
		}

		/// <summary>
		/// Gets Default Background Color
		/// </summary>
		public int DefaultBackgroundColor
		{
			// Turns the colour name stored in configuration into the same packed ARGB integer form
			// the other colour members use.
			get {return Color.FromName(mainWindow.config.DefaultBkGndColor).ToArgb();}
		}

		/// <summary>
		/// Gets or sets the selection color
		/// </summary>
		public int SelectionColor
		{
			get {return selectionColor;}
			set {selectionColor = value;}
		}

		/// <summary>
		/// Gets or sets the selection transparency: 0~15
		/// </summary>
		public int SelectionTransparency
		{
			get {return selectionTransparency;}
			set {selectionTransparency = value;}
		}

		/// <summary>
		/// Returns the selection transparency by %
		/// </summary>
		public int SelectionTransparency100
		{
			get
			{
				float rateVal;
				// The cast to float comes before the division, so integer division does not drop
				// fractions. For example, 7 gives 7/15*100 = 46.67, which the Int32 cast truncates
				// to 46; 15 gives 100 and 0 gives 0.
				rateVal = (float)(SelectionTransparency)/15 * 100;
				return (Int32)rateVal;
			}
		}

		/// <summary>
		/// Gets or sets the execution color
		/// </summary>
		public int ExecutionColor
		{
			get {return executionColor;}
			set {executionColor = value;}
		}

		/// <summary>
		/// Gets or sets the execution transparency: 0~15
		/// </summary>
		public int ExecutionTransparency
		{
			get {return executionTransparency;}
			set {executionTransparency = value;}
		}

		/// <summary>
		/// Returns the execution transparency by %
		/// </summary>
		public int ExecutionTransparency100
		{
			get
			{
				float rateVal;
				// Same scaling as SelectionTransparency100: a value of 3 gives 3/15*100 = 20.
				rateVal = (float)(ExecutionTransparency)/15 * 100;
				return (Int32)rateVal;
			}
		}

		/// <summary>
		/// Gets default chapter text for TV
		/// </summary>
		public string DefaultChapterText
		{
			get {return defaultChapterText;}
		}

		/// <summary>
		/// Gets default thumbnail path
		/// </summary>
		public string DefaultThumbnail
		{
			get {return defaultThumbnail;}
		}

		/// <summary>
		/// Gets or sets background image folder path
		/// </summary>
		public string PageBackgroundFolder
		{
			// The folder paths live in the main window's configuration object, so setting one here
			// writes straight into that shared configuration.
			get	{return mainWindow.config.PageBackgroundFolder;}
			set	{mainWindow.config.PageBackgroundFolder = value;}
		}

		/// <summary>
		/// Gets or sets text box background image folder path
		/// </summary>
		public string TextBackgroundFolder
		{
			get {return mainWindow.config.TextBackgroundFolder;}
			set {mainWindow.config.TextBackgroundFolder = value;}
		}

		/// <summary>
		/// Gets or sets navigation buttons folder path
		/// </summary>
		public string NavButtonsFolder
		{
			get	{return mainWindow.config.NavButtonsFolder;}
			set	{mainWindow.config.NavButtonsFolder = value;}
		}

		/// <summary>
		/// Gets ResourceFile Path
		/// </summary>
		public string ResourceFile
		{
			get {return mainWindow.config.ResourceFile;}
		}

		/// <summary>
		/// Gets or sets navigation button's highlight image file folder path
		/// </summary>

		public string NavButtonsHighlightFolder
		{
			get {return mainWindow.config.NavBtnHighlightFolder;}
			set {mainWindow.config.NavBtnHighlightFolder = value;}
		}

		/// <summary>
		/// Gets or sets chapter buttons's highlight image file folder path
		/// </summary>
		public string PlaybackButtonsHighlightFolder
		{
			get {return mainWindow.config.playbackBtnHighlightFolder;}
			set {mainWindow.config.playbackBtnHighlightFolder = value;}
		}

		/// <summary>
		/// Gets default template save folder path
		/// </summary>
		public string DefaultTemplateSaveFolder
		{
			get {return mainWindow.config.DefaultTemplateFolder;}
		}

		/// <summary>
		/// Gets the frame thickness of the navigation button
		/// </summary>
		public int NavBtnFrameThickness
		{
			get {return navBtnFrameThickness;}
		}

		/// <summary>
		/// Gets or sets the tile of template
		/// </summary>
		public string TitleName
		{
			get {return titleName;}
			set {titleName = value;}
		}

		/// <summary>
		/// Gets or sets the auther name of template
		/// </summary>
		public string AuthorName
		{
			get {return authorName;}
			set {authorName =  value;}
		}

		/// <summary>
		/// Gets or sets the created day of template
		/// </summary>
		public DateTime CreatedOn
		{
			get {return createdOn;}
			set {createdOn = value;}
		}

		/// <summary>
		/// Gets or sets the memo for the template
		/// </summary>
		public string Memo
		{
			get {return memo;}
			set {memo = value;}
		}

		/// <summary>
		/// Gets or sets Current page in the template
		/// </summary>
		public int CurrentPage
		{
			get {return currentPage;}
			set {currentPage = value;}
		}

		/// <summary>
		/// Gets or sets template video type: NTSC/PAL
		/// </summary>
		public VideoType TemplateVideoType
		{
			get {return templateVideoType;}
			set
			{
				// The setter also rebuilds defaultThumbnail for the new video type, so the value
				// must be set after mainWindow is known.
				templateVideoType = value;

				//depending on video type, set default thumbnail
				defaultThumbnail = EmConfiguration.GetInstalledPath() + Path.DirectorySeparatorChar;
				if (templateVideoType == VideoType.PAL)
					defaultThumbnail += mainWindow.config.DefaultPALThumbnail;
				else
					defaultThumbnail += mainWindow.config.DefaultNTSCThumbnail;
			}
		}

		/// <summary>
		/// Retrive the fact whether the user modified Detailed Information Tab
		/// or not
		/// </summary>
		public bool DetailedEditTabValuesModified
		{
			// Needs the main window's detail edit view to exist; the flag itself is kept by that
			// view, not by the document.
			get {return mainWindow.detEditView.tabValuesModified;}
		}

		/// <summary>
		/// Gets template's current screen's size: NTSC 720x480, PAL 720x576
		/// </summary>
		public	Size ScreenSize
		{
			get
			{
				Size size;
				// Any value other than NTSC gets the PAL size, 720x576; NTSC gets 720x480.
				if (templateVideoType == VideoType.NTSC)
					size = new Size(720, 480);
				else
					size = new Size(720, 576);

				return size;
			}
		}

		/// <summary>
		/// Gets or sets the number of chapter buttons in a template
		/// </summary>
		public int TotalChapterButtons
		{
			get {return totalChapterButtons;}
			set {totalChapterButtons = value;}
		}

		/// <summary>
		/// Gets or sets the document modified
		/// </summary>
		public bool DocumentModified
		{
			get {return documentModified;}
			set
			{
				// Setting true enables the save button only outside preview mode; setting false
				// always greys it out. ResetDocument goes through this setter, so a reset also
				// greys the button.
				documentModified = value;
			// As per Document modified Flag, the Save Button is to be enabled
			// or Grayed
				if (documentModified == true && mainWindow.GetViewMode() != EmMainWindow.ViewMode.Preview)
					mainWindow.SaveButtonEnabled = true;
				else
					mainWindow.SaveButtonEnabled = false;

			}
		}

		/// <summary>
		/// Gets use full screen
		/// </summary>
		public bool UseFullScreen
		{
			get {return useFullScreen;}
			set {useFullScreen = value;}
		}

		/// <summary>
		/// Gets whether user selected highlight tab
		/// </summary>
		public bool HighlightEnabled
		{
			get
			{
				// False when no edit view exists yet; otherwise true only in the Highlight or
				// Execution drawing modes.
				return ((mainWindow.editView != null) &&
					((mainWindow.editView.DisplayMode == DrawMode.Highlight) ||
					(mainWindow.editView.DisplayMode == DrawMode.Execution)));
			}
		}

		/// <summary>
		/// Gets or sets if user finished going though Wizard
		/// </summary>
		public bool UserWentThroughWizard
		{
			get {return userWentThroughWizard;}
			set {userWentThroughWizard = value;}
		}

		/// <summary>
		/// Resets the document
		/// </summary>
		public void ResetDocument()
		{
			//reset Layout
			chapterBtnRows			= 0;
			// Row and column counts start at 0 and are filled in later by the wizard or by
			// Deserialize.
			chapterBtnCols			= 0;
			navBtnLayout			= NavigationButtonLayout.Top2Bottom;
			chpBtnLayout			= ChapterButtonLayout.Top2Bottom;
			pageButtonVisible		= false;
			pageJumpButtonVisible	= false;
			// Three page jump buttons is the starting count after a reset.
			totalPageJumpButtons	= 3;
			pageJumpCurrentFile		= "";

			//reset Attribute
			EmChapterButton.ThumbnailAttribute.ResetContents();
			EmChapterButton.TextAttribute.ResetContents();
			EmChapterButton.ChapterButtonAttribute.ResetContents();
			// Goes through the property rather than the field so the save button is updated as
			// well.
			DocumentModified		= false;
			documentName			= "";

			//reset Navigation Buttons List
			ChapterButtons.Clear();
			// Clearing the lists does not renumber anything; IDs are assigned again by
			// ReAssignObjectID or come from the loaded file.
			NavigationButtons.Clear();
			BackgroundImages.Clear();

			//reset chapter text
			ChapterText.Clear();
			TitleText.Clear();

			//reset safetyZone
			safetyZone				= mainWindow.config.SafetyZone;
			safetyZoneColor			= mainWindow.config.SafetyZoneColor;

			selectionColor			= Color.Blue.ToArgb();
			executionColor			= Color.Red.ToArgb();
			executionTransparency	= 0;
			selectionTransparency	= 0;
			defaultChapterText		= mainWindow.config.DefaultText;
			// This uses the video type left over from before the reset. The TemplateVideoType
			// assignment near the end of this method recomputes the path for the configured type.
			defaultThumbnail		= EmConfiguration.GetInstalledPath() + Path.DirectorySeparatorChar;
			if (TemplateVideoType == VideoType.PAL)
				defaultThumbnail += mainWindow.config.DefaultPALThumbnail;
			else
				defaultThumbnail += mainWindow.config.DefaultNTSCThumbnail;

			// Font path is the installed folder joined with the font file named in configuration.
			FontFile				= Path.Combine(EmConfiguration.GetInstalledPath(), mainWindow.config.FontFile);
			navBtnFrameThickness	= mainWindow.config.NavBtnFramethickness;

			//reset template info
			titleName				= "";
			authorName				= "";
			// Only the date part is kept, which matches Serialize writing a long date string
			// without a time.
			createdOn				= DateTime.Today;
			memo					= "";
			UseFullScreen			= false;
			currentPage				= 0;
			totalChapterButtons		= 0;
			// The configuration string "NTSC" selects NTSC and any other value selects PAL.
			// Assigning through the property also refreshes defaultThumbnail.
			if (mainWindow.config.VideoType == "NTSC")
				TemplateVideoType = VideoType.NTSC;
			else
				TemplateVideoType = VideoType.PAL;

			// reset page index
			for (int i = 0; i < PageIndex.Length; i++)
			{
				// All 33 page start indexes go back to 0.
				PageIndex[i] = 0;
			}
		}

		public bool LoadResourceFile()
		{
			// Returns true when the resource file is already loaded or loads now. Only
			// ApplicationException is caught and turned into false; any other exception reaches
			// the caller.
			bool result = true;

			//Load the Resource files if needed
			try
			{
				if (!resourceFileLoaded)
				{
					// Path comes from configuration through the ResourceFile property.
					xmlResourceMagager.LoadXml(ResourceFile);
					resourceFileLoaded = true;
				}

			}

			catch	(ApplicationException Ex)
			{
				EmMainWindow.WriteTrace(Ex.Message + Ex.StackTrace + " EmDocument: LoadResourcefile failed");

				result = false;
			}

			return result;

		}

		public string GetResourceString(string strNodePath, string strNode)
		{
			// Returns null only if the resource manager is absent; returns an empty string when
			// the lookup throws ApplicationException.
			string retrievedString = null;
			// Fill in the Resource String
			if (xmlResourceMagager != null)
			{
				try
				{
					// The node path is prefixed with the fixed root element name before the
					// lookup, so callers pass paths below that root.
					xmlResourceMagager.GetNodeString("Easymenu/" + strNodePath, strNode, out retrievedString);
					// Every '$' in the fetched text is turned into '&'.
					retrievedString = retrievedString.Replace('$', '&');
				}

				catch (ApplicationException Ex)
				{
					EmMainWindow.WriteTrace(Ex.Message + Ex.StackTrace + @" EmDocument: GetResourceSTring Failed : Resource string is " + strNodePath + "/" + strNode);

					retrievedString  = "";
				}
			}

			return retrievedString;
		}

		public int GetPageCurrentButtonID()
		{
			// Returns -1 when page jump buttons are hidden or when reading the list fails.
			int id = -1;
			try
			{
				if (PageJumpButtonVisible)
				{
					// With page jump buttons shown, the current-page button is taken to be the
					// third entry in NavigationButtons. If the list is shorter, the exception is
					// traced and -1 is returned.
					id = ((EmNavigationButton)
						(NavigationButtons[2])).ObjectID;
				}
			}
			catch (Exception Ex)
			{
				EmMainWindow.WriteTrace(Ex.Message + Ex.StackTrace + "  GetPageCurrentButtonID failed");
			}
			return id;
		}

		/// <summary>
		/// Gets depending on buttonID the used integer value from 1 on
		/// </summary>
		public string GetDisplayID(int buttonID, SelectionType selectedItemType)
		{
			// Returns a short label such as CH3, TN3, TX3, PB, PN, GJB, GJN or PJn, or an empty
			// string when no case applies.
			string displayID = "";

			// used interger value: value indicating the choosed combobox item
			int val = 0;
			int size = ChapterButtons.Count;

			// IDs above the chapter count belong to navigation buttons because ReAssignObjectID
			// numbers chapters 1..n first and navigation buttons after them.
			if (buttonID > size) // navigation button
			{
				EmNavigationButton tempBtn;
				tempBtn = (EmNavigationButton)GetButton(buttonID);
				switch (tempBtn.Type)
				{
					case EmNavigationButton.ButtonType.GroupBack:
						displayID = "GJB";
						break;
					case EmNavigationButton.ButtonType.GroupNext:
						displayID = "GJN";
						break;
					case EmNavigationButton.ButtonType.PageBack:
						displayID = "PB";
						break;
					case EmNavigationButton.ButtonType.PageNext:
						displayID = "PN";
						break;
					case EmNavigationButton.ButtonType.PageJump:
						if (PageButtonVisible == false)
							break;
						if (PageJumpButtonVisible)
							val = (tempBtn.ObjectID - size - 2);
						else
							val = (tempBtn.ObjectID - size);
						displayID = "PJ" + Convert.ToString(val, 10);
						break;
					default:
						break;
				}
			}
			else //chapter button
			{
				// The result is thrown away, but the cast still throws InvalidCastException if the
				// ID does not point to a chapter button.
				_ = (EmChapterButton)GetButton(buttonID);
				switch (selectedItemType)
				{
					case SelectionType.Button:    // CH
						// Chapter labels use the ObjectID itself, for example "CH2"; the selection
						// type picks the CH, TX or TN prefix.
						displayID = "CH" + Convert.ToString(buttonID, 10);
						break;
					case SelectionType.Text:         // TX
						displayID = "TX" + Convert.ToString(buttonID, 10);
						break;
					case SelectionType.Thumbnail:    // TN
						displayID = "TN" + Convert.ToString(buttonID, 10);
						break;
				}
			}
			return displayID;
		}

		/// <summary>
		/// Handles New Document menu
		/// </summary>
		public bool NewDocument()
		{
			//reset document with default values
			ResetDocument();

			//update all views
			if (ClearEvent != null)
				ClearEvent();

			// Always reports success; ClearEvent listeners redraw their views from the freshly
			// reset state.
			return true;
		}

		/// <summary>
		/// Validates whether templatefile exists
		/// </summary>
		/// <param name="templateFile">template file name</param>
		/// <returns>true , if successful</returns>
		/// <returns>false , if unsuccessful or user cancelled</returns>
		private bool	validatetemplateFile(string templateName)
		{
			// A missing file raises the localized error message and stops the open before any
			// state is reset.
			if (File.Exists(templateName) == false)
			{
				ShowMessage("NoSuchTemplateFileExists", MessageBoxIcon.Error , MessageBoxButtons.OK);
				return false;
			}
			return true;
		}

		private bool UpdateImageFilePaths(string templatefileName)
		{
			// update the image paths, so that image can be retreived from template folder
			string folderName = "";
			// The folder is everything before the last path separator: "C:\T\menu\menu.emt" gives
			// "C:\T\menu". A name with no path separator makes Substring throw, and OpenDocument
			// catches that.
			int index = templatefileName.LastIndexOf(Path.DirectorySeparatorChar);
			folderName = templatefileName.Substring(0, index);
			// TemplateFolder must be set before RestoreImagePaths, because MakeimagepathsAbsolute
			// puts this folder in front of every stored file name.
			TemplateFolder = folderName;
			if (RestoreImagePaths()== false)
				return false;
			return true;
		}

		/// <summary>
		/// Handles OpenDocument menu
		/// </summary>
		public bool OpenDocument(string templatefileName)
		{
			try
			{
				// A missing file returns false here, before ResetDocument, so the current document
				// stays untouched.
				if (validatetemplateFile(templatefileName) == false)
					return false;

				//first, reset the document
				ResetDocument();

				//then, deserialize original template info
				if (Deserialize(templatefileName) == false)
				{
					ShowMessage("ErrorOpeningTemplate",MessageBoxIcon.Error , MessageBoxButtons.OK);
					return false;
				}
				// If an image is missing, the error is shown but opening still finishes and true
				// is returned, so the menu is displayed and can be written out again with Save As.
				if (UpdateImageFilePaths(templatefileName) == false)
					// In case of update failure, we wish to still display the menu
					// So that at the end we can fix with save as.
					ShowMessage("ErrorOpeningTemplate",MessageBoxIcon.Error , MessageBoxButtons.OK);

				// Playback button size is recomputed from the chapter buttons that were just
				// loaded.
				UpdatePlaybackButtonSize();

				//first, update highlight sequence of the chaptrer buttons
				EmSequence sequence= new EmSequence(this);
				// The highlight order of chapter buttons is rebuilt from the loaded layout before
				// the menu is shown.
				sequence.UpdateHighlightSequence();

				// Compares the enum name with the configuration string. A mismatch only shows a
				// notice; the template keeps its own video type.
				if (templateVideoType.ToString() != mainWindow.config.VideoType)
					ShowMessage("VideoTypeChange",MessageBoxIcon.Information, MessageBoxButtons.OK);

				//And we are done!
				return true;
			}
			catch (System.Exception Ex)
			{
				// Deserialize catches its own parse errors, so this handler mostly sees failures
				// from the path, sizing and sequence steps.
				EmMainWindow.WriteTrace(Ex.Message + Ex.StackTrace + "  OpenDocument failed");
				ShowMessage("ErrorOpeningTemplate",MessageBoxIcon.Error , MessageBoxButtons.OK);

				return false;
			}
		}


		/// <summary>
		/// Handles Save menu
		/// </summary>
		public bool SaveDocument(string templateFolder)
		{
			//simply save current template over the loaded file
			// Save treats its argument as the template folder, so callers pass a folder path here,
			// not a .emt file name.
			return Save(templateFolder);
		}

		/// <summary>
		/// Handles SaveAs menu
		/// </summary>
		public bool SaveDocumentAs(string templateFolder)
		{
			//save current template into a specified file
			// Same as SaveDocument: the argument is the folder the template is written into.
			return Save(templateFolder);
		}

		/// <summary>
		/// Gets current screen rectangle: with cushion 3 pixels: 
		/// </summary>
		public Rectangle GetScreenRectangle()
		{
			//NTSC: 720x480 for Drawing, 714x474 Rectangle
			//PAL : 720x576 for Drawing, 714x570 Rectangle
			return new Rectangle(3, 3, ScreenSize.Width-6, ScreenSize.Height-6);
		}

		/// <summary>
		/// Fires UpdateEvent
		/// </summary>
		/// <param name="viewId">view id to update</param>
		public void UpdateAllViews(ViewID viewId)
		{
			// The null check covers the case where no view has subscribed yet.
			if (UpdateEvent != null)
			{
				EmUpdateEventArgs ea = new EmUpdateEventArgs(viewId);
				UpdateEvent(this, ea);
			}
		}

		/// <summary>
		/// Reassigns objects' id since some of them might be updated after deleting/adding a chapterbutton
		/// </summary>
		public void ReAssignObjectID()
		{
			// IDs start at 1. With 3 chapter buttons and 5 navigation buttons, the chapters get
			// 1-3 and the navigation buttons 4-8, which is the numbering GetButton reverses.
			int id = 0;

			//Assign Object Id
			for (int i = 0; i < TotalChapterButtons; i++)
			{
				// Indexes up to TotalChapterButtons, so a count larger than ChapterButtons.Count
				// makes the ArrayList indexer throw.
				EmChapterButton chapterBtn = (EmChapterButton)ChapterButtons[i];
				chapterBtn.ObjectID = ++id;
			}

			for (int i = 0; i < NavigationButtons.Count; i++)
			{
				EmButton navBtn = (EmButton)NavigationButtons[i];
				navBtn.ObjectID = ++id;
			}
			return;
		}

		/// <summary>
		/// Gets button object from ObjectID
		/// </summary>
		/// <param name="objectID">ObjectID to retrieve from ChapterButtons or NagivationButtons list</param>
		/// <returns>EmButton pointer</returns>
		public EmButton GetButton(Int32 objectID)
		{
			// Reverses ReAssignObjectID, using ChapterButtons.Count as the split point.
			int item = 0;
			int chapterBtnSize = ChapterButtons.Count;
			EmButton btn = null;
			if (objectID > ChapterButtons.Count) // for navigator button
			{
				// With 3 chapter buttons, objectID 5 maps to navigation index 5-3-1 = 1, and
				// objectID 2 maps to chapter index 1. An ID of 0 or less gives index -1, and the
				// indexer throws.
				item = objectID - chapterBtnSize - 1;
				btn = (EmButton)NavigationButtons[item];
			}
			else // for chapter button
			{
				item = objectID - 1;
				btn = (EmButton)ChapterButtons[item];
			}

			return btn;
		}

		/// <summary>
		/// notifies WizardTabUCtrl that Wizard has been finished
		/// </summary>
		public void FireWizardFinished()
		{
			// switch to edit view
			mainWindow.SetViewMode(EmMainWindow.ViewMode.Edit);

			// The view mode is switched before the event fires, so handlers already see the edit
			// view.
			if (WizardFinishedEvent != null)
				WizardFinishedEvent();
		}

		/// <summary>
		/// Updates playback button size
		/// </summary>
		public void UpdatePlaybackButtonSize()
		{
			// Width and height are maximised separately: buttons of 100x60 and 80x70 give 100x70.
			// An empty list gives 0x0.
			int width = 0;
			int height = 0;
			foreach (EmChapterButton btn in ChapterButtons)
			{
				width = Math.Max(btn.GetSize().Width, width);
				height = Math.Max(btn.GetSize().Height, height);
			}
			// The result goes into the static ChapterButtonAttribute, so it applies to every
			// chapter button.
			EmChapterButton.ChapterButtonAttribute.PlaybackButtonSize = new Size(width, height);
		}

		/// <summary>
		/// Gets the Type of Type of Message box and returns the DialogResult
		/// </summary>
		/// <param name="error"></param>
		/// <param name="type"></param>
		/// <returns></returns>
		public DialogResult ShowMessage(string error, MessageBoxIcon type)
		{
			return ShowMessage(error, type, MessageBoxButtons.OK);
		}

		public DialogResult ShowMessage(string error, MessageBoxIcon type, MessageBoxButtons buttonType)
		{
			// The first argument is a resource key for the message text, not the text itself; the
			// main window shows it and returns the user's choice.
			return mainWindow.DisplayErrorMessage(error,type, buttonType);
		}
		/// <summary>
		/// Gets Safety Zone Rectangle
		/// </summary>
		/// <returns></returns>
		public Rectangle SafetyZoneRectangle()
		{
			// For NTSC with margins of 36, 24, 36 and 24, the result is (36, 24, 720-72 = 648,
			// 480-48 = 432).
			return new Rectangle(SafetyZone.dxLeft, SafetyZone.dyTop,
				ScreenSize.Width - (SafetyZone.dxLeft + SafetyZone.dxRight),
				ScreenSize.Height - (SafetyZone.dyTop + SafetyZone.dyBottom));
		}

		/// <summary>
		/// gets or sets the document name
		/// </summary>
		public string DocumentName
		{
			get {return documentName;}
			set {documentName = value;}
		}


		private bool CreatetemplateFolder(string fullFolderName)
		{
			// An existing folder is kept as it is. Access-denied errors and all other errors show
			// different messages, and both return false.
			try
			{
				//Creates a new folder if not exist
				if (!Directory.Exists(fullFolderName))
					Directory.CreateDirectory(fullFolderName);
			}
			catch (UnauthorizedAccessException ex)
			{
				EmMainWindow.WriteTrace(ex.Message + ex.StackTrace + "  CreateTemplateFolder failed");
				ShowMessage("FolderCreateFailedAccessDenied" , MessageBoxIcon.Error, MessageBoxButtons.OK);
				return false;
			}
			catch (Exception Ex)
			{
				EmMainWindow.WriteTrace(Ex.Message + Ex.StackTrace + "  CreateTemplateFolder failed");
				ShowMessage("FolderCreateFailedCheckSizeandPath" , MessageBoxIcon.Error, MessageBoxButtons.OK);
				return false;
			}

			return true;
		}

		/// <summary>
		/// Saves the template into the given folder
		/// </summary>
		/// <param name="fullFolderName">given folder path</param>
		public bool Save(string fullFolderName)
		{
			// The order matters: the copy steps need absolute source paths and repoint each image
			// to its copy in the folder; UpdateImagepaths then cuts them to bare names for the
			// XML; RestoreImagePaths rebuilds absolute paths under the new folder. A failing step
			// returns at once, leaving the earlier steps' changes to paths in place.
			int index;
			string folderName="";
			string fileName="";

			//Keep the Folder Name
			TemplateFolder = fullFolderName;

			// Create a template File and save the corresponding files
			if (CreatetemplateFolder(fullFolderName) == false)
				return false;

			// Background images are copied first, named by their position in BackgroundImages.
			if (copyBackgroundImages(fullFolderName) == false)
				return false;
			//then, save navigation button image files
			if (CopyNavigationButtons(fullFolderName) == false)
				return false;
			//then, save playback highlight button image files
			if (CopyPbBtnHighlightImage(fullFolderName) == false)
				return false;
			//then, Save textbox image files
			if (CopyTextBoxImage(fullFolderName) == false)
				return false;
			//then, Save Digest File
			if (SaveDigest(fullFolderName) == false)
				return false;


			//Update copied image files as well
			if (UpdateImagepaths(fullFolderName) == false)
				return false;


			//then, serialize template into Xml file

			// get last name (ex. of a full path name: C\a\b\c, get c)
			index = fullFolderName.LastIndexOf(Path.DirectorySeparatorChar);
			// Takes the last path part: "C:\T\menu" gives "menu", so the file becomes
			// "C:\T\menu\menu.emt". A trailing separator leaves the name empty.
			folderName = fullFolderName.Substring(index+1);

			// generate fileName    = fullFolderName + \ + folderName + .emt
			fileName = fullFolderName + Path.DirectorySeparatorChar + folderName + ".emt";

			// Serialize traces and swallows its own errors, so the restore below still runs when
			// writing the XML fails.
			bool serialized = Serialize(fileName);

			//image path should restored to absolute path
			if (RestoreImagePaths() == false)
				return false;

			return serialized;
		}

		public bool SaveDigest(string fullFoldername)
		{
			// Always returns true; an exception from EmDigest.Save goes up to the caller of Save.
			string digestPathName;
			EmDigest digest;
			digest = new EmDigest(this);
			// The bitmap is written next to the folder, not inside it: "C:\T\menu" gives
			// "C:\T\menu.bmp".
			digestPathName = fullFoldername +  ".bmp";
			digest.Save(digestPathName);

			return true;
		}


		//make image file paths be relative before saving
		private string	MakeimagepathsRelative(string fileName)
		{
			// convert an image file path from absolute to relative
			// get last name (ex. of a full path name: C\a\b\c, get c)
			int index;
			// Keeps the text after the last path separator: "C:\img\a.jpg" gives "a.jpg". A name with
			// no path separator gives index -1+1 = 0 and is returned unchanged, so a bare name stays
			// the same.
			index = fileName.LastIndexOf(Path.DirectorySeparatorChar);
			fileName = fileName.Substring(index+1);
			return fileName;
		}

		//make image file paths be absolute after saving
		private string	MakeimagepathsAbsolute(string fileName)
		{
			// Adds the folder every time without checking, so a path must be made relative before
			// it is made absolute again; otherwise the folder is added twice.
			fileName = Path.Combine(TemplateFolder, fileName);
			return fileName;
		}

		//restores image pathnames to absolute paths
		//Changes of this method must keep in consistent with UpdateImagePaths method
		private bool RestoreImagePaths()
		{
			// Must touch exactly the same fields under the same conditions as UpdateImagepaths.
			// The first file that cannot be found returns false, and the fields after it are left
			// as bare names.
			try
			{
				// Background Images
				for (int i = 0; i < BackgroundImages.Count; i++)
				{
					EmBackgroundAttribute background = (EmBackgroundAttribute)BackgroundImages[i];
					// The existence check runs on the rebuilt path, so an image that was not
					// copied into the template folder makes the whole restore fail.
					background.ImageFile = MakeimagepathsAbsolute(background.ImageFile);
					if (File.Exists(background.ImageFile) == false)
						return false;
				}
				// proess Stage 2- restoring image paths.
				string imageFile;
				foreach (EmNavigationButton navBtn in NavigationButtons) // for navigator button
				{
					imageFile = navBtn.ImageFile;
					navBtn.ImageFile = MakeimagepathsAbsolute(imageFile);
					if (File.Exists(navBtn.ImageFile) == false)
						return false;
					// Highlight images are only converted when the button uses one, which is the
					// same condition UpdateImagepaths uses.
					if (navBtn.UseHLImage)
					{
						navBtn.HLImageFile = MakeimagepathsAbsolute(navBtn.HLImageFile);
						if (File.Exists(navBtn.HLImageFile) == false)
							return false;
					}
				}

				if (PageJumpButtonVisible)
				{
					// The current-page jump image is converted but not checked for existence.
					PageJumpCurrentFile = MakeimagepathsAbsolute(PageJumpCurrentFile);
				}

				//ChapterButtons - TextAttribute: textBoxBkImage
				EmTextAttribute textAttribute = EmChapterButton.TextAttribute;
				// The textbox background and the chapter highlight image are only converted while
				// they are in use, as in UpdateImagepaths.
				if (textAttribute.TextboxVisible)
				{
					textAttribute.TextboxBkImageFile = MakeimagepathsAbsolute(textAttribute.TextboxBkImageFile);
					if (File.Exists(textAttribute.TextboxBkImageFile) == false)
						return false;
				}

				//ChapterButtons - ChapterButtonAttribute: HLImageFile
				EmChapterButtonAttribute chapterBtnAttribute = EmChapterButton.ChapterButtonAttribute;
				if (chapterBtnAttribute.HLImageVisible)
				{
					chapterBtnAttribute.HLImageFile = MakeimagepathsAbsolute(chapterBtnAttribute.HLImageFile);
					if (File.Exists(chapterBtnAttribute.HLImageFile) == false)
						return false;
				}
				return true;
			}
			catch (Exception Ex)
			{
				// Any exception is traced and reported as false; OpenDocument and Save then react
				// to that result.
				EmMainWindow.WriteTrace(Ex.Message + Ex.StackTrace + "  RestoreImagePaths failed");
				return false;
			}
		}


		//Updates the image pathnames and sets them to relatives
		//Changes of this method must keep in consistent with RestoreImagePath method
		private bool UpdateImagepaths(string fullFolderName)
		{
			try
			{
				// TemplateFolder is set again here so that the RestoreImagePaths call after
				// Serialize builds paths under the folder just saved to.
				TemplateFolder = fullFolderName;
				// sets new image pathnames and saves copied images in pathname
				int i;
				string imageFile;

				//processes State 1: update background image files to point template folder
				for (i = 0; i < BackgroundImages.Count; i++)
				{
					EmBackgroundAttribute background = (EmBackgroundAttribute)BackgroundImages[i];
					// Paths here were already repointed to copies in the folder by the copy steps,
					// so the bare name is enough to find them again.
					background.ImageFile = MakeimagepathsRelative(background.ImageFile);
				}
				// processes Stage 2: update button image files to point template folder
				foreach (EmNavigationButton navBtn in NavigationButtons) // for navigator button
				{
					imageFile = navBtn.ImageFile;
					navBtn.ImageFile = MakeimagepathsRelative(imageFile);
					// Conditions match RestoreImagePaths one for one; a field converted here but
					// not there would keep a bare name after saving.
					if (navBtn.UseHLImage)
					{
						navBtn.HLImageFile = MakeimagepathsRelative(navBtn.HLImageFile);
					}
				}

				if (PageJumpButtonVisible)
				{
					PageJumpCurrentFile = MakeimagepathsRelative(PageJumpCurrentFile);
				}

				//ChapterButtons - TextAttribute: textBkImage
				EmTextAttribute textAttribute = EmChapterButton.TextAttribute;
				if (textAttribute.TextboxVisible)
				{
					textAttribute.TextboxBkImageFile = MakeimagepathsRelative(textAttribute.TextboxBkImageFile);
				}
				//ChapterButtons - ChapterButtonAttribute: HLImageFile
				EmChapterButtonAttribute chapterBtnAttribute = EmChapterButton.ChapterButtonAttribute;
				if (chapterBtnAttribute.HLImageVisible)
				{
					chapterBtnAttribute.HLImageFile = MakeimagepathsRelative(chapterBtnAttribute.HLImageFile);
				}
				return true;
			}
			catch (Exception Ex)
			{
				EmMainWindow.WriteTrace(Ex.Message + Ex.StackTrace + " UpdateImagePaths failed");
				return false;
			}
		}

		//copy chapter button hl image file to Save folder
		//update image file pathnames and change them to relative pathnames
		private bool CopyPbBtnHighlightImage(string fullFolderName)
		{
			// chapter button image files can be duplicate since user can select the same images in different chapter buttons

			// copy highlight image for chapter button
			string imageFile = Path.Combine(fullFolderName, "playback_h1");
			string extension="";	// of a file name

			try
			{
				// copy hilight image file
				if (EmChapterButton.ChapterButtonAttribute.HLImageVisible)
				{
					if (File.Exists(EmChapterButton.ChapterButtonAttribute.HLImageFile))
					{
						extension = Path.GetExtension(EmChapterButton.ChapterButtonAttribute.HLImageFile);
						imageFile += extension;
						// The case-insensitive compare skips the copy when re-saving into the
						// folder the image already sits in, since File.Copy onto the same file
						// fails.
						if (EmChapterButton.ChapterButtonAttribute.HLImageFile.ToLower() != imageFile.ToLower())
						{
							File.Copy(EmChapterButton.ChapterButtonAttribute.HLImageFile, imageFile,true);
							EmChapterButton.ChapterButtonAttribute.HLImageFile = imageFile;
						}
					}
					else
						// If File does not exisit Save fails
						return false;
				}
			}
			catch (Exception Ex)
			{
				EmMainWindow.WriteTrace(Ex.Message + Ex.StackTrace + " CopyPbBtnHighlightImage failed");
				return false;
			}

			return true;
		}

		private bool copyBackgroundImages(string fullFolderName)
		{

			// i is the 1-based position that becomes part of the file name.
			int i=0;
			String extension =  ".jpg";
			String fileName = "";

			try
			{
				for (int index=0; index<BackgroundImages.Count; index++)
				{
					EmBackgroundAttribute backimage;
					i = index+1;
					backimage = (EmBackgroundAttribute) BackgroundImages[index];
					// The extension is taken from each source, so a .png background stays .png; a
					// source without an extension gives a name with none.
					extension = Path.GetExtension(backimage.ImageFile);
					// The number is padded to three digits: position 1 gives back001, position 12
					// gives back012, and position 100 or above gives four digits such as back0100.
					if (i < 10 )
						fileName = fullFolderName + Path.DirectorySeparatorChar + "back00" + i.ToString() + extension;
					else
						fileName = fullFolderName + Path.DirectorySeparatorChar + "back0" + i.ToString() + extension;

					// Make Sure Image File is NOT Same as  Target File in case of Save Operations
					if (backimage.ImageFile.ToLower() != fileName.ToLower())
					{
						// Copying overwrites an existing file, and the attribute then points at
						// the copy so the later path steps work on the copied file.
						File.Copy(backimage.ImageFile , fileName, true);
						backimage.ImageFile = fileName;
					}
				}
			}
			catch (Exception Ex)
			{
				EmMainWindow.WriteTrace(Ex.Message + Ex.StackTrace + " CopyBackgroundImages failed");
				// A copy failure shows a message and returns false, so Save stops before writing
				// the XML.
				ShowMessage("FileCopyFailed",MessageBoxIcon.Error , MessageBoxButtons.OK);
				return false;
			}
			return true;

		}

		/// <summary>
		/// Copies Navigation button files to Save folder
		/// update image file pathnames and changes them to relative pathnames
		/// </summary>
		/// <param name="path">a folder path to copy and save the image files</param>
		/// <returns>true, if successful</returns>
		/// <returns>false, if unsuccessful</returns>
		public	bool	CopyNavigationButtons(string path)
		{
			// Each button type has a fixed target name: grpjmpp and grpjmpa for the group buttons,
			// arwp and arwa for page back and next, jmp for page jump, each with a _hl variant for
			// the highlight image.
			string extension = "";
			string extensionhl = "";
			//calculate newly generated file name(minus extensions)
			string newImageFile = "";
			string newImageFilehl = "";
			// These flags let only the first page jump button copy its image; later page jump
			// buttons just point at that same jmp file.
			bool jumpCurrentFileSaved = false;
			bool jumpCurrentFilehlSaved = false;

			try
			{
				//Navigation buttons are not duplicate, so one-to-one mapping while copy images

				foreach (EmNavigationButton navBtn in NavigationButtons) // for navigator button
				{
					//store original file names
					newImageFile = navBtn.ImageFile;
					// The original paths are kept as the default targets, so a type not listed
					// below compares equal to its own source and nothing is copied.
					newImageFilehl = navBtn.HLImageFile;
					//get extension of original file
					extension = Path.GetExtension(navBtn.ImageFile);
					// Normal and highlight images keep their own source extensions, which may
					// differ.
					extensionhl = Path.GetExtension(navBtn.HLImageFile);
					//generate file name
					switch (navBtn.Type)
					{
						case EmNavigationButton.ButtonType.GroupBack:
							newImageFile = path + Path.DirectorySeparatorChar + "grpjmpp" + extension;
							newImageFilehl = path + Path.DirectorySeparatorChar + "grpjmpp_hl" + extensionhl;
							break;
						case EmNavigationButton.ButtonType.GroupNext:
							newImageFile = path + Path.DirectorySeparatorChar + "grpjmpa" + extension;
							newImageFilehl = path + Path.DirectorySeparatorChar + "grpjmpa_hl" + extensionhl;
							break;
						case EmNavigationButton.ButtonType.PageBack:
							newImageFile = path + Path.DirectorySeparatorChar + "arwp" + extension;
							newImageFilehl = path + Path.DirectorySeparatorChar + "arwp_hl" + extensionhl;
							break;
						case EmNavigationButton.ButtonType.PageNext:
							newImageFile = path + Path.DirectorySeparatorChar + "arwa" + extension;
							newImageFilehl = path + Path.DirectorySeparatorChar + "arwa_hl" + extensionhl;
							break;
						case EmNavigationButton.ButtonType.PageJump:
							newImageFile = path + Path.DirectorySeparatorChar + "jmp" + extension;
							newImageFilehl = path + Path.DirectorySeparatorChar + "jmp_hl" + extensionhl;
							break;
					}

					// copy image file
					// fg: a.jpg to a.jpg(duplicate), b.jpg(duplicate) to c.jpg

					// copy normal image file
					if (File.Exists(navBtn.ImageFile))
					{
						// Of The Three ,Previous,Current and Next
						// one file name has to be saved to generate unique filename
						// in the target folders
						// In Case of JumpButton only 1 filename needs to be generated
						if (jumpCurrentFileSaved == true
							&& (navBtn.Type == EmNavigationButton.ButtonType.PageJump))
						{
							// Later page jump buttons are pointed at the shared jmp file without a
							// copy, which is why the copied file for the first one must carry the
							// same name.
							navBtn.ImageFile = newImageFile;
						}
						else
						{
							//make sure image file is NOT same as target file in case of Save operation
							if (navBtn.ImageFile.ToLower() != newImageFile.ToLower())
							{
								// A copy is made only when source and target differ, ignoring
								// case; a re-save into the same folder leaves the file alone.
								File.Copy(navBtn.ImageFile, newImageFile, true);
								navBtn.ImageFile = newImageFile;
							}
							if (navBtn.Type == EmNavigationButton.ButtonType.PageJump)
								// one of the three buttons for paging has been saved
								//setting the flag
								jumpCurrentFileSaved = true;
						}
					}

					//copy hl image file
					if (navBtn.UseHLImage)
					{
						// Highlight images are handled only when the button uses one; a missing
						// highlight file is skipped silently.
						if (File.Exists(navBtn.HLImageFile))
						{
							// Of The Three ,Previous,Current and Next
							// one file name has to be saved to generate unique filename
							// in the target folders
							// In Case of JumpButton only 1 filename needs to be generated
							if (jumpCurrentFilehlSaved == true
								&& (navBtn.Type == EmNavigationButton.ButtonType.PageJump))
							{
								// Same sharing rule as the normal image: all page jump buttons
								// after the first use the single jmp_hl file.
								navBtn.HLImageFile = newImageFilehl;
							}
							else
							{
								// Make Sure Target and Source Path are Not Same in case of
								// Save Operations
								if (navBtn.HLImageFile.ToLower() != newImageFilehl.ToLower())
								{
									File.Copy(navBtn.HLImageFile , newImageFilehl, true);
									navBtn.HLImageFile = newImageFilehl;
								}
								if (navBtn.Type == EmNavigationButton.ButtonType.PageJump)
									// one of the three buttons used for jump has
									// been saved and flag is set accordingly
									jumpCurrentFilehlSaved = true;
							}
						}
					}
				}
				//Save the Current File for Jump button which  uses page jump
				//button
				if  (PageJumpButtonVisible)
				{
					// The current-page image is stored once as jmpcrt; if it cannot be found the
					// save stops with false and no message.
					if (File.Exists(PageJumpCurrentFile))
					{
						// As We need a one image name for Jump Current button
						// we generate the jmpcrt image
						extension = Path.GetExtension(PageJumpCurrentFile);
						newImageFile = path + Path.DirectorySeparatorChar + "jmpcrt" + extension;
						if (PageJumpCurrentFile.ToLower() != newImageFile.ToLower())
						{
							File.Copy(PageJumpCurrentFile, newImageFile,true);
							PageJumpCurrentFile = newImageFile;
						}

					}
					else
						// No File Exists . So can not perform a Copy operation
						return false;
				}
			}
			catch (Exception Ex)
			{
				// Any copy exception shows the generic copy failure message and stops the save.
				EmMainWindow.WriteTrace(Ex.Message + Ex.StackTrace + " CopyNavigationButtons failed");
				ShowMessage("FileCopyFailed", MessageBoxIcon.Error, MessageBoxButtons.OK);
				return false;
			}

			return true;
		}

		//Copies textBox image files to Save folder
		//updates image file pathnames and changes them to relative pathnames
		public	bool	CopyTextBoxImage(string path)
		{
			// The textbox background is saved as tbox plus the source extension.
			string extension = "";

			//generate file name
			string textboxImagePath = path + Path.DirectorySeparatorChar + "tbox";

			try
			{
				EmTextAttribute txtBtnAttr = EmChapterButton.TextAttribute;
				if (txtBtnAttr.TextboxVisible)
				{
					// A visible textbox whose image is missing is skipped and true is still
					// returned, so the failure only shows up when RestoreImagePaths checks the
					// file.
					if (File.Exists(txtBtnAttr.TextboxBkImageFile))
					{
						//get extension of original file
						extension = Path.GetExtension(txtBtnAttr.TextboxBkImageFile);
						textboxImagePath += extension;
						//make sure image file is not same as save path
						if (txtBtnAttr.TextboxBkImageFile.ToLower() != textboxImagePath.ToLower())
						{
							//copy image file
							File.Copy(txtBtnAttr.TextboxBkImageFile, textboxImagePath,true);
							txtBtnAttr.TextboxBkImageFile = textboxImagePath;
						}
					}
				}
			}
			catch (Exception Ex)
			{
				// Failures are traced and return false without a message box.
				EmMainWindow.WriteTrace(Ex.Message + Ex.StackTrace + "  CopyTextBoxImage failed");
				return false;
			}
			return true;
		}


		/// <summary>
		/// Serializes EmDocument to a xml file
		/// </summary>
		public bool Serialize(string fileName)
		{
			// Writes every field in a set order. The top-level elements may appear in any order
			// for Deserialize, but the nested readers (SafetyZone, positions, the three
			// attributes) expect exactly the child order written here.
			XmlTextWriter writer = null;
			try
			{
				//create XMLTextWriter
				writer = new XmlTextWriter(fileName, Encoding.UTF8);
				writer.Formatting = Formatting.Indented;

				EmDocument emDoc = this;

				//XML starts...
				writer.WriteStartDocument();

				//Element 1: EmDocument
				writer.WriteStartElement("EmDocument");

				// Sub Element:EmDocument.ChapterButtonRows
				writer.WriteElementString("ChapterButtonRows", emDoc.ChapterButtonRows.ToString());
				// Sub Element:EmDocument.ChapterButtonColumns
				writer.WriteElementString("ChapterButtonColumns", emDoc.ChapterButtonColumns.ToString());
				// Sub Element:EmDocument.NavBtnLayout
				writer.WriteElementString("NavigationButtonLayout", emDoc.NavBtnLayout.ToString());
				// Sub Element:EmDocument.ChpBtnLayout
				writer.WriteElementString("ChapterButtonLayout", emDoc.ChpBtnLayout.ToString());
				// Sub Element:EmDocument.PageButtonVisible
				writer.WriteElementString("PageButtonVisible", emDoc.PageButtonVisible.ToString());
				// Sub Element:EmDocument.PageJumpButtonVisible
				writer.WriteElementString("PageJumpButtonVisible", emDoc.PageJumpButtonVisible.ToString());
				// Sub Element:EmDocument.TotalPageJumpButtons
				writer.WriteElementString("TotalPageJumpButtons", emDoc.TotalPageJumpButtons.ToString());
				// Sub Element:EmDocument.PageJumpCurrentFile
				writer.WriteElementString("PageJumpCurrentFile", emDoc.PageJumpCurrentFile);
				// Sub Element:EmDocument.SafetyZone
				writer.WriteStartElement("SafetyZone");
				// Child order left, top, right, bottom is the order SetSafetyZone reads in.
				writer.WriteElementString("dxLeft", emDoc.SafetyZone.dxLeft.ToString());
				writer.WriteElementString("dyTop", emDoc.SafetyZone.dyTop.ToString());
				writer.WriteElementString("dxRight", emDoc.SafetyZone.dxRight.ToString());
				writer.WriteElementString("dyBottom", emDoc.SafetyZone.dyBottom.ToString());
				writer.WriteEndElement();
				// Sub Element:EmDocument.SelectionColor
				writer.WriteElementString("SelectionColor", emDoc.SelectionColor.ToString());
				// Sub Element:EmDocument.SelectionTransparency
				writer.WriteElementString("SelectionTransparency", emDoc.SelectionTransparency.ToString());
				// Sub Element:EmDocument.ExecutionColor
				writer.WriteElementString("ExecutionColor", emDoc.ExecutionColor.ToString());
				// Sub Element:EmDocument.executionTransparency
				writer.WriteElementString("ExecutionTransparency", emDoc.ExecutionTransparency.ToString());
				// Sub Element:EmDocument.TitleName
				writer.WriteElementString("TitleName", emDoc.TitleName);
				// Sub Element:EmDocument.AuthorName
				writer.WriteElementString("AuthorName", emDoc.AuthorName);
				// Sub Element:EmDocument.CreatedOn
				writer.WriteElementString("CreatedOn", emDoc.CreatedOn.ToLongDateString());
				// Sub Element:EmDocument.Memo
				writer.WriteElementString("Memo", emDoc.Memo);
				// Sub Element:EmDocument.CurrentPage
				writer.WriteElementString("CurrentPage", emDoc.CurrentPage.ToString());
				// Sub Element:EmDocument.TemplateVideoType
				writer.WriteElementString("VideoType", emDoc.TemplateVideoType.ToString());
				// Sub Element:EmDocument.TotalChapterButtons
				writer.WriteElementString("TotalChapterButtons", emDoc.TotalChapterButtons.ToString());

				//Sub Element: EmDocument.ChapterButtons
				// Sub Element: EmDocument.ChapterButtons - ChapterButton
				writer.WriteStartElement("ChapterButtonsList");

				//do for each
				foreach (EmChapterButton chapterBtn in emDoc.ChapterButtons)
				{
					// Inside each button, ObjectID comes first, then Position, ThumbnailPosition
					// and TextPosition, each holding X before Y.
					writer.WriteStartElement("ChapterButton");

					writer.WriteElementString("ObjectID", chapterBtn.ObjectID.ToString());

					writer.WriteStartElement("Position");
					writer.WriteElementString("X", chapterBtn.Position.X.ToString());
					writer.WriteElementString("Y", chapterBtn.Position.Y.ToString());
					writer.WriteEndElement();

					writer.WriteStartElement("ThumbnailPosition");
					writer.WriteElementString("X", chapterBtn.ThumbnailPosition.X.ToString());
					writer.WriteElementString("Y", chapterBtn.ThumbnailPosition.Y.ToString());
					writer.WriteEndElement();

					writer.WriteStartElement("TextPosition");
					writer.WriteElementString("X", chapterBtn.TextPosition.X.ToString());
					writer.WriteElementString("Y", chapterBtn.TextPosition.Y.ToString());
					writer.WriteEndElement();

					writer.WriteEndElement();
				}

				//Sub Element: ChapterButtons.TextAttribute
				EmTextAttribute txtBtnAttr = EmChapterButton.TextAttribute;
				// The three shared attributes are written inside ChapterButtonsList after the last
				// button, which is where SetChapterButtonsList looks for them.
				writer.WriteStartElement("TextAttribute");

				writer.WriteElementString("Visible", txtBtnAttr.Visible.ToString());
				writer.WriteElementString("InitialColor", txtBtnAttr.InitialColor.ToString());
				writer.WriteElementString("SelectionColor", txtBtnAttr.SelectionColor.ToString());
				writer.WriteElementString("ExecutionColor", txtBtnAttr.ExecutionColor.ToString());
				writer.WriteElementString("InitialBorderColor", txtBtnAttr.InitialBorderColor.ToString());
				writer.WriteElementString("SelectionBorderColor", txtBtnAttr.SelectionBorderColor.ToString());
				writer.WriteElementString("ExecutionBorderColor", txtBtnAttr.ExecutionBorderColor.ToString());
				writer.WriteElementString("Rows", txtBtnAttr.Rows.ToString());
				writer.WriteElementString("CharsInRow", txtBtnAttr.CharsInRow.ToString());
				writer.WriteElementString("TextAlign", txtBtnAttr.TextAlign.ToString());
				writer.WriteElementString("TextBoxVisible", txtBtnAttr.TextboxVisible.ToString());
				writer.WriteElementString("TextboxBkImageFile", txtBtnAttr.TextboxBkImageFile);
				writer.WriteStartElement("TextboxOffset");
				writer.WriteElementString("X",txtBtnAttr.TextboxOffset.X.ToString());
				writer.WriteElementString("Y",txtBtnAttr.TextboxOffset.Y.ToString());
				writer.WriteEndElement();
				writer.WriteElementString("TextboxTransparency", txtBtnAttr.TextboxTransparency.ToString());
				// TextboxAlignment must stay the last child, because SetTextAttribute stops
				// reading as soon as it has handled it.
				writer.WriteElementString("TextboxAlignment", txtBtnAttr.TextboxAlignment.ToString());

				writer.WriteEndElement();

				//Sub Element: ChapterButtons.ThumbnailAttribute
				EmThumbnailAttribute thumbnailAttribute = EmChapterButton.ThumbnailAttribute;
				writer.WriteStartElement("ThumbnailAttribute");

				writer.WriteElementString("Visible", thumbnailAttribute.Visible.ToString());

				writer.WriteStartElement("ThumbnailSize");
				writer.WriteElementString("Width", thumbnailAttribute.ThumbnailSize.Width.ToString());
				writer.WriteElementString("Height", thumbnailAttribute.ThumbnailSize.Height.ToString());
				writer.WriteEndElement();

				writer.WriteElementString("FrameThickness", thumbnailAttribute.FrameThickness.ToString());
				writer.WriteElementString("FrameTransparency", thumbnailAttribute.FrameTransparency.ToString());
				writer.WriteElementString("FrameColor", thumbnailAttribute.FrameColor.ToString());

				writer.WriteEndElement();

				//Sub Element: ChapterButtons.ChapterButtonAttribute
				EmChapterButtonAttribute chapterBtnAttr = EmChapterButton.ChapterButtonAttribute;
				writer.WriteStartElement("ChapterButtonAttribute");

				writer.WriteElementString("ButtonArea", chapterBtnAttr.Area.ToString());
				writer.WriteElementString("HLFrameVisible", chapterBtnAttr.HLFrameVisible.ToString());
				writer.WriteElementString("HLFrameThickness", chapterBtnAttr.HLFrameThickness.ToString());
				writer.WriteElementString("HLImageVisible", chapterBtnAttr.HLImageVisible.ToString());
				writer.WriteElementString("HLImageFile", chapterBtnAttr.HLImageFile);
				writer.WriteElementString("HLImageLayout", chapterBtnAttr.HLImageLayout.ToString());
				writer.WriteElementString("ChapterNumberVisible", chapterBtnAttr.ChapterNumberVisible.ToString());

				writer.WriteEndElement();

				// Closes ChapterButtonsList, which also encloses the attribute elements.
				writer.WriteEndElement();  //"EmDocument.ChapterButtons"

				//Sub Element: EmDocument.NavigationButoons
				writer.WriteStartElement("NavigationButtonsList");

				// Sub Element: EmDocument.NavigationButtons - NavigationButton
				foreach (EmNavigationButton navBtn in emDoc.NavigationButtons)
				{
					writer.WriteStartElement("NavigationButton");

					writer.WriteElementString("ObjectID", navBtn.ObjectID.ToString());

					writer.WriteStartElement("Position");
					writer.WriteElementString("X", navBtn.Position.X.ToString());
					writer.WriteElementString("Y", navBtn.Position.Y.ToString());
					writer.WriteEndElement();

					writer.WriteElementString("UseHLImage", navBtn.UseHLImage.ToString());
					writer.WriteElementString("HLImageFile", navBtn.HLImageFile);
					writer.WriteElementString("Transparency", navBtn.Transparency.ToString());
					// Enum names are written as text and matched back by the string switch in
					// SetNavigationButtonsList.
					writer.WriteElementString("ButtonType", navBtn.Type.ToString());
					writer.WriteElementString("ImageFile", navBtn.ImageFile);

					writer.WriteStartElement("btnSize");
					// The button size is stored as well, and the loader restores it through
					// SetSize.
					writer.WriteElementString("Width",navBtn.GetSize().Width.ToString());
					writer.WriteElementString("Height",navBtn.GetSize().Height.ToString());
					writer.WriteEndElement();

					writer.WriteEndElement();
				}

				writer.WriteEndElement(); //"EmDocument.NavigationButtonsList"

				//Sub Element - EmDocument.PageIndex
				writer.WriteStartElement("PageIndex");

				//do for each
				for (int i=0; i<PageIndex.Length; i++)
				{
					// All 33 page index entries are written as repeated int elements.
					writer.WriteElementString("int", PageIndex[i].ToString());
				}

				writer.WriteEndElement();

				//Sub Element - EmDocument.BackgroundImage
				writer.WriteStartElement("BackgroundImagesList");

				//do for each
				foreach (EmBackgroundAttribute background in BackgroundImages)
				{
					writer.WriteStartElement("BackgroundImage");
					writer.WriteElementString("ImageFile",background.ImageFile);
					writer.WriteElementString("ImageLayout", background.Layout.ToString());
					writer.WriteEndElement();
				}

				writer.WriteEndElement(); //"EmDocument.BackgroundImages"

				//Sub Element - EmDocument.TitleTextList
				writer.WriteStartElement("TitleTextList");

				//save title text only if it is visible, otherwise no need to save when
				// user turned off the visibility option
				if (txtBtnAttr.Visible)
				{
					// Title and chapter texts are written only while the text attribute is
					// visible; hidden texts are left out of the file, so they are gone after the
					// template is reopened.
					foreach (string text  in TitleText)
					{
						writer.WriteElementString("Title", text);
					}
				}
				writer.WriteEndElement();

				//Sub Element - EmDocument.ChapterTextList
				writer.WriteStartElement("ChapterTextList");

				//save chapter text only if it is visible, otherwise no need to save when
				// user turned off the visibility option
				if (txtBtnAttr.Visible)
				{
					foreach (string text in ChapterText)
					{
						writer.WriteElementString("Chapter", text);
					}
				}
				writer.WriteEndElement();

				writer.WriteEndElement(); //"EmDocument"

				//End
				writer.WriteEndDocument();

				//close writer
				writer.Close();
				writer = null;
				return true;
			}
			catch (IOException iex)
			{
				// Errors are only traced, and the method returns false.
				Trace.WriteLine("IOException", iex.Message);
			}
			catch (Exception ex)
			{
				Trace.WriteLine("Exception", ex.Message);
			}
			finally
			{
				if (writer != null)
				{
					try
					{
						writer.Close();
					}
					catch (Exception cex)
					{
						Trace.WriteLine("Exception", cex.Message);
					}
				}
			}
			return false;
		}

		/// <summary>
		/// Deserializes xml file to EmDocument
		/// </summary>
		public bool Deserialize(string fileName)
		{
			// Title and Chapter hold each text read before it is added to its list.
			string Title = "";
			string Chapter = "";

			try
			{

				//read from xml file
				XmlDocument xmlDoc = new XmlDocument();
				// With no resolver set, the load does not fetch external resources such as DTDs.
				xmlDoc.XmlResolver = null;
				XmlNodeReader reader = new XmlNodeReader(xmlDoc);
				xmlDoc.Load(fileName);

				// Each pass checks the current element name; unknown elements are stepped over, so
				// the top-level order in the file does not matter.
				while (reader.Read())
				{
					if (reader.MoveToContent() ==  XmlNodeType.Element && reader.Name.Equals("ChapterButtonRows"))
						ChapterButtonRows = Convert.ToInt32(reader.ReadString());
					else if	(reader.MoveToContent() ==   XmlNodeType.Element && reader.Name.Equals("ChapterButtonColumns"))
						ChapterButtonColumns = Convert.ToInt32(reader.ReadString());
					else if (reader.MoveToContent() ==   XmlNodeType.Element && reader.Name.Equals("NavigationButtonLayout"))
					{
						// Unrecognised layout names leave the value set by ResetDocument.
						switch (reader.ReadString())
						{
							case "Top2Bottom":
								NavBtnLayout = NavigationButtonLayout.Top2Bottom;
								break;
							case "Bottom2Top":
								NavBtnLayout = NavigationButtonLayout.Bottom2Top;
								break;
							case "Left2Right":
								NavBtnLayout = NavigationButtonLayout.Left2Right;
								break;
							case "Right2Left":
								NavBtnLayout = NavigationButtonLayout.Right2Left;
								break;
							default:
								break;
						}
					}
					else if (reader.MoveToContent() ==   XmlNodeType.Element && reader.Name.Equals("ChapterButtonLayout"))
					{
						switch (reader.ReadString())
						{
							case "Top2Bottom":
								ChpBtnLayout = ChapterButtonLayout.Top2Bottom;
								break;
							case "Left2Right":
								ChpBtnLayout = ChapterButtonLayout.Left2Right;
								break;
							default:
								break;
						}
					}
					else if (reader.MoveToContent() ==   XmlNodeType.Element && reader.Name.Equals("PageButtonVisible"))
						PageButtonVisible = Convert.ToBoolean(reader.ReadString());
					else if (reader.MoveToContent() ==   XmlNodeType.Element && reader.Name.Equals("PageJumpButtonVisible"))
						PageJumpButtonVisible = Convert.ToBoolean(reader.ReadString());
					else if (reader.MoveToContent() ==   XmlNodeType.Element && reader.Name.Equals("TotalPageJumpButtons"))
						TotalPageJumpButtons = Convert.ToInt32(reader.ReadString());
					else if (reader.MoveToContent() ==   XmlNodeType.Element && reader.Name.Equals("PageJumpCurrentFile"))
					{
						// Empty elements are checked first so an empty string is set directly for
						// elements written with no content; the same pattern is used for the other
						// text fields.
						if (reader.IsEmptyElement)
						{
							PageJumpCurrentFile = "";
						}
						else
						{
							PageJumpCurrentFile = reader.ReadString();
						}
					}
					else if (reader.MoveToContent() ==   XmlNodeType.Element && reader.Name.Equals("SafetyZone"))
					{
						// Moves onto the first child, dxLeft, where SetSafetyZone expects to
						// start.
						reader.Read();
						SetSafetyZone(reader);
					}
					else if (reader.MoveToContent() ==   XmlNodeType.Element && reader.Name.Equals("SelectionColor"))
						SelectionColor = Convert.ToInt32(reader.ReadString());
					else if (reader.MoveToContent() ==   XmlNodeType.Element && reader.Name.Equals("SelectionTransparency"))
					{
						SelectionTransparency = Convert.ToInt32(reader.ReadString());
						// Values outside 0..15 fall back to 0 (fully opaque highlight), keeping
						// SelectionTransparency100 within 0..100.
						if (SelectionTransparency > 15 || SelectionTransparency < 0)
						{
							SelectionTransparency = 0;
						}

					}
					else if (reader.MoveToContent() ==   XmlNodeType.Element && reader.Name.Equals("ExecutionColor"))
						ExecutionColor = Convert.ToInt32(reader.ReadString());
					else if (reader.MoveToContent() ==   XmlNodeType.Element && reader.Name.Equals("ExecutionTransparency"))
					{
						ExecutionTransparency = Convert.ToInt32(reader.ReadString());
						if (ExecutionTransparency > 15 || ExecutionTransparency < 0)
						{
							ExecutionTransparency = 0;
						}

					}
					else if (reader.MoveToContent() ==   XmlNodeType.Element && reader.Name.Equals("TitleName"))
					{
						if (reader.IsEmptyElement)
						{
							TitleName = "";
						}
						else
						{
							TitleName = reader.ReadString();
						}
					}
					else if (reader.MoveToContent() ==   XmlNodeType.Element && reader.Name.Equals("AuthorName"))
					{
						if (reader.IsEmptyElement)
						{
							AuthorName = "";
						}
						else
						{
							AuthorName = reader.ReadString();
						}
					}
					else if (reader.MoveToContent() ==   XmlNodeType.Element && reader.Name.Equals("CreatedOn"))
						CreatedOn = Convert.ToDateTime(reader.ReadString());
					else if (reader.MoveToContent() ==   XmlNodeType.Element && reader.Name.Equals("Memo"))
					{
						if (reader.IsEmptyElement)
						{
							Memo = "";
						}
						else
						{
							Memo = reader.ReadString();
						}
					}
					else if (reader.MoveToContent() ==   XmlNodeType.Element && reader.Name.Equals("CurrentPage"))
						CurrentPage = Convert.ToInt32(reader.ReadString());
					else if (reader.MoveToContent() ==   XmlNodeType.Element && reader.Name.Equals("VideoType"))
					{
						switch (reader.ReadString())
						{
							case "NTSC":
								// Assigned through the property, so defaultThumbnail follows the
								// video type from the file.
								TemplateVideoType = VideoType.NTSC;
								break;
							case "PAL":
								TemplateVideoType = VideoType.PAL;
								break;
							default:
								break;
						}
					}
					else if (reader.MoveToContent() ==   XmlNodeType.Element && reader.Name.Equals("TotalChapterButtons"))
						TotalChapterButtons = Convert.ToInt32(reader.ReadString());
					else if (reader.MoveToContent() ==   XmlNodeType.Element && reader.Name.Equals("ChapterButtonsList"))
					{
						// An empty list element is skipped; then the shared attributes stay as
						// ResetDocument left them.
						if (!reader.IsEmptyElement)
							SetChapterButtonsList(reader);
					}
					else if (reader.MoveToContent() ==   XmlNodeType.Element && reader.Name.Equals("NavigationButtonsList"))
					{
						if (!reader.IsEmptyElement)
							SetNavigationButtonsList(reader);
					}
					else if (reader.MoveToContent() ==   XmlNodeType.Element && reader.Name.Equals("PageIndex"))
					{
						// Reads exactly 33 entries. Each ReadString stops on the int end tag, and
						// the next Read moves to the following int. If there are fewer entries,
						// the remaining slots keep 0.
						for (int i = 0; i < 33; i++)
						{
							reader.Read();
							if (reader.MoveToContent() ==   XmlNodeType.Element && reader.Name.Equals("int"))
								PageIndex[i] = Convert.ToInt32(reader.ReadString());
						}
					}
					else if (reader.MoveToContent() ==   XmlNodeType.Element && reader.Name.Equals("BackgroundImagesList"))
					{
						if (!reader.IsEmptyElement)
						{
							// Steps onto the first BackgroundImage before the helper loop, which
							// expects to start there.
							reader.Read();
							SetBackgroundImagesList(reader);
						}
					}
					else if (reader.MoveToContent() ==   XmlNodeType.Element && reader.Name.Equals("TitleTextList"))
					{
						if (!reader.IsEmptyElement)
						{
							reader.Read();
							// Collects consecutive Title elements; the Read after ReadString moves
							// past the end tag to the next sibling.
							while (reader.MoveToContent() ==   XmlNodeType.Element && reader.Name.Equals("Title"))
							{
								Title = reader.ReadString();
								TitleText.Add(Title);
								reader.Read();
							}
						}
					}
					else if (reader.MoveToContent() ==   XmlNodeType.Element && reader.Name.Equals("ChapterTextList"))
					{
						if (!reader.IsEmptyElement)
						{
							reader.Read();
							while (reader.MoveToContent() ==   XmlNodeType.Element && reader.Name.Equals("Chapter"))
							{
								Chapter = reader.ReadString();
								ChapterText.Add(Chapter);
								reader.Read();
							}
						}
					}
				}
				return true;
			}
			catch (FileNotFoundException fex)
			{
				// Parse and file errors are traced and return false, which OpenDocument checks.
				Trace.WriteLine("FileNotFoundException", fex.Message);
			}
			catch (Exception ex)
			{
				Trace.WriteLine("Exception", ex.Message);
			}
			return false;
		}

		public void SetChapterButtonsList(XmlNodeReader reader)
		{
			// Entered on the ChapterButtonsList start tag; this Read moves to the first
			// ChapterButton or to the attribute elements.
			reader.Read();

			while (reader.MoveToContent() == XmlNodeType.Element && reader.Name.Equals("ChapterButton"))
			{
				EmChapterButton chapterBtn = new EmChapterButton();
				reader.Read();
				// Reads children until the closing ChapterButton tag. Each case leaves the reader
				// on an end tag, and the Read at the bottom moves on to the next sibling.
				while ((reader.MoveToContent() == XmlNodeType.Element)  && !reader.Name.Equals("ChapterButton"))
				{
					switch (reader.Name)
					{
						case "ObjectID":
							chapterBtn.ObjectID = Convert.ToInt32(reader.ReadString());
							break;
						case "Position": //EmDocument.ChapterButtons[i].Position
							// Position is read as X then Y; the last Read lands on the closing
							// Position tag.
							reader.Read();
							if (reader.MoveToContent() == XmlNodeType.Element && reader.Name.Equals("X"))
								chapterBtn.Position.X = Convert.ToInt32(reader.ReadString());
							reader.Read();
							if (reader.MoveToContent() == XmlNodeType.Element && reader.Name.Equals("Y"))
								chapterBtn.Position.Y = Convert.ToInt32(reader.ReadString());
							reader.Read();
							break;
						case "ThumbnailPosition": //EmDocument.ChapterButtons[i].ThumbnailPosition
							reader.Read();
							if (reader.MoveToContent() == XmlNodeType.Element && reader.Name.Equals("X"))
								chapterBtn.ThumbnailPosition.X = Convert.ToInt32(reader.ReadString());
							reader.Read();
							if (reader.MoveToContent() == XmlNodeType.Element && reader.Name.Equals("Y"))
								chapterBtn.ThumbnailPosition.Y = Convert.ToInt32(reader.ReadString());
							reader.Read();
							break;
						case "TextPosition": //EmDocument.ChapterButtons[i].TextPosition
							reader.Read();
							if (reader.MoveToContent() == XmlNodeType.Element && reader.Name.Equals("X"))
								chapterBtn.TextPosition.X = Convert.ToInt32(reader.ReadString());
							reader.Read();
							if (reader.MoveToContent() == XmlNodeType.Element && reader.Name.Equals("Y"))
								chapterBtn.TextPosition.Y = Convert.ToInt32(reader.ReadString());
							reader.Read();
							break;
					}
					reader.Read();
				}
				// Buttons are added in file order, and their ObjectIDs come from the file rather
				// than being renumbered here.
				ChapterButtons.Add(chapterBtn);
				reader.Read();
			}

			// The three attribute elements follow the buttons in this fixed order. Each is
			// optional, and a missing one keeps the shared attribute from ResetDocument.
			if (reader.MoveToContent() == XmlNodeType.Element && reader.Name.Equals("TextAttribute"))
			{
				SetTextAttribute(reader);
				reader.Read();
			}
			if (reader.MoveToContent() == XmlNodeType.Element && reader.Name.Equals("ThumbnailAttribute"))
			{
				SetThumbnailAttribute(reader);
				reader.Read();
			}
			if (reader.MoveToContent() == XmlNodeType.Element && reader.Name.Equals("ChapterButtonAttribute"))
			{
				SetChapterButtonAttribute(reader);
				reader.Read();
			}

		}

		//EmDocument.ChapterButtons.TextAttribute
		public void SetTextAttribute(XmlNodeReader reader)
		{
			// A new object is filled and then replaces the shared static attribute, so values
			// missing from the file take the class defaults rather than those set by
			// ResetDocument.
			EmTextAttribute textAttribute = new EmTextAttribute();

			reader.Read();
			// Each matched element's ReadString leaves the reader on its end tag, so the following
			// checks fail until the Read at the bottom of the loop moves on.
			while (reader.MoveToContent() !=  XmlNodeType.EndElement && reader.Name != "TextAttribute")
			{
				if (reader.MoveToContent() == XmlNodeType.Element && reader.Name.Equals("Visible"))
				{
					textAttribute.Visible = Convert.ToBoolean(reader.ReadString());
				}
				if (reader.MoveToContent() == XmlNodeType.Element && reader.Name.Equals("InitialColor"))
				{
					textAttribute.InitialColor = Convert.ToInt32(reader.ReadString());
				}
				if (reader.MoveToContent() == XmlNodeType.Element && reader.Name.Equals("SelectionColor"))
				{
					textAttribute.SelectionColor = Convert.ToInt32(reader.ReadString());
				}
				if (reader.MoveToContent() == XmlNodeType.Element && reader.Name.Equals("ExecutionColor"))
				{
					textAttribute.ExecutionColor = Convert.ToInt32(reader.ReadString());
				}
				if (reader.MoveToContent() == XmlNodeType.Element && reader.Name.Equals("InitialBorderColor"))
				{
					textAttribute.InitialBorderColor = Convert.ToInt32(reader.ReadString());
				}
				if (reader.MoveToContent() == XmlNodeType.Element && reader.Name.Equals("SelectionBorderColor"))
				{
					textAttribute.SelectionBorderColor = Convert.ToInt32(reader.ReadString());
				}
				if (reader.MoveToContent() == XmlNodeType.Element && reader.Name.Equals("ExecutionBorderColor"))
				{
					textAttribute.ExecutionBorderColor = Convert.ToInt32(reader.ReadString());
				}
				if (reader.MoveToContent() == XmlNodeType.Element && reader.Name.Equals("Rows"))
				{
					textAttribute.Rows = Convert.ToInt32(reader.ReadString());
				}
				if (reader.MoveToContent() == XmlNodeType.Element && reader.Name.Equals("CharsInRow"))
				{
					textAttribute.CharsInRow = Convert.ToInt32(reader.ReadString());
				}
				if (reader.MoveToContent() == XmlNodeType.Element && reader.Name.Equals("TextAlign"))
				{
					// Unrecognised alignment text keeps the default of the new object.
					switch (reader.ReadString())
					{
						case "Left":
							textAttribute.TextAlign = EmTextAttribute.Align.Left;
							break;
						case "Center":
							textAttribute.TextAlign = EmTextAttribute.Align.Center;
							break;
						case "Right":
							textAttribute.TextAlign = EmTextAttribute.Align.Right;
							break;
					}
				}
				if (reader.MoveToContent() == XmlNodeType.Element && reader.Name.Equals("TextBoxVisible"))
				{
					textAttribute.TextboxVisible = Convert.ToBoolean(reader.ReadString());
				}
				if (reader.MoveToContent() == XmlNodeType.Element && reader.Name.Equals("TextboxBkImageFile"))
				{
					if (reader.IsEmptyElement)
						textAttribute.TextboxBkImageFile = "";
					else
						textAttribute.TextboxBkImageFile = reader.ReadString();
				}
				if (reader.MoveToContent() == XmlNodeType.Element && reader.Name.Equals("TextboxOffset"))
				{
					// Offset is read as X then Y, and the reader ends on the closing TextboxOffset
					// tag.
					reader.Read();
					if (reader.MoveToContent() == XmlNodeType.Element && reader.Name.Equals("X"))
						textAttribute.TextboxOffset.X = Convert.ToInt32(reader.ReadString());
					reader.Read();
					if (reader.MoveToContent() == XmlNodeType.Element && reader.Name.Equals("Y"))
						textAttribute.TextboxOffset.Y = Convert.ToInt32(reader.ReadString());
					reader.Read();
				}
				if (reader.MoveToContent() == XmlNodeType.Element && reader.Name.Equals("TextboxTransparency"))
				{
					textAttribute.TextboxTransparency = Convert.ToInt32(reader.ReadString());
				}
				if (reader.MoveToContent() == XmlNodeType.Element && reader.Name.Equals("TextboxAlignment"))
				{
					switch (reader.ReadString())
					{
						case "TopLeft":
							textAttribute.TextboxAlignment = ImageLayout.TopLeft;
							break;
						case "Center":
							textAttribute.TextboxAlignment = ImageLayout.Center;
							break;
						case "Fit":
							textAttribute.TextboxAlignment = ImageLayout.Fit;
							break;
						default:
							break;
					}
					// TextboxAlignment is the last element of TextAttribute
					break;
				}
				reader.Read();
			}
			EmChapterButton.TextAttribute = textAttribute;

			// Moves off the last child onto the closing TextAttribute tag; the caller's next Read
			// then reaches ThumbnailAttribute.
			reader.Read();
		}

		//EmDocument.ChapterButtons.ThumbnailAttribute
		public void SetThumbnailAttribute(XmlNodeReader reader)
		{
			EmThumbnailAttribute thumbnailAttribute = new EmThumbnailAttribute();

			// Width and height keep 0 if their elements are missing.
			int width = 0;
			int height = 0;

			reader.Read();

			// The loop ends at the first end tag it lands on; after FrameColor that is the closing
			// ThumbnailAttribute tag.
			while (reader.MoveToContent() != XmlNodeType.EndElement && reader.Name != "ThumbanilAttribute")
			{
				if (reader.MoveToContent() == XmlNodeType.Element && reader.Name.Equals("Visible"))
				{
					thumbnailAttribute.Visible = Convert.ToBoolean(reader.ReadString());
				}
				if (reader.MoveToContent() == XmlNodeType.Element && reader.Name.Equals("ThumbnailSize"))
				{
					reader.Read();
					if (reader.MoveToContent() == XmlNodeType.Element && reader.Name.Equals("Width"))
						width = Convert.ToInt32(reader.ReadString());
					reader.Read();
					if (reader.MoveToContent() == XmlNodeType.Element && reader.Name.Equals("Height"))
						height = Convert.ToInt32(reader.ReadString());

					Size size = new Size(width, height);
					thumbnailAttribute.ThumbnailSize = size;
					// Leaves the reader on the closing ThumbnailSize tag so the loop's Read
					// reaches the next sibling.
					reader.Read();
				}
				if (reader.MoveToContent() == XmlNodeType.Element && reader.Name.Equals("FrameThickness"))
				{
					thumbnailAttribute.FrameThickness = Convert.ToInt32(reader.ReadString());
				}
				if (reader.MoveToContent() == XmlNodeType.Element && reader.Name.Equals("FrameTransparency"))
				{
					thumbnailAttribute.FrameTransparency = Convert.ToInt32(reader.ReadString());
				}
				if (reader.MoveToContent() == XmlNodeType.Element && reader.Name.Equals("FrameColor"))
				{
					thumbnailAttribute.FrameColor = Convert.ToInt32(reader.ReadString());
				}
				reader.Read();
			}
			EmChapterButton.ThumbnailAttribute = thumbnailAttribute;
		}

		//EmDocument.ChapterButtons.ChapterButtonAttribute
		public void SetChapterButtonAttribute(XmlNodeReader reader)
		{
			// Built fresh and swapped into the static slot at the end, as with the other attribute
			// loaders.
			EmChapterButtonAttribute chapterButtonAttribute = new EmChapterButtonAttribute();

			reader.Read();

			// The loop stops on the closing ChapterButtonAttribute tag, which the Read after
			// ChapterNumberVisible reaches.
			while (reader.MoveToContent() != XmlNodeType.EndElement && reader.Name != "ChapterButtonAttribute")
			{
				if (reader.MoveToContent() == XmlNodeType.Element && reader.Name.Equals("ButtonArea"))
				{
					// An unrecognised area name keeps the new object's default.
					switch (reader.ReadString())
					{
						case "ThumbnailOnly":
							chapterButtonAttribute.Area = ButtonArea.ThumbnailOnly;
							break;
						case "TextOnly":
							chapterButtonAttribute.Area = ButtonArea.TextOnly;
							break;
						case "Both":
							chapterButtonAttribute.Area = ButtonArea.Both;
							break;
					}
				}
				if (reader.MoveToContent() == XmlNodeType.Element && reader.Name.Equals("HLFrameVisible"))
				{
					chapterButtonAttribute.HLFrameVisible = Convert.ToBoolean(reader.ReadString());
				}
				if (reader.MoveToContent() == XmlNodeType.Element && reader.Name.Equals("HLFrameThickness"))
				{
					chapterButtonAttribute.HLFrameThickness = Convert.ToInt32(reader.ReadString());
				}
				if (reader.MoveToContent() == XmlNodeType.Element && reader.Name.Equals("HLImageVisible"))
				{
					chapterButtonAttribute.HLImageVisible = Convert.ToBoolean(reader.ReadString());
				}
				if (reader.MoveToContent() == XmlNodeType.Element && reader.Name.Equals("HLImageFile"))
				{
					if (reader.IsEmptyElement)
						chapterButtonAttribute.HLImageFile = "";
					else
						chapterButtonAttribute.HLImageFile = reader.ReadString();
				}
				if (reader.MoveToContent() == XmlNodeType.Element && reader.Name.Equals("HLImageLayout"))
				{
					switch (reader.ReadString())
					{
						case "TopLeft":
							chapterButtonAttribute.HLImageLayout = ImageLayout.TopLeft;
							break;
						case "Center":
							chapterButtonAttribute.HLImageLayout = ImageLayout.Center;
							break;
						case "Fit":
							chapterButtonAttribute.HLImageLayout = ImageLayout.Fit;
							break;
					}
				}
				if (reader.MoveToContent() == XmlNodeType.Element && reader.Name.Equals("ChapterNumberVisible"))
				{
					chapterButtonAttribute.ChapterNumberVisible = Convert.ToBoolean(reader.ReadString());
				}
				reader.Read();
			}
			EmChapterButton.ChapterButtonAttribute = chapterButtonAttribute;
		}

		//EmDocument.NavigationButtons
		public void SetNavigationButtonsList(XmlNodeReader reader)
		{
			// Kept outside the button loop, so a btnSize without Width or Height reuses the value
			// read for an earlier button.
			int width = 0;
			int height = 0;

			reader.Read();

			while (reader.MoveToContent() == XmlNodeType.Element && reader.Name.Equals("NavigationButton"))
			{
				EmNavigationButton navBtn = new EmNavigationButton();
				reader.Read();
				// Same walk as for chapter buttons: each case ends on an end tag, and the Read at
				// the bottom moves to the next child until the closing NavigationButton.
				while (reader.MoveToContent() == XmlNodeType.Element && !reader.Name.Equals("NavigationButton"))
				{
					switch (reader.Name)
					{
						case "ObjectID":
							navBtn.ObjectID = Convert.ToInt32(reader.ReadString());
							break;
						case "Position":	//NavigationButtons[i].Position
							reader.Read();
							if (reader.MoveToContent() == XmlNodeType.Element && reader.Name.Equals("X"))
								navBtn.Position.X = Convert.ToInt32(reader.ReadString());
							reader.Read();
							if (reader.MoveToContent() == XmlNodeType.Element && reader.Name.Equals("Y"))
								navBtn.Position.Y = Convert.ToInt32(reader.ReadString());
							reader.Read();
							break;
						case "UseHLImage":
							navBtn.UseHLImage = Convert.ToBoolean(reader.ReadString());
							break;
						case "HLImageFile":
							if (reader.IsEmptyElement)
								navBtn.HLImageFile = "";
							else
								navBtn.HLImageFile = reader.ReadString();
							break;
						case "Transparency":
							navBtn.Transparency = Convert.ToInt32(reader.ReadString());
							break;
						case "ButtonType":
							// Type names match what Serialize writes with Type.ToString(); unknown
							// names keep the button's default type.
							switch (reader.ReadString())
							{
								case "PageBack":
									navBtn.Type = EmNavigationButton.ButtonType.PageBack;
									break;
								case "PageNext":
									navBtn.Type = EmNavigationButton.ButtonType.PageNext;
									break;
								case "PageJump":
									navBtn.Type = EmNavigationButton.ButtonType.PageJump;
									break;
								case "GroupBack":
									navBtn.Type = EmNavigationButton.ButtonType.GroupBack;
									break;
								case "GroupNext":
									navBtn.Type = EmNavigationButton.ButtonType.GroupNext;
									break;
							}
							break;
						case "ImageFile":
							if (reader.IsEmptyElement)
								navBtn.ImageFile = "";
							else
								navBtn.ImageFile = reader.ReadString();
							break;
						case "btnSize":    //added as the new tag to hold the size of the button
							reader.Read();
							if (reader.MoveToContent() == XmlNodeType.Element && reader.Name.Equals("Width"))
								width = Convert.ToInt32(reader.ReadString());
							reader.Read();
							if (reader.MoveToContent() == XmlNodeType.Element && reader.Name.Equals("Height"))
								height = Convert.ToInt32(reader.ReadString());
							reader.Read();
							Size size = new Size(width, height);
							// Only buttons that have a btnSize element get their size set here.
							navBtn.SetSize(size);
							break;
					}
					reader.Read();
				}
				// Buttons are added in file order, which sets the index GetButton and
				// GetPageCurrentButtonID work with.
				NavigationButtons.Add(navBtn);
				reader.Read();
			}
		}

		//EmDocument.BackgroundImagesList.BackgroundImage
		public void SetBackgroundImagesList(XmlNodeReader reader)
		{
			// Expects to start on the first BackgroundImage, because Deserialize already stepped
			// into the list.
			while (reader.MoveToContent() == XmlNodeType.Element && reader.Name.Equals("BackgroundImage"))
			{
				EmBackgroundAttribute background = new EmBackgroundAttribute();
				reader.Read();
				while (reader.MoveToContent() == XmlNodeType.Element && !reader.Name.Equals("BackgroundImage"))
				{
					switch (reader.Name)
					{
						case "ImageFile":
							// Paths are read exactly as stored, as bare file names; OpenDocument
							// makes them absolute afterwards.
							background.ImageFile = reader.ReadString();
							break;
						case "ImageLayout":
							switch (reader.ReadString())
							{
								case "TopLeft":
									background.Layout = ImageLayout.TopLeft;
									break;
								case "Center":
									background.Layout = ImageLayout.Center;
									break;
								case "Fit":
									background.Layout = ImageLayout.Fit;
									break;
							}
							break;
					}
					reader.Read();
				}
				BackgroundImages.Add(background);
				reader.Read();
			}
		}

		//EmDocument.SafetyZone
		public void SetSafetyZone(XmlNodeReader reader)
		{
			// Local value that is filled in and then assigned through the SafetyZone property,
			// replacing the configuration default set by ResetDocument.
			SafeZone safetyZone = new SafeZone();

			// Reads the four margins in the order Serialize writes them; any margin that is
			// missing or out of place keeps the new SafeZone's default.
			if (reader.MoveToContent() == XmlNodeType.Element && reader.Name.Equals("dxLeft"))
				safetyZone.dxLeft = Convert.ToInt32(reader.ReadString());
			reader.Read();
			if (reader.MoveToContent() == XmlNodeType.Element && reader.Name.Equals("dyTop"))
				safetyZone.dyTop = Convert.ToInt32(reader.ReadString());
			reader.Read();
			if (reader.MoveToContent() == XmlNodeType.Element && reader.Name.Equals("dxRight"))
				safetyZone.dxRight = Convert.ToInt32(reader.ReadString());
			reader.Read();
			if (reader.MoveToContent() == XmlNodeType.Element && reader.Name.Equals("dyBottom"))
				safetyZone.dyBottom = Convert.ToInt32(reader.ReadString());

			// Assigned as a whole once all four margins have been read.
			SafetyZone = safetyZone;

		}


		/// <summary>
		/// Sets the status text on the status bar
		/// </summary>
		/// <param name="statusText">the text to show on the status bar</param>
		/// <returns></returns>
		public void SetStatusText(string statusText)
		{
			// Forwards to the main window, so like most members this needs SetMainWindow to have
			// been called.
			mainWindow.SetStatus(statusText);
		}
	}
}
