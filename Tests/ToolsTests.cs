/*
 * Tools > Options (Apply, OK, Cancel) and what the editor then uses; Help > Version Info; the
 * splash's second choice.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DALVITRO.Easymenu;
using Xunit;

namespace Tests
{
	public class ToolsTests
	{
		[Fact]
		public void OptionsApplyAndOkChangeConfigurationAndEditor()
		{
			using (Dialogs dialogs = new Dialogs())
			using (EmMainWindow window = EasymenuRun.Start())
			{
				// Apply, then Cancel: the applied top margin stays.
				dialogs.OnDialog = f =>
				{
					EasymenuRun.Field<NumericUpDown>(f, "spnTop").Value = 40;
					// Apply writes the top margin to the document at once, so the Cancel after it
					// can only drop the bottom margin's 99.
					EasymenuRun.Call(f, "btnApply_Click", null, EventArgs.Empty);
					EasymenuRun.Field<NumericUpDown>(f, "spnBottom").Value = 99;
					EasymenuRun.Call(f, "btnCancel_Click", null, EventArgs.Empty);
				};
				EasymenuRun.Call(window, "toolOption_Click", null, EventArgs.Empty);
				Assert.Equal(40, window.document.SafetyZoneRectangle().Top);
				Assert.True(window.document.DocumentModified);

				dialogs.OnDialog = f =>
				{
					EasymenuRun.Field<NumericUpDown>(f, "spnLeft").Value = 50;
					EasymenuRun.Field<RadioButton>(f, "rdoPAL").Checked = true;
					EasymenuRun.Field<TrackBar>(f, "trackBarQuality").Value = 30;
					EasymenuRun.Field<TextBox>(f, "txtFolderName").Text = "Mine";
					EasymenuRun.Field<Panel>(f, "pnlColor").BackColor = Color.Red;
					EasymenuRun.Call(f, "btnOK_Click", null, EventArgs.Empty);
				};
				EasymenuRun.Call(window, "toolOption_Click", null, EventArgs.Empty);
				EmConfiguration config = window.config;
				// Bottom is still 24: the dialog opened again with the stored values, not with the
				// cancelled 99.
				Assert.Equal(new[] { 50, 40, 24 }, new[] { config.SafetyZone.dxLeft, config.SafetyZone.dyTop, config.SafetyZone.dyBottom });
				// The colour is compared as an ARGB int, the form in which the document's
				// SafetyZoneColor is checked.
				Assert.Equal(new object[] { "PAL", 30, "Mine", Color.Red.ToArgb() }, new object[] { config.VideoType, config.JPEGQuality, config.DefaultTemplateFolder, window.document.SafetyZoneColor });

				// A new template takes the video type and the margins.
				EasymenuRun.Call(window, "fileNew_Click", null, EventArgs.Empty);
				Assert.Equal(VideoType.PAL, window.document.TemplateVideoType);
				Size screen = window.document.ScreenSize;
				Assert.Equal(576, screen.Height);
				// With margins of left 50, top 40 and bottom 24, the height is 576 − 40 − 24 =
				// 512, that is Height − 64; Width − 86 leaves 36 for the right margin.
				Assert.Equal(new Rectangle(50, 40, screen.Width - 86, screen.Height - 64), window.document.SafetyZoneRectangle());
			}
		}

		// A number typed over the IP address's third part is its value once focus leaves the box.
		[Fact]
		public void TypedNumberIsKeptWhenFocusLeaves()
		{
			using (Dialogs dialogs = new Dialogs())
			using (EmMainWindow window = EasymenuRun.Start())
			{
				dialogs.OnDialog = f =>
				{
					// The main unit tab is selected first so that its spinners are shown and can
					// take focus.
					EasymenuRun.Field<TabControl>(f, "tabOptions").SelectedTab = EasymenuRun.Field<TabPage>(f, "tabMainUnit");
					NumericUpDown spin = EasymenuRun.Field<NumericUpDown>(f, "spnIP3");
					spin.Focus();
					// The text is typed into the spinner's inner text box, so its Value changes
					// only when focus moves on to spnIP4.
					spin.Controls.OfType<TextBox>().Single().Text = "1";
					EasymenuRun.Field<NumericUpDown>(f, "spnIP4").Focus();
					EasymenuRun.Call(f, "btnOK_Click", null, EventArgs.Empty);
				};
				EasymenuRun.Call(window, "toolOption_Click", null, EventArgs.Empty);
				Assert.Equal("127.0.1.1", window.config.IPAddress);
			}
		}

		[Fact]
		public void VersionInfoShowsVersion()
		{
			using (Dialogs dialogs = new Dialogs())
			using (EmMainWindow window = EasymenuRun.Start())
			{
				EasymenuRun.Call(window, "helpAbout_Click", null, EventArgs.Empty);
				// The version dialog is not a message box, so its text lands in Texts.
				Assert.Contains("Version 1.0", dialogs.Texts.Last());
			}
		}

		[Fact]
		public void SplashOpenChoiceRunsOpen()
		{
			string title = null;
			using (Dialogs dialogs = new Dialogs())
			{
				// The splash and the open file dialog both reach this handler: the splash gets its
				// open choice, and the file dialog has its title kept and is cancelled.
				dialogs.OnDialog = f =>
				{
					if (f is EmSplash)
						EasymenuRun.Call(f, "Open_Clicked", null, EventArgs.Empty);
					else
					{
						title = f.Text;
						f.DialogResult = DialogResult.Cancel;
					}
				};
				using (EmMainWindow window = EasymenuRun.Start())
					Assert.Equal(EmMainWindow.ViewMode.Wizard, window.GetViewMode());
			}
			Assert.Equal("Open Template", title);
		}
	}
}
