/*
 * Runs Form1 as the main form on an STA thread, with visual styles and GDI text rendering by
 * default.
 */
using System;
using System.Windows.Forms;

namespace DivPDF
{
    static class Program
    {
        /// <summary>
        /// アプリケーションのメイン エントリ ポイントです。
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
