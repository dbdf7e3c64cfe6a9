/*
 * Holds one CellBorder per side of a cell, reachable by the Top, Left, Bottom and Right
 * properties, by a CellBorderSideEnum indexer, or all four at once. The indexer and the All setter
 * go through those four properties, which read and write the backing fields. A single shared
 * instance, built on first use, gives a solid light-gray one-pixel border on every side.
 */
using System;
using System.Drawing;

namespace Melralia.Framework.Windows.UI.Containers.OneGrid
{
	public class CellBorders
	{
		/// <summary>
		/// Shared instance behind Default; it stays null until Default is first read.
		/// </summary>
		private static CellBorders defaultBorders;

        /// <summary>
        /// Default border set style.
        /// </summary>
        public static CellBorders Default {
            get { 
                // Built on first access only; later reads return the same object, so a change made
                // through it is seen by every caller of Default and GetDefaultStyle.
                if( defaultBorders == null ){
                    defaultBorders = new CellBorders();
                    defaultBorders.Top    = new CellBorder(CellBorderStyleEnum.Solid, Color.FromArgb(220,220,220), 1);
                    defaultBorders.Left   = new CellBorder(CellBorderStyleEnum.Solid, Color.FromArgb(220,220,220), 1);
                    defaultBorders.Bottom = new CellBorder(CellBorderStyleEnum.Solid, Color.FromArgb(220,220,220), 1);
                    defaultBorders.Right  = new CellBorder(CellBorderStyleEnum.Solid, Color.FromArgb(220,220,220), 1);
                }
                return defaultBorders;
            }
        }
        
        /// <summary>
        /// Default Border 를 검색합니다.
        /// </summary>
        /// <returns>Default Border 를 리턴</returns>
        public CellBorders GetDefaultStyle()
        {
            // Returns the shared instance, not a copy, whatever this object's own sides are.
            return CellBorders.Default;
        }

		/// <summary>
		/// Each side starts as CellBorder.Empty until it is assigned.
		/// </summary>
		private CellBorder   _top    = CellBorder.Empty;
		private CellBorder   _bottom = CellBorder.Empty;
		private CellBorder   _left   = CellBorder.Empty;
		private CellBorder   _right  = CellBorder.Empty;

        private CellBorderSideEnum borderSide;	


		public CellBorders()
		{
		}

        public CellBorderSideEnum CellBorderSide
        {
            get { return borderSide; }
            set { borderSide = value; }
        }

        /// <summary>
        /// Write-only: assigning b sets Top, Left, Bottom and Right all to that same b.
        /// </summary>
        public CellBorder All
        {
            [System.Diagnostics.DebuggerStepThrough]
            set 
            {
                Top    = value;
                Left   = value;
                Bottom = value;
                Right  = value;
            }
        }

        public void ResetAll()
        {
        }

        public CellBorder this[CellBorderSideEnum side]
        {
            [System.Diagnostics.DebuggerStepThrough]
            get 
            {
                // Maps the side to its property, so this[CellBorderSideEnum.Right] reads Right;
                // any value other than the four listed throws ArgumentException naming side.
                switch( side ){
                    case CellBorderSideEnum.Top:    return Top;
                    case CellBorderSideEnum.Left:   return Left;
                    case CellBorderSideEnum.Right:  return Right;
                    case CellBorderSideEnum.Bottom: return Bottom;
                    default: throw new ArgumentException("Unknown value", "side");
                }
            }
            [System.Diagnostics.DebuggerStepThrough]
            set 
            {
                // Mirrors the getter: the side picks which property receives the value, and an
                // unmatched side throws before anything is changed.
                switch( side ){
                    case CellBorderSideEnum.Top:    Top    = value; break;
                    case CellBorderSideEnum.Left:   Left   = value; break;
                    case CellBorderSideEnum.Right:  Right  = value; break;
                    case CellBorderSideEnum.Bottom: Bottom = value; break;
                    default: throw new ArgumentException("Unknown value", "side");
                }
            }
        }

        public CellBorder Top
        {
            get{ return _top; }
            set{ _top = value; }
        }

        public CellBorder Bottom
        {
            get{ return _bottom; }
            set{ _bottom = value; }
        }

        public CellBorder Left
        {
            get{ return _left; }
            set{ _left = value; }
        }

        public CellBorder Right
        {
            get{ return _right; }
            set{ _right = value; }
        }
	}
}
