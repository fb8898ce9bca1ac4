/*
 * Enables visual styles, keeps compatible text rendering off, and runs the main form's message
 * loop until that form closes.
 */
using System;
using System.Windows.Forms;

namespace J2M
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
            Application.Run(new frmMain());
        }
    }
}
