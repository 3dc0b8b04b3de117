/*
 * The detailed edit view after the wizard: each tab's Apply writes the document, Cancel puts the
 * document's values back into the controls, and the multipage dialogs change the document.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DALVITRO.Easymenu;
using Xunit;
using static Tests.EasymenuRun;

namespace Tests
{
	public class DetailedEditTests
	{
		// Starts the program and finishes the wizard with its defaults (2x3 chapter buttons, page
		// and group control); returns the detailed edit view.
		static EmDetailedEditView AfterWizard(EmMainWindow window)
		{
			foreach (string handler in new[] { "P0NextButton_Click", "P1NextButton_Click", "P2NextButton_Click", "P3NextButton_Click" })
				Call(window.wizardView, handler, null, EventArgs.Empty);
			Field<CheckBox>(window.wizardView, "chkWizP4PgGrpCtrl").Checked = true;
			Call(window.wizardView, "P4NextButton_Click", null, EventArgs.Empty);
			Call(window.wizardView, "P5FinishButton_Click", null, EventArgs.Empty);
			Assert.Equal(EmMainWindow.ViewMode.Edit, window.GetViewMode());
			return window.detEditView;
		}

		// Shows the tab, makes the change and presses the button as a user would: only an enabled
		// button clicks.
		static void Edit(EmDetailedEditView view, int tab, Action change, string button)
		{
			Field<TabControl>(view, "tabDetailedEdit").SelectedIndex = tab - 1;
			Application.DoEvents();
			change();
			Field<Button>(view, button).PerformClick();
			Application.DoEvents();
		}

		static T C<T>(EmDetailedEditView view, string name) { return Field<T>(view, name); }

		[Fact]
		public void EachTabsApplyChangesDocument()
		{
			using (Dialogs dialogs = new Dialogs())
			using (EmMainWindow window = Start())
			{
				EmDetailedEditView view = AfterWizard(window);
				EmDocument doc = window.document;
				Edit(view, 1, () => C<RadioButton>(view, "rdoBgLayoutTopLeft").Checked = true, "btnDEpg1Apply");
				Assert.Equal(DALVITRO.Easymenu.ImageLayout.TopLeft, ((EmBackgroundAttribute)doc.BackgroundImages[0]).Layout);

				Edit(view, 2, () => C<NumericUpDown>(view, "spnNumChpBtnRows").Value = 3, "btnDEpg2Apply");
				Assert.Equal(9, doc.ChapterButtons.Count);
				Assert.Equal(3, doc.ChapterButtons.Cast<EmChapterButton>().Select(c => c.Position.Y).Distinct().Count());

				Edit(view, 3, () => C<NumericUpDown>(view, "spnThumbnailWidth").Value = 120, "btnDEpg3Apply");
				Assert.Equal(120, EmChapterButton.ThumbnailAttribute.ThumbnailSize.Width);

				Edit(view, 4, () => C<RadioButton>(view, "rdoTextAlignCenter").Checked = true, "btnDEpg4Apply");
				Assert.Equal(EmTextAttribute.Align.Center, EmChapterButton.TextAttribute.TextAlign);

				Edit(view, 5, () => C<CheckBox>(view, "chkChpBtnNumDisp").Checked = true, "btnDEpg5Apply");
				Assert.True(EmChapterButton.ChapterButtonAttribute.ChapterNumberVisible);

				Edit(view, 7, () =>
				{
					C<Panel>(view, "pnlSelHLColor").BackColor = Color.Red;
					Call(view, "P7StateChanged", null, EventArgs.Empty);
				}, "btnDEpg7Apply");
				Assert.Equal(Color.Red.ToArgb(), doc.SelectionColor);

				Edit(view, 8, () => C<TextBox>(view, "txtTitle").Text = "Holiday", "btnDEpg8Apply");
				Assert.Equal("Holiday", doc.TitleName);
				Assert.Equal(new[] { "The wizard has finished. You can now edit the menu.", "The buttons will be laid out again and their positions changed. Continue?" }, dialogs.Messages);
			}
		}

		// Tab 6 shown for the first time, after tab 5's Cancel: nothing changed there, so its Apply
		// and Cancel stay off and the user moves on (Mono selects its default images as it makes
		// the image list's handle).
		[Fact]
		public void TabShownAfterCancelHasNothingToApply()
		{
			using (new Dialogs())
			using (EmMainWindow window = Start())
			{
				EmDetailedEditView view = AfterWizard(window);
				Edit(view, 5, () => C<CheckBox>(view, "chkChpBtnNumDisp").Checked ^= true, "btnDEpg5Cancel");
				TabControl tabs = C<TabControl>(view, "tabDetailedEdit");
				tabs.SelectedIndex = 5;
				Application.DoEvents();
				Assert.Equal(5, tabs.SelectedIndex);
				Assert.False(C<Button>(view, "btnDEpg6Apply").Enabled || C<Button>(view, "btnDEpg6Cancel").Enabled);
				tabs.SelectedIndex = 6;
				Assert.Equal(6, tabs.SelectedIndex);
				// The user's first pick of a default image after the wizard counts.
				tabs.SelectedIndex = 5;
				ListView list = C<ListView>(view, "lstNavBtnDefaultImages");
				list.Items[list.SelectedIndices[0] == 0 ? 1 : 0].Selected = true;
				Assert.True(C<Button>(view, "btnDEpg6Apply").Enabled);
			}
		}

		[Fact]
		public void EachTabsCancelRestoresControls()
		{
			using (new Dialogs())
			using (EmMainWindow window = Start())
			{
				EmDetailedEditView view = AfterWizard(window);
				Edit(view, 1, () => C<RadioButton>(view, "rdoBgLayoutTopLeft").Checked = true, "btnDEpg1Cancel");
				Assert.True(C<RadioButton>(view, "rdoBgLayoutFit").Checked);
				Edit(view, 2, () => C<NumericUpDown>(view, "spnNumChpBtnRows").Value = 4, "btnDEpg2Cancel");
				Assert.Equal(2, C<NumericUpDown>(view, "spnNumChpBtnRows").Value);
				Edit(view, 3, () => C<NumericUpDown>(view, "spnThumbnailWidth").Value = 120, "btnDEpg3Cancel");
				Assert.Equal(150, C<NumericUpDown>(view, "spnThumbnailWidth").Value);
				Edit(view, 4, () => C<RadioButton>(view, "rdoTextAlignCenter").Checked = true, "btnDEpg4Cancel");
				Assert.False(C<RadioButton>(view, "rdoTextAlignCenter").Checked);
				Edit(view, 5, () => C<CheckBox>(view, "chkChpBtnNumDisp").Checked ^= true, "btnDEpg5Cancel");
				Assert.Equal(EmChapterButton.ChapterButtonAttribute.ChapterNumberVisible, C<CheckBox>(view, "chkChpBtnNumDisp").Checked);
				Edit(view, 8, () => C<TextBox>(view, "txtTitle").Text = "Holiday", "btnDEpg8Cancel");
				Assert.Equal(window.document.TitleName ?? "", C<TextBox>(view, "txtTitle").Text);
			}
		}
	}
}
