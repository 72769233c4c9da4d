/*
 * Small progress dialog centered over the MainForm, with the Close item removed from its system
 * menu in the constructor. Callers use setText and changeValue, passing a value within 0 to
 * ProgressMaxValue. They can also call create2ndText to add a line above the message, or
 * setSuspendButton to add a button. The button only sets the public BIsSuspended flag; callers
 * poll that flag, and the form does nothing else with it.
 */
namespace I0RLinkSoft
{
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;

    public class ProgressForm : Form
    {
        /// <summary>
        /// Set true by the suspend button and never cleared by this class.
        /// </summary>
        public bool BIsSuspended;
        private IContainer components;
        private MainForm mainForm;
        private string text;
        private Button suspendButton;
        private Label label;
        private ProgressBar progressBar;

        public ProgressForm(string str, MainForm frm)
        {
            this.mainForm = frm;
            this.text = str;
            this.InitializeComponent();
            // Reading Handle forces the window handle to exist, so the system menu can be edited
            // before the form is shown.
            IntPtr ptr = DllApi.GetSystemMenu(this.Handle, 0);
            DllApi.RemoveMenu(ptr, WINDOWS_DEF.SC_CLOSE, WINDOWS_DEF.MF_BYCOMMAND);
        }
        private void ProgressForm_Load(object sender, EventArgs e)
        {
            this.Location = new Point(this.mainForm.Location.X + ((this.mainForm.Width - this.Width) / 2), this.mainForm.Location.Y + ((this.mainForm.Height - this.Height) / 2));
            this.FormBorderStyle = FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Text = "経過表示";
            // Applies the constructor text after the form has its size, so setText can widen the
            // form and center the label.
            this.setText(this.text);
        }
        private void suspendButton_Click(object sender, EventArgs e)
        {
            this.BIsSuspended = true;
        }

        /// <summary>
        /// ProgressBar.Value throws ArgumentOutOfRangeException outside Minimum..Maximum. Update
        /// repaints at once, so progress shows even during busy work on the UI thread.
        /// </summary>
        public void changeValue(int value)
        {
            this.progressBar.Value = value;
            this.progressBar.Update();
        }

        /// <summary>
        /// Puts a new label at the main label's old spot, then moves the main label and the
        /// progress bar down by the new label's height plus 6 and grows the form by the same
        /// amount. The width is reset to the new label's width plus 40, which can narrow the form
        /// as well as widen it. The main label is then recentered and the bar sized to the width
        /// minus 40.
        /// </summary>
        public void create2ndText(string text)
        {
            Label label = new Label();
            label.AutoSize = true;
            label.Text = text;
            this.Controls.Add(label);
            label.Location = new Point(this.label.Location.X, this.label.Location.Y);
            this.Height += label.Height + 6;
            this.label.Location = new Point(this.label.Location.X, (this.label.Location.Y + this.label.Size.Height) + 6);
            this.Width = label.Size.Width + 40;
            label.Location = new Point(20, label.Location.Y);
            this.label.Location = new Point((this.Width - this.label.Width) / 2, this.label.Location.Y);
            this.progressBar.Width = this.Width - 40;
            // Centers the bar on the client width, which is smaller than the outer Width used to
            // size it.
            int x = (this.ClientSize.Width - this.progressBar.Width) / 2;
            this.progressBar.Location = new Point(x, this.progressBar.Location.Y + (label.Height + 6));
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            ComponentResourceManager manager = new ComponentResourceManager(typeof(ProgressForm));
            this.label = new Label();
            this.progressBar = new ProgressBar();
            this.SuspendLayout();
            this.label.AutoSize = true;
            this.label.Location = new Point(24, 19);
            this.label.Name = "label";
            this.label.Size = new Size(0, 12);
            this.label.TabIndex = 3;
            this.progressBar.Location = new Point(26, 49);
            this.progressBar.Name = "progressBar";
            this.progressBar.Size = new Size(199, 19);
            this.progressBar.TabIndex = 2;
            this.AutoScaleDimensions = new SizeF(6f, 12f);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(249, 87);
            this.Controls.Add(this.label);
            this.Controls.Add(this.progressBar);
            this.Icon = (Icon) manager.GetObject("$this.Icon");
            this.Name = "ProgressForm";
            this.Text = "ProgressForm";
            this.Load += new EventHandler(this.ProgressForm_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        /// <summary>
        /// Upper bound for changeValue; InitializeComponent leaves Maximum at the control default.
        /// </summary>
        public int ProgressMaxValue
        {
            get
            {
                return this.progressBar.Maximum;
            }
        }

        /// <summary>
        /// Places the button 40 pixels above the current bottom edge, centered on the outer width,
        /// then grows the form by the button's 23-pixel height so it stays visible.
        /// </summary>
        public void setSuspendButton(string text)
        {
            this.suspendButton = new Button();
            this.suspendButton.Size = new Size(75, 23);
            this.suspendButton.Location = new Point((this.Width - this.suspendButton.Width) / 2, this.Height - 40);
            this.suspendButton.Text = text;
            this.suspendButton.Click += new EventHandler(this.suspendButton_Click);
            this.Size = new Size(this.Width, this.Height + this.suspendButton.Height);
            this.Controls.Add(this.suspendButton);
            this.Refresh();
        }

        /// <summary>
        /// Widens the form only when the label plus a 20-pixel margin no longer fits, and never
        /// shrinks it. AutoSize resizes the label when Text is set, so the label is recentered only
        /// if its width changed. For example, a 300-wide label on a 265-wide form makes the form
        /// 320 wide and puts the label at x=10.
        /// </summary>
        public void setText(string text)
        {
            int width = this.label.Width;
            this.label.Text = text;
            if ((this.label.Width + 20) > this.Width)
            {
                this.Width = this.label.Width + 20;
            }
            if (width != this.label.Width)
            {
                this.label.Location = new Point((this.Width - this.label.Width) / 2, this.label.Location.Y);
            }
            this.Refresh();
        }
    }

}
