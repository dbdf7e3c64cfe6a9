using System;
using System.Drawing;
using System.Windows.Forms;
using Melralia.Framework.Windows.UI.Containers.OneGrid.Properties;

namespace Melralia.Framework.Windows.UI.Containers.OneGrid
{
	/// <summary>
	/// <b>SpHelpCodeButton</b> 클래스는 코드도움 버튼을 정의합니다.
	/// </summary>
	public class SpHelpCodeButton
	{
		private int m_width;
		private string m_text;
		private Image m_image;
		private Font m_font;
		private static Image HelpIcon;
		/// <summary>
		/// The icon is loaded once per AppDomain and shared by every button.
		/// </summary>
		static SpHelpCodeButton()
		{
			if (HelpIcon == null)
			{
				HelpIcon = Resources.search_butt1_normal;
			}
		}
		private Color m_foreColor = Color.Empty;
		private Color m_backColor = SystemColors.Control;
		private ContentAlignment m_textAlign = ContentAlignment.MiddleCenter;
		private bool m_visible = true;

		/// <summary>
		/// <code>SpHelpCodeButton</code>의 생성자입니다.
		/// </summary>
		public SpHelpCodeButton()
		{
			// Every button starts with the same shared Image instance until Image is set.
			m_image = HelpIcon;
			// This replaces the field's Color.Empty default.
			m_foreColor = GridColors.StaticForeColor;
			m_width = GridConstants.DefaultHelpButtonWidth;
		}

		/// <summary>
		/// <code>SpHelpCodeButton</code>의 가시성 여부를 나타냅니다.
		/// </summary>
		public bool Visible
		{
			get { return m_visible; }
			set { m_visible = value; }
		}

		/// <summary>
		/// <code>SpHelpCodeButton</code>의 너비를 나타냅니다.
		/// </summary>
		public int Width
		{
			get { return m_width; }
			set { m_width = value; }
		}

		/// <summary>
		/// <code>SpHelpCodeButton</code>의 글꼴 정보를 가져오거나 설정합니다.
		/// </summary>
		public Font Font
		{
			get { return m_font; }
			set { m_font = value; }
		}

		/// <summary>
		/// <code>SpHelpCodeButton</code>의 Text를 가져오거나 설정합니다.
		/// </summary>
		public string Text
		{
			get { return m_text; }
			set { m_text = value; }
		}

		/// <summary>
		/// <code>SpHelpCodeButton</code>의 TextAlign을 가져오거나 설정합니다.
		/// </summary>
		public ContentAlignment TextAlign
		{
			get { return m_textAlign; }
			set { m_textAlign = value; }
		}

		/// <summary>
		/// <code>SpHelpCodeButton</code>의 이미지를 가져오거나 설정합니다.
		/// </summary>
		public Image Image
		{
			get { return m_image; }
			set { m_image = value; }
		}

		/// <summary>
		/// <code>SpHelpCodeButton</code>의 ForeColor를 가져오거나 설정합니다.
		/// </summary>
		public Color ForeColor
		{
			get { return m_foreColor; }
			set { m_foreColor = value; }
		}

		/// <summary>
		/// <code>SpHelpCodeButton</code>의 BackColor를 가져오거나 설정합니다.
		/// </summary>
		public Color BackColor
		{
			get { return m_backColor; }
			set { m_backColor = value; }
		}
	}

	/// <summary>
	/// SpreadXLarge에 사용되는 CellRadioButton.
	/// </summary>
	public class SpCellRadioButton : SpCellButton
	{
		/// <summary>
		/// 라디오 버튼의 너비입니다.
		/// </summary>
		public static int RADIOBUTTONWIDTH = 12;

		/// <summary>
		/// <code>SpCellRadioButton</code>의 생성자입니다.
		/// </summary>
		/// <param name="grid">OneGrid 인터페이스입니다.</param>
		/// <param name="index">셀의 색인입니다.</param>
		public SpCellRadioButton(OneGridControlBase grid, int index)
			: base(grid, index)
		{
			Enabled = true;
		}

		/// <summary>
		/// <code>SpCellRadioButton</code>의 명칭을 가져옵니다.
		/// </summary>
		public override string ClassName
		{
			get { return "RadioButton"; }
		}

		/// <summary>
		/// 버튼 너비를 구합니다.
		/// </summary>
		public override int GetButtonWidth()
		{
			return RADIOBUTTONWIDTH;
		}

		/// <summary>
		/// <code>g</code>에 현재 컨트롤을 그립니다.
		/// </summary>
		/// <param name="g">그래픽 인터페이스입니다.</param>
		/// <param name="rect">대상 영역입니다.</param>
		/// <param name="buttonState">버튼 상태입니다.</param>
		/// <param name="style">셀 스타일입니다.</param>
		public override void DrawButton(Graphics g, Rectangle rect, ButtonState buttonState, SpCellStyle style)
		{
			bool bPushed = Pushed;
			// A style whose SelectedButtonIndex equals this button's Index marks it as checked,
			// even if the caller did not pass Checked.
			if (style != null && style.SelectedButtonIndex == Index)
			{
				buttonState |= ButtonState.Checked;
			}
			bool bClick = false;
			// Inactive together with Checked is treated as one combined state. When the cell is
			// enabled, both flags are cleared, so the button draws as a plain unchecked radio.
			if ((buttonState & ButtonState.Inactive) > 0 && (buttonState & ButtonState.Checked) > 0)
				bClick = true;
			if (bClick && style.Cell.Enabled)
			{
				buttonState &= ~ButtonState.Inactive;
				buttonState &= ~ButtonState.Checked;
			}
			// Flat is removed so ControlPaint always draws the 3D radio look.
			if ((buttonState & ButtonState.Flat) > 0)
			{
				buttonState &= ~ButtonState.Flat;
			}
			if (bPushed)
				buttonState |= ButtonState.Pushed;
			// This runs after the clearing above, so a button with Enabled false always draws
			// greyed, whatever state came in.
			if (!Enabled)
				buttonState |= ButtonState.Inactive;
			// The glyph is always 12 pixels wide, whatever the cell width; only the height follows
			// the cell.
			int width = RADIOBUTTONWIDTH;
			int x = rect.X;
			// The glyph sits 2 pixels below the cell top. The text sits 3 below and the focus box
			// 1 below, which keeps them roughly in line.
			int y = rect.Y + 2;
			int h = rect.Height;
			ControlPaint.DrawRadioButton(g, x, y, width, h, buttonState);
		}

		/// <summary>
		/// <code>g</code>에 텍스트를 그립니다.
		/// </summary>
		/// <param name="g">그래픽 인터페이스입니다.</param>
		/// <param name="displayText">표시 텍스트입니다.</param>
		/// <param name="rect">대상 영역입니다.</param>
		/// <param name="style">셀 스타일입니다.</param>
		/// <param name="drawDisabled">비 활성화 상태에 그려질지 여부입니다.</param>
		public override void DrawText(Graphics g, string displayText, Rectangle rect, SpCellStyle style, bool drawDisabled)
		{
			// Null or whitespace-only text draws nothing, not even the focus rectangle.
			if (displayText != null && displayText.Trim().Length > 0)
			{
				Rectangle textRect = rect;
				// The text starts just right of the glyph; for example, rect.X 10 gives text at X
				// 22.
				textRect.X = textRect.X + RADIOBUTTONWIDTH;
				textRect.Y = textRect.Y + 3;
				base.DrawText(g, displayText, style.Font, textRect, style.Trimming, style.WordWrap, style.ForeColor, drawDisabled);
				if (Selected)
				{
					Rectangle focusRect = textRect;
					// The focus box fits the measured text, wrapped to the text area's width,
					// rather than the whole cell.
					Size sz = g.MeasureString(Text, style.Font, textRect.Width).ToSize();
					focusRect.Y -= 2;
					focusRect.Height = sz.Height;
					focusRect.Width = sz.Width;
					ControlPaint.DrawFocusRectangle(g, focusRect);
				}
			}
		}
	}
}
