/*
 * Renders a menu page onto a 32bpp ARGB canvas and records the rectangle of every drawn item for
 * hit testing. A static cache of bitmaps keyed by lower-cased path, plus a lazily built first-page
 * background, is shared by all instances; CreateImageList must run before any LoadImage call.
 * Initialize must run before drawing, and subclasses implement Draw by calling BeginDraw, the
 * button and background helpers, and then EndDraw. GetSelectedItem scans the recorded rectangles
 * newest first, so items drawn later win. EmDigest renders page content with the first-page
 * background and saves it as a 48x48 BMP.
 */
using System;
using System.Collections;
using System.Drawing;
using System.Drawing.Imaging;
using System.Windows.Forms;

namespace DALVITRO.Easymenu
{
	/// <summary>
	/// DrawArea の概要の説明です。
	/// </summary>
	public abstract class EmDrawArea: IDisposable
	{		

		/// <summary>
		/// Hit-test entries in drawing order, rebuilt by every BeginDraw; GetSelectedItem reads
		/// them in reverse.
		/// </summary>
		protected ArrayList CurrentItems;		
		protected Graphics graphics;		
		protected EmBitmapFont bitmapFont;
		protected EmDocument document;
		/// <summary>
		/// Parallel lists: chapterTexts[i] is the pre-rendered text bitmap for the chapter button
		/// id stored at chapterTextKeys[i].
		/// </summary>
		protected ArrayList chapterTexts;
		protected ArrayList chapterTextKeys;
		/// <summary>
		/// The draw mode in which chapterTexts were rendered; DrawChapterText reuses the cached
		/// bitmaps only when asked for this same mode.
		/// </summary>
		protected DrawMode chapterTextDrawMode;		
		public Bitmap CanvasImage;				

		private Brush bgBrush;
		private Brush playbackRectBrush;

		public abstract void Draw();

		#region [static variables && methods]
		/// <summary>
		/// Parallel lists: images[i] is the bitmap loaded from filenames[i]. Both stay null until
		/// CreateImageList.
		/// </summary>
		static private ArrayList images = null; 
		static private ArrayList filenames = null;				        
		/// <summary>
		/// Page-0 background composed once by Get1stPageBackGround and released by ClearImageList.
		/// </summary>
		static private Image bgFirstPage = null;

		/// <summary>
		/// Returns the cached instance when the lower-cased path was loaded before, so "A.PNG" and
		/// "a.png" share one entry. Callers share the bitmap and must not dispose it;
		/// ClearImageList does.
		/// </summary>
		public static Bitmap LoadImage(string fname)
		{
			string fpath = fname.ToLower();
			Bitmap newImage = null;
			if(filenames.Contains(fpath))
			{
				newImage = (Bitmap)images[filenames.IndexOf(fpath)];
			}
			else
			{
                // 画像はEmImage使用して読込む
                newImage = EmImage.Load( fname );
				images.Add(newImage);
				filenames.Add(fpath);
			}			
			return newImage;
		}
						
		//Clears the list of images, and clears the references in the 
		// object.
		public static void ClearImageList()
		{
            // Every cached bitmap is disposed, so any bitmap earlier returned by LoadImage becomes
            // unusable after this call.
            for ( int i = 0 ; i < images.Count ; i++ )
            {
                if ( images[i] != null )
                {
                    ((IDisposable)images[i]).Dispose();
                }
            }
			images.Clear();
            filenames.Clear();
            if( bgFirstPage != null )
            {
                bgFirstPage.Dispose();
                bgFirstPage = null;
            }
		}

		/// <summary>
		/// Replaces both lists without disposing the old entries.
		/// </summary>
		public static void CreateImageList()
		{
			images = new ArrayList();
			filenames = new ArrayList();
		}		
		#endregion

		/// <summary>
		/// Cleared when Initialize fails to load the font or default thumbnail; DrawButton then
		/// draws nothing.
		/// </summary>
		bool initialized = true;
        
		public EmDrawArea()
		{
			CurrentItems = new ArrayList();
		}
		
		public void Dispose()
		{
		    Dispose( true );
            GC.SuppressFinalize(this);  
		}

		/// <summary>
		/// Releases only per-instance resources. The static image cache is left alone because other
		/// instances may still use it.
		/// </summary>
		public virtual void Dispose(bool disposing)
		{
			if(disposing)
			{
				CurrentItems.Clear();
				if(CanvasImage != null)
				{
					CanvasImage.Dispose();
				}
				if(bgBrush != null)
				{
					bgBrush.Dispose();
				}
				if(playbackRectBrush != null)
				{
					playbackRectBrush.Dispose();
				}
				if(bitmapFont != null)
				{
                    bitmapFont.Dispose();							
				}
                ClearChapterTextList();
			}
		}
		
		public virtual void Initialize(EmDocument doc)
		{
			document = doc;
			CreateCanvas();
			// The document's colors are ARGB integers, converted with Color.FromArgb.
			bgBrush = new SolidBrush( Color.FromArgb( document.DefaultBackgroundColor ) );
			// Alpha 45 of 255 gives a faint white wash over each playback button area.
			playbackRectBrush = new SolidBrush(Color.FromArgb(45, Color.WhiteSmoke));
			chapterTexts = new ArrayList();
            chapterTextKeys = new ArrayList();			

			try
			{
				// Loading the default thumbnail here fills the cache early, so a missing file is
				// reported at initialization.
				bitmapFont = new EmBitmapFont(document.FontFile, EmTextAttribute.CharacterWidth, EmTextAttribute.CharacterHeight);		
				LoadImage(document.DefaultThumbnail);
			}
			catch(Exception e)
			{
				string trace = e.Message + e.StackTrace;				
				trace += " -- DrawArea Initialization Failed";
				EmMainWindow.WriteTrace(trace);
				document.ShowMessage("DrawAreaInitFailed", MessageBoxIcon.Error, MessageBoxButtons.OK);                
                initialized = false;
			}		
		}
		
		public void CreateCanvas()
		{
			if(CanvasImage != null)
			{
				CanvasImage.Dispose();
			}
            // The canvas size follows the document's ScreenSize, so document must be set before
            // this call.
            CanvasImage = new Bitmap(document.ScreenSize.Width, document.ScreenSize.Height, System.Drawing.Imaging.PixelFormat.Format32bppArgb);
		}
		
		protected virtual void BeginDraw()
		{
			// Every draw starts from the solid background color and an empty hit list; EndDraw
			// must follow to release the Graphics.
			graphics = Graphics.FromImage(CanvasImage);
			graphics.FillRectangle(bgBrush,0,0,CanvasImage.Size.Width ,CanvasImage.Size.Height);
			CurrentItems.Clear();
		}
		
		protected virtual void EndDraw()
		{						
			graphics.Dispose();
		}		

		/// <summary>
		/// Ids 1 to ChapterButtons.Count are chapter buttons and higher ids are navigation buttons.
		/// For example, with 6 chapter buttons id 7 is the first navigation button.
		/// </summary>
		protected void DrawButton(int objectId, DrawMode drawMode, bool playbackbuttonRectOn)
		{	
			if(initialized == false) return; //OBMINUS
			if(objectId > document.ChapterButtons.Count){ //OBMINUS
				DrawNavigationButton(objectId, drawMode);		
				return;
			}
			DrawPlaybackButton(objectId, drawMode, playbackbuttonRectOn);			
		}
		
		protected void DrawNavigationButton(int objectId, DrawMode drawMode)
		{                        
			try
			{			                              
				bool bMakeColorTransparent = true;
				EmNavigationButton navButton = (EmNavigationButton)document.GetButton(objectId);			
				Rectangle drawRect = new Rectangle(
							#region [Set Parameters]
							navButton.Position.X, 
							navButton.Position.Y, 
							navButton.GetSize().Width, 
							navButton.GetSize().Height );
								
				// The hit rectangle is recorded before drawing, so the button stays selectable
				// even when a later drawing step fails.
				CurrentItems.Add(new SelectionInfo(
							drawRect, 
							objectId, 
							SelectionType.Button	));

				Bitmap image=null;
				string filename = navButton.ImageFile;
				#region [Page JUMP current]
				// The button for the current page shows the PageJumpCurrentFile image instead of
				// its own image.
				if(objectId == document.GetPageCurrentButtonID())
				{
					filename = document.PageJumpCurrentFile;
				}
				image = LoadImage(filename);
				#endregion

				// MPEGボタンが描かれるべき箇所の下地に、初期背景イメージを描く。
				// tga画像の時だけ白色を透明にしない。
				if( filename.ToLower().EndsWith("tga") == true )
				{
					bMakeColorTransparent = false;
					// The source rectangle is clipped to the smaller of the image and the button,
					// and the same rectangle is used for source and destination. The background
					// under the button is therefore copied at the same screen position.
					Rectangle srcRect = new Rectangle(
						drawRect.X,
						drawRect.Y,
						Math.Min( image.Width, drawRect.Width ),
						Math.Min( image.Height, drawRect.Height ) );
					graphics.DrawImage(
						Get1stPageBackGround(),
						srcRect,
						srcRect,
						GraphicsUnit.Pixel );
				}

				// The source rectangle has the button's size and origin (0,0), so the image is
				// drawn unscaled and cropped to the button.
				DrawTransparentImage(
					image,
					navButton.Transparency, 
					drawRect, 
					new Rectangle(0, 0, drawRect.Width, drawRect.Height),//full image
					bMakeColorTransparent,
					false,
					0,
					0 );
				#endregion
				
				#region [frame]
				int col, trans;								

				// Normal mode adds nothing. The other modes draw either the highlight image or a
				// frame in the selection or execution color.
				if (drawMode != DrawMode.Normal)
				{
					if(navButton.UseHLImage)
					{
						DrawHighlightImage(navButton, drawMode);
					}
					else
					{
						col=0;
						trans=0;
						if(drawMode==DrawMode.Highlight)
						{
							col = document.SelectionColor;
							trans = document.SelectionTransparency100;
						}
						else
						{
							col = document.ExecutionColor;
							trans = document.ExecutionTransparency100;
						}
                        DrawFrame(drawRect, trans, document.NavBtnFrameThickness, Color.FromArgb(col));
					}
				}
				#endregion

			}
			catch(Exception e)
			{
				EmMainWindow.WriteTrace(e.Message + e.StackTrace + " Draw Navigation Button");
			}
		}

		protected void DrawTransparentImage(
			Image					image,
			int						transparency, 
			Rectangle				destRect, 
			Rectangle				srcRect,
			bool					makeWhiteTransparent,
			bool					replaceColor,
			int						oldColor,
			int						newColor)
		{		
			#region [image attribute]			
			ImageAttributes attr = new ImageAttributes();
			// Transparency is a 0 to 100 percent value that scales alpha. For example,
			// transparency 30 multiplies every pixel's alpha by 0.7.
			float opacity = ((float)(100-transparency))/100;
			float[][] matrixItems ={                                                                                                
									new float[] {1, 0, 0, 0, 0},
									new float[] {0, 1, 0, 0, 0},
									new float[] {0, 0, 1, 0, 0},
									new float[] {0, 0, 0, opacity, 0},
									new float[] {0, 0, 0, 0, 1}};
			ColorMatrix colorMatrix = new ColorMatrix(matrixItems);
			attr.SetColorMatrix(colorMatrix,ColorMatrixFlag.Default, ColorAdjustType.Bitmap);
			if(makeWhiteTransparent)
			{
				// Only exact white is keyed out, because the low and high keys are the same color.
				attr.SetColorKey(Color.White, Color.White, ColorAdjustType.Bitmap);                
			}
			if(replaceColor)
			{
				// Exactly one color, oldColor, is remapped to newColor, and only for bitmaps.
				ColorMap[] colorMap = new ColorMap[1];
				colorMap[0] = new ColorMap();
				colorMap[0].OldColor = Color.FromArgb(oldColor);
				colorMap[0].NewColor = Color.FromArgb(newColor);
				attr.SetRemapTable(colorMap, ColorAdjustType.Bitmap);
			}

			graphics.DrawImage(						
				image, 
				destRect,
				srcRect.X,
				srcRect.Y,
				srcRect.Width,
				srcRect.Height,
				GraphicsUnit.Pixel,
				attr);
			attr.Dispose();
			#endregion			
		}
		
		/// <summary>
		/// Layers are drawn bottom to top: playback area, thumbnail and its frame, text box,
		/// highlight image, highlight frame, chapter number, and chapter text. The button hit entry
		/// is recorded first, so the thumbnail and text entries added later take priority in
		/// GetSelectedItem.
		/// </summary>
		protected void DrawPlaybackButton(int objectId, DrawMode drawMode, bool playbackbuttonRectOn)
		{
			EmChapterButton chapterButton = (EmChapterButton)document.GetButton(objectId);
			
			CurrentItems.Add(new SelectionInfo(
								chapterButton.PlaybackButtonRectangle(), 
								objectId, 
								SelectionType.Button));

			//playback button
			if(playbackbuttonRectOn)
			{
				graphics.DrawRectangle(
					Pens.DimGray,					
					chapterButton.PlaybackButtonRectangle());
				graphics.FillRectangle(playbackRectBrush, chapterButton.PlaybackButtonRectangle());			
			}
			
			//thumbnail
			if(EmChapterButton.ThumbnailAttribute.Visible)
			{
				DrawThumbnail(chapterButton);				
				if(EmChapterButton.ThumbnailAttribute.FrameThickness > 0)
				{
					Rectangle thumbFrameRect = new Rectangle(chapterButton.ThumbnailPosition, EmChapterButton.ThumbnailAttribute.ThumbnailSize);					
					DrawFrame(thumbFrameRect, EmChapterButton.ThumbnailAttribute.FrameTransparency,
						EmChapterButton.ThumbnailAttribute.FrameThickness, Color.FromArgb(EmChapterButton.ThumbnailAttribute.FrameColor));					
				}
			}
						
			//image
			if(EmChapterButton.TextAttribute.Visible && EmChapterButton.TextAttribute.TextboxVisible)
			{
				DrawTextbox(chapterButton);				
			}
			
			//highlight contents
			if (drawMode != DrawMode.Normal && EmChapterButton.ChapterButtonAttribute.HLImageVisible)
				DrawHighlightImage(chapterButton, drawMode);			
			// The frame is drawn only for Highlight and Execution; Normal leaves it out even when
			// HLFrameVisible is set.
			if(EmChapterButton.ChapterButtonAttribute.HLFrameVisible)
			{
				if(drawMode==DrawMode.Highlight)
					DrawFrame(
						chapterButton.PlaybackButtonRectangle(), 
						document.SelectionTransparency100,
						EmChapterButton.ChapterButtonAttribute.HLFrameThickness,
						Color.FromArgb(document.SelectionColor));
				else if (drawMode==DrawMode.Execution)
					DrawFrame(
						chapterButton.PlaybackButtonRectangle(), 
						document.ExecutionTransparency100, 
						EmChapterButton.ChapterButtonAttribute.HLFrameThickness,
						Color.FromArgb(document.ExecutionColor));
			}			
			
			if(EmChapterButton.ThumbnailAttribute.Visible && EmChapterButton.ChapterButtonAttribute.ChapterNumberVisible)
			{
				int color = 0x0;
				int bcolor = 0x0;

				this.GetTextColor(drawMode, ref color, ref bcolor);
				string str = chapterButton.ObjectID.ToString();
				// Pads to two digits. For example, id 7 becomes "07" and id 12 stays "12", drawn
				// as one row of two characters over the thumbnail.
				if(chapterButton.ObjectID < 10) str = "0" + str;
				DrawText( str,
					chapterButton.ThumbnailPosition, 1, 2,
					Color.FromArgb(color),
					Color.FromArgb(bcolor));
			}
			
			if(EmChapterButton.TextAttribute.Visible)
			{
				DrawChapterText(chapterButton, drawMode);
			}
		}

		protected void DrawThumbnail(EmChapterButton chapterButton)
		{	
			try
			{
				// Every chapter button uses the document's single default thumbnail, scaled to
				// ThumbnailSize.
				Bitmap image = LoadImage(document.DefaultThumbnail);
				Rectangle drawRect = new Rectangle(chapterButton.ThumbnailPosition,
					EmChapterButton.ThumbnailAttribute.ThumbnailSize);
			
				graphics.DrawImage(image, drawRect);	
				CurrentItems.Add(new SelectionInfo(
					drawRect, 
					chapterButton.ObjectID,
					SelectionType.Thumbnail	));
			}
			catch(Exception e)
			{
				EmMainWindow.WriteTrace(e.Message + e.StackTrace + "  Draw Thumbnail");
			}
		}
		
		/// <summary>
		/// Colors are chosen by draw mode. For any mode other than Normal, Highlight or Execution,
		/// both ref values keep what the caller passed.
		/// </summary>
		protected void GetTextColor(DrawMode drawMode, ref int textColor, ref int textBorderColor)
		{
			switch(drawMode)
			{
				default:
					break;
				case DrawMode.Normal:
					textColor = EmChapterButton.TextAttribute.InitialColor;
					textBorderColor = EmChapterButton.TextAttribute.InitialBorderColor;
					break;
				case DrawMode.Highlight:
					textColor = EmChapterButton.TextAttribute.SelectionColor;
					textBorderColor = EmChapterButton.TextAttribute.SelectionBorderColor;
					break;
				case DrawMode.Execution:
					textColor = EmChapterButton.TextAttribute.ExecutionColor;
					textBorderColor = EmChapterButton.TextAttribute.ExecutionBorderColor;
					break;
			}
		}
		
		protected void DrawHighlightImage(EmChapterButton chapterButton, DrawMode drawMode)
		{
			try
			{
				Rectangle drawRect = chapterButton.PlaybackButtonRectangle();
				Bitmap image = LoadImage(EmChapterButton.ChapterButtonAttribute.HLImageFile);			
				Rectangle srcRect = new Rectangle(0, 0, image.Width, image.Height);
			
				#region [set srcRect] 
				//Rect attribute
				switch(EmChapterButton.ChapterButtonAttribute.HLImageLayout)
				{
					case ImageLayout.TopLeft:
						// TopLeft crops the image's top-left region at the button size; Fit scales
						// the whole image into the button.
						srcRect = new Rectangle(0, 0, drawRect.Width, drawRect.Height);
						break;
					case ImageLayout.Center:
						// Center takes the middle of the image. For example, a 200x100 image on a
						// 120x40 button gives the source rectangle (40,30,120,40).
						srcRect = new Rectangle(
							image.Width/2 - drawRect.Width/2,
							image.Height/2 - drawRect.Height/2,
							drawRect.Width, drawRect.Height);
						break;
					case ImageLayout.Fit:
						srcRect = new Rectangle(0, 0, image.Width, image.Height);
						break;
				} 
				#endregion
			
				#region [Draw the image]
				int trans=0;
				int col=0;
				if(drawMode == DrawMode.Highlight)
				{
					trans = document.SelectionTransparency100;
					col = document.SelectionColor;				
				}
				else
				{
					trans = document.ExecutionTransparency100;
					col = document.ExecutionColor;
				}
				// White is keyed out and black pixels are recolored to the selection or execution
				// color, so one black-and-white image serves both modes.
				DrawTransparentImage(image, trans, drawRect, srcRect, true, true, Color.Black.ToArgb(), col);
				#endregion
			}
			catch(Exception e)
			{
				EmMainWindow.WriteTrace(e.Message + e.StackTrace + "  DrawHighlightImage");
			}
		}
		
		protected void DrawHighlightImage(EmNavigationButton button, DrawMode drawMode)
		{
			try
			{
				Rectangle buttonRect = new Rectangle(button.Position.X, button.Position.Y, button.GetSize().Width, button.GetSize().Height);
				Bitmap image = LoadImage(button.HLImageFile);			
				
				#region [draw the image]
				int trans=0;
				int col=0;
				if(drawMode == DrawMode.Highlight)
				{
					trans = document.SelectionTransparency100;
					col = document.SelectionColor;				
				}
				else
				{
					trans = document.ExecutionTransparency100;
					col = document.ExecutionColor;
				}
				// The whole highlight image is scaled into the navigation button's rectangle; no
				// layout option applies.
				DrawTransparentImage(image, trans, buttonRect, new Rectangle(0, 0, image.Width, image.Height), true, true, Color.Black.ToArgb(), col);
				#endregion
			}
			catch(Exception e)
			{
				EmMainWindow.WriteTrace(e.Message + e.StackTrace + "  DrawHighlightImage");
			}
		}
		
		protected Rectangle GetTextBoxRect(EmChapterButton chapterButton)
		{
			// Grows the text area by the offset on every side. For example, text at (100,50), size
			// 200x40 and offset (4,3) give (96,47,208,46).
			Point position = new Point(
				chapterButton.TextPosition.X - EmChapterButton.TextAttribute.TextboxOffset.X,
				chapterButton.TextPosition.Y - EmChapterButton.TextAttribute.TextboxOffset.Y);
			int w = EmChapterButton.TextAttribute.TextSize.Width + 2 * EmChapterButton.TextAttribute.TextboxOffset.X;
			int h = EmChapterButton.TextAttribute.TextSize.Height + 2 * EmChapterButton.TextAttribute.TextboxOffset.Y;
			return new Rectangle(position.X, position.Y, w, h);
		}

		protected void DrawTextbox(EmChapterButton chapterButton)
		{
            try
            {
                Bitmap image = LoadImage(EmChapterButton.TextAttribute.TextboxBkImageFile);
                Rectangle drawRect = GetTextBoxRect(chapterButton);
                Rectangle srcRect = new Rectangle(0, 0, image.Width, image.Height);

                #region [set srcRect]
                //Rect attribute
                switch (EmChapterButton.TextAttribute.TextboxAlignment)
                {
                    case ImageLayout.TopLeft:
                        srcRect = new Rectangle(0, 0, drawRect.Width, drawRect.Height);
                        break;
                    case ImageLayout.Center:
                        srcRect = new Rectangle(
                            image.Width / 2 - drawRect.Width / 2,
                            image.Height / 2 - drawRect.Height / 2,
                            drawRect.Width, drawRect.Height);
                        break;
                    case ImageLayout.Fit:
                        srcRect = new Rectangle(0, 0, image.Width, image.Height);
                        break;
                }
                #endregion

                // The text box image is alpha-scaled and white-keyed but never recolored.
                DrawTransparentImage(
                    image,
                    EmChapterButton.TextAttribute.TextboxTransparency,
                    drawRect,
                    srcRect,
                    true,
                    false,
                    0,
                    0);
            }
            catch (Exception e)			
            {
                EmMainWindow.WriteTrace(e.Message + e.StackTrace + " DrawTextBox");
            }
		}

		protected virtual string GetChapterText(int objectId)
		{
			string strText = "";
			// Chapter texts are stored page after page, and objectId is 1-based. For example, on
			// page 2 with 6 buttons, objectId 3 reads index 2*6+3 = 15.
			int index = document.CurrentPage*document.ChapterButtons.Count;

			if(document.ChapterText.Count > 0 && index + objectId < document.ChapterText.Count )
			{			
				strText = (string)document.ChapterText[index + objectId];					
				// An empty stored text or an index beyond the list falls back to
				// DefaultChapterText.
				if(strText == "")
					strText = (string)document.DefaultChapterText;				
			}
			else
			{
				strText = (string)document.DefaultChapterText;
			}
			return strText;
		}

		protected void DrawChapterText(EmChapterButton chapterButton, DrawMode drawMode)
		{	
			try
			{
				// Text is rendered fresh when the requested mode differs from the cached one.
				// Otherwise the bitmap built by CreateChapterTextList for this id is reused, which
				// requires that list to have been built.
				if(drawMode != chapterTextDrawMode)
				{
					string chapterText = GetChapterText(chapterButton.ObjectID);
					if( (!EmChapterButton.ThumbnailAttribute.Visible)
						&& (EmChapterButton.ChapterButtonAttribute.ChapterNumberVisible) )
					{
						// When thumbnails are hidden, the number is prefixed to the text instead,
						// e.g. id 3 gives "03:" plus the chapter text.
						string num = chapterButton.ObjectID.ToString() + ":";
						if(chapterButton.ObjectID < 10) num = "0" + num;
						chapterText = num + chapterText;
					}
					int textColor=0;
					int textBorderColor=0;
					GetTextColor(drawMode, ref textColor, ref textBorderColor);
					CurrentItems.Add(new SelectionInfo(new Rectangle(chapterButton.TextPosition, EmChapterButton.TextAttribute.TextSize),
						chapterButton.ObjectID, SelectionType.Text));
					DrawText(chapterText, chapterButton.TextPosition,
						EmChapterButton.TextAttribute.Rows, EmChapterButton.TextAttribute.CharsInRow,
						Color.FromArgb(textColor), Color.FromArgb(textBorderColor));
				}
				else
				{
					Bitmap textBitmap = (Bitmap)chapterTexts[chapterTextKeys.IndexOf(chapterButton.ObjectID)];
					DrawText(textBitmap, chapterButton.TextPosition);
					CurrentItems.Add(new SelectionInfo(new Rectangle(chapterButton.TextPosition, EmChapterButton.TextAttribute.TextSize),
						chapterButton.ObjectID, SelectionType.Text));
				}
			}
			catch(Exception e)
			{
				EmMainWindow.WriteTrace(e.Message + e.StackTrace +  " DrawChapterText");	
			}
		}

		protected void DrawFrame(Rectangle rect, int transparency, int thickness, Color color)
		{
			// Maps transparency percent to alpha. For example, 20 gives (100-20)/100*255 = 204.
			int alpha = (int)((float)(100-transparency)/100*0xFF);
			Color penColor = Color.FromArgb( alpha, color );			
			Brush brush = new SolidBrush(penColor);
			Pen pen = new Pen(brush, thickness);
			// Insetting by half the pen width keeps the whole stroke inside rect. A 4-pixel pen on
			// (0,0,100,50) strokes (2,2,96,46), covering 0 to 100.
			float adjust = (float)thickness/2;
			graphics.DrawRectangle(pen, rect.X + adjust, rect.Y + adjust, rect.Width - (float)thickness, rect.Height - (float)thickness);

			brush.Dispose();
			pen.Dispose();
		}
		
		protected void DrawText(string text, Point pos, int rows, int cols, Color textColor, Color borderColor)
		{					
			// The bitmap is rendered per call and disposed right after; the Bitmap overload below
			// leaves disposal to the owner of the cached bitmaps.
			Bitmap textImage = bitmapFont.TextToBitmap(text, cols, rows, textColor, borderColor);
			graphics.DrawImage(textImage, pos);
			textImage.Dispose();
		}

		protected virtual void DrawText(Bitmap textBitmap, Point pos)
		{
			graphics.DrawImage(textBitmap, pos);
		}

		/// <summary>
		/// chapterTextに存在するチャプタ文字列からbitmapを作成し、chapterTextsに格納する
		/// </summary>
		public void CreateChapterTextList(DrawMode drawMode)
		{			
			// Old bitmaps are disposed first. When text is not visible, the lists stay empty and
			// chapterTextDrawMode keeps its previous value.
			ClearChapterTextList();
			if(EmChapterButton.TextAttribute.Visible)
			{
				chapterTextDrawMode = drawMode;				
				// Keys are the same 1-based button ids that DrawChapterText later looks up.
				for(int i = 1; i <= document.ChapterButtons.Count; ++i)
				{
					string chapterText = GetChapterText(i);
					if( (!EmChapterButton.ThumbnailAttribute.Visible)
						&& (EmChapterButton.ChapterButtonAttribute.ChapterNumberVisible) )
					{
						string num = i.ToString() + ":";
						if(i < 10) num = "0" + num;
						chapterText = num + chapterText;
					}
					int textColor=0;
					int textBorderColor=0;
					GetTextColor(drawMode, ref textColor, ref textBorderColor);
					Bitmap textImage = bitmapFont.TextToBitmap(chapterText, 
						EmChapterButton.TextAttribute.CharsInRow, 
						EmChapterButton.TextAttribute.Rows,
						Color.FromArgb(textColor),
						Color.FromArgb(textBorderColor));
					
					chapterTextKeys.Add(i);
					chapterTexts.Add(textImage);
				}
			}
		}

		public virtual void ClearChapterTextList()
		{
			foreach(Bitmap bmp in chapterTexts)
			{
				bmp.Dispose();
			}
			chapterTexts.Clear();
			chapterTextKeys.Clear();
		}
		
		#region [BackGround]
		protected virtual void DrawBackGround()
		{
			DrawBackGround(graphics, document.CurrentPage);
		}

		/// <summary>
		/// 指定した背景イメージグラフィックスオブジェクトに指定した画像を描く。
		/// </summary>
		/// <param name="g">背景描画場所を指定したグラフィックスオブジェクト</param>
		/// <param name="pageNo">背景画像のページ番号</param>
		protected void DrawBackGround( Graphics g, int pageNo )
		{
			try
			{
				// PageIndex maps a page to a background entry. When the mapped index is past the
				// list, nothing is drawn and the fill color shows.
				if (document.PageIndex[pageNo] < document.BackgroundImages.Count )
				{
					EmBackgroundAttribute background = (EmBackgroundAttribute)document.BackgroundImages[document.PageIndex[pageNo]];
					Bitmap image = LoadImage(background.ImageFile);

					switch (background.Layout)
					{
						// TopLeft draws at natural size from the origin, Center centers at natural
						// size, and Fit stretches to the canvas.
						case ImageLayout.TopLeft:
							g.DrawImage(image,			//image,
							0,							//x-coord,
							0,							//y-coord,
							image.Width,				//width-of-rectangle,
							image.Height);				//height-of-rectangle
							break;
						case ImageLayout.Center:
							g.DrawImage(image,			//image,
							CanvasImage.Width	/ 2 - image.Width / 2,	//x-coord,
							CanvasImage.Height  / 2 - image.Height/ 2,	//y-coord,
							image.Width,				//width-of-rectangle,
							image.Height);				//height-of-rectangle
							break;
						case ImageLayout.Fit:
							g.DrawImage(image,			//image,
								0,							//x-coord,
								0,							//y-coord,
								CanvasImage.Width,				//width-of-rectangle,
								CanvasImage.Height);				//height-of-rectangle
							break;
						default:
							break;
					}
				}
			}
			catch(Exception e)
			{
				EmMainWindow.WriteTrace(e.Message + e.StackTrace + " DrawBackGround");
			}
		}

        /// <summary>
        /// 背景イメージの1ページ目のイメージを編集画面の下地とするために使用する。
        /// </summary>
        /// <returns>編集画面の下地として使用するイメージ</returns>
        protected Image Get1stPageBackGround()
        {
            // Built once and shared by all instances, using the size of the canvas present at that
            // first call and the page-0 background over the default color.
            if( bgFirstPage == null )
            {
                bgFirstPage = new Bitmap( CanvasImage.Width, CanvasImage.Height, System.Drawing.Imaging.PixelFormat.Format32bppArgb );
				Graphics grp = Graphics.FromImage( bgFirstPage );
				using( SolidBrush fillBrush = new SolidBrush( Color.FromArgb( document.DefaultBackgroundColor ) ) )
					grp.FillRectangle( fillBrush, 0, 0, bgFirstPage.Width, bgFirstPage.Height );

                DrawBackGround( grp, 0 );
                grp.Dispose();
            }
            return bgFirstPage;
        }
		#endregion
		
		/// <summary>
		/// Newest entries are checked first. mustBeButton true returns only Button entries; false
		/// returns only thumbnail or text entries.
		/// </summary>
		public SelectionInfo GetSelectedItem(Point point, bool mustBeButton)
		{
			for(int index = CurrentItems.Count-1; index >= 0; --index)
			{                
				SelectionInfo info = (SelectionInfo)CurrentItems[index];
				if(info.Rect.Contains(point))
				{
					if(mustBeButton)
					{
						if(info.Type == SelectionType.Button)
						{
							return info;
						}
					}
					else 
					{
						if(info.Type != SelectionType.Button) 
						{
							return info;                        
						}
					}
				}
			}
			
			// No match yields a Background entry with InvalidObjectID and an empty rectangle.
			return new SelectionInfo(new Rectangle(0, 0, 0, 0), SelectionInfo.InvalidObjectID, SelectionType.Background);
		}        
	}	
	#region [EmDitestClass]
	/// <summary>
	/// Renders the page and saves it as a 48x48 bitmap file.
	/// </summary>
	public class EmDigest : EmDrawArea
	{
		private readonly int width = 48;
		private readonly int height = 48;

		public EmDigest(EmDocument doc)
		{
			Initialize(doc);
		}

		public override void Dispose(bool disposing)
		{
			if(disposing)
			{
				// ClearChapterTextList empties the lists, so the second call made by the base
				// Dispose finds nothing left to dispose.
				ClearChapterTextList();
			}
			base.Dispose(disposing);
		}

		#region [OBMINUS]
		public override void Draw()
		{
			BeginDraw();
			DrawBackGround();
			
			// Chapter ids 1..N are drawn first, then navigation ids N+1..N+M, all in Normal mode
			// with the playback wash on.
			for(int i = 1; i <= document.ChapterButtons.Count; ++i )
			{                                            
				DrawButton(i, DrawMode.Normal, true);
			}	
			for(int i = document.ChapterButtons.Count +1; i <= document.ChapterButtons.Count + document.NavigationButtons.Count; ++i )
			{
				DrawButton(i, DrawMode.Normal,true);
			}			
			EndDraw();			
		}
		#endregion

		#region [OBPLUS]
		public void Save(string filename)
		{
			try
			{
				// Building the Normal-mode text cache first makes DrawChapterText reuse those
				// bitmaps during Draw.
				CreateChapterTextList(DrawMode.Normal);
				Draw();
				// GetThumbnailImage requires an abort callback; ThumbnailCallback returning false
				// never aborts.
				Image.GetThumbnailImageAbort dele = new Image.GetThumbnailImageAbort(ThumbnailCallback);
				using(Image image = CanvasImage.GetThumbnailImage(width, height, dele, new System.IntPtr()))
					image.Save(filename, ImageFormat.Bmp);
			}
			catch(Exception e)
			{
				EmMainWindow.WriteTrace(e.Message + e.StackTrace + "  Digest Save" + filename);
			}
		}

		public bool ThumbnailCallback() 
		{ 
			return false; 
		} 
		#endregion
		
		#region [OBPLUS]
		/// <summary>
		/// The digest always uses page 0's background, whatever the current page is.
		/// </summary>
		protected override void DrawBackGround()
		{
			DrawBackGround(graphics, 0);
		}
		#endregion
	}
	#endregion	  

	#region [EmBackgroundAttribute]
	/// <summary>
	/// One background entry: the image path and the layout that DrawBackGround applies.
	/// </summary>
	public class EmBackgroundAttribute
	{
		public string ImageFile;
		public ImageLayout Layout;
	}
	#endregion

    #region [SafeZone]
    /// <summary>
    /// Safe Zoneの情報
    /// </summary>
    public struct SafeZone
    {
        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="left">Left</param>
        /// <param name="top">Top</param>
        /// <param name="right">Right</param>
        /// <param name="bottom">Bottom</param>
        public SafeZone( int left, int top, int right, int bottom )
        {
            // A C# struct constructor must assign every field, so all four margins are set.
            this.dxLeft   = left;
            this.dyTop    = top;
            this.dxRight  = right;
            this.dyBottom = bottom;
        }

        /// <summary>Left</summary>
        public int dxLeft;
        /// <summary>Top</summary>
        public int dyTop;
        /// <summary>Right</summary>
        public int dxRight;
        /// <summary>Bottom</summary>
        public int dyBottom;
    }
    #endregion
}
