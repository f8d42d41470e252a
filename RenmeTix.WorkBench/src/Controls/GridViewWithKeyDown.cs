/*
 * Extends DataGridView into a keyboard-driven entry grid. Its text columns are built from a list
 * of EntryFieldInfo, one column per field in the same order, so every lookup of _Fields by column
 * index depends on that order. Keys are intercepted in ProcessDialogKey, in ProcessDataGridViewKey
 * and in handlers hooked onto the editing TextBox. Before these raise the focus-switch and lookup
 * events, they run Valid on the current text; Valid also drives CellValidating and the grid's
 * ErrorProvider. Ctrl shortcuts insert, delete, duplicate, copy and paste rows, either in the
 * bound DataTable or in the grid rows together with the Cells lists of the List<EntryFieldInfo>
 * kept in Tag. CausesValidation is switched off around event raises, and isBeginBind during
 * binding, so CellValidating does not repeat or block the check.
 */
using MINOLIA.BANK.Core.Model;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using System.Text.RegularExpressions;
using System.Data;
using System.Linq;
using System.Linq.Expressions;

namespace RenmeTix.WorkBench.Controls
{
    /// <summary>
    /// 实体录入表格（
    /// Ctrl + I 插前行
    /// Ctrl + D 删除当前行
    /// Ctrl + Y 复制当前行
    /// 在KeyDown事件中判断删,左,右,上键是否编辑状态
    /// </summary>
    public class GridViewWithKeyDown : DataGridView
    {
        /// <summary>
        /// 是否需要外部捕捉KeyDown事件
        /// </summary>
        public bool m_bNeedOutHandled;
        /// <summary>
        /// One ErrorProvider per grid, so no provider shared by every grid keeps the grids of closed
        /// forms.
        /// </summary>
        public ErrorProvider errorProvider = new ErrorProvider();
        /// <summary>
        /// Indexed by column index throughout: Valid calls, casing and max length. That lines up
        /// only because the Fields setter adds exactly one column per entry, in list order.
        /// </summary>
        private List<EntryFieldInfo> _Fields = new List<EntryFieldInfo>();
        /// <summary>
        /// AddRow and AddRowNext compare this with "EC". When it matches and the first field's
        /// TabId matches the pattern there, both return without adding a row.
        /// </summary>
        public string TpCode = "";
        /// <summary>
        /// 是否需要GirdView的enter键事件
        /// </summary>
        public bool NeedGridEnterEvent { get; set; }
        /// <summary>
        /// 是否在捕捉KeyDown事件
        /// </summary>
        private bool m_bInvokeKeyDown;
        /// <summary>
        /// 行操作控制
        /// </summary>
        private bool m_bCanRowOper;

        /// <summary>
        /// While true, CellValidating skips the field checks. The DataSource setter sets it while
        /// binding so that loaded values are not rejected.
        /// </summary>
        private bool isBeginBind = false;

        /// <summary>
        /// 字段集合
        /// </summary>
        public List<EntryFieldInfo> Fields
        {
            get { return _Fields; }
            set
            {
                // Replaces all columns. Each field becomes a text column whose Name and
                // DataPropertyName are its FieldName, so a bound DataTable column of that name
                // fills it. The column's Tag holds the field itself.
                _Fields = value;
                Columns.Clear();
                for (int col = 0; col < _Fields.Count; col++)
                {
                    var column = new DataGridViewTextBoxColumn();
                    column.Name = _Fields[col].FieldName;
                    column.HeaderText = _Fields[col].FieldCaption;
                    column.DataPropertyName = _Fields[col].FieldName;
                    // Sorting is off so grid row positions stay equal to the positions of the
                    // DataTable rows and Cells lists that the row methods index with
                    // CurrentCell.RowIndex.
                    column.SortMode = DataGridViewColumnSortMode.NotSortable;
                    column.Tag = _Fields[col];
                    Columns.Add(column);
                    // A ViewWidth of zero or less keeps the default column width.
                    if (_Fields[col].ViewWidth > 0)
                    {
                        column.Width = _Fields[col].ViewWidth;
                    }
                }
            }
        }

        /// <summary>
        /// Gates CopyRow, CopyRowValue and PasteRowValue; the clipboard paste on Ctrl+B does not
        /// check it.
        /// </summary>
        private bool rowCopyModelEnable = false;
        /// <summary>
        /// 是否开启行记录复制模式
        /// </summary>
        public bool RowCopyModelEnable
        {
            get
            {
                return rowCopyModelEnable;
            }

            set
            {
                rowCopyModelEnable = value;
            }
        }


        // 高亮颜色行变量()
        public List<int> HighLightRowNoList = new List<int>();
        /// <summary>
        /// 提示改变输入焦点
        /// </summary>
        private readonly object notifySwitchFocus = new object();

        /// <summary>
        /// 提示改变输入焦点，转向有检索值的框
        /// </summary>
        private readonly object notifySwitchFocusLookup = new object();
        /// <summary>
        /// 有输入触发检索查询
        /// </summary>
        private readonly object notifyLookup = new object();
        /// <summary>
        /// 从有数据检索框点到当前文本框是，通知有检索数据侧把自己过来的值传过来
        /// </summary>
        private readonly object notifyPrevControl = new object();

        /// <summary>
        /// Raised through a plain EventHandler event, so a NotifySwitchFocusLookup subscriber must
        /// cast its EventArgs to this type to reach the cell that was current when Enter was
        /// pressed.
        /// </summary>
        public class NotifySwitchFocusLookupEventArgs : EventArgs
        {
            /// <summary>
            /// 当前录入格
            /// </summary>
            private DataGridViewCell cell;

            public DataGridViewCell Cell
            {
                get { return cell; }
                set { cell = value; }
            }

            public NotifySwitchFocusLookupEventArgs(DataGridViewCell DGCell)
            {
                cell = DGCell;
            }
        }




        public GridViewWithKeyDown()
        {
            // Rows size themselves to the content of all their cells apart from the header.
            AutoSizeRowsMode = DataGridViewAutoSizeRowsMode.AllCellsExceptHeaders;
            // Every Valid error is set on the grid control itself rather than on a cell, so one
            // message at a time shows, at the grid's top-right corner.
            errorProvider.SetIconAlignment(this, ErrorIconAlignment.TopRight);
            InitializeComponent();
            this.m_bCanRowOper = true;
            m_bInvokeKeyDown = false;
            NeedGridEnterEvent = false;
            // Runs after InitializeComponent, which sets MultiSelect to false, so the grid ends up
            // allowing multiple selection.
            MultiSelect = true;
        }
        /// <summary>
        /// 添加序号
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void GridViewWithKeyDown_RowPostPaint(object sender, DataGridViewRowPostPaintEventArgs e)
        {
            // Draws the 1-based row number right-aligned in the row header after each row is
            // painted, leaving 4 pixels free at the right edge. Row index 0 shows "1", so the
            // numbers follow display order and renumber themselves after inserts and deletes.
            var headerBounds = new Rectangle(e.RowBounds.Location.X,
                                             e.RowBounds.Location.Y,
                                             this.RowHeadersWidth - 4,
                                             e.RowBounds.Height);

            string rowNumber = (e.RowIndex + 1).ToString();
            TextRenderer.DrawText(e.Graphics,
                                        rowNumber,
                                        this.RowHeadersDefaultCellStyle.Font,
                                        headerBounds,
                                        this.RowHeadersDefaultCellStyle.ForeColor,
                                        TextFormatFlags.VerticalCenter | TextFormatFlags.Right);
        }
        /// <summary>
        /// 提示改变输入焦点
        /// </summary>
        public event EventHandler NotifySwitchFocus
        {
            // Each of the four events keeps its handlers in the component's Events list under a
            // private key object. The raising code reads them back with Events[key], where a null
            // result means no subscriber.
            add { Events.AddHandler(notifySwitchFocus, value); }
            remove { Events.RemoveHandler(notifySwitchFocus, value); }
        }

        /// <summary>
        /// 提示改变输入焦点，转向有检索值的框
        /// </summary>
        public event EventHandler NotifySwitchFocusLookup
        {
            add { Events.AddHandler(notifySwitchFocusLookup, value); }
            remove { Events.RemoveHandler(notifySwitchFocusLookup, value); }
        }

        /// <summary>
        /// 有输入触发检索查询
        /// </summary>
        public event EventHandler NotifyLookup
        {
            add { Events.AddHandler(notifyLookup, value); }
            remove { Events.RemoveHandler(notifyLookup, value); }
        }
        /// <summary>
        /// 从有数据检索框点到当前文本框是，通知有检索数据侧把自己过来的值传过来
        /// </summary>
        public event EventHandler NotifyPrevControl
        {
            add { Events.AddHandler(notifyPrevControl, value); }
            remove { Events.RemoveHandler(notifyPrevControl, value); }
        }

        /// <summary>
        /// Tab and Enter arrive here before the grid's own key handling. Tab is acted on only when
        /// m_bInvokeKeyDown is set, giving KeyDown subscribers the first chance; otherwise it is
        /// reported as not handled. Enter with a current cell behaves like Tab after optionally
        /// raising the focus events. Every other key goes to the base class.
        /// </summary>
        protected override bool ProcessDialogKey(Keys keyData)
        {
            if (keyData == Keys.Tab)
            {
                if (m_bInvokeKeyDown == true)
                {
                    // A fresh KeyEventArgs lets a subscriber set Handled, which stops the move to
                    // the next cell.
                    KeyEventArgs e = new KeyEventArgs(keyData);
                    this.OnKeyDown(e);
                    if (e.Handled == false)
                    {
                        return ProcessTabKey(Keys.Tab);
                    }
                }
                return false;
            }
            else if (keyData == Keys.Return && this.CurrentCell != null)
            {
                // Enter first checks the value: the editing TextBox text while a cell is in edit
                // mode, or the committed cell value otherwise. Here the event gets
                // EventArgs.Empty.
                EventHandler handler = (EventHandler)Events[notifySwitchFocus];

                if (handler != null)
                {
                    if (EditingControl != null)
                    {
                        if (Valid(_Fields[this.CurrentCell.ColumnIndex], EditingControl.Text))
                        {
                            // With CausesValidation off, CellValidating skips its own check while
                            // the subscriber moves focus, since the value has just passed Valid;
                            // it is turned back on right after the call.
                            CausesValidation = false;
                            handler(this, EventArgs.Empty);
                            CausesValidation = true;
                        }
                    }
                    else
                    {
                        // A cell that holds null is checked as empty.
                        if (Valid(_Fields[this.CurrentCell.ColumnIndex], Convert.ToString(CurrentCell.Value)))
                        {
                            CausesValidation = false;
                            handler(this, EventArgs.Empty);
                            CausesValidation = true;
                        }
                    }
                }

                //判断有检索值的框进行自动切换
                EventHandler handlerSwitchLookup = (EventHandler)Events[notifySwitchFocusLookup];
                // The lookup event gets the current cell in its args. After it, Enter moves on
                // like Tab whether or not anyone subscribed. If the value failed Valid the move is
                // still attempted, and CellValidating then cancels leaving the cell.
                if (handlerSwitchLookup != null)
                {
                    handlerSwitchLookup(this, new NotifySwitchFocusLookupEventArgs(CurrentCell));
                    return ProcessTabKey(Keys.Tab);
                }
                else
                    return ProcessTabKey(Keys.Tab);
            }
            else
            {
                return base.ProcessDialogKey(keyData);
            }
        }

        /// <summary>
        /// Handles keys the grid processes itself. Returning true marks a key consumed. Returning
        /// false without calling the base class means the base navigation does not run, which is
        /// how Tab and Ctrl+arrows are kept from moving the current cell here.
        /// </summary>
        protected override bool ProcessDataGridViewKey(KeyEventArgs e)
        {
            if (e.KeyData == Keys.Tab)
            {
                return false;
            }
            else
            {
                if (e.Control)
                {
                    switch (e.KeyCode)
                    {
                        //屏蔽Ctrl_Left 、Ctrl_Up、Ctrl_Right、Ctrl_Down
                        case Keys.Left:
                        case Keys.Up:
                        case Keys.Right:
                        case Keys.Down:
                            return false;
                        case Keys.PageUp:
                        case Keys.PageDown:
                            // Ctrl+PageUp and Ctrl+PageDown go to KeyDown subscribers instead of
                            // paging, and are marked handled.
                            this.OnKeyDown(e);
                            return true;
                        //屏蔽Ctrl_Insert
                        case Keys.Insert:
                            {
                                // Ctrl+Insert and Ctrl+Delete are consumed with no action, so the
                                // grid's default handling of them never runs.
                                return true;
                            }
                        //屏蔽Ctrl_Delete
                        case Keys.Delete:
                            {
                                return true;
                            }
                        default:
                            return base.ProcessDataGridViewKey(e);
                    }
                }
                else if (e.Shift)
                {
                    switch (e.KeyCode)
                    {
                        case Keys.Left:
                        case Keys.Right:
                        case Keys.Up:
                        case Keys.Down:
                            {
                                // Shift+arrow (and Alt+Left/Up/Right below) go to KeyDown
                                // subscribers instead of extending the selection.
                                this.OnKeyDown(e);
                                return true;
                            }
                        default:
                            return base.ProcessDataGridViewKey(e);
                    }
                }
                else if (e.Alt)
                {
                    switch (e.KeyCode)
                    {
                        case Keys.Left:
                        case Keys.Up:
                        case Keys.Right:
                            {
                                this.OnKeyDown(e);
                                return true;
                            }
                        default:
                            return base.ProcessDataGridViewKey(e);
                    }
                }
                else
                {
                    // When m_bInvokeKeyDown is set, Down raises KeyDown with m_bNeedOutHandled
                    // true only for the length of that call, so subscribers can tell this path
                    // apart. The cell then still moves through the base class.
                    if (e.KeyCode == Keys.Down && m_bInvokeKeyDown == true)
                    {
                        m_bNeedOutHandled = true;
                        this.OnKeyDown(e);
                        m_bNeedOutHandled = false;
                        return base.ProcessDataGridViewKey(e);
                    }
                    else if (e.KeyCode == Keys.Down && this.CurrentCell != null)
                    {
                        //检测是否是最后一行  如果是则加一行
                        if (CurrentCell.RowIndex == RowCount - 1 && m_bCanRowOper)
                        {
                            // Users cannot add rows themselves. So Down on the last row first
                            // appends one, to the bound DataTable or through AddRowNext, giving
                            // the base move below a row to go to. This needs m_bCanRowOper to
                            // allow row changes.
                            var sourceTable = this.DataSource as DataTable;
                            if (sourceTable != null)
                            {
                                sourceTable.Rows.Add(sourceTable.NewRow());
                            }
                            else if (ColumnCount > 0)
                            {
                                AddRowNext();
                            }
                        }
                        // As for Enter, a valid value raises NotifySwitchFocus with
                        // CausesValidation off; here the args passed are null, so subscribers must
                        // not rely on e.
                        EventHandler handler = (EventHandler)Events[notifySwitchFocus];

                        if (handler != null)
                        {
                            if (EditingControl != null)
                            {
                                if (Valid(_Fields[this.CurrentCell.ColumnIndex], EditingControl.Text))
                                {
                                    CausesValidation = false;
                                    handler(this, null);
                                    CausesValidation = true;
                                }
                            }
                            else
                            {
                                if (Valid(_Fields[this.CurrentCell.ColumnIndex], Convert.ToString(CurrentCell.Value)))
                                {
                                    CausesValidation = false;
                                    handler(this, null);
                                    CausesValidation = true;
                                }
                            }
                        }
                        return base.ProcessDataGridViewKey(e);
                    }
                    else if ((e.KeyCode == Keys.Left || e.KeyCode == Keys.Right || e.KeyCode == Keys.Up) && this.CurrentCell != null)
                    {
                        // Left, Right and Up run the same validate-then-notify step without adding
                        // rows, then move as usual.
                        EventHandler handler = (EventHandler)Events[notifySwitchFocus];

                        if (handler != null)
                        {
                            if (EditingControl != null)
                            {
                                if (Valid(_Fields[this.CurrentCell.ColumnIndex], EditingControl.Text))
                                {
                                    CausesValidation = false;
                                    handler(this, null);
                                    CausesValidation = true;
                                }
                            }
                            else
                            {
                                if (Valid(_Fields[this.CurrentCell.ColumnIndex], Convert.ToString(CurrentCell.Value)))
                                {
                                    CausesValidation = false;
                                    handler(this, null);
                                    CausesValidation = true;
                                }
                            }
                        }
                        return base.ProcessDataGridViewKey(e);
                    }
                    //判断最后一行
                    else if (CurrentCell != null && CurrentCell.RowIndex == RowCount - 1 && e.KeyCode == Keys.Return && m_bCanRowOper)
                    {
                        // Enter on the last row, with row changes allowed. An invalid edited value
                        // leaves everything to the base class. A valid one appends a row and puts
                        // the current cell in the first visible column of the grid's last row.
                        if (!Valid(_Fields[CurrentCell.ColumnIndex], CurrentCell.EditedFormattedValue.ToString()))
                        {
                            return base.ProcessDataGridViewKey(e);
                        }
                        if (ColumnCount > 0)
                            AddRowNext();
                        DataGridViewRow row = Rows[Rows.Count - 1];
                        int index = -1;
                        // index stops at the first visible column; two hidden columns before a
                        // visible one give 2. With no visible column it ends at the last column.
                        foreach (DataGridViewColumn col in Columns)
                        {
                            index++;
                            if (col.Visible)
                            {
                                break;
                            }
                        }
                        CurrentCell = row.Cells[index];
                        return base.ProcessDataGridViewKey(e);
                    }
                    else
                    {
                        return base.ProcessDataGridViewKey(e);
                    }
                }
            }
        }
        /// <summary>
        /// 当数据源为dataview的时候需要判断ColumnCount==0的情况
        /// </summary>
        public new object DataSource
        {
            get
            {
                return base.DataSource;
            }

            set
            {
                // This property hides rather than overrides the base one, so the flag is set only
                // when the assignment goes through a GridViewWithKeyDown reference. Assigning
                // through a DataGridView reference binds without suppressing CellValidating.
                isBeginBind = true;
                base.DataSource = value;
                isBeginBind = false;
            }
        }

        private void GridViewWithKeyDown_EditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
        {
            // Runs each time a cell enters edit mode, which EditOnEnter makes happen as soon as a
            // cell becomes current. Unless the field's CharacterType names the None value of
            // CharCaseing, it must be the name of a CharacterCasing member for Enum.Parse.
            // MaxLength also comes from the field.
            if (e.Control is TextBox)
            {
                if (_Fields[CurrentCell.ColumnIndex].CharacterType != CharCaseing.None.ToString())
                {
                    ((TextBox)e.Control).CharacterCasing = ((CharacterCasing)(Enum.Parse(typeof(CharacterCasing), _Fields[CurrentCell.ColumnIndex].CharacterType)));
                }
                else
                {
                    ((TextBox)e.Control).CharacterCasing = CharacterCasing.Normal;
                }
                ((TextBox)e.Control).MaxLength = _Fields[CurrentCell.ColumnIndex].MaxLength;
                // The text is refilled from the cell value; a null value leaves whatever text the
                // editing control was given.
                if (CurrentCell.Value != null)
                {
                    ((TextBox)e.Control).Text = CurrentCell.Value.ToString();
                }
                // The grid reuses its editing TextBox, so Tag marks one that already has the key
                // handlers; without it, each edit would subscribe them again. The empty
                // ContextMenuStrip takes the place of the TextBox's standard right-click menu.
                if (e.Control.Tag == null)
                {
                    e.Control.Tag = true;
                    ((TextBox)e.Control).KeyPress += new KeyPressEventHandler(GridViewWithKeyDown_KeyPress);
                    ((TextBox)e.Control).KeyUp += new KeyEventHandler(GridViewWithKeyDownTextBox_KeyUp);
                    ((TextBox)e.Control).KeyDown += new KeyEventHandler(GridViewWithKeyDownTextBox_KeyDown);
                    ((TextBox)e.Control).ContextMenuStrip = new ContextMenuStrip();
                }
            }
        }

        private void GridViewWithKeyDown_CellValidating(object sender, DataGridViewCellValidatingEventArgs e)
        {
            // Skipped while CausesValidation is off or while binding. Otherwise a value failing
            // Valid cancels, keeping the cell in edit mode.
            if (this.CausesValidation && !isBeginBind)
            {
                if (!Valid(_Fields[e.ColumnIndex], e.FormattedValue.ToString()))
                {
                    e.Cancel = true;

                }
            }
        }

        /// <summary>
        /// 校验录入值
        /// </summary>
        /// <param name="field"></param>
        /// <param name="value"></param>
        /// <returns></returns>
        private bool Valid(EntryFieldInfo field, string value)
        {
            // Returns whether value passes the field's rules, updating the grid's ErrorProvider as
            // it goes. The regex is checked first, then either the date format for Date fields or
            // a minimum length for others. A null field passes and leaves the error as it was.
            if (field == null)
                return true;
            // Expects a pattern and a comma-separated flag list joined by "<<&>>", such as a
            // pattern followed by "<<&>>N"; only the first flag is read.
            string regexData = field.RegularExpressions;  //正则表达式，判断数据是否符合条件
            if (regexData != string.Empty)
            {
                //正则表达式，判断数据是否符合条件
                string[] regexList;
                //默认符号分隔
                regexList = Regex.Split(regexData, "<<&>>", RegexOptions.IgnoreCase);
                string[] regexFlags = regexList[1].Split(',');
                if (regexList[0] != string.Empty)
                {
                    Regex r = new Regex(regexList[0]);
                    bool regexFailed = false;
                    if (value.Length > 0)
                    {
                        // Flag "Y" treats a match as a failure and "N" treats a non-match as one.
                        // Any other flag, an empty pattern or an empty value skips the regex test.
                        if (regexFlags[0] == "Y")
                        {
                            if (r.IsMatch(value))
                            {
                                regexFailed = true;
                            }
                        }
                        if (regexFlags[0] == "N")
                        {
                            if (!r.IsMatch(value))
                            {
                                regexFailed = true;
                            }
                        }
                    }
                    // A regex failure returns at once with RegexDescription as the error, so the
                    // date and length checks are not reached.
                    if (regexFailed == true)
                    {
                        errorProvider.SetError(this, field.RegexDescription);
                        return !regexFailed;
                    }
                }
            }
            // An empty value passes for any field type by falling through to clear the error.
            if (field.Type == FieldType.Date)
            {
                if (value.Length > 0)
                {
                    bool isInvalidDate = false;
                    bool CanFutureDate = field.CanFutureDate;
                    bool IsFutureTime = false;
                    // Dates are typed as MMDDYY or MMDDYYYY digits; any other length is a format
                    // error.
                    if (value.Length != 6 && value.Length != 8)
                    {
                        isInvalidDate = true;
                    }
                    else
                    {
                        string tempValue = value;
                        DateTime testTime = DateTime.Now;
                        // A six-digit value gets a century. A two-digit year above the last two
                        // digits of the current year becomes 19xx, otherwise 20xx. With those
                        // digits at 25, a year part of 30 becomes 1930 and 07 becomes 2007.
                        if (tempValue.Length == 6)
                        {
                            string year2 = tempValue.Substring(4);
                            if (Convert.ToInt32(year2) > DateTime.Today.Year % 100)
                            {
                                tempValue = tempValue.Substring(0, 4) + "19" + year2;
                            }
                            else
                            {
                                tempValue = tempValue.Substring(0, 4) + "20" + year2;
                            }
                        }

                        try
                        {
                            // The MMDDYYYY text is rearranged to year-month-day for
                            // Convert.ToDateTime; an impossible month or day throws and is caught
                            // as a format error. On success the editing TextBox is rewritten in
                            // the eight-digit form, even if the future-date test then rejects it.
                            testTime = Convert.ToDateTime(tempValue.Substring(4) + "-" + tempValue.Substring(0, 2) + "-" + tempValue.Substring(2, 2));
                            if (EditingControl != null)
                            {
                                EditingControl.Text = tempValue;
                            }
                        }
                        catch
                        {
                            isInvalidDate = true;
                        }
                        if (!isInvalidDate)
                        {
                            // A date after today fails unless the field's CanFutureDate allows it,
                            // and gets its own error text.
                            if (testTime > DateTime.Today)
                            {
                                if (!CanFutureDate)
                                {
                                    isInvalidDate = true;
                                    IsFutureTime = true;
                                }
                                else { isInvalidDate = false; }

                            }
                        }
                    }
                    if (isInvalidDate)
                    {
                        if (IsFutureTime)
                        { errorProvider.SetError(this, "未来日期"); }
                        else
                        { errorProvider.SetError(this, "日期格式错误"); }
                    }
                    else
                    {
                        errorProvider.SetError(this, "");
                    }
                    return !isInvalidDate;
                }
            }
            else if (value != "" && value.Length < field.Length)
            {
                errorProvider.SetError(this, "长度不够");
                return false;
            }
            errorProvider.SetError(this, "");
            return true;
        }

        /// <summary>
        /// Filters each character typed in the editing TextBox. A non-control character that the
        /// field's IsValidChar rejects is replaced with '\0' and counted as invalid in
        /// KeystrokeStatistic. Accepted characters are cased per the field's CharCaseing and
        /// counted as valid, and control characters such as Backspace always pass. This casing
        /// comes from CharCaseing, while EditingControlShowing sets the TextBox casing from
        /// CharacterType.
        /// </summary>
        private void GridViewWithKeyDown_KeyPress(object sender, KeyPressEventArgs e)
        {
            //大小写转换
            string charCaseing = _Fields[CurrentCell.ColumnIndex].CharCaseing.ToString();
            if (!char.IsControl(e.KeyChar) && !_Fields[CurrentCell.ColumnIndex].IsValidChar(e.KeyChar))
            {
                // Casing the zeroed character below leaves it as '\0'.
                e.KeyChar = '\0';
                if (charCaseing == "Upper")
                    e.KeyChar = char.ToUpper(e.KeyChar);
                else if (charCaseing == "Lower")
                    e.KeyChar = char.ToLower(e.KeyChar);
                else if (charCaseing == "None")
                    e.KeyChar = e.KeyChar;
                KeystrokeStatistic.InvalidKeystrokeCount++;
            }
            else
            {
                if (charCaseing == "Upper")
                    e.KeyChar = char.ToUpper(e.KeyChar);
                else if (charCaseing == "Lower")
                    e.KeyChar = char.ToLower(e.KeyChar);
                else if (charCaseing == "None")
                    e.KeyChar = e.KeyChar;
                KeystrokeStatistic.ValidKeystrokeCount++;
            }
        }

        /// <summary>
        /// 解决掩码操作Ctrl+I 插前行时起作用
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void GridViewWithKeyDown_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.Control)
            {
                switch (e.KeyCode)
                {
                    case Keys.I:
                        {
                            if (this.m_bCanRowOper)
                            {
                                AddRow();
                            }
                            break;
                        }

                    case Keys.D:
                        {
                            if (this.m_bCanRowOper)
                            {
                                DelRow();
                            }
                            break;
                        }

                    case Keys.Y:
                        {
                            if (this.m_bCanRowOper)
                            {
                                CopyRow();
                            }
                            break;
                        }
                    case Keys.U:
                        {
                            if (this.m_bCanRowOper)
                            {
                                CopyRowValue();
                            }
                            break;
                        }
                    case Keys.P:
                        {
                            if (this.m_bCanRowOper)
                            {
                                PasteRowValue();
                            }
                            break;
                        }
                    case Keys.B:
                        {
                            if (this.m_bCanRowOper)
                            {
                                DataGridViewCellPaste();
                            }
                            break;
                        }
                }
            }
        }

        /// <summary>
        /// Set when a shortcut letter goes down with Ctrl in the editing TextBox. If Ctrl is
        /// released before the letter, the letter's KeyUp then arrives without Ctrl, and this flag
        /// keeps it from being taken as typing that could advance focus or start a lookup.
        /// </summary>
        private bool IsControlKeyDown = false;
        private void GridViewWithKeyDownTextBox_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.Control)
            {
                switch (e.KeyCode)
                {
                    case Keys.I:
                        {
                            IsControlKeyDown = true;
                            break;
                        }

                    case Keys.D:
                        {
                            IsControlKeyDown = true;
                            break;
                        }

                    case Keys.Y:
                        {
                            IsControlKeyDown = true;
                            break;
                        }
                    case Keys.U:
                        {
                            IsControlKeyDown = true;
                            break;
                        }
                    case Keys.P:
                        {
                            IsControlKeyDown = true;
                            break;
                        }
                    case Keys.B:
                        {
                            IsControlKeyDown = true;
                            break;
                        }
                }
            }
        }
        /// <summary>
        /// 该方法与原来的方法【GridViewWithKeyDown_KeyDown】运行方式不一样：当输入框为掩码输入框时，无法Ctrl + D删除当前行等；
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void GridViewWithKeyDownTextBox_KeyUp(object sender, KeyEventArgs e)
        {
            // Handles key releases in the editing TextBox. The Ctrl branch mirrors the grid's
            // KeyUp shortcuts; Ctrl+Enter is forwarded to KeyDown only when NeedGridEnterEvent is
            // set, and Ctrl+F does nothing.
            if (e.Control)
            {
                switch (e.KeyCode)
                {
                    case Keys.Return:
                        {
                            //add for 任务格子界面enter事件问题
                            if (NeedGridEnterEvent)
                                OnKeyDown(e);
                            break;
                        }
                    case Keys.I:
                        {
                            if (this.m_bCanRowOper)
                            {
                                AddRow();
                            }
                            break;
                        }
                    case Keys.D:
                        {
                            if (this.m_bCanRowOper)
                            {
                                DelRow();
                            }
                            break;
                        }
                    case Keys.Y:
                        {
                            if (this.m_bCanRowOper)
                            {
                                CopyRow();
                            }
                            break;
                        }
                    case Keys.U:
                        {
                            if (this.m_bCanRowOper)
                            {
                                CopyRowValue();
                            }
                            break;
                        }
                    case Keys.P:
                        {
                            if (this.m_bCanRowOper)
                            {
                                PasteRowValue();
                            }
                            break;
                        }
                    case Keys.B:
                        {
                            if (this.m_bCanRowOper)
                            {
                                DataGridViewCellPaste();
                            }
                            break;
                        }
                    case Keys.F:
                        {
                            break;
                        }
                }
            }
            else if (e.KeyCode == Keys.F4)
            {
                // F4 removes every selected row from the grid, and with none selected clears the
                // TextBox instead. This path does not touch the fields' Cells lists.
                if (SelectedRows.Count > 0)
                {
                    foreach (DataGridViewRow row in SelectedRows)
                    {
                        Rows.Remove(row);
                    }
                }
                else
                {
                    TextBox txt = sender as TextBox;
                    txt.Clear();
                }

            }
            else if (e.KeyCode == Keys.F3)
            {
                // F3 raises NotifyPrevControl after the edited text passes Valid, with
                // CausesValidation off during the call; outside edit mode nothing is raised.
                EventHandler handler = (EventHandler)Events[notifyPrevControl];
                if (handler != null)
                {
                    if (EditingControl != null)
                    {
                        if (Valid(_Fields[this.CurrentCell.ColumnIndex], EditingControl.Text))
                        {
                            CausesValidation = false;
                            handler(this, EventArgs.Empty);
                            CausesValidation = true;
                        }
                    }
                }
            }
            else
            {
                // Ordinary keys are ignored while a Ctrl shortcut is still being released.
                if (!IsControlKeyDown)
                {
                    TextBox sndr = sender as TextBox;

                    //判断掩码文本框的最大长度
                    if (sndr.Text.Length == sndr.MaxLength && e.KeyCode != Keys.Left
                        && e.KeyCode != Keys.Tab
                        && e.KeyCode != Keys.ShiftKey
                        && e.KeyCode != Keys.Right
                        && e.KeyCode != Keys.Up
                        && e.KeyCode != Keys.Down)
                    {
                        // When the text has reached MaxLength and the released key is not an
                        // arrow, Tab or Shift, the field counts as full, and a valid value moves
                        // focus on through NotifySwitchFocus. With MaxLength 8, releasing the key
                        // for the eighth digit advances; releasing Enter does not.
                        EventHandler handler = (EventHandler)Events[notifySwitchFocus];
                        if (handler != null)
                        {
                            e.Handled = true;
                            if (Valid(_Fields[this.CurrentCell.ColumnIndex], this.EditingControl.Text)
                                && e.KeyCode != Keys.Return)
                            {
                                handler(this, EventArgs.Empty);
                            }
                        }
                    }
                    else if (e.KeyCode != Keys.None)
                    {
                        // Otherwise a letter or digit key starts NotifyLookup for fields that have
                        // a CatchBaseID. The test casts the key code, not the typed character, to
                        // char.
                        if (char.IsLetterOrDigit((char)e.KeyValue)
                            && _Fields[CurrentCell.ColumnIndex].CatchBaseID != "")
                        {
                            EventHandler handler = (EventHandler)Events[notifyLookup];
                            if (handler != null)
                            {
                                handler(this, EventArgs.Empty);
                            }
                        }
                    }
                }
                // The flag is cleared when Ctrl is released, or when the shortcut letter is released
                // after Ctrl.
                if (IsControlKeyDown && (e.KeyCode == Keys.ControlKey || e.KeyCode == Keys.I || e.KeyCode == Keys.D || e.KeyCode == Keys.Y || e.KeyCode == Keys.U || e.KeyCode == Keys.P || e.KeyCode == Keys.B))
                {
                    IsControlKeyDown = false;
                }
            }
        }

        public void tabPage_SizeChanged(object sender, EventArgs e)
        {
            // Sizes the grid to its Panel sender less 10 pixels in width and in height, whatever
            // the scroll bars show, then focuses the grid. A TabPage sender works too, since
            // TabPage derives from Panel.
            if (((Panel)sender).VerticalScroll.Visible)
            {
                Width = ((Panel)sender).Width - 10;
            }
            else
            {
                Width = ((Panel)sender).Width - 10;
            }
            if (((Panel)sender).HorizontalScroll.Visible)
            {
                Height = ((Panel)sender).Height - 10;
            }
            else
            {
                Height = ((Panel)sender).Height - 10;
            }
            base.Focus();
        }

        public void AddRow()
        {
            // Returns without inserting when the grid has fields and rows, TpCode is "EC" and the
            // first field's TabId matches the pattern; AddRowNext applies the same guard.
            if (Fields.Count > 0 && Rows.Count > 0 && TpCode == "EC" && Regex.IsMatch(Fields[0].TabId, "^(1508|1523)\\w+"))
                return;
            if (this.CurrentCell != null)
            {
                var sourceTable = this.DataSource as DataTable;
                if (sourceTable != null)
                {
                    // EndEdit commits any pending edit first, and if it fails nothing is inserted.
                    // The new DataTable row goes in above the current one, then AcceptChanges
                    // marks every row of the table unchanged.
                    if (EndEdit())
                    {
                        sourceTable.Rows.InsertAt(sourceTable.NewRow(), CurrentCell.RowIndex);
                        sourceTable.AcceptChanges();
                    }
                }
                else if (ColumnCount > 0)
                {
                    // For an unbound grid the row is inserted above the current one, and the
                    // current cell moves down with its row, so the index read next is one past the
                    // new row. Each field's Cells list therefore gets its new empty cell at index
                    // - 1. With the current cell on row 2, the new row is 2, index becomes 3 and
                    // the cell goes in at 2.
                    Rows.Insert(this.CurrentCell.RowIndex, 1);
                    int index = this.CurrentCell.RowIndex;

                    // Tag must hold the List<EntryFieldInfo> whose Cells lists mirror the unbound
                    // rows; fields whose Cells are null or too short are skipped.
                    var lstField = this.Tag as List<EntryFieldInfo>;
                    foreach (var leftField in lstField)
                    {
                        if (leftField.Cells != null && leftField.Cells.Count >= index)
                        {
                            Cell cell = new Cell();
                            cell.CellId = Guid.NewGuid();
                            cell.Value = string.Empty;
                            cell.SuspiciousFlag = string.Empty;
                            Position pos = new Position();
                            pos.Left = 0;
                            pos.Top = 0;
                            pos.Width = 0;
                            pos.Height = 0;
                            pos.FileIndex = 0;
                            pos.PageIndex = -1;
                            cell.Position = pos;
                            leftField.Cells.Insert(index - 1, cell);
                            // Order is renumbered 1 to n over the whole list after the insert.
                            int orderno = 0;
                            foreach (Cell rowcell in leftField.Cells)
                            {
                                orderno++;
                                rowcell.Order = orderno;
                            }
                        }
                    }
                }
            }
            else if (RowCount == 0)
            {
                // With no current cell, a row is inserted only when the grid is empty, as its
                // first row.
                var sourceTable = this.DataSource as DataTable;
                if (sourceTable != null)
                {
                    sourceTable.Rows.InsertAt(sourceTable.NewRow(), 0);
                    sourceTable.AcceptChanges();
                }
                else if (ColumnCount > 0)
                {
                    Rows.Insert(0, 1);
                }
            }
        }

        public void DelRow()
        {
            // Deletes the current row, but on row 0 only when more than one row exists, so DelRow
            // never removes the last remaining row. Bound grids remove the DataTable row and
            // accept changes. Unbound grids remove the same position from each field's Cells list
            // that is long enough, then the grid row.
            int index = this.CurrentCell != null ? CurrentCell.RowIndex : -1;
            if (this.CurrentCell != null)
            {
                if (index == 0)
                {
                    if (this.RowCount > 1)
                    {
                        var sourceTable = this.DataSource as DataTable;
                        if (sourceTable != null)
                        {
                            sourceTable.Rows.RemoveAt(CurrentCell.RowIndex);
                            sourceTable.AcceptChanges();
                        }
                        else if (ColumnCount > 0)
                        {
                            var lstField = this.Tag as List<EntryFieldInfo>;
                            foreach (var fieldInfo in lstField)
                            {
                                if (fieldInfo.Cells != null)
                                {
                                    // The Cells entries are removed before the grid row so that
                                    // CurrentCell.RowIndex still points at the row being deleted.
                                    if ((CurrentCell.RowIndex + 1) <= fieldInfo.Cells.Count)
                                    {
                                        fieldInfo.Cells.Remove(fieldInfo.Cells[CurrentCell.RowIndex]);
                                    }
                                }
                            }
                            Rows.RemoveAt(CurrentCell.RowIndex);
                        }
                    }
                }
                else if (index > 0)
                {
                    var sourceTable = this.DataSource as DataTable;
                    if (sourceTable != null)
                    {
                        sourceTable.Rows.RemoveAt(CurrentCell.RowIndex);
                        sourceTable.AcceptChanges();
                    }
                    else if (ColumnCount > 0)
                    {
                        var lstField = this.Tag as List<EntryFieldInfo>;
                        foreach (var fieldInfo in lstField)
                        {
                            if (fieldInfo.Cells != null)
                            {
                                if ((CurrentCell.RowIndex + 1) <= fieldInfo.Cells.Count)
                                {
                                    fieldInfo.Cells.Remove(fieldInfo.Cells[CurrentCell.RowIndex]);
                                }
                            }
                        }
                        Rows.RemoveAt(CurrentCell.RowIndex);
                    }
                }
            }
        }

        /// <summary>
        /// 新增最后一行
        /// </summary>
        public void AddRowNext()
        {
            // Appends one row at the end. With a bound DataTable the row goes to the table with no
            // AcceptChanges call. Otherwise a grid row is added, and every field in Tag gets a
            // matching empty cell.
            if (Fields.Count > 0 && Rows.Count > 0 && TpCode == "EC" && Regex.IsMatch(Fields[0].TabId, "^(1508|1523)\\w+"))
                return;
            if (ColumnCount <= 0)
            {
                return;
            }
            // 绑定数据源时新行加在数据表中
            var sourceTable = this.DataSource as DataTable;
            if (sourceTable != null)
            {
                sourceTable.Rows.Add(sourceTable.NewRow());
                return;
            }
            Rows.Add();
            //添加Cell
            var lstField = this.Tag as List<EntryFieldInfo>;
            // The new cells take the page of the first field's first cell, so that field needs at
            // least one cell. Order is the count before adding: with 3 existing cells, the new
            // cell gets 3.
            int lastPage = lstField[0].Cells[0].Position.PageIndex;
            foreach (var leftField in lstField)
            {
                Cell cell = new Cell();
                cell.CellId = Guid.NewGuid();
                cell.Value = string.Empty;
                cell.SuspiciousFlag = string.Empty;
                cell.Order = leftField.Cells.Count;
                Position pos = new Position();
                pos.PageIndex = lastPage;
                cell.Position = pos;
                leftField.Cells.Add(cell);
            }
        }

        /// <summary>
        /// 行记录复制
        /// </summary>
        private void CopyRow()
        {
            // Duplicates the current row directly below it, only when row copy mode is on and the
            // pending edit commits.
            if (!rowCopyModelEnable)
                return;

            if (this.CurrentCell != null)
            {
                var sourceTable = this.DataSource as DataTable;
                if (sourceTable != null)
                {
                    if (EndEdit())
                    {
                        // For a DataTable, the new row at index + 1 receives the current row's
                        // ItemArray before AcceptChanges.
                        sourceTable.Rows.InsertAt(sourceTable.NewRow(), CurrentCell.RowIndex + 1);
                        sourceTable.Rows[CurrentCell.RowIndex + 1].ItemArray = sourceTable.Rows[CurrentCell.RowIndex].ItemArray;
                        sourceTable.AcceptChanges();
                    }
                }
                else if (ColumnCount > 0)
                {
                    if (EndEdit())
                    {
                        // 获取当前行
                        int nowRow = this.CurrentRow.Index;
                        // For an unbound grid, the cell values and the row Tag are copied, so both
                        // rows hold the same Tag object. Each field whose Cells list reaches the
                        // current row gets a cell right after it with the copied value, a new id
                        // and PageIndex -1. Order is then renumbered from 1.
                        Rows.Insert(nowRow + 1, 1);
                        for (int i = 0; i < Rows[nowRow].Cells.Count; i++)
                        {
                            Rows[nowRow + 1].Cells[i].Value = Rows[nowRow].Cells[i].Value;
                        }
                        Rows[nowRow + 1].Tag = Rows[nowRow].Tag;
                        // 字段的Cells同步增加复制的一格，Order从1重新编号
                        var lstField = this.Tag as List<EntryFieldInfo>;
                        foreach (var leftField in lstField)
                        {
                            if (leftField.Cells != null && leftField.Cells.Count > nowRow)
                            {
                                Position pos = new Position();
                                pos.PageIndex = -1;
                                leftField.Cells.Insert(nowRow + 1, new Cell { CellId = Guid.NewGuid(), Value = leftField.Cells[nowRow].Value, SuspiciousFlag = string.Empty, Position = pos });
                                for (int order = 0; order < leftField.Cells.Count; order++)
                                {
                                    leftField.Cells[order].Order = order + 1;
                                }
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// 行列复制选中行的值
        /// </summary>
        object[] copyRow = null;
        /// <summary>
        /// Keeps the current row's cell values in copyRow for PasteRowValue, on unbound grids only;
        /// with a DataTable it just commits the edit and copies nothing. copyRow belongs to this
        /// grid and is kept until the next copy.
        /// </summary>
        private void CopyRowValue()
        {
            if (!rowCopyModelEnable)
                return;

            if (this.CurrentCell != null)
            {
                var sourceTable = this.DataSource as DataTable;
                if (sourceTable != null)
                {
                    if (EndEdit())
                    {
                    }
                }
                else if (ColumnCount > 0)
                {
                    if (EndEdit())
                    {
                        // 获取当前行
                        int nowRow = this.CurrentRow.Index;
                        copyRow = Rows[nowRow].Cells.Cast<DataGridViewCell>().Select(c => c.Value).ToArray();
                    }
                }
            }
        }

        /// <summary>
        /// 行列粘贴选中行的值
        /// </summary>
        private void PasteRowValue()
        {
            // Writes copyRow back into the current row column by column, so it expects the same
            // number of columns as when it was copied. Nothing happens before a first copy or on a
            // bound grid, and the fields' Cells lists are not updated.
            if (!rowCopyModelEnable)
                return;

            if (this.CurrentCell != null)
            {
                var sourceTable = this.DataSource as DataTable;
                if (sourceTable != null)
                {
                    if (EndEdit())
                    {
                    }
                }
                else if (ColumnCount > 0)
                {
                    if (EndEdit())
                    {
                        if (copyRow != null)
                        {
                            // 获取当前行
                            int nowRow = this.CurrentRow.Index;
                            for (int i = 0; i < Rows[nowRow].Cells.Count; i++)
                            {
                                Rows[nowRow].Cells[i].Value = copyRow[i];
                            }
                        }
                    }
                }
            }
        }

        private void GridViewWithKeyDown_Enter(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// 添加数据
        /// </summary>
        public void DataGridViewCellPaste()
        {
            // Pastes tab-separated clipboard text starting at the current cell, one line per row
            // and one value per column. Only CRLF separates lines, and one trailing CRLF is
            // dropped so a copied block does not add an empty last line.
            string s = Clipboard.GetText();
            if (String.IsNullOrEmpty(s)) return;
            // 表格软件复制的文本以换行结尾，去掉最后的空行
            if (s.EndsWith("\r\n")) s = s.Substring(0, s.Length - 2);
            String[] lines = s.Split(new String[] { "\r\n" }, StringSplitOptions.None);
            if (CurrentCell != null)
            {
                int iRow = CurrentCell.RowIndex;
                int iCol = CurrentCell.ColumnIndex;
                // With the current cell at row 4, column 1, the text "a\tb\r\nc" puts a and b in
                // row 4, columns 1 and 2, and c in row 5, column 1. Values past the last column
                // are dropped. Lines past the last row call AddRowNext, and a line is skipped when
                // that adds no row. Pasted cells are selected without clearing earlier selection.
                for (int iLine = iRow; iLine < (iRow + lines.Length); iLine++)
                {
                    string sLine = lines[iLine - iRow];
                    String[] vals = sLine.Split(new Char[] { '\t' });
                    if (iLine < RowCount)
                    {
                        for (int x = iCol; x < (iCol + vals.Length); x++)
                        {
                            if (x < ColumnCount)
                            {
                                Rows[iLine].Cells[x].Value = vals[x - iCol];
                                Rows[iLine].Cells[x].Selected = true;
                            }
                        }
                    }
                    else
                    {
                        AddRowNext();
                        if (iLine < RowCount)
                        {
                            for (int x = iCol; x < (iCol + vals.Length); x++)
                            {
                                if (x < ColumnCount)
                                {
                                    Rows[iLine].Cells[x].Value = vals[x - iCol];
                                    Rows[iLine].Cells[x].Selected = true;
                                }
                            }
                        }
                    }

                }
            }
        }

        /// <summary>
        /// Holds no components in the code here; Dispose releases it only when it is set.
        /// </summary>
        private IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            ((ISupportInitialize)(this)).BeginInit();
            this.SuspendLayout();
            // 
            // GridViewWithKeyDown
            // 
            this.AllowUserToAddRows = false;
            this.AutoGenerateColumns = false;
            this.AllowUserToResizeColumns = true;
            this.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.EditMode = DataGridViewEditMode.EditOnEnter;
            this.Font = new System.Drawing.Font("Microsoft YaHei", 14.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            MultiSelect = false;
            RowHeadersWidth = 52;
            RowTemplate.Height = 24;
            this.Enter += new EventHandler(this.GridViewWithKeyDown_Enter);
            this.RowPostPaint += new DataGridViewRowPostPaintEventHandler(GridViewWithKeyDown_RowPostPaint);
            this.CellValidating += new DataGridViewCellValidatingEventHandler(GridViewWithKeyDown_CellValidating);
            this.EditingControlShowing += new DataGridViewEditingControlShowingEventHandler(GridViewWithKeyDown_EditingControlShowing);
            this.KeyUp += new KeyEventHandler(GridViewWithKeyDown_KeyUp);
            ((ISupportInitialize)(this)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
