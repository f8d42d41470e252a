/*
 * Builds one demo form that holds a MainTableFieldControl, three stand-alone field entry controls
 * and a grid, each set up from a made-up field description, then runs the form. Info turns a
 * caption, a type, length limits, a case rule and an optional regex into an EntryFieldInfo. A
 * single focus handler is shared by every control that raises NotifySwitchFocus, and the payee box
 * gets its own key and Enter handling, with a small in-memory table behind F5.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using DRANOZA.Snippet.UserControls;
using MINOLIA.BANK.Core.Model;
using RenmeTix.WorkBench.Controls;
using FieldType = MINOLIA.BANK.Core.Model.FieldType;

namespace FieldControls.Example
{
    /// <summary>
    /// One form with 005's MainTableFieldControl and 007's four stand-alone field controls,
    /// each built from a made-up field. Enter moves on; F5 in 收款人 opens its tips table.
    /// </summary>
    static class Program
    {
        /// <summary>
        /// maxLength goes to MaxLength and minLength to Length; caseRule fills both CharacterType
        /// and CharCaseing, and regex fills both the Field's Regex and RegularExpressions.
        /// </summary>
        static EntryFieldInfo Info(string caption, FieldType type, int maxLength, int minLength, string caseRule,
            string regex = "", string regexDescription = "")
        {
            // The same single-cell list is given to both the Field and the EntryFieldInfo, so a
            // change made through one is seen through the other.
            var cells = new List<Cell> { new Cell { Value = "", Position = new Position() } };
            return new EntryFieldInfo
            {
                CaseFormField = new Field { Name = caption, Caption = caption, Regex = regex, RegexDescription = regexDescription, Cells = cells },
                FieldName = caption, FieldCaption = caption, FieldDescription = "", Type = type,
                MaxLength = maxLength, Length = minLength, ViewWidth = 300, CanFutureDate = false,
                CharacterType = caseRule, CharCaseing = caseRule, RegularExpressions = regex, RegexDescription = regexDescription,
                Inclueinfo = "", Exceptinfo = "", AutoSource = "", CatchBaseID = "", Step = ProcessStep.Entry, Cells = cells
            };
        }

        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            var form = new Form { Text = "Field controls", ClientSize = new Size(720, 560) };
            // The flags mean forward, tab stops only, nested controls included, and wrap, so after
            // the last control focus returns to the first; the sender must be a Control or the
            // cast throws.
            EventHandler next = (s, e) => form.SelectNextControl((Control)s, true, true, true, true);

            // 005: a regex field (no digits), upper case, key field, with a tips table on F5
            var payee = new MainTableFieldControl(new FieldDef
            {
                Name = "Payee", Caption = "收款人", Description = "F5 带库", FieldType = DRANOZA.Snippet.UserControls.FieldType.Regex,
                Regex = "[0-9]<<&>>Y", RegexDescription = "收款人不能含数字", CharCaseing = DRANOZA.Snippet.UserControls.CharCaseing.Upper, IsKeyField = true, MaxLength = 20
            }) { Location = new Point(10, 10), Width = 400 };
            var tips = new DataTable();
            tips.Columns.Add("户名");
            tips.Columns.Add("账号");
            tips.Rows.Add("ZHANG SAN", "6222000011112222");
            tips.Rows.Add("LI SI", "6222000033334444");
            tips.Rows.Add("WANG WU", "6222000055556666");
            payee.textBox.KeyDown += (s, e) =>
            {
                if (e.KeyCode != Keys.F5) return;
                // The selection is cleared before each pop-up; a negative result below means no
                // row was taken, and the text is then left as it was.
                payee.PopSelectRowIndex = -1;
                int row = payee.SetPopFrameTip(tips);
                // The row indexes tips, and column 0 is 户名, so picking the second row puts that
                // row's name into the box.
                if (row >= 0) payee.Text = (string)tips.Rows[row][0];
            };
            // The key field check runs before focus moves on.
            payee.TextBoxEnter += (s, e) => { payee.PopKeyFieldCheckForm(); next(payee, e); };

            // 007: a date (MMDDYYYY, no future date), a regex rule, an amount, and a grid
            var date = new FieldEntryControl(Info("出票日期", FieldType.Date, 8, 0, "Normal")) { Location = new Point(10, 80), CatchHost = form };
            date.NotifySwitchFocus += next;
            var voucher = new TestFieldEntryControl(Info("凭证号", FieldType.NumberLetter, 8, 0, "Upper",
                @"^[A-Z]{2}\d{6}$<<&>>N", "凭证号为2位字母加6位数字")) { Location = new Point(10, 150), CatchHost = form };
            voucher.NotifySwitchFocus += next;
            var amountLabel = new Label { Text = "金额:", Location = new Point(10, 228), AutoSize = true };
            var amount = new TextBoxWithCheck { FieldInfo = Info("金额", FieldType.Amount, 12, 3, "Normal"), Location = new Point(60, 224), Width = 250 };
            amount.NotifySwitchFocus += next;

            var gridFields = new List<EntryFieldInfo>
            {
                Info("品名", FieldType.Letter, 10, 0, "Upper"),
                Info("数量", FieldType.Number, 5, 0, "Normal", @"^[1-9]\d*$<<&>>N", "数量须为不以0开头的整数"),
                Info("日期", FieldType.Date, 8, 0, "Normal")
            };
            // This runs after Info has set ViewWidth to 300, so each grid column ends up 170 wide.
            gridFields.ForEach(f => f.ViewWidth = 170);
            var grid = new GridViewWithKeyDown { Location = new Point(10, 270), Size = new Size(600, 220), RowCopyModelEnable = true };
            grid.Fields = gridFields;
            // Fields and Tag hold the same list instance.
            grid.Tag = gridFields;
            // The grid starts with one empty row for entry.
            grid.Rows.Add();

            var help = new Label
            {
                Location = new Point(10, 500), AutoSize = true,
                Text = "回车：下一项（收款人先做关键字段校验）；F5：收款人带库；表格 Ctrl+I 插行，Ctrl+D 删行，Ctrl+Y 复制行"
            };
            // Each control takes the next tab index in the order it is added here, and that order
            // is the one the next handler walks.
            form.Controls.AddRange(new Control[] { payee, date, voucher, amountLabel, amount, grid, help });
            Application.Run(form);
        }
    }
}
