/*
 * Main work window: it shows the logged-in user and skill list, and three buttons request entry,
 * check or practice tasks from remote services. Every request goes through RequestTask, which puts
 * the returned control in panelTask, moves focus into it and disposes the previous task control.
 * Entry and check controls are wired to SubmitTask, which disables the control so each task is
 * submitted once; practice controls chain to the next sequence number instead. The current user is
 * fetched lazily into the shared UserHelper.user, and closing the window logs out and exits the
 * application.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;
using DRANOZA.User.Client.Model;
using log4net;
using CheckTask = MINOLIA.BANK.Core.Model.CheckTask;
using EntryTask = MINOLIA.BANK.Core.Model.EntryTask;
using User = MINOLIA.BANK.Core.Model.User;
using RenmeTix.WorkBench.APIService;
using RenmeTix.WorkBench.CachePoolService;
using RenmeTix.WorkBench.CheckDispatchService;
using RenmeTix.WorkBench.Controls;
using RenmeTix.WorkBench.EntryDispatchService;
using RenmeTix.WorkBench.ManagementService;
using RenmeTix.WorkBench.Utility;

namespace RenmeTix.WorkBench.RibbonForm
{
    /// <summary>
    /// 主窗口：显示登录用户及其技能，请求录入、核对及练习任务
    /// </summary>
    public class DataCenter : Form
    {
        private readonly ILog log = LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);
        private Button btnEntry;
        private Button btnCheck;
        private Button btnPractice;
        private Label lblMessage;
        private Panel panelTop;
        private Label lblUserName;
        private ListView lvSkills;
        private ColumnHeader colCustomer;
        private ColumnHeader colProject;
        private ColumnHeader colActivity;
        private Label lblNoSkills;
        private Panel panelTask;
        private IContainer components = null;

        public DataCenter()
        {
            InitializeComponent();
            // UserHelper must already hold the user name and user info when this form is
            // constructed, and the controls from InitializeComponent must exist first.
            BindUserInfo();
        }

        /// <summary>
        /// 显示登录用户及其技能
        /// </summary>
        private void BindUserInfo()
        {
            lblUserName.Text = UserHelper.UserName + "  " + UserHelper.UserInfo.Name;
            foreach (Skill skill in UserHelper.UserInfo.Skills)
            {
                lvSkills.Items.Add(new ListViewItem(new[] { skill.CutomerCode, skill.ProjectCode, skill.ActivityType }));
            }
            lblNoSkills.Text = Resources.Resources.GetMessage("DataCenter_NoSkills");
            // The placeholder label and the list sit at the same spot (x 300), so only one of them
            // is visible: the label when no skill was added, the list otherwise.
            lblNoSkills.Visible = lvSkills.Items.Count == 0;
            lvSkills.Visible = !lblNoSkills.Visible;
        }

        /// <summary>
        /// 首次请求任务时从管理服务取得当前用户
        /// </summary>
        private User GetUser()
        {
            // Cached after the first call. The submit lambdas read UserHelper.user directly and
            // rely on RequestAutoTask(GetUser()) having filled it first.
            if (UserHelper.user == null)
            {
                UserHelper.user = ServerHelper.CreateRemoteObject<IManagementService>("BasicHttpBinding_IManagementService").GetUserByUserName(UserHelper.UserName);
            }
            return UserHelper.user;
        }

        /// <summary>
        /// 请求任务：有任务时在窗口中显示其控件，没有任务时提示
        /// </summary>
        private void RequestTask(Func<Control> request)
        {
            try
            {
                // The request runs first, so if it throws, the current task control stays in place
                // and only an error message is shown.
                Control control = request();
                // The snapshot of the old controls is taken before the new one is added, so the
                // loop below disposes only the previous task and never the new one.
                Control[] previous = new Control[panelTask.Controls.Count];
                panelTask.Controls.CopyTo(previous, 0);
                if (control == null)
                {
                    // With no task the old control is still disposed, leaving the panel empty.
                    lblMessage.Text = Resources.Resources.GetMessage("ShowMessageInfo_RequestTask_Content");
                }
                else
                {
                    lblMessage.Text = string.Empty;
                    control.Location = new Point(0, 0);
                    panelTask.Controls.Add(control);
                    // 焦点移到任务控件的第一个输入框
                    FirstInput(control).Select();
                }
                // 焦点移开后再释放上一个任务控件
                foreach (Control old in previous)
                {
                    // Disposing a child control also removes it from panelTask.
                    old.Dispose();
                }
            }
            catch (Exception ex)
            {
                // Only the exception message is logged; the user sees a fixed resource text.
                log.Error("请求任务出错，" + ex.Message);
                lblMessage.Text = Resources.Resources.GetMessage("Msg_Exception_RequestTask_Error");
            }
        }

        /// <summary>
        /// 控件中第一个可录入的文本框
        /// </summary>
        private static TextBox FirstInput(Control parent)
        {
            // Depth-first in Controls order: a child that is not a TextBox, or is a disabled or
            // read-only one, is searched inside. The first editable TextBox at any depth is
            // returned, or null if there is none.
            foreach (Control child in parent.Controls)
            {
                TextBox input = child as TextBox;
                if (input == null || !input.Enabled || input.ReadOnly)
                {
                    input = FirstInput(child);
                }
                if (input != null)
                {
                    return input;
                }
            }
            return null;
        }

        /// <summary>
        /// 提交任务（只提交一次）并提示
        /// </summary>
        private void SubmitTask(Control control, Func<int> submit)
        {
            // A disabled control has already been submitted, so repeated Enter presses or events
            // do nothing.
            if (!control.Enabled)
            {
                return;
            }
            // Disabled before the call and never re-enabled, even when submit throws, so the same
            // control cannot send the task again.
            control.Enabled = false;
            try
            {
                // The int returned by submit is not checked; success is assumed unless it throws.
                submit();
                lblMessage.Text = Resources.Resources.GetMessage("Msg_SubmitMultiField_Content");
            }
            catch (Exception ex)
            {
                log.Error("提交任务出错，" + ex.Message);
                lblMessage.Text = ex.Message;
            }
        }

        private void btnEntry_Click(object sender, EventArgs e)
        {
            RequestTask(() =>
            {
                // The same proxy instance is captured by the key handler below, so the task is
                // submitted through the service that dispatched it.
                IEntryDispatchService entryService = ServerHelper.CreateRemoteObject<IEntryDispatchService>("BasicHttpBinding_IEntryDispatchService");
                EntryTask task = entryService.RequestAutoTask(GetUser());
                if (task == null)
                {
                    return null;
                }
                EntryUC entryUC = new EntryUC(task);
                // 最后一个字段回车通过后提交任务
                entryUC.txtEntryValue.KeyDown += (s, ev) =>
                {
                    // Submits only when FieldIndex equals ListField.Count; Enter in any other
                    // state is ignored here.
                    if (ev.KeyCode == Keys.Return && entryUC.FieldIndex == entryUC.ListField.Count)
                    {
                        SubmitTask(entryUC, () => entryService.Submit(UserHelper.user, task));
                    }
                };
                return entryUC;
            });
        }

        private void btnCheck_Click(object sender, EventArgs e)
        {
            RequestTask(() =>
            {
                ICheckDispatchService checkService = ServerHelper.CreateRemoteObject<ICheckDispatchService>("BasicHttpBinding_ICheckDispatchService");
                CheckTask task = checkService.RequestAutoTask(GetUser());
                if (task == null)
                {
                    return null;
                }
                // The exception case for the task's Id is fetched before the control is built and
                // passed into it.
                MultiFieldCheckControl checkControl = new MultiFieldCheckControl(task, checkService.GetExceptionCase(task.Id));
                // 最后一个字段核对通过后提交任务
                checkControl.SubmitTaskEvent += () => SubmitTask(checkControl, () => checkService.Submit(UserHelper.user, task));
                return checkControl;
            });
        }

        private void btnPractice_Click(object sender, EventArgs e)
        {
            // Each click restarts the practice sequence at 1.
            RequestPracticeTask(1);
        }

        /// <summary>
        /// 请求第seq个练习任务，最后一个字段回车通过后转到下一个练习任务
        /// </summary>
        private void RequestPracticeTask(int seq)
        {
            RequestTask(() =>
            {
                // A null task ends the chain: RequestTask shows the no-task message and clears the
                // panel.
                EntryTask task = ServerHelper.CreateRemoteObject<ICachePoolService>("BasicHttpBinding_ICachePoolService").RequestManualTask(seq);
                if (task == null)
                {
                    return null;
                }
                TestEntryUC testEntryUC = new TestEntryUC(task);
                testEntryUC.txtEntryValue.KeyDown += (s, ev) =>
                {
                    // The next request is queued with BeginInvoke because RequestTask disposes
                    // testEntryUC, the control whose KeyDown handler is running here.
                    if (ev.KeyCode == Keys.Return && testEntryUC.FieldIndex == testEntryUC.ListField.Count)
                    {
                        // 在按键处理完成后再替换练习控件
                        BeginInvoke(new Action(() => RequestPracticeTask(seq + 1)));
                    }
                };
                return testEntryUC;
            });
        }

        private void DataCenter_FormClosed(object sender, FormClosedEventArgs e)
        {
            // 关闭主窗口即注销并结束程序
            UserServiceAPI.Logout(UserHelper.UserName, LoginStatus.Offline.ToString());
            // Logout is sent before Application.Exit, with the enum name of LoginStatus.Offline as
            // the status text.
            Application.Exit();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Button captions are read from resources at construction time. panelTask is added before
        /// panelTop so the top-docked panel is laid out first and the fill panel takes only the
        /// remaining area.
        /// </summary>
        private void InitializeComponent()
        {
            this.panelTop = new Panel();
            this.lblUserName = new Label();
            this.lvSkills = new ListView();
            this.colCustomer = new ColumnHeader();
            this.colProject = new ColumnHeader();
            this.colActivity = new ColumnHeader();
            this.lblNoSkills = new Label();
            this.btnEntry = new Button();
            this.btnCheck = new Button();
            this.btnPractice = new Button();
            this.lblMessage = new Label();
            this.panelTask = new Panel();
            this.panelTop.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelTop
            // 
            this.panelTop.Controls.Add(this.lblUserName);
            this.panelTop.Controls.Add(this.lvSkills);
            this.panelTop.Controls.Add(this.lblNoSkills);
            this.panelTop.Controls.Add(this.btnEntry);
            this.panelTop.Controls.Add(this.btnCheck);
            this.panelTop.Controls.Add(this.btnPractice);
            this.panelTop.Controls.Add(this.lblMessage);
            this.panelTop.Dock = DockStyle.Top;
            this.panelTop.Name = "panelTop";
            this.panelTop.Size = new Size(1220, 110);
            // 
            // lblUserName
            // 
            this.lblUserName.AutoSize = true;
            this.lblUserName.Font = new Font("微软雅黑", 12F, FontStyle.Regular, GraphicsUnit.Point, 134);
            this.lblUserName.Location = new Point(12, 12);
            this.lblUserName.Name = "lblUserName";
            // 
            // lvSkills
            // 
            this.colCustomer.Text = "客户";
            this.colCustomer.Width = 150;
            this.colProject.Text = "项目";
            this.colProject.Width = 150;
            this.colActivity.Text = "活动";
            this.colActivity.Width = 150;
            this.lvSkills.Columns.AddRange(new ColumnHeader[] { this.colCustomer, this.colProject, this.colActivity });
            this.lvSkills.FullRowSelect = true;
            this.lvSkills.Location = new Point(300, 8);
            this.lvSkills.Name = "lvSkills";
            this.lvSkills.Size = new Size(480, 94);
            this.lvSkills.View = View.Details;
            // 
            // lblNoSkills
            // 
            this.lblNoSkills.AutoSize = true;
            this.lblNoSkills.ForeColor = Color.Brown;
            this.lblNoSkills.Location = new Point(300, 12);
            this.lblNoSkills.Name = "lblNoSkills";
            // 
            // btnEntry
            // 
            this.btnEntry.Location = new Point(12, 50);
            this.btnEntry.Name = "btnEntry";
            this.btnEntry.Size = new Size(80, 30);
            this.btnEntry.Text = Resources.Resources.GetMessage("WorkBench_lblEntry_Text");
            this.btnEntry.Click += new EventHandler(this.btnEntry_Click);
            // 
            // btnCheck
            // 
            this.btnCheck.Location = new Point(98, 50);
            this.btnCheck.Name = "btnCheck";
            this.btnCheck.Size = new Size(80, 30);
            this.btnCheck.Text = Resources.Resources.GetMessage("WorkBench_lblCheck_Text");
            this.btnCheck.Click += new EventHandler(this.btnCheck_Click);
            // 
            // btnPractice
            // 
            this.btnPractice.Location = new Point(184, 50);
            this.btnPractice.Name = "btnPractice";
            this.btnPractice.Size = new Size(80, 30);
            this.btnPractice.Text = Resources.Resources.GetMessage("lblTraining");
            this.btnPractice.Click += new EventHandler(this.btnPractice_Click);
            // 
            // lblMessage
            // 
            this.lblMessage.AutoSize = true;
            this.lblMessage.ForeColor = Color.Red;
            this.lblMessage.Location = new Point(12, 88);
            this.lblMessage.Name = "lblMessage";
            // 
            // panelTask
            // 
            this.panelTask.Dock = DockStyle.Fill;
            this.panelTask.Name = "panelTask";
            // 
            // DataCenter
            // 
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(1220, 700);
            this.Controls.Add(this.panelTask);
            this.Controls.Add(this.panelTop);
            this.Name = "DataCenter";
            this.Text = "DataCenter";
            this.FormClosed += new FormClosedEventHandler(this.DataCenter_FormClosed);
            this.panelTop.ResumeLayout(false);
            this.panelTop.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
