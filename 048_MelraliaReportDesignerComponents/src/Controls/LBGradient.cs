/*
 * Describes a two-color linear gradient fill for a rectangle and builds the matching GDI+ brush on
 * demand. The constructors chain, so each one sets the rectangle and colors before the direction
 * fields, and the parameterless one only supplies a fresh DzRectangle. GradientBrush combines the
 * rectangle, both colors, the LinearGradientMode and the start-direction choice into a new
 * LinearGradientBrush on every read. Property attributes drive the localized property grid. The
 * start color reaches XML as an HTML string through GradientColorToHtml, because the Color
 * property itself is excluded.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.ComponentModel;
using System.Xml.Serialization;
using Localization;
using Melralia.ReportDesigner.Components.Drawing;
using Melralia.ReportDesigner.Components.Environment;

namespace Melralia.ReportDesigner.Components.Controls
{
	[Serializable]
	public class LBGradient : ICloneable
	{

        /// <summary>
        /// Chooses where the gradient peaks; the type converter shows each member through its
        /// localized description in the property grid.
        /// </summary>
        [TypeConverter(typeof(EnumDescriptionTypeConverter))]
        public enum EStartGradientDirection
        {
            [LocalizationDescription("DESCRIPTION_EDGE")]
            Edge = 0,

            [LocalizationDescription("DESCRIPTION_CENTER")]
            Center = 1,

            [LocalizationDescription("DESCRIPTION_LEFTTORIGHT")]
            LeftToRight = 2,

            [LocalizationDescription("DESCRIPTION_RIGHTTOLEFT")]
            RightToLeft = 3
        }

        /// <summary>
        /// This is the area the brush spans; LbRec replaces it and Clone copies it deeply.
        /// </summary>
        private DzRectangle _rectangle;
        private Color _gradientStartColor = Color.Blue;
        private Color _gradientEndColor = Color.Black;
        private bool _isUseGradient;
        private LinearGradientMode _gradientDirection;
        private EStartGradientDirection _startGradientDerection = EStartGradientDirection.LeftToRight;

        #region Constructor
		public LBGradient() 
		{
			this._rectangle = new DzRectangle();
		}

        public LBGradient( DzRectangle rectangle, Color startColor, Color endColor ) : this()
        {
            this._rectangle = rectangle;
            this._gradientStartColor = startColor;
            this._gradientEndColor = endColor;
        }

        public LBGradient(DzRectangle rectangle, Color startColor, Color endColor, EStartGradientDirection startGradientDirection, LinearGradientMode gradientDirection, bool isUseGradent)
            : this(rectangle, startColor, endColor)
        {
            this._startGradientDerection = startGradientDirection;
            this._gradientDirection = gradientDirection;
            this._isUseGradient = isUseGradent;
        }
        #endregion Constructor

        #region Property
        [DefaultValue(false)]
        [LocalizationDisplayName("DISPLAYNAME_ISUSEGRADIENT")]
        [TypeConverter(typeof(YesNoConverter))]
        public bool IsUseGradient
        {
            get { return this._isUseGradient; }
            set { this._isUseGradient = value; }
        }

        [LocalizationDisplayName("DISPLAYNAME_GRADIENTCOLOR")]
        [XmlIgnore]
        public Color GradientColor
        {
            get { return _gradientStartColor; }
            set { this._gradientStartColor = value; }
        }

        [DefaultValue(EStartGradientDirection.LeftToRight)]
        [LocalizationDisplayName("DISPLAYNAME_STARTGRADIENTDIRECTION")]
        public EStartGradientDirection StartGradientDirection
        {
            get { return this._startGradientDerection; }
            set { this._startGradientDerection = value; }
        }

        [LocalizationDisplayName("DISPLAYNAME_GRADIENTDERECTION")]
        [DefaultValue(LinearGradientMode.Horizontal)]
        [TypeConverter(typeof(GradientDirectionConverter))]
        public LinearGradientMode GradientDerection
        {
            get { return this._gradientDirection; }
            set { this._gradientDirection = value; }
        }

        [Browsable(false)]
        public LinearGradientBrush GradientBrush
        {
            // Each read returns a new brush, which the caller owns and should dispose. A rectangle
            // with zero width or height makes the LinearGradientBrush constructor throw.
            get
            {
                // The rectangle goes through DzRectangle's cast to RectangleF, and the mode picks
                // the axis: horizontal, vertical or one of the diagonals.
                LinearGradientBrush gradientBrush = new LinearGradientBrush((RectangleF)this._rectangle, this._gradientStartColor, this._gradientEndColor, this._gradientDirection);

                switch (this.StartGradientDirection)
                {
                    // A triangular blend with focus 0.5 puts the pure end color in the middle and
                    // the start color at both edges. LinearColors is set to start, then end.
                    case EStartGradientDirection.Center:
                        gradientBrush.SetBlendTriangularShape(0.5f);
                        gradientBrush.LinearColors = new Color[] {this._gradientStartColor,this._gradientEndColor};
                        break;
                    // This is the same triangular blend with the colors swapped, so the start
                    // color sits in the middle and the end color at both edges.
                    case EStartGradientDirection.Edge:
                        gradientBrush.SetBlendTriangularShape(0.5f);
                        gradientBrush.LinearColors = new Color[] {this._gradientEndColor,this._gradientStartColor };
                        break;
                    // Focus 0 puts the pure end color at the gradient's first edge and fades to
                    // the start color at the far edge; focus 1 below does the reverse.
                    case EStartGradientDirection.LeftToRight:
                        gradientBrush.SetBlendTriangularShape(0.0f);
                        break;
                    case EStartGradientDirection.RightToLeft:
                        gradientBrush.SetBlendTriangularShape(1f);
                        break;
                    // Only values outside the four named members reach this branch, and they are
                    // drawn like LeftToRight.
                    default:
                        gradientBrush.SetBlendTriangularShape(0.0f);
                        break;
                }
                return gradientBrush;
            }
        }

        [Browsable(false)]
        public DzRectangle LbRec
        {
            get { return this._rectangle; }
            set { this._rectangle = value; }
        }

        /// <summary>
        /// This is the XML form of the start color. "Blue" matches the field's initial value, so
        /// the default is omitted on serialization.
        /// </summary>
        [XmlElement("GradientColor")]
        [DefaultValue("Blue")]
        [Browsable(false)]
        public string GradientColorToHtml
        {
            get { return ColorTranslator.ToHtml(this.GradientColor); }
            set { this.GradientColor = ColorTranslator.FromHtml(value); }
        }

        [XmlIgnore]
        [Browsable(false)]
        public Color GradientEndColor
        {
            get { return _gradientEndColor; }
            set { _gradientEndColor = value; }
        }

        #endregion Property

        #region Method
        public object Clone()
        {
            // The rectangle is cloned so the copy and the original do not share it; the colors and
            // enums are value types and are copied by assignment.
            LBGradient obj = new LBGradient((DzRectangle)this._rectangle.Clone(), this._gradientStartColor, this._gradientEndColor);
            obj._gradientDirection = this._gradientDirection;
            obj._isUseGradient = this._isUseGradient;
            obj._startGradientDerection = this._startGradientDerection;
            return obj;
        }
       
		public override bool Equals( object obj )
		{
			return this == (obj as LBGradient);
		}

		public static bool operator == ( LBGradient obj, LBGradient otherObj )
		{
            // Two non-null gradients match when the mode, start color, rectangle (by DzRectangle's
            // ==), start direction and use flag all match.
            if (((object)obj != null) && ((object)otherObj != null))
            {
                if (obj._gradientDirection == otherObj._gradientDirection &&
                (obj._gradientStartColor == otherObj._gradientStartColor) &&
                (obj._rectangle == otherObj._rectangle) &&
                (obj._startGradientDerection == otherObj._startGradientDerection)
                && obj._isUseGradient == otherObj._isUseGradient
                )
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
            else if (((object)obj == null && (object)otherObj != null) || ((object)obj != null && (object)otherObj == null))
            {
                return false;
            }
            else
            {
                return true;
            }
		}

		public static bool operator != ( LBGradient obj, LBGradient otherObj )
		{
			return !(obj==otherObj);
		}
        #endregion Method
	}
}
