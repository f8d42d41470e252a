/*
 * Modal picker that lists a table in a read-only grid and reports the chosen row's position
 * through SelectRowIndex together with DialogResult.OK. Enter or a double-click on a data row
 * selects; Escape cancels.
 */
using System.Data;
using System.Windows.Forms;

namespace DRANOZA.Snippet.UserControls
{
    /// <summary>
    /// 带库弹出框：列出带库数据，双击或回车选中一行，Esc取消
    /// </summary>
    public partial class PopTip : Form
    {
        public PopTip(DataTable tipDataSource)
        {
            InitializeComponent();
            dgvTips.DataSource = Resources.Resources.GetCurrentCultureDataTable(tipDataSource);
        }

        /// <summary>
        /// 选中行的序号
        /// </summary>
        public int SelectRowIndex
        {
            // Stays 0 until a row is chosen, so callers should read it only after DialogResult.OK.
            get;
            private set;
        }

        private void SelectRow()
        {
            // With no current row, for example an empty table, nothing is selected and the dialog
            // stays open.
            if (dgvTips.CurrentRow == null) return;
            SelectRowIndex = dgvTips.CurrentRow.Index;
            DialogResult = DialogResult.OK;
        }

        private void dgvTips_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            // RowIndex is -1 for a double-click on the column header, which is ignored.
            if (e.RowIndex >= 0) SelectRow();
        }

        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            // 回车选中当前行（不让表格下移），Esc取消
            if (keyData == Keys.Return)
            {
                SelectRow();
                return true;
            }
            if (keyData == Keys.Escape)
            {
                DialogResult = DialogResult.Cancel;
                return true;
            }
            return base.ProcessCmdKey(ref msg, keyData);
        }
    }
}
