/*
 * Owner-drawn drop-down list of line widths 0 to 4, each drawn as a black sample line of that pen
 * width followed by its value and " px". EndInit fills the items, and OnDrawItem converts each
 * item to float for both the pen width and the label.
 */
using System;
using System.Windows.Forms;
using System.ComponentModel;
using System.Drawing;

namespace Melralia.ReportDesigner.Components.Dialog
{
	/// <summary>
	/// 선 두께 
	/// </summary>
	public class LineWidthComboBox : ComboBox, ISupportInitialize
	{
		bool _itemsAreSetup = false;

		#region " Constructor "
		public LineWidthComboBox()
		{
			this.DropDownStyle = ComboBoxStyle.DropDownList;
			this.DrawMode = DrawMode.OwnerDrawFixed;          
		}

		#endregion " Constructor "
		
		#region " OnDrawItem "
		protected override void OnDrawItem(System.Windows.Forms.DrawItemEventArgs e)
		{
			if (e.Index > -1)
			{
				int left = e.Bounds.Left + 5;
				int rtop = e.Bounds.Y + e.Bounds.Height / 2;
				// The line stops 40 px short of the right edge to leave room for the label drawn
				// at right + 5.
				int right = e.Bounds.Right -40;
				int bottom = e.Bounds.Y + e.Bounds.Height / 2;
				using (Pen pen = new Pen(Color.Black, Convert.ToSingle(Items[e.Index])))
				{
					// Width 0 is drawn in a transparent colour, so the list shows only its "0 px"
					// label.
					if (Convert.ToSingle(Items[e.Index]) == 0)
					{
						pen.Color = Color.Transparent; 
					}
					e.Graphics.DrawLine(pen, new Point(left, rtop), new Point(right, bottom));
					// The label's top sits 6 px above the midline, about centring 8-point text on
					// the line; item 2 reads "2 px".
					e.Graphics.DrawString(Convert.ToSingle(Items[e.Index]) + " px", new System.Drawing.Font("굴림체", 8), Brushes.Black, right + 5, bottom - 6);
				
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

			// Stored as ints; OnDrawItem relies on Convert.ToSingle to turn them into pen widths.
			Items.Add(0);
			Items.Add(1);
			Items.Add(2);
			Items.Add(3);
			Items.Add(4);
		}
		#endregion "초기화"

		#endregion " 아이템 채우기 "
	}
}
