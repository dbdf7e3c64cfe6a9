/*
 * A label that paints its own message text, with an optional bold caption above it, and centres
 * the pair vertically in the client area. The caption, message and their two colours live in
 * private fields instead of the base Label.Text. OnPaint measures and draws them, while
 * MessageHeight returns the same combined height through CalculateTextHeight.
 */
using System.Drawing;
using System.Windows.Forms;

namespace Melralia.Common.Windows.Forms
{
    public class MsgBoxLabel : Label
    {
        private System.ComponentModel.IContainer components;

        private Color _crTitle = System.Drawing.Color.Black;
        private Color _crMessage = System.Drawing.Color.Black;

        private string _Caption = string.Empty;
        private string _Message = string.Empty;

        [System.ComponentModel.DesignerSerializationVisibility(System.ComponentModel.DesignerSerializationVisibility.Content)]
        public string Caption
        {
            get { return _Caption; }
            set { _Caption = value; }
        }

        [System.ComponentModel.DesignerSerializationVisibility(System.ComponentModel.DesignerSerializationVisibility.Content)]
        public string Message
        {
            get { return _Message; }
            set { _Message = value; }
        }

        /// <summary>
        /// Hides Label.Text only when accessed through a MsgBoxLabel reference; code holding a
        /// Label or Control reference reads and writes the base Text instead of the message.
        /// </summary>
        public new string Text
        {
            get { return _Message; }
            set { _Message = value; }
        }

        public Color Title_Color
        {
            get { return _crTitle; }
            set { _crTitle = value; }
        }

        /// <summary>
        /// Despite its name, this holds the brush colour for the message body, not for the caption.
        /// </summary>
        public Color Title_Message
        {
            get { return _crMessage; }
            set { _crMessage = value; }
        }

        public float MessageHeight
        {
            // Passing null makes CalculateTextHeight build a Graphics from Handle, and reading
            // Handle creates the window handle if it does not exist yet.
            get { return CalculateTextHeight(null); }
        }

        #region ...초기화...

        public MsgBoxLabel() : base()
        {
            InitializeComponent();
        }

        public MsgBoxLabel(System.ComponentModel.IContainer container)
        {
            // Registers with the container so it is disposed along with it; a null container
            // throws before InitializeComponent runs.
            container.Add(this);
            InitializeComponent();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
        }
        #endregion

        /// <summary> 
        /// 메세지 출력 Height 계산 
        /// </summary> 
        private float CalculateTextHeight(Graphics grp)
        {
            // The result is the message height alone, or caption height + 5 + message height when
            // there is a caption, for example 15 + 5 + 30 = 50.
            float rtnValue = 0;
            if (grp == null) grp = Graphics.FromHwnd(this.Handle);

            Rectangle rect = this.ClientRectangle;
            Font bFont = new Font(this.Font.Name, this.Font.Size, FontStyle.Bold);

            SizeF size = new SizeF();
            SizeF sizeTitle = new SizeF();

            if (!string.IsNullOrEmpty(_Caption))
            {
                sizeTitle = grp.MeasureString(this._Caption, bFont);
            }

            size = grp.MeasureString(this._Message, this.Font);

            rtnValue = size.Height;

            // sizeTitle stays SizeF.Empty when there is no caption, so this comparison serves as
            // the caption test.
            if (sizeTitle != SizeF.Empty)
            {
                rtnValue = sizeTitle.Height + 5.0F + size.Height;
            }

            return rtnValue;
        }

        protected override void OnPaint(System.Windows.Forms.PaintEventArgs e)
        {
            // With no message nothing custom is drawn, even if a caption is set.
            if (string.IsNullOrEmpty(this._Message))
            {
                base.OnPaint(e);
                return;
            }

            string strText = _Message;
            Graphics grp = e.Graphics;
            Rectangle rect = this.ClientRectangle;

            SolidBrush brushTitle = null;
            SolidBrush brush = new SolidBrush(this._crMessage);
            Font bFont = new Font(this.Font.Name, this.Font.Size, FontStyle.Bold);

            string strCaptionText = _Caption;

            SizeF sizeTitle = new SizeF();
            
            if (!string.IsNullOrEmpty(strCaptionText))
            {
                brushTitle = new SolidBrush(this._crTitle);
                sizeTitle = grp.MeasureString(strCaptionText, bFont);
            }

            SizeF size = new SizeF();
            
            size = grp.MeasureString(strText, this.Font);
            // realWidth holds the combined height, the same figure CalculateTextHeight returns.
            float realWidth = size.Height;

            if (sizeTitle != SizeF.Empty)
            {
                realWidth = sizeTitle.Height + 5 + size.Height;
            }

            float realX  = rect.X;
            // Centres the block vertically. A client height of 100 and a combined height of 50 put
            // the top at 25, while text taller than the label gives a negative offset.
            float realY = rect.Y + (rect.Height - realWidth) / 2;
            RectangleF realRect = new RectangleF(realX, realY, size.Width, realWidth);

            if (sizeTitle != SizeF.Empty)
            {
                RectangleF realCaption = realRect;
                realCaption.Height = sizeTitle.Height;

                grp.DrawString(strCaptionText, bFont, brushTitle, new PointF(realRect.X, realRect.Y));
                // The message starts 5 units below the caption's measured height, the same gap the
                // height calculation uses.
                grp.DrawString(strText, this.Font, brush, new PointF(realRect.X, realRect.Y + sizeTitle.Height + 5));
            }
            else
            {
                grp.DrawString(strText, this.Font, brush, new PointF(realRect.X, realRect.Y));
            }

            // The brushes and the bold font are created on each paint and disposed of here, before
            // the base paint runs.
            if (brushTitle != null) brushTitle.Dispose();

            brushTitle = null; 
            brush.Dispose(); 
            brush = null; 
            bFont.Dispose();

            base.OnPaint(e);
        }

        protected override void OnPaintBackground(System.Windows.Forms.PaintEventArgs pevent)
        {
            base.OnPaintBackground(pevent);
        }
    }
}
