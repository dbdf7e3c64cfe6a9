/*
 * Builds and shows a custom message box in place of the standard one: every Show overload fills in
 * defaults and ends in the five-argument or six-argument form, which passes a MsgBoxArgument built
 * by GetDefaultMessageBoxArgument to a new SbMsgBoxBase and returns the DialogResult of its
 * ShowDialog. GetDefaultMessageBoxArgument maps the chosen button set onto up to three button
 * slots with Korean labels from GetButtonText, widens the base width for each button past the
 * first, and picks a title colour from the icon. A caption left null or empty falls back to a
 * Korean word chosen from the icon by GetCaptionStringToMessageTypeEnum.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Melralia.Common.Windows.Forms
{
    /// <summary>
    /// <para>기존 MessageBox 대신 SuperBook MessageBox 를 띄워주는 클래스 </para>
    /// </summary>
    public static class MsgBox
    {
        #region ... Show ...

        /// <summary>
        /// 기존 MessageBox 대체 메세지
        /// 버튼 : 확인, 
        /// 아이콘 : 정보
        /// Caption : 정보 
        /// </summary> 
        public static DialogResult Show(String text)
        {
            // The caption is derived from the Information icon, so it is that icon's Korean word
            // rather than empty.
            return Show(text, GetCaptionStringToMessageTypeEnum(MsgBoxIcon.Information), MsgBoxButtons.OK, MsgBoxIcon.Information, MsgBoxDefaultButton.Button1);
        }

        /// <summary> 
        /// 기존 MessageBox 대체 메세지
        /// </summary> 
        public static DialogResult Show(String text, String caption, MsgBoxButtons buttons, MsgBoxIcon icon, MsgBoxDefaultButton defaultButton)
        {
            // Every overload except the isVirture one ends here; a fresh argument object is built
            // per call, so no state is shared between dialogs.
            return new SbMsgBoxBase(GetDefaultMessageBoxArgument(text, caption, buttons, icon, defaultButton)).ShowDialog();
        }

        /// <summary> 
        /// Virture 설정유무에 따른 MessageBox
        /// </summary> 
        public static DialogResult Show(String text, String caption, MsgBoxButtons buttons, MsgBoxIcon icon, MsgBoxDefaultButton defaultButton, bool isVirture)
        {
            // Same as the five-argument form, except that the isVirture flag is passed unchanged
            // to the SbMsgBoxBase constructor.
            return new SbMsgBoxBase(GetDefaultMessageBoxArgument(text, caption, buttons, icon, defaultButton), isVirture).ShowDialog();
        }

        /// <summary>
        /// MsgBox 인자를 세팅한다.
        /// </summary>
        public static MsgBoxArgument GetDefaultMessageBoxArgument(String text, String caption, MsgBoxButtons buttons
                    , MsgBoxIcon icon, MsgBoxDefaultButton defaultButton)
        {
            // A new argument starts with all three buttons hidden, sized 75x23, BaseWidth 132 and
            // position CenterParent; the steps below overwrite only what the chosen options need.
            MsgBoxArgument msgArgs = new MsgBoxArgument();
            int iBaseWidth = 0;

            int iButtonCount = 1;

            // Null or empty text is replaced by a fixed placeholder, so the dialog body is never
            // blank.
            if(string.IsNullOrEmpty(text))
            {
                text = "Message Text is NULL.";
            }

            // Only an empty caption is derived from the icon; an explicit caption is kept as
            // given.
            if (string.IsNullOrEmpty(caption))
            {
                caption = GetCaptionStringToMessageTypeEnum(icon);
            }



            // All seven labels are looked up up front, even though each layout uses only two or
            // three of them.
            string strOK = GetButtonText(DialogResult.OK);
            string strIGNORE = GetButtonText(DialogResult.Ignore);
            string strRETRY = GetButtonText(DialogResult.Retry);
            string strABORT = GetButtonText(DialogResult.Abort);
            string strCANCEL = GetButtonText(DialogResult.Cancel);
            string strYES = GetButtonText(DialogResult.Yes);
            string strNO = GetButtonText(DialogResult.No);

            msgArgs.Text = text;
            msgArgs.Caption = caption;

            // Slots are filled from Button1 to Button3 with TabIndex 0 to 2, and each button past
            // the first adds 85 to the width: two buttons add 85 and three add 170.
            switch (buttons)
            {
                // The slot order is Ignore, Retry, Abort, the reverse of the enum name, so Button1
                // returns DialogResult.Ignore.
                case MsgBoxButtons.AbortRetryIgnore:
                    iBaseWidth += 170;

                    msgArgs.Button1.DialogResult = DialogResult.Ignore;
                    msgArgs.Button1.Text = strIGNORE;
                    msgArgs.Button1.TabIndex = 0;

                    msgArgs.Button2.DialogResult = DialogResult.Retry;
                    msgArgs.Button2.Text = strRETRY;
                    msgArgs.Button2.TabIndex = 1;

                    msgArgs.Button3.DialogResult = DialogResult.Abort;
                    msgArgs.Button3.Text = strABORT;
                    msgArgs.Button3.TabIndex = 2;

                    msgArgs.Button1.Visible = true;
                    msgArgs.Button2.Visible = true;
                    msgArgs.Button3.Visible = true;

                    iButtonCount = 3;
                    break;

                // Single button: no width is added, and Button2 and Button3 keep the hidden state
                // set by the MsgBoxArgument constructor.
                case MsgBoxButtons.OK:
                    msgArgs.Button1.DialogResult = DialogResult.OK;
                    msgArgs.Button1.Text = strOK;
                    msgArgs.Button1.Visible = true;
                    msgArgs.Button1.TabIndex = 0;
                    iButtonCount = 1;
                    break;

                // OKCancel, RetryCancel and YesNo share one layout: two visible buttons, Button3
                // explicitly hidden, and 85 added to the width.
                case MsgBoxButtons.OKCancel:
                    iBaseWidth += 85;

                    msgArgs.Button1.DialogResult = DialogResult.OK;
                    msgArgs.Button1.Text = strOK;
                    msgArgs.Button1.TabIndex = 0;

                    msgArgs.Button2.DialogResult = DialogResult.Cancel;
                    msgArgs.Button2.Text = strCANCEL;
                    msgArgs.Button2.TabIndex = 1;

                    msgArgs.Button1.Visible = true;
                    msgArgs.Button2.Visible = true;
                    msgArgs.Button3.Visible = false;

                    iButtonCount = 2;
                    break;

                case MsgBoxButtons.RetryCancel:
                    iBaseWidth += 85;

                    msgArgs.Button1.DialogResult = DialogResult.Retry;
                    msgArgs.Button1.Text = strRETRY;
                    msgArgs.Button1.TabIndex = 0;

                    msgArgs.Button2.DialogResult = DialogResult.Cancel;
                    msgArgs.Button2.Text = strCANCEL;
                    msgArgs.Button2.TabIndex = 1;

                    msgArgs.Button1.Visible = true;
                    msgArgs.Button2.Visible = true;
                    msgArgs.Button3.Visible = false;

                    iButtonCount = 2;

                    break;

                case MsgBoxButtons.YesNo:
                    iBaseWidth += 85;

                    msgArgs.Button1.DialogResult = DialogResult.Yes;
                    msgArgs.Button1.Text = strYES;
                    msgArgs.Button1.TabIndex = 0;

                    msgArgs.Button2.DialogResult = DialogResult.No;
                    msgArgs.Button2.Text = strNO;
                    msgArgs.Button2.TabIndex = 1;

                    msgArgs.Button1.Visible = true;
                    msgArgs.Button2.Visible = true;
                    msgArgs.Button3.Visible = false;


                    iButtonCount = 2;

                    break;

                // This is a three-button layout like AbortRetryIgnore: Yes, No and Cancel in
                // TabIndex order, with Button3 returning Cancel.
                case MsgBoxButtons.YesNoCancel:
                    iBaseWidth += 170;

                    msgArgs.Button1.DialogResult = DialogResult.Yes;
                    msgArgs.Button1.Text = strYES;
                    msgArgs.Button1.TabIndex = 0;

                    msgArgs.Button2.DialogResult = DialogResult.No;
                    msgArgs.Button2.Text = strNO;
                    msgArgs.Button2.TabIndex = 1;

                    msgArgs.Button3.DialogResult = DialogResult.Cancel;
                    msgArgs.Button3.Text = strCANCEL;
                    msgArgs.Button3.TabIndex = 2;

                    msgArgs.Button1.Visible = true;
                    msgArgs.Button2.Visible = true;
                    msgArgs.Button3.Visible = true;

                    iButtonCount = 3;

                    break;

            }

            // The added width stacks on the default of 132. For example, YesNoCancel gives 132 +
            // 170 = 302, OKCancel gives 217, and OK stays at 132.
            msgArgs.BaseWidth += iBaseWidth;

            // Only the title colour varies by icon, and None and Information share the same
            // colour; any icon value outside these cases leaves Title_Color at its black default.
            switch (icon)
            {
                case MsgBoxIcon.None:
                    msgArgs.Title_Color = Color.FromArgb(61, 90, 143);
                    msgArgs.MessageBox_Icon = MsgBoxIcon.None;
                    break;

                case MsgBoxIcon.Information:
                    msgArgs.Title_Color = Color.FromArgb(61, 90, 143);

                    msgArgs.MessageBox_Icon = MsgBoxIcon.Information;
                    break;

                case MsgBoxIcon.Question:
                    msgArgs.Title_Color = Color.FromArgb(22, 105, 229);

                    msgArgs.MessageBox_Icon = MsgBoxIcon.Question;
                    break;

                case MsgBoxIcon.Warning:
                    msgArgs.Title_Color = Color.FromArgb(241, 103, 38);

                    msgArgs.MessageBox_Icon = MsgBoxIcon.Warning;
                    break;

                case MsgBoxIcon.Error:
                    msgArgs.Title_Color = Color.FromArgb(195, 17, 3);
                    msgArgs.MessageBox_Icon = MsgBoxIcon.Error;
                    break;
            }

            // Copies the requested default button; a value outside Button1 to Button3 leaves
            // DefBtn at its initial value of 0.
            switch (defaultButton)
            {
                case MsgBoxDefaultButton.Button1:
                    msgArgs.DefBtn = MsgBoxDefaultButton.Button1;
                    break;

                case MsgBoxDefaultButton.Button2:
                    msgArgs.DefBtn = MsgBoxDefaultButton.Button2;
                    break;

                case MsgBoxDefaultButton.Button3:
                    msgArgs.DefBtn = MsgBoxDefaultButton.Button3;
                    break;
            }

            // Replaces the CenterParent default from MsgBoxArgument, so boxes built here ask to be
            // centred on the screen.
            msgArgs.Position = FormStartPosition.CenterScreen;
            // ButtonCount matches the number of buttons made visible above, for example 2 for
            // OKCancel.
            msgArgs.ButtonCount = iButtonCount;

            return msgArgs;
        }

        /// <summary> 
        /// 기존 MessageBox 대체 메세지
        /// 버튼 : 예, 아니오, 취소
        /// 아이콘 : 정보
        /// </summary> 
        public static DialogResult Show(String text, String caption)
        {
            // The two-argument form defaults to three buttons (Yes, No, Cancel), unlike the single
            // OK button of the one-argument form.
            return Show(text, caption, MsgBoxButtons.YesNoCancel, MsgBoxIcon.Information, MsgBoxDefaultButton.Button1);
        }

        /// <summary> 
        /// 기존 MessageBox 대체 메세지
        /// 아이콘 : 정보 
        /// </summary> 
        public static DialogResult Show(String text, String caption, MsgBoxButtons buttons)
        {
            return Show(text, caption, buttons, MsgBoxIcon.Information, MsgBoxDefaultButton.Button1);
        }

        /// <summary> 
        /// 기존 MessageBox 대체 메세지
        /// </summary> 
        public static DialogResult Show(String text, String caption, MsgBoxButtons buttons, MsgBoxIcon icon)
        {
            return Show(text, caption, buttons, icon, MsgBoxDefaultButton.Button1);
        }

        /// <summary> 
        /// Text 만 보여 줄 메세지 박스 
        /// </summary> 
        public static DialogResult Show(String text, MsgBoxButtons buttons, MsgBoxIcon icon)
        {
            // The caption comes from the icon, so MsgBoxIcon.None yields the caption "Unknown".
            return Show(text, GetCaptionStringToMessageTypeEnum(icon), buttons, icon, MsgBoxDefaultButton.Button1);
        }

        /// <summary>
        /// Maps the four named icons to Korean caption words; every other value, None included,
        /// returns "Unknown".
        /// </summary>
        private static string GetCaptionStringToMessageTypeEnum(MsgBoxIcon messageIcon)
        {
            string rtn = messageIcon.ToString();

            switch (messageIcon)
            {
                case MsgBoxIcon.Error:
                    rtn = "에러";
                    break;
                case MsgBoxIcon.Information:
                    rtn = "정보";
                    break;
                case MsgBoxIcon.Question:
                    rtn = "도움";
                    break;
                case MsgBoxIcon.Warning:
                    rtn = "경고";
                    break;
                default:
                    rtn = "Unknown";
                    break;
            }

            return rtn;
        }

        /// <summary>
        /// Returns a Korean label for the seven results used above; any other result, such as
        /// DialogResult.None, falls through and returns its enum name from ToString.
        /// </summary>
        private static string GetButtonText(DialogResult r)
        {
            string returnValue = r.ToString();

            switch (r)
            {
                case DialogResult.Abort:
                    returnValue = "중단";
                    break;

                case DialogResult.Cancel:
                    returnValue = "취소";
                    break;

                case DialogResult.Ignore:
                    returnValue = "무시";
                    break;

                case DialogResult.No:
                    returnValue = "아니오";
                    break;

                case DialogResult.OK:
                    returnValue = "확인";
                    break;

                case DialogResult.Retry:
                    returnValue = "재시도";
                    break;

                case DialogResult.Yes:
                    returnValue = "예";
                    break;

                default:
                    break;
            }

            return returnValue;
        }
        #endregion
    }
}
