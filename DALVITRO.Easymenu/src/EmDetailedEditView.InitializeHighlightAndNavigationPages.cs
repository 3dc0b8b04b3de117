/*
 * Lays out highlight, position, navigation-button and colour controls, wiring value changes to
 * page-state handlers.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;
using System.Text.RegularExpressions;
using System.Resources;

namespace DALVITRO.Easymenu
{
	public partial class EmDetailedEditView : System.Windows.Forms.UserControl
	{
		private void InitializeComponentPart3(){
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(EmDetailedEditView));
            this.lblPBBtnAreaTN.Size = new System.Drawing.Size(64, NumChapterButtons);
            this.lblPBBtnAreaTN.TabIndex = 3;
            this.lblPBBtnAreaTN.Text = "Thumbnail Only";
            this.lblPBBtnAreaTN.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // rdoPBBtnAreaBoth
            // 
            this.rdoPBBtnAreaBoth.Appearance = System.Windows.Forms.Appearance.Button;
            this.rdoPBBtnAreaBoth.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("rdoPBBtnAreaBoth.BackgroundImage")));
            this.rdoPBBtnAreaBoth.Image = ((System.Drawing.Image)(resources.GetObject("rdoPBBtnAreaBoth.Image")));
            this.rdoPBBtnAreaBoth.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.rdoPBBtnAreaBoth.Location = new System.Drawing.Point(149, 17);
            this.rdoPBBtnAreaBoth.Name = "rdoPBBtnAreaBoth";
            this.rdoPBBtnAreaBoth.Size = new System.Drawing.Size(54, 54);
            this.rdoPBBtnAreaBoth.TabIndex = 2;
            this.rdoPBBtnAreaBoth.TabStop = true;
            this.rdoPBBtnAreaBoth.Tag = "chapterbtn-det.htm#PBArea";
            this.rdoPBBtnAreaBoth.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.rdoPBBtnAreaBoth.CheckedChanged += new System.EventHandler(P5StateChanged);
            // 
            // rdoPBBtnAreaTxt
            // 
            this.rdoPBBtnAreaTxt.Appearance = System.Windows.Forms.Appearance.Button;
            this.rdoPBBtnAreaTxt.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("rdoPBBtnAreaTxt.BackgroundImage")));
            this.rdoPBBtnAreaTxt.Image = ((System.Drawing.Image)(resources.GetObject("rdoPBBtnAreaTxt.Image")));
            this.rdoPBBtnAreaTxt.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.rdoPBBtnAreaTxt.Location = new System.Drawing.Point(81, 17);
            this.rdoPBBtnAreaTxt.Name = "rdoPBBtnAreaTxt";
            this.rdoPBBtnAreaTxt.Size = new System.Drawing.Size(54, 54);
            this.rdoPBBtnAreaTxt.TabIndex = 1;
            this.rdoPBBtnAreaTxt.TabStop = true;
            this.rdoPBBtnAreaTxt.Tag = "chapterbtn-det.htm#PBArea";
            this.rdoPBBtnAreaTxt.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.rdoPBBtnAreaTxt.CheckedChanged += new System.EventHandler(P5StateChanged);
            // 
            // rdoPBBtnAreaTN
            // 
            this.rdoPBBtnAreaTN.Appearance = System.Windows.Forms.Appearance.Button;
            this.rdoPBBtnAreaTN.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("rdoPBBtnAreaTN.BackgroundImage")));
            this.rdoPBBtnAreaTN.Image = ((System.Drawing.Image)(resources.GetObject("rdoPBBtnAreaTN.Image")));
            this.rdoPBBtnAreaTN.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.rdoPBBtnAreaTN.Location = new System.Drawing.Point(13, 17);
            this.rdoPBBtnAreaTN.Name = "rdoPBBtnAreaTN";
            this.rdoPBBtnAreaTN.Size = new System.Drawing.Size(54, 54);
            this.rdoPBBtnAreaTN.TabIndex = 0;
            this.rdoPBBtnAreaTN.TabStop = true;
            this.rdoPBBtnAreaTN.Tag = "chapterbtn-det.htm#PBArea";
            this.rdoPBBtnAreaTN.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.rdoPBBtnAreaTN.CheckedChanged += new System.EventHandler(P5StateChanged);
            // 
            // grpChpBtnHL
            // 
            this.grpChpBtnHL.Controls.Add(this.chkChpBtnHLImg);
            this.grpChpBtnHL.Controls.Add(this.chkChpBtnHLFrm);
            this.grpChpBtnHL.Controls.Add(this.spnChpBtnHLFrmThickness);
            this.grpChpBtnHL.Controls.Add(this.lblChpBtnHLFrmThickness);
            this.grpChpBtnHL.Controls.Add(this.lblHLFrmTkInPixels);
            this.grpChpBtnHL.Controls.Add(this.grpUseSpecHLImg);
            this.grpChpBtnHL.Location = new System.Drawing.Point(8, 148);
            this.grpChpBtnHL.Name = "grpChpBtnHL";
            this.grpChpBtnHL.Size = new System.Drawing.Size(216, 262);
            this.grpChpBtnHL.TabIndex = 2;
            this.grpChpBtnHL.TabStop = false;
            this.grpChpBtnHL.Text = "Highlight";
            // 
            // chkChpBtnHLImg
            // 
            this.chkChpBtnHLImg.Location = new System.Drawing.Point(16, 64);
            this.chkChpBtnHLImg.Name = "chkChpBtnHLImg";
            this.chkChpBtnHLImg.Size = new System.Drawing.Size(120, 16);
            this.chkChpBtnHLImg.TabIndex = 4;
            this.chkChpBtnHLImg.Tag = "chapterbtn-det.htm#Image";
            this.chkChpBtnHLImg.Text = "Use specific image";
            this.chkChpBtnHLImg.CheckedChanged += new System.EventHandler(HiLightImg_CheckedChanged);
            // 
            // chkChpBtnHLFrm
            // 
            this.chkChpBtnHLFrm.Checked = true;
            this.chkChpBtnHLFrm.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkChpBtnHLFrm.Location = new System.Drawing.Point(8, 19);
            this.chkChpBtnHLFrm.Name = "chkChpBtnHLFrm";
            this.chkChpBtnHLFrm.Size = new System.Drawing.Size(168, 16);
            this.chkChpBtnHLFrm.TabIndex = 0;
            this.chkChpBtnHLFrm.Tag = "chapterbtn-det.htm#Highlight";
            this.chkChpBtnHLFrm.Text = "Use frame";
            this.chkChpBtnHLFrm.CheckedChanged += new System.EventHandler(HiLightFrm_CheckedChanged);
            // 
            // spnChpBtnHLFrmThickness
            // 
            this.spnChpBtnHLFrmThickness.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(128)));
            this.spnChpBtnHLFrmThickness.Location = new System.Drawing.Point(NavBtnMaxSize, 40);
            this.spnChpBtnHLFrmThickness.Maximum = new decimal(new int[] {
                                                                             NavBtnMinSize,
                                                                             0,
                                                                             0,
                                                                             0});
            this.spnChpBtnHLFrmThickness.Minimum = new decimal(new int[] {
                                                                             1,
                                                                             0,
                                                                             0,
                                                                             0});
            this.spnChpBtnHLFrmThickness.Name = "spnChpBtnHLFrmThickness";
            this.spnChpBtnHLFrmThickness.Size = new System.Drawing.Size(45, 21);
            this.spnChpBtnHLFrmThickness.TabIndex = 2;
            this.spnChpBtnHLFrmThickness.Tag = "chapterbtn-det.htm#Thickness";
            this.spnChpBtnHLFrmThickness.Value = new decimal(new int[] {
                                                                           3,
                                                                           0,
                                                                           0,
                                                                           0});
            this.spnChpBtnHLFrmThickness.KeyDown += new KeyEventHandler(spnControl_KeyDown);
            this.spnChpBtnHLFrmThickness.ValueChanged += new System.EventHandler(P5StateChanged);
            this.spnChpBtnHLFrmThickness.Leave += new System.EventHandler(ValidateOnSpinLeave);
            // 
            // lblChpBtnHLFrmThickness
            // 
            this.lblChpBtnHLFrmThickness.Location = new System.Drawing.Point(22, 41);
            this.lblChpBtnHLFrmThickness.Name = "lblChpBtnHLFrmThickness";
            this.lblChpBtnHLFrmThickness.Size = new System.Drawing.Size(74, 16);
            this.lblChpBtnHLFrmThickness.TabIndex = 1;
            this.lblChpBtnHLFrmThickness.Text = "Thickness";
            this.lblChpBtnHLFrmThickness.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblHLFrmTkInPixels
            // 
            this.lblHLFrmTkInPixels.Location = new System.Drawing.Point(152, 40);
            this.lblHLFrmTkInPixels.Name = "lblHLFrmTkInPixels";
            this.lblHLFrmTkInPixels.Size = new System.Drawing.Size(40, 16);
            this.lblHLFrmTkInPixels.TabIndex = 3;
            this.lblHLFrmTkInPixels.Text = "pixels";
            this.lblHLFrmTkInPixels.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // grpUseSpecHLImg
            // 
            this.grpUseSpecHLImg.Controls.Add(this.lblHLImgLayoutTopLeft);
            this.grpUseSpecHLImg.Controls.Add(this.rdoHLImgLayoutCenter);
            this.grpUseSpecHLImg.Controls.Add(this.rdoHLImgLayoutTopLeft);
            this.grpUseSpecHLImg.Controls.Add(this.lblPreviewChpBtnHLImg);
            this.grpUseSpecHLImg.Controls.Add(this.picPreviewChpBtnHLImg);
            this.grpUseSpecHLImg.Controls.Add(this.rdoHLImgLayoutFit);
            this.grpUseSpecHLImg.Controls.Add(this.txtChpBtnHLImgFile);
            this.grpUseSpecHLImg.Controls.Add(this.btnBrowseChpBtnHLImgFile);
            this.grpUseSpecHLImg.Controls.Add(this.lblHLImgLayoutFit);
            this.grpUseSpecHLImg.Controls.Add(this.lblHLImgLayoutCenter);
            this.grpUseSpecHLImg.Enabled = false;
            this.grpUseSpecHLImg.Location = new System.Drawing.Point(8, 66);
            this.grpUseSpecHLImg.Name = "grpUseSpecHLImg";
            this.grpUseSpecHLImg.Size = new System.Drawing.Size(200, 189);
            this.grpUseSpecHLImg.TabIndex = 5;
            this.grpUseSpecHLImg.TabStop = false;
            // 
            // lblHLImgLayoutTopLeft
            // 
            this.lblHLImgLayoutTopLeft.Location = new System.Drawing.Point(9, 170);
            this.lblHLImgLayoutTopLeft.Name = "lblHLImgLayoutTopLeft";
            this.lblHLImgLayoutTopLeft.Size = new System.Drawing.Size(54, 16);
            this.lblHLImgLayoutTopLeft.TabIndex = 6;
            this.lblHLImgLayoutTopLeft.Text = "Top Left";
            this.lblHLImgLayoutTopLeft.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // rdoHLImgLayoutCenter
            // 
            this.rdoHLImgLayoutCenter.Appearance = System.Windows.Forms.Appearance.Button;
            this.rdoHLImgLayoutCenter.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("rdoHLImgLayoutCenter.BackgroundImage")));
            this.rdoHLImgLayoutCenter.Checked = true;
            this.rdoHLImgLayoutCenter.Image = ((System.Drawing.Image)(resources.GetObject("rdoHLImgLayoutCenter.Image")));
            this.rdoHLImgLayoutCenter.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.rdoHLImgLayoutCenter.Location = new System.Drawing.Point(73, 114);
            this.rdoHLImgLayoutCenter.Name = "rdoHLImgLayoutCenter";
            this.rdoHLImgLayoutCenter.Size = new System.Drawing.Size(54, 54);
            this.rdoHLImgLayoutCenter.TabIndex = 4;
            this.rdoHLImgLayoutCenter.TabStop = true;
            this.rdoHLImgLayoutCenter.Tag = "chapterbtn-det.htm#Alignment";
            this.rdoHLImgLayoutCenter.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.rdoHLImgLayoutCenter.CheckedChanged += new System.EventHandler(P5StateChanged);
            // 
            // rdoHLImgLayoutTopLeft
            // 
            this.rdoHLImgLayoutTopLeft.Appearance = System.Windows.Forms.Appearance.Button;
            this.rdoHLImgLayoutTopLeft.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("rdoHLImgLayoutTopLeft.BackgroundImage")));
            this.rdoHLImgLayoutTopLeft.Image = ((System.Drawing.Image)(resources.GetObject("rdoHLImgLayoutTopLeft.Image")));
            this.rdoHLImgLayoutTopLeft.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.rdoHLImgLayoutTopLeft.Location = new System.Drawing.Point(9, 114);
            this.rdoHLImgLayoutTopLeft.Name = "rdoHLImgLayoutTopLeft";
            this.rdoHLImgLayoutTopLeft.Size = new System.Drawing.Size(54, 54);
            this.rdoHLImgLayoutTopLeft.TabIndex = 3;
            this.rdoHLImgLayoutTopLeft.Tag = "chapterbtn-det.htm#Alignment";
            this.rdoHLImgLayoutTopLeft.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.rdoHLImgLayoutTopLeft.CheckedChanged += new System.EventHandler(P5StateChanged);
            // 
            // lblPreviewChpBtnHLImg
            // 
            this.lblPreviewChpBtnHLImg.Location = new System.Drawing.Point(26, 51);
            this.lblPreviewChpBtnHLImg.Name = "lblPreviewChpBtnHLImg";
            this.lblPreviewChpBtnHLImg.Size = new System.Drawing.Size(72, 17);
            this.lblPreviewChpBtnHLImg.TabIndex = 2;
            this.lblPreviewChpBtnHLImg.Text = "Preview";
            this.lblPreviewChpBtnHLImg.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // picPreviewChpBtnHLImg
            // 
            this.picPreviewChpBtnHLImg.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.picPreviewChpBtnHLImg.Location = new System.Drawing.Point(104, 51);
            this.picPreviewChpBtnHLImg.Name = "picPreviewChpBtnHLImg";
            this.picPreviewChpBtnHLImg.Size = new System.Drawing.Size(88, 56);
            this.picPreviewChpBtnHLImg.TabIndex = 18;
            this.picPreviewChpBtnHLImg.TabStop = false;
            // 
            // rdoHLImgLayoutFit
            // 
            this.rdoHLImgLayoutFit.Appearance = System.Windows.Forms.Appearance.Button;
            this.rdoHLImgLayoutFit.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("rdoHLImgLayoutFit.BackgroundImage")));
            this.rdoHLImgLayoutFit.Image = ((System.Drawing.Image)(resources.GetObject("rdoHLImgLayoutFit.Image")));
            this.rdoHLImgLayoutFit.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.rdoHLImgLayoutFit.Location = new System.Drawing.Point(137, 114);
            this.rdoHLImgLayoutFit.Name = "rdoHLImgLayoutFit";
            this.rdoHLImgLayoutFit.Size = new System.Drawing.Size(54, 54);
            this.rdoHLImgLayoutFit.TabIndex = 5;
            this.rdoHLImgLayoutFit.Tag = "chapterbtn-det.htm#Alignment";
            this.rdoHLImgLayoutFit.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.rdoHLImgLayoutFit.CheckedChanged += new System.EventHandler(P5StateChanged);
            // 
            // txtChpBtnHLImgFile
            // 
            this.txtChpBtnHLImgFile.AutoSize = false;
            this.txtChpBtnHLImgFile.Location = new System.Drawing.Point(9, 16);
            this.txtChpBtnHLImgFile.Name = "txtChpBtnHLImgFile";
            this.txtChpBtnHLImgFile.ReadOnly = true;
            this.txtChpBtnHLImgFile.Size = new System.Drawing.Size(126, 26);
            this.txtChpBtnHLImgFile.TabIndex = 0;
            this.txtChpBtnHLImgFile.TabStop = false;
            this.txtChpBtnHLImgFile.Text = "";
            // 
            // btnBrowseChpBtnHLImgFile
            // 
            this.btnBrowseChpBtnHLImgFile.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnBrowseChpBtnHLImgFile.Location = new System.Drawing.Point(142, 16);
            this.btnBrowseChpBtnHLImgFile.Name = "btnBrowseChpBtnHLImgFile";
            this.btnBrowseChpBtnHLImgFile.Size = new System.Drawing.Size(50, 26);
            this.btnBrowseChpBtnHLImgFile.TabIndex = 1;
            this.btnBrowseChpBtnHLImgFile.Tag = "chapterbtn-det.htm#Browse";
            this.btnBrowseChpBtnHLImgFile.Text = "Browse";
            this.btnBrowseChpBtnHLImgFile.Click += new System.EventHandler(HiLightImgBrowseBtn_Clicked);
            // 
            // lblHLImgLayoutFit
            // 
            this.lblHLImgLayoutFit.Location = new System.Drawing.Point(140, 170);
            this.lblHLImgLayoutFit.Name = "lblHLImgLayoutFit";
            this.lblHLImgLayoutFit.Size = new System.Drawing.Size(48, 16);
            this.lblHLImgLayoutFit.TabIndex = 8;
            this.lblHLImgLayoutFit.Text = "Fit";
            this.lblHLImgLayoutFit.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // lblHLImgLayoutCenter
            // 
            this.lblHLImgLayoutCenter.Location = new System.Drawing.Point(76, 170);
            this.lblHLImgLayoutCenter.Name = "lblHLImgLayoutCenter";
            this.lblHLImgLayoutCenter.Size = new System.Drawing.Size(48, 16);
            this.lblHLImgLayoutCenter.TabIndex = 7;
            this.lblHLImgLayoutCenter.Text = "Center";
            this.lblHLImgLayoutCenter.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // grpChpBtnIndivSetting
            // 
            this.grpChpBtnIndivSetting.Controls.Add(this.cmbChpBtnID);
            this.grpChpBtnIndivSetting.Controls.Add(this.lblChpBtnID);
            this.grpChpBtnIndivSetting.Controls.Add(this.grpTNPosition);
            this.grpChpBtnIndivSetting.Controls.Add(this.grpChpTextPos);
            this.grpChpBtnIndivSetting.Location = new System.Drawing.Point(4, 432);
            this.grpChpBtnIndivSetting.Name = "grpChpBtnIndivSetting";
            this.grpChpBtnIndivSetting.Size = new System.Drawing.Size(232, 168);
            this.grpChpBtnIndivSetting.TabIndex = 1;
            this.grpChpBtnIndivSetting.TabStop = false;
            this.grpChpBtnIndivSetting.Text = "Individual Settings";
            // 
            // cmbChpBtnID
            // 
            this.cmbChpBtnID.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbChpBtnID.Location = new System.Drawing.Point(98, 16);
            this.cmbChpBtnID.Name = "cmbChpBtnID";
            this.cmbChpBtnID.Size = new System.Drawing.Size(98, 21);
            this.cmbChpBtnID.TabIndex = 1;
            this.cmbChpBtnID.Tag = "chapterbtn-det.htm#ButtonID";
            this.cmbChpBtnID.SelectedIndexChanged += new System.EventHandler(ChapterBtnId_ValueChanged);
            // 
            // lblChpBtnID
            // 
            this.lblChpBtnID.Location = new System.Drawing.Point(19, 16);
            this.lblChpBtnID.Name = "lblChpBtnID";
            this.lblChpBtnID.Size = new System.Drawing.Size(72, 21);
            this.lblChpBtnID.TabIndex = 0;
            this.lblChpBtnID.Text = "Button ID";
            this.lblChpBtnID.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // grpTNPosition
            // 
            this.grpTNPosition.Controls.Add(this.spnThumbnailPosY);
            this.grpTNPosition.Controls.Add(this.spnThumbnailPosX);
            this.grpTNPosition.Controls.Add(this.lblTNPosY);
            this.grpTNPosition.Controls.Add(this.lblTNPosX);
            this.grpTNPosition.Location = new System.Drawing.Point(8, 40);
            this.grpTNPosition.Name = "grpTNPosition";
            this.grpTNPosition.Size = new System.Drawing.Size(216, 57);
            this.grpTNPosition.TabIndex = 2;
            this.grpTNPosition.TabStop = false;
            this.grpTNPosition.Text = "Thumbnail Position";
            // 
            // spnThumbnailPosY
            // 
            this.spnThumbnailPosY.Location = new System.Drawing.Point(144, 24);
            this.spnThumbnailPosY.Maximum = new decimal(new int[] {
                                                                      572,
                                                                      0,
                                                                      0,
                                                                      0});
            this.spnThumbnailPosY.Minimum = new decimal(new int[] {
                                                                      3,
                                                                      0,
                                                                      0,
                                                                      0});
            this.spnThumbnailPosY.Name = "spnThumbnailPosY";
            this.spnThumbnailPosY.Size = new System.Drawing.Size(45, 20);
            this.spnThumbnailPosY.TabIndex = 3;
            this.spnThumbnailPosY.Tag = "chapterbtn-det.htm#TNpos";
            this.spnThumbnailPosY.Value = new decimal(new int[] {
                                                                    3,
                                                                    0,
                                                                    0,
                                                                    0});
            this.spnThumbnailPosY.KeyDown += new KeyEventHandler(spnControl_KeyDown);
            this.spnThumbnailPosY.ValueChanged += new System.EventHandler(P5StateChanged);
            this.spnThumbnailPosY.Leave += new System.EventHandler(ThumbnialPosY_ValueChanged);
            // 
            // spnThumbnailPosX
            // 
            this.spnThumbnailPosX.Location = new System.Drawing.Point(48, 24);
            this.spnThumbnailPosX.Maximum = new decimal(new int[] {
                                                                      716,
                                                                      0,
                                                                      0,
                                                                      0});
            this.spnThumbnailPosX.Minimum = new decimal(new int[] {
                                                                      3,
                                                                      0,
                                                                      0,
                                                                      0});
            this.spnThumbnailPosX.Name = "spnThumbnailPosX";
            this.spnThumbnailPosX.Size = new System.Drawing.Size(45, 20);
            this.spnThumbnailPosX.TabIndex = 1;
            this.spnThumbnailPosX.Tag = "chapterbtn-det.htm#TNpos";
            this.spnThumbnailPosX.Value = new decimal(new int[] {
                                                                    3,
                                                                    0,
                                                                    0,
                                                                    0});
            this.spnThumbnailPosX.KeyDown += new KeyEventHandler(spnControl_KeyDown);
            this.spnThumbnailPosX.ValueChanged += new System.EventHandler(P5StateChanged);
            this.spnThumbnailPosX.Leave += new System.EventHandler(ThumbnailPosX_ValueChanged);
            // 
            // lblTNPosY
            // 
            this.lblTNPosY.Location = new System.Drawing.Point(116, 24);
            this.lblTNPosY.Name = "lblTNPosY";
            this.lblTNPosY.Size = new System.Drawing.Size(24, 17);
            this.lblTNPosY.TabIndex = 2;
            this.lblTNPosY.Text = "Y :";
            this.lblTNPosY.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblTNPosX
            // 
            this.lblTNPosX.Location = new System.Drawing.Point(20, 24);
            this.lblTNPosX.Name = "lblTNPosX";
            this.lblTNPosX.Size = new System.Drawing.Size(24, 17);
            this.lblTNPosX.TabIndex = 0;
            this.lblTNPosX.Text = "X :";
            this.lblTNPosX.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // grpChpTextPos
            // 
            this.grpChpTextPos.Controls.Add(this.lblChpTextPosX);
            this.grpChpTextPos.Controls.Add(this.lblChpTextPosY);
            this.grpChpTextPos.Controls.Add(this.spnChpTextPosX);
            this.grpChpTextPos.Controls.Add(this.spnChpTextPosY);
            this.grpChpTextPos.Location = new System.Drawing.Point(8, 104);
            this.grpChpTextPos.Name = "grpChpTextPos";
            this.grpChpTextPos.Size = new System.Drawing.Size(216, 56);
            this.grpChpTextPos.TabIndex = 3;
            this.grpChpTextPos.TabStop = false;
            this.grpChpTextPos.Text = "Chapter Text Position";
            // 
            // lblChpTextPosX
            // 
            this.lblChpTextPosX.Location = new System.Drawing.Point(20, 24);
            this.lblChpTextPosX.Name = "lblChpTextPosX";
            this.lblChpTextPosX.Size = new System.Drawing.Size(24, 17);
            this.lblChpTextPosX.TabIndex = 0;
            this.lblChpTextPosX.Text = "X :";
            this.lblChpTextPosX.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblChpTextPosY
            // 
            this.lblChpTextPosY.Location = new System.Drawing.Point(116, 24);
            this.lblChpTextPosY.Name = "lblChpTextPosY";
            this.lblChpTextPosY.Size = new System.Drawing.Size(24, 17);
            this.lblChpTextPosY.TabIndex = 2;
            this.lblChpTextPosY.Text = "Y :";
            this.lblChpTextPosY.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // spnChpTextPosX
            // 
            this.spnChpTextPosX.Location = new System.Drawing.Point(48, 24);
            this.spnChpTextPosX.Maximum = new decimal(new int[] {
                                                                    716,
                                                                    0,
                                                                    0,
                                                                    0});
            this.spnChpTextPosX.Minimum = new decimal(new int[] {
                                                                    716,
                                                                    0,
                                                                    0,
                                                                    -2147483648});
            this.spnChpTextPosX.Name = "spnChpTextPosX";
            this.spnChpTextPosX.Size = new System.Drawing.Size(45, 20);
            this.spnChpTextPosX.TabIndex = 1;
            this.spnChpTextPosX.Tag = "chapterbtn-det.htm#textpos";
            this.spnChpTextPosX.KeyDown += new KeyEventHandler(spnControl_KeyDown);
            this.spnChpTextPosX.ValueChanged += new System.EventHandler(P5StateChanged);
            this.spnChpTextPosX.Leave += new System.EventHandler(TextPosX_ValueChanged);
            // 
            // spnChpTextPosY
            // 
            this.spnChpTextPosY.Location = new System.Drawing.Point(144, 24);
            this.spnChpTextPosY.Maximum = new decimal(new int[] {
                                                                    572,
                                                                    0,
                                                                    0,
                                                                    0});
            this.spnChpTextPosY.Minimum = new decimal(new int[] {
                                                                    572,
                                                                    0,
                                                                    0,
                                                                    -2147483648});
            this.spnChpTextPosY.Name = "spnChpTextPosY";
            this.spnChpTextPosY.Size = new System.Drawing.Size(45, 20);
            this.spnChpTextPosY.TabIndex = 3;
            this.spnChpTextPosY.Tag = "chapterbtn-det.htm#textpos";
            this.spnChpTextPosY.KeyDown += new KeyEventHandler(spnControl_KeyDown);
            this.spnChpTextPosY.ValueChanged += new System.EventHandler(P5StateChanged);
            this.spnChpTextPosY.Leave += new System.EventHandler(TextPosY_ValueChanged);
            // 
            // tabPgDE6NavButton
            // 
            this.tabPgDE6NavButton.Controls.Add(this.btnDEpg6Cancel);
            this.tabPgDE6NavButton.Controls.Add(this.btnDEpg6Apply);
            this.tabPgDE6NavButton.Controls.Add(this.grpEnableNavBtns);
            this.tabPgDE6NavButton.Controls.Add(this.grpNavBtnPos);
            this.tabPgDE6NavButton.Controls.Add(this.grpNavBtnTransparency);
            this.tabPgDE6NavButton.Controls.Add(this.grpNavBtnDesign);
            this.tabPgDE6NavButton.Location = new System.Drawing.Point(42, 4);
            this.tabPgDE6NavButton.Name = "tabPgDE6NavButton";
            this.tabPgDE6NavButton.Size = new System.Drawing.Size(242, 652);
            this.tabPgDE6NavButton.TabIndex = 13;
            this.tabPgDE6NavButton.Text = "6. Navigation Button";
            this.tabPgDE6NavButton.Visible = false;
            // 
            // btnDEpg6Cancel
            // 
            this.btnDEpg6Cancel.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnDEpg6Cancel.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(128)));
            this.btnDEpg6Cancel.Location = new System.Drawing.Point(157, 616);
            this.btnDEpg6Cancel.Name = "btnDEpg6Cancel";
            this.btnDEpg6Cancel.Size = new System.Drawing.Size(75, NumChapterButtons);
            this.btnDEpg6Cancel.TabIndex = 5;
            this.btnDEpg6Cancel.Text = "&Cancel";
            this.btnDEpg6Cancel.Click += new System.EventHandler(P6CancelBtn_Clicked);
            // 
            // btnDEpg6Apply
            // 
            this.btnDEpg6Apply.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnDEpg6Apply.Location = new System.Drawing.Point(72, 616);
            this.btnDEpg6Apply.Name = "btnDEpg6Apply";
            this.btnDEpg6Apply.Size = new System.Drawing.Size(75, NumChapterButtons);
            this.btnDEpg6Apply.TabIndex = 4;
            this.btnDEpg6Apply.Text = "&Apply";
            this.btnDEpg6Apply.Click += new System.EventHandler(P6ApplyBtn_Clicked);
            // 
            // grpEnableNavBtns
            // 
            this.grpEnableNavBtns.Controls.Add(this.lblNumPgJmpBtns);
            this.grpEnableNavBtns.Controls.Add(this.cmbNumPgGrpCtrl);
            this.grpEnableNavBtns.Controls.Add(this.chkPageControl);
            this.grpEnableNavBtns.Controls.Add(this.chkPageGrpControl);
            this.grpEnableNavBtns.Location = new System.Drawing.Point(8, 8);
            this.grpEnableNavBtns.Name = "grpEnableNavBtns";
            this.grpEnableNavBtns.Size = new System.Drawing.Size(224, 88);
            this.grpEnableNavBtns.TabIndex = 0;
            this.grpEnableNavBtns.TabStop = false;
            this.grpEnableNavBtns.Text = "Enable Buttons";
            // 
            // lblNumPgJmpBtns
            // 
            this.lblNumPgJmpBtns.Enabled = false;
            this.lblNumPgJmpBtns.Location = new System.Drawing.Point(40, 63);
            this.lblNumPgJmpBtns.Name = "lblNumPgJmpBtns";
            this.lblNumPgJmpBtns.Size = new System.Drawing.Size(104, 16);
            this.lblNumPgJmpBtns.TabIndex = 4;
            this.lblNumPgJmpBtns.Text = "Number of buttons";
            this.lblNumPgJmpBtns.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // cmbNumPgGrpCtrl
            // 
            this.cmbNumPgGrpCtrl.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbNumPgGrpCtrl.Items.AddRange(new object[] {
                                                                 "2",
                                                                 "3",
                                                                 "4",
                                                                 "5"});
            this.cmbNumPgGrpCtrl.Location = new System.Drawing.Point(160, 59);
            this.cmbNumPgGrpCtrl.Name = "cmbNumPgGrpCtrl";
            this.cmbNumPgGrpCtrl.Size = new System.Drawing.Size(40, 21);
            this.cmbNumPgGrpCtrl.TabIndex = 3;
            this.cmbNumPgGrpCtrl.Tag = "navbtn-det.htm#Nos";
            this.cmbNumPgGrpCtrl.SelectedIndexChanged += new System.EventHandler(TotalPageJumpBtns_ValueChanged);
            // 
            // chkPageControl
            // 
            this.chkPageControl.Location = new System.Drawing.Point(8, 16);
            this.chkPageControl.Name = "chkPageControl";
            this.chkPageControl.Size = new System.Drawing.Size(200, 21);
            this.chkPageControl.TabIndex = 0;
            this.chkPageControl.Tag = "navbtn-det.htm#Pagectrl";
            this.chkPageControl.Text = "Page Control";
            this.chkPageControl.CheckedChanged += new System.EventHandler(PageCtrl_CheckedChanged);
            // 
            // chkPageGrpControl
            // 
            this.chkPageGrpControl.Location = new System.Drawing.Point(8, 40);
            this.chkPageGrpControl.Name = "chkPageGrpControl";
            this.chkPageGrpControl.Size = new System.Drawing.Size(200, 21);
            this.chkPageGrpControl.TabIndex = 1;
            this.chkPageGrpControl.Tag = "navbtn-det.htm#Pagegrpctrl";
            this.chkPageGrpControl.Text = "Page Group Control";
            this.chkPageGrpControl.CheckedChanged += new System.EventHandler(PageGrpCtrl_CheckedChanged);
            // 
            // grpNavBtnPos
            // 
            this.grpNavBtnPos.Controls.Add(this.cmbNavBtnID);
            this.grpNavBtnPos.Controls.Add(this.spnNavBtnPosX);
            this.grpNavBtnPos.Controls.Add(this.lblNavBtnID);
            this.grpNavBtnPos.Controls.Add(this.lblNavBtnPosX);
            this.grpNavBtnPos.Controls.Add(this.lblNavBtnPosY);
            this.grpNavBtnPos.Controls.Add(this.spnNavBtnPosY);
            this.grpNavBtnPos.Location = new System.Drawing.Point(8, 104);
            this.grpNavBtnPos.Name = "grpNavBtnPos";
            this.grpNavBtnPos.Size = new System.Drawing.Size(224, 80);
            this.grpNavBtnPos.TabIndex = 1;
            this.grpNavBtnPos.TabStop = false;
            this.grpNavBtnPos.Text = "Positions";
            // 
            // cmbNavBtnID
            // 
            this.cmbNavBtnID.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbNavBtnID.Location = new System.Drawing.Point(56, 16);
            this.cmbNavBtnID.Name = "cmbNavBtnID";
            this.cmbNavBtnID.Size = new System.Drawing.Size(144, 21);
            this.cmbNavBtnID.TabIndex = 1;
            this.cmbNavBtnID.Tag = "navbtn-det.htm#Position";
            this.cmbNavBtnID.SelectedIndexChanged += new System.EventHandler(NavBtnIdCombo_ValueChanged);
            // 
            // spnNavBtnPosX
            // 
            this.spnNavBtnPosX.Location = new System.Drawing.Point(56, 48);
            this.spnNavBtnPosX.Maximum = new decimal(new int[] {
                                                                   716,
                                                                   0,
                                                                   0,
                                                                   0});
            this.spnNavBtnPosX.Minimum = new decimal(new int[] {
                                                                   3,
                                                                   0,
                                                                   0,
                                                                   0});
            this.spnNavBtnPosX.Name = "spnNavBtnPosX";
            this.spnNavBtnPosX.Size = new System.Drawing.Size(48, 20);
            this.spnNavBtnPosX.TabIndex = 3;
            this.spnNavBtnPosX.Tag = "navbtn-det.htm#Position";
            this.spnNavBtnPosX.Value = new decimal(new int[] {
                                                                 NavBtnMaxSize,
                                                                 0,
                                                                 0,
                                                                 0});
            this.spnNavBtnPosX.KeyDown += new KeyEventHandler(spnControl_KeyDown);
            this.spnNavBtnPosX.ValueChanged += new System.EventHandler(P6StateChanged);
            this.spnNavBtnPosX.Leave += new System.EventHandler(NavBtnPositionX_ValueChanged);
            // 
            // lblNavBtnID
            // 
            this.lblNavBtnID.Location = new System.Drawing.Point(6, 16);
            this.lblNavBtnID.Name = "lblNavBtnID";
            this.lblNavBtnID.Size = new System.Drawing.Size(47, 24);
            this.lblNavBtnID.TabIndex = 0;
            this.lblNavBtnID.Text = "Button Name";
            this.lblNavBtnID.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblNavBtnPosX
            // 
            this.lblNavBtnPosX.Location = new System.Drawing.Point(24, 48);
            this.lblNavBtnPosX.Name = "lblNavBtnPosX";
            this.lblNavBtnPosX.Size = new System.Drawing.Size(24, 17);
            this.lblNavBtnPosX.TabIndex = 2;
            this.lblNavBtnPosX.Text = "X :";
            this.lblNavBtnPosX.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblNavBtnPosY
            // 
            this.lblNavBtnPosY.Location = new System.Drawing.Point(122, 48);
            this.lblNavBtnPosY.Name = "lblNavBtnPosY";
            this.lblNavBtnPosY.Size = new System.Drawing.Size(24, 17);
            this.lblNavBtnPosY.TabIndex = 4;
            this.lblNavBtnPosY.Text = "Y :";
            this.lblNavBtnPosY.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // spnNavBtnPosY
            // 
            this.spnNavBtnPosY.Location = new System.Drawing.Point(152, 48);
            this.spnNavBtnPosY.Maximum = new decimal(new int[] {
                                                                   572,
                                                                   0,
                                                                   0,
                                                                   0});
            this.spnNavBtnPosY.Minimum = new decimal(new int[] {
                                                                   3,
                                                                   0,
                                                                   0,
                                                                   0});
            this.spnNavBtnPosY.Name = "spnNavBtnPosY";
            this.spnNavBtnPosY.Size = new System.Drawing.Size(48, 20);
            this.spnNavBtnPosY.TabIndex = 5;
            this.spnNavBtnPosY.Tag = "navbtn-det.htm#Position";
            this.spnNavBtnPosY.Value = new decimal(new int[] {
                                                                 50,
                                                                 0,
                                                                 0,
                                                                 0});
            this.spnNavBtnPosY.KeyDown += new KeyEventHandler(spnControl_KeyDown);
            this.spnNavBtnPosY.ValueChanged += new System.EventHandler(P6StateChanged);
            this.spnNavBtnPosY.Leave += new System.EventHandler(NavBtnPositionY_ValueChanged);
            // 
            // grpNavBtnTransparency
            // 
            this.grpNavBtnTransparency.Controls.Add(this.spnNavBtnTransparency);
            this.grpNavBtnTransparency.Controls.Add(this.lblNavBtnTransInPercent);
            this.grpNavBtnTransparency.Controls.Add(this.cmbSelNavBtnGrpType);
            this.grpNavBtnTransparency.Location = new System.Drawing.Point(8, 192);
            this.grpNavBtnTransparency.Name = "grpNavBtnTransparency";
            this.grpNavBtnTransparency.Size = new System.Drawing.Size(224, 64);
            this.grpNavBtnTransparency.TabIndex = 2;
            this.grpNavBtnTransparency.TabStop = false;
            this.grpNavBtnTransparency.Text = "Transparencies";
            // 
            // spnNavBtnTransparency
            // 
            this.spnNavBtnTransparency.Location = new System.Drawing.Point(152, 24);
            this.spnNavBtnTransparency.Name = "spnNavBtnTransparency";
            this.spnNavBtnTransparency.Size = new System.Drawing.Size(48, 20);
            this.spnNavBtnTransparency.TabIndex = 1;
            this.spnNavBtnTransparency.Tag = "navbtn-det.htm#Transparency";
            this.spnNavBtnTransparency.KeyDown += new KeyEventHandler(spnControl_KeyDown);
            this.spnNavBtnTransparency.ValueChanged += new System.EventHandler(P6StateChanged);
            this.spnNavBtnTransparency.Leave += new System.EventHandler(NavBtnTransparency_ValueChanged);
            // 
            // lblNavBtnTransInPercent
            // 
            this.lblNavBtnTransInPercent.Location = new System.Drawing.Point(201, 24);
            this.lblNavBtnTransInPercent.Name = "lblNavBtnTransInPercent";
            this.lblNavBtnTransInPercent.Size = new System.Drawing.Size(16, 20);
            this.lblNavBtnTransInPercent.TabIndex = 2;
            this.lblNavBtnTransInPercent.Text = "%";
            this.lblNavBtnTransInPercent.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // cmbSelNavBtnGrpType
            // 
            this.cmbSelNavBtnGrpType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbSelNavBtnGrpType.ItemHeight = 13;
            this.cmbSelNavBtnGrpType.Location = new System.Drawing.Point(8, 24);
            this.cmbSelNavBtnGrpType.MaxDropDownItems = 3;
            this.cmbSelNavBtnGrpType.Name = "cmbSelNavBtnGrpType";
            this.cmbSelNavBtnGrpType.Size = new System.Drawing.Size(140, 21);
            this.cmbSelNavBtnGrpType.TabIndex = 0;
            this.cmbSelNavBtnGrpType.Tag = "navbtn-det.htm#Transparency";
            this.cmbSelNavBtnGrpType.SelectedIndexChanged += new System.EventHandler(NavBtnTypeTrans_ValueChanged);
            // 
            // grpNavBtnDesign
            // 
            this.grpNavBtnDesign.Controls.Add(this.lblNavButtonPrevImg);
            this.grpNavBtnDesign.Controls.Add(this.picPreviewNavBtnImg);
            this.grpNavBtnDesign.Controls.Add(this.chkNavBtnUseSpecImg);
            this.grpNavBtnDesign.Controls.Add(this.txtNavBtnImgFile);
            this.grpNavBtnDesign.Controls.Add(this.btnBrowseNavBtnImgFile);
            this.grpNavBtnDesign.Controls.Add(this.lstNavBtnDefaultImages);
            this.grpNavBtnDesign.Controls.Add(this.cmbSelNavBtnType);
            this.grpNavBtnDesign.Controls.Add(this.chkNavBtnUseHLImg);
            this.grpNavBtnDesign.Controls.Add(this.txtNavBtnHLImgFile);
            this.grpNavBtnDesign.Controls.Add(this.btnBrowseNavBtnHLImgFile);
            this.grpNavBtnDesign.Controls.Add(this.picPreviewNavBtnHLImg);
            this.grpNavBtnDesign.Controls.Add(this.lblNavButtonHLPrevImg);
            this.grpNavBtnDesign.Location = new System.Drawing.Point(8, 264);
            this.grpNavBtnDesign.Name = "grpNavBtnDesign";
            this.grpNavBtnDesign.Size = new System.Drawing.Size(224, 344);
            this.grpNavBtnDesign.TabIndex = 3;
            this.grpNavBtnDesign.TabStop = false;
            this.grpNavBtnDesign.Text = "Button Design";
            // 
            // lblNavButtonPrevImg
            // 
            this.lblNavButtonPrevImg.Location = new System.Drawing.Point(8, 256);
            this.lblNavButtonPrevImg.Name = "lblNavButtonPrevImg";
            this.lblNavButtonPrevImg.Size = new System.Drawing.Size(80, 16);
            this.lblNavButtonPrevImg.TabIndex = 8;
            this.lblNavButtonPrevImg.Text = "Button Image";
            // 
            // picPreviewNavBtnImg
            // 
            this.picPreviewNavBtnImg.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.picPreviewNavBtnImg.Enabled = false;
            this.picPreviewNavBtnImg.Location = new System.Drawing.Point(8, 272);
            this.picPreviewNavBtnImg.Name = "picPreviewNavBtnImg";
            this.picPreviewNavBtnImg.Size = new System.Drawing.Size(88, 56);
            this.picPreviewNavBtnImg.TabIndex = 17;
            this.picPreviewNavBtnImg.TabStop = false;
            // 
            // chkNavBtnUseSpecImg
            // 
            this.chkNavBtnUseSpecImg.Location = new System.Drawing.Point(8, 136);
            this.chkNavBtnUseSpecImg.Name = "chkNavBtnUseSpecImg";
            this.chkNavBtnUseSpecImg.Size = new System.Drawing.Size(168, 16);
            this.chkNavBtnUseSpecImg.TabIndex = 2;
            this.chkNavBtnUseSpecImg.Tag = "navbtn-det.htm#image";
            this.chkNavBtnUseSpecImg.Text = "Use specific image";
            this.chkNavBtnUseSpecImg.CheckedChanged += new System.EventHandler(NavBtnImg_CheckedChanged);
            // 
            // txtNavBtnImgFile
            // 
            this.txtNavBtnImgFile.AutoSize = false;
            this.txtNavBtnImgFile.Location = new System.Drawing.Point(8, 160);
            this.txtNavBtnImgFile.Name = "txtNavBtnImgFile";
            this.txtNavBtnImgFile.ReadOnly = true;
            this.txtNavBtnImgFile.Size = new System.Drawing.Size(150, 26);
            this.txtNavBtnImgFile.TabIndex = 3;
            this.txtNavBtnImgFile.TabStop = false;
            this.txtNavBtnImgFile.Text = "";
            // 
            // btnBrowseNavBtnImgFile
            // 
            this.btnBrowseNavBtnImgFile.Enabled = false;
            this.btnBrowseNavBtnImgFile.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnBrowseNavBtnImgFile.Location = new System.Drawing.Point(166, 160);
            this.btnBrowseNavBtnImgFile.Name = "btnBrowseNavBtnImgFile";
            this.btnBrowseNavBtnImgFile.Size = new System.Drawing.Size(50, 26);
            this.btnBrowseNavBtnImgFile.TabIndex = 4;
            this.btnBrowseNavBtnImgFile.Tag = "navbtn-det.htm#Browseimg";
            this.btnBrowseNavBtnImgFile.Text = "Browse";
            this.btnBrowseNavBtnImgFile.Click += new System.EventHandler(NavBtnImgBrowseBtn_Clicked);
            // 
            // lstNavBtnDefaultImages
            // 
            this.lstNavBtnDefaultImages.HideSelection = false;
            this.lstNavBtnDefaultImages.Location = new System.Drawing.Point(8, 56);
            this.lstNavBtnDefaultImages.MultiSelect = false;
            this.lstNavBtnDefaultImages.Name = "lstNavBtnDefaultImages";
            this.lstNavBtnDefaultImages.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lstNavBtnDefaultImages.Size = new System.Drawing.Size(208, 72);
            this.lstNavBtnDefaultImages.TabIndex = 1;
            this.lstNavBtnDefaultImages.Tag = "navbtn-det.htm#ButtonDes";
            this.lstNavBtnDefaultImages.SelectedIndexChanged += new System.EventHandler(NavBtnImgList_SelectionChanged);
            // 
            // cmbSelNavBtnType
            // 
            this.cmbSelNavBtnType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbSelNavBtnType.Location = new System.Drawing.Point(8, 24);
            this.cmbSelNavBtnType.MaxDropDownItems = 6;
            this.cmbSelNavBtnType.Name = "cmbSelNavBtnType";
            this.cmbSelNavBtnType.Size = new System.Drawing.Size(208, 21);
            this.cmbSelNavBtnType.TabIndex = 0;
            this.cmbSelNavBtnType.Tag = "navbtn-det.htm#ButtonDes";
            this.cmbSelNavBtnType.SelectedIndexChanged += new System.EventHandler(NavBtnType_ValueChanged);
            // 
            // chkNavBtnUseHLImg
            // 
            this.chkNavBtnUseHLImg.Location = new System.Drawing.Point(8, 192);
            this.chkNavBtnUseHLImg.Name = "chkNavBtnUseHLImg";
            this.chkNavBtnUseHLImg.Size = new System.Drawing.Size(168, 16);
            this.chkNavBtnUseHLImg.TabIndex = 5;
            this.chkNavBtnUseHLImg.Tag = "navbtn-det.htm#highlight";
            this.chkNavBtnUseHLImg.Text = "Use specific highlight image";
            this.chkNavBtnUseHLImg.CheckedChanged += new System.EventHandler(NavBtnHiLightImg_CheckedChanged);
            // 
            // txtNavBtnHLImgFile
            // 
            this.txtNavBtnHLImgFile.AutoSize = false;
            this.txtNavBtnHLImgFile.Location = new System.Drawing.Point(8, 216);
            this.txtNavBtnHLImgFile.Name = "txtNavBtnHLImgFile";
            this.txtNavBtnHLImgFile.ReadOnly = true;
            this.txtNavBtnHLImgFile.Size = new System.Drawing.Size(150, 26);
            this.txtNavBtnHLImgFile.TabIndex = 6;
            this.txtNavBtnHLImgFile.TabStop = false;
            this.txtNavBtnHLImgFile.Text = "";
            // 
            // btnBrowseNavBtnHLImgFile
            // 
            this.btnBrowseNavBtnHLImgFile.Enabled = false;
            this.btnBrowseNavBtnHLImgFile.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnBrowseNavBtnHLImgFile.Location = new System.Drawing.Point(166, 216);
            this.btnBrowseNavBtnHLImgFile.Name = "btnBrowseNavBtnHLImgFile";
            this.btnBrowseNavBtnHLImgFile.Size = new System.Drawing.Size(50, 26);
            this.btnBrowseNavBtnHLImgFile.TabIndex = 7;
            this.btnBrowseNavBtnHLImgFile.Tag = "navbtn-det.htm#Browsehl";
            this.btnBrowseNavBtnHLImgFile.Text = "Browse";
            this.btnBrowseNavBtnHLImgFile.Click += new System.EventHandler(NavBtnHiLightImgBrowseBtn_Clicked);
            // 
            // picPreviewNavBtnHLImg
            // 
            this.picPreviewNavBtnHLImg.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.picPreviewNavBtnHLImg.Enabled = false;
            this.picPreviewNavBtnHLImg.Location = new System.Drawing.Point(128, 272);
            this.picPreviewNavBtnHLImg.Name = "picPreviewNavBtnHLImg";
            this.picPreviewNavBtnHLImg.Size = new System.Drawing.Size(88, 56);
            this.picPreviewNavBtnHLImg.TabIndex = 17;
            this.picPreviewNavBtnHLImg.TabStop = false;
            // 
            // lblNavButtonHLPrevImg
            // 
            this.lblNavButtonHLPrevImg.Location = new System.Drawing.Point(128, 256);
            this.lblNavButtonHLPrevImg.Name = "lblNavButtonHLPrevImg";
            this.lblNavButtonHLPrevImg.Size = new System.Drawing.Size(88, 16);
            this.lblNavButtonHLPrevImg.TabIndex = 9;
            this.lblNavButtonHLPrevImg.Text = "Highlight Image";
            // 
            // tabPgDE7Color
            // 
            this.tabPgDE7Color.Controls.Add(this.btnDEpg7Cancel);
            this.tabPgDE7Color.Controls.Add(this.btnDEpg7Apply);
            this.tabPgDE7Color.Controls.Add(this.grpTNFrmColor);
            this.tabPgDE7Color.Controls.Add(this.grpChpTextColor);
            this.tabPgDE7Color.Controls.Add(this.grpSetHLColor);
            this.tabPgDE7Color.Location = new System.Drawing.Point(42, 4);
            this.tabPgDE7Color.Name = "tabPgDE7Color";
            this.tabPgDE7Color.Size = new System.Drawing.Size(242, 652);
            this.tabPgDE7Color.TabIndex = 0;
            this.tabPgDE7Color.Text = "7. Color";
            this.tabPgDE7Color.Visible = false;
            // 
            // btnDEpg7Cancel
            // 
            this.btnDEpg7Cancel.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnDEpg7Cancel.Location = new System.Drawing.Point(158, 600);
            this.btnDEpg7Cancel.Name = "btnDEpg7Cancel";
            this.btnDEpg7Cancel.Size = new System.Drawing.Size(75, NumChapterButtons);
            this.btnDEpg7Cancel.TabIndex = 4;
            this.btnDEpg7Cancel.Text = "&Cancel";
            this.btnDEpg7Cancel.Click += new System.EventHandler(P7CancelBtn_Clicked);
            // 
            // btnDEpg7Apply
            // 
            this.btnDEpg7Apply.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnDEpg7Apply.Location = new System.Drawing.Point(78, 600);
            this.btnDEpg7Apply.Name = "btnDEpg7Apply";
            this.btnDEpg7Apply.Size = new System.Drawing.Size(75, NumChapterButtons);
            this.btnDEpg7Apply.TabIndex = 3;
            this.btnDEpg7Apply.Text = "&Apply";
            this.btnDEpg7Apply.Click += new System.EventHandler(P7ApplyBtn_Clicked);
            // 
            // grpTNFrmColor
            // 
            this.grpTNFrmColor.Controls.Add(this.lblTNFrmColor);
            this.grpTNFrmColor.Controls.Add(this.pnlTNFrmColor);
            this.grpTNFrmColor.Controls.Add(this.btnTNFrmColor);
            this.grpTNFrmColor.Location = new System.Drawing.Point(4, 528);
            this.grpTNFrmColor.Name = "grpTNFrmColor";
            this.grpTNFrmColor.Size = new System.Drawing.Size(232, 62);
            this.grpTNFrmColor.TabIndex = 2;
            this.grpTNFrmColor.TabStop = false;
            this.grpTNFrmColor.Text = "Thumbnail Frame Color";
            // 
            // lblTNFrmColor
            // 
            this.lblTNFrmColor.Location = new System.Drawing.Point(15, 24);
            this.lblTNFrmColor.Name = "lblTNFrmColor";
            this.lblTNFrmColor.Size = new System.Drawing.Size(64, NumChapterButtons);
		}
	}
}
