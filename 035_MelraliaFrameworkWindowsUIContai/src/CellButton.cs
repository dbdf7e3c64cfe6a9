using System;
using System.Drawing;
using System.Drawing.Text;
using System.Windows.Forms;

namespace Melralia.Framework.Windows.UI.Containers.OneGrid
{
    #region CellButton
    /// <summary>
    /// 버튼관련 드로잉을 처리하는 기본 버튼(OneCell과 연계)
    /// </summary>
    public abstract class CellButton : NonFinalizeDisposable
    {
        #region fields
        Rectangle bounds;
        OneGridControlBase _grid;
        /// <summary>
        /// 버튼에 표시될 텍스트
        /// </summary>
        string text = "";
        /// <summary>
        /// 버튼의 CheckState보관 변수 
        /// </summary>
        bool _checked = false;
        int _index;
        /// <summary>
        /// 버튼의 눌림 상태 여부
        /// </summary>
        bool _pushed = false;
        /// <summary>
        /// 버튼의 선택상태(보이지 않아도 사용할 수 있음)
        /// </summary>
        bool _selected = false;
        /// <summary>
        /// 버튼의 Enable 기본 상태는 true
        /// </summary>
        bool _enabled = true;
        #endregion
        #region properties
        public abstract string ClassName { get;}
        #endregion
        /// <summary>
        /// The grid is stored without a check, and Draw calls Grid.GetWindow(), so a null grid
        /// fails only when the button is first drawn. Index is fixed here and cannot change
        /// afterwards.
        /// </summary>
        public CellButton(OneGridControlBase grid, int index)
        {
            this._grid = grid;
            this._index = index;
        }

        protected override void Dispose(bool disposing)
        {
            base.Dispose(disposing);
        }

        #region CellButton의 Public Properties
        /// <summary>
        /// 버튼 컬렉션에서의 인덱스
        /// 해당 버튼을 그리드 화면에서 보이도록 하려면 이 값이 그리드의 VisibleRows 족에 포함되는 
        /// index 값이 되어야 합니다.
        /// </summary>
        public int Index { get { return _index; } }
        /// <summary>
        /// 버튼의 Checked상태를 처리하는 변수
        /// 차일드에서 덮어쓰기 가능
        /// </summary>
        public virtual bool Checked
        {
            get { return _checked; }
            set
            {
                _checked = value;
            }
        }

        /// <summary>
        /// 버튼의 Pushed상태를 처리하는 변수
        /// 차일드에서 덮어쓰기 가능
        /// </summary>
        public virtual bool Pushed { get { return _pushed; } set { _pushed = value; } }

        /// <summary>
        /// 버튼의 Selected상태를 처리하는 변수
        /// 차일드에서 덮어쓰기 가능
        /// </summary>
        public virtual bool Selected { get { return _selected; } set { _selected = value; } }

        /// <summary>
        /// 버튼의 Enabled상태를 처리하는 변수 
        /// 차일드에서 덮어쓰기 가능
        /// </summary>
        public virtual bool Enabled { get { return _enabled; } set { _enabled = value; } }

        /// <summary>
        /// 현재 버튼의 영역  
        /// 차일드에서 덮어쓰기 가능
        /// Draw할때 영역 계산을 한번만함. (10번 계산->1번 계산하도록 함)
        /// 차일드에서 resize할때 다시 bounds를 계산해 줘야함.
        /// </summary>
        public virtual Rectangle Bounds
        {
            get { return bounds; }
            set { bounds = value; }
        }

        /// <summary>
        /// 버튼의 텍스트
        /// </summary>
        public virtual string Text
        {
            get { return text; }
            set { text = value; }
        }

        #endregion

        #region CellButton의 public 메서드
        /// <summary>
        /// 버튼을 그리드 타이틀 로우에 그립니다.
        /// </summary>
        /// <param name="g"></param>
        /// <param name="rowIndex">버튼이 위치하는 행 RowIndex</param>
        /// <param name="colIndex">버튼이 위치하는 열 ColIndex</param>
        /// <param name="bActive">현재 버튼의 그리드가 활성화 상태인고 확인</param>
        /// <param name="style">버튼 스타일</param>
        public void Draw(Graphics g, int rowIndex, int colIndex, bool bActive, CellStyle style)
        {
            // Only Enabled changes buttonState here; Checked, Pushed and Selected are not read by
            // Draw.
            ButtonState buttonState = ButtonState.Normal;
            Point mousePoint = this.Grid.GetWindow().PointToClient(Control.MousePosition);
            Font font = style.Font;
            Color textColor = style.ForeColor;
            
            // Draw does not recompute the area, so Bounds must already hold the current rectangle,
            // which subclasses reset on resize.
            Rectangle rect = this.Bounds;
            bool drawDisabled = !this.Enabled;
            if (drawDisabled)
            {
                // A disabled button is passed as Flat plus Inactive, and the same flag goes to
                // DrawText, so border and text share one state.
                buttonState |= ButtonState.Flat | ButtonState.Inactive;
            }
            
            // 버튼 그리기
            DrawButton(g, rect, buttonState, style);
            
            // 버튼에 텍스트 그리기
            DrawText(g, this.Text, rect, style, drawDisabled);
        }
        #endregion

        #region CellButton의 protected 메서드
        protected OneGridControlBase Grid { get { return this._grid; } }
        #endregion

        #region 버튼 테두리, 텍스트 그리기 
        public abstract int GetButtonWidth();
         
        /// <summary>
        /// 버튼의 테두리를 그림(자식에서 상속받아 구현)
        /// </summary>
        /// <param name="g"></param>
        /// <param name="rect"></param>
        /// <param name="buttonState"></param>
        /// <param name="style"></param>
        public abstract void DrawButton(Graphics g, Rectangle rect, ButtonState buttonState, CellStyle style);
               
        /// <summary>
        /// 버튼 텍스트를 그림(자식에서 상속받아 구현)
        /// </summary>
        /// <param name="g"></param>
        /// <param name="displayText"></param>
        /// <param name="textRectangle"></param>
        /// <param name="style"></param>
        /// <param name="drawDisabled"></param>
        public abstract void DrawText(Graphics g, string displayText, Rectangle textRectangle, CellStyle style, bool drawDisabled);
        #endregion

        #region Helpers
        /// <summary>
        /// 버튼 그릴때 사용하는 메서드
        /// </summary>
        /// <param name="g"></param>
        /// <param name="displayText"></param>
        /// <param name="font"></param>
        /// <param name="textRectangle"></param>
        /// <param name="trimming"></param>
        /// <param name="wordWrap"></param>
        /// <param name="textColor"></param>
        /// <param name="drawDisabled"></param>
        internal virtual void DrawText(Graphics g, string displayText, Font font, Rectangle textRectangle, StringTrimming trimming, bool wordWrap, Color textColor, bool drawDisabled)
        {
            // Brush and StringFormat hold GDI+ handles and are disposed at the end of every call.
            using (Brush brush = new SolidBrush(textColor))
            {
                using (StringFormat stringFormat = new StringFormat())
                {
                    // The text is centred vertically and starts at the left edge of the rectangle.
                    stringFormat.LineAlignment = StringAlignment.Center;
                    stringFormat.Alignment = StringAlignment.Near;
                    stringFormat.Trimming = trimming;
                    // There is one tab stop of 50 units, and later tabs repeat that distance, so
                    // they line up at 50, 100, 150 and so on.
                    stringFormat.SetTabStops(0.0f, new float[] { 50.0f});
                    if (!wordWrap)
                    {
                        // With NoWrap, text stays on one line and is cut by the trimming mode.
                        // Without it, long text breaks onto more lines inside the rectangle.
                        stringFormat.FormatFlags |= StringFormatFlags.NoWrap;  //nowrap with alignment
                    }
                    if (stringFormat.Alignment == StringAlignment.Far && g.TextRenderingHint == TextRenderingHint.SystemDefault)
                    {
                        int width = MeasureDisplayStringWidth(g, displayText, font);
                        width = Math.Min(width, textRectangle.Width);
                        textRectangle = new Rectangle(textRectangle.Right - width, textRectangle.Y, width, textRectangle.Height);
                        stringFormat.Alignment = StringAlignment.Near;
                        stringFormat.Trimming = StringTrimming.None;
                        stringFormat.FormatFlags = StringFormatFlags.NoWrap;
                    }

                    if (!drawDisabled)
                    {
                        g.DrawString(displayText, font, brush, textRectangle, stringFormat);
                    }
                    else
                    {
                        // ControlPaint draws the disabled look itself from textColor, and the
                        // brush is not used on this path.
                        ControlPaint.DrawStringDisabled(g, displayText, font, textColor, textRectangle, stringFormat);
                    }
                }
            }
        }

        /// <summary>
        /// This returns the right edge of the text, not its width alone, so any leading offset is
        /// included. For example, a right edge of 42.3 gives (int)43.3 = 43.
        /// </summary>
        internal static int MeasureDisplayStringWidth(Graphics graphics, string text, Font font)
        {
            RectangleF rt = RectangleF.Empty;
            using (StringFormat fmt = new StringFormat())
            {
                // The 1000 by 1000 layout box bounds the measurement, so text wider than 1000
                // wraps and is measured as narrower.
                rt = new RectangleF(0, 0, 1000, 1000);
                // text must not be null, because text.Length throws a NullReferenceException
                // before anything is measured.
                fmt.SetMeasurableCharacterRanges(new CharacterRange[] { new CharacterRange(0, text.Length) });
                Region[] reg = new Region[1];
                reg = graphics.MeasureCharacterRanges(text, font, rt, fmt);
                rt = reg[0].GetBounds(graphics);
            }
            return (int)(rt.Right + 1.0f);
        }
        #endregion
    }
    #endregion
}
