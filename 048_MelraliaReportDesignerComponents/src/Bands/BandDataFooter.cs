/*
 * Defines a report band that is drawn as a MistyRose strip with a silver bottom rule and its
 * localized type name, and that holds child controls. Data-tree nodes dropped on it become labels.
 * SetDragAndDropItem passes only DZIField-tagged nodes to AddDragAndDropItem. That method picks a
 * label kind from the node's ancestors and builds the label with the ControlLabel tool held in
 * Environment.Common.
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
	public class BandDataFooter : BandObject
	{
		private bool _showGroupLink = false;
		[TypeConverter(typeof(YesNoConverter))]
		[LocalizationDisplayName("DISPLAYNAME_SHOWGROUPLINK")]
		[ReadOnly(true)]
		[LocalizationCategory("CATEGORY_DESIGN")]
		public bool ShowGroupLink
		{
			get { return _showGroupLink; }
			set { _showGroupLink = value; }
		}
		private bool _forcenewPage = false;
		[LocalizationDisplayName("DISPLAYNAME_FORCENEWPAGE")]
		[LocalizationCategory("CATEGORY_DYNAMIC")]
		[TypeConverter(typeof(YesNoConverter))]
		public bool ForceNewPage
		{
			get { return _forcenewPage; }
			set { _forcenewPage = value; }
		}
		private bool _autoSize = false;
		[TypeConverter(typeof(YesNoConverter))]
		[ReadOnly(true)]
		[LocalizationCategory("CATEGORY_DYNAMIC")]
		[LocalizationDisplayName("DISPLAYNAME_AUTOSIZE")]
		public bool AutoSize
		{
			get { return _autoSize; }
			set { _autoSize = value; }
		}

		/// <summary>
		/// Keeps the base constructor's context-menu flags and adds script and Y-order editing to
		/// them. It then sets BandYOrder to 4 and the height to 50.
		/// </summary>
		public BandDataFooter()
			: base()
		{
			this.imageKey = "018.png";
			this.Type = LocalizationResource.BANDDATAFOOTER_TYPE;
			this.BandYOrder = 4;
			this._rectangle.Height = 50;
			this.ContextMenuType |= ContextMenuTypes.CanEditScript|ContextMenuTypes.CanEditBandYOrder;
		}

		/// <summary>
		/// Runs the default constructor first, so the given Y, width and height replace its
		/// defaults, and X is reset to 0 whatever the input holds.
		/// </summary>
		public BandDataFooter(DzRectangle rectanglef)
			: this()
		{
			this._rectangle.X = 0f;
			this._rectangle.Y = rectanglef.Y;
			this._rectangle.Width = rectanglef.Width;
			this._rectangle.Height = rectanglef.Height;
		}

		public override void SetDragAndDropItem(TreeNode dragItem, PointF pointf)
		{
			object tag = dragItem.Tag;			
			Type type = tag.GetType();

			// Compares the exact runtime type, so a tag whose type derives from DZIField is
			// ignored.
			if (type == typeof(DZIField))
			{
				this.AddDragAndDropItem(dragItem, pointf);
			}
		}


		public override void AddDragAndDropItem(TreeNode dragItem, PointF pointf)
		{
			DataTypes dateType = DataTypes.DataLabel;

			// A node under system variables gives SystemLabel. A node under parameters, or two
			// levels under product variables, gives ParameterLabel. Any other node returns without
			// creating a label.
			if(dragItem.Parent.Text.Equals(LocalizationResource.DZITREE_SYSTEMVARIBLE))
				dateType = DataTypes.SystemLabel;
			else if(dragItem.Parent.Text.Equals(LocalizationResource.DZITREE_PARAMETER))
				dateType = DataTypes.ParameterLabel;
			else if(dragItem.Parent.Parent.Text.Equals(LocalizationResource.DZITREE_PRODUCTVARIBLE))
				dateType = DataTypes.ParameterLabel;
			else
				return;

			// The label spans 100 by 50 from the drop point, so a drop at (30, 40) gives corners
			// (30, 40) and (130, 90).
			PointF pointf1 = new PointF(pointf.X + 100, pointf.Y + 50);
			// Must be set before the next line, which finds the tool through DrawType[ActiveType].
			// It stays ControlLabel afterwards.
			Environment.Common.ActiveType = typeof (ControlLabel);

			ControlLabel newLabel = Environment.Common._tools[Environment.Common.DrawType[Environment.Common.ActiveType]].AddNewContolLabel(Environment.Common.UxReport, pointf, pointf1, dateType);
			SetLabelDziData(newLabel, dragItem);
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
			e.Graphics.FillRectangle(Brushes.MistyRose, this.Rectangle.X + 1, this.Rectangle.Y + 1, this.Rectangle.Width - 1, this.Rectangle.Height - 1);
			dr.AddLine(this.Rectangle.X, this.Rectangle.Y + this.Rectangle.Height, this.Rectangle.X + this.Rectangle.Width, this.Rectangle.Y + this.Rectangle.Height);
			e.Graphics.DrawPath(Pens.Silver, dr);
			e.Graphics.DrawString(LocalizationResource.BANDDATAFOOTER_TYPE, SystemFonts.DefaultFont, Brushes.DimGray, this.Location.X + 2, this.Location.Y + 2);
			dr.Dispose();

			// Child controls draw relative to the band, so the origin moves to Location and is
			// restored before base.Draw runs.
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
			// The rectangle constructor forces X to 0. The flags are copied before
			// FillBandObjectField receives the copy.
			BandDataFooter res = new BandDataFooter(new DzRectangle());

			res._showGroupLink = this._showGroupLink;
			res._forcenewPage = this._forcenewPage;
			res._autoSize = this._autoSize;

			FillBandObjectField(res);

			return res;
		}
	}
}
