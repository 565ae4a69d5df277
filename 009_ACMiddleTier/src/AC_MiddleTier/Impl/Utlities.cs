using System;
using System.Windows.Forms;
using System.Diagnostics;

namespace AC_MiddleTier.Impl
{
    /// <summary>
    /// Marked serializable, but the class has no instance fields, so a serialized instance carries
    /// no state.
    /// </summary>
    [Serializable]
    public class Utlities : AC_MiddleTierPublic.IUtlities
    {
        /// <summary>
        /// Keys accepted by getPath. Each one selects a folder under the shared dependencies root,
        /// except HELPSYSTEM and STARTUP, which resolve elsewhere.
        /// </summary>
        public enum PATHCONSTANTS 
        {
            DEPENDENCIES,
            SCRIPTS,
            SERIALIZATION,
            AUTOCAL,
            MANUALCAL,
            TEMP,
            DATAFILES,
            HELPSYSTEM,
            STARTUP,
            FLATPOWERCAL,
            LINEARPOWERCAL,
            GuiSettings,
            CAL_DATA_DIR
        }

        public static void TraceCall() 
        {
            // Frame 0 is TraceCall itself, so frame 1 is the method that called it. The method
            // name and declaring class are read from that caller's frame.
            string methodName = new StackTrace().GetFrame(1).GetMethod().Name;
            string className = new StackTrace().GetFrame(1).GetMethod().DeclaringType.Name;
        }

        /// <summary>
        /// Returns the absolute folder for the given key. It returns null when the startup path has
        /// no separator or when any step throws, so callers must check for null before
        /// concatenating file names.
        /// </summary>
        public static string getPath(PATHCONSTANTS enumPathConstants)
        {
            string startupPath, dependenciesPath, finalPath;
            int index;

            try
            {
                startupPath = Application.StartupPath;
                // The returned path is built only when the startup folder contains a directory
                // separator; otherwise the result is null.
                index = startupPath.LastIndexOf(System.IO.Path.DirectorySeparatorChar);
                if (index != -1)
                {
                    dependenciesPath = string.Empty;
                    // Most keys resolve under this root: the machine-wide common application data
                    // folder plus a fixed vendor subfolder. The parts are joined with literal
                    // backslashes rather than the platform separator.
                    dependenciesPath = System.Environment.GetFolderPath(System.Environment.SpecialFolder.CommonApplicationData) + @"\Rendalor Company\AC-VNA-Shockline";
                    switch (enumPathConstants)
                    {
                        case PATHCONSTANTS.DEPENDENCIES:
                            finalPath = dependenciesPath + @"\Dependencies";
                            break;
                        case PATHCONSTANTS.SCRIPTS:
                            // Subfolder keys recurse once to get the DEPENDENCIES folder and
                            // append their own name with a trailing backslash. For example,
                            // SCRIPTS yields root\Dependencies\Scripts\, while DEPENDENCIES itself
                            // has no trailing backslash.
                            finalPath = getPath(PATHCONSTANTS.DEPENDENCIES) + @"\Scripts\";
                            break;
                        case PATHCONSTANTS.SERIALIZATION:
                            finalPath = getPath(PATHCONSTANTS.DEPENDENCIES) + @"\Serialization\";
                            break;
                        case PATHCONSTANTS.AUTOCAL:
                            finalPath = getPath(PATHCONSTANTS.DEPENDENCIES) + @"\AutoCal\";
                            break;
                        case PATHCONSTANTS.MANUALCAL:
                            finalPath = getPath(PATHCONSTANTS.DEPENDENCIES) + @"\ManualCal\";
                            break;
                        case PATHCONSTANTS.TEMP:
                            finalPath = getPath(PATHCONSTANTS.DEPENDENCIES) + @"\Temp\";
                            break;
                        case PATHCONSTANTS.DATAFILES:
                            finalPath = getPath(PATHCONSTANTS.DEPENDENCIES) + @"\DataFiles\";
                            break;
                        case PATHCONSTANTS.HELPSYSTEM:
                            // This is a fixed absolute location that does not depend on the
                            // dependencies root or the startup folder.
                            finalPath = @"C:\Program Files\Rendalor Company\VectorStarHelpSystem\";
                            break;
                        case PATHCONSTANTS.STARTUP:
                            // Appends a backslash to the application directory, so file names can
                            // be concatenated onto the result directly.
                            finalPath = Application.StartupPath + @"\";
                            break;
                        case PATHCONSTANTS.FLATPOWERCAL:
                            finalPath = getPath(PATHCONSTANTS.DEPENDENCIES) + @"\FlatPowerCal\";
                            break;
                        case PATHCONSTANTS.LINEARPOWERCAL:
                            finalPath = getPath(PATHCONSTANTS.DEPENDENCIES) + @"\LinearPowerCal\";
                            break;
                        case PATHCONSTANTS.GuiSettings:
                            finalPath = getPath(PATHCONSTANTS.DEPENDENCIES) + @"\GuiSettings\";
                            break;
                        case PATHCONSTANTS.CAL_DATA_DIR:
                            finalPath = getPath(PATHCONSTANTS.DEPENDENCIES) + @"\CalData\";
                            break;
                        // Any enum value not listed above falls back to the same path as
                        // DEPENDENCIES.
                        default:
                            finalPath = dependenciesPath + @"\Dependencies";
                            break;
                    }
                }
                else
                {
                    finalPath = null;
                }
            }
            catch (Exception ex)
            {
                // Any exception becomes a null result instead of propagating to the caller.
                finalPath = null;
            }

            return finalPath;
        }

        /// <summary>
        /// The body is empty, so calling this method has no effect.
        /// </summary>
        public void AutoCal()
        {
        }
    }
}
