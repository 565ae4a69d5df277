using System;
using System.Text;
using AC_MiddleTierPublic;
using System.Runtime.Serialization;
using VNAException = AC_MiddleTierPublic.VNAException;

namespace AC_MiddleTier.Impl
{
    /// <summary>
    /// <para> This class is the implementation of the <see cref="IPresetSetup"/>
    /// </para>
    /// </summary>
    [Serializable()]
    class PresetSetup : IPresetSetup, ISerializable, IDeserializationCallback
    {
        #region Events
        /// <summary>
        /// <para> This Event is raised whenever the type of Selected Preset Setup is changed.
        /// </para>
        /// </summary>
        public event EventHandler<OneParamEventArg<MTEnum.PresetSetupEnum>> PresetSetupTypeChangedEvent;

        /// <summary>
        /// <para> This Event is raised whenever the user saved file is changed. 
        /// </para>
        /// </summary>
        public event EventHandler<OneParamEventArg<String>> UserSavedSetupPathChangedEvent;
        #endregion

        #region Instance variables
        /// <summary>
        /// The type of PresetSetup currently selected.<br/>
        ///  <see cref="AC_MiddleTierPublic.MTEnum.PresetSetupEnum"/>
        /// </summary>
        private MTEnum.PresetSetupEnum type;

        /// <summary>
        /// Last Saved file path when a setup is saved. All future calls to Save will use this saved filepath.
        /// </summary>
        private String userSavedSetupPath = "";

        /// <summary>
        /// Indicates whether or not the userSavedSetupType has been saved at least once and is a valid file path.
        /// </summary>
        private bool hasSaveSetupPath;
        #endregion

        /// <summary>
        /// This default is overwritten by the constructor, but type stays at its default value for
        /// any model the constructor does not list.
        /// </summary>
        private MTEnum.ValleNor m_ValleNor = MTEnum.ValleNor.FieldPortable;

     
        /// <summary>
        /// Constructor
        /// </summary>
        public PresetSetup(MTEnum.ValleNor enumValleNor)
        {
            m_ValleNor = enumValleNor;

            // Two-port models start by restoring the last state; six-port, single-port and
            // undefined models start from the factory default.
            if (m_ValleNor == MTEnum.ValleNor.TwoPort)
            {
                this.type = MTEnum.PresetSetupEnum.RestoreLastStateDefault;
            }
            else if (m_ValleNor == MTEnum.ValleNor.SixPort ||
                     m_ValleNor == MTEnum.ValleNor.Undefined ||
                     m_ValleNor == MTEnum.ValleNor.SinglePort)
            {
                this.type = MTEnum.PresetSetupEnum.FactoryDefault;
            }
        }
        #region Serialization Logic

        public void OnDeserialization(object sender)
        {
            
        }

        protected PresetSetup(SerializationInfo info, StreamingContext context) 
        {
            try 
            {
                // The key names are shared with GetObjectData; the file copy done by
                // SetPresetSetupType is not repeated on load.
                type = (MTEnum.PresetSetupEnum)info.GetValue("Type", typeof(MTEnum.PresetSetupEnum));
                hasSaveSetupPath = info.GetBoolean("HasSaveSetupPath");
                userSavedSetupPath = info.GetString("Path");

            } 
            catch (Exception e) 
            {
                MtELWrapper.WriteErrorToEventLog("Error in serialization of PresetSetup.", e);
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
                MtELWrapper.WriteErrorToEventLog("Error in GetObjectData of PresetSetup", e);
                throw;
            }
        }
        #endregion


        #region Internal Utility Functions
        internal void InitializeFromClone(IPresetSetup clone)
        {
            try
            {
                this.userSavedSetupPath = clone.UserSavedSetupPath;
                this.hasSaveSetupPath = clone.HasSavedSetupPath;
                // Goes through SetPresetSetupType so the preset file on disk is refreshed to match
                // the cloned type, not just the field.
                this.SetPresetSetupType(clone.Type);
            }
            catch (Exception e)
            {
                MtELWrapper.WriteErrorToEventLog("Exception caught in initializeFromClone of PresetSetup.", e);
                throw e;
            }
        }
   
        internal void SetToDefault()
        {
            try
            {
                // Only the fields are reset; the preset setup file on disk and the change events
                // are left untouched.
                this.type = MTEnum.PresetSetupEnum.FactoryDefault;
                this.userSavedSetupPath = "";
                this.hasSaveSetupPath = false;
            }
            catch (Exception e)
            {
                MtELWrapper.WriteErrorToEventLog("Exception caught in SetToDefault of PresetSetup.", e);
                throw e;
            }
        }
        #endregion


        #region Implementation of IPresetSetup
        #region Prop
        /// <summary>
        /// <para> Property to access the active preset setup type.
        /// <br/>
        /// Selecting the saved file type is only allowed once a user setup has been saved.
        /// <br/>
        /// Setting the type copies the setup file belonging to that type (the default setup file when it is missing) to the preset setup file.
        /// <br/>
        /// A property value changed event is always fired so that any listeners are notified.
        /// </para>
        /// </summary>
        public MTEnum.PresetSetupEnum Type
        {
            get { return type; }
            set 
            {
                try
                {
                    // Selecting the saved-state type requires a user setup saved through
                    // SetUserSavedSetupPath first.
                    if (value == MTEnum.PresetSetupEnum.SaveState && this.hasSaveSetupPath == false)
                    {
                        throw new VNAException.VNASystemException(VNAException.ExceptionEnum.ImatPresetAndPowerUpSetupFileIsNotSaved,"Must have saved File selected before selecting this.", "Not Allowed.");
                    }

                    SetPresetSetupType(value);
                }
                catch (VNAException.VNASystemException vnaExp)
                {
                    throw vnaExp;
                }
                catch (Exception e)
                {
                    MtELWrapper.WriteErrorToEventLog("Exception caught when trying to set type.", e);
                    throw e;
                }
                finally
                {
                    // Fires even when the set fails, passing the unchanged current type so
                    // listeners can revert their display.
                    if (PresetSetupTypeChangedEvent != null)
                    {
                        PresetSetupTypeChangedEvent(this, new OneParamEventArg<MTEnum.PresetSetupEnum>(this.type));
                    }
                }
            }
        }

        private void SetPresetSetupType(MTEnum.PresetSetupEnum value)
        {
            string sourceFileName = IntMTConstants.DefaultSetupFilePath;

            switch (value)
            {
                case MTEnum.PresetSetupEnum.FactoryDefault:
                case MTEnum.PresetSetupEnum.RestoreLastStateDefault:
                    sourceFileName = IntMTConstants.DefaultSetupFilePath; break;
                case MTEnum.PresetSetupEnum.SaveState:
                    sourceFileName = IntMTConstants.UserPresetSetupFilePath; break;
            }
            // If the source setup file is missing, the default setup file is copied instead, but
            // the requested type is still recorded.
            if (System.IO.File.Exists(sourceFileName))
            {
                SerializerDeserializerFilesHandler.CopyFile(sourceFileName, IntMTConstants.PresetSetupFilePath);
            }
            else
            {
                SerializerDeserializerFilesHandler.CopyFile(IntMTConstants.DefaultSetupFilePath, IntMTConstants.PresetSetupFilePath);
            }
            // The type is stored only after the copy, so a failed copy leaves the previous type in
            // place.
            this.type = value;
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
            internal set 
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
            string destFilePath = IntMTConstants.XMLfilePath;
            string sourceFilePath = IntMTConstants.UserPresetSetupFilePath;

            // The user's file is always copied into the user preset slot, so a later switch to the
            // saved-state type picks it up.
            SerializerDeserializerFilesHandler.CopyFile(path, sourceFilePath);


            // The active preset file is refreshed only when saved-state is the active type; for
            // other types it keeps its own file.
            if (this.type == MTEnum.PresetSetupEnum.SaveState)
            {
                //if the preset setup type is currently my saved file, we need to copy the user file to Preset file.
                //For anyother type, this property:userSavedSetupPath does not take effect. We need to copy the setup file for that type to preset setup file.
                string sourceFile = IntMTConstants.PresetSetupFilePath;
                SerializerDeserializerFilesHandler.CopyFile(sourceFilePath, sourceFile);

            }

           

            this.UserSavedSetupPath = path;
            // Set last, so the saved-state type cannot be selected unless every copy above has
            // succeeded.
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
