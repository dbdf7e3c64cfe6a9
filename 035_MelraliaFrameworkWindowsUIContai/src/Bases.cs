using System;
using System.Drawing;
using System.Windows.Forms;

namespace Melralia.Framework.Windows.UI.Containers.OneGrid
{
    /// <summary>
    /// Disposable with no finalizer: Dispose() runs Dispose(true) once.
    /// </summary>
    public abstract class NonFinalizeDisposable : IDisposable
    {
        private bool _disposed;

        public bool IsDisposed { get { return _disposed; } }

        public void Dispose()
        {
            if (_disposed) return;
            Dispose(true);
            _disposed = true;
        }

        protected virtual void Dispose(bool disposing) { }
    }

    /// <summary>
    /// The Sp cell buttons: CellButton drawn with an SpCellStyle.
    /// </summary>
    public abstract class SpCellButton : CellButton
    {
        protected SpCellButton(OneGridControlBase grid, int index) : base(grid, index) { }

        public abstract void DrawButton(Graphics g, Rectangle rect, ButtonState buttonState, SpCellStyle style);
        public abstract void DrawText(Graphics g, string displayText, Rectangle rect, SpCellStyle style, bool drawDisabled);

        public override void DrawButton(Graphics g, Rectangle rect, ButtonState buttonState, CellStyle style)
        {
            DrawButton(g, rect, buttonState, SpCellStyle.From(style));
        }

        public override void DrawText(Graphics g, string displayText, Rectangle rect, CellStyle style, bool drawDisabled)
        {
            DrawText(g, displayText, rect, SpCellStyle.From(style), drawDisabled);
        }
    }

    /// <summary>
    /// A cell's style under the Sp name.
    /// </summary>
    public class SpCellStyle : CellStyle
    {
        public SpCellStyle(Cell cell) : base(cell) { }

        /// <summary>
        /// The style of an Sp cell, which is no Cell of the grid's own.
        /// </summary>
        public SpCellStyle(SpCell cell) : base(null) { SpCell = cell; }

        public SpCell SpCell { get; private set; }

        internal static SpCellStyle From(CellStyle style)
        {
            SpCellStyle sp = style as SpCellStyle;
            if (sp != null || style == null) return sp;
            sp = new SpCellStyle(style.Cell);
            sp.items = (System.Collections.Hashtable)style.items.Clone();
            return sp;
        }
    }

    public class SpMelraliaEventArgs : MelraliaEventArgs { }
    public class SpMelraliaCancelEventArgs : MelraliaCancelEventArgs
    {
        public SpMelraliaCancelEventArgs() { }
        public SpMelraliaCancelEventArgs(bool cancel) : base(cancel) { }
    }
}
