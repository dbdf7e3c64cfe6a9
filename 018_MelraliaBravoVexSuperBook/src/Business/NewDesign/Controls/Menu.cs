using System;
using System.Drawing;
using System.Windows.Forms;

namespace Melralia.BravoVex.SuperBook.Business.NewDesign.Controls
{
    /// <summary>
    /// MenuList의 탭 하나: 열린 업무 화면(Tag)의 이름과 닫기 단추를 그리고, 탭을 누르면 Click, 닫기 단추를 누르면 Close를 알립니다.
    /// </summary>
    public class Menu : Control
    {
        private const int CloseSize = 16;
        private bool selected;

        public new event EventHandler<EventArgs> Click;
        public event EventHandler<EventArgs> Close;

        public Menu()
        {
            SetStyle(ControlStyles.OptimizedDoubleBuffer | ControlStyles.AllPaintingInWmPaint | ControlStyles.UserPaint | ControlStyles.ResizeRedraw, true);
        }

        public Toolbar2 ToolbarControl { get; set; }

        public bool Selected
        {
            get { return selected; }
            set { selected = value; Invalidate(); }
        }

        private Rectangle CloseArea
        {
            get { return new Rectangle(Width - CloseSize - 4, (Height - CloseSize) / 2, CloseSize, CloseSize); }
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            base.OnMouseUp(e);
            if (e.Button != MouseButtons.Left)
                return;
            if (CloseArea.Contains(e.Location))
            {
                if (Close != null)
                    Close(this, EventArgs.Empty);
            }
            else if (Click != null)
            {
                Click(this, EventArgs.Empty);
            }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            e.Graphics.FillRectangle(selected ? Brushes.White : SystemBrushes.Control, ClientRectangle);
            e.Graphics.DrawRectangle(Pens.Gray, 0, 0, Width - 1, Height - 1);
            TextRenderer.DrawText(e.Graphics, Text, Font, new Rectangle(4, 0, Width - CloseSize - 8, Height), ForeColor, TextFormatFlags.VerticalCenter | TextFormatFlags.EndEllipsis);
            Rectangle x = CloseArea;
            e.Graphics.DrawLine(Pens.DimGray, x.Left + 4, x.Top + 4, x.Right - 4, x.Bottom - 4);
            e.Graphics.DrawLine(Pens.DimGray, x.Right - 4, x.Top + 4, x.Left + 4, x.Bottom - 4);
        }
    }
}
