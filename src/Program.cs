/*
 * Starts the Windows Forms application by enabling visual styles and then running Form1 as its
 * main window.
 */
using System;
using System.Windows.Forms;

namespace SSQWinner
{
    static class Program
    {
        /// <summary>
        /// 应用程序的主入口点。
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new Form1());
        }
    }
}
