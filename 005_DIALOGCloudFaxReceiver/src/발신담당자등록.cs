/*
 * Lets the user maintain the fax sender contacts for one company number in a grid, with every read
 * and write going through a OneShotAPI instance. Reload fills the grid with the company's own
 * contact first, under the fixed code "000" and flagged read-only by YN_BLOCKEDIT "1". The stored
 * senders follow it, and OnInitLoadData runs this on first load. When a cell edit finishes,
 * flex_FinishEdit checks the value for that column, then either creates the sender through
 * AddNewDam or sends the whole row to Sender_Update. Rows coded "000" are drawn gray, lose any
 * check mark and refuse edits and deletion. F3, F5 and Esc run the load, delete and close buttons.
 */
using System;
using System.Windows.Forms;
using System.Data;
using System.Drawing;
using System.ComponentModel;


using Melralia.BravoVex.SmartA.ExpansionPack;
using Melralia.BravoVex.SmartA.ExpansionPack.SmartFax;
using Melralia.Fuzzy.Windows.UI.Forms;
using Melralia.Framework.Windows.Interfaces;
using Melralia.Framework.Windows.UI.Containers.FlexGrids;

namespace DIALOG.CloudFaxReceiver
{
    public class 발신담당자등록 : SydaZaDialog
    {
        #region ♧ 디자이너 멤버
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Grid of nine columns set up in OnInitGrid; every handler looks cells up by those column
        /// names.
        /// </summary>
        private Melralia.Framework.Windows.UI.Containers.FlexGrids.SpFlexGrid flex;
        private Melralia.Fuzzy.Windows.UI.UIElements.SydaZaButton btnClose;
        private Melralia.Fuzzy.Windows.UI.UIElements.SydaZaButton btnDelete;
        private Melralia.Fuzzy.Windows.UI.UIElements.SydaZaButton btnLoad;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates the grid, three buttons and two hint labels, puts the buttons into the inherited
        /// panel_비즈니스버튼영역 and wires each Click to its handler below.
        /// </summary>
        private void InitializeComponent()
        {
            this.flex = new Melralia.Framework.Windows.UI.Containers.FlexGrids.SpFlexGrid();
            this.btnClose = new Melralia.Fuzzy.Windows.UI.UIElements.SydaZaButton();
            this.btnDelete = new Melralia.Fuzzy.Windows.UI.UIElements.SydaZaButton();
            this.btnLoad = new Melralia.Fuzzy.Windows.UI.UIElements.SydaZaButton();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.panel_비즈니스버튼영역.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.flex)).BeginInit();
            this.SuspendLayout();
            // 
            // panel_비즈니스버튼영역
            // 
            this.panel_비즈니스버튼영역.Controls.Add(this.btnLoad);
            this.panel_비즈니스버튼영역.Controls.Add(this.btnClose);
            this.panel_비즈니스버튼영역.Controls.Add(this.btnDelete);
            this.panel_비즈니스버튼영역.Location = new System.Drawing.Point(2, 382);
            this.panel_비즈니스버튼영역.Size = new System.Drawing.Size(383, 41);
            // 
            // flex
            // 
            this.flex.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.flex.BackColor = System.Drawing.SystemColors.AppWorkspace;
            this.flex.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.flex.FrameColor = System.Drawing.Color.FromArgb(153, 153, 153);
            this.flex.GuideKey = null;
            this.flex.HScrollVisiable = true;
            this.flex.Location = new System.Drawing.Point(16, 44);
            this.flex.Name = "flex";
            this.flex.ScrollTipFormat = "{0} / {1}";
            this.flex.Size = new System.Drawing.Size(355, 289);
            this.flex.TabIndex = 38;
            this.flex.TabStop = false;
            this.flex.VScrollVisiable = true;
            // 
            // btnClose
            // 
            this.btnClose.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnClose.BackColor = System.Drawing.Color.Transparent;
            this.btnClose.Focusable = false;
            this.btnClose.ForeColor = System.Drawing.Color.Black;
            this.btnClose.GuideKey = null;
            this.btnClose.Location = new System.Drawing.Point(291, 9);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(78, 22);
            this.btnClose.TabIndex = 20;
            this.btnClose.Text = "닫기 (ESC)";
            this.btnClose.TextKey = "";
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new Melralia.Framework.Windows.Interfaces.DzMouseEventHandler(this.btnClose_Click);
            // 
            // btnDelete
            // 
            this.btnDelete.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnDelete.BackColor = System.Drawing.Color.Transparent;
            this.btnDelete.Focusable = false;
            this.btnDelete.ForeColor = System.Drawing.Color.Black;
            this.btnDelete.GuideKey = null;
            this.btnDelete.Location = new System.Drawing.Point(205, 9);
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.Size = new System.Drawing.Size(83, 22);
            this.btnDelete.TabIndex = 19;
            this.btnDelete.Text = "삭제 (F5)";
            this.btnDelete.TextKey = "";
            this.btnDelete.UseVisualStyleBackColor = true;
            this.btnDelete.Click += new Melralia.Framework.Windows.Interfaces.DzMouseEventHandler(this.btnDelete_Click);
            // 
            // btnLoad
            // 
            this.btnLoad.BackColor = System.Drawing.Color.Transparent;
            this.btnLoad.Focusable = false;
            this.btnLoad.ForeColor = System.Drawing.Color.Black;
            this.btnLoad.GuideKey = null;
            this.btnLoad.Location = new System.Drawing.Point(14, 9);
            this.btnLoad.Name = "btnLoad";
            this.btnLoad.Size = new System.Drawing.Size(185, 22);
            this.btnLoad.TabIndex = 21;
            this.btnLoad.Text = "수임처 담당자 불러오기 (F3)";
            this.btnLoad.TextKey = "";
            this.btnLoad.UseVisualStyleBackColor = true;
            this.btnLoad.Click += new Melralia.Framework.Windows.Interfaces.DzMouseEventHandler(this.btnLoad_Click);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(13, 341);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(345, 12);
            this.label1.TabIndex = 39;
            this.label1.Text = "1. 코드 000 은 [회사등록] 의 [회사담당자] 가 자동반영됩니다.";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(13, 359);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(308, 12);
            this.label2.TabIndex = 40;
            this.label2.Text = "2. 추가 담당자 코드는 001~999 사이에서 지정 하십시오.";
            // 
            // 발신담당자등록
            // 
            this.AutoCenterButtons = false;
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(387, 425);
            this.Controls.Add(this.flex);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Name = "발신담당자등록";
            this.Tag = "";
            this.Text = "발(송)신 담당자 등록";
            this.Title = "발(송)신 담당자 등록";
            this.Controls.SetChildIndex(this.panel_비즈니스버튼영역, 0);
            this.Controls.SetChildIndex(this.label1, 0);
            this.Controls.SetChildIndex(this.label2, 0);
            this.Controls.SetChildIndex(this.flex, 0);
            this.panel_비즈니스버튼영역.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.flex)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion

        #region ♧ 멤버 변수 선언
        /// <summary>
        /// Every server query, insert, update and delete in this dialog goes through this instance,
        /// which the constructor sets.
        /// </summary>
        OneShotAPI _OneShotAPI = null;

        /// <summary>
        /// Company number given to the constructor, kept next to the API's own _CNO.
        /// </summary>
        string _cno = "";
        #endregion

        #region ♧ Constructor Method 생성자...
        /// <summary>
        /// 발(송)신 담당자 등록 생성자.
        /// </summary>
        /// <param name="op">팩스 API 객체</param>
        /// <param name="cno">회사번호</param>
        public 발신담당자등록(OneShotAPI op, string cno)
        {
            // Runs first so that flex and the buttons exist before any other member touches them.
            InitializeComponent();

            // Reuses the caller's API only if it is already bound to this company number. For
            // example, op._CNO "1001" with cno "1002" gets a fresh instance whose _CNO is set to
            // "1002", so every later call acts on cno.
            if(op == null || op._CNO != cno)
            {
                _OneShotAPI = new OneShotAPI();
                _OneShotAPI._CNO = cno;
            }
            else
                _OneShotAPI = op;

            _cno = cno;
        }
        #endregion

        #region ♧ 초기화

        /// <summary>
        /// 그리드 초기화
        /// </summary>
        protected override void OnInitGrid()
        {
            base.OnInitGrid();

            // Light gray style that flex_OwnerDrawCell applies to rows coded "000".
            blockEditStyle = flex.Styles.Add("blockEditStyle");
            blockEditStyle.BackColor = Color.FromArgb(239, 239, 239);

            flex.SetStart(1, 1, 10, 0);
            // Nine headers: "S" for the check column, then the code and name. "연락처" appears three
            // times, one per phone part STR_3 to STR_5, and the header row merge set below joins
            // them into one caption.
            flex.SetColHeadName(new string[] { "S", "코드", "담당자", "연락처", "연락처", "연락처", "", "", "" });
            // Column 1 "S" is the check column whose checked rows btnDelete_Click removes in bulk.
            flex.SetColStyle(1, true, "Y;N");

            // Columns 2 to 9 are bound to data names. The width-0 columns hold row state:
            // YN_BLOCKEDIT is the lock flag, CODE is the server key passed to update and delete,
            // and ORG_STR_1 is the last accepted code used for duplicate checks.
            flex.SetColStyle(2, "STR_1", 60, true, typeof(string));
            flex.SetColStyle(3, "STR_2", 60, true, typeof(string));
            flex.SetColStyle(4, "STR_3", 50, true, typeof(string));
            flex.SetColStyle(5, "STR_4", 50, true, typeof(string));
            flex.SetColStyle(6, "STR_5", 50, true, typeof(string));
            flex.SetColStyle(7, "YN_BLOCKEDIT", 0, true, typeof(string));
            flex.SetColStyle(8, "CODE", 0, false, typeof(string));
            flex.SetColStyle(9, "ORG_STR_1", 0, false, typeof(string));

            // The code takes at most three digits; flex_FinishEdit left-pads shorter input to
            // three, so "7" becomes "007".
            flex.Cols["STR_1"].TextAlign = C1.Win.C1FlexGrid.TextAlignEnum.CenterCenter;
            flex.Cols["STR_1"].MaxLength = 3;
            flex.Cols["STR_1"].AutoSkip = true;
            flex.Cols["STR_1"].InputAllowChar = new char[] { '0', '1', '2', '3', '4', '5', '6', '7', '8', '9', };

            // Name column takes up to 50 characters and must not be left empty; flex_FinishEdit
            // also cancels an empty name.
            flex.Cols["STR_2"].TextAlign = C1.Win.C1FlexGrid.TextAlignEnum.LeftCenter;
            flex.Cols["STR_2"].MaxLength = 50;
            flex.Cols["STR_2"].AutoSkip = true;
            flex.Cols["STR_2"].AutoSize = true;
            flex.Cols["STR_2"].RequireInput = true;
            // Each phone part takes up to four digits; flex_FinishEdit then asks for at least 2, 3
            // and 4 digits for STR_3, STR_4 and STR_5.
            flex.Cols["STR_3"].TextAlign = C1.Win.C1FlexGrid.TextAlignEnum.CenterCenter;
            flex.Cols["STR_3"].MaxLength = 4;
            flex.Cols["STR_3"].AutoSkip = true;
            flex.Cols["STR_3"].InputAllowChar = new char[] { '0', '1', '2', '3', '4', '5', '6', '7', '8', '9', };
            flex.Cols["STR_4"].TextAlign = C1.Win.C1FlexGrid.TextAlignEnum.CenterCenter;
            flex.Cols["STR_4"].MaxLength = 4;
            flex.Cols["STR_4"].AutoSkip = true;
            flex.Cols["STR_4"].InputAllowChar = new char[] { '0', '1', '2', '3', '4', '5', '6', '7', '8', '9', };
            flex.Cols["STR_5"].TextAlign = C1.Win.C1FlexGrid.TextAlignEnum.CenterCenter;
            flex.Cols["STR_5"].MaxLength = 4;
            flex.Cols["STR_5"].AutoSkip = true;
            flex.Cols["STR_5"].InputAllowChar = new char[] { '0', '1', '2', '3', '4', '5', '6', '7', '8', '9', };

            // Spill merging on the header row lets the three equal "연락처" captions show as one
            // heading.
            flex.Rows[0].AllowMerging = true;
            flex.AllowMerging = C1.Win.C1FlexGrid.AllowMergingEnum.Spill;

            // Handlers are attached before SetEnd closes the column setup.
            flex.OwnerDrawCell += new C1.Win.C1FlexGrid.OwnerDrawCellEventHandler(flex_OwnerDrawCell);
            flex.FinishEdit += new SpFinishEditEventHandler(flex_FinishEdit);
            flex.BeforeRowChange += new C1.Win.C1FlexGrid.RangeEventHandler(flex_BeforeRowChange);
            flex.CellMove += new SpCellMoveEventHandler(flex_CellMove);
            flex.KeyDown += new KeyEventHandler(flex_KeyDown);
            flex.ChangedChecked += new SpCheckedChangedEventHandler(flex_ChangedChecked);
            flex.SetEnd();

            // Lets the user append rows; such rows are in the Inserted state, which the key, edit
            // and delete handlers test for.
            flex.AllowAddRow = true;
            flex.EndInit();
        }



        /// <summary>
        /// Clears any check put on a "000" row, so the company contact never reaches
        /// GetCheckedDataRow in btnDelete_Click; row 0 is the header and is skipped.
        /// </summary>
        void flex_ChangedChecked(object sender, SpCheckedChangedEventArgs e)
        {
            if(e.Row>0)
            {
                if(flex.GetData(e.Row, "STR_1").ToString()=="000")
                    flex.SetCellCheck(e.Row, "S", C1.Win.C1FlexGrid.CheckEnum.None);
                
            }
        }
        #endregion

        /// <summary>
        /// F3, F5 and Esc call the button handlers with null arguments, which works because none of
        /// those handlers reads sender or e; every other key goes to the base form.
        /// </summary>
        protected override void OnKeyDown(KeyEventArgs e)
        {
            if (e.KeyCode == Keys.F3)
            {
                btnLoad_Click(null, null);
            }
            else if (e.KeyCode == Keys.F5)
            {
                btnDelete_Click(null, null);
            }
            else if (e.KeyCode == Keys.Escape)
            {
                btnClose_Click(null, null);
            }
            else
                base.OnKeyDown(e);
        }
        /// <summary>
        /// Pressing Enter in the code cell of a new row forces FinishEdit even when nothing was
        /// typed. An empty code then takes the empty-to-empty branch and gets the lowest free code
        /// from GetNewCode. Any exception is swallowed so the key press cannot crash the dialog.
        /// </summary>
        void flex_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                try
                {
                    if (!flex.Focus()) return;
                    if (flex.Cols[flex.Col].Name != "STR_1") return;
                    if (flex.GetDataRowState() == SpRowStateEnum.Inserted)
                        flex.ForceRaiseFinishEditEvent(flex.Row, flex.Cols["STR_1"].Index);
                }
                catch
                { }
            }
        }
        /// <summary>
        /// When a right/down move leaves STR_5 or lands on S, the selection jumps to STR_1 of the
        /// target row and the default move is cancelled, so data entry cycles through code, name
        /// and phone parts and skips the check column.
        /// </summary>
        void flex_CellMove(object sender, SpCellMoveEventArgs e)
        {
            if (e.KeyDirection == SpKeyDirectionEnum.RightDown)
            {
                if (flex.Cols[e.OldRange.c1].Name == "STR_5" || flex.Cols[e.NewRange.c1].Name == "S")
                {
                    flex.Select(e.NewRange.r1, "STR_1", true);
                    e.Cancel = true;

                    return;
                }
            }
        }
        /// <summary>
        /// Rows in state None return early and keep the current layout mode. A row with
        /// YN_BLOCKEDIT "1" switches the grid to HeadOnly mode, and any other row, or the header,
        /// switches it back to HeadBody.
        /// </summary>
        void flex_BeforeRowChange(object sender, C1.Win.C1FlexGrid.RangeEventArgs e)
        {
            if (e.NewRange.r1 > 0)
            {
                if (flex.GetDataRowState(e.NewRange.r1) == SpRowStateEnum.None)
                    return;

                DataRow dr = flex.GetDataRow(e.NewRange.r1);
                if (dr["YN_BLOCKEDIT"].ToString() == "1")
                {
                    flex.SetEnd(SpGridLayoutModeEnum.HeadOnly);
                    return;
                }
            }

            flex.SetEnd(SpGridLayoutModeEnum.HeadBody);
        }

        #region ♧ 그리드 이벤트 사용법
        /// <summary>
        /// 그리드 Finish Edit시점에서 발생
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void flex_FinishEdit(object sender, SpFinishEditEventArgs e)
        {
            DataRow dr = flex.GetDataRow(e.Row);

            string strColName = flex.Cols[e.Col].Name;

            string strArg = string.Empty;
            bool boNew = false;
            bool boExitsed = false;

            // Any edit on a row whose accepted code is "000" is cancelled with a warning, whatever
            // column was changed.
            if (Validator.IsSafeValue(dr["ORG_STR_1"]))
            {
                if (dr["ORG_STR_1"].ToString() == "000")
                {
                    SydaZaMessageBox.Show("000 번 담당자 정보는 수정할 수 없습니다.\r\n\r\n[회사등록] 의 회사담당자 정보를 변경하시면 자동 반영됩니다.",
                        "", Melralia.Fuzzy.Windows.UI.Forms.SydaZaMessageBoxButtons.OK, Melralia.Fuzzy.Windows.UI.Forms.SydaZaMessageBoxIcon.Warning);
                    
                    e.Cancel = true;    
                    
                    return;
                }
            }


            // Old and new code values give four cases. Clearing an existing code is cancelled.
            // Empty to empty takes GetNewCode (boNew). Empty to a value is padded and marked
            // boExitsed. Value to value is just padded, for example "12" becomes "012".
            if (strColName == "STR_1") // 발송자 ID
            {
                string strNewCode = string.Empty;

                if (Validator.IsSafeValue(e.OldData) && !Validator.IsSafeValue(e.NewData))
                {
                    e.Cancel = true;
                    return;
                }
                else if (!Validator.IsSafeValue(e.OldData) && !Validator.IsSafeValue(e.NewData))
                {
                    strNewCode = GetNewCode();
                    boNew = true;
                }
                else if (!Validator.IsSafeValue(e.OldData) && Validator.IsSafeValue(e.NewData))
                {
                    strNewCode = e.NewData.ToString().PadLeft(3, '0');
                    boExitsed = true;
                }
                else
                {
                    strNewCode = e.NewData.ToString().PadLeft(3, '0');
                }

                // Looks for the code among accepted codes (ORG_STR_1); on a hit it selects that
                // row's code cell and cancels the edit.
                int idx = flex.FindRow(strNewCode, "ORG_STR_1");

                if( idx >-1)      // 코드 중복
                {
                    flex.Select(idx, "STR_1");
                    e.Cancel = true;
                    return;
                }

                // "000" is kept for the company contact, so an input of "0" or "00", which pads to
                // "000", is refused too.
                if (strNewCode == "000")
                {
                    e.Cancel = true;
                    return;
                }

                // Writing the code into ORG_STR_1 as well is what makes later duplicate checks see
                // it.
                flex.SetData(e.Row, "STR_1", strNewCode);
                flex.SetData(e.Row, "ORG_STR_1", strNewCode);

                // A brand-new code is not sent to the server yet; the row is created once a name
                // is entered. A changed existing code falls through to Sender_Update.
                if (boNew || boExitsed)
                    return;
            }
            else if (strColName == "STR_2") // 발송자
            {
                if (!Validator.IsSafeValue(e.NewData))
                {
                    e.Cancel = true;
                    return;
                }
                else
                {
                    // On a still-Inserted row that already has a code, the name is stored and the
                    // changes accepted. AddNewDam then creates the sender, and its returned server
                    // key goes into CODE. Returning here skips Sender_Update for that first save.
                    if (Validator.IsSafeValue(dr["STR_1"]))
                    {
                        if (flex.GetDataRowState() == SpRowStateEnum.Inserted)
                        {
                            flex.Rows[flex.Row][flex.Col] = e.NewData.ToString();
                            flex.AcceptChanges();
                            flex.AddDataRow();
                            string strNewDamCode = AddNewDam(flex.Rows[flex.Row]["str_1"].ToString(),
                                                             flex.Rows[flex.Row]["str_2"].ToString());
                            flex.SetData(e.Row, "CODE", strNewDamCode);
                            flex.SetData(e.Row, "ORG_STR_1", dr["STR_1"].ToString());
                            return;
                        }
                    }
                }
            }
            else if(strColName == "STR_3") // 연락처 1
            {
                if (!Validator.IsSafeValue(e.NewData))
                {
                    e.Cancel = true;
                    return;
                }
                else
                {
                    // Phone part 1 needs at least 2 digits, so "02" passes and "2" is cancelled.
                    if (e.NewData.ToString().Length < 2)
                    {
                        e.Cancel = true;
                        return;
                    }
                }
            }
            else if (strColName == "STR_4") // 연락처 2
            {
                if (!Validator.IsSafeValue(e.NewData))
                {
                    e.Cancel = true;
                    return;
                }
                else
                {
                    // Phone part 2 needs at least 3 digits, so "123" passes.
                    if (e.NewData.ToString().Length < 3)
                    {
                        e.Cancel = true;
                        return;
                    }
                }
            }
            else if (strColName == "STR_5") // 연락처 3
            {
                if (!Validator.IsSafeValue(e.NewData))
                {
                    e.Cancel = true;
                    return;
                }
                else
                {
                    // Phone part 3 needs at least 4 digits; with MaxLength 4 this means exactly
                    // four.
                    if (e.NewData.ToString().Length < 4)
                    {
                        e.Cancel = true;
                        return;
                    }
                }
            }

            // Commits the value, then sends the row's five visible fields, keyed by CODE, to the
            // server.
            flex.Rows[flex.Row][flex.Col] = e.NewData.ToString();

            _OneShotAPI.Sender_Update(  flex.Rows[flex.Row]["str_1"].ToString(),
                                        flex.Rows[flex.Row]["str_2"].ToString(), 
                                        flex.Rows[flex.Row]["str_3"].ToString(), 
                                        flex.Rows[flex.Row]["str_4"].ToString(), 
                                        flex.Rows[flex.Row]["str_5"].ToString(), 
                                        flex.Rows[flex.Row]["code"].ToString());
        }
        #endregion


        /// <summary>
        /// Created in OnInitGrid; null until then.
        /// </summary>
        C1.Win.C1FlexGrid.CellStyle blockEditStyle = null;

        /// <summary>
        /// Paints every cell of a "000" row with blockEditStyle; the header row is skipped.
        /// </summary>
        void flex_OwnerDrawCell(object sender, C1.Win.C1FlexGrid.OwnerDrawCellEventArgs e)
        {
            if (e.Row > 0)
            {
                DataRow dr = flex.GetDataRow(e.Row);

                if (dr["STR_1"].ToString() == "000")
                    e.Style = blockEditStyle;
            }
        }

        /// <summary>
        /// 그리드 부분 조회
        /// </summary>
        private void Reload()
        {
            // Two queries: the stored senders, and the company's basic fax data, which supplies
            // the "000" contact.
            DataTable dt = _OneShotAPI.Sender_Select();
            DataTable dt_com = _OneShotAPI.GetFax_Basic(null);

            DataTable dt_temp = new DataTable();
            dt_temp.Columns.Add("S");
            dt_temp.Columns.Add("STR_1");
            dt_temp.Columns.Add("STR_2");
            dt_temp.Columns.Add("STR_3");
            dt_temp.Columns.Add("STR_4");
            dt_temp.Columns.Add("STR_5");
            dt_temp.Columns.Add("YN_BLOCKEDIT");
            dt_temp.Columns.Add("CODE");
            dt_temp.Columns.Add("ORG_STR_1");

            // Each company row becomes a "000" entry with lock flag "1", CODE "-1" and its contact
            // name and three phone parts.
            if(dt_com!=null)
            {
                foreach(DataRow r in dt_com.Rows)
                {
                    DataRow r2 = dt_temp.NewRow();
                    r2["S"] = "";
                    r2["STR_1"] = "000";
                    r2["STR_2"] = r["nm_dtem"].ToString();
                    r2["STR_3"] = r["cel_dtem1"].ToString();
                    r2["STR_4"] = r["cel_dtem2"].ToString();
                    r2["STR_5"] = r["cel_dtem3"].ToString();
                    r2["YN_BLOCKEDIT"] = "1";
                    r2["CODE"] = "-1";
                    r2["ORG_STR_1"] = "000";

                    dt_temp.Rows.Add(r2);
                }
            }
            // Stored senders follow with lock flag "0", their own server key in CODE and ORG_STR_1
            // equal to their code. If both queries return null, the grid is bound to an empty
            // table.
            if (dt != null)
            {
                foreach (DataRow r in dt.Rows)
                {
                    DataRow r2 = dt_temp.NewRow();
                    r2["S"] = "";
                    r2["STR_1"] = r["str_1"].ToString();
                    r2["STR_2"] = r["str_2"].ToString();
                    r2["STR_3"] = r["str_3"].ToString();
                    r2["STR_4"] = r["str_4"].ToString();
                    r2["STR_5"] = r["str_5"].ToString();
                    r2["YN_BLOCKEDIT"] = "0";
                    r2["CODE"] = r["code"].ToString();
                    r2["ORG_STR_1"] = r["str_1"].ToString();

                    dt_temp.Rows.Add(r2);
                }
            }

            flex.SetDataSource(dt_temp, true);

            // Clears the check on the first "000" row after binding.
            int idx = flex.FindRow("000", "STR_1");
            if (idx > -1)
                flex.SetCellCheck(idx, "S", C1.Win.C1FlexGrid.CheckEnum.None);

        }

        /// <summary>
        /// 조회시 프로그램에서 호출
        /// </summary>
        protected override void OnInitLoadData()
        {
            // Fills the grid before the base class finishes its load step.
            Reload();

            base.OnInitLoadData();
        }
        #region ♧ 버튼 이벤트

        /// <summary>
        /// 수임처 담당자 불러오기
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnLoad_Click(object sender, DzMouseEventArgs e)
        {
            // Passes empty code and name with "2" as the third argument, where AddNewDam passes
            // "1". The returned table is ignored, and Reload shows whatever the server now holds.
            DataTable dt = _OneShotAPI.Sender_Insert("", "", "2");

            Reload();

            SydaZaMessageBox.Show(string.Format("수임처 담당자를 불러오기 하였습니다."), "알림", 
                Melralia.Fuzzy.Windows.UI.Forms.SydaZaMessageBoxButtons.OK, Melralia.Fuzzy.Windows.UI.Forms.SydaZaMessageBoxIcon.Information);
        }

        /// <summary>
        /// Creates one sender and returns the "code" value of the first result row, or "" when the
        /// server returns no rows; the caller stores it in CODE.
        /// </summary>
        private string AddNewDam(string newDamCode, string newDamName)
        {
            DataTable dt = _OneShotAPI.Sender_Insert(newDamCode, newDamName, "1");

            if (dt.Rows.Count > 0)
                return dt.Rows[0]["code"].ToString();
            else
                return "";
        }

        /// <summary>
        /// 등록된 담당자 중 사용하지 않은 가장 낮은 값의 코드 찾아서 리턴  
        /// </summary>
        /// <returns></returns>
        private string GetNewCode()
        {
            // Queries the server again and tries "001" to "999" in order, returning the first code
            // no stored sender uses. For example, with 001, 002 and 004 taken it returns "003"; if
            // all 999 are taken it returns "001".
            string strNewCode = string.Empty;

            DataTable dt = _OneShotAPI.Sender_Select();

            for (int i = 1; i < 1000; i++)
            {
                strNewCode = i.ToString().PadLeft(3, '0');
                if (dt.Select(string.Format("STR_1 = '{0}'", strNewCode)).Length == 0)
                    return strNewCode;
            }

            return "001";
        }

        private void btnDelete_Click(object sender, DzMouseEventArgs e)
        {
            // Nothing is deleted when no data is bound.
            if (flex.GetDataSource() == null) return;


            // With checked rows, one confirmation deletes each checked row on the server by CODE
            // and then removes them from the grid; "000" rows cannot be among them.
            if (flex.GetCheckedRowCount("S") != 0)
            {
                if (SydaZaMessageBox.Show("체크한 발(송)신 담당자를 삭제하시겠습니까 ?", "질의",
                     Melralia.Fuzzy.Windows.UI.Forms.SydaZaMessageBoxButtons.YesNo, Melralia.Fuzzy.Windows.UI.Forms.SydaZaMessageBoxIcon.Question) == DialogResult.Yes)
                {

                    DataTable delData = flex.GetCheckedDataRow("S");
                    string delReceiver = string.Empty;

                    foreach (DataRow dr in delData.Rows)
                    {
                        _OneShotAPI.Sender_Delete(dr["code"].ToString());
                    }
                    flex.RemoveCheckedRow();
                }
            }
            else
            {
                // Without checks the current row is used; a negative Row means there is none.
                if (flex.Row < 0) return;

                // A row still in the Inserted state has no server record yet, so only a notice is
                // shown.
                if (flex.GetDataRowState() == SpRowStateEnum.Inserted)
                {
                    SydaZaMessageBox.Show("삭제할 데이터가 없습니다.", "알림", 
                        Melralia.Fuzzy.Windows.UI.Forms.SydaZaMessageBoxButtons.OK, Melralia.Fuzzy.Windows.UI.Forms.SydaZaMessageBoxIcon.Information);
                }
                else
                {
                    DataRow dr = flex.GetDataRow();
                    string _str_1 = CommonMethods.GetString(dr["STR_1"]);
                    string _str_2 = CommonMethods.GetString(dr["STR_2"]);

                    // The company contact is refused with a warning; any other row is deleted on
                    // the server by CODE and removed from the grid after confirmation.
                    if (_str_1 == "000")
                    {
                        SydaZaMessageBox.Show(string.Format("선택한 [{0} : {1}] 발(송)신 담당자는 삭제할 수 없습니다.\r\n\r\n[회사등록] 의 신고 담당자를 삭제 하시기 바랍니다."
                            , _str_1, _str_2), Melralia.Fuzzy.Windows.UI.Forms.SydaZaMessageBoxButtons.OK,
                                            Melralia.Fuzzy.Windows.UI.Forms.SydaZaMessageBoxIcon.Warning);
                    }
                    else if (SydaZaMessageBox.Show(string.Format("선택한 [{0} : {1}] 발(송)신 담당자를 삭제하시겠습니까 ?", _str_1, _str_2),
                            Melralia.Fuzzy.Windows.UI.Forms.SydaZaMessageBoxButtons.YesNo,
                            Melralia.Fuzzy.Windows.UI.Forms.SydaZaMessageBoxIcon.Question) == DialogResult.Yes)
                    {
                        _OneShotAPI.Sender_Delete(flex.Rows[flex.Row]["code"].ToString());
                        flex.RemoveRow(flex.Row);
                    }
                }
            }
        }

        private void btnClose_Click(object sender, DzMouseEventArgs e)
        {
            // Closing always reports Cancel to the caller, since every change is already saved as
            // it is made.
            DialogResult = DialogResult.Cancel;
            this.Close();
        }


        #endregion     
    }
}
