/*
 * Displays one menu page of an EmDocument scaled into a fixed 800x600 picture box. EmPreviewArea
 * draws the page into a canvas at document screen size and raises PreviewUpdate, and the form then
 * repaints by stretching that canvas. Mouse positions are scaled back to document coordinates to
 * pick a button, while arrow keys follow each button's neighbour links. Initialize must run after
 * construction and before the form is shown, because the handlers and Dispose all use previewArea
 * and document.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using System.Threading;

namespace DALVITRO.Easymenu
{
	/// <summary>
	/// EmPreview の概要の説明です。
	/// </summary>
	public partial class EmPreview : System.Windows.Forms.Form
	{
		/// <summary>
		/// Picture-box coordinates that the Click and DoubleClick handlers map to a button, needed
		/// because their EventArgs carry no mouse position.
		/// </summary>
		private Point			clickPosition;

		private EmDocument		document;
		private EmPreviewArea	previewArea;
		/// <summary>
		/// 必要なデザイナ変数です。
		/// </summary>
		private KBInputControl kbControl;
		private System.Windows.Forms.PictureBox picDrawArea;
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.Timer timer;

		public EmPreview()
		{
			//
			// Windows フォーム デザイナ サポートに必要です。
			//
			InitializeComponent();
		}

		public void Initialize(EmDocument doc, PreviewMode previewMode)
		{
			document = doc;
			// This first Draw runs before PreviewUpdate is subscribed, so it raises no event; the
			// canvas is still ready when the form first paints.
			previewArea = new EmPreviewArea(doc, previewMode);
			previewArea.CreateChapterTextList(DrawMode.Normal);
			previewArea.Draw();
			previewArea.PreviewUpdate += new PreviewUpdateEventHandler(previewArea_PreviewUpdate);

			// Focus must sit on kbControl so arrow keys, Enter and Escape reach kbControl_KeyDown.
			kbControl.Select();

			// CurrentPage is zero-based, so page 0 appears as "Page : 1".
			if(previewMode == PreviewMode.Chapter)
				this.Text = "Preview Chapter - Page : " + (document.CurrentPage+1).ToString();
			else
				this.Text = "Preview Title - Page : " + (document.CurrentPage+1).ToString();
		}

		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
				
				// Releases the chapter text list built in Initialize before the area itself is
				// disposed.
				previewArea.ClearChapterTextList();
				previewArea.Dispose();
			}
			base.Dispose( disposing );
		}

		#region Windows フォーム デザイナで生成されたコード 
		/// <summary>
		/// デザイナ サポートに必要なメソッドです。このメソッドの内容を
		/// コード エディタで変更しないでください。
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(EmPreview));
			this.picDrawArea = new System.Windows.Forms.PictureBox();
			this.timer = new System.Windows.Forms.Timer(this.components);
			this.kbControl = new DALVITRO.Easymenu.KBInputControl();
			this.SuspendLayout();
			// 
			// picDrawArea
			// 
			this.picDrawArea.BackColor = System.Drawing.SystemColors.Desktop;
			this.picDrawArea.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.picDrawArea.Location = new System.Drawing.Point(8, 8);
			this.picDrawArea.Name = "picDrawArea";
			this.picDrawArea.Size = new System.Drawing.Size(800, 600);
			this.picDrawArea.TabIndex = 0;
			this.picDrawArea.TabStop = false;
			this.picDrawArea.Click += new System.EventHandler(this.picDrawArea_Click);
			this.picDrawArea.Paint += new System.Windows.Forms.PaintEventHandler(this.picDrawArea_Paint);
			this.picDrawArea.DoubleClick += new System.EventHandler(this.picDrawArea_DoubleClick);
			this.picDrawArea.MouseDown += new System.Windows.Forms.MouseEventHandler(this.picDrawArea_MouseDown);
			// 
			// timer
			// 
			this.timer.Interval = 2000;
			this.timer.Tick += new System.EventHandler(this.timer_Tick);
			// 
			// kbControl
			// 
			this.kbControl.Location = new System.Drawing.Point(0, 0);
			this.kbControl.Name = "kbControl";
			this.kbControl.Size = new System.Drawing.Size(8, 8);
			this.kbControl.TabIndex = 1;
			this.kbControl.KeyDown += new System.Windows.Forms.KeyEventHandler(this.kbControl_KeyDown);
			// 
			// EmPreview
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(818, 616);
			this.Controls.Add(this.picDrawArea);
			this.Controls.Add(this.kbControl);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "EmPreview";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "Preview";
			this.ResumeLayout(false);

		}
		#endregion


		/// <summary>
		/// Scales a preview-box point to document screen pixels, truncating toward zero. For
		/// example, with a 720x480 screen, (400,300) becomes (360,240).
		/// </summary>
		private Point GetActualPoint(Point pointIn)
		{
			int x = (int)((float)pointIn.X/800.0f * document.ScreenSize.Width);
			int y = (int)((float)pointIn.Y/600.0f * document.ScreenSize.Height);
			
			return new Point(x, y);
		}

		private void picDrawArea_Click(object sender, System.EventArgs e)
		{
			// If the point hits no button, the selection stays unchanged, and the current button
			// is redrawn highlighted.
			previewArea.SetCurrentButton(GetActualPoint(clickPosition));
			previewArea.SelectedButtonMode = DrawMode.Highlight;
			previewArea.Draw();
		}

		private void picDrawArea_DoubleClick(object sender, System.EventArgs e)
		{
			// Windows Forms raises Click before DoubleClick, so the button is already selected
			// here and only switches to the Execution look.
			previewArea.SetCurrentButton(GetActualPoint(clickPosition));
			previewArea.SelectedButtonMode = DrawMode.Execution;
			previewArea.Draw();

			timer.Start();
		}

		private void timer_Tick(object sender, System.EventArgs e)
		{
			// Stopping first makes the Execution look revert once, not every two seconds.
			timer.Stop();

			previewArea.SelectedButtonMode = DrawMode.Highlight;
			previewArea.Draw();
		}

		private void picDrawArea_Paint(object sender, System.Windows.Forms.PaintEventArgs e)
		{
			if(previewArea.CanvasImage != null) {
				// Stretches the whole document-size canvas into the 800x600 box, which is the
				// inverse of GetActualPoint.
				e.Graphics.DrawImage(previewArea.CanvasImage, 
					new Rectangle(0, 0, 800, 600),
					new Rectangle(0, 0, document.ScreenSize.Width, document.ScreenSize.Height),
					GraphicsUnit.Pixel);
			}
		}

		private void previewArea_PreviewUpdate(object sender, System.EventArgs e)
		{
			// Refresh repaints synchronously, so picDrawArea_Paint shows the new canvas at once.
			this.Refresh();
		}

		private void kbControl_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			// Each arrow key redraws as Highlight, which also cancels an Execution look left by
			// Enter before the timer fires.
			switch(e.KeyCode)
			{
				case Keys.Down:
					previewArea.SelectNextDown();
					previewArea.SelectedButtonMode = DrawMode.Highlight;
					previewArea.Draw();
					break;

				case Keys.Up:
					previewArea.SelectNextUp();
					previewArea.SelectedButtonMode = DrawMode.Highlight;
					previewArea.Draw();
					break;

				case Keys.Left:
					previewArea.SelectNextLeft();
					previewArea.SelectedButtonMode = DrawMode.Highlight;
					previewArea.Draw();
					break;

				case Keys.Right:
					previewArea.SelectNextRight();
					previewArea.SelectedButtonMode = DrawMode.Highlight;
					previewArea.Draw();
					break;

				case Keys.Enter:
					previewArea.SelectedButtonMode = DrawMode.Execution;
					previewArea.Draw();

					timer.Start();
					break;
	
				case Keys.Escape:
					this.Close();
					break;

				default:
					break;
			}
		}
	}


	/// <summary>
	/// プレビュー表示を描く領域
	/// </summary>
	public class EmPreviewArea : EmDrawArea
	{
		private DrawMode	drawMode = DrawMode.Highlight;
		/// <summary>
		/// Chapter buttons use ids 1 to ChapterButtons.Count and navigation buttons follow, so the
		/// starting selection is the first chapter button.
		/// </summary>
		private int			currentButtonId = 1;
		private PreviewMode mode;

		public event PreviewUpdateEventHandler PreviewUpdate;
		
		private void RaiseUpdateEvent()
		{
			if (PreviewUpdate != null)
				PreviewUpdate(this, new EventArgs());
		}

		public DrawMode SelectedButtonMode
		{
			set { drawMode = value; }
		}

		public void SelectNextUp()
		{
			EmButton button = document.GetButton(currentButtonId);
			// The new id is taken from the linked button's ObjectID.
			currentButtonId = button.TopButton.ObjectID;
		}

		public void SelectNextDown()
		{
			EmButton button = document.GetButton(currentButtonId);
			currentButtonId = button.BottomButton.ObjectID;
		}

		public void SelectNextLeft()
		{
			EmButton button = document.GetButton(currentButtonId);
			currentButtonId = button.LeftButton.ObjectID;
		}

		public void SelectNextRight()
		{
			EmButton button = document.GetButton(currentButtonId);
			currentButtonId = button.RightButton.ObjectID;
		}

		public EmPreviewArea(EmDocument doc, PreviewMode previewMode)
		{
			Initialize(doc);
			
			mode = previewMode;
		}

		public void SetCurrentButton(Point point)
		{
			SelectionInfo info = GetSelectedItem(point, true);
			// InvalidObjectID means no button lies under the point.
			if(info.ObjectID != SelectionInfo.InvalidObjectID)
			{
				currentButtonId = info.ObjectID;
			}
		}

		public override void Dispose(bool disposing)
		{
			base.Dispose(disposing);
		}

		public override void Draw()
		{
			// background
			BeginDraw();
			DrawBackGround();

			// Draw Chapter Buttons
			int start = 1;
			int lastObjectId = document.ChapterButtons.Count;

			for(int objectId=start; objectId<=lastObjectId; objectId++){
				// Only the selected button gets drawMode; all others are drawn Normal.
				if(currentButtonId == objectId)
					this.DrawButton(objectId, drawMode, false);
				else
					DrawButton(objectId, DrawMode.Normal, false);
			}

			// Draw Navigation Buttons
			lastObjectId += document.NavigationButtons.Count;

			// For example, with 6 chapter and 3 navigation buttons, navigation ids run from 7 to 9
			// inclusive.
			start = document.ChapterButtons.Count + 1;
			for(int objectId=start; objectId<=lastObjectId; objectId++){
				if(currentButtonId == objectId)
					DrawButton(objectId, drawMode, false);
				else
					DrawButton(objectId, DrawMode.Normal, false);
			}

			EndDraw();

			// The event fires after EndDraw, so listeners see the finished canvas.
			RaiseUpdateEvent();
		}

		protected override string GetChapterText(int objectId)
		{
			string value = "";

			// Offset of the current page within TitleText. For example, with CurrentPage 2 and 6
			// chapter buttons the offset is 12, so objectId 1 reads index 13. Indexes past the end
			// yield an empty string, and empty entries fall back to DefaultChapterText.
			int page = document.CurrentPage * document.ChapterButtons.Count;
			if(mode == PreviewMode.Title)
			{
				if(document.TitleText.Count > 0 && page+objectId < document.TitleText.Count)
				{
					value = (string)document.TitleText[page+objectId];
					if(value == "")
						value = document.DefaultChapterText;
				}
			}
			else
			{
				value = base.GetChapterText(objectId);
			}

			return value;
		}
	}
}
