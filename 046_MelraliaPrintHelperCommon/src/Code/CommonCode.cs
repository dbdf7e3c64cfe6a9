using System;

namespace Melralia.PrintHelper.Common.Code
{
    public class CommonCode
    {
        /// <summary>
        /// Codes returned by the print web service; only "0000" means the call succeeded.
        /// </summary>
        public static class STATUS_CODE
        {
            /// <summary>
            /// API 콜 성공
            /// </summary>
            public const String SUCCESS = "0000";
            /// <summary>
            /// API 실패
            /// </summary>
            public const String ERROR = "9999";

        }

        /// <summary>
        /// Message text paired with the status code of the same name.
        /// </summary>
        public static class STATUS_MESSAGE
        {
            /// <summary>
            /// API 콜 성공 메시지
            /// </summary>
            public const String SUCCESS = "SUCCESS";
            /// <summary>
            /// API 콜 실패 메시지
            /// </summary>
            public const String ERROR = "ERROR";
        }

        /// <summary>
        /// Service key sent with each call; the method keys below belong to this service.
        /// </summary>
        public static class SERVICE_CODE
        {
            /// <summary>
            /// smartaprint
            /// </summary>
            public const String SMARTA_PRINT_SVC = "smartAPrintSvc";
        }

        public static class METHOD_CODE
        {
            /// <summary>
            /// Method keys for listing, uploading, downloading, deleting and enabling user report
            /// layouts on the print service.
            /// </summary>
            public static class SMARTA_PRINT_SVC
            {
                /// <summary>
                /// 보고서별 간편인쇄 목록 조회
                /// </summary>
                public const String GET_USER_REPORT_LIST = "getUserReportList";

                /// <summary>
                /// 사용자 커스텀보고서 업로드
                /// </summary>
                public const String UPLOAD_USER_REPORT = "uploadUserReport";

                /// <summary>
                /// 사용자 커스텀보고서 다운로드
                /// </summary>
                public const String DOWNLOAD_REPORT = "downloadReport";

                /// <summary>
                /// 사용자 커스텀보고서 삭제
                /// </summary>
                public const String DELETE_USER_REPORT = "deleteUserReport";

                /// <summary>
                /// 사용자 커스텀보고서 내 리포트 관리에서 사용 또는 사용하지 않음 처리
                /// </summary>
                public const String SET_USE_USER_REPORT = "setUseUserReport";

            }
        }
    }
}
