/*
 * Runs the application folder's SetAdmin.vbs script twice, first with the public desktop shortcut
 * path and then with the user's Startup folder shortcut path as its argument. Both launches use
 * the folder derived from the processor architecture. Neither launch waits for the script to
 * finish, and an exception from one is ignored so the other still runs.
 */
using System;
using System.Diagnostics;

namespace InstallActionEBORackMountBox
{
    class Program
    {
        static void Main(string[] args)
        {
            string osDirectory = System.Environment.GetEnvironmentVariable("PROCESSOR_ARCHITECTURE");
            string opDirectory = string.Empty;
            string appPath = @"\Rendalor Company\ShockLine\Application\";

            string shortcutPath = @"C:\Users\Public\Desktop\";
            string strStartupDirectory = System.Environment.GetFolderPath(System.Environment.SpecialFolder.Startup);

            // On AMD64 the text " (x86)" is appended, so C:\Program Files becomes C:\Program Files
            // (x86); any other value uses the folder unchanged.
            if (osDirectory == "AMD64")
            {
                opDirectory = System.Environment.GetFolderPath(System.Environment.SpecialFolder.ProgramFiles) + " (x86)";
            }
            else
            {
                opDirectory = System.Environment.GetFolderPath(System.Environment.SpecialFolder.ProgramFiles);
            }

            try
            {
                ProcessStartInfo startInfo = new ProcessStartInfo(opDirectory + appPath + "SetAdmin.vbs");
                startInfo.Arguments = shortcutPath + "ShockLine.lnk";

                startInfo.WorkingDirectory = opDirectory + appPath;
                // Shell execution lets the .vbs file start through its file association.
                startInfo.UseShellExecute = true;

                Process proc = new Process();
                proc.StartInfo = startInfo;
                proc.Start();
            }
            catch (Exception ex)
            {

            }

            try
            {
                ProcessStartInfo startInfo = new ProcessStartInfo(opDirectory + appPath + "SetAdmin.vbs");
                // The quotes keep the Startup path together as one argument, even though it can
                // contain spaces.
                startInfo.Arguments = "\"" + strStartupDirectory + "\\ShockLine.lnk\"";

                startInfo.WorkingDirectory = opDirectory + appPath;
                startInfo.UseShellExecute = true;

                Process proc = new Process();
                proc.StartInfo = startInfo;
                proc.Start();
                
            }
            catch (Exception ex)
            {

            }
        }
    }
}
