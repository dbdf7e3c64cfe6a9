using System.Drawing;
using Examples;
using Melralia.Skins.XtraForm;
using Melralia.Utils.Drawing;
using Xunit;

namespace Tests
{
    public class SkinTests
    {
        [Fact]
        public void CaptionButtonTakesTheSmallElementInToolWindowsAndTheSkinsMinimumSize()
        {
            FormCaptionButton close = new FormCaptionButton(FormCaptionButtonKind.Close, FormCaptionButtonAction.Close) { State = ObjectState.Pressed };
            Assert.Equal(new Size(18, 14), new FormCaptionButtonSkinPainter(Example023.SkinnedWindow("T1", false)).CalcObjectMinBounds(close).Size);
            Assert.Equal(new Size(12, 10), new FormCaptionButtonSkinPainter(Example023.SkinnedWindow("T2", true)).CalcObjectMinBounds(close).Size);

            close.Inactive = true;
            var info = new FormCaptionButtonSkinPainter(Example023.SkinnedWindow("T3", false)).GetInfo(close);
            Assert.Equal(4, info.ImageIndex);
            Assert.Equal(ObjectState.Normal, info.State);
        }
    }
}
