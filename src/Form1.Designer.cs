namespace SSQWinner
{
    partial class Form1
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
            this.shujuxiazai_btn = new System.Windows.Forms.Button();
            this.xingyunxuanhao_btn = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // shujuxiazai_btn
            // 
            this.shujuxiazai_btn.Location = new System.Drawing.Point(30, 60);
            this.shujuxiazai_btn.Name = "shujuxiazai_btn";
            this.shujuxiazai_btn.Size = new System.Drawing.Size(120, 40);
            this.shujuxiazai_btn.TabIndex = 1;
            this.shujuxiazai_btn.Text = "数据下载";
            this.shujuxiazai_btn.UseVisualStyleBackColor = true;
            this.shujuxiazai_btn.Click += new System.EventHandler(this.shujuxiazai_btn_Click);
            // 
            // xingyunxuanhao_btn
            // 
            this.xingyunxuanhao_btn.Location = new System.Drawing.Point(170, 60);
            this.xingyunxuanhao_btn.Name = "xingyunxuanhao_btn";
            this.xingyunxuanhao_btn.Size = new System.Drawing.Size(120, 40);
            this.xingyunxuanhao_btn.TabIndex = 2;
            this.xingyunxuanhao_btn.Text = "幸运选号";
            this.xingyunxuanhao_btn.UseVisualStyleBackColor = true;
            this.xingyunxuanhao_btn.Click += new System.EventHandler(this.xingyunxuanhao_btn_Click);
            // 
            // Form1
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BacklightImg = global::SSQWinner.Properties.Resources.all_inside_bkg;
            this.BacklightLTRB = new System.Drawing.Rectangle(10, 30, 10, 30);
            this.ClientSize = new System.Drawing.Size(320, 130);
            this.Controls.Add(this.shujuxiazai_btn);
            this.Controls.Add(this.xingyunxuanhao_btn);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.MaximizeBox = false;
            this.Name = "Form1";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "双色球选号器";
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.Button shujuxiazai_btn;
        private System.Windows.Forms.Button xingyunxuanhao_btn;
    }
}
