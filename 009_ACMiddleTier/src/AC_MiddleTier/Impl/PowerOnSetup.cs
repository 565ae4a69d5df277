using System;
using System.Text;
using AC_MiddleTierPublic;
using System.Runtime.Serialization;
using VNAException = AC_MiddleTierPublic.VNAException;

namespace AC_MiddleTier.Impl
{
    [Serializable()]
    class PowerOnSetup : IPowerOnSetup, ISerializable, IDeserializationCallback
    {
        #region Events
        /// <summary>
        /// <para> This Event is raised whenever the type of Selected Power On Setup is changed.
        /// </para>
        /// </summary>
        public event EventHandler<OneParamEventArg<MTEnum.PowerOnSetupEnum>> PowerOnSetupTypeChangedEvent;

        /// <summary>
        /// <para> This Event is raised whenever the user saved file is changed. 
        /// </para>
        /// </summary>
        public event EventHandler<OneParamEventArg<String>> UserSavedSetupPathChangedEvent;
        #endregion

        #region Instance variables

        /// <summary>
        /// The power-on type starts at last state, while SetToDefault selects the factory default
        /// setup.
        /// </summary>
        private MTEnum.PowerOnSetupEnum type = MTEnum.PowerOnSetupEnum.LastStateSetup;

        /// <summary>
        /// Indicates whether or not the userSavedSetupType has been saved at least once and is a valid file path.
        /// </summary>
        private bool hasSaveSetupPath;

        /// <summary>
        /// Last Saved file path when a setup is saved. All future calls to Save will use this saved filepath.
        /// </summary>
        private string userSavedSetupPath = "";
        #endregion


        public PowerOnSetup()
        {
            this.type = MTEnum.PowerOnSetupEnum.LastStateSetup;
        }

        #region Serialization Logic


        public void OnDeserialization(object sender)
        {
        }


        protected PowerOnSetup(SerializationInfo info, StreamingContext context) 
        {
            try 
            {
                type = (MTEnum.PowerOnSetupEnum)info.GetValue("Type", typeof(MTEnum.PowerOnSetupEnum));
                hasSaveSetupPath = info.GetBoolean("HasSaveSetupPath");
                userSavedSetupPath = info.GetString("Path");


            } 
            catch (Exception e) 
            {
                MtELWrapper.WriteErrorToEventLog("Error in serialization of PowerOnSetup.", e);
                throw;
            }
        }
        void ISerializable.GetObjectData(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context) 
        {
            try 
            {
                info.AddValue("Type", type);
                info.AddValue("HasSaveSetupPath", hasSaveSetupPath);
                info.AddValue("Path", userSavedSetupPath);
                
            } 
            catch (Exception e) 
            {
                MtELWrapper.WriteErrorToEventLog("Error in GetObjectData of PowerOnSetup", e);
                throw;
            }
        }
        #endregion


        #region Internal Utility Functions
        internal void InitializeFromClone(IPowerOnSetup clone)
        {
            try
            {
                // Unlike the preset version, this assigns the field directly, so no settings file
                // is written and no event is raised.
                this.type = clone.Type;
                this.userSavedSetupPath = clone.UserSavedSetupPath;
                this.hasSaveSetupPath = clone.HasSavedSetupPath;
            }
            catch (Exception e)
            {
                MtELWrapper.WriteErrorToEventLog("Exception caught in initializeFromClone of PowerOnSetup.", e);
                throw e;
            }
        }
       
        internal void SetToDefault()
        {
            try
            {
                this.type = MTEnum.PowerOnSetupEnum.FactoryDefaultSetup;
                this.userSavedSetupPath = "";
                this.hasSaveSetupPath = false;
            }
            catch (Exception e)
            {
                MtELWrapper.WriteErrorToEventLog("Exception caught in SetToDefault of PowerOnSetup.", e);
                throw e;
            }
        }

        /// <summary>
        /// Always returns true; a failure in writing the stream surfaces only as an exception.
        /// </summary>
        internal bool GeneratePowerUpSettingFile()
        {
            bool returnValue = true;
            BinarySerializer<PowerOnSetup> powerOnSerialize = new BinarySerializer<PowerOnSetup>("PowerUpSettings");
            powerOnSerialize.ToStream(this);
            
            return returnValue;
        }

       

        #endregion



        #region Implementation of IPowerOnSetup
        #region Prop
        /// <summary>
        /// <para> Property to access the active power on setup type.
        /// <br/>
        /// Selecting the user saved setup file type is only allowed once a user setup has been saved.
        /// <br/>
        /// Setting the type stores it and writes the power up settings file.
        /// <br/>
        /// A property value changed event is always fired so that any listeners are notified.
        /// </para>
        /// </summary>
        public MTEnum.PowerOnSetupEnum Type
        {
            get
            {
                return type;
            }
            set 
            {
                try
                {
                    if (value == MTEnum.PowerOnSetupEnum.UserSavedSetupFile && this.hasSaveSetupPath == false)
                    {
                        throw new VNAException.VNASystemException(VNAException.ExceptionEnum.ImatPresetAndPowerUpSetupFileIsNotSaved, "Must have saved File selected before selecting this.", "Not Allowed.");
                    }

                    // The new type is stored before the file is written, so if writing fails the
                    // new type is kept and reported by the event.
                    type = value;
                    this.GeneratePowerUpSettingFile();

                }
                catch (VNAException.VNASystemException vnaExp)
                {
                    throw vnaExp;
                }
                catch (Exception e)
                {
                    MtELWrapper.WriteErrorToEventLog("Exception caught when trying to set type in PowerOnSetup.", e);
                    throw e;
                }
                finally
                {
                    // Fires on every set, including a rejected one, carrying whatever type is
                    // current.
                    if (PowerOnSetupTypeChangedEvent != null)
                    {
                        PowerOnSetupTypeChangedEvent(this, new OneParamEventArg<MTEnum.PowerOnSetupEnum>(this.type));
                    }
                }
            }
        }


       
        /// <summary>
        /// <para> Property to access the path to the Saved Path file.
        /// </para>
        /// </summary>
        public string UserSavedSetupPath
        {
            get
            {
                return userSavedSetupPath;
            }
            set 
            {
                this.userSavedSetupPath = value;

                if (UserSavedSetupPathChangedEvent != null)
                {
                    UserSavedSetupPathChangedEvent(this, new OneParamEventArg<string>(userSavedSetupPath));
                }
            }

        }

        /// <summary>
        /// This method is used to set the saved user setup path. This method gets called when user saves a setup on the 
        /// SaveUserSetup screen.
        /// </summary>
        /// <param name="path"></param>
        public void SetUserSavedSetupPath(string path)
        {
            // The user's file is always copied into the user power-on slot, so a later switch to
            // the user-saved type has a file to use.
            string destFile = IntMTConstants.UserPowerOnSetupFilePath;

            SerializerDeserializerFilesHandler.CopyFile(path, destFile);

            // The active power-on file is refreshed only when the user-saved type is active.
            if (this.type == MTEnum.PowerOnSetupEnum.UserSavedSetupFile)
            {
                //if the power on setup type is currently my saved file, we need to copy the user file to the power on file.
                //For anyother type, this property:userSavedSetupPath does not take effect.
                string sourceFile = IntMTConstants.PowerOnSetupFilePath;
                SerializerDeserializerFilesHandler.CopyFile(destFile, sourceFile);
            }

            //set the user saved file path
            this.UserSavedSetupPath = path;
            // Set after the copies succeed, which then permits selecting the user-saved type.
            this.HasSavedSetupPath = true;
        }

        /// <summary>
        /// <para> Property to access whether or not the User Saved setup has a file saved previously/
        /// </para>
        /// </summary>
        public bool HasSavedSetupPath
        {
            get
            {
                return hasSaveSetupPath;
            }
            internal set
            {
                this.hasSaveSetupPath = value;
            }
        }
        #endregion

        #region methods

    

        #endregion
        #endregion
    }
}
