using System.Windows.Forms;
using Xunit;

namespace I0RLinkSoft.Tests
{
    public class HelpTests
    {
        [Fact]
        public void VersionWindowShowsTheNameAndVersion()
        {
            MainForm form = TestUtil.ShowMainForm();
            string shown = null;

            var captions = TestUtil.Modal(() => TestUtil.Click(form, "バージョンVToolStripMenuItem"), window =>
            {
                shown = window.Controls["labelName"].Text + " " + window.Controls["labelVersion"].Text;
                ((Button)window.Controls["buttonOk"]).PerformClick();
            });

            Assert.Equal(new[] { "バージョン情報" }, captions);
            Assert.Equal("I0R Link バージョン 2.07", shown);
            TestUtil.Close(form);
        }
    }
}
