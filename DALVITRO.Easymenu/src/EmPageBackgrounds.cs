/*
 * Edits, for each of 33 pages, which background image and layout the page uses, and then writes
 * the result back to the document. Each page is one list row with three columns: page number,
 * layout text and image path. The row's Tag holds the ImageLayout value. Initialize fills the rows
 * from the document's PageIndex and BackgroundImages. The browse, layout and reset handlers change
 * only the rows. Ok_Clicked rebuilds the document's background list by grouping rows that have the
 * same path, while Cancel leaves the document untouched. The preview box's Tag holds the path of
 * the image it currently shows, so the selection handler can avoid loading the same image again.
 */
using System;
using System.IO;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Drawing2D;

namespace DALVITRO.Easymenu
{
	/// <summary>
	/// Summary description for EmPageBackgrounds.
	/// </summary>
	public class EmPageBackgrounds : System.Windows.Forms.Form
	{
		/// <summary>
		/// Number of pages. The row array and the loops in Initialize, Browse_Clicked,
		/// Reset_Clicked and the layout handlers all assume the list holds exactly this many rows.
		/// </summary>
		private const int MaxFileCount = 33;
		private System.Windows.Forms.ColumnHeader columnHeader1;
		private System.Windows.Forms.ColumnHeader columnHeader3;
		private System.Windows.Forms.ColumnHeader columnHeader2;
		private System.Windows.Forms.GroupBox grpLayout;
		private System.Windows.Forms.Label lblLayoutFit;
		private System.Windows.Forms.Label lblLayoutCenter;
		private System.Windows.Forms.Label lblLayoutTopLeft;
		private System.Windows.Forms.RadioButton rdoLayoutFit;
		private System.Windows.Forms.RadioButton rdoLayoutCenter;
		private System.Windows.Forms.RadioButton rdoLayoutTopLeft;
		private System.Windows.Forms.Button btnDialogOk;
		private System.Windows.Forms.Button btnDialogCancel;
		private System.Windows.Forms.GroupBox grpBackgroundDetails;
		private System.Windows.Forms.Button btnResetBgDetails;
		private System.Windows.Forms.ListView lstBackgroundDetails;
		private System.Windows.Forms.Button btnBrowseBgImgFile;
		private System.Windows.Forms.PictureBox picPreviewBgImgFile;
		private System.Windows.Forms.Label lblPreview;
		private System.Windows.Forms.OpenFileDialog	openFileDialog;

		private System.ComponentModel.Container components = null;
		/// <summary>
		/// These row objects are created once in the constructor, filled by Initialize and then
		/// handed to the ListView, so the list shows these same instances.
		/// </summary>
		private System.Windows.Forms.ListViewItem[] listItems = new System.Windows.Forms.ListViewItem[MaxFileCount];
		/// <summary>
		/// The document is both where the rows come from and where they are saved, and it also
		/// supplies the browse folder, resource strings and message boxes.
		/// </summary>
		private EmDocument document = null;

		public EmPageBackgrounds(EmDocument document)
		{
			// The controls must exist, and every row must be created, before Initialize adds
			// sub-items and selects the first row.
			InitializeComponent();
			this.document = document;

			for (int i=0; i<MaxFileCount; i++)
			{
				listItems[i] = new System.Windows.Forms.ListViewItem();
			}
			Initialize();
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// The layout radio buttons are wired to Click, not CheckedChanged, so setting Checked from
		/// code never runs the layout handlers. The help anchor strings in the Tag properties are
		/// read by EmPageBackgrounds_HelpRequested.
		/// </summary>
		private void InitializeComponent()
		{
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(EmPageBackgrounds));
			this.grpLayout = new System.Windows.Forms.GroupBox();
			this.lblLayoutFit = new System.Windows.Forms.Label();
			this.lblLayoutCenter = new System.Windows.Forms.Label();
			this.lblLayoutTopLeft = new System.Windows.Forms.Label();
			this.rdoLayoutFit = new System.Windows.Forms.RadioButton();
			this.rdoLayoutCenter = new System.Windows.Forms.RadioButton();
			this.rdoLayoutTopLeft = new System.Windows.Forms.RadioButton();
			this.btnDialogOk = new System.Windows.Forms.Button();
			this.btnDialogCancel = new System.Windows.Forms.Button();
			this.grpBackgroundDetails = new System.Windows.Forms.GroupBox();
			this.btnResetBgDetails = new System.Windows.Forms.Button();
			this.lblPreview = new System.Windows.Forms.Label();
			this.lstBackgroundDetails = new System.Windows.Forms.ListView();
			this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
			this.columnHeader2 = new System.Windows.Forms.ColumnHeader();
			this.columnHeader3 = new System.Windows.Forms.ColumnHeader();
			this.btnBrowseBgImgFile = new System.Windows.Forms.Button();
			this.picPreviewBgImgFile = new System.Windows.Forms.PictureBox();
			this.openFileDialog = new System.Windows.Forms.OpenFileDialog();
			this.grpLayout.SuspendLayout();
			this.grpBackgroundDetails.SuspendLayout();
			this.SuspendLayout();
			// 
			// grpLayout
			// 
			this.grpLayout.Controls.Add(this.lblLayoutFit);
			this.grpLayout.Controls.Add(this.lblLayoutCenter);
			this.grpLayout.Controls.Add(this.lblLayoutTopLeft);
			this.grpLayout.Controls.Add(this.rdoLayoutFit);
			this.grpLayout.Controls.Add(this.rdoLayoutCenter);
			this.grpLayout.Controls.Add(this.rdoLayoutTopLeft);
			this.grpLayout.Location = new System.Drawing.Point(8, 232);
			this.grpLayout.Name = "grpLayout";
			this.grpLayout.Size = new System.Drawing.Size(248, 113);
			this.grpLayout.TabIndex = 1;
			this.grpLayout.TabStop = false;
			this.grpLayout.Text = "Layout";
			// 
			// lblLayoutFit
			// 
			this.lblLayoutFit.Location = new System.Drawing.Point(184, 87);
			this.lblLayoutFit.Name = "lblLayoutFit";
			this.lblLayoutFit.Size = new System.Drawing.Size(40, 17);
			this.lblLayoutFit.TabIndex = 5;
			this.lblLayoutFit.Text = "Fit";			
			this.lblLayoutFit.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			// 
			// lblLayoutCenter
			// 
			this.lblLayoutCenter.Location = new System.Drawing.Point(100, 87);
			this.lblLayoutCenter.Name = "lblLayoutCenter";
			this.lblLayoutCenter.Size = new System.Drawing.Size(48, 17);
			this.lblLayoutCenter.TabIndex = 4;
			this.lblLayoutCenter.Text = "Center";			
			this.lblLayoutCenter.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			// 
			// lblLayoutTopLeft
			// 
			this.lblLayoutTopLeft.Location = new System.Drawing.Point(20, 87);
			this.lblLayoutTopLeft.Name = "lblLayoutTopLeft";
			this.lblLayoutTopLeft.Size = new System.Drawing.Size(48, 17);
			this.lblLayoutTopLeft.TabIndex = 3;
			this.lblLayoutTopLeft.Text = "Top Left";			
			this.lblLayoutTopLeft.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			// 
			// rdoLayoutFit
			// 
			this.rdoLayoutFit.Appearance = System.Windows.Forms.Appearance.Button;
			this.rdoLayoutFit.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("rdoLayoutFit.BackgroundImage")));
			this.rdoLayoutFit.Location = new System.Drawing.Point(180, 26);
			this.rdoLayoutFit.Name = "rdoLayoutFit";
			this.rdoLayoutFit.Size = new System.Drawing.Size(49, 49);
			this.rdoLayoutFit.TabIndex = 2;
			this.rdoLayoutFit.Tag = "multi-det.htm#Alignment";
			this.rdoLayoutFit.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			this.rdoLayoutFit.Click += new System.EventHandler(this.LayoutFit_CheckedChanged);
			// 
			// rdoLayoutCenter
			// 
			this.rdoLayoutCenter.Appearance = System.Windows.Forms.Appearance.Button;
			this.rdoLayoutCenter.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("rdoLayoutCenter.BackgroundImage")));
			this.rdoLayoutCenter.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.rdoLayoutCenter.Location = new System.Drawing.Point(100, 26);
			this.rdoLayoutCenter.Name = "rdoLayoutCenter";
			this.rdoLayoutCenter.Size = new System.Drawing.Size(49, 49);
			this.rdoLayoutCenter.TabIndex = 1;
			this.rdoLayoutCenter.Tag = "multi-det.htm#Alignment";
			this.rdoLayoutCenter.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			this.rdoLayoutCenter.Click += new System.EventHandler(this.LayoutCenter_CheckedChanged);
			// 
			// rdoLayoutTopLeft
			// 
			this.rdoLayoutTopLeft.Appearance = System.Windows.Forms.Appearance.Button;
			this.rdoLayoutTopLeft.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("rdoLayoutTopLeft.BackgroundImage")));
			this.rdoLayoutTopLeft.Location = new System.Drawing.Point(20, 26);
			this.rdoLayoutTopLeft.Name = "rdoLayoutTopLeft";
			this.rdoLayoutTopLeft.Size = new System.Drawing.Size(49, 49);
			this.rdoLayoutTopLeft.TabIndex = 0;
			this.rdoLayoutTopLeft.Tag = "multi-det.htm#Alignment";
			this.rdoLayoutTopLeft.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			this.rdoLayoutTopLeft.Click += new System.EventHandler(this.LayoutTopLeft_CheckedChanged);
			// 
			// btnDialogOk
			// 
			this.btnDialogOk.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.btnDialogOk.Location = new System.Drawing.Point(349, 280);
			this.btnDialogOk.Name = "btnDialogOk";
			this.btnDialogOk.Size = new System.Drawing.Size(75, 25);
			this.btnDialogOk.TabIndex = 2;
			this.btnDialogOk.Tag = "multi-det.htm#OKMB";
			this.btnDialogOk.Text = "&OK";
			this.btnDialogOk.Click += new System.EventHandler(this.Ok_Clicked);
			// 
			// btnDialogCancel
			// 
			this.btnDialogCancel.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.btnDialogCancel.Location = new System.Drawing.Point(349, 320);
			this.btnDialogCancel.Name = "btnDialogCancel";
			this.btnDialogCancel.Size = new System.Drawing.Size(75, 25);
			this.btnDialogCancel.TabIndex = 3;
			this.btnDialogCancel.Tag = "multi-det.htm#CancelMB";
			this.btnDialogCancel.Text = "&Cancel";
			this.btnDialogCancel.Click += new System.EventHandler(this.Cancel_Clicked);
			// 
			// grpBackgroundDetails
			// 
			this.grpBackgroundDetails.Controls.Add(this.btnResetBgDetails);
			this.grpBackgroundDetails.Controls.Add(this.lblPreview);
			this.grpBackgroundDetails.Controls.Add(this.lstBackgroundDetails);
			this.grpBackgroundDetails.Controls.Add(this.btnBrowseBgImgFile);
			this.grpBackgroundDetails.Controls.Add(this.picPreviewBgImgFile);
			this.grpBackgroundDetails.Location = new System.Drawing.Point(8, 16);
			this.grpBackgroundDetails.Name = "grpBackgroundDetails";
			this.grpBackgroundDetails.Size = new System.Drawing.Size(416, 204);
			this.grpBackgroundDetails.TabIndex = 0;
			this.grpBackgroundDetails.TabStop = false;
			this.grpBackgroundDetails.Text = "Specify background image file:";
			// 
			// btnResetBgDetails
			// 
			this.btnResetBgDetails.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.btnResetBgDetails.Location = new System.Drawing.Point(328, 164);
			this.btnResetBgDetails.Name = "btnResetBgDetails";
			this.btnResetBgDetails.Size = new System.Drawing.Size(64, 25);
			this.btnResetBgDetails.TabIndex = 3;
			this.btnResetBgDetails.Tag = "multi-det.htm#Reset";
			this.btnResetBgDetails.Text = "&Reset";
			this.btnResetBgDetails.Click += new System.EventHandler(this.Reset_Clicked);
			// 
			// lblPreview
			// 
			this.lblPreview.Location = new System.Drawing.Point(256, 24);
			this.lblPreview.Name = "lblPreview";
			this.lblPreview.Size = new System.Drawing.Size(88, 16);
			this.lblPreview.TabIndex = 1;
			this.lblPreview.Text = "Preview";
			// 
			// lstBackgroundDetails
			// 
			this.lstBackgroundDetails.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
																									this.columnHeader1,
																									this.columnHeader2,
																									this.columnHeader3});
			this.lstBackgroundDetails.FullRowSelect = true;
			this.lstBackgroundDetails.GridLines = true;
			this.lstBackgroundDetails.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
			this.lstBackgroundDetails.HideSelection = false;
			this.lstBackgroundDetails.Location = new System.Drawing.Point(8, 24);
			this.lstBackgroundDetails.MultiSelect = false;
			this.lstBackgroundDetails.Name = "lstBackgroundDetails";
			this.lstBackgroundDetails.Size = new System.Drawing.Size(232, 165);
			this.lstBackgroundDetails.TabIndex = 0;
			this.lstBackgroundDetails.Tag = "multi-det.htm#ListboxMB";
			this.lstBackgroundDetails.View = System.Windows.Forms.View.Details;
			this.lstBackgroundDetails.SelectedIndexChanged += new System.EventHandler(this.BackgroundDetails_SelectedIndexChanged);
			// 
			// columnHeader1
			// 
			this.columnHeader1.Text = "Page";
			this.columnHeader1.Width = 44;
			// 
			// columnHeader2
			// 
			this.columnHeader2.Text = "Layout";
			this.columnHeader2.Width = 59;
			// 
			// columnHeader3
			// 
			this.columnHeader3.Text = "File Name";
			this.columnHeader3.Width = 195;
			// 
			// btnBrowseBgImgFile
			// 
			this.btnBrowseBgImgFile.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.btnBrowseBgImgFile.Location = new System.Drawing.Point(256, 164);
			this.btnBrowseBgImgFile.Name = "btnBrowseBgImgFile";
			this.btnBrowseBgImgFile.Size = new System.Drawing.Size(64, 25);
			this.btnBrowseBgImgFile.TabIndex = 2;
			this.btnBrowseBgImgFile.Tag = "multi-det.htm#Browse";
			this.btnBrowseBgImgFile.Text = "Bro&wse";
			this.btnBrowseBgImgFile.Click += new System.EventHandler(this.Browse_Clicked);
			// 
			// picPreviewBgImgFile
			// 
			this.picPreviewBgImgFile.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.picPreviewBgImgFile.Location = new System.Drawing.Point(256, 48);
			this.picPreviewBgImgFile.Name = "picPreviewBgImgFile";
			this.picPreviewBgImgFile.Size = new System.Drawing.Size(136, 104);
			this.picPreviewBgImgFile.TabIndex = 20;
			this.picPreviewBgImgFile.TabStop = false;
			// 
			// openFileDialog
			// 
			this.openFileDialog.DefaultExt = "jpg";
			this.openFileDialog.Filter = "Jpeg (*.jpg), Bitmap (*.bmp), Targa (*.tga)|*.jpg;*.bmp;*.tga";
			// 
			// EmPageBackgrounds
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(434, 360);
			this.Controls.Add(this.btnDialogCancel);
			this.Controls.Add(this.btnDialogOk);
			this.Controls.Add(this.grpLayout);
			this.Controls.Add(this.grpBackgroundDetails);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "EmPageBackgrounds";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Multiple Backgrounds";
			this.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.EmPageBackgrounds_HelpRequested);
			this.grpLayout.ResumeLayout(false);
			this.grpBackgroundDetails.ResumeLayout(false);
			this.ResumeLayout(false);
		}
		#region private methods

		/// <summary>
		/// Load the given image to memory
		/// </summary>
		/// <param name="imageFile">Image file name with full path</param>
		/// <returns>Returns bitmap for the given image</returns>
		private Bitmap LoadImage(string imageFile)
		{
			// Any exception is traced and turned into null, so callers check for null instead of
			// catching.
			Bitmap image = null;
			try
			{
				image = EmImage.Load(imageFile);
			}
			catch (Exception exception)
			{
				EmMainWindow.WriteTrace(exception.Message + exception.StackTrace + 
				" PageBackgrounds : Load Image failed");
				image = null;
			}
			return image;
		}

		/// <summary>
		/// Event handler - browse image button clicked.
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void Browse_Clicked(object sender, EventArgs e)
		{
			// The remembered folder is used as the start folder only if it still exists; clearing
			// FileName drops the name picked last time.
			System.IO.DirectoryInfo	objDir = new DirectoryInfo(document.PageBackgroundFolder);
			if (objDir.Exists)
			{
				openFileDialog.InitialDirectory = document.PageBackgroundFolder;
				openFileDialog.FileName = null;
			}
				
			if (openFileDialog.ShowDialog() == DialogResult.OK)
			{
				string newImageFile;
				int index=0;
				string imageFile;

				newImageFile = openFileDialog.FileName;
				// The selected row's old path, used below to find the rows that follow it and
				// share the same image; exactly one row is assumed to be selected.
				imageFile = lstBackgroundDetails.SelectedItems[0].SubItems[2].Text;

				FileInfo fileInfo = new FileInfo(openFileDialog.FileName);
				// The chosen folder is remembered before the image is loaded, so it is kept even
				// when loading fails.
				document.PageBackgroundFolder=fileInfo.Directory.FullName;
				Bitmap tempBgImage;

				tempBgImage = LoadImage(openFileDialog.FileName);
				if (tempBgImage != null)
				{
					// Update all the background image files which uses the selected image
					for (index = lstBackgroundDetails.SelectedIndices[0]; index < MaxFileCount && 
						lstBackgroundDetails.Items[index].SubItems[2].Text == imageFile; index++)
					{
						// The loop starts at the selected row and moves down only while rows keep
						// the old path. For example, if pages 3 to 5 share a.jpg and page 4 is
						// selected, pages 4 and 5 get the new file and page 3 keeps a.jpg.
						lstBackgroundDetails.Items[index].SubItems[1].Text = "Top Left";
						lstBackgroundDetails.Items[index].SubItems[2].Text = newImageFile;
					}

					// The previous preview bitmap is released before it is replaced.
					if (picPreviewBgImgFile.Image != null)
						picPreviewBgImgFile.Image.Dispose();

					picPreviewBgImgFile.Image = EmImage.ResizeImage(tempBgImage, 
						picPreviewBgImgFile.Width, picPreviewBgImgFile.Height, Color.DarkGray, true);
					// Recording the shown path lets the selection handler skip reloading this
					// image.
					picPreviewBgImgFile.Tag = openFileDialog.FileName;
					lstBackgroundDetails.SelectedItems[0].SubItems[2].Text = openFileDialog.FileName;
					rdoLayoutFit.Checked = true;

					// Setting Checked does not raise Click, so the handler is called directly. It
					// sets Fit on every row whose path now equals the selected row's new path.
					LayoutFit_CheckedChanged(sender, e);
					lstBackgroundDetails.SelectedItems[0].Tag = ImageLayout.Fit;
				}
				else
				{
					// On a failed load the rows and the preview stay as they were.
					document.ShowMessage(
						"DEImageLoadFailure",
						System.Windows.Forms.MessageBoxIcon.Error,
						System.Windows.Forms.MessageBoxButtons.OK);
				}
			}
		}

		/// <summary>
		/// Event handler - cancel button clicked.
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void Cancel_Clicked(object sender, EventArgs e)
		{
			// Only the preview bitmap is released; row edits are discarded with the form.
			if(picPreviewBgImgFile.Image != null)
			{
				picPreviewBgImgFile.Image.Dispose();
			}
			picPreviewBgImgFile.Image = null;

			Close();
		}

		/// <summary>
		/// Event handler - OK button clicked.
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void Ok_Clicked(object sender, EventArgs e)
		{
			string imageFile;
			int bgImgIndex=0;

			// The list is rebuilt from scratch. Each distinct path becomes one entry, in the order
			// its first page appears, and takes its layout from that first row's Tag.
			document.BackgroundImages.Clear();
			// Each pass takes the path of the first remaining row, saves it as entry bgImgIndex,
			// then points every page with that path at the entry and removes those rows. Example:
			// pages 1, 2 and 4 use a.jpg and page 3 uses b.jpg, giving entries [a, b] and
			// PageIndex 0, 0, 1, 0. The loop ends when no rows remain.
			while (lstBackgroundDetails.Items.Count != 0)
			{
				imageFile = lstBackgroundDetails.Items[0].SubItems[2].Text;
		
				// Because the list was cleared, Count equals bgImgIndex at each pass, so a new
				// entry is added every time.
				if(document.BackgroundImages.Count < bgImgIndex + 1)        
					document.BackgroundImages.Add(new EmBackgroundAttribute());

				((EmBackgroundAttribute)document.BackgroundImages[bgImgIndex]).ImageFile = imageFile;
				((EmBackgroundAttribute)document.BackgroundImages[bgImgIndex]).Layout = (ImageLayout)lstBackgroundDetails.Items[0].Tag;

				for(int index = 0; index < lstBackgroundDetails.Items.Count; index++)
				{
					if(lstBackgroundDetails.Items[index].SubItems[2].Text == imageFile)
					{
						// Row text holds the 1-based page number set by Initialize, so subtracting
						// 1 gives the PageIndex slot.
						int page = Convert.ToInt32(lstBackgroundDetails.Items[index].Text);
						document.PageIndex[page - 1] = bgImgIndex;
		
						lstBackgroundDetails.Items.RemoveAt(index);
						// Removing a row shifts the later rows up one place, so the index is
						// stepped back to check the row that moved into this position.
						--index;
					}
				}
				++bgImgIndex;
			}

			if(picPreviewBgImgFile.Image != null)
			{
				picPreviewBgImgFile.Image.Dispose();
			}
			picPreviewBgImgFile.Image = null;

			// The document is marked modified whenever OK is pressed, whether or not anything
			// changed.
			document.DocumentModified = true;
			Close();
		}

		/// <summary>
		/// Event handler - background details select.
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void BackgroundDetails_SelectedIndexChanged(object sender, EventArgs e)
		{
			// The event also fires while the old row is being deselected, when no row is selected;
			// that call is ignored.
			if(lstBackgroundDetails.SelectedItems.Count == 1)
			{
				string imageFile = lstBackgroundDetails.SelectedItems[0].SubItems[2].Text;
				// If the selected row shows the image already in the preview, both the reload and
				// the radio-button update are skipped.
				if((string)picPreviewBgImgFile.Tag != imageFile)
				{
					// If the load gives null, the old preview and its Tag stay, but the radio
					// buttons are still updated below.
					Bitmap image = EmImage.Load(imageFile);
					if(image != null)
					{
						if(picPreviewBgImgFile.Image != null)
							picPreviewBgImgFile.Image.Dispose();

						picPreviewBgImgFile.Image = EmImage.ResizeImage(image, picPreviewBgImgFile.Width, picPreviewBgImgFile.Height, Color.Black,true);

						picPreviewBgImgFile.Tag = imageFile;
					}

					// Setting Checked here does not raise Click, so selecting a row never rewrites
					// the layout of any rows.
					switch((ImageLayout)lstBackgroundDetails.SelectedItems[0].Tag)
					{
						case ImageLayout.TopLeft:
							rdoLayoutTopLeft.Checked = true;
							break;
						case ImageLayout.Center:
							rdoLayoutCenter.Checked = true;
							break;
						case ImageLayout.Fit:
							rdoLayoutFit.Checked = true;
							break;
					}
				}
			}
		}

		/// <summary>
		/// return the layout string for the given page
		/// </summary>
		/// <param name="page"></param>
		/// <returns></returns>
		private string GetLayoutString(EmBackgroundAttribute page)
		{
			// Values other than the three layouts give an empty string.
			string layout="";

			switch(page.Layout)
			{
				case ImageLayout.TopLeft:
					layout = "Top Left";
					break;
				case ImageLayout.Center:
					layout = "Center";
					break;
				case ImageLayout.Fit:
					layout = "Fit";
					break;
			}

			return layout;
		}

		/// <summary>
		/// This function will load the text for all the controls
		/// for this form using the resource string.
		/// </summary>     
		private void LoadResourceText()
		{
			// Each control keeps its designer text unless the resource lookup returns a non-empty
			// string.
			string resString;

			//D3430 : Load Text for title from resource dll start
			if ((resString = document.GetResourceString("MultiplePageWindow","NAME")) != "")
				this.Text = resString;
			//D3430 : Load Text for 'Background Details' Group Box from resource dll start
			if ((resString = document.GetResourceString("MultiplePageWindow/GROUPBOX","BackgroundDetails")) != "")
				grpBackgroundDetails.Text = resString;
			//D3430 : Load Text for 'Layout' Group Box from resource dll start
			if ((resString = document.GetResourceString("MultiplePageWindow/GROUPBOX","Layout")) != "")
				grpLayout.Text = resString;
			//D3430 : Load Text for 'Page' from resource dll start
			if ((resString = document.GetResourceString("MultiplePageWindow/COLUMNS","Page")) != "")
				this.lstBackgroundDetails.Columns[0].Text = resString;
			//D3430 : Load Text for 'Layout' from resource dll start
			if ((resString = document.GetResourceString("MultiplePageWindow/COLUMNS","Layout")) != "")
				this.lstBackgroundDetails.Columns[1].Text = resString;
			//D3430 : Load Text for 'Filename' from resource dll start
			if ((resString = document.GetResourceString("MultiplePageWindow/COLUMNS","FileName")) != "")
				this.lstBackgroundDetails.Columns[2].Text = resString;
			//D3430 : Load Text for 'Browse' from resource dll start
			if ((resString = document.GetResourceString("MultiplePageWindow/BUTTON","Browse")) != "")
				btnBrowseBgImgFile.Text = resString;
			//D3430 : Load Text for 'Reset' from resource dll start
			if ((resString = document.GetResourceString("MultiplePageWindow/BUTTON","Reset")) != "")
				btnResetBgDetails.Text = resString;
			//D3430 : Load Text for 'Ok' from resource dll start
			if ((resString = document.GetResourceString("MultiplePageWindow/BUTTON","Ok")) != "")
				btnDialogOk.Text = resString;
			//D3430 : Load Text for 'Cancel' from resource dll start
			if ((resString = document.GetResourceString("MultiplePageWindow/BUTTON","Cancel")) != "")
				btnDialogCancel.Text = resString;
			//D3430 : Load Text for 'Preview' from resource dll start
			if ((resString = document.GetResourceString("MultiplePageWindow/LABEL","Preview")) != "")
				lblPreview.Text = resString;
			//D3430 : Load Text for 'TopLeft' from resource dll start
			if ((resString = document.GetResourceString("MultiplePageWindow/LABEL","TopLeft")) != "")
				lblLayoutTopLeft.Text = resString;
			//D3430 : Load Text for 'Center' from resource dll start
			if ((resString = document.GetResourceString("MultiplePageWindow/LABEL","Center")) != "")
				lblLayoutCenter.Text = resString;
			//D3430 : Load Text for 'Fit' from resource dll start
			if ((resString = document.GetResourceString("MultiplePageWindow/LABEL","Fit")) != "")
				lblLayoutFit.Text = resString;
		}


		/// <summary>
		/// Initializes the page backgrounds dialog
		/// </summary>
		private void Initialize()
		{
			//D3430 Multi Lang support - Begin
			int page = 1;
			
			//load the resource file
			if(document.LoadResourceFile())
				LoadResourceText();
			//D3430 Multi Lang support - End

			EmBackgroundAttribute bgImgAttribute;
			for(int index = 0; index < MaxFileCount; index++)
			{
				// A page whose index is past the end of the background list falls back to entry 0,
				// which assumes the document has at least one entry.
				if(document.PageIndex[index] < document.BackgroundImages.Count)
					bgImgAttribute = (EmBackgroundAttribute)document.BackgroundImages[document.PageIndex[index]];
				else
					bgImgAttribute = (EmBackgroundAttribute)document.BackgroundImages[0];

				// The page number is shown 1-based; Ok_Clicked parses it back to find the
				// PageIndex slot.
				listItems[index].Text = page.ToString();
				listItems[index].SubItems.Add(GetLayoutString(bgImgAttribute));
				listItems[index].SubItems.Add(bgImgAttribute.ImageFile);
				++page;
				// The layout is stored as the enum in Tag, which Ok_Clicked and the selection
				// handler cast back.
				listItems[index].Tag = bgImgAttribute.Layout;
			}

			lstBackgroundDetails.Items.Clear();
			lstBackgroundDetails.Items.AddRange(listItems);
			// Selecting the first row raises SelectedIndexChanged. The preview Tag starts out
			// null, so this first selection loads the preview and sets the matching radio button.
			lstBackgroundDetails.Items[0].Selected = true;

		}

		/// <summary>
		/// Event handler - top-left radio button clicked.
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void LayoutTopLeft_CheckedChanged(object sender, System.EventArgs e)
		{
			if (rdoLayoutTopLeft.Checked && lstBackgroundDetails.SelectedItems.Count == 1)
			{
				// Unlike Browse_Clicked, this loop updates every row in the list with the selected
				// row's path, not only the run that follows it. Both the label and the Tag are
				// set, so what is shown matches what Ok_Clicked saves.
				for (int index = 0; index < MaxFileCount; index++)
				{
					if (lstBackgroundDetails.Items[index].SubItems[2].Text == lstBackgroundDetails.SelectedItems[0].SubItems[2].Text)
					{
						lstBackgroundDetails.Items[index].SubItems[1].Text = "Top Left";
						lstBackgroundDetails.Items[index].Tag = ImageLayout.TopLeft;
					}
				}
			}
		}

		/// <summary>
		/// Event handler - center radio button clicked.
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void LayoutCenter_CheckedChanged(object sender, System.EventArgs e)
		{
			if(rdoLayoutCenter.Checked && lstBackgroundDetails.SelectedItems.Count == 1)
			{
				// Same rule as the top-left handler: all rows that share the selected path get
				// Center.
				for (int pageIndex = 0; pageIndex < MaxFileCount; pageIndex++)
				{
					if(lstBackgroundDetails.Items[pageIndex].SubItems[2].Text == lstBackgroundDetails.SelectedItems[0].SubItems[2].Text)
					{
						lstBackgroundDetails.Items[pageIndex].SubItems[1].Text = "Center";
						lstBackgroundDetails.Items[pageIndex].Tag = ImageLayout.Center;
					}
				}
			}
		}

		/// <summary>
		/// Event handler - fit radio button clicked.
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void LayoutFit_CheckedChanged(object sender, System.EventArgs e)
		{
			if(rdoLayoutFit.Checked && lstBackgroundDetails.SelectedItems.Count == 1)
			{
				// Same rule again for Fit; Browse_Clicked also calls this directly after a new
				// image is chosen.
				for (int pageIndex = 0; pageIndex < MaxFileCount; pageIndex++)
				{
					if(lstBackgroundDetails.Items[pageIndex].SubItems[2].Text == lstBackgroundDetails.SelectedItems[0].SubItems[2].Text)
					{
						lstBackgroundDetails.Items[pageIndex].SubItems[1].Text = "Fit";
						lstBackgroundDetails.Items[pageIndex].Tag = ImageLayout.Fit;
					}
				}
			}
		}

		/// <summary>
		/// Event handler - reset button clicked.
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void Reset_Clicked(object sender, EventArgs e)
		{

			if(DialogResult.Yes == document.ShowMessage(
				"PageBackgroundsResetConfirm",
				System.Windows.Forms.MessageBoxIcon.Information,
				System.Windows.Forms.MessageBoxButtons.YesNo))
			{
				// After confirmation, page 1's layout text and path are copied to every row.
				string temp = lstBackgroundDetails.Items[0].SubItems[2].Text;
				string layout = lstBackgroundDetails.Items[0].SubItems[1].Text;
				object layoutTag = lstBackgroundDetails.Items[0].Tag;

				for(int index = 0; index < MaxFileCount; index++)
				{
					lstBackgroundDetails.Items[index].SubItems[1].Text = layout;
					lstBackgroundDetails.Items[index].SubItems[2].Text = temp;
					lstBackgroundDetails.Items[index].Tag = layoutTag;
				}

				// The selection handler is called to refresh the preview for the selected row.
				BackgroundDetails_SelectedIndexChanged(sender, e);
			}
		}

		/// <summary>
		/// Displays the help topic
		/// </summary>
		/// <param name="sender"></param>
		private void EmPageBackgrounds_HelpRequested(object sender, System.Windows.Forms.HelpEventArgs hlpevent)
		{
			// The topic is the focused control's Tag, which is one of the help anchors set in
			// InitializeComponent, or empty when that Tag is null; marking the event handled stops
			// further help processing.
			string strTopic = "";

			if(ActiveControl.Tag != null)
				strTopic = ActiveControl.Tag.ToString();

			EmMainWindow.ShowHelpTopic(this, strTopic);
			hlpevent.Handled = true;
		}

		#endregion
	}
}
