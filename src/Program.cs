/*
 * Starts the Windows Forms application and runs the single FormMain instance. If another process
 * with the same name is already running, it exits without showing anything.
 */
using System;
using System.Windows.Forms;
using System.Diagnostics;

namespace GST_Data_Manager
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

            if (!PrevInstance())
            {
                Application.Run(FormMain.GetInstance);
            }
        }

        public static bool PrevInstance()
        {
            string pname = Process.GetCurrentProcess().ProcessName;
            // The list includes the current process, so more than one entry means another copy
            // exists. Matching is by process name only.
            if (Process.GetProcessesByName(pname).Length > 1)
            {
                return true;
            }
            else
            {
                return false;
            }
        }
    }


}
