/*
 * Orders Rectangle objects by horizontal centre, which is Left plus half the Width rounded down
 * (Left 10, Width 5 gives 12); ties return 0.
 */
using System.Collections;
using System.Drawing;

namespace DALVITRO.Easymenu
{
	public class CenterComparer : IComparer
	{
		public int Compare(object x, object y)
		{
			int nRes = 0;

			Rectangle r1 = (Rectangle)x;
			Rectangle r2 = (Rectangle)y;

			int nCenter1 = r1.Left + r1.Width / 2;
			int nCenter2 = r2.Left + r2.Width / 2;

			if (nCenter1 < nCenter2)
			{
				nRes = -1;
			}
			else if (nCenter1 > nCenter2)
			{
				nRes = 1;
			}
			return nRes;
		}
	}
}
