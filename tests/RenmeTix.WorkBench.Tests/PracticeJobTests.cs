/*
 * Tests the practice path: DataCenter's practice button against the server from
 * Driver.StartServer, then TestEntryUC and TestFieldEntryControl on their own forms. Practice
 * keying saves accepted values into each Field's DefaultValue, not its cells. A value against an
 * N,N rule is refused outright, without a dialog. Suggestion boxes can share one host.
 * Driver.Settle gives the message loop time after a task's last field before the next practice
 * control is looked up.
 */
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using DRANOZA.User.Client.Model;
using MINOLIA.BANK.Core.Model;
using RenmeTix.WorkBench.Controls;
using RenmeTix.WorkBench.RibbonForm;
using Xunit;

namespace RenmeTix.WorkBench.Tests
{
    public class PracticeJobTests
    {
        [Fact]
        public void PracticeButtonGivesThePracticeTasksInTurnUntilThereIsNone()
        {
            Driver.StartServer();
            // UserHelper is set before DataCenter is constructed, as in the entry tests.
            UserHelper.UserName = "entry1";
            UserHelper.UserInfo = new UserInfo { UserName = "entry1", Name = "张三" };
            DataCenter dataCenter = new DataCenter();
            dataCenter.Show();
            Driver.Find<Button>(dataCenter, "btnPractice").PerformClick();

            // The first practice task starts at IssueDate and takes three values. After the third
            // Enter, Settle runs the message loop before the next control is looked up.
            TestEntryUC first = Driver.Find<TestEntryUC>(dataCenter);
            Assert.Equal("IssueDate", first.CurrentField.Name);
            foreach (string value in new[] { "20230101", "5000", "abc123" })
            {
                Driver.Enter(first.txtEntryValue, value);
            }
            Driver.Settle();

            // The second task starts at AccountNo. Its third field already shows CNY, so a bare
            // Return finishes it. With no practice task left, the control is removed and the
            // no-task message is shown.
            TestEntryUC second = Driver.Find<TestEntryUC>(dataCenter);
            Assert.Equal("AccountNo", second.CurrentField.Name);
            Driver.Enter(second.txtEntryValue, "6222");
            Driver.Enter(second.txtEntryValue, "1");
            Assert.Equal("CNY", second.txtEntryValue.Text);
            Driver.Press(second.txtEntryValue, Keys.Return);
            Driver.Settle();

            Assert.Null(Driver.Find<TestEntryUC>(dataCenter));
            Assert.Equal("当前没有可分配的任务。", Driver.Find<Label>(dataCenter, "lblMessage").Text);
            dataCenter.Dispose();
        }

        [Fact]
        public void EachPracticeFieldShowsItsOwnOptionsAndAnEmptyDateReadBack()
        {
            List<Field> fields = new List<Field>
            {
                new Field { FieldType = FieldType.CheckBox, LstFieldTypeValue = new List<string> { "支票", "汇票", "本票" } },
                new Field { FieldType = FieldType.CheckBox, LstFieldTypeValue = new List<string> { "柜台", "网银" } },
                new Field { FieldType = FieldType.Date },
                new Field { FieldType = FieldType.Date }
            };
            // Each field gets one empty cell. The fields have no names or rules, so only option
            // lists and date readback are under test.
            fields.ForEach(f => f.Cells = new List<Cell> { new Cell() });
            TestEntryUC practice = Driver.Shown(new TestEntryUC(new EntryTask { CaseForm = new CaseForm(), EntryField = fields }));
            Panel options = Driver.Find<Panel>(practice, "panelCheckBox");
            // After Enter on the first CheckBox field, the panel shows only the second field's
            // options. After a full date on the first date field, one digit typed on the next
            // leaves the readback empty.
            Driver.Enter(practice.txtEntryValue, "1");
            Assert.Equal(new[] { "1. 柜台", "2. 网银" }, options.Controls.OfType<CheckBox>().Select(c => c.Text));
            Driver.Enter(practice.txtEntryValue, "2");
            Driver.Enter(practice.txtEntryValue, "20240131");
            Driver.Type(practice.txtEntryValue, "2");
            Assert.Equal("", Driver.Find<TextBox>(practice, "txtDisplay").Text);
        }

        [Fact]
        public void PracticeKeepsTheTypedValueAsTheDefaultAndRefusesAValueAgainstTheRuleWithoutAsking()
        {
            // Purpose starts with ocr in its cell and a no-digit rule flagged N,N. Code is an
            // upper-case letter field whose default is ab.
            List<Field> fields = new List<Field>
            {
                new Field { Name = "Purpose", FieldType = FieldType.Other, Regex = "^[^0-9]*$<<&>>N,N", RegexDescription = "不合规则", Cells = new List<Cell> { new Cell { Value = "ocr" } } },
                new Field { Name = "Code", FieldType = FieldType.Letter, CharCaseing = CharCaseing.Upper, DefaultValue = "ab", Cells = new List<Cell> { new Cell() } }
            };
            TestEntryUC practice = Driver.Shown(new TestEntryUC(new EntryTask { CaseForm = new CaseForm(), EntryField = fields }));
            // pay 1 breaks the rule and no dialog handler is armed, so the value is refused with
            // the tip alone and the index stays 0.
            Driver.Enter(practice.txtEntryValue, "pay 1");
            Assert.Equal(0, practice.FieldIndex);
            Assert.Equal("不合规则", practice.lblTips.Text);
            practice.txtEntryValue.Text = "";
            // pay passes, and Code then shows its default ab. Entering c1 ends as C: the digit is
            // dropped, the letter is upper-cased, and the default text does not remain. Accepted
            // values land in DefaultValue, while Purpose's cell keeps ocr.
            Driver.Enter(practice.txtEntryValue, "pay");
            Assert.Equal(1, practice.FieldIndex);
            Assert.Equal("ab", practice.txtEntryValue.Text);
            Driver.Enter(practice.txtEntryValue, "c1");
            Assert.Equal(new[] { "pay", "C" }, fields.Select(f => f.DefaultValue));
            Assert.Equal("ocr", fields[0].Cells[0].Value);
            // A new task restarts at its own first field.
            practice.InitEntryUC(new EntryTask { CaseForm = new CaseForm(), EntryField = new List<Field> { fields[1] } });
            Assert.Equal("Code", practice.CurrentField.Name);
        }

        [Fact]
        public void PracticeBoxesSharingAHostEachTakeTheirOwnChoiceAlsoForAWildcard()
        {
            System.Data.DataTable names = new System.Data.DataTable();
            names.Columns.Add("Name");
            names.Rows.Add("A*B");
            // Both boxes are built from one name table holding a literal A*B.
            System.Func<TestFieldEntryControl> box = () => new TestFieldEntryControl(new EntryFieldInfo { MaxLength = 8, ViewWidth = 200, AutoSource = "", CharacterType = "None" }) { CustomAutoCompleteSource = names };
            TestFieldEntryControl first = Driver.Shown(box()), second = box();
            first.Parent.Controls.Add(second);
            // Both boxes put their suggestion list in the same host. The first gets a and the
            // second gets a*b. Clicking the list's single row fills only the second box with A*B.
            first.CatchHost = second.CatchHost = first.Parent;

            Driver.Type(first.textBox, "a");
            Driver.Type(second.textBox, "a*b");
            DataGridView list = (DataGridView)first.Parent.Controls.Find("querylb", false).Single();
            list.CurrentCell = list.Rows[0].Cells[0];
            typeof(Control).GetMethod("OnClick", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).Invoke(list, new object[] { System.EventArgs.Empty });
            Assert.Equal(new[] { "a", "A*B" }, new[] { first.Text, second.Text });
        }
    }
}
