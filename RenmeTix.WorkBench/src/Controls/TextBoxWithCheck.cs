/*
 * Extends TextBox with per-field entry rules from an EntryFieldInfo. KeyPress drops characters the
 * field rejects and adds each keystroke to the counters on KeystrokeStatistic, which every box
 * updates. KeyUp handles the editing shortcuts, and Enter or Tab runs Valid before
 * NotifySwitchFocus is raised. Validating runs the same check when focus leaves. Valid tests the
 * regex, the six- or eight-digit date form and the minimum length, and shows its messages, passed
 * through Resources.GetCurrentCultureString, on the box's own ErrorProvider.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Text.RegularExpressions;
using MINOLIA.BANK.Core.Model;
using RenmeTix.WorkBench.Resources;

namespace RenmeTix.WorkBench.Controls
{
    /// <summary>
    /// TextBox that filters keystrokes through FieldInfo.IsValidChar, counts them in
    /// KeystrokeStatistic, and on Enter or Tab key-up validates and raises NotifySwitchFocus.
    /// </summary>
    public class TextBoxWithCheck : TextBox
    {
        /// <summary>
        /// One ErrorProvider per box, so no provider shared by every box keeps the boxes of closed
        /// forms.
        /// </summary>
        private readonly ErrorProvider errorProvider = new ErrorProvider();
        /// <summary>
        /// While this is null, keystrokes are neither filtered nor counted, and Valid accepts any
        /// text.
        /// </summary>
        private EntryFieldInfo fieldInfo;
        private readonly object notifySwitchFocus = new object();
        private System.ComponentModel.IContainer components = null;

        public TextBoxWithCheck()
        {
            InitializeComponent();
            // Turns the input method off after the designer setup.
            this.ImeMode = ImeMode.Disable;
        }

        public TextBoxWithCheck(System.ComponentModel.IContainer container)
        {
            InitializeComponent();
            // Registering with the container lets the container dispose this box along with its
            // other components.
            container.Add(this);
            this.ImeMode = ImeMode.Disable;
        }

        public EntryFieldInfo FieldInfo
        {
            get { return fieldInfo; }
            set
            {
                fieldInfo = value;
                // Only an exact "None" skips the casing change. Any other value must name a
                // CharacterCasing member or Enum.Parse throws, and assigning null leaves the
                // current casing in place.
                if (fieldInfo != null && FieldInfo.CharacterType != "None")
                {
                    this.CharacterCasing = (CharacterCasing)Enum.Parse(typeof(CharacterCasing), FieldInfo.CharacterType);
                }
            }
        }

        public event EventHandler NotifySwitchFocus
        {
            add { Events.AddHandler(notifySwitchFocus, value); }
            remove { Events.RemoveHandler(notifySwitchFocus, value); }
        }

        public event EventHandler NotifyEnter
        {
            // Forwards to the box's own Enter event, so handlers receive this box as sender.
            add { this.Enter += value; }
            remove { this.Enter -= value; }
        }

        private void textBox_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (fieldInfo == null)
                return;
            // Control characters such as Backspace skip IsValidChar and count as valid keystrokes.
            // A rejected character is replaced with '\0' instead of being entered.
            if (!char.IsControl(e.KeyChar) && !FieldInfo.IsValidChar(e.KeyChar))
            {
                e.KeyChar = '\0';
                KeystrokeStatistic.InvalidKeystrokeCount++;
            }
            else
            {
                // 用于管控字符计数
                KeystrokeStatistic.ValidKeystrokeCount++;
            }
            if ((e.KeyChar == '\r') || (e.KeyChar == '\n'))
            {
                // Enter and line feed are marked handled, so they are not inserted into the box.
                e.Handled = true;
            }
        }

        private void textBox_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return || e.KeyCode == Keys.Tab)
            {
                e.SuppressKeyPress = true;
                EventHandler handler = (EventHandler)Events[notifySwitchFocus];

                // NotifySwitchFocus is raised only when Valid passes. On failure, errorProvider
                // shows the reason and no event is raised.
                if (Valid(fieldInfo, this.Text))
                {
                    if (handler != null)
                    {
                        handler(this, EventArgs.Empty);
                    }
                }
            }
            else if (e.KeyCode == Keys.F4)
            {
                // F4 clears the box, Home and End move the caret, and Shift+F6 pastes.
                this.Clear();
            }
            else if (e.KeyCode == Keys.Home)
            {
                this.Select(0, 0);
            }
            else if (e.KeyCode == Keys.End)
            {
                this.Select(this.Text.Length, 0);
            }
            else if (e.Shift && e.KeyCode == Keys.F6)
            {
                this.Paste();
            }
            else if (e.Control && e.KeyCode == Keys.C)
            {
                // Ctrl+C with no selection selects everything. With a selection, the text from the
                // selection start onward is removed and the caret is left there: "ABCDEF" with
                // "CD" selected becomes "AB".
                if (this.SelectionLength == 0)
                    this.SelectAll();
                else
                {
                    int liLocate = this.SelectionStart;
                    this.Text = this.Text.Substring(0, liLocate);
                    this.SelectionStart = liLocate;
                }
            }
            else if (e.Control && e.KeyCode == Keys.A)
                this.SelectAll();
        }

        #region Validate

        private void textBox_Validating(object sender, CancelEventArgs e)
        {
            if (!Valid(fieldInfo, this.Text))
            {
                e.Cancel = true;
            }
        }

        /// <summary>
        /// The whole RegularExpressions value is the pattern, with no "&lt;&lt;&amp;&gt;&gt;" flag.
        /// A null field passes, and empty text skips the regex, the date check and the length check
        /// and clears any message.
        /// </summary>
        public bool Valid(EntryFieldInfo field, string value)
        {
            if (field == null)
                return true;
            string expressions = field.RegularExpressions;
            if (expressions != string.Empty)
            {
                // The regex is rebuilt on every call, and an invalid pattern throws.
                var regular = new Regex(expressions);
                bool notValid = false;
                if (value.Length > 0)
                {
                    notValid = !regular.IsMatch(value);
                }
                if (notValid)
                {
                    errorProvider.SetError(this, Resources.Resources.GetCurrentCultureString("正则表达式验证失败@@Regular expression validation failed"));
                    return false;
                }
            }
            if (field.Type == FieldType.Date)
            {
                if (value.Length > 0)
                {
                    bool needDateCheck = true;
                    if (field.Inclueinfo.Length > 0)
                    {
                        // A value equal to a non-empty Inclueinfo skips the date check and falls
                        // through to the final clear-and-accept.
                        if (value == field.Inclueinfo)
                            needDateCheck = false;// 不允许 空日期
                    }
                    if (needDateCheck)
                    {
                        bool isError = false;
                        bool canFutureDate = field.CanFutureDate;
                        bool isFuture = false;
                        if (!((value.Length == 6) || (value.Length == 8)))
                        {
                            isError = true;
                        }
                        else
                        {
                            string tmpStr = value;
                            DateTime date = DateTime.Now;
                            if (tmpStr.Length == 6)
                            {                                
                                string year = tmpStr.Substring(4);
                                int yearNumber;
                                if (!int.TryParse(year, out yearNumber))
                                {
                                    isError = true;
                                }
                                else if (yearNumber > DateTime.Today.Year % 100)//兼容六位日期格式，判断日期为future时补充为1900年代表，或者补充为2000年代表
                                {
                                    tmpStr = tmpStr.Substring(0, 4) + "19" + year;
                                }
                                else
                                {
                                    tmpStr = tmpStr.Substring(0, 4) + "20" + year;
                                }
                            }
                            try
                            {
                                date = DateTime.Parse(tmpStr.Substring(4) + "-" + tmpStr.Substring(0, 2) + "-" + tmpStr.Substring(2, 2));
                                // A successful parse writes the expanded eight-digit form back
                                // into the box.
                                this.Text = tmpStr;
                            }
                            catch
                            {
                                isError = true;
                            }
                            if (!isError)
                            {
                                // The parsed date has no time part, so today passes and only
                                // tomorrow or later counts as future.
                                if (date > DateTime.Today)
                                {
                                    if (!canFutureDate)
                                    {
                                        isError = true;
                                        isFuture = true;
                                    }                                    
                                }
                            }
                        }
                        if (isError)
                        {
                            errorProvider.SetError(this, isFuture ? Resources.Resources.GetCurrentCultureString("未来日期@@Future date") : Resources.Resources.GetCurrentCultureString("日期格式错误@@Date format error"));
                        }
                        else
                        {
                            errorProvider.SetError(this, "");
                        }
                        return !isError;
                    }
                }
            }
            else
            {
                // Non-date text shorter than field.Length is rejected: with Length 6, "123" fails.
                if ((value != "") && (value.Length < field.Length))
                {
                    errorProvider.SetError(this, Resources.Resources.GetCurrentCultureString("长度不够@@Insufficient length"));
                    return false;
                }
            }
            errorProvider.SetError(this, "");
            return true;
        }

        #endregion

        #region Component Designer generated code

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBox_KeyPress);
            this.KeyUp += new System.Windows.Forms.KeyEventHandler(this.textBox_KeyUp);
            this.Validating += new System.ComponentModel.CancelEventHandler(this.textBox_Validating);
        }

        #endregion		
    }
}
