/*
 * Text entry dialog of the detailed edit view: one row per chapter number 1 to 99 with its title
 * text and chapter text. Both texts are kept in the document's TitleText and ChapterText lists at
 * the chapter number, page after page (page p, button k of n per page is number p*n+k, as
 * DrawArea.GetChapterText and EmPreview read them), and title.txt and chapter.txt carry the
 * entries 0 to 99 line by line. OK writes all 100 entries back and marks the document modified;
 * Cancel leaves the document untouched. Empty texts are drawn with the default chapter text.
 */
using System;
using System.Collections;
using System.Drawing;
using System.Windows.Forms;

namespace DALVITRO.Easymenu
{
	public class EmTextInput : System.Windows.Forms.Form
	{
		/// <summary>
		/// Entries in TitleText and ChapterText, as many as title.txt and chapter.txt have lines.
		/// Entry 0 has no chapter button and is kept as it is.
		/// </summary>
		private const int MaxTextCount = 100;
		private System.Windows.Forms.DataGridView grdTexts;
		private System.Windows.Forms.DataGridViewTextBoxColumn colNumber;
		private System.Windows.Forms.DataGridViewTextBoxColumn colTitle;
		private System.Windows.Forms.DataGridViewTextBoxColumn colChapter;
		private System.Windows.Forms.Button btnDialogOk;
		private System.Windows.Forms.Button btnDialogCancel;
		private System.ComponentModel.Container components = null;
		private EmDocument document;

		public EmTextInput(EmDocument document)
		{
			InitializeComponent();
			this.document = document;

			for(int i = 1; i < MaxTextCount; i++)
			{
				grdTexts.Rows.Add(new object[] {i.ToString(), GetText(document.TitleText, i), GetText(document.ChapterText, i)});
			}
		}

		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		private void InitializeComponent()
		{
			this.grdTexts = new System.Windows.Forms.DataGridView();
			this.colNumber = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.colTitle = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.colChapter = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.btnDialogOk = new System.Windows.Forms.Button();
			this.btnDialogCancel = new System.Windows.Forms.Button();
			((System.ComponentModel.ISupportInitialize)(this.grdTexts)).BeginInit();
			this.SuspendLayout();
			// 
			// grdTexts
			// 
			this.grdTexts.AllowUserToAddRows = false;
			this.grdTexts.AllowUserToDeleteRows = false;
			this.grdTexts.AllowUserToResizeRows = false;
			this.grdTexts.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
				this.colNumber,
				this.colTitle,
				this.colChapter});
			this.grdTexts.Location = new System.Drawing.Point(8, 8);
			this.grdTexts.Name = "grdTexts";
			this.grdTexts.RowHeadersVisible = false;
			this.grdTexts.Size = new System.Drawing.Size(456, 320);
			this.grdTexts.TabIndex = 0;
			// 
			// colNumber
			// 
			this.colNumber.HeaderText = "No.";
			this.colNumber.Name = "colNumber";
			this.colNumber.ReadOnly = true;
			this.colNumber.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
			this.colNumber.Width = 40;
			// 
			// colTitle
			// 
			this.colTitle.HeaderText = "Title";
			this.colTitle.Name = "colTitle";
			this.colTitle.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
			this.colTitle.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
			// 
			// colChapter
			// 
			this.colChapter.HeaderText = "Chapter";
			this.colChapter.Name = "colChapter";
			this.colChapter.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
			this.colChapter.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
			// 
			// btnDialogOk
			// 
			this.btnDialogOk.Location = new System.Drawing.Point(304, 336);
			this.btnDialogOk.Name = "btnDialogOk";
			this.btnDialogOk.Size = new System.Drawing.Size(76, 24);
			this.btnDialogOk.TabIndex = 1;
			this.btnDialogOk.Text = "OK";
			this.btnDialogOk.Click += new System.EventHandler(this.Ok_Clicked);
			// 
			// btnDialogCancel
			// 
			this.btnDialogCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnDialogCancel.Location = new System.Drawing.Point(388, 336);
			this.btnDialogCancel.Name = "btnDialogCancel";
			this.btnDialogCancel.Size = new System.Drawing.Size(76, 24);
			this.btnDialogCancel.TabIndex = 2;
			this.btnDialogCancel.Text = "Cancel";
			// 
			// EmTextInput
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.CancelButton = this.btnDialogCancel;
			this.ClientSize = new System.Drawing.Size(472, 368);
			this.Controls.Add(this.grdTexts);
			this.Controls.Add(this.btnDialogOk);
			this.Controls.Add(this.btnDialogCancel);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "EmTextInput";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Text Entry";
			((System.ComponentModel.ISupportInitialize)(this.grdTexts)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion

		/// <summary>
		/// The entry at index, or an empty text past the end of the list.
		/// </summary>
		private static string GetText(ArrayList texts, int index)
		{
			return index < texts.Count ? (string)texts[index] : "";
		}

		/// <summary>
		/// Rebuilds both lists with 100 entries each: entry 0 as it was, then the rows in order.
		/// </summary>
		private void Ok_Clicked(object sender, EventArgs e)
		{
			grdTexts.EndEdit();

			string title0 = GetText(document.TitleText, 0);
			string chapter0 = GetText(document.ChapterText, 0);
			document.TitleText.Clear();
			document.ChapterText.Clear();
			document.TitleText.Add(title0);
			document.ChapterText.Add(chapter0);
			foreach(DataGridViewRow row in grdTexts.Rows)
			{
				document.TitleText.Add(Convert.ToString(row.Cells[1].Value));
				document.ChapterText.Add(Convert.ToString(row.Cells[2].Value));
			}

			document.DocumentModified = true;
			Close();
		}
	}
}
