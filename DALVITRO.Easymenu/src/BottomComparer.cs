/*
 * Orders Rectangle objects by bottom edge, smallest first, returning 0 for equal edges; any
 * non-Rectangle argument fails the cast.
 */
using System.Collections;
using System.Drawing;

namespace DALVITRO.Easymenu
{
	public class BottomComparer : IComparer
	{
		public int Compare(object x, object y)
		{
			int nRes = 0;

			Rectangle r1 = (Rectangle)x;
			Rectangle r2 = (Rectangle)y;
			if (r1.Bottom < r2.Bottom)
			{
				nRes = -1;
			}
			else if (r1.Bottom > r2.Bottom)
			{
				nRes = 1;
			}
			return nRes;
		}
	}
}
