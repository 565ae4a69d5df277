/*
 * Holds the data for one line standard in a multi-standard calibration: its length, a measured
 * flag, a reflect loss model, line-thru selection settings and one ratio-data buffer per
 * S-parameter table value. Only the length, loss model and line-thru settings are serialized.
 * After deserialization the measured flag is false and the buffer dictionary is null until
 * CreateMultiStandardMeasuredData runs. InitializeFromClone and SetToDefault set each buffer to
 * zero points. They update the loss model and line-thru settings in place when these exist and
 * create new defaults otherwise.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace AC_MiddleTier.Impl.PostProcessing.Calibration
{
    [Serializable]
    class MultiStandardLineInfo :AC_MiddleTierPublic.PostProcessing.IMultiStandardLineInfo, ISerializable
    {
        double length;
        bool isMeasured;
        
        IDictionary<AC_MiddleTierPublic.MTEnum.SparamTableEnum, AC_MiddleTierPublic.IRatioData> multiStandardMeasureData;
        AC_MiddleTierPublic.PostProcessing.Calibration.IReflectLossModel lossModel;
        AC_MiddleTierPublic.PostProcessing.INtwkExtractionLineThruInfo lineThruSelectionInfo;

        

        public MultiStandardLineInfo()
        {
            length = 0;
            isMeasured = false;
            lossModel = new ReflectLossModel(0,0);
            lineThruSelectionInfo = new NtwkExtractionLineThruSetting();
            CreateMultiStandardMeasuredData();
        }

        /// <summary>
        /// Builds the dictionary only when it is null, so calling again keeps existing buffers.
        /// Keys come from Enum.GetValues of SparamCTableEnum, typed as SparamTableEnum by the
        /// foreach variable, with one new RatioData per value; Dictionary.Add throws if two values
        /// give the same key.
        /// </summary>
        internal void CreateMultiStandardMeasuredData()
        {
            if (multiStandardMeasureData == null)
            {
                multiStandardMeasureData = new Dictionary<AC_MiddleTierPublic.MTEnum.SparamTableEnum, AC_MiddleTierPublic.IRatioData>();
                foreach (AC_MiddleTierPublic.MTEnum.SparamTableEnum itemType in Enum.GetValues(typeof(AC_MiddleTierPublic.MTEnum.SparamCTableEnum)))
                {
                    var cplxValueData = new RatioData();
                    multiStandardMeasureData.Add(itemType, cplxValueData);
                }
            }
        }

        /// <summary>
        /// Clears each buffer and marks the line unmeasured; the flag is reset even when the
        /// dictionary is null. Each value is cast to RatioData, so a different IRatioData stored
        /// through the setter throws InvalidCastException.
        /// </summary>
        internal void ClearMultiStandardDataBuffer()
        {
            if (multiStandardMeasureData != null)
            {
                foreach (var itemType in multiStandardMeasureData)
                {
                    var complexValueData = (RatioData)itemType.Value;
                    complexValueData.ClearDataBuffer();
                }
            }
            isMeasured = false;
        }
        #region ISerializable Members
        /// <summary>
        /// Reads entries by name and ignores unknown names. An entry missing from the stream leaves
        /// its field at the default: length 0, loss model and line-thru settings null. Errors are
        /// logged and rethrown.
        /// </summary>
        protected MultiStandardLineInfo(SerializationInfo info, StreamingContext context)
        {
            try
            {
                foreach (var item in info)
                {
                    switch (item.Name)
                    {
                        case "Length":
                            length = (Double)item.Value;
                            break;

                        case "LossModel":
                            lossModel = (AC_MiddleTierPublic.PostProcessing.Calibration.IReflectLossModel)item.Value;
                            break;
                        case "LineThruSelectionInfo":
                            lineThruSelectionInfo = (AC_MiddleTierPublic.PostProcessing.INtwkExtractionLineThruInfo)item.Value;
                            break;
                    }
                }

            }
            catch (Exception ex)
            {
                MtELWrapper.WriteErrorToEventLog("Error in Serialization of MultiStandardLineInfo.", ex);
                throw;
            }
        }

        /// <summary>
        /// Writes only the three persisted fields; a failure is logged and not rethrown.
        /// </summary>
        public void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            try
            {
                info.AddValue("Length", length);
                info.AddValue("LossModel", this.lossModel);
                info.AddValue("LineThruSelectionInfo", this.lineThruSelectionInfo);
            }
            catch (Exception ex )
            {
                MtELWrapper.WriteErrorToEventLog("Error in GetObjectData of MultiStandardLineInfo", ex);
            }
        }

        /// <summary>
        /// Copies the length and lets the loss model and line-thru settings copy from the clone's
        /// matching parts. Measured data is not copied: buffers drop to zero points and the line is
        /// marked unmeasured. If either field is null, a new default is created instead, so the
        /// clone's values for it are lost. A null clone falls back to SetToDefault, and errors are
        /// logged without rethrowing.
        /// </summary>
        internal void InitializeFromClone(AC_MiddleTierPublic.PostProcessing.IMultiStandardLineInfo clone)
        {
            try
            {
                if (clone != null)
                {
                    length = clone.Length;

                    isMeasured = false; 

                    if (multiStandardMeasureData != null)
                    {
                        foreach(var item in multiStandardMeasureData)
                        {
                            var measureData = (RatioData)item.Value;
                            measureData.NumPoints = 0;
                        }
                    }
                    
                    // Casts to the concrete ReflectLossModel, so another implementation set
                    // through LossModel throws here and is caught and logged below.
                    if (lossModel != null)
                    {
                        ((ReflectLossModel)lossModel).InitializeFromClone(clone.LossModel);
                    }
                    else
                    {
                        lossModel = new ReflectLossModel(0,0);
                    }


                    if (lineThruSelectionInfo != null)
                    {
                        ((NtwkExtractionLineThruSetting)lineThruSelectionInfo).InitializeFromClone(clone.LineSelectionSettings);
                    }
                    else
                    {
                        lineThruSelectionInfo = new NtwkExtractionLineThruSetting();
                    }
                }
                else
                {
                    SetToDefault();
                }
            }
            catch (Exception ex)
            {
                MtELWrapper.WriteErrorToEventLog("Error in InitializeFromClone of MultiStandardLineInfo", ex);
            }
        }

        /// <summary>
        /// Sets NumPoints to zero on each buffer rather than calling ClearDataBuffer. It also
        /// resets the length, loss model and line-thru settings, and logs errors without
        /// rethrowing.
        /// </summary>
        internal void SetToDefault()
        {
            try
            {   
                length = 0;

                isMeasured = false;

                if (multiStandardMeasureData != null)
                {
                    foreach (var item in multiStandardMeasureData)
                    {
                        var measureData = (RatioData)item.Value;
                        measureData.NumPoints = 0;
                    }
                }

                if (lossModel != null)
                {
                    ((ReflectLossModel)lossModel).SetToDefault();
                }
                else
                {
                    lossModel = new ReflectLossModel(0,0);
                }


                if (lineThruSelectionInfo != null)
                {
                    ((NtwkExtractionLineThruSetting)lineThruSelectionInfo).SetToDefault();
                }
                else
                {
                    lineThruSelectionInfo = new NtwkExtractionLineThruSetting();
                }
            }
            catch (Exception ex)
            {
                MtELWrapper.WriteErrorToEventLog("Error in SetToDefault of MultiStandardLineInfo", ex);
            }
        }

        
        #endregion
        public double Length
        {
            get
            {
                return length;
            }
            set { length = value; }
        }

        public bool IsMeasured
        {
            get
            {
                return isMeasured;
            }
            set
            {
                isMeasured = value;
            }
        }

        /// <summary>
        /// The setter replaces the whole dictionary, and the reset methods above cast its values to
        /// RatioData.
        /// </summary>
        internal IDictionary<AC_MiddleTierPublic.MTEnum.SparamTableEnum, AC_MiddleTierPublic.IRatioData> MultiStandardMeasureData
        {
            get
            {
                return multiStandardMeasureData;
            }
            set
            {
                multiStandardMeasureData = value;
            }
        }

        public AC_MiddleTierPublic.PostProcessing.Calibration.IReflectLossModel LossModel
        {
            get
            {
                return lossModel;
            }
            set
            {
                lossModel = value;
            }
        }

        public AC_MiddleTierPublic.PostProcessing.INtwkExtractionLineThruInfo LineSelectionSettings
        {
            get
            {
                return lineThruSelectionInfo;
            }
            set
            {
                lineThruSelectionInfo = value;
            }
        }
    }

}
