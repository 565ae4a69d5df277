/*
 * Exposes a partial bridge class's time-domain gate settings, time-domain option control, raw gate
 * data reads and cal-kit label handling as methods that return a uint status, where 0 means
 * success and any failure goes through HandleException. Most trace-level methods first call
 * ValidateSessionTraceForTimeDomain, which checks the session, maps the trace number and checks
 * that the time-domain option is present. Only after that do they touch
 * sessionList[sessionId].TraceCollection[t]. The gate setters then optionally recompute the
 * time-domain data and always send a commit to the session. The cal-kit label methods chain
 * ValidateLabel, IsCalKitNameDuplicate, IsLabelDuplicated and getCoaxSOLXList so that a new
 * user-defined connector label is non-empty and unique before it is stored.
 */
using System;
using System.IO;
using AC_MiddleTierPublic;
using AC_MiddleTierPublic.VNAException;
using AC_MiddleTierPublic.PostProcessing.Calibration;

namespace AC_BridgeLayer
{
    public partial class BridgeClass : IBridgeClass
    {
        #region Time Domain

        #region Gate Setup

        /// <summary>
        /// Reads the Kaiser-Bessel beta of the trace's gate into the ref argument. The argument is
        /// written only when validation passes and the read does not throw, so on any nonzero
        /// return the caller's value is left as it was.
        /// </summary>
        public uint GetTimeDomainGateSetupGateShapeKaisserBesselBeta (uint sessionId, uint traceNum, ref double kaisserBesselBetaVal)
        {
            // This is a placeholder that ValidateSessionTraceForTimeDomain overwrites through its
            // out parameter. It is used only when that call returns 0.
            MTEnum.TraceEnum t = MTEnum.TraceEnum.Red;
            uint ret = ValidateSessionTraceForTimeDomain (sessionId, traceNum, out t);
            try {
                if (ret == 0) {
                    kaisserBesselBetaVal = sessionList [sessionId].TraceCollection [t].TimeDomain.GateSetup.KaiserBesselBeta;
                }
            } catch (VNAArgumentException e) {
                // Both catch branches turn the exception into the status code the method returns.
                // The same pair appears in every public method here.
                ret = this.HandleException (e);
            } catch (Exception e) {
                ret = this.HandleException (e);
            }

            return ret;
        }

        /// <summary>
        /// Stores the beta into the trace's gate setup. When bCompute is true it also rebuilds the
        /// time-domain data, and it commits to the session whenever validation succeeded, whether
        /// or not the assignment itself threw.
        /// </summary>
        public uint SetTimeDomainGateSetupGateShapeKaisserBesselBeta (uint sessionId, uint traceNum, double kaisserBesselBetaVal, bool bCompute)
        {
            MTEnum.TraceEnum t = MTEnum.TraceEnum.Red;
            uint ret = ValidateSessionTraceForTimeDomain (sessionId, traceNum, out t);
            // The outcome of validation is captured before the try block, because ret may be
            // overwritten by an exception code. The finally block must still know whether
            // sessionId and t can be indexed.
            bool validated = (ret == 0);
            try {
                if (ret == 0) {
                    sessionList [sessionId].TraceCollection [t].TimeDomain.GateSetup.KaiserBesselBeta = kaisserBesselBetaVal;
                }
            } catch (VNAArgumentException e) {
                ret = this.HandleException (e);
            } catch (Exception e) {
                ret = this.HandleException (e);
            } finally {
                // The recompute and commit sit in finally, so they run even when the setter threw.
                // They are skipped when validation failed, since sessionId and trace are then
                // unchecked.
                if (validated) {
                    if (bCompute) {
                        sessionList [sessionId].TraceCollection [t].TimeDomain.RecomputeTimeDomainData ();
                    }
                    this.SessionList [sessionId].SendCommit ();
                }
            }

            return ret;
        }

        /// <summary>
        /// Reads the Dolph-Chebyshev gamma of the trace's gate. Like the other getters, it leaves
        /// the ref argument unchanged on any failure.
        /// </summary>
        public uint GetTimeDomainGateSetupGateShapeDolphChebyshevGamma (uint sessionId, uint traceNum, ref double dolphchebyshevGamma)
        {
            MTEnum.TraceEnum t = MTEnum.TraceEnum.Red;
            uint ret = ValidateSessionTraceForTimeDomain (sessionId, traceNum, out t);
            try {
                if (ret == 0) {
                    dolphchebyshevGamma = sessionList [sessionId].TraceCollection [t].TimeDomain.GateSetup.DolphChebyShevGamma;
                }
            } catch (VNAArgumentException e) {
                ret = this.HandleException (e);
            } catch (Exception e) {
                ret = this.HandleException (e);
            }

            return ret;
        }

        /// <summary>
        /// Follows the same pattern as the beta setter: validate, assign the gamma, then run the
        /// optional recompute and the commit in finally, gated on validation.
        /// </summary>
        public uint SetTimeDomainGateSetupGateShapeDolphChebyshevGamma (uint sessionId, uint traceNum, double dolphchebyshevGamma, bool bCompute)
        {
            MTEnum.TraceEnum t = MTEnum.TraceEnum.Red;
            uint ret = ValidateSessionTraceForTimeDomain (sessionId, traceNum, out t);
            bool validated = (ret == 0);
            try {
                if (ret == 0) {
                    sessionList [sessionId].TraceCollection [t].TimeDomain.GateSetup.DolphChebyShevGamma = dolphchebyshevGamma;
                }
            } catch (VNAArgumentException e) {
                ret = this.HandleException (e);
            } catch (Exception e) {
                ret = this.HandleException (e);
            } finally {
                // Because this runs in finally, a gamma value that the setter rejected still leads
                // to a recompute (when requested) and a commit, with the previous gamma in place.
                if (validated) {
                    if (bCompute) {
                        sessionList [sessionId].TraceCollection [t].TimeDomain.RecomputeTimeDomainData ();
                    }
                    this.SessionList [sessionId].SendCommit ();
                }
            }

            return ret;
        }

        /// <summary>
        /// Reads the gate function enum and converts it to the uint form used by callers of this
        /// class. The conversion is the inverse of the mapping applied in
        /// SetTimeDomainGateSetupFunction.
        /// </summary>
        public uint GetTimeDomainGateSetupFunction (uint sessionId, uint traceNum, ref uint gateFunction)
        {
            MTEnum.TraceEnum t = MTEnum.TraceEnum.Red;
            uint ret = ValidateSessionTraceForTimeDomain (sessionId, traceNum, out t);
            try {
                if (ret == 0) {
                    MTEnum.TDGateFunctionEnum local = sessionList [sessionId].TraceCollection [t].TimeDomain.GateSetup.Function;
                    gateFunction = ConversionFunctions.ConvertMTTimeDomainWindowShapeToUint32 (local);
                }
            } catch (VNAArgumentException e) {
                ret = this.HandleException (e);
            } catch (Exception e) {
                ret = this.HandleException (e);
            }

            return ret;
        }

        /// <summary>
        /// Maps a caller's uint to a gate function enum and applies it. A value that has no mapping
        /// becomes a SETTDGATEFUNCTION_INVALIDPARAMETER status.
        /// </summary>
        public uint SetTimeDomainGateSetupFunction (uint sessionId, uint traceNum, uint gateFunction, bool bCompute)
        {
            MTEnum.TraceEnum t = MTEnum.TraceEnum.Red;
            uint ret = ValidateSessionTraceForTimeDomain (sessionId, traceNum, out t);
            bool validated = (ret == 0);
            try {
                if (ret == 0) {
                    // Off is only the starting value. GetAppropriateTimeDomainGateFunctionEnum
                    // replaces it through ref when the uint maps, and the setting is applied only
                    // on that path.
                    MTEnum.TDGateFunctionEnum local = MTEnum.TDGateFunctionEnum.Off;
                    if (ConversionFunctions.GetAppropriateTimeDomainGateFunctionEnum (gateFunction, ref local)) {
                        sessionList [sessionId].TraceCollection [t].TimeDomain.GateSetup.Function = local;
                    } else {
                        // This throw is caught by the handlers just below. Because validation
                        // already passed, the finally block still commits (and recomputes when
                        // bCompute is true) with the old function unchanged.
                        throw new VNAArgumentException (ExceptionEnum.SETTDGATEFUNCTION_INVALIDPARAMETER, "Invalid Time Domain Gate Function parameter.", "Invalid Parameter");
                    }
                }
            } catch (VNAArgumentException e) {
                ret = this.HandleException (e);
            } catch (Exception e) {
                ret = this.HandleException (e);
            } finally {
                if (validated) {
                    if (bCompute) {
                        sessionList [sessionId].TraceCollection [t].TimeDomain.RecomputeTimeDomainData ();
                    }
                    this.SessionList [sessionId].SendCommit ();
                }
            }

            return ret;
        }

        /// <summary>
        /// Reads the gate's Notch flag. On failure the ref bool keeps its incoming value.
        /// </summary>
        public uint GetTimeDomainGateSetupNotch (uint sessionId, uint traceNum, ref bool notch)
        {
            MTEnum.TraceEnum t = MTEnum.TraceEnum.Red;
            uint ret = ValidateSessionTraceForTimeDomain (sessionId, traceNum, out t);
            try {
                if (ret == 0) {
                    notch = sessionList [sessionId].TraceCollection [t].TimeDomain.GateSetup.Notch;
                }
            } catch (VNAArgumentException e) {
                ret = this.HandleException (e);
            } catch (Exception e) {
                ret = this.HandleException (e);
            }

            return ret;
        }

        /// <summary>
        /// Writes the Notch flag, then performs the same finally-block recompute and commit as the
        /// other gate setters.
        /// </summary>
        public uint SetTimeDomainGateSetupNotch (uint sessionId, uint traceNum, bool notch, bool bCompute)
        {
            MTEnum.TraceEnum t = MTEnum.TraceEnum.Red;
            uint ret = ValidateSessionTraceForTimeDomain (sessionId, traceNum, out t);
            bool validated = (ret == 0);
            try {
                if (ret == 0) {
                    sessionList [sessionId].TraceCollection [t].TimeDomain.GateSetup.Notch = notch;
                }
            } catch (VNAArgumentException e) {
                ret = this.HandleException (e);
            } catch (Exception e) {
                ret = this.HandleException (e);
            } finally {
                if (validated) {
                    if (bCompute) {
                        sessionList [sessionId].TraceCollection [t].TimeDomain.RecomputeTimeDomainData ();
                    }
                    this.SessionList [sessionId].SendCommit ();
                }
            }

            return ret;
        }

        #endregion // Gate Setup

        #region helpers

        /// <summary>
        /// Gates every trace-level time-domain call in three steps, in order: the session must
        /// validate, traceNum must map to a TraceEnum, and the time-domain option must be
        /// available. The option check is skipped when ValleNor is the ZNB value. Only step one
        /// returns its own code; the other two throw and are converted by HandleException.
        /// </summary>
        private uint ValidateSessionTraceForTimeDomain (uint sessionId, uint traceNum, out MTEnum.TraceEnum t)
        {
            uint ret = 0;
            // The out parameter must be assigned on every path, including failures. Callers use t
            // only when the return is 0.
            t = MTEnum.TraceEnum.Red;
            try {
                ret = ValidateSession (sessionId);
                if (ret == 0) {
                    if (HelperFunctions.ValidateProperTraceNum (traceNum, ref t)) {
                        // The option check runs only after ValidateSession returned 0 and the
                        // trace mapped, because it indexes sessionList[sessionId] and would
                        // otherwise fault on an unknown session.
                        if (!sessionList [sessionId].SystemControl.Configuration.OptionsAvailable.TimeDomain_002 &&
                            sessionList [sessionId].SystemControl.ValleNor != MTEnum.ValleNor.ZNB) {
                            throw new VNAArgumentException (ExceptionEnum.AppHostTimeDomainOptionNotInstalled, "Time Domain Option not installed", "Not installed");
                        }
                    } else {
                        throw new VNAArgumentException (ExceptionEnum.INVALID_TRACE_NUMBER, "Invalid range.", "Invalid");
                    }
                }
            } catch (VNAArgumentException e) {
                ret = this.HandleException (e);
            } catch (Exception e) {
                ret = this.HandleException (e);
            }

            return ret;
        }

        #endregion // helpers

        #region Regular

        /// <summary>
        /// Unlocks the time-domain option with a key string. When the option is already available,
        /// or ValleNor is the ZNB value, it does nothing and returns 0. Otherwise it sends the key,
        /// commits, re-reads the option state, and reports an incorrect key if either step says no.
        /// </summary>
        public uint EnableTimeDomainOption (uint sessionId, string strPassword)
        {
            uint ret = 0;
            // Filled by the ValidateSession overload with the session's product. It is used below
            // to refuse key entry on one product whose firmware cannot report the option status.
            NIVNAProduct procName = NIVNAProduct.Unassigned;
            bool optionEnabled = false;
            try {
                ret = ValidateSession (sessionId, out procName);
                if (ret == 0) {
                    if (!sessionList [sessionId].SystemControl.Configuration.OptionsAvailable.TimeDomain_002 &&
                        sessionList [sessionId].SystemControl.ValleNor != MTEnum.ValleNor.ZNB) {
                        // Enabling is refused only when both conditions hold: the firmware cannot
                        // be queried for option status and the product matches. Either condition
                        // alone lets the key attempt go ahead.
                        if (!sessionList [sessionId].SystemControl.CanQueryForTimeDomainOptionStatus &&
                            procName == NIVNAProduct.Krakatoa) {
                            throw new VNAArgumentException (ExceptionEnum.AppHostEnableTDOptionNotSupported, "Time Domain Option cannot be enabled for this version of the firmware", "Enable TimeDomain");
                        }
                        optionEnabled = sessionList [sessionId].SystemControl.SetTDOptionKey (strPassword);
                        // The commit is sent right after the key is set and before the outcome is
                        // checked, so it goes out whether or not the key was accepted.
                        SessionList [sessionId].SendCommit ();
                        if (optionEnabled) {
                            // querying
                            optionEnabled = sessionList [sessionId].SystemControl.GetLastReadTDOptionEnabled ();
                            if (!optionEnabled) {
                                throw new VNAArgumentException (ExceptionEnum.AppHostTDOptionIncorrectPassword, "Incorrect option key!", "Enable TimeDomain");
                            }
                        } else {
                            throw new VNAArgumentException (ExceptionEnum.AppHostTDOptionIncorrectPassword, "Incorrect option key!", "Enable TimeDomain");
                        }
                    }
                }
            } catch (VNAArgumentException e) {
                ret = this.HandleException (e);
            } catch (Exception e) {
                ret = this.HandleException (e);
            }

            return ret;
        }

        /// <summary>
        /// Turns the time-domain option off only when it is currently available or ValleNor is the
        /// ZNB value. When neither holds, the call returns 0 without doing anything, and no commit
        /// is sent on any path.
        /// </summary>
        public uint DisableTimeDomainOption (uint sessionId)
        {
            uint ret = 0;
            try {
                ret = ValidateSession (sessionId);
                if (ret == 0) {
                    if (sessionList [sessionId].SystemControl.Configuration.OptionsAvailable.TimeDomain_002 ||
                        sessionList [sessionId].SystemControl.ValleNor == MTEnum.ValleNor.ZNB) {
                        sessionList [sessionId].SystemControl.DisableTimeDomainOption ();
                    }
                }
            } catch (VNAArgumentException e) {
                ret = this.HandleException (e);
            } catch (Exception e) {
                ret = this.HandleException (e);
            }

            return ret;
        }

        /// <summary>
        /// Reads the gate shape enum and returns its uint conversion. Unlike the other gate getters
        /// it sits outside the Gate Setup region, but it is validated the same way.
        /// </summary>
        public uint GetTimeDomainGateSetupGateFunctionGateShape (uint sessionId, uint traceNum, ref uint gateShape)
        {
            MTEnum.TraceEnum t = MTEnum.TraceEnum.Red;
            uint ret = ValidateSessionTraceForTimeDomain (sessionId, traceNum, out t);
            try {
                if (ret == 0) {
                    MTEnum.TDGateShapeEnum tempVal = sessionList [sessionId].TraceCollection [t].TimeDomain.GateSetup.Shape;
                    gateShape = ConversionFunctions.ConvertMTTimeDomainGateShapeToUint32 (tempVal);
                }
            } catch (VNAArgumentException e) {
                ret = this.HandleException (e);
            } catch (Exception e) {
                ret = this.HandleException (e);
            }

            return ret;
        }

        /// <summary>
        /// Copies the trace's gate data into the caller's float buffer. The checks run in a fixed
        /// order: time-domain mode, then exact buffer size, then gate function, then availability
        /// of raw gate data. The first failing check determines the error returned.
        /// </summary>
        public uint GetTimeDomainRawGateData (uint sessionId, uint traceNum, float[] data, uint readCount)
        {
            MTEnum.TraceEnum t = MTEnum.TraceEnum.Red;
            uint mode = 0;
            uint ret = ValidateSessionTraceForTimeDomain (sessionId, traceNum, out t);
            try {
                if (ret == 0) {
                    // Mode 0 is rejected by the else branch further down with the BandPass/LowPass
                    // message. Any nonzero mode continues, and modes other than 2 and 3 are
                    // filtered later only if no raw gate data exists.
                    ret = GetTimeDomainType (sessionId, traceNum, ref mode);
                    if (ret == 0 && (mode != 0)) {
                        // The number of points is one fewer than the displayed frequency list. For
                        // example, 201 display frequencies give requiredCount 200.
                        int requiredCount = ((IApplication)this.SessionList [sessionId].TRApp).LinearFrequencySweep.Frequency.FreqListDisplay.Count - 1;
                        MTEnum.GraphTypeEnum gType = this.SessionList [sessionId].TraceCollection [t].GraphType;
                        MTEnum.DataUsage action = ConversionFunctions.GetDataUsagePerGraphType (gType);
                        // The graph type chooses which parts of each complex point are written,
                        // and the multiplier scales the expected buffer length to match. The Both
                        // branch writes two floats per point, and Real or Imaginary writes one.
                        int multiplier = this.GetCountNeededPerDataUsage (action);
                        // The length must match exactly; a larger buffer is rejected just like a
                        // smaller one. With 200 points, a Both graph needs
                        // requiredCount*multiplier floats, and the loop below fills 400 of them.
                        if (data.Length == (requiredCount * multiplier)) {
                            // The gate must be On or Display. This check comes after the buffer
                            // check, so a wrongly sized buffer reports the size error even when
                            // the gate is off.
                            if (MTEnum.TDGateFunctionEnum.Off == this.SessionList [sessionId].TraceCollection [t].TimeDomain.GateSetup.Function) {
                                throw new VNAArgumentException (ExceptionEnum.APPHOST_GATE_IS_OFF, "The Gate Function should be set to either On or Display before attempting to fetch raw gate data", "Time Domain mode");
                            }
                            System.Collections.Generic.List<CenterSpace.NMath.Core.FloatComplex> accessedArray = this.SessionList [sessionId].TraceCollection [t].TimeDomain.RawGateData;
                            IFinalData finaldataRef = this.SessionList [sessionId].TraceCollection [t].GateData;
                            // RawGateData serves only as a readiness test, null or empty meaning
                            // nothing has been computed. The values actually copied come from the
                            // trace's GateData below.
                            if ((accessedArray == null) || (accessedArray.Count == 0)) {
                                // An empty result gets the more specific message: if the mode is
                                // not 2 or 3, the mode is blamed; otherwise the data is reported
                                // as not ready yet.
                                if ((mode != 2) && (mode != 3)) {
                                    throw new VNAArgumentException (ExceptionEnum.APPHOST_RAWGATE_NOTBP_NOTLP, "Raw Gate Data is available only in the BandPass or the LowPass modes", "Time Domain mode");
                                }

                                throw new VNAArgumentException (ExceptionEnum.APPHOST_RAWGATE_NOT_READY, "Raw Gate Data is not ready", "Time Domain mode");
                            }
                            // Write cursor shared by the loops. In the Both case, real and
                            // imaginary values are interleaved, so point i lands at data[2i] and
                            // data[2i+1].
                            int index = 0;
                            switch (action) {
                            case MTEnum.DataUsage.Both:
                                for (int i = 0; i < requiredCount; i++) {
                                    data [index++] = finaldataRef [MTEnum.FinalDataEnum.Real] [i];
                                    data [index++] = finaldataRef [MTEnum.FinalDataEnum.Imaginary] [i];
                                }
                                break;
                            case MTEnum.DataUsage.Real:
                                for (int i = 0; i < requiredCount; i++) {
                                    data [index++] = finaldataRef [MTEnum.FinalDataEnum.Real] [i];
                                }
                                break;
                            case MTEnum.DataUsage.Imaginary:
                                for (int i = 0; i < requiredCount; i++) {
                                    data [index++] = finaldataRef [MTEnum.FinalDataEnum.Imaginary] [i];
                                }
                                break;
                            }
                            accessedArray = null;
                        } else {
                            // throw error, buffer size wrong
                            throw new VNAArgumentException (ExceptionEnum.SETTDGATEFUNCTION_BUFFERSIZEWRONG, "Output buffer size incorrect", "Buffer size incorrect");
                        }
                    } else {
                        //throw error, not in the appropriate mode.
                        throw new VNAArgumentException (ExceptionEnum.APPHOST_RAWGATE_NOTBP_NOTLP, "Raw Gate Data is available only in the BandPass or the LowPass modes", "Time Domain mode");
                    }
                }
            } catch (VNAArgumentException e) {
                ret = this.HandleException (e);
            } catch (Exception e) {
                ret = this.HandleException (e);
            }

            return ret;
        }

        public uint GetTimeDistanceValues (uint sessionId, uint traceNum, double[] data, uint readCount)
        {
            uint ret = 0;

            try {
                // Delegates entirely to ConvertTimeToDistance, with no session or trace validation
                // at this level. The try block only turns exceptions into a status code.
                ret = this.ConvertTimeToDistance (sessionId, traceNum, data, readCount);
            } catch (VNAArgumentException e) {
                ret = this.HandleException (e);
            } catch (Exception e) {
                ret = this.HandleException (e);
            }

            return ret;
        }

        /// <summary>
        /// Reports whether time-domain features are usable, treating the ZNB ValleNor value as
        /// installed even when the option flag is off. The ref bool is written only when the
        /// session validates.
        /// </summary>
        public uint IsTimeDomainOptionInstalled (uint sessionId, ref bool bInstalled)
        {
            uint ret = ValidateSession (sessionId);

            try {
                if (ret == 0) {
                    // Defaults to true so that only the combined condition below, option flag off
                    // and not the exempt ValleNor value, yields false.
                    bInstalled = true;
                    if (!sessionList [sessionId].SystemControl.Configuration.OptionsAvailable.TimeDomain_002 &&
                        sessionList [sessionId].SystemControl.ValleNor != MTEnum.ValleNor.ZNB) {
                        bInstalled = false;
                    }
                }
            } catch (VNAArgumentException e) {
                ret = this.HandleException (e);
            } catch (Exception e) {
                ret = this.HandleException (e);
            }

            return ret;
        }

        /// <summary>
        /// Forces a recompute of the trace's time-domain data, but only when bCompute is true and
        /// the trace's time domain has IsApply set. In every other validated case it only commits.
        /// </summary>
        public uint RecomputeTimeDomainData (uint sessionId, uint traceNum, bool bCompute)
        {
            MTEnum.TraceEnum t = MTEnum.TraceEnum.Red;
            uint ret = ValidateSessionTraceForTimeDomain (sessionId, traceNum, out t);
            bool validated = (ret == 0);
            try {
                if (ret == 0) {
                    if (bCompute) {
                        if (sessionList [sessionId].TraceCollection [t].TimeDomain.IsApply) {
                            // The whole-sweep regenerate flag is raised before the recompute, so
                            // the session treats the change as needing a full regeneration.
                            this.SessionList [sessionId].SetRegenerateWholeSweepFlagForChange ();
                            sessionList [sessionId].TraceCollection [t].TimeDomain.RecomputeTimeDomainData ();
                        }
                    }
                }
            } catch (VNAArgumentException e) {
                ret = this.HandleException (e);
            } catch (Exception e) {
                ret = this.HandleException (e);
            } finally {
                // Runs even when the recompute threw, but only once validation has passed.
                if (validated) {
                    this.SessionList [sessionId].SendCommit ();
                }
            }

            return ret;
        }

        /// <summary>
        /// Reads the connector type from a cal-kit XML file and returns it as a uint. A missing
        /// file becomes an APPHOST_PARAMETERERROR status.
        /// </summary>
        public uint GetCalKitConnectorId (uint sessionId, string strFileNameWithPath, ref uint connectorId)
        {
            uint ret = ValidateSession (sessionId);
            try {
                if (ret == 0) {
                    if (File.Exists (strFileNameWithPath)) {
                        // Read the connector type
                        this.sessionList [sessionId].TRApp.RFCalibrator.CalKitAccess.CalKitFileReaderWriter.readXMLConnectorType (strFileNameWithPath);
                        // The session's shared CalKitFileReaderWriter holds the result of the
                        // previous call, so ConnectorId must be read after readXMLConnectorType
                        // has parsed this file.
                        CalKitConst.ConnetorId connectortype = this.sessionList [sessionId].TRApp.RFCalibrator.CalKitAccess.CalKitFileReaderWriter.ConnectorId;
                        // convert to uint value
                        connectorId = ConversionFunctions.ConvertMTConnectorIdToUint32 (connectortype);
                    } else {
                        throw new VNAArgumentException (ExceptionEnum.APPHOST_PARAMETERERROR, "The user defined calkit file specified by the second parameter does not exist", "User Defined Calkit read connector id problem");
                    }
                }
            } catch (VNAArgumentException e) {
                ret = this.HandleException (e);
            } catch (Exception e) {
                ret = this.HandleException (e);
            }

            return ret;
        }

        /// <summary>
        /// Reads the serial number from a cal-kit XML file into the ref string. The string is left
        /// unchanged if the session is invalid or the file does not exist.
        /// </summary>
        public uint GetCalKitSerialNumber (uint sessionId, string strFileNameWithPath, ref string strSerialNumber)
        {
            uint ret = ValidateSession (sessionId);
            try {
                if (ret == 0) {
                    if (File.Exists (strFileNameWithPath)) {
                        // Read the serial number
                        strSerialNumber = this.sessionList [sessionId].TRApp.RFCalibrator.CalKitAccess.CalKitFileReaderWriter.readXMLSerialNumber (strFileNameWithPath);
                    } else {
                        throw new VNAArgumentException (ExceptionEnum.APPHOST_PARAMETERERROR, "The user defined calkit file specified by the second parameter does not exist", "User Defined Calkit read connector id problem");
                    }
                }
            } catch (VNAArgumentException e) {
                ret = this.HandleException (e);
            } catch (Exception e) {
                ret = this.HandleException (e);
            }

            return ret;
        }

        /// <summary>
        /// Either returns true or throws: a blank label raises APPHOST_BLANK_TEXT_ERROR and a
        /// duplicate raises APPHOST_DUPLICATE_TEXT_ERROR. The blank test comes first, so an empty
        /// string never reaches the duplicate lookup.
        /// </summary>
        private bool ValidateLabel (uint sessionId, string strLabel)
        {

            bool isValidLabel = true;
            bool isDuplidate = false;
            if (this.IsCalKitNameBlank (strLabel)) {
                isValidLabel = false;
                throw new VNAArgumentException (ExceptionEnum.APPHOST_BLANK_TEXT_ERROR, "The user defined calkit label cannot be blank", "User Defined Calkit label problem");
            }
            if (this.IsCalKitNameDuplicate (sessionId, strLabel)) {
                isValidLabel = false;
                isDuplidate = true;
            }
            if (isDuplidate) {
                throw new VNAArgumentException (ExceptionEnum.APPHOST_DUPLICATE_TEXT_ERROR, "The label used for user defined calkit is already taken", "User Defined Calkit Label cannot be used");
            }
            return isValidLabel;
        }

        /// <summary>
        /// Only the exact empty string counts as blank. A label of spaces passes, and a null label
        /// returns false here, then faults on EndsWith in IsCalKitNameDuplicate; the caller's
        /// generic handler catches that.
        /// </summary>
        private bool IsCalKitNameBlank (string strLabel)
        {
            bool isBlank = true;
            isBlank = strLabel == string.Empty ? true : false;
            return isBlank;
        }

        /// <summary>
        /// Removes one trailing "(M)" or "(F)" before checking uniqueness, so "MyKit(M)" is tested
        /// as "MyKit". The stored labels are compared as they are, without removing any suffix.
        /// </summary>
        private bool IsCalKitNameDuplicate (uint sessionId, string strLabel)
        {
            bool isDuplicate = false;
            string strTestLabel = string.Empty;
            if (strLabel.EndsWith ("(M)") || strLabel.EndsWith ("(F)")) {
                strTestLabel = strLabel.Remove (strLabel.Length - 3);
            } else {
                strTestLabel = strLabel;
            }

            if (this.IsLabelDuplicated (sessionId, strTestLabel)) {
                isDuplicate = true;
            }

            return isDuplicate;
        }

        /// <summary>
        /// Ordinal, case-sensitive equality against every label from getCoaxSOLXList, stopping at
        /// the first match. The list includes the label of the connector being renamed, so
        /// assigning it its current label counts as a duplicate.
        /// </summary>
        private bool IsLabelDuplicated (uint sessionId, string strLabel)
        {
            bool isDuplicated = false;
            string[] list = this.getCoaxSOLXList (sessionId);
            for (int i = 0; i < list.Length; i++) {
                if (strLabel == list [i]) {
                    isDuplicated = true;
                    break;
                }
            }
            return isDuplicated;
        }

        /// <summary>
        /// Builds a new array of the current labels of the 19 coax SOLX kits listed below, indexed
        /// by connector id. Each call reads the live Label values, so recent renames are reflected.
        /// </summary>
        private string[] getCoaxSOLXList (uint sessionId)
        {
            string[] _labelList;
            string[] lablisttemp = {
              ((ICalKit)this.sessionList[sessionId].TRApp.RFCalibrator.CalKitAccess.SOLXCoaxKits[AC_MiddleTierPublic.PostProcessing.Calibration.CalKitConst.SOLXCoaxialConnectorId.PowerSensorSOLX]).Label,
              ((ICalKit)this.sessionList[sessionId].TRApp.RFCalibrator.CalKitAccess.SOLXCoaxKits[AC_MiddleTierPublic.PostProcessing.Calibration.CalKitConst.SOLXCoaxialConnectorId.UserDefined8]).Label,
              ((ICalKit)this.sessionList[sessionId].TRApp.RFCalibrator.CalKitAccess.SOLXCoaxKits[AC_MiddleTierPublic.PostProcessing.Calibration.CalKitConst.SOLXCoaxialConnectorId.BNC]).Label,
              ((ICalKit)this.sessionList[sessionId].TRApp.RFCalibrator.CalKitAccess.SOLXCoaxKits[AC_MiddleTierPublic.PostProcessing.Calibration.CalKitConst.SOLXCoaxialConnectorId.APC2poin4]).Label,
              ((ICalKit)this.sessionList[sessionId].TRApp.RFCalibrator.CalKitAccess.SOLXCoaxKits[AC_MiddleTierPublic.PostProcessing.Calibration.CalKitConst.SOLXCoaxialConnectorId.APC3poin5]).Label,
              ((ICalKit)this.sessionList[sessionId].TRApp.RFCalibrator.CalKitAccess.SOLXCoaxKits[AC_MiddleTierPublic.PostProcessing.Calibration.CalKitConst.SOLXCoaxialConnectorId.APC7]).Label,
              ((ICalKit)this.sessionList[sessionId].TRApp.RFCalibrator.CalKitAccess.SOLXCoaxKits[AC_MiddleTierPublic.PostProcessing.Calibration.CalKitConst.SOLXCoaxialConnectorId.F]).Label,
              ((ICalKit)this.sessionList[sessionId].TRApp.RFCalibrator.CalKitAccess.SOLXCoaxKits[AC_MiddleTierPublic.PostProcessing.Calibration.CalKitConst.SOLXCoaxialConnectorId.HN]).Label,
              ((ICalKit)this.sessionList[sessionId].TRApp.RFCalibrator.CalKitAccess.SOLXCoaxKits[AC_MiddleTierPublic.PostProcessing.Calibration.CalKitConst.SOLXCoaxialConnectorId.N]).Label,
              ((ICalKit)this.sessionList[sessionId].TRApp.RFCalibrator.CalKitAccess.SOLXCoaxKits[AC_MiddleTierPublic.PostProcessing.Calibration.CalKitConst.SOLXCoaxialConnectorId.PC2poin4]).Label,
              ((ICalKit)this.sessionList[sessionId].TRApp.RFCalibrator.CalKitAccess.SOLXCoaxKits[AC_MiddleTierPublic.PostProcessing.Calibration.CalKitConst.SOLXCoaxialConnectorId.PC3poin5]).Label,
              ((ICalKit)this.sessionList[sessionId].TRApp.RFCalibrator.CalKitAccess.SOLXCoaxKits[AC_MiddleTierPublic.PostProcessing.Calibration.CalKitConst.SOLXCoaxialConnectorId.PC7]).Label,
              ((ICalKit)this.sessionList[sessionId].TRApp.RFCalibrator.CalKitAccess.SOLXCoaxKits[AC_MiddleTierPublic.PostProcessing.Calibration.CalKitConst.SOLXCoaxialConnectorId.SMA]).Label,
              ((ICalKit)this.sessionList[sessionId].TRApp.RFCalibrator.CalKitAccess.SOLXCoaxKits[AC_MiddleTierPublic.PostProcessing.Calibration.CalKitConst.SOLXCoaxialConnectorId.SMB]).Label,
              ((ICalKit)this.sessionList[sessionId].TRApp.RFCalibrator.CalKitAccess.SOLXCoaxKits[AC_MiddleTierPublic.PostProcessing.Calibration.CalKitConst.SOLXCoaxialConnectorId.SSMA]).Label,
              ((ICalKit)this.sessionList[sessionId].TRApp.RFCalibrator.CalKitAccess.SOLXCoaxKits[AC_MiddleTierPublic.PostProcessing.Calibration.CalKitConst.SOLXCoaxialConnectorId.TNC]).Label,
              ((ICalKit)this.sessionList[sessionId].TRApp.RFCalibrator.CalKitAccess.SOLXCoaxKits[AC_MiddleTierPublic.PostProcessing.Calibration.CalKitConst.SOLXCoaxialConnectorId.USER_DEFINED_9]).Label,
              ((ICalKit)this.sessionList[sessionId].TRApp.RFCalibrator.CalKitAccess.SOLXCoaxKits[AC_MiddleTierPublic.PostProcessing.Calibration.CalKitConst.SOLXCoaxialConnectorId.USER_DEFINED_10]).Label,
              ((ICalKit)this.sessionList[sessionId].TRApp.RFCalibrator.CalKitAccess.SOLXCoaxKits[AC_MiddleTierPublic.PostProcessing.Calibration.CalKitConst.SOLXCoaxialConnectorId.USER_DEFINED_11]).Label
            };
            _labelList = lablisttemp;
            return _labelList;
        }

        /// <summary>
        /// Renames the display label of a user-defined coax connector. The id is range-checked, the
        /// new label is validated as non-blank and unique, and the id is mapped to a
        /// SOLXCoaxialConnectorId before the kit's Label is set.
        /// </summary>
        public uint ChangeUserDefinedLocationDisplayString (uint sessionId, uint UserDefinedConnectorId, string to)
        {
            uint ret = ValidateSession (sessionId);
            // BNC is only a starting value for the ref mapping below. It is never used as a
            // target, because a failed mapping throws before any assignment.
            CalKitConst.SOLXCoaxialConnectorId conn = CalKitConst.SOLXCoaxialConnectorId.BNC;

            try {
                if (ret == 0) {
                    // validate connectorId
                    if (UserDefinedConnectorId < 4 || UserDefinedConnectorId > 11) {
                        throw new VNAArgumentException (ExceptionEnum.INVALID_RANGE, "Invalid range.", "Invalid");
                    }
                    // validate label
                    if (ValidateLabel (sessionId, to)) {
                        // pass convert funct.
                        if (ConversionFunctions.GetAppropriateCoaxConnectorId (UserDefinedConnectorId, ref conn)) {
                            ((ICalKit)this.sessionList [sessionId].TRApp.RFCalibrator.CalKitAccess.SOLXCoaxKits [conn]).Label = to;
                        }else {
                            // throw invalid param
                            throw new VNAArgumentException (ExceptionEnum.INVALID_RANGE, "Invalid range.", "Invalid");
                        }
                    }
                }
            } catch(VNAArgumentException e) {
                ret = this.HandleException (e);
            } catch (Exception e) {
                ret = this.HandleException (e);
            }
            return ret;
        }

        #endregion // Regular

        #endregion // Time Domain

    }
}
