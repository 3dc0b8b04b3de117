/*
 * The rectangles of the current selection, for the edit view's position display and its align
 * and distribute buttons.
 */
using System.Drawing;

namespace DALVITRO.Easymenu
{
	public partial class EmEditArea
	{
		/// <summary>
		/// Null when nothing is selected; else each part's rectangle in selection order and their union.
		/// </summary>
		public SelectionRectangle GetSelectionRectangle()
		{
			if (selectedObjects == null || selectedObjects.Count == 0)
				return null;

			SelectionRectangle selection = new SelectionRectangle();
			selection.IndividualRects = new Rectangle[selectedObjects.Count];
			for (int i = 0; i < selectedObjects.Count; i++)
			{
				selection.IndividualRects[i] = ((SelectionInfo)selectedObjects[i]).Rect;
				selection.TotalRect = (i == 0) ? selection.IndividualRects[0]
					: AddRectangles(selection.TotalRect, selection.IndividualRects[i]);
			}
			return selection;
		}
	}
}
