/*
 * Handlers of a menu-designer user control that keep its editing controls and the document's
 * chapter and navigation button data in step. The browse handlers share one openFileDialog, load
 * the chosen file through LoadImage, show a preview and then call one of the P-numbered state
 * handlers. Two flags guard re-entrant events: tnSizeChanged stops preset thumbnail sizes from
 * clearing their own radio button, and buttonIdChange stops spinners from writing back values that
 * are only being loaded from the selected button. Navigation buttons are addressed by fixed
 * DENavigationButtons indexes: 0 and 1 for the base pair, 2 up to 1 plus the page-jump count for
 * page jumps, and 7 and 8 for the two group buttons. Changing the page-jump count places the new
 * buttons and then calls UpdateNavigationButtonSettings, which rebuilds the three combo boxes and
 * restores the saved selections.
 */
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Imaging;
using System;
using System.IO;
using EmTemplateVideoType = DALVITRO.Easymenu.VideoType;
namespace DALVITRO.Easymenu
{
    ///<summary>
	/// Provides the Canvas area and all User Controls associated with the Menu Designer.
	///</summary>
    public partial class EmDetailedEditView : System.Windows.Forms.UserControl
    {
        /// Allows the user to specify a file to use as a background image on the current page.
		///<remarks>This event is the function which handles the 'click' event for the BgImgBrowseBtn.</remarks>
		///<param name="eventArgs">Event arguments</param> 
		private void BgImgBrowseBtn_Clicked(object sender, System.EventArgs eventArgs)
		{
			// The DirectoryInfo is used only to test whether the folder exists. If it is missing,
			// the shared dialog keeps the directory and file name left by its previous use.
			DirectoryInfo directory = new DirectoryInfo(this.document.PageBackgroundFolder);
			if (directory.Exists)
			{
				openFileDialog.InitialDirectory = this.document.PageBackgroundFolder;
				// Clearing FileName stops the dialog from preselecting a file chosen through
				// another browse button.
				openFileDialog.FileName = null;
			}
			
			// On Cancel nothing is changed.
			if (openFileDialog.ShowDialog() == DialogResult.OK)
			{
				// LoadImage returns null when the file cannot be loaded, and the else branch then
				// shows the load-failure message.
				Bitmap aBitmap = LoadImage(openFileDialog.FileName);
				if (aBitmap != null)
				{
					// The text box is updated only after a successful load, so it always names a
					// file that loaded at least once.
					txtBackgroundFileName.Text = openFileDialog.FileName;
					if (picPreviewBackgroundFile.Image != null)
					{
						// The previous preview is disposed before it is replaced, because the
						// picture box does not dispose an image when it gets a new one.
						picPreviewBackgroundFile.Image.Dispose();
					}
					picPreviewBackgroundFile.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
					// The preview shows what EmImage.ResizeImage returns for this bitmap, the
					// picture box's width and height, and DarkGray.
					picPreviewBackgroundFile.Image = EmImage.ResizeImage(aBitmap, picPreviewBackgroundFile.Width, picPreviewBackgroundFile.Height, Color.DarkGray, true);
					// The state handler runs only after a successful load, never on cancel or
					// failure.
					P1StateChanged(sender, eventArgs);
				}
				else
				{
					document.ShowMessage("DEImageLoadFailure", MessageBoxIcon.Information, MessageBoxButtons.OK);
				}
			}
		}

        /// Used to allow or disallow thumbnail(s) on the current page.
		///<remarks>This event is the function which handles the 'Thumbnail_CheckedChanged' event.</remarks>
		///<param name="evtArgs">Event arguments</param> 
		private void Thumbnail_CheckedChanged(object sender, System.EventArgs evtArgs)
		{
			// The thumbnail settings group is enabled exactly when the checkbox is checked.
			this.grpThumbnail.Enabled = this.chkThumbnail.Checked;
			P3StateChanged(sender, evtArgs);

		}

		///<remarks>This event is the function which handles the 'chkThumbnailFrame.CheckedChanged' event.</remarks>
		///<param name="evtArgs">Event arguments</param> 
		private void ThumbnailFrm_CheckedChanged(object sender, System.EventArgs evtArgs)
		{
			// The frame settings group follows the frame checkbox in the same way.
			grpThumbnailFrame.Enabled = this.chkThumbnailFrame.Checked;
			P3StateChanged(sender, evtArgs);
		}

		///<remarks>This event is the function which handles the 'rdoTNSizeLarge.CheckedChanged' event.</remarks>
		///<param name="evtArgs">Event arguments</param> 
		private void LargeSizeRadioBtn_CheckedChanged(object sender, System.EventArgs evtArgs)
		{
			if (this.rdoTNSizeLarge.Checked)
			{
				// tnSizeChanged is true while the spinners are set. Each assignment raises
				// ThumbnailSize_ValueChanged, which would otherwise uncheck every size radio
				// button, including this one.
				tnSizeChanged = true;
				this.spnThumbnailWidth.Value = 240;
                // NTSC gives 240×160 (3:2) and other video types give 240×192 (5:4).
                this.spnThumbnailHeight.Value = ((document.TemplateVideoType == EmTemplateVideoType.NTSC) ? 160 : 192);
				tnSizeChanged = false;
			}
			// This runs whether the radio button gained or lost its check, because CheckedChanged
			// fires on both buttons when the selection moves.
			P3StateChanged(sender, evtArgs);
		}
		
		///<remarks>This event is the function which handles the 'rdoTNSizeMedium.CheckedChanged' event.</remarks>
		///<param name="evtArgs">Event arguments</param> 
		private void MediumSizeRadioBtn_CheckedChanged(object sender, System.EventArgs evtArgs)
		{
			if (this.rdoTNSizeMedium.Checked)
			{
				tnSizeChanged = true;
				// Medium is 150×100 for NTSC and 160×128 otherwise.
				this.spnThumbnailWidth.Value = (document.TemplateVideoType == EmTemplateVideoType.NTSC ? 150 : 160);
				this.spnThumbnailHeight.Value = (document.TemplateVideoType == EmTemplateVideoType.NTSC ? 100 : 128);
				tnSizeChanged = false;
			}
			P3StateChanged(sender, evtArgs);
		}

		///<remarks>This event is the function which handles the 'rdoTNSizeSmall.CheckedChanged' event.</remarks>
		///<param name="evtArgs">Event arguments</param> 
		private void SmallSizeRadioBtn_CheckedChanged(object sender, System.EventArgs evtArgs)
		{
			if (this.rdoTNSizeSmall.Checked)
			{
				tnSizeChanged = true;
				// Small is 75×50 for NTSC and 80×64 otherwise, half of the medium sizes.
				this.spnThumbnailWidth.Value = (document.TemplateVideoType == EmTemplateVideoType.NTSC ? 75 : 80);
				this.spnThumbnailHeight.Value = (document.TemplateVideoType == EmTemplateVideoType.NTSC ? 50 : 64);
				tnSizeChanged = false;
			}
			P3StateChanged(sender, evtArgs);
		}

		///<remarks>This event is the function which handles the 'ValueChanged()' events for the 'spnThumbnailWidth' and 'spnThumbnailHeight' controls.</remarks>
		///<param name="evtArgs">Event arguments</param> 
		private void ThumbnailSize_ValueChanged (object sender, System.EventArgs evtArgs)
		{
			// A width or height typed by the user matches no preset, so all three size radio
			// buttons are cleared.
			if (!tnSizeChanged)
			{
				this.rdoTNSizeLarge.Checked = false;
				this.rdoTNSizeMedium.Checked = false;
				this.rdoTNSizeSmall.Checked = false;
			}

			P3StateChanged(sender, evtArgs);
		}

		///<remarks>This event is the function which handles the 'chkChapterText.CheckedChanged' event.</remarks>
		///<param name="evtArgs">Event arguments</param> 
		private void ChapterTxt_CheckedChanged(object sender, System.EventArgs evtArgs)
		{
			// The chapter text group follows the checkbox.
			this.grpChapterText.Enabled = this.chkChapterText.Checked;
			if (this.chkChapterText.Checked)
			{
				// When chapter text is re-enabled, the background-image handler runs again so its
				// preview is restored from the file named in the text box.
				ChapterTxtBgImg_CheckedChanged(sender, evtArgs);
			}
			else
			{
				// When chapter text is turned off, the text background preview is disposed and
				// cleared, but the file name in the text box is kept.
				if (picPreviewTextBgImg.Image != null)
				{
					picPreviewTextBgImg.Image.Dispose();
				}
				picPreviewTextBgImg.Image = null;
			}
			P4StateChanged(sender, evtArgs);
		}
		
		///<remarks>This event is the function which handles the 'chkTextBgImg.CheckedChanged' event.</remarks>
		///<param name="evtArgs">Event arguments</param> 
		private void ChapterTxtBgImg_CheckedChanged(object sender, System.EventArgs evtArgs)
		{
			grpTextBgImg.Enabled = this.chkTextBgImg.Checked;
			if (chkTextBgImg.Checked)
			{
				// The image loads only when a file is named and no preview is shown yet, so
				// repeated toggles do not reload an image already on screen.
				if ((this.txtTextBgImgFile.Text != "") && (picPreviewTextBgImg.Image == null))
				{
					Bitmap aBitmap = LoadImage(txtTextBgImgFile.Text);
					if (aBitmap != null)
					{
						// If the load fails here, no message is shown and the preview stays empty.
						picPreviewTextBgImg.Image = EmImage.ResizeImage(aBitmap, picPreviewTextBgImg.Width, picPreviewTextBgImg.Height, Color.DarkGray, true);
					}
				}
			}
			else
			{
				if (picPreviewTextBgImg.Image != null)
				{
					picPreviewTextBgImg.Image.Dispose();
				}
				picPreviewTextBgImg.Image = null;
			}
			P4StateChanged(sender, evtArgs);
		}
		
		///<remarks>This event is the function which handles the 'Clicked' event for the 'ChapterTxtBgImgBrowseBtn' control.
		///<para>Allows the user to select an image from the filesystem.</para></remarks>
		///<param name="evtArgs">Event arguments that were passed.</param> 
		private void ChapterTxtBgImgBrowseBtn_Clicked(object sender, System.EventArgs evtArgs)
		{
			// This uses the same browse pattern as the page background, but starts in
			// TextBackgroundFolder.
			DirectoryInfo directory = new DirectoryInfo(this.document.TextBackgroundFolder);
			if (directory.Exists)
			{
				openFileDialog.InitialDirectory = this.document.TextBackgroundFolder;
				openFileDialog.FileName = null;
			}
			
			if (openFileDialog.ShowDialog() == DialogResult.OK)
			{
				Bitmap aBitmap = LoadImage(openFileDialog.FileName);
				if (aBitmap != null)
				{
					// The file name is stored only after the image loads successfully.
					this.txtTextBgImgFile.Text = openFileDialog.FileName;
					if (picPreviewTextBgImg.Image != null)
					{
						picPreviewTextBgImg.Image.Dispose();
					}
					picPreviewTextBgImg.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
					picPreviewTextBgImg.Image = EmImage.ResizeImage(aBitmap, picPreviewTextBgImg.Width, picPreviewTextBgImg.Height, Color.DarkGray, true);
					P4StateChanged(sender, evtArgs);
				}
				else
				{
					document.ShowMessage("DEImageLoadFailure", MessageBoxIcon.Information, MessageBoxButtons.OK);
				}
			}
		}
		
		///<remarks>This event is the function which handles the 'chkChpBtnHLFrm.CheckedChanged' event.</remarks>
		///<param name="evtArgs">Event arguments</param> 
		private void HiLightFrm_CheckedChanged(object sender, System.EventArgs evtArgs)
		{
			// The thickness spinner is enabled only while the highlight frame is checked.
			spnChpBtnHLFrmThickness.Enabled = chkChpBtnHLFrm.Checked;
			P5StateChanged(sender, evtArgs);
		}
		
		///<remarks>This event is the function which handles the 'chkChpBtnHLImg.CheckedChanged' event.</remarks>
		///<param name="evtArgs">Event arguments</param> 
		private void HiLightImg_CheckedChanged(object sender, System.EventArgs evtArgs)
		{
			grpUseSpecHLImg.Enabled = chkChpBtnHLImg.Checked;
			if (chkChpBtnHLImg.Checked)
			{
				// A preview is built only when the load returned a bitmap, the file name is not
				// empty, and no preview is shown yet.
				Bitmap aBitmap = LoadImage(txtChpBtnHLImgFile.Text);
				if ((aBitmap != null) && (this.txtChpBtnHLImgFile.Text != "") && (this.picPreviewChpBtnHLImg.Image == null))
				{
					this.picPreviewChpBtnHLImg.Image = EmImage.ResizeImage(aBitmap, picPreviewChpBtnHLImg.Width, picPreviewChpBtnHLImg.Height, Color.DarkGray, true);
				}
				else if (aBitmap != null)
				{
					aBitmap.Dispose();
				}
			}
			else
			{
				if (picPreviewChpBtnHLImg.Image != null)
				{
					picPreviewChpBtnHLImg.Image.Dispose();
				}
				this.picPreviewChpBtnHLImg.Image = null;
			}
			P5StateChanged(sender, evtArgs);
		}

		///<remarks>This event is the function which handles the 'Clicked' event for the 'HiLightImgBrowseBtn' control.
		///<para>Allows the user to select an image from the filesystem.</para></remarks>
		///<param name="evtArgs">Event arguments that were passed.</param> 
		private void HiLightImgBrowseBtn_Clicked(object sender, System.EventArgs evtArgs)
		{
			// This uses the same browse pattern, starting in PlaybackButtonsHighlightFolder, and
			// also checks the pixel format.
			DirectoryInfo directory = new DirectoryInfo(this.document.PlaybackButtonsHighlightFolder);
			if (directory.Exists)
			{
				openFileDialog.InitialDirectory = this.document.PlaybackButtonsHighlightFolder;
				openFileDialog.FileName = null;
			}
			
			if (openFileDialog.ShowDialog() == DialogResult.OK)
			{
				Bitmap aBitmap = LoadImage(openFileDialog.FileName);
				if (aBitmap != null)
				{
			    	// Only 1 bit per pixel indexed images can be used as highlights.
			    	if (aBitmap.PixelFormat == PixelFormat.Format1bppIndexed)
			    	{
						// Only a 1bpp indexed bitmap reaches here, so the stored file name always
						// refers to an image in that format.
						this.txtChpBtnHLImgFile.Text = openFileDialog.FileName;
						if (picPreviewChpBtnHLImg.Image != null)
						{
							picPreviewChpBtnHLImg.Image.Dispose();
						}
						picPreviewChpBtnHLImg.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
						picPreviewChpBtnHLImg.Image = EmImage.ResizeImage(aBitmap, picPreviewChpBtnHLImg.Width, picPreviewChpBtnHLImg.Height, Color.DarkGray, true);
						P5StateChanged(sender, evtArgs);
			    	}
			    	else
			    	{
						document.ShowMessage("DENavBtnHLImgFormatError", MessageBoxIcon.Information, MessageBoxButtons.OK);
						// A rejected bitmap is disposed here because it is not handed to the
						// preview.
						aBitmap.Dispose();
					}
				}
				else
				{
					document.ShowMessage("DEImageLoadFailure", MessageBoxIcon.Information, MessageBoxButtons.OK);
				}
			}
		}
		
        /// <remarks>This event is the function which handles the 'ValueChanged()' event for the 'cmbChpBtnID' control.</remarks>
        /// <param name="evtArgs">Event arguments</param> 
        private void ChapterBtnId_ValueChanged(object sender, System.EventArgs evtArgs)
        {
            // DEChapterButtons is indexed in step with the combo items, so the selected index
            // picks the button directly.
            EmChapterButton Btn = (EmChapterButton)DEChapterButtons[cmbChpBtnID.SelectedIndex];
            // The selection is saved in ChpBtnComboIndex.
            ChpBtnComboIndex = cmbChpBtnID.SelectedIndex;
            // The chapter position handlers do not check this flag. They write back what is loaded
            // here: thumbnail values are stored as read, and text offsets are turned back into
            // absolute positions by adding the same thumbnail position.
            buttonIdChange = true;
            // NumericUpDown.Value throws ArgumentException for a value outside Minimum..Maximum.
            // The exception is caught, the remaining spinners are left as they were, and the
            // selection is still raised.
            try
            {
                // set Thumbnail position values
                if (EmChapterButton.ThumbnailAttribute.Visible)
                {
                    spnThumbnailPosX.Value = Btn.ThumbnailPosition.X;
                    spnThumbnailPosY.Value = Btn.ThumbnailPosition.Y;
                }
				// set Text position values
                if (EmChapterButton.ThumbnailAttribute.Visible && EmChapterButton.TextAttribute.Visible)
                {
                    // With the thumbnail shown, the spinners hold the text offset from the
                    // thumbnail. For example, thumbnail (100,50) and text (130,90) give 30 and 40.
                    spnChpTextPosX.Value = Btn.TextPosition.X - Btn.ThumbnailPosition.X;
                    spnChpTextPosY.Value = Btn.TextPosition.Y - Btn.ThumbnailPosition.Y;
                }
                else if(EmChapterButton.TextAttribute.Visible)
                {
                    // Without a thumbnail, the spinners hold the absolute text position.
                    spnChpTextPosX.Value = Btn.TextPosition.X;
                    spnChpTextPosY.Value = Btn.TextPosition.Y;
                }
            }
            catch (ArgumentException) { }
            // The selection change is raised after the spinners are loaded, whether or not loading
            // succeeded.
            RaiseSelectionChanged(Btn.ObjectID, SelectionType.Button);
            // Focus returns to the combo only when tabValuesModified is set.
            if (tabValuesModified)
	            cmbChpBtnID.Focus();
            // The flag is cleared on every path, because the catch above swallows the only
            // exception it expects.
            buttonIdChange = false;
        }

		///<remarks>This event is the function which handles the 'ValueChanged()' event for the 'spnThumbnailPosX' control.</remarks>
		///<param name="evtArgs">Event arguments</param> 
		private void ThumbnailPosX_ValueChanged(object sender, System.EventArgs evtArgs)
        {
            // The spinner value is written straight to the button selected in the combo, with no
            // buttonIdChange check.
            EmChapterButton Btn = (EmChapterButton)DEChapterButtons[cmbChpBtnID.SelectedIndex];
			Btn.ThumbnailPosition.X = (int)spnThumbnailPosX.Value;
		}

		///<remarks>This event is the function which handles the 'ValueChanged()' event for the 'spnThumbnailPosY' control.</remarks>
		///<param name="evtArgs">Event arguments</param> 
		private void ThumbnialPosY_ValueChanged(object sender, System.EventArgs evtArgs)
		{
			EmChapterButton Btn = (EmChapterButton)DEChapterButtons[cmbChpBtnID.SelectedIndex];
			Btn.ThumbnailPosition.Y = (int)spnThumbnailPosY.Value;
		}

		///<remarks>This event is the function which handles the 'ValueChanged()' event for the 'spnChpTextPosX' control.</remarks>
		///<param name="evtArgs">Event arguments</param> 
		private void TextPosX_ValueChanged(object sender, System.EventArgs evtArgs)
		{
			// With the thumbnail shown, the spinner holds an offset. For example, offset 30 with
			// thumbnail X 100 stores 130.
			EmChapterButton Btn = (EmChapterButton)DEChapterButtons[cmbChpBtnID.SelectedIndex];
            if (EmChapterButton.ThumbnailAttribute.Visible)
            {
                int value = (int)spnChpTextPosX.Value + Btn.ThumbnailPosition.X;
                Btn.TextPosition.X = value;
            }
            else
                ((EmChapterButton)DEChapterButtons[cmbChpBtnID.SelectedIndex]).TextPosition.X = (int)spnChpTextPosX.Value;
		}

		///<remarks>This event is the function which handles the 'ValueChanged()' event for the 'spnChpTextPosY' control.</remarks>
		///<param name="evtArgs">Event arguments</param> 
		private void TextPosY_ValueChanged(object sender, System.EventArgs evtArgs)
		{
			// This works like TextPosX_ValueChanged for the Y axis, adding the thumbnail Y when
			// the thumbnail is shown.
			EmChapterButton Btn = (EmChapterButton)DEChapterButtons[cmbChpBtnID.SelectedIndex];
            if (EmChapterButton.ThumbnailAttribute.Visible)
            {
                int value = (int)spnChpTextPosY.Value + Btn.ThumbnailPosition.Y;
                Btn.TextPosition.Y = value;
            }
            else
                Btn.TextPosition.Y = (int)spnChpTextPosY.Value;
		}

		///<summary>Setup controls based on the button type chosen by the user.</summary>
		private void UpdateNavigationButtonSettings()
		{
			// raiseSelectionChanged stays false for the whole rebuild and reselection, and is set
			// back to true at the end.
			raiseSelectionChanged = false;
			if (chkPageControl.Checked)
			{
                // Default page-control positions are applied only the first time. Later toggles
                // keep any positions the user has edited.
                if (!setPageCtrlPosition)
                {
                    SetPageControlButtonPositon();
                    setPageCtrlPosition = true;
                }
 
                // The combos are rebuilt only when empty or after the page-jump count changed, so
                // a toggle does not reset a selection.
                if (cmbNavBtnID.Items.Count == 0 || totalPageJumpBtnsChanged)
                {
                    cmbNavBtnID.Items.Clear();
                    cmbSelNavBtnGrpType.Items.Clear();
                    cmbSelNavBtnType.Items.Clear();
                    // The base entries always come first, so indexes 0 and 1 of the ID and type
                    // combos stay the two base buttons.
                    cmbNavBtnID.Items.Add(NavBtnNames[0]);
                    cmbNavBtnID.Items.Add(NavBtnNames[1]);
                    cmbSelNavBtnGrpType.Items.Add(NavBtnGroupNames[0]);
                    cmbSelNavBtnType.Items.Add(NavBtnNames[0]);
                    cmbSelNavBtnType.Items.Add(NavBtnNames[1]);
                    if (chkPageGrpControl.Checked)
                    {
                        // The group entries are appended after the base items by the group
                        // handler. Its checked branch does not call back into this method, so
                        // there is no recursion.
                        PageGrpCtrl_CheckedChanged(this, new System.EventArgs());
                    }
                    // If the number of page jump buttons did not change the comboboxes start at the first item,
                    // otherwise try to use the previously stored indexes.
                    if (!totalPageJumpBtnsChanged)
                    {
                        // With an unchanged count, all three combos start at their first item.
                        cmbNavBtnID.SelectedIndex = 0;
                        cmbSelNavBtnGrpType.SelectedIndex = 0;
                        cmbSelNavBtnType.SelectedIndex = 0;
                    }
                    else
                    {
                        // A saved index can exceed the new item count and make the setter throw,
                        // so the catch falls back to index 0.
                        try
                        {
                            cmbNavBtnID.SelectedIndex = NavBtnComboIndex;
                            cmbSelNavBtnGrpType.SelectedIndex = NavBtnGrpTypeComboIndex;
                            cmbSelNavBtnType.SelectedIndex = NavBtnTypeComboIndex;
                        }
                        catch (Exception)
                        {
                            cmbNavBtnID.SelectedIndex = 0;
                            cmbSelNavBtnGrpType.SelectedIndex = 0;
                            cmbSelNavBtnType.SelectedIndex = 0;
                        }
                    }
                    //-If all else fails.
                    if (cmbSelNavBtnType.SelectedIndex < 0)
                    {
                        // A saved index of -1 is accepted without an exception, so the type combo
                        // is forced to 0 here.
                        cmbSelNavBtnType.SelectedIndex = 0;
                    }
                    // The flag is cleared once consumed, so later calls skip the rebuild.
                    totalPageJumpBtnsChanged = false;
                }
			}
			else
			{
				// When page control is off, both navigation button previews are disposed and
				// cleared.
				if (picPreviewNavBtnImg.Image != null)
				{
    				picPreviewNavBtnImg.Image.Dispose();
				}
				picPreviewNavBtnImg.Image = null;
								
				if (this.picPreviewNavBtnHLImg.Image != null)
				{
    				picPreviewNavBtnHLImg.Image.Dispose();
				}
				picPreviewNavBtnHLImg.Image = null;
			}
			raiseSelectionChanged = true;
		}

        ///<remarks>This event is the function which handles the 'CheckedChanged()' event for the 'chkPageControl' control.</remarks>
		///<param name="evtArgs">Event arguments</param> 
		private void PageCtrl_CheckedChanged(object sender, System.EventArgs evtArgs)
		{
			// The state handler runs before the dependent controls are enabled or disabled.
			P6StateChanged(sender, evtArgs);
			chkPageGrpControl.Enabled = chkPageControl.Checked;
			grpNavBtnPos.Enabled = chkPageControl.Checked;
			grpNavBtnTransparency.Enabled = chkPageControl.Checked;
			grpNavBtnDesign.Enabled = chkPageControl.Checked;
			// The page-jump count controls are enabled only when both page control and page-group
			// control are checked.
			cmbNumPgGrpCtrl.Enabled = chkPageControl.Checked && chkPageGrpControl.Checked;
			lblNumPgJmpBtns.Enabled = chkPageControl.Checked && chkPageGrpControl.Checked;
			if (lstNavBtnDefaultImages.SelectedIndices.Count > 0)
			{
			    // Any selected default image is deselected.
			    lstNavBtnDefaultImages.SelectedItems[0].Selected = false;
            }
			// UpdateNavigationButtonSettings rebuilds or clears the navigation combos to match the
			// new state.
			UpdateNavigationButtonSettings();
			// The selected button type is refreshed only when page control is on.
			if (chkPageControl.Checked) NavBtnType_ValueChanged(sender, evtArgs);
		}

		///<remarks>This event is the function which handles the 'PageGrpCtrl_CheckedChanged()' event for the 'chkPageGrpControl' control.</remarks>
		///<param name="evtArgs">Event arguments</param>
		private void PageGrpCtrl_CheckedChanged(object sender, System.EventArgs evtArgs)
		{
			// The state handler runs first, as in PageCtrl_CheckedChanged.
			P6StateChanged(sender, evtArgs);
			if (chkPageGrpControl.Checked)
			{
				//-Fill combo boxes
				int total = Convert.ToInt32(cmbNumPgGrpCtrl.Text);
				// For a count of 3, entries NavBtnNames[4] 1..3 land at indexes 2..4, then
				// NavBtnNames[2] at 5 and NavBtnNames[3] at 6.
				for (int i = 1; i <= total; i++)
				{
			        cmbNavBtnID.Items.Add(NavBtnNames[4] + " " + i.ToString());
				}
				// The two group entries always follow the page-jump entries. The ID handler maps
				// them to DENavigationButtons 7 and 8.
				cmbNavBtnID.Items.Add(NavBtnNames[2]);
				cmbNavBtnID.Items.Add(NavBtnNames[3]);
				
				// Group type indexes 1 and 2 are added here. The transparency handlers read and
				// write buttons 7 and 8 for index 1, and buttons 2..6 for index 2.
				cmbSelNavBtnGrpType.Items.Add(NavBtnGroupNames[1]);
				cmbSelNavBtnGrpType.Items.Add(NavBtnGroupNames[2]);
				
				cmbSelNavBtnType.Items.Add(NavBtnNames[2]);
				cmbSelNavBtnType.Items.Add(NavBtnNames[3]);
				cmbSelNavBtnType.Items.Add(NavBtnNames[4]);
				cmbSelNavBtnType.Items.Add(NavBtnNames[5]);
                // Default page-group positions are set only the first time the group control is
                // checked.
                if (!setPageGrpCtrlPosition)
                {
                    SetPageGroupControlButtonPosition();
                    setPageGrpCtrlPosition = true;
                }
			}
			else
			{
				// All three combos are cleared so UpdateNavigationButtonSettings sees zero items
				// and rebuilds only the base lists.
				cmbNavBtnID.Items.Clear();
				cmbSelNavBtnGrpType.Items.Clear();
				cmbSelNavBtnType.Items.Clear();
				UpdateNavigationButtonSettings();
			}
			// The count controls follow only this checkbox here.
			cmbNumPgGrpCtrl.Enabled = chkPageGrpControl.Checked;
			lblNumPgJmpBtns.Enabled = chkPageGrpControl.Checked;
		}

		///<remarks>This event is the function which handles the 'ValueChanged()' event for the 'cmbNavBtnID' control.</remarks>
		///<param name="evtArgs">Event arguments</param> 
		private void NavBtnIdCombo_ValueChanged(object sender, System.EventArgs evtArgs)
		{
            // Btn stays null when the combo is empty, which also skips raising the selection
            // below.
            EmNavigationButton Btn = null;
		    // buttonIdChange stops the position handlers from writing back values that are only
		    // being loaded.
		    buttonIdChange = true;
            if (cmbNavBtnID.Items.Count > 0)
            {
                // The selection is saved in NavBtnComboIndex so a later rebuild can restore it.
                NavBtnComboIndex = cmbNavBtnID.SelectedIndex;
                // Indexes below 2 plus the count map directly. For a count of 3, index 4 gives
                // DENavigationButtons[4], NavBtnNames[2] at index 5 gives [7], and index 6 gives
                // [8].
                if (!chkPageGrpControl.Checked || (cmbNavBtnID.SelectedIndex < (2 + Convert.ToInt32(cmbNumPgGrpCtrl.Text))))
                {
                    Btn = (EmNavigationButton)DENavigationButtons[cmbNavBtnID.SelectedIndex];
                }
                else if(cmbNavBtnID.Text == NavBtnNames[2])
                {
                    Btn = (EmNavigationButton)DENavigationButtons[7];
                }
                else
                {
                    Btn = (EmNavigationButton)DENavigationButtons[8];
                }
                // Out-of-range values throw ArgumentException, which is caught so the selection is
                // still processed.
                try // to set the position values
                {
                    spnNavBtnPosX.Value = Btn.Position.X;
                    spnNavBtnPosY.Value = Btn.Position.Y;
                }
                catch (ArgumentException) { }
            }
            else
            {
                // With no entries, both position spinners are set to 3.
                spnNavBtnPosX.Value = 3;
                spnNavBtnPosY.Value = 3;
            }
			// The loop only checks that a document button has the same Type as Btn, and raises the
			// selection once for the first match.
			foreach (EmNavigationButton itm in document.NavigationButtons)
			{
				if (Btn != null && itm.Type == Btn.Type)
				{
					RaiseSelectionChanged(Btn.ObjectID, SelectionType.Button);
					if (tabValuesModified)
						cmbNavBtnID.Focus();
					break;
				}
			}
            // The flag is cleared on every path.
            buttonIdChange = false;
		}

		/// <summary>
		/// The spinner value is written to the button mapped from the ID combo, using the same
		/// index scheme as NavBtnIdCombo_ValueChanged.
		/// </summary>
		private void NavBtnPositionX_ValueChanged(object sender, System.EventArgs evtArgs)
        {
            bool found = false;
            // Nothing is written while NavBtnIdCombo_ValueChanged is loading the spinners.
            if (!buttonIdChange)
            {
                // Indexes 0 and 1 are written directly and return early.
                switch (cmbNavBtnID.SelectedIndex)
                {
                    case 0:
                        (((EmNavigationButton)DENavigationButtons[0]).Position).X = (int)spnNavBtnPosX.Value;
                        found = true; break;
                    case 1:
                        (((EmNavigationButton)DENavigationButtons[1]).Position).X = (int)spnNavBtnPosX.Value;
                        found = true; break;
                }
                if (found)
                    return;
				
				// Enabled follows chkPageControl.Checked, as set in PageCtrl_CheckedChanged, not
				// whether the group checkbox is checked.
				if (chkPageGrpControl.Enabled)
				{
                    int pages = Convert.ToInt32(cmbNumPgGrpCtrl.Text);
                    int total = 2 + pages;
                    // The loop searches the page-jump range 2..total-1. A match writes to the same
                    // index in DENavigationButtons.
                    for (int i = 2; i < total; i++)
                    {
                        if (cmbNavBtnID.SelectedIndex == i)
                        {
                            (((EmNavigationButton)DENavigationButtons[i]).Position).X = (int)spnNavBtnPosX.Value;
                            found = true;
                            break;
                        }
                    }
                    if (!found)
                    {
                        // Past the page-jump range, the entry text decides between group button 7
                        // and 8.
                        if (cmbNavBtnID.Text == NavBtnNames[2])
                            (((EmNavigationButton)DENavigationButtons[7]).Position).X = (int)spnNavBtnPosX.Value;
                        else
                            (((EmNavigationButton)DENavigationButtons[8]).Position).X = (int)spnNavBtnPosX.Value;
                    }
				}
            }
        }

		///<remarks>This event is the function which handles the 'ValueChanged()' event for the 'spnNavBtnPosY' control.</remarks>
		///<param name="evtArgs">Event arguments</param> 
		private void NavBtnPositionY_ValueChanged(object sender, System.EventArgs evtArgs)
        {
            // Nothing is written while a button's values are being loaded.
            if (!buttonIdChange)
            {
                bool found = false;
                switch (cmbNavBtnID.SelectedIndex)
                {
                    case 0:
                        (((EmNavigationButton)DENavigationButtons[0]).Position).Y = (int)spnNavBtnPosY.Value;
                        found = true; break;
                    case 1:
                        (((EmNavigationButton)DENavigationButtons[1]).Position).Y = (int)spnNavBtnPosY.Value;
                        found = true; break;
                }
                if (found)
                    return;
				
				if (chkPageGrpControl.Enabled)
				{
                    int pages = Convert.ToInt32(cmbNumPgGrpCtrl.Text);
                    int total = 2 + pages;
                    for (int i = 2; i < total; i++)
                    {
                        if (cmbNavBtnID.SelectedIndex == i)
                        {
                            (((EmNavigationButton)DENavigationButtons[i]).Position).Y = (int)spnNavBtnPosY.Value;
                            found = true;
                            break;
                        }
                    }
                    if (!found)
                    {
                        // The index equal to total is the first entry after the page jumps, filled
                        // with NavBtnNames[2], so it maps to button 7 just as the X handler's text
                        // check does. For a count of 3, index 5 gives [7] and index 6 gives [8].
                        if (cmbNavBtnID.SelectedIndex == total)
                            (((EmNavigationButton)DENavigationButtons[7]).Position).Y = (int)spnNavBtnPosY.Value;
                        else
                            (((EmNavigationButton)DENavigationButtons[8]).Position).Y = (int)spnNavBtnPosY.Value;
                    }
                }
            }
        }
		/// <summary>
		/// One representative button per group supplies the shown transparency: group 0 uses [0],
		/// group 1 uses [7], and group 2 uses [2].
		/// </summary>
		private void NavBtnTypeTrans_ValueChanged(object sender, System.EventArgs evtArgs)
		{
			// The selection is saved in NavBtnGrpTypeComboIndex for later restoration.
			NavBtnGrpTypeComboIndex = cmbSelNavBtnGrpType.SelectedIndex;
			// The flag stops NavBtnTransparency_ValueChanged from writing the loaded value back to
			// the whole group.
			buttonIdChange = true;
			switch (cmbSelNavBtnGrpType.SelectedIndex)
			{
				case 0:
					spnNavBtnTransparency.Value = ((EmNavigationButton)DENavigationButtons[0]).Transparency;
					break;
				case 1:
					spnNavBtnTransparency.Value = ((EmNavigationButton)DENavigationButtons[7]).Transparency;
					break;
				case 2:
					spnNavBtnTransparency.Value = ((EmNavigationButton)DENavigationButtons[2]).Transparency;
					break;
			}
			buttonIdChange = false;
		}
		
		///<remarks>This event is the function which handles the 'ValueChanged()' event for the 'spnNavBtnTransparency' control.</remarks>
		///<param name="evtArgs">Event arguments</param> 
		private void NavBtnTransparency_ValueChanged(object sender, System.EventArgs evtArgs)
		{
			// Writes happen only on user edits, not while NavBtnTypeTrans_ValueChanged is loading
			// a value.
			if (!buttonIdChange)
			{
				switch (cmbSelNavBtnGrpType.SelectedIndex)
				{
					// Group 0 sets both base buttons, 0 and 1.
					case 0:
						((EmNavigationButton)DENavigationButtons[0]).Transparency = (int)spnNavBtnTransparency.Value;
						((EmNavigationButton)DENavigationButtons[1]).Transparency = (int)spnNavBtnTransparency.Value;
						break;
					// Group 1 sets both group buttons, 7 and 8.
					case 1:
						((EmNavigationButton)DENavigationButtons[7]).Transparency = (int)spnNavBtnTransparency.Value;
						((EmNavigationButton)DENavigationButtons[8]).Transparency = (int)spnNavBtnTransparency.Value;
						break;
					case 2:
					    // Group 2 sets all five slots 2..6, whatever the selected page-jump count
					    // is.
					    for (int i=2; i<7; i++)
					    {
							((EmNavigationButton)DENavigationButtons[i]).Transparency = (int)spnNavBtnTransparency.Value;
					    }
					    break;
			    }
			}
        }

        /// <summary>
        /// Called when the total group pages combo box value changes. Will update the current number of page group buttons.
        /// </summary>
        private void TotalPageJumpBtns_ValueChanged(object sender, System.EventArgs evtArgs)
        {
            // The state handler runs before any button is moved.
            P6StateChanged(sender, evtArgs);
            // btnDif is positive only when the count was raised. For example, going from 2 to 4
            // gives 2. A lower count moves no buttons.
            int btnDif = Convert.ToInt32(cmbNumPgGrpCtrl.Text) - document.TotalPageJumpButtons;
            // New buttons must fit inside the full screen or the safety zone, whichever the
            // document uses.
            Rectangle aRec = document.UseFullScreen ? document.GetScreenRectangle() : document.SafetyZoneRectangle();

            if (btnDif > 0)
            {
                // idx starts at the last existing page-jump slot. For a count of 2 it is 3, and
                // after the post-increment the new buttons fill [4] and [5].
                int idx = 2 + document.TotalPageJumpButtons - 1;
                EmNavigationButton Btn = (EmNavigationButton)DENavigationButtons[idx++];
                // pt is a Point value and advances with each placed button, so every new button is
                // placed relative to the one before it.
                System.Drawing.Point pt = Btn.Position;
                int x = 0;
                int y = 0;

                for (int j = 0; j < btnDif; j++)
                {
                    // The first try is down-left by NavBtnMinSize. It needs x to stay at or beyond
                    // Left and the button's bottom, allowing NavBtnMaxSize, to stay within Bottom.
                    x = pt.X - NavBtnMinSize;
                    y = pt.Y + NavBtnMinSize;

                    if (x >= aRec.Left && (y + NavBtnMaxSize <= aRec.Bottom))
                    {
                        pt.X = x;
                        pt.Y = y;
                        Btn = (EmNavigationButton)DENavigationButtons[idx++];
                        Btn.Position = pt;
                    }
                    else
                    {
                        // The second try is down-right, which also needs room for NavBtnMaxSize
                        // before Right.
                        x = pt.X + NavBtnMinSize;
                        y = pt.Y + NavBtnMinSize;

                        if (x + NavBtnMaxSize <= aRec.Right && (y + NavBtnMaxSize <= aRec.Bottom))
                        {
                            pt.X = x;
                            pt.Y = y;
                            Btn = (EmNavigationButton)DENavigationButtons[idx++];
                            Btn.Position = pt;
                        }
                        else
                        {
                            // The third try is up-left, which checks only Left and Top.
                            x = pt.X - NavBtnMinSize;
                            y = pt.Y - NavBtnMinSize;

                            if (x >= aRec.Left && y >= aRec.Top)
                            {
                                pt.X = x;
                                pt.Y = y;
                                Btn = (EmNavigationButton)DENavigationButtons[idx++];
                                Btn.Position = pt;
                            }
                            else
                            {
                                // The fourth try is up-right, which checks only x against Right
                                // and y against Top.
                                x = pt.X + NavBtnMinSize;
                                y = pt.Y - NavBtnMinSize;

                                if (x <= aRec.Right && y >= aRec.Top)
                                {
                                    pt.X = x;
                                    pt.Y = y;
                                    Btn = (EmNavigationButton)DENavigationButtons[idx++];
                                    Btn.Position = pt;
                                }
                                else
                                {
                                    // If no diagonal fits, the button goes to the top-left corner
                                    // of the rectangle, and the next button starts from there.
                                    pt.X = aRec.Left;
                                    pt.Y = aRec.Top;
                                    Btn = (EmNavigationButton)DENavigationButtons[idx++];
                                    Btn.Position = pt;
                                }
                            }
                        }
                    }
                }
            }

            // The flag makes UpdateNavigationButtonSettings rebuild the combos and restore the
            // saved indexes. It then clears the flag.
            totalPageJumpBtnsChanged = true;
            UpdateNavigationButtonSettings();
        }
    }
}
