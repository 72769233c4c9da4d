/*
 * Lets the user name the serial port to use. Load centres the dialog over the main form, lists the
 * names that SerialPort.GetPortNames reports and shows the saved ComName. OK stores the entered
 * name in SettingData, saves it and hands it to the main form's ComportName.
 */
namespace I0RLinkSoft
{
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.IO.Ports;
    using System.Windows.Forms;

    public class PortForm : Form
    {
        private IContainer components;
        private MainForm mainForm;
        private Button buttonCancel;
        private Button buttonOk;
        private Label label1;
        private ComboBox comboBoxPort;

        public PortForm(MainForm frm)
        {
            this.mainForm = frm;
            this.InitializeComponent();
        }

        private void buttonCancel_Click(object sender, EventArgs e)
        {
            this.Close();
            this.Dispose();
        }

        private void buttonOk_Click(object sender, EventArgs e)
        {
            // The name may be typed rather than picked from the list; trimming makes a blank or
            // spaces-only entry count as empty, so it is refused.
            string portName = this.comboBoxPort.Text.Trim();
            if (portName.Length == 0)
            {
                MessageBox.Show("ポート名が入力されていません。", "入力エラー", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return;
            }
            SettingData.Instance.ComName = portName;
            SettingData.SaveToXmlFile();
            this.mainForm.ComportName = portName;
            this.Close();
            this.Dispose();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void PortForm_Load(object sender, EventArgs e)
        {
            this.Location = new Point(this.mainForm.Location.X + ((this.mainForm.Width - this.Width) / 2), this.mainForm.Location.Y + ((this.mainForm.Height - this.Height) / 2));
            // When no ports are reported the list stays empty, but the saved name is still shown.
            this.comboBoxPort.Items.AddRange(SerialPort.GetPortNames());
            this.comboBoxPort.Text = SettingData.Instance.ComName;
        }

        private void InitializeComponent()
        {
            this.buttonCancel = new Button();
            this.buttonOk = new Button();
            this.label1 = new Label();
            this.comboBoxPort = new ComboBox();
            this.SuspendLayout();
            this.buttonCancel.Location = new Point(135, 65);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new Size(75, 23);
            this.buttonCancel.TabIndex = 3;
            this.buttonCancel.Text = "キャンセル";
            this.buttonCancel.UseVisualStyleBackColor = true;
            this.buttonCancel.Click += new EventHandler(this.buttonCancel_Click);
            this.buttonOk.Location = new Point(47, 65);
            this.buttonOk.Name = "buttonOk";
            this.buttonOk.Size = new Size(75, 23);
            this.buttonOk.TabIndex = 2;
            this.buttonOk.Text = "OK";
            this.buttonOk.UseVisualStyleBackColor = true;
            this.buttonOk.Click += new EventHandler(this.buttonOk_Click);
            this.label1.AutoSize = true;
            this.label1.Location = new Point(25, 26);
            this.label1.Name = "label1";
            this.label1.Size = new Size(39, 12);
            this.label1.TabIndex = 0;
            this.label1.Text = "ポート：";
            this.comboBoxPort.FormattingEnabled = true;
            this.comboBoxPort.Location = new Point(82, 23);
            this.comboBoxPort.Name = "comboBoxPort";
            this.comboBoxPort.Size = new Size(121, 20);
            this.comboBoxPort.TabIndex = 1;
            this.AutoScaleDimensions = new SizeF(6f, 12f);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(255, 106);
            this.Controls.Add(this.comboBoxPort);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.buttonCancel);
            this.Controls.Add(this.buttonOk);
            this.Name = "PortForm";
            this.Text = "ポート選択";
            this.Load += new EventHandler(this.PortForm_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
