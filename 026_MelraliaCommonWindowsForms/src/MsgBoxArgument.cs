/*
 * Holds every setting one message box needs: text, caption, start position, width, up to three
 * preconfigured buttons, the default button, the icon choice and two colours.
 * MsgBox.GetDefaultMessageBoxArgument fills it in and hands it to the dialog. Most properties wrap
 * a field directly, and the constructor prepares the three button slots as hidden, uniformly sized
 * buttons.
 */
using System.Drawing;
using System.Windows.Forms;

namespace Melralia.Common.Windows.Forms
{
    /// <summary> 
    ///   Do not use; Use in internal.
    /// </summary> 
    public class MsgBoxArgument
    {
        private string m_Text = string.Empty;
        private string m_Caption = string.Empty;
        private FormStartPosition m_Position = FormStartPosition.CenterParent;
        /// <summary>
        /// This is the starting width; MsgBox adds 85 for each button past the first, so 132 is the
        /// width used for one button.
        /// </summary>
        private int m_BaseWidth = 132;
        /// <summary>
        /// Stays 0 until a caller sets it; MsgBox sets it to the number of visible buttons.
        /// </summary>
        private int m_ButtonCount = 0;

        private MsgBoxDefaultButton m_defbtn = 0;
        private MsgBoxIcon m_icon;
        /// <summary>
        /// Counts only when IsSystemIcon is true, which requires an assignment through SystemIcon;
        /// this Information default alone leaves the flag false.
        /// </summary>
        private Icon m_SysIcon = SystemIcons.Information;
        private bool m_bUseSystemIcon = false;

        /// <summary>
        /// Each slot is created here and can be replaced through its setter; MsgBox only edits
        /// these existing instances.
        /// </summary>
        private MsgButton m_Button1 = new MsgButton();
        private MsgButton m_Button2 = new MsgButton();
        private MsgButton m_Button3 = new MsgButton();

        private Color m_crTitle = System.Drawing.Color.Black;
        private Color m_crMessage = System.Drawing.Color.Black;

        private Form _parentForm = null;
        #region ...Public Property...

        /// <summary>
        /// 메세지 창의 기본 넓이 값 
        /// </summary>
        public int BaseWidth
        {
            get { return m_BaseWidth; }
            set { m_BaseWidth = value; }
        }

        public int ButtonCount
        {
            get { return m_ButtonCount; }
            set { m_ButtonCount = value; }
        }

        public string Text
        {
            get { return m_Text; }
            set { m_Text = value; }
        }

        public string Caption
        {
            get { return m_Caption; }
            set { m_Caption = value; }
        }

        public FormStartPosition Position
        {
            get { return m_Position; }
            set { m_Position = value; }
        }

        public MsgButton Button1
        {
            get { return m_Button1; }
            set { m_Button1 = value; }
        }

        public MsgButton Button2
        {
            get { return m_Button2; }
            set { m_Button2 = value; }
        }

        public MsgButton Button3
        {
            get { return m_Button3; }
            set { m_Button3 = value; }
        }

        public MsgBoxDefaultButton DefBtn
        {
            get { return m_defbtn; }
            set { m_defbtn = value; }
        }

        public Color Title_Color
        {
            get { return m_crTitle; }
            set { m_crTitle = value; }
        }

        public Color Message_Color
        {
            get { return m_crMessage; }
            set { m_crMessage = value; }
        }

        public MsgBoxIcon MessageBox_Icon
        {
            get { return m_icon; }
            set { m_icon = value; }
        }

        public Icon SystemIcon
        {
            get { return m_SysIcon; }
            // Assigning any icon, even the current one, turns on the system-icon flag, and nothing
            // in this class turns it off again.
            set { m_SysIcon = value; m_bUseSystemIcon = true; }
        }

        public Form ParentForm
        {
            get { return _parentForm; }
            set { _parentForm = value; }
        }

        public bool IsSystemIcon
        {
            get { return m_bUseSystemIcon; }
        }
        #endregion
        /// <summary> 
        ///   Do not use; Use in internal.
        /// </summary>

        public MsgBoxArgument()
        {
            // All buttons start hidden at 75x23 with black text, so a layout only has to switch on
            // and label the slots it uses.
            this._parentForm = null;
            m_Button1.Visible = false;
            m_Button2.Visible = false;
            m_Button3.Visible = false;

            m_Button1.Size = new System.Drawing.Size(75, 23);
            m_Button2.Size = new System.Drawing.Size(75, 23);
            m_Button3.Size = new System.Drawing.Size(75, 23);

            m_Button1.ForeColor = System.Drawing.Color.FromArgb(0, 0, 0);
            m_Button2.ForeColor = System.Drawing.Color.FromArgb(0, 0, 0);
            m_Button3.ForeColor = System.Drawing.Color.FromArgb(0, 0, 0);
        }
    }
}
