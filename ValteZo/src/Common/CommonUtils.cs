/*
 * A grab bag of static helpers for a WinForms client. It has lenient converters that turn null,
 * DBNull, blank or unparsable values into "", 0, false or null, and keystroke filters that are
 * attached to text boxes. It also has a Chinese uppercase currency formatter, reflection-based
 * property get and set, DataGridView setup and column factories, message-box wrappers and Excel
 * export entry points. All state is static and shared by every caller, including the key-filter
 * flag, the pens and Graphics used by SetErrorMsg, and the cached grid cursor. Anything that
 * touches controls or shows dialogs has to run on the UI thread.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Runtime.InteropServices;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using System.Threading;
using System.IO;
using System.Drawing;
using System.Reflection;
using CalteZa.RuntimeCore.Docking;
using ValteZo.Controls.Data;
using Newtonsoft.Json.Linq;
using Newtonsoft.Json;

namespace ValteZo.Common
{
    public class CommonUtils
    {
        /// <summary>
        /// Static slots for the MDI host form and its dock panel, shared by all callers; nothing in
        /// this class assigns them, so they read null until they are set.
        /// </summary>
        public static Form MdiForm;
        public static DockPanel MdiDockPane;

        public enum BeepType
        {
            SimpleBeep = -1,
            IconAsterisk = 0x40,
            IconExclamation = 0x30,
            IconHand = 0x10,
            IconQuestion = 0x20,
            Ok = 0x0
        }

        /// <summary>
        /// Win32 Beep sounds a tone of dwFreq hertz for dwDuration milliseconds and blocks the
        /// calling thread until the tone ends.
        /// </summary>
        [DllImport("kernel32.dll")]
        public static extern int Beep(int dwFreq, int dwDuration);

        [DllImport("User32.dll")]
        public static extern bool MessageBeep(BeepType beepType);

        //C#调用WinAPI函数MessageBeep(uType)的参数

        //式中，uType是声响类型，各取值所对应的声响类型为：

        //-1 简单的声响
        //0x00000010L 重要 Hand 图标 
        //0x00000020L 询问 Question 图标 
        //0x00000030L 警告 Exclamation 图标 
        //0x00000040L 通知 Asterisk 图标 

        //例如：使用MessageBeep(0x00000030L);后，系统会发出警告声响。

        //我们甚至可以在程序中利用这个参数来产生警告效果，使程序在运行到某处某个条件成立时发出提醒的声响信号。


        [DllImport("winmm.dll", SetLastError = true)]
        public static extern bool PlaySound(string pszSound, int hmod, int fdwSound);

        //pszSound指向内存中一块包含声音数据的内存块.
        //hmod应用程序模块的句柄.
        //fdwSound播放声音的过程中需要用到的一些标志位。

        public const int SND_FILENAME = 0x00020000;
        /// <summary>
        /// PlaySound flags are OR-ed together: SND_FILENAME | SND_ASYNC treats pszSound as a file
        /// path and returns at once while the sound plays, while without SND_ASYNC the call waits
        /// for playback to finish.
        /// </summary>
        public const int SND_ASYNC = 0x0001;

        /// <summary>
        /// Shows a modal error box first. Then, if obj is a Control, it flashes a 3-pixel outline
        /// around the control on its parent's surface: red on passes 0, 2 and 4 and yellow on 1 and
        /// 3, 100 ms apart, which holds the UI thread for about half a second. Any other obj gets
        /// only the message box.
        /// </summary>
        public static void SetErrorMsg(object obj, String strErrorMsg)
        {
            MessageBox.Show(strErrorMsg, "错误提示", MessageBoxButtons.OK, MessageBoxIcon.Error);

            Control cErrControl = obj as Control;
            if (cErrControl != null)
            {
                // Lets pending paint messages run, so the area uncovered by the closed message box
                // is redrawn before the outline is drawn over it.
                Application.DoEvents();

                // Both values are written into the shared static fields on every call; the pen
                // takes the parent's back colour so the outline can be erased later.
                penBgColor = new Pen(cErrControl.Parent.BackColor, 3);
                gParent = Graphics.FromHwnd(cErrControl.Parent.Handle);

                int i;

                for (i = 0; i < 5; i++)
                {
                    // Left and Top are already in parent coordinates, and DrawRectangle covers
                    // width + 1 pixels, so Width - 1 and Height - 1 put the right and bottom edges
                    // on the control's last pixel.
                    if (i % 2 == 0)
                        gParent.DrawRectangle(penRed, cErrControl.Left, cErrControl.Top, cErrControl.Width - 1, cErrControl.Height - 1);
                    else
                        gParent.DrawRectangle(penYellow, cErrControl.Left, cErrControl.Top, cErrControl.Width - 1, cErrControl.Height - 1);
                    Thread.Sleep(100);
                }
                // Overdraws the last outline in the parent's back colour; Refresh then repaints
                // the parent and its children in full before focus moves to the control.
                gParent.DrawRectangle(penBgColor, cErrControl.Left, cErrControl.Top, cErrControl.Width - 1, cErrControl.Height - 1);
                cErrControl.Parent.Refresh();
                cErrControl.Focus();
            }
        }

        /// <summary>
        /// Returns "" for null, DBNull, or any value whose ToString() is null or empty, and the
        /// ToString() text otherwise; getString differs only in passing a null ToString() result
        /// through.
        /// </summary>
        public static String cString(object o)
        {
            if (o == DBNull.Value || o == null)
            {
                return "";
            }
            else
            {
                if (string.IsNullOrEmpty(o.ToString()))
                {
                    return "";
                }
                return o.ToString();
            }
        }

        /// <summary>
        /// Null, DBNull and blank text give 0; anything else goes to Convert.ToDecimal, which
        /// parses strings with the current culture, and any conversion error also gives 0. Example:
        /// "12.5" gives 12.5, "abc" gives 0.
        /// </summary>
        public static Decimal cDecimal(object o)
        {
            if (o == DBNull.Value || o == null)
            {
                return decimal.Zero;
            }
            else
            {
                if (string.IsNullOrEmpty(o.ToString()))
                {
                    return decimal.Zero;
                }
                try
                {
                    return Convert.ToDecimal(o);
                }
                catch
                {
                    return decimal.Zero;
                }
            }
        }

        /// <summary>
        /// Parses the ToString() text rather than converting the object itself; a failed TryParse
        /// leaves s at 0, so "abc" gives 0 without an exception.
        /// </summary>
        public static Single cFloat(object o)
        {
            if (o == DBNull.Value || o == null)
            {
                return 0;
            }
            else
            {
                if (string.IsNullOrEmpty(o.ToString()))
                {
                    return 0;
                }
                Single s = 0;
                Single.TryParse(o.ToString(), out s);
                return s;
            }
        }

        /// <summary>
        /// Convert.ToInt32 rounds boxed fractional numbers to the nearest integer with ties to even
        /// (3.7 gives 4, 2.5 gives 2), but it rejects the string "3.7"; the catch turns that case
        /// and out-of-range values into 0.
        /// </summary>
        public static Int32 cInt(Object o)
        {
            if (o == DBNull.Value || o == null)
            {
                return 0;
            }
            else
            {
                if (string.IsNullOrEmpty(o.ToString()))
                {
                    return 0;
                }
                try
                {
                    return Convert.ToInt32(o);
                }
                catch
                {
                    return 0;
                }
            }
        }

        /// <summary>
        /// The text "1" is true; anything else goes through bool.TryParse, which accepts only
        /// "true"/"false" in any letter case, so "0", "yes" or "Y" give false. A boxed true prints
        /// "True" and so gives true, and a boxed 1 prints "1" and so also gives true.
        /// </summary>
        public static Boolean cBool(Object o)
        {
            if (o == DBNull.Value || o == null)
            {
                return false;
            }
            else
            {
                if (o.ToString().Equals("1"))
                {
                    return true;
                }
                bool re = false;
                bool.TryParse(o.ToString(), out re);
                return re;
            }

        }

        public static string getString(object o)
        {
            if (o == DBNull.Value || o == null)
            {
                return "";
            }
            else
            {
                return o.ToString();
            }
        }

        /// <summary>
        /// A boxed DateTime is returned as is. Null, DBNull and blank text give null, since
        /// DBNull's text is empty. Other values are parsed from their text with the current
        /// culture, and a failed parse shows a message box with the error and the offending text,
        /// then returns null instead of throwing.
        /// </summary>
        public static DateTime? cDateTime(object o)
        {
            DateTime? d;
            try
            {
                if (o is DateTime)
                {
                    d = (DateTime)o;
                }
                else if (o == null || string.IsNullOrEmpty(o.ToString())) d = null;
                else d = Convert.ToDateTime(o.ToString());
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message + "\n" + o.ToString());
                d = null;
            }
            return d;
        }


        #region 各种限制控制

        /// <summary>
        /// Second half of the paste-friendly filter: it drops the character only when
        /// ValidDecimal_KeyDown, which fires first for the same keystroke, has set
        /// nonNumberEntered.
        /// </summary>
        protected static void ValidDecimal_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (nonNumberEntered == true)
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// Strict per-character filter: setting KeyAscii to 0 marks a rejected key, and Handled =
        /// true then drops it. Backspace and Enter pass, because Keys.Back and Keys.Enter share
        /// their codes with the '\b' and '\r' characters.
        /// </summary>
        protected static void ValidDecimal_KeyPress1(object sender, KeyPressEventArgs e)
        {
            TextBox txtchange = (TextBox)sender;
            int KeyAscii = (int)e.KeyChar;
            switch (KeyAscii)
            {
                case (int)Keys.Back:
                case (int)Keys.Enter:
                    break;
                // '-' (45) is kept only as the first character: the caret must be at position 0
                // and the text must not already start with '-'. Example: text "12" with the caret
                // at 0 accepts it and gives "-12", and a second '-' is refused.
                case 45:
                    if (txtchange.Text.StartsWith("-"))
                    {
                        KeyAscii = 0;
                    }
                    if (txtchange.SelectionStart != 0)
                    {
                        KeyAscii = 0;
                    }
                    break;
                // '.' (46) is kept only if the text has none yet and the caret isn't at position
                // 0, so ".5" can't be typed but "0.5" can.
                case 46:
                    if (txtchange.Text.IndexOf(".") >= 0)
                    {
                        //文本框已有小数点
                        KeyAscii = 0;
                    }
                    if (txtchange.SelectionStart == 0)
                    {
                        KeyAscii = 0;
                    }
                    break;
                default:
                    // Any character outside '0'-'9' (48-57) is refused, including control
                    // characters such as those that Ctrl shortcuts produce.
                    if (KeyAscii < 48 || KeyAscii > 57)
                    {
                        KeyAscii = 0;
                    }
                    break;
            }

            if (KeyAscii == 0)
            {
                e.Handled = true;
            }
            else
            {
                e.Handled = false;
            }
        }



        /// <summary>
        /// Same accept rules as the strict decimal filter minus '.', so only digits, Backspace,
        /// Enter and a single leading '-' get through.
        /// </summary>
        protected static void ValidInt_KeyPress(object sender, KeyPressEventArgs e)
        {
            TextBox txtchange = (TextBox)sender;
            int KeyAscii = (int)e.KeyChar;
            switch (KeyAscii)
            {
                case (int)Keys.Back:
                case (int)Keys.Enter:
                    break;
                default:
                    if (KeyAscii < 48 || KeyAscii > 57)
                    {
                        if (KeyAscii == 45)
                        {
                            if (txtchange.Text.StartsWith("-"))
                            {
                                KeyAscii = 0;
                            }
                            if (txtchange.SelectionStart != 0)
                            {
                                KeyAscii = 0;
                            }
                        }
                        else
                        {
                            KeyAscii = 0;
                        }
                    }
                    break;
            }

            if (KeyAscii == 0)
            {
                e.Handled = true;
            }
            else
            {
                e.Handled = false;
            }
        }

        /// <summary>
        /// Accepts every character by leaving Handled false.
        /// </summary>
        protected static void ValidString_KeyPress(object sender, KeyPressEventArgs e)
        {
            e.Handled = false;
        }

        public static bool NumFmt_Zero_digit = true;

        /// <summary>
        /// Read by DecimalHandle only at the moment it attaches handlers, so changing it later
        /// doesn't affect text boxes already set up.
        /// </summary>
        public static bool NumTextBoxCtrlV = false;//如果此项为真 则数字textbox可以通过Ctrl+V粘帖

        public static int DP_UnitPrice = 2;
        public static int DP_Qty = 0;
        public static int DP_Amount = 2;

        /// <summary>
        /// Chooses one of two filters at attach time. With NumTextBoxCtrlV false,
        /// ValidDecimal_KeyPress1 checks each character and its position. With it true,
        /// ValidDecimal_KeyDown classifies the physical key and ValidDecimal_KeyPress acts on that
        /// verdict; this lets Ctrl+C/A/V/X through but no longer limits how many '.' or '-' are
        /// typed or where. Calling it twice on one box attaches the handlers twice.
        /// </summary>
        public static void DecimalHandle(TextBox txt)
        {
            if (NumTextBoxCtrlV == false)
            {
                txt.KeyPress += ValidDecimal_KeyPress1;
            }
            else
            {
                txt.KeyPress += ValidDecimal_KeyPress;
                txt.KeyDown += ValidDecimal_KeyDown;
            }
        }

        /// <summary>
        /// Shared by every text box that uses the paste-friendly filter; each KeyDown resets it
        /// before its own KeyPress reads it, so one keystroke's verdict doesn't carry into the
        /// next.
        /// </summary>
        private static bool nonNumberEntered = false;

        private static void ValidDecimal_KeyDown(object sender, KeyEventArgs e)
        {
            nonNumberEntered = false;
            // Clipboard and select-all shortcuts leave the flag clear, so the following KeyPress
            // doesn't block them.
            if (e.KeyData == (Keys.Control | Keys.C) || e.KeyData == (Keys.Control | Keys.A) ||
                e.KeyData == (Keys.Control | Keys.V) || e.KeyData == (Keys.Control | Keys.X))
            {
                return;
            }
            // Top-row digits without Shift are let through, since KeyValue 48-57 are D0-D9; Shift
            // with 3 or 8 is let through as well.
            if (e.Shift == false && (e.KeyValue >= 48 && e.KeyValue <= 57)) return;
            if (e.KeyData == (Keys.Shift | Keys.D3) || e.KeyData == (Keys.Shift | Keys.D8)) return;
            if (e.KeyData == Keys.Back || e.KeyData == Keys.Delete || e.KeyData == Keys.Left || e.KeyData == Keys.Right) return;
            // Keypad digits and the keypad decimal key are compared against KeyData, so they pass
            // only when no modifier is held.
            if (e.KeyData == Keys.Decimal ||
                e.KeyData == Keys.NumPad0 || e.KeyData == Keys.NumPad1 || e.KeyData == Keys.NumPad2 ||
                e.KeyData == Keys.NumPad3 || e.KeyData == Keys.NumPad4 || e.KeyData == Keys.NumPad5 ||
                e.KeyData == Keys.NumPad6 || e.KeyData == Keys.NumPad7 || e.KeyData == Keys.NumPad8 ||
                e.KeyData == Keys.NumPad9) return;
            // Enter, Delete, Insert, the main-row '.' and '-' keys, and the keypad '-' key.
            if (e.KeyValue == (int)Keys.Enter || e.KeyValue == (int)Keys.Delete || e.KeyValue == (int)Keys.OemPeriod || e.KeyValue == (int)Keys.Insert || e.KeyValue == (int)Keys.OemMinus || e.KeyValue == (int)Keys.Subtract) return;

            // Any key not matched above is marked, so the KeyPress that follows is suppressed.
            nonNumberEntered = true;
        }

        /// <summary>
        /// Attaches only the per-character integer filter, whatever NumTextBoxCtrlV holds.
        /// </summary>
        public static void IntHandle(TextBox txt)
        {
            txt.KeyPress += ValidInt_KeyPress;
        }

        private static void ValidInt_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.V && e.Control == true) return;
            if (e.KeyCode == Keys.C && e.Control == true) return;
            e.SuppressKeyPress = true;
        }

        /// <summary>
        /// A null box is ignored.
        /// </summary>
        public static void StringHandle(TextBox txt)
        {
            if (txt != null)
            {
                txt.KeyPress += ValidString_KeyPress;
            }
        }

        /// <summary>
        /// Counts each ASCII character as 1 and each other character as 2. ASCIIEncoding writes '?'
        /// (63) for every character it can't encode, and every byte 63 is counted twice, so a
        /// literal '?' also counts 2. Example: "ab中" encodes to 97, 98, 63 and gives 4; null gives
        /// 0.
        /// </summary>
        public static int len(string str)                  //判断字符串的字节长度     英文数字1个字节，汉字2个字节
        {
            if (str == null) return 0;
            System.Text.ASCIIEncoding ascii = new System.Text.ASCIIEncoding();
            byte[] bytestr = ascii.GetBytes(str);
            int count = 0;
            for (int i = 0; i <= bytestr.Length - 1; i++)
            {
                if (bytestr[i] == 63)             //判断是否为汉字或全脚符号
                {
                    count++;
                }
                count++;
            }
            return count;
        }

        /// <summary>
        /// Allows digits only, with no sign, and the empty string also matches; \d also matches
        /// non-ASCII Unicode decimal digits. A null s throws ArgumentNullException from
        /// Regex.IsMatch.
        /// </summary>
        public static bool IsInteger(String s)
        {
            string patten = @"^\d*$";//对输入的整数进行验证
            return Regex.IsMatch(s, patten);
        }

        /// <summary>
        /// 是不是数字
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        public static bool IsNumeric(string value)
        {
            // The pattern is an optional sign, digits, at most one '.', then more digits, and
            // every part is optional. So "", "-", ".", "1." and ".5" all match, while "1e5" and
            // "1,000" don't.
            return Regex.IsMatch(value, @"^[+-]?\d*[.]?\d*$");
        }


        /// <summary>
        /// 转换成中文大写
        /// </summary>
        /// <param name="num"></param>
        /// <returns></returns>
        public static string convRMB(decimal num)
        {
            string str1 = "零壹贰叁肆伍陆柒捌玖";            //0-9所对应的汉字
            string str2 = "万仟佰拾亿仟佰拾万仟佰拾元角分";    //数字位所对应的汉字
            string str3 = "";    //从原num值中取出的值
            string str4 = "";    //数字的字符串形式
            string str5 = "";  //人民币大写金额形式
            int i;    //循环变量
            int j;    //num的值乘以100的字符串长度
            string ch1 = "";    //数字的汉语读法
            string ch2 = "";    //数字位的汉字读法
            int nzero = 0;  //用来计算连续的零值是几个
            int temp;            //从原num值中取出的值

            // The sign is dropped here, and only convRMB(string) adds the 负 prefix. Trace for
            // 200.55 ("20055", units 佰拾元角分): 2 gives 贰佰; 0 gives nothing with nzero 1; 0 at the 元
            // place gives 元 only with nzero 2; 5 gives 零伍角 because zeros precede it; 5 gives 伍分.
            // The result is 贰佰元零伍角伍分.
            num = Math.Round(Math.Abs(num), 2);    //将num取绝对值并四舍五入取2位小数
            str4 = ((long)(num * 100)).ToString();        //将num乘100并转换成字符串形式
            j = str4.Length;      //找出最高位
            // Fifteen digits including the two decimal places allow at most 13 integer digits,
            // i.e. values below 10,000,000,000,000; anything longer returns the overflow text.
            if (j > 15) { return "溢出"; }
            str2 = str2.Substring(15 - j);   //取出对应位数的str2的值。如：200.55,j为5所以str2=佰拾元角分

            //循环取出每一位需要转换的值
            for (i = 0; i < j; i++)
            {
                str3 = str4.Substring(i, 1);          //取出需转换的某一位的值
                temp = Convert.ToInt32(str3);      //转换为数字
                // Counted from the right end of str4, where 分 is j-1, positions j-3, j-7, j-11 and
                // j-15 are the 元, 万, 亿 and 万亿 places. At the other places a zero is dropped and
                // counted in nzero, and a non-zero digit that follows zeros is written with a
                // leading 零.
                if (i != (j - 3) && i != (j - 7) && i != (j - 11) && i != (j - 15))
                {
                    //当所取位数不为元、万、亿、万亿上的数字时
                    if (str3 == "0")
                    {
                        ch1 = "";
                        ch2 = "";
                        nzero = nzero + 1;
                    }
                    else
                    {
                        if (str3 != "0" && nzero != 0)
                        {
                            ch1 = "零" + str1.Substring(temp, 1);
                            ch2 = str2.Substring(i, 1);
                            nzero = 0;
                        }
                        else
                        {
                            ch1 = str1.Substring(temp, 1);
                            ch2 = str2.Substring(i, 1);
                            nzero = 0;
                        }
                    }
                }
                else
                {
                    //该位是万亿，亿，万，元位等关键位
                    if (str3 != "0" && nzero != 0)
                    {
                        ch1 = "零" + str1.Substring(temp, 1);
                        ch2 = str2.Substring(i, 1);
                        nzero = 0;
                    }
                    else
                    {
                        if (str3 != "0" && nzero == 0)
                        {
                            ch1 = str1.Substring(temp, 1);
                            ch2 = str2.Substring(i, 1);
                            nzero = 0;
                        }
                        else
                        {
                            // At a key place, a zero that follows three or more zeros writes
                            // nothing, so an all-zero 万 group vanishes; after a shorter zero run
                            // only the unit is written. Example: 100000000 gives 壹亿元整, because the
                            // empty 万 group writes nothing and the 元 unit is forced back in just
                            // below.
                            if (str3 == "0" && nzero >= 3)
                            {
                                ch1 = "";
                                ch2 = "";
                                nzero = nzero + 1;
                            }
                            else
                            {
                                // For numbers reaching the 亿 place, a zero 万 digit after a short
                                // zero run still gets its unit.
                                if (j >= 11)
                                {
                                    ch1 = "";
                                    ch2 = str2.Substring(i, 1);
                                    nzero = nzero + 1;
                                }
                                else
                                {
                                    ch1 = "";
                                    ch2 = str2.Substring(i, 1);
                                    nzero = nzero + 1;
                                }
                            }
                        }
                    }
                }
                if (i == (j - 11) || i == (j - 3))
                {
                    //如果该位是亿位或元位，则必须写上
                    ch2 = str2.Substring(i, 1);
                }
                str5 = str5 + ch1 + ch2;

                // Example: 12.30 gives 壹拾贰元叁角整, while 12.35 ends in 伍分 with no 整.
                if (i == j - 1 && str3 == "0")
                {
                    //最后一位（分）为0时，加上“整”
                    str5 = str5 + '整';
                }
            }
            // For zero the loop has built only 整 from the single 分 digit, so the whole result is
            // replaced; this also covers inputs such as 0.004 that round to zero.
            if (num == 0)
            {
                str5 = "零元整";
            }

            return str5;
        }

        /// <summary>
        /// Parses with the current culture, and a negative value gets 负 before the absolute-value
        /// text, so "-5" gives 负伍元整. Null text gives 零元整, because Convert.ToDecimal returns 0 for a
        /// null string; empty or non-numeric text returns the non-numeric message.
        /// </summary>
        public static string convRMB(string numstr)
        {
            try
            {
                decimal num = Convert.ToDecimal(numstr);
                if (num < 0)
                {
                    return "负" + convRMB(num);
                } 
                else return convRMB(num);
            }
            catch
            {
                return "非数字形式！";
            }
        }
        #endregion

        #region 界面输出辅助函数
        public static void alertMessage(string message)
        {
            MessageBox.Show(message, "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
        }

        public static void errorMessage(string message)
        {
            MessageBox.Show(message, "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
        }

        /// <summary>
        /// Only OK returns true; Cancel, Esc or closing the box all give false.
        /// </summary>
        public static bool confirmMessage(string message)
        {
            if (MessageBox.Show(message, "系统提示", MessageBoxButtons.OKCancel, MessageBoxIcon.Question) == DialogResult.OK)
            {
                return true;
            }
            return false;
        }

        #endregion

        /// <summary>
        /// Every item must be a JObject that holds valueField. The token's text is compared with
        /// value.ToString(), so 5 matches "5". The loop doesn't stop at a match, so the last
        /// matching item ends up selected, and with no match the current selection stays.
        /// </summary>
        public static void setComboxValue(ComboBox cmb, string valueField, object value)
        {
            foreach (var item in cmb.Items)
            {
                if ((item as JObject).GetValue(valueField).ToString().Equals(value.ToString()))
                {
                    cmb.SelectedItem = item;
                }
            }
        }

        #region 反射支持
        /// <summary>
        /// Looks up a public property by its exact name, and a null obj or an unknown name does
        /// nothing. Nullable&lt;T&gt; is unwrapped to T before the type check. For an int? property
        /// the string "5" goes through Convert.ChangeType and becomes 5, while "abc" fails and the
        /// property is set to null instead.
        /// </summary>
        public static void setObjectValue(object obj, string property, object value)
        {
            if (obj == null)
            {
                return;
            }
            PropertyInfo p = obj.GetType().GetProperty(property);
            if (p != null)
            {
                if (value == null)
                {
                    p.SetValue(obj, null, null);
                    return;
                }
                var t = p.PropertyType;
                if (t.IsGenericType && t.GetGenericTypeDefinition() == typeof(Nullable<>))
                {
                    t = t.GetGenericArguments()[0];
                }
                if (t != value.GetType())
                {
                    try
                    {
                        var cv = Convert.ChangeType(value, t);
                        p.SetValue(obj, cv, null);
                    }
                    catch (Exception)
                    {
                        p.SetValue(obj, null, null);
                    }
                }
                else p.SetValue(obj, value, null);
            }
        }

        /// <summary>
        /// Returns null both for a missing property and for a property whose value is null, so
        /// callers can't tell the two apart.
        /// </summary>
        public static Object getObjectValue(object obj, string property)
        {
            if (obj == null)
            {
                return null;
            }
            PropertyInfo p = obj.GetType().GetProperty(property);
            if (p != null)
            {
                return p.GetValue(obj, null);
            }
            return null;
        }

        /// <summary>
        /// Turns every null from getObjectValue into "".
        /// </summary>
        public static string getObjectValueString(object obj, string property)
        {
            object v = getObjectValue(obj, property);
            if (v == null)
            {
                return "";
            }
            return v.ToString();
        }
        #endregion

        #region 界面辅助函数

        /// <summary>
        /// Makes the grid a read-only list with single full-row selection: users can't add, delete,
        /// resize or reorder rows or columns, and EditProgrammatically leaves all editing to code.
        /// AutoGenerateColumns is false, so columns must be added by hand, for example with
        /// mappingTextColumn or mappingCheckBoxColumn. This method has to run before the data
        /// source is assigned, or generated columns will already exist.
        /// </summary>
        public static void InitialDataGridView(DataGridView dgv)
        {
            dgv.AutoGenerateColumns = false;
            dgv.SelectionMode = DataGridViewSelectionMode.FullRowSelect;//.全部行选定
            dgv.AllowUserToResizeRows = false;
            dgv.AllowUserToAddRows = false;
            dgv.AllowUserToDeleteRows = false;
            dgv.RowHeadersVisible = false;
            dgv.AllowUserToOrderColumns = false;
            dgv.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.None;
            dgv.ColumnHeadersDefaultCellStyle.WrapMode = DataGridViewTriState.False;
            dgv.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.EnableResizing;
            dgv.ColumnHeadersDefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            dgv.EditMode = DataGridViewEditMode.EditProgrammatically;
            dgv.DefaultCellStyle.SelectionBackColor = Color.Black;
            dgv.DefaultCellStyle.SelectionForeColor = Color.White;
            dgv.RowTemplate.Height = 20;
            dgv.MultiSelect = false;
            dgv.ColumnHeadersHeight = 30;
            dgv.AlternatingRowsDefaultCellStyle.BackColor = Color.WhiteSmoke;
        }

        /// <summary>
        /// Name and DataPropertyName are both set to field, so the bound property and the lookup by
        /// name (dgv.Columns[field]) use the same key.
        /// </summary>
        public static DataGridViewTextBoxColumn mappingTextColumn(string title, string field, int width)
        {
            DataGridViewTextBoxColumn col = new DataGridViewTextBoxColumn();
            col.HeaderText = title;
            col.DataPropertyName = field;
            col.Name = field;
            col.Width = width;
            return col;
        }

        /// <summary>
        /// format is a .NET format string applied to the cell value; for example "N2" shows 1234.5
        /// as 1,234.50 in a culture that uses those separators.
        /// </summary>
        public static DataGridViewTextBoxColumn mappingTextColumn(string title, string field, int width, DataGridViewContentAlignment align, string format)
        {
            DataGridViewTextBoxColumn col = mappingTextColumn(title, field, width);
            col.DefaultCellStyle.Alignment = align;
            col.DefaultCellStyle.Format = format;
            return col;
        }

        /// <summary>
        /// TrueValue and FalseValue are the booleans true and false, matching a bool property bound
        /// through field.
        /// </summary>
        public static DataGridViewCheckBoxColumn mappingCheckBoxColumn(string title, string field, int width)
        {
            DataGridViewCheckBoxColumn col = new DataGridViewCheckBoxColumn();
            col.TrueValue = true;
            col.FalseValue = false;
            col.HeaderText = title;
            col.DataPropertyName = field;
            col.Name = field;
            col.Width = width;
            col.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            return col;
        }
        /// <summary>
        /// Created once per process: the first call reads the embedded cursor resource, and later
        /// calls return that same Cursor instance.
        /// </summary>
        private static Cursor _gridCursor = null;
        public static Cursor getGridHandCursor()
        {
            if (_gridCursor == null)
            {
                var st = getRumtimeStream("ValteZo.Print.VelraRen.fieldedit.CUR");
                _gridCursor = new Cursor(st);//打开光标文件
                st.Close();//关闭文件
            }
            return _gridCursor;
        }

        public static Color DATA_TEXT_COLOR = Color.Navy;
        public static Color BalaRowColor = Color.FromArgb(238, 232, 170);
        public static Color TotalRowColor = Color.WhiteSmoke;
        public static Color GridAliColor = Color.WhiteSmoke;
        public static Color ReadOnlyLableForeColor = SystemColors.ControlDarkDark;

        /// <summary>
        /// Text and value for an unfiltered choice; dTreeCombBox.setText shows this same text for
        /// null.
        /// </summary>
        public static string FILTER_ALL_TEXT = "(所有)";
        public static string FILTER_ALL_VALUE = "";
        #endregion

        /// <summary>
        /// Resource names are looked up in the assembly that holds CommonUtils, and
        /// GetManifestResourceStream returns null when the name doesn't exist.
        /// </summary>
        public static Stream getRumtimeStream(string path)
        {
            return Assembly.GetExecutingAssembly().GetManifestResourceStream(path);
        }

        /// <summary>
        /// Shared by every SetErrorMsg call; penBgColor and gParent are replaced on each call.
        /// </summary>
        static Pen penRed = new Pen(Color.Red, 3);
        static Pen penYellow = new Pen(Color.Yellow, 3);
        static Pen penBgColor;
        static Graphics gParent;

        /// <summary>
        /// Asks for an .xls path, suggesting fileName; on OK it runs ExportExcelEx as a modal
        /// dialog with the chosen path and disposes it afterwards, and on Cancel it does nothing.
        /// Lines and fileName may be null, as the shorter overloads pass them.
        /// </summary>
        public static void ExportExcel(string repTitle, string strCond, DataGridView dv, string[] Lines, string fileName)
        {
            SaveFileDialog sfd = new SaveFileDialog();
            sfd.Filter = "Excel File(*.xls)|*.xls";
            sfd.FileName = fileName;
            
            if (sfd.ShowDialog() == DialogResult.OK)
            {
                ExportExcelEx ex = new ExportExcelEx(repTitle, strCond, sfd.FileName, dv,Lines);
                ex.ShowDialog();
                ex.Dispose();
            }
        }

        public static void ExportExcel(string repTitle, string strCond, DataGridView dv)
        {
            ExportExcel(repTitle, strCond, dv, null, null);
        }

        public static void ExportExcel(string repTitle, string strCond, DataGridView dv, string fileName)
        {
            ExportExcel(repTitle, strCond, dv, null, fileName);
        }

        public static void ExportExcel(string repTitle, string strCond, List<JObject> data, JObject footer, DataGridView dv)
        {
            ExportExcel(repTitle, strCond, data, footer, dv, null, null);
        }

        /// <summary>
        /// Same flow as the grid-only overload, but the rows come from data and footer, with dv
        /// still passed along.
        /// </summary>
        public static void ExportExcel(string repTitle, string strCond, List<JObject> data, JObject footer, DataGridView dv, string[] Lines, string fileName)
        {
            SaveFileDialog sfd = new SaveFileDialog();
            sfd.Filter = "Excel File(*.xls)|*.xls";
            sfd.FileName = fileName;
            
            if (sfd.ShowDialog() == DialogResult.OK)
            {
                ExportExcelEx ex = new ExportExcelEx(repTitle, strCond, sfd.FileName, data, footer, dv, Lines);
                ex.ShowDialog();
                ex.Dispose();
            }
        }
    }
}
