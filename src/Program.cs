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
            // Mono stacks the splitter above the controls that the Designer puts over it, and keeps a label that starts
            // empty there until it gets a size: re-apply their order then (not raising the last, the menu: that selects it).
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
