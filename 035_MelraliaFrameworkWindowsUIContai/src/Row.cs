/*
 * Holds a grid row's fixed index and its adjustable height.
 */
using System;

namespace Melralia.Framework.Windows.UI.Containers.OneGrid
{
    /// <summary>
    /// 선언부
    /// </summary>
    public class Row
    {
        /// <summary>
        /// Zero until Height is set; the setter stores any value without checks.
        /// </summary>
        private int height;

        /// <summary>
        /// The constructor always replaces this -1; Index has no setter, so it stays fixed.
        /// </summary>
        private int index = -1;

        #region //-- 생성자
        /// <summary>
        /// 행의 생성자 
        /// </summary>
        public Row(int index)
        {
            this.index = index;
        }
        #endregion
        #region 속성부
        public int Index
        {
            get
            {
                return this.index;
            }
        }
        
        /// <summary>
        /// 행 높이
        /// </summary>
        public int Height
        {
            get {
                return this.height;
            }
            set {
                this.height = value;
            }
        }
        #endregion
    }

}
