using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Melralia.Fuzzy.Windows.UI.UIElements
{
    /// <summary>
    /// 기간 선택 창(MonthCalTwo)의 빠른 기간 버튼(전월, 금주, 1월 ...). 모양은 ButtonType과 ButtonState의 그림으로 그린다.
    /// </summary>
    [ToolboxItem(false)]
    public class SydaZaCalendarTypeButton : Button, ISydaZaCalendarButton
    {
        private SydaZaCalendarEnums.ButtonState _state = SydaZaCalendarEnums.ButtonState.Normal;
        private SydaZaCalendarEnums.ButtonType _type = SydaZaCalendarEnums.ButtonType.Type_a;

        public SydaZaCalendarTypeButton()
        {
            SetStyle(ControlStyles.UserPaint | ControlStyles.OptimizedDoubleBuffer | ControlStyles.AllPaintingInWmPaint | ControlStyles.SupportsTransparentBackColor, true);
            SetStyle(ControlStyles.Selectable, false);
        }

        public SydaZaCalendarEnums.ButtonState ButtonState
        {
            get { return _state; }
            set { _state = value; Invalidate(); }
        }

        public SydaZaCalendarEnums.ButtonType ButtonType
        {
            get { return _type; }
            set { _type = value; Size = SydaZaCalendarTypeButtonPaintUpdater.UpdateButtonSize(this); Invalidate(); }
        }

        /// <summary>
        /// 선택된(눌린 채로 있는) 버튼인지.
        /// </summary>
        [Browsable(false)]
        public bool ButtonSelected { get; set; }

        /// <summary>
        /// 월 버튼의 월(글자 "3월"의 3), 월 버튼이 아니면 0.
        /// </summary>
        [Browsable(false)]
        public int Month
        {
            get
            {
                int n = 0, i = 0;
                while (i < Text.Length && char.IsDigit(Text[i])) n = n * 10 + (Text[i++] - '0');
                return n;
            }
        }

        [Browsable(false)]
        public Font ButtonFont { get { return Font; } set { Font = value; } }
        [Browsable(false)]
        public Rectangle ButtonRectangle { get { return ClientRectangle; } set { } }
        [Browsable(false)]
        public string ButtonText { get { return Text; } set { Text = value; } }

        protected override void OnPaint(PaintEventArgs e)
        {
            if (Parent != null) e.Graphics.Clear(Parent.BackColor);
            SydaZaCalendarEnums.ButtonState shown = Enabled ? _state : SydaZaCalendarEnums.ButtonState.Disable;
            SydaZaCalendarEnums.ButtonState kept = _state;
            _state = shown;
            SydaZaCalendatTypeButtonRenderer.DrawButton(e.Graphics, SydaZaCalendarTypeButtonPaintUpdater.UpdateImage(this), this);
            SydaZaCalendatTypeButtonRenderer.DrawText(e.Graphics, SydaZaCalendarTypeButtonPaintUpdater.UpdateTextColor(this), this);
            _state = kept;
        }

        protected override void OnMouseEnter(EventArgs e)
        {
            base.OnMouseEnter(e);
            if (!ButtonSelected) ButtonState = SydaZaCalendarEnums.ButtonState.MouseOver;
        }

        protected override void OnMouseLeave(EventArgs e)
        {
            base.OnMouseLeave(e);
            if (!ButtonSelected) ButtonState = SydaZaCalendarEnums.ButtonState.Normal;
        }
    }
}
