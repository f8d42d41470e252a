/*
 * A WinForms user control for entering one field value, built from a caption label, a description
 * label and a textbox, and sized and set up in its constructor from an EntryFieldInfo. KeyPress
 * changes the case of typed characters, blanks the ones the field rejects and counts each press.
 * TextChanged and KeyDown drive one suggestion grid, filled from CustomAutoCompleteSource and
 * shared on CatchHost by every such control. KeyUp reacts to F1, F2, F12, Return or a full box: it
 * checks the text with Valid, writes accepted text into FieldInfo.CaseFormField and raises
 * NotifySwitchFocus, or it raises NotifyLookup. Valid checks dates and a pattern with an optional
 * flag after "<<&>>", and shows the result through this control's ErrorProvider.
 */
#region

using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.Text.RegularExpressions;
using MINOLIA.BANK.Core.Model;
using RenmeTix.WorkBench.Properties;
using Timer = System.Windows.Forms.Timer;

#endregion

namespace RenmeTix.WorkBench.Controls
{
    /// <summary>
    /// 字段录入控件
    /// </summary>
    public partial class FieldEntryControlCheck : UserControl
    {
        #region 私有变量

        /// <summary>
        /// Set only by the Caption setter, which also fills lblName. The field constructor fills
        /// lblName directly and leaves this null.
        /// </summary>
        private string caption;
        /// <summary>
        /// Matches one ASCII letter or digit in either case. TextChanged tests the character before
        /// the caret with it, so typing a separator such as ';' or a space starts no lookup.
        /// </summary>
        private readonly Regex m_regex = new Regex("[a-z0-9]", RegexOptions.IgnoreCase);
        /// <summary>
        /// The look-arounds accept zero separators, so they never limit the match. With
        /// RightToLeft, the result is the nearest run of letters and digits that ends before the
        /// start position.
        /// </summary>
        private readonly Regex m_regexWord = new Regex(@"(?<=[\s\,;]*)[a-z0-9]+(?=[\s\,;]*)", RegexOptions.IgnoreCase | RegexOptions.RightToLeft);
        /// <summary>
        /// These four objects are keys into the component's Events list. They are compared by
        /// reference, so each event keeps its own handlers.
        /// </summary>
        private readonly object notifyLookup = new object();
        private readonly object notifySwitchFocus = new object();
        private readonly object notifyTextChanged = new object();
        private readonly object notifyError = new object();
        /// <summary>
        /// Holds the key code of the last KeyDown. KeyUp acts only when its key equals this value,
        /// and the Text setter resets it to None.
        /// </summary>
        private Keys lastKeyDown;

        #endregion

        /// <summary>
        /// One per control, so no provider shared by every field keeps the controls of closed forms.
        /// The icon does not blink: under Mono a blink still running when the checker moves on to
        /// the next field, and its control leaves the form, throws in the message loop.
        /// </summary>
        private readonly ErrorProvider errorProvider = new ErrorProvider { BlinkStyle = ErrorBlinkStyle.NeverBlink };

        #region 构造函数

        /// <summary>
        /// 构造函数
        /// </summary>
        public FieldEntryControlCheck()
        {
            // With FieldInfo null, KeyPress and KeyUp return at once and Valid returns true, so
            // this control filters and checks nothing.
            FieldInfo = null;
            InitializeComponent();
        }

        public FieldEntryControlCheck(EntryFieldInfo field)
        {
            // InitializeComponent creates the textbox and labels, so it must run before the
            // field's settings are applied. A null field throws at the ViewWidth read below.
            InitializeComponent();
            FieldInfo = field;
            int newWidth = FieldInfo.ViewWidth;
            // MaxLength also decides when KeyUp treats a full box like an acting key, and where
            // the Text setter cuts long values.
            textBox.MaxLength = FieldInfo.MaxLength;
            // Stays 1, so the box is always one preferred line high.
            int rowsCount = 1;
            textBox.Multiline = false;


            // Entry step fields show a caption and description above the box and are widened to fit them.
            // Other steps hide the description and put the box at the top.
            if (field.Step == ProcessStep.Entry)
            {
                lblName.Text = Resources.Resources.GetCurrentCultureString(FieldInfo.FieldCaption) + ":";
                label.Text = Resources.Resources.GetCurrentCultureString(FieldInfo.FieldDescription);
                // Takes the wider of the two labels side by side and ViewWidth. For example, a
                // 150-wide description and a 60-wide caption against a ViewWidth of 180 give 210,
                // and the control becomes 211 wide.
                int contentWidth = Math.Max(label.PreferredSize.Width + lblName.PreferredWidth, newWidth);
                // The height is the description label's height, a 10-pixel gap and the box's
                // designer height.
                Size = new Size(contentWidth + 1, label.PreferredSize.Height + 10 + textBox.Size.Height);
                textBox.Size = new Size(contentWidth, textBox.PreferredSize.Height * rowsCount);
            }
            else
            {
                label.Visible = false;
                // The hidden label's preferred height still counts, and the box's designer height
                // is doubled.
                Size = new Size(newWidth + 1, label.PreferredSize.Height + 1 + textBox.Size.Height*2);
                // Moves the box up from the designer's y of 16 to the top, since no description
                // sits above it.
                textBox.Top = 0;
                textBox.Size = new Size(newWidth, textBox.PreferredSize.Height * rowsCount);
            }

            // AutoSource is split on line breaks if it contains any, and on commas otherwise. For
            // example, "a,b" gives "a" and "b", while "a\r\nb,c" gives "a" and "b,c".
            if (field.AutoSource.Length > 0)
            {
                textBox.AutoCompleteMode = AutoCompleteMode.Suggest;
                textBox.AutoCompleteSource = AutoCompleteSource.CustomSource;

                var autoComplete = new AutoCompleteStringCollection();
                string[] arrayword;
                if (field.AutoSource.IndexOf('\n') > -1 || field.AutoSource.IndexOf('\r') > -1)
                {
                    // CRLF and lone CR become LF first, so no item keeps a trailing '\r'. The
                    // normalised text is written back into field.AutoSource.
                    field.AutoSource = field.AutoSource.Replace("\r\n", "\n").Replace("\r", "\n");
                    arrayword = field.AutoSource.Split('\n');
                }
                else
                    arrayword = field.AutoSource.Split(',');
                // This feeds the textbox's own Suggest drop-down, which works apart from the
                // CustomAutoCompleteSource grid.
                autoComplete.AddRange(arrayword);
                textBox.AutoCompleteCustomSource = autoComplete;
            }

            // "NONE" in any case leaves casing alone. Any other value must be an exact
            // CharacterCasing member name, or Enum.Parse throws.
            if (FieldInfo.CharacterType.ToUpper() != "NONE")
            {
                textBox.CharacterCasing = (CharacterCasing)Enum.Parse(typeof(CharacterCasing), FieldInfo.CharacterType);
            }
        }

        #endregion

        #region 成员属性

        /// <summary>
        /// The host where the shared "querylb" grid is added and searched for. ShowQueryControl,
        /// TextBoxEx_MouseClick and KeyDown use it without a null check, so it must be set before
        /// suggestions come into play.
        /// </summary>
        public Control CatchHost { get; set; }

        /// <summary>
        /// Only the first column is searched and sorted. A null or empty table turns off both the
        /// suggestion grid and the arrow-key handling.
        /// </summary>
        public DataTable CustomAutoCompleteSource { private get; set; }

        /// <summary>
        /// 标题
        /// </summary>
        [Browsable(true)]
        public string Caption
        {
            get
            {
                return caption;
            }
            set
            {
                // The label shows the looked-up caption followed by ':', while the getter returns
                // the raw value that was set.
                lblName.Text = Resources.Resources.GetCurrentCultureString(value) + ":";
                caption = value;
            }
        }

        /// <summary>
        /// 字段值
        /// </summary>
        public override string Text
        {
            get
            {
                return textBox.Text;
            }
            set
            {
                // Assigning textBox.Text raises TextChanged, which may look up suggestions and
                // then raises NotifyTextChanged.
                lastKeyDown = Keys.None;
                // Values longer than a non-zero MaxLength are truncated. A null value throws.
                textBox.Text = textBox.MaxLength > 0 && value.Length > textBox.MaxLength ? value.Substring(0, textBox.MaxLength) : value;
            }
        }


        /// <summary>
        /// 标题背景颜色
        /// </summary>
        public Color TitleBackColor
        {
            get
            {
                // Only the description label takes this colour; lblName is not changed.
                return label.BackColor;
            }
            set
            {
                label.BackColor = value;
            }
        }

        /// <summary>
        /// 字段信息
        /// </summary>
        public EntryFieldInfo FieldInfo { get; set; }
        #endregion

        #region 自动完成

        /// <summary>
        /// The RightToLeft regex scans backward from i. For example, "ab; cd" with i = 6 gives
        /// "cd".
        /// </summary>
        string GetLastWord(string str, int i)
        {
            Match m = m_regexWord.Match(str, i);
            return m.Value;
        }
        #endregion

        #region 数据查询
        /// <summary>
        /// Builds a DataTable filter of the form "&lt;first column&gt; like '%text%'". Single
        /// quotes are removed, and '[', ']', '*' and '%' are each wrapped in brackets; for example,
        /// "a%b'" becomes "a[%]b". Matching rows are sorted ascending on the first column.
        /// </summary>
        private DataTable Query(string queryStr)
        {
            string where = "{0} like '%{1}%'";
            string escaped = Regex.Replace(queryStr.Replace("'", ""), @"[\[\]\*%]", "[$0]");
            where = string.Format(where, CustomAutoCompleteSource.Columns[0].ColumnName, escaped);
            string order = CustomAutoCompleteSource.Columns[0].ColumnName + " ASC";
            // Clone copies only the schema and ImportRow copies each matching row, so the source
            // table is left unchanged and the result can be bound on its own.
            DataTable dtNew = CustomAutoCompleteSource.Clone();
            DataRow[] rows = CustomAutoCompleteSource.Select(where, order);

            foreach (DataRow row in rows)
            {
                dtNew.ImportRow(row);
            }
            return dtNew;
        }
        #endregion

        #region 选择填充

        /// <summary>
        /// Handles both clicks and Return on the grid. Any sender that is not a QueryListBox does
        /// nothing.
        /// </summary>
        void lb_Click(object sender, EventArgs e)
        {
            var currentLb = (sender as QueryListBox);
            // The list's handlers belong to the control that created it; the choice goes to the
            // control that showed the list last.
            var owner = currentLb != null ? currentLb.Tag as FieldEntryControlCheck : null;
            if (owner != null && owner != this)
            {
                owner.lb_Click(sender, e);
                return;
            }
            if (currentLb != null && currentLb.CurrentCell != null)
            {
                // Replaces everything after the last ';' with the chosen value, so earlier items
                // stay. When there is no ';', LastIndexOf gives -1, so pos is 0 and the whole text
                // is replaced.
                int pos = Text.LastIndexOf(';') + 1;
                textBox.SelectionStart = pos;
                textBox.SelectionLength = Text.Length - pos;

                // The value of whichever cell is current replaces the selected range, so any
                // column can supply the value.
                string val = currentLb.CurrentCell.Value.ToString();
                textBox.SelectedText = val;
            }
            // The grid is hidden even when no cell was current and nothing was filled in.
            if (currentLb != null && currentLb.Parent != null)
            {
                Control[] controls = currentLb.Parent.Controls.Find("querylb", false);
                if (controls.Length == 0) return;
                ((QueryListBox)controls[0]).Hide();
            }

        }

        /// <summary>
        /// Return on the focused grid takes the same path as a click. lb_Click does not read its
        /// event arguments, so null is passed.
        /// </summary>
        void lb_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                lb_Click(sender, null);
            }
        }

        //某些编辑框获得焦点时隐藏查询控件
        private void TextBoxEx_MouseClick(object sender, MouseEventArgs e)
        {
            // Called with null arguments from TextChanged and KeyDown to hide the shared grid. It
            // does nothing if the grid was never created.
            Control[] controls = CatchHost.Controls.Find("querylb", false);
            if (controls.Length == 0) return;
            ((QueryListBox)controls[0]).Hide();
        }

        private void textBox_TextChanged(object sender, EventArgs e)
        {
            // A lookup needs non-empty text, a caret past the start and a source with rows.
            if (Text.Length > 0 && textBox.SelectionStart > 0 && CustomAutoCompleteSource != null && CustomAutoCompleteSource.Rows.Count > 0)
            {
                // The character just before the caret is tested. For example, with "ab;c" and the
                // caret at 4, it is "c", which matches, so "c" is looked up.
                int curIndex = textBox.SelectionStart - 1;

                if (curIndex == -1)
                {
                    curIndex = 0;
                }

                string curChar = string.Empty;
                if (Text.Length > 0)
                {
                    curChar = Text.Substring(curIndex, 1);
                }
                // When that character is not a letter or digit, the grid is left as it is.
                Match m = m_regex.Match(curChar);
                if (m.Success)
                {
                    // Only the item after the last ';' is looked up.
                    string strWhere = Text.Substring(Text.LastIndexOf(';') + 1);
                    // Spaces after the ';' are kept. For example, "ab; c" looks up " c", which
                    // becomes like '% c%'. When no row matches, the grid is hidden.
                    DataTable dt = Query(strWhere);
                    if (dt != null && dt.Rows.Count > 0)
                    {
                        ShowQueryControl(dt);
                    }
                    else TextBoxEx_MouseClick(null, null);
                }
            }
            // Raised after the lookup on every change, including ones made through the Text setter
            // and the date rewrite in Valid.
            var handler = (EventHandler)Events[notifyTextChanged];
            if (handler != null)
            {
                handler(this, e);
            }
        }

        private void ShowQueryControl(DataTable dt)
        {
            // A single list named "querylb" is shared on CatchHost by every entry control. It is
            // created and wired to handlers only the first time it is needed, so handlers are not
            // attached twice; its Tag names the control that shows it, which takes the choice.
            Control[] controls = CatchHost.Controls.Find("querylb", false);
            QueryListBox lb;
            if (controls.Length != 0)
            {
                lb = (QueryListBox) controls[0];
            }
            else
            {
                // The later Width assignment replaces the width given in Size, so the new grid is
                // as wide as the textbox and 120 pixels high.
                lb = new QueryListBox{Size = new Size(CatchHost.Size.Width - 50, 120), 
                    AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill,
                    AutoSizeRowsMode = DataGridViewAutoSizeRowsMode.AllCells,
                    Width = textBox.Width, 
                    Name = "querylb",
                    TabIndex = 100
                };
                CatchHost.Controls.Add(lb);
                lb.Click += new EventHandler(lb_Click);
                lb.KeyDown += new KeyEventHandler(lb_KeyDown);
                // Brings the grid in front of its siblings on the host, so it is not hidden behind
                // them.
                lb.BringToFront();
            }
            // Each show sets Tag again, so whichever control showed the grid last receives the
            // choice, even though the handlers belong to the creator.
            lb.Tag = this;
            lb.DataSource = Resources.Resources.GetCurrentCultureDataTable(dt);
            // With one column the header is hidden, so the grid looks like a plain list.
            if (dt.Columns.Count == 1) lb.ColumnHeadersVisible = false;
            // The caret's position is turned into host coordinates. X is then pulled left so the
            // grid's right edge stays inside the host.
            Point pt = CatchHost.PointToClient(textBox.PointToScreen(textBox.GetPositionFromCharIndex(textBox.SelectionStart)));
            if (pt.X + lb.Width > lb.Parent.Width)
            {
                pt.X = lb.Parent.Width - lb.Width;
            }
            lb.Location = pt;
            // Top is forced to 0, so only the horizontal position follows the caret.
            lb.Top = 0;
            lb.Left -= 2;//MARK: THIS IS A OPTCHE FOR DATAGRIDVIEW LOCATION WRAP
            // Clearing the current cell means the first arrow key in KeyDown selects the first
            // cell.
            lb.CurrentCell = null;
            lb.Show();
        }

        #endregion

        #region 事件

        /// <summary>
        /// 字符串值发生变化的时候触发
        /// </summary>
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

        /// <summary>
        /// 错误信息显示控件 
        /// </summary>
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

        /// <summary>
        /// 切换焦点 
        /// </summary>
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

        /// <summary>
        /// 开键文件查找
        /// </summary>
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
        /// Forwards to the textbox's Enter event, so handlers receive the textbox, not this
        /// control, as sender.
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
        #endregion

        #region 事件处理
        private void FieldEntryControl_GotFocus(object sender, EventArgs e)
        {
            // Focus given to the user control is passed on to its textbox.
            textBox.Focus();
        }
        #endregion

        #region private

        /// <summary>
        /// The case change runs before the check, so IsValidChar sees the converted character.
        /// Control characters such as Backspace pass unchecked and count as valid.
        /// </summary>
        private void textBox_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (FieldInfo == null) return;
            if (FieldInfo.CharacterType == "Upper")
                e.KeyChar = char.ToUpper(e.KeyChar);
            else if (FieldInfo.CharacterType == "Lower")
                e.KeyChar = char.ToLower(e.KeyChar);

            if (!char.IsControl(e.KeyChar) && !FieldInfo.IsValidChar(e.KeyChar))
            {
                e.KeyChar = '\0';
                // A rejected printable character is blanked to '\0' and counted as invalid. Each
                // press made while FieldInfo is set adds to exactly one of the two counters.
                KeystrokeStatistic.InvalidKeystrokeCount++;
            }
            else
            {
                KeystrokeStatistic.ValidKeystrokeCount++;
            }
            // Enter and line feed are marked handled, so the single-line box does not process
            // them.
            if (e.KeyChar == '\r' || e.KeyChar == '\n')
            {
                e.Handled = true;
            }
        }

        private void textBox_KeyDown(object sender, KeyEventArgs e)
        {
            // Ctrl+C with nothing selected first selects the whole value, so the copy takes all of
            // it.
            if (e.Control && e.KeyCode == Keys.C)
            {
                if (textBox.SelectionLength == 0)
                    textBox.SelectAll();
            }

            // The key is recorded before the early return, so KeyUp can match it even when the
            // field has no suggestion source.
            lastKeyDown = e.KeyCode;
            if (Text.Length <= 0 || CustomAutoCompleteSource == null
                || CustomAutoCompleteSource.Rows.Count <= 0) return;

            // Any key other than the arrows or Return hides the suggestion list. Those five keys
            // are kept from the textbox and drive the list instead while it is shown.
            if (e.KeyCode != Keys.Down && e.KeyCode != Keys.Up && e.KeyCode != Keys.Right && e.KeyCode != Keys.Left && e.KeyCode != Keys.Return)
            {
                TextBoxEx_MouseClick(null, null);
            }
            else
            {
                Control[] controls = CatchHost.Controls.Find("querylb", false);
                if (controls.Length == 0) return;
                var lb = (QueryListBox)controls[0];
                if (!lb.Visible) return;
                // While the grid is visible, these keys neither move the caret nor reach KeyPress.
                e.SuppressKeyPress = true;
                if (e.KeyCode == Keys.Return)
                {
                    lb_Click(lb, null);
                }
                if (lb.CurrentCell == null)
                {
                    // The first arrow key selects the first cell, whichever direction it points.
                    lb.CurrentCell = lb.Rows[0].Cells[0];
                }
                else
                {
                    int currentrowIndex = lb.CurrentCell.RowIndex;
                    int currentcolIndex = lb.CurrentCell.ColumnIndex;
                    switch (e.KeyCode)
                    {
                        case Keys.Down:
                            currentrowIndex += 1;
                            break;
                        case Keys.Up:
                            currentrowIndex -= 1;
                            break;
                        case Keys.Right:
                            currentcolIndex += 1;
                            break;
                        case Keys.Left:
                            currentcolIndex -= 1;
                            break;
                    }
                    // A move outside the grid is ignored and the selection stays. For example, Up
                    // on row 0 gives -1 and returns.
                    if (currentrowIndex < 0 || currentcolIndex < 0 || currentrowIndex > lb.Rows.Count - 1 || currentcolIndex > lb.Columns.Count - 1)
                    {
                        return;
                    }
                    lb.CurrentCell = lb.Rows[currentrowIndex].Cells[currentcolIndex];
                }
            }
        }

        void textBox_KeyUp(object sender, KeyEventArgs e)
        {
            if (FieldInfo == null) return;
            // Acts only when KeyUp belongs to the key that KeyDown recorded. Setting Text resets
            // lastKeyDown to None, so a KeyUp that follows a programmatic set is ignored and a held
            // key is not acted on twice.
            if (e.KeyCode == lastKeyDown)
            {
                // The acting keys are F1, F2, F12, Return, and any other key that leaves the box
                // at MaxLength except Left, Tab and Shift. For example, with MaxLength 6,
                // releasing the sixth digit checks and stores the value but does not switch focus,
                // since only Return does that.
                if (e.KeyCode == Keys.F1 || e.KeyCode == Keys.F2 || e.KeyCode == Keys.F12 || e.KeyCode == Keys.Return ||
                    (textBox.Text.Length == textBox.MaxLength &&
                    e.KeyCode != Keys.Left && e.KeyCode != Keys.Tab && e.KeyCode != Keys.ShiftKey))
                {
                    var handler = (EventHandler)Events[notifySwitchFocus];
                    var isCheckValued = false;
                    if ((FieldInfo != null) && (!string.IsNullOrEmpty(FieldInfo.RegularExpressions)))
                    {
                        // The text after "<<&>>", once trimmed, marks the field as allowed to keep
                        // invalid values when it equals "N,N". For example, "^\d+$<<&>>N,N" stores
                        // a non-matching value and shows the error anyway.
                        var regexs = Regex.Split(FieldInfo.RegularExpressions.Trim(), @"<<&>>");
                        isCheckValued = regexs.Length > 1 && regexs[1].Trim() == "N,N";
                    }
                    // When a handler exists, F1 and F2 switch focus at once, without checking or
                    // storing the text.
                    if (handler != null && (e.KeyCode == Keys.F1 || e.KeyCode == Keys.F2))
                    {
                        handler(this, e);
                    }
                    else
                    {
                        // Blank text is neither checked nor stored, and Return still switches
                        // focus.
                        if (!string.IsNullOrEmpty(textBox.Text.Trim()))
                        {
                            if (Valid(FieldInfo, textBox.Text))
                            {
                                // The trimmed text goes into the first cell of CaseFormField. F12
                                // also checks and stores the value but never switches focus.
                                FieldInfo.CaseFormField.Cells[0].Value = textBox.Text.Trim();
                                if (handler != null && e.KeyCode == Keys.Return)
                                {
                                    handler(this, e);
                                }
                            }else
                            {
                                // Without the "N,N" flag, an invalid value is neither stored nor
                                // does focus move, and the error set by Valid stays shown.
                                if (isCheckValued)
                                {
                                    errorProvider.SetError(this, FieldInfo.CaseFormField.RegexDescription);
                                    FieldInfo.CaseFormField.Cells[0].Value = textBox.Text.Trim();
                                    if (handler != null && e.KeyCode == Keys.Return)
                                    {
                                        handler(this, e);
                                    }
                                }
                            }
                        }
                        else
                        {
                            if (handler != null && e.KeyCode == Keys.Return)
                            {
                                handler(this, e);
                            }   
                        }
                    }
                    e.Handled = true;
                }
                else if (e.KeyCode != Keys.None)
                {
                    // The key code is tested as a character. A letter or digit raises NotifyLookup
                    // only when CatchBaseID is not empty.
                    if (Char.IsLetterOrDigit((char)e.KeyValue) && FieldInfo.CatchBaseID != "")
                    {
                        var handler = (EventHandler)Events[notifyLookup];
                        if (handler != null)
                        {
                            handler(this, EventArgs.Empty);
                        }
                    }
                }
            }
            else
            {
                // A KeyUp that does not match the recorded key only writes a debug line.
                System.Diagnostics.Debug.WriteLine(@"Error");
            }
        }

        /// <summary>
        /// Cancelling keeps focus in the box while the value is invalid, unless the field has the
        /// "N,N" flag. Valid may also rewrite a six-digit date here.
        /// </summary>
        private void textBox_Validating(object sender, CancelEventArgs e)
        {
            if (!Valid(FieldInfo, textBox.Text))
            {
                var isCheckValued = false;
                if ((FieldInfo != null) && (!string.IsNullOrEmpty(FieldInfo.RegularExpressions)))
                {
                    var regexs = Regex.Split(FieldInfo.RegularExpressions.Trim(), @"<<&>>");
                    isCheckValued = regexs.Length > 1 && regexs[1].Trim()=="N,N";
                }
                if (!isCheckValued)
                {
                    e.Cancel = true;
                }
            }
        }


        /// <summary>
        /// A null field passes. A non-empty date field whose value is not Inclueinfo gets the date
        /// check and returns its result without the pattern check. Every other value goes to the
        /// pattern check. Each path that reaches a result sets or clears the error icon.
        /// </summary>
        private bool Valid(EntryFieldInfo field, string value)
        {
            if (field == null) return true;
            if (field.Type == FieldType.Date)
            {
                if (value.Length > 0)
                {
                    bool needCase = true;
                    // The exact Inclueinfo value skips the date check but is still tested against
                    // the pattern.
                    if (field.Inclueinfo.Length > 0)
                    {
                        if (value == field.Inclueinfo) needCase = false;
                    }
                    if (needCase)
                    {
                        bool err = false;
                        bool CanFuture = field.CanFutureDate;
                        bool IsFuture = false;
                        // Only six or eight characters are accepted. For example, "2024" is a
                        // format error.
                        if (value.Length != 6 && value.Length != 8) { err = true; }
                        else
                        {
                            string strdate = value;
                            // Objdate starts as a placeholder. It is compared only after a
                            // successful parse has replaced it.
                            DateTime Objdate = DateTime.Now;
                            if (strdate.Length == 6)
                            {
                                string str = strdate.Substring(0, 2);
                                // Two-digit years above the current year's last two digits are
                                // taken as 19xx, the rest as 20xx. For example, if today is in
                                // 2024, "55" becomes 1955 and "24" becomes 2024. A year that is
                                // not a number is a format error.
                                int year;
                                if (!int.TryParse(str, out year))
                                {
                                    err = true;
                                }
                                else if (year > DateTime.Today.Year % 100)
                                {
                                    strdate = "19" + strdate;
                                }
                                else
                                {
                                    strdate = "20" + strdate;
                                }
                            }
                            try
                            {
                                // Parses as year-month-day built from a (YY)YYMMDD value, the form
                                // the entry step stores; "991231" is first widened to "19991231"
                                // and parsed as "1999-12-31". A bad month or day makes Parse throw,
                                // which is caught and reported as a format error. On success the
                                // widened eight-digit form is written back into the textbox, which
                                // raises TextChanged again.
                                Objdate = DateTime.Parse(strdate.Substring(0, 4) + "-" + strdate.Substring(4, 2) + "-" + strdate.Substring(6, 2));
                                textBox.Text = strdate;
                            }
                            catch
                            {
                                err = true;
                            }
                            if (!err)
                            {
                                // Today's midnight is the limit, so today passes, while tomorrow
                                // fails unless CanFutureDate is set.
                                if (Objdate > DateTime.Today)
                                {
                                    if (!CanFuture)
                                    {
                                        err = true;
                                        IsFuture = true;
                                    }
                                }
                            }
                        }
                        if (err)
                        {
                            // IsFuture is set only when a future date is refused, so the
                            // future-date message appears only then and every other date failure
                            // gets the format message.
                            errorProvider.SetError(this, IsFuture ? "未来日期" : "日期格式错误");
                        }
                        else
                        {
                            errorProvider.SetError(this, "");
                        }
                        return !err;
                    }
                }
            }

            // Every call shown passes FieldInfo, so field and FieldInfo name the same object here.
            string pattern = field.RegularExpressions;
            if (!string.IsNullOrEmpty(pattern))
            {
                // Unlike KeyUp and Validating, the pattern is not trimmed before the split. With
                // "^\d{6}$<<&>>Y", the flag's first letter 'Y' inverts the test, so six digits
                // fail. IsMatch is unanchored, so a bare "\d" accepts any value that contains a
                // digit.
                var regexes = Regex.Split(pattern, @"<<&>>");

                var reg = new Regex(regexes[0]);
                // isInvalid is true when the value does NOT match the pattern, and a "Y" flag after
                // <<&>> inverts it so a match counts as failure. When it is true, the method
                // returns false.
                bool isInvalid = !reg.IsMatch(value);
                if (regexes.Length > 1 && !string.IsNullOrEmpty(regexes[1]))
                {
                    var invert = (regexes[1].Substring(0, 1) == "Y");
                    if (invert)
                    {
                        isInvalid = !isInvalid;
                    }
                }
                if (isInvalid)
                {
                    errorProvider.SetError(this, FieldInfo.CaseFormField.RegexDescription);
                    // NotifyError is raised only when the pattern check fails, never for date
                    // errors.
                    var handler = (EventHandler)Events[notifyError];
                    if (handler != null)
                    {
                        handler(this, EventArgs.Empty);
                    }
                    return false;
                }
            }
            // Reached when the pattern passes or there is no pattern, so any error icon left from
            // an earlier check is cleared.
            errorProvider.SetError(this, "");
            return true;
        }

        #endregion
    }
}
