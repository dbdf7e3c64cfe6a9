using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace Melralia.Framework.Windows.UI.Containers.OneGrid
{
    /// <summary>
    /// Draws a cell's four borders inside its rectangle.
    /// </summary>
    internal static class CellBorderPaint
    {
        public static void DrawBorders(Graphics g, CellBorders borders, Rectangle r, CellBorderSideEnum side)
        {
            if (borders == null) return;
            DrawLine(g, borders.Top, r.Left, r.Top, r.Right - 1, r.Top);
            DrawLine(g, borders.Left, r.Left, r.Top, r.Left, r.Bottom - 1);
            DrawLine(g, borders.Bottom, r.Left, r.Bottom - 1, r.Right - 1, r.Bottom - 1);
            DrawLine(g, borders.Right, r.Right - 1, r.Top, r.Right - 1, r.Bottom - 1);
        }

        private static void DrawLine(Graphics g, CellBorder b, int x1, int y1, int x2, int y2)
        {
            if (b == null || b.Style == CellBorderStyleEnum.None || b.Style == CellBorderStyleEnum.NotSet) return;
            using (Pen pen = new Pen(b.Color, Math.Max(1, b.Weight)))
            {
                switch (b.Style)
                {
                    case CellBorderStyleEnum.Dotted: pen.DashStyle = DashStyle.Dot; break;
                    case CellBorderStyleEnum.DashDot: pen.DashStyle = DashStyle.DashDot; break;
                    case CellBorderStyleEnum.DashDotDot: pen.DashStyle = DashStyle.DashDotDot; break;
                }
                g.DrawLine(pen, x1, y1, x2, y2);
            }
        }
    }

    /// <summary>
    /// Draws a cell's text with its style's font, colour, alignment and wrapping.
    /// </summary>
    internal static class ContentPaint
    {
        public static void DrawText(Graphics g, Rectangle r, string text, CellStyle style, int row, int col)
        {
            if (string.IsNullOrEmpty(text) || style == null) return;
            Rectangle rect = DrawUtility.GetTextRenderRect(r, style, text);
            using (StringFormat format = new StringFormat())
            using (Brush brush = new SolidBrush(style.ForeColor))
            {
                format.Alignment = style.TextHAlign == HAlignEnum.Right ? StringAlignment.Far
                    : style.TextHAlign == HAlignEnum.Center ? StringAlignment.Center : StringAlignment.Near;
                format.LineAlignment = style.TextVAlign == VAlignEnum.Top ? StringAlignment.Near
                    : style.TextVAlign == VAlignEnum.Bottom ? StringAlignment.Far : StringAlignment.Center;
                if (!style.WordWrap) format.FormatFlags |= StringFormatFlags.NoWrap;
                format.Trimming = StringTrimming.EllipsisCharacter;
                g.DrawString(text, style.Font ?? Control.DefaultFont, brush, rect, format);
            }
        }
    }

    internal static class WinStyles
    {
        public const int WS_BORDER = 0x00800000;
        public const int WS_EX_TOOLWINDOW = 0x00000080;
        public const int WS_EX_CLIENTEDGE = 0x00000200;
    }

    internal enum EditItem { WM_SETTEXT = 0x000C }

    /// <summary>
    /// The fonts the grid draws with; a screen may set its own.
    /// </summary>
    public class GridFont
    {
        private static readonly string Face = "굴림";
        public Font NormalCellFont { get; set; }
        public Font StaticCellFont { get; set; }
        public Font HeaderCellFont { get; set; }
        public Font DefaultHelpButtonFont { get; set; }
        public Font DefaultCellLabelFont { get; set; }

        public GridFont()
        {
            NormalCellFont = new Font(Face, 9F);
            StaticCellFont = new Font(Face, 9F);
            HeaderCellFont = new Font(Face, 9F, FontStyle.Bold);
            DefaultHelpButtonFont = new Font(Face, 8F);
            DefaultCellLabelFont = new Font(Face, 9F);
        }

        public void SetUserFonts(Font font, GridFontEnum kind)
        {
            if (font == null) return;
            switch (kind)
            {
                case GridFontEnum.Normal: NormalCellFont = font; break;
                case GridFontEnum.Static: StaticCellFont = font; break;
                case GridFontEnum.Header: HeaderCellFont = font; break;
                case GridFontEnum.HelpButton: DefaultHelpButtonFont = font; break;
                case GridFontEnum.CellLabel: DefaultCellLabelFont = font; break;
            }
        }

        public Font GetDefaultDropDownListItemFont() { return NormalCellFont; }
    }

    /// <summary>
    /// Base of the themed part painters: the theme classes they draw with.
    /// </summary>
    public class ThemedControlDrawing
    {
        public ThemedControlDrawing(string classList) { ClassList = classList; }
        public string ClassList { get; private set; }
    }

    public class SpThemedControlDrawing : ThemedControlDrawing
    {
        public SpThemedControlDrawing(string classList) : base(classList) { }
    }

    /// <summary>
    /// A tool window shown on top without taking the focus (cell labels, notes).
    /// </summary>
    public class TopLevelWindow : Form
    {
        public TopLevelWindow()
        {
            FormBorderStyle = FormBorderStyle.None;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.Manual;
        }

        protected override bool ShowWithoutActivation { get { return true; } }

        public void ShowWindowTopMost()
        {
            TopMost = true;
            if (!Visible) Show();
        }
    }

    public enum FlatScrollBarType { Horizontal, Vertical }
    public enum SpFlatScrollBarType { Horizontal, Vertical }

    /// <summary>
    /// A scroll bar that is horizontal or vertical by its type.
    /// </summary>
    public class FlatScrollBar : ScrollBar
    {
        protected FlatScrollBarType scrollBarType = FlatScrollBarType.Horizontal;
        public FlatScrollBarType ScrollBarType { get { return scrollBarType; } }
    }

    public class SpFlatScrollBar : ScrollBar
    {
        protected SpFlatScrollBarType scrollBarType = SpFlatScrollBarType.Horizontal;
        public SpFlatScrollBarType ScrollBarType { get { return scrollBarType; } }
    }

    /// <summary>
    /// An entry of a drop-down value list: its key, shown text, place and selection.
    /// </summary>
    public struct ListItem
    {
        public int Index;
        public string KeyData;
        public string ValueData;
        public Rectangle Rect;
        public bool Selected;
    }

    /// <summary>
    /// A cell's drop-down value list.
    /// </summary>
    public interface IPopUpList : IDisposable
    {
        event PopUpListCompletedEventHandler PopUpListCompleted;
        void SetSource(string[] keyData, string[] valueData);
        void SetSeletedData(object obj);
        void SetCellBounds(Rectangle r);
        void Show();
        void Hide();
        bool Validate(string code);
        bool IsVisible { get; }
        int ItemHeight { get; set; }
        Font ItemFont { get; set; }
        ListShowDirection ShowDirection { get; set; }
        bool IsRestrictSize { get; set; }
    }

    /// <summary>
    /// Draws and holds a cell's buttons (radio, check box or push buttons) side by side.
    /// </summary>
    public class ButtonCellRenderer
    {
        private readonly OneGridControlBase _grid;
        private readonly List<CellButton> _buttons = new List<CellButton>();

        public ButtonCellRenderer(OneGridControlBase grid) { _grid = grid; }

        public List<CellButton> Buttons { get { return _buttons; } }

        public CellButton GetButton(int index) { return index >= 0 && index < _buttons.Count ? _buttons[index] : null; }

        public CellButton GetSelectedButton()
        {
            foreach (CellButton b in _buttons) if (b.Selected) return b;
            return null;
        }

        /// <summary>
        /// Lays the buttons out left to right in the cell, each with its text from the style's
        /// choice list, and draws them.
        /// </summary>
        public void Draw(Graphics g, Rectangle rect, int row, int col, CellStyle style)
        {
            if (_buttons.Count == 0) return;
            int width = rect.Width / _buttons.Count;
            for (int i = 0; i < _buttons.Count; i++)
            {
                CellButton b = _buttons[i];
                Rectangle r = new Rectangle(rect.X + i * width + 2, rect.Y, width - 2, rect.Height);
                b.Bounds = r;
                ButtonState state = b.Checked ? ButtonState.Checked : ButtonState.Normal;
                if (b.Pushed) state |= ButtonState.Pushed;
                if (!b.Enabled) state |= ButtonState.Inactive;
                b.DrawButton(g, r, state, style);
                string text = style != null && style.ChoiceList != null && i < style.ChoiceList.Count ? Convert.ToString(style.ChoiceList[i]) : b.Text;
                b.DrawText(g, text, r, style, !b.Enabled);
            }
        }
    }

    /// <summary>
    /// A check box inside a cell.
    /// </summary>
    public class CellCheckBoxButton : CellButton
    {
        public const int CHECKBOXWIDTH = 13;

        public CellCheckBoxButton(OneGridControlBase grid, int index) : base(grid, index) { }

        public override string ClassName { get { return "CheckBox"; } }
        public override int GetButtonWidth() { return CHECKBOXWIDTH; }

        public override void DrawButton(Graphics g, Rectangle rect, ButtonState buttonState, CellStyle style)
        {
            ControlPaint.DrawCheckBox(g, rect.X, rect.Y + (rect.Height - CHECKBOXWIDTH) / 2, CHECKBOXWIDTH, CHECKBOXWIDTH, buttonState & ~ButtonState.Pushed);
        }

        public override void DrawText(Graphics g, string displayText, Rectangle rect, CellStyle style, bool drawDisabled)
        {
            if (string.IsNullOrEmpty(displayText)) return;
            Rectangle r = rect;
            r.X += CHECKBOXWIDTH + 2;
            r.Width -= CHECKBOXWIDTH + 2;
            base.DrawText(g, displayText, style.Font, r, style.Trimming, style.WordWrap, style.ForeColor, drawDisabled);
        }
    }

    /// <summary>
    /// A push button inside a cell.
    /// </summary>
    public class CellPushButton : CellButton
    {
        public CellPushButton(OneGridControlBase grid, int index) : base(grid, index) { }

        public override string ClassName { get { return "PushButton"; } }
        public override int GetButtonWidth() { return 0; }

        public override void DrawButton(Graphics g, Rectangle rect, ButtonState buttonState, CellStyle style)
        {
            ControlPaint.DrawButton(g, rect, buttonState & ~ButtonState.Checked);
        }

        public override void DrawText(Graphics g, string displayText, Rectangle rect, CellStyle style, bool drawDisabled)
        {
            if (string.IsNullOrEmpty(displayText)) return;
            base.DrawText(g, displayText, style.Font, rect, style.Trimming, style.WordWrap, style.ForeColor, drawDisabled);
        }
    }

    /// <summary>
    /// An arrow button of the group navigator bar.
    /// </summary>
    public class ArrowButton
    {
        public Rectangle Bounds { get; set; }
        public bool Pushed { get; set; }
        public bool Selected { get; set; }
        public bool Enabled { get; set; } = true;
    }
}
