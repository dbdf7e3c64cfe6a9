/*
 * Extends NonFinalizeDisposable with a finalizer, so an instance the garbage collector finalizes
 * still runs Dispose with false.
 */
using System;
using Melralia.Common.Windows;

namespace Melralia.Framework.Windows.UI.Containers.FlexGrids {

    /// 
    /// Passive Dispose을 구현한 Base 클래스를 제공합니다. 
    /// 
    [Serializable()]
    class Disposable : NonFinalizeDisposable {

        /// 
        /// 해제자입니다.
        /// 
        ~Disposable() {
            // Passes false, the usual dispose-pattern flag for a call from the finalizer rather
            // than from code.
            this.Dispose( false );
        }

        #region ♣ 생성자 ♣

        public Disposable()
            : base() { }

        #endregion
    }
}
