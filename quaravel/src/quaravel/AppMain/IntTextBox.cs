/*
 * A text box that filters keystrokes so its content stays numeric, starting from and falling back
 * to "0". OnKeyDown runs first: it discards keys whose mapped character is not a digit, minus,
 * dot, editing key or arrow key, and turns a Back or Delete that would empty the box into "0".
 * OnKeyPress then handles what got through. It drops a second leading zero, toggles the sign on
 * '-' unless Unsigned is set, and blocks or limits '.' depending on Integer and any dot already
 * present.
 */
using System;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace quaravel.AppMain
{
    public class IntTextBox : TextBox
    {
        //增加了属性Unsigned和Integer
        public bool Unsigned { get; set; }
        public bool Integer { get; set; }

        protected override void OnCreateControl()
        {
            base.OnCreateControl();
            // Runs once the control is created, so any Text assigned before that is replaced by
            // "0".
            Text = "0";
        }

        private class KeyCharTool
        {
            [DllImport("user32.dll")]
            private static extern int MapVirtualKey(uint uCode, uint uMapType);

            //功能一：传入System.Windows.Forms.Keys枚举型值，返回该键位值对应的字符值
            public static char KeyCodeToChar(Keys k)
            {
                // The Keys value goes straight to the user32 MapVirtualKey call, and the int
                // result is converted to a char for the digit checks in OnKeyDown.
                return Convert.ToChar(MapVirtualKey((uint)k, 2u) & 0x7FFFFFFF);
            }

            //功能二：传入System.Windows.Forms.Keys枚举型值，返回一个该键位对应的描述性字符串
            public static string KeyCodeToStr(Keys k)
            {
                char c = KeyCodeToChar(k);
                string str = c.ToString();

                //当返回的字符值非空白、字符串非空、不是回车换行、也不是 F1 对应的字符时就返回该字符串
                if (char.IsWhiteSpace(c) || string.IsNullOrEmpty(str) || c == '\r' || c == '\n' || c == KeyCodeToChar(Keys.F1))
                    return k.ToString();

                return str ?? "";
            }
            //key code refer to MSDN : http://msdn.microsoft.com/zh-cn/library/dd375731.aspx
        }

        protected override void OnKeyDown(KeyEventArgs e)
        {
            //if detect Ctrl+A ,执行select all
            //http://support.microsoft.com/kb/317208/zh-cn
            if (e.KeyCode == Keys.A && e.Control)
            {
                // Setting both Handled and SuppressKeyPress means no KeyPress follows, so the
                // select-all is the only effect.
                SelectAll();
                e.Handled = true;
                e.SuppressKeyPress = true;
                return;
            }

            char chCode = KeyCharTool.KeyCodeToChar(e.KeyCode);

            if (e.KeyCode != Keys.Back
                    && e.KeyCode != Keys.Delete
                    && e.KeyCode != Keys.Home
                    && e.KeyCode != Keys.End
                    && e.KeyCode != Keys.Left
                    && e.KeyCode != Keys.Up
                    && e.KeyCode != Keys.Right
                    && e.KeyCode != Keys.Down
                    && chCode != '-'  //可以输入负号 -
                    && chCode != '.') //可以输入小数点 .
            {
                // Anything outside '0' to '9' that is not in the allow list above is swallowed
                // here, so letters never reach OnKeyPress.
                if (chCode < '0' || chCode > '9')  //如果按的不是数字及允许的操作就忽略
                {
                    e.Handled = true;
                    e.SuppressKeyPress = true;
                    return;
                }
            }

            #region [backspace, delete]
            //当用户键入了 Back 或 Delete 时，有以下两种情况需要进行特殊处理
            //detect Delete or Backspace when Text's Length < 2 or all text is selected
            //here set text's value = "0"
            if (e.KeyCode == Keys.Back || e.KeyCode == Keys.Delete)
            {
                //如果文本长度小于 2 或者选中了全部文本
                if (Text.Length < 2 || SelectionLength == Text.Length
                        || (Text.Length == 2 && Text.StartsWith("-") && SelectionStart - (e.KeyCode == Keys.Back && SelectionLength == 0 ? 1 : 0) == 1))
                {
                    // For example, Text "7" plus Backspace, or "123" fully selected plus Delete,
                    // both leave "0" instead of an empty box.
                    Text = "0";
                    e.Handled = true;
                    e.SuppressKeyPress = true;
                    return;
                }
            }
            #endregion

            base.OnKeyDown(e);
        }

        protected override void OnKeyPress(KeyPressEventArgs e)
        {
            //get the characters position that cursor is focus now
            int idx = SelectionStart;

            //当整数或小数的当前值为“0”且用户键入了“0”时忽略用户操作
            if (e.KeyChar == '0' && Text == "0")
            {
                // Keeps "0" from becoming "00". Other digits typed onto "0" still pass to the base
                // handler.
                e.Handled = true;
                return;
            }


            #region [-]
            //处理整数或小数键入正负符号时的情况

            if (e.KeyChar == '-')
            {
                // '-' is never inserted as typed. It toggles a leading sign wherever the caret is,
                // and is ignored on "0" so "-0" cannot appear.
                if (Unsigned || Text == "0")
                {
                    e.Handled = true;
                    return;
                }
                if (Text.StartsWith("-"))
                {
                    Text = Text.Substring(1);
                    SelectionStart = Math.Max(0, --idx);
                }
                else
                {
                    // For example, "12" with the caret after 2 becomes "-12". The caret moves from
                    // 2 to 3 so it stays after the same digit.
                    Text = "-" + Text;
                    SelectionStart = ++idx;
                }
                e.Handled = true;
                return;
            }
            #endregion

            #region [.]
            //处理整数输入小数点时的情况,Decimal input
            if (e.KeyChar == '.')
            {
                //如果要求只能输入整数，就忽略小数点的输入
                if (Integer)
                {
                    e.Handled = true;
                    return;
                }
                //如果要求输入小数(不用输入整数)
                if (Text.IndexOf('.') > -1)
                {
                    //且文本框已包含小数点及其它字符时
                    if (SelectedText.StartsWith("0.") && Text.StartsWith("0."))
                    {
                        // When both the text and the selection begin with "0.", the selection is
                        // replaced by "0."; the next branch does the same for "-0.", keeping the
                        // sign.
                        SelectedText = "0.";
                        e.Handled = true;
                        return;
                    }
                    else if (SelectedText.StartsWith("-0.") && Text.StartsWith("-0."))
                    {
                        SelectedText = "-0.";
                        e.Handled = true;
                        return;
                    }
                    else if (SelectedText.IndexOf('.') < 0)
                    {
                        // With a dot already present, a new dot passes only when the selection
                        // being replaced contains the existing dot, so the text never holds two.
                        e.Handled = true;
                        return;
                    }
                }
            }
            #endregion



            // A shifted digit key gives a symbol here, such as '@' for Shift+2, and is dropped.
            if (e.KeyChar != '.' && (e.KeyChar < '0' || e.KeyChar > '9') && !char.IsControl(e.KeyChar))
            {
                e.Handled = true;
                return;
            }

            // Digits, and a dot when none is present yet, reach here and are inserted by the
            // standard TextBox handling.
            base.OnKeyPress(e);
        }
    }
}
