/*
 * Edits the layout of one menu page: a picture box shows the canvas rendered by an EmEditArea, and
 * this control draws the selection outlines, the rubber band and the safe-area shading on top of
 * it. Mouse drags and arrow keys only offset a local copy of the selection rectangles for
 * feedback, then commit one relative move to the edit area when the mouse or key is released. The
 * edit area reports each selection change through its DisplayIDEvent. That report refreshes the
 * object combo, the neighbour labels, the position and size labels and the enabled state of the
 * align and distribute buttons. Every editing action is refused with a message while the document
 * reports modified detailed-edit values. OnUpdate and OnClearEvent rebuild the whole view from the
 * document.
 */
#region Namespaces

using System;
using System.Drawing;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing.Drawing2D;		// HatchBrush

#endregion

namespace DALVITRO.Easymenu
{
	/// <summary>
	/// Summary description for EmEditView.
	/// </summary>
	public partial class EmEditView : System.Windows.Forms.UserControl
	{
		#region Data Members

		// groupboxes
		private System.Windows.Forms.GroupBox grpCursorInfo;
		private System.Windows.Forms.GroupBox grpObjectInfo;

		// static control declarations (Up_Labels, Down_Labels etc)
		private System.Windows.Forms.Label lblUpValue;
		private System.Windows.Forms.Label lblDownValue;
		private System.Windows.Forms.Label lblLeftValue;
		private System.Windows.Forms.Label lblRightValue;
		private System.Windows.Forms.ComboBox cboObjectId;

		// static control declarations (Up, Down, Left, Right)
		private System.Windows.Forms.Label lblRight;
		private System.Windows.Forms.Label lblLeft;
		private System.Windows.Forms.Label lblDown;
		private System.Windows.Forms.Label lblUp;
		
		private System.Windows.Forms.GroupBox grpPreviewPage;

		private System.Windows.Forms.Button btnResetLayout;

		// buttons for alignment and uniform layout
		private System.Windows.Forms.Button btnDistributeVerticalSpacing;
		private System.Windows.Forms.Button btnDistributeBottom;
		private System.Windows.Forms.Button btnDistributeMiddle;
		private System.Windows.Forms.Button btnDistributeTop;
		private System.Windows.Forms.Button btnDistributeHorizontalSpacing;
		private System.Windows.Forms.Button btnDistributeRight;
		private System.Windows.Forms.Button btnDistributeCenter;
		private System.Windows.Forms.Button btnDistributeLeft;
		private System.Windows.Forms.Button btnAlignBottom;
		private System.Windows.Forms.Button btnAlignMiddle;
		private System.Windows.Forms.Button btnAlignTop;
		private System.Windows.Forms.Button btnAlignRight;
		private System.Windows.Forms.Button btnAlignCenter;
		private System.Windows.Forms.Button btnAlignLeft;

		private System.Windows.Forms.Label lblAlignment;
		private System.Windows.Forms.Label lblUniformLayout;
		
		private System.Windows.Forms.Label lblID;
		private System.Windows.Forms.Label lblXY;
		private System.Windows.Forms.Label lblX;
		private System.Windows.Forms.Label lblY;
		private System.Windows.Forms.Label lblComma;
		private System.Windows.Forms.Label lblPos;
		private System.Windows.Forms.Label lblHeight;
		private System.Windows.Forms.Label lblWidth;
		private System.Windows.Forms.Label lblComma2;
		private System.Windows.Forms.Label lblD;
		
		private System.Windows.Forms.Panel pnlDraw;

		private System.Windows.Forms.ToolTip toolTip;
		private System.Windows.Forms.ImageList imageList;

		private System.Windows.Forms.PictureBox picDrawArea;
		private System.Windows.Forms.ComboBox cboPageNo;
		private System.Windows.Forms.Label lblPage;

		private System.ComponentModel.IContainer components;

		/// <summary>
		/// Small focusable control that receives the arrow keys; its Shift, Alt and Control state
		/// is read by both the mouse and the keyboard handlers.
		/// </summary>
		private KBInputControl kbControl;

		#region Drawing Data

		/// <summary>
		/// Renders the page into CanvasImage and holds the selection that UpdateSelection and
		/// MoveSelectionRelative change.
		/// </summary>
		private EmEditArea editArea;

		/// <summary>
		/// Hatched brush shared by selectionPen; both are disposed in Dispose.
		/// </summary>
		private Brush selectionBrush;
		/// <summary>
		/// Recreated each time ShowSafetyZone is set to true, using the document's safety-zone
		/// colour.
		/// </summary>
		private Brush safetyZoneBrush;

		private Pen selectionPen;
		/// <summary>
		/// Opaque green 3-pixel pen for the last selected object, which is the reference the align
		/// buttons move the others to.
		/// </summary>
		private Pen lastObjectPen;

		/// <summary>
		/// Snapshot from editArea.GetSelectionRectangle; null when nothing is selected. It is
		/// offset locally during drags and arrow-key moves and replaced by the next snapshot. The
		/// last element of IndividualRects is the last selected object.
		/// </summary>
		private SelectionRectangle selectedRectangles;
		/// <summary>
		/// Rubber-band rectangle in picture-box coordinates, normalized so Width and Height are
		/// never negative whichever way the drag goes.
		/// </summary>
		private Rectangle selectingRectangle;

		/// <summary>
		/// The screen area outside the safety-zone rectangle, which Paint fills when ShowSafetyZone
		/// is true.
		/// </summary>
		private Region safetyZoneRegion;

		#endregion

		#region Object/Page Combo select Data

		/// <summary>
		/// Kept parallel to cboObjectId.Items: combo entry i identifies displayIDs[i], so both are
		/// always rebuilt together.
		/// </summary>
		private ArrayList displayIDs;	// array of struct DisplayID objects

		/// <summary>
		/// Combo index to restore when a change is refused; updated after every
		/// SelectedIndexChanged, including programmatic ones.
		/// </summary>
		private int lastObjectComboIndex;

		#endregion

		#region Keyboard Data

		/// <summary>
		/// Mouse-down point, replaced by the rubber-band origin or by the selection's TotalRect
		/// position when the edit area reports a selection.
		/// </summary>
		int xStart = 0;
		int yStart = 0;
		/// <summary>
		/// Last mouse position during a drag; during arrow-key moves these hold the step of the
		/// current key instead.
		/// </summary>
		int xLast = 0;
		int yLast = 0;
		/// <summary>
		/// Per-event mouse delta during a drag, or the running total of arrow-key steps that KeyUp
		/// commits.
		/// </summary>
		int dx = 0;
		int dy = 0;
		/// <summary>
		/// pressed is set on mouse down only when no arrow key is held, and arrow keys are ignored
		/// while it is set, so mouse and keyboard moves never overlap.
		/// </summary>
		bool pressed = false;
		bool keydown = false;			// Flag to prevent update until all arrow keys released

		#endregion

		/// <summary>
		/// moving and selecting are mutually exclusive drag modes, chosen on the first mouse move
		/// after a press.
		/// </summary>
		private bool moving	 = false;
		private bool selecting = false;

		/// <summary>
		/// Set when xStart/yStart hold the selection's TotalRect position rather than the
		/// mouse-down point; MouseUp then measures the move from that rectangle.
		/// </summary>
		private bool startPositionUpdated = false;

		/// <summary>
		/// Cleared while code changes cboObjectId itself, so such changes are neither checked
		/// against modified detailed-edit values nor forwarded to the edit area.
		/// </summary>
		private bool handleComboChangeEvent = false;

		/// <summary>
		/// Cleared while OnDetailedEditSelectionChanged applies a selection, so SelectionChanged is
		/// not raised back to its sender.
		/// </summary>
		private bool raiseSelectionChanged = true;

		#region Event Handlers

		/// <summary>
		/// Raised with the object ID and type after each selection report from the edit area,
		/// unless raiseSelectionChanged is false.
		/// </summary>
		public event SelectionChangedEventHandler SelectionChanged;
		private System.Windows.Forms.Label lblResetLayout;
		private System.Windows.Forms.Label lblOpenBracket;
		private System.Windows.Forms.Label lblCloseBracket;

		#endregion

		/// <summary>
		/// When false, Paint draws no overlays and UpdateDisplay does nothing; EnablePaint sets it.
		/// </summary>
		private bool paintEnabled = true;

		// property
		private EmDocument document;
		/// <summary>
		/// Backing field for ShowSafetyZone; the brush and region are built only when it is turned
		/// on.
		/// </summary>
		private bool showSafetyZone = false;

		#endregion

		#region Constructor, Init, and Dispose

		public EmEditView()
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();

			editArea = new EmEditArea();
			// editArea_DisplayID keeps this view's labels, combo, buttons and selectedRectangles
			// in step with each selection report from the edit area.
			editArea.DisplayIDEvent += new DisplayIDEventHandler(editArea_DisplayID);

			selectionBrush = new HatchBrush(HatchStyle.DiagonalCross, Color.Black, Color.White);
			selectionPen = new Pen(selectionBrush, 1.0f);
			// Alpha 255 makes this pen fully opaque, unlike the half-transparent safety-zone fill.
			lastObjectPen = new Pen(Color.FromArgb(255, Color.Green), 3.0f);
			selectionPen.DashStyle = DashStyle.Solid;

			// initialize dataArray
			displayIDs = new ArrayList();
		}

		/// <summary>
		/// Replaces designer texts and tooltips with strings from the document. An empty lookup
		/// result keeps the existing text, so entries with no string fall back to the designer
		/// defaults.
		/// </summary>
		private void LoadResourceText()
		{
			string resource;

			// LABEL
			if ((resource = document.GetResourceString("EditView/LABEL", "Up")) != "")
			{
				lblUp.Text = resource;
			}
			
			if ((resource = document.GetResourceString("EditView/LABEL", "Down")) != "")
			{
				lblDown.Text = resource;
			}

			if ((resource = document.GetResourceString("EditView/LABEL", "Left")) != "")
			{
				lblLeft.Text = resource;
			}

			if ((resource = document.GetResourceString("EditView/LABEL", "Right")) != "")
			{
				lblRight.Text = resource;
			}

			if ((resource = document.GetResourceString("EditView/LABEL", "Alignment")) != "")
			{
				lblAlignment.Text = resource;
			}
			
			if ((resource = document.GetResourceString("EditView/LABEL", "UniformLayout")) != "")
			{
				lblUniformLayout.Text = resource;
			}
			
			if ((resource = document.GetResourceString("EditView/LABEL", "ResetLayout")) != "")
			{
				lblResetLayout.Text = resource;
			}
			
			if ((resource = document.GetResourceString("EditView/LABEL", "Page")) != "")
			{
				lblPage.Text = resource;
			}
			
			if ((resource = document.GetResourceString("EditView/LABEL", "XY")) != "")
			{
				// The " (" suffix reproduces the designer text "XY (", whose bracket opens the X,
				// Y pair shown after it.
				resource += " (";
				lblXY.Text = resource;
			}
			
			if ((resource = document.GetResourceString("EditView/LABEL", "Size")) != "")
			{
				lblPos.Text = resource;
			}

			// TOOLTIP
			if ((resource = document.GetResourceString("EditView/TOOLTIP", "AlignLeft")) != "")
			{
				toolTip.SetToolTip(btnAlignLeft, resource);
			}

			if ((resource = document.GetResourceString("EditView/TOOLTIP", "AlignCenter")) != "")
			{
				toolTip.SetToolTip(btnAlignCenter, resource);
			}

			if ((resource = document.GetResourceString("EditView/TOOLTIP", "AlignRight")) != "")
			{
				toolTip.SetToolTip(btnAlignRight, resource);
			}

			if ((resource = document.GetResourceString("EditView/TOOLTIP", "AlignTop")) != "")
			{
				toolTip.SetToolTip(btnAlignTop, resource);
			}

			if ((resource = document.GetResourceString("EditView/TOOLTIP", "AlignMiddle")) != "")
			{
				toolTip.SetToolTip(btnAlignMiddle, resource);
			}

			if ((resource = document.GetResourceString("EditView/TOOLTIP", "AlignBottom")) != "")
			{
				toolTip.SetToolTip(btnAlignBottom, resource);
			}
			
			if ((resource = document.GetResourceString("EditView/TOOLTIP", "DistributeVertical")) != "")
			{
				toolTip.SetToolTip(btnDistributeVerticalSpacing, resource);
			}

			if ((resource = document.GetResourceString("EditView/TOOLTIP", "DistributeBottom")) != "")
			{
				toolTip.SetToolTip(btnDistributeBottom, resource);
			}

			if ((resource = document.GetResourceString("EditView/TOOLTIP", "DistributeMiddle")) != "")
			{
				toolTip.SetToolTip(btnDistributeMiddle, resource);
			}

			if ((resource = document.GetResourceString("EditView/TOOLTIP", "DistributeTop")) != "")
			{
				toolTip.SetToolTip(btnDistributeTop, resource);
			}

			if ((resource = document.GetResourceString("EditView/TOOLTIP", "DistributeHorizontal")) != "")
			{
				toolTip.SetToolTip(btnDistributeHorizontalSpacing, resource);
			}

			if ((resource = document.GetResourceString("EditView/TOOLTIP", "DistributeRight")) != "")
			{
				toolTip.SetToolTip(btnDistributeRight, resource);
			}

			if ((resource = document.GetResourceString("EditView/TOOLTIP", "DistributeCenter")) != "")
			{
				toolTip.SetToolTip(btnDistributeCenter, resource);
			}

			if ((resource = document.GetResourceString("EditView/TOOLTIP", "DistributeLeft")) != "")
			{
				toolTip.SetToolTip(btnDistributeLeft, resource);
			}
			
			if ((resource = document.GetResourceString("EditView/TOOLTIP", "Reset")) != "")
			{
				toolTip.SetToolTip(btnResetLayout, resource);
			}

			if ((resource = document.GetResourceString("EditView/TOOLTIP", "ObjectID")) != "")
			{
				toolTip.SetToolTip(cboObjectId, resource);
			}

			if ((resource = document.GetResourceString("EditView/TOOLTIP", "PageNo")) != "")
			{
				toolTip.SetToolTip(cboPageNo, resource);
			}
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}

				// The EmDrawArea image list is cleared here, and also at the start of each full
				// rebuild in OnUpdate.
				EmDrawArea.ClearImageList();

				// dispose unmanaged resources
				selectionBrush.Dispose();
				selectionPen.Dispose();

				lastObjectPen.Dispose();

				if (safetyZoneBrush != null)
				{
					safetyZoneBrush.Dispose();
				}

				if (safetyZoneRegion != null)
				{
					safetyZoneRegion.Dispose();
				}

				editArea.Dispose();
			}
			base.Dispose( disposing );
		}

		#region Component Designer generated code

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(EmEditView));
			this.btnResetLayout = new System.Windows.Forms.Button();
			this.imageList = new System.Windows.Forms.ImageList(this.components);
			this.grpCursorInfo = new System.Windows.Forms.GroupBox();
			this.lblRightValue = new System.Windows.Forms.Label();
			this.lblLeftValue = new System.Windows.Forms.Label();
			this.lblDownValue = new System.Windows.Forms.Label();
			this.lblUpValue = new System.Windows.Forms.Label();
			this.lblRight = new System.Windows.Forms.Label();
			this.lblLeft = new System.Windows.Forms.Label();
			this.lblDown = new System.Windows.Forms.Label();
			this.lblUp = new System.Windows.Forms.Label();
			this.grpObjectInfo = new System.Windows.Forms.GroupBox();
			this.lblCloseBracket = new System.Windows.Forms.Label();
			this.lblOpenBracket = new System.Windows.Forms.Label();
			this.lblComma2 = new System.Windows.Forms.Label();
			this.lblHeight = new System.Windows.Forms.Label();
			this.lblWidth = new System.Windows.Forms.Label();
			this.lblComma = new System.Windows.Forms.Label();
			this.lblY = new System.Windows.Forms.Label();
			this.lblX = new System.Windows.Forms.Label();
			this.lblID = new System.Windows.Forms.Label();
			this.cboObjectId = new System.Windows.Forms.ComboBox();
			this.lblXY = new System.Windows.Forms.Label();
			this.lblPos = new System.Windows.Forms.Label();
			this.lblD = new System.Windows.Forms.Label();
			this.grpPreviewPage = new System.Windows.Forms.GroupBox();
			this.lblPage = new System.Windows.Forms.Label();
			this.cboPageNo = new System.Windows.Forms.ComboBox();
			this.btnDistributeVerticalSpacing = new System.Windows.Forms.Button();
			this.btnDistributeBottom = new System.Windows.Forms.Button();
			this.btnDistributeMiddle = new System.Windows.Forms.Button();
			this.btnDistributeTop = new System.Windows.Forms.Button();
			this.btnDistributeHorizontalSpacing = new System.Windows.Forms.Button();
			this.btnDistributeRight = new System.Windows.Forms.Button();
			this.btnDistributeCenter = new System.Windows.Forms.Button();
			this.btnDistributeLeft = new System.Windows.Forms.Button();
			this.btnAlignBottom = new System.Windows.Forms.Button();
			this.btnAlignMiddle = new System.Windows.Forms.Button();
			this.btnAlignTop = new System.Windows.Forms.Button();
			this.btnAlignRight = new System.Windows.Forms.Button();
			this.btnAlignCenter = new System.Windows.Forms.Button();
			this.btnAlignLeft = new System.Windows.Forms.Button();
			this.lblAlignment = new System.Windows.Forms.Label();
			this.lblUniformLayout = new System.Windows.Forms.Label();
			this.picDrawArea = new System.Windows.Forms.PictureBox();
			this.toolTip = new System.Windows.Forms.ToolTip(this.components);
			this.pnlDraw = new System.Windows.Forms.Panel();
			this.kbControl = new KBInputControl();
			this.lblResetLayout = new System.Windows.Forms.Label();
			this.grpCursorInfo.SuspendLayout();
			this.grpObjectInfo.SuspendLayout();
			this.grpPreviewPage.SuspendLayout();
			this.SuspendLayout();
			// 
			// btnResetLayout
			// 
			this.btnResetLayout.ImageAlign = System.Drawing.ContentAlignment.BottomRight;
			this.btnResetLayout.ImageIndex = 14;
			this.btnResetLayout.ImageList = this.imageList;
			this.btnResetLayout.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.btnResetLayout.Location = new System.Drawing.Point(686, 48);
			this.btnResetLayout.Name = "btnResetLayout";
			this.btnResetLayout.Size = new System.Drawing.Size(31, 31);
			this.btnResetLayout.TabIndex = 17;
			this.toolTip.SetToolTip(this.btnResetLayout, "Reset Layout");
			this.btnResetLayout.Click += new System.EventHandler(this.btnResetLayout_Click);
			// 
			// imageList
			// 
			this.imageList.ColorDepth = System.Windows.Forms.ColorDepth.Depth16Bit;
			this.imageList.ImageSize = new System.Drawing.Size(24, 24);
			this.imageList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList.ImageStream")));
			this.imageList.TransparentColor = System.Drawing.Color.White;
			// 
			// grpCursorInfo
			// 
			this.grpCursorInfo.Controls.Add(this.lblRightValue);
			this.grpCursorInfo.Controls.Add(this.lblLeftValue);
			this.grpCursorInfo.Controls.Add(this.lblDownValue);
			this.grpCursorInfo.Controls.Add(this.lblUpValue);
			this.grpCursorInfo.Controls.Add(this.lblRight);
			this.grpCursorInfo.Controls.Add(this.lblLeft);
			this.grpCursorInfo.Controls.Add(this.lblDown);
			this.grpCursorInfo.Controls.Add(this.lblUp);
			this.grpCursorInfo.Location = new System.Drawing.Point(304, 0);
			this.grpCursorInfo.Name = "grpCursorInfo";
			this.grpCursorInfo.Size = new System.Drawing.Size(304, 43);
			this.grpCursorInfo.TabIndex = 1;
			this.grpCursorInfo.TabStop = false;
			// 
			// lblRightValue
			// 
			this.lblRightValue.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.lblRightValue.Location = new System.Drawing.Point(252, 14);
			this.lblRightValue.Name = "lblRightValue";
			this.lblRightValue.Size = new System.Drawing.Size(36, 20);
			this.lblRightValue.TabIndex = 11;
			this.lblRightValue.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// lblLeftValue
			// 
			this.lblLeftValue.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.lblLeftValue.Location = new System.Drawing.Point(178, 14);
			this.lblLeftValue.Name = "lblLeftValue";
			this.lblLeftValue.Size = new System.Drawing.Size(36, 20);
			this.lblLeftValue.TabIndex = 10;
			this.lblLeftValue.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// lblDownValue
			// 
			this.lblDownValue.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.lblDownValue.Location = new System.Drawing.Point(105, 14);
			this.lblDownValue.Name = "lblDownValue";
			this.lblDownValue.Size = new System.Drawing.Size(36, 20);
			this.lblDownValue.TabIndex = 9;
			this.lblDownValue.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// lblUpValue
			// 
			this.lblUpValue.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.lblUpValue.Location = new System.Drawing.Point(27, 14);
			this.lblUpValue.Name = "lblUpValue";
			this.lblUpValue.Size = new System.Drawing.Size(36, 20);
			this.lblUpValue.TabIndex = 8;
			this.lblUpValue.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// lblRight
			// 
			this.lblRight.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.lblRight.Location = new System.Drawing.Point(220, 14);
			this.lblRight.Name = "lblRight";
			this.lblRight.Size = new System.Drawing.Size(32, 18);
			this.lblRight.TabIndex = 4;
			this.lblRight.Text = "Right";
			this.lblRight.TextAlign = System.Drawing.ContentAlignment.BottomRight;
			// 
			// lblLeft
			// 
			this.lblLeft.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.lblLeft.Location = new System.Drawing.Point(152, 14);
			this.lblLeft.Name = "lblLeft";
			this.lblLeft.Size = new System.Drawing.Size(24, 18);
			this.lblLeft.TabIndex = 5;
			this.lblLeft.Text = "Left";
			this.lblLeft.TextAlign = System.Drawing.ContentAlignment.BottomRight;
			// 
			// lblDown
			// 
			this.lblDown.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.lblDown.Location = new System.Drawing.Point(65, 14);
			this.lblDown.Name = "lblDown";
			this.lblDown.Size = new System.Drawing.Size(40, 18);
			this.lblDown.TabIndex = 6;
			this.lblDown.Text = "Down";
			this.lblDown.TextAlign = System.Drawing.ContentAlignment.BottomRight;
			// 
			// lblUp
			// 
			this.lblUp.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.lblUp.Location = new System.Drawing.Point(2, 14);
			this.lblUp.Name = "lblUp";
			this.lblUp.Size = new System.Drawing.Size(24, 18);
			this.lblUp.TabIndex = 7;
			this.lblUp.Text = "Up";
			this.lblUp.TextAlign = System.Drawing.ContentAlignment.BottomRight;
			// 
			// grpObjectInfo
			// 
			this.grpObjectInfo.Controls.Add(this.lblCloseBracket);
			this.grpObjectInfo.Controls.Add(this.lblOpenBracket);
			this.grpObjectInfo.Controls.Add(this.lblComma2);
			this.grpObjectInfo.Controls.Add(this.lblHeight);
			this.grpObjectInfo.Controls.Add(this.lblWidth);
			this.grpObjectInfo.Controls.Add(this.lblComma);
			this.grpObjectInfo.Controls.Add(this.lblY);
			this.grpObjectInfo.Controls.Add(this.lblX);
			this.grpObjectInfo.Controls.Add(this.lblID);
			this.grpObjectInfo.Controls.Add(this.cboObjectId);
			this.grpObjectInfo.Controls.Add(this.lblXY);
			this.grpObjectInfo.Controls.Add(this.lblPos);
			this.grpObjectInfo.Controls.Add(this.lblD);
			this.grpObjectInfo.Location = new System.Drawing.Point(0, 0);
			this.grpObjectInfo.Name = "grpObjectInfo";
			this.grpObjectInfo.Size = new System.Drawing.Size(288, 43);
			this.grpObjectInfo.TabIndex = 0;
			this.grpObjectInfo.TabStop = false;
			// 
			// lblCloseBracket
			// 
			this.lblCloseBracket.Location = new System.Drawing.Point(170, 13);
			this.lblCloseBracket.Name = "lblCloseBracket";
			this.lblCloseBracket.Size = new System.Drawing.Size(10, 18);
			this.lblCloseBracket.TabIndex = 12;
			this.lblCloseBracket.Text = ")";
			this.lblCloseBracket.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
			// 
			// lblOpenBracket
			// 
			this.lblOpenBracket.Location = new System.Drawing.Point(215, 13);
			this.lblOpenBracket.Name = "lblOpenBracket";
			this.lblOpenBracket.Size = new System.Drawing.Size(10, 18);
			this.lblOpenBracket.TabIndex = 11;
			this.lblOpenBracket.Text = "(";
			this.lblOpenBracket.TextAlign = System.Drawing.ContentAlignment.BottomRight;
			// 
			// lblComma2
			// 
			this.lblComma2.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.lblComma2.Location = new System.Drawing.Point(245, 13);
			this.lblComma2.Name = "lblComma2";
			this.lblComma2.Size = new System.Drawing.Size(8, 18);
			this.lblComma2.TabIndex = 9;
			this.lblComma2.Text = ",";
			this.lblComma2.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
			// 
			// lblHeight
			// 
			this.lblHeight.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.lblHeight.Location = new System.Drawing.Point(252, 13);
			this.lblHeight.Name = "lblHeight";
			this.lblHeight.Size = new System.Drawing.Size(24, 18);
			this.lblHeight.TabIndex = 8;
			this.lblHeight.Text = "Y";
			this.lblHeight.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
			// 
			// lblWidth
			// 
			this.lblWidth.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.lblWidth.Location = new System.Drawing.Point(223, 13);
			this.lblWidth.Name = "lblWidth";
			this.lblWidth.Size = new System.Drawing.Size(24, 18);
			this.lblWidth.TabIndex = 7;
			this.lblWidth.Text = "X";
			this.lblWidth.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
			// 
			// lblComma
			// 
			this.lblComma.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.lblComma.Location = new System.Drawing.Point(144, 13);
			this.lblComma.Name = "lblComma";
			this.lblComma.Size = new System.Drawing.Size(8, 18);
			this.lblComma.TabIndex = 5;
			this.lblComma.Text = ",";
			this.lblComma.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
			// 
			// lblY
			// 
			this.lblY.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.lblY.Location = new System.Drawing.Point(149, 13);
			this.lblY.Name = "lblY";
			this.lblY.Size = new System.Drawing.Size(24, 18);
			this.lblY.TabIndex = 4;
			this.lblY.Text = "Y";
			this.lblY.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
			// 
			// lblX
			// 
			this.lblX.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.lblX.Location = new System.Drawing.Point(120, 13);
			this.lblX.Name = "lblX";
			this.lblX.Size = new System.Drawing.Size(25, 18);
			this.lblX.TabIndex = 3;
			this.lblX.Text = "X";
			this.lblX.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
			// 
			// lblID
			// 
			this.lblID.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.lblID.Location = new System.Drawing.Point(8, 14);
			this.lblID.Name = "lblID";
			this.lblID.Size = new System.Drawing.Size(16, 18);
			this.lblID.TabIndex = 0;
			this.lblID.Text = "ID";
			this.lblID.TextAlign = System.Drawing.ContentAlignment.BottomRight;
			// 
			// cboObjectId
			// 
			this.cboObjectId.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cboObjectId.Location = new System.Drawing.Point(30, 14);
			this.cboObjectId.Name = "cboObjectId";
			this.cboObjectId.Size = new System.Drawing.Size(56, 21);
			this.cboObjectId.TabIndex = 1;
			this.toolTip.SetToolTip(this.cboObjectId, "Object ID");
			this.cboObjectId.SelectedIndexChanged += new System.EventHandler(this.cboObjectId_SelectedIndexChanged);
			// 
			// lblXY
			// 
			this.lblXY.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.lblXY.Location = new System.Drawing.Point(94, 13);
			this.lblXY.Name = "lblXY";
			this.lblXY.Size = new System.Drawing.Size(32, 18);
			this.lblXY.TabIndex = 2;
			this.lblXY.Text = "XY (";
			this.lblXY.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
			// 
			// lblPos
			// 
			this.lblPos.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.lblPos.Location = new System.Drawing.Point(178, 13);
			this.lblPos.Name = "lblPos";
			this.lblPos.Size = new System.Drawing.Size(39, 18);
			this.lblPos.TabIndex = 6;
			this.lblPos.Text = "Size";
			this.lblPos.TextAlign = System.Drawing.ContentAlignment.BottomRight;
			// 
			// lblD
			// 
			this.lblD.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.lblD.Location = new System.Drawing.Point(273, 13);
			this.lblD.Name = "lblD";
			this.lblD.Size = new System.Drawing.Size(8, 18);
			this.lblD.TabIndex = 10;
			this.lblD.Text = ")";
			this.lblD.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
			// 
			// grpPreviewPage
			// 
			this.grpPreviewPage.Controls.Add(this.lblPage);
			this.grpPreviewPage.Controls.Add(this.cboPageNo);
			this.grpPreviewPage.Location = new System.Drawing.Point(614, 0);
			this.grpPreviewPage.Name = "grpPreviewPage";
			this.grpPreviewPage.Size = new System.Drawing.Size(104, 43);
			this.grpPreviewPage.TabIndex = 2;
			this.grpPreviewPage.TabStop = false;
			// 
			// lblPage
			// 
			this.lblPage.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.lblPage.Location = new System.Drawing.Point(8, 14);
			this.lblPage.Name = "lblPage";
			this.lblPage.Size = new System.Drawing.Size(40, 18);
			this.lblPage.TabIndex = 0;
			this.lblPage.Text = "Page";
			this.lblPage.TextAlign = System.Drawing.ContentAlignment.BottomRight;
			// 
			// cboPageNo
			// 
			this.cboPageNo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cboPageNo.DropDownWidth = 56;
			this.cboPageNo.Location = new System.Drawing.Point(48, 14);
			this.cboPageNo.Name = "cboPageNo";
			this.cboPageNo.Size = new System.Drawing.Size(48, 21);
			this.cboPageNo.TabIndex = 1;
			this.toolTip.SetToolTip(this.cboPageNo, "Page Number");
			this.cboPageNo.SelectedIndexChanged += new System.EventHandler(this.cboPageNo_SelectedIndexChanged);
			// 
			// btnDistributeVerticalSpacing
			// 
			this.btnDistributeVerticalSpacing.ImageAlign = System.Drawing.ContentAlignment.BottomRight;
			this.btnDistributeVerticalSpacing.ImageIndex = 13;
			this.btnDistributeVerticalSpacing.ImageList = this.imageList;
			this.btnDistributeVerticalSpacing.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.btnDistributeVerticalSpacing.Location = new System.Drawing.Point(576, 48);
			this.btnDistributeVerticalSpacing.Name = "btnDistributeVerticalSpacing";
			this.btnDistributeVerticalSpacing.Size = new System.Drawing.Size(31, 31);
			this.btnDistributeVerticalSpacing.TabIndex = 16;
			this.toolTip.SetToolTip(this.btnDistributeVerticalSpacing, "Distribute Vertical Space");
			this.btnDistributeVerticalSpacing.Click += new System.EventHandler(this.btnDistributeVerticalSpacing_Click);
			// 
			// btnDistributeBottom
			// 
			this.btnDistributeBottom.ImageAlign = System.Drawing.ContentAlignment.BottomRight;
			this.btnDistributeBottom.ImageIndex = 12;
			this.btnDistributeBottom.ImageList = this.imageList;
			this.btnDistributeBottom.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.btnDistributeBottom.Location = new System.Drawing.Point(544, 48);
			this.btnDistributeBottom.Name = "btnDistributeBottom";
			this.btnDistributeBottom.Size = new System.Drawing.Size(31, 31);
			this.btnDistributeBottom.TabIndex = 15;
			this.toolTip.SetToolTip(this.btnDistributeBottom, "Distribute Bottom");
			this.btnDistributeBottom.Click += new System.EventHandler(this.btnDistributeBottom_Click);
			// 
			// btnDistributeMiddle
			// 
			this.btnDistributeMiddle.ImageAlign = System.Drawing.ContentAlignment.BottomRight;
			this.btnDistributeMiddle.ImageIndex = 11;
			this.btnDistributeMiddle.ImageList = this.imageList;
			this.btnDistributeMiddle.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.btnDistributeMiddle.Location = new System.Drawing.Point(512, 48);
			this.btnDistributeMiddle.Name = "btnDistributeMiddle";
			this.btnDistributeMiddle.Size = new System.Drawing.Size(31, 31);
			this.btnDistributeMiddle.TabIndex = 14;
			this.toolTip.SetToolTip(this.btnDistributeMiddle, "Distribute Middle");
			this.btnDistributeMiddle.Click += new System.EventHandler(this.btnDistributeMiddle_Click);
			// 
			// btnDistributeTop
			// 
			this.btnDistributeTop.ImageAlign = System.Drawing.ContentAlignment.BottomRight;
			this.btnDistributeTop.ImageIndex = 10;
			this.btnDistributeTop.ImageList = this.imageList;
			this.btnDistributeTop.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.btnDistributeTop.Location = new System.Drawing.Point(480, 48);
			this.btnDistributeTop.Name = "btnDistributeTop";
			this.btnDistributeTop.Size = new System.Drawing.Size(31, 31);
			this.btnDistributeTop.TabIndex = 13;
			this.toolTip.SetToolTip(this.btnDistributeTop, "Distribute Top");
			this.btnDistributeTop.Click += new System.EventHandler(this.btnDistributeTop_Click);
			// 
			// btnDistributeHorizontalSpacing
			// 
			this.btnDistributeHorizontalSpacing.ImageAlign = System.Drawing.ContentAlignment.BottomRight;
			this.btnDistributeHorizontalSpacing.ImageIndex = 9;
			this.btnDistributeHorizontalSpacing.ImageList = this.imageList;
			this.btnDistributeHorizontalSpacing.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.btnDistributeHorizontalSpacing.Location = new System.Drawing.Point(448, 48);
			this.btnDistributeHorizontalSpacing.Name = "btnDistributeHorizontalSpacing";
			this.btnDistributeHorizontalSpacing.Size = new System.Drawing.Size(31, 31);
			this.btnDistributeHorizontalSpacing.TabIndex = 12;
			this.toolTip.SetToolTip(this.btnDistributeHorizontalSpacing, "Distribute Horizontal Space");
			this.btnDistributeHorizontalSpacing.Click += new System.EventHandler(this.btnDistributeHorizontalSpacing_Click);
			// 
			// btnDistributeRight
			// 
			this.btnDistributeRight.ImageAlign = System.Drawing.ContentAlignment.BottomRight;
			this.btnDistributeRight.ImageIndex = 8;
			this.btnDistributeRight.ImageList = this.imageList;
			this.btnDistributeRight.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.btnDistributeRight.Location = new System.Drawing.Point(416, 48);
			this.btnDistributeRight.Name = "btnDistributeRight";
			this.btnDistributeRight.Size = new System.Drawing.Size(31, 31);
			this.btnDistributeRight.TabIndex = 11;
			this.toolTip.SetToolTip(this.btnDistributeRight, "Distribute Right");
			this.btnDistributeRight.Click += new System.EventHandler(this.btnDistributeRight_Click);
			// 
			// btnDistributeCenter
			// 
			this.btnDistributeCenter.ImageAlign = System.Drawing.ContentAlignment.BottomRight;
			this.btnDistributeCenter.ImageIndex = 7;
			this.btnDistributeCenter.ImageList = this.imageList;
			this.btnDistributeCenter.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.btnDistributeCenter.Location = new System.Drawing.Point(384, 48);
			this.btnDistributeCenter.Name = "btnDistributeCenter";
			this.btnDistributeCenter.Size = new System.Drawing.Size(31, 31);
			this.btnDistributeCenter.TabIndex = 10;
			this.toolTip.SetToolTip(this.btnDistributeCenter, "Distribute Center");
			this.btnDistributeCenter.Click += new System.EventHandler(this.btnDistributeCenter_Click);
			// 
			// btnDistributeLeft
			// 
			this.btnDistributeLeft.ImageAlign = System.Drawing.ContentAlignment.BottomRight;
			this.btnDistributeLeft.ImageIndex = 6;
			this.btnDistributeLeft.ImageList = this.imageList;
			this.btnDistributeLeft.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.btnDistributeLeft.Location = new System.Drawing.Point(352, 48);
			this.btnDistributeLeft.Name = "btnDistributeLeft";
			this.btnDistributeLeft.Size = new System.Drawing.Size(31, 31);
			this.btnDistributeLeft.TabIndex = 9;
			this.toolTip.SetToolTip(this.btnDistributeLeft, "Distribute Left");
			this.btnDistributeLeft.Click += new System.EventHandler(this.btnDistributeLeft_Click);
			// 
			// btnAlignBottom
			// 
			this.btnAlignBottom.ImageAlign = System.Drawing.ContentAlignment.BottomRight;
			this.btnAlignBottom.ImageIndex = 5;
			this.btnAlignBottom.ImageList = this.imageList;
			this.btnAlignBottom.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.btnAlignBottom.Location = new System.Drawing.Point(256, 48);
			this.btnAlignBottom.Name = "btnAlignBottom";
			this.btnAlignBottom.Size = new System.Drawing.Size(31, 31);
			this.btnAlignBottom.TabIndex = 8;
			this.toolTip.SetToolTip(this.btnAlignBottom, "Align Bottom");
			this.btnAlignBottom.Click += new System.EventHandler(this.btnAlignBottom_Click);
			// 
			// btnAlignMiddle
			// 
			this.btnAlignMiddle.ImageAlign = System.Drawing.ContentAlignment.BottomRight;
			this.btnAlignMiddle.ImageIndex = 4;
			this.btnAlignMiddle.ImageList = this.imageList;
			this.btnAlignMiddle.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.btnAlignMiddle.Location = new System.Drawing.Point(224, 48);
			this.btnAlignMiddle.Name = "btnAlignMiddle";
			this.btnAlignMiddle.Size = new System.Drawing.Size(31, 31);
			this.btnAlignMiddle.TabIndex = 7;
			this.toolTip.SetToolTip(this.btnAlignMiddle, "Align Middle");
			this.btnAlignMiddle.Click += new System.EventHandler(this.btnAlignMiddle_Click);
			// 
			// btnAlignTop
			// 
			this.btnAlignTop.ImageAlign = System.Drawing.ContentAlignment.BottomRight;
			this.btnAlignTop.ImageIndex = 3;
			this.btnAlignTop.ImageList = this.imageList;
			this.btnAlignTop.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.btnAlignTop.Location = new System.Drawing.Point(192, 48);
			this.btnAlignTop.Name = "btnAlignTop";
			this.btnAlignTop.Size = new System.Drawing.Size(31, 31);
			this.btnAlignTop.TabIndex = 6;
			this.toolTip.SetToolTip(this.btnAlignTop, "Align Top");
			this.btnAlignTop.Click += new System.EventHandler(this.btnAlignTop_Click);
			// 
			// btnAlignRight
			// 
			this.btnAlignRight.ImageAlign = System.Drawing.ContentAlignment.BottomRight;
			this.btnAlignRight.ImageIndex = 2;
			this.btnAlignRight.ImageList = this.imageList;
			this.btnAlignRight.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.btnAlignRight.Location = new System.Drawing.Point(160, 48);
			this.btnAlignRight.Name = "btnAlignRight";
			this.btnAlignRight.Size = new System.Drawing.Size(31, 31);
			this.btnAlignRight.TabIndex = 5;
			this.toolTip.SetToolTip(this.btnAlignRight, "Align Right");
			this.btnAlignRight.Click += new System.EventHandler(this.btnAlignRight_Click);
			// 
			// btnAlignCenter
			// 
			this.btnAlignCenter.ImageAlign = System.Drawing.ContentAlignment.BottomRight;
			this.btnAlignCenter.ImageIndex = 1;
			this.btnAlignCenter.ImageList = this.imageList;
			this.btnAlignCenter.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.btnAlignCenter.Location = new System.Drawing.Point(128, 48);
			this.btnAlignCenter.Name = "btnAlignCenter";
			this.btnAlignCenter.Size = new System.Drawing.Size(31, 31);
			this.btnAlignCenter.TabIndex = 4;
			this.toolTip.SetToolTip(this.btnAlignCenter, "Align Center");
			this.btnAlignCenter.Click += new System.EventHandler(this.btnAlignCenter_Click);
			// 
			// btnAlignLeft
			// 
			this.btnAlignLeft.ImageAlign = System.Drawing.ContentAlignment.BottomRight;
			this.btnAlignLeft.ImageIndex = 0;
			this.btnAlignLeft.ImageList = this.imageList;
			this.btnAlignLeft.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.btnAlignLeft.Location = new System.Drawing.Point(96, 48);
			this.btnAlignLeft.Name = "btnAlignLeft";
			this.btnAlignLeft.Size = new System.Drawing.Size(31, 31);
			this.btnAlignLeft.TabIndex = 3;
			this.toolTip.SetToolTip(this.btnAlignLeft, "Align Left");
			this.btnAlignLeft.Click += new System.EventHandler(this.btnAlignLeft_Click);
			// 
			// lblAlignment
			// 
			this.lblAlignment.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.lblAlignment.Location = new System.Drawing.Point(24, 48);
			this.lblAlignment.Name = "lblAlignment";
			this.lblAlignment.Size = new System.Drawing.Size(56, 32);
			this.lblAlignment.TabIndex = 20;
			this.lblAlignment.Text = "Alignment";
			this.lblAlignment.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// lblUniformLayout
			// 
			this.lblUniformLayout.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.lblUniformLayout.Location = new System.Drawing.Point(296, 48);
			this.lblUniformLayout.Name = "lblUniformLayout";
			this.lblUniformLayout.Size = new System.Drawing.Size(48, 34);
			this.lblUniformLayout.TabIndex = 21;
			this.lblUniformLayout.Text = "Equal Space";
			this.lblUniformLayout.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// picDrawArea
			// 
			this.picDrawArea.BackColor = System.Drawing.Color.Silver;
			this.picDrawArea.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.picDrawArea.Location = new System.Drawing.Point(0, 131);
			this.picDrawArea.Name = "picDrawArea";
			this.picDrawArea.Size = new System.Drawing.Size(720, 480);
			this.picDrawArea.TabIndex = 1;
			this.picDrawArea.TabStop = false;
			this.picDrawArea.Click += new System.EventHandler(this.picDrawArea_Click);
			this.picDrawArea.Paint += new System.Windows.Forms.PaintEventHandler(this.picDrawArea_Paint);
			this.picDrawArea.MouseUp += new System.Windows.Forms.MouseEventHandler(this.picDrawArea_MouseUp);
			this.picDrawArea.DoubleClick += new System.EventHandler(this.picDrawArea_DoubleClick);
			this.picDrawArea.MouseMove += new System.Windows.Forms.MouseEventHandler(this.picDrawArea_MouseMove);
			this.picDrawArea.MouseDown += new System.Windows.Forms.MouseEventHandler(this.picDrawArea_MouseDown);
			// 
			// pnlDraw
			// 
			this.pnlDraw.BackColor = System.Drawing.SystemColors.ControlDarkDark;
			this.pnlDraw.Location = new System.Drawing.Point(0, 83);
			this.pnlDraw.Name = "pnlDraw";
			this.pnlDraw.Size = new System.Drawing.Size(720, 576);
			this.pnlDraw.TabIndex = 22;
			// 
			// kbControl
			// 
			this.kbControl.Location = new System.Drawing.Point(696, 56);
			this.kbControl.Name = "kbControl";
			this.kbControl.Size = new System.Drawing.Size(8, 8);
			this.kbControl.TabIndex = 18;
			this.kbControl.Enter += new System.EventHandler(this.kbControl_Enter);
			this.kbControl.KeyUp += new System.Windows.Forms.KeyEventHandler(this.kbControl_KeyUp);
			this.kbControl.KeyDown += new System.Windows.Forms.KeyEventHandler(this.kbControl_KeyDown);
			this.kbControl.Leave += new System.EventHandler(this.kbControl_Leave);
			// 
			// lblResetLayout
			// 
			this.lblResetLayout.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.lblResetLayout.Location = new System.Drawing.Point(624, 45);
			this.lblResetLayout.Name = "lblResetLayout";
			this.lblResetLayout.Size = new System.Drawing.Size(48, 34);
			this.lblResetLayout.TabIndex = 23;
			this.lblResetLayout.Text = "Init Layout";
			this.lblResetLayout.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// EmEditView
			// 
			this.Controls.Add(this.btnResetLayout);
			this.Controls.Add(this.lblResetLayout);
			this.Controls.Add(this.picDrawArea);
			this.Controls.Add(this.grpCursorInfo);
			this.Controls.Add(this.grpObjectInfo);
			this.Controls.Add(this.grpPreviewPage);
			this.Controls.Add(this.btnDistributeVerticalSpacing);
			this.Controls.Add(this.btnDistributeBottom);
			this.Controls.Add(this.btnDistributeMiddle);
			this.Controls.Add(this.btnDistributeTop);
			this.Controls.Add(this.btnDistributeHorizontalSpacing);
			this.Controls.Add(this.btnDistributeRight);
			this.Controls.Add(this.btnDistributeCenter);
			this.Controls.Add(this.btnDistributeLeft);
			this.Controls.Add(this.btnAlignBottom);
			this.Controls.Add(this.btnAlignMiddle);
			this.Controls.Add(this.btnAlignTop);
			this.Controls.Add(this.btnAlignRight);
			this.Controls.Add(this.btnAlignCenter);
			this.Controls.Add(this.btnAlignLeft);
			this.Controls.Add(this.lblAlignment);
			this.Controls.Add(this.lblUniformLayout);
			this.Controls.Add(this.pnlDraw);
			this.Controls.Add(this.kbControl);
			this.Name = "EmEditView";
			this.Size = new System.Drawing.Size(720, 680);
			this.grpCursorInfo.ResumeLayout(false);
			this.grpObjectInfo.ResumeLayout(false);
			this.grpPreviewPage.ResumeLayout(false);
			this.ResumeLayout(false);
		}

		#endregion

		#endregion

		#region Event Handlers

		/// <summary>
		/// Runs for user picks and for programmatic changes alike; only changes made while
		/// handleComboChangeEvent is true are checked and forwarded.
		/// </summary>
		private void cboObjectId_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			if (handleComboChangeEvent == true)
			{
				// With modified detailed-edit values, a change to a different entry is undone.
				// Handling is turned off for the revert so that the nested event does not repeat
				// this check.
				if(document.DetailedEditTabValuesModified && cboObjectId.SelectedIndex != lastObjectComboIndex)
				{
					handleComboChangeEvent = false;
					cboObjectId.SelectedIndex = lastObjectComboIndex;
					handleComboChangeEvent = true;

					ShowDetailEditChangeMessage();
					return;
				}

				// SelectedID reads displayIDs at the new index, so the edit area receives the
				// object ID and type behind the chosen entry.
				editArea.UpdateSelection(SelectedID);
			}

			// Recorded for every change, including the nested one raised by a revert, so a later
			// refusal returns to the entry currently shown.
			lastObjectComboIndex = cboObjectId.SelectedIndex;
		}

		private void cboPageNo_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			// Setting SelectedIndex back to CurrentPage raises this handler again, but both checks
			// then see equal values and nothing happens; the same holds when OnUpdate sets the
			// combo to the current page.
			if(document.DetailedEditTabValuesModified && cboPageNo.SelectedIndex != document.CurrentPage)
			{
				cboPageNo.SelectedIndex = document.CurrentPage;
				ShowDetailEditChangeMessage();
				return;
			}

			if (cboPageNo.SelectedIndex != document.CurrentPage)
			{
				// The combo index is used directly as the page number.
				document.CurrentPage = cboPageNo.SelectedIndex;

				// In OnUpdate, any ID other than ViewID.Edit triggers the full rebuild rather than
				// the redraw-only path.
				document.UpdateAllViews(ViewID.None);
			}
		}

		private void btnAlignLeft_Click(object sender, System.EventArgs e)
		{
			if(document.DetailedEditTabValuesModified)
			{
				ShowDetailEditChangeMessage();
				return;
			}

			// Calculate Move Offset.
			int lastObjectIndex = selectedRectangles.IndividualRects.GetLength(0) - 1;
			// The last rectangle is the reference. Every rectangle gets a displacement so the list
			// matches the selection one to one, and the reference itself gets zero. For example,
			// reference Left 200 and another object's Left 150 give that object (50, 0).
			// UpdateButtonStatus enables the align buttons only when there are at least two
			// rectangles.
			int targetValue = selectedRectangles.IndividualRects[lastObjectIndex].Left;
	
			// Align all other selected objects to the left of the last selected one.
			ArrayList alMovementArray = new ArrayList();
			Displacement disp;

			for (int i = 0; i <= lastObjectIndex; i++)
			{
				disp = new Displacement(targetValue - selectedRectangles.IndividualRects[i].Left, 0);

				alMovementArray.Add(disp);
			}

			// One call moves every object by its own displacement, taken in IndividualRects order.
			editArea.MoveSelectionRelative(alMovementArray);
			alMovementArray.Clear();
		}

		private void btnAlignCenter_Click(object sender, System.EventArgs e)
		{
			if(document.DetailedEditTabValuesModified)
			{
				ShowDetailEditChangeMessage();
				return;
			}

			// Calculate Move Offset.
			int lastObjectIndex = selectedRectangles.IndividualRects.GetLength(0) - 1;
			// GetCenter uses integer division, so Left 100 and Width 51 give 125 and the half
			// pixel is dropped.
			int targetValue = GetCenter(selectedRectangles.IndividualRects[lastObjectIndex]);
	
			// Align all other selected objects to the Center of the last selected one.
			ArrayList alMovementArray = new ArrayList();
			Displacement disp;
			for (int i = 0; i <= lastObjectIndex; i++)
			{
				disp = new Displacement(targetValue - GetCenter(selectedRectangles.IndividualRects[i]), 0);

				alMovementArray.Add(disp);
			}

			editArea.MoveSelectionRelative(alMovementArray);
			alMovementArray.Clear();
		}

		private void btnAlignRight_Click(object sender, System.EventArgs e)
		{
			if(document.DetailedEditTabValuesModified)
			{
				ShowDetailEditChangeMessage();
				return;
			}

			// Calculate Move Offset.
			int lastObjectIndex = selectedRectangles.IndividualRects.GetLength(0) - 1;
			// Right is Left + Width, so right edges line up even when widths differ. For example,
			// reference Right 300 and an object at Left 100, Width 80 (Right 180) give (120, 0).
			int targetValue = selectedRectangles.IndividualRects[lastObjectIndex].Right;
	
			// Align all other selected objects to the right of the last selected one.
			ArrayList alMovementArray = new ArrayList();
			Displacement disp;
			for (int i = 0; i <= lastObjectIndex; i++)
			{
				disp = new Displacement(targetValue - 
					selectedRectangles.IndividualRects[i].Right, 0);

				alMovementArray.Add(disp);
			}

			editArea.MoveSelectionRelative(alMovementArray);
			alMovementArray.Clear();
		}

		private void btnAlignTop_Click(object sender, System.EventArgs e)
		{
			if(document.DetailedEditTabValuesModified)
			{
				ShowDetailEditChangeMessage();
				return;
			}

			// Calculate Move Offset.
			int lastObjectIndex = selectedRectangles.IndividualRects.GetLength(0) - 1;
			// The vertical variants build (0, dy) displacements; reference Top 40 and an object at
			// Top 70 give (0, -30).
			int targetValue = selectedRectangles.IndividualRects[lastObjectIndex].Top;
	
			// Align all other selected objects to the top of the last selected one.
			ArrayList alMovementArray = new ArrayList();
			Displacement disp;
			for (int i = 0; i <= lastObjectIndex; i++)
			{
				disp = new Displacement(0, targetValue - selectedRectangles.IndividualRects[i].Top);

				alMovementArray.Add(disp);
			}

			editArea.MoveSelectionRelative(alMovementArray);
			alMovementArray.Clear();
		}

		private void btnAlignMiddle_Click(object sender, System.EventArgs e)
		{
			if(document.DetailedEditTabValuesModified)
			{
				ShowDetailEditChangeMessage();
				return;
			}

			// Calculate Move Offset.
			int lastObjectIndex = selectedRectangles.IndividualRects.GetLength(0) - 1;
			// GetMiddle truncates the same way: Top 10, Height 25 gives 10 + 12 = 22.
			int targetValue = GetMiddle(selectedRectangles.IndividualRects[lastObjectIndex]);
	
			// Align all other selected objects to the middle of the last selected one.
			ArrayList alMovementArray = new ArrayList();
			Displacement disp;
			for (int i = 0; i <= lastObjectIndex; i++)
			{
				disp = new Displacement(0, 
					targetValue - GetMiddle(selectedRectangles.IndividualRects[i]));

				alMovementArray.Add(disp);
			}

			editArea.MoveSelectionRelative(alMovementArray);
			alMovementArray.Clear();
		}

		private void btnAlignBottom_Click(object sender, System.EventArgs e)
		{
			if(document.DetailedEditTabValuesModified)
			{
				ShowDetailEditChangeMessage();
				return;
			}

			// Calculate Move Offset.
			int lastObjectIndex = selectedRectangles.IndividualRects.GetLength(0) - 1;
			// Bottom is Top + Height, so objects of different heights end on the same line.
			int targetValue = selectedRectangles.IndividualRects[lastObjectIndex].Bottom;
	
			// Align all other selected objects to the bottom of the last selected one.
			ArrayList alMovementArray = new ArrayList();
			Displacement disp;
			for (int i = 0; i <= lastObjectIndex; i++)
			{
				disp = new Displacement(0, 
					targetValue - selectedRectangles.IndividualRects[i].Bottom);

				alMovementArray.Add(disp);
			}

			editArea.MoveSelectionRelative(alMovementArray);
			alMovementArray.Clear();
		}

		private void btnResetLayout_Click(object sender, System.EventArgs e)
		{
			if(document.DetailedEditTabValuesModified)
			{
				ShowDetailEditChangeMessage();
				return;
			}

			// Nothing changes unless the user confirms with Yes.
			var messageBoxResult = document.ShowMessage("DELayoutConfirm", MessageBoxIcon.Question, MessageBoxButtons.YesNo);

			if (messageBoxResult == DialogResult.Yes)
			{
				EmLayout layout = new EmLayout(document);
				var layoutMode = EditingMode.Wizard;
				var layoutRect = document.SafetyZoneRectangle();

				// The first try is a Wizard-mode layout inside the safety zone. Only when DoLayout
				// reports anything other than BothSucceeded is the user asked whether to lay out
				// in DetailedEdit mode on the full screen (Yes) or again in the safety zone (No).
				var layoutResult = layout.DoLayout(layoutRect, layoutMode);
				if (layoutResult != LayoutResult.BothSucceeded)
				{
					// Cancel runs neither branch, so UseFullScreen keeps its value and no views
					// are updated.
					messageBoxResult = document.ShowMessage("WizConfirmFullScreen", MessageBoxIcon.Question, MessageBoxButtons.YesNoCancel);
					if (messageBoxResult == DialogResult.Yes)
					{
						layoutRect = document.GetScreenRectangle();
						layoutMode = EditingMode.DetailedEdit;
						layout.DoLayout(layoutRect, layoutMode);
						// UseFullScreen records which rectangle the accepted layout used.
						document.UseFullScreen = true;
						document.UpdateAllViews(ViewID.None);
					}
					else if (messageBoxResult == DialogResult.No)
					{
						layoutRect = document.SafetyZoneRectangle();
						layoutMode = EditingMode.DetailedEdit;
						layout.DoLayout(layoutRect, layoutMode);
						document.UseFullScreen = false;
						document.UpdateAllViews(ViewID.None);
					}
				}
				else
				{
					document.UpdateAllViews(ViewID.None);
				}

				// Re-evaluates the align and distribute buttons against selectedRectangles as it
				// stands after the views were updated.
				UpdateButtonStatus();
			}
		}

		private void picDrawArea_Click(object sender, System.EventArgs e)
		{
			// Focusing kbControl lets the arrow keys reach kbControl_KeyDown; kbControl_Enter then
			// shows the panel border.
			kbControl.Select();
		}

		private void picDrawArea_DoubleClick(object sender, System.EventArgs e)
		{
			// A double-click only redraws the canvas; its clicks have already gone through
			// MouseDown and MouseUp.
			UpdateDisplay();
		}

		private void picDrawArea_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			// Only records the press; MouseMove and MouseUp decide whether it becomes a rubber
			// band, a drag or a plain click.
			if(document.DetailedEditTabValuesModified)
			{
				ShowDetailEditChangeMessage();
				return;
			}

			// A second MouseDown before MouseUp keeps the original start and last positions.
			if (pressed == false)
			{
				xStart = e.X;
				yStart = e.Y;
				startPositionUpdated = false;
				xLast = e.X;
				yLast = e.Y;
			}

			// While an arrow-key move is pending, pressed stays false, so this press triggers no
			// selection or move.
			if (keydown == false)
				pressed = true;
		}

		private void picDrawArea_MouseMove(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			if (pressed)
			{
				// The mode is chosen from the cursor position at the first move, not the press
				// point. A cursor outside every object starts a rubber band anchored at that
				// position.
				if ((!selecting) && (!moving) && (!editArea.PointInsideObject((int)e.X, (int)e.Y)))
				{
					// start selecting
					selecting = true;
					xStart = e.X;
					yStart = e.Y;
				}

				// The change since the previous move event; moving from (120, 80) to (126, 77)
				// gives (6, -3).
				dx = e.X - xLast;
				dy = e.Y - yLast;

				xLast = e.X;
				yLast = e.Y;

				if (selecting == true)
				{
					selectingRectangle.X = System.Math.Min(e.X, xStart);
					selectingRectangle.Y = System.Math.Min(e.Y, yStart);
					selectingRectangle.Width = System.Math.Abs(e.X - xStart);
					selectingRectangle.Height = System.Math.Abs(e.Y - yStart);

					UpdateTotalSelectionAreaText(selectingRectangle);
				}
				else
				{
					if (!moving)
					{
						// The first drag step selects at the cursor with the flag false, where a
						// plain click in MouseUp passes true; the Alt and Control state is
						// forwarded in both cases.
						editArea.UpdateSelection(new Point((int)e.X, (int)e.Y), false, kbControl.AltKeyPressed, kbControl.ControlKeyPressed);
						moving = true;
					}

					if (selectedRectangles != null)
					{
						// dx and dy may be reduced by the screen limit. Only the local rectangles
						// move here; the edit area is moved once, on MouseUp.
						UpdateSelectedRectangles(ref dx, ref dy);
					}
				}

				// Refresh paints synchronously so the outline follows the cursor during the drag.
				picDrawArea.Refresh();
			}
		}

		private void picDrawArea_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			if (selecting)
			{
				// end selecting
				selecting = false;

				// The rubber band reaches the edit area only on release; during the drag it is
				// only drawn.
				editArea.UpdateSelection(selectingRectangle, kbControl.AltKeyPressed, kbControl.ControlKeyPressed);
			}
			else if (moving)
			{
				// end moving
				// calculate the displacement
				if (selectedRectangles != null)
				{
					// If a selection report stored the TotalRect position in xStart/yStart, the
					// move is the difference between TotalRect's current position and that stored
					// one. For example, stored (100, 50) and TotalRect at (130, 60) give (30, 10).
					// Otherwise the move is the cursor's offset from the press point.
					if (startPositionUpdated)
					{
						dx = selectedRectangles.TotalRect.X - xStart;
						dy = selectedRectangles.TotalRect.Y - yStart;
					}
					else
					{
						dx = e.X - xStart;
						dy = e.Y - yStart;
					}
					editArea.MoveSelectionRelative(dx, dy);
				}

				moving = false;
			}
			else if (pressed)
			{
				// just a click
				editArea.UpdateSelection(new Point((int)e.X, (int)e.Y), true, kbControl.AltKeyPressed, kbControl.ControlKeyPressed);
				pressed = false;
			}

			// Rubber-band and drag releases also end the press here.
			if (pressed)
			{
				pressed = false;
			}
		}

		private void picDrawArea_Paint(object sender, System.Windows.Forms.PaintEventArgs e)
		{
			// Draws only overlays; the page itself is picDrawArea.Image, which is set from
			// editArea.CanvasImage.
			if (paintEnabled)
			{
				if (selectedRectangles != null)
				{
					// the last item is drawn with its own pen
					int lastItem = (selectedRectangles.IndividualRects.GetLength(0) - 1);
					// The thick green outline of the last object is drawn first and the hatched
					// outlines of all rectangles over it, so the reference object shows green
					// around a hatched line.
					e.Graphics.DrawRectangle(lastObjectPen, selectedRectangles.IndividualRects[lastItem]);
					
					e.Graphics.DrawRectangles(selectionPen, selectedRectangles.IndividualRects);

					// Index 0 of cboObjectId is the BG entry; while it is selected the position
					// labels keep whatever was last written.
					if (cboObjectId.SelectedIndex != 0 && !selecting) // if BG is selected do not change group area
					{
						UpdateTotalSelectionAreaText(selectedRectangles.IndividualRects[lastItem]);
					}
				}
				
				if (ShowSafetyZone)
				{
					// Filled after the outlines, so the translucent shading also covers any
					// outline outside the safety zone.
					e.Graphics.FillRegion(safetyZoneBrush, safetyZoneRegion);
				}
				
				if (selecting)
				{
					// The rubber band is drawn last, on top of the shading.
					e.Graphics.DrawRectangle(selectionPen, selectingRectangle);
				}
			}
		}

		private void editArea_DisplayID(object sender, System.EventArgs e)
		{
			// The cast throws if the event arrives with any other EventArgs type.
			EmDisplayIDEventArgs dIDEventArgs = (EmDisplayIDEventArgs)e;

			// The fresh snapshot discards any local offsets made during a drag or key move.
			selectedRectangles = editArea.GetSelectionRectangle();

			// An invalid ID means no object is selected: the neighbour labels are cleared and the
			// position labels show the whole screen.
			if (dIDEventArgs.ObjectID == SelectionInfo.InvalidObjectID)
			{
				UpdateSequenceText("", "", "", "");

				UpdateTotalSelectionAreaText(new Rectangle(0, 0, document.ScreenSize.Width, document.ScreenSize.Height));
			}
			else
			{
				UpdateSequenceText(dIDEventArgs.Up, dIDEventArgs.Down, dIDEventArgs.Left, dIDEventArgs.Right);

				// Update Total Selection Area Text
				if (selectedRectangles != null)
				{
					UpdateTotalSelectionAreaText(selectedRectangles.IndividualRects[selectedRectangles.IndividualRects.GetLength(0) - 1]);

					// Recording TotalRect here makes the next MouseUp measure a drag from the
					// selection's position instead of the cursor's.
					xStart = selectedRectangles.TotalRect.X;
					yStart = selectedRectangles.TotalRect.Y;
					startPositionUpdated = true;
				}
			}

			if (dIDEventArgs.UpdateCombo == true)
			{
				// Going through the setter changes the combo without forwarding the change to
				// editArea.UpdateSelection again.
				SelectedID = new DisplayID(dIDEventArgs.ObjectID, dIDEventArgs.Type);
			}

			UpdateButtonStatus();

			Refresh();
			RaiseSelectionChanged(dIDEventArgs.ObjectID, dIDEventArgs.Type);

			// Focus returns to kbControl so the arrow keys keep acting on the new selection.
			kbControl.Select();
		}
	
		public void OnClearEvent()
		{
			// Resets the view to an empty page: the object list is rebuilt, the labels are
			// cleared, the first page is chosen, and the canvas is resized and redrawn with no
			// selection.
			handleComboChangeEvent = false;
			UpdateChapterButtonCombo();

			UpdateSequenceText("", "", "", "");

			ClearTotalSelectionAreaText();

			// clear the displayable page no.
			cboPageNo.SelectedIndex = 0;

			// Sizes the picture box for the video type and recreates the canvas before the edit
			// area clears and draws it.
			UpdateScreenSize();

			selectedRectangles = null;
			editArea.Clear();
			editArea.Draw();
			picDrawArea.Image = editArea.CanvasImage;

			handleComboChangeEvent = true;

			UpdateButtonStatus();

			Refresh();
		}

		private void UpdateDisplay()
		{
			// Redraws the canvas from the edit area's current state and re-reads the selection
			// rectangles without rebuilding combos or labels. Used for ViewID.Edit updates,
			// double-clicks and display-option changes.
			if (paintEnabled)
			{
				editArea.UseZOrder = true;
				editArea.Draw();
				picDrawArea.Image = editArea.CanvasImage;

				selectedRectangles = editArea.GetSelectionRectangle();

				// Update paints the invalidated area now instead of waiting for the message queue.
				picDrawArea.Update();
			}
		}

		public void OnUpdate(object sender, System.EventArgs e)
		{
			EmUpdateEventArgs updateEvArgs = (EmUpdateEventArgs)e;

			// ViewID.Edit asks only for a redraw. Any other ID rebuilds the object list, canvas
			// size, chapter text and labels, and starts with no selection.
			if (updateEvArgs.ViewId == ViewID.Edit)
			{
				UpdateDisplay();
				return;
			}

			// initialize control contents
			EmDrawArea.ClearImageList();

			// Combo changes made during the rebuild are neither checked nor forwarded; handling is
			// switched back on at the end.
			handleComboChangeEvent = false;

			UpdateChapterButtonCombo();

			UpdateScreenSize();

			// The chapter text is built for the current DisplayMode before the canvas is cleared
			// and drawn.
			editArea.CreateChapterTextList(DisplayMode);

			editArea.Clear();
			editArea.Draw();
			picDrawArea.Image = editArea.CanvasImage;

			picDrawArea.Update();

			selectedRectangles = null;

			UpdateSequenceText("", "", "", "");

			// With nothing selected, the position labels show the whole screen, as
			// editArea_DisplayID does for an invalid ID.
			UpdateTotalSelectionAreaText(new Rectangle(0, 0, document.ScreenSize.Width, document.ScreenSize.Height));

			if (cboObjectId.Items.Count > 0)
			{
				cboObjectId.SelectedIndex = 0;
			}

			// Because this matches CurrentPage, cboPageNo_SelectedIndexChanged finds nothing to
			// change and does not call UpdateAllViews again.
			cboPageNo.SelectedIndex = document.CurrentPage;

			handleComboChangeEvent = true;

			UpdateButtonStatus();

			Refresh();
		}

		public void OnDetailedEditSelectionChanged(object sender, System.EventArgs eventArgs)
		{
			EmSelectionChangedEventArgs selArgs = (EmSelectionChangedEventArgs)eventArgs;
			// Applies a selection made elsewhere: the combo is set through SelectedID and then the
			// edit area is told, with SelectionChanged suppressed meanwhile.
			SelectedID = new DisplayID(selArgs.ButtonID, selArgs.Type);
            raiseSelectionChanged = false;
			editArea.UpdateSelection(SelectedID);
            raiseSelectionChanged = true;
		}

		public void DisplayOverlap(ArrayList rects)
		{
			// Turns overlap display on, hands the rectangles to the edit area and redraws at once.
			editArea.ShowOverlap = true;
			editArea.SetOverlappingRects(rects);
			UpdateDisplay();
		}

		// public property
		public DrawMode DisplayMode
		{
			get { return editArea.DisplayMode; }
			set { editArea.DisplayMode = value; }
		}

		public bool ShowObjectID
		{
			get { return editArea.ShowObjectID; }
			set { editArea.ShowObjectID = value; }
		}

		public bool ShowOverlap
		{
			get { return editArea.ShowOverlap; }
			set
			{
				// Setting this redraws immediately, while ShowObjectID only changes the flag and
				// waits for the next redraw.
				editArea.ShowOverlap = value;
				// force display update
				UpdateDisplay();
			}
		}

		public bool ShowSafetyZone
		{
			get { return showSafetyZone; }
			set
			{
				// Turning the zone off keeps the old brush and region; Paint just stops using
				// them.
				showSafetyZone = value;

				if (showSafetyZone)
				{
					if (safetyZoneBrush != null)
					{
						safetyZoneBrush.Dispose();
						safetyZoneBrush = null;
					}

					if (safetyZoneRegion != null)
					{
						safetyZoneRegion.Dispose();
						safetyZoneRegion = null;
					}

					// Alpha 125 of 255 makes the shading about half transparent over the page.
					safetyZoneBrush = new SolidBrush(Color.FromArgb(125, Color.FromArgb(document.SafetyZoneColor)));

					safetyZoneRegion = new Region(document.SafetyZoneRectangle());
					Rectangle rect = new Rectangle(0, 0, document.ScreenSize.Width, document.ScreenSize.Height);
					Region region = new Region(rect);
					
					// Complement turns the region into the part of the full-screen rectangle
					// outside the safety-zone rectangle, which is a frame around the safe area.
					// The temporary screen region is then disposed.
					safetyZoneRegion.Complement(region);
					region.Dispose();
				}

				Refresh();
			}
		}

		private DisplayID SelectedID
		{
			// Reads displayIDs at the combo index, which relies on the two lists being parallel;
			// an index of -1 makes ArrayList throw.
			get { return (DisplayID)displayIDs[cboObjectId.SelectedIndex]; }
			set
			{
				handleComboChangeEvent = false;

				// An ID not in the list selects the BG entry at index 0; an empty combo is left as
				// it is.
				int index = GetIndexFromDisplayID(value);
				if (index == SelectionInfo.InvalidObjectID)
				{
					if (cboObjectId.Items.Count > 0)
					{
						cboObjectId.SelectedIndex = 0;
					}
				}
				else if (cboObjectId.Items.Count > 0)
				{
					cboObjectId.SelectedIndex = index;
				}

				handleComboChangeEvent = true;
			}
		}
		
		public bool ShowSequence
		{
			get { return editArea.ShowSequence; }
			set
			{
				editArea.ShowSequence = value;

				// Like ShowOverlap, changing this redraws at once.
				UpdateDisplay();
			}
		}

		public void EnablePaint(bool enable)
		{
			// Does not repaint by itself; after enabling, overlays and canvas updates resume with
			// the next Paint or UpdateDisplay.
			paintEnabled = enable;
		}
		#endregion

		#region Private Member Functions
		//***************************************************************************
		//*
		//*	Private Member Function :	UpdateSequenceText
		//*
		//*	Input Parameters	:	up,down,left,right.
		//*
		//***************************************************************************
		private void UpdateSequenceText(string up, string down, string left, string right)
		{
			// Passing empty strings clears all four neighbour labels.
			lblUpValue.Text = up;
			lblDownValue.Text = down;
			lblLeftValue.Text = left;
			lblRightValue.Text = right;
		}

		//***************************************************************************
		//*
		//*	Private Member Function :	UpdateTotalSelectionAreaText
		//*
		//*	Input Parameters	:	rect.
		//*
		//***************************************************************************
		private void UpdateTotalSelectionAreaText(Rectangle rect)
		{
			// These show the rubber band while it is dragged, otherwise the last selected object,
			// or the whole screen when nothing is selected.
			lblX.Text = rect.X.ToString();
			lblY.Text = rect.Y.ToString();

			lblWidth.Text = rect.Width.ToString();
			lblHeight.Text = rect.Height.ToString();
		}

		//***************************************************************************
		//*
		//*	Private Member Function :	ClearTotalSelectionAreaText
		//*
		//***************************************************************************
		private void ClearTotalSelectionAreaText()
		{
			lblX.Text = "";
			lblY.Text = "";

			lblWidth.Text = "";
			lblHeight.Text = "";
		}

		//***************************************************************************
		//*
		//*	Private Member Function :	UpdateChapterButtonCombo
		//*
		//***************************************************************************
		private void UpdateChapterButtonCombo()
		{
			// Builds the object list in a fixed order. BG comes first at index 0 with
			// InvalidObjectID. Each chapter i then adds its button and, if globally visible, its
			// thumbnail and text. Navigation buttons come last. For example, 2 chapters with
			// thumbnails visible, text hidden and one navigation button give BG, button 1,
			// thumbnail 1, button 2, thumbnail 2, button 3.
			int max_chapters = document.ChapterButtons.Count;
			int max_navButtons = document.NavigationButtons.Count;

			string buttonItem;

			int i = 0;

			displayIDs.Clear();
			cboObjectId.Items.Clear();
			// The old index would point into the discarded list, so the revert target goes back to
			// BG.
			lastObjectComboIndex = 0;

			cboObjectId.Items.Add("BG");
			displayIDs.Add(new DisplayID(SelectionInfo.InvalidObjectID, SelectionType.Background));

			i=1;
			for (; i <= max_chapters; ++i)
			{
				// button
				buttonItem = document.GetDisplayID(i, SelectionType.Button);
				cboObjectId.Items.Add(buttonItem);
				displayIDs.Add(new DisplayID(i, SelectionType.Button));

				// thumbnail
				if (EmChapterButton.ThumbnailAttribute.Visible)
				{
					buttonItem = document.GetDisplayID(i, SelectionType.Thumbnail);
					cboObjectId.Items.Add(buttonItem);
					displayIDs.Add(new DisplayID(i, SelectionType.Thumbnail));
				}

				// text
				if (EmChapterButton.TextAttribute.Visible)
				{
					buttonItem = document.GetDisplayID(i, SelectionType.Text);
					cboObjectId.Items.Add(buttonItem);
					displayIDs.Add(new DisplayID(i, SelectionType.Text));
				}
			}

			i=1;
			for (; i <= max_navButtons; ++i)
			{
				// button
				buttonItem = document.GetDisplayID(max_chapters + i, SelectionType.Button);
				cboObjectId.Items.Add(buttonItem);
				displayIDs.Add(new DisplayID(max_chapters + i, SelectionType.Button));
			}
		}

		//***************************************************************************
		//*
		//*	Private Member Function :	GetIndexFromDisplayID
		//*
		//*	Input Parameters	:	displayID.
		//*
		//***************************************************************************
		private int GetIndexFromDisplayID(DisplayID displayID)
		{
			// InvalidObjectID doubles as the not-found result, which the SelectedID setter tests
			// for.
			int index = SelectionInfo.InvalidObjectID;
			DisplayID comboDispId;

			for (int i = 0; i < displayIDs.Count; ++i)
			{
				comboDispId = (DisplayID)displayIDs[i];

				// Both ObjectID and Type must match, because a chapter's button, thumbnail and
				// text share one ObjectID.
				if (((displayID.ObjectID == comboDispId.ObjectID) &&
					(displayID.Type == comboDispId.Type)))
				{
					// update combo
					index = i;
					break;
				}
			}

			return index;
		}

		//***************************************************************************
		//*
		//*	Private Member Function :	UpdateScreenSize
		//*
		//***************************************************************************
		private void UpdateScreenSize()
		{
			// resize display based on video type
			if (document.TemplateVideoType == VideoType.NTSC)
			{
                // NTSC uses 720 x 480 placed at y 131; any other video type uses 720 x 576 at y
                // 83.
                pnlDraw.Location = new System.Drawing.Point(0, 131);
                pnlDraw.Size = new Size(720, 480);

				picDrawArea.Location = new System.Drawing.Point(0, 131);
				picDrawArea.Size = new Size(720, 480);
			}
			else
			{
				pnlDraw.Size = new Size(720, 576);
				pnlDraw.Location = new System.Drawing.Point(0, 83);

				picDrawArea.Size = new Size(720, 576);
				picDrawArea.Location = new System.Drawing.Point(0, 83);
			}

			// The canvas is recreated after the size change; editArea.Draw must run before its
			// image is shown, as it does in OnUpdate and OnClearEvent.
			editArea.CreateCanvas();
		}

		private bool UpdateSelectedRectangles(ref int dx, ref int dy)
		{
			bool bRetVal = false;

			// CheckAndLimitDxDy may adjust dx and dy against the screen rectangle and the
			// selection's bounding rectangle. The adjusted values reach the caller through ref,
			// the local rectangles are offset by them, and the return value says whether anything
			// moved.
			Rectangle rectScreen = document.GetScreenRectangle();

			// check and limit dx and dy
			editArea.CheckAndLimitDxDy(rectScreen, selectedRectangles.TotalRect, ref dx, ref dy);

			if (dx != 0 || dy != 0)
			{
				int i = 0;
				selectedRectangles.TotalRect.Offset(dx, dy);

				// offset each individual rect
				int count = selectedRectangles.IndividualRects.GetLength(0);
				// Each array element is offset in place, because Rectangle is a struct reached
				// through the array itself.
				for (i = 0; i < count; ++i)
				{
					(selectedRectangles.IndividualRects[i]).Offset(dx, dy);
				}

				bRetVal = true;
			}

			return bRetVal;
		}

		private void EnableUniformLayoutButtons(bool enable)
		{
			btnDistributeVerticalSpacing.Enabled = enable;

			btnDistributeBottom.Enabled = enable;
			btnDistributeMiddle.Enabled = enable;
			btnDistributeTop.Enabled = enable;

			btnDistributeHorizontalSpacing.Enabled = enable;

			btnDistributeRight.Enabled = enable;
			btnDistributeCenter.Enabled = enable;
			btnDistributeLeft.Enabled = enable;
		}

		private void EnableAlignmentButtons(bool enable)
		{
			btnAlignBottom.Enabled = enable;
			btnAlignMiddle.Enabled = enable;
			btnAlignTop.Enabled = enable;

			btnAlignRight.Enabled = enable;
			btnAlignCenter.Enabled = enable;
			btnAlignLeft.Enabled = enable;
		}

		private void UpdateButtonStatus()
		{
			int numSelObjects = 0;

			if (selectedRectangles != null)
			{
				numSelObjects = selectedRectangles.IndividualRects.GetLength(0);
			}

			// Aligning needs a reference plus at least one other object, and distributing needs at
			// least three; with no selection or a single object every button is off.
			if (numSelObjects >= 3)
			{
				EnableAlignmentButtons(true);
				EnableUniformLayoutButtons(true);
			}
			else if (numSelObjects >= 2)
			{
				EnableAlignmentButtons(true);
				EnableUniformLayoutButtons(false);
			}
			else
			{
				EnableAlignmentButtons(false);
				EnableUniformLayoutButtons(false);
			}
		}

		//***************************************************************************
		//*
		//*	Private Member Function :	GetCenter
		//*
		//*	Input Parameters	:	rect.
		//*	Return Value		:	Center coordinate of the rectangle.
		//*
		//***************************************************************************
		private int GetCenter(Rectangle rect)
		{
			return rect.Left + rect.Width / 2;
		}

		//***************************************************************************
		//*
		//*	Private Member Function :	GetMiddle
		//*
		//*	Input Parameters	:	rect.
		//*	Return Value		:	Middle coordinate of the rectangle.
		//*
		//***************************************************************************
		private int GetMiddle(Rectangle rect)
		{
			return rect.Top + rect.Height / 2;
		}

		private void RaiseSelectionChanged(int objectId, SelectionType type)
		{
			// Nothing is raised when no handler is attached or while raiseSelectionChanged is
			// false.
			if (SelectionChanged != null)
			{
                if (raiseSelectionChanged)
				    SelectionChanged(this, new EmSelectionChangedEventArgs(objectId, type));
			}
		}

		private void ShowDetailEditChangeMessage()
		{
			// Shown whenever an edit is refused because the document reports modified
			// detailed-edit values.
			document.ShowMessage("DETabValuesModified", MessageBoxIcon.Information, MessageBoxButtons.OK);
		}
		#endregion

		#region Keyboard Event Handlers
		private void kbControl_Enter(object sender, System.EventArgs e)
		{
			// The panel border is shown only while kbControl has focus.
			pnlDraw.BorderStyle = BorderStyle.FixedSingle;
			// Mono makes the panel a new window on top of the canvas; put it back behind.
			pnlDraw.SendToBack();
		}

		private void kbControl_Leave(object sender, System.EventArgs e)
		{
			pnlDraw.BorderStyle = BorderStyle.None;
			pnlDraw.SendToBack();
		}

		private void kbControl_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			if ((pressed == false) && (selectedRectangles != null))
			{
				// First Arrow key.
				if (keydown == false)
				{
					// dx and dy are reset only on the first key of a run; repeated or further
					// arrow keys add to them until KeyUp commits the total.
					dx = 0;
					dy = 0;
				}

				xLast = 0;
				yLast = 0;

				bool finetune = false;

				// Shift gives 1-pixel steps instead of 8.
				if (kbControl.ShiftKeyPressed == true)
				{
					finetune = true;
				}

				bool isArrowKey = false;
				switch(e.KeyCode)
				{
					case Keys.Down:
						yLast = (finetune)?  1	:	8;
						isArrowKey = true;
						break;
					case Keys.Up:
						yLast = (finetune)?  -1	:	-8;
						isArrowKey = true;
						break;
					case Keys.Left:
						xLast = (finetune)?  -1	:	-8;
						isArrowKey = true;
						break;
					case Keys.Right:
						xLast = (finetune)?  1	:	8;
						isArrowKey = true;
						break;
					default:
						xLast = 0;
						yLast = 0;
						break;
				}

				// Other keys leave isArrowKey false and do nothing, so the modified-values check
				// applies only to arrow keys.
				if (isArrowKey == true)
				{
					if(document.DetailedEditTabValuesModified)
					{
						ShowDetailEditChangeMessage();
						return;
					}

					keydown = true;

					// The step may be reduced by the screen limit, and the reduced step is added
					// to the total only when the local rectangles actually moved. For example,
					// three unshifted Right presses with room to move give dx 24.
					if (UpdateSelectedRectangles(ref xLast, ref yLast))
					{
						dx += xLast;
						dy += yLast;
					}

					picDrawArea.Refresh();
				}
			}
		}

		private void kbControl_KeyUp(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			if (keydown)
			{
				// The release of any key commits the accumulated move to the edit area in one
				// call, e.g. (24, 0) after three Right steps.
				editArea.MoveSelectionRelative(dx, dy);
				keydown = false;
			}
		}
		#endregion
	}
}
