/*
 * A tab control for a wizard that ignores left-button mouse messages and Ctrl+Tab, so clicks and
 * that shortcut never switch pages.
 */
using System.Windows.Forms;

namespace DALVITRO.Easymenu
{
	public class EmWizTabCtrl : System.Windows.Forms.TabControl
	{
		private const int WM_LBUTTONDOWN=0x0201;
		private const int WM_LBUTTONUP=0x0202;
		private const int WM_LBUTTONDBLCLK=0x0203;

		public EmWizTabCtrl() : base()
		{
		}

		protected override void WndProc(ref Message message)
		{
			switch(message.Msg)
			{
				// Left-button down, up and double-click are dropped before the base procedure, so
				// the tab strip never sees them.
				case WM_LBUTTONDOWN:
					break;
				case WM_LBUTTONUP:
					break;
				case WM_LBUTTONDBLCLK:
					break;
				default:
					base.WndProc(ref message);
					break;
			}
		}

		protected override void OnKeyDown(KeyEventArgs e)
		{
			if(!(e.Control && (e.KeyCode == Keys.Tab)))
				base.OnKeyDown(e);
		}
	}
}
