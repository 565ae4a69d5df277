/*
 * Gives the time-domain menu two items that hand work to an external analysis program. The
 * eye-diagram item first saves the current measurement as a Touchstone file: four-port when the
 * external ports test set is on, two-port otherwise. It then launches the program with a command
 * file that matches that port count. The SI item launches the program in another mode with no
 * file. Both items look for the program under Program Files, then under Program Files (x86), and
 * show a message box if it is missing or fails to start.
 */
using System;
using System.Windows.Forms;
using System.IO;
using System.Diagnostics;


using AC_MiddleTierPublic;
using SolriFen;
using SolriFen.MenuComponents.Menus;

namespace SolriFen.MenuComponents.Menus
{
    public partial class EyeDiagramADK : BaseMenuControl
    {
        public EyeDiagramADK()
        {
            InitializeComponent();
        }
        
        /// <summary>
        /// Returns false after showing an error box if saving throws, so the eye-diagram handler
        /// does not launch the program.
        /// </summary>
        private bool StoreSXPFile()
        {
            bool success = true;
            try
            {
                // The click handler uses the same configuration flag to pick its .abt file, so the
                // saved port count and the command file agree.
                if (SystemControl.Configuration.IsExternalPortsTestSetOn)
                    CurrentApp.SaveSXPFile(@"C:\RendalorVNA\ADK_EyeDiagram.s4p", MTEnum.SXPFileType.FOUR_PORT);
                else
                    CurrentApp.SaveSXPFile(@"C:\RendalorVNA\ADK_EyeDiagram.s2p", MTEnum.SXPFileType.TWO_PORT);
            }
            catch (Exception)
            {
                MessageBox.Show("ERROR: Unable to store SXP file for EyeDiagram");
                success = false;
            }
            return success;
        }

        /// <summary>
        /// On subscribe, refreshes through updateLocalVariables after the base has subscribed;
        /// unsubscribing adds nothing here.
        /// </summary>
        protected override void SubscribeEvents(bool subscribe)
        {
            base.SubscribeEvents(subscribe);
            if (subscribe)
            {
                updateLocalVariables();
            }
        }

        private void eyeDiagMenuItem_Click(object sender, EventArgs e)
        {
            if (StoreSXPFile())
            {
                string filePath = @"C:\RendalorVNA\ADK\ADK_EYE_S2P.abt";
                if (SystemControl.Configuration.IsExternalPortsTestSetOn)
                    filePath = @"C:\RendalorVNA\ADK\ADK_EYE_S4P.abt";

                try
                {
                    string adk2Path = "";
                    // Tries the plain Program Files folder first; if that ADK folder is absent,
                    // the fallback appends " (x86)" to the same root, e.g. C:\Program Files
                    // becomes C:\Program Files (x86).
                    adk2Path = System.Environment.GetFolderPath(System.Environment.SpecialFolder.ProgramFiles) + @"\AtaiTec\ADK\";
                    if (!Directory.Exists(adk2Path))
                    {
                        adk2Path = System.Environment.GetFolderPath(System.Environment.SpecialFolder.ProgramFiles) + @" (x86)\AtaiTec\ADK\";
                    }
                    if (Directory.Exists(adk2Path))
                    {
                        // Only the folder is checked, not the executable itself; if the start
                        // throws, the catch below shows the same message as a missing folder.
                        Process.Start(adk2Path + "adk2.exe", "adkeye " + filePath);
                    }
                    else
                    {
                        MessageBox.Show("EyeDiagrams are not available: [adk2.exe adkeye <filename>]");
                    }

                }
                catch (Exception)
                {
                    MessageBox.Show("EyeDiagrams are not available: [adk2.exe adkeye <filename>]");
                }

            }
        }

        /// <summary>
        /// Starts the program without saving a measurement file first, so this item does not depend
        /// on StoreSXPFile succeeding.
        /// </summary>
        private void siAnalysisMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                string adk2Path = "";
                adk2Path = System.Environment.GetFolderPath(System.Environment.SpecialFolder.ProgramFiles) + @"\AtaiTec\ADK\";
                if (!(Directory.Exists(adk2Path)))
                {
                    adk2Path = System.Environment.GetFolderPath(System.Environment.SpecialFolder.ProgramFiles) + @" (x86)\AtaiTec\ADK\";
                }
                if (Directory.Exists(adk2Path))
                {
                    Process.Start(adk2Path + "adk2.exe", "adkmini");
                }
                else
                {
                    MessageBox.Show("EyeDiagrams are not available: [adk2.exe adkmini <filename>]");
                }
                
            }
            catch (Exception)
            {
                MessageBox.Show("EyeDiagrams are not available: [adk2.exe adkmini <filename>]");
            }

        }


    }
}
