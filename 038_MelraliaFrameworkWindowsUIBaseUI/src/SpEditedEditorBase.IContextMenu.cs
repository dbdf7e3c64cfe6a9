/*
 * Adds copy and paste entries to a context menu and carries them out against the clipboard.
 * SetMenuItem fills the caller's items and wires their clicks to MS_Copy and MS_Paste. Those raise
 * ContextMenuItemClick first so a subscriber can cancel, then call Copy or Paste. Paste runs
 * clipboard text through the same InputChars and RejectChars filters that typing uses, and trims
 * it to MaxLength.
 */
using System;
using System.Windows.Forms;
using Melralia.Framework.Windows.Interfaces;

namespace Melralia.Framework.Windows.UI.BaseUIElements
{
    public abstract partial class SpEditedEditorBase : IContextMenu
    {
        public event DzContextMenuItemClickEventHandler ContextMenuItemClick;

        //----- 추가된 메뉴컨텍스트 총갯수
        public int GetItemCount()
        {
            // Must match the number of entries SetMenuItem fills; the caller's items array needs
            // at least this many elements.
            return 2;
        }

        public void SetMenuItem(ContextMenuStrip menu, ToolStripMenuItem[] items)
        {
            // Both items share this one tag object, marked for the current cell.
            ContextUserData cud = new ContextUserData(ContextMenuWhere.CurrentCell);

            items[0].Text = "복사";
            items[0].Tag = cud;
            // Handlers are added, not replaced, so running SetMenuItem twice on the same items
            // would run the command twice per click.
            items[0].Click += new EventHandler(MS_Copy);
            menu.Items.Add(items[0]);

            items[1].Text = "붙여넣기";
            items[1].Tag = cud;
            items[1].Click += new EventHandler(MS_Paste);
            menu.Items.Add(items[1]);
        }

        private void MS_Copy(object sender, EventArgs e)
        {
            if(this.ContextMenuItemClick != null)
            {
                // The cast holds because these handlers are wired only to menu items in
                // SetMenuItem; a subscriber sets Cancel to suppress the copy.
                DzContextMenuEventArgs ex = new DzContextMenuEventArgs((ToolStripMenuItem)sender);
                ContextMenuItemClick(this, ex);

                if(!ex.Cancel)
                    Copy();
            }
            else
            {
                // With no subscriber the copy always runs.
                Copy();
            }
        }

        private void MS_Paste(object sender, EventArgs e)
        {
            if(this.ContextMenuItemClick != null)
            {
                DzContextMenuEventArgs ex = new DzContextMenuEventArgs((ToolStripMenuItem)sender);
                ContextMenuItemClick(this, ex);

                if(!ex.Cancel)
                    Paste();
            }
            else
            {
                Paste();
            }
        }

        /// <summary>
        /// 클립보드 복사 구현
        /// </summary>
        private void Copy()
        {
            // An empty box leaves the clipboard as it was; otherwise the whole Text is copied, not
            // the selection, and any clipboard error is ignored.
            if(this.Text == string.Empty)
                return;

            try
            {
                System.Windows.Forms.Clipboard.SetText(Text);
            }
            catch { }
        }

        /// <summary>
        /// 클립보드 붙여넣기 구현
        /// </summary>
        private void Paste()
        {
            // Nothing happens unless the clipboard holds text and the box is both enabled and
            // editable.
            if(System.Windows.Forms.Clipboard.GetDataObject().GetDataPresent(DataFormats.Text) && this.Enabled && !ReadOnly)
            {
                string text = string.Empty;
                foreach(char ch in Clipboard.GetText())
                {
                    // Example: InputChars "0123456789" with the default RejectChars "'" turns
                    // clipboard text "1a'2" into "12"; an empty InputChars lets every character
                    // through.
                    if((InputChars == string.Empty || InputChars.IndexOf(ch) >= 0)
                        && (RejectChars == string.Empty || RejectChars.IndexOf(ch) < 0))
                        text += ch;
                }
                // This is negative when Text is already longer than MaxLength, and the Math.Max
                // below then makes the insert empty.
                int room = MaxLength - Text.Length;

                // The pasted text is cut to the room left under MaxLength; 0 means no limit. With
                // MaxLength 5, an empty box and "abcdefg" on the clipboard, "abcde" is inserted.
                if(text.Length > room && MaxLength > 0)
                    Text = Text.Insert(SelectionStart, text.Substring(0, Math.Max(room, 0)));
                else
                    Text = Text.Insert(SelectionStart, text);

                // Text was inserted at the caret without removing any selection; the caret now
                // goes to the end of the whole text.
                SelectionLength = 0;
                SelectionStart = Text.Length;
            }
        }
    }
}
