/*
 * Sets up a two-layer progress bar: a silver master painter is drawn under a gold progress
 * painter. After any value change, the edge highlight moves to the master painter when MasterValue
 * exceeds Value, and to the progress painter otherwise.
 */
using System;
using System.Drawing;

namespace Melralia.Common.BpControls
{
    [ToolboxBitmap(typeof(RarProgressBar), "Icons.RarProgressBar.ico")]
    public class RarProgressBar : DualProgressBar
    {
        public RarProgressBar()
            : base()
        {
            this.MasterPainter = new RarProgressPainter(RarProgressPainter.RarProgressType.Silver);
            ((RarProgressPainter)this.MasterPainter).ShowEdge = false;

            this.ProgressPainter = new RarProgressPainter(RarProgressPainter.RarProgressType.Gold);
            ((RarProgressPainter)this.ProgressPainter).ShowEdge = true;

            this.BorderPainter = new RarBorderPainter();
            this.BackgroundPainter = new RarBackgroundPainter();

            this.PaintMasterFirst = true;

            // Both events share one handler, so changing either value re-evaluates both edge
            // flags.
            this.OnValueChanged += new EventHandler(onValueChanged);
            this.OnMasterValueChanged += new EventHandler(onValueChanged);
        }

        /// <summary>
        /// When the values are equal, the edge stays on the progress painter. Replacing either
        /// painter with another type makes these casts throw.
        /// </summary>
        private void onValueChanged(object sender, EventArgs e)
        {
            bool masterAhead = false;
            if (this.MasterValue > this.Value)
            {
                masterAhead = true;
            }
            ((RarProgressPainter)this.MasterPainter).ShowEdge = masterAhead;
            ((RarProgressPainter)this.ProgressPainter).ShowEdge = !masterAhead;
        }
    }
}
