/*
 * Runs the file list window as the application's main form until it closes.
 */
using System;
using System.Windows.Forms;

namespace FileDecryptReader
{
    static class Program
    {
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.Run(new frmFileLst());
        }
    }
}
