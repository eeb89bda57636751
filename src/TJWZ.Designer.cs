namespace SSQWinner
{
    partial class TJWZ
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

        private void InitializeComponent()
        {
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.sjzs_txt = new System.Windows.Forms.TextBox();
            this.sjxz_rb = new System.Windows.Forms.RadioButton();
            this.wzbcfhm_rb = new System.Windows.Forms.RadioButton();
            this.daochu_btn = new System.Windows.Forms.Button();
            this.allno_dgv = new System.Windows.Forms.DataGridView();
            this.shengcheng_btn = new System.Windows.Forms.Button();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.allno_dgv)).BeginInit();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.BackColor = System.Drawing.Color.Transparent;
            this.groupBox1.Controls.Add(this.sjzs_txt);
            this.groupBox1.Controls.Add(this.sjxz_rb);
            this.groupBox1.Controls.Add(this.wzbcfhm_rb);
            this.groupBox1.Controls.Add(this.daochu_btn);
            this.groupBox1.Controls.Add(this.allno_dgv);
            this.groupBox1.Controls.Add(this.shengcheng_btn);
            this.groupBox1.Location = new System.Drawing.Point(10, 37);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(361, 369);
            this.groupBox1.TabIndex = 1;
            this.groupBox1.TabStop = false;
            // 
            // sjzs_txt
            // 
            this.sjzs_txt.Location = new System.Drawing.Point(243, 19);
            this.sjzs_txt.Name = "sjzs_txt";
            this.sjzs_txt.Size = new System.Drawing.Size(62, 21);
            this.sjzs_txt.TabIndex = 8;
            this.sjzs_txt.Text = "10";
            // 
            // sjxz_rb
            // 
            this.sjxz_rb.AutoSize = true;
            this.sjxz_rb.Location = new System.Drawing.Point(155, 20);
            this.sjxz_rb.Name = "sjxz_rb";
            this.sjxz_rb.Size = new System.Drawing.Size(65, 16);
            this.sjxz_rb.TabIndex = 7;
            this.sjxz_rb.Text = "随机X注";
            this.sjxz_rb.UseVisualStyleBackColor = true;
            // 
            // wzbcfhm_rb
            // 
            this.wzbcfhm_rb.AutoSize = true;
            this.wzbcfhm_rb.Checked = true;
            this.wzbcfhm_rb.Location = new System.Drawing.Point(23, 20);
            this.wzbcfhm_rb.Name = "wzbcfhm_rb";
            this.wzbcfhm_rb.Size = new System.Drawing.Size(101, 16);
            this.wzbcfhm_rb.TabIndex = 6;
            this.wzbcfhm_rb.TabStop = true;
            this.wzbcfhm_rb.Text = "5注不重复号码";
            this.wzbcfhm_rb.UseVisualStyleBackColor = true;
            // 
            // daochu_btn
            // 
            this.daochu_btn.Location = new System.Drawing.Point(214, 343);
            this.daochu_btn.Name = "daochu_btn";
            this.daochu_btn.Size = new System.Drawing.Size(75, 23);
            this.daochu_btn.TabIndex = 5;
            this.daochu_btn.Text = "导出";
            this.daochu_btn.UseVisualStyleBackColor = true;
            this.daochu_btn.Click += new System.EventHandler(this.daochu_btn_Click);
            // 
            // allno_dgv
            // 
            this.allno_dgv.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.allno_dgv.AutoSizeRowsMode = System.Windows.Forms.DataGridViewAutoSizeRowsMode.DisplayedCells;
            this.allno_dgv.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.allno_dgv.Location = new System.Drawing.Point(6, 43);
            this.allno_dgv.Name = "allno_dgv";
            this.allno_dgv.RowTemplate.Height = 23;
            this.allno_dgv.Size = new System.Drawing.Size(354, 294);
            this.allno_dgv.TabIndex = 4;
            // 
            // shengcheng_btn
            // 
            this.shengcheng_btn.Location = new System.Drawing.Point(23, 343);
            this.shengcheng_btn.Name = "shengcheng_btn";
            this.shengcheng_btn.Size = new System.Drawing.Size(75, 23);
            this.shengcheng_btn.TabIndex = 3;
            this.shengcheng_btn.Text = "生成";
            this.shengcheng_btn.UseVisualStyleBackColor = true;
            this.shengcheng_btn.Click += new System.EventHandler(this.shengcheng_btn_Click);
            // 
            // TJWZ
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BacklightImg = global::SSQWinner.Properties.Resources.all_inside_bkg;
            this.BacklightLTRB = new System.Drawing.Rectangle(10, 80, 10, 70);
            this.ClientSize = new System.Drawing.Size(382, 420);
            this.Controls.Add(this.groupBox1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.MaximizeBox = false;
            this.Name = "TJWZ";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "幸运选号";
            this.Controls.SetChildIndex(this.groupBox1, 0);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.allno_dgv)).EndInit();
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Button daochu_btn;
        private System.Windows.Forms.DataGridView allno_dgv;
        private System.Windows.Forms.Button shengcheng_btn;
        private System.Windows.Forms.RadioButton sjxz_rb;
        private System.Windows.Forms.RadioButton wzbcfhm_rb;
        private System.Windows.Forms.TextBox sjzs_txt;
    }
}
