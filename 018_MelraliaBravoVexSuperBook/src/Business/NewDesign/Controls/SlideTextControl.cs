/*
 * Ticker strip that shows one message from TextItems at a time and, after a pause, scrolls the
 * next one up into place. ControlTimer (1000 ms) is the pause, and its tick starts SlideTimer (50
 * ms). SlideTimer lifts the two buffered copies 1 pixel per tick until the incoming one reaches
 * StopY, then rebuilds the buffer and restarts the pause. MakeBufferTextItems fills bufferItems
 * with the item at CurrentViewIndex and the one after it, and the arrow buttons jump one message
 * back or forward.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Melralia.BravoVex.SuperBook.Business.Views;
using Melralia.BravoVex.SuperBook.NewDesign.Tools;
using System.Drawing.Drawing2D;

namespace Melralia.BravoVex.SuperBook.Business.NewDesign.Controls
{
    public partial class SlideTextControl : UserControl
    {
        public event EventHandler<SlideTextClickEventArgs> OnClickSlideText;

        /// <summary>
        /// These three fields are static, so every instance of the control shares them. Y is the
        /// last position handed out by GetStringItemY, and StopY is the centred resting line.
        /// </summary>
        static int Y = 0;
        static int StopY = 0;
        static int CurrentViewIndex = 0;
        TextItem CurrentViewItem = null;
        /// <summary>
        /// Index of the message at rest. SlideTimer_Tick advances it with wrap, and the arrow
        /// buttons set it, whereas CurrentViewIndex is where the next rebuild starts.
        /// </summary>
        int RealCurrentViewIndex = 0;
        private System.Collections.ObjectModel.Collection<TextItem> textItems = new System.Collections.ObjectModel.Collection<TextItem>();
        private System.Collections.ObjectModel.Collection<TextItem> bufferItems = new System.Collections.ObjectModel.Collection<TextItem>();

        public SlideTextControl()
        {
            this.SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.UserPaint | ControlStyles.OptimizedDoubleBuffer, true);

            InitializeComponent();
        }

        public System.Collections.ObjectModel.Collection<TextItem> TextItems
        {
            get
            {
                return textItems;
            }
        }

        public void Clear()
        {
            ControlTimer.Enabled = false;

            textItems.Clear();
            bufferItems.Clear();
        }

        /// <summary>
        /// Y of 0 starts a layout: with client height 26 and font height 12 the first call gives 13
        /// - 6 = 7 and sets StopY, and the next gives 7 + 26 = 33, just below the visible area.
        /// </summary>
        private int GetStringItemY()
        {
            int cHeight = ClientRectangle.Height / 2;
            int fHeight = Font.Height / 2;
            if (Y == 0)
            {
                Y = cHeight - fHeight;
                StopY = Y;
                return Y;
            }            
                Y += ClientRectangle.Height;
                return Y;
        }

        /// <summary>
        /// Rebuilds from index 0, so the strip jumps back to the first message. X 31 keeps the text
        /// clear of the 16-pixel icon at x 10.
        /// </summary>
        public void AddString(string type, string message)
        {
            Visible = true;

            TextItem t = new TextItem();
            t.Message = message;
            t.Type = type;
            t.Icon = Properties.Resources2.warning2;
            t.X = 31;
            textItems.Add(t);
            CurrentViewIndex = 0;
            MakeBufferTextItems();
        }

        /// <summary>
        /// Needs at least one item. With three items, CurrentViewIndex 0 gives [0, 1] and leaves
        /// the index at 1, then [1, 2], then [2, 0] with the index at 0. Only the first pick
        /// advances the index, so each rebuild starts from the item just slid in. A single item
        /// fills both slots.
        /// </summary>
        private void MakeBufferTextItems()
        {
            bufferItems.Clear();

            if (textItems.Count - 1 < CurrentViewIndex)
            {
                CurrentViewIndex = 0;
                TextItem t = TextItem.Copy(textItems[CurrentViewIndex]);
                bufferItems.Add(t);
                CurrentViewIndex++;
            }
            else
            {
                TextItem t = TextItem.Copy(textItems[CurrentViewIndex]);
                bufferItems.Add(t);
                CurrentViewIndex++;
            }

            if (textItems.Count - 1 < CurrentViewIndex)
            {
                CurrentViewIndex = 0;
                TextItem t = TextItem.Copy(textItems[CurrentViewIndex]);
                bufferItems.Add(t);
            }
            else
            {
                TextItem t = TextItem.Copy(textItems[CurrentViewIndex]);
                bufferItems.Add(t);
            }

            // Resetting Y makes bufferItems[0] rest at StopY and puts bufferItems[1] one client
            // height below it.
            Y = 0;
            bufferItems[0].Y = GetStringItemY();
            bufferItems[1].Y = GetStringItemY();
        }

        public void Start()
        {
            CurrentViewIndex = 0;
            MakeBufferTextItems();
            ControlTimer.Enabled = true;
        }

        public void End()
        {
            SlideTimer.Enabled = false;
            ControlTimer.Enabled = false;
        }


        /// <summary>
        /// Has no base call, so the Click event is not raised; clicks are handled in OnMouseUp
        /// instead.
        /// </summary>
        protected override void OnClick(EventArgs e)
        {
           
        }

        /// <summary>
        /// Leaves out the 20-pixel right margin where the arrow buttons sit, so clicks there do not
        /// raise OnClickSlideText.
        /// </summary>
        private Rectangle TextItemArea
        {
            get
            {
                Rectangle r = ClientRectangle;
                return new Rectangle(r.X, ClientRectangle.Y, ClientRectangle.Width - 20 , ClientRectangle.Height);
            }
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            if (TextItemArea.Contains(e.X, e.Y) && OnClickSlideText != null && CurrentViewItem != null)
            {
                OnClickSlideText(this, new SlideTextClickEventArgs(CurrentViewItem.Type));
            }
            base.OnMouseUp(e);
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            if (TextItemArea.Contains(e.X, e.Y))
            {
                this.Cursor = Cursors.Hand;

            }
            else
            {
                this.Cursor = Cursors.Arrow;
            }
            base.OnMouseMove(e);
        }

        protected override void OnMouseLeave(EventArgs e)
        {
            this.Cursor = Cursors.Arrow;
            base.OnMouseLeave(e);
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            e.Graphics.InterpolationMode = InterpolationMode.HighQualityBicubic;
            e.Graphics.CompositingQuality = CompositingQuality.HighQuality;

            Brush Brush = new SolidBrush(Color.FromArgb(214, 89, 16));

            e.Graphics.Clear(BackColor);
            foreach (TextItem item in bufferItems)
            {
                // Items already scrolled above the top still pass this test. CurrentViewItem ends
                // as the later-drawn item, so mid-slide the incoming message is the click target.
                if (item.Y < ClientRectangle.Height)
                {
                    e.Graphics.DrawIcon(item.Icon, new Rectangle(10, item.Y - 2, 16, 16));
                    e.Graphics.DrawString(item.Message, Font, Brush, item.X, item.Y + 1);
                    CurrentViewItem = item;
                }
            }

            Brush.Dispose();

            {
                // Ten lines from y 15 to 24, with alpha stepping 0, 25 … 225, fade in a yellow
                // band toward the bottom.
                for (int i = 0; i < 10; i++)
                {
                    Pen pen = new Pen(Color.FromArgb(i * 25, 0xFF, 0xE7, 0x06));
                    e.Graphics.DrawLine(pen, 0, ClientRectangle.Y + 15 + i, ClientRectangle.Width, ClientRectangle.Y + 15 + i);
                    pen.Dispose();
                }

                Pen borderPen = new Pen(Color.FromArgb(0xE1, 0xCB, 0x00));

                borderPen.Width = 2;
                e.Graphics.DrawRectangle(borderPen, ClientRectangle);
                borderPen.Dispose();
                base.OnPaint(e);
            }
        }


        private void SlideTimer_Tick(object sender, EventArgs e)
        {
            bool ok = false;

            int movePixel = 1;

            foreach (TextItem item in bufferItems)
            {
                // Only the incoming item can equal StopY, because the outgoing one starts there
                // and moves past it. From 33 to 7 takes 26 ticks.
                item.Y -= movePixel;
                if (item.Y == StopY)
                {
                    ok = true;
                    if (RealCurrentViewIndex == textItems.Count - 1)
                    {
                        RealCurrentViewIndex = 0;
                    }
                    else
                    {
                        RealCurrentViewIndex++;
                    }
                }
            }

            Refresh();

            // Refresh runs first so the arrived frame is painted, and the rebuild then puts the
            // arrived item back at StopY.
            if (ok)
            {
                SlideTimer.Enabled = false;
                ControlTimer.Enabled = true;
                MakeBufferTextItems();
            }
        }

        private void ControlTimer_Tick(object sender, EventArgs e)
        {
            ControlTimer.Enabled = false;
            SlideTimer.Enabled = true;
        }

        private void upperButton_Click(object sender, EventArgs e)
        {
            SlideTimer.Enabled = false;
            ControlTimer.Enabled = false;
            // Sets both indexes to the previous message, wrapping from 0 to the last one, so the
            // rebuild shows it at rest; the pause then restarts.
            RealCurrentViewIndex = CurrentViewIndex = GetUpperIndex(RealCurrentViewIndex);
            MakeBufferTextItems();
            Refresh();
            ControlTimer.Enabled = true;
        }

        private int GetUpperIndex(int index)
        {
            if (index == 0)
            {
                return textItems.Count - 1;
            }
            else
            {
                return index -= 1;
            }
        }

        private int GetDownIndex(int index)
        {
            if (index == textItems.Count - 1)
            {
                return 0;
            }
            else
            {
                return index += 1;
            }
        }

        private void downButton_Click(object sender, EventArgs e)
        {
            SlideTimer.Enabled = false;
            ControlTimer.Enabled = false;
            RealCurrentViewIndex = CurrentViewIndex = GetDownIndex(RealCurrentViewIndex);
            MakeBufferTextItems();
            Refresh();
            ControlTimer.Enabled = true;
        }
    }


}
