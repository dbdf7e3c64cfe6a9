using Melralia.ReportDesigner.Components.Environment;

namespace Melralia.ReportDesigner.Components.Controls.CrossTab
{
    /// <summary>
    /// 출력 타입
    /// </summary>
    public class CrossTabOption
    {
        /// <summary>
        /// 타이틀 셀 타입
        /// </summary>
        public EcrossTabHeaderOption RowColHeaderTitle
        {
            get;
            set;
        }
        /// <summary>
        /// 집계값 사용 타입
        /// </summary>
        public ECrossUseTitle ValueTitle
        {
            get;
            set;
        }
        /// <summary>
        /// Cell 병합 허용 여부
        /// </summary>
        /// <remarks>
        /// 병합 true, 병합 안함 false
        /// </remarks>
        public bool IsCellMerge
        { 
            get; 
            set; 
        }
        /// <summary>
        /// 헤더 값 출력 여부
        /// </summary>
        /// <remarks>
        /// 출력 true, 출력 안함 false
        /// </remarks>
        public bool IsShowTitle
        {
            get;
            set;
        }
        /// <summary>
        /// 기본 설정
        /// </summary>
        public CrossTabOption()
        {
            // Defaults: one header title, value titles on the column axis, no cell merge, titles
            // shown.
            this.RowColHeaderTitle = EcrossTabHeaderOption.RowColOneTitle;
            this.ValueTitle = ECrossUseTitle.ColTitle;
            this.IsCellMerge = false;   // merge = false
            this.IsShowTitle = true;
        }
        /// <summary>
        /// CrossTabOption 변경
        /// </summary>
        /// <param name="header">타이틀 셀 옵션</param>
        /// <param name="useTitle">집계 적용 레벨</param>
        /// <param name="cellMerge">셀 병합 사용</param>
        /// <param name="showTitle">컬럼명 사용</param>
        public CrossTabOption(EcrossTabHeaderOption header, ECrossUseTitle useTitle, bool cellMerge, bool showTitle)
            : this()
        {
            this.RowColHeaderTitle = header;
            this.ValueTitle = useTitle;
            this.IsCellMerge = cellMerge;
            this.IsShowTitle = showTitle;
        }

        /// <summary>
        /// CrossTab Option 복사
        /// </summary>
        /// <returns></returns>
        public CrossTabOption Clone()
        {
            // Options are enums and bools, so this constructor call gives a fully independent
            // copy.
            return new CrossTabOption(RowColHeaderTitle, ValueTitle, IsCellMerge, IsShowTitle);
        }
    }
}
