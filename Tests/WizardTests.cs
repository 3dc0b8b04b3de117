/*
 * The wizard from the program's start to Finish, and the layout rule it rests on (EmLayout.DoLayout:
 * the grid in the safety zone, on the full screen, or not at all).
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
	/// <summary>
	/// Drives the wizard page by page by setting its controls through reflection and calling each
	/// Next handler, then checks the document and the static EmChapterButton attributes it
	/// produced. The second test sets those same static attributes and the document by hand, then
	/// runs EmLayout.DoLayout for one row of two, three and four thumbnails, once in the safety
	/// zone and once on the full screen. Both tests change static attribute state, so any later
	/// code that reads it sees these values.
	/// </summary>
	public class WizardTests
	{
		[Fact]
		public void WizardPagesLayOutTemplateAndFinishInEditMode()
		{
			using (Dialogs dialogs = new Dialogs())
			using (EmMainWindow window = Start())
			{
				EmWizardView wizard = window.wizardView;
				EmDocument doc = window.document;
				// The controls of each page are set before that page's Next or Finish handler is
				// called.
				Click(wizard, "P0NextButton_Click");
				Field<RadioButton>(wizard, "rdoWizP1Left2Right").PerformClick();
				Click(wizard, "P1NextButton_Click");
				Field<RadioButton>(wizard, "rdoWizP2TopLeft").PerformClick();
				Click(wizard, "P2NextButton_Click");
				Field<NumericUpDown>(wizard, "spnWizP3NumChpBtnCols").Value = 2;
				Field<RadioButton>(wizard, "rdoWizP3Top2Btm").PerformClick();
				// The small thumbnail size comes out below as 75 by 50.
				Field<RadioButton>(wizard, "rdoWizP3TnSizeSmall").PerformClick();
				// Colors are compared as ARGB integers, so Color.Red must match InitialColor by
				// value and not by name.
				Field<Panel>(wizard, "pnlWizP3TextColor").BackColor = Color.Red;
				Click(wizard, "P3NextButton_Click");
				// With page group control on, the two group buttons join the two page buttons and
				// three page jumps, giving the seven navigation buttons counted below.
				Field<CheckBox>(wizard, "chkWizP4PgGrpCtrl").Checked = true;
				Click(wizard, "P4NextButton_Click");
				Field<Panel>(wizard, "pnlWizP5SelColor").BackColor = Color.Yellow;
				Click(wizard, "P5FinishButton_Click");

				Assert.Equal(new[] { "The wizard has finished. You can now edit the menu." }, dialogs.Messages);
				Assert.Equal(EmMainWindow.ViewMode.Edit, window.GetViewMode());
				Assert.Equal(NavigationButtonLayout.Left2Right, doc.NavBtnLayout);
				Assert.Equal(DALVITRO.Easymenu.ImageLayout.TopLeft, ((EmBackgroundAttribute)doc.BackgroundImages.Cast<object>().Single()).Layout);
				Assert.Equal(ChapterButtonLayout.Top2Bottom, doc.ChpBtnLayout);
				Assert.Equal(new Size(75, 50), EmChapterButton.ThumbnailAttribute.ThumbnailSize);
				Assert.Equal(Color.Red.ToArgb(), EmChapterButton.TextAttribute.InitialColor);
				Assert.Equal(Color.Yellow.ToArgb(), doc.SelectionColor);
				// Four chapter buttons in two rows and two columns, inside the safety zone.
				EmChapterButton[] chapters = doc.ChapterButtons.Cast<EmChapterButton>().ToArray();
				Assert.Equal(4, chapters.Length);
				Assert.Equal(2, chapters.Select(c => c.Position.X).Distinct().Count());
				Assert.Equal(2, chapters.Select(c => c.Position.Y).Distinct().Count());
				// Each button's rectangle, built from its position and size, must lie wholly
				// inside the safety zone.
				Assert.All(chapters, c => Assert.True(doc.SafetyZoneRectangle().Contains(new Rectangle(c.Position, c.GetSize()))));
				// Page back and next, three page jumps, group back and next, each with its image.
				EmNavigationButton[] navs = doc.NavigationButtons.Cast<EmNavigationButton>().ToArray();
				Assert.Equal(7, navs.Length);
				Assert.Equal(3, navs.Count(n => n.Type == EmNavigationButton.ButtonType.PageJump));
				Assert.All(navs, n => Assert.True(n.UseHLImage && System.IO.File.Exists(n.ImageFile)));
				Assert.True(doc.PageButtonVisible && doc.PageJumpButtonVisible && doc.UserWentThroughWizard);
			}
		}

		// Thumbnails 230 wide in one row: two fit the safety zone (648 wide), three only the full
		// screen (714), four neither; the wizard asks for the full screen on the second result.
		[Fact]
		public void LayoutFitsSafetyZoneOrOnlyFullScreenOrNeither()
		{
			using (new Dialogs())
			using (EmMainWindow window = Start())
			{
				EmDocument doc = window.document;
				// With the text hidden and the area set to thumbnail only, each button's width is
				// its 230-pixel thumbnail: three of them make 690 before any gap, which is over
				// 648 but under 714.
				EmChapterButton.TextAttribute.Visible = false;
				EmChapterButton.ThumbnailAttribute.Visible = true;
				EmChapterButton.ThumbnailAttribute.ThumbnailSize = new Size(230, 160);
				EmChapterButton.ChapterButtonAttribute.Area = ButtonArea.ThumbnailOnly;
				// Removing the navigation buttons and hiding the page buttons leaves only chapter
				// buttons to place.
				doc.NavigationButtons.Clear();
				doc.PageButtonVisible = doc.PageJumpButtonVisible = false;
				doc.ChapterButtonRows = 1;
				doc.ChpBtnLayout = ChapterButtonLayout.Left2Right;
				// Select is lazy, so ToArray below runs the lambda once for each count in the
				// order 2, 3, 4. Each run rebuilds the document's buttons before both layouts.
				var results = new[] { 2, 3, 4 }.Select(columns =>
				{
					doc.ChapterButtonColumns = doc.TotalChapterButtons = columns;
					doc.ChapterButtons.Clear();
					for (int i = 0; i < columns; i++)
						doc.ChapterButtons.Add(new EmChapterButton());
					doc.ReAssignObjectID();
					EmLayout layout = new EmLayout(doc);
					// The positions are checked right after the safety-zone layout, because the
					// full-screen layout that follows moves the buttons.
					LayoutResult safe = layout.DoLayout(doc.SafetyZoneRectangle(), EditingMode.Wizard);
					if (columns == 2)
						Assert.All(doc.ChapterButtons.Cast<EmChapterButton>(), c => Assert.True(doc.SafetyZoneRectangle().Contains(new Rectangle(c.Position, c.GetSize()))));
					return Tuple.Create(safe, layout.DoLayout(doc.GetScreenRectangle(), EditingMode.Wizard));
				}).ToArray();
				// Each tuple holds the safety-zone result first and the full-screen result second,
				// one tuple for each of 2, 3 and 4 columns.
				Assert.Equal(new[] {
					Tuple.Create(LayoutResult.BothSucceeded, LayoutResult.BothSucceeded),
					Tuple.Create(LayoutResult.HorizontalFailed, LayoutResult.BothSucceeded),
					Tuple.Create(LayoutResult.HorizontalFailed, LayoutResult.HorizontalFailed) }, results);
			}
		}
	}
}
