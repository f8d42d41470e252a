/*
 * A borderless login window that checks the user name and password are filled in, then passes them
 * to UserServiceAPI.LoginSystem. A non-null UserInfo means success: the form hides itself, stores
 * the result and the trimmed credentials in UserHelper, and opens DataCenter centred on the
 * screen. An empty field or a null result shows a red message in ErrorLabel and keeps the form
 * open. Enter moves from the name field to the password field and then submits, while Cancel ends
 * the process. The visible texts come from Resources.Resources.GetMessage and replace the designer
 * texts after the controls are built.
 */
using System;
using System.ComponentModel;
using System.Configuration;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;
using DRANOZA.User.Client.Model;
using RenmeTix.WorkBench.APIService;
using RenmeTix.WorkBench.Message;
using RenmeTix.WorkBench.Resources;
using log4net;

namespace RenmeTix.WorkBench.RibbonForm
{
    /// <summary>
    /// 登录页面
    /// </summary>
    public class JinXiaoXianLogin : Form
    {
        private TableLayoutPanel tableLayoutPanel1;
        private PictureBox pictureBox1;
        private Panel panel1;
        private Button btnOk;
        private Button btnCancel;
        private Label lblMore;
        private Label ErrorLabel;
        private Panel panel2;
        /// <summary>
        /// These two text boxes are public, unlike the other controls, so code outside the form can
        /// read or preset what is typed.
        /// </summary>
        public TextBox txtPWD;
        private Label lblUatPwd;
        public TextBox txtUserName;
        private Label lblUatUserName;
        private PictureBox pictureBox3;
        private PictureBox pictureBox2;
        readonly ShowMessage message = new ShowMessage();
        /// <summary>
        /// The logger is named after the declaring type, which reflection resolves to
        /// JinXiaoXianLogin.
        /// </summary>
        private readonly ILog log = LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);
        private IContainer components = null;

        public JinXiaoXianLogin()
        {
            InitializeComponent();
            // This must follow InitializeComponent, because the labels and buttons it writes to
            // stay null until that call creates them.
            InitializeMoreLanguage();
        }

        /// <summary>
        /// 多語言的切換
        /// </summary>
        private void InitializeMoreLanguage()
        {
            // Labels are replaced with localized text after InitializeComponent, so the designer
            // text is only a fallback.
            lblUatPwd.Text = Resources.Resources.GetMessage("Login_lblProPwd_Text");
            lblUatUserName.Text = Resources.Resources.GetMessage("Login_lblProUserName_Text");
            lblMore.Text = Resources.Resources.GetMessage("Login_btnMore_Text");
            btnCancel.Text = Resources.Resources.GetMessage("Login_btnCancel_Text");
            btnOk.Text = Resources.Resources.GetMessage("Login_btnOk_Text");
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            // The checks run in order, so with both fields empty only the user name message shows.
            // A name made only of spaces passes this test.
            if (String.IsNullOrEmpty(txtUserName.Text))
            {
                ErrorLabel.Text = Resources.Resources.GetMessage("Login_lblErrorLabel_User_Text");
                // Red replaces the designer's Brown and is never reset, so every later message
                // also appears in red.
                ErrorLabel.ForeColor = Color.Red;
            }
            else if (String.IsNullOrEmpty(txtPWD.Text))
            {
                ErrorLabel.Text = Resources.Resources.GetMessage("Login_lblErrorLabel_Password_Text");
                ErrorLabel.ForeColor = Color.Red;
            }
            else
            {
                // Both fields are already known to be non-empty here; the text is sent untrimmed,
                // while the copies kept in UserHelper below are trimmed, so surrounding spaces
                // reach the login call but not the stored name and password.
                UserInfo proinfo = UserServiceAPI.LoginSystem(this.txtUserName.Text, this.txtPWD.Text);
                // Only a null result counts as rejected credentials; any other UserInfo is
                // accepted as it is.
                if (proinfo != null)
                {
                    // Setting DialogResult on a form shown modally closes it once this handler
                    // returns; the success steps below still run first.
                    DialogResult = DialogResult.OK;
                }
                else
                {
                    ErrorLabel.Text = Resources.Resources.GetMessage("Login_lblErrorLabel_UserError_Text");
                    ErrorLabel.ForeColor = Color.Red;

                    // On failure the form stays open and the user details are left untouched.
                    return;
                }

                #region 成功代碼
                // The login form is hidden before the main window is opened, so only DataCenter
                // remains visible.
                this.Hide();
                // 登录成功：保存个人资料信息
                UserHelper.UserInfo = proinfo;
                UserHelper.UserName = txtUserName.Text.Trim();
                UserHelper.Password = txtPWD.Text.Trim();

                // UserHelper is filled before DataCenter is constructed, so anything DataCenter
                // reads from it while being built is already set.
                DataCenter dataCenter = new DataCenter();
                SetMid(dataCenter);
                dataCenter.Show();
                #endregion
            }
        }

        /// <summary>
        /// This is public and static, so any form can be centred with it. Screen.GetBounds is
        /// evaluated once for the width and once for the height, each time for the display that
        /// holds the form.
        /// </summary>
        public static void SetMid(Form form)
        {
            // Centres by screen size alone, ignoring the screen origin: on a 1920x1080 screen a
            // 1000x600 form goes to (460, 240). Only the location is changed.
            form.SetBounds(Screen.GetBounds(form).Width / 2 - form.Width / 2, Screen.GetBounds(form).Height / 2 - form.Height / 2, form.Width, form.Height, BoundsSpecified.Location);
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
            Close();
            // Exits the whole process, not just this form, so Cancel never returns control to the
            // caller.
            Environment.Exit(0);
        }

        private void lblMore_Click(object sender, EventArgs e)
        {
            // The value comes from the appSettings section of the application configuration file.
            string url = ConfigurationManager.AppSettings["MoreUrl"];
            // If MoreUrl is absent from appSettings, the browser starts with no address.
            System.Diagnostics.Process.Start("iexplore.exe", url);
        }

        private void txtUserName_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                // Enter in the user name field moves focus to the password field instead of
                // submitting.
                txtPWD.Select();
            }
        }

        private void txtPWD_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                // Enter in the password field runs the same checks as clicking OK.
                btnOk.PerformClick();
            }
        }

        private void lblMore_MouseEnter(object sender, EventArgs e)
        {
            // The label turns the caption colour on hover, and MouseLeave restores the ControlText
            // colour that the designer set.
            lblMore.ForeColor = SystemColors.ActiveCaption;
        }

        private void lblMore_MouseLeave(object sender, EventArgs e)
        {
            lblMore.ForeColor = SystemColors.ControlText;
        }

        protected override void Dispose(bool disposing)
        {
            // Child controls are released by base.Dispose through the Controls collection. The
            // components container covers only the non-control components.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds a 680x400 borderless window with two columns: a 279-pixel image on the left and a
        /// white panel filling the remaining 401 pixels. Each input box is drawn borderless over a
        /// background picture, so the picture supplies the visible frame.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(JinXiaoXianLogin));
            this.tableLayoutPanel1 = new TableLayoutPanel();
            this.pictureBox1 = new PictureBox();
            this.panel1 = new Panel();
            this.ErrorLabel = new Label();
            this.lblMore = new Label();
            this.btnCancel = new Button();
            this.btnOk = new Button();
            this.panel2 = new Panel();
            this.txtPWD = new TextBox();
            this.lblUatPwd = new Label();
            this.txtUserName = new TextBox();
            this.lblUatUserName = new Label();
            this.pictureBox3 = new PictureBox();
            this.pictureBox2 = new PictureBox();
            this.tableLayoutPanel1.SuspendLayout();
            ((ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.panel1.SuspendLayout();
            this.panel2.SuspendLayout();
            ((ISupportInitialize)(this.pictureBox3)).BeginInit();
            ((ISupportInitialize)(this.pictureBox2)).BeginInit();
            this.SuspendLayout();
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 2;
            this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 279F));
            this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            this.tableLayoutPanel1.Controls.Add(this.pictureBox1, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.panel1, 1, 0);
            this.tableLayoutPanel1.Dock = DockStyle.Fill;
            this.tableLayoutPanel1.Location = new Point(0, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 1;
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            this.tableLayoutPanel1.Size = new Size(680, 400);
            this.tableLayoutPanel1.TabIndex = 0;
            // 
            // pictureBox1
            // 
            this.pictureBox1.BackgroundImage = Properties.Resources.Jinxiaoxian_Login_1;
            this.pictureBox1.Dock = DockStyle.Fill;
            this.pictureBox1.Location = new Point(0, 0);
            this.pictureBox1.Margin = new Padding(0);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new Size(279, 400);
            this.pictureBox1.TabIndex = 0;
            this.pictureBox1.TabStop = false;
            // 
            // panel1
            // 
            this.panel1.BackColor = Color.White;
            this.panel1.Controls.Add(this.ErrorLabel);
            this.panel1.Controls.Add(this.lblMore);
            this.panel1.Controls.Add(this.btnCancel);
            this.panel1.Controls.Add(this.btnOk);
            this.panel1.Controls.Add(this.panel2);
            this.panel1.Dock = DockStyle.Fill;
            this.panel1.Location = new Point(279, 0);
            this.panel1.Margin = new Padding(0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new Size(401, 400);
            this.panel1.TabIndex = 1;
            // 
            // ErrorLabel
            // 
            this.ErrorLabel.AutoSize = true;
            this.ErrorLabel.BackColor = Color.Transparent;
            this.ErrorLabel.Font = new Font("微软雅黑", 9F, FontStyle.Regular, GraphicsUnit.Point, 134);
            this.ErrorLabel.ForeColor = Color.Brown;
            this.ErrorLabel.Location = new Point(24, 354);
            this.ErrorLabel.Name = "ErrorLabel";
            this.ErrorLabel.Size = new Size(0, 17);
            this.ErrorLabel.TabIndex = 7;
            // 
            // lblMore
            // 
            this.lblMore.AutoSize = true;
            this.lblMore.BackColor = Color.Transparent;
            this.lblMore.Cursor = Cursors.Hand;
            this.lblMore.Font = new Font("微软雅黑", 10F, FontStyle.Regular, GraphicsUnit.Point, 134);
            this.lblMore.ForeColor = SystemColors.ControlText;
            this.lblMore.Location = new Point(319, 363);
            this.lblMore.Name = "lblMore";
            this.lblMore.Size = new Size(57, 20);
            this.lblMore.TabIndex = 6;
            this.lblMore.Text = "更多>>";
            this.lblMore.Click += new EventHandler(this.lblMore_Click);
            this.lblMore.MouseEnter += new EventHandler(this.lblMore_MouseEnter);
            this.lblMore.MouseLeave += new EventHandler(this.lblMore_MouseLeave);
            // 
            // btnCancel
            // 
            this.btnCancel.BackColor = Color.DarkGray;
            this.btnCancel.Cursor = Cursors.Hand;
            this.btnCancel.FlatAppearance.BorderSize = 0;
            this.btnCancel.FlatStyle = FlatStyle.Flat;
            this.btnCancel.Font = new Font("微软雅黑", 12F, FontStyle.Regular, GraphicsUnit.Point, 134);
            this.btnCancel.ForeColor = Color.White;
            this.btnCancel.Location = new Point(67, 296);
            this.btnCancel.Margin = new Padding(3, 4, 3, 4);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new Size(129, 49);
            this.btnCancel.TabIndex = 5;
            this.btnCancel.Text = "取消";
            this.btnCancel.UseVisualStyleBackColor = false;
            this.btnCancel.Click += new EventHandler(this.btnCancel_Click);
            // 
            // btnOk
            // 
            this.btnOk.BackColor = Color.DarkOrange;
            this.btnOk.Cursor = Cursors.Hand;
            this.btnOk.FlatAppearance.BorderSize = 0;
            this.btnOk.FlatStyle = FlatStyle.Flat;
            this.btnOk.Font = new Font("微软雅黑", 12F, FontStyle.Regular, GraphicsUnit.Point, 134);
            this.btnOk.ForeColor = Color.White;
            this.btnOk.Location = new Point(213, 296);
            this.btnOk.Margin = new Padding(3, 4, 3, 4);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new Size(129, 49);
            this.btnOk.TabIndex = 4;
            this.btnOk.Text = "确定";
            this.btnOk.UseVisualStyleBackColor = false;
            this.btnOk.Click += new EventHandler(this.btnOk_Click);
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.txtPWD);
            this.panel2.Controls.Add(this.lblUatPwd);
            this.panel2.Controls.Add(this.txtUserName);
            this.panel2.Controls.Add(this.lblUatUserName);
            this.panel2.Controls.Add(this.pictureBox3);
            this.panel2.Controls.Add(this.pictureBox2);
            this.panel2.Location = new Point(26, 52);
            this.panel2.Name = "panel2";
            this.panel2.Size = new Size(349, 209);
            this.panel2.TabIndex = 0;
            // 
            // txtPWD
            // 
            this.txtPWD.BorderStyle = BorderStyle.None;
            this.txtPWD.Font = new Font("微软雅黑", 13F, FontStyle.Regular, GraphicsUnit.Point, 134);
            this.txtPWD.ImeMode = ImeMode.Disable;
            this.txtPWD.Location = new Point(131, 136);
            this.txtPWD.Name = "txtPWD";
            this.txtPWD.Size = new Size(177, 23);
            this.txtPWD.TabIndex = 28;
            this.txtPWD.UseSystemPasswordChar = true;
            this.txtPWD.KeyDown += new KeyEventHandler(this.txtPWD_KeyDown);
            // 
            // lblUatPwd
            // 
            this.lblUatPwd.AutoSize = true;
            this.lblUatPwd.BackColor = Color.Transparent;
            this.lblUatPwd.Font = new Font("微软雅黑", 10F);
            this.lblUatPwd.Location = new Point(41, 134);
            this.lblUatPwd.Name = "lblUatPwd";
            this.lblUatPwd.Size = new Size(52, 20);
            this.lblUatPwd.TabIndex = 27;
            this.lblUatPwd.Text = "密   码:";
            // 
            // txtUserName
            // 
            this.txtUserName.BorderStyle = BorderStyle.None;
            this.txtUserName.Font = new Font("微软雅黑", 13F, FontStyle.Regular, GraphicsUnit.Point, 134);
            this.txtUserName.ImeMode = ImeMode.Disable;
            this.txtUserName.Location = new Point(131, 50);
            this.txtUserName.Name = "txtUserName";
            this.txtUserName.Size = new Size(177, 23);
            this.txtUserName.TabIndex = 25;
            this.txtUserName.KeyDown += new KeyEventHandler(this.txtUserName_KeyDown);
            // 
            // lblUatUserName
            // 
            this.lblUatUserName.AutoSize = true;
            this.lblUatUserName.BackColor = Color.Transparent;
            this.lblUatUserName.Font = new Font("微软雅黑", 10F);
            this.lblUatUserName.Location = new Point(41, 50);
            this.lblUatUserName.Name = "lblUatUserName";
            this.lblUatUserName.Size = new Size(54, 20);
            this.lblUatUserName.TabIndex = 24;
            this.lblUatUserName.Text = "用户名:";
            // 
            // pictureBox3
            // 
            this.pictureBox3.BackgroundImage = Properties.Resources.text;
            this.pictureBox3.Location = new Point(35, 124);
            this.pictureBox3.Name = "pictureBox3";
            this.pictureBox3.Size = new Size(278, 44);
            this.pictureBox3.TabIndex = 26;
            this.pictureBox3.TabStop = false;
            // 
            // pictureBox2
            // 
            this.pictureBox2.BackgroundImage = Properties.Resources.text;
            this.pictureBox2.Location = new Point(35, 40);
            this.pictureBox2.Name = "pictureBox2";
            this.pictureBox2.Size = new Size(278, 44);
            this.pictureBox2.TabIndex = 23;
            this.pictureBox2.TabStop = false;
            // 
            // JinXiaoXianLogin
            // 
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(680, 400);
            this.Controls.Add(this.tableLayoutPanel1);
            this.FormBorderStyle = FormBorderStyle.None;
            this.Icon = (Icon)resources.GetObject("$this.Icon");
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "JinXiaoXianLogin";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "JinXiaoXianLogin";
            this.tableLayoutPanel1.ResumeLayout(false);
            ((ISupportInitialize)(this.pictureBox1)).EndInit();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            ((ISupportInitialize)(this.pictureBox3)).EndInit();
            ((ISupportInitialize)(this.pictureBox2)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
