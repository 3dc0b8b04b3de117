/*
 * Declares the event delegate signatures and the enumerations shared across the menu editor for
 * drawing, overlap, layout, selection, preview, video standard and view state. Every enum here
 * starts at zero, so an uninitialized field of any of these types holds its first member.
 */
using System;

namespace DALVITRO.Easymenu
{
	#region Delegates

	/// <summary>
	/// Event handler for create document widzard completion.
	/// </summary>
	public delegate void WizardFinishedEventHandler();
	
	/// <summary>
	/// Event handler for clearing the document.
	/// </summary>
	public delegate void ClearDocumentEventHandler();

	/// <summary>
	/// Event handler for diaply ID.
	/// </summary>
	public delegate void DisplayIDEventHandler(object sender, EventArgs e);

	/// <summary>
	/// Event handler for preview update.
	/// </summary>
	public delegate void PreviewUpdateEventHandler(object sender, EventArgs e);

	/// <summary>
	/// Event handler for selection change.
	/// </summary>
	public delegate void SelectionChangedEventHandler(object sender, EventArgs e);

	/// <summary>
	/// Event handler for view update.
	/// </summary>
	public delegate void UpdateViewEventHandler(object sender, EventArgs e);

	#endregion


	#region Enumerations

	/// <summary>
	/// Specify the draw mode of the image.
	/// </summary>
	public enum DrawMode{
		Normal = 0,
		Highlight = 1,
		Execution = 2,
		Sequence = 3
	}

	/// <summary>
	/// Specify the type of overlapping.
	/// </summary>
	public enum OverlapType{
		None = 0,
		Rectangle = 1,
		Screen = 2,
		/// <summary>
		/// Both equals Rectangle | Screen numerically (1 | 2 = 3), though the enum is not marked
		/// Flags.
		/// </summary>
		Both = 3
	}

	/// <summary>
	/// Specify the type of image layout when using background image.
	/// </summary>
	public enum ImageLayout{
		TopLeft=0,
		Center=1,
		Fit=2,
	}
	
	/// <summary>
	/// Chapter button layout
	/// </summary>
	public enum ChapterButtonLayout
	{
		Top2Bottom=0,
		Left2Right
	}
	/// <summary>
	/// Navigation(toc, next page, prev page) button layout
	/// </summary>
	public enum NavigationButtonLayout
	{
		Top2Bottom=0,
		Bottom2Top,
		Left2Right,
		Right2Left,
		Default=Top2Bottom
	}

	/// <summary>
	/// Specify whether thumbnail and text enabled or not. 
	/// </summary>
	public enum ButtonArea
	{
		ThumbnailOnly=0,
		TextOnly,
		Both
	}

	/// <summary>
	/// Specify the type of selection.
	/// </summary>
	public enum SelectionType
	{
		Button=0,
		Thumbnail,
		Text,
		TextBox,
		Background,
	}

	/// <summary>
	/// Specify the result of the layout.
	/// </summary>
	public enum LayoutResult
	{
		BothFailed=0,
		VerticalFailed,
		HorizontalFailed,
		/// <summary>
		/// Implicit numbering gives VerticalFailed 1, HorizontalFailed 2 and BothSucceeded 3, the
		/// highest value.
		/// </summary>
		BothSucceeded
	}

	/// <summary>
	/// Specify current preview mode.
	/// </summary>
	public enum PreviewMode
	{
		Chapter=0,
		Title
	}

	/// <summary>
	/// Specify video type.
	/// </summary>
	public enum VideoType
	{
		NTSC=0,
		PAL
	}

	/// <summary>
	/// Specify the active view.
	/// </summary>
	public enum ViewID
	{
		Wizard=0,
		DetailedEdit,
		Edit,
		Preview,
		/// <summary>
		/// None comes last with value 4, so a default ViewID is Wizard rather than None.
		/// </summary>
		None,
		Undo
	}

	/// <summary>
	/// Specify current editing mode.
	/// </summary>
	public enum EditingMode
	{
		Wizard=0,
		/// <summary>
		/// Wizard and DetailedEdit match ViewID's first two members in name and value (0 and 1), so
		/// a cast between the two enums maps them onto each other.
		/// </summary>
		DetailedEdit,
		Simple=Wizard
	}
	#endregion

	/// <summary>
	/// Template type named by the chapter document; os525 (525 lines) is NTSC.
	/// </summary>
	public class EmChapterDocument
	{
		public enum TypeOfTemplate
		{
			os525 = VideoType.NTSC
		}
	}
}
