/*
 * Draws chapter texts with the bitmap font named by the configuration's FontFile (document.FontFile).
 * Font file layout: a BMP on a white background (EmImage.LoadFont makes white transparent); every
 * other pixel is part of a glyph. The picture is a grid of cells charWidth x charHeight pixels
 * (EmTextAttribute.CharacterWidth x CharacterHeight, 11 x 21) with no gaps, read left to right and
 * top to bottom; cell i holds the character U+0020 + i, and the number of cells in a row is the
 * width divided by charWidth. The shipped font has 16 cells in a row and 6 rows, 176 x 126 pixels,
 * for the printable ASCII characters 0x20 to 0x7E (cell 0x7F is blank). Glyphs leave the outermost
 * pixel of their cell free for the border. A character with no cell is drawn as a blank.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;

namespace DALVITRO.Easymenu
{
	public class EmBitmapFont : IDisposable
	{
		private Bitmap font;
		private int charWidth;
		private int charHeight;

		public EmBitmapFont(string fontFile, int charWidth, int charHeight)
		{
			font = EmImage.LoadFont(fontFile);
			this.charWidth = charWidth;
			this.charHeight = charHeight;
		}

		/// <summary>
		/// Returns a transparent bitmap of charsInRow x rows cells holding text in textColor, each
		/// glyph edged by borderColor on the pixels around it. The text fills the cells row by row,
		/// wrapping after charsInRow characters; what does not fit in rows rows is left out.
		/// </summary>
		public Bitmap TextToBitmap(string text, int charsInRow, int rows, Color textColor, Color borderColor)
		{
			int width = charsInRow * charWidth;
			int height = rows * charHeight;
			int cellsInRow = font.Width / charWidth;
			int cellCount = cellsInRow * (font.Height / charHeight);
			bool[,] ink = new bool[width + 2, height + 2];

			for(int i = 0; i < text.Length && i < charsInRow * rows; i++)
			{
				int cell = text[i] - 0x20;
				if(cell < 0 || cell >= cellCount)
					continue;
				int srcX = cell % cellsInRow * charWidth;
				int srcY = cell / cellsInRow * charHeight;
				int dstX = i % charsInRow * charWidth;
				int dstY = i / charsInRow * charHeight;
				for(int y = 0; y < charHeight; y++)
				{
					for(int x = 0; x < charWidth; x++)
					{
						// Mono's MakeTransparent leaves white opaque, so white is tested as well. ink
						// has a one-pixel margin so the border test below needs no edge checks.
						Color pixel = font.GetPixel(srcX + x, srcY + y);
						ink[dstX + x + 1, dstY + y + 1] = pixel.A != 0 && pixel.ToArgb() != Color.White.ToArgb();
					}
				}
			}

			Bitmap bmp = new Bitmap(width, height, PixelFormat.Format32bppArgb);
			for(int y = 1; y <= height; y++)
			{
				for(int x = 1; x <= width; x++)
				{
					if(ink[x, y])
						bmp.SetPixel(x - 1, y - 1, textColor);
					else if(ink[x - 1, y - 1] || ink[x, y - 1] || ink[x + 1, y - 1] || ink[x - 1, y]
						|| ink[x + 1, y] || ink[x - 1, y + 1] || ink[x, y + 1] || ink[x + 1, y + 1])
						bmp.SetPixel(x - 1, y - 1, borderColor);
				}
			}
			return bmp;
		}

		public void Dispose()
		{
			if(font != null)
				font.Dispose();
		}
	}
}
