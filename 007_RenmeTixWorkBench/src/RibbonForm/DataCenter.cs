using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DRANOZA.User.Client.Model;
using RenmeTix.WorkBench.APIService;

namespace RenmeTix.WorkBench.RibbonForm
{
    /// <summary>
    /// 主窗口：显示登录用户及其技能
    /// </summary>
    public class DataCenter : Form
    {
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
            lblNoSkills.Visible = lvSkills.Items.Count == 0;
            lvSkills.Visible = !lblNoSkills.Visible;
        }

        private void DataCenter_FormClosed(object sender, FormClosedEventArgs e)
        {
            // 关闭主窗口即注销并结束程序
            UserServiceAPI.Logout(UserHelper.UserName, LoginStatus.Offline.ToString());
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

        private void InitializeComponent()
        {
            this.panelTop = new Panel();
            this.lblUserName = new Label();
            this.lvSkills = new ListView();
            this.colCustomer = new ColumnHeader();
            this.colProject = new ColumnHeader();
            this.colActivity = new ColumnHeader();
            this.lblNoSkills = new Label();
            this.panelTask = new Panel();
            this.panelTop.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelTop
            // 
            this.panelTop.Controls.Add(this.lblUserName);
            this.panelTop.Controls.Add(this.lvSkills);
            this.panelTop.Controls.Add(this.lblNoSkills);
            this.panelTop.Dock = DockStyle.Top;
            this.panelTop.Name = "panelTop";
            this.panelTop.Size = new Size(1000, 110);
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
            // panelTask
            // 
            this.panelTask.Dock = DockStyle.Fill;
            this.panelTask.Name = "panelTask";
            // 
            // DataCenter
            // 
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(1000, 600);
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
