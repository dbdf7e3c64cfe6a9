using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using Melralia.BravoVex.SmartA.ExpansionPack.Forms;

namespace Melralia.Common.BpControls
{
    /// <summary>진행 막대의 테두리를 그리는 개체</summary>
    public interface IBorderPainter
    {
        void PaintBorder(Rectangle box, Graphics g);
    }

    /// <summary>진행 막대의 바탕을 그리는 개체</summary>
    public interface IBackgroundPainter
    {
        void PaintBackground(Rectangle box, Graphics g);
    }

    /// <summary>
    /// 두 값(전체 진행 MasterValue, 현재 진행 Value)을 한 막대에 겹쳐 그리는 진행 막대. 바탕, 두 진행 부분, 테두리를
    /// 각자의 그리기 개체로 그립니다.
    /// </summary>
    public class DualProgressBar : Control
    {
        private int value, masterValue, maximum = 100;
        private IProgressPainter masterPainter, progressPainter;

        public event EventHandler OnValueChanged;
        public event EventHandler OnMasterValueChanged;

        public DualProgressBar()
        {
            SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer | ControlStyles.UserPaint | ControlStyles.ResizeRedraw, true);
            Size = new Size(200, 18);
        }

        [DefaultValue(100)]
        public int Maximum { get { return maximum; } set { maximum = Math.Max(1, value); Invalidate(); } }

        public int Value
        {
            get { return value; }
            set { this.value = Math.Max(0, Math.Min(maximum, value)); OnValueChanged?.Invoke(this, EventArgs.Empty); Invalidate(); }
        }

        public int MasterValue
        {
            get { return masterValue; }
            set { masterValue = Math.Max(0, Math.Min(maximum, value)); OnMasterValueChanged?.Invoke(this, EventArgs.Empty); Invalidate(); }
        }

        /// <summary>true면 전체 진행(MasterValue)을 먼저 그려 현재 진행이 그 위에 그려집니다.</summary>
        public bool PaintMasterFirst { get; set; }

        public IProgressPainter MasterPainter { get { return masterPainter; } set { Attach(ref masterPainter, value); } }

        public IProgressPainter ProgressPainter { get { return progressPainter; } set { Attach(ref progressPainter, value); } }

        public IBorderPainter BorderPainter { get; set; }

        public IBackgroundPainter BackgroundPainter { get; set; }

        private void Attach(ref IProgressPainter field, IProgressPainter painter)
        {
            if (field != null) field.PropertiesChanged -= Repaint;
            field = painter;
            if (field != null) field.PropertiesChanged += Repaint;
            Invalidate();
        }

        private void Repaint(object sender, EventArgs e)
        {
            Invalidate();
        }

        /// <summary>값이 차지하는 부분(테두리 안쪽 1픽셀)</summary>
        public Rectangle ProgressBox(int amount)
        {
            Rectangle inner = new Rectangle(1, 1, Width - 2, Height - 2);
            return new Rectangle(inner.X, inner.Y, (int)((long)inner.Width * amount / maximum), inner.Height);
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            Rectangle all = new Rectangle(0, 0, Width, Height);
            if (BackgroundPainter != null) BackgroundPainter.PaintBackground(all, e.Graphics);
            if (PaintMasterFirst) Paint(masterPainter, masterValue, e.Graphics);
            Paint(progressPainter, value, e.Graphics);
            if (!PaintMasterFirst) Paint(masterPainter, masterValue, e.Graphics);
            if (BorderPainter != null) BorderPainter.PaintBorder(all, e.Graphics);
        }

        private void Paint(IProgressPainter painter, int amount, Graphics g)
        {
            Rectangle box = ProgressBox(amount);
            if (painter != null && box.Width > 0) painter.PaintProgress(box, g);
        }
    }

    /// <summary>금색(현재 진행)과 은색(전체 진행) 막대. ShowEdge면 끝에 밝은 세로 선을 그립니다.</summary>
    public class RarProgressPainter : AbstractProgressPainter
    {
        public enum RarProgressType { Gold, Silver }

        private readonly ColorRange range;
        private bool showEdge;

        public RarProgressPainter(RarProgressType type)
        {
            ProgressType = type;
            range = new ColorRange(type == RarProgressType.Gold ? Color.FromArgb(230, 180, 40) : Color.FromArgb(180, 185, 195));
        }

        public RarProgressType ProgressType { get; private set; }

        public bool ShowEdge { get { return showEdge; } set { showEdge = value; FireChange(); } }

        protected override void PaintThisProgress(Rectangle box, Graphics g)
        {
            using (LinearGradientBrush brush = new LinearGradientBrush(box, range.Lighter, range.Dark, LinearGradientMode.Vertical))
                g.FillRectangle(brush, box);
            if (showEdge)
                using (Pen pen = new Pen(range.Darker))
                    g.DrawLine(pen, box.Right - 1, box.Top, box.Right - 1, box.Bottom - 1);
        }
    }

    /// <summary>회색 한 줄 테두리</summary>
    public class RarBorderPainter : IBorderPainter
    {
        public void PaintBorder(Rectangle box, Graphics g)
        {
            g.DrawRectangle(Pens.Gray, box.X, box.Y, box.Width - 1, box.Height - 1);
        }
    }

    /// <summary>흰색에서 밝은 회색으로 내려가는 바탕</summary>
    public class RarBackgroundPainter : IBackgroundPainter
    {
        public void PaintBackground(Rectangle box, Graphics g)
        {
            using (LinearGradientBrush brush = new LinearGradientBrush(box, Color.White, Color.FromArgb(225, 225, 225), LinearGradientMode.Vertical))
                g.FillRectangle(brush, box);
        }
    }
}
