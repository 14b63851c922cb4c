using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;

namespace Tests
{
    /// <summary>Helpers the window tests share (files use <c>using static Tests.FormHelper;</c>).</summary>
    public static class FormHelper
    {
        /// <summary>Runs the action and returns the text of the message box it shows (closed at once by a timer), or null.</summary>
        public static string ShownBox(Action act)
        {
            string sText = null;
            // boxes already open (another test's window left one on its own thread) are not this action's
            var lstBefore = new HashSet<Form>(Application.OpenForms.Cast<Form>());
            var timer = new Timer { Interval = 100 };
            timer.Tick += (s, e) =>
            {
                foreach (Form f in Application.OpenForms)
                {
                    FieldInfo fi = f.GetType().GetField("msgbox_text", BindingFlags.Instance | BindingFlags.NonPublic);
                    if (fi == null || lstBefore.Contains(f)) continue;
                    sText = (string)fi.GetValue(f);
                    timer.Stop();
                    f.Close();
                    return;
                }
            };
            timer.Start();
            act();
            timer.Dispose();
            return sText;
        }

        /// <summary>Acts once on the next shown window that matches (checked by a timer on this thread, also inside modal loops).</summary>
        public static void OnDialog(Func<Form, bool> match, Action<Form> act)
        {
            var timer = new Timer { Interval = 100 };
            timer.Tick += (s, e) =>
            {
                foreach (Form f in Application.OpenForms)
                {
                    if (!f.Visible || !match(f)) continue;
                    timer.Dispose();
                    act(f);
                    return;
                }
            };
            timer.Start();
        }

        /// <summary>The next file dialog (open or save) gets the path typed in and is confirmed.</summary>
        public static void OnFileDialog(string sPath)
        {
            OnDialog(f => f.GetType().Name == "DialogForm", f =>
            {
                object dialog = f.GetType().GetField("owner", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(f);
                Func<string, Control> field = sName => (Control)typeof(FileDialog).GetField(sName, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(dialog);
                field("fileNameComboBox").Text = sPath;
                ((Button)field("openSaveButton")).PerformClick();
            });
        }

        /// <summary>Pumps messages until a message box is shown (on any thread, also inside a modal loop here), answers it, waits till it is closed and returns its text; null after the timeout.</summary>
        public static string NextBox(DialogResult answer = DialogResult.OK, int iTimeoutMs = 20000)
        {
            string sText = null;
            Form box = null;
            var timer = new Timer { Interval = 100 };
            timer.Tick += (s, e) =>
            {
                if (box != null) return;
                Form[] arrForms;
                lock (Application.OpenForms) { arrForms = new Form[Application.OpenForms.Count]; ((System.Collections.ICollection)Application.OpenForms).CopyTo(arrForms, 0); }
                foreach (Form f in arrForms)
                {
                    FieldInfo fi = f.GetType().GetField("msgbox_text", BindingFlags.Instance | BindingFlags.NonPublic);
                    if (fi == null || !f.Visible) continue;
                    sText = (string)fi.GetValue(f);
                    box = f;
                    f.BeginInvoke((Action)(() => f.DialogResult = answer));
                    return;
                }
            };
            timer.Start();
            var sw = System.Diagnostics.Stopwatch.StartNew();
            while ((box == null || (box.Visible && !box.IsDisposed)) && sw.ElapsedMilliseconds < iTimeoutMs)
            {
                Application.DoEvents();
                System.Threading.Thread.Sleep(20);
            }
            timer.Dispose();
            return sText;
        }

        public static T Find<T>(Control parent, string sName) where T : Control
        {
            return (T)parent.Controls.Find(sName, true)[0];
        }
    }
}
