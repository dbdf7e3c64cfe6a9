using System.ComponentModel;
using System.Windows.Forms;

namespace Melralia.Framework.Windows.UI.Containers.FlexGrids
{
    public partial class SpFlexGrid
    {
        private BorderStyle borderStyle = BorderStyle.FixedSingle;

        /// <summary>그리드 테두리 모양</summary>
        [DefaultValue(BorderStyle.FixedSingle)]
        public BorderStyle BorderStyle
        {
            get { return borderStyle; }
            set { borderStyle = value; Invalidate(); }
        }

        /// <summary>세로 스크롤 팁의 서식({0}: 현재 행, {1}: 전체 행)</summary>
        public string ScrollTipFormat { get; set; }
    }
}
