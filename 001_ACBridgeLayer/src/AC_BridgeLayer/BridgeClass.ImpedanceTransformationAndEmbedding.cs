/*
 * Forwards instrument-setting requests, each keyed by a session id, either straight to the
 * session's RF calibrator or to a per-feature helper reached through its Instance() method. Each
 * public method returns a uint status code: 0 unless the helper, ValidateSession or
 * HandleException returns something else. Most wrappers look up SessionList[sessionId] inside a
 * try block, pass the bridge itself, the session object and the id to the helper, and turn any
 * exception into a code with HandleException. Most wrappers then send SendCommit to the session in
 * a finally block, guarded by ContainsKey. The four RF power wrappers send no commit, and the
 * one-port calibration setter commits only on its success path.
 */
using System;
using MTEnum = AC_MiddleTierPublic.MTEnum;

namespace AC_BridgeLayer
{
    public partial class BridgeClass : IBridgeClass
    {
        #region SetCalPortForOnePortCal

        /// <summary>
        /// Selects the port for a one-port calibration by writing to the session's RF calibrator
        /// directly, with no helper involved. The result is the code from ValidateSession, 0 after
        /// the writes, or the code from HandleException when anything throws.
        /// </summary>
        public uint SetCalPortForOnePortCal(uint sessionId, short calPortInput)
        {
            uint retVal = 0;

            MTEnum.CalPort inputPortValue = MTEnum.CalPort.Port_1;

            try
            {
                // This is the only method here that validates the session first. A nonzero code
                // from ValidateSession skips every write and the commit, and that code is returned
                // unchanged.
                retVal = ValidateSession(sessionId);
                if (retVal == 0)
                {
                    // Auto-sense is cleared before the port is converted. It therefore stays off
                    // even when ConvertPortNumbertoCalPort returns false and the port fields below
                    // are left untouched.
                    this.SessionList[sessionId].TRApp.RFCalibrator.ACParams.useAutoSense = false;
                    // The conversion maps the caller's numeric port to a CalPort through its out
                    // argument. An out argument must be assigned before the call returns normally,
                    // so the Port_1 initializer never reaches the writes below. When the
                    // conversion returns false, no port field changes and no commit is sent.
                    if (ConversionFunctions.ConvertPortNumbertoCalPort(calPortInput, out inputPortValue))
                    {
                        // The chosen port goes into config1 and config2 is marked unused, leaving
                        // a single active configuration. The calibrator-level PortSelection is
                        // then set to the same value so both places hold the same port.
                        this.SessionList[sessionId].TRApp.RFCalibrator.AutoCalConfigColl[MTEnum.CalXConfig.config1].CalPortSelection = inputPortValue;
                        this.SessionList[sessionId].TRApp.RFCalibrator.AutoCalConfigColl[MTEnum.CalXConfig.config2].CalUsed = false;
                        this.SessionList[sessionId].TRApp.RFCalibrator.PortSelection = inputPortValue;
                        // The commit is sent only after all four fields are written and only on
                        // this branch. The wrappers below commit in a finally block instead.
                        this.SessionList[sessionId].SendCommit();
                    }
                }
            }
            catch (Exception Excep)
            {
                // Covers failures anywhere in the try, including the SessionList lookup and
                // SendCommit. Either way the method returns a code rather than throwing.
                retVal = HandleException(Excep);
            }
            return retVal;
        }

        #endregion

        #region SetAdaptorRemovalConfiguration

        /// <summary>
        /// Delegates to the AdapterRemovalCalibration instance, passing this bridge, the session
        /// object and its id. The helper's return code becomes the result unless an exception
        /// replaces it.
        /// </summary>
        public uint SetAutoCalAutoSense(uint sessionId, bool autoSense)
        {
            uint retVal = 0;
            try
            {
                // SessionList[sessionId] is evaluated inside the try. A failing lookup for an
                // unknown id is therefore caught and turned into a code by HandleException, not
                // thrown to the caller.
                retVal = AdapterRemovalCalibration.Instance().SetAutoCalAutoSense(this, SessionList[sessionId], sessionId, autoSense);
            }
            catch (Exception Excep)
            {
                retVal = HandleException(Excep);
            }
            finally
            {
                // The commit sits in finally, so it runs even when the helper returns an error
                // code or throws.
                if (this.SessionList.ContainsKey(sessionId)) this.SessionList[sessionId].SendCommit();
            }
            return retVal;
        }

        /// <summary>
        /// The helper writes the auto-sense state into the ref argument. If an exception occurs,
        /// this method assigns nothing to that argument and returns the HandleException code.
        /// </summary>
        public uint GetAutoCalAutoSense(uint sessionId, ref bool autoSense)
        {
            uint retVal = 0;
            try
            {
                retVal = AdapterRemovalCalibration.Instance().GetAutoCalAutoSense(this, SessionList[sessionId], sessionId, ref autoSense);
            }
            catch (Exception Excep)
            {
                retVal = HandleException(Excep);
            }
            finally
            {
                // The ContainsKey guard skips the commit for an id that is not in SessionList, so
                // the finally block does not index a missing key. An exception thrown by
                // SendCommit here is outside the try and is not caught by the catch above, so it
                // reaches the caller.
                if (this.SessionList.ContainsKey(sessionId)) this.SessionList[sessionId].SendCommit();
            }
            return retVal;
        }
        #endregion

        #region RF Power
        /// <summary>
        /// The four RF power wrappers have no finally block and send no commit from this layer. Any
        /// commit for these settings depends on RFPower itself.
        /// </summary>
        public uint SetHoldConditionRFPower(uint sessionId, bool bTurnOn)
        {
            uint retVal = 0;
            try
            {
                // The bool is forwarded unchanged. The only status handling here is taking the
                // helper's code or mapping an exception to one.
                retVal = RFPower.Instance().SetHoldConditionRFPower(this, SessionList[sessionId], sessionId, bTurnOn);
            }
            catch (Exception Excep)
            {
                retVal = HandleException(Excep);
            }
            return retVal;
        }

        /// <summary>
        /// RFPower writes the hold state into the ref argument. On an exception the argument is not
        /// assigned here and the HandleException code is returned.
        /// </summary>
        public uint GetHoldConditionRFPower(uint sessionId, ref bool bTurnOn)
        {
            uint retVal = 0;
            try
            {
                retVal = RFPower.Instance().GetHoldConditionRFPower(this, SessionList[sessionId], sessionId, ref bTurnOn);
            }
            catch (Exception Excep)
            {
                retVal = HandleException(Excep);
            }
            return retVal;
        }
        /// <summary>
        /// Forwards the minimize flag to RFPower without a commit, like the hold-condition setter
        /// above.
        /// </summary>
        public uint SetMinimizeRFPowerState(uint sessionId, bool bMinimize)
        {
            uint retVal = 0;
            try
            {
                retVal = RFPower.Instance().SetMinimizeRFPowerState(this, SessionList[sessionId], sessionId, bMinimize);
            }
            catch (Exception Excep)
            {
                retVal = HandleException(Excep);
            }
            return retVal;
        }

        /// <summary>
        /// RFPower fills the ref flag. Without a finally block, no commit follows this query.
        /// </summary>
        public uint GetMinimizeRFPowerState(uint sessionId, ref bool bMinimize)
        {
            uint retVal = 0;
            try
            {
                retVal = RFPower.Instance().GetMinimizeRFPowerState(this, SessionList[sessionId], sessionId, ref bMinimize);
            }
            catch (Exception Excep)
            {
                retVal = HandleException(Excep);
            }
            return retVal;
        }
        #endregion

        #region Mathematical Processing Order
        /// <summary>
        /// The bool chooses between the two processing orders and is passed to ProcessingOrder as
        /// given. The commit in finally runs whatever code the helper returns.
        /// </summary>
        public uint SetProcessingOrderImpedanceTransformationRefPlane(uint sessionId, bool ImpedTransBeforeRefPlane)
        {
            uint retVal = 0;
            try
            {
                // The session is looked up in the try, so an unknown id gives a HandleException
                // code. The ContainsKey guard then skips the commit.
                retVal = ProcessingOrder.Instance().SetProcessingOrderImpedanceTransformationRefPlane(this, SessionList[sessionId], sessionId, ImpedTransBeforeRefPlane);
            }
            catch (Exception Excep)
            {
                retVal = HandleException(Excep);
            }
            finally
            {
                if (SessionList.ContainsKey(sessionId)) SessionList[sessionId].SendCommit();
            }
            return retVal;
        }

        /// <summary>
        /// ProcessingOrder writes the current order into the ref argument. This getter still sends
        /// a commit afterwards, the same as the setters in this region.
        /// </summary>
        public uint GetProcessingOrderImpedanceTransformationRefPlane(uint sessionId, ref bool ImpedTransBeforeRefPlane)
        {
            uint retVal = 0;
            try
            {
                retVal = ProcessingOrder.Instance().GetProcessingOrderImpedanceTransformationRefPlane(this, SessionList[sessionId], sessionId, ref ImpedTransBeforeRefPlane);
            }
            catch (Exception Excep)
            {
                retVal = HandleException(Excep);
            }
            finally
            {
                if (SessionList.ContainsKey(sessionId)) SessionList[sessionId].SendCommit();
            }
            return retVal;
        }

        /// <summary>
        /// Forwards the trace-math-before-group-delay flag to ProcessingOrder. The result is the
        /// helper's code, or HandleException's code if anything throws.
        /// </summary>
        public uint SetProcessingOrderTraceMathBeforeGroupDelay(uint sessionId, bool traceMathBeforeGroupDelay)
        {
            uint retVal = 0;
            try
            {
                retVal = ProcessingOrder.Instance().SetProcessingOrderTraceMathBeforeGroupDelay(this, SessionList[sessionId], sessionId, traceMathBeforeGroupDelay);
            }
            catch (Exception Excep)
            {
                retVal = HandleException(Excep);
            }
            finally
            {
                if (SessionList.ContainsKey(sessionId)) SessionList[sessionId].SendCommit();
            }
            return retVal;
        }

        /// <summary>
        /// The helper fills the ref flag. A commit follows through the guarded finally block
        /// regardless of the returned code.
        /// </summary>
        public uint GetProcessingOrderTraceMathBeforeGroupDelay(uint sessionId, ref bool traceMathBeforeGroupDelay)
        {
            uint retVal = 0;
            try
            {
                retVal = ProcessingOrder.Instance().GetProcessingOrderTraceMathBeforeGroupDelay(this, SessionList[sessionId], sessionId, ref traceMathBeforeGroupDelay);
            }
            catch (Exception Excep)
            {
                retVal = HandleException(Excep);
            }
            finally
            {
                if (SessionList.ContainsKey(sessionId)) SessionList[sessionId].SendCommit();
            }
            return retVal;
        }
        #endregion

        #region Impedance Transformation
        /// <summary>
        /// Turns impedance transformation on or off through the ImpedanceTransformation instance.
        /// The commit in finally is sent even when the helper reports an error code.
        /// </summary>
        public uint EnableImpedanceTransformation(uint sessionId, bool enable)
        {
            uint retVal = 0;
            try
            {
                retVal = ImpedanceTransformation.Instance().EnableImpedanceTransformation(this, SessionList[sessionId], sessionId, enable);
            }
            catch (Exception Excep)
            {
                retVal = HandleException(Excep);
            }
            finally
            {
                if (SessionList.ContainsKey(sessionId)) SessionList[sessionId].SendCommit();
            }
            return retVal;
        }

        /// <summary>
        /// ImpedanceTransformation writes the enabled state into the ref argument. On an exception
        /// the argument is not assigned by this method.
        /// </summary>
        public uint IsImpedanceTransformationEnabled(uint sessionId, ref bool enable)
        {
            uint retVal = 0;
            try
            {
                retVal = ImpedanceTransformation.Instance().IsImpedanceTransformationEnabled(this, SessionList[sessionId], sessionId, ref enable);
            }
            catch (Exception Excep)
            {
                retVal = HandleException(Excep);
            }
            finally
            {
                if (SessionList.ContainsKey(sessionId)) SessionList[sessionId].SendCommit();
            }
            return retVal;
        }

        /// <summary>
        /// portNumber and resistance go to the helper without a range check or conversion in this
        /// layer, so the helper decides which port numbers and values are accepted.
        /// </summary>
        public uint SetImpedanceTransformationResistiveTerm(uint sessionId, short portNumber, double resistance)
        {
            uint retVal = 0;
            try
            {
                // The helper receives the bridge and the session object as well as the id, so it
                // can act on the session directly and report back through its return code.
                retVal = ImpedanceTransformation.Instance().SetImpedanceTransformationResistiveTerm(this, SessionList[sessionId], sessionId, portNumber, resistance);
            }
            catch (Exception Excep)
            {
                retVal = HandleException(Excep);
            }
            finally
            {
                if (SessionList.ContainsKey(sessionId)) SessionList[sessionId].SendCommit();
            }
            return retVal;
        }

        /// <summary>
        /// The helper writes the stored resistive value for portNumber into the ref argument. Port
        /// validation, if any, happens in the helper.
        /// </summary>
        public uint GetImpedanceTransformationResistiveTerm(uint sessionId, short portNumber, ref double resistance)
        {
            uint retVal = 0;
            try
            {
                retVal = ImpedanceTransformation.Instance().GetImpedanceTransformationResistiveTerm(this, SessionList[sessionId], sessionId, portNumber, ref resistance);
            }
            catch (Exception Excep)
            {
                retVal = HandleException(Excep);
            }
            finally
            {
                if (SessionList.ContainsKey(sessionId)) SessionList[sessionId].SendCommit();
            }
            return retVal;
        }

        /// <summary>
        /// The method name and the helper name share the same spelling, so a rename has to change
        /// both together with the interface IBridgeClass this class implements.
        /// </summary>
        public uint SetImpedanceTransformationReeactiveTerm(uint sessionId, short portNumber, double reactiveTerm)
        {
            uint retVal = 0;
            try
            {
                // reactiveTerm is forwarded unchanged. Its unit and accepted range are decided by
                // the helper, not here.
                retVal = ImpedanceTransformation.Instance().SetImpedanceTransformationReeactiveTerm(this, SessionList[sessionId], sessionId, portNumber, reactiveTerm);
            }
            catch (Exception Excep)
            {
                retVal = HandleException(Excep);
            }
            finally
            {
                if (SessionList.ContainsKey(sessionId)) SessionList[sessionId].SendCommit();
            }
            return retVal;
        }

        /// <summary>
        /// The helper fills the ref reactive value for the given port. The usual guarded commit
        /// follows in finally.
        /// </summary>
        public uint GetImpedanceTransformationReeactiveTerm(uint sessionId, short portNumber, ref double reactiveTerm)
        {
            uint retVal = 0;
            try
            {
                retVal = ImpedanceTransformation.Instance().GetImpedanceTransformationReeactiveTerm(this, SessionList[sessionId], sessionId, portNumber, ref reactiveTerm);
            }
            catch (Exception Excep)
            {
                retVal = HandleException(Excep);
            }
            finally
            {
                if (SessionList.ContainsKey(sessionId)) SessionList[sessionId].SendCommit();
            }
            return retVal;
        }
        #endregion

        #region Embedding De-Embedding
        /// <summary>
        /// The helper writes an id into the ref argument. It is an int of the same type that the
        /// add, set, get and load methods below take as circuitId, and no other method in this
        /// layer produces one.
        /// </summary>
        public uint GetNextAvailableCircuitId(uint sessionId, ref int circuitId)
        {
            uint retVal = 0;
            try
            {
                retVal = EmbeddingDeEmbedding.Instance().GetNextAvailableCircuitId(this, SessionList[sessionId], sessionId, ref circuitId);
            }
            catch (Exception Excep)
            {
                retVal = HandleException(Excep);
            }
            finally
            {
                if (SessionList.ContainsKey(sessionId)) SessionList[sessionId].SendCommit();
            }
            return retVal;
        }

        /// <summary>
        /// Every embedding wrapper has the same shape: the EmbeddingDeEmbedding instance does the
        /// work, HandleException maps exceptions, and the guarded finally commits. Here
        /// inductanceInnH, portNumber and emdebOrDeembed are forwarded as raw values with no check
        /// or unit conversion.
        /// </summary>
        public uint Add2pEmbeddingDeEmbeddingLSNetwork(uint sessionId, int circuitId, short portNumber, short emdebOrDeembed, double inductanceInnH)
        {
            uint retVal = 0;
            try
            {
                // circuitId is passed through unchanged. Whether it must come from
                // GetNextAvailableCircuitId or already exist is decided by the helper.
                retVal = EmbeddingDeEmbedding.Instance().Add2pEmbeddingDeEmbeddingLSNetwork(this, SessionList[sessionId], sessionId, circuitId, portNumber, emdebOrDeembed, inductanceInnH);
            }
            catch (Exception Excep)
            {
                retVal = HandleException(Excep);
            }
            finally
            {
                if (SessionList.ContainsKey(sessionId)) SessionList[sessionId].SendCommit();
            }
            return retVal;
        }

        /// <summary>
        /// Same argument list as the LS variant above, including the inductance named in nH. Only
        /// the helper called differs.
        /// </summary>
        public uint Add2pEmbeddingDeEmbeddingLPNetwork(uint sessionId, int circuitId, short portNumber, short emdebOrDeembed, double inductanceInnH)
        {
            uint retVal = 0;
            try
            {
                retVal = EmbeddingDeEmbedding.Instance().Add2pEmbeddingDeEmbeddingLPNetwork(this, SessionList[sessionId], sessionId, circuitId, portNumber, emdebOrDeembed, inductanceInnH);
            }
            catch (Exception Excep)
            {
                retVal = HandleException(Excep);
            }
            finally
            {
                if (SessionList.ContainsKey(sessionId)) SessionList[sessionId].SendCommit();
            }
            return retVal;
        }

        /// <summary>
        /// capacitanceinpF is forwarded unchanged, so the value is expected in the unit its name
        /// gives. emdebOrDeembed stays a raw short and its accepted values are set by the helper.
        /// </summary>
        public uint Add2pEmbeddingDeEmbeddingCSNetwork(uint sessionId, int circuitId, short portNumber, short emdebOrDeembed, double capacitanceinpF)
        {
            uint retVal = 0;
            try
            {
                retVal = EmbeddingDeEmbedding.Instance().Add2pEmbeddingDeEmbeddingCSNetwork(this, SessionList[sessionId], sessionId, circuitId, portNumber, emdebOrDeembed, capacitanceinpF);
            }
            catch (Exception Excep)
            {
                retVal = HandleException(Excep);
            }
            finally
            {
                if (SessionList.ContainsKey(sessionId)) SessionList[sessionId].SendCommit();
            }
            return retVal;
        }

        /// <summary>
        /// resistanceinOhms is passed through as given, together with circuitId and portNumber. No
        /// range check happens here.
        /// </summary>
        public uint Add2pEmbeddingDeEmbeddingRSNetwork(uint sessionId, int circuitId, short portNumber, short emdebOrDeembed, double resistanceinOhms)
        {
            uint retVal = 0;
            try
            {
                retVal = EmbeddingDeEmbedding.Instance().Add2pEmbeddingDeEmbeddingRSNetwork(this, SessionList[sessionId], sessionId, circuitId, portNumber, emdebOrDeembed, resistanceinOhms);
            }
            catch (Exception Excep)
            {
                retVal = HandleException(Excep);
            }
            finally
            {
                if (SessionList.ContainsKey(sessionId)) SessionList[sessionId].SendCommit();
            }
            return retVal;
        }

        /// <summary>
        /// Mirrors the RS wrapper argument for argument and calls the RP helper instead.
        /// </summary>
        public uint Add2pEmbeddingDeEmbeddingRPNetwork(uint sessionId, int circuitId, short portNumber, short emdebOrDeembed, double resistanceinOhms)
        {
            uint retVal = 0;
            try
            {
                retVal = EmbeddingDeEmbedding.Instance().Add2pEmbeddingDeEmbeddingRPNetwork(this, SessionList[sessionId], sessionId, circuitId, portNumber, emdebOrDeembed, resistanceinOhms);
            }
            catch (Exception Excep)
            {
                retVal = HandleException(Excep);
            }
            finally
            {
                if (SessionList.ContainsKey(sessionId)) SessionList[sessionId].SendCommit();
            }
            return retVal;
        }

        /// <summary>
        /// Takes no element value, unlike the lumped-element adds. The 2p transmission-line setters
        /// below take only sessionId, circuitId and one value, so circuitId is the only link
        /// between this call and those parameters in this layer.
        /// </summary>
        public uint Add2pEmbeddingDeEmbeddingTransLineNetwork(uint sessionId, int circuitId, short portNumber, short emdebOrDeembed)
        {
            uint retVal = 0;
            try
            {
                retVal = EmbeddingDeEmbedding.Instance().Add2pEmbeddingDeEmbeddingTransLineNetwork(this, SessionList[sessionId], sessionId, circuitId, portNumber, emdebOrDeembed);
            }
            catch (Exception Excep)
            {
                retVal = HandleException(Excep);
            }
            finally
            {
                if (SessionList.ContainsKey(sessionId)) SessionList[sessionId].SendCommit();
            }
            return retVal;
        }

        /// <summary>
        /// Capacitance in pF, port and embed/de-embed selector are forwarded unchanged to the CP
        /// helper. The commit in finally runs even on an error code.
        /// </summary>
        public uint Add2pEmbeddingDeEmbeddingCPNetwork(uint sessionId, int circuitId, short portNumber, short emdebOrDeembed, double capacitanceinpF)
        {
            uint retVal = 0;
            try
            {
                retVal = EmbeddingDeEmbedding.Instance().Add2pEmbeddingDeEmbeddingCPNetwork(this, SessionList[sessionId], sessionId, circuitId, portNumber, emdebOrDeembed, capacitanceinpF);
            }
            catch (Exception Excep)
            {
                retVal = HandleException(Excep);
            }
            finally
            {
                if (SessionList.ContainsKey(sessionId)) SessionList[sessionId].SendCommit();
            }
            return retVal;
        }

        /// <summary>
        /// impedance is forwarded unchanged for the given circuitId. This layer does not check that
        /// the id refers to a transmission-line circuit.
        /// </summary>
        public uint SetEmbeddingDeEmbedding2pTransmissionLineImpedance(uint sessionId, int circuitId, double impedance)
        {
            uint retVal = 0;
            try
            {
                retVal = EmbeddingDeEmbedding.Instance().SetEmbeddingDeEmbedding2pTransmissionLineImpedance(this, SessionList[sessionId], sessionId, circuitId, impedance);
            }
            catch (Exception Excep)
            {
                retVal = HandleException(Excep);
            }
            finally
            {
                if (SessionList.ContainsKey(sessionId)) SessionList[sessionId].SendCommit();
            }
            return retVal;
        }

        /// <summary>
        /// The helper writes the impedance into the ref argument. On an exception the argument is
        /// not assigned here.
        /// </summary>
        public uint GetEmbeddingDeEmbedding2pTransmissionLineImpedance(uint sessionId, int circuitId, ref double impedance)
        {
            uint retVal = 0;
            try
            {
                retVal = EmbeddingDeEmbedding.Instance().GetEmbeddingDeEmbedding2pTransmissionLineImpedance(this, SessionList[sessionId], sessionId, circuitId, ref impedance);
            }
            catch (Exception Excep)
            {
                retVal = HandleException(Excep);
            }
            finally
            {
                if (SessionList.ContainsKey(sessionId)) SessionList[sessionId].SendCommit();
            }
            return retVal;
        }

        /// <summary>
        /// lineLength goes to the helper as given. Unlike the 4p setter further down, the parameter
        /// name states no unit.
        /// </summary>
        public uint SetEmbeddingDeEmbedding2pTransmissionLineLength(uint sessionId, int circuitId, double lineLength)
        {
            uint retVal = 0;
            try
            {
                retVal = EmbeddingDeEmbedding.Instance().SetEmbeddingDeEmbedding2pTransmissionLineLength(this, SessionList[sessionId], sessionId, circuitId, lineLength);
            }
            catch (Exception Excep)
            {
                retVal = HandleException(Excep);
            }
            finally
            {
                if (SessionList.ContainsKey(sessionId)) SessionList[sessionId].SendCommit();
            }
            return retVal;
        }

        /// <summary>
        /// The helper fills the ref length for circuitId, and the guarded commit follows.
        /// </summary>
        public uint GetEmbeddingDeEmbedding2pTransmissionLineLength(uint sessionId, int circuitId, ref double lineLength)
        {
            uint retVal = 0;
            try
            {
                retVal = EmbeddingDeEmbedding.Instance().GetEmbeddingDeEmbedding2pTransmissionLineLength(this, SessionList[sessionId], sessionId, circuitId, ref lineLength);
            }
            catch (Exception Excep)
            {
                retVal = HandleException(Excep);
            }
            finally
            {
                if (SessionList.ContainsKey(sessionId)) SessionList[sessionId].SendCommit();
            }
            return retVal;
        }

        /// <summary>
        /// lineLoss is forwarded without conversion. It is paired with the loss-frequency setter
        /// below, which takes the same circuitId.
        /// </summary>
        public uint SetEmbeddingDeEmbedding2pTransmissionLineLoss(uint sessionId, int circuitId, double lineLoss)
        {
            uint retVal = 0;
            try
            {
                retVal = EmbeddingDeEmbedding.Instance().SetEmbeddingDeEmbedding2pTransmissionLineLoss(this, SessionList[sessionId], sessionId, circuitId, lineLoss);
            }
            catch (Exception Excep)
            {
                retVal = HandleException(Excep);
            }
            finally
            {
                if (SessionList.ContainsKey(sessionId)) SessionList[sessionId].SendCommit();
            }
            return retVal;
        }

        /// <summary>
        /// The helper writes the stored loss into the ref argument. The return code is the helper's
        /// or HandleException's.
        /// </summary>
        public uint GetEmbeddingDeEmbedding2pTransmissionLineLoss(uint sessionId, int circuitId, ref double lineLoss)
        {
            uint retVal = 0;
            try
            {
                retVal = EmbeddingDeEmbedding.Instance().GetEmbeddingDeEmbedding2pTransmissionLineLoss(this, SessionList[sessionId], sessionId, circuitId, ref lineLoss);
            }
            catch (Exception Excep)
            {
                retVal = HandleException(Excep);
            }
            finally
            {
                if (SessionList.ContainsKey(sessionId)) SessionList[sessionId].SendCommit();
            }
            return retVal;
        }

        /// <summary>
        /// lineLossFrequency is forwarded unchanged. No unit appears in this name, whereas the 4p
        /// variant names GHz.
        /// </summary>
        public uint SetEmbeddingDeEmbedding2pTransmissionLineLossFrequency(uint sessionId, int circuitId, double lineLossFrequency)
        {
            uint retVal = 0;
            try
            {
                retVal = EmbeddingDeEmbedding.Instance().SetEmbeddingDeEmbedding2pTransmissionLineLossFrequency(this, SessionList[sessionId], sessionId, circuitId, lineLossFrequency);
            }
            catch (Exception Excep)
            {
                retVal = HandleException(Excep);
            }
            finally
            {
                if (SessionList.ContainsKey(sessionId)) SessionList[sessionId].SendCommit();
            }
            return retVal;
        }

        /// <summary>
        /// The helper fills the ref frequency value, then the usual guarded commit is sent.
        /// </summary>
        public uint GetEmbeddingDeEmbedding2pTransmissionLineLossFrequency(uint sessionId, int circuitId, ref double lineLossFrequency)
        {
            uint retVal = 0;
            try
            {
                retVal = EmbeddingDeEmbedding.Instance().GetEmbeddingDeEmbedding2pTransmissionLineLossFrequency(this, SessionList[sessionId], sessionId, circuitId, ref lineLossFrequency);
            }
            catch (Exception Excep)
            {
                retVal = HandleException(Excep);
            }
            finally
            {
                if (SessionList.ContainsKey(sessionId)) SessionList[sessionId].SendCommit();
            }
            return retVal;
        }

        /// <summary>
        /// dielectric selects a choice as a raw short, and dielectricOtherValue carries a numeric
        /// value passed alongside it. Both go unchanged to the helper.
        /// </summary>
        public uint SetEmbeddingDeEmbedding2pTransmissionLineDielectricConstant(uint sessionId, int circuitId, short dielectric, double dielectricOtherValue)
        {
            uint retVal = 0;
            try
            {
                // dielectric is passed ahead of circuitId here, while the public signature and the
                // 4p dielectric wrappers use circuitId first. When editing, keep this order
                // matched to the helper's parameters.
                retVal = EmbeddingDeEmbedding.Instance().SetEmbeddingDeEmbedding2pTransmissionLineDielectricConstant(this, SessionList[sessionId], sessionId, dielectric, circuitId, dielectricOtherValue);
            }
            catch (Exception Excep)
            {
                retVal = HandleException(Excep);
            }
            finally
            {
                if (SessionList.ContainsKey(sessionId)) SessionList[sessionId].SendCommit();
            }
            return retVal;
        }

        /// <summary>
        /// Two ref outputs are filled by the helper: the dielectric selector and its accompanying
        /// numeric value. On an exception neither is assigned by this method.
        /// </summary>
        public uint GetEmbeddingDeEmbedding2pTransmissionLineDielectricConstant(uint sessionId, int circuitId, ref short dielectric, ref double dielectricOtherValue)
        {
            uint retVal = 0;
            try
            {
                retVal = EmbeddingDeEmbedding.Instance().GetEmbeddingDeEmbedding2pTransmissionLineDielectricConstant(this, SessionList[sessionId], sessionId, circuitId, ref dielectric, ref dielectricOtherValue);
            }
            catch (Exception Excep)
            {
                retVal = HandleException(Excep);
            }
            finally
            {
                if (SessionList.ContainsKey(sessionId)) SessionList[sessionId].SendCommit();
            }
            return retVal;
        }

        /// <summary>
        /// The path string is passed to the helper as given. This layer does not check it for null,
        /// emptiness or existence, and any exception while loading becomes a code through
        /// HandleException.
        /// </summary>
        public uint LoadEmbeddingDeEmbeddingS2PFile(uint sessionId, int circuitId, string s2pFileNameWithPath)
        {
            uint retVal = 0;
            try
            {
                retVal = EmbeddingDeEmbedding.Instance().LoadEmbeddingDeEmbeddingS2PFile(this, SessionList[sessionId], sessionId, circuitId, s2pFileNameWithPath);
            }
            catch (Exception Excep)
            {
                retVal = HandleException(Excep);
            }
            finally
            {
                if (SessionList.ContainsKey(sessionId)) SessionList[sessionId].SendCommit();
            }
            return retVal;
        }

        /// <summary>
        /// The swap flag for the loaded S2P data of circuitId goes to the helper unchanged. A
        /// commit follows even if the helper returns an error.
        /// </summary>
        public uint SetEmbeddingDeEmbeddingS2PFileSwapPortAssignment(uint sessionId, int circuitId, bool swapPortAssignment)
        {
            uint retVal = 0;
            try
            {
                retVal = EmbeddingDeEmbedding.Instance().SetEmbeddingDeEmbeddingS2PFileSwapPortAssignment(this, SessionList[sessionId], sessionId, circuitId, swapPortAssignment);
            }
            catch (Exception Excep)
            {
                retVal = HandleException(Excep);
            }
            finally
            {
                if (SessionList.ContainsKey(sessionId)) SessionList[sessionId].SendCommit();
            }
            return retVal;
        }

        /// <summary>
        /// The helper writes the current swap state into the ref argument for the given circuitId.
        /// </summary>
        public uint GetEmbeddingDeEmbeddingS2PFileSwapPortAssignment(uint sessionId, int circuitId, ref bool swapPortAssignment)
        {
            uint retVal = 0;
            try
            {
                retVal = EmbeddingDeEmbedding.Instance().GetEmbeddingDeEmbeddingS2PFileSwapPortAssignment(this, SessionList[sessionId], sessionId, circuitId, ref swapPortAssignment);
            }
            catch (Exception Excep)
            {
                retVal = HandleException(Excep);
            }
            finally
            {
                if (SessionList.ContainsKey(sessionId)) SessionList[sessionId].SendCommit();
            }
            return retVal;
        }

        /// <summary>
        /// The 4p adds keep the 2p argument shape: circuitId, portNumber, emdebOrDeembed and one
        /// element value, all forwarded without checks. Here the value is an inductance named in
        /// nH.
        /// </summary>
        public uint Add4pEmbeddingDeEmbeddingLNetwork(uint sessionId, int circuitId, short portNumber, short emdebOrDeembed, double inductanceinnH)
        {
            uint retVal = 0;
            try
            {
                retVal = EmbeddingDeEmbedding.Instance().Add4pEmbeddingDeEmbeddingLNetwork(this, SessionList[sessionId], sessionId, circuitId, portNumber, emdebOrDeembed, inductanceinnH);
            }
            catch (Exception Excep)
            {
                retVal = HandleException(Excep);
            }
            finally
            {
                if (SessionList.ContainsKey(sessionId)) SessionList[sessionId].SendCommit();
            }
            return retVal;
        }

        /// <summary>
        /// capacitanceinpF is forwarded unchanged to the 4p C helper. Port numbering and the
        /// selector's meaning are left to the helper.
        /// </summary>
        public uint Add4pEmbeddingDeEmbeddingCNetwork(uint sessionId, int circuitId, short portNumber, short emdebOrDeembed, double capacitanceinpF)
        {
            uint retVal = 0;
            try
            {
                retVal = EmbeddingDeEmbedding.Instance().Add4pEmbeddingDeEmbeddingCNetwork(this, SessionList[sessionId], sessionId, circuitId, portNumber, emdebOrDeembed, capacitanceinpF);
            }
            catch (Exception Excep)
            {
                retVal = HandleException(Excep);
            }
            finally
            {
                if (SessionList.ContainsKey(sessionId)) SessionList[sessionId].SendCommit();
            }
            return retVal;
        }

        /// <summary>
        /// resistanceinOhms goes to the 4p R helper as given, and the guarded commit follows.
        /// </summary>
        public uint Add4pEmbeddingDeEmbeddingRNetwork(uint sessionId, int circuitId, short portNumber, short emdebOrDeembed, double resistanceinOhms)
        {
            uint retVal = 0;
            try
            {
                retVal = EmbeddingDeEmbedding.Instance().Add4pEmbeddingDeEmbeddingRNetwork(this, SessionList[sessionId], sessionId, circuitId, portNumber, emdebOrDeembed, resistanceinOhms);
            }
            catch (Exception Excep)
            {
                retVal = HandleException(Excep);
            }
            finally
            {
                if (SessionList.ContainsKey(sessionId)) SessionList[sessionId].SendCommit();
            }
            return retVal;
        }

        /// <summary>
        /// lengthinmm is forwarded without conversion, so callers must already supply millimetres
        /// as the name states.
        /// </summary>
        public uint SetEmbeddingDeEmbedding4pTransmissionLineLength(uint sessionId, int circuitId, double lengthinmm)
        {
            uint retVal = 0;
            try
            {
                retVal = EmbeddingDeEmbedding.Instance().SetEmbeddingDeEmbedding4pTransmissionLineLength(this, SessionList[sessionId], sessionId, circuitId, lengthinmm);
            }
            catch (Exception Excep)
            {
                retVal = HandleException(Excep);
            }
            finally
            {
                if (SessionList.ContainsKey(sessionId)) SessionList[sessionId].SendCommit();
            }
            return retVal;
        }

        /// <summary>
        /// lossFrequencyinGHz is passed through as given. A value in another unit would reach the
        /// helper unscaled.
        /// </summary>
        public uint SetEmbeddingDeEmbedding4pTransmissionLineLossFrequency(uint sessionId, int circuitId, double lossFrequencyinGHz)
        {
            uint retVal = 0;
            try
            {
                retVal = EmbeddingDeEmbedding.Instance().SetEmbeddingDeEmbedding4pTransmissionLineLossFrequency(this, SessionList[sessionId], sessionId, circuitId, lossFrequencyinGHz);
            }
            catch (Exception Excep)
            {
                retVal = HandleException(Excep);
            }
            finally
            {
                if (SessionList.ContainsKey(sessionId)) SessionList[sessionId].SendCommit();
            }
            return retVal;
        }

        /// <summary>
        /// The odd and even impedance setters take the same arguments and differ only in the helper
        /// called. The value named in ohms is forwarded unchanged.
        /// </summary>
        public uint SetEmbeddingDeEmbedding4pTransmissionImpedanceOdd(uint sessionId, int circuitId, double impedanceinOhms)
        {
            uint retVal = 0;
            try
            {
                retVal = EmbeddingDeEmbedding.Instance().SetEmbeddingDeEmbedding4pTransmissionImpedanceOdd(this, SessionList[sessionId], sessionId, circuitId, impedanceinOhms);
            }
            catch (Exception Excep)
            {
                retVal = HandleException(Excep);
            }
            finally
            {
                if (SessionList.ContainsKey(sessionId)) SessionList[sessionId].SendCommit();
            }
            return retVal;
        }

        /// <summary>
        /// Even counterpart of the setter above, again with no conversion in this layer.
        /// </summary>
        public uint SetEmbeddingDeEmbedding4pTransmissionImpedanceEven(uint sessionId, int circuitId, double impedanceinOhms)
        {
            uint retVal = 0;
            try
            {
                retVal = EmbeddingDeEmbedding.Instance().SetEmbeddingDeEmbedding4pTransmissionImpedanceEven(this, SessionList[sessionId], sessionId, circuitId, impedanceinOhms);
            }
            catch (Exception Excep)
            {
                retVal = HandleException(Excep);
            }
            finally
            {
                if (SessionList.ContainsKey(sessionId)) SessionList[sessionId].SendCommit();
            }
            return retVal;
        }

        /// <summary>
        /// lossindBpermm is forwarded unchanged. It is a per-length loss, unlike the 2p loss
        /// setter, whose name gives no unit.
        /// </summary>
        public uint SetEmbeddingDeEmbedding4pTransmissionLineLossOdd(uint sessionId, int circuitId, double lossindBpermm)
        {
            uint retVal = 0;
            try
            {
                retVal = EmbeddingDeEmbedding.Instance().SetEmbeddingDeEmbedding4pTransmissionLineLossOdd(this, SessionList[sessionId], sessionId, circuitId, lossindBpermm);
            }
            catch (Exception Excep)
            {
                retVal = HandleException(Excep);
            }
            finally
            {
                if (SessionList.ContainsKey(sessionId)) SessionList[sessionId].SendCommit();
            }
            return retVal;
        }

        /// <summary>
        /// Even-mode loss goes to its own helper, with the same argument list as the odd setter.
        /// </summary>
        public uint SetEmbeddingDeEmbedding4pTransmissionLineLossEven(uint sessionId, int circuitId, double lossindBpermm)
        {
            uint retVal = 0;
            try
            {
                retVal = EmbeddingDeEmbedding.Instance().SetEmbeddingDeEmbedding4pTransmissionLineLossEven(this, SessionList[sessionId], sessionId, circuitId, lossindBpermm);
            }
            catch (Exception Excep)
            {
                retVal = HandleException(Excep);
            }
            finally
            {
                if (SessionList.ContainsKey(sessionId)) SessionList[sessionId].SendCommit();
            }
            return retVal;
        }

        /// <summary>
        /// Unlike the 2p dielectric setter, this passes circuitId before dielectric, in the order
        /// the public signature uses. Both values are forwarded as raw numbers.
        /// </summary>
        public uint SetEmbeddingDeEmbedding4pTransmissionLineDielectricOdd(uint sessionId, int circuitId, short dielectric, double dielectricOtherValue)
        {
            uint retVal = 0;
            try
            {
                retVal = EmbeddingDeEmbedding.Instance().SetEmbeddingDeEmbedding4pTransmissionLineDielectricOdd(this, SessionList[sessionId], sessionId, circuitId, dielectric, dielectricOtherValue);
            }
            catch (Exception Excep)
            {
                retVal = HandleException(Excep);
            }
            finally
            {
                if (SessionList.ContainsKey(sessionId)) SessionList[sessionId].SendCommit();
            }
            return retVal;
        }

        /// <summary>
        /// Even-mode counterpart with the same argument order as the odd setter above.
        /// </summary>
        public uint SetEmbeddingDeEmbedding4pTransmissionLineDielectricEven(uint sessionId, int circuitId, short dielectric, double dielectricOtherValue)
        {
            uint retVal = 0;
            try
            {
                retVal = EmbeddingDeEmbedding.Instance().SetEmbeddingDeEmbedding4pTransmissionLineDielectricEven(this, SessionList[sessionId], sessionId, circuitId, dielectric, dielectricOtherValue);
            }
            catch (Exception Excep)
            {
                retVal = HandleException(Excep);
            }
            finally
            {
                if (SessionList.ContainsKey(sessionId)) SessionList[sessionId].SendCommit();
            }
            return retVal;
        }

        /// <summary>
        /// The helper writes the length into the ref argument, in the unit its name gives. The
        /// guarded commit runs afterwards.
        /// </summary>
        public uint GetEmbeddingDeEmbedding4pTransmissionLineLength(uint sessionId, int circuitId, ref double lengthinmm)
        {
            uint retVal = 0;
            try
            {
                retVal = EmbeddingDeEmbedding.Instance().GetEmbeddingDeEmbedding4pTransmissionLineLength(this, SessionList[sessionId], sessionId, circuitId, ref lengthinmm);
            }
            catch (Exception Excep)
            {
                retVal = HandleException(Excep);
            }
            finally
            {
                if (SessionList.ContainsKey(sessionId)) SessionList[sessionId].SendCommit();
            }
            return retVal;
        }

        /// <summary>
        /// The helper fills the ref loss frequency for circuitId. On an exception the argument is
        /// not assigned by this method.
        /// </summary>
        public uint GetEmbeddingDeEmbedding4pTransmissionLineLossFrequency(uint sessionId, int circuitId, ref double lossFrequencyinGHz)
        {
            uint retVal = 0;
            try
            {
                retVal = EmbeddingDeEmbedding.Instance().GetEmbeddingDeEmbedding4pTransmissionLineLossFrequency(this, SessionList[sessionId], sessionId, circuitId, ref lossFrequencyinGHz);
            }
            catch (Exception Excep)
            {
                retVal = HandleException(Excep);
            }
            finally
            {
                if (SessionList.ContainsKey(sessionId)) SessionList[sessionId].SendCommit();
            }
            return retVal;
        }

        /// <summary>
        /// The odd and even impedance getters are symmetric. Each fills its ref value from its own
        /// helper and then commits through the guarded finally.
        /// </summary>
        public uint GetEmbeddingDeEmbedding4pTransmissionImpedanceOdd(uint sessionId, int circuitId, ref double impedanceinOhms)
        {
            uint retVal = 0;
            try
            {
                retVal = EmbeddingDeEmbedding.Instance().GetEmbeddingDeEmbedding4pTransmissionImpedanceOdd(this, SessionList[sessionId], sessionId, circuitId, ref impedanceinOhms);
            }
            catch (Exception Excep)
            {
                retVal = HandleException(Excep);
            }
            finally
            {
                if (SessionList.ContainsKey(sessionId)) SessionList[sessionId].SendCommit();
            }
            return retVal;
        }

        /// <summary>
        /// Returns the even-mode impedance through the ref argument, in the same pattern as the odd
        /// getter.
        /// </summary>
        public uint GetEmbeddingDeEmbedding4pTransmissionImpedanceEven(uint sessionId, int circuitId, ref double impedanceinOhms)
        {
            uint retVal = 0;
            try
            {
                retVal = EmbeddingDeEmbedding.Instance().GetEmbeddingDeEmbedding4pTransmissionImpedanceEven(this, SessionList[sessionId], sessionId, circuitId, ref impedanceinOhms);
            }
            catch (Exception Excep)
            {
                retVal = HandleException(Excep);
            }
            finally
            {
                if (SessionList.ContainsKey(sessionId)) SessionList[sessionId].SendCommit();
            }
            return retVal;
        }

        /// <summary>
        /// The helper writes the odd-mode per-length loss into the ref argument.
        /// </summary>
        public uint GetEmbeddingDeEmbedding4pTransmissionLineLossOdd(uint sessionId, int circuitId, ref double lossindBpermm)
        {
            uint retVal = 0;
            try
            {
                retVal = EmbeddingDeEmbedding.Instance().GetEmbeddingDeEmbedding4pTransmissionLineLossOdd(this, SessionList[sessionId], sessionId, circuitId, ref lossindBpermm);
            }
            catch (Exception Excep)
            {
                retVal = HandleException(Excep);
            }
            finally
            {
                if (SessionList.ContainsKey(sessionId)) SessionList[sessionId].SendCommit();
            }
            return retVal;
        }

        /// <summary>
        /// The helper writes the even-mode per-length loss into the ref argument, and the guarded
        /// commit follows.
        /// </summary>
        public uint GetEmbeddingDeEmbedding4pTransmissionLineLossEven(uint sessionId, int circuitId, ref double lossindBpermm)
        {
            uint retVal = 0;
            try
            {
                retVal = EmbeddingDeEmbedding.Instance().GetEmbeddingDeEmbedding4pTransmissionLineLossEven(this, SessionList[sessionId], sessionId, circuitId, ref lossindBpermm);
            }
            catch (Exception Excep)
            {
                retVal = HandleException(Excep);
            }
            finally
            {
                if (SessionList.ContainsKey(sessionId)) SessionList[sessionId].SendCommit();
            }
            return retVal;
        }

        /// <summary>
        /// Two ref outputs, the dielectric selector and its numeric value, are filled by the
        /// odd-mode helper for circuitId.
        /// </summary>
        public uint GetEmbeddingDeEmbedding4pTransmissionLineDielectricOdd(uint sessionId, int circuitId, ref short dielectric, ref double dielectricOtherValue)
        {
            uint retVal = 0;
            try
            {
                retVal = EmbeddingDeEmbedding.Instance().GetEmbeddingDeEmbedding4pTransmissionLineDielectricOdd(this, SessionList[sessionId], sessionId, circuitId, ref dielectric, ref dielectricOtherValue);
            }
            catch (Exception Excep)
            {
                retVal = HandleException(Excep);
            }
            finally
            {
                if (SessionList.ContainsKey(sessionId)) SessionList[sessionId].SendCommit();
            }
            return retVal;
        }

        /// <summary>
        /// Even-mode counterpart with the same two ref outputs. The return code comes from the
        /// helper or HandleException.
        /// </summary>
        public uint GetEmbeddingDeEmbedding4pTransmissionLineDielectricEven(uint sessionId, int circuitId, ref short dielectric, ref double dielectricOtherValue)
        {
            uint retVal = 0;
            try
            {
                retVal = EmbeddingDeEmbedding.Instance().GetEmbeddingDeEmbedding4pTransmissionLineDielectricEven(this, SessionList[sessionId], sessionId, circuitId, ref dielectric, ref dielectricOtherValue);
            }
            catch (Exception Excep)
            {
                retVal = HandleException(Excep);
            }
            finally
            {
                if (SessionList.ContainsKey(sessionId)) SessionList[sessionId].SendCommit();
            }
            return retVal;
        }

        /// <summary>
        /// As with the 2p version, this takes no element value. The 4p transmission-line parameters
        /// are set through the setters above that take the same circuitId.
        /// </summary>
        public uint Add4pEmbeddingDeEmbeddingTransLineNetwork(uint sessionId, int circuitId, short portNumber, short emdebOrDeembed)
        {
            uint retVal = 0;
            try
            {
                // portNumber and emdebOrDeembed are forwarded as raw shorts, so any range check
                // happens in the helper.
                retVal = EmbeddingDeEmbedding.Instance().Add4pEmbeddingDeEmbeddingTransLineNetwork(this, SessionList[sessionId], sessionId, circuitId, portNumber, emdebOrDeembed);
            }
            catch (Exception Excep)
            {
                retVal = HandleException(Excep);
            }
            finally
            {
                if (SessionList.ContainsKey(sessionId)) SessionList[sessionId].SendCommit();
            }
            return retVal;
        }

        /// <summary>
        /// The S4P path is passed through without validation in this layer. Load failures that
        /// throw become a code through HandleException, and the commit still runs if the session
        /// exists.
        /// </summary>
        public uint LoadEmbeddingDeEmbeddingS4PFile(uint sessionId, int circuitId, string s4pFileNameWithPath)
        {
            uint retVal = 0;
            try
            {
                retVal = EmbeddingDeEmbedding.Instance().LoadEmbeddingDeEmbeddingS4PFile(this, SessionList[sessionId], sessionId, circuitId, s4pFileNameWithPath);
            }
            catch (Exception Excep)
            {
                retVal = HandleException(Excep);
            }
            finally
            {
                if (SessionList.ContainsKey(sessionId)) SessionList[sessionId].SendCommit();
            }
            return retVal;
        }
        /// <summary>
        /// Both portNumber and reassignedPort are forwarded unchanged to the helper. Which port
        /// pairs are allowed, and what happens to a duplicate assignment, is decided there.
        /// </summary>
        public uint ReassignEmbeddingDeEmbedding4ps4pPort(uint sessionId, int circuitId, short portNumber, short reassignedPort)
        {
            uint retVal = 0;
            try
            {
                // The commit in the finally block below follows this call even when the helper
                // returns an error code.
                retVal = EmbeddingDeEmbedding.Instance().ReassignEmbeddingDeEmbedding4ps4pPort(this, SessionList[sessionId], sessionId, circuitId, portNumber, reassignedPort);
            }
            catch (Exception Excep)
            {
                retVal = HandleException(Excep);
            }
            finally
            {
                if (SessionList.ContainsKey(sessionId)) SessionList[sessionId].SendCommit();
            }
            return retVal;
        }
        #endregion
    }
}
