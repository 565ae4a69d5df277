/*
 * Holds the Line/Thru standard settings for network extraction calibration: a reflect-type
 * selection and the path of an S2P file. Both values persist through GetObjectData and the
 * serialization constructor under the names "LineThruSelection" and "S2PFilePath". The change
 * events are NonSerialized, so subscribers are not carried along. Callers load the file through
 * GetS2PData, which builds data only when HelperClass does not report the path as empty.
 * Transmission and an empty path are the defaults, applied by the public constructor and by
 * InitializeFromClone when it is given null.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.Serialization;
using AC_MiddleTierPublic;
using static AC_MiddleTierPublic.MTEnum;
using AC_MiddleTierPublic.Utilities;
using AC_MiddleTierPublic.VNAException;
using AC_MiddleTierPublic.PostProcessing;
using AC_MiddleTierPublic.PostProcessing.Calibration;


namespace AC_MiddleTier.Impl.PostProcessing.Calibration
{
    #region NtwkExtractionLineThruSetting class

    /// <summary>
    /// Contains information for cal sets that contain flat distributed S2P Line Standard.
    /// </summary>
    [Serializable]    
    internal class NtwkExtractionLineThruSetting : INtwkExtractionLineThruInfo, ISerializable
    {


        #region Constructor

        /// <summary>
        /// Custom Serialization
        /// </summary>
      
        protected NtwkExtractionLineThruSetting(SerializationInfo info, StreamingContext context)
        {
            try
            {
                // Entries are read by name, so unknown names fall through the default branch. A
                // missing name leaves its field as it was: the path keeps its empty initializer,
                // and the selection keeps the enum's zero value, because this constructor never
                // calls SetToDefault.
                SerializationInfoEnumerator infoEnumerator = info.GetEnumerator();
                while (infoEnumerator.MoveNext())
                {
                    SerializationEntry entry = infoEnumerator.Current;
                    switch (entry.Name)
                    {
                        case "LineThruSelection":
                            lineThruSelection = (NtwkExtractionLineReflectType)entry.Value;
                            break;
                        case "S2PFilePath":
                            s2pFilePath = (string)entry.Value;
                            break;
                        default:
                            break;
                    }
                }
            }
            catch (Exception ex)
            {                
                // The error is logged and rethrown, so a bad cast, such as a non-string path
                // entry, fails the whole deserialization.
                MtELWrapper.WriteErrorToEventLog("Error in Serialization of NtwkExtractionLineThruSetting." , ex);
                throw;
            }

        }

        #endregion Constructor

        #region ISerializable Members

        public void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            try
            {
                // These names must match the cases in the serialization constructor. Renaming
                // either one breaks reading of previously stored data.
                info.AddValue("LineThruSelection", lineThruSelection);
                info.AddValue("S2PFilePath", s2pFilePath);
            }
            catch (Exception ex)
            {
                
                MtELWrapper.WriteErrorToEventLog("Error in GetObjectData of NtwkExtractionLineThruSetting.", ex);
                throw;
                
            }
        }

        #endregion


        /// <summary>
        /// Both values are copied straight into the fields, bypassing the property setters, so no
        /// change events fire. A null clone resets to defaults instead. Exceptions are logged and
        /// swallowed, not rethrown.
        /// </summary>
        internal void InitializeFromClone(INtwkExtractionLineThruInfo clone)
        {
            try
            {
                if (clone != null)
                {
                    this.lineThruSelection = clone.LineThruSelection;
                    this.s2pFilePath = clone.S2PFilePath;
                }
                else
                {
                    this.SetToDefault();
                }
            }
            catch (Exception exception)
            {
                MtELWrapper.WriteErrorToEventLog("Exception caught in InitializeFromClone of NtwkExtractionLineThruSetting.", exception);
            }
        }

        
        /// <summary>
        /// This writes the fields directly, so subscribers are not notified of the reset.
        /// </summary>
        public void SetToDefault()
        {
            try
            {
                lineThruSelection = NtwkExtractionLineReflectType.Transmission;
                this.s2pFilePath = string.Empty;
            }
            catch (Exception exception)
            {
                MtELWrapper.WriteErrorToEventLog("Exception caught in SetToDefault of NtwkExtractionLineThruSetting.", exception);
            }
        }

        public NtwkExtractionLineThruSetting()
        {
            this.SetToDefault();
        }

        /// <summary>
        /// The field: target puts NonSerialized on the backing delegate. After deserialization both
        /// handlers are null until callers subscribe again.
        /// </summary>
        [field: NonSerialized]
        private System.EventHandler LineThruSelectionChangeEvent2;
        [field: NonSerialized]
        private System.EventHandler S2PfileLocationChangeEvent2;
        private NtwkExtractionLineReflectType lineThruSelection;



        #region INtwkExtractionLineThruInfo Members

        /// <summary>
        /// The public event forwards to a private delegate field so that the field itself can carry
        /// the NonSerialized attribute.
        /// </summary>
        public event EventHandler LineThruSelectionChangeEvent
        {
            add { LineThruSelectionChangeEvent2 += value; }
            remove { LineThruSelectionChangeEvent2 -= value; }
        }

        /// <summary>
        /// Type of selection of line type
        /// </summary>
        public NtwkExtractionLineReflectType LineThruSelection
        {
            get { return lineThruSelection; }
            set
            {
                try
                {
                    // The event is raised only on an actual change, so assigning the current value
                    // is silent. The event args wrap this instance as INtwkExtractionLineThruInfo.
                    if (lineThruSelection != value)
                    {
                        lineThruSelection = value;
                        if (LineThruSelectionChangeEvent2 != null)
                        {
                            LineThruSelectionChangeEvent2(this,
                                                          new OneParamEventArg
                                                              <INtwkExtractionLineThruInfo>(this));
                        }
                    }
                }
                catch(Exception ex)
                {
                    // Log an Error to the Event Log
                    MtELWrapper.WriteErrorToEventLog("Error in setting ReflectSelection of NtwkExtractionLineThruSetting.", ex);
                    throw;
                }
            }
        }

        /// <summary>
        /// This event adds and removes handlers on the NonSerialized path delegate, in the same way
        /// as the selection event.
        /// </summary>
        public event EventHandler s2pFileLocationChangeEvent
        {
            add { S2PfileLocationChangeEvent2 += value; }
            remove { S2PfileLocationChangeEvent2 -= value; }
        }

        private string s2pFilePath = string.Empty;
        
     
        /// <summary>
        /// File path to the s2p file.
        /// </summary>
        public string S2PFilePath
        {
            get{ return s2pFilePath;}
            set
            {
                // Unlike LineThruSelection, this setter raises its event on every assignment, even
                // when the path is unchanged. It also has no logging wrapper.
                s2pFilePath = value;
                if (S2PfileLocationChangeEvent2 != null)
                {
                    S2PfileLocationChangeEvent2(this, new OneParamEventArg<INtwkExtractionLineThruInfo>(this));
                }
            }
        }

        public bool IsS2PFileValid
        {
            get
            {
                    // Validity here rests only on the emptiness check. Whether the file exists is
                    // not checked in this property.
                    if (!HelperClass.CheckIfFilePathIsEmpty(this.s2pFilePath))
                    {
                        return true;
                    }
                    else
                        return false;
            }
        }

        public IMTS2PData GetS2PData()
        {
            IMTS2PData s2pdata = null;
            try
            {
                // An empty path throws VNAArgumentException with MTFileDoesNotExist. The handler
                // below logs and rethrows it, so callers get the exception rather than a null
                // result.
                if (IsS2PFileValid)
                {
                    s2pdata = new MTS2PData(s2pFilePath);
                }
                else
                {
                    throw new VNAArgumentException(ExceptionEnum.MTFileDoesNotExist, "File does not exist.", "Invalid File");
                }
            }
            catch (Exception ex)
            {
                MtELWrapper.WriteErrorToEventLog("Exception occurred in GetS1PData of NtwkExtractionLineThruSetting", ex);
                throw;
            }

            return s2pdata;
        }
        #endregion
    }
   #endregion // NtwkExtractionLineThruSetting Class
}
