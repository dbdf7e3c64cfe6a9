/*
 * Shows one BoardImage inside a WinForms user control and lets the user zoom, rotate and pan it.
 * LoadImage replaces the image and fits it to the control, Zoom and RotateCW pass their values to
 * BoardImage and repaint, and ClearImage releases the image. OnPaint draws CurrentImage at the
 * offset and scaled size held by BoardImage, and swaps width and height when the rotation value is
 * odd. The mouse down, move and up handlers share isMoving, oldX and oldY to turn a left-button
 * drag into clamped changes of ShiftX and ShiftY.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Drawing.Drawing2D;

namespace CONTROL.ImageZoom.ImageControls
{
    /// <summary>
    /// ImageZoom에서 이미지가 출력될 도화지역할을 하는 사용자 컨트롤
    /// </summary>
    public class ImageBoard : System.Windows.Forms.UserControl
    {
        /// <summary>
        /// 도화지에 출력할 이미지
        /// </summary>
        public BoardImage boardImage = null;

        /// <summary>
        /// Set on a left press and cleared on release. While it is set, MouseMove pans the image
        /// and OnPaint stops centring a rotated image.
        /// </summary>
        private bool isMoving = false; // 좌측마우스 떨군상태인지 판단
        private bool isDraging = false; // 좌측 버튼 누르고 이동하는 상태인지 판단

        // 좌측 마우스 버튼을 누르고 움직인 offset 구하기 위해
        private int oldX = 0;
        private int oldY = 0;
        /// <summary>
        /// Holds the last value passed to RotateCW. OnPaint and MouseMove treat an odd value as a
        /// quarter turn that swaps the drawn width and height.
        /// </summary>
        public  int rotation = 0;
        public string filepath = "";
        #region Constructors

        public ImageBoard()
        {
            // This call is required by the Windows.Forms Form Designer.
            InitializeComponent();
        }

        #region Methods
        /// <summary>
        /// 이미지 로드(파일명 또는 이미지에 있는 경로)
        /// </summary>
        /// <param name="imageFilePath">이미지 파일 경로</param>
        public void LoadImage(string imageFilePath)
        {
            // If the BoardImage constructor throws, the old image has already been disposed, so
            // boardImage stays null and the exception goes to the caller.
            try
            {
                if (boardImage != null)
                {
                    boardImage.Dispose();
                    boardImage = null;
                }

                boardImage = new BoardImage(imageFilePath);
                // Runs the resize handler directly so a new image is fitted to the current client
                // area without waiting for a real resize. The handler ignores both arguments.
                ImageBoard_Resize(null, null);
            }
            catch (Exception error)
            {
                throw error;
            }

        }

        /// <summary>
        /// 이미지 확대 축소
        /// </summary>
        /// <param name="ratio">확대 축소 비율</param>
        public void Zoom(double ratio)
        {
            if (boardImage != null)
            {
                // The ratio comes in as a percentage, so 150 becomes 1.5 relative to the
                // fit-to-screen size.
                boardImage.ZoomByFitToScreenRatio(ratio / 100);
                                               
                this.Invalidate();
            }
        }

        /// <summary>
        /// 이미지 시계방향으로 회전
        /// </summary>
        /// <param name="ratio">회전 비율</param>
        public void RotateCW(int ratio, string imgPath)
        {
            if (boardImage != null)
            {
                this.rotation = ratio;
                boardImage.RotateCW(ratio, imgPath);
                this.Invalidate();
            }
        }

        /// <summary>
        /// 이미지 삭제
        /// </summary>
        /// <remarks>
        /// 뷰어에서 문서를 닫을 때 사용
        /// </remarks>
        public void ClearImage()
        {
            if (boardImage != null)
            {
                boardImage.Dispose();
                boardImage = null;
                this.Invalidate();
            }
        }

        /// <summary>
        /// 컨트롤 크기 변화에 따른 보드이미지의 적절한 크기 맞추기
        /// </summary>
        private void ImageBoard_Resize(object sender, EventArgs e)
        {
            // Also called from LoadImage. When no image is loaded there is nothing to fit.
            if (boardImage == null)
                return;

            boardImage.ResizeClient(this.ClientRectangle);                              
            boardImage.FitToScreen();
            this.Invalidate();
        }

        #endregion

        #region Overrides

        protected override void OnPaint(PaintEventArgs e)
        {
            if (boardImage == null)
            {
                base.OnPaint(e);
                return;
            }
            
            Graphics g = e.Graphics;
            
            Rectangle boardRect = this.ClientRectangle;
            // The drawn size is the image size times Ratio, truncated to whole pixels. For
            // example, 800x600 at Ratio 0.5 gives 400x300.
            int width = (int)(boardImage.Width * boardImage.Ratio);
            int height = (int)(boardImage.Height * boardImage.Ratio);
           
            int shiftX = boardImage.ShiftX;
            int shiftY = boardImage.ShiftY;

            //회전시 화면 center 처리
            int temp = this.rotation;
            // C# % keeps the sign of the left operand, so negative turns are made positive first;
            // otherwise -1 would give -1 % 4 = -1 and fail both checks.
            if (temp < 0)
                temp *= -1; 

            if (temp % 4 == 1 || temp % 4 == 3)
            {
                height = (int)(boardImage.Width * boardImage.Ratio);
                width = (int)(boardImage.Height * boardImage.Ratio);
               
                if(!isMoving)
                {
                // Centres the swapped size in the client area. For example, a client 344 wide and
                // a drawn width of 300 gives shiftX = 22. While dragging, the stored shift is used
                // instead.
                shiftX = ((boardRect.Width - width) / 2);
                shiftY = ((boardRect.Height - height) / 2);
                }
                
                    
            }

            // Bicubic interpolation smooths the image when DrawImage scales it to width by height.
            g.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.HighQualityBicubic;
            g.DrawImage(boardImage.CurrentImage, shiftX, shiftY, width, height);
        }

        private void ImageBoard_MouseDown(object sender, MouseEventArgs e)
        {
            if (boardImage == null)
                return;

            if (e.Button == MouseButtons.Left)
            {
                isMoving = true;
                this.Cursor = Cursors.Hand;

                // The press point is the reference for the first MouseMove offset.
                oldX = e.X;
                oldY = e.Y;
            }
            else
            {
                // A right or middle press cancels any pan in progress.
                isMoving = isDraging = false;
            }
        }

        private void ImageBoard_MouseUp(object sender, MouseEventArgs e)
        {
            
            if (isDraging)
            {
                int shiftX = boardImage.ShiftX;
                int shiftY = boardImage.ShiftY;
              
                            }

            // Restores the cursor that MouseDown changed to a hand, and ends the pan.
            this.Cursor = Cursors.Default;
            isDraging = isMoving = false;
        }

        private void ImageBoard_MouseMove(object sender, MouseEventArgs e)
        {
            if (boardImage == null)
                return;


            int width = (int)(boardImage.Width * boardImage.Ratio);
            int height = (int)(boardImage.Height * boardImage.Ratio);

            // An odd number of quarter turns swaps the drawn width and height, as in OnPaint.
            if (this.rotation % 2 != 0)
            {
                width = (int)(boardImage.Height * boardImage.Ratio);
                height = (int)(boardImage.Width * boardImage.Ratio);
            }

            // Each axis pans only when the image is larger than the client area on that axis. The
            // shift stays between (client size - image size) and 0, so no gap opens at either
            // edge.
            if (isMoving)
            {
                // 가로 방향
                if (this.ClientRectangle.Width < width)
                {
                    if (e.X - oldX > 0)
                    {
                        // Dragging right can move the left edge no further than the client's left
                        // side. For example, with client width 300 and image width 500, ShiftX
                        // -100 plus a 50-pixel move gives -50, capped at 0.
                        boardImage.ShiftX = Math.Min(boardImage.ShiftX + (e.X - oldX), 0);
                        oldX = Math.Min(e.X, width);
                    }
                    else
                    {
                        // Dragging left can move the right edge no further than the client's right
                        // side. In the same example the lower bound is 300 - 500 = -200.
                        boardImage.ShiftX = Math.Max(boardImage.ShiftX + (e.X - oldX), this.ClientRectangle.Width - width);
                        oldX = Math.Max(e.X, this.ClientRectangle.Width - width);
                    }
                }

                // 세로 방향
                if (this.ClientRectangle.Height < height)
                {
                    if (e.Y - oldY > 0)
                    {
                        // Same clamp as the horizontal case, using height and ShiftY.
                        boardImage.ShiftY = Math.Min(boardImage.ShiftY + (e.Y - oldY), 0);
                        oldY = Math.Min(e.Y, height);
                    }
                    else
                    {
                        boardImage.ShiftY = Math.Max(boardImage.ShiftY + (e.Y - oldY), this.ClientRectangle.Height - height);
                        oldY = Math.Max(e.Y, this.ClientRectangle.Height - height);
                    }
                }

                // The repaint draws the image at the updated ShiftX and ShiftY.
                this.Invalidate();
            }
        }

        #endregion

        #region Variables

        /// <summary>
        /// Designer container, released in Dispose when disposing is true.
        /// </summary>
        private IContainer components = null;

        #endregion

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// 설계자 지원에 필요한 메서드입니다. 
        /// 이 메서드의 내용을 코드 편집기로 수정하지 마십시오.
        /// </summary>
        private void InitializeComponent()
        {
            // 
            // ImageBoard
            // 
            this.SuspendLayout();
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.ControlLight;
            this.DoubleBuffered = true;
            this.Name = "ImageBoard";
            this.Size = new System.Drawing.Size(344, 431);
            this.MouseMove += new System.Windows.Forms.MouseEventHandler(this.ImageBoard_MouseMove);
            this.MouseDown += new System.Windows.Forms.MouseEventHandler(this.ImageBoard_MouseDown);
            this.Resize += new System.EventHandler(this.ImageBoard_Resize);
            this.MouseUp += new System.Windows.Forms.MouseEventHandler(this.ImageBoard_MouseUp);
            this.ResumeLayout(false);
        }
        #endregion
    }
}
