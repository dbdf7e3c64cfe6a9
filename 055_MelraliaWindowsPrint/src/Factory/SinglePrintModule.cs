/*
 * Tracks whether a print module is running (BUSY or WAIT) and keeps weak references to the last
 * registered dialog and viewer forms. When ClosePrintModule is called in WAIT, it closes whichever
 * of those forms is still shown. In BUSY it closes nothing and brings the blocking form to the
 * front. Reset forgets both forms and returns to WAIT.
 */
using Melralia.Windows.Print.IPrintModule;
using System;
using System.Windows.Forms;

namespace Melralia.Windows.Print.Factory
{
    /// <summary>
	/// 인쇄 모듈을 싱글톤으로 처리하기 위한 클래스
    /// </summary>
    public class SinglePrintModule
    {
        /// <summary>
        /// Weak references do not keep a closed form alive, so Target may be null by the time it is
        /// read, and every reader checks for that.
        /// </summary>
        private WeakReference _printDialog;
        private WeakReference _printViewer;

		/// <summary>
		/// 새로운 인쇄모듈이 실행되고 있는 경우에는 상태를 바꾸어 준다.(BUSY)
		/// </summary>
        public void ChangePrintBusy()
        {           
            this._printStatus = PrintModuleStatus.PRINT_BUSY;
        }

		/// <summary>
		/// 인쇄모듈 실행을 마치는 경우에는 상태를 바꾸어 준다.(WAIT)
		/// </summary>
        public void ChangePrintWait()
        {
            this._printStatus = PrintModuleStatus.PRINT_WAIT;
        }

        private PrintModuleStatus _printStatus = PrintModuleStatus.PRINT_WAIT;
		
		/// <summary>
		/// 인쇄모듈이 동작상태를 확인해준다.
		/// </summary>
		/// <returns></returns>
        public PrintModuleStatus GetCurrentStatus()
        { 
            return this._printStatus;
        }

        public void AddPrintDialog(object dialog)
        {
            // Each call replaces the previous reference, so only the latest dialog is tracked. The
            // same holds for the viewer below.
            this._printDialog = new WeakReference(dialog);
        }

        public void AddPrintViewer(object viewer)
        {
            this._printViewer = new WeakReference(viewer);
        }

		/// <summary>
		/// 인쇄모듈 생성을 가로막고 있는 창의 상태유무를 확인하여 방해하고 있는 창을 찾아 종료시킨다.
		/// </summary>
		/// <returns></returns>
        public bool ClosePrintModule()
        {
            bool returnValue = false;
            // Only WAIT allows closing. For example, in BUSY with just the dialog visible, nothing
            // is closed, the dialog is activated, and false is returned.
            switch (this._printStatus)
            {
                case PrintModuleStatus.PRINT_BUSY:
                    returnValue = false;
                    break;
                case PrintModuleStatus.PRINT_WAIT:
                    returnValue = true;
                    break;
            }

            if (returnValue)
            {
                // The dialog is closed before the viewer, and each is closed only if it exists.
                this.ClosePrintModule(this._printDialog);
                this.ClosePrintModule(this._printViewer);                
            }
            else
            { 
                // 방해하고 있는 창을 강조한다.
                this.OnActiveForm();
            }

            return returnValue;
        }

        private bool IsExistForm(WeakReference weakReference)
        {
            bool returnValue = false;

            if (weakReference != null)
            {
                Form targetForm = weakReference.Target as Form;
                if (targetForm != null)
                {
                    // A form counts as present only if its handle has been created and it is
                    // visible; a hidden or disposed form counts as absent.
                    if (targetForm.Created == true && targetForm.Visible)
                        returnValue = true;
                }                    
            }

            return returnValue;
        }
        
        private void ActiveForm(WeakReference weakReference)
        {
            // There is no null check on the reference itself; OnActiveForm calls this only after
            // IsExistForm has returned true for the same reference.
            Form form = weakReference.Target as Form;
            if (form != null)
            {
                form.Activate(); 
            }           
        }
		
        /// <summary>
        /// Picks one form to activate. If both are shown, it activates the dialog when the viewer
        /// has a Parent and the viewer otherwise. If only one is shown, it activates that one, and
        /// if neither is shown, it does nothing.
        /// </summary>
        private bool OnActiveForm()
        {
            bool returnValue = false;
            bool isExistDialog = this.IsExistForm(this._printDialog);
            if (this.IsExistForm(this._printViewer))
            {
                if (isExistDialog)
                {
                    Form targetForm = this._printViewer.Target as Form;
                    if (targetForm != null)
                    {
                        if (targetForm.Created == true && targetForm.Visible)
                        {
                            // 뷰어가 글래스폼에 있다면?
                            if (targetForm.Parent != null)
                            { 
                                this.ActiveForm(this._printDialog);
                            }
                            else
                            { 
                                this.ActiveForm(this._printViewer);
                            }
                        }                        
                    }
                }
                else
                {
                    this.ActiveForm(this._printViewer);
                }                
            }
            else
            {
                if (isExistDialog)
                    this.ActiveForm(this._printDialog);                
            }

            // The result stays false on every path, and ClosePrintModule ignores it.
            return returnValue; 
        }
		
        private void ClosePrintModule(WeakReference weakReference)
        {
            if (weakReference != null)
            {
                Form targetForm = weakReference.Target as Form;
                if (targetForm != null)
                {
                    // Forms already hidden or not yet created are left untouched.
                    if (targetForm.Created == true && targetForm.Visible)
                    { 
                        targetForm.Close();
                        weakReference = null;
                    }
                }               
            }
        }

        /// <summary>
        /// The tracked forms are dropped without being closed, and the status goes back to WAIT.
        /// </summary>
        public void Reset()
        {
            this._printDialog = null;
            this._printViewer = null;
            this.ChangePrintWait();
        }

        public enum PrintModuleStatus
        { 
            PRINT_BUSY,
            PRINT_WAIT
        }
    }
}
