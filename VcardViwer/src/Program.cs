/*
 * Starts the viewer form only when no other process has this process's name; otherwise it shows an
 * alert and returns. Any exception thrown during the check or startup is swallowed, so the program
 * simply exits.
 */
namespace VcardViwer
{
    using System;
    using System.Windows.Forms;
    using System.Diagnostics;
    using GalneVan.Tools;

    static class Program
    {
        /// <summary>
        /// The main entry point for the application.
        /// </summary>
        [STAThread]
        static void Main()
        {
            try
            {
				if (CheckIfAppRunning()) 
				{
					SysUtil.ShowAlert("PrinoVex vCard Viewer", "Another instance of the application is already running.", Choice.OK, IconType.Information); 
					return;
				}


                Application.EnableVisualStyles();
                Application.SetCompatibleTextRenderingDefault(false);
                Application.Run(new VCardViwer());
            }
            catch (Exception)
            {
            }
        }

		static bool CheckIfAppRunning()
		{
			bool isRunning = false;
			try
			{
				String strModuleName = Process.GetCurrentProcess().ProcessName;
				
				Process[] processInfo;
				processInfo = Process.GetProcessesByName(strModuleName);
				
				// The list includes the current process, so a length above one means another
				// instance is running. For example, two processes with the same name give a length
				// of 2, so the method returns true.
				if (processInfo.Length > 1) isRunning = true;
			}
			catch (Exception)
			{
				
			}
			return isRunning;
		}

    }
}
