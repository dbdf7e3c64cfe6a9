using System.Drawing;
using DSMUpdate.Component;
using Xunit;

namespace Tests
{
    public class ProgressBarTests
    {
        [Fact]
        public void BarIsDrawnUpToItsValue()
        {
            using (ProgressBar bar = new ProgressBar { Width = 200, Height = 20, DropShadow = false, Value = 50 })
            using (Bitmap bitmap = new Bitmap(200, 20))
            {
                bar.DrawToBitmap(bitmap, new Rectangle(0, 0, 200, 20));
                Color filled = bitmap.GetPixel(50, 10), empty = bitmap.GetPixel(150, 10);
                Assert.True(filled.B > filled.R, filled.ToString());
                Assert.NotEqual(filled.ToArgb(), empty.ToArgb());
            }
        }

        [Fact]
        public void LowBarIsDrawnToo()
        {
            using (ProgressBar bar = new ProgressBar { Width = 200, Height = 8, DropShadow = false, Value = 50 })
            using (Bitmap bitmap = new Bitmap(200, 8))
            {
                bar.DrawToBitmap(bitmap, new Rectangle(0, 0, 200, 8));
                Color filled = bitmap.GetPixel(50, 3);
                Assert.True(filled.B > filled.R, filled.ToString());
            }
        }

        [Fact]
        public void RangeStaysConsistentAndValueIsClamped()
        {
            using (ProgressBar bar = new ProgressBar())
            {
                bar.Maximum = 100;
                bar.Value = 150;
                Assert.Equal(100, bar.Value);
                bar.Minimum = 120;
                Assert.Equal(120, bar.Maximum);
                Assert.Equal(120, bar.Value);
                bar.Maximum = 10;
                Assert.Equal(10, bar.Minimum);
                Assert.Equal(10, bar.Value);
            }
        }
    }
}
