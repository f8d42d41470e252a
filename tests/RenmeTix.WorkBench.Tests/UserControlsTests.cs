/*
 * Tests the entry controls for snippet fields: regex and date checks, per-character filtering
 * driven by a field definition, and the MainTableFieldControl text box. It also covers the
 * control's pop-up pick list and the double-entry check form. Driver calls show controls, type
 * text, press Enter, run validation, read error text and answer dialogs as they open, so each UI
 * test runs without a person at the keyboard.
 */
using System;
using System.Data;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using DRANOZA.Snippet.UserControls;
using DRANOZA.Snippet.UserControls.Service;
using Xunit;

namespace RenmeTix.WorkBench.Tests
{
    public class UserControlsTests
    {
        /// <summary>
        /// Builds a shown control whose regex refuses digits, which upper-cases input and allows up
        /// to 20 characters; several tests start from it.
        /// </summary>
        static MainTableFieldControl Payee()
        {
            return Driver.Shown(new MainTableFieldControl(new FieldDef
            {
                Caption = "收款人", FieldType = FieldType.Regex, Regex = "[0-9]<<&>>Y", RegexDescription = "不能含数字",
                CharCaseing = CharCaseing.Upper, MaxLength = 20
            }));
        }

        [Fact]
        public void RegexMatchReportsPasses()
        {
            var match = new RegexMatch();
            Assert.True(match.IsRegexMatch(@"^\d{3}$", "123"));
            Assert.False(match.IsRegexMatch(@"^\d{3}$", "12a"));
            // Text after <<&>> carries flags. With a first flag of Y, a match counts as failure,
            // so a digit fails and letters pass; with N the plain match result stands.
            Assert.False(match.IsRegexMatch(@"\d<<&>>Y,N", "a1"));
            Assert.True(match.IsRegexMatch(@"\d<<&>>Y,N", "ab"));
            Assert.False(match.IsRegexMatch(@"^\d+$<<&>>N,N", "ab"));
            // DateValidate reads yyyyMMdd with leap years: a leap day passes in a leap year and
            // fails in other years, and a month-first string fails.
            Assert.True(match.DateValidate("20240229"));
            Assert.False(match.DateValidate("20230229"));
            Assert.False(match.DateValidate("03152024"));
        }

        [Fact]
        public void FieldDefCharRulesAndOcrResult()
        {
            var field = new FieldDef { FieldType = FieldType.Date, IncludeInfo = "/" };
            // Date fields accept digits plus the IncludeInfo characters; LetterSymbol fields
            // accept letters and symbols but not digits.
            Assert.True(field.IsValidChar('1') && field.IsValidChar('/'));
            Assert.False(field.IsValidChar('a'));
            field.FieldType = FieldType.LetterSymbol;
            Assert.True(field.IsValidChar('a') && field.IsValidChar('#'));
            Assert.False(field.IsValidChar('1'));
            field.FieldType = FieldType.Regex;
            // A Regex field with no pattern accepts any character; once the Y-flagged pattern is
            // set, a character that matches it is refused.
            Assert.True(field.IsValidChar('1'));
            field.Regex = "[0-9]<<&>>Y";
            Assert.True(field.IsValidChar('a'));
            Assert.False(field.IsValidChar('1'));
            field.id = "F1";
            field.OCRResult = "123";
            Assert.Equal("F1", field.id);
            Assert.Equal("123", field.OCRResult);
        }

        [Fact]
        public void MainTableFieldControlFiltersUpperCasesChecksAndRaisesEnter()
        {
            var payee = Payee();
            int entered = 0;
            payee.TextBoxEnter += (s, e) => entered++;
            // Typing drops the digit and upper-cases the rest, so "ab1c" becomes "ABC".
            Driver.Type(payee.textBox, "ab1c");
            Assert.Equal("ABC", payee.Text);
            Driver.DialogEnter(payee);
            Assert.Equal(1, entered);

            // Setting Text directly skips the key filter, so validation must catch the digit and
            // report RegexDescription as the error.
            payee.Text = "AB1";
            Assert.False(Driver.Validating(payee.textBox));
            Assert.Equal("不能含数字", Driver.Error(typeof(MainTableFieldControl), payee));
            // Clearing Regex and switching to Date makes validation use the date rule and its own
            // message.
            payee.FieldDef.Regex = "";
            payee.FieldDef.FieldType = FieldType.Date;
            payee.Text = "20230229";
            Assert.False(Driver.Validating(payee.textBox));
            Assert.Equal("日期格式错误", Driver.Error(typeof(MainTableFieldControl), payee));
            payee.Text = "20240229";
            Assert.True(Driver.Validating(payee.textBox));

            // A control built without a FieldDef still raises TextBoxEnter on Enter.
            var bare = Driver.Shown(new MainTableFieldControl());
            bare.TextBoxEnter += (s, e) => entered++;
            Driver.DialogEnter(bare);
            Assert.Equal(2, entered);
        }

        [Fact]
        public void PopTipReturnsThePickedRowAndKeepsItOnEsc()
        {
            var payee = Payee();
            var tips = new DataTable();
            tips.Columns.Add("户名");
            foreach (string name in new[] { "ZHANG", "LI", "WANG" }) tips.Rows.Add(name);
            Func<Form, DataGridView> rows = f => f.Controls.OfType<DataGridView>().Single();
            // The handler is registered before the modal list opens; it selects row index 2 and
            // presses Return, so SetPopFrameTip returns 2.
            Driver.WhenShown(f => f is PopTip && rows(f).RowCount == 3, tip =>
            {
                rows(tip).CurrentCell = rows(tip)[0, 2];
                Driver.CmdKey(tip, Keys.Return);
            });
            Assert.Equal(2, payee.SetPopFrameTip(tips));
            // Escape closes the list, and the call still returns 2, the row picked the time
            // before.
            Driver.WhenShown(f => f is PopTip, tip => Driver.CmdKey(tip, Keys.Escape));
            Assert.Equal(2, payee.SetPopFrameTip(tips));
        }

        [Fact]
        public void KeyFieldCheckFormKeepsAnAgreedValueAndWritesBackTheChosenOne()
        {
            var payee = Payee();
            payee.Text = "LI SI";
            // The check form offers a second entry box. When that entry matches the original
            // ignoring case, the form closes with OK and the original text is kept.
            using (var check = new KeyFieldCheckForm(payee))
            {
                check.Show();
                var second = check.Controls.OfType<MainTableFieldControl>().First();
                Driver.Type(second.textBox, "li si");
                Driver.DialogEnter(second);
                Assert.Equal(DialogResult.OK, check.DialogResult);
                Assert.Equal("LI SI", payee.Text);
            }
            using (var check = new KeyFieldCheckForm(payee))
            {
                check.Show();
                var boxes = check.Controls.OfType<MainTableFieldControl>().ToArray();
                // A differing second entry keeps the form open, shows a tip and enables a third
                // box for the checked value. Answering Yes to the confirm box writes that value
                // back upper-cased.
                Driver.Type(boxes[0].textBox, "li s");
                Driver.DialogEnter(boxes[0]);
                Assert.NotEqual(DialogResult.OK, check.DialogResult);
                Assert.Equal("两次录入不一致，请录入校验结果后回车。", check.Controls.Find("lblTips", false).Single().Text);
                Assert.True(boxes[1].Enabled);
                Driver.Type(boxes[1].textBox, "wang wu");
                Driver.WhenShown(f => f.Text == "提示", box => box.DialogResult = DialogResult.Yes);
                Driver.DialogEnter(boxes[1]);
                Assert.Equal(DialogResult.OK, check.DialogResult);
                Assert.Equal("WANG WU", payee.Text);
            }
        }
    }
}
