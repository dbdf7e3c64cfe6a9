using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using CONTROL.ImageZoom.ImageControls;
using Examples;
using Xunit;

namespace Tests
{
    [Collection("WinForms")]
    public class ImageZoomTests
    {
        [Fact]
        public void BothSidesZoomTogetherAndEachSidePagesOnItsOwn()
        {
            using (Form form = new Form { ClientSize = new Size(900, 500) })
            {
                ImageControl control = new ImageControl { Dock = DockStyle.Fill };
                form.Controls.Add(control);
                form.Show();
                control.SetLeftImage(new List<string> { Example002.MakeImage("t-left-1", 800, 1100, Color.White), Example002.MakeImage("t-left-2", 400, 300, Color.White) });
                control.SetRightImage(new List<string> { Example002.MakeImage("t-right-1", 800, 1100, Color.White) });
                ImageBoard left = Example002.Find<ImageBoard>(control, "imageBoardL"), right = Example002.Find<ImageBoard>(control, "imageBoardR");
                double fitted = left.boardImage.Ratio;

                Example002.Press(Example002.Find<Control>(control, "btZoom200"), "OnClick", EventArgs.Empty);
                Assert.Equal(2 * fitted, left.boardImage.Ratio, 6);
                Assert.Equal(left.boardImage.Ratio, right.boardImage.Ratio, 6);
                Assert.True(left.boardImage.ShiftX < 0);

                Control next = Example002.Find<Control>(control, "btNextPageLeft");
                Example002.Press(next, "OnClick", EventArgs.Empty);
                Assert.Equal("t-left-2.png", left.boardImage.FileName);
                Assert.Equal("2/2", Example002.Find<Label>(control, "labelPageLeft").Text);
                Assert.False(next.Enabled);
                Assert.Equal("t-right-1.png", right.boardImage.FileName);
            }
        }
    }
}
