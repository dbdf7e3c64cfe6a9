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
	/// 데이터 밴드 안에서 그룹 필드 값이 바뀌기 전에 출력되는 밴드
	/// </summary>
	public class BandGroupFooter : BandObject
	{
		private string _groupFiledName = string.Empty;
		/// <summary>
		/// 그룹 기준 필드 이름. 같은 이름의 그룹 머리글과 바닥글이 한 쌍이다.
		/// </summary>
		[LocalizationDisplayName("DISPLAYNAME_GROUPFILEDNAME")]
		[LocalizationCategory("CATEGORY_DYNAMIC")]
		[TypeConverter(typeof(FieldNameConverter))]
		public string GroupFiledName
		{
			get { return _groupFiledName; }
			set { _groupFiledName = value ?? string.Empty; }
		}

		private bool _invisible = false;
		/// <summary>
		/// 출력하지 않는 그룹 밴드
		/// </summary>
		[TypeConverter(typeof(YesNoConverter))]
		[LocalizationCategory("CATEGORY_DYNAMIC")]
		public bool Invisible
		{
			get { return _invisible; }
			set { _invisible = value; }
		}

		private bool _forceNewPage = false;
		[LocalizationDisplayName("DISPLAYNAME_FORCENEWPAGE")]
		[LocalizationCategory("CATEGORY_DYNAMIC")]
		[TypeConverter(typeof(YesNoConverter))]
		public bool ForceNewPage
		{
			get { return _forceNewPage; }
			set { _forceNewPage = value; }
		}

		public BandGroupFooter()
			: base()
		{
			this.imageKey = "018.png";
			this.Type = LocalizationResource.BANDGROUPFOOTER_TYPE;
			this.BandYOrder = (int)YOrder.GroupFooter;
			this._rectangle.Height = 50;
			this.ContextMenuType |= ContextMenuTypes.CanEditScript;
		}

		public BandGroupFooter(DzRectangle rectanglef)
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
				e.Graphics.FillRectangle(Brushes.LightCyan, this.Rectangle.X + 1, this.Rectangle.Y + 1, this.Rectangle.Width - 1, this.Rectangle.Height - 1);
				dr.AddLine(this.Rectangle.X, this.Rectangle.Y + this.Rectangle.Height, this.Rectangle.X + this.Rectangle.Width, this.Rectangle.Y + this.Rectangle.Height);
				e.Graphics.DrawPath(Pens.Silver, dr);
				e.Graphics.DrawString(LocalizationResource.BANDGROUPFOOTER_TYPE, SystemFonts.DefaultFont, Brushes.DimGray, this.Location.X + 2, this.Location.Y + 2);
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
			BandGroupFooter res = new BandGroupFooter(new DzRectangle());
			res._groupFiledName = this._groupFiledName;
			res._invisible = this._invisible;
			res._forceNewPage = this._forceNewPage;
			FillBandObjectField(res);
			return res;
		}
	}
}
