// SKELETON: to be written for real (issue 3).
using System;
using System.Drawing;

namespace DALVITRO.Easymenu
{
	public class EmBitmapFont : IDisposable
	{
		public EmBitmapFont(string fontFile, int charWidth, int charHeight) { }
		public Bitmap TextToBitmap(string text, int charsInRow, int rows, Color textColor, Color borderColor) { return null; }
		public void Dispose() { }
	}
}
