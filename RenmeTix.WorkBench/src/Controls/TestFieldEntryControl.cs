/*
 * Builds a labelled single-line entry box from an EntryFieldInfo and adds a lookup list, key
 * handling and validation to it. The field constructor sizes the control and sets MaxLength,
 * auto-complete items and casing. Typing a letter or digit filters CustomAutoCompleteSource and
 * shows one shared QueryListBox named "querylb" inside CatchHost; arrow and Enter keys drive that
 * grid, and a choice replaces the item after the last ';'. On key-up of F1, F2, F12 or Enter, or
 * when the box fills, Valid checks the text and stores it trimmed in
 * FieldInfo.CaseFormField.DefaultValue, and Enter also raises NotifySwitchFocus. Events live in
 * the component's Events list under private keys and are read when raised; CatchHost must be set
 * before the grid code runs.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using MINOLIA.BANK.Core.Model;
using RenmeTix.WorkBench.Resources;

namespace RenmeTix.WorkBench.Controls
{
    public class TestFieldEntryControl : UserControl
    {
        /// <summary>
        /// One ErrorProvider per instance, so no provider shared by every field keeps the controls
        /// of closed forms; each instance sets and clears only its own message.
        /// </summary>
        private readonly ErrorProvider errorProvider = new ErrorProvider();
        /// <summary>
        /// Holds the raw value given to Caption, while lblName shows the localised form followed by
        /// ":".
        /// </summary>
        private string caption;

        /// <summary>
        /// 数字、字母正则表达式
        /// </summary>
        private readonly Regex m_regex = new Regex("[a-z0-9]", RegexOptions.IgnoreCase);

        private readonly Regex m_regexWord =
            new Regex(@"(?<=[\s\,;]*)[a-z0-9]+(?=[\s\,;]*)",
                RegexOptions.IgnoreCase | RegexOptions.RightToLeft);

        /// <summary>
        /// Keys into the component's Events list, one for each custom event. Raisers read
        /// Events[key] at the moment they fire, so only handlers attached at that time run.
        /// </summary>
        private readonly object notifyLookup = new object();
        private readonly object notifySwitchFocus = new object();
        private readonly object notifyTextChanged = new object();
        private readonly object notifyError = new object();
        /// <summary>
        /// Written by KeyDown and compared by KeyUp, which acts only when the released key is the
        /// last key pressed. The Text setter resets it to None, so a key released after text is
        /// assigned in code triggers neither a focus switch nor a lookup.
        /// </summary>
        private Keys lastKeyDown = Keys.None;
        private IContainer components = null;
        private Label label = null;
        public Label lblName = null;
        public TextBox textBox = null;


        /// <summary>
        /// Leaves FieldInfo null, so KeyPress and KeyUp return at once and Valid accepts any text
        /// unchecked.
        /// </summary>
        public TestFieldEntryControl()
        {
            FieldInfo = null;
            InitializeComponent();
        }

        /// <summary>
        /// InitializeComponent runs before FieldInfo is read because every setting below writes to
        /// the designer-built textBox. field, its AutoSource and its CharacterType must not be
        /// null, since Length and ToUpper are called on them.
        /// </summary>
        public TestFieldEntryControl(EntryFieldInfo field)
        {
            InitializeComponent();
            FieldInfo = field;
            int fixWidth = FieldInfo.ViewWidth;
            textBox.MaxLength = FieldInfo.MaxLength;

            // rows stays 1 and Multiline is off, so the box is exactly one preferred line high.
            int rows = 1;
            textBox.Multiline = false;

            // Only the Entry step shows caption and description; other steps hide the
            // description and put the box at the top.
            if (field.Step == ProcessStep.Entry)
            {
                lblName.Text = Resources.Resources.GetCurrentCultureString(FieldInfo.FieldCaption)+ ":";
                label.Text = Resources.Resources.GetCurrentCultureString(FieldInfo.FieldDescription);
                // Width is the larger of the two labels' preferred widths added together and
                // ViewWidth. For example, a 120-wide description and a 60-wide name against a
                // ViewWidth of 150 give 180, making the control 181 wide. Height stacks the
                // description, a 10-pixel gap and the box.
                int contentMinWidth = Math.Max(label.PreferredSize.Width+lblName.PreferredWidth, fixWidth);
                Size = new Size(contentMinWidth + 1, label.PreferredSize.Height + 10 + textBox.Size.Height);
                textBox.Size = new Size(contentMinWidth, (textBox.PreferredSize.Height*rows));
            }
            else
            {
                label.Visible = false;

                // Other steps use ViewWidth alone, move the box to the top and reserve twice the
                // box height below the hidden description.
                Size = new Size(fixWidth + 1, label.PreferredSize.Height + 1 + textBox.Size.Height*2);
                textBox.Top = 0;
                textBox.Size = new Size(fixWidth,  (textBox.PreferredSize.Height*rows));
            }
            // The items are separated by line breaks when any are present, otherwise by commas:
            // "x,y" gives two items.
            if (field.AutoSource.Length > 0)
            {
                textBox.AutoCompleteMode = AutoCompleteMode.Suggest;
                textBox.AutoCompleteSource = AutoCompleteSource.CustomSource;
                var sources = new AutoCompleteStringCollection();
                string[] arrays;
                if (field.AutoSource.IndexOf('\n') > -1 || field.AutoSource.IndexOf('\r') > -1)
                {
                    // CRLF and lone CR are turned into LF before splitting, so "a\r\nb\rc" gives
                    // three items and no empty item appears between '\r' and '\n'. The normalised
                    // text is written back to the field object itself.
                    field.AutoSource = field.AutoSource.Replace("\r\n", "\n").Replace("\r", "\n");
                    arrays = field.AutoSource.Split('\n');
                }
                else
                    arrays = field.AutoSource.Split(',');
                sources.AddRange(arrays);
                textBox.AutoCompleteCustomSource = sources;
            }
            // Any value other than "NONE" (in any letter case) must be the exact name of a
            // CharacterCasing member such as "Upper", or Enum.Parse throws.
            if (FieldInfo.CharacterType.ToUpper() != "NONE")
            {
                textBox.CharacterCasing =
                    (CharacterCasing) Enum.Parse(typeof (CharacterCasing), FieldInfo.CharacterType);
            }
        }

        /// <summary>
        ///     查找控件后，将查询列表放在此控件上
        /// </summary>
        public Control CatchHost
        {
            get;
            set;
        }


        /// <summary>
        ///     查询结果
        /// </summary>
        public DataTable CustomAutoCompleteSource
        {
            // Only this control reads the table back. Query searches and sorts on its first
            // column, so the table needs at least one column.
            private get;
            set;
        }

        [Browsable(true)]
        public string Caption
        {
            get { return caption; }
            set
            {
                // The label shows the localised text, but the getter returns the raw value that
                // was stored.
                lblName.Text = Resources.Resources.GetCurrentCultureString(value) + ":";
                caption = value;
            }
        }

        public override string Text
        {
            // Returns the box text as it is, without undoing the localisation applied by the
            // setter.
            get { return textBox.Text; }
            set
            {
                lastKeyDown = Keys.None;
                // Longer values are cut to a non-zero MaxLength before localising: 12 characters
                // with MaxLength 10 keep the first 10. Null throws.
                textBox.Text = Resources.Resources.GetCurrentCultureString(textBox.MaxLength > 0 && value.Length > textBox.MaxLength
                    ? value.Substring(0, textBox.MaxLength)
                    : value);
            }
        }

        public Color TitleBackColor
        {
            // Colours only the description label, not lblName or the box.
            get { return label.BackColor; }
            set { label.BackColor = value; }
        }

        /// <summary>
        /// Assigning this after construction does not redo the layout, MaxLength, auto-complete or
        /// casing set by the field constructor. KeyPress, KeyUp and Valid, however, read the
        /// current value each time.
        /// </summary>
        public EntryFieldInfo FieldInfo
        {
            get;
            set;
        }

        private string GetLastWord(string str, int i)
        {
            Match match = m_regexWord.Match(str, i);
            return match.Value;
        }


        /// <summary>
        /// Substring match on the first column, sorted ascending. Single quotes are removed, not
        /// escaped, so the filter stays well-formed: "O'Neil" searches for "ONeil"; [, ], * and %
        /// are bracketed so they match literally: "50%" searches for "50[%]". Clone copies only
        /// the schema.
        /// </summary>
        private DataTable Query(string queryStr)
        {
            String strExpr = "{0} like '%{1}%'";
            string strCol = CustomAutoCompleteSource.Columns[0].ColumnName;
            strExpr = string.Format(strExpr, strCol, Regex.Replace(queryStr.Replace("'", ""), @"[\[\]\*%]", "[$0]"));
            string sort = CustomAutoCompleteSource.Columns[0].ColumnName + " ASC";
            DataTable queryTable = CustomAutoCompleteSource.Clone();
            // Select applies the filter and the sort together. ImportRow then copies each match
            // into the schema-only clone, so the source table is left unchanged.
            DataRow[] rows = CustomAutoCompleteSource.Select(strExpr, sort);
            foreach (DataRow t in rows)
            {
                queryTable.ImportRow(t);
            }
            return queryTable;
        }

        private void lb_Click(object sender, EventArgs e)
        {
            var lb = sender as QueryListBox;
            // The grid's handlers belong to the instance that created it; the choice goes to the
            // instance that showed the grid last.
            var owner = lb != null ? lb.Tag as TestFieldEntryControl : null;
            if (owner != null && owner != this)
            {
                owner.lb_Click(sender, e);
                return;
            }
            if (lb != null && lb.CurrentCell != null)
            {
                // Only the text after the last ';' is replaced, so earlier items stay. With no ';'
                // LastIndexOf gives -1, so the start is 0 and the whole text is replaced.
                int selectStart = Text.LastIndexOf(';') + 1;
                textBox.SelectionStart = selectStart;
                textBox.SelectionLength = Text.Length - selectStart;
                // The chosen cell's value is localised before it replaces the selected tail.
                string selectText = lb.CurrentCell.Value.ToString();
                textBox.SelectedText = Resources.Resources.GetCurrentCultureString(selectText);
            }
            // The grid is hidden after every click, even when no cell was current and nothing was
            // inserted.
            if (lb == null || lb.Parent == null) return;
            Control[] queryLbCtrls = lb.Parent.Controls.Find("querylb", false);
            if (queryLbCtrls.Length == 0) return;
            ((QueryListBox) queryLbCtrls[0]).Hide();
        }

        /// <summary>
        /// Enter in the grid acts as a click; lb_Click does not read the null event arguments.
        /// </summary>
        private void lb_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                lb_Click(sender, null);
            }
        }

        /// <summary>
        /// Hides the shared grid in CatchHost, if there is one. TextChanged and KeyDown call it
        /// with null arguments, which it never reads, and CatchHost must be set.
        /// </summary>
        private void TextBoxEx_MouseClick(object sender, MouseEventArgs e)
        {
            Control[] queryLbCtrls = CatchHost.Controls.Find("querylb", false);
            if (queryLbCtrls.Length == 0) return;
            ((QueryListBox) queryLbCtrls[0]).Hide();
         
        }

        /// <summary>
        ///     查询内容改变时
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void textBox_TextChanged(object sender, EventArgs e)
        {
            if ((Text.Length > 0) && (textBox.SelectionStart > 0) && (CustomAutoCompleteSource != null) &&
                (CustomAutoCompleteSource.Rows.Count > 0))
            {
                // Index of the character just left of the caret: in "ab1" with the caret at 3 it
                // is 2, the '1'.
                int _left = textBox.SelectionStart - 1;
                if (_left == -1) {
                    _left = 0;
                }
                string currentChar = string.Empty;
                if (Text.Length > 0) {
                    currentChar = Text.Substring(_left, 1);
                }
                Match match = m_regex.Match(currentChar);
                // Only a letter a–z or a digit before the caret starts a query; NotifyTextChanged
                // below is raised either way.
                if (match.Success)
                {
                    // Only the item after the last ';' is the query, not the earlier items.
                    string showStr = Text.Substring(Text.LastIndexOf(';') + 1);

                    // When nothing matches, the grid is hidden rather than left showing rows from
                    // an earlier query.
                    DataTable queryTable = Query(showStr);
                    if ((queryTable != null) && (queryTable.Rows.Count > 0))
                    {
                        ShowQueryControl(queryTable);
                    }
                    else TextBoxEx_MouseClick(null, null);
                }
            }
            // Raised after the lookup grid has been updated, passing the original EventArgs.
            var handler = (EventHandler) Events[notifyTextChanged];
            if (handler != null)
            {
                handler(this, e);
            }
        }


        /// <summary>
        /// One grid named "querylb" per CatchHost, reused by every entry control there. Its Click
        /// and KeyDown handlers are attached only at creation, so they stay bound to the creating
        /// instance, which hands the choice to the instance named by the grid's Tag.
        /// </summary>
        private void ShowQueryControl(DataTable dt)
        {
            // Finds an existing grid only among CatchHost's direct children, not in nested
            // containers.
            Control[] queryLbCtrls = CatchHost.Controls.Find("querylb", false);
            QueryListBox lb;
            if (queryLbCtrls.Length != 0)
                lb = (QueryListBox) queryLbCtrls[0];
            else
            {
                lb = new QueryListBox
                {
                     Size = new Size(CatchHost.Size.Width-50, 120),
                    AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill,
                    AutoSizeRowsMode = DataGridViewAutoSizeRowsMode.AllCells,
                    Width = textBox.Width,
                    Name = "querylb",
                    TabIndex = 100
                };
                CatchHost.Controls.Add(lb);
                lb.Click += lb_Click;
                lb.KeyDown += lb_KeyDown;
                lb.BringToFront();
            }
            
            // Set on every show, so the grid's handlers, which stay bound to the creating
            // instance, forward a choice to this instance.
            lb.Tag = this;
            // The grid shows a localised copy of the query result; the single-column case hides
            // headers below.
            lb.DataSource = Resources.Resources.GetCurrentCultureDataTable(dt);
            if (dt.Columns.Count == 1) lb.ColumnHeadersVisible = false;

            // Position of the caret in CatchHost coordinates, going through screen coordinates.
            var point = CatchHost.PointToClient(textBox.PointToScreen(textBox.GetPositionFromCharIndex(textBox.SelectionStart)));

            //如果查询控件超出父容器，将其移动到左边          
                  if (point.X + lb.Width  > lb.Parent.Width)
                  {
                      // For example, with a parent 600 wide, a grid 250 wide and the caret at X
                      // 400, 650 exceeds 600, so X becomes 350.
                      point.X = lb.Parent.Width - lb.Width;
                   }
            lb.Location = point;
            // Top is forced to 0 after Location is set, so only the caret's X is kept, shifted 2
            // pixels left.
            lb.Top = 0;
            lb.Left -= 2;
            // No cell is selected at first, so the first arrow key picks row 0 in KeyDown instead
            // of moving.
            lb.CurrentCell = null;
            lb.Show();
        }

       

        public event EventHandler NotifyTextChanged
        {
            add { Events.AddHandler(notifyTextChanged, value); }
            remove { Events.RemoveHandler(notifyTextChanged, value); }
        }
        public event EventHandler NotifyError
        {
            add { Events.AddHandler(notifyError, value); }
            remove { Events.RemoveHandler(notifyError, value); }
        }
        public event EventHandler NotifySwitchFocus
        {
            add { Events.AddHandler(notifySwitchFocus, value); }
            remove { Events.RemoveHandler(notifySwitchFocus, value); }
        }

        public event EventHandler NotifyLookup
        {
            add { Events.AddHandler(notifyLookup, value); }
            remove { Events.RemoveHandler(notifyLookup, value); }
        }

        /// <summary>
        /// Subscribes straight to the inner box's Enter event, so handlers receive the TextBox, not
        /// this control, as sender.
        /// </summary>
        public event EventHandler NotifyEnter
        {
            add { textBox.Enter += value; }
            remove { textBox.Enter -= value; }
        }

        private void FieldEntryControl_GotFocus(object sender, EventArgs e)
        {
            // Focus given to the user control is passed on to the text box.
            textBox.Focus();
        }

        private void textBox_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (FieldInfo == null) return;
            // Compares against exact "Upper" and "Lower" and changes each typed character's case
            // as well as the box's CharacterCasing.
            if (FieldInfo.CharacterType == "Upper")
                e.KeyChar = Char.ToUpper(e.KeyChar);
            else if (FieldInfo.CharacterType == "Lower")
                e.KeyChar = Char.ToLower(e.KeyChar);
            if ((e.KeyChar == '\r') || (e.KeyChar == '\n'))
            {
                // Enter and line feed are marked handled, so they never reach the single-line box
                // as characters.
                e.Handled = true;
            }
        }

        private void textBox_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.Control && e.KeyCode == Keys.C)
            {
                // Ctrl+C with nothing selected selects all of the text first.
                if (textBox.SelectionLength == 0)
                    textBox.SelectAll();
            }            
            // Recorded before the early return below, so KeyUp's match against the last key
            // pressed works whether or not a lookup source exists.
            lastKeyDown = e.KeyCode;            
            if (!(Text.Length > 0 && CustomAutoCompleteSource != null && CustomAutoCompleteSource.Rows.Count > 0)) return;
            if (((e.KeyCode == Keys.Down) || (e.KeyCode == Keys.Up) || (e.KeyCode == Keys.Right) ||
                 (e.KeyCode == Keys.Left) || (e.KeyCode == Keys.Return)))
            {
                Control[] queryLbCtrls = CatchHost.Controls.Find("querylb", false);
                if (queryLbCtrls.Length == 0) return;
                var lb = (QueryListBox) queryLbCtrls[0];
                if (!lb.Visible) return;
                // Arrow and Enter keys drive the grid, not the text box, while it is shown.
                e.SuppressKeyPress = true;
                if (e.KeyCode == Keys.Return)
                {
                    lb_Click(lb, null);
                }
                // The first arrow key (or Enter) puts the selection on the top-left cell instead
                // of moving it.
                if (lb.CurrentCell == null)
                {
                    lb.CurrentCell = lb.Rows[0].Cells[0];
                }
                else
                {
                    int i = lb.CurrentCell.RowIndex;
                    int j = lb.CurrentCell.ColumnIndex;
                    switch (e.KeyCode)
                    {
                        case Keys.Down:
                            ++i;
                            break;
                        case Keys.Up:
                            --i;
                            break;
                        case Keys.Right:
                            ++j;
                            break;
                        case Keys.Left:
                            --j;
                            break;
                    }
                    // Moves that leave the grid are ignored: Up on row 0 gives -1, so the current
                    // cell stays.
                    if ((i >= 0) && (j >= 0) && (i <= lb.Rows.Count - 1) && (j <= lb.Columns.Count - 1))
                    {
                        lb.CurrentCell = lb.Rows[i].Cells[j];
                    }
                }
            }
            else
            {
                // Any other key closes the grid while typing continues.
                TextBoxEx_MouseClick(null, null);
            }
        }

        private void textBox_KeyUp(object sender, KeyEventArgs e)
        {
            if (FieldInfo == null) return;
            if (e.KeyCode == lastKeyDown)
            {
                // A box also counts as complete when its length equals MaxLength. For example,
                // with MaxLength 8, releasing the key for the eighth character validates and
                // stores the value but does not switch focus, because only Enter raises the
                // handler. Left, Tab and Shift are excluded so moving or tabbing in a full box
                // does not retrigger this.
                if ((e.KeyCode == Keys.F1 || e.KeyCode == Keys.F2 || e.KeyCode == Keys.F12 || e.KeyCode == Keys.Return) ||
                    (textBox.Text.Length == textBox.MaxLength && e.KeyCode != Keys.Left && e.KeyCode != Keys.Tab &&
                     e.KeyCode != Keys.ShiftKey))
                {
                    EventHandler handler = (EventHandler) Events[notifySwitchFocus];
                    if (Valid(FieldInfo, textBox.Text))
                    {
                        // Only valid text is stored, trimmed, into the field's DefaultValue.
                        FieldInfo.CaseFormField.DefaultValue = textBox.Text.Trim();
                        if (handler != null && e.KeyCode == Keys.Return)
                        {
                            handler(this, e);
                        }
                    }
                    e.Handled = true;
                }
                else if (e.KeyCode != Keys.None)
                {
                    // The key value cast to a char decides whether the key counts as a letter or
                    // digit. NotifyLookup is raised only when CatchBaseID is not an empty string.
                    if ((char.IsLetterOrDigit((char) e.KeyValue)) && FieldInfo.CatchBaseID != "")
                    {
                        var handler = (EventHandler) Events[notifyLookup];
                        if (handler != null)
                        {
                            handler(this, EventArgs.Empty);
                        }
                    }
                }
            }
            else
            {
                // Reached when the released key differs from the last key pressed. For example,
                // with Shift+A, A is released first and matches, then the Shift release does not.
                System.Diagnostics.Debug.WriteLine("Error");
            }
        }

        #region Validate

        private void textBox_Validating(object sender, CancelEventArgs e)
        {
            if (!Valid(FieldInfo, textBox.Text))
            {
                // Cancelling keeps focus in the control until the text passes Valid.
                e.Cancel = true;
            }
        }

        private bool Valid(EntryFieldInfo field, string value)
        {
            // A null field or empty text passes here without clearing any message already set on
            // errorProvider.
            if (field == null || string.IsNullOrEmpty(value)) return true;
            string expressions = field.RegularExpressions;
            if (expressions != string.Empty)
            {
                // The setting is a pattern, optionally followed by "<<&>>" and a flag; a flag
                // starting with "Y" inverts the test, so the value must not match. For example,
                // "^\d+$<<&>>Y" rejects all-digit values.
                string[] express = Regex.Split(expressions, "<<&>>");
                var regular = new Regex(express[0]);
                bool notValid = false;
                if (value.Length > 0)
                {
                    notValid = !regular.IsMatch(value);
                }
                if (express.Length > 1)
                {
                    if (!string.IsNullOrEmpty(express[1]))
                    {
                        bool not = (express[1].Substring(0, 1) == "Y");
                        if (not) // 如果要验证不相同
                        {
                            notValid = !notValid;
                        }
                    }
                }
                if (notValid)
                {
                    // The message comes from CaseFormField.RegexDescription, and NotifyError is
                    // raised. A regex failure returns before the date and length checks run.
                    errorProvider.SetError(this, FieldInfo.CaseFormField.RegexDescription);
                    var handler = (EventHandler) Events[notifyError];
                    if (handler != null)
                    {
                        handler(this, EventArgs.Empty);
                    }
                    return false;
                }
            }
            // Date fields take MMDDYY or MMDDYYYY and skip the minimum-length check that other
            // types get.
            if (field.Type == FieldType.Date)
            {
                if (value.Length > 0)
                {
                    bool needDateCheck = true;
                    if (field.Inclueinfo.Length > 0)
                    {
                        // A value equal to a non-empty Inclueinfo skips the date check and falls
                        // through to the final clear-and-accept.
                        if (value == field.Inclueinfo) needDateCheck = false; // 不允许 空日期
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
                                else if (yearNumber > DateTime.Today.Year%100)
                                //兼容六位日期格式，判断日期为future时补充为1900年代表，或者补充为2000年代表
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
                                // The MMDDYYYY text is rearranged into year-month-day order for
                                // parsing; a month or day out of range throws and marks the error.
                                date = DateTime.Parse(tmpStr.Substring(4) + "-" + tmpStr.Substring(0, 2) + "-" +
                                                      tmpStr.Substring(2, 2));
                                // The expanded eight-digit form is written back into the box,
                                // which raises TextChanged again.
                                textBox.Text = Resources.Resources.GetCurrentCultureString(tmpStr);
                            }
                            catch
                            {
                                isError = true;
                            }
                            if (!isError)
                            {
                                // The parsed date has no time part, so today itself is allowed and
                                // only tomorrow or later counts as future.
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
                            errorProvider.SetError(this,
                                isFuture ? "未来日期" : "日期格式错误");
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
                // For non-date fields, text shorter than field.Length is rejected: with Length 6,
                // "123" fails.
                if ((value != "") && (value.Length < field.Length))
                {
                    errorProvider.SetError(this, "长度不够");
                    return false;
                }
            }
            errorProvider.SetError(this, "");
            return true;
        }

        #endregion

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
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
            // TestFieldEntryControl
            // 
            this.Controls.Add(this.label);
            this.Controls.Add(this.textBox);
            this.Controls.Add(this.lblName);
            this.Name = "TestFieldEntryControl";
            this.Size = new System.Drawing.Size(224, 101);
            this.GotFocus += new System.EventHandler(this.FieldEntryControl_GotFocus);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        protected override void Dispose( bool disposing )
        {
            if( disposing && components != null )
            {
                components.Dispose();
            }
            base.Dispose( disposing );
        }

        #endregion		
    }
}
