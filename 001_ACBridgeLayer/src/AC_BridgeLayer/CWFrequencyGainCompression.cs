/*
 * Gain-compression settings of the active trace in fixed-frequency (CW) sweep mode are read and
 * written here, on behalf of the bridge's exposed calls. Each public method first validates the
 * session through the passed bridge. It returns 1022 when no driver type is resolved, or the
 * validation status when that is not S_OK. It then touches ActiveTrace.GainCompression on the
 * passed sessionObject only when SweepType is FixedFrequency, and returns 1007 otherwise. The
 * compression reference crosses the boundary as a short, which two private helpers map between
 * VNAEnums and MTEnum values. Callers reach the methods through the single object that Instance()
 * hands out.
 */
using AC_MiddleTierPublic;
using AC_MiddleTierPublic.PostProcessing;
using System;
using MTEnum = AC_MiddleTierPublic.MTEnum;

namespace AC_BridgeLayer
{
    /// <summary>
    /// This class contains functions to get and set CW Frequency Gain Compression 
    /// setup related information.  The individual functions in this class ultimately 
    /// call functions in the Middle Tier Layer.
    /// </summary>
    internal class CWFrequencyGainCompression
    {
        /// <summary>
        /// Shared object that Instance() creates lazily and returns on every call.
        /// </summary>
        private static CWFrequencyGainCompression instance;
        private IGainCompression gainCompression;

        /// <summary>
        /// This function returns the class instance
        /// </summary>
        public static CWFrequencyGainCompression Instance()
        {
            // Built only on the first call; every later call gets the same object back.
            if (instance == null)
            {
                instance = new CWFrequencyGainCompression();
            }
            return instance;
        }

        /// <summary>
        /// This function sets the CW Frequency Gain compression SelfNormalization value.  
        /// This function is called by the exposed BridgeClass function call
        /// </summary>
        public uint SetCWFrequencyGainCompressionSelfNormalization(IBridgeClass bridge, ISessionObj sessionObject,
            uint sessionId, bool selfNormalization)
        {
            // Overwritten by ValidateSession's status, so on the success path the method returns
            // exactly what validation returned.
            uint retVal = 0;
            NIVNAProduct driverType = NIVNAProduct.Unassigned;

            try
            {
                // ValidateSession gives two results: the status as its return value and the
                // product type through the out parameter.
                retVal = bridge.ValidateSession(sessionId, out driverType);
                // Checked before the status, so an unresolved driver type yields 1022 even when
                // ValidateSession also returned some other non-S_OK status.
                if (driverType == NIVNAProduct.Unassigned)
                    return 1022u;

                if (retVal != (uint)VersionConstants.S_OK)
                    return retVal;

                // The setting applies only to a fixed-frequency sweep; for any other sweep type
                // the trace is left untouched and 1007 is returned.
                if (sessionObject.TRApp.SweepType == MTEnum.SweepTypeEnum.FixedFrequency)
                {
                    // Only the currently active trace changes; other traces in the collection keep
                    // their own SelfNormalize value.
                    sessionObject.TRApp.TraceCollection.ActiveTrace.GainCompression.SelfNormalize =
                        selfNormalization;
                }
                else
                {
                    retVal = 1007u;
                }
            }
            catch (Exception)
            {
                // Rethrows the exception unchanged, so failures from the session or middle tier
                // reach the bridge caller rather than becoming a status code.
                throw;
            }

            return retVal;
        }

        /// <summary>
        /// This function gets the CW Frequency Gain compression SelfNormalization value.  
        /// This function is called by the exposed BridgeClass function call
        /// </summary>
        public uint GetCWFrequencyGainCompressionSelfNormalization(IBridgeClass bridge, ISessionObj sessionObject,
            uint sessionId, ref bool selfNormalization)
        {
            // As in the setter, this value is replaced by the validation status before it is
            // returned.
            uint retVal = 0;
            NIVNAProduct driverType = NIVNAProduct.Unassigned;

            try
            {
                retVal = bridge.ValidateSession(sessionId, out driverType);
                if (driverType == NIVNAProduct.Unassigned)
                    return 1022u;

                if (retVal != (uint)VersionConstants.S_OK)
                    return retVal;

                if (sessionObject.TRApp.SweepType == MTEnum.SweepTypeEnum.FixedFrequency)
                {
                    // The ref argument is assigned only here; on any early return or a 1007 result
                    // it keeps whatever value the caller passed in.
                    selfNormalization = sessionObject.TRApp.TraceCollection.
                        ActiveTrace.GainCompression.SelfNormalize;
                }
                else
                {
                    retVal = 1007u;
                }
            }
            catch (Exception)
            {
                throw;
            }

            return retVal;
        }

        /// <summary>
        /// This function sets the CW Frequency Gain compression Compression Reference value.  
        /// This function is called by the exposed BridgeClass function call
        /// </summary>
        public uint SetCWFrequencyGainCompressionCompressionReference(IBridgeClass bridge, ISessionObj sessionObject,
            uint sessionId, short compressionReference)
        {
            // Holds the validation status, which a later branch may replace with 1022 or 1007.
            uint retVal = 0;
            NIVNAProduct driverType = NIVNAProduct.Unassigned;
            // Initial value only makes the ref argument definitely assigned; it is never stored
            // when the number fails to convert.
            MTEnum.GainCompressionRef gainCompressionReference = MTEnum.GainCompressionRef.WiderFreqSpanFirstFrequency;

            try
            {
                // The same validation sequence as the other methods: driver type first, then
                // status.
                retVal = bridge.ValidateSession(sessionId, out driverType);
                if (driverType == NIVNAProduct.Unassigned)
                    return 1022u;

                if (retVal != (uint)VersionConstants.S_OK)
                    return retVal;

                if (sessionObject.TRApp.SweepType == MTEnum.SweepTypeEnum.FixedFrequency)
                {
                    // Converts the caller's short into the middle-tier enum first, so that only a
                    // recognised value is ever written to the trace.
                    if (ConvertGainCompressionNumberToEnum(compressionReference,
                        ref gainCompressionReference))
                    {
                        sessionObject.TRApp.TraceCollection.ActiveTrace.GainCompression.
                            GainCompressRefEnum = gainCompressionReference;
                    }
                    else
                    {
                        // An unrecognised number returns the same 1022 status as an unresolved
                        // driver, and the trace's reference mode stays unchanged.
                        retVal = 1022u;
                    }
                }
                else
                {
                    retVal = 1007u;
                }
            }
            catch (Exception)
            {
                throw;
            }

            return retVal;
        }

        /// <summary>
        /// This function gets the CW Frequency Gain compression Compression Reference value.  
        /// This function is called by the exposed BridgeClass function call
        /// </summary>
        public uint GetCWFrequencyGainCompressionCompressionReference(IBridgeClass bridge, ISessionObj sessionObject,
            uint sessionId, ref short compressionReference)
        {
            uint retVal = 0;
            NIVNAProduct driverType = NIVNAProduct.Unassigned;

            try
            {
                // Validation must pass before the active trace is read.
                retVal = bridge.ValidateSession(sessionId, out driverType);
                if (driverType == NIVNAProduct.Unassigned)
                    return 1022u;

                if (retVal != (uint)VersionConstants.S_OK)
                    return retVal;

                if (sessionObject.TRApp.SweepType == MTEnum.SweepTypeEnum.FixedFrequency)
                {
                    // Any MTEnum value outside the three mapped ones comes back as the
                    // WiderFreqSpanFirstFrequency number, through the helper's default branch.
                    compressionReference = ConvertGainCompressionEnumToNumber(
                        sessionObject.TRApp.TraceCollection.ActiveTrace.GainCompression.GainCompressRefEnum);
                }
                else
                {
                    retVal = 1007u;
                }
            }
            catch (Exception)
            {
                throw;
            }

            return retVal;
        }

        /// <summary>
        /// This function sets the CW Frequency Gain compression Manual Compression Reference value.  
        /// This function is called by the exposed BridgeClass function call
        /// </summary>
        public uint SetCWFrequencyGainCompressionManualCompressionReference(IBridgeClass bridge, ISessionObj sessionObject,
            uint sessionId, double manualCompressionReference)
        {
            uint retVal = 0;
            NIVNAProduct driverType = NIVNAProduct.Unassigned;

            try
            {
                // The session is validated first, before the reference mode or value is changed.
                retVal = bridge.ValidateSession(sessionId, out driverType);
                if (driverType == NIVNAProduct.Unassigned)
                    return 1022u;

                if (retVal != (uint)VersionConstants.S_OK)
                    return retVal;

                if (sessionObject.TRApp.SweepType == MTEnum.SweepTypeEnum.FixedFrequency)
                {
                    // Storing a manual value also switches the reference mode to Manual, so a
                    // later GetCWFrequencyGainCompressionCompressionReference returns Manual's
                    // number; the guard skips the write when the mode is already Manual.
                    if (sessionObject.TRApp.TraceCollection.ActiveTrace.GainCompression.GainCompressRefEnum != MTEnum.GainCompressionRef.Manual)
                    {
                        sessionObject.TRApp.TraceCollection.ActiveTrace.GainCompression.GainCompressRefEnum
                            = MTEnum.GainCompressionRef.Manual;
                    }

                    // The value is narrowed to float; for example, 0.1 is stored as the nearest
                    // float, and the getter then reads it back as about 0.100000001490116.
                    sessionObject.TRApp.TraceCollection.ActiveTrace.GainCompression.GainCompressionRefValue =
                        (float)manualCompressionReference;
                }
                else
                {
                    retVal = 1007u;
                }
            }
            catch (Exception)
            {
                throw;
            }

            return retVal;
        }

        /// <summary>
        /// This function gets the CW Frequency Gain compression Manual Compression Reference value.  
        /// This function is called by the exposed BridgeClass function call
        /// </summary>
        public uint GetCWFrequencyGainCompressionManualCompressionReference(IBridgeClass bridge, ISessionObj sessionObject,
            uint sessionId, ref double manualCompressionReference)
        {
            // The value returned here is the validation status unless the sweep type forces 1007.
            uint retVal = 0;
            NIVNAProduct driverType = NIVNAProduct.Unassigned;

            try
            {
                retVal = bridge.ValidateSession(sessionId, out driverType);
                if (driverType == NIVNAProduct.Unassigned)
                    return 1022u;

                if (retVal != (uint)VersionConstants.S_OK)
                    return retVal;

                if (sessionObject.TRApp.SweepType == MTEnum.SweepTypeEnum.FixedFrequency)
                {
                    // The stored float is widened to double, so the caller sees the float-rounded
                    // value rather than the double it originally set.
                    manualCompressionReference = sessionObject.TRApp.TraceCollection.ActiveTrace.GainCompression.GainCompressionRefValue;
                }
                else
                {
                    retVal = 1007u;
                }
            }
            catch (Exception)
            {
                throw;
            }

            return retVal;
        }

        /// <summary>
        /// This function sets the CW Frequency Gain compression Compression Point value.  
        /// This function is called by the exposed BridgeClass function call
        /// </summary>
        public uint SetCWFrequencyGainCompressionCompressionPoint(IBridgeClass bridge, ISessionObj sessionObject,
            uint sessionId, double manualCompressionPoint)
        {
            // The value returned here is the validation status unless the sweep type forces 1007.
            uint retVal = 0;
            NIVNAProduct driverType = NIVNAProduct.Unassigned;

            try
            {
                retVal = bridge.ValidateSession(sessionId, out driverType);
                if (driverType == NIVNAProduct.Unassigned)
                    return 1022u;

                if (retVal != (uint)VersionConstants.S_OK)
                    return retVal;

                if (sessionObject.TRApp.SweepType == MTEnum.SweepTypeEnum.FixedFrequency)
                {
                    // Narrowed to float in the same way as the manual reference; no range check is
                    // applied before storing.
                    sessionObject.TRApp.TraceCollection.ActiveTrace.GainCompression.GainCompressionPt =
                        (float)manualCompressionPoint;
                }
                else
                {
                    retVal = 1007u;
                }
            }
            catch (Exception)
            {
                throw;
            }

            return retVal;
        }

        /// <summary>
        /// This function gets the CW Frequency Gain compression Compression Point value.  
        /// This function is called by the exposed BridgeClass function call
        /// </summary>
        public uint GetCWFrequencyGainCompressionCompressionPoint(IBridgeClass bridge, ISessionObj sessionObject,
            uint sessionId, ref double manualCompressionPoint)
        {
            // The value returned here is the validation status unless the sweep type forces 1007.
            uint retVal = 0;
            NIVNAProduct driverType = NIVNAProduct.Unassigned;

            try
            {
                retVal = bridge.ValidateSession(sessionId, out driverType);
                if (driverType == NIVNAProduct.Unassigned)
                    return 1022u;

                if (retVal != (uint)VersionConstants.S_OK)
                    return retVal;

                if (sessionObject.TRApp.SweepType == MTEnum.SweepTypeEnum.FixedFrequency)
                {
                    // Widened from float; the ref argument stays unchanged on any non-success
                    // path.
                    manualCompressionPoint = sessionObject.TRApp.TraceCollection.ActiveTrace.GainCompression.GainCompressionPt;
                }
                else
                {
                    retVal = 1007u;
                }
            }
            catch (Exception)
            {
                throw;
            }

            return retVal;
        }      

        #region Private Supporting Functions

        /// <summary>
        /// This function converts the MTEnum GainCompressionRef enum to the corresponding integer value.
        /// </summary>
        private short ConvertGainCompressionEnumToNumber(MTEnum.GainCompressionRef gaincompression)
        {
            // Starts at the same value that the default branch assigns, so every path returns a
            // defined number.
            short gain = (short)VNAEnums.GainCompressionRef.WiderFreqSpanFirstFrequency;
            // Maps each middle-tier reference mode to the VNAEnums number that is exposed to
            // bridge callers.
            switch (gaincompression)
            {
                case MTEnum.GainCompressionRef.WiderFreqSpanFirstFrequency:
                    gain = (short)VNAEnums.GainCompressionRef.WiderFreqSpanFirstFrequency;
                    break;
                case MTEnum.GainCompressionRef.WiderFreqSpanMaximumGain:
                    gain = (short)VNAEnums.GainCompressionRef.WiderFreqSpanMaximumGain;
                    break;
                case MTEnum.GainCompressionRef.Manual:
                    gain = (short)VNAEnums.GainCompressionRef.Manual;
                    break;
                // Falls back to WiderFreqSpanFirstFrequency for any MTEnum value not listed, so
                // the getter never reports a failure for an unknown mode.
                default:
                    gain = (short)VNAEnums.GainCompressionRef.WiderFreqSpanFirstFrequency;
                    break;
            }

            return gain;
        }

        /// <summary>
        /// This function converts the input integer into the corresponding MTEnum GainCompressionRef enum.
        /// </summary>
        private bool ConvertGainCompressionNumberToEnum(short type, ref MTEnum.GainCompressionRef gaincompression)
        {
            // Stays true for the three recognised numbers; only the default branch clears it.
            bool retVal = true;
            // The inverse of ConvertGainCompressionEnumToNumber for the three shared values, but
            // unlike that method it reports unknown input instead of substituting a default.
            switch (type)
            {
                case (short)VNAEnums.GainCompressionRef.WiderFreqSpanFirstFrequency:
                    gaincompression = MTEnum.GainCompressionRef.WiderFreqSpanFirstFrequency;
                    break;
                case (short)VNAEnums.GainCompressionRef.WiderFreqSpanMaximumGain:
                    gaincompression = MTEnum.GainCompressionRef.WiderFreqSpanMaximumGain;
                    break;
                case (short)VNAEnums.GainCompressionRef.Manual:
                    gaincompression = MTEnum.GainCompressionRef.Manual;
                    break;
                default:
                    // On false, the ref parameter is left as the caller initialised it, and
                    // SetCWFrequencyGainCompressionCompressionReference then returns 1022.
                    retVal = false;
                    break;
            }

            return retVal;
        }
        #endregion
    }
}
