using DevExpress.XtraPrinting;
using Melralia.ReportDesigner.Components.Environment;
using Melralia.ReportDesigner.FileManager;
using Melralia.ReportViewer;
using Melralia.ReportViewer.UI;
using Melralia.ReportViewer.UI.customTab;
using Localization;
using System;
using System.ComponentModel;
using System.Drawing.Printing;
using System.IO;
using System.Windows.Forms;

namespace Melralia.ReportViewer.Viewer
{
    public partial class ViewerForm2 : Melralia.ReportViewer.UI.RDForm
    {
        /// <summary>
        /// Inside ViewerForm2 the name Action&lt;T1, T2, T3&gt; binds to this nested delegate, not
        /// System.Action. The two are distinct types: a lambda or method group converts to either,
        /// but a System.Action instance does not convert to this one.
        /// </summary>
        private delegate void Action<T1, T2, T3>(T1 value, T2 value2, T3 value3);

        /// <summary>
        /// Takes the start page number first and the page number second. Both are int, so swapped
        /// arguments still compile.
        /// </summary>
        private delegate void RefreshUI2(int startpagenumber, int pagenumber);

        /// <summary>
        /// 한문서이미지 Tiff 파일저장 형태
        /// </summary>
        public enum TiffSaveType
        {
            /// <summary>
            /// FileMode is 0, so an unassigned TiffSaveType holds it.
            /// </summary>
            FileMode,
            StreamMode,
            Tiff = FileMode
        }

        #region 출력타입
        /// <summary>
        /// Only print is pinned to 0, and the rest number on by position, so pdf is 1 and
        /// TiffForFax is 8. Inserting or reordering a member shifts every value after it, which
        /// matters wherever a PrintState is stored or compared as an int.
        /// </summary>
        public enum PrintState
        {
            /// <summary>
            /// 미리보기 인쇄
            /// </summary>
            print = 0,

            /// <summary>
            /// PDF 복사
            /// </summary>
            pdf,

            /// <summary>
            /// 엑셀 내보내기
            /// </summary>
            excel,

            /// <summary>
            /// 이미지 내보내기
            /// </summary>
            img,

            /// <summary>
            /// HTML 내보내기
            /// </summary>
            html,

            /// <summary>
            /// 한글 문서 내보내기
            /// </summary>
            Hwp,

            /// <summary>
            /// HCELL 내보내기
            /// </summary>
            cell,

            /// <summary>
            /// 미리보기
            /// </summary>
            preview,

            /// <summary>
            /// Tiff로 내보내기
            /// Original 한문서이미지 TIFF파일 저장
            /// </summary>
            TiffForFax
        }
        #endregion
        #region 언어 설정 enum
        /// <summary>
        /// DEFAULT is 0, so an unassigned Laguage field reads as DEFAULT rather than any particular
        /// language.
        /// </summary>
        public enum Laguage
        {
            DEFAULT,
            KOR,
            ENG,
            CHN,
            JPN,
            LAN1,
            LAN2,
            LAN3,
            LAN4,
            LAN5
        }
        #endregion
        #region 이미지 파일 타입
        /// <summary>
        /// PNG is 0, so an unassigned ImageType holds it.
        /// </summary>
        public enum ImageType
        {
            PNG,
            JPG,
            BMP,
            TIFF,
            GIF
        }
        #endregion
        #region bookmark visible type

        /// <summary>
        /// AUTO is 0, so the default value of BookMarkVisible is AUTO.
        /// </summary>
        public enum BookMarkVisible
        {
            AUTO,
            VISIBLE,
            INVISIBLE
        }

        #endregion
        #region XLS Export Type
        /// <summary>
        /// FRAG is 0, so an unassigned XlsExportType holds it.
        /// </summary>
        public enum XlsExportType
        {
            FRAG,
            KEEP,
            xls
        }
        #endregion
        #region 미리보기 모드 enum
        /// <summary>
        /// 뷰어의 미리보기 모드 지정 enum타입
        /// </summary>
        public enum PreViewModes
        {
            /// <summary>
            /// 단일 페이지 미리보기 모드
            /// </summary>
            SinglePage,
            /// <summary>
            /// 다중 페이지 미리보기 모드 (multi page selected 해야 나타남)
            /// </summary>
            MultiPage
        }
        #endregion
        #region 미리보기 다음, 이전, 그룹이전, 그룹다음
        /// <summary>
        /// NONE is 0, so an unassigned PageMovePostion asks for no move. Keep it first so that
        /// stays true.
        /// </summary>
        public enum PageMovePostion
        {
            NONE,
            BEFORE,
            FIRST,
            LAST,
            NEXT,
            BEFOREGROUP,
            NEXTGROUP
        }
        #endregion
        #region CustomButton ViewerControl... 현재미지원

        /// <summary>
        /// 뷰어 컨트롤 형식 지정
        /// </summary>
        [Flags]
        public enum ViewerControl
        {
            /// <summary>
            /// None
            /// </summary>
            [Description("없음")]
            None = 0x00,
            /// <summary>
            /// 저장 버튼
            /// </summary>
            [Description("저장버튼")]
            Save = 0x02,
            /// <summary>
            /// 인쇄 버튼
            /// </summary>
            [Description("인쇄버튼")]
            Print = 0x04,
            /// <summary>
            /// 첫 페이지 이동 버튼
            /// </summary>
            [Description("첫 페이지 이동")]
            FirstPage = 0x08,
            /// <summary>
            /// 이전 페이지 이동 버튼
            /// </summary>
            [Description("이전 페이지 이동")]
            BeforePage = 0x10,
            /// <summary>
            /// 페이지 박스
            /// </summary>
            [Description("페이지 박스")]
            PageBox = 0x20,
            /// <summary>
            /// 다음 페이지 이동 버튼
            /// </summary>
            [Description("다음 페이지 이동")]
            NextPage = 0x40,
            /// <summary>
            /// 마지막 페이지 이동 버튼
            /// </summary>
            [Description("마지막 페이지 이동")]
            LastPage = 0x80,
            /// <summary>
            /// 인쇄 배율 박스
            /// </summary>
            [Description("인쇄 배율 박스")]
            ZoomBox = 0x100,
            /// <summary>
            /// 확대 버튼
            /// </summary>
            [Description("확대 버튼")]
            ZoomIn = 0x200,
            /// <summary>
            /// 축소 버튼
            /// </summary>
            [Description("축소 버튼")]
            ZoomOut = 0x400,
            /// <summary>
            /// 엑셀 내보내기
            /// </summary>
            [Description("엑셀 내보내기")]
            ExportExcel = 0x800,
            /// <summary>
            /// PDF 내보내기
            /// </summary>
            [Description("PDF 내보내기")]
            ExportPDF = 0x1000,
            /// <summary>
            /// 이미지 내보내기
            /// </summary>
            [Description("이미지 내보내기")]
            ExportImage = 0x2000,
            /// <summary>
            /// Html 내보내기
            /// </summary>
            [Description("HTML 내보내기")]
            ExportHtml = 0x4000,
            /// <summary>
            /// RD Designer 실행 버튼
            /// </summary>
            [Description("DRDesigner 실행")]
            ExecDRDesigner = 0x8000,
            /// <summary>
            /// DRA 파일 Open 버튼
            /// </summary>
            [Description("DRA 열기")]
            Open = 0x10000,
            /// <summary>
            /// 레포트 필드 선택 버튼
            /// </summary>
            [Description("항목 선택")]
            SelectField = 0x20000,
            /// <summary>
            /// 미리보기 화면에 이미지 추가 버튼
            /// </summary>
            [Description("이미지 추가")]
            AddImage = 0x40000,
            /// <summary>
            /// 한글 문서 내보내기
            /// </summary>
            [Description("HWP 내보내기")]
            ExportHwp = 0x80000,
            /// <summary>
            /// 리포트 서식문서 파일
            /// </summary>
            [Description("HCELL 내보내기")]
            ExportHCell = 0x100000,
            /// <summary>
            /// 한페이지 보기 모드
            /// </summary>
            [Description("한페이지씩 보기")]
            SinglePageMode = 0x200000,
            /// <summary>
            /// 여러 페이지 보기 모드
            /// </summary>
            [Description("여러페이지 보기")]
            MultiPageMode = 0x400000,
            /// <summary>
            /// 서식뱅크 파일 복사
            /// </summary>
            [Description("서식뱅크 파일복사")]
            FormBankFileCopy = 0x800000,
            /// <summary>
            /// The names the fax cover dialogs use: PDF export, data export, prepared forms, and
            /// the title, send-to and close buttons of a hosting window.
            /// </summary>
            Pdf = ExportPDF,
            ExportDate = 0x1000000,
            Prepareds = 0x2000000,
            TITLE = 0x4000000,
            SENDTO = 0x8000000,
            CLOSE = 0x10000000,
            /// <summary>
            /// Viewer All- don't use this type
            /// </summary>
            [Description("모든 버튼")]
            ALL = 0x7FFFFFFF
        }
        #endregion
    }
}
