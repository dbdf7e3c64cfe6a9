/*
 * Draws a classic 3D-style button and keeps a list of check pens, each pairing a caption with a
 * color, optional checked and unchecked images, a checked flag and caller data. The renderer reads
 * the button's state flags to pick a frame, then calls the base class to paint the text and image
 * on top.
 */
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Text;
using System.Windows.Forms;
using C1.Win.C1FlexGrid;
using C1.Win.C1FlexGrid.Util;

namespace Melralia.Framework.Windows.UI.Containers.FlexGrids
{
	#region [ ButtonRenderer - ClassicButtonRenderer Class ]
	

	internal class ClassicButtonRenderer : ButtonRenderer
	{		
		public ClassicButtonRenderer(SpButtonAdv button) : base(button)
		{}		

		public override void Render(Graphics g)
		{
			Rectangle rc = Button.ClientRectangle;
		
			// Pressed and hovered draws a selection frame, for example rectangles (1,1,79,23) and
			// (2,2,77,21) for an 80x24 button. Pressed with the pointer moved off draws a pushed
			// button, and anything else draws a normal button.
			if ((Button.State & SpButtonAdvState.Pressed) ==SpButtonAdvState.Pressed)
			{
				if ((Button.State & SpButtonAdvState.MouseOver) ==SpButtonAdvState.MouseOver)
				{
					ControlPaint.DrawSelectionFrame(g, true, new Rectangle(1, 1, 
						Button.Bounds.Width-1, Button.Bounds.Height-1), 
						new Rectangle(2, 2, Button.Bounds.Width-3, Button.Bounds.Height-3), 
						Button.BackColor);
				}
				else
				{
					ControlPaint.DrawButton(g, rc, ButtonState.Pushed);
				}
			}
			else
			{
				ControlPaint.DrawButton(g, rc, ButtonState.Normal);
			}			

			// This runs after the frame so the text and image are painted over it.
			DrawTextAndImage(g);
		}
	}

	#endregion [ ButtonRenderer - ClassicButtonRenderer Class ]
	
	/// <summary>
	/// Plain data holder; changing any property raises no event.
	/// </summary>
	public class SpCheckPenInfo
	{
		private		object	userData;
		private		string text = null;
		private		Color color = Color.Empty;
		private		Image imgChecked = null;
		private		Image imgUnChecked = null;
		private		bool bChecked = false;

		public SpCheckPenInfo()
		{}

		/// <summary>
		/// Both images stay null with this constructor.
		/// </summary>
		public SpCheckPenInfo(string text, Color color)
			: this(text, color, null, null)
		{
		}

		public SpCheckPenInfo(string text, Color color, 
			Image checkedImage, Image uncheckedImage)
		{
			this.text = text;
			this.color = color;
			imgChecked = checkedImage;
			imgUnChecked = uncheckedImage;
		}

		public bool Checked
		{
			get { return bChecked; }
			// The comparison only skips a redundant store; nothing is notified.
			set { if (bChecked != value) bChecked = value; }
		}

		public string Text
		{
			get { return text; }
			set { text = value; }
		}

		public Color Color
		{
			get { return color; }
			set { color = value; }
		}

		public Image CheckedImage
		{
			get { return imgChecked; }
			set { imgChecked = value; }
		}

		public Image UnCheckedImage
		{
			get { return imgUnChecked; }
			set { imgUnChecked = value; }
		}
		
		public object UserData 
		{
			get { return userData; }
			set { userData = value; }
		}
        
		/// <summary>
		/// For text "Red" and Color.Red this gives "CheckPen Info -&gt; Text : Red, Color : Color
		/// [Red]".
		/// </summary>
		public override string ToString()
		{
			StringBuilder sb = new StringBuilder();
			sb.Append(string.Format("CheckPen Info -> Text : {0}, Color : {1}", this.Text, this.Color));
			return sb.ToString();
		}		
	}

	/// <summary>
	/// Like List&lt;T&gt;, it keeps insertion order and accepts duplicates and null entries.
	/// </summary>
	public class SpCheckPens : List<SpCheckPenInfo>
	{
		public SpCheckPens()
		{
		}
	}
} // end of namespace
