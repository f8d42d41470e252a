using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using DRANOZA.User.Client.Model;
using MINOLIA.BANK.Core.Model;
using RenmeTix.WorkBench.Controls;
using RenmeTix.WorkBench.EntryDispatchService;
using RenmeTix.WorkBench.RibbonForm;
using RenmeTix.WorkBench.Tips;
using RenmeTix.WorkBench.Utility;
using Xunit;

namespace RenmeTix.WorkBench.Tests
{
    public class CheckJobTests
    {
        /// <summary>Two users' entries of case C001, submitted through the entry dispatch service.</summary>
        private static StandInServer.Server ServerWithTwoEntries(params string[][] values)
        {
            // values[i][f] is the text user i puts into field f. entry1 and entry2 each request a
            // task in turn, so both receive the same first case as its two entries.
            StandInServer.Server server = Driver.StartServer();
            IEntryDispatchService entryService = ServerHelper.CreateRemoteObject<IEntryDispatchService>("BasicHttpBinding_IEntryDispatchService");
            string[] users = { "entry1", "entry2" };
            for (int i = 0; i < 2; i++)
            {
                User user = new User { UserName = users[i] };
                EntryTask task = entryService.RequestAutoTask(user);
                for (int f = 0; f < task.EntryField.Count; f++)
                {
                    // Only the first cell of each field is filled. The server then stamps each
                    // field with the submitting user's name.
                    task.EntryField[f].Cells[0].Value = values[i][f];
                }
                entryService.Submit(user, task);
            }
            return server;
        }

        private static void Press(MultiFieldCheckControl check, Keys key, string text = "")
        {
            // Types text into the inner text box of the current result box, then presses key on
            // that same box. This is how every field is answered in these tests.
            Driver.Type(check.txtResult.textBox, text);
            Driver.Press(check.txtResult.textBox, key);
        }

        [Fact]
        public void CheckButtonShowsBothEntriesTakesTheResultsAndSubmitsThem()
        {
            // The two entries differ in fields 0, 1, 3 and 6 and agree in fields 2, 4, 5 and 7.
            StandInServer.Server server = ServerWithTwoEntries(
                new[] { "20240115", "1,234.56", "6222021", "2", "ABC123", "pay", "102", "CNY" },
                new[] { "20240116", "1,234.59", "6222021", "3", "ABC123", "pay", "103", "CNY" });
            // The check task is requested under the name "checker", and the server binds the case
            // to that checker.
            UserHelper.UserName = "checker";
            UserHelper.UserInfo = new UserInfo { UserName = "checker", Name = "王五" };
            DataCenter dataCenter = new DataCenter();
            dataCenter.Show();
            Driver.Find<Button>(dataCenter, "btnCheck").PerformClick();
            MultiFieldCheckControl check = Driver.Find<MultiFieldCheckControl>(dataCenter);

            // The second entry box shows entry2's value for field 0.
            Assert.Equal("20240116", Driver.Find<RichTextBox>(check, "txtEntry2").Text);
            Assert.Equal("金额处有涂改", Driver.Find<Label>(check, "lblException2").Text);

            // F1 takes the first entry's value and F2 the second's, and Return accepts it. Field 0
            // becomes 20240115, field 1 becomes 1,234.59 and field 2 becomes 6222021.
            Press(check, Keys.F1);
            Press(check, Keys.Return);
            Press(check, Keys.F2);
            Press(check, Keys.Return);
            Press(check, Keys.F1);
            Press(check, Keys.Return);
            // Field 3 is typed by hand as "2". For field 4, "ab12" is refused, so FieldIndex stays
            // 4 and the box must be cleared before "abc123" is typed. The expected result shows it
            // stored as ABC123.
            Press(check, Keys.Return, "2");
            Press(check, Keys.Return, "ab12");
            Assert.Equal(4, check.FieldIndex);
            check.txtResult.Text = "";
            Press(check, Keys.Return, "abc123");
            Press(check, Keys.F2);
            Press(check, Keys.Return);
            // 103 is a key in the field's tips table, so field 6 ends as the tips content 中国农业银行
            // rather than the typed code.
            Press(check, Keys.Return, "103");
            Press(check, Keys.F1);
            Press(check, Keys.Return);

            Label message = Driver.Find<Label>(dataCenter, "lblMessage");
            Assert.Equal("任务已提交。", message.Text);
            Assert.Equal(new[] { "20240115", "1,234.59", "6222021", "2", "ABC123", "pay", "中国农业银行", "CNY" },
                server.Results["C001"].Select(f => f.Cells[0].Value));
            // C001 now has a result, so a second request finds no case to check.
            Driver.Find<Button>(dataCenter, "btnCheck").PerformClick();
            Assert.Equal("当前没有可分配的任务。", message.Text);
            dataCenter.Dispose();
        }

        private static Field Field(FieldType type, string value, string regex = "")
        {
            // Builds a one-cell field entered by entry1 with MaxLength 20 and the given rule. Name
            // is the type's name, so both Other fields share the name "Other".
            return new Field { Name = type.ToString(), Caption = "字段", FieldType = type, MaxLength = 20, Regex = regex, RegexDescription = "不合规则", UserName = "entry1", Cells = new List<Cell> { new Cell { Value = value } } };
        }

        [Fact]
        public void TheResultMustBeADateAsEnteredAndMeetTheRuleOrBeConfirmedAfterARefusal()
        {
            List<Field> entry = new List<Field> { Field(FieldType.Date, "20240115"), Field(FieldType.Other, "ABC", "^[A-Z]{3}$"), Field(FieldType.Other, "pay", "^[^0-9]*$<<&>>N,N") };
            // Both entries are the same list, so they agree on every field.
            CheckTask task = new CheckTask { Id = "T1", CaseForm = new CaseForm(), FieldCheck1 = entry, FieldCheck2 = entry };
            MultiFieldCheckControl check = Driver.Shown(new MultiFieldCheckControl(task, null));
            int submitted = 0;
            check.SubmitTaskEvent += () => submitted++;
            FieldEntryControlCheck first = check.txtResult;

            // Month 13 is not a date, so the value is refused and FieldIndex stays 0.
            Press(check, Keys.Return, "20241301");
            Assert.Equal(0, check.FieldIndex);
            check.txtResult.Text = "";
            Press(check, Keys.Return, "20240115");
            // Accepting a field disposes the old result box, and a new one takes its place in
            // txtResult.
            Assert.True(first.IsDisposed);
            Press(check, Keys.Return, "AB1");
            // AB1 breaks ^[A-Z]{3}$, so the field's RegexDescription appears in lblTips and the
            // field is not accepted.
            Assert.Equal("不合规则", Driver.Find<Label>(check, "lblTips").Text);
            Driver.Settle();
            check.txtResult.Text = "";
            Press(check, Keys.Return, "ABD");
            Assert.Equal(2, check.FieldIndex);

            // The Confirm box is answered No, so "pay 1", which breaks the third rule, is not
            // taken and the index stays 2. "pay" is then accepted, and since it is the last field,
            // SubmitTaskEvent fires once.
            Driver.WhenShown(f => f.Text == "Confirm", box => box.DialogResult = DialogResult.No);
            Press(check, Keys.Return, "pay 1");
            Assert.Equal(2, check.FieldIndex);
            check.txtResult.Text = "";
            Press(check, Keys.Return, "pay");
            Assert.Equal(1, submitted);
            Assert.Equal(new[] { "20240115", "ABD", "pay" }, task.FieldCheckResult.Select(f => f.Cells[0].Value));
        }

        [Fact]
        public void TipsControllerPutsTheTipContentOfATipsFieldIntoTheResult()
        {
            Driver.StartServer();
            FieldEntryControlCheck result = new FieldEntryControlCheck(new EntryFieldInfo { IsTips = true, TipsName = "BankCode", MaxLength = 20, AutoSource = "", CharacterType = "None" });
            // A null service makes BindTipsContentCheck build its client from configuration, which
            // reaches the server started above.
            TipsController tips = new TipsController(0, null, null, null, null);
            result.Text = "104";
            tips.BindTipsContentCheck(result, null, null);
            Assert.Equal("中国银行", result.Text);
            result.Text = "999";
            tips.BindTipsContentCheck(result, null, null);
            Assert.Equal("999", result.Text);
            // With IsTips off, the lookup is skipped and "104" stays instead of becoming 中国银行.
            result.FieldInfo.IsTips = false;
            result.Text = "104";
            tips.BindTipsContentCheck(result, null, null);
            Assert.Equal("104", result.Text);
        }

        [Fact]
        public void ResultBoxesSharingAPanelEachTakeTheirOwnChoiceTellEveryEditAndCallAnOddYearAFormatError()
        {
            System.Data.DataTable banks = new System.Data.DataTable();
            banks.Columns.Add("Name");
            banks.Rows.Add("ABC");
            banks.Rows.Add("ABD");
            System.Func<FieldType, FieldEntryControlCheck> box = type => new FieldEntryControlCheck(new EntryFieldInfo { Type = type, MaxLength = 8, ViewWidth = 200, AutoSource = "", CharacterType = "None", Inclueinfo = "", Exceptinfo = "" });
            FieldEntryControlCheck first = Driver.Shown(box(FieldType.Other)), second = box(FieldType.Other);
            first.Parent.Controls.Add(second);
            // Both boxes share one parent as their catch host and one autocomplete table with the
            // rows ABC and ABD.
            first.CatchHost = second.CatchHost = first.Parent;
            first.CustomAutoCompleteSource = second.CustomAutoCompleteSource = banks;
            int told = 0;
            second.NotifyTextChanged += (s, e) => told++;

            Driver.Type(first.textBox, "a");
            Driver.Type(second.textBox, "a ");
            // "a " is two keystrokes, so second's NotifyTextChanged fires twice, once per edit.
            // Typing in first does not raise it.
            Assert.Equal(2, told);
            second.Text = "";
            Driver.Type(second.textBox, "ab");
            DataGridView list = (DataGridView)first.Parent.Controls.Find("querylb", false).Single();
            list.CurrentCell = list.Rows[1].Cells[0];
            // OnClick is protected, so it is invoked through reflection. Clicking row 1 puts ABD
            // into second only, while first keeps "a".
            typeof(Control).GetMethod("OnClick", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).Invoke(list, new object[] { System.EventArgs.Empty });
            Assert.Equal(new[] { "a", "ABD" }, new[] { first.Text, second.Text });

            FieldEntryControlCheck date = Driver.Shown(box(FieldType.Date));
            Driver.Type(date.textBox, "  0101");
            // Validating returns false for this text, and the error shown for the box is 日期格式错误.
            Assert.False(Driver.Validating(date.textBox));
            Assert.Equal("日期格式错误", Driver.Error(typeof(FieldEntryControlCheck), date));
        }
    }
}
