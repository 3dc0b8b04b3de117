/*
 * Lays out the thumbnail, chapter text and chapter button pages, wiring their controls to
 * handlers.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Imaging;
using System.Windows.Forms;

namespace DALVITRO.Easymenu
{
	public partial class EmDetailedEditView : System.Windows.Forms.UserControl
	{
        void InitializeComponentPart2()
        {
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(EmDetailedEditView));
            tabPgDE3Thumbnail.Controls.Add(this.btnDEpg3Cancel);
            tabPgDE3Thumbnail.Controls.Add(this.btnDEpg3Apply);
            tabPgDE3Thumbnail.Controls.Add(this.chkThumbnail);
            tabPgDE3Thumbnail.Controls.Add(this.grpThumbnail);
            tabPgDE3Thumbnail.Location = new System.Drawing.Point(42, 4);
            tabPgDE3Thumbnail.Name = "tabPgDE3Thumbnail";
            tabPgDE3Thumbnail.Size = new System.Drawing.Size(242, 652);
            tabPgDE3Thumbnail.TabIndex = 9;
            tabPgDE3Thumbnail.Text = "3. Thumbnail";
            tabPgDE3Thumbnail.Visible = false;
            // 
            // btnDEpg3Cancel
            // 
            this.btnDEpg3Cancel.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.btnDEpg3Cancel.Location = new System.Drawing.Point(158, 328);
            this.btnDEpg3Cancel.Name = "btnDEpg3Cancel";
            this.btnDEpg3Cancel.Size = new System.Drawing.Size(75, NumChapterButtons);
            this.btnDEpg3Cancel.TabIndex = 3;
            this.btnDEpg3Cancel.Text = "&Cancel";
            this.btnDEpg3Cancel.Click += new System.EventHandler(this.P3CancelBtn_Clicked);
            // 
            // btnDEpg3Apply
            // 
            this.btnDEpg3Apply.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.btnDEpg3Apply.Location = new System.Drawing.Point(78, 328);
            this.btnDEpg3Apply.Name = "btnDEpg3Apply";
            this.btnDEpg3Apply.Size = new System.Drawing.Size(75, NumChapterButtons);
            this.btnDEpg3Apply.TabIndex = 2;
            this.btnDEpg3Apply.Text = "&Apply";
            this.btnDEpg3Apply.Click += new System.EventHandler(this.P3ApplyBtn_Clicked);
            // 
            // chkThumbnail
            // 
            this.chkThumbnail.Checked = true;
            this.chkThumbnail.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkThumbnail.Location = new System.Drawing.Point(16, 2);
            this.chkThumbnail.Name = "chkThumbnail";
            this.chkThumbnail.Size = new System.Drawing.Size(88, 26);
            this.chkThumbnail.TabIndex = 0;
            this.chkThumbnail.Tag = "thumbnail-det.htm#DispTN";
            this.chkThumbnail.Text = "Thumbnail";
            this.chkThumbnail.CheckedChanged += new System.EventHandler(this.Thumbnail_CheckedChanged);
            // 
            // grpThumbnail
            // 
            this.grpThumbnail.Controls.Add(this.chkThumbnailFrame);
            this.grpThumbnail.Controls.Add(this.grpThumbnailSize);
            this.grpThumbnail.Controls.Add(this.grpThumbnailFrame);
            this.grpThumbnail.Location = new System.Drawing.Point(4, 8);
            this.grpThumbnail.Name = "grpThumbnail";
            this.grpThumbnail.Size = new System.Drawing.Size(232, 312);
            this.grpThumbnail.TabIndex = 1;
            this.grpThumbnail.TabStop = false;
            // 
            // chkThumbnailFrame
            // 
            this.chkThumbnailFrame.Location = new System.Drawing.Point(16, 216);
            this.chkThumbnailFrame.Name = "chkThumbnailFrame";
            this.chkThumbnailFrame.Size = new System.Drawing.Size(112, 16);
            this.chkThumbnailFrame.TabIndex = 1;
            this.chkThumbnailFrame.Tag = "thumbnail-det.htm#TNFrame";
            this.chkThumbnailFrame.Text = "Thumbnail Frame";
            this.chkThumbnailFrame.CheckedChanged += new System.EventHandler(this.ThumbnailFrm_CheckedChanged);
            // 
            // grpThumbnailSize
            // 
            this.grpThumbnailSize.Controls.Add(this.spnThumbnailHeight);
            this.grpThumbnailSize.Controls.Add(this.spnThumbnailWidth);
            this.grpThumbnailSize.Controls.Add(this.grpTNSizeSelect);
            this.grpThumbnailSize.Controls.Add(this.lblHeightInPixels);
            this.grpThumbnailSize.Controls.Add(this.lblWidthInPixels);
            this.grpThumbnailSize.Controls.Add(this.lblTNWidth);
            this.grpThumbnailSize.Controls.Add(this.lblTNHeight);
            this.grpThumbnailSize.Location = new System.Drawing.Point(8, 19);
            this.grpThumbnailSize.Name = "grpThumbnailSize";
            this.grpThumbnailSize.Size = new System.Drawing.Size(216, 189);
            this.grpThumbnailSize.TabIndex = 0;
            this.grpThumbnailSize.TabStop = false;
            this.grpThumbnailSize.Text = "Size";
            // 
            // spnThumbnailHeight
            // 
            this.spnThumbnailHeight.Location = new System.Drawing.Point(96, 160);
            this.spnThumbnailHeight.Maximum = new decimal(new int[] {
																		260,
																		0,
																		0,
																		0});
            this.spnThumbnailHeight.Minimum = new decimal(new int[] {
																		40,
																		0,
																		0,
																		0});
            this.spnThumbnailHeight.Name = "spnThumbnailHeight";
            this.spnThumbnailHeight.Size = new System.Drawing.Size(45, 20);
            this.spnThumbnailHeight.TabIndex = 5;
            this.spnThumbnailHeight.Tag = "thumbnail-det.htm#TNSize";
            this.spnThumbnailHeight.Value = new decimal(new int[] {
																	  40,
																	  0,
																	  0,
																	  0});
            this.spnThumbnailHeight.KeyDown += new KeyEventHandler(this.spnControl_KeyDown);
            this.spnThumbnailHeight.ValueChanged += new System.EventHandler(this.ThumbnailSize_ValueChanged);
            this.spnThumbnailHeight.Leave += new EventHandler(ValidateOnSpinLeave);
            // 
            // spnThumbnailWidth
            // 
            this.spnThumbnailWidth.Location = new System.Drawing.Point(96, 128);
            this.spnThumbnailWidth.Maximum = new decimal(new int[] {
																	   360,
																	   0,
																	   0,
																	   0});
            this.spnThumbnailWidth.Minimum = new decimal(new int[] {
																	   50,
																	   0,
																	   0,
																	   0});
            this.spnThumbnailWidth.Name = "spnThumbnailWidth";
            this.spnThumbnailWidth.Size = new System.Drawing.Size(45, 20);
            this.spnThumbnailWidth.TabIndex = 2;
            this.spnThumbnailWidth.Tag = "thumbnail-det.htm#TNSize";
            this.spnThumbnailWidth.Value = new decimal(new int[] {
																	 50,
																	 0,
																	 0,
																	 0});
            this.spnThumbnailWidth.KeyDown += new KeyEventHandler(this.spnControl_KeyDown);
            this.spnThumbnailWidth.ValueChanged += new System.EventHandler(this.ThumbnailSize_ValueChanged);
            this.spnThumbnailWidth.Leave += new EventHandler(ValidateOnSpinLeave);
            // 
            // grpTNSizeSelect
            // 
            this.grpTNSizeSelect.Controls.Add(this.rdoTNSizeSmall);
            this.grpTNSizeSelect.Controls.Add(this.rdoTNSizeMedium);
            this.grpTNSizeSelect.Controls.Add(this.rdoTNSizeLarge);
            this.grpTNSizeSelect.Controls.Add(this.lbl240x180);
            this.grpTNSizeSelect.Controls.Add(this.lbl160x120);
            this.grpTNSizeSelect.Controls.Add(this.lbl80x60);
            this.grpTNSizeSelect.Location = new System.Drawing.Point(8, 24);
            this.grpTNSizeSelect.Name = "grpTNSizeSelect";
            this.grpTNSizeSelect.Size = new System.Drawing.Size(200, 93);
            this.grpTNSizeSelect.TabIndex = 0;
            this.grpTNSizeSelect.TabStop = false;
            this.grpTNSizeSelect.Text = "Select size";
            // 
            // rdoTNSizeSmall
            // 
            this.rdoTNSizeSmall.Appearance = System.Windows.Forms.Appearance.Button;
            this.rdoTNSizeSmall.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("rdoTNSizeSmall.BackgroundImage")));
            this.rdoTNSizeSmall.Image = ((System.Drawing.Image)(resources.GetObject("rdoTNSizeSmall.Image")));
            this.rdoTNSizeSmall.ImageAlign = System.Drawing.ContentAlignment.BottomRight;
            this.rdoTNSizeSmall.Location = new System.Drawing.Point(137, 17);
            this.rdoTNSizeSmall.Name = "rdoTNSizeSmall";
            this.rdoTNSizeSmall.Size = new System.Drawing.Size(52, 47);
            this.rdoTNSizeSmall.TabIndex = 2;
            this.rdoTNSizeSmall.Tag = "thumbnail-det.htm#TNSize";
            this.rdoTNSizeSmall.CheckedChanged += new System.EventHandler(this.SmallSizeRadioBtn_CheckedChanged);
            // 
            // rdoTNSizeMedium
            // 
            this.rdoTNSizeMedium.Appearance = System.Windows.Forms.Appearance.Button;
            this.rdoTNSizeMedium.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("rdoTNSizeMedium.BackgroundImage")));
            this.rdoTNSizeMedium.Image = ((System.Drawing.Image)(resources.GetObject("rdoTNSizeMedium.Image")));
            this.rdoTNSizeMedium.ImageAlign = System.Drawing.ContentAlignment.BottomRight;
            this.rdoTNSizeMedium.Location = new System.Drawing.Point(74, 17);
            this.rdoTNSizeMedium.Name = "rdoTNSizeMedium";
            this.rdoTNSizeMedium.Size = new System.Drawing.Size(52, 47);
            this.rdoTNSizeMedium.TabIndex = 1;
            this.rdoTNSizeMedium.Tag = "thumbnail-det.htm#TNSize";
            this.rdoTNSizeMedium.CheckedChanged += new System.EventHandler(this.MediumSizeRadioBtn_CheckedChanged);
            // 
            // rdoTNSizeLarge
            // 
            this.rdoTNSizeLarge.Appearance = System.Windows.Forms.Appearance.Button;
            this.rdoTNSizeLarge.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("rdoTNSizeLarge.BackgroundImage")));
            this.rdoTNSizeLarge.Image = ((System.Drawing.Image)(resources.GetObject("rdoTNSizeLarge.Image")));
            this.rdoTNSizeLarge.ImageAlign = System.Drawing.ContentAlignment.BottomRight;
            this.rdoTNSizeLarge.Location = new System.Drawing.Point(11, 17);
            this.rdoTNSizeLarge.Name = "rdoTNSizeLarge";
            this.rdoTNSizeLarge.Size = new System.Drawing.Size(52, 47);
            this.rdoTNSizeLarge.TabIndex = 0;
            this.rdoTNSizeLarge.Tag = "thumbnail-det.htm#TNSize";
            this.rdoTNSizeLarge.CheckedChanged += new System.EventHandler(this.LargeSizeRadioBtn_CheckedChanged);
            // 
            // lbl240x180
            // 
            this.lbl240x180.Location = new System.Drawing.Point(13, 66);
            this.lbl240x180.Name = "lbl240x180";
            this.lbl240x180.Size = new System.Drawing.Size(48, 16);
            this.lbl240x180.TabIndex = 3;
            this.lbl240x180.Text = "240x180";
            this.lbl240x180.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lbl160x120
            // 
            this.lbl160x120.Location = new System.Drawing.Point(76, 66);
            this.lbl160x120.Name = "lbl160x120";
            this.lbl160x120.Size = new System.Drawing.Size(48, 16);
            this.lbl160x120.TabIndex = 4;
            this.lbl160x120.Text = "160x120";
            this.lbl160x120.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lbl80x60
            // 
            this.lbl80x60.Location = new System.Drawing.Point(139, 66);
            this.lbl80x60.Name = "lbl80x60";
            this.lbl80x60.Size = new System.Drawing.Size(48, 16);
            this.lbl80x60.TabIndex = 5;
            this.lbl80x60.Text = "80x60";
            this.lbl80x60.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblHeightInPixels
            // 
            this.lblHeightInPixels.Location = new System.Drawing.Point(144, 160);
            this.lblHeightInPixels.Name = "lblHeightInPixels";
            this.lblHeightInPixels.Size = new System.Drawing.Size(40, 17);
            this.lblHeightInPixels.TabIndex = 6;
            this.lblHeightInPixels.Text = "pixels";
            this.lblHeightInPixels.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblWidthInPixels
            // 
            this.lblWidthInPixels.Location = new System.Drawing.Point(144, 128);
            this.lblWidthInPixels.Name = "lblWidthInPixels";
            this.lblWidthInPixels.Size = new System.Drawing.Size(40, 17);
            this.lblWidthInPixels.TabIndex = 3;
            this.lblWidthInPixels.Text = "pixels";
            this.lblWidthInPixels.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblTNWidth
            // 
            this.lblTNWidth.Location = new System.Drawing.Point(8, 128);
            this.lblTNWidth.Name = "lblTNWidth";
            this.lblTNWidth.Size = new System.Drawing.Size(80, 17);
            this.lblTNWidth.TabIndex = 1;
            this.lblTNWidth.Text = "Width";
            this.lblTNWidth.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblTNHeight
            // 
            this.lblTNHeight.Location = new System.Drawing.Point(8, 160);
            this.lblTNHeight.Name = "lblTNHeight";
            this.lblTNHeight.Size = new System.Drawing.Size(80, 17);
            this.lblTNHeight.TabIndex = 4;
            this.lblTNHeight.Text = "Height";
            this.lblTNHeight.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // grpThumbnailFrame
            // 
            this.grpThumbnailFrame.Controls.Add(this.spnTNFrameTransparency);
            this.grpThumbnailFrame.Controls.Add(this.spnTNFrameThickness);
            this.grpThumbnailFrame.Controls.Add(this.lblThicknessInPixels);
            this.grpThumbnailFrame.Controls.Add(this.lblTNFrameThickness);
            this.grpThumbnailFrame.Controls.Add(this.lblTransInPercentage);
            this.grpThumbnailFrame.Controls.Add(this.lblTNFrameTransparency);
            this.grpThumbnailFrame.Enabled = false;
            this.grpThumbnailFrame.Location = new System.Drawing.Point(8, 216);
            this.grpThumbnailFrame.Name = "grpThumbnailFrame";
            this.grpThumbnailFrame.Size = new System.Drawing.Size(216, 88);
            this.grpThumbnailFrame.TabIndex = 2;
            this.grpThumbnailFrame.TabStop = false;
            // 
            // spnTNFrameTransparency
            // 
            this.spnTNFrameTransparency.Location = new System.Drawing.Point(96, 56);
            this.spnTNFrameTransparency.Name = "spnTNFrameTransparency";
            this.spnTNFrameTransparency.Size = new System.Drawing.Size(45, 20);
            this.spnTNFrameTransparency.TabIndex = 4;
            this.spnTNFrameTransparency.Tag = "thumbnail-det.htm#Transparency";
            this.spnTNFrameTransparency.KeyDown += new KeyEventHandler(this.spnControl_KeyDown);
            this.spnTNFrameTransparency.ValueChanged += new System.EventHandler(this.P3StateChanged);
            this.spnTNFrameTransparency.Leave += new EventHandler(ValidateOnSpinLeave); 
            // 
            // spnTNFrameThickness
            // 
            this.spnTNFrameThickness.Location = new System.Drawing.Point(96, 24);
            this.spnTNFrameThickness.Maximum = new decimal(new int[] {
																		 10,
																		 0,
																		 0,
																		 0});
            this.spnTNFrameThickness.Minimum = new decimal(new int[] {
																		 1,
																		 0,
																		 0,
																		 0});
            this.spnTNFrameThickness.Name = "spnTNFrameThickness";
            this.spnTNFrameThickness.Size = new System.Drawing.Size(45, 20);
            this.spnTNFrameThickness.TabIndex = 1;
            this.spnTNFrameThickness.Tag = "thumbnail-det.htm#Thickness";
            this.spnTNFrameThickness.Value = new decimal(new int[] {
																	   3,
																	   0,
																	   0,
																	   0});
            this.spnTNFrameThickness.KeyDown += new KeyEventHandler(this.spnControl_KeyDown);
            this.spnTNFrameThickness.ValueChanged += new System.EventHandler(this.P3StateChanged);
            this.spnTNFrameThickness.Leave += new EventHandler(ValidateOnSpinLeave); 
            // 
            // lblThicknessInPixels
            // 
            this.lblThicknessInPixels.Location = new System.Drawing.Point(144, 24);
            this.lblThicknessInPixels.Name = "lblThicknessInPixels";
            this.lblThicknessInPixels.Size = new System.Drawing.Size(40, 17);
            this.lblThicknessInPixels.TabIndex = 2;
            this.lblThicknessInPixels.Text = "pixels";
            this.lblThicknessInPixels.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            // 
            // lblTNFrameThickness
            // 
            this.lblTNFrameThickness.Location = new System.Drawing.Point(8, 24);
            this.lblTNFrameThickness.Name = "lblTNFrameThickness";
            this.lblTNFrameThickness.Size = new System.Drawing.Size(80, 17);
            this.lblTNFrameThickness.TabIndex = 0;
            this.lblTNFrameThickness.Text = "Thickness";
            this.lblTNFrameThickness.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblTransInPercentage
            // 
            this.lblTransInPercentage.Location = new System.Drawing.Point(144, 56);
            this.lblTransInPercentage.Name = "lblTransInPercentage";
            this.lblTransInPercentage.Size = new System.Drawing.Size(16, 17);
            this.lblTransInPercentage.TabIndex = 5;
            this.lblTransInPercentage.Text = "%";
            this.lblTransInPercentage.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            // 
            // lblTNFrameTransparency
            // 
            this.lblTNFrameTransparency.Location = new System.Drawing.Point(8, 56);
            this.lblTNFrameTransparency.Name = "lblTNFrameTransparency";
            this.lblTNFrameTransparency.Size = new System.Drawing.Size(80, 17);
            this.lblTNFrameTransparency.TabIndex = 3;
            this.lblTNFrameTransparency.Text = "Transparency";
            this.lblTNFrameTransparency.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // tabPgDE4ChpText
            // 
            tabPgDE4ChpText.Controls.Add(this.chkChapterText);
            tabPgDE4ChpText.Controls.Add(this.btnDEpg4Cancel);
            tabPgDE4ChpText.Controls.Add(this.grpChapterText);
            tabPgDE4ChpText.Controls.Add(this.btnDEpg4Apply);
            tabPgDE4ChpText.Location = new System.Drawing.Point(42, 4);
            tabPgDE4ChpText.Name = "tabPgDE4ChpText";
            tabPgDE4ChpText.Size = new System.Drawing.Size(242, 652);
            tabPgDE4ChpText.TabIndex = 10;
            tabPgDE4ChpText.Text = "4. Chapter Text";
            tabPgDE4ChpText.Visible = false;
            // 
            // chkChapterText
            // 
            this.chkChapterText.Checked = true;
            this.chkChapterText.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkChapterText.Location = new System.Drawing.Point(16, 2);
            this.chkChapterText.Name = "chkChapterText";
            this.chkChapterText.Size = new System.Drawing.Size(120, 26);
            this.chkChapterText.TabIndex = 0;
            this.chkChapterText.Tag = "text-det.htm#Chaptertext";
            this.chkChapterText.Text = "Chapter Text";
            this.chkChapterText.CheckedChanged += new System.EventHandler(this.ChapterTxt_CheckedChanged);
            // 
            // btnDEpg4Cancel
            // 
            this.btnDEpg4Cancel.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.btnDEpg4Cancel.Location = new System.Drawing.Point(158, 576);
            this.btnDEpg4Cancel.Name = "btnDEpg4Cancel";
            this.btnDEpg4Cancel.Size = new System.Drawing.Size(75, NumChapterButtons);
            this.btnDEpg4Cancel.TabIndex = 3;
            this.btnDEpg4Cancel.Text = "&Cancel";
            this.btnDEpg4Cancel.Click += new System.EventHandler(this.P4CancelBtn_Clicked);
            // 
            // grpChapterText
            // 
            this.grpChapterText.Controls.Add(this.grpTextAlignment);
            this.grpChapterText.Controls.Add(this.cmbNumRows);
            this.grpChapterText.Controls.Add(this.lblNumRows);
            this.grpChapterText.Controls.Add(this.cmbNumCharsPerRow);
            this.grpChapterText.Controls.Add(this.lblNumCharsPerRow);
            this.grpChapterText.Controls.Add(this.chkTextBgImg);
            this.grpChapterText.Controls.Add(this.grpTextBgImg);
            this.grpChapterText.Location = new System.Drawing.Point(4, 8);
            this.grpChapterText.Name = "grpChapterText";
            this.grpChapterText.Size = new System.Drawing.Size(232, 552);
            this.grpChapterText.TabIndex = 1;
            this.grpChapterText.TabStop = false;
            // 
            // grpTextAlignment
            // 
            this.grpTextAlignment.Controls.Add(this.rdoTextAlignRight);
            this.grpTextAlignment.Controls.Add(this.rdoTextAlignCenter);
            this.grpTextAlignment.Controls.Add(this.rdoTextAlignLeft);
            this.grpTextAlignment.Location = new System.Drawing.Point(8, 80);
            this.grpTextAlignment.Name = "grpTextAlignment";
            this.grpTextAlignment.Size = new System.Drawing.Size(216, 80);
            this.grpTextAlignment.TabIndex = 4;
            this.grpTextAlignment.TabStop = false;
            this.grpTextAlignment.Text = "Text Alignment:";
            // 
            // rdoTextAlignRight
            // 
            this.rdoTextAlignRight.Appearance = System.Windows.Forms.Appearance.Button;
            this.rdoTextAlignRight.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("rdoTextAlignRight.BackgroundImage")));
            this.rdoTextAlignRight.Image = ((System.Drawing.Image)(resources.GetObject("rdoTextAlignRight.Image")));
            this.rdoTextAlignRight.ImageAlign = System.Drawing.ContentAlignment.BottomRight;
            this.rdoTextAlignRight.Location = new System.Drawing.Point(149, 21);
            this.rdoTextAlignRight.Name = "rdoTextAlignRight";
            this.rdoTextAlignRight.Size = new System.Drawing.Size(53, 47);
            this.rdoTextAlignRight.TabIndex = 2;
            this.rdoTextAlignRight.Tag = "text-det.htm#Align";
            this.rdoTextAlignRight.CheckedChanged += new System.EventHandler(this.P4StateChanged);
            // 
            // rdoTextAlignCenter
            // 
            this.rdoTextAlignCenter.Appearance = System.Windows.Forms.Appearance.Button;
            this.rdoTextAlignCenter.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("rdoTextAlignCenter.BackgroundImage")));
            this.rdoTextAlignCenter.Checked = true;
            this.rdoTextAlignCenter.Image = ((System.Drawing.Image)(resources.GetObject("rdoTextAlignCenter.Image")));
            this.rdoTextAlignCenter.ImageAlign = System.Drawing.ContentAlignment.BottomRight;
            this.rdoTextAlignCenter.Location = new System.Drawing.Point(82, 21);
            this.rdoTextAlignCenter.Name = "rdoTextAlignCenter";
            this.rdoTextAlignCenter.Size = new System.Drawing.Size(53, 47);
            this.rdoTextAlignCenter.TabIndex = 1;
            this.rdoTextAlignCenter.TabStop = true;
            this.rdoTextAlignCenter.Tag = "text-det.htm#Align";
            this.rdoTextAlignCenter.CheckedChanged += new System.EventHandler(this.P4StateChanged);
            // 
            // rdoTextAlignLeft
            // 
            this.rdoTextAlignLeft.Appearance = System.Windows.Forms.Appearance.Button;
            this.rdoTextAlignLeft.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("rdoTextAlignLeft.BackgroundImage")));
            this.rdoTextAlignLeft.Image = ((System.Drawing.Image)(resources.GetObject("rdoTextAlignLeft.Image")));
            this.rdoTextAlignLeft.ImageAlign = System.Drawing.ContentAlignment.BottomRight;
            this.rdoTextAlignLeft.Location = new System.Drawing.Point(15, 21);
            this.rdoTextAlignLeft.Name = "rdoTextAlignLeft";
            this.rdoTextAlignLeft.Size = new System.Drawing.Size(53, 47);
            this.rdoTextAlignLeft.TabIndex = 0;
            this.rdoTextAlignLeft.Tag = "text-det.htm#Align";
            this.rdoTextAlignLeft.CheckedChanged += new System.EventHandler(this.P4StateChanged);
            // 
            // cmbNumRows
            // 
            this.cmbNumRows.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbNumRows.ItemHeight = 13;
            this.cmbNumRows.Items.AddRange(new object[] {
															"1",
															"2",
															"3"});
            this.cmbNumRows.Location = new System.Drawing.Point(176, 48);
            this.cmbNumRows.Name = "cmbNumRows";
            this.cmbNumRows.Size = new System.Drawing.Size(40, 21);
            this.cmbNumRows.TabIndex = 3;
            this.cmbNumRows.Tag = "text-det.htm#Rows";
            this.cmbNumRows.SelectedIndexChanged += new System.EventHandler(this.P4StateChanged);
            // 
            // lblNumRows
            // 
            this.lblNumRows.Location = new System.Drawing.Point(8, 48);
            this.lblNumRows.Name = "lblNumRows";
            this.lblNumRows.Size = new System.Drawing.Size(164, 16);
            this.lblNumRows.TabIndex = 2;
            this.lblNumRows.Text = "Number of rows:";
            this.lblNumRows.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // cmbNumCharsPerRow
            // 
            this.cmbNumCharsPerRow.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbNumCharsPerRow.ItemHeight = 13;
            this.cmbNumCharsPerRow.Items.AddRange(new object[] {
																   "1",
																   "2",
																   "3",
																   "4",
																   "5",
																   "6",
																   "7",
																   "8",
																   "9",
																   "10",
																   "11",
																   "12",
																   "13",
																   "14",
																   "15",
																   "16",
																   "17",
																   "18",
																   "19",
																   "20",
																   "21",
																   "22",
																   "23",
																   "24",
																   "25",
																   "26",
																   "27",
																   "28",
																   "29",
																   "30",
																   "31",
																   "32",
																   "33",
																   "34",
																   "35",
																   "36",
																   "37",
																   "38",
																   "39",
																   "40",
																   "41",
																   "42",
																   "43",
																   "44",
																   "45",
																   "46",
																   "47",
																   "48",
																   "49",
																   "50"});
            this.cmbNumCharsPerRow.Location = new System.Drawing.Point(176, 24);
            this.cmbNumCharsPerRow.Name = "cmbNumCharsPerRow";
            this.cmbNumCharsPerRow.Size = new System.Drawing.Size(40, 21);
            this.cmbNumCharsPerRow.TabIndex = 1;
            this.cmbNumCharsPerRow.Tag = "text-det.htm#Chars";
            this.cmbNumCharsPerRow.SelectedIndexChanged += new System.EventHandler(this.P4StateChanged);
            // 
            // lblNumCharsPerRow
            // 
            this.lblNumCharsPerRow.Location = new System.Drawing.Point(8, 24);
            this.lblNumCharsPerRow.Name = "lblNumCharsPerRow";
            this.lblNumCharsPerRow.Size = new System.Drawing.Size(168, 16);
            this.lblNumCharsPerRow.TabIndex = 0;
            this.lblNumCharsPerRow.Text = "Number of Characters Per Row:";
            this.lblNumCharsPerRow.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // chkTextBgImg
            // 
            this.chkTextBgImg.Location = new System.Drawing.Point(16, 166);
            this.chkTextBgImg.Name = "chkTextBgImg";
            this.chkTextBgImg.Size = new System.Drawing.Size(200, 26);
            this.chkTextBgImg.TabIndex = 5;
            this.chkTextBgImg.Tag = "text-det.htm#BKImage";
            this.chkTextBgImg.Text = "Chapter text background image";
            this.chkTextBgImg.CheckedChanged += new System.EventHandler(this.ChapterTxtBgImg_CheckedChanged);
            // 
            // grpTextBgImg
            // 
            this.grpTextBgImg.Controls.Add(this.lblTextBgImgLayoutTopLeft);
            this.grpTextBgImg.Controls.Add(this.rdoTextBgImgLayoutFit);
            this.grpTextBgImg.Controls.Add(this.rdoTextBgImgLayoutCenter);
            this.grpTextBgImg.Controls.Add(this.rdoTextBgImgLayoutTopLeft);
            this.grpTextBgImg.Controls.Add(this.lblTextBgImgLayoutFit);
            this.grpTextBgImg.Controls.Add(this.lblTextBgImgLayoutCenter);
            this.grpTextBgImg.Controls.Add(this.spnTextBgImgTransparency);
            this.grpTextBgImg.Controls.Add(this.lblPreviewTextBgImg);
            this.grpTextBgImg.Controls.Add(this.picPreviewTextBgImg);
            this.grpTextBgImg.Controls.Add(this.grpTextBgImgPos);
            this.grpTextBgImg.Controls.Add(this.txtTextBgImgFile);
            this.grpTextBgImg.Controls.Add(this.btnBrowseTextBgImgFile);
            this.grpTextBgImg.Controls.Add(this.lblTextTransInPercent);
            this.grpTextBgImg.Controls.Add(this.lblTextBgImgTransparency);
            this.grpTextBgImg.Enabled = false;
            this.grpTextBgImg.Location = new System.Drawing.Point(8, 171);
            this.grpTextBgImg.Name = "grpTextBgImg";
            this.grpTextBgImg.Size = new System.Drawing.Size(216, 373);
            this.grpTextBgImg.TabIndex = 6;
            this.grpTextBgImg.TabStop = false;
            // 
            // lblTextBgImgLayoutTopLeft
            // 
            this.lblTextBgImgLayoutTopLeft.Location = new System.Drawing.Point(8, 209);
            this.lblTextBgImgLayoutTopLeft.Name = "lblTextBgImgLayoutTopLeft";
            this.lblTextBgImgLayoutTopLeft.Size = new System.Drawing.Size(64, 16);
            this.lblTextBgImgLayoutTopLeft.TabIndex = 6;
            this.lblTextBgImgLayoutTopLeft.Text = "Top Left";
            this.lblTextBgImgLayoutTopLeft.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // rdoTextBgImgLayoutFit
            // 
            this.rdoTextBgImgLayoutFit.Appearance = System.Windows.Forms.Appearance.Button;
            this.rdoTextBgImgLayoutFit.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("rdoTextBgImgLayoutFit.BackgroundImage")));
            this.rdoTextBgImgLayoutFit.Checked = true;
            this.rdoTextBgImgLayoutFit.Image = ((System.Drawing.Image)(resources.GetObject("rdoTextBgImgLayoutFit.Image")));
            this.rdoTextBgImgLayoutFit.ImageAlign = System.Drawing.ContentAlignment.BottomRight;
            this.rdoTextBgImgLayoutFit.Location = new System.Drawing.Point(149, 152);
            this.rdoTextBgImgLayoutFit.Name = "rdoTextBgImgLayoutFit";
            this.rdoTextBgImgLayoutFit.Size = new System.Drawing.Size(54, 54);
            this.rdoTextBgImgLayoutFit.TabIndex = 5;
            this.rdoTextBgImgLayoutFit.TabStop = true;
            this.rdoTextBgImgLayoutFit.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.rdoTextBgImgLayoutFit.CheckedChanged += new System.EventHandler(this.P4StateChanged);
            // 
            // rdoTextBgImgLayoutCenter
            // 
            this.rdoTextBgImgLayoutCenter.Appearance = System.Windows.Forms.Appearance.Button;
            this.rdoTextBgImgLayoutCenter.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("rdoTextBgImgLayoutCenter.BackgroundImage")));
            this.rdoTextBgImgLayoutCenter.Image = ((System.Drawing.Image)(resources.GetObject("rdoTextBgImgLayoutCenter.Image")));
            this.rdoTextBgImgLayoutCenter.ImageAlign = System.Drawing.ContentAlignment.BottomRight;
            this.rdoTextBgImgLayoutCenter.Location = new System.Drawing.Point(81, 152);
            this.rdoTextBgImgLayoutCenter.Name = "rdoTextBgImgLayoutCenter";
            this.rdoTextBgImgLayoutCenter.Size = new System.Drawing.Size(54, 54);
            this.rdoTextBgImgLayoutCenter.TabIndex = 4;
            this.rdoTextBgImgLayoutCenter.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.rdoTextBgImgLayoutCenter.CheckedChanged += new System.EventHandler(this.P4StateChanged);
            // 
            // rdoTextBgImgLayoutTopLeft
            // 
            this.rdoTextBgImgLayoutTopLeft.Appearance = System.Windows.Forms.Appearance.Button;
            this.rdoTextBgImgLayoutTopLeft.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("rdoTextBgImgLayoutTopLeft.BackgroundImage")));
            this.rdoTextBgImgLayoutTopLeft.Image = ((System.Drawing.Image)(resources.GetObject("rdoTextBgImgLayoutTopLeft.Image")));
            this.rdoTextBgImgLayoutTopLeft.ImageAlign = System.Drawing.ContentAlignment.BottomRight;
            this.rdoTextBgImgLayoutTopLeft.Location = new System.Drawing.Point(13, 152);
            this.rdoTextBgImgLayoutTopLeft.Name = "rdoTextBgImgLayoutTopLeft";
            this.rdoTextBgImgLayoutTopLeft.Size = new System.Drawing.Size(54, 54);
            this.rdoTextBgImgLayoutTopLeft.TabIndex = 3;
            this.rdoTextBgImgLayoutTopLeft.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.rdoTextBgImgLayoutTopLeft.CheckedChanged += new System.EventHandler(this.P4StateChanged);
            // 
            // lblTextBgImgLayoutFit
            // 
            this.lblTextBgImgLayoutFit.Location = new System.Drawing.Point(152, 209);
            this.lblTextBgImgLayoutFit.Name = "lblTextBgImgLayoutFit";
            this.lblTextBgImgLayoutFit.Size = new System.Drawing.Size(48, 16);
            this.lblTextBgImgLayoutFit.TabIndex = 8;
            this.lblTextBgImgLayoutFit.Text = "Fit";
            this.lblTextBgImgLayoutFit.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblTextBgImgLayoutCenter
            // 
            this.lblTextBgImgLayoutCenter.Location = new System.Drawing.Point(84, 209);
            this.lblTextBgImgLayoutCenter.Name = "lblTextBgImgLayoutCenter";
            this.lblTextBgImgLayoutCenter.Size = new System.Drawing.Size(48, 16);
            this.lblTextBgImgLayoutCenter.TabIndex = 7;
            this.lblTextBgImgLayoutCenter.Text = "Center";
            this.lblTextBgImgLayoutCenter.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // spnTextBgImgTransparency
            // 
            this.spnTextBgImgTransparency.Location = new System.Drawing.Point(88, 339);
            this.spnTextBgImgTransparency.Name = "spnTextBgImgTransparency";
            this.spnTextBgImgTransparency.Size = new System.Drawing.Size(45, 20);
            this.spnTextBgImgTransparency.TabIndex = 11;
            this.spnTextBgImgTransparency.Tag = "text-det.htm#Transparency";
            this.spnTextBgImgTransparency.KeyDown += new KeyEventHandler(this.spnControl_KeyDown);
            this.spnTextBgImgTransparency.ValueChanged += new System.EventHandler(this.P4StateChanged);
            this.spnTextBgImgTransparency.Leave += new EventHandler(ValidateOnSpinLeave); 
            // 
            // lblPreviewTextBgImg
            // 
            this.lblPreviewTextBgImg.Location = new System.Drawing.Point(34, 81);
            this.lblPreviewTextBgImg.Name = "lblPreviewTextBgImg";
            this.lblPreviewTextBgImg.Size = new System.Drawing.Size(72, 17);
            this.lblPreviewTextBgImg.TabIndex = 2;
            this.lblPreviewTextBgImg.Text = "Preview";
            this.lblPreviewTextBgImg.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // picPreviewTextBgImg
            // 
            this.picPreviewTextBgImg.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.picPreviewTextBgImg.Location = new System.Drawing.Point(115, 81);
            this.picPreviewTextBgImg.Name = "picPreviewTextBgImg";
            this.picPreviewTextBgImg.Size = new System.Drawing.Size(88, 56);
            this.picPreviewTextBgImg.TabIndex = 17;
            this.picPreviewTextBgImg.TabStop = false;
            // 
            // grpTextBgImgPos
            // 
            this.grpTextBgImgPos.Controls.Add(this.spnTextBgImgPosY);
            this.grpTextBgImgPos.Controls.Add(this.spnTextBgImgPosX);
            this.grpTextBgImgPos.Controls.Add(this.lblTextBgImgPosYinPixels);
            this.grpTextBgImgPos.Controls.Add(this.lblTextBgImgPosXinPixels);
            this.grpTextBgImgPos.Controls.Add(this.lblTextBgImgPosY);
            this.grpTextBgImgPos.Controls.Add(this.lblTextBgImgPosX);
            this.grpTextBgImgPos.Location = new System.Drawing.Point(8, 240);
            this.grpTextBgImgPos.Name = "grpTextBgImgPos";
            this.grpTextBgImgPos.Size = new System.Drawing.Size(200, 88);
            this.grpTextBgImgPos.TabIndex = 9;
            this.grpTextBgImgPos.TabStop = false;
            this.grpTextBgImgPos.Text = "Offset Position from Top Left:";
            // 
            // spnTextBgImgPosY
            // 
            this.spnTextBgImgPosY.Location = new System.Drawing.Point(80, 53);
            this.spnTextBgImgPosY.Maximum = new decimal(new int[] {
																	  0,
																	  0,
																	  0,
																	  0});
            this.spnTextBgImgPosY.Minimum = new decimal(new int[] {
																	  50,
																	  0,
																	  0,
																	  -2147483648});
            this.spnTextBgImgPosY.Name = "spnTextBgImgPosY";
            this.spnTextBgImgPosY.Size = new System.Drawing.Size(45, 20);
            this.spnTextBgImgPosY.TabIndex = 4;
            this.spnTextBgImgPosY.Tag = "text-det.htm#OffsetPos";
            this.spnTextBgImgPosY.KeyDown += new KeyEventHandler(this.spnControl_KeyDown);
            this.spnTextBgImgPosY.ValueChanged += new System.EventHandler(this.P4StateChanged);
            this.spnTextBgImgPosY.Leave += new EventHandler(ValidateOnSpinLeave); 
            // 
            // spnTextBgImgPosX
            // 
            this.spnTextBgImgPosX.Location = new System.Drawing.Point(80, 18);
            this.spnTextBgImgPosX.Maximum = new decimal(new int[] {
																	  0,
																	  0,
																	  0,
																	  0});
            this.spnTextBgImgPosX.Minimum = new decimal(new int[] {
																	  50,
																	  0,
																	  0,
																	  -2147483648});
            this.spnTextBgImgPosX.Name = "spnTextBgImgPosX";
            this.spnTextBgImgPosX.Size = new System.Drawing.Size(45, 20);
            this.spnTextBgImgPosX.TabIndex = 1;
            this.spnTextBgImgPosX.Tag = "text-det.htm#OffsetPos";
            this.spnTextBgImgPosX.KeyDown += new KeyEventHandler(this.spnControl_KeyDown);
            this.spnTextBgImgPosX.ValueChanged += new System.EventHandler(this.P4StateChanged);
            this.spnTextBgImgPosX.Leave += new EventHandler(ValidateOnSpinLeave); 
            // 
            // lblTextBgImgPosYinPixels
            // 
            this.lblTextBgImgPosYinPixels.Location = new System.Drawing.Point(136, 53);
            this.lblTextBgImgPosYinPixels.Name = "lblTextBgImgPosYinPixels";
            this.lblTextBgImgPosYinPixels.Size = new System.Drawing.Size(40, 17);
            this.lblTextBgImgPosYinPixels.TabIndex = 5;
            this.lblTextBgImgPosYinPixels.Text = "pixels";
            this.lblTextBgImgPosYinPixels.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblTextBgImgPosXinPixels
            // 
            this.lblTextBgImgPosXinPixels.Location = new System.Drawing.Point(136, 18);
            this.lblTextBgImgPosXinPixels.Name = "lblTextBgImgPosXinPixels";
            this.lblTextBgImgPosXinPixels.Size = new System.Drawing.Size(40, 17);
            this.lblTextBgImgPosXinPixels.TabIndex = 2;
            this.lblTextBgImgPosXinPixels.Text = "pixels";
            this.lblTextBgImgPosXinPixels.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblTextBgImgPosY
            // 
            this.lblTextBgImgPosY.Location = new System.Drawing.Point(48, 53);
            this.lblTextBgImgPosY.Name = "lblTextBgImgPosY";
            this.lblTextBgImgPosY.Size = new System.Drawing.Size(24, 17);
            this.lblTextBgImgPosY.TabIndex = 3;
            this.lblTextBgImgPosY.Text = "Y";
            this.lblTextBgImgPosY.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblTextBgImgPosX
            // 
            this.lblTextBgImgPosX.Location = new System.Drawing.Point(48, 18);
            this.lblTextBgImgPosX.Name = "lblTextBgImgPosX";
            this.lblTextBgImgPosX.Size = new System.Drawing.Size(24, 17);
            this.lblTextBgImgPosX.TabIndex = 0;
            this.lblTextBgImgPosX.Text = "X";
            this.lblTextBgImgPosX.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtTextBgImgFile
            // 
            this.txtTextBgImgFile.AutoSize = false;
            this.txtTextBgImgFile.Location = new System.Drawing.Point(8, 43);
            this.txtTextBgImgFile.Name = "txtTextBgImgFile";
            this.txtTextBgImgFile.ReadOnly = true;
            this.txtTextBgImgFile.Size = new System.Drawing.Size(138, 26);
            this.txtTextBgImgFile.TabIndex = 0;
            this.txtTextBgImgFile.TabStop = false;
            this.txtTextBgImgFile.Text = "";
            // 
            // btnBrowseTextBgImgFile
            // 
            this.btnBrowseTextBgImgFile.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.btnBrowseTextBgImgFile.Location = new System.Drawing.Point(153, 43);
            this.btnBrowseTextBgImgFile.Name = "btnBrowseTextBgImgFile";
            this.btnBrowseTextBgImgFile.Size = new System.Drawing.Size(50, 26);
            this.btnBrowseTextBgImgFile.TabIndex = 1;
            this.btnBrowseTextBgImgFile.Tag = "text-det.htm#Browse";
            this.btnBrowseTextBgImgFile.Text = "Browse";
            this.btnBrowseTextBgImgFile.Click += new System.EventHandler(this.ChapterTxtBgImgBrowseBtn_Clicked);

            // 
            // lblTextTransInPercent
            // 
            this.lblTextTransInPercent.Location = new System.Drawing.Point(144, 339);
            this.lblTextTransInPercent.Name = "lblTextTransInPercent";
            this.lblTextTransInPercent.Size = new System.Drawing.Size(16, 17);
            this.lblTextTransInPercent.TabIndex = 12;
            this.lblTextTransInPercent.Text = "%";
            this.lblTextTransInPercent.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            // 
            // lblTextBgImgTransparency
            // 
            this.lblTextBgImgTransparency.Location = new System.Drawing.Point(5, 339);
            this.lblTextBgImgTransparency.Name = "lblTextBgImgTransparency";
            this.lblTextBgImgTransparency.Size = new System.Drawing.Size(78, 17);
            this.lblTextBgImgTransparency.TabIndex = 10;
            this.lblTextBgImgTransparency.Text = "Transparency";
            this.lblTextBgImgTransparency.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // btnDEpg4Apply
            // 
            this.btnDEpg4Apply.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.btnDEpg4Apply.Location = new System.Drawing.Point(78, 576);
            this.btnDEpg4Apply.Name = "btnDEpg4Apply";
            this.btnDEpg4Apply.Size = new System.Drawing.Size(75, NumChapterButtons);
            this.btnDEpg4Apply.TabIndex = 2;
            this.btnDEpg4Apply.Text = "&Apply";
            this.btnDEpg4Apply.Click += new System.EventHandler(this.P4ApplyBtn_Clicked);
            // 
            // tabPgDE5ChpButton
            // 
            tabPgDE5ChpButton.Controls.Add(this.btnDEpg5Cancel);
            tabPgDE5ChpButton.Controls.Add(this.btnDEpg5Apply);
            tabPgDE5ChpButton.Controls.Add(this.grpChpBtnEntireSetting);
            tabPgDE5ChpButton.Controls.Add(this.grpChpBtnIndivSetting);
            tabPgDE5ChpButton.Location = new System.Drawing.Point(42, 4);
            tabPgDE5ChpButton.Name = "tabPgDE5ChpButton";
            tabPgDE5ChpButton.Size = new System.Drawing.Size(242, 652);
            tabPgDE5ChpButton.TabIndex = 2;
            tabPgDE5ChpButton.Text = "5. Chapter Button";
            tabPgDE5ChpButton.Visible = false;
            // 
            // btnDEpg5Cancel
            // 
            this.btnDEpg5Cancel.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.btnDEpg5Cancel.Location = new System.Drawing.Point(158, 608);
            this.btnDEpg5Cancel.Name = "btnDEpg5Cancel";
            this.btnDEpg5Cancel.Size = new System.Drawing.Size(75, NumChapterButtons);
            this.btnDEpg5Cancel.TabIndex = 3;
            this.btnDEpg5Cancel.Text = "&Cancel";
            this.btnDEpg5Cancel.Click += new System.EventHandler(this.P5CancelBtn_Clicked);
            // 
            // btnDEpg5Apply
            // 
            this.btnDEpg5Apply.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.btnDEpg5Apply.Location = new System.Drawing.Point(78, 608);
            this.btnDEpg5Apply.Name = "btnDEpg5Apply";
            this.btnDEpg5Apply.Size = new System.Drawing.Size(75, NumChapterButtons);
            this.btnDEpg5Apply.TabIndex = 2;
            this.btnDEpg5Apply.Text = "&Apply";
            this.btnDEpg5Apply.Click += new System.EventHandler(this.P5ApplyBtn_Clicked);
            // 
            // grpChpBtnEntireSetting
            // 
            this.grpChpBtnEntireSetting.Controls.Add(this.chkChpBtnNumDisp);
            this.grpChpBtnEntireSetting.Controls.Add(this.grpPBBtnArea);
            this.grpChpBtnEntireSetting.Controls.Add(this.grpChpBtnHL);
            this.grpChpBtnEntireSetting.Location = new System.Drawing.Point(4, 8);
            this.grpChpBtnEntireSetting.Name = "grpChpBtnEntireSetting";
            this.grpChpBtnEntireSetting.Size = new System.Drawing.Size(232, 416);
            this.grpChpBtnEntireSetting.TabIndex = 0;
            this.grpChpBtnEntireSetting.TabStop = false;
            this.grpChpBtnEntireSetting.Text = "Entire Setting:";
            // 
            // chkChpBtnNumDisp
            // 
            this.chkChpBtnNumDisp.Location = new System.Drawing.Point(8, 18);
            this.chkChpBtnNumDisp.Name = "chkChpBtnNumDisp";
            this.chkChpBtnNumDisp.Size = new System.Drawing.Size(168, 16);
            this.chkChpBtnNumDisp.TabIndex = 0;
            this.chkChpBtnNumDisp.Tag = "chapterbtn-det.htm#CNDisp";
            this.chkChpBtnNumDisp.Text = "Display chapter numbers";
            this.chkChpBtnNumDisp.CheckedChanged += new System.EventHandler(this.P5StateChanged);
            // 
            // grpPBBtnArea
            // 
            this.grpPBBtnArea.Controls.Add(this.lblPBBtnAreaBoth);
            this.grpPBBtnArea.Controls.Add(this.lblPBBtnAreaTxt);
            this.grpPBBtnArea.Controls.Add(this.lblPBBtnAreaTN);
            this.grpPBBtnArea.Controls.Add(this.rdoPBBtnAreaBoth);
            this.grpPBBtnArea.Controls.Add(this.rdoPBBtnAreaTxt);
            this.grpPBBtnArea.Controls.Add(this.rdoPBBtnAreaTN);
          	this.grpPBBtnArea.Location = new System.Drawing.Point(8, 40);
            this.grpPBBtnArea.Name = "grpPBBtnArea";
            this.grpPBBtnArea.Size = new System.Drawing.Size(216, 104);
            this.grpPBBtnArea.TabIndex = 1;
            this.grpPBBtnArea.TabStop = false;
            this.grpPBBtnArea.Text = "Button Area";
            // 
            // lblPBBtnAreaBoth
            // 
            this.lblPBBtnAreaBoth.Location = new System.Drawing.Point(149, 74);
            this.lblPBBtnAreaBoth.Name = "lblPBBtnAreaBoth";
            this.lblPBBtnAreaBoth.Size = new System.Drawing.Size(54, NumChapterButtons);
            this.lblPBBtnAreaBoth.TabIndex = 5;
            this.lblPBBtnAreaBoth.Text = "Both";
            this.lblPBBtnAreaBoth.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblPBBtnAreaTxt
            // 
            this.lblPBBtnAreaTxt.Location = new System.Drawing.Point(84, 74);
            this.lblPBBtnAreaTxt.Name = "lblPBBtnAreaTxt";
            this.lblPBBtnAreaTxt.Size = new System.Drawing.Size(48, NumChapterButtons);
            this.lblPBBtnAreaTxt.TabIndex = 4;
            this.lblPBBtnAreaTxt.Text = "Text Only";
            this.lblPBBtnAreaTxt.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblPBBtnAreaTN
            // 
            this.lblPBBtnAreaTN.Location = new System.Drawing.Point(8, 74);
            this.lblPBBtnAreaTN.Name = "lblPBBtnAreaTN";
        }
	}
}
