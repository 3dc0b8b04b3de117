/*
 * Editing canvas that keeps a list of selected parts (whole buttons, their text or their
 * thumbnails), moves them by offsets and repaints the menu with optional overlap, sequence and ID
 * overlays. The UpdateSelection overloads, by rectangle, point or DisplayID, fill selectedObjects,
 * push picked objects to the end of zOrderList and raise DisplayIDEvent for the last entry.
 * MoveSelectionRelative shifts each entry through the per-part move helpers and writes the new
 * location back into the entry. Draw paints the background, then the buttons in ID order or saved
 * z-order, then the overlays. Initialize must run before any other member, since it creates the
 * lists, brush and helpers the rest use.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Collections;

namespace DALVITRO.Easymenu
{
	public partial class EmEditArea : EmDrawArea
	{
		#region Private Class : IDLabel
		// class for drawing object id
		private class IDLabel : IDisposable
		{
			private Font drawFont;
			private SolidBrush drawBrush;
			private SolidBrush fillBrush;
			private Pen penBorder;
			private const int boxWidth = 28;
			private const int boxHeight = 12;
			private StringFormat drawFormat;

			public IDLabel()
			{
				drawFont = new Font("Arial", 10, FontStyle.Bold, GraphicsUnit.Pixel);
				drawBrush = new SolidBrush(Color.Black);
				// Alpha 200 of 255 leaves the object faintly visible behind the label.
				fillBrush = new SolidBrush(Color.FromArgb(200, Color.White));
				penBorder = new Pen(drawBrush, 1);
				drawFormat = new StringFormat();
				drawFormat.FormatFlags = StringFormatFlags.NoWrap;
			}

			/// <summary>
			/// The box is a fixed 28 by 12 pixels, offset one pixel right of and below the given
			/// corner; NoWrap keeps a longer label on one line, so it can run past the box.
			/// </summary>
			public void Draw(Graphics g, int x, int y, string label)
			{
				g.FillRectangle(fillBrush, x + 1, y + 1, boxWidth, boxHeight);
				g.DrawRectangle(penBorder, x + 1, y + 1, boxWidth, boxHeight);
				g.DrawString(label, drawFont, drawBrush, x + 1, y + 1, drawFormat);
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
					// Each of these holds a GDI+ handle, so it is released here rather than left
					// to garbage collection.
					drawFont.Dispose();
					drawBrush.Dispose();
					fillBrush.Dispose();
					penBorder.Dispose();
					drawFormat.Dispose();
				}
			}
		}
		#endregion
		
		#region Member Variables
		// event handler
		private DisplayIDEventHandler displayIDHandler;
				
		// List of objects being selected
		ArrayList selectedObjects;
		
		// A separate list to hold objects in correct order for drawing
		ArrayList zOrderList;

		// object for drawing the ID
		IDLabel idLabel;

		// parameters for telling if we need to draw object ID, 
		// sequence connections or overlapping
		bool displayOverlap = false;
		bool showObjectId = false;
		bool showSequence = false;

		// The drawing mode, normal (non-transparent) or outline (transparent with outline)
		DrawMode drawMode = DrawMode.Normal;
		/// <summary>
		/// One-shot flag: Draw paints in zOrderList order only while it is set, and clears it after
		/// that pass.
		/// </summary>
		bool useZOrder = false;
		
		// The object to display the sequence
		EmSequnceDisplay sequence;

		// The object to calculate the overlapping
		ArrayList overlappingRects;
		/// <summary>
		/// Translucent red (alpha 150) so overlapped buttons stay visible under the highlight.
		/// </summary>
		Brush overlapBrush;
		EmLayout layout;
		#endregion
	
		#region Constructor, Destructor, Initialization
		public EmEditArea()
		{
		}

		/// <summary>
		/// The brush and sequence display were created in Initialize and are released here; the two
		/// lists are only emptied.
		/// </summary>
		public override void Dispose(bool disposing)
		{
			if (disposing)
			{
				selectedObjects.Clear();
				zOrderList.Clear();
				overlapBrush.Dispose();
				sequence.Dispose();
				if (showObjectId && idLabel != null)
				{
					idLabel.Dispose();
				}
			}

			base.Dispose (disposing);
		}

		/// <summary>
		/// Base initialization runs first, then the layout and sequence helpers are built on the
		/// same document. These fields stay null until this runs.
		/// </summary>
		public override void Initialize(EmDocument doc)
		{			
			base.Initialize (doc);
			
			layout = new EmLayout(doc);
			sequence = new EmSequnceDisplay(doc);

            overlapBrush = new SolidBrush(Color.FromArgb(150, Color.Red));
			overlappingRects = new ArrayList();
			
			selectedObjects = new ArrayList();
			zOrderList = new ArrayList();
		}
		#endregion

		#region DisplayID Event
		/// <summary>
		/// Synchronized accessors lock on this instance, so concurrent subscribe and unsubscribe
		/// calls don't lose handlers.
		/// </summary>
		public event DisplayIDEventHandler DisplayIDEvent
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			add { displayIDHandler += value; }
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			remove { displayIDHandler -= value; }
		}

		/// <summary>
		/// Does nothing without subscribers. For a real object it reports its display ID and the
		/// display IDs of its top, bottom, left and right buttons. The neighbour IDs are filled
		/// only when all four links are set; otherwise all four stay empty. An invalid ID sends all
		/// strings empty, and updateCombo is passed through unchanged.
		/// </summary>
		public void RaiseDisplayIDEvent(int objectId, SelectionType type, bool updateCombo)
		{
			if (displayIDHandler != null)
			{
				if (objectId != SelectionInfo.InvalidObjectID)
				{
					// Always looked up with SelectionType.Button, whatever type was passed; the
					// passed type still goes into the event args.
					string displayId = document.GetDisplayID(objectId, SelectionType.Button);					
					string up = "";
					string down = "";
					string left = "";
					string right = "";
				
					EmButton button = document.GetButton(objectId);					

					if (button.TopButton != null &&
						button.BottomButton != null &&
						button.RightButton != null &&
						button.LeftButton != null)
					{
						up = document.GetDisplayID(button.TopButton.ObjectID, SelectionType.Button);
						down = document.GetDisplayID(button.BottomButton.ObjectID, SelectionType.Button);
						left = document.GetDisplayID(button.LeftButton.ObjectID, SelectionType.Button);
						right = document.GetDisplayID(button.RightButton.ObjectID, SelectionType.Button);
					}
					
					EventArgs e = new EmDisplayIDEventArgs(objectId, type, displayId,
						up, down, left, right, updateCombo);					
					displayIDHandler(this, e);
				}
				else
				{
					EventArgs e = new EmDisplayIDEventArgs(objectId, type, "",
						"", "", "", "", updateCombo);					
					displayIDHandler(this, e);
				}
			}
		} // RaiseDisplayIDEvent
		#endregion

		#region Draw Overlap
		// Use this method to test for overlapping rectangles and do nothing else
		private void UpdateOverlappingRects()
		{
			// Clear also empties whichever list object was held before, including one handed in
			// through SetOverlappingRects, before the layout's fresh result replaces it.
			overlappingRects.Clear();
			OverlapType overlapType = OverlapType.None;
			overlappingRects = layout.GetOverlappingRectangles(document.GetScreenRectangle(), ref overlapType);
		}		

		// This method actaully draws the rectangle.
		private void DrawOverlap()
		{
			// Need to create a brush then use it instead of using FillRectangle directly
			// because I want to use SolidBrush with color with alpha level
            foreach (Rectangle r in overlappingRects)
            {
                // Outline first, then the translucent fill over it.
                graphics.DrawRectangle(Pens.OrangeRed, r);
                graphics.FillRectangle(overlapBrush, r);
            }			
		}		
		#endregion

		#region Helper Functions
		/// <summary>
		/// Returns the smallest rectangle covering both; e.g. (0,0,10,10) and (5,5,10,10) give left
		/// 0, top 0, width 15-0=15, height 15.
		/// </summary>
		private Rectangle AddRectangles(Rectangle rect1, Rectangle rect2)
		{			
			int minTop = Math.Min(rect1.Top, rect2.Top);
			int minLeft = Math.Min(rect1.Left, rect2.Left);
			int maxWidth = Math.Max(rect1.Right, rect2.Right) - minLeft;
			int maxHeight = Math.Max(rect1.Bottom, rect2.Bottom) - minTop;

            return new Rectangle(minLeft, minTop, maxWidth, maxHeight);			
		}

		/// <summary>
		/// Only for chapter buttons, because of the cast.
		/// </summary>
		private Point MoveTextRelative(int objectId, int dx, int dy, Point currentPos)
		{
            EmChapterButton button = (EmChapterButton)document.GetButton(objectId);
			// Moves only when the caller's stored position still matches the object, so an entry
			// whose location is stale (the part was already moved by another entry) is left in
			// place.
			if (button.TextPosition == currentPos)
			{
				button.TextPosition.X += dx;
				button.TextPosition.Y += dy;

				button.UpdatePositionAndSize();
				document.DocumentModified = true;
			}

			// Returned whether or not it moved, so callers can resync their stored rectangle.
			return button.TextPosition;
		}

		/// <summary>
		/// Same guard-and-move logic as MoveTextRelative, applied to the thumbnail position.
		/// </summary>
		private Point MoveThumbnailRelative(int objectId, int dx, int dy, Point currentPos)
		{
			EmChapterButton button = (EmChapterButton)document.GetButton(objectId);
			if (button.ThumbnailPosition == currentPos)
			{
				button.ThumbnailPosition.X += dx;
				button.ThumbnailPosition.Y += dy;
				
				button.UpdatePositionAndSize();
				document.DocumentModified = true;
			}

			return button.ThumbnailPosition;
		}

		private Point MoveButtonRelative(int objectId, int dx, int dy, Point currentPos, 
											bool moveText, bool moveThumbnail)
		{			
			EmButton baseButton = document.GetButton(objectId);
			Point toReturn = baseButton.Position;
			// IDs 1 through ChapterButtons.Count are chapter buttons and larger IDs are navigation
			// buttons, the same numbering Draw uses; with 3 chapter buttons, ID 3 is a chapter
			// button and ID 4 a navigation button.
			if (objectId <= document.ChapterButtons.Count)
			{
                EmChapterButton chapButton = (EmChapterButton)baseButton;
                if (chapButton.Position == currentPos)
				{
					// Area is one setting shared by all chapter buttons. The moveText and
					// moveThumbnail flags matter only in Both mode; the single-part modes always
					// move their one part.
					switch (EmChapterButton.ChapterButtonAttribute.Area)
					{
						case ButtonArea.Both:
						{
							if (moveThumbnail)
							{
								// Passing the part's own current position makes the helper's guard
								// pass, so the part always moves here.
								MoveThumbnailRelative(objectId, dx, dy, chapButton.ThumbnailPosition);
							}
							if (moveText)
							{
								MoveTextRelative(objectId, dx, dy, chapButton.TextPosition);
							}
							break;
						}

						case ButtonArea.TextOnly:
						{							
							MoveTextRelative(objectId, dx, dy, chapButton.TextPosition);							
							break;
						}

						case ButtonArea.ThumbnailOnly:
						{							
							MoveThumbnailRelative(objectId, dx, dy, chapButton.ThumbnailPosition);
							break;
						}
					}

					chapButton.UpdatePositionAndSize();
					document.DocumentModified = true;
				}

                // Read after the parts move, so the caller gets the recomputed position; if the
                // guard failed, nothing moved and the current position comes back.
                toReturn = chapButton.Position;
			}
			else
			{
				// Navigation buttons have no currentPos check, so every call shifts them.
				EmNavigationButton button = (EmNavigationButton)baseButton;
				button.Position.X += dx;
				button.Position.Y += dy;
				toReturn = button.Position;
				document.DocumentModified = true;
			}

			return toReturn;
		}
		#endregion

		#region Selection		
		// Displace the objects
		public void MoveSelectionRelative(int dx, int dy)
		{
			//clone the list
			ArrayList newList = (ArrayList)selectedObjects.Clone();
			//then sort
			newList.Sort(new InfoComparer());
			// Entries run in the sorted copy's order, grouped by SelectionType value. Each result
			// is written back at the entry's own index in selectedObjects, so selection order and
			// the last-selected entry are kept.
			int n = selectedObjects.Count;

			int index = 0;

			if (n > 0)
			{
				Point point;
				for(int i = 0; i < n; i++)
				{
					SelectionInfo info = (SelectionInfo)newList[i];
					// IndexOf compares the struct by value, so it finds the entry whose ObjectID,
					// Rect and Type all match.
					index = selectedObjects.IndexOf(info);						

					switch (info.Type)
					{
						case SelectionType.Button:
						{
							point = MoveButtonRelative(info.ObjectID, dx, dy, info.Rect.Location, true, true);							
							// Storing the returned location keeps the entry matching its object,
							// so the helper guard passes on the next move.
							info.Rect.Location = point;							
							break;
						}

						case SelectionType.Text:
						{
							point = MoveTextRelative(info.ObjectID, dx, dy, info.Rect.Location);
							info.Rect.Location = point;
							break;
						}

						case SelectionType.Thumbnail:
						{
							point = MoveThumbnailRelative(info.ObjectID, dx, dy, info.Rect.Location);
							info.Rect.Location = point;
							break;
						}
					}

					selectedObjects[index] = info;
				}

				// Document-wide updates run once after the loop, not per entry.
				document.UpdatePlaybackButtonSize();   
				document.UpdateAllViews(ViewID.Edit);
			}
		} // MoveSelectionRelative

		// This version is used by the Undo code to move back
		public void MoveSelectionRelative(ArrayList displacements)
		{
			//arraylist size must be equal
			//use displacements.Count to reserve the order of the element in the list			
			if (selectedObjects.Count == displacements.Count &&
				selectedObjects.Count > 0)
			{
				// Displacement i belongs to selectedObjects[i]; on a count mismatch or an empty
				// selection nothing moves. Unlike the other overload, entries are walked in
				// selection order without sorting. Each offset is clamped to the screen rectangle
				// before it is applied.
				int n = selectedObjects.Count;

				Rectangle outer = document.GetScreenRectangle();
				bool moveText = true;
				bool moveThumbnail = true;
				// The last selected entry decides which part of its own button is left out when
				// that button's entry is moved.
				int lastId = ((SelectionInfo)selectedObjects[n - 1]).ObjectID;
				SelectionType lastType = ((SelectionInfo)selectedObjects[n - 1]).Type;

				for (int i = 0; i < n; i++)
				{
					SelectionInfo info = (SelectionInfo) selectedObjects[i];
					Displacement displacement = (Displacement)displacements[i];
					int dx = displacement.dx;
					int dy = displacement.dy;

					// the part selected last is moved on its own, not with its button
					if (info.ObjectID == lastId && info.Type == SelectionType.Button)
					{
						// E.g. with selection [Button 5, Text 5], Button 5 moves only its
						// thumbnail, while the Text 5 entry moves the text with its own
						// displacement. If the last entry is the button itself, both parts move.
						if (lastType == SelectionType.Text)
						{
							moveText = false;
							moveThumbnail = true;
						}
						else if (lastType == SelectionType.Thumbnail)
						{
							moveThumbnail = false;
							moveText = true;
						}
					}
					else
					{
						// Reset for every other entry, so exclusions from the matching button
						// don't carry over.
						moveText = true;
						moveThumbnail = true;
					}
				
					//now check and limit the dx to dy
					CheckAndLimitDxDy(outer, info.Rect, ref dx, ref dy);

					Point point;
					switch (info.Type)
					{
						case SelectionType.Button:
						{
							point = MoveButtonRelative(info.ObjectID, dx, dy, info.Rect.Location, moveText, moveThumbnail);							
							info.Rect.Location = point;							
							break;
						}

						case SelectionType.Text:
						{
							point = MoveTextRelative(info.ObjectID, dx, dy, info.Rect.Location);
							info.Rect.Location = point;
							break;
						}

						case SelectionType.Thumbnail:
						{
							point = MoveThumbnailRelative(info.ObjectID, dx, dy, info.Rect.Location);
							info.Rect.Location = point;
							break;
						}
					}

					selectedObjects[i] = info;
				}

				document.UpdatePlaybackButtonSize();   
				document.UpdateAllViews(ViewID.Edit);
			}
		}

		/// <summary>
		/// Linear search on both ID and type. With no match it returns an entry with
		/// InvalidObjectID, an empty rectangle and Background type, which callers test by ObjectID.
		/// </summary>
		private SelectionInfo GetSelectedItem(DisplayID displayId)
		{
			foreach(SelectionInfo info in CurrentItems)
			{
				if (info.ObjectID == displayId.ObjectID &&
					info.Type == displayId.Type)				
				{
					return info;
				}
			}

			return new SelectionInfo(new Rectangle(0, 0, 0, 0), 
				SelectionInfo.InvalidObjectID, SelectionType.Background);
		}

		/// <summary>
		/// Without Alt only whole buttons are picked; with Alt only non-button parts are picked.
		/// Each must lie fully inside the rectangle, so a partly covered object is ignored. With
		/// Ctrl held, AddToSelection is told to remove, so objects already selected are toggled
		/// off.
		/// </summary>
		public void UpdateSelection(Rectangle selectingRect, bool altKeyPressed, bool controlKeyPressed)
		{
			// all objects by default			
			bool all = !altKeyPressed;

			// control key is not pressed, then we always clear the selections
			if (controlKeyPressed == false)
			{
				selectedObjects.Clear();
			}

			foreach(SelectionInfo info in CurrentItems)
			{
				if (all && info.Type == SelectionType.Button)
				{
					if (selectingRect.Contains(info.Rect))
					{
						AddToSelection(info, true);
						BringToFront(info.ObjectID);
					}
				}
				else if (!all && info.Type != SelectionType.Button)
				{
					if (selectingRect.Contains(info.Rect))
					{
						AddToSelection(info, true);
						BringToFront(info.ObjectID);
					}
				}
			}
						
			//Raise the event to update the combo box, which in turns, sets EmDisplaArea::SelectedItem
			//NOTE: the order in this group must be consistent with the order of the items 
			//inside the combobox, which updates the edit box
			if (selectedObjects.Count > 0) 
			{
				// The last list entry is reported, which with Ctrl held can be an object selected
				// in an earlier call.
				SelectionInfo info = (SelectionInfo)selectedObjects[selectedObjects.Count - 1];
				RaiseDisplayIDEvent(info.ObjectID, info.Type, true);		
			}
			else
			{
				RaiseDisplayIDEvent(SelectionInfo.InvalidObjectID, SelectionType.Background, true);
			}
		}	
	
		// select using displayId
		public void UpdateSelection(DisplayID displayId)
		{
			// start a fresh list of selections
			selectedObjects.Clear();
			
			// Always a single-item selection. updateCombo is false here, unlike the rectangle and
			// point overloads, and a no-match result still raises the event with the invalid ID.
			SelectionInfo info = GetSelectedItem(displayId);
			if (info.ObjectID != SelectionInfo.InvalidObjectID)
			{				
				AddToSelection(info, true);	
				BringToFront(info.ObjectID);
			}

			RaiseDisplayIDEvent(info.ObjectID, info.Type, false);
		}
		
		/// <summary>
		/// remove decides whether picking an already-selected object deselects it (true) or leaves
		/// it selected (false); all has the same Alt meaning as in the rectangle overload.
		/// </summary>
		public void UpdateSelection(Point point, bool remove, bool altKeyPressed, bool controlKeyPressed)
		{
			// all objects by default			
			bool all = !altKeyPressed;

			// control key is not pressed, then we always clear the selections
			if (controlKeyPressed == false)
			{
				selectedObjects.Clear();
			}

			SelectionInfo info = GetSelectedItem(point, all);					
			if (info.ObjectID != SelectionInfo.InvalidObjectID)
			{				
				AddToSelection(info, remove);	
				BringToFront(info.ObjectID);
			}

			//Raise the event to update the combo box, which in turns, sets EmDisplaArea::SelectedItem
			//NOTE: the order in this group must be consistent with the order of the items 
			//inside the combobox, which updates the edit box
			if (selectedObjects.Count > 0) 
			{
				info = (SelectionInfo)selectedObjects[selectedObjects.Count - 1];
				RaiseDisplayIDEvent(info.ObjectID, info.Type, true);		
			}
			else
			{
				RaiseDisplayIDEvent(SelectionInfo.InvalidObjectID, SelectionType.Background, true);
			}
		}
		
		/// <summary>
		/// Moves the ID to the end of zOrderList so it is painted last, on top; IDs not in the list
		/// are ignored.
		/// </summary>
		private void BringToFront(int objectId)
		{			
			if (zOrderList.Contains(objectId))
			{				
				zOrderList.Remove(objectId);
				zOrderList.Add(objectId);
			}
		}

		/// <summary>
		/// An existing entry is removed when remove is true and left alone otherwise. A new entry
		/// is appended only when none matched, so this method never adds a duplicate.
		/// </summary>
		private void AddToSelection(SelectionInfo info, bool remove)
		{
			bool bIn = false;
			
			for(int i = 0; i < selectedObjects.Count; i++)
			{
				SelectionInfo si = (SelectionInfo)selectedObjects[i];
                // Matching ignores Rect, so an entry whose rectangle is stale still counts as the
                // same object.
                if (si.Type == info.Type && si.ObjectID == info.ObjectID)
				{
					bIn = true;
					if (remove)
					{
                        selectedObjects.Remove(si);
					}
				}
			}

			// If not found, add it
			if (!bIn)
			{
				selectedObjects.Add(info);
			}
		}

		/// <summary>
		/// True if any item's rectangle contains the point; the scan order doesn't change the
		/// result.
		/// </summary>
		public bool PointInsideObject(int x, int y)
		{
			for(int i = CurrentItems.Count - 1 ; i >= 0; i--)
			{
				SelectionInfo info = (SelectionInfo)CurrentItems[i];
				if (info.Rect.Contains(x, y))
				{
					return true;
				}
			}

			return false;
		}
		#endregion

		#region Property Accessor
		public bool ShowObjectID
		{
			get
			{
				return showObjectId;
			}
            set
            {
                if (showObjectId && idLabel != null)
                {
                    idLabel.Dispose();
                }
                showObjectId = value;

                // A fresh label set is made on each switch on. The one freed on switch off stays
                // referenced, but DrawObjectID uses it only while showObjectId is true.
                if (showObjectId)
                {
                    idLabel = new IDLabel();
                }
                else
                {
                    if (idLabel != null)
                    {
                        idLabel.Dispose();
                    }
                }
            }
		}	

		public bool ShowSequence
		{
			get
			{
				return showSequence;
			}
            set
            {
                showSequence = value;
            }
		}

		public DrawMode DisplayMode
		{
			get
			{
				return drawMode;
			}
            set
            {
                drawMode = value;
            }
		}

		public bool UseZOrder
		{
			get
			{
				return useZOrder;
			}
            set
            {
                useZOrder = value;
            }
		}

		public bool ShowOverlap
		{
			get
			{
				return displayOverlap;
			}
			set
			{
				displayOverlap = value;
			}
		}		
		#endregion

		#region Drawing		
		/// <summary>
		/// Empties the selection only; nothing is repainted and no DisplayIDEvent is raised.
		/// </summary>
		public void Clear()
		{
			selectedObjects.Clear();
		}

		/// <summary>
		/// Every item in CurrentItems, parts included, gets a label at its rectangle's top-left,
		/// with text from the document's display ID for that item's type.
		/// </summary>
		public void DrawObjectID(Graphics g)
		{
			if (showObjectId)
			{
				foreach(SelectionInfo info in CurrentItems)
				{
					idLabel.Draw(g, info.Rect.X, info.Rect.Y,
						document.GetDisplayID(info.ObjectID, info.Type));
				}
			}		
		}

		/// <summary>
		/// Layers are painted in this order: background, buttons, overlap, sequence links, IDs.
		/// Each later layer covers the earlier ones.
		/// </summary>
		public override void Draw()		
		{
			base.BeginDraw ();

			// Background
			DrawBackGround();

			// display all objects
			if (UseZOrder)
			{
				// Paints in the saved order, where objects raised by BringToFront come last and
				// end up on top.
				foreach(int id in zOrderList)
				{
					DrawButton(id, drawMode, true);
				}

				// Cleared after one pass, so the next Draw falls back to ID order and rebuilds
				// zOrderList. That drops BringToFront changes unless the flag is set again.
				UseZOrder = false;
			}
			else
			{				
				zOrderList.Clear();
				
				// Chapter
				int count = document.ChapterButtons.Count;
				// Chapter IDs run from 1; e.g. 3 chapter and 2 navigation buttons give zOrderList
				// 1, 2, 3, then 4, 5.
				for(int i = 1; i <= count; i ++)
				{
					DrawButton(i, DisplayMode, true);
					zOrderList.Add(i);
				}

				// Navigation
				count += document.NavigationButtons.Count;
				for(int i = document.ChapterButtons.Count + 1; i <= count; i++)
				{
					DrawButton(i, DisplayMode, true);
					zOrderList.Add(i);
				}
			}

			// display overlap
			if (displayOverlap)
			{
				// Recomputed on every Draw with overlap on, so just-moved objects are checked at
				// their new rectangles.
				UpdateOverlappingRects();
				DrawOverlap();
			}

			// display sequence
			if (showSequence)
			{
				sequence.DrawConnections(graphics);
			}

			// draw object ID and sequence numner
			DrawObjectID(graphics);

            base.EndDraw();
		}
		#endregion

		#region Overlapping
		/// <summary>
		/// Keeps the caller's list object itself; the next Draw with ShowOverlap on clears it and
		/// replaces it.
		/// </summary>
		public void SetOverlappingRects(ArrayList rects)
		{
			overlappingRects = rects;
		}
		#endregion

		#region Check and Limit dx, dy
		// This can solve the problem of overlapped region when the shifting
		// doesn't exactly follow the direction of dx and dy
		public void CheckAndLimitDxDy(Rectangle outerRect, Rectangle innerRect, ref int dx, ref int dy)
		{
			// First, an axis is zeroed when the inner rectangle is already past that outer edge
			// and the offset would push it further out; e.g. Right 740 against an outer Right of
			// 720 with dx +5 gives dx 0.
			if ((innerRect.X < outerRect.X && dx < 0) ||
				(innerRect.Right > outerRect.Right && dx > 0))
			{								
				dx = 0;
			}
			
			if ((innerRect.Y < outerRect.Y && dy < 0) ||
				(innerRect.Bottom > outerRect.Bottom && dy > 0))
			{
				dy = 0;
			}						

			// Then an offset that would cross an edge is shortened to land exactly on it; e.g. X
			// 10 with dx -15 against outer X 0 becomes dx -10. A zero from the first step stays
			// zero, since these tests need a nonzero offset.
			if (innerRect.X + dx < outerRect.X && dx < 0)
			{							
				dx = outerRect.X - innerRect.X;
			}
			else if (innerRect.Right + dx > outerRect.Right && dx > 0)
			{
				dx = outerRect.Right - innerRect.Right;	
			}
			
			if (innerRect.Y + dy < outerRect.Y && dy < 0)
			{							
				dy = outerRect.Y - innerRect.Y;
			}
			else if (innerRect.Bottom + dy > outerRect.Bottom && dy > 0)
			{								
				dy = outerRect.Bottom - innerRect.Bottom;
			}
		}
		#endregion
	} // EmEditArea

	#region InfoComparer
	/// <summary>
	/// Orders SelectionInfo values by numeric SelectionType only; equal types compare as 0 whatever
	/// their IDs, so sorting with it just groups entries by type.
	/// </summary>
	public class InfoComparer : IComparer
	{
		public int Compare(object x, object y)
		{
			int comp = 0;
			int type1 = (int)((SelectionInfo)x).Type;			
			int type2 = (int)((SelectionInfo)y).Type;

            if (type1 < type2)
            {
                comp = -1;
            }
            else if (type1 > type2)
            {
                comp = 1;
            }

			return comp;
		}
	}
	#endregion
}
