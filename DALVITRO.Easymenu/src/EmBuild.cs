/*
 * Turns an EmDocument into the build folder of a menu template: four comma-separated text tables,
 * a black-and-white highlight mask, JPEG backgrounds, navigation-button bitmaps and a text-box
 * bitmap, followed by the document's digest. Build is the entry point that empties the folder and
 * runs the steps in a fixed order. The text steps report failure by returning false, which stops
 * the build. The image steps return nothing, so their errors surface only as exceptions caught in
 * Build. All text output goes through the one StreamWriter field: each table method opens it,
 * fills it through the WriteFile and FillDummy helpers, and closes it, so the helpers work only
 * while one of those methods is running.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.Drawing.Drawing2D;
using System.IO;
using System.Windows.Forms;

namespace DALVITRO.Easymenu
{
	/// <summary>
	/// create object of template data.
	/// </summary>
	public class EmBuild
	{
		/// <summary>
		/// Writer shared by every text table. Each Create...Txt method replaces it with a fresh
		/// writer for its own file, and WriteFile and FillDummy write to whichever writer is
		/// current. Called outside those methods, the helpers meet a closed writer, or no writer at
		/// all before the first table.
		/// </summary>
		private StreamWriter sw;
		/// <summary>
		/// specify the data by EmDocument structure.
		/// </summary>
		EmDocument easymenuDoc;

		/// <summary>
		/// Folder that receives every output file. It ends in a path separator so that file names are
		/// appended to it directly.
		/// </summary>
		private string buildPath;

		/// <summary>
		/// Constructor
		/// </summary>
		/// <param name="emDoc">set the information by Easymenu structure</param>
		public EmBuild(EmDocument emDoc)
		{
			this.easymenuDoc = emDoc;

			// buildPath is fixed here, so changing the document's TemplateFolder after
			// construction does not move the build output, although the digest in Build reads
			// TemplateFolder again.
			buildPath = Path.Combine(emDoc.TemplateFolder, "Build") + Path.DirectorySeparatorChar;
		}

		/// <summary>
		/// Execute the create function, template.txt, title.txt, chapter.txt and colorpalet.txt, spb.bmp, background.jpg and the buttons.
		/// </summary>
		public bool Build()
		{
			try
			{
				// Files left by an earlier build are deleted so that no stale output remains
				// beside the new one; only files are removed, and any subdirectories stay.
				if(Directory.Exists(buildPath))
				{
					string[] strBuildFileList = Directory.GetFiles(buildPath);
					foreach(string file in strBuildFileList)
					{
						File.Delete(file);
					}
				}
				else
				{
					Directory.CreateDirectory(buildPath);
				}

				// The four tables run in a fixed order, and the first one that returns false ends
				// the build. Each has already traced and shown its own error message, so nothing
				// more is reported here.
				if(!this.CreateTemplateTxt())
				{
					return false;
				}

				if(!this.CreateTitleTxt())
				{
					return false;
				}

				if(!this.CreateChapterTxt())
				{
					return false;
				}

				if(!this.CreateColorpaletTxt())
				{
					return false;
				}

				// The image steps return no status; a failure inside them throws and lands in the
				// catch below, which also means the digest is not saved.
				this.CreateSpb();
				this.CreateBackground();
				// White is passed as the fill behind the navigation-button images, and it is the
				// colour their bitmaps keep wherever no image is drawn.
				this.CreateNavButton(Color.White);
				// The text box is the last image. The digest written next goes to the template
				// folder itself rather than into Build, so the cleanup at the start of a build
				// never deletes it.
				this.CreateTxtBox(Color.White);

				// added on 2004/11/12
				if(!this.easymenuDoc.SaveDigest(Path.Combine(easymenuDoc.TemplateFolder, "digest")))
				{
					return false;
				}

				return true;
			}
			catch(Exception ex)
			{
				// Any exception from the folder work, the image steps or the digest ends here: it
				// is traced with its stack, the user sees the BuildFailed message, and the build
				// reports false.
				EmMainWindow.WriteTrace(ex.Message + ex.StackTrace + "Build Failed");
				easymenuDoc.ShowMessage("BuildFailed", MessageBoxIcon.Stop, MessageBoxButtons.OK);
				return false;
			}
		}

		/// <summary>
		/// Create "template.txt" file.
		/// </summary>
		public bool CreateTemplateTxt()
		{	
			try
			{
				// Each line is "name,value" through WriteFile or "dummy,0" through FillDummy. The
				// comments count every line as one 4-byte field, so each section keeps a fixed
				// number of lines, and adding or removing a line shifts every field after it.
				string outputFile = buildPath + "template.txt";

				FileInfo fileInfo = new FileInfo(outputFile);
				// CreateText replaces any existing template.txt, and the writer is stored in the
				// shared field so that the helpers below can reach it.
				sw = fileInfo.CreateText();

				// 1. VERSION( 4BYTE )
				WriteFile("Version", 0);

				// Get attribute classes
				EmTextAttribute		TextAttr	= EmChapterButton.TextAttribute;
				// These attributes are static on EmChapterButton, so one text setting and one
				// thumbnail setting apply to every chapter button written below.
				EmThumbnailAttribute ThmAttr	= EmChapterButton.ThumbnailAttribute;

				// 2. Text Mode( 4BYTE )
				if(!ThmAttr.Visible && TextAttr.Visible)
				{
					// Display Mode of TEXT only
					WriteFile("TextMode", 1);
				}
				else
				{
					// Display Mode of Thumbnail or Displaying both Thumbnail and Text
					WriteFile("TextMode", 0);
				}

				// 3. PbBtnLayout( 4BYTE )
				WriteFile("Row", Convert.ToInt16(easymenuDoc.ChpBtnLayout));

				// 4. PbBtnNum( 4BYTE )
				WriteFile("PbBtnNum", easymenuDoc.TotalChapterButtons);

				// 5. PbBtnNumX( 4BYTE )
				WriteFile("PbBtnNumX", easymenuDoc.ChapterButtonColumns);

				// 6. PbBtnNumY( 4BYTE )
				WriteFile("PbBtnNumY", easymenuDoc.ChapterButtonRows);

				// 7. 64bit dummy
				FillDummy();
				FillDummy();

				// Get the attribute classes about chapter button
				EmChapterButtonAttribute	chpAttr	= EmChapterButton.ChapterButtonAttribute;

				// 8. PbBtnSizeX( 4BYTE )
				WriteFile("PbBtnSizeX", chpAttr.PlaybackButtonSize.Width);

				// 9. PbBtnSizeY( 4BYTE )
				WriteFile("PbBtnSizeY", chpAttr.PlaybackButtonSize.Height);

				// 10. 32bit dummy
				FillDummy();

				// 11. TvType( 4BYTE )
				WriteFile("TvType", Convert.ToInt16(easymenuDoc.TemplateVideoType));

				// 12. 32bit dummy
				FillDummy();

				// 13. HLSelCont( 4BYTE )
				int	retVal;
				// SetHighlightPenet maps a transparency from 0 to 15 onto a 16-bit contrast word;
				// for example, a selection transparency of 3 is written as 65472 (0xFFC0).
				retVal = SetHighlightPenet(easymenuDoc.SelectionTransparency);
				WriteFile("HLSelCont", retVal);

				// 14. 32bit dummy
				FillDummy();

				// 15. HLActCont( 4BYTE )
				retVal = SetHighlightPenet(easymenuDoc.ExecutionTransparency);
				// The execution contrast uses the same mapping, so equal transparencies give equal
				// words for selection and execution.
				WriteFile("HLActCont", retVal);

				// Set the chapter button XY flexibly on 2004/12/07
				int	chapterButtonCount = easymenuDoc.TotalChapterButtons; 
				// Buttons are read by index from ChapterButtons, so the first TotalChapterButtons
				// entries must exist and be EmChapterButton objects. Otherwise the indexing or the
				// cast throws, and the catch turns that into a false result.
				EmChapterButton	chapterButton;

				// 16. PbBtnX( 4BYTE X total chapter buttons )
				for(int i = 0; i < chapterButtonCount; i++)
				{
					chapterButton = (EmChapterButton)easymenuDoc.ChapterButtons[i];
					// The X value comes from PlaybackButtonRectangle, not from Position, which
					// CreateSpb uses when it stamps the highlight mask.
					WriteFile("PbBtnX", chapterButton.PlaybackButtonRectangle().X);
				}
				// With at most 25 buttons the X list fills exactly 25 slots. For example, 7
				// buttons write 7 real values and 18 zeros, and 15 dummy lines follow, 40 lines in
				// all.
				if(chapterButtonCount < 25)
				{
					for(int i = chapterButtonCount; i < 25; i++)
					{
						WriteFile("PbBtnX", 0);
					}
				}

				// 17. PbBtnX 60Byte( 4BYTE X 15 (Dummy) )
				for(int i = 0; i < 15; i++)
				{
					FillDummy();
				}

				// 18. PbBtnY( 4BYTE X total chapter buttons )
				for(int i = 0; i < chapterButtonCount; i++)
				{
					// The Y list follows the same button order as the X list, so slot n in both
					// lists belongs to the same button, and it is padded the same way.
					chapterButton = (EmChapterButton)easymenuDoc.ChapterButtons[i];
					WriteFile("PbBtnY", chapterButton.PlaybackButtonRectangle().Y);
				}
				if(chapterButtonCount < 25)
				{
					for(int i = chapterButtonCount; i < 25; i++)
					{
						WriteFile("PbBtnY", 0);
					}
				}

				// 19. PbBtnX 60Byte( 4BYTE X 15 (Dummy) )
				for(int i = 0; i < 15; i++)
				{
					FillDummy();
				}

				// 20. ThumSizeX( 4BYTE )
				WriteFile("ThumSizeX", ThmAttr.ThumbnailSize.Width);

				// 21. ThumSizeY( 4BYTE )
				WriteFile("ThumSizeY", ThmAttr.ThumbnailSize.Height);

				// 22. ThumFrm( 4BYTE )
				WriteFile("ThumFrm", ThmAttr.FrameThickness);

				// 23. ThumFrmPenet( 4BYTE )
				WriteFile("ThumFrmPenet", ThmAttr.FrameTransparency);

				// 24. AutoThumNum( 4BYTE )
				WriteFile("AutoThumNum", Convert.ToInt16(chpAttr.ChapterNumberVisible));

				// 25. 96Bit Dummy
				for(int i = 0; i < 3; i++)
				{
					FillDummy();
				}

				// When thumbnails are hidden, the else branch writes zeros in exactly the same
				// shape (25 X lines, 15 dummies, 25 Y lines), so the fields after this section
				// keep their position either way.
				if(ThmAttr.Visible)
				{
					// 26. ThumLocateX( 4BYTE X total chapter buttons )
					for(int i = 0; i < chapterButtonCount; i++)
					{
						chapterButton = (EmChapterButton)easymenuDoc.ChapterButtons[i];
						WriteFile("ThumLocateX", chapterButton.ThumbnailPosition.X);
					}
					if(chapterButtonCount < 25)
					{
						for(int i = chapterButtonCount; i < 25; i++)
						{
							WriteFile("ThumLocateX", 0);
						}
					}

					// 27. ThumLocateX 60Byte( 4BYTE X 15 (Dummy) )
					for(int i = 0; i < 15; i++)
					{
						FillDummy();
					}

					// 28. ThumLocateY( 4BYTE X total chapter buttons )
					for(int i = 0; i < chapterButtonCount; i++)
					{
						chapterButton = (EmChapterButton)easymenuDoc.ChapterButtons[i];
						WriteFile("ThumLocateY", chapterButton.ThumbnailPosition.Y);
					}
					if(chapterButtonCount < 25)
					{
						for(int i = chapterButtonCount; i < 25; i++)
						{
							WriteFile("ThumLocateY", 0);
						}
					}
				}
				else
				{
					// write dummy number 25 times
					for(int i = 0; i < 25; i++)
					{
						WriteFile("ThumLocateX", 0);
					}

					// fill dummy number 15 times
					for(int i = 0; i < 15; i++)
					{
						FillDummy();
					}

					for(int i = 0; i < 25; i++)
					{
						WriteFile("ThumLocateY", 0);
					}
				}

				// 104Bit Dummy
				for(int i = 0; i < 13; i++)
				{
					FillDummy();
				}

				// 29. TBOffsetX( 4BYTE )
				WriteFile("TBOffsetX", TextAttr.TextboxOffset.X);

				// 30. TBOffsetY( 4BYTE )
				WriteFile("TBOffsetY", TextAttr.TextboxOffset.Y);
				for(int i = 0; i < 3; i++)
				{
					FillDummy();
				}

				// 31. TextNumX( 4BYTE )
				WriteFile("TextNumX", TextAttr.CharsInRow);

				// 32. TextNumY( 4BYTE )
				WriteFile("TextNumY", TextAttr.Rows);

				// 33. TextBox( 4BYTE )
				WriteFile("TextBox", Convert.ToInt16(TextAttr.TextboxVisible));

				// 34. TextCenter( 4BYTE )
				WriteFile("TextCenter", Convert.ToInt16(TextAttr.TextAlign));

				// 35. TBPenet( 4BYTE )
				WriteFile("TBPenet", TextAttr.TextboxTransparency);

				// 36. TextX( 4BYTE X mumber of chapter buttons )
				if(TextAttr.Visible)
				{
					// Text coordinates are written only when text is visible. Otherwise the else
					// branch writes the same 25 + 15 + 25 shape of zeros, as the thumbnail section
					// does.
					for(int i = 0; i < chapterButtonCount; i++)
					{
						chapterButton = (EmChapterButton)easymenuDoc.ChapterButtons[i];
						WriteFile("TextX", chapterButton.TextPosition.X);
					}
					if(chapterButtonCount < 25)
					{
						for(int i = chapterButtonCount; i < 25; i++)
						{
							WriteFile("TextX", 0);
						}
					}
					// 37. TextX 60Byte( 4BYTE X 15 Dummy )
					for(int i = 0; i < 15; i++)
					{
						FillDummy();
					}

					// 38. TextY( 4BYTE X mumber of chapter buttons )
					for(int i = 0; i < chapterButtonCount; i++)
					{
						chapterButton = (EmChapterButton)easymenuDoc.ChapterButtons[i];
						WriteFile("TextY", chapterButton.TextPosition.Y);
					}
					if(chapterButtonCount < 25)
					{
						for(int i = chapterButtonCount; i < 25; i++)
						{
							WriteFile("TextY", 0);
						}
					}
				}
				else
				{
					// write dummy number 25 times
					for(int i = 0; i < 25; i++)
					{
						WriteFile("TextX", 0);
					}

					// fill dummy number 15 times
					for(int i = 0; i < 15; i++)
					{
						FillDummy();
					}

					for(int i = 0; i < 25; i++)
					{
						WriteFile("TextY", 0);
					}
				}
				// 184Bit Dummy
				for(int i = 0; i < 23; i++)
				{
					FillDummy();
				}

				// 39. ArwSizeX( 4BYTE )
				// 40. ArwSizeY( 4BYTE )
				// 41. ArwNum( 4BYTE )
				// 42. ArwPenet( 4BYTE )
				if (easymenuDoc.PageButtonVisible)
				{
					// Size and transparency come from the first PageNext or PageBack button in
					// list order, so that one button describes both arrows. Nothing is written
					// here if neither type is in the list.
					foreach (EmNavigationButton navigationButton in easymenuDoc.NavigationButtons)
					{
						if (navigationButton.Type == EmNavigationButton.ButtonType.PageNext || navigationButton.Type == EmNavigationButton.ButtonType.PageBack)
						{
							WriteFile("ArwSizeX", navigationButton.GetSize().Width);
							WriteFile("ArwSizeY", navigationButton.GetSize().Height);
							// ArwNum is always 2 in this branch: one slot for next and one for
							// back.
							WriteFile("ArwNum", 2);
							WriteFile("ArwPenet", navigationButton.Transparency);
							break;
						}
					}

					// 43. 16bit Dummy
					for(int i = 0; i < 4; i++)
					{
						// In both branches, four dummy lines sit between the arrow attributes and
						// the arrow positions.
						FillDummy();
					}

					// 44. ArwLocateX( 4BYTE X 2 (UP/DOWN) )
					foreach (EmNavigationButton navigationButton in easymenuDoc.NavigationButtons)
					{
						// Positions are written next before back. The first PageNext found gives
						// the first X and the first PageBack the second, and the Y pair below
						// keeps the same order.
						if (navigationButton.Type == EmNavigationButton.ButtonType.PageNext)
						{
							WriteFile("ArwLocateX", navigationButton.Position.X);
							break;
						}
					}
					foreach (EmNavigationButton navigationButton in easymenuDoc.NavigationButtons)
					{
						if (navigationButton.Type == EmNavigationButton.ButtonType.PageBack)
						{
							WriteFile("ArwLocateX", navigationButton.Position.X);
							break;
						}
					}
			
					// 45. ArwLocateY( 4BYTE X 2 (UP/DOWN)
					foreach (EmNavigationButton navigationButton in easymenuDoc.NavigationButtons)
					{
						if (navigationButton.Type == EmNavigationButton.ButtonType.PageNext)
						{
							WriteFile("ArwLocateY", navigationButton.Position.Y);
							break;
						}
					}
					foreach (EmNavigationButton navigationButton in easymenuDoc.NavigationButtons)
					{
						if (navigationButton.Type == EmNavigationButton.ButtonType.PageBack)
						{
							WriteFile("ArwLocateY", navigationButton.Position.Y);
							break;
						}
					}

					// 46. 16bit Dummy
					for(int i = 0; i < 4; i++)
					{
						FillDummy();
					}
				}
				else
				{
					// With page buttons hidden, the same shape is written as zeros: 4 attributes,
					// 4 dummies, 4 positions and 4 dummies.
					WriteFile("ArwSizeX", 0);
					WriteFile("ArwSizeY", 0);
					WriteFile("ArwNum", 0);
					WriteFile("ArwPenet", 0);

					// 47. 16bit Dummy
					for(int i = 0; i < 4; i++)
					{
						FillDummy();
					}

					WriteFile("ArwLocateX", 0);
					WriteFile("ArwLocateX", 0);
					WriteFile("ArwLocateY", 0);
					WriteFile("ArwLocateY", 0);

					// 48. 16bit Dummy
					for(int i = 0; i < 4; i++)
					{
						FillDummy();
					}
				}

				// 49. JmpSizeX( 4BYTE )
				// 50. JmpSizeY( 4BYTE )
				// 51. JmpNum( 4BYTE )
				// 52. JmpLocate( 4BYTE )
				// 53. JmpPenet( 4BYTE )
				if (easymenuDoc.PageJumpButtonVisible)
				{
					// JmpNum is the document's count of page-jump buttons, and it also sets how
					// many zeros pad the position lists. For 3 jump buttons, three real positions
					// and two zeros fill the 5 slots.
					int	buttonCounter = easymenuDoc.TotalPageJumpButtons;

					foreach (EmNavigationButton navigationButton in easymenuDoc.NavigationButtons)
					{
						if (navigationButton.Type == EmNavigationButton.ButtonType.PageJump)
						{
							WriteFile("JmpSizeX", navigationButton.GetSize().Width);
							WriteFile("JmpSizeY", navigationButton.GetSize().Height);
							WriteFile("JmpNum", buttonCounter);
							WriteFile("JmpLocate", Convert.ToInt16(easymenuDoc.NavBtnLayout));
							WriteFile("JmpPenet", navigationButton.Transparency);

							// 54. 96bit Dummy
							for(int i = 0; i < 3; i++)
							{
								// These three dummy lines are inside the loop, so they are written
								// once, when the first PageJump button is found, which matches the
								// three dummies in the hidden branch.
								FillDummy();
							}
							break;
						}
					}

					// 55. JmpLocateX( 4BYTE X 5 )
					foreach (EmNavigationButton navigationButton in easymenuDoc.NavigationButtons)
					{
						// Every PageJump button in the list writes its X here in list order, not
						// just the first one.
						if (navigationButton.Type == EmNavigationButton.ButtonType.PageJump)
						{
							WriteFile("JmpLocateX", navigationButton.Position.X);
						}
					}
					if(buttonCounter < 5)
					{
						for(int i = buttonCounter; i < 5; i++)
						{
							WriteFile("JmpLocateX", 0);
						}
					}

					// 56. 96bit Dummy
					for(int i = 0; i < 3; i++)
					{
						FillDummy();
					}

					// 57. JmpLocateY( 4BYTE X 5 )
					foreach (EmNavigationButton navigationButton in easymenuDoc.NavigationButtons)
					{
						if (navigationButton.Type == EmNavigationButton.ButtonType.PageJump)
						{
							WriteFile("JmpLocateY", navigationButton.Position.Y);
						}
					}
					if(buttonCounter < 5)
					{
						for(int i = buttonCounter; i < 5; i++)
						{
							WriteFile("JmpLocateY", 0);
						}
					}

					// 58. 96bit Dummy
					for(int i = 0; i < 3; i++)
					{
						FillDummy();
					}

					// 59. GrpJmpSizeX( 4BYTE )
					// 60. GrpJmpSizeY( 4BYTE )
					// 61. 32BIT DUMMY
					// 62. GrpJmpPenet( 4BYTE )
					foreach (EmNavigationButton navigationButton in easymenuDoc.NavigationButtons)
					{
						// Group-jump fields are written only inside the page-jump branch, so
						// hiding page jumps also zeroes them. Size and transparency come from the
						// first GroupNext or GroupBack button.
						if (navigationButton.Type == EmNavigationButton.ButtonType.GroupNext || navigationButton.Type == EmNavigationButton.ButtonType.GroupBack)
						{
							WriteFile("GrpJmpSizeX", navigationButton.GetSize().Width);
							WriteFile("GrpJmpSizeY", navigationButton.GetSize().Height);
							FillDummy();
							WriteFile("GrpJmpPenet", navigationButton.Transparency);
							break;
						}
					}

					// 63. 128bit Dummy
					for(int i = 0; i < 4; i++)
					{
						FillDummy();
					}

					// 64. GrpJmpLocateX( 4BYTE X 2 (UP/DOWN) )
					foreach (EmNavigationButton navigationButton in easymenuDoc.NavigationButtons)
					{
						// As with the arrows, next comes before back in both the X pair and the Y
						// pair.
						if (navigationButton.Type == EmNavigationButton.ButtonType.GroupNext)
						{
							WriteFile("GrpJmpLocateX", navigationButton.Position.X);
							break;
						}
					}
					foreach (EmNavigationButton navigationButton in easymenuDoc.NavigationButtons)
					{
						if (navigationButton.Type == EmNavigationButton.ButtonType.GroupBack)
						{
							WriteFile("GrpJmpLocateX", navigationButton.Position.X);
							break;
						}
					}

					// 65. GrpJmpLocateY( 4BYTE X 2 (UP/DOWN) )
					foreach (EmNavigationButton navigationButton in easymenuDoc.NavigationButtons)
					{
						if (navigationButton.Type == EmNavigationButton.ButtonType.GroupNext)
						{
							WriteFile("GrpJmpLocateY", navigationButton.Position.Y);
							break;
						}
					}
					foreach (EmNavigationButton navigationButton in easymenuDoc.NavigationButtons)
					{
						if (navigationButton.Type == EmNavigationButton.ButtonType.GroupBack)
						{
							WriteFile("GrpJmpLocateY", navigationButton.Position.Y);
							break;
						}
					}
				}
				else
				{
					// The hidden branch repeats the visible layout line for line: 5 attributes, 3
					// dummies, 5 X zeros, 3 dummies, 5 Y zeros, 3 dummies, then 4 group lines, 4
					// dummies and 4 zero positions.
					WriteFile("JmpSizeX", 0);
					WriteFile("JmpSizeY", 0);
					WriteFile("JmpNum", 0);
					WriteFile("JmpLocate", 0);
					WriteFile("JmpPenet", 0);

					// 54. 96bit Dummy
					for(int i = 0; i < 3; i++)
					{
						FillDummy();
					}

					// @JmpLocateX
					for(int i = 0; i < 5; i++)
					{
						WriteFile("JmpLocateX", 0);
					}

					// 56. 96bit Dummy
					for(int i = 0; i < 3; i++)
					{
						FillDummy();
					}

					// @JmpLocateY
					for(int i = 0; i < 5; i++)
					{
						WriteFile("JmpLocateY", 0);
					}

					// 56. 96bit Dummy
					for(int i = 0; i < 3; i++)
					{
						FillDummy();
					}

					// グループジャンプボタン関連
					WriteFile("GrpJmpSizeX", 0);
					WriteFile("GrpJmpSizeY", 0);
					FillDummy();
					WriteFile("GrpJmpPenet", 0);

					// 63. 128bit Dummy
					for(int i = 0; i < 4; i++)
					{
						FillDummy();
					}


					WriteFile("GrpJmpLocateX", 0);
					WriteFile("GrpJmpLocateX", 0);
					WriteFile("GrpJmpLocateY", 0);
					WriteFile("GrpJmpLocateY", 0);
				}

				// 65. 128bit Dummy
				for(int i = 0; i < 4; i++)
				{
					FillDummy();
				}

				// 66. Back (1 byte * 99 times)
				for(int i = 0; i < 99; i++)
				{
					// The Back table always has 99 lines. Line i is PageIndex[i] + 1, and past the
					// end of PageIndex the last entry is repeated: for PageIndex {0, 0, 1} the
					// lines read 1, 1, 2 and then 2 for the other 96. An empty PageIndex makes the
					// index -1, which throws and ends the method with false.
					if(i < easymenuDoc.PageIndex.Length)
					{
						// update 2004/08/30
						// The page number of the chapter button should be chapter number + 1
						WriteFile("Back", easymenuDoc.PageIndex[i] + 1);
					}
					else
					{
						// update 2004/08/30
						// The page number of the chapter button should be chapter number + 1
						WriteFile("Back", easymenuDoc.PageIndex[easymenuDoc.PageIndex.Length - 1] + 1);
					}
				}

				// Closing flushes the buffered lines to template.txt before the next table
				// replaces the shared writer.
				sw.Close();
				return true;
			}
				// updated on 2004/10/22
			catch(Exception ex)
			{
				// Any exception above, including a bad index or cast, is traced and shown to the
				// user, then becomes false, which makes Build stop.
				if(sw != null)
				{
					sw.Close();
				}
				EmMainWindow.WriteTrace(ex.Message + ex.StackTrace + "CreateTemplateTxt Failed");
				easymenuDoc.ShowMessage("CreateTemplateTxtFailed", MessageBoxIcon.Stop, MessageBoxButtons.OK);
				return false;
			}
		}

		/// <summary>
		/// Create "title.txt" file.
		/// </summary>
		public bool CreateTitleTxt()
		{
			try
			{
				string outputFile = buildPath + "title.txt";

				FileInfo fileInfo = new FileInfo(outputFile);
				sw = fileInfo.CreateText();
				// CharCounter numbers the lines from 0, so the first title is written as
				// "0,title".
				int CharCounter = 0;

				// Get the attribute classes about chapter and title text
				EmTextAttribute		TextAttr	= EmChapterButton.TextAttribute;

				// Titles are written only when chapter text is visible; otherwise every line is an
				// empty numbered entry.
				if(TextAttr.Visible)
				{
					foreach (string title in easymenuDoc.TitleText)
					{
						WriteFile(CharCounter, title);
						CharCounter++;
					}
				}

				if(CharCounter < 100)
				{
					for(int i = CharCounter; i < 100; i++)
					{
						WriteFile(i, "");
					}
				}

				sw.Close();
				return true;
			}
				// updated on 2004/10/22
			catch(Exception ex)
			{
				EmMainWindow.WriteTrace(ex.Message + ex.StackTrace + "CreateTitleTxt Failed");
				easymenuDoc.ShowMessage("CreateTitleTxtFailed", MessageBoxIcon.Stop, MessageBoxButtons.OK);
				return false;
			}
		}

		/// <summary>
		/// Create "chapter.txt" file.
		/// </summary>
		public bool CreateChapterTxt()
		{
			try
			{
				string outputFile = buildPath + "chapter.txt";

				FileInfo fileInfo = new FileInfo(outputFile);
				sw = fileInfo.CreateText();
				int CharCounter = 0;

				// Get the attribute classes about chapter and title text
				EmTextAttribute		TextAttr	= EmChapterButton.TextAttribute;

				// The same text-visibility switch as for titles applies, so chapter.txt and
				// title.txt are blank together.
				if(TextAttr.Visible)
				{
					foreach (string chapter in easymenuDoc.ChapterText)
					{
						WriteFile(CharCounter, chapter);
						CharCounter++;
					}
				}

				// Same 100-line padding as in title.txt, numbered from wherever the chapter
				// entries stopped.
				if(CharCounter < 100)
				{
					for(int i = CharCounter; i < 100; i++)
					{
						WriteFile(i, "");
					}
				}

				sw.Close();

				return true;
			}
				// updated on 2004/10/22
			catch(Exception ex)
			{
				EmMainWindow.WriteTrace(ex.Message + ex.StackTrace + "CreateChapterTxt Failed");
				easymenuDoc.ShowMessage("CreatechapterTxtFailed", MessageBoxIcon.Stop, MessageBoxButtons.OK);
				return false;
			}
		}

		/// <summary>
		/// Create "colorpalet.txt" file.
		/// </summary>
		public bool CreateColorpaletTxt()
		{
			try
			{
				string outputFile = buildPath + "colorpalet.txt";

				FileInfo fileInfo = new FileInfo(outputFile);
				sw = fileInfo.CreateText();

				// Colours are stored as packed ARGB integers, and only R, G and B are written, so
				// alpha is dropped. A stored value of 0x00FF8000 becomes the line
				// "PaternSel,255,128,0".
				Color curColor = Color.FromArgb(easymenuDoc.SelectionColor);

				// PaternSel
				WriteFile("PaternSel", curColor.R, curColor.G, curColor.B);

				// PaternAct
				curColor = Color.FromArgb(easymenuDoc.ExecutionColor);
				WriteFile("PaternAct", curColor.R, curColor.G, curColor.B);

				// Get attribute classes
				EmTextAttribute		TextAttr	= EmChapterButton.TextAttribute;

				// EmphaAIni
				curColor = Color.FromArgb(TextAttr.InitialColor);
				WriteFile("EmphaAIni", curColor.R, curColor.G, curColor.B);

				// EmphaASel
				curColor = Color.FromArgb(TextAttr.SelectionColor);
				WriteFile("EmphaASel", curColor.R, curColor.G, curColor.B);

				// EmphaAAct
				curColor = Color.FromArgb(TextAttr.ExecutionColor);
				WriteFile("EmphaAAct", curColor.R, curColor.G, curColor.B);

				// EmphaBIni
				curColor = Color.FromArgb(TextAttr.InitialBorderColor);
				WriteFile("EmphaBIni", curColor.R, curColor.G, curColor.B);

				// EmphaBSel
				curColor = Color.FromArgb(TextAttr.SelectionBorderColor);
				WriteFile("EmphaBSel", curColor.R, curColor.G, curColor.B);

				// EmphaBAct
				curColor = Color.FromArgb(TextAttr.ExecutionBorderColor);
				WriteFile("EmphaBAct", curColor.R, curColor.G, curColor.B);

				// ThumbFrm
				EmThumbnailAttribute ThmAttr = EmChapterButton.ThumbnailAttribute;
				curColor = Color.FromArgb(ThmAttr.FrameColor);
				// The thumbnail frame colour is the ninth and last real entry in the palette.
				WriteFile("ThumbFrm", curColor.R, curColor.G, curColor.B);

				// Reserved 28 bytes
				for(int i = 0; i < 7; i++)
				{
					// Seven zero lines follow, so the file always holds 16 colour lines.
					WriteFile("Reserved", 0, 0, 0);
				}

				sw.Close();
			}
				// updated on 2004/10/22
			catch(Exception ex)
			{
				EmMainWindow.WriteTrace(ex.Message + ex.StackTrace + "CreateColorpaletTxt Failed");
				easymenuDoc.ShowMessage("CreateColorpaletTxtFailed", MessageBoxIcon.Stop, MessageBoxButtons.OK);
				return false;
			}

			// Reached only when the try block finished, so true means every line was written and
			// the file closed.
			return true;
		}

		/// <summary>
		/// Write the attribute name and value to sring txt file.
		/// </summary>
		/// <param name="attrName">attribure name</param>
		/// <param name="attrValue">attribure value</param>
		public void WriteFile(string attrName, int attrValue)
		{
			// Produces "name,value" with the value in decimal, for example "PbBtnNum,12".
			sw.WriteLine(attrName + "," + attrValue);
		}

		/// <summary>
		/// Write the attribute name and value to sring txt file.
		/// </summary>
		/// <param name="component">attribure name</param>
		/// <param name="value1">Red value</param>
		/// <param name="value2">Green value</param>
		/// <param name="value3">Blue value</param>
		public void WriteFile(string component, int value1, int value2, int value3)
		{
			// Produces "name,r,g,b", for example "EmphaAIni,255,255,255".
			sw.WriteLine(component + "," + value1 + "," + value2 + "," + value3);
		}

		/// <summary>
		/// Write the order value and character to string file.
		/// </summary>
		/// <param name="num">num value</param>
		/// <param name="text">char or string value</param>
		public void WriteFile(int num, string text)
		{
			// Produces "n,text"; an empty text leaves the line ending in the comma.
			sw.WriteLine(num + "," + text);
		}

		/// <summary>
		/// Adjust the candition colored button becomes a little deeper.
		/// </summary>
		/// <param name="penet">penetrate value</param>
		/// <returns>replace value</returns>
		public int SetHighlightPenet(int penet)
		{
			ushort	retVal;

			// The low four bits of 0xFFF0 are empty. OR-ing a value from 0 to 15 into them and
			// shifting left by 4 moves that value into bits 4 to 7, and because the shift happens
			// in a ushort, the top four bits fall off. Transparency 0 gives 0xFFF0 (65520), and 15
			// gives 0xFF00 (65280).
			retVal = (ushort)0xfff0;

			// Inverting makes a higher transparency produce a smaller nibble.
			penet = 15 - penet;

			retVal |= (ushort)penet;
			retVal <<= 4;
			return(retVal);
		}

		/// <summary>
		/// Fill dummy to string file
		/// </summary>
		public void FillDummy()
		{
			// Write the dummy value.
			sw.WriteLine("dummy,0");
		}

		/// <summary>
		/// Create "spb.bmp" image file.
		/// </summary>
		public void CreateSpb()
		{
			// The mask starts as a screen-sized 24-bit bitmap filled white. Everything added later
			// is either drawn in black or passed through MakeBitmapBlackAndWhite first.
			Bitmap bmp = new Bitmap(easymenuDoc.ScreenSize.Width, easymenuDoc.ScreenSize.Height, PixelFormat.Format24bppRgb);
			Graphics gr = Graphics.FromImage(bmp);
			Brush brush = new SolidBrush(Color.White);

			gr.FillRectangle(brush, 0, 0, bmp.Width, bmp.Height);

			// One highlight bitmap the size of a playback button is built once and stamped onto
			// every chapter button, because the image and frame settings are shared by all
			// buttons.
			if (EmChapterButton.ChapterButtonAttribute.HLImageVisible || EmChapterButton.ChapterButtonAttribute.HLFrameVisible)
			{
				Bitmap hlBmp = new Bitmap(EmChapterButton.ChapterButtonAttribute.PlaybackButtonSize.Width, EmChapterButton.ChapterButtonAttribute.PlaybackButtonSize.Height, PixelFormat.Format32bppArgb);
				Graphics g = Graphics.FromImage(hlBmp);
				g.FillRectangle(brush, 0, 0, hlBmp.Width, hlBmp.Height);

				// HLイメージを表示する場合
				if (EmChapterButton.ChapterButtonAttribute.HLImageVisible)
				{
					// 表示中のボタンの背景画像を引いてきて
					Bitmap	image = EmImage.Load(EmChapterButton.ChapterButtonAttribute.HLImageFile);
					// When Load returns null, the image step is skipped, and the button area stays
					// white apart from any frame.
					if (image != null)
					{
						switch(EmChapterButton.ChapterButtonAttribute.HLImageLayout)
						{
							case ImageLayout.Fit:
								// Fit stretches the whole image onto the button area.
								g.DrawImage(image, new Rectangle(0, 0, hlBmp.Width, hlBmp.Height), 0, 0, image.Width, image.Height, GraphicsUnit.Pixel);
								break;
							case ImageLayout.TopLeft:
								// TopLeft copies the overlapping part at natural size: a 120×40
								// image on a 100×50 button copies its left 100×40 pixels.
								g.DrawImage(image, new Rectangle(0, 0, 
									hlBmp.Width >= image.Width ? image.Width : hlBmp.Width,
									hlBmp.Height >= image.Height ? image.Height : hlBmp.Height), 0, 0,
									hlBmp.Width >= image.Width ? image.Width : hlBmp.Width,
									hlBmp.Height >= image.Height ? image.Height : hlBmp.Height, GraphicsUnit.Pixel);
								break;
							case ImageLayout.Center:
							default:
								// Center works axis by axis: it places a smaller image in the
								// middle and crops a larger one around its middle. On a 100-wide
								// button, a 60-wide image is drawn at x 20, while a 140-wide image
								// is cut from source x 20 for 100 pixels. Any other layout value
								// is treated as Center.
								g.DrawImage(image, new Rectangle(
									image.Width < hlBmp.Width ? (hlBmp.Width - image.Width) / 2 : 0,
									image.Height < hlBmp.Height ? (hlBmp.Height - image.Height) / 2 : 0,
									image.Width < hlBmp.Width ? image.Width : hlBmp.Width,
									image.Height < hlBmp.Height ? image.Height : hlBmp.Height), 
									image.Width < hlBmp.Width ? 0 : (image.Width - hlBmp.Width) / 2,
									image.Height < hlBmp.Height ? 0 : (image.Height - hlBmp.Height) / 2,
									image.Width < hlBmp.Width ? image.Width : hlBmp.Width,
									image.Height < hlBmp.Height ? image.Height : hlBmp.Height, GraphicsUnit.Pixel);
								break;
						}
						image.Dispose();
					}
				}

				// HLフレームを表示する場合
				if (EmChapterButton.ChapterButtonAttribute.HLFrameVisible)
				{
					// HLボタンにフレームを付ける
					EmImage.DrawBorder(g, 0, 0, hlBmp.Width, hlBmp.Height, Color.Black , EmChapterButton.ChapterButtonAttribute.HLFrameThickness, DashStyle.Solid, false); 
				}

				g.Dispose();
				// hlBmp is passed by ref, so afterwards the variable may refer to a new bitmap;
				// the graphics object tied to the old bitmap is disposed first.
				EmImage.MakeBitmapBlackAndWhite(ref hlBmp);

				// The mask is stamped at each button's Position for every entry in ChapterButtons,
				// not just the first TotalChapterButtons.
				for(int i = 0; i < easymenuDoc.ChapterButtons.Count; i++)
				{
					EmChapterButton curChapterButton = (EmChapterButton)easymenuDoc.ChapterButtons[i];
					gr.DrawImage(hlBmp, curChapterButton.Position.X, curChapterButton.Position.Y);
				}

				hlBmp.Dispose();
			}

			// Each navigation button adds either its own highlight image, stretched to the button
			// size and passed through MakeBitmapBlackAndWhite, or, without one, a solid black
			// border of NavBtnFrameThickness at its position.
			for (int i = 0; i < easymenuDoc.NavigationButtons.Count; i++)
			{
				EmNavigationButton	nbt = (EmNavigationButton) easymenuDoc.NavigationButtons[i];

				if (nbt.UseHLImage)
				{
					Bitmap nbBmp = new Bitmap(nbt.GetSize().Width, nbt.GetSize().Height, PixelFormat.Format32bppArgb);
					Graphics g = Graphics.FromImage(nbBmp);
					Bitmap image = EmImage.Load(nbt.HLImageFile);
					if (image != null)
					{
						g.DrawImage(image, new Rectangle(0, 0, nbBmp.Width, nbBmp.Height), 0, 0, image.Width, image.Height, GraphicsUnit.Pixel);
						image.Dispose();
					}
					g.Dispose();
					EmImage.MakeBitmapBlackAndWhite(ref nbBmp);
					gr.DrawImage(nbBmp, nbt.Position.X, nbt.Position.Y);
					nbBmp.Dispose();
				}
				else
				{
					EmImage.DrawBorder(gr, nbt.Position.X, nbt.Position.Y, nbt.GetSize().Width, nbt.GetSize().Height, Color.Black , easymenuDoc.NavBtnFrameThickness, DashStyle.Solid, false); 
				}
			}	

			gr.Dispose();
			brush.Dispose();
			// The finished mask goes through MakeBitmapBlackAndWhite once more, after all stamps
			// and borders are drawn, and is then saved as spb.bmp.
			EmImage.MakeBitmapBlackAndWhite(ref bmp);
			EmImage.Save(bmp, buildPath + "spb.bmp", 100);

			bmp.Dispose();
		}

		/// <summary>
		/// Create background image file.
		/// </summary>
		public void CreateBackground()
		{
			// Each entry of BackgroundImages becomes its own JPEG; an entry whose image does not
			// load produces no file.
			for (int i = 0; i < easymenuDoc.BackgroundImages.Count; i++)
			{
				EmBackgroundAttribute	curBkAttr = (EmBackgroundAttribute) easymenuDoc.BackgroundImages[i];

				Bitmap	bkBitmap = EmImage.Load(curBkAttr.ImageFile);

				if (bkBitmap != null)
				{
					Bitmap bmp = new Bitmap(easymenuDoc.ScreenSize.Width, easymenuDoc.ScreenSize.Height, PixelFormat.Format24bppRgb);
					Graphics gr = Graphics.FromImage(bmp);
					// Areas the image does not cover keep DefaultBackgroundColor.
					Brush brush = new SolidBrush(Color.FromArgb(easymenuDoc.DefaultBackgroundColor));

					gr.FillRectangle(brush, 0, 0, bmp.Width, bmp.Height);
					brush.Dispose();

					switch (curBkAttr.Layout)
					{
						// TopLeft draws at natural size. Center offsets by half the size
						// difference, which is negative when the image is larger, so it is cropped
						// evenly: an 800-wide image on a 720-wide screen starts at x -40. Fit
						// stretches to the screen, and a layout outside these three leaves only
						// the fill.
						case ImageLayout.TopLeft:
							gr.DrawImage(bkBitmap, 0, 0, bkBitmap.Width, bkBitmap.Height);
							break;
						case ImageLayout.Center:
							gr.DrawImage(bkBitmap, (easymenuDoc.ScreenSize.Width - bkBitmap.Width) / 2, (easymenuDoc.ScreenSize.Height - bkBitmap.Height) / 2, bkBitmap.Width, bkBitmap.Height);
							break;
						case ImageLayout.Fit:
							gr.DrawImage(bkBitmap, 0, 0, easymenuDoc.ScreenSize.Width, easymenuDoc.ScreenSize.Height);
							break;
					}
					bkBitmap.Dispose();

					// The output is named after the source file, so two backgrounds whose files
					// share a base name write the same .jpg, and the later one is kept.
					string outputFile = Path.GetFileNameWithoutExtension(curBkAttr.ImageFile);

					// A picture that is uniformly pure white or uniformly pure black is handed to
					// ReplaceColor with 250,250,250 or 10,10,10 before saving.
					if (EmImage.IsImageFilledwith(bmp, Color.White))
						EmImage.ReplaceColor(Color.White, Color.FromArgb(250, 250, 250), gr, bmp);
					else if (EmImage.IsImageFilledwith(bmp, Color.Black))
						EmImage.ReplaceColor(Color.Black				, Color.FromArgb(10, 10, 10), gr, bmp);

					// Backgrounds pass the document's jpegQuality here, while the other images in
					// this class pass 100 in the same place.
					EmImage.Save(bmp, buildPath + outputFile + ".jpg", easymenuDoc.jpegQuality);
					gr.Dispose();
					bmp.Dispose();
				}
			}
		}

		/// <summary>
		/// Create the ninavigation  background image file.
		/// </summary>
		public void CreateNavButton(Color navigationButtonBackgroundColor)
		{
			Bitmap bmp;
			Graphics gr;
			Brush brush;

			// The composite of the first background is built only when page or page-jump buttons
			// are shown. Each button image is drawn onto it, and the area it covers is copied out,
			// so a saved button shows its image over the real background.
			if (easymenuDoc.PageButtonVisible || easymenuDoc.PageJumpButtonVisible)
			{
				bmp = new Bitmap(easymenuDoc.ScreenSize.Width, easymenuDoc.ScreenSize.Height, PixelFormat.Format24bppRgb);
				gr = Graphics.FromImage(bmp);
				brush = new SolidBrush(Color.FromArgb(easymenuDoc.DefaultBackgroundColor));

				gr.FillRectangle(brush, 0, 0, bmp.Width, bmp.Height);
				brush.Dispose();

				// draw background
				// even though, only one page is supported, the page information should be correctly written.
				EmBackgroundAttribute	curBkAttr = (EmBackgroundAttribute) easymenuDoc.BackgroundImages[0];

				// Only BackgroundImages[0] is used, so that list must not be empty; the layouts
				// match those in CreateBackground.
				Bitmap	bkBitmap = EmImage.Load(curBkAttr.ImageFile);

				if (bkBitmap != null)
				{
					switch (curBkAttr.Layout)
					{
						case ImageLayout.TopLeft:
							gr.DrawImage(bkBitmap, 0, 0, bkBitmap.Width, bkBitmap.Height);
							break;
						case ImageLayout.Center:
							gr.DrawImage(bkBitmap, (easymenuDoc.ScreenSize.Width - bkBitmap.Width) / 2, (easymenuDoc.ScreenSize.Height - bkBitmap.Height) / 2, bkBitmap.Width, bkBitmap.Height);
							break;
						case ImageLayout.Fit:
							gr.DrawImage(bkBitmap, 0, 0, easymenuDoc.ScreenSize.Width, easymenuDoc.ScreenSize.Height);
							break;
					}
					bkBitmap.Dispose();
				}

				// This brush fills each button bitmap first, so parts outside the copied area keep
				// the colour passed in, which is white when called from Build.
				Brush	navigationButtonBackgroundBrush = new SolidBrush(navigationButtonBackgroundColor);

				if (easymenuDoc.PageButtonVisible)
				{
					int		x, y;

					// Page buttons are taken by position, index 0 for arwp.bmp and index 1 for
					// arwa.bmp, so the list must hold the two page buttons first.
					EmNavigationButton	nb = easymenuDoc.NavigationButtons[0] as EmNavigationButton;
					// x and y stay 0 when the image does not load; the copy rectangle is then
					// empty, and the saved bitmap is a plain fill.
					x = 0;
					y = 0;
					Bitmap	buttonImage = EmImage.Load(nb.ImageFile);
					if (buttonImage != null)
					{
						x = buttonImage.Width;
						y = buttonImage.Height;
						// Drawing onto the shared composite accumulates, so where two buttons
						// overlap, an earlier button's image also appears in a later button's
						// copy.
						gr.DrawImage(buttonImage, nb.Position.X, nb.Position.Y, buttonImage.Width, buttonImage.Height);
						buttonImage.Dispose();
					}

					Bitmap	backBitmap = new Bitmap(nb.GetSize().Width, nb.GetSize().Height, PixelFormat.Format24bppRgb);
					Graphics  backGraphics = Graphics.FromImage(backBitmap);
					backGraphics.FillRectangle(navigationButtonBackgroundBrush, 0, 0, backBitmap.Width, backBitmap.Height);
					// The copy size follows the loaded image, not GetSize. A larger image is cut
					// off at the button edge, and a smaller one leaves fill along the right and
					// bottom.
					backGraphics.DrawImage(bmp, 
						new Rectangle(0, 0, x, y), nb.Position.X, nb.Position.Y, x, y, GraphicsUnit.Pixel);
					// Applied before saving, so a button that is all white or all black gets one
					// changed pixel.
					AdjustNavButtonImage(backBitmap);

					EmImage.Save(backBitmap, buildPath + "arwp.bmp", 100);
					backGraphics.Dispose();
					backBitmap.Dispose();

					x = 0;
					y = 0;
					nb = easymenuDoc.NavigationButtons[1] as EmNavigationButton;
					buttonImage = EmImage.Load(nb.ImageFile);
					if (buttonImage != null)
					{
						x = buttonImage.Width;
						y = buttonImage.Height;
						gr.DrawImage(buttonImage, nb.Position.X, nb.Position.Y, buttonImage.Width, buttonImage.Height);
						buttonImage.Dispose();
					}

					Bitmap	nextBitmap = new Bitmap(nb.GetSize().Width, nb.GetSize().Height, PixelFormat.Format24bppRgb);
					Graphics  nextGraphics = Graphics.FromImage(nextBitmap);
					nextGraphics.FillRectangle(navigationButtonBackgroundBrush, 0, 0, nextBitmap.Width, nextBitmap.Height);
					nextGraphics.DrawImage(bmp, 
						new Rectangle(0, 0, x, y),nb.Position.X,nb.Position.Y, x, y, GraphicsUnit.Pixel);
					AdjustNavButtonImage(nextBitmap);

					EmImage.Save(nextBitmap, buildPath + "arwa.bmp", 100);
					nextGraphics.Dispose();
					nextBitmap.Dispose();
				}

				if (easymenuDoc.PageJumpButtonVisible)
				{
					int		x, y;
					// Group-jump images come from the last two list entries: the second to last
					// for grpjmpp.bmp and the last for grpjmpa.bmp.
					EmNavigationButton	nb = (EmNavigationButton) easymenuDoc.NavigationButtons[easymenuDoc.NavigationButtons.Count - 2];
					x = 0;
					y = 0;
					Bitmap	buttonImage = EmImage.Load(nb.ImageFile);
					if (buttonImage != null)
					{
						x = buttonImage.Width;
						y = buttonImage.Height;
						gr.DrawImage(buttonImage, nb.Position.X, nb.Position.Y, buttonImage.Width, buttonImage.Height);
						buttonImage.Dispose();
					}

					Bitmap	backBitmap = new Bitmap(nb.GetSize().Width, nb.GetSize().Height, PixelFormat.Format24bppRgb);
					Graphics  backGraphics = Graphics.FromImage(backBitmap);
					backGraphics.FillRectangle(navigationButtonBackgroundBrush, 0, 0, backBitmap.Width, backBitmap.Height);
					backGraphics.DrawImage(bmp, 
						new Rectangle(0, 0, x, y), nb.Position.X, nb.Position.Y, x, y, GraphicsUnit.Pixel);
					AdjustNavButtonImage(backBitmap);

					EmImage.Save(backBitmap, buildPath + "grpjmpp.bmp", 100);
					backGraphics.Dispose();
					backBitmap.Dispose();

					x = 0;
					y = 0;
					nb = (EmNavigationButton) easymenuDoc.NavigationButtons[easymenuDoc.NavigationButtons.Count - 1];
					buttonImage = EmImage.Load(nb.ImageFile);
					if (buttonImage != null)
					{
						x = buttonImage.Width;
						y = buttonImage.Height;
						gr.DrawImage(buttonImage, nb.Position.X, nb.Position.Y, buttonImage.Width, buttonImage.Height);
						buttonImage.Dispose();
					}

					Bitmap	nextBitmap = new Bitmap(nb.GetSize().Width, nb.GetSize().Height, PixelFormat.Format24bppRgb);
					Graphics  nextGraphics = Graphics.FromImage(nextBitmap);

					nextGraphics.FillRectangle(navigationButtonBackgroundBrush, 0, 0, nextBitmap.Width, nextBitmap.Height);
					nextGraphics.DrawImage(bmp, 
						new Rectangle(0, 0, x, y), nb.Position.X, nb.Position.Y, x, y, GraphicsUnit.Pixel);
					AdjustNavButtonImage(nextBitmap);

					EmImage.Save(nextBitmap, buildPath + "grpjmpa.bmp", 100);
					nextGraphics.Dispose();
					nextBitmap.Dispose();
				}

				navigationButtonBackgroundBrush.Dispose();
				gr.Dispose();
				bmp.Dispose();
			}

			// updated on 2004/09/09
			// it is a strange process by the changing.
			// easymenuDoc.NavigationButtons[0] changes [0] or [2]. 
			if (easymenuDoc.PageJumpButtonVisible)
			{
				// @ Only group jump button is being displayed.
				EmNavigationButton	jumpButton;
				// The page-jump button sits at index 2 when the two page buttons come before it,
				// and at index 0 otherwise. Unlike the images above, it is drawn on the plain fill
				// colour, not on the background.
				if (easymenuDoc.PageButtonVisible)
				{
					jumpButton = easymenuDoc.NavigationButtons[2] as EmNavigationButton;

				}
				else
				{
					jumpButton = easymenuDoc.NavigationButtons[0] as EmNavigationButton;
				}

				Bitmap	jumpImage = EmImage.Load(jumpButton.ImageFile);

				// Nothing is saved as jmp.bmp when the image does not load.
				if (jumpImage != null)
				{
					Bitmap	jumpBitmap = new Bitmap(jumpButton.GetSize().Width, jumpButton.GetSize().Height, PixelFormat.Format24bppRgb);
					Graphics  jumpGraphics = Graphics.FromImage(jumpBitmap);

					Brush	brush2 = new SolidBrush(navigationButtonBackgroundColor);
					jumpGraphics.FillRectangle(brush2, 0, 0, jumpBitmap.Width, jumpBitmap.Height);
					brush2.Dispose();
					
					// The image is drawn at natural size from the corner and is cropped by the
					// button-sized bitmap.
					jumpGraphics.DrawImage(jumpImage, 0, 0, jumpImage.Width, jumpImage.Height);
					jumpImage.Dispose();
					jumpGraphics.Dispose();

					AdjustNavButtonImage(jumpBitmap);
					EmImage.Save(jumpBitmap, buildPath + "jmp.bmp", 100);
					jumpBitmap.Dispose();
				}
			}

			// This second pass repeats the steps for jmp.bmp to produce jmpcrt.bmp, but it prefers
			// PageJumpCurrentFile when that is set and otherwise falls back to the button's own
			// image.
			if (easymenuDoc.PageJumpButtonVisible)
			{
				// @ Only group jump button is being displayed.
				EmNavigationButton	jumpButton;
				if (easymenuDoc.PageButtonVisible)
				{
					jumpButton = easymenuDoc.NavigationButtons[2] as EmNavigationButton;

				}
				else
				{
					jumpButton = easymenuDoc.NavigationButtons[0] as EmNavigationButton;
				}

				Bitmap	jumpImage;
				// Only the exact empty string counts as unset here; any other value goes to Load.
				if (easymenuDoc.PageJumpCurrentFile != "")
				{
					jumpImage = EmImage.Load(easymenuDoc.PageJumpCurrentFile);
				}
				else
				{
					jumpImage = EmImage.Load(jumpButton.ImageFile);
				}

				if (jumpImage != null)
				{
					Bitmap	jumpBitmap = new Bitmap(jumpButton.GetSize().Width, jumpButton.GetSize().Height, PixelFormat.Format24bppRgb);
					Graphics  jumpGraphics = Graphics.FromImage(jumpBitmap);

					Brush	brush2 = new SolidBrush(navigationButtonBackgroundColor);
					jumpGraphics.FillRectangle(brush2, 0, 0, jumpBitmap.Width, jumpBitmap.Height);
					brush2.Dispose();
					
					jumpGraphics.DrawImage(jumpImage, 0, 0, jumpImage.Width, jumpImage.Height);
					jumpImage.Dispose();
					jumpGraphics.Dispose();

					AdjustNavButtonImage(jumpBitmap);
					EmImage.Save(jumpBitmap, buildPath + "jmpcrt.bmp", 100);
					jumpBitmap.Dispose();
				}
			}
		}

		/// <summary>
		/// Replace the color white(0xffffff) to 0xfafafa. And, the color black(0x000000) to 0x0A0A0A.
		/// </summary>
		/// <param name="bmp">Bitmap object that contains a nivigation button image</param>
		public void AdjustNavButtonImage(Bitmap bmp)
		{
			// Only the top-left pixel changes: to 250,250,250 on an all-white image or to 10,10,10
			// on an all-black one, so the bitmap no longer consists of one pure colour. Every
			// other image is left untouched.
			if (EmImage.IsImageFilledwith(bmp, Color.White))
				bmp.SetPixel(0, 0, Color.FromArgb(250, 250, 250));
			else if (EmImage.IsImageFilledwith(bmp, Color.Black))
				bmp.SetPixel(0, 0, Color.FromArgb(10, 10, 10));
		}

		/// <summary>
		/// Create the textbox background image file.
		/// </summary>
		public void CreateTxtBox(Color textBoxBackgroundColor)
		{
			EmTextAttribute		TextAttr	= EmChapterButton.TextAttribute;

			// Nothing is written when the text box is hidden or its background image does not
			// load, and then tbox.bmp is absent from the build folder.
			if (TextAttr.TextboxVisible)
			{
				Bitmap	bkBitmap = EmImage.Load(TextAttr.TextboxBkImageFile);

				if (bkBitmap != null)
				{
					// The box is the text area grown by the absolute offset on each side: text of
					// 200×40 with offset (-5, 3) gives a 210×46 bitmap.
					Bitmap bmp = new Bitmap(
						TextAttr.TextSize.Width + Math.Abs(TextAttr.TextboxOffset.X) * 2, 
						TextAttr.TextSize.Height + Math.Abs(TextAttr.TextboxOffset.Y) * 2,
						PixelFormat.Format24bppRgb);

					Graphics gr = Graphics.FromImage(bmp);

					Brush brush = new SolidBrush(textBoxBackgroundColor);

					gr.FillRectangle(brush, 0, 0, bmp.Width, bmp.Height);
					brush.Dispose();

					// Layout works as for backgrounds but against the box size; Center uses a
					// negative offset to crop an image larger than the box evenly on both sides.
					switch (TextAttr.TextboxAlignment)
					{
						case ImageLayout.TopLeft:
							gr.DrawImage(bkBitmap, 0, 0, bkBitmap.Width, bkBitmap.Height);
							break;
						case ImageLayout.Center:
							gr.DrawImage(bkBitmap, (bmp.Width - bkBitmap.Width) / 2, (bmp.Height - bkBitmap.Height) / 2, bkBitmap.Width, bkBitmap.Height);
							break;
						case ImageLayout.Fit:
							gr.DrawImage(bkBitmap, 0, 0, bmp.Width, bmp.Height);
							break;
					}

					// The same single-pixel adjustment as AdjustNavButtonImage, done inline before
					// the box is saved.
					if (EmImage.IsImageFilledwith(bmp, Color.White))
						bmp.SetPixel(0, 0, Color.FromArgb(250, 250, 250));
					else if (EmImage.IsImageFilledwith(bmp, Color.Black))
						bmp.SetPixel(0, 0, Color.FromArgb(10, 10, 10));

					bkBitmap.Dispose();
					gr.Dispose();

					EmImage.Save(bmp, buildPath + "tbox.bmp", 100);
					bmp.Dispose();
				}
			}
		}
	}
}
