namespace Melralia.ReportViewer.UI
{
	#region << Using >>
	using System.Drawing;
	using System.Windows.Forms;
	#endregion

	/// <summary>
	/// 다형화 색상
	/// </summary>
	internal class MyColors : ProfessionalColorTable
	{
		/// <summary>
		///  마우스가 Item 영역에 있을 때의 배경 
		/// </summary>
		public override Color MenuItemSelected
		{
			get
			{
				// The hover, pressed and border colours all return this same value, so a
				// highlighted item draws as a flat fill with no visible edge.
				return Color.FromArgb(184, 196, 211);
			}
		}

		/// <summary>
		/// 아이템이 선택 되었을 때 제일 윗부분
		/// </summary>
		public override Color MenuItemSelectedGradientBegin
		{
			get
			{
				return Color.FromArgb(184, 196, 211);
			}
		}

		/// <summary>
		/// 아이템이 선택 되었을 때 제일 아랫부분
		/// </summary>
		public override Color MenuItemSelectedGradientEnd
		{
			get
			{
				return Color.FromArgb(184, 196, 211);
			}
		}

		/// <summary>
		/// 마우스가 Item 영역에 있을 때 Item의 Boder
		/// </summary>
		public override Color MenuItemBorder
		{
			get
			{
				return Color.FromArgb(184, 196, 211);
			}
		}

		/// <summary>
		/// 눌린 메뉴 아이템 배경의 윗부분
		/// </summary>
		public override Color MenuItemPressedGradientBegin
		{
			get
			{
				return Color.FromArgb(184, 196, 211);
			}
		}

		/// <summary>
		/// 눌린 메뉴 아이템 배경의 아랫부분
		/// </summary>
		public override Color MenuItemPressedGradientEnd
		{
			get
			{
				return Color.FromArgb(184, 196, 211);
			}
		}

		/// <summary>
		/// 눌린 메뉴 아이템 배경의 가운데
		/// </summary>
		public override Color MenuItemPressedGradientMiddle
		{
			get
			{
				return Color.FromArgb(184, 196, 211);
			}
		}

		/// <summary>
		/// 메뉴 이미지 여백 영역 -> 투명
		/// </summary>
		public override Color ImageMarginGradientBegin
		{
			get
			{
				// With a transparent margin, the menu background shows through the icon column.
				return Color.Transparent;
			}
		}

		/// <summary>
		/// 메뉴 이미지 여백 영역 -> 투명
		/// </summary>
		public override Color ImageMarginGradientEnd
		{
			get
			{
				return Color.Transparent;
			}
		}

		/// <summary>
		/// 메뉴 이미지 여백 영역 -> 투명 
		/// </summary>
		public override Color ImageMarginGradientMiddle
		{
			get
			{
				return Color.Transparent;
			}
		}

		/// <summary>
		/// 메뉴 경계선
		/// </summary>
		public override Color MenuBorder
		{
			get
			{
				return Color.FromArgb(49, 62, 81);
			}
		}

		/// <summary>
		/// 기본 toolbar 경계선
		/// </summary>
		public override Color ToolStripBorder
		{
			get
			{
				return Color.FromArgb(184, 196, 211);
			}
		}
	}

	/// <summary>
	/// 다형화 렌더러
	/// </summary>
	public class RDRenderer : ToolStripProfessionalRenderer
	{
		/// <summary>
		/// The base renderer takes every colour from this table; members not overridden keep the
		/// professional defaults.
		/// </summary>
		public RDRenderer()
			: base(new MyColors())
		{
			// Toolbar corners are drawn square instead of rounded.
			this.RoundedEdges = false;
		}

		protected override void OnRenderItemText(ToolStripItemTextRenderEventArgs e)
		{
			base.OnRenderItemText(e);

			// The colour is stored on the item itself, overwriting any ForeColor set elsewhere,
			// and is set after the base has drawn the text.
			if (e.Item.Enabled)
				e.Item.ForeColor = Color.Black;
			else
				e.Item.ForeColor = Color.Gray;
		}

		protected override void OnRenderToolStripBorder(ToolStripRenderEventArgs e)
		{
			base.OnRenderToolStripBorder(e);
		}

		protected override void OnRenderArrow(ToolStripArrowRenderEventArgs e)
		{
			base.OnRenderArrow(e);
		}
	}
}
