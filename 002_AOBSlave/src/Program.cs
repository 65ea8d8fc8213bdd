/*
 * Starts the Windows Forms application on an STA thread and runs the slave's main form until it
 * closes.
 */
using System;
using System.Windows.Forms;

namespace AOB_Slave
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
            Application.Run(new FormMainSlave());
        }
    }
}
