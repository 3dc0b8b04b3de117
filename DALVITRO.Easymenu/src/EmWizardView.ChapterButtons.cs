/*
 * Wizard page 3: applies the chapter buttons (count per page, grid, order, thumbnail and text)
 * to the document and lays the page out again.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace DALVITRO.Easymenu
{
	public partial class EmWizardView
	{
		/// <summary>
		/// Invoked when an user presses 'Apply' on 'Wizard 3' page.
		/// </summary>
		/// <param name="sender">The sender object</param>
		/// <param name="evtArgs">Event information</param>
		private void P3ApplyButton_Click(object sender, EventArgs evtArgs)
		{
			// Cleared first, so a refused or failed apply keeps P3NextButton_Click on this page.
			DocumentUpdated = false;

			int total = (int)this.spnWizP3ChpBtnsPerPg.Value;
			int rows = (int)this.spnWizP3NumChpBtnRows.Value;
			int columns = (int)this.spnWizP3NumChpBtnCols.Value;

			// The same grid checks as the detailed edit view: the buttons must fit the grid and
			// fill its last column (top to bottom) or last row (left to right).
			string error = null;
			if (total > rows * columns)
				error = "DETotalChpBtnsError";
			else if (this.rdoWizP3Top2Btm.Checked && total <= rows * columns - rows)
				error = "TotalChpBtnVerticalError";
			else if (this.rdoWizP3Lft2Rgt.Checked && total <= rows * columns - columns)
				error = "TotalChpBtnHorizontalError";
			else if (!this.chkWizP3Thumbnail.Checked && !this.chkWizP3ChpText.Checked)
				error = "DETnTxtSelError";
			if (error != null)
			{
				document.ShowMessage(error, MessageBoxIcon.Information, MessageBoxButtons.OK);
				return;
			}

			this.btnWizP3Apply.Enabled = false;

			document.TotalChapterButtons = total;
			document.ChapterButtonRows = rows;
			document.ChapterButtonColumns = columns;
			document.ChpBtnLayout = this.rdoWizP3Top2Btm.Checked ? ChapterButtonLayout.Top2Bottom : ChapterButtonLayout.Left2Right;

			// The list is cut or extended to the new count; ReAssignObjectID needs them equal.
			while (document.ChapterButtons.Count > total)
				document.ChapterButtons.RemoveAt(document.ChapterButtons.Count - 1);
			while (document.ChapterButtons.Count < total)
				document.ChapterButtons.Add(new EmChapterButton());
			document.ReAssignObjectID();

			// Thumbnail sizes are those the size labels show for the template's video type.
			EmChapterButton.ThumbnailAttribute.Visible = this.chkWizP3Thumbnail.Checked;
			if (EmChapterButton.ThumbnailAttribute.Visible)
			{
				bool ntsc = (document.TemplateVideoType == VideoType.NTSC);
				if (this.rdoWizP3TnSizeLarge.Checked)
					EmChapterButton.ThumbnailAttribute.ThumbnailSize = ntsc ? new Size(240, 160) : new Size(240, 192);
				else if (this.rdoWizP3TnSizeSmall.Checked)
					EmChapterButton.ThumbnailAttribute.ThumbnailSize = ntsc ? new Size(75, 50) : new Size(80, 64);
				else
					EmChapterButton.ThumbnailAttribute.ThumbnailSize = ntsc ? new Size(150, 100) : new Size(160, 128);
			}

			// The one wizard text colour serves the normal, selected and executed states.
			EmChapterButton.TextAttribute.Visible = this.chkWizP3ChpText.Checked;
			if (EmChapterButton.TextAttribute.Visible)
			{
				int textColor = this.pnlWizP3TextColor.BackColor.ToArgb();
				EmChapterButton.TextAttribute.InitialColor = textColor;
				EmChapterButton.TextAttribute.SelectionColor = textColor;
				EmChapterButton.TextAttribute.ExecutionColor = textColor;
			}

			if (EmChapterButton.ThumbnailAttribute.Visible && EmChapterButton.TextAttribute.Visible)
				EmChapterButton.ChapterButtonAttribute.Area = ButtonArea.Both;
			else if (EmChapterButton.ThumbnailAttribute.Visible)
				EmChapterButton.ChapterButtonAttribute.Area = ButtonArea.ThumbnailOnly;
			else
				EmChapterButton.ChapterButtonAttribute.Area = ButtonArea.TextOnly;

			// Layout as on page 1: the current area first, then the full screen if the user
			// agrees; a failure re-enables Apply.
			Rectangle layoutArea = document.UseFullScreen ? document.GetScreenRectangle() : document.SafetyZoneRectangle();
			EmLayout layout = new EmLayout(document);
			if (LayoutResult.BothSucceeded != layout.DoLayout(layoutArea, EditingMode.Wizard)
				&& (document.UseFullScreen
				|| document.ShowMessage("WizConfirmFullScreen", MessageBoxIcon.Question, MessageBoxButtons.YesNo) != DialogResult.Yes
				|| LayoutResult.BothSucceeded != layout.DoLayout(document.GetScreenRectangle(), EditingMode.Wizard)))
			{
				document.ShowMessage("WizLayoutFailed", MessageBoxIcon.Information, MessageBoxButtons.OK);
				this.btnWizP3Apply.Enabled = true;
				return;
			}

			document.UpdateAllViews(ViewID.Wizard);
			DocumentUpdated = true;

			this.btnWizP3Next.Focus();
		}
	}
}
