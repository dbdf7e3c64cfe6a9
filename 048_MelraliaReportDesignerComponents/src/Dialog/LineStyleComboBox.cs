/*
 * Owner-drawn drop-down list that shows each GDI+ dash style as a sample line instead of text.
 * EndInit, called through the designer's initialization protocol, fills the items with every
 * DashStyle value except Custom; BeginInit does nothing. OnDrawItem casts each stored item back to
 * DashStyle and strokes a 2-pixel black line across the middle of the item's bounds.
 */
using System;
using System.Windows.Forms;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
namespace Melralia.ReportDesigner.Components.Dialog
{
	/// <summary>
	/// 선 스타일 
	/// </summary>
	public class LineStyleComboBox : ComboBox, ISupportInitialize
	{
		/// <summary>
		/// Set by EndInit after filling; SetItem returns without adding anything once it is true.
		/// </summary>
		bool _itemsAreSetup = false;

		#region " Constructor "
		public LineStyleComboBox()
		{
			this.DropDownStyle = ComboBoxStyle.DropDownList;
			this.DrawMode = DrawMode.OwnerDrawFixed;          
		}

		#endregion " Constructor "
		
		#region " OnDrawItem "
		protected override void OnDrawItem(System.Windows.Forms.DrawItemEventArgs e)
		{
			// Index is -1 when there is no item to draw, so a sample line is drawn only for real
			// items.
			if (e.Index > -1)
			{
				int left = e.Bounds.Left + 5;
				// Both ends use the vertical middle of the item, giving a horizontal line inset 5
				// px from each side.
				int rtop = e.Bounds.Y + e.Bounds.Height / 2;
				int right = e.Bounds.Right - 5;
				int bottom = e.Bounds.Y + e.Bounds.Height / 2;
				using (Pen pen = new Pen(Color.Black, 2))
				{
					// Items hold the boxed DashStyle values added by SetItem, so this cast expects
					// only those.
					DashStyle style = (DashStyle)Items[e.Index];
					switch (style)
					{
						case DashStyle.Solid:
							pen.DashStyle = DashStyle.Solid; 
							break;
						case DashStyle.Dash:
							pen.DashStyle = DashStyle.Dash;
							break;
						case DashStyle.DashDot:
							pen.DashStyle = DashStyle.DashDot;
							break;
						case DashStyle.DashDotDot:
							pen.DashStyle = DashStyle.DashDotDot;
							break;
						case DashStyle.Dot:
							pen.DashStyle = DashStyle.Dot;
							break;
						// SetItem never adds Custom, so this branch only matters for values added
						// to Items elsewhere.
						default:
							pen.DashStyle = DashStyle.Solid;
							break;
					}
					e.Graphics.DrawLine(pen, new Point(left, rtop), new Point(right, bottom));
				}
			}
			base.OnDrawItem(e);
		}
		#endregion " OnDrawItem "

		#region " 아이템 채우기 "

		#region "초기화"

		public void BeginInit()
		{
			return;
		}

		public void EndInit()
		{
			Items.Clear();
			SetItem();
			_itemsAreSetup = true;
		}

		private void SetItem()
		{
			if (_itemsAreSetup)
			{
				return;
			}
			
			// Custom is skipped because it needs its own dash pattern, which this pen never gets.
			foreach (Object s in Enum.GetValues(typeof(DashStyle)))
			{
				if ((DashStyle)s != DashStyle.Custom)
				{
					Items.Add(s);
				}
			}
			
		}
		#endregion "초기화"

		#endregion " 아이템 채우기 "
	}
}
