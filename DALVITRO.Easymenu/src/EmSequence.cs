/*
 * Works out the four neighbour links of every button on a menu page and writes them into the
 * document through GetButton. Buttons are addressed by number: chapters 1 to N, then page-feed
 * backward N + 1 and forward N + 2 when page buttons are shown, then the page-jump buttons, then
 * two group-jump buttons. UpdateHighlightSequence runs Init first, which fixes the line length,
 * the line count and how four abstract directions map onto left, right, top and bottom. It then
 * runs a fixed series of passes, each of which may overwrite links set by earlier ones, so their
 * order decides the result. The passes share counters kept in fields, and connectorNumber, counted
 * in the forward page-feed pass, tells later passes whether the last line is only partly filled.
 */
namespace DALVITRO.Easymenu
{
    /// <summary>
    /// Generates nB, nC, nD, nE button ID data sequences that link between
    /// buttons in the same menu, defining how the highlight moves.
    /// </summary>
    public class EmSequence
    {
        /// <summary>
        /// Source of the layout settings and button counts, and the target of every link that
        /// Populate writes.
        /// </summary>
        EmDocument EmDoc;
        // Capture orientation and length of highlight sequence
        private int buttonsInLayoutDir;
        /// <summary>
        /// buttonsInLayoutDir is the length of one line, a row in Left2Right layout and a column
        /// otherwise. After Init this is the number of lines the chapters actually fill, the
        /// ceiling of TotalChapterButtons / buttonsInLayoutDir.
        /// </summary>
        private int buttonsInOtherDir;
        /// <summary>
        /// Their product, buttonsInLayoutDir times buttonsInOtherDir, is the grid size that bounds
        /// the per-line loops and is used to count the empty slots of a short last line.
        /// </summary>
        private int actualNumberRows;
        private int actualNumberColumns;
        // Counters
        private int countLayoutDir;
        /// <summary>
        /// Counts inner-loop steps of UpdatePlayback; only while it is still zero can the first
        /// page-jump button link back to button 1.
        /// </summary>
        private int countInverseDir;
        // Variables to assign a direction to each of nB, nC, nD and nE, which define how the highlight moves in the menu
        private int ObjectIDButtonDir1;
        private int ObjectIDButtonDir2;
        private int ObjectIDButtonDir3;
        private int ObjectIDButtonDir4;
        // Number of 'Page feed' buttons and the first button of the last line
        private int numberPagefeed;
        /// <summary>
        /// Number of chapter buttons before the last line, so cornerButton + 1 opens the last line;
        /// with 7 chapters in lines of 3 it is 6 and button 7 starts the last line.
        /// </summary>
        private int cornerButton;
        /// <summary>
        /// Raised once per completely filled line in UpdatePagefeedForward; a value above zero but
        /// below buttonsInOtherDir marks a short last line.
        /// </summary>
        private int connectorNumber = 0; // Counter for connections between lines/rows
        
        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="EmDocumentReference">The Easymenu spreadsheet</param>
        public EmSequence(EmDocument EmDocumentReference)
        {
            EmDoc = EmDocumentReference;
        }
        
        /// <summary>
        /// Update the linking data for the current Easymenu spreadsheet.
        /// </summary>
        public void UpdateHighlightSequence()
        {
            // Init must run first, because every later pass reads the line length, the corner
            // index and the direction codes it sets.
            Init();
            // UpdatePagefeedBackward resets countLayoutDir, which UpdatePlayback advances, so this
            // order must hold.
            UpdatePlayback();
            UpdatePagefeedBackward();
            UpdatePagefeedForward();
            
            // the catch-up
            UpdatePagefeedMissing();
            
            // Loops
            UpdatePagefeedLoop();
            // Runs after the page-feed passes, so wherever both write the same link of a page-feed
            // or page-jump button, the value set here is the one kept.
            UpdatePagejmp();
            
            // Missing Buttons
            UpdatePagejmpMissing();
            
            // Group PageJmp
            UpdateGroupjmp();
        } // End of function updateHighlightSequence()
        
        
        
        /// <summary>
        /// Initialise the data for the Playback highlight sequence.
        /// </summary>
        private void Init()
        {
            // Initialize value for Highlight Sequence
            countLayoutDir = 0; countInverseDir = 0; connectorNumber = 0;
            if (EmDoc.ChpBtnLayout == ChapterButtonLayout.Left2Right)
            {                
                // A Left2Right layout fills rows, so its lines are rows and the line length is the
                // column count; otherwise the lines are columns.
                buttonsInLayoutDir = EmDoc.ChapterButtonColumns;
                buttonsInOtherDir = EmDoc.ChapterButtonRows;
            }
            else
            {                
                buttonsInLayoutDir = EmDoc.ChapterButtonRows;
                buttonsInOtherDir = EmDoc.ChapterButtonColumns;
            }
            
            // When there are fewer chapters than a line can hold, the line shrinks to the chapter
            // count, so 2 chapters in a 4-column layout give a single line of 2.
            if (EmDoc.TotalChapterButtons < buttonsInLayoutDir)
            {
                buttonsInLayoutDir = EmDoc.TotalChapterButtons;
                buttonsInOtherDir = 1;
            }
            
            // Finds the smallest i for which i lines hold all chapters: for 7 chapters in lines of
            // 3, i stops at 3 because 7 > 6 but 7 <= 9. With no chapters the loop does not run and
            // i stays 0.
            int i = 0;
            for ( ; EmDoc.TotalChapterButtons > buttonsInLayoutDir * i; i++)
            {}
            // From here on the line count is this computed value, not the configured row or column
            // count.
            buttonsInOtherDir = i;
            
            if (EmDoc.ChpBtnLayout == ChapterButtonLayout.Left2Right)
            {
                actualNumberColumns = buttonsInLayoutDir;
                actualNumberRows = buttonsInOtherDir;
                // Left2Right: along the line, next is Right (2) and previous is Left (1); across
                // lines, previous is Top (3) and next is Bottom (4).
                ObjectIDButtonDir2 = 1;
                ObjectIDButtonDir1 = 2;
                ObjectIDButtonDir3 = 3;
                ObjectIDButtonDir4 = 4;
            }
            else
            {
                actualNumberRows = buttonsInLayoutDir;
                actualNumberColumns = buttonsInOtherDir;
                // Top2Bottom: along the line, next is Bottom (4) and previous is Top (3); across
                // lines, previous is Left (1) and next is Right (2).
                ObjectIDButtonDir1 = 4;
                ObjectIDButtonDir2 = 3;
                ObjectIDButtonDir4 = 2;
                ObjectIDButtonDir3 = 1;
            }
            
            // The page-feed buttons take the two numbers after the last chapter, so page-jump
            // numbering starts at TotalChapterButtons + numberPagefeed + 1.
            if (EmDoc.PageButtonVisible)
            {
                numberPagefeed = 2;
            }
            else
            {
                numberPagefeed = 0;
            }
            
            // With 7 chapters in lines of 3 this is 3 * 2 = 6; with a single line it is 0, so
            // cornerButton + i then points back into the first line.
            cornerButton = buttonsInLayoutDir * (buttonsInOtherDir - 1); 
        } // End of Playback Highlight initialisation
        
        /// <summary>
        /// Set input button line to button nB/C/D/E with target "end".
        /// </summary>
        /// <param name="ObjectIDButtonDir">Value between 1 and 4 inclusive. 1 = nB, etc.</param>
        /// <param name="start">The button line to be modified.</param>
        /// <param name="end">The new target button line.</param>
        private void Populate(int ObjectIDButtonDir, int start, int end)
        {
            // Only the link of start in the given direction is replaced; the reverse link is never
            // set here, so callers write both ends when they want a two-way link. Codes outside 1
            // to 4 change nothing.
            switch(ObjectIDButtonDir)
            {
                case 1: EmDoc.GetButton(start).LeftButton = EmDoc.GetButton(end); break;
                case 2: EmDoc.GetButton(start).RightButton = EmDoc.GetButton(end); break;
                case 3: EmDoc.GetButton(start).TopButton = EmDoc.GetButton(end); break;
                case 4: EmDoc.GetButton(start).BottomButton = EmDoc.GetButton(end); break;
                default: break;
            }
        } // End of function Populate()
        
        /// <summary>
        /// Update the Playback buttons.
        /// </summary>
        private void UpdatePlayback()
        {
            int i;
            // count tracks chapters not yet visited. Each full line lowers it by
            // buttonsInLayoutDir, so on entering the last line it equals the number of buttons in
            // that line.
            int count = EmDoc.TotalChapterButtons;
            // One pass per line: countLayoutDir is the number of buttons in earlier lines, and the
            // loop stops when it reaches the grid size.
            while (countLayoutDir + buttonsInLayoutDir <= actualNumberRows * actualNumberColumns)
            {
                // Covers positions 1 to buttonsInLayoutDir - 1; the last position of each full
                // line gets its cross-line links in UpdatePagefeedForward.
                for (i = 1; i < buttonsInLayoutDir; i++)
                {
                    if (count >= 1)
                    {
                        // Links button i and i + 1 both ways only while a later chapter exists in
                        // this line, so a last line holding only button 7 gets no along-line link
                        // here.
                        if (count > 1)
                        {                        
                            Populate(ObjectIDButtonDir1, countLayoutDir + i,  countLayoutDir + i + 1);
                            Populate(ObjectIDButtonDir2, countLayoutDir + i + 1, countLayoutDir + i);
                        }
                        
                        // First line: its previous-line direction wraps, either to the page-jump
                        // buttons or round to the last line.
                        if (countLayoutDir == 0)
                        {
                            // Page-jump buttons shown and navigation running across the chapter
                            // layout: Left2Right chapters with vertical navigation, or Top2Bottom
                            // chapters with horizontal navigation. Later passes repeat this test.
                            if (EmDoc.PageJumpButtonVisible && ( (EmDoc.ChpBtnLayout == ChapterButtonLayout.Left2Right && (EmDoc.NavBtnLayout == NavigationButtonLayout.Top2Bottom || EmDoc.NavBtnLayout == NavigationButtonLayout.Bottom2Top)) || (EmDoc.ChpBtnLayout == ChapterButtonLayout.Top2Bottom && (EmDoc.NavBtnLayout == NavigationButtonLayout.Left2Right ||EmDoc.NavBtnLayout == NavigationButtonLayout.Right2Left))))
                            {
                                Populate(ObjectIDButtonDir3, countLayoutDir + i, (EmDoc.TotalChapterButtons + numberPagefeed + 1));
                                // This holds only on the very first inner step, so button 1 is the
                                // only button the first page-jump button gets as its next-line
                                // target here.
                                if (countInverseDir == 0)
                                {
                                    Populate(ObjectIDButtonDir4, (EmDoc.TotalChapterButtons + numberPagefeed + 1), countLayoutDir + i);
                                }
                            }
                            else if (cornerButton + i <= EmDoc.TotalChapterButtons)
                            {
                                // The same position exists in the last line: with 7 chapters in
                                // lines of 3, cornerButton is 6, so buttons 1 and 7 link to each
                                // other.
                                Populate(ObjectIDButtonDir3, i, (cornerButton + i));
                                Populate(ObjectIDButtonDir4, (cornerButton + i), i);
                            }
                            else
                            {
                                // The last line is short at this position, so the wrap goes to the
                                // line before it: in the same example button 2 pairs with 6 + 2 -
                                // 3 = 5.
                                Populate(ObjectIDButtonDir3, i, cornerButton + i - buttonsInLayoutDir);
                                Populate(ObjectIDButtonDir4, cornerButton + i - buttonsInLayoutDir, i);
                            }
                        }
                        else
                        {
                            // Later lines link each button both ways with the button at the same
                            // position in the previous line, buttonsInLayoutDir numbers back.
                            Populate(ObjectIDButtonDir3, countLayoutDir + i, countLayoutDir + i - buttonsInLayoutDir);
                            Populate(ObjectIDButtonDir4, countLayoutDir + i - buttonsInLayoutDir, countLayoutDir + i);
                        }
                        count--;
                    }
                    countInverseDir++;
                }
                
                countLayoutDir += buttonsInLayoutDir;
                // This extra decrement stands for the line's last position, which the inner loop
                // skips.
                count--;
            } // outer while-loop
        } // End of updatePlayback()
        
        /// <summary>
        /// Update the PageFeedBackward buttons.
        /// </summary>
        private void UpdatePagefeedBackward()
        {
            // UpdatePlayback leaves this at the grid size, so it is reset before this pass walks
            // the same line starts again.
            countLayoutDir = 0; // Reset the counter
            while (countLayoutDir + buttonsInLayoutDir <= actualNumberRows * actualNumberColumns)
            {
                // With page buttons shown, every line start moves back to page-feed backward N +
                // 1, but N + 1 moves forward only to button 1.
                if (EmDoc.PageButtonVisible)
                {
                    Populate(ObjectIDButtonDir2, countLayoutDir + 1, (EmDoc.TotalChapterButtons + 1));
                    if (countLayoutDir == 0)
                    {
                        Populate(ObjectIDButtonDir1, (EmDoc.TotalChapterButtons + 1), countLayoutDir + 1);
                    }
                }
                else if (EmDoc.PageJumpButtonVisible && ((EmDoc.ChpBtnLayout == ChapterButtonLayout.Left2Right && (EmDoc.NavBtnLayout == NavigationButtonLayout.Left2Right || EmDoc.NavBtnLayout == NavigationButtonLayout.Right2Left)) || (EmDoc.ChpBtnLayout == ChapterButtonLayout.Top2Bottom && (EmDoc.NavBtnLayout == NavigationButtonLayout.Top2Bottom || EmDoc.NavBtnLayout == NavigationButtonLayout.Bottom2Top))))
                {
                    // Full line: the line start moves back to the first page-jump button, which is
                    // N + 1 here because numberPagefeed is 0 in this branch.
                    if (countLayoutDir + buttonsInLayoutDir <= EmDoc.TotalChapterButtons)
                    {
                        Populate(ObjectIDButtonDir2, countLayoutDir + 1, (EmDoc.TotalChapterButtons + 1));
                        if (countLayoutDir == 0)
                        {
                            Populate(ObjectIDButtonDir1, (EmDoc.TotalChapterButtons + 1), countLayoutDir + 1);
                        }
                    }
                    else
                    {
                        // Short last line: its first and last chapters close a loop within that
                        // line; with 7 chapters in lines of 3, button 7 links to itself both ways.
                        Populate(ObjectIDButtonDir1, EmDoc.TotalChapterButtons, countLayoutDir + 1);
                        Populate(ObjectIDButtonDir2, countLayoutDir + 1, EmDoc.TotalChapterButtons);
                    }
                }
                else
                {
                    // With neither a page-feed target nor a page-jump target, each line wraps on
                    // itself: with lines of 3, button 3 moves next to 1 and button 1 moves back to
                    // 3.
                    if (countLayoutDir + buttonsInLayoutDir <= EmDoc.TotalChapterButtons)
                    {
                        Populate(ObjectIDButtonDir1, countLayoutDir + buttonsInLayoutDir, countLayoutDir + 1);
                        Populate(ObjectIDButtonDir2, countLayoutDir + 1, countLayoutDir + buttonsInLayoutDir);
                    }
                    else
                    {
                        Populate(ObjectIDButtonDir1, EmDoc.TotalChapterButtons, countLayoutDir + 1);
                        Populate(ObjectIDButtonDir2, countLayoutDir + 1, EmDoc.TotalChapterButtons);
                    }
                }
                countLayoutDir += buttonsInLayoutDir;
            }
        } // End of UpdatePagefeedBackward()
        
        /// <summary>
        /// Update the PageFeedForward buttons.
        /// </summary>
        private void UpdatePagefeedForward()
        {
            // Visits only completely filled lines. i is the number of buttons before the line and
            // i + buttonsInLayoutDir is its last button, so 7 chapters in lines of 3 visit i = 0
            // and 3 and leave button 7 to UpdatePagefeedMissing.
            for (int i = 0; i + buttonsInLayoutDir <= EmDoc.TotalChapterButtons; i += buttonsInLayoutDir)
            {
                if (EmDoc.PageButtonVisible)
                {
                    // The last button of each full line moves on to page-feed forward N + 2, which
                    // moves back only to the end of the first line.
                    Populate(ObjectIDButtonDir1, i + buttonsInLayoutDir, EmDoc.TotalChapterButtons + 2);
                    if (i == 0)
                    {
                        Populate(ObjectIDButtonDir2, EmDoc.TotalChapterButtons + 2, i + buttonsInLayoutDir);
                    }
                }
                else if (EmDoc.PageJumpButtonVisible && ((EmDoc.ChpBtnLayout == ChapterButtonLayout.Left2Right && (EmDoc.NavBtnLayout == NavigationButtonLayout.Left2Right || EmDoc.NavBtnLayout == NavigationButtonLayout.Right2Left)) || (EmDoc.ChpBtnLayout == ChapterButtonLayout.Top2Bottom && (EmDoc.NavBtnLayout == NavigationButtonLayout.Top2Bottom || EmDoc.NavBtnLayout == NavigationButtonLayout.Bottom2Top))))
                {
                    // Same links as with page buttons, but the target is the first page-jump
                    // button, N + 1.
                    Populate(ObjectIDButtonDir1, i + buttonsInLayoutDir,  EmDoc.TotalChapterButtons + 1);
                    if (i == 0)
                    {
                        Populate(ObjectIDButtonDir2, EmDoc.TotalChapterButtons + 1, i + buttonsInLayoutDir);
                    }
                }
                else
                {
                    // The line end moves on to the line start and the start moves back to it, the
                    // same wrap UpdatePagefeedBackward writes.
                    if (i + buttonsInLayoutDir <= EmDoc.TotalChapterButtons)
                    {
                        Populate(ObjectIDButtonDir1, i + buttonsInLayoutDir, i + 1);
                        Populate(ObjectIDButtonDir2, i + 1, i + buttonsInLayoutDir);
                    }
                    else
                    {
                        Populate(ObjectIDButtonDir1, EmDoc.TotalChapterButtons, i + 1);
                        Populate(ObjectIDButtonDir2, i + 1, EmDoc.TotalChapterButtons);
                    }
                }
                
                // Cross-line links for the line's last button, which UpdatePlayback skipped.
                if (((i + buttonsInLayoutDir) % buttonsInLayoutDir == 0) && (i + buttonsInLayoutDir <= EmDoc.TotalChapterButtons))
                {
                    // End of the first line: its previous-line direction wraps.
                    if (i == 0)
                    {
                        if ((EmDoc.ChpBtnLayout == ChapterButtonLayout.Left2Right && (EmDoc.NavBtnLayout == NavigationButtonLayout.Top2Bottom || EmDoc.NavBtnLayout == NavigationButtonLayout.Bottom2Top)) || (EmDoc.ChpBtnLayout == ChapterButtonLayout.Top2Bottom && (EmDoc.NavBtnLayout == NavigationButtonLayout.Left2Right || EmDoc.NavBtnLayout == NavigationButtonLayout.Right2Left)))
                        {
                            if (EmDoc.PageJumpButtonVisible)
                            {
                                // Only the outgoing link is set; when navigation runs across the
                                // chapter layout, UpdatePagejmp points the page-jump buttons'
                                // next-line direction at button 1, not back here.
                                Populate(ObjectIDButtonDir3, i + buttonsInLayoutDir, EmDoc.TotalChapterButtons + numberPagefeed + 1);
                            }
                            else if (i + buttonsInLayoutDir <= actualNumberRows * actualNumberColumns)
                            {
                                // A single line: the end button's previous-line and next-line
                                // links point to itself, so the highlight stays where it is.
                                if (buttonsInOtherDir == 1)
                                {
                                    Populate(ObjectIDButtonDir3, i + buttonsInLayoutDir, buttonsInLayoutDir);
                                    Populate(ObjectIDButtonDir4, buttonsInLayoutDir, i + buttonsInLayoutDir);
                                }
                                else if (EmDoc.TotalChapterButtons == actualNumberRows * actualNumberColumns)
                                {
                                    // Full grid: the end of the first line pairs with the last
                                    // chapter, which ends the last line.
                                    Populate(ObjectIDButtonDir3, i + buttonsInLayoutDir, EmDoc.TotalChapterButtons);
                                    Populate(ObjectIDButtonDir4, EmDoc.TotalChapterButtons, i + buttonsInLayoutDir);
                                }
                                else
                                {
                                    // Short last line: the end of the first line pairs with
                                    // cornerButton, the end of the line before the last; with 7
                                    // chapters in lines of 3, button 3 pairs with 6.
                                    Populate(ObjectIDButtonDir3, i + buttonsInLayoutDir, cornerButton);
                                    Populate(ObjectIDButtonDir4, cornerButton, i + buttonsInLayoutDir);
                                }
                            }
                            else
                            {
                                Populate(ObjectIDButtonDir3, i + buttonsInLayoutDir, EmDoc.TotalChapterButtons);
                                Populate(ObjectIDButtonDir4, EmDoc.TotalChapterButtons, i + buttonsInLayoutDir);
                            }
                        }
                        else if (EmDoc.TotalChapterButtons < actualNumberRows * actualNumberColumns)
                        {
                            // Navigation running along the chapter layout makes the same choice: a
                            // short last line sends the wrap to cornerButton, a full grid sends it
                            // to the last chapter.
                            Populate(ObjectIDButtonDir3, i + buttonsInLayoutDir, cornerButton);
                            Populate(ObjectIDButtonDir4, cornerButton, i + buttonsInLayoutDir);
                        }
                        else
                        {
                            Populate(ObjectIDButtonDir3, i + buttonsInLayoutDir, EmDoc.TotalChapterButtons);
                            Populate(ObjectIDButtonDir4, EmDoc.TotalChapterButtons, i + buttonsInLayoutDir);
                        }
                    }
                    else
                    {
                        // Later full lines: the end button pairs with the end of the previous
                        // line, buttonsInLayoutDir numbers back.
                        Populate(ObjectIDButtonDir3, i + buttonsInLayoutDir, i);
                        Populate(ObjectIDButtonDir4, i, i + buttonsInLayoutDir);
                    }
                }
                
                // Adds one per full line; 7 chapters in lines of 3 give 2 against a line count of
                // 3, which marks a short last line for the passes that follow.
                connectorNumber++;
            }
        } // End of UpdatePagefeedForward()
        
        /// <summary>
        /// Update the PageFeedMissing buttons.
        /// </summary>
        private void UpdatePagefeedMissing()
        {
            // Finishes the last chapter of a short last line, which UpdatePagefeedForward did not
            // reach.
            if (EmDoc.PageButtonVisible)
            {
                // Applies only when there is at least one full line and the last line is short.
                if ((connectorNumber > 0) && (connectorNumber < buttonsInOtherDir))
                {
                    // The last chapter moves on to page-feed forward and pairs across lines with
                    // the button at its position one line back: with 7 chapters in lines of 3,
                    // buttons 7 and 4.
                    Populate(ObjectIDButtonDir1, EmDoc.TotalChapterButtons, EmDoc.TotalChapterButtons + 2);
                    Populate(ObjectIDButtonDir3, EmDoc.TotalChapterButtons, EmDoc.TotalChapterButtons - buttonsInLayoutDir);
                    Populate(ObjectIDButtonDir4, EmDoc.TotalChapterButtons - buttonsInLayoutDir, EmDoc.TotalChapterButtons);
                }
            }
            else if ((connectorNumber > 0) && (connectorNumber < buttonsInOtherDir))
            {
                if (EmDoc.PageJumpButtonVisible && ((EmDoc.ChpBtnLayout == ChapterButtonLayout.Left2Right && (EmDoc.NavBtnLayout == NavigationButtonLayout.Left2Right || EmDoc.NavBtnLayout == NavigationButtonLayout.Right2Left)) || (EmDoc.ChpBtnLayout == ChapterButtonLayout.Top2Bottom && (EmDoc.NavBtnLayout == NavigationButtonLayout.Top2Bottom || EmDoc.NavBtnLayout == NavigationButtonLayout.Bottom2Top))))
                {
                    // With navigation running along the chapter layout, the last chapter moves on
                    // to the first page-jump button, N + 1.
                    Populate(ObjectIDButtonDir1, EmDoc.TotalChapterButtons, EmDoc.TotalChapterButtons + 1);
                }
                else
                {
                    // Otherwise the short last line wraps on itself, from its last chapter to its
                    // first, cornerButton + 1, and back again.
                    Populate(ObjectIDButtonDir1, EmDoc.TotalChapterButtons, cornerButton + 1);
                    Populate(ObjectIDButtonDir2, cornerButton + 1, EmDoc.TotalChapterButtons);
                }
            }
        } // End of updatePagefeedMissing()
        
        /// <summary>
        /// Update the PageFeed Loop's buttons.
        /// </summary>
        private void UpdatePagefeedLoop()
        {
            // Runs only when page buttons are shown.
            if (EmDoc.PageButtonVisible)
            {
                if (EmDoc.PageJumpButtonVisible && ((EmDoc.ChpBtnLayout == ChapterButtonLayout.Left2Right && (EmDoc.NavBtnLayout == NavigationButtonLayout.Left2Right || EmDoc.NavBtnLayout == NavigationButtonLayout.Right2Left)) || (EmDoc.ChpBtnLayout == ChapterButtonLayout.Top2Bottom && (EmDoc.NavBtnLayout == NavigationButtonLayout.Top2Bottom || EmDoc.NavBtnLayout == NavigationButtonLayout.Bottom2Top))))
                {
                    // Page-feed forward moves on to the first page-jump button, N + 3, which moves
                    // back to it.
                    Populate(ObjectIDButtonDir1, EmDoc.TotalChapterButtons + 2, EmDoc.TotalChapterButtons + numberPagefeed + 1);
                    Populate(ObjectIDButtonDir2, EmDoc.TotalChapterButtons + numberPagefeed + 1, EmDoc.TotalChapterButtons + 2);
                }
                else
                {
                    // Otherwise the two page-feed buttons form a loop: forward N + 2 moves on to
                    // backward N + 1, and N + 1 moves back to N + 2.
                    Populate(ObjectIDButtonDir1, EmDoc.TotalChapterButtons + 2, EmDoc.TotalChapterButtons + 1);
                    Populate(ObjectIDButtonDir2, EmDoc.TotalChapterButtons + 1, EmDoc.TotalChapterButtons + 2);
                }
                // Both page-feed buttons link to themselves across lines, so the previous-line and
                // next-line directions never move the highlight off them.
                Populate(ObjectIDButtonDir3, EmDoc.TotalChapterButtons + 2, EmDoc.TotalChapterButtons + 2);
                Populate(ObjectIDButtonDir4, EmDoc.TotalChapterButtons + 2, EmDoc.TotalChapterButtons + 2);
                Populate(ObjectIDButtonDir3, EmDoc.TotalChapterButtons + 1, EmDoc.TotalChapterButtons + 1);
                Populate(ObjectIDButtonDir4, EmDoc.TotalChapterButtons + 1, EmDoc.TotalChapterButtons + 1);
            }
        } // End of updatePagefeedLoop()
        
        /// <summary>
        /// Update the PageJmp buttons.
        /// </summary>
        private void UpdatePagejmp()
        {
            // Page-jump button i has the number TotalChapterButtons + numberPagefeed + i + 1; with
            // no page-jump buttons the loop does not run.
            if (EmDoc.PageJumpButtonVisible)
            {
                for (int i = 0; i <= EmDoc.TotalPageJumpButtons - 1; i++)
                {
                    // Navigation across the chapter layout: the page-jump buttons are chained in
                    // the along-line directions.
                    if (EmDoc.PageJumpButtonVisible && ((EmDoc.ChpBtnLayout == ChapterButtonLayout.Left2Right && (EmDoc.NavBtnLayout == NavigationButtonLayout.Top2Bottom || EmDoc.NavBtnLayout == NavigationButtonLayout.Bottom2Top)) || (EmDoc.ChpBtnLayout == ChapterButtonLayout.Top2Bottom && (EmDoc.NavBtnLayout == NavigationButtonLayout.Left2Right || EmDoc.NavBtnLayout == NavigationButtonLayout.Right2Left))))
                    {
                        // Every page-jump button but the last gets a two-way link to the next one;
                        // UpdateGroupjmp later joins the chain's two ends through the group-jump
                        // buttons.
                        if (i < EmDoc.TotalPageJumpButtons - 1)
                        {
                            Populate(ObjectIDButtonDir1, EmDoc.TotalChapterButtons + numberPagefeed + i + 1, EmDoc.TotalChapterButtons + numberPagefeed + i + 2);
                            Populate(ObjectIDButtonDir2, EmDoc.TotalChapterButtons + numberPagefeed + i + 2, EmDoc.TotalChapterButtons + numberPagefeed + i + 1);
                        }
                        // Across lines, every page-jump button leads to the first button of the
                        // last line or to button 1; with 7 chapters in lines of 3 these are
                        // buttons 7 and 1.
                        Populate(ObjectIDButtonDir3, EmDoc.TotalChapterButtons + numberPagefeed + i + 1, cornerButton + 1);
                        Populate(ObjectIDButtonDir4, EmDoc.TotalChapterButtons + numberPagefeed + i + 1, 1);
                        // True only for the first page-jump button, i = 0.
                        if (EmDoc.TotalChapterButtons + numberPagefeed + i + 1 == EmDoc.TotalChapterButtons + numberPagefeed + 1)
                        {
                            // Every button of the last line, cornerButton + 1 to
                            // TotalChapterButtons, moves on across lines to the first page-jump
                            // button; with 7 chapters in lines of 3 that is button 7 alone.
                            for (int j = 1; j <= EmDoc.TotalChapterButtons - cornerButton; j++)
                            {
                                Populate(ObjectIDButtonDir4, cornerButton + j, EmDoc.TotalChapterButtons + numberPagefeed + i + 1);
                            }
                        }
                    }
                    else
                    {
                        // Otherwise the chain runs in the cross-line directions.
                        if (i < EmDoc.TotalPageJumpButtons - 1)
                        {
                            Populate(ObjectIDButtonDir4, EmDoc.TotalChapterButtons + numberPagefeed + i + 1, EmDoc.TotalChapterButtons + numberPagefeed + i + 2);
                            Populate(ObjectIDButtonDir3, EmDoc.TotalChapterButtons + numberPagefeed + i + 2, EmDoc.TotalChapterButtons + numberPagefeed + i + 1);
                        }
                        // With page buttons, both page-feed buttons lead into the first page-jump
                        // button, and every page-jump button moves along the line to page-feed
                        // backward N + 1 with Dir1 and to page-feed forward N + 2 with Dir2.
                        if (EmDoc.PageButtonVisible)
                        {
                            Populate(ObjectIDButtonDir1, EmDoc.TotalChapterButtons + 2, EmDoc.TotalChapterButtons + numberPagefeed + 1);
                            Populate(ObjectIDButtonDir2, EmDoc.TotalChapterButtons + 1, EmDoc.TotalChapterButtons + numberPagefeed + 1);
                            if (EmDoc.NavBtnLayout == NavigationButtonLayout.Right2Left)
                            {
                                Populate(ObjectIDButtonDir2, EmDoc.TotalChapterButtons + numberPagefeed + i + 1, EmDoc.TotalChapterButtons + 2);
                                Populate(ObjectIDButtonDir1, EmDoc.TotalChapterButtons + numberPagefeed + i + 1, EmDoc.TotalChapterButtons + 1);
                            }
                            else
                            {
                                Populate(ObjectIDButtonDir1, EmDoc.TotalChapterButtons + numberPagefeed + i + 1, EmDoc.TotalChapterButtons + 1);
                                Populate(ObjectIDButtonDir2, EmDoc.TotalChapterButtons + numberPagefeed + i + 1, EmDoc.TotalChapterButtons + 2);
                            }
                        }
                        else
                        {
                            // Without page buttons, moving along the line from any page-jump
                            // button goes to button 1 or to buttonsInLayoutDir, the end of the
                            // first line.
                            Populate(ObjectIDButtonDir1, EmDoc.TotalChapterButtons + numberPagefeed + i + 1, 1);
                            Populate(ObjectIDButtonDir2, EmDoc.TotalChapterButtons + numberPagefeed + i + 1, buttonsInLayoutDir);
                        }
                    }
                }
            }
        } // End of UpdatePagejmp()
        
        /// <summary>
        /// Update the PageJmp "missing" buttons.
        /// </summary>
        private void UpdatePagejmpMissing()
        { 
            // Only when the full-line count from UpdatePagefeedForward is below the line count,
            // that is, when the last line is short.
            if (connectorNumber < buttonsInOtherDir)
            {
                // One step per empty slot of the last line: with 7 chapters in lines of 3 the grid
                // holds 9, so i = 0 and 1 handle buttons 6 and 5, the buttons one line before the
                // two empty slots.
                for (int i = 0; i < ((buttonsInLayoutDir * buttonsInOtherDir) - EmDoc.TotalChapterButtons); i++)
                {
                    // Navigation along the chapter layout: only Top2Bottom chapters are handled.
                    // Each such button wraps to the button at its position in the first line, here
                    // 6 with 3 and 5 with 2.
                    if ((EmDoc.ChpBtnLayout == ChapterButtonLayout.Left2Right && (EmDoc.NavBtnLayout == NavigationButtonLayout.Left2Right || EmDoc.NavBtnLayout == NavigationButtonLayout.Right2Left)) || (EmDoc.ChpBtnLayout == ChapterButtonLayout.Top2Bottom && (EmDoc.NavBtnLayout == NavigationButtonLayout.Top2Bottom || EmDoc.NavBtnLayout == NavigationButtonLayout.Bottom2Top)))
                    {
                        if (EmDoc.ChpBtnLayout == ChapterButtonLayout.Top2Bottom && (EmDoc.NavBtnLayout == NavigationButtonLayout.Top2Bottom || EmDoc.NavBtnLayout == NavigationButtonLayout.Bottom2Top))
                        {
                            Populate(ObjectIDButtonDir4, cornerButton - i, buttonsInLayoutDir - i);
                            Populate(ObjectIDButtonDir3, buttonsInLayoutDir - i, cornerButton - i);
                        }
                    }
                    else if (EmDoc.PageJumpButtonVisible)
                    {
                        // Navigation across the chapter layout with page jumps shown: these
                        // buttons move on across lines to the first page-jump button.
                        Populate(ObjectIDButtonDir4, cornerButton - i,EmDoc.TotalChapterButtons + numberPagefeed + 1);
                    }
                    else if (cornerButton > buttonsInLayoutDir)
                    {
                        // More than two lines: the next-line link goes to the button one line
                        // further back, cornerButton - i - buttonsInLayoutDir, so 6 leads to 3 in
                        // the example.
                        Populate(ObjectIDButtonDir4, cornerButton - i, cornerButton - i - buttonsInLayoutDir);
                    }
                    else if (cornerButton == buttonsInLayoutDir)
                    {
                        // Exactly two lines: the button links to itself in the next-line
                        // direction.
                        Populate(ObjectIDButtonDir4, cornerButton - i, cornerButton - i);
                    }
                    else
                    {
                        // Otherwise the last chapter links to itself in both cross-line
                        // directions.
                        Populate(ObjectIDButtonDir4, EmDoc.TotalChapterButtons, EmDoc.TotalChapterButtons);
                        Populate(ObjectIDButtonDir3, EmDoc.TotalChapterButtons, EmDoc.TotalChapterButtons);
                    }
                }
            }
        } // End of UpdatePagejmpMissing();
        
        
        /// <summary>
        /// Update the GroupPageJmp buttons, linking them to 1 or to the pagejump
        /// buttons, and vice-versa.
        /// </summary>
        private void UpdateGroupjmp()
        {
            // The group-jump buttons follow the page jumps: G1 is TotalChapterButtons +
            // numberPagefeed + TotalPageJumpButtons + 1 and G2 is one higher.
            if (EmDoc.PageJumpButtonVisible)
            {
                int i;
                // With navigation across the chapter layout, the group buttons close the page-jump
                // chain into a ring along the line. Forward goes from the last page jump to G2,
                // then G1, then the first page jump, and backward runs the other way.
                if (EmDoc.PageJumpButtonVisible && ((EmDoc.ChpBtnLayout == ChapterButtonLayout.Left2Right && (EmDoc.NavBtnLayout == NavigationButtonLayout.Top2Bottom || EmDoc.NavBtnLayout == NavigationButtonLayout.Bottom2Top)) || (EmDoc.ChpBtnLayout == ChapterButtonLayout.Top2Bottom && (EmDoc.NavBtnLayout == NavigationButtonLayout.Left2Right || EmDoc.NavBtnLayout == NavigationButtonLayout.Right2Left))))
                {
                    Populate(ObjectIDButtonDir1, EmDoc.TotalChapterButtons + numberPagefeed + EmDoc.TotalPageJumpButtons + 2, EmDoc.TotalChapterButtons + numberPagefeed + EmDoc.TotalPageJumpButtons + 1);
                    Populate(ObjectIDButtonDir2, EmDoc.TotalChapterButtons + numberPagefeed + EmDoc.TotalPageJumpButtons + 1, EmDoc.TotalChapterButtons + numberPagefeed + EmDoc.TotalPageJumpButtons + 2);
                    Populate(ObjectIDButtonDir2, EmDoc.TotalChapterButtons + numberPagefeed + 1, EmDoc.TotalChapterButtons + numberPagefeed + EmDoc.TotalPageJumpButtons + 1);
                    Populate(ObjectIDButtonDir1, EmDoc.TotalChapterButtons + numberPagefeed + EmDoc.TotalPageJumpButtons + 1, EmDoc.TotalChapterButtons + numberPagefeed + 1);
                    // TotalChapterButtons + numberPagefeed + TotalPageJumpButtons is the last
                    // page-jump button; with a single page jump it is also the first, which then
                    // leads to G2 forward and to G1 backward.
                    Populate(ObjectIDButtonDir2, EmDoc.TotalChapterButtons + numberPagefeed + EmDoc.TotalPageJumpButtons + 2, EmDoc.TotalChapterButtons + numberPagefeed + EmDoc.TotalPageJumpButtons);
                    Populate(ObjectIDButtonDir1, EmDoc.TotalChapterButtons + numberPagefeed + EmDoc.TotalPageJumpButtons, EmDoc.TotalChapterButtons + numberPagefeed + EmDoc.TotalPageJumpButtons + 2);
                    // Both group buttons leave across lines the same way as the page jumps: to
                    // cornerButton + 1, the start of the last line, and to button 1.
                    for (i = 1; i <= 2; i++)
                    {
                        Populate(ObjectIDButtonDir3, EmDoc.TotalChapterButtons + numberPagefeed + EmDoc.TotalPageJumpButtons + i, cornerButton +  1);
                        Populate(ObjectIDButtonDir4, EmDoc.TotalChapterButtons + numberPagefeed + EmDoc.TotalPageJumpButtons + i, 1);
                    }
                }
                else
                {
                    // Otherwise the same ring is built in the cross-line directions: the last page
                    // jump moves on to G2, G2 to G1 and G1 to the first page jump.
                    Populate(ObjectIDButtonDir4, EmDoc.TotalChapterButtons + numberPagefeed + EmDoc.TotalPageJumpButtons + 2, EmDoc.TotalChapterButtons + numberPagefeed + EmDoc.TotalPageJumpButtons + 1);
                    Populate(ObjectIDButtonDir3, EmDoc.TotalChapterButtons + numberPagefeed + EmDoc.TotalPageJumpButtons + 1, EmDoc.TotalChapterButtons + numberPagefeed + EmDoc.TotalPageJumpButtons + 2);
                    Populate(ObjectIDButtonDir3, EmDoc.TotalChapterButtons + numberPagefeed + 1, EmDoc.TotalChapterButtons + numberPagefeed + EmDoc.TotalPageJumpButtons + 1);
                    Populate(ObjectIDButtonDir4, EmDoc.TotalChapterButtons + numberPagefeed + EmDoc.TotalPageJumpButtons + 1, EmDoc.TotalChapterButtons + numberPagefeed + 1);
                    Populate(ObjectIDButtonDir3, EmDoc.TotalChapterButtons + numberPagefeed + EmDoc.TotalPageJumpButtons + 2, EmDoc.TotalChapterButtons + numberPagefeed + EmDoc.TotalPageJumpButtons);
                    Populate(ObjectIDButtonDir4, EmDoc.TotalChapterButtons + numberPagefeed + EmDoc.TotalPageJumpButtons, EmDoc.TotalChapterButtons + numberPagefeed + EmDoc.TotalPageJumpButtons + 2);
                    // Along the line, both group buttons go to page-feed backward N + 1 with Dir1
                    // and page-feed forward N + 2 with Dir2, as the page-jump buttons do.
                    if (EmDoc.PageButtonVisible)
                    {
                        for (i = 1; i <= 2; i++)
                        {
                            Populate(ObjectIDButtonDir1, EmDoc.TotalChapterButtons + numberPagefeed + EmDoc.TotalPageJumpButtons + i, EmDoc.TotalChapterButtons + 1);
                            Populate(ObjectIDButtonDir2, EmDoc.TotalChapterButtons + numberPagefeed + EmDoc.TotalPageJumpButtons + i, EmDoc.TotalChapterButtons + 2);
                        }
                    }
                    else
                    {
                        // Without page buttons they go to button 1 and to the button numbered
                        // buttonsInLayoutDir, the end of the first line.
                        for (i = 1; i <= 2; i++)
                        {
                            Populate(ObjectIDButtonDir1, EmDoc.TotalChapterButtons + numberPagefeed + EmDoc.TotalPageJumpButtons + i, 1);
                            Populate(ObjectIDButtonDir2, EmDoc.TotalChapterButtons + numberPagefeed + EmDoc.TotalPageJumpButtons + i, buttonsInLayoutDir);
                        }
                    }
                }
            }
        } // End of updateGroupJmp()
    } // End of EmSequence class    
} // End of Namespace
