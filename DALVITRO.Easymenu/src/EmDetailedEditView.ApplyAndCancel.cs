/*
 * Handles the Apply, Cancel and change events for tabs 3 through 8 of the detailed editing panel,
 * moving control values into the chapter button attributes and the document. Each tab follows the
 * same cycle. A PnStateChanged handler enables that tab's Apply and Cancel buttons and sets
 * tabValuesModified, unless reset is set (and, for tabs 5 and 6, buttonIdChange).
 * PnApplyBtn_Clicked validates, disables both buttons, writes the values, refreshes the views and
 * marks the document modified, while PnCancelBtn_Clicked calls ResetTabN to reload the controls.
 * Chapter and navigation buttons are edited in the DEChapterButtons and DENavigationButtons
 * buffers, and the thumbnail and text applies reload tab 5 so its positions match the new
 * settings.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using BDXDownLoadControl;
using BDXUpLoadControl;

namespace DALVITRO.Easymenu
{
	public partial class EmDetailedEditView : System.Windows.Forms.UserControl
	{
		/// <summary>
		/// Applies the thumbnail tab. At least one of thumbnail and chapter text must stay visible.
		/// Text visibility comes from the already applied text tab, so unchecking the thumbnail
		/// while text is hidden is refused, and focus returns to the checkbox with nothing changed.
		/// </summary>
		private void  P3ApplyBtn_Clicked(Object sender, System.EventArgs evtArgs)
		{
			// Check Thumbnail Section
			if(!chkThumbnail.Checked && !EmChapterButton.TextAttribute.Visible)
			{
				document.ShowMessage("DETnTxtSelError", MessageBoxIcon.Information, MessageBoxButtons.OK);
				chkThumbnail.Focus();
				return;
			}

			// Read before visibility is overwritten below, this is true when the thumbnail was
			// hidden before this apply. The Both branch uses it to switch the area only on a
			// hidden-to-shown change, so an area chosen on tab 5 is kept on later applies.
			bool thumbnailSectionOnly = !EmChapterButton.ThumbnailAttribute.Visible;

			// Disable buttons for the time being
			btnDEpg3Cancel.Enabled = false;
			// Both buttons stay disabled until a later change on this tab enables them again.
			btnDEpg3Apply.Enabled = false;
			
			// Begin apply
			tabPgDE3Thumbnail.Refresh();

			// Visibility is written first because every following branch reads the new value
			// rather than the checkbox.
			EmChapterButton.ThumbnailAttribute.Visible = chkThumbnail.Checked;

			if(EmChapterButton.ThumbnailAttribute.Visible)
			{
				// Save chapter button thumbnail attribute
				EmChapterButton.ThumbnailAttribute.ThumbnailSize.Width = (int) spnThumbnailWidth.Value;
				EmChapterButton.ThumbnailAttribute.ThumbnailSize.Height = (int) spnThumbnailHeight.Value;
				if(chkThumbnailFrame.Checked)
				{
					EmChapterButton.ThumbnailAttribute.FrameThickness = (int) spnTNFrameThickness.Value;
					grpTNFrmColor.Enabled = true;
				}
				else
				{
					// A thickness of 0 is how an unchecked frame is stored, and the frame colour
					// group is greyed out to match.
					EmChapterButton.ThumbnailAttribute.FrameThickness = 0;
					grpTNFrmColor.Enabled = false;
				}
				// Transparency is stored whether or not the frame is on.
				EmChapterButton.ThumbnailAttribute.FrameTransparency = (int) spnTNFrameTransparency.Value;
			}
			else
			{
				// Thumnail is not displayed
				grpTNFrmColor.Enabled = false;
			}
			// Enable thumbnail position
			grpTNPosition.Enabled = EmChapterButton.ThumbnailAttribute.Visible;

			// Save play back chapter button (PBCB2) parameters
			grpPBBtnArea.Enabled = false;
			// Picks the chapter button area from the new visibility pair. If text is visible and
			// the thumbnail has just been turned back on, the area becomes Both and the area group
			// is enabled. Thumbnail only gives ThumbnailOnly and resets the text spinners to 3.
			// Text only gives TextOnly and resets the thumbnail spinners to 3.
			if(EmChapterButton.ThumbnailAttribute.Visible && EmChapterButton.TextAttribute.Visible)
			{
				// Both thumbnail and text are displayed
				if(thumbnailSectionOnly)
				{
					// change from thumbnail only to thumbnail and text
					EmChapterButton.ChapterButtonAttribute.Area = ButtonArea.Both;
				}
				grpPBBtnArea.Enabled = true;

				// text position, max/min change
				spnChpTextPosX.Minimum = (System.Decimal)(-716);
				spnChpTextPosX.Maximum = (System.Decimal)716;
				// In this branch X always spans -716 to 716. Y follows the template video type:
				// os525 gives -476 to 476, and any other type gives -572 to 572.
				spnChpTextPosY.Minimum = (System.Decimal)(((EmChapterDocument.TypeOfTemplate) document.TemplateVideoType) == EmChapterDocument.TypeOfTemplate.os525 ? (-476) : (-572));
				spnChpTextPosY.Maximum = (System.Decimal)(((EmChapterDocument.TypeOfTemplate) document.TemplateVideoType) == EmChapterDocument.TypeOfTemplate.os525 ? (476) : (572));
			}
			else if(EmChapterButton.ThumbnailAttribute.Visible)
			{
				// Only thumbnail is displayed
				EmChapterButton.ChapterButtonAttribute.Area = ButtonArea.ThumbnailOnly;
				// Text is hidden, so its position spinners are set back to 3 through Text rather
				// than Value.
				spnChpTextPosX.Text = "3";
				spnChpTextPosY.Text = "3";
			}
			else
			{
				// Only text is displayed
				EmChapterButton.ChapterButtonAttribute.Area = ButtonArea.TextOnly;
				spnThumbnailPosX.Text = "3";
				spnThumbnailPosY.Text = "3";

				// text position, max/min change
				spnChpTextPosX.Minimum = (System.Decimal)3;
				// In text-only mode the text position cannot go below 3 on either axis, while the
				// Y maximum still follows the template type.
				spnChpTextPosX.Maximum = (System.Decimal)716;
				spnChpTextPosY.Minimum = (System.Decimal)3;
				spnChpTextPosY.Maximum = (System.Decimal)(((EmChapterDocument.TypeOfTemplate) document.TemplateVideoType) == EmChapterDocument.TypeOfTemplate.os525 ? (476) : (572));
			}
			// Runs after the area is assigned, so the size is recomputed from the new area and
			// visibility.
			document.UpdatePlaybackButtonSize();
	
			// Update view
			document.UpdateAllViews(ViewID.DetailedEdit);

			// Display default position of  the thumbnail and the text
			ResetTab5();

			// Save to workspace
			document.DocumentModified = true;

			// Cleared after ResetTab5 has reloaded tab 5 from the new settings.
			tabValuesModified = false;
		}

		/// <summary>
		/// Discards unapplied thumbnail edits by reloading tab 3.
		/// </summary>
		private void  P3CancelBtn_Clicked(Object sender, System.EventArgs evtArgs)
		{
			// Reset
			ResetTab3();
		}

		/// <summary>
		/// Marks tab 4 dirty on any control change. Changes raised while reset is set are ignored,
		/// so reloading the controls does not enable Apply or Cancel.
		/// </summary>
		private void  P4StateChanged(Object sender, System.EventArgs evtArgs)
		{
			if(!reset)
			{
				btnDEpg4Apply.Enabled = true;
				btnDEpg4Cancel.Enabled = true;
				tabValuesModified = true;
			}
		}

		/// <summary>
		/// Applies the chapter text tab after two checks. A background image file must be chosen
		/// when the text box background is on, and text may be hidden only while the thumbnail is
		/// visible.
		/// </summary>
		private void  P4ApplyBtn_Clicked(Object sender, System.EventArgs evtArgs)
		{
			// Check chapter text
			if(chkChapterText.Checked && chkTextBgImg.Checked && txtTextBgImgFile.Text == "")
			{
				document.ShowMessage("DETextBgImgMissing", MessageBoxIcon.Information, MessageBoxButtons.OK);
				btnBrowseTextBgImgFile.Focus();
				return;
			}

			// Check that text or thumbnail is displayed
			if(!chkChapterText.Checked && !EmChapterButton.ThumbnailAttribute.Visible)
			{
				// Thumbnail visibility here is the applied value from the thumbnail tab, not that
				// tab's checkbox.
				document.ShowMessage("DETnTxtSelError",MessageBoxIcon.Information, MessageBoxButtons.OK);
				chkChapterText.Focus();
				return;
			}

			// Checking Done - Begin Apply

			// Disable buttons for the time being
			btnDEpg4Cancel.Enabled = false;
			btnDEpg4Apply.Enabled = false;
			
			// Begin Apply
			tabPgDE4ChpText.Refresh();

			// True when text was hidden before this apply. It is read before TextAttribute.Visible
			// is overwritten, so the Both branch can tell a hidden-to-shown change from a repeat
			// apply.
			bool textSectionOnly = !EmChapterButton.TextAttribute.Visible;

			EmChapterButton.TextAttribute.Visible = chkChapterText.Checked;

			if(EmChapterButton.TextAttribute.Visible)
			{
				// Save chapter button text attribute
				EmChapterButton.TextAttribute.CharsInRow = System.Convert.ToInt32(cmbNumCharsPerRow.Text);
				// Row and character counts are parsed from the combo text, and Convert.ToInt32
				// throws on text that is not a number.
				EmChapterButton.TextAttribute.Rows = System.Convert.ToInt32(cmbNumRows.Text);
				// Right is the fallback when neither Left nor Center is checked.
				if(rdoTextAlignLeft.Checked)
				{
					EmChapterButton.TextAttribute.TextAlign = EmTextAttribute.Align.Left;
				}
				else if(rdoTextAlignCenter.Checked)
				{
					EmChapterButton.TextAttribute.TextAlign = EmTextAttribute.Align.Center;
				}
				else
				{
					EmChapterButton.TextAttribute.TextAlign = EmTextAttribute.Align.Right;
				}

				EmChapterButton.TextAttribute.TextboxVisible = chkTextBgImg.Checked;
				if(EmChapterButton.TextAttribute.TextboxVisible)
				{
					EmChapterButton.TextAttribute.TextboxBkImageFile = txtTextBgImgFile.Text;
					// Layout follows the same pattern: TopLeft, then Center, otherwise Fit.
					if(rdoTextBgImgLayoutTopLeft.Checked)
					{
						EmChapterButton.TextAttribute.TextboxAlignment = ImageLayout.TopLeft;
					}
					else if(rdoTextBgImgLayoutCenter.Checked)
					{
						EmChapterButton.TextAttribute.TextboxAlignment = ImageLayout.Center;
					}
					else
					{
						EmChapterButton.TextAttribute.TextboxAlignment = ImageLayout.Fit;
					}
					EmChapterButton.TextAttribute.TextboxTransparency = (int) spnTextBgImgTransparency.Value;
					// Offsets are stored as absolute values, so a spinner value of -12 is saved as
					// 12.
					EmChapterButton.TextAttribute.TextboxOffset.X = System.Math.Abs((int) spnTextBgImgPosX.Value);
					EmChapterButton.TextAttribute.TextboxOffset.Y = System.Math.Abs((int) spnTextBgImgPosY.Value);
				}
				else
				{
					// With no text box, the background fields go back to their empty defaults: no
					// file, Fit layout, zero transparency and zero offset.
					EmChapterButton.TextAttribute.TextboxBkImageFile = "";
					EmChapterButton.TextAttribute.TextboxAlignment = ImageLayout.Fit;
					EmChapterButton.TextAttribute.TextboxTransparency = 0;
					EmChapterButton.TextAttribute.TextboxOffset.X = 0;
					EmChapterButton.TextAttribute.TextboxOffset.Y = 0;
				}
			}

			// Text-dependent controls follow the applied visibility, not the checkbox.
			btnEnterChpTitleTxt.Enabled = EmChapterButton.TextAttribute.Visible;
			grpChpTextPos.Enabled = EmChapterButton.TextAttribute.Visible;
			grpChpTextColor.Enabled = EmChapterButton.TextAttribute.Visible;

			// Save play back chapter button (PBCB2) parameters
			grpPBBtnArea.Enabled = EmChapterButton.TextAttribute.Visible;
			// Uses the same area and text-range rules as the thumbnail tab. The area group starts
			// enabled only when text is visible, so in the thumbnail-only case it ends up
			// disabled.
			if(EmChapterButton.ThumbnailAttribute.Visible && EmChapterButton.TextAttribute.Visible)
			{
				// Both thumbnail and text are displayed
				grpPBBtnArea.Enabled = true;
				if(textSectionOnly)
				{
					// change from text only to thumbnail and text
					EmChapterButton.ChapterButtonAttribute.Area = ButtonArea.Both;
				}

				// text position, max/min change
				spnChpTextPosX.Minimum = (System.Decimal)(-716);
				spnChpTextPosX.Maximum = (System.Decimal)716;
				spnChpTextPosY.Minimum = (System.Decimal)(((EmChapterDocument.TypeOfTemplate) document.TemplateVideoType) == EmChapterDocument.TypeOfTemplate.os525 ? (-476) : (-572));
				spnChpTextPosY.Maximum = (System.Decimal)(((EmChapterDocument.TypeOfTemplate) document.TemplateVideoType) == EmChapterDocument.TypeOfTemplate.os525 ? (476) : (572));
			}
			else if(EmChapterButton.ThumbnailAttribute.Visible)
			{
				// Only thumbnail is displayed
				EmChapterButton.ChapterButtonAttribute.Area = ButtonArea.ThumbnailOnly;
				spnChpTextPosX.Text = "3";
				spnChpTextPosY.Text = "3";
			}
			else
			{
				// Only text is displayed
				EmChapterButton.ChapterButtonAttribute.Area = ButtonArea.TextOnly;
				spnThumbnailPosX.Text = "3";
				spnThumbnailPosY.Text = "3";

				// text position, max/min change
				spnChpTextPosX.Minimum = (System.Decimal)3;
				spnChpTextPosX.Maximum = (System.Decimal)716;
				spnChpTextPosY.Minimum = (System.Decimal)3;
				spnChpTextPosY.Maximum = (System.Decimal)(((EmChapterDocument.TypeOfTemplate) document.TemplateVideoType) == EmChapterDocument.TypeOfTemplate.os525 ? (476) : (572));
			}
			document.UpdatePlaybackButtonSize();
	
			// Update view
			document.UpdateAllViews(ViewID.DetailedEdit);

			// Save to workspace
			document.DocumentModified = true;

			// The tab is marked clean before ResetTab5 reloads tab 5's positions from the new text
			// settings.
			tabValuesModified = false;

			// Display default position of the thumbnail and the text
			ResetTab5();
		}

		/// <summary>
		/// Drops unapplied text edits by reloading tab 4.
		/// </summary>
		private void  P4CancelBtn_Clicked(Object sender, System.EventArgs evtArgs)
		{
			// Reset
			ResetTab4();
		}

		/// <summary>
		/// Works like the tab 4 handler, but it also ignores changes while buttonIdChange is set.
		/// </summary>
		private void  P5StateChanged(Object sender, System.EventArgs evtArgs)
		{
			if(!reset && !buttonIdChange)
			{
				btnDEpg5Apply.Enabled = true;
				btnDEpg5Cancel.Enabled = true;
				tabValuesModified = true;
			}
		}

		/// <summary>
		/// Applies the chapter button tab. It requires at least one highlight form (frame or image)
		/// and an image file when image highlighting is on. Every buffered chapter button's
		/// thumbnail and text rectangles must also lie inside the screen rectangle.
		/// </summary>
		private void  P5ApplyBtn_Clicked(Object sender, System.EventArgs evtArgs)
		{
			// Perform checks

			// Check Highlight
			if(!chkChpBtnHLFrm.Checked && !chkChpBtnHLImg.Checked)
			{
				document.ShowMessage("DEHighlightMissing", MessageBoxIcon.Information, MessageBoxButtons.OK);
				chkChpBtnHLFrm.Focus();
				return;
			}

			// Check Highlight Image
			if(chkChpBtnHLImg.Checked && txtChpBtnHLImgFile.Text == "")
			{
				document.ShowMessage("DEHighlightImgMissing", MessageBoxIcon.Information, MessageBoxButtons.OK);
				btnBrowseChpBtnHLImgFile.Focus();
				return;
			}

			// Verify that the button/image/text are within screen
			bool moveCheckResults = false;
			int chpBtnID =0;
			NumericUpDown numCtrl = null;
			// Scans the DEChapterButtons buffer, so unapplied position edits are checked. The
			// first failing edge stops the scan, in the order thumbnail left, top, right, bottom,
			// then text left, top, right, bottom. It records the button index and the spinner for
			// that axis. For example, with a screen Right of 1000, a thumbnail at X 900 with width
			// 150 reaches 1050, so button i is reported and spnThumbnailPosX gets focus.
			for(int i=0; i< document.TotalChapterButtons; i++)
			{
				EmChapterButton chpBtn = (EmChapterButton) DEChapterButtons[i];
				if(chpBtn.ThumbnailPosition.X < document.GetScreenRectangle().Left)
				{
					moveCheckResults = true;
					chpBtnID = i;
					numCtrl = spnThumbnailPosX;
					break;
				}
				if(chpBtn.ThumbnailPosition.Y < document.GetScreenRectangle().Top)
				{
					moveCheckResults = true;
					chpBtnID = i;
					numCtrl = spnThumbnailPosY;
					break;
				}
				// The size expression does not depend on i, so every button is checked with the
				// same width and height and only its position differs.
				int computedPosition = chpBtn.ThumbnailPosition.X + EmChapterButton.ThumbnailAttribute.ThumbnailSize.Width;
				if(computedPosition > document.GetScreenRectangle().Right)
				{
					moveCheckResults = true;
					chpBtnID = i;
					numCtrl = spnThumbnailPosX;
					break;
				}
				computedPosition = chpBtn.ThumbnailPosition.Y + EmChapterButton.ThumbnailAttribute.ThumbnailSize.Height;
				if(computedPosition > document.GetScreenRectangle().Bottom)
				{
					moveCheckResults = true;
					numCtrl = spnThumbnailPosY;
					chpBtnID = i;
					break;
				}

				if(chpBtn.TextPosition.X < document.GetScreenRectangle().Left)
				{
					moveCheckResults = true;
					chpBtnID = i;
					numCtrl = spnChpTextPosX;
					break;
				}
				if(chpBtn.TextPosition.Y < document.GetScreenRectangle().Top)
				{
					moveCheckResults = true;
					numCtrl = spnChpTextPosY;
					chpBtnID = i;
					break;
				}
				computedPosition = chpBtn.TextPosition.X + EmChapterButton.TextAttribute.TextSize.Width;
				if(computedPosition > document.GetScreenRectangle().Right)
				{
					moveCheckResults = true;
					chpBtnID = i;
					numCtrl = spnChpTextPosX;
					break;
				}
				computedPosition = chpBtn.TextPosition.Y + EmChapterButton.TextAttribute.TextSize.Height;
				if(computedPosition > document.GetScreenRectangle().Bottom)
				{
					moveCheckResults = true;
					numCtrl = spnChpTextPosY;
					chpBtnID = i;
					break;
				}
			}

			// Selects the offending button in the ID combo, then focuses the spinner for the
			// failing axis. Nothing is applied.
			if(moveCheckResults)
			{
				// Display warning message, focus on correct tab, focus on correct button id.
				document.ShowMessage("DEChapterBtnExceedScreen", MessageBoxIcon.Information, MessageBoxButtons.OK);
				cmbChpBtnID.SelectedIndex = chpBtnID;
				numCtrl.Focus();
				return;
			}

			// Chack Done - Begin Apply

			// Disable buttons for the time being
			btnDEpg5Cancel.Enabled = false;
			btnDEpg5Apply.Enabled = false;
			
			// Begin Apply
			tabPgDE5ChpButton.Refresh();

			// Save play back chapter button (PBCB2) parameters
			if(rdoPBBtnAreaTN.Checked)
			{
				// The area comes from the radio buttons here, overriding what the thumbnail and
				// text tabs set, with Both as the fallback.
				EmChapterButton.ChapterButtonAttribute.Area = ButtonArea.ThumbnailOnly;
			}
			else if(rdoPBBtnAreaTxt.Checked)
			{
				EmChapterButton.ChapterButtonAttribute.Area = ButtonArea.TextOnly;
			}
			else
			{
				EmChapterButton.ChapterButtonAttribute.Area = ButtonArea.Both;
			}
			EmChapterButton.ChapterButtonAttribute.HLFrameVisible = chkChpBtnHLFrm.Checked;
			// The frame thickness is stored even when the frame highlight is off.
			EmChapterButton.ChapterButtonAttribute.HLFrameThickness = (int) spnChpBtnHLFrmThickness.Value;
			EmChapterButton.ChapterButtonAttribute.HLImageVisible = chkChpBtnHLImg.Checked;
			if(chkChpBtnHLImg.Checked)
			{
				EmChapterButton.ChapterButtonAttribute.HLImageFile = txtChpBtnHLImgFile.Text;
				if(rdoHLImgLayoutTopLeft.Checked)
				{
					EmChapterButton.ChapterButtonAttribute.HLImageLayout = ImageLayout.TopLeft;
				}
				else if (rdoHLImgLayoutCenter.Checked)
				{
					EmChapterButton.ChapterButtonAttribute.HLImageLayout = ImageLayout.Center;
				}
				else
				{
					EmChapterButton.ChapterButtonAttribute.HLImageLayout = ImageLayout.Fit;
				}
			}
			else
			{
				// Without an image highlight, the file is cleared and the layout reset to Fit.
				EmChapterButton.ChapterButtonAttribute.HLImageFile = "";
				EmChapterButton.ChapterButtonAttribute.HLImageLayout = ImageLayout.Fit;
			}
			EmChapterButton.ChapterButtonAttribute.ChapterNumberVisible = chkChpBtnNumDisp.Checked;

			// Update from buffer
			for(int i=0; i< document.TotalChapterButtons; i++)
			{
				((EmChapterButton) document.ChapterButtons[i]).CopyFrom((EmChapterButton) DEChapterButtons[i]);
			}
			// Runs after the buffered buttons have been copied into document.ChapterButtons with
			// CopyFrom, which is the point where this tab's per-button edits reach the document.
			document.UpdatePlaybackButtonSize();
	
			// Update view
			document.UpdateAllViews(ViewID.DetailedEdit);

			// Save to workspace
			document.DocumentModified = true;

			tabValuesModified = false;

			// Reloads tab 5 from the applied state.
			ResetTab5();
		}

		private void  P5CancelBtn_Clicked(Object sender, System.EventArgs evtArgs)
		{
			// Reset
			ResetTab5();
		}

		/// <summary>
		/// Marks tab 6 dirty, with the same reset and buttonIdChange guards as tab 5.
		/// </summary>
		private void  P6StateChanged(Object sender, System.EventArgs evtArgs)
		{
			if(!reset && !buttonIdChange)
			{
				btnDEpg6Apply.Enabled = true;
				btnDEpg6Cancel.Enabled = true;
				tabValuesModified = true;
			}
		}

		/// <summary>
		/// Applies the navigation button tab. With page control on, it checks the page back and
		/// page next buttons. With group control also on, it then checks the group jump back and
		/// next buttons, every page jump button and the current-page image. The first failure shows
		/// a message, points the selectors at that button and returns without applying.
		/// </summary>
		private void  P6ApplyBtn_Clicked(System.Object sender, System.EventArgs evtArgs)
		{
			// Perform checks

			bool checkResults = true;

			// Read once and reused by every bounds check below.
			System.Drawing.Rectangle screenRect = document.GetScreenRectangle();

			if(chkPageControl.Checked)
			{
				// Check for Page Back and Next buttons position and images
				EmNavigationButton navButton = (EmNavigationButton) DENavigationButtons[0]; // Page Back
				// Buffer slots used here: 0 is page back and 1 is page next. Slots 2 up to 1 plus
				// the page count hold page jumps, 7 is group jump back and 8 is group jump next.
				EmNavigationButton navButton1 = (EmNavigationButton) DENavigationButtons[1]; // Page Next

				// A missing image only switches the type selector. The bounds failures also set
				// the button ID and group selectors and focus the X or Y spinner for the failing
				// axis.
				if(navButton.ImageFile == "")
				{
					document.ShowMessage("DEPgBackImgMissing", MessageBoxIcon.Information, MessageBoxButtons.OK);
					cmbSelNavBtnType.SelectedIndex = 0; // page back
				}
				else if(navButton.Position.X < screenRect.Left 
					|| navButton.Position.X + navButton.GetSize().Width > screenRect.Right)
				{
					document.ShowMessage("DEPgBackExceedScreen", MessageBoxIcon.Information, MessageBoxButtons.OK);
					cmbSelNavBtnType.SelectedIndex = 0; // page back
					cmbNavBtnID.SelectedIndex = 0; // page back
					cmbSelNavBtnGrpType.SelectedIndex = 0; // page control
					spnNavBtnPosX.Focus();
				}
				else if(navButton.Position.Y < screenRect.Top 
					|| navButton.Position.Y  + navButton.GetSize().Height > screenRect.Bottom)
				{
					document.ShowMessage("DEPgBackExceedScreen", MessageBoxIcon.Information, MessageBoxButtons.OK);
					cmbSelNavBtnType.SelectedIndex = 0; // page back
					cmbNavBtnID.SelectedIndex = 0; // page back
					cmbSelNavBtnGrpType.SelectedIndex = 0;
					spnNavBtnPosY.Focus();
				}
				else if(navButton1.ImageFile == "")
				{
					document.ShowMessage("DEPgNextImgMissing", MessageBoxIcon.Information, MessageBoxButtons.OK);
					cmbSelNavBtnType.SelectedIndex = 1; // page next
				}
				else if(navButton1.Position.X < screenRect.Left 
					|| navButton1.Position.X + navButton1.GetSize().Width > screenRect.Right)
				{
					document.ShowMessage("DEPgNextExceedScreen", MessageBoxIcon.Information, MessageBoxButtons.OK);
					cmbSelNavBtnType.SelectedIndex = 1; // page next
					cmbNavBtnID.SelectedIndex = 1; // page next
					cmbSelNavBtnGrpType.SelectedIndex = 0; // page control
					spnNavBtnPosX.Focus();
				}
				else if(navButton1.Position.Y < screenRect.Top 
					|| navButton1.Position.Y  + navButton1.GetSize().Height > screenRect.Bottom)
				{
					document.ShowMessage("DEPgNextExceedScreen", MessageBoxIcon.Information, MessageBoxButtons.OK);
					cmbSelNavBtnType.SelectedIndex = 1; // page next
					cmbNavBtnID.SelectedIndex = 1; // page next
					cmbSelNavBtnGrpType.SelectedIndex = 0;
					spnNavBtnPosY.Focus();
				}
				else
				{
					// checkResults starts true and is cleared only when every page button passes,
					// so any earlier branch leads to the return below.
					checkResults = false;
				}

				if(checkResults)
					return;

				// Check for Next and Back group Back and Next Buttons, check for 
				// Jump buttons in the group, check for current group.
				if(chkPageGrpControl.Checked)
				{
					// The number of page jump buttons is parsed from the combo text, and it also
					// sets where the group jump buttons sit in the ID combo. With 4, the jump
					// buttons are IDs 2 to 5, group jump back is ID 6 and group jump next is ID 7.
					int pageJumpCount = System.Convert.ToInt32(cmbNumPgGrpCtrl.Text);
					navButton = (EmNavigationButton) DENavigationButtons[7]; // Group Jump Back
					navButton1 = (EmNavigationButton) DENavigationButtons[8]; // Group Jump Next

					// checkResults is false on entry here, so each failing branch sets it to true
					// itself.
					if(navButton.ImageFile == "")
					{
						document.ShowMessage("DEGrpJmpBackImgMissing", MessageBoxIcon.Information, MessageBoxButtons.OK);
						cmbSelNavBtnType.SelectedIndex = 2; // group jump back
						checkResults = true;
					}
					else if(navButton.Position.X < screenRect.Left 
						|| navButton.Position.X + navButton.GetSize().Width > screenRect.Right)
					{
						document.ShowMessage("DEGrpJmpBackExceedScreen", MessageBoxIcon.Information, MessageBoxButtons.OK);
						cmbSelNavBtnType.SelectedIndex = 2; // group jump back
						cmbNavBtnID.SelectedIndex = 2+ pageJumpCount; // group jump back
						cmbSelNavBtnGrpType.SelectedIndex = 1; // page group
						spnNavBtnPosX.Focus();
						checkResults = true;
					}
					else if(navButton.Position.Y < screenRect.Top 
						|| navButton.Position.Y  + navButton.GetSize().Height > screenRect.Bottom)
					{
						document.ShowMessage("DEGrpJmpBackExceedScreen", MessageBoxIcon.Information, MessageBoxButtons.OK);
						cmbSelNavBtnType.SelectedIndex = 2; // group jump back
						cmbNavBtnID.SelectedIndex = 2 + pageJumpCount; // group jump back
						cmbSelNavBtnGrpType.SelectedIndex = 1; // page group
						spnNavBtnPosY.Focus();
						checkResults = true;
					}
					else if(navButton1.ImageFile == "")
					{
						document.ShowMessage("DEGrpJmpNextImgMissing", MessageBoxIcon.Information, MessageBoxButtons.OK);
						cmbSelNavBtnType.SelectedIndex = 3; // group jump next
						checkResults = true;
					}
					else if(navButton1.Position.X < screenRect.Left 
						|| navButton1.Position.X + navButton1.GetSize().Width > screenRect.Right)
					{
						document.ShowMessage("DEGrpJmpNextExceedScreen", MessageBoxIcon.Information, MessageBoxButtons.OK);
						cmbSelNavBtnType.SelectedIndex = 3; // group jump next
						cmbNavBtnID.SelectedIndex = 2 + pageJumpCount+1; // group jump next
						cmbSelNavBtnGrpType.SelectedIndex = 1; // page group
						spnNavBtnPosX.Focus();
						checkResults = true;
					}
					else if(navButton1.Position.Y < screenRect.Top 
						|| navButton1.Position.Y  + navButton1.GetSize().Height > screenRect.Bottom)
					{
						document.ShowMessage("DEGrpJmpNextExceedScreen", MessageBoxIcon.Information, MessageBoxButtons.OK);
						cmbSelNavBtnType.SelectedIndex = 3; // group jump next
						cmbNavBtnID.SelectedIndex = 2 + pageJumpCount+1; // group jump next
						cmbSelNavBtnGrpType.SelectedIndex = 1; // page group
						spnNavBtnPosY.Focus();
						checkResults = true;
					}
					if(checkResults)
						return;

					// Checks buffer slots 2 through 1 plus pageJumpCount, and each jump button's combo ID
					// equals its buffer index.
					for(int i=2; i < 2 + pageJumpCount; i++)
					{
						navButton = (EmNavigationButton) DENavigationButtons[i]; // Jump to chapter

						if(navButton.ImageFile == "")
						{
							document.ShowMessage("DEPgJumpImgMissing", MessageBoxIcon.Information, MessageBoxButtons.OK);
							cmbSelNavBtnType.SelectedIndex = 4; // page jump
							checkResults = true;
							break;
						}
						else if(navButton.Position.X < screenRect.Left 
							|| navButton.Position.X + navButton.GetSize().Width > screenRect.Right)
						{
							document.ShowMessage("DEPgJumpExceedScreen", MessageBoxIcon.Information, MessageBoxButtons.OK);
							cmbSelNavBtnType.SelectedIndex = 4; // page jump
							cmbNavBtnID.SelectedIndex = i; // page jump
							cmbSelNavBtnGrpType.SelectedIndex = 2; // page number
							spnNavBtnPosX.Focus();
							checkResults = true;
							break;
						}
						else if(navButton.Position.Y < screenRect.Top 
							|| navButton.Position.Y  + navButton.GetSize().Height > screenRect.Bottom)
						{
							document.ShowMessage("DEPgJumpExceedScreen", MessageBoxIcon.Information, MessageBoxButtons.OK);
							cmbSelNavBtnType.SelectedIndex = 4; // page jump
							cmbNavBtnID.SelectedIndex = i; // page jump
							cmbSelNavBtnGrpType.SelectedIndex = 2; // page number
							spnNavBtnPosY.Focus();
							checkResults = true;
							break;
						}
					}
					if(checkResults)
						return;

					// A current-page image is required, and both null and empty count as missing.
					if(DEPageJumpCurrentFile == "" || DEPageJumpCurrentFile == null)
					{
						document.ShowMessage("DEPgJumpCurrentImgMissing", MessageBoxIcon.Information, MessageBoxButtons.OK);
						cmbSelNavBtnType.SelectedIndex = 5; // page jump current
						checkResults = true;
						return;
					}
				}
			}

			// Checking done - Begin Apply

			// Disable buttons for the time being
			btnDEpg6Cancel.Enabled = false;
			btnDEpg6Apply.Enabled = false;
			
			tabPgDE6NavButton.Refresh();

			// Page jump visibility is kept only while page control is on, and turning page control
			// off forces it false.
			document.PageButtonVisible = chkPageControl.Checked;
			if(document.PageButtonVisible)
			{
				document.PageJumpButtonVisible = chkPageGrpControl.Checked;
			}
			else
			{
				document.PageJumpButtonVisible = false;
			}

			// Runs after the visibility flags are set. Object IDs are then reassigned, and a new
			// EmSequence rebuilds the highlight sequence from the document.
			FillDocNavigationButtons();

			document.ReAssignObjectID();
			EmSequence sequenceObj = new EmSequence(document);
			sequenceObj.UpdateHighlightSequence();

			// Update view
			document.UpdateAllViews(ViewID.DetailedEdit);

			document.DocumentModified = true;

			ResetTab6();

			tabValuesModified = false;
		}

		/// <summary>
		/// Drops unapplied navigation edits by reloading tab 6.
		/// </summary>
		private void  P6CancelBtn_Clicked(System.Object sender, System.EventArgs evtArgs)
		{
			ResetTab6();
		}
		
		/// <summary>
		/// Shows both highlight transparencies as percentages. A combo value is divided by 15,
		/// multiplied by 100 and truncated, so 15 gives 100% and 7 gives 46.67, shown as 46%. An
		/// empty combo falls back to the document's SelectionTransparency100 or
		/// ExecutionTransparency100, and text that is not a number makes Convert.ToInt32 throw.
		/// </summary>
		private void  SetPercentTransparency()
		{
			int selHLPercent = 0, execHLPercent = 0;
			if(cmbSelHLTransparency.Text != "")
			{
				selHLPercent = System.Convert.ToInt32(cmbSelHLTransparency.Text);
				selHLPercent = (int) ((selHLPercent/15f)*100);
			}
			else
				selHLPercent = document.SelectionTransparency100;

			if(cmbExecHLTransparency.Text != "")
			{
				execHLPercent = System.Convert.ToInt32(cmbExecHLTransparency.Text);
				execHLPercent = (int) ((execHLPercent/15f)*100);
			}
			else
				execHLPercent = document.ExecutionTransparency100;

			lblSelTransPercent.Text = selHLPercent.ToString() + "%";
			lblExecTransPercent.Text = execHLPercent.ToString() + "%";
		}

		/// <summary>
		/// Besides enabling Apply and Cancel, refreshes the percent labels so they follow the combo
		/// values as they change.
		/// </summary>
		private void  P7StateChanged(System.Object sender, System.EventArgs evtArgs)
		{
			if(!reset)
			{
				btnDEpg7Apply.Enabled = true;
				btnDEpg7Cancel.Enabled = true;

				SetPercentTransparency();
				tabValuesModified = true;
			}
		}

		/// <summary>
		/// Applies the highlight, text, border and thumbnail frame colours with no checks. Colours
		/// are stored as packed ARGB integers taken from the preview panels' BackColor.
		/// </summary>
		private void  P7ApplyBtn_Clicked(System.Object sender, System.EventArgs evtArgs)
		{
			// Disable buttons for the time being
			btnDEpg7Cancel.Enabled = false;
			btnDEpg7Apply.Enabled = false;
			
			// Begin Apply
			tabPgDE7Color.Refresh();

			// Save highlight colors
			document.SelectionColor = pnlSelHLColor.BackColor.ToArgb();
			document.ExecutionColor = pnlExecHLColor.BackColor.ToArgb();
			// The raw combo values are stored, not the percentages shown in the labels.
			document.SelectionTransparency = System.Convert.ToInt32(cmbSelHLTransparency.Text);
			document.ExecutionTransparency = System.Convert.ToInt32(cmbExecHLTransparency.Text);

			EmChapterButton.TextAttribute.InitialColor = pnlChpTextNormColor.BackColor.ToArgb();
			EmChapterButton.TextAttribute.SelectionColor = pnlChpTextSelColor.BackColor.ToArgb();
			EmChapterButton.TextAttribute.ExecutionColor = pnlChpTextExecColor.BackColor.ToArgb();

			EmChapterButton.TextAttribute.InitialBorderColor = pnlCharBorderNormColor.BackColor.ToArgb();
			EmChapterButton.TextAttribute.SelectionBorderColor = pnlCharBorderSelColor.BackColor.ToArgb();
			EmChapterButton.TextAttribute.ExecutionBorderColor = pnlCharBorderExecColor.BackColor.ToArgb();

			EmChapterButton.ThumbnailAttribute.FrameColor = pnlTNFrmColor.BackColor.ToArgb();

			// Update view
			document.UpdateAllViews(ViewID.DetailedEdit);

			// Save to workspace
			document.DocumentModified = true;

			tabValuesModified = false;
		}

		/// <summary>
		/// Reloads tab 7, dropping unapplied colour edits.
		/// </summary>
		private void  P7CancelBtn_Clicked(System.Object sender, System.EventArgs evtArgs)
		{
			// Reset
			ResetTab7();
		}
		

		/// <summary>
		/// Uses the same dirty tracking as tab 4, with no label refresh.
		/// </summary>
		private void  P8StateChanged(System.Object sender, System.EventArgs evtArgs)
		{
			if(!reset)
			{
				btnDEpg8Apply.Enabled = true;
				btnDEpg8Cancel.Enabled = true;
				tabValuesModified = true;
			}
		}

		/// <summary>
		/// Copies the title, author, creation date and memo straight into the document. Nothing is
		/// validated, and unlike the other tabs no view refresh follows.
		/// </summary>
		private void  P8ApplyBtn_Clicked(System.Object sender, System.EventArgs evtArgs)
		{
			// Disable buttons for the time being
			btnDEpg8Cancel.Enabled = false;
			btnDEpg8Apply.Enabled = false;
			
			// Begin Apply
			document.TitleName = txtTitle.Text;
			document.AuthorName = txtCreatedBy.Text;
			document.CreatedOn = dtpCreatedOn.Value;
			document.Memo = txtMemo.Text;

			// Save to workspace
			document.DocumentModified = true;
			tabValuesModified = false;
		}

		/// <summary>
		/// Reloads tab 8, dropping unapplied title edits.
		/// </summary>
		private void  P8CancelBtn_Clicked(System.Object sender, System.EventArgs evtArgs)
		{
			// Reset
			ResetTab8();
		}

	}
}
