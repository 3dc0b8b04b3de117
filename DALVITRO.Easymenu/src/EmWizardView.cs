/*
 * Hosts a six-tab wizard, with a welcome tab and five steps, that edits the open EmDocument and
 * pushes each step's result back to the views. Initialize must run first: it stores the document,
 * fills ButtonImages and ButtonFileNames from the navigation button folder and binds them to the
 * five list views. OnClearEvent then resets every control to its defaults. Each step's Apply
 * handler copies its page's controls into the document and sets the shared DocumentUpdated flag.
 * The matching Next handler calls Apply and reads that flag to decide whether to move on, and
 * Finish applies the colours and rebuilds the highlight sequence.
 */
using System;
using System.Drawing;
using System.IO;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;

namespace DALVITRO.Easymenu
{
	/// <summary>
	/// The class for the wizard's view component.
	/// </summary>
	public partial class EmWizardView : UserControl
	{
        /// <summary>
        /// Side length in pixels of the square preview each navigation button image is scaled to;
        /// the ButtonImages list uses the same size, so every list item shows at 35x35.
        /// </summary>
        const int NavButtonPreviewSize = 35;
        /// <summary>
        /// Smallest width and height, in pixels, a navigation button or highlight image may have.
        /// Together with NavButtonMaxSize it bounds the checks in both Initialize and
        /// CheckHighlightFileName, so a 9x40 image is rejected.
        /// </summary>
        const int NavButtonMinSize = 10;
        /// <summary>
        /// Largest accepted width and height in pixels. A 120x40 image fails because its width is
        /// over 100, while 100x100 still passes since the checks are inclusive.
        /// </summary>
        const int NavButtonMaxSize = 100;

		// Member variables
		private EmDocument document = null;
        /// <summary>
        /// Container for the designer components created with it, the two layout ImageLists;
        /// Dispose releases it.
        /// </summary>
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// Tabs run welcome, layout, background, chapter buttons, navigation buttons, highlight, so
        /// SelectedIndex 0 to 5 in the Back and Next handlers maps to those pages in that order.
        /// </summary>
        private EmWizTabCtrl tabWizard;
        private System.Windows.Forms.TabPage tabPgWizP0;
        private System.Windows.Forms.Button btnWizP0Next;
        private System.Windows.Forms.Label lblStart;
        private System.Windows.Forms.GroupBox grpWelcome;
        private System.Windows.Forms.Label lblWelcomeP1;
        private System.Windows.Forms.Label lblWelSum;
        private System.Windows.Forms.Label lblWelcomeDesc;
        private System.Windows.Forms.Label lblTitleP0;
        private System.Windows.Forms.Label lblTitleP1;
        private System.Windows.Forms.Label lblLayoutDesc;
        private System.Windows.Forms.GroupBox grpLayout;
        private System.Windows.Forms.Label lblDescLayout;
        private System.Windows.Forms.Button btnWizP1Back;
        private System.Windows.Forms.Button btnWizP1Next;
        private System.Windows.Forms.Button btnWizP1Apply;
        private System.Windows.Forms.Label lblTitleP2;
        private System.Windows.Forms.Label lblBkImgDesc;
        private System.Windows.Forms.Button btnWizP2Back;
        private System.Windows.Forms.Button btnWizP2Next;
        private System.Windows.Forms.Button btnWizP2Apply;
        private System.Windows.Forms.TabPage tabPgWizP1;
        private System.Windows.Forms.GroupBox grpBackground;
        private System.Windows.Forms.Label lblBackImgPrev;
        private System.Windows.Forms.PictureBox picWizP1BackImg;
        private System.Windows.Forms.Label lblBackImg;
        private System.Windows.Forms.Button btnWizP1BackBrwse;
        /// <summary>
        /// Read-only box holding the full path of the chosen background. P2ApplyButton_Click treats
        /// empty text as no background and refuses to apply.
        /// </summary>
        private System.Windows.Forms.TextBox txtWizP1BackImage;
        private System.Windows.Forms.GroupBox grpWizP1BackImgLayout;
        private System.Windows.Forms.Label lblFitLayout;
        private System.Windows.Forms.Label lblCenterLayout;
        private System.Windows.Forms.Label lblTopLeftLayout;
        private System.Windows.Forms.RadioButton rdoWizP2Fit;
        private System.Windows.Forms.RadioButton rdoWizP2Center;
        private System.Windows.Forms.RadioButton rdoWizP2TopLeft;
        private System.Windows.Forms.TabPage tabPgWizP2;
        private System.Windows.Forms.Label lblTitleP3;
        private System.Windows.Forms.Label lblChpBtnDesc;
        private System.Windows.Forms.Button btnWizP3Back;
        private System.Windows.Forms.Button btnWizP3Next;
        private System.Windows.Forms.Button btnWizP3Apply;
        private System.Windows.Forms.GroupBox grpWizP3ChpText;
        private System.Windows.Forms.Label lblTxtColor;
        /// <summary>
        /// This panel's BackColor is where the chosen chapter text colour is kept between
        /// TextColorButton_Click and the page's apply step.
        /// </summary>
        private System.Windows.Forms.Panel pnlWizP3TextColor;
        private System.Windows.Forms.Button btnWizP3TextColor;
        private System.Windows.Forms.CheckBox chkWizP3ChpText;
        private System.Windows.Forms.GroupBox grpWizP3Thumbnail;
        private System.Windows.Forms.CheckBox chkWizP3Thumbnail;
        private System.Windows.Forms.GroupBox grpWizP3ThumbnailSz;
        private System.Windows.Forms.Label lbl240x180;
        private System.Windows.Forms.Label lbl160x120;
        private System.Windows.Forms.Label lbl80x60;
        private System.Windows.Forms.GroupBox grpWizP3NumChpBtns;
        private System.Windows.Forms.Label lblPerPage;
        private System.Windows.Forms.GroupBox grpWizP3ChpBtnLayout;
        private System.Windows.Forms.TabPage tabPgWizP3;
        private System.Windows.Forms.Label lblTitleP4;
        private System.Windows.Forms.Button btnWizP4Back;
        private System.Windows.Forms.Button btnWizP4Next;
        private System.Windows.Forms.Button btnWizP4Apply;
        private System.Windows.Forms.Label lblNavBtnsDesc;
        private System.Windows.Forms.CheckBox chkWizP4PgCtrl;
        private System.Windows.Forms.GroupBox grpWizP4PgCtrl;
        private System.Windows.Forms.TabPage tabPgWizP4;
        private System.Windows.Forms.TabPage tabPgWizP5;
        private System.Windows.Forms.Label lblPgBack;
        private System.Windows.Forms.Label lblPgNxt;
        private System.Windows.Forms.CheckBox chkWizP4PgGrpCtrl;
        private System.Windows.Forms.GroupBox grpWizP4PgGrpCtrl;
        private System.Windows.Forms.Label lblGrpJmpBack;
        private System.Windows.Forms.Label lblGrpJmpNext;
        private System.Windows.Forms.Label lblPgJump;
        /// <summary>
        /// Drop-down list limited to the items 2 to 5. Its Text is parsed with Convert.ToInt32 to
        /// get the number of page jump buttons.
        /// </summary>
        private System.Windows.Forms.ComboBox cmbWizP4PageJmpBtns;
        private System.Windows.Forms.Label lblNumBtns;
        private System.Windows.Forms.Label lblTitleP5;
        private System.Windows.Forms.Button btnWizP5Back;
        private System.Windows.Forms.Button btnWizP5Finish;
        private System.Windows.Forms.Button btnWizP5Apply;
        private System.Windows.Forms.GroupBox grpHighlight;
        /// <summary>
        /// The BackColor of this panel and of pnlWizP5SelColor holds the highlight colours that
        /// P5ApplyButton_Click stores in the document.
        /// </summary>
        private System.Windows.Forms.Panel pnlWizP5ExecColor;
        private System.Windows.Forms.Button btnWizP5ExecColor;
        private System.Windows.Forms.Panel pnlWizP5SelColor;
        private System.Windows.Forms.Button btnWizP5SelColor;
        private System.Windows.Forms.Label lblColorAtExec;
        private System.Windows.Forms.Label lblColorAtSel;
        private System.Windows.Forms.Label lblHighlightDesc;
        private System.Windows.Forms.Label lblP0Count;
        private System.Windows.Forms.RadioButton rdoWizP1Right2Left;
        private System.Windows.Forms.RadioButton rdoWizP1Left2Right;
        private System.Windows.Forms.RadioButton rdoWizP1Top2Btm;
        private System.Windows.Forms.RadioButton rdoWizP1Btm2Top;
        private System.Windows.Forms.Label lblP1Count;
        private System.Windows.Forms.Label lblP2Count;
        private System.Windows.Forms.Label lblP3Count;
        private System.Windows.Forms.RadioButton rdoWizP3TnSizeSmall;
        private System.Windows.Forms.RadioButton rdoWizP3TnSizeMedium;
        private System.Windows.Forms.RadioButton rdoWizP3TnSizeLarge;
        private System.Windows.Forms.RadioButton rdoWizP3Lft2Rgt;
        private System.Windows.Forms.RadioButton rdoWizP3Top2Btm;
        private System.Windows.Forms.Label lblP4Count;
        private System.Windows.Forms.Label lblP5Count;
        /// <summary>
        /// Chapter buttons per page, kept between 3 and 25 by its limits. SetTotalChpBtns
        /// overwrites it with rows times columns whenever either of those changes.
        /// </summary>
        private System.Windows.Forms.NumericUpDown spnWizP3ChpBtnsPerPg;
        /// <summary>
        /// The five navigation button list views share ButtonImages and list the same files in the
        /// same order, so a selected index i always refers to ButtonFileNames[i].
        /// </summary>
        private System.Windows.Forms.ListView lstWizP4PgBack;
        private System.Windows.Forms.ListView lstWizP4PgNext;
        private System.Windows.Forms.ListView lstWizP4PgGrpJmpBack;
        private System.Windows.Forms.ListView lstWizP4PgJmp;
        private System.Windows.Forms.ListView lstWizP4PgGrpJmpNext;
        /// <summary>
        /// One file dialog is reused for every background browse; OnClearEvent clears its file name
        /// between sessions.
        /// </summary>
        private System.Windows.Forms.OpenFileDialog openFileDialog;
        /// <summary>
        /// One colour dialog is shared by the three colour buttons; each handler seeds it with its
        /// own panel's colour before showing it.
        /// </summary>
        private System.Windows.Forms.ColorDialog colorDialog;
        private System.Windows.Forms.Label lblRows;
        private System.Windows.Forms.Label lblColumns;
        private System.Windows.Forms.NumericUpDown spnWizP3NumChpBtnRows;
        private System.Windows.Forms.NumericUpDown spnWizP3NumChpBtnCols;
        private System.Windows.Forms.Label lblLeft;
        private System.Windows.Forms.Label lblRight;
        private System.Windows.Forms.Label lblBottom;
        private System.Windows.Forms.Label lblTop;
        /// <summary>
        /// Full paths of the accepted navigation button images, in the same order as ButtonImages,
        /// so index i in either list describes the same file.
        /// </summary>
        private ArrayList ButtonFileNames;
        private System.Windows.Forms.ImageList imageListNavBtnLayout;
        private System.Windows.Forms.ImageList imageListChpBtnLayout;
        /// <summary>
        /// Previews of the accepted navigation buttons. It is created in the constructor rather
        /// than by the designer code and refilled on every Initialize.
        /// </summary>
        private System.Windows.Forms.ImageList ButtonImages;
        /// <summary>
        /// Folder under the installed path that Initialize scans for selectable navigation button
        /// images.
        /// </summary>
        private string WizNavigationButtonFolder = Path.Combine(EmConfiguration.GetInstalledPath(), "NAVbuttons");
        /// <summary>
        /// Folder that CheckHighlightFileName searches for a matching highlight image for each
        /// chosen button.
        /// </summary>
        private string WizNavigationButtonHighlightFolder = Path.Combine(EmConfiguration.GetInstalledPath(), "Highlights", "NAVbuttons");
        private Label lblWelcomeP3;
        private Label lblWelcomeP4;
        private Label lblWelcomeP5;
        private Label lblWelcomeP2;
        /// <summary>
        /// Result of the last Apply handler: true when its changes reached the document. Each Next
        /// handler and the Finish handler call their Apply handler and then read this flag, so
        /// every Apply path must set it.
        /// </summary>
        private bool DocumentUpdated = false;
        /// <summary>
        /// Gate for P4ValuesChanged. It is set when the user moves from page 3 to page 4 and
        /// cleared by P4BackButton_Click; while it is false, selection and checkbox events on page
        /// 4 leave its Apply button unchanged.
        /// </summary>
        private bool changeValue = false;

        /// <summary>
		///  Constructor 
		/// </summary>
		public EmWizardView()
		{
			// Required for designer support.
			InitializeComponent();
            // ButtonFileNames and ButtonImages are created here, after InitializeComponent,
            // because the designer code does not build them; Initialize only clears and refills
            // them.
            ButtonFileNames = new ArrayList();
            ButtonImages = new ImageList();
            // Setting the size before any image is added makes every preview render at 35x35,
            // whatever the source image size.
            ButtonImages.ImageSize = new Size(NavButtonPreviewSize,NavButtonPreviewSize);
		}
	
		/// <summary>
		///  Initialize
		/// </summary>
		/// <param name="document">An active document</param>
		public void Initialize( EmDocument document )
		{
			// Initialize member variables.
			this.document = document;

            // Clearing both lists first keeps them index-aligned when Initialize runs again for
            // another document; otherwise new entries would be appended after the old ones.
            ButtonImages.Images.Clear();
            ButtonFileNames.Clear();

            //Load Navigation buttons
            DirectoryInfo di = new DirectoryInfo(WizNavigationButtonFolder);
            // A missing folder is only traced. The lists then stay empty and the list views below
            // are bound with no items.
            if (di.Exists)
            {
                // Files are taken in the order GetFiles returns them. That order becomes the order
                // shown in every list view and the index OnClearEvent uses for its default
                // selections.
                FileInfo[] fis = di.GetFiles();
                foreach(FileInfo fi in fis)
                {
                    string fileName = fi.FullName;
                    // LoadImage returns null for anything it cannot load, so a non-image file in
                    // the folder ends up in the else branch below.
                    Bitmap btnImage = LoadImage(fileName);
                    if(btnImage != null)
                    {
                        // Keeps images whose width and height are both 10 to 100 pixels. For
                        // example, 64x48 passes and is added, while 200x50 fails on width and its
                        // bitmap is disposed at once.
                        if (btnImage.Size.Width >= NavButtonMinSize && btnImage.Size.Height >= NavButtonMinSize && 
                            btnImage.Size.Width <= NavButtonMaxSize && btnImage.Size.Height <= NavButtonMaxSize)
                        {
                            // The path and its preview are added together, keeping index i of
                            // ButtonFileNames matched with image index i of ButtonImages.
                            ButtonFileNames.Add(fileName);
                            // The preview is scaled to 35x35 with white as the fill colour passed
                            // to EmImage.ResizeImage.
                            ButtonImages.Images.Add(
                                EmImage.ResizeImage(btnImage,NavButtonPreviewSize,
                                NavButtonPreviewSize,Color.White,true));
                        }
                        else
                            btnImage.Dispose();
                    }
                    else
                    {
                        // A file that cannot be loaded is skipped, so files listed after it are
                        // still offered.
                        continue;
                    }
                }

            }
            else
            {
                // Only a trace is written; the wizard still opens, with empty navigation button
                // lists.
                EmMainWindow.WriteTrace("Wizard Initialization : Navigation button folder does not exist");
            }

            // This is traced but not fatal. With no buttons the list views stay empty, and
            // P4ApplyButton_Click reports a selection error if page control is on.
            if (ButtonFileNames.Count == 0)
			{
				EmMainWindow.WriteTrace("Wizard Initialization : No files for default navigation buttons");
			}
          
            // Each of the five list views gets the same image list and one item per file. Item i
            // uses image index i, and its text is just the file name, e.g. "arrow.bmp".
            lstWizP4PgBack.LargeImageList = ButtonImages;
            lstWizP4PgBack.Items.Clear();
            for (int i = 0; i < ButtonFileNames.Count; i++)
            {
                string fileName = GetFileNameFromFullPath((string)ButtonFileNames[i]);
                ListViewItem item = new ListViewItem(fileName, i);
                lstWizP4PgBack.Items.Add(item);
            }

            // Same fill as above, for the page next list.
            lstWizP4PgNext.LargeImageList = ButtonImages;
            lstWizP4PgNext.Items.Clear();
            for (int i = 0; i < ButtonFileNames.Count; i++)
            {
                string fileName = GetFileNameFromFullPath((string)ButtonFileNames[i]);
                ListViewItem item = new ListViewItem(fileName, i);
                lstWizP4PgNext.Items.Add(item);
            }

            // Same fill, for the page jump list.
            lstWizP4PgJmp.LargeImageList = ButtonImages;
            lstWizP4PgJmp.Items.Clear();
            for (int i = 0; i < ButtonFileNames.Count; i++)
            {
                string fileName = GetFileNameFromFullPath((string)ButtonFileNames[i]);
                ListViewItem item = new ListViewItem(fileName, i);
                lstWizP4PgJmp.Items.Add(item);
            }

            // Same fill, for the group jump back list.
            lstWizP4PgGrpJmpBack.LargeImageList = ButtonImages;
            lstWizP4PgGrpJmpBack.Items.Clear();
            for (int i = 0; i < ButtonFileNames.Count; i++)
            {
                string fileName = GetFileNameFromFullPath((string)ButtonFileNames[i]);
                ListViewItem item = new ListViewItem(fileName, i);
                lstWizP4PgGrpJmpBack.Items.Add(item);
            }

            // Same fill, for the group jump next list.
            lstWizP4PgGrpJmpNext.LargeImageList = ButtonImages;
            lstWizP4PgGrpJmpNext.Items.Clear();
            for (int i = 0; i < ButtonFileNames.Count; i++)
            {
                string fileName = GetFileNameFromFullPath((string)ButtonFileNames[i]);
                ListViewItem item = new ListViewItem(fileName, i);
                lstWizP4PgGrpJmpNext.Items.Add(item);
            }

            // Localised captions are applied only when the document's resource file loads;
            // otherwise the designer's English texts stay.
            if (document.LoadResourceFile())
            {
                LoadResourceText();
            }
        }

        /// <summary>
        /// Returns the text after the last path separator: a path ending "NAVbuttons\arrow.bmp" gives
        /// "arrow.bmp". With no path separator, LastIndexOf gives -1, the start becomes 0 and the whole
        /// string comes back.
        /// </summary>
        private string GetFileNameFromFullPath(string fullPath)
        {
            return fullPath.Substring(fullPath.LastIndexOf(Path.DirectorySeparatorChar) + 1);
        }

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Components are released only on an explicit dispose, not when called from a
			// finalizer.
			if( disposing )
			{
				if(components != null) components.Dispose();
			}

			base.Dispose( disposing );
		}

        /// <summary>
        /// Resets every page to its defaults and returns to the welcome tab. It reads
        /// document.PageBackgroundFolder and TemplateVideoType, so Initialize must have set the
        /// document first. Control changes made here raise the same change events a user would, and
        /// the explicit Enabled settings near the end decide the final Apply states.
        /// </summary>
        public void OnClearEvent()
        {
            this.rdoWizP1Btm2Top.Checked = true;

            // The old preview is disposed before every branch below replaces it.
            if (picWizP1BackImg.Image != null)
                picWizP1BackImg.Image.Dispose();
            
            // A missing background folder is treated the same as an empty one.
            DirectoryInfo bkDirInfo = new DirectoryInfo(document.PageBackgroundFolder);
            FileInfo[] backgroundFileInfos;
            if (bkDirInfo.Exists)
                backgroundFileInfos = bkDirInfo.GetFiles();
            else
                backgroundFileInfos = new FileInfo[0];

            // With no candidate files, the background path is cleared and page 2's Apply is
            // disabled, so the user must browse for an image.
            if (backgroundFileInfos.Length == 0)
            {
                txtWizP1BackImage.Text = "";
                picWizP1BackImg.Image = null;
                this.btnWizP2Apply.Enabled = false;
            }
            else
            {
                Bitmap bk = null;
                int i = 0;
                // Takes the first file in the folder that loads as an image; unreadable files are
                // skipped rather than ending the search.
                for (i = 0; i < backgroundFileInfos.Length; i++)
                {
                    bk = LoadImage(backgroundFileInfos[i].FullName);
                    if (bk != null)
                    {
                        txtWizP1BackImage.Text = backgroundFileInfos[i].FullName;
                        break;
                    }
                }
                // bk is non-null only when some file loaded, so a preview and an enabled Apply
                // always come with a path in txtWizP1BackImage.
                if (bk != null)
                {
                    // The preview is scaled to the picture box size with a dark grey fill.
                    picWizP1BackImg.Image = EmImage.ResizeImage(bk, picWizP1BackImg.Width, picWizP1BackImg.Height,
                                                                        Color.DarkGray, true);
                    this.btnWizP2Apply.Enabled = true;
                }
                else
                {
                    txtWizP1BackImage.Text = "";
                    picWizP1BackImg.Image = null;
                    this.btnWizP2Apply.Enabled = false;
                }
            }
            this.rdoWizP2Fit.Checked = true;

            // Chapter buttons
            spnWizP3ChpBtnsPerPg.Value = 6;
            // Any of these assignments that changes a value fires SetTotalChpBtns; after the last
            // one, per page ends at 2 x 3 = 6, matching the value set just above.
            spnWizP3NumChpBtnRows.Value = 2;
            spnWizP3NumChpBtnCols.Value = 3;
            this.rdoWizP3Lft2Rgt.Checked = true;
            this.chkWizP3Thumbnail.Checked = true;
            this.grpWizP3ThumbnailSz.Enabled = true;
            this.rdoWizP3TnSizeMedium.Checked = true;
			// Thumbnail size labels depend on the template's video type. Type 0 shows 240x160,
			// 150x100 and 75x50, and any other type shows 240x192, 160x128 and 80x64.
			if ((int)document.TemplateVideoType == 0)
			{
                this.lbl240x180.Text = "240x160";
                this.lbl160x120.Text = "150x100";
                this.lbl80x60.Text = "75x50";
			}
			else
			{
                this.lbl240x180.Text = "240x192";
                this.lbl160x120.Text = "160x128";
                this.lbl80x60.Text = "80x64";
			}

            // Chapter text starts on, the colour button and its label follow the checkbox, and the
            // default text colour is light grey (235, 235, 235).
            this.chkWizP3ChpText.Checked = true;
            this.btnWizP3TextColor.Enabled = this.chkWizP3ChpText.Checked;
            this.lblTxtColor.Enabled = this.chkWizP3ChpText.Checked;
            this.pnlWizP3TextColor.BackColor = Color.FromArgb(235, 235, 235);

            // Navigation buttons
            this.chkWizP4PgCtrl.Checked = true;
            // Group control starts off; with page control on, the group box stays disabled until
            // the group checkbox is ticked.
            this.chkWizP4PgGrpCtrl.Checked = false;

            // Setting Text on a drop-down list selects the matching item "3", so three page jump
            // buttons is the default.
            cmbWizP4PageJmpBtns.Text = "3";

            // Default selections walk through the button files so neighbouring roles get different
            // images. With three files, page next gets 0, page back 1 and page jump 2, group next
            // wraps to 0, and group back gets 1; with one file, every list selects 0.
            int fileIndex = 0;

            if (lstWizP4PgNext.Items.Count > 0)
            {
                this.lstWizP4PgNext.Items[fileIndex].Selected = true;
                this.lstWizP4PgNext.EnsureVisible(fileIndex);
                fileIndex++;
                // Wraps back to the first file once the index passes the last one.
                fileIndex = fileIndex < ButtonFileNames.Count ? fileIndex : 0;
            }

            if (lstWizP4PgBack.Items.Count > 0)
            {
                this.lstWizP4PgBack.Items[fileIndex].Selected = true;
                this.lstWizP4PgBack.EnsureVisible(fileIndex);
                fileIndex++;
                fileIndex = fileIndex < ButtonFileNames.Count ? fileIndex : 0;
            }

            if (lstWizP4PgJmp.Items.Count > 0)
            {
                this.lstWizP4PgJmp.Items[fileIndex].Selected = true;
                this.lstWizP4PgJmp.EnsureVisible(fileIndex);
                fileIndex++;
                fileIndex = fileIndex < ButtonFileNames.Count ? fileIndex : 0;
            }

            if (lstWizP4PgGrpJmpNext.Items.Count > 0)
            {
                this.lstWizP4PgGrpJmpNext.Items[fileIndex].Selected = true;
                this.lstWizP4PgGrpJmpNext.EnsureVisible(fileIndex);
                fileIndex++;
                fileIndex = fileIndex < ButtonFileNames.Count ? fileIndex : 0;
            }

            if (lstWizP4PgGrpJmpBack.Items.Count > 0)
            {
                this.lstWizP4PgGrpJmpBack.Items[fileIndex].Selected = true;
                // The last list needs no advance, since no later list uses the index.
                this.lstWizP4PgGrpJmpBack.EnsureVisible(fileIndex);
            }

            // Highlight
            this.pnlWizP5SelColor.BackColor = Color.Blue;
            // Default highlight colours: blue when a button is selected, light green when it is
            // executed.
            this.pnlWizP5ExecColor.BackColor = Color.LightGreen;

            // Apply states are set last so they override whatever the change events above enabled.
            // Pages 1 and 5 start disabled, pages 3 and 4 start enabled, and page 2 follows
            // whether a background was found.
            this.btnWizP1Apply.Enabled = false;
            this.btnWizP3Apply.Enabled = true;
            this.btnWizP4Apply.Enabled = true;
            this.btnWizP5Apply.Enabled = false;

            // No step has been applied yet in this session.
            DocumentUpdated = false;

            // Resets the shared file dialog so the next browse starts without the previous file
            // name.
            this.openFileDialog.RestoreDirectory = false;
            this.openFileDialog.FileName = null;

            // Always restarts at the welcome page with its Next button focused.
            this.tabWizard.SelectedIndex = 0;
            this.btnWizP0Next.Focus();

        }

        /// <summary>
        ///  LoadResourceText
        /// </summary>
        private void LoadResourceText()
        {
            // Each GetResourceString result replaces a caption only when it is non-empty, so a
            // missing entry keeps the designer's English text. Keys take the form "Wizard/PAGEn"
            // or "Wizard/PAGEn/TYPE", plus an entry name.
            string strTemp;

            // Tab captions for all six pages.
            if ((strTemp = document.GetResourceString("Wizard/PAGE0", "NAME")) != "")
                this.tabPgWizP0.Text = strTemp;
            if ((strTemp = document.GetResourceString("Wizard/PAGE1", "NAME")) != "")
                this.tabPgWizP1.Text = strTemp;
            if ((strTemp = document.GetResourceString("Wizard/PAGE2", "NAME")) != "")
                this.tabPgWizP2.Text = strTemp;
            if ((strTemp = document.GetResourceString("Wizard/PAGE3", "NAME")) != "")
                this.tabPgWizP3.Text = strTemp;
            if ((strTemp = document.GetResourceString("Wizard/PAGE4", "NAME")) != "")
                this.tabPgWizP4.Text = strTemp;
            if ((strTemp = document.GetResourceString("Wizard/PAGE5", "NAME")) != "")
                this.tabPgWizP5.Text = strTemp;

            // Welcome Page
            if ((strTemp = document.GetResourceString("Wizard/PAGE0/LABEL", "Title")) != "")
                this.lblTitleP0.Text = strTemp;
            // Texts of the welcome page.
            if ((strTemp = document.GetResourceString("Wizard/PAGE0/LABEL", "WelcomeDescription")) != "")
                this.lblWelcomeDesc.Text = strTemp;
            if ((strTemp = document.GetResourceString("Wizard/PAGE0/GROUPBOX", "Description")) != "")
                this.grpWelcome.Text = strTemp;
            if ((strTemp = document.GetResourceString("Wizard/PAGE0/LABEL", "Step1")) != "")
                this.lblWelcomeP1.Text = strTemp;
            if ((strTemp = document.GetResourceString("Wizard/PAGE0/LABEL", "Step2")) != "")
                this.lblWelcomeP2.Text = strTemp;
            if ((strTemp = document.GetResourceString("Wizard/PAGE0/LABEL", "Step3")) != "")
                this.lblWelcomeP3.Text = strTemp;
            if ((strTemp = document.GetResourceString("Wizard/PAGE0/LABEL", "Step4")) != "")
                this.lblWelcomeP4.Text = strTemp;
            if ((strTemp = document.GetResourceString("Wizard/PAGE0/LABEL", "Step5")) != "")
                this.lblWelcomeP5.Text = strTemp;
            if ((strTemp = document.GetResourceString("Wizard/PAGE0/LABEL", "StepSummary")) != "")
                this.lblWelSum.Text = strTemp;
            if ((strTemp = document.GetResourceString("Wizard/PAGE0/LABEL", "LetsStart")) != "")
                this.lblStart.Text = strTemp;

            // Wizard Page 1
            if ((strTemp = document.GetResourceString("Wizard/PAGE1/LABEL", "Title")) != "")
                this.lblTitleP1.Text = strTemp;
            // Texts of the layout page, including the four direction labels.
            if ((strTemp = document.GetResourceString("Wizard/PAGE1/LABEL", "ButtonLayoutDescription")) != "")
                this.lblLayoutDesc.Text = strTemp;
            if ((strTemp = document.GetResourceString("Wizard/PAGE1/GROUPBOX", "NavBtnLayout")) != "")
                this.grpLayout.Text = strTemp;
            if ((strTemp = document.GetResourceString("Wizard/PAGE1/LABEL", "NavBtnLayoutDescription")) != "")
                this.lblDescLayout.Text = strTemp;
            if ((strTemp = document.GetResourceString("Wizard/PAGE1/LABEL", "LayoutTop")) != "")
                this.lblTop.Text = strTemp;
            if ((strTemp = document.GetResourceString("Wizard/PAGE1/LABEL", "LayoutBottom")) != "")
                this.lblBottom.Text = strTemp;
            if ((strTemp = document.GetResourceString("Wizard/PAGE1/LABEL", "LayoutLeft")) != "")
                this.lblLeft.Text = strTemp;
            if ((strTemp = document.GetResourceString("Wizard/PAGE1/LABEL", "LayoutRight")) != "")
                this.lblRight.Text = strTemp;

            // Wizard Page 2
            if ((strTemp = document.GetResourceString("Wizard/PAGE2/LABEL", "Title")) != "")
                this.lblTitleP2.Text = strTemp;
            // Texts of the background page, including the Browse caption and the three image
            // layout labels.
            if ((strTemp = document.GetResourceString("Wizard/PAGE2/LABEL", "BackgroundDescription")) != "")
                this.lblBkImgDesc.Text = strTemp;
            if ((strTemp = document.GetResourceString("Wizard/PAGE2/GROUPBOX", "Background")) != "")
                this.grpBackground.Text = strTemp;
            if ((strTemp = document.GetResourceString("Wizard/PAGE2/LABEL", "SelectBackground")) != "")
                this.lblBackImg.Text = strTemp;
            if ((strTemp = document.GetResourceString("Wizard/PAGE2/BUTTON", "Browse")) != "")
                this.btnWizP1BackBrwse.Text = strTemp;
            if ((strTemp = document.GetResourceString("Wizard/PAGE2/LABEL", "Preview")) != "")
                this.lblBackImgPrev.Text = strTemp;
            if ((strTemp = document.GetResourceString("Wizard/PAGE2/GROUPBOX", "BackgroundImgLayout")) != "")
                this.grpWizP1BackImgLayout.Text = strTemp;
            if ((strTemp = document.GetResourceString("Wizard/PAGE2/LABEL", "TopLeft")) != "")
                this.lblTopLeftLayout.Text = strTemp;
            if ((strTemp = document.GetResourceString("Wizard/PAGE2/LABEL", "Center")) != "")
                this.lblCenterLayout.Text = strTemp;
            if ((strTemp = document.GetResourceString("Wizard/PAGE2/LABEL", "Fit")) != "")
                this.lblFitLayout.Text = strTemp;

            // Wizard Page 3
            if ((strTemp = document.GetResourceString("Wizard/PAGE3/LABEL", "Title")) != "")
                this.lblTitleP3.Text = strTemp;
            // Texts of the chapter button page.
            if ((strTemp = document.GetResourceString("Wizard/PAGE3/LABEL", "ChapterButtonDescription")) != "")
                this.lblChpBtnDesc.Text = strTemp;
            if ((strTemp = document.GetResourceString("Wizard/PAGE3/GROUPBOX", "NumberOfButtons")) != "")
                this.grpWizP3NumChpBtns.Text = strTemp;
            if ((strTemp = document.GetResourceString("Wizard/PAGE3/LABEL", "PerPage")) != "")
                this.lblPerPage.Text = strTemp;
            if ((strTemp = document.GetResourceString("Wizard/PAGE3/LABEL", "Rows")) != "")
                this.lblRows.Text = strTemp;
            if ((strTemp = document.GetResourceString("Wizard/PAGE3/LABEL", "Columns")) != "")
                this.lblColumns.Text = strTemp;
            if ((strTemp = document.GetResourceString("Wizard/PAGE3/GROUPBOX", "ChapterButtonLayout")) != "")
                this.grpWizP3ChpBtnLayout.Text = strTemp;
            if ((strTemp = document.GetResourceString("Wizard/PAGE3/GROUPBOX", "Thumbnail")) != "")
                this.grpWizP3Thumbnail.Text = strTemp;
            if ((strTemp = document.GetResourceString("Wizard/PAGE3/CHECKBOX", "Thumbnail")) != "")
                this.chkWizP3Thumbnail.Text = strTemp;
            if ((strTemp = document.GetResourceString("Wizard/PAGE3/GROUPBOX", "ThumbnailSize")) != "")
                this.grpWizP3ThumbnailSz.Text = strTemp;
            if ((strTemp = document.GetResourceString("Wizard/PAGE3/GROUPBOX", "ChapterText")) != "")
                this.grpWizP3ChpText.Text = strTemp;
            if ((strTemp = document.GetResourceString("Wizard/PAGE3/CHECKBOX", "ChapterText")) != "")
                this.chkWizP3ChpText.Text = strTemp;
            if ((strTemp = document.GetResourceString("Wizard/PAGE3/LABEL", "TextColor")) != "")
                this.lblTxtColor.Text = strTemp;

            // Wizard Page 4
            if ((strTemp = document.GetResourceString("Wizard/PAGE4/LABEL", "Title")) != "")
                this.lblTitleP4.Text = strTemp;
            // Texts of the navigation button page.
            if ((strTemp = document.GetResourceString("Wizard/PAGE4/LABEL", "NavButtonDescription")) != "")
                this.lblNavBtnsDesc.Text = strTemp;
            if ((strTemp = document.GetResourceString("Wizard/PAGE4/CHECKBOX", "PageControl")) != "")
                this.chkWizP4PgCtrl.Text = strTemp;
            if ((strTemp = document.GetResourceString("Wizard/PAGE4/LABEL", "PageNext")) != "")
                this.lblPgNxt.Text = strTemp;
            if ((strTemp = document.GetResourceString("Wizard/PAGE4/LABEL", "PageBack")) != "")
                this.lblPgBack.Text = strTemp;
            if ((strTemp = document.GetResourceString("Wizard/PAGE4/CHECKBOX", "PageGroupControl")) != "")
                this.chkWizP4PgGrpCtrl.Text = strTemp;
            if ((strTemp = document.GetResourceString("Wizard/PAGE4/LABEL", "PageJump")) != "")
                this.lblPgJump.Text = strTemp;
            if ((strTemp = document.GetResourceString("Wizard/PAGE4/LABEL", "NumPageJump")) != "")
                this.lblNumBtns.Text = strTemp;
            if ((strTemp = document.GetResourceString("Wizard/PAGE4/LABEL", "GroupJumpNext")) != "")
                this.lblGrpJmpNext.Text = strTemp;
            if ((strTemp = document.GetResourceString("Wizard/PAGE4/LABEL", "GroupJumpBack")) != "")
                this.lblGrpJmpBack.Text = strTemp;

            // Wizard Page 5
            if ((strTemp = document.GetResourceString("Wizard/PAGE5/LABEL", "Title")) != "")
                this.lblTitleP5.Text = strTemp;
            // Texts of the highlight page, including its Finish caption.
            if ((strTemp = document.GetResourceString("Wizard/PAGE5/LABEL", "HighlightDescription")) != "")
                this.lblHighlightDesc.Text = strTemp;
            if ((strTemp = document.GetResourceString("Wizard/PAGE5/GROUPBOX", "Highlight")) != "")
                this.grpHighlight.Text = strTemp;
            if ((strTemp = document.GetResourceString("Wizard/PAGE5/LABEL", "SelectionColor")) != "")
                this.lblColorAtSel.Text = strTemp;
            if ((strTemp = document.GetResourceString("Wizard/PAGE5/LABEL", "ExecutionColor")) != "")
                this.lblColorAtExec.Text = strTemp;
            if ((strTemp = document.GetResourceString("Wizard/PAGE5/BUTTON", "Finish")) != "")
                this.btnWizP5Finish.Text = strTemp;

            // Common buttons : Back / Apply / Next / Color Selection
            if ((strTemp = document.GetResourceString("Wizard/COMMON/BUTTON", "Back")) != "")
            {
                // Shared buttons get their arrows added here, so the resource text holds only the
                // word: "Back" becomes "< Back" and "Next" becomes "Next >". Whatever "&" the
                // resource text carries decides which Alt key ProcessDialogKey can find for these
                // buttons.
                this.btnWizP1Back.Text = "< " + strTemp;
                this.btnWizP2Back.Text = "< " + strTemp;
                this.btnWizP3Back.Text = "< " + strTemp;
                this.btnWizP4Back.Text = "< " + strTemp;
                this.btnWizP5Back.Text = "< " + strTemp;
            }

            // The Apply caption is used as is on all five pages.
            if ((strTemp = document.GetResourceString("Wizard/COMMON/BUTTON", "Apply")) != "")
            {
                this.btnWizP1Apply.Text = strTemp;
                this.btnWizP2Apply.Text = strTemp;
                this.btnWizP3Apply.Text = strTemp;
                this.btnWizP4Apply.Text = strTemp;
                this.btnWizP5Apply.Text = strTemp;
            }

            // Page 5 has no Next button; its Finish caption comes from its own page entry above.
            if ((strTemp = document.GetResourceString("Wizard/COMMON/BUTTON", "Next")) != "")
            {
                this.btnWizP0Next.Text = strTemp + " >";
                this.btnWizP1Next.Text = strTemp + " >";
                this.btnWizP2Next.Text = strTemp + " >";
                this.btnWizP3Next.Text = strTemp + " >";
                this.btnWizP4Next.Text = strTemp + " >";
            }

            // One "Color" caption is shared by the three colour buttons.
            if ((strTemp = document.GetResourceString("Wizard/COMMON/BUTTON", "Color")) != "")
            {
                this.btnWizP3TextColor.Text = strTemp;
                this.btnWizP5SelColor.Text = strTemp;
                this.btnWizP5ExecColor.Text = strTemp;
            }
        }

        /// <summary>
		/// Load image file 
		/// </summary>
		/// <param name="imageFile">Image file path</param>
		/// <returns>Loaded image</returns>
        private Bitmap LoadImage(string imageFile)
        {
            // Wraps EmImage.Load so callers get null instead of an exception. Any failure is
            // traced with its message and stack trace, and callers dispose the bitmap they
            // receive.
            Bitmap image = null;
            try
            {
                image = EmImage.Load(imageFile);
            }
            catch (Exception e)
            {
				EmMainWindow.WriteTrace( e.Message + e.StackTrace + " Wizard : Load Image failed");
                image = null;
            }
            // Null means not usable to every caller: Initialize, OnClearEvent,
            // CheckHighlightFileName and BrowseButton_Click all test for it.
            return image;
        }

		/// <summary>
		/// Invoked when an user presses 'Next' on 'Welcome' page.
		/// </summary>
		/// <param name="sender">The sender object</param>
		/// <param name="evtArgs">Event information</param>
        private void P0NextButton_Click(object sender, System.EventArgs evtArgs)
        {
            // The welcome page applies nothing, so Next moves straight to page 1.
            tabWizard.SelectedIndex = 1;
            this.btnWizP1Next.Focus();
        }

		/// <summary>
		/// Invoked when a value has been changed in 'Wizard 1' page.
		/// </summary>
		/// <param name="sender">The sender object</param>
		/// <param name="evtArgs">Event information</param>
        private void P1ValuesChanged(object sender, System.EventArgs evtArgs)
        {
            // Any change of the four layout radio buttons re-enables Apply.
            this.btnWizP1Apply.Enabled = true;
        }

		/// <summary>
		/// Invoked when an user presses 'Apply' on 'Wizard 1' page.
		/// </summary>
		/// <param name="sender">The sender object</param>
		/// <param name="evtArgs">Event information</param>
        private void P1ApplyButton_Click(object sender, System.EventArgs evtArgs)
        {
            // Cleared first, so a failed layout leaves P1NextButton_Click on this page.
            DocumentUpdated = false;

            // Apply is disabled now and re-enabled only when the layout fails and the user has to
            // try again.
            this.btnWizP1Apply.Enabled = false;

            // Navigation Button Layout and Page Jump Button
            if (this.rdoWizP1Top2Btm.Checked)
            {
                document.NavBtnLayout = NavigationButtonLayout.Top2Bottom;
            }
            else if (this.rdoWizP1Btm2Top.Checked)
            {
                document.NavBtnLayout = NavigationButtonLayout.Bottom2Top;
            }
            else if (this.rdoWizP1Left2Right.Checked)
            {
                document.NavBtnLayout = NavigationButtonLayout.Left2Right;
            }
            else
            {
                // Reached only when Right to Left is the checked button of the four.
                document.NavBtnLayout = NavigationButtonLayout.Right2Left;
            }

            Rectangle layoutArea;
			// Layout uses the whole screen when the document is already set to full screen,
			// otherwise its safety zone.
			if (document.UseFullScreen)
                layoutArea =  document.GetScreenRectangle();
			else
				layoutArea = document.SafetyZoneRectangle();

            // Layout runs only when the document already has chapter buttons. With none, there is
            // nothing to place, so the setting is just stored and the document is marked modified.
            if (document.ChapterButtons.Count > 0)
            {                                               
                EmLayout layout = new EmLayout( document );

                // Success means DoLayout returned BothSucceeded; any other result falls through to
                // the retry path.
                if (LayoutResult.BothSucceeded == layout.DoLayout( layoutArea, EditingMode.Wizard))
                {                   
                    // Success
                    document.UpdateAllViews(ViewID.Wizard);
                    DocumentUpdated = true;
                }
                else
                {
                   bool bShowMsg = true;
                   // The full-screen retry is offered only when the first attempt did not already
                   // use the full screen; otherwise the failure message shows straight away.
                   if (!document.UseFullScreen)
                   {
                       // Layout Full Screen
                       DialogResult question;
                       // ShowMessage takes a message key, here "WizConfirmFullScreen", and returns
                       // the user's answer.
                       question = document.ShowMessage("WizConfirmFullScreen", MessageBoxIcon.Question, MessageBoxButtons.YesNo);
                       if (question == DialogResult.Yes)
                       {
                           // Retries with the full screen rectangle; this path does not change
                           // document.UseFullScreen.
                           layoutArea = document.GetScreenRectangle();
                           if (LayoutResult.BothSucceeded == layout.DoLayout(layoutArea, EditingMode.Wizard))
                           {
                               // Success
                               document.UpdateAllViews(ViewID.Wizard);
                               bShowMsg = false;
                           }
                       }
                   }
                   // bShowMsg stays true when the user declined or the full-screen layout also
                   // failed. Apply is then enabled again so the user can pick another layout.
                   if (bShowMsg)
                   {
                       document.ShowMessage("WizLayoutFailed", MessageBoxIcon.Information, MessageBoxButtons.OK);
                       this.btnWizP1Apply.Enabled = true;
                   }
                   else
                       DocumentUpdated = true;
                }
            }
            else
            {
                document.DocumentModified = true;
                DocumentUpdated = true;
            }

            // Focus moves to Next only after a successful apply.
            if (DocumentUpdated)
                this.btnWizP1Next.Focus();
        }

		/// <summary>
		/// Invoked when an user presses 'Back' on 'Wizard 1' page.
		/// </summary>
		/// <param name="sender">The sender object</param>
		/// <param name="evtArgs">Event information</param>
        private void P1BackButton_Click(object sender, System.EventArgs evtArgs)
        {
            // Back never applies or validates the current page.
            tabWizard.SelectedIndex = 0;
            this.btnWizP0Next.Focus();
        }

		/// <summary>
		/// Invoked when an user presses 'Next' on 'Wizard 1' page.
		/// </summary>
		/// <param name="sender">The sender object</param>
		/// <param name="evtArgs">Event information</param>
        private void P1NextButton_Click(object sender, System.EventArgs evtArgs)
        {
            // Next always applies the current settings first, even when Apply is disabled, and
            // moves to page 2 only if DocumentUpdated comes back true.
            P1ApplyButton_Click(sender, evtArgs);

            if (DocumentUpdated)
            {
                tabWizard.SelectedIndex = 2;
                this.btnWizP2Next.Focus();
            }
        }

		/// <summary>
		/// Invoked when a value has been changed in 'Wizard 2' page.
		/// </summary>
		/// <param name="sender">The sender object</param>
		/// <param name="evtArgs">Event information</param>
        private void P2ValuesChanged(object sender, System.EventArgs evtArgs)
        {
            // Enables Apply for layout radio changes and for a newly browsed background.
            this.btnWizP2Apply.Enabled = true;
        }

		/// <summary>
		/// Invokes when an user presses 'Apply' on 'Wizard 2' page.
		/// </summary>
		/// <param name="sender">The sender object</param>
		/// <param name="evtArgs">Event information</param>
        private void P2ApplyButton_Click(object sender, System.EventArgs evtArgs)
        {
            // An empty path, left by OnClearEvent when no background loaded, blocks the step and
            // keeps P2NextButton_Click on this page.
            if (this.txtWizP1BackImage.Text == "")
            {
                DocumentUpdated = false;
                document.ShowMessage("WizBgFileMissing", MessageBoxIcon.Information, MessageBoxButtons.OK);
                return;
            }

            this.btnWizP2Apply.Enabled = false;
            // The wizard keeps exactly one background: existing entries are dropped before the new
            // one is added.
            document.BackgroundImages.Clear();

            // Set background image attributes
            EmBackgroundAttribute bckgndAttribute = new EmBackgroundAttribute();

            // Only the path is stored; the image itself is not loaded here.
            bckgndAttribute.ImageFile = this.txtWizP1BackImage.Text;
            
            // The radio buttons map to ImageLayout values, with Fit as the fallback when neither
            // other button is checked.
            if (this.rdoWizP2TopLeft.Checked)
                bckgndAttribute.Layout = ImageLayout.TopLeft;
            else if (this.rdoWizP2Center.Checked)
                bckgndAttribute.Layout = ImageLayout.Center;
            else
                bckgndAttribute.Layout = ImageLayout.Fit;

            document.BackgroundImages.Add( (object)bckgndAttribute );

            // The views are refreshed, but no button layout runs for a background change.
            document.UpdateAllViews( ViewID.Wizard );
            DocumentUpdated = true;

            this.btnWizP2Next.Focus();
        }

		/// <summary>
		/// Invoked when an user presseses 'Back' on 'Wizard 2' page.
		/// </summary>
		/// <param name="sender">The sender object</param>
		/// <param name="evtArgs">Event information</param>
        private void P2BackButton_Click(object sender, System.EventArgs evtArgs)
        {
            // Returns to page 1 without applying page 2.
            tabWizard.SelectedIndex = 1;
            this.btnWizP1Back.Focus();
        }

		/// <summary>
		/// Invoked when an user presses 'Next' on 'Wizard 2' page.
		/// </summary>
		/// <param name="sender">The sender object</param>
		/// <param name="evtArgs">Event information</param>
        private void P2NextButton_Click(object sender, System.EventArgs evtArgs)
        {
            // Moves to page 3 only when the background was applied; an empty path leaves the user
            // here after the message.
            P2ApplyButton_Click(sender, evtArgs);

            if (DocumentUpdated)
            {
                tabWizard.SelectedIndex = 3;
                this.btnWizP3Next.Focus();
            }
        }

		/// <summary>
		/// Invoked when a value has been changed in 'Wizard 3' page.
		/// </summary>
		/// <param name="sender">The sender object</param>
		/// <param name="evtArgs">Event information</param>
        private void P3ValuesChanged(object sender, System.EventArgs evtArgs)
        {
            // Shared by the page 3 spin boxes, radio buttons and checkboxes, and called by the
            // other page 3 handlers before they update dependent controls.
            this.btnWizP3Apply.Enabled = true;
        }

		/// <summary>
		/// Invoked when an user presses 'Back' on 'Wizard 3' page.
		/// </summary>
		/// <param name="sender">The sender object</param>
		/// <param name="evtArgs">Event information</param>
        private void P3BackButton_Click(object sender, System.EventArgs evtArgs)
        {
            // Returns to page 2 without applying page 3.
            tabWizard.SelectedIndex = 2;
            this.btnWizP2Back.Focus();
        }

		/// <summary>
		/// Invoked when an user presses 'Next' on 'Wizard 3' page.
		/// </summary>
		/// <param name="sender">The sender object</param>
		/// <param name="evtArgs">Event information</param>
        private void P3NextButton_Click(object sender, System.EventArgs evtArgs)
        {
            // Page 3 is applied before moving on, and only a true DocumentUpdated lets the wizard
            // advance.
            P3ApplyButton_Click(sender, evtArgs);

            if (DocumentUpdated)
            {
                tabWizard.SelectedIndex = 4;

                // Arms P4ValuesChanged, so later edits on page 4 enable its Apply button.
                changeValue = true;

                this.btnWizP4Next.Focus();
            }
        }

        /// <summary>
        /// Check if the highlight file exists
        /// </summary>
        /// <param name="file">selected item inListView</param>
        /// <returns>highlight file path name</returns>
        private string CheckHighlightFileName(string file)
        {
            // Returns the path of a usable highlight image for a button file, or null. It looks in
            // the highlight folder for the button's name plus "_highlight" with .bmp, .jpg or
            // .tga, in that order, so "arrow.bmp" leads to "arrow_highlight.bmp". Only the first
            // existing file is checked; if it fails the checks, no other extension is tried.
            string strHighlight = null;

            string strFileName = GetFileNameFromFullPath(file);                                   
            string strPath = WizNavigationButtonHighlightFolder + Path.DirectorySeparatorChar;

            // Drops the last four characters, the dot and a three-letter extension, so "arrow.bmp"
            // becomes "arrow".
            strFileName = strFileName.Substring(0, strFileName.Length - 4);                      
            DirectoryInfo di = new DirectoryInfo(WizNavigationButtonHighlightFolder);
            // A missing highlight folder means no button gets a highlight image.
            if (di.Exists)
            {
                FileInfo fi = new FileInfo(strPath + strFileName + "_highlight.bmp");
                if (fi.Exists)
                {
                    strHighlight = strPath + strFileName +"_highlight.bmp";
                }
                else
                {
                    fi = new FileInfo(strPath + strFileName + "_highlight.jpg");
                    if (fi.Exists)
                    {
                        strHighlight = strPath + strFileName + "_highlight.jpg";
                    }
                    else
                    {
                        fi = new FileInfo(strPath + strFileName + "_highlight.tga");
                        if (fi.Exists)
                            strHighlight = strPath + strFileName + "_highlight.tga";
                    }
                }

                // A found file is accepted only if it loads, is 1 bit per pixel indexed, and is 10
                // to 100 pixels on each side; a 24-bit highlight or a 120x30 one is rejected. A
                // loaded bitmap is always disposed, since only the path is returned.
                if (strHighlight != null)
                {
                    Bitmap checkImage = LoadImage(strHighlight);
                    if (checkImage == null)
                    {
                        strHighlight = null;
                    }
                    else if (checkImage.PixelFormat != System.Drawing.Imaging.PixelFormat.Format1bppIndexed 
                        || checkImage.Size.Width < NavButtonMinSize 
                        || checkImage.Size.Height < NavButtonMinSize 
                        || checkImage.Size.Width > NavButtonMaxSize 
                        || checkImage.Size.Height > NavButtonMaxSize)
                    {
                        checkImage.Dispose();
                        strHighlight = null;
                    }
                    else
                    {
                        checkImage.Dispose();
                    }
                }
            }

            return strHighlight;
        }

		/// <summary>
		/// Invoked when a value has been changed in 'Wizard 4' page.
		/// </summary>
		/// <param name="sender">The sender object</param>
		/// <param name="evtArgs">Event information</param>
        private void P4ValuesChanged(object sender, System.EventArgs evtArgs)
        {
            // Apply is enabled only while changeValue is set, so selection events raised before
            // the user reached this page through Next do not enable it.
            if (changeValue)
                this.btnWizP4Apply.Enabled = true;
        }

		/// <summary>
		/// Invoked when an user presses 'Apply' on 'Wizard 4' page.
		/// </summary>
		/// <param name="sender">The sender object</param>
		/// <param name="evtArgs">Event information</param>
        private void P4ApplyButton_Click(object sender, System.EventArgs evtArgs)
        {
          
            // Snapshot of the current navigation buttons and both visibility flags. The catch
            // block puts them back when validation or layout throws an ApplicationException, so a
            // failed apply leaves the button list and flags as they were.
            object[] nav_bak = new object[document.NavigationButtons.Count];
            document.NavigationButtons.CopyTo(nav_bak);
            bool bFlagBackPage4 = document.PageButtonVisible;
            bool bFlagBackGroup4 = document.PageJumpButtonVisible;

            // Errors are raised as ApplicationException whose Message is a message key such as
            // "WizPgBackSelErr"; the catch passes it to document.ShowMessage.
            try
            {
                this.btnWizP4Apply.Enabled = false;

                // The list is rebuilt from scratch. With page control off, no navigation buttons
                // remain and both visibility flags stay false.
                document.NavigationButtons.Clear();
                document.PageButtonVisible = false;
                document.PageJumpButtonVisible = false;

                if (this.chkWizP4PgCtrl.Checked)
                {
                    // Checks run from the most general to the most specific: with neither list
                    // selected one message is shown, otherwise the error names the list that lacks
                    // a selection.
                    if (lstWizP4PgBack.SelectedItems.Count == 0 && lstWizP4PgNext.SelectedItems.Count == 0)
                    {
                        throw new ApplicationException("WizPgCtrlSelErr");
                    }
                    if (lstWizP4PgBack.SelectedItems.Count == 0)
                    {
                        throw new ApplicationException("WizPgBackSelErr");
                    }
                    if (lstWizP4PgNext.SelectedItems.Count == 0)
                    {
                        throw new ApplicationException("WizPgNextSelErr");
                    }

                    // Set only once both page selections are known to exist.
                    document.PageButtonVisible = true;

                    EmNavigationButton pgBackButton = new EmNavigationButton();
                    EmNavigationButton pgNextButton = new EmNavigationButton();
                    Size iconBackSize,iconNextSize;

                    // SelectedIndices[0] indexes ButtonFileNames directly, which relies on
                    // Initialize adding the list items in file order.
                    pgBackButton.ImageFile = (string)this.ButtonFileNames[lstWizP4PgBack.SelectedIndices[0]];
                    pgBackButton.Type = EmNavigationButton.ButtonType.PageBack;
                    // Highlight use follows CheckHighlightFileName: a valid highlight file turns
                    // UseHLImage on, otherwise the path is empty and it is off.
                    string checkFileName = CheckHighlightFileName(pgBackButton.ImageFile);
                    if (checkFileName == null)
                    {
                        pgBackButton.HLImageFile = "";
                        pgBackButton.UseHLImage = false;
                    }
                    else
                    {
                        pgBackButton.HLImageFile = checkFileName;
                        pgBackButton.UseHLImage = true;
                    }
                    // The image is loaded only to read its pixel size and is disposed straight
                    // after.
                    Bitmap loadImage = LoadImage(pgBackButton.ImageFile);
                    iconBackSize = loadImage.Size;
                    loadImage.Dispose();

                    pgNextButton.ImageFile = (string)this.ButtonFileNames[lstWizP4PgNext.SelectedIndices[0]];
                    loadImage = LoadImage(pgNextButton.ImageFile);
                    iconNextSize = loadImage.Size;
                    loadImage.Dispose();
                    pgNextButton.Type = EmNavigationButton.ButtonType.PageNext;
                    checkFileName = CheckHighlightFileName(pgNextButton.ImageFile);
                    if (checkFileName == null)
                    {
                        pgNextButton.HLImageFile = "";
                        pgNextButton.UseHLImage = false;
                    }
                    else
                    {
                        pgNextButton.HLImageFile = checkFileName;
                        pgNextButton.UseHLImage = true;
                    }

                    // Both page buttons get the larger width and the larger height of the pair so
                    // they match; for example, 40x30 and 32x36 give 40x36.
                    Size newSize = new Size(iconBackSize.Width > iconNextSize.Width ?
                        iconBackSize.Width : iconNextSize.Width,
                        iconBackSize.Height > iconNextSize.Height ? iconBackSize.Height : iconNextSize.Height);

                    pgBackButton.SetSize(newSize);
                    pgNextButton.SetSize(newSize);

                    // The list order is page back, then page next; the layout step works on this
                    // list.
                    document.NavigationButtons.Add(pgBackButton);
                    document.NavigationButtons.Add(pgNextButton);

                    // Group control is only considered inside page control, matching
                    // PageControl_CheckedChanged, which disables the group checkbox when page
                    // control is off.
                    if (this.chkWizP4PgGrpCtrl.Checked)
                    {
                        // As above, the broad nothing-selected error comes first, then page jump,
                        // then the group pair, then the single group list that is missing a
                        // selection.
                        if (lstWizP4PgJmp.SelectedItems.Count == 0 && lstWizP4PgGrpJmpBack.SelectedItems.Count == 0
                            && lstWizP4PgGrpJmpNext.SelectedItems.Count == 0)
                        {
                           throw new ApplicationException("WizPgGrpSelErr");
                        }
                        if (lstWizP4PgJmp.SelectedItems.Count == 0)
                        {
                            throw new ApplicationException("WizPgJmpSelErr");
                        }
                        if (lstWizP4PgGrpJmpBack.SelectedItems.Count == 0 && lstWizP4PgGrpJmpNext.SelectedItems.Count == 0)
                        {
                            throw new ApplicationException("WizGrpJmpSelErr");
                        }
                        if (lstWizP4PgGrpJmpBack.SelectedItems.Count == 0)
                        {
                            throw new ApplicationException("WizGrpBackSelErr");
                        }
                        if (lstWizP4PgGrpJmpNext.SelectedItems.Count == 0)
                        {
                            throw new ApplicationException("WizGrpNextSelErr");
                        }

                        document.PageJumpButtonVisible = true;
                        // The combo only offers "2" to "5", so the count here is 2 to 5 and the
                        // array below gets that many slots.
                        document.TotalPageJumpButtons = Convert.ToInt32(this.cmbWizP4PageJmpBtns.Text);

                        EmNavigationButton[] pgJumpButton = new EmNavigationButton[document.TotalPageJumpButtons];

                        string imageIcon = (string)this.ButtonFileNames[lstWizP4PgJmp.SelectedIndices[0]];
                        string HLImageFile = "";

                        // One image file serves every page jump button, so its size and highlight
                        // are read once and the bitmap is kept until the loop ends.
                        loadImage = LoadImage(imageIcon);
                        checkFileName = CheckHighlightFileName(imageIcon);
                        if (checkFileName != null)
                        {
                            HLImageFile = checkFileName;
                        }

                        // Each page jump button is a separate object with the same image, size and
                        // highlight settings; with a count of 3, the list gains three PageJump
                        // entries after page back and page next.
                        for (int i = 0; i < document.TotalPageJumpButtons; i++)
                        {
                            pgJumpButton[i] = new EmNavigationButton();

                            pgJumpButton[i].ImageFile = imageIcon;
                            pgJumpButton[i].SetSize(loadImage.Size);
                            pgJumpButton[i].Type = EmNavigationButton.ButtonType.PageJump;
                            pgJumpButton[i].HLImageFile = HLImageFile;
                            if (HLImageFile != "")
                            {
                                pgJumpButton[i].UseHLImage = true;
                            }
                            else
                            {
                                pgJumpButton[i].UseHLImage = false;
                            }
                            document.NavigationButtons.Add(pgJumpButton[i]);
                        }
                        // Disposed only after the loop, because every button's SetSize reads its
                        // Size.
                        loadImage.Dispose();

                        EmNavigationButton grpBackButton = new EmNavigationButton();
                        EmNavigationButton grpNextButton = new EmNavigationButton();

                        grpBackButton.ImageFile = (string)this.ButtonFileNames[lstWizP4PgGrpJmpBack.SelectedIndices[0]];
                        loadImage = LoadImage(grpBackButton.ImageFile);
                        iconBackSize = loadImage.Size;
                        loadImage.Dispose();
                        grpBackButton.Type = EmNavigationButton.ButtonType.GroupBack;
                        checkFileName = CheckHighlightFileName(grpBackButton.ImageFile);
                        if (checkFileName == null)
                        {
                            grpBackButton.HLImageFile = "";
                            grpBackButton.UseHLImage = false;
                        }
                        else
                        {
                            grpBackButton.HLImageFile = checkFileName;
                            grpBackButton.UseHLImage = true;
                        }
                                                
                        grpNextButton.ImageFile = (string)this.ButtonFileNames[lstWizP4PgGrpJmpNext.SelectedIndices[0]];
                        loadImage = LoadImage(grpNextButton.ImageFile);
                        iconNextSize = loadImage.Size;
                        loadImage.Dispose();
                        grpNextButton.Type = EmNavigationButton.ButtonType.GroupNext;
                        checkFileName = CheckHighlightFileName(grpNextButton.ImageFile);
                        if (checkFileName == null)
                        {
                            grpNextButton.HLImageFile = "";
                            grpNextButton.UseHLImage = false;
                        }
                        else
                        {
                            grpNextButton.HLImageFile = checkFileName;
                            grpNextButton.UseHLImage = true;
                        }
   
                        // Same sizing rule as for page back and next: the group pair shares the
                        // larger width and height.
                        newSize = new Size(iconBackSize.Width > iconNextSize.Width ? iconBackSize.Width : iconNextSize.Width,
                                           iconBackSize.Height > iconNextSize.Height ? iconBackSize.Height : iconNextSize.Height);

                        grpBackButton.SetSize(newSize);
                        grpNextButton.SetSize(newSize);

                        // Final order: page back, page next, the page jump buttons, group back,
                        // group next.
                        document.NavigationButtons.Add(grpBackButton);
                        document.NavigationButtons.Add(grpNextButton);

                        // Records which image file the page jump buttons use.
                        document.PageJumpCurrentFile = imageIcon;
                    }
                }

                // IDs are reassigned after the rebuild, since the old buttons were removed and new
                // ones added.
                document.ReAssignObjectID();

                EmLayout layout = new EmLayout(document);

                // This step always tries the safety zone first, whatever UseFullScreen is, and
                // success there turns full screen off.
                if (LayoutResult.BothSucceeded == layout.DoLayout(document.SafetyZoneRectangle(), EditingMode.Wizard))
                {
                    DocumentUpdated = true;
                    document.UpdateAllViews(ViewID.Wizard);
                    document.UseFullScreen = false;
                }
                else
                {
                    // question starts as Yes, so when the document is already in full-screen mode
                    // the full-screen retry runs without asking.
                    DialogResult question = DialogResult.Yes;
                    if (!document.UseFullScreen)
                    {
                        // Layout Full Screen
                        question = document.ShowMessage("WizConfirmFullScreen", MessageBoxIcon.Question, MessageBoxButtons.YesNo);
                    }
                    // The full-screen layout runs only on a Yes, and success turns UseFullScreen
                    // on.
                    if (question == DialogResult.Yes &&
                        LayoutResult.BothSucceeded == layout.DoLayout(document.GetScreenRectangle(), EditingMode.Wizard))
                    {
                        // Success
                        DocumentUpdated = true;
                        document.UpdateAllViews(ViewID.Wizard);
                        document.UseFullScreen = true;
                    }
                    else
                    {
                        // After a Yes the document is left in full-screen mode although this
                        // layout failed; the throw then takes the restore path in the catch.
                        if (question == DialogResult.Yes)
                            document.UseFullScreen = true;

                        throw new ApplicationException("WizLayoutFailed");
                    }
                }
            }
            catch (ApplicationException err)
            {
                // Shows the message for the exception's key, marks the step as not applied and
                // re-enables Apply; the backup taken at the start is copied back into
                // NavigationButtons.
                document.ShowMessage(err.Message, MessageBoxIcon.Information, MessageBoxButtons.OK);
                DocumentUpdated = false;
                this.btnWizP4Apply.Enabled = true;
                document.PageButtonVisible = bFlagBackPage4;
                document.PageJumpButtonVisible = bFlagBackGroup4;
                document.NavigationButtons.Clear();
                document.NavigationButtons.AddRange(nav_bak);
                
            }
            
            if (DocumentUpdated)
            {
                this.btnWizP4Next.Focus();
            }
        }

		/// <summary>
		/// Invoked when an user presses 'Back' on 'Wizard 4' page.
		/// </summary>
		/// <param name="sender">The sender object</param>
		/// <param name="evtArgs">Event information</param>
        private void P4BackButton_Click(object sender, System.EventArgs evtArgs)
        {
            // Going back disarms changeValue, so page 4 events do not enable its Apply until the
            // user returns through Next.
            tabWizard.SelectedIndex = 3;
            changeValue = false;
            this.btnWizP3Back.Focus();
        }

		/// <summary>
		/// Invoked when an user presses 'Next' on 'Wizard 4' page.
		/// </summary>
		/// <param name="sender">The sender object</param>
		/// <param name="evtArgs">Event information</param>
        private void P4NextButton_Click(object sender, System.EventArgs evtArgs)
        {
            // Next applies page 4 first and moves to page 5 only if the navigation buttons were
            // laid out.
            P4ApplyButton_Click(sender, evtArgs);

            if (DocumentUpdated)
            {
                tabWizard.SelectedIndex = 5;
                this.btnWizP5Finish.Focus();
            }
            
        }

		/// <summary>
		/// Invoked when a value has been changed in 'Wizard 5' page.
		/// </summary>
		/// <param name="sender">The sender object</param>
		/// <param name="evtArgs">Event information</param>
        private void P5ValuesChanged(object sender, System.EventArgs evtArgs)
        {
            // Called by the two highlight colour buttons after the user confirms a colour.
            this.btnWizP5Apply.Enabled = true;
        }

		/// <summary>
		/// Invoked when an user presses 'Apply' on 'Wizard 5' page.
		/// </summary>
		/// <param name="sender">The sender object</param>
		/// <param name="evtArgs">Event information</param>
        private void P5ApplyButton_Click(object sender, System.EventArgs evtArgs)
        {
            // Both colours are stored as ARGB integers taken from the panels' BackColor. This step
            // cannot fail, so DocumentUpdated is always true afterwards.
            this.btnWizP5Apply.Enabled = false;

            document.SelectionColor = this.pnlWizP5SelColor.BackColor.ToArgb();
            document.ExecutionColor = this.pnlWizP5ExecColor.BackColor.ToArgb();

            DocumentUpdated = true;
            this.btnWizP5Finish.Focus();

            document.UpdateAllViews(ViewID.Wizard);

        }

		/// <summary>
		/// Invoked when an user presses 'Back' on 'Wizard 5' page.
		/// </summary>
		/// <param name="sender">The sender object</param>
		/// <param name="evtArgs">Event information</param>
        private void P5BackButton_Click(object sender, System.EventArgs evtArgs)
        {
            tabWizard.SelectedIndex = 4;
            this.btnWizP4Back.Focus();
        }

		/// <summary>
		/// Invoked when user presses 'Finish' on 'Wizard 5' page.
		/// </summary>
		/// <param name="sender">The sender object</param>
		/// <param name="evtArgs">Event information</param>
        private void P5FinishButton_Click(object sender, System.EventArgs evtArgs)
        {
            // Finish applies page 5 first; since that always sets DocumentUpdated, the rest always
            // runs.
            P5ApplyButton_Click(sender, evtArgs);

            if (DocumentUpdated)
            {
                // The highlight sequence is rebuilt once all buttons exist, then the summary
                // message shows and the finished event fires.
                EmSequence sequence = new EmSequence( document );
                sequence.UpdateHighlightSequence();

                document.ShowMessage("FinishSummary", MessageBoxIcon.Information, MessageBoxButtons.OK);
                document.FireWizardFinished();
                document.DocumentModified = true;
				// UserWentThroughWizard is set only when page control buttons were created.
				if (document.PageButtonVisible)
					document.UserWentThroughWizard = true;
            }
        }

		/// <summary>
		/// Browse button click event handler.
		/// </summary>
		/// <param name="sender">The sender object</param>
		/// <param name="evtArgs">Event information</param>
        public void BrowseButton_Click(object sender, System.EventArgs evtArgs)
        {
            // The dialog opens in the background folder only if that folder exists; otherwise it
            // keeps its current start folder.
            DirectoryInfo bkDirInfo = new DirectoryInfo(document.PageBackgroundFolder);
            if (bkDirInfo.Exists)
                this.openFileDialog.InitialDirectory = document.PageBackgroundFolder;

            if (this.openFileDialog.ShowDialog() == DialogResult.OK)
            {
                // The chosen file is loaded first, so an unreadable file is refused with
                // "DEImageLoadFailure" and the current background stays.
                Bitmap image = LoadImage( this.openFileDialog.FileName );
                
                if( image != null)
                {
                    // Page 2's Apply is enabled only for a file that loaded.
                    P2ValuesChanged(sender, evtArgs);

                    // Set image into Preview Area
                    this.txtWizP1BackImage.Text = this.openFileDialog.FileNames[0];
                    // StretchImage together with the pre-scaled bitmap fills the preview box.
                    picWizP1BackImg.SizeMode = PictureBoxSizeMode.StretchImage;
                    if (picWizP1BackImg.Image != null)
                        picWizP1BackImg.Image.Dispose();
                    picWizP1BackImg.Image = EmImage.ResizeImage( image, picWizP1BackImg.Width, picWizP1BackImg.Height, 
                                                                         Color.DarkGray, true );
                }
                else
				{
                    document.ShowMessage("DEImageLoadFailure", MessageBoxIcon.Information, MessageBoxButtons.OK);
				}
            }
        }

		/// <summary>
		/// Text color button click event handler.
		/// </summary>
		/// <param name="sender">The sender object</param>
		/// <param name="evtArgs">Event information</param>
        public void TextColorButton_Click(object sender, System.EventArgs evtArgs)
        {
            // The dialog opens on the current colour, and the panel changes only on OK; Cancel
            // leaves both the colour and the Apply state as they were.
            this.colorDialog.Color = this.pnlWizP3TextColor.BackColor;

            if (this.colorDialog.ShowDialog() == DialogResult.OK)
            {
                P3ValuesChanged(sender, evtArgs);              
                this.pnlWizP3TextColor.BackColor = colorDialog.Color;
            }
        }

		/// <summary>
		/// Selection color button click event handler.
		/// </summary>
		/// <param name="sender">The sender object</param>
		/// <param name="evtArgs">Event information</param>
        public void SelectionColorButton_Click(object sender, System.EventArgs evtArgs)
        {
            // Same pattern, for the selection colour.
            this.colorDialog.Color = this.pnlWizP5SelColor.BackColor;

            if (this.colorDialog.ShowDialog() == DialogResult.OK)
            {
                P5ValuesChanged(sender, evtArgs);                
                this.pnlWizP5SelColor.BackColor = colorDialog.Color;
            }
        }

		/// <summary>
		/// Execution color button click event handler.
		/// </summary>
		/// <param name="sender">The sender object</param>
		/// <param name="evtArgs">Event information</param>
        public void ExecutionColorButton_Click(object sender, System.EventArgs evtArgs)
        {
            // Same pattern, for the execution colour.
            this.colorDialog.Color = this.pnlWizP5ExecColor.BackColor;

            if (this.colorDialog.ShowDialog() == DialogResult.OK)
            {
                P5ValuesChanged(sender, evtArgs);
                this.pnlWizP5ExecColor.BackColor = colorDialog.Color;
            }
        }

		/// <summary>
		/// Invoked when 'Display Thumbnail' CheckBox has been changed
		/// </summary>
		/// <param name="sender">The sender object</param>
		/// <param name="evtArgs">Event information</param>
        private void ThumbnailOn_CheckedChanged(object sender, System.EventArgs evtArgs)
        {
            // Wired to the checkbox's Click event; it marks page 3 changed and enables the size
            // group only while thumbnails are on.
            P3ValuesChanged(sender, evtArgs);
            this.grpWizP3ThumbnailSz.Enabled = this.chkWizP3Thumbnail.Checked;
        }

		/// <summary>
		/// Invoked when 'Display Text' CheckBox has been changed
		/// </summary>
		/// <param name="sender">The sender object</param>
		/// <param name="evtArgs">Event information</param>
        private void TextOn_CheckedChanged(object sender, System.EventArgs evtArgs)
        {
            // Wired to the checkbox's Click event; the colour button and its label are usable only
            // while chapter text is shown.
            P3ValuesChanged(sender, evtArgs);
            this.btnWizP3TextColor.Enabled = this.chkWizP3ChpText.Checked;
            this.lblTxtColor.Enabled = this.chkWizP3ChpText.Checked;
        }

		/// <summary>
		/// Invoked when 'Page Control' CheckBox has been changed
		/// </summary>
		/// <param name="sender">The sender object</param>
		/// <param name="evtArgs">Event information</param>
        private void PageControl_CheckedChanged(object sender, System.EventArgs evtArgs)
        {
            // Page control governs the whole page 4 area. Unchecking it disables both groups and
            // the group checkbox, and the group box is enabled only when both checkboxes are
            // ticked.
            P4ValuesChanged(sender, evtArgs);
            this.grpWizP4PgCtrl.Enabled = this.chkWizP4PgCtrl.Checked;
            this.grpWizP4PgGrpCtrl.Enabled = (this.chkWizP4PgCtrl.Checked) && (this.chkWizP4PgGrpCtrl.Checked);
            this.chkWizP4PgGrpCtrl.Enabled = this.chkWizP4PgCtrl.Checked;
        }

		/// <summary>
		/// Invoked when 'Page Group Control' CheckBox has beeen changed
		/// </summary>
		/// <param name="sender">The sender object</param>
		/// <param name="evtArgs">Event information</param>
        private void PageGroupControl_CheckedChanged(object sender, System.EventArgs evtArgs)
        {
            // The group box follows its own checkbox, which is itself enabled only while page
            // control is on.
            P4ValuesChanged(sender, evtArgs); 
            this.grpWizP4PgGrpCtrl.Enabled = this.chkWizP4PgGrpCtrl.Checked;
        }

		/// <summary>
		/// Invoked whenver NumericUpDown for Rows and Columns has been changed, sets the NumericUpDown for 'Per Page'.
		/// </summary>
		/// <param name="sender">The sender object</param>
		/// <param name="evtArgs">Event information</param>
        private void SetTotalChpBtns(object sender, System.EventArgs evtArgs)
        {
            // Keeps per page equal to rows times columns, but never below 3, the spin box's
            // minimum: 2 rows x 3 columns give 6, while 1 x 2 gives 2 and is raised to 3. The
            // largest product, 5 x 5 = 25, equals the spin box's maximum.
            decimal chpBtnsPerPage;
            chpBtnsPerPage = this.spnWizP3NumChpBtnRows.Value * this.spnWizP3NumChpBtnCols.Value;

            if (chpBtnsPerPage < 3)
                chpBtnsPerPage = 3;

            this.spnWizP3ChpBtnsPerPg.Value = chpBtnsPerPage;
            
            P3ValuesChanged(sender, evtArgs);
        }

		/// <summary>
		/// Checks if a key pressed in a NumericUpDown may change its value.
		/// </summary>
		/// <param name="e">Event information</param>
        private bool CheckIfAllowedInSpin(System.Windows.Forms.KeyEventArgs e)
        {
            // Returns true for keys that can change a spin box's text: digits on either keyboard,
            // Backspace, Delete, the keypad decimal key, and Ctrl+V, Ctrl+Z or Ctrl+X. Arrow keys
            // and all other keys give false.
            if ((e.KeyCode >= Keys.D0 && e.KeyCode <= Keys.D9) || (e.KeyCode >= Keys.NumPad0 && e.KeyCode <= Keys.NumPad9))
            {
                return true;
            }
            if (e.Control)
            {
                if (e.KeyCode == Keys.V || e.KeyCode == Keys.Z || e.KeyCode == Keys.X)
                {
                    return true;
                }
            }
            if (e.KeyCode == Keys.Back || e.KeyCode == Keys.Delete || e.KeyCode == Keys.Decimal)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Handles the event when user presses the key on a chapter button NumericUpDown
        /// </summary>
        /// <param name="sender">The source of the event</param>
        /// <param name="e"> A KeyEventArgs that contains the event data</param>
        private void SpnControl_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            // Editing keys enable page 3's Apply as they are typed, before the spin box commits a
            // new value.
            if (CheckIfAllowedInSpin(e))
                P3ValuesChanged(sender, e);
        }

		/// <summary>
		/// Invoked when focus has been moved away from Numeric Up Down.
		/// </summary>
		/// <param name="sender">The sender object</param>
		/// <param name="e">Event information</param>
        private void ValidateOnSpinLeave(object sender, EventArgs e)
        {
            // The typed text becomes Value, kept within Minimum and Maximum: on Mono reading
            // Value does not always parse it.
            NumericUpDown spin = (NumericUpDown)sender;
            decimal value;
            if (decimal.TryParse(spin.Text, out value))
                spin.Value = Math.Max(spin.Minimum, Math.Min(spin.Maximum, value));
        }

        /// <summary>
        /// Invoked when user request help
        /// </summary>
        /// <param name="sender">The  sender object</param>
        /// <param name="hlpevent">The HelpEventArgs that contatins the even data</param>
        private void EmWizardView_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            // The active control's Tag names the help topic, e.g. "navbutton.htm#Pageback"; a
            // control without a Tag sends an empty topic. Marking the event handled stops it from
            // going further.
            string tagString = "";
            if (base.ActiveControl.Tag != null)
                tagString = base.ActiveControl.Tag.ToString();

            EmMainWindow.ShowHelpTopic(this, tagString);

            hlpevent.Handled = true;
        }

        /// <summary>
        /// Depth-first search of a control tree for the first control whose Text contains strKey.
        /// Children are searched before the control itself, so a button inside a page wins over the
        /// page. Returns null when nothing matches.
        /// </summary>
        private Control IsMyAccessKey(Control me, string strKey)
        {
            Control chk = null;
            if (me.HasChildren)
            {
                Control.ControlCollection clctn = me.Controls;
                foreach (Control ctrl in clctn)
                {
                    chk = IsMyAccessKey(ctrl, strKey);
                    if (chk != null)
                        break;
                }
            }
            if (chk == null)
            {
                // Plain substring match: "&N" matches "&Next >", and with the default captions
                // "&B" matches "< &Back".
                if (-1 != me.Text.IndexOf(strKey))
                    chk = me;
            }
            return chk;
        }

        /// <summary>
        /// Handles Alt+letter for the current tab: "&amp;" plus the key name is searched for among
        /// the page's controls, and an enabled match is focused and clicked. For example, Alt+N on
        /// page 1 finds "&amp;Next &gt;" on btnWizP1Next.
        /// </summary>
        protected override bool ProcessDialogKey(Keys keyData)
        {
            Keys tmp = keyData;
            // Keys.Alt is the highest modifier flag, so any key combination with Alt set is at
            // least its value; subtracting it leaves the rest of the key data.
            if (((int)keyData) >= ((int)Keys.Alt))
            {
                tmp = (Keys)(((int)keyData) - ((int)Keys.Alt));
                // Keys.Menu is the Alt key itself, so pressing Alt alone is passed on.
                if (tmp != Keys.Menu)
                {
                    TabPage tmpTab = tabWizard.SelectedTab;
                    if (tmpTab != null)
                    {
                        string str = "&" + tmp.ToString();
                        Control ctrl = IsMyAccessKey(tmpTab, str);
                        // Disabled matches fall through; for example, Alt+A while Apply is greyed
                        // out does nothing here.
                        if (ctrl is Button && ctrl.Enabled)
                        {
                            ctrl.Focus();
                            ((Button)ctrl).PerformClick();
                            return true;
                        }
                    }
                }
            }
            // Any key not handled above goes to the default dialog key processing.
            return base.ProcessDialogKey(keyData);
        }

        #region Component Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(EmWizardView));
            this.tabWizard = new DALVITRO.Easymenu.EmWizTabCtrl();
            this.tabPgWizP0 = new System.Windows.Forms.TabPage();
            this.lblP0Count = new System.Windows.Forms.Label();
            this.btnWizP0Next = new System.Windows.Forms.Button();
            this.lblStart = new System.Windows.Forms.Label();
            this.grpWelcome = new System.Windows.Forms.GroupBox();
            this.lblWelcomeP1 = new System.Windows.Forms.Label();
            this.lblWelcomeP3 = new System.Windows.Forms.Label();
            this.lblWelcomeP4 = new System.Windows.Forms.Label();
            this.lblWelcomeP5 = new System.Windows.Forms.Label();
            this.lblWelcomeP2 = new System.Windows.Forms.Label();
            this.lblWelSum = new System.Windows.Forms.Label();
            this.lblWelcomeDesc = new System.Windows.Forms.Label();
            this.lblTitleP0 = new System.Windows.Forms.Label();
            this.tabPgWizP1 = new System.Windows.Forms.TabPage();
            this.lblTitleP1 = new System.Windows.Forms.Label();
            this.lblLayoutDesc = new System.Windows.Forms.Label();
            this.grpLayout = new System.Windows.Forms.GroupBox();
            this.lblLeft = new System.Windows.Forms.Label();
            this.lblRight = new System.Windows.Forms.Label();
            this.lblBottom = new System.Windows.Forms.Label();
            this.lblTop = new System.Windows.Forms.Label();
            this.rdoWizP1Right2Left = new System.Windows.Forms.RadioButton();
            this.imageListNavBtnLayout = new System.Windows.Forms.ImageList(this.components);
            this.rdoWizP1Left2Right = new System.Windows.Forms.RadioButton();
            this.rdoWizP1Top2Btm = new System.Windows.Forms.RadioButton();
            this.lblDescLayout = new System.Windows.Forms.Label();
            this.rdoWizP1Btm2Top = new System.Windows.Forms.RadioButton();
            this.btnWizP1Back = new System.Windows.Forms.Button();
            this.btnWizP1Next = new System.Windows.Forms.Button();
            this.btnWizP1Apply = new System.Windows.Forms.Button();
            this.lblP1Count = new System.Windows.Forms.Label();
            this.tabPgWizP2 = new System.Windows.Forms.TabPage();
            this.lblTitleP2 = new System.Windows.Forms.Label();
            this.lblBkImgDesc = new System.Windows.Forms.Label();
            this.btnWizP2Back = new System.Windows.Forms.Button();
            this.btnWizP2Next = new System.Windows.Forms.Button();
            this.btnWizP2Apply = new System.Windows.Forms.Button();
            this.lblP2Count = new System.Windows.Forms.Label();
            this.grpBackground = new System.Windows.Forms.GroupBox();
            this.lblBackImgPrev = new System.Windows.Forms.Label();
            this.picWizP1BackImg = new System.Windows.Forms.PictureBox();
            this.lblBackImg = new System.Windows.Forms.Label();
            this.btnWizP1BackBrwse = new System.Windows.Forms.Button();
            this.txtWizP1BackImage = new System.Windows.Forms.TextBox();
            this.grpWizP1BackImgLayout = new System.Windows.Forms.GroupBox();
            this.lblFitLayout = new System.Windows.Forms.Label();
            this.lblCenterLayout = new System.Windows.Forms.Label();
            this.lblTopLeftLayout = new System.Windows.Forms.Label();
            this.rdoWizP2Fit = new System.Windows.Forms.RadioButton();
            this.rdoWizP2Center = new System.Windows.Forms.RadioButton();
            this.rdoWizP2TopLeft = new System.Windows.Forms.RadioButton();
            this.tabPgWizP3 = new System.Windows.Forms.TabPage();
            this.lblTitleP3 = new System.Windows.Forms.Label();
            this.lblChpBtnDesc = new System.Windows.Forms.Label();
            this.btnWizP3Back = new System.Windows.Forms.Button();
            this.btnWizP3Next = new System.Windows.Forms.Button();
            this.btnWizP3Apply = new System.Windows.Forms.Button();
            this.lblP3Count = new System.Windows.Forms.Label();
            this.grpWizP3ChpText = new System.Windows.Forms.GroupBox();
            this.lblTxtColor = new System.Windows.Forms.Label();
            this.pnlWizP3TextColor = new System.Windows.Forms.Panel();
            this.btnWizP3TextColor = new System.Windows.Forms.Button();
            this.chkWizP3ChpText = new System.Windows.Forms.CheckBox();
            this.grpWizP3Thumbnail = new System.Windows.Forms.GroupBox();
            this.chkWizP3Thumbnail = new System.Windows.Forms.CheckBox();
            this.grpWizP3ThumbnailSz = new System.Windows.Forms.GroupBox();
            this.rdoWizP3TnSizeSmall = new System.Windows.Forms.RadioButton();
            this.rdoWizP3TnSizeMedium = new System.Windows.Forms.RadioButton();
            this.rdoWizP3TnSizeLarge = new System.Windows.Forms.RadioButton();
            this.lbl240x180 = new System.Windows.Forms.Label();
            this.lbl160x120 = new System.Windows.Forms.Label();
            this.lbl80x60 = new System.Windows.Forms.Label();
            this.grpWizP3NumChpBtns = new System.Windows.Forms.GroupBox();
            this.spnWizP3ChpBtnsPerPg = new System.Windows.Forms.NumericUpDown();
            this.lblColumns = new System.Windows.Forms.Label();
            this.lblPerPage = new System.Windows.Forms.Label();
            this.lblRows = new System.Windows.Forms.Label();
            this.spnWizP3NumChpBtnRows = new System.Windows.Forms.NumericUpDown();
            this.spnWizP3NumChpBtnCols = new System.Windows.Forms.NumericUpDown();
            this.grpWizP3ChpBtnLayout = new System.Windows.Forms.GroupBox();
            this.rdoWizP3Lft2Rgt = new System.Windows.Forms.RadioButton();
            this.imageListChpBtnLayout = new System.Windows.Forms.ImageList(this.components);
            this.rdoWizP3Top2Btm = new System.Windows.Forms.RadioButton();
            this.tabPgWizP4 = new System.Windows.Forms.TabPage();
            this.lblTitleP4 = new System.Windows.Forms.Label();
            this.btnWizP4Back = new System.Windows.Forms.Button();
            this.btnWizP4Next = new System.Windows.Forms.Button();
            this.btnWizP4Apply = new System.Windows.Forms.Button();
            this.lblP4Count = new System.Windows.Forms.Label();
            this.lblNavBtnsDesc = new System.Windows.Forms.Label();
            this.chkWizP4PgCtrl = new System.Windows.Forms.CheckBox();
            this.grpWizP4PgCtrl = new System.Windows.Forms.GroupBox();
            this.lstWizP4PgBack = new System.Windows.Forms.ListView();
            this.lstWizP4PgNext = new System.Windows.Forms.ListView();
            this.lblPgBack = new System.Windows.Forms.Label();
            this.lblPgNxt = new System.Windows.Forms.Label();
            this.chkWizP4PgGrpCtrl = new System.Windows.Forms.CheckBox();
            this.grpWizP4PgGrpCtrl = new System.Windows.Forms.GroupBox();
            this.lstWizP4PgGrpJmpBack = new System.Windows.Forms.ListView();
            this.lstWizP4PgJmp = new System.Windows.Forms.ListView();
            this.lstWizP4PgGrpJmpNext = new System.Windows.Forms.ListView();
            this.lblGrpJmpBack = new System.Windows.Forms.Label();
            this.lblGrpJmpNext = new System.Windows.Forms.Label();
            this.lblPgJump = new System.Windows.Forms.Label();
            this.cmbWizP4PageJmpBtns = new System.Windows.Forms.ComboBox();
            this.lblNumBtns = new System.Windows.Forms.Label();
            this.tabPgWizP5 = new System.Windows.Forms.TabPage();
            this.lblTitleP5 = new System.Windows.Forms.Label();
            this.btnWizP5Back = new System.Windows.Forms.Button();
            this.btnWizP5Finish = new System.Windows.Forms.Button();
            this.btnWizP5Apply = new System.Windows.Forms.Button();
            this.lblP5Count = new System.Windows.Forms.Label();
            this.grpHighlight = new System.Windows.Forms.GroupBox();
            this.pnlWizP5ExecColor = new System.Windows.Forms.Panel();
            this.btnWizP5ExecColor = new System.Windows.Forms.Button();
            this.pnlWizP5SelColor = new System.Windows.Forms.Panel();
            this.btnWizP5SelColor = new System.Windows.Forms.Button();
            this.lblColorAtExec = new System.Windows.Forms.Label();
            this.lblColorAtSel = new System.Windows.Forms.Label();
            this.lblHighlightDesc = new System.Windows.Forms.Label();
            this.openFileDialog = new System.Windows.Forms.OpenFileDialog();
            this.colorDialog = new System.Windows.Forms.ColorDialog();
            this.tabWizard.SuspendLayout();
            this.tabPgWizP0.SuspendLayout();
            this.grpWelcome.SuspendLayout();
            this.tabPgWizP1.SuspendLayout();
            this.grpLayout.SuspendLayout();
            this.tabPgWizP2.SuspendLayout();
            this.grpBackground.SuspendLayout();
            this.grpWizP1BackImgLayout.SuspendLayout();
            this.tabPgWizP3.SuspendLayout();
            this.grpWizP3ChpText.SuspendLayout();
            this.grpWizP3Thumbnail.SuspendLayout();
            this.grpWizP3ThumbnailSz.SuspendLayout();
            this.grpWizP3NumChpBtns.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.spnWizP3ChpBtnsPerPg)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spnWizP3NumChpBtnRows)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spnWizP3NumChpBtnCols)).BeginInit();
            this.grpWizP3ChpBtnLayout.SuspendLayout();
            this.tabPgWizP4.SuspendLayout();
            this.grpWizP4PgCtrl.SuspendLayout();
            this.grpWizP4PgGrpCtrl.SuspendLayout();
            this.tabPgWizP5.SuspendLayout();
            this.grpHighlight.SuspendLayout();
            this.SuspendLayout();
            // 
            // tabWizard
            // 
            this.tabWizard.Alignment = System.Windows.Forms.TabAlignment.Left;
            this.tabWizard.Controls.Add(this.tabPgWizP0);
            this.tabWizard.Controls.Add(this.tabPgWizP1);
            this.tabWizard.Controls.Add(this.tabPgWizP2);
            this.tabWizard.Controls.Add(this.tabPgWizP3);
            this.tabWizard.Controls.Add(this.tabPgWizP4);
            this.tabWizard.Controls.Add(this.tabPgWizP5);
            this.tabWizard.Location = new System.Drawing.Point(0, 0);
            this.tabWizard.Multiline = true;
            this.tabWizard.Name = "tabWizard";
            this.tabWizard.SelectedIndex = 0;
            this.tabWizard.ShowToolTips = true;
            this.tabWizard.Size = new System.Drawing.Size(288, 660);
            this.tabWizard.TabIndex = 0;
            this.tabWizard.TabStop = false;
            // 
            // tabPgWizP0
            // 
            this.tabPgWizP0.Controls.Add(this.lblP0Count);
            this.tabPgWizP0.Controls.Add(this.btnWizP0Next);
            this.tabPgWizP0.Controls.Add(this.lblStart);
            this.tabPgWizP0.Controls.Add(this.grpWelcome);
            this.tabPgWizP0.Controls.Add(this.lblWelcomeDesc);
            this.tabPgWizP0.Controls.Add(this.lblTitleP0);
            this.tabPgWizP0.ImageIndex = 0;
            this.tabPgWizP0.Location = new System.Drawing.Point(23, 4);
            this.tabPgWizP0.Name = "tabPgWizP0";
            this.tabPgWizP0.Size = new System.Drawing.Size(261, 652);
            this.tabPgWizP0.TabIndex = 0;
            this.tabPgWizP0.Text = "0. Welcome";
            // 
            // lblP0Count
            // 
            this.lblP0Count.Location = new System.Drawing.Point(16, 624);
            this.lblP0Count.Name = "lblP0Count";
            this.lblP0Count.Size = new System.Drawing.Size(32, 17);
            this.lblP0Count.TabIndex = 5;
            this.lblP0Count.Text = "0/5";
            this.lblP0Count.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // btnWizP0Next
            // 
            this.btnWizP0Next.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.btnWizP0Next.Location = new System.Drawing.Point(173, 616);
            this.btnWizP0Next.Name = "btnWizP0Next";
            this.btnWizP0Next.Size = new System.Drawing.Size(75, 25);
            this.btnWizP0Next.TabIndex = 4;
            this.btnWizP0Next.Text = "&Next >";
            this.btnWizP0Next.Click += new System.EventHandler(this.P0NextButton_Click);
            // 
            // lblStart
            // 
            this.lblStart.Location = new System.Drawing.Point(16, 328);
            this.lblStart.Name = "lblStart";
            this.lblStart.Size = new System.Drawing.Size(224, 25);
            this.lblStart.TabIndex = 3;
            this.lblStart.Text = "Now let\'s start DVD menu authoring using Easymenu.";
            // 
            // grpWelcome
            // 
            this.grpWelcome.Controls.Add(this.lblWelcomeP1);
            this.grpWelcome.Controls.Add(this.lblWelcomeP3);
            this.grpWelcome.Controls.Add(this.lblWelcomeP4);
            this.grpWelcome.Controls.Add(this.lblWelcomeP5);
            this.grpWelcome.Controls.Add(this.lblWelcomeP2);
            this.grpWelcome.Controls.Add(this.lblWelSum);
            this.grpWelcome.Location = new System.Drawing.Point(16, 95);
            this.grpWelcome.Name = "grpWelcome";
            this.grpWelcome.Size = new System.Drawing.Size(232, 217);
            this.grpWelcome.TabIndex = 2;
            this.grpWelcome.TabStop = false;
            this.grpWelcome.Text = "With this wizard you can:";
            // 
            // lblWelcomeP1
            // 
            this.lblWelcomeP1.Location = new System.Drawing.Point(8, 25);
            this.lblWelcomeP1.Name = "lblWelcomeP1";
            this.lblWelcomeP1.Size = new System.Drawing.Size(216, 22);
            this.lblWelcomeP1.TabIndex = 0;
            this.lblWelcomeP1.Text = "1. Select button layout for DVD menu.";
            // 
            // lblWelcomeP3
            // 
            this.lblWelcomeP3.Location = new System.Drawing.Point(8, 69);
            this.lblWelcomeP3.Name = "lblWelcomeP3";
            this.lblWelcomeP3.Size = new System.Drawing.Size(216, 22);
            this.lblWelcomeP3.TabIndex = 2;
            this.lblWelcomeP3.Text = "3. Set the size and number of chapters.";
            // 
            // lblWelcomeP4
            // 
            this.lblWelcomeP4.Location = new System.Drawing.Point(8, 91);
            this.lblWelcomeP4.Name = "lblWelcomeP4";
            this.lblWelcomeP4.Size = new System.Drawing.Size(216, 22);
            this.lblWelcomeP4.TabIndex = 3;
            this.lblWelcomeP4.Text = "4. Select navigation button design.";
            // 
            // lblWelcomeP5
            // 
            this.lblWelcomeP5.Location = new System.Drawing.Point(8, 113);
            this.lblWelcomeP5.Name = "lblWelcomeP5";
            this.lblWelcomeP5.Size = new System.Drawing.Size(216, 32);
            this.lblWelcomeP5.TabIndex = 4;
            this.lblWelcomeP5.Text = "5. Set the highlight for the DVD menu.";
            // 
            // lblWelcomeP2
            // 
            this.lblWelcomeP2.Location = new System.Drawing.Point(8, 47);
            this.lblWelcomeP2.Name = "lblWelcomeP2";
            this.lblWelcomeP2.Size = new System.Drawing.Size(216, 22);
            this.lblWelcomeP2.TabIndex = 1;
            this.lblWelcomeP2.Text = "2. Select the background of DVD menu.";
            // 
            // lblWelSum
            // 
            this.lblWelSum.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblWelSum.Location = new System.Drawing.Point(8, 162);
            this.lblWelSum.Name = "lblWelSum";
            this.lblWelSum.Size = new System.Drawing.Size(216, 47);
            this.lblWelSum.TabIndex = 5;
            this.lblWelSum.Text = "You can create a DVD menu with 5 steps.";
            // 
            // lblWelcomeDesc
            // 
            this.lblWelcomeDesc.Location = new System.Drawing.Point(16, 32);
            this.lblWelcomeDesc.Name = "lblWelcomeDesc";
            this.lblWelcomeDesc.Size = new System.Drawing.Size(224, 44);
            this.lblWelcomeDesc.TabIndex = 1;
            this.lblWelcomeDesc.Text = "We will guide you to the world of DVD Menu Authoring, using the simple and most so" +
                "phisticated tool in the world.";
            this.lblWelcomeDesc.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblTitleP0
            // 
            this.lblTitleP0.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTitleP0.Location = new System.Drawing.Point(16, 8);
            this.lblTitleP0.Name = "lblTitleP0";
            this.lblTitleP0.Size = new System.Drawing.Size(232, 18);
            this.lblTitleP0.TabIndex = 0;
            this.lblTitleP0.Text = "Welcome to Easymenu";
            // 
            // tabPgWizP1
            // 
            this.tabPgWizP1.Controls.Add(this.lblTitleP1);
            this.tabPgWizP1.Controls.Add(this.lblLayoutDesc);
            this.tabPgWizP1.Controls.Add(this.grpLayout);
            this.tabPgWizP1.Controls.Add(this.btnWizP1Back);
            this.tabPgWizP1.Controls.Add(this.btnWizP1Next);
            this.tabPgWizP1.Controls.Add(this.btnWizP1Apply);
            this.tabPgWizP1.Controls.Add(this.lblP1Count);
            this.tabPgWizP1.Location = new System.Drawing.Point(23, 4);
            this.tabPgWizP1.Name = "tabPgWizP1";
            this.tabPgWizP1.Size = new System.Drawing.Size(261, 652);
            this.tabPgWizP1.TabIndex = 5;
            this.tabPgWizP1.Text = "1. Layout";
            this.tabPgWizP1.Visible = false;
            // 
            // lblTitleP1
            // 
            this.lblTitleP1.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTitleP1.Location = new System.Drawing.Point(16, 8);
            this.lblTitleP1.Name = "lblTitleP1";
            this.lblTitleP1.Size = new System.Drawing.Size(232, 18);
            this.lblTitleP1.TabIndex = 0;
            this.lblTitleP1.Text = "Button Layout Settings";
            // 
            // lblLayoutDesc
            // 
            this.lblLayoutDesc.Location = new System.Drawing.Point(16, 40);
            this.lblLayoutDesc.Name = "lblLayoutDesc";
            this.lblLayoutDesc.Size = new System.Drawing.Size(232, 16);
            this.lblLayoutDesc.TabIndex = 1;
            this.lblLayoutDesc.Text = "Initially, select button layout.";
            // 
            // grpLayout
            // 
            this.grpLayout.Controls.Add(this.lblLeft);
            this.grpLayout.Controls.Add(this.lblRight);
            this.grpLayout.Controls.Add(this.lblBottom);
            this.grpLayout.Controls.Add(this.lblTop);
            this.grpLayout.Controls.Add(this.rdoWizP1Right2Left);
            this.grpLayout.Controls.Add(this.rdoWizP1Left2Right);
            this.grpLayout.Controls.Add(this.rdoWizP1Top2Btm);
            this.grpLayout.Controls.Add(this.lblDescLayout);
            this.grpLayout.Controls.Add(this.rdoWizP1Btm2Top);
            this.grpLayout.Location = new System.Drawing.Point(16, 64);
            this.grpLayout.Name = "grpLayout";
            this.grpLayout.Size = new System.Drawing.Size(232, 296);
            this.grpLayout.TabIndex = 2;
            this.grpLayout.TabStop = false;
            this.grpLayout.Text = "Navigation Button Layout:";
            // 
            // lblLeft
            // 
            this.lblLeft.Location = new System.Drawing.Point(19, 265);
            this.lblLeft.Name = "lblLeft";
            this.lblLeft.Size = new System.Drawing.Size(88, 16);
            this.lblLeft.TabIndex = 7;
            this.lblLeft.Text = "Left";
            this.lblLeft.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblRight
            // 
            this.lblRight.Location = new System.Drawing.Point(127, 265);
            this.lblRight.Name = "lblRight";
            this.lblRight.Size = new System.Drawing.Size(88, 16);
            this.lblRight.TabIndex = 8;
            this.lblRight.Text = "Right";
            this.lblRight.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblBottom
            // 
            this.lblBottom.Location = new System.Drawing.Point(127, 146);
            this.lblBottom.Name = "lblBottom";
            this.lblBottom.Size = new System.Drawing.Size(88, 16);
            this.lblBottom.TabIndex = 4;
            this.lblBottom.Text = "Bottom";
            this.lblBottom.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblTop
            // 
            this.lblTop.Location = new System.Drawing.Point(19, 146);
            this.lblTop.Name = "lblTop";
            this.lblTop.Size = new System.Drawing.Size(88, 16);
            this.lblTop.TabIndex = 3;
            this.lblTop.Text = "Top";
            this.lblTop.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // rdoWizP1Right2Left
            // 
            this.rdoWizP1Right2Left.Appearance = System.Windows.Forms.Appearance.Button;
            this.rdoWizP1Right2Left.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("rdoWizP1Right2Left.BackgroundImage")));
            this.rdoWizP1Right2Left.ImageAlign = System.Drawing.ContentAlignment.BottomRight;
            this.rdoWizP1Right2Left.ImageIndex = 3;
            this.rdoWizP1Right2Left.ImageList = this.imageListNavBtnLayout;
            this.rdoWizP1Right2Left.Location = new System.Drawing.Point(127, 175);
            this.rdoWizP1Right2Left.Name = "rdoWizP1Right2Left";
            this.rdoWizP1Right2Left.Size = new System.Drawing.Size(88, 88);
            this.rdoWizP1Right2Left.TabIndex = 6;
            this.rdoWizP1Right2Left.Tag = "navbuttonlayout.htm#RighttoLeft";
            this.rdoWizP1Right2Left.CheckedChanged += new System.EventHandler(this.P1ValuesChanged);
            // 
            // imageListNavBtnLayout
            // 
            this.imageListNavBtnLayout.ColorDepth = System.Windows.Forms.ColorDepth.Depth24Bit;
            this.imageListNavBtnLayout.ImageSize = new System.Drawing.Size(80, 80);
            this.imageListNavBtnLayout.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageListNavBtnLayout.ImageStream")));
            this.imageListNavBtnLayout.TransparentColor = System.Drawing.Color.Transparent;
            // 
            // rdoWizP1Left2Right
            // 
            this.rdoWizP1Left2Right.Appearance = System.Windows.Forms.Appearance.Button;
            this.rdoWizP1Left2Right.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("rdoWizP1Left2Right.BackgroundImage")));
            this.rdoWizP1Left2Right.ImageAlign = System.Drawing.ContentAlignment.BottomRight;
            this.rdoWizP1Left2Right.ImageIndex = 2;
            this.rdoWizP1Left2Right.ImageList = this.imageListNavBtnLayout;
            this.rdoWizP1Left2Right.Location = new System.Drawing.Point(19, 175);
            this.rdoWizP1Left2Right.Name = "rdoWizP1Left2Right";
            this.rdoWizP1Left2Right.Size = new System.Drawing.Size(88, 88);
            this.rdoWizP1Left2Right.TabIndex = 5;
            this.rdoWizP1Left2Right.Tag = "navbuttonlayout.htm#LeftToRight";
            this.rdoWizP1Left2Right.CheckedChanged += new System.EventHandler(this.P1ValuesChanged);
            // 
            // rdoWizP1Top2Btm
            // 
            this.rdoWizP1Top2Btm.Appearance = System.Windows.Forms.Appearance.Button;
            this.rdoWizP1Top2Btm.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("rdoWizP1Top2Btm.BackgroundImage")));
            this.rdoWizP1Top2Btm.ImageAlign = System.Drawing.ContentAlignment.BottomRight;
            this.rdoWizP1Top2Btm.ImageIndex = 0;
            this.rdoWizP1Top2Btm.ImageList = this.imageListNavBtnLayout;
            this.rdoWizP1Top2Btm.Location = new System.Drawing.Point(19, 56);
            this.rdoWizP1Top2Btm.Name = "rdoWizP1Top2Btm";
            this.rdoWizP1Top2Btm.Size = new System.Drawing.Size(88, 88);
            this.rdoWizP1Top2Btm.TabIndex = 1;
            this.rdoWizP1Top2Btm.Tag = "navbuttonlayout.htm#TopToBottom";
            this.rdoWizP1Top2Btm.CheckedChanged += new System.EventHandler(this.P1ValuesChanged);
            // 
            // lblDescLayout
            // 
            this.lblDescLayout.Location = new System.Drawing.Point(24, 24);
            this.lblDescLayout.Name = "lblDescLayout";
            this.lblDescLayout.Size = new System.Drawing.Size(184, 30);
            this.lblDescLayout.TabIndex = 0;
            this.lblDescLayout.Text = "Select layout of page jump buttons.";
            // 
            // rdoWizP1Btm2Top
            // 
            this.rdoWizP1Btm2Top.Appearance = System.Windows.Forms.Appearance.Button;
            this.rdoWizP1Btm2Top.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("rdoWizP1Btm2Top.BackgroundImage")));
            this.rdoWizP1Btm2Top.Checked = true;
            this.rdoWizP1Btm2Top.ImageAlign = System.Drawing.ContentAlignment.BottomRight;
            this.rdoWizP1Btm2Top.ImageIndex = 1;
            this.rdoWizP1Btm2Top.ImageList = this.imageListNavBtnLayout;
            this.rdoWizP1Btm2Top.Location = new System.Drawing.Point(127, 56);
            this.rdoWizP1Btm2Top.Name = "rdoWizP1Btm2Top";
            this.rdoWizP1Btm2Top.Size = new System.Drawing.Size(88, 88);
            this.rdoWizP1Btm2Top.TabIndex = 2;
            this.rdoWizP1Btm2Top.TabStop = true;
            this.rdoWizP1Btm2Top.Tag = "navbuttonlayout.htm#BottomToTop";
            this.rdoWizP1Btm2Top.CheckedChanged += new System.EventHandler(this.P1ValuesChanged);
            // 
            // btnWizP1Back
            // 
            this.btnWizP1Back.Location = new System.Drawing.Point(88, 616);
            this.btnWizP1Back.Name = "btnWizP1Back";
            this.btnWizP1Back.Size = new System.Drawing.Size(75, 25);
            this.btnWizP1Back.TabIndex = 4;
            this.btnWizP1Back.Tag = "navbuttonlayout.htm#Back";
            this.btnWizP1Back.Text = "< &Back";
            this.btnWizP1Back.Click += new System.EventHandler(this.P1BackButton_Click);
            // 
            // btnWizP1Next
            // 
            this.btnWizP1Next.Location = new System.Drawing.Point(173, 616);
            this.btnWizP1Next.Name = "btnWizP1Next";
            this.btnWizP1Next.Size = new System.Drawing.Size(75, 25);
            this.btnWizP1Next.TabIndex = 5;
            this.btnWizP1Next.Tag = "navbuttonlayout.htm#Next";
            this.btnWizP1Next.Text = "&Next >";
            this.btnWizP1Next.Click += new System.EventHandler(this.P1NextButton_Click);
            // 
            // btnWizP1Apply
            // 
            this.btnWizP1Apply.Enabled = false;
            this.btnWizP1Apply.Location = new System.Drawing.Point(173, 584);
            this.btnWizP1Apply.Name = "btnWizP1Apply";
            this.btnWizP1Apply.Size = new System.Drawing.Size(75, 25);
            this.btnWizP1Apply.TabIndex = 3;
            this.btnWizP1Apply.Tag = "navbuttonlayout.htm#Apply";
            this.btnWizP1Apply.Text = "&Apply";
            this.btnWizP1Apply.Click += new System.EventHandler(this.P1ApplyButton_Click);
            // 
            // lblP1Count
            // 
            this.lblP1Count.Location = new System.Drawing.Point(16, 624);
            this.lblP1Count.Name = "lblP1Count";
            this.lblP1Count.Size = new System.Drawing.Size(32, 17);
            this.lblP1Count.TabIndex = 6;
            this.lblP1Count.Text = "1/5";
            this.lblP1Count.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // tabPgWizP2
            // 
            this.tabPgWizP2.Controls.Add(this.lblTitleP2);
            this.tabPgWizP2.Controls.Add(this.lblBkImgDesc);
            this.tabPgWizP2.Controls.Add(this.btnWizP2Back);
            this.tabPgWizP2.Controls.Add(this.btnWizP2Next);
            this.tabPgWizP2.Controls.Add(this.btnWizP2Apply);
            this.tabPgWizP2.Controls.Add(this.lblP2Count);
            this.tabPgWizP2.Controls.Add(this.grpBackground);
            this.tabPgWizP2.Location = new System.Drawing.Point(23, 4);
            this.tabPgWizP2.Name = "tabPgWizP2";
            this.tabPgWizP2.Size = new System.Drawing.Size(261, 652);
            this.tabPgWizP2.TabIndex = 1;
            this.tabPgWizP2.Text = "2. Background";
            this.tabPgWizP2.Visible = false;
            // 
            // lblTitleP2
            // 
            this.lblTitleP2.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTitleP2.Location = new System.Drawing.Point(16, 8);
            this.lblTitleP2.Name = "lblTitleP2";
            this.lblTitleP2.Size = new System.Drawing.Size(232, 18);
            this.lblTitleP2.TabIndex = 0;
            this.lblTitleP2.Text = "Background image Settings";
            // 
            // lblBkImgDesc
            // 
            this.lblBkImgDesc.Location = new System.Drawing.Point(16, 34);
            this.lblBkImgDesc.Name = "lblBkImgDesc";
            this.lblBkImgDesc.Size = new System.Drawing.Size(232, 44);
            this.lblBkImgDesc.TabIndex = 1;
            this.lblBkImgDesc.Text = "In this screen, select an image file for the background of the DVD menu and adjus" +
                "t its display position.";
            // 
            // btnWizP2Back
            // 
            this.btnWizP2Back.Location = new System.Drawing.Point(88, 616);
            this.btnWizP2Back.Name = "btnWizP2Back";
            this.btnWizP2Back.Size = new System.Drawing.Size(75, 25);
            this.btnWizP2Back.TabIndex = 4;
            this.btnWizP2Back.Text = "< &Back";
            this.btnWizP2Back.Click += new System.EventHandler(this.P2BackButton_Click);
            // 
            // btnWizP2Next
            // 
            this.btnWizP2Next.Location = new System.Drawing.Point(173, 616);
            this.btnWizP2Next.Name = "btnWizP2Next";
            this.btnWizP2Next.Size = new System.Drawing.Size(75, 25);
            this.btnWizP2Next.TabIndex = 5;
            this.btnWizP2Next.Text = "&Next >";
            this.btnWizP2Next.Click += new System.EventHandler(this.P2NextButton_Click);
            // 
            // btnWizP2Apply
            // 
            this.btnWizP2Apply.Enabled = false;
            this.btnWizP2Apply.Location = new System.Drawing.Point(173, 584);
            this.btnWizP2Apply.Name = "btnWizP2Apply";
            this.btnWizP2Apply.Size = new System.Drawing.Size(75, 25);
            this.btnWizP2Apply.TabIndex = 3;
            this.btnWizP2Apply.Text = "&Apply";
            this.btnWizP2Apply.Click += new System.EventHandler(this.P2ApplyButton_Click);
            // 
            // lblP2Count
            // 
            this.lblP2Count.Location = new System.Drawing.Point(16, 624);
            this.lblP2Count.Name = "lblP2Count";
            this.lblP2Count.Size = new System.Drawing.Size(32, 17);
            this.lblP2Count.TabIndex = 6;
            this.lblP2Count.Text = "2/5";
            this.lblP2Count.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // grpBackground
            // 
            this.grpBackground.Controls.Add(this.lblBackImgPrev);
            this.grpBackground.Controls.Add(this.picWizP1BackImg);
            this.grpBackground.Controls.Add(this.lblBackImg);
            this.grpBackground.Controls.Add(this.btnWizP1BackBrwse);
            this.grpBackground.Controls.Add(this.txtWizP1BackImage);
            this.grpBackground.Controls.Add(this.grpWizP1BackImgLayout);
            this.grpBackground.Location = new System.Drawing.Point(16, 88);
            this.grpBackground.Name = "grpBackground";
            this.grpBackground.Size = new System.Drawing.Size(232, 328);
            this.grpBackground.TabIndex = 2;
            this.grpBackground.TabStop = false;
            this.grpBackground.Text = "Set Background";
            // 
            // lblBackImgPrev
            // 
            this.lblBackImgPrev.Location = new System.Drawing.Point(17, 97);
            this.lblBackImgPrev.Name = "lblBackImgPrev";
            this.lblBackImgPrev.Size = new System.Drawing.Size(56, 18);
            this.lblBackImgPrev.TabIndex = 3;
            this.lblBackImgPrev.Text = "Preview";
            this.lblBackImgPrev.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // picWizP1BackImg
            // 
            this.picWizP1BackImg.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.picWizP1BackImg.Location = new System.Drawing.Point(86, 96);
            this.picWizP1BackImg.Name = "picWizP1BackImg";
            this.picWizP1BackImg.Size = new System.Drawing.Size(136, 104);
            this.picWizP1BackImg.TabIndex = 18;
            this.picWizP1BackImg.TabStop = false;
            // 
            // lblBackImg
            // 
            this.lblBackImg.Location = new System.Drawing.Point(14, 26);
            this.lblBackImg.Name = "lblBackImg";
            this.lblBackImg.Size = new System.Drawing.Size(210, 26);
            this.lblBackImg.TabIndex = 0;
            this.lblBackImg.Text = "Select an image file for background :";
            // 
            // btnWizP1BackBrwse
            // 
            this.btnWizP1BackBrwse.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.btnWizP1BackBrwse.Location = new System.Drawing.Point(172, 61);
            this.btnWizP1BackBrwse.Name = "btnWizP1BackBrwse";
            this.btnWizP1BackBrwse.Size = new System.Drawing.Size(50, 26);
            this.btnWizP1BackBrwse.TabIndex = 2;
            this.btnWizP1BackBrwse.Tag = "background.htm#Browse";
            this.btnWizP1BackBrwse.Text = "Browse";
            this.btnWizP1BackBrwse.Click += new System.EventHandler(this.BrowseButton_Click);
            // 
            // txtWizP1BackImage
            // 
            this.txtWizP1BackImage.AutoSize = false;
            this.txtWizP1BackImage.Location = new System.Drawing.Point(8, 61);
            this.txtWizP1BackImage.Name = "txtWizP1BackImage";
            this.txtWizP1BackImage.ReadOnly = true;
            this.txtWizP1BackImage.Size = new System.Drawing.Size(156, 26);
            this.txtWizP1BackImage.TabIndex = 1;
            this.txtWizP1BackImage.TabStop = false;
            this.txtWizP1BackImage.Text = "";
            // 
            // grpWizP1BackImgLayout
            // 
            this.grpWizP1BackImgLayout.Controls.Add(this.lblFitLayout);
            this.grpWizP1BackImgLayout.Controls.Add(this.lblCenterLayout);
            this.grpWizP1BackImgLayout.Controls.Add(this.lblTopLeftLayout);
            this.grpWizP1BackImgLayout.Controls.Add(this.rdoWizP2Fit);
            this.grpWizP1BackImgLayout.Controls.Add(this.rdoWizP2Center);
            this.grpWizP1BackImgLayout.Controls.Add(this.rdoWizP2TopLeft);
            this.grpWizP1BackImgLayout.Location = new System.Drawing.Point(8, 218);
            this.grpWizP1BackImgLayout.Name = "grpWizP1BackImgLayout";
            this.grpWizP1BackImgLayout.Size = new System.Drawing.Size(216, 100);
            this.grpWizP1BackImgLayout.TabIndex = 4;
            this.grpWizP1BackImgLayout.TabStop = false;
            this.grpWizP1BackImgLayout.Text = "Layout";
            // 
            // lblFitLayout
            // 
            this.lblFitLayout.Location = new System.Drawing.Point(150, 75);
            this.lblFitLayout.Name = "lblFitLayout";
            this.lblFitLayout.Size = new System.Drawing.Size(48, 16);
            this.lblFitLayout.TabIndex = 5;
            this.lblFitLayout.Text = "Fit";
            this.lblFitLayout.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblCenterLayout
            // 
            this.lblCenterLayout.Location = new System.Drawing.Point(84, 75);
            this.lblCenterLayout.Name = "lblCenterLayout";
            this.lblCenterLayout.Size = new System.Drawing.Size(48, 16);
            this.lblCenterLayout.TabIndex = 4;
            this.lblCenterLayout.Text = "Center";
            this.lblCenterLayout.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblTopLeftLayout
            // 
            this.lblTopLeftLayout.Location = new System.Drawing.Point(9, 75);
            this.lblTopLeftLayout.Name = "lblTopLeftLayout";
            this.lblTopLeftLayout.Size = new System.Drawing.Size(64, 16);
            this.lblTopLeftLayout.TabIndex = 3;
            this.lblTopLeftLayout.Text = "Top Left";
            this.lblTopLeftLayout.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // rdoWizP2Fit
            // 
            this.rdoWizP2Fit.Appearance = System.Windows.Forms.Appearance.Button;
            this.rdoWizP2Fit.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("rdoWizP2Fit.BackgroundImage")));
            this.rdoWizP2Fit.CheckAlign = System.Drawing.ContentAlignment.TopLeft;
            this.rdoWizP2Fit.Checked = true;
            this.rdoWizP2Fit.ImageAlign = System.Drawing.ContentAlignment.TopLeft;
            this.rdoWizP2Fit.Location = new System.Drawing.Point(150, 22);
            this.rdoWizP2Fit.Name = "rdoWizP2Fit";
            this.rdoWizP2Fit.Size = new System.Drawing.Size(49, 49);
            this.rdoWizP2Fit.TabIndex = 2;
            this.rdoWizP2Fit.TabStop = true;
            this.rdoWizP2Fit.Tag = "background.htm#Layout";
            this.rdoWizP2Fit.CheckedChanged += new System.EventHandler(this.P2ValuesChanged);
            // 
            // rdoWizP2Center
            // 
            this.rdoWizP2Center.Appearance = System.Windows.Forms.Appearance.Button;
            this.rdoWizP2Center.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("rdoWizP2Center.BackgroundImage")));
            this.rdoWizP2Center.CheckAlign = System.Drawing.ContentAlignment.TopLeft;
            this.rdoWizP2Center.ImageAlign = System.Drawing.ContentAlignment.TopLeft;
            this.rdoWizP2Center.Location = new System.Drawing.Point(84, 22);
            this.rdoWizP2Center.Name = "rdoWizP2Center";
            this.rdoWizP2Center.Size = new System.Drawing.Size(49, 49);
            this.rdoWizP2Center.TabIndex = 1;
            this.rdoWizP2Center.Tag = "background.htm#Layout";
            this.rdoWizP2Center.CheckedChanged += new System.EventHandler(this.P2ValuesChanged);
            // 
            // rdoWizP2TopLeft
            // 
            this.rdoWizP2TopLeft.Appearance = System.Windows.Forms.Appearance.Button;
            this.rdoWizP2TopLeft.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("rdoWizP2TopLeft.BackgroundImage")));
            this.rdoWizP2TopLeft.Location = new System.Drawing.Point(17, 22);
            this.rdoWizP2TopLeft.Name = "rdoWizP2TopLeft";
            this.rdoWizP2TopLeft.Size = new System.Drawing.Size(49, 49);
            this.rdoWizP2TopLeft.TabIndex = 0;
            this.rdoWizP2TopLeft.Tag = "background.htm#Layout";
            this.rdoWizP2TopLeft.CheckedChanged += new System.EventHandler(this.P2ValuesChanged);
            // 
            // tabPgWizP3
            // 
            this.tabPgWizP3.Controls.Add(this.lblTitleP3);
            this.tabPgWizP3.Controls.Add(this.lblChpBtnDesc);
            this.tabPgWizP3.Controls.Add(this.btnWizP3Back);
            this.tabPgWizP3.Controls.Add(this.btnWizP3Next);
            this.tabPgWizP3.Controls.Add(this.btnWizP3Apply);
            this.tabPgWizP3.Controls.Add(this.lblP3Count);
            this.tabPgWizP3.Controls.Add(this.grpWizP3ChpText);
            this.tabPgWizP3.Controls.Add(this.grpWizP3Thumbnail);
            this.tabPgWizP3.Controls.Add(this.grpWizP3NumChpBtns);
            this.tabPgWizP3.Controls.Add(this.grpWizP3ChpBtnLayout);
            this.tabPgWizP3.Location = new System.Drawing.Point(23, 4);
            this.tabPgWizP3.Name = "tabPgWizP3";
            this.tabPgWizP3.Size = new System.Drawing.Size(261, 652);
            this.tabPgWizP3.TabIndex = 2;
            this.tabPgWizP3.Text = "3. Chapter Playback Buttons";
            this.tabPgWizP3.Visible = false;
            // 
            // lblTitleP3
            // 
            this.lblTitleP3.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTitleP3.Location = new System.Drawing.Point(16, 8);
            this.lblTitleP3.Name = "lblTitleP3";
            this.lblTitleP3.Size = new System.Drawing.Size(232, 18);
            this.lblTitleP3.TabIndex = 0;
            this.lblTitleP3.Text = "Chapter Playback Button Settings";
            // 
            // lblChpBtnDesc
            // 
            this.lblChpBtnDesc.Location = new System.Drawing.Point(16, 32);
            this.lblChpBtnDesc.Name = "lblChpBtnDesc";
            this.lblChpBtnDesc.Size = new System.Drawing.Size(232, 44);
            this.lblChpBtnDesc.TabIndex = 1;
            this.lblChpBtnDesc.Text = "Set the number and size of the chapter playback buttons, which is most important" +
                " in a DVD menu.";
            this.lblChpBtnDesc.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // btnWizP3Back
            // 
            this.btnWizP3Back.Location = new System.Drawing.Point(88, 616);
            this.btnWizP3Back.Name = "btnWizP3Back";
            this.btnWizP3Back.Size = new System.Drawing.Size(75, 25);
            this.btnWizP3Back.TabIndex = 7;
            this.btnWizP3Back.Text = "< &Back";
            this.btnWizP3Back.Click += new System.EventHandler(this.P3BackButton_Click);
            // 
            // btnWizP3Next
            // 
            this.btnWizP3Next.Location = new System.Drawing.Point(173, 616);
            this.btnWizP3Next.Name = "btnWizP3Next";
            this.btnWizP3Next.Size = new System.Drawing.Size(75, 25);
            this.btnWizP3Next.TabIndex = 8;
            this.btnWizP3Next.Text = "&Next >";
            this.btnWizP3Next.Click += new System.EventHandler(this.P3NextButton_Click);
            // 
            // btnWizP3Apply
            // 
            this.btnWizP3Apply.Enabled = false;
            this.btnWizP3Apply.Location = new System.Drawing.Point(173, 584);
            this.btnWizP3Apply.Name = "btnWizP3Apply";
            this.btnWizP3Apply.Size = new System.Drawing.Size(75, 25);
            this.btnWizP3Apply.TabIndex = 6;
            this.btnWizP3Apply.Text = "&Apply";
            this.btnWizP3Apply.Click += new System.EventHandler(this.P3ApplyButton_Click);
            // 
            // lblP3Count
            // 
            this.lblP3Count.Location = new System.Drawing.Point(16, 624);
            this.lblP3Count.Name = "lblP3Count";
            this.lblP3Count.Size = new System.Drawing.Size(32, 17);
            this.lblP3Count.TabIndex = 9;
            this.lblP3Count.Text = "3/5";
            this.lblP3Count.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // grpWizP3ChpText
            // 
            this.grpWizP3ChpText.Controls.Add(this.lblTxtColor);
            this.grpWizP3ChpText.Controls.Add(this.pnlWizP3TextColor);
            this.grpWizP3ChpText.Controls.Add(this.btnWizP3TextColor);
            this.grpWizP3ChpText.Controls.Add(this.chkWizP3ChpText);
            this.grpWizP3ChpText.Location = new System.Drawing.Point(16, 496);
            this.grpWizP3ChpText.Name = "grpWizP3ChpText";
            this.grpWizP3ChpText.Size = new System.Drawing.Size(232, 80);
            this.grpWizP3ChpText.TabIndex = 5;
            this.grpWizP3ChpText.TabStop = false;
            this.grpWizP3ChpText.Text = "Chapter text";
            // 
            // lblTxtColor
            // 
            this.lblTxtColor.Location = new System.Drawing.Point(8, 51);
            this.lblTxtColor.Name = "lblTxtColor";
            this.lblTxtColor.Size = new System.Drawing.Size(80, 18);
            this.lblTxtColor.TabIndex = 1;
            this.lblTxtColor.Text = "Text Color";
            this.lblTxtColor.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // pnlWizP3TextColor
            // 
            this.pnlWizP3TextColor.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(235)))), ((int)(((byte)(235)))));
            this.pnlWizP3TextColor.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.pnlWizP3TextColor.Location = new System.Drawing.Point(88, 48);
            this.pnlWizP3TextColor.Name = "pnlWizP3TextColor";
            this.pnlWizP3TextColor.Size = new System.Drawing.Size(32, 26);
            this.pnlWizP3TextColor.TabIndex = 2;
            // 
            // btnWizP3TextColor
            // 
            this.btnWizP3TextColor.Location = new System.Drawing.Point(128, 48);
            this.btnWizP3TextColor.Name = "btnWizP3TextColor";
            this.btnWizP3TextColor.Size = new System.Drawing.Size(88, 25);
            this.btnWizP3TextColor.TabIndex = 3;
            this.btnWizP3TextColor.Tag = "chapterbutton.htm#SelTextColor";
            this.btnWizP3TextColor.Text = "Select Color";
            this.btnWizP3TextColor.Click += new System.EventHandler(this.TextColorButton_Click);
            // 
            // chkWizP3ChpText
            // 
            this.chkWizP3ChpText.Checked = true;
            this.chkWizP3ChpText.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkWizP3ChpText.Location = new System.Drawing.Point(8, 24);
            this.chkWizP3ChpText.Name = "chkWizP3ChpText";
            this.chkWizP3ChpText.Size = new System.Drawing.Size(184, 16);
            this.chkWizP3ChpText.TabIndex = 0;
            this.chkWizP3ChpText.Tag = "chapterbutton.htm#DispText";
            this.chkWizP3ChpText.Text = "Display text";
            this.chkWizP3ChpText.Click += new System.EventHandler(this.TextOn_CheckedChanged);
            // 
            // grpWizP3Thumbnail
            // 
            this.grpWizP3Thumbnail.Controls.Add(this.chkWizP3Thumbnail);
            this.grpWizP3Thumbnail.Controls.Add(this.grpWizP3ThumbnailSz);
            this.grpWizP3Thumbnail.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.grpWizP3Thumbnail.Location = new System.Drawing.Point(16, 344);
            this.grpWizP3Thumbnail.Name = "grpWizP3Thumbnail";
            this.grpWizP3Thumbnail.Size = new System.Drawing.Size(232, 144);
            this.grpWizP3Thumbnail.TabIndex = 4;
            this.grpWizP3Thumbnail.TabStop = false;
            this.grpWizP3Thumbnail.Text = "Thumbnail";
            // 
            // chkWizP3Thumbnail
            // 
            this.chkWizP3Thumbnail.Checked = true;
            this.chkWizP3Thumbnail.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkWizP3Thumbnail.Location = new System.Drawing.Point(16, 16);
            this.chkWizP3Thumbnail.Name = "chkWizP3Thumbnail";
            this.chkWizP3Thumbnail.Size = new System.Drawing.Size(176, 24);
            this.chkWizP3Thumbnail.TabIndex = 0;
            this.chkWizP3Thumbnail.Tag = "chapterbutton.htm#DispTN";
            this.chkWizP3Thumbnail.Text = "Display Thumbnail";
            this.chkWizP3Thumbnail.Click += new System.EventHandler(this.ThumbnailOn_CheckedChanged);
            // 
            // grpWizP3ThumbnailSz
            // 
            this.grpWizP3ThumbnailSz.Controls.Add(this.rdoWizP3TnSizeSmall);
            this.grpWizP3ThumbnailSz.Controls.Add(this.rdoWizP3TnSizeMedium);
            this.grpWizP3ThumbnailSz.Controls.Add(this.rdoWizP3TnSizeLarge);
            this.grpWizP3ThumbnailSz.Controls.Add(this.lbl240x180);
            this.grpWizP3ThumbnailSz.Controls.Add(this.lbl160x120);
            this.grpWizP3ThumbnailSz.Controls.Add(this.lbl80x60);
            this.grpWizP3ThumbnailSz.Location = new System.Drawing.Point(12, 48);
            this.grpWizP3ThumbnailSz.Name = "grpWizP3ThumbnailSz";
            this.grpWizP3ThumbnailSz.Size = new System.Drawing.Size(208, 88);
            this.grpWizP3ThumbnailSz.TabIndex = 1;
            this.grpWizP3ThumbnailSz.TabStop = false;
            this.grpWizP3ThumbnailSz.Text = "Size";
            // 
            // rdoWizP3TnSizeSmall
            // 
            this.rdoWizP3TnSizeSmall.Appearance = System.Windows.Forms.Appearance.Button;
            this.rdoWizP3TnSizeSmall.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("rdoWizP3TnSizeSmall.BackgroundImage")));
            this.rdoWizP3TnSizeSmall.Image = ((System.Drawing.Image)(resources.GetObject("rdoWizP3TnSizeSmall.Image")));
            this.rdoWizP3TnSizeSmall.Location = new System.Drawing.Point(143, 17);
            this.rdoWizP3TnSizeSmall.Name = "rdoWizP3TnSizeSmall";
            this.rdoWizP3TnSizeSmall.Size = new System.Drawing.Size(52, 47);
            this.rdoWizP3TnSizeSmall.TabIndex = 2;
            this.rdoWizP3TnSizeSmall.Tag = "chapterbutton.htm#TNSize";
            this.rdoWizP3TnSizeSmall.CheckedChanged += new System.EventHandler(this.P3ValuesChanged);
            // 
            // rdoWizP3TnSizeMedium
            // 
            this.rdoWizP3TnSizeMedium.Appearance = System.Windows.Forms.Appearance.Button;
            this.rdoWizP3TnSizeMedium.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("rdoWizP3TnSizeMedium.BackgroundImage")));
            this.rdoWizP3TnSizeMedium.Checked = true;
            this.rdoWizP3TnSizeMedium.Image = ((System.Drawing.Image)(resources.GetObject("rdoWizP3TnSizeMedium.Image")));
            this.rdoWizP3TnSizeMedium.ImageAlign = System.Drawing.ContentAlignment.BottomRight;
            this.rdoWizP3TnSizeMedium.Location = new System.Drawing.Point(78, 17);
            this.rdoWizP3TnSizeMedium.Name = "rdoWizP3TnSizeMedium";
            this.rdoWizP3TnSizeMedium.Size = new System.Drawing.Size(52, 47);
            this.rdoWizP3TnSizeMedium.TabIndex = 1;
            this.rdoWizP3TnSizeMedium.TabStop = true;
            this.rdoWizP3TnSizeMedium.Tag = "chapterbutton.htm#TNSize";
            this.rdoWizP3TnSizeMedium.CheckedChanged += new System.EventHandler(this.P3ValuesChanged);
            // 
            // rdoWizP3TnSizeLarge
            // 
            this.rdoWizP3TnSizeLarge.Appearance = System.Windows.Forms.Appearance.Button;
            this.rdoWizP3TnSizeLarge.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("rdoWizP3TnSizeLarge.BackgroundImage")));
            this.rdoWizP3TnSizeLarge.Image = ((System.Drawing.Image)(resources.GetObject("rdoWizP3TnSizeLarge.Image")));
            this.rdoWizP3TnSizeLarge.ImageAlign = System.Drawing.ContentAlignment.BottomRight;
            this.rdoWizP3TnSizeLarge.Location = new System.Drawing.Point(13, 17);
            this.rdoWizP3TnSizeLarge.Name = "rdoWizP3TnSizeLarge";
            this.rdoWizP3TnSizeLarge.Size = new System.Drawing.Size(52, 47);
            this.rdoWizP3TnSizeLarge.TabIndex = 0;
            this.rdoWizP3TnSizeLarge.Tag = "chapterbutton.htm#TNSize";
            this.rdoWizP3TnSizeLarge.CheckedChanged += new System.EventHandler(this.P3ValuesChanged);
            // 
            // lbl240x180
            // 
            this.lbl240x180.Location = new System.Drawing.Point(15, 66);
            this.lbl240x180.Name = "lbl240x180";
            this.lbl240x180.Size = new System.Drawing.Size(48, 16);
            this.lbl240x180.TabIndex = 3;
            this.lbl240x180.Text = "240x180";
            this.lbl240x180.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lbl160x120
            // 
            this.lbl160x120.Location = new System.Drawing.Point(80, 66);
            this.lbl160x120.Name = "lbl160x120";
            this.lbl160x120.Size = new System.Drawing.Size(48, 16);
            this.lbl160x120.TabIndex = 4;
            this.lbl160x120.Text = "160x120";
            this.lbl160x120.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lbl80x60
            // 
            this.lbl80x60.Location = new System.Drawing.Point(145, 66);
            this.lbl80x60.Name = "lbl80x60";
            this.lbl80x60.Size = new System.Drawing.Size(48, 16);
            this.lbl80x60.TabIndex = 5;
            this.lbl80x60.Text = "80x60";
            this.lbl80x60.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // grpWizP3NumChpBtns
            // 
            this.grpWizP3NumChpBtns.Controls.Add(this.spnWizP3ChpBtnsPerPg);
            this.grpWizP3NumChpBtns.Controls.Add(this.lblColumns);
            this.grpWizP3NumChpBtns.Controls.Add(this.lblPerPage);
            this.grpWizP3NumChpBtns.Controls.Add(this.lblRows);
            this.grpWizP3NumChpBtns.Controls.Add(this.spnWizP3NumChpBtnRows);
            this.grpWizP3NumChpBtns.Controls.Add(this.spnWizP3NumChpBtnCols);
            this.grpWizP3NumChpBtns.Location = new System.Drawing.Point(16, 88);
            this.grpWizP3NumChpBtns.Name = "grpWizP3NumChpBtns";
            this.grpWizP3NumChpBtns.Size = new System.Drawing.Size(232, 126);
            this.grpWizP3NumChpBtns.TabIndex = 2;
            this.grpWizP3NumChpBtns.TabStop = false;
            this.grpWizP3NumChpBtns.Text = "Number of Buttons";
            // 
            // spnWizP3ChpBtnsPerPg
            // 
            this.spnWizP3ChpBtnsPerPg.Location = new System.Drawing.Point(125, 90);
            this.spnWizP3ChpBtnsPerPg.Maximum = new decimal(new int[] {
            25,
            0,
            0,
            0});
            this.spnWizP3ChpBtnsPerPg.Minimum = new decimal(new int[] {
            3,
            0,
            0,
            0});
            this.spnWizP3ChpBtnsPerPg.Name = "spnWizP3ChpBtnsPerPg";
            this.spnWizP3ChpBtnsPerPg.Size = new System.Drawing.Size(40, 20);
            this.spnWizP3ChpBtnsPerPg.TabIndex = 5;
            this.spnWizP3ChpBtnsPerPg.Tag = "chapterbutton.htm#CBs";
            this.spnWizP3ChpBtnsPerPg.Value = new decimal(new int[] {
            6,
            0,
            0,
            0});
            this.spnWizP3ChpBtnsPerPg.KeyDown += new System.Windows.Forms.KeyEventHandler(this.SpnControl_KeyDown);
            this.spnWizP3ChpBtnsPerPg.ValueChanged += new System.EventHandler(this.P3ValuesChanged);
            this.spnWizP3ChpBtnsPerPg.Leave += new System.EventHandler(this.ValidateOnSpinLeave);
            // 
            // lblColumns
            // 
            this.lblColumns.Location = new System.Drawing.Point(43, 57);
            this.lblColumns.Name = "lblColumns";
            this.lblColumns.Size = new System.Drawing.Size(72, 20);
            this.lblColumns.TabIndex = 2;
            this.lblColumns.Text = "Columns";
            this.lblColumns.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblPerPage
            // 
            this.lblPerPage.Location = new System.Drawing.Point(43, 90);
            this.lblPerPage.Name = "lblPerPage";
            this.lblPerPage.Size = new System.Drawing.Size(72, 21);
            this.lblPerPage.TabIndex = 4;
            this.lblPerPage.Text = "Per page";
            this.lblPerPage.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblRows
            // 
            this.lblRows.Location = new System.Drawing.Point(43, 24);
            this.lblRows.Name = "lblRows";
            this.lblRows.Size = new System.Drawing.Size(72, 20);
            this.lblRows.TabIndex = 0;
            this.lblRows.Text = "Rows";
            this.lblRows.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // spnWizP3NumChpBtnRows
            // 
            this.spnWizP3NumChpBtnRows.Location = new System.Drawing.Point(125, 24);
            this.spnWizP3NumChpBtnRows.Maximum = new decimal(new int[] {
            5,
            0,
            0,
            0});
            this.spnWizP3NumChpBtnRows.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.spnWizP3NumChpBtnRows.Name = "spnWizP3NumChpBtnRows";
            this.spnWizP3NumChpBtnRows.Size = new System.Drawing.Size(40, 20);
            this.spnWizP3NumChpBtnRows.TabIndex = 1;
            this.spnWizP3NumChpBtnRows.Tag = "chapterbutton.htm#CBs";
            this.spnWizP3NumChpBtnRows.Value = new decimal(new int[] {
            3,
            0,
            0,
            0});
            this.spnWizP3NumChpBtnRows.KeyDown += new System.Windows.Forms.KeyEventHandler(this.SpnControl_KeyDown);
            this.spnWizP3NumChpBtnRows.ValueChanged += new System.EventHandler(this.SetTotalChpBtns);
            this.spnWizP3NumChpBtnRows.Leave += new System.EventHandler(this.ValidateOnSpinLeave);
            // 
            // spnWizP3NumChpBtnCols
            // 
            this.spnWizP3NumChpBtnCols.Location = new System.Drawing.Point(125, 57);
            this.spnWizP3NumChpBtnCols.Maximum = new decimal(new int[] {
            5,
            0,
            0,
            0});
            this.spnWizP3NumChpBtnCols.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.spnWizP3NumChpBtnCols.Name = "spnWizP3NumChpBtnCols";
            this.spnWizP3NumChpBtnCols.Size = new System.Drawing.Size(40, 20);
            this.spnWizP3NumChpBtnCols.TabIndex = 3;
            this.spnWizP3NumChpBtnCols.Tag = "chapterbutton.htm#CBs";
            this.spnWizP3NumChpBtnCols.Value = new decimal(new int[] {
            2,
            0,
            0,
            0});
            this.spnWizP3NumChpBtnCols.KeyDown += new System.Windows.Forms.KeyEventHandler(this.SpnControl_KeyDown);
            this.spnWizP3NumChpBtnCols.ValueChanged += new System.EventHandler(this.SetTotalChpBtns);
            this.spnWizP3NumChpBtnCols.Leave += new System.EventHandler(this.ValidateOnSpinLeave);
            // 
            // grpWizP3ChpBtnLayout
            // 
            this.grpWizP3ChpBtnLayout.Controls.Add(this.rdoWizP3Lft2Rgt);
            this.grpWizP3ChpBtnLayout.Controls.Add(this.rdoWizP3Top2Btm);
            this.grpWizP3ChpBtnLayout.Location = new System.Drawing.Point(16, 220);
            this.grpWizP3ChpBtnLayout.Name = "grpWizP3ChpBtnLayout";
            this.grpWizP3ChpBtnLayout.Size = new System.Drawing.Size(232, 116);
            this.grpWizP3ChpBtnLayout.TabIndex = 3;
            this.grpWizP3ChpBtnLayout.TabStop = false;
            this.grpWizP3ChpBtnLayout.Text = "Chapter Button Layout";
            // 
            // rdoWizP3Lft2Rgt
            // 
            this.rdoWizP3Lft2Rgt.Appearance = System.Windows.Forms.Appearance.Button;
            this.rdoWizP3Lft2Rgt.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("rdoWizP3Lft2Rgt.BackgroundImage")));
            this.rdoWizP3Lft2Rgt.Checked = true;
            this.rdoWizP3Lft2Rgt.ImageAlign = System.Drawing.ContentAlignment.BottomRight;
            this.rdoWizP3Lft2Rgt.ImageIndex = 1;
            this.rdoWizP3Lft2Rgt.ImageList = this.imageListChpBtnLayout;
            this.rdoWizP3Lft2Rgt.Location = new System.Drawing.Point(125, 18);
            this.rdoWizP3Lft2Rgt.Name = "rdoWizP3Lft2Rgt";
            this.rdoWizP3Lft2Rgt.Size = new System.Drawing.Size(88, 88);
            this.rdoWizP3Lft2Rgt.TabIndex = 1;
            this.rdoWizP3Lft2Rgt.TabStop = true;
            this.rdoWizP3Lft2Rgt.Tag = "chapterbutton.htm#CBLayout";
            this.rdoWizP3Lft2Rgt.CheckedChanged += new System.EventHandler(this.P3ValuesChanged);
            // 
            // imageListChpBtnLayout
            // 
            this.imageListChpBtnLayout.ColorDepth = System.Windows.Forms.ColorDepth.Depth24Bit;
            this.imageListChpBtnLayout.ImageSize = new System.Drawing.Size(80, 80);
            this.imageListChpBtnLayout.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageListChpBtnLayout.ImageStream")));
            this.imageListChpBtnLayout.TransparentColor = System.Drawing.Color.Transparent;
            // 
            // rdoWizP3Top2Btm
            // 
            this.rdoWizP3Top2Btm.Appearance = System.Windows.Forms.Appearance.Button;
            this.rdoWizP3Top2Btm.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("rdoWizP3Top2Btm.BackgroundImage")));
            this.rdoWizP3Top2Btm.ImageAlign = System.Drawing.ContentAlignment.BottomRight;
            this.rdoWizP3Top2Btm.ImageIndex = 0;
            this.rdoWizP3Top2Btm.ImageList = this.imageListChpBtnLayout;
            this.rdoWizP3Top2Btm.Location = new System.Drawing.Point(19, 18);
            this.rdoWizP3Top2Btm.Name = "rdoWizP3Top2Btm";
            this.rdoWizP3Top2Btm.Size = new System.Drawing.Size(88, 88);
            this.rdoWizP3Top2Btm.TabIndex = 0;
            this.rdoWizP3Top2Btm.Tag = "chapterbutton.htm#CBLayout";
            this.rdoWizP3Top2Btm.CheckedChanged += new System.EventHandler(this.P3ValuesChanged);
            // 
            // tabPgWizP4
            // 
            this.tabPgWizP4.Controls.Add(this.lblTitleP4);
            this.tabPgWizP4.Controls.Add(this.btnWizP4Back);
            this.tabPgWizP4.Controls.Add(this.btnWizP4Next);
            this.tabPgWizP4.Controls.Add(this.btnWizP4Apply);
            this.tabPgWizP4.Controls.Add(this.lblP4Count);
            this.tabPgWizP4.Controls.Add(this.lblNavBtnsDesc);
            this.tabPgWizP4.Controls.Add(this.chkWizP4PgCtrl);
            this.tabPgWizP4.Controls.Add(this.grpWizP4PgCtrl);
            this.tabPgWizP4.Controls.Add(this.chkWizP4PgGrpCtrl);
            this.tabPgWizP4.Controls.Add(this.grpWizP4PgGrpCtrl);
            this.tabPgWizP4.Location = new System.Drawing.Point(23, 4);
            this.tabPgWizP4.Name = "tabPgWizP4";
            this.tabPgWizP4.Size = new System.Drawing.Size(261, 652);
            this.tabPgWizP4.TabIndex = 3;
            this.tabPgWizP4.Text = "4. Navigation Button";
            this.tabPgWizP4.Visible = false;
            // 
            // lblTitleP4
            // 
            this.lblTitleP4.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTitleP4.Location = new System.Drawing.Point(16, 8);
            this.lblTitleP4.Name = "lblTitleP4";
            this.lblTitleP4.Size = new System.Drawing.Size(232, 18);
            this.lblTitleP4.TabIndex = 0;
            this.lblTitleP4.Text = "Navigation Button Settings";
            // 
            // btnWizP4Back
            // 
            this.btnWizP4Back.Location = new System.Drawing.Point(88, 616);
            this.btnWizP4Back.Name = "btnWizP4Back";
            this.btnWizP4Back.Size = new System.Drawing.Size(75, 25);
            this.btnWizP4Back.TabIndex = 7;
            this.btnWizP4Back.Text = "< &Back";
            this.btnWizP4Back.Click += new System.EventHandler(this.P4BackButton_Click);
            // 
            // btnWizP4Next
            // 
            this.btnWizP4Next.Location = new System.Drawing.Point(173, 616);
            this.btnWizP4Next.Name = "btnWizP4Next";
            this.btnWizP4Next.Size = new System.Drawing.Size(75, 25);
            this.btnWizP4Next.TabIndex = 8;
            this.btnWizP4Next.Text = "&Next >";
            this.btnWizP4Next.Click += new System.EventHandler(this.P4NextButton_Click);
            // 
            // btnWizP4Apply
            // 
            this.btnWizP4Apply.Enabled = false;
            this.btnWizP4Apply.Location = new System.Drawing.Point(173, 584);
            this.btnWizP4Apply.Name = "btnWizP4Apply";
            this.btnWizP4Apply.Size = new System.Drawing.Size(75, 25);
            this.btnWizP4Apply.TabIndex = 6;
            this.btnWizP4Apply.Text = "&Apply";
            this.btnWizP4Apply.Click += new System.EventHandler(this.P4ApplyButton_Click);
            // 
            // lblP4Count
            // 
            this.lblP4Count.Location = new System.Drawing.Point(16, 624);
            this.lblP4Count.Name = "lblP4Count";
            this.lblP4Count.Size = new System.Drawing.Size(32, 17);
            this.lblP4Count.TabIndex = 9;
            this.lblP4Count.Text = "4/5";
            this.lblP4Count.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblNavBtnsDesc
            // 
            this.lblNavBtnsDesc.Location = new System.Drawing.Point(16, 32);
            this.lblNavBtnsDesc.Name = "lblNavBtnsDesc";
            this.lblNavBtnsDesc.Size = new System.Drawing.Size(232, 44);
            this.lblNavBtnsDesc.TabIndex = 1;
            this.lblNavBtnsDesc.Text = "Next, select some good looking buttons. A wonderful DVD menu can be created in co" +
                "mbination with the background image.";
            // 
            // chkWizP4PgCtrl
            // 
            this.chkWizP4PgCtrl.Location = new System.Drawing.Point(24, 77);
            this.chkWizP4PgCtrl.Name = "chkWizP4PgCtrl";
            this.chkWizP4PgCtrl.Size = new System.Drawing.Size(120, 18);
            this.chkWizP4PgCtrl.TabIndex = 2;
            this.chkWizP4PgCtrl.Tag = "navbutton.htm#Pagecontrol";
            this.chkWizP4PgCtrl.Text = "Page Control";
            this.chkWizP4PgCtrl.CheckedChanged += new System.EventHandler(this.PageControl_CheckedChanged);
            // 
            // grpWizP4PgCtrl
            // 
            this.grpWizP4PgCtrl.Controls.Add(this.lstWizP4PgBack);
            this.grpWizP4PgCtrl.Controls.Add(this.lstWizP4PgNext);
            this.grpWizP4PgCtrl.Controls.Add(this.lblPgBack);
            this.grpWizP4PgCtrl.Controls.Add(this.lblPgNxt);
            this.grpWizP4PgCtrl.Enabled = false;
            this.grpWizP4PgCtrl.Location = new System.Drawing.Point(16, 80);
            this.grpWizP4PgCtrl.Name = "grpWizP4PgCtrl";
            this.grpWizP4PgCtrl.Size = new System.Drawing.Size(232, 202);
            this.grpWizP4PgCtrl.TabIndex = 3;
            this.grpWizP4PgCtrl.TabStop = false;
            // 
            // lstWizP4PgBack
            // 
            this.lstWizP4PgBack.HideSelection = false;
            this.lstWizP4PgBack.Location = new System.Drawing.Point(8, 131);
            this.lstWizP4PgBack.MultiSelect = false;
            this.lstWizP4PgBack.Name = "lstWizP4PgBack";
            this.lstWizP4PgBack.Size = new System.Drawing.Size(212, 61);
            this.lstWizP4PgBack.TabIndex = 3;
            this.lstWizP4PgBack.Tag = "navbutton.htm#Pageback";
            this.lstWizP4PgBack.SelectedIndexChanged += new System.EventHandler(this.P4ValuesChanged);
            // 
            // lstWizP4PgNext
            // 
            this.lstWizP4PgNext.HideSelection = false;
            this.lstWizP4PgNext.Location = new System.Drawing.Point(8, 39);
            this.lstWizP4PgNext.MultiSelect = false;
            this.lstWizP4PgNext.Name = "lstWizP4PgNext";
            this.lstWizP4PgNext.Size = new System.Drawing.Size(212, 61);
            this.lstWizP4PgNext.TabIndex = 1;
            this.lstWizP4PgNext.Tag = "navbutton.htm#Pagenext";
            this.lstWizP4PgNext.SelectedIndexChanged += new System.EventHandler(this.P4ValuesChanged);
            // 
            // lblPgBack
            // 
            this.lblPgBack.Location = new System.Drawing.Point(8, 109);
            this.lblPgBack.Name = "lblPgBack";
            this.lblPgBack.Size = new System.Drawing.Size(212, 18);
            this.lblPgBack.TabIndex = 2;
            this.lblPgBack.Text = "Page Back";
            this.lblPgBack.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblPgNxt
            // 
            this.lblPgNxt.Location = new System.Drawing.Point(8, 15);
            this.lblPgNxt.Name = "lblPgNxt";
            this.lblPgNxt.Size = new System.Drawing.Size(212, 21);
            this.lblPgNxt.TabIndex = 0;
            this.lblPgNxt.Text = "Page Next";
            this.lblPgNxt.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // chkWizP4PgGrpCtrl
            // 
            this.chkWizP4PgGrpCtrl.Enabled = false;
            this.chkWizP4PgGrpCtrl.Location = new System.Drawing.Point(24, 286);
            this.chkWizP4PgGrpCtrl.Name = "chkWizP4PgGrpCtrl";
            this.chkWizP4PgGrpCtrl.Size = new System.Drawing.Size(152, 18);
            this.chkWizP4PgGrpCtrl.TabIndex = 4;
            this.chkWizP4PgGrpCtrl.Tag = "navbutton.htm#Pagegroupcontrol";
            this.chkWizP4PgGrpCtrl.Text = "Page Group Control";
            this.chkWizP4PgGrpCtrl.CheckedChanged += new System.EventHandler(this.PageGroupControl_CheckedChanged);
            // 
            // grpWizP4PgGrpCtrl
            // 
            this.grpWizP4PgGrpCtrl.Controls.Add(this.lstWizP4PgGrpJmpBack);
            this.grpWizP4PgGrpCtrl.Controls.Add(this.lstWizP4PgJmp);
            this.grpWizP4PgGrpCtrl.Controls.Add(this.lstWizP4PgGrpJmpNext);
            this.grpWizP4PgGrpCtrl.Controls.Add(this.lblGrpJmpBack);
            this.grpWizP4PgGrpCtrl.Controls.Add(this.lblGrpJmpNext);
            this.grpWizP4PgGrpCtrl.Controls.Add(this.lblPgJump);
            this.grpWizP4PgGrpCtrl.Controls.Add(this.cmbWizP4PageJmpBtns);
            this.grpWizP4PgGrpCtrl.Controls.Add(this.lblNumBtns);
            this.grpWizP4PgGrpCtrl.Enabled = false;
            this.grpWizP4PgGrpCtrl.Location = new System.Drawing.Point(16, 288);
            this.grpWizP4PgGrpCtrl.Name = "grpWizP4PgGrpCtrl";
            this.grpWizP4PgGrpCtrl.Size = new System.Drawing.Size(232, 288);
            this.grpWizP4PgGrpCtrl.TabIndex = 5;
            this.grpWizP4PgGrpCtrl.TabStop = false;
            // 
            // lstWizP4PgGrpJmpBack
            // 
            this.lstWizP4PgGrpJmpBack.HideSelection = false;
            this.lstWizP4PgGrpJmpBack.Location = new System.Drawing.Point(8, 216);
            this.lstWizP4PgGrpJmpBack.MultiSelect = false;
            this.lstWizP4PgGrpJmpBack.Name = "lstWizP4PgGrpJmpBack";
            this.lstWizP4PgGrpJmpBack.Size = new System.Drawing.Size(212, 61);
            this.lstWizP4PgGrpJmpBack.TabIndex = 7;
            this.lstWizP4PgGrpJmpBack.Tag = "navbutton.htm#Groupback";
            this.lstWizP4PgGrpJmpBack.SelectedIndexChanged += new System.EventHandler(this.P4ValuesChanged);
            // 
            // lstWizP4PgJmp
            // 
            this.lstWizP4PgJmp.HideSelection = false;
            this.lstWizP4PgJmp.Location = new System.Drawing.Point(8, 40);
            this.lstWizP4PgJmp.MultiSelect = false;
            this.lstWizP4PgJmp.Name = "lstWizP4PgJmp";
            this.lstWizP4PgJmp.Size = new System.Drawing.Size(212, 61);
            this.lstWizP4PgJmp.TabIndex = 3;
            this.lstWizP4PgJmp.Tag = "navbutton.htm#PageJump";
            this.lstWizP4PgJmp.SelectedIndexChanged += new System.EventHandler(this.P4ValuesChanged);
            // 
            // lstWizP4PgGrpJmpNext
            // 
            this.lstWizP4PgGrpJmpNext.HideSelection = false;
            this.lstWizP4PgGrpJmpNext.Location = new System.Drawing.Point(8, 128);
            this.lstWizP4PgGrpJmpNext.MultiSelect = false;
            this.lstWizP4PgGrpJmpNext.Name = "lstWizP4PgGrpJmpNext";
            this.lstWizP4PgGrpJmpNext.Size = new System.Drawing.Size(212, 61);
            this.lstWizP4PgGrpJmpNext.TabIndex = 5;
            this.lstWizP4PgGrpJmpNext.Tag = "navbutton.htm#Groupnext";
            this.lstWizP4PgGrpJmpNext.SelectedIndexChanged += new System.EventHandler(this.P4ValuesChanged);
            // 
            // lblGrpJmpBack
            // 
            this.lblGrpJmpBack.Location = new System.Drawing.Point(8, 200);
            this.lblGrpJmpBack.Name = "lblGrpJmpBack";
            this.lblGrpJmpBack.Size = new System.Drawing.Size(212, 18);
            this.lblGrpJmpBack.TabIndex = 6;
            this.lblGrpJmpBack.Text = "Group Jump Back";
            // 
            // lblGrpJmpNext
            // 
            this.lblGrpJmpNext.Location = new System.Drawing.Point(8, 112);
            this.lblGrpJmpNext.Name = "lblGrpJmpNext";
            this.lblGrpJmpNext.Size = new System.Drawing.Size(212, 17);
            this.lblGrpJmpNext.TabIndex = 4;
            this.lblGrpJmpNext.Text = "Group Jump Next";
            // 
            // lblPgJump
            // 
            this.lblPgJump.Location = new System.Drawing.Point(8, 18);
            this.lblPgJump.Name = "lblPgJump";
            this.lblPgJump.Size = new System.Drawing.Size(112, 21);
            this.lblPgJump.TabIndex = 0;
            this.lblPgJump.Text = "Page Jump";
            this.lblPgJump.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // cmbWizP4PageJmpBtns
            // 
            this.cmbWizP4PageJmpBtns.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbWizP4PageJmpBtns.Items.AddRange(new object[] {
            "2",
            "3",
            "4",
            "5"});
            this.cmbWizP4PageJmpBtns.Location = new System.Drawing.Point(180, 16);
            this.cmbWizP4PageJmpBtns.Name = "cmbWizP4PageJmpBtns";
            this.cmbWizP4PageJmpBtns.Size = new System.Drawing.Size(40, 21);
            this.cmbWizP4PageJmpBtns.TabIndex = 2;
            this.cmbWizP4PageJmpBtns.Tag = "navbutton.htm#Buttons";
            this.cmbWizP4PageJmpBtns.SelectedIndexChanged += new System.EventHandler(this.P4ValuesChanged);
            // 
            // lblNumBtns
            // 
            this.lblNumBtns.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblNumBtns.Location = new System.Drawing.Point(119, 13);
            this.lblNumBtns.Name = "lblNumBtns";
            this.lblNumBtns.Size = new System.Drawing.Size(65, 32);
            this.lblNumBtns.TabIndex = 1;
            this.lblNumBtns.Text = "Number of buttons:";
            this.lblNumBtns.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // tabPgWizP5
            // 
            this.tabPgWizP5.Controls.Add(this.lblTitleP5);
            this.tabPgWizP5.Controls.Add(this.btnWizP5Back);
            this.tabPgWizP5.Controls.Add(this.btnWizP5Finish);
            this.tabPgWizP5.Controls.Add(this.btnWizP5Apply);
            this.tabPgWizP5.Controls.Add(this.lblP5Count);
            this.tabPgWizP5.Controls.Add(this.grpHighlight);
            this.tabPgWizP5.Controls.Add(this.lblHighlightDesc);
            this.tabPgWizP5.Location = new System.Drawing.Point(23, 4);
            this.tabPgWizP5.Name = "tabPgWizP5";
            this.tabPgWizP5.Size = new System.Drawing.Size(261, 652);
            this.tabPgWizP5.TabIndex = 4;
            this.tabPgWizP5.Text = "5. Highlight Color";
            this.tabPgWizP5.Visible = false;
            // 
            // lblTitleP5
            // 
            this.lblTitleP5.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTitleP5.Location = new System.Drawing.Point(16, 8);
            this.lblTitleP5.Name = "lblTitleP5";
            this.lblTitleP5.Size = new System.Drawing.Size(232, 18);
            this.lblTitleP5.TabIndex = 0;
            this.lblTitleP5.Text = "Highlight Color Settings";
            // 
            // btnWizP5Back
            // 
            this.btnWizP5Back.Location = new System.Drawing.Point(88, 616);
            this.btnWizP5Back.Name = "btnWizP5Back";
            this.btnWizP5Back.Size = new System.Drawing.Size(75, 25);
            this.btnWizP5Back.TabIndex = 5;
            this.btnWizP5Back.Text = "< &Back";
            this.btnWizP5Back.Click += new System.EventHandler(this.P5BackButton_Click);
            // 
            // btnWizP5Finish
            // 
            this.btnWizP5Finish.Location = new System.Drawing.Point(173, 616);
            this.btnWizP5Finish.Name = "btnWizP5Finish";
            this.btnWizP5Finish.Size = new System.Drawing.Size(75, 25);
            this.btnWizP5Finish.TabIndex = 6;
            this.btnWizP5Finish.Tag = "color.htm#Finish";
            this.btnWizP5Finish.Text = "F&inish";
            this.btnWizP5Finish.Click += new System.EventHandler(this.P5FinishButton_Click);
            // 
            // btnWizP5Apply
            // 
            this.btnWizP5Apply.Enabled = false;
            this.btnWizP5Apply.Location = new System.Drawing.Point(173, 584);
            this.btnWizP5Apply.Name = "btnWizP5Apply";
            this.btnWizP5Apply.Size = new System.Drawing.Size(75, 25);
            this.btnWizP5Apply.TabIndex = 4;
            this.btnWizP5Apply.Text = "&Apply";
            this.btnWizP5Apply.Click += new System.EventHandler(this.P5ApplyButton_Click);
            // 
            // lblP5Count
            // 
            this.lblP5Count.Location = new System.Drawing.Point(16, 624);
            this.lblP5Count.Name = "lblP5Count";
            this.lblP5Count.Size = new System.Drawing.Size(32, 17);
            this.lblP5Count.TabIndex = 7;
            this.lblP5Count.Text = "5/5";
            this.lblP5Count.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // grpHighlight
            // 
            this.grpHighlight.Controls.Add(this.pnlWizP5ExecColor);
            this.grpHighlight.Controls.Add(this.btnWizP5ExecColor);
            this.grpHighlight.Controls.Add(this.pnlWizP5SelColor);
            this.grpHighlight.Controls.Add(this.btnWizP5SelColor);
            this.grpHighlight.Controls.Add(this.lblColorAtExec);
            this.grpHighlight.Controls.Add(this.lblColorAtSel);
            this.grpHighlight.Location = new System.Drawing.Point(16, 104);
            this.grpHighlight.Name = "grpHighlight";
            this.grpHighlight.Size = new System.Drawing.Size(232, 156);
            this.grpHighlight.TabIndex = 2;
            this.grpHighlight.TabStop = false;
            this.grpHighlight.Text = "Set button highlight display";
            // 
            // pnlWizP5ExecColor
            // 
            this.pnlWizP5ExecColor.BackColor = System.Drawing.Color.LightGreen;
            this.pnlWizP5ExecColor.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.pnlWizP5ExecColor.Location = new System.Drawing.Point(72, 113);
            this.pnlWizP5ExecColor.Name = "pnlWizP5ExecColor";
            this.pnlWizP5ExecColor.Size = new System.Drawing.Size(32, 26);
            this.pnlWizP5ExecColor.TabIndex = 4;
            // 
            // btnWizP5ExecColor
            // 
            this.btnWizP5ExecColor.Location = new System.Drawing.Point(112, 113);
            this.btnWizP5ExecColor.Name = "btnWizP5ExecColor";
            this.btnWizP5ExecColor.Size = new System.Drawing.Size(88, 25);
            this.btnWizP5ExecColor.TabIndex = 5;
            this.btnWizP5ExecColor.Tag = "color.htm#ExecColor";
            this.btnWizP5ExecColor.Text = "Select Color";
            this.btnWizP5ExecColor.Click += new System.EventHandler(this.ExecutionColorButton_Click);
            // 
            // pnlWizP5SelColor
            // 
            this.pnlWizP5SelColor.BackColor = System.Drawing.Color.Blue;
            this.pnlWizP5SelColor.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.pnlWizP5SelColor.Location = new System.Drawing.Point(72, 43);
            this.pnlWizP5SelColor.Name = "pnlWizP5SelColor";
            this.pnlWizP5SelColor.Size = new System.Drawing.Size(32, 26);
            this.pnlWizP5SelColor.TabIndex = 1;
            // 
            // btnWizP5SelColor
            // 
            this.btnWizP5SelColor.Location = new System.Drawing.Point(112, 43);
            this.btnWizP5SelColor.Name = "btnWizP5SelColor";
            this.btnWizP5SelColor.Size = new System.Drawing.Size(88, 25);
            this.btnWizP5SelColor.TabIndex = 2;
            this.btnWizP5SelColor.Tag = "color.htm#SelColor";
            this.btnWizP5SelColor.Text = "Select Color";
            this.btnWizP5SelColor.Click += new System.EventHandler(this.SelectionColorButton_Click);
            // 
            // lblColorAtExec
            // 
            this.lblColorAtExec.Location = new System.Drawing.Point(16, 95);
            this.lblColorAtExec.Name = "lblColorAtExec";
            this.lblColorAtExec.Size = new System.Drawing.Size(128, 18);
            this.lblColorAtExec.TabIndex = 3;
            this.lblColorAtExec.Text = "Color at execution:";
            // 
            // lblColorAtSel
            // 
            this.lblColorAtSel.Location = new System.Drawing.Point(16, 26);
            this.lblColorAtSel.Name = "lblColorAtSel";
            this.lblColorAtSel.Size = new System.Drawing.Size(128, 17);
            this.lblColorAtSel.TabIndex = 0;
            this.lblColorAtSel.Text = "Color at selection:";
            // 
            // lblHighlightDesc
            // 
            this.lblHighlightDesc.Location = new System.Drawing.Point(16, 48);
            this.lblHighlightDesc.Name = "lblHighlightDesc";
            this.lblHighlightDesc.Size = new System.Drawing.Size(232, 44);
            this.lblHighlightDesc.TabIndex = 1;
            this.lblHighlightDesc.Text = "Here, set the button colors used when a DVD menu button is selected or pressed on" +
                " the remote controller.";
            // 
            // openFileDialog
            // 
            this.openFileDialog.DefaultExt = "jpg";
            this.openFileDialog.Filter = "Jpeg (*.jpg), Bitmap (*.bmp), Targa (*.tga)|*.jpg;*.bmp;*.tga";
            // 
            // EmWizardView
            // 
            this.Controls.Add(this.tabWizard);
            this.Name = "EmWizardView";
            this.Size = new System.Drawing.Size(288, 660);
            this.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.EmWizardView_HelpRequested);
            this.tabWizard.ResumeLayout(false);
            this.tabPgWizP0.ResumeLayout(false);
            this.grpWelcome.ResumeLayout(false);
            this.tabPgWizP1.ResumeLayout(false);
            this.grpLayout.ResumeLayout(false);
            this.tabPgWizP2.ResumeLayout(false);
            this.grpBackground.ResumeLayout(false);
            this.grpWizP1BackImgLayout.ResumeLayout(false);
            this.tabPgWizP3.ResumeLayout(false);
            this.grpWizP3ChpText.ResumeLayout(false);
            this.grpWizP3Thumbnail.ResumeLayout(false);
            this.grpWizP3ThumbnailSz.ResumeLayout(false);
            this.grpWizP3NumChpBtns.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.spnWizP3ChpBtnsPerPg)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spnWizP3NumChpBtnRows)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spnWizP3NumChpBtnCols)).EndInit();
            this.grpWizP3ChpBtnLayout.ResumeLayout(false);
            this.tabPgWizP4.ResumeLayout(false);
            this.grpWizP4PgCtrl.ResumeLayout(false);
            this.grpWizP4PgGrpCtrl.ResumeLayout(false);
            this.tabPgWizP5.ResumeLayout(false);
            this.grpHighlight.ResumeLayout(false);
            this.ResumeLayout(false);

        }
		#endregion

    }
}
