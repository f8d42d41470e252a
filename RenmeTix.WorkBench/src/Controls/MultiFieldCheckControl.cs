/*
 * Shows a form's fields as a grid and lets an operator settle each field after two separate
 * entries of it. For each field it puts the two entries side by side, marks where they differ, and
 * takes a result that is typed or copied from either entry. The constructor copies the first
 * entry's fields into currentTask.FieldCheckResult and binds the grid to that list. Each change of
 * grid row rebuilds the result editor for the field at FieldIndex. Pressing Enter stores the
 * result, checks it against the field's regex rule and moves to the next row; stepping past the
 * last row raises SubmitTaskEvent.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Windows.Forms;
using MINOLIA.BANK.Core.Model;
using RenmeTix.WorkBench.BLL;
using System.Reflection;
using RenmeTix.WorkBench.Tips;
using System.Text.RegularExpressions;
using RenmeTix.WorkBench.Resources;
using RenmeTix.WorkBench.Utility;
using ExceptionCase = DRANOZA.Snippet.Client.Model.ExceptionCase;
using log4net;
using System.Configuration;

namespace RenmeTix.WorkBench.Controls
{
    public class MultiFieldCheckControl : UserControl
    {
        private readonly ILog log = LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);
        /// <summary>
        /// Outcome of the last regex check. The Enter handler does nothing while it is false, and
        /// every text change sets it back to true.
        /// </summary>
        private bool validatePass = true;
        private IContainer components = null;

        /// <summary>
        /// Replaced for each field by InitEntryFieldControl, so it is null until the first field is
        /// shown.
        /// </summary>
        public FieldEntryControlCheck txtResult;
        /// <summary>
        /// Assigned only by the task constructor; InitialUI and the Enter handler read it through
        /// FieldIndex.
        /// </summary>
        private readonly CheckTask currentTask;
        private readonly int currentTaskTotalFields;
        /// <summary>
        /// BindExceptionCase reads no more than the first two entries of this list.
        /// </summary>
        private readonly List<ExceptionCase> checkExceptinCase;

        private DataGridView dataGridView1;
        private DataGridViewTextBoxColumn Caption;
        private TableLayoutPanel tableLayoutPanel1;
        private Panel panelEntryContainer;
        private Panel panelResult;
        private RichTextBox txtEntry2;
        private RichTextBox txtEntry1;
        private Label lblFieldName;
        private Label lblException2;
        private Label lblException1;
        private Label lblTips;
        private Label lblResult;
        private Label lblSecond;
        private Label lblFirst;

        public delegate void SubmitTaskDelegate();

        /// <summary>
        /// Key under which SubmitTaskEvent handlers are kept in the control's Events list.
        /// SelectNextRow looks handlers up with whatever object this holds at that moment, so it
        /// must not change between subscribing and submitting.
        /// </summary>
        public object notifySubmitTaskChanged
        {
            get;
            set;
        }

        /// <summary>
        /// Handlers go into the base Control.Events list rather than a delegate field, keyed by
        /// notifySubmitTaskChanged.
        /// </summary>
        public event SubmitTaskDelegate SubmitTaskEvent
        {
            add
            {
                Events.AddHandler(notifySubmitTaskChanged,value);
            }
            remove
            {
                Events.RemoveHandler(notifySubmitTaskChanged,value);
            }
        }

        public MultiFieldCheckControl()
        {
            InitializeComponent();
            FieldIndex = 0;
        }

        /// <summary>
        /// Returns early with default fields if the task or its CaseForm is null. currentTask must
        /// be set before InitGridView, because selecting row 0 there can fire SelectionChanged and
        /// so InitialUI, which reads currentTask. Errors are logged and not rethrown.
        /// </summary>
        public MultiFieldCheckControl(CheckTask checkTask,List<ExceptionCase> lstException)
        {
            InitializeComponent();
            try
            {
                if (checkTask == null) return;
                if (checkTask.CaseForm == null)return;
                FieldIndex = 0;
                currentTaskTotalFields = checkTask.FieldCheck1.Count;
                currentTask = checkTask;
                checkExceptinCase = lstException;
                // Must run before InitGridView, because the grid is bound to the FieldCheckResult
                // list this builds.
                GenerateFieldCheckResult();
                InitGridView(checkTask);
            }
            catch (Exception ex)
            {
                log.Error("生成校验控件出错，" + ex.Message);
            }
        }

        /// <summary>
        /// The rule text is a pattern, optionally followed by "&lt;&lt;&amp;&gt;&gt;" and two
        /// comma-separated flags. A first flag of "Y" inverts the match. Flags of exactly "N,N"
        /// turn a failure into a Yes/No prompt. Example: "^\d{6}$&lt;&lt;&amp;&gt;&gt;Y,N" with
        /// result "123456" matches, the inversion makes it fail, and the error is shown.
        /// </summary>
        private void ValidateResultValue(Field curField)
        {
           
            if (!string.IsNullOrEmpty(curField.Regex.Trim()))
            {
                string[] strRegex = Regex.Split(curField.Regex.Trim(), "<<&>>");
                // Only the exact pair "N,N" enables confirmation, so an inverted rule ("Y,…")
                // never prompts.
                bool isMsgConfirm = strRegex.Length > 1 && strRegex[1].Trim() == "N,N";
                bool isExcluding = false;//是否验证不包括

                string pattern = strRegex[0];

                if (strRegex.Length > 1)
                {
                    isExcluding = strRegex[1].Split(new char[] { ',' })[0] == "Y";
                }
                // Checks the trimmed result against the part before the separator only.
                validatePass = RegexValidate.IsMatch(txtResult.Text.Trim(), pattern);

                if (isExcluding)
                {
                    validatePass = !validatePass;
                }

                if (!validatePass)
                {
                    if (isMsgConfirm)
                    {
                        // Answering No leaves validatePass false, so Enter does not advance,
                        // unless the result is empty.
                        if (MessageBox.Show(curField.RegexDescription, "Confirm", MessageBoxButtons.YesNo, MessageBoxIcon.Question) !=
                            DialogResult.Yes)
                        {
                            if (txtResult.Text.Trim().Length == 0)
                                validatePass = true;
                            return;
                        }
                        else
                        {
                            // Answering Yes still shows the description, but the value is
                            // accepted.
                            DisplayError(curField.RegexDescription);
                            validatePass = true;
                        }
                    }
                    else
                    {
                        DisplayError(curField.RegexDescription);
                        validatePass = false;
                    }
                }
                else
                {
                    validatePass = true;
                    HideError();
                }
            }
            else
            {
                validatePass = true;
                HideError();
            }
            // An empty result counts as passing whatever the rule says.
            if (txtResult.Text.Trim().Length == 0)
                validatePass = true;
        }

        /// <summary>
        /// Lets the host read the outcome of the last check.
        /// </summary>
        public bool ValidatePass
        {
            get { return validatePass; }
        }

        /// <summary>
        /// Row index of the selected grid row. It is used as an index into FieldCheckResult,
        /// FieldCheck1 and FieldCheck2 alike, so those lists are taken to line up.
        /// </summary>
        public int FieldIndex
        {
            get;
            private set;
        }

        public int CurrentTaskTotalFields
        {
            get { return currentTaskTotalFields; }
        }

        /// <summary>
        /// Compares the two entries position by position, with no alignment. "12345" against
        /// "12845" marks index 2 in both. "1234" against "12" also marks positions 2–3 of the first
        /// entry. One inserted character shifts the rest: "1234" against "234" marks every
        /// position.
        /// </summary>
        private void HighlightDifferences()
        {
            char[] ctext1 = txtEntry1.Text.ToCharArray();
            char[] ctext2 = txtEntry2.Text.ToCharArray();
            int textLength1 = ctext1.Length;
            int textLength2 = ctext2.Length;
            int shortLength = textLength1 <= textLength2 ? textLength1 : textLength2;
            for (int i = 0; i < shortLength; i++)
            {
                if (ctext1[i] != ctext2[i])
                {
                    txtEntry1.Select(i, 1);
                    txtEntry2.Select(i, 1);
                    ChangeColor(txtEntry1);
                    ChangeColor(txtEntry2);
                }
            }
            if (textLength1 > textLength2)
            {
                txtEntry1.Select(textLength2, textLength1 - textLength2);
                ChangeColor(txtEntry1);
            }
            else
            {
                txtEntry2.Select(textLength1, textLength2 - textLength1);
                ChangeColor(txtEntry2);
            }
            // Focus goes to the editor that InitEntryFieldControl has just created.
            txtResult.textBox.Focus();
        }

        /// <summary>
        /// Colors only the current selection, so callers must call Select first.
        /// </summary>
        private void ChangeColor(RichTextBox rtxt)
        {
            rtxt.SelectionBackColor = Color.Blue;
            rtxt.SelectionColor = Color.White;
        }

        /// <summary>
        /// FieldIndex is updated to the selected row before the bound item is checked. The editor
        /// is rebuilt only when that item is a Field.
        /// </summary>
        private void dataGridView1_SelectionChanged(object sender, EventArgs e)
        {
            DataGridView view = sender as DataGridView;
            if (view != null && view.SelectedRows.Count>0)
            {
                Field field = view.SelectedRows[0].DataBoundItem as Field;
                FieldIndex = view.SelectedRows[0].Index;
                if (field == null) return;
                InitialUI();
            }
        }

        /// <summary>
        /// Redraws the right-hand panel for the field at FieldIndex. The editor must be created
        /// before HighlightDifferences, which focuses its text box. Errors are logged, not
        /// rethrown.
        /// </summary>
        public void InitialUI()
        {
            Field currCheckField = currentTask.FieldCheckResult[FieldIndex];
            if (currCheckField == null) return;
            try
            {
                lblException1.Text = string.Empty;
                lblException2.Text = string.Empty;
                txtEntry1.Text = string.Empty;
                txtEntry2.Text = string.Empty;
                lblFieldName.Text = Resources.Resources.GetCurrentCultureString(currCheckField.Caption) + "：" + Resources.Resources.GetCurrentCultureString(currCheckField.Description);
                // Makes the caption as wide as the entry label plus the entry box, 35 pixels high.
                lblFieldName.Size = new Size(txtEntry1.Width + lblFirst.Width, 35);
                lblTips.Text = string.Empty;
                // Each entry shows only the first cell of its field.
                txtEntry1.Text = currentTask.FieldCheck1[FieldIndex].Cells[0].Value;
                txtEntry2.Text = currentTask.FieldCheck2[FieldIndex].Cells[0].Value;
                // User names come from the first field of each entry list, not the current field.
                string entryUserName1 = currentTask.FieldCheck1[0].UserName;
                string entryUserName2 = currentTask.FieldCheck2[0].UserName;
                BindExceptionCase(entryUserName1,entryUserName2);
                InitEntryFieldControl(currCheckField);
                HighlightDifferences();
            }
            catch (Exception ex)
            {
                log.Error("初始化UI出错了，" + ex.Message);
            }
        }

        /// <summary>
        /// A new entry control is built for each field shown. The previous one is disposed, which
        /// also detaches it from panelResult, before the new one is added.
        /// </summary>
        private void InitEntryFieldControl(Field initialField)
        {
            // CanNull and CanFutureDate are fixed here whatever the field says, and Length takes
            // the field's MinLength.
            var fieldInfo = new EntryFieldInfo
            {
                CaseFormField = currentTask.FieldCheckResult[FieldIndex],
                Exceptinfo = initialField.ExcludeInfo,
                Inclueinfo = initialField.IncludeInfo,
                AutoSource = initialField.FieldType.ToString(),
                CanFutureDate = false,
                CanNull = true,
                CharacterType = initialField.CharCaseing.ToString(),
                Enabled = true,
                FieldCaption = initialField.Caption,
                FieldDescription = initialField.Description,
                FieldName = initialField.Name,
                Length = initialField.MinLength,
                MaxLength = initialField.MaxLength,
                RegularExpressions = initialField.Regex,
                Type = initialField.FieldType,
                ViewWidth = txtEntry1.Width,
                Step = ProcessStep.Check,
                IsTips = initialField.IsTips,
                TipsName = initialField.TipsName,
                isOCR = initialField.IsOCR
            };
            if (txtResult != null) txtResult.Dispose();
            txtResult = new FieldEntryControlCheck(fieldInfo) { CatchHost = panelEntryContainer };
            // This handler also runs for the old editor during the Dispose call above. At that
            // moment txtResult still refers to the old editor, so the handler uses that editor's
            // host.
            txtResult.Disposed += txtResult_Disposed;
            txtResult.NotifySwitchFocus += txtResult_NotifySwitchFocus;
            txtResult.NotifyTextChanged += txtResult_NotifyTextChanged;
            txtResult.NotifyError += txtResult_NotifyError;
            // initialField is the FieldCheckResult entry, so returning to a field shows the value
            // stored for it on Enter. Otherwise the value is shown only in the OCR case.
            if (initialField.Cells[0].Value != string.Empty
                || ("Y".Equals(ConfigurationManager.AppSettings["DisplayOCR"]) && fieldInfo.isOCR))
            {
                txtResult.Text = initialField.Cells[0].Value;
            }
            // Clears anything still left in the panel so that only the new editor stays.
            panelResult.Controls.Clear();
            panelResult.Controls.Add(txtResult);
        }

        /// <summary>
        /// Shows the field's localized regex description whenever the editor reports an error.
        /// </summary>
        private void txtResult_NotifyError(object sender, EventArgs e)
        {
            var senderControl = sender as FieldEntryControlCheck;
            if (senderControl == null) return; 
            lblTips.Text = Resources.Resources.GetCurrentCultureString(senderControl.FieldInfo.CaseFormField.RegexDescription);
        }

        /// <summary>
        /// Removes the first direct child named "querylb" from the host panel; nested controls are
        /// not searched.
        /// </summary>
        private void txtResult_Disposed(object sender, EventArgs e)
        {
            var foundControl = txtResult.CatchHost.Controls.Find("querylb", false);
            if (foundControl.Length == 0) return;
            txtResult.CatchHost.Controls.Remove(foundControl[0]);
        }

        /// <summary>
        /// With DisplayEntryUserName set to "Y", each label first shows its entry user's name.
        /// Names are then matched against exception cases, ignoring case and surrounding spaces.
        /// Example: with cases [A, B], entry names "b " and "A" give lblException1 B's description
        /// and lblException2 A's.
        /// </summary>
        private void BindExceptionCase(string entry1name,string entry2name)
        {
            if ("Y".Equals(ConfigurationManager.AppSettings["DisplayEntryUserName"]))
            {
                if (entry1name != string.Empty)
                {
                    lblException1.Text = entry1name;
                }
                if (entry2name != string.Empty)
                {
                    lblException2.Text = entry2name;
                }
            }
            // Exception labels are shown only when IsExceptionCase equals CaseException.Y and
            // at least one ExceptionCase exists.
            if (string.IsNullOrEmpty(currentTask.CaseForm.IsExceptionCase.ToString()))
                return;
            if (!currentTask.CaseForm.IsExceptionCase.ToString().Equals(CaseException.Y.ToString()) || checkExceptinCase == null ||
                checkExceptinCase.Count <=0)
            {
                return;
            }
            // With exactly one case, only one label can change, and the first entry's user is
            // checked first.
            var caseCount = checkExceptinCase.Count;
            if (caseCount == 1)
            {
                var exceptionUserName = checkExceptinCase[0].UserName;
                if (entry1name.ToLower().Trim() == exceptionUserName.ToLower().Trim())
                {
                    if ("Y".Equals(ConfigurationManager.AppSettings["DisplayEntryUserName"]) && entry1name != string.Empty)
                    {
                        lblException1.Text = Resources.Resources.GetCurrentCultureString(checkExceptinCase[0].QuestionDescription) +
                                             "：" + Resources.Resources.GetCurrentCultureString(entry1name);
                    }
                    else
                    {
                        lblException1.Text = Resources.Resources.GetCurrentCultureString(checkExceptinCase[0].QuestionDescription);
                    }
                    
                }
                else if (entry2name.ToLower().Trim() == exceptionUserName.ToLower().Trim())
                {
                    if ("Y".Equals(ConfigurationManager.AppSettings["DisplayEntryUserName"]) && entry2name != string.Empty)
                    {
                        lblException2.Text = Resources.Resources.GetCurrentCultureString(checkExceptinCase[0].QuestionDescription) +
                                             "：" + Resources.Resources.GetCurrentCultureString(entry2name);
                    }
                    else
                    {
                        lblException2.Text = Resources.Resources.GetCurrentCultureString(checkExceptinCase[0].QuestionDescription);
                    }
                   
                }
            }
            else if (caseCount > 1)
            {
                var exceptionUserName1 = checkExceptinCase[0].UserName;
                var exceptionUserName2 = checkExceptinCase[1].UserName;
                if (entry1name.ToLower().Trim() == exceptionUserName1.ToLower().Trim())
                {
                    if ("Y".Equals(ConfigurationManager.AppSettings["DisplayEntryUserName"]) && entry1name != string.Empty)
                    {
                        lblException1.Text = Resources.Resources.GetCurrentCultureString(checkExceptinCase[0].QuestionDescription) +
                                             "：" + Resources.Resources.GetCurrentCultureString(entry1name);
                    }
                    else
                    {
                        lblException1.Text = Resources.Resources.GetCurrentCultureString(checkExceptinCase[0].QuestionDescription);
                    }
                }
                else if (entry1name.ToLower().Trim() == exceptionUserName2.ToLower().Trim())
                {
                    if ("Y".Equals(ConfigurationManager.AppSettings["DisplayEntryUserName"]) && entry1name != string.Empty)
                    {
                        lblException1.Text = Resources.Resources.GetCurrentCultureString(checkExceptinCase[1].QuestionDescription) +
                                             "：" + Resources.Resources.GetCurrentCultureString(entry1name);
                    }
                    else
                    {
                        lblException1.Text = Resources.Resources.GetCurrentCultureString(checkExceptinCase[1].QuestionDescription);
                    }
                }

                if (entry2name.ToLower().Trim() == exceptionUserName1.ToLower().Trim())
                {
                    if ("Y".Equals(ConfigurationManager.AppSettings["DisplayEntryUserName"]) && entry2name != string.Empty)
                    {
                        lblException2.Text = Resources.Resources.GetCurrentCultureString(checkExceptinCase[0].QuestionDescription) +
                                             "：" + Resources.Resources.GetCurrentCultureString(entry2name);
                    }
                    else
                    {
                        lblException2.Text = Resources.Resources.GetCurrentCultureString(checkExceptinCase[0].QuestionDescription);
                    }
                }
                else if (entry2name.ToLower().Trim() == exceptionUserName2.ToLower().Trim())
                {
                    if ("Y".Equals(ConfigurationManager.AppSettings["DisplayEntryUserName"]) && entry2name!=string.Empty)
                    {
                        lblException2.Text = Resources.Resources.GetCurrentCultureString(checkExceptinCase[1].QuestionDescription) +
                                             "：" + Resources.Resources.GetCurrentCultureString(entry2name);
                    }
                    else
                    {
                        lblException2.Text = Resources.Resources.GetCurrentCultureString(checkExceptinCase[1].QuestionDescription);
                    }
                }
            }
            // Reached only when the exception-case checks went through, so the red color is not
            // set after the early returns.
            lblException1.ForeColor = Color.Red;
            lblException2.ForeColor = Color.Red;
        }

        /// <summary>
        /// Steps from the selected row by next. With no row selected, the target is row 0 whatever
        /// next is. Example: 5 rows, row 4 selected, next = 1 gives index 5, which submits.
        /// </summary>
        private void MoveToNextRow(int next)
        {
            var currentRowIndex = 0;
            if (dataGridView1.SelectedRows.Count > 0)
            {
                currentRowIndex = dataGridView1.SelectedRows[0].Index + next;
            }
            SelectNextRow(dataGridView1, currentRowIndex);
        }

        /// <summary>
        /// An index outside the rows raises the submit handlers instead of selecting a row. A valid
        /// index selects that row, which fires SelectionChanged and so InitialUI.
        /// </summary>
        private void SelectNextRow(DataGridView view, int index)
        {
            if (index >= view.Rows.Count || index<0)
            {
                SubmitTaskDelegate handler =(SubmitTaskDelegate)Events[notifySubmitTaskChanged];
                if (handler != null)
                {
                    handler();
                }
            }
            else
                view.Rows[index].Selected = true;
        }

        /// <summary>
        /// AutoGenerateColumns is off, so only the designer's Caption column shows, bound by its
        /// DataPropertyName. Selecting row 0 causes the first InitialUI.
        /// </summary>
        private void InitGridView(CheckTask checkTask)
        {
            DataGridView view = dataGridView1;
            view.MultiSelect = false;
            view.AutoGenerateColumns = false;
            view.DataSource = Resources.Resources.GetFieldList(checkTask.FieldCheckResult);
            if (view.Rows.Count > 0)
            {
                view.Rows[0].Selected = true;
            }
        }

        /// <summary>
        /// Replaces FieldCheckResult with one new Field for each item in FieldCheck1, in order.
        /// Each new Field gets a copy of the source's metadata, an empty LstRuleCode and exactly
        /// one cell.
        /// </summary>
        private void GenerateFieldCheckResult()
        {
            currentTask.FieldCheckResult = new List<Field>();
            foreach (Field f in currentTask.FieldCheck1)
            {
                var cell = new Cell();
                if (f.Cells != null)
                {
                    // A source with null Cells gets a default Cell, so the copy below still has
                    // one cell.
                    cell = f.Cells[0];
                }
                Field field = new Field
                {
                    Name = f.Name,
                    Caption = f.Caption,
                    CharCaseing = f.CharCaseing,
                    DefaultValue = f.DefaultValue,
                    Description = f.Description,
                    EncodeTransform = f.EncodeTransform,
                    FieldType = f.FieldType,
                    IsKeyField = f.IsKeyField,
                    ExcludeInfo = f.ExcludeInfo,
                    IsOCR = f.IsOCR,
                    IsTips = f.IsTips,
                    LstFieldTypeValue = f.LstFieldTypeValue,
                    LstRuleCode = new List<string>(),
                    MaxLength = f.MaxLength,
                    MinLength = f.MinLength,
                    Regex = f.Regex,
                    RegexDescription = f.RegexDescription,
                    SectionName = f.SectionName,
                    TipsName = f.TipsName,
                    UserName = f.UserName,
                    FieldOrder = f.FieldOrder,
                    IncludeInfo = f.IncludeInfo,
                    MSTable = f.MSTable,
                    Order = f.Order,
                    ScreenNumber = f.ScreenNumber,
                    ValueLength = f.ValueLength,
                    Cells = new List<Cell>
                    {
                        new Cell
                        {
                            Position = cell.Position,
                            Order = cell.Order,
                            SuspiciousFlag = cell.SuspiciousFlag,
                            Value = (ConfigurationManager.AppSettings["DisplayOCR"] == "Y" && f.IsOCR)
                                ? cell.Value
                                : string.Empty
                        }
                    }
                };
                currentTask.FieldCheckResult.Add(field);
            }
        }

        /// <summary>
        /// Turns the message red in the tips label. HideError clears the text but leaves the color.
        /// </summary>
        private void DisplayError(string errorInfo)
        {
            lblTips.Text = Resources.Resources.GetCurrentCultureString(errorInfo);
            lblTips.ForeColor = Color.Red;
        }

        private void HideError()
        {
            lblTips.Text = "";
        }

        /// <summary>
        /// Removes commas and dots and treats the digits as cents. "12345" becomes 123.45, is
        /// formatted with {0:C2} and loses its first character. "5" becomes 0.05. A zero amount
        /// clears the field. Formatted text such as "1,234.56" strips back to "123456", so repeated
        /// passes give the same result.
        /// </summary>
        private void ConvertAmountKeyUp()
        {
            try
            {
                string text = txtResult.Text.Replace(",", "").Replace(".", "").Trim();
                if (text.Length >= 1)
                {
                    if (text.Length == 1)
                    {
                        text = "0.0" + text;
                    }
                    else
                    {
                        text = text.Insert(text.Length - 2, ".");
                    }
                    decimal num = 0m;
                    // Text that does not parse is left as typed.
                    if (decimal.TryParse(text, out num))
                    {
                        if (num == decimal.Zero)
                        {
                            txtResult.Text = string.Empty;
                        }
                        else
                        {
                            txtResult.Text = string.Format("{0:C2}", num).Remove(0, 1);
                        }
                    }
                }
                else
                {
                    // Reached when only commas or dots were typed, leaving the field empty.
                    txtResult.Text = text;
                }
                // Keeps the caret at the end while the text is rewritten.
                txtResult.textBox.SelectionStart = txtResult.Text.Length;
            }
            catch (Exception ex)
            {
                log.Error("转换金额大小写出错，" + ex.Message);
            }
        }

        /// <summary>
        /// Passes the digits, with commas and dots removed, to ConvertMoneyService. Its result goes
        /// to the tips label, and an empty result also clears the editor.
        /// </summary>
        private void ConvertAmountTextChanged()
        {
            ConvertMoneyService cmc = new ConvertMoneyService();
            cmc.InputString = txtResult.Text.Replace(",", "").Replace(".", "");
            string result = cmc.ConvertToChineseNum();
            if (string.IsNullOrEmpty(result))
            {
                txtResult.Text = "";
            }
            lblTips.Text = Resources.Resources.GetCurrentCultureString(result);
        }

        void txtResult_NotifyTextChanged(object sender, EventArgs e)
        {
            // A changed result is checked afresh on the next Enter, so a rejected value no longer
            // blocks it.
            validatePass = true;
            // Empty text only blanks the tips label.
            if (!string.IsNullOrEmpty(txtResult.Text))
            {
                try
                {
                    Field curField = currentTask.FieldCheckResult[FieldIndex];
                    // Amount fields are reformatted as cents on every change, and AmountUpper fields
                    // get their Chinese numeral text. For all other types the tips label echoes the
                    // input.
                    switch (curField.FieldType)
                    {
                        case FieldType.Amount:
                            ConvertAmountKeyUp();
                            break;
                        case FieldType.AmountUpper:
                            ConvertAmountTextChanged();
                            break;
                        default:
                            lblTips.Text = txtResult.Text;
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
                lblTips.Text = txtResult.Text;
            }
        }

        /// <summary>
        /// Reacts only to key events from an editor of this type. F1 and F2 copy the trimmed first
        /// or second entry and put the caret at the end. F12 clears the editor.
        /// </summary>
        void txtResult_NotifySwitchFocus(object sender, EventArgs e)
        {
            var ke = e as KeyEventArgs;
            if (ke == null) return;
            var fec = sender as FieldEntryControlCheck;
            if (fec == null) return;
            switch (ke.KeyCode)
            {
                case Keys.F1:
                    fec.Text = txtEntry1.Text.Trim();
                    fec.textBox.SelectionStart = txtEntry1.Text.Trim().Length;
                    break;
                case Keys.F2:
                    fec.Text = txtEntry2.Text.Trim();
                    fec.textBox.SelectionStart = txtEntry2.Text.Trim().Length;
                    break;
                case Keys.F12:
                    fec.Text = "";
                    break;
                case Keys.Enter:
                    {
                        // While the last check failed, Enter does nothing until the text changes.
                        if (validatePass)
                        {
                            try
                            {
                                // An empty result is refused with a message and the row does not
                                // move.
                                if (fec.Text.Length == 0)
                                {
                                    DisplayError(Resources.Resources.GetMessage("Msg_Exception_FieldSubmitEmpty_Error"));
                                    break;
                                }
                                var tips = new TipsController(0, null, null, null, null);
                                tips.BindTipsContentCheck(fec, null, null);
                                // Example: "12\r\n34 " is stored as "1234".
                                string strResult = fec.Text.Trim().Replace("\r\n", "").Trim();
                                Field curField = currentTask.FieldCheckResult[FieldIndex];
                                if (curField != null)
                                {
                                    // The value is stored before it is checked, so a rejected
                                    // value stays in FieldCheckResult.
                                    curField.Cells[0].Value = strResult;
                                    ValidateResultValue(curField);
                                    if (!validatePass)
                                    {
                                        break;
                                    }
                                    // Advances only after a passing check; past the last row this
                                    // submits.
                                    MoveToNextRow(1);
                                }
                            }
                            catch (Exception ex)
                            {
                                log.Error("回车提交任务出错了" + ex.Message);
                            }
                        }
                    }
                    break;
            }
        }

        /// <summary>
        /// Disposes the designer container before the base control.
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
        /// The grid takes about 21.5% of the width on the left and the entry panel the rest. The
        /// grid is read-only and selects one full row at a time. Its SelectionChanged is wired
        /// here, so binding it in the constructor already drives InitialUI. Both entry boxes are
        /// disabled and read-only, so their highlights are for display only.
        /// </summary>
        private void InitializeComponent()
        {
            DataGridViewCellStyle dataGridViewCellStyle1 = new DataGridViewCellStyle();
            this.dataGridView1 = new DataGridView();
            this.Caption = new DataGridViewTextBoxColumn();
            this.tableLayoutPanel1 = new TableLayoutPanel();
            this.panelEntryContainer = new Panel();
            this.lblTips = new Label();
            this.panelResult = new Panel();
            this.txtEntry2 = new RichTextBox();
            this.txtEntry1 = new RichTextBox();
            this.lblFieldName = new Label();
            this.lblException2 = new Label();
            this.lblException1 = new Label();
            this.lblResult = new Label();
            this.lblSecond = new Label();
            this.lblFirst = new Label();
            ((ISupportInitialize)(this.dataGridView1)).BeginInit();
            this.tableLayoutPanel1.SuspendLayout();
            this.panelEntryContainer.SuspendLayout();
            this.SuspendLayout();
            // 
            // dataGridView1
            // 
            this.dataGridView1.AllowUserToAddRows = false;
            this.dataGridView1.AllowUserToDeleteRows = false;
            this.dataGridView1.AllowUserToOrderColumns = true;
            this.dataGridView1.AllowUserToResizeColumns = false;
            this.dataGridView1.AllowUserToResizeRows = false;
            this.dataGridView1.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            this.dataGridView1.AutoSizeRowsMode = DataGridViewAutoSizeRowsMode.AllCells;
            this.dataGridView1.BackgroundColor = Color.White;
            this.dataGridView1.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dataGridView1.Columns.AddRange(new DataGridViewColumn[] { this.Caption });
            this.dataGridView1.Dock = DockStyle.Fill;
            this.dataGridView1.EditMode = DataGridViewEditMode.EditProgrammatically;
            this.dataGridView1.GridColor = Color.White;
            this.dataGridView1.Location = new Point(3, 3);
            this.dataGridView1.MultiSelect = false;
            this.dataGridView1.Name = "dataGridView1";
            this.dataGridView1.ReadOnly = true;
            this.dataGridView1.RowHeadersWidthSizeMode = DataGridViewRowHeadersWidthSizeMode.AutoSizeToDisplayedHeaders;
            dataGridViewCellStyle1.Padding = new Padding(5);
            this.dataGridView1.RowsDefaultCellStyle = dataGridViewCellStyle1;
            this.dataGridView1.RowTemplate.Height = 25;
            this.dataGridView1.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.dataGridView1.ShowCellErrors = false;
            this.dataGridView1.ShowCellToolTips = false;
            this.dataGridView1.ShowEditingIcon = false;
            this.dataGridView1.ShowRowErrors = false;
            this.dataGridView1.Size = new Size(252, 219);
            this.dataGridView1.TabIndex = 0;
            this.dataGridView1.SelectionChanged += new EventHandler(this.dataGridView1_SelectionChanged);
            // 
            // Caption
            // 
            this.Caption.DataPropertyName = "Caption";
            this.Caption.FillWeight = 150F;
            this.Caption.Name = "Caption";
            this.Caption.ReadOnly = true;
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 2;
            this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 21.54648F));
            this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 78.45352F));
            this.tableLayoutPanel1.Controls.Add(this.dataGridView1, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.panelEntryContainer, 1, 0);
            this.tableLayoutPanel1.Dock = DockStyle.Fill;
            this.tableLayoutPanel1.Location = new Point(0, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 1;
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Percent, 50F));
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 225F));
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 225F));
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 225F));
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 225F));
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 225F));
            this.tableLayoutPanel1.Size = new Size(1201, 225);
            this.tableLayoutPanel1.TabIndex = 15;
            // 
            // panelEntryContainer
            // 
            this.panelEntryContainer.Controls.Add(this.lblTips);
            this.panelEntryContainer.Controls.Add(this.panelResult);
            this.panelEntryContainer.Controls.Add(this.txtEntry2);
            this.panelEntryContainer.Controls.Add(this.txtEntry1);
            this.panelEntryContainer.Controls.Add(this.lblFieldName);
            this.panelEntryContainer.Controls.Add(this.lblException2);
            this.panelEntryContainer.Controls.Add(this.lblException1);
            this.panelEntryContainer.Controls.Add(this.lblResult);
            this.panelEntryContainer.Controls.Add(this.lblSecond);
            this.panelEntryContainer.Controls.Add(this.lblFirst);
            this.panelEntryContainer.Dock = DockStyle.Fill;
            this.panelEntryContainer.Location = new Point(261, 3);
            this.panelEntryContainer.Name = "panelEntryContainer";
            this.panelEntryContainer.Size = new Size(937, 219);
            this.panelEntryContainer.TabIndex = 1;
            // 
            // lblTips
            // 
            this.lblTips.AutoSize = true;
            this.lblTips.Font = new Font("Microsoft YaHei", 15F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.lblTips.ForeColor = Color.Red;
            this.lblTips.Location = new Point(129, 167);
            this.lblTips.Name = "lblTips";
            this.lblTips.Padding = new Padding(0, 2, 2, 2);
            this.lblTips.Size = new Size(2, 24);
            this.lblTips.TabIndex = 21;
            // 
            // panelResult
            // 
            this.panelResult.ImeMode = ImeMode.Disable;
            this.panelResult.Location = new Point(128, 132);
            this.panelResult.Name = "panelResult";
            this.panelResult.Size = new Size(781, 51);
            this.panelResult.TabIndex = 24;
            // 
            // txtEntry2
            // 
            this.txtEntry2.BackColor = Color.White;
            this.txtEntry2.BorderStyle = BorderStyle.None;
            this.txtEntry2.Enabled = false;
            this.txtEntry2.Font = new Font("Microsoft YaHei", 12F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.txtEntry2.ForeColor = Color.Red;
            this.txtEntry2.Location = new Point(128, 99);
            this.txtEntry2.Name = "txtEntry2";
            this.txtEntry2.ReadOnly = true;
            this.txtEntry2.ScrollBars = RichTextBoxScrollBars.Vertical;
            this.txtEntry2.Size = new Size(739, 26);
            this.txtEntry2.TabIndex = 19;
            this.txtEntry2.Text = "";
            // 
            // txtEntry1
            // 
            this.txtEntry1.BackColor = Color.White;
            this.txtEntry1.BorderStyle = BorderStyle.None;
            this.txtEntry1.Enabled = false;
            this.txtEntry1.Font = new Font("Microsoft YaHei", 12F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.txtEntry1.Location = new Point(128, 65);
            this.txtEntry1.Name = "txtEntry1";
            this.txtEntry1.ReadOnly = true;
            this.txtEntry1.Size = new Size(739, 26);
            this.txtEntry1.TabIndex = 18;
            this.txtEntry1.Text = "";
            // 
            // lblFieldName
            // 
            this.lblFieldName.Font = new Font("Microsoft YaHei", 12F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.lblFieldName.Location = new Point(24, 15);
            this.lblFieldName.Name = "lblFieldName";
            this.lblFieldName.Size = new Size(76, 15);
            this.lblFieldName.TabIndex = 15;
            // 
            // lblException2
            // 
            this.lblException2.AutoSize = true;
            this.lblException2.Font = new Font("Microsoft YaHei", 10F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.lblException2.ForeColor = Color.Red;
            this.lblException2.Location = new Point(888, 107);
            this.lblException2.Name = "lblException2";
            this.lblException2.Size = new Size(77, 14);
            this.lblException2.TabIndex = 23;
            this.lblException2.Text = "Exception2";
            // 
            // lblException1
            // 
            this.lblException1.AutoSize = true;
            this.lblException1.Font = new Font("Microsoft YaHei", 10F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.lblException1.ForeColor = Color.Red;
            this.lblException1.Location = new Point(888, 76);
            this.lblException1.Name = "lblException1";
            this.lblException1.Size = new Size(77, 14);
            this.lblException1.TabIndex = 22;
            this.lblException1.Text = "Exception1";
            // 
            // lblResult
            // 
            this.lblResult.AutoSize = true;
            this.lblResult.Font = new Font("Microsoft YaHei", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.lblResult.Location = new Point(17, 136);
            this.lblResult.Name = "lblResult";
            this.lblResult.Size = new Size(56, 16);
            this.lblResult.TabIndex = 20;
            this.lblResult.Text = "Check:";
            // 
            // lblSecond
            // 
            this.lblSecond.AutoSize = true;
            this.lblSecond.Font = new Font("Microsoft YaHei", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.lblSecond.Location = new Point(17, 104);
            this.lblSecond.Name = "lblSecond";
            this.lblSecond.Size = new Size(96, 16);
            this.lblSecond.TabIndex = 17;
            this.lblSecond.Text = "Entry2(F2):";
            // 
            // lblFirst
            // 
            this.lblFirst.AutoSize = true;
            this.lblFirst.Font = new Font("Microsoft YaHei", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.lblFirst.Location = new Point(17, 68);
            this.lblFirst.Name = "lblFirst";
            this.lblFirst.Size = new Size(96, 16);
            this.lblFirst.TabIndex = 16;
            this.lblFirst.Text = "Entry1(F1):";
            // 
            // MultiFieldCheckControl
            // 
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.tableLayoutPanel1);
            this.Name = "MultiFieldCheckControl";
            this.Size = new Size(1201, 225);
            ((ISupportInitialize)(this.dataGridView1)).EndInit();
            this.tableLayoutPanel1.ResumeLayout(false);
            this.panelEntryContainer.ResumeLayout(false);
            this.panelEntryContainer.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
