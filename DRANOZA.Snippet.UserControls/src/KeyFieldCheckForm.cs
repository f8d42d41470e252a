/*
 * Runs a double-entry check on one key field. The field control's current text is the first entry,
 * and the operator types the value again. If the second entry matches, the dialog closes with OK.
 * If it does not match, a third box for the verified result is enabled, and after a confirmation
 * prompt its text is written back into the original field control. The second and result boxes are
 * new MainTableFieldControl instances built from the same field definition, so they follow its
 * input rules. They must be created after InitializeComponent and after fieldControl is assigned,
 * because NewEntryControl reads both txtFirst and fieldControl.
 */
using System.Drawing;
using System.Windows.Forms;
using DRANOZA.Snippet.UserControls.Model;
using DRANOZA.Snippet.UserControls.Resources;

namespace DRANOZA.Snippet.UserControls
{
    /// <summary>
    /// 关键字段校验窗体：第二次录入与第一次录入一致时直接通过，不一致时录入校验结果并写回字段控件
    /// </summary>
    public partial class KeyFieldCheckForm : Form
    {
        /// <summary>
        /// The caller's field control: read for its definition and first value, and written to only
        /// when a result is confirmed after a mismatch.
        /// </summary>
        private readonly MainTableFieldControl fieldControl;
        /// <summary>
        /// Holds the first and second entries that txtSecond_TextBoxEnter compares.
        /// </summary>
        private readonly MainFieldCKBindDataModel bindData = new MainFieldCKBindDataModel();
        /// <summary>
        /// Created in the constructor rather than in InitializeComponent, because they depend on
        /// the field definition passed in.
        /// </summary>
        private readonly MainTableFieldControl txtSecond;
        private readonly MainTableFieldControl txtResult;

        public KeyFieldCheckForm(MainTableFieldControl fieldControl)
        {
            InitializeComponent();
            this.fieldControl = fieldControl;
            Text = Resources.Resources.GetMessage(ResourceNames.KEYFIELDCHECKFORM_TITLE);
            lblFieldNameCK.Text = Resources.Resources.GetMessage(ResourceNames.KEYFIELDCHECKFORM_LBLFIELDNAMECK_TEXT)
                + Resources.Resources.GetCurrentCultureString(fieldControl.FieldDef.Caption);
            lblFirst.Text = Resources.Resources.GetMessage(ResourceNames.KEYFIELDCHECKFORM_LBLFIRST_TEXT);
            lblSecond.Text = Resources.Resources.GetMessage(ResourceNames.KEYFIELDCHECKFORM_LBLSECOND_TEXT);
            lblResult.Text = Resources.Resources.GetMessage(ResourceNames.KEYFIELDCHECKFORM_LBLRESULT_TEXT);
            lblTips.Text = string.Empty;
            // 第一次录入为字段控件当前的值
            bindData.E1Value = fieldControl.Text;
            txtFirst.Text = bindData.E1Value;
            // 第二次录入与校验结果使用同一字段定义的录入控件
            txtSecond = NewEntryControl(lblSecond.Top);
            txtSecond.TextBoxEnter += txtSecond_TextBoxEnter;
            txtResult = NewEntryControl(lblResult.Top);
            txtResult.Enabled = false;
            txtResult.TextBoxEnter += txtResult_TextBoxEnter;
        }

        /// <summary>
        /// Aligns the box with txtFirst's left edge and width, 16 pixels above the given label's
        /// top, and hides its own name label because the form's labels already name each row.
        /// </summary>
        private MainTableFieldControl NewEntryControl(int top)
        {
            var entry = new MainTableFieldControl(fieldControl.FieldDef);
            entry.lblName.Visible = false;
            entry.Location = new Point(txtFirst.Left, top - 16);
            entry.Width = txtFirst.Width;
            Controls.Add(entry);
            return entry;
        }

        private void KeyFieldCheckForm_Shown(object sender, System.EventArgs e)
        {
            txtSecond.textBox.Focus();
        }

        private void txtSecond_TextBoxEnter(object sender, KeyEventArgs e)
        {
            bindData.E2Value = txtSecond.Text;
            // Plain string equality, so a difference in case or spacing counts as a mismatch; on a
            // match the field control is left untouched, since it already holds the first entry.
            if (bindData.E1Value == bindData.E2Value)
            {
                DialogResult = DialogResult.OK;
                return;
            }
            // 两次录入不一致，由校验者录入结果
            lblTips.Text = Resources.Resources.GetMessage(ResourceNames.KEYFIELDCHECKFORM_LBLTIPS_TEXT);
            // txtResult stays disabled until this point, so its handler cannot commit a value
            // before a mismatch has been shown.
            txtResult.Enabled = true;
            txtResult.textBox.Focus();
        }

        private void txtResult_TextBoxEnter(object sender, KeyEventArgs e)
        {
            if (MessageBox.Show(Resources.Resources.GetMessage(ResourceNames.MSG_SUBMITMULTIFIELD_CONTENT),
                Resources.Resources.GetMessage(ResourceNames.MSG_SUBMITMULTIFIELD_TITLE),
                MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
            {
                return;
            }
            // This is the only path that writes to the caller's field; answering No leaves the
            // form open for another attempt.
            fieldControl.Text = txtResult.Text;
            DialogResult = DialogResult.OK;
        }
    }
}
