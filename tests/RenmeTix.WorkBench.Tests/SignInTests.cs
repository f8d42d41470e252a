/*
 * Drives the login form through its non-public password-box Enter handler and reads the single
 * error label to check each validation message. It then signs in with a valid account and follows
 * the data-center form it opens. The tests share static user state and open forms, so the assembly
 * attribute turns off parallel test runs.
 */
using System.Linq;
using System.Windows.Forms;
using DRANOZA.User.Client.Model;
using RenmeTix.WorkBench.RibbonForm;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace RenmeTix.WorkBench.Tests
{
    public class SignInTests
    {
        /// <summary>
        /// Fills both boxes and fires the handler by reflection, since it is not public. It returns
        /// the text of the one control named ErrorLabel; Single throws if that label is missing or
        /// appears twice.
        /// </summary>
        private static string SignIn(JinXiaoXianLogin login, string userName, string password)
        {
            login.txtUserName.Text = userName;
            login.txtPWD.Text = password;
            // 密码框中的回车与点击登录按钮相同
            typeof(JinXiaoXianLogin).GetMethod("txtPWD_KeyDown", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance)
                .Invoke(login, new object[] { login.txtPWD, new KeyEventArgs(Keys.Enter) });
            return login.Controls.Find("ErrorLabel", true).Single().Text;
        }

        [Fact]
        public void SignInChecksTheFormAndOpensDataCenterForARightAccount()
        {
            using (JinXiaoXianLogin login = new JinXiaoXianLogin())
            {
                login.Show();
                Assert.Equal("请输入用户名。", SignIn(login, "", "111111"));
                Assert.Equal("请输入密码。", SignIn(login, "entry1", ""));
                Assert.Equal("您输入的用户名或密码不正确，请检查。", SignIn(login, "entry1", "wrong"));
                Assert.True(login.Visible);

                SignIn(login, "entry1", "111111");
                Assert.False(login.Visible);
                Assert.Equal("entry1", UserHelper.UserName);
                // Last takes the newest data-center window, because earlier forms may still be in
                // OpenForms.
                DataCenter dataCenter = Application.OpenForms.OfType<DataCenter>().Last();
                ListView skills = (ListView)dataCenter.Controls.Find("lvSkills", true).Single();
                Assert.Equal(new[] { "Entry", "Practice" }, skills.Items.Cast<ListViewItem>().Select(i => i.SubItems[2].Text));
                Assert.Equal("entry1  张三", dataCenter.Controls.Find("lblUserName", true).Single().Text);

                // Closing the data-center form is expected to move the shared user's status from
                // Online to Offline.
                Assert.Equal(LoginStatus.Online, UserHelper.UserInfo.UserLoginStatus.CutStatus);
                dataCenter.Close();
                Assert.Equal(LoginStatus.Offline, UserHelper.UserInfo.UserLoginStatus.CutStatus);
            }
        }
    }
}
