/*
 * Edit view start-up (document, image cache, edit area, page list, captions) and the distribute
 * buttons, which space three or more selected objects evenly between the outermost two.
 */
using System;
using System.Collections;
using System.Drawing;

namespace DALVITRO.Easymenu
{
	public partial class EmEditView
	{
		// Pages of a template; the page combo index is the page number.
		private const int PageCount = 33;

		public void Initialize(EmDocument doc)
		{
			document = doc;

			// The shared image cache must exist before the edit area loads its first image.
			EmDrawArea.CreateImageList();
			editArea.Initialize(doc);

			// Pages are shown 1-based, as in the page background list.
			cboPageNo.Items.Clear();
			for (int page = 1; page <= PageCount; page++)
			{
				cboPageNo.Items.Add(page.ToString());
			}

			if (document.LoadResourceFile())
			{
				LoadResourceText();
			}
		}

		private void btnDistributeLeft_Click(object sender, EventArgs e)
		{
			DistributeSelection(new LeftComparer(), false, 0, false);
		}

		private void btnDistributeCenter_Click(object sender, EventArgs e)
		{
			DistributeSelection(new CenterComparer(), false, 1, false);
		}

		private void btnDistributeRight_Click(object sender, EventArgs e)
		{
			DistributeSelection(new RightComparer(), false, 2, false);
		}

		private void btnDistributeHorizontalSpacing_Click(object sender, EventArgs e)
		{
			DistributeSelection(new LeftComparer(), false, 0, true);
		}

		private void btnDistributeTop_Click(object sender, EventArgs e)
		{
			DistributeSelection(new TopComparer(), true, 0, false);
		}

		private void btnDistributeMiddle_Click(object sender, EventArgs e)
		{
			DistributeSelection(new MiddleComparer(), true, 1, false);
		}

		private void btnDistributeBottom_Click(object sender, EventArgs e)
		{
			DistributeSelection(new BottomComparer(), true, 2, false);
		}

		private void btnDistributeVerticalSpacing_Click(object sender, EventArgs e)
		{
			DistributeSelection(new TopComparer(), true, 0, true);
		}

		/// <summary>
		/// Sorts the selected rectangles with comparer along x (or y when vertical) and keeps the
		/// first and the last where they are. edge 0, 1 or 2 picks the left/top, centre/middle or
		/// right/bottom coordinate, which is spaced evenly between theirs: Left 0, 10 and 100 give
		/// 0, 50 and 100. With spacing, the gaps between neighbours are made equal instead: widths
		/// 20 at Left 0, 30 and 100 become Left 0, 50 and 100, with gaps of 30.
		/// </summary>
		private void DistributeSelection(IComparer comparer, bool vertical, int edge, bool spacing)
		{
			if(document.DetailedEditTabValuesModified)
			{
				ShowDetailEditChangeMessage();
				return;
			}

			// UpdateButtonStatus enables the distribute buttons only for three or more rectangles.
			int count = selectedRectangles.IndividualRects.GetLength(0);

			// order[k] is the IndividualRects index of the k-th rectangle in sorted order.
			Rectangle[] sorted = (Rectangle[])selectedRectangles.IndividualRects.Clone();
			int[] order = new int[count];
			for (int i = 0; i < count; i++)
			{
				order[i] = i;
			}
			Array.Sort(sorted, order, comparer);

			int[] start = new int[count];
			int[] size = new int[count];
			int totalSize = 0;
			for (int k = 0; k < count; k++)
			{
				start[k] = vertical ? sorted[k].Top : sorted[k].Left;
				size[k] = vertical ? sorted[k].Height : sorted[k].Width;
				totalSize += size[k];
			}

			// Spread is shared out over the count - 1 steps: the distance between the outer
			// coordinates, or with spacing the room left between the outer edges.
			int first = start[0] + edge * size[0] / 2;
			int spread = start[count - 1] + edge * size[count - 1] / 2 - first;
			if (spacing)
			{
				spread = start[count - 1] + size[count - 1] - first - totalSize;
			}

			Displacement[] moves = new Displacement[count];
			int sizesBefore = 0;
			for (int k = 0; k < count; k++)
			{
				int target = first + spread * k / (count - 1);
				if (spacing)
				{
					target += sizesBefore;
					sizesBefore += size[k];
				}

				int delta = target - (start[k] + edge * size[k] / 2);
				moves[order[k]] = vertical ? new Displacement(0, delta) : new Displacement(delta, 0);
			}

			// One call moves every object by its own displacement, taken in IndividualRects order.
			editArea.MoveSelectionRelative(new ArrayList(moves));
		}
	}
}
