/*
 * Generates random picks of six numbers from 01 to 33, shows them in a grid and exports them to a
 * text file. The generate handler builds a fresh pool of number strings on each click and fills a
 * two-column table in one of two modes chosen by the radio buttons. The export handler reads the
 * grid's second column back out.
 */
using System;
using System.Collections.Generic;
using AlSkin.AlForm;
using System.IO;
using System.Windows.Forms;

namespace SSQWinner
{
    public partial class TJWZ : AlBaseForm
    {
        public TJWZ()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Builds the pool 01 to 33 as two-digit strings: s = 8 gives "09" and s = 9 gives "10".
        /// The padding also makes the later string sort put numbers in numeric order.
        /// </summary>
        private void shengcheng_btn_Click(object sender, EventArgs e)
        {

            List<string> shuzhu = new List<string>();
            for(int s=0;s<33;s++)
            {
                if (s<9 )
                {
                    shuzhu.Add("0"+(s+1).ToString());
                }
                else
                {
                    shuzhu.Add((s+1).ToString());
                }
                
            }

            System.Data.DataTable table = new System.Data.DataTable();//创建数据表  
            table.Columns.Add("序号");//创建数据表的第一列  
            table.Columns.Add("号码");//创建数据表的第二列  
            System.Data.DataRow newrow;
            // First mode: each row's numbers are removed from the pool once used, so no number
            // appears in two rows, and r.Next draws only from what is left in the shrinking pool.
            if (wzbcfhm_rb.Checked)
            {
                int i=1;

                
                Random r = new Random();
                // i counts rows added and is both the loop guard and the row number, so rows are
                // numbered 1 to 5; an attempt that fails any check just draws again without
                // advancing i.
                while (i<6)
                {

                    int I1 = r.Next(0, shuzhu.Count);
                    int I2 = r.Next(0, shuzhu.Count);
                    if (I1 != I2)
                    {
                        int I3 = r.Next(0, shuzhu.Count);
                        if (I2 != I3)
                        {
                            int I4 = r.Next(0, shuzhu.Count);
                            if (I3 != I4)
                            {
                                int I5 = r.Next(0, shuzhu.Count);
                                if (I4 != I5)
                                {
                                    int I6 = r.Next(0, shuzhu.Count);
                                    if (I5 != I6)
                                    {
                                        int[] a = new int[] { I1, I2, I3, I4, I5, I6 };
                                        int[] b = new int[] { I1, I2, I3, I4, I5, I6 };

                                        SameCount sm1 = new SameCount();

                                        if (sm1.samecountValue(a, b) == 6)
                                        {
                                            newrow = table.NewRow();
                                            newrow["序号"] = i;
                                            // The strings are read before any Remove, since each
                                            // removal shifts the later indices of the pool.
                                            string s1 = shuzhu[I1];
                                            string s2 = shuzhu[I2];
                                            string s3 = shuzhu[I3];
                                            string s4 = shuzhu[I4];
                                            string s5 = shuzhu[I5];
                                            string s6 = shuzhu[I6];



                                            List<string> list = new List<string>();

                                            list.Add(s1);
                                            list.Add(s2);
                                            list.Add(s3);
                                            list.Add(s4);
                                            list.Add(s5);
                                            list.Add(s6);
                                            // Sorting the padded strings orders them numerically,
                                            // for example "03 07 11 19 27 33".
                                            list.Sort();

                                            newrow["号码"] = list[0] + " " + list[1] + " " + list[2] + " " + list[3] + " " + list[4] + " " + list[5];

                                            // Remove drops the first matching string, so these
                                            // numbers cannot be drawn in later rows of this click.
                                            shuzhu.Remove(s1);
                                            shuzhu.Remove(s2);
                                            shuzhu.Remove(s3);
                                            shuzhu.Remove(s4);
                                            shuzhu.Remove(s5);
                                            shuzhu.Remove(s6);


                                            table.Rows.Add(newrow);//添加行到"数据表对象"中  
                                            i++;
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
            else if (sjxz_rb.Checked)
                {
                    // Second mode: the pool is never shortened, so numbers may repeat across rows,
                    // and rows are numbered 1 to the parsed count.
                    int i = 1;


                    // The count is parsed from the text box once. Text that is not a number is
                    // refused with a message, and a value of 0 or less produces no rows.
                    int zhushu;
                    if (!int.TryParse(sjzs_txt.Text, out zhushu))
                    {
                        MessageBox.Show("请输入正确的注数!");
                        return;
                    }

                    Random r = new Random();
                    while (i < zhushu+1)
                    {

                        int I1 = r.Next(0, shuzhu.Count);
                        int I2 = r.Next(0, shuzhu.Count);
                        int I3 = r.Next(0, shuzhu.Count);
                        int I4 = r.Next(0, shuzhu.Count);
                        int I5 = r.Next(0, shuzhu.Count);
                        int I6 = r.Next(0, shuzhu.Count);
                       
                        int[] a = new int[] { I1, I2, I3, I4, I5, I6 };
                        int[] b = new int[] { I1, I2, I3, I4, I5, I6 };

                        SameCount sm1 = new SameCount();

                        if (sm1.samecountValue(a, b) == 6)
                        {
                            newrow = table.NewRow();
                            newrow["序号"] = i;
                            string s1 = shuzhu[I1];
                            string s2 = shuzhu[I2];
                            string s3 = shuzhu[I3];
                            string s4 = shuzhu[I4];
                            string s5 = shuzhu[I5];
                            string s6 = shuzhu[I6];



                            List<string> list = new List<string>();

                            list.Add(s1);
                            list.Add(s2);
                            list.Add(s3);
                            list.Add(s4);
                            list.Add(s5);
                            list.Add(s6);
                            list.Sort();

                            newrow["号码"] = list[0] + " " + list[1] + " " + list[2] + " " + list[3] + " " + list[4] + " " + list[5];


                            table.Rows.Add(newrow);//添加行到"数据表对象"中  
                            i++;
                        }
                    }
            }
            // Binding replaces what the grid showed before; with neither mode checked it shows an
            // empty table with just the two columns.
            allno_dgv.DataSource = table;

        }

        /// <summary>
        /// Writes the number column of each grid row to the chosen file, one line per row.
        /// </summary>
        private void daochu_btn_Click(object sender, EventArgs e)
        {
            SaveFileDialog savedlg = new SaveFileDialog();
            savedlg.Filter = "(*.txt)|*.txt";
            savedlg.ShowDialog();

            // A cancelled dialog leaves FileName empty, so the length check skips writing.
            if (savedlg.FileName.Length > 1)
            {
                StreamWriter d2 = new StreamWriter(savedlg.FileName);



                // Count - 1 leaves out the last grid row, which is the blank row a DataGridView
                // adds for new entries when users may add rows, as they can here by default.
                for (int i = 0; i < allno_dgv.Rows.Count - 1; i++)
                {

                    // Cells[1] is the 号码 column, the sorted six numbers joined by spaces.
                    d2.WriteLine(allno_dgv.Rows[i].Cells[1].Value.ToString());
                }
                d2.Close();
                MessageBox.Show("导出成功!");
            }
        }
    }
}
