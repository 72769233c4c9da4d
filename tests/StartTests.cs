/*
 * Covers two paths that need no dialog setup from ShowMainForm. The first starts in an empty
 * folder and reads the settings file that the constructor alone writes. It then expects a single
 * model prompt on the first Show, and no prompt on a second start after a port is saved. The
 * second writes a Shift_JIS log, opens it through the file dialog, and checks the text box lines
 * and each chart series.
 */
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;
using Xunit;

namespace I0RLinkSoft.Tests
{
    public class StartTests
    {
        [Fact]
        public void FirstStartCreatesTheSettingsAndAsksForTheModelOnce()
        {
            string folder = TestUtil.UseEmptyFolder();
            MainForm form = new MainForm();
            // The file already exists here, before Show, so the constructor wrote the defaults.
            string settings = File.ReadAllText(Path.Combine(folder, "I0RLink.config"));
            Assert.Contains("<IorType>1</IorType>", settings);
            Assert.Contains("<IntervalValue>1</IntervalValue>", settings);
            Assert.Contains("<BIsNotFirstStart>false</BIsNotFirstStart>", settings);
            Assert.DoesNotContain("<ComName>", settings);

            // The first Show opens exactly one window, and the default model in the file gives the
            // title.
            Assert.Equal(new[] { "機種の確認" }, TestUtil.Modal(form.Show, TestUtil.Press(DialogResult.OK)));
            Assert.Equal("I0R通信ソフトウェア（I0R-500用）", form.Text);
            // After the first start, picking a model opens no window, so the prompt comes only
            // once.
            Assert.Empty(TestUtil.Modal(() => TestUtil.Click(form, "I0R100ToolStripMenuItem")));
            TestUtil.Close(form);

            SettingData.Instance.ComName = "COM3";
            SettingData.SaveToXmlFile();
            // Clearing the instance makes the new form load the saved file, port included.
            SettingData.Instance = null;
            form = new MainForm();
            // The second start shows no modal window at all.
            Assert.Empty(TestUtil.Modal(form.Show));
            Assert.Equal("COM3", TestUtil.Text(form, "labelPort"));
            Assert.True(TestUtil.Get<ToolStripButton>(form, "toolStripButtonStart").Enabled);
            TestUtil.Close(form);
        }

        [Fact]
        public void OpenReadsALogIntoTheTextAndTheGraph()
        {
            MainForm form = TestUtil.ShowMainForm();
            string log = Path.GetFullPath("log.csv");
            File.WriteAllLines(log, new[]
            {
                "2026/12/11 (金) 10:00:00.1,1P,LPF:ON,12.34,mA,5.67,mA,101.5,V",
                "2026/12/11 (金) 10:00:00.6,3P,LPF:OFF,1.5,A,999.99,mA,230.0,V",
                "2026/12/11 (金) 10:00:01.1,mA･A,LPF:OFF,25.0,mA,0.0,mA,100.0,V",
            }, System.Text.Encoding.GetEncoding("Shift_JIS"));

            // ChooseFile types the full path into the dialog whose caption is Open.
            Assert.Equal(new[] { "Open" }, TestUtil.Modal(() => TestUtil.Click(form, "openToolStripMenuItem"), TestUtil.ChooseFile(log)));

            Assert.Equal(3, TestUtil.Get<RichTextBox>(form, "richTextBox").Lines.Count(line => line.Length > 0));
            Chart chart = TestUtil.Get<Chart>(form, "chart");
            // The 1.5 A row is plotted as 1500, while mA rows stay as written, so Io values end up
            // in one unit.
            Assert.Equal(new[] { 12.34, 1500, 25.0 }, chart.Series["Io (mA/A)"].Points.Select(point => point.YValues[0]));
            Assert.Equal(new[] { 5.67, 999.99, 0 }, chart.Series["Ior (mA)"].Points.Select(point => point.YValues[0]));
            Assert.Equal(new[] { 101.5, 230.0, 100.0 }, chart.Series["ACV (V)"].Points.Select(point => point.YValues[0]));
            TestUtil.Close(form);
        }
    }
}
