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

		/// <summary>
		/// Back to the values a new attribute has.
		/// </summary>
		public void ResetContents()
		{
			Visible = false;
			ThumbnailSize = Size.Empty;
			FrameThickness = 0;
			FrameTransparency = 0;
			FrameColor = 0;
		}
	}
}
