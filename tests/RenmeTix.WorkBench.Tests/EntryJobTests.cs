/*
 * Exercises data entry end to end: DataCenter against the local server started by
 * Driver.StartServer, EntryUC alone on a shown form, and the money and date capital converters and
 * FieldEntryControl directly. Keys go through Driver so the controls' own key handlers decide what
 * reaches the text box. Assertions read the tip label, the capital readback box, the current field
 * index, and the values saved into each Field's first Cell. Static UserHelper state is set before
 * a DataCenter is constructed, and the full-program test starts a server of its own before
 * anything else.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using DRANOZA.User.Client.Model;
using MINOLIA.BANK.Core.Model;
using RenmeTix.WorkBench.BLL;
using RenmeTix.WorkBench.Controls;
using RenmeTix.WorkBench.RibbonForm;
using Xunit;

namespace RenmeTix.WorkBench.Tests
{
    public class EntryJobTests
    {
        /// <summary>
        /// Sets the static UserHelper name and info before DataCenter is constructed; the entry
        /// test later checks that every submitted Field carries this user name.
        /// </summary>
        private static DataCenter SignedIn(string userName, string name)
        {
            UserHelper.UserName = userName;
            UserHelper.UserInfo = new UserInfo { UserName = userName, Name = name };
            DataCenter dataCenter = new DataCenter();
            dataCenter.Show();
            return dataCenter;
        }

        [Fact]
        public void EntryButtonRequestsATaskKeysItInEntryUCAndSubmitsIt()
        {
            // Runs first so that the task requested by the later click comes from this server, on
            // the port the client endpoints were just pointed at.
            StandInServer.Server server = Driver.StartServer();
            DataCenter dataCenter = SignedIn("entry1", "张三");
            Button entry = Driver.Find<Button>(dataCenter, "btnEntry");
            Label message = Driver.Find<Label>(dataCenter, "lblMessage");
            entry.PerformClick();
            EntryUC entryUC = Driver.Find<EntryUC>(dataCenter);
            // Each Enter types one value and presses Return, filling the task's first seven fields
            // in order. 123456 goes into an amount field keyed in fen, so it is saved as 1,234.56;
            // abc123 is saved upper-cased as ABC123.
            foreach (string value in new[] { "20240115", "123456", "6222021", "2", "abc123", "pay", "102" })
            {
                Driver.Enter(entryUC.txtEntryValue, value);
            }
            // The eighth field already shows CNY when it is reached, so a bare Return accepts it
            // and, as the last field, submits the task.
            Assert.Equal("CNY", entryUC.txtEntryValue.Text);
            Driver.Press(entryUC.txtEntryValue, Keys.Return);

            Assert.Equal("任务已提交。", message.Text);
            // Submitted fields are filed under the key C001 and then under the user name, with
            // each field's first cell holding its saved value in field order.
            List<Field> fields = server.Entries["C001"]["entry1"];
            Assert.Equal(new[] { "20240115", "1,234.56", "6222021", "2", "ABC123", "pay", "102", "CNY" }, fields.Select(f => f.Cells[0].Value));
            Assert.All(fields, f => Assert.Equal("entry1", f.UserName));

            // A second click brings a new EntryUC for the next task. A third finds none, so the
            // entry control is removed and the no-task message is shown.
            entry.PerformClick();
            Assert.NotSame(entryUC, Driver.Find<EntryUC>(dataCenter));
            entry.PerformClick();
            Assert.Null(Driver.Find<EntryUC>(dataCenter));
            Assert.Equal("当前没有可分配的任务。", message.Text);
            dataCenter.Dispose();
        }

        /// <summary>
        /// Hosts an EntryUC for the given task on its own shown form, with no server, so the field
        /// logic is driven alone.
        /// </summary>
        private static EntryUC Keying(EntryTask task)
        {
            return Driver.Shown(new EntryUC(task));
        }

        private static EntryTask Task(params Field[] fields)
        {
            return new EntryTask { Id = "T1", CaseForm = new CaseForm { Name = "进账单" }, EntryField = fields.ToList() };
        }

        private static Field Field(FieldType type, string regex = "")
        {
            // Each field gets one empty cell, where EntryUC saves the accepted value. The fixed
            // rule description is the tip these tests expect when a rule blocks a value.
            return new Field { Name = type.ToString(), Caption = "字段", FieldType = type, Regex = regex, RegexDescription = "不合规则", Cells = new List<Cell> { new Cell() } };
        }

        [Fact]
        public void DatesAreShownInCapitalsAsTypedAndOnlyAFullValidDateOrAValueIsSaved()
        {
            EntryTask task = Task(Field(FieldType.Date), Field(FieldType.Other));
            EntryUC entryUC = Keying(task);
            TextBox display = Driver.Find<TextBox>(entryUC, "txtDisplay");
            // Enter on an empty date is refused. Typing 2024 gives a year-only readback and a
            // wrong-date tip, and 10 adds the month. Entering 32 makes 20241032, a day no month
            // has, so the field stays at index 0.
            Driver.Press(entryUC.txtEntryValue, Keys.Return);
            Assert.Equal("录入项不能为空。", entryUC.lblTips.Text);
            Driver.Type(entryUC.txtEntryValue, "2024");
            Assert.Equal("贰零贰肆年", display.Text);
            Assert.Equal("日期不正确。", entryUC.lblTips.Text);
            Driver.Type(entryUC.txtEntryValue, "10");
            Assert.Equal("贰零贰肆年零壹拾月", display.Text);
            Driver.Enter(entryUC.txtEntryValue, "32");
            Assert.Equal(0, entryUC.FieldIndex);

            // After clearing, 20240229 is a real leap-year date: the tip clears, and Return saves
            // it into the first field's cell and moves to index 1.
            entryUC.txtEntryValue.Text = "";
            Driver.Type(entryUC.txtEntryValue, "20240229");
            Assert.Equal("贰零贰肆年零贰月贰拾玖日", display.Text);
            Assert.Equal("", entryUC.lblTips.Text);
            Driver.Press(entryUC.txtEntryValue, Keys.Return);
            Assert.Equal(1, entryUC.FieldIndex);
            Assert.Equal("20240229", task.EntryField[0].Cells[0].Value);
        }

        [Fact]
        public void EachFieldShowsItsOwnOptionsAndAnEmptyDateReadBackAndKeepsItsRuleCodes()
        {
            // The first CheckBox field lists three options and the second lists two. Its rule code
            // R1 is expected to survive keying unchanged.
            Field kind = Field(FieldType.CheckBox);
            kind.LstFieldTypeValue = new List<string> { "支票", "汇票", "本票" };
            kind.LstRuleCode = new List<string> { "R1" };
            Field channel = Field(FieldType.CheckBox);
            channel.LstFieldTypeValue = new List<string> { "柜台", "网银" };
            EntryTask task = Task(kind, channel, Field(FieldType.Date), Field(FieldType.Date));
            EntryUC entryUC = Keying(task);
            Panel options = Driver.Find<Panel>(entryUC, "panelCheckBox");
            // After Enter on the first CheckBox field, the panel must show only the second field's
            // two options, numbered from 1.
            Driver.Enter(entryUC.txtEntryValue, "1");
            Assert.Equal(new[] { "1. 柜台", "2. 网银" }, options.Controls.OfType<CheckBox>().Select(c => c.Text));
            Assert.Equal(new[] { "R1" }, task.EntryField[0].LstRuleCode);

            // The second Enter leaves the CheckBox fields for a date field, whose panel holds no
            // options. After a full date on the first date field, one digit typed on the next
            // leaves the readback empty rather than showing the earlier date.
            Driver.Enter(entryUC.txtEntryValue, "2");
            Assert.Empty(options.Controls);
            Driver.Enter(entryUC.txtEntryValue, "20240131");
            Driver.Type(entryUC.txtEntryValue, "2");
            Assert.Equal("", Driver.Find<TextBox>(entryUC, "txtDisplay").Text);
        }

        [Fact]
        public void AmountsAreKeyedInFenAndShownInChineseCapitals()
        {
            // Amounts are keyed in fen: typing 5 shows 0.05 and reads back as five fen. Five more
            // zeros make 500000 fen, shown as 5,000.00 with a thousands separator and read back as
            // five thousand yuan whole.
            EntryUC entryUC = Keying(Task(Field(FieldType.Amount)));
            TextBox display = Driver.Find<TextBox>(entryUC, "txtDisplay");
            Driver.Type(entryUC.txtEntryValue, "5");
            Assert.Equal("0.05", entryUC.txtEntryValue.Text);
            Assert.Equal("伍分", display.Text);
            Driver.Type(entryUC.txtEntryValue, "00000");
            Assert.Equal("5,000.00", entryUC.txtEntryValue.Text);
            Assert.Equal("伍仟元整", display.Text);
        }

        [Fact]
        public void TheFieldRuleBlocksAValueInvertsOnYAndAsksOnNN()
        {
            // Rule strings are a regex, then <<&>>, then flags. Field 0 needs three capitals: AB
            // is refused with the rule description, and C is added after it to make ABC, which
            // passes.
            EntryTask task = Task(Field(FieldType.Other, "^[A-Z]{3}$"), Field(FieldType.Other, "[0-9]<<&>>Y"), Field(FieldType.Other, "^[^0-9]*$<<&>>N,N"), Field(FieldType.Other));
            EntryUC entryUC = Keying(task);
            Driver.Enter(entryUC.txtEntryValue, "AB");
            Assert.Equal("不合规则", entryUC.lblTips.Text);
            Driver.Enter(entryUC.txtEntryValue, "C");
            Assert.Equal(1, entryUC.FieldIndex);

            // Field 1's Y flag inverts its digit regex, so A1 is refused and the index stays 1,
            // while AB, with no digit, is accepted.
            Driver.Enter(entryUC.txtEntryValue, "A1");
            Assert.Equal(1, entryUC.FieldIndex);
            entryUC.txtEntryValue.Text = "";
            Driver.Enter(entryUC.txtEntryValue, "AB");
            Assert.Equal(2, entryUC.FieldIndex);

            // Field 2's N,N flags ask a Confirm dialog when pay 1 fails the no-digit rule. No
            // keeps the field at 2; Yes saves pay 1 and moves to 3.
            Driver.Type(entryUC.txtEntryValue, "pay 1");
            // Armed before Return because the dialog's modal loop blocks until the timer finds the
            // form and sets its result.
            Driver.WhenShown(f => f.Text == "Confirm", box => box.DialogResult = DialogResult.No);
            Driver.Press(entryUC.txtEntryValue, Keys.Return);
            Assert.Equal(2, entryUC.FieldIndex);
            Driver.Press(entryUC.txtEntryValue, Keys.End);
            Driver.WhenShown(f => f.Text == "Confirm", box => box.DialogResult = DialogResult.Yes);
            Driver.Press(entryUC.txtEntryValue, Keys.Return);
            Assert.Equal(3, entryUC.FieldIndex);
            Assert.Equal(new[] { "ABC", "AB", "pay 1" }, task.EntryField.Take(3).Select(f => f.Cells[0].Value));
            // Reinitialising with another task restarts at that task's first field.
            entryUC.InitEntryUC(Task(Field(FieldType.Amount)));
            Assert.Equal("Amount", entryUC.CurrentField.Name);
        }

        /// <summary>
        /// Inputs are amounts in fen. 10005 fen is 100 yuan 5 fen, with one zero for the empty
        /// jiao. 1000050000 fen is 10,000,500 yuan and 10000000500 fen is 100,000,005 yuan, each
        /// using a single zero for the skipped places and ending whole. A non-digit input gives an
        /// empty string.
        /// </summary>
        [Theory]
        [InlineData("123456", "壹仟贰佰叁拾肆元伍角陆分")]
        [InlineData("5", "伍分")]
        [InlineData("50", "伍角")]
        [InlineData("10005", "壹佰元零伍分")]
        [InlineData("100000000", "壹佰万元整")]
        [InlineData("1000050000", "壹仟万零伍佰元整")]
        [InlineData("10000000500", "壹亿零伍元整")]
        [InlineData("12a", "")]
        public void ConvertMoneyServiceWritesFenInChineseCapitals(string fen, string capitals)
        {
            Assert.Equal(capitals, new ConvertMoneyService { InputString = fen }.ConvertToChineseNum());
        }

        [Fact]
        public void ConvertDateServiceWritesDatesTheWayBankNotesDo()
        {
            // Years are written digit by digit. Months 1, 2 and 10 get a leading zero character
            // and 3 and 11 do not. Among the full dates, days 20 and 9 get one and day 15 does
            // not.
            ConvertDateService dates = new ConvertDateService();
            Assert.Equal("贰零零玖", dates.YearToUpper(2009));
            Assert.Equal(new[] { "零壹", "零贰", "叁", "零壹拾", "壹拾壹" }, new[] { 1, 2, 3, 10, 11 }.Select(dates.MonthToUpper));
            Assert.Equal("贰零贰肆年壹拾贰月零贰拾日", dates.DateToUpper(new DateTime(2024, 12, 20)));
            Assert.Equal("贰零贰肆年零壹月壹拾伍日", dates.DateToUpper(new DateTime(2024, 1, 15)));
            Assert.Equal("贰零贰肆年叁月零玖日", dates.DateToUpper(new DateTime(2024, 3, 9)));
        }

        [Fact]
        public void FieldEntryControlSuggestsForAWildcardLetsArrowsMoveTheCaretAndCallsAnOddYearAFormatError()
        {
            Func<FieldType, EntryFieldInfo> info = type => new EntryFieldInfo { Type = type, MaxLength = 8, ViewWidth = 200, AutoSource = "", CharacterType = "None", Inclueinfo = "", Exceptinfo = "", CatchBaseID = "" };
            System.Data.DataTable names = new System.Data.DataTable();
            names.Columns.Add("Name");
            names.Rows.Add("A*B");
            // The name table holds a literal A*B. Typing a*b must find it, so a suggestion grid
            // named querylb appears in CatchHost with exactly one row.
            FieldEntryControl box = Driver.Shown(new FieldEntryControl(info(FieldType.Other)) { CustomAutoCompleteSource = names });
            box.CatchHost = box.Parent;
            Driver.Type(box.textBox, "a*b");
            DataGridView list = (DataGridView)box.Parent.Controls.Find("querylb", false).Single();
            Assert.Equal(1, list.Rows.Count);

            Driver.Press(box.textBox, Keys.Escape);
            // 0x100 is the Windows key-down message. Sending Left through WndProc after Escape
            // moves the caret from 3, the end of a*b, to 2.
            System.Windows.Forms.Message left = System.Windows.Forms.Message.Create(box.textBox.Handle, 0x100, (IntPtr)Keys.Left, IntPtr.Zero);
            typeof(Control).GetMethod("WndProc", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).Invoke(box.textBox, new object[] { left });
            Assert.Equal(2, box.textBox.SelectionStart);

            // A date typed as 0101 plus two spaces fails validation, and the format error is read
            // from the control's errorProvider field.
            FieldEntryControl date = Driver.Shown(new FieldEntryControl(info(FieldType.Date)));
            Driver.Type(date.textBox, "0101  ");
            Assert.False(Driver.Validating(date.textBox));
            Assert.Equal("日期格式错误", Driver.Error(typeof(FieldEntryControl), date));
        }
    }
}
