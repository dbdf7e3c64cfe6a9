using System;
using System.Windows.Forms;

namespace ButtonSample
{
    //HoveControl이 호출될 때 ToolTip이뜨는 UserColtrol입니다.
    public class ButtonBase : System.Windows.Forms.Control
	{
		// DialogResult와 비슷하게 활용하기 위해 만든 멤버 변수
		private DialogResult dalogResult;
		private static ToolTip tooltipControl; //tooltipControl이 항상 한개여야 하기 때문에 static으로 지정
		private static bool active; //active역시 static으로 해줘서 ToolTip이 여러번 호출 될 경우, 처음 호출된 ToolTip만 보여지게 해서 문제가 생기지 않게 함.
		private int x; //tooltipControl이 보여질 Control의 x값
		private int y; //tooltipControl이 보여질 Control의 y값
		private string toolTip = string.Empty; //Control이 hoveControl 되었을때 보여지는 ToolTip문구
		public ButtonBase()
		{
		}
		//ToolTip
		public string ToolTip
		{
			get
			{
				return toolTip;
			}
			set
			{
				toolTip = value;
			}
		}
		//DialogResult
		public DialogResult DialogResult
		{
			get
			{
				return dalogResult;
			}
			set
			{
				dalogResult = value;
			}
		}
		//MouseLeave
		protected override void OnMouseLeave(EventArgs e)
		{
			base.OnMouseLeave(e);
			// Clearing the shared flag lets the next hover show its hint again.
			active = false;
			if (tooltipControl != null)
			{
				tooltipControl.Hide(this);
			}
		}
		//MouseMove
		protected override void OnMouseMove(MouseEventArgs e)
		{
			base.OnMouseMove(e);
			if (toolTip.Length > 0)
			{
				if (tooltipControl == null)
				{
					tooltipControl = new ToolTip();
				}
				// Because the flag is static, one hint is shown per hover across all buttons, not
				// one per mouse move.
				if (!active)
				{
					x = 0;
					// The hint sits 10 pixels below the bottom edge and disappears after 1000 ms.
					y = Height + 10;
					tooltipControl.Show(toolTip, this, x, y, 1000);
					active = true;
				}
			}
		}
    }
}
