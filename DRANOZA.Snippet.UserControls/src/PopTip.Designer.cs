namespace DRANOZA.Snippet.UserControls
{
    partial class PopTip
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码

        private void InitializeComponent()
        {
            this.dgvTips = new System.Windows.Forms.DataGridView();
            ((System.ComponentModel.ISupportInitialize)(this.dgvTips)).BeginInit();
            this.SuspendLayout();
            // 
            // dgvTips
            // 
            this.dgvTips.AllowUserToAddRows = false;
            this.dgvTips.AllowUserToDeleteRows = false;
            this.dgvTips.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dgvTips.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvTips.MultiSelect = false;
            this.dgvTips.Name = "dgvTips";
            this.dgvTips.ReadOnly = true;
            this.dgvTips.RowHeadersVisible = false;
            this.dgvTips.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvTips.TabIndex = 0;
            this.dgvTips.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvTips_CellDoubleClick);
            // 
            // PopTip
            // 
            this.ClientSize = new System.Drawing.Size(400, 240);
            this.Controls.Add(this.dgvTips);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.SizableToolWindow;
            this.Name = "PopTip";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            ((System.ComponentModel.ISupportInitialize)(this.dgvTips)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.DataGridView dgvTips;
    }
}
