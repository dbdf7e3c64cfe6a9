/*
 * Serves as the report designer's page header band. At design time it paints its area, turns tree
 * items dropped on it into label controls, and copies itself. At print time it draws itself and
 * its child header and footer bands in sequence. It tracks which band it is on through a per-band
 * index kept in DzPrintInfo under this band's Id. The loop stops when a page runs out of room,
 * leaving that index on the band being drawn.
 */
using Melralia.ReportDesigner.Components;
using Melralia.ReportDesigner.Components.Controls;
using Melralia.ReportDesigner.Components.DataSchema;
using Melralia.ReportDesigner.Components.Drawing;
using Melralia.ReportDesigner.Components.Environment;
using Melralia.ReportDesigner.Components.Interface;
using Localization;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace Melralia.ReportDesigner.Components.Bands
{
	/// <summary>
	/// 페이지 상단 밴드
	/// </summary>
	public class BandPageHeader : BandObject, IApprovalBase
	{
		/// <summary>
		/// When true, DrawBinding draws nothing while the page number is 1.
		/// </summary>
		private bool _pageOutputSkip = false;		

		private bool _isApprovalBase = false;
		/// <summary>
		/// 결재 데이터 바인딩 기준 밴드
		/// </summary>
		[LocalizationDisplayName("DISPLAYNAME_ISAPPROVALBASE"), System.ComponentModel.TypeConverter(typeof(Melralia.ReportDesigner.Components.Environment.YesNoConverter)), LocalizationCategory("CATEGORY_DYNAMIC")]
		public bool IsApprovalBase
		{
			get { return this._isApprovalBase; }
			set { this._isApprovalBase = value; }
		}
		/// <summary>
		/// 페이지출력생략
		/// </summary>
		[LocalizationDisplayName("DISPLAYNAME_PAGEOUTPUTSKIP2"), System.ComponentModel.TypeConverter(typeof(Melralia.ReportDesigner.Components.Environment.YesNoConverter)), LocalizationCategory("CATEGORY_DYNAMIC")]
		public bool PageOutputSkip
		{
			get { return this._pageOutputSkip; }
			set { this._pageOutputSkip = value; }
		}

		/// <summary>
		/// 페이지 상단 밴드 생성
		/// </summary>
		public BandPageHeader()
		{
			// The |= adds script editing to whatever context menu options BandObject already set,
			// keeping them.
			this.imageKey = "018.png";
			this.Type = Localization.LocalizationResource.BANDPAGEHEADER_TYPE;
			this.BandYOrder = 1;
			this.ContextMenuType |= ContextMenuTypes.CanEditScript;

		}
		/// <summary>
		/// 페이지 상단 밴드 생성자
		/// </summary>
		/// <param name="rectanglef"></param>
		public BandPageHeader(DzRectangle rectanglef) : this()
		{
			// X is always forced to 0, so only the vertical position and the size are taken from
			// the argument.
			this._rectangle.X = 0;
			this._rectangle.Y = rectanglef.Y;

			this._rectangle.Width = rectanglef.Width;
			this._rectangle.Height = rectanglef.Height;
		}
		/// <summary>
		/// 디자이너에서 선택한 데이터를 현재 밴드에 넣는 메서드
		/// </summary>
		/// <param name="dragItem"></param>
		/// <param name="pointf"></param>
		public override void SetDragAndDropItem(TreeNode dragItem, PointF pointf)
		{
			object value = dragItem.Tag;
			// The exact runtime type is compared, so a subclass of DZIField is not accepted here.
			if (value.GetType() == typeof(DZIField))
				this.AddDragAndDropItem(dragItem, pointf);
		}
		/// <summary>
		/// 디자이너의 Drag 데이터를 밴드에 놓을 때 구현 메서드
		/// </summary>
		/// <param name="dragItem"></param>
		/// <param name="pointf"></param>
		public override void AddDragAndDropItem(TreeNode dragItem, PointF pointf)
		{
			DataTypes type = DataTypes.DataLabel;

			// The label kind is chosen from the captions of the node's parent and grandparent
			// nodes. A node whose grandparent is the product variable node also becomes a
			// ParameterLabel. Any other node is dropped without creating a label.
			if (dragItem.Parent.Text.Equals(LocalizationResource.DZITREE_SYSTEMVARIBLE))
				type = DataTypes.SystemLabel;
			else if (dragItem.Parent.Text.Equals(LocalizationResource.DZITREE_PARAMETER))
				type = DataTypes.ParameterLabel;
			else if (dragItem.Parent.Parent.Text.Equals(LocalizationResource.DZITREE_PRODUCTVARIBLE))
				type = DataTypes.ParameterLabel;
			else
				return;

			// The label's opposite corner is 100 right and 50 down from the drop point. For
			// example, a drop at (20,30) gives a box ending at (120,80).
			PointF pointf2 = new PointF(pointf.X + 100, pointf.Y + 50);

			// ActiveType must be set first, because DrawType maps it to the index of the tool that
			// creates the label.
			Environment.Common.ActiveType = typeof(ControlLabel);
			ControlLabel labelCont = Environment.Common._tools[Environment.Common.DrawType[Environment.Common.ActiveType]].AddNewContolLabel(Environment.Common.UxReport, pointf, pointf2, type);

			SetLabelDziData(labelCont, dragItem);
		}

		/// <summary>
		/// 밴드의 핸들 갯수의 초기화
		/// </summary>
		[System.ComponentModel.Browsable(false)]
		public override int HandleCount
		{
			get
			{
				return 6;
			}
		}
		/// <summary>
		/// 디자이너에서의 페이지 상단에 대한 그림
		/// </summary>
		/// <param name="e"></param>
		public override void Draw(PaintEventArgs e)
		{
			GraphicsPath graphicsPath = new GraphicsPath();
			// The fill starts one pixel inside the top-left corner.
			e.Graphics.FillRectangle(Brushes.LightYellow, this.Rectangle.X + 1, this.Rectangle.Y + 1, this.Rectangle.Width - 1, this.Rectangle.Height - 1);

			graphicsPath.AddLine(this.Rectangle.X, this.Rectangle.Y + this.Rectangle.Height, this.Rectangle.X + this.Rectangle.Width, this.Rectangle.Y + this.Rectangle.Height);
			e.Graphics.DrawPath(Pens.Silver, graphicsPath);

			e.Graphics.DrawString(Localization.LocalizationResource.BANDPAGEHEADER_TYPE, SystemFonts.DefaultFont, Brushes.DimGray, this.Location.X + 2, this.Location.Y + 2);
			graphicsPath.Dispose();
			// Base drawing runs last, so it is painted over the yellow background and caption.
			base.Draw(e);
		}

		/// <summary>
		/// 밴드의 바인딩 (그리는데 사용)
		/// </summary>
		/// <param name="dzPrintInfo"></param>
		public override void DrawBinding(DzPrintInfo dzPrintInfo)
		{
			if (this.PageOutputSkip && dzPrintInfo.PageNumber == 1)
				return;

			dzPrintInfo.SetdrawingBandIndex(this.Id, 0);

			// Valid indices run from 0 to headers plus footers, inclusive, with one slot resolving
			// to this band. For example, 2 child headers and 1 child footer give indices 0 to 3.
			while (this.ChildHeaderBands.Count + this.ChildFooterBands.Count+1 > dzPrintInfo.drawingBandIndex(this.Id))
			{
				if (dzPrintInfo.drawingBandIndex(this.Id) < 0) return;         

				BandObject ChildBand = (GetBand(dzPrintInfo.drawingBandIndex(this.Id)));

                // This band is drawn through DrawBindingSelf, so DrawBinding is not re-entered.
                if (ChildBand.Equals(this))
					ChildBand.DrawBindingSelf(dzPrintInfo);
				else
					ChildBand.DrawBinding(dzPrintInfo);

				// Returning before the index advances leaves it on the band that needs more pages.
				if (dzPrintInfo.HasMorePage) return;

				dzPrintInfo.drawingBandIndexMoveNext(this.Id);
			}
		}
		/// <summary>
		/// 밴드의 클론
		/// </summary>
		/// <returns></returns>
		public override ComponentsObject Clone()
		{
			// FillBandObjectField copies the fields shared by all bands onto the new band.
			BandPageHeader newObj = new BandPageHeader(new DzRectangle());

			newObj._pageOutputSkip = this._pageOutputSkip;
			newObj._isApprovalBase = IsApprovalBase;
			FillBandObjectField(newObj);
			return newObj;
		}

	}
}
