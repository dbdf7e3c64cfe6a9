/*
 * Drives the form's custom title bar and toolbar. Toolbar actions are gated by enable flags and
 * forward fixed codes to OnSys handlers, KeyDown is turned into a hot-key lookup, title-bar
 * picture boxes swap images by mouse state, and the form is dragged by drawing a reversible frame
 * on screen. It also runs the per-menu video tip: a list XML is read to compare the local file's
 * size and MD5-derived checksum, a download runs on a delegate's BeginInvoke, and its callback
 * shows dialogs through MsgBoxShow before the player process kept in wmvPrcss/wmvPrcssName is
 * killed or started. isDownLoadingWmv is set when a download starts and cleared in the callback,
 * so clicks on the video button are ignored in between. OnPaint fills the company label when the
 * form's connection differs from the workspace's, SetButtons places that label after the last
 * visible label, and the splash methods switch the cursor or a lazily created SpSplashBar.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Security.Cryptography;
using System.Windows.Forms;
using Melralia.BravoVex.AppVirtualzation;
using Melralia.Common.Windows.Forms;
using Melralia.Digital.SystemRepository;
using Melralia.Framework.Windows.Interfaces;
using Melralia.Fuzzy.Framework;
using Melralia.Fuzzy.Windows.Drawing;
using Melralia.Interface.Business;

namespace Melralia.Fuzzy.Windows.UI.Forms
{
    public partial class SydaZaForm : Melralia.Framework.Business.Impl.View.BusinessFormBase
    {
        #region Custom Menu Toolbar _기능모음버튼 Panel

        /// <summary>
        /// Each ToolButton_*_Click method runs its OnSys handler only when the matching enable flag
        /// is set, passing a fixed code; with the flag off the call does nothing and reports
        /// nothing back.
        /// </summary>
        public void ToolButton_Code_Click()
        {
            if ( _toolButton_Code_Enable )
            {
                OnSysCode( 2000 );
            }
        }

        public void ToolButton_Delete_Click()
        {
            if ( _toolButton_Delete_Enable )
            {
                OnSysDelete( 3000 );
            }
        }

        public void ToolButton_ConditionSearch_Click()
        {
            if ( _toolButton_ConditionSearch_Enable )
            {
                OnSysConditionSearch( 7000 );
            }
        }

        public void ToolButton_Print_Click()
        {
            if ( _toolButton_Print_Enable )
            {
                OnSysPrint( 4000 );
            }
        }

        public void ToolButton_Search_Click()
        {
            if ( _toolButton_Search_Enable )
            {
                OnSysSearch( 6000 );
            }
        }

        public void ToolButton_Quit_Click()
        {
            // Quit checks _toolButton_Close_Enable, the same flag the close picture box uses, but
            // passes 1000 where the title close button passes 1100.
            if ( _toolButton_Close_Enable )
            {
                OnSysQuit( 1000 );
            }
        }

        /// <summary>
        /// KeyDown 이벤트 발생 시, 등록된 HotKey 확인 후 Button Click 이벤트 처리
        /// </summary>
        /// <param name="e"></param>
        /// <returns></returns>
        public bool FindToolButtonHotKey( KeyEventArgs e )
        {
            // Modifiers are tested in the order Alt, Control, Shift and only the first one found
            // is sent, so Ctrl+Shift+K is looked up as {ControlKey, K} and the Shift is dropped.
            if (e.Alt)
            {                
                Keys[] _keyevent = new Keys[2];
                _keyevent[0] = Keys.Alt;
                _keyevent[1] = e.KeyCode;

                // The result of FindHotKey goes back to the KeyDown caller unchanged.
                return _기능모음버튼_Panel.FindHotKey( _keyevent );
            }
            else if (e.Control)
            {             
                 Keys[] _keyevent = new Keys[2];
                 // Control is sent as Keys.ControlKey (a key code), while Alt and Shift are sent
                 // as the modifier values Keys.Alt and Keys.Shift, so registered hot keys must use
                 // these same values to match.
                 _keyevent[0] = Keys.ControlKey;
                 _keyevent[1] = e.KeyCode;

                return _기능모음버튼_Panel.FindHotKey( _keyevent );
            }
            else if (e.Shift)
            {
                Keys[] _keyevent = new Keys[2];
                _keyevent[0] = Keys.Shift;
                _keyevent[1] = e.KeyCode;

                return _기능모음버튼_Panel.FindHotKey( _keyevent );
            }            
            else
            {
                // Without a modifier the array has a single element, so F5 alone is looked up as
                // {F5}.
                Keys[] _keyevent = new Keys[1];
                _keyevent[0] = e.KeyCode;

                return _기능모음버튼_Panel.FindHotKey( _keyevent );
            }

        }

        #endregion Custom Menu Toolbar _기능모음버튼 Panel

        #region Event Handler

        #region 상단메뉴부분

        #region 클릭 이벤트
        private void OnMenuItem_SetDsp_Click( object sender, EventArgs e )
        {
            OnSetDisplayConfig();
        }

        private void OnToolBarSearch_Click( object sender, EventArgs e )
        {
        }

        private void OnToolBarHelp_Click( object sender, EventArgs e )
        {
        }

        private void OnToolBarPrint_Click( object sender, EventArgs e )
        {
        }

        private void OnToolBarDelete_Click( object sender, EventArgs e )
        {
        }

        private void OnToolBarCode_Click( object sender, EventArgs e )
        {
        }

        /// <summary>
        /// The menu quit calls OnSysQuit directly, without the _toolButton_Close_Enable check that
        /// ToolButton_Quit_Click applies.
        /// </summary>
        private void OnToolBarQuit_Click( object sender, EventArgs e )
        {
            OnSysQuit( 1000 );
        }
        #endregion

        #region Plus Form Top 버튼 Events

        #region help 버튼
        /// <summary>
        /// Every help-button mouse handler first shows the disabled image when the form isn't
        /// activated or help is disabled, so a disabled button never looks hovered or pressed.
        /// </summary>
        private void top_rbtn_help_MouseLeave( object sender, EventArgs e )
        {
            if( !isActivated || !_toolButton_Help_Enable )
            {
                this.top_rbtn_help.Image = top_rbtn_help_disable;
            }
            else
            {
                this.top_rbtn_help.Image = top_rbtn_help_normal;
            }
        }

        private void top_rbtn_help_MouseEnter( object sender, EventArgs e )
        {
            if( !isActivated || !_toolButton_Help_Enable )
            {
                this.top_rbtn_help.Image = top_rbtn_help_disable;
            }
            else
            {
                this.top_rbtn_help.Image = top_rbtn_help_over;
            }
        }

        private void top_rbtn_help_MouseDown( object sender, MouseEventArgs e )
        {
            if( !isActivated || !_toolButton_Help_Enable )
            {
                this.top_rbtn_help.Image = top_rbtn_help_disable;
            }
            else
            {
                this.top_rbtn_help.Image = top_rbtn_help_click;
            }
        }

        /// <summary>
        /// On release the hover image comes back, because the cursor is still over the button, and
        /// only then is OnSysHelp called; releasing on a disabled button only redraws it.
        /// </summary>
        private void top_rbtn_help_MouseUp( object sender, MouseEventArgs e )
        {
            if( !isActivated || !_toolButton_Help_Enable )
            {
                this.top_rbtn_help.Image = top_rbtn_help_disable;
            }
            else
            {
                this.top_rbtn_help.Image = top_rbtn_help_over;

                OnSysHelp( 5000 );
            }
        }
        #endregion

        #region 최소화버튼
        /// <summary>
        /// The minimize and maximize images depend on Attach and isActivated rather than on an
        /// enable flag, so an attached form always shows them as disabled.
        /// </summary>
        private void pbox_min_MouseLeave( object sender, EventArgs e )
        {
            if( Attach || !isActivated )
                this.pbox_min.Image = top_rbtn_mini_disable;
            else
                this.pbox_min.Image = top_rbtn_mini_normal;
        }

        private void pbox_min_MouseEnter( object sender, EventArgs e )
        {
            if( Attach || !isActivated )
                this.pbox_min.Image = top_rbtn_mini_disable;
            else
                this.pbox_min.Image = top_rbtn_mini_over;
        }

        private void pbox_min_MouseDown( object sender, MouseEventArgs e )
        {
            if( Attach || !isActivated )
                this.pbox_min.Image = top_rbtn_mini_disable;
            else
                this.pbox_min.Image = top_rbtn_mini_click;
        }

        /// <summary>
        /// Unlike the other handlers this doesn't check isActivated, and OnMinWindow is raised even
        /// for an attached form, which is not minimized.
        /// </summary>
        private void pbox_min_MouseUp( object sender, MouseEventArgs e )
        {
            if( !Attach )
                this.WindowState = FormWindowState.Minimized;
            OnMinWindow( new EventArgs() );
        }
        #endregion 최소화버튼

        #region 최대화버튼

        private void pbox_max_MouseLeave( object sender, EventArgs e )
        {
            if( Attach || !isActivated )
                this.pbox_max.Image = top_rbtn_max_disable;
            else
                this.pbox_max.Image = top_rbtn_max_normal;
        }

        private void pbox_max_MouseEnter( object sender, EventArgs e )
        {
            if( Attach || !isActivated )
                this.pbox_max.Image = top_rbtn_max_disable;
            else
                this.pbox_max.Image = top_rbtn_max_over;
        }

        private void pbox_max_MouseDown( object sender, MouseEventArgs e )
        {
            if( Attach || !isActivated )
                this.pbox_max.Image = top_rbtn_max_disable;
            else
                this.pbox_max.Image = top_rbtn_max_click;
        }

        /// <summary>
        /// The maximize state is tracked in isMaxWindow rather than read from WindowState. When
        /// maximized, the four max-button images are replaced by the restore set, and the originals
        /// come back on restore. The box itself only changes picture at its next mouse event.
        /// _isResizable is false while maximized.
        /// </summary>
        private void pbox_max_MouseUp( object sender, MouseEventArgs e )
        {
            if( !Attach )
            {
                if( isMaxWindow )
                {
                    this.WindowState = FormWindowState.Normal;
                    top_rbtn_max_normal = ImageManager( IMAGELLIST.top_rbtn_max_normal );
                    top_rbtn_max_over = ImageManager( IMAGELLIST.top_rbtn_max_over );
                    top_rbtn_max_click = ImageManager( IMAGELLIST.top_rbtn_max_click );
                    top_rbtn_max_disable = ImageManager( IMAGELLIST.top_rbtn_max_disable );

                    isMaxWindow = false;
                    _isResizable = true;
                }
                else
                {                                     
                    // Maximizing is bounded to SystemInformation.WorkingArea, the primary display
                    // area without the taskbar, so the form does not cover the taskbar.
                    this.MaximizedBounds = new Rectangle( SystemInformation.WorkingArea.Left,SystemInformation.WorkingArea.Top,SystemInformation.WorkingArea.Width,SystemInformation.WorkingArea.Height);
                    this.WindowState = FormWindowState.Maximized;
                    top_rbtn_max_normal = ImageManager( IMAGELLIST.top_rbtn_default_normal );
                    top_rbtn_max_over = ImageManager( IMAGELLIST.top_rbtn_default_over );
                    top_rbtn_max_click = ImageManager( IMAGELLIST.top_rbtn_default_click );
                    top_rbtn_max_disable = ImageManager( IMAGELLIST.top_rbtn_default_disable );

                    isMaxWindow = true;
                    _isResizable = false;
                }
            }
            // OnMaxWindow is raised whether or not the state changed, including when the form is
            // attached.
            OnMaxWindow( new EventArgs() );
        }

        #endregion 최대화버튼

        #region 닫기버튼
        private void pbox_Close_MouseLeave( object sender, EventArgs e )
        {
            if( !isActivated || !_toolButton_Close_Enable )
            {
                this.pbox_Close.Image = top_rbtn_close_disable;
            }
            else
            {
                this.pbox_Close.Image = top_rbtn_close_normal;
            }
        }

        private void pbox_Close_MouseEnter( object sender, EventArgs e )
        {
            if( !isActivated || !_toolButton_Close_Enable )
            {
                this.pbox_Close.Image = top_rbtn_close_disable;
            }
            else
            {
                this.pbox_Close.Image = top_rbtn_close_over;
            }
        }

        private void pbox_Close_MouseDown( object sender, MouseEventArgs e )
        {
            if( !isActivated || !_toolButton_Close_Enable )
            {
                this.pbox_Close.Image = top_rbtn_close_disable;
            }
            else
            {
                this.pbox_Close.Image = top_rbtn_close_click;
            }
        }

        /// <summary>
        /// Releasing an enabled close button shows the hover image and calls OnSysQuit with 1100; a
        /// disabled or inactive one only redraws as disabled.
        /// </summary>
        private void pbox_Close_MouseUp( object sender, MouseEventArgs e )
        {
            if( !isActivated || !_toolButton_Close_Enable )
            {
                this.pbox_Close.Image = top_rbtn_close_disable;
            }
            else
            {
                if( pbox_Close != null )
                {
                    this.pbox_Close.Image = top_rbtn_close_over;
                }
                OnSysQuit( 1100 );
            }
        }

        #endregion 닫기버튼

        #region titleMove

        /// <summary>
        /// Dragging starts only for a form that is neither attached nor maximized. m_recSelect
        /// starts at the form's screen bounds and a frame is drawn around it with XOR-style
        /// reversible drawing, so drawing the same rectangle twice erases it.
        /// </summary>
        private void Form_title_MouseDown( object sender, MouseEventArgs e )
        {
            if( !Attach && !isMaxWindow )
            {
                isTitlePressed = true;
                OldPos = e.Location;
                m_recSelect = this.Bounds;
                ControlPaint.DrawReversibleFrame( m_recSelect, Color.FromArgb( 156, 158, 160 ), FrameStyle.Thick );
            }
        }

        /// <summary>
        /// Each move erases the previous frame, shifts the rectangle by the pointer delta and draws
        /// it again. With OldPos (10,5) and e.Location (14,3), X grows by 4 and Y shrinks by 2. The
        /// title control doesn't move during the drag, so the deltas stay consistent.
        /// </summary>
        private void Form_title_MouseMove( object sender, MouseEventArgs e )
        {
            if( isTitlePressed )
            {
                ControlPaint.DrawReversibleFrame( m_recSelect, Color.FromArgb( 156, 158, 160 ), FrameStyle.Thick );

                m_recSelect.Y += e.Y - OldPos.Y;

                m_recSelect.X += e.X - OldPos.X;

                ControlPaint.DrawReversibleFrame( m_recSelect, Color.FromArgb( 156, 158, 160 ), FrameStyle.Thick );
                // OldPos is updated after every move so the next delta is incremental rather than
                // measured from the press point.
                OldPos = e.Location;
            }
        }

        /// <summary>
        /// The last frame must be erased before the form moves, or an outline would stay on the
        /// screen; the form then takes the rectangle's bounds and repaints.
        /// </summary>
        private void Form_title_MouseUp( object sender, MouseEventArgs e )
        {
            if( isTitlePressed )
            {
                isTitlePressed = false;
                ControlPaint.DrawReversibleFrame( m_recSelect, Color.FromArgb( 156, 158, 160 ), FrameStyle.Thick );
                this.Bounds = m_recSelect;

                this.Invalidate();
            }
        }
        #endregion titleMove

        #region 좌 Wing 영역 버튼

        /// <summary>
        /// An empty HappyURL does nothing; otherwise a separate browser process is started with the
        /// URL as its argument.
        /// </summary>
        private void bt_happyLink_Click( object sender, DzMouseEventArgs e )
        {
            if( HappyURL != "" )
            {
                Process.Start( "IExplore.exe", HappyURL );
            }
        }

        /// <summary>
        /// Video tip button: a platform "2" install opens a web address; otherwise the local file
        /// is checked against the list XML and played, with a download offered when it differs or
        /// is missing.
        /// </summary>
        private void bt_WmvLink_Click( object sender, DzMouseEventArgs e )
        {
            // A click during a pending download is ignored until RemoteWorkerAsyncCallback clears
            // the flag.
            if( isDownLoadingWmv )
                return;
            try
            {
                // Nothing happens when the list XML file doesn't exist.
                if( File.Exists( xmlPath ) )
                {
                    string wmvSize = "";
                    string wmvCheckSum = "";

                    DataSet ds = new DataSet();

                    ds.ReadXml( xmlPath );

                    if( ds != null && ds.Tables.Count > 0 && ds.Tables[0].Rows.Count > 0 )
                    {
                        // FileName is upper-cased and ".ZIP" is removed, so "abc_01.wmv.zip"
                        // becomes "ABC_01.WMV". The filter below still matches it for MenuID "ABC"
                        // because DataTable comparisons are case-insensitive by default.
                        foreach( DataRow dr in ds.Tables[0].Rows )
                        {
                            dr["FileName"] = dr["FileName"].ToString().ToUpper().Replace( ".ZIP", "" );
                        }

                        DataRow[] arrRows = ds.Tables[0].Select( string.Format( "FileName='{0}_01.wmv'", MenuID ) );
                        if( arrRows.Length > 0 )
                        {
                            // The platform is read from the global objects first; if that lookup
                            // throws, the same setting is read from Repository instead. Only the
                            // value "2" selects the web path.
                            bool isLMCPlatform = false;
                            try
                            {
                                if( FuzzyFramework.GlobalObjects.Exists( "Platform" ) && "2".Equals( FuzzyFramework.GlobalObjects[ "Platform" ] ) )
                                {
                                    isLMCPlatform = true;
                                }
                            }
                            catch
                            {
                                using( Repository repository = new Repository( "48F20D29-041D-4bcf-AC7B-3F50DCE07F4A", OpenTypeEnum.Read ) )
                                {
                                    if( repository.Exists( "Melralia/Digital/Install/iPlus", "Platform" ) )
                                    {
                                        string platform = repository.Get( "Melralia/Digital/Install/iPlus", "Platform" );
                                        if( platform == "2" )
                                        {
                                            isLMCPlatform = true;
                                        }
                                    }
                                }
                            }

                            if( isLMCPlatform )
                            {
                                // On that platform the video is opened by address, built from the
                                // row's UpdateVersion and the menu's file name, and no local file
                                // is checked or played.
                                string URL = "http://download.vendor.example/VSiPlus/" + arrRows[0]["UpdateVersion"].ToString() + "/Util/WMV/" + ( MenuID + "_01.wmv" );
                                API.ExecuteUrl( URL );
                                return;
                            }
                            else if( File.Exists( wmvPath ) )
                            {
                                // The local copy is compared with the list by byte length and by
                                // the decimal text of CalculateChecksum. Either mismatch offers
                                // the download.
                                wmvSize = arrRows[0]["FileSize"].ToString();
                                wmvCheckSum = arrRows[0]["CheckSum"].ToString();

                                FileInfo fInfo = new FileInfo( wmvPath );
                                bool isSameFileSize = ( fInfo.Length.ToString() == wmvSize ) ? true : false;
                                bool isSameCheckSum = ( ( CalculateChecksum( wmvPath ).ToString() ) == wmvCheckSum ) ? true : false;

                                if( !isSameFileSize || !isSameCheckSum )
                                {
                                    DialogResult dr = SydaZaMessageBox.Show( "새롭게 업데이트 된 동영상 활용 팁이 존재합니다. \n다운로드 하시겠습니까?", "동영상 활용 팁", SydaZaMessageBoxButtons.YesNo );
                                    if( dr == DialogResult.Yes )
                                        WmvUpdate();
                                }
                                // WmvUpdate only starts a background download, so the player
                                // restarts here with the file now on disk; the callback offers
                                // playback again when the download ends.
                                KillWmvPlayer();
                                PlayWmvPlayer();
                            }
                            else
                            {
                                // When there's no local file, the user is told and the download
                                // starts right away.
                                SydaZaMessageBox.Show( "해당 메뉴에 대한 동영상 활용 팁을 다운로드 합니다." );
                                WmvUpdate();
                            }

                        }
                        else
                        {
                            // A list XML without a row for this menu only shows a message.
                            SydaZaMessageBox.Show( "동영상이 없습니다." );
                        }
                    }
                }
            }
            catch( Exception )
            {
                // Any exception in the whole sequence ends the click without a message.
                return;
            }
        }

        /// <summary>
        /// An empty KnowURL does nothing. Otherwise a new non-modal form of fixed 527 by 633 size
        /// is shown with a WebBrowser filling it, with script error dialogs suppressed, and it
        /// navigates to KnowURL.
        /// </summary>
        private void bt_knowLink_Click( object sender, DzMouseEventArgs e )
        {
            if( KnowURL != "" )
            {
                Form f = new Form();
                f.FormBorderStyle = FormBorderStyle.Fixed3D;
                f.MaximizeBox = false;
                f.Icon = MelraliaGraphics.GetIcon( "작성도우미" );
                f.Text = "지식도우미";
                WebBrowser wb = new WebBrowser();
                f.Controls.Add( wb );
                wb.ScriptErrorsSuppressed = true;
                wb.Dock = DockStyle.Fill;
                f.Size = new Size( 527, 633 );
                wb.Navigate( KnowURL );
                f.Show();
            }
        }
        #endregion 좌 Wing 영역 버튼

        #endregion Plus Form Top 버튼 Events

        #endregion

        #region WMV 부분

        /// <summary>
        /// The result is the sum of the 16 MD5 bytes, not the hash itself, so it ranges from 0 to
        /// 4080. A hash of sixteen 0x01 bytes gives 16. Every failure, such as a missing or
        /// unreadable file, returns 0. FileShare.ReadWrite lets the file be read while another
        /// process has it open.
        /// </summary>
        public static int CalculateChecksum( string strFileFullPath )
        {
            string fileHashString = string.Empty;
            int chksum = 0;

            FileStream f = null;
            MD5 md5 = null;
            try
            {
                f = new FileStream( strFileFullPath, FileMode.Open, FileAccess.Read, FileShare.ReadWrite );
                md5 = new MD5CryptoServiceProvider();
                byte[] fileHash = md5.ComputeHash( f );

                if( fileHash != null )
                {
                    fileHashString = BitConverter.ToString( fileHash );
                    foreach( byte bt in fileHash )
                    {
                        // Each byte adds 0 to 255, so the int sum can't overflow.
                        chksum += Convert.ToInt32( bt );
                    }
                }

                return chksum;
            }
            catch( System.ObjectDisposedException )
            {
                return 0;
            }
            catch( System.Exception )
            {
                return 0;
            }
            finally
            {
                // The finally block closes the stream and clears the hash object on every path,
                // including the early returns from the catch blocks.
                if( f != null )
                {
                    f.Close();
                    f.Dispose();
                    f = null;
                }

                if( md5 != null )
                {
                    md5.Clear();
                    md5 = null;
                }

                fileHashString = null;
            }
        }


        /// <summary>
        /// DownloadWmv is called through this delegate's BeginInvoke so the download runs on a
        /// thread-pool thread instead of the UI thread.
        /// </summary>
        private delegate string RemoteWorkerHandler( string addr, string file );

        /// <summary>
        /// 이 메뉴의 활용 팁 동영상(목록 XML의 UpdateVersion 폴더)을 wmvPath로 내려받기 시작한다.
        /// 끝나면 RemoteWorkerAsyncCallback이 "주소￡파일￡크기￡성공여부"를 받는다.
        /// </summary>
        private void WmvUpdate()
        {
            DataSet ds = new DataSet();
            ds.ReadXml( xmlPath );
            // Here FileName isn't normalized, so the LIKE pattern with a trailing % also matches a
            // raw "ABC_01.wmv.zip". Without a matching row, the version segment of the address is
            // empty.
            DataRow[] rows = ds.Tables[0].Select( string.Format( "FileName LIKE '{0}_01.wmv%'", MenuID ) );
            string version = rows.Length > 0 ? rows[0]["UpdateVersion"].ToString() : string.Empty;
            string url = "http://download.vendor.example/VSiPlus/" + version + "/Util/WMV/" + ( MenuID + "_01.wmv" );

            // The flag is set before the worker starts, so a second click arriving during the
            // download returns early in bt_WmvLink_Click.
            isDownLoadingWmv = true;
            RemoteWorkerHandler worker = new RemoteWorkerHandler( DownloadWmv );
            // The delegate is passed as the state object so the callback can call EndInvoke on
            // that same instance.
            worker.BeginInvoke( url, wmvPath, new AsyncCallback( RemoteWorkerAsyncCallback ), worker );
        }

        /// <summary>
        /// Runs on the worker thread and reports every outcome as text instead of throwing. On
        /// success it returns address, file, length and "true" joined by '￡'. On failure the length
        /// is "0" and the last field is "false".
        /// </summary>
        private string DownloadWmv( string addr, string file )
        {
            try
            {
                using( System.Net.WebClient client = new System.Net.WebClient() )
                    client.DownloadFile( addr, file );
                return addr + "￡" + file + "￡" + new FileInfo( file ).Length + "￡true";
            }
            catch( Exception )
            {
                return addr + "￡" + file + "￡0￡false";
            }
        }

        /// <summary>
        /// Runs on a thread-pool thread when the download ends. Dialogs go through MsgBoxShow,
        /// which marshals to the UI thread, while the player is killed and started from this
        /// thread.
        /// </summary>
        private void RemoteWorkerAsyncCallback( IAsyncResult ar )
        {
            RemoteWorkerHandler myhandler = null;
            string result = string.Empty;

            try
            {
                myhandler = (RemoteWorkerHandler) ar.AsyncState;
                result = myhandler.EndInvoke( ar );
                // The flag is cleared only after EndInvoke returns; since DownloadWmv catches its
                // own exceptions, EndInvoke normally returns.
                isDownLoadingWmv = false;

                if( string.IsNullOrEmpty( result ) )
                {
                    throw new Exception( "IsNullOrEmpty" );
                }

                string[] arrResult = new string[5];
                // Split replaces the preallocated array; index 3 holds the success field, compared
                // case-insensitively against "true".
                arrResult = result.Split( '￡' );
                if( arrResult[3].ToString().ToLower() == "true" )
                {
                    string msg = "새로운 동영상이 다운로드가 완료되었습니다. \n재생하시겠습니까?";
                    DialogResult dr = MsgBoxShow( msg, SydaZaMessageBoxButtons.YesNo );
                    if( dr == DialogResult.Yes )
                    {
                        KillWmvPlayer();
                        PlayWmvPlayer();
                    }
                }
                else
                {
                    string msg = "동영상이 정상적으로 다운로드 되지 않았습니다. \n잠시 후 다시 시도하여 주십시오.";
                    DialogResult dr = MsgBoxShow( msg, SydaZaMessageBoxButtons.OK );
                    return;
                }
            }
            catch( System.Exception ex )
            {
                // Any exception, including the empty-result case thrown above, ends in a plain
                // message box with the exception text.
                MessageBox.Show( "진짜 " + ex.Message );
            }
            finally
            {
                myhandler = null;
                result = null;
            }
        }

        /// <summary>
        /// Called off the UI thread, it re-invokes itself through Invoke and waits for the user's
        /// answer. On the UI thread, YesNo shows a titled box, and any other button value falls
        /// back to the single-argument box.
        /// </summary>
        private System.Windows.Forms.DialogResult MsgBoxShow( string str, SydaZaMessageBoxButtons msbButtons )
        {
            if( !this.InvokeRequired )
            {
                DialogResult rtn;
                if( msbButtons == SydaZaMessageBoxButtons.YesNo )
                    rtn = SydaZaMessageBox.Show( str, "동영상", SydaZaMessageBoxButtons.YesNo );
                else
                    rtn = SydaZaMessageBox.Show( str );

                return rtn;
            }
            else
            {
                MsgBoxShowDelegate msbd = new MsgBoxShowDelegate( this.MsgBoxShow );
                return (DialogResult) this.Invoke( msbd, new object[] { str, msbButtons } );
            }
        }

        /// <summary>
        /// Its signature matches MsgBoxShow so the method can pass itself to Control.Invoke.
        /// </summary>
        private delegate DialogResult MsgBoxShowDelegate( string msg, SydaZaMessageBoxButtons msbButtons );

        /// <summary>
        /// Finds the process started by PlayWmvPlayer by both name and Id. It first asks that
        /// process to close its main window and kills it when CloseMainWindow returns false.
        /// Clearing wmvPrcssName makes later calls do nothing until the player is started again.
        /// </summary>
        private void KillWmvPlayer()
        {
            if( !string.IsNullOrEmpty( wmvPrcssName ) )
            {
                Process[] prcs = Process.GetProcesses();
                foreach( Process prc in prcs )
                {
                    if( prc.ProcessName == wmvPrcssName && prc.Id == wmvPrcss.Id )
                    {
                        if( !wmvPrcss.CloseMainWindow() )
                            wmvPrcss.Kill();

                        wmvPrcssName = null;
                    }
                }
            }
        }

        /// <summary>
        /// The video file itself is started, so the program associated with its extension opens it.
        /// The process name is kept so KillWmvPlayer can find this process later.
        /// </summary>
        private void PlayWmvPlayer()
        {
            if( File.Exists( wmvPath ) )
            {
                wmvPrcss = new Process();
                wmvPrcss.StartInfo.FileName = wmvPath;
                wmvPrcss.Start();

                wmvPrcssName = wmvPrcss.ProcessName;
            }
        }
        #endregion WMV 부분

        #region 타이틀영역 회사정보 표시부

        /// <summary>
        /// The first character of the part of Name after the last "/" picks the login type. "Y"
        /// adds the year, "M" adds nothing, and any other value adds 기수. The same key of server IP
        /// and company is built for the workspace connection and for this form's own connection.
        /// For example, Name "SADM0122/Y" gives type "Y".
        /// </summary>
        protected override void OnPaint( PaintEventArgs e )
        {
            if( !this.DesignMode )
            {
                string[] nameArray = this.Name.Split( new string[] { "/" }, StringSplitOptions.None );
                if( nameArray.Length > 0 )
                {
                    string loginType = nameArray[ nameArray.Length - 1 ].Substring( 0, 1 );

                    string prevValue, currValue;
                    if( loginType == "Y" )
                    {
                        prevValue = ( (IWorkspaceContextContainer) FuzzyFramework.Workspace ).WorkspaceContext.Connection.서버IP + "_" + ( (IWorkspaceContextContainer) FuzzyFramework.Workspace ).WorkspaceContext.Connection.회사 + "_Y" + ( (IWorkspaceContextContainer) FuzzyFramework.Workspace ).WorkspaceContext.Connection.년도;

                        currValue = base.WorkspaceContext.Connection.서버IP + "_" + base.WorkspaceContext.Connection.회사 + "_Y" + base.WorkspaceContext.Connection.년도;
                    }
                    else if( loginType == "M" )
                    {
                        prevValue = ( (IWorkspaceContextContainer) FuzzyFramework.Workspace ).WorkspaceContext.Connection.서버IP + "_" + ( (IWorkspaceContextContainer) FuzzyFramework.Workspace ).WorkspaceContext.Connection.회사 + "_M";

                        currValue = base.WorkspaceContext.Connection.서버IP + "_" + base.WorkspaceContext.Connection.회사 + "_M";
                    }
                    else
                    {
                        prevValue = ( (IWorkspaceContextContainer) FuzzyFramework.Workspace ).WorkspaceContext.Connection.서버IP + "_" + ( (IWorkspaceContextContainer) FuzzyFramework.Workspace ).WorkspaceContext.Connection.회사 + "_G" + ( (IWorkspaceContextContainer) FuzzyFramework.Workspace ).WorkspaceContext.Connection.기수;

                        currValue = base.WorkspaceContext.Connection.서버IP + "_" + base.WorkspaceContext.Connection.회사 + "_G" + base.WorkspaceContext.Connection.기수;
                    }

                    // When the two keys differ and Inputs has no "IsPrevMenu" entry, the label
                    // shows company, 기수 and year, in black for SADM0122 and red otherwise. When
                    // the keys match, the label is cleared.
                    if( prevValue != currValue )
                    {
                        if( ( (IDictionary<string, object>) Inputs ).Count <= 0 || !( (IDictionary<string, object>) Inputs ).ContainsKey( "IsPrevMenu" ) )
                        {
                            if ( nameArray[ 0 ] == "SADM0122" )
                            {
                                lbCompInfo.ForeColor = Color.Black;
                            }
                            else lbCompInfo.ForeColor = Color.Red;
                            

                            lbCompInfo.AutoEllipsis = true;
                            lbCompInfo.Text = _compony + " " + _gisu + " " + _year;
                            // The label stretches to the toolbar's EndX and ellipsizes overflow,
                            // while the tooltip holds the full text. The tooltip is reset only
                            // when the text changed, not on every paint.
                            lbCompInfo.Width = _customToolButtonControler.EndX - lbCompInfo.Left;

                            if ( tTip.GetToolTip(lbCompInfo) != lbCompInfo.Text)
                            {
                                tTip.SetToolTip(lbCompInfo, lbCompInfo.Text);
                            }
                        }
                    }
                    else
                    {
                        lbCompInfo.Text = "";
                    }
                }
            }

            // The base paint runs on every call, whatever the checks above decided.
            base.OnPaint( e );
        }
        #endregion

        #region 메뉴영역버튼에 regeion 컨트롤 또는 사용자폼에 버튼을 늘릴 시 좌표설정

        /// <summary>
        /// Nothing moves when the form isn't in dialog style and is narrower than 1000. Otherwise
        /// the first visible label in the fixed order lbConvert, lbMagam, lb사업자등록번호, lbGaejung,
        /// lbJunja sets the anchor. If lbMagam.Right is 300, the toolbar is relocated at 300 and
        /// lbCompInfo moves to 305.
        /// </summary>
        private void SetButtons()
        {
            // 메뉴 영역에 추가되는 버튼의 끝 좌표를 검사하여 우편된 검색버튼의 위치를 설정하는 부분
            if (!m_ShowDialogStyle && this.Width < 1000) return;
            if ( lbConvert.Visible == true)
            {
                _customToolButtonControler.RelocateMenuButton( lbConvert.Right);
                lbCompInfo.Left = lbConvert.Right + 5;
            }
            else if ( lbMagam.Visible == true)
            {
                _customToolButtonControler.RelocateMenuButton(lbMagam.Right);
                lbCompInfo.Left = lbMagam.Right + 5;
            }
            else if ( lb사업자등록번호.Visible == true)
            {
                _customToolButtonControler.RelocateMenuButton(lb사업자등록번호.Right);
                lbCompInfo.Left = lb사업자등록번호.Right + 5;
            }
            else if ( lbGaejung.Visible == true)
            {
                _customToolButtonControler.RelocateMenuButton(lbGaejung.Right);
                lbCompInfo.Left = lbGaejung.Right + 5;
            }
            else if ( lbJunja.Visible == true)
            {
                _customToolButtonControler.RelocateMenuButton(lbJunja.Right);
                lbCompInfo.Left = lbJunja.Right + 5;
            }
            else
            {
                // Fallback: the largest Right among visible labels with text, other than
                // lbCompInfo, plus 2. Rights of 120 and 260 give 262, and no such label gives 2.
                int endPoint = 0;
                foreach (System.Windows.Forms.Control con in panel_MenuButton.Controls)
                {
                    if (con is UIElements.SydaZaLabel || con is Label)
                    {
                        if (con.Name != lbCompInfo.Name)
                        {
                            if (con.Visible == true)
                            {
                                if (con.Text != "")
                                {
                                    if (endPoint < con.Right)
                                    {
                                        endPoint = con.Right;
                                    }
                                }
                            }
                        }
                    }
                }
                _customToolButtonControler.RelocateMenuButton(endPoint + 2);
                lbCompInfo.Left = endPoint + 2;
            }

        }

        /// <summary>
        /// Only the fore color of the four title labels is set; lbCompInfo is not changed here.
        /// </summary>
        public void SetCompInfoColor( System.Drawing.Color foreColor, System.Drawing.Color backColor )
        {
            lbTitle.ForeColor = foreColor;
            lbCompony.ForeColor = foreColor;
            lbYear.ForeColor = foreColor;
            lbGisu.ForeColor = foreColor;
        }

        /// <summary>
        /// Restores the default title colors: blue for the title and white for company, year and
        /// 기수.
        /// </summary>
        public void SetCompInfoColor()
        {
            lbTitle.ForeColor = System.Drawing.Color.FromArgb( 29, 82, 171 );
            lbCompony.ForeColor = System.Drawing.Color.White;
            lbYear.ForeColor = System.Drawing.Color.FromArgb( 255, 255, 255 );
            lbGisu.ForeColor = System.Drawing.Color.FromArgb( 255, 255, 255 );
        }

        #endregion 메뉴영역버튼에 regeion 컨트롤 또는 사용자폼에 버튼을 늘릴 시 좌표설정

        #region ISplash

        /// <summary>
        /// Both show methods set _isShowDialog to true before showing, including the non-modal
        /// SydaZaFormShow.
        /// </summary>
        public DialogResult SydaZaFormShowDialog()
        {
            _isShowDialog = true;
            return base.ShowDialog();
        }

        public void SydaZaFormShow()
        {
            _isShowDialog = true;
            base.Show();
        }

        /// <summary>
        /// SplashShow and SplashVisible only switch to the wait cursor; their message and visible
        /// arguments don't change what happens.
        /// </summary>
        public void SplashShow( string message )
        {
            this.Cursor = Cursors.WaitCursor;
        }

        public void SplashMessage( string message )
        {
            if( Melralia.Framework.Business.Impl.View.BusinessFormBase.UseProgressWindow == false )
            {
            }
        }

        public void SplashVisible( bool visible )
        {
            this.Cursor = Cursors.WaitCursor;
        }

        /// <summary>
        /// Restores the arrow cursor set aside by SplashShow or SplashVisible.
        /// </summary>
        public void SplashClose()
        {
            this.Cursor = Cursors.Arrow;
        }

        /// <summary>
        /// The splash bar is created once, parented to this form, and reused on later calls;
        /// nothing happens in design mode. If showing fails, the bar is closed.
        /// </summary>
        public void SplashWindowShow(string message)
        {
            try
            {
                if (this.DesignMode == false)
                {
                    if (splashBar == null)
                    {
                        splashBar = new SpSplashBar();
                        splashBar.Parent = this;
                    }
                    if (splashBar != null) splashBar.Show(this, message);
                }
            }
            catch
            {
                if (splashBar != null) splashBar.Close();
            }
        }

        /// <summary>
        /// This and the other splash-window methods do nothing until SplashWindowShow has created
        /// splashBar.
        /// </summary>
        public void SplashWindowMessage(string message)
        {
            if (splashBar != null) splashBar.Message = message;
        }

        public void SplashWindowVisible(bool visible)
        {
            if (splashBar != null) splashBar.Visible = visible;
        }

        /// <summary>
        /// splashBar keeps its reference after Close, so a later SplashWindowShow calls Show on the
        /// same instance.
        /// </summary>
        public void SplashWindowClose()
        {
            if (splashBar != null) splashBar.Close();
        }

        #endregion
        #endregion
    }
}
