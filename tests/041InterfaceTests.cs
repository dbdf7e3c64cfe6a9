using System.IO;
using System.Windows.Forms;
using System.Xml.Serialization;
using Examples;
using Melralia.Fuzzy.Windows.Interface;
using Xunit;

namespace Tests
{
    public class FuzzyInterfaceTests
    {
        [Fact]
        public void GridLayoutSurvivesXmlAndMissingColumnsAreAdded()
        {
            Example041.Layout layout = new Example041.Layout();
            layout.Grid.GetColItem("A").Width = 77;
            layout.Grid.GetColItem("B").Visible = false;
            XmlSerializer serializer = new XmlSerializer(typeof(Example041.Layout));
            StringWriter text = new StringWriter();
            serializer.Serialize(text, layout);
            Example041.Layout read = (Example041.Layout)serializer.Deserialize(new StringReader(text.ToString()));
            Assert.Equal(77, read.Grid.GetColItem("A").Width);
            Assert.False(read.Grid.GetColItem("B").Visible);
            Assert.False(read.Grid.IsContainColItem("C"));
            Assert.Equal(20, read.Grid.GetColItem("C").Width);
            Assert.True(read.Grid.IsContainColItem("C"));
        }

        [Fact]
        public void CodeHelpIsLoadedForTheNearestBusinessScreensWorkspace()
        {
            using (Example041.BusinessScreen screen = new Example041.BusinessScreen { WorkspaceContext = new Example041.HostWorkspace("2002") })
            {
                Panel panel = new Panel();
                TextBox box = new TextBox();
                panel.Controls.Add(box);
                screen.Controls.Add(panel);
                DzCodeHelpEventArgs e = new DzCodeHelpEventArgs("CH", typeof(Example041.AccountCodeHelp).FullName, "Examples.dll", box);
                Assert.Same(screen.WorkspaceContext, ((Example041.AccountCodeHelp)e.CodeHelp).WorkspaceContext);
                Assert.Null(new DzCodeHelpEventArgs("CH", "x", "y", new TextBox()).CodeHelp);
                Assert.Null(new DzCodeHelpEventArgs("CUSTOM", typeof(Example041.AccountCodeHelp).FullName, "Examples.dll", box).CodeHelp);
            }
        }
    }
}
