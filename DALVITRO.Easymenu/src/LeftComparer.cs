/*
 * Orders Rectangle objects by left edge, smallest first, returning 0 for equal edges;
 * non-Rectangle arguments fail the cast.
 */
using System.Collections;
using System.Drawing;

namespace DALVITRO.Easymenu
{
	public class LeftComparer : IComparer
	{
		public int Compare(object x, object y)
		{
			int nRes = 0;

			Rectangle r1 = (Rectangle)x;
			Rectangle r2 = (Rectangle)y;
			if (r1.Left < r2.Left)
			{
				nRes = -1;
			}
			else if (r1.Left > r2.Left)
			{
				nRes = 1;
			}
			return nRes;
		}
	}
}
