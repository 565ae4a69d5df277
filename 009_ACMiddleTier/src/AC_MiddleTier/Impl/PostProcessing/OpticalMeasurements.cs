/*
 * Keeps one channel's optical measurement state: an on/off flag, the optical calibration type, an
 * amplitude definition and two saved copies of the channel's RF calibration coefficients, one
 * taken before the optical measurement and one after it. HandlePerformOpticalMeasurementInit
 * applies the resolved optical calibration to the channel, and
 * HandlePerformOpticalMeasurementComplete saves the channel's coefficients as the optical set and
 * turns the flag on. Setting IsOn afterwards copies one of the two saved sets back into the
 * channel's TR calibrator and RF calibrator. Channel objects are looked up through SystemControl
 * on every access. Serialization and InitializeFromClone move the same six values by name.
 */
using System;
using AC_MiddleTierPublic.PostProcessing.Calibration;
using System.Runtime.Serialization;
using static AC_MiddleTierPublic.MTEnum;
using AC_MiddleTierPublic.VNAException;
using AC_MiddleTierPublic;
using AC_MiddleTier.Impl.PostProcessing.Calibration;

namespace AC_MiddleTier.Impl.PostProcessing
{
    /// <summary>
    /// Only chanNum is fixed at construction; every other field can be reset, cloned or
    /// deserialized.
    /// </summary>
    [Serializable]
    internal class OpticalMeasurements : AC_MiddleTierPublic.PostProcessing.IOpticalMeasurements, ISerializable
    {
        #region Events
        /// <summary>
        /// Carries the current isOn value after a set attempt, including rejected ones. This lets
        /// listeners resync to the real state; one IsOn set can raise it more than once.
        /// </summary>
        public event EventHandler<ThreeParamEventArgs<bool>> IsOnChangeEvent; 
        public event EventHandler<OneParamEventArg<OOAmplitudeDefinition>> OOAmplitudeDefinitionChangeEvent;
        #endregion Events

        #region Member Variables
        private bool isOn;
        private MTEnum.ChannelEnum chanNum;
        /// <summary>
        /// Saved copy of the channel coefficients without the optical correction; IsOn false
        /// restores it.
        /// </summary>
        private IRFCalCoefficientCollection originalCoefCol;
        /// <summary>
        /// Saved copy of the coefficients after an optical measurement; IsOn true restores it.
        /// </summary>
        private IRFCalCoefficientCollection opticalCoeffCol;
        private OpticalCalType opticalTypePerform = 0;
        /// <summary>
        /// Cached flag that is re-derived from the two saved collections each time
        /// CanTurnOpticalOnOff is read.
        /// </summary>
        private bool canTurnOpticalMeasurementOnOff = false;
        OOAmplitudeDefinition ooAmplitudeDefinition = 0;
        #endregion Member Variables

        #region Reglar Props
        public IRFCalCoefficientCollection OriginalCoefCol
        {
            get { return originalCoefCol; }
            set { originalCoefCol = value; }
        }
        public IRFCalCoefficientCollection OpticalCoeffCol
        {
            get { return opticalCoeffCol; }
            set { opticalCoeffCol = value; }
        }


        #endregion Regular Props

        #region Class methods

        /// <summary>
        /// Stores only the channel; calibrators and traces are resolved later through
        /// SystemControl.Instance.ChannelCollection[chanNum].
        /// </summary>
        public OpticalMeasurements(MTEnum.ChannelEnum chanNum)
        {
            this.chanNum = chanNum;
        }
        /// <summary>
        /// Reads entries by name, so unknown names are skipped and missing ones leave field
        /// defaults. chanNum is not among the entries, so it keeps its default enum value.
        /// </summary>
        public OpticalMeasurements(SerializationInfo info, StreamingContext context)
        {
            try
            {
                foreach (SerializationEntry item in info)
                {
                    switch (item.Name)
                    {
                        case "IsOn":
                            this.isOn = (bool)item.Value;
                            break;
                        case "OpticalType":
                            this.opticalTypePerform = (OpticalCalType)item.Value;
                            break;
                        case "OriginalCalCoeff":
                            this.originalCoefCol = (IRFCalCoefficientCollection)item.Value;
                            break;
                        case "OpticalCalCoeff":
                            this.opticalCoeffCol = (IRFCalCoefficientCollection)item.Value;
                            break;
                        case "CanTurnOpticalOnOff":
                            this.canTurnOpticalMeasurementOnOff = (bool)item.Value;
                            break;
                        case "OOAmplitudeDefinition":
                            // Goes through the property setter rather than the field, but a
                            // freshly built object has no handlers on the event, so nothing is
                            // notified.
                            this.OOAmplitudeDefinition = (OOAmplitudeDefinition)item.Value;
                            break;
                    }
                }
            }
            catch (Exception e)
            {
                MtELWrapper.WriteErrorToEventLog("Error in Deserialization of OpticalMeasurements", e);
                // Rethrows after logging, so a bad entry makes the whole deserialization fail.
                throw;
            }
        }
        /// <summary>
        /// Writes the same six names the deserialization constructor reads. Errors are logged and
        /// swallowed here, so info may hold only some of the values.
        /// </summary>
        public void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            try
            {
                info.AddValue("IsOn", this.isOn);
                info.AddValue("OpticalType", this.opticalTypePerform);
                info.AddValue("OriginalCalCoeff", this.originalCoefCol);
                info.AddValue("OpticalCalCoeff", this.opticalCoeffCol);
                info.AddValue("CanTurnOpticalOnOff", this.canTurnOpticalMeasurementOnOff);
                info.AddValue("OOAmplitudeDefinition", ooAmplitudeDefinition);
            }
            catch (Exception e)
            {
                MtELWrapper.WriteErrorToEventLog("Error in GetObjectData of OpticalMeasurements.", e);
            }
        }
        /// <summary>
        /// Copies the collection references, so this object and the clone share the same
        /// coefficient collections afterwards. Fields are set directly, so no events are raised. A
        /// null clone resets to defaults.
        /// </summary>
        public void InitializeFromClone(AC_MiddleTierPublic.PostProcessing.IOpticalMeasurements clone)
        {
            try
            {
                if (clone != null)
                {
                    this.isOn = clone.IsOn;
                    this.opticalTypePerform = clone.OpticalType;
                    this.originalCoefCol = clone.OriginalCoefCol;
                    this.opticalCoeffCol = clone.OpticalCoeffCol;
                    this.canTurnOpticalMeasurementOnOff = clone.CanTurnOpticalOnOff;
                    this.ooAmplitudeDefinition = clone.OOAmplitudeDefinition;
                }
                else
                {
                    SetToDefault();
                }
            }
            catch (Exception e)
            {
                MtELWrapper.WriteErrorToEventLog("Exception caught in InitializeFromClone of OpticalMeasurements", e);
            }
        }
        /// <summary>
        /// Clears both saved collections, which makes CanTurnOpticalOnOff false on its next read.
        /// No event is raised and chanNum is kept.
        /// </summary>
        public void SetToDefault()
        {
            this.isOn = false;
            this.opticalTypePerform = 0;
            this.opticalCoeffCol = null;
            this.originalCoefCol = null;
            this.canTurnOpticalMeasurementOnOff = false;
            this.ooAmplitudeDefinition = 0;
        }
        public RFCalibrator RFCal
        {
            get
            {
                return (RFCalibrator)SystemControl.Instance.ChannelCollection[this.chanNum].TransmisionReflection.RFCalibrator;
            }
        }
        public IIApplicationAccessPoint ChannelComponents
        {
            get { return ((TransmisionReflection)SystemControl.Instance.ChannelCollection[this.chanNum].TransmisionReflection).ChannelComponents; }
        }
        private IRFCalCoefficientCollection CoeffCol
        {
            get
            {
                return ChannelComponents.TrCalibrator.CoefficientsCollection;
            }
        }
        /// <summary>
        /// True only when the channel components and the RF calibrator exist and that calibrator
        /// reports both an applied calibration and interpolation. RestoreCoeff uses it to decide
        /// whether to redo the interpolated calibration.
        /// </summary>
        private bool IsInterpolationApplied
        {
            get
            {
                bool retVal = false;
                if ((ChannelComponents != null) &&
                    (RFCal != null))
                {
                    if (RFCal.CalStatus &&
                        RFCal.Interpolation)
                    {
                        retVal = true;
                    }
                }
                else
                {
                    retVal = false;
                }
                return retVal;
            }
        }
        
        /// <summary>
        /// Reading this refreshes the cached flag first, so it always reflects whether both saved
        /// collections are present.
        /// </summary>
        public bool CanTurnOpticalOnOff
        {
            get
            {
                CheckIfNeedToUpdateCanTurnOpticalMeasurementFlag();
                return canTurnOpticalMeasurementOnOff;
            }
        }

        /// <summary>
        /// Makes the flag match the presence of both collections. For example, a flag read as false
        /// from an older serialized state becomes true once both collections are set, and a true
        /// flag drops to false after SetToDefault nulls them.
        /// </summary>
        private void CheckIfNeedToUpdateCanTurnOpticalMeasurementFlag()
        {
            if (!canTurnOpticalMeasurementOnOff)
            {
                if ((opticalCoeffCol != null) && (originalCoefCol != null))
                {
                    canTurnOpticalMeasurementOnOff = true;
                }
            }
            else
            {
                if ((opticalCoeffCol == null) || (originalCoefCol == null))
                {
                    canTurnOpticalMeasurementOnOff = false;
                }
            }
        }
        /// <summary>
        /// Drops the saved collections along with every other setting.
        /// </summary>
        internal void ClearCalExist()
        {
            SetToDefault();
        }
        /// <summary>
        /// Fills a new collection for the channel from the TR calibrator's current coefficients
        /// rather than keeping a reference to the live collection.
        /// </summary>
        internal void GetOriginalRFCal()
        {
            this.originalCoefCol = new RFCalCoefficientCollection(ChannelComponents.ChanNum);
            RFCalCoefficientCollection.CopyRFCalCollection(this.originalCoefCol, ChannelComponents.TrCalibrator.CoefficientsCollection);
        }
        /// <summary>
        /// Same copy as GetOriginalRFCal, but saved as the optical set.
        /// </summary>
        internal void GetOpticalCoeff()
        {
            this.opticalCoeffCol = new RFCalCoefficientCollection(ChannelComponents.ChanNum);
            RFCalCoefficientCollection.CopyRFCalCollection(this.opticalCoeffCol, ChannelComponents.TrCalibrator.CoefficientsCollection);
        }

        /// <summary>
        /// Lets the helper combine the requested type with the existing calibration's optical type.
        /// </summary>
        private OpticalCalType GetAppropriateOpticalType(ICommonRFCalParams existingCal, OpticalCalType type)
        {
            return HelperFunctions.GetAppropriateEOOEOType(type, existingCal.OpticalCalType);
        }

        /// <summary>
        /// Applies the temporary calibrator's existing calibration to this channel's RF calibrator,
        /// using the resolved optical type.
        /// </summary>
        internal void HandlePerformOpticalMeasurementInit(OpticalCalType type, RFCalibrator rfCalTemp)
        {
            OpticalCalType opticalCal = GetAppropriateOpticalType(rfCalTemp.ExistingCal,type);
            RFCal.ApplyExistingCalFromOEEO(rfCalTemp, opticalCal);
        }

        /// <summary>
        /// The optical set is copied from the live coefficients, which already hold the optical
        /// result, so no RestoreCoeff is needed. The flag is set directly because both collections
        /// may not be checked yet. The event fires only when isOn changes from false to true.
        /// </summary>
        internal void HandlePerformOpticalMeasurementComplete(OpticalCalType type)
        {
            GetOpticalCoeff();
            this.opticalTypePerform = type;
            canTurnOpticalMeasurementOnOff = true;
            if (!isOn)
            {
                isOn = true;
                if (IsOnChangeEvent != null)
                {
                    IsOnChangeEvent(this, new ThreeParamEventArgs<bool>(isOn));
                }
            }
        }

        /// <summary>
        /// Skips the calibration check, the CanTurnOpticalOnOff check and the coefficient restore.
        /// The event fires in finally with whatever isOn holds.
        /// </summary>
        internal void SetIsOnWithoutValidation(bool set)
        {
            try
            {
                isOn = set;
            }
            catch (Exception e)
            {
                MtELWrapper.WriteErrorToEventLog("Exception caught when trying to SetIsOnWithoutValidation of OpticalMeasurements.", e);
            }
            finally
            {
                if (IsOnChangeEvent != null)
                {
                    IsOnChangeEvent(this, new ThreeParamEventArgs<bool>(isOn));
                }
            }
        }
        /// <summary>
        /// The copy into the TR calibrator's live collection comes first, then the RF calibrator
        /// receives the same set. The interpolated calibration is redone only when interpolation is
        /// active, so interpolated data follows the restored coefficients.
        /// </summary>
        private void RestoreCoeff(IRFCalCoefficientCollection coeff)
        {
            RFCalCoefficientCollection.CopyRFCalCollection(ChannelComponents.TrCalibrator.CoefficientsCollection, coeff);
            RFCal.InputCoeff(coeff);
            if (IsInterpolationApplied)
            {
                ((RFCalibrator)ChannelComponents.TrCalibrator).PerformInterpCal();
            }
        }
        #endregion


        #region Class Properties
        #region Class IOpticalMeasurement
        public OpticalCalType OpticalType
        {
            get { return this.opticalTypePerform; }
            internal set { this.opticalTypePerform = value; }
        }
        /// <summary>
        /// Raises the change event on every set, even when the value is unchanged.
        /// </summary>
        public OOAmplitudeDefinition OOAmplitudeDefinition
        {
            get
            {
                return this.ooAmplitudeDefinition;
            }
            set
            {
                ooAmplitudeDefinition = value;
                if (OOAmplitudeDefinitionChangeEvent != null)
                {
                    OOAmplitudeDefinitionChangeEvent(this, new OneParamEventArg<OOAmplitudeDefinition>(ooAmplitudeDefinition));
                }
            }
        }

        /// <summary>
        /// True only when the RF calibrator's optical status is EOOEO and amplitude is defined in
        /// watts.
        /// </summary>
        public bool IsOpticalPowerMeasurementOn()
        {
            if (RFCal.OpticalCalStatus == OpticalCalType.EOOEO && OOAmplitudeDefinition == OOAmplitudeDefinition.AmplitudeInWatts)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Requires a B numerator over an A denominator, with the denominator index equal to the
        /// driving port and different from the numerator index. For example, if the helpers split
        /// B2/A1 with driving port 1 into indices 2, 1 and 1, the check passes; A1 or port 2 would
        /// fail it.
        /// </summary>
        public bool IsUserDefinedParamValidForOpticalPowerMeas(AC_MiddleTierPublic.IResponse response)
        {
            int numeratorIndex = HelperFunctions.GetNumberFromString(response.Numerator.ToString());
            int denominatorIndex = HelperFunctions.GetNumberFromString(response.Denominator.ToString());
            int drivingPort = HelperFunctions.GetNumberFromString(response.DrivingPort.ToString());
            string numeratorWithoutIndex = HelperFunctions.RemoveNumberFromString(response.Numerator.ToString());
            string denominatorWithoutIndex = HelperFunctions.RemoveNumberFromString(response.Denominator.ToString());
            if ((denominatorIndex == drivingPort) && (denominatorIndex != numeratorIndex)
                && numeratorWithoutIndex.ToUpper().Equals("B") && denominatorWithoutIndex.ToUpper().Equals("A"))
            {
                return true;
            }
            return false;
        }
        public bool IsOn
        {
            get
            {
                return this.isOn;
            }
            set
            {
                try
                {
                    // Setting the current value does nothing, but the finally block still raises
                    // the event.
                    if (this.isOn != value)
                    {
                        // Only turning on needs an applied TR calibration; turning off is never
                        // blocked by this check.
                        if (value &&
                            !(ChannelComponents.TrCalibrator.CalStatus))
                        {
                            if (IsOnChangeEvent != null)
                            {
                                IsOnChangeEvent(this, new ThreeParamEventArgs<bool>(false));
                            }
                            // The throw passes through the catch below, which logs and rethrows,
                            // and then the finally block raises the event again.
                            throw new VNAArgumentException(ExceptionEnum.FailedToExecuteCommand, "Calibration Not Applied.", "Not Allowed.");
                        }
                        else
                        {
                            if (CanTurnOpticalOnOff)
                            {
                                // isOn changes before the coefficients are copied back, so the
                                // trace loop below sees the new state.
                                this.isOn = value;
                                IRFCalCoefficientCollection coeff;
                                coeff = this.originalCoefCol;
                                if (isOn)
                                {
                                    coeff = this.opticalCoeffCol;

                                }
                                else
                                {
                                    // When turning off, traces that show a mean optical power
                                    // response are switched to the matching analog response.
                                    bool isOpticalPowerMeasurementTurnedOff = false;
                                    foreach (AC_MiddleTierPublic.ITrace trace in ChannelComponents.TraceCollection)
                                    {
                                        if (trace.Response.ParamName == AC_MiddleTierPublic.MTEnum.ResponseEnum.AMeanOpticalPower1)
                                        {
                                            // The driving port is copied before SetResponse, so
                                            // the analog response keeps the port the optical trace
                                            // used.
                                            trace.ExternalAnalog1.DrivingPort = trace.MeanOpticalPower1.DrivingPort; 
                                            trace.SetResponse(AC_MiddleTierPublic.MTEnum.ResponseEnum.A1Analog);
                                            isOpticalPowerMeasurementTurnedOff = true;
                                        }
                                        else if (trace.Response.ParamName == AC_MiddleTierPublic.MTEnum.ResponseEnum.AMeanOpticalPower2)
                                        {
                                            trace.ExternalAnalog2.DrivingPort = trace.MeanOpticalPower2.DrivingPort; 
                                            trace.SetResponse(AC_MiddleTierPublic.MTEnum.ResponseEnum.A2Analog);
                                            isOpticalPowerMeasurementTurnedOff = true;
                                        }
                                    }
                                    if (isOpticalPowerMeasurementTurnedOff)
                                    {
                                        // Shown once, however many traces were switched.
                                        SystemControl.Instance.InformClientOfDisplayMessageIgnoringSuppress("Mean Optical Response turend off.", AC_MiddleTierPublic.MTEnum.DisplayInfoType.Information);
                                    }
                                }
                                // Restores the optical set when turning on and the original set
                                // when turning off.
                                RestoreCoeff(coeff);
                            }
                            else
                            {
                                if (IsOnChangeEvent != null)
                                {
                                    IsOnChangeEvent(this, new ThreeParamEventArgs<bool>(isOn));
                                }
                                // Reached when at least one saved collection is missing, for
                                // example before any optical measurement has completed.
                                throw new VNAArgumentException(ExceptionEnum.FailedToExecuteCommand, "Functionality not available. No Optical measurements done or option not available with older setups.", "Not Allowed.");
                            }
                        }
                    }
                }
                catch (Exception e)
                {
                    MtELWrapper.WriteErrorToEventLog("Exception caught when trying to set IsOn of OpticalMeasurements.", e);
                    throw;
                }
                finally
                {
                    // Runs on every path, so listeners always get the final isOn, including after
                    // a rejected set.
                    if (IsOnChangeEvent != null)
                    {
                        IsOnChangeEvent(this, new ThreeParamEventArgs<bool>(isOn));
                    }
                }

            }
        }
        #endregion Class IOpticalMeasurement
        #endregion Class Properties

    }
}
