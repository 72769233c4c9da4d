/*
 * Runs a serial-port measurement window. It opens the chosen COM port, rebuilds CR LF terminated
 * frames on the port's event thread, and passes each frame of the expected length to the UI thread
 * through BeginInvoke. There setI0Rdata decodes a status byte and fixed-width digit fields into
 * Io, Ior and voltage readings, and updates the labels, overload flags and running maxima. Unless
 * the session is paused or a trigger limit filters the reading, it also appends a CSV line to the
 * text box, the chart and the pending buffer tempData. That buffer goes to a TempFileThread
 * through a shared AutoResetEvent once rcvCount reaches FileDef.RCV_COUNT_MAX, on pause and on
 * stop, and saveFile copies the temp file out with the maxima added. openFile reloads a saved CSV,
 * two timers watch for silence and blink overloaded values, and the other handlers switch controls
 * and save settings through SettingData.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.IO.Ports;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;
using System.Text;
using System.Runtime.InteropServices;
using System.Diagnostics;

namespace I0RLinkSoft
{
    public partial class MainForm : Form
    {
        [DllImport("USER32.DLL")]
        public static extern IntPtr GetSystemMenu(IntPtr hWnd, UInt32 bRevert);

        [DllImport("USER32.DLL")]
        public static extern UInt32 RemoveMenu(IntPtr hMenu, UInt32 nPosition, UInt32 wFlags);

        /// <summary>
        /// Receive buffer kept across DataReceived events, so a frame split over several reads is
        /// put back together before its CR LF arrives.
        /// </summary>
        char[] rcvData = new char[Define.MAX_SIZE];
        string comportName;
        /// <summary>
        /// Next write position in rcvData. It goes back to 0 after every CR LF and whenever the
        /// buffer fills.
        /// </summary>
        int index;
        /// <summary>
        /// CSV lines recorded since the last handoff to the file thread. doEventSaveFile passes
        /// this text on and resets it to null.
        /// </summary>
        string tempData;
        /// <summary>
        /// Time of the last reading accepted by bIsNextGettingTime. The capture interval is
        /// measured from this value.
        /// </summary>
        DateTime saveTime = DateTime.Now;
        /// <summary>
        /// Makes the first frame after a start pass the interval check at once, which also starts
        /// the interval.
        /// </summary>
        bool bIsFirstValue = true;
        /// <summary>
        /// Lines added to tempData since the last handoff. setI0Rdata triggers a handoff once this
        /// count reaches FileDef.RCV_COUNT_MAX.
        /// </summary>
        int rcvCount;
        /// <summary>
        /// Background writer and the temp file that both it and saveFile use. MainForm_Load starts
        /// the writer with this tempFiler and autoEventSaveFile.
        /// </summary>
        TempFileThread fileThread;
        TempFile tempFiler = new TempFile();

        /// <summary>
        /// Block size with two uses: the number of text lines cut at once when the text box grows
        /// past MaxCount, and the batch size for chart points when a file is loaded.
        /// </summary>
        const int BLOCK_GRAPH_CNT = 100;

        /// <summary>
        /// Signature used to move a completed frame from the port's event thread onto the UI
        /// thread.
        /// </summary>
        private delegate void AddRecievedDataDelegate(String data, Byte[] buf);
        private SafeSerialPort serialPort;
        /// <summary>
        /// Display limit for text lines and for chart points per series. It is reloaded from
        /// settings only in the constructor and in startMeasure.
        /// </summary>
        private int MaxCount = SettingData.Instance.maxDataCount;
        /// <summary>
        /// Largest Io seen, stored in the unit held in IOMaxUnit ("mA" or "A"). Before comparing
        /// with a new reading, setI0Rdata converts both values to mA when their units differ.
        /// </summary>
        private double I0MaxValue;
        private string IOMaxUnit;
        private string I0MaxDateStr;
        /// <summary>
        /// Largest Ior seen, always in mA. Zero means no maximum yet.
        /// </summary>
        private double I0rMaxValue;
        private string I0RMaxDateStr;
        /// <summary>
        /// reponseTimer ticks since the last successful read. DataReceived resets it, and
        /// reponseTimer_Tick ends the session once it exceeds Define.RESPONSE_TIMEOUT_TIMES.
        /// </summary>
        private int timerCount;
        /// <summary>
        /// Timestamp of the first recorded line of a session. It stays null until that line arrives
        /// and is reset in startMeasure.
        /// </summary>
        private string startTime;

        /// <summary>
        /// True while the view holds data loaded by openFile. startMeasure asks before clearing
        /// such data.
        /// </summary>
        private bool bIsReadData;
        /// <summary>
        /// Holds the return value of SettingData.LoadFromXmlFile. dispSettingInfo uses it to decide
        /// whether to show the model notice.
        /// </summary>
        private bool bIsFirstStart;
        /// <summary>
        /// Overload states written by setI0Rdata and read by blinkTimer_Tick and setValueTextColor.
        /// All three are cleared whenever the reported function changes.
        /// </summary>
        bool bIsVoltOverLoad;
        bool bIsIoOverLoad;
        bool bIsIorOverLoad;
        /// <summary>
        /// Function code from the previous frame, used to detect a change of function.
        /// </summary>
        private int swFunction;
        /// <summary>
        /// Shared with fileThread. doEventSaveFile sets it after placing data in
        /// fileThread.RcvData.
        /// </summary>
        private static System.Threading.AutoResetEvent autoEventSaveFile;
        /// <summary>
        /// Current blink phase for each value: true while the value is shown in red.
        /// </summary>
        private bool bIsIoOLOn;
        private bool bIsIorOLOn;
        private bool bIsACVOLOn;


        //ファンクション情報
        public class DEF
        {
            /// <summary>
            /// Series selectors for drawGraph. IO and IOR add a bare Y value, while V adds the time
            /// label as X on the ACV series, which the designer puts on the secondary Y axis.
            /// </summary>
            public const int IO = 0;
            public const int IOR = 1;
            public const int V = 2;
        }

        //コンストラクタ
        public MainForm()
        {
            InitializeComponent();
            InitializetoolStripMenuItem();
            // dispSettingInfo later checks the returned flag, together with BIsNotFirstStart, to
            // show the model notice.
            bIsFirstStart = SettingData.LoadFromXmlFile();   //設定ファイルを読み込む（ファイルがない場合はデフォルト値を使用する）
            comportName = SettingData.Instance.ComName;
            // A stored count of zero is replaced by TextDef.MAX_LINE_DEFAULT before MaxCount
            // copies it.
            if (SettingData.Instance.maxDataCount == 0)
            {
                SettingData.Instance.maxDataCount = TextDef.MAX_LINE_DEFAULT;
            }

            MaxCount = SettingData.Instance.maxDataCount;
            // Created unsignalled here so it exists before MainForm_Load passes it to the file
            // thread.
            autoEventSaveFile = new System.Threading.AutoResetEvent(false);

            // Any temp file left from an earlier run is removed before measuring starts.
            // FormClosing removes the temp file again on exit.
            tempFiler.delete();
        }

        private void MainForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            tempFiler.delete();
        }

        private void groupBox2_Enter(object sender, EventArgs e)
        {

        }

        //ポート選択メニュー
        private void ポート選択ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The dialog is modal, so dispSettingInfo runs only after it closes and the port label
            // then reflects whatever was chosen.
            PortForm dlg = new PortForm(this);
            dlg.ShowDialog();
            dispSettingInfo();
        }

        //コンポート名称を取得あるいは設定する
        public string ComportName
        {
            get { return comportName; }
            set
            {
                // A non-null name enables Start and the connect menu. A null name leaves both in
                // their current state.
                comportName = value;
                if (value != null)
                {
                    this.toolStripButtonStart.Enabled = true;
                    接続ToolStripMenuItem.Enabled = true;
                }
            }
        }

        //計測開始（開始ボタンを押したとき）
        private void toolStripButtonStart_Click(object sender, EventArgs e)
        {
            startMeasure();

        }

        //測定終了ボタンを押したとき
        private void toolStripButtonStop_Click(object sender, EventArgs e)
        {
            stopMeasure();
        }

        //計測開始
        private void startMeasure()
        {
            // When the view holds loaded file data, the user must confirm clearing it. Cancel ends
            // the start before any port is created.
            if (bIsReadData == true)
            {
                if (System.Windows.Forms.MessageBox.Show(
                    "ファイルから読み出したデータが削除されます。\n" +
                    "よろしいでしょうか？",
                    "確認",
                    System.Windows.Forms.MessageBoxButtons.OKCancel,
                    System.Windows.Forms.MessageBoxIcon.Warning
                    ) == System.Windows.Forms.DialogResult.OK)
                {

                    //データ表示用テキストの消去
                    richTextBox.Clear();

                    //最大値クリア
                    clearMaxValue();
                    //保存ボタン、保存メニュー禁止
                    保存ToolStripMenuItem.Enabled = false;
                    toolStripButtonSave.Enabled = false;
                    // Series are looked up by their designer names. The Series indexer throws if a
                    // name does not match, here and in drawGraph and openFile.
                    this.chart.Series["Io (mA/A)"].Points.Clear();
                    this.chart.Series["Ior (mA)"].Points.Clear();
                    this.chart.Series["ACV (V)"].Points.Clear();
                    bIsReadData = false;
                }
                else
                {
                    return;
                }
            }
            // Reread here so that a count chosen from the menu since the last session applies to
            // this one.
            MaxCount = SettingData.Instance.maxDataCount;
            // Silver marks live data. openFile sets a different background when it loads a file.
            this.chart.ChartAreas[0].BackColor = Color.Silver;
            // The first frame of the session is accepted whatever the capture interval.
            bIsFirstValue = true;
            //シリアル通信用インスタンス作成
            serialPort = new SafeSerialPort();

            ////シリアル通信の設定
            serialPort.PortName = comportName;
            serialPort.BaudRate = 9600;
            serialPort.Parity = Parity.Odd;
            serialPort.DataBits = 7;
            serialPort.StopBits = StopBits.One;

            if (serialPort.IsOpen)
            {
                serialPort.Close();
                serialPort.Dispose();
            }
            blinkTimer.Start();

            //COMポートイベント追加
            serialPort.DataReceived += new SerialDataReceivedEventHandler(serialPort_DataReceived);

            //計測開始
            try
            {
                // Each caught failure shows a message and returns, leaving the buttons and menus
                // as they were before the start.
                serialPort.Open();
            }
            catch (IOException)
            {
                System.Windows.Forms.MessageBox.Show(
                    comportName + "ポートは無効です。",
                    "ポートエラー",
                    System.Windows.Forms.MessageBoxButtons.OK,
                    System.Windows.Forms.MessageBoxIcon.Warning
                    );
                return;
            }
            catch (ArgumentException)
            {
                System.Windows.Forms.MessageBox.Show(
                    "ポート名がCOMで始まっていません。",
                    "ポートエラー",
                    System.Windows.Forms.MessageBoxButtons.OK,
                    System.Windows.Forms.MessageBoxIcon.Warning
                    );
                return;
            }
            catch (InvalidOperationException)
            {
                System.Windows.Forms.MessageBox.Show(
                    comportName + "ポートは既に開いています。",
                    "ポートエラー",
                    System.Windows.Forms.MessageBoxButtons.OK,
                    System.Windows.Forms.MessageBoxIcon.Warning
                    );
                return;
            }
            catch (UnauthorizedAccessException)
            {
                System.Windows.Forms.MessageBox.Show(
                    "ポートへのアクセスが拒否されました。",
                    "ポートエラー",
                    System.Windows.Forms.MessageBoxButtons.OK,
                    System.Windows.Forms.MessageBoxIcon.Warning
                    );
                return;
            }

            //サーバに最初の条件を送る
            serialPort.RtsEnable = false;
            // RTS is dropped for one second and then raised before measuring begins. The Sleep
            // blocks the UI thread for that second.
            System.Threading.Thread.Sleep(1000);
            serialPort.RtsEnable = true;

            // From here on, a disabled Start button is the measuring state that
            // toolStripButtonSuspend_Click, toolStripMenuItemFile_Click and reponseTimer_Tick
            // check.
            this.toolStripButtonStart.Enabled = false;
            this.toolStripButtonSuspend.Enabled = true;
            this.toolStripButtonStop.Enabled = true;
            this.toolStripButtonDelete.Enabled = false;
            this.toolStripButtonSave.Enabled = false;

            this.接続ToolStripMenuItem.Enabled = false;
            this.終了EToolStripMenuItem.Enabled = true;
            this.データ削除DToolStripMenuItem.Enabled = false;

            this.ポート選択ToolStripMenuItem.Enabled = false;
            this.取込み間隔ToolStripMenuItem.Enabled = false;
            this.保存ToolStripMenuItem.Enabled = false;
            this.openToolStripMenuItem.Enabled = false;
            this.I0R500ToolStripMenuItem.Enabled = false;
            this.I0R100ToolStripMenuItem.Enabled = false;
            this.cnt1stToolStripMenuItem.Enabled = false;
            this.cnt2ndToolStripMenuItem.Enabled = false;
            this.cnt3rdToolStripMenuItem.Enabled = false;

            // Cleared so the first recorded line sets the start-time label. timerCount is zeroed
            // so the timeout is counted from now.
            startTime = null;
            reponseTimer.Start();
            timerCount = 0;
        }

        //測定終了
        private void stopMeasure()
        {
            // Closing the port ends DataReceived events before the controls return to their idle
            // state.
            serialPort.Close();
            serialPort.Dispose();

            toolStripButtonStart.Enabled = true;
            toolStripButtonSuspend.Enabled = false;
            toolStripButtonStop.Enabled = false;
            toolStripButtonDelete.Enabled = true;
            toolStripButtonSave.Enabled = true;
            this.接続ToolStripMenuItem.Enabled = true;
            this.終了EToolStripMenuItem.Enabled = false;
            this.データ削除DToolStripMenuItem.Enabled = true;

            this.ポート選択ToolStripMenuItem.Enabled = true;
            this.取込み間隔ToolStripMenuItem.Enabled = true;
            this.保存ToolStripMenuItem.Enabled = true;
            this.openToolStripMenuItem.Enabled = true;
            this.I0R500ToolStripMenuItem.Enabled = true;
            this.I0R100ToolStripMenuItem.Enabled = true;
            this.cnt1stToolStripMenuItem.Enabled = true;
            this.cnt2ndToolStripMenuItem.Enabled = true;
            this.cnt3rdToolStripMenuItem.Enabled = true;
            // Resets the caption so the next session records at once, since setI0Rdata records
            // only while the caption reads 一時停止.
            this.toolStripButtonSuspend.Text = "一時停止";
            // Overrides the unconditional enable above: Save is offered only when there are lines
            // on screen.
            if (this.richTextBox.Text.Length == 0)
            {
                this.toolStripButtonSave.Enabled = false;
            }
            else
            {
                this.toolStripButtonSave.Enabled = true;
            }
            // Passes the last unsent lines in tempData to the file thread, so the temp file holds
            // the whole session before Save copies it.
            this.doEventSaveFile();
            reponseTimer.Stop();
            blinkTimer.Stop();
            setValueTextColor();
        }

        //メインフォームロード時に実行するメソッド
        private void MainForm_Load(object sender, EventArgs e)
        {
            //計測終了ボタンを押すことができないようにする
            toolStripButtonStop.Enabled = false;
            //コンポートが設定されていない時
            if (comportName == null)
            {

                //接続ボタン・メニューを押すことができないようにしておく
                toolStripButtonStart.Enabled = false;
                this.接続ToolStripMenuItem.Enabled = false;
            }

            this.richTextBox.HideSelection = false;
            this.toolStripButtonSuspend.Enabled = false;
            this.終了EToolStripMenuItem.Enabled = false;
            this.データ削除DToolStripMenuItem.Enabled = false;
            this.toolStripButtonSave.Enabled = false;
            this.openToolStripMenuItem.Enabled = true;
            this.保存ToolStripMenuItem.Enabled = false;
            // Hides the Ior error icon and text until a frame reports an error.
            setDisableErroInfo();

            clearMaxValue();

            // The writer thread gets the same temp file and event that doEventSaveFile and
            // saveFile use.
            fileThread = new TempFileThread(tempFiler,autoEventSaveFile);
            fileThread.Start();

            dispSettingInfo();

            
            // Adds thousands separators on both Y axes, so that 1234 shows as 1,234.
            chart.ChartAreas[0].AxisY.LabelStyle.Format = "#,##0";
            chart.ChartAreas[0].AxisY2.LabelStyle.Format = "#,##0";
        }

        //
        //      ウインドウメッセージ動作
        //
        protected override void WndProc(ref System.Windows.Forms.Message m)
        {
            // Only a close request from the system menu or the title-bar button is intercepted.
            // Returning without calling base.WndProc discards it, so the window closes only
            // through Application.Exit in endApplication after the user confirms.
            switch (m.Msg)
            {
                //ウインドウの[×]ボタンを直接クリックの時
                case WINDOWS_DEF.WM_SYSCOMMAND:
                    {
                        int nParam = m.WParam.ToInt32() & WINDOWS_DEF.SC_MASK;
                        if (nParam == WINDOWS_DEF.SC_CLOSE)
                        {
                            endApplication();
                            return;
                        }
                    }
                    break;
                default:
                    break;
            }
            // 通常のメッセージ
            base.WndProc(ref m);
        }

        //シリアルイベントハンドラ
        private void serialPort_DataReceived(object sender, SerialDataReceivedEventArgs e)
        {
            // Runs on the port's event thread, not the UI thread. For that reason completed frames
            // go to AddRecievedData through BeginInvoke.
            SerialPort port = (SerialPort)sender;

            byte[] buf = new byte[1024];
            try
            {
                // Reads up to 1024 bytes of whatever has arrived. rcount may be smaller and may
                // stop in the middle of a frame.
                int rcount = port.Read(buf, 0, 1024);
                for (int j = 0; j < rcount; j++)
                {
                    rcvData[index++] = (char)buf[j];
                    if (index > 1)
                    {
                        // A frame ends at CR LF. Only a frame whose length, terminator included,
                        // equals Define.DATA_LEN is passed on; shorter or longer ones are dropped.
                        // In both cases the buffer restarts at 0.
                        if (rcvData[index - 2] == '\r' && rcvData[index - 1] == '\n')
                        {
                            if (index == Define.DATA_LEN)
                            {
                                AddRecievedDataDelegate d = new AddRecievedDataDelegate(AddRecievedData);
                                // BeginInvoke queues the call on the UI thread and returns at
                                // once. The new String copies the characters, so later reads into
                                // rcvData cannot change a queued frame.
                                richTextBox.BeginInvoke(d, new Object[] { new String(rcvData, 0, index), buf });
                            }
                            index = 0;

                        }

                        // Restarts the buffer when it fills without a CR LF.
                        if (index >= rcvData.Length)
                        {
                            index = 0;
                        }
                    }
                }
                // Any successful read counts as a sign of life for reponseTimer_Tick.
                timerCount = 0; //監視Timerクリア
            }
            catch (UnauthorizedAccessException)
            {
                System.Windows.Forms.MessageBox.Show(
                    comportName + "リードエラー",
                    "ポートエラー",
                    System.Windows.Forms.MessageBoxButtons.OK,
                    System.Windows.Forms.MessageBoxIcon.Warning
                    );
            }
        }


        //リッチテキストボックスに追加する
        private void AddRecievedData(String data, Byte[] buf)
        {
            try
            {
                // Frames that arrive before the capture interval has passed are discarded without
                // updating any display.
                if (bIsNextGettingTime())
                {
                    setI0Rdata(data.Length, data.ToCharArray());
                }
            }
            catch (Exception ex)
            {
                // Any exception from decoding or display is shown as a message instead of leaving
                // the UI callback.
                System.Windows.Forms.MessageBox.Show(ex.Message, "I0RLink", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Warning);
            }
        }

        //取込み間隔で指定された時間になっているか
        private bool bIsNextGettingTime()
        {
            DateTime now = System.DateTime.Now;
            // FAST accepts every frame. The first frame after a start is always accepted too and
            // starts the interval from that moment.
            if ((SettingData.Instance.IntervalIndex == TimeSelect.FAST) || (bIsFirstValue == true))
            {
                bIsFirstValue = false;
                saveTime = now;
                return true;
            }

            // Example: interval 5 in SECOND mode, last accepted at 10:00:00. A frame at 10:00:04.9
            // is 4.9 s later and is skipped. A frame at 10:00:05.1 is accepted, and saveTime moves
            // to 10:00:05.1.
            TimeSpan timeSpan = now - saveTime;
            bool bRetIsNextTime = false;

            switch (SettingData.Instance.IntervalIndex)
            {
                case TimeSelect.SECOND:
                    if (SettingData.Instance.IntervalValue <= timeSpan.TotalSeconds)
                    {
                        //時間チェックを正確化
                        saveTime = now;
                        bRetIsNextTime = true;
                    }
                    break;
                // MINUTE compares whole minutes as a fraction, so an interval of 2 needs at least
                // 120 s to have passed.
                case TimeSelect.MINUTE:
                    if (SettingData.Instance.IntervalValue <= timeSpan.TotalMinutes)
                    {
                        saveTime = now;
                        bRetIsNextTime = true;
                    }
                    break;
            }
            // Any IntervalIndex other than FAST, SECOND or MINUTE returns false for every frame
            // after the first.
            return bRetIsNextTime;
        }

        private void getNowTime(out string str)
        {
            // Full date stamp for CSV lines and the maximum labels. (ddd) is the current culture's
            // short day name. In FAST mode tenths of a second are added so readings within the
            // same second can be told apart.
            DateTime now = System.DateTime.Now;
            if (SettingData.Instance.IntervalIndex == TimeSelect.FAST)
            {
                str = now.ToString(@"yyyy/MM/dd (ddd) HH:mm:ss.f");
            }
            else
            {
                str = now.ToString(@"yyyy/MM/dd (ddd) HH:mm:ss");
            }
        }

        private string getNowTime()
        {
            // Time-only label used as the X value of the ACV chart points.
            DateTime now = System.DateTime.Now;
            string str;
            if (SettingData.Instance.IntervalIndex == TimeSelect.FAST)
            {
                str = now.ToString(@"HH:mm:ss.f");
            }
            else
            {
                str = now.ToString(@"HH:mm:ss");
            }
            return str;
        }

        private void clearMaxValue()
        {
            // Zero also means no maximum yet. setI0Rdata replaces a maximum only with a strictly
            // larger reading, and saveFile leaves out a section whose maximum is 0. The null
            // IOMaxUnit skips unit conversion on the next comparison.
            I0MaxValue = 0;
            labelI0Max.Text = null;
            I0MaxDateStr = null;
            IOMaxUnit = null;
            labelI0MaxDate.Text = null;
            I0rMaxValue = 0;
            labelI0RMax.Text = null;
            I0RMaxDateStr = null;
            labelI0RMaxDate.Text = null;
        }

        //
        //          測定値の設定
        //
        private bool setI0Rdata(int len , char[] data)
        {
            string tempDataString;
            // data[0] is a status byte: bits 6-5 hold the function code, bit 3 LPF, bit 2 the Io
            // range, bit 1 voltage overload and bit 0 Ior error. Example: 0x2D (0010 1101) gives
            // function 1, LPF on, range bit set, no voltage overload and Ior error set.
            int selectFunction = data[0] >> 5 & 0x03;
            string selectFunctionUnit = null;
            // A change of function clears all three overload flags, so a state left from the
            // previous function stops blinking.
            if (swFunction != selectFunction)
            {
                swFunction = selectFunction;
                bIsIoOverLoad = false;
                bIsIorOverLoad = false;
                bIsVoltOverLoad = false;
            }
            // The Io label text depends on the device type only for the Io function; the two Ior
            // functions always title it Io. selectFunctionUnit becomes "Io", "mA･A", "1P" or "3P",
            // is written into the CSV line and chooses the recording filter below.
            switch (selectFunction)
            {
                case FuncDef.Io:
                    if (SettingData.Instance.IorType == TYPE.I0R100)
                    {
                        this.functionLabel.Text = "Io";
                        selectFunctionUnit = "Io";
                        if (labelI0MaxTitle.Text != "Io")
                        {
                            labelI0MaxTitle.Text = "Io";
                            labelI0.Text = "Io";
                        }
                    }
                    else
                    {
                        this.functionLabel.Text = "mA･A";
                        selectFunctionUnit = "mA･A";
                        if (labelI0MaxTitle.Text != "mA･A")
                        {
                            labelI0MaxTitle.Text = "mA･A";
                            labelI0.Text = "mA･A";
                        }
                    }
                    break;
                case FuncDef.Ior1:
                    this.functionLabel.Text = "単相(1P)";
                    selectFunctionUnit = "1P";
                    if (labelI0MaxTitle.Text != "Io")
                    {
                        labelI0MaxTitle.Text = "Io";
                        labelI0.Text = "Io";
                    }
                    break;
                case FuncDef.Ior3:
                    this.functionLabel.Text = "三相(3P)";
                    selectFunctionUnit = "3P";
                    if (labelI0MaxTitle.Text != "Io")
                    {
                        labelI0MaxTitle.Text = "Io";
                        labelI0.Text = "Io";
                    }
                    break;
            }

            bool isIoHigh = false;
            //ＬＰＦ
            if ((data[0] >> 3 & 0x01) == 1)
            {
                lpfLabel.Text = "ON";
            }
            else
            {
                lpfLabel.Text = "OFF";
            }
            //Iorエラー
            bool isIorER = false;
            // The Ior error indicator is shown only for the Ior functions. On the I0R-500 the
            // range bit is cleared in the frame itself, so the Io value parsed below is treated as
            // mA.
            if ((data[0] & 0x01) == 1 && selectFunction != FuncDef.Io)
            {   //Iorエラー時
                pictureBoxIorEr.Visible = true;
                labelIorEr.Visible = true;
                isIorER = true;
                //エラー時Ioが100mA以上の場合、エラー時の表示単位はAで権表示
                if ((data[0] >> 2 & 0x01) == 1 && SettingData.Instance.IorType == TYPE.I0R500)
                {
                    // 0xff - 0x04 is 0xFB. The AND clears bit 2 only and keeps the other status
                    // bits.
                    data[0] &= (char)(0xff - 0x04);
                }
            }
            else
            {   //Iorエラー以外の時はエラー表示を行わない
                pictureBoxIorEr.Visible = false;
                labelIorEr.Visible = false;
            }

            //Io値
            double tempIo = 0;
            // Fields are fixed-width digits and the decimal point is placed by position:
            // data[1..5] reads as DDD.DD, so '0','1','2','3','4' becomes "012.34" = 12.34. If a
            // field does not parse, the frame is dropped, but the function, LPF and error labels
            // above have already changed.
            tempDataString = null;
            tempDataString += data[1];
            tempDataString += data[2];
            tempDataString += data[3];
            tempDataString += ".";
            tempDataString += data[4];
            tempDataString += data[5];
            if (!double.TryParse(tempDataString, out tempIo))
                return false;
             
            double tempIor = 0;
            //Ior値
            tempDataString = null;
            // Ior uses data[6..11] as DDDD.DD, so "0005.00" becomes 5.
            tempDataString += data[6];
            tempDataString += data[7];
            tempDataString += data[8];
            tempDataString += data[9];
            tempDataString += ".";
            tempDataString += data[10];
            tempDataString += data[11];
            if (!double.TryParse(tempDataString, out tempIor))
                return false;

            double tempVoltage = 0;
            //電圧値
            tempDataString = null;
            // Voltage uses data[12..15] as DDD.D, so "1005" becomes "100.5".
            tempDataString += data[12];
            tempDataString += data[13];
            tempDataString += data[14];
            tempDataString += ".";
            tempDataString += data[15];
            if (!double.TryParse(tempDataString, out tempVoltage))
                return false;

            // On the I0R-100 the A range means overload. On the I0R-500 it switches the unit to A.
            // With the bit clear, only the I0R-100 clears its flag here, because the I0R-500
            // recomputes its flag just below.
            if ((data[0] >> 2 & 0x01) == 1)                            //Ioのレンジ表示（0:mA　1:A）
            {
                if (SettingData.Instance.IorType == TYPE.I0R100)  //I0R-100の場合、A表示は過負荷表示にする（0:mA　1:A）
                {
                    bIsIoOverLoad = true;
                }
                else
                {
                    isIoHigh = true;
                }
            }
            else if (SettingData.Instance.IorType == TYPE.I0R100)
            {
                bIsIoOverLoad = false;
            }

            string tempIoValue;

            string unit = isIoHigh ? "A" : "mA"; 
            // Format "##0.0#" gives one or two decimals: 12.34 shows as "12.34", 5 as "5.0" and
            // 0.456 as "0.46".
            tempIoValue = tempIo.ToString("##0.0#");
            IoValue.Text = tempIoValue + " " + unit;

            //Io値100mA以上はA表示
            if (SettingData.Instance.IorType == TYPE.I0R500)
            {
                // On the I0R-500, overload depends on the value. In the Ior functions a reading of
                // 999.99 or more is overload. In Io mode the reading must be at or above
                // OL_VALUE.I0R500_Io while in the A range.
                bIsIoOverLoad = false;
                if (selectFunction == FuncDef.Ior1 || selectFunction == FuncDef.Ior3)
                {
                    if(tempIo >= 999.99)
                    {
                        bIsIoOverLoad = true;
                    }
                }
                else
                {
                    if (tempIo >= OL_VALUE.I0R500_Io)
                    {
                        if (isIoHigh == true)
                        {
                            bIsIoOverLoad = true;
                        }
                    }
                }
            }

            // Both sides are converted to mA only when the stored maximum's unit differs from this
            // reading's. Max 1.2 A against 950 mA compares 1200 with 950, and the max is kept. Max
            // 950 mA against 1.2 A compares 950 with 1200, so 1.2 A and its unit become the new
            // max.
            double tempI0Max = I0MaxValue;
            double tempIoValue2 = tempIo;
            if ((IOMaxUnit != null) && (IOMaxUnit != unit))
            {
                if (IOMaxUnit == "A")
                {
                    tempI0Max *= 1000;
                }
                if (unit == "A")
                {
                    tempIoValue2 *= 1000;
                }
            }

            if (tempIoValue2 > tempI0Max)
            {
                //最大値を格納
                I0MaxValue = tempIo;
                // Copies the text before " OL" is appended below, so the maximum label never shows
                // the overload mark.
                labelI0Max.Text = IoValue.Text;
                getNowTime(out I0MaxDateStr);
                labelI0MaxDate.Text = I0MaxDateStr;
                IOMaxUnit = unit;
            }

            // While overloaded, blinkTimer_Tick controls the colour. Otherwise the colour is set
            // back to black.
            if (bIsIoOverLoad == true)
            {
                IoValue.Text += " OL";
            }
            else
            {
                IoValue.ForeColor = Color.Black;
            }

            chart.ChartAreas[0].AxisY.Title = "mA";

// ｲﾝﾊﾞｰﾀ再生ﾓｰﾄﾞ以外はIorを表示する            
            string tempIorValue = tempIor.ToString("##0.0#");
            // Ior is shown and tracked only for the Ior functions when no Ior error is reported.
            // Otherwise the label is blanked and the Ior maximum stays unchanged.
            if ((isIorER == false) && (selectFunction != FuncDef.Io))
            {
                IgrValue.Text = tempIorValue + " mA";
                if (tempIor >= OL_VALUE.Ior)
                {
                    IgrValue.Text += " OL";
                    bIsIorOverLoad = true;
                }
                else
                {
                    IgrValue.ForeColor = Color.Black;
                    bIsIorOverLoad = false;
                }
                // Unlike the Io maximum, this label takes the text after any " OL" has been
                // appended.
                if (tempIor > I0rMaxValue)
                {
                    //最大値を格納
                    I0rMaxValue = tempIor;
                    labelI0RMax.Text = IgrValue.Text;
                    getNowTime(out I0RMaxDateStr);
                    labelI0RMaxDate.Text = I0RMaxDateStr;
                }
            }
            else
            {
                IgrValue.Text = null;
            }

            string tempVoltValue = tempVoltage.ToString("##0.0#");
            VoltValue.Text = tempVoltValue + " V";
            // Voltage overload comes straight from status bit 1, not from the parsed value.
            if ((data[0] >> 1 & 0x01) == 1)
            {
                VoltValue.Text += " OL";
                bIsVoltOverLoad = true;
            }
            else
            {
                VoltValue.ForeColor = Color.Black;
                bIsVoltOverLoad = false;
            }

                        //****************************表示件数対策*************************


            if (this.toolStripButtonSuspend.Text != "一時停止")
            {
                // Paused: the live labels above are still updated, but nothing below runs, so no
                // line is recorded, charted, timestamped or handed to the file thread.
                return true;
            }

            //値が確定した時
            string time = getTimeString();
            // The first recorded line of a session also fills startTimeLabel.
            if (startTime == null)
            {
                startTime = time;
                startTimeLabel.Text = time;
            }

            // The finished line has nine comma-separated fields, for example
            // timestamp,1P,LPF:ON,12.34,mA,5.0,mA,100.5,V. openFile reads fields 0, 3, 4, 5 and 7
            // back by these positions.
            time+=","+selectFunctionUnit;                  //機能
            //***********************2014/5/24***************************
            //前面パネルのＬＰＦ情報を記録にもつける
            time += ",LPF:" + lpfLabel.Text;
            if (tempIoValue == null)
            {
                tempIoValue = "0.0";
            }
            time += "," + tempIoValue +",";
            time += unit;
            if (tempIorValue == null)
            {
                tempIorValue = "0.0";
            }
            time += "," + tempIorValue+",mA";
            if (tempVoltValue == null)
            {
                tempVoltValue = "0.0";
            }
            time += "," + tempVoltValue+",V";

            time += "\r\n";
            //***************************************************************

            bool recordFlag = true;

            // A line is recorded only if Io passes its trigger and Ior passes its own. I0R-100 and
            // the I0R-500 Ior functions compare Io with IoLimit in the reading's own unit. The
            // I0R-500 Io mode compares in mA against AmALimit.
            if (SettingData.Instance.IorType == TYPE.I0R100)
            {
                if (SettingData.Instance.IoLimitValid == true)
                {
                    if (tempIo < SettingData.Instance.IoLimit)
                    {
                        recordFlag = false;
                    }
                }
            }
            else if (selectFunctionUnit != "mA･A")
            {
                if (SettingData.Instance.IoLimitValid && tempIo < SettingData.Instance.IoLimit)
                {
                    recordFlag = false;
                }
            }
            else
            {
                if (SettingData.Instance.AmALimitValid)
                {
                    // Both sides are brought to mA. A reading of 1.5 A becomes 1500, and a limit
                    // of 2 stored in A becomes 2000; 1500 < 2000, so the line is skipped. The same
                    // reading against a 900 mA limit is recorded.
                    double dispUppper = tempIo;
                    if (isIoHigh == true)
                    {
                        dispUppper *= 1000;
                    }
                    double setLimit = SettingData.Instance.AmALimit;
                    if (SettingData.Instance.bIsmAUnit == false)
                    {
                        setLimit *= 1000;
                    }

                    if (dispUppper < setLimit)
                    {
                        recordFlag = false;
                    }
                }
            }
            bool recordRLimitFlag = true;
            if (SettingData.Instance.IorLimitValid == true)
            {
                if (tempIor < SettingData.Instance.IorLimit)
                {
                    recordRLimitFlag = false;
                }
            }
            if (recordFlag && recordRLimitFlag)
            {
                // The voltage point carries the time label as X, and Io and Ior are added as plain
                // Y values. In mA･A mode an A reading is scaled to mA so both ranges share the mA
                // axis: 1.5 A plots as 1500.
                drawGraph(tempVoltage, DEF.V, getNowTime());
                if (selectFunctionUnit == "mA･A" && unit == "A")
                    tempIo *= 1000;
                drawGraph(tempIo, DEF.IO, null);
                drawGraph(tempIor, DEF.IOR, null);

                if (richTextBox.Lines.Length > MaxCount)
                {
                    int nonBlockIndex = richTextBox.GetFirstCharIndexFromLine(BLOCK_GRAPH_CNT);
                    richTextBox.Select(0, nonBlockIndex);
                    richTextBox.SelectedText = string.Empty;
                }
                    this.richTextBox.AppendText(time);
                    tempData += time;
                // The test uses the value before the increment, so the handoff happens on the line
                // that arrives when rcvCount already equals FileDef.RCV_COUNT_MAX. doEventSaveFile
                // then sets it back to 0.
                if((rcvCount++) >= FileDef.RCV_COUNT_MAX)
                {
                    this.doEventSaveFile();
                }
            }
            return true;
        }

        private void doEventSaveFile()
        {
            // Hands the pending text to the writer and sets the shared event. tempData and
            // rcvCount restart so the next line begins a new batch. When nothing was recorded,
            // null is passed on.
            fileThread.RcvData = tempData;
            tempData = null;
            rcvCount = 0;
            autoEventSaveFile.Set();
        }

        private void setDisableErroInfo()
        {
            pictureBoxIorEr.Visible = false;
            labelIorEr.Visible = false;
        }
        
        //現在時刻を取得する
        private string getTimeString()
        {
            string now;
            getNowTime(out now);
            return now;
        }

        //
        //一時停止
        //

        //データ一時停止ボタン
        private void toolStripButtonSuspend_Click(object sender, EventArgs e)
        {
            // Acts only while measuring. The caption itself holds the pause state that setI0Rdata
            // checks, and pausing also hands pending lines to the file thread.
            if (!this.toolStripButtonStart.Enabled)
            {
                // The caption must match exactly, full-width spaces included, or the toggle and
                // the check in setI0Rdata go out of step.
                if (this.toolStripButtonSuspend.Text == "　再開　")
                {
                    this.toolStripButtonSuspend.Text = "一時停止";
                }
                else
                {
                    this.toolStripButtonSuspend.Text = "　再開　";
                    this.doEventSaveFile();
                }
            }
        }


        //
        //データ削除
        //
        //計測データ削除ボタン
        private void toolStripButtonDelete_Click(object sender, EventArgs e)
        {
            deleteData();
        }


        //計測データ削除
        //戻り値 ： 実際に削除されたかを真偽値で返す
        private bool deleteData()
        {
            // An empty text box counts as deleted without asking, which lets openFile continue.
            // Otherwise Cancel returns false and leaves the text, chart, maxima and temp file
            // unchanged.
            if (this.richTextBox.Text.Length != 0)
            {
                if (System.Windows.Forms.MessageBox.Show(
                    "現在のデータが削除されます。" +
                    "よろしいでしょうか？",
                    "確認",
                    System.Windows.Forms.MessageBoxButtons.OKCancel,
                    System.Windows.Forms.MessageBoxIcon.Warning
                    ) == System.Windows.Forms.DialogResult.OK)
                {


                    //データ表示用テキストの消去
                    richTextBox.Clear();

                    //一時バッファ用テキスト（csv記録用）
                    tempData = null;
                    // The pending text and the temp file are discarded together with the view and
                    // the chart.
                    tempFiler.delete();
                    //最大値クリア
                    clearMaxValue();
                    //保存ボタン、保存メニュー禁止
                    保存ToolStripMenuItem.Enabled = false;
                    toolStripButtonSave.Enabled = false;
                    this.chart.Series["Io (mA/A)"].Points.Clear();
                    this.chart.Series["Ior (mA)"].Points.Clear();
                    this.chart.Series["ACV (V)"].Points.Clear();
                    bIsReadData = false;
                }
                else
                {
                    return false;
                }
            }
            return true;
        }

        //
        //データ保存 save_fileのインスタンス
        //
        //データ保存ボタン
        private void toolStripButtonSave_Click(object sender, EventArgs e)
        {
            saveFile();
        }
        //データ保存ファイル生成
        private void saveFile()
        {
            SaveFileDialog dlg = new SaveFileDialog();
            dlg.RestoreDirectory = true;
            dlg.Filter = "ログファイル(*.csv)|*.csv|すべてのファイル(*.*)|*.*";
            if (dlg.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                String maxValStr = null;
                // Each maximum block is added only when that maximum is non-zero. maxValStr stays
                // null if both are zero. A leading null concatenates as empty, so a block with
                // only Ior starts cleanly.
                if (I0MaxValue != 0)
                {
                    maxValStr = "\r\nIo最大値:" + labelI0Max.Text + "\r\n";
                    maxValStr += labelI0MaxDate.Text + "\r\n";
                }
                if (I0rMaxValue != 0)
                {
                    maxValStr += "\r\nIor最大値:" + labelI0RMax.Text + "\r\n";
                    maxValStr += labelI0RMaxDate.Text + "\r\n";
                }
                // Copies from the temp file that the writer thread fills and adds maxValStr.
                // tempData itself is not passed to the copy.
                tempFiler.copy(dlg.FileName, maxValStr);
            }

  
        }

        //
        //［操作］情報
        //

        /////////////////
        //  開始ボタン //
        /////////////////
        //［操作］-［開始］ボタン
        private void 接続ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Menu twin of the Start button. Both go through startMeasure, as the Stop, Delete and
            // Save menu items go through the same methods as their buttons.
            startMeasure();
        }
        ////////////////
        //   終了     //
        ////////////////
        //［操作］-［終了］ボタン
        private void 終了EToolStripMenuItem_Click(object sender, EventArgs e)
        {
            stopMeasure();
        }

        /////////////////
        // データ削除  //
        /////////////////
        //［操作］-［データ削除］ボタン
        private void データ削除DToolStripMenuItem_Click(object sender, EventArgs e)
        {
            deleteData();
        }

        //ツールバーの初期化
        private void InitializetoolStripMenuItem()
        {
            ((ToolStripDropDownMenu)this.toolStripMenuItemFile.DropDown).ShowImageMargin = false;
            ((ToolStripDropDownMenu)this.操作OToolStripMenuItem.DropDown).ShowImageMargin = false;
            ((ToolStripDropDownMenu)this.設定SToolStripMenuItem.DropDown).ShowImageMargin = false;
            ((ToolStripDropDownMenu)this.ヘルプHToolStripMenuItem.DropDown).ShowImageMargin = false;
        }

        ////////////////
        //   保存     //
        ////////////////
        //［ファイル］-［保存］ボタン
        private void 保存ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            saveFile();
        }

        //アプリケーション終了
        private void endApplication()
        {
            string msg;
            // The warning text changes when there are lines on screen.
            if(richTextBox.Text.Length == 0)
            {
                msg = "終了してもよろしいでしょうか？";
            }
            else
            {
                msg = "現在のデータが削除されます。" +
                      "終了してもよろしいでしょうか？";
            }
            if (System.Windows.Forms.MessageBox.Show(
                msg,
                "確認",
                System.Windows.Forms.MessageBoxButtons.OKCancel,
                System.Windows.Forms.MessageBoxIcon.Warning
                ) == System.Windows.Forms.DialogResult.OK)
            {
                // 計測停止
                if (serialPort != null && serialPort.IsOpen)
                {                        //シリアルポートが開放されているとき
                    serialPort.Close();
                    serialPort.Dispose();
                }

                // Application.Exit closes the form and raises FormClosing, which deletes the temp
                // file.
                Application.Exit();//プログラム終了
            }
        }

        ////////////////
        //   終了     //
        ////////////////
        //［ファイル］-［終了］ボタン
        private void 終了XToolStripMenuItem_Click(object sender, EventArgs e)
        {
            endApplication();
        }

        /// <summary>
        /// フォームフォーカス時のスイッチ有効無効
        /// </summary>
        protected override bool ShowFocusCues
        {
            get
            {
                // Returning false hides the focus rectangles on the form's controls.
                return false;
            }
        }

        /////////////////////////
        // [設定]取込み間隔    //
        /////////////////////////
        private void 取込み間隔ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Modal dialog. The settings labels are rebuilt after it closes so they show any
            // change made in it.
            IntervalForm dlg = new IntervalForm(this);
            dlg.ShowDialog();
            dispSettingInfo();
        }

        //[チャネル設定]-イベント記録
        private void イベント記録ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            EventLogForm dlg = new EventLogForm(this);
            dlg.ShowDialog();
            dispSettingInfo();
        }

        //[ヘルプ]-[BRIVOLOR　Web]　BRIVOLOR webへのリンク
        private void toolStripMenuItem1_Click(object sender, EventArgs e)
        {
            System.Diagnostics.Process.Start("http://www.brivolor.example/japan/");
        }

        private void pictureBox1_Click(object sender, EventArgs e)
        {

        }

        //[ヘルプ]-[バージョン(A)]
        private void バージョンVToolStripMenuItem_Click(object sender, EventArgs e)
        {
            versionForm dlg = new versionForm(this);
            dlg.ShowDialog();
        }

        private void contextMenuStrip_Opening(object sender, CancelEventArgs e)
        {

        }

        //[ヘルプ]-[目次]
        private void 目次CToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                // The path is relative to the current working directory. Any failure to open the
                // help file is shown as a message.
                Process.Start(@".\Help\I0RLinkHelp2.chm");
            }
            catch (Exception ex)
            {
              System.Windows.Forms.MessageBox.Show(ex.Message,"I0R Link",System.Windows.Forms.MessageBoxButtons.OK,MessageBoxIcon.Warning);  
            }

        }

        /////////////////////////////
        //[Groupbox2]設定-最大値リセット
        ////////////////////////////
        private void buttonMaxClear_Click(object sender, EventArgs e)
        {
            clearMaxValue();
        }

        public void dispAmADisp()
        {
            // The mA･A trigger row is shown only for the I0R-500. "0.# A" shows a limit of 2 as "2
            // A" and 1.24 as "1.2 A"; "0.## mA" shows 12.346 as "12.35 mA".
            if(SettingData.Instance.IorType == TYPE.I0R500)
            {
                labelAmAText.Text = "mA･Aトリガ値：";
                if(SettingData.Instance.AmALimitValid)
                {
                    if(!SettingData.Instance.bIsmAUnit)
                    {
                        labelAmAValue.Text = SettingData.Instance.AmALimit.ToString("0.# A");
                    }
                    else
                    {
                        labelAmAValue.Text = SettingData.Instance.AmALimit.ToString("0.## mA");
                    }
                }
                else
                {
                    labelAmAValue.Text = null;
                }
            }
            else
            {
                labelAmAText.Text = null;
                labelAmAValue.Text = null;
            }
        }
        /////////////////////////////
        //設定情報
        ////////////////////////////
        public void dispSettingInfo()
        {
            // Every settings label is rebuilt from SettingData, which is why each settings dialog
            // calls this after it closes.
            switch (SettingData.Instance.IntervalIndex)
            {
                case TimeSelect.FAST:
                    labelInterval.Text = "最速";
                    break;
                case TimeSelect.SECOND:
                    labelInterval.Text = SettingData.Instance.IntervalValue.ToString()+"秒";
                    break;
                case TimeSelect.MINUTE:
                    labelInterval.Text = SettingData.Instance.IntervalValue.ToString() + "分";
                    break;
            }
            labelPort.Text = SettingData.Instance.ComName;
            if (SettingData.Instance.IoLimitValid)
            {
                string str = SettingData.Instance.IoLimit.ToString("0.## mA");
                labelIoLimit.Text = str; 
            }
            else
            {
                labelIoLimit.Text = null;
            }
            if (SettingData.Instance.IorLimitValid)
            {
                string str = SettingData.Instance.IorLimit.ToString("0.## mA");
                labelIorLimit.Text = str; 
            }
            else
            {
                labelIorLimit.Text = null;
            }
            dispAmADisp();

            // The window title and menu checks follow the stored device type each time settings
            // are shown.
            if (SettingData.Instance.IorType == TYPE.I0R500)
            {
                setI0R500GuiControl();
            }
            else
            {
                setI0R100GuiControl();
            }
            // Shows the model notice when LoadFromXmlFile reported a first start or the stored
            // BIsNotFirstStart is false. Both flags are then set so the notice is not shown again,
            // and the settings are saved.
            if ((bIsFirstStart == true) || (SettingData.Instance.BIsNotFirstStart == false))
            {
                string nowType;
                string anothType;
                nowType = (SettingData.Instance.IorType == TYPE.I0R500 ? "I0R-500" : "I0R-100");
                anothType = (SettingData.Instance.IorType == TYPE.I0R500 ? "I0R-100" : "I0R-500");

                System.Windows.Forms.MessageBox.Show(
                    "機種が" + nowType + " 用の設定になっています。\n" +
                    anothType + " に変更される場合は、\nメニューから[設定]→[機種]で設定できます。",
                    "機種の確認",
                    System.Windows.Forms.MessageBoxButtons.OK,
                    System.Windows.Forms.MessageBoxIcon.Information
                    );

                SettingData.Instance.BIsNotFirstStart = true;
                bIsFirstStart = false;
                SettingData.SaveToXmlFile();             //ファイル名をもとに、シリアライズデータを保存する
            }
            // Menu checks follow the stored count. An unrecognised value checks the second item
            // without changing the setting.
            switch (SettingData.Instance.maxDataCount)
            {
                case TextDef.MAX_LINE_NUM1:
                    cnt1stToolStripMenuItem.Checked = true;
                    cnt2ndToolStripMenuItem.Checked = false;
                    cnt3rdToolStripMenuItem.Checked = false;
                    break;
                case TextDef.MAX_LINE_NUM2:
                    cnt1stToolStripMenuItem.Checked = false;
                    cnt2ndToolStripMenuItem.Checked = true;
                    cnt3rdToolStripMenuItem.Checked = false;
                    break;
                case TextDef.MAX_LINE_NUM3:
                    cnt1stToolStripMenuItem.Checked = false;
                    cnt2ndToolStripMenuItem.Checked = false;
                    cnt3rdToolStripMenuItem.Checked = true;
                    break;
                default:
                    cnt1stToolStripMenuItem.Checked = false;
                    cnt2ndToolStripMenuItem.Checked = true;
                    cnt3rdToolStripMenuItem.Checked = false;
                    break;
            }

        }

        private void setI0R100GuiControl()
        {
            I0R500ToolStripMenuItem.Checked = false;
            I0R100ToolStripMenuItem.Checked = true;
            this.Text = "I0R通信ソフトウェア（I0R-100用）";
            // The I0R-100 has no mA･A mode in setI0Rdata, so its labels are fixed to Io.
            this.functionLabel.Text = "Io";
            labelI0MaxTitle.Text = "Io";
            labelI0.Text = "Io";
        }

        private void setI0R500GuiControl()
        {
            I0R500ToolStripMenuItem.Checked = true;
            I0R100ToolStripMenuItem.Checked = false;
            this.Text = "I0R通信ソフトウェア（I0R-500用）";
        }

        private void toolStripMenuItemFile_Click(object sender, EventArgs e)
        {
            // Only while idle: Save is offered when there are lines. During measurement the state
            // set by startMeasure is left alone.
            if (this.toolStripButtonStart.Enabled)
            {
                if (this.richTextBox.Text.Length == 0)
                {
                    this.保存ToolStripMenuItem.Enabled = false;
                }
                else
                {
                    this.保存ToolStripMenuItem.Enabled = true;
                }
            }
        }

        //******************************2014/10/8ここから***********************************

        private void reponseTimer_Tick(object sender, EventArgs e)
        {
            // The designer sets this timer to tick every 1000 ms. timerCount counts ticks since
            // the last read, so the session ends after more than Define.RESPONSE_TIMEOUT_TIMES
            // seconds of silence.
            if (!this.toolStripButtonStart.Enabled)     //接続中である場合
            {
                if ((++timerCount) > Define.RESPONSE_TIMEOUT_TIMES)
                {
                    // The timer is stopped before stopMeasure and the modal message, so no further
                    // tick can run again while the message box is open.
                    reponseTimer.Stop();
                    stopMeasure();
                    System.Windows.Forms.MessageBox.Show(
                        "本体と通信ができません。\n" +
                        "電源や通信状態、ケーブルをご確認ください。",
                        "通信エラー",
                        System.Windows.Forms.MessageBoxButtons.OK,
                        System.Windows.Forms.MessageBoxIcon.Warning
                        );
                }
            }
        }
        private void chart_Click(object sender, EventArgs e)
        {

        }

        private void drawGraph(double value, int kind, string timeStr)
        {
            // Adds one point to the chosen series, then trims each series to MaxCount by dropping
            // its oldest point and rescales both Y axes. With an unknown kind no point is added
            // and nothing else happens. A negative value is still added, but trimming and
            // rescaling are skipped.
            bool bIsFinished = false;
            switch (kind)
            {
                case DEF.IO:
                    this.chart.Series["Io (mA/A)"].Points.AddY(value);
                    break;
                case DEF.IOR:
                    this.chart.Series["Ior (mA)"].Points.AddY(value);
                    break;
                case DEF.V:
                    this.chart.Series["ACV (V)"].Points.AddXY(timeStr, value);
                    break;
                default:
                    bIsFinished = true;
                    break;
            }

            if (bIsFinished == true || value < 0)
                return;

            // Removes at most one point per series per call.
            if (chart.Series["Io (mA/A)"].Points.Count > MaxCount)
            {
                chart.Series["Io (mA/A)"].Points.RemoveAt(0);
            }
            if (chart.Series["Ior (mA)"].Points.Count > MaxCount)
            {
                chart.Series["Ior (mA)"].Points.RemoveAt(0);
            }
            double IoMax = 0;
            double IorMax = 0;
            if (chart.Series["Io (mA/A)"].Points.Count > 0)
            {
                IoMax = chart.Series["Io (mA/A)"].Points.FindMaxByValue().YValues[0];
            }
            if (chart.Series["Ior (mA)"].Points.Count > 0)
            {
                IorMax = chart.Series["Ior (mA)"].Points.FindMaxByValue().YValues[0];
            }
            // The primary axis top is 2% above the larger of the Io and Ior peaks, so peaks of 40
            // and 50 give 51. It is set only when both series have points.
            if ((chart.Series["Io (mA/A)"].Points.Count > 0) && (chart.Series["Ior (mA)"].Points.Count > 0))
            {
                double max = IoMax > IorMax ? IoMax : IorMax;
                chart.ChartAreas[0].AxisY.Maximum = max * 1.02;
            }

            if (chart.Series["ACV (V)"].Points.Count > MaxCount)
            {
                chart.Series["ACV (V)"].Points.RemoveAt(0);
            }
            if (chart.Series["ACV (V)"].Points.Count > 0)
            {
                double volt = chart.Series["ACV (V)"].Points.FindMaxByValue().YValues[0];
                // Gives the voltage the same 2% headroom on the secondary axis: a 100 V peak gives
                // 102.
                chart.ChartAreas[0].AxisY2.Maximum = volt * 1.02;
            }
        }

        private void comboBox1_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Indexes follow the combo items 線, 棒, 点, 面 (line, column, point, area). Any other
            // index leaves the chart type unchanged.
            switch (comboBox1.SelectedIndex)
            {
                case 0:
                    this.chart.Series["ACV (V)"].ChartType = SeriesChartType.Line;
                    break;
                case 1:
                    this.chart.Series["ACV (V)"].ChartType = SeriesChartType.Column;
                    break;
                case 2:
                    this.chart.Series["ACV (V)"].ChartType = SeriesChartType.Point;
                    break;
                case 3:
                    this.chart.Series["ACV (V)"].ChartType = SeriesChartType.Area;
                    break;
            }
            this.chart.Focus();
        }

        private void chart_SizeChanged(object sender, EventArgs e)
        {
            // Keeps the combo 60 px from the chart's right edge as the chart resizes.
            comboBox1.Location = new Point(chart.Size.Width - 60, comboBox1.Location.Y);
        }

        private void comboBox2_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Same index mapping as comboBox1, applied to both current series together.
            switch (comboBox2.SelectedIndex)
            {
                case 0:
                    this.chart.Series["Io (mA/A)"].ChartType = SeriesChartType.Line;
                    this.chart.Series["Ior (mA)"].ChartType = SeriesChartType.Line;
                    break;
                case 1:
                    this.chart.Series["Io (mA/A)"].ChartType = SeriesChartType.Column;
                    this.chart.Series["Ior (mA)"].ChartType = SeriesChartType.Column;
                    break;
                case 2:
                    this.chart.Series["Io (mA/A)"].ChartType = SeriesChartType.Point;
                    this.chart.Series["Ior (mA)"].ChartType = SeriesChartType.Point;
                    break;
                case 3:
                    this.chart.Series["Io (mA/A)"].ChartType = SeriesChartType.Area;
                    this.chart.Series["Ior (mA)"].ChartType = SeriesChartType.Area;
                    break;
            }
            this.chart.Focus();
        }

        private void openToolStripMenuItem_Click(object sender, EventArgs e)
        {
            openFile();
        }

        private void openFile()
        {

            // Does nothing while measuring. The current data must be empty or cleared with
            // confirmation first, and Cancel ends the open.
            if (this.toolStripButtonStop.Enabled)
            {
                return;
            }
            if (!deleteData())
            {
                return;
            }
            OpenFileDialog dlg = new OpenFileDialog();
            dlg.RestoreDirectory = true;
            dlg.Filter = "ログファイル(*.csv)|*.csv";
            if (dlg.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                string fileName = dlg.FileName;

                ProgressForm p = null;
                try
                {
                    Stream st = dlg.OpenFile();
                    if (st != null)
                    {
                        this.chart.ChartAreas[0].BackColor = System.Drawing.Color.FromArgb(255, 244, 192);
                        using (StreamReader sr = new StreamReader(st, System.Text.Encoding.GetEncoding("Shift_JIS")))
                        {
                            p = new ProgressForm("データを読み出しています。",this);
                            p.Show();

                            // ファイルプログレス・バー
                            int row = 0;
                            // The first pass only counts lines up to the first empty one. The
                            // count sizes the progress bar and decides how many leading lines to
                            // skip, and the file is then reopened for the second pass.
                            while (true)
                            {
                                String tempDataString = sr.ReadLine();
                                if ((tempDataString == null) || (tempDataString == "\r\n"))
                                    break;
                                row++;
                            }

                            sr.Close();
                            st.Close();
                            // ファイルプログレス・バー
                            if(row==0)
                            {
                                p.Close();
                                p.Dispose();
                                p = null;
                                return;
                            }

                            // From here on the view holds file data, so startMeasure asks before
                            // clearing it.
                            bIsReadData = true;
                            st = dlg.OpenFile();

                            using (StreamReader sr2 = new StreamReader(st, System.Text.Encoding.GetEncoding("Shift_JIS")))
                            {

                                int existPos = 0;
                                int count = 0;
                                // Only the last FileDef.MAX_LINE_NUM lines are loaded, and the
                                // surplus at the start is read and discarded. With 120 lines and a
                                // limit of 100, the first 20 are skipped.
                                if (FileDef.MAX_LINE_NUM < row) 
                                {
                                    //首切れ行数はrow - 表示可能行
                                    for (int i = 0; i < (row - FileDef.MAX_LINE_NUM); i++)
                                    {
                                        sr2.ReadLine();
                                    }
                                }


                                String readDataLines = null;
                                // Chart points are buffered per series and added directly
                                // BLOCK_GRAPH_CNT at a time. The remainder after the loop goes
                                // through drawGraph, which also trims and rescales the axes.
                                double[] IoArray = new double[BLOCK_GRAPH_CNT];
                                int IoCount = 0;
                                double[] IorArray = new double[BLOCK_GRAPH_CNT];
                                int IorCount = 0;
                                double[] VoltArray = new double[BLOCK_GRAPH_CNT];
                                string[] timeArray = new string[BLOCK_GRAPH_CNT];
                                int VoltCount = 0;

                                int totalCount = row > FileDef.MAX_LINE_NUM ? FileDef.MAX_LINE_NUM : row;
                                while (true)
                                {
                                    String tempDataString = sr2.ReadLine();
                                    if ((tempDataString == null) || (tempDataString == "\r\n") || (tempDataString == ""))
                                        break;

                                    readDataLines += tempDataString + "\r\n";
                                    existPos++;
                                    // Text is appended in batches of 1000 lines to reduce
                                    // RichTextBox updates. The last partial batch is appended
                                    // after the loop.
                                    if (existPos % 1000 == 0)
                                    {
                                        this.richTextBox.AppendText(readDataLines);
                                        this.richTextBox.ScrollToCaret();
                                        readDataLines = null;
                                    }

                                    string[] items = tempDataString.Split(',');
                                    // Lines with fewer than 8 fields stay in the text but add no
                                    // chart points and no progress step. Field 3 is Io with its
                                    // unit in field 4, field 5 is Ior, field 7 the voltage, and
                                    // field 0 the timestamp used as the ACV label.
                                    if (items.Length >= 8)
                                    {
                                        String tempDataString2 = items[3];
                                        
                                        double value = 0;
                                        if (double.TryParse(tempDataString2, out value))
                                        {
                                            string unit = items[4].Trim();
                                            // An A reading is plotted in mA, as during live
                                            // measurement: 1.5 A becomes 1500.
                                            if(unit == "A")
                                            {
                                                value *= 1000;
                                            }
                                            IoArray[IoCount] = value;
                                            IoCount++;
                                        }

                                        if (IoCount >= BLOCK_GRAPH_CNT)
                                        {
                                            for (int i = 0; i < BLOCK_GRAPH_CNT; i++)
                                            {
                                                DataPoint point = new DataPoint();
                                                point.XValue = 0;
                                                // Io and Ior points carry only a Y value. The
                                                // voltage points below also carry the time string as
                                                // X.
                                                point.YValues = new double[] { IoArray[i] };
                                                this.chart.Series["Io (mA/A)"].Points.Add(point);
                                            }
                                            IoCount = 0;
                                        }

                                        tempDataString2 = items[5];
                                        if (double.TryParse(tempDataString2, out value))
                                        {
                                            IorArray[IorCount] = value;
                                            IorCount++;
                                        }
                                        if (IorCount >= BLOCK_GRAPH_CNT)
                                        {
                                            for(int i = 0; i < BLOCK_GRAPH_CNT ; i++)
                                            {
                                                DataPoint point = new DataPoint();
                                                point.XValue = 0;
                                                point.YValues = new double[] { IorArray[i] };
                                                this.chart.Series["Ior (mA)"].Points.Add(point);
                                            }
                                            IorCount = 0;
                                        }

                                        tempDataString2 = items[7];
                                        if (double.TryParse(tempDataString2, out value))
                                        {
                                            VoltArray[VoltCount] = value;
                                            timeArray[VoltCount] = items[0];
                                            VoltCount++;
                                        }
                                        
                                        if (VoltCount>=BLOCK_GRAPH_CNT)
                                        {
                                            for(int i = 0; i < BLOCK_GRAPH_CNT ; i++)
                                            {
                                                DataPoint point = new DataPoint();
                                                point.SetValueXY(timeArray[i], VoltArray[i]);
                                                this.chart.Series["ACV (V)"].Points.Add(point);
                                            }
                                            VoltCount = 0;
                                        }
                                        if (p != null)
                                        {
                                            // Progress as a share of the lines being loaded: 500
                                            // of 1000 lines with ProgressMaxValue 100 gives 50.
                                            // changeValue is called only when the whole-number
                                            // step changes.
                                            int val = (existPos * p.ProgressMaxValue) / totalCount;
                                            if (count != val && val <= p.ProgressMaxValue)
                                            {
                                                count = val;
                                                p.changeValue(val);
                                            }
                                        }
                                        // DoEvents keeps the window and the progress form
                                        // repainting during a long load, which also lets other UI
                                        // events run in the middle of the load.
                                        Application.DoEvents();
                                    }
                                }
                                if (readDataLines != null)
                                {
                                    this.richTextBox.AppendText(readDataLines);
                                    this.richTextBox.ScrollToCaret();
                                }
                                if (IoCount != 0)
                                {
                                    for (int i = 0; i < IoCount; i++ )
                                    {
                                        drawGraph(IoArray[i], DEF.IO, null);
                                        // The leftover points continue the progress count past
                                        // existPos. The val <= ProgressMaxValue test stops the bar
                                        // from going past its maximum.
                                        int val = ((existPos + i) * p.ProgressMaxValue) / totalCount;
                                        if (count != val && val <= p.ProgressMaxValue)
                                        {
                                            count = val;
                                            p.changeValue(val);
                                        }

                                    }
                                }
                                if (IorCount != 0)
                                {
                                    for (int i = 0; i < IorCount; i++)
                                    {
                                        drawGraph(IorArray[i], DEF.IOR, null);
                                        int val = ((existPos + i) * p.ProgressMaxValue) / totalCount;
                                        if (count != val && val <= p.ProgressMaxValue)
                                        {
                                            count = val;
                                            p.changeValue(val);
                                        }
                                    }
                                }
                                if (VoltCount != 0)
                                {
                                    for (int i = 0; i < VoltCount; i++)
                                    {
                                        drawGraph(VoltArray[i], DEF.V, timeArray[i]);
                                    }
                                }

                                sr2.Close();
                            }
                            st.Close();
                            p.Close();
                            p.Dispose();
                        }
                    }

                }
                catch (Exception ex)
                {
                    // Any error closes the progress form and is shown as a message. Whatever was
                    // loaded before the error stays in the view.
                    if(p!=null)
                    {
                        p.Close();
                        p.Dispose();
                        p = null;
                    }
                    MessageBox.Show(ex.Message, "I0R Link", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
            }
        }

        private void I0R500ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The menu check and window title change at once. SettingData is saved and the labels
            // refreshed only when the type actually changes.
            setI0R500GuiControl();
            if (SettingData.Instance.IorType != TYPE.I0R500)
            {
                SettingData.Instance.IorType = TYPE.I0R500;
                SettingData.SaveToXmlFile();
                dispSettingInfo();

            }
        }

        private void I0R100ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            setI0R100GuiControl();
            if (SettingData.Instance.IorType != TYPE.I0R100)
            {
                SettingData.Instance.IorType = TYPE.I0R100;
                SettingData.SaveToXmlFile();
                dispSettingInfo();
            }
        }

        private void blinkTimer_Tick(object sender, EventArgs e)
        {
            // Each tick, every 500 ms by the designer setting, flips each overloaded value between
            // red and black, giving a one-second blink cycle. Values that are not overloaded are
            // set to black by setI0Rdata.
            if (bIsIoOverLoad)
            {
                if (bIsIoOLOn)
                {
                    IoValue.ForeColor = Color.Black;
                    bIsIoOLOn = false;
                }
                else
                {
                    IoValue.ForeColor = Color.Red;
                    bIsIoOLOn = true;
                }
            }
            if (bIsIorOverLoad)
            {
                if (bIsIorOLOn)
                {
                    IgrValue.ForeColor = Color.Black;
                    bIsIorOLOn = false;
                }
                else
                {
                    IgrValue.ForeColor = Color.Red;
                    bIsIorOLOn = true;
                }
            }
            if (bIsVoltOverLoad)
            {
                if (bIsACVOLOn)
                {
                    VoltValue.ForeColor = Color.Black;
                    bIsACVOLOn = false;
                }
                else
                {
                    VoltValue.ForeColor = Color.Red; 
                    bIsACVOLOn = true;
                }
            }
        }

        private void setValueTextColor()
        {
            // Called after the blink timer stops, so overloaded values end solid red instead of in
            // whatever phase the blink stopped.
            IoValue.ForeColor = (bIsIoOverLoad == true) ? Color.Red : Color.Black;

            IgrValue.ForeColor = (bIsIorOverLoad == true) ? Color.Red : Color.Black;

            VoltValue.ForeColor = (bIsVoltOverLoad == true) ? Color.Red : Color.Black;
        }

        private void chart_MouseDown(object sender, MouseEventArgs e)
        {
            this.chart.Focus();
        }

        private void cnt1stToolStripMenuItem_Click(object sender, EventArgs e)
        {
            cnt1stToolStripMenuItem.Checked = true;
            cnt2ndToolStripMenuItem.Checked = false;
            cnt3rdToolStripMenuItem.Checked = false;
            // Saved at once, but MaxCount is reloaded only by startMeasure, so the trimming limit
            // changes at the next start.
            SettingData.Instance.maxDataCount = TextDef.MAX_LINE_NUM1;
            SettingData.SaveToXmlFile();
        }

        private void cnt2ndToolStripMenuItem_Click(object sender, EventArgs e)
        {
            cnt1stToolStripMenuItem.Checked = false;
            cnt2ndToolStripMenuItem.Checked = true;
            cnt3rdToolStripMenuItem.Checked = false;
            SettingData.Instance.maxDataCount = TextDef.MAX_LINE_NUM2;
            SettingData.SaveToXmlFile();
        }

        private void cnt3rdToolStripMenuItem_Click(object sender, EventArgs e)
        {
            cnt1stToolStripMenuItem.Checked = false;
            cnt2ndToolStripMenuItem.Checked = false;
            cnt3rdToolStripMenuItem.Checked = true;
            SettingData.Instance.maxDataCount = TextDef.MAX_LINE_NUM3;
            SettingData.SaveToXmlFile();
        }

        private void chart_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            // Double-click undoes any zoom made by selecting with the chart cursors, on X, Y and
            // the secondary Y axis.
            this.chart.ChartAreas[0].AxisX.ScaleView.ZoomReset();
            this.chart.ChartAreas[0].AxisY.ScaleView.ZoomReset();
            this.chart.ChartAreas[0].AxisY2.ScaleView.ZoomReset();
        }
        //******************************2014/10/8ここまで***********************************

    }
}
