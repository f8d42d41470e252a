namespace RenmeTix.WorkBench.Controls
{
    partial class TestEntryUC
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region 组件设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.lblFieldName = new System.Windows.Forms.Label();
            this.txtDisplay = new System.Windows.Forms.TextBox();
            this.txtEntryValue = new System.Windows.Forms.TextBox();
            this.lblTips = new System.Windows.Forms.Label();
            this.panelCheckBox = new System.Windows.Forms.Panel();
            this.pictureBoxWarn = new System.Windows.Forms.PictureBox();
            this.lblField2 = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxWarn)).BeginInit();
            this.SuspendLayout();
            // 
            // lblFieldName
            // 
            this.lblFieldName.Font = new System.Drawing.Font("Microsoft YaHei", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblFieldName.ForeColor = System.Drawing.SystemColors.WindowText;
            this.lblFieldName.Location = new System.Drawing.Point(56, 0);
            this.lblFieldName.Name = "lblFieldName";
            this.lblFieldName.Size = new System.Drawing.Size(10, 16);
            this.lblFieldName.TabIndex = 2;
            this.lblFieldName.Text = "字段名：";
            // 
            // txtDisplay
            // 
            this.txtDisplay.BackColor = System.Drawing.Color.LightGreen;
            this.txtDisplay.Enabled = false;
            this.txtDisplay.Font = new System.Drawing.Font("Microsoft YaHei", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtDisplay.ForeColor = System.Drawing.Color.Red;
            this.txtDisplay.Location = new System.Drawing.Point(56, 32);
            this.txtDisplay.Name = "txtDisplay";
            this.txtDisplay.ReadOnly = true;
            this.txtDisplay.Size = new System.Drawing.Size(1052, 32);
            this.txtDisplay.TabIndex = 3;
            // 
            // txtEntryValue
            // 
            this.txtEntryValue.Font = new System.Drawing.Font("Microsoft YaHei", 20F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtEntryValue.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.txtEntryValue.Location = new System.Drawing.Point(176, 111);
            this.txtEntryValue.Name = "txtEntryValue";
            this.txtEntryValue.Size = new System.Drawing.Size(932, 38);
            this.txtEntryValue.TabIndex = 0;
            this.txtEntryValue.TextChanged += new System.EventHandler(this.txtEntryValue_TextChanged);
            this.txtEntryValue.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtEntryValue_KeyDown);
            this.txtEntryValue.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtEntryValue_KeyPress);
            this.txtEntryValue.KeyUp += new System.Windows.Forms.KeyEventHandler(this.txtEntryValue_KeyUp);
            // 
            // lblTips
            // 
            this.lblTips.AutoSize = true;
            this.lblTips.Font = new System.Drawing.Font("Microsoft YaHei", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTips.ForeColor = System.Drawing.Color.Red;
            this.lblTips.Location = new System.Drawing.Point(81, 79);
            this.lblTips.Name = "lblTips";
            this.lblTips.Size = new System.Drawing.Size(32, 16);
            this.lblTips.TabIndex = 6;
            this.lblTips.Text = "XXX";
            // 
            // panelCheckBox
            // 
            this.panelCheckBox.Location = new System.Drawing.Point(176, 155);
            this.panelCheckBox.Name = "panelCheckBox";
            this.panelCheckBox.Size = new System.Drawing.Size(932, 121);
            this.panelCheckBox.TabIndex = 7;
            // 
            // pictureBoxWarn
            // 
            this.pictureBoxWarn.Image = global::RenmeTix.WorkBench.Properties.Resources.warn1;
            this.pictureBoxWarn.Location = new System.Drawing.Point(56, 74);
            this.pictureBoxWarn.Name = "pictureBoxWarn";
            this.pictureBoxWarn.Size = new System.Drawing.Size(25, 31);
            this.pictureBoxWarn.TabIndex = 8;
            this.pictureBoxWarn.TabStop = false;
            this.pictureBoxWarn.Visible = false;
            // 
            // lblField2
            // 
            this.lblField2.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
            this.lblField2.Font = new System.Drawing.Font("Microsoft YaHei", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblField2.ForeColor = System.Drawing.Color.Red;
            this.lblField2.Location = new System.Drawing.Point(45, 115);
            this.lblField2.Name = "lblField2";
            this.lblField2.Size = new System.Drawing.Size(120, 121);
            this.lblField2.TabIndex = 9;
            this.lblField2.Text = "字段名：";
            this.lblField2.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // TestEntryUC
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.lblField2);
            this.Controls.Add(this.pictureBoxWarn);
            this.Controls.Add(this.panelCheckBox);
            this.Controls.Add(this.lblTips);
            this.Controls.Add(this.txtEntryValue);
            this.Controls.Add(this.txtDisplay);
            this.Controls.Add(this.lblFieldName);
            this.Font = new System.Drawing.Font("Microsoft YaHei", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.Name = "TestEntryUC";
            this.Size = new System.Drawing.Size(1200, 320);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxWarn)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label lblFieldName;
        private System.Windows.Forms.TextBox txtDisplay;
        public System.Windows.Forms.TextBox txtEntryValue;
        public System.Windows.Forms.Label lblTips;
        private System.Windows.Forms.Panel panelCheckBox;
        private System.Windows.Forms.PictureBox pictureBoxWarn;
        private System.Windows.Forms.Label lblField2;
    }
}
