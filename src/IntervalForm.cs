/*
 * Lets the user choose how often readings are taken: as fast as possible, or every 1 to 59 seconds
 * or minutes. Load centres the dialog over the main form and copies IntervalIndex and
 * IntervalValue from SettingData.Instance into the radio buttons and text box. OK checks the
 * choice, writes both values back and saves the settings, while Cancel closes without writing. One
 * CheckedChanged handler keeps the text box enabled only while fast is not chosen.
 */
namespace I0RLinkSoft
{
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;

    public class IntervalForm : Form
    {
        private IContainer components;
        private MainForm mainForm;
        private Button buttonCancel;
        private Button buttonOk;
        private RadioButton radioButtonFast;
        private RadioButton radioButtonSecond;
        private RadioButton radioButtonMinute;
        private TextBox textBoxValue;
        private Label label1;

        public IntervalForm(MainForm frm)
        {
            this.mainForm = frm;
            this.InitializeComponent();
        }

        private void buttonCancel_Click(object sender, EventArgs e)
        {
            this.Close();
            this.Dispose();
        }

        /// <summary>
        /// The index defaults to FAST when neither seconds nor minutes is checked. The value is
        /// checked only for the timed choices, so with FAST the stored IntervalValue is left as it
        /// was.
        /// </summary>
        private void buttonOk_Click(object sender, EventArgs e)
        {
            int intervalIndex = TimeSelect.FAST;
            if (this.radioButtonSecond.Checked)
            {
                intervalIndex = TimeSelect.SECOND;
            }
            else if (this.radioButtonMinute.Checked)
            {
                intervalIndex = TimeSelect.MINUTE;
            }
            if (intervalIndex != TimeSelect.FAST)
            {
                int intervalValue;
                // Text that does not parse, or that lies outside 1..59 (such as "0" or "60"),
                // shows an error and returns with the dialog still open and nothing stored or
                // saved.
                if (!int.TryParse(this.textBoxValue.Text, out intervalValue) || (intervalValue < 1) || (intervalValue > 59))
                {
                    MessageBox.Show("取込間隔の範囲（1～59）以外です。", "入力エラー", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    return;
                }
                SettingData.Instance.IntervalValue = intervalValue;
            }
            SettingData.Instance.IntervalIndex = intervalIndex;
            SettingData.SaveToXmlFile();
            this.Close();
            this.Dispose();
        }

        private void radioButton_CheckedChanged(object sender, EventArgs e)
        {
            this.textBoxValue.Enabled = !this.radioButtonFast.Checked;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void IntervalForm_Load(object sender, EventArgs e)
        {
            // Centres on the main form by integer halving: with the main form at X 100 and width
            // 800, and this form 300 wide, X is 100 + 250 = 350.
            this.Location = new Point(this.mainForm.Location.X + ((this.mainForm.Width - this.Width) / 2), this.mainForm.Location.Y + ((this.mainForm.Height - this.Height) / 2));
            switch (SettingData.Instance.IntervalIndex)
            {
                case TimeSelect.SECOND:
                    this.radioButtonSecond.Checked = true;
                    break;
                case TimeSelect.MINUTE:
                    this.radioButtonMinute.Checked = true;
                    break;
                default:
                    this.radioButtonFast.Checked = true;
                    break;
            }
            this.textBoxValue.Text = SettingData.Instance.IntervalValue.ToString();
            this.textBoxValue.Enabled = !this.radioButtonFast.Checked;
        }

        private void InitializeComponent()
        {
            this.buttonCancel = new Button();
            this.buttonOk = new Button();
            this.radioButtonFast = new RadioButton();
            this.radioButtonSecond = new RadioButton();
            this.radioButtonMinute = new RadioButton();
            this.textBoxValue = new TextBox();
            this.label1 = new Label();
            this.SuspendLayout();
            this.buttonCancel.Location = new Point(135, 107);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new Size(75, 23);
            this.buttonCancel.TabIndex = 6;
            this.buttonCancel.Text = "キャンセル";
            this.buttonCancel.UseVisualStyleBackColor = true;
            this.buttonCancel.Click += new EventHandler(this.buttonCancel_Click);
            this.buttonOk.Location = new Point(47, 107);
            this.buttonOk.Name = "buttonOk";
            this.buttonOk.Size = new Size(75, 23);
            this.buttonOk.TabIndex = 5;
            this.buttonOk.Text = "OK";
            this.buttonOk.UseVisualStyleBackColor = true;
            this.buttonOk.Click += new EventHandler(this.buttonOk_Click);
            this.radioButtonFast.AutoSize = true;
            this.radioButtonFast.Location = new Point(25, 18);
            this.radioButtonFast.Name = "radioButtonFast";
            this.radioButtonFast.Size = new Size(47, 16);
            this.radioButtonFast.TabIndex = 0;
            this.radioButtonFast.Text = "最速";
            this.radioButtonFast.UseVisualStyleBackColor = true;
            this.radioButtonFast.CheckedChanged += new EventHandler(this.radioButton_CheckedChanged);
            this.radioButtonSecond.AutoSize = true;
            this.radioButtonSecond.Location = new Point(25, 44);
            this.radioButtonSecond.Name = "radioButtonSecond";
            this.radioButtonSecond.Size = new Size(35, 16);
            this.radioButtonSecond.TabIndex = 1;
            this.radioButtonSecond.Text = "秒";
            this.radioButtonSecond.UseVisualStyleBackColor = true;
            this.radioButtonSecond.CheckedChanged += new EventHandler(this.radioButton_CheckedChanged);
            this.radioButtonMinute.AutoSize = true;
            this.radioButtonMinute.Location = new Point(25, 70);
            this.radioButtonMinute.Name = "radioButtonMinute";
            this.radioButtonMinute.Size = new Size(35, 16);
            this.radioButtonMinute.TabIndex = 2;
            this.radioButtonMinute.Text = "分";
            this.radioButtonMinute.UseVisualStyleBackColor = true;
            this.radioButtonMinute.CheckedChanged += new EventHandler(this.radioButton_CheckedChanged);
            this.textBoxValue.Location = new Point(91, 56);
            this.textBoxValue.Name = "textBoxValue";
            this.textBoxValue.Size = new Size(65, 19);
            this.textBoxValue.TabIndex = 3;
            this.textBoxValue.TextAlign = HorizontalAlignment.Right;
            this.label1.AutoSize = true;
            this.label1.Location = new Point(162, 60);
            this.label1.Name = "label1";
            this.label1.Size = new Size(49, 12);
            this.label1.TabIndex = 4;
            this.label1.Text = "(1～59)";
            this.AutoScaleDimensions = new SizeF(6f, 12f);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(255, 148);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.textBoxValue);
            this.Controls.Add(this.radioButtonMinute);
            this.Controls.Add(this.radioButtonSecond);
            this.Controls.Add(this.radioButtonFast);
            this.Controls.Add(this.buttonCancel);
            this.Controls.Add(this.buttonOk);
            this.Name = "IntervalForm";
            this.Text = "取込間隔";
            this.Load += new EventHandler(this.IntervalForm_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
