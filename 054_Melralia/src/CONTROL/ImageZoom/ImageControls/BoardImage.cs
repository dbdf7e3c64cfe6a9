/*
 * Loads an image file into a bitmap and keeps the state needed to draw it scaled and offset inside
 * a client rectangle. The constructor and RotateCW read the file into a new bitmap and clone it
 * into CurrentImage. ResizeClient stores the target rectangle and centers the image at its natural
 * size. FitToScreen then computes a scale that fits the whole image, and ZoomByFitToScreenRatio
 * scales relative to that. Width and Height are filled in only by UpdateSize, so ResizeClient or
 * RotateCCW must run before the zoom methods produce useful offsets.
 */
namespace CONTROL.ImageZoom.ImageControls
{
    using System;
    using System.Drawing;
    using System.IO;

    public class BoardImage : IDisposable
    {
        private System.Drawing.Image img;
        private Bitmap origianlImage;
        public int rotatedAngle;

        private double fitToScreenRatio;

        public Bitmap CurrentImage { get; set; }
        public int Width { get; set; }
        public int Height { get; set; }
        public int ShiftX { get; set; }
        public int ShiftY { get; set; }
        public double Ratio { get; set; }

        public Rectangle BoardRect { get; set; }

        public string FileName { get; set; }
        public string FilePath { get; set; }

        public BoardImage( string imageFilePath )
        {
            try
            {
                // The image is copied into a new Bitmap before the stream is disposed, so the
                // bitmap no longer needs the file stream.
                using (FileStream fs = new FileStream(imageFilePath, FileMode.Open, FileAccess.Read, FileShare.Read))
                {
                    using (Image loaded = Image.FromStream(fs))
                    {
                        this.img = new Bitmap(loaded);
                    }
                    fs.Close();
                }
                FileInfo fi = new FileInfo( imageFilePath );
                this.FileName = fi.Name;
                this.FilePath = imageFilePath;
                this.origianlImage = (Bitmap)img;
                // CurrentImage is a clone, so rotating it in RotateCCW leaves origianlImage
                // unchanged.
                this.CurrentImage = (Bitmap)this.origianlImage.Clone();
                this.Ratio = 1;
            }
            catch( Exception ex )
            {
                throw ex;
            }
        }

        public void ResizeClient( Rectangle clientRectangle )
        {
            BoardRect = clientRectangle;
            UpdateSize();
        }

        public void FitToScreen()
        {
            // The smaller axis ratio makes the whole image fit. For a board of 800x600 and an
            // image of 1600x900, ratioX is 0.5 and ratioY is about 0.667, so the fit ratio is 0.5.
            double ratioX = (double)this.BoardRect.Width / this.Width;
            double ratioY = (double)this.BoardRect.Height / this.Height;
            fitToScreenRatio = Math.Min( ratioX, ratioY );
            ZoomByFitToScreenRatio( 1.0 );
        }

        public void ZoomByFitToScreenRatio( double zoomRatio )
        {
            // The argument is relative to the fit ratio: 1.0 means fit to the board and 2.0 means
            // twice that size.
            Zoom( zoomRatio * fitToScreenRatio );
        }

        private void Zoom( double zoomRatio )
        {
            // Shifts by half the change in scaled size so the image's center stays in place. With
            // Width 1000, Ratio 1 and zoomRatio 0.5, ShiftX grows by 250.
            ShiftX += (int)(Width * Ratio - Width * zoomRatio) / 2;
            ShiftY += (int)(Height * Ratio - Height * zoomRatio) / 2;

            // Check shift X
            if( (int)(Width * zoomRatio) < BoardRect.Width )
            {
                // A scaled image narrower than the board is centered. With a board width of 800
                // and a scaled width of 500, ShiftX is 150.
                ShiftX = ( BoardRect.Width - (int)(Width * zoomRatio)) / 2;
            }
            else
            {
                // A wider image is clamped so no gap shows at either edge. With a board width of
                // 800 and a scaled width of 1200, ShiftX stays between -400 and 0.
                if( ShiftX > 0 )
                {
                    ShiftX = 0;
                }
                if( ShiftX + (int)(Width * zoomRatio ) < BoardRect.Width )
                {
                    ShiftX = BoardRect.Width - (int)(Width * zoomRatio);
                }
            }
            
            // Check shift Y
            if( (int)(Height * zoomRatio) < BoardRect.Height )
            {
                // The vertical axis follows the same centering and clamping rules as the
                // horizontal one.
                ShiftY = ( BoardRect.Height - (int)(Height * zoomRatio)) / 2;
            }
            else
            {
                if( ShiftY > 0 )
                {
                    ShiftY = 0;
                }
                if( ShiftY + (int)(Height * zoomRatio ) < BoardRect.Height )
                {
                    ShiftY = BoardRect.Height - (int)(Height * zoomRatio);
                }
            }
            // Ratio is stored last because the next Zoom computes its offset change from the
            // previous value.
            Ratio = zoomRatio;
        }

        // Public methods
        public void RotateCW( int rotation, string imageFilePath )
        {
            // Any exception here is caught and ignored, so fields assigned before a failure keep
            // their new values.
            try
            {
                using (FileStream fs = new FileStream( imageFilePath, FileMode.Open, FileAccess.Read, FileShare.Read))
                {
                    using (Image loaded = Image.FromStream(fs))
                    {
                        this.img = new Bitmap(loaded);
                    }
                    fs.Close();
                }

                FileInfo fi = new FileInfo(imageFilePath);
                this.FileName = fi.Name;
                this.FilePath = imageFilePath;
                this.origianlImage = (Bitmap)this.img;

                // Each call rotates a freshly loaded bitmap, so the result depends only on this
                // argument. Negative values turn the other way: -1 gives a 270 degree clockwise
                // turn, while 5 gives 90 degrees, and multiples of 4 leave the image unrotated.
                if( rotation < 0 )
                {
                    rotation *= -1;
                    if( rotation % 4 == 3 )
                    {
                        origianlImage.RotateFlip(RotateFlipType.Rotate90FlipNone);
                    }
                    else if( rotation % 4 == 2 )
                    {
                        origianlImage.RotateFlip(RotateFlipType.Rotate180FlipNone);
                    }
                    else if( rotation % 4 == 1 )
                    {
                        origianlImage.RotateFlip(RotateFlipType.Rotate270FlipNone);
                    }
                }
                else
                {
                    if (rotation % 4 == 1)
                    {
                        origianlImage.RotateFlip(RotateFlipType.Rotate90FlipNone);
                    }
                    else if (rotation % 4 == 2)
                    {
                        origianlImage.RotateFlip(RotateFlipType.Rotate180FlipNone);
                    }
                    else if (rotation % 4 == 3)
                    {
                        origianlImage.RotateFlip(RotateFlipType.Rotate270FlipNone);
                    }
                }

                this.CurrentImage = (Bitmap)this.origianlImage.Clone();
            }
            catch (Exception)
            {
            }
        }

        public void RotateCCW()
        {
            // Rotate image
            if( CurrentImage != null )
            {
                // The angle steps 0, 270, 180, 90 and back to 0.
                this.rotatedAngle = ( this.rotatedAngle + 270 ) % 360;
                CurrentImage.RotateFlip( RotateFlipType.Rotate270FlipNone );
                // UpdateSize picks up the swapped width and height before FitToScreen rescales the
                // image to the board.
                UpdateSize( );
                FitToScreen( );
            }
        }

        // IDisposable
        public void Dispose( )
        {
            if( origianlImage != null )
            {
                origianlImage.Dispose();
            }
            if( CurrentImage != null )
            {
                CurrentImage.Dispose();
            }
        }

        private void UpdateSize( )
        {
            if( CurrentImage != null )
            {
                // The image is centered at its natural size without resetting Ratio. With a board
                // width of 800 and an image width of 1000, ShiftX becomes -100.
                Rectangle clientSize = BoardRect;
                Width = CurrentImage.Width;
                Height = CurrentImage.Height;
                ShiftX = ( clientSize.Width - Width ) / 2; // BoardRect is updated with client size
                ShiftY = ( clientSize.Height - Height ) / 2;
            }
        }

    }
}
