/*
 * Loads localized captions from the document's resource strings into the tabs, group boxes,
 * labels, check boxes and buttons of a multi-page editor, and keeps the designer caption whenever
 * a lookup comes back empty. It also copies chapter and navigation button settings between the
 * document and working lists (DEChapterButtons, DENavigationButtons, DEPageJumpCurrentFile) that
 * the editor changes. FillDENavigationButtons fills the working lists from the document.
 * FillDocNavigationButtons later rebuilds the document's navigation list from those lists and
 * sizes each back/next pair to the larger of its two images. The working navigation list uses nine
 * fixed slots: 0 and 1 for page back/next, 2 to 6 for page jumps, and 7 and 8 for group back/next.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using System.IO.IsolatedStorage;
using BDXEDLControl;
using BDXDownLoadControl;
using BDXUpLoadControl;

namespace DALVITRO.Easymenu
{
	public partial class EmDetailedEditView : System.Windows.Forms.UserControl
	{
		/// <summary>
		/// Each lookup takes a resource path and a key, and a caption is replaced only when the
		/// result is not empty. A missing entry therefore leaves the caption set at design time.
		/// Keys are matched exactly as written, so they must stay in step with the resource data.
		/// </summary>
		private void LoadResourceText()
		{
			// Holds each looked-up string just long enough to test it and assign it.
			string resID_widget;

			// The lookup is assigned inside the condition, so one call both fetches the string and
			// decides whether the tab caption changes.
			if( (resID_widget = document.GetResourceString("DetailedEdit/PAGE1", "NAME")) != ""){
				tabPgDE1Background.Text = resID_widget;
			}
			if( (resID_widget = document.GetResourceString("DetailedEdit/PAGE2", "NAME")) != ""){
				tabPgDE2Layout.Text = resID_widget;
			}
			if( (resID_widget = document.GetResourceString("DetailedEdit/PAGE3", "NAME")) != ""){
				tabPgDE3Thumbnail.Text = resID_widget;
			}
			if( (resID_widget = document.GetResourceString("DetailedEdit/PAGE4", "NAME")) != ""){
				tabPgDE4ChpText.Text = resID_widget;
			}
			if( (resID_widget = document.GetResourceString("DetailedEdit/PAGE5", "NAME")) != ""){
				tabPgDE5ChpButton.Text = resID_widget;
			}
			if( (resID_widget = document.GetResourceString("DetailedEdit/PAGE6", "NAME")) != ""){
				tabPgDE6NavButton.Text = resID_widget;
			}
			if( (resID_widget = document.GetResourceString("DetailedEdit/PAGE7", "NAME")) != ""){
				tabPgDE7Color.Text = resID_widget;
			}

			// Pages 8 and 9 follow the same pattern as pages 1 to 7. The tab count and the
			// resource entries must match for every tab to get a localized name.
			if( (resID_widget = document.GetResourceString("DetailedEdit/PAGE8", "NAME")) != ""){
				tabPgDE8UserData.Text = resID_widget;
			}

			if( (resID_widget = document.GetResourceString("DetailedEdit/PAGE9", "NAME")) != ""){
				tabPgDE9MultiSettings.Text = resID_widget;
			}

			// From here the captions are grouped by tab page. The path's last segment (GROUPBOX,
			// LABEL, CHECKBOX, BUTTON) selects the kind of control the key belongs to.
			if( (resID_widget = document.GetResourceString("DetailedEdit/PAGE1/GROUPBOX", "Background")) != ""){
				grpBackground.Text = resID_widget;
			}
			if((resID_widget = document.GetResourceString("DetailedEdit/PAGE1/LABEL", "SelectBackground")) != ""){
				lblBackground.Text = resID_widget;
			}

			if( (resID_widget = document.GetResourceString("DetailedEdit/PAGE1/GROUPBOX", "BackgroundImgLayout")) != ""){
				grpBackgroundImgLayout.Text = resID_widget;
			}

			// Background layout labels use the PAGE1 path. Pages 4 and 5 look up their own
			// TopLeft/Center/Fit entries, so each page can be translated separately.
			if( (resID_widget = document.GetResourceString("DetailedEdit/PAGE1/LABEL", "TopLeft")) != ""){
				lblBgLayoutTopLeft.Text = resID_widget;
			}
			if( (resID_widget = document.GetResourceString("DetailedEdit/PAGE1/LABEL", "Center")) != ""){
				lblBgLayoutCenter.Text = resID_widget;
			}
			if( (resID_widget = document.GetResourceString("DetailedEdit/PAGE1/LABEL", "Fit")) != ""){
				lblBgLayoutFit.Text = resID_widget;
			}
			if( (resID_widget = document.GetResourceString("DetailedEdit/PAGE2/GROUPBOX", "NavBtnLayout")) != ""){
				grpNavBtnLayout.Text = resID_widget;
			}
			if( (resID_widget = document.GetResourceString("DetailedEdit/PAGE2/LABEL", "SelectNavBtnLayout")) != ""){
				lblNavBtnLayout.Text = resID_widget;
			}
			if( (resID_widget = document.GetResourceString("DetailedEdit/PAGE2/LABEL", "LayoutTop")) != ""){
				lblTop.Text = resID_widget;
			}
			if( (resID_widget = document.GetResourceString("DetailedEdit/PAGE2/LABEL", "LayoutBottom")) != ""){
				lblBottom.Text = resID_widget;
			}
			if( (resID_widget = document.GetResourceString("DetailedEdit/PAGE2/LABEL", "LayoutLeft")) != ""){
				lblLeft.Text = resID_widget;
			}
			if( (resID_widget = document.GetResourceString("DetailedEdit/PAGE2/LABEL", "LayoutRight")) != ""){
				lblRight.Text = resID_widget;
			}
			if( (resID_widget = document.GetResourceString("DetailedEdit/PAGE2/GROUPBOX", "ButtonLayout")) != ""){
				grpBtnLayout.Text = resID_widget;
			}
			// The group box and its PerPage, Rows and Columns labels are captioned separately, and
			// each keeps its designer text if its key is missing.
			if( (resID_widget = document.GetResourceString("DetailedEdit/PAGE2/GROUPBOX", "NumberOfButtons")) != ""){
				grpNumChpButtons.Text = resID_widget;
			}
			if( (resID_widget = document.GetResourceString("DetailedEdit/PAGE2/LABEL", "PerPage")) != ""){
				lblPerPage.Text = resID_widget;
			}
			if( (resID_widget = document.GetResourceString("DetailedEdit/PAGE2/LABEL", "Rows")) != ""){
				lblRows.Text = resID_widget;
			}
			if( (resID_widget = document.GetResourceString("DetailedEdit/PAGE2/LABEL", "Columns")) != ""){
				lblColumns.Text = resID_widget;
			}
			if( (resID_widget = document.GetResourceString("DetailedEdit/PAGE2/GROUPBOX", "ChapterBtnLayout")) != ""){
				grpChpBtnLayout.Text = resID_widget;
			}
			if( (resID_widget = document.GetResourceString("DetailedEdit/PAGE3/CHECKBOX", "Thumbnail")) != ""){
				chkThumbnail.Text = resID_widget;
			}
			if( (resID_widget = document.GetResourceString("DetailedEdit/PAGE3/GROUPBOX", "ThumbnailSize")) != ""){
				grpThumbnailSize.Text = resID_widget;
			}
			if( (resID_widget = document.GetResourceString("DetailedEdit/PAGE3/GROUPBOX", "ThumbnailSizeSelect")) != ""){
				grpTNSizeSelect.Text = resID_widget;
			}
			if( (resID_widget = document.GetResourceString("DetailedEdit/PAGE3/LABEL", "ThumbnailWidth")) != ""){
				lblTNWidth.Text = resID_widget;
			}
			if( (resID_widget = document.GetResourceString("DetailedEdit/PAGE3/LABEL", "ThumbnailHeight")) != ""){
				lblTNHeight.Text = resID_widget;
			}
			if( (resID_widget = document.GetResourceString("DetailedEdit/PAGE3/CHECKBOX", "ThumbnailFrame")) != ""){
				chkThumbnailFrame.Text = resID_widget;
			}
			if( (resID_widget = document.GetResourceString("DetailedEdit/PAGE3/LABEL", "FrameThickness")) != ""){
				lblTNFrameThickness.Text = resID_widget;
			}
			if( (resID_widget = document.GetResourceString("DetailedEdit/PAGE3/LABEL", "FrameTransparency")) != ""){
				lblTNFrameTransparency.Text = resID_widget;
			}

			// The PAGE4 "Text" key is looked up under CHECKBOX, not LABEL. Keys with the same name
			// under different control kinds are separate entries.
			if( (resID_widget = document.GetResourceString("DetailedEdit/PAGE4/CHECKBOX", "Text")) != ""){
				chkChapterText.Text = resID_widget;
			}
			if( (resID_widget = document.GetResourceString("DetailedEdit/PAGE4/LABEL", "NumCharsPerRow")) != ""){
				lblNumCharsPerRow.Text = resID_widget;
			}
			if( (resID_widget = document.GetResourceString("DetailedEdit/PAGE4/LABEL", "NumRows")) != ""){
				lblNumRows.Text = resID_widget;
			}
			if( (resID_widget = document.GetResourceString("DetailedEdit/PAGE4/GROUPBOX", "TextAlignment")) != ""){
				grpTextAlignment.Text = resID_widget;
			}
			if( (resID_widget = document.GetResourceString("DetailedEdit/PAGE4/CHECKBOX", "TextBackgroundImage")) != ""){
				chkTextBgImg.Text = resID_widget;
			}
			if( (resID_widget = document.GetResourceString("DetailedEdit/PAGE4/LABEL", "TopLeft")) != ""){
				lblTextBgImgLayoutTopLeft.Text = resID_widget;
			}
			if( (resID_widget = document.GetResourceString("DetailedEdit/PAGE4/LABEL", "Center")) != ""){
				lblTextBgImgLayoutCenter.Text = resID_widget;
			}
			if( (resID_widget = document.GetResourceString("DetailedEdit/PAGE4/LABEL", "Fit")) != ""){
				lblTextBgImgLayoutFit.Text = resID_widget;
			}
			if( (resID_widget = document.GetResourceString("DetailedEdit/PAGE4/GROUPBOX", "OffsetPosition")) != ""){
				grpTextBgImgPos.Text = resID_widget;
			}
			if( (resID_widget = document.GetResourceString("DetailedEdit/PAGE4/LABEL", "Transparency")) != ""){
				lblTextBgImgTransparency.Text = resID_widget;
			}

			if( (resID_widget = document.GetResourceString("DetailedEdit/PAGE5/GROUPBOX", "EntireSetting")) != ""){
				grpChpBtnEntireSetting.Text = resID_widget;
			}
			if( (resID_widget = document.GetResourceString("DetailedEdit/PAGE5/GROUPBOX", "PlaybackButtonArea")) != ""){
				grpPBBtnArea.Text = resID_widget;
			}
			if( (resID_widget = document.GetResourceString("DetailedEdit/PAGE5/LABEL", "ThumbnailOnly")) != ""){
				lblPBBtnAreaTN.Text = resID_widget;
			}
			if( (resID_widget = document.GetResourceString("DetailedEdit/PAGE5/LABEL", "TextOnly")) != ""){
				lblPBBtnAreaTxt.Text = resID_widget;
			}
			if( (resID_widget = document.GetResourceString("DetailedEdit/PAGE5/LABEL", "Both")) != ""){
				lblPBBtnAreaBoth.Text = resID_widget;
			}
			if( (resID_widget = document.GetResourceString("DetailedEdit/PAGE5/GROUPBOX", "Highlight")) != ""){
				grpChpBtnHL.Text = resID_widget;
			}
			if( (resID_widget = document.GetResourceString("DetailedEdit/PAGE5/CHECKBOX", "Highlight")) != ""){
				chkChpBtnHLFrm.Text = resID_widget;
			}
			if( (resID_widget = document.GetResourceString("DetailedEdit/PAGE5/LABEL", "Thickness")) != ""){
				lblChpBtnHLFrmThickness.Text = resID_widget;
			}
			if( (resID_widget = document.GetResourceString("DetailedEdit/PAGE5/CHECKBOX", "UseSpecificImage")) != ""){
				chkChpBtnHLImg.Text = resID_widget;
			}
			if( (resID_widget = document.GetResourceString("DetailedEdit/PAGE5/LABEL", "TopLeft")) != ""){
				lblHLImgLayoutTopLeft.Text = resID_widget;
			}
			if( (resID_widget = document.GetResourceString("DetailedEdit/PAGE5/LABEL", "Center")) != ""){
				lblHLImgLayoutCenter.Text = resID_widget;
			}
			if( (resID_widget = document.GetResourceString("DetailedEdit/PAGE5/LABEL", "Fit")) != ""){
				lblHLImgLayoutFit.Text = resID_widget;
			}

			if( (resID_widget = document.GetResourceString("DetailedEdit/PAGE5/CHECKBOX", "ChapterNumberDisplay")) != ""){
				chkChpBtnNumDisp.Text  = resID_widget;
			}

			// The key is used exactly as spelled here. Changing it on only one side makes the
			// lookup return empty, and the designer caption stays.
			if( (resID_widget = document.GetResourceString("DetailedEdit/PAGE5/GROUPBOX", "InidividualSetting")) != ""){
				grpChpBtnIndivSetting.Text = resID_widget;
			}
			if( (resID_widget = document.GetResourceString("DetailedEdit/PAGE5/LABEL", "ButtonID")) != ""){
				lblChpBtnID.Text = resID_widget;
			}
			if( (resID_widget = document.GetResourceString("DetailedEdit/PAGE5/GROUPBOX", "ThumbnailPosition")) != ""){
				grpTNPosition.Text = resID_widget;
			}
			if( (resID_widget = document.GetResourceString("DetailedEdit/PAGE5/GROUPBOX", "TextPosition")) != ""){
				grpChpTextPos.Text = resID_widget;
			}

			// Page 6 covers navigation buttons. Besides control captions, it fills the name arrays
			// used for the navigation combo boxes.
			if( (resID_widget = document.GetResourceString("DetailedEdit/PAGE6/LABEL", "NumPageJumpButtons")) != ""){
				lblNumPgJmpBtns.Text = resID_widget;
			}
			if( (resID_widget = document.GetResourceString("DetailedEdit/PAGE6/GROUPBOX", "EnableButtons")) != ""){
				grpEnableNavBtns.Text = resID_widget;
			}
			if( (resID_widget = document.GetResourceString("DetailedEdit/PAGE6/CHECKBOX", "PageControl")) != ""){
				chkPageControl.Text = resID_widget;
			}
			if( (resID_widget = document.GetResourceString("DetailedEdit/PAGE6/CHECKBOX", "PageGroupControl")) != ""){
				chkPageGrpControl.Text = resID_widget;
			}
			if( (resID_widget = document.GetResourceString("DetailedEdit/PAGE6/GROUPBOX", "ButtonPositions")) != ""){
				grpNavBtnPos.Text = resID_widget;
			}
			if( (resID_widget = document.GetResourceString("DetailedEdit/PAGE6/LABEL", "ButtonID")) != ""){
				lblNavBtnID.Text = resID_widget;
			}
			if( (resID_widget = document.GetResourceString("DetailedEdit/PAGE6/GROUPBOX", "Transparency")) != ""){
				grpNavBtnTransparency.Text = resID_widget;
			}

			// Keys "Group1" to "Group3" are written to NavBtnGroupNames[0] to [2]. For example, i
			// = 2 builds "NavigationButtonGroupNames/Group2" and fills index 1. The array needs at
			// least three entries.
			for(int i = 1; i <= 3; i++){
				if( (resID_widget = document.GetResourceString("DetailedEdit/PAGE6/COMBOBOXITEMS", "NavigationButtonGroupNames/" + "Group" + i.ToString())) != ""){
					NavBtnGroupNames[i-1] = resID_widget;
				}
			}
			// Same scheme for "Button1" to "Button6" into NavBtnNames[0] to [5], so the array
			// needs at least six entries. Entries whose lookup is empty keep their earlier values.
			for(int i = 1; i <= 6; i++){
				if( (resID_widget = document.GetResourceString("DetailedEdit/PAGE6/COMBOBOXITEMS", "NavigationButtonNames/" + "Button" + i.ToString())) != ""){
					NavBtnNames[i-1] = resID_widget;
				}
			}
			if( (resID_widget = document.GetResourceString("DetailedEdit/PAGE6/GROUPBOX", "ButtonDesign")) != ""){
				grpNavBtnDesign.Text = resID_widget;
			}
			if( (resID_widget = document.GetResourceString("DetailedEdit/PAGE6/CHECKBOX", "UseSpecificImage")) != ""){
				chkNavBtnUseSpecImg.Text = resID_widget;
			}
			if( (resID_widget = document.GetResourceString("DetailedEdit/PAGE6/CHECKBOX", "UseSpecificHighlightImage")) != ""){
				chkNavBtnUseHLImg.Text = resID_widget;
			}
			if( (resID_widget = document.GetResourceString("DetailedEdit/PAGE6/LABEL", "ButtonImagePreview")) != ""){
				lblNavButtonPrevImg.Text = resID_widget;
			}
			if( (resID_widget = document.GetResourceString("DetailedEdit/PAGE6/LABEL", "HighlightImagePreview")) != ""){
				lblNavButtonHLPrevImg.Text = resID_widget;
			}
			if( (resID_widget = document.GetResourceString("DetailedEdit/PAGE7/GROUPBOX", "SetHighlight")) != ""){
				grpSetHLColor.Text = resID_widget;
			}
			if( (resID_widget = document.GetResourceString("DetailedEdit/PAGE7/GROUPBOX", "Selection")) != ""){
				grpSetSelHLColor.Text = resID_widget;
			}
			if( (resID_widget = document.GetResourceString("DetailedEdit/PAGE7/GROUPBOX", "Execution")) != ""){
				grpSetExecHLColor.Text = resID_widget;
			}
			// One transparency string serves both the selection and execution colour groups, so
			// they always show the same caption.
			if( (resID_widget = document.GetResourceString("DetailedEdit/PAGE7/LABEL", "Transparency")) != ""){
				lblSelHLTransparency.Text = resID_widget;
				lblExecHLTransparency.Text = resID_widget;
			}
			// One "SelectColor" entry captions all nine colour-picker buttons, including the
			// thumbnail frame button that sits in a different group.
			if( (resID_widget = document.GetResourceString("DetailedEdit/PAGE7/BUTTON", "SelectColor")) != ""){
				btnSelHLColor.Text = resID_widget;
				btnExecHLColor.Text = resID_widget;
				btnChpTextNormColor.Text = resID_widget;
				btnChpTextSelColor.Text = resID_widget;
				btnChpTextExecColor.Text = resID_widget;
				btnCharBorderNormColor.Text = resID_widget;
				btnCharBorderSelColor.Text = resID_widget;
				btnCharBorderExecColor.Text = resID_widget;
				btnTNFrmColor.Text = resID_widget;
			}
			if( (resID_widget = document.GetResourceString("DetailedEdit/PAGE7/GROUPBOX", "ChapterText")) != ""){
				grpChpTextColor.Text = resID_widget;
			}
			if( (resID_widget = document.GetResourceString("DetailedEdit/PAGE7/GROUPBOX", "TextColor")) != ""){
				grpTextColor.Text = resID_widget;
			}
			if( (resID_widget = document.GetResourceString("DetailedEdit/PAGE7/GROUPBOX", "TextBorderColor")) != ""){
				grpCharBorderColor.Text = resID_widget;
			}
			// The Normal, Selection and Execution labels each caption both the chapter text colour
			// row and the character border colour row.
			if( (resID_widget = document.GetResourceString("DetailedEdit/PAGE7/LABEL", "Normal")) != ""){
				lblChpTextNormColor.Text = resID_widget;
				lblCharBorderNormColor.Text = resID_widget;
			}
			if( (resID_widget = document.GetResourceString("DetailedEdit/PAGE7/LABEL", "Selection")) != ""){
				lblChpTextSelColor.Text = resID_widget;
				lblCharBorderSelColor.Text = resID_widget;
			}
			if( (resID_widget = document.GetResourceString("DetailedEdit/PAGE7/LABEL", "Execution")) != ""){
				lblChpTextExecColor.Text = resID_widget;
				lblCharBorderExecColor.Text = resID_widget;
			}
			if( (resID_widget = document.GetResourceString("DetailedEdit/PAGE7/GROUPBOX", "ThumbnailFrame")) != ""){
				grpTNFrmColor.Text = resID_widget;
			}
			if( (resID_widget = document.GetResourceString("DetailedEdit/PAGE7/LABEL", "FrameColor")) != ""){
				lblTNFrmColor.Text = resID_widget;
			}


			// Page 8 captions the user data fields: title name, author, date and memo.
			if( (resID_widget = document.GetResourceString("DetailedEdit/PAGE8/GROUPBOX", "UserData")) != ""){
				grpUserData.Text = resID_widget;
			}
			if( (resID_widget = document.GetResourceString("DetailedEdit/PAGE8/LABEL", "TitleName")) != ""){
				lblTitleName.Text = resID_widget;
			}
			if( (resID_widget = document.GetResourceString("DetailedEdit/PAGE8/LABEL", "Author")) != ""){
				lblCreatedBy.Text = resID_widget;
			}
			if( (resID_widget = document.GetResourceString("DetailedEdit/PAGE8/LABEL", "Date")) != ""){
				lblCreatedOn.Text = resID_widget;
			}
			if( (resID_widget = document.GetResourceString("DetailedEdit/PAGE8/LABEL", "Memo")) != ""){
				lblMemo.Text = resID_widget;
			}

			if( (resID_widget = document.GetResourceString("DetailedEdit/PAGE9/GROUPBOX", "AdvancedSettings")) != ""){
				grpAdvancedSettings.Text = resID_widget;
			}
			if( (resID_widget = document.GetResourceString("DetailedEdit/PAGE9/BUTTON", "MultiBackground")) != ""){
				btnMultiPgBackground.Text = resID_widget;
			}
			if( (resID_widget = document.GetResourceString("DetailedEdit/PAGE9/BUTTON", "ChapterTitleText")) != ""){
				btnEnterChpTitleTxt.Text = resID_widget;
			}

			// Apply and Cancel are captioned for pages 1 to 8 only. Page 9 gets its own two button
			// captions above.
			if( (resID_widget = document.GetResourceString("DetailedEdit/COMMON/BUTTON", "Apply")) != ""){
				btnDEpg1Apply.Text = resID_widget;
				btnDEpg2Apply.Text = resID_widget;
				btnDEpg3Apply.Text = resID_widget;
				btnDEpg4Apply.Text = resID_widget;
				btnDEpg5Apply.Text = resID_widget;
				btnDEpg6Apply.Text = resID_widget;
				btnDEpg7Apply.Text = resID_widget;
				btnDEpg8Apply.Text = resID_widget;
			}
			if( (resID_widget = document.GetResourceString("DetailedEdit/COMMON/BUTTON", "Cancel")) != ""){
				btnDEpg1Cancel.Text = resID_widget;
				btnDEpg2Cancel.Text = resID_widget;
				btnDEpg3Cancel.Text = resID_widget;
				btnDEpg4Cancel.Text = resID_widget;
				btnDEpg5Cancel.Text = resID_widget;
				btnDEpg6Cancel.Text = resID_widget;
				btnDEpg7Cancel.Text = resID_widget;
				btnDEpg8Cancel.Text = resID_widget;
			}
			// One Browse entry captions every file picker button: background, chapter highlight
			// image, navigation highlight image, navigation image and text background image.
			if( (resID_widget = document.GetResourceString("DetailedEdit/COMMON/BUTTON", "Browse")) != ""){
				btnBrowseBackgroundFile.Text = resID_widget;
				btnBrowseChpBtnHLImgFile.Text = resID_widget;
				btnBrowseNavBtnHLImgFile.Text = resID_widget;
				btnBrowseNavBtnImgFile.Text = resID_widget;
				btnBrowseTextBgImgFile.Text = resID_widget;
			}
			if( (resID_widget = document.GetResourceString("DetailedEdit/COMMON/LABEL", "Preview")) != ""){
				lblPreviewChpBtnHLImg.Text = resID_widget;
				lblPreviewTextBgImg.Text = resID_widget;
				lblBackgroundPreview.Text = resID_widget;
			}
			// The X and Y axis labels are shared across the chapter text, thumbnail, navigation
			// button and text background position groups.
			if( (resID_widget = document.GetResourceString("DetailedEdit/COMMON/LABEL", "X")) != ""){
				lblChpTextPosX.Text = resID_widget;
				lblTNPosX.Text = resID_widget;
				lblNavBtnPosX.Text = resID_widget;
				lblTextBgImgPosX.Text = resID_widget;
			}
			if( (resID_widget = document.GetResourceString("DetailedEdit/COMMON/LABEL", "Y")) != ""){
				lblChpTextPosY.Text = resID_widget;
				lblTNPosY.Text = resID_widget;
				lblNavBtnPosY.Text = resID_widget;
				lblTextBgImgPosY.Text = resID_widget;
			}
			// The pixel unit caption goes to every size, thickness and offset field that is
			// measured in pixels.
			if( (resID_widget = document.GetResourceString("DetailedEdit/COMMON/LABEL", "UnitPixel")) != ""){
				lblWidthInPixels.Text = resID_widget;
				lblHeightInPixels.Text = resID_widget;
				lblThicknessInPixels.Text = resID_widget;
				lblTextBgImgPosXinPixels.Text = resID_widget;
				lblTextBgImgPosYinPixels.Text = resID_widget;
				lblHLFrmTkInPixels.Text = resID_widget;
			}
		}

		/// <summary>
		/// Raises SelectionChanged only when a handler is attached and the raiseSelectionChanged
		/// flag is set. Clearing the flag silences the event without detaching handlers.
		/// </summary>
		private void RaiseSelectionChanged(int objectId, SelectionType type)
		{
			if( selectionChangedHandler != null && raiseSelectionChanged ){
				this.selectionChangedHandler(this, new EmSelectionChangedEventArgs(objectId, type));
			}
		}

		/// <summary>
		/// Copies settings element by element for document.TotalChapterButtons entries.
		/// DEChapterButtons must already hold at least that many EmChapterButton objects, because
		/// nothing is added or removed here. Working entries past that count keep their old values.
		/// </summary>
		private void FillDEChapterButtons()
		{
			for(int i = 0; i < document.TotalChapterButtons; i++){
				((EmChapterButton)DEChapterButtons[i]).CopyFrom(((EmChapterButton)document.ChapterButtons[i]));
			}
		}
		/// <summary>
		/// Works in two passes. First every working slot is reset to its fixed role with no image,
		/// no highlight image and zero transparency. Then document data is copied only into the
		/// groups the document marks as visible, so hidden groups stay in their reset state.
		/// </summary>
		private void FillDENavigationButtons()
		{
			//pre process
			for(int i = 0; i < DENavigationButtons.Count; i++){
				EmNavigationButton nav = (EmNavigationButton)DENavigationButtons[i];
				// Slot roles: 0 page back, 1 page next, 7 group back, 8 group next. Every other
				// index, meaning 2 to 6, becomes a page jump button.
				switch(i){
					case 0:	//page back
						nav.Type = EmNavigationButton.ButtonType.PageBack;
						nav.ImageFile = "";
						nav.UseHLImage = false;
						nav.HLImageFile = "";
						nav.Transparency = 0;
						break;
					case 1:	//page next
						nav.Type = EmNavigationButton.ButtonType.PageNext;
						nav.ImageFile = "";
						nav.UseHLImage = false;
						nav.HLImageFile = "";
						nav.Transparency = 0;
						break;
					case 7:	//group back
						nav.Type = EmNavigationButton.ButtonType.GroupBack;
						nav.ImageFile = "";
						nav.UseHLImage = false;
						nav.HLImageFile = "";
						nav.Transparency = 0;
						break;
					case 8:	//group next
						nav.Type = EmNavigationButton.ButtonType.GroupNext;
						nav.ImageFile = "";
						nav.UseHLImage = false;
						nav.HLImageFile = "";
						nav.Transparency = 0;
						break;
					default:
						nav.Type = EmNavigationButton.ButtonType.PageJump;
						nav.ImageFile = "";
						nav.UseHLImage = false;
						nav.HLImageFile = "";
						nav.Transparency = 0;
						break;
				}
			}
			// Cleared along with the slots, so it stays empty unless the page jump group is
			// visible.
			DEPageJumpCurrentFile = "";

			// Page back/next are read from document positions 0 and 1.
			if( document.PageButtonVisible ){
				((EmNavigationButton)DENavigationButtons[0]).CopyFrom( ((EmNavigationButton)document.NavigationButtons[0]) );
				((EmNavigationButton)DENavigationButtons[1]).CopyFrom( ((EmNavigationButton)document.NavigationButtons[1]) );
			}
			// Fills all five jump slots even when the document has fewer jump buttons. Slots past
			// TotalPageJumpButtons are copies of the document's first jump button, so every working
			// slot holds usable data.
			if( document.PageJumpButtonVisible ){
				int n;
				int b = document.PageButtonVisible ? 2 : 0;

				int j = 0;
				// n walks working slots 2 to 6 while j counts jumps from zero. With
				// TotalPageJumpButtons = 3, slots 2, 3 and 4 copy document positions 2, 3 and 4,
				// and slots 5 and 6 copy position 2.
				for( n = 2; n < 2+5; n++ ){
					if( j < document.TotalPageJumpButtons ){
						((EmNavigationButton)DENavigationButtons[n]).CopyFrom( ((EmNavigationButton)document.NavigationButtons[b + j]) );
					}else{
						((EmNavigationButton)DENavigationButtons[n]).CopyFrom( ((EmNavigationButton)document.NavigationButtons[b]) );	//fill with first jump data
					}
					j++;
				}
				// The group back/next pair follows the jump buttons in the document list. With
				// three jump buttons, k = 5, so slot 7 copies position 5 and slot 8 copies
				// position 6.
				int k = b + document.TotalPageJumpButtons;
				((EmNavigationButton)DENavigationButtons[7]).CopyFrom( ((EmNavigationButton)document.NavigationButtons[k]) );
				k++;
				((EmNavigationButton)DENavigationButtons[8]).CopyFrom( ((EmNavigationButton)document.NavigationButtons[k]) );
				// Copied only here, so it follows the visibility of the page jump group.
				DEPageJumpCurrentFile = document.PageJumpCurrentFile;
			}
		}
		/// <summary>
		/// Rebuilds document.NavigationButtons from the working slots in the same order
		/// FillDENavigationButtons reads it: page back/next, then n page jumps, then group
		/// back/next. Each group is added only when its visibility flag is set. New button objects
		/// are added, so later edits to the working slots do not reach the document.
		/// </summary>
		private void FillDocNavigationButtons()
		{
			// The jump button count comes from the combo box text. Convert.ToInt32 throws on text
			// that is not a number, and that happens before the list is touched.
			int n = System.Convert.ToInt32(this.cmbNumPgGrpCtrl.Text);

			// The list is emptied before any image is loaded. If a load below throws, the document
			// is left with only the buttons added up to that point.
			document.NavigationButtons.Clear();

			// Copies are sized and added, not the working slots themselves, so SetSize changes
			// only the document's buttons.
			if( document.PageButtonVisible ){
				EmNavigationButton nav2 = new EmNavigationButton();
				EmNavigationButton nav3 = new EmNavigationButton();
				nav2.CopyFrom((EmNavigationButton)DENavigationButtons[0]);
				nav3.CopyFrom((EmNavigationButton)DENavigationButtons[1]);

				// Each image is opened only to read its size and is disposed at once, so the image
				// file is not held open.
				System.Drawing.Bitmap bmp = LoadImage(nav2.ImageFile);
                Size size2 = bmp.Size;
				bmp.Dispose();
				bmp = LoadImage(nav3.ImageFile);
                Size size3 = bmp.Size;
				bmp.Dispose();

				// Both buttons get the larger width and the larger height, taken separately. For
				// example, images of 40x30 and 32x36 give 40x36 for both buttons.
				Size size1 = new Size(
                (size2.Width > size3.Width ? size2.Width : size3.Width),
                (size2.Height > size3.Height ? size2.Height : size3.Height)
                );

				nav2.SetSize( size1 );
				nav3.SetSize( size1 );

				document.NavigationButtons.Add(nav2);
				document.NavigationButtons.Add(nav3);
			}

			// Every jump button takes the size of slot 2's image, so the jump buttons always match
			// whatever their own image files are.
			if( document.PageJumpButtonVisible ){
				EmNavigationButton nav = (EmNavigationButton)DENavigationButtons[2];
				// This bitmap stays open through the loop and is disposed only after all jump
				// buttons are added.
				System.Drawing.Bitmap bmp = LoadImage(nav.ImageFile);
                Size size = bmp.Size;

				int i;
				// Copies working slots 2 to 1+n in order. For example, n = 3 adds slots 2, 3 and
				// 4. Filler copies in the higher slots are dropped.
				for( i = 0; i < n; i++ ){
					nav = new EmNavigationButton();
					nav.CopyFrom((EmNavigationButton)DENavigationButtons[2+i]);
					nav.SetSize( size );
					document.NavigationButtons.Add(nav);
				}
				bmp.Dispose();
				// The count is stored so FillDENavigationButtons can later find where the jump
				// buttons end and the group pair begins.
				document.TotalPageJumpButtons = n;

				// The group back/next pair is sized the same way as the page pair: each dimension
				// takes the larger of its two images.
				EmNavigationButton nav4 = new EmNavigationButton();
				EmNavigationButton nav5 = new EmNavigationButton();
				nav4.CopyFrom((EmNavigationButton)DENavigationButtons[7]);
				nav5.CopyFrom((EmNavigationButton)DENavigationButtons[8]);

				bmp = LoadImage(nav4.ImageFile);
				Size size4 = bmp.Size;
				bmp.Dispose();
				bmp = LoadImage(nav5.ImageFile);
				Size size5 = bmp.Size;
				bmp.Dispose();

				Size size1 = new Size(
				(size4.Width > size5.Width ? size4.Width : size5.Width), 
				(size4.Height > size5.Height ? size4.Height : size5.Height)
				);

				nav4.SetSize( size1 );
				nav5.SetSize( size1 );

				document.NavigationButtons.Add(nav4);
				document.NavigationButtons.Add(nav5);

				// Written back only when the jump group is visible. Otherwise the document keeps
				// its existing value.
				document.PageJumpCurrentFile = DEPageJumpCurrentFile;
			}
		}
	}
}
