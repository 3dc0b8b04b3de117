/*
 * The chapter button's position and size follow its parts: the thumbnail, the text, or the
 * rectangle that holds both, as the shared ChapterButtonAttribute.Area says.
 */
using System.Drawing;

namespace DALVITRO.Easymenu
{
	public partial class EmChapterButton
	{
		public void UpdatePositionAndSize()
		{
			Rectangle thumbnail = new Rectangle(ThumbnailPosition, ThumbnailAttribute.ThumbnailSize);
			Rectangle text = new Rectangle(TextPosition, TextAttribute.TextSize);
			Rectangle area;
			switch (ChapterButtonAttribute.Area)
			{
				case ButtonArea.ThumbnailOnly: area = thumbnail; break;
				case ButtonArea.TextOnly: area = text; break;
				default: area = Rectangle.Union(thumbnail, text); break;
			}
			Position = area.Location;
			size = area.Size;
		}
	}
}
