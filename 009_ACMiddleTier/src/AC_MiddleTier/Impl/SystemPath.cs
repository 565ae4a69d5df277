/*
 * Reports the application's folder locations by returning constants from IntMTConstants, and
 * creates any of those folders that are missing when the object is constructed. Creation goes
 * through MakeSurePathExists, which swallows errors, so a folder that cannot be made does not stop
 * construction. HelpSystemPath is only reported, never created.
 */
using System.IO;
using System.Windows.Forms;
using AC_MiddleTierPublic;

namespace AC_MiddleTier.Impl
{
    class SystemPath : ISystemPath
    {
        #region Constructor

        /// <summary>
        /// Each folder is checked independently, so one failure does not prevent the others from
        /// being created; the result of each check is discarded.
        /// </summary>
        public SystemPath()
        {
            MakeSurePathExists(DependenciesFolderPath);
            MakeSurePathExists(AutocalPath);
            MakeSurePathExists(ManualCalPath);
            MakeSurePathExists(DataFilesPath);
            MakeSurePathExists(ScriptPath);
            MakeSurePathExists(FlatPowerCalPath);
            MakeSurePathExists(LinearPowerCalPath);
            MakeSurePathExists(StartupPath);
            MakeSurePathExists(SerializationPath);
            
            MakeSurePathExists(TempPath);

            MakeSurePathExists(DefaultData);
            // The subfolder paths are built by appending a backslash and a name, so they assume
            // Windows path separators.
            MakeSurePathExists(DefaultData+"\\AutoCal");
            MakeSurePathExists(DefaultData + "\\Cal");
            MakeSurePathExists(DefaultData + "\\Data");
            MakeSurePathExists(DefaultData + "\\Temp");
        }
        #endregion // Constructor

        #region Properties

        public string DefaultData
        {
            get
            {
                return IntMTConstants.RendalorVNAPath;
            }
        }
        /// <summary>
        /// gets the path to the user scripts folder
        /// </summary>
        public string ScriptPath
        {
            get
            {
                return IntMTConstants.ScriptPath;
            }
        }

        /// <summary>
        /// gets the path to the Serialization folder
        /// </summary>
        public string SerializationPath
        {
            get
            {
                return IntMTConstants.XMLfilePath;
            }
        }

        public string AutocalPath
        {
            get
            {
                return IntMTConstants.AutocalFolderPath;
            }
        }
        public string ManualCalPath
        {
            get
            {
                return IntMTConstants.ManualCalFolderPath;
            }
        }

        public string TempPath
        {
            get
            {
                return IntMTConstants.TempFolderPath;
            }
        }

        public string DataFilesPath
        {
            get
            {
                return IntMTConstants.DataFilePath;
            }
        }

        public string HelpSystemPath
        {
            get
            {
                return IntMTConstants.HelpSystemPath;
            }
        }

        public string StartupPath
        {
            get
            {
                return IntMTConstants.StartupPath;
            }
        }


        public string DependenciesFolderPath
        {
            get
            {
                return IntMTConstants.DependenciesFolderPath;
            }
        }

        public string FlatPowerCalPath
        {
            get
            {
                return IntMTConstants.FlatPowerCalPath;
            }
        }

        public string LinearPowerCalPath
        {
            get
            {
                return IntMTConstants.LinearPowerCalPath;
            }
        }
        #endregion // Properties


        /// <summary>
        /// Returns whether the folder exists after the attempt: true if it was already there or was
        /// created, false if creation failed or the path was empty.
        /// </summary>
        private bool MakeSurePathExists(string path)
        {
            bool rslt = false;

            // An empty path is skipped and reported as false without touching the file system.
            if (path != "")
            {
                rslt = Directory.Exists(path);
                if (!rslt)
                {
                    try
                    {
                        Directory.CreateDirectory(path);
                    }
                    catch
                    {
                        //do nothing
                    }
                    finally
                    {
                        // Checking again in finally makes the result reflect the actual disk
                        // state, whether CreateDirectory succeeded or threw.
                        rslt = Directory.Exists(path);
                    }
                }
            }

            return rslt;
        }

    }//class
}//ns
