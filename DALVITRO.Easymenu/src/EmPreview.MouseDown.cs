/*
 * Remembers where the mouse went down on the preview, for Click and DoubleClick.
 */
using System.Drawing;
using System.Windows.Forms;

namespace DALVITRO.Easymenu
{
	public partial class EmPreview
	{
		private void picDrawArea_MouseDown(object sender, MouseEventArgs e)
		{
			clickPosition = new Point(e.X, e.Y);
		}
	}
}
