using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using System.Collections.Generic;
using Melralia.Application.ExpansionPack.Properties;


namespace Melralia.Application.ExpansionPack.Forms
{
    /// <summary>
    /// Borderless form that draws its own border, title bar and help, minimize, maximize and close
    /// buttons. Dragging, hover and clicks are handled in the mouse overrides below.
    /// </summary>
    public class BaseForm : System.Windows.Forms.Form
    {

        /* 성능개선을 위해 Flicking을 방지하는 코드를 알 수 없는 다른 모듈에 삽입하지 마시오. */
        [DllImport("user32.dll")]
        public static extern int SendMessage(IntPtr hWnd, int Msg, int wParam, int lParam);
        [DllImport("user32.dll")]
        public static extern bool ReleaseCapture();


        private ColorPallet _colorPallet;

        private Dictionary<string, ButtonObject> buttonObjects = new Dictionary<string, ButtonObject>();

        private System.ComponentModel.IContainer components = null;

        public BaseForm()
        {
            this.SetStyle(ControlStyles.OptimizedDoubleBuffer, true);
            // UserPaint plus AllPaintingInWmPaint and the double buffer make all painting happen
            // off-screen in OnPaint, so the custom frame does not flicker.
            this.SetStyle(ControlStyles.AllPaintingInWmPaint, true);
            this.SetStyle(ControlStyles.UserPaint, true);
            // The buttons and title are placed relative to the right edge, so every resize must
            // redraw the whole form.
            this.SetStyle(ControlStyles.ResizeRedraw, true);

            InitializeComponent();

            // OnPaint reads ColorPallet.BorderLineColor, so a palette must exist before the first
            // paint.
            if(this.ColorPallet == null)
                this.ColorPallet = new ColorPallet();

            //도움말
            ButtonObject bo = new ButtonObject(0);
            // The Key is both the dictionary key and the value matched in ButtonObjectArea and
            // OnMouseUpSystemButton. All three must use identical strings, and Add throws on a
            // duplicate.
            bo.Key = "도움말";
            bo.NormalImage = Resources.windows_help_normal;
            bo.OverImage = Resources.windows_help_normal;
            bo.ClickImage = Resources.windows_help_normal;
            bo.DisableImage = Resources.windows_help_normal;
            bo.AllowFillMouseOver = true;
            bo.OnChanged += new EventHandler<EventArgs>(bo_OnChanged);
            this.buttonObjects.Add(bo.Key, bo);


            //최소화
            bo = new ButtonObject(0);
            bo.Key = "최소화";
            bo.NormalImage = Resources.windows_min_normal;
            bo.OverImage = Resources.windows_min_normal;
            bo.ClickImage = Resources.windows_min_normal;
            bo.DisableImage = Resources.windows_min_normal;
            bo.AllowFillMouseOver = true;
            bo.OnChanged += new EventHandler<EventArgs>(bo_OnChanged);
            this.buttonObjects.Add(bo.Key, bo);

            //최대화
            bo = new ButtonObject(2);
            bo.Key = "최대화";
            bo.NormalImages[0] = Resources.windows_max_normal;
            bo.OverImages[0] = Resources.windows_max_normal;
            bo.ClickImages[0] = Resources.windows_max_normal;
            bo.DisableImages[0] = Resources.windows_max_normal;

            bo.NormalImages[1] = Resources.windows_max2_normal;
            bo.OverImages[1] = Resources.windows_max2_normal;
            bo.ClickImages[1] = Resources.windows_max2_normal;
            bo.DisableImages[1] = Resources.windows_max2_normal;

            bo.AllowFillMouseOver = true;
            // Setting Style copies the index-0 images into the single-image fields. It must come
            // after the arrays are filled.
            bo.Style = 0;
            bo.OnChanged += new EventHandler<EventArgs>(bo_OnChanged);
            this.buttonObjects.Add(bo.Key, bo);

            //닫기
            bo = new ButtonObject(0);
            bo.Key = "종료";
            bo.NormalImage = Resources.windows_close_normal;
            bo.OverImage = Resources.windows_close_normal;
            bo.ClickImage = Resources.windows_close_normal;
            bo.DisableImage = Resources.windows_close_normal;
            bo.AllowFillMouseOver = true;
            bo.OnChanged += new EventHandler<EventArgs>(bo_OnChanged);
            this.buttonObjects.Add(bo.Key, bo);


        }

        void bo_OnChanged(object sender, EventArgs e)
        {
            ButtonObject bo = (ButtonObject)sender;
            // Redraw only the changed button's rectangle, not the whole frame.
            this.Invalidate(ButtonObjectArea(bo.Key));
        }

        /// <summary>
        /// Drag and double-click region of the title bar. It ends 120 px before the right edge, so
        /// presses on the buttons never start a drag. At width 834 it spans x 1 to 714, and the
        /// help button starts at 717.
        /// </summary>
        private Rectangle NonClientArea
        {
            get
            {
                return new Rectangle(1, 1, this.ClientRectangle.Width - 120, 24);
            }
        }

        private Rectangle TitleArea
        {
            get
            {
                // Centered caption band. At width 834: x 116, width 600, ending at 716, just left
                // of the button strip.
                return new Rectangle(116, 0, (this.ClientRectangle.Width - 232)-2, 28);
            }
        }

        /// <summary>
        /// Buttons are 29x22, laid out right to left from the right edge with a 1 px margin. At
        /// width 834 the x positions are help 717, minimize 746, maximize 775 and close 804. An
        /// unknown key gives Rectangle.Empty.
        /// </summary>
        private Rectangle ButtonObjectArea(string key)
        {
            Rectangle rect = Rectangle.Empty;

            switch (key)
            {
                case "도움말":
                    rect = new Rectangle(this.ClientRectangle.Width - 116-1, 3, 29, 22);
                    break;
                case "최소화":
                    rect = new Rectangle(this.ClientRectangle.Width -  87-1, 3, 29, 22);
                    break;
                case "최대화":
                    rect = new Rectangle(this.ClientRectangle.Width -  58-1, 3, 29, 22);
                    break;
                case "종료":
                    rect = new Rectangle(this.ClientRectangle.Width -  29-1, 3, 29, 22);
                    break;
            }

            return rect;

        }

        public ColorPallet ColorPallet
        {
            get
            {
                return this._colorPallet;
            }
            set
            {
                this._colorPallet = value;
            }
        }

        protected override void  OnMouseMove(MouseEventArgs e)
        {
            this.OnMouseMoveNonClinetArea(e);
            this.OnMouseMoveSystemButton(e);

            base.OnMouseMove(e);
        }

        protected override void OnMouseLeave(EventArgs e)
        {
            this.OnMouseLeaveSystemButton(e);

            base.OnMouseLeave(e);
        }

        private void OnMouseMoveNonClinetArea(MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left && this.NonClientArea.Contains(new Point(e.X, e.Y)))
            {
                // Capture must be released first, otherwise the form keeps the mouse and the move
                // below does nothing.
                ReleaseCapture();
                // Hands the press to Windows as a caption click, so the system moves the
                // borderless window while the button is held.
                SendMessage(this.Handle, 0xa1, 2, 0);

            }
        }

        private void OnMouseLeaveSystemButton(EventArgs e)
        {
            foreach (KeyValuePair<string, ButtonObject> o in this.buttonObjects)
            {
                // Invalidate only the buttons whose state actually changes.
                if (o.Value.MouseStatus != MouseStatus.None)
                {
                    o.Value.MouseStatus = MouseStatus.None;
                    this.Invalidate(ButtonObjectArea(o.Key));
                }
            }


        }

        private void OnMouseDownSystemButton(MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                foreach (KeyValuePair<string, ButtonObject> o in this.buttonObjects)
                {
                    // The pressed button shows its click image. Every other button is reset, so
                    // only one can be in the Click state.
                    if (o.Value.Visible && ButtonObjectArea(o.Key).Contains(e.X, e.Y))
                    {
                        o.Value.CurrentImage = o.Value.ClickImage;
                        o.Value.MouseStatus = MouseStatus.Click;
                        this.Invalidate(ButtonObjectArea(o.Key));
                    }
                    else
                    {
                        o.Value.CurrentImage = o.Value.NormalImage;
                        o.Value.MouseStatus = MouseStatus.None;
                        this.Invalidate(ButtonObjectArea(o.Key));
                    }
                }

            }
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
        }

        protected override void OnMaximumSizeChanged(EventArgs e)
        {
            base.OnMaximumSizeChanged(e);
        }

        private void OnMouseMoveSystemButton(MouseEventArgs e)
        {
            // Hover tracking runs only while no button is held, so a pressed button keeps its
            // click image while dragging.
            if (e.Button == MouseButtons.None)
            {
                foreach (KeyValuePair<string, ButtonObject> o in this.buttonObjects)
                {
                    if (o.Value.Visible)
                    {

                        if (ButtonObjectArea(o.Key).Contains(e.X, e.Y))
                        {
                            if (o.Value.MouseStatus != MouseStatus.Move)
                            {
                                o.Value.CurrentImage = o.Value.OverImage;
                                o.Value.MouseStatus = MouseStatus.Move;
                                this.Invalidate(ButtonObjectArea(o.Key));
                            }
                        }
                        else
                        {
                            if (o.Value.MouseStatus != MouseStatus.None)
                            {
                                o.Value.CurrentImage = o.Value.NormalImage;
                                o.Value.MouseStatus = MouseStatus.None;
                                this.Invalidate(ButtonObjectArea(o.Key));
                            }
                        }
                    }
                }
            }
        }

        private void OnMouseUpSystemButton(MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                foreach (KeyValuePair<string, ButtonObject> o in buttonObjects)
                {
                    // Acts only if the press began on this same button (status Click) and is
                    // released inside it.
                    if (o.Value.Visible && ButtonObjectArea(o.Key).Contains(e.X, e.Y) && o.Value.MouseStatus == MouseStatus.Click)
                    {

                        switch (o.Key)
                        {
                            case "종료":
                                this.Close();
                                break;
                            case "최소화":
                                this.WindowState = FormWindowState.Minimized;
                                break;
                            case "최대화":

                                if (this.WindowState == FormWindowState.Normal)
                                {
                                    // The Style change fires OnChanged, which repaints the button
                                    // with its restore or maximize icon.
                                    o.Value.Style = 1;
                                    this.WindowState = FormWindowState.Maximized;
                                }
                                else
                                {
                                    this.WindowState = FormWindowState.Normal;
                                    o.Value.Style = 0;
                                }

                                break;
                        }


                    }
                }

            }
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            this.OnMouseUpSystemButton(e);

            base.OnMouseUp(e);
        }

        protected override void OnMouseDoubleClick(MouseEventArgs e)
        {
            this.OnMouseDoubleClickNonClinetArea(e);

            base.OnMouseDoubleClick(e);
        }

        private void OnMouseDoubleClickNonClinetArea(MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left && this.NonClientArea.Contains(e.X, e.Y))
            {
                if (this.WindowState == FormWindowState.Normal)
                {
                    // Limits maximizing to the screen's working area, so the borderless window
                    // does not cover the taskbar.
                    this.MaximizedBounds = new System.Drawing.Rectangle(System.Windows.Forms.SystemInformation.WorkingArea.Left ,
                                                                        System.Windows.Forms.SystemInformation.WorkingArea.Top ,
                                                                        System.Windows.Forms.SystemInformation.WorkingArea.Width ,
                                                                        System.Windows.Forms.SystemInformation.WorkingArea.Height);

                    // Kept in step with the button path so the icon matches the window state
                    // whichever way it changed.
                    this.buttonObjects["최대화"].Style = 1;
                    this.WindowState = FormWindowState.Maximized;

                }
                else
                {
                    this.WindowState = FormWindowState.Normal;
                    this.buttonObjects["최대화"].Style = 0;
                }


            }
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            this.OnMouseDownSystemButton(e);
            base.OnMouseDown(e);
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            e.Graphics.SmoothingMode = SmoothingMode.HighQuality;
            e.Graphics.CompositingQuality = CompositingQuality.HighQuality;
            // The whole frame is redrawn every paint, so everything below is drawn over a white
            // background.
            e.Graphics.Clear(Color.White);

            /* Border */
            Pen pen = new Pen(ColorPallet.BorderLineColor);
            e.Graphics.DrawLine(pen, 0, 0, this.ClientRectangle.Width - 1, 0);
            e.Graphics.DrawLine(pen, 0, this.ClientRectangle.Height - 1, this.ClientRectangle.Width - 1, this.ClientRectangle.Height - 1);
            e.Graphics.DrawLine(pen, 0, 0, 0, this.ClientRectangle.Height);
            e.Graphics.DrawLine(pen, this.ClientRectangle.Width - 1, 0, this.ClientRectangle.Width - 1, this.ClientRectangle.Height - 1);
            pen.Dispose();

            foreach (KeyValuePair<string, ButtonObject> o in this.buttonObjects)
            {
                // A button that has never been hovered or clicked may still have no current image,
                // so it falls back to the normal image.
                if (o.Value.CurrentImage == null)
                    o.Value.CurrentImage = o.Value.NormalImage;

                if (o.Value.Visible)
                {
                    e.Graphics.DrawImage(o.Value.CurrentImage, this.ButtonObjectArea(o.Key));

                    if (o.Value.AllowFillMouseOver)
                    {
                        if (o.Value.MouseStatus == MouseStatus.Move)
                        {
                            // Alpha 60 makes the hover fill translucent, so the icon still shows
                            // under the green tint.
                            Color solidColor = Color.FromArgb(60, 0x5c, 0xed, 0x57);
                            Brush brush = new SolidBrush(solidColor);
                            e.Graphics.FillRectangle(brush, this.ButtonObjectArea(o.Key));
                        }
                    }
                }
            }

            pen = new Pen(Color.FromArgb(0xEA, 0xEA, 0xEA));

            // Separator under the title bar. NonClientArea.Height + 4 puts it at y 28, the bottom
            // of TitleArea.
            e.Graphics.DrawLine(pen, new Point(4, this.NonClientArea.Height + 4)
                                   , new Point(this.ClientRectangle.Width - 4, this.NonClientArea.Height + 4));

            pen.Dispose();

            Brush solidTitlerea = new SolidBrush(Color.FromArgb(49, 117, 47));
            e.Graphics.FillRectangle(solidTitlerea, this.TitleArea);

            solidTitlerea.Dispose();

            StringFormat strFormat = new StringFormat();
            strFormat.LineAlignment = StringAlignment.Center;
            strFormat.Alignment = StringAlignment.Center;

            Brush brushString = new SolidBrush(Color.White);
            Font strfont = new Font("맑은 고딕", 9, FontStyle.Regular);


           # region Draw Strings
            
             
            e.Graphics.DrawString(this.Text, strfont, brushString, this.TitleArea, strFormat);


#endregion

            strFormat.Dispose();
            brushString.Dispose();
            strfont.Dispose();
             
            base.OnPaint(e);

        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // BaseForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(834, 758);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "BaseForm";
            this.Text = "Form1";
            this.ResumeLayout(false);

        }
    }
}
