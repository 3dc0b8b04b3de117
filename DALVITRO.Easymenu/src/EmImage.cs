/*
 * Loads, saves and edits bitmaps through static helpers. Load picks a decoder by file extension:
 * JPG and BMP go through GDI+, and TGA goes through the nested loader, which reads the header,
 * decodes raw or run-length pixels into an RGBA array and copies them bottom-up into a new Bitmap.
 * LoadFont builds on Load; the other helpers save, resize, threshold, test, recolour and outline
 * images.
 */
using System;
using System.IO;
using System.Drawing;
using System.Drawing.Imaging;
using System.Drawing.Drawing2D;

namespace DALVITRO.Easymenu
{
	/// <summary>
	/// Summary description for EmImage.
	/// </summary>
	public class EmImage
	{
		/// <summary>
		/// LoadTGA fills these fields one read at a time in file order; the struct layout is not
		/// used for reading.
		/// </summary>
		private struct TGAHeader
		{
			public byte     idlength;
			public byte     colourmaptype;
			public byte     datatypecode;
			public ushort   colourmaporigin;
			public ushort   colourmaplength;
			public byte     colourmapdepth;
			public ushort   x_origin;
			public ushort   y_origin;
			public ushort   width;
			public ushort   height;
			public byte     bitsperpixel;
			public byte     imagedescriptor;
		}

		private struct RGBAColor
		{
			public byte r,g,b,a;
		}

		private class TGALoader
		{
			/// <summary>
			/// Converts one stored pixel at p. With 4 or 3 bytes the order is B, G, R, then alpha,
			/// which is 0 for 3 bytes. With 2 bytes the pixel is packed 1-5-5-5: each 5-bit channel
			/// is shifted into the top of a byte, so 31 becomes 248, and alpha is 0 or 128.
			/// </summary>
			private unsafe static void MergeBytes( RGBAColor* pixel, byte* p, int bytes )
			{
				if( bytes == 4 )
				{
					pixel->r = *(p+2);
					pixel->g = *(p+1);
					pixel->b = *(p+0);
					pixel->a = *(p+3);
				}
				else if( bytes == 3 )
				{
					pixel->r = *(p+2);
					pixel->g = *(p+1);
					pixel->b = *(p+0);
					pixel->a = 0;
				}
				else if( bytes == 2 )
				{
					pixel->r = (byte)( ((*(p+1) & 0x7C)<<1) );
					pixel->g = (byte)( ((*(p+1) & 0x03)<<6) | ((*(p+0) & 0xE0)>>2) );
					pixel->b = (byte)( ((*(p+0) & 0x1F)<<3) );
					pixel->a = (byte)( (*(p+1) & 0x80) );
				}
			}

			/// <summary>
			/// Returns null for unsupported data types, colour-map types or depths, and when the
			/// file ends before all pixels are read. The finally block closes the reader and
			/// stream; setting them to null before early returns stops a second close.
			/// </summary>
			public unsafe static Bitmap LoadTGA( string fileName )
			{
				int i,j;

				FileStream s = new FileStream( fileName, FileMode.Open );
				BinaryReader bs = new BinaryReader( s );
				try {
				TGAHeader header;

				// Load header
				header.idlength			= bs.ReadByte();
				header.colourmaptype	= bs.ReadByte();
				header.datatypecode		= bs.ReadByte();
				header.colourmaporigin	= bs.ReadUInt16();
				header.colourmaplength	= bs.ReadUInt16();
				header.colourmapdepth	= bs.ReadByte();
				header.x_origin			= bs.ReadUInt16();
				header.y_origin			= bs.ReadUInt16();
				header.width			= bs.ReadUInt16();
				header.height			= bs.ReadUInt16();
				header.bitsperpixel		= bs.ReadByte();
				header.imagedescriptor	= bs.ReadByte();

				// Image data
				RGBAColor[] pPixels = new RGBAColor[header.width*header.height];

				if( pPixels.Equals( null ) )
				{
					bs.Close();						bs=null;
					s.Close();						s=null;
					return null; 
				}

				for( i=0; i<(header.width*header.height); i++ )
				{
					pPixels[i].r = 0;
					pPixels[i].g = 0;
					pPixels[i].b = 0;
					pPixels[i].a = 0;
				}

				// Is this type we can handle?
				if( header.datatypecode!=2 && header.datatypecode!=10 )
				{
					pPixels = null;
					bs.Close();							bs=null;
					s.Close();							s=null;
					return null;
				}

				// Check color map type
				if( header.colourmaptype!=0 && header.colourmaptype!=1 )
				{
					pPixels = null;
					bs.Close();							bs=null;
					s.Close();							s=null;
					return null;
				}

				// Which format?
				if( header.bitsperpixel!=16 && header.bitsperpixel!=24 && header.bitsperpixel!=32 )
				{
					pPixels = null;
					bs.Close();							bs=null;
					s.Close();							s=null;
					return null;
				}

				// Skip TGA header
				int skip = 0;
				skip += header.idlength;						// Skip TARGA image comment
				// The colour-map size is entries times whole bytes per entry, and zero when there
				// is no map; for example, 256 entries of depth 24 skip 768 bytes.
				skip += header.colourmaptype * header.colourmaplength * ((header.colourmapdepth + 7) / 8);	// Skip color map
				s.Seek( skip, SeekOrigin.Current );

				// Get pixels
				int count = 0;
				// Holds the largest single read: a run-length packet header plus a 4-byte pixel.
				byte[] p = new byte[5];
				int bytes = header.bitsperpixel / 8;

				while( count<(header.width*header.height) )
				{
					if( header.datatypecode==2 )
					{
						if( bs.Read(p,0,bytes) != bytes )
						{
							p = null;
							pPixels = null;
							bs.Close();					bs=null;
							s.Close();					s=null;
							return null;
						}

						fixed( RGBAColor* pPixel = &pPixels[count] )
						fixed( byte* pData = &p[0] )
						{
							MergeBytes( pPixel, pData, bytes );
						}
						count ++;
					}
					else if( header.datatypecode==10 )
					{
						if( bs.Read(p,0,bytes+1)!=(bytes+1) )
						{
							p = null;
							pPixels = null;
							bs.Close();					bs=null;
							s.Close();					s=null;
							return null;
						}

						// The low 7 bits give the packet's count minus one: the pixel just read is
						// written, then j more follow, so header 0x83 yields 4 pixels. If the high
						// bit is set, that one pixel is repeated; if it is clear, the j further
						// pixels are each read from the file.
						j = (p[0] & 0x7f);
						fixed( RGBAColor* pPixel = &pPixels[count] )
						fixed( byte* pData = &p[1] )
						{
							MergeBytes( pPixel, pData, bytes );
						}
						count ++;

						if( (p[0] & 0x80) != 0 )
						{
							for( i=0; i<j; i++ )
							{
								fixed( RGBAColor* pPixel = &pPixels[count] )
								fixed( byte* pData = &p[1] )
								{
									MergeBytes( pPixel, pData, bytes );
								}
								count ++;
							}
						}
						else
						{	
							for( i=0; i<j; i++ )
							{
								if( bs.Read( p,0,bytes )!=bytes )
								{
									p = null;
									pPixels = null;
									bs.Close();			bs=null;
									s.Close();			s=null;
									return null;
								}
							
								fixed( RGBAColor* pPixel = &pPixels[count] )
								fixed( byte* pData = &p[0] )
								{
									MergeBytes( pPixel, pData, bytes );
								}
								count ++;
							}
						}
					}
				}

				p = null;
				bs.Close();									bs=null;
				s.Close();									s=null;

				// Revert Y
				i = (int)(header.width*header.height);

				int w,h;

				switch( header.bitsperpixel )
				{
					// 16-bit and 24-bit images drop alpha; only 32-bit images keep it.
					case 16:
					case 24:
					{
						Bitmap bmp = new Bitmap( header.width, header.height, PixelFormat.Format24bppRgb );

						for( h=0; h<header.height; h++ )
						{
							i -= header.width;
							for( w=0; w<header.width; w++ )
							{
								bmp.SetPixel(w, h, Color.FromArgb( pPixels[i].r, pPixels[i].g, pPixels[i].b ) );
								i ++;
							}
							i -= header.width;
						}

						pPixels = null;
						return bmp;
					}

					case 32:
					{
						Bitmap bmp = new Bitmap( header.width, header.height, PixelFormat.Format32bppArgb );

						for( h=0; h<header.height; h++ )
						{
							i -= header.width;
							for( w=0; w<header.width; w++ )
							{
								bmp.SetPixel( w, h, Color.FromArgb( pPixels[i].a, pPixels[i].r, pPixels[i].g, pPixels[i].b) );
								i ++;
							}
							i -= header.width;
						}
						pPixels = null;
						return bmp;
					}
				}
				return null;
				} finally {
					if( bs != null ) bs.Close();
					if( s != null ) s.Close();
				}
			}
		}

		private EmImage()
		{
		}

		/// <summary>
		/// Matches the extension case-insensitively on the last letters only, so .jpeg files and
		/// other types return null.
		/// </summary>
		public static Bitmap Load( string fileName )
		{
			if( fileName.ToUpper().EndsWith( "JPG" ) || fileName.ToUpper().EndsWith( "BMP" ) )
			{
				return (Bitmap)Image.FromFile(fileName);
			}
			else if( fileName.ToUpper().EndsWith( "TGA" ) )
			{
				return TGALoader.LoadTGA( fileName );
			}
			else return null;
		}

		/// <summary>
		/// Only BMP files are accepted, and pure white pixels become transparent after loading.
		/// </summary>
		public static Bitmap LoadFont(string fileName)
		{
			if (fileName.ToUpper().EndsWith("BMP") )
			{
				Bitmap bmp = Load(fileName);
				bmp.MakeTransparent( Color.White );
				return bmp;
			}
			else return null;
		}

		// quality: <0, 100>
		public static bool Save( Bitmap bmp, string fileName, int quality )
		{
			// Other extensions return false without writing anything, and BMP ignores quality.
			if( fileName.ToUpper().EndsWith( "JPG" ) )
			{
				if( quality < 0 || quality > 100 )
					return false;

				int i;
				ImageCodecInfo myImageCodecInfo;
				ImageCodecInfo[] encoders = ImageCodecInfo.GetImageEncoders();
			
				myImageCodecInfo = encoders[0];
				for(i=0; i<encoders.Length; ++i)
				{
					if(encoders[i].MimeType == "image/jpeg")
					{
						myImageCodecInfo = encoders[i];
						break;
					}
				}
				// i reaches the array length only if no JPEG encoder was found.
				if( i == encoders.Length )
					return false;

				Encoder myEncoder2 = Encoder.Quality;
				EncoderParameters myEncoderParameters;
				myEncoderParameters = new EncoderParameters( 1 );
				EncoderParameter myEncoderParameter2;
				myEncoderParameter2 = new EncoderParameter( myEncoder2, (long)quality );
				myEncoderParameters.Param[0] = myEncoderParameter2;
				bmp.Save( fileName, myImageCodecInfo, myEncoderParameters);
				return true;
			}
			else if( fileName.ToUpper().EndsWith( "BMP" ) )
			{
				bmp.Save(fileName, ImageFormat.Bmp );
				return true;
			}
			return false;
		}

		/// <summary>
		/// Returns a new 24-bit bitmap with the source either stretched or fitted and centred on
		/// fillColor. It disposes originalImage, so callers must not use it afterwards.
		/// </summary>
		public static Bitmap ResizeImage( Bitmap originalImage, int nWidth, int nHeight, Color fillColor, bool bMaintainAspectRatio )
		{
			Bitmap bmp = new Bitmap( nWidth, nHeight, PixelFormat.Format24bppRgb );
			Graphics g = Graphics.FromImage( bmp );
			if( bMaintainAspectRatio )
			{
				int newWidth, newHeight;

				Brush b = new SolidBrush( fillColor );
				g.FillRectangle( b, 0, 0, nWidth, nHeight );
				b.Dispose();

				newWidth = nWidth;
				// Fits to width first, then to height if the result is too tall. A 400x200 source
				// in 100x100 becomes 100x50 at (0,25); a 200x400 source first gives height 200, so
				// it becomes 50x100 at (25,0).
				newHeight = (int)(((float)nWidth / (float)originalImage.Width) * originalImage.Height);
				if( newHeight > nHeight)
				{
					newWidth = (int)(((float)nHeight / newHeight ) * newWidth);
					newHeight = nHeight;
				}

				g.DrawImage( originalImage, (nWidth / 2) - (newWidth / 2), (nHeight / 2) - (newHeight / 2), newWidth, newHeight );
			}
			else
				g.DrawImage( originalImage, 0, 0, nWidth, nHeight );
			g.Dispose();
			originalImage.Dispose();
			return bmp;
		}

		/// <summary>
		/// Thresholds the average of R, G and B in place: below 128 becomes opaque black and
		/// anything else becomes transparent white, so (100,150,200), which averages 150, turns
		/// transparent.
		/// </summary>
		public static void MakeBitmapBlackAndWhite ( ref Bitmap bmp )
		{
			for ( int y=0; y<bmp.Height; y++ )
			{
				for ( int x=0; x<bmp.Width; x++ )
				{
					Color c = bmp.GetPixel( x, y );
					int luminance = ( c.R + c.G + c.B ) / 3;
					
					if ( luminance < 128 )
					{
						bmp.SetPixel( x, y, Color.FromArgb( 255, Color.Black ) );
					}
					else
					{
						bmp.SetPixel( x, y, Color.FromArgb( 0, Color.White ) );	 
					}
				}
			}
		}

		/// <summary>
		/// Compares R, G and B only, ignoring alpha, and stops at the first mismatch.
		/// </summary>
		public static bool IsImageFilledwith ( Bitmap bmp, Color color )
		{
			for ( int y=0; y<bmp.Height; y++ )
			{
				for ( int x=0; x<bmp.Width; x++ )
				{
					Color c = bmp.GetPixel( x, y );
					if ( c.R != color.R || c.G != color.G || c.B != color.B )
						return false;
				}
			}
			return true;
		}

		/// <summary>
		/// Draws bitmap at (0,0) onto graphics with oldColor pixels shown as newColor; the bitmap
		/// itself is left unchanged.
		/// </summary>
		public static void ReplaceColor( Color oldColor, Color newColor, Graphics graphics, Bitmap bitmap )
		{
			ImageAttributes imageAttributes = new ImageAttributes();
			ColorMap[] colorMap = new ColorMap[1];
			colorMap[0] = new ColorMap();
			colorMap[0].OldColor = oldColor;
			colorMap[0].NewColor = newColor;
			imageAttributes.SetRemapTable( colorMap, ColorAdjustType.Bitmap );
			graphics.DrawImage( bitmap, new Rectangle( 0, 0, bitmap.Width, bitmap.Height ), 0, 0, bitmap.Width, bitmap.Height, GraphicsUnit.Pixel, imageAttributes );
			imageAttributes.Dispose();
		}

		/// <summary>
		/// The pen strokes centred on its path, so the rectangle is shifted by half the thickness.
		/// With X 10 and thickness 4, an external border's stroke covers 6 to 10 and an internal
		/// one covers 10 to 14.
		/// </summary>
		public static void DrawBorder ( Graphics g, int nX, int nY, int nWidth, int nHeight, Color BorderColor, int nBorderThickness, DashStyle BorderStyle, bool bExternalBorder )
		{
			Pen BorderPen = new Pen( BorderColor, nBorderThickness );
			BorderPen.DashStyle = BorderStyle;

			if ( bExternalBorder == true )
			{
				g.DrawRectangle( BorderPen, ( nX - nBorderThickness ) + nBorderThickness / 2, ( nY - nBorderThickness ) + nBorderThickness / 2, nWidth + nBorderThickness, nHeight + nBorderThickness );
			}
			else
				g.DrawRectangle( BorderPen, nX + nBorderThickness / 2, nY + nBorderThickness / 2, nWidth - nBorderThickness, nHeight - nBorderThickness );
			BorderPen.Dispose();
		}
	}
}
