namespace I0RLinkSoft
{
    partial class MainForm
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainForm));
            System.Windows.Forms.DataVisualization.Charting.ChartArea chartArea1 = new System.Windows.Forms.DataVisualization.Charting.ChartArea();
            System.Windows.Forms.DataVisualization.Charting.Legend legend1 = new System.Windows.Forms.DataVisualization.Charting.Legend();
            System.Windows.Forms.DataVisualization.Charting.Series series1 = new System.Windows.Forms.DataVisualization.Charting.Series();
            System.Windows.Forms.DataVisualization.Charting.Series series2 = new System.Windows.Forms.DataVisualization.Charting.Series();
            System.Windows.Forms.DataVisualization.Charting.Series series3 = new System.Windows.Forms.DataVisualization.Charting.Series();
            this.menuStrip1 = new System.Windows.Forms.MenuStrip();
            this.toolStripMenuItemFile = new System.Windows.Forms.ToolStripMenuItem();
            this.openToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.保存ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.終了XToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.操作OToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.接続ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.終了EToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.データ削除DToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.設定SToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.ポート選択ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.取込み間隔ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.イベント記録ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.機種選択MToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.I0R500ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.I0R100ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.dataMaxToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.cnt1stToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.cnt2ndToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.cnt3rdToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.ヘルプHToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.目次CToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.バージョンVToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.toolStripButtonStart = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonSuspend = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonStop = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripButtonDelete = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripButtonSave = new System.Windows.Forms.ToolStripButton();
            this.splitter1 = new System.Windows.Forms.Splitter();
            this.label3 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.labelI0 = new System.Windows.Forms.Label();
            this.richTextBox = new System.Windows.Forms.RichTextBox();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.labelIorEr = new System.Windows.Forms.Label();
            this.pictureBoxIorEr = new System.Windows.Forms.PictureBox();
            this.VoltValue = new System.Windows.Forms.Label();
            this.IgrValue = new System.Windows.Forms.Label();
            this.IoValue = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.functionLabel = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.lpfLabel = new System.Windows.Forms.Label();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.buttonMaxClear = new System.Windows.Forms.Button();
            this.labelI0RMaxDate = new System.Windows.Forms.Label();
            this.labelI0RMax = new System.Windows.Forms.Label();
            this.labelI0MaxDate = new System.Windows.Forms.Label();
            this.labelI0Max = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.labelI0MaxTitle = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this.labelAmAValue = new System.Windows.Forms.Label();
            this.labelAmAText = new System.Windows.Forms.Label();
            this.labelIorLimit = new System.Windows.Forms.Label();
            this.labelIoLimit = new System.Windows.Forms.Label();
            this.label11 = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.labelPort = new System.Windows.Forms.Label();
            this.labelInterval = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.reponseTimer = new System.Windows.Forms.Timer(this.components);
            this.startTimeLabel = new System.Windows.Forms.Label();
            this.panel1 = new System.Windows.Forms.Panel();
            this.comboBox2 = new System.Windows.Forms.ComboBox();
            this.comboBox1 = new System.Windows.Forms.ComboBox();
            this.chart = new System.Windows.Forms.DataVisualization.Charting.Chart();
            this.label12 = new System.Windows.Forms.Label();
            this.blinkTimer = new System.Windows.Forms.Timer(this.components);
            this.menuStrip1.SuspendLayout();
            this.toolStrip1.SuspendLayout();
            this.groupBox3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxIorEr)).BeginInit();
            this.groupBox1.SuspendLayout();
            this.groupBox4.SuspendLayout();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.chart)).BeginInit();
            this.SuspendLayout();
            // 
            // menuStrip1
            // 
            this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItemFile,
            this.操作OToolStripMenuItem,
            this.設定SToolStripMenuItem,
            this.ヘルプHToolStripMenuItem});
            this.menuStrip1.Location = new System.Drawing.Point(0, 0);
            this.menuStrip1.Name = "menuStrip1";
            this.menuStrip1.Size = new System.Drawing.Size(662, 26);
            this.menuStrip1.TabIndex = 0;
            this.menuStrip1.Text = "menuStrip1";
            // 
            // toolStripMenuItemFile
            // 
            this.toolStripMenuItemFile.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.openToolStripMenuItem,
            this.保存ToolStripMenuItem,
            this.終了XToolStripMenuItem});
            this.toolStripMenuItemFile.Name = "toolStripMenuItemFile";
            this.toolStripMenuItemFile.Size = new System.Drawing.Size(85, 22);
            this.toolStripMenuItemFile.Text = "ファイル(&F)";
            this.toolStripMenuItemFile.Click += new System.EventHandler(this.toolStripMenuItemFile_Click);
            // 
            // openToolStripMenuItem
            // 
            this.openToolStripMenuItem.Name = "openToolStripMenuItem";
            this.openToolStripMenuItem.Size = new System.Drawing.Size(119, 22);
            this.openToolStripMenuItem.Text = "開く(&O)";
            this.openToolStripMenuItem.Click += new System.EventHandler(this.openToolStripMenuItem_Click);
            // 
            // 保存ToolStripMenuItem
            // 
            this.保存ToolStripMenuItem.Name = "保存ToolStripMenuItem";
            this.保存ToolStripMenuItem.Size = new System.Drawing.Size(119, 22);
            this.保存ToolStripMenuItem.Text = "保存(&S)";
            this.保存ToolStripMenuItem.Click += new System.EventHandler(this.保存ToolStripMenuItem_Click);
            // 
            // 終了XToolStripMenuItem
            // 
            this.終了XToolStripMenuItem.Name = "終了XToolStripMenuItem";
            this.終了XToolStripMenuItem.Size = new System.Drawing.Size(119, 22);
            this.終了XToolStripMenuItem.Text = "終了(&X)";
            this.終了XToolStripMenuItem.Click += new System.EventHandler(this.終了XToolStripMenuItem_Click);
            // 
            // 操作OToolStripMenuItem
            // 
            this.操作OToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.接続ToolStripMenuItem,
            this.終了EToolStripMenuItem,
            this.データ削除DToolStripMenuItem});
            this.操作OToolStripMenuItem.Name = "操作OToolStripMenuItem";
            this.操作OToolStripMenuItem.Size = new System.Drawing.Size(63, 22);
            this.操作OToolStripMenuItem.Text = "操作(&O)";
            // 
            // 接続ToolStripMenuItem
            // 
            this.接続ToolStripMenuItem.Name = "接続ToolStripMenuItem";
            this.接続ToolStripMenuItem.Size = new System.Drawing.Size(155, 22);
            this.接続ToolStripMenuItem.Text = "開始(&S)";
            this.接続ToolStripMenuItem.Click += new System.EventHandler(this.接続ToolStripMenuItem_Click);
            // 
            // 終了EToolStripMenuItem
            // 
            this.終了EToolStripMenuItem.Name = "終了EToolStripMenuItem";
            this.終了EToolStripMenuItem.Size = new System.Drawing.Size(155, 22);
            this.終了EToolStripMenuItem.Text = "終了(&E)";
            this.終了EToolStripMenuItem.Click += new System.EventHandler(this.終了EToolStripMenuItem_Click);
            // 
            // データ削除DToolStripMenuItem
            // 
            this.データ削除DToolStripMenuItem.Name = "データ削除DToolStripMenuItem";
            this.データ削除DToolStripMenuItem.Size = new System.Drawing.Size(155, 22);
            this.データ削除DToolStripMenuItem.Text = "データ削除(&D)";
            this.データ削除DToolStripMenuItem.Click += new System.EventHandler(this.データ削除DToolStripMenuItem_Click);
            // 
            // 設定SToolStripMenuItem
            // 
            this.設定SToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.ポート選択ToolStripMenuItem,
            this.取込み間隔ToolStripMenuItem,
            this.イベント記録ToolStripMenuItem,
            this.機種選択MToolStripMenuItem,
            this.dataMaxToolStripMenuItem});
            this.設定SToolStripMenuItem.Name = "設定SToolStripMenuItem";
            this.設定SToolStripMenuItem.Size = new System.Drawing.Size(62, 22);
            this.設定SToolStripMenuItem.Text = "設定(&S)";
            // 
            // ポート選択ToolStripMenuItem
            // 
            this.ポート選択ToolStripMenuItem.Name = "ポート選択ToolStripMenuItem";
            this.ポート選択ToolStripMenuItem.Size = new System.Drawing.Size(202, 22);
            this.ポート選択ToolStripMenuItem.Text = "ポート選択(&D)";
            this.ポート選択ToolStripMenuItem.Click += new System.EventHandler(this.ポート選択ToolStripMenuItem_Click);
            // 
            // 取込み間隔ToolStripMenuItem
            // 
            this.取込み間隔ToolStripMenuItem.Name = "取込み間隔ToolStripMenuItem";
            this.取込み間隔ToolStripMenuItem.Size = new System.Drawing.Size(202, 22);
            this.取込み間隔ToolStripMenuItem.Text = "取込間隔(&A)";
            this.取込み間隔ToolStripMenuItem.Click += new System.EventHandler(this.取込み間隔ToolStripMenuItem_Click);
            // 
            // イベント記録ToolStripMenuItem
            // 
            this.イベント記録ToolStripMenuItem.Name = "イベント記録ToolStripMenuItem";
            this.イベント記録ToolStripMenuItem.Size = new System.Drawing.Size(202, 22);
            this.イベント記録ToolStripMenuItem.Text = "イベント記録(&E)";
            this.イベント記録ToolStripMenuItem.Click += new System.EventHandler(this.イベント記録ToolStripMenuItem_Click);
            // 
            // 機種選択MToolStripMenuItem
            // 
            this.機種選択MToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.I0R500ToolStripMenuItem,
            this.I0R100ToolStripMenuItem});
            this.機種選択MToolStripMenuItem.Name = "機種選択MToolStripMenuItem";
            this.機種選択MToolStripMenuItem.Size = new System.Drawing.Size(202, 22);
            this.機種選択MToolStripMenuItem.Text = "機種選択(&M)";
            // 
            // I0R500ToolStripMenuItem
            // 
            this.I0R500ToolStripMenuItem.Checked = true;
            this.I0R500ToolStripMenuItem.CheckState = System.Windows.Forms.CheckState.Checked;
            this.I0R500ToolStripMenuItem.Name = "I0R500ToolStripMenuItem";
            this.I0R500ToolStripMenuItem.Size = new System.Drawing.Size(122, 22);
            this.I0R500ToolStripMenuItem.Text = "I0R-500";
            this.I0R500ToolStripMenuItem.Click += new System.EventHandler(this.I0R500ToolStripMenuItem_Click);
            // 
            // I0R100ToolStripMenuItem
            // 
            this.I0R100ToolStripMenuItem.Name = "I0R100ToolStripMenuItem";
            this.I0R100ToolStripMenuItem.Size = new System.Drawing.Size(122, 22);
            this.I0R100ToolStripMenuItem.Text = "I0R-100";
            this.I0R100ToolStripMenuItem.Click += new System.EventHandler(this.I0R100ToolStripMenuItem_Click);
            // 
            // dataMaxToolStripMenuItem
            // 
            this.dataMaxToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.cnt1stToolStripMenuItem,
            this.cnt2ndToolStripMenuItem,
            this.cnt3rdToolStripMenuItem});
            this.dataMaxToolStripMenuItem.Name = "dataMaxToolStripMenuItem";
            this.dataMaxToolStripMenuItem.Size = new System.Drawing.Size(202, 22);
            this.dataMaxToolStripMenuItem.Text = "データ表示最大件数(&C)";
            // 
            // cnt1stToolStripMenuItem
            // 
            this.cnt1stToolStripMenuItem.Name = "cnt1stToolStripMenuItem";
            this.cnt1stToolStripMenuItem.Size = new System.Drawing.Size(127, 22);
            this.cnt1stToolStripMenuItem.Text = "1,000件";
            this.cnt1stToolStripMenuItem.Click += new System.EventHandler(this.cnt1stToolStripMenuItem_Click);
            // 
            // cnt2ndToolStripMenuItem
            // 
            this.cnt2ndToolStripMenuItem.Name = "cnt2ndToolStripMenuItem";
            this.cnt2ndToolStripMenuItem.Size = new System.Drawing.Size(127, 22);
            this.cnt2ndToolStripMenuItem.Text = "5,000件";
            this.cnt2ndToolStripMenuItem.Click += new System.EventHandler(this.cnt2ndToolStripMenuItem_Click);
            // 
            // cnt3rdToolStripMenuItem
            // 
            this.cnt3rdToolStripMenuItem.Name = "cnt3rdToolStripMenuItem";
            this.cnt3rdToolStripMenuItem.Size = new System.Drawing.Size(127, 22);
            this.cnt3rdToolStripMenuItem.Text = "10,000件";
            this.cnt3rdToolStripMenuItem.Click += new System.EventHandler(this.cnt3rdToolStripMenuItem_Click);
            // 
            // ヘルプHToolStripMenuItem
            // 
            this.ヘルプHToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.目次CToolStripMenuItem,
            this.toolStripMenuItem1,
            this.バージョンVToolStripMenuItem});
            this.ヘルプHToolStripMenuItem.Name = "ヘルプHToolStripMenuItem";
            this.ヘルプHToolStripMenuItem.Size = new System.Drawing.Size(75, 22);
            this.ヘルプHToolStripMenuItem.Text = "ヘルプ(&H)";
            // 
            // 目次CToolStripMenuItem
            // 
            this.目次CToolStripMenuItem.Name = "目次CToolStripMenuItem";
            this.目次CToolStripMenuItem.Size = new System.Drawing.Size(172, 22);
            this.目次CToolStripMenuItem.Text = "目次(&C)";
            this.目次CToolStripMenuItem.Click += new System.EventHandler(this.目次CToolStripMenuItem_Click);
            // 
            // toolStripMenuItem1
            // 
            this.toolStripMenuItem1.Name = "toolStripMenuItem1";
            this.toolStripMenuItem1.Size = new System.Drawing.Size(172, 22);
            this.toolStripMenuItem1.Text = "BRIVOLOR Web(&W)";
            this.toolStripMenuItem1.Click += new System.EventHandler(this.toolStripMenuItem1_Click);
            // 
            // バージョンVToolStripMenuItem
            // 
            this.バージョンVToolStripMenuItem.Name = "バージョンVToolStripMenuItem";
            this.バージョンVToolStripMenuItem.Size = new System.Drawing.Size(172, 22);
            this.バージョンVToolStripMenuItem.Text = "バージョン(&A)";
            this.バージョンVToolStripMenuItem.Click += new System.EventHandler(this.バージョンVToolStripMenuItem_Click);
            // 
            // toolStrip1
            // 
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripButtonStart,
            this.toolStripButtonSuspend,
            this.toolStripButtonStop,
            this.toolStripSeparator1,
            this.toolStripButtonDelete,
            this.toolStripSeparator2,
            this.toolStripButtonSave});
            this.toolStrip1.Location = new System.Drawing.Point(0, 26);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new System.Drawing.Size(662, 25);
            this.toolStrip1.TabIndex = 1;
            this.toolStrip1.Text = "toolStrip1";
            // 
            // toolStripButtonStart
            // 
            this.toolStripButtonStart.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButtonStart.Image")));
            this.toolStripButtonStart.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButtonStart.Name = "toolStripButtonStart";
            this.toolStripButtonStart.Size = new System.Drawing.Size(52, 22);
            this.toolStripButtonStart.Text = "開始";
            this.toolStripButtonStart.Click += new System.EventHandler(this.toolStripButtonStart_Click);
            // 
            // toolStripButtonSuspend
            // 
            this.toolStripButtonSuspend.AutoSize = false;
            this.toolStripButtonSuspend.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButtonSuspend.Image")));
            this.toolStripButtonSuspend.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButtonSuspend.Name = "toolStripButtonSuspend";
            this.toolStripButtonSuspend.Size = new System.Drawing.Size(76, 22);
            this.toolStripButtonSuspend.Text = "一時停止";
            this.toolStripButtonSuspend.Click += new System.EventHandler(this.toolStripButtonSuspend_Click);
            // 
            // toolStripButtonStop
            // 
            this.toolStripButtonStop.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButtonStop.Image")));
            this.toolStripButtonStop.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButtonStop.Name = "toolStripButtonStop";
            this.toolStripButtonStop.Size = new System.Drawing.Size(52, 22);
            this.toolStripButtonStop.Text = "終了";
            this.toolStripButtonStop.Click += new System.EventHandler(this.toolStripButtonStop_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(6, 25);
            // 
            // toolStripButtonDelete
            // 
            this.toolStripButtonDelete.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButtonDelete.Image")));
            this.toolStripButtonDelete.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButtonDelete.Name = "toolStripButtonDelete";
            this.toolStripButtonDelete.Size = new System.Drawing.Size(52, 22);
            this.toolStripButtonDelete.Text = "削除";
            this.toolStripButtonDelete.Click += new System.EventHandler(this.toolStripButtonDelete_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(6, 25);
            // 
            // toolStripButtonSave
            // 
            this.toolStripButtonSave.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButtonSave.Image")));
            this.toolStripButtonSave.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButtonSave.Name = "toolStripButtonSave";
            this.toolStripButtonSave.Size = new System.Drawing.Size(52, 22);
            this.toolStripButtonSave.Text = "保存";
            this.toolStripButtonSave.Click += new System.EventHandler(this.toolStripButtonSave_Click);
            // 
            // splitter1
            // 
            this.splitter1.Location = new System.Drawing.Point(0, 51);
            this.splitter1.Name = "splitter1";
            this.splitter1.Size = new System.Drawing.Size(294, 459);
            this.splitter1.TabIndex = 13;
            this.splitter1.TabStop = false;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("Arial", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label3.Location = new System.Drawing.Point(4, 118);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(53, 24);
            this.label3.TabIndex = 24;
            this.label3.Text = "ACV";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("Arial", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label2.Location = new System.Drawing.Point(4, 74);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(36, 24);
            this.label2.TabIndex = 23;
            this.label2.Text = "Ior";
            // 
            // labelI0
            // 
            this.labelI0.AutoSize = true;
            this.labelI0.Font = new System.Drawing.Font("Arial", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelI0.Location = new System.Drawing.Point(4, 29);
            this.labelI0.Name = "labelI0";
            this.labelI0.Size = new System.Drawing.Size(28, 24);
            this.labelI0.TabIndex = 22;
            this.labelI0.Text = "Io";
            // 
            // richTextBox
            // 
            this.richTextBox.Dock = System.Windows.Forms.DockStyle.Top;
            this.richTextBox.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.richTextBox.Location = new System.Drawing.Point(294, 51);
            this.richTextBox.Name = "richTextBox";
            this.richTextBox.Size = new System.Drawing.Size(368, 230);
            this.richTextBox.TabIndex = 25;
            this.richTextBox.Text = "";
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.labelIorEr);
            this.groupBox3.Controls.Add(this.pictureBoxIorEr);
            this.groupBox3.Controls.Add(this.VoltValue);
            this.groupBox3.Controls.Add(this.IgrValue);
            this.groupBox3.Controls.Add(this.IoValue);
            this.groupBox3.Controls.Add(this.label3);
            this.groupBox3.Controls.Add(this.labelI0);
            this.groupBox3.Controls.Add(this.label2);
            this.groupBox3.Location = new System.Drawing.Point(12, 186);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(266, 152);
            this.groupBox3.TabIndex = 27;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "計測値";
            // 
            // labelIorEr
            // 
            this.labelIorEr.AutoSize = true;
            this.labelIorEr.Location = new System.Drawing.Point(93, 83);
            this.labelIorEr.Name = "labelIorEr";
            this.labelIorEr.Size = new System.Drawing.Size(32, 12);
            this.labelIorEr.TabIndex = 34;
            this.labelIorEr.Text = "エラー";
            // 
            // pictureBoxIorEr
            // 
            this.pictureBoxIorEr.Image = ((System.Drawing.Image)(resources.GetObject("pictureBoxIorEr.Image")));
            this.pictureBoxIorEr.Location = new System.Drawing.Point(76, 81);
            this.pictureBoxIorEr.Name = "pictureBoxIorEr";
            this.pictureBoxIorEr.Size = new System.Drawing.Size(23, 17);
            this.pictureBoxIorEr.TabIndex = 36;
            this.pictureBoxIorEr.TabStop = false;
            // 
            // VoltValue
            // 
            this.VoltValue.AutoSize = true;
            this.VoltValue.Font = new System.Drawing.Font("Arial", 20.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.VoltValue.Location = new System.Drawing.Point(70, 111);
            this.VoltValue.Name = "VoltValue";
            this.VoltValue.Size = new System.Drawing.Size(0, 32);
            this.VoltValue.TabIndex = 27;
            // 
            // IgrValue
            // 
            this.IgrValue.AutoSize = true;
            this.IgrValue.Font = new System.Drawing.Font("Arial", 20.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.IgrValue.Location = new System.Drawing.Point(70, 67);
            this.IgrValue.Name = "IgrValue";
            this.IgrValue.Size = new System.Drawing.Size(0, 32);
            this.IgrValue.TabIndex = 26;
            // 
            // IoValue
            // 
            this.IoValue.AutoSize = true;
            this.IoValue.Font = new System.Drawing.Font("Arial", 20.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.IoValue.Location = new System.Drawing.Point(70, 24);
            this.IoValue.Name = "IoValue";
            this.IoValue.Size = new System.Drawing.Size(0, 32);
            this.IoValue.TabIndex = 25;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label4.Location = new System.Drawing.Point(14, 64);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(72, 12);
            this.label4.TabIndex = 28;
            this.label4.Text = "ファンクション:";
            // 
            // functionLabel
            // 
            this.functionLabel.AutoSize = true;
            this.functionLabel.Font = new System.Drawing.Font("MS UI Gothic", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.functionLabel.ForeColor = System.Drawing.SystemColors.ControlText;
            this.functionLabel.Location = new System.Drawing.Point(92, 62);
            this.functionLabel.Name = "functionLabel";
            this.functionLabel.Size = new System.Drawing.Size(0, 19);
            this.functionLabel.TabIndex = 29;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label6.Location = new System.Drawing.Point(203, 64);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(31, 12);
            this.label6.TabIndex = 30;
            this.label6.Text = "LPF:";
            // 
            // lpfLabel
            // 
            this.lpfLabel.AutoSize = true;
            this.lpfLabel.Font = new System.Drawing.Font("MS UI Gothic", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lpfLabel.Location = new System.Drawing.Point(236, 63);
            this.lpfLabel.Name = "lpfLabel";
            this.lpfLabel.Size = new System.Drawing.Size(0, 15);
            this.lpfLabel.TabIndex = 31;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.buttonMaxClear);
            this.groupBox1.Controls.Add(this.labelI0RMaxDate);
            this.groupBox1.Controls.Add(this.labelI0RMax);
            this.groupBox1.Controls.Add(this.labelI0MaxDate);
            this.groupBox1.Controls.Add(this.labelI0Max);
            this.groupBox1.Controls.Add(this.label7);
            this.groupBox1.Controls.Add(this.labelI0MaxTitle);
            this.groupBox1.Location = new System.Drawing.Point(17, 347);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(261, 110);
            this.groupBox1.TabIndex = 32;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "最大値";
            // 
            // buttonMaxClear
            // 
            this.buttonMaxClear.Location = new System.Drawing.Point(206, 13);
            this.buttonMaxClear.Name = "buttonMaxClear";
            this.buttonMaxClear.Size = new System.Drawing.Size(49, 23);
            this.buttonMaxClear.TabIndex = 29;
            this.buttonMaxClear.Text = "クリア";
            this.buttonMaxClear.UseVisualStyleBackColor = true;
            this.buttonMaxClear.Click += new System.EventHandler(this.buttonMaxClear_Click);
            // 
            // labelI0RMaxDate
            // 
            this.labelI0RMaxDate.AutoSize = true;
            this.labelI0RMaxDate.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelI0RMaxDate.Location = new System.Drawing.Point(62, 84);
            this.labelI0RMaxDate.Name = "labelI0RMaxDate";
            this.labelI0RMaxDate.Size = new System.Drawing.Size(41, 15);
            this.labelI0RMaxDate.TabIndex = 28;
            this.labelI0RMaxDate.Text = "label8";
            // 
            // labelI0RMax
            // 
            this.labelI0RMax.AutoSize = true;
            this.labelI0RMax.Font = new System.Drawing.Font("Arial", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelI0RMax.Location = new System.Drawing.Point(81, 66);
            this.labelI0RMax.Name = "labelI0RMax";
            this.labelI0RMax.Size = new System.Drawing.Size(50, 18);
            this.labelI0RMax.TabIndex = 27;
            this.labelI0RMax.Text = "label8";
            // 
            // labelI0MaxDate
            // 
            this.labelI0MaxDate.AutoSize = true;
            this.labelI0MaxDate.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelI0MaxDate.Location = new System.Drawing.Point(62, 37);
            this.labelI0MaxDate.Name = "labelI0MaxDate";
            this.labelI0MaxDate.Size = new System.Drawing.Size(41, 15);
            this.labelI0MaxDate.TabIndex = 26;
            this.labelI0MaxDate.Text = "label8";
            // 
            // labelI0Max
            // 
            this.labelI0Max.AutoSize = true;
            this.labelI0Max.Font = new System.Drawing.Font("Arial", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelI0Max.Location = new System.Drawing.Point(80, 19);
            this.labelI0Max.Name = "labelI0Max";
            this.labelI0Max.Size = new System.Drawing.Size(50, 18);
            this.labelI0Max.TabIndex = 25;
            this.labelI0Max.Text = "label8";
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Font = new System.Drawing.Font("Arial", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label7.Location = new System.Drawing.Point(9, 61);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(36, 24);
            this.label7.TabIndex = 24;
            this.label7.Text = "Ior";
            // 
            // labelI0MaxTitle
            // 
            this.labelI0MaxTitle.AutoSize = true;
            this.labelI0MaxTitle.Font = new System.Drawing.Font("Arial", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelI0MaxTitle.Location = new System.Drawing.Point(9, 15);
            this.labelI0MaxTitle.Name = "labelI0MaxTitle";
            this.labelI0MaxTitle.Size = new System.Drawing.Size(28, 24);
            this.labelI0MaxTitle.TabIndex = 23;
            this.labelI0MaxTitle.Text = "Io";
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(14, 18);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(59, 12);
            this.label8.TabIndex = 33;
            this.label8.Text = "取込間隔：";
            // 
            // groupBox4
            // 
            this.groupBox4.Controls.Add(this.labelAmAValue);
            this.groupBox4.Controls.Add(this.labelAmAText);
            this.groupBox4.Controls.Add(this.labelIorLimit);
            this.groupBox4.Controls.Add(this.labelIoLimit);
            this.groupBox4.Controls.Add(this.label11);
            this.groupBox4.Controls.Add(this.label10);
            this.groupBox4.Controls.Add(this.labelPort);
            this.groupBox4.Controls.Add(this.labelInterval);
            this.groupBox4.Controls.Add(this.label9);
            this.groupBox4.Controls.Add(this.label8);
            this.groupBox4.Location = new System.Drawing.Point(17, 86);
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.Size = new System.Drawing.Size(261, 90);
            this.groupBox4.TabIndex = 34;
            this.groupBox4.TabStop = false;
            this.groupBox4.Text = "設定";
            // 
            // labelAmAValue
            // 
            this.labelAmAValue.AutoSize = true;
            this.labelAmAValue.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelAmAValue.Location = new System.Drawing.Point(190, 63);
            this.labelAmAValue.Name = "labelAmAValue";
            this.labelAmAValue.Size = new System.Drawing.Size(88, 15);
            this.labelAmAValue.TabIndex = 42;
            this.labelAmAValue.Text = "labelAmAValue";
            // 
            // labelAmAText
            // 
            this.labelAmAText.AutoSize = true;
            this.labelAmAText.Location = new System.Drawing.Point(115, 66);
            this.labelAmAText.Name = "labelAmAText";
            this.labelAmAText.Size = new System.Drawing.Size(78, 12);
            this.labelAmAText.TabIndex = 41;
            this.labelAmAText.Text = "mA･Aトリガ値：";
            // 
            // labelIorLimit
            // 
            this.labelIorLimit.AutoSize = true;
            this.labelIorLimit.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelIorLimit.Location = new System.Drawing.Point(190, 39);
            this.labelIorLimit.Name = "labelIorLimit";
            this.labelIorLimit.Size = new System.Drawing.Size(48, 15);
            this.labelIorLimit.TabIndex = 40;
            this.labelIorLimit.Text = "label12";
            // 
            // labelIoLimit
            // 
            this.labelIoLimit.AutoSize = true;
            this.labelIoLimit.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelIoLimit.Location = new System.Drawing.Point(190, 18);
            this.labelIoLimit.Name = "labelIoLimit";
            this.labelIoLimit.Size = new System.Drawing.Size(48, 15);
            this.labelIoLimit.TabIndex = 39;
            this.labelIoLimit.Text = "label12";
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(132, 42);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(61, 12);
            this.label11.TabIndex = 38;
            this.label11.Text = "Iorトリガ値：";
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(132, 18);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(57, 12);
            this.label10.TabIndex = 37;
            this.label10.Text = "Ioトリガ値：";
            // 
            // labelPort
            // 
            this.labelPort.AutoSize = true;
            this.labelPort.Location = new System.Drawing.Point(49, 42);
            this.labelPort.Name = "labelPort";
            this.labelPort.Size = new System.Drawing.Size(41, 12);
            this.labelPort.TabIndex = 36;
            this.labelPort.Text = "label10";
            // 
            // labelInterval
            // 
            this.labelInterval.AutoSize = true;
            this.labelInterval.Location = new System.Drawing.Point(70, 18);
            this.labelInterval.Name = "labelInterval";
            this.labelInterval.Size = new System.Drawing.Size(41, 12);
            this.labelInterval.TabIndex = 35;
            this.labelInterval.Text = "label10";
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(14, 42);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(39, 12);
            this.label9.TabIndex = 34;
            this.label9.Text = "ポート：";
            // 
            // reponseTimer
            // 
            this.reponseTimer.Interval = 1000;
            this.reponseTimer.Tick += new System.EventHandler(this.reponseTimer_Tick);
            // 
            // startTimeLabel
            // 
            this.startTimeLabel.AutoSize = true;
            this.startTimeLabel.Location = new System.Drawing.Point(71, 489);
            this.startTimeLabel.Name = "startTimeLabel";
            this.startTimeLabel.Size = new System.Drawing.Size(0, 12);
            this.startTimeLabel.TabIndex = 37;
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.comboBox2);
            this.panel1.Controls.Add(this.comboBox1);
            this.panel1.Controls.Add(this.chart);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(294, 281);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(368, 229);
            this.panel1.TabIndex = 36;
            // 
            // comboBox2
            // 
            this.comboBox2.FormattingEnabled = true;
            this.comboBox2.Items.AddRange(new object[] {
            "線",
            "棒",
            "点",
            "面"});
            this.comboBox2.Location = new System.Drawing.Point(4, 16);
            this.comboBox2.Name = "comboBox2";
            this.comboBox2.Size = new System.Drawing.Size(54, 20);
            this.comboBox2.TabIndex = 40;
            this.comboBox2.Text = "線";
            this.comboBox2.SelectedIndexChanged += new System.EventHandler(this.comboBox2_SelectedIndexChanged);
            // 
            // comboBox1
            // 
            this.comboBox1.FormattingEnabled = true;
            this.comboBox1.Items.AddRange(new object[] {
            "線",
            "棒",
            "点",
            "面"});
            this.comboBox1.Location = new System.Drawing.Point(311, 16);
            this.comboBox1.Name = "comboBox1";
            this.comboBox1.Size = new System.Drawing.Size(54, 20);
            this.comboBox1.TabIndex = 39;
            this.comboBox1.Text = "線";
            this.comboBox1.SelectedIndexChanged += new System.EventHandler(this.comboBox1_SelectedIndexChanged);
            // 
            // chart
            // 
            chartArea1.AxisX.Enabled = System.Windows.Forms.DataVisualization.Charting.AxisEnabled.True;
            chartArea1.AxisX.InterlacedColor = System.Drawing.Color.White;
            chartArea1.AxisX.IsLabelAutoFit = false;
            chartArea1.AxisX.LabelStyle.Angle = 15;
            chartArea1.AxisX.LabelStyle.Interval = 0D;
            chartArea1.AxisX.MajorGrid.LineColor = System.Drawing.Color.DimGray;
            chartArea1.AxisY.MajorGrid.LineColor = System.Drawing.Color.DimGray;
            chartArea1.AxisY.Title = "mA";
            chartArea1.AxisY.TitleAlignment = System.Drawing.StringAlignment.Far;
            chartArea1.AxisY.TitleFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            chartArea1.AxisY2.MajorGrid.LineColor = System.Drawing.Color.DimGray;
            chartArea1.AxisY2.MajorGrid.LineDashStyle = System.Windows.Forms.DataVisualization.Charting.ChartDashStyle.Dot;
            chartArea1.AxisY2.Title = "Volt";
            chartArea1.AxisY2.TitleAlignment = System.Drawing.StringAlignment.Near;
            chartArea1.BackColor = System.Drawing.Color.Silver;
            chartArea1.CursorX.IsUserEnabled = true;
            chartArea1.CursorX.IsUserSelectionEnabled = true;
            chartArea1.CursorX.LineColor = System.Drawing.Color.Blue;
            chartArea1.CursorX.LineDashStyle = System.Windows.Forms.DataVisualization.Charting.ChartDashStyle.Dash;
            chartArea1.CursorX.SelectionColor = System.Drawing.Color.Green;
            chartArea1.CursorY.IsUserEnabled = true;
            chartArea1.CursorY.IsUserSelectionEnabled = true;
            chartArea1.CursorY.LineDashStyle = System.Windows.Forms.DataVisualization.Charting.ChartDashStyle.Dash;
            chartArea1.Name = "ChartArea1";
            this.chart.ChartAreas.Add(chartArea1);
            this.chart.Dock = System.Windows.Forms.DockStyle.Fill;
            legend1.Alignment = System.Drawing.StringAlignment.Center;
            legend1.Docking = System.Windows.Forms.DataVisualization.Charting.Docking.Top;
            legend1.MaximumAutoSize = 30F;
            legend1.Name = "Legend1";
            legend1.TitleAlignment = System.Drawing.StringAlignment.Near;
            this.chart.Legends.Add(legend1);
            this.chart.Location = new System.Drawing.Point(0, 0);
            this.chart.Name = "chart";
            series1.ChartArea = "ChartArea1";
            series1.ChartType = System.Windows.Forms.DataVisualization.Charting.SeriesChartType.Line;
            series1.Color = System.Drawing.Color.Blue;
            series1.Legend = "Legend1";
            series1.MarkerBorderColor = System.Drawing.Color.White;
            series1.MarkerColor = System.Drawing.Color.Blue;
            series1.Name = "Io (mA/A)";
            series2.ChartArea = "ChartArea1";
            series2.ChartType = System.Windows.Forms.DataVisualization.Charting.SeriesChartType.Line;
            series2.Color = System.Drawing.Color.Red;
            series2.Legend = "Legend1";
            series2.MarkerColor = System.Drawing.Color.Red;
            series2.Name = "Ior (mA)";
            series3.ChartArea = "ChartArea1";
            series3.ChartType = System.Windows.Forms.DataVisualization.Charting.SeriesChartType.Line;
            series3.Color = System.Drawing.Color.Green;
            series3.Legend = "Legend1";
            series3.MarkerColor = System.Drawing.Color.Green;
            series3.Name = "ACV (V)";
            series3.YAxisType = System.Windows.Forms.DataVisualization.Charting.AxisType.Secondary;
            this.chart.Series.Add(series1);
            this.chart.Series.Add(series2);
            this.chart.Series.Add(series3);
            this.chart.Size = new System.Drawing.Size(368, 229);
            this.chart.TabIndex = 38;
            this.chart.Text = "chart1";
            this.chart.SizeChanged += new System.EventHandler(this.chart_SizeChanged);
            this.chart.Click += new System.EventHandler(this.chart_Click);
            this.chart.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.chart_MouseDoubleClick);
            this.chart.MouseDown += new System.Windows.Forms.MouseEventHandler(this.chart_MouseDown);
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(15, 489);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(59, 12);
            this.label12.TabIndex = 36;
            this.label12.Text = "開始日時：";
            // 
            // blinkTimer
            // 
            this.blinkTimer.Interval = 500;
            this.blinkTimer.Tick += new System.EventHandler(this.blinkTimer_Tick);
            // 
            // MainForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(662, 510);
            this.Controls.Add(this.startTimeLabel);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.label12);
            this.Controls.Add(this.groupBox4);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.lpfLabel);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.functionLabel);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.groupBox3);
            this.Controls.Add(this.richTextBox);
            this.Controls.Add(this.splitter1);
            this.Controls.Add(this.toolStrip1);
            this.Controls.Add(this.menuStrip1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MainMenuStrip = this.menuStrip1;
            this.Name = "MainForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "I0R通信ソフトウェア";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.MainForm_FormClosing);
            this.Load += new System.EventHandler(this.MainForm_Load);
            this.menuStrip1.ResumeLayout(false);
            this.menuStrip1.PerformLayout();
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxIorEr)).EndInit();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.groupBox4.ResumeLayout(false);
            this.groupBox4.PerformLayout();
            this.panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.chart)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.Windows.Forms.MenuStrip menuStrip1;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemFile;
        private System.Windows.Forms.ToolStripMenuItem 保存ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 終了XToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 操作OToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 接続ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 終了EToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem データ削除DToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 設定SToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem ポート選択ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem ヘルプHToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 目次CToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem バージョンVToolStripMenuItem;
        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.ToolStripButton toolStripButtonStart;
        private System.Windows.Forms.ToolStripButton toolStripButtonStop;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripButton toolStripButtonDelete;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripButton toolStripButtonSave;
        private System.Windows.Forms.Splitter splitter1;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label labelI0;
        private System.Windows.Forms.RichTextBox richTextBox;
        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.Label IoValue;
        private System.Windows.Forms.Label VoltValue;
        private System.Windows.Forms.Label IgrValue;
        private System.Windows.Forms.ToolStripButton toolStripButtonSuspend;
        private System.Windows.Forms.ToolStripMenuItem 取込み間隔ToolStripMenuItem;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label functionLabel;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label lpfLabel;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label labelI0MaxTitle;
        private System.Windows.Forms.Label labelI0Max;
        private System.Windows.Forms.Label labelI0RMaxDate;
        private System.Windows.Forms.Label labelI0RMax;
        private System.Windows.Forms.Label labelI0MaxDate;
        private System.Windows.Forms.Button buttonMaxClear;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.GroupBox groupBox4;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Label labelPort;
        private System.Windows.Forms.Label labelInterval;
        private System.Windows.Forms.ToolStripMenuItem イベント記録ToolStripMenuItem;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.Label labelIorLimit;
        private System.Windows.Forms.Label labelIoLimit;
        private System.Windows.Forms.Timer reponseTimer;
        private System.Windows.Forms.Label startTimeLabel;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.DataVisualization.Charting.Chart chart;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.ComboBox comboBox1;
        private System.Windows.Forms.ComboBox comboBox2;
        private System.Windows.Forms.ToolStripMenuItem openToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 機種選択MToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem I0R500ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem I0R100ToolStripMenuItem;
        private System.Windows.Forms.Timer blinkTimer;
        private System.Windows.Forms.ToolStripMenuItem dataMaxToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem cnt1stToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem cnt2ndToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem cnt3rdToolStripMenuItem;
        private System.Windows.Forms.PictureBox pictureBoxIorEr;
        private System.Windows.Forms.Label labelIorEr;
        private System.Windows.Forms.Label labelAmAValue;
        private System.Windows.Forms.Label labelAmAText;
    }
}
