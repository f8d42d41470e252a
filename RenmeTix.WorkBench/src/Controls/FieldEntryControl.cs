/*
 * Three cooperating types drive one data-entry field and its suggestions. EntryFieldInfo holds a
 * field's settings and judges each typed character, and FieldEntryControl uses that judgement on
 * KeyPress, counting every keystroke in the static KeystrokeStatistic counters. On KeyUp and
 * Validating it checks the whole value against date or regex rules, and on a commit it writes the
 * trimmed text into FieldInfo.CaseFormField.Cells[0] and raises NotifySwitchFocus. When
 * CustomAutoCompleteSource has rows, typing a letter or digit filters it and shows a shared
 * QueryListBox named "querylb" inside CatchHost. Arrow keys move through that list, and Enter or a
 * click writes the chosen value back into the text. FieldInfo and CatchHost must be set before the
 * suggestion and validation paths run.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using MINOLIA.BANK.Core.Model;
using RenmeTix.WorkBench.Resources;
using Cell = MINOLIA.BANK.Core.Model.Cell;

namespace RenmeTix.WorkBench.Controls
{
    /// <summary>
    /// 字段当前样式，大小，位置，格式，是否必填项的信息
    /// </summary>
    [Serializable]
    public class EntryFieldInfo
    {
        /// <summary>
        /// Target of a committed value: textBox_KeyUp writes the trimmed text into Cells[0].Value,
        /// and its RegexDescription supplies the error text when a regex check fails.
        /// </summary>
        public Field CaseFormField
        {
            get;
            set;
        }
        public Boolean IsTips
        {
            get;
            set;
        }
        public String TipsName
        {
            get;
            set;
        }
        public String AutoSource
        {
            get;
            set;
        }

        /// <summary>
        /// 只读属性
        /// </summary>
        public Boolean ReadOnly
        {
            get;
            set;
        }

        /// <summary>
        /// 禁用属性
        /// </summary>
        public Boolean Enabled
        {
            get;
            set;
        }
        public String TabId
        {
            get;
            set;
        }

        /// <summary>
        /// 字段名称
        /// </summary>
        public String FieldName
        {
            get;
            set;
        }

        /// <summary>
        /// 字段标题
        /// </summary>
        public String FieldCaption
        {
            get;
            set;
        }

        /// <summary>
        /// 字段类型
        /// </summary>
        public FieldType Type
        {
            get;
            set;
        }

        //支持包括的字符
        public String Inclueinfo
        {
            get;
            set;
        }
        //支持排除的字符
        public String Exceptinfo
        {
            get;
            set;
        }

        /// <summary>
        /// 字段长度
        /// </summary>
        public Int32 Length
        {
            get;
            set;
        }

        /// <summary>
        /// 字段最大长度
        /// </summary>
        public Int32 MaxLength
        {
            get;
            set;
        }
        public int ViewWidth
        {
            get;
            set;
        }

        /// <summary>
        /// 联想基表对应的id字段
        /// </summary>
        public string CatchBaseID
        {
            get;
            set;
        }

        /// <summary>
        /// 是否允许为空
        /// </summary>
        public Boolean CanNull
        {
            get;
            set;
        }
        public string FieldDescription
        {
            get;
            set;
        }
        /// <summary>
        /// Defaults to true, so dates after today are accepted unless this is turned off.
        /// </summary>
        private bool canFutureDate = true;

        //Y :可有未来日期 N:不可有未来日期
        public bool CanFutureDate
        {
            get
            {
                return canFutureDate;
            }
            set
            {
                canFutureDate = value;
            }
        }
        /// <summary>
        /// 字段的顺序，用来判断字段TAB顺序
        /// </summary>
        public Int32 FieldOrder
        {
            get;
            set;
        }
        /// <summary>
        /// Defaults to "Normal". The constructor parses this as a CharacterCasing name unless it
        /// equals "NONE" in any case, so only "Normal", "Upper" and "Lower" parse there.
        /// </summary>
        private string characterType = "Normal";

        /// <summary>
        /// 大小写 : 大写(Upper)  小写(lower) 默认
        /// </summary>
        public string CharacterType
        {
            get
            {
                return characterType;
            }
            set
            {
                characterType = value;
            }
        }

        /// <summary>
        /// 处理步骤
        /// </summary>
        public ProcessStep Step
        {
            get;
            set;
        }

        /// <summary>
        /// 是否OCR
        /// </summary>
        public Boolean isOCR
        {
            get;
            set;
        }

        /// <summary>
        /// 默认值
        /// </summary>
        public String DefaultValue
        {
            get;
            set;
        }

        /// <summary>
        /// 判断字符是否有效
        /// </summary>
        /// <param name="ch"></param>
        /// <returns></returns>
        public Boolean IsValidChar(char ch)
        {
            // Letters are compared in upper case, so Exceptinfo and Inclueinfo entries for letters
            // match only when written in upper case. Exceptinfo must not be null.
            char chr = char.ToUpper(ch);
            // An excluded character is refused before any type rule, so Exceptinfo wins over both
            // the type and Inclueinfo.
            if (Exceptinfo.IndexOf(chr) != -1)
            {
                return false;
            }

            Boolean result = false;

            switch (Type)
            {
                case FieldType.Date:
                case FieldType.CheckBox:
                case FieldType.Number:
                case FieldType.CardCode:
                case FieldType.Amount:
                    // Digit-only types also admit a space. For Number, '7' passes and 'a' (checked
                    // as 'A') fails here, so it can still pass later only through Inclueinfo.
                    result = (Char.IsDigit(chr) || chr == ' ');
                    break;
                case FieldType.Letter:
                    result = (Char.IsLetter(chr) || chr == ' ');
                    break;
                case FieldType.NumberLetter:
                    result = (Char.IsLetter(chr) || Char.IsDigit(chr) || chr == ' ');

                    break;
                case FieldType.LetterSymbol:
                    // symbol is the shared punctuation constant, so '#' passes for LetterSymbol
                    // but '?' and '#' both fail for Letter.
                    result = (Char.IsLetter(chr) || (symbol.IndexOf(chr) != -1) || chr == ' ');
                    break;
                case FieldType.NumberSymbol:
                    result = (Char.IsDigit(chr) || (symbol.IndexOf(chr) != -1) || chr == ' ');
                    break;
                case FieldType.NumberLetterSymbol:
                    result = (Char.IsLetter(chr) || Char.IsDigit(chr) || (symbol.IndexOf(chr) != -1) || chr == ' ');
                    break;
                case FieldType.Regex:
                    // RegularExpressions has the form "expression<<&>>flags". If the first
                    // comma-separated flag is "Y", a single character passes only when it does not
                    // match the expression.
                    if (RegularExpressions.Length > 0)
                    {
                        string[] regs = Regex.Split(RegularExpressions.Trim(), "<<&>>");
                        Boolean strIsInclude = false;
                        String expression = regs[0];
                        if (regs.Length > 1)
                        {
                            // For example, "[0-9]<<&>>Y,N" refuses digits, while "[0-9]<<&>>N,N"
                            // or a bare "[0-9]" admits only digits.
                            strIsInclude = regs[1].Split(',')[0] == "Y";
                        }
                        String chars = chr.ToString();
                        if (Regex.IsMatch(chars, expression))
                            result = true;
                        if (strIsInclude)
                        {
                            result = !result;
                        }
                        // The regex case returns here, so Inclueinfo is never consulted for regex
                        // fields; an empty RegularExpressions admits every character that
                        // Exceptinfo allows.
                        return result;
                    }
                    else
                    {
                        return true;
                    }
                case FieldType.Other:
                    result = true;
                    break;
                case FieldType.BankCode://默认用户类型
                    result = true;
                    break;

            }
            // A type not matched by a case leaves result false, so only Inclueinfo can admit its
            // characters.
            if (!result)
            {
                result = CheckIncludeChar(chr);
            }
            return result;
        }

        /// <summary>
        /// 判断字符是否是被包含的特殊字符
        /// </summary>
        /// <param name="chr"></param>
        /// <returns></returns>
        Boolean CheckIncludeChar(char chr)
        {
            Boolean result = false;
            // Inclueinfo must not be null; an empty string admits nothing extra.
            if (!(Inclueinfo.Length > 0))
                return false;
            if (Inclueinfo.IndexOf(chr) > -1)
                result = true;
            return result;
        }

        /// <summary>
        /// 对应的字段
        /// </summary>
        public List<Cell> Cells
        {
            get;
            set;
        }

        /// <summary>
        /// 验证基础表的方式
        /// </summary>
        public String RegexDescription
        {
            get;
            set;
        }

        /// <summary>
        /// 字符大小写类型
        /// </summary>
        public String CharCaseing
        {
            get;
            set;
        }

        /// <summary>
        /// 多选项取值表名
        /// </summary>
        public String MSTable
        {
            get;
            set;
        }

        /// <summary>
        /// 正则表达式
        /// </summary>
        string regularExpressions = "";
        public string RegularExpressions
        {
            get
            {
                return regularExpressions;
            }
            set
            {
                regularExpressions = value;
            }
        }

        /// <summary>
        /// Shared punctuation set for the LetterSymbol, NumberSymbol and NumberLetterSymbol types. Space is
        /// allowed separately in every case.
        /// </summary>
        const String symbol = ",.<>?/;:\"[]{}\\|=+-_()*&^%$#@!~";
    }



    /// <summary>
    /// Process-wide keystroke counters shared by every FieldEntryControl. textBox_KeyPress
    /// increments the valid and invalid counts, and Clear resets every counter and the suspended
    /// time together.
    /// </summary>
    public static class KeystrokeStatistic
    {
        public static int ValidKeystrokeCount;
        public static int InvalidKeystrokeCount;
        public static int CharsCount;
        public static int FieldsCount;
        public static int Tchars;
        public static TimeSpan SuspendTimeSpan = TimeSpan.Zero;
        /// <summary>
        /// Resets all six counters, including SuspendTimeSpan, back to zero.
        /// </summary>
        public static void Clear()
        {
            ValidKeystrokeCount = 0;
            InvalidKeystrokeCount = 0;
            CharsCount = 0;
            FieldsCount = 0;
            Tchars = 0;
            SuspendTimeSpan = TimeSpan.Zero;
        }
    }
    /// <summary>
    /// 录入域的控件
    /// </summary>
    public class FieldEntryControl : UserControl
    {
        /// <summary>
        /// Each control has its own ErrorProvider, so no provider shared by every field keeps the
        /// controls of closed forms.
        /// </summary>
        private readonly ErrorProvider errorProvider = new ErrorProvider();
        public FieldEntryControl()
        {
            FieldInfo = null;
            InitializeComponent();
        }

        /// <summary>
        /// Builds the layout from the field settings. The field's AutoSource, CharacterType,
        /// FieldCaption and FieldDescription must be non-null.
        /// </summary>
        public FieldEntryControl(EntryFieldInfo field)
        {
            InitializeComponent();
            FieldInfo = field;
            int width = FieldInfo.ViewWidth;
            // 设置TextBox的最大长度

            textBox.MaxLength = FieldInfo.MaxLength;
            //根据宽度和字符数量设置文本框的高度
            int rows = 1;
            // rows stays 1, so the box is always one preferred line high.
            textBox.Multiline = false;
            // Entry steps show the caption and description and widen to fit them. Other steps
            // hide the description label and lift the box to the top.
            if (
                field.Step == ProcessStep.Entry)
            {
                lblName.Text = field.FieldCaption.GetCurrentCultureString() + ":";
                label.Text = field.FieldDescription.GetCurrentCultureString();
                // The box widens to fit both labels. With labels 150 and 60 wide and ViewWidth
                // 180, w is 210 and the control is 211 wide.
                var w = Math.Max(label.PreferredSize.Width + lblName.PreferredWidth, width);

                Size = new Size(w + 1, label.PreferredSize.Height + 10 + textBox.Size.Height);
                textBox.Size = new Size(w, textBox.PreferredSize.Height * rows);
            }
            else
            {
                label.Visible = false;
                Size = new Size(width + 1, label.PreferredSize.Height + 1 + textBox.Size.Height * 2);
                textBox.Top = 0;
                textBox.Size = new Size(width, textBox.PreferredSize.Height * rows);

            }


            // AutoSource gives the built-in suggestion list. It is split on line breaks when it
            // contains any, otherwise on commas, so "A,B" yields two items while "A,B\nC" yields
            // "A,B" and "C".
            if (field.AutoSource.Length > 0)
            {
                textBox.AutoCompleteMode = AutoCompleteMode.Suggest;

                textBox.AutoCompleteSource = AutoCompleteSource.CustomSource;
                var stringCollect = new AutoCompleteStringCollection();
                String[] source;
                if (field.AutoSource.IndexOf('\n') > -1 || field.AutoSource.IndexOf('\r') > -1)
                {
                    // CRLF and lone CR are folded to LF first so the split leaves no empty or
                    // CR-ended items; the normalized text is stored back into the shared field
                    // object.
                    field.AutoSource = field.AutoSource.Replace("\r\n", "\n").Replace("\r", "\n");
                    source = field.AutoSource.Split('\n');
                }
                else
                    source = field.AutoSource.Split(',');

                stringCollect.AddRange(source);
                textBox.AutoCompleteCustomSource = stringCollect;
            }


            if (FieldInfo.CharacterType.ToUpper() != "NONE")
            {
                // Enum.Parse is case-sensitive here, so a value such as "upper" throws
                // ArgumentException instead of setting a casing.
                textBox.CharacterCasing = (CharacterCasing)Enum.Parse(typeof(CharacterCasing), FieldInfo.CharacterType);
            }
        }

        /// <summary>
        /// Container that holds the shared suggestion list. It must be set before any suggestion is
        /// shown or hidden, since Controls.Find is called on it.
        /// </summary>
        public Control CatchHost
        {
            get;
            set;
        }

        /// <summary>
        /// Suggestion table whose first column is searched and sorted. Suggestions run only while
        /// it has at least one row, and only its setter is public.
        /// </summary>
        public DataTable CustomAutoCompleteSource
        {
            private get;
            set;
        }


        /// <summary>
        /// Matches one ASCII letter or digit in either case; used to decide whether the character
        /// just typed should trigger a lookup.
        /// </summary>
        readonly Regex m_regex = new Regex("[a-z0-9]", RegexOptions.IgnoreCase);
        /// <summary>
        /// Searching right to left from position i, this finds the last run of letters and digits
        /// at or before that position.
        /// </summary>
        readonly Regex m_regexWord = new Regex("(?<=[\\s\\,;]*)[a-z0-9]+(?=[\\s\\,;]*)", RegexOptions.IgnoreCase | RegexOptions.RightToLeft);


        /// <summary>
        /// Setting the caption also writes it, localized and followed by ':', to lblName.
        /// </summary>
        string caption;
        [Browsable(true)]
        public string Caption
        {
            get
            {
                return caption;
            }
            set
            {
                lblName.Text = value.GetCurrentCultureString() + ":";
                caption = value;


            }
        }

        /// <summary>
        /// 整串数据的汉显
        /// </summary>
        public override string Text
        {

            get
            {
                return textBox.Text;
            }
            set
            {
                // lastKeyDown is reset so the KeyUp that follows a programmatic assignment does not
                // match an earlier KeyDown.
                lastKeyDown = Keys.None;
                //在给文本框赋值之前首先需要先检查字段是否设置了最大长度
                //如果存在最大长度为非0的值则需要截取字符串进行赋值
                textBox.Text = textBox.MaxLength > 0 && value.Length > textBox.MaxLength ? value.Substring(0, textBox.MaxLength) : value;



            }


        }

        /// <summary>
        /// 控件标题背景色
        /// </summary>
        public Color TitleBackColor
        {
            set
            {
                label.BackColor = value;
            }
            get
            {
                return label.BackColor;
            }
        }
        /// <summary>
        /// FieldInfo记录了字段包含的信息比如其类型字体大小等
        /// </summary>
        public EntryFieldInfo FieldInfo { set; get; }


        #region 联想查询

        /// <summary>
        /// Returns the last run of letters and digits at or before index i, or an empty string when
        /// none is found.
        /// </summary>
        string GetLastWord(string str, int i)
        {
            var match = m_regexWord.Match(str, i);

            return match.Value;
        }
        DataTable Query(string queryStr)
        {
            // Single quotes are stripped and [, ], * and % are bracketed, so the typed text is
            // matched literally by the DataTable filter. Only the first column is searched and sorted.
            string filterStr = "{0} like '%{1}%'";
            // For a first column "Name" and typed text "50%", the filter becomes "Name like
            // '%50[%]%'", a substring search for the literal "50%".
            filterStr = string.Format(filterStr, this.CustomAutoCompleteSource.Columns[0].ColumnName,
                Regex.Replace(queryStr.Replace("'", ""), @"[\[\]\*%]", "[$0]"));
            string sortStr = this.CustomAutoCompleteSource.Columns[0].ColumnName + " ASC";

            // Clone copies only the schema, so the result is a new table holding copies of the
            // matching rows in ascending order.
            DataTable dt = this.CustomAutoCompleteSource.Clone();
            DataRow[] rows = this.CustomAutoCompleteSource.Select(filterStr, sortStr);
            foreach (DataRow row in rows)
            {
                dt.ImportRow(row);
            }

            return dt;
        }

        /// <summary>
        /// Puts the chosen cell's text into the box and hides the list. It is called with a null
        /// EventArgs from lb_KeyDown and textBox_KeyDown, so e is never read.
        /// </summary>
        void lb_Click(object sender, EventArgs e)
        {
            var lb = sender as QueryListBox;
            // The list's handlers belong to the control that created it; the choice goes to the
            // control that showed the list last.
            var owner = lb != null ? lb.Tag as FieldEntryControl : null;
            if (owner != null && owner != this)
            {
                owner.lb_Click(sender, e);
                return;
            }
            if (lb != null && lb.CurrentCell != null)
            {
                // Text after the last ';' is replaced by the chosen value, so earlier items stay;
                // with no ';' the index is 0 and the whole text is replaced.
                var idx = Text.LastIndexOf(';') + 1;

                // For "A;B;cu", the last ';' is at 3, so idx is 4 and "cu" is replaced by the
                // chosen value, keeping "A;B;".
                this.textBox.SelectionStart = idx;
                this.textBox.SelectionLength = Text.Length - idx;
                var content = lb.CurrentCell.Value.ToString();
                this.textBox.SelectedText = content;
            }
            // The list is found again by name in its parent, so hiding works even when the click
            // came through the routing above.
            if (lb == null || lb.Parent == null) return;
            var controls = lb.Parent.Controls.Find("querylb", false);
            if (controls.Length == 0) return;
            ((QueryListBox)controls[0]).Hide();

        }

        /// <summary>
        /// Enter on the focused list picks the current cell, the same as a click.
        /// </summary>
        void lb_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                lb_Click(sender, null);
            }
        }
        /// <summary>
        /// Hides the suggestion list if CatchHost holds one. Other methods call this with null
        /// arguments just to close the list.
        /// </summary>
        void TextBoxEx_MouseClick(object sender, MouseEventArgs e)
        {
            Control[] controls = CatchHost.Controls.Find("querylb", false);
            if (controls.Length == 0) return;
            var lb = (QueryListBox)controls[0];
            lb.Hide();
        }
        #endregion
        private void textBox_TextChanged(object sender, EventArgs e)
        {
            // Lookup runs only with text, a caret past the start and a non-empty suggestion table,
            // so i below is at least 0.
            if (Text.Length > 0 && this.textBox.SelectionStart > 0 && this.CustomAutoCompleteSource != null &&
                this.CustomAutoCompleteSource.Rows.Count > 0)
            {
                int i = this.textBox.SelectionStart - 1;
                if (i == -1)
                {
                    i = 0;
                }
                string letter = string.Empty;
                if (Text.Length > 0)
                {
                    letter = Text.Substring(i, 1);
                }


                // Only a letter or digit just before the caret starts a lookup. Typing ';' or
                // punctuation leaves the list as it is.
                Match m = m_regex.Match(letter);
                if (m.Success)
                {
                    // Only the item after the last ';' is looked up.
                    String filterStr = Text.Substring(Text.LastIndexOf(';') + 1);


                    DataTable dt = this.Query(filterStr);
                    if (dt != null && dt.Rows.Count > 0)
                    {
                        // Matches reshow the list at the caret, and no match hides it.
                        ShowQueryControl(dt);
                    }
                    else
                        TextBoxEx_MouseClick(null, null);
                }
            }


            // NotifyTextChanged is raised on every change, whether or not suggestions were
            // looked up above.
            var del = (EventHandler)Events[notifyTextChanged];
            if (del != null)
            {
                del(this, e);
            }

        }

        /// <summary>
        /// Reuses the list named "querylb" in CatchHost or creates it. Handlers are attached only
        /// when it is created, which is why lb_Click routes the choice through Tag.
        /// </summary>
        private void ShowQueryControl(DataTable dt)
        {
            Control[] controls = CatchHost.Controls.Find("querylb", false);
            QueryListBox lb;
            if (controls.Length != 0)
            {
                lb = (QueryListBox)controls[0];
            }
            else
            {
                lb = new QueryListBox
                {
                    Size = new Size(CatchHost.Size.Width - 50, 120),
                    AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill,
                    AutoSizeRowsMode = DataGridViewAutoSizeRowsMode.AllCells,
                    Width = this.textBox.Width,
                    Name = "querylb",
                    TabIndex = 100
                };
                CatchHost.Controls.Add(lb);
                lb.Click += lb_Click;
                lb.KeyDown += lb_KeyDown;
                lb.BringToFront();
            }

            // The control that shows the list takes the choice made in it.
            lb.Tag = this;
            // The list shows a localized copy of dt. A single column needs no header.
            lb.DataSource = dt.GetCurrentCultureDataTable();
            if (dt.Columns.Count == 1)
                lb.ColumnHeadersVisible = false;

            // The caret position is mapped from textBox to CatchHost coordinates, and the list is
            // pulled left so it stays inside its parent.
            var point = CatchHost.PointToClient(this.textBox.PointToScreen(this.textBox.GetPositionFromCharIndex(this.textBox.SelectionStart)));
            if (point.X + lb.Width > lb.Parent.Width)
            {
                point.X = lb.Parent.Width - lb.Width;

            }
            lb.Location = point;
            // Top is then forced to 0 and Left moved 2 pixels, so only the horizontal caret
            // position is kept.
            lb.Top = 0;
            lb.Left -= 2;

            // Clearing the current cell makes the first arrow or Enter in textBox_KeyDown select
            // row 0, column 0.
            lb.CurrentCell = null;
            lb.Show();


        }


        /// <summary>
        /// Private keys into the control's Events list; each custom event below stores its handlers
        /// under its own key.
        /// </summary>
        object notifyTextChanged = new object();
        public event EventHandler NotifyTextChanged
        {
            add
            {
                Events.AddHandler(notifyTextChanged, value);
            }

            remove
            {
                Events.RemoveHandler(notifyTextChanged, value);
            }
        }

        object notifyError = new object();
        public event EventHandler NotifyError
        {
            add
            {
                Events.AddHandler(notifyError, value);
            }

            remove
            {
                Events.RemoveHandler(notifyError, value);
            }
        }

        object notifySwitchFocus = new object();
        public event EventHandler NotifySwitchFocus
        {
            add
            {
                Events.AddHandler(notifySwitchFocus, value);
            }

            remove
            {
                Events.RemoveHandler(notifySwitchFocus, value);
            }
        }

        object notifyLookup = new object();
        public event EventHandler NotifyLookup
        {
            add
            {
                Events.AddHandler(notifyLookup, value);
            }

            remove
            {
                Events.RemoveHandler(notifyLookup, value);
            }
        }

        /// <summary>
        /// Forwards to the inner textBox's Enter event, so handlers receive textBox as sender.
        /// </summary>
        public event EventHandler NotifyEnter
        {
            add
            {
                textBox.Enter += value;
            }

            remove
            {
                textBox.Enter -= value;
            }
        }

        /// <summary>
        /// Focus given to the control is passed on to the text box.
        /// </summary>
        private void FieldEntryControl_GotFocus(object sender, EventArgs e)
        {
            textBox.Focus();
        }

        /// <summary>
        /// 用来判断 字符是否符合域的格式标准   如果不符合将以ASKey码滤去
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void textBox_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (this.FieldInfo == null) return;
            // Case is converted before the validity check, so an Upper field tests and inserts 'A'
            // when 'a' is typed.
            if (FieldInfo.CharacterType == "Upper")
                e.KeyChar = Char.ToUpper(e.KeyChar);
            else if (FieldInfo.CharacterType == "Lower")
                e.KeyChar = Char.ToLower(e.KeyChar);

            // Control characters such as Backspace always pass and count as valid. A refused
            // character is replaced by '\0', which the box does not insert, and counts as invalid.
            if (!Char.IsControl(e.KeyChar) && FieldInfo.IsValidChar(e.KeyChar) == false)
            {
                e.KeyChar = (char)0;
                KeystrokeStatistic.InvalidKeystrokeCount++;
            }
            else
            {
                KeystrokeStatistic.ValidKeystrokeCount++;
            }

            // Enter and newline are marked handled so the single-line box takes no action on them;
            // committing is done in textBox_KeyUp.
            if ((e.KeyChar == '\r') || (e.KeyChar == '\n'))
            {
                e.Handled = true;
            }
        }
        /// <summary>
        /// Key code of the latest KeyDown. textBox_KeyUp acts only when its key equals this, and
        /// the Text setter resets it to Keys.None.
        /// </summary>
        Keys lastKeyDown = Keys.None;
        private void textBox_KeyDown(object sender, KeyEventArgs e)
        {
            // With nothing selected, Ctrl+C first selects all text, so the copy takes the whole
            // field.
            if (e.Control && e.KeyCode == Keys.C)
            {
                if (textBox.SelectionLength == 0)
                    this.textBox.SelectAll();
            }
            lastKeyDown = e.KeyCode;

            // List navigation applies only with text and a non-empty suggestion table.
            if (!(Text.Length > 0 && this.CustomAutoCompleteSource != null)
                || !(this.CustomAutoCompleteSource.Rows.Count > 0)) return;
            if (e.KeyCode != Keys.Down && e.KeyCode != Keys.Up &&
                e.KeyCode != Keys.Right && e.KeyCode != Keys.Left
                && e.KeyCode != Keys.Return)
            {
                // Any key other than the four arrows and Enter closes the suggestion list and is
                // handled normally.
                TextBoxEx_MouseClick(null, null);
                return;
            }

            var controls = CatchHost.Controls.Find("querylb", false);
            if (controls.Length == 0) return;
            var lb = (QueryListBox)controls[0];
            if (!lb.Visible) return;
            // While the list is visible, the arrows and Enter drive the list and do not move the
            // caret in the box.
            e.SuppressKeyPress = true;

            if (e.KeyCode == Keys.Return)
            {

                lb_Click(lb, null);

            }

            if (lb.CurrentCell == null)
            {
                // The first key after showing the list selects the top-left cell. Rows[0] exists
                // because the list is shown only with at least one row.
                lb.CurrentCell = lb.Rows[0].Cells[0];

            }
            else
            {
                int rowIndex = lb.CurrentCell.RowIndex;
                int colIndex = lb.CurrentCell.ColumnIndex;
                switch (e.KeyCode)
                {
                    case Keys.Down:
                        rowIndex++;
                        break;
                    case Keys.Up:
                        rowIndex--;
                        break;
                    case Keys.Right:
                        colIndex++;
                        break;
                    case Keys.Left:
                        colIndex--;
                        break;
                }
                // A move past any edge is ignored, so the selection stays on the last valid cell.
                if (rowIndex < 0 || colIndex < 0 || rowIndex > lb.Rows.Count - 1 || colIndex > lb.Columns.Count - 1)
                {
                    return;
                }
                lb.CurrentCell = lb.Rows[rowIndex].Cells[colIndex];
            }


        }



        /// <summary>
        /// 对文本框的输入进行判断
        /// 1.是否符合域的最大长度
        /// 2.是否按下了换行键
        /// 3.是否按下了快速录入键指定的快捷键
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void textBox_KeyUp(object sender, KeyEventArgs e)
        {
            // With no FieldInfo set, KeyUp does nothing.
            if (FieldInfo == null) return;
            if (e.KeyCode == lastKeyDown)
            {
                // A commit happens on F1, F2, F12 or Enter, or when the text has reached MaxLength
                // on any key but Left, Tab or Shift. For example, with MaxLength 4, typing the
                // fourth digit commits.
                if ((e.KeyCode == Keys.F1 || e.KeyCode == Keys.F2 || e.KeyCode == Keys.F12 ||
                    e.KeyCode == Keys.Return) ||
                    (textBox.Text.Length == textBox.MaxLength && e.KeyCode != Keys.Left && e.KeyCode != Keys.Tab && e.KeyCode != Keys.ShiftKey))
                {
                    var del = (EventHandler)Events[notifySwitchFocus];

                    var regexIncludeEmpty = false;
                    // A second regex part equal to "N,N" after trimming marks a field whose failed
                    // value is still taken, with the error shown.
                    if (FieldInfo != null && !string.IsNullOrEmpty(FieldInfo.RegularExpressions))
                    {
                        string[] regs = Regex.Split(FieldInfo.RegularExpressions.Trim(), "<<&>>");
                        regexIncludeEmpty = regs.Length > 1 && regs[1].Trim() == "N,N";

                    }
                    if (Valid(FieldInfo, textBox.Text))
                    {
                        // Only a valid value, or a "N,N" field below, reaches Cells[0]. A failed
                        // value leaves the previous cell value in place.
                        FieldInfo.CaseFormField.Cells[0].Value = textBox.Text.Trim();
                        //如果按下回车 切换焦点
                        if (del != null && e.KeyCode == Keys.Return)
                        {
                            del(this, e);
                        }
                    }
                    else
                    {
                        //如果存在正则表达式

                        if (regexIncludeEmpty)
                        {
                            errorProvider.SetError(this, FieldInfo.CaseFormField.RegexDescription);
                            FieldInfo.CaseFormField.Cells[0].Value = textBox.Text.Trim();
                            if (del != null && e.KeyCode == Keys.Return)
                            {
                                del(this, e);
                            }

                        }

                    }
                    e.Handled = true;
                }

                else
                {
                    if (e.KeyCode != Keys.None)
                    {
                        // Letter and digit key codes equal the character codes of 'A'–'Z' and
                        // '0'–'9', so this raises NotifyLookup for those keys when CatchBaseID is
                        // set.
                        if (char.IsLetterOrDigit((char)e.KeyValue) && FieldInfo.CatchBaseID != "")
                        {
                            var del = (EventHandler)Events[notifyLookup];
                            if (del != null)
                            {
                                del(this, EventArgs.Empty);
                            }
                        }


                    }

                }
            }
            else
            {
                // A KeyUp whose key differs from the last KeyDown is only written to debug output.
                System.Diagnostics.Debug.WriteLine("Error");
            }


        }

        /// <summary>
        /// 触发此事件是当焦点从控件转移到其他控件的时候
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>

        private void textBox_Validating(object sender, CancelEventArgs e)
        {
            // Focus cannot leave an invalid field unless its regex is marked "N,N". With no
            // FieldInfo, Valid returns true.
            if (!Valid(FieldInfo, this.textBox.Text))
            {
                var regexIncludeEmpty = false;
                if (FieldInfo != null && !string.IsNullOrEmpty(FieldInfo.RegularExpressions))
                {
                    string[] regs = Regex.Split(FieldInfo.RegularExpressions.Trim(), "<<&>>");
                    regexIncludeEmpty = regs.Length > 1 && regs[1].Trim() == "N,N";
                }
                if (!regexIncludeEmpty)
                {
                    e.Cancel = true;
                }

            }
        }

        /// <summary>
        /// 根据域设置的规则进行验证
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        private bool Valid(EntryFieldInfo field, String value)
        {
            // Returns true when the value passes the date or regex rules, and sets or clears the
            // error mark on the control.
            if (field == null) return true;
            //当是日期类型的时候
            if (field.Type == FieldType.Date)
            {
                // An empty date skips the date check and falls through to the regex check.
                if (value.Length > 0)
                {
                    //日期类型特有的例外
                    bool needDateCheck = true;
                    if (field.Inclueinfo.Length > 0)
                    {
                        // A date value exactly equal to Inclueinfo is a permitted exception and
                        // bypasses the date check.
                        if (value == field.Inclueinfo)
                            needDateCheck = false;
                    }

                    if (needDateCheck)
                    {
                        bool error = false;
                        bool canFutureDate = field.CanFutureDate;
                        bool FuError = false;
                        // Dates are MMDDYY or MMDDYYYY. Any other length is a format error.
                        if (value.Length != 6 && value.Length != 8)
                        {
                            error = true;
                        }
                        else
                        {
                            var dateText = value;
                            DateTime date = DateTime.Now;

                            if (dateText.Length == 6)
                            {
                                var yearText = dateText.Substring(4);

                                // The pivot is the current two-digit year. If it is 25, "010526"
                                // becomes "01051926" and "010524" becomes "01052024". A year that
                                // is not a number is a format error.
                                int year;
                                if (!int.TryParse(yearText, out year))
                                {
                                    error = true;
                                }
                                else if (year > DateTime.Today.Year % 100)
                                {
                                    dateText = dateText.Substring(0, 4) + "19" + yearText;

                                }
                                else
                                {
                                    dateText = dateText.Substring(0, 4) + "20" + yearText;
                                }
                            }
                            try
                            {
                                // The parse uses yyyy-MM-dd order. "13012020" becomes "2020-13-01"
                                // and fails as a format error.
                                date = DateTime.Parse(
                                    dateText.Substring(4) + "-" + dateText.Substring(0, 2) + "-" + dateText.Substring(2, 2));
                                // A successful parse writes the 8-digit form back into the box,
                                // which raises TextChanged again.
                                textBox.Text = dateText;
                            }
                            catch
                            {

                                error = true;
                            }
                            if (!error)
                            {
                                // Only dates strictly after today count as future dates.
                                if (date > DateTime.Today)
                                {

                                    //如果不允许未来日期
                                    if (!canFutureDate)
                                    {
                                        error = true;
                                        FuError = true;
                                    }
                                }
                            }
                        }
                        //显示错误提示
                        if (error)
                        {

                            errorProvider.SetError(this, FuError ? "未来日期" : "日期格式错误");
                        }
                        else
                        {
                            errorProvider.SetError(this, "");
                        }
                        // The date branch returns here, so a date that reaches the date check
                        // never goes on to the regex check.
                        return !error;
                    }

                }

            }
            var regs = field.RegularExpressions;
            if (!string.IsNullOrEmpty(regs))
            {
                // The pattern is the part before "<<&>>". IsMatch searches anywhere in the value,
                // so a pattern without anchors passes on any matching substring.
                string[] regex = Regex.Split(regs, "<<&>>");
                //正则验证
                Regex regCheck = new Regex(regex[0]);
                /*正则包含的值 正则验证结果为false*/
                Boolean error = !regCheck.IsMatch(value);
                if (regex.Length > 1 && !string.IsNullOrEmpty(regex[1]))
                {
                    // A flag part starting with "Y" inverts the result, so the value fails when it
                    // matches.
                    var isInclude = regex[1].Substring(0, 1) == "Y";
                    if (isInclude)
                    {
                        error = !error;
                    }
                }
                //此处将自定义的格式错误提醒调用系统的格式错误提醒
                if (error)
                {
                    // The error text comes from FieldInfo.CaseFormField, and NotifyError is raised
                    // for every regex failure.
                    errorProvider.SetError(this, FieldInfo.CaseFormField.RegexDescription);
                    var del = (EventHandler)Events[notifyError];
                    if (del != null)
                    {
                        del(this, EventArgs.Empty);
                    }

                    return false;
                }
            }

            // Reached for non-date fields that pass, and for empty or excepted dates that pass any
            // regex; it clears the error mark.
            errorProvider.SetError(this, "");
            return true;

        }




 


        #region 系统生成
        /// <summary> 
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            // Only the designer container is disposed here, before the base class cleanup.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region 组件设计器生成的代码

        /// <summary> 
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.label = new System.Windows.Forms.Label();
            this.textBox = new System.Windows.Forms.TextBox();
            this.lblName = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // label
            // 
            this.label.AutoSize = true;
            this.label.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label.Font = new System.Drawing.Font("Microsoft YaHei", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(102)))), ((int)(((byte)(153)))));
            this.label.Location = new System.Drawing.Point(0, 0);
            this.label.Name = "label";
            this.label.Size = new System.Drawing.Size(0, 13);
            this.label.TabIndex = 1;
            // 
            // textBox
            // 
            this.textBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.textBox.Font = new System.Drawing.Font("Microsoft YaHei", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textBox.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.textBox.Location = new System.Drawing.Point(0, 16);
            this.textBox.Margin = new System.Windows.Forms.Padding(500);
            this.textBox.Name = "textBox";
            this.textBox.Size = new System.Drawing.Size(221, 29);
            this.textBox.TabIndex = 0;
            this.textBox.TextChanged += new System.EventHandler(this.textBox_TextChanged);
            this.textBox.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textBox_KeyDown);
            this.textBox.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBox_KeyPress);
            this.textBox.KeyUp += new System.Windows.Forms.KeyEventHandler(this.textBox_KeyUp);
            this.textBox.Validating += new System.ComponentModel.CancelEventHandler(this.textBox_Validating);
            // 
            // lblName
            // 
            this.lblName.AutoSize = true;
            this.lblName.Dock = System.Windows.Forms.DockStyle.Left;
            this.lblName.Font = new System.Drawing.Font("Microsoft YaHei", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblName.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(102)))), ((int)(((byte)(51)))), ((int)(((byte)(102)))));
            this.lblName.Location = new System.Drawing.Point(0, 0);
            this.lblName.Name = "lblName";
            this.lblName.Size = new System.Drawing.Size(0, 16);
            this.lblName.TabIndex = 2;
            // 
            // FieldEntryControl
            // 
            this.Controls.Add(this.label);
            this.Controls.Add(this.textBox);
            this.Controls.Add(this.lblName);
            this.Name = "FieldEntryControl";
            this.Size = new System.Drawing.Size(224, 101);
            this.GotFocus += new System.EventHandler(this.FieldEntryControl_GotFocus);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label label = null;


        /// <summary>
        /// Public so hosting forms can reach the caption label and the input box directly.
        /// </summary>
        public System.Windows.Forms.Label lblName = null;


        public System.Windows.Forms.TextBox textBox = null;
        #endregion
        #region 容器



        private System.ComponentModel.IContainer components = null;
        #endregion
    }

    /// <summary>
    /// Grid used as the suggestion popup; rows hold the table from FieldEntryControl.Query.
    /// </summary>
    class QueryListBox : DataGridView
    {
        public QueryListBox()
        {
            // Hiding row headers and the new-row line leaves only data rows, so row 0 is always a
            // real suggestion.
            RowHeadersVisible = false;
            AllowUserToAddRows = false;
        }
        protected override bool IsInputKey(Keys keyData)
        {
            Keys keyCode = keyData & Keys.KeyCode;
            // Treating Enter as an input key sends it to the grid's KeyDown, and from there to
            // lb_KeyDown, instead of letting the form handle it as a dialog key.
            return keyCode == Keys.Return || base.IsInputKey(keyData);
        }
    }

}
