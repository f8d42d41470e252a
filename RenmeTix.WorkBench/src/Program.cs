using log4net;
using System;
using System.Windows.Forms;

namespace RenmeTix.WorkBench
{
    static class Program
    {
        /// <summary>
        /// 应用程序的主入口点。
        /// </summary>
        [STAThread]
        static void Main(string[] Args)
        {
            bool instanceFlag = false;
            var currentInstance = System.Diagnostics.Process.GetCurrentProcess();
            // Another copy is any process with the same process name but a different Id; a copy of
            // the executable running under another file name is not detected.
            var allInstances = System.Diagnostics.Process.GetProcesses();
            foreach(var p in allInstances)
            {
                if (p.ProcessName == currentInstance.ProcessName && p.Id != currentInstance.Id)
                {
                    instanceFlag = true;
                }
            }
            // When another copy is found, Main returns without opening any window.
            if (!instanceFlag)
            {
                Application.EnableVisualStyles();
                // Must run before the first window is created, so it comes before Application.Run.
                Application.SetCompatibleTextRenderingDefault(false);
                // Under Mono a synchronous WCF call made on the UI thread can wait forever for a
                // reply posted to the WinForms synchronization context, which no form here needs.
                WindowsFormsSynchronizationContext.AutoInstall = false;
                Application.Run(new RenmeTix.WorkBench.RibbonForm.CheckForm());
            }
        }
    }
}
