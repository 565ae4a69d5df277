using System;
using System.Linq;
using System.Runtime.Serialization;

namespace AC_MiddleTier.Impl.PostProcessing.Calibration
{
    /// <summary>
    /// Store the reflect setting that we use for the Port Extension functionality.
    /// This class implements method to GetSetObject the properties and also to check if s1p file 
    /// is empty or as well returns the fully loaded MTS1PData class.
    /// </summary>
    [Serializable]
    class NtwkExtractionReflectSetting : AC_MiddleTierPublic.PostProcessing.INtwkExtractionReflectInfo, ISerializable
    {
        #region INtwkExtractionReflectInfo Members

        public event EventHandler ReflectSelectionChangeEvent;
        private AC_MiddleTierPublic.MTEnum.NtwkExtractionLineReflectType reflectSelection;
        private string s1pFilePath = string.Empty;
        #region Constructors/Serializations
        /// <summary>
        /// Entries are matched by name and unknown names are ignored. Unlike the pulse setup, a
        /// failure is logged and rethrown, so a bad stream aborts deserialization.
        /// </summary>
        protected NtwkExtractionReflectSetting(SerializationInfo info, StreamingContext context)
        {
            try
            {

                // Fields not present in the stream keep their C# defaults, because this
                // constructor does not call SetToDefault.
                foreach (SerializationEntry entry in info)
                {
                    switch(
                    entry.Name)
                    {
                        case "ReflectSelection":
                            reflectSelection = (AC_MiddleTierPublic.MTEnum.NtwkExtractionLineReflectType)
                                                  (entry.Value);
                            break;
                        case "S1PFilePath":
                            s1pFilePath = (string)(entry.Value);
                            break;

                        default:
                            break;

                    }

                }


            }
            catch (Exception e)
            {
                MtELWrapper.WriteErrorToEventLog("Error in Serialization of NtwkExtractionReflectSetting.", e);
                throw;
            }
        }
        #endregion
        #region ISerializable Members

      
        /// <summary>
        /// Provides method to support serialization.
        /// <param name="info"></param>
        /// <param name="context"></param>
        /// </summary>
        public void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            try
            {
                info.AddValue("ReflectSelection", reflectSelection);
                info.AddValue("S1PFilePath", s1pFilePath);

            }
            catch (Exception e)
            {
                MtELWrapper.WriteErrorToEventLog("Error in GetObjectData of NtwkExtractionReflectSetting.", e);
                throw;
            }
        }
        #endregion
        /// <summary>
        /// Provides method to initialize from clone
        /// </summary>
        /// <param name="clone"></param>
        internal void InitializeFromClone(AC_MiddleTierPublic.PostProcessing.INtwkExtractionReflectInfo clone)
        {
            try
            {
                // A null clone resets to OPEN with an empty path. Errors are logged but not
                // rethrown, unlike the serialization methods.
                if (clone != null)
                {
                    this.reflectSelection = clone.ReflectSelection;
                    this.s1pFilePath = clone.S1PFilePath;
                }
                else
                {
                    this.SetToDefault();

                }

            }
            catch (Exception e)
            {
                MtELWrapper.WriteErrorToEventLog("Exception caught in InitializeFromClone of NtwkExtractionReflectSetting.",
                                                     e);
            }

        }

        /// <summary>
        /// Provides methods to revert to default
        /// </summary>
        public  void SetToDefault()
        {
            try
            {
                this.reflectSelection = AC_MiddleTierPublic.MTEnum.NtwkExtractionLineReflectType.OPEN;
                s1pFilePath = string.Empty;
            }
            catch (Exception e)
            {
                MtELWrapper.WriteErrorToEventLog("Exception caught in SetToDefault of NtwkExtractionReflectSetting.", e);
            }
        }
        #endregion
        
        #region Constructors
         /// <summary>
        /// Default Constructor
        /// </summary>
        public NtwkExtractionReflectSetting()
        {
            this.SetToDefault();
        }
        #endregion

        #region INtwkExtractionReflectInfo members
            #region Properties
        /// <summary>
        /// Gets and sets the Reflect Selection.
        /// </summary>
        public AC_MiddleTierPublic.MTEnum.NtwkExtractionLineReflectType ReflectSelection
        {
            get
            {
                return reflectSelection;
            }
            set
            {
                try
                {
                    reflectSelection = value;
                }
                catch (Exception e)
                {
                    MtELWrapper.WriteErrorToEventLog(
                           "Error in setting ReflectSelection of NtwkExtractionReflectSetting.", e);
                    throw;
                }
                finally
                {
                    // Raised in finally, so subscribers are notified even when the assignment
                    // throws and the exception is rethrown. It fires on every set, including when
                    // the value is unchanged.
                    if (ReflectSelectionChangeEvent != null)
                        ReflectSelectionChangeEvent(this, new AC_MiddleTierPublic.OneParamEventArg<AC_MiddleTierPublic.PostProcessing.INtwkExtractionReflectInfo>(this));
                }
            }

        }
        /// <summary>
        /// Gets and sets the S1PFilePath. 
        /// </summary>
        public string S1PFilePath
        {
            get
            {
                return s1pFilePath;
            }
            set
            {
                s1pFilePath = value;
                // Needed because we cannot bind to IsS1PFileValid if it is a subscriptible event. 
                // IsS1PFileValid is a calculated property and does not call event.  Thus whoever is subscribed
                // to this event will be not included in validation of S1P file.  In the case of SystemControl port
                // extension method it calculates IsS1PFileValid anyway so no need to check S1P here.
                if (ReflectSelectionChangeEvent != null)
                    ReflectSelectionChangeEvent(this, new AC_MiddleTierPublic.OneParamEventArg<AC_MiddleTierPublic.PostProcessing.INtwkExtractionReflectInfo>(this));
            }
        }
        /// <summary>
        /// Returns IsS1PFileValid.  If this file path is valid then this property will be true.
        /// </summary>
        public bool IsS1PFileValid
        {
            // Only checks that the path is not empty by the helper's test; it does not check that
            // the file exists.
            get
            {
                if (!AC_MiddleTierPublic.Utilities.HelperClass.CheckIfFilePathIsEmpty(s1pFilePath))
                    return true;
                else
                    return false;
            }
        }
            #endregion

        #region Methods
        /// <summary>
        /// Method to get S1P Data and return IS1PData. 
        /// </summary>
        /// <returns></returns>
        public AC_MiddleTierPublic.PostProcessing.Calibration.IS1PData GetS1PData()
        {
            AC_MiddleTierPublic.PostProcessing.Calibration.IS1PData returnData = null;
            try
            {
                // An empty path raises an INVALID_VALUE argument exception, which is logged and
                // rethrown rather than returning null.
                if (this.IsS1PFileValid)
                {
                    returnData = new MTS1PData(this.s1pFilePath);
                }
                else
                {
                    AC_MiddleTierPublic.VNAException.VNAArgumentException newException = new AC_MiddleTierPublic.VNAException.VNAArgumentException(AC_MiddleTierPublic.VNAException.ExceptionEnum.INVALID_VALUE,
                                                                                    "File does not exist.", "Invalid File");
                    throw newException;
                }
            }
            catch (Exception e)
            {
                MtELWrapper.WriteErrorToEventLog("Exception occurred in GetS1PData of NtwkExtractionReflectSetting", e);
                throw;
            }
            // Reached only on success, so a null return never happens.
            return returnData;
        }
      
        #endregion
#endregion
    }
}
