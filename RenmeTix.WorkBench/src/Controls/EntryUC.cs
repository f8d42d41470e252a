/*
 * Drives a one-field-at-a-time entry screen for an EntryTask. InitEntryUC copies the task's fields
 * into ListField, and each Enter in txtEntryValue validates the typed value, writes it into the
 * matching task field and moves on to the next copy. Between Enters, the KeyPress, TextChanged and
 * KeyUp handlers filter characters, reformat amounts and fill the read-only txtDisplay preview,
 * which shows Chinese capital forms for amounts and dates. These handlers share the validatePass
 * flag: KeyUp and ValidateResultValue set it, and KeyDown refuses Return while it is false.
 * FieldIndex indexes both ListField and the task's EntryField, so the two lists must stay in the
 * same order.
 */
using RenmeTix.WorkBench.BLL;
using RenmeTix.WorkBench.Resources;
using MINOLIA.BANK.Core.Model;
using log4net;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Configuration;
using System.Data;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;
using System.Reflection;
using RenmeTix.WorkBench.Utility;

namespace RenmeTix.WorkBench.Controls
{
    public class EntryUC : UserControl
    {
        /// <summary>
        /// The logger is named after the declaring type, EntryUC.
        /// </summary>
        private readonly ILog log = LogManager.GetLogger(System.Reflection.MethodInfo.GetCurrentMethod().DeclaringType);

        /// <summary>
        /// The task whose EntryField list FillFieldValue overwrites, entry by entry. Only
        /// InitEntryUC sets it.
        /// </summary>
        private EntryTask currentTask;

        /// <summary>
        /// Chinese capital form of the date typed so far. It is kept between key presses, so a
        /// partial entry keeps showing the last value it built; each new field starts it empty.
        /// </summary>
        private string dateUpper = string.Empty;

        /// <summary>
        /// 增加field索引
        /// </summary>
        public int FieldIndex
        {
            // Position of the field being entered, in both ListField and currentTask.EntryField.
            // It runs from 0 up to ListField.Count, and once it reaches the count KeyDown ignores
            // Return.
            get;
            private set;
        }

        private bool hasUnsavedInput = false;

        private Field currentField;

        /// <summary>
        /// 设置当前字段属性信息
        /// </summary>
        public Field CurrentField
        {
            get
            {
                return currentField;
            }
            // Assigning a field also rebuilds CurrEntryFieldInfo, with CanFutureDate fixed to
            // false and CanNull to true, and KeyPress filters characters through it. Assigning
            // null leaves the previous info in place.
            private set
            {
                currentField = value;
                if (null != value)
                {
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

        /// <summary>
        /// 获取当前字段的其他属性值
        /// </summary>
        private EntryFieldInfo CurrEntryFieldInfo
        {
            get;
            set;
        }

        /// <summary>
        /// 克隆字段集合
        /// </summary>
        public List<Field> ListField
        {
            // Per-task copies of the task's fields, made by CloneField. Typed values land here
            // first and reach the task only through FillFieldValue.
            get;
            private set;
        }

        /// <summary>
        /// Gates Return in KeyDown. Releasing any key other than Return sets it back to true, and
        /// date fields then take it from ConvertDateKeyup. ValidateResultValue sets it again on
        /// submit.
        /// </summary>
        private bool validatePass = true;//验证通过标志

        /// <summary>
        /// 校验通过标志
        /// </summary>
        public bool ValidatePass
        {
            get { return validatePass; }
        }

        private IContainer components = null;
        private Label lblFieldName;
        /// <summary>
        /// Disabled preview box. It mirrors the entry, or shows the Chinese capital form for amount
        /// and date fields.
        /// </summary>
        private TextBox txtDisplay;
        public TextBox txtEntryValue;
        public Label lblTips;
        private Panel panelCheckBox;
        private PictureBox pictureBoxWarn;
        private Label lblField2;

        /// <summary>
        /// Leaves ListField and CurrentField null. Call InitEntryUC before any key reaches
        /// txtEntryValue, because the key handlers dereference both.
        /// </summary>
        public EntryUC()
        {
            ListField = null;
            CurrEntryFieldInfo = null;
            CurrentField = null;
            FieldIndex = 0;
            InitializeComponent();
        }

        /// <summary>
        /// Does the same setup, then loads the given task at once.
        /// </summary>
        public EntryUC(EntryTask entryTask)
        {
            ListField = null;
            CurrEntryFieldInfo = null;
            CurrentField = null;
            FieldIndex = 0;
            InitializeComponent();
            InitEntryUC(entryTask);
        }

        /// <summary>
        /// 初始化控件数据
        /// </summary>
        public void InitEntryUC(EntryTask entryTask)
        {
            // A null task is ignored without a log entry, and a task without CaseForm is only
            // logged. Any exception is logged rather than thrown, such as an empty EntryField list
            // when ListField[0] is read. A failed load can therefore leave currentTask and
            // FieldIndex already changed.
            try
            {
                if (null != entryTask)
                {
                    currentTask = entryTask;
                    FieldIndex = 0;
                    if (null != entryTask.CaseForm)
                    {
                        // Clears a failed validation left over from the previous task, so the
                        // first Return is not blocked.
                        validatePass = true;
                        // Each task gets its own clone; the one built for an earlier task is
                        // dropped here.
                        ListField = null;
                        if (ListField == null || ListField.Count == 0)
                        {
                            CloneField(entryTask);
                        }
                        if (null != ListField)
                            CurrentField = ListField[FieldIndex];
                        // Shows the first field, index 0.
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
        /// 初始化每个字段的界面显示
        /// </summary>
        public void InitialUI(Field intialField)
        {
            string isDisplay = string.Empty;//是否显示从OCR识别的结果，以便录入参考
            try
            {
                // A missing key, or any value other than Y in either case, turns OCR prefill off.
                isDisplay = ConfigurationManager.AppSettings["DisplayOCR"] ?? "N";
            }
            catch (Exception ex)
            {
                isDisplay = "N";
                log.Error("read display ocr error,", ex);
            }
            if (null != intialField)
            {
                // Clearing the text raises TextChanged, which takes its empty branch and mirrors
                // the empty text into txtDisplay.
                this.txtEntryValue.Text = string.Empty;
                this.txtDisplay.Text = string.Empty;
                dateUpper = string.Empty;
                this.lblFieldName.Text = Resources.Resources.GetCurrentCultureString(intialField.Caption) + ":" + Resources.Resources.GetCurrentCultureString(intialField.Description);
                // Widens the caption label to the preview box, 35 pixels high.
                this.lblFieldName.Size = new System.Drawing.Size(txtDisplay.Width, 35);
                this.lblField2.Text = Resources.Resources.GetCurrentCultureString(intialField.Caption) + ":";
                // A non-blank default value takes priority. The OCR cell is used only when the
                // default is blank.
                if (!string.IsNullOrEmpty(intialField.DefaultValue.Trim()))
                {
                    this.txtEntryValue.Text = intialField.DefaultValue.Trim();
                    // Setting Text has already raised TextChanged, so for amount fields this line
                    // replaces the Chinese form with the raw text.
                    txtDisplay.Text = txtEntryValue.Text;
                }
                else
                {
                    if (isDisplay.ToUpper().Equals("Y"))
                    {
                        // OCR prefill needs three things: the setting is Y, the field is marked
                        // IsOCR, and its first cell holds a non-blank value.
                        if (null != intialField.Cells
                             && intialField.Cells[0] != null
                             && !string.IsNullOrEmpty(intialField.Cells[0].Value.Trim())
                             && intialField.IsOCR)
                        {
                            txtEntryValue.Text = intialField.Cells[0].Value.Trim();
                            txtDisplay.Text = txtEntryValue.Text;
                        }
                    }
                }
                this.lblTips.Text = string.Empty;
                pictureBoxWarn.Visible = false;
                // Focuses and selects the entry box so typing goes straight into it.
                this.Focus();
                this.txtEntryValue.Select();
                this.txtEntryValue.ReadOnly = false;
                // MaxLength limits typing only, not the text assigned above.
                this.txtEntryValue.MaxLength = intialField.MaxLength;
                panelCheckBox.Visible = false;//是否展示checkBox选项值
                // Removes the check boxes of the previous field before a check-box field adds its
                // own.
                panelCheckBox.Controls.Clear();
                if (intialField.FieldType.Equals(FieldType.CheckBox))
                {
                    InitialCheckBox(intialField);//对checkBox控件进行赋值
                }
            }
        }

        /// <summary>
        /// Adds one numbered check box per option, 50 pixels apart, starting at "1. ". InitialUI
        /// removes the boxes added for an earlier field.
        /// </summary>
        private void InitialCheckBox(Field intialField)
        {
            List<string> listStr = intialField.LstFieldTypeValue;
            if (listStr != null && listStr.Count > 0)
            {
                panelCheckBox.Visible = true;
                int i = 0;
                int j = 1;
                foreach (string str in listStr)
                {
                    CheckBox checkBox = new CheckBox();
                    // Name holds the bare option text, and Text adds the 1-based number. For
                    // example, the third option is labelled "3. " plus its text and sits at y = 10
                    // + 100 = 110.
                    checkBox.Name = str;
                    checkBox.Text = j + ". " + str;
                    checkBox.Location = new Point(10, 10 + i);
                    panelCheckBox.Controls.Add(checkBox);
                    i += 50;
                    j++;
                }
            }
        }

        /// <summary>
        /// Declared inside the class, so it is EntryUC.KeyEventHandler. That is why
        /// InitializeComponent names System.Windows.Forms.KeyEventHandler in full.
        /// </summary>
        public delegate void KeyEventHandler(object sender, KeyEventArgs e);

        /// <summary>
        /// Raised on each Return that passes the gate below, before the value is checked.
        /// Subscribers therefore also see blank or rejected submissions.
        /// </summary>
        public event KeyEventHandler TextBoxKeyDownEvent;

        private void txtEntryValue_KeyDown(object sender, KeyEventArgs e)
        {
            // Accepts Return only while fields remain and the last validation passed.
            if (e.KeyCode == Keys.Return && FieldIndex < ListField.Count && validatePass == true)
            {
                if (TextBoxKeyDownEvent != null)
                {
                    TextBoxKeyDownEvent(sender, e);
                }
                try
                {
                    // A blank entry shows an error and keeps the same field current.
                    if (this.txtEntryValue.Text.Trim().Length == 0)
                    {
                        DisplayError(Resources.Resources.GetMessage("Msg_Exception_FieldSubmitEmpty_Error"));
                    }
                    else
                    {
                        if (null != CurrentField)
                        {
                            // Stores the value in the clone before it is validated. A rejected
                            // value therefore stays in the clone's cell until the next submit.
                            CurrentField.Cells[0].Value = this.txtEntryValue.Text.Trim();
                            // A field flagged for tips but with no TipsName loses the flag.
                            if (CurrentField.IsTips == true && String.IsNullOrEmpty(CurrentField.TipsName))
                            {
                                CurrentField.IsTips = false;
                            }
                            ValidateResultValue();
                            if (validatePass == false)
                            {
                                // On failure the field stays current, and Return stays blocked
                                // until a key other than Return is released.
                                return;
                            }
                            hasUnsavedInput = false;
                            // Writes back only when the task's field at the same index has the
                            // same name. Otherwise the value stays in the clone and the index
                            // still advances.
                            if (CurrentField.Name == currentTask.EntryField[FieldIndex].Name)
                            {
                                FillFieldValue();
                            }
                            // After the last field, FieldIndex equals ListField.Count.
                            // CurrentField stays on the last field, the UI is not reset, and later
                            // Returns are ignored.
                            FieldIndex += 1;
                            if (FieldIndex < ListField.Count)
                            {
                                log.Error("处理下个字段任务");
                                // The next clone becomes current, so a value reaches the task only
                                // through FillFieldValue once it passes.
                                CurrentField = ListField[FieldIndex];
                                InitialUI(CurrentField);
                            }
                        }
                    }
                }
                catch (System.Exception ex)
                {
                    log.Error("回车提交任务出错了" + ex.Message);
                }
            }
        }

        /// <summary>
        /// Also runs when code sets Text, as ConvertAmountKeyUp and InitialUI do. Errors from the
        /// amount conversion, or a null CurrentField, are logged.
        /// </summary>
        private void txtEntryValue_TextChanged(object sender, EventArgs e)
        {
            if (!string.IsNullOrEmpty(this.txtEntryValue.Text))
            {
                try
                {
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
        /// WinForms raises KeyDown, KeyPress, TextChanged and then KeyUp for a key. So the Return
        /// handled in KeyDown sees validatePass as the previous key release left it.
        /// </summary>
        private void txtEntryValue_KeyUp(object sender, KeyEventArgs e)
        {
            hasUnsavedInput = true;
            if (e.KeyCode != Keys.Return)
            {
                validatePass = true;
            }
            if (!string.IsNullOrEmpty(txtEntryValue.Text))
            {
                switch (CurrentField.FieldType)
                {
                    case FieldType.Date:
                        // For date fields, only a complete, valid eight-character date leaves
                        // validatePass true.
                        validatePass = ConvertDateKeyup();
                        break;
                    case FieldType.Amount:
                    case FieldType.AmountUpper:
                        // Rewrites the entry as a formatted amount. That raises TextChanged, which
                        // refreshes the Chinese preview.
                        ConvertAmountKeyUp();
                        break;
                    default:
                        txtDisplay.Text = txtEntryValue.Text;
                        break;
                }
            }
        }

        /// <summary>
        /// 验证结果数值是否符合正则验证表达式
        /// </summary>
        private void ValidateResultValue()
        {
            // The Regex setting is a pattern, optionally followed by "<<&>>" and two
            // comma-separated flags. For example, "^\d+$<<&>>Y,N" inverts the test, and
            // "^\d+$<<&>>N,N" asks the user instead of rejecting. A blank setting always passes.
            if (!string.IsNullOrEmpty(CurrentField.Regex.Trim()))
            {
                try
                {
                    string[] regexParts = System.Text.RegularExpressions.Regex.Split(CurrentField.Regex.Trim(), "<<&>>");
                    bool isExcluding = false;
                    string pattern = regexParts[0];
                    // Confirm mode needs the flag text to be exactly "N,N" after trimming.
                    bool isMsgConfirm = regexParts.Length > 1 && regexParts[1].Trim() == "N,N";
                    if (regexParts.Length > 1)
                    {
                        //获取exception info 字段，如果为true，则需要验证录入的值是否与验证规则不匹配
                        isExcluding = regexParts[1].Split(',')[0] == "Y";
                    }
                    // The value passes when RegexValidate.IsMatch says so, inverted when the first
                    // flag is Y.
                    validatePass = RegexValidate.IsMatch(txtEntryValue.Text.Trim(), pattern);
                    if (isExcluding)
                    {
                        validatePass = !validatePass;
                    }
                    if (validatePass == false)
                    {
                        if (isMsgConfirm)
                        {
                            // Any answer but Yes returns with validatePass false and no tip shown,
                            // so KeyDown keeps the field. Yes accepts the value but leaves
                            // RegexDescription shown as a tip.
                            if (MessageBox.Show(CurrentField.RegexDescription, "Confirm", MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
                            {
                                if (txtEntryValue.Text.Trim().Length == 0)
                                    validatePass = true;
                                return;
                            }
                            DisplayError(CurrentField.RegexDescription);
                            validatePass = true;
                        }
                        else
                        {
                            // Without confirm mode, a mismatch shows RegexDescription and rejects
                            // the value.
                            DisplayError(CurrentField.RegexDescription);
                            validatePass = false;
                        }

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
                    // Any exception rejects the value and shows a message box, for example a
                    // pattern that RegexValidate cannot handle.
                    validatePass = false;
                    MessageBox.Show(RenmeTix.WorkBench.Resources.Resources.GetMessage("Msg_Exception_ValidateResultValue_Error"));//验证错误
                }
            }
            else
            {
                validatePass = true;
                HideError();
            }
            // Blank text always passes here. KeyDown has already refused blank submissions.
            if (txtEntryValue.Text.Trim().Length == 0)
                validatePass = true;
        }

        #region 字段类型验证

        private void txtEntryValue_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (null == CurrentField)
                return;
            // Uppercases the key before the filter, so IsValidChar sees the uppercase character.
            if (CharCaseing.Upper == CurrentField.CharCaseing)
                e.KeyChar = char.ToUpper(e.KeyChar);
            // Control characters such as Backspace and Return skip the filter.
            if (!char.IsControl(e.KeyChar)
                && !CurrEntryFieldInfo.IsValidChar(e.KeyChar))
            {
                // Replaces the rejected key with '\0' instead of the typed character.
                e.KeyChar = '\0';
            }
        }

        #endregion

        #region 金额转换

        private void ConvertAmountTextChanged()
        {
            ConvertMoneyService convertMoneyService = new ConvertMoneyService();
            // Strips separators before conversion. For example, "1,234.50" is passed to the
            // service as "123450".
            convertMoneyService.InputString = this.txtEntryValue.Text.Replace(",", "").Replace(".", "");
            string result = convertMoneyService.ConvertToChineseNum();
            if (string.IsNullOrEmpty(result))
            {
                // An empty conversion clears the entry. That raises TextChanged again, which takes
                // its empty branch.
                this.txtEntryValue.Text = "";
            }

            this.txtDisplay.Text = Resources.Resources.GetCurrentCultureString(result);
        }

        /// <summary>
        /// Treats the typed digits as a value with two decimal places, with the last two digits
        /// after the point.
        /// </summary>
        private void ConvertAmountKeyUp()
        {
            string tempValue = this.txtEntryValue.Text.Replace(",", "").Replace(".", "").Trim();
            // Once separators are stripped, nothing is left, so the entry is cleared.
            if (tempValue.Length < 1)
            {
                this.txtEntryValue.Text = tempValue;
            }
            else
            {
                if (tempValue.Length == 1)
                {
                    // A single digit becomes hundredths, for example "5" becomes "0.05".
                    tempValue = "0.0" + tempValue;
                }
                else
                {
                    // For example, "12345" becomes "123.45", and "1,234.56" followed by a typed
                    // "7" becomes "1234567" and then "12345.67".
                    tempValue = tempValue.Insert(tempValue.Length - 2, ".");
                }
                // Parsed with NumberStyles.Currency under the current culture.
                decimal result = decimal.Parse(tempValue, NumberStyles.Currency);
                if (result == decimal.Zero)
                {
                    // A zero amount, such as after typing only "0", clears the entry.
                    this.txtEntryValue.Text = string.Empty;
                }
                else
                {
                    // Removes the first character of the C2 text, which is the currency symbol in
                    // cultures that put a one-character symbol in front. For example, "¥12,345.67"
                    // becomes "12,345.67".
                    this.txtEntryValue.Text = string.Format("{0:C2}", result).Remove(0, 1);
                }
            }
            // Moves the caret to the end, because rewriting Text would otherwise leave it
            // elsewhere.
            this.txtEntryValue.SelectionStart = this.txtEntryValue.Text.Length;
        }

        #endregion

        #region 日期转换

        /// <summary>
        /// Returns true only for an eight-character value that passes RegexValidate.ValidateDate.
        /// At four characters it previews the year plus "年", and at six it adds the month plus "月".
        /// Both still report the date error. Other lengths report the error and keep the previous
        /// preview.
        /// </summary>
        private bool ConvertDateKeyup()
        {
            bool validateSta = true;
            ConvertDateService convertDateService = new ConvertDateService();
            if (txtEntryValue.Text.Length == 4)
            {
                dateUpper = convertDateService.YearToUpper(Convert.ToInt32(txtEntryValue.Text)) + "年";
                DisplayError(Resources.Resources.GetMessage("Msg_Exception_Date_Error"));
                validateSta = false;
            }
            else if (txtEntryValue.Text.Length == 6)
            {
                string sTemp = txtEntryValue.Text;
                dateUpper = convertDateService.YearToUpper(Convert.ToInt32(sTemp.Substring(0, 4)))
                    + "年"
                    + convertDateService.MonthToUpper(Convert.ToInt32(sTemp.Substring(4, 2))) + "月";
                DisplayError(Resources.Resources.GetMessage("Msg_Exception_Date_Error"));
                validateSta = false;
            }
            else if (txtEntryValue.Text.Length == 8)
            {
                // ValidateDate runs before ParseExact, so ParseExact is reached only for values
                // that check passed.
                bool isDateParse = RegexValidate.ValidateDate(txtEntryValue.Text.Trim());
                if (isDateParse)
                {
                    // Parsed as yyyyMMdd with the invariant culture.
                    DateTime datetemp = DateTime.ParseExact(txtEntryValue.Text, "yyyyMMdd", CultureInfo.InvariantCulture);
                    dateUpper = convertDateService.DateToUpper(datetemp);
                    pictureBoxWarn.Visible = false;
                    lblTips.Text = "";
                }
                else
                {
                    DisplayError(Resources.Resources.GetMessage("Msg_Exception_Date_Error"));
                    validateSta = false;
                }
            }
            else
            {
                DisplayError(Resources.Resources.GetMessage("Msg_Exception_Date_Error"));
                validateSta = false;
            }
            // Every outcome refreshes the preview from dateUpper, including rejected lengths.
            this.txtDisplay.Text = RenmeTix.WorkBench.Resources.Resources.GetCurrentCultureString(dateUpper);
            return validateSta;
        }



        #endregion
        ///克隆field集合并赋值给listField

        private void CloneField(EntryTask entryTask)
        {
            // Builds a new list on each call, with one Field per task field in the same order,
            // which FieldIndex relies on. Only the first cell is copied, into a new Cell, and
            // SectionName is replaced by the case form's name. LstFieldTypeValue is assigned, not
            // copied, so clone and task share that option list.
            ListField = new List<Field>();
            string sectionName = entryTask.CaseForm.Name;
            foreach (Field field in entryTask.EntryField)
            {
                Cell cell = new Cell()
                {
                    Value = field.Cells[0].Value,
                    SuspiciousFlag = field.Cells[0].SuspiciousFlag,
                    Position = field.Cells[0].Position,
                    Order = field.Cells[0].Order
                };
                Field clonedField = new Field()
                {
                    Caption = field.Caption,
                    CharCaseing = field.CharCaseing,
                    DefaultValue = field.DefaultValue,
                    Description = field.Description,
                    EncodeTransform = field.EncodeTransform,
                    FieldType = field.FieldType,
                    IsKeyField = field.IsKeyField,
                    IsOCR = field.IsOCR,
                    IsTips = field.IsTips,
                    LstFieldTypeValue = field.LstFieldTypeValue,
                    LstRuleCode = field.LstRuleCode,
                    MaxLength = field.MaxLength,
                    MinLength = field.MinLength,
                    Name = field.Name,
                    Regex = field.Regex,
                    RegexDescription = field.RegexDescription,
                    SectionName = sectionName,
                    TipsName = field.TipsName,
                    UserName = field.UserName,
                    ExcludeInfo = field.ExcludeInfo,
                    FieldOrder = field.FieldOrder,
                    IncludeInfo = field.IncludeInfo,
                    MSTable = field.MSTable,
                    ScreenNumber = field.ScreenNumber,
                    Cells = new List<Cell>() { cell },
                    Order = field.Order,
                    ValueLength = field.ValueLength
                };
                ListField.Add(clonedField);
            }
        }

        /// <summary>
        /// 赋值字段
        /// </summary>
        private void FillFieldValue()
        {
            // Replaces the task's entry at FieldIndex with a new Field instead of editing it. The
            // task's Field object in that slot before the call is not changed. The new entry gets
            // its own Cell, copied from the clone's first cell, so later edits to the clone do not
            // reach the task.
            currentTask.EntryField[FieldIndex] = new Field
            {
                Name = CurrentField.Name,
                Caption = CurrentField.Caption,
                CharCaseing = CurrentField.CharCaseing,
                DefaultValue = CurrentField.DefaultValue,
                Description = CurrentField.Description,
                EncodeTransform = CurrentField.EncodeTransform,
                FieldType = CurrentField.FieldType,
                IsKeyField = CurrentField.IsKeyField,
                IsOCR = CurrentField.IsOCR,
                IsTips = CurrentField.IsTips,
                LstFieldTypeValue = CurrentField.LstFieldTypeValue,
                LstRuleCode = CurrentField.LstRuleCode,
                MaxLength = CurrentField.MaxLength,
                MinLength = CurrentField.MinLength,
                Regex = CurrentField.Regex,
                RegexDescription = CurrentField.RegexDescription,
                SectionName = CurrentField.SectionName,
                TipsName = CurrentField.TipsName,
                UserName = CurrentField.UserName,
                ExcludeInfo = CurrentField.ExcludeInfo,
                FieldOrder = CurrentField.FieldOrder,
                IncludeInfo = CurrentField.IncludeInfo,
                MSTable = CurrentField.MSTable,
                ScreenNumber = CurrentField.ScreenNumber,
                Cells = new List<Cell>(),
                Order = CurrentField.Order,
                ValueLength = CurrentField.ValueLength
            };
            Cell cell = new Cell
            {
                Value = CurrentField.Cells[0].Value,
                SuspiciousFlag = CurrentField.Cells[0].SuspiciousFlag,
                Position = CurrentField.Cells[0].Position,
                Order = CurrentField.Cells[0].Order
            };
            currentTask.EntryField[FieldIndex].Cells.Add(cell);
        }

        /// <summary>
        /// Shows the warning icon and the localized message in red.
        /// </summary>
        private void DisplayError(string errorInfo)
        {
            pictureBoxWarn.Visible = true;
            lblTips.Text = Resources.Resources.GetCurrentCultureString(errorInfo);
            lblTips.ForeColor = Color.Red;
        }

        /// <summary>
        /// Hides the warning icon and clears the tip text.
        /// </summary>
        private void HideError()
        {
            pictureBoxWarn.Visible = false;
            lblTips.Text = "";
        }

        private bool IsNum(string str)
        {
            for (int i = 0; i < str.Length; i++)
            {
                if (!Char.IsNumber(str, i))
                    return false;
            }
            return true;
        } 

        /// <summary>
        /// Disposes the designer container when it exists, then the base control.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Lays out the 1200 by 320 control and wires the four key and text handlers of
        /// txtEntryValue. IME input is disabled on the entry box.
        /// </summary>
        private void InitializeComponent()
        {
            this.lblFieldName = new Label();
            this.txtDisplay = new TextBox();
            this.txtEntryValue = new TextBox();
            this.lblTips = new Label();
            this.panelCheckBox = new Panel();
            this.pictureBoxWarn = new PictureBox();
            this.lblField2 = new Label();
            ((ISupportInitialize)(this.pictureBoxWarn)).BeginInit();
            this.SuspendLayout();
            // 
            // lblFieldName
            // 
            this.lblFieldName.Font = new Font("Microsoft YaHei", 12F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.lblFieldName.ForeColor = SystemColors.WindowText;
            this.lblFieldName.Location = new Point(56, 0);
            this.lblFieldName.Name = "lblFieldName";
            this.lblFieldName.Size = new Size(10, 16);
            this.lblFieldName.TabIndex = 2;
            this.lblFieldName.Text = "字段名：";
            // 
            // txtDisplay
            // 
            this.txtDisplay.BackColor = Color.LightGreen;
            this.txtDisplay.Enabled = false;
            this.txtDisplay.Font = new Font("Microsoft YaHei", 16F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.txtDisplay.ForeColor = Color.Red;
            this.txtDisplay.Location = new Point(56, 32);
            this.txtDisplay.Name = "txtDisplay";
            this.txtDisplay.ReadOnly = true;
            this.txtDisplay.Size = new Size(1052, 32);
            this.txtDisplay.TabIndex = 3;
            // 
            // txtEntryValue
            // 
            this.txtEntryValue.Font = new Font("Microsoft YaHei", 20F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.txtEntryValue.ImeMode = ImeMode.Disable;
            this.txtEntryValue.Location = new Point(176, 111);
            this.txtEntryValue.Name = "txtEntryValue";
            this.txtEntryValue.Size = new Size(932, 38);
            this.txtEntryValue.TabIndex = 0;
            this.txtEntryValue.TextChanged += new EventHandler(this.txtEntryValue_TextChanged);
            this.txtEntryValue.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtEntryValue_KeyDown);
            this.txtEntryValue.KeyPress += new KeyPressEventHandler(this.txtEntryValue_KeyPress);
            this.txtEntryValue.KeyUp += new System.Windows.Forms.KeyEventHandler(this.txtEntryValue_KeyUp);
            // 
            // lblTips
            // 
            this.lblTips.AutoSize = true;
            this.lblTips.Font = new Font("Microsoft YaHei", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.lblTips.ForeColor = Color.Red;
            this.lblTips.Location = new Point(81, 79);
            this.lblTips.Name = "lblTips";
            this.lblTips.Size = new Size(32, 16);
            this.lblTips.TabIndex = 6;
            this.lblTips.Text = "XXX";
            // 
            // panelCheckBox
            // 
            this.panelCheckBox.Location = new Point(176, 155);
            this.panelCheckBox.Name = "panelCheckBox";
            this.panelCheckBox.Size = new Size(932, 121);
            this.panelCheckBox.TabIndex = 7;
            // 
            // pictureBoxWarn
            // 
            this.pictureBoxWarn.Image = RenmeTix.WorkBench.Properties.Resources.warn1;
            this.pictureBoxWarn.Location = new Point(56, 74);
            this.pictureBoxWarn.Name = "pictureBoxWarn";
            this.pictureBoxWarn.Size = new Size(25, 31);
            this.pictureBoxWarn.TabIndex = 8;
            this.pictureBoxWarn.TabStop = false;
            this.pictureBoxWarn.Visible = false;
            // 
            // lblField2
            // 
            this.lblField2.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Left)));
            this.lblField2.Font = new Font("Microsoft YaHei", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.lblField2.ForeColor = Color.Red;
            this.lblField2.Location = new Point(45, 115);
            this.lblField2.Name = "lblField2";
            this.lblField2.Size = new Size(120, 121);
            this.lblField2.TabIndex = 9;
            this.lblField2.Text = "字段名：";
            this.lblField2.TextAlign = ContentAlignment.TopRight;
            // 
            // EntryUC
            // 
            this.AutoScaleDimensions = new SizeF(7F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.lblField2);
            this.Controls.Add(this.pictureBoxWarn);
            this.Controls.Add(this.panelCheckBox);
            this.Controls.Add(this.lblTips);
            this.Controls.Add(this.txtEntryValue);
            this.Controls.Add(this.txtDisplay);
            this.Controls.Add(this.lblFieldName);
            this.Font = new Font("Microsoft YaHei", 10F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.Margin = new Padding(3, 4, 3, 4);
            this.Name = "EntryUC";
            this.Size = new Size(1200, 320);
            ((ISupportInitialize)(this.pictureBoxWarn)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
