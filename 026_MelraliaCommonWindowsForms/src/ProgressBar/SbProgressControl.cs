/*
 * Draws a horizontal percentage bar made of end-cap images with a tiled background between them, a
 * tiled fill whose width is proportional to the current percentage, and the value as centred white
 * text. Setting Percentage clamps the value and repaints at once. OnPaint rebuilds each tiled
 * strip through CreateImage on every paint. As a result, resizing the control changes the strip
 * widths, and the only stored state is the percentage.
 */
using System;
using System.Windows.Forms;
using System.Drawing;

namespace Melralia.Common.Windows.Forms.ProgressBar
{
    /// <summary>
    /// % 표시 스플레시 컨트롤 클래스입니다.
    /// </summary>
    public class SbProgressControl : Control
    {
        #region << 멤버필드 >>
        private int percentage;
        #endregion

        #region << [I] 생성자 >>

        /// <summary>
        /// % 표시 스플레시 컨트롤의 생성자입니다.
        /// </summary>
        public SbProgressControl()
        {
            // Double buffering, together with painting only in WM_PAINT, keeps the several
            // DrawImage calls per paint from flickering.
            SetStyle( ControlStyles.OptimizedDoubleBuffer, true );
            SetStyle( ControlStyles.AllPaintingInWmPaint, true );
            // ResizeRedraw repaints on every resize, which is needed because the tiled strips are
            // sized from the current client width.
            SetStyle( ControlStyles.ResizeRedraw, true );
            SetStyle( ControlStyles.UserPaint, true );
        }
        #endregion

        #region << [P] Percentage >>

        /// <summary>
        /// 백분율을 나타내는 정수 값을 나타냅니다.
        /// </summary>
        public int Percentage
        {
            get
            {
                return this.percentage;
            }
            set
            {
                // Values are clamped to 0..100, so 150 is stored as 100 and -5 as 0, and OnPaint
                // relies on this range for the fill width.
                if ( value > 100 )
                    value = 100;
                if ( value < 0 )
                    value = 0;

                this.percentage = value;
                // Refresh invalidates the control and repaints it synchronously, so the new value
                // is shown before the setter returns.
                Refresh();
            }
        }
        #endregion

        #region << [O] OnPaint >>
        /// <summary>
        /// OnPaint 메소드를 재정의하는 메소드 입니다.
        /// </summary>
        /// <param name="e"></param>
        protected override void OnPaint( PaintEventArgs e )
        {
            // 진행바 왼쪽 끝 이미지
            Image progressBg_left = Properties.Resources.progress_bg_left;
            // 진행바 오른쪽 끝 이미지
            Image progressBg_right = Properties.Resources.progress_bg_right;
            // 진행중인 바의 이미지(크기별)
            Image progressBg_pattern = this.CreateImage( Properties.Resources.progress_bg_pattern, this.ClientRectangle.Width - ( progressBg_left.Width + progressBg_right.Width ), progressBg_left.Height );

            // The background strip fills the width left between the two end caps; when the control
            // is narrower than both caps together, CreateImage returns null and the strip is
            // skipped.
            e.Graphics.DrawImage( progressBg_left, 0, 0, progressBg_left.Width, progressBg_left.Height );
            if ( progressBg_pattern != null )
                e.Graphics.DrawImage( progressBg_pattern, progressBg_left.Width, 0, progressBg_pattern.Width, progressBg_pattern.Height );
            e.Graphics.DrawImage( progressBg_right, this.ClientRectangle.Width - progressBg_left.Width, 0, progressBg_right.Width, progressBg_right.Height );
            
            // One percent equals a hundredth of the client width; for a 200-pixel control at 37
            // percent, per is 2.0, per_temp is 74.0 and per_con is 74.
            Double per = Convert.ToDouble( ( ( this.ClientRectangle.Width / 100d ) ) ),
                   per_temp = per * this.percentage;
            Int32 per_con = ( Int32 ) per_temp;
            // A fill that truncates to zero pixels is not drawn, for example at 0 percent, or at 1
            // percent on a 50-pixel control, where 0.5 truncates to 0.
            if ( per_con != 0 )
            {
                Image progressBar = null;
                if ( this.percentage != 100 )
                {
                    progressBar = this.CreateImage( Properties.Resources.progress_bar_pattern, ( Int32 ) per_temp, Properties.Resources.progress_bar_pattern.Height );
                }
                else
                {
                    // At 100 percent the fill is the client width minus 2, so that, drawn from x =
                    // 1, it leaves one pixel free at each side.
                    progressBar = this.CreateImage( Properties.Resources.progress_bar_pattern, this.ClientRectangle.Width - 2, Properties.Resources.progress_bar_pattern.Height );
                }
                if ( progressBar != null )
                {
                    // This method creates and owns the bitmap, so it is disposed right after
                    // drawing.
                    e.Graphics.DrawImage( progressBar, 1, 1, progressBar.Width, progressBar.Height + 1 );
                    progressBar.Dispose();
                }
            }
            StringFormat strFormat = new StringFormat();
            strFormat.Alignment = StringAlignment.Center;
            strFormat.LineAlignment = StringAlignment.Center;
            SolidBrush brush = new SolidBrush( Color.White );
            // The text is centred both ways across the whole client rectangle, on top of the bar,
            // in the control's Font.
            e.Graphics.DrawString( this.percentage.ToString() + "%", this.Font, brush, ClientRectangle, strFormat );
            
            brush.Dispose();
            
            strFormat.Dispose();
            progressBg_left.Dispose();
            progressBg_right.Dispose();
            
            if ( progressBg_pattern != null )
                progressBg_pattern.Dispose();
            base.OnPaint( e );
        }
        #endregion

        #region << [M] CreateImage >>
        /// <summary>
        /// 지정한 크기의 이미지를 생성하는 메소드 입니다.
        /// </summary>
        /// <param name="image">원본 이미지 입니다. </param>
        /// <param name="width">생성될 이미지의 넓이 입니다.</param>
        /// <param name="height">생성될 이미지의 높이 입니다.</param>
        /// <returns></returns>
        private Image CreateImage( Image image, Int32 width, Int32 height )
        {
            // Zero or negative sizes yield null instead of a bitmap, and callers check for null
            // before drawing and disposing.
            if ( width <= 0 || height <= 0 )
                return null;

            Bitmap bmp = new Bitmap( width, height );
            Graphics g = Graphics.FromImage( bmp );
            Image img = ( Image ) image.Clone();
            
            // When the source is exactly as wide as the target, copies are stacked downward;
            // otherwise they are laid side by side, each stretched to the full target height.
            if( img.Width == width )
            {
                for ( Int32 top_count = 0; top_count < height; top_count++ )
                {
                    g.DrawImage( img, 0, top_count, image.Width, image.Height );
                    // Together with the loop's own increment, this advances by one tile height per
                    // pass.
                    top_count = top_count + img.Height - 1;
                }
            }
            else
            {
                for ( Int32 left_count = 0; left_count < width; left_count++ )
                {
                    g.DrawImage( img, left_count, 0, image.Width, height );
                    // Adding Width - 1 plus the loop's ++ steps by one tile; with a 4-pixel tile
                    // and a width of 10, copies land at x = 0, 4 and 8, and the bitmap edge clips
                    // the last one.
                    left_count = left_count + img.Width - 1;
                }
            }
            img.Dispose();
            g.Dispose();

            // The caller owns the returned bitmap and must dispose it, while the clone and the
            // Graphics have already been released.
            return bmp;
        }
        #endregion
    }
}
