/*
 * Shows a splash form with a message over a parent form and drives it from a BackgroundWorker. A
 * Show overload stores the parent and message and starts the worker. DoWork then creates the form
 * on the worker thread and polls every 100 ms, copying pending Message and Visible values into the
 * form and pumping messages with Application.DoEvents, until Close requests cancellation. The
 * setters only record pending values in shared fields that the loop reads, and SafeCrossThread
 * refuses a new Show while a worker is busy or a form still exists. Failures are appended to
 * SPLASH.log in the application base directory.
 */
using System;
using System.IO;
using System.Windows.Forms;
using System.ComponentModel;
using System.Drawing;
using System.Threading;
using Melralia.Common.Windows.Forms.ProgressBar;

namespace Melralia.Common.Windows.Forms
{
    /// <summary>
    /// 처리 중 배경에 투명도를 표시하는 스플레시 컴포넌트입니다.
    /// </summary>
    [ToolboxBitmap( typeof( BackgroundWorker ) )]
    public class SbSplashBar : Component
    {
        #region << 컴포넌트 디자이너 >>

        /// <summary>
        /// 컴포넌트 디자이너에서 사용되는 필드입니다.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        #endregion

        #region << 멤버필드 >>

        /// <summary>
        /// 처리 백그라운드 워커
        /// </summary>
        private BackgroundWorker _worker;
        /// <summary>
        /// 화면에 보이는 스플래시폼
        /// </summary>
        private SpSplashBarForm _form;
        /// <summary>
        /// 변경되 보이기 값
        /// </summary>
        private Boolean _changedVisible;
        /// <summary>
        /// 부모화면
        /// </summary>
        private Form _parent;

        #endregion

        #region << protected Dispose >>
        /// <summary>
        /// 사용된 리소스를 모두 정리합니다.
        /// </summary>
        /// <param name="disposing">관리되는 리소스를 삭제해야하면 true이고, 그렇지 않으면 false입니다</param>
        protected override void Dispose( bool disposing )
        {
            // Only the designer container is released here; the worker and form are released by
            // Close, the work loop and the completion handler.
            if ( disposing && ( components != null ) )
            {
                components.Dispose();
            }
            base.Dispose( disposing );
        }

        #endregion

        #region 컴포넌트 디자이너에서 생성한 코드

        /// <summary>
        /// 디자이너 지원에 필요한 메서드입니다.
        /// 이 메서드의 내용을 코드 편집기로 수정하지 마십시오.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
        }

        #endregion

        #region << [I] 생성자 >>
        /// <summary>
        /// 기본 생성자 입니다.
        /// </summary>
        public SbSplashBar()
        {
            //
            // Windows.Forms 클래스 컴포넌트 디자이너 지원에 필요합니다.
            //
            InitializeComponent();
            // Matching the pending message to the default keeps the polling loop from seeing a
            // change and replacing the text with an empty string on its first pass.
            _changedMessage = _message;
        }
        /// <summary>
        /// 기본 생성자 입니다.
        /// </summary>
        public SbSplashBar( IContainer container )
        {
            // Registering with the container lets the owning container dispose this component
            // along with itself.
            container.Add( this );

            //
            // Windows.Forms 클래스 컴포넌트 디자이너 지원에 필요합니다.
            //
            InitializeComponent();
            _changedMessage = _message;
        }

        #endregion

        #region << [P] Visibled >>
        /// <summary>
        /// 화면에 보이는 여부를 결정하는 프로퍼티 입니다.
        /// </summary>
        public Boolean Visible
        {
            // The value is applied only by the polling loop, and DoWork sets it to true when it
            // starts, so a false set before Show has no effect.
            set
            {
                try
                {
                    _changedVisible = value;
                }
                catch ( Exception ex )
                {
                    File.AppendAllText( AppDomain.CurrentDomain.BaseDirectory + "SPLASH.log", ex.Message );
                }
            }
        }
        #endregion

        #region << private string Message; >>

        /// <summary>
        /// _message is the text currently on the form and _changedMessage is the pending text set
        /// from outside; the loop copies the pending text across when the two differ.
        /// </summary>
        private String _message = "요청을 처리 중 입니다.";
        private String _changedMessage = String.Empty;

        /// <summary>
        /// 화면에 보이는 문구 입니다.
        /// </summary>
        [DefaultValue("요청을 처리 중 입니다.")]
        public String Message
        {
            // Setting the message while the splash is up takes effect within about 100 ms, and
            // since Show(message) is ignored in that state, this setter is the way to change the
            // text then.
            set
            {
                try
                {
                    _changedMessage = value;
                }
                catch ( Exception ex )
                {
                    File.AppendAllText( AppDomain.CurrentDomain.BaseDirectory + "SPLASH.log", ex.Message );
                }
            }
        }

        #endregion

        #region << Form Parent >>
        /// <summary>
        /// The form is passed to the splash form's constructor and is activated and focused again
        /// by Close, and RunWorker does nothing while it is null.
        /// </summary>
        public Form Parent
        {
            set
            {
                this._parent = value;
            }
        }
        #endregion

        #region << Run Worker >>
        private void RunWorker()
        {
            try
            {
                // Without a parent no worker is started, and Show returns silently.
                if ( this._parent == null )
                    return;

                // A leftover worker is cancelled and disposed before a new one replaces it.
                if ( this._worker != null )
                {
                    if ( this._worker.IsBusy )
                        this._worker.CancelAsync();
                    this._worker.Dispose();
                }
                this._worker = new BackgroundWorker();
                // Cancellation must be enabled, because CancellationPending is the only exit of
                // the DoWork loop and Close raises it through CancelAsync.
                this._worker.WorkerSupportsCancellation = true;
                this._worker.DoWork += new DoWorkEventHandler( _worker_DoWork );
                this._worker.RunWorkerCompleted += new RunWorkerCompletedEventHandler( _worker_RunWorkerCompleted );
                this._worker.RunWorkerAsync();
            }
            catch ( Exception ex )
            {
                File.AppendAllText( AppDomain.CurrentDomain.BaseDirectory + "SPLASH.log", ex.Message );
            }
        }
        #endregion

        #region << _workerRunWorkerCompleted >>

        /// <summary>
        /// Raised after DoWork returns; nulling _worker lets SafeCrossThread and RunWorker treat
        /// the component as idle again.
        /// </summary>
        void _worker_RunWorkerCompleted( object sender, RunWorkerCompletedEventArgs e )
        {
            try
            {
                if ( _worker != null )
                    _worker.Dispose();
                _worker = null;
            }
            catch ( Exception ex )
            {
                File.AppendAllText( AppDomain.CurrentDomain.BaseDirectory + "SPLASH.log", ex.Message );
            }
        }

        #endregion

        #region << Separe CrossThread >>

        /// <summary>
        /// Returns true only when no worker is running and no splash form exists, so a Show issued
        /// while the splash is displayed is dropped.
        /// </summary>
        private Boolean SafeCrossThread()
        {
            if ( this._worker != null && this._worker.IsBusy )
                return false;
            if ( this._form != null )
                return false;

            return true;
        }

        #endregion

        #region << [M] Show >>

        #region Show(Form parent, String message) 메소드 구현.

        /// <summary>
        /// 화면에 일시정지된 메세지를 표시합니다. 
        /// </summary>
        /// <param name="message">일시정지중에 화면에 표시될 문구 입니다.</param>
        public void Show( Form parent, String message )
        {
            if ( !SafeCrossThread() )
                return;

            // Parent and message are stored before the worker starts because DoWork reads them
            // when it builds the form.
            this._parent = parent;
            // Both fields get the same value, so the loop does not apply the text a second time as
            // a change.
            _changedMessage = _message = message;
            RunWorker();
        }

        #endregion

        #region Show() 메소드 구현.

        /// <summary>
        /// 화면에 일시정지된 메세지를 표시합니다. 
        /// </summary>
        public void Show()
        {
            if ( !SafeCrossThread() )
                return;

            // Uses whatever parent and message were set earlier.
            RunWorker();
        }

        #endregion

        #region Show(String message) 메소드 구현.

        /// <summary>
        /// 화면에 일시정지된 메세지를 표시합니다. 
        /// </summary>
        /// <param name="message">일시정지중에 화면에 표시될 문구 입니다.</param>
        public void Show( String message )
        {
            if ( !SafeCrossThread() )
                return;

            _changedMessage = _message = message;
            RunWorker();
        }

        #endregion
#endregion

        #region << _worker DoWork >>

        private void _worker_DoWork( object sender, DoWorkEventArgs e )
        {
            try
            {
                // The form is created and shown on the worker thread, which has no message loop of
                // its own, so the DoEvents calls below pump its messages.
                _form = new SpSplashBarForm( this._parent, _message );
                _form.TopMost = true;
                _form.Show();
                // Forces the pending visibility to shown, so the loop's sync step does not hide
                // the form right away.
                _changedVisible = true;
                do
                {
                    // The 100 ms sleep sets the polling rate, so message, visibility and
                    // cancellation changes take up to about that long to apply.
                    System.Threading.Thread.Sleep( 100 );

                    if ( _changedMessage != _message )
                        if ( _form != null && !_form.IsDisposed )
                        {
                            // _message is updated only after the form takes the text, so each
                            // change is applied once.
                            _form.Message = _changedMessage;
                            _message = _changedMessage;
                        }

                    System.Windows.Forms.Application.DoEvents();
                    if ( _form != null && !_form.IsDisposed )
                    {
                        // Visibility is written only when it differs, which avoids repeated show
                        // or hide calls on every pass.
                        if ( _changedVisible != _form.Visible )
                            _form.Visible = _changedVisible;
                    }
                    System.Windows.Forms.Application.DoEvents();
                } while ( !_worker.CancellationPending );
                // Once cancellation is seen, the form is closed and disposed here on the thread
                // that created it.
                if ( _form != null && !_form.IsDisposed )
                {
                    _form.Close();
                    _form.Dispose();
                }
                // Clearing _form lets SafeCrossThread allow the next Show, also when the form was
                // already closed.
                _form = null;

                System.Windows.Forms.Application.DoEvents();
            }
            catch ( Exception ex )
            {
                // Only the exception message is logged, and the form, if it was created, is closed
                // and disposed.
                File.AppendAllText( AppDomain.CurrentDomain.BaseDirectory + "SPLASH.log", ex.Message );
                if ( _form != null )
                {
                    _form.Close();
                    _form.Dispose();
                }
            }
        }

        #endregion

        #region << [M] Close >>
        /// <summary>
        /// 화면 대기화면을 닫는 메소드 입니다.
        /// </summary>
        public void Close()
        {
            try
            {
                // CancelAsync only raises CancellationPending; the loop ends on its next check,
                // and the worker then closes the form.
                if ( _worker != null )
                {
                    if ( _worker.IsBusy )
                        _worker.CancelAsync();
                    _worker.Dispose();
                }
                if ( this._parent != null )
                {
                    // Activating and focusing the parent returns input to it after the splash.
                    this._parent.Activate();
                    this._parent.Focus();
                }
            }
            catch ( Exception ex )
            {
                File.AppendAllText( AppDomain.CurrentDomain.BaseDirectory + "SPLASH.log", ex.Message );
            }
        }
        #endregion
    }
}
