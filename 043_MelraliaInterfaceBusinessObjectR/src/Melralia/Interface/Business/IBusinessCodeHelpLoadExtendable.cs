using System;

namespace Melralia.Interface.Business
{
    /// <summary>
    /// 코드도움을 읽기 전에 OnCodeHelpLoaderExtending으로 다른 로더(클래스ID, 어셈블리)를 고를 수 있는 로더.
    /// </summary>
    public interface IBusinessCodeHelpLoadExtendable
    {
        event EventHandler<CodeHelpLoaderExtendingEventArgs> OnCodeHelpLoaderExtending;
    }

    public class CodeHelpLoaderExtendingEventArgs : EventArgs
    {
        /// <summary>
        /// 코드도움을 대신 읽을 로더의 클래스ID.
        /// </summary>
        public string ExtendedLoaderClassID { get; set; }

        /// <summary>
        /// 그 로더가 든 어셈블리 파일.
        /// </summary>
        public string ExtendedLoaderAssemblyPath { get; set; }
    }
}
