using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Reflection;
using System.Windows.Forms;

namespace CW.Tests
{
    // Drives the one Form1 that a process may load (its code tables are static and load once):
    // shows it, pumps its messages, reads its controls, and closes each message box it opens,
    // noting the box's text.
    static class FormDriver
    {
        public static Form1 Form;
        public static List<String> Dialogs = new List<String>();
        private static Timer dialogCloser;

        public static Form1 show()
        {
            dialogCloser = new Timer();
            dialogCloser.Interval = 100;
            dialogCloser.Tick += closeDialogs;
            dialogCloser.Start();
            Form = new Form1();
            Form.Show();
            return Form;
        }

        private static void closeDialogs(object sender, EventArgs e)
        {
            List<Form> dialogs = new List<Form>();
            foreach (Form dialog in Application.OpenForms)
            {
                dialogs.Add(dialog);
            }
            foreach (Form dialog in dialogs)
            {
                if (dialog != Form)
                {
                    // Mono's message box keeps its message in the field msgbox_text.
                    FieldInfo message = dialog.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance);
                    Dialogs.Add(dialog.Text + ":" + (message == null ? "" : message.GetValue(dialog)));
                    dialog.Close();
                }
            }
        }

        public static T get<T>(String field)
        {
            return (T)typeof(Form1).GetField(field, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(Form);
        }

        public static Boolean pumpUntil(Func<Boolean> done, int milliseconds)
        {
            Stopwatch watch = Stopwatch.StartNew();
            while (!done() && watch.ElapsedMilliseconds < milliseconds)
            {
                Application.DoEvents();
                System.Threading.Thread.Sleep(10);
            }
            return done();
        }
    }
}
