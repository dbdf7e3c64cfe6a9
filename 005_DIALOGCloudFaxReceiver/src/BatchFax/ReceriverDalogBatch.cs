/*
 * Sends a batch of already rendered TIFF faxes, one per FDOCPrintPreview item in FaxParams, and
 * can add an SMS message and a generated cover page to each. OnLoad opens the shared static
 * OneShotAPI session, shows the fax number and points, and prepares the sender-info control;
 * OnShown reads the caller's RequestInputs and computes the page total. The send button validates
 * the inputs and then chains up to two BackgroundWorkers: the cover worker renders a cover for
 * each recipient and merges it into that recipient's TIFF, and the send worker submits each item
 * and records a row in FaxResults. The completion handler deletes the TIFFs, reports the result
 * and closes the dialog. Both workers change the FaxParams items in place and report failures
 * through LastException, which the UI thread reads afterwards.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

using Melralia.Fuzzy.Framework;
using Melralia.Fuzzy.Windows.Interface;
using Melralia.Fuzzy.Windows.UI.Forms;
using Melralia.Framework.Windows.UI.Containers.OneGrid;
using Melralia.Framework.Windows.UI.Containers.FlexGrids;
using Melralia.BravoVex.SmartA.ExpansionPack;
using Melralia.BravoVex.SmartA.ExpansionPack.Forms;
using Melralia.BravoVex.SmartA.ExpansionPack.SmartFax;
using DIALOG.CloudFaxReceiver.Ctl;
using C1.Win.C1FlexGrid;
using System.Text;
using Melralia.BravoVex.SmartA.ExpansionPack.Net;
using System.IO.Compression;
using Melralia.ReportViewer.Viewer;
using System.Drawing.Printing;
using Melralia.Windows.Print;
using Melralia.Windows.Print.Common;
using Newtonsoft.Json;
using BeldaRo.ZenveRex;
using BeldaRo;

namespace DIALOG.CloudFaxReceiver.BatchFax
{
	public class ReceriverDalogBatch : SmartADialog
    {
        #region Member Variables

        /// <summary>
        /// Disposes the designer container only on an explicit Dispose, not on finalization, and
        /// then lets the base dialog release its own resources.
        /// </summary>
        protected override void Dispose(bool disposing)
		{
            if (disposing && components != null)
            {
                components.Dispose();
            }

            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the control tree and wires the event handlers. The three callback-number boxes
        /// are read-only, so their digits come only from ShowCallBackCelListDialog, reached through
        /// the container's code-help event. txtSMS.MaxLength of 2000 characters sits beside the
        /// separate 2000-byte cap enforced in txtSMS_TextChanged. Because lblPage is anchored
        /// bottom-right, it follows the bottom edge when OnLoad shrinks the form for fax-only mode.
        /// Each SetChildIndex(..., 0) call moves that control to the front, so the last one called
        /// ends up on top.
        /// </summary>
        private void InitializeComponent()
        {
            this.btnSendFax = new Melralia.Fuzzy.Windows.UI.UIElements.SydaZaButton();
            this.btnCancel = new Melralia.Fuzzy.Windows.UI.UIElements.SydaZaButton();
            this.sydaZaContainer1 = new Melralia.Fuzzy.Windows.UI.CompositeUI.SydaZaContainer();
            this.sydaZaCompositeControl3 = new Melralia.Fuzzy.Windows.UI.CompositeUI.SydaZaCompositeControl();
            this.sydaZaLabel1 = new Melralia.Fuzzy.Windows.UI.UIElements.SydaZaLabel();
            this.txtReceiverTel1 = new Melralia.Fuzzy.Windows.UI.UIElements.SydaZaTextEditor();
            this.sydaZaLabel4 = new Melralia.Fuzzy.Windows.UI.UIElements.SydaZaLabel();
            this.txtReceiverTel2 = new Melralia.Fuzzy.Windows.UI.UIElements.SydaZaTextEditor();
            this.sydaZaLabel14 = new Melralia.Fuzzy.Windows.UI.UIElements.SydaZaLabel();
            this.txtReceiverTel3 = new Melralia.Fuzzy.Windows.UI.UIElements.SydaZaTextEditor();
            this.btnSenderList = new Melralia.Fuzzy.Windows.UI.UIElements.SydaZaButton();
            this.txtSMS = new Melralia.Fuzzy.Windows.UI.UIElements.SydaZaEditedText();
            this.btnClear = new Melralia.Fuzzy.Windows.UI.UIElements.SydaZaButton();
            this.lblBytes = new Melralia.Fuzzy.Windows.UI.UIElements.SydaZaLabel();
            this.lblLMS1 = new Melralia.Fuzzy.Windows.UI.UIElements.SydaZaLabel();
            this.lblLMS = new Melralia.Fuzzy.Windows.UI.UIElements.SydaZaLabel();
            this.btnSMSAuth = new Melralia.Fuzzy.Windows.UI.UIElements.SydaZaButton();
            this.btnReSearch = new Melralia.Fuzzy.Windows.UI.UIElements.SydaZaButton();
            this.sydaZaButton3 = new Melralia.Fuzzy.Windows.UI.UIElements.SydaZaButton();
            this.chkHeaderUse = new Melralia.Fuzzy.Windows.UI.UIElements.SydaZaRadioButton();
            this.sydaZaLabel6 = new Melralia.Fuzzy.Windows.UI.UIElements.SydaZaLabel();
            this.chkHeaderNotUse = new Melralia.Fuzzy.Windows.UI.UIElements.SydaZaRadioButton();
            this.btnFaxCover = new Melralia.Fuzzy.Windows.UI.UIElements.SydaZaButton();
            this.rdFaxCoverNotUse = new Melralia.Fuzzy.Windows.UI.UIElements.SydaZaRadioButton();
            this.sydaZaLabel11 = new Melralia.Fuzzy.Windows.UI.UIElements.SydaZaLabel();
            this.rdFaxCoverUse = new Melralia.Fuzzy.Windows.UI.UIElements.SydaZaRadioButton();
            this.myProgressControl1 = new Melralia.BravoVex.SmartA.ExpansionPack.Forms.MyProgressControl();
            this.panel1 = new System.Windows.Forms.Panel();
            this.panel2 = new System.Windows.Forms.Panel();
            this.lblPage = new System.Windows.Forms.Label();
            this.pnlSMS = new System.Windows.Forms.Panel();
            this.sydaZaLabel3 = new Melralia.Fuzzy.Windows.UI.UIElements.SydaZaLabel();
            this.sydaZaTableLayout1 = new Melralia.Fuzzy.Windows.UI.CompositeUI.SydaZaTableLayout();
            this.lblFaxPoint = new Melralia.Fuzzy.Windows.UI.UIElements.SydaZaLabel();
            this.sydaZaLabel9 = new Melralia.Fuzzy.Windows.UI.UIElements.SydaZaLabel();
            this.sydaZaLabel7 = new Melralia.Fuzzy.Windows.UI.UIElements.SydaZaLabel();
            this.lblFaxNumber = new Melralia.Fuzzy.Windows.UI.UIElements.SydaZaLabel();
            this.발신자정보 = new DIALOG.CloudFaxReceiver.Ctl.발신자정보();
            this.sydaZaLabel2 = new Melralia.Fuzzy.Windows.UI.UIElements.SydaZaLabel();
            this.panel_비즈니스버튼영역.SuspendLayout();
            this.sydaZaContainer1.SuspendLayout();
            this.sydaZaCompositeControl3.SuspendLayout();
            this.panel1.SuspendLayout();
            this.panel2.SuspendLayout();
            this.pnlSMS.SuspendLayout();
            this.sydaZaTableLayout1.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel_비즈니스버튼영역
            // 
            this.panel_비즈니스버튼영역.Controls.Add(this.btnCancel);
            this.panel_비즈니스버튼영역.Controls.Add(this.btnSendFax);
            this.panel_비즈니스버튼영역.Location = new System.Drawing.Point(2, 422);
            this.panel_비즈니스버튼영역.Size = new System.Drawing.Size(457, 41);
            // 
            // btnSendFax
            // 
            this.btnSendFax.BackColor = System.Drawing.Color.Transparent;
            this.btnSendFax.Focusable = false;
            this.btnSendFax.ForeColor = System.Drawing.Color.Black;
            this.btnSendFax.GuideKey = null;
            this.btnSendFax.Location = new System.Drawing.Point(10, 9);
            this.btnSendFax.Name = "btnSendFax";
            this.btnSendFax.Size = new System.Drawing.Size(118, 22);
            this.btnSendFax.TabIndex = 15;
            this.btnSendFax.Text = "팩스+문자 보내기";
            this.btnSendFax.TextKey = "";
            this.btnSendFax.UseVisualStyleBackColor = true;
            this.btnSendFax.Click += new Melralia.Framework.Windows.Interfaces.DzMouseEventHandler(this.btnSendFax_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.BackColor = System.Drawing.Color.Transparent;
            this.btnCancel.Focusable = false;
            this.btnCancel.ForeColor = System.Drawing.Color.Black;
            this.btnCancel.GuideKey = null;
            this.btnCancel.Location = new System.Drawing.Point(373, 9);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(65, 22);
            this.btnCancel.TabIndex = 16;
            this.btnCancel.Text = "닫기";
            this.btnCancel.TextKey = "";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new Melralia.Framework.Windows.Interfaces.DzMouseEventHandler(this.btnCancel_Click);
            // 
            // sydaZaContainer1
            // 
            this.sydaZaContainer1.BackGroundMode = Melralia.Fuzzy.Windows.UI.CompositeUI.SydaZaContainer.ContainerBgMode.NullValue;
            this.sydaZaContainer1.Controls.Add(this.sydaZaCompositeControl3);
            this.sydaZaContainer1.Location = new System.Drawing.Point(31, 26);
            this.sydaZaContainer1.Name = "sydaZaContainer1";
            this.sydaZaContainer1.Size = new System.Drawing.Size(401, 30);
            this.sydaZaContainer1.TabIndex = 55;
            this.sydaZaContainer1.CodeHelp += new Melralia.Fuzzy.Windows.Interface.DzCodeHelpEventHandler(this.sydaZaContainer1_CodeHelp);
            // 
            // sydaZaCompositeControl3
            // 
            this.sydaZaCompositeControl3.CodeHelpID = "CUSTOM";
            this.sydaZaCompositeControl3.Controls.Add(this.sydaZaLabel1);
            this.sydaZaCompositeControl3.Controls.Add(this.txtReceiverTel1);
            this.sydaZaCompositeControl3.Controls.Add(this.sydaZaLabel4);
            this.sydaZaCompositeControl3.Controls.Add(this.txtReceiverTel2);
            this.sydaZaCompositeControl3.Controls.Add(this.sydaZaLabel14);
            this.sydaZaCompositeControl3.Controls.Add(this.txtReceiverTel3);
            this.sydaZaCompositeControl3.Controls.Add(this.btnSenderList);
            this.sydaZaContainer1.SetFlowBreak(this.sydaZaCompositeControl3, true);
            this.sydaZaCompositeControl3.Location = new System.Drawing.Point(3, 5);
            this.sydaZaCompositeControl3.Margin = new System.Windows.Forms.Padding(3, 5, 3, 1);
            this.sydaZaCompositeControl3.Name = "sydaZaCompositeControl3";
            this.sydaZaCompositeControl3.Size = new System.Drawing.Size(284, 22);
            this.sydaZaCompositeControl3.TabIndex = 0;
            // 
            // sydaZaLabel1
            // 
            this.sydaZaLabel1.CodeHelpID = "CUSTOM";
            this.sydaZaLabel1.CurrentForeColor = System.Drawing.Color.Black;
            this.sydaZaLabel1.DzLabelDeadLineType = Melralia.Fuzzy.Windows.UI.UIElements.SydaZaLabel.LabelDeadLineType.AfterText;
            this.sydaZaLabel1.DzLabelStepType = Melralia.Fuzzy.Windows.UI.UIElements.SydaZaLabel.LabelStepType.NoneAll;
            this.sydaZaLabel1.Font = new System.Drawing.Font("굴림", 9F);
            this.sydaZaLabel1.ForeColor = System.Drawing.Color.Black;
            this.sydaZaLabel1.LabelToolTip = false;
            this.sydaZaLabel1.Location = new System.Drawing.Point(3, 0);
            this.sydaZaLabel1.Margin = new System.Windows.Forms.Padding(3, 5, 3, 0);
            this.sydaZaLabel1.Name = "sydaZaLabel1";
            this.sydaZaLabel1.OutterLIneColor = System.Drawing.Color.Empty;
            this.sydaZaLabel1.Size = new System.Drawing.Size(71, 21);
            this.sydaZaLabel1.Text = "보내는 사람";
            this.sydaZaLabel1.TextKey = "";
            this.sydaZaLabel1.TextSpace = true;
            // 
            // txtReceiverTel1
            // 
            this.txtReceiverTel1.CodeHelpID = "CUSTOM";
            this.txtReceiverTel1.EditorStyle = Melralia.Framework.Windows.UI.BaseUIElements.SpEditorBase.ProductType.NullValue;
            this.txtReceiverTel1.FontBrush = System.Drawing.Color.FromArgb(0, 0, 0);
            this.txtReceiverTel1.GuideKey = null;
            this.txtReceiverTel1.HAlign = System.Drawing.StringAlignment.Center;
            this.txtReceiverTel1.InputChars = "0,1,2,3,4,5,6,7,8,9";
            this.txtReceiverTel1.Location = new System.Drawing.Point(77, 0);
            this.txtReceiverTel1.Margin = new System.Windows.Forms.Padding(0, 0, 3, 0);
            this.txtReceiverTel1.MaxLength = ((ushort)(3));
            this.txtReceiverTel1.Name = "txtReceiverTel1";
            this.txtReceiverTel1.ReadOnly = true;
            this.txtReceiverTel1.Size = new System.Drawing.Size(41, 21);
            this.txtReceiverTel1.TabIndex = 1;
            this.txtReceiverTel1.TabStop = false;
            this.txtReceiverTel1.UsePlusKeyZeroInput = true;
            // 
            // sydaZaLabel4
            // 
            this.sydaZaLabel4.CodeHelpID = "CUSTOM";
            this.sydaZaLabel4.CurrentForeColor = System.Drawing.Color.Black;
            this.sydaZaLabel4.DzLabelDeadLineType = Melralia.Fuzzy.Windows.UI.UIElements.SydaZaLabel.LabelDeadLineType.AfterText;
            this.sydaZaLabel4.DzLabelStepType = Melralia.Fuzzy.Windows.UI.UIElements.SydaZaLabel.LabelStepType.NoneAll;
            this.sydaZaLabel4.dZTextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.sydaZaLabel4.Font = new System.Drawing.Font("굴림", 9F);
            this.sydaZaLabel4.ForeColor = System.Drawing.Color.Black;
            this.sydaZaLabel4.LabelToolTip = false;
            this.sydaZaLabel4.Location = new System.Drawing.Point(124, 0);
            this.sydaZaLabel4.Margin = new System.Windows.Forms.Padding(3, 5, 3, 0);
            this.sydaZaLabel4.Name = "sydaZaLabel4";
            this.sydaZaLabel4.OutterLIneColor = System.Drawing.Color.Empty;
            this.sydaZaLabel4.Size = new System.Drawing.Size(18, 21);
            this.sydaZaLabel4.Text = "-";
            this.sydaZaLabel4.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.sydaZaLabel4.TextKey = "";
            this.sydaZaLabel4.TextSpace = true;
            // 
            // txtReceiverTel2
            // 
            this.txtReceiverTel2.CodeHelpID = "CUSTOM";
            this.txtReceiverTel2.EditorStyle = Melralia.Framework.Windows.UI.BaseUIElements.SpEditorBase.ProductType.NullValue;
            this.txtReceiverTel2.FontBrush = System.Drawing.Color.FromArgb(0, 0, 0);
            this.txtReceiverTel2.GuideKey = null;
            this.txtReceiverTel2.HAlign = System.Drawing.StringAlignment.Center;
            this.txtReceiverTel2.InputChars = "0,1,2,3,4,5,6,7,8,9";
            this.txtReceiverTel2.Location = new System.Drawing.Point(145, 0);
            this.txtReceiverTel2.Margin = new System.Windows.Forms.Padding(0, 0, 3, 0);
            this.txtReceiverTel2.MaxLength = ((ushort)(4));
            this.txtReceiverTel2.Name = "txtReceiverTel2";
            this.txtReceiverTel2.ReadOnly = true;
            this.txtReceiverTel2.Size = new System.Drawing.Size(41, 21);
            this.txtReceiverTel2.TabIndex = 3;
            this.txtReceiverTel2.TabStop = false;
            this.txtReceiverTel2.UsePlusKeyZeroInput = true;
            // 
            // sydaZaLabel14
            // 
            this.sydaZaLabel14.CodeHelpID = "CUSTOM";
            this.sydaZaLabel14.CurrentForeColor = System.Drawing.Color.Black;
            this.sydaZaLabel14.DzLabelDeadLineType = Melralia.Fuzzy.Windows.UI.UIElements.SydaZaLabel.LabelDeadLineType.AfterText;
            this.sydaZaLabel14.DzLabelStepType = Melralia.Fuzzy.Windows.UI.UIElements.SydaZaLabel.LabelStepType.NoneAll;
            this.sydaZaLabel14.dZTextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.sydaZaLabel14.Font = new System.Drawing.Font("굴림", 9F);
            this.sydaZaLabel14.ForeColor = System.Drawing.Color.Black;
            this.sydaZaLabel14.LabelToolTip = false;
            this.sydaZaLabel14.Location = new System.Drawing.Point(192, 0);
            this.sydaZaLabel14.Margin = new System.Windows.Forms.Padding(3, 5, 3, 0);
            this.sydaZaLabel14.Name = "sydaZaLabel14";
            this.sydaZaLabel14.OutterLIneColor = System.Drawing.Color.Empty;
            this.sydaZaLabel14.Size = new System.Drawing.Size(18, 21);
            this.sydaZaLabel14.Text = "-";
            this.sydaZaLabel14.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.sydaZaLabel14.TextKey = "";
            this.sydaZaLabel14.TextSpace = true;
            // 
            // txtReceiverTel3
            // 
            this.txtReceiverTel3.CodeHelpID = "CUSTOM";
            this.txtReceiverTel3.EditorStyle = Melralia.Framework.Windows.UI.BaseUIElements.SpEditorBase.ProductType.NullValue;
            this.txtReceiverTel3.FontBrush = System.Drawing.Color.FromArgb(0, 0, 0);
            this.txtReceiverTel3.GuideKey = null;
            this.txtReceiverTel3.HAlign = System.Drawing.StringAlignment.Center;
            this.txtReceiverTel3.InputChars = "0,1,2,3,4,5,6,7,8,9";
            this.txtReceiverTel3.Location = new System.Drawing.Point(213, 0);
            this.txtReceiverTel3.Margin = new System.Windows.Forms.Padding(0, 0, 3, 0);
            this.txtReceiverTel3.MaxLength = ((ushort)(4));
            this.txtReceiverTel3.Name = "txtReceiverTel3";
            this.txtReceiverTel3.ReadOnly = true;
            this.txtReceiverTel3.Size = new System.Drawing.Size(41, 21);
            this.txtReceiverTel3.TabIndex = 5;
            this.txtReceiverTel3.TabStop = false;
            this.txtReceiverTel3.UsePlusKeyZeroInput = true;
            // 
            // btnSenderList
            // 
            this.btnSenderList.BackColor = System.Drawing.Color.Transparent;
            this.btnSenderList.CodeHelpID = "CUSTOM";
            this.btnSenderList.Focusable = false;
            this.btnSenderList.ForeColor = System.Drawing.Color.Black;
            this.btnSenderList.GuideKey = null;
            this.btnSenderList.Location = new System.Drawing.Point(260, 0);
            this.btnSenderList.Name = "btnSenderList";
            this.btnSenderList.NowButtonStyle = Melralia.Fuzzy.Windows.UI.UIElements.SydaZaButton.ButtonStyle.CodeHelp;
            this.btnSenderList.Size = new System.Drawing.Size(21, 21);
            this.btnSenderList.TabIndex = 6;
            this.btnSenderList.Text = "전체 내용 삭제";
            this.btnSenderList.TextKey = "";
            this.btnSenderList.UseVisualStyleBackColor = true;
            // 
            // txtSMS
            // 
            this.txtSMS.BackColor = System.Drawing.Color.White;
            this.txtSMS.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.txtSMS.BorderStyle3D = System.Windows.Forms.Border3DStyle.Etched;
            this.txtSMS.ForeColor = System.Drawing.Color.FromArgb(0, 0, 0);
            this.txtSMS.GuideKey = null;
            this.txtSMS.ImeMode = System.Windows.Forms.ImeMode.Hangul;
            this.txtSMS.Location = new System.Drawing.Point(34, 83);
            this.txtSMS.MaxLength = 2000;
            this.txtSMS.MultiLines = true;
            this.txtSMS.Name = "txtSMS";
            this.txtSMS.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.txtSMS.Size = new System.Drawing.Size(398, 85);
            this.txtSMS.TabIndex = 0;
            this.txtSMS.TabStop = false;
            this.txtSMS.KeyPressEdit += new Melralia.Framework.Windows.Interfaces.DzKeyPressEventHandler(this.txtSMS_KeyPressEdit);
            this.txtSMS.TextChanged += new System.EventHandler(this.txtSMS_TextChanged);
            // 
            // btnClear
            // 
            this.btnClear.BackColor = System.Drawing.Color.Transparent;
            this.btnClear.Focusable = false;
            this.btnClear.ForeColor = System.Drawing.Color.Black;
            this.btnClear.GuideKey = null;
            this.btnClear.Location = new System.Drawing.Point(344, 63);
            this.btnClear.Name = "btnClear";
            this.btnClear.NowButtonStyle = Melralia.Fuzzy.Windows.UI.UIElements.SydaZaButton.ButtonStyle.Color_SandGray;
            this.btnClear.Size = new System.Drawing.Size(88, 18);
            this.btnClear.TabIndex = 56;
            this.btnClear.Text = "전체 내용 삭제";
            this.btnClear.TextKey = "";
            this.btnClear.UseVisualStyleBackColor = true;
            this.btnClear.Click += new Melralia.Framework.Windows.Interfaces.DzMouseEventHandler(this.btnClear_Click);
            // 
            // lblBytes
            // 
            this.lblBytes.CurrentForeColor = System.Drawing.Color.FromArgb(64, 64, 64);
            this.lblBytes.DzLabelDeadLineType = Melralia.Fuzzy.Windows.UI.UIElements.SydaZaLabel.LabelDeadLineType.AfterText;
            this.lblBytes.DzLabelStepType = Melralia.Fuzzy.Windows.UI.UIElements.SydaZaLabel.LabelStepType.NoneAll;
            this.lblBytes.Font = new System.Drawing.Font("굴림", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.lblBytes.ForeColor = System.Drawing.Color.FromArgb(64, 64, 64);
            this.lblBytes.LabelToolTip = false;
            this.lblBytes.Location = new System.Drawing.Point(35, 60);
            this.lblBytes.Margin = new System.Windows.Forms.Padding(3, 5, 3, 0);
            this.lblBytes.Name = "lblBytes";
            this.lblBytes.OutterLIneColor = System.Drawing.Color.Empty;
            this.lblBytes.Size = new System.Drawing.Size(117, 21);
            this.lblBytes.Text = "0/90 Bytes";
            this.lblBytes.TextKey = "";
            // 
            // lblLMS1
            // 
            this.lblLMS1.CodeHelpID = "CUSTOM";
            this.lblLMS1.CurrentForeColor = System.Drawing.Color.Blue;
            this.lblLMS1.DzLabelDeadLineType = Melralia.Fuzzy.Windows.UI.UIElements.SydaZaLabel.LabelDeadLineType.AfterText;
            this.lblLMS1.DzLabelStepType = Melralia.Fuzzy.Windows.UI.UIElements.SydaZaLabel.LabelStepType.NoneAll;
            this.lblLMS1.Font = new System.Drawing.Font("굴림", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.lblLMS1.ForeColor = System.Drawing.Color.Blue;
            this.lblLMS1.LabelToolTip = false;
            this.lblLMS1.Location = new System.Drawing.Point(156, 170);
            this.lblLMS1.Margin = new System.Windows.Forms.Padding(3, 5, 3, 0);
            this.lblLMS1.Name = "lblLMS1";
            this.lblLMS1.OutterLIneColor = System.Drawing.Color.Empty;
            this.lblLMS1.Size = new System.Drawing.Size(160, 21);
            this.lblLMS1.Text = " LMS 로 전환 되었습니다.";
            this.lblLMS1.TextKey = "";
            this.lblLMS1.Visible = false;
            // 
            // lblLMS
            // 
            this.lblLMS.CodeHelpID = "CUSTOM";
            this.lblLMS.CurrentForeColor = System.Drawing.Color.Black;
            this.lblLMS.DzLabelDeadLineType = Melralia.Fuzzy.Windows.UI.UIElements.SydaZaLabel.LabelDeadLineType.AfterText;
            this.lblLMS.DzLabelStepType = Melralia.Fuzzy.Windows.UI.UIElements.SydaZaLabel.LabelStepType.NoneAll;
            this.lblLMS.Font = new System.Drawing.Font("굴림", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.lblLMS.ForeColor = System.Drawing.Color.Black;
            this.lblLMS.LabelToolTip = false;
            this.lblLMS.Location = new System.Drawing.Point(31, 170);
            this.lblLMS.Margin = new System.Windows.Forms.Padding(3, 5, 3, 0);
            this.lblLMS.Name = "lblLMS";
            this.lblLMS.OutterLIneColor = System.Drawing.Color.Empty;
            this.lblLMS.Size = new System.Drawing.Size(132, 21);
            this.lblLMS.Text = "※  글자 수가 초과되어";
            this.lblLMS.TextKey = "";
            this.lblLMS.Visible = false;
            // 
            // btnSMSAuth
            // 
            this.btnSMSAuth.BackColor = System.Drawing.Color.Transparent;
            this.btnSMSAuth.Focusable = false;
            this.btnSMSAuth.ForeColor = System.Drawing.Color.Black;
            this.btnSMSAuth.GuideKey = null;
            this.btnSMSAuth.Location = new System.Drawing.Point(252, 63);
            this.btnSMSAuth.Name = "btnSMSAuth";
            this.btnSMSAuth.NowButtonStyle = Melralia.Fuzzy.Windows.UI.UIElements.SydaZaButton.ButtonStyle.Color_SandGray;
            this.btnSMSAuth.Size = new System.Drawing.Size(88, 18);
            this.btnSMSAuth.TabIndex = 68;
            this.btnSMSAuth.Text = "발신 번호 인증";
            this.btnSMSAuth.TextKey = "";
            this.btnSMSAuth.UseVisualStyleBackColor = true;
            this.btnSMSAuth.Click += new Melralia.Framework.Windows.Interfaces.DzMouseEventHandler(this.btnSMSAuth_Click);
            // 
            // btnReSearch
            // 
            this.btnReSearch.BackColor = System.Drawing.Color.Transparent;
            this.btnReSearch.Focusable = false;
            this.btnReSearch.ForeColor = System.Drawing.Color.Black;
            this.btnReSearch.GuideKey = null;
            this.btnReSearch.Location = new System.Drawing.Point(350, 68);
            this.btnReSearch.Name = "btnReSearch";
            this.btnReSearch.NowButtonStyle = Melralia.Fuzzy.Windows.UI.UIElements.SydaZaButton.ButtonStyle.Color_SandGray;
            this.btnReSearch.Size = new System.Drawing.Size(89, 18);
            this.btnReSearch.TabIndex = 66;
            this.btnReSearch.Text = "재조회";
            this.btnReSearch.TextKey = "";
            this.btnReSearch.UseVisualStyleBackColor = true;
            this.btnReSearch.Click += new Melralia.Framework.Windows.Interfaces.DzMouseEventHandler(this.btnReSearch_Click);
            // 
            // sydaZaButton3
            // 
            this.sydaZaButton3.BackColor = System.Drawing.Color.Transparent;
            this.sydaZaButton3.Focusable = false;
            this.sydaZaButton3.ForeColor = System.Drawing.Color.Black;
            this.sydaZaButton3.GuideKey = null;
            this.sydaZaButton3.Location = new System.Drawing.Point(351, 342);
            this.sydaZaButton3.Name = "sydaZaButton3";
            this.sydaZaButton3.NowButtonStyle = Melralia.Fuzzy.Windows.UI.UIElements.SydaZaButton.ButtonStyle.Color_SandGray;
            this.sydaZaButton3.Size = new System.Drawing.Size(88, 22);
            this.sydaZaButton3.TabIndex = 68;
            this.sydaZaButton3.Text = "발신 번호 인증";
            this.sydaZaButton3.TextKey = "";
            this.sydaZaButton3.UseVisualStyleBackColor = true;
            // 
            // chkHeaderUse
            // 
            this.chkHeaderUse.ApperanceButtonHeight = Melralia.Fuzzy.Windows.UI.UIElements.SydaZaRadioButton.ButtonHeight.Small;
            this.chkHeaderUse.BindText = "";
            this.chkHeaderUse.ButtonStyle = Melralia.Fuzzy.Windows.UI.UIElements.SydaZaRadioButton.ButtonStyles.CheckBox;
            this.chkHeaderUse.Checked = true;
            this.chkHeaderUse.ForeColor = System.Drawing.Color.Blue;
            this.chkHeaderUse.GuideKey = null;
            this.chkHeaderUse.Location = new System.Drawing.Point(214, 0);
            this.chkHeaderUse.Name = "chkHeaderUse";
            this.chkHeaderUse.Size = new System.Drawing.Size(51, 22);
            this.chkHeaderUse.TabIndex = 78;
            this.chkHeaderUse.TabStop = true;
            this.chkHeaderUse.Text = "표시";
            this.chkHeaderUse.TextKey = "";
            this.chkHeaderUse.UseVisualStyleBackColor = true;
            this.chkHeaderUse.ValidatingField = Melralia.Fuzzy.Windows.Interface.ValidateionField.KeyField;
            this.chkHeaderUse.CheckedChanged += new System.EventHandler(this.chkHeader);
            // 
            // sydaZaLabel6
            // 
            this.sydaZaLabel6.BackColor = System.Drawing.Color.White;
            this.sydaZaLabel6.CurrentBackColor = System.Drawing.Color.White;
            this.sydaZaLabel6.CurrentForeColor = System.Drawing.Color.Black;
            this.sydaZaLabel6.DzLabelDeadLineType = Melralia.Fuzzy.Windows.UI.UIElements.SydaZaLabel.LabelDeadLineType.AfterText;
            this.sydaZaLabel6.DzLabelStepType = Melralia.Fuzzy.Windows.UI.UIElements.SydaZaLabel.LabelStepType.NoneAll;
            this.sydaZaLabel6.DzLabelType = Melralia.Fuzzy.Windows.UI.UIElements.SydaZaLabel.LabelType.TitleLabel;
            this.sydaZaLabel6.Font = new System.Drawing.Font("굴림", 9F);
            this.sydaZaLabel6.ForeColor = System.Drawing.Color.Black;
            this.sydaZaLabel6.LabelToolTip = false;
            this.sydaZaLabel6.Location = new System.Drawing.Point(0, 0);
            this.sydaZaLabel6.Margin = new System.Windows.Forms.Padding(0);
            this.sydaZaLabel6.Name = "sydaZaLabel6";
            this.sydaZaLabel6.OutterLIneColor = System.Drawing.Color.Empty;
            this.sydaZaLabel6.Size = new System.Drawing.Size(213, 20);
            this.sydaZaLabel6.Text = "용지 상단 발(송)신자 표시 여부";
            this.sydaZaLabel6.TextKey = "";
            this.sydaZaLabel6.TitleLabel = true;
            // 
            // chkHeaderNotUse
            // 
            this.chkHeaderNotUse.ApperanceButtonHeight = Melralia.Fuzzy.Windows.UI.UIElements.SydaZaRadioButton.ButtonHeight.Small;
            this.chkHeaderNotUse.BindText = "";
            this.chkHeaderNotUse.ButtonStyle = Melralia.Fuzzy.Windows.UI.UIElements.SydaZaRadioButton.ButtonStyles.CheckBox;
            this.chkHeaderNotUse.ForeColor = System.Drawing.Color.Blue;
            this.chkHeaderNotUse.GuideKey = null;
            this.chkHeaderNotUse.Location = new System.Drawing.Point(270, 0);
            this.chkHeaderNotUse.Name = "chkHeaderNotUse";
            this.chkHeaderNotUse.Size = new System.Drawing.Size(111, 22);
            this.chkHeaderNotUse.TabIndex = 81;
            this.chkHeaderNotUse.Text = "표시하지 않음";
            this.chkHeaderNotUse.TextKey = "";
            this.chkHeaderNotUse.UseVisualStyleBackColor = true;
            this.chkHeaderNotUse.ValidatingField = Melralia.Fuzzy.Windows.Interface.ValidateionField.KeyField;
            // 
            // btnFaxCover
            // 
            this.btnFaxCover.BackColor = System.Drawing.Color.Transparent;
            this.btnFaxCover.Focusable = false;
            this.btnFaxCover.ForeColor = System.Drawing.Color.Black;
            this.btnFaxCover.GuideKey = null;
            this.btnFaxCover.Location = new System.Drawing.Point(310, 2);
            this.btnFaxCover.Name = "btnFaxCover";
            this.btnFaxCover.NowButtonStyle = Melralia.Fuzzy.Windows.UI.UIElements.SydaZaButton.ButtonStyle.Color_SandGray;
            this.btnFaxCover.Size = new System.Drawing.Size(88, 18);
            this.btnFaxCover.TabIndex = 90;
            this.btnFaxCover.Text = "팩스 표지 작성";
            this.btnFaxCover.TextKey = "";
            this.btnFaxCover.UseVisualStyleBackColor = true;
            this.btnFaxCover.Click += new Melralia.Framework.Windows.Interfaces.DzMouseEventHandler(this.btnFaxCover_Click);
            // 
            // rdFaxCoverNotUse
            // 
            this.rdFaxCoverNotUse.ApperanceButtonHeight = Melralia.Fuzzy.Windows.UI.UIElements.SydaZaRadioButton.ButtonHeight.Small;
            this.rdFaxCoverNotUse.BindText = "";
            this.rdFaxCoverNotUse.ButtonStyle = Melralia.Fuzzy.Windows.UI.UIElements.SydaZaRadioButton.ButtonStyles.CheckBox;
            this.rdFaxCoverNotUse.Checked = true;
            this.rdFaxCoverNotUse.ForeColor = System.Drawing.Color.Blue;
            this.rdFaxCoverNotUse.GuideKey = null;
            this.rdFaxCoverNotUse.Location = new System.Drawing.Point(195, 0);
            this.rdFaxCoverNotUse.Name = "rdFaxCoverNotUse";
            this.rdFaxCoverNotUse.Size = new System.Drawing.Size(111, 22);
            this.rdFaxCoverNotUse.TabIndex = 93;
            this.rdFaxCoverNotUse.TabStop = true;
            this.rdFaxCoverNotUse.Text = "포함하지 않음";
            this.rdFaxCoverNotUse.TextKey = "";
            this.rdFaxCoverNotUse.UseVisualStyleBackColor = true;
            this.rdFaxCoverNotUse.ValidatingField = Melralia.Fuzzy.Windows.Interface.ValidateionField.KeyField;
            // 
            // sydaZaLabel11
            // 
            this.sydaZaLabel11.BackColor = System.Drawing.Color.White;
            this.sydaZaLabel11.CurrentBackColor = System.Drawing.Color.White;
            this.sydaZaLabel11.CurrentForeColor = System.Drawing.Color.Black;
            this.sydaZaLabel11.DzLabelDeadLineType = Melralia.Fuzzy.Windows.UI.UIElements.SydaZaLabel.LabelDeadLineType.AfterText;
            this.sydaZaLabel11.DzLabelStepType = Melralia.Fuzzy.Windows.UI.UIElements.SydaZaLabel.LabelStepType.NoneAll;
            this.sydaZaLabel11.DzLabelType = Melralia.Fuzzy.Windows.UI.UIElements.SydaZaLabel.LabelType.TitleLabel;
            this.sydaZaLabel11.Font = new System.Drawing.Font("굴림", 9F);
            this.sydaZaLabel11.ForeColor = System.Drawing.Color.Black;
            this.sydaZaLabel11.LabelToolTip = false;
            this.sydaZaLabel11.Location = new System.Drawing.Point(0, 0);
            this.sydaZaLabel11.Margin = new System.Windows.Forms.Padding(0);
            this.sydaZaLabel11.Name = "sydaZaLabel11";
            this.sydaZaLabel11.OutterLIneColor = System.Drawing.Color.Empty;
            this.sydaZaLabel11.Size = new System.Drawing.Size(136, 20);
            this.sydaZaLabel11.Text = "팩스 표지 포함 여부";
            this.sydaZaLabel11.TextKey = "";
            this.sydaZaLabel11.TitleLabel = true;
            // 
            // rdFaxCoverUse
            // 
            this.rdFaxCoverUse.ApperanceButtonHeight = Melralia.Fuzzy.Windows.UI.UIElements.SydaZaRadioButton.ButtonHeight.Small;
            this.rdFaxCoverUse.BindText = "";
            this.rdFaxCoverUse.ButtonStyle = Melralia.Fuzzy.Windows.UI.UIElements.SydaZaRadioButton.ButtonStyles.CheckBox;
            this.rdFaxCoverUse.ForeColor = System.Drawing.Color.Blue;
            this.rdFaxCoverUse.GuideKey = null;
            this.rdFaxCoverUse.Location = new System.Drawing.Point(139, 0);
            this.rdFaxCoverUse.Name = "rdFaxCoverUse";
            this.rdFaxCoverUse.Size = new System.Drawing.Size(53, 22);
            this.rdFaxCoverUse.TabIndex = 92;
            this.rdFaxCoverUse.Text = "포함";
            this.rdFaxCoverUse.TextKey = "";
            this.rdFaxCoverUse.UseVisualStyleBackColor = true;
            this.rdFaxCoverUse.ValidatingField = Melralia.Fuzzy.Windows.Interface.ValidateionField.KeyField;
            this.rdFaxCoverUse.CheckedChanged += new System.EventHandler(this.rdFaxCover_CheckedChanged);
            // 
            // myProgressControl1
            // 
            this.myProgressControl1.BackColor = System.Drawing.Color.FromArgb(106, 120, 151);
            this.myProgressControl1.Location = new System.Drawing.Point(303, 116);
            this.myProgressControl1.Name = "myProgressControl1";
            this.myProgressControl1.Size = new System.Drawing.Size(388, 64);
            this.myProgressControl1.TabIndex = 94;
            this.myProgressControl1.Visible = false;
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.chkHeaderNotUse);
            this.panel1.Controls.Add(this.sydaZaLabel6);
            this.panel1.Controls.Add(this.chkHeaderUse);
            this.panel1.Location = new System.Drawing.Point(40, 90);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(396, 20);
            this.panel1.TabIndex = 103;
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.sydaZaLabel11);
            this.panel2.Controls.Add(this.rdFaxCoverNotUse);
            this.panel2.Controls.Add(this.rdFaxCoverUse);
            this.panel2.Controls.Add(this.btnFaxCover);
            this.panel2.Location = new System.Drawing.Point(39, 203);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(399, 20);
            this.panel2.TabIndex = 104;
            // 
            // lblPage
            // 
            this.lblPage.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.lblPage.AutoSize = true;
            this.lblPage.Location = new System.Drawing.Point(326, 400);
            this.lblPage.Name = "lblPage";
            this.lblPage.Size = new System.Drawing.Size(117, 12);
            this.lblPage.TabIndex = 111;
            this.lblPage.Text = "발신 페이지수 : 10장";
            this.lblPage.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // pnlSMS
            // 
            this.pnlSMS.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.pnlSMS.Controls.Add(this.sydaZaLabel3);
            this.pnlSMS.Controls.Add(this.btnSMSAuth);
            this.pnlSMS.Controls.Add(this.lblLMS1);
            this.pnlSMS.Controls.Add(this.lblLMS);
            this.pnlSMS.Controls.Add(this.lblBytes);
            this.pnlSMS.Controls.Add(this.sydaZaContainer1);
            this.pnlSMS.Controls.Add(this.btnClear);
            this.pnlSMS.Controls.Add(this.txtSMS);
            this.pnlSMS.Location = new System.Drawing.Point(9, 226);
            this.pnlSMS.Name = "pnlSMS";
            this.pnlSMS.Size = new System.Drawing.Size(436, 189);
            this.pnlSMS.TabIndex = 116;
            // 
            // sydaZaLabel3
            // 
            this.sydaZaLabel3.BackColor = System.Drawing.Color.White;
            this.sydaZaLabel3.CurrentBackColor = System.Drawing.Color.White;
            this.sydaZaLabel3.CurrentForeColor = System.Drawing.Color.Black;
            this.sydaZaLabel3.DzLabelDeadLineType = Melralia.Fuzzy.Windows.UI.UIElements.SydaZaLabel.LabelDeadLineType.AfterText;
            this.sydaZaLabel3.DzLabelStepType = Melralia.Fuzzy.Windows.UI.UIElements.SydaZaLabel.LabelStepType.NoneAll;
            this.sydaZaLabel3.DzLabelType = Melralia.Fuzzy.Windows.UI.UIElements.SydaZaLabel.LabelType.TitleLabel;
            this.sydaZaLabel3.Font = new System.Drawing.Font("굴림", 9F);
            this.sydaZaLabel3.ForeColor = System.Drawing.Color.Black;
            this.sydaZaLabel3.LabelToolTip = false;
            this.sydaZaLabel3.Location = new System.Drawing.Point(3, 3);
            this.sydaZaLabel3.Margin = new System.Windows.Forms.Padding(0);
            this.sydaZaLabel3.Name = "sydaZaLabel3";
            this.sydaZaLabel3.OutterLIneColor = System.Drawing.Color.Empty;
            this.sydaZaLabel3.Size = new System.Drawing.Size(213, 20);
            this.sydaZaLabel3.Text = "문자 메시지 내용 작성";
            this.sydaZaLabel3.TextKey = "";
            this.sydaZaLabel3.TitleLabel = true;
            // 
            // sydaZaTableLayout1
            // 
            this.sydaZaTableLayout1.ColumnCount = 4;
            this.sydaZaTableLayout1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 20F));
            this.sydaZaTableLayout1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 40F));
            this.sydaZaTableLayout1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 15F));
            this.sydaZaTableLayout1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.sydaZaTableLayout1.Controls.Add(this.lblFaxPoint, 3, 0);
            this.sydaZaTableLayout1.Controls.Add(this.sydaZaLabel9, 2, 0);
            this.sydaZaTableLayout1.Controls.Add(this.sydaZaLabel7, 0, 0);
            this.sydaZaTableLayout1.Controls.Add(this.lblFaxNumber, 1, 0);
            this.sydaZaTableLayout1.Location = new System.Drawing.Point(40, 68);
            this.sydaZaTableLayout1.Name = "sydaZaTableLayout1";
            this.sydaZaTableLayout1.RowCount = 1;
            this.sydaZaTableLayout1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.sydaZaTableLayout1.Size = new System.Drawing.Size(304, 18);
            this.sydaZaTableLayout1.TabIndex = 118;
            // 
            // lblFaxPoint
            // 
            this.lblFaxPoint.BackColor = System.Drawing.Color.White;
            this.lblFaxPoint.CurrentBackColor = System.Drawing.Color.White;
            this.lblFaxPoint.CurrentForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(128)))), ((int)(((byte)(0)))));
            this.lblFaxPoint.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblFaxPoint.DzLabelDeadLineType = Melralia.Fuzzy.Windows.UI.UIElements.SydaZaLabel.LabelDeadLineType.AfterText;
            this.lblFaxPoint.DzLabelStepType = Melralia.Fuzzy.Windows.UI.UIElements.SydaZaLabel.LabelStepType.NoneAll;
            this.lblFaxPoint.dZTextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lblFaxPoint.Font = new System.Drawing.Font("굴림", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.lblFaxPoint.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(128)))), ((int)(((byte)(0)))));
            this.lblFaxPoint.LabelToolTip = false;
            this.lblFaxPoint.Location = new System.Drawing.Point(226, 1);
            this.lblFaxPoint.Margin = new System.Windows.Forms.Padding(0);
            this.lblFaxPoint.Name = "lblFaxPoint";
            this.lblFaxPoint.OutterLIneColor = System.Drawing.Color.Empty;
            this.lblFaxPoint.Size = new System.Drawing.Size(77, 16);
            this.lblFaxPoint.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lblFaxPoint.TextKey = "";
            // 
            // sydaZaLabel9
            // 
            this.sydaZaLabel9.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(246)))), ((int)(((byte)(248)))), ((int)(((byte)(251)))));
            this.sydaZaLabel9.CurrentBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(246)))), ((int)(((byte)(248)))), ((int)(((byte)(251)))));
            this.sydaZaLabel9.CurrentForeColor = System.Drawing.Color.Black;
            this.sydaZaLabel9.Dock = System.Windows.Forms.DockStyle.Fill;
            this.sydaZaLabel9.DzLabelDeadLineType = Melralia.Fuzzy.Windows.UI.UIElements.SydaZaLabel.LabelDeadLineType.AfterText;
            this.sydaZaLabel9.DzLabelStepType = Melralia.Fuzzy.Windows.UI.UIElements.SydaZaLabel.LabelStepType.NoneAll;
            this.sydaZaLabel9.dZTextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.sydaZaLabel9.Font = new System.Drawing.Font("굴림", 9F);
            this.sydaZaLabel9.ForeColor = System.Drawing.Color.Black;
            this.sydaZaLabel9.LabelToolTip = false;
            this.sydaZaLabel9.Location = new System.Drawing.Point(181, 1);
            this.sydaZaLabel9.Margin = new System.Windows.Forms.Padding(0);
            this.sydaZaLabel9.Name = "sydaZaLabel9";
            this.sydaZaLabel9.OutterLIneColor = System.Drawing.Color.Empty;
            this.sydaZaLabel9.Size = new System.Drawing.Size(44, 16);
            this.sydaZaLabel9.Text = "포인트";
            this.sydaZaLabel9.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.sydaZaLabel9.TextKey = "";
            // 
            // sydaZaLabel7
            // 
            this.sydaZaLabel7.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(246)))), ((int)(((byte)(248)))), ((int)(((byte)(251)))));
            this.sydaZaLabel7.CurrentBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(246)))), ((int)(((byte)(248)))), ((int)(((byte)(251)))));
            this.sydaZaLabel7.CurrentForeColor = System.Drawing.Color.Black;
            this.sydaZaLabel7.Dock = System.Windows.Forms.DockStyle.Fill;
            this.sydaZaLabel7.DzLabelDeadLineType = Melralia.Fuzzy.Windows.UI.UIElements.SydaZaLabel.LabelDeadLineType.AfterText;
            this.sydaZaLabel7.DzLabelStepType = Melralia.Fuzzy.Windows.UI.UIElements.SydaZaLabel.LabelStepType.NoneAll;
            this.sydaZaLabel7.dZTextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.sydaZaLabel7.Font = new System.Drawing.Font("굴림", 9F);
            this.sydaZaLabel7.ForeColor = System.Drawing.Color.Black;
            this.sydaZaLabel7.LabelToolTip = false;
            this.sydaZaLabel7.Location = new System.Drawing.Point(1, 1);
            this.sydaZaLabel7.Margin = new System.Windows.Forms.Padding(0);
            this.sydaZaLabel7.Name = "sydaZaLabel7";
            this.sydaZaLabel7.OutterLIneColor = System.Drawing.Color.Empty;
            this.sydaZaLabel7.Size = new System.Drawing.Size(59, 16);
            this.sydaZaLabel7.Text = "팩스 번호";
            this.sydaZaLabel7.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.sydaZaLabel7.TextKey = "";
            // 
            // lblFaxNumber
            // 
            this.lblFaxNumber.BackColor = System.Drawing.Color.White;
            this.lblFaxNumber.CurrentBackColor = System.Drawing.Color.White;
            this.lblFaxNumber.CurrentForeColor = System.Drawing.Color.Blue;
            this.lblFaxNumber.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblFaxNumber.DzLabelDeadLineType = Melralia.Fuzzy.Windows.UI.UIElements.SydaZaLabel.LabelDeadLineType.AfterText;
            this.lblFaxNumber.DzLabelStepType = Melralia.Fuzzy.Windows.UI.UIElements.SydaZaLabel.LabelStepType.NoneAll;
            this.lblFaxNumber.dZTextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblFaxNumber.Font = new System.Drawing.Font("굴림", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.lblFaxNumber.ForeColor = System.Drawing.Color.Blue;
            this.lblFaxNumber.LabelToolTip = false;
            this.lblFaxNumber.Location = new System.Drawing.Point(61, 1);
            this.lblFaxNumber.Margin = new System.Windows.Forms.Padding(0);
            this.lblFaxNumber.Name = "lblFaxNumber";
            this.lblFaxNumber.OutterLIneColor = System.Drawing.Color.Empty;
            this.lblFaxNumber.Size = new System.Drawing.Size(119, 16);
            this.lblFaxNumber.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblFaxNumber.TextKey = "";
            // 
            // 발신자정보
            // 
            this.발신자정보.BackColor = System.Drawing.Color.White;
            this.발신자정보.Location = new System.Drawing.Point(40, 118);
            this.발신자정보.Name = "발신자정보";
            this.발신자정보.Size = new System.Drawing.Size(398, 79);
            this.발신자정보.TabIndex = 117;
            // 
            // sydaZaLabel2
            // 
            this.sydaZaLabel2.BackColor = System.Drawing.Color.White;
            this.sydaZaLabel2.CurrentBackColor = System.Drawing.Color.White;
            this.sydaZaLabel2.CurrentForeColor = System.Drawing.Color.Black;
            this.sydaZaLabel2.DzLabelDeadLineType = Melralia.Fuzzy.Windows.UI.UIElements.SydaZaLabel.LabelDeadLineType.AfterText;
            this.sydaZaLabel2.DzLabelStepType = Melralia.Fuzzy.Windows.UI.UIElements.SydaZaLabel.LabelStepType.NoneAll;
            this.sydaZaLabel2.DzLabelType = Melralia.Fuzzy.Windows.UI.UIElements.SydaZaLabel.LabelType.TitleLabel;
            this.sydaZaLabel2.Font = new System.Drawing.Font("굴림", 9F);
            this.sydaZaLabel2.ForeColor = System.Drawing.Color.Black;
            this.sydaZaLabel2.LabelToolTip = false;
            this.sydaZaLabel2.Location = new System.Drawing.Point(10, 44);
            this.sydaZaLabel2.Margin = new System.Windows.Forms.Padding(0);
            this.sydaZaLabel2.Name = "sydaZaLabel2";
            this.sydaZaLabel2.OutterLIneColor = System.Drawing.Color.Empty;
            this.sydaZaLabel2.Size = new System.Drawing.Size(213, 20);
            this.sydaZaLabel2.Text = "팩스 발(송)신자 정보";
            this.sydaZaLabel2.TextKey = "";
            this.sydaZaLabel2.TitleLabel = true;
            // 
            // ReceriverDalogBatch
            // 
            this.AutoCenterButtons = false;
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(461, 465);
            this.Controls.Add(this.sydaZaLabel2);
            this.Controls.Add(this.sydaZaTableLayout1);
            this.Controls.Add(this.myProgressControl1);
            this.Controls.Add(this.발신자정보);
            this.Controls.Add(this.lblPage);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.btnReSearch);
            this.Controls.Add(this.pnlSMS);
            this.ImeMode = System.Windows.Forms.ImeMode.Hangul;
            this.Name = "ReceriverDalogBatch";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "일괄 팩스 보내기";
            this.Title = "일괄 팩스 보내기";
            this.Controls.SetChildIndex(this.pnlSMS, 0);
            this.Controls.SetChildIndex(this.btnReSearch, 0);
            this.Controls.SetChildIndex(this.panel1, 0);
            this.Controls.SetChildIndex(this.panel2, 0);
            this.Controls.SetChildIndex(this.lblPage, 0);
            this.Controls.SetChildIndex(this.panel_비즈니스버튼영역, 0);
            this.Controls.SetChildIndex(this.발신자정보, 0);
            this.Controls.SetChildIndex(this.myProgressControl1, 0);
            this.Controls.SetChildIndex(this.sydaZaTableLayout1, 0);
            this.Controls.SetChildIndex(this.sydaZaLabel2, 0);
            this.panel_비즈니스버튼영역.ResumeLayout(false);
            this.sydaZaContainer1.ResumeLayout(false);
            this.sydaZaCompositeControl3.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.pnlSMS.ResumeLayout(false);
            this.pnlSMS.PerformLayout();
            this.sydaZaTableLayout1.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion

        #region Member Variables

        private Melralia.Fuzzy.Windows.UI.UIElements.SydaZaButton btnCancel;
        private Melralia.Fuzzy.Windows.UI.UIElements.SydaZaButton btnSendFax;
        private Melralia.Fuzzy.Windows.UI.CompositeUI.SydaZaContainer sydaZaContainer1;
        private Melralia.Fuzzy.Windows.UI.CompositeUI.SydaZaCompositeControl sydaZaCompositeControl3;
        private Melralia.Fuzzy.Windows.UI.UIElements.SydaZaLabel sydaZaLabel1;
        /// <summary>
        /// This is the first of three read-only parts of the SMS callback number (3, 4 and 4 digits
        /// at most). They are joined with dashes into CallbackNo and also override the sender TEL
        /// columns on the cover.
        /// </summary>
        private Melralia.Fuzzy.Windows.UI.UIElements.SydaZaTextEditor txtReceiverTel1;
        private Melralia.Fuzzy.Windows.UI.UIElements.SydaZaLabel sydaZaLabel4;
        private Melralia.Fuzzy.Windows.UI.UIElements.SydaZaTextEditor txtReceiverTel2;
        private Melralia.Fuzzy.Windows.UI.UIElements.SydaZaLabel sydaZaLabel14;
        private Melralia.Fuzzy.Windows.UI.UIElements.SydaZaTextEditor txtReceiverTel3;
        /// <summary>
        /// SMS body. Its byte length under Encoding.Default drives the 90-byte SMS versus 2000-byte
        /// LMS display and the key blocking in txtSMS_KeyPressEdit.
        /// </summary>
        private Melralia.Fuzzy.Windows.UI.UIElements.SydaZaEditedText txtSMS;
        private Melralia.Fuzzy.Windows.UI.UIElements.SydaZaButton btnClear;
        private Melralia.Fuzzy.Windows.UI.UIElements.SydaZaLabel lblBytes;
        private Melralia.Fuzzy.Windows.UI.UIElements.SydaZaButton btnSenderList;
        private Melralia.Fuzzy.Windows.UI.UIElements.SydaZaButton btnReSearch;
        private Melralia.Fuzzy.Windows.UI.UIElements.SydaZaButton btnSMSAuth;
        private Melralia.Fuzzy.Windows.UI.UIElements.SydaZaButton sydaZaButton3;
        private Melralia.Fuzzy.Windows.UI.UIElements.SydaZaRadioButton chkHeaderUse;
        private Melralia.Fuzzy.Windows.UI.UIElements.SydaZaLabel sydaZaLabel6;
        private Melralia.Fuzzy.Windows.UI.UIElements.SydaZaRadioButton chkHeaderNotUse;
        private Melralia.Fuzzy.Windows.UI.UIElements.SydaZaLabel lblLMS;
        private Melralia.Fuzzy.Windows.UI.UIElements.SydaZaLabel lblLMS1;
        private Melralia.Fuzzy.Windows.UI.UIElements.SydaZaButton btnFaxCover;
        private Melralia.Fuzzy.Windows.UI.UIElements.SydaZaRadioButton rdFaxCoverNotUse;
        private Melralia.Fuzzy.Windows.UI.UIElements.SydaZaLabel sydaZaLabel11;
        private Melralia.Fuzzy.Windows.UI.UIElements.SydaZaRadioButton rdFaxCoverUse;
        private Melralia.BravoVex.SmartA.ExpansionPack.Forms.MyProgressControl myProgressControl1;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Label lblPage;
        private System.Windows.Forms.Panel pnlSMS;
        /// <summary>
        /// Sender-info grid. Its cells "0:COMP", "0:NAME" and "0:TEL1" to "0:TEL3" feed the cover
        /// data, the page header text and SendName.
        /// </summary>
        private 발신자정보 발신자정보;
        private Melralia.Fuzzy.Windows.UI.CompositeUI.SydaZaTableLayout sydaZaTableLayout1;
        private Melralia.Fuzzy.Windows.UI.UIElements.SydaZaLabel lblFaxPoint;
        private Melralia.Fuzzy.Windows.UI.UIElements.SydaZaLabel sydaZaLabel9;
        private Melralia.Fuzzy.Windows.UI.UIElements.SydaZaLabel sydaZaLabel7;
        private Melralia.Fuzzy.Windows.UI.UIElements.SydaZaLabel lblFaxNumber;
        private Melralia.Fuzzy.Windows.UI.UIElements.SydaZaLabel sydaZaLabel2;
        private Melralia.Fuzzy.Windows.UI.UIElements.SydaZaLabel sydaZaLabel3;
        private System.ComponentModel.IContainer components = null;
        #endregion

        #region Properties

        public IDictionary<string, object> Parameters { get; set; }

        /// <summary>
        /// Company code used for sends and SMS authority unless _세무대리여부 is true, in which case
        /// 세무대리CNO is used instead. Both values also go to 발신자정보.
        /// </summary>
        public string _CNO = "";    // 사용자 회사코드
        public bool _세무대리여부 = false;
        public string 세무대리CNO = "";  // 사용자 회사코드
        public string Mode { get; set; }
        public CompanyType CorpType { get; set; }
        /// <summary>
        /// Shared by every instance of the dialog and passed on to 발신자정보, CallBackCelListDialog and
        /// PaymentMessageBox, so all of them use the session opened in OnLoad.
        /// </summary>
        public static OneShotAPI OneShotAPI { get; set; }
        public Melralia.Windows.Print.Common.PrintController PrintHandle { get; set; }
        public Melralia.Interface.Business.Object.I회사 CompInfo { get; set; }
        public int TotalPageCount { get; set; }
        /// <summary>
        /// Each item's FSInfo carries Pages as a numeric string, FAX_FILE_NM relative to the
        /// BatchFax folder, and the recipient's name and numbers. Cover creation and sending both
        /// rewrite these fields in place.
        /// </summary>
        public ICollection<FDOCPrintPreview> FaxParams { get; set; }
        public ViewMode ViewMode { get; set; }
        /// <summary>
        /// Caller inputs. The keys read are "FaxParams" and "SmsContent" in OnShown, and "SendType"
        /// in OnLoad, where "1" switches to fax-only.
        /// </summary>
        public Dictionary<string, object> RequestInputs { get; set; }

        #endregion

        #region Initializing

        /// <summary>
        /// RequestInputs is created before the form loads so that OnLoad and OnShown can query it
        /// without a null check. ViewMode stays FaxAndSMS unless OnLoad finds SendType "1".
        /// </summary>
        public ReceriverDalogBatch()
		{
            RequestInputs = new Dictionary<string, object>();
            ViewMode = ViewMode.FaxAndSMS;
			InitializeComponent();
		}

        /// <summary>
        /// These session values must be assigned before the form loads, because OnLoad passes the
        /// user ID, 위하고토큰 and 해시키 to OneShotAPI.InitializeSessionInfo.
        /// </summary>
        public string Quamevel_위하고토큰 = string.Empty;
        public string Quamevel_디바이스토큰 = string.Empty;
        public string Quamevel_해시키 = string.Empty;
        public string Quamevel_UserID = string.Empty;
        public bool IsLoginFailure = false;

        #endregion

        #region Event Delegates

        /// <summary>
        /// Runs after OnLoad, so any FaxParams that the test branch in OnLoad added to
        /// RequestInputs are visible here. Assigning txtSMS.Text raises TextChanged, which
        /// refreshes the byte counter. RefreshPage shows 0 pages when no FaxParams were supplied.
        /// </summary>
        protected override void OnShown(EventArgs e)
        {
            if (RequestInputs.ContainsKey("FaxParams"))
                FaxParams = (ICollection<FDOCPrintPreview>)RequestInputs["FaxParams"];

            if (RequestInputs.ContainsKey("SmsContent"))
                txtSMS.Text = RequestInputs["SmsContent"].ToString();

            RefreshPage();

            // 하단 바탕화면에 가상 폼뷰어 생성
            Application.Idle += new EventHandler(Application_Idle);


            base.OnShown(e);


        }

        /// <summary>
        /// Creates the hidden preview viewer on the first idle tick only; on later ticks the null
        /// check skips the work. The cover worker reads this viewer's GetTotalPage as the page
        /// range to export for every cover.
        /// </summary>
        private void Application_Idle(object sender, EventArgs e)
        {
            if (PreviewControl == null)
            {
                PreviewControl = new ViewerForm2(false);
                PreviewControl.ProgressVisible = false;
            }
        }

        /// <summary>
        /// The order of steps matters. OneShotAPI must be set up before RefreshPoint calls it.
        /// 발신자정보 must receive the API and company codes before its Initialize. Test inputs and
        /// SendType are applied last, after LoadConfig.
        /// </summary>
        protected override void OnLoad(EventArgs e)
		{
            
            // OneShotAPI is static and shared by all instances. _CNO and the session are set on
            // every load.
            if (OneShotAPI == null)
            {
                OneShotAPI = new OneShotAPI();
            }
            OneShotAPI._CNO = _CNO;

            // Opens the API session with this dialog's user ID, token and hash key. Because
            // OneShotAPI is static, this replaces the session for every open instance.
            OneShotAPI.InitializeSessionInfo(Quamevel_UserID, Quamevel_위하고토큰, Quamevel_해시키);

            // If no fax number comes back, this shows a stop message and disables both the send
            // and cover buttons before the dialog is shown.
            RefreshPoint();

            base.OnLoad(e);

			// These fields must be in place before Initialize on the next lines, which sets up the
			// control with them.
			발신자정보._OneShotAPI = OneShotAPI;
			발신자정보._cno = _CNO;
			발신자정보._cno_세무대리 = 세무대리CNO;
			발신자정보._세무대리여부 = _세무대리여부;
            발신자정보.Initialize();

            // Test data is copied only when running inside the named test host domain.
            // Dictionary.Add throws if the caller already put the same key in RequestInputs.
            if (TestData != null && System.AppDomain.CurrentDomain.FriendlyName == "iFrameworkTestHost.exe")
            {
                if(TestData.ContainsKey("FaxParams"))
                    RequestInputs.Add("FaxParams", TestData["FaxParams"]);

                if (TestData.ContainsKey("SendType"))
                    RequestInputs.Add("SendType", TestData["SendType"]);
            }
            
			string value = string.Empty;

            LoadConfig();

            if (RequestInputs.ContainsKey("SendType"))
            {
                // SendType "1" means fax only: the SMS panel is hidden, the height shrinks to 295
                // and ViewMode becomes OnlyFax. That mode skips SMS validation and sends FAX_TYPE
                // "1".
                if (RequestInputs["SendType"].ToString() == "1")
                {
                    btnSendFax.Text = "팩스 보내기";
                    pnlSMS.Visible = false;
                    Size = new Size(Size.Width, 295);
                    ViewMode = ViewMode.OnlyFax;
                    Refresh();
                }
            }
        
        }

        /// <summary>
        /// Reads the stored header-display setting. Data1 equal to "true" in any letter case checks
        /// chkHeaderUse, any other non-empty value unchecks it, and an empty value leaves the
        /// designer default (checked). A change raises chkHeader, which enables or disables 발신자정보
        /// to match.
        /// </summary>
        private void LoadConfig()
        {
            DzFormItem chk용지상단발신자표시여부 = DialogConfig.GetFormItem("용지상단발신자표시여부");
            if (!string.IsNullOrEmpty(chk용지상단발신자표시여부.Data1))
            {
                if (chk용지상단발신자표시여부.Data1.ToString().ToLower() == "true")
                    chkHeaderUse.Checked = true;
                else
                    chkHeaderUse.Checked = false;
            }
        }

        private void SaveConfig()
        {
        }

        /// <summary>
        /// Shows the fax number and the point balance for whichever company code applies. Points
        /// are formatted with "#,##0", so 12345 is shown as "12,345". An empty fax number triggers
        /// the sign-up notice and disables sending and cover creation.
        /// </summary>
        private void RefreshPoint()
        {
            if (_세무대리여부)
            {
                lblFaxNumber.Text = OneShotAPI.GetMyFaxNumber(세무대리CNO);
                lblFaxPoint.Text = OneShotAPI.GetFaxPoint(세무대리CNO).ToString("#,##0");
            }
            else
            {
                lblFaxNumber.Text = OneShotAPI.GetMyFaxNumber();
                lblFaxPoint.Text = OneShotAPI.GetFaxPoint().ToString("#,##0");
            }
            if (string.IsNullOrEmpty(lblFaxNumber.Text))
            {
                string message = message_SmartA();

                SydaZaMessageBox.Show(message, "알림", SydaZaMessageBoxButtons.OK, SydaZaMessageBoxIcon.Stop);

                btnSendFax.Enabled = false;
                btnFaxCover.Enabled = false;
            }
        }

        /// <summary>
        /// Read only in OnLoad, and only when the application domain is the test host.
        /// </summary>
        public IDictionary<string, object> TestData { get; set; }

        /// <summary>
        /// Totals the outgoing pages across all items and adds one page per item when the cover
        /// option is checked. For example, items with Pages "3" and "5" and a cover give 3+1+5+1 =
        /// 10. int.Parse throws if any Pages value is not numeric.
        /// </summary>
        private void RefreshPage()
        {
            if (FaxParams == null)
            {
                lblPage.Text = "발신 페이지수 : 0장";
            }
            else
            {
                int totalCount = 0;
                foreach(FDOCPrintPreview p in FaxParams)
                {
                    totalCount += int.Parse(p.FSInfo.Pages) + (rdFaxCoverUse.Checked ? 1 : 0);
                }

                lblPage.Text = string.Format("발신 페이지수 : {0}장", totalCount.ToString("#,##0"));
            }
        }
        #endregion

        #region Button Events
        private void btnCancel_Click(object sender, Melralia.Framework.Windows.Interfaces.DzMouseEventArgs e)
        {
            DialogResult = System.Windows.Forms.DialogResult.Cancel;
            Close();
        }
		#endregion

		#region Methods

		protected override void OnClosed(EventArgs e)
		{
			base.OnClosed(e);
		}

		/// <summary>
		/// In fax+SMS mode focus starts on the first callback box; in fax-only mode the SMS
		/// controls are hidden, so focus goes to the company cell "0:COMP" of the sender grid.
		/// </summary>
		protected override void OnSetInitFocus()
		{
            if (ViewMode == ViewMode.FaxAndSMS)
                txtReceiverTel1.Select();
            else
            {
                발신자정보.Focus();
                발신자정보.Select("0:COMP");
            }
			base.OnSetInitFocus();
        }

		/// <summary>
		/// Escape closes the dialog with Cancel, whatever control has focus and whether or not
		/// buttons are disabled; the key still reaches the base handler afterwards.
		/// </summary>
		protected override void OnKeyDown(KeyEventArgs e)
		{
			if (e.KeyData == Keys.Escape)
			{
				DialogResult = DialogResult.Cancel;
				Close();
			}

			base.OnKeyDown(e);
        }

        private void btnDirect_Click(object sender, Melralia.Framework.Windows.Interfaces.DzMouseEventArgs e)
        {
            DialogResult = System.Windows.Forms.DialogResult.OK;
            Close();
        }

        /// <summary>
        /// Clearing the text raises TextChanged, which resets the counter to "0/90 Bytes" and hides
        /// the LMS notice.
        /// </summary>
        private void btnClear_Click(object sender, Melralia.Framework.Windows.Interfaces.DzMouseEventArgs e)
        {
            txtSMS.Text = "";
            txtSMS.Focus();
        }
        /// <summary>
        /// Counts bytes rather than characters. Text over 2000 bytes is trimmed by decoding only
        /// its first 2000 bytes. Assigning Text inside this handler raises TextChanged again, and
        /// that nested pass works on the trimmed text. The caret is then moved to the end so typing
        /// continues there.
        /// </summary>
        private void txtSMS_TextChanged(object sender, EventArgs e)
        {
            int size = GetSize();

            if (size > 2000)
            {
                byte[] temp = Encoding.Default.GetBytes(txtSMS.Text);
                txtSMS.Text = Encoding.Default.GetString(temp, 0, 2000);

                txtSMS.Select(txtSMS.Text.Length, txtSMS.Text.Length);
                txtSMS.ScrollToCaret();
                size = 2000;
            }

            // 90바이트 초과시 LMS 전환 QA-67035
            if (size > 90)
            {
                // Above 90 bytes the counter switches to a 2,000-byte limit and the LMS notice
                // appears. Where the default code page stores a Hangul syllable in two bytes, 45
                // syllables make 90 bytes and stay SMS, while 46 make 92 bytes and switch to LMS.
                lblBytes.Text = string.Format("{0}/2,000 Bytes", size.ToString("#,##0"));
                lblLMS.Visible = true;
                lblLMS1.Visible = true;
            }
            else
            {
                lblBytes.Text = string.Format("{0}/90 Bytes", size.ToString("#,##0"));
                lblLMS.Visible = false;
                lblLMS1.Visible = false;
            }
        }

        /// <summary>
        /// Uses the system default ANSI encoding, so the count depends on the machine's code page
        /// rather than on UTF-16 length.
        /// </summary>
        private int GetSize()
        {
            return Encoding.Default.GetByteCount(txtSMS.Text);
        }

        private void btnRegister_Click(object sender, Melralia.Framework.Windows.Interfaces.DzMouseEventArgs e)
        {
        }

        /// <summary>
        /// Once the text reaches 2000 bytes, every key except backspace (character 8) is cancelled.
        /// Text that arrives without a key press, such as SmsContent in OnShown, is capped by
        /// TextChanged instead.
        /// </summary>
        private void txtSMS_KeyPressEdit(object sender, Melralia.Framework.Windows.Interfaces.DzKeyPressEventArgs e)
        {
            if (GetSize() >= 2000)
            {
                if (e.KeyChar == 8)
                { }
                else
                {
                    e.Cancel = true;
                }
            }
        }

        /// <summary>
        /// Matches EventHandler&lt;MyProgressEventArgs&gt; so the worker threads can pass it to
        /// Control.Invoke and run the progress display on the UI thread.
        /// </summary>
        private void InvokeShowMyProgress(object sender, MyProgressEventArgs e)
        {
            ShowMyProgress(e.Text);
        }

        private void InvokeHideMyProgress(object sender, MyProgressEventArgs e)
        {
            HideMyProgress();
        }

        /// <summary>
        /// Centres the overlay with integer division. With a 461x465 form and the 388x64 control, X
        /// = 230 - 194 = 36 and Y = 232 - 32 = 200. DoEvents lets the overlay paint straight away.
        /// Any exception is swallowed so that a progress display failure cannot stop a send.
        /// </summary>
        private void ShowMyProgress(string message)
        {
            try
            {
                myProgressControl1.Text = message;

                int centerX = this.Width / 2 - myProgressControl1.Width / 2;
                int centerY = this.Height / 2 - myProgressControl1.Height / 2;

                myProgressControl1.Location = new Point(centerX, centerY);
                myProgressControl1.Visible = true;
                myProgressControl1.Refresh();
                Application.DoEvents();
            }
            catch { }
        }

        private void HideMyProgress()
        {
            try
            {
                myProgressControl1.Visible = false;
            }
            catch { }
        }
        private void myOne_OwnerDrawCell(object sender, Melralia.Framework.Windows.UI.Containers.OneGrid.SpMelraliaOwnerDrawCellEventArgs e)
        {
        }

		/// <summary>
		/// True only when the global object "Platform" exists and its string form is exactly "2"; a
		/// missing key gives false.
		/// </summary>
		public bool IsAppVirtual
		{
			get
			{
				bool result = false;

				if (FuzzyFramework.GlobalObjects.Exists("Platform"))
				{
					if (FuzzyFramework.GlobalObjects["Platform"].ToString() == "2")
						result = true;
				}
				else
					result = false;

				return result;
			}
		}

        #endregion

        /// <summary>
        /// Opens the SMS sender-number authority page for the company code that applies, the 세무대리
        /// code when that flag is set.
        /// </summary>
        private void btnSMSAuth_Click(object sender, Melralia.Framework.Windows.Interfaces.DzMouseEventArgs e)
        {
			string _corpno = _CNO;

			if (_세무대리여부)
				_corpno = 세무대리CNO;

			OneShotAPI.ShowSMSAuthorityWebPage(_corpno);
        }

        private void lblFaxPoint_DoubleClick(object sender, EventArgs e)
        {
            OneShotAPI.ShowFaxPointChargeWebPage();
        }

        /// <summary>
        /// Queries the fax number and point balance again and redraws both labels.
        /// </summary>
        private void btnReSearch_Click(object sender, Melralia.Framework.Windows.Interfaces.DzMouseEventArgs e)
        {
            RefreshPoint();
        }

        /// <summary>
        /// Keeps the sender grid's enabled state in step with the header option. The grid's values
        /// are read into the page header only while chkHeaderUse is checked.
        /// </summary>
        private void chkHeader(object sender, EventArgs e)
        {
            if(chkHeaderUse.Checked)
                발신자정보.Enabled = true;
            else
                발신자정보.Enabled = false;
        }

        /// <summary>
        /// Cell IDs have the form "row:column". Moving down or right from TEL3 to COMP is blocked,
        /// moving left from COMP to TEL3 or pressing Tab jumps to the SMS box with its text
        /// selected, and every upward move is cancelled.
        /// </summary>
        private void myOneHeader_CellMove(object sender, SpMelraliaCellMoveEventArgs e)
        {
            if (e.OldCellID == null)
                return;

            if (e.NewCellID == null)
                return;

            if ((e.Direction == SpDirectionType.Down || e.Direction == SpDirectionType.Right) && e.OldCellID == "0:TEL3" && e.NewCellID == "0:COMP")
            {
                e.Cancel = true;
            }
            else if (e.Direction == SpDirectionType.Left && e.OldCellID == "0:COMP" && e.NewCellID == "0:TEL3")
            {
                txtSMS.Focus();
                txtSMS.SelectAll();
                e.Cancel = true;
            }
            else if (e.Direction == SpDirectionType.Up)
            {
                e.Cancel = true;
            }
            else if (e.Direction == SpDirectionType.Tab)
            {
                txtSMS.Focus();
                txtSMS.SelectAll();
                e.Cancel = true;
            }
        }
        private FaxCoverInputDialog FaxCoverDialog { get; set; }
        #region Fax Cover Section
        private void ShowInitFaxCoverDialog()
        {
        }

        /// <summary>
        /// Counts comma-separated names as commas plus one: "A,B,C" gives 3, an empty string gives
        /// 1, and a trailing comma in "A," gives 2.
        /// </summary>
        private int GetDocumentCount(string documentName)
        {
            int cnt = 1;

            foreach (char c in documentName.ToCharArray())
            {
                if (c == ',')
                    cnt++;
            }

            return cnt;
        }

        /// <summary>
        /// Builds one cover row per FaxParams item for FaxCoverDialogBatch to edit. FaxParams must
        /// not be null. The sender fax number must split on '-' into at least three parts, and so
        /// must each receiver number returned by GetDividePhoneNumber_public; otherwise indexing
        /// throws.
        /// </summary>
        private DataTable CreateCoverData()
        {
            DataTable Cover = new DataTable("Cover");
            Cover.Columns.Add("NM_RECEIVER", typeof(string));
            Cover.Columns.Add("TEL1_RECEIVER", typeof(string));
            Cover.Columns.Add("TEL2_RECEIVER", typeof(string));
            Cover.Columns.Add("TEL3_RECEIVER", typeof(string));
            Cover.Columns.Add("FAX1_RECEIVER", typeof(string));
            Cover.Columns.Add("FAX2_RECEIVER", typeof(string));
            Cover.Columns.Add("FAX3_RECEIVER", typeof(string));
            Cover.Columns.Add("NM_SENDER", typeof(string));
            Cover.Columns.Add("TEL1_SENDER", typeof(string));
            Cover.Columns.Add("TEL2_SENDER", typeof(string));
            Cover.Columns.Add("TEL3_SENDER", typeof(string));
            Cover.Columns.Add("FAX1_SENDER", typeof(string));
            Cover.Columns.Add("FAX2_SENDER", typeof(string));
            Cover.Columns.Add("FAX3_SENDER", typeof(string));
            Cover.Columns.Add("NO_DOCUMENT", typeof(string));
            Cover.Columns.Add("NM_TITLE", typeof(string));
            Cover.Columns.Add("NM_CONTENT", typeof(string));
            Cover.Columns.Add("MN_TOTALPAGES", typeof(int));
            Cover.Columns["MN_TOTALPAGES"].DefaultValue = 0;
            Cover.Columns.Add("BT_PREVIEW", typeof(string));

            foreach (FDOCPrintPreview item in FaxParams)
            {
                DataRow r = Cover.NewRow();
                r["NM_TITLE"] = "[" + item.FSInfo.DocuName + "] 송부의 건";
                // A comma in DocuName is taken to mean several documents, so the body text states
                // their count as reckoned by GetDocumentCount.
                if (item.FSInfo.DocuName.IndexOf(",") > -1)
                    r["NM_CONTENT"] = string.Format("1. 귀사(기관) 의 무궁한 발전을 기원합니다.\r\n2. [{0}] 총 {1}종을 송부하오니 확인 바랍니다.", item.FSInfo.DocuName, GetDocumentCount( item.FSInfo.DocuName ));
                else
                    r["NM_CONTENT"] = string.Format("1. 귀사(기관) 의 무궁한 발전을 기원합니다.\r\n2. [{0}] 을(를) 송부하오니 확인 바랍니다.", item.FSInfo.DocuName);
                r["NO_DOCUMENT"] = "";
                // The total includes the cover page itself, so an item with Pages "4" shows 5 on
                // its cover.
                r["MN_TOTALPAGES"] = int.Parse(item.FSInfo.Pages) + 1;

                // This one array variable is reused in turn for the sender fax, the receiver
                // mobile number and the receiver fax; each split overwrites the previous one.
                string[] devideFaxNumber = null;
                if (_세무대리여부)
                {
                    devideFaxNumber = OneShotAPI.GetMyFaxNumber(세무대리CNO).Split(new char[] { '-' });
                }
                else
                {
                    devideFaxNumber = OneShotAPI.GetMyFaxNumber().Split(new char[] { '-' });
                }

                r["FAX1_SENDER"] = devideFaxNumber[0].Replace("-", "");
                r["FAX2_SENDER"] = devideFaxNumber[1].Replace("-", "");
                r["FAX3_SENDER"] = devideFaxNumber[2].Replace("-", "");
                // The sender name takes the grid company first, then the item's ComName, then
                // appends the grid NAME in parentheses, as in "COMP (NAME)". If there is no
                // company at all, NAME is used alone.
                if (발신자정보.GetCellValue("0:COMP").IsSafeValue())
                    r["NM_SENDER"] = 발신자정보.GetCellValue("0:COMP");

                if (r["NM_SENDER"].IsSafeValue() == false && item.FSInfo.ComName.IsSafeValue())
                    r["NM_SENDER"] = item.FSInfo.ComName;
                
                if (r["NM_SENDER"].IsSafeValue())
                {
                    if (발신자정보.GetCellValue("0:NAME").IsSafeValue())
                        r["NM_SENDER"] = r["NM_SENDER"] + " (" + 발신자정보.GetCellValue("0:NAME") + ")";
                }
                else
                {
                    if (발신자정보.GetCellValue("0:NAME").IsSafeValue())
                    r["NM_SENDER"] = 발신자정보.GetCellValue("0:NAME");
                }
                
                // These grid phone parts are the defaults; outside fax-only mode any non-empty
                // callback box replaces the matching part.
                r["TEL1_SENDER"] = 발신자정보.GetCellValue("0:TEL1");
                r["TEL2_SENDER"] = 발신자정보.GetCellValue("0:TEL2");
                r["TEL3_SENDER"] = 발신자정보.GetCellValue("0:TEL3");

                // Unless the dialog is fax-only (ViewMode, set from "SendType" on load), the
                // callback number replaces the sender TEL columns.
                if (ViewMode != ViewMode.OnlyFax)
                {
                    if (!string.IsNullOrEmpty(txtReceiverTel1.Text))
                        r["TEL1_SENDER"] = txtReceiverTel1.Text;

                    if (!string.IsNullOrEmpty(txtReceiverTel2.Text))
                        r["TEL2_SENDER"] = txtReceiverTel2.Text;

                    if (!string.IsNullOrEmpty(txtReceiverTel3.Text))
                        r["TEL3_SENDER"] = txtReceiverTel3.Text;
                }
                
                // Receiver mobile columns are filled only outside fax-only mode; in fax-only mode
                // they stay DBNull and the cover's TEL_RECEIVER is built from empty parts.
                if (ViewMode != ViewMode.OnlyFax)
                {
                        devideFaxNumber = OneShotAPI.GetDividePhoneNumber_public(item.FSInfo.MobileNo);

                    r["TEL1_RECEIVER"] = devideFaxNumber[0].Replace("-", "");
                    r["TEL2_RECEIVER"] = devideFaxNumber[1].Replace("-", "");
                    r["TEL3_RECEIVER"] = devideFaxNumber[2].Replace("-", "");
                }

                    devideFaxNumber = OneShotAPI.GetDividePhoneNumber_public(item.FSInfo.FAX_TO);

                r["FAX1_RECEIVER"] = devideFaxNumber[0].Replace("-", "");
                r["FAX2_RECEIVER"] = devideFaxNumber[1].Replace("-", "");
                r["FAX3_RECEIVER"] = devideFaxNumber[2].Replace("-", "");
                // The recipient name is the key the cover worker uses to find this row again, so
                // editing it in the cover dialog unlinks the row from its item.
                r["NM_RECEIVER"] = item.FSInfo.RcptName;
                Cover.Rows.Add(r);
            }

            return Cover;
        }
        /// <summary>
        /// Each click rebuilds the cover rows from the current inputs, so earlier edits are lost
        /// unless the dialog ends with OK. CoverData is assigned before rdFaxCoverUse is checked,
        /// so the CheckedChanged handler only refreshes the page count and does not prompt again.
        /// </summary>
        private void btnFaxCover_Click(object sender, Melralia.Framework.Windows.Interfaces.DzMouseEventArgs e)
        {
            FaxCoverDialogBatch dialog = new FaxCoverDialogBatch();
            dialog.DataSource = CreateCoverData();

            if (DialogResult.OK == dialog.ShowDialog())
            {
                CoverData = dialog.DataSource.Copy();
                rdFaxCoverUse.Checked = true;
                rdFaxCoverNotUse.Checked = false;
                RefreshPage();
            }
        }

        /// <summary>
        /// A null value means no cover has been prepared. SendFax runs the cover worker only when
        /// this is set and the cover option is checked.
        /// </summary>
        private DataTable CoverData { get; set; }
        #endregion

        private void btnSenFaxAndSMS_Click(object sender, Melralia.Framework.Windows.Interfaces.DzMouseEventArgs e)
        {

        }

        private void btnBatchSendFax_Click(object sender, Melralia.Framework.Windows.Interfaces.DzMouseEventArgs e)
        {
            DialogResult = System.Windows.Forms.DialogResult.OK;
            Close();
        }

        /// <summary>
        /// Nothing is sent, and no buttons are disabled, unless validation passes.
        /// </summary>
        private void btnSendFax_Click(object sender, Melralia.Framework.Windows.Interfaces.DzMouseEventArgs e)
        {
            if (!SendFaxValid())
                return;

            SendFax();
        }
        ViewerForm2 PreviewControl { get; set; }
        /// <summary>
        /// Disposed and set to null at the end of every send, so each send creates a new worker and
        /// its handlers are attached exactly once.
        /// </summary>
        private System.ComponentModel.BackgroundWorker SendFaxBw { get; set; }
        /// <summary>
        /// Created once and reused; its handlers are attached only when it is first created, so
        /// repeated sends do not stack them.
        /// </summary>
        private System.ComponentModel.BackgroundWorker CreateFaxCoverBw { get; set; }

        #region SendFax
        /// <summary>
        /// Buttons are disabled first so that no second send starts while a worker runs; each
        /// completion path enables them again. With a cover the chain is cover worker, then
        /// SendFax_Real on success; without one the send starts at once.
        /// </summary>
        private void SendFax()
        {
            SetButtonEnable(false);

            if (rdFaxCoverUse.Checked && CoverData != null)
            {
                if (CreateFaxCoverBw == null)
                {
                    CreateFaxCoverBw = new System.ComponentModel.BackgroundWorker();

                    CreateFaxCoverBw.DoWork += new System.ComponentModel.DoWorkEventHandler(CreateFaxCoverBw_DoWork);
                    CreateFaxCoverBw.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(CreateFaxCoverBw_RunWorkerCompleted);
                }
                CreateFaxCoverBw.RunWorkerAsync();
            }
            else
            {
                SendFax_Real();
            }
        }

        /// <summary>
        /// Attaches the handlers on every call. This relies on SendFaxBw_RunWorkerCompleted
        /// disposing the worker and setting it to null, so that each run gets a new instance.
        /// </summary>
        private void SendFax_Real()
        {
            if (SendFaxBw == null)
                SendFaxBw = new System.ComponentModel.BackgroundWorker();

            SendFaxBw.DoWork += new System.ComponentModel.DoWorkEventHandler(SendFaxBw_DoWork);
            SendFaxBw.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(SendFaxBw_RunWorkerCompleted);
            SendFaxBw.RunWorkerAsync();
        }

        /// <summary>
        /// The cover worker sets its result to the integer 1 or -1, so only 1 goes on to send. On
        /// -1 the buttons are enabled again and LastException, set by the worker, is shown.
        /// </summary>
        private void CreateFaxCoverBw_RunWorkerCompleted(object sender, System.ComponentModel.RunWorkerCompletedEventArgs e)
        {
            InvokeHideMyProgress(this, new MyProgressEventArgs(""));
            if (e.Result.ToString() == "1")
            {
                SendFax_Real();
            }
            else
            {
                SetButtonEnable(true);
                SydaZaMessageBox.Show("다음의 문제로 팩스 표지를 생성하지 못하였습니다.\r\n\r\n" + LastException.ToString(), "오류", SydaZaMessageBoxButtons.OK, SydaZaMessageBoxIcon.Stop);
            }
        }

        /// <summary>
        /// Runs on a worker thread. For each item it renders the SFDC0001.drf template with that
        /// item's cover row, exports it as a TIFF, merges it before the original pages and copies
        /// the result over the original file. It also sets FAX_TITLE and adds one to Pages on the
        /// item. An exception stops the loop, sets the result to -1 and leaves any earlier items
        /// already merged.
        /// </summary>
        private void CreateFaxCoverBw_DoWork(object sender, System.ComponentModel.DoWorkEventArgs e)
        {
            try
            {
                string currentStartupPath = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "print", "kor", "SFDC0001.drf");
                string tempPath = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, @"BatchFax", "CoverTemp");
                foreach (FDOCPrintPreview p in FaxParams)
                {
                    // Progress updates must go through Invoke because the overlay is a UI control
                    // and this code runs off the UI thread.
                    Invoke(new EventHandler<MyProgressEventArgs>(InvokeShowMyProgress), this, new MyProgressEventArgs("[" + p.FSInfo.RcptName + "] 수신처의 팩스 표지를 생성 하고 있습니다."));
                    ViewerForm2 v = new ViewerForm2(false);
                    v.ProgressVisible = false;
                    v.SetScript(currentStartupPath);

                    // Single quotes are doubled for the DataTable filter syntax, so the name A'B
                    // becomes NM_RECEIVER = 'A''B'. Only the first match is used; if there is no
                    // match, indexing [0] throws and the whole cover step fails.
                    DataRow c = CoverData.Select(string.Format("NM_RECEIVER = '{0}'", p.FSInfo.RcptName.Replace("'", "''")))[0];
                    v.SetStringData("NM_TITLE", c["NM_TITLE"].ToString());
                    p.FSInfo.FAX_TITLE = c["NM_TITLE"].ToString();
                    // Pages is changed in place, for example "4" to "5", so the page count passed
                    // on to the send includes the cover.
                    p.FSInfo.Pages = (int.Parse(p.FSInfo.Pages) + 1).ToString();


                    v.SetStringData("NO_DOCUMENT", c["NO_DOCUMENT"].ToString());
                    v.SetStringData("NM_SENDER", c["NM_SENDER"].ToString());
                    v.SetStringData("MN_YEAR", DateTime.Now.Year.ToString());
                    v.SetStringData("MN_MONTH", DateTime.Now.Month.ToString());
                    v.SetStringData("MN_DAY", DateTime.Now.Day.ToString());
                    v.SetStringData("NM_RECEIVER", c["NM_RECEIVER"].ToString());
                    v.SetStringData("MN_TOTALPAGE", c["MN_TOTALPAGES"].ToString());
                    // Each number is rebuilt from its three parts joined by dashes, for example
                    // "02", "123" and "4567" become "02-123-4567", before
                    // CommonMethods.GetCorrectNumber formats it.
                    v.SetStringData("TEL_RECEIVER", CommonMethods.GetCorrectNumber(string.Format("{0}-{1}-{2}", c["TEL1_RECEIVER"].ToString(), c["TEL2_RECEIVER"].ToString(), c["TEL3_RECEIVER"].ToString())));
                    v.SetStringData("FAX_RECEIVER", CommonMethods.GetCorrectNumber(string.Format("{0}-{1}-{2}", c["FAX1_RECEIVER"].ToString(), c["FAX2_RECEIVER"].ToString(), c["FAX3_RECEIVER"].ToString())));
                    v.SetStringData("TEL_SENDER", CommonMethods.GetCorrectNumber(string.Format("{0}-{1}-{2}", c["TEL1_SENDER"].ToString(), c["TEL2_SENDER"].ToString(), c["TEL3_SENDER"].ToString())));
                    v.SetStringData("FAX_SENDER", CommonMethods.GetCorrectNumber(string.Format("{0}-{1}-{2}", c["FAX1_SENDER"].ToString(), c["FAX2_SENDER"].ToString(), c["FAX3_SENDER"].ToString())));
                    v.SetStringData("NM_CONTENTS", c["NM_CONTENT"].ToString());

                    // For FAX_FILE_NM "A1.tif" the original is BatchFax\A1.tif, the cover goes to
                    // BatchFax\CoverTemp\A1_COVER.tif and the merge to BatchFax\CoverTemp\A1.tif.
                    string sourceFile = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, @"BatchFax");
                    string orginalTifPath = Path.Combine(sourceFile, p.FSInfo.FAX_FILE_NM);

                    string coverTifPath = Path.Combine(tempPath, Path.GetFileNameWithoutExtension(orginalTifPath) + "_COVER.tif");
                    string mergedTifPath = Path.Combine(tempPath, Path.GetFileName(orginalTifPath));

                    if (!Directory.Exists(tempPath))
                        Directory.CreateDirectory(tempPath);

                    if (!File.Exists(coverTifPath))
                        File.Delete(coverTifPath);

                    // PreDraw lays out the report before export. The page range comes from the
                    // shared PreviewControl, not from this viewer.
                    v.PreDraw();
                    v.ExportTiffForFax(1, PreviewControl.GetTotalPage(), coverTifPath, false, ViewerForm2.TiffSaveType.Tiff);

                    if (!File.Exists(mergedTifPath))
                        File.Delete(mergedTifPath);

                    // The cover is passed first, so it becomes page one of the merged TIFF.
                    v.TiffMerge(coverTifPath, orginalTifPath, mergedTifPath, true);
                    v.Reset();
                    v.Dispose();
                    v = null;

                    // Overwrites the original so that the send worker, which reads the same
                    // BatchFax path, sends the version with the cover.
                    File.Copy(mergedTifPath, orginalTifPath, true);
                }

                // The temporary folder is removed recursively only after every item has been
                // processed.
                if (Directory.Exists(tempPath))
                    Directory.Delete(tempPath, true);

                e.Result = 1;
            }
            catch (Exception ex)
            {
                LastException = ex;
                e.Result = -1;
            }
        }

        /// <summary>
        /// Written on the worker threads and read on the UI thread by the completion handlers,
        /// which show it for results -1 and "-999".
        /// </summary>
        private System.Exception LastException { get; set; }


        /// <summary>
        /// Runs on the UI thread. The result is the code of the last item sent, because the worker
        /// overwrites e.Result for each item. Every item's TIFF in BatchFax is deleted whatever the
        /// outcome, and each delete's errors are ignored.
        /// </summary>
        private void SendFaxBw_RunWorkerCompleted(object sender, System.ComponentModel.RunWorkerCompletedEventArgs e)
        {
            try
            {
                string sendFaxResult = e.Result.ToString();

                foreach (FDOCPrintPreview p in FaxParams)
                {
                    try
                    {
                        string sourceFile = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, @"BatchFax", p.FSInfo.FAX_FILE_NM);

                        if (File.Exists(sourceFile))
                            File.Delete(sourceFile);
                    }
                    catch { }
                }
                // The result codes handled here are "1" for success, "-999" when the worker threw
                // before any send result, "30" which opens the payment dialog, and anything else, which shows
                // OneShotAPI.LastError. In every case the dialog then closes with OK.
                if (sendFaxResult == "1")
                {
                    SaveConfig();
                    SydaZaMessageBox.Show("팩스 보내기를 완료하였습니다.", "알림", SydaZaMessageBoxButtons.OK, SydaZaMessageBoxIcon.Information);
                    SetButtonEnable(true);
                }
                else if (sendFaxResult == "-999")
                {
                    SydaZaMessageBox.Show("팩스를 보내지 못하였습니다.\r\n\r\n예외 : " + LastException.ToString(), "알림", SydaZaMessageBoxButtons.OK, SydaZaMessageBoxIcon.Warning);
                    SetButtonEnable(true);
                }
                else
                {
                    if (sendFaxResult == "30")
                    {
                        // The payment dialog shares the same API session as this dialog.
                        PaymentMessageBox dlg = new PaymentMessageBox(OneShotAPI);
                        dlg.ShowDialog();
                    }
                    else
                    {
                        SydaZaMessageBox.Show(string.Format("팩스를 보내지 못하였습니다. ({0})", OneShotAPI.LastError), "알림", SydaZaMessageBoxButtons.OK, SydaZaMessageBoxIcon.Warning);
                    }
                    SetButtonEnable(true);
                }
            }
            finally
            {
                // Disposing the worker and setting it to null here is what lets SendFax_Real
                // attach its handlers again on the next send.
                if (SendFaxBw != null)
                {
                    SendFaxBw.Dispose();
                    SendFaxBw = null;
                }
            }

            // Reached only if the block above did not throw. A failure inside it propagates after
            // the finally has run, and the dialog stays open.
            DialogResult = System.Windows.Forms.DialogResult.OK;
            Close();
        }

        /// <summary>
        /// Named after the run's date, with one row per item giving key, result code and message or
        /// exception text, and start and end times. It is replaced on every send.
        /// </summary>
        public DataTable FaxResults { get; set; }

        /// <summary>
        /// Runs on a worker thread. Each item's FSInfo is rewritten for the service: text fields
        /// wrapped in CDATA, the file name reduced to its last part, and header, sender and SMS
        /// fields set by mode. SendFaxForPreview is then called. A failing item is recorded and
        /// skipped, so later items are still tried.
        /// </summary>
        private void SendFaxBw_DoWork(object sender, System.ComponentModel.DoWorkEventArgs e)
        {
            try
            {
                FaxResults = new DataTable(DateTime.Now.ToString("yyyyMMdd"));
                FaxResults.Columns.Add("SmartFaxKey", typeof(string));
                FaxResults.Columns.Add("ResultCode", typeof(string));
                FaxResults.Columns.Add("ResultName", typeof(string));
                FaxResults.Columns.Add("Exception", typeof(string));
                FaxResults.Columns.Add("StartTime", typeof(string));
                FaxResults.Columns.Add("EndTime", typeof(string));

                int totalCount = FaxParams.Count;
                int tempCount = 1;

                foreach (FDOCPrintPreview p in FaxParams)
                {
                    // The counter is incremented after formatting, so three items show [1/3],
                    // [2/3] and [3/3].
                    Invoke(new EventHandler<MyProgressEventArgs>(InvokeShowMyProgress), this, new MyProgressEventArgs(string.Format("[" + p.FSInfo.RcptName + "] 수신처에 팩스를 보내고 있습니다. [{0}/{1}]", tempCount++, totalCount)));

                    DataRow row = FaxResults.NewRow();
                    try
                    {
                        row["StartTime"] = DateTime.Now.ToString("yyyy/MM/dd HH:mm:ss");
                        // The key is the upper-cased file name without ".TIF"; "ab12.tif" gives
                        // "AB12". It is taken before FAX_FILE_NM is reduced to its file name on
                        // the lines below.
                        p.FSInfo.SmartFaxKey = p.FSInfo.FAX_FILE_NM.ToUpper().Replace(".TIF", "");
                        row["SmartFaxKey"] = p.FSInfo.SmartFaxKey;
                        p.FSInfo.FAX_FROM = lblFaxNumber.Text;
                        p.FSInfo.FAX_TO = string.Format("<![CDATA[{0}]]>", p.FSInfo.FAX_TO);
                        p.FSInfo.FAX_FILE_NM = Path.GetFileName(p.FSInfo.FAX_FILE_NM);

                        // Without a cover and with no title, title and DocuName both become the
                        // wrapped DocuName. The StartsWith checks that follow then keep them from
                        // being wrapped twice.
                        if (!rdFaxCoverUse.Checked && string.IsNullOrEmpty(p.FSInfo.FAX_TITLE))
                            p.FSInfo.FAX_TITLE = p.FSInfo.DocuName = string.Format("<![CDATA[{0}]]>", p.FSInfo.DocuName);

                        if (!p.FSInfo.FAX_TITLE.StartsWith("<![CDATA["))
                        {
                            p.FSInfo.FAX_TITLE = string.Format("<![CDATA[{0}]]>", p.FSInfo.FAX_TITLE);
                        }

                        if (!p.FSInfo.DocuName.StartsWith("<![CDATA["))
                        {
                            p.FSInfo.DocuName = string.Format("<![CDATA[{0}]]>", p.FSInfo.DocuName);
                        }
                        p.FSInfo.ComName = string.Format("<![CDATA[{0}]]>", p.FSInfo.ComName);
                        p.FSInfo.RcptName = string.Format("<![CDATA[{0}]]>", p.FSInfo.RcptName);
                        // Set to "N" for every item. When a cover is used, the cover worker has
                        // already merged it into the TIFF.
                        p.FSInfo.FaxCoverUse = "N";
                        p.FSInfo.FaxCoverMemo = "N/A";

                        // ----- Header Section -----
                        if (chkHeaderUse.Checked)
                        {
                            // Builds the page header as "company (name)" followed by five spaces
                            // and the phone parts joined with dashes. When the cover is used, the
                            // name part comes from cover row 0 for every recipient.
                            string SendInfo = string.Empty;
                            if (!string.IsNullOrEmpty(발신자정보.GetCellValue("0:COMP").ToString()))
                                SendInfo += string.Format("송신(담당자) : {0}", 발신자정보.GetCellValue("0:COMP").ToString());

                            if (!string.IsNullOrEmpty(발신자정보.GetCellValue("0:NAME").ToString()))
                            {
                                if (!string.IsNullOrEmpty(SendInfo))
                                    SendInfo += string.Format(" ({0})", 발신자정보.GetCellValue("0:NAME").ToString());
                                else
                                    SendInfo += string.Format("송신(담당자) : {0}", 발신자정보.GetCellValue("0:NAME").ToString());
                            }

                            if (rdFaxCoverUse.Checked)
                                SendInfo = string.Format("송신(담당자) : {0}", CoverData.Rows[0]["NM_SENDER"].ToString());
                            
                            if (!string.IsNullOrEmpty(발신자정보.GetCellValue("0:TEL1").ToString()) || !string.IsNullOrEmpty(발신자정보.GetCellValue("0:TEL2").ToString()) || !string.IsNullOrEmpty(발신자정보.GetCellValue("0:TEL3").ToString()))
                            {
                                if (!string.IsNullOrEmpty(SendInfo))
                                    SendInfo += "     ";
                                SendInfo += string.Format("연락처 : {0}", 발신자정보.GetCellValue("0:TEL1").ToString() + "-" + 발신자정보.GetCellValue("0:TEL2").ToString() + "-" + 발신자정보.GetCellValue("0:TEL3").ToString());
                            }
                                

                            if (!string.IsNullOrEmpty(SendInfo))
                            {
                                p.FSInfo.SendInfo = string.Format("<![CDATA[{0}]]>", SendInfo);
                            }
                        }
                        else
                        {
                            p.FSInfo.SendInfo = "";
                        }
                        // ----- ----- ----- ----   

                        // ----- Sender Section -----       
                        if (ViewMode == ViewMode.OnlyFax)
                        {
                            // FAX_TYPE "1" sends fax only and clears the SMS fields. "2" adds the
                            // dash-joined callback number and the wrapped SMS body, and keeps the
                            // item's own MobileNo.
                            p.FSInfo.FAX_TYPE = "1";
                            p.FSInfo.CallbackNo = "";
                            p.FSInfo.MobileNo = "";
                            p.FSInfo.SendMsg = "";
                        }
                        else
                        {
                            p.FSInfo.FAX_TYPE = "2";
                            p.FSInfo.CallbackNo = string.Format("{0}-{1}-{2}", txtReceiverTel1.Text, txtReceiverTel2.Text, txtReceiverTel3.Text);
                            p.FSInfo.SendMsg = string.Format("<![CDATA[{0}]]>", txtSMS.Text);
                        }
                        // -----      -----      ----- 

                        p.FSInfo.REGIST_IP = string.Format("<![CDATA[{0}]]>", NetworkManager.GetLocalIPv4());

                        // The grid NAME becomes SendName only while the header is shown, and cover
                        // row 0's NM_SENDER replaces it whenever CoverData exists, even if the
                        // cover option is unchecked.
                        if (chkHeaderUse.Checked)
                        {
                            if (!string.IsNullOrEmpty(발신자정보.GetCellValue("0:NAME").ToString()))
                                p.FSInfo.SendName = 발신자정보.GetCellValue("0:NAME").ToString();
                        }

                        if(CoverData != null)
                            p.FSInfo.SendName = CoverData.Rows[0]["NM_SENDER"].ToString();

                        string sourceFile = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, @"BatchFax", p.FSInfo.FAX_FILE_NM);
                        string corpNo = _CNO;
                        if (_세무대리여부)
                            corpNo = 세무대리CNO;

                        // e.Result is overwritten for each item, so the completion handler sees
                        // only the last code, while FaxResults keeps each item's own code and
                        // message.
                        int result = OneShotAPI.SendFaxForPreview(corpNo, sourceFile, p);

                        e.Result = result;
                        row["ResultCode"] = result;
                        row["ResultName"] = OneShotAPI.GetSendFaxForPreviewErrorMessage(result);
                    }
                    catch (Exception ex)
                    {
                        // The row keeps the exception text. "-999" becomes the result only if no
                        // earlier item produced one, and continue still runs the finally block
                        // below, which adds the row.
                        row["Exception"] = ex.ToString();
                        LastException = ex;
                        if (e.Result == null)
                            e.Result = "-999";
                        continue;
                    }
                    finally
                    {
                        row["EndTime"] = DateTime.Now.ToString("yyyy/MM/dd HH:mm:ss");
                        FaxResults.Rows.Add(row);
                    }
                }
            }
            catch (Exception ex)
            {
                // Reached only if building the results table or starting the loop fails.
                LastException = ex;
                e.Result = "-999";
            }
            finally
            {
                // If no send set a result, e.g. FaxParams is empty, the
                // worker reports "1" to the completion handler.
                if (e.Result == null)
                    e.Result = "1";

                // The overlay is hidden through Invoke on every path, including failures.
                Invoke(new EventHandler<MyProgressEventArgs>(InvokeHideMyProgress), this, new MyProgressEventArgs(string.Empty));
            }
        }

        /// <summary>
        /// Enables or disables every action button together, Cancel included, so the dialog cannot
        /// be closed with Cancel while a worker runs.
        /// </summary>
        private void SetButtonEnable(bool enable)
        {
            btnFaxCover.Enabled = enable;
            btnSendFax.Enabled = enable;
            btnCancel.Enabled = enable;
            btnReSearch.Enabled = enable;
            btnSMSAuth.Enabled = enable;
            btnClear.Enabled = enable;
            btnReSearch.Enabled = enable;
        }
        #endregion

        #region SendFaxValid
        /// <summary>
        /// A fax number is always required. In fax+SMS mode all three callback parts must be
        /// filled, and every item needs a MobileNo of at least 10 characters, counting dashes:
        /// "02-123-4567" (11) passes and "021234567" (9) fails. FaxParams must not be null in that
        /// mode.
        /// </summary>
        private bool SendFaxValid()
        {
            if (string.IsNullOrEmpty(lblFaxNumber.Text))
            {
                string message = message_SmartA();

                SydaZaMessageBox.Show(message, "알림", SydaZaMessageBoxButtons.OK, SydaZaMessageBoxIcon.Stop);
                
                return false;
			}
            else
            {
                if (ViewMode == ViewMode.FaxAndSMS)
                {
                    if (string.IsNullOrEmpty(txtReceiverTel1.Text))
                    {
                        txtReceiverTel1.Focus();
                        SydaZaMessageBox.Show("문자보내기 > 보내는 사람 전화번호(1) 를 입력하시기 바랍니다.", "알림", SydaZaMessageBoxButtons.OK, SydaZaMessageBoxIcon.Warning);
                        return false;
                    }

                    if (string.IsNullOrEmpty(txtReceiverTel2.Text))
                    {
                        txtReceiverTel2.Focus();
                        SydaZaMessageBox.Show("문자보내기 > 보내는 사람 전화번호(2) 를 입력하시기 바랍니다.", "알림", SydaZaMessageBoxButtons.OK, SydaZaMessageBoxIcon.Warning);
                        return false;
                    }

                    if (string.IsNullOrEmpty(txtReceiverTel3.Text))
                    {
                        txtReceiverTel3.Focus();
                        SydaZaMessageBox.Show("문자보내기 > 보내는 사람 전화번호(3) 를 입력하시기 바랍니다.", "알림", SydaZaMessageBoxButtons.OK, SydaZaMessageBoxIcon.Warning);
                        return false;
                    }

                    foreach (FDOCPrintPreview p in FaxParams)
                    {
                        if (string.IsNullOrEmpty(p.FSInfo.MobileNo))
                        {
                            SydaZaMessageBox.Show("일괄 팩스 전송 요청 중 문자를 수신할 전화번호가 없습니다.", "알림", SydaZaMessageBoxButtons.OK, SydaZaMessageBoxIcon.Warning);
                            return false;
                        }

                        if (p.FSInfo.MobileNo.Length < 10)
                        {
                            SydaZaMessageBox.Show("일괄 팩스 전송 요청 중 문자를 수신할 전화번호가 짧습니다. 최소 10자리.", "알림", SydaZaMessageBoxButtons.OK, SydaZaMessageBoxIcon.Warning);
                            return false;
                        }
                    }
                }
                                
                return true;
            }
        }
        #endregion

        /// <summary>
        /// Runs when rdFaxCoverUse is checked or unchecked. It detaches itself while it sets the
        /// radio states, so those changes do not call it again, and it reattaches at the end.
        /// Checking with no cover data offers to create one now, and declining or cancelling
        /// restores "not included". Unchecking keeps any CoverData, so checking again later does
        /// not prompt.
        /// </summary>
        private void rdFaxCover_CheckedChanged(object sender, EventArgs e)
        {
            rdFaxCoverUse.CheckedChanged -= rdFaxCover_CheckedChanged;
            if (rdFaxCoverUse.Checked)
            {
                if (CoverData == null)
                {
                    if (DialogResult.Yes == SydaZaMessageBox.Show("작성된 팩스 표지가 없습니다.\r\n\r\n지금 작성하시겠습니까 ?", "질의", SydaZaMessageBoxButtons.YesNo, SydaZaMessageBoxIcon.Question))
                    {
                        FaxCoverDialogBatch dialog = new FaxCoverDialogBatch();
                        dialog.DataSource = CreateCoverData();

                        if (DialogResult.OK == dialog.ShowDialog())
                        {
                            CoverData = dialog.DataSource.Copy();
                            rdFaxCoverUse.Checked = true;
                            rdFaxCoverNotUse.Checked = false;
                            RefreshPage();
                        }
                        else
                        {
                            rdFaxCoverUse.Checked = false;
                            rdFaxCoverNotUse.Checked = true;
                            CoverData = null;
                        }
                    }
                    else
                    {
                        rdFaxCoverUse.Checked = false;
                        rdFaxCoverNotUse.Checked = true;
                        CoverData = null;
                    }
                }
            }
            else
                rdFaxCoverNotUse.Checked = true;

            RefreshPage();
            rdFaxCoverUse.CheckedChanged += rdFaxCover_CheckedChanged;
        }

        /// <summary>
        /// The only code that fills the read-only callback boxes, from columns CEL_DAM1 to CEL_DAM3
        /// of the chosen row. Focus then moves to the SMS body with its text selected.
        /// </summary>
        private void ShowCallBackCelListDialog()
        {
            CallBackCelListDialog dlg = new CallBackCelListDialog();
            dlg.OneShotAPI = OneShotAPI;
            if (DialogResult.OK == dlg.ShowDialog())
            {
                DataRow result = dlg.Result;
                if (result != null)
                {
                    txtReceiverTel1.Text = result["CEL_DAM1"].ToString();
                    txtReceiverTel2.Text = result["CEL_DAM2"].ToString();
                    txtReceiverTel3.Text = result["CEL_DAM3"].ToString();
                    
                    txtSMS.Focus();
                    txtSMS.SelectAll();
                }
            }
        }
        private void sydaZaContainer1_CodeHelp(object sender, Melralia.Fuzzy.Windows.Interface.DzCodeHelpEventArgs e)
        {
            ShowCallBackCelListDialog();
        }

        /// <summary>
        /// Returns the notice shown by RefreshPoint and SendFaxValid when the service returns no
        /// fax number.
        /// </summary>
        private string message_SmartA()
        {
            string message = "";

            message = "■ QUAMEVEL 회원가입후 팩스번호를 발급받아 사용하시기 바랍니다. \r\n" +
                      "   (※ QUAMEVEL 연결상태 확인후 사용 요망)";
            return message;
        }
    }
}
