using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Melralia.BravoVex.SmartA.ExpansionPack.Forms
{
    /// <summary>진행 막대의 진행 부분을 그리는 개체</summary>
    public interface IProgressPainter : IDisposable
    {
        /// <summary>box 안에 진행 부분을 그립니다.</summary>
        void PaintProgress(Rectangle box, Graphics g);

        /// <summary>그리기 속성이 바뀌면 일어납니다(다시 그리기).</summary>
        event EventHandler PropertiesChanged;
    }

    /// <summary>진행 부분 위에 광택을 그리는 개체</summary>
    public interface IGlossPainter
    {
        void PaintGloss(Rectangle box, Graphics g);
    }

    /// <summary>
    /// 진행 부분 그리기의 기본 개체: 광택(GlossPainter)과 변경 알림(FireChange)을 가지며, 실제 그리기는 PaintThisProgress가 합니다.
    /// </summary>
    public abstract class AbstractProgressPainter : Component, IProgressPainter
    {
        protected IGlossPainter gloss;

        public event EventHandler PropertiesChanged;

        [Category("Appearance"), Description("Gets or sets the gloss painter"), Browsable(true)]
        public IGlossPainter GlossPainter
        {
            get { return gloss; }
            set { gloss = value; FireChange(); }
        }

        public void PaintProgress(Rectangle box, Graphics g)
        {
            PaintThisProgress(box, g);
        }

        protected abstract void PaintThisProgress(Rectangle box, Graphics g);

        protected void FireChange()
        {
            PropertiesChanged?.Invoke(this, EventArgs.Empty);
        }
    }

    /// <summary>
    /// 한 기준색에서 만든 밝고 어두운 색 네 단계(Lighter, Light, Dark, Darker).
    /// </summary>
    public class ColorRange
    {
        public ColorRange(Color baseColor)
        {
            BaseColor = baseColor;
            Light = Blend(baseColor, Color.White, 0.25f);
            Lighter = Blend(baseColor, Color.White, 0.5f);
            Dark = Blend(baseColor, Color.Black, 0.2f);
            Darker = Blend(baseColor, Color.Black, 0.4f);
        }

        public Color BaseColor { get; private set; }
        public Color Light { get; private set; }
        public Color Lighter { get; private set; }
        public Color Dark { get; private set; }
        public Color Darker { get; private set; }

        private static Color Blend(Color from, Color to, float amount)
        {
            return Color.FromArgb(from.A,
                (int)(from.R + (to.R - from.R) * amount),
                (int)(from.G + (to.G - from.G) * amount),
                (int)(from.B + (to.B - from.B) * amount));
        }
    }

    /// <summary>진행 표시 문구를 넘기는 이벤트 인자</summary>
    public class MyProgressEventArgs : EventArgs
    {
        public MyProgressEventArgs(string text)
        {
            Text = text;
        }

        public string Text { get; private set; }
    }

    /// <summary>
    /// 오래 걸리는 작업 동안 화면 가운데에 띄우는 진행 표시(문구와 흐르는 진행 막대).
    /// </summary>
    public class MyProgressControl : UserControl
    {
        private readonly Label label = new Label();
        private readonly ProgressBar bar = new ProgressBar();

        public MyProgressControl()
        {
            label.Dock = DockStyle.Fill;
            label.TextAlign = ContentAlignment.MiddleCenter;
            label.ForeColor = Color.White;
            bar.Dock = DockStyle.Bottom;
            bar.Height = 12;
            bar.Style = ProgressBarStyle.Marquee;
            Controls.Add(label);
            Controls.Add(bar);
        }

        [Browsable(true), EditorBrowsable(EditorBrowsableState.Always), DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        public override string Text
        {
            get { return label.Text; }
            set { label.Text = value; }
        }
    }
}
