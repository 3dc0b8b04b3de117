/*
 * Computes where a menu document's chapter-playback buttons and navigation buttons sit inside a
 * screen rectangle, and reports where the placed buttons collide. DoLayout first calls InitLayout,
 * which derives the size of one chapter button, the size of the whole chapter grid, and the
 * combined size of the GroupNext, GroupBack and PageJump buttons. It then stores the canvas size
 * and runs the fit check, and the check's result selects a vertical pass and a horizontal pass.
 * The vertical pass writes only Y values and the horizontal pass only X values, both relative to
 * the canvas origin, and DoLayout then shifts every button by the screen origin. Because the size
 * fields are shared state, InitLayout and the CanvasSize assignment must run before validation or
 * placement. GetOverlappingRectangles works separately and reads whatever positions are already
 * stored in the document.
 */
using System;
using System.Collections;
using System.Drawing;

namespace DALVITRO.Easymenu {
	/// <summary>
	/// Holds the sizes computed by the last DoLayout call. The instance stays bound to the one
	/// document given to the constructor, and every pass reads its button lists and arrangement
	/// settings and writes positions back into its buttons.
	/// </summary>
	public class EmLayout {
		/// <summary>
		/// Maximum size of one chapter button.
		/// </summary>
		Size chbtnSize;

		/// <summary>
		/// Width and height of the chapter grid without any spacing: one button size times the
		/// column or row count. The fit check and the placement passes subtract these from the
		/// canvas to find the free space to share out as gaps.
		/// </summary>
		int TotalPBButtonsWidth;
		int TotalPBButtonsHeight;
		/// <summary>
		/// Combined extent of the GroupNext, GroupBack and PageJump buttons. InitLayout sums the
		/// widths and takes the tallest height when these buttons form a row (Bottom2Top and
		/// Default). It takes the widest width and sums the heights when they form a side column.
		/// Both values stay zero when page-jump buttons are hidden.
		/// </summary>
		int TotalBottomGroupWidth;
		int TotalBottomGroupHeight;

		/// <summary>
		/// Size of the screen rectangle from the last DoLayout call; every placement pass computes
		/// coordinates from a (0,0) origin within this size.
		/// </summary>
		Size CanvasSize;

		/// <summary>
		/// Document whose button lists and arrangement flags drive the layout, and whose buttons
		/// receive the computed coordinates.
		/// </summary>
		EmDocument EmDoc;

		public EmLayout(EmDocument EmDocumentReference) {
			EmDoc = EmDocumentReference;
		}

		/// <summary>
		/// Recomputes all derived sizes from the current static button attributes and document
		/// settings; every DoLayout call runs it first, so results never carry over from an earlier
		/// call with other settings.
		/// </summary>
		void InitLayout() {
			// Starts from zero so that, when neither thumbnail nor text is visible, the button
			// size and both grid totals end up 0x0.
			chbtnSize.Width = chbtnSize.Height = 0;
			if (EmChapterButton.ThumbnailAttribute.Visible && EmChapterButton.TextAttribute.Visible) {
				// Thumbnail and text are stacked, so the width is the wider of the two and the
				// height is their sum; a 120x90 thumbnail with 150x20 text gives 150x110.
				chbtnSize.Width = EmChapterButton.ThumbnailAttribute.ThumbnailSize.Width > EmChapterButton.TextAttribute.TextSize.Width?
					EmChapterButton.ThumbnailAttribute.ThumbnailSize.Width: EmChapterButton.TextAttribute.TextSize.Width;
				chbtnSize.Height = EmChapterButton.ThumbnailAttribute.ThumbnailSize.Height + EmChapterButton.TextAttribute.TextSize.Height;
			} else if (EmChapterButton.ThumbnailAttribute.Visible) {
				chbtnSize = EmChapterButton.ThumbnailAttribute.ThumbnailSize;
			} else if (EmChapterButton.TextAttribute.Visible) {
				chbtnSize = EmChapterButton.TextAttribute.TextSize;
			}
			// Publishes the size through the shared static attribute; the compressed strategy-2
			// passes and the overlap check read PlaybackButtonSize rather than chbtnSize.
			EmChapterButton.ChapterButtonAttribute.PlaybackButtonSize = chbtnSize;

			// Example: a 110-high button in 3 rows gives a grid 330 high; with 3 columns of 150
			// the grid is 450 wide.
			TotalPBButtonsHeight = chbtnSize.Height * EmDoc.ChapterButtonRows;
			TotalPBButtonsWidth = chbtnSize.Width * EmDoc.ChapterButtonColumns;
			// Reset on every call so the group totals below never accumulate across calls; they
			// stay zero when page-jump buttons are hidden.
			TotalBottomGroupWidth = 0;
			TotalBottomGroupHeight = 0;

			if (EmDoc.PageJumpButtonVisible) {
				// Bottom2Top and Default put the group buttons in one horizontal row, at the
				// bottom or top of the screen.
				if (EmDoc.NavBtnLayout == NavigationButtonLayout.Bottom2Top || EmDoc.NavBtnLayout == NavigationButtonLayout.Default) {
					for (int i = 0; i < EmDoc.NavigationButtons.Count; i++) {
						EmNavigationButton b = (EmNavigationButton) EmDoc.NavigationButtons[i];
						if (b.Type == EmNavigationButton.ButtonType.GroupNext ||
							b.Type == EmNavigationButton.ButtonType.GroupBack ||
							b.Type == EmNavigationButton.ButtonType.PageJump) {
							// In a row the widths add up and the height is that of the tallest
							// button: widths 40, 30 and 40 with heights 20, 24 and 20 give a row
							// 110 wide and 24 high.
							TotalBottomGroupWidth += b.GetSize().Width;
							if (TotalBottomGroupHeight<b.GetSize().Height)
								TotalBottomGroupHeight = b.GetSize().Height;
						}
					}
					return;
				} else {
					// The side-column arrangements stack the group buttons vertically, so here the
					// widest button sets the width and the heights add up.
					for (int i = 0; i < EmDoc.NavigationButtons.Count; i++) {
						EmNavigationButton b = (EmNavigationButton) EmDoc.NavigationButtons[i];
						if (b.Type == EmNavigationButton.ButtonType.GroupNext ||
							b.Type == EmNavigationButton.ButtonType.GroupBack ||
							b.Type == EmNavigationButton.ButtonType.PageJump) {
							if (TotalBottomGroupWidth<b.GetSize().Width)
								TotalBottomGroupWidth = b.GetSize().Width;
							TotalBottomGroupHeight += b.GetSize().Height;
						}
					}
				}
			}
		}

		/// <summary>
		/// In Simple mode, layout is applied only when everything fits with even spacing. Otherwise
		/// the validation result is returned and the stored positions are left unchanged. In every
		/// other mode a layout is always applied: each axis that failed switches to the compressed
		/// strategy 2, and the call reports BothSucceeded even if buttons now overlap.
		/// </summary>
		public LayoutResult DoLayout(Rectangle ScreenRect, EditingMode editMode) {
			InitLayout();

			// Must be set before validation, because every fit check and placement pass measures
			// against this size.
			CanvasSize = ScreenRect.Size;
			if (editMode == EditingMode.Simple) {
				LayoutResult result = ValidateButtonSizesStrategy1();
				if (result == LayoutResult.BothSucceeded) {
					// The two passes write separate coordinates, Y in the first and X in the
					// second, so each button's final position combines both.
					DoVerticalLayoutStrategy1();
					DoHorizontalLayoutStrategy1();

					// The passes computed canvas-relative coordinates, so the screen origin is
					// added here to both the thumbnail and the text position of each chapter
					// button.
					for (int i = 0; i<EmDoc.ChapterButtons.Count; i++) {
						EmChapterButton b = (EmChapterButton) EmDoc.ChapterButtons[i];
						b.ThumbnailPosition.X += ScreenRect.X;
						b.ThumbnailPosition.Y += ScreenRect.Y;
						b.TextPosition.X += ScreenRect.X;
						b.TextPosition.Y += ScreenRect.Y;
						// Called for each button only after both of its positions have been
						// shifted.
						b.UpdatePositionAndSize();
					}
					for (int i = 0; i<EmDoc.NavigationButtons.Count; i++) {
						EmNavigationButton b = (EmNavigationButton) EmDoc.NavigationButtons[i];
						// Navigation buttons have a single Position, which is shifted the same
						// way.
						b.Position.X += ScreenRect.X;
						b.Position.Y += ScreenRect.Y;
					}
					EmDoc.UpdatePlaybackButtonSize();
					
					// The modified flag is raised only when a layout was actually applied; a
					// failed Simple layout leaves the document untouched.
					EmDoc.DocumentModified = true;
				}
				return result;
			} else {
				// Each axis is handled on its own. For example, HorizontalFailed keeps the evenly
				// spaced vertical layout and compresses only along the width.
				LayoutResult result = ValidateButtonSizesStrategy1();
				if (result == LayoutResult.BothSucceeded) {
					DoVerticalLayoutStrategy1();
					DoHorizontalLayoutStrategy1();
				} else if (result == LayoutResult.HorizontalFailed) {
					DoVerticalLayoutStrategy1();
					DoHorizontalLayoutStrategy2();
				} else if (result == LayoutResult.VerticalFailed) {
					DoVerticalLayoutStrategy2();
					DoHorizontalLayoutStrategy1();
				}
				else {
					// The remaining validator result, BothFailed, compresses both axes.
					DoVerticalLayoutStrategy2();
					DoHorizontalLayoutStrategy2();
				}

				for (int i = 0; i<EmDoc.ChapterButtons.Count; i++) {
					EmChapterButton b = (EmChapterButton) EmDoc.ChapterButtons[i];
					b.ThumbnailPosition.X += ScreenRect.X;
					b.ThumbnailPosition.Y += ScreenRect.Y;
					b.TextPosition.X += ScreenRect.X;
					b.TextPosition.Y += ScreenRect.Y;
					b.UpdatePositionAndSize();
				}
				for (int i = 0; i<EmDoc.NavigationButtons.Count; i++) {
					EmNavigationButton b = (EmNavigationButton) EmDoc.NavigationButtons[i];
					b.Position.X += ScreenRect.X;
					b.Position.Y += ScreenRect.Y;
				}
				EmDoc.UpdatePlaybackButtonSize();
				EmDoc.DocumentModified = true;
				// Success is reported whichever strategies ran; callers can find any resulting
				// collisions with GetOverlappingRectangles.
				return LayoutResult.BothSucceeded;
			}
		}

		/// <summary>
		/// Strategy 1 is based on the assumption that the playback buttons are bigger in size than the navigation buttons.
		/// </summary>
		LayoutResult ValidateButtonSizesStrategy1() {
			// Adds up the button extents that share each axis in the current arrangement and
			// compares them with the canvas. Separate flags for height and width let DoLayout
			// choose a strategy per axis. Gaps are not counted, so an extent exactly equal to the
			// canvas still passes.
			bool vertFail = false;
			bool hrzFail = false;

			// The group buttons form a row, either at the bottom (Bottom2Top) or at the top
			// (Default).
			if (EmDoc.NavBtnLayout == NavigationButtonLayout.Bottom2Top || EmDoc.NavBtnLayout == NavigationButtonLayout.Default) {
				// With row-major chapter buttons, the page buttons flank the grid on the left and
				// right. So the height stacks grid plus group row, and the width adds the grid and
				// both page buttons.
				if (EmDoc.ChpBtnLayout == ChapterButtonLayout.Left2Right) {
					// Example: a 330-high grid plus a 24-high group row needs 354, which fits a
					// 480-high canvas.
					if (TotalPBButtonsHeight + TotalBottomGroupHeight>CanvasSize.Height) {
						vertFail = true;
					}
					if (EmDoc.PageButtonVisible) {
						for (int i = 0; i<EmDoc.NavigationButtons.Count; i++) {
							EmNavigationButton b = (EmNavigationButton) EmDoc.NavigationButtons[i];
							if (b.Type == EmNavigationButton.ButtonType.PageNext || b.Type == EmNavigationButton.ButtonType.PageBack) {
								// Each flanking page button shares the height with the group row,
								// so it must fit together with it.
								if (b.GetSize().Height + TotalBottomGroupHeight > CanvasSize.Height) {
									vertFail = true;
								}
							}
						}
					}
					int temp = 0;
					temp += TotalPBButtonsWidth;
					if (EmDoc.PageButtonVisible) {
						for (int i = 0; i<EmDoc.NavigationButtons.Count; i++) {
							EmNavigationButton b = (EmNavigationButton) EmDoc.NavigationButtons[i];
							if (b.Type == EmNavigationButton.ButtonType.PageNext || b.Type == EmNavigationButton.ButtonType.PageBack) {
								temp += b.GetSize().Width;
							}
						}
					}
					// Example: a 450-wide grid plus two 40-wide page buttons needs 530, which fits
					// a 720-wide canvas.
					if (temp > CanvasSize.Width) {
						hrzFail = true;
					}

					// The group row spans the screen by itself, so it must also fit the width on
					// its own.
					if (TotalBottomGroupWidth>CanvasSize.Width) {
						hrzFail = true;
					}
				} else {
					// With column-major chapter buttons, the page buttons sit above and below the
					// grid, so the grid, the group row and both page buttons all stack in the
					// height.
					int temp = 0;
					temp += TotalPBButtonsHeight;
					temp += TotalBottomGroupHeight;
					if (EmDoc.PageButtonVisible) {
						for (int i = 0; i<EmDoc.NavigationButtons.Count; i++) {
							EmNavigationButton b = (EmNavigationButton) EmDoc.NavigationButtons[i];
							if (b.Type == EmNavigationButton.ButtonType.PageNext || b.Type == EmNavigationButton.ButtonType.PageBack) {
								temp += b.GetSize().Height;
							}
						}
					}
					if (temp > CanvasSize.Height) {
						vertFail = true;
					}

					if (EmDoc.PageButtonVisible) {
						for (int i = 0; i<EmDoc.NavigationButtons.Count; i++) {
							EmNavigationButton b = (EmNavigationButton) EmDoc.NavigationButtons[i];
							if (b.Type == EmNavigationButton.ButtonType.PageNext || b.Type == EmNavigationButton.ButtonType.PageBack) {
								// Stacked page buttons only need to fit the width individually.
								if (b.GetSize().Width > CanvasSize.Width) {
									hrzFail = true;
								}
							}
						}
					}
					if (TotalPBButtonsWidth>CanvasSize.Width) {
						hrzFail = true;
					}
					if (TotalBottomGroupWidth>CanvasSize.Width) {
						hrzFail = true;
					}
				}
			} else if (EmDoc.NavBtnLayout == NavigationButtonLayout.Right2Left || EmDoc.NavBtnLayout == NavigationButtonLayout.Left2Right) {
				// With row-major chapter buttons, the grid, the group column and the page buttons
				// stand side by side. Each is checked against the height separately, and all their
				// widths are summed.
				if (EmDoc.ChpBtnLayout == ChapterButtonLayout.Left2Right) {
					if (TotalPBButtonsHeight>CanvasSize.Height) {
						vertFail = true;
					}
					if (TotalBottomGroupHeight>CanvasSize.Height) {
						vertFail = true;
					}
					if (EmDoc.PageButtonVisible) {
						for (int i = 0; i<EmDoc.NavigationButtons.Count; i++) {
							EmNavigationButton b = (EmNavigationButton) EmDoc.NavigationButtons[i];
							if (b.Type == EmNavigationButton.ButtonType.PageNext || b.Type == EmNavigationButton.ButtonType.PageBack) {
								if (b.GetSize().Height>CanvasSize.Height) {
									vertFail = true;
								}
							}
						}
					}
					
					int temp = 0;
					temp += TotalPBButtonsWidth;
					temp += TotalBottomGroupWidth;
					if (EmDoc.PageButtonVisible) {
						for (int i = 0; i<EmDoc.NavigationButtons.Count; i++) {
							EmNavigationButton b = (EmNavigationButton) EmDoc.NavigationButtons[i];
							if (b.Type == EmNavigationButton.ButtonType.PageNext || b.Type == EmNavigationButton.ButtonType.PageBack) {
								temp += b.GetSize().Width;
							}
						}
					}
					if (temp>CanvasSize.Width) {
						hrzFail = true;
					}
				} else {
					// With column-major chapter buttons, the page buttons stack above and below
					// the grid, so their heights add to the grid's height, while the group column
					// is checked alone.
					int temp = 0;
					temp += TotalPBButtonsHeight;
					if (EmDoc.PageButtonVisible) {
						for (int i = 0; i<EmDoc.NavigationButtons.Count; i++) {
							EmNavigationButton b = (EmNavigationButton) EmDoc.NavigationButtons[i];
							if (b.Type == EmNavigationButton.ButtonType.PageNext || b.Type == EmNavigationButton.ButtonType.PageBack) {
								temp += b.GetSize().Height;
							}
						}
					}
					if (temp>CanvasSize.Height) {
						vertFail = true;
					}
					if (TotalBottomGroupHeight>CanvasSize.Height) {
						vertFail = true;
					}

					// The grid and the group column share the width.
					if (TotalPBButtonsWidth + TotalBottomGroupWidth>CanvasSize.Width) {
						hrzFail = true;
					}
					if (EmDoc.PageButtonVisible) {
						for (int i = 0; i<EmDoc.NavigationButtons.Count; i++) {
							EmNavigationButton b = (EmNavigationButton) EmDoc.NavigationButtons[i];
							if (b.Type == EmNavigationButton.ButtonType.PageNext || b.Type == EmNavigationButton.ButtonType.PageBack) {
								// Each page button stands next to the group column, so the two
								// widths must fit together.
								if (b.GetSize().Width + TotalBottomGroupWidth > CanvasSize.Width) {
									hrzFail = true;
								}
							}
						}
					}
				}
			}

			// Combines the flags: both set gives BothFailed, one set names the failing axis, and
			// none set gives BothSucceeded.
			if (vertFail) {
				if (hrzFail) {
					return LayoutResult.BothFailed;
				}
			}
			if (vertFail) {
				return LayoutResult.VerticalFailed;
			}
			if (hrzFail) {
				return LayoutResult.HorizontalFailed;
			}
			return LayoutResult.BothSucceeded;
		}

		/// <summary>
		/// Spreads the free height into equal gaps between every stacked element and at both edges;
		/// integer division leaves the remainder under the last element.
		/// </summary>
		void DoVerticalLayoutStrategy1() {
			if (EmDoc.NavBtnLayout == NavigationButtonLayout.Bottom2Top) {
				if (EmDoc.ChpBtnLayout == ChapterButtonLayout.Left2Right) {
					int diff = CanvasSize.Height - (TotalPBButtonsHeight + TotalBottomGroupHeight);
					// Example: canvas 480, grid 330, group row 24 leaves 126. With 3 rows and the
					// group row there are 5 gaps (top, two between rows, above the group, bottom),
					// so each gap is 25 and 1 pixel is left over.
					int separator = diff / (EmDoc.ChapterButtonRows + (EmDoc.PageJumpButtonVisible? 1: 0) + 1);
					// The first row starts one gap below the top edge.
					int chY = separator;

					int chCol = 0;//column of buttons
					for (int i = 0; i<EmDoc.ChapterButtons.Count; i++) {
						// Row-major fill: after ChapterButtonColumns buttons, Y moves down by one
						// button height plus one gap.
						if (chCol>=EmDoc.ChapterButtonColumns) {
							chCol = 0;
							chY += chbtnSize.Height + separator;
						}
						EmChapterButton b = (EmChapterButton) EmDoc.ChapterButtons[i];
						b.ThumbnailPosition.Y = chY;
						// The text sits directly under the thumbnail when a thumbnail is shown,
						// and otherwise shares its Y.
						b.TextPosition.Y = chY + (EmChapterButton.ThumbnailAttribute.Visible ? EmChapterButton.ThumbnailAttribute.ThumbnailSize.Height: 0);
						chCol++;
					}
					
					// The group row starts after all rows and the gaps above and between them.
					// With the numbers above, 330 + 25 * 4 = 430; the row ends at 454, leaving 26
					// below.
					chY = TotalPBButtonsHeight + separator * (EmDoc.ChapterButtonRows + 1);
					if (EmDoc.PageJumpButtonVisible) {
						for (int i = 0; i<EmDoc.NavigationButtons.Count; i++) {
							EmNavigationButton b = (EmNavigationButton) EmDoc.NavigationButtons[i];
							if (b.Type == EmNavigationButton.ButtonType.GroupNext ||
								b.Type == EmNavigationButton.ButtonType.GroupBack ||
								b.Type == EmNavigationButton.ButtonType.PageJump) {
								b.Position.Y = chY;
							}
						}
					}
					
					if (EmDoc.PageButtonVisible) {
						for (int i = 0; i<EmDoc.NavigationButtons.Count; i++) {
							EmNavigationButton b = (EmNavigationButton) EmDoc.NavigationButtons[i];
							if (b.Type == EmNavigationButton.ButtonType.PageNext || b.Type == EmNavigationButton.ButtonType.PageBack) {
								// Centres each page button in the height above the group row.
								// Example: 480 minus a 40-high button is 440; minus 25 + 24 gives
								// 391, halved to Y 195.
								int cntYleft = CanvasSize.Height - b.GetSize().Height;
								if (EmDoc.PageJumpButtonVisible) {
									cntYleft -= separator + TotalBottomGroupHeight;
								}
								cntYleft /= 2;
								b.Position.Y = cntYleft;
							}
						}
					}
				} else {
					// Column-major grid: page button 0 goes above the grid, page button 1 below
					// it, and the group row at the bottom, all in one vertical stack.
					int diff = CanvasSize.Height - (TotalPBButtonsHeight + TotalBottomGroupHeight);
					if (EmDoc.PageButtonVisible) {
						for (int i = 0; i<EmDoc.NavigationButtons.Count; i++) {
							EmNavigationButton b = (EmNavigationButton) EmDoc.NavigationButtons[i];
							if (b.Type == EmNavigationButton.ButtonType.PageNext || b.Type == EmNavigationButton.ButtonType.PageBack) {
								diff -= b.GetSize().Height;
							}
						}
					}
					// Gaps: one per row, one more for the edge, two for the page buttons and one
					// for the group row. Example: canvas 480, two 110-high rows, a 24-high group
					// row and two 30-high page buttons leave 176 free; 176 / 6 gives 29.
					int separator = diff / (EmDoc.ChapterButtonRows + (EmDoc.PageButtonVisible? 2: 0) + (EmDoc.PageJumpButtonVisible? 1: 0) + 1);
					int nY = separator;

					if (EmDoc.PageButtonVisible) {
						// Entry 0 of the navigation list is taken as the upper page button and
						// entry 1 as the lower one, so the list order decides which goes where.
						EmNavigationButton b = (EmNavigationButton) EmDoc.NavigationButtons[0];
						b.Position.Y = nY;
						nY += b.GetSize().Height + separator;
					}
					int cRow = 0;
					int chY = nY;//current chapter button Y position
					
					for (int i = 0; i<EmDoc.ChapterButtons.Count; i++) {
						// Column-major fill: after ChapterButtonRows buttons, Y returns to the top
						// of the grid; the horizontal pass moves the next ones to a new column.
						if (cRow>=EmDoc.ChapterButtonRows) {
							cRow = 0;
							chY = nY;
						}
						EmChapterButton b = (EmChapterButton) EmDoc.ChapterButtons[i];
						b.ThumbnailPosition.Y = chY;
						b.TextPosition.Y = chY + (EmChapterButton.ThumbnailAttribute.Visible ? EmChapterButton.ThumbnailAttribute.ThumbnailSize.Height: 0);
						chY += chbtnSize.Height + separator;
						cRow++;
					}
					
					// Skips the grid: every row height plus one gap per row. With the example
					// above, 88 + 220 + 58 puts the lower page button at 366.
					nY += TotalPBButtonsHeight + separator * EmDoc.ChapterButtonRows;
					if (EmDoc.PageButtonVisible) {
						EmNavigationButton b = (EmNavigationButton) EmDoc.NavigationButtons[1];
						b.Position.Y = nY;
						nY += b.GetSize().Height + separator;
					}
					
					// The group row comes last, at the bottom of the stack (425 in the example).
					if (EmDoc.PageJumpButtonVisible) {
						for (int i = 0; i<EmDoc.NavigationButtons.Count; i++) {
							EmNavigationButton b = (EmNavigationButton) EmDoc.NavigationButtons[i];
							if (b.Type == EmNavigationButton.ButtonType.GroupNext ||
								b.Type == EmNavigationButton.ButtonType.GroupBack ||
								b.Type == EmNavigationButton.ButtonType.PageJump) {
								b.Position.Y = nY;
							}
						}
					}
				}
			}

			else if (EmDoc.NavBtnLayout == NavigationButtonLayout.Default) {
				// Default mirrors Bottom2Top but puts the group row at the top of the screen.
				if (EmDoc.ChpBtnLayout == ChapterButtonLayout.Left2Right) {
					int diff = CanvasSize.Height - (TotalPBButtonsHeight + TotalBottomGroupHeight);
					int separator = diff / (EmDoc.ChapterButtonRows + (EmDoc.PageJumpButtonVisible? 1: 0) + 1);
					int chY = separator;

					if (EmDoc.PageJumpButtonVisible) {
						for (int i = 0; i<EmDoc.NavigationButtons.Count; i++) {
							EmNavigationButton b = (EmNavigationButton) EmDoc.NavigationButtons[i];
							if (b.Type == EmNavigationButton.ButtonType.GroupNext ||
								b.Type == EmNavigationButton.ButtonType.GroupBack ||
								b.Type == EmNavigationButton.ButtonType.PageJump) {
								b.Position.Y = chY;
							}
						}
						// The first chapter row starts below the group row and its gap.
						chY += TotalBottomGroupHeight + separator;
					}

					int chCol = 0; //column of buttons currently being processed
					for (int i = 0; i<EmDoc.ChapterButtons.Count; i++) {
						if (chCol>=EmDoc.ChapterButtonColumns) {
							chCol = 0;
							chY += chbtnSize.Height + separator;
						}
						EmChapterButton b = (EmChapterButton) EmDoc.ChapterButtons[i];
						b.ThumbnailPosition.Y = chY;
						b.TextPosition.Y = chY + (EmChapterButton.ThumbnailAttribute.Visible ? EmChapterButton.ThumbnailAttribute.ThumbnailSize.Height: 0);
						chCol++;
					}
					
					if (EmDoc.PageButtonVisible) {
						for (int i = 0; i<EmDoc.NavigationButtons.Count; i++) {
							EmNavigationButton b = (EmNavigationButton) EmDoc.NavigationButtons[i];
							if (b.Type == EmNavigationButton.ButtonType.PageNext || b.Type == EmNavigationButton.ButtonType.PageBack) {
								int cntYleft = CanvasSize.Height - b.GetSize().Height;
								if (EmDoc.PageJumpButtonVisible) {
									cntYleft -= separator + TotalBottomGroupHeight;
								}
								cntYleft /= 2;
								// Centres each page button in the area below the group row, then
								// offsets it by that row and its gap. Example: (480 - 40 - 49) / 2
								// = 195, so Y = 25 + 24 + 195 = 244.
								b.Position.Y = (EmDoc.PageJumpButtonVisible ? separator: 0) + TotalBottomGroupHeight + cntYleft;
							}
						}
					}
				} else {
					// Column-major with the group at the top: the stack is group row, page button
					// 0, grid, page button 1.
					int diff = CanvasSize.Height - (TotalPBButtonsHeight + TotalBottomGroupHeight);
					if (EmDoc.PageButtonVisible) {
						for (int i = 0; i<EmDoc.NavigationButtons.Count; i++) {
							EmNavigationButton b = (EmNavigationButton) EmDoc.NavigationButtons[i];
							if (b.Type == EmNavigationButton.ButtonType.PageNext || b.Type == EmNavigationButton.ButtonType.PageBack) {
								diff -= b.GetSize().Height;
							}
						}
					}
					int separator = diff / (EmDoc.ChapterButtonRows + (EmDoc.PageButtonVisible? 2: 0) + (EmDoc.PageJumpButtonVisible? 1: 0) + 1);
					int nY = separator;

					if (EmDoc.PageJumpButtonVisible) {
						for (int i = 0; i<EmDoc.NavigationButtons.Count; i++) {
							EmNavigationButton b = (EmNavigationButton) EmDoc.NavigationButtons[i];
							if (b.Type == EmNavigationButton.ButtonType.GroupNext ||
								b.Type == EmNavigationButton.ButtonType.GroupBack ||
								b.Type == EmNavigationButton.ButtonType.PageJump) {
								b.Position.Y = nY;
							}
						}
						nY += TotalBottomGroupHeight + separator;
					}
					if (EmDoc.PageButtonVisible) {
						EmNavigationButton b = (EmNavigationButton) EmDoc.NavigationButtons[0];
						b.Position.Y = nY;
						nY += b.GetSize().Height + separator;
					}

					int cRow = 0;
					int chY = nY;//current chapter button Y position
					for (int i = 0; i<EmDoc.ChapterButtons.Count; i++) {
						if (cRow>=EmDoc.ChapterButtonRows) {
							cRow = 0;
							chY = nY;
						}
						EmChapterButton b = (EmChapterButton) EmDoc.ChapterButtons[i];
						b.ThumbnailPosition.Y = chY;
						b.TextPosition.Y = chY + (EmChapterButton.ThumbnailAttribute.Visible ? EmChapterButton.ThumbnailAttribute.ThumbnailSize.Height: 0);
						chY += chbtnSize.Height + separator;
						cRow++;
					}
					
					nY += TotalPBButtonsHeight + separator * EmDoc.ChapterButtonRows;
					if (EmDoc.PageButtonVisible) {
						EmNavigationButton b = (EmNavigationButton) EmDoc.NavigationButtons[1];
						b.Position.Y = nY;
						nY += b.GetSize().Height + separator;
					}
				}
			}

			else if (EmDoc.NavBtnLayout == NavigationButtonLayout.Left2Right || EmDoc.NavBtnLayout == NavigationButtonLayout.Right2Left) {
				// The group buttons sit in a side column, so the chapter grid's vertical gaps
				// ignore them.
				if (EmDoc.ChpBtnLayout == ChapterButtonLayout.Left2Right) {
					int diff = CanvasSize.Height - TotalPBButtonsHeight;
					// Example: a 480-high canvas with a 330-high grid in 3 rows gives gaps of 150
					// / 4 = 37.
					int separator = diff / (EmDoc.ChapterButtonRows + 1);
					int chY = separator;

					int chCol = 0;
					for (int i = 0; i<EmDoc.ChapterButtons.Count; i++) {
						if (chCol>=EmDoc.ChapterButtonColumns) {
							chCol = 0;
							chY += chbtnSize.Height + separator;
						}
						EmChapterButton b = (EmChapterButton) EmDoc.ChapterButtons[i];
							b.ThumbnailPosition.Y = chY;
						b.TextPosition.Y = chY + (EmChapterButton.ThumbnailAttribute.Visible ? EmChapterButton.ThumbnailAttribute.ThumbnailSize.Height: 0);
						chCol++;
					}

					// The side column gets its own even spacing: the PageJump buttons plus the two
					// group buttons, with one gap around each. Example: 3 jumps and a 120-high
					// column give (480 - 120) / 6 = 60.
					if (EmDoc.PageJumpButtonVisible) {
						diff = CanvasSize.Height - TotalBottomGroupHeight;
						separator = diff / (EmDoc.TotalPageJumpButtons + 2 + 1);
						chY = separator;
						// The second-to-last navigation entry goes to the top of the column, and
						// the last entry goes below all PageJump buttons; which buttons these are
						// depends on the list order.
						EmNavigationButton b = (EmNavigationButton) EmDoc.NavigationButtons[EmDoc.NavigationButtons.Count - 2];
						b.Position.Y = chY;
						chY += b.GetSize().Height + separator;
						for (int i = 0; i<EmDoc.NavigationButtons.Count; i++) {
							b = (EmNavigationButton) EmDoc.NavigationButtons[i];
							if (b.Type == EmNavigationButton.ButtonType.PageJump) {
								b.Position.Y = chY;
								chY += b.GetSize().Height + separator;
							}
						}
						b = (EmNavigationButton) EmDoc.NavigationButtons[EmDoc.NavigationButtons.Count - 1];
						b.Position.Y = chY;
					}
					
					// Page buttons don't share the height with the group column here, so they are
					// centred on the full canvas height.
					if (EmDoc.PageButtonVisible) {
						for (int i = 0; i<EmDoc.NavigationButtons.Count; i++) {
							EmNavigationButton b = (EmNavigationButton) EmDoc.NavigationButtons[i];
							if (b.Type == EmNavigationButton.ButtonType.PageNext || b.Type == EmNavigationButton.ButtonType.PageBack) {
								int cntYleft = CanvasSize.Height - b.GetSize().Height;
								cntYleft /= 2;
								b.Position.Y = cntYleft;
							}
						}
					}
				} else {
					// Column-major with a side column: only the page buttons above and below the
					// grid share the height with it.
					int diff = CanvasSize.Height - TotalPBButtonsHeight;
					if (EmDoc.PageButtonVisible) {
						for (int i = 0; i<EmDoc.NavigationButtons.Count; i++) {
							EmNavigationButton b = (EmNavigationButton) EmDoc.NavigationButtons[i];
							if (b.Type == EmNavigationButton.ButtonType.PageNext || b.Type == EmNavigationButton.ButtonType.PageBack) {
								diff -= b.GetSize().Height;
							}
						}
					}
					int separator = diff / (EmDoc.ChapterButtonRows + (EmDoc.PageButtonVisible? 2: 0) + 1);
					int nY = separator;

					if (EmDoc.PageButtonVisible) {
						EmNavigationButton b = (EmNavigationButton) EmDoc.NavigationButtons[0];
						b.Position.Y = nY;
						nY += b.GetSize().Height + separator;
					}

					int cRow = 0;
					int chY = nY;//current chapter button Y position
					for (int i = 0; i<EmDoc.ChapterButtons.Count; i++) {
						if (cRow>=EmDoc.ChapterButtonRows) {
							cRow = 0;
							chY = nY;
						}
						EmChapterButton b = (EmChapterButton) EmDoc.ChapterButtons[i];
						b.ThumbnailPosition.Y = chY;
						b.TextPosition.Y = chY + (EmChapterButton.ThumbnailAttribute.Visible ? EmChapterButton.ThumbnailAttribute.ThumbnailSize.Height: 0);
						chY += chbtnSize.Height + separator;
						cRow++;
					}

					nY += TotalPBButtonsHeight + separator * EmDoc.ChapterButtonRows;
					if (EmDoc.PageButtonVisible) {
						EmNavigationButton b = (EmNavigationButton) EmDoc.NavigationButtons[1];
						b.Position.Y = nY;
						nY += b.GetSize().Height + separator;
					}

					// The side column is spaced independently, reusing the local variables after
					// the grid has been placed.
					if (EmDoc.PageJumpButtonVisible) {
						diff = CanvasSize.Height - TotalBottomGroupHeight;
						separator = diff / (EmDoc.TotalPageJumpButtons + 2 + 1);
						nY = separator;
						EmNavigationButton b = (EmNavigationButton) EmDoc.NavigationButtons[EmDoc.NavigationButtons.Count - 2];
						b.Position.Y = nY;
						nY += b.GetSize().Height + separator;
						for (int i = 0; i<EmDoc.NavigationButtons.Count; i++) {
							b = (EmNavigationButton) EmDoc.NavigationButtons[i];
							if (b.Type == EmNavigationButton.ButtonType.PageJump) {
								b.Position.Y = nY;
								nY += b.GetSize().Height + separator;
							}
						}
						b = (EmNavigationButton) EmDoc.NavigationButtons[EmDoc.NavigationButtons.Count - 1];
						b.Position.Y = nY;
					}
				}
			}
		}

		/// <summary>
		/// Horizontal counterpart of DoVerticalLayoutStrategy1: spreads the free width into equal
		/// gaps around the elements that share each row, and writes only X values.
		/// </summary>
		void DoHorizontalLayoutStrategy1() {
			if (EmDoc.NavBtnLayout == NavigationButtonLayout.Bottom2Top || EmDoc.NavBtnLayout == NavigationButtonLayout.Default) {
				if (EmDoc.ChpBtnLayout == ChapterButtonLayout.Left2Right) {
					int diff = CanvasSize.Width - TotalPBButtonsWidth;

					if (EmDoc.PageButtonVisible) {
						for (int i = 0; i<EmDoc.NavigationButtons.Count; i++) {
							EmNavigationButton b = (EmNavigationButton) EmDoc.NavigationButtons[i];
							if (b.Type == EmNavigationButton.ButtonType.PageNext || b.Type == EmNavigationButton.ButtonType.PageBack) {
								diff -= b.GetSize().Width;
							}
						}
					}
					// Example: canvas 720, a 450-wide grid and two 40-wide page buttons leave 190.
					// Dividing by 3 columns + 2 + 1 gives gaps of 31.
					int separator = diff / (EmDoc.ChapterButtonColumns + (EmDoc.PageButtonVisible? 2: 0) + 1);
					int nX = separator;

					if (EmDoc.PageButtonVisible) {
						// Page button 0 goes left of the grid, and page button 1 goes right of it.
						EmNavigationButton b = (EmNavigationButton) EmDoc.NavigationButtons[0];
						b.Position.X = nX;
						nX += b.GetSize().Width + separator;
					}
					int cCol = 0;
					int chX = nX;
					for (int i = 0; i<EmDoc.ChapterButtons.Count; i++) {
						// Row-major fill: each new row restarts at the grid's left edge, while the
						// vertical pass has moved it down.
						if (cCol>=EmDoc.ChapterButtonColumns) {
							cCol = 0;
							chX = nX;
						}
						EmChapterButton b = (EmChapterButton) EmDoc.ChapterButtons[i];
						b.ThumbnailPosition.X = chX;
						b.TextPosition.X = chX;						
						chX += chbtnSize.Width + separator;
						cCol++;
					}

					// Skips the grid and one gap per column. In the example 102 + 450 + 93 places
					// page button 1 at 645, ending at 685 and leaving a 35 margin.
					nX += TotalPBButtonsWidth + separator * EmDoc.ChapterButtonColumns;
					if (EmDoc.PageButtonVisible) {
						EmNavigationButton b = (EmNavigationButton) EmDoc.NavigationButtons[1];
						b.Position.X = nX;
						nX += b.GetSize().Width + separator;
					}

					if (EmDoc.PageJumpButtonVisible) {
						diff = CanvasSize.Width - TotalBottomGroupWidth;
						// The group row spreads across the full width on its own. Example: a
						// 110-wide row of one jump and two group buttons gives (720 - 110) / 4 =
						// 152.
						separator = diff / (EmDoc.TotalPageJumpButtons + 2 + 1);
						nX = separator;
						EmNavigationButton b = (EmNavigationButton) EmDoc.NavigationButtons[EmDoc.NavigationButtons.Count - 2];
						b.Position.X = nX;
						nX += b.GetSize().Width + separator;
						for (int i = 0; i<EmDoc.NavigationButtons.Count; i++) {
							b = (EmNavigationButton) EmDoc.NavigationButtons[i];
							if (b.Type == EmNavigationButton.ButtonType.PageJump) {
								b.Position.X = nX;
								nX += b.GetSize().Width + separator;
							}
						}
						b = (EmNavigationButton) EmDoc.NavigationButtons[EmDoc.NavigationButtons.Count - 1];
						b.Position.X = nX;
					}
				}
				else {
					// Column-major: the page buttons sit above and below the grid, so only the
					// columns share the width.
					int diff = CanvasSize.Width - TotalPBButtonsWidth;
					int separator = diff / (EmDoc.ChapterButtonColumns + 1);
					int nX = separator;

					int cCol = 0;
					int chX = nX;
					for (int i = 0; i<EmDoc.ChapterButtons.Count; i++) {
						// After ChapterButtonRows buttons (one full column), X moves right by one
						// button width plus a gap.
						if (cCol>=EmDoc.ChapterButtonRows) {
							cCol = 0;
							chX += chbtnSize.Width + separator;
						}
						EmChapterButton b = (EmChapterButton) EmDoc.ChapterButtons[i];
						b.ThumbnailPosition.X = chX;
						b.TextPosition.X = chX;						
						cCol++;
					}

					if (EmDoc.PageJumpButtonVisible) {
						diff = CanvasSize.Width - TotalBottomGroupWidth;
						separator = diff / (EmDoc.TotalPageJumpButtons + 2 + 1);
						nX = separator;
						EmNavigationButton b = (EmNavigationButton) EmDoc.NavigationButtons[EmDoc.NavigationButtons.Count - 2];
						b.Position.X = nX;
						nX += b.GetSize().Width + separator;
						for (int i = 0; i<EmDoc.NavigationButtons.Count; i++) {
							b = (EmNavigationButton) EmDoc.NavigationButtons[i];
							if (b.Type == EmNavigationButton.ButtonType.PageJump) {
								b.Position.X = nX;
								nX += b.GetSize().Width + separator;
							}
						}
						b = (EmNavigationButton) EmDoc.NavigationButtons[EmDoc.NavigationButtons.Count - 1];
						b.Position.X = nX;
					}
					
					if (EmDoc.PageButtonVisible) {
						for (int i = 0; i<EmDoc.NavigationButtons.Count; i++) {
							EmNavigationButton b = (EmNavigationButton) EmDoc.NavigationButtons[i];
							if (b.Type == EmNavigationButton.ButtonType.PageNext || b.Type == EmNavigationButton.ButtonType.PageBack) {
								// This value is an X offset: each page button is centred across
								// the full canvas width.
								int cntYleft = CanvasSize.Width - b.GetSize().Width;
								cntYleft /= 2;
								b.Position.X = cntYleft;
							}
						}
					}
				}
			}
			else if (EmDoc.NavBtnLayout == NavigationButtonLayout.Right2Left) {
				// Right2Left puts the group column at the right edge, after the page buttons and
				// the grid.
				if (EmDoc.ChpBtnLayout == ChapterButtonLayout.Left2Right) {
					int diff = CanvasSize.Width - (TotalPBButtonsWidth + TotalBottomGroupWidth);
					if (EmDoc.PageButtonVisible) {
						for (int i = 0; i<EmDoc.NavigationButtons.Count; i++) {
							EmNavigationButton b = (EmNavigationButton) EmDoc.NavigationButtons[i];
							if (b.Type == EmNavigationButton.ButtonType.PageNext || b.Type == EmNavigationButton.ButtonType.PageBack) {
								diff -= b.GetSize().Width;
							}
						}
					}
					
					// Gaps: one per column, one more for the edge, two for the page buttons and
					// one for the group column.
					int separator = diff / (EmDoc.ChapterButtonColumns + (EmDoc.PageButtonVisible? 2: 0) + (EmDoc.PageJumpButtonVisible? 1: 0) + 1);
					int nX = separator;
	
					if (EmDoc.PageButtonVisible) {
						EmNavigationButton b = (EmNavigationButton) EmDoc.NavigationButtons[0];
						b.Position.X = nX;
						nX += b.GetSize().Width + separator;
					}
					int cCol = 0;
					int chX = nX;
					for (int i = 0; i<EmDoc.ChapterButtons.Count; i++) {
						if (cCol>=EmDoc.ChapterButtonColumns) {
							cCol = 0;
							chX = nX;
						}
						EmChapterButton b = (EmChapterButton) EmDoc.ChapterButtons[i];
						b.ThumbnailPosition.X = chX;
						b.TextPosition.X = chX;						
						chX += chbtnSize.Width + separator;
						cCol++;
					}
					nX += TotalPBButtonsWidth + separator * EmDoc.ChapterButtonColumns;
					if (EmDoc.PageButtonVisible) {
						EmNavigationButton b = (EmNavigationButton) EmDoc.NavigationButtons[1];
						b.Position.X = nX;
						nX += b.GetSize().Width + separator;
					}

					if (EmDoc.PageJumpButtonVisible) {
						for (int i = 0; i<EmDoc.NavigationButtons.Count; i++) {
							EmNavigationButton b = (EmNavigationButton) EmDoc.NavigationButtons[i];
							if (b.Type == EmNavigationButton.ButtonType.GroupNext ||
								b.Type == EmNavigationButton.ButtonType.GroupBack ||
								b.Type == EmNavigationButton.ButtonType.PageJump) {
								// Right-aligns each group button inside the column: column start +
								// column width - button width. A 60-wide button in an 80-wide
								// column starting at 600 gets X 620.
								b.Position.X = nX + TotalBottomGroupWidth - b.GetSize().Width;
							}
						}
					}
				} else {
					// Column-major: the page buttons stack vertically, so the width holds only the
					// grid columns and the group column.
					int diff = CanvasSize.Width - (TotalPBButtonsWidth + TotalBottomGroupWidth);
					int separator = diff / (EmDoc.ChapterButtonColumns + (EmDoc.PageJumpButtonVisible? 1: 0) + 1);
					int nX = separator;
					int cCol = 0;
					int chX = nX;
					for (int i = 0; i<EmDoc.ChapterButtons.Count; i++) {
						if (cCol>=EmDoc.ChapterButtonRows) {
							cCol = 0;
							chX += chbtnSize.Width + separator;
						}
						EmChapterButton b = (EmChapterButton) EmDoc.ChapterButtons[i];
						b.ThumbnailPosition.X = chX;
						b.TextPosition.X = chX;						
						cCol++;
					}

					// The group column starts after the left margin and every column with its
					// trailing gap.
					chX = TotalPBButtonsWidth + separator * (EmDoc.ChapterButtonColumns + 1);
					if (EmDoc.PageJumpButtonVisible) {
						for (int i = 0; i<EmDoc.NavigationButtons.Count; i++) {
							EmNavigationButton b = (EmNavigationButton) EmDoc.NavigationButtons[i];
							if (b.Type ==EmNavigationButton.ButtonType.GroupNext ||
								b.Type == EmNavigationButton.ButtonType.GroupBack ||
								b.Type == EmNavigationButton.ButtonType.PageJump) {
								b.Position.X = chX + TotalBottomGroupWidth - b.GetSize().Width;
							}
						}
					}
					if (EmDoc.PageButtonVisible) {
						for (int i = 0; i<EmDoc.NavigationButtons.Count; i++) {
							EmNavigationButton b = (EmNavigationButton) EmDoc.NavigationButtons[i];
							if (b.Type == EmNavigationButton.ButtonType.PageNext || b.Type == EmNavigationButton.ButtonType.PageBack) {
								// Centres the page buttons in the width left of the group column
								// and its gap.
								int cntXleft = CanvasSize.Width - b.GetSize().Width;
								if (EmDoc.PageJumpButtonVisible) {
									cntXleft -= separator + TotalBottomGroupWidth;
								}
								cntXleft /= 2;
								b.Position.X = cntXleft;
							}
						}
					}
				}
			}
			else if (EmDoc.NavBtnLayout == NavigationButtonLayout.Left2Right) {
				// Left2Right puts the group column at the left edge, before the page buttons and
				// the grid.
				if (EmDoc.ChpBtnLayout == ChapterButtonLayout.Left2Right) {
					int diff = CanvasSize.Width - (TotalPBButtonsWidth + TotalBottomGroupWidth);

					if (EmDoc.PageButtonVisible) {
						for (int i = 0; i<EmDoc.NavigationButtons.Count; i++) {
							EmNavigationButton b = (EmNavigationButton) EmDoc.NavigationButtons[i];
							if (b.Type == EmNavigationButton.ButtonType.PageNext || b.Type == EmNavigationButton.ButtonType.PageBack) {
								diff -= b.GetSize().Width;
							}
						}
					}
					int separator = diff / (EmDoc.ChapterButtonColumns + (EmDoc.PageButtonVisible? 2: 0) + (EmDoc.PageJumpButtonVisible? 1: 0) + 1);
					int nX = separator;
					if (EmDoc.PageJumpButtonVisible) {
						for (int i = 0; i<EmDoc.NavigationButtons.Count; i++) {
							EmNavigationButton b = (EmNavigationButton) EmDoc.NavigationButtons[i];
							if (b.Type == EmNavigationButton.ButtonType.GroupNext ||
								b.Type == EmNavigationButton.ButtonType.GroupBack ||
								b.Type == EmNavigationButton.ButtonType.PageJump) {
								// Group buttons are left-aligned at the column start.
								b.Position.X = nX;
							}
						}
						// The next element starts after the full column width and one gap.
						nX += TotalBottomGroupWidth + separator;
					}

					if (EmDoc.PageButtonVisible) {
						EmNavigationButton b = (EmNavigationButton) EmDoc.NavigationButtons[0];
						b.Position.X = nX;
						nX += b.GetSize().Width + separator;
					}
					
					int cCol = 0;
					int chX = nX;
					for (int i = 0; i<EmDoc.ChapterButtons.Count; i++) {
						if (cCol>=EmDoc.ChapterButtonColumns) {
							cCol = 0;
							chX = nX;
						}
						EmChapterButton b = (EmChapterButton) EmDoc.ChapterButtons[i];
						b.ThumbnailPosition.X = chX;
						b.TextPosition.X = chX;						
						chX += chbtnSize.Width + separator;
						cCol++;
					}
					
					nX += TotalPBButtonsWidth + separator * EmDoc.ChapterButtonColumns;
					if (EmDoc.PageButtonVisible) {
						EmNavigationButton b = (EmNavigationButton) EmDoc.NavigationButtons[1];
						b.Position.X = nX;
						nX += b.GetSize().Width + separator;
					}
				}
				else {
					// Column-major with the group column on the left: only the grid columns and
					// the group column share the width.
					int diff = CanvasSize.Width - (TotalPBButtonsWidth + TotalBottomGroupWidth);
					int separator = diff / (EmDoc.ChapterButtonColumns + (EmDoc.PageJumpButtonVisible? 1: 0) + 1);
					int nX = separator;
					if (EmDoc.PageJumpButtonVisible) {
						for (int i = 0; i<EmDoc.NavigationButtons.Count; i++) {
							EmNavigationButton b = (EmNavigationButton) EmDoc.NavigationButtons[i];
							if (b.Type == EmNavigationButton.ButtonType.GroupNext ||
								b.Type == EmNavigationButton.ButtonType.GroupBack ||
								b.Type == EmNavigationButton.ButtonType.PageJump) {
								b.Position.X = nX;
							}
						}
						nX += TotalBottomGroupWidth + separator;
					}
					int cCol = 0;
					int chX = nX;
					for (int i = 0; i<EmDoc.ChapterButtons.Count; i++) {
						if (cCol>=EmDoc.ChapterButtonRows) {
							cCol = 0;
							chX += chbtnSize.Width + separator;
						}
						EmChapterButton b = (EmChapterButton) EmDoc.ChapterButtons[i];
						b.ThumbnailPosition.X = chX;
						b.TextPosition.X = chX;						
						cCol++;
					}

					if (EmDoc.PageButtonVisible) {
						for (int i = 0; i<EmDoc.NavigationButtons.Count; i++) {
							EmNavigationButton b = (EmNavigationButton) EmDoc.NavigationButtons[i];
							if (b.Type == EmNavigationButton.ButtonType.PageNext || b.Type == EmNavigationButton.ButtonType.PageBack) {
								int cntXleft = CanvasSize.Width - b.GetSize().Width;
								if (EmDoc.PageJumpButtonVisible) {
									cntXleft -= separator + TotalBottomGroupWidth;
								}
								cntXleft /= 2;
								// Centres the page buttons in the width right of the group column,
								// offset by that column and its gap.
								b.Position.X = (EmDoc.PageJumpButtonVisible ? separator: 0) + TotalBottomGroupWidth + cntXleft;
							}
						}
					}
				}
			}
		}

		/// <summary>
		/// Compressed vertical layout: puts the first row at the top and the last row at the bottom
		/// of the space it may use. Rows are spaced by an equal pitch that can be smaller than a
		/// button, so rows may overlap. Navigation buttons are pinned to edges instead of being
		/// spaced.
		/// </summary>
		void DoVerticalLayoutStrategy2() {
			if (EmDoc.NavBtnLayout == NavigationButtonLayout.Bottom2Top) {
				if (EmDoc.ChpBtnLayout == ChapterButtonLayout.Left2Right) {
					// Pitch = (usable height - one button) / (rows - 1). Example: (480 - 24 - 110)
					// / 4 = 86 for 5 rows, so rows start at 0 to 344 and the last ends at 454,
					// above the group row at 456. A single row divides by 2 instead, which centres
					// it at 173.
					int separator =  (CanvasSize.Height - TotalBottomGroupHeight - EmChapterButton.ChapterButtonAttribute.PlaybackButtonSize.Height) / (EmDoc.ChapterButtonRows > 1? EmDoc.ChapterButtonRows - 1: 2);//number of rows -> how many have to be adjusted to fit. Maintain the original layout otherwise.
					int chY = 0;
					if (EmDoc.ChapterButtonRows == 1) {
						chY += separator;
					}
					int chCol = 0;
					for (int i = 0; i<EmDoc.ChapterButtons.Count; i++) {
						if (chCol>=EmDoc.ChapterButtonColumns) {
							chCol = 0;
							// Here the pitch already includes the button height, so it alone
							// advances to the next row.
							chY += separator;
						}
						EmChapterButton b = (EmChapterButton) EmDoc.ChapterButtons[i];
						b.ThumbnailPosition.Y = chY;
						b.TextPosition.Y = chY + (EmChapterButton.ThumbnailAttribute.Visible ? EmChapterButton.ThumbnailAttribute.ThumbnailSize.Height: 0);
						chCol++;
					}

					if (EmDoc.PageJumpButtonVisible) {
						for (int i = 0; i<EmDoc.NavigationButtons.Count; i++) {
							EmNavigationButton b = (EmNavigationButton) EmDoc.NavigationButtons[i];
							if (b.Type == EmNavigationButton.ButtonType.GroupNext ||
								b.Type == EmNavigationButton.ButtonType.GroupBack ||
								b.Type == EmNavigationButton.ButtonType.PageJump) {
								// Each group button is aligned to the bottom edge by its own
								// height, so their bottoms line up.
								b.Position.Y = CanvasSize.Height - b.GetSize().Height;
							}
						}
					}
					
					if (EmDoc.PageButtonVisible) {
						int cntYleft = CanvasSize.Height - TotalBottomGroupHeight;
						EmNavigationButton b = (EmNavigationButton) EmDoc.NavigationButtons[0];
						// Both page buttons are centred in the height above the group row.
						b.Position.Y = (cntYleft - b.GetSize().Height)/2;

						b = (EmNavigationButton) EmDoc.NavigationButtons[1];
						b.Position.Y = (cntYleft - b.GetSize().Height)/2;
					}
				} else {
					int separator = (CanvasSize.Height - TotalBottomGroupHeight - EmChapterButton.ChapterButtonAttribute.PlaybackButtonSize.Height) / (EmDoc.ChapterButtonRows > 1? EmDoc.ChapterButtonRows - 1: 2); 
					int chY = 0;
					if (EmDoc.ChapterButtonRows == 1) {
						chY += separator;
					}
					int cRow = 0;
					int chY2 = chY;
					for (int i = 0; i<EmDoc.ChapterButtons.Count; i++) {
						if (cRow>=EmDoc.ChapterButtonRows) {
							cRow = 0;
							chY2 = chY;
						}
						EmChapterButton b = (EmChapterButton) EmDoc.ChapterButtons[i];
						b.ThumbnailPosition.Y = chY2;
						b.TextPosition.Y = chY2 + (EmChapterButton.ThumbnailAttribute.Visible ? EmChapterButton.ThumbnailAttribute.ThumbnailSize.Height: 0);
						chY2 += separator;
						cRow++;
					}

					if (EmDoc.PageJumpButtonVisible) {
						for (int i = 0; i<EmDoc.NavigationButtons.Count; i++) {
							EmNavigationButton b = (EmNavigationButton) EmDoc.NavigationButtons[i];
							if (b.Type == EmNavigationButton.ButtonType.GroupNext ||
								b.Type == EmNavigationButton.ButtonType.GroupBack ||
								b.Type == EmNavigationButton.ButtonType.PageJump) {
								b.Position.Y = CanvasSize.Height - b.GetSize().Height;
							}
						}
					}

					if (EmDoc.PageButtonVisible) {
						EmNavigationButton b = (EmNavigationButton) EmDoc.NavigationButtons[0];
						// Page button 0 goes to the top edge, and page button 1 sits directly
						// above the group row.
						b.Position.Y = 0;
						b = (EmNavigationButton) EmDoc.NavigationButtons[1];
						b.Position.Y = CanvasSize.Height - TotalBottomGroupHeight - b.GetSize().Height;
					}
				}
			}

			else if (EmDoc.NavBtnLayout == NavigationButtonLayout.Default) {
				if (EmDoc.ChpBtnLayout == ChapterButtonLayout.Left2Right) {
					int separator =  (CanvasSize.Height - TotalBottomGroupHeight - EmChapterButton.ChapterButtonAttribute.PlaybackButtonSize.Height) / (EmDoc.ChapterButtonRows > 1? EmDoc.ChapterButtonRows - 1: 2);//number of rows -> how many have to be adjusted to fit. Maintain the original layout otherwise.
					// Default: the grid starts under the group row, which takes the top of the
					// screen.
					int chY = TotalBottomGroupHeight;
					if (EmDoc.ChapterButtonRows == 1) {
						chY += separator;
					}
					int chCol = 0;
					for (int i = 0; i<EmDoc.ChapterButtons.Count; i++) {
						if (chCol>=EmDoc.ChapterButtonColumns) {
							chCol = 0;
							chY += separator;
						}
						EmChapterButton b = (EmChapterButton) EmDoc.ChapterButtons[i];
						b.ThumbnailPosition.Y = chY;
						b.TextPosition.Y = chY + (EmChapterButton.ThumbnailAttribute.Visible ? EmChapterButton.ThumbnailAttribute.ThumbnailSize.Height: 0);
						chCol++;
					}

					if (EmDoc.PageJumpButtonVisible) {
						for (int i = 0; i<EmDoc.NavigationButtons.Count; i++) {
							EmNavigationButton b = (EmNavigationButton) EmDoc.NavigationButtons[i];
							if (b.Type == EmNavigationButton.ButtonType.GroupNext ||
								b.Type == EmNavigationButton.ButtonType.GroupBack ||
								b.Type == EmNavigationButton.ButtonType.PageJump) {
								// The group row sits on the top edge.
								b.Position.Y = 0;
							}
						}
					}

					if (EmDoc.PageButtonVisible) {
						int cntYleft = CanvasSize.Height - TotalBottomGroupHeight;
						EmNavigationButton b = (EmNavigationButton) EmDoc.NavigationButtons[0];
						// Page buttons are centred in the height below the group row.
						b.Position.Y = TotalBottomGroupHeight + (cntYleft - b.GetSize().Height)/2;

						b = (EmNavigationButton) EmDoc.NavigationButtons[1];
						b.Position.Y = TotalBottomGroupHeight + (cntYleft - b.GetSize().Height)/2;
					}
				} else {
					int separator =  (CanvasSize.Height - TotalBottomGroupHeight - EmChapterButton.ChapterButtonAttribute.PlaybackButtonSize.Height) / (EmDoc.ChapterButtonRows > 1? EmDoc.ChapterButtonRows - 1: 2);//number of rows -> how many have to be adjusted to fit. Maintain the original layout otherwise.
					int chY = TotalBottomGroupHeight;
					if (EmDoc.ChapterButtonRows == 1) {
						chY += separator;
					}

					int cRow = 0;
					int chY2 = chY;
					for (int i = 0; i<EmDoc.ChapterButtons.Count; i++) {
						if (cRow>=EmDoc.ChapterButtonRows) {
							cRow = 0;
							chY2 = chY;
						}
						EmChapterButton b = (EmChapterButton) EmDoc.ChapterButtons[i];
						b.ThumbnailPosition.Y = chY2;
						b.TextPosition.Y = chY2 + (EmChapterButton.ThumbnailAttribute.Visible ? EmChapterButton.ThumbnailAttribute.ThumbnailSize.Height: 0);
						chY2 += separator;
						cRow++;
					}
					if (EmDoc.PageJumpButtonVisible) {
						for (int i = 0; i<EmDoc.NavigationButtons.Count; i++) {
							EmNavigationButton b = (EmNavigationButton) EmDoc.NavigationButtons[i];
							if (b.Type == EmNavigationButton.ButtonType.GroupNext ||
								b.Type == EmNavigationButton.ButtonType.GroupBack ||
								b.Type == EmNavigationButton.ButtonType.PageJump) {
								b.Position.Y = 0;
							}
						}
					}

					if (EmDoc.PageButtonVisible) {
						EmNavigationButton b = (EmNavigationButton) EmDoc.NavigationButtons[0];
						// Page button 0 sits directly under the group row, and page button 1 sits
						// on the bottom edge.
						b.Position.Y = TotalBottomGroupHeight;
						b = (EmNavigationButton) EmDoc.NavigationButtons[1];
						b.Position.Y = CanvasSize.Height - b.GetSize().Height;
					}
				}
			}

			else if (EmDoc.NavBtnLayout == NavigationButtonLayout.Left2Right || EmDoc.NavBtnLayout == NavigationButtonLayout.Right2Left) {
				if (EmDoc.ChpBtnLayout == ChapterButtonLayout.Left2Right) {
					// With a side column, the grid may use the full canvas height.
					int separator =  (CanvasSize.Height - EmChapterButton.ChapterButtonAttribute.PlaybackButtonSize.Height) / (EmDoc.ChapterButtonRows > 1? EmDoc.ChapterButtonRows - 1: 2);
					int chY = 0;
					if (EmDoc.ChapterButtonRows == 1) {
						chY += separator;
					}
					int cRow = 0;
					for (int i = 0; i<EmDoc.ChapterButtons.Count; i++) {
						// Row-major fill: after ChapterButtonColumns buttons, Y advances by one
						// pitch.
						if (cRow>=EmDoc.ChapterButtonColumns) {
							cRow = 0;
							chY += separator;
						}
						EmChapterButton b = (EmChapterButton) EmDoc.ChapterButtons[i];
						b.ThumbnailPosition.Y = chY;
						b.TextPosition.Y = chY + (EmChapterButton.ThumbnailAttribute.Visible ? EmChapterButton.ThumbnailAttribute.ThumbnailSize.Height: 0);
						cRow++;
					}

					int cntXleft = 0;
					if (EmDoc.PageJumpButtonVisible) {
						int tmp = EmDoc.TotalPageJumpButtons;
						// When the group column is taller than the canvas, its two end entries are
						// pinned to the top and bottom edges, and the PageJump buttons are spread
						// evenly between them.
						if (TotalBottomGroupHeight > CanvasSize.Height) {
							int nY = 0;
							cntXleft = CanvasSize.Height;
							// The second-to-last entry sits at the top edge, and the jumps start
							// right under it.
							EmNavigationButton b = (EmNavigationButton) EmDoc.NavigationButtons[EmDoc.NavigationButtons.Count - 2];
							b.Position.Y = 0;
							cntXleft -= b.GetSize().Height;
							nY = b.GetSize().Height;

							b = (EmNavigationButton) EmDoc.NavigationButtons[EmDoc.NavigationButtons.Count - 1];
							// The last entry is aligned to the bottom edge.
							b.Position.Y = CanvasSize.Height - b.GetSize().Height;
							cntXleft -= b.GetSize().Height;

							b = (EmNavigationButton) EmDoc.NavigationButtons[2];
							// Entry 2 stands for the height of every jump button. Example: 480
							// minus two 30-high ends leaves 420; with ten 30-high jumps, (420 -
							// 30) / 9 = 43, so the jumps run from 30 to 417, ending at 447 above
							// the bottom entry at 450.
							int sep = (cntXleft - b.GetSize().Height) / (tmp - 1);
							for (int i = 0; i<EmDoc.NavigationButtons.Count; i++) {
								b = (EmNavigationButton) EmDoc.NavigationButtons[i];
								if (b.Type == EmNavigationButton.ButtonType.PageJump) {
									b.Position.Y = nY;
									nY += sep;
								}
							}
						} else {
							// When the column fits, it uses even gaps as in strategy 1: for
							// example, (480 - 120) / 6 = 60 for three jumps and two group buttons.
							cntXleft = (CanvasSize.Height - TotalBottomGroupHeight) / (tmp + 2 + 1);
							int topleft = cntXleft;
							EmNavigationButton b = (EmNavigationButton) EmDoc.NavigationButtons[EmDoc.NavigationButtons.Count - 2];
							b.Position.Y = topleft;
							topleft += b.GetSize().Height + cntXleft;
							for (int i = 0; i<EmDoc.NavigationButtons.Count; i++) {
								b = (EmNavigationButton) EmDoc.NavigationButtons[i];
								if (b.Type == EmNavigationButton.ButtonType.PageJump) {
									b.Position.Y = topleft;
									topleft += b.GetSize().Height + cntXleft;
								}
							}
							b = (EmNavigationButton) EmDoc.NavigationButtons[EmDoc.NavigationButtons.Count - 1];
							b.Position.Y = topleft;
							topleft += b.GetSize().Height + cntXleft;
						}
					}
					
					if (EmDoc.PageButtonVisible) {
						EmNavigationButton b = (EmNavigationButton) EmDoc.NavigationButtons[0];
						// Page buttons are centred on the full canvas height.
						b.Position.Y = (CanvasSize.Height - b.GetSize().Height)/2;

						b = (EmNavigationButton) EmDoc.NavigationButtons[1];
						b.Position.Y = (CanvasSize.Height - b.GetSize().Height)/2;
					}
				} else {
					// Column-major with a side column: each column is compressed to span the full
					// height.
					int separator =  (CanvasSize.Height - EmChapterButton.ChapterButtonAttribute.PlaybackButtonSize.Height) / (EmDoc.ChapterButtonRows > 1? EmDoc.ChapterButtonRows - 1: 2); 
					int chY = 0;
					if (EmDoc.ChapterButtonRows == 1) {
						chY += separator;
					}
					int cRow = 0;
					int chY2 = chY;
					for (int i = 0; i<EmDoc.ChapterButtons.Count; i++) {
						if (cRow>=EmDoc.ChapterButtonRows) {
							cRow = 0;
							chY2 = chY;
						}
						EmChapterButton b = (EmChapterButton) EmDoc.ChapterButtons[i];
						b.ThumbnailPosition.Y = chY2;
						b.TextPosition.Y = chY2 + (EmChapterButton.ThumbnailAttribute.Visible ? EmChapterButton.ThumbnailAttribute.ThumbnailSize.Height: 0);
						chY2 += separator;
						cRow++;
					}

					int cntXleft = 0;
					if (EmDoc.PageJumpButtonVisible) {
						int tmp = EmDoc.TotalPageJumpButtons;
						if (TotalBottomGroupHeight > CanvasSize.Height) {
							int nY = 0;
							cntXleft = CanvasSize.Height;
							EmNavigationButton b = (EmNavigationButton) EmDoc.NavigationButtons[EmDoc.NavigationButtons.Count - 2];
							b.Position.Y = 0;
							cntXleft -= b.GetSize().Height;
							nY = b.GetSize().Height;

							b = (EmNavigationButton) EmDoc.NavigationButtons[EmDoc.NavigationButtons.Count - 1];
							b.Position.Y = CanvasSize.Height - b.GetSize().Height;
							cntXleft -= b.GetSize().Height;

							b = (EmNavigationButton) EmDoc.NavigationButtons[2];
							int sep = (cntXleft - b.GetSize().Height) / (tmp - 1);
							for (int i = 0; i<EmDoc.NavigationButtons.Count; i++) {
								b = (EmNavigationButton) EmDoc.NavigationButtons[i];
								if (b.Type == EmNavigationButton.ButtonType.PageJump) {
									b.Position.Y = nY;
									nY += sep;
								}
							}
						} else {
							cntXleft = (CanvasSize.Height - TotalBottomGroupHeight) / (tmp + 2 + 1);
							int topleft = cntXleft;
							EmNavigationButton b = (EmNavigationButton) EmDoc.NavigationButtons[EmDoc.NavigationButtons.Count - 2];
							b.Position.Y = topleft;
							topleft += b.GetSize().Height + cntXleft;
							for (int i = 0; i<EmDoc.NavigationButtons.Count; i++) {
								b = (EmNavigationButton) EmDoc.NavigationButtons[i];
								if (b.Type == EmNavigationButton.ButtonType.PageJump) {
									b.Position.Y = topleft;
									topleft += b.GetSize().Height + cntXleft;
								}
							}
							b = (EmNavigationButton) EmDoc.NavigationButtons[EmDoc.NavigationButtons.Count - 1];
							b.Position.Y = topleft;
							topleft += b.GetSize().Height + cntXleft;
						}
					}
					
					if (EmDoc.PageButtonVisible) {
						EmNavigationButton b = (EmNavigationButton) EmDoc.NavigationButtons[0];
						// Page button 0 is pinned to the top edge, and page button 1 to the bottom
						// edge.
						b.Position.Y = 0;

						b = (EmNavigationButton) EmDoc.NavigationButtons[1];
						b.Position.Y = CanvasSize.Height - b.GetSize().Height;
					}
				}
			}
		}

		/// <summary>
		/// Compressed horizontal layout: puts the first column at the left and the last column at
		/// the right of the width it may use, pinning navigation buttons to edges. Only X values
		/// are written.
		/// </summary>
		void DoHorizontalLayoutStrategy2() {
			if (EmDoc.NavBtnLayout == NavigationButtonLayout.Bottom2Top || EmDoc.NavBtnLayout == NavigationButtonLayout.Default) {
				if (EmDoc.ChpBtnLayout == ChapterButtonLayout.Left2Right) {
					// Example: (720 - 150) / 5 = 114 for 6 columns puts them at 0 to 570, and the
					// last ends exactly at 720. A single column divides by 2 and lands centred at
					// 285.
					int separator =  (CanvasSize.Width - EmChapterButton.ChapterButtonAttribute.PlaybackButtonSize.Width) / (EmDoc.ChapterButtonColumns > 1? EmDoc.ChapterButtonColumns - 1: 2);
					int chX = 0;
					if (EmDoc.ChapterButtonColumns == 1) {
						chX += separator;
					}
					int chCol = 0;
					int chX2 = chX;
					for (int i = 0; i<EmDoc.ChapterButtons.Count; i++) {
						if (chCol>=EmDoc.ChapterButtonColumns) {
							chCol = 0;
							chX2 = chX;
						}
						EmChapterButton b = (EmChapterButton) EmDoc.ChapterButtons[i];
						b.ThumbnailPosition.X = chX2;
						b.TextPosition.X = chX2;						
						chX2 += separator;
						chCol++;
					}

					int cntYleft = 0;
					if (EmDoc.PageJumpButtonVisible) {
						int tmp = EmDoc.TotalPageJumpButtons;
						// If the group row is wider than the canvas, its end entries are pinned to
						// the left and right edges, and the PageJump buttons are spread between
						// them by one pitch.
						if (TotalBottomGroupWidth > CanvasSize.Width) {//adjust the group navigation strategy.
							int nX = 0;
							cntYleft = CanvasSize.Width;
							EmNavigationButton b = (EmNavigationButton) EmDoc.NavigationButtons[EmDoc.NavigationButtons.Count - 2];
							b.Position.X = 0;
							cntYleft -= b.GetSize().Width;
							nX = b.GetSize().Width;

							b = (EmNavigationButton) EmDoc.NavigationButtons[EmDoc.NavigationButtons.Count - 1];
							b.Position.X = CanvasSize.Width - b.GetSize().Width;
							cntYleft -= b.GetSize().Width;

							b = (EmNavigationButton) EmDoc.NavigationButtons[2];
							// Entry 2's width stands for every jump button: the pitch is (space
							// between the ends - one jump) / (jump count - 1).
							int sep = (cntYleft - b.GetSize().Width) / (tmp - 1);
							for (int i = 0; i<EmDoc.NavigationButtons.Count; i++) {
								b = (EmNavigationButton) EmDoc.NavigationButtons[i];
								if (b.Type == EmNavigationButton.ButtonType.PageJump) {
									b.Position.X = nX;
									nX += sep;
								}
							}
						} else {
							// When the row fits, it uses even gaps: one gap on each side of every
							// jump and group button.
							cntYleft = (CanvasSize.Width - TotalBottomGroupWidth) / (tmp + 2 + 1);
							int topleft = cntYleft;
							EmNavigationButton b = (EmNavigationButton) EmDoc.NavigationButtons[EmDoc.NavigationButtons.Count - 2];
							b.Position.X = topleft;
							topleft += b.GetSize().Width + cntYleft;
							for (int i = 0; i<EmDoc.NavigationButtons.Count; i++) {
								b = (EmNavigationButton) EmDoc.NavigationButtons[i];
								if (b.Type == EmNavigationButton.ButtonType.PageJump) {
									b.Position.X = topleft;
									topleft += b.GetSize().Width + cntYleft;
								}
							}
							b = (EmNavigationButton) EmDoc.NavigationButtons[EmDoc.NavigationButtons.Count - 1];
							b.Position.X = topleft;
							topleft += b.GetSize().Width + cntYleft;
						}
					}
					
					if (EmDoc.PageButtonVisible) {
						EmNavigationButton b = (EmNavigationButton) EmDoc.NavigationButtons[0];
						// The page buttons sit on the left and right edges, flanking the grid.
						b.Position.X = 0;

						b = (EmNavigationButton) EmDoc.NavigationButtons[1];
						b.Position.X = CanvasSize.Width - b.GetSize().Width;
					}
				} else {
					// Column-major: the columns are compressed across the full width.
					int separator = (CanvasSize.Width - EmChapterButton.ChapterButtonAttribute.PlaybackButtonSize.Width) / (EmDoc.ChapterButtonColumns > 1? EmDoc.ChapterButtonColumns - 1: 2);
					int chX = 0;
					if (EmDoc.ChapterButtonColumns == 1) {
						chX += separator;
					}
					int cCol = 0;
					for (int i = 0; i<EmDoc.ChapterButtons.Count; i++) {
						// After ChapterButtonRows buttons, the next column starts one pitch to the
						// right.
						if (cCol>=EmDoc.ChapterButtonRows) {
							cCol = 0;
							chX += separator;
						}
						EmChapterButton b = (EmChapterButton) EmDoc.ChapterButtons[i];
						b.ThumbnailPosition.X = chX;
						b.TextPosition.X = chX;						
						cCol++;
					}

					int cntYleft = 0;
					if (EmDoc.PageJumpButtonVisible) {
						int tmp = EmDoc.TotalPageJumpButtons;
						if (TotalBottomGroupWidth > CanvasSize.Width) {
							int nX = 0;
							cntYleft = CanvasSize.Width;
							EmNavigationButton b = (EmNavigationButton) EmDoc.NavigationButtons[EmDoc.NavigationButtons.Count - 2];
							b.Position.X = 0;
							cntYleft -= b.GetSize().Width;
							nX = b.GetSize().Width;

							b = (EmNavigationButton) EmDoc.NavigationButtons[EmDoc.NavigationButtons.Count - 1];
							b.Position.X = CanvasSize.Width - b.GetSize().Width;
							cntYleft -= b.GetSize().Width;

							b = (EmNavigationButton) EmDoc.NavigationButtons[2];
							int sep = (cntYleft - b.GetSize().Width) / (tmp - 1);
							for (int i = 0; i<EmDoc.NavigationButtons.Count; i++) {
								b = (EmNavigationButton) EmDoc.NavigationButtons[i];
								if (b.Type == EmNavigationButton.ButtonType.PageJump) {
									b.Position.X = nX;
									nX += sep;
								}
							}
						} else {
							cntYleft = (CanvasSize.Width - TotalBottomGroupWidth) / (tmp + 2 + 1);
							int leftovers = cntYleft;
							EmNavigationButton b = (EmNavigationButton) EmDoc.NavigationButtons[EmDoc.NavigationButtons.Count - 2];
							b.Position.X = leftovers;
							leftovers += b.GetSize().Width + cntYleft;
							for (int i = 0; i<EmDoc.NavigationButtons.Count; i++) {
								b = (EmNavigationButton) EmDoc.NavigationButtons[i];
								if (b.Type == EmNavigationButton.ButtonType.PageJump) {
									b.Position.X = leftovers;
									leftovers += b.GetSize().Width + cntYleft;
								}
							}
							b = (EmNavigationButton) EmDoc.NavigationButtons[EmDoc.NavigationButtons.Count - 1];
							b.Position.X = leftovers;
							leftovers += b.GetSize().Width + cntYleft;
						}
					}
					
					if (EmDoc.PageButtonVisible) {
						EmNavigationButton b = (EmNavigationButton) EmDoc.NavigationButtons[0];
						// The page buttons above and below the grid are centred on the full width.
						b.Position.X= (CanvasSize.Width - b.GetSize().Width)/2;

						b = (EmNavigationButton) EmDoc.NavigationButtons[1];
						b.Position.X = (CanvasSize.Width - b.GetSize().Width)/2;
					}
				}
			}
			else if (EmDoc.NavBtnLayout == NavigationButtonLayout.Left2Right) {
				if (EmDoc.ChpBtnLayout == ChapterButtonLayout.Left2Right) {
					// With the group column on the left, the grid uses only the width to its right
					// and starts at the column's right edge.
					int AvWidth = CanvasSize.Width - TotalBottomGroupWidth;
					int separator = (AvWidth - EmChapterButton.ChapterButtonAttribute.PlaybackButtonSize.Width) / (EmDoc.ChapterButtonColumns  > 1? EmDoc.ChapterButtonColumns - 1: 2);
					int chX = TotalBottomGroupWidth;
					if (EmDoc.ChapterButtonColumns == 1) {
						chX += separator;
					}
					int cCol = 0;
					int chX2= chX;
					for (int i = 0; i<EmDoc.ChapterButtons.Count; i++) {
						if (cCol>=EmDoc.ChapterButtonColumns) {
							cCol = 0;
							chX2 = chX;
						}
						EmChapterButton b = (EmChapterButton) EmDoc.ChapterButtons[i];
						b.ThumbnailPosition.X = chX2;
						b.TextPosition.X = chX2;						
						chX2 += separator;
						cCol++;
					}

					if (EmDoc.PageJumpButtonVisible) {
						for (int i = 0; i<EmDoc.NavigationButtons.Count; i++) {
							EmNavigationButton b = (EmNavigationButton) EmDoc.NavigationButtons[i];
							if (b.Type == EmNavigationButton.ButtonType.GroupNext ||
								b.Type == EmNavigationButton.ButtonType.GroupBack ||
								b.Type == EmNavigationButton.ButtonType.PageJump) {
								// The group column sits on the left edge.
								b.Position.X = 0;
							}
						}
					}
					
					if (EmDoc.PageButtonVisible) {
						EmNavigationButton b = (EmNavigationButton) EmDoc.NavigationButtons[0];
						// Page button 0 sits just right of the group column, and page button 1 on
						// the right edge.
						b.Position.X = TotalBottomGroupWidth;

						b = (EmNavigationButton) EmDoc.NavigationButtons[1];
						b.Position.X = CanvasSize.Width - b.GetSize().Width;
					}
				} else {
					int AvWidth = CanvasSize.Width - TotalBottomGroupWidth;
					int separator = (AvWidth - EmChapterButton.ChapterButtonAttribute.PlaybackButtonSize.Width) / (EmDoc.ChapterButtonColumns > 1? EmDoc.ChapterButtonColumns - 1: 2);
					int chX = TotalBottomGroupWidth;
					if (EmDoc.ChapterButtonColumns == 1) {
						chX += separator;
					}
					int cRow = 0;
					for (int i = 0; i<EmDoc.ChapterButtons.Count; i++) {
						if (cRow>=EmDoc.ChapterButtonRows) {
							cRow = 0;
							chX += separator;
						}
						EmChapterButton b = (EmChapterButton) EmDoc.ChapterButtons[i];
						b.ThumbnailPosition.X = chX;
						b.TextPosition.X = chX;						
						cRow++;
					}

					if (EmDoc.PageJumpButtonVisible) {
						for (int i = 0; i<EmDoc.NavigationButtons.Count; i++) {
							EmNavigationButton b = (EmNavigationButton) EmDoc.NavigationButtons[i];
							if (b.Type == EmNavigationButton.ButtonType.GroupNext ||
								b.Type == EmNavigationButton.ButtonType.GroupBack ||
								b.Type == EmNavigationButton.ButtonType.PageJump) {
								b.Position.X = 0;
							}
						}
					}
					
					if (EmDoc.PageButtonVisible) {
						// Page buttons are centred in the width right of the group column.
						int cntX = CanvasSize.Width - TotalBottomGroupWidth;
						EmNavigationButton b = (EmNavigationButton) EmDoc.NavigationButtons[0];
						b.Position.X = TotalBottomGroupWidth + (cntX - b.GetSize().Width)/2;

						b = (EmNavigationButton) EmDoc.NavigationButtons[1];
						b.Position.X = TotalBottomGroupWidth + (cntX - b.GetSize().Width)/2;
					}
				}
			}

			else if (EmDoc.NavBtnLayout == NavigationButtonLayout.Right2Left) {
				if (EmDoc.ChpBtnLayout == ChapterButtonLayout.Left2Right) {
					// With the group column on the right, the grid spans the width left of it,
					// starting at X 0.
					int AvWidth = CanvasSize.Width - TotalBottomGroupWidth;
					
					int separator = (AvWidth - EmChapterButton.ChapterButtonAttribute.PlaybackButtonSize.Width) / (EmDoc.ChapterButtonColumns > 1? EmDoc.ChapterButtonColumns - 1: 2);
					int chX = 0;
					if (EmDoc.ChapterButtonColumns == 1) {
						chX += separator;
					}
					int cCol = 0;
					int chX2= chX;
					for (int i = 0; i<EmDoc.ChapterButtons.Count; i++) {
						if (cCol>=EmDoc.ChapterButtonColumns) {
							cCol = 0;
							chX2 = chX;
						}
						EmChapterButton b = (EmChapterButton) EmDoc.ChapterButtons[i];
						b.ThumbnailPosition.X = chX2;
						b.TextPosition.X = chX2;						
						chX2 += separator;
						cCol++;
					}
					if (EmDoc.PageJumpButtonVisible) {
						for (int i = 0; i<EmDoc.NavigationButtons.Count; i++) {
							EmNavigationButton b = (EmNavigationButton) EmDoc.NavigationButtons[i];
							if (b.Type == EmNavigationButton.ButtonType.GroupNext ||
								b.Type == EmNavigationButton.ButtonType.GroupBack ||
								b.Type == EmNavigationButton.ButtonType.PageJump) {
								// Each group button is right-aligned on the canvas edge by its own
								// width.
								b.Position.X = CanvasSize.Width - b.GetSize().Width;
							}
						}
					}
					
					if (EmDoc.PageButtonVisible) {
						EmNavigationButton b = (EmNavigationButton) EmDoc.NavigationButtons[0];
						b.Position.X = 0;
						
						b = (EmNavigationButton) EmDoc.NavigationButtons[1];
						// Page button 1 sits directly left of the group column.
						b.Position.X = CanvasSize.Width - TotalBottomGroupWidth - b.GetSize().Width;
					}
				} else {
					int AvWidth = CanvasSize.Width - TotalBottomGroupWidth;
					
					int separator = (AvWidth - EmChapterButton.ChapterButtonAttribute.PlaybackButtonSize.Width) / (EmDoc.ChapterButtonColumns > 1? EmDoc.ChapterButtonColumns - 1: 2);
					int chX = 0;
					if (EmDoc.ChapterButtonColumns == 1) {
						chX += separator;
					}
					int cRow = 0;
					for (int i = 0; i<EmDoc.ChapterButtons.Count; i++) {
						if (cRow>=EmDoc.ChapterButtonRows) {
							cRow = 0;
							chX += separator;
						}
						EmChapterButton b = (EmChapterButton) EmDoc.ChapterButtons[i];
						b.ThumbnailPosition.X = chX;
						b.TextPosition.X = chX;						
						cRow++;
					}
					if (EmDoc.PageJumpButtonVisible) {
						for (int i = 0; i<EmDoc.NavigationButtons.Count; i++) {
							EmNavigationButton b = (EmNavigationButton) EmDoc.NavigationButtons[i];
							if (b.Type == EmNavigationButton.ButtonType.GroupNext ||
								b.Type == EmNavigationButton.ButtonType.GroupBack ||
								b.Type == EmNavigationButton.ButtonType.PageJump) {
								b.Position.X = CanvasSize.Width - b.GetSize().Width;
							}
						}
					}
					if (EmDoc.PageButtonVisible) {
						// Page buttons are centred in the width left of the group column.
						int CntAvWidth = CanvasSize.Width - TotalBottomGroupWidth;
						EmNavigationButton b = (EmNavigationButton) EmDoc.NavigationButtons[0];
						b.Position.X = (CntAvWidth - b.GetSize().Width)/2;
						
						b = (EmNavigationButton) EmDoc.NavigationButtons[1];
						b.Position.X = (CntAvWidth - b.GetSize().Width)/2;
					}
				}
			}
		}

		/// <summary>
		/// Returns a list of rectangles with the overlapped areas. Capped at horizontal and vertical canvas sizes.
		/// </summary>
		/// <param name="ScreenRect">Screen position and size.</param>
		/// <param name="overlapType">Type of the overlap. Normally some rectangles will fall outside the screen. They can overlap.</param>
		/// <returns>An ArrayList of all found overlaps of rectangles.</returns>
		public ArrayList GetOverlappingRectangles(Rectangle ScreenRect, ref OverlapType overlapType) {
			// Positions are read as stored, so they must be in the same space as ScreenRect, as
			// they are after DoLayout. Each collision adds its intersection rectangle, and
			// overlapType ends as None, Rectangle, Screen or Both.
			ArrayList temp = new ArrayList(0);
			// The output starts at None, so a call that finds nothing reports no overlap.
			overlapType = OverlapType.None;
			bool overlap1 = false;//between elements
			bool overlap2 = false;//between border of rectangles and canvas
			// When only the thumbnail or only the text is the button area, thumbnail and text
			// rectangles are tested separately; otherwise each chapter button is tested as one
			// PlaybackButtonSize box.
			if (EmChapterButton.ChapterButtonAttribute.Area == ButtonArea.ThumbnailOnly || EmChapterButton.ChapterButtonAttribute.Area == ButtonArea.TextOnly) {
				for (int i = 0; i<EmDoc.ChapterButtons.Count; i++) {
					EmChapterButton b = (EmChapterButton) EmDoc.ChapterButtons[i];
					if (EmChapterButton.ThumbnailAttribute.Visible) {
						Rectangle cur = new Rectangle(b.ThumbnailPosition, EmChapterButton.ThumbnailAttribute.ThumbnailSize);
						// The inner loop starts at i+1, so each pair of chapter buttons is tested
						// once, and a button's own thumbnail and text are never tested against
						// each other.
						for (int j = i+1; j<EmDoc.ChapterButtons.Count; j++) {
							EmChapterButton a = (EmChapterButton) EmDoc.ChapterButtons[j];
							Rectangle tmpa = new Rectangle(a.ThumbnailPosition, EmChapterButton.ThumbnailAttribute.ThumbnailSize);
							if (tmpa.IntersectsWith(cur)) {
								overlap1 = true;
								// Intersect shrinks the rectangle to the shared region, and that
								// region is what gets recorded.
								tmpa.Intersect(cur);
								temp.Add(tmpa);
							}
							if (EmChapterButton.TextAttribute.Visible) {
								tmpa = new Rectangle(a.TextPosition, EmChapterButton.TextAttribute.TextSize);
								if (tmpa.IntersectsWith(cur)) {
									overlap1 = true;
									tmpa.Intersect(cur);
									temp.Add(tmpa);
								}
							}
						}
						// Every chapter thumbnail is tested against every navigation button.
						for (int j = 0; j<EmDoc.NavigationButtons.Count; j++) {
							EmNavigationButton a = (EmNavigationButton) EmDoc.NavigationButtons[j];
							Rectangle tmpa = new Rectangle(a.Position, a.GetSize());
							if (tmpa.IntersectsWith(cur)) {
								overlap1 = true;
								tmpa.Intersect(cur);
								temp.Add(tmpa);
							}
						}
					}

					if (EmChapterButton.TextAttribute.Visible) {
						Rectangle cur = new Rectangle(b.TextPosition, EmChapterButton.TextAttribute.TextSize);
						for (int j = i+1; j<EmDoc.ChapterButtons.Count; j++) {
							EmChapterButton a = (EmChapterButton) EmDoc.ChapterButtons[j];
							if (EmChapterButton.ThumbnailAttribute.Visible) {
								Rectangle tmpa = new Rectangle(a.ThumbnailPosition, EmChapterButton.ThumbnailAttribute.ThumbnailSize);
								if (tmpa.IntersectsWith(cur)) {
									overlap1 = true;
									tmpa.Intersect(cur);
									temp.Add(tmpa);
								}
							}
							Rectangle tmpb = new Rectangle(a.TextPosition, EmChapterButton.TextAttribute.TextSize);
							if (tmpb.IntersectsWith(cur)) {
								overlap1 = true;
								tmpb.Intersect(cur);
								temp.Add(tmpb);
							}
						}
						// Every chapter text area is tested against every navigation button.
						for (int j = 0; j<EmDoc.NavigationButtons.Count; j++) {
							EmNavigationButton a = (EmNavigationButton) EmDoc.NavigationButtons[j];
							Rectangle tmpa = new Rectangle(a.Position, a.GetSize());
							if (tmpa.IntersectsWith(cur)) {
								overlap1 = true;
								tmpa.Intersect(cur);
								temp.Add(tmpa);
							}
						}
					}
				}
				for (int i = 0; i<EmDoc.ChapterButtons.Count; i++) {
					EmChapterButton b = (EmChapterButton) EmDoc.ChapterButtons[i];
					Rectangle tmp;
					if (EmChapterButton.ThumbnailAttribute.Visible) {
						tmp = new Rectangle(b.ThumbnailPosition, EmChapterButton.ThumbnailAttribute.ThumbnailSize);
						// A rectangle that sticks out of the screen raises the screen flag; only
						// its part still inside is recorded, so one entirely off-screen adds no
						// rectangle.
						if (!ScreenRect.Contains(tmp) ) {
							overlap2 = true;
							if (tmp.IntersectsWith(ScreenRect)) {
								tmp.Intersect(ScreenRect);
								temp.Add(tmp);
							}
						}
					}
					if (EmChapterButton.TextAttribute.Visible) {
						tmp = new Rectangle(b.TextPosition, EmChapterButton.TextAttribute.TextSize);
						if (!ScreenRect.Contains(tmp) ) {
							overlap2 = true;
							if (tmp.IntersectsWith(ScreenRect)) {
								tmp.Intersect(ScreenRect);
								temp.Add(tmp);
							}
						}
					}
				}
			} else {
				for (int i = 0; i<EmDoc.ChapterButtons.Count; i++) {
					EmChapterButton b = (EmChapterButton) EmDoc.ChapterButtons[i];
					// The whole button is one box of PlaybackButtonSize at the button's Position.
					Rectangle tmp = new Rectangle(b.Position, EmChapterButton.ChapterButtonAttribute.PlaybackButtonSize);
					for (int j = i+1; j<EmDoc.ChapterButtons.Count; j++) {
						EmChapterButton a = (EmChapterButton) EmDoc.ChapterButtons[j];
						Rectangle tmpa = new Rectangle(a.Position, EmChapterButton.ChapterButtonAttribute.PlaybackButtonSize);
						if (tmpa.IntersectsWith(tmp)) {
							overlap1 = true;
							tmpa.Intersect(tmp);
							temp.Add(tmpa);
						}
					}
					for (int j = 0; j<EmDoc.NavigationButtons.Count; j++) {
						EmNavigationButton a = (EmNavigationButton) EmDoc.NavigationButtons[j];
						Rectangle tmpa = new Rectangle(a.Position, a.GetSize());
						if (tmpa.IntersectsWith(tmp)) {
							overlap1 = true;
							tmpa.Intersect(tmp);
							temp.Add(tmpa);
						}
					}
				}
				for (int i = 0; i<EmDoc.ChapterButtons.Count; i++) {
					EmChapterButton b = (EmChapterButton) EmDoc.ChapterButtons[i];
					Rectangle tmp = new Rectangle(b.Position, EmChapterButton.ChapterButtonAttribute.PlaybackButtonSize);
					if (!ScreenRect.Contains(tmp) ) {
						overlap2 = true;
						if (tmp.IntersectsWith(ScreenRect)) {
							tmp.Intersect(ScreenRect);
							temp.Add(tmp);
						}
					}
				}
			}
			// Navigation buttons are tested pairwise, each pair once.
			for (int i = 0; i<EmDoc.NavigationButtons.Count; i++) {
				EmNavigationButton b = (EmNavigationButton) EmDoc.NavigationButtons[i];
				Rectangle tmp = new Rectangle(b.Position, b.GetSize());
				for (int j = i+1; j<EmDoc.NavigationButtons.Count; j++) {
					EmNavigationButton a = (EmNavigationButton) EmDoc.NavigationButtons[j];
					Rectangle tmpa = new Rectangle(a.Position, a.GetSize());
					if (tmpa.IntersectsWith(tmp)) {
						overlap1 = true;
						tmpa.Intersect(tmp);
						temp.Add(tmpa);
					}
				}
			}
			// Navigation buttons that extend past the screen are handled like chapter buttons: the
			// flag is set and their inside part is recorded.
			for (int i = 0; i<EmDoc.NavigationButtons.Count; i++) {
				EmNavigationButton b = (EmNavigationButton) EmDoc.NavigationButtons[i];
				Rectangle tmp = new Rectangle(b.Position, b.GetSize());
				if (!ScreenRect.Contains(tmp) ) {
					overlap2 = true;
					if (tmp.IntersectsWith(ScreenRect)) {
						tmp.Intersect(ScreenRect);
						temp.Add(tmp);
					}
				}
			}
			// Maps the two flags to the result: both give Both, only button-to-button gives
			// Rectangle, only screen-edge gives Screen, and neither keeps None.
			if (overlap1 && overlap2 == true) {
				overlapType = OverlapType.Both;
			} else if (overlap1) {
				overlapType = OverlapType.Rectangle;
			} else if (overlap2) {
				overlapType = OverlapType.Screen;
			}
			// A pair can contribute more than one rectangle, for example when both the thumbnail
			// and the text of one button touch another element.
			return temp;
		}
	}
}
