/*
 * An about box: Load centres it over the main form and fills the two labels, which are empty until
 * then, from APP.NAME and APP.VERSION, putting the version after a fixed caption. OK closes and
 * disposes it.
 */
namespace I0RLinkSoft
{
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;

    public class versionForm : Form
    {
        private IContainer components;
        private MainForm mainForm;
        private Button buttonOk;
        private Label labelName;
        private Label labelVersion;

        public versionForm(MainForm frm)
        {
            this.mainForm = frm;
            this.InitializeComponent();
        }

        private void buttonOk_Click(object sender, EventArgs e)
        {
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

        private void versionForm_Load(object sender, EventArgs e)
        {
            this.Location = new Point(this.mainForm.Location.X + ((this.mainForm.Width - this.Width) / 2), this.mainForm.Location.Y + ((this.mainForm.Height - this.Height) / 2));
            // labelName has AutoSize and a bold Arial font, so its width follows the name set
            // here.
            this.labelName.Text = APP.NAME;
            this.labelVersion.Text = "バージョン " + APP.VERSION;
        }

        private void InitializeComponent()
        {
            this.buttonOk = new Button();
            this.labelName = new Label();
            this.labelVersion = new Label();
            this.SuspendLayout();
            this.buttonOk.Location = new Point(90, 75);
            this.buttonOk.Name = "buttonOk";
            this.buttonOk.Size = new Size(75, 23);
            this.buttonOk.TabIndex = 0;
            this.buttonOk.Text = "OK";
            this.buttonOk.UseVisualStyleBackColor = true;
            this.buttonOk.Click += new EventHandler(this.buttonOk_Click);
            this.labelName.AutoSize = true;
            this.labelName.Font = new Font("Arial", 9.75f, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.labelName.Location = new Point(25, 19);
            this.labelName.Name = "labelName";
            this.labelName.Size = new Size(60, 16);
            this.labelName.TabIndex = 1;
            this.labelVersion.AutoSize = true;
            this.labelVersion.Location = new Point(25, 44);
            this.labelVersion.Name = "labelVersion";
            this.labelVersion.Size = new Size(75, 12);
            this.labelVersion.TabIndex = 2;
            this.AutoScaleDimensions = new SizeF(6f, 12f);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(255, 110);
            this.Controls.Add(this.labelVersion);
            this.Controls.Add(this.labelName);
            this.Controls.Add(this.buttonOk);
            this.Name = "versionForm";
            this.Text = "バージョン情報";
            this.Load += new EventHandler(this.versionForm_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
