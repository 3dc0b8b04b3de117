/*
 * Thumbnail settings: visibility, size, and the frame's thickness, transparency and colour.
 */
using System.Drawing;


namespace DALVITRO.Easymenu
{
	public class EmThumbnailAttribute
	{
		public bool Visible;
		public Size ThumbnailSize;
		public int FrameThickness;
		public int FrameTransparency;
		public int FrameColor;
	}
}
