/*
 * Abstract base for shape controls, adding line thickness and display flags on top of
 * ControlObject. Thickness is stored in screen units and scaled only when read while drawing for a
 * printer. Thickness and Visible go through change notifications; the other flags are plain
 * fields. FillControlShapeFields copies these values into another shape before the base class
 * copies its own, and GetShapeToImage renders the shape into a bitmap.
 */
using System.Windows.Forms;
using Localization;
using Melralia.ReportDesigner.Components.Environment;
using Melralia.ReportDesigner.Components.Drawing;
using System.Drawing;
using System.ComponentModel;
using System.Drawing.Drawing2D;
using System.Xml.Serialization;
using System.Drawing.Design;

namespace Melralia.ReportDesigner.Components.Controls
{
	public abstract class ControlShape : ControlObject
	{
		#region declar
		#region 내부 private field

		private float _thickness = 1.0F;
		private bool _movable = false;
		private bool _changeable = false;
		private bool _visible = true;
		private bool _printable = false;
		private string _exportable = null;
		private string _tooltipText = null;
		#endregion

		#endregion

		#region Constructor
		protected ControlShape()
		{
		}

		#endregion

		#region Public Property

		[LocalizationCategory("CATEGORY_APPEARANCE")]
		[LocalizationDisplayName("DISPLAYNAME_THICKNESS")]
		public float Thickness
		{
			get
			{
				// When drawing for a printer the stored value is multiplied by DPItoPrintingValue;
				// a stored 1.0 returns that factor itself. The setter compares and stores the raw
				// value, so writing a printer-time reading back would store it scaled.
				if (this.DrawingSources == EDrawingSources.Printer)
					return this._thickness * Environment.Common.DPItoPrintingValue;
				else
					return this._thickness;
			}
			set
			{
				if (this._thickness != value)
				{
					if (!_initialing)
					{
						OnlavelPropertyChangeBefore();
					}
					this._thickness = value;
					if (!_initialing)
					{
						OnlavelPropertyChangeAfter();
					}
				}
			}
		}

		[LocalizationCategory("CATEGORY_DYNAMIC")]
		[LocalizationDisplayName("DISPLAYNAME_MOVABLE")]
		[TypeConverter(typeof(YesNoConverter))]
		[Browsable(false)]
		public bool Movable
		{
			get { return this._movable; }
			set { this._movable = value; }
		}

		[LocalizationCategory("CATEGORY_DYNAMIC")]
		[LocalizationDisplayName("DISPLAYNAME_CHANGEABLE")]
		[TypeConverter(typeof(YesNoConverter))]
		[Browsable(false)]
		public bool Changeable
		{
			get { return this._changeable; }
			set { this._changeable = value; }
		}

		[LocalizationCategory("CATEGORY_DYNAMIC")]
		[LocalizationDisplayName("DISPLAYNAME_VISIBLE")]
		[TypeConverter(typeof(YesNoConverter))]
		public bool Visible
		{
			get { return this._visible; }
			set
			{
				if (this._visible != value)
				{
					if (!_initialing)
					{
						OnlavelPropertyChangeBefore();
					}
					this._visible = value;
					if (!_initialing)
					{
						OnlavelPropertyChangeAfter();
					}
				}
			}
		}

		[LocalizationCategory("CATEGORY_DYNAMIC")]
		[LocalizationDisplayName("DISPLAYNAME_PRINTABLE")]
		[TypeConverter(typeof(YesNoConverter))]
		[Browsable(false)]
		public bool Printable
		{
			get { return this._printable; }
			set { this._printable = value; }
		}

		[LocalizationCategory("CATEGORY_DYNAMIC")]
		[LocalizationDisplayName("DISPLAYNAME_EXPORTABLE")]
		[Browsable(false)]
		public string Exportable
		{
			get { return this._exportable; }
			set { this._exportable = value; }
		}

		[LocalizationCategory("CATEGORY_DYNAMIC")]
		[LocalizationDisplayName("DISPLAYNAME_TOOLTIPTEXT")]
		[Browsable(false)]
		public string TooltipText
		{
			get { return this._tooltipText; }
			set { this._tooltipText = value; }
		}
		#endregion

		#region Protected Method

		protected void FillControlShapeFields(ControlShape controlShape)
		{
			controlShape._thickness = this._thickness;
			controlShape._movable = this._movable;
			controlShape._changeable = this._changeable;
			// Visible goes through its property, so the target raises change notifications unless
			// it is initializing; the other fields are assigned directly.
			controlShape.Visible = this._visible;
			controlShape._printable = this._printable;
			controlShape._exportable = this._exportable;
			controlShape._tooltipText = this._tooltipText;

			// Copies the ControlObject and base fields after the shape fields.
			base.FillControlObjectField(controlShape);
		}
		#endregion Protected Method

		#region Public Method

		public Image GetShapeToImage()
		{
			// The bitmap is 2 pixels larger than the rectangle in each direction; fractional sizes
			// are truncated.
			Bitmap shapeBmp = new Bitmap((int)Rectangle.Width + 2, (int)Rectangle.Height + 2);
			Graphics shapeGraphic = Graphics.FromImage(shapeBmp);
			float rectx = Rectangle.X;
			float recty = Rectangle.Y;

			// The control is moved to the origin so Draw paints at the bitmap's top-left, and its
			// position is restored afterwards.
			Rectangle.X = 0f;
			Rectangle.Y = 0f;
			shapeGraphic.FillRectangle(Brushes.White, new Rectangle(0, 0, shapeBmp.Width, shapeBmp.Height));
			// Draw receives an empty clip rectangle and paints onto the white-filled bitmap.
			this.Draw(new PaintEventArgs(shapeGraphic, default(Rectangle)));

			Rectangle.X = rectx;
			Rectangle.Y = recty;
			return shapeBmp;
		}
		#endregion Public Method
	}
}
