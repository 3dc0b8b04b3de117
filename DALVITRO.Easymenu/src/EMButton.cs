/*
 * Abstract base for menu buttons: an ID, a position, links to neighbouring buttons, and a size.
 */
using System.Drawing;


namespace DALVITRO.Easymenu
{
	public abstract class EmButton
	{
		public int ObjectID;
		public Point Position;

		public EmButton LeftButton;
		public EmButton RightButton;
		public EmButton TopButton;
		public EmButton BottomButton;

		public abstract Size GetSize();
	}
}
