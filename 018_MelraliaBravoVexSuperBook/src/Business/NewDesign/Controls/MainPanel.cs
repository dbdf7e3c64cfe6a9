/*
 * Draws a home panel of nine image buttons at fixed pixel rectangles, tracks hover and press state
 * for each, and raises click events. It also sets the status of six of those buttons from row
 * counts in a SQLite table. The constructor fills toolButtons, keyed by label strings.
 * ButtonObjectArea maps each key to its rectangle, and painting, hit testing and partial
 * invalidation all use that rectangle. The mouse handlers update each ButtonObject's MouseStatus
 * and CurrentImage, then invalidate its rectangle, and OnMouseUp reads the Click status left by
 * OnMouseDown. RefreshScrapingContent resets Style, queries status sums per menu, assigns Style
 * and repaints.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using Melralia.BravoVex.SuperBook.Business.Views;
using Melralia.BravoVex.SuperBook.NewDesign.Tools;
using Melralia.BravoVex.Windows.Forms;
using System.Data;
using Melralia.Interface.Data;
using Melralia.Interface.Business.Object;
using Melralia.Fuzzy.Data.OleDb;

namespace Melralia.BravoVex.SuperBook.Business.NewDesign.Controls
{
    public class MainPanel : SuperBookControlBase
    {
        /// <summary>
        /// The keys here must match both ButtonObjectArea's keys and the 메뉴명 values the SQL in
        /// RefreshScrapingContent produces, because the indexer there and in ResetStatus throws
        /// KeyNotFoundException for a missing key.
        /// </summary>
        IDictionary<String, ButtonObject> toolButtons;

        private System.ComponentModel.IContainer components = null;
        
        /// <summary>
        /// Raised from OnMouseUp with the released button wrapped in ToolbarClickEventArgs;
        /// OnBackgoundClick is raised instead when a left release completes no button press.
        /// </summary>
        public event EventHandler<ToolbarClickEventArgs> OnMainContentClick;
        public event EventHandler<System.EventArgs> OnBackgoundClick;

        public MainPanel()
        {
            InitializeComponent();

            // Double buffering plus user painting lets OnPaint redraw the stretched background and
            // every button in one pass without flicker, and ResizeRedraw repaints the whole client
            // area on resize.
            this.SetStyle(ControlStyles.OptimizedDoubleBuffer, true);
            this.SetStyle(ControlStyles.AllPaintingInWmPaint, true);
            this.SetStyle(ControlStyles.UserPaint, true);
            this.SetStyle(ControlStyles.ResizeRedraw, true);

            toolButtons = new Dictionary<string, ButtonObject>();

            // ButtonObject(3) buttons carry three NormalImages/OverImages pairs, indexes 0 to 2.
            // Dictionary.Add throws ArgumentException if a key is added twice.
            ButtonObject btn = new ButtonObject(3);
            btn.Key = "전자세금계산서";
            btn.NormalImages[0] = ResourceLoader2.GetImage(ImageStyle2.MAIN_ICON_01_NONE);
            btn.OverImages[0] = ResourceLoader2.GetImage(ImageStyle2.MAIN_ICON_01_NONE_OVER);
            btn.NormalImages[1] = ResourceLoader2.GetImage(ImageStyle2.MAIN_ICON_01_NORMAL);
            btn.OverImages[1] = ResourceLoader2.GetImage(ImageStyle2.MAIN_ICON_01_NORMAL_OVER);
            btn.NormalImages[2] = ResourceLoader2.GetImage(ImageStyle2.MAIN_ICON_01_COMPLETE);
            btn.OverImages[2] = ResourceLoader2.GetImage(ImageStyle2.MAIN_ICON_01_COMPLETE_OVER);
            btn.Style = 0;
            btn.BusinessID = "SPBB0102";
            toolButtons.Add(btn.Key, btn);

            btn = new ButtonObject(3);
            btn.Key = "전자계산서";
            btn.NormalImages[0] = ResourceLoader2.GetImage(ImageStyle2.MAIN_ICON_02_NONE);
            btn.OverImages[0] = ResourceLoader2.GetImage(ImageStyle2.MAIN_ICON_02_NONE_OVER);
            btn.NormalImages[1] = ResourceLoader2.GetImage(ImageStyle2.MAIN_ICON_02_NORMAL);
            btn.OverImages[1] = ResourceLoader2.GetImage(ImageStyle2.MAIN_ICON_02_NORMAL_OVER);
            btn.NormalImages[2] = ResourceLoader2.GetImage(ImageStyle2.MAIN_ICON_02_COMPLETE);
            btn.OverImages[2] = ResourceLoader2.GetImage(ImageStyle2.MAIN_ICON_02_COMPLETE_OVER);
            btn.Style = 0;
            btn.BusinessID = "SPBB0103";
            toolButtons.Add(btn.Key, btn);

            btn = new ButtonObject(3);
            btn.Key = "신용카드";
            btn.NormalImages[0] = ResourceLoader2.GetImage(ImageStyle2.MAIN_ICON_04_NONE);
            btn.OverImages[0] = ResourceLoader2.GetImage(ImageStyle2.MAIN_ICON_04_NONE_OVER);
            btn.NormalImages[1] = ResourceLoader2.GetImage(ImageStyle2.MAIN_ICON_04_NORMAL);
            btn.OverImages[1] = ResourceLoader2.GetImage(ImageStyle2.MAIN_ICON_04_NORMAL_OVER);
            btn.NormalImages[2] = ResourceLoader2.GetImage(ImageStyle2.MAIN_ICON_04_COMPLETE);
            btn.OverImages[2] = ResourceLoader2.GetImage(ImageStyle2.MAIN_ICON_04_COMPLETE_OVER);
            btn.Style = 0;
            btn.BusinessID = "SPBB0104";
            toolButtons.Add(btn.Key, btn);

            btn = new ButtonObject(3);
            btn.Key = "현금영수증";
            btn.NormalImages[0] = ResourceLoader2.GetImage(ImageStyle2.MAIN_ICON_03_NONE);
            btn.OverImages[0] = ResourceLoader2.GetImage(ImageStyle2.MAIN_ICON_03_NONE_OVER);
            btn.NormalImages[1] = ResourceLoader2.GetImage(ImageStyle2.MAIN_ICON_03_NORMAL);
            btn.OverImages[1] = ResourceLoader2.GetImage(ImageStyle2.MAIN_ICON_03_NORMAL_OVER);
            btn.NormalImages[2] = ResourceLoader2.GetImage(ImageStyle2.MAIN_ICON_03_COMPLETE);
            btn.OverImages[2] = ResourceLoader2.GetImage(ImageStyle2.MAIN_ICON_03_COMPLETE_OVER);
            btn.Style = 0;
            btn.BusinessID = "SPBB0105";
            toolButtons.Add(btn.Key, btn);
            
            btn = new ButtonObject(3);
            btn.Key = "통장";
            btn.NormalImages[0] = ResourceLoader2.GetImage(ImageStyle2.MAIN_ICON_05_NONE);
            btn.OverImages[0] = ResourceLoader2.GetImage(ImageStyle2.MAIN_ICON_05_NONE_OVER);
            btn.NormalImages[1] = ResourceLoader2.GetImage(ImageStyle2.MAIN_ICON_05_NORMAL);
            btn.OverImages[1] = ResourceLoader2.GetImage(ImageStyle2.MAIN_ICON_05_NORMAL_OVER);
            btn.NormalImages[2] = ResourceLoader2.GetImage(ImageStyle2.MAIN_ICON_05_COMPLETE);
            btn.OverImages[2] = ResourceLoader2.GetImage(ImageStyle2.MAIN_ICON_05_COMPLETE_OVER);
            btn.Style = 0;
            btn.BusinessID = "SPBB0107";
            toolButtons.Add(btn.Key, btn);

            btn = new ButtonObject(3);
            btn.Key = "증빙이미지";
            btn.NormalImages[0] = ResourceLoader2.GetImage(ImageStyle2.MAIN_ICON_06_NONE);
            btn.OverImages[0] = ResourceLoader2.GetImage(ImageStyle2.MAIN_ICON_06_NONE_OVER);
            btn.NormalImages[1] = ResourceLoader2.GetImage(ImageStyle2.MAIN_ICON_06_NORMAL);
            btn.OverImages[1] = ResourceLoader2.GetImage(ImageStyle2.MAIN_ICON_06_NORMAL_OVER);
            btn.NormalImages[2] = ResourceLoader2.GetImage(ImageStyle2.MAIN_ICON_06_COMPLETE);
            btn.OverImages[2] = ResourceLoader2.GetImage(ImageStyle2.MAIN_ICON_06_COMPLETE_OVER);
            btn.Style = 0;
            btn.BusinessID = "SPBB0106";
            toolButtons.Add(btn.Key, btn);

            // ButtonObject(0) buttons use single Normal, Over, Click and Disable images and get no
            // BusinessID here. ResetStatus and RefreshScrapingContent never change their Style.
            btn = new ButtonObject(0);
            btn.Key = "홈텍스";
            btn.NormalImage = ResourceLoader2.GetImage(ImageStyle2.MAIN_ICON_07_NORMAL2);
            btn.OverImage = ResourceLoader2.GetImage(ImageStyle2.MAIN_ICON_07_OVER2);
            btn.ClickImage = ResourceLoader2.GetImage(ImageStyle2.MAIN_ICON_07_CLICK2);
            btn.DisableImage = ResourceLoader2.GetImage(ImageStyle2.MAIN_ICON_07_DISABLE2);
            toolButtons.Add(btn.Key, btn);
            
            btn = new ButtonObject(0);
            btn.Key = "매출채권관리";
            btn.NormalImage = ResourceLoader2.GetImage(ImageStyle2.MAIN_ICON_08_NORMAL2);
            btn.OverImage = ResourceLoader2.GetImage(ImageStyle2.MAIN_ICON_08_OVER2);
            btn.ClickImage = ResourceLoader2.GetImage(ImageStyle2.MAIN_ICON_08_CLICK2);
            btn.DisableImage = ResourceLoader2.GetImage(ImageStyle2.MAIN_ICON_08_DISABLE2);
            toolButtons.Add(btn.Key, btn);

            btn = new ButtonObject(0);
            btn.Key = "매입채무관리";
            btn.NormalImage = ResourceLoader2.GetImage(ImageStyle2.MAIN_ICON_09_NORMAL2);
            btn.OverImage = ResourceLoader2.GetImage(ImageStyle2.MAIN_ICON_09_OVER2);
            btn.ClickImage = ResourceLoader2.GetImage(ImageStyle2.MAIN_ICON_09_CLICK2);
            btn.DisableImage = ResourceLoader2.GetImage(ImageStyle2.MAIN_ICON_09_DISABLE2);
            toolButtons.Add(btn.Key, btn);
        }

        /// <summary>
        /// Sets Disabled to the inverse of value and leaves Visible alone. OnPaint gates drawing on
        /// Visible only, so the button is still drawn, but the mouse handlers skip it. A key not in
        /// toolButtons is ignored.
        /// </summary>
        public void SetVisible(string key, bool value)
        {
            if (this.toolButtons.ContainsKey(key))
            {
                this.toolButtons[key].Disabled = !value;
                this.Invalidate(ButtonObjectArea(key));
            }

        }

        /// <summary>
        /// Layout uses 288-pixel columns with 4-pixel gaps: x 0, then 0+288+4=292, then
        /// 292+288+4=584. Rows are 133 high with 4-pixel gaps at y 0, 137, 275 and 412, and a
        /// 271-high tile spans two rows (137+271=408). The logo OnPaint draws at (0,0,288,271)
        /// fills the top-left slot. An unknown key gets Rectangle.Empty, whose Contains is false
        /// for every point, so hit tests skip it.
        /// </summary>
        private Rectangle ButtonObjectArea(String key)
        {
            if (key == "전자세금계산서")
            {
                // x, y, width, height
                return new Rectangle(292, 0, 288, 271);
            }
            else if (key == "전자계산서")
            {
                // x, y, width, height
                return new Rectangle(584, 0, 288, 133);
            }
            else if (key == "신용카드")
            {
                // x, y, width, height
                return new Rectangle(584, 137, 288, 271);
            }
            else if (key == "현금영수증")
            {
                // x, y, width, height
                return new Rectangle(292, 275, 288, 133);
            }
            else if (key == "통장")
            {
                // x, y, width, height
                return new Rectangle(292, 412, 288, 133);
            }
            else if (key == "증빙이미지")
            {
                // x, y, width, height
                return new Rectangle(584, 412, 288, 133);
            }
            else if (key == "홈텍스")
            {
                // Sits under the logo in the left column, level with 현금영수증.
                return new Rectangle(0, 275, 288, 133);
            }
            else if (key == "매출채권관리")
            {
                // The bottom-left 288-pixel slot is split into two 142-pixel tiles with a 4-pixel
                // gap: 0..142 and 146..288.
                return new Rectangle(0, 412, 142, 133);
            }
            else if (key == "매입채무관리")
            {
                return new Rectangle(146, 412, 142, 133);
            }
            return Rectangle.Empty;
        }

        /// <summary>
        /// In design mode only a red outline is drawn; width and height shrink by 1 so the right
        /// and bottom edges fall inside the client area.
        /// </summary>
        protected override void OnPaint(PaintEventArgs e)
        {
            if (this.DesignMode)
            {
                Pen p = new Pen(Color.Red);

                Rectangle rect = this.ClientRectangle;
                rect.Width = rect.Width - 1;
                rect.Height = rect.Height - 1;

                e.Graphics.DrawRectangle(p, rect);
                p.Dispose();

            }
            else if (((SuperBookViewContainerBase2)this.Parent).ActiveView.BusinessID == "SPBU0101")
            {
                // The stretched copy is disposed right after drawing, while images from
                // ResourceLoader2 are drawn without being disposed here.
                Image img = Melralia.BravoVex.Windows.Forms.Utility.Drawing.CreateStretchImage(ResourceLoader2.GetImage(ImageStyle2.MAIN_PATTERN2), Width, Height);
                e.Graphics.DrawImage(img, 0, 0, this.Width, this.Height + 2);
                img.Dispose();
                e.Graphics.DrawImage(ResourceLoader2.GetImage(ImageStyle2.MAIN_LOGO), 0, 0, 288, 271);

                foreach (KeyValuePair<string, ButtonObject> btn in this.toolButtons)
                {
                    // The first paint fills in CurrentImage, which is null until then unless a
                    // mouse handler set it first.
                    if (btn.Value.CurrentImage == null) btn.Value.CurrentImage = btn.Value.NormalImage;
                    if (btn.Value.Visible)
                    {
                        e.Graphics.DrawImage(btn.Value.CurrentImage, this.ButtonObjectArea(btn.Key));
                    }
                }
            }
            base.OnPaint(e);
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            if (e.Button == System.Windows.Forms.MouseButtons.Left)
            {
                foreach (KeyValuePair<string, ButtonObject> btn in toolButtons)
                {
                    // The pressed button shows ClickImage when it has one and is marked Click, and
                    // continue skips the reset below. Every other enabled button, visible or not,
                    // is reset to None and repainted. Since the rectangles don't overlap, at most
                    // one button holds Click after a press.
                    if (!btn.Value.Disabled && btn.Value.Visible)
                    {
                        if (this.ButtonObjectArea(btn.Key).Contains(e.X, e.Y))
                        {
                            if (btn.Value.ClickImage != null)
                            {
                                btn.Value.CurrentImage = btn.Value.ClickImage;
                                this.Invalidate(ButtonObjectArea(btn.Key));
                            }
                            btn.Value.MouseStatus = MouseStatus.Click;
                            continue;
                        }
                    }
                    if (!btn.Value.Disabled)
                    {
                        btn.Value.MouseStatus = MouseStatus.None;
                        this.Invalidate(ButtonObjectArea(btn.Key));
                    }
                }
            }

            base.OnMouseDown(e);
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            // Hover runs only while no mouse button is held, so dragging after a press leaves
            // MouseStatus as OnMouseDown set it.
            if (e.Button == MouseButtons.None)
            {
                foreach (KeyValuePair<string, ButtonObject> btn in toolButtons)
                {
                    if (!btn.Value.Disabled && btn.Value.Visible)
                    {
                        if (this.ButtonObjectArea(btn.Key).Contains(e.X, e.Y))
                        {
                            // Checking for Move first means OverImage, the hand cursor and the
                            // invalidation happen once on entry, not on every move inside the
                            // rectangle.
                            if (btn.Value.MouseStatus != MouseStatus.Move)
                            {
                                btn.Value.CurrentImage = btn.Value.OverImage;
                                btn.Value.MouseStatus = MouseStatus.Move;
                                this.Cursor = Cursors.Hand;
                                this.Invalidate(ButtonObjectArea(btn.Key));
                            }
                        }
                        else if (btn.Value.MouseStatus != MouseStatus.None)
                        {
                            // Leaving a button resets only MouseStatus, not CurrentImage. The
                            // cursor goes back to Arrow only in OnMouseLeave.
                            btn.Value.MouseStatus = MouseStatus.None;
                            this.Invalidate(ButtonObjectArea(btn.Key));
                        }
                    }
                }
            }

            base.OnMouseMove(e);
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            if (e.Button == System.Windows.Forms.MouseButtons.Left)
            {
                bool downFromBtn = false;
                foreach (KeyValuePair<string, ButtonObject> btn in toolButtons)
                {
                    if (!btn.Value.Disabled && btn.Value.Visible)
                    {
                        // A click needs both the release point inside the button and the Click
                        // status left by OnMouseDown. Example: press on 통장 at (300,420), drag and
                        // release on 증빙이미지 at (600,420). 통장 is Click but not under the cursor, and
                        // 증빙이미지 isn't Click, so no content event fires and the background event
                        // fires instead. MouseStatus is not reset here.
                        if (this.ButtonObjectArea(btn.Key).Contains(e.X, e.Y) && btn.Value.MouseStatus == MouseStatus.Click)
                        {
                            downFromBtn = true;
                            if (this.OnMainContentClick != null)
                            {
                                this.OnMainContentClick(this, new ToolbarClickEventArgs(btn.Value));
                            }
                            // Refresh repaints at once after the handler returns, so any state the
                            // handler changed shows immediately.
                            Refresh();
                        }
                    }
                }
                if (!downFromBtn)
                {
                    if (this.OnBackgoundClick != null)
                    {
                        this.OnBackgoundClick(this, new EventArgs());
                    }
                }
            }

            base.OnMouseUp(e);
        }

        protected override void OnMouseLeave(EventArgs e)
        {
            // Clears hover and press state on enabled visible buttons when the pointer leaves the
            // panel.
            foreach (KeyValuePair<string, ButtonObject> btn in toolButtons)
            {
                if (!btn.Value.Disabled && btn.Value.Visible)
                {
                    if (btn.Value.MouseStatus != MouseStatus.None)
                    {
                        btn.Value.MouseStatus = MouseStatus.None;
                        this.Invalidate(ButtonObjectArea(btn.Key));
                    }
                }
            }
            this.Cursor = System.Windows.Forms.Cursors.Arrow;

            base.OnMouseLeave(e);
        }

        public void RefreshScrapingContent(I회사 p회사)
        {
            // Resetting first means a menu with no row in the query result ends at Style 0. The
            // early return below skips the try block, so in that case nothing calls Refresh.
            this.ResetStatus();

            IDataResult result = null;
            IDataServer ds = CommonProcedure.GetDataServer(SuperBookFormBase2.GlobalWorkspaceContext);
            // The database file is looked up by the company code, and CopyDatabase is called when
            // it is absent, before any query runs.
            if (!ds.DBFileExists(p회사.회사코드))
            {
                ds.CopyDatabase(p회사.회사코드);
            }

            string sql;                
            sql = @"
SELECT EXISTS(
    SELECT 1 FROM SQLITE_MASTER
    WHERE TBL_NAME = 'SBO_JUNGSANG'
    ) AS VALUE
                ";
            result = this.ExecuteSelectCommand(SuperBookFormBase2.GlobalWorkspaceContext, Melralia.Interface.Business.DB.DatabaseTypeEnum.Sqlite, sql);
            // EXISTS yields 0 or 1, so the string "0" means SBO_JUNGSANG is absent and every Style
            // stays 0.
            if (result.ResultDataSet.Tables[0].Rows[0]["VALUE"].ToString() == "0")
            {
                return;
            }

            // Maps TY_TRADE codes onto the six status keys, which must match the toolButtons keys
            // exactly. Each row counts once by TY_JUNGSTAT: 1 in F1, 2 or 3 in F2, 4 in F4 and 5
            // in F5. Any other status adds 0 to every column, including 합계. The WHERE list holds
            // exactly the codes the CASE maps, so each selected row gets a menu name. {0} and {1}
            // are filled with the accounting period, and BETWEEN includes both ends.
            sql = @"            
                SELECT
                    메뉴명,     
                    SUM(F1) AS '전송가능',
                    SUM(F2) AS '전송완료',                                                                                        --SUM(F3) AS '전송제외',  
                    SUM(F4) AS '중복확인',
                    SUM(F5) AS '미분류',
                    SUM(F1+F2+/*F3+*/F4+F5) AS '합계'
                FROM
                (
                    SELECT
                        CASE WHEN TY_TRADE = 1 OR TY_TRADE = 2 OR TY_TRADE = 201 OR TY_TRADE = 202 THEN
                            '전자세금계산서'
                        WHEN TY_TRADE = 3 OR TY_TRADE = 4 OR TY_TRADE = 203 OR TY_TRADE = 204 OR TY_TRADE = 23 OR TY_TRADE = 24 THEN
                            '전자계산서'
                        WHEN TY_TRADE = 5 OR TY_TRADE = 6 OR TY_TRADE = 7 OR TY_TRADE = 205 OR TY_TRADE = 206 OR TY_TRADE = 207 OR TY_TRADE = 15 THEN
                            '신용카드'
                        WHEN TY_TRADE = 8 OR TY_TRADE = 9 OR TY_TRADE = 208 OR TY_TRADE = 209 THEN
                            '현금영수증'
                        WHEN TY_TRADE = 10 OR TY_TRADE = 11 OR TY_TRADE = 210 OR TY_TRADE = 211 THEN
                            '통장'
                        WHEN TY_TRADE = 12 OR TY_TRADE = 14 THEN
                            '증빙이미지'
                        END AS 메뉴명,
                        CASE WHEN TY_JUNGSTAT = 1 THEN 1 ELSE 0 END AS F1,--'전송가능',
                        CASE WHEN TY_JUNGSTAT = 2 OR TY_JUNGSTAT = 3 THEN 1 ELSE 0 END AS F2,--'전송완료 OR 전송제외',
                        --CASE WHEN TY_JUNGSTAT = 3 THEN 1 ELSE 0 END AS F3,--'전송제외',
                        CASE WHEN TY_JUNGSTAT = 4 THEN 1 ELSE 0 END AS F4,--'중복확인',
                        CASE WHEN TY_JUNGSTAT = 5 THEN 1 ELSE 0 END AS F5--'미분류'     
                    FROM 
                        SBO_JUNGSANG
                    WHERE 
                        TY_TRADE IN (1,2,3,4,5,6,7,8,9,10,11,12,14,201,202,203,204,205,206,207,208,209,210,211,15,23,24)
                        AND DA_SBOOK BETWEEN '{0}' AND '{1}'
                ) C
                GROUP BY 메뉴명
            ";

            try
            {
                // The SQL is formatted inside the try, so a format or query failure also reaches
                // the catch, and finally still repaints.
                sql = string.Format(sql, p회사.회계기간시작년월일, p회사.회계기간종료년월일);
                result = this.ExecuteSelectCommand(SuperBookFormBase2.GlobalWorkspaceContext, Melralia.Interface.Business.DB.DatabaseTypeEnum.Sqlite, sql);
                if (!Melralia.BravoVex.Windows.Forms.Utility.Validate.IsSafeDataResult(result)) return;

                DataTable table = result.ResultDataSet.Tables[0];
                if (table == null || table.Rows.Count == 0) return;
                foreach (DataRow dr in table.Rows)
                {
                    int VALUE2 = int.Parse(dr["전송완료"].ToString());
                    int VALUE1 = int.Parse(dr["전송가능"].ToString());
                    int VALUE4 = int.Parse(dr["중복확인"].ToString());
                    int VALUE5 = int.Parse(dr["미분류"].ToString());
                    int VALUE6 = int.Parse(dr["합계"].ToString());
                    // Trace: 합계 0 gives Style 0. Any 전송가능 gives 1. Otherwise with 전송완료 5 and 중복확인
                    // and 미분류 both 0 (합계 5) the result is 2, but 전송완료 5 with 미분류 1 (합계 6) gives 1.
                    // Because 합계 is the sum of the other four counts, a nonzero 합계 reaches one of
                    // the branches below.
                    if (VALUE6 == 0)
                    {
                        this.toolButtons[dr["메뉴명"].ToString()].Style = 0;
                    }
                    else if (VALUE1 > 0)
                    {
                        this.toolButtons[dr["메뉴명"].ToString()].Style = 1;
                    }
                    else if (VALUE2 != 0)
                    {
                        if (VALUE1 == 0 && VALUE4 == 0 && VALUE5 == 0)
                        {
                            this.toolButtons[dr["메뉴명"].ToString()].Style = 2;
                        }
                        else this.toolButtons[dr["메뉴명"].ToString()].Style = 1;
                    }
                    else if (VALUE4 > 0)
                    {
                        this.toolButtons[dr["메뉴명"].ToString()].Style = 1;
                    }
                    else if (VALUE5 > 0)
                    {
                        this.toolButtons[dr["메뉴명"].ToString()].Style = 1;
                    }
                }
            }
            catch
            {
                // A parse failure or unknown 메뉴명 on any row lands here and resets all six styles,
                // discarding those set for earlier rows.
                this.ResetStatus();
            }
            finally
            {
                this.Refresh();
            }
        }

        /// <summary>
        /// Touches only the six status buttons. The three ButtonObject(0) buttons keep their Style.
        /// </summary>
        private void ResetStatus()
        {
            this.toolButtons["전자세금계산서"].Style = 0;
            this.toolButtons["전자계산서"].Style = 0;
            this.toolButtons["신용카드"].Style = 0;
            this.toolButtons["현금영수증"].Style = 0;
            this.toolButtons["통장"].Style = 0;
            this.toolButtons["증빙이미지"].Style = 0;            
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.SuspendLayout();
            this.Margin = new System.Windows.Forms.Padding(0);
            this.Name = "MainPanel";
            this.Size = new System.Drawing.Size(841, 569);
            this.ResumeLayout(false);
        }
    }
}
