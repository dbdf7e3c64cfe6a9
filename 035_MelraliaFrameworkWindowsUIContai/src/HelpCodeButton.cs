//================================================================================================================
// System 
using System.Drawing;
using System.Windows.Forms;
//----------------------------------------------------------------------------------------------------------------

namespace Melralia.Framework.Windows.UI.Containers.OneGrid
{    
    /// <summary>
    /// 도움창 버튼의 기능
    /// </summary>
    public class HelpCodeButton
    {
        #region 필드 및 생성자, Static Constructor
        /// <summary>
        /// Set from GridConstants.DefaultHelpButtonWidth by the constructor.
        /// </summary>
        private int m_width;
        private string m_text;
        private Image m_image;
        /// <summary>
        /// The Empty initializer never survives construction, because the constructor replaces it
        /// with GridColors.StaticForeColor.
        /// </summary>
        private System.Drawing.Color m_foreColor = Color.Empty;
        private System.Drawing.Color m_backColor = SystemColors.Control;
        private ContentAlignment m_textAlign = ContentAlignment.MiddleCenter;

        /// <summary>
        /// Stays null until a caller assigns it, and this class supplies no fallback font.
        /// </summary>
        private Font m_font;
        /// <summary>
        /// One image loaded for the type and shared by every instance.
        /// </summary>
        private static Image HelpIcon;

        static HelpCodeButton()
        {
            // The static constructor runs once, before the first instance or static access. Every
            // button built later gets this same Image object, so disposing it through one button
            // would affect them all.
            if (HelpIcon == null)
            {
                HelpIcon = Melralia.Framework.Windows.UI.Containers.OneGrid.Properties.Resources.serch_butt_normal;
            }
        }

        /// <summary>
        /// Buttons start visible.
        /// </summary>
        private bool m_visible = true;
        #endregion

        #region Constructor

        /// <summary>
        ///  도움창 버튼 기능
        /// </summary>
        public HelpCodeButton()
        {
            // Assigns the shared icon by reference, not a copy.
            m_image = HelpIcon;
            m_foreColor = GridColors.StaticForeColor;
            m_width = GridConstants.DefaultHelpButtonWidth;
        }
        #endregion

        #region Property

        /// <summary>
        /// 현재의 도움창의 가시화 여부
        /// </summary>
        public bool Visible
        {
            get
            {
                return m_visible;
            }
            set
            {
                m_visible = value;
            }
        }

        /// <summary>
        /// 현재의 도움창의 폭
        /// </summary>
        public int Width
        {
            get
            {
                return m_width;
            }
            set
            {
                // Any int is stored as given, including zero or negative, and nothing is notified.
                // Whatever draws the button must read Width again to see a change.
                m_width = value;
            }
        }

        public Font Font
        {
            get
            {
                return m_font;
            }
            set
            {
                m_font = value;
            }
        }

        public string Text
        {
            get { return m_text; }
            set { m_text = value; }
        }

        public ContentAlignment TextAlign
        {
            get
            {
                return m_textAlign;
            }
            set
            {
                m_textAlign = value;
            }
        }

        public Image Image
        {
            get { return m_image; }
            set { m_image = value; }
        }

        public System.Drawing.Color ForeColor
        {
            get { return m_foreColor; }
            set { m_foreColor = value; }
        }

        public System.Drawing.Color BackColor
        {
            get { return m_backColor; }
            set { m_backColor = value; }
        }
        #endregion             
    }
}
