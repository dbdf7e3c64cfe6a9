using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Windows.Forms.VisualStyles;

namespace Melralia.Framework.Windows.UI.Containers.FlexGrids
{
    /// <summary>SpButtonAdv의 모양을 그리는 기반 클래스</summary>
    internal abstract class ButtonRenderer
    {
        protected Rectangle bounds;
        readonly SpButtonAdv _button;

        protected ButtonRenderer(SpButtonAdv button) { _button = button; bounds = button.ClientRectangle; }

        public SpButtonAdv Button { get { return _button; } }

        public abstract void Render(Graphics g);

        /// <summary>단추의 그림과 글자를 가운데에 그립니다.</summary>
        protected void DrawTextAndImage(Graphics g)
        {
            Rectangle rc = _button.ClientRectangle;
            if (_button.Image != null)
            {
                Image img = _button.Image;
                g.DrawImage(img, rc.X + (rc.Width - img.Width) / 2, rc.Y + (rc.Height - img.Height) / 2, img.Width, img.Height);
            }
            if (!string.IsNullOrEmpty(_button.Text))
                TextRenderer.DrawText(g, _button.Text, _button.Font, rc, _button.Enabled ? _button.ForeColor : SystemColors.GrayText,
                    TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter | TextFormatFlags.SingleLine);
        }
    }

    /// <summary>상태(눌림, 마우스 올림)에 따라 렌더러가 그리는 단추</summary>
    [ToolboxItem(false)]
    public class SpButtonAdv : Button
    {
        SpButtonAdvState _state = SpButtonAdvState.Default;

        public SpButtonAdv() { SetStyle(ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer, true); }

        [Browsable(false)] public SpButtonAdvState State { get { return _state; } }
        [DefaultValue(SpButtonAdvBorderStyle.Default)] public SpButtonAdvBorderStyle BorderStyleAdv { get; set; }

        void SetState(SpButtonAdvState flag, bool on) { _state = on ? _state | flag : _state & ~flag; Invalidate(); }
        protected override void OnMouseEnter(EventArgs e) { SetState(SpButtonAdvState.MouseOver, true); base.OnMouseEnter(e); }
        protected override void OnMouseLeave(EventArgs e) { SetState(SpButtonAdvState.MouseOver, false); base.OnMouseLeave(e); }
        protected override void OnMouseDown(MouseEventArgs mevent) { if (mevent.Button == MouseButtons.Left) SetState(SpButtonAdvState.Pressed, true); base.OnMouseDown(mevent); }
        protected override void OnMouseUp(MouseEventArgs mevent) { SetState(SpButtonAdvState.Pressed, false); base.OnMouseUp(mevent); }
        protected override void OnPaint(PaintEventArgs pevent) { new OfficeXPButtonRenderer(this).Render(pevent.Graphics); }
    }

    /// <summary>자체 그리기 스크롤바의 기반</summary>
    [ToolboxItem(false)]
    internal abstract class FlatScrollBar : Control
    {
        protected SpFlatScrollBarType scrollBarType = SpFlatScrollBarType.Horizontal;
        public SpFlatScrollBarType ScrollBarType { get { return scrollBarType; } }
    }

    /// <summary>시각 스타일(테마) 사용 여부</summary>
    internal static class SpXPThemes
    {
        public static bool IsThemedOS { get { return VisualStyleInformation.IsSupportedByOS; } }
        public static bool IsThemeActive { get { return VisualStyleInformation.IsEnabledByUser; } }
        public static bool IsAppThemed { get { return System.Windows.Forms.Application.RenderWithVisualStyles; } }
    }

    /// <summary>창 테두리(비 클라이언트 영역)를 직접 그리는 컨트롤</summary>
    public interface INonClientPaintingSupport
    {
        IntPtr NonClientPaint(PaintEventArgs e, Rectangle windowRect, Rectangle desktopBounds);
    }
}
