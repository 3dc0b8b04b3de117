/*
 * The edit canvas and its view toggles from the program's start (a wizard run to Finish with its
 * defaults: six chapter buttons in two rows of three, page back and next), and the rules they rest
 * on: overlap detection, distribute spacing, the highlight-sequence links and their routes.
 */
using System;
using System.Collections;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DALVITRO.Easymenu;
using Xunit;
using static Tests.EasymenuRun;

namespace Tests
{
	/// <summary>
	/// Each test starts the program into the edit view inside a Dialogs scope, drives private
	/// handlers by name through Call and Click, and reads private state through Field. Results are
	/// checked against button rectangles, the selection, link fields, the canvas bitmap, or the
	/// pixel actually on screen. The helpers above the tests build mouse events, button rectangles
	/// and selection rectangles, and sample the screen. They are shared by every test.
	/// </summary>
	public class CanvasTests
	{
		/// <summary>
		/// The handler name is built from what ("Down", "Move" or "Up"), with a null sender and a
		/// single left-button event at (x, y) with no wheel delta.
		/// </summary>
		static void Mouse(EmEditView view, string what, int x, int y)
		{
			Call(view, "picDrawArea_Mouse" + what, null, new MouseEventArgs(MouseButtons.Left, 1, x, y, 0));
		}

		/// <summary>
		/// A button's rectangle is its position plus its size, taken fresh on each call so moved
		/// buttons are measured where they are now.
		/// </summary>
		static Rectangle Rect(EmDocument doc, int id) { return new Rectangle(doc.GetButton(id).Position, doc.GetButton(id).GetSize()); }

		/// <summary>
		/// Gives one rectangle per selected object.
		/// </summary>
		static Rectangle[] Selected(EmEditView view) { return Field<EmEditArea>(view, "editArea").GetSelectionRectangle().IndividualRects; }

		static Bitmap CanvasOf(EmEditView view) { return Field<EmEditArea>(view, "editArea").CanvasImage; }

		// The colour shown on the screen at a point of a control.
		static Color OnScreen(Control c, int x, int y)
		{
			// Messages are pumped for half a second so the control has painted before the pixel is
			// copied.
			DateTime shown = DateTime.Now.AddSeconds(0.5);
			Pump(() => DateTime.Now > shown);
			using (Bitmap b = new Bitmap(1, 1))
			{
				using (Graphics g = Graphics.FromImage(b))
					g.CopyFromScreen(c.PointToScreen(new Point(x, y)), Point.Empty, new Size(1, 1));
				return b.GetPixel(0, 0);
			}
		}

		[Fact]
		public void CanvasSelectsMovesAlignsDistributesAndResets()
		{
			using (Dialogs dialogs = new Dialogs())
			using (EmMainWindow window = StartEdit())
			{
				EmDocument doc = window.document;
				EmEditView view = window.editView;
				PictureBox canvas = Field<PictureBox>(view, "picDrawArea");
				Rectangle ch1 = Rect(doc, 1);
				// 40 pixels inside CH1's corner, so the point lies on the button and not on its
				// edge.
				Point c = new Point(ch1.X + 40, ch1.Y + 40);

				Mouse(view, "Down", c.X, c.Y);
				Mouse(view, "Up", c.X, c.Y);
				Assert.Equal("CH1", Field<ComboBox>(view, "cboObjectId").Text);
				// The canvas stays in sight once the arrow-key target has the focus.
				Assert.Equal(CanvasOf(view).GetPixel(c.X, c.Y).ToArgb(), OnScreen(canvas, c.X, c.Y).ToArgb());

				Mouse(view, "Down", c.X, c.Y);
				Mouse(view, "Move", c.X + 5, c.Y + 3);
				Mouse(view, "Move", c.X + 10, c.Y + 6);
				Mouse(view, "Up", c.X + 10, c.Y + 6);
				Call(view, "kbControl_KeyDown", null, new KeyEventArgs(Keys.Right));
				Call(view, "kbControl_KeyUp", null, new KeyEventArgs(Keys.Right));
				// The drag adds 10 and 6 to CH1's position, so the single Right key press accounts
				// for the remaining 8 pixels of x.
				Assert.Equal(new Point(ch1.X + 18, ch1.Y + 6), doc.GetButton(1).Position);

				// A rubber band round the top row, then align its tops and space it evenly.
				Mouse(view, "Down", 2, 2);
				Mouse(view, "Move", 3, 3);
				// The band runs from (2,2) to x 717 and 2 pixels below CH1, which encloses the top
				// row of three buttons.
				Mouse(view, "Move", 717, Rect(doc, 1).Bottom + 2);
				Mouse(view, "Up", 717, Rect(doc, 1).Bottom + 2);
				Assert.Equal(3, Selected(view).Length);
				Click(view, "btnAlignTop_Click");
				Click(view, "btnDistributeHorizontalSpacing_Click");
				Rectangle[] row = Selected(view).OrderBy(r => r.X).ToArray();
				Assert.Single(row.Select(r => r.Y).Distinct());
				// The two gaps may differ by one pixel when the spare width does not split evenly.
				Assert.InRange(row[1].Left - row[0].Right - (row[2].Left - row[1].Right), -1, 1);

				ComboBox objects = Field<ComboBox>(view, "cboObjectId");
				// Choosing TX3 selects only the text part of button 3, so the single selection
				// rectangle starts at its TextPosition.
				objects.SelectedIndex = objects.Items.IndexOf("TX3");
				Assert.Equal(((EmChapterButton)doc.GetButton(3)).TextPosition, Selected(view).Single().Location);

				Field<ComboBox>(view, "cboPageNo").SelectedIndex = 1;
				Assert.Equal(1, doc.CurrentPage);

				Click(view, "btnResetLayout_Click");
				// Reset puts CH1 back on the rectangle recorded before the drag, the key press and
				// the alignment.
				Assert.Equal(ch1, Rect(doc, 1));
				// The wizard's last word and Init Layout's question, nothing else.
				Assert.Equal(2, dialogs.Messages.Count);
			}
		}

		[Fact]
		public void ViewTogglesDrawIdsZoneHighlightsOverlapsAndSequence()
		{
			using (new Dialogs())
			using (EmMainWindow window = StartEdit())
			{
				EmDocument doc = window.document;
				EmEditView view = window.editView;
				PictureBox canvas = Field<PictureBox>(view, "picDrawArea");
				Rectangle ch1 = Rect(doc, 1), ch4 = Rect(doc, 4);

				// A toolbar press shows its help through PtInRect.
				ToolBar bar = Field<ToolBar>(window, "mainToolBar");
				// The object-ID button is pressed 2 pixels inside its corner.
				Rectangle idButton = bar.Buttons[(int)EmMainWindow.ToolbarButtons.ViewobjectId].Rectangle;
				Call(window, "mainToolBar_MouseDown", null, new MouseEventArgs(MouseButtons.Left, 1, idButton.X + 2, idButton.Y + 2, 0));
				Assert.Equal("Show or hide the object IDs", Field<StatusBar>(window, "statBar").Text);

				Color before = CanvasOf(view).GetPixel(ch1.X + 3, ch1.Y + 3);
				Click(window, "viewObjectId_Click");
				// A pixel 3 inside CH1's corner changes once the IDs are drawn.
				Assert.NotEqual(before, CanvasOf(view).GetPixel(ch1.X + 3, ch1.Y + 3));

				Assert.Equal(CanvasOf(view).GetPixel(2, 2).ToArgb(), OnScreen(canvas, 2, 2).ToArgb());
				Click(window, "viewSafetyZone_Click");
				Assert.NotEqual(CanvasOf(view).GetPixel(2, 2).ToArgb(), OnScreen(canvas, 2, 2).ToArgb());

				Click(window, "highlightSelection_Click");
				// CH4's left edge, 40 pixels down, takes the highlight colour as an ARGB int.
				Assert.Equal(doc.SelectionColor, CanvasOf(view).GetPixel(ch4.X, ch4.Y + 40).ToArgb());
				Click(window, "highlightExecution_Click");
				Assert.Equal(doc.ExecutionColor, CanvasOf(view).GetPixel(ch4.X, ch4.Y + 40).ToArgb());

				// The third button moved to overlap the second by 4 pixels.
				EmChapterButton ch3 = (EmChapterButton)doc.GetButton(3);
				// With CH2's right edge at 500, CH3 moves to x 496. Thumbnail and text move by the
				// same shift, and UpdatePositionAndSize recomputes Position from them.
				int shift = Rect(doc, 2).Right - 4 - ch3.Position.X;
				ch3.ThumbnailPosition.X += shift;
				ch3.TextPosition.X += shift;
				ch3.UpdatePositionAndSize();
				Click(window, "viewOverlap_Click");
				// Two pixels left of CH2's right edge lies inside the 4-pixel overlap, where a
				// reddish colour is expected.
				Color overlap = CanvasOf(view).GetPixel(Rect(doc, 2).Right - 2, ch1.Y + 40);
				Assert.True(overlap.R > 150 && overlap.G < 100, overlap.ToString());

				// The point is halfway between CH1's bottom and CH4's top, on CH1's centre line,
				// where the CH1–CH4 link is drawn in lime.
				Point between = new Point(ch1.X + ch1.Width / 2, (ch1.Bottom + ch4.Top) / 2);
				Assert.NotEqual(Color.Lime.ToArgb(), CanvasOf(view).GetPixel(between.X, between.Y).ToArgb());
				Click(window, "viewSequence_Click");
				Assert.Equal(Color.Lime.ToArgb(), CanvasOf(view).GetPixel(between.X, between.Y).ToArgb());
			}
		}

		[Fact]
		public void OverlapsAreFoundForSharedPixelsAndScreenEdgesOnly()
		{
			using (new Dialogs())
			using (EmMainWindow window = StartEdit())
			{
				EmDocument doc = window.document;
				EmChapterButton.ChapterButtonAttribute.Area = ButtonArea.Both;
				Size size = EmChapterButton.ChapterButtonAttribute.PlaybackButtonSize;
				EmButton one = doc.GetButton(1), two = doc.GetButton(2), six = doc.GetButton(6);
				OverlapType type = OverlapType.Both;
				// Each call rebuilds the layout and writes a fresh overlap kind into type.
				Func<ArrayList> check = () => new EmLayout(doc).GetOverlappingRectangles(doc.GetScreenRectangle(), ref type);

				Assert.Empty(check());
				Assert.Equal(OverlapType.None, type);

				// Two touches one's right edge and sits 5 lower. Sharing an edge without sharing
				// pixels is no overlap.
				two.Position = new Point(one.Position.X + size.Width, one.Position.Y + 5);
				Assert.Empty(check());
				Assert.Equal(OverlapType.None, type);

				two.Position.X -= 3;
				// Three pixels left gives a 3-wide overlap. The height is the button height less
				// the 5-pixel drop, for example 95 for a height of 100.
				Assert.Equal(new[] { new Rectangle(two.Position.X, two.Position.Y, 3, size.Height - 5) }, check().Cast<Rectangle>());
				Assert.Equal(OverlapType.Rectangle, type);

				six.Position.X = doc.GetScreenRectangle().Right - 10;
				// Only 10 pixels of six remain on the screen. The edge overlap together with the
				// earlier button overlap makes the kind Both.
				Assert.Contains(new Rectangle(six.Position, new Size(10, size.Height)), check().Cast<Rectangle>());
				Assert.Equal(OverlapType.Both, type);
			}
		}

		[Fact]
		public void DistributeKeepsOuterObjectsAndEvensGapsEdgesAndCentres()
		{
			using (new Dialogs())
			using (EmMainWindow window = StartEdit())
			{
				EmDocument doc = window.document;
				EmEditView view = window.editView;
				EmEditArea area = Field<EmEditArea>(view, "editArea");
				EmChapterButton ch2 = (EmChapterButton)doc.GetButton(2);
				// CH2 moves 40 to the right so that the gaps are uneven before distributing.
				ch2.ThumbnailPosition.X += 40;
				ch2.TextPosition.X += 40;
				ch2.UpdatePositionAndSize();
				view.OnUpdate(null, new EmUpdateEventArgs(ViewID.None));
				// Page back, CH1, CH2, page next: small and large buttons, Ctrl+clicked.
				foreach (int id in new[] { 7, 1, 2, 8 })
					area.UpdateSelection(new Point(Rect(doc, id).X + 5, Rect(doc, id).Y + 5), true, false, true);
				// Sorted by x, the first and last entries are the outer objects that distributing
				// must keep.
				Rectangle[] start = Selected(view).OrderBy(r => r.X).ToArray();
				Assert.Equal(4, start.Length);
				// The page button and the chapter button differ in width, so even gaps, even
				// centres and even right edges each give different positions.
				Assert.NotEqual(start[0].Width, start[1].Width);

				Click(view, "btnDistributeHorizontalSpacing_Click");
				Rectangle[] r1 = Selected(view).OrderBy(r => r.X).ToArray();
				Assert.Equal(start[0], r1[0]);
				Assert.Equal(start[3], r1[3]);
				int gap = r1[1].Left - r1[0].Right;
				Assert.All(new[] { r1[2].Left - r1[1].Right, r1[3].Left - r1[2].Right }, g => Assert.InRange(g, gap - 1, gap + 1));

				Click(view, "btnDistributeCenter_Click");
				Rectangle[] r2 = Selected(view).OrderBy(r => r.X).ToArray();
				int[] centres = r2.Select(r => r.X + r.Width / 2).ToArray();
				Assert.Equal(start[0], r2[0]);
				Assert.Equal(start[3], r2[3]);
				Assert.All(new[] { centres[2] - centres[1], centres[3] - centres[2] }, d => Assert.InRange(d, centres[1] - centres[0] - 1, centres[1] - centres[0] + 1));

				Click(view, "btnDistributeRight_Click");
				Rectangle[] r3 = Selected(view).OrderBy(r => r.Right).ToArray();
				Assert.InRange(r3[3].Right - r3[2].Right - (r3[1].Right - r3[0].Right), -1, 1);
			}
		}

		[Fact]
		public void SequenceLinksRowsWrapColumnsAndEndsAtPageButtons()
		{
			using (new Dialogs())
			using (EmMainWindow window = StartEdit())
			{
				EmDocument doc = window.document;
				Func<int, string> links = id =>
				{
					EmButton b = doc.GetButton(id);
					// The links are listed as up, down, left, right, by display ID.
					return string.Join(" ", new[] { b.TopButton, b.BottomButton, b.LeftButton, b.RightButton }.Select(n => doc.GetDisplayID(n.ObjectID, SelectionType.Button)));
				};
				// Up, down, left, right.
				Assert.Equal("CH4 CH4 PB CH2", links(1));
				// With two rows, up and down both lead to the other row. Left from the first
				// column ends at PB, and right from the last column ends at PN.
				Assert.Equal("CH5 CH5 CH1 CH3", links(2));
				Assert.Equal("CH6 CH6 CH2 PN", links(3));
				Assert.Equal("CH1 CH1 PB CH5", links(4));
				Assert.Equal("CH3 CH3 CH5 PN", links(6));
				// The last two links of the page-back button, left and right, wrap to PN and CH1.
				Assert.EndsWith("PN CH1", links(7));
				Assert.EndsWith("CH3 PB", links(8));

				// Routes, with CH2 moved out of its column: neighbours get lines, wrap-around links
				// labelled stubs.
				EmChapterButton ch2 = (EmChapterButton)doc.GetButton(2);
				// Moving CH2 by 24 takes it out of line with CH5, so their link cannot be one
				// straight segment.
				ch2.ThumbnailPosition.X += 24;
				ch2.TextPosition.X += 24;
				ch2.UpdatePositionAndSize();
				object display = Field<object>(Field<EmEditArea>(window.editView, "editArea"), "sequence");
				Call(display, "GetConnectionsInfo");
				// Gathering must come first, because routing works on a copy of the gathered
				// connections.
				Call(display, "RecalculateConnectionsRoute");
				Func<string, string, bool> has = (list, pair) => Field<ArrayList>(display, list).Cast<object>()
					.Any(c => Field<string>(c, "dstObjectId") + "-" + Field<string>(c, "srcObjectId") == pair);
				// Each pair links twice, once as neighbours and once wrapping round. The neighbour
				// link is routed as a line, and the wrap-around link falls back to labelled stubs.
				Assert.True(has("g_Connections", "CH4-CH1") && has("g_InitiallyOverlappingConnections", "CH4-CH1"));
				Assert.True(has("g_Connections", "CH5-CH2") && has("g_InitiallyOverlappingConnections", "CH5-CH2"));
			}
		}
	}
}
