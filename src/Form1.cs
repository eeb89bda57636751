/*
 * The main window opens one of two modal screens, owned by it: the 数据下载 button shows HuoQuShuJu
 * and the 幸运选号 button shows TJWZ. The using block disposes each screen once its dialog closes.
 */
using System;
using AlSkin.AlForm;

namespace SSQWinner
{
    /// <summary>
    /// 主窗口
    /// </summary>
    public partial class Form1 : AlBaseForm
    {
        public Form1()
        {
            InitializeComponent();
        }

        private void shujuxiazai_btn_Click(object sender, EventArgs e)
        {
            using (HuoQuShuJu huoqushuju = new HuoQuShuJu())
            {
                huoqushuju.ShowDialog(this);
            }
        }

        private void xingyunxuanhao_btn_Click(object sender, EventArgs e)
        {
            using (TJWZ tjwz = new TJWZ())
            {
                tjwz.ShowDialog(this);
            }
        }
    }
}
