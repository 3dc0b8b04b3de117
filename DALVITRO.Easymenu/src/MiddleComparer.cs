/*
 * Orders Rectangle objects by vertical middle, which is Top plus half the Height rounded down (Top
 * 4, Height 9 gives 8); ties return 0.
 */
using System.Collections;
using System.Drawing;

namespace DALVITRO.Easymenu
{
	public class MiddleComparer : IComparer
	{
		public int Compare(object x, object y)
		{
			int nRes = 0;

			Rectangle r1 = (Rectangle)x;
			Rectangle r2 = (Rectangle)y;

			int nMiddle1 = r1.Top + r1.Height / 2;
			int nMiddle2 = r2.Top + r2.Height / 2;

			if (nMiddle1 < nMiddle2)
			{
				nRes = -1;
			}
			else if (nMiddle1 > nMiddle2)
			{
				nRes = 1;
			}
			return nRes;
		}
	}
}
