/*
 * Draws the navigation links between the document's chapter and navigation buttons as green routed
 * lines with arrowheads. DrawConnections runs four steps in a fixed order. GetConnectionsInfo
 * reads each button's four neighbours into g_OriginalConnections, then RecalculateConnectionsRoute
 * runs, then DrawConnectionsRoute paints g_Connections and g_InitiallyOverlappingConnections, and
 * finally all three lists are emptied. Every paint therefore rebuilds the links from the
 * document's current buttons. Overlapping links are drawn as short stubs, each with an IDLabel box
 * naming the button at the far end.
 */
using System;
using System.Drawing;
using System.Collections;


namespace DALVITRO.Easymenu
{
	/// <summary>
	/// Summary description for SequnceDisplay.
	/// </summary>
	public partial class EmSequnceDisplay : IDisposable
	{
		#region Attributes

		private enum SEARCH_PREFERENCES {FORWARD_ONLY, BACKWARD_ONLY, NONE};

		/// <summary>
		/// An integer pixel point. It is a struct, so a value read back out of an ArrayList is an
		/// unboxed copy, and changing it leaves the stored route point as it was.
		/// </summary>
		private struct Point2D
		{
			public int x, y;
		}

		/// <summary>
		/// A segment between two points. The helpers below treat every segment as axis-aligned,
		/// either horizontal or vertical.
		/// </summary>
		private struct Line2D
		{
			public Point2D P1, P2;
		}

		/// <summary>
		/// The side of a button that a link leaves from. It also gives the direction an arrowhead
		/// tip points in DrawArrowToPoint.
		/// </summary>
		private enum ConnectionDirection {Up, Down, Left, Right};

		private struct RouteStructure
		{
			public ArrayList Pts;
		}

		/// <summary>
		/// One link between two button edges. Route.Pts holds its polyline as boxed Point2D values,
		/// and the two direction fields give the edge side at Pts[0] and at the last point.
		/// </summary>
		private class Connection: IDisposable
		{
			public ConnectionDirection SrcConnectionDir;
			public ConnectionDirection DstConnectionDir;
			public bool bInitiallyOverlapping;
			/// <summary>
			/// When true for an entry in g_InitiallyOverlappingConnections, DrawConnectionsRoute
			/// draws the whole polyline with arrows at both ends instead of the two labelled stubs.
			/// </summary>
			public bool bDrawWithStraightLine;
			public RouteStructure Route;

			/// <summary>
			/// As filled by GetConnectionsInfo, this holds the display ID of the neighbour the link
			/// leads to.
			/// </summary>
			public string dstObjectId;
			/// <summary>
			/// Holds the gathering button's own display ID only when the neighbour links straight
			/// back, and is empty for a one-way link. The drawing code treats a non-empty value as
			/// "two-way".
			/// </summary>
			public string srcObjectId;
			/// <summary>
			/// True when AddConnectionToOriginalList reversed the endpoints, so that Pts[0] lies at
			/// the neighbour rather than at the button that owns the link.
			/// </summary>
			public bool swappedSrcDst;

			public Connection()
			{
				this.SrcConnectionDir = ConnectionDirection.Up;
				this.DstConnectionDir = ConnectionDirection.Down;
				this.bInitiallyOverlapping = false;
				this.bDrawWithStraightLine = false;
				// Route is a struct field, so this assigns Pts on the connection's own copy of the
				// struct.
				this.Route.Pts = new ArrayList(0);
				this.dstObjectId="";
				this.srcObjectId="";
				this.swappedSrcDst=false;
			}

			/// <summary>
			/// Builds a new Connection with the same directions, flags and IDs. Because Point2D is
			/// a struct, each point added to the new list is its own boxed value.
			/// </summary>
			public Connection Clone()
			{
				Connection newConn = new Connection();
				newConn.SrcConnectionDir = this.SrcConnectionDir;
				newConn.DstConnectionDir = this.DstConnectionDir;
				newConn.bInitiallyOverlapping = this.bInitiallyOverlapping;
				newConn.bDrawWithStraightLine = this.bDrawWithStraightLine;
				for (int e = 0; e < this.Route.Pts.Count; e++)
				{
					Point2D pt = (Point2D) this.Route.Pts[e];
					newConn.Route.Pts.Add(pt);
				}
				newConn.dstObjectId = (string)this.dstObjectId.Clone();
				newConn.srcObjectId = (string)this.srcObjectId.Clone();
				newConn.swappedSrcDst=this.swappedSrcDst;
				return newConn;
			}
			public void Dispose()
			{
				Route.Pts.Clear();
			}
		};

		//Connections
		private ArrayList g_OriginalConnections;
		/// <summary>
		/// Connections that DrawConnectionsRoute draws as full polylines. Each needs at least one
		/// point, since Pts[0] is read unconditionally.
		/// </summary>
		private ArrayList g_Connections;
		/// <summary>
		/// Connections that DrawConnectionsRoute draws either as labelled stubs or, with
		/// bDrawWithStraightLine, as full polylines.
		/// </summary>
		private ArrayList g_InitiallyOverlappingConnections;

		/// <summary>
		/// The greatest perpendicular gap, in pixels, at which two parallel segments still count as
		/// overlapping in IsOverlapping.
		/// </summary>
		private const int MinLineSeparationDistance = 8;
		/// <summary>
		/// Length of the straight stub that leaves each button edge before the route turns. For
		/// example, an Up link from (140,200) gets its second point at (140,188).
		/// </summary>
		private const int StarterLineLength = 12;

		private const int MaxProcessingLoopsCount = 1000;

		/// <summary>
		/// These match IDLabel's 28x12 box, so the label offsets in DrawConnectionsRoute put a box
		/// right beside a stub's loose end.
		/// </summary>
		private const int FontWidth = 28;
		private const int FontHeight = 12;

		IDLabel idLabel;
		EmDocument EmDoc;


		/// <summary>
		/// Draws a small translucent box with a short bold text string at a given top-left corner.
		/// </summary>
		private class IDLabel : IDisposable
		{
			const int boxWidth = 28;
			const int boxHeight = 12;

			System.Drawing.Font drawFont;
			System.Drawing.SolidBrush drawBrush;
			System.Drawing.SolidBrush fillBrush;
			System.Drawing.Pen penBorder;
			System.Drawing.StringFormat drawFormat;

			public IDLabel()
			{
				//Set the Initial Display Mode
				drawFont = new System.Drawing.Font("Arial", 10, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
				drawBrush = new System.Drawing.SolidBrush(System.Drawing.Color.Black);
				// Alpha 150 of 255, so the route line stays partly visible under a label.
				fillBrush = new System.Drawing.SolidBrush(System.Drawing.Color.FromArgb(150, 100, 255, 100));
				penBorder = new System.Drawing.Pen(drawBrush, 1.0f);
				drawFormat = new System.Drawing.StringFormat();
				drawFormat.FormatFlags = System.Drawing.StringFormatFlags.NoWrap;
			}

			/// <summary>
			/// The text is drawn from the same top-left corner as the box, and NoWrap keeps it on
			/// one line even if it is wider than 28 pixels.
			/// </summary>
			public void Draw(System.Drawing.Graphics g, int x, int y, string label)
			{
				
				//Draw rectangle
				g.FillRectangle(fillBrush, x, y, boxWidth, boxHeight);

				//Draw text into it
				g.DrawString(label, drawFont, drawBrush, x, y, drawFormat);
			}

			public void Dispose()
			{
				Dispose(true);
				GC.SuppressFinalize(this);
			}

			protected void Dispose(bool disposing)
			{
				if(disposing)
				{
					drawFont.Dispose();
					drawBrush.Dispose();
					fillBrush.Dispose();
					penBorder.Dispose();
					drawFormat.Dispose();
				}
			}
		}


		Color RouteColor;
		Pen RouteColorPen;
		Brush RouteColorBrush;

		#endregion

		#region Interface
				
		//-----------------------------------------------------------------
		public EmSequnceDisplay(EmDocument EmDocumentRef)
		{
			EmDoc			= EmDocumentRef;

			g_OriginalConnections = new ArrayList(0);
			g_Connections = new ArrayList(0);
			g_InitiallyOverlappingConnections = new ArrayList(0);

			// One colour is shared by the 2-pixel line pen and the arrowhead fill brush.
			RouteColor		= Color.FromArgb(0, 255, 0);
			RouteColorPen	= new Pen(RouteColor, 2);
			RouteColorBrush = new SolidBrush(RouteColor);
			idLabel         = new IDLabel();
		}
		//-----------------------------------------------------------------
		public void Dispose()
		{
			Dispose(true);
			GC.SuppressFinalize(this);
		}
		//-----------------------------------------------------------------
		public virtual void Dispose(bool disposing)
		{
			if(disposing)
			{
				g_OriginalConnections.Clear();
				g_Connections.Clear();
				g_InitiallyOverlappingConnections.Clear();
				RouteColorPen.Dispose();
				RouteColorBrush.Dispose();
				idLabel.Dispose();
			}
		}
		//-----------------------------------------------------------------
		public void DrawConnections(Graphics g)
		{
			// The order matters. Routes must be gathered and recalculated before drawing, because
			// DrawConnectionsRoute only reads the lists and computes nothing.
			GetConnectionsInfo();
			RecalculateConnectionsRoute();
			
			DrawConnectionsRoute(g);

			// Emptying the lists after each draw means the next call starts with no connections
			// left over, so AddConnectionToOriginalList's duplicate check only sees links from
			// this pass.
			g_OriginalConnections.Clear();
			g_Connections.Clear();
			g_InitiallyOverlappingConnections.Clear();
		}
		//-----------------------------------------------------------------
		void DrawConnectionsRoute(Graphics g)
		{
			// Each connection is a polyline drawn one segment at a time, with an arrowhead at each
			// end.
			for (int i=0; i<g_Connections.Count; i++)
			{
				Connection Conn = (Connection)g_Connections[i];
				
				// The arrow direction is flipped so the tip points into the button. For example, a
				// source leaving Up from a button's top edge gets a Down-pointing arrowhead there.
				Point2D p1 = (Point2D)Conn.Route.Pts[0];
				
				//Draw the arrow at the start
				DrawArrowToPoint(g, p1.x, p1.y, GetOppositeDirection(Conn.SrcConnectionDir), 5);

				for (int r=1; r<Conn.Route.Pts.Count; r++)
				{
					Point2D p2 = (Point2D)Conn.Route.Pts[r];
					
					g.DrawLine(RouteColorPen, p1.x, p1.y, p2.x, p2.y);
					p1=p2;
				}

				//Draw the arrow at the end
				DrawArrowToPoint(g, p1.x, p1.y, GetOppositeDirection(Conn.DstConnectionDir), 5);
			}

			//Draw Parallel Connections .
			for (int i=0; i<g_InitiallyOverlappingConnections.Count; i++)
			{
				Connection Conn = (Connection)g_InitiallyOverlappingConnections[i];
				Point2D p1, p2;

				// This draws the full route exactly as in the loop above.
				if (Conn.bDrawWithStraightLine)
				{
					p1 = (Point2D)Conn.Route.Pts[0];
					DrawArrowToPoint(g, p1.x, p1.y, GetOppositeDirection(Conn.SrcConnectionDir), 5);
					for (int r=1; r<Conn.Route.Pts.Count; r++)
					{
						p2 = (Point2D)Conn.Route.Pts[r];
						
						g.DrawLine(RouteColorPen, p1.x, p1.y, p2.x, p2.y);
						p1=p2;
					}
					DrawArrowToPoint(g, p1.x, p1.y, GetOppositeDirection(Conn.DstConnectionDir), 5);
				}
				else if (Conn.Route.Pts.Count > 1)
				{
					//Starter line at the source side
					p1 = (Point2D)Conn.Route.Pts[0];
					// Only the first and last segments, the starter stubs, are drawn here. The
					// middle of the route is left out and the far button is shown by a label
					// instead. Count > 1 guarantees that index 1 and index Count-2 exist.
					p2 = (Point2D)Conn.Route.Pts[1];
					// A non-empty srcObjectId marks a two-way link, per GetConnectionsInfo.
					bool bHasSrcId = (Conn.srcObjectId != "");

					// Pts[0] is the owning button's end unless swapped. In both orientations the
					// owning button's stub is always drawn, and the neighbour's stub is drawn only
					// for a two-way link.
					if (!Conn.swappedSrcDst || bHasSrcId)
						g.DrawLine(RouteColorPen, p1.x, p1.y, p2.x, p2.y);

					// The arrow at the edge point always points into the button. For a one-way
					// link the owning button's stub gets an outward arrow at its loose end, and a
					// two-way stub gets arrows both ways.
					if (Conn.swappedSrcDst)
					{
						DrawArrowToPoint(g, p1.x, p1.y, GetOppositeDirection(Conn.SrcConnectionDir), 5);
						if (bHasSrcId)
							DrawArrowToPoint(g, p2.x, p2.y, Conn.SrcConnectionDir, 5);
					}
					else
					{
						DrawArrowToPoint(g, p2.x, p2.y, Conn.SrcConnectionDir, 5);
						if (bHasSrcId)
							DrawArrowToPoint(g, p1.x, p1.y, GetOppositeDirection(Conn.SrcConnectionDir), 5);
					}

					//Place the label beside the loose end
					if (IsHorizontal(p1, p2))
					{
						// p2 is a local copy, so this shift moves only the label, not the route.
						// In a horizontal stub from (100,50) to (88,50), the box is raised by 6 to
						// centre it on the line and pushed left by 28 because the end lies to the
						// left, giving a corner of (60,44).
						p2.y -= 6;
						if (p2.x < p1.x) p2.x -= FontWidth;
					}
					else
					{
						// A vertical stub centres the 28-pixel box by moving it 14 left. If the
						// loose end lies above the edge point, the box is also raised its full
						// 12-pixel height so it sits above the stub.
						p2.x -= FontWidth / 2;
						if (p2.y < p1.y) p2.y -= FontHeight;
					}

					// The owning button's stub is labelled with the neighbour's ID, and the
					// neighbour's stub gets a label only when the link is two-way.
					if (Conn.swappedSrcDst)
					{
						if (bHasSrcId)
							idLabel.Draw(g, p2.x, p2.y, Conn.srcObjectId);
					}
					else
					{
						idLabel.Draw(g, p2.x, p2.y, Conn.dstObjectId);
					}

					//Starter line at the destination side
					p1 = (Point2D)Conn.Route.Pts[Conn.Route.Pts.Count - 1];
					// The same rules are mirrored for the last two points, with the roles of the
					// swapped and unswapped cases reversed.
					p2 = (Point2D)Conn.Route.Pts[Conn.Route.Pts.Count - 2];

					if (Conn.swappedSrcDst || bHasSrcId)
						g.DrawLine(RouteColorPen, p1.x, p1.y, p2.x, p2.y);

					if (Conn.swappedSrcDst)
					{
						DrawArrowToPoint(g, p2.x, p2.y, Conn.DstConnectionDir, 5);
						if (bHasSrcId)
							DrawArrowToPoint(g, p1.x, p1.y, GetOppositeDirection(Conn.DstConnectionDir), 5);
					}
					else
					{
						DrawArrowToPoint(g, p1.x, p1.y, GetOppositeDirection(Conn.DstConnectionDir), 5);
						if (bHasSrcId)
							DrawArrowToPoint(g, p2.x, p2.y, Conn.DstConnectionDir, 5);
					}

					//Place the label beside the loose end
					if (IsHorizontal(p1, p2))
					{
						p2.y -= 6;
						if (p2.x < p1.x) p2.x -= FontWidth;
					}
					else
					{
						p2.x -= FontWidth / 2;
						if (p2.y < p1.y) p2.y -= FontHeight;
					}

					// When swapped, this end belongs to the owning button, so it shows the
					// neighbour's ID. Otherwise it is the neighbour's end and shows an ID only for
					// a two-way link.
					if (Conn.swappedSrcDst)
					{
						idLabel.Draw(g, p2.x, p2.y, Conn.dstObjectId);
					}
					else if (bHasSrcId)
					{
						idLabel.Draw(g, p2.x, p2.y, Conn.srcObjectId);
					}
				}
			}
		}
		//-----------------------------------------------------------------
		void DrawArrowToPoint(Graphics g, int px, int py, ConnectionDirection connectionDir, int pixelSize)
		{
			// This fills a triangle whose tip is at (px,py) and whose base lies pixelSize back,
			// opposite the tip. For example, Up at (100,50) with size 5 gives (100,50), (95,55)
			// and (105,55). Any other enum value draws nothing.
			Point[] drawPts = new Point[3];

			switch (connectionDir)
			{
				case ConnectionDirection.Up:
					drawPts[0].X = px;
					drawPts[0].Y = py;
					drawPts[1].X = px - pixelSize;
					drawPts[1].Y = py + pixelSize;
					drawPts[2].X = px + pixelSize;
					drawPts[2].Y = py + pixelSize;
					g.FillPolygon(RouteColorBrush, drawPts);
					break;

				case ConnectionDirection.Down:
					drawPts[0].X = px;
					drawPts[0].Y = py;
					drawPts[1].X = px - pixelSize;
					drawPts[1].Y = py - pixelSize;
					drawPts[2].X = px + pixelSize;
					drawPts[2].Y = py - pixelSize;
					g.FillPolygon(RouteColorBrush, drawPts);
					break;

				case ConnectionDirection.Left:
					drawPts[0].X = px;
					drawPts[0].Y = py;
					drawPts[1].X = px + pixelSize;
					drawPts[1].Y = py - pixelSize;
					drawPts[2].X = px + pixelSize;
					drawPts[2].Y = py + pixelSize;
					g.FillPolygon(RouteColorBrush, drawPts);
					break;

				case ConnectionDirection.Right:
					drawPts[0].X = px;
					drawPts[0].Y = py;
					drawPts[1].X = px - pixelSize;
					drawPts[1].Y = py - pixelSize;
					drawPts[2].X = px - pixelSize;
					drawPts[2].Y = py + pixelSize;
					g.FillPolygon(RouteColorBrush, drawPts);
					break;
			}
		}
		//-----------------------------------------------------------------
		
		#endregion
		#region Internal_Tools

		void GetConnectionsInfo()
		{
			/////////////// Gets the Initial Connections Information ///////////////
			int a;
			EmButton ChapterButton;
			EmButton TopButton, BottomButton, LeftButton, RightButton;
			string srcObjectId, dstObjectId;
			Point2D p1, p2;
			// Each chapter button adds up to four links, one per neighbour that is set and is not
			// the button itself. Two buttons that point at each other are gathered twice, and
			// AddConnectionToOriginalList keeps only one of the pair.
			for (a=0; a<EmDoc.ChapterButtons.Count; a++){
				ChapterButton = (EmButton)EmDoc.ChapterButtons[a];

					TopButton = ChapterButton.TopButton;
					if ((TopButton != null)&&(TopButton != ChapterButton)){
						// The neighbour's display ID is passed first and the owning button's ID
						// second. This order decides which Connection field each ends up in.
						srcObjectId = EmDoc.GetDisplayID(TopButton.ObjectID, SelectionType.Button);

						BottomButton = TopButton.BottomButton;
						// Only when the neighbour's opposite link points back here is the link
						// two-way, and only then does the button's own ID become non-empty.
						if ((BottomButton != null)&&(BottomButton == ChapterButton))
						{
							dstObjectId = EmDoc.GetDisplayID(ChapterButton.ObjectID, SelectionType.Button);
						}else{
							dstObjectId="";
						}

						// Anchors sit at the midpoint of the facing edges. The size comes from
						// GetSize() when ObjectID exceeds ChapterButtons.Count, and from
						// PlaybackButtonSize otherwise. The division applies to the chosen width
						// only, so a button at (100,200) with width 80 anchors at (140,200).
						p1.x = ChapterButton.Position.X + ( (ChapterButton.ObjectID>EmDoc.ChapterButtons.Count) ? ChapterButton.GetSize().Width : EmChapterButton.ChapterButtonAttribute.PlaybackButtonSize.Width) / 2;
						p1.y = ChapterButton.Position.Y;
					
						p2.x = TopButton.Position.X + ( (TopButton.ObjectID>EmDoc.ChapterButtons.Count) ? TopButton.GetSize().Width : EmChapterButton.ChapterButtonAttribute.PlaybackButtonSize.Width) / 2;
						// Up links end at the neighbour's bottom edge. With the neighbour at
						// (100,100) and size 80x40, that point is (140,140).
						p2.y = TopButton.Position.Y + ( (TopButton.ObjectID>EmDoc.ChapterButtons.Count) ? TopButton.GetSize().Height : EmChapterButton.ChapterButtonAttribute.PlaybackButtonSize.Height);

						AddConnectionToOriginalList(p1, ConnectionDirection.Up, p2, ConnectionDirection.Down, srcObjectId, dstObjectId);
					}

					BottomButton = ChapterButton.BottomButton;
					if ((BottomButton != null)&&(BottomButton != ChapterButton))
					{
						srcObjectId = EmDoc.GetDisplayID(BottomButton.ObjectID, SelectionType.Button);

						TopButton = BottomButton.TopButton;
						if ((TopButton != null)&&(TopButton == ChapterButton))
						{
							dstObjectId = EmDoc.GetDisplayID(ChapterButton.ObjectID, SelectionType.Button);
						}else{
							dstObjectId="";
						}

						p1.x = ChapterButton.Position.X + ( (ChapterButton.ObjectID>EmDoc.ChapterButtons.Count) ? ChapterButton.GetSize().Width : EmChapterButton.ChapterButtonAttribute.PlaybackButtonSize.Width) / 2;
						p1.y = ChapterButton.Position.Y + ( (ChapterButton.ObjectID>EmDoc.ChapterButtons.Count) ? ChapterButton.GetSize().Height : EmChapterButton.ChapterButtonAttribute.PlaybackButtonSize.Height);
					
						p2.x = BottomButton.Position.X + ( (BottomButton.ObjectID>EmDoc.ChapterButtons.Count) ? BottomButton.GetSize().Width : EmChapterButton.ChapterButtonAttribute.PlaybackButtonSize.Width) / 2;
						p2.y = BottomButton.Position.Y;
					
						AddConnectionToOriginalList(p1, ConnectionDirection.Down, p2, ConnectionDirection.Up, srcObjectId, dstObjectId);
					}

				LeftButton = ChapterButton.LeftButton;
				if ((LeftButton != null)&&(LeftButton != ChapterButton)){
					srcObjectId = EmDoc.GetDisplayID(LeftButton.ObjectID, SelectionType.Button);

					RightButton = LeftButton.RightButton;
					if ((RightButton != null)&&(RightButton == ChapterButton))
					{
						dstObjectId = EmDoc.GetDisplayID(ChapterButton.ObjectID, SelectionType.Button);

					}else{
						dstObjectId="";
					}

					p1.x = ChapterButton.Position.X;
					p1.y = ChapterButton.Position.Y + ( (ChapterButton.ObjectID>EmDoc.ChapterButtons.Count) ? ChapterButton.GetSize().Height : EmChapterButton.ChapterButtonAttribute.PlaybackButtonSize.Height) / 2;
					
					// Left links run from the middle of this button's left edge to the middle of
					// the neighbour's right edge.
					p2.x = LeftButton.Position.X + ((LeftButton.ObjectID>EmDoc.ChapterButtons.Count) ? LeftButton.GetSize().Width : EmChapterButton.ChapterButtonAttribute.PlaybackButtonSize.Width);
					p2.y = LeftButton.Position.Y + ( (LeftButton.ObjectID>EmDoc.ChapterButtons.Count) ? LeftButton.GetSize().Height : EmChapterButton.ChapterButtonAttribute.PlaybackButtonSize.Height) / 2;
					
					AddConnectionToOriginalList(p1, ConnectionDirection.Left, p2, ConnectionDirection.Right, srcObjectId, dstObjectId);
				}
				
				RightButton = ChapterButton.RightButton;
				if ((RightButton != null)&&(RightButton != ChapterButton))
				{
					srcObjectId = EmDoc.GetDisplayID(RightButton.ObjectID, SelectionType.Button);
					
					LeftButton = RightButton.LeftButton;
					if ((LeftButton != null)&&(LeftButton == ChapterButton))
					{
						dstObjectId = EmDoc.GetDisplayID(ChapterButton.ObjectID, SelectionType.Button);
					}else{
						dstObjectId="";
					}
					
					// Right links start at the middle of this button's right edge and end at the
					// middle of the neighbour's left edge.
					p1.x = ChapterButton.Position.X + ((ChapterButton.ObjectID>EmDoc.ChapterButtons.Count) ? (ChapterButton.GetSize().Width) : EmChapterButton.ChapterButtonAttribute.PlaybackButtonSize.Width);
					p1.y = ChapterButton.Position.Y + ( (ChapterButton.ObjectID>EmDoc.ChapterButtons.Count) ? ChapterButton.GetSize().Height : EmChapterButton.ChapterButtonAttribute.PlaybackButtonSize.Height) / 2;
				
					p2.x = RightButton.Position.X;
					p2.y = RightButton.Position.Y + ((RightButton.ObjectID>EmDoc.ChapterButtons.Count) ? RightButton.GetSize().Height : EmChapterButton.ChapterButtonAttribute.PlaybackButtonSize.Height) / 2;

					AddConnectionToOriginalList(p1, ConnectionDirection.Right, p2, ConnectionDirection.Left, srcObjectId, dstObjectId);
				}
			}

			int b;
			EmButton NavigationButton;
			EmButton TopNavigationButton, BottomNavigationButton, LeftNavigationButton, RightNavigationButton;

			// Navigation buttons repeat the chapter-button rules, and the same ObjectID test picks
			// their size.
			for (b=0; b<EmDoc.NavigationButtons.Count; b++)
			{
				NavigationButton = (EmButton)EmDoc.NavigationButtons[b];

				TopNavigationButton = NavigationButton.TopButton;
				if ((TopNavigationButton != null)&&(TopNavigationButton != NavigationButton))
				{
					srcObjectId = EmDoc.GetDisplayID(TopNavigationButton.ObjectID, SelectionType.Button);

					BottomNavigationButton = TopNavigationButton.BottomButton;
					if ((BottomNavigationButton != null)&&(BottomNavigationButton == NavigationButton))
					{
						dstObjectId = EmDoc.GetDisplayID(NavigationButton.ObjectID, SelectionType.Button);
					}else{
						dstObjectId="";
					}

					p1.x = NavigationButton.Position.X + ((NavigationButton.ObjectID>EmDoc.ChapterButtons.Count) ? NavigationButton.GetSize().Width : EmChapterButton.ChapterButtonAttribute.PlaybackButtonSize.Width) / 2;
					p1.y = NavigationButton.Position.Y;
					
					p2.x = TopNavigationButton.Position.X + ((TopNavigationButton.ObjectID>EmDoc.ChapterButtons.Count) ? TopNavigationButton.GetSize().Width : EmChapterButton.ChapterButtonAttribute.PlaybackButtonSize.Width) / 2;
					p2.y = TopNavigationButton.Position.Y + ((TopNavigationButton.ObjectID>EmDoc.ChapterButtons.Count) ? TopNavigationButton.GetSize().Height : EmChapterButton.ChapterButtonAttribute.PlaybackButtonSize.Height);
		
					AddConnectionToOriginalList(p1, ConnectionDirection.Up, p2, ConnectionDirection.Down, srcObjectId, dstObjectId);
				}

				BottomNavigationButton = NavigationButton.BottomButton;
				if ((BottomNavigationButton != null)&&(BottomNavigationButton != NavigationButton))
				{
					srcObjectId = EmDoc.GetDisplayID(BottomNavigationButton.ObjectID, SelectionType.Button);

					TopNavigationButton = BottomNavigationButton.TopButton;
					if ((TopNavigationButton != null)&&(TopNavigationButton == NavigationButton))
					{
						dstObjectId = EmDoc.GetDisplayID(NavigationButton.ObjectID, SelectionType.Button);
					}else{
						dstObjectId="";
					}

					p1.x = NavigationButton.Position.X + ((NavigationButton.ObjectID>EmDoc.ChapterButtons.Count ) ? NavigationButton.GetSize().Width : EmChapterButton.ChapterButtonAttribute.PlaybackButtonSize.Width) / 2;
					p1.y = NavigationButton.Position.Y + ((NavigationButton.ObjectID>EmDoc.ChapterButtons.Count ) ? NavigationButton.GetSize().Height : EmChapterButton.ChapterButtonAttribute.PlaybackButtonSize.Height);
				
					p2.x = BottomNavigationButton.Position.X + ((BottomNavigationButton.ObjectID>EmDoc.ChapterButtons.Count) ? BottomNavigationButton.GetSize().Width : EmChapterButton.ChapterButtonAttribute.PlaybackButtonSize.Width) / 2;
					p2.y = BottomNavigationButton.Position.Y;

					AddConnectionToOriginalList(p1, ConnectionDirection.Down, p2, ConnectionDirection.Up, srcObjectId, dstObjectId);
				}

				LeftNavigationButton = NavigationButton.LeftButton;
				if ((LeftNavigationButton != null)&&(LeftNavigationButton != NavigationButton))
				{
					srcObjectId = EmDoc.GetDisplayID(LeftNavigationButton.ObjectID, SelectionType.Button);

					RightNavigationButton = LeftNavigationButton.RightButton;
					if ((RightNavigationButton != null)&&(RightNavigationButton == NavigationButton))
					{
						dstObjectId = EmDoc.GetDisplayID(NavigationButton.ObjectID, SelectionType.Button);
					}else{
						dstObjectId="";
					}

					p1.x = NavigationButton.Position.X;
					p1.y = NavigationButton.Position.Y + ((NavigationButton.ObjectID>EmDoc.ChapterButtons.Count) ? NavigationButton.GetSize().Height : EmChapterButton.ChapterButtonAttribute.PlaybackButtonSize.Height) / 2;
					
					p2.x = LeftNavigationButton.Position.X + ((LeftNavigationButton.ObjectID>EmDoc.ChapterButtons.Count) ? LeftNavigationButton.GetSize().Width : EmChapterButton.ChapterButtonAttribute.PlaybackButtonSize.Width);
					p2.y = LeftNavigationButton.Position.Y + ((LeftNavigationButton.ObjectID>EmDoc.ChapterButtons.Count) ? LeftNavigationButton.GetSize().Height : EmChapterButton.ChapterButtonAttribute.PlaybackButtonSize.Height) / 2;

					AddConnectionToOriginalList(p1, ConnectionDirection.Left, p2, ConnectionDirection.Right, srcObjectId, dstObjectId);
				}
				
				RightNavigationButton = NavigationButton.RightButton;
				if ((RightNavigationButton != null)&&(RightNavigationButton != NavigationButton))
				{
					srcObjectId = EmDoc.GetDisplayID(RightNavigationButton.ObjectID, SelectionType.Button);

					LeftNavigationButton = RightNavigationButton.LeftButton;
					if ((LeftNavigationButton != null)&&(LeftNavigationButton == NavigationButton))
					{
						dstObjectId = EmDoc.GetDisplayID(NavigationButton.ObjectID, SelectionType.Button);
					}else{
						dstObjectId="";
					}
					
					p1.x = NavigationButton.Position.X + ((NavigationButton.ObjectID>EmDoc.ChapterButtons.Count) ? NavigationButton.GetSize().Width : EmChapterButton.ChapterButtonAttribute.PlaybackButtonSize.Width);
					p1.y = NavigationButton.Position.Y + ((NavigationButton.ObjectID>EmDoc.ChapterButtons.Count) ? NavigationButton.GetSize().Height : EmChapterButton.ChapterButtonAttribute.PlaybackButtonSize.Height) / 2;
					
					p2.x = RightNavigationButton.Position.X;
					p2.y = RightNavigationButton.Position.Y + ((RightNavigationButton.ObjectID>EmDoc.ChapterButtons.Count) ? RightNavigationButton.GetSize().Height : EmChapterButton.ChapterButtonAttribute.PlaybackButtonSize.Height) / 2;

					AddConnectionToOriginalList(p1, ConnectionDirection.Right, p2, ConnectionDirection.Left, srcObjectId, dstObjectId);
				}
			}
		}
		//-----------------------------------------------------------------
		void AddConnectionToOriginalList(Point2D sP,
										 ConnectionDirection sD,
										 Point2D dP,
										 ConnectionDirection dD,
										 string dstObjectId,
										 string srcObjectId)
		{
			//Add a couple of endpoints to a structure
			Connection Conn = new Connection();

			// The caller's third-from-last argument lands in Conn.dstObjectId and its last
			// argument in Conn.srcObjectId, so the neighbour's ID ends up in dstObjectId.
			Conn.dstObjectId = dstObjectId;
			Conn.srcObjectId = srcObjectId;

			//At first each line shouldnt overlap with another line
			Point2D tempSrcPoint, tempDstPoint;
			Point2D newsP, newdP;

			tempSrcPoint = sP;
			tempDstPoint = dP;

			newsP = tempSrcPoint;
			newdP = tempDstPoint;
			
			Conn.SrcConnectionDir = sD;
			// Each end gets a point StarterLineLength outward from its edge, in the direction that
			// edge faces. Together they form the stubs at both ends of the route.
			switch (sD)
			{
				case ConnectionDirection.Up:	newsP.y -= StarterLineLength;
								break;

				case ConnectionDirection.Left:	newsP.x -= StarterLineLength;
								break;

				case ConnectionDirection.Right:	newsP.x += StarterLineLength;
								break;

				case ConnectionDirection.Down:	newsP.y += StarterLineLength;
								break;
			}

			Conn.DstConnectionDir = dD;
			switch (dD)
			{
				case ConnectionDirection.Up:	newdP.y -= StarterLineLength;
								break;

				case ConnectionDirection.Left:	newdP.x -= StarterLineLength;
								break;

				case ConnectionDirection.Right:	newdP.x += StarterLineLength;
								break;

				case ConnectionDirection.Down:	newdP.y += StarterLineLength;
								break;
			}

			//Always maintain the connection From a Left-Upper Object to a Right-Lower Object
			bool bSwapped = false;
			// Endpoints are normalised so the route runs left-to-right when the link is mostly
			// horizontal, and top-to-bottom otherwise, with ties counting as vertical. For
			// example, src (200,50) and dst (100,60) give |dx| 100 > |dy| 10 with dst to the left,
			// so the ends are swapped.
			if  (Math.Abs(tempSrcPoint.x - tempDstPoint.x) > Math.Abs(tempSrcPoint.y - tempDstPoint.y))
			{
				if (tempDstPoint.x < tempSrcPoint.x)
				{
					bSwapped = true;
				}
			}
			else
			{
				if (tempDstPoint.y < tempSrcPoint.y)
				{
					bSwapped = true;
				}
			}

			if (bSwapped)
			{
				Conn.swappedSrcDst=true;
				Point2D p;

				p = tempSrcPoint;
				tempSrcPoint = tempDstPoint;
				tempDstPoint = p;

				p = newsP;
				newsP = newdP;
				newdP = p;

				ConnectionDirection dir = Conn.SrcConnectionDir;
				Conn.SrcConnectionDir = Conn.DstConnectionDir;
				Conn.DstConnectionDir = dir;
			}

			//Add four points to a connection structure
			Conn.Route.Pts.Add(tempSrcPoint);
			// The route is always four points here: the source edge, the source stub end, the
			// destination stub end and the destination edge.
			Conn.Route.Pts.Add(newsP);
			Conn.Route.Pts.Add(newdP);
			Conn.Route.Pts.Add(tempDstPoint);

			//Check if the connections are the two directional connection
			bool bExists = false;
			// Normalisation usually makes A's link to B and B's link back to A identical, so the
			// first test drops the second copy. The reversed test catches a pair whose normalised
			// forms still run in opposite orders. The ID strings of whichever copy came first are
			// the ones kept.
			for (int a=0; a<g_OriginalConnections.Count; a++)
			{
				Connection temp = (Connection)g_OriginalConnections[a];

				//if Connections are the same, its not added
				if ((Conn.SrcConnectionDir == temp.SrcConnectionDir)&&(Conn.DstConnectionDir == temp.DstConnectionDir)&&
					(IsEqual((Point2D)Conn.Route.Pts[0], (Point2D)temp.Route.Pts[0]))&&
					(IsEqual((Point2D)Conn.Route.Pts[1], (Point2D)temp.Route.Pts[1]))&&
					(IsEqual((Point2D)Conn.Route.Pts[2], (Point2D)temp.Route.Pts[2]))&&
					(IsEqual((Point2D)Conn.Route.Pts[3], (Point2D)temp.Route.Pts[3])))
				{
					bExists = true;
					break;
				}
				//if the connection is the same one in reversed direction, its not added either
				else if ((Conn.SrcConnectionDir == temp.DstConnectionDir)&&(Conn.DstConnectionDir == temp.SrcConnectionDir)&&
						(IsEqual((Point2D)Conn.Route.Pts[0], (Point2D)temp.Route.Pts[3]))&&
						(IsEqual((Point2D)Conn.Route.Pts[1], (Point2D)temp.Route.Pts[2]))&&
						(IsEqual((Point2D)Conn.Route.Pts[2], (Point2D)temp.Route.Pts[1]))&&
						(IsEqual((Point2D)Conn.Route.Pts[3], (Point2D)temp.Route.Pts[0])))
				{
					bExists = true;
					break;
				}
			}
			if (bExists == false) g_OriginalConnections.Add(Conn);
		}
		//-----------------------------------------------------------------
		ConnectionDirection GetOppositeDirection(ConnectionDirection connDir)
		{
			switch (connDir)
			{
				case ConnectionDirection.Up:	return ConnectionDirection.Down;
				case ConnectionDirection.Down:	return ConnectionDirection.Up;
				case ConnectionDirection.Left:	return ConnectionDirection.Right;
				case ConnectionDirection.Right:	return ConnectionDirection.Left;
			}
			// Reached only for a value outside the four named directions.
			return ConnectionDirection.Up;
		}
		//-----------------------------------------------------------------
		bool IsHorizontal(Line2D line)
		{
			if (line.P1.y == line.P2.y) return true;
			else return false;
		}
		//-----------------------------------------------------------------
		bool IsHorizontal(Point2D p1, Point2D p2)
		{
			if (p1.y == p2.y) return true;
			else return false;
		}
		//-----------------------------------------------------------------
		bool IsVertical(Line2D line)
		{
			if (line.P1.x == line.P2.x) return true;
			else return false;
		}
		//-----------------------------------------------------------------
		bool IsVertical(Point2D p1, Point2D p2)
		{
			if (p1.x == p2.x) return true;
			else return false;
		}
		//-----------------------------------------------------------------
		bool IsXLengthMajor(Line2D line)
		{
			// Equal x and y spans count as not X-major.
			if (Math.Abs(line.P1.x - line.P2.x) > Math.Abs(line.P1.y - line.P2.y)) return true;
			else return false;
		}
		//-----------------------------------------------------------------
		bool IsXLengthMajor(Point2D p1, Point2D p2)
		{
			if (Math.Abs(p1.x - p2.x) > Math.Abs(p1.y - p2.y)) return true;
			else return false;
		}
		//-----------------------------------------------------------------
		bool IsEqual(Point2D p1, Point2D p2)
		{
			if ((p1.x == p2.x)&&(p1.y == p2.y)) return true;
			else return false;
		}
		//-----------------------------------------------------------------
		int GetLineLength(Point2D p1, Point2D p2)
		{
			// Only the axis span is measured, so this is exact only for axis-aligned segments. A
			// zero-length or non-horizontal pair measures along y.
			if (IsHorizontal(p1, p2)) return Math.Abs(p1.x - p2.x);
			else return Math.Abs(p1.y - p2.y);
		}
		//-----------------------------------------------------------------
		int GetLineLength(Line2D line)
		{
			if (IsHorizontal(line)) return (int)Math.Abs(line.P1.x - line.P2.x);
			else return Math.Abs(line.P1.y - line.P2.y);
		}
		//-----------------------------------------------------------------
		int Distance(Point2D p1, Point2D p2)
		{
			int a = p1.x - p2.x;
			int b = p1.y - p2.y;
			// Euclidean distance truncated to an int. For example, (0,0) to (3,4) gives 5.
			return (int)Math.Sqrt(a * a + b * b);
		}
		//-----------------------------------------------------------------
		bool IsPerpendicular(Line2D l1, Line2D l2)
		{
			//if both are horizontal or both are vertical, it's not perpendicular
			if (IsHorizontal(l1) && IsHorizontal(l2) || IsVertical(l1) && IsVertical(l2)) return false;
			// Returns true for any pair that is not both horizontal or both vertical, including
			// mixed or diagonal segments.
			return true;
		}
		//-----------------------------------------------------------------
		bool IsOverlapping(Line2D line, Line2D fixedline, int nMinLineSeparationDistance)
		{
			//To find overlapping between two lines they should be parallel first
			int val1, val2, fixedval1, fixedval2;
			// Only same-orientation segments closer than MinLineSeparationDistance across their
			// axis are compared. A zero-length segment passes both the horizontal and vertical
			// tests.
			if (IsHorizontal(line) && IsHorizontal(fixedline) && Math.Abs(line.P1.y - fixedline.P1.y) < MinLineSeparationDistance)
			{
				val1 = line.P1.x;
				val2 = line.P2.x;
				fixedval1 = (fixedline.P1.x < fixedline.P2.x) ? fixedline.P1.x : fixedline.P2.x;
				fixedval2 = (fixedline.P1.x > fixedline.P2.x) ? fixedline.P1.x : fixedline.P2.x;
			}
			else if (IsVertical(line) && IsVertical(fixedline) && Math.Abs(line.P1.x - fixedline.P1.x) < MinLineSeparationDistance)
			{
				val1 = line.P1.y;
				val2 = line.P2.y;
				fixedval1 = (fixedline.P1.y < fixedline.P2.y) ? fixedline.P1.y : fixedline.P2.y;
				fixedval2 = (fixedline.P1.y > fixedline.P2.y) ? fixedline.P1.y : fixedline.P2.y;
			}
			else return false;

			// The fixed span is widened by the parameter, and it is an overlap unless the test
			// segment lies wholly past one padded end. For example, fixed x 100..150 with n = 8
			// becomes 92..158, so 160..170 does not overlap but 155..200 does.
			fixedval1 -= nMinLineSeparationDistance;
			fixedval2 += nMinLineSeparationDistance;
			if ((val1 < fixedval1)&&(val2 < fixedval1)||(val1 > fixedval2)&&(val2 > fixedval2)) return false;
			return true;
		}

		//-----------------------------------------------------------------
		bool IsOverlappingAnyLine(Line2D testLine, 
								  ref Line2D OverlappingLine,
								  int nMinLineSeparationDistance)
		{
			Line2D line;
			// Returns the first segment of any connection in g_Connections that overlaps testLine,
			// and leaves OverlappingLine unchanged when none does.
			for (int a=0; a<g_Connections.Count; a++)
			{
				Connection temp = (Connection)g_Connections[a];
				for (int r=0; r<temp.Route.Pts.Count-1; r++)
				{
					line.P1 = (Point2D)temp.Route.Pts[r];
					line.P2 = (Point2D)temp.Route.Pts[r+1];
					if (IsOverlapping(testLine, line, nMinLineSeparationDistance))
					{
						OverlappingLine = line;
						return true;
					}
				}
			}
			return false;
		}

		//-----------------------------------------------------------------
		void GetOverlapIntersectionPoints(Line2D line,
										  Line2D fixedline,
										  ref Point2D p1,
										  ref bool bp1Internal,
										  ref Point2D p2,
										  ref bool bp2Internal,
										  int nMinLineSeparationDistance)
		{
			int val1, val2, fixedval1, fixedval2;
			// A segment that is not horizontal is handled as vertical. The result is the part of
			// the test line inside the fixed span padded by n+1, so clipped ends stay clear of the
			// overlap distance used in IsOverlapping.
			if (IsHorizontal(line))
			{
				val1 = (line.P1.x < line.P2.x) ? line.P1.x : line.P2.x;
				val2 = (line.P1.x > line.P2.x) ? line.P1.x : line.P2.x;
				fixedval1 = (fixedline.P1.x < fixedline.P2.x) ? fixedline.P1.x : fixedline.P2.x;
				fixedval2 = (fixedline.P1.x > fixedline.P2.x) ? fixedline.P1.x : fixedline.P2.x;

				fixedval1 -= (nMinLineSeparationDistance + 1);
				fixedval2 += (nMinLineSeparationDistance + 1);

				p1.x = (val1 > fixedval1) ? val1 : fixedval1;
				p2.x = (val2 < fixedval2) ? val2 : fixedval2;
				p1.y = line.P1.y;
				p2.y = line.P1.y;
				// An internal flag is true when the test line's own end lies inside the padded
				// span. For example, a line x 120..200 against fixed 100..150 with n = 8 pads to
				// 91..159, giving p1 at 120 (internal) and p2 at 159 (not internal).
				bp1Internal = (val1 > fixedval1) ? true : false;
				bp2Internal = (val2 < fixedval2) ? true : false;
				return;
			}
			else
			{
				val1 = (line.P1.y < line.P2.y) ? line.P1.y : line.P2.y;
				val2 = (line.P1.y > line.P2.y) ? line.P1.y : line.P2.y;
				fixedval1 = (fixedline.P1.y < fixedline.P2.y) ? fixedline.P1.y : fixedline.P2.y;
				fixedval2 = (fixedline.P1.y > fixedline.P2.y) ? fixedline.P1.y : fixedline.P2.y;
				
				fixedval1 -= (nMinLineSeparationDistance + 1);
				fixedval2 += (nMinLineSeparationDistance + 1);

				p1.y = (val1 > fixedval1) ? val1 : fixedval1;
				p2.y = (val2 < fixedval2) ? val2 : fixedval2;
				p1.x = line.P1.x;
				p2.x = line.P1.x;
				bp1Internal = (val1 > fixedval1) ? true : false;
				bp2Internal = (val2 < fixedval2) ? true : false;
				return;
			}
		}
		//-----------------------------------------------------------------
		void RemoveUnnecessaryPoints()
		{
			//Remove all the same points
			for (int r=0; r<g_Connections.Count; r++)
			{
				Connection Conn = (Connection)g_Connections[r];
				// Consecutive identical points are removed, and i steps back so the new neighbour
				// pair is checked as well.
				for (int i=0; i<Conn.Route.Pts.Count - 1; i++)
				{
					if (IsEqual((Point2D)Conn.Route.Pts[i], (Point2D)Conn.Route.Pts[i+1]))
					{
						Conn.Route.Pts.RemoveAt(i+1);
						i--;
					}					
				}
			}

			//Remove lines that are parallel
			for (int r=0; r<g_Connections.Count; r++)
			{
				Connection Conn = (Connection)g_Connections[r];
				
				// Three points on one horizontal or vertical line lose their middle point. Because
				// the loop starts at 1 and stops before Count-3, the first and last points are
				// never used, and the stub ends at Pts[1] and Pts[Count-2] are never removed.
				for (int i=1; i<Conn.Route.Pts.Count - 3; i++)
				{
					Point2D p1 = (Point2D)Conn.Route.Pts[i];
					Point2D p2 = (Point2D)Conn.Route.Pts[i+1];
					Point2D p3 = (Point2D)Conn.Route.Pts[i+2];
					// If All points are on the same line.	
					if ((IsHorizontal(p1, p2)&&IsHorizontal(p2, p3)) || (IsVertical(p1,p2)&&IsVertical(p2,p3))){
					
						Conn.Route.Pts.RemoveAt(i+1);
						i--;
					}
				}
			}
		}
		//-----------------------------------------------------------------
		#endregion

	}
}
