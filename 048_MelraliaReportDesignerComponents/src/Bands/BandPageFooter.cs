using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using Melralia.ReportDesigner.Components.Drawing;
using Melralia.ReportDesigner.Components.Environment;
using Localization;

namespace Melralia.ReportDesigner.Components.Bands
{
	/// <summary>
	/// 페이지 하단 밴드
	/// </summary>
	public class BandPageFooter : BandObject
	{

		public BandPageFooter()
			: base()
		{
			this.imageKey = "018.png";
			this.Type = LocalizationResource.BANDPAGEFOOTER_TYPE;
			this.BandYOrder = (int)YOrder.PageFooter;
			this._rectangle.Height = 50;
			this.ContextMenuType |= ContextMenuTypes.CanEditScript;
		}

		public BandPageFooter(DzRectangle rectanglef)
			: this()
		{
			this._rectangle.X = 0f;
			this._rectangle.Y = rectanglef.Y;
			this._rectangle.Width = rectanglef.Width;
			this._rectangle.Height = rectanglef.Height;
		}

		public override void Draw(PaintEventArgs e)
		{
			using (GraphicsPath dr = new GraphicsPath())
			{
				e.Graphics.FillRectangle(Brushes.Lavender, this.Rectangle.X + 1, this.Rectangle.Y + 1, this.Rectangle.Width - 1, this.Rectangle.Height - 1);
				dr.AddLine(this.Rectangle.X, this.Rectangle.Y + this.Rectangle.Height, this.Rectangle.X + this.Rectangle.Width, this.Rectangle.Y + this.Rectangle.Height);
				e.Graphics.DrawPath(Pens.Silver, dr);
				e.Graphics.DrawString(LocalizationResource.BANDPAGEFOOTER_TYPE, SystemFonts.DefaultFont, Brushes.DimGray, this.Location.X + 2, this.Location.Y + 2);
			}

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
			BandPageFooter res = new BandPageFooter(new DzRectangle());

			FillBandObjectField(res);
			return res;
		}
	}
}
