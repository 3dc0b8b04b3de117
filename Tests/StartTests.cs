/*
 * The program's start: the main window, a new untitled template in Wizard mode, the splash.
 */
using System.Linq;
using System.Windows.Forms;
using DALVITRO.Easymenu;
using Xunit;

namespace Tests
{
	public class StartTests
	{
		[Fact]
		public void StartReachesMainWindowInWizardModeWithUntitledTemplate()
		{
			using (Dialogs dialogs = new Dialogs())
			using (EmMainWindow window = EasymenuRun.Start())
			{
				Assert.Contains("Welcome to Easymenu", dialogs.Texts.Single());
				Assert.Equal(EmMainWindow.ViewMode.Wizard, window.GetViewMode());
				Assert.StartsWith("Untitled", window.Text);
				Assert.True(EasymenuRun.Field<bool>(window, "IsTemplateOpen"));
				Assert.Empty(dialogs.Messages);
			}
		}
	}
}
