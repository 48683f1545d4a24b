/*
 * Starts a program that sits next to this launcher's own assembly, taking its file name and
 * arguments from StringTable. If that file is missing, it shows an error box instead.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using App.Strings;

namespace App.Launcher
{
    static class StartupLauncher
    {
        const string DefaultExecutableName = "CS.exe";
        const string DefaultArguments = "/PanelPC";

        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);

            // The running assembly's folder is the base for the target path, not the current
            // working directory.
            string dir = Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location);
            string target = Path.Combine(dir, StringTable.GetExecutableName());
            // If the file is missing, Main returns after the message and starts nothing.
            if (!File.Exists(target))
            {
                MessageBox.Show(StringTable.GetErrorMessage(), StringTable.GetCaption(), MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            // Process.Start does not wait for the new process, so the launcher exits right after
            // starting it.
            Process.Start(target, StringTable.GetLaunchArguments());
        }
    }
}
