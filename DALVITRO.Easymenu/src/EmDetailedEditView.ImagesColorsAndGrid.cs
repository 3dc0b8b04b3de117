/*
 * Edits a menu's navigation button images, highlight and text colours, page backgrounds and
 * chapter button grid, and writes each change into the shared document. The navigation button
 * handlers use GetDENavButton to find the button for the type picked in the combo, and a page-jump
 * choice is copied into all five page-jump buttons. Flag fields such as changeImage,
 * changeHighlight and navBtnImageIndexChange are cleared while the code sets controls itself. That
 * stops the events those controls raise from writing back into the buttons. The PnStateChanged
 * methods enable a tab's Apply and Cancel buttons unless reset is set, and each Apply handler
 * writes the tab's values and then updates all views.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.IO;

namespace DALVITRO.Easymenu
{
	/// <summary>
	/// 詳細設定の操作を行うためのビュー、定義自体は、MainForm.Designer.cs にあります。
	/// </summary>
	public partial class EmDetailedEditView : UserControl
	{
		#region ビューーインタフェイス
		// タブ１－ナビゲーションボタン
		private void	NavBtnType_ValueChanged(object sender, EventArgs evtArgs)
		{
			// Reloads both previews and the image controls from whatever the type combo now
			// selects.
			string imageFile = "";
			string highlightFile = "";
			bool useHighlight = true;
			// While these flags are down, the list and checkbox handlers ignore the events raised
			// below, so filling the controls cannot overwrite the button's stored files; they are
			// raised again at the end of the method.
			buttonIdChange		 		= true;
			navBtnImageIndexChange 		= false;
			NavBtnTypeComboIndex 		= cmbSelNavBtnType.SelectedIndex;
			changeImage = false;
			changeHighlight = false;
			chkNavBtnUseHLImg.Enabled = true;


			EmNavigationButton dENavButton = null;

			// Old preview bitmaps are disposed before being dropped, so each type change releases
			// the previous images.
			if (picPreviewNavBtnImg.Image != null) picPreviewNavBtnImg.Image.Dispose();
			picPreviewNavBtnImg.Image = null;
			if (picPreviewNavBtnHLImg.Image != null) picPreviewNavBtnHLImg.Image.Dispose();
			picPreviewNavBtnHLImg.Image = null;
			dENavButton = GetDENavButton();
			if(dENavButton != null)
			{
				imageFile		= dENavButton.ImageFile;
				highlightFile	= dENavButton.HLImageFile;
			}
			else
			{
				// Types with no mapped button (GetDENavButton returns null) keep only a current
				// image in DEPageJumpCurrentFile and have no highlight, so the highlight controls
				// are disabled.
				imageFile = DEPageJumpCurrentFile;
				chkNavBtnUseHLImg.Enabled = false;
				btnBrowseNavBtnHLImgFile.Enabled = false;
			}
			if(imageFile != "" && imageFile != null)
			{
				// A file from the default list is shown by selecting its list item; any other file
				// is shown as a specific image path in the text box.
				if(ButtonFileNames.Contains(imageFile))
				{
					int	index = ButtonFileNames.IndexOf(imageFile);
					lstNavBtnDefaultImages.Items[index].Selected = true;
					lstNavBtnDefaultImages.EnsureVisible(index);
					chkNavBtnUseSpecImg.Checked = false;
					txtNavBtnImgFile.Text = "";
					// When the stored highlight equals the one CheckHighlightFileName derives from
					// the image, it counts as the default highlight: the checkbox stays clear and
					// the path box empty, though the preview below still shows that highlight.
					if(highlightFile == CheckHighlightFileName(imageFile))useHighlight = false;
					Bitmap	imgBitmap = LoadImage(imageFile);
					if(imgBitmap != null)
					{
						picPreviewNavBtnImg.Image = EmImage.ResizeImage( imgBitmap, picPreviewNavBtnImg.Width, picPreviewNavBtnImg.Height, Color.DarkGray, true);
					}
				}
				else
				{
					Bitmap	imgBitmap = LoadImage(imageFile);
					if(imgBitmap != null)
					{
						chkNavBtnUseSpecImg.Checked	= true;
						txtNavBtnImgFile.Text		= imageFile;
						picPreviewNavBtnImg.Image	= EmImage.ResizeImage( imgBitmap, picPreviewNavBtnImg.Width, picPreviewNavBtnImg.Height, Color.DarkGray, true);
					}
					// Clearing the list selection raises its selection event, which does nothing
					// here because navBtnImageIndexChange is still false.
					if(lstNavBtnDefaultImages.SelectedIndices.Count > 0)
						lstNavBtnDefaultImages.SelectedItems[0].Selected = false;
				}
				if ((dENavButton != null) && dENavButton.UseHLImage)
				{
					if(highlightFile != "")
					{
						Bitmap	imgBitmap = LoadImage(highlightFile);
						if(imgBitmap != null)
						{
							if(useHighlight)
							{
								chkNavBtnUseHLImg.Checked	= true;
								txtNavBtnHLImgFile.Text		= highlightFile;
							}
							else
							{
								chkNavBtnUseHLImg.Checked	= false;
								txtNavBtnHLImgFile.Text		= "";
							}
							picPreviewNavBtnHLImg.Image	= EmImage.ResizeImage( imgBitmap, picPreviewNavBtnHLImg.Width, picPreviewNavBtnHLImg.Height, Color.DarkGray, true);
						}
					}
				}
				else
				{
					// A button without a highlight image just clears the checkbox; with
					// changeHighlight false, the button's stored state is left alone.
					chkNavBtnUseHLImg.Checked = false;
					txtNavBtnHLImgFile.Text = "";
				}
			}
			else
			{
				// With no image at all, every image control is cleared and nothing is previewed.
				chkNavBtnUseSpecImg.Checked = false;
				chkNavBtnUseHLImg.Checked = false;
				txtNavBtnImgFile.Text = "";
				txtNavBtnHLImgFile.Text = "";
				if(lstNavBtnDefaultImages.SelectedIndices.Count > 0)
					lstNavBtnDefaultImages.SelectedItems[0].Selected = false;
			}
			// From here on, the handlers act on user changes again.
			buttonIdChange		 		= false;
			navBtnImageIndexChange		= true;
			changeImage = true;
			changeHighlight = true;
		}

		/// <summary>
		/// Applies a pick from the default image list to the button or buttons of the current type,
		/// together with its derived highlight, and refreshes both previews.
		/// </summary>
		private void	NavBtnImgList_SelectionChanged(object sender, EventArgs evtArgs)
		{
			// The first selection event after the wizard is swallowed once and the flag is
			// cleared, so the wizard's choice is not rewritten here.
			if(document.UserWentThroughWizard)
			{
				document.UserWentThroughWizard = false;
				return;
			}
			if(lstNavBtnDefaultImages.Enabled == false) return;
			// False while NavBtnType_ValueChanged fills the controls, so only selections made by
			// the user go on.
			if(this.navBtnImageIndexChange)
			{
				this.P6StateChanged(sender, evtArgs);
				if(this.lstNavBtnDefaultImages.SelectedIndices.Count > 0)
				{
					int	index = this.lstNavBtnDefaultImages.SelectedIndices[ 0];
					// Guards against list items that have no matching entry in ButtonFileNames.
					if(index >= ButtonFileNames.Count)	return;
					string imageFile = (string)ButtonFileNames[ index];
					// A non-null result means the default image has a matching highlight file.
					string highlightImgFile = CheckHighlightFileName( imageFile);

					if(highlightImgFile != null)
					{
						// changeHighlight is dropped around the Checked change so that
						// NavBtnHiLightImg_CheckedChanged does not rewrite the button's highlight;
						// the highlight state is set directly below instead.
						changeHighlight = false;
						this.chkNavBtnUseHLImg.Checked = false;
						changeHighlight = true;
						this.txtNavBtnHLImgFile.Text = "";
					}
					EmNavigationButton	dENavButton;
					bool				useHighlight = false;
					string				highlightFile = "";
						
					dENavButton = GetDENavButton();
					if(dENavButton != null)
					{
						// Page-jump buttons sit at indexes 2 to 6 of DENavigationButtons, so for a
						// page-jump type the image and derived highlight go to all five. For
						// example, picking an image that has a highlight sets ImageFile,
						// UseHLImage true and HLImageFile on each of the five.
						if(dENavButton.Type == EmNavigationButton.ButtonType.PageJump)
						{
							highlightFile = highlightImgFile;
							if(highlightFile != null)useHighlight = true;
							for(int i = 2; i < 7; i++)
							{
								dENavButton = (EmNavigationButton)this.DENavigationButtons[ i];
								dENavButton.ImageFile = imageFile;
								if(useHighlight)
								{
									dENavButton.UseHLImage = true;
									dENavButton.HLImageFile = highlightFile;
								}
								else
								{
									dENavButton.UseHLImage = false;
									dENavButton.HLImageFile = "";
								}
							}
						}
						else
						{
							dENavButton.ImageFile = imageFile;
							if(highlightImgFile != null)
							{
								dENavButton.UseHLImage = true;
								highlightFile = highlightImgFile;
								dENavButton.HLImageFile = highlightFile;
								useHighlight = true;
							}
							else
							{
								dENavButton.UseHLImage = false;
								dENavButton.HLImageFile = "";
							}

						}
					}
					else
					{
						// Unmapped types store only the image path; there is no button to carry a
						// highlight.
						DEPageJumpCurrentFile = imageFile;
					}
					if (picPreviewNavBtnImg.Image != null)
						picPreviewNavBtnImg.Image.Dispose();
					picPreviewNavBtnImg.Image = EmImage.ResizeImage( LoadImage( imageFile), picPreviewNavBtnImg.Width, picPreviewNavBtnImg.Height, Color.DarkGray, true);
					if (picPreviewNavBtnHLImg.Image != null)
						picPreviewNavBtnHLImg.Image.Dispose();
					if(useHighlight)
					{
						picPreviewNavBtnHLImg.Image = EmImage.ResizeImage( LoadImage( highlightFile), picPreviewNavBtnHLImg.Width, picPreviewNavBtnHLImg.Height, Color.DarkGray, true);
					}
					else
					{
						// Without a derived highlight, the checkbox and path are cleared, again
						// with changeHighlight held down, and the highlight preview is emptied.
						changeHighlight = false;
						this.chkNavBtnUseHLImg.Checked = false;
						changeHighlight = true;
						this.txtNavBtnHLImgFile.Text = "";
						picPreviewNavBtnHLImg.Image = null;
					}

					// A default-list image is not a specific file, so the path box is emptied.
					this.txtNavBtnImgFile.Text = "";
				}
			}
		}
		/// <summary>
		/// Maps the combo index to a DENavigationButtons slot: 0 to 0, 1 to 1, 2 to 7, 3 to 8, and
		/// 4 to 2, the first page-jump button, whose changes callers copy to slots 2 to 6. Any
		/// other index returns null, which callers treat as the DEPageJumpCurrentFile case.
		/// </summary>
		private EmNavigationButton GetDENavButton()
		{
			EmNavigationButton dENavButton = null;
				
			switch(cmbSelNavBtnType.SelectedIndex)
			{
				case 0:
					dENavButton = (EmNavigationButton)this.DENavigationButtons[ 0];
					break;
				case 1:
					dENavButton = (EmNavigationButton)this.DENavigationButtons[ 1];
					break;
				case 2:
					dENavButton = (EmNavigationButton)this.DENavigationButtons[ 7];
					break;
				case 3:
					dENavButton = (EmNavigationButton)this.DENavigationButtons[ 8];
					break;
				case 4:
					dENavButton = (EmNavigationButton)this.DENavigationButtons[ 2];
					break;
			}
			return dENavButton;
		}
		/// <summary>
		/// Switches the navigation image between the default list and a specific file; only when
		/// changeImage is set does it write to the button and reload the preview.
		/// </summary>
		private void	NavBtnImg_CheckedChanged(object sender, EventArgs evtArgs)
		{
			string imageFile = null;
			EmNavigationButton	dENavButton = null;
			int	index = 0;

			// The checkbox enables the path box and browse button and disables the default list,
			// so only one image source can be edited at a time.
			this.btnBrowseNavBtnImgFile.Enabled = this.chkNavBtnUseSpecImg.Checked;
			this.txtNavBtnImgFile.Enabled = this.chkNavBtnUseSpecImg.Checked;
			this.lstNavBtnDefaultImages.Enabled = !chkNavBtnUseSpecImg.Checked;
			if(changeImage)
			{
				this.P6StateChanged( sender, evtArgs);
				if (picPreviewNavBtnImg.Image != null)
					picPreviewNavBtnImg.Image.Dispose();
				picPreviewNavBtnImg.Image = null;
				// When unchecked, the preview shows what the button already stores; the button
				// itself is not changed.
				if(this.chkNavBtnUseSpecImg.Checked == false)
				{
					dENavButton = GetDENavButton();
					if(dENavButton != null)
					{
						imageFile = dENavButton.ImageFile;
					}
					else
					{
						imageFile = DEPageJumpCurrentFile;
					}
				}
				else
				{
					imageFile = this.txtNavBtnImgFile.Text;
					// An empty path leaves the buttons unchanged, but the list selection is still
					// updated below.
					if(imageFile != "")
					{
						dENavButton = GetDENavButton();
						if(dENavButton != null)
						{
							if(dENavButton.Type == EmNavigationButton.ButtonType.PageJump)
							{
								for(int i = 2; i < 7; i++)
								{
									dENavButton = (EmNavigationButton)DENavigationButtons[i];
									dENavButton.ImageFile = imageFile;
								}
							}
							else
							{
								dENavButton.ImageFile = imageFile;
							}
						}
						else
						{
							DEPageJumpCurrentFile = imageFile;
						}
					}
					// IndexOf gives -1 for a path not in the default list, and that case falls
					// through to clearing the list selection.
					index = ButtonFileNames.IndexOf(imageFile);
					if(index >= 0)
					{
						this.lstNavBtnDefaultImages.Items[ index].Selected = true;
						this.lstNavBtnDefaultImages.EnsureVisible(index);
					}
					else if(this.lstNavBtnDefaultImages.SelectedIndices.Count > 0)
					{
						this.lstNavBtnDefaultImages.SelectedItems[ 0].Selected = false;
					}
				}
				if(imageFile != "" && imageFile != null)
				{
					Bitmap	imgBitmap = EmImage.Load(imageFile);
					if (imgBitmap != null)
						picPreviewNavBtnImg.Image = EmImage.ResizeImage( imgBitmap, picPreviewNavBtnImg.Width, picPreviewNavBtnImg.Height, Color.DarkGray, true);
				}
			}
		}

		/// <summary>
		/// Lets the user choose a specific navigation image. The dialog starts in NavButtonsFolder
		/// only if that folder exists; otherwise it keeps its previous folder and file name.
		/// </summary>
		private void	NavBtnImgBrowseBtn_Clicked(object sender, EventArgs evtArgs)
		{
			DirectoryInfo	dirInfo = new DirectoryInfo(document.NavButtonsFolder);
			if(dirInfo.Exists == true)
			{
				this.openFileDialog.InitialDirectory = document.NavButtonsFolder;
				this.openFileDialog.FileName = null;
			}
			if(openFileDialog.ShowDialog() == DialogResult.OK)
			{
				string	imageFile = openFileDialog.FileName;
				EmNavigationButton	dENavButton;
				Bitmap imgBitmap = LoadImage( imageFile);

				if (imgBitmap == null)
				{
					document.ShowMessage( "DEImageLoadFailure", MessageBoxIcon.Information);
					return;
				}

				// Both sides must lie within NavBtnMinSize and NavBtnMaxSize inclusive. An image
				// that fails either test, including one that is too small, gets the size message
				// below.
				if(imgBitmap.Size.Height >= NavBtnMinSize && imgBitmap.Width >= NavBtnMinSize)
				{
					if(imgBitmap.Size.Height <= NavBtnMaxSize && imgBitmap.Width <= NavBtnMaxSize)
					{
						this.txtNavBtnImgFile.Text = imageFile;
						// The tab is marked modified only after the image has passed both checks.
						this.P6StateChanged(sender, evtArgs);
						dENavButton = GetDENavButton();
						if(dENavButton != null)
						{
							if(dENavButton.Type == EmNavigationButton.ButtonType.PageJump)
							{
								for(int i = 2; i < 7; i++)
								{
									dENavButton = (EmNavigationButton)DENavigationButtons[i];
									dENavButton.ImageFile = imageFile;
								}
							}
							else
							{
								dENavButton.ImageFile = imageFile;
							}
						}
						else
						{
							DEPageJumpCurrentFile = imageFile;
						}
						// The loaded bitmap is passed to ResizeImage and kept; it is disposed only
						// on the rejection path.
						picPreviewNavBtnImg.Image = EmImage.ResizeImage( imgBitmap, picPreviewNavBtnImg.Width, picPreviewNavBtnImg.Height, Color.DarkGray, true);
						return;
					}
				}

				document.ShowMessage("DENavBtnSizeMaxExceed", MessageBoxIcon.Information);
				imgBitmap.Dispose();
			}
		}
		/// <summary>
		/// Turns the highlight on or off for the current button or all page-jump buttons; while
		/// changeHighlight is clear, only the enabled state of the controls changes.
		/// </summary>
		private void	NavBtnHiLightImg_CheckedChanged(object sender, EventArgs evtArgs)
		{
			string imageFile = null;
			EmNavigationButton	dENavButton = null;

			this.btnBrowseNavBtnHLImgFile.Enabled = this.chkNavBtnUseHLImg.Checked;
			this.txtNavBtnHLImgFile.Enabled = this.chkNavBtnUseHLImg.Checked;
			if(changeHighlight)
			{
				this.P6StateChanged(sender, evtArgs);
				if (picPreviewNavBtnHLImg.Image != null)
					picPreviewNavBtnHLImg.Image.Dispose();
				picPreviewNavBtnHLImg.Image = null;
				if(this.chkNavBtnUseHLImg.Checked == true)
				{
					// The typed path is stored as it is, and UseHLImage follows whether it is
					// empty, so checking the box with an empty path leaves the highlight off.
					imageFile = this.txtNavBtnHLImgFile.Text;

					dENavButton = GetDENavButton();
					if(dENavButton != null)
					{
						if(dENavButton.Type == EmNavigationButton.ButtonType.PageJump)
						{
							for(int i = 2; i < 7; i++)
							{
								dENavButton = (EmNavigationButton)DENavigationButtons[i];
								dENavButton.HLImageFile = imageFile;
								dENavButton.UseHLImage = imageFile != "";
							}
						}
						else
						{
							dENavButton.HLImageFile = imageFile;
							dENavButton.UseHLImage = imageFile != "";
						}
					}
				}
				else
				{
					// Unchecking clears the highlight on the button or on all five page-jump
					// buttons; unmapped types have nothing to clear.
					dENavButton = GetDENavButton();
					if(dENavButton != null)
					{
						if(dENavButton.Type == EmNavigationButton.ButtonType.PageJump)
						{
							for(int i = 2; i < 7; i++)
							{
								dENavButton = (EmNavigationButton)DENavigationButtons[i];
								dENavButton.HLImageFile = "";
								dENavButton.UseHLImage = false;
							}
						}
						else
						{
							dENavButton.HLImageFile = "";
							dENavButton.UseHLImage = false;
						}
					}
				}
				if(imageFile != null && imageFile != "")
				{
					Bitmap	imgBitmap = EmImage.Load(imageFile);
					if (imgBitmap != null)
						picPreviewNavBtnHLImg.Image = EmImage.ResizeImage( imgBitmap, picPreviewNavBtnHLImg.Width, picPreviewNavBtnHLImg.Height, Color.DarkGray, true);
				}
			}
		}
		/// <summary>
		/// Checks the chosen highlight in order: it must load, be in 1-bit indexed format and fit
		/// the size range. Each failure shows its own message and disposes the bitmap.
		/// </summary>
		private void	NavBtnHiLightImgBrowseBtn_Clicked(object sender, EventArgs evtArgs)
		{
			DirectoryInfo	dirInfo = new DirectoryInfo(document.NavButtonsHighlightFolder);
			if(dirInfo.Exists == true)
			{
				this.openFileDialog.InitialDirectory = document.NavButtonsHighlightFolder;
				this.openFileDialog.FileName = null;
			}
			if(openFileDialog.ShowDialog() == DialogResult.OK)
			{
				Bitmap	imgBitmap = LoadImage( openFileDialog.FileName);

				if (imgBitmap == null)
				{
					document.ShowMessage( "DEImageLoadFailure", MessageBoxIcon.Information);
					return;
				}

				// A highlight image in any other pixel format is rejected, even when its size
				// fits.
				if(imgBitmap.PixelFormat != System.Drawing.Imaging.PixelFormat.Format1bppIndexed)
				{
					document.ShowMessage("DENavBtnHLImgFormatError", MessageBoxIcon.Information);
					imgBitmap.Dispose();
					return;
				}
				// Uses the same inclusive range as the navigation image, with all four bounds
				// tested in one condition.
				if(imgBitmap.Size.Width < NavBtnMinSize || imgBitmap.Size.Height < NavBtnMinSize ||
					imgBitmap.Size.Width > NavBtnMaxSize || imgBitmap.Size.Height > NavBtnMaxSize)
				{
					document.ShowMessage("DENavBtnHLSizeMaxExceed", MessageBoxIcon.Information);
					imgBitmap.Dispose();
					return;
				}
				// For unmapped types the path goes into the text box, but no button stores it.
				this.P6StateChanged(sender, evtArgs);
				string	imageFile = openFileDialog.FileName;
				this.txtNavBtnHLImgFile.Text = imageFile;
				EmNavigationButton	dENavButton = GetDENavButton();
				if(dENavButton != null)
				{
					if(dENavButton.Type == EmNavigationButton.ButtonType.PageJump)
					{
						for(int i = 2; i < 7; i++)
						{
							dENavButton = (EmNavigationButton)DENavigationButtons[i];
							dENavButton.HLImageFile = imageFile;
							dENavButton.UseHLImage = true;
						}
					}
					else
					{
						dENavButton.HLImageFile = imageFile;
						dENavButton.UseHLImage = true;
					}
				}
				if (picPreviewNavBtnHLImg.Image != null)
					picPreviewNavBtnHLImg.Image.Dispose();
				picPreviewNavBtnHLImg.Image = EmImage.ResizeImage( imgBitmap, picPreviewNavBtnHLImg.Width, picPreviewNavBtnHLImg.Height, Color.DarkGray, true);
			}
		}

		// タブ１－ボタンハイライト
		private void	HiLightSelColorBtn_Clicked(object sender, EventArgs evtArgs)
		{
			// The dialog opens on the panel's current colour. On OK the tab is marked modified and
			// the panel's BackColor takes the choice, which is where this handler keeps it. Cancel
			// changes nothing.
			this.colorDialog.Color = this.pnlSelHLColor.BackColor;
			if(this.colorDialog.ShowDialog() == DialogResult.OK)
			{
				this.P7StateChanged(sender, evtArgs);
				this.pnlSelHLColor.BackColor = colorDialog.Color;
			}
		}
		private void	HiLightExecColorBtn_Clicked(object sender, EventArgs evtArgs)
		{
			this.colorDialog.Color = this.pnlExecHLColor.BackColor;
			if(this.colorDialog.ShowDialog() == DialogResult.OK)
			{
				this.P7StateChanged(sender, evtArgs);
				this.pnlExecHLColor.BackColor = colorDialog.Color;
			}
		}

		// タブ１－チャプターボタン
		private void	TxtNormColorBtn_Clicked(object sender, EventArgs evtArgs)
		{
			// The chapter text colours for the normal, selected and executed states follow the
			// same pattern, each held in its own panel.
			this.colorDialog.Color = this.pnlChpTextNormColor.BackColor;
			if(this.colorDialog.ShowDialog() == DialogResult.OK)
			{
				this.P7StateChanged(sender, evtArgs);
				this.pnlChpTextNormColor.BackColor = colorDialog.Color;
			}
		}
		private void	TxtSelColorBtn_Clicked(object sender, EventArgs evtArgs)
		{
			this.colorDialog.Color = this.pnlChpTextSelColor.BackColor;
			if(this.colorDialog.ShowDialog() == DialogResult.OK)
			{
				this.P7StateChanged(sender, evtArgs);
				this.pnlChpTextSelColor.BackColor = colorDialog.Color;
			}
		}
		private void	TxtExecColorBtn_Clicked(object sender, EventArgs evtArgs)
		{
			this.colorDialog.Color = this.pnlChpTextExecColor.BackColor;
			if(this.colorDialog.ShowDialog() == DialogResult.OK)
			{
				this.P7StateChanged(sender, evtArgs);
				this.pnlChpTextExecColor.BackColor = colorDialog.Color;
			}
		}

		/// <summary>
		/// The character border colours for the three states use the same pattern.
		/// </summary>
		private void	TxtBorderNormColorBtn_Clicked(object sender, EventArgs evtArgs)
		{
			this.colorDialog.Color = this.pnlCharBorderNormColor.BackColor;
			if(this.colorDialog.ShowDialog() == DialogResult.OK)
			{
				this.P7StateChanged(sender, evtArgs);
				this.pnlCharBorderNormColor.BackColor = colorDialog.Color;
			}
		}
		private void	TxtBorderSelColorBtn_Clicked(object sender, EventArgs evtArgs)
		{
			this.colorDialog.Color = this.pnlCharBorderSelColor.BackColor;
			if(this.colorDialog.ShowDialog() == DialogResult.OK)
			{
				this.P7StateChanged(sender, evtArgs);
				this.pnlCharBorderSelColor.BackColor = colorDialog.Color;
			}
		}
		private void	TxtBorderExecColorBtn_Clicked(object sender, EventArgs evtArgs)
		{
			this.colorDialog.Color = this.pnlCharBorderExecColor.BackColor;
			if(this.colorDialog.ShowDialog() == DialogResult.OK)
			{
				this.P7StateChanged(sender, evtArgs);
				this.pnlCharBorderExecColor.BackColor = colorDialog.Color;
			}
		}


		/// <summary>
		/// The thumbnail frame colour uses the same pattern.
		/// </summary>
		private void	ThumbnailFrmColorBtn_Clicked(object sender, EventArgs evtArgs)
		{
			this.colorDialog.Color = this.pnlTNFrmColor.BackColor;
			if(this.colorDialog.ShowDialog() == DialogResult.OK)
			{
				this.P7StateChanged(sender, evtArgs);
				this.pnlTNFrmColor.BackColor = colorDialog.Color;
			}
		}

		// タブ２－背景
		private void	MultiPgBgDlgInvokeBtn_Clicked(object sender, EventArgs evtArgs)
		{
			// The modal dialog works on the document. After it closes, however it was closed,
			// views are refreshed, tab 1 is reloaded and the tab control moves to index 8.
			EmPageBackgrounds	dlg = new EmPageBackgrounds(document);
			dlg.ShowDialog();
			document.UpdateAllViews(ViewID.DetailedEdit);
			ResetTab1();
			tabDetailedEdit.SelectedIndex = 8;
		}

		// タブ３－テキストエントリ
		private void	TxtEntryDlgInvokeBtn_Clicked(object sender, EventArgs evtArgs)
		{
			// Same for text entries, but no tab is reset afterwards.
			EmTextInput dlg = new EmTextInput(document);
			dlg.ShowDialog();
			document.UpdateAllViews(ViewID.DetailedEdit);			
		}
		#endregion

		#region タブ1－背景ページイベントハンドラ
		/// <summary>
		/// reset is set while the tabs are filled from the document, so those changes do not enable
		/// Apply or Cancel or mark the tab modified.
		/// </summary>
		private void P1StateChanged(object sender, EventArgs evtArgs)
		{
			if (!reset)
			{
				this.btnDEpg1Apply.Enabled = true;
				this.btnDEpg1Cancel.Enabled = true;
				tabValuesModified = true;
			}
		}

		private void	P1ApplyBtn_Clicked(object sender, EventArgs evtArgs)
		{

			EmBackgroundAttribute backgroundAttr = null;

			// Apply and Cancel are disabled and the page repainted before the document is touched.
			this.btnDEpg1Cancel.Enabled = false;
			this.btnDEpg1Apply.Enabled = false;
			this.tabPgDE1Background.Refresh();
			int	currentPage = document.CurrentPage;
			try
			{
				// PageIndex maps the current page to a background entry. Any exception in this
				// lookup, such as an index out of range, falls back to entry 0, so the file name
				// is still stored somewhere.
				int	bgPageIndex = document.PageIndex[ currentPage];
				backgroundAttr = (EmBackgroundAttribute)document.BackgroundImages[ bgPageIndex];
				backgroundAttr.ImageFile = this.txtBackgroundFileName.Text;
			}
			catch (Exception)
			{
				backgroundAttr = (EmBackgroundAttribute)document.BackgroundImages[ 0];
				backgroundAttr.ImageFile = this.txtBackgroundFileName.Text;
			}

			// If neither TopLeft nor Center is checked, the layout is Fit.
			if(this.rdoBgLayoutTopLeft.Checked)
			{
				backgroundAttr.Layout = ImageLayout.TopLeft;
			}
			else if(this.rdoBgLayoutCenter.Checked)
			{
				backgroundAttr.Layout = ImageLayout.Center;
			}
			else
			{
				backgroundAttr.Layout = ImageLayout.Fit;
			}
			document.UpdateAllViews( ViewID.DetailedEdit);
			document.DocumentModified = true;
			// The modified flag is cleared only once the document holds the values.
			tabValuesModified = false;
		}

		private void	P1CancelBtn_Clicked(object sender, EventArgs evtArgs)
		{
			ResetTab1();
		}
		#endregion

		#region タブ2－レイアウトページイベントハンドラ
		/// <summary>
		/// Keeps the total spinner at rows × columns, with a minimum of 3. For example, 3 rows and
		/// 4 columns give 12, while 1 row and 2 columns give 2, which is raised to 3.
		/// </summary>
		private void	SetTotalChpBtns(object sender, EventArgs evtArgs)
		{
			decimal val = spnNumChpBtnRows.Value * spnNumChpBtnCols.Value;
			if(val < 3) val = 3;
			spnNumChpBtnsPerPg.Value = val;
			P2StateChanged(sender, evtArgs);
		}

		private void P2StateChanged(object sender, EventArgs evtArgs)
		{
			if (!reset)
			{
				this.btnDEpg2Apply.Enabled = true;
				this.btnDEpg2Cancel.Enabled = true;
				tabValuesModified = true;
			}
		}
		// ChpBtn レイアウト
		private void	P2ApplyBtn_Clicked(object sender, EventArgs evtArgs)
		{
			int	total	= (int)spnNumChpBtnsPerPg.Value;
			int	rows	= (int)spnNumChpBtnRows.Value;
			int	columns = (int)spnNumChpBtnCols.Value;

			// The total may not exceed the grid's capacity.
			if(total > rows * columns)
			{
				document.ShowMessage("DETotalChpBtnsError", MessageBoxIcon.Information);
				spnNumChpBtnsPerPg.Focus();
				return;
			}
			// In top-to-bottom layout the total must exceed rows × columns − rows. With 3 rows and
			// 4 columns, totals 10 to 12 pass and 9 fails, because 9 ≤ 12 − 3.
			if(rdoChpBtnLayoutTop2Btm.Checked)
			{
				if(total <= rows * columns - rows)
				{
					document.ShowMessage("TotalChpBtnVerticalError", MessageBoxIcon.Information);
					spnNumChpBtnsPerPg.Focus();
					return;
				}
			}
			else
			{
				// The other layout subtracts columns instead. With 3 rows and 4 columns, totals 9
				// to 12 pass and 8 fails, because 8 ≤ 12 − 4.
				if(total <= rows * columns - columns)
				{
					document.ShowMessage("TotalChpBtnHorizontalError", MessageBoxIcon.Information);
					spnNumChpBtnsPerPg.Focus();
					return;
				}
			}
			// Nothing is written unless the user answers Yes.
			DialogResult	msgBoxResult = document.ShowMessage("DELayoutConfirm", MessageBoxIcon.Question, MessageBoxButtons.YesNo);
			if(msgBoxResult == DialogResult.Yes)
			{
				this.btnDEpg2Cancel.Enabled = false;
				this.btnDEpg2Apply.Enabled = false;
				this.tabPgDE2Layout.Refresh();
				// ナビ ボタン　レイアウトプロバティ値のアップデイト
				if(rdoNavBtnLayoutTop2Btm.Checked)
				{
					document.NavBtnLayout	= NavigationButtonLayout.Top2Bottom;
				}
				else if(rdoNavBtnLayoutBtm2Top.Checked)
				{
					document.NavBtnLayout	= NavigationButtonLayout.Bottom2Top;
				}
				else if(rdoNavBtnLayoutLeft2Right.Checked)
				{
					document.NavBtnLayout	= NavigationButtonLayout.Left2Right;
				}
				else
				{
					document.NavBtnLayout	= NavigationButtonLayout.Right2Left;
				}
				// チャブタ ボタン　レイアウトプロバティ値のアップデイト
				document.TotalChapterButtons = total;
				document.ChapterButtonRows	 = rows;
				document.ChapterButtonColumns = columns;

				// Resizes the chapter button list to the new total. A count of 10 with a total of
				// 8 gives removeCount 2 at removeIndex 8, so the list ends with its first eight entries.
				if(document.ChapterButtons.Count > document.TotalChapterButtons)
				{
					int	removeCount = document.ChapterButtons.Count - document.TotalChapterButtons;
					int	removeIndex = document.TotalChapterButtons;
					document.ChapterButtons.RemoveRange( removeIndex, removeCount);
				}
				else if(document.ChapterButtons.Count < document.TotalChapterButtons)
				{
					// Missing entries are filled with new EmChapterButton objects.
					int addCount = document.TotalChapterButtons - document.ChapterButtons.Count;
					for(int i = 0; i < addCount; i++)
					{
						EmChapterButton chpButton = new EmChapterButton();
						document.ChapterButtons.Add( chpButton);
					}
				}

				if(rdoChpBtnLayoutTop2Btm.Checked)
				{
					document.ChpBtnLayout = ChapterButtonLayout.Top2Bottom;
				}
				else
				{
					document.ChpBtnLayout = ChapterButtonLayout.Left2Right;
				}
				// 各オブジェクトのオブジェクト IDを付け直し （カラオケは、割り込んで挿入される可能性ありのため）
				document.ReAssignObjectID();
				EmLayout	dELayout = new EmLayout(document);
				// This starting value is always replaced by one of the branches below.
				DialogResult	dialogResult = DialogResult.Yes;
				// セーフティゾーンで１度レイアウトしてみて、うまくいかなければフルスクリーンを使うか確認する。
				if(dELayout.DoLayout(document.SafetyZoneRectangle(), EditingMode.Wizard) != LayoutResult.BothSucceeded)					
				{
					dialogResult = document.ShowMessage("DEUseFullScreen", MessageBoxIcon.Question, MessageBoxButtons.YesNo);
				}
				else
				{
					// When the safety-zone layout succeeds, Cancel skips both later branches, so
					// the wizard-mode layout on the safety zone is the one that remains.
					dialogResult = DialogResult.Cancel;
				}
				// Yes lays the menu out again over the full screen in DetailedEdit mode and sets
				// UseFullScreen. No lays it out again on the safety zone in DetailedEdit mode and
				// leaves UseFullScreen unchanged.
				if(dialogResult == DialogResult.Yes)
				{
					dELayout.DoLayout(document.GetScreenRectangle(),EditingMode.DetailedEdit);
					document.UseFullScreen = true;
				}
				else if(dialogResult == DialogResult.No)
				{
					dELayout.DoLayout(document.SafetyZoneRectangle(), EditingMode.DetailedEdit);
				}
				// シーケンス更新
				EmSequence	dESequence = new EmSequence(document);
				// The highlight sequence is rebuilt from the new layout before the views are
				// updated.
				dESequence.UpdateHighlightSequence();
				document.UpdateAllViews( ViewID.DetailedEdit);
				document.DocumentModified = true;
				
				ResetTab5();	// カラオケページのレイアウトページを更新
				tabValuesModified = false;
			}
		}
		

		private void	P2CancelBtn_Clicked(object sender, EventArgs evtArgs)
		{
			ResetTab2();
		}
		#endregion
		/// <summary>
		/// Follows the same pattern for tab 3: user edits enable its Apply and Cancel buttons,
		/// while changes made during a reset are ignored.
		/// </summary>
		private void P3StateChanged(object sender, EventArgs evtArgs)
		{
			if (!reset)
			{
				this.btnDEpg3Apply.Enabled = true;
				this.btnDEpg3Cancel.Enabled = true;
				tabValuesModified = true;
			}
		}
	}
}
