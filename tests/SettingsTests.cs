/*
 * Each test opens a MainForm through TestUtil.ShowMainForm, works a menu item and any modal dialog
 * it opens through TestUtil.Modal, and then checks both the form's labels and the settings as
 * Saved reads them back from the file. A refused value follows one pattern: Fill clicks OK with
 * the bad value, a second window opens and is answered with OK, the first dialog comes back and is
 * cancelled. The returned captions prove that order, and a later Saved call proves nothing was
 * written. Tests share the static SettingData.Instance, so Saved also replaces the object that
 * later lines read.
 */
using System.Windows.Forms;
using Xunit;

namespace I0RLinkSoft.Tests
{
    public class SettingsTests
    {
        // The settings as the next start reads them from the file.
        static SettingData Saved()
        {
            // Clearing the shared instance first means the returned object is the one
            // LoadFromXmlFile sets from the file, not edits still held in memory.
            SettingData.Instance = null;
            SettingData.LoadFromXmlFile();
            return SettingData.Instance;
        }

        [Fact]
        public void ChosenPortIsSavedShownAndEnablesStart()
        {
            MainForm form = TestUtil.ShowMainForm();
            // ShowMainForm saves no port, so Start begins disabled.
            Assert.False(TestUtil.Get<ToolStripButton>(form, "toolStripButtonStart").Enabled);

            // Fill types COM4 into the combo box and then clicks OK.
            TestUtil.Modal(() => TestUtil.Click(form, "ポート選択ToolStripMenuItem"), TestUtil.Fill("buttonOk", "comboBoxPort", "COM4"));

            Assert.Equal("COM4", TestUtil.Text(form, "labelPort"));
            Assert.True(TestUtil.Get<ToolStripButton>(form, "toolStripButtonStart").Enabled);
            Assert.True(TestUtil.Get<ToolStripMenuItem>(form, "接続ToolStripMenuItem").Enabled);
            Assert.Equal("COM4", Saved().ComName);

            // A blank port is refused: the OK answers the window in between, and the dialog
            // reappears and is cancelled.
            var captions = TestUtil.Modal(() => TestUtil.Click(form, "ポート選択ToolStripMenuItem"),
                TestUtil.Fill("buttonOk", "comboBoxPort", ""), TestUtil.Press(DialogResult.OK), TestUtil.Fill("buttonCancel"));
            Assert.Equal(new[] { "ポート選択", "入力エラー", "ポート選択" }, captions);
            // Neither the refusal nor the cancel overwrote the saved port.
            Assert.Equal("COM4", Saved().ComName);
            TestUtil.Close(form);
        }

        [Fact]
        public void IntervalIsSavedAndShownAndABadValueIsRefused()
        {
            MainForm form = TestUtil.ShowMainForm();

            TestUtil.Modal(() => TestUtil.Click(form, "取込み間隔ToolStripMenuItem"),
                TestUtil.Fill("buttonOk", "radioButtonSecond", "true", "textBoxValue", "5"));
            Assert.Equal("5秒", TestUtil.Text(form, "labelInterval"));
            Assert.Equal(TimeSelect.SECOND, Saved().IntervalIndex);
            // Saved replaced the shared instance, so this reads the reloaded file too.
            Assert.Equal(5, SettingData.Instance.IntervalValue);

            // With minutes chosen, both 0 and 60 are refused, while 5 seconds was accepted above.
            foreach (string value in new[] { "0", "60" })
            {
                var captions = TestUtil.Modal(() => TestUtil.Click(form, "取込み間隔ToolStripMenuItem"),
                    TestUtil.Fill("buttonOk", "radioButtonMinute", "true", "textBoxValue", value), TestUtil.Press(DialogResult.OK), TestUtil.Fill("buttonCancel"));
                Assert.Equal(new[] { "取込間隔", "入力エラー", "取込間隔" }, captions);
            }
            Assert.Equal("5秒", TestUtil.Text(form, "labelInterval"));
            Assert.Equal(TimeSelect.SECOND, Saved().IntervalIndex);
            Assert.Equal(5, SettingData.Instance.IntervalValue);

            // The fast option needs no value in the text box.
            TestUtil.Modal(() => TestUtil.Click(form, "取込み間隔ToolStripMenuItem"), TestUtil.Fill("buttonOk", "radioButtonFast", "true"));
            Assert.Equal("最速", TestUtil.Text(form, "labelInterval"));
            Assert.Equal(TimeSelect.FAST, Saved().IntervalIndex);
            TestUtil.Close(form);
        }

        [Fact]
        public void TriggersAreSavedAndShownAndOutOfRangeIsRefused()
        {
            MainForm form = TestUtil.ShowMainForm();

            TestUtil.Modal(() => TestUtil.Click(form, "イベント記録ToolStripMenuItem"), TestUtil.Fill("buttonOk",
                "checkBoxIo", "true", "textBoxIo", "10", "checkBoxIor", "true", "textBoxIor", "20.5", "checkBoxAmA", "true", "textBoxAmA", "30"));
            Assert.Equal("10 mA", TestUtil.Text(form, "labelIoLimit"));
            Assert.Equal("20.5 mA", TestUtil.Text(form, "labelIorLimit"));
            Assert.Equal("30 A", TestUtil.Text(form, "labelAmAValue"));
            SettingData saved = Saved();
            Assert.True(saved.IoLimitValid && saved.IorLimitValid && saved.AmALimitValid);
            // The mixed literals infer a double array, so 10 compares as 10.0.
            Assert.Equal(new[] { 10, 20.5, 30 }, new[] { saved.IoLimit, saved.IorLimit, saved.AmALimit });

            // Each round changes one text box to a value just outside its range, from above or
            // from below, and expects the same refusal.
            foreach (string[] values in new[] { new[] { "textBoxIor", "1155.1" }, new[] { "textBoxAmA", "500.1" }, new[] { "textBoxIo", "-1" } })
            {
                var captions = TestUtil.Modal(() => TestUtil.Click(form, "イベント記録ToolStripMenuItem"),
                    TestUtil.Fill("buttonOk", values), TestUtil.Press(DialogResult.OK), TestUtil.Fill("buttonCancel"));
                Assert.Equal(new[] { "イベント記録", "入力エラー", "イベント記録" }, captions);
            }
            Assert.Equal(new[] { 10, 20.5, 30 }, new[] { Saved().IoLimit, SettingData.Instance.IorLimit, SettingData.Instance.AmALimit });

            // Changing the unit and then cancelling neither sets the mA flag nor changes the
            // label.
            TestUtil.Modal(() => TestUtil.Click(form, "イベント記録ToolStripMenuItem"), TestUtil.Fill("buttonCancel", "comboBoxAmA", "mA"));
            Assert.False(SettingData.Instance.bIsmAUnit);
            Assert.Equal("30 A", TestUtil.Text(form, "labelAmAValue"));
            TestUtil.Close(form);
        }

        [Fact]
        public void ModelIsSavedAndTheTitleFollows()
        {
            MainForm form = TestUtil.ShowMainForm();

            // The model items open no dialog. The title and the extra label text follow the
            // choice, and that label is empty for I0R100.
            TestUtil.Click(form, "I0R100ToolStripMenuItem");
            Assert.Equal("I0R通信ソフトウェア（I0R-100用）", form.Text);
            Assert.Equal(TYPE.I0R100, Saved().IorType);
            Assert.Empty(TestUtil.Text(form, "labelAmAText"));

            TestUtil.Click(form, "I0R500ToolStripMenuItem");
            Assert.Equal("I0R通信ソフトウェア（I0R-500用）", form.Text);
            Assert.Equal(TYPE.I0R500, Saved().IorType);
            Assert.Equal("mA･Aトリガ値：", TestUtil.Text(form, "labelAmAText"));
            TestUtil.Close(form);
        }

        [Fact]
        public void DisplayCountIsSavedAndChecked()
        {
            MainForm form = TestUtil.ShowMainForm();

            // Each count item saves its own maximum, 1000 or 10000, and moves the check mark away
            // from the item checked before.
            TestUtil.Click(form, "cnt1stToolStripMenuItem");
            Assert.Equal(1000, Saved().maxDataCount);
            Assert.True(TestUtil.Get<ToolStripMenuItem>(form, "cnt1stToolStripMenuItem").Checked);
            Assert.False(TestUtil.Get<ToolStripMenuItem>(form, "cnt2ndToolStripMenuItem").Checked);

            TestUtil.Click(form, "cnt3rdToolStripMenuItem");
            Assert.Equal(10000, Saved().maxDataCount);
            Assert.True(TestUtil.Get<ToolStripMenuItem>(form, "cnt3rdToolStripMenuItem").Checked);
            Assert.False(TestUtil.Get<ToolStripMenuItem>(form, "cnt1stToolStripMenuItem").Checked);
            TestUtil.Close(form);
        }
    }
}
