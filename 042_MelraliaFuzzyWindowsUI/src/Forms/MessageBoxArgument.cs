/*
 * Holds the settings for one custom message box: text, caption, colours, icon or image, start
 * position, parent form, default button and up to three SydaZaButton controls. The class only
 * stores values and draws nothing. The constructor prepares all three buttons so callers only
 * switch on and label the ones they need. Every setting has a default, so a caller can change just
 * the values that differ and pass the object on.
 */
using  Melralia.Fuzzy.Windows.UI.UIElements;

namespace Melralia.Fuzzy.Windows.UI.Forms
{
    using System.Drawing;
    using System.Windows.Forms;

    /// <summary>
    /// 전자결재로직에서 사용하는 MessageBox지정 매개변수
    /// </summary>
    public class MessageBoxArgument
    {
        #region Fields (15) 

        private Image m_Image = null;
        private Icon m_Icon = null;
        private string m_Text = string.Empty;
        private string m_Caption = string.Empty;

        /// <summary>
        /// Defaults to centring on the parent, which goes with the ParentForm property further
        /// down, and ParentForm starts as null.
        /// </summary>
        private FormStartPosition m_Position = FormStartPosition.CenterParent;
        private int m_ButtonCount = 0;
        private int m_BaseWidth = 132;

        /// <summary>
        /// The first button is the default unless a caller picks another.
        /// </summary>
        private SydaZaMessageBoxDefaultButton m_defbtn = SydaZaMessageBoxDefaultButton.Button1;

        /// <summary>
        /// The three buttons are created here rather than left null, so callers can set Text or
        /// Visible on Button1 to Button3 straight away without null checks.
        /// </summary>
        private SydaZaButton m_Button1 = new SydaZaButton();
        private SydaZaButton m_Button2 = new SydaZaButton();
        private SydaZaButton m_Button3 = new SydaZaButton();


        private Color m_crTitle = Color.Black;
        private Color m_crMessage = Color.Black;

        private MsgBoxIcon m_icon = MsgBoxIcon.None;

        private Form _parentForm = null;


        #endregion Fields 

        #region Constructors (1) 

        /// <summary>
        /// Gives the three buttons the same starting state: hidden, 75 by 23, Normal style,
        /// focusable and black text. A button stays hidden until a caller sets its Visible to true.
        /// </summary>
        public MessageBoxArgument()
        {
            this.m_Button1.Visible = false;
            this.m_Button2.Visible = false;
            this.m_Button3.Visible = false;
            // The three buttons share one size, so buttons shown side by side line up evenly.
            this.m_Button1.Size = new Size(75, 23);
            this.m_Button2.Size = new Size(75, 23);
            this.m_Button3.Size = new Size(75, 23);
            this.m_Button1.NowButtonStyle = SydaZaButton.ButtonStyle.Normal;
            this.m_Button2.NowButtonStyle = SydaZaButton.ButtonStyle.Normal;
            this.m_Button3.NowButtonStyle = SydaZaButton.ButtonStyle.Normal;
            this.m_Button1.Focusable = true;
            this.m_Button2.Focusable = true;
            this.m_Button3.Focusable = true;
            this.m_Button1.ForeColor = Color.FromArgb(0, 0, 0);
            this.m_Button2.ForeColor = Color.FromArgb(0, 0, 0);
            this.m_Button3.ForeColor = Color.FromArgb(0, 0, 0);
        }

        #endregion Constructors 

        #region Properties (15) 

        /// <summary>
        /// Icon 변수에 기본사이즈를 정의 한다.
        /// </summary>
        public int BaseWidth
        {
            // Starts at 132, and a caller can override it.
            get { return m_BaseWidth; }
            set { m_BaseWidth = value; }
        }

        /// <summary>
        /// MessageBox에 나타나는 Button 갯수
        /// </summary>
        public int ButtonCount
        {
            // Nothing in this class links this count to the buttons' Visible flags, so a caller
            // must keep the two consistent.
            get { return m_ButtonCount; }
            set { m_ButtonCount = value; }
        }

        /// <summary>
        /// MessageBox에 나타나는 Icon Image
        /// </summary>
        public Image Image
        {
            // Image and Icon are stored separately, so a caller can set either one or both.
            get { return m_Image; }
            set { m_Image = value; }
        }

        /// <summary>
        /// MessageBox에 나타나는 Icon Image
        /// </summary>
        public Icon Icon
        {
            get { return m_Icon; }
            set { m_Icon = value; }
        }

        /// <summary>
        /// MessageBox에 나타나는 메시지
        /// </summary>
        public string Text
        {
            get { return m_Text; }
            set { m_Text = value; }
        }

        /// <summary>
        /// MessageBox에 나타나는 캡션
        /// </summary>
        public string Caption
        {
            get { return m_Caption; }
            set { m_Caption = value; }
        }

        /// <summary>
        /// MessageBox가 나타나는 위치
        /// </summary>
        public FormStartPosition Position
        {
            get { return m_Position; }
            set { m_Position = value; }
        }

        /// <summary>
        /// MessageBox에 나타나는 Button
        /// </summary>
        public SydaZaButton Button1
        {
            // A button set here replaces the prepared one, and the new button does not get the
            // constructor's defaults.
            get { return m_Button1; }
            set { m_Button1 = value; }
        }

        /// <summary>
        /// MessageBox에 나타나는 Button
        /// </summary>
        public SydaZaButton Button2
        {
            get { return m_Button2; }
            set { m_Button2 = value; }
        }

        /// <summary>
        /// MessageBox에 나타나는 Button
        /// </summary>
        public SydaZaButton Button3
        {
            get { return m_Button3; }
            set { m_Button3 = value; }
        }

        /// <summary>
        /// MessageBox에서 기본적으로 포커싱 될 Button 지정, Button1~ Button2
        /// </summary>
        public SydaZaMessageBoxDefaultButton DefBtn
        {
            get { return m_defbtn; }
            set { m_defbtn = value; }
        }

        /// <summary>
        /// MessageBox의 Title영역의 글자 색상
        /// </summary>
        public Color Title_Color
        {
            get { return m_crTitle; }
            set { m_crTitle = value; }
        }

        /// <summary>
        /// Starts as MsgBoxIcon.None, and it is stored apart from the Image and Icon properties.
        /// </summary>
        public MsgBoxIcon MessageBox_Icon
        {
            get { return m_icon; }
            set { m_icon = value; }
        }
        /// <summary>
        /// MessageBox의 Message영역의 글자 색상
        /// </summary> 
        public Color Message_Color
        {
            get { return m_crMessage; }
            set { m_crMessage = value; }
        }

        /// <summary>
        /// MessageBox 화면의 부모 윈도우
        /// </summary>
        public Form ParentForm
        {
            // Starts as null, so a caller who wants the box centred on a form must set this.
            get { return _parentForm; }
            set { _parentForm = value; }
        }
        #endregion Properties 
    }
}
