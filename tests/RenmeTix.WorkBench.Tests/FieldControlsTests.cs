/*
 * Tests the entry controls one at a time on shown forms: EntryFieldInfo's per-character rules,
 * FieldEntryControl, TestFieldEntryControl, TextBoxWithCheck and GridViewWithKeyDown. Each control
 * is built from an EntryFieldInfo made by Info, and keys go through Driver so the controls' own
 * filters run. Results are read from the text, the control's errorProvider, counts of
 * NotifySwitchFocus and NotifyError, or the field's cells. Grids get their field list through
 * Fields and, for unbound rows, also through Tag. Their non-public key handlers are reached by
 * reflection.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using MINOLIA.BANK.Core.Model;
using RenmeTix.WorkBench.Controls;
using Xunit;

namespace RenmeTix.WorkBench.Tests
{
    public class FieldControlsTests
    {
        /// <summary>
        /// One list with a single empty cell is put in both CaseFormField.Cells and Cells, so a
        /// value saved through either is seen through the other. caseRule sets both the character
        /// type and the casing, and minLength goes to Length.
        /// </summary>
        static EntryFieldInfo Info(FieldType type, string caseRule = "Normal", string regex = "", int minLength = 0, int maxLength = 10)
        {
            var cells = new List<Cell> { new Cell { Value = "", Position = new Position() } };
            return new EntryFieldInfo
            {
                CaseFormField = new Field { Regex = regex, RegexDescription = "格式不对", Cells = cells },
                FieldName = "F" + type, FieldCaption = "字段", FieldDescription = "", Type = type, MaxLength = maxLength,
                Length = minLength, ViewWidth = 200, CanFutureDate = false, CharacterType = caseRule, CharCaseing = caseRule,
                RegularExpressions = regex, RegexDescription = "格式不对", Inclueinfo = "", Exceptinfo = "", AutoSource = "",
                CatchBaseID = "", Step = ProcessStep.Entry, Cells = cells
            };
        }

        [Fact]
        public void EntryFieldInfoCharRules()
        {
            // Date fields take digits and space but not letters. Letter fields also take
            // characters listed in Inclueinfo and drop those in Exceptinfo, and the excluded Q is
            // expected to refuse lowercase q as well.
            var date = Info(FieldType.Date);
            Assert.True(date.IsValidChar('7') && date.IsValidChar(' '));
            Assert.False(date.IsValidChar('a'));
            var letters = Info(FieldType.Letter);
            letters.Inclueinfo = "-";
            letters.Exceptinfo = "Q";
            Assert.True(letters.IsValidChar('b') && letters.IsValidChar('-'));
            Assert.False(letters.IsValidChar('q') || letters.IsValidChar('1'));
            // A Regex field whose rule is a digit class with the Y flag refuses each digit as it
            // is keyed.
            var noDigits = Info(FieldType.Regex, regex: "[0-9]<<&>>Y");
            Assert.True(noDigits.IsValidChar('a'));
            Assert.False(noDigits.IsValidChar('5'));
        }

        [Fact]
        public void FieldEntryControlFiltersDateKeysChecksTheDateAndMovesOnEnter()
        {
            var info = Info(FieldType.Date, maxLength: 8);
            var control = Driver.Shown(new FieldEntryControl(info));
            int moved = 0;
            control.NotifySwitchFocus += (s, e) => moved++;

            // The x is dropped as typed. 1345 is not a date, so Enter sets the format error.
            // 12312099 is a real future date, and with CanFutureDate false it gets the future-date
            // error and fails validation. Neither case moves focus.
            Driver.Type(control.textBox, "13x45");
            Assert.Equal("1345", control.Text);
            Driver.Press(control.textBox, Keys.Return, '\r');
            Assert.Equal("日期格式错误", Driver.Error(typeof(FieldEntryControl), control));
            control.Text = "12312099";
            Driver.Press(control.textBox, Keys.Return, '\r');
            Assert.Equal("未来日期", Driver.Error(typeof(FieldEntryControl), control));
            Assert.False(Driver.Validating(control.textBox));
            Assert.Equal(0, moved);

            control.Text = "";
            // 031524 has a two-digit year. Enter accepts it, moves focus once, clears the error
            // and saves it into the shared cell with the year written as 2024.
            Driver.Type(control.textBox, "031524");
            Driver.Press(control.textBox, Keys.Return, '\r');
            Assert.Equal(1, moved);
            Assert.Equal("03152024", info.CaseFormField.Cells[0].Value);
            Assert.Equal("", Driver.Error(typeof(FieldEntryControl), control));
        }

        [Fact]
        public void TestFieldEntryControlUpperCasesChecksItsRuleAndMovesOnEnter()
        {
            // The rule needs two capitals and six digits. Upper casing turns ab12 into AB12, which
            // is too short, so Enter raises NotifyError once and focus stays. With 3456 appended
            // the value matches, focus moves, and AB123456 is saved as the field's DefaultValue.
            var info = Info(FieldType.NumberLetter, "Upper", @"^[A-Z]{2}\d{6}$<<&>>N", maxLength: 8);
            var control = Driver.Shown(new TestFieldEntryControl(info));
            int moved = 0, errors = 0;
            control.NotifySwitchFocus += (s, e) => moved++;
            control.NotifyError += (s, e) => errors++;

            Driver.Type(control.textBox, "ab12");
            Driver.Press(control.textBox, Keys.Return, '\r');
            Assert.Equal("AB12", control.Text);
            Assert.Equal(new[] { 0, 1 }, new[] { moved, errors });
            Assert.Equal("格式不对", Driver.Error(typeof(TestFieldEntryControl), control));

            Driver.Type(control.textBox, "3456");
            Driver.Press(control.textBox, Keys.Return, '\r');
            Assert.Equal(1, moved);
            Assert.Equal("AB123456", info.CaseFormField.DefaultValue);
        }

        [Fact]
        public void TextBoxWithCheckFiltersAmountKeysChecksLengthAndMovesOnEnter()
        {
            // Amount keys drop the letter, leaving 12, which is under the minimum length of 3, so
            // Enter sets an error and stays. Adding 3 makes 123, which passes, clears the error
            // and moves focus.
            var box = Driver.Shown(new TextBoxWithCheck { FieldInfo = Info(FieldType.Amount, minLength: 3) });
            int moved = 0;
            box.NotifySwitchFocus += (s, e) => moved++;

            Driver.Type(box, "1a2");
            Driver.Press(box, Keys.Return, '\r');
            Assert.Equal("12", box.Text);
            Assert.Equal(0, moved);
            Assert.NotEqual("", Driver.Error(typeof(TextBoxWithCheck), box));

            Driver.Type(box, "3");
            Driver.Press(box, Keys.Return, '\r');
            Assert.Equal(1, moved);
            Assert.Equal("", Driver.Error(typeof(TextBoxWithCheck), box));
        }

        [Fact]
        public void GridFiltersCellKeysRejectsAWrongCellAndInsertsDeletesAndCopiesRows()
        {
            // Column 0 is an upper-case letter field. Column 1 is a number field whose rule
            // refuses a leading zero.
            var fields = new List<EntryFieldInfo> { Info(FieldType.Letter, "Upper"), Info(FieldType.Number, regex: @"^[1-9]\d*$<<&>>N") };
            var grid = Driver.Shown(new GridViewWithKeyDown { RowCopyModelEnable = true });
            grid.Fields = fields;
            grid.Tag = fields;
            grid.Rows.Add();
            grid.Focus();

            grid.CurrentCell = grid[0, 0];
            grid.BeginEdit(true);
            // In the letter cell the digit is dropped and the rest upper-cased, so ab1c ends as
            // ABC.
            Driver.Type((TextBox)grid.EditingControl, "ab1c");
            Assert.True(grid.EndEdit());
            Assert.Equal("ABC", grid[0, 0].Value);

            grid.CurrentCell = grid[1, 0];
            grid.BeginEdit(true);
            // 05 fails the number rule, so EndEdit returns false and the rule description sits on
            // the grid's errorProvider until 5 replaces it.
            Driver.Type((TextBox)grid.EditingControl, "05");
            Assert.False(grid.EndEdit());
            Assert.Equal("格式不对", Driver.Error(typeof(GridViewWithKeyDown), grid));
            grid.EditingControl.Text = "5";
            Assert.True(grid.EndEdit());

            Func<string[]> rows = () => grid.Rows.Cast<DataGridViewRow>().Select(r => r.Cells[0].Value + "|" + r.Cells[1].Value).ToArray();
            // The grid's row shortcuts are handled on key-up, so Ctrl combinations are sent
            // straight to OnKeyUp.
            Action<Keys> ctrl = key => typeof(Control).GetMethod("OnKeyUp", BindingFlags.NonPublic | BindingFlags.Instance)
                .Invoke(grid, new object[] { new KeyEventArgs(Keys.Control | key) });
            ctrl(Keys.Y);
            Assert.Equal(new[] { "ABC|5", "ABC|5" }, rows());
            Assert.Equal(2, fields[1].Cells.Count);
            ctrl(Keys.I);
            Assert.Equal(new[] { "|", "ABC|5", "ABC|5" }, rows());
            grid.CurrentCell = grid[0, 0];
            ctrl(Keys.D);
            Assert.Equal(new[] { "ABC|5", "ABC|5" }, rows());
        }

        [Fact]
        public void AFullCellMovesOnAfterACtrlShortcut()
        {
            var fields = new List<EntryFieldInfo> { Info(FieldType.Letter, maxLength: 2) };
            var grid = Driver.Shown(new GridViewWithKeyDown());
            grid.Fields = fields;
            grid.Tag = fields;
            grid.Rows.Add();
            grid.Focus();
            int moved = 0;
            grid.NotifySwitchFocus += (s, e) => moved++;

            grid.CurrentCell = grid[0, 0];
            grid.BeginEdit(true);
            var cell = (TextBox)grid.EditingControl;
            // After a Ctrl shortcut and a press of the Control key alone, typing ab fills the
            // two-character cell, and that must still move focus once.
            Driver.Press(cell, Keys.Control | Keys.Y);
            Driver.Press(cell, Keys.ControlKey);
            Driver.Type(cell, "ab");
            Assert.Equal(1, moved);
        }

        [Fact]
        public void ABoundGridChecksItsCellsAndTakesANewRowOnEnter()
        {
            var fields = new List<EntryFieldInfo> { Info(FieldType.Number, regex: @"^[1-9]\d*$<<&>>N") };
            var table = new DataTable();
            table.Columns.Add(fields[0].FieldName);
            table.Rows.Add("5");
            var grid = Driver.Shown(new GridViewWithKeyDown());
            grid.Fields = fields;
            // Bound to a DataTable rather than Tag rows. 05 is refused by the rule and 7 is
            // accepted, and then Return through the grid's own key processing adds a second row to
            // the table.
            grid.DataSource = table;
            grid.Focus();

            grid.CurrentCell = grid[0, 0];
            grid.BeginEdit(true);
            grid.EditingControl.Text = "05";
            Assert.False(grid.EndEdit());
            grid.EditingControl.Text = "7";
            Assert.True(grid.EndEdit());
            typeof(DataGridView).GetMethod("ProcessDataGridViewKey", BindingFlags.NonPublic | BindingFlags.Instance)
                .Invoke(grid, new object[] { new KeyEventArgs(Keys.Return) });
            Assert.Equal(2, table.Rows.Count);
        }

        [Fact]
        public void GridTakesEnterOnAnEmptyCellAndPastesASpreadsheetRow()
        {
            var fields = new List<EntryFieldInfo> { Info(FieldType.Letter), Info(FieldType.Letter) };
            var grid = Driver.Shown(new GridViewWithKeyDown());
            grid.Fields = fields;
            grid.Tag = fields;
            grid.Rows.Add();
            int moved = 0;
            grid.NotifySwitchFocus += (s, e) => moved++;
            // With the cell emptied, Enter arriving as a dialog key moves focus instead of being
            // refused.
            grid.EndEdit();
            grid[0, 0].Value = null;
            Driver.DialogEnter(grid);
            Assert.Equal(1, moved);

            grid.CurrentCell = grid[0, 0];
            // One tab-separated spreadsheet row with a trailing line break fills both columns of
            // the current row and adds no row.
            Clipboard.SetText("x\ty\r\n");
            grid.DataGridViewCellPaste();
            Assert.Equal(1, grid.RowCount);
            Assert.Equal(new object[] { "x", "y" }, new[] { grid[0, 0].Value, grid[1, 0].Value });
        }
    }
}
