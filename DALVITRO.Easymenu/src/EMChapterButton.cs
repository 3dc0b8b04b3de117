/*
 * Chapter button whose text, thumbnail and playback settings live in static attributes, so one
 * assignment applies to every chapter button.
 */
using System.Drawing;

namespace DALVITRO.Easymenu
{
	public partial class EmChapterButton: EmButton
	{
		public Point ThumbnailPosition;
		public Point TextPosition;
		public static EmTextAttribute TextAttribute;
		public static EmThumbnailAttribute ThumbnailAttribute;
		public static EmChapterButtonAttribute ChapterButtonAttribute;

		private Size size;

		/// <summary>
		/// The rectangle starts at the button's Position and takes its size from the shared
		/// ChapterButtonAttribute, which must be assigned first.
		/// </summary>
		public Rectangle PlaybackButtonRectangle()
		{
			Size playbackButtonSize = ChapterButtonAttribute.PlaybackButtonSize;
			return new Rectangle(Position, new Size(playbackButtonSize.Width, playbackButtonSize.Height));
		} 

		public override Size GetSize()
		{
			this.UpdatePositionAndSize();
			return this.size;
		}

		/// <summary>
		/// Copies ID, positions and neighbour references only; the neighbours are shared rather
		/// than cloned, and size is left alone.
		/// </summary>
		public void CopyFrom(EmChapterButton button)
		{
			this.BottomButton = button.BottomButton;
			this.LeftButton = button.LeftButton;
			this.ObjectID = button.ObjectID;
			this.Position = button.Position;
			this.RightButton = button.RightButton;
			this.TextPosition = button.TextPosition;
			this.ThumbnailPosition = button.ThumbnailPosition;
			this.TopButton = button.TopButton;
		}
	}
}
