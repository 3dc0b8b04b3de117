/*
 * Refreshes the detailed-edit panel's eight tabs from the shared document and keeps the panel in
 * step with the rest of the editor. UpdateView and OnWizardFinished both end in ResetAll, which
 * runs ResetTab1 to ResetTab8 and then puts back the saved combo selections. OnSelectionChanged
 * switches to the tab that matches what the user picked. Tab_SelectionChanged refuses to leave a
 * tab while tabValuesModified is set. The reset and raiseSelectionChanged flags are raised around
 * these programmatic writes and lowered at the end. Two helpers place the page and page-group
 * navigation buttons, and a third looks for a valid highlight image.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.IO;

namespace DALVITRO.Easymenu {
	public partial class EmDetailedEditView : System.Windows.Forms.UserControl {

		//<------
		// local methods
		//	- CheckHighlightFileName
		//	- SetPageControlButtonPositon
		//	- SetPageGroupControlButtonPosition
		//	- UpdateView
		//	- ResetTabX
		//	- ResetAll
		//	- OnSelectionChanged
		//	- OnWizardFinished
		//	- Tab_SelectionChanged
		//------>
		#region local methods
    private string CheckHighlightFileName(string file) {
      // Stays null unless a candidate is found and passes every image check, so null means there
      // is no usable highlight image.
      string fileName = null;
      // Only the base name of the given file is used. The candidate is always built inside the
      // highlight folder, whatever folder the original file is in. For example, a file named
      // next.png gives the candidate folder\next_highlight.bmp.
      string path = DENavigationButtonHighlightFolder + Path.DirectorySeparatorChar;
      string fileWithoutExt = Path.GetFileNameWithoutExtension(file);
      System.IO.DirectoryInfo dir = new System.IO.DirectoryInfo(DENavigationButtonHighlightFolder);
      // If the highlight folder does not exist, no candidate is tried and null is returned.
      if (true == dir.Exists) {
        // Extensions are tried in a fixed order: bmp, then jpg, then tga. The first file that
        // exists wins, even if it later fails the checks below.
        FileInfo hlFile = new FileInfo(path + fileWithoutExt + "_highlight.bmp");
        if (true == hlFile.Exists) {
          fileName = path + fileWithoutExt + "_highlight.bmp";
        } else {
          hlFile = new FileInfo(path + fileWithoutExt + "_highlight.jpg");
          if (true == hlFile.Exists) {
            fileName = path + fileWithoutExt + "_highlight.jpg";
          } else {
            hlFile = new FileInfo(path + fileWithoutExt + "_highlight.tga");
            if (true == hlFile.Exists) {
              fileName = path + fileWithoutExt + "_highlight.tga";
            }
          }
        }

				// A file that exists is still rejected if it cannot be loaded.
				if (fileName != null) {
					Bitmap loadedBmp = LoadImage(fileName);
					if (loadedBmp == null) {
						fileName = null;
					} else {
            System.Drawing.Imaging.PixelFormat fmt = loadedBmp.PixelFormat;
            // The image is accepted only if it is 1-bit indexed and both its width and height lie
            // between NavBtnMinSize and NavBtnMaxSize inclusive. The loaded bitmap is disposed
            // either way; only the path is kept.
            if ((fmt != System.Drawing.Imaging.PixelFormat.Format1bppIndexed) || (loadedBmp.Size.Width > NavBtnMaxSize) || (loadedBmp.Size.Height > NavBtnMaxSize) || (loadedBmp.Size.Width < NavBtnMinSize) || (loadedBmp.Size.Height < NavBtnMinSize)) { 
              loadedBmp.Dispose();
              fileName = null;
            } else {
              loadedBmp.Dispose();
            }
          }
        }
      }
      return fileName;
    }

    /// <summary>
    /// Places navigation buttons 0 and 1 at opposite ends of the screen, on the axis of the chapter
    /// button layout. The screen is the full screen rectangle or the safety zone, depending on
    /// document.UseFullScreen.
    /// </summary>
    private void SetPageControlButtonPositon() {
      
      // position page control buttons on screen!	
      System.Drawing.Rectangle display = document.UseFullScreen? document.GetScreenRectangle(): document.SafetyZoneRectangle();
     	
      // All positions start at zero, so a chapter layout outside the two cases leaves both buttons
      // at (0,0).
      int xPos1 = 0; int yPos1 = 0; int xPos2 = 0; int yPos2 = 0;

      switch (document.ChpBtnLayout) {
        // Vertical layout: button 0 goes at the top edge and button 1 one NavBtnMaxSize above the
        // bottom edge, both centred across the width.
        case ChapterButtonLayout.Top2Bottom:
        	yPos1 = display.Top;
        	yPos2 = display.Bottom - NavBtnMaxSize;

          // When the navigation layout runs on the same axis, both buttons are pushed inward.
          // Top2Bottom moves the top one by NavBtnMaxSize and the bottom one by NavBtnMinSize;
          // Bottom2Top swaps these two amounts. Any other navigation layout leaves the edge
          // positions as they are.
          switch (document.NavBtnLayout) {
            case NavigationButtonLayout.Top2Bottom:
            	yPos1 = yPos1 + NavBtnMaxSize;
            	yPos2 = yPos2 - NavBtnMinSize;
              break;
            case NavigationButtonLayout.Bottom2Top:
              yPos1 = yPos1 + NavBtnMinSize;
            	yPos2 = yPos2 - NavBtnMaxSize;
              break;
          }
          // Centring uses Width alone, so the result is measured from zero rather than from
          // display.Left.
          xPos1 = (display.Width - NavBtnMaxSize) / 2;
          xPos2 = xPos1;
          break;
        // Horizontal layout mirrors the vertical case: the buttons sit at the left and right
        // edges, centred over the height, and are pushed inward only for Left2Right or Right2Left
        // navigation layouts.
        case ChapterButtonLayout.Left2Right:
          xPos1 = display.Left;
          xPos2 = display.Right - NavBtnMaxSize;

          yPos1 = (display.Height - NavBtnMaxSize) / 2;
          yPos2 = yPos1;

          switch (document.NavBtnLayout) {
            case NavigationButtonLayout.Left2Right:
              xPos1 = xPos1 + NavBtnMaxSize;
              xPos2 = xPos2 - NavBtnMinSize;
              break;
            case NavigationButtonLayout.Right2Left:
              xPos1 = xPos1 + NavBtnMinSize;
              xPos2 = xPos2 - NavBtnMaxSize;
              break;
          }
          break;
      }   

     	((EmNavigationButton) DENavigationButtons[0]).Position.X = xPos1;
     	((EmNavigationButton) DENavigationButtons[0]).Position.Y = yPos1;
     	((EmNavigationButton) DENavigationButtons[1]).Position.X = xPos2;
     	((EmNavigationButton) DENavigationButtons[1]).Position.Y = yPos2;
    }

    /// <summary>
    /// Spaces the page-group buttons evenly along one screen edge. Button 7 goes first, buttons 2
    /// through pageCount+1 come next, and button 8 goes last.
    /// </summary>
    private void SetPageGroupControlButtonPosition() {
      // position page group control position on screen
      System.Drawing.Rectangle display = document.UseFullScreen? document.GetScreenRectangle(): document.SafetyZoneRectangle();

      // The button count is parsed from the combo text, so text that is not a number throws here.
      int pageCount = Convert.ToInt32(cmbNumPgGrpCtrl.Text);
      int step = 0;
      int rowStart = 0;
      int xPos = 0;
      int yPos = 0;
      
      bool horizontalRow = true;


      // step is the spacing: the edge length split into pageCount+2 slots, one for each page
      // button plus the two end buttons. For example, a width of 720 with 4 pages gives a step of
      // 120. Top and bottom layouts run the row across the width; left and right layouts run it
      // down the height.
      switch (document.NavBtnLayout) {
        case NavigationButtonLayout.Top2Bottom:
          step = display.Width / (pageCount + 2);
          rowStart = display.Left;

          yPos = display.Top;
          
          horizontalRow = true;
          break;
        case NavigationButtonLayout.Bottom2Top:
          step = display.Width / (pageCount + 2);
          rowStart = display.Left;

          yPos = display.Bottom - NavBtnMaxSize;

          horizontalRow = true;
          break;
        case NavigationButtonLayout.Left2Right:
          step = display.Height / (pageCount + 2);
          rowStart = display.Top;

          xPos = display.Left;

          horizontalRow = false;
          break;
        case NavigationButtonLayout.Right2Left:
          step = display.Height / (pageCount + 2);
          rowStart = display.Top;

          xPos = display.Right - NavBtnMaxSize;

          horizontalRow = false;
          break;
      }

      // calcuate xpos, ypos
      xPos = horizontalRow? rowStart: xPos;
      yPos = horizontalRow? yPos: rowStart;
      
      ((EmNavigationButton) DENavigationButtons[7]).Position.X = xPos;
      ((EmNavigationButton) DENavigationButtons[7]).Position.Y = yPos;

      // Each page button moves one step further along the row. Continuing the example with a start
      // of 0, buttons 2 to 5 land at 120, 240, 360 and 480, and button 8 lands at 600.
      for (int ctr = 2; ctr < pageCount + 2; ctr++) {
        xPos = horizontalRow? xPos + step: xPos;
        yPos = horizontalRow? yPos: yPos + step;

        ((EmNavigationButton) DENavigationButtons[ctr]).Position.X = xPos;
        ((EmNavigationButton) DENavigationButtons[ctr]).Position.Y = yPos;        
      }

      xPos = horizontalRow? xPos + step: xPos;
      yPos = horizontalRow? yPos: yPos + step;

      ((EmNavigationButton) DENavigationButtons[8]).Position.X = xPos;
      ((EmNavigationButton) DENavigationButtons[8]).Position.Y = yPos;  
    }

		/// <summary>
		/// Any update that comes from neither this view nor Undo reloads every tab from the
		/// document. The argument is cast without a check, so it must be an EmUpdateEventArgs.
		/// </summary>
		public void UpdateView(object sender, EventArgs evtArgs) {
			EmUpdateEventArgs arg = (EmUpdateEventArgs) evtArgs;
			if (arg.ViewId != ViewID.DetailedEdit && arg.ViewId != ViewID.Undo) {
				ResetAll();
			}      
		}

		/// <summary>
		/// Background tab. The Apply and Cancel buttons start disabled, and the modified flag is
		/// cleared once the controls match the document.
		/// </summary>
		private void ResetTab1() {
			reset = true;

			btnDEpg1Apply.Enabled = false;
			btnDEpg1Cancel.Enabled = false;
			
			EmBackgroundAttribute bgAttrib = null;
			// The current page's background is used only when the page number and its mapped index
			// are both in range; otherwise the panel falls back to background 0.
			if (document.CurrentPage < 33 && document.PageIndex[document.CurrentPage] < document.BackgroundImages.Count) {
				bgAttrib = (EmBackgroundAttribute) document.BackgroundImages[document.PageIndex[document.CurrentPage]];
				} 
			else {
				bgAttrib = (EmBackgroundAttribute) document.BackgroundImages[0];
				}

			// The preview is reloaded only when the file name differs from the one already shown
			// and is not empty, which avoids reloading the same image on every reset. A failed
			// load shows a message and keeps the old name and preview.
			if ((bgAttrib.ImageFile != txtBackgroundFileName.Text)&& (bgAttrib.ImageFile != null) && (bgAttrib.ImageFile != ""))	{ 
				picPreviewBackgroundFile.SizeMode = PictureBoxSizeMode.StretchImage;
				Bitmap loadedBmp = LoadImage(bgAttrib.ImageFile);
				if (loadedBmp != null) {
					txtBackgroundFileName.Text = bgAttrib.ImageFile;
					if (picPreviewBackgroundFile.Image != null) {
						picPreviewBackgroundFile.Image.Dispose();
						}
					picPreviewBackgroundFile.Image = EmImage.ResizeImage(loadedBmp, picPreviewBackgroundFile.Width, picPreviewBackgroundFile.Height, System.Drawing.Color.DarkGray, true);
					}
				else {
					document.ShowMessage("DEImageLoadFailure", MessageBoxIcon.Information, MessageBoxButtons.OK);
					}
				}

    	switch (bgAttrib.Layout) {
      	case ImageLayout.TopLeft:
        	rdoBgLayoutTopLeft.Checked = true;
        	break;
      	case ImageLayout.Center:
      		rdoBgLayoutCenter.Checked = true;
        	break;
      	case ImageLayout.Fit:
        	rdoBgLayoutFit.Checked = true;
        	break;
    		}
    		
			reset = false;
			tabValuesModified = false;
      }
      
    /// <summary>
    /// Layout tab: mirrors the navigation and chapter button layouts and the button count, rows and
    /// columns into the controls.
    /// </summary>
    private void ResetTab2() {
      reset = true;

      btnDEpg2Apply.Enabled = false;
      btnDEpg2Cancel.Enabled = false;
      
    	switch (document.NavBtnLayout) {
      	case NavigationButtonLayout.Top2Bottom:
      			rdoNavBtnLayoutTop2Btm.Checked = true;
      			break;
      	case NavigationButtonLayout.Bottom2Top:
      			rdoNavBtnLayoutBtm2Top.Checked = true;
      			break;
      	case NavigationButtonLayout.Left2Right:
      			rdoNavBtnLayoutLeft2Right.Checked = true;
      			break;
      	case NavigationButtonLayout.Right2Left:
      			rdoNavBtnLayoutRight2Left.Checked = true;
      			break;
      	}

      // Values, not Text: on Mono a Text set right after a clamped one leaves Value as it was.
      // Rows and columns first, as their change sets the total to rows x columns.
      spnNumChpBtnRows.Value = Math.Max(document.ChapterButtonRows, spnNumChpBtnRows.Minimum);
      spnNumChpBtnCols.Value = Math.Max(document.ChapterButtonColumns, spnNumChpBtnCols.Minimum);
      spnNumChpBtnsPerPg.Value = Math.Max(document.TotalChapterButtons, spnNumChpBtnsPerPg.Minimum);

    	switch (document.ChpBtnLayout) {
    		case ChapterButtonLayout.Top2Bottom:
      			rdoChpBtnLayoutTop2Btm.Checked = true;
      			break;
    		case ChapterButtonLayout.Left2Right:
      			rdoChpBtnLayoutLeft2Right.Checked = true;
      			break;
    		}

      reset = false;
      tabValuesModified = false;
    }

    /// <summary>
    /// Thumbnail tab. The size, frame and transparency controls are filled only while thumbnails
    /// are visible.
    /// </summary>
    private void ResetTab3() {
      reset = true;

      btnDEpg3Apply.Enabled = false;
      btnDEpg3Cancel.Enabled = false;

      chkThumbnail.Checked = EmChapterButton.ThumbnailAttribute.Visible; // thumbnail visible, thumbnail frame visible
      if (true == EmChapterButton.ThumbnailAttribute.Visible) {
        int width = EmChapterButton.ThumbnailAttribute.ThumbnailSize.Width;
        int height = EmChapterButton.ThumbnailAttribute.ThumbnailSize.Height;
        spnThumbnailWidth.Text = width.ToString();
        spnThumbnailHeight.Text = height.ToString();
        // The size radio buttons are picked only on an exact match with a preset for the video
        // type. Any other size leaves all three as they were.
        if (document.TemplateVideoType == VideoType.NTSC) {
          if (width == 240 && height == 160) {
            rdoTNSizeLarge.Checked = true;
            } else if (width == 150 && height == NavBtnMaxSize) {
            rdoTNSizeMedium.Checked = true;
            } else if (width == 75 && height == 50) {
            rdoTNSizeSmall.Checked = true;
          }
          } else {
          if (width == 240 && height == 192) {
            rdoTNSizeLarge.Checked = true;
            } else if (width == 160 && height == 128) {
            rdoTNSizeMedium.Checked = true;
            } else if (width == 80 && height == 64) {
            rdoTNSizeSmall.Checked = true;
          }
        }
        // A frame thickness of 0 means there is no frame. The thickness spinner then shows 1, so
        // that turning the frame on starts from a usable value.
        chkThumbnailFrame.Checked = (EmChapterButton.ThumbnailAttribute.FrameThickness == 0 ? false : true);
        spnTNFrameThickness.Text = (EmChapterButton.ThumbnailAttribute.FrameThickness == 0 ? 1 : EmChapterButton.ThumbnailAttribute.FrameThickness).ToString();
        spnTNFrameTransparency.Text = EmChapterButton.ThumbnailAttribute.FrameTransparency.ToString();
        // The checked-changed handlers are called directly so that dependent controls are enabled
        // to match the values just loaded.
        ThumbnailFrm_CheckedChanged(this, new System.EventArgs());
      }
      Thumbnail_CheckedChanged(this, new System.EventArgs());

      reset = false;
      tabValuesModified = false;
    }
    			
    /// <summary>
    /// Chapter text tab: visibility, characters per row, rows, alignment and the optional text-box
    /// background image.
    /// </summary>
    private void ResetTab4() {
      reset = true;
      
      btnDEpg4Apply.Enabled = false;
      btnDEpg4Cancel.Enabled = false;
      
      chkChapterText.Checked = EmChapterButton.TextAttribute.Visible; // character visible, character background on
      chkTextBgImg.Checked = EmChapterButton.TextAttribute.TextboxVisible;
      cmbNumCharsPerRow.Text = EmChapterButton.TextAttribute.CharsInRow.ToString(); // cbo start
      cmbNumRows.Text = EmChapterButton.TextAttribute.Rows.ToString();
      switch (EmChapterButton.TextAttribute.TextAlign) {
        case (EmTextAttribute.Align.Left):
          rdoTextAlignLeft.Checked = true;
          break;
        case (EmTextAttribute.Align.Center):
          rdoTextAlignCenter.Checked = true;
          break;
        case (EmTextAttribute.Align.Right):
          rdoTextAlignRight.Checked = true;
          break;
      }

      // As on the background tab, the preview reloads only when the stored file name differs from
      // the text box. An empty name clears and disposes the old preview.
      if (true == chkTextBgImg.Checked && txtTextBgImgFile.Text != EmChapterButton.TextAttribute.TextboxBkImageFile) { // character background on, background attributes
        txtTextBgImgFile.Text = EmChapterButton.TextAttribute.TextboxBkImageFile;
        if (txtTextBgImgFile.Text != "") { // character background file specified
          Bitmap loadedBmp = LoadImage(txtTextBgImgFile.Text);
          if (loadedBmp != null) {
						if (picPreviewTextBgImg.Image != null) {
							picPreviewTextBgImg.Image.Dispose();
							}
            picPreviewTextBgImg.SizeMode = PictureBoxSizeMode.StretchImage;
            picPreviewTextBgImg.Image = EmImage.ResizeImage(loadedBmp, picPreviewTextBgImg.Width, picPreviewTextBgImg.Height, Color.DarkGray, true);
						}
					}
				else {
					if (picPreviewTextBgImg.Image != null) {
						picPreviewTextBgImg.Image.Dispose();
						}
					picPreviewTextBgImg.Image = null;
					}
        }
      
      switch (EmChapterButton.TextAttribute.TextboxAlignment) { // background attributes
        case ImageLayout.TopLeft:
          rdoTextBgImgLayoutTopLeft.Checked = true;
          break;
        case ImageLayout.Center:
          rdoTextBgImgLayoutCenter.Checked = true;
          break;
        case ImageLayout.Fit:
          rdoTextBgImgLayoutFit.Checked = true;
          break;
        }

      // The stored text-box offset is shown negated, so an offset of (-10, 4) appears as 10 and
      // -4.
      spnTextBgImgPosX.Text = (-1 * EmChapterButton.TextAttribute.TextboxOffset.X).ToString();
      spnTextBgImgPosY.Text = (-1 * EmChapterButton.TextAttribute.TextboxOffset.Y).ToString();
      spnTextBgImgTransparency.Text = EmChapterButton.TextAttribute.TextboxTransparency.ToString();

      ChapterTxt_CheckedChanged(this, new System.EventArgs());

			reset = false;
			tabValuesModified = false;
		}
		
		/// <summary>
		/// Chapter button tab: button area, highlight frame and image, chapter numbers, and the
		/// list of chapter buttons.
		/// </summary>
		private void ResetTab5() {
			reset = true;
      
      btnDEpg5Apply.Enabled = false;
      btnDEpg5Cancel.Enabled = false;
      
      switch (EmChapterButton.ChapterButtonAttribute.Area) {  // picture button area
        case ButtonArea.ThumbnailOnly:
          rdoPBBtnAreaTN.Checked = true;
          break;
        case ButtonArea.TextOnly:
          rdoPBBtnAreaTxt.Checked = true;
          break;
        case ButtonArea.Both:
          rdoPBBtnAreaBoth.Checked = true;
          break;
        }

      chkChpBtnHLFrm.Checked = EmChapterButton.ChapterButtonAttribute.HLFrameVisible;
      // A highlight frame thickness of 0 is shown as 1 in the spinner, in the same way as the
      // thumbnail frame.
      spnChpBtnHLFrmThickness.Text = (EmChapterButton.ChapterButtonAttribute.HLFrameThickness == 0? 1: EmChapterButton.ChapterButtonAttribute.HLFrameThickness).ToString(); // highlight frame
      
      chkChpBtnHLImg.Checked = EmChapterButton.ChapterButtonAttribute.HLImageVisible; // highlight background on
      
      if ((true == chkChpBtnHLImg.Checked) && (txtChpBtnHLImgFile.Text != EmChapterButton.ChapterButtonAttribute.HLImageFile)) { // highlight background on
        txtChpBtnHLImgFile.Text = EmChapterButton.ChapterButtonAttribute.HLImageFile;
        if (txtChpBtnHLImgFile.Text != "") { // highlight background file specified
          Bitmap loadedBmp = LoadImage(txtChpBtnHLImgFile.Text);
          if (loadedBmp != null) {
            if (picPreviewChpBtnHLImg.Image != null) {
              picPreviewChpBtnHLImg.Image.Dispose();
              }
            picPreviewChpBtnHLImg.Image = EmImage.ResizeImage(loadedBmp, picPreviewChpBtnHLImg.Width, picPreviewChpBtnHLImg.Height, Color.DarkGray, true);
						}
					}
				}
      
      switch (EmChapterButton.ChapterButtonAttribute.HLImageLayout) { // backround attributes
        case ImageLayout.TopLeft:
          rdoHLImgLayoutTopLeft.Checked = true;
          break;
        case ImageLayout.Center:
          rdoHLImgLayoutCenter.Checked = true;
          break;
        case ImageLayout.Fit:
          rdoHLImgLayoutFit.Checked = true;
          break;
        }

			chkChpBtnNumDisp.Checked = EmChapterButton.ChapterButtonAttribute.ChapterNumberVisible;

      // The ID list is rebuilt only when its size no longer matches the number of chapter buttons
      // in the document.
      if (document.ChapterButtons.Count != cmbChpBtnID.Items.Count) {
        cmbChpBtnID.Items.Clear();
        foreach (EmChapterButton chapterBtn in document.ChapterButtons) {
          cmbChpBtnID.Items.Add(document.GetDisplayID(chapterBtn.ObjectID, SelectionType.Button));
          }
        }
      
      // Selection events are held off while the saved index is restored. An index out of range
      // falls back to the first button, or to none while the template has no chapter buttons.
      raiseSelectionChanged = false;
      try {
        cmbChpBtnID.SelectedIndex = ChpBtnComboIndex;
        } catch (Exception) {
        cmbChpBtnID.SelectedIndex = cmbChpBtnID.Items.Count > 0 ? 0 : -1;
        }
        
			FillDEChapterButtons();
			
      HiLightFrm_CheckedChanged(this, new System.EventArgs());
      HiLightImg_CheckedChanged(this, new System.EventArgs());
      if (cmbChpBtnID.SelectedIndex >= 0)
        ChapterBtnId_ValueChanged(this, new System.EventArgs());

      raiseSelectionChanged = true;
			reset = false;
			tabValuesModified = false;
		}        
		
		/// <summary>
		/// Navigation button tab: visibility of page and page-group controls, the group count, and
		/// the selected button and its type.
		/// </summary>
		private void ResetTab6() {
      reset = true;
      // The image list's handle is made here, under reset, rather than when the tab is first
      // shown: Mono raises a selection event for each selected item as it makes the handle.
      _ = lstNavBtnDefaultImages.Handle;
      
		// navigation buttons

      btnDEpg6Apply.Enabled = false;
      btnDEpg6Cancel.Enabled = false;

      FillDENavigationButtons();

      chkPageControl.Checked = document.PageButtonVisible;
      // The combo index is the jump-button count minus two, so a count of 4 selects index 2.
      cmbNumPgGrpCtrl.SelectedIndex = document.TotalPageJumpButtons - 2;
      chkPageGrpControl.Checked = document.PageJumpButtonVisible;
      PageCtrl_CheckedChanged(this, new System.EventArgs());

      raiseSelectionChanged = false;
      
      // Any of the three saved indices may be out of range. The exception is swallowed, and the
      // combos that were already set keep their values.
      try {
      	cmbNavBtnID.SelectedIndex = NavBtnComboIndex;
      	cmbSelNavBtnType.SelectedIndex = NavBtnTypeComboIndex;
      	cmbSelNavBtnGrpType.SelectedIndex = NavBtnGrpTypeComboIndex;
      	} catch (Exception){
      	}
      	
      NavBtnIdCombo_ValueChanged(this, new EventArgs());
      
      raiseSelectionChanged = true;
      
      // Called after raiseSelectionChanged is turned back on, unlike the ID handler above it.
      NavBtnType_ValueChanged(this, new System.EventArgs());

      reset = false;
			tabValuesModified = false;
		}
		
		/// <summary>
		/// Colour tab. The document stores colours as packed ARGB integers, and Color.FromArgb
		/// turns them into panel colours.
		/// </summary>
		private void ResetTab7() {
      reset = true;

      btnDEpg7Apply.Enabled = false;
      btnDEpg7Cancel.Enabled = false;
        
      pnlSelHLColor.BackColor = Color.FromArgb(document.SelectionColor); // highlight frame colors
      pnlExecHLColor.BackColor = Color.FromArgb(document.ExecutionColor);

      // character color
      pnlChpTextNormColor.BackColor = Color.FromArgb(EmChapterButton.TextAttribute.InitialColor);
      pnlChpTextSelColor.BackColor = Color.FromArgb(EmChapterButton.TextAttribute.SelectionColor);
      pnlChpTextExecColor.BackColor = Color.FromArgb(EmChapterButton.TextAttribute.ExecutionColor);

      // character border color
      pnlCharBorderNormColor.BackColor = Color.FromArgb(EmChapterButton.TextAttribute.InitialBorderColor);
      pnlCharBorderSelColor.BackColor = Color.FromArgb(EmChapterButton.TextAttribute.SelectionBorderColor);
      pnlCharBorderExecColor.BackColor = Color.FromArgb(EmChapterButton.TextAttribute.ExecutionBorderColor);

      pnlTNFrmColor.BackColor = Color.FromArgb(EmChapterButton.ThumbnailAttribute.FrameColor); // thumbnail frame
      
      cmbSelHLTransparency.Text = document.SelectionTransparency.ToString();
      cmbExecHLTransparency.Text = document.ExecutionTransparency.ToString();
      
      // A transparency value that matches no combo item leaves SelectedIndex at -1; the first item
      // is then used.
      if (cmbSelHLTransparency.SelectedIndex == -1) {
      	cmbSelHLTransparency.SelectedIndex = 0;
      	}
      if (cmbExecHLTransparency.SelectedIndex == -1) {
      	cmbExecHLTransparency.SelectedIndex = 0;
      	}

    	SetPercentTransparency();
      // Thumbnail frame colours can be edited only when thumbnails are visible and the frame is
      // thicker than zero.
      if (EmChapterButton.ThumbnailAttribute.Visible == true && EmChapterButton.ThumbnailAttribute.FrameThickness > 0) { // thumbnail, thumbnail frame
        grpTNFrmColor.Enabled = true;
        } else {
        grpTNFrmColor.Enabled = false;
        }

			reset = false;
			tabValuesModified = false;
		}

    /// <summary>
    /// Disc info tab: title, author, creation date and memo.
    /// </summary>
    private void ResetTab8() {
      reset = true;
        
      btnDEpg8Apply.Enabled = false;
      btnDEpg8Cancel.Enabled = false;

      txtTitle.Text = document.TitleName;
      txtCreatedBy.Text = document.AuthorName;
      dtpCreatedOn.Value = document.CreatedOn;
      txtMemo.Text = document.Memo;

			reset = false;
			tabValuesModified = false;
		}      

		/// <summary>
		/// Saves the four combo indices first, because the tab resets overwrite them. After all
		/// tabs are rebuilt the indices are put back crosswise, so the chapter combo gets
		/// ChpBtnComboIndex and the navigation combo gets NavBtnComboIndex.
		/// </summary>
		private void ResetAll() {
      int save_chpBtnIndex = NavBtnComboIndex;
      int save_navBtnIndex = ChpBtnComboIndex;
      int save_navBtnTypeIndex = NavBtnTypeComboIndex;
      int save_navBtnGrpTypeIndex = NavBtnGrpTypeComboIndex;
      
      raiseSelectionChanged = false;

      ResetTab1();
			ResetTab2();
			ResetTab3();
			ResetTab4();
			ResetTab5();
			ResetTab6();
      ResetTab7();
      ResetTab8();

			reset = true;
      
      // Only ArgumentOutOfRangeException is caught. The combos set before the failing one keep the
      // saved values, and the rest keep whatever the tab resets left.
      try {
      	
      	cmbChpBtnID.SelectedIndex = save_navBtnIndex;
      	cmbNavBtnID.SelectedIndex = save_chpBtnIndex;
      	cmbSelNavBtnType.SelectedIndex = save_navBtnTypeIndex;
      	cmbSelNavBtnGrpType.SelectedIndex = save_navBtnGrpTypeIndex;
      	} catch (System.ArgumentOutOfRangeException) {
      	}
      	
      // These groups depend on text and thumbnail visibility across several tabs, so they are
      // enabled here, after every tab has been refreshed.
      btnEnterChpTitleTxt.Enabled = EmChapterButton.TextAttribute.Visible;
      grpChpTextPos.Enabled = EmChapterButton.TextAttribute.Visible;
      grpChpTextColor.Enabled = EmChapterButton.TextAttribute.Visible;
      grpTNPosition.Enabled = EmChapterButton.ThumbnailAttribute.Visible; // thumbnail position controls shouldn't be available if no thumbnails exist
      grpTNFrmColor.Enabled = EmChapterButton.ThumbnailAttribute.Visible && EmChapterButton.ThumbnailAttribute.FrameThickness > 0;
      grpPBBtnArea.Enabled = EmChapterButton.ThumbnailAttribute.Visible && EmChapterButton.TextAttribute.Visible;
      // With both thumbnail and text visible, the text position may be negative, for example -716
      // to 716 across. Otherwise it is held at 3 or more. The vertical limit depends on the video
      // type: 476 for NTSC, 572 for other types.
      if (true == EmChapterButton.ThumbnailAttribute.Visible && true == EmChapterButton.TextAttribute.Visible) {
        spnChpTextPosX.Minimum = -716;
        spnChpTextPosX.Maximum = 716;
        spnChpTextPosY.Minimum = document.TemplateVideoType == VideoType.NTSC? -476: -572;
        spnChpTextPosY.Maximum = document.TemplateVideoType == VideoType.NTSC? 476: 572;
        } else {
        spnChpTextPosX.Minimum = 3;
        spnChpTextPosX.Maximum = 716;
        spnChpTextPosY.Minimum = 3;
        spnChpTextPosY.Maximum = document.TemplateVideoType == VideoType.NTSC? 476: 572;
        }

      // The size preset labels show the sizes that ResetTab3 matches for the current video type.
      if (document.TemplateVideoType == VideoType.NTSC) {
        lbl240x180.Text = "240x160";
        lbl160x120.Text = "150x100";
        lbl80x60.Text = "75x50";
        } else {
        lbl240x180.Text = "240x192";
        lbl160x120.Text = "160x128";
        lbl80x60.Text = "80x64";
        }
      
      raiseSelectionChanged = true;
			reset = false;
		}
      
    /// <summary>
    /// Runs after the wizard builds a new document. It clears the remembered combo selections and
    /// starts the panel on the first tab.
    /// </summary>
    public void OnWizardFinished() {
    	NavBtnComboIndex = 0;
    	ChpBtnComboIndex = 0;
    	NavBtnTypeComboIndex = 0;
    	NavBtnGrpTypeComboIndex = 0;
      
      // Page-group positioning is requested only when page buttons and page-jump buttons are both
      // visible. Hiding page buttons clears both requests.
      if (document.PageButtonVisible == true) {
        setPageCtrlPosition = true;
        if (document.PageJumpButtonVisible == true) {
          setPageGrpCtrlPosition = true;
          } else {
          setPageGrpCtrlPosition = false;
        }
        } else {
        setPageCtrlPosition = false;
        setPageGrpCtrlPosition = false;
      }
      
    	if (document.TemplateVideoType == VideoType.NTSC) {
      	spnNavBtnPosY.Maximum = 476;
      	spnThumbnailPosY.Maximum = 476;
      	} else {
      	spnNavBtnPosY.Maximum = 572;
      	spnThumbnailPosY.Maximum = 572;
      	}

      // Clearing these names makes ResetTab4 and ResetTab5 see a difference from the document and
      // reload the previews, unless the stored name is also empty.
      txtChpBtnHLImgFile.Text = "";
      txtTextBgImgFile.Text = "";
    	ResetAll();
    	tabDetailedEdit.SelectedIndex = 0;
			}


    /// <summary>
    /// Follows the user's selection by opening the matching tab and selecting the item in its
    /// combos. The flags stay raised throughout so that the combo changes made here are not treated
    /// as user edits.
    /// </summary>
    public void OnSelectionChanged(object sender, EventArgs evtArgs) {
      EmButton button = null;
      EmSelectionChangedEventArgs arg = (EmSelectionChangedEventArgs) evtArgs;

      raiseSelectionChanged = false;
      reset = true;

      switch (arg.Type) { // change tab accordingly
        case SelectionType.Background: // background
          tabDetailedEdit.SelectedIndex = 0;
          break;
        case SelectionType.Text: // text
          tabDetailedEdit.SelectedIndex = 3;
          break;
        case SelectionType.Thumbnail: // thumbnail
          tabDetailedEdit.SelectedIndex = 2;
          break;
        // A chapter button opens the colour tab when highlighting is enabled, and the chapter
        // button tab otherwise; only the second selects the button by ObjectID minus one. Anything
        // that is not a chapter button is treated as a navigation button.
        case SelectionType.Button: // chapter button - highlight frame, highlight image, navigation button
          button = document.GetButton(arg.ButtonID);
          if (button.GetType() == typeof(EmChapterButton)) {
            if (document.HighlightEnabled == true) {
              tabDetailedEdit.SelectedIndex = 6;
              } else {
              tabDetailedEdit.SelectedIndex = 4;
              try {
                cmbChpBtnID.SelectedIndex = button.ObjectID - 1;
                } catch (Exception) {}
              }
            } else { // navigation 
              tabDetailedEdit.SelectedIndex = 5;
              try {
                // The combo index is the button's place in NavigationButtons. Errors from a
                // missing button or a bad index are ignored.
                int index = document.NavigationButtons.IndexOf(button);
                cmbNavBtnID.SelectedIndex = index;

              	// Maps the button type to the group type combo (0 page, 1 group, 2 jump) and the
              	// type combo. A page jump at list index 2 gets type 5; any other page jump gets
              	// type 4.
              	switch ((button as EmNavigationButton).Type) {
	                case EmNavigationButton.ButtonType.PageBack:
  	                cmbSelNavBtnGrpType.SelectedIndex = 0;
    	              cmbSelNavBtnType.SelectedIndex = 0;
      	            break;
        	        case EmNavigationButton.ButtonType.PageNext:
          	        cmbSelNavBtnGrpType.SelectedIndex = 0;
            	      cmbSelNavBtnType.SelectedIndex = 1;
              	    break;
		              case EmNavigationButton.ButtonType.GroupBack:
  		              cmbSelNavBtnGrpType.SelectedIndex = 1;
    		            cmbSelNavBtnType.SelectedIndex = 2;
      		          break;
        		      case EmNavigationButton.ButtonType.GroupNext:
          		      cmbSelNavBtnGrpType.SelectedIndex = 1;
            		    cmbSelNavBtnType.SelectedIndex = 3;
              		  break;
	                case EmNavigationButton.ButtonType.PageJump:
                    cmbSelNavBtnGrpType.SelectedIndex = 2;
                    cmbSelNavBtnType.SelectedIndex = (index == 2)? 5: 4;
  	                break;
    	            }
      	        } catch (Exception) {}
              }
    			break;
      	}

      raiseSelectionChanged = true;
      reset = false;
      }
      
			
		/// <summary>
		/// Blocks leaving a tab while tabValuesModified is set, by putting the old index back and
		/// pointing the user at that tab's Apply button.
		/// </summary>
		private void Tab_SelectionChanged(object sender, EventArgs evtArgs) {
			bool cancel = false;
			int index = tabDetailedEdit.SelectedIndex;

      // Setting SelectedIndex back raises this handler again. tabSelChangeError makes that nested
      // call only clear the flag, so the message appears once.
      if (tabSelChangeError == false) {
        if (tabValuesModified == true) {
          cancel = true;
          index = tabIndex;
          }

        if (cancel == true) { // cancel selected action, change index
					tabSelChangeError = true;
          tabDetailedEdit.SelectedIndex = index;
					
          document.ShowMessage("DETabValuesModified", MessageBoxIcon.Information, MessageBoxButtons.OK);
					
          switch (tabDetailedEdit.SelectedIndex) {
            case 0:
              btnDEpg1Apply.Focus();
              break;
            case 1:
              btnDEpg2Apply.Focus();
              break;
            case 2:
              btnDEpg3Apply.Focus();
              break;
            case 3:
              btnDEpg4Apply.Focus();
              break;
            case 4:
              btnDEpg5Apply.Focus();
              break;
            case 5:
              btnDEpg6Apply.Focus();
              break;
            case 6:
              btnDEpg7Apply.Focus();
              break;
            case 7:
              btnDEpg8Apply.Focus();
              break;
          	}  
          } else { // accept selected tab
          // A tab switch that goes through refreshes the chapter and navigation button data before
          // those tabs are shown.
          if (tabDetailedEdit.SelectedIndex == 4) {
            FillDEChapterButtons();
            } else if (tabDetailedEdit.SelectedIndex == 5) {
            FillDENavigationButtons();
            }
          }
          
          // Remembers the tab now shown, which is the tab that a later blocked switch returns to.
          tabIndex = tabDetailedEdit.SelectedIndex;
        } else {
        tabSelChangeError = false;
      }
    	}
		#endregion

		}
		
	}
