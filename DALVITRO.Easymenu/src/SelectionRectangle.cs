/*
 * Pairs the bounding rectangle of a selection with each selected item's own rectangle.
 */
using System.Drawing;

namespace DALVITRO.Easymenu
{
	/// <summary>
	/// Summary description for SelectionRectangle.
	/// </summary>
	public class SelectionRectangle
	{
		public Rectangle TotalRect;
		public Rectangle[] IndividualRects;

		public SelectionRectangle()
		{
		}
	}
}
