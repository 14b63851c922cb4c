/*
 * Restricts a TextBox to signed or unsigned numbers, with "0" standing for empty. OnKeyDown runs
 * first for each key: it maps the key code to its unshifted character through the user32
 * MapVirtualKey call in KeyCharTool. It suppresses keys other than digits, '-', '.', and editing
 * or arrow keys, which also keeps them from reaching OnKeyPress. OnKeyPress then handles the typed
 * character: it drops a zero typed when the text is just "0", turns '-' into a sign toggle, and
 * allows at most one '.'. Unsigned and Integer, both false by default, disable the sign and the
 * decimal point.
 */
using System;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace quaravel.AppMain
{
    /// <summary>
    /// 整型文本框
    /// </summary>
    public class IntTextBox : TextBox
    {
        private Boolean _unsigned;
        /// <summary>
        /// 无符号（缺省为false）
        /// </summary>
        public Boolean Unsigned
        {
            get { return _unsigned; }
            set { _unsigned = value; }
        }

        private Boolean _integer;
        /// <summary>
        /// 无小数（缺省为false）
        /// </summary>
        public Boolean Integer
        {
            get { return _integer; }
            set { _integer = value; }
        }

        /// <summary>
        /// 键盘代码转换工具
        /// </summary>
        private class KeyCharTool
        {
            /// <summary>
            /// user32映射虚拟码到字符
            /// </summary>
            /// <param name="uCode">虚拟键的虚拟键码或扫描码，取决于uMapType参数的值</param>
            /// <param name="uMapType">映射类型[0:uCode是一个虚拟键码并被映射成一个扫描码;1:uCode是一个扫描码并被映射到一个虚拟键码;2:uCode是一个虚拟键码并被映射到一个未移位的字符值;3:uCode是一个扫描码并被映射到一个虚拟键码，该虚拟键码不区分左右键]</param>
            /// <returns>表示转换为虚拟键码的返回值，有可能表示一个字符</returns>
            [DllImport("user32.dll", EntryPoint = "MapVirtualKey")]
            static extern int MapVirtualKey(uint uCode, uint uMapType);

            /// <summary>
            /// 键码转字符
            /// </summary>
            /// <param name="k">键码</param>
            /// <returns>字符</returns>
            public static Char KeyCodeToChar(Keys k)
            {
                // Map type 2 turns a virtual key into its unshifted character, so Shift+8 still
                // reads as '8' here. The mask keeps the low 16 bits, and a key with no character
                // yields the null character.
                int d = MapVirtualKey((uint)k, 2) & 0xFFFF;
                Char c = Convert.ToChar(d);
                return c;
            }

            /// <summary>
            /// 键码转字符串
            /// </summary>
            /// <param name="k">键码</param>
            /// <returns>字符串</returns>
            public static String KeyCodeToStr(Keys k)
            {
                Char c = KeyCharTool.KeyCodeToChar(k);
                String s = c.ToString();
                // Whitespace, CR, LF, and any key mapping to the same character as F1, which has
                // no character of its own, fall back to the key's enum name; e.g. Keys.Space gives
                // "Space".
                if (char.IsWhiteSpace(c) || string.IsNullOrEmpty(s) || c == '\r' || c == '\n' || c == KeyCharTool.KeyCodeToChar(Keys.F1))
                {
                    return k.ToString();
                }
                return s ?? "";
            }
        }

        /// <summary>
        /// 创建句柄
        /// </summary>
        protected override void OnCreateControl()
        {
            base.OnCreateControl();
            // Runs when the control is first created and replaces any Text set before that with
            // "0".
            this.Text = "0";
        }

        /// <summary>
        /// 键盘按下
        /// </summary>
        protected override void OnKeyDown(KeyEventArgs e)
        {
            // Ctrl+A selects all; suppressing the key press keeps its control character from
            // reaching OnKeyPress.
            if (e.KeyCode == Keys.A && e.Control)
            {
                this.SelectAll();
                e.Handled = true;
                e.SuppressKeyPress = true;
            }
            else
            {
                Char c = KeyCharTool.KeyCodeToChar(e.KeyCode);

                // A key outside the allowed set is swallowed here, so OnKeyPress never sees it.
                if (e.KeyCode != Keys.Back && e.KeyCode != Keys.Delete && e.KeyCode != Keys.Home && e.KeyCode != Keys.End && e.KeyCode != Keys.Left && e.KeyCode != Keys.Up && e.KeyCode != Keys.Right && e.KeyCode != Keys.Down && c != '-' && c != '.' && (c < '0' || c > '9'))
                {
                    e.Handled = true;
                    e.SuppressKeyPress = true;
                }
                else if ((e.KeyCode == Keys.Back || e.KeyCode == Keys.Delete) && (this.Text.Length < 2 || this.SelectionLength == this.Text.Length
                        || (this.Text.Length == 2 && this.Text.StartsWith("-") && this.SelectionStart - (e.KeyCode == Keys.Back && this.SelectionLength == 0 ? 1 : 0) == 1)))
                {
                    // The deletion would leave nothing or a bare '-', so the text resets to "0".
                    // For "-5", Backspace with the caret after 5 gives 2-1=1 and resets. Backspace
                    // with the caret after '-' gives 0 and falls through to normal editing,
                    // leaving "5".
                    this.Text = "0";
                    e.Handled = true;
                    e.SuppressKeyPress = true;
                }
                else
                    base.OnKeyDown(e);
            }
        }

        /// <summary>
        /// 键盘按键（输入文字时触发）
        /// </summary>
        protected override void OnKeyPress(KeyPressEventArgs e)
        {
            // Saved before Text is replaced, because assigning Text moves the caret.
            int selstart = this.SelectionStart;
            // A zero typed while the text is just "0" is dropped, so "00" cannot be formed this
            // way.
            if (e.KeyChar == '0' && this.Text == "0")
            {
                e.Handled = true;
            }
            else if (e.KeyChar == '-')
            {
                // '-' never inserts; it toggles the sign. It is ignored for Unsigned boxes or when
                // the value is "0", which keeps "-0" from appearing.
                if (Unsigned || this.Text == "0")
                {
                    e.Handled = true;
                }
                else
                {
                    if (this.Text.StartsWith("-"))
                    {
                        this.Text = this.Text.Substring(1);
                        // The caret moves left with the removed sign and is clamped at 0 when it
                        // sat before the '-'.
                        this.SelectionStart = Math.Max(0, selstart - 1);
                    }
                    else
                    {
                        this.Text = "-" + this.Text;
                        // The caret moves right past the added sign so it stays beside the same
                        // digit.
                        this.SelectionStart = selstart += 1;
                    }
                    e.Handled = true;
                }
            }
            else if (e.KeyChar == '.')
            {
                if (Integer)
                {
                    e.Handled = true;
                    return;
                }
                // With a '.' already present, a new one is accepted only when the selection
                // contains the old one and will replace it.
                if (this.Text.IndexOf('.') > -1)
                {
                    // E.g. text "0.25" fully selected plus '.' becomes "0." rather than ".".
                    if (this.SelectedText.StartsWith("0.") && this.Text.StartsWith("0."))
                    {
                        this.SelectedText = "0.";
                        e.Handled = true;
                        return;
                    }
                    // Negative counterpart: "-0.5" fully selected plus '.' becomes "-0.".
                    if (this.SelectedText.StartsWith("-0.") && this.Text.StartsWith("-0."))
                    {
                        this.SelectedText = "-0.";
                        e.Handled = true;
                        return;
                    }
                    if (this.SelectedText.IndexOf('.') < 0)
                    {
                        e.Handled = true;
                        return;
                    }
                }
                base.OnKeyPress(e);
            }
            else if ((e.KeyChar < '0' || e.KeyChar > '9') && !char.IsControl(e.KeyChar))
                e.Handled = true;
            else
                base.OnKeyPress(e);
        }
    }
}
