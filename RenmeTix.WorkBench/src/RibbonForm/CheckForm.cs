/*
 * Startup form that hides itself as soon as it is shown and opens the login dialog modally. If the
 * login does not end with OK, the form closes itself.
 */
using System;
using System.Windows.Forms;

namespace RenmeTix.WorkBench.RibbonForm
{
    /// <summary>
    /// 启动窗体：打开登录页面，之后作为隐藏的主窗体保留到程序结束
    /// </summary>
    public class CheckForm : Form
    {
        public CheckForm()
        {
            this.Name = "CheckForm";
            this.ShowInTaskbar = false;
            this.Shown += new EventHandler(this.CheckForm_Shown);
        }

        private void CheckForm_Shown(object sender, EventArgs e)
        {
            // Hiding first keeps the empty startup form off screen while the modal login runs;
            // after a successful login it stays hidden.
            this.Hide();
            using (JinXiaoXianLogin login = new JinXiaoXianLogin())
            {
                // 登录页面的取消按钮会直接结束进程；登录成功后由DataCenter结束程序
                if (login.ShowDialog() != DialogResult.OK)
                {
                    Close();
                }
            }
        }
    }
}
