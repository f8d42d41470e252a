/*
 * Fixed-size dialog with a content label and an OK button. The button's DialogResult and the
 * AcceptButton setting close it with OK on a click or on Enter.
 */
using System.Drawing;
using System.Windows.Forms;

namespace RenmeTix.WorkBench.Message
{
    /// <summary>
    /// 消息提示框
    /// </summary>
    public class ShowMessage : Form
    {
        private Label lblContent;
        private Button btnOk;

        public ShowMessage()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            this.lblContent = new Label();
            this.btnOk = new Button();
            this.SuspendLayout();
            // 
            // lblContent
            // 
            this.lblContent.Location = new Point(20, 20);
            this.lblContent.Name = "lblContent";
            this.lblContent.Size = new Size(300, 60);
            // 
            // btnOk
            // 
            this.btnOk.DialogResult = DialogResult.OK;
            this.btnOk.Location = new Point(245, 90);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new Size(75, 25);
            this.btnOk.Text = "确定";
            // 
            // ShowMessage
            // 
            this.AcceptButton = this.btnOk;
            this.ClientSize = new Size(340, 130);
            this.Controls.Add(this.lblContent);
            this.Controls.Add(this.btnOk);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ShowMessage";
            this.StartPosition = FormStartPosition.CenterParent;
            this.ResumeLayout(false);
        }
    }
}
