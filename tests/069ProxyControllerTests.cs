using System;
using System.Windows.Forms;
using Presentation.Interface;
using Xunit;

namespace Tests
{
    public class ProxyControllerTests
    {
        [Fact]
        public void RequestIsWrittenIntoTheSignedInMessengersTitle()
        {
            IProxyController proxy = ProxyController.CreateProxyController();
            using (Form messenger = new Form { Text = "Neo-iPlus Messenger" })
            {
                messenger.Show();
                Assert.True(proxy.IsExecutedMessenger);
                Assert.False(proxy.IsLoginedMessenger);
                Assert.Throws<NullReferenceException>(() => proxy.ShowSendMessageDialog(new[] { "a" }));
                messenger.Text = "Neo-iPlus Messenger (Online)";
                proxy.ShowSendMessageDialogEx(new[] { "a.pdf", "b.tif" }, "2", "x|y");
                Assert.Equal("Neo-iPlus Messenger (Online)|2|x&124;y|a.pdf|b.tif", messenger.Text);
            }
            Assert.False(proxy.IsExecutedMessenger);
        }
    }
}
