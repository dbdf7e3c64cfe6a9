/*
 * Carries everything one GetPivotDataTable run produces. That includes the converted source copy,
 * the destination table, the plain and subtotal-extended header tables for both axes, and the
 * parallel CrossTable lists that describe each header entry.
 */
using System.Collections.Generic;
using System.Data;

namespace Melralia.ReportDesigner.Components.Controls.CrossTab
{
    public class CrossTabResult
    {
        /// <summary>
        /// Only these four tables are created here. The header tables with subtotals, both
        /// CrossTable lists and ValueFieldNames stay null until GetPivotDataTable assigns them.
        /// </summary>
        public CrossTabResult()
        {
            this.DataOrigin = new DataTable();
            this.DataDestination = new DataTable();
            this.DataTitleColumnsX = new DataTable();
            this.DataTitleColumnsY = new DataTable();
        }

        /// <summary>
        /// 원본 DataSource
        /// </summary>
        public DataTable DataOrigin
        {
            get;
            set;
        }
        /// <summary>
        /// 교차테이블 diface의 dataSource
        /// </summary>
        public DataTable DataDestination
        {
            // Y header string columns followed by one decimal column per X header entry, with one
            // row per TableYList entry.
            get;
            set;
        }
        /// <summary>
        /// X 타이틀열
        /// </summary>
        public DataTable DataTitleColumnsX
        {
            get;
            set;
        }
        /// <summary>
        /// 집계 추가된 타이틀열
        /// </summary>
        public DataTable DataTitleFunctionIncludeX
        {
            get;
            set;
        }
        /// <summary>
        /// One entry per row of DataTitleFunctionIncludeX, in the same order.
        /// </summary>
        public CrossTable CrossTableX
        {
            get;
            set;
        }
        /// <summary>
        /// Y 타이틀열
        /// </summary>
        public DataTable DataTitleColumnsY
        {
            get;
            set;
        }
        public DataTable DataTitleFunctionIncludeY
        {
            get;
            set;
        }
        /// <summary>
        /// One entry per row of DataTitleFunctionIncludeY, and so one per destination row.
        /// </summary>
        public CrossTable CrossTableY
        {
            get;
            set;
        }
        /// <summary>
        /// 수치열 필드명 목록
        /// </summary>
        public List<string> ValueFieldNames
        {
            get;
            set;
        }
    }
}
