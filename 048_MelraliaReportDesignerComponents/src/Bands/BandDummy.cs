/*
 * Defines a report band drawn as a light blue strip with a silver bottom rule and its localized
 * type name, carrying four design flags. Data-tree nodes dropped on it become labels:
 * SetDragAndDropItem forwards only DZIField-tagged nodes to AddDragAndDropItem, which builds the
 * label with the ControlLabel tool in Environment.Common. Unlike the other bands here, its Draw
 * neither shifts the origin nor draws ControlList before calling base.Draw.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Drawing.Drawing2D;
using System.Drawing.Design;
using System.ComponentModel;
using Melralia.ReportDesigner.Components;
using Melralia.ReportDesigner.Components.Environment;
using Melralia.ReportDesigner.Components.Controls;
using Melralia.ReportDesigner.Components.Drawing;
using Melralia.ReportDesigner.Components.DataSchema;
using Localization;


namespace Melralia.ReportDesigner.Components.Bands
{
	public class BandDummy : BandObject
	{
		private bool _forceNewPage = false;
		[TypeConverter(typeof(YesNoConverter))]
		[LocalizationDisplayName("DISPLAYNAME_FORCENEWPAGE")]
		[LocalizationCategory("CATEGORY_DYNAMIC")]
		public bool ForceNewPage
		{
			get { return _forceNewPage; }
			set { _forceNewPage = value; }
		}
		/// <summary>
		/// Has no YesNoConverter, so the property grid shows this flag with the default bool
		/// editor.
		/// </summary>
		private bool _stopAtPageEnd = false;
		[LocalizationCategory("CATEGORY_DYNAMIC")]
		[LocalizationDisplayName("DISPLAYNAME_STOPATPAGEEND")]
		public bool StopAtPageEnd
		{
			get { return _stopAtPageEnd; }
			set { _stopAtPageEnd = value; }
		}
		private int _repeatNumber = 0;
		/// <summary>
		/// ReadOnly lets the property grid show the count but not edit it. Code can still set it.
		/// </summary>
		[LocalizationCategory("CATEGORY_DYNAMIC")]
		[ReadOnly(true)]
		[LocalizationDisplayName("DISPLAYNAME_REPEATNUMBER")]
		public int RepeatNubmer
		{
			get { return _repeatNumber; }
			set { _repeatNumber = value; }
		}
		private bool _autoSize = false;
		[ReadOnly(true)]
		[LocalizationCategory("CATEGORY_DYNAMIC")]
		[TypeConverter(typeof(YesNoConverter))]
		[LocalizationDisplayName("DISPLAYNAME_AUTOSIZE")]
		public bool AutoSize
		{
			get { return _autoSize; }
			set { _autoSize = value; }
		}

		/// <summary>
		/// Sets BandYOrder to 3 and adds script and Y-order editing to the base context-menu flags.
		/// The height is left at whatever the base constructor gives.
		/// </summary>
		public BandDummy()
			: base()
		{
			this.imageKey = "023.png";
			this.Type = LocalizationResource.BANDDUMMY_TYPE;
			this.BandYOrder = 3;
			this.ContextMenuType |= ContextMenuTypes.CanEditScript|ContextMenuTypes.CanEditBandYOrder;
		}

		/// <summary>
		/// The default constructor runs first, so these values replace its settings, and X is
		/// always reset to 0.
		/// </summary>
		public BandDummy(DzRectangle rectanglef)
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
			// The fill begins one pixel in from the top-left corner and is one pixel narrower and
			// shorter than the band.
			e.Graphics.FillRectangle(Brushes.LightBlue, this.Rectangle.X + 1, this.Rectangle.Y + 1, this.Rectangle.Width - 1, this.Rectangle.Height - 1);
			dr.AddLine(this.Rectangle.X, this.Rectangle.Y + this.Rectangle.Height, this.Rectangle.X + this.Rectangle.Width, this.Rectangle.Y + this.Rectangle.Height);
			e.Graphics.DrawPath(Pens.Silver, dr);
			e.Graphics.DrawString(LocalizationResource.BANDDUMMY_TYPE, SystemFonts.DefaultFont, Brushes.DimGray, this.Location.X + 2, this.Location.Y + 2);
			dr.Dispose();
			base.Draw(e);
		}

		public override ComponentsObject Clone()
		{
			// All four flags are copied before FillBandObjectField receives the copy. The
			// rectangle constructor forces X to 0.
			BandDummy res = new BandDummy(new DzRectangle());
			res._autoSize = this._autoSize;
			res._forceNewPage = this._forceNewPage;
			res._repeatNumber = this._repeatNumber;
			res._stopAtPageEnd = this._stopAtPageEnd;
			FillBandObjectField(res);

			return res;
		}

		public override void SetDragAndDropItem(TreeNode dragItem, PointF pointf)
		{
			object tag = dragItem.Tag;

			Type type = tag.GetType();

			// Matches the exact runtime type, so a tag whose type derives from DZIField is not
			// accepted.
			if (type == typeof(DZIField))
			{
				this.AddDragAndDropItem(dragItem, pointf);
			}
		}
		public override void AddDragAndDropItem(TreeNode dragItem, PointF pointf)
		{
			DataTypes dateType = DataTypes.DataLabel;

			// System variables map to SystemLabel. Parameters, and nodes two levels under product
			// variables, map to ParameterLabel. Anything else returns without creating a label.
			if (dragItem.Parent.Text.Equals(LocalizationResource.DZITREE_SYSTEMVARIBLE))
				dateType = DataTypes.SystemLabel;
			else if (dragItem.Parent.Text.Equals(LocalizationResource.DZITREE_PARAMETER))
				dateType = DataTypes.ParameterLabel;
			else if (dragItem.Parent.Parent.Text.Equals(LocalizationResource.DZITREE_PRODUCTVARIBLE))
				dateType = DataTypes.ParameterLabel;
			else
				return;

			// A drop at (30, 40) gives a label from (30, 40) to (130, 90).
			PointF pointf1 = new PointF(pointf.X + 100, pointf.Y + 50);
			// Needed before the lookup below, which indexes the tools by DrawType[ActiveType].
			Environment.Common.ActiveType = typeof(ControlLabel);

			ControlLabel newLabel = Environment.Common._tools[Environment.Common.DrawType[Environment.Common.ActiveType]].AddNewContolLabel(Environment.Common.UxReport, pointf, pointf1, dateType);
			SetLabelDziData(newLabel, dragItem);
		}
	}
}
