/*
 * Drives a keyboard data-entry control that takes an operator through the fields of an EntryTask
 * one at a time. InitEntryUC copies the task's fields into ListField and shows the first one.
 * KeyPress filters keystrokes, KeyUp and TextChanged reformat amounts and dates, and the read-only
 * display box mirrors the result. Return in KeyDown checks the text against the field's regex and,
 * for tip-enabled number fields, against the dtTips table, then writes an accepted copy back into
 * the task at the same FieldIndex and loads the next field. The validatePass flag is shared: KeyUp
 * sets it, KeyDown requires it, and ValidateResultValue or the bank check clear it.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using MINOLIA.BANK.Core.Model;
using System.Drawing;
using RenmeTix.WorkBench.BLL;
using System.Text.RegularExpressions;
using System.Globalization;
using System.Configuration;
using System.Data;
using System.Reflection;
using log4net;

namespace RenmeTix.WorkBench.Controls
{
    public partial class TestEntryUC : UserControl
    {
        /// <summary>
        /// The task being keyed. InitEntryUC sets it, and FillFieldValue writes accepted values
        /// into its EntryField at FieldIndex.
        /// </summary>
        private EntryTask currentTask;

        private bool hasUnsavedInput;

        /// <summary>
        /// Lookup table for the bank-name check in KeyDown. It is consulted only when non-null, and
        /// after a Return whose value is accepted it is emptied and dropped, so it serves at most
        /// one field.
        /// </summary>
        private DataTable dtTips;

        private Field currentField;

        public Field CurrentField
        {
            get
            {
                return currentField;
            }
            // Setting a field also rebuilds CurrEntryFieldInfo, so assignments go through this
            // property rather than the backing field.
            private set
            {
                currentField = value;
                // A null field leaves CurrEntryFieldInfo as it was, so the constructors' null
                // assignment keeps it null until a task is loaded.
                if (value != null)
                {
                    // KeyPress takes its character rules from this object. CanFutureDate and
                    // CanNull are fixed the same way for every field, while the include, exclude,
                    // regex and type values come from the field.
                    CurrEntryFieldInfo = new EntryFieldInfo()
                    {
                        CanFutureDate = false,
                        CanNull = true,
                        Inclueinfo = value.IncludeInfo,
                        RegularExpressions = value.Regex,
                        Type = value.FieldType,
                        Exceptinfo = value.ExcludeInfo
                    };
                }
            }
        }

        private EntryFieldInfo CurrEntryFieldInfo
        {
            get;
            set;
        }

        /// <summary>
        /// Per-task working copies built by CloneField. Edits such as the typed DefaultValue land
        /// here first, and each index in this list matches the same index in
        /// currentTask.EntryField.
        /// </summary>
        public List<Field> ListField
        {
            get;
            private set;
        }

        /// <summary>
        /// Result of the latest check; KeyDown accepts Return only while it is true.
        /// </summary>
        public bool ValidatePass
        {
            get
            {
                return validatePass;
            }
        }

        private readonly ILog log = LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);

        /// <summary>
        /// 大写的日期
        /// </summary>
        string dateUpper = string.Empty;

        /// <summary>
        /// Starts true so that Return is not blocked before any key-up has run.
        /// </summary>
        private bool validatePass = true;

        /// <summary>
        /// Leaves the control with no task: ListField stays null and FieldIndex stays 0 until
        /// InitEntryUC is called.
        /// </summary>
        public TestEntryUC()
        {
            ListField = null;
            CurrEntryFieldInfo = null;
            CurrentField = null;
            this.FieldIndex = 0;
            InitializeComponent();
        }

        /// <summary>
        /// InitializeComponent must run before InitEntryUC, because loading a task writes to the
        /// controls it creates.
        /// </summary>
        public TestEntryUC(EntryTask entryTask)
        {
            ListField = null;
            CurrEntryFieldInfo = null;
            CurrentField = null;
            this.FieldIndex = 0;
            InitializeComponent();
            InitEntryUC(entryTask);
        }

        public void InitEntryUC(EntryTask entryTask)
        {
            // Resets FieldIndex and validatePass, rebuilds ListField and shows the first field.
            // currentTask is replaced even when CaseForm is null, in which case the method only
            // logs. A null task does nothing. Any exception, for example from a field with no
            // cells or a task with no fields, is logged and not rethrown.
            try
            {
                if (entryTask != null)
                {
                    this.currentTask = entryTask;
                    this.FieldIndex = 0;
                    if (currentTask.CaseForm != null)
                    {
                        validatePass = true;

                        // Each task gets its own working copy; the one built for an earlier task
                        // is dropped here.
                        ListField = null;
                        if (ListField == null || ListField.Count == 0)
                        {
                            CloneField(entryTask);
                        }

                        // ListField is non-null here whenever CloneField has returned. A task with
                        // no fields makes index 0 throw into the catch below.
                        if (ListField != null)
                            CurrentField = ListField[FieldIndex];

                        InitialUI(CurrentField);
                    }
                    else
                    {
                        log.Error("任务为空或者单证为空了");
                    }
                }
            }
            catch (Exception ex)
            {
                log.Error("生成录入控件出错，" + ex.Message);
            }
        }

        /// <summary>
        /// 初始化页面
        /// </summary>
        /// <param name="intialField"></param>
        public void InitialUI(Field intialField)
        {
            // Clears the entry and display boxes, labels and warning, then prefills the entry box.
            // A non-blank DefaultValue wins. Otherwise the first cell's OCR value is used only
            // when DisplayOCR is Y in any case, the field is IsOCR and that value is non-blank. A
            // null field leaves the screen untouched.
            string displayOCR=string.Empty;
            try
            {
                // A missing DisplayOCR key gives null rather than an exception, so it falls back
                // to "N".
                displayOCR = ConfigurationManager.AppSettings["DisplayOCR"] ?? "N";
            }
            catch (Exception ex)
            {
                displayOCR = "N";
                log.Error("read display ocr error,", ex);
            }

            if (intialField != null)
            {
                // dateUpper is reset below so the previous field's uppercase date does not show in
                // this field's read-back.
                txtEntryValue.Text = string.Empty;
                txtDisplay.Text = string.Empty;
                dateUpper = string.Empty;
                this.lblFieldName.Text = Resources.Resources.GetCurrentCultureString(intialField.Caption) + ":" + Resources.Resources.GetCurrentCultureString(intialField.Description);
                // Sized to the display box width and 35 pixels high so the caption and description
                // use the full row.
                this.lblFieldName.Size = new Size(this.txtDisplay.Width, 35);
                lblField2.Text = Resources.Resources.GetCurrentCultureString(intialField.Caption) + ":";

                //设置字段默认值
                if (!string.IsNullOrEmpty(intialField.DefaultValue.Trim()))
                {
                    txtEntryValue.Text = intialField.DefaultValue.Trim();
                    txtDisplay.Text = txtEntryValue.Text;
                }

                //设置字段OCR值
                else
                {
                    // ToUpper lets "y" enable OCR prefill too; any other value, including the "N"
                    // fallback, skips it.
                    if (displayOCR.ToUpper().Equals("Y"))
                    {
                        if (intialField.Cells != null && intialField.Cells[0] != null && !string.IsNullOrEmpty(intialField.Cells[0].Value.Trim()) && intialField.IsOCR)
                        {
                            txtEntryValue.Text = intialField.Cells[0].Value.Trim();
                            txtDisplay.Text = txtEntryValue.Text;
                        }
                    }

                }

                this.lblTips.Text = string.Empty;
                this.pictureBoxWarn.Visible = false;
                this.Focus();
                this.txtEntryValue.Select();
                this.txtEntryValue.ReadOnly = false;
                this.txtEntryValue.MaxLength = intialField.MaxLength;
                // The checkbox panel is hidden and emptied for every field and rebuilt only for
                // CheckBox-type fields, so options never carry over between fields.
                this.panelCheckBox.Visible = false;
                this.panelCheckBox.Controls.Clear();

                if (intialField.FieldType.Equals(FieldType.CheckBox))
                {
                    InitialCheckBox(intialField);
                }
            }
        }

        /// <summary>
        /// 初始化CheckBox
        /// </summary>
        private void InitialCheckBox(Field intialField)
        {
            // Builds one numbered checkbox per option, stacked 50 pixels apart from y = 10. The
            // third option, for example, is named after its text, captioned "3. " plus the text
            // and placed at y = 110. A null or empty list leaves the panel hidden.
            List<string> items = intialField.LstFieldTypeValue;
            if (items != null && items.Count > 0)
            {
                this.panelCheckBox.Visible = true;
                int i = 0;
                int j = 1;
                foreach (string item in items)
                {
                    CheckBox cb = new CheckBox();
                    cb.Name = item;
                    cb.Text = j.ToString() + ". " + item;
                    cb.Location = new System.Drawing.Point(10, 10 + i);
                    this.panelCheckBox.Controls.Add(cb);
                    i += 50;
                    j++;
                }
            }
        }

        /// <summary>
        /// Inside this class the bare name KeyEventHandler refers to this nested delegate; the
        /// designer code spells out System.Windows.Forms.KeyEventHandler, so it still binds to the
        /// WinForms type.
        /// </summary>
        public delegate void KeyEventHandler(object sender, KeyEventArgs e);

        //原页面回车响应事件
        public event KeyEventHandler TextBoxKeyDownEvent;

        /// <summary>
        /// 在输入框进行回车,转为编辑表格数据
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void txtEntryValue_KeyDown(object sender, KeyEventArgs e)
        {
            // Submits the current field on Return. Nothing happens once FieldIndex has passed the
            // last field or while validatePass is false. KeyUp resets that flag on the next
            // non-Return key; for Date fields it holds the KeyUp date check, so a date can be
            // submitted only after a valid eight-digit entry. TextBoxKeyDownEvent subscribers are
            // notified before any validation, so they also see Return presses that are then
            // rejected.
            if (e.KeyCode == System.Windows.Forms.Keys.Return && FieldIndex < ListField.Count && validatePass)
            {
                if (TextBoxKeyDownEvent != null)
                {
                    TextBoxKeyDownEvent(sender, e);
                }

                try
                {
                    // Whitespace-only text counts as empty. This path returns before dtTips is
                    // cleared and leaves validatePass unchanged.
                    if (txtEntryValue.Text.Trim().Length == 0)
                    {
                        DisplayError(Resources.Resources.GetMessage("Msg_Exception_FieldSubmitEmpty_Error"));
                        return;
                    }

                    // The trimmed text is stored in the working copy's DefaultValue, not in its
                    // cell, and FillFieldValue later carries it into the task.
                    if (CurrentField != null)
                    {
                        //设置录入值
                        CurrentField.DefaultValue = txtEntryValue.Text.Trim();

                        //验证录入值
                        ValidateResultValue();
                        // ValidateResultValue has already shown the message, and returning keeps
                        // FieldIndex on this field.
                        if (!validatePass)
                        {
                            return;
                        }

                        //银行验证
                        if (CurrentField.FieldType.Equals(FieldType.Number) && CurrentField.IsTips && dtTips != null)
                        {
                            // Runs only for Number fields marked IsTips while a table is present.
                            // The text is matched exactly against BankDetailName in a DataTable
                            // filter, and single quotes are doubled so a value containing one
                            // stays inside the string literal. No matching row fails the field.
                            DataRow[] rows = dtTips.Select("BankDetailName='" + this.txtEntryValue.Text.Trim().Replace("'", "''") + "'");
                            if (rows.Length < 1)
                            {
                                validatePass = false;
                                DisplayError(Resources.Resources.GetMessage("Msg_Exception_BankCode_Error"));
                                return;
                            }
                        }

                        // hasUnsavedInput is set on every key-up and cleared here once a value is accepted.
                        hasUnsavedInput = false;

                        //当生成的字段与原始字段相同时才进行赋值
                        if (CurrentField.Name == currentTask.EntryField[FieldIndex].Name)
                        {
                            //为字段录入值赋值
                            FillFieldValue();
                        }

                        //跳到下个字段
                        FieldIndex++;
                        // The write-back above happens only when the copy and the task field at
                        // this index share a Name; either way the index advances. After the last
                        // field, FieldIndex equals ListField.Count, CurrentField stays on the last
                        // field and later Returns fail the guard at the top.
                        if (FieldIndex < ListField.Count)
                        {
                            log.Error("处理下个字段任务");
                            // The next field is taken from the ListField copy, so a typed value
                            // reaches the task only through FillFieldValue once it passes.
                            CurrentField = ListField[FieldIndex];
                            InitialUI(CurrentField);
                        }
                    }

                    // A table with zero rows is kept; otherwise it is emptied and released so a
                    // later field cannot reuse it.
                    if (dtTips != null && dtTips.Rows.Count > 0)
                    {
                        dtTips.Clear();
                        dtTips = null;
                    }
                }
                catch (Exception ex)
                {
                    // Exceptions are only logged, and FieldIndex and the screen stay wherever the
                    // failure left them.
                    log.Error("回车提交任务出错了" + ex.Message);
                }
            }
        }

        private void ValidateResultValue()
        {
            // Sets validatePass from the field's Regex. Its form is a pattern, optionally followed
            // by <<&>> and a comma list whose first item Y inverts the test. With ^\d+$<<&>>Y, if
            // RegexValidate.IsMatch matches 123, the inversion fails the field and
            // RegexDescription is shown. Empty text or a blank Regex passes, but the blank-Regex
            // case does not call HideError, so an earlier message stays.
            if (!string.IsNullOrEmpty(txtEntryValue.Text.Trim()))
            {
                if (!string.IsNullOrEmpty(CurrentField.Regex.Trim()))
                {
                    try
                    {
                        // None of the characters in <<&>> are special in a regex, so Regex.Split
                        // splits on that literal text.
                        string[] regexArray = Regex.Split(CurrentField.Regex.Trim(), "<<&>>");
                        bool isExcluding = false;
                        string regex = regexArray[0];
                        if (regexArray.Length > 1)
                        {
                            // Only the first comma-separated flag is read; a missing or empty flag
                            // part means a normal match.
                            isExcluding = regexArray[1].Split(',')[0] == "Y";
                        }

                        //正则判断
                        validatePass = RenmeTix.WorkBench.Utility.RegexValidate.IsMatch(txtEntryValue.Text.Trim(), regex);
                        if (isExcluding)
                        {
                            validatePass = !validatePass;
                        }

                        if (!validatePass)
                        {
                            DisplayError(CurrentField.RegexDescription);
                            validatePass = false;
                        }
                        else
                        {
                            validatePass = true;
                            HideError();
                        }
                    }
                    catch (Exception ex)
                    {
                        log.Error("正则验证错误，" + ex.Message);
                        validatePass = false;
                        MessageBox.Show(Resources.Resources.GetMessage("Msg_Exception_ValidateResultValue_Error"));
                    }
                }
                else
                {
                    validatePass = true;
                }
            }
            else
            {
                validatePass = true;
                HideError();
            }
        }

        /// <summary>
        /// 文本内容发生变化的时候触发
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void txtEntryValue_TextChanged(object sender, EventArgs e)
        {
            // Keeps txtDisplay in step with every text change, including changes made in code.
            // Amount fields show the ConvertMoneyService result instead of the raw text, while
            // other types and empty text are mirrored directly.
            if (!string.IsNullOrEmpty(txtEntryValue.Text))
            {
                try
                {
                    //处理类型转换 
                    switch (CurrentField.FieldType)
                    {
                        case FieldType.Amount:
                        case FieldType.AmountUpper:
                            ConvertAmountTextChanged();
                            break;
                        default:
                            txtDisplay.Text = txtEntryValue.Text;
                            break;
                    }
                }
                catch (Exception ex)
                {
                    log.Error("金额转换错误，" + ex.Message);
                }
            }
            else
            {
                txtDisplay.Text = txtEntryValue.Text;
            }
        }

        /// <summary>
        /// 手工输入验证
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void txtEntryValue_KeyUp(object sender, KeyEventArgs e)
        {
            // Runs on every key release, including navigation keys and the Return that KeyDown has
            // just handled. By then KeyDown may have loaded the next field, so this works on that
            // field's prefilled text. Any non-Return key clears an earlier failure so Return can
            // be tried again.
            hasUnsavedInput = true;
            if (e.KeyCode != System.Windows.Forms.Keys.Return)
            {
                validatePass = true;
            }

            if (!string.IsNullOrEmpty(txtEntryValue.Text))
            {
                // Date fields overwrite validatePass with the date check. Amount fields are
                // reformatted, which fires TextChanged and refreshes the display.
                switch (CurrentField.FieldType)
                {
                    case FieldType.Date:
                        validatePass = ConvertDateKeyup();
                        break;
                    case FieldType.Amount:
                    case FieldType.AmountUpper:
                        ConvertAmountKeyUp();
                        break;
                    default:
                        txtDisplay.Text = txtEntryValue.Text;
                        break;
                }
            }
        }

        /// <summary>
        /// 字符过滤
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void txtEntryValue_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Every key passes when no field is loaded. Upper-casing happens first, so a lowercase
            // letter is checked in its uppercase form. Control characters such as Backspace and
            // Return always pass; any other character that CurrEntryFieldInfo rejects is replaced
            // with '\0' instead of being typed.
            if (CurrentField == null) return;

            //如果需要转大小写，在这里预先处理一遍
            if (CurrentField.CharCaseing == CharCaseing.Upper) e.KeyChar = char.ToUpper(e.KeyChar);

            //最后验证合法性
            if (!char.IsControl(e.KeyChar) && !CurrEntryFieldInfo.IsValidChar(e.KeyChar))
            {
                e.KeyChar = '\0';
            }
        }

        /// <summary>
        /// 处理金额类型
        /// </summary>
        private void ConvertAmountTextChanged()
        {
            // Passes the text with comma and dot separators removed to ConvertMoneyService and
            // shows its result in txtDisplay. An empty result clears the entry box, which
            // re-enters TextChanged with empty text before the display is set.
            ConvertMoneyService cmService = new ConvertMoneyService();
            cmService.InputString = txtEntryValue.Text.Replace(",", "").Replace(".", "");
            string result = cmService.ConvertToChineseNum();
            if (string.IsNullOrEmpty(result))
            {
                txtEntryValue.Text = "";
            }
            txtDisplay.Text = Resources.Resources.GetCurrentCultureString(result);
        }

        /// <summary>
        /// 处理金额类型
        /// </summary>
        private void ConvertAmountKeyUp()
        {
            // Treats the typed digits as hundredths: separators are stripped and a dot is placed
            // before the last two digits. Typing 1 to 5 gives 12345, which becomes 123.45. Typing
            // 6 then gives 123.456, then 123456, then 1234.56, shown as 1,234.56. A single 5
            // becomes 0.05, a zero amount clears the box, and text made only of separators or
            // spaces returns before parsing.
            string amountText = txtEntryValue.Text.Replace(",", "").Replace(".", "").Trim();
            if (amountText.Length < 1)
            {
                txtEntryValue.Text = Resources.Resources.GetCurrentCultureString(amountText);
                txtEntryValue.SelectionStart = txtEntryValue.Text.Length;
                return;
            }
            else if (amountText.Length == 1)
            {
                amountText = "0.0" + amountText;
            }
            else
            {
                amountText = amountText.Insert(amountText.Length - 2, ".");
            }
            decimal amount = decimal.Parse(amountText, NumberStyles.Currency);
            if (amount == 0)
            {
                txtEntryValue.Text = string.Empty;
            }
            else
            {
                // For cultures such as zh-CN, C2 puts a one-character currency symbol in front,
                // and Remove(0, 1) drops that first character.
                txtEntryValue.Text = string.Format("{0:C2}", amount).Remove(0, 1);
            }
            // Setting Text moves the caret to the start, so it is put back at the end for the next
            // digit.
            txtEntryValue.SelectionStart = txtEntryValue.Text.Length;
        }

        /// <summary>
        /// 处理日期类型
        /// </summary>
        private bool ConvertDateKeyup()
        {
            // Checks a yyyyMMdd entry as it is typed and builds the uppercase read-back in
            // dateUpper. Four digits preview the year with 年, and six digits add the month with 月;
            // both still show an error and return false. Eight digits pass only if
            // RegexValidate.ValidateDate accepts them, and then ParseExact with the invariant
            // culture builds the full date and clears the warning. Every other length fails.
            bool result = true;
            ConvertDateService cDateService = new ConvertDateService();
            if (txtEntryValue.Text.Length == 4)
            {
                dateUpper = cDateService.YearToUpper(Convert.ToInt32(txtEntryValue.Text)) + "年";

                DisplayError(Resources.Resources.GetMessage("Msg_Exception_Date_Error"));
                result = false;
            }
            else if (txtEntryValue.Text.Length == 6)
            {
                string dateStr = txtEntryValue.Text;
                dateUpper = cDateService.YearToUpper(Convert.ToInt32(dateStr.Substring(0, 4))) + "年" + cDateService.MonthToUpper(Convert.ToInt32(dateStr.Substring(4, 2))) + "月";
                DisplayError(Resources.Resources.GetMessage("Msg_Exception_Date_Error"));
                result = false;
            }
            else if (txtEntryValue.Text.Length == 8)
            {
                bool dateFlag = RenmeTix.WorkBench.Utility.RegexValidate.ValidateDate(txtEntryValue.Text.Trim());
                if (dateFlag)
                {
                    DateTime date = DateTime.ParseExact(txtEntryValue.Text, "yyyyMMdd", CultureInfo.InvariantCulture);
                    dateUpper = cDateService.DateToUpper(date);
                    pictureBoxWarn.Visible = false;
                    lblTips.Text = "";
                }
                else
                {
                    DisplayError(Resources.Resources.GetMessage("Msg_Exception_Date_Error"));
                    result = false;
                }
            }
            else
            {
                DisplayError(Resources.Resources.GetMessage("Msg_Exception_Date_Error"));
                result = false;
            }
            // dateUpper keeps its last value within a field, so on any length other than 4, 6 or 8,
            // and after an invalid eight-digit entry, the read-back still shows the field's last uppercase date.
            txtDisplay.Text = Resources.Resources.GetCurrentCultureString(dateUpper);
            return result;
        }

        /// <summary>
        /// 克隆出一份单证字段
        /// </summary>
        private void CloneField(EntryTask entryTask)
        {
            // Builds ListField from new Field objects, so edits do not touch the task until
            // FillFieldValue. Only the first cell is copied into a new Cell, so each field needs
            // at least one cell. SectionName comes from the form's Name, and LstFieldTypeValue is
            // a List<string> assigned by reference, so copy and source share one list.
            ListField = new List<Field>();
            string sectionName = entryTask.CaseForm.Name;
            foreach (Field f in entryTask.EntryField)
            {
                Cell cellTmp = new Cell();
                cellTmp.Value = f.Cells[0].Value;
                cellTmp.SuspiciousFlag = f.Cells[0].SuspiciousFlag;
                cellTmp.Position = f.Cells[0].Position;
                cellTmp.Order = f.Cells[0].Order;

                Field fieldTmp = new Field();
                fieldTmp.Caption = f.Caption;
                fieldTmp.CharCaseing = f.CharCaseing;
                fieldTmp.DefaultValue = f.DefaultValue;
                fieldTmp.Description = f.Description;
                fieldTmp.EncodeTransform = f.EncodeTransform;
                fieldTmp.FieldType = f.FieldType;

                fieldTmp.IsKeyField = f.IsKeyField;
                fieldTmp.IsOCR = f.IsOCR;
                fieldTmp.IsTips = f.IsTips;
                fieldTmp.LstFieldTypeValue = f.LstFieldTypeValue;
                fieldTmp.LstRuleCode = f.LstRuleCode;
                fieldTmp.MaxLength = f.MaxLength;
                fieldTmp.MinLength = f.MinLength;
                fieldTmp.Name = f.Name;
                fieldTmp.Regex = f.Regex;
                fieldTmp.RegexDescription = f.RegexDescription;
                fieldTmp.SectionName = sectionName;

                fieldTmp.TipsName = f.TipsName;
                fieldTmp.UserName = f.UserName;
                fieldTmp.ExcludeInfo = f.ExcludeInfo;
                fieldTmp.FieldOrder = f.FieldOrder;
                fieldTmp.IncludeInfo = f.IncludeInfo;
                fieldTmp.MSTable = f.MSTable;
                fieldTmp.ScreenNumber = f.ScreenNumber;
                fieldTmp.Cells = new List<Cell>() { cellTmp };

                fieldTmp.Order = f.Order;
                fieldTmp.ValueLength = f.ValueLength;
                ListField.Add(fieldTmp);
            }
        }

        /// <summary>
        /// 为字段录入值赋值
        /// </summary>
        private void FillFieldValue()
        {
            // Replaces the task's field at FieldIndex with a new Field built from the working
            // copy, so the typed DefaultValue reaches the task and the task's previous object is
            // left unmodified. Only the first cell is carried over, and its Value is the one taken
            // at cloning, not the typed text.
            currentTask.EntryField[FieldIndex] = new Field();
            currentTask.EntryField[FieldIndex].Name = CurrentField.Name;
            currentTask.EntryField[FieldIndex].Caption = CurrentField.Caption;
            currentTask.EntryField[FieldIndex].CharCaseing = CurrentField.CharCaseing;
            currentTask.EntryField[FieldIndex].DefaultValue = CurrentField.DefaultValue;
            currentTask.EntryField[FieldIndex].Description = CurrentField.Description;
            currentTask.EntryField[FieldIndex].EncodeTransform = CurrentField.EncodeTransform;
            currentTask.EntryField[FieldIndex].FieldType = CurrentField.FieldType;
            currentTask.EntryField[FieldIndex].IsKeyField = CurrentField.IsKeyField;
            currentTask.EntryField[FieldIndex].IsOCR = CurrentField.IsOCR;
            currentTask.EntryField[FieldIndex].IsTips = CurrentField.IsTips;
            currentTask.EntryField[FieldIndex].LstFieldTypeValue = CurrentField.LstFieldTypeValue;
            currentTask.EntryField[FieldIndex].LstRuleCode = CurrentField.LstRuleCode;
            currentTask.EntryField[FieldIndex].MaxLength = CurrentField.MaxLength;
            currentTask.EntryField[FieldIndex].MinLength = CurrentField.MinLength;
            currentTask.EntryField[FieldIndex].Regex = CurrentField.Regex;
            currentTask.EntryField[FieldIndex].RegexDescription = CurrentField.RegexDescription;
            currentTask.EntryField[FieldIndex].SectionName = CurrentField.SectionName;
            currentTask.EntryField[FieldIndex].TipsName = CurrentField.TipsName;
            currentTask.EntryField[FieldIndex].UserName = CurrentField.UserName;
            currentTask.EntryField[FieldIndex].ExcludeInfo = CurrentField.ExcludeInfo;
            currentTask.EntryField[FieldIndex].FieldOrder = CurrentField.FieldOrder;
            currentTask.EntryField[FieldIndex].IncludeInfo = CurrentField.IncludeInfo;
            currentTask.EntryField[FieldIndex].MSTable = CurrentField.MSTable;
            currentTask.EntryField[FieldIndex].ScreenNumber = CurrentField.ScreenNumber;
            currentTask.EntryField[FieldIndex].Cells = new List<Cell>();

            currentTask.EntryField[FieldIndex].Order = CurrentField.Order;
            currentTask.EntryField[FieldIndex].ValueLength = CurrentField.ValueLength;
            Cell cellTmp = new Cell();
            cellTmp.Value = CurrentField.Cells[0].Value;
            cellTmp.SuspiciousFlag = CurrentField.Cells[0].SuspiciousFlag;
            cellTmp.Position = CurrentField.Cells[0].Position;
            cellTmp.Order = CurrentField.Cells[0].Order;

            currentTask.EntryField[FieldIndex].Cells.Add(cellTmp);
        }

        private void DisplayError(string errorInfo)
        {
            // The colour is set to red each time, because lblTips is public and its colour may
            // have been changed elsewhere.
            pictureBoxWarn.Visible = true;
            lblTips.Text = errorInfo;
            lblTips.ForeColor = Color.Red;
        }

        private void HideError()
        {
            // Leaves lblTips' colour as it is.
            pictureBoxWarn.Visible = false;
            lblTips.Text = "";
        }

        private bool IsNum(string str)
        {
            // Returns true when every character is in a Unicode number category, which covers more
            // than 0 to 9. An empty string returns true because the loop never runs.
            for (int i = 0; i < str.Length; i++)
            {
                if (!char.IsNumber(str, i)) return false;
            }
            return true;
        }

        /// <summary>
        /// Shared position in ListField and currentTask.EntryField. The constructors and
        /// InitEntryUC reset it to 0, and only KeyDown advances it, up to ListField.Count.
        /// </summary>
        public int FieldIndex
        {
            get;
            private set;
        }

        List<string> lstTipsAll = null;

        readonly string bankPath = "TipsInfo.xml";
    }

}
