/*
 * Defines a report band drawn as a LightSteelBlue strip with a silver bottom rule and its
 * localized type name. Draw shifts the origin to the band's Location so its child controls are
 * drawn relative to the band. Clone copies its two flags and then calls FillBandObjectField.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Drawing.Drawing2D;
using System.Drawing.Design;
using System.ComponentModel;
using Melralia.ReportDesigner.Components;
using Melralia.ReportDesigner.Components.Controls;
using Melralia.ReportDesigner.Components.Drawing;
using Melralia.ReportDesigner.Components.Environment;
using Melralia.ReportDesigner.Components.DataSchema;
using Localization;



namespace Melralia.ReportDesigner.Components.Bands
{
	public class BandDummyFooter : BandObject
	{
		private bool _forcenewPage = false;
		[TypeConverter(typeof(YesNoConverter))]
		[ReadOnly(true)]
		[LocalizationCategory("CATEGORY_DYNAMIC")]
		[LocalizationDisplayName("DISPLAYNAME_FORCENEWPAGE")]
		public bool ForceNewPage
		{
			get { return _forcenewPage; }
			set { _forcenewPage = value; }
		}
		/// <summary>
		/// Uses a fixed DisplayName, so unlike the other properties its label does not go through
		/// localization.
		/// </summary>
		private bool _useSpaceEffect = false ;
		[DisplayName("여백효과사용")]
		[LocalizationCategory("CATEGORY_DYNAMIC")]
		[TypeConverter(typeof(YesNoConverter))]
		public bool UseSpaceEffect
		{
			get { return _useSpaceEffect; }
			set { _useSpaceEffect = value; }
		}

		/// <summary>
		/// Unlike the other bands, adds no context-menu flags, so whatever the base constructor
		/// sets is left unchanged. It sets BandYOrder to 1 and the height to 50.
		/// </summary>
		public BandDummyFooter()
			: base()
		{
			this.imageKey = "023.png";
			this.Type = LocalizationResource.BANDDUMMYFOOTER_TYPE;
			this.BandYOrder = 1;
			this._rectangle.Height = 50;
		}

		/// <summary>
		/// The default constructor runs first, so the given Y, width and height replace its 50
		/// height. X is always set to 0.
		/// </summary>
		public BandDummyFooter(DzRectangle rectanglef)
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
			e.Graphics.DrawString(LocalizationResource.BANDDUMMYFOOTER_TYPE, SystemFonts.DefaultFont, Brushes.DimGray, this.Location.X + 2, this.Location.Y + 2);
			dr.Dispose();

			// Moves the origin to the band so child controls use band-relative positions. The move
			// is undone before base.Draw.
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
			BandDummyFooter res = new BandDummyFooter(new DzRectangle());
			res._forcenewPage = this._forcenewPage;
			res._useSpaceEffect = this._useSpaceEffect;
			FillBandObjectField(res);
			return res;
		}
	}
}
