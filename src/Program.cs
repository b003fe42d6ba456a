/*
 * Starts the Windows Forms message loop with CMXRForm as the main window.
 */
using System;
using System.Windows.Forms;

namespace CNV_DMXRTool
{
    static class Program
    {
        [STAThread]
        static void Main()
        {
            Application.Run(new CMXRForm());
        }
    }
}
