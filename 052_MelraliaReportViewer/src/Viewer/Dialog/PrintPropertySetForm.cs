/*
 * Lets the user change print settings for a report in a ViewerForm2 and pushes each change to that
 * viewer as it happens, mostly followed by PageRefresh so the preview redraws. Choices are also
 * recorded in _printSetInfo, which the orientation, approval and register handlers hand to the
 * viewer whole through SetPrintSetForm. Each time the form becomes visible, InitializeForm reloads
 * the page range, scale, paper list and the enabled state of the header and footer inputs. The
 * IsUse* setters let the caller switch off parts of the dialog before it is shown. Handlers and
 * InitializeForm all go through _viewer, so the form is meant to be built with the ViewerForm2
 * constructor.
 */
using Melralia.ReportViewer.UI;
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing.Printing;
using System.Windows.Forms;

namespace Melralia.ReportViewer.Viewer.Dialog
{
    public partial class PrintPropertySetForm : RDForm
    {
        /// <summary>
        /// Viewer whose preview, PrintDocument and report script every handler changes.
        /// </summary>
        private ViewerForm2 _viewer;
        /// <summary>
        /// Collected settings for orientation, header and footer text and alignment, date, page
        /// number and approval box, sent to the viewer by SetPrintSetForm.
        /// </summary>
        private PrintSetFormInfo _printSetInfo;
        /// <summary>
        /// Follows checkMoneyItailc and is passed as the italic argument of every SetFontStyle call
        /// made by SetFont.
        /// </summary>
        private bool _fontItalic;

        /// <summary>
        /// Title and content face names chosen by the two font radio groups. The designer checks
        /// each group's default button before attaching its handler, so a field stays empty until
        /// the user changes a choice in that group.
        /// </summary>
        private string _titleFont = "";
        private string _contentFont = "";

        /// <summary>
        /// Write-only switch: false disables the scale box, while true does nothing, so once a
        /// control is disabled a later true does not enable it again. The other IsUse* setters
        /// follow the same one-way pattern.
        /// </summary>
        public bool IsUsePrintScale
        {
            set
            {
                if (!value)
                {
                    this.numericUpDown_Scape.Enabled = false;
                }
            }
        }

        public bool IsUseApprovalBox
        {
            set
            {
                if (!value)
                {
                    // Both the register button and the print/not-print panel go off, so neither
                    // approval text nor its display can be changed.
                    this.button_register.Enabled = false;
                    this.panel2.Enabled = false;
                }
            }
        }

        public bool IsUseApprovalLocation
        {
            set
            {
                if (!value)
                {
                    this.panel3.Enabled = false;
                }
            }
        }

        public bool IsUseFontChange
        {
            set
            {
                if (!value)
                {
                    // Disables the title font group and the content font group together.
                    this.panel1.Enabled = false;
                    this.panel12.Enabled = false;
                }
            }
        }

        public bool IsUseFontAutoFit
        {
            set
            {
                if (!value)
                {
                    this.checkAutoFontSize.Enabled = false;
                }
            }
        }

        public bool IsUseMoneyItalic
        {
            set
            {
                if (!value)
                {
                    this.checkMoneyItailc.Enabled = false;
                }
            }
        }

        public bool IsUseSelectPaper
        {
            set
            {
                if (!value)
                {
                    this.comboBox_PaperSel.Enabled = false;
                }
            }
        }

        public bool IsUsePaperLandscape
        {
            set
            {
                if (!value)
                {
                    // Both orientation buttons are disabled, leaving the current orientation
                    // fixed.
                    this.radioButton_PaperVer.Enabled = false;
                    this.radioButton_PaperHor.Enabled = false;
                }
            }
        }

        public bool IsUsePrintDate
        {
            set
            {
                if (!value)
                {
                    this.panel15.Enabled = false;
                }
            }
        }

        public bool IsUsePageCount
        {
            set
            {
                if (!value)
                {
                    this.panel14.Enabled = false;
                }
            }
        }

        public bool IsUseHeaderTitle
        {
            set
            {
                if (!value)
                {
                    this.checkBox_HeadText.Enabled = false;
                }
            }
        }

        public bool IsUseTailTitle
        {
            set
            {
                if (!value)
                {
                    this.checkBox_TailText.Enabled = false;
                }
            }
        }

        /// <summary>
        /// Starts the approval info with an empty string list and makes the head and tail text
        /// empty both in the text boxes and in _printSetInfo, so the two agree before any handler
        /// runs.
        /// </summary>
        public PrintPropertySetForm()
        {
            InitializeComponent();
            this._printSetInfo.Approvalinfo.StringList = new List<string>();
            this.textBox_HeadText.Text = "";
            this.textBox_TailText.Text = "";
            this._printSetInfo.HeadText = "";
            this._printSetInfo.TailText = "";
        }

        /// <summary>
        /// Runs the parameterless constructor first, then binds the viewer and refreshes its pages
        /// once.
        /// </summary>
        public PrintPropertySetForm(ViewerForm2 viewer)
            : this()
        {
            this._viewer = viewer;
            this._viewer.PageRefresh();
        }

        /// <summary>
        /// Runs on every show, so values read from the viewer, such as the total page count and the
        /// printer's paper list, are current each time.
        /// </summary>
        private void InitializeForm()
        {
            // The printable range becomes 1 to the viewer's current total page count, for example
            // 1..12 for a twelve-page report.
            this._viewer.PrintDocument.PrinterSettings.MinimumPage = 1;
            this._viewer.PrintDocument.PrinterSettings.MaximumPage = this._viewer.GetTotalPage();

            // A scale of 0 is replaced by 100; setting Value raises ValueChanged, which sends a
            // factor of 1.0 to the viewer.
            if (numericUpDown_Scape.Value == 0)
                numericUpDown_Scape.Value = 100;

            // Cleared before refilling so that showing the form again does not duplicate paper
            // names.
            comboBox_PaperSel.Items.Clear();

            foreach (PaperSize p in this._viewer.PrintDocument.PrinterSettings.PaperSizes)
            {
                this.comboBox_PaperSel.Items.Add(p.PaperName);
            }

            // Selects the printer's default paper by name, which raises SelectedValueChanged and
            // applies that paper to the viewer's document.
            comboBox_PaperSel.SelectedItem = this._viewer.PrintDocument.PrinterSettings.DefaultPageSettings.PaperSize.PaperName;

            // The checkbox handlers only run when the state changes, so this brings the header and
            // footer inputs in line with the checkboxes on every show.
            if (this.checkBox_HeadText.Checked)
            {
                this.comboBox_HeadText.Enabled = true;
                this.textBox_HeadText.Enabled = true;
            }
            else
            {
                this.comboBox_HeadText.Enabled = false;
                this.textBox_HeadText.Enabled = false;
            }

            if (this.checkBox_TailText.Checked)
            {
                this.comboBox_TailText.Enabled = true;
                this.textBox_TailText.Enabled = true;
            }
            else
            {
                this.comboBox_TailText.Enabled = false;
                this.textBox_TailText.Enabled = false;
            }
        }

        private void PrintPropertySetForm_FormClosing(object sender, FormClosingEventArgs e)
        {
        }

        private void PrintPropertySetForm_VisibleChanged(object sender, EventArgs e)
        {
            // Only the transition to visible reloads settings; hiding the form does nothing here.
            if ((sender as Form).Visible) InitializeForm();
        }

        private void button_cancel_Click(object sender, EventArgs e)
        {
            // Hides rather than closes, so the instance keeps its control values and the next show
            // runs InitializeForm again.
            this.Hide();
        }

        /// <summary>
        /// Maps a combo index to an alignment: 0 gives Left, 1 Center, 2 Right. Any other value,
        /// including -1 when nothing is selected, gives Center.
        /// </summary>
        private HorizontalAlignment GetHorizontalAlinement(int index)
        {
            switch (index)
            {
                case 0: return HorizontalAlignment.Left; 
                case 1: return HorizontalAlignment.Center; 
                case 2: return HorizontalAlignment.Right; 
                default: return HorizontalAlignment.Center;
            }
        }

        /// <summary>
        /// Enables the header inputs to match the checkbox and records the flag, then sends the
        /// flag, current alignment and current text to the viewer together.
        /// </summary>
        private void checkBox_HeadText_CheckedChanged(object sender, EventArgs e)
        {
            if ((sender as CheckBox).Checked)
            {
                this.comboBox_HeadText.Enabled = true;
                this.textBox_HeadText.Enabled = true;
                _printSetInfo.IsHeadText = true;
            }
            else
            {
                this.comboBox_HeadText.Enabled = false;
                this.textBox_HeadText.Enabled = false;
                _printSetInfo.IsHeadText = false;
            }

            this._viewer.SetHeader(this.checkBox_HeadText.Checked, GetHorizontalAlinement(comboBox_HeadText.SelectedIndex),textBox_HeadText.Text);
            this._viewer.PageRefresh();
        }

        /// <summary>
        /// Same steps as the header checkbox, applied to the footer inputs and SetFooter.
        /// </summary>
        private void checkBox_TailText_CheckedChanged(object sender, EventArgs e)
        {
            if ((sender as CheckBox).Checked)
            {
                this.comboBox_TailText.Enabled = true;
                this.textBox_TailText.Enabled = true;
                _printSetInfo.IsTailText = true;
            }
            else
            {
                this.comboBox_TailText.Enabled = false;
                this.textBox_TailText.Enabled = false;
                _printSetInfo.IsTailText = false;
            }

            this._viewer.SetFooter(this.checkBox_TailText.Checked, GetHorizontalAlinement(comboBox_TailText.SelectedIndex),textBox_TailText.Text);
            this._viewer.PageRefresh();
        }

        private void numericUpDown_Scape_ValueChanged(object sender, EventArgs e)
        {
            // Percent to factor: a value of 150 becomes 1.5f, 75 becomes 0.75f.
            float scalestep = Convert.ToSingle((sender as NumericUpDown).Value) / 100;
            this._viewer.SetComponentScale(scalestep);
        }

        private void radioButton_PrintAll_CheckedChanged(object sender, EventArgs e)
        {
            if ((sender as RadioButton).Checked)
            {
                this._viewer.PrintDocument.PrinterSettings.PrintRange = PrintRange.AllPages;
            }
        }

        /// <summary>
        /// Finds the printer paper whose name equals the selected item and assigns it to the
        /// document's default page settings; if names repeat, the last match is the one kept.
        /// </summary>
        private void comboBox_PaperSel_SelectedValueChanged(object sender, EventArgs e)
        {
            foreach (System.Drawing.Printing.PaperSize p in this._viewer.PrintDocument.PrinterSettings.PaperSizes)
            {
                if (p.PaperName.Equals((sender as ComboBox).SelectedItem.ToString()))
                {
                    this._viewer.PrintDocument.DefaultPageSettings.PaperSize = p;
                }
            }

            this._viewer.PageRefresh();
        }

        /// <summary>
        /// Acts only for the newly checked button, so moving between the two orientation buttons
        /// sends the settings once.
        /// </summary>
        private void radioButton_PaperVer_CheckedChanged(object sender, EventArgs e)
        {
            if ((sender as RadioButton).Checked)
            {
                _printSetInfo.IsHorizontal = false;
                // Orientation is not applied separately; the whole _printSetInfo is resent to the
                // viewer.
                this._viewer.SetPrintSetForm(this._printSetInfo);
            }
        }

        private void radioButton_PaperHor_CheckedChanged(object sender, EventArgs e)
        {
            if ((sender as RadioButton).Checked)
            {
                _printSetInfo.IsHorizontal = true;
                this._viewer.SetPrintSetForm(this._printSetInfo);
            }
        }

        /// <summary>
        /// Switching the date choice raises this handler and the No handler, one for the button
        /// being unchecked and one for the button being checked. Both reach the same final state
        /// and both refresh.
        /// </summary>
        private void radioButton_PrintDateYes_CheckedChanged(object sender, EventArgs e)
        {
            if ((sender as RadioButton).Checked)
            {
                this._viewer.SetShowDateTime(true);
                this._printSetInfo.IsPrintDate = true;
            }
            else
            {
                this._viewer.SetShowDateTime(false);
                this._printSetInfo.IsPrintDate = false;
            }

            this._viewer.PageRefresh();
        }

        private void radioButton_PrintDateNo_CheckedChanged(object sender, EventArgs e)
        {
            if ((sender as RadioButton).Checked)
            {
                this._viewer.SetShowDateTime(false);
                this._printSetInfo.IsPrintDate = false;
            }
            else
            {
                this._viewer.SetShowDateTime(true);
                this._printSetInfo.IsPrintDate = true;
            }

            this._viewer.PageRefresh();
        }

        private void radioButton_PrintCountYes_CheckedChanged(object sender, EventArgs e)
        {
            if ((sender as RadioButton).Checked)
            {
                this._viewer.SetShowPageNumber(true);
                this._printSetInfo.IsPageNum = true;
            }
            else
            {
                this._viewer.SetShowPageNumber(false);
                this._printSetInfo.IsPageNum = false;
            }

            this._viewer.PageRefresh();
        }

        /// <summary>
        /// Decides from radioButton_PrintCountYes rather than from sender and does not refresh; the
        /// Yes handler, which fires on the same switch, does refresh.
        /// </summary>
        private void radioButton_PrintCountNo_CheckedChanged(object sender, EventArgs e)
        {
            if (this.radioButton_PrintCountYes.Checked)
            {
                this._viewer.SetShowPageNumber(true);
                _printSetInfo.IsPageNum = true;
            }
            else
            {
                this._viewer.SetShowPageNumber(false);
                _printSetInfo.IsPageNum = false;
            }
        }

        /// <summary>
        /// The checkbox state is passed through, so header text typed while the header is off is
        /// still sent to the viewer and stored, ready for when it is turned on.
        /// </summary>
        private void textBox_HeadText_TextChanged(object sender, EventArgs e)
        {
            if (this.checkBox_HeadText.Checked)
            {
                this._viewer.SetHeader(true, GetHorizontalAlinement(comboBox_HeadText.SelectedIndex), textBox_HeadText.Text);
            }
            else
            {
                this._viewer.SetHeader(false, GetHorizontalAlinement(comboBox_HeadText.SelectedIndex), textBox_HeadText.Text);
            }

            this._printSetInfo.HeadText = textBox_HeadText.Text;
            this._viewer.PageRefresh();
        }

        /// <summary>
        /// Resends the header with the new alignment and records it in HeadAlign; -1 is stored as
        /// Center.
        /// </summary>
        private void comboBox_HeadText_SelectedValueChanged(object sender, EventArgs e)
        {
            if (this.checkBox_HeadText.Checked)
            {
                this._viewer.SetHeader(true, GetHorizontalAlinement(comboBox_HeadText.SelectedIndex), textBox_HeadText.Text);
            }
            else
            {
                this._viewer.SetHeader(false, GetHorizontalAlinement(comboBox_HeadText.SelectedIndex), textBox_HeadText.Text);
            }

            this._printSetInfo.HeadAlign = GetHorizontalAlinement(comboBox_HeadText.SelectedIndex);
            this._viewer.PageRefresh();
        }

        /// <summary>
        /// Footer counterpart of the header alignment handler, recording TailAlign.
        /// </summary>
        private void comboBox_TailText_SelectedValueChanged(object sender, EventArgs e)
        {
            if (this.checkBox_TailText.Checked)
            {
                this._viewer.SetFooter(true, GetHorizontalAlinement(comboBox_TailText.SelectedIndex), textBox_TailText.Text);
            }
            else
            {
                this._viewer.SetFooter(false, GetHorizontalAlinement(comboBox_TailText.SelectedIndex), textBox_TailText.Text);
            }

            this._printSetInfo.TailAlign = GetHorizontalAlinement(comboBox_TailText.SelectedIndex);
            this._viewer.PageRefresh();
        }

        /// <summary>
        /// Footer counterpart of the header text handler, recording TailText.
        /// </summary>
        private void textBox_TailText_TextChanged(object sender, EventArgs e)
        {
            if (this.checkBox_TailText.Checked)
            {
                this._viewer.SetFooter(true, GetHorizontalAlinement(comboBox_TailText.SelectedIndex), textBox_TailText.Text);
            }
            else
            {
                this._viewer.SetFooter(false, GetHorizontalAlinement(comboBox_TailText.SelectedIndex), textBox_TailText.Text);
            }

            this._printSetInfo.TailText = textBox_TailText.Text;
            this._viewer.PageRefresh();
        }

        /// <summary>
        /// The field changes only when this button becomes checked, but SetFont runs on both check
        /// and uncheck. A switch within the group therefore calls SetFont twice, and the call from
        /// the newly checked button carries the new face.
        /// </summary>
        private void radioButton_FontGulim_CheckedChanged(object sender, EventArgs e)
        {
            if ((sender as RadioButton).Checked)
            {
                this._titleFont = "굴림체";
            }

            SetFont();
        }

        private void radioButton_FontBatang_CheckedChanged(object sender, EventArgs e)
        {
            if ((sender as RadioButton).Checked)
            {
                this._titleFont = "바탕체";
            }

            SetFont();
        }

        private void rdRadioButton4_CheckedChanged(object sender, EventArgs e)
        {
            if ((sender as RadioButton).Checked)
            {
                this._titleFont = "돋움체";
            }

            SetFont();
        }

        /// <summary>
        /// The content group follows the same pattern as the title group, writing _contentFont.
        /// </summary>
        private void rdRadioButton2_CheckedChanged(object sender, EventArgs e)
        {
            if ((sender as RadioButton).Checked)
            {
                this._contentFont = "굴림체";
            }

            SetFont();
        }

        private void rdRadioButton3_CheckedChanged(object sender, EventArgs e)
        {
            if ((sender as RadioButton).Checked)
            {
                this._contentFont = "바탕체";
            }

            SetFont();
        }

        private void rdRadioButton1_CheckedChanged(object sender, EventArgs e)
        {
            if ((sender as RadioButton).Checked)
            {
                this._contentFont = "돋움체";
            }

            SetFont();
        }

        /// <summary>
        /// Sends both faces and the italic flag together, so any single font change reapplies the
        /// whole font set.
        /// </summary>
        private void SetFont()
        {
            this._viewer.SetFontStyle(_titleFont, _contentFont, this._fontItalic, true);
        }

        private void button_register_Click(object sender, EventArgs e)
        {
            // Edits the current approval info in a modal dialog; the using block disposes the
            // dialog whatever the result.
            using (RegisterSignForm form = new RegisterSignForm(this._printSetInfo.Approvalinfo))
            {
                if (form.ShowDialog() == DialogResult.OK)
                {
                    // Only an OK result replaces the approval info. The viewer is updated at once
                    // only while approval printing is on; otherwise the new info is simply kept in
                    // _printSetInfo.
                    this._printSetInfo.Approvalinfo = form.ApprovalInfoSign;
                    if (this.radioButton_ApprovalPrint.Checked)
                    {
                        this._viewer.SetPrintSetForm(this._printSetInfo);
                    }
                }
            }
        }

        /// <summary>
        /// radioButton_approvalNotPrint has no handler of its own, so this handler, raised on both
        /// check and uncheck, covers turning approval printing on and off.
        /// </summary>
        private void radioButton_ApprovalPrint_CheckedChanged(object sender, EventArgs e)
        {
            this._printSetInfo.Approvalinfo.IsShowApprovalString = this.radioButton_ApprovalPrint.Checked;
            if (!this._printSetInfo.Approvalinfo.IsShowApprovalString)
            {
                // With no drf path the settings are just resent. With a path, the report is first
                // rebuilt from its script and data before the settings are applied.
                if (string.IsNullOrEmpty(this._viewer.GetDrfFilePath()))
                {
                    this._viewer.SetPrintSetForm(this._printSetInfo);
                }
                else
                {
                    ResetViewerReDraw();
                    this._viewer.SetPrintSetForm(this._printSetInfo);
                }
            }
            else
            {
                this._viewer.SetPrintSetForm(this._printSetInfo);
            }
        }

        /// <summary>
        /// radioButton_approvalUnderTitle has no handler, so this handler's else branch handles
        /// moving the box under the title, mapping it to Center.
        /// </summary>
        private void radioButton_approvalUpTitle_CheckedChanged(object sender, EventArgs e)
        {
            if (this.radioButton_approvalUpTitle.Checked)
            {
                this._printSetInfo.Approvalinfo.BoxPosition = Melralia.ReportDesigner.Components.Environment.ApprovalBoxPositions.Up;
            }
            else
            {
                this._printSetInfo.Approvalinfo.BoxPosition = Melralia.ReportDesigner.Components.Environment.ApprovalBoxPositions.Center;
            }
            this._viewer.SetPrintSetForm(this._printSetInfo);
        }

        private void checkAutoFontSize_CheckedChanged(object sender, EventArgs e)
        {
            // Sends the autofit state and a constant true to the viewer on every change.
            this._viewer.SetAutoFitText(this.checkAutoFontSize.Checked, true);
        }

        private void checkMoneyItailc_CheckedChanged(object sender, EventArgs e)
        {
            // Stores the flag before SetFont so the resend carries the new italic state.
            this._fontItalic = this.checkMoneyItailc.Checked;
            SetFont();
        }

        /// <summary>
        /// Rebuilds the viewer's report in a fixed order: reset, load the script from the drf path,
        /// feed tables and parameters, then run the script last so it runs with all inputs in
        /// place.
        /// </summary>
        private void ResetViewerReDraw()
        {
            this._viewer.Reset();
            this._viewer.SetScript(this._viewer.GetDrfFilePath());

            // Tables are read after Reset and SetScript; each is passed as a DataTable.Copy, a
            // separate table with the same schema and rows.
            DataTableCollection dts = this._viewer.GetDataSetInfo();
            foreach (DataTable dataTable in dts)
            {
                this._viewer.SetRecordset(dataTable.TableName, dataTable.Copy());
            }

            // Each parameter key and value is put back into the viewer with SetStringData.
            IDictionary<string, object> dparams = this._viewer.GetDataParamInfo();

            foreach (KeyValuePair<String, object> kvp in dparams)
            {
                this._viewer.SetStringData(kvp.Key, kvp.Value);
            }

            this._viewer.RunScript();
        }
    }
}
