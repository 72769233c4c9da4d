/*
 * Drives the help menu of a shown MainForm. The version item must open exactly one window, whose
 * two labels are read before its OK button closes it. The contents item must open no window while
 * the document is handed to an opener found on PATH.
 */
using System;
using System.IO;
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

        // The help document is opened from the program's folder; the opener stand-in refuses a missing one.
        [Fact]
        public void ContentsHandsTheHelpDocumentToTheOpener()
        {
            // The stubs folder four levels above the test output folder is put first on PATH, so
            // the xdg-open there is the one started.
            string stubs = Path.GetFullPath(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "../../../../stubs"));
            Environment.SetEnvironmentVariable("PATH", stubs + Path.PathSeparator + Environment.GetEnvironmentVariable("PATH"));
            MainForm form = TestUtil.ShowMainForm();
            string folder = Environment.CurrentDirectory;
            Environment.CurrentDirectory = AppDomain.CurrentDomain.BaseDirectory;

            var captions = TestUtil.Modal(() => TestUtil.Click(form, "目次CToolStripMenuItem"));

            // The working folder is put back before the assert, so a failure still leaves it as it
            // was.
            Environment.CurrentDirectory = folder;
            Assert.Empty(captions);
            TestUtil.Close(form);
        }
    }
}
