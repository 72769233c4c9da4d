/*
 * Drives MainForm's measuring end to end. Tests either open the port on a FIFO and write frames
 * into it (Show, Start, Send), or hand frames straight to the form's receive method without a port
 * (Show, Receive). They then read the value labels, the record text, the chart series and the Temp
 * file. Settings go in through the callback given to TestUtil.ShowMainForm, and Dispose closes the
 * writing end and the form after each test.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;
using Xunit;

namespace I0RLinkSoft.Tests
{
    // The meter's frames: status, Io DDD.dd, Ior DDDD.dd, voltage DDD.d (CR LF added when sent).
    public class MeasureTests : IDisposable
    {
        /// <summary>
        /// After the status character the fields read as laid out above: 01234 gives 12.34, 000567
        /// gives 5.67 and 1015 gives 101.5, and 1 + 5 + 6 + 4 makes the 16 characters each frame
        /// here has.
        /// </summary>
        const string OnePhaseLpf = "H012340005671015";      // 1P, LPF on: 12.34 mA, 5.67 mA, 101.5 V
        const string ThreePhaseOver = "b001500999992300";   // 3P, voltage over range: 1.5 mA, 999.99 mA, 230.0 V
        const string IoInA = "$025000000001000";            // Io, A range: 25.0 A, 100.0 V
        const string IorError = "A003000001001000";         // 1P, Ior error: 3.0 mA, 100.0 V

        MainForm form;
        /// <summary>
        /// The writing end of the FIFO; only Start opens it, so it stays null in tests that use
        /// Receive.
        /// </summary>
        FileStream meter;

        /// <summary>
        /// The form is closed only if the test has not already disposed it, as the exit test does.
        /// </summary>
        public void Dispose()
        {
            if (meter != null)
            {
                meter.Dispose();
            }
            if (form != null && !form.IsDisposed)
            {
                TestUtil.Close(form);
            }
        }

        // A shown MainForm whose port is a FIFO in the working folder, as the meter stand-in makes it.
        void Show(Action<SettingData> settings = null)
        {
            form = TestUtil.ShowMainForm(data =>
            {
                // A full path, because the port name is opened as a file and the FIFO is made at
                // that same path.
                data.ComName = Path.GetFullPath("meter");
                settings?.Invoke(data);
            });
            // The FIFO is made after the form is shown, from the name the callback stored, and has
            // to exist before the Start button is clicked.
            Process.Start("mkfifo", SettingData.Instance.ComName).WaitForExit();
        }

        // 開始, then the meter's end of the line.
        void Start(Action<SettingData> settings = null)
        {
            Show(settings);
            TestUtil.Click(form, "toolStripButtonStart");
            // Opening a FIFO write-only waits until a reader has it open, so this comes after the
            // click that opens the port; in the other order the test would hang.
            meter = new FileStream(SettingData.Instance.ComName, FileMode.Open, FileAccess.Write, FileShare.ReadWrite);
        }

        // The meter sends frames in one write; returns when the program has shown the first.
        void Send(params string[] frames)
        {
            Label io = TestUtil.Get<Label>(form, "IoValue");
            // Cleared so that the wait below can only succeed on text set by one of these frames.
            io.Text = "";
            // All frames go out in a single write, each ending in CR LF, so the program has to
            // split one chunk into several frames.
            byte[] bytes = Encoding.ASCII.GetBytes(string.Concat(frames.Select(frame => frame + "\r\n")));
            meter.Write(bytes, 0, bytes.Length);
            meter.Flush();
            // Only the first frame is awaited; callers that send several poll again for the rest.
            Assert.True(TestUtil.Pump(() => io.Text != ""), "frame not shown: " + frames[0]);
        }

        // A frame handed on as the port's handler hands it on, without the port.
        void Receive(string frame)
        {
            TestUtil.Call(form, "AddRecievedData", frame + "\r\n", null);
        }

        string[] Records()
        {
            return TestUtil.Get<RichTextBox>(form, "richTextBox").Lines.Where(line => line.Length > 0).ToArray();
        }

        double[] Points(string series)
        {
            return TestUtil.Get<Chart>(form, "chart").Series[series].Points.Select(point => point.YValues[0]).ToArray();
        }

        bool Enabled(string item)
        {
            return TestUtil.Get<ToolStripItem>(form, item).Enabled;
        }

        static string TempRecords()
        {
            // Returns empty while the file is missing, so polling predicates can run before the
            // writer has made it.
            return File.Exists(@"Temp/TempData1") ? File.ReadAllText(@"Temp/TempData1", Encoding.GetEncoding("Shift_JIS")) : "";
        }

        [Fact]
        public void MeasureShowsRecordsAndGraphsAFrame()
        {
            Start();
            Assert.False(Enabled("toolStripButtonStart"));
            Assert.True(Enabled("toolStripButtonStop"));

            Send(OnePhaseLpf);

            Assert.Equal("12.34 mA", TestUtil.Text(form, "IoValue"));
            Assert.Equal("5.67 mA", TestUtil.Text(form, "IgrValue"));
            Assert.Equal("101.5 V", TestUtil.Text(form, "VoltValue"));
            Assert.Equal("単相(1P)", TestUtil.Text(form, "functionLabel"));
            Assert.Equal("ON", TestUtil.Text(form, "lpfLabel"));
            // Only the end of the record is checked; the fields before the function are left open
            // here.
            Assert.EndsWith(",1P,LPF:ON,12.34,mA,5.67,mA,101.5,V", Assert.Single(Records()));
            Assert.Equal(new[] { 12.34 }, Points("Io (mA/A)"));
            Assert.Equal(new[] { 5.67 }, Points("Ior (mA)"));
            Assert.Equal(new[] { 101.5 }, Points("ACV (V)"));
            Assert.Equal("12.34 mA", TestUtil.Text(form, "labelI0Max"));
            Assert.Equal("5.67 mA", TestUtil.Text(form, "labelI0RMax"));
            Assert.NotEmpty(TestUtil.Text(form, "startTimeLabel"));

            // Two frames in one write: Send returns once the first is shown, so the count is
            // polled until all three records are in.
            Send(ThreePhaseOver, IoInA);
            Assert.True(TestUtil.Pump(() => Records().Length == 3));
            Assert.Contains(",3P,", Records()[1]);
            Assert.Contains(",mA･A,", Records()[2]);
        }

        [Fact]
        public void FrameBitsAreShownAsFunctionRangeOverloadAndError()
        {
            Start();

            Send(ThreePhaseOver);
            Assert.Equal("三相(3P)", TestUtil.Text(form, "functionLabel"));
            Assert.Equal("OFF", TestUtil.Text(form, "lpfLabel"));
            Assert.Equal("999.99 mA OL", TestUtil.Text(form, "IgrValue"));
            Assert.Equal("230.0 V OL", TestUtil.Text(form, "VoltValue"));

            Send(IoInA);
            Assert.Equal("mA･A", TestUtil.Text(form, "functionLabel"));
            Assert.Equal("25.0 A", TestUtil.Text(form, "IoValue"));
            // In the A range the Ior label is left empty, while the record still carries 0.0 mA.
            Assert.Equal("", TestUtil.Text(form, "IgrValue"));
            Assert.EndsWith(",mA･A,LPF:OFF,25.0,A,0.0,mA,100.0,V", Records().Last());
            Assert.Equal(25000, Points("Io (mA/A)").Last());

            Send(IorError);
            Assert.True(TestUtil.Get<Control>(form, "labelIorEr").Visible);
            Assert.Equal("", TestUtil.Text(form, "IgrValue"));

            // This is set on the live settings without reopening the port, and the next frame is
            // already read for the other type, so the same A-range frame shows as Io over range.
            SettingData.Instance.IorType = TYPE.I0R100;
            Send(IoInA);
            Assert.Equal("Io", TestUtil.Text(form, "functionLabel"));
            Assert.Equal("25.0 mA OL", TestUtil.Text(form, "IoValue"));
        }

        [Fact]
        public void IoMaximumComparesAcrossMilliampereAndAmpere()
        {
            Show();

            // The maximum is compared in milliamperes (900, 1500, 950 and 500), so the 1500 from
            // the second frame wins and is shown in that frame's own unit.
            Receive("H900000000001000");    // 900.0 mA
            Receive("$001500000001000");    // 1.5 A = 1500 mA
            Receive("H950000000001000");    // 950.0 mA
            Receive("$000500000001000");    // 0.5 A = 500 mA
            Assert.Equal("1.5 A", TestUtil.Text(form, "labelI0Max"));
        }

        [Fact]
        public void MaxClearEmptiesTheMaxima()
        {
            Show();
            Receive(OnePhaseLpf);

            TestUtil.Get<Button>(form, "buttonMaxClear").PerformClick();
            Assert.Equal("", TestUtil.Text(form, "labelI0Max"));
            Assert.Equal("", TestUtil.Text(form, "labelI0RMaxDate"));

            // After the clear, the next frame sets the maximum afresh, even one whose Ior is in
            // error.
            Receive(IorError);
            Assert.Equal("3.0 mA", TestUtil.Text(form, "labelI0Max"));
        }

        [Fact]
        public void ReadingsBelowAValidTriggerAreNotRecorded()
        {
            Show(data =>
            {
                data.IoLimitValid = true;
                data.IoLimit = 10;
                data.AmALimitValid = true;
                data.AmALimit = 1;          // 1 A
                data.bIsmAUnit = false;
            });

            // Of these four frames only the second and fourth reach their trigger, so two records
            // and two points follow.
            Receive("H005000000001000");    // Io 5 mA < 10 mA
            Receive(OnePhaseLpf);           // Io 12.34 mA
            Receive("$000500000001000");    // mA･A 0.5 A < 1 A
            Receive(IoInA);                 // mA･A 25 A

            Assert.Equal(2, Records().Length);
            Assert.Equal(new[] { 12.34, 25000 }, Points("Io (mA/A)"));
            Assert.Equal("25.0 A", TestUtil.Text(form, "IoValue"));

            // Trigger settings changed on the live settings apply to the next frame: 5.67 mA is
            // below 6 mA, so no record is added.
            SettingData.Instance.IorLimitValid = true;
            SettingData.Instance.IorLimit = 6;
            Receive(OnePhaseLpf);           // Ior 5.67 mA < 6 mA
            Assert.Equal(2, Records().Length);
        }

        [Fact]
        public void IntervalThinsTheRecords()
        {
            Show(data =>
            {
                data.IntervalIndex = TimeSelect.SECOND;
                data.IntervalValue = 1;
            });

            // Both frames fall within one second, so only the first is recorded; after the 1.1 s
            // sleep the third one is.
            Receive(OnePhaseLpf);
            Receive(OnePhaseLpf);
            Assert.Single(Records());
            Thread.Sleep(1100);
            Receive(OnePhaseLpf);
            Assert.Equal(2, Records().Length);
            Assert.DoesNotContain(".", Records()[1].Split(',')[0]);
        }

        [Fact]
        public void DisplayCountBoundsTheTextAndTheGraph()
        {
            Show(data => data.maxDataCount = 1000);

            // Mono's RichTextBox cuts its first lines only once, so the text is bounded once here.
            for (int i = 0; i < 1010; i++)
            {
                Receive(OnePhaseLpf);
            }
            Assert.InRange(TestUtil.Get<RichTextBox>(form, "richTextBox").Lines.Length, 900, 1000);
            // The chart series are trimmed exactly, so 1010 frames leave 1000 points in each.
            Assert.Equal(1000, Points("Io (mA/A)").Length);
            Assert.Equal(1000, Points("Ior (mA)").Length);
            Assert.Equal(1000, Points("ACV (V)").Length);
        }

        [Fact]
        public void SuspendStopsRecordingWhileTheDisplayGoesOn()
        {
            Start();
            Send(OnePhaseLpf);

            // Suspending changes the button caption and keeps showing frames, but adds no record
            // until the button is pressed again.
            TestUtil.Click(form, "toolStripButtonSuspend");
            Assert.Equal("　再開　", TestUtil.Get<ToolStripItem>(form, "toolStripButtonSuspend").Text);
            Send(ThreePhaseOver);
            Assert.Equal("三相(3P)", TestUtil.Text(form, "functionLabel"));
            Assert.Single(Records());

            TestUtil.Click(form, "toolStripButtonSuspend");
            Send(ThreePhaseOver);
            Assert.Equal(2, Records().Length);
        }

        [Fact]
        public void StopClosesThePortAndWritesTheRecords()
        {
            Start();
            Send(OnePhaseLpf);
            Send(ThreePhaseOver);
            // Records handed to the writer and not yet written when the next ones come.
            object fileThread = TestUtil.Get<object>(form, "fileThread");
            fileThread.GetType().GetProperty("RcvData").SetValue(fileThread, "earlier\r\n");

            // This menu item stops measuring: the port closes, Start and Save are enabled again
            // and Stop is disabled.
            TestUtil.Click(form, "終了EToolStripMenuItem");

            Assert.False(TestUtil.Get<SafeSerialPort>(form, "serialPort").IsOpen);
            Assert.True(Enabled("toolStripButtonStart"));
            Assert.True(Enabled("toolStripButtonSave"));
            Assert.False(Enabled("toolStripButtonStop"));
            // Four pieces: the earlier text, two records and the empty piece after the last CR LF,
            // with the earlier text coming first.
            Assert.True(TestUtil.Pump(() => TempRecords().Split('\n').Length == 4));
            Assert.StartsWith("earlier\r\n", TempRecords());
            Assert.Contains(",3P,LPF:OFF,1.5,mA,999.99,mA,230.0,V", TempRecords());
        }

        [Fact]
        public void DeleteClearsEverythingAfterConfirmation()
        {
            Start();
            Send(OnePhaseLpf);
            TestUtil.Click(form, "toolStripButtonStop");
            // Waits for the Temp file, so the emptiness check after deleting covers a file that
            // was really written.
            TestUtil.Pump(() => TempRecords() != "");

            // Cancel on the confirmation leaves everything. OK through the menu item clears the
            // records, series, maxima and Temp folder, and disables Save.
            Assert.Equal(new[] { "確認" }, TestUtil.Modal(() => TestUtil.Click(form, "toolStripButtonDelete"), TestUtil.Press(DialogResult.Cancel)));
            Assert.Single(Records());

            TestUtil.Modal(() => TestUtil.Click(form, "データ削除DToolStripMenuItem"), TestUtil.Press(DialogResult.OK));
            Assert.Empty(Records());
            Assert.Empty(Points("Io (mA/A)"));
            Assert.Empty(Points("ACV (V)"));
            Assert.Equal("", TestUtil.Text(form, "labelI0Max"));
            Assert.Empty(Directory.GetFiles("Temp"));
            Assert.False(Enabled("toolStripButtonSave"));
        }

        [Fact]
        public void SaveWritesTheRecordsWithTheMaximaInNumberedFilesPastTheLineLimit()
        {
            Start();
            Send(OnePhaseLpf);
            Send(ThreePhaseOver);
            TestUtil.Click(form, "toolStripButtonStop");
            // Three pieces: two records and the empty piece after the last CR LF.
            Assert.True(TestUtil.Pump(() => TempRecords().Split('\n').Length == 3));

            string log = Path.GetFullPath("log.csv");
            TestUtil.Modal(() => TestUtil.Click(form, "toolStripButtonSave"), TestUtil.ChooseFile(log));
            string saved = File.ReadAllText(log, Encoding.GetEncoding("Shift_JIS"));
            Assert.Contains(",1P,LPF:ON,12.34,mA,5.67,mA,101.5,V\r\n", saved);
            Assert.Contains("\r\nIo最大値:12.34 mA\r\n", saved);
            // The Ior maximum comes from the three-phase frame and keeps its OL suffix in the
            // saved file.
            Assert.Contains("\r\nIor最大値:999.99 mA OL\r\n", saved);

            object tempFiler = TestUtil.Get<object>(form, "tempFiler");
            // 64999 lines written straight into the temp file push the total past the line limit.
            // Saving then yields a two-line split1.csv and a split2.csv that starts with the
            // padding and carries the maxima, with no unnumbered file.
            TestUtil.Call(tempFiler, "write", string.Concat(Enumerable.Repeat("x\r\n", 64999)));
            string split = Path.GetFullPath("split.csv");
            TestUtil.Modal(() => TestUtil.Click(form, "保存ToolStripMenuItem"), TestUtil.ChooseFile(split));
            TestUtil.Modal(() => TestUtil.Click(form, "保存ToolStripMenuItem"), TestUtil.ChooseFile(split));
            Assert.Equal(2, File.ReadAllLines("split1.csv").Length);
            Assert.StartsWith("x\r\n", File.ReadAllText("split2.csv"));
            Assert.Contains("Io最大値:12.34 mA", File.ReadAllText("split2.csv", Encoding.GetEncoding("Shift_JIS")));
            Assert.False(File.Exists(split));
        }

        [Fact]
        public void GraphTypesFollowTheLists()
        {
            Show();
            Receive(OnePhaseLpf);
            Chart chart = TestUtil.Get<Chart>(form, "chart");

            // comboBox2 sets the type of both current series and comboBox1 that of the voltage
            // series: index 1 gives Column, 2 gives Point and 3 gives Area.
            TestUtil.Get<ComboBox>(form, "comboBox2").SelectedIndex = 1;
            TestUtil.Get<ComboBox>(form, "comboBox1").SelectedIndex = 3;
            Assert.Equal(SeriesChartType.Column, chart.Series["Io (mA/A)"].ChartType);
            Assert.Equal(SeriesChartType.Column, chart.Series["Ior (mA)"].ChartType);
            Assert.Equal(SeriesChartType.Area, chart.Series["ACV (V)"].ChartType);

            TestUtil.Get<ComboBox>(form, "comboBox2").SelectedIndex = 2;
            Assert.Equal(SeriesChartType.Point, chart.Series["Ior (mA)"].ChartType);
        }

        [Fact]
        public void NoFrameForTenSecondsStopsWithACommunicationError()
        {
            Show();
            Stopwatch watch = Stopwatch.StartNew();

            // Nothing opens the writing end, so the port opens but no frame comes. After about ten
            // seconds the error box appears, OK is pressed, and measuring stops with the port
            // closed.
            var captions = TestUtil.Modal(() =>
            {
                TestUtil.Click(form, "toolStripButtonStart");
                // Waits up to 15 s for Start to be enabled again, leaving room over the 10 to 14 s
                // that the asserts below allow.
                TestUtil.Pump(() => Enabled("toolStripButtonStart"), 15000);
            }, TestUtil.Press(DialogResult.OK));

            Assert.Equal(new[] { "通信エラー" }, captions);
            Assert.InRange(watch.ElapsedMilliseconds, 10000, 14000);
            Assert.False(Enabled("toolStripButtonStop"));
            Assert.False(TestUtil.Get<SafeSerialPort>(form, "serialPort").IsOpen);
        }

        [Fact]
        public void APortThatCannotBeOpenedGivesAPortError()
        {
            // No FIFO is made at this path, so opening the port fails.
            form = TestUtil.ShowMainForm(data => data.ComName = Path.GetFullPath("nothing"));

            var captions = TestUtil.Modal(() => TestUtil.Click(form, "toolStripButtonStart"), TestUtil.Press(DialogResult.OK));

            Assert.Equal(new[] { "ポートエラー" }, captions);
            Assert.True(Enabled("toolStripButtonStart"));
            Assert.False(Enabled("toolStripButtonStop"));
        }

        [Fact]
        public void ExitAsksThenClosesThePortAndTheProgram()
        {
            Start();
            Send(OnePhaseLpf);

            // This is the message the close box sends; passing it to WndProc makes the form ask
            // first, and Cancel keeps it open.
            Message close = Message.Create(form.Handle, WM_SYSCOMMAND, (IntPtr)SC_CLOSE, IntPtr.Zero);
            var captions = TestUtil.Modal(() => TestUtil.Call(form, "WndProc", close), TestUtil.Press(DialogResult.Cancel));
            Assert.Equal(new[] { "確認" }, captions);
            Assert.True(form.Visible);

            SafeSerialPort port = TestUtil.Get<SafeSerialPort>(form, "serialPort");
            TestUtil.Modal(() => TestUtil.Click(form, "終了XToolStripMenuItem"), TestUtil.Press(DialogResult.OK));
            Application.DoEvents();

            Assert.True(form.IsDisposed);
            Assert.False(port.IsOpen);
            Assert.Empty(Directory.GetFiles("Temp"));
        }

        const int WM_SYSCOMMAND = 0x112;
        const int SC_CLOSE = 0xF060;
    }
}
