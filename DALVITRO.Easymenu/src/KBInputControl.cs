/*
 * A user control base that handles the arrow keys itself and reports which modifier keys are held
 * down.
 */
using System.Windows.Forms;

namespace DALVITRO.Easymenu
{
	/// <summary>
	/// Summary description for KBInputControl.
	/// </summary>
	public class KBInputControl : System.Windows.Forms.UserControl
	{
		public KBInputControl()
		{
		}

		protected override void Dispose( bool disposing )
		{
			base.Dispose( disposing );
		}

		/// <summary>
		/// Returning true makes arrow presses, with or without modifiers, reach the control's key
		/// events instead of moving focus.
		/// </summary>
		protected override bool IsInputKey(Keys keyData)
		{
			if ((keyData & Keys.KeyCode) == Keys.Down ||
				(keyData & Keys.KeyCode) == Keys.Up ||
				(keyData & Keys.KeyCode) == Keys.Left ||
				(keyData & Keys.KeyCode) == Keys.Right)
			{
				return true;
			}
			return base.IsInputKey (keyData);
		}

		/// <summary>
		/// These properties read the static ModifierKeys, so they report the keyboard state at the
		/// moment of the call.
		/// </summary>
		public bool AltKeyPressed
		{
			get
			{
				return ((ModifierKeys & Keys.Alt) == Keys.Alt);
			}
		}

		public bool ShiftKeyPressed
		{
			get
			{
				return ((ModifierKeys & Keys.Shift) == Keys.Shift || (ModifierKeys & Keys.ShiftKey) == Keys.ShiftKey);
			}
		}

		public bool ControlKeyPressed
		{
			get
			{
				return ((ModifierKeys & Keys.Control) == Keys.Control || (ModifierKeys & Keys.ControlKey) == Keys.ControlKey);
			}
		}
	}
}
