/*
 * Shows a borderless popup note next to a screen rectangle, with an arrow from the note to that
 * rectangle's top-right corner. ShowNote places the form only while it is hidden and stores the
 * arrow tip in client coordinates. It then shows the window without activating it. OnPaint reads
 * the stored tip on each repaint. The note disappears through HideNote or when the form loses
 * focus.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Melralia.Framework.Win32;

namespace Melralia.Framework.Windows.UI.BaseUIElements
{
	/// <summary>
	/// SpEditCtrlMemo에 대한 요약 설명입니다.
	/// </summary>
	public class SpEditCtrlMemo : System.Windows.Forms.Form
	{
        private System.Windows.Forms.Label _lblShadow;
        private System.Windows.Forms.Label _txtNote;
        private Point _ptCell;

        private System.ComponentModel.Container components = null;
        protected object m_objCalledObject = null;

        /// <summary>
        /// Full apex angle of the arrowhead (30°); DrawArrow uses half of it (15°) on each side of
        /// the shaft.
        /// </summary>
        private float theta = (float)(Math.PI / 6);

        #region constructor
        public SpEditCtrlMemo(string noteText, object grid)
		{
            SetStyle(ControlStyles.Selectable, false);
			// Designer에서는 이 호출이 필요합니다.
			InitializeComponent();

            ShowInTaskbar = false;
            StartPosition = FormStartPosition.Manual;
            FormBorderStyle = FormBorderStyle.None;
            // This must follow InitializeComponent, which sets BackColor to Gainsboro. Pixels of
            // that color become see-through, so only the labels and the arrow stay visible.
            TransparencyKey = BackColor;

            NoteText = noteText;
        }

        public SpEditCtrlMemo(object objCalled)
            :this(String.Empty, null)
        {
            m_objCalledObject= objCalled;
        }
        #endregion

        #region destructor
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
		#endregion		

		#region Windows Form Designer generated code
		/// <summary>
		/// 디자이너 지원에 필요한 메서드입니다.
		/// 이 메서드의 내용을 코드 편집기로 수정하지 마십시오.
		/// </summary>
		private void InitializeComponent()
		{
            this._lblShadow = new System.Windows.Forms.Label();
            this._txtNote = new System.Windows.Forms.Label();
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
            this._txtNote.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this._txtNote.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this._txtNote.Location = new System.Drawing.Point(19, 8);
            this._txtNote.Name = "_txtNote";
            this._txtNote.Padding = new System.Windows.Forms.Padding(3);
            this._txtNote.Size = new System.Drawing.Size(136, 85);
            this._txtNote.TabIndex = 2;
            // 
            // EditCtrlMemo
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(6, 14);
            this.BackColor = System.Drawing.Color.Gainsboro;
            this.ClientSize = new System.Drawing.Size(163, 99);
            this.Controls.Add(this._txtNote);
            this.Controls.Add(this._lblShadow);
            this.Name = "EditCtrlMemo";
            this.Text = "CellNoteForm";
            this.ResumeLayout(false);

		}
		#endregion

		#region properties
        /// <summary> NoteText </summary>
        public string NoteText
        {
            get { return _txtNote.Text; }
            set { _txtNote.Text = value; }
        }
        #endregion
        #region methods public
        /// <summary> ShowNote </summary>
        /// <param name="r">Rectangle</param>
        public void ShowNote(Rectangle r)
        {
            ShowNote(r, false);
        }
        /// <summary> HideNote </summary>
        public void HideNote()
        {
            Visible = false;
        }
        #endregion

        #region methods private
        /// <summary> ShowNote </summary>
        private void ShowNote(Rectangle r, bool editMode)
        {
            // A visible note is never moved, so repeated calls keep it in place until HideNote
            // runs.
            if (Visible == false)
            {
                // The rectangle (100,200,50,20) puts the form at Left 151, Top 170.
                Left = r.Right + 1;
                Top = r.Y - 30;

                // Relative to that origin the rectangle's right edge is -1 and its top is 30, so
                // the arrow tip becomes (-1,30).
                r = RectangleToClient(r);
                _ptCell = new Point(r.Right, r.Top);

                // SW_SHOWNA shows the form without activating it, so focus stays where it was.
                User32.ShowWindow(Handle, 8 /*SW_SHOWNA*/);
            }
        }
        #endregion

        #region painting
        private void DrawArrow(Graphics g, Pen pen, Brush brush, PointF p1, PointF p2)
        {
            System.Drawing.Drawing2D.GraphicsState state = g.Save();
            PointF[] arrowHead = new PointF[3];
            arrowHead[0] = p2;
            //    arrowHead[0]
            //   /      \
            //arrowHead[1]  arrowHead[2]
            Melralia.Framework.Windows.Shared.Drawing.Vector unitVector = new Melralia.Framework.Windows.Shared.Drawing.Vector(p2.X - p1.X, p2.Y - p1.Y);
            // This is the perpendicular of the direction vector; dividing by len below turns both
            // into unit lengths.
            Melralia.Framework.Windows.Shared.Drawing.Vector rotatedVector = new Melralia.Framework.Windows.Shared.Drawing.Vector(-unitVector[1], unitVector[0]);
            float len = unitVector.Length;
            // Half of a 5-pixel base, scaled so that multiplying by a vector component yields 2.5
            // pixels.
            float half_base = (float)5 / 2 / len;
            // Back-off from the tip to the base of the head: 2.5 / tan(15°) ≈ 9.3 pixels along the
            // shaft.
            float dist = (float)5 / 2 / ((float)Math.Tan(theta / 2) * len);

            PointF vp = new PointF(arrowHead[0].X + (-dist * unitVector[0]), arrowHead[0].Y + (-dist * unitVector[1]));
            arrowHead[1] = new PointF(vp.X + half_base * rotatedVector[0], vp.Y + half_base * rotatedVector[1]);
            arrowHead[2] = new PointF(vp.X + (-half_base * rotatedVector[0]), vp.Y + (-half_base * rotatedVector[1]));

            // The shaft stops at the base of the head, so it does not run through the filled
            // triangle.
            g.DrawLine(pen, p1, vp);
            g.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.HighQuality;
            g.FillPolygon(brush, arrowHead);
            // Restoring the state undoes the SmoothingMode change for the caller's Graphics.
            g.Restore(state);
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            //화살표 그리기
            Point p = _txtNote.Location;
            // The arrow starts at the note label's top-left corner, (19,8).
            DrawArrow(e.Graphics, Pens.Black, Brushes.Black, p, _ptCell);
            base.OnPaint(e);
        }
        #endregion

        protected override void OnLostFocus(EventArgs e)
        {
            Visible = false;
            base.OnLostFocus(e);
        }
	}
}
