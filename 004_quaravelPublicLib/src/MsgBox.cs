using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Windows.Forms;


#nullable disable
namespace quaravel.PublicLib
{
    public static class MsgBox
    {
        [DllImport("user32")]
        public static extern nint GetForegroundWindow();

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static DialogResult Show(MsgBoxType Type, Form owner, string Text)
        {
            // Calls from a non-UI thread run this same method again on the owner's thread through
            // Invoke, which blocks until the dialog closes and passes its result back. A null
            // owner skips this and shows an unowned box on the calling thread.
            if (owner != null && owner.InvokeRequired)
            {
                Form owner1 = owner;
                DShow method = Show;
                object[] objArray = new object[3];
                int index1 = 0;
                objArray[index1] = (object)Type;
                int index2 = 1;
                object obj1 = (object)owner;
                objArray[index2] = obj1;
                int index3 = 2;
                object obj2 = (object)Text;
                objArray[index3] = obj2;
                return (DialogResult)owner1.Invoke((Delegate)method, objArray);
            }
            switch (Type)
            {
                case MsgBoxType.Info:
                    return MessageBox.Show(Text, "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                case MsgBoxType.Error:
                    return MessageBox.Show(Text, "错误", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                case MsgBoxType.Select:
                    // Button2 makes No the default, so pressing Enter answers No.
                    return MessageBox.Show(Text, "询问", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2);
                default:
                    // None, or any value not listed, shows a box with no caption and no icon.
                    return MessageBox.Show(Text);
            }
        }

        /// <summary>
        /// These overloads use the same captions, buttons and icons as the matching cases in Show,
        /// so change them together.
        /// </summary>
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
            // The foreground window can belong to another process. The wrapper only hands its
            // handle to MessageBox as the owner.
            MsgBox.ShowErrorBox((IWin32Window)new WindowWrapper(MsgBox.GetForegroundWindow()), "c# app error without don.dll");
            // Runs only after the dialog is closed, so the message is seen before the process
            // ends.
            Environment.Exit(0);
        }

        public enum MsgBoxType
        {
            Info,
            Error,
            Select,
            None,
        }

        /// <summary>
        /// Has the same signature as Show, so Invoke can call Show through it.
        /// </summary>
        public delegate DialogResult DShow(MsgBox.MsgBoxType Type, Form owner, string Text);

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
