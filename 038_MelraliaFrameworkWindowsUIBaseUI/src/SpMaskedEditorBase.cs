/*
 * Provides an abstract display control that shows masked, validated text. On entering edit mode it
 * hosts an SpMaskedTextBoxBase as its only child, so whenever Controls holds a child the control
 * is editing and Controls[0] is that box. Every Text assignment runs through AdmitPropertyText,
 * which loads the value into a MaskedTextProvider built from Mask, checks it against the Validate
 * kind to set Alert or drop a bad date, and stars password or resident-number positions into
 * ViewText; ReturnTypeSetting then derives the stored value in the ReturnValueKind format. Editing
 * ends in OnEnd, reached from the inner box's InputEnd event or from Paste; it commits the edited
 * or pasted text and lets OnDzFinishEdit accept or reject it. A two-item copy/paste context menu,
 * and Ctrl+C/Ctrl+V outside edit mode, share the same Copy and Paste routines.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using Melralia.Framework.Windows.Shared.Common;
using Melralia.Framework.Windows.Interfaces;
using Melralia.Framework.Win32;

namespace Melralia.Framework.Windows.UI.BaseUIElements
{
    /// <summary>
    /// SpMaskedEditorBase 클래스는 SpMaskedTextBoxBase의 property와 event, method를 현 상황에 맞게 override하여 구현하였습니다.
    /// </summary>
    public abstract class SpMaskedEditorBase : SpEditorBase , IContextMenu
    {
        /// <summary>
        /// 공통 ContextMenu의 항목클릭시 실행되는 이벤트
        /// </summary>
        public event DzContextMenuItemClickEventHandler ContextMenuItemClick;

        /// <summary>
        /// 반환 가능한 형식 지정
        /// </summary>
        public enum RuturnValueKindEnum
        {
            /// <summary>
            /// 특수기호와 마스킹 기호가 제거된 문자열반환
            /// </summary>
            TextOnly,

            /// <summary>
            /// 마스크 특수기호가 포함된 문자열 반환
            /// </summary>
            MaskedText,

            /// <summary>
            /// MaskedText의 형식. 기호는 자리표시자로 반환
            /// </summary>
            PromptMaskedText
        }

        #region #### 변수
        /// <summary>
        /// 자리표시자 문자 변수(기본값. Microsoft 기본값과 동일 즉 '_')
        /// </summary>
        private char m_cPromptChar = '_';

        /// <summary>
        /// 마스크 포멧 변수(기본값)
        /// </summary>
        private string m_strMask = string.Empty;

        /// <summary>
        /// 최대 길이 변수
        /// </summary>
        private int m_maxLength = 0;

        /// <summary>
        /// 마스키드 에디팅 옵션 변수(기본값)
        /// </summary>
        private SpValidateEnum m_validateEnum = SpValidateEnum.None;

        /// <summary>
        /// 마스크 에디터 프로바이더
        /// </summary>
        private MaskedTextProvider m_MaskProv = null;

        /// <summary>
        /// 반환 형식 변수
        /// </summary>
        private RuturnValueKindEnum m_ReturnKind = RuturnValueKindEnum.TextOnly;

        // 더블클릭하여 TextBox를 온 경우 처리하기위한 Flag
        private bool m_bDClick = false;

        // 알람색상 셋팅
        private bool m_bEmptyToAlertColor = false;

        // 주민번호 숨김 설정
        private bool m_bHideResidentNo = false;
        // 암호화 문자열 사용 설정
        private bool m_bIsEncryptionString = false;
        #endregion

        #region #### 생성자
        /// <summary>
        /// 기본 생성자
        /// </summary>
        public SpMaskedEditorBase()
        {
            // Values here are centered by default; CreateInnerControl copies this alignment to the
            // inner box, mapping Center to Center, Far to Right and anything else to Left.
            this.HAlign = StringAlignment.Center;
        }
        #endregion

        #region #### Override 메서드
        /// <summary>
        /// 마우스 더블 클릭하여 TextBox 진입을 체크하기 위한
        /// </summary>
        /// <param name="e">EventArgs</param>
        protected override void OnDoubleClick(EventArgs e)
        {
            // CreateInnerControl reads this flag so that a double-click keeps the current text
            // when no code-help ID is set, and clears it there once it has been used.
            this.m_bDClick = true;
            base.OnDoubleClick(e);
        }

        /// <summary>
        /// Paste sets this together with m_strPasteEdit so that the following OnEnd call commits
        /// the clipboard text instead of reading an inner box; OnEnd resets it.
        /// </summary>
        private bool m_bPaste = false;
        /// <summary>
        /// Holds clipboard text waiting to be committed by OnEnd; it is only read while m_bPaste is
        /// true.
        /// </summary>
        private string m_strPasteEdit = string.Empty;

        /// <summary>
        /// 컨텍스트 메뉴 복사 클릭시 처리 함수
        /// </summary>
        /// <param name="sender">이벤트를 발생시키는 개체</param>
        /// <param name="e">이벤트 데이터</param>
        private void MS_Copy(object sender, EventArgs e)
        {
            // Updown Control에서 Event 처리
            if ( ContextMenuItemClick != null )
            {
                // When a handler is attached, it receives the clicked item and can cancel the copy
                // by setting Cancel; with no handler the copy runs directly.
                DzContextMenuEventArgs arr = new DzContextMenuEventArgs( (ToolStripMenuItem)sender);
                ContextMenuItemClick( this, arr );
                if ( arr.Cancel == false )
                {
                	Copy();
                }
            }
            else
            {
            	Copy();
            }
        }


        /// <summary>
        /// 컨텍스트 메뉴 붙여넣기 클릭시 처리 함수
        /// </summary>
        /// <param name="sender">이벤트를 발생시키는 개체</param>
        /// <param name="e">이벤트 데이터</param>
        private void MS_Paste(object sender, EventArgs e)
        {
            // Updown Control에서 Event 처리
            if ( ContextMenuItemClick != null )
            {
                // Uses the same cancel protocol as MS_Copy: a subscriber sees the clicked menu
                // item and can set Cancel to stop the paste.
                DzContextMenuEventArgs arr = new DzContextMenuEventArgs( (ToolStripMenuItem)sender);
                ContextMenuItemClick( this, arr );
                if ( arr.Cancel == false )
                {
                	Paste();
                }
            }
            else
            {
            	Paste();
            }
        }

        /// <summary>
        /// 편집모드 종료
        /// </summary>
        /// <param name="bOk">Esc, Enter등의 키입력시 false, 기타 동작 일 경우 true</param>
        /// <param name="bUseKeyPress">키를 입력하여 편집 모드를 종료하는 경우</param>
        /// <param name="Direction">커서이동위치</param>
        protected override void OnEnd( bool bOk, bool bUseKeyPress, DirectionEnum Direction , bool bLostFocusByMouse )
        {
            // Both values are saved before anything changes, so a cancelled or rejected edit can
            // restore the state that existed before this call.
            string strTempStr = m_strPrevEditText;
            string strTempCurrentStr = m_strCurrentEditText;
            // A child control means edit mode is active. Its text becomes the new current value
            // and the old current value becomes the previous one. The box is then disposed, so
            // Controls is empty again.
            if ( this.Controls.Count > 0 )
            { // InputBox에서 나오는 경우 실행
                m_strPrevEditText = strTempCurrentStr;
                m_strCurrentEditText = this.Controls[0].Text;
                this.DetachControl();
            }
            else
            {
                // Without an inner box, a pending paste is committed the same way. The flag is
                // reset so a later OnEnd does not reuse stale clipboard text.
                if ( m_bPaste == true )
                {
                    m_strPrevEditText = strTempCurrentStr;
                    m_strCurrentEditText = m_strPasteEdit;
                    m_bPaste = false;
                }
            }

            // Assigning Text runs the full formatting path, so m_strCurrentEditText is rewritten
            // in the ReturnValueKind format before it goes into the event args. For example, with
            // mask 000-00-00000 and TextOnly, edited text 123-45-67890 is stored as 1234567890.
            Text = m_strCurrentEditText;

            m_bLostFocusByMouse = bLostFocusByMouse;
            DzEditEventArgs e = new DzEditEventArgs(m_strPrevEditText, m_strCurrentEditText);
            // When bOk is false (Esc, Enter and the like), the edit is discarded: the saved
            // previous value, current value and view text are restored, and the base class is told
            // the edit was not accepted.
            if ( !bOk )            
            {// Input_end후 메세지
                m_strPrevEditText = strTempStr;
                m_strCurrentEditText = this.ViewText = strTempCurrentStr;
                base.OnEnd(false, bUseKeyPress, Direction, bLostFocusByMouse );
                return;
            }
            else
            {
                // 이벤트 실행
                if ( !OnDzFinishEdit( e ) )
                {
                    // A handler of OnDzFinishEdit rejected the value. IsRecover in its event args
                    // chooses between restoring the pre-edit text and clearing the field, and the
                    // base class is again told the edit failed.
                    m_strPrevEditText = strTempStr;
                    if(e.IsRecover)
                    {
                        m_strCurrentEditText = this.ViewText = strTempCurrentStr;
                    }
                    else
                    {
                        m_strCurrentEditText = this.ViewText = string.Empty;
                    }

                    base.OnEnd(false, bUseKeyPress , Direction, bLostFocusByMouse );
                    return;
                }
            }
            // This point is reached only when the edit was accepted and the finish event agreed.
            base.OnEnd( bOk, bUseKeyPress , Direction , bLostFocusByMouse );
        }

        #endregion

        #region ♣ CreateSubControl
        /// <summary>
        /// 포함된 내부 컨트롤을 제거한다.
        /// </summary>
        private void DetachControl()
        {
            // Dispose destroys the inner box's window, and Clear removes it from the collection.
            // Afterwards Controls.Count is zero, which the rest of the class treats as leaving
            // edit mode.
            if ( this.Controls.Count > 0 )
            {
                this.Controls[0].Dispose();
                this.Controls.Clear();
            }
        }
        #endregion

        #region ♣ 텍스트 포멧 셋팅 관련 함수
        /// <summary>
        /// 마스크 포멧 셋팅 함수 (입력된 포멧으로 한정시킴)
        /// </summary>
        /// <param name="strMaskInnerText">셋팅할 텍스트</param>
        /// <returns></returns>
        private string SetMaskText( string strMaskInnerText )
        {
            string strRet = string.Empty;
            // Besides returning the text, this method also writes it into m_strCurrentEditText.
            // Without a mask the input is taken unchanged.
            if ( this.m_MaskProv == null )
            {
                strRet = this.m_strCurrentEditText = strMaskInnerText;
                return strRet;
            }
            else
            {
                // Clearing first makes the new value replace, rather than append to, whatever the
                // provider held. The display string shows unfilled edit positions with PromptChar;
                // for example, mask 0000-00 after adding 12345 displays as 1234-5_.
                this.m_MaskProv.Clear();
                this.m_MaskProv.Add( strMaskInnerText );
                strRet = this.m_strCurrentEditText = m_MaskProv.ToDisplayString();
                return strRet;
            }

        }

        /// <summary>
        /// 최종으로 돌려줄 텍스트의 포멧 맞춰서 변환
        /// </summary>
        /// <param name="strOriginText"></param>
        /// <param name="bGetText">Get 으로 사용되는 것인지 확인하는 변수, false 일경우 다른 곳에서 콜됨</param>
        /// <returns></returns>
        protected string ReturnTypeSetting( string strOriginText, bool bGetText )
        {
            string strRet = string.Empty;
            string strTemp = string.Empty;
            // When bGetText is false, the source is the provider's display string instead of the
            // argument. This way a ViewText that PasswordText has starred still yields the real
            // characters. When bGetText is true, the argument (the inner box's text) is used.
            if( this.m_MaskProv != null ) 
            {
                if( !bGetText )
                {
                    strTemp = this.m_MaskProv.ToDisplayString();
                }
                else
                {
                    strTemp = strOriginText;
                }
                
                #region ♣ 텍스트 옵션에 따른 출력 형식 변환
                // Prompt characters become spaces, every literal position found by
                // FindNonEditPositionFrom is overwritten by a space, and then all spaces are
                // removed. With mask 000-00-00000 and display 123-45-67___, the literals at 3 and
                // 6 are blanked and the result is 1234567. A space typed into an edit position is
                // removed as well.
                if( this.m_ReturnKind == RuturnValueKindEnum.TextOnly )
                {                    
                    strRet = string.Empty;                    
                    strRet = strTemp.Replace( this.PromptChar.ToString(), " " );
                    int nStartPoint = 0;
                    int nPoint = this.m_MaskProv.FindNonEditPositionFrom( nStartPoint, true );
                    while( nPoint > -1 ) 
                    {                                        
                        strRet = strRet.Remove( nPoint, 1 );
                        strRet = strRet.Insert( nPoint, " " );
                        // Searching from one past the found position keeps the loop moving
                        // forward; it stops when the search returns -1 after the last literal.
                        nStartPoint = nPoint + 1;
                        nPoint = this.m_MaskProv.FindNonEditPositionFrom( nStartPoint, true );
                    }
                    strRet = strRet.Replace( " ", "" );
                }
                else if( this.m_ReturnKind == RuturnValueKindEnum.MaskedText )
                {
                    // MaskedText keeps literals but drops prompt characters, so 123-45-67___
                    // becomes 123-45-67.
                    strRet = strTemp.Replace( this.PromptChar.ToString(), "" );
                }
                else
                {
                    // PromptMaskedText returns the display string unchanged, prompt characters
                    // included.
                    strRet = strTemp;
                }
                #endregion

                return strRet;
            }
            // Without a mask there is nothing to strip, so the text is returned as given.
            return strOriginText;
        }

        /// <summary>
        /// 텍스트가 완전하지 않은 경우 경고색상냄
        /// </summary>
        /// <param name="strText"></param>
        /// <returns></returns>
        private string CheckAlert(string strText)
        {
            string strRet = string.Empty;
            string strTemp = string.Empty;
            // Without a mask no validation applies: the alert is cleared and the text passes
            // through.
            if ( this.m_MaskProv == null )
            {
                strTemp = this.m_strCurrentEditText;
                this.Alert = false;
                return strText;
            }
            else
            {
                // Validation reads the provider's content, not strText; the argument is only what
                // gets returned.
                strTemp = this.m_MaskProv.ToString();
                // For ShortDate, slashes, spaces, underscores and hyphens are removed and 01 is
                // appended as a day. A yyyy-MM entry is therefore checked as yyyyMM01 by
                // CheckUtil.HfxIsDate.
                if ( this.m_validateEnum == SpValidateEnum.ShortDate ) 
                {
                    strTemp = strTemp.Replace( "/", "" );
                    strTemp = strTemp.Replace( " ", "" );
                    strTemp = strTemp.Replace( "_", "" );
                    strTemp = strTemp.Replace( "-", "" );
                    if( CheckUtil.HfxIsDate( strTemp + "01" ) == false && strTemp.Length > 0 )
                    { // 날짜 잘못 되었다!
                        // An invalid date does not raise Alert. Instead the provider is emptied
                        // and its empty display string is returned, so the bad entry disappears.
                        // m_bWrongDate is only set when AutoSkip is on. An empty entry passes.
                        this.m_MaskProv.Clear();
                        strText = this.m_MaskProv.ToDisplayString();
                        if(AutoSkip) m_bWrongDate = true;
                        return strText;
                    }
                }
                else if ( this.m_validateEnum == SpValidateEnum.FullDate ) 
                {
                    // FullDate follows the same path, but the digits are checked as entered, with
                    // no day appended.
                    strTemp = strTemp.Replace( "/", "" );
                    strTemp = strTemp.Replace( " ", "" );
                    strTemp = strTemp.Replace( "_", "" );
                    strTemp = strTemp.Replace( "-", "" );
                    if( CheckUtil.HfxIsDate( strTemp ) == false && strTemp.Length > 0 )
                    { // 날짜 잘못 되었다!
                        this.m_MaskProv.Clear();
                        strText = this.m_MaskProv.ToDisplayString();
                        if(AutoSkip) m_bWrongDate = true;
                        return strText;
                    }
                }
                else if ( this.m_validateEnum == SpValidateEnum.CorporationNo ) 
                {
                    // For the number kinds, separators and prompt characters are removed first.
                    // Alert is set when the CheckUtil check returns false for a non-empty value,
                    // or when the value is empty and IsEmptyToAlert is on. Unlike the date kinds,
                    // the text is kept.
                    strTemp = strTemp.Replace( "-", "" );
                    strTemp = strTemp.Replace( " ", "" );
                    strTemp = strTemp.Replace( "_", "" );
                    strTemp = strTemp.Replace( "-", "" );
                    if( (CheckUtil.HfxCheckCID( strTemp ) == false && strTemp.Length > 0) ||
                        (strTemp == string.Empty && m_bEmptyToAlertColor) )
                    { // 법인번호 잘못 되었다!
                        this.Alert = true;
                        return strText;
                    }
                }
                else if ( this.m_validateEnum == SpValidateEnum.BusinessNo ) 
                {
                    // Business numbers use the same rule with CheckUtil.HfxCheckBN.
                    strTemp = strTemp.Replace( "-", "" );
                    strTemp = strTemp.Replace( " ", "" );
                    strTemp = strTemp.Replace( "_", "" );
                    strTemp = strTemp.Replace( "-", "" );
                    if( (CheckUtil.HfxCheckBN( strTemp ) == false && strTemp.Length > 0) ||
                        (strTemp == string.Empty && m_bEmptyToAlertColor) )
                    { // 사업자번호 잘못 되었다!
                        this.Alert = true;
                        return strText;
                    }
                }
                else if ( this.m_validateEnum == SpValidateEnum.ResidentNo ) 
                {
                    // Resident numbers use the same rule with CheckUtil.HfxCheckID.
                    strTemp = strTemp.Replace( "-", "" );
                    strTemp = strTemp.Replace( " ", "" );
                    strTemp = strTemp.Replace( "_", "" );
                    strTemp = strTemp.Replace( "-", "" );
                    if( (CheckUtil.HfxCheckID( strTemp ) == false && strTemp.Length > 0) ||
                        (strTemp == string.Empty && m_bEmptyToAlertColor) )
                    { // 주민번호 잘못 되었다!
                        this.Alert = true;
                        return strText;
                    }
                }
                else
                {
                    // Other kinds, such as ForeignerNo and None, return here and leave Alert as it
                    // was.
                    return strText;
                }
                // Only a date or number that passed its check reaches this point, which clears any
                // earlier alert.
                this.Alert = false;
                return strText;
            }
        }

        /// <summary>
        /// 입력된 텍스트 포멧, 마스크설정및 패스워드 설정
        /// </summary>
        /// <param name="strText">설정할 텍스트</param>
        /// <returns>설정후 텍스트</returns>
        protected string AdmitPropertyText( string strText )
        {            
            // The order matters. The mask is applied first, validation then reads the provider
            // just filled, and starring for display comes last, so starred text never reaches the
            // provider.
            string strRet = string.Empty;
            // ♣ 마스크 설정
            strRet = SetMaskText( strText );

            // With IsEncryptionString on, the shown digits are partly placeholder zeros built by
            // the Text setter, so validation is skipped.
            if(!m_bIsEncryptionString)
                strRet = CheckAlert( strRet );

            // ♣ 패스워드 설정
            strRet = PasswordText( strRet );

            return strRet;
        }


        #endregion

        private string PasswordText(string strPwdText)
        {
            string strRet = string.Empty;
            // A PasswordChar of '\0' means no password masking; in that case only the resident or
            // foreigner number hiding below can change the text.
            if( this.PasswordChar != '\0' ) 
            {
                string strTemp = strPwdText;
                strRet = string.Empty;
                if( this.m_MaskProv != null ) 
                {
                    // nStartPoint walks every index of the display string, while nPoint is the
                    // next edit position at or after it. When they match, the position is shown as
                    // PromptChar if unfilled, otherwise as PasswordChar. When they differ, the
                    // literal at nStartPoint is copied and nPoint is pulled back so the next pass
                    // advances by one. With mask 000-00 and text 123-4_ the result is ***-*_.
                    int nStartPoint = 0;
                    int nPoint = this.m_MaskProv.FindEditPositionFrom( nStartPoint, true );
                    while( nPoint > -1 )
                    {
                        if( nStartPoint == nPoint ) 
                        {
                            if( strTemp[nStartPoint].Equals( this.PromptChar  ) == true ) 
                            {
                                strRet = strRet.Insert( strRet.Length, this.PromptChar.ToString() );
                            }
                            else 
                            {
                                strRet = strRet.Insert( strRet.Length, this.PasswordChar.ToString() );
                            }
                        }
                        else 
                        {
                            strRet = strRet.Insert( strRet.Length, strTemp[nStartPoint].ToString() );
                            nPoint = nStartPoint;
                        }
                        nStartPoint = nPoint + 1;
                        nPoint = this.m_MaskProv.FindEditPositionFrom( nStartPoint, true );
                    }
                } 
                else 
                {
                    // Without a mask, each input character yields one PasswordChar, so the length
                    // is kept.
                    for( int i = 0; i < strPwdText.Length; i++ ) 
                    {
                        strRet = strRet.Insert( 0, this.PasswordChar.ToString() );
                    }
                }
            }
            else
            {
                // Resident-number hiding applies only when PasswordChar is unset and the kind is
                // ResidentNo.
                if ( m_bHideResidentNo && m_validateEnum == SpValidateEnum.ResidentNo)
                {
                    string strTemp = strPwdText;
                    strRet = string.Empty;
                    if ( this.m_MaskProv != null )
                    {
                        // This is the same walk as the password branch, but edit positions are
                        // starred only beyond a threshold. With mask aaa000-0000000 the hyphen
                        // sits at index 6. Without IsEncryptionString the threshold is 6, so
                        // 123456-7890123 shows as 123456-*******. With it the threshold is 7, so
                        // the first digit after the hyphen stays visible: 123456-7******.
                        int nStartPoint = 0;
                        int nPoint = this.m_MaskProv.FindEditPositionFrom( nStartPoint, true );
                        while ( nPoint > -1 )
                        {
                            if( IsEncryptionString )
                            {
                                if ( nStartPoint == nPoint && nPoint > 7 )
                                {
                                    if ( strTemp[nStartPoint].Equals( this.PromptChar ) == true )
                                    {
                                        strRet = strRet.Insert( strRet.Length, this.PromptChar.ToString() );
                                    }
                                    else
                                    {

                                        strRet = strRet.Insert( strRet.Length, "*" );
                                    }
                                }
                                else
                                {
                                    // Edit positions at or below the threshold also take this
                                    // branch. For them nPoint already equals nStartPoint, so the
                                    // character is copied unchanged and the walk advances by one.
                                    strRet = strRet.Insert( strRet.Length, strTemp[nStartPoint].ToString() );
                                    nPoint = nStartPoint;
                                }
                            }
                            else
                            {
                                if ( nStartPoint == nPoint && nPoint > 6 )
                                {
                                    if ( strTemp[nStartPoint].Equals( this.PromptChar ) == true )
                                    {
                                        strRet = strRet.Insert( strRet.Length, this.PromptChar.ToString() );
                                    }
                                    else
                                    {

                                        strRet = strRet.Insert( strRet.Length, "*" );
                                    }
                                }
                                else
                                {
                                    strRet = strRet.Insert( strRet.Length, strTemp[nStartPoint].ToString() );
                                    nPoint = nStartPoint;
                                }
                            }
                            nStartPoint = nPoint + 1;
                            nPoint = this.m_MaskProv.FindEditPositionFrom( nStartPoint, true );
                        }
                    }
                    else
                    {
                        // Without a mask there are no positions to hide, and the text is returned
                        // unchanged.
                        strRet = strPwdText;
                    }
                }
                else if ( m_bHideResidentNo && m_validateEnum == SpValidateEnum.ForeignerNo && m_bIsEncryptionString )
                {
                    string strTemp = strPwdText;
                    strRet = string.Empty;
                    if ( this.m_MaskProv != null )
                    {
                        int nStartPoint = 0;
                        int nPoint = this.m_MaskProv.FindEditPositionFrom( nStartPoint, true );
                        // With mask aaaaaaaaaaaaa all 13 positions are editable. The first seven
                        // characters (indices 0 to 6) are shown and the remaining six are starred;
                        // both inner branches use the same threshold.
                        while ( nPoint > -1 )
                        {                            
                            if ( IsEncryptionString )
                            {
                                if ( nStartPoint == nPoint && nPoint > 6 )
                                {
                                    if ( strTemp[nStartPoint].Equals( this.PromptChar ) == true )
                                    {
                                        strRet = strRet.Insert( strRet.Length, this.PromptChar.ToString() );
                                    }
                                    else
                                    {

                                        strRet = strRet.Insert( strRet.Length, "*" );
                                    }
                                }
                                else
                                {
                                    strRet = strRet.Insert( strRet.Length, strTemp[nStartPoint].ToString() );
                                    nPoint = nStartPoint;
                                }
                            }
                            else
                            {
                                if ( nStartPoint == nPoint && nPoint > 6 )
                                {
                                    if ( strTemp[nStartPoint].Equals( this.PromptChar ) == true )
                                    {
                                        strRet = strRet.Insert( strRet.Length, this.PromptChar.ToString() );
                                    }
                                    else
                                    {

                                        strRet = strRet.Insert( strRet.Length, "*" );
                                    }
                                }
                                else
                                {
                                    strRet = strRet.Insert( strRet.Length, strTemp[nStartPoint].ToString() );
                                    nPoint = nStartPoint;
                                }
                            }
                            nStartPoint = nPoint + 1;
                            nPoint = this.m_MaskProv.FindEditPositionFrom( nStartPoint, true );
                        }
                    }
                    else
                    {
                        strRet = strPwdText;
                    }
                }
                else
                {
                    // No masking option applies, so the text passes through.
                    strRet = strPwdText;
                }
            }
            return strRet;
        }


        #region ♣ 엔드 에디트
        /// <summary>
        /// 내부 에디트 생성
        /// </summary>
        /// <returns></returns>
        protected override Control CreateInnerControl()
        {
            // The new box's end and key events are routed back to this control, so finishing input
            // in the box calls OnEnd here.
            SpMaskedTextBoxBase box = new SpMaskedTextBoxBase();
            // 이벤트 추가
            box.InputEnd += new InputEndHandler( this.OnEnd );
            box.KeyDownEdit += new KeyDownEditHandler( this.OnKeyDownEdit );
            box.KeyUpEdit += new KeyUpEditHandler( this.OnKeyUpEdit );
            box.KeyPressEdit += new KeyPressEditHandler( this.OnKeyPressEdit );

            // 기본 값 설정
            box.AutoSkip	    = this.AutoSkip;
            box.AutoFrontCursor = this.AutoFrontCursor;
            box.PasswordChar    = this.PasswordChar;
            box.PromptChar      = this.m_cPromptChar;
            box.Mask            = this.m_strMask;
            box.maxLength       = this.m_maxLength;
            box.Validate        = this.m_validateEnum;
            // ASCII-only input is forced regardless of any property of this control.
            box.AsciiOnly		 = true;
            // 글자 남김 옵션
            if ( !this.TextRemain && (!this.m_bDClick || !string.IsNullOrEmpty(this.m_strCodeHelpID)) && !this.m_bBackSpaceKeyPress)
            {
                // The box starts empty unless TextRemain is on, Backspace opened the editor, or a
                // double-click opened it with no code-help ID set.
                box.Text = "";
                box.SelectionStart = 0;
            }
            else
            {
                if (!this.m_bBackSpaceKeyPress)
                {
                    // When the text is kept, the Text getter's value is copied: the stored value
                    // in ReturnValueKind format, or the raw encrypted value when one is held.
                    box.Text = this.Text;
                }
                else
                {
                    // When Backspace opened the editor, the last character is dropped, so 12345
                    // starts as 1234. If ViewText or Text is empty, the box stays empty.
                    if (ViewText.Length > 0)
                    {
                        if (this.Text.Length > 0)
                        {
                            box.Text = this.Text;
                            box.Text = box.Text.Substring(0, box.Text.Length - 1);
                        }
                    }
                }
                // ♣ 포커스일때 셀렉트 모드로 변환
                User32.PostMessage( box.Handle, Msg.WM_KEYDOWN, (int)Keys.End, 0 );
                // The End key posted just above is processed after the box gets focus, placing the
                // caret after the kept text. The double-click flag is consumed here.
                this.m_bDClick = false;
            }

            // 정렬
            if ( this.HAlign == StringAlignment.Center )
                box.TextAlign = HorizontalAlignment.Center;
            else if ( this.HAlign == StringAlignment.Far )
                box.TextAlign = HorizontalAlignment.Right;
            else
                box.TextAlign = HorizontalAlignment.Left;

            // The caller adds the returned box to Controls; until then it is not part of this
            // control.
            return box;
        }

        /// <summary>
        /// 편집모드 시작
        /// </summary>
        /// <returns></returns>
        protected override bool ShowEditor()
        {
            // The base class decides whether editing may start. Only then is the alert cleared,
            // and the box is added as Controls[0] (the edit-mode marker for every other member)
            // and focused.
            if ( base.ShowEditor() )
            {
                this.Alert = false;
    
                SpMaskedTextBoxBase box = CreateInnerControl() as SpMaskedTextBoxBase;
                this.Controls.Add( box );     
                box.Focus();
                return true;
            }
            return false;
        }
        #endregion

        #region ProcessCmdKey
        /// <summary>
        /// 컨텍스트 메뉴 키 처리 함수
        /// </summary>
        /// <param name="msg">메세지입니다.</param>
        /// <param name="keyData">키 코드입니다.</param>
        /// <returns>true이면 True, 아니면 false값</returns>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            //컨트롤 키가 눌려졌나?
            if( ControlUtil.IsControlPress() )
            {
                //입력 모드가 아닌 경우
                if( (int)keyData == ((int)(Control.ModifierKeys)& (int)Keys.Control | (int)Keys.C) && this.Controls.Count == 0 )
                {
                    // keyData must equal Control|C exactly, so this matches Ctrl+C only when Ctrl
                    // is the sole modifier. The key is handled here only outside edit mode; during
                    // editing the inner box receives it.
                    this.Copy();
                    return true;
                }
                    // 입력 모드가 아닌 경우
                if( (int)keyData == ((int)(Control.ModifierKeys)& (int)Keys.Control | (int)Keys.V) && this.Controls.Count == 0 )
                {
                    // Outside edit mode, Ctrl+V commits the clipboard text at once through Paste
                    // and OnEnd, without opening the editor.
                    this.Paste();
                    return true;
                }
            }
            // All other keys, and Ctrl combinations during editing, go through the normal
            // command-key handling.
            return base.ProcessCmdKey(ref msg, keyData);
        }
        #endregion

        #region Copy
        /// <summary>
        /// 마우스 우측 복사
        /// </summary>
        private void Copy()
        {
            // Nothing is copied for empty text, because Clipboard.SetText rejects an empty string.
            if( this.Text == string.Empty ) // 내용이 없으면 리턴
            {
                return;
            }

            // Clipboard access can fail, for example while another process holds it; every
            // exception here is ignored so the menu or key action just does nothing.
            try
            {
                Clipboard.SetText( this.Text );
            }
            catch
            {
                ; // 클립보드 처리 중 발생한 예외는 무시
            }
        }
        #endregion

        #region Paste
        /// <summary>
        /// 마우스 우측 붙여넣기
        /// </summary>
        private void Paste()
        {
            // 오른쪽 메뉴에서 클릭할 경우 이벤트
            if( Clipboard.GetDataObject().GetDataPresent( DataFormats.Text ) && this.Enabled && !this.ReadOnly )
            {
                // The paste does not use an edit box. The text is staged in the paste fields and
                // OnEnd is called as an accepted, non-key end, so it is formatted and passed to
                // OnDzFinishEdit like a finished edit.
                string cstr = Clipboard.GetText();
                m_bPaste = true;
                m_strPasteEdit = cstr;
                this.OnEnd( true, false, DirectionEnum.Next, false );
            }
        }
        #endregion


        #region #### 프로퍼티
        /// <summary>
        /// PromptChar 프로퍼티
        /// </summary>
        [Category("_Melralia"),
         Description("자리 표시자로 사용되는 문자를 나타냅니다."),
         DefaultValue('_')]
        [RefreshProperties(RefreshProperties.Repaint)]
        public char PromptChar
        {
            get
            {
                return m_cPromptChar;
            }
            set
            {
                // A value of '\0' is refused by restoring the previous character. Otherwise the
                // provider takes the new prompt, and Text is reassigned from the provider so the
                // display and stored value follow.
                char cBackup = m_cPromptChar;
                m_cPromptChar = value;
                if( m_cPromptChar == '\0' ) 
                { //m_cPromptChar 초기화
                    m_cPromptChar = cBackup;
                }
                else 
                {
                    if( m_MaskProv != null )
                    {
                        m_MaskProv.PromptChar = value;
                        this.Text = m_MaskProv.ToString();
                    }
                }
                return;
            }
        }

        /// <summary>
        /// 리턴될 형식 지정
        /// </summary>
        [Category("_Melralia"),
         Description("리턴받을 형식을 지정합니다. \n\nTextOnly(120012145)\nMaskedText(12 -00-12-145)\nPromptMaskedText(12_-00-12-145)"),
         DefaultValue(RuturnValueKindEnum.TextOnly)]
        public RuturnValueKindEnum ReturnValueKind
        {
            get
            {
                return m_ReturnKind;
            }
            set
            {
                // This affects only values produced later; the text already stored is not
                // reformatted.
                m_ReturnKind = value;
            }
        }

        /// <summary>
        /// Validate 프로퍼티
        /// </summary>
        [Category("_Melralia"),
         Description("설정한 항목에 대한 유효성 검사를 수행합니다."),
         DefaultValue(SpValidateEnum.None)]
        [RefreshProperties(RefreshProperties.Repaint)]
        public SpValidateEnum Validate
        {
            get
            {
                return m_validateEnum;
            }

            set
            {			
                m_validateEnum = value;
               
                // Each listed kind maps to a fixed mask through the Mask setter, which builds a
                // new provider and reapplies the current text. Kinds missing from this switch
                // leave the mask as it was.
                switch (m_validateEnum)
                {
                    case SpValidateEnum.ShortDate:
                        this.Mask = "0000-00";
                        break;
                    case SpValidateEnum.FullDate:
                        this.Mask = "0000-00-00";
                        break;
                    case SpValidateEnum.CorporationNo:
                        this.Mask = "000000-0000000";
                        break;
                    case SpValidateEnum.BusinessNo:
                        this.Mask = "000-00-00000";
                        break;
                    case SpValidateEnum.ResidentNo:
                        this.Mask = "aaa000-0000000";
                        break;
                    case SpValidateEnum.ForeignerNo:
                        this.Mask = "aaaaaaaaaaaaa";
                        break;
                    case SpValidateEnum.None:
                        this.Mask = "";
                        break;
                }
            }
        }

        /// <summary>
        /// Mask 프로퍼티
        /// </summary>
        [Category("_Melralia"),
         Description("이 컨트롤에 허용되는 입력과 관련된 문자열을 설정합니다."),
         DefaultValue("")]
        [RefreshProperties(RefreshProperties.Repaint)]
        public string Mask
        {
            get
            {
                return m_strMask;
            }
            set
            {
                // 코드헬프일경우 우편번호일경우 000-000 또는 ###-###마스크가 지정되었을때 마스크 제거
                if ( DesignMode == false )
                {
                    // Outside design mode, a postal-code mask is dropped and MaxLength is set to 6
                    // when the code-help ID contains the postal-code marker. Such values are
                    // stored as six plain characters, and the Text setter adds the hyphen for
                    // display only.
                    if ((value == "000-000" || value == "###-###")
                        && m_strCodeHelpID != null
                        && m_strCodeHelpID.Contains( "우편번호코드도움" ) )
                    {
                        value = "";
                        m_maxLength = 6;
                    }
                }
                
                m_strMask = value;
              

                // A new provider is built for each non-empty mask. An empty mask sets it to null,
                // which every formatting method here treats as plain text.
                if( value != string.Empty )
                {
                    m_MaskProv = new MaskedTextProvider( value );
                }
                else
                {
                    m_MaskProv = null;
                }

                // The current text is refilled into the new provider and reassigned, so display,
                // validation and stored value follow the new mask.
                this.Text = SetMaskText(base.Text);
            }
        }

        /// <summary>
        /// 텍스트
        /// </summary>
        [RefreshProperties(RefreshProperties.Repaint)]
        public override string Text
        {
            get
            {// 수정
                // The raw encrypted value takes priority whenever one is held. During editing, the
                // inner box's live text is converted to ReturnValueKind format; otherwise the
                // stored value is returned.
                if ( m_bIsEncryptionString && m_strEncryption != null ) return m_strEncryption;
                if( this.Controls.Count > 0 ) return ReturnTypeSetting( this.Controls[ 0 ].Text, true );
                return m_strCurrentEditText;
            }
            set
            {
                // 주민번호 일때
                if ( m_bIsEncryptionString && value.Length > 16 && Validate == SpValidateEnum.ResidentNo )
                {
                    // A ResidentNo value longer than 16 characters is kept whole for the getter.
                    // Only its first seven characters are shown, padded with six zeros that
                    // PasswordText stars, so a value starting 1234567 displays as 123456-7******.
                    m_strEncryption = value;
                    string strValue = value.Substring( 0, 6 );

                    strValue += "-" + value[6] + "000000";

                    this.ViewText = AdmitPropertyText( strValue );
                    // Passing false makes ReturnTypeSetting read the provider rather than the
                    // starred ViewText.
                    m_strCurrentEditText = this.ReturnTypeSetting( this.ViewText, false );
                    base.Text = this.m_strCurrentEditText;
                }
                else if ( m_bIsEncryptionString && value.Length > 16 && Validate == SpValidateEnum.ForeignerNo )
                {
                    // For ForeignerNo, the first seven characters plus six zeros fill the
                    // 13-position mask, and PasswordText stars the zeros.
                    m_strEncryption = value;
                    string strValue = value.Substring( 0, 7 );
                    strValue += "000000";


                    this.ViewText = AdmitPropertyText( strValue );
                    m_strCurrentEditText = this.ReturnTypeSetting( this.ViewText, false );
                    base.Text = this.m_strCurrentEditText;
                }
                else // 일반 텍스트 일때
                {
                    if ( m_bIsEncryptionString )
                    {
                        // A short value replaces any encrypted one held before, so the getter
                        // falls back to the stored value.
                        m_strEncryption = null;

                        this.ViewText = AdmitPropertyText( value );
                        m_strCurrentEditText = this.ReturnTypeSetting( this.ViewText, false );
                        base.Text = this.m_strCurrentEditText;
                    }
                    else
                    {
                        // Ordinary values take the same formatting path: ViewText is what is
                        // displayed, and m_strCurrentEditText holds the value in ReturnValueKind
                        // format.
                        this.ViewText = AdmitPropertyText( value );
                        m_strCurrentEditText = this.ReturnTypeSetting( this.ViewText, false );
                        base.Text = this.m_strCurrentEditText;


                        // 코드헬프 운영
                        if ( m_strCodeHelpID != null && m_strCodeHelpID.Contains( "우편번호코드도움" ) )
                        {
                            // For the postal-code code help, a six-character stored value is shown
                            // with a hyphen after three characters, so 123456 displays as 123-456
                            // while the stored value has no hyphen.
                            if ( base.Text.Length == 6 )
                                this.ViewText = this.ViewText.Insert( 3, "-" );
                        }
                    }
                }
            }
        }

        /// <summary>
        /// 경고 색상 지정 프로퍼티
        /// </summary>
        [DesignerSerializationVisibility( DesignerSerializationVisibility.Hidden )]
        [Browsable( false )]
        public override Color AlertColor
        {
            get
            {
                // This is overridden only to hide the property from the designer and property
                // grid; the base class does the work.
                return base.AlertColor;
            }
            set
            {
                base.AlertColor = value;
            }
        }

        /// <summary>
        /// TextRemain 
        /// </summary>
        [DesignerSerializationVisibility( DesignerSerializationVisibility.Hidden )]
        [Browsable( false )]
        public override bool TextRemain
        {
            get
            {
                // This is hidden from the designer like AlertColor; CreateInnerControl reads it to
                // decide whether the text is kept when editing starts.
                return base.TextRemain;
            }
            set
            {
                base.TextRemain = value;
            }
        }


        /// <summary>
        /// Validate 옵션이 주어졌을 경우 값이 없을때도 경고색상 처리
        /// </summary>
        [Category("_Melralia"),
         Description("Validate 체크한 상태에서 값이 없을때도 경고색상을 설정하거나 해제합니다."),
         DefaultValue(false)]
        public bool IsEmptyToAlert
        {
            get
            {
                return m_bEmptyToAlertColor;
            }
            set
            {
                // CheckAlert runs at once so the alert reflects the new setting. It validates the
                // provider's content, so the Text argument only passes through.
                m_bEmptyToAlertColor = value;
                CheckAlert( this.Text );
            }
        }

        /// <summary>
        /// 주민번호 옵션
        /// </summary>
        [Category("_Melralia"),
        Description("Validate 이 주민등록번호(ResidentNo)일때 뒷자리(7자리)를 *로 표시합니다."),
        DefaultValue(false)]
        public bool IsHideResidentNo {
            get { return m_bHideResidentNo; }
            set
            {
                m_bHideResidentNo = value;
                // Reassigning base.Text reruns the Text setter, so the display is re-starred or
                // revealed right away.
                this.Text = base.Text;
            }
        }
        /// <summary>
        /// Holds the raw value assigned while IsEncryptionString is on and the value is longer than
        /// 16 characters. It is set to null when a shorter value is assigned with the option on.
        /// The getter returns it instead of the masked display.
        /// </summary>
        private string m_strEncryption = string.Empty;
        [Category("_Melralia")]
        [Description( "주민번호포멧에서 IsHideResidentNo 가 TRUE 일 경우 주민번호를 넘어가는 숫자를 Set 할 수 있습니다. " )]
        [DefaultValue( false )]

        public bool IsEncryptionString
        {
            get
            {
                return m_bIsEncryptionString;
            }
            set
            {
                if ( value )
                {
                    // The flag is stored before IsHideResidentNo changes, because that setter
                    // re-renders Text and the new flag decides which masking runs. Turning
                    // encryption on or off turns hiding on or off with it.
                    m_bIsEncryptionString = value;
                    IsHideResidentNo = true;
                }
                else
                {
                    m_bIsEncryptionString  = value;
                    IsHideResidentNo = false;
                }
            }
        }

        /// <summary>
        /// 폰트 글자색
        /// </summary>
        public override Color FontBrush
        {
            get
            {
                return base.FontBrush;
            }
            set
            {
                // This passes straight through to the base class.
                base.FontBrush = value;
            }
        }

        #endregion

        #region #### IContextMenu 멤버
        /// <summary>
        /// 항목 개수 정보
        /// </summary>
        /// <returns>항목 개수</returns>
        public int GetItemCount()
        {
            // SetMenuItem uses items[0] and items[1], so the array passed to it needs at least
            // this many entries.
            return 2;
        }

        /// <summary>
        /// 메뉴 항목 설정
        /// </summary>
        /// <param name="menu">메뉴항목</param>
        /// <param name="items">해당 항목 배열</param>
        /// <returns>Void</returns>
        public void SetMenuItem(ContextMenuStrip menu , ToolStripMenuItem[] items)
        {
            // Both items share one ContextUserData tag, while each gets its own click handler,
            // which runs the cancelable ContextMenuItemClick protocol before copying or pasting.
            ContextUserData data = new ContextUserData( ContextMenuWhere.Copy );
            items[0].Text = "복사";
            items[0].Tag = data;
            items[0].Click += new EventHandler( this.MS_Copy );
            menu.Items.Add( items[0] );

            items[1].Text = "붙여넣기";
            items[1].Tag = data;
            items[1].Click += new EventHandler( this.MS_Paste );
            menu.Items.Add( items[1] );
        }
        #endregion
    }
}
