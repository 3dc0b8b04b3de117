/*
 * Shared enumerations for selection kinds, editor views, picture and sprite roles, navigation
 * buttons, message codes and four directions. None assigns explicit values, so each member's
 * number is its position in declaration order, counting from 0.
 */
namespace DALVITRO.Easymenu
{
	public enum SelectionType
	{
		star,
		jukebox,
		board,
		symbol,
		design,
		frames,
		button,
		font,
		background
	}

	/// <summary>
	/// Inserting or reordering members shifts the numbers of the members after it, which matters
	/// wherever a value is cast to or from an integer or stored.
	/// </summary>
	public enum ViewID
	{
		None,
		Device,
		Background,
		Navigation,
		Settings,
		AdvancedProperties,
		RollOver,
		RollAway,
		Font,
		Control,
		Color,
		DataPreview,
		Board,
		Design,
		Symbol,
		Button,
		Title,
		JukeBox,
		SelectColor,
		JuckBox,
		Frame,
		VideoPlayback,
		BackgroundMusic,
		DataDownload,
		DataUpload,
		UploadWarning,
	}

	public enum PictureType
	{
		Unknown,
		BoardImage1,
		BoardImage2,
		BoardImage3,
		BoardImage4,
		BoardUnfocused,
		BoardDisabled,
		BoardUnfocusedDisabled,
		ButtonImage1,
		ButtonImage2,
		ButtonImage3,
		ButtonImage4,
		ButtonUnfocused,
		ButtonDisabled,
		ButtonUnfocusedDisabled,
		FontNor1,
		FontPus1,
		FontNor2,
		FontPus2,
		Background,
		BackgroundTile,
	}

	public enum SpriteType
	{
		Normal,
		Pushed,
		RolledOver,
		Focused,
		Disabled,
		UnfocusedDisabled,
		Unfocused,
		GarbageCan,
		DraggingButton,
	}

	public enum NaviButton
	{
		Devic,
		Backg,
		Navig,
		Setti,
		Advan,
		Select,
		Prev,
		Next
	}

	public enum MessageType
	{
		/// <summary>
		/// Each message code is the member's position, so NULL is 0 and SELECT_BASIC_COLOR is 10.
		/// </summary>
		LOCAL_TO_TVPRESENTER_MSG_NULL,
		LOCAL_TO_TVPRESENTER_MSG_INITIALIZE,
		LOCAL_TO_TVPRESENTER_MSG_CHANGE_OBJECTS,
		LOCAL_TO_TVPRESENTER_MSG_CHANGE_EFFECTS,
		LOCAL_TO_TVPRESENTER_MSG_READ_EFFECT_INFO,
		LOCAL_TO_TVPRESENTER_MSG_PREVIEW_OBJECTS,
		LOCAL_TO_TVPRESENTER_MSG_END_EFFECT,
		LOCAL_TO_TVPRESENTER_MSG_CLOSE_SHARED_MEMORY,
		LOCAL_TO_TVPRESENTER_MSG_CHANGE_BG_MUSIC,
		LOCAL_TO_TVPRESENTER_MSG_CHANGE_VIDEO_PLAYBACK,
		LOCAL_TO_TVPRESENTER_MSG_SELECT_BASIC_COLOR
	}

	public enum Constraint
	{
		Up,
		Down,
		Left,
		Right
	}
}
