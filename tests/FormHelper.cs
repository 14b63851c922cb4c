using System;
using System.Collections.Generic;
using System.Diagnostics;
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

        /// <summary>Acts once on the next shown window of the type (or of the type's name).</summary>
        public static void OnDialog<T>(Action<T> act, string sTypeName = null) where T : Form
        {
            OnDialog(f => f is T && (sTypeName == null || f.GetType().Name == sTypeName), f => act((T)f));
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

        /// <summary>Pumps messages until done() holds or the time is over (without done(), for the whole time).</summary>
        public static void Pump(int iMs, Func<bool> done = null)
        {
            Stopwatch sw = Stopwatch.StartNew();
            while ((done == null || !done()) && sw.ElapsedMilliseconds < iMs)
            {
                Application.DoEvents();
                System.Threading.Thread.Sleep(10);
            }
        }

        public static T Find<T>(Control parent, string sName) where T : Control
        {
            return (T)parent.Controls.Find(sName, true)[0];
        }
    }

    /// <summary>
    /// Answers the windows and boxes an action opens (a timer on this thread, also inside modal loops): a box by its
    /// Yes button or by closing it, its text kept in lstBoxes; a file dialog with sSavePath; a window whose type is in
    /// dicAnswers by its action, run from the message queue so that the timer keeps ticking in the boxes it opens.
    /// </summary>
    public class Answerer
    {
        public readonly List<string> lstBoxes = new List<string>();
        public readonly Dictionary<Type, Action<Form>> dicAnswers = new Dictionary<Type, Action<Form>>();
        public string sSavePath;

        /// <summary>Runs the action, answering what it opens, until done() holds (or 20 s).</summary>
        public void Run(Action act, Func<bool> done = null)
        {
            var setAnswered = new HashSet<Form>();
            var timer = new Timer { Interval = 100 };
            timer.Tick += (s, e) =>
            {
                foreach (Form f in Application.OpenForms.Cast<Form>().ToList())
                {
                    if (setAnswered.Contains(f)) continue;
                    FieldInfo fiText = f.GetType().GetField("msgbox_text", BindingFlags.Instance | BindingFlags.NonPublic);
                    FieldInfo fiOwner = f.GetType().GetField("owner", BindingFlags.Instance | BindingFlags.NonPublic);
                    if (fiText != null)
                    {
                        setAnswered.Add(f);
                        lstBoxes.Add((string)fiText.GetValue(f));
                        Button[] buttons = (Button[])f.GetType().GetField("buttons", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(f);
                        Button yes = buttons.FirstOrDefault(b => b != null && (b.Text.Contains("Yes") || b.Text.Contains("是")));
                        if (yes != null) yes.PerformClick(); else f.Close();
                    }
                    else if (fiOwner != null && fiOwner.GetValue(f) is FileDialog dialog)
                    {
                        setAnswered.Add(f);
                        Type t = typeof(FileDialog);
                        ((ComboBox)t.GetField("fileNameComboBox", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(dialog)).Text = sSavePath;
                        ((Button)t.GetField("openSaveButton", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(dialog)).PerformClick();
                    }
                    else if (dicAnswers.ContainsKey(f.GetType()))
                    {
                        setAnswered.Add(f);
                        f.BeginInvoke((Action)(() => dicAnswers[f.GetType()](f)));
                    }
                }
            };
            timer.Start();
            act();
            if (done != null)
                FormHelper.Pump(20000, done);
            FormHelper.Pump(300);
            timer.Dispose();
        }
    }
}
