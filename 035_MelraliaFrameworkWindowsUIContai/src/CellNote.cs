/*
 * A borderless popup form that stays out of the taskbar and shows a grid cell's note in a
 * multiline text box, with a black arrow drawn toward the cell. ShowNote puts the form just right
 * of the given screen rectangle and stores the cell's corner in client coordinates for OnPaint.
 * The form is shown without taking focus unless it is editable. Losing activation hides it, and
 * HideNote hides it directly.
 */
namespace Melralia.Framework.Windows.UI.Containers.OneGrid
{
	using System;
	using System.Drawing;
	using System.Drawing.Drawing2D;
	using System.ComponentModel;
	using System.Windows.Forms;
	using Melralia.Framework.Windows.Shared.Drawing;


	public class CellNote : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Label _lblShadow;
		private System.ComponentModel.Container components;
		private OneGridControlBase m_grid;
		private System.Windows.Forms.TextBox _txtNote;
		private System.Drawing.Point _ptCell;
		private bool m_editable = true;
		private bool m_success = true;
		/// <summary>
		/// Full opening angle of the arrowhead, 30 degrees, used by DrawArrow.
		/// </summary>
		private float theta = (float)(Math.PI / 6);

		public CellNote(OneGridControlBase grid, bool editable)
		{
			SetStyle(ControlStyles.Selectable, false);
			InitializeComponent();
			m_grid = grid;
			this.ShowInTaskbar = false;
			this.StartPosition = FormStartPosition.Manual;
			this.FormBorderStyle = FormBorderStyle.None;
			// Makes the Gainsboro background see-through, so only the text box, the shadow label
			// and the arrow are visible.
			this.TransparencyKey = this.BackColor;

			m_editable = editable;

			if(m_editable)
			{
				_txtNote.ReadOnly = false;
			}
			else
			{
				_txtNote.ReadOnly = true;
			}
		}

		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		private void InitializeComponent()
		{
			this._lblShadow = new System.Windows.Forms.Label();
			this._txtNote = new System.Windows.Forms.TextBox();
			this.SuspendLayout();
			// 
			// _lblShadow
			// 
			this._lblShadow.BackColor = System.Drawing.Color.Black;
			this._lblShadow.Location = new System.Drawing.Point(26, 13);
			this._lblShadow.Name = "_lblShadow";
			this._lblShadow.Size = new System.Drawing.Size(131, 83);
			this._lblShadow.TabIndex = 1;
			// 
			// _txtNote
			// 
			this._txtNote.BackColor = System.Drawing.SystemColors.Info;
			this._txtNote.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this._txtNote.Font = new System.Drawing.Font("굴림체", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(129)));
			this._txtNote.ForeColor = System.Drawing.SystemColors.InfoText;
			this._txtNote.Location = new System.Drawing.Point(19, 8);
			this._txtNote.Multiline = true;
			this._txtNote.Name = "_txtNote";
			this._txtNote.Size = new System.Drawing.Size(136, 85);
			this._txtNote.TabIndex = 2;
			// 
			// CellNote
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(6, 14);
			this.BackColor = System.Drawing.Color.Gainsboro;
			this.ClientSize = new System.Drawing.Size(163, 99);
			this.Controls.Add(this._txtNote);
			this.Controls.Add(this._lblShadow);
			this.Name = "CellNote";
			this.Text = "CellNoteForm";
			this.ResumeLayout(false);
			this.PerformLayout();

		}

		public string NoteText
		{
			get { return _txtNote.Text; }
			set { _txtNote.Text = value; }
		}

		public void ShowNote(Rectangle r)
		{
			ShowNote(r, false);
		}

		public void HideNote()
		{
			this.Visible = false;
		}

		private void ShowNote(Rectangle r, bool editMode)
		{
			// A call while the note is already visible does nothing, so the note is never moved
			// while shown.
			if(this.Visible == false)
			{
				this.Left = r.Right + 1;
				this.Top = r.Y - 30;

				// Runs after Left and Top are set, so the cell corner is measured from the new
				// position and lands just left of the form's client area.
				r = this.RectangleToClient(r);
				_ptCell = new Point(r.Right, r.Top);
				// SW_SHOWNA shows the window without activating it, so a read-only note leaves
				// focus on the grid.
				NativeMethods.ShowWindow(this.Handle, NativeMethods.SW_SHOWNA);
				if(m_editable)
				{
					this.Activate();
					_txtNote.SelectionStart = _txtNote.Text.Length;
				}
			}
		}

		private void DrawArrow(Graphics g, Pen pen, Brush brush, PointF p1, PointF p2)
		{
			GraphicsState gs = g.Save();
			PointF[] points = new PointF[3];

			points[0] = p2;
			Vector v = new Vector(p2.X - p1.X, p2.Y - p1.Y);
			Vector n1 = new Vector(-v[1], v[0]);
			float l = v.Length;
			// Since n1 has length l, the half-width k times n1 is 2.5 pixels, and the head runs
			// about 9.3 pixels back along v.
			float k = (float)(5 / (2 * l));
			float m = (float)(5 / (2 * (float)Math.Tan(theta / 2) * l));
			PointF t = new PointF(points[0].X + -m * v[0], points[0].Y + -m * v[1]);
			points[1] = new PointF(t.X + k * n1[0], t.Y + k * n1[1]);
			points[2] = new PointF(t.X + -k * n1[0], t.Y + -k * n1[1]);
			g.DrawLine(pen, p1, t);
			g.SmoothingMode = SmoothingMode.HighQuality;
			g.FillPolygon(brush, points);
			g.Restore(gs);
		}

		protected override void OnPaint(PaintEventArgs e)
		{
			try
			{
				Point p1 = _txtNote.Location;

				DrawArrow(e.Graphics, Pens.Black, Brushes.Black,
					p1, _ptCell);
			}
			finally
			{
				base.OnPaint(e);
			}
		}

		protected override void OnActivated(System.EventArgs e)
		{
			base.OnActivated (e);
			if(m_editable)
			{
				_txtNote.Focus();
			}
		}

		protected override void OnDeactivate(System.EventArgs e)
		{
			bool bVisible = false;
			base.OnDeactivate (e);
			// Clicking elsewhere hides the note.
			this.Visible = bVisible;
		}
	}
}
