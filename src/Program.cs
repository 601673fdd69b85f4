/*
 * Starts the Windows Forms message loop on an STA thread with MainForm as the main window.
 */
using System;
using System.Windows.Forms;

namespace CIM
{
    static class Program
    {
        /// <summary>
        /// 해당 응용 프로그램의 주 진입점입니다.
        /// </summary>
        [STAThread]
        static void Main()
        {

            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);

            Application.Run(new MainForm());
        }
    }
}
