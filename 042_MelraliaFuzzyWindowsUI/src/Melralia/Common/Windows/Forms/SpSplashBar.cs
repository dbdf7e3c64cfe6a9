using System;
using System.ComponentModel;

namespace Melralia.Common.Windows.Forms
{
    /// <summary>
    /// 화면이 일하는 동안 보이는 알림 막대: SbSplashBar 그대로(Show, Message, Close).
    /// </summary>
    public class SpSplashBar : SbSplashBar
    {
        public SpSplashBar()
        {
        }

        public SpSplashBar(IContainer container) : base(container)
        {
        }
    }
}
