using System;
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
            var timer = new Timer { Interval = 100 };
            timer.Tick += (s, e) =>
            {
                foreach (Form f in Application.OpenForms)
                {
                    FieldInfo fi = f.GetType().GetField("msgbox_text", BindingFlags.Instance | BindingFlags.NonPublic);
                    if (fi == null) continue;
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

        public static T Find<T>(Control parent, string sName) where T : Control
        {
            return (T)parent.Controls.Find(sName, true)[0];
        }
    }
}
