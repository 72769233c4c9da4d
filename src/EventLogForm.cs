/*
 * Dialog for editing the event-recording trigger limits held in SettingData.Instance: Io and Ior
 * limits always, and a mA/A limit only when IorType is I0R500. On load it centers itself over the
 * MainForm passed in and copies the stored limits and enable flags into the controls. For I0R100
 * it hides the mA/A row and shifts the lower controls up 33 pixels. Each checkbox enables its text
 * box, and the unit combo box swaps the range hint. OK parses and range-checks the entries, writes
 * them back and saves before closing; any failure keeps the dialog open and shows a message box.
 */
namespace I0RLinkSoft
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;

    public class EventLogForm : Form
    {
        private IContainer components;
        /// <summary>
        /// Owner window, used only to center this dialog in the Load handler.
        /// </summary>
        private MainForm mainForm;
        private Button buttonCancel;
        private Button buttonOk;
        private Label label1;
        private Label label2;
        private Label label3;
        private TextBox textBoxIo;
        private TextBox textBoxIor;
        private Label label4;
        private Label label5;
        private CheckBox checkBoxIo;
        private CheckBox checkBoxIor;
        private Label label6;
        private Label label7;
        private Label label8;
        private Label label9;
        private Label label10;
        /// <summary>
        /// Range hint beside the mA/A box; its text follows the unit combo box selection.
        /// </summary>
        private Label mAAlabel;
        private CheckBox checkBoxAmA;
        private TextBox textBoxAmA;
        private Label label12;
        /// <summary>
        /// Index 0 is mA and index 1 is A, following the item order added in InitializeComponent.
        /// </summary>
        private ComboBox comboBoxAmA;

        public EventLogForm(MainForm frm)
        {
            this.mainForm = frm;
            this.InitializeComponent();
        }

        /// <summary>
        /// Closes without writing anything back, so the stored limits keep their previous values.
        /// </summary>
        private void buttonCancel_Click(object sender, EventArgs e)
        {
            this.Close();
            this.Dispose();
        }

        /// <summary>
        /// For I0R500 all three boxes must parse as double, otherwise only Io and Ior. Parsing
        /// happens even when a box's checkbox is unchecked, so a disabled box holding non-numeric
        /// text still blocks OK. SettingData is changed only after every range check passes, so a
        /// rejected entry leaves no partial update.
        /// </summary>
        private void buttonOk_Click(object sender, EventArgs e)
        {
            double ioValue;
            double iorValue;
            if (SettingData.Instance.IorType == TYPE.I0R500)
            {
                double amaValue;
                if (double.TryParse(this.textBoxIo.Text, out ioValue) && double.TryParse(this.textBoxIor.Text, out iorValue) && double.TryParse(this.textBoxAmA.Text, out amaValue))
                {
                    bool amaInRange = true;
                    // The mA/A range depends on the unit: 0 to 999.99 for mA (index 0) and 0 to
                    // 500 for A. For example, 600 passes with mA selected but fails with A.
                    if (this.comboBoxAmA.SelectedIndex == 0)
                    {
                        if (amaValue < 0.0 || amaValue > 999.99)
                        {
                            amaInRange = false;
                        }
                    }
                    else if (amaValue < 0.0 || amaValue > 500.0)
                    {
                        amaInRange = false;
                    }
                    // Bounds are inclusive: Io 0 to 999.99 and Ior 0 to 1155.0, so 999.99 is
                    // accepted and 1000 is rejected.
                    if (ioValue >= 0.0 && ioValue <= 999.99 && iorValue >= 0.0 && iorValue <= 1155.0 && amaInRange)
                    {
                        SettingData.Instance.IoLimit = ioValue;
                        SettingData.Instance.IorLimit = iorValue;
                        SettingData.Instance.IoLimitValid = this.checkBoxIo.Checked;
                        SettingData.Instance.IorLimitValid = this.checkBoxIor.Checked;
                        SettingData.Instance.AmALimit = amaValue;
                        SettingData.Instance.AmALimitValid = this.checkBoxAmA.Checked;
                        // True when mA (index 0) is selected; the Load handler maps the flag back
                        // to the same index.
                        SettingData.Instance.bIsmAUnit = (this.comboBoxAmA.SelectedIndex == 0);
                        // Writes the updated settings out before the dialog closes.
                        SettingData.SaveToXmlFile();
                        this.Close();
                        this.Dispose();
                    }
                    else
                    {
                        MessageBox.Show("トリガー値の範囲（Io:0～999.99, Ior:0～1155.0 \n     mA･A:0～500A, 0～999.99mA）以外です。", "入力エラー", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    }
                }
                else
                {
                    MessageBox.Show("トリガー値が不正です。", "入力エラー", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                }
            }
            else if (double.TryParse(this.textBoxIo.Text, out ioValue) && double.TryParse(this.textBoxIor.Text, out iorValue))
            {
                // Non-I0R500 path: only Io and Ior are checked and stored, so the mA/A limit and
                // unit flag keep their previous values.
                if (ioValue >= 0.0 && ioValue <= 999.99 && iorValue >= 0.0 && iorValue <= 1155.0)
                {
                    SettingData.Instance.IoLimit = ioValue;
                    SettingData.Instance.IorLimit = iorValue;
                    SettingData.Instance.IoLimitValid = this.checkBoxIo.Checked;
                    SettingData.Instance.IorLimitValid = this.checkBoxIor.Checked;
                    SettingData.SaveToXmlFile();
                    this.Close();
                    this.Dispose();
                }
                else
                {
                    MessageBox.Show("トリガー値の範囲（Io:0～999.99, Ior:0～1155.0）以外です。", "入力エラー", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                }
            }
            else
            {
                MessageBox.Show("トリガー値が不正です。", "入力エラー", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
        }

        /// <summary>
        /// Each checkbox gates its own text box; the Load handler reapplies the same pairing after
        /// setting the stored flags.
        /// </summary>
        private void checkBoxAmA_CheckedChanged(object sender, EventArgs e)
        {
            this.textBoxAmA.Enabled = this.checkBoxAmA.Checked;
        }

        private void checkBoxIo_CheckedChanged(object sender, EventArgs e)
        {
            this.textBoxIo.Enabled = this.checkBoxIo.Checked;
        }

        private void checkBoxIor_CheckedChanged(object sender, EventArgs e)
        {
            this.textBoxIor.Enabled = this.checkBoxIor.Checked;
        }

        /// <summary>
        /// Updates only the hint text. The entered value is not converted, so 600 typed under mA
        /// stays 600 and is then judged against the A range.
        /// </summary>
        private void comboBoxAmA_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (this.comboBoxAmA.SelectedIndex == 0)
            {
                this.mAAlabel.Text = "(0～999.99)";
            }
            else
            {
                this.mAAlabel.Text = "(0～500)";
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Centers on mainForm using integer division: a 600-wide main form at x=100 and a 271-wide
        /// dialog give x = 100 + 329/2 = 264. The "0.##" format drops trailing zeros, so 12.50
        /// shows as 12.5 and 12.0 as 12.
        /// </summary>
        private void EventLogForm_Load(object sender, EventArgs e)
        {
            this.Location = new Point(this.mainForm.Location.X + ((this.mainForm.Width - this.Width) / 2), this.mainForm.Location.Y + ((this.mainForm.Height - this.Height) / 2));
            this.checkBoxIo.Checked = SettingData.Instance.IoLimitValid;
            this.textBoxIo.Enabled = this.checkBoxIo.Checked;
            this.checkBoxIor.Checked = SettingData.Instance.IorLimitValid;
            this.textBoxIor.Enabled = this.checkBoxIor.Checked;
            this.textBoxIo.Text = SettingData.Instance.IoLimit.ToString("0.##");
            this.textBoxIor.Text = SettingData.Instance.IorLimit.ToString("0.##");
            // I0R100 has no mA/A limit, so that row is hidden, and the note text, buttons and form
            // height move up 33 pixels to close the gap.
            if (SettingData.Instance.IorType == TYPE.I0R100)
            {
                this.label12.Visible = false;
                this.checkBoxAmA.Visible = false;
                this.textBoxAmA.Visible = false;
                this.comboBoxAmA.Visible = false;
                this.mAAlabel.Visible = false;
                this.label7.Location = new Point(this.label7.Location.X, this.label7.Location.Y - 33);
                this.label8.Location = new Point(this.label8.Location.X, this.label8.Location.Y - 33);
                this.buttonOk.Location = new Point(this.buttonOk.Location.X, this.buttonOk.Location.Y - 33);
                this.buttonCancel.Location = new Point(this.buttonCancel.Location.X, this.buttonCancel.Location.Y - 33);
                this.Size = new Size(this.Width, this.Height - 33);
            }
            else
            {
                this.checkBoxAmA.Checked = SettingData.Instance.AmALimitValid;
                this.textBoxAmA.Enabled = this.checkBoxAmA.Checked;
                this.textBoxAmA.Text = SettingData.Instance.AmALimit.ToString("0.##");
                // Setting SelectedIndex here also fires comboBoxAmA_SelectedIndexChanged, which
                // writes the same hint text, because that handler is attached in
                // InitializeComponent before Load runs.
                if (SettingData.Instance.bIsmAUnit)
                {
                    this.comboBoxAmA.SelectedIndex = 0;
                    this.mAAlabel.Text = "(0～999.99)";
                }
                else
                {
                    this.comboBoxAmA.SelectedIndex = 1;
                    this.mAAlabel.Text = "(0～500)";
                }
            }
        }

        /// <summary>
        /// Builds and positions the controls and wires the handlers. The mA and A items added to
        /// the combo box here fix the index meaning used by OK and Load.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager manager = new ComponentResourceManager(typeof(EventLogForm));
            this.buttonCancel = new Button();
            this.buttonOk = new Button();
            this.label1 = new Label();
            this.label2 = new Label();
            this.label3 = new Label();
            this.textBoxIo = new TextBox();
            this.textBoxIor = new TextBox();
            this.label4 = new Label();
            this.label5 = new Label();
            this.checkBoxIo = new CheckBox();
            this.checkBoxIor = new CheckBox();
            this.label6 = new Label();
            this.label7 = new Label();
            this.label8 = new Label();
            this.label9 = new Label();
            this.label10 = new Label();
            this.mAAlabel = new Label();
            this.checkBoxAmA = new CheckBox();
            this.textBoxAmA = new TextBox();
            this.label12 = new Label();
            this.comboBoxAmA = new ComboBox();
            this.SuspendLayout();
            this.buttonCancel.Location = new Point(170, 171);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new Size(75, 23);
            this.buttonCancel.TabIndex = 41;
            this.buttonCancel.Text = "キャンセル";
            this.buttonCancel.UseVisualStyleBackColor = true;
            this.buttonCancel.Click += new EventHandler(this.buttonCancel_Click);
            this.buttonOk.Location = new Point(82, 171);
            this.buttonOk.Name = "buttonOk";
            this.buttonOk.Size = new Size(75, 23);
            this.buttonOk.TabIndex = 40;
            this.buttonOk.Text = "OK";
            this.buttonOk.UseVisualStyleBackColor = true;
            this.buttonOk.Click += new EventHandler(this.buttonOk_Click);
            this.label1.AutoSize = true;
            this.label1.Font = new Font("Arial", 9.75f, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.label1.Location = new Point(25, 28);
            this.label1.Name = "label1";
            this.label1.Size = new Size(20, 16);
            this.label1.TabIndex = 42;
            this.label1.Text = "Io";
            this.label2.AutoSize = true;
            this.label2.Font = new Font("Arial", 9.75f, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.label2.Location = new Point(26, 58);
            this.label2.Name = "label2";
            this.label2.Size = new Size(25, 16);
            this.label2.TabIndex = 43;
            this.label2.Text = "Ior";
            this.label3.AutoSize = true;
            this.label3.Location = new Point(89, 11);
            this.label3.Name = "label3";
            this.label3.Size = new Size(52, 12);
            this.label3.TabIndex = 44;
            this.label3.Text = "トリガー値";
            this.textBoxIo.Location = new Point(82, 27);
            this.textBoxIo.Name = "textBoxIo";
            this.textBoxIo.Size = new Size(65, 19);
            this.textBoxIo.TabIndex = 45;
            this.textBoxIo.TextAlign = HorizontalAlignment.Right;
            this.textBoxIor.Location = new Point(82, 56);
            this.textBoxIor.Name = "textBoxIor";
            this.textBoxIor.Size = new Size(65, 19);
            this.textBoxIor.TabIndex = 46;
            this.textBoxIor.TextAlign = HorizontalAlignment.Right;
            this.label4.AutoSize = true;
            this.label4.Location = new Point(152, 32);
            this.label4.Name = "label4";
            this.label4.Size = new Size(22, 12);
            this.label4.TabIndex = 47;
            this.label4.Text = "mA";
            this.label5.AutoSize = true;
            this.label5.Location = new Point(152, 60);
            this.label5.Name = "label5";
            this.label5.Size = new Size(22, 12);
            this.label5.TabIndex = 48;
            this.label5.Text = "mA";
            this.checkBoxIo.AutoSize = true;
            this.checkBoxIo.Location = new Point(56, 30);
            this.checkBoxIo.Name = "checkBoxIo";
            this.checkBoxIo.Size = new Size(15, 14);
            this.checkBoxIo.TabIndex = 49;
            this.checkBoxIo.UseVisualStyleBackColor = true;
            this.checkBoxIo.CheckedChanged += new EventHandler(this.checkBoxIo_CheckedChanged);
            this.checkBoxIor.AutoSize = true;
            this.checkBoxIor.Location = new Point(56, 60);
            this.checkBoxIor.Name = "checkBoxIor";
            this.checkBoxIor.Size = new Size(15, 14);
            this.checkBoxIor.TabIndex = 50;
            this.checkBoxIor.UseVisualStyleBackColor = true;
            this.checkBoxIor.CheckedChanged += new EventHandler(this.checkBoxIor_CheckedChanged);
            this.label6.AutoSize = true;
            this.label6.Location = new Point(49, 11);
            this.label6.Name = "label6";
            this.label6.Size = new Size(29, 12);
            this.label6.TabIndex = 51;
            this.label6.Text = "有効";
            this.label7.AutoSize = true;
            this.label7.Location = new Point(27, 124);
            this.label7.Name = "label7";
            this.label7.Size = new Size(194, 12);
            this.label7.TabIndex = 52;
            this.label7.Text = "設定したトリガー値を有効にするとその値";
            this.label8.AutoSize = true;
            this.label8.Location = new Point(27, 139);
            this.label8.Name = "label8";
            this.label8.Size = new Size(109, 12);
            this.label8.TabIndex = 53;
            this.label8.Text = "以上が記録されます。";
            this.label9.AutoSize = true;
            this.label9.Location = new Point(176, 32);
            this.label9.Name = "label9";
            this.label9.Size = new Size(63, 12);
            this.label9.TabIndex = 54;
            this.label9.Text = "(0～999.99)";
            this.label10.AutoSize = true;
            this.label10.Location = new Point(176, 59);
            this.label10.Name = "label10";
            this.label10.Size = new Size(63, 12);
            this.label10.TabIndex = 55;
            this.label10.Text = "(0～1155.0)";
            this.mAAlabel.AutoSize = true;
            this.mAAlabel.Location = new Point(193, 91);
            this.mAAlabel.Name = "mAAlabel";
            this.mAAlabel.Size = new Size(49, 12);
            this.mAAlabel.TabIndex = 59;
            this.mAAlabel.Text = "(0～500)";
            this.checkBoxAmA.AutoSize = true;
            this.checkBoxAmA.Location = new Point(56, 89);
            this.checkBoxAmA.Name = "checkBoxAmA";
            this.checkBoxAmA.Size = new Size(15, 14);
            this.checkBoxAmA.TabIndex = 58;
            this.checkBoxAmA.UseVisualStyleBackColor = true;
            this.checkBoxAmA.CheckedChanged += new EventHandler(this.checkBoxAmA_CheckedChanged);
            this.textBoxAmA.Location = new Point(82, 85);
            this.textBoxAmA.Name = "textBoxAmA";
            this.textBoxAmA.Size = new Size(65, 19);
            this.textBoxAmA.TabIndex = 57;
            this.textBoxAmA.TextAlign = HorizontalAlignment.Right;
            this.label12.AutoSize = true;
            this.label12.Font = new Font("Arial", 9.75f, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.label12.Location = new Point(7, 88);
            this.label12.Name = "label12";
            this.label12.Size = new Size(46, 16);
            this.label12.TabIndex = 56;
            this.label12.Text = "mA･A";
            this.comboBoxAmA.DropDownStyle = ComboBoxStyle.DropDownList;
            this.comboBoxAmA.FormattingEnabled = true;
            this.comboBoxAmA.Items.AddRange(new object[] { "mA", "A" });
            this.comboBoxAmA.Location = new Point(150, 86);
            this.comboBoxAmA.Name = "comboBoxAmA";
            this.comboBoxAmA.Size = new Size(40, 20);
            this.comboBoxAmA.TabIndex = 60;
            this.comboBoxAmA.SelectedIndexChanged += new EventHandler(this.comboBoxAmA_SelectedIndexChanged);
            this.AutoScaleDimensions = new SizeF(6f, 12f);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(255, 206);
            this.Controls.Add(this.comboBoxAmA);
            this.Controls.Add(this.mAAlabel);
            this.Controls.Add(this.checkBoxAmA);
            this.Controls.Add(this.textBoxAmA);
            this.Controls.Add(this.label12);
            this.Controls.Add(this.label10);
            this.Controls.Add(this.label9);
            this.Controls.Add(this.label8);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.checkBoxIor);
            this.Controls.Add(this.checkBoxIo);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.textBoxIor);
            this.Controls.Add(this.textBoxIo);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.buttonCancel);
            this.Controls.Add(this.buttonOk);
            this.Icon = (Icon) manager.GetObject("$this.Icon");
            this.Name = "EventLogForm";
            this.Text = "イベント記録";
            this.Load += new EventHandler(this.EventLogForm_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
