using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using MINOLIA.BANK.Core.Model;
using RenmeTix.WorkBench.Controls;
using Xunit;

namespace RenmeTix.WorkBench.Tests
{
    /// <summary>像用户一样按键：KeyDown、KeyPress（处理程序未滤掉的字符进入文本框）、KeyUp</summary>
    internal static class UserKeys
    {
        static void Raise(Control c, string method, EventArgs e)
        {
            typeof(Control).GetMethod(method, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(c, new object[] { e });
        }

        public static void Press(TextBox box, Keys key, char ch = '\0')
        {
            var down = new KeyEventArgs(key);
            Raise(box, "OnKeyDown", down);
            if (ch != '\0' && !down.SuppressKeyPress)
            {
                var press = new KeyPressEventArgs(ch);
                Raise(box, "OnKeyPress", press);
                if (!press.Handled && !char.IsControl(press.KeyChar)) box.SelectedText = press.KeyChar.ToString();
            }
            Raise(box, "OnKeyUp", new KeyEventArgs(key));
        }

        public static void Type(TextBox box, string text)
        {
            foreach (char ch in text)
                Press(box, char.IsLetterOrDigit(ch) ? (Keys)char.ToUpper(ch) : Keys.Space, ch);
        }

        public static bool Validating(Control c)
        {
            var e = new System.ComponentModel.CancelEventArgs();
            Raise(c, "OnValidating", e);
            return !e.Cancel;
        }

        public static string Error(Type owner, Control c)
        {
            var provider = (ErrorProvider)owner.GetField("errorProvider", BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Static).GetValue(null);
            return provider.GetError(c);
        }

        public static T Shown<T>(T control) where T : Control
        {
            var form = new Form();
            form.Controls.Add(control);
            form.Show();
            return control;
        }
    }

    public class FieldControlsTests
    {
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
            var date = Info(FieldType.Date);
            Assert.True(date.IsValaidChar('7') && date.IsValaidChar(' '));
            Assert.False(date.IsValaidChar('a'));
            var letters = Info(FieldType.Letter);
            letters.Inclueinfo = "-";
            letters.Exceptinfo = "Q";
            Assert.True(letters.IsValaidChar('b') && letters.IsValaidChar('-'));
            Assert.False(letters.IsValaidChar('q') || letters.IsValaidChar('1'));
            var noDigits = Info(FieldType.Regex, regex: "[0-9]<<&>>Y");
            Assert.True(noDigits.IsValaidChar('a'));
            Assert.False(noDigits.IsValaidChar('5'));
        }

        [Fact]
        public void FieldEntryControlFiltersDateKeysChecksTheDateAndMovesOnEnter()
        {
            var info = Info(FieldType.Date, maxLength: 8);
            var control = UserKeys.Shown(new FieldEntryControl(info));
            int moved = 0;
            control.NotifySwitchFocus += (s, e) => moved++;

            UserKeys.Type(control.textBox, "13x45");
            Assert.Equal("1345", control.Text);
            UserKeys.Press(control.textBox, Keys.Return, '\r');
            Assert.Equal("日期格式错误", UserKeys.Error(typeof(FieldEntryControl), control));
            control.Text = "12312099";
            UserKeys.Press(control.textBox, Keys.Return, '\r');
            Assert.Equal("未来日期", UserKeys.Error(typeof(FieldEntryControl), control));
            Assert.False(UserKeys.Validating(control.textBox));
            Assert.Equal(0, moved);

            control.Text = "";
            UserKeys.Type(control.textBox, "031524");
            UserKeys.Press(control.textBox, Keys.Return, '\r');
            Assert.Equal(1, moved);
            Assert.Equal("03152024", info.CaseFormField.Cells[0].Value);
            Assert.Equal("", UserKeys.Error(typeof(FieldEntryControl), control));
        }

        [Fact]
        public void TestFieldEntryControlUpperCasesChecksItsRuleAndMovesOnEnter()
        {
            var info = Info(FieldType.NumberLetter, "Upper", @"^[A-Z]{2}\d{6}$<<&>>N", maxLength: 8);
            var control = UserKeys.Shown(new TestFieldEntryControl(info));
            int moved = 0, errors = 0;
            control.NotifySwitchFocus += (s, e) => moved++;
            control.NotifyError += (s, e) => errors++;

            UserKeys.Type(control.textBox, "ab12");
            UserKeys.Press(control.textBox, Keys.Return, '\r');
            Assert.Equal("AB12", control.Text);
            Assert.Equal(new[] { 0, 1 }, new[] { moved, errors });
            Assert.Equal("格式不对", UserKeys.Error(typeof(TestFieldEntryControl), control));

            UserKeys.Type(control.textBox, "3456");
            UserKeys.Press(control.textBox, Keys.Return, '\r');
            Assert.Equal(1, moved);
            Assert.Equal("AB123456", info.CaseFormField.DefaultValue);
        }

        [Fact]
        public void TextBoxWithCheckFiltersAmountKeysChecksLengthAndMovesOnEnter()
        {
            var box = UserKeys.Shown(new TextBoxWithCheck { FieldInfo = Info(FieldType.Amount, minLength: 3) });
            int moved = 0;
            box.NotifySwitchFocus += (s, e) => moved++;

            UserKeys.Type(box, "1a2");
            UserKeys.Press(box, Keys.Return, '\r');
            Assert.Equal("12", box.Text);
            Assert.Equal(0, moved);
            Assert.NotEqual("", UserKeys.Error(typeof(TextBoxWithCheck), box));

            UserKeys.Type(box, "3");
            UserKeys.Press(box, Keys.Return, '\r');
            Assert.Equal(1, moved);
            Assert.Equal("", UserKeys.Error(typeof(TextBoxWithCheck), box));
        }

        [Fact]
        public void GridFiltersCellKeysRejectsAWrongCellAndInsertsDeletesAndCopiesRows()
        {
            var fields = new List<EntryFieldInfo> { Info(FieldType.Letter, "Upper"), Info(FieldType.Number, regex: @"^[1-9]\d*$<<&>>N") };
            var grid = UserKeys.Shown(new GridViewWithKeyDown { RowCopyModelEnable = true });
            grid.Fields = fields;
            grid.Tag = fields;
            grid.Rows.Add();
            grid.Focus();

            grid.CurrentCell = grid[0, 0];
            grid.BeginEdit(true);
            UserKeys.Type((TextBox)grid.EditingControl, "ab1c");
            Assert.True(grid.EndEdit());
            Assert.Equal("ABC", grid[0, 0].Value);

            grid.CurrentCell = grid[1, 0];
            grid.BeginEdit(true);
            UserKeys.Type((TextBox)grid.EditingControl, "05");
            Assert.False(grid.EndEdit());
            Assert.Equal("格式不对", UserKeys.Error(typeof(GridViewWithKeyDown), grid));
            grid.EditingControl.Text = "5";
            Assert.True(grid.EndEdit());

            Func<string[]> rows = () => grid.Rows.Cast<DataGridViewRow>().Select(r => r.Cells[0].Value + "|" + r.Cells[1].Value).ToArray();
            Action<Keys> ctrl = key => typeof(Control).GetMethod("OnKeyUp", BindingFlags.NonPublic | BindingFlags.Instance)
                .Invoke(grid, new object[] { new KeyEventArgs(Keys.Control | key) });
            ctrl(Keys.Y);
            Assert.Equal(new[] { "ABC|5", "ABC|5" }, rows());
            ctrl(Keys.I);
            Assert.Equal(new[] { "|", "ABC|5", "ABC|5" }, rows());
            grid.CurrentCell = grid[0, 0];
            ctrl(Keys.D);
            Assert.Equal(new[] { "ABC|5", "ABC|5" }, rows());
        }
    }
}
