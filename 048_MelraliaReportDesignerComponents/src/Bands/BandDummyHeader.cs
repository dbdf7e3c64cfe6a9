/*
 * Defines a report band drawn as a LightSteelBlue strip with a silver bottom rule and its
 * localized type name, holding one flag. Draw shifts the origin to Location while the child
 * controls paint and shifts it back before base.Draw. Clone copies the flag and then calls
 * FillBandObjectField.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Drawing.Drawing2D;
using System.Drawing.Design;
using System.ComponentModel;
using Melralia.ReportDesigner.Components;
using Melralia.ReportDesigner.Components.Drawing;
using Melralia.ReportDesigner.Components.Environment;
using Melralia.ReportDesigner.Components.Controls;
using Melralia.ReportDesigner.Components.DataSchema;
using Localization;


namespace Melralia.ReportDesigner.Components.Bands
{
	public class BandDummyHeader : BandObject
	{
		private bool _forcenewPage = false;
		/// <summary>
		/// ReadOnly lets the property grid show this flag but not edit it.
		/// </summary>
		[TypeConverter(typeof(YesNoConverter))]
		[LocalizationDisplayName("DISPLAYNAME_FORCENEWPAGE")]
		[ReadOnly(true)]
		[LocalizationCategory("CATEGORY_DYNAMIC")]
		public bool ForceNewPage
		{
			get { return _forcenewPage; }
			set { _forcenewPage = value; }
		}

		/// <summary>
		/// Sets BandYOrder to -1 and the height to 50, and adds no context-menu flags.
		/// </summary>
		public BandDummyHeader()
			: base()
		{
			this.imageKey = "023.png";
			this.Type = LocalizationResource.BANDDUMMYHEADER_TYPE;
			this.BandYOrder = -1;
			this._rectangle.Height = 50;
		}

		/// <summary>
		/// Calls the default constructor first, so these values replace the 50 height, and X is
		/// forced to 0.
		/// </summary>
		public BandDummyHeader(DzRectangle rectanglef)
			: this()
		{
			this._rectangle.X = 0f;
			this._rectangle.Y = rectanglef.Y;
			this._rectangle.Width = rectanglef.Width;
			this._rectangle.Height = rectanglef.Height;
		}

		[Browsable(false)]
		public override int HandleCount
		{
			get
			{
				return 6;
			}
		}

		public override void Draw(PaintEventArgs e)
		{
			GraphicsPath dr = new GraphicsPath();
			e.Graphics.FillRectangle(Brushes.LightSteelBlue, this.Rectangle.X + 1, this.Rectangle.Y + 1, this.Rectangle.Width - 1, this.Rectangle.Height - 1);
			dr.AddLine(this.Rectangle.X, this.Rectangle.Y + this.Rectangle.Height, this.Rectangle.X + this.Rectangle.Width, this.Rectangle.Y + this.Rectangle.Height);
			e.Graphics.DrawPath(Pens.Silver, dr);
			e.Graphics.DrawString(LocalizationResource.BANDDUMMYHEADER_TYPE, SystemFonts.DefaultFont, Brushes.DimGray, this.Location.X + 2, this.Location.Y + 2);
			dr.Dispose();

			// Child controls are drawn relative to the band's Location. The translation is
			// reversed before base.Draw.
			e.Graphics.TranslateTransform(this.Location.X, this.Location.Y);

			if (this.ControlList != null && this.ControlList.Count > 0)
			{
				this.ControlList.Draw(e);
			}

			e.Graphics.TranslateTransform(-this.Location.X, -this.Location.Y);
			base.Draw(e);
		}

		public override ComponentsObject Clone()
		{
			BandDummyHeader res = new BandDummyHeader(new DzRectangle());
			res._forcenewPage = this._forcenewPage;
			FillBandObjectField(res);
			return res;
		}
	}
}
