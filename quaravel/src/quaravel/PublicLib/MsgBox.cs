/*
 * Shows modal message boxes whose caption, icon and buttons depend on a message kind, or on which
 * helper is called. Show takes a kind from MsgBoxType and is routed back to the owner form's UI
 * thread through the DShow delegate when needed. Most kinds map to a standard MessageBox, while
 * AutoCloseInfo builds a small form that closes itself on a timer. WindowWrapper lets a raw window
 * handle, such as the foreground window, act as a dialog owner.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Windows.Forms;


#nullable disable
namespace quaravel.PublicLib
{
    public static class MsgBox
    {
        /// <summary>
        /// Returns the handle of the window currently in the foreground, which may be zero when
        /// there is none.
        /// </summary>
        [DllImport("user32")]
        public static extern nint GetForegroundWindow();

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static DialogResult Show(MsgBoxType Type, Form owner, string Text)
        {
            // When called off the owner's UI thread, Show re-invokes itself there and blocks until
            // the dialog closes. On the UI thread InvokeRequired is false, so the recursion stops
            // after one hop. With a null owner the box runs on the calling thread.
            if (owner != null && owner.InvokeRequired)
            {
                return (DialogResult)owner.Invoke(new DShow(Show), new object[] { Type, owner, Text });
            }
            // Several kinds share one dialog. Apart from marshaling, owner is passed on only for
            // AutoCloseInfo; the other boxes are shown without an owner.
            switch (Type)
            {
                case MsgBoxType.Info:
                case MsgBoxType.OK:
                case MsgBoxType.Confirm:
                case MsgBoxType.Information:
                case MsgBoxType.Tip:
                case MsgBoxType.XPInfomation:
                    return MessageBox.Show(Text, "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                case MsgBoxType.Error:
                case MsgBoxType.Errors:
                    return MessageBox.Show(Text, "错误", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                case MsgBoxType.Warning:
                case MsgBoxType.XPWarning:
                    return MessageBox.Show(Text, "警告", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                case MsgBoxType.AutoCloseInfo:
                    return ShowAutoCloseBox(owner, Text, 3000);
                case MsgBoxType.Select:
                case MsgBoxType.Question:
                case MsgBoxType.Questions:
                    // Button2 makes No the default, so pressing Enter answers No.
                    return MessageBox.Show(Text, "询问", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2);
                // None and any value not listed above get a plain box with no caption and an OK
                // button.
                default:
                    return MessageBox.Show(Text);
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static DialogResult ShowInfoBox(string Text)
        {
            return MessageBox.Show(Text, "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static DialogResult ShowInfoBox(IWin32Window owner, string Text)
        {
            return MessageBox.Show(owner, Text, "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static DialogResult ShowErrorBox(string Text)
        {
            return MessageBox.Show(Text, "错误", MessageBoxButtons.OK, MessageBoxIcon.Hand);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static DialogResult ShowErrorBox(IWin32Window owner, string Text)
        {
            return MessageBox.Show(owner, Text, "错误", MessageBoxButtons.OK, MessageBoxIcon.Hand);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static DialogResult ShowSelectBox(string Text)
        {
            return MessageBox.Show(Text, "询问", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static DialogResult ShowSelectBox(IWin32Window owner, string Text)
        {
            return MessageBox.Show(owner, Text, "询问", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void ShowAppError()
        {
            // The foreground window is wrapped so it becomes the box's owner.
            MsgBox.ShowErrorBox((IWin32Window)new WindowWrapper(MsgBox.GetForegroundWindow()), "c# app error without don.dll");
            // The process ends with exit code 0 once the box is dismissed.
            Environment.Exit(0);
        }

        public enum MsgBoxType
        {
            Info,
            Error,
            Select,
            None,
            OK,
            Confirm,
            Errors,
            Questions,
            Information,
            Question,
            Tip,
            AutoCloseInfo,
            Warning,
            XPWarning,
            XPInfomation,
        }

        /// <summary>
        /// 提示框，到时自动关闭
        /// </summary>
        private static DialogResult ShowAutoCloseBox(Form owner, string Text, int Interval)
        {
            // ShowDialog does not dispose the form, so the using blocks free the form and the
            // timer after it returns.
            using (Form box = new Form())
            using (Timer timer = new Timer())
            {
                // A maximum height of 0 leaves the height free, so long text wraps at 360 pixels
                // and grows downward.
                Label label = new Label { Text = Text, AutoSize = true, Location = new System.Drawing.Point(20, 20), MaximumSize = new System.Drawing.Size(360, 0) };
                Button btnOK = new Button { Text = "确定", DialogResult = DialogResult.OK };
                box.Text = "提示";
                box.FormBorderStyle = FormBorderStyle.FixedDialog;
                box.MinimizeBox = box.MaximizeBox = box.ShowInTaskbar = false;
                box.StartPosition = owner == null ? FormStartPosition.CenterScreen : FormStartPosition.CenterParent;
                box.Controls.Add(label);
                box.Controls.Add(btnOK);
                box.AcceptButton = btnOK;
                // A 20-pixel margin is added on each side, with a minimum width of 200. For
                // example, a label 100 wide gives a width of 200, while one 360 wide gives 400.
                // The height adds 80 pixels to make room for the button.
                box.ClientSize = new System.Drawing.Size(Math.Max(label.PreferredSize.Width + 40, 200), label.PreferredSize.Height + 80);
                // Centers the button horizontally and places it 12 pixels above the bottom edge.
                btnOK.Location = new System.Drawing.Point((box.ClientSize.Width - btnOK.Width) / 2, box.ClientSize.Height - btnOK.Height - 12);
                timer.Interval = Interval;
                // The WinForms timer ticks on the UI thread. Setting DialogResult closes the modal
                // form, and stopping first prevents a repeat tick. Both the button and the timeout
                // return OK.
                timer.Tick += (s, e) => { timer.Stop(); box.DialogResult = DialogResult.OK; };
                timer.Start();
                return owner == null ? box.ShowDialog() : box.ShowDialog(owner);
            }
        }

        /// <summary>
        /// Matches Show's signature so Control.Invoke can call it on another thread.
        /// </summary>
        public delegate DialogResult DShow(MsgBox.MsgBoxType Type, Form owner, string Text);

        /// <summary>
        /// Wraps a raw handle as an IWin32Window so it can be passed as a MessageBox owner.
        /// </summary>
        public class WindowWrapper : IWin32Window
        {
            private nint handle;

            [MethodImpl(MethodImplOptions.NoInlining)]
            public WindowWrapper(nint handle)
            {
                this.handle = handle;
            }

            public nint Handle
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get
                {
                    return this.handle;
                }
            }
        }
    }
}
