/*
 * Builds a themed modal message box and returns the DialogResult of the button the user chose. The
 * ShowMessageItem overloads get their text either by id from the message resources in
 * FuzzyFramework.GlobalObjects or from an IMessageItem. They derive the icon and caption from the
 * item's message type and hand everything to the five-argument Show. That Show fills a
 * MsgBoxArgument with button results, labels, tab order, visibility, extra width, title color,
 * icon and default button. It then opens an SpMsgBoxBase dialog. Korean labels and captions are
 * used whenever GlobalObjects is non-null; otherwise the English enum names are shown.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

using Melralia.Common.Windows.Forms;

using Melralia.Fuzzy.Framework;

using Melralia.Interface.Business.Object.Resources;
using Melralia.Interface.Resources;

namespace Melralia.Fuzzy.Windows.UI.Forms
{
	/// <summary>
	/// Melralia Standard 화면의 SydaZaMessageBox 사용 시, 사용 할 수 있는 Template 적용 Control
	/// SydaZaMessageBox.
	/// </summary>
    public static class SydaZaMessageBox
    {
        #region Show Methods
        /// <summary>
        /// Passes no caption id, the OK button and icon None, so the core id overload derives both
        /// icon and caption from the message's type.
        /// </summary>
        public static DialogResult ShowMessageItem(string textId)
        {
            return SydaZaMessageBox.ShowMessageItem(textId, null, SydaZaMessageBoxButtons.OK, SydaZaMessageBoxIcon.None, SydaZaMessageBoxDefaultButton.Button1);
        }
        public static DialogResult ShowMessageItem(string textId, string captionId)
        {
            return SydaZaMessageBox.ShowMessageItem(textId, captionId, SydaZaMessageBoxButtons.OK, SydaZaMessageBoxIcon.None, SydaZaMessageBoxDefaultButton.Button1);
        }
        public static DialogResult ShowMessageItem(string textId, string captionId, SydaZaMessageBoxButtons buttons)
        {
            return SydaZaMessageBox.ShowMessageItem(textId, captionId, buttons, SydaZaMessageBoxIcon.None, SydaZaMessageBoxDefaultButton.Button1);
        }
        public static DialogResult ShowMessageItem(string textId, string captionId, SydaZaMessageBoxButtons buttons, SydaZaMessageBoxIcon icon)
        {
            return SydaZaMessageBox.ShowMessageItem(textId, captionId, buttons, icon, SydaZaMessageBoxDefaultButton.Button1);
        }
        /// <summary>
        /// The caption id is null here, so the caption follows the icon. An icon of None is still
        /// replaced by the message's own type first.
        /// </summary>
        public static DialogResult ShowMessageItem(string textId, SydaZaMessageBoxButtons buttons, SydaZaMessageBoxIcon icon)
        {
            return SydaZaMessageBox.ShowMessageItem(textId, null, buttons, icon, SydaZaMessageBoxDefaultButton.Button1);
        }        
        public static DialogResult ShowMessageItem(string textId, string captionId, SydaZaMessageBoxButtons buttons, SydaZaMessageBoxIcon icon, SydaZaMessageBoxDefaultButton defaultButton)
        {
            // Null and empty ids are both rejected with an ArgumentNullException that carries no
            // parameter name.
            if (string.IsNullOrEmpty(textId))
                throw new ArgumentNullException();

            // The message table is fetched by key from the global objects. If the stored object is
            // not an IMessageResources, msg is null and the indexer on the next line throws.
            IMessageResources msg = FuzzyFramework.GlobalObjects["Object.MessageResources"] as IMessageResources;

            IMessageItem msgItem = msg[textId];
            string _captionByType = string.Empty;

            // Only None is replaced, so an icon chosen by the caller wins over the message's type.
            // Example: a Warning item shown with None gets the Warning icon, and with no caption
            // id also the Warning caption.
            if (icon == SydaZaMessageBoxIcon.None)
                icon = SydaZaMessageBox.GetDzMessageBoxIconToMessageTypeEnum(msgItem.MessageType);

            // The caption is settled after the icon, so a derived icon also drives the default
            // caption. A caption id goes through the same table and its Message text becomes the
            // title.
            if (string.IsNullOrEmpty(captionId))
                _captionByType = SydaZaMessageBox.GetCaptionStringToMessageTypeEnum(icon);
            else
                _captionByType = msg[captionId].Message;

            return SydaZaMessageBox.Show(msgItem.Message, _captionByType, buttons, icon, defaultButton);
        }

        /// <summary>
        /// This overload and the next five skip the resource lookup and always derive the icon from
        /// the item's MessageType. A null caption is later replaced in Show by the caption for that
        /// icon.
        /// </summary>
        public static DialogResult ShowMessageItem(IMessageItem messageItem, SydaZaMessageBoxButtons buttons)
        {
            return SydaZaMessageBox.Show(messageItem.Message, null, buttons, GetDzMessageBoxIconToMessageTypeEnum(messageItem.MessageType), SydaZaMessageBoxDefaultButton.Button1);
        }
        public static DialogResult ShowMessageItem(IMessageItem messageItem)
        {
            return SydaZaMessageBox.Show(messageItem.Message, null, SydaZaMessageBoxButtons.OK, GetDzMessageBoxIconToMessageTypeEnum(messageItem.MessageType), SydaZaMessageBoxDefaultButton.Button1);
        }

        public static DialogResult ShowMessageItem(IMessageItem textItem, string caption)
        {
            return SydaZaMessageBox.Show(textItem.Message, caption, SydaZaMessageBoxButtons.OK, GetDzMessageBoxIconToMessageTypeEnum(textItem.MessageType), SydaZaMessageBoxDefaultButton.Button1);
        }
        /// <summary>
        /// The caption item's Message is used as the title text as is. A null captionItem throws
        /// before any dialog is built.
        /// </summary>
        public static DialogResult ShowMessageItem(IMessageItem textItem, IMessageItem captionItem)
        {
            return SydaZaMessageBox.Show(textItem.Message, captionItem.Message, SydaZaMessageBoxButtons.OK, GetDzMessageBoxIconToMessageTypeEnum(textItem.MessageType), SydaZaMessageBoxDefaultButton.Button1);
        }

        public static DialogResult ShowMessageItem(IMessageItem textItem, string caption, SydaZaMessageBoxButtons buttons)
        {
            return SydaZaMessageBox.Show(textItem.Message, caption, buttons, GetDzMessageBoxIconToMessageTypeEnum(textItem.MessageType), SydaZaMessageBoxDefaultButton.Button1);
        }
        public static DialogResult ShowMessageItem(IMessageItem textItem, IMessageItem captionItem, SydaZaMessageBoxButtons buttons)
        {
            return SydaZaMessageBox.Show(textItem.Message, captionItem.Message, buttons, GetDzMessageBoxIconToMessageTypeEnum(textItem.MessageType), SydaZaMessageBoxDefaultButton.Button1);
        }

        /// <summary>
        /// The icon is taken as given here, and the item's MessageType is ignored.
        /// </summary>
        public static DialogResult ShowMessageItem(IMessageItem textItem, string caption, SydaZaMessageBoxButtons buttons, SydaZaMessageBoxIcon icon)
        {
            return SydaZaMessageBox.Show(textItem.Message, caption, buttons, icon, SydaZaMessageBoxDefaultButton.Button1);
        }
        public static DialogResult ShowMessageItem(IMessageItem textItem, IMessageItem captionItem, SydaZaMessageBoxButtons buttons, SydaZaMessageBoxIcon icon)
        {
            return SydaZaMessageBox.Show(textItem.Message, captionItem.Message, buttons, icon, SydaZaMessageBoxDefaultButton.Button1);
        } 

        /// <summary>
        /// The caption is computed from the icon up front, which gives the same title that Show
        /// would pick for a null caption.
        /// </summary>
        public static DialogResult ShowMessageItem(IMessageItem textItem, SydaZaMessageBoxButtons buttons, SydaZaMessageBoxIcon icon)
        {
            return SydaZaMessageBox.Show(textItem.Message, GetCaptionStringToMessageTypeEnum(icon), buttons, icon, SydaZaMessageBoxDefaultButton.Button1);
        }
        
        /// <summary>
        /// Plain text gets the Information icon and caption with a single OK button.
        /// </summary>
        public static DialogResult Show(string text)
        {
            return SydaZaMessageBox.Show(text, GetCaptionStringToMessageTypeEnum(SydaZaMessageBoxIcon.Information), SydaZaMessageBoxButtons.OK, SydaZaMessageBoxIcon.Information, SydaZaMessageBoxDefaultButton.Button1);
        }
        /// <summary>
        /// Standard 테마를 사용하는 SydaZaMessageBox를 보여줍니다. 
        /// </summary>
        /// <param name="text">보여줄 메시지 내용</param>
		/// <param name="caption">타이틀 캡션값</param>
        /// <param name="buttons">버튼의 종류</param>
        /// <returns>DialogResult로 버튼값이 지정되는 버튼 값을 반환합니다.</returns>
		public static DialogResult Show(string text, string caption, SydaZaMessageBoxButtons buttons, SydaZaMessageBoxIcon icon, SydaZaMessageBoxDefaultButton defaultButton)
        {
            // width starts at 0 and grows by 85 for each button beyond the first: OK adds 0, the
            // two-button sets add 85, the three-button sets add 170. buttonCount records how many
            // buttons are shown.
            MsgBoxArgument arg = new MsgBoxArgument(); 
            int width = 0;
            int buttonCount = 1;
            
            // Empty text is replaced with a fixed notice so the box is never blank. An empty
            // caption falls back to the icon's caption, e.g. "Error" or its Korean form.
            if (string.IsNullOrEmpty(text))
                text = "Message Text is NULL.";

            if (string.IsNullOrEmpty(caption))
                caption = SydaZaMessageBox.GetCaptionStringToMessageTypeEnum(icon);

            // The labels start as the English DialogResult names and are swapped for fixed Korean
            // labels only when GlobalObjects is non-null. This is the same test the caption helper
            // uses, so labels and captions switch language together.
            string okString = DialogResult.OK.ToString();
            string ignoreString = DialogResult.Ignore.ToString();
            string retryString = DialogResult.Retry.ToString();
            string abortString = DialogResult.Abort.ToString();
            string cancelString = DialogResult.Cancel.ToString();
            string yesString = DialogResult.Yes.ToString();
            string noString = DialogResult.No.ToString();

            if (FuzzyFramework.GlobalObjects != null)
            {
                okString = "확인";
                ignoreString = "무시";
                retryString = "재시도";
                abortString = "중단";
                cancelString = "취소";
                yesString = "예";
                noString = "아니오";
            }

            arg.Text = text;
            arg.Caption = caption;
            
            // Each case sets result, label and tab index for every button it uses. For
            // AbortRetryIgnore the tab order runs Ignore, Retry, Abort, the reverse of the enum
            // name. A value not listed leaves width 0, buttonCount 1 and the buttons as
            // MsgBoxArgument created them.
            switch (buttons)
            {
                case SydaZaMessageBoxButtons.AbortRetryIgnore:
                    width += 170;
                    arg.Button1.DialogResult = DialogResult.Ignore;
                    arg.Button1.Text = ignoreString;
                    arg.Button1.TabIndex = 0;

                    arg.Button2.DialogResult = DialogResult.Retry;
                    arg.Button2.Text = retryString;
                    arg.Button2.TabIndex = 1;

                    arg.Button3.DialogResult = DialogResult.Abort;
                    arg.Button3.Text = abortString;
                    arg.Button3.TabIndex = 2;

                    arg.Button1.Visible = true;
                    arg.Button2.Visible = true;
                    arg.Button3.Visible = true;
                    buttonCount = 3;
                    break;
                case SydaZaMessageBoxButtons.OK:
                    arg.Button1.DialogResult = DialogResult.OK;
                    arg.Button1.Text = okString;
                    arg.Button1.Visible = true;
                    arg.Button1.TabIndex = 0;
                    buttonCount = 1;
                    break;
                case SydaZaMessageBoxButtons.OKCancel:
                    width += 85;
                    arg.Button1.DialogResult = DialogResult.OK;
                    arg.Button1.Text = okString;
                    arg.Button1.TabIndex = 0;
                    arg.Button2.DialogResult = DialogResult.Cancel;
                    arg.Button2.Text = cancelString;
                    arg.Button2.TabIndex = 1;

                    arg.Button1.Visible = true;
                    arg.Button2.Visible = true;
                    arg.Button3.Visible = false;
                    buttonCount = 2;
                    break; 
                case SydaZaMessageBoxButtons.RetryCancel:
                    width += 85;
                    arg.Button1.DialogResult = DialogResult.Retry;
                    arg.Button1.Text = retryString;
                    arg.Button1.TabIndex = 0;

                    arg.Button2.DialogResult = DialogResult.Cancel;
                    arg.Button2.Text = cancelString;
                    arg.Button2.TabIndex = 1;

                    arg.Button1.Visible = true;
                    arg.Button2.Visible = true;
                    arg.Button3.Visible = false;
                    buttonCount = 2;
                    break;
                case SydaZaMessageBoxButtons.YesNo:
                    width += 85;
                    arg.Button1.DialogResult = DialogResult.Yes;
                    arg.Button1.Text = yesString;
                    arg.Button1.TabIndex = 0;

                    arg.Button2.DialogResult = DialogResult.No;
                    arg.Button2.Text = noString;
                    arg.Button2.TabIndex = 1;

                    arg.Button1.Visible = true;
                    arg.Button2.Visible = true;
                    arg.Button3.Visible = false;
                    buttonCount = 2;
                    break;
                case SydaZaMessageBoxButtons.YesNoCancel:
                    width += 170;
                    arg.Button1.DialogResult = DialogResult.Yes;
                    arg.Button1.Text = yesString;
                    arg.Button1.TabIndex = 0;

                    arg.Button2.DialogResult = DialogResult.No;
                    arg.Button2.Text = noString;
                    arg.Button2.TabIndex = 1;

                    arg.Button3.DialogResult = DialogResult.Cancel;
                    arg.Button3.Text = cancelString;
                    arg.Button3.TabIndex = 2;

                    arg.Button1.Visible = true;
                    arg.Button2.Visible = true;
                    arg.Button3.Visible = true;
                    buttonCount = 3;
                    break;                
            }

            // The extra width is added to MsgBoxArgument's own BaseWidth rather than replacing it,
            // e.g. YesNoCancel adds 170 to whatever BaseWidth it starts with.
            arg.BaseWidth += width;

            // Title color and icon are set only when FuzzyFramework.Resources is non-null;
            // otherwise arg keeps its own defaults. None and Information share the same title
            // color and differ only in the icon.
            IResources resource = FuzzyFramework.Resources;

            if (resource != null)
            {
                switch (icon)
                {
                    case SydaZaMessageBoxIcon.None:
                        arg.Title_Color = Color.FromArgb(61, 90, 143);
                        arg.MessageBox_Icon = Melralia.Common.Windows.Forms.MsgBoxIcon.None;
                        break;
                    case SydaZaMessageBoxIcon.Information:
                        arg.Title_Color = Color.FromArgb(61, 90, 143);
                        arg.MessageBox_Icon = Melralia.Common.Windows.Forms.MsgBoxIcon.Information;
                        break;
                    case SydaZaMessageBoxIcon.Question:
                        arg.Title_Color = Color.FromArgb(22, 105, 229);
                        arg.MessageBox_Icon = Melralia.Common.Windows.Forms.MsgBoxIcon.Question;
                        break;
                    case SydaZaMessageBoxIcon.Warning:
                        arg.Title_Color = Color.FromArgb(241, 103, 38);
                        arg.MessageBox_Icon = Melralia.Common.Windows.Forms.MsgBoxIcon.Warning;
                        break;
                    case SydaZaMessageBoxIcon.Error:
                        arg.Title_Color = Color.FromArgb(195, 17, 3);
                        arg.MessageBox_Icon = Melralia.Common.Windows.Forms.MsgBoxIcon.Error;
                        break;
                }
            }
            
            // The default-button choice is mapped one to one and is not checked against
            // buttonCount. Button3 is passed on unchanged even when only one or two buttons are
            // visible.
            switch (defaultButton)
            {
                case SydaZaMessageBoxDefaultButton.Button1:
                    arg.DefBtn = Melralia.Common.Windows.Forms.MsgBoxDefaultButton.Button1;
                    break;
                case SydaZaMessageBoxDefaultButton.Button2:
                    arg.DefBtn = Melralia.Common.Windows.Forms.MsgBoxDefaultButton.Button2;
                    break;
                case SydaZaMessageBoxDefaultButton.Button3:
                    arg.DefBtn = Melralia.Common.Windows.Forms.MsgBoxDefaultButton.Button3;
                    break;
            }

            // The box is centered on the screen. The focused SydaZaForm becomes its parent only
            // when that form's Attach flag is false; otherwise ParentForm is left unset.
            arg.Position = FormStartPosition.CenterScreen;
            arg.ButtonCount = buttonCount;
            if (SydaZaForm.FocusForm != null && SydaZaForm.FocusForm.Attach == false)
            {
                arg.ParentForm = SydaZaForm.FocusForm;
            }

            // ShowDialog blocks the caller until the box closes and returns its DialogResult, e.g.
            // Retry when Button1 is clicked in the RetryCancel layout.
            SpMsgBoxBase box = new SpMsgBoxBase(arg);
            return box.ShowDialog();
        }
		/// <summary>
		/// This two-argument overload defaults to YesNoCancel, not OK, with the Information icon
		/// and Button1 as the default.
		/// </summary>
		public static DialogResult Show(string text, string caption)
		{
			return SydaZaMessageBox.Show(text, caption, SydaZaMessageBoxButtons.YesNoCancel, SydaZaMessageBoxIcon.Information, SydaZaMessageBoxDefaultButton.Button1);
		}		
        /// <summary>
        /// The Information icon is assumed whenever the caller gives none.
        /// </summary>
        public static DialogResult Show(string text, string caption, SydaZaMessageBoxButtons buttons)
        {
            return SydaZaMessageBox.Show(text, caption, buttons, SydaZaMessageBoxIcon.Information, SydaZaMessageBoxDefaultButton.Button1);
        }        
        public static DialogResult Show(string text, string caption, SydaZaMessageBoxButtons buttons, SydaZaMessageBoxIcon icon)
        {
            return SydaZaMessageBox.Show(text, caption, buttons, icon, SydaZaMessageBoxDefaultButton.Button1);
        }
        /// <summary>
        /// No caption is taken here; it is computed from the icon before the call.
        /// </summary>
        public static DialogResult Show(string text, SydaZaMessageBoxButtons buttons, SydaZaMessageBoxIcon icon)
        {
            return SydaZaMessageBox.Show(text, GetCaptionStringToMessageTypeEnum(icon), buttons, icon, SydaZaMessageBoxDefaultButton.Button1);
        }

        #endregion

        #region 내부 사용 메서드들
        /// <summary>
        /// Any type not listed falls back to Information, so the icon derived here is never None.
        /// The None-to-message-type replacement in ShowMessageItem therefore always ends with a
        /// real icon.
        /// </summary>
        private static SydaZaMessageBoxIcon GetDzMessageBoxIconToMessageTypeEnum(MessageTypeEnum messageType)
        {
            switch (messageType)
            {
                case MessageTypeEnum.Error:
                    return SydaZaMessageBoxIcon.Error;
                case MessageTypeEnum.Information:
                    return SydaZaMessageBoxIcon.Information;
                case MessageTypeEnum.Question:
                    return SydaZaMessageBoxIcon.Question;
                case MessageTypeEnum.Warning:
                    return SydaZaMessageBoxIcon.Warning;
                default:
                    return SydaZaMessageBoxIcon.Information;
            }
        }
        /// <summary>
        /// Without GlobalObjects the caption is the enum name, e.g. Warning gives "Warning". With
        /// it, each icon maps to a fixed Korean caption, and None reaches the default branch and
        /// becomes "Unknown".
        /// </summary>
        private static string GetCaptionStringToMessageTypeEnum(SydaZaMessageBoxIcon messageIcon)
        {
            string caption = messageIcon.ToString();
            if (FuzzyFramework.GlobalObjects != null)
            {
                switch (messageIcon)
                {
                    case SydaZaMessageBoxIcon.Error:
                        caption = "오류";
                        break;
                    case SydaZaMessageBoxIcon.Information:
                        caption = "안내";
                        break;
                    case SydaZaMessageBoxIcon.Question:
                        caption = "질의";
                        break;
                    case SydaZaMessageBoxIcon.Warning:
                        caption = "경고";
                        break;
                    default:
                        caption = "Unknown";
                        break;
                }
            }
            return caption;
        }
        #endregion
    }
}
