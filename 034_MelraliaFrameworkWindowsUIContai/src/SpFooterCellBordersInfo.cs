/*
 * Holds the four border settings (top, bottom, left, right) of a footer cell, each starting as
 * SpFooterCellBorder.Empty. Sides can be read and written one at a time through the named
 * properties, by SpFooterBorderSide through the indexer, or all at once through the write-only All
 * property. A single lazily built default instance, with a thin solid light-gray border on every
 * side, is shared through Default and GetDefaultStyle.
 */
using System;
using System.Drawing;

namespace Melralia.Framework.Windows.UI.Containers.FlexGrids
{
    public class SpFooterCellBordersInfo
    {
        #region Default Borders
        /// <summary>
        /// Backing store for Default. It stays null until the getter first runs, then holds the one
        /// shared instance for the rest of the process.
        /// </summary>
        private static SpFooterCellBordersInfo defaultBorders = null;
        #endregion

        #region Fields
        private SpFooterCellBorder _top = SpFooterCellBorder.Empty;
        private SpFooterCellBorder _bottom = SpFooterCellBorder.Empty;
        private SpFooterCellBorder _left = SpFooterCellBorder.Empty;
        private SpFooterCellBorder _right = SpFooterCellBorder.Empty;
        #endregion

        #region Constructor
        public SpFooterCellBordersInfo()
        {
        }
        #endregion

        #region Static Members
        /// <summary>
        /// Builds the shared instance on first access and returns that same object afterwards. A
        /// change made to its sides is therefore seen by every later caller of Default or
        /// GetDefaultStyle.
        /// </summary>
        public static SpFooterCellBordersInfo Default
        {
            get
            {
                if (defaultBorders == null)
                {
                    defaultBorders = new SpFooterCellBordersInfo();
                    // Each side gets its own new border with style Solid, color RGB 220, 220, 220
                    // and weight Thin, so all four sides start identical.
                    defaultBorders.Top = new SpFooterCellBorder(SpFooterBorderStyle.Solid,
                                                        Color.FromArgb(220, 220, 220),
                                                        SpFooterBorderWeight.Thin);
                    defaultBorders.Left = new SpFooterCellBorder(SpFooterBorderStyle.Solid,
                                                        Color.FromArgb(220, 220, 220),
                                                        SpFooterBorderWeight.Thin);
                    defaultBorders.Bottom = new SpFooterCellBorder(SpFooterBorderStyle.Solid,
                                                        Color.FromArgb(220, 220, 220),
                                                        SpFooterBorderWeight.Thin);
                    defaultBorders.Right = new SpFooterCellBorder(SpFooterBorderStyle.Solid,
                                                        Color.FromArgb(220, 220, 220),
                                                        SpFooterBorderWeight.Thin);

                }

                return defaultBorders;
            }
        }
        #endregion

        #region Methods
        /// <summary>
        /// Returns the shared Default instance rather than a new object, whatever this instance's
        /// own sides hold.
        /// </summary>
        public SpFooterCellBordersInfo GetDefaultStyle()
        {
            return Default;
        }

        /// <summary>
        /// Write-only shortcut that assigns the same value to the four sides through their
        /// properties, in the order top, left, bottom, right.
        /// </summary>
        public SpFooterCellBorder All
        {
            [System.Diagnostics.DebuggerStepThrough]
            set
            {
                this.Top = value;
                this.Left = value;
                this.Bottom = value;
                this.Right = value;
            }
        }

        public void ResetAll()
        {

        }
        #endregion

        #region Properties
        /// <summary>
        /// Maps a side to the matching property. Any SpFooterBorderSide value other than the four
        /// named ones makes both get and set throw ArgumentException naming side.
        /// </summary>
        public SpFooterCellBorder this[SpFooterBorderSide side]
        {
            [System.Diagnostics.DebuggerStepThrough]
            get
            {
                switch (side)
                {
                    case SpFooterBorderSide.Top:
                        return Top;
                    case SpFooterBorderSide.Left:
                        return Left;
                    case SpFooterBorderSide.Right:
                        return Right;
                    case SpFooterBorderSide.Bottom:
                        return Bottom;
                    default:
                        throw new ArgumentException("Unknown value", "side");
                }
            }
            [System.Diagnostics.DebuggerStepThrough]
            set
            {
                switch (side)
                {
                    case SpFooterBorderSide.Top:
                        Top = value;
                        break;
                    case SpFooterBorderSide.Left:
                        Left = value;
                        break;
                    case SpFooterBorderSide.Right:
                        Right = value;
                        break;
                    case SpFooterBorderSide.Bottom:
                        Bottom = value;
                        break;
                    default:
                        throw new ArgumentException("Unknown value", "side");
                }
            }
        }

        public SpFooterCellBorder Top
        {
            get { return _top; }
            set { _top = value; }
        }

        public SpFooterCellBorder Bottom
        {
            get { return _bottom; }
            set { _bottom = value; }
        }

        public SpFooterCellBorder Left
        {
            get { return _left; }
            set { _left = value; }
        }

        public SpFooterCellBorder Right
        {
            get { return _right; }
            set { _right = value; }
        }
        #endregion
    }
}
