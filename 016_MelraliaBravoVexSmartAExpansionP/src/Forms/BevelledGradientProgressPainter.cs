/*
 * Draws a progress bar as a horizontal gradient that blends from the min color at the left to the
 * max color at the right, framed with one-pixel bevel lines. Each color is kept as a ColorRange,
 * and the fill and each bevel line read its BaseColor, Light, Lighter, Dark or Darker member, with
 * the lighter members along the top and left and the darker ones along the bottom and right.
 * Setting either color rebuilds its range and calls FireChange, and any gloss from the base
 * painter is painted last over the finished bar.
 */
namespace Melralia.BravoVex.SmartA.ExpansionPack.Forms
{
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Drawing.Drawing2D;
    using System.Windows.Forms;

    [ToolboxBitmap(typeof(BevelledGradientProgressPainter), "Icons.BevelledGradientProgressPainter.ico")]
    public class BevelledGradientProgressPainter : AbstractProgressPainter, IProgressPainter, IDisposable
    {
        /// <summary>
        /// Left and right ends of the gradient, assigned only through MinColor and MaxColor, so the
        /// stored range matches the color those getters return.
        /// </summary>
        ColorRange min;
        ColorRange max;

        /// <summary>
        /// Constructs the painter.
        /// </summary>
        public BevelledGradientProgressPainter() : base()
        {
            // Assigning through the properties rather than the fields builds both ColorRange
            // values and calls FireChange, so both ranges exist before any paint.
            MinColor = Color.Cornsilk;
            MaxColor = Color.Gold;
        }

        /// <summary>
        /// Constructs the painter.
        /// </summary>
        /// <param name="min">-</param>
        /// <param name="max">-</param>
        public BevelledGradientProgressPainter(Color min, Color max) : base()
        {
            MinColor = min;
            MaxColor = max;
        }

        /// <summary>
        /// Gets or sets the left progress color
        /// </summary>
        [Browsable(true), Category("Appearance"), Description("Gets or sets the left progress color")]
        public Color MinColor
        {
            get
            {
                return min.BaseColor;
            }
            set
            {
                // A new range is built on every set, even for an unchanged color, and FireChange
                // runs only after the field has been replaced.
                min = new ColorRange(value);
                FireChange();
            }
        }

        /// <summary>
        /// Gets or sets the right progress color
        /// </summary>
        [Browsable(true), Category("Appearance"), Description("Gets or sets the right progress color")]
        public Color MaxColor
        {
            get
            {
                return max.BaseColor;
            }
            set
            {
                max = new ColorRange(value);
                FireChange();
            }
        }

        /// <summary>
        /// Paints the bevelled gradient progress into the given box
        /// </summary>
        /// <param name="box"></param>
        /// <param name="g"></param>
        protected override void PaintThisProgress(Rectangle box, Graphics g)
        {
            try
            {
                // Shrinking by one makes Right and Bottom (X + Width, Y + Height) land on the last
                // pixel column and row of the original area, where the outer right and bottom
                // lines are drawn; with a width of 100, Right moves from X + 100 to X + 99.
                box.Height -= 1;
                box.Width -= 1;
            }
            catch { } // NOP

            // Bars narrower than two pixels after the shrink draw nothing, and the gloss is
            // skipped as well.
            if (box.Width < 2)
            {
                return;
            }

            // Both points share Y, so every gradient brush varies only horizontally, from the min
            // shade at box.X to the max shade at box.Right.
            var pt1 = new Point(box.X, box.Y);
            var pt2 = new Point(box.Right, box.Y);

            Brush bottomBorder = new LinearGradientBrush(pt1, pt2, min.Darker, max.Darker);
            Brush topBorder    = new LinearGradientBrush(pt1, pt2, min.Dark, max.Dark);
            Brush topHatch     = new LinearGradientBrush(pt1, pt2, min.Light, max.Light);
            Brush carpeBevel   = new LinearGradientBrush(pt1, pt2, min.Lighter, max.Lighter);
            Brush carpeColor   = new LinearGradientBrush(pt1, pt2, min.BaseColor, max.BaseColor);

            // The base fill goes first, and every line below is drawn over it.
            g.FillRectangle(carpeColor, box);

            Pen linePen = new Pen(topHatch, 1.0f);

            try
            {
                // Inner highlight one pixel inside the top and left edges; the left line uses the
                // solid min shade because the gradient's left end is that same color.
                g.DrawLine(linePen, box.X + 1, box.Y + 1, box.Right - 1, box.Y + 1);  // top
            }
            finally
            {
                linePen?.Dispose();
            }

            linePen = new Pen(min.Light, 1.0f);

            try
            {
                g.DrawLine(linePen, box.X + 1, box.Y + 1, box.X + 1, box.Bottom - 1);   // left
            }
            finally
            {
                linePen?.Dispose();
            }

            linePen = new Pen(carpeBevel, 1.0f);

            try
            {
                // The outer top and left edges are drawn after the inner lines, so at the shared
                // corner the outer shade is the one left showing.
                g.DrawLine(linePen, box.X, box.Y, box.Right, box.Y);          // 0, 0 -> max
            }
            finally
            {
                linePen?.Dispose();
            }

            linePen = new Pen(min.Lighter, 1.0f);

            try
            {
                g.DrawLine(linePen, box.X, box.Y, box.X, box.Bottom);
            }
            finally
            {
                linePen?.Dispose();
            }

            linePen = new Pen(topBorder, 1.0f);

            try
            {
                // Inner shadow just inside the bottom and right edges uses the Dark shades; the
                // right line takes the solid max shade to match the gradient's right end.
                g.DrawLine(linePen, box.X + 1, box.Bottom - 1, box.Right - 1, box.Bottom - 1);  // bottom
            }
            finally
            {
                linePen?.Dispose();
            }

            linePen = new Pen(max.Dark, 1.0f);

            try
            {
                g.DrawLine(linePen, box.Right - 1, box.Y + 1, box.Right - 1, box.Bottom - 1);     // right
            }
            finally
            {
                linePen?.Dispose();
            }


            linePen = new Pen(bottomBorder, 1.0f);

            try
            {
                // The outer bottom and right edges in the Darker shades close the frame, giving
                // light top-left edges and dark bottom-right edges.
                g.DrawLine(linePen, box.X, box.Bottom, box.Right, box.Bottom); // xbottom
            }
            finally
            {
                linePen?.Dispose();
            }

            linePen = new Pen(max.Darker, 1.0f);

            try
            {
                g.DrawLine(linePen, box.Right, box.Y, box.Right, box.Bottom);
            }
            finally
            {
                linePen?.Dispose();
            }

            // The five gradient brushes are released only here, after all the lines are drawn,
            // because each pen above is built from one of them.
            bottomBorder?.Dispose();
            topBorder?.Dispose();
            topHatch?.Dispose();
            carpeBevel?.Dispose();
            carpeColor?.Dispose();

            // Gloss is painted over the finished bevel using the shrunk box.
            if (gloss != null)
            {
                gloss.PaintGloss(box, g);
            }
        }
    }
}
