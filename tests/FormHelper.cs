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

        public static T Find<T>(Control parent, string sName) where T : Control
        {
            return (T)parent.Controls.Find(sName, true)[0];
        }
    }
}
