using System.Windows.Forms;
using Xunit;

namespace PanelComponentMatcher.Tests
{
    public class StartTests
    {
        [Fact]
        public void MainWindowShowsJapaneseMenus()
        {
            using (var form = new Form1())
            {
                var menu = (MenuStrip)form.Controls.Find("menuStrip", true)[0];
                Assert.Equal(new[] { "ツール", "ヘルプ", "言語(&L)" }, new[] { menu.Items[0].Text, menu.Items[1].Text, menu.Items[2].Text });
            }
        }
    }
}
