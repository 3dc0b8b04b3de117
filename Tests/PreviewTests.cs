/*
 * The chapter preview from the program's start: a click selects a button, arrows follow the
 * highlight sequence, Enter and a double-click show the execution look, Esc closes.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using DALVITRO.Easymenu;
using Xunit;
using static Tests.EasymenuRun;

namespace Tests
{
	public class PreviewTests
	{
		[Fact]
		public void PreviewSelectsFollowsSequenceExecutesAndCloses()
		{
			using (Dialogs dialogs = new Dialogs())
			using (EmMainWindow window = EasymenuRun.StartEdit())
			{
				EmDocument doc = window.document;
				List<string> seen = new List<string>();
				EmPreview preview = null;
				// OnDialog runs while the preview is open modally inside previewChapter_Click, so
				// the assertions after that call see the whole recorded sequence.
				dialogs.OnDialog = f =>
				{
					preview = (EmPreview)f;
					EmPreviewArea area = Field<EmPreviewArea>(f, "previewArea");
					// Each note records a label, the current button's display ID and the draw
					// mode, joined by colons.
					Action<string> note = what => seen.Add(what + ":" + doc.GetDisplayID(Field<int>(area, "currentButtonId"), SelectionType.Button) + ":" + Field<DALVITRO.Easymenu.DrawMode>(area, "drawMode"));
					// Aims 20 pixels inside the button's top-left corner and scales from the
					// document's screen size to 800 by 600; e.g. X 100 on a 720-wide screen gives
					// (120 × 800) / 720 = 133 with integer division.
					Func<int, Point> at = id => new Point((doc.GetButton(id).Position.X + 20) * 800 / doc.ScreenSize.Width, (doc.GetButton(id).Position.Y + 20) * 600 / doc.ScreenSize.Height);
					Action<Keys> key = k => Call(f, "kbControl_KeyDown", null, new KeyEventArgs(k));

					note("start");
					// A MouseDown with one click, then the Click handler, as a real click sends
					// them; the double-click below sends two clicks, then DoubleClick.
					Call(f, "picDrawArea_MouseDown", null, new MouseEventArgs(MouseButtons.Left, 1, at(5).X, at(5).Y, 0));
					Call(f, "picDrawArea_Click", null, EventArgs.Empty);
					note("click");
					key(Keys.Right);
					key(Keys.Up);
					note("right,up");
					key(Keys.Right);
					note("right");
					key(Keys.Enter);
					note("enter");
					Call(f, "picDrawArea_MouseDown", null, new MouseEventArgs(MouseButtons.Left, 2, at(4).X, at(4).Y, 0));
					Call(f, "picDrawArea_DoubleClick", null, EventArgs.Empty);
					note("double");
					key(Keys.Escape);
				};
				Call(window, "previewChapter_Click", null, EventArgs.Empty);

				Assert.Equal(new[] { "start:CH1:Highlight", "click:CH5:Highlight", "right,up:CH3:Highlight", "right:PN:Highlight", "enter:PN:Execution", "double:CH4:Execution" }, seen);
				Assert.False(preview.Visible);
			}
		}
	}
}
