/*
 * Keeps one shared set of colors and matching Pens for drawing buttons in the default, selected,
 * pressed and disabled states. The colors cover the outer border, the gradient begin and end, and,
 * for all states except disabled, a half-transparent internal border. The private constructor runs
 * only through Instance. It fills the colors first and then builds one Pen per color by reading
 * the color properties, so each pen takes the color as it stands at that moment. The color setters
 * change only the stored color and never rebuild a pen, so a color set after Instance first
 * returns leaves its pen drawing the earlier color.
 */
using System.Drawing;
namespace Melralia.Framework.Windows.UI.Containers.FlexGrids
{
    public class SpColorPalette
    {
        /// <summary>
        /// Stays null until Instance is first read, which is when the constructor runs and all
        /// colors and pens are created.
        /// </summary>
        private static SpColorPalette m_instance = null;
        private Color m_clrButtonDefaulBorderColor;
        private Color m_clrButtonSelectedBorderColor;
        private Color m_clrButtonPressedBorderColor;

        private Color m_clrButtonDefaultGradientBeginColor;
        private Color m_clrButtonDefaultGradientEndColor;
        private Color m_clrButtonPressedGradientBeginColor;
        private Color m_clrButtonPressedGradientEndColor;
        private Color m_clrButtonSelectedGradientBeginColor;
        private Color m_clrButtonSelectedGradientEndColor;
        private Color m_clrButtonDisabledGradientBeginColor;
        private Color m_clrButtonDisabledGradientEndColor;

        private Color m_clrButtonDisabledBorderColor;

        private Color m_clrButtonPressedInternalBorderColor;
        private Color m_clrButtonDefaultInternalBorderColor;
        private Color m_clrButtonSelectedInternalBorderColor;

        /// <summary>
        /// These 15 pens stay null until InitializeButtonPens fills them in the constructor; no
        /// other code writes them.
        /// </summary>
        private Pen m_buttonDefaulBorderPen = null;
        private Pen m_buttonSelectedBorderPen = null;
        private Pen m_buttonPressedBorderPen = null;
        private Pen m_buttonDisabledBorderPen = null;
        private Pen m_buttonDefaultGradientBeginPen = null;
        private Pen m_buttonDefaultGradientEndPen = null;
        private Pen m_buttonPressedGradientBeginPen = null;
        private Pen m_buttonPressedGradientEndPen = null;
        private Pen m_buttonSelectedGradientBeginPen = null;
        private Pen m_buttonSelectedGradientEndPen = null;
        private Pen m_buttonDisabledGradientBeginPen = null;
        private Pen m_buttonDisabledGradientEndPen = null;
        private Pen m_buttonDefaultInternalBorderPen = null;
        private Pen m_buttonSelectedInternalBorderPen = null;
        private Pen m_buttonPressedInternalBorderPen = null;

        /// <summary>
        /// Creates the palette lazily on the first read and returns that same object on every later
        /// read, so all callers share one set of colors and pens.
        /// </summary>
        public static SpColorPalette Instance
        {
            get
            {
                if (m_instance == null)
                {
                    m_instance = new SpColorPalette();
                }
                return m_instance;
            }
        }

        /// <summary>
        /// The order matters: InitializeButtonPens reads the color properties, so building pens
        /// before the colors were set would give pens made from unset colors.
        /// </summary>
        private SpColorPalette()
        {
            InitializeButtonColorPelette();
            InitializeButtonPens();
        }

        /// <summary>
        /// All 15 colors are assigned here, including the three internal border colors that carry
        /// their own alpha.
        /// </summary>
        protected virtual void InitializeButtonColorPelette()
        {
            // The three-argument FromArgb gives an opaque color with alpha 255, so every color
            // here is opaque except the internal borders below.
            m_clrButtonDefaulBorderColor = Color.FromArgb(176, 208, 255);
            m_clrButtonSelectedBorderColor = Color.FromArgb(185, 160, 116);
            m_clrButtonPressedBorderColor = Color.FromArgb(123, 102, 69);

            m_clrButtonDefaultGradientBeginColor = Color.FromArgb(231, 242, 255);
            m_clrButtonDefaultGradientEndColor = Color.FromArgb(179, 209, 252);
            m_clrButtonPressedGradientBeginColor = Color.FromArgb(241, 175, 118);
            m_clrButtonPressedGradientEndColor = Color.FromArgb(224, 89, 11);
            m_clrButtonSelectedGradientBeginColor = Color.FromArgb(255, 252, 230);
            m_clrButtonSelectedGradientEndColor = Color.FromArgb(255, 208, 48);
            m_clrButtonDisabledGradientBeginColor = Color.FromArgb(244, 244, 244);
            m_clrButtonDisabledGradientEndColor = Color.FromArgb(201, 201, 201);


            m_clrButtonDisabledBorderColor = Color.FromArgb(156, 164, 173);

            // FromArgb(alpha, baseColor) keeps the base RGB and replaces its alpha, so 70 gives
            // about 70/255 ≈ 27% opacity; the internal border then blends with the gradient it is
            // drawn over.
            m_clrButtonPressedInternalBorderColor = Color.FromArgb(70, Color.FromArgb(176, 132, 92));
            // An alpha of 128 is about 50% opacity; default and selected use the same internal
            // border color, so their pens draw alike.
            m_clrButtonDefaultInternalBorderColor = Color.FromArgb(128, Color.FromArgb(250, 251, 255));
            m_clrButtonSelectedInternalBorderColor = Color.FromArgb(128, Color.FromArgb(250, 251, 255));
        }

        /// <summary>
        /// Each pen copies its Color value at creation and uses the one-argument Pen constructor,
        /// so it has width 1; there is no disabled internal border pen, which gives 15 pens for 15
        /// colors.
        /// </summary>
        protected virtual void InitializeButtonPens()
        {
            m_buttonDefaulBorderPen = new Pen(ButtonDefaulBorderColor);
            m_buttonSelectedBorderPen = new Pen(ButtonSelectedBorderColor);
            m_buttonPressedBorderPen = new Pen(ButtonPressedBorderColor);

            m_buttonDefaultGradientBeginPen = new Pen(ButtonDefaultGradientBeginColor);
            m_buttonDefaultGradientEndPen = new Pen(ButtonDefaultGradientEndColor);
            m_buttonPressedGradientBeginPen = new Pen(ButtonPressedGradientBeginColor);
            m_buttonPressedGradientEndPen = new Pen(ButtonPressedGradientEndColor);
            m_buttonSelectedGradientBeginPen = new Pen(ButtonSelectedGradientBeginColor);
            m_buttonSelectedGradientEndPen = new Pen(ButtonSelectedGradientEndColor);

            // The disabled pens are built after the other states but follow the same rule: each
            // takes the current value of its matching property.
            m_buttonDisabledBorderPen = new Pen(ButtonDisabledBorderColor);
            m_buttonDisabledGradientBeginPen = new Pen(ButtonDisabledGradientBeginColor);
            m_buttonDisabledGradientEndPen = new Pen(ButtonDisabledGradientEndColor);

            m_buttonDefaultInternalBorderPen = new Pen(ButtonDefaultInternalBorderColor);
            m_buttonSelectedInternalBorderPen = new Pen(ButtonSelectedInternalBorderColor);
            m_buttonPressedInternalBorderPen = new Pen(ButtonPressedInternalBorderColor);
        }

        #region properties

        /// <summary>
        /// The setter compares and assigns only; because Color equality also compares name and
        /// known-color state, Color.Red and FromArgb(255, 0, 0) count as different, and the value
        /// is stored either way. ButtonDefaulBorderPen is not rebuilt.
        /// </summary>
        public Color ButtonDefaulBorderColor
        {
            get { return m_clrButtonDefaulBorderColor; }
            set
            {
                if (value != m_clrButtonDefaulBorderColor)
                {
                    m_clrButtonDefaulBorderColor = value;
                }
            }
        }

        /// <summary>
        /// As with every color setter, a new value here does not change ButtonSelectedBorderPen.
        /// </summary>
        public Color ButtonSelectedBorderColor
        {
            get { return m_clrButtonSelectedBorderColor; }
            set
            {
                if (value != m_clrButtonSelectedBorderColor)
                {
                    m_clrButtonSelectedBorderColor = value;
                }
            }
        }

        public Color ButtonPressedBorderColor
        {
            get { return m_clrButtonPressedBorderColor; }
            set
            {
                if (value != m_clrButtonPressedBorderColor)
                {
                    m_clrButtonPressedBorderColor = value;
                }
            }
        }

        /// <summary>
        /// The gradient begin and end colors come as pairs, and each color is also held by its own
        /// pen built from the value at construction.
        /// </summary>
        public Color ButtonDefaultGradientBeginColor
        {
            get { return m_clrButtonDefaultGradientBeginColor; }
            set
            {
                if (value != m_clrButtonDefaultGradientBeginColor)
                {
                    m_clrButtonDefaultGradientBeginColor = value;
                }
            }
        }

        public Color ButtonDefaultGradientEndColor
        {
            get { return m_clrButtonDefaultGradientEndColor; }
            set
            {
                if (value != m_clrButtonDefaultGradientEndColor)
                {
                    m_clrButtonDefaultGradientEndColor = value;
                }
            }
        }

        public Color ButtonPressedGradientBeginColor
        {
            get { return m_clrButtonPressedGradientBeginColor; }
            set
            {
                if (value != m_clrButtonPressedGradientBeginColor)
                {
                    m_clrButtonPressedGradientBeginColor = value;
                }
            }
        }

        public Color ButtonPressedGradientEndColor
        {
            get { return m_clrButtonPressedGradientEndColor; }
            set
            {
                if (value != m_clrButtonPressedGradientEndColor)
                {
                    m_clrButtonPressedGradientEndColor = value;
                }
            }
        }

        public Color ButtonSelectedGradientBeginColor
        {
            get { return m_clrButtonSelectedGradientBeginColor; }
            set
            {
                if (value != m_clrButtonSelectedGradientBeginColor)
                {
                    m_clrButtonSelectedGradientBeginColor = value;
                }
            }
        }

        public Color ButtonSelectedGradientEndColor
        {
            get { return m_clrButtonSelectedGradientEndColor; }
            set
            {
                if (value != m_clrButtonSelectedGradientEndColor)
                {
                    m_clrButtonSelectedGradientEndColor = value;
                }
            }
        }

        /// <summary>
        /// The disabled gradient colors are grays at full alpha, and their pens copy these values
        /// when the palette is built.
        /// </summary>
        public Color ButtonDisabledGradientBeginColor
        {
            get { return m_clrButtonDisabledGradientBeginColor; }
            set
            {
                if (value != m_clrButtonDisabledGradientBeginColor)
                {
                    m_clrButtonDisabledGradientBeginColor = value;
                }
            }
        }

        public Color ButtonDisabledGradientEndColor
        {
            get { return m_clrButtonDisabledGradientEndColor; }
            set
            {
                if (value != m_clrButtonDisabledGradientEndColor)
                {
                    m_clrButtonDisabledGradientEndColor = value;
                }
            }
        }

        /// <summary>
        /// This is the border color used for the disabled state; it is set after the gradient
        /// colors in InitializeButtonColorPelette.
        /// </summary>
        public Color ButtonDisabledBorderColor
        {
            get { return m_clrButtonDisabledBorderColor; }
            set
            {
                if (value != m_clrButtonDisabledBorderColor)
                {
                    m_clrButtonDisabledBorderColor = value;
                }
            }
        }

        /// <summary>
        /// Any alpha is accepted here; ButtonPressedInternalBorderPen keeps the 70-alpha color from
        /// construction whatever is set later.
        /// </summary>
        public Color ButtonPressedInternalBorderColor
        {
            get { return m_clrButtonPressedInternalBorderColor; }
            set
            {
                if (value != m_clrButtonPressedInternalBorderColor)
                {
                    m_clrButtonPressedInternalBorderColor = value;
                }
            }
        }

        /// <summary>
        /// Starts with the same value as ButtonSelectedInternalBorderColor; setting one does not
        /// change the other.
        /// </summary>
        public Color ButtonDefaultInternalBorderColor
        {
            get { return m_clrButtonDefaultInternalBorderColor; }
            set
            {
                if (value != m_clrButtonDefaultInternalBorderColor)
                {
                    m_clrButtonDefaultInternalBorderColor = value;
                }
            }
        }

        public Color ButtonSelectedInternalBorderColor
        {
            get { return m_clrButtonSelectedInternalBorderColor; }
            set
            {
                if (value != m_clrButtonSelectedInternalBorderColor)
                {
                    m_clrButtonSelectedInternalBorderColor = value;
                }
            }
        }

        /// <summary>
        /// Each getter returns the same Pen object on every call, shared by all users of Instance,
        /// so changing its Width or Color or disposing it affects every later caller.
        /// </summary>
        public Pen ButtonDefaulBorderPen { get { return m_buttonDefaulBorderPen; } }
        public Pen ButtonSelectedBorderPen { get { return m_buttonSelectedBorderPen; } }
        public Pen ButtonPressedBorderPen { get { return m_buttonPressedBorderPen; } }
        /// <summary>
        /// The gradient begin and end pens hold the solid edge colors of each gradient as single
        /// 1-wide pens.
        /// </summary>
        public Pen ButtonDefaultGradientBeginPen { get { return m_buttonDefaultGradientBeginPen; } }
        public Pen ButtonDefaultGradientEndPen { get { return m_buttonDefaultGradientEndPen; } }
        public Pen ButtonPressedGradientBeginPen { get { return m_buttonPressedGradientBeginPen; } }
        public Pen ButtonPressedGradientEndPen { get { return m_buttonPressedGradientEndPen; } }
        public Pen ButtonSelectedGradientBeginPen { get { return m_buttonSelectedGradientBeginPen; } }
        public Pen ButtonSelectedGradientEndPen { get { return m_buttonSelectedGradientEndPen; } }
        /// <summary>
        /// The disabled pens are a border pen and a gradient begin and end pair; this state has no
        /// internal border pen.
        /// </summary>
        public Pen ButtonDisabledBorderPen { get { return m_buttonDisabledBorderPen; } }
        public Pen ButtonDisabledGradientBeginPen { get { return m_buttonDisabledGradientBeginPen; } }
        public Pen ButtonDisabledGradientEndPen { get { return m_buttonDisabledGradientEndPen; } }
        /// <summary>
        /// The internal border pens keep the alpha of their colors, so lines drawn with them are
        /// partly see-through; the default and selected ones start with equal colors.
        /// </summary>
        public Pen ButtonDefaultInternalBorderPen { get { return m_buttonDefaultInternalBorderPen; } }
        public Pen ButtonSelectedInternalBorderPen { get { return m_buttonSelectedInternalBorderPen; } }
        public Pen ButtonPressedInternalBorderPen { get { return m_buttonPressedInternalBorderPen; } }
        #endregion
    }
}
