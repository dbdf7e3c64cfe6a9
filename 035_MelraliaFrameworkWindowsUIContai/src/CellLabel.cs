/*
 * Shows a small popup label in the system tooltip colors (SystemColors.Info and InfoText). It
 * draws a one-pixel black frame and its Text in the client area. The BorderStyle property feeds
 * CreateParams, and UpdateStyles reapplies that property to the live window. Show and Hide hide
 * the base methods with `new`, so Showed tracks only calls made through a CellLabel reference. A
 * call through a base-type reference skips the flag. GetPreferredSize lets a caller size the
 * window for a given text before showing it.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;

namespace Melralia.Framework.Windows.UI.Containers.OneGrid
{
	public class CellLabel : TopLevelWindow
	{
		#region fields

		const int MAX_WIDTH = 200;

		/// <summary>
		/// Defaults to BorderStyle.None, the enum's zero value, so CreateParams adds no border bits
		/// until this is set.
		/// </summary>
		private System.Windows.Forms.BorderStyle borderStyle;
		/// <summary>
		/// Written only by this class's Show and Hide.
		/// </summary>
		private bool bShow;

		#endregion

		#region constructor/destructor

		//========================================================================================
		/// <summary>
		/// 생성자와 소멸자의 정의입니다.
		/// </summary>
		public CellLabel()
		{
			// Painting happens only in OnPaint, through an off-screen buffer, and the label never
			// takes focus.
			this.SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer, true);
			this.SetStyle(ControlStyles.Selectable, false);
			// Starts at zero size, so nothing is visible until a caller sets Size, for example
			// from GetPreferredSize.
			this.Size = new Size(0, 0);
			
			this.BackColor = System.Drawing.SystemColors.Info;
			this.ForeColor = System.Drawing.SystemColors.InfoText;			
		}

		//========================================================================================
		/// <summary>
		/// 자원을 해제합니다.
		/// </summary>
		/// <param name="disposing"></param>
		protected override void Dispose(bool disposing)
		{
			base.Dispose(disposing);
		}
		#endregion
	
		#region properties

		//========================================================================================
		protected override CreateParams CreateParams
		{            
            [System.Security.Permissions.SecurityPermissionAttribute(System.Security.Permissions.SecurityAction.LinkDemand, Flags = System.Security.Permissions.SecurityPermissionFlag.UnmanagedCode)]
			get
			{
				CreateParams createParams = base.CreateParams;
				// The Win32 tool-window extended style keeps the popup off the taskbar.
				createParams.ExStyle |= (int)WinStyles.WS_EX_TOOLWINDOW;

				// Only Fixed3D and FixedSingle add bits, and None keeps the base styles unchanged.
				switch (this.borderStyle)
				{
					case BorderStyle.Fixed3D:
						createParams.ExStyle |= (int)WinStyles.WS_EX_CLIENTEDGE;
						break;
					case BorderStyle.FixedSingle:
						createParams.Style |= (int)WinStyles.WS_BORDER;
						break;
				}
				return createParams;
			}
		}

		//========================================================================================
		public System.Windows.Forms.BorderStyle BorderStyle
		{
			get { return this.borderStyle; }
			set
			{
				if (this.borderStyle != value)
				{
					// Rejects out-of-range casts such as (BorderStyle)7 before the field changes,
					// so CreateParams only ever sees a defined value.
					if (!System.Enum.IsDefined(typeof(System.Windows.Forms.BorderStyle), value))
					{
						throw new InvalidEnumArgumentException("value", (int)value, typeof(System.Windows.Forms.BorderStyle));
					}
					this.borderStyle = value;
					// Makes WinForms read CreateParams again so the new border bits reach the
					// existing window handle.
					UpdateStyles();
				}
			}
		}

		//========================================================================================
		public bool Showed
		{
			get { return bShow; }
		}
		#endregion

		#region methods
		
		//========================================================================================
		public new void Hide()
		{
            base.Hide();
            this.bShow = false;
		}

		//========================================================================================
		public new void Show()
		{	
			ShowWindowTopMost();			
			this.bShow = true;
		}	
		#endregion

		#region event override

		//========================================================================================
		protected override void OnPaint(PaintEventArgs e)
		{
            try
            {
                Graphics g = e.Graphics;
                using (Pen pen = new Pen(Color.Black))
                {
                    Rectangle r = this.ClientRectangle;
                    // DrawRectangle paints the right and bottom edges at x+width and y+height. A
                    // 100x20 client area would put them at 100 and 20, outside the window, so the
                    // frame uses 99x19.
                    r.Height = r.Height - 1;
                    r.Width = r.Width - 1;
                    g.DrawRectangle(pen, r);
                }
                using (SolidBrush b = new SolidBrush(this.ForeColor))
                {
                    using (StringFormat format = new StringFormat())
                    {
                        format.Alignment = StringAlignment.Near;
                        // Text is left-aligned and vertically centered. NoClip lets glyphs
                        // overhang the layout rectangle instead of being cut.
                        format.LineAlignment = StringAlignment.Center;
                        format.Trimming = StringTrimming.Character;
                        format.FormatFlags = format.FormatFlags | StringFormatFlags.NoClip;

                        g.DrawString(this.Text, this.Font, b, this.ClientRectangle, format);
                    }
                }
            }
            finally
            {
                // Runs even if drawing throws, so Paint event handlers are still raised.
                base.OnPaint(e);
            }
		}

		#endregion        		
		#region helper

		//========================================================================================
		public new Size GetPreferredSize(string text, Font font)
		{
			// Measures with this control's Graphics but with the font passed in, not this.Font.
			// ToSize truncates, so a 57.6x15.2 measurement becomes 57x15, then 65x23 after the
			// 8-pixel padding on each axis.
			Graphics dc = this.CreateGraphics();		
			Size szExtent = dc.MeasureString(text, font).ToSize();
			szExtent.Width += 8;
			szExtent.Height += 8;
			dc.Dispose();

			return szExtent;
		}
        #endregion
    }
}
