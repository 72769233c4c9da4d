using System;
using System.Linq;
using System.Windows.Forms;

namespace I0RLinkSoft
{
    static class Program
    {
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            MainForm form = new MainForm();
            // Mono stacks the splitter above the controls that the Designer puts over it, and an empty label until it
            // gets a size: re-apply their own order then (the menu, last, is not raised: that selects its first item).
            EventHandler restack = delegate
            {
                foreach (Control control in form.Controls.Cast<Control>().Reverse().Skip(1))
                {
                    control.BringToFront();
                }
            };
            form.Shown += restack;
            foreach (Control control in form.Controls)
            {
                control.SizeChanged += restack;
            }
            Application.Run(form);
        }
    }
}
