/*
 * Navigation button for page and group moves; unlike chapter buttons, its size is stored directly,
 * set by SetSize and returned unchanged by GetSize.
 */
using System;
using System.Drawing;

namespace DALVITRO.Easymenu
{
	public class EmNavigationButton: EmButton
	{
		public bool UseHLImage;
		public string HLImageFile;
		private string imageFile;
		public int Transparency;

		public EmNavigationButton.ButtonType Type;
		public enum ButtonType
		{
			PageNext=0,
			PageBack=1,
			PageJump=2,
			GroupNext=3,
			GroupBack=4
		}



		public string ImageFile
		{ 
			get {return this.imageFile;}
			set {this.imageFile = value;}
		}
		private Size btnSize; 

		/// <summary>
		/// Returns an empty size until SetSize has been called.
		/// </summary>
		public override Size GetSize()
		{
			return this.btnSize;
		}

		public void SetSize(Size size)
		{
			this.btnSize = size;
		}

		/// <summary>
		/// Copies every field, size included; neighbour links are copied as references, so both
		/// buttons point at the same neighbours.
		/// </summary>
		public void CopyFrom(EmNavigationButton button)
		{
			this.BottomButton = button.BottomButton;
			this.btnSize = button.btnSize;
			this.HLImageFile=button.HLImageFile;
			this.ImageFile=button.ImageFile;
			this.LeftButton = button.LeftButton;
			this.ObjectID = button.ObjectID;
			this.Position = button.Position;
			this.RightButton = button.RightButton;
			this.TopButton = button.TopButton;
			this.Transparency = button.Transparency;
			this.Type = button.Type;
			this.UseHLImage = button.UseHLImage;
		}
	}
}
