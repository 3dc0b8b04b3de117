/*
 * Caption settings for chapter buttons: visibility, colours for the initial, selected and executed
 * states, alignment and an optional text box.
 */
using System.Drawing;
using System.Windows.Forms;

namespace DALVITRO.Easymenu
{
	public class EmTextAttribute
	{
		public enum Align 
		{
			Left = 0,
			Center = 1,
			Right = 2
		};
		public bool Visible;
		public int Rows=1;
		public int CharsInRow=10;
		public static readonly int CharacterWidth=11;
		public static readonly int CharacterHeight=21;
		public int InitialColor;
		public int SelectionColor;
		public int ExecutionColor;
		public int InitialBorderColor;
		public int SelectionBorderColor;
		public int ExecutionBorderColor;
	
		/// <summary>
		/// Computed on a fixed character grid; the defaults of 1 row and 10 characters give 110
		/// wide by 21 high.
		/// </summary>
		public Size TextSize
		{
			get
			{
				int height=this.Rows * CharacterHeight;
				int width=this.CharsInRow * CharacterWidth;
				return new Size(width,height);
			}
		}
		public EmTextAttribute.Align TextAlign;
		public bool TextboxVisible;
		public string TextboxBkImageFile;
		public Point TextboxOffset;
		public int TextboxTransparency;
		public ImageLayout TextboxAlignment;

		/// <summary>
		/// Back to the values a new attribute has.
		/// </summary>
		public void ResetContents()
		{
			Visible = false;
			Rows = 1;
			CharsInRow = 10;
			InitialColor = SelectionColor = ExecutionColor = 0;
			InitialBorderColor = SelectionBorderColor = ExecutionBorderColor = 0;
			TextAlign = Align.Left;
			TextboxVisible = false;
			TextboxBkImageFile = null;
			TextboxOffset = Point.Empty;
			TextboxTransparency = 0;
			TextboxAlignment = 0;
		}
	}
}
