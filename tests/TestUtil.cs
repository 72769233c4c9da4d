using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace I0RLinkSoft.Tests
{
    // Drives the program the way a user does: a MainForm shown as Program.Main shows it,
    // modal windows answered from a timer, files in a fresh working folder.
    static class TestUtil
    {
        /// <summary>
        /// Designer fields on the form are private, so lookups include non-public members.
        /// </summary>
        const BindingFlags Members = BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public;

        // The settings file and the Temp folder are relative to the working folder.
        public static string UseEmptyFolder()
        {
            // A new folder on every call, so no settings or logs carry over between tests.
            string folder = Path.Combine(Path.GetTempPath(), "i0rlink-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(folder);
            Environment.CurrentDirectory = folder;
            // Dropped so the next access to Instance starts in the new folder instead of keeping a
            // previous test's settings.
            SettingData.Instance = null;
            return folder;
        }

        // A later start: the settings file is there, so the first start's model message is not shown.
        public static MainForm ShowMainForm(Action<SettingData> settings = null)
        {
            UseEmptyFolder();
            SettingData.Instance.BIsNotFirstStart = true;
            SettingData.Instance.IorType = TYPE.I0R500;
            settings?.Invoke(SettingData.Instance);
            // Saved before the form is built, so the form finds the file as a later start would.
            SettingData.SaveToXmlFile();
            MainForm form = new MainForm();
            form.Show();
            Application.DoEvents();
            return form;
        }

        public static T Get<T>(object owner, string name)
        {
            return (T)owner.GetType().GetField(name, Members).GetValue(owner);
        }

        public static string Text(Control owner, string name)
        {
            return Get<Control>(owner, name).Text;
        }

        public static object Call(object owner, string name, params object[] args)
        {
            return owner.GetType().GetMethod(name, Members).Invoke(owner, args);
        }

        public static void Click(object owner, string name)
        {
            Get<ToolStripItem>(owner, name).PerformClick();
        }

        // Runs action; each modal window it opens is handed to the next answer, from a timer,
        // and a modal window with no answer left is cancelled. Returns the windows' captions.
        public static List<string> Modal(Action action, params Action<Form>[] answers)
        {
            List<string> captions = new List<string>();
            Queue<Action<Form>> queue = new Queue<Action<Form>>(answers);
            Form last = null;
            System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer();
            timer.Interval = 100;
            timer.Tick += delegate
            {
                // OpenForms keeps opening order, so the last visible modal form is the one on top.
                Form top = Application.OpenForms.Cast<Form>().LastOrDefault(form => form.Modal && form.Visible);
                // A window stays open over several ticks and is answered only on the first.
                if (top == null || top == last)
                {
                    return;
                }
                last = top;
                captions.Add(top.Text);
                // With no answers left the window is cancelled, so the action cannot hang.
                Action<Form> answer = (queue.Count > 0) ? queue.Dequeue() : Press(DialogResult.Cancel);
                // Answered after the tick, so that a window the answer opens gets its own tick.
                top.BeginInvoke(new Action(() => answer(top)));
            };
            timer.Start();
            try
            {
                // A modal window runs its own message loop, which keeps this timer ticking while
                // action waits.
                action();
            }
            finally
            {
                // Stopped even when action throws, so it cannot answer the windows of a later
                // test.
                timer.Stop();
                timer.Dispose();
            }
            return captions;
        }

        public static Action<Form> Press(DialogResult result)
        {
            return form => form.DialogResult = result;
        }

        // Fills a dialog's controls by name, then presses its button.
        public static Action<Form> Fill(string button, params string[] nameValues)
        {
            return form =>
            {
                for (int i = 0; i < nameValues.Length; i += 2)
                {
                    // Names and values alternate, and Controls[name] searches only the dialog's
                    // direct children.
                    Control control = form.Controls[nameValues[i]];
                    if (control is CheckBox)
                    {
                        ((CheckBox)control).Checked = bool.Parse(nameValues[i + 1]);
                    }
                    else if (control is RadioButton)
                    {
                        ((RadioButton)control).Checked = bool.Parse(nameValues[i + 1]);
                    }
                    else
                    {
                        control.Text = nameValues[i + 1];
                    }
                }
                ((Button)form.Controls[button]).PerformClick();
            };
        }

        // Answers an open or save file dialog with path.
        public static Action<Form> ChooseFile(string path)
        {
            return form =>
            {
                // The path goes into the first editable combo box, because drop-down lists take no
                // free text.
                form.Controls.OfType<ComboBox>().First(box => box.DropDownStyle != ComboBoxStyle.DropDownList).Text = path;
                form.Controls.OfType<Button>().First(button => button.Text == "Open" || button.Text == "Save").PerformClick();
            };
        }

        public static bool Pump(Func<bool> until, int milliseconds = 5000)
        {
            Stopwatch watch = Stopwatch.StartNew();
            while (!until() && watch.ElapsedMilliseconds < milliseconds)
            {
                Application.DoEvents();
                Thread.Sleep(20);
            }
            return until();
        }

        public static void Close(MainForm form)
        {
            form.Close();
            form.Dispose();
        }
    }
}
