#region 업무 메모
// <pre style="font-size:9pt">
// 1. Grid에서 사용하는 Vertical ScrollBar입니다.
// </pre>
#endregion

namespace Melralia.Framework.Windows.UI.Containers.FlexGrids
{
    using System.Drawing;
    using System.Windows.Forms;
    using System.ComponentModel;
    using System.Security.Permissions;
    using C1.Win.C1FlexGrid.Util;

    /// <summary>
    /// Grid에서 사용하는 Vertical ScrollBar입니다.
    /// </summary>
    [ToolboxItem(false)]
    internal class FlatVScrollBar : FlatScrollBar
    {
        #region 생성자 - FlatVScrollBar()
        /// <summary>
        /// Grid에서 사용하는 Vertical ScrollBar입니다.
        /// </summary>
        public FlatVScrollBar()
            : base()
        {
            // The extra pixel over the system scroll bar width is kept by SetBoundsCore when
            // themes are off; the height of 80 is only a starting size.
            this.Size = new Size(SystemInformation.VerticalScrollBarWidth + 1, 80);
            this.scrollBarType = SpFlatScrollBarType.Vertical;
        } 
        #endregion

        #region 재정의 - CreateParams
        /// <summary>
        /// 생성 스타일 매개 변수 입니다.
        /// </summary>
        protected override CreateParams CreateParams
        {
            [SecurityPermission(SecurityAction.LinkDemand, UnmanagedCode = true)]
            get
            {
                CreateParams createParams = base.CreateParams;
                // Clearing ClassName drops any window class the base set, so the window is created
                // with the default Windows Forms window class.
                createParams.ClassName = null;
                createParams.Style |= 0x200000;
                return createParams;
            }
        } 
        #endregion

        #region 재정의 - SetBoundsCore()
        /// <summary>
        /// 구성 요소 배치에 사용되는 크기, 작업 영역 좌표, 지정된 경계의 배치를 수행합니다.
        /// </summary>
        /// <param name="x">새 'Left' 구성 요소 속성 값입니다.</param>
        /// <param name="y">새 'Top' 구성 요소 속성 값입니다.</param>
        /// <param name="width">새 'Width' 구성 요소 속성 값입니다.</param>
        /// <param name="height">새 'Height' 구성 요소 속성 값입니다.</param>
        /// <param name="specified">값 BoundsSpecified 업무 영역 배치 유형 .</param>
        protected override void SetBoundsCore(int x, int y, int width, int height, BoundsSpecified specified)
        {
            int vsWidth = SystemInformation.VerticalScrollBarWidth;
            // Applies only when themes are not fully on (OS, active theme and application themes)
            // and the requested width is at most the system width. For example, with a system
            // width of 17, a request at x=100 with width 17 becomes x=99 with width 18.
            if ((!SpXPThemes.IsThemedOS || !SpXPThemes.IsThemeActive || !SpXPThemes.IsAppThemed) && width <= vsWidth)
            {
                base.SetBoundsCore(x - 1, y, vsWidth + 1, height, specified);
            }
            else
            {
                base.SetBoundsCore(x, y, width, height, specified);
            }
        } 
        #endregion

        #region 속성 - RightToLeft
        /// <summary>
        /// 컨트롤의 텍스트가 그려지는 방향을 가져오거나 설정합니다.
        /// </summary>
        [Browsable(false)]
        public override RightToLeft RightToLeft
        {
            // Always reports No and ignores assignments, so this scroll bar is never mirrored for
            // right-to-left layouts.
            get
            {
                return RightToLeft.No;
            }
            set
            {
            }
        } 
        #endregion

    } // end of class FlatVScrollBar
}
