/*
 * Runs the WinForms message loop on an STA thread with Form1 as the main window, until that window
 * closes.
 */
namespace filesJoiner
{
    using System;
    using System.Windows.Forms;

    static class Program
    {
        #region Main
        //------------------------------start
        [STAThread]
        static void Main()
        {
            Application.Run(new Form1());
        }
        #endregion
    }
}
