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
            StandInServer.Server server = Driver.StartServer();
            DataCenter dataCenter = SignedIn("entry1", "张三");
            Button entry = Driver.Find<Button>(dataCenter, "btnEntry");
            Label message = Driver.Find<Label>(dataCenter, "lblMessage");
            entry.PerformClick();
            EntryUC entryUC = Driver.Find<EntryUC>(dataCenter);
            foreach (string value in new[] { "20240115", "123456", "6222021", "2", "abc123", "pay", "102" })
            {
                Driver.Enter(entryUC.txtEntryValue, value);
            }
            Assert.Equal("CNY", entryUC.txtEntryValue.Text);
            Driver.Key(entryUC.txtEntryValue, Keys.Return);

            Assert.Equal("任务已提交。", message.Text);
            List<Field> fields = server.Entries["C001"]["entry1"];
            Assert.Equal(new[] { "20240115", "1,234.56", "6222021", "2", "ABC123", "pay", "102", "CNY" }, fields.Select(f => f.Cells[0].Value));
            Assert.All(fields, f => Assert.Equal("entry1", f.UserName));

            entry.PerformClick();
            Assert.NotSame(entryUC, Driver.Find<EntryUC>(dataCenter));
            entry.PerformClick();
            Assert.Null(Driver.Find<EntryUC>(dataCenter));
            Assert.Equal("当前没有可分配的任务。", message.Text);
            dataCenter.Dispose();
        }
    }
}
