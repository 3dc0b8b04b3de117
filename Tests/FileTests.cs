/*
 * Template file jobs as the main window joins them: New, Save (template folder, digest, build),
 * Save As, Open of a .emt or of a digest .bmp, the refusal of an overlapping layout, and the
 * settings kept on close. The file dialogs are answered by typing a path into their name box.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using DALVITRO.Easymenu;
using Xunit;

namespace Tests
{
	/// <summary>
	/// xUnit makes a new instance for each test, so each test gets its own folder from the field
	/// below, created by the constructor and removed with all its contents by Dispose.
	/// </summary>
	public class FileTests : IDisposable
	{
		string dir = Path.Combine(Path.GetTempPath(), "emfiles" + Guid.NewGuid().ToString("N"));

		public FileTests() { Directory.CreateDirectory(dir); }

		public void Dispose() { Directory.Delete(dir, true); }

		// Runs a File menu command whose file dialog gets the given path.
		static void Run(EmMainWindow window, Dialogs dialogs, string command, string path)
		{
			// OnDialog must be set before the command runs, because the file dialog opens modally
			// inside the Call below, and Dialogs hands it over from its timer while that call is
			// still waiting.
			dialogs.OnDialog = f =>
			{
				// The name box is taken to be the dialog's only combo box with DropDown style;
				// Single throws if there is none or more than one.
				f.Controls.OfType<ComboBox>().Single(c => c.DropDownStyle == ComboBoxStyle.DropDown).Text = path;
				f.AcceptButton.PerformClick();
			};
			EasymenuRun.Call(window, command + "_Click", null, EventArgs.Empty);
		}

		// What makes one template: its counts, video type and every button's place.
		static string Layout(EmDocument document)
		{
			// The counts, the column count and the video type come first, then each chapter
			// button's position and after them each navigation button's, so two layouts match only
			// when all of these agree in this order.
			return string.Join(" ", new object[] { document.TotalChapterButtons, document.ChapterButtonColumns, document.TemplateVideoType }
				.Concat(document.ChapterButtons.Cast<EmButton>().Concat(document.NavigationButtons.Cast<EmButton>()).Select(b => (object)b.Position)));
		}

		[Fact]
		public void SaveWritesTemplateFolderDigestAndBuild()
		{
			using (Dialogs dialogs = new Dialogs())
			using (EmMainWindow window = EasymenuRun.StartEdit())
			{
				// Saving as Menu.emt is expected to put the digest Menu.bmp beside a new Menu
				// folder, which holds the .emt and a Build subfolder.
				Run(window, dialogs, "fileSave", Path.Combine(dir, "Menu.emt"));
				Assert.StartsWith("Menu", window.Text);
				Assert.True(File.Exists(Path.Combine(dir, "Menu.bmp")));
				string folder = Path.Combine(dir, "Menu");
				// Ordinal order puts "Menu.emt" first, because capital M (77) sorts before every
				// lowercase letter (a is 97).
				Assert.Equal(new[] { "Menu.emt", "arwa.bmp", "arwa_hl.bmp", "arwp.bmp", "arwp_hl.bmp", "back001.jpg", "digest.bmp" }, Directory.GetFiles(folder).Select(Path.GetFileName).OrderBy(n => n, StringComparer.Ordinal));
				Assert.Equal(new[] { "arwa.bmp", "arwp.bmp", "back001.jpg", "chapter.txt", "colorpalet.txt", "spb.bmp", "template.txt", "title.txt" }, Directory.GetFiles(Path.Combine(folder, "Build")).Select(Path.GetFileName).OrderBy(n => n, StringComparer.Ordinal));
				string[] template = File.ReadAllLines(Path.Combine(folder, "Build", "template.txt"));
				EmButton first = (EmButton)window.document.ChapterButtons[0];
				// Each line of template.txt is a name, a comma and a value; the button count and
				// the first chapter button's X and Y are checked against the document.
				Assert.Contains("PbBtnNum," + window.document.TotalChapterButtons, template);
				Assert.Equal("PbBtnX," + first.Position.X, template.First(l => l.StartsWith("PbBtnX,")));
				Assert.Equal("PbBtnY," + first.Position.Y, template.First(l => l.StartsWith("PbBtnY,")));
				// The twelfth line is fixed to TvType,0, the same place that the upload test's
				// hand-made template.txt gives it.
				Assert.Equal("TvType,0", template[11]);
			}
		}

		[Fact]
		public void SaveAsThenNewThenOpenGivesSameTemplateInEditMode()
		{
			using (Dialogs dialogs = new Dialogs())
			using (EmMainWindow window = EasymenuRun.StartEdit())
			{
				string template = Layout(window.document);
				Run(window, dialogs, "fileSave", Path.Combine(dir, "A.emt"));
				Run(window, dialogs, "fileSaveAs", Path.Combine(dir, "B.emt"));
				Assert.StartsWith("B", window.Text);
				Assert.True(File.Exists(Path.Combine(dir, "A", "A.emt")));
				EasymenuRun.Call(window, "fileNew_Click", null, EventArgs.Empty);
				Assert.Equal(EmMainWindow.ViewMode.Wizard, window.GetViewMode());
				Assert.StartsWith("Untitled", window.Text);
				// New must give a different layout, or the final comparison would pass without
				// Open doing anything.
				Assert.NotEqual(template, Layout(window.document));
				Run(window, dialogs, "fileOpen", Path.Combine(dir, "B", "B.emt"));
				Assert.Equal(EmMainWindow.ViewMode.Edit, window.GetViewMode());
				Assert.StartsWith("B", window.Text);
				Assert.Equal(template, Layout(window.document));
				// The background image's path points into the opened template's own folder, not
				// into A's.
				Assert.Equal(Path.Combine(dir, "B", "back001.jpg"), ((EmBackgroundAttribute)window.document.BackgroundImages[0]).ImageFile);
				// The one message box recorded is the wizard's finish message (the detailed edit
				// tests check its text), so Save, Save As, New and Open showed none.
				Assert.Single(dialogs.Messages);
			}
		}

		[Fact]
		public void DigestBmpOpensItsTemplateAndOneWithoutTemplateIsRefused()
		{
			using (Dialogs dialogs = new Dialogs())
			using (EmMainWindow window = EasymenuRun.StartEdit())
			{
				string template = Layout(window.document);
				Run(window, dialogs, "fileSave", Path.Combine(dir, "A.emt"));
				EasymenuRun.Call(window, "fileNew_Click", null, EventArgs.Empty);
				Run(window, dialogs, "fileOpen", Path.Combine(dir, "A.bmp"));
				Assert.Equal(EmMainWindow.ViewMode.Edit, window.GetViewMode());
				Assert.Equal(template, Layout(window.document));
				// C.bmp has no C folder beside it, so there is no template to open; the refusal
				// leaves A open.
				File.Copy(Path.Combine(dir, "A.bmp"), Path.Combine(dir, "C.bmp"));
				Run(window, dialogs, "fileOpen", Path.Combine(dir, "C.bmp"));
				Assert.Equal("No template file was found in that folder.", dialogs.Messages.Last());
				Assert.StartsWith("A", window.Text);
			}
		}

		[Fact]
		public void OverlappingLayoutIsNotSaved()
		{
			using (Dialogs dialogs = new Dialogs())
			using (EmMainWindow window = EasymenuRun.StartEdit())
			{
				// The user drags the page back button onto the first chapter button.
				((EmButton)window.document.NavigationButtons[0]).Position = ((EmButton)window.document.ChapterButtons[0]).Position;
				Run(window, dialogs, "fileSave", Path.Combine(dir, "A.emt"));
				Assert.Equal("Some objects overlap. Move them apart before saving.", dialogs.Messages.Last());
				// The only dialog text recorded is the splash's, so the save file dialog never
				// opened, and the empty folder shows that nothing was written.
				Assert.Single(dialogs.Texts);
				Assert.Empty(Directory.GetFileSystemEntries(dir));
			}
		}

		[Fact]
		public void SaveThatCannotWriteKeepsTemplateUnsavedAndUnnamed()
		{
			using (Dialogs dialogs = new Dialogs())
			using (EmMainWindow window = EasymenuRun.StartEdit())
			{
				// A file already has the name that the template's folder needs.
				File.WriteAllText(Path.Combine(dir, "Menu"), "");
				// DocumentModified is set first, so the assert after the failed save shows that
				// the save did not clear it.
				window.document.DocumentModified = true;
				Run(window, dialogs, "fileSave", Path.Combine(dir, "Menu.emt"));
				Assert.True(window.document.DocumentModified);
				Assert.False(EasymenuRun.Field<bool>(window, "isCurrentTemplateNamed"));
			}
		}

		[Fact]
		public void TemplateThatCannotBeReadIsNotOpened()
		{
			using (Dialogs dialogs = new Dialogs())
			using (EmMainWindow window = EasymenuRun.StartEdit())
			{
				Run(window, dialogs, "fileSave", Path.Combine(dir, "A.emt"));
				string file = Path.Combine(dir, "A", "A.emt");
				// Putting x before the number makes the element unreadable as a number; after the
				// failed open, the window is in Wizard mode on an untitled template, not on A.
				File.WriteAllText(file, File.ReadAllText(file).Replace("<ChapterButtonRows>", "<ChapterButtonRows>x"));
				Run(window, dialogs, "fileOpen", file);
				Assert.Equal("The template could not be opened completely. Some images may be missing.", dialogs.Messages.Last());
				Assert.Equal(EmMainWindow.ViewMode.Wizard, window.GetViewMode());
				Assert.StartsWith("Untitled", window.Text);
			}
		}

		[Fact]
		public void OptionsChangedAreInEmconfigAtNextStart()
		{
			// The settings file in the install folder is read first and written back in finally,
			// so this test leaves the next tests with the settings it found.
			string file = Path.Combine(EmConfiguration.GetInstalledPath(), "Emconfig.xml"), kept = File.ReadAllText(file);
			try
			{
				using (Dialogs dialogs = new Dialogs())
				using (EmMainWindow window = EasymenuRun.Start())
				{
					dialogs.OnDialog = f =>
					{
						EasymenuRun.Field<TrackBar>(f, "trackBarQuality").Value = 55;
						EasymenuRun.Call(f, "btnOK_Click", null, EventArgs.Empty);
					};
					EasymenuRun.Call(window, "toolOption_Click", null, EventArgs.Empty);
					EasymenuRun.Call(window, "exit_Click", null, EventArgs.Empty);
				}
				using (new Dialogs())
				using (EmMainWindow window = EasymenuRun.Start())
					Assert.Equal(55, window.config.JPEGQuality);
			}
			finally
			{
				File.WriteAllText(file, kept);
			}
		}
	}
}
