/*
 * Settings shared by all chapter buttons: playback button size, a highlight frame shown by
 * default, and an optional highlight image with its layout.
 */
using System.Drawing;
using System.Windows.Forms;


namespace DALVITRO.Easymenu
{
	public class EmChapterButtonAttribute
	{
		public ButtonArea Area;
		public bool HLFrameVisible = true;
		private Size playbackButtonSize;
		public Size PlaybackButtonSize
		{
			get { return this.playbackButtonSize; }
			set { this.playbackButtonSize = value; }
		}
		public int HLFrameThickness;
		public bool HLImageVisible;
		public string HLImageFile;
		public ImageLayout HLImageLayout;
		public bool ChapterNumberVisible;

		/// <summary>
		/// Back to the values a new attribute has.
		/// </summary>
		public void ResetContents()
		{
			Area = ButtonArea.ThumbnailOnly;
			HLFrameVisible = true;
			playbackButtonSize = Size.Empty;
			HLFrameThickness = 0;
			HLImageVisible = false;
			HLImageFile = null;
			HLImageLayout = 0;
			ChapterNumberVisible = false;
		}
	}

}
