namespace SSQWinner
{
    partial class HuoQuShuJu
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

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.time_lab = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.jindu_pb = new System.Windows.Forms.ProgressBar();
            this.shuoming_lab = new System.Windows.Forms.Label();
            this.guanbi_btn = new System.Windows.Forms.Button();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.BackColor = System.Drawing.Color.Transparent;
            this.groupBox1.Controls.Add(this.time_lab);
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Controls.Add(this.jindu_pb);
            this.groupBox1.Controls.Add(this.shuoming_lab);
            this.groupBox1.Location = new System.Drawing.Point(9, 48);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(426, 132);
            this.groupBox1.TabIndex = 11;
            this.groupBox1.TabStop = false;
            // 
            // time_lab
            // 
            this.time_lab.AutoSize = true;
            this.time_lab.Location = new System.Drawing.Point(318, 26);
            this.time_lab.Name = "time_lab";
            this.time_lab.Size = new System.Drawing.Size(53, 12);
            this.time_lab.TabIndex = 8;
            this.time_lab.Text = "00:00:00";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(221, 26);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(65, 12);
            this.label1.TabIndex = 7;
            this.label1.Text = "使用时间：";
            // 
            // jindu_pb
            // 
            this.jindu_pb.Location = new System.Drawing.Point(8, 57);
            this.jindu_pb.Name = "jindu_pb";
            this.jindu_pb.Size = new System.Drawing.Size(403, 38);
            this.jindu_pb.TabIndex = 6;
            this.jindu_pb.Visible = false;
            // 
            // shuoming_lab
            // 
            this.shuoming_lab.AutoSize = true;
            this.shuoming_lab.Location = new System.Drawing.Point(6, 26);
            this.shuoming_lab.Name = "shuoming_lab";
            this.shuoming_lab.Size = new System.Drawing.Size(101, 12);
            this.shuoming_lab.TabIndex = 5;
            this.shuoming_lab.Text = "正在获取更新信息";
            // 
            // guanbi_btn
            // 
            this.guanbi_btn.BackColor = System.Drawing.Color.Transparent;
            this.guanbi_btn.Location = new System.Drawing.Point(294, 182);
            this.guanbi_btn.Name = "guanbi_btn";
            this.guanbi_btn.Size = new System.Drawing.Size(141, 31);
            this.guanbi_btn.TabIndex = 10;
            this.guanbi_btn.Text = "关  闭";
            this.guanbi_btn.UseVisualStyleBackColor = false;
            this.guanbi_btn.Click += new System.EventHandler(this.guanbi_btn_Click);
            // 
            // timer1
            // 
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // HuoQuShuJu
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BacklightImg = global::SSQWinner.Properties.Resources.all_inside_bkg;
            this.BacklightLTRB = new System.Drawing.Rectangle(10, 30, 10, 30);
            this.ClientSize = new System.Drawing.Size(450, 250);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.guanbi_btn);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.FormSystemBtnSet = AlSkin.AlForm.AlBaseForm.FormSystemBtn.SysBtnMin;
            this.Name = "HuoQuShuJu";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "数据下载(www.lottery-data.example)";
            this.Load += new System.EventHandler(this.HuoQuShuJu_Load);
            this.Controls.SetChildIndex(this.guanbi_btn, 0);
            this.Controls.SetChildIndex(this.groupBox1, 0);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Label time_lab;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ProgressBar jindu_pb;
        private System.Windows.Forms.Label shuoming_lab;
        private System.Windows.Forms.Button guanbi_btn;
        private System.Windows.Forms.Timer timer1;
    }
}
