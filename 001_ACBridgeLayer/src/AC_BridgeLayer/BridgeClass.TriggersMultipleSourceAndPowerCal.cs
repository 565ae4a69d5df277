using System;
using System.Linq;
using DriverWrapper_Vesuvius;
using System.Diagnostics.Eventing.Reader;

namespace AC_BridgeLayer
{
    ///---------------------------------------------------------
    ///
    /// <summary>
    /// Provides an interface for the MCL Bridge functions
    /// 
    /// </summary>
    ///---------------------------------------------------------
    public partial class BridgeClass : IBridgeClass
    {
        ///---------------------------------------------------------
        /// <summary>
        /// Set/Clears All TransmissionTerms ON/OFF Flags
        /// </summary>
        /// 
        ///  <param name="sessionId">   Session WindowID handle.  </param>
        ///  <param name="circuitId">   CircuitID .  </param>
        ///  <param name="transmissionTermsSetting">   Setting For TransmissionTerms.  </param>
        ///  
        /// <returns> 
        /// uint Status Code  
        /// </returns> 
        /// 
        ///---------------------------------------------------------

        public uint SetEmbeddingDeEmbedding4ps4pTransmissionTermsTo(
            uint sessionId,
            int circuitId,
            short transmissionTermsSetting)
        {
            // Every entry point follows the same pattern. The status starts at UInt32.MinValue
            // (0), the session is looked up by sessionId and the call goes to the feature handler
            // singleton. Any exception becomes a status through HandleException, and the finally
            // block commits the session whether the handler returned or threw.
            uint status = UInt32.MinValue;

            try
            {//program block
                // SessionList[sessionId] is evaluated inside the try, so a lookup failure here is
                // turned into a status by HandleException.
                status = EmbeddingDeEmbedding.Instance().SetEmbeddingDeEmbedding4ps4pTransmissionTermsTo(
                    this, SessionList[sessionId],
                    sessionId, circuitId,
                    transmissionTermsSetting);
            }//program block
            catch (Exception ex)
            {//catch block
                // The exception is turned into a status code instead of propagating, so callers
                // only ever see a uint.
                status = HandleException(ex);
            }//catch block
            finally
            {
                // Runs after both success and failure, so partial changes made before an exception
                // are still committed to the instrument.
                if (SessionList.ContainsKey(sessionId)) SessionList[sessionId].SendCommit();
            }

            // This is the handler's status, or the mapped exception status if the handler threw.
            return status;
        }//MCL_SetEmbeddingDeEmbedding4ps4pTransmissionTermsTo


        ///---------------------------------------------------------
        /// <summary>
        /// Sets the ignored S-paramter for the fidelity kit
        /// </summary>
        /// 
        ///  <param name="sessionId">   Session WindowID handle.  </param>
        ///  <param name="circuitId">   CircuitID .  </param>
        ///  <param name="sParamtoIgnore">   S-parameter to ignore.  </param>
        ///  
        /// <returns> 
        /// uint Status Code  
        /// </returns> 
        /// 
        ///---------------------------------------------------------

        public uint SetEmbeddingDeEmbedding4ps4pSParametertoIgnore(
            uint sessionId,
            int circuitId,
            uint sParamtoIgnore)
        {
            uint status = UInt32.MinValue;

            try
            {//program block
                // sParamtoIgnore passes through unchanged to the handler.
                status = EmbeddingDeEmbedding.Instance().SetEmbeddingDeEmbedding4ps4pSParametertoIgnore(
                    this, SessionList[sessionId],
                    sessionId, circuitId,
                    sParamtoIgnore);
            }//program block
            catch (Exception ex)
            {//catch block
                status = HandleException(ex);
            }//catch block
            finally
            {
                if (SessionList.ContainsKey(sessionId)) SessionList[sessionId].SendCommit();
            }

            return status;
        }//MCL_SetEmbeddingDeEmbedding4ps4pSParametertoIgnore


        ///---------------------------------------------------------
        /// <summary>
        /// Saves an embedding/deembedding to a file
        /// </summary>
        ///  
        ///  <param name="sessionId">   Session WindowID handle.  </param>
        ///  <param name="fileNameWithPath">   Filename/path.  </param>
        ///  
        /// <returns> 
        /// uint Status Code  
        /// </returns> 
        /// 
        ///---------------------------------------------------------

        public uint SaveEmbeddingDeEmbedding(uint sessionId, string fileNameWithPath)
        {
            uint status = UInt32.MinValue;

            try
            {//program block
                // The file name and path go to the handler as given, with no checks in this layer.
                status = EmbeddingDeEmbedding.Instance().SaveEmbeddingDeEmbedding(
                    this, SessionList[sessionId],
                    sessionId, fileNameWithPath);
            }//program block
            catch (Exception ex)
            {//catch block
                status = HandleException(ex);
            }//catch block
            finally
            {
                if (SessionList.ContainsKey(sessionId)) SessionList[sessionId].SendCommit();
            }

            return status;

        }//MCL_SaveEmbeddingDeEmbedding

        ///---------------------------------------------------------
        /// <summary>
        /// Recalls an embedding/deembedding file to a file
        /// </summary>
        /// 
        ///  <param name="sessionId">   Session WindowID handle.  </param>
        ///  <param name="fileNameWithPath">   Filename/path.  </param>
        /// <returns> 
        /// uint Status Code  
        /// </returns> 
        /// 
        ///---------------------------------------------------------

        public uint RecallEmbeddingDeEmbedding(uint sessionId, string fileNameWithPath)
        {
            uint status = UInt32.MinValue;

            try
            {//program block
                // The file name and path go to the handler as given, with no checks in this layer.
                status = EmbeddingDeEmbedding.Instance().RecallEmbeddingDeEmbedding(
                    this, SessionList[sessionId],
                    sessionId, fileNameWithPath);
            }//program block
            catch (Exception ex)
            {//catch block
                status = HandleException(ex);
            }//catch block
            finally
            {
                if (SessionList.ContainsKey(sessionId)) SessionList[sessionId].SendCommit();
            }

            return status;

        }//MCL_RecallEmbeddingDeEmbedding

        ///---------------------------------------------------------
        /// <summary>
        /// Enables or Disables the fidelity kit
        /// </summary>
        /// 
        ///  <param name="sessionId">   Session WindowID handle.  </param>
        ///  <param name="enable">   Fidelity kit setting.  </param>
        /// <returns> 
        /// uint Status Code  
        /// </returns> 
        /// 
        ///---------------------------------------------------------

        public uint EnableEmbeddingDeEmbedding(uint sessionId, bool enable)
        {
            uint status = UInt32.MinValue;

            try
            {//program block
                status = EmbeddingDeEmbedding.Instance().EnableEmbeddingDeEmbedding(
                    this, SessionList[sessionId],
                    sessionId, enable);
            }//program block
            catch (Exception ex)
            {//catch block
                status = HandleException(ex);
            }//catch block
            finally
            {
                if (SessionList.ContainsKey(sessionId)) SessionList[sessionId].SendCommit();
            }

            return status;

        }//MCL_EnableEmbeddingDeEmbedding

        ///---------------------------------------------------------
        /// <summary>
        /// Gets the state of the fidelity kit
        /// </summary>
        /// 
        ///  <param name="sessionId">   Session WindowID handle.  </param>
        ///  <param name="isEnabled">   (out) Boolean variable that holds on/off state  </param>
        /// <returns> 
        /// uint Status Code  
        /// </returns> 
        /// 
        ///---------------------------------------------------------

        public uint IsEmbeddingDeEmbeddingEnabled(uint sessionId, ref bool isEnabled)
        {
            uint status = UInt32.MinValue;

            try
            {//program block
                // isEnabled is filled only by the handler. If an exception is caught, it keeps
                // whatever value the caller passed in.
                status = EmbeddingDeEmbedding.Instance().IsEmbeddingDeEmbeddingEnabled(
                    this, SessionList[sessionId],
                    sessionId, ref isEnabled);
            }//program block
            catch (Exception ex)
            {//catch block
                status = HandleException(ex);
            }//catch block
            finally
            {
                if (SessionList.ContainsKey(sessionId)) SessionList[sessionId].SendCommit();
            }

            return status;

        }//MCL_IsEmbeddingDeEmbeddingEnabled

        ///---------------------------------------------------------
        /// <summary>
        /// Sets the self-normalization flag
        /// </summary>
        /// 
        ///  <param name="sessionId">   Session WindowID handle.  </param>
        ///  <param name="selfNormalization">   The new flag.  </param>
        /// 
        /// <returns> 
        /// uint Status Code  
        /// </returns> 
        /// 
        ///---------------------------------------------------------

        public uint SetCWFrequencyGainCompressionSelfNormalization(
            uint sessionId,
            bool selfNormalization)
        {
            uint status = UInt32.MinValue;

            try
            {//program block
                status = CWFrequencyGainCompression.Instance().SetCWFrequencyGainCompressionSelfNormalization(
                    this, SessionList[sessionId],
                    sessionId, selfNormalization);
            }//program block
            catch (Exception ex)
            {//catch block
                status = HandleException(ex);
            }//catch block
            finally
            {
                if (SessionList.ContainsKey(sessionId)) SessionList[sessionId].SendCommit();
            }

            return status;

        }//MCL_SetCWFrequencyGainCompressionSelfNormalization

        ///---------------------------------------------------------
        /// <summary>
        /// Gets the self-normalization flag
        /// </summary>
        /// 
        ///  <param name="sessionId">   Session WindowID handle.  </param>
        ///  <param name="selfNormalization">   The flag (out).  </param>
        ///  
        /// <returns> 
        /// uint Status Code  
        /// </returns> 
        /// 
        ///---------------------------------------------------------

        public uint GetCWFrequencyGainCompressionSelfNormalization(
            uint sessionId,
            ref bool selfNormalization)
        {
            uint status = UInt32.MinValue;

            try
            {//program block
                status = CWFrequencyGainCompression.Instance().GetCWFrequencyGainCompressionSelfNormalization(
                    this, SessionList[sessionId],
                    sessionId, ref selfNormalization);
            }//program block
            catch (Exception ex)
            {//catch block
                status = HandleException(ex);
            }//catch block
            finally
            {
                if (SessionList.ContainsKey(sessionId)) SessionList[sessionId].SendCommit();
            }

            return status;

        }//MCL_GetCWFrequencyGainCompressionSelfNormalization

        ///---------------------------------------------------------
        /// <summary>
        /// Sets the saturation reference
        /// </summary>
        ///  
        ///  <param name="sessionId">   Session WindowID handle.  </param>
        ///  <param name="compressionReference">   The enumerated reference enum.  </param>
        /// <returns> 
        /// uint Status Code  
        /// </returns> 
        /// 
        ///---------------------------------------------------------

        public uint SetCWFrequencyGainCompressionCompressionReference(
            uint sessionId,
            short compressionReference)
        {
            uint status = UInt32.MinValue;

            try
            {//program block
                status = CWFrequencyGainCompression.Instance().SetCWFrequencyGainCompressionCompressionReference(
                    this, SessionList[sessionId],
                    sessionId, compressionReference);
            }//program block
            catch (Exception ex)
            {//catch block
                status = HandleException(ex);
            }//catch block
            finally
            {
                if (SessionList.ContainsKey(sessionId)) SessionList[sessionId].SendCommit();
            }

            return status;

        }//MCL_SetCWFrequencyGainCompressionCompressionReference

        ///---------------------------------------------------------
        /// <summary>
        /// Gets the saturation reference
        /// </summary>
        ///  
        ///  <param name="sessionId">   Session WindowID handle.  </param>
        ///  <param name="compressionReference">   The current reference.  </param>
        ///  
        /// <returns> 
        /// uint Status Code  
        /// </returns> 
        /// 
        ///---------------------------------------------------------

        public uint GetCWFrequencyGainCompressionCompressionReference(
            uint sessionId,
            ref short compressionReference)
        {
            uint status = UInt32.MinValue;

            try
            {//program block
                status = CWFrequencyGainCompression.Instance().GetCWFrequencyGainCompressionCompressionReference(
                    this, SessionList[sessionId],
                    sessionId, ref compressionReference);
            }//program block
            catch (Exception ex)
            {//catch block
                status = HandleException(ex);
            }//catch block
            finally
            {
                if (SessionList.ContainsKey(sessionId)) SessionList[sessionId].SendCommit();
            }

            return status;

        }//MCL_GetCWFrequencyGainCompressionCompressionReference

        ///---------------------------------------------------------
        /// <summary>
        /// Sets a manual saturation reference
        /// </summary>
        ///  
        ///  <param name="sessionId">   Session WindowID handle.  </param>
        ///  <param name="manualCompressionReference">   The reference in dB.  </param>
        ///  
        /// <returns> 
        /// uint Status Code  
        /// </returns> 
        /// 
        ///---------------------------------------------------------

        public uint SetCWFrequencyGainCompressionManualCompressionReference(
            uint sessionId,
            double manualCompressionReference)
        {
            uint status = UInt32.MinValue;

            try
            {//program block
                // The manual reference is in dB, per the parameter documentation, and is not
                // converted here.
                status = CWFrequencyGainCompression.Instance().SetCWFrequencyGainCompressionManualCompressionReference(
                    this, SessionList[sessionId],
                    sessionId, manualCompressionReference);
            }//program block
            catch (Exception ex)
            {//catch block
                status = HandleException(ex);
            }//catch block
            finally
            {
                if (SessionList.ContainsKey(sessionId)) SessionList[sessionId].SendCommit();
            }

            return status;

        }//MCL_SetCWFrequencyGainCompressionManualCompressionReference

        ///---------------------------------------------------------
        /// <summary>
        /// Gets a manual saturation reference
        /// </summary>
        /// 
        ///  <param name="sessionId">   Session WindowID handle.  </param>
        ///  <param name="manualCompressionReference">   (out) The reference in dB.  </param>
        ///  
        /// <returns> 
        /// uint Status Code  
        /// </returns> 
        /// 
        ///---------------------------------------------------------

        public uint GetCWFrequencyGainCompressionManualCompressionReference(
            uint sessionId,
            ref double manualCompressionReference)
        {
            uint status = UInt32.MinValue;

            try
            {//program block
                status = CWFrequencyGainCompression.Instance().GetCWFrequencyGainCompressionManualCompressionReference(
                    this, SessionList[sessionId],
                    sessionId, ref manualCompressionReference);
            }//program block
            catch (Exception ex)
            {//catch block
                status = HandleException(ex);
            }//catch block
            finally
            {
                if (SessionList.ContainsKey(sessionId)) SessionList[sessionId].SendCommit();
            }

            return status;

        }//MCL_GetCWFrequencyGainCompressionManualCompressionReference

        ///---------------------------------------------------------
        /// <summary>
        /// Sets a manual reference compression level for the backed-off power sweep
        /// </summary>
        /// 
        ///  <param name="sessionId">   Session WindowID handle.  </param>
        ///  <param name="manualCompressionPoint">   The point in dB.  </param>
        ///  
        /// <returns> 
        /// uint Status Code  
        /// </returns> 
        /// 
        ///---------------------------------------------------------

        public uint SetCWFrequencyGainCompressionCompressionPoint(
            uint sessionId,
            double manualCompressionPoint)
        {
            uint status = UInt32.MinValue;

            try
            {//program block
                // The compression point is in dB and is passed through without conversion.
                status = CWFrequencyGainCompression.Instance().SetCWFrequencyGainCompressionCompressionPoint(
                    this, SessionList[sessionId],
                    sessionId, manualCompressionPoint);
            }//program block
            catch (Exception ex)
            {//catch block
                status = HandleException(ex);
            }//catch block
            finally
            {
                if (SessionList.ContainsKey(sessionId)) SessionList[sessionId].SendCommit();
            }

            return status;

        }//MCL_SetCWFrequencyGainCompressionCompressionPoint

        ///---------------------------------------------------------
        /// <summary>
        /// Gets a manual reference compression level for the backed-off power sweep
        /// </summary>
        /// 
        ///  <param name="sessionId">   Session WindowID handle.  </param>
        ///  <param name="manualCompressionPoint">   The point in dB (out).  </param>
        /// 
        /// <returns> 
        /// uint Status Code  
        /// </returns> 
        /// 
        ///---------------------------------------------------------

        public uint GetCWFrequencyGainCompressionCompressionPoint(
            uint sessionId,
            ref double manualCompressionPoint)
        {
            uint status = UInt32.MinValue;

            try
            {//program block
                status = CWFrequencyGainCompression.Instance().GetCWFrequencyGainCompressionCompressionPoint(
                    this, SessionList[sessionId],
                    sessionId, ref manualCompressionPoint);
            }//program block
            catch (Exception ex)
            {//catch block
                status = HandleException(ex);
            }//catch block
            finally
            {
                if (SessionList.ContainsKey(sessionId)) SessionList[sessionId].SendCommit();
            }

            return status;

        }//MCL_GetCWFrequencyGainCompressionCompressionPoint

        ///-------------------------------------------------------------------
        /// <summary>
        /// Disables all the Trigger Signals
        /// </summary> 
        /// 
        ///  <param name="sessionId">   Session WindowID handle.  </param>
        /// 
        /// <returns> 
        /// uint Status Code  
        /// </returns> 
        /// 
        ///-------------------------------------------------------------------

        public uint DisableAllTriggerSignals(uint sessionId)
        {
            uint status = UInt32.MinValue;

            try
            {//program block
                // Disabling all trigger signals goes through the handler as a single call; the
                // input and output variants below are separate handler calls.
                status = Triggering.Instance().DisableAllTriggerSignals(
                    this, SessionList[sessionId],
                    sessionId);
            }//program block
            catch (Exception ex)
            {//catch block
                status = HandleException(ex);
            }//catch block
            finally
            {
                if (SessionList.ContainsKey(sessionId)) SessionList[sessionId].SendCommit();
            }

            return status;

        }//MCL_DisableAllTriggerSignals

        ///-------------------------------------------------------------------
        /// <summary>
        /// Disables all the Input Signals
        /// </summary> 
        /// 
        ///  <param name="sessionId">   Session WindowID handle.  </param>
        /// 
        /// <returns> 
        /// uint Status Code  
        /// </returns> 
        /// 
        ///-------------------------------------------------------------------

        public uint DisableAllInputSignals(uint sessionId)
        {
            uint status = UInt32.MinValue;

            try
            {//program block
                status = Triggering.Instance().DisableAllInputSignals(
                    this, SessionList[sessionId],
                    sessionId);
            }//program block
            catch (Exception ex)
            {//catch block
                status = HandleException(ex);
            }//catch block
            finally
            {
                if (SessionList.ContainsKey(sessionId)) SessionList[sessionId].SendCommit();
            }

            return status;

        }//MCL_DisableAllInputSignals

        ///-------------------------------------------------------------------
        /// <summary>
        /// Disables all the Output Signals
        /// </summary> 
        /// 
        ///  <param name="sessionId">   Session WindowID handle.  </param>
        /// 
        /// <returns> 
        /// uint Status Code  
        /// </returns> 
        /// 
        ///-------------------------------------------------------------------

        public uint DisableAllOutputSignals(uint sessionId)
        {
            uint status = UInt32.MinValue;

            try
            {//program block
                status = Triggering.Instance().DisableAllOutputSignals(
                    this, SessionList[sessionId],
                    sessionId);
            }//program block
            catch (Exception ex)
            {//catch block
                status = HandleException(ex);
            }//catch block
            finally
            {
                if (SessionList.ContainsKey(sessionId)) SessionList[sessionId].SendCommit();
            }

            return status;

        }//MCL_DisableAllOutputSignals

        ///-------------------------------------------------------------------
        /// <summary>
        /// Assigns the Trigger Line for a signal
        /// </summary> 
        /// 
        ///  <param name="sessionId">   Session WindowID handle.  </param>
        ///  <param name="pxipfiLineIdentifier">   The Line.  </param>
        ///  <param name="signal">   The Signal.  </param>
        ///  <param name="signalType">   The Type.  </param>
        /// 
        /// <returns> 
        /// uint Status Code  
        /// </returns> 
        /// 
        ///-------------------------------------------------------------------

        public uint AssignBackPlaneFrontPanelTriggerLineToSignal(
            uint sessionId,
            short pxipfiLineIdentifier,
            short signal,
            short signalType)
        {
            uint status = UInt32.MinValue;

            try
            {//program block
                // All three short identifiers go to the handler unchanged.
                status = Triggering.Instance().AssignBackPlaneFrontPanelTriggerLineToSignal(
                    this, SessionList[sessionId],
                    sessionId, pxipfiLineIdentifier,
                    signal, signalType);
            }//program block
            catch (Exception ex)
            {//catch block
                status = HandleException(ex);
            }//catch block
            finally
            {
                if (SessionList.ContainsKey(sessionId)) SessionList[sessionId].SendCommit();
            }

            return status;

        }//MCL_AssignBackPlaneFrontPanelTriggerLineToSignal

        ///-------------------------------------------------------------------
        /// <summary>
        /// Gets the Trigger Line assigned to a signal
        /// </summary> 
        /// 
        ///  <param name="sessionId">   Session WindowID handle.  </param>
        ///  <param name="signal">   The Signal.  </param>
        ///  <param name="pxipfiLineIdentifier">   The Line (out).  </param>
        ///  <param name="signalType">   The Type (out).  </param>
        /// 
        /// <returns> 
        /// uint Status Code  
        /// </returns> 
        /// 
        ///-------------------------------------------------------------------

        public uint GetSignalLineAssigment(
            uint sessionId,
            short signal,
            ref short pxipfiLineIdentifier,
            ref short signalType)
        {
            uint status = UInt32.MinValue;

            try
            {//program block
                // Both the line and the type come back through ref parameters for the given
                // signal. If the handler throws, they keep the caller's values.
                status = Triggering.Instance().GetSignalLineAssigment(
                    this, SessionList[sessionId],
                    sessionId, signal,
                    ref pxipfiLineIdentifier, ref signalType);
            }//program block
            catch (Exception ex)
            {//catch block
                status = HandleException(ex);
            }//catch block
            finally
            {
                if (SessionList.ContainsKey(sessionId)) SessionList[sessionId].SendCommit();
            }

            return status;

        }//MCL_GetSignalLineAssigment

        ///-------------------------------------------------------------------
        /// <summary>
        /// Sets the trigger source
        /// </summary> 
        /// 
        ///  <param name="sessionId">   Session WindowID handle.  </param>
        ///  <param name="triggerSource">   Trigger Source setting.  </param>
        /// 
        /// <returns> 
        /// uint Status Code  
        /// </returns> 
        /// 
        ///-------------------------------------------------------------------

        public uint SetKrakatoaTriggerSource(uint sessionId, short triggerSource)
        {
            uint status = UInt32.MinValue;

            try
            {//program block
                // The trigger source value goes to the handler without any mapping in this layer.
                status = Triggering.Instance().SetKrakatoaTriggerSource(
                    this, SessionList[sessionId],
                    sessionId, triggerSource);
            }//program block
            catch (Exception ex)
            {//catch block
                status = HandleException(ex);
            }//catch block
            finally
            {
                if (SessionList.ContainsKey(sessionId)) SessionList[sessionId].SendCommit();
            }

            return status;

        }//MCL_SetKrakatoaTriggerSource

        ///-------------------------------------------------------------------
        /// <summary>
        /// Gets the trigger source
        /// </summary> 
        /// 
        ///  <param name="sessionId">   Session WindowID handle.  </param>
        ///  <param name="triggerSource">   Trigger Source setting.  </param>
        /// 
        /// <returns> 
        /// uint Status Code  
        /// </returns> 
        /// 
        ///-------------------------------------------------------------------

        public uint GetKrakatoaTriggerSource(uint sessionId, ref short triggerSource)
        {
            uint status = UInt32.MinValue;

            try
            {//program block
                status = Triggering.Instance().GetKrakatoaTriggerSource(
                    this, SessionList[sessionId],
                    sessionId, ref triggerSource);
            }//program block
            catch (Exception ex)
            {//catch block
                status = HandleException(ex);
            }//catch block
            finally
            {
                if (SessionList.ContainsKey(sessionId)) SessionList[sessionId].SendCommit();
            }

            return status;

        }//MCL_GetKrakatoaTriggerSource

        ///-------------------------------------------------------------------
        /// <summary>
        /// Validates the trigger configuration
        /// </summary> 
        /// 
        ///  <param name="sessionId">   Session WindowID handle.  </param>
        ///  <param name="bSuccessful">   Indicates Success or failure  flag.  </param>
        /// 
        /// <returns> 
        /// uint Status Code  
        /// </returns> 
        /// 
        ///-------------------------------------------------------------------

        public uint ValidateTriggerConfigurationbeforeHWCommit(uint sessionId, ref bool bSuccessful)
        {
            uint status = UInt32.MinValue;

            try
            {//program block
                // bSuccessful is the validation outcome, separate from the returned status. The
                // status can be success while bSuccessful is false.
                status = Triggering.Instance().ValidateTriggerConfigurationbeforeHWCommit(
                    this, SessionList[sessionId],
                    sessionId, ref bSuccessful);
            }//program block
            catch (Exception ex)
            {//catch block
                status = HandleException(ex);
            }//catch block
            finally
            {
                if (SessionList.ContainsKey(sessionId)) SessionList[sessionId].SendCommit();
            }

            return status;

        }//MCL_ValidateTriggerConfigurationbeforeHWCommit

        ///-------------------------------------------------------------------
        /// <summary>
        /// Gets the trigger than failed validation
        /// </summary> 
        /// 
        ///  <param name="sessionId">   Session WindowID handle.  </param>
        ///  <param name="trigger">   Trigger  that failed validation.  </param>
        /// 
        /// <returns> 
        /// uint Status Code  
        /// </returns> 
        /// 
        ///-------------------------------------------------------------------

        public uint GetTriggerthatFailedValidation(uint sessionId, ref short trigger)
        {
            uint status = UInt32.MinValue;

            try
            {//program block
                // Intended to be read after ValidateTriggerConfigurationbeforeHWCommit has
                // reported an unsuccessful validation.
                status = Triggering.Instance().GetTriggerthatFailedValidation(
                    this, SessionList[sessionId],
                    sessionId, ref trigger);
            }//program block
            catch (Exception ex)
            {//catch block
                status = HandleException(ex);
            }//catch block
            finally
            {
                if (SessionList.ContainsKey(sessionId)) SessionList[sessionId].SendCommit();
            }

            return status;

        }//MCL_GetTriggerthatFailedValidation

        ///-------------------------------------------------------------------
        /// <summary>
        /// Configures multiple srcReceiver
        /// </summary> 
        /// 
        ///  <param name="sessionId">   Session WindowID handle.  </param>
        ///  <param name="srcReceiver">   Source or Receiver for theis Band.  </param>
        ///  <param name="cwMode">   CW Mode indicator.  </param>
        ///  <param name="multiplier">   Multiplier  .  </param>
        ///  <param name="divisor">   Divisor.  </param>
        ///  <param name="offsetFrequency">   Offset Ferequency.  </param>
        /// 
        /// <returns> 
        /// uint Status Code  
        /// </returns> 
        /// 
        ///-------------------------------------------------------------------

        public uint ConfigureMultipleSourceSrcReceiver(
            uint sessionId,
            short srcReceiver,
            bool cwMode,
            double multiplier,
            int divisor,
            double offsetFrequency)
        {
            uint status = UInt32.MinValue;

            try
            {//program block
                // The fourth argument is passed as a fixed 0, so callers of this entry point can't
                // choose it. The remaining arguments go through unchanged.
                status = MultipleSourceSetup.Instance().ConfigureMultipleSourceSrcReceiver(
                    this, SessionList[sessionId], sessionId,
                    0, srcReceiver, cwMode, multiplier,
                    divisor, offsetFrequency);
            }//program block
            catch (Exception ex)
            {//catch block
                status = HandleException(ex);
            }//catch block
            finally
            {
                if (SessionList.ContainsKey(sessionId)) SessionList[sessionId].SendCommit();
            }

            return status;

        }//MCL_ConfigureMultipleSourceSrcReceiver

        ///-------------------------------------------------------------------
        /// <summary>
        /// Commits  Changes made to the Multiple Source Setup
        /// </summary> 
        /// 
        ///  <param name="sessionId">   Session WindowID handle.  </param>
        /// 
        /// <returns> 
        /// uint Status Code  
        /// </returns> 
        /// 
        ///-------------------------------------------------------------------

        public uint CommitChangestotheMultipleSourceSetup(uint sessionId)
        {
            uint status = UInt32.MinValue;

            try
            {//program block
                // This is a separate handler step from ConfigureMultipleSourceSrcReceiver, and the
                // commit in finally is also sent after it.
                status = MultipleSourceSetup.Instance().CommitChangestotheMultipleSourceSetup(
                    this, SessionList[sessionId],
                    sessionId);
            }//program block
            catch (Exception ex)
            {//catch block
                status = HandleException(ex);
            }//catch block
            finally
            {
                if (SessionList.ContainsKey(sessionId)) SessionList[sessionId].SendCommit();
            }

            return status;

        }//MCL_CommitChangestotheMultipleSourceSetup

        ///-------------------------------------------------------------------
        /// <summary>
        /// Sets the state of one internal source in a two port model
        /// </summary> 
        /// 
        ///  <param name="sessionId">   Session WindowID handle.  </param>
        ///  <param name="src">   Source/Receiver number.  </param>
        ///  <param name="activeInactive">   The state.  </param>
        /// 
        /// <returns> 
        /// uint Status Code  
        /// </returns> 
        /// 
        ///-------------------------------------------------------------------

        public uint SetMultipleSourceInternalSourceState(
            uint sessionId,
            short src,
            short activeInactive)
        {
            uint status = UInt32.MinValue;

            try
            {//program block
                // Unlike the handlers above, the handler's return value is not assigned here, so
                // status changes only when an exception is caught.
                MultipleSourceSetup.Instance().SetMultipleSourceInternalSourceState(
                    this, SessionList[sessionId],
                    sessionId, src, activeInactive);
            }//program block
            catch (Exception ex)
            {//catch block
                status = HandleException(ex);
            }//catch block
            finally
            {
                if (SessionList.ContainsKey(sessionId)) SessionList[sessionId].SendCommit();
            }

            return status;

        }//MCL_SetMultipleSourceInternalSourceState

        ///-------------------------------------------------------------------
        /// <summary>
        /// Gets the state of one internal source in a two port model
        /// </summary> 
        /// 
        ///  <param name="sessionId">   Session WindowID handle.  </param>
        ///  <param name="src">   Source/Receiver number.  </param>
        ///  <param name="activeInactive">   The state.  </param>
        /// 
        /// <returns> 
        /// uint Status Code  
        /// </returns> 
        /// 
        ///-------------------------------------------------------------------

        public uint GetMultipleSourceInternalSourceState(
            uint sessionId,
            short src,
            ref short activeInactive)
        {
            uint status = UInt32.MinValue;

            try
            {//program block
                // The handler's return value is not assigned, so status stays 0 unless an
                // exception is caught.
                MultipleSourceSetup.Instance().GetMultipleSourceInternalSourceState(
                    this, SessionList[sessionId],
                    sessionId, src, ref activeInactive);
            }//program block
            catch (Exception ex)
            {//catch block
                status = HandleException(ex);
            }//catch block
            finally
            {
                if (SessionList.ContainsKey(sessionId)) SessionList[sessionId].SendCommit();
            }

            return status;

        }//MCL_GetMultipleSourceInternalSourceState

        ///-------------------------------------------------------------------
        /// <summary>
        /// Sets the MSM setup phase inversion flag
        /// </summary> 
        /// 
        ///  <param name="sessionId">   Session WindowID handle.  </param>
        ///  <param name="phaseInvert">   Phase inverstion flag .  </param>
        /// 
        /// <returns> 
        /// uint Status Code  
        /// </returns> 
        /// 
        ///-------------------------------------------------------------------

        public uint SetMultipleSourcePhaseInversion(uint sessionId, bool phaseInvert)
        {
            uint status = UInt32.MinValue;

            try
            {//program block
                // The handler's return value is not assigned, so status stays 0 unless an
                // exception is caught.
                MultipleSourceSetup.Instance().SetMultipleSourcePhaseInversion(
                    this, SessionList[sessionId],
                    sessionId, phaseInvert);
            }//program block
            catch (Exception ex)
            {//catch block
                status = HandleException(ex);
            }//catch block
            finally
            {
                if (SessionList.ContainsKey(sessionId)) SessionList[sessionId].SendCommit();
            }

            return status;

        }//MCL_SetMultipleSourcePhaseInversion

        ///-------------------------------------------------------------------
        /// <summary>
        /// Gets the MSM setup phase inversion flag
        /// </summary> 
        /// 
        ///  <param name="sessionId">   Session WindowID handle.  </param>
        ///  <param name="phaseInvert">   Phase inverstion flag .  </param>
        /// 
        /// <returns> 
        /// uint Status Code  
        /// </returns> 
        /// 
        ///-------------------------------------------------------------------

        public uint GetMultipleSourcePhaseInversion(uint sessionId, ref bool phaseInvert)
        {
            uint status = UInt32.MinValue;

            try
            {//program block
                // The handler's return value is not assigned, so status stays 0 unless an
                // exception is caught.
                MultipleSourceSetup.Instance().GetMultipleSourcePhaseInversion(
                    this, SessionList[sessionId],
                    sessionId, ref phaseInvert);
            }//program block
            catch (Exception ex)
            {//catch block
                status = HandleException(ex);
            }//catch block
            finally
            {
                if (SessionList.ContainsKey(sessionId)) SessionList[sessionId].SendCommit();
            }

            return status;

        }//MCL_GetMultipleSourcePhaseInversion

        ///-------------------------------------------------------------------
        /// <summary>
        /// Sets the gain compression sweep configuration (Test Every Instantiation) flag
        /// </summary> 
        /// 
        ///  <param name="sessionId">   Session WindowID handle.  </param>
        ///  <param name="sequential">   The sequential flag.  </param>
        /// 
        /// <returns> 
        /// uint Status Code  
        /// </returns> 
        /// 
        ///-------------------------------------------------------------------

        public uint SetSweepConfiguration(uint sessionId, bool sequential)
        {
            uint status = UInt32.MinValue;

            try
            {//program block
                // The handler's return value is not assigned, so status stays 0 unless an
                // exception is caught.
                MultipleSourceSetup.Instance().SetSweepConfiguration(
                    this, SessionList[sessionId],
                    sessionId, sequential);
            }//program block
            catch (Exception ex)
            {//catch block
                status = HandleException(ex);
            }//catch block
            finally
            {
                if (SessionList.ContainsKey(sessionId)) SessionList[sessionId].SendCommit();
            }

            return status;

        }//MCL_SetSweepConfiguration

        ///-------------------------------------------------------------------
        /// <summary>
        /// Gets the gain compression sweep configuration (Test Every Instantiation) flag
        /// </summary> 
        /// 
        ///  <param name="sessionId">   Session WindowID handle.  </param>
        ///  <param name="sequential">   The sequential flag.  </param>
        /// 
        /// <returns> 
        /// uint Status Code  
        /// </returns> 
        /// 
        ///-------------------------------------------------------------------

        public uint GetSweepConfiguration(uint sessionId, ref bool sequential)
        {
            uint status = UInt32.MinValue;

            try
            {//program block
                // The handler's return value is not assigned, so status stays 0 unless an
                // exception is caught.
                MultipleSourceSetup.Instance().GetSweepConfiguration(
                    this, SessionList[sessionId],
                    sessionId, ref sequential);
            }//program block
            catch (Exception ex)
            {//catch block
                status = HandleException(ex);
            }//catch block
            finally
            {
                if (SessionList.ContainsKey(sessionId)) SessionList[sessionId].SendCommit();
            }

            return status;

        }//MCL_GetSweepConfiguration

        ///-------------------------------------------------------------------
        /// <summary>
        /// Sets the MSM mode for measurement or calibration
        /// </summary> 
        /// 
        ///  <param name="sessionId">   Session WindowID handle.  </param>
        ///  <param name="msmOn">   The mode flag.  </param>
        /// 
        /// <returns> 
        /// uint Status Code  
        /// </returns> 
        /// 
        ///-------------------------------------------------------------------

        public uint SetMultipleSourceMeasurement(uint sessionId, bool msmOn)
        {
            uint status = UInt32.MinValue;

            try
            {//program block
                // The handler's return value is not assigned, so status stays 0 unless an
                // exception is caught.
                MultipleSourceSetup.Instance().SetMultipleSourceMeasurement(
                    this, SessionList[sessionId],
                    sessionId, msmOn);
            }//program block
            catch (Exception ex)
            {//catch block
                status = HandleException(ex);
            }//catch block
            finally
            {
                if (SessionList.ContainsKey(sessionId)) SessionList[sessionId].SendCommit();
            }

            return status;

        }//MCL_SetMultipleSourceMeasurement

        ///-------------------------------------------------------------------
        /// <summary>
        /// Gets the MSM mode for measurement or calibration
        /// </summary> 
        /// 
        ///  <param name="sessionId">   Session WindowID handle.  </param>
        ///  <param name="msmOn">   The mode flag.  </param>
        /// 
        /// <returns> 
        /// uint Status Code  
        /// </returns> 
        /// 
        ///-------------------------------------------------------------------

        public uint GetMultipleSourceMeasurement(uint sessionId, ref bool msmOn)
        {
            uint status = UInt32.MinValue;

            try
            {//program block
                // The handler's return value is not assigned, so status stays 0 unless an
                // exception is caught.
                MultipleSourceSetup.Instance().GetMultipleSourceMeasurement(
                    this, SessionList[sessionId],
                    sessionId, ref msmOn);
            }//program block
            catch (Exception ex)
            {//catch block
                status = HandleException(ex);
            }//catch block
            finally
            {
                if (SessionList.ContainsKey(sessionId)) SessionList[sessionId].SendCommit();
            }

            return status;

        }//MCL_GetMultipleSourceMeasurement

        ///-------------------------------------------------------------------
        /// <summary>
        /// Gets the band parameters
        /// </summary> 
        /// 
        ///  <param name="sessionId">   Session WindowID handle.  </param>
        ///  <param name="bandNumber">   Band Number.  </param>
        ///  <param name="srcReceiver">   Source/receiver flag.  </param>
        ///  <param name="startFrequency">   The start frequency.  </param>
        ///  <param name="stopFrequency">   The stop frequecny.  </param>
        ///  <param name="cwMode">   The mode flag.  </param>
        ///  <param name="multiplier">   The multiplier.  </param>
        ///  <param name="divisor">   The divisor.  </param>
        ///  <param name="offsetFrequency">   The offset frequency.  </param>
        /// 
        /// <returns> 
        /// uint Status Code  
        /// </returns> 
        /// 
        ///-------------------------------------------------------------------

        public uint GetMultipleSourceSetupBandParameters(
            uint sessionId, 
            short bandNumber, 
            short srcReceiver, 
            ref double startFrequency,
            ref double stopFrequency,
            ref bool cwMode,
            ref double multiplier, 
            ref int divisor, 
            ref double offsetFrequency)
        {
            uint status = UInt32.MinValue;

            try
            {//program block
                // All six band values come back through ref parameters. The handler's return value
                // is not assigned, so status stays 0 unless an exception is caught.
                MultipleSourceSetup.Instance().GetMultipleSourceSetupBandParameters(
                    this, SessionList[sessionId],
                    sessionId, bandNumber, srcReceiver,
                    ref startFrequency, ref stopFrequency,
                    ref cwMode, ref multiplier,
                    ref divisor, ref offsetFrequency);
            }//program block
            catch (Exception ex)
            {//catch block
                status = HandleException(ex);
            }//catch block
            finally
            {
                if (SessionList.ContainsKey(sessionId)) SessionList[sessionId].SendCommit();
            }

            return status;

        }//MCL_GetMultipleSourceSetupBandParameters

        ///-------------------------------------------------------------------
        /// <summary>
        /// Enumerates the power meters
        /// </summary> 
        /// 
        ///  <param name="sessionId">   Session WindowID handle.  </param>
        ///  <param name="numPowerMeters">   The number of power meters.  </param>
        /// 
        /// <returns> 
        /// uint Status Code  
        /// </returns> 
        /// 
        ///-------------------------------------------------------------------

        public uint EnumeratePowerMeters(uint sessionId, ref int numPowerMeters)
        {
            uint status = UInt32.MinValue;

            try
            {//program block
                // numPowerMeters is filled by the handler, and the per-meter queries below take a
                // powerMeterDeviceId.
                status = FrequencySweepPowerCal.Instance().EnumeratePowerMeters(
                    this, SessionList[sessionId],
                    sessionId, ref numPowerMeters);
            }//program block
            catch (Exception ex)
            {//catch block
                status = HandleException(ex);
            }//catch block
            finally
            {
                if (SessionList.ContainsKey(sessionId)) SessionList[sessionId].SendCommit();
            }

            return status;

        }//MCL_EnumeratePowerMeters

        ///-------------------------------------------------------------------
        /// <summary>
        /// Gets the power mater display string
        /// </summary> 
        /// 
        ///  <param name="sessionId">   Session WindowID handle.  </param>
        ///  <param name="powerMeterDeviceId">   The power meter ID.  </param>
        ///  <param name="powerMeterIdentifierString">   The power meter string.  </param>
        /// 
        /// <returns> 
        /// uint Status Code  
        /// </returns> 
        /// 
        ///-------------------------------------------------------------------

        public uint GetPowerMeterDisplayString(
            uint sessionId, 
            int powerMeterDeviceId, 
            ref string powerMeterIdentifierString)
        {
            uint status = UInt32.MinValue;

            try
            {//program block
                // The string comes back through the ref parameter. If the handler throws, the
                // caller's string is left as it was.
                status = FrequencySweepPowerCal.Instance().GetPowerMeterDisplayString(
                    this, SessionList[sessionId],
                    sessionId, powerMeterDeviceId,
                    ref powerMeterIdentifierString);
            }//program block
            catch (Exception ex)
            {//catch block
                status = HandleException(ex);
            }//catch block
            finally
            {
                if (SessionList.ContainsKey(sessionId)) SessionList[sessionId].SendCommit();
            }

            return status;

        }//MCL_GetPowerMeterDisplayString

        ///-------------------------------------------------------------------
        /// <summary>
        /// Gets the power meter COM port
        /// </summary> 
        /// 
        ///  <param name="sessionId">   Session WindowID handle.  </param>
        ///  <param name="powerMeterDeviceId">   The power meter ID .  </param>
        ///  <param name="comPortNumber">   The power meter port number.  </param>
        /// 
        /// <returns> 
        /// uint Status Code  
        /// </returns> 
        /// 
        ///-------------------------------------------------------------------

        public uint GetPowerMeterCOMPort(uint sessionId, int powerMeterDeviceId, ref int comPortNumber)
        {
            uint status = UInt32.MinValue;

            try
            {//program block
                // Forwards to GetPowerMeterComPort; the bridge name and the handler name differ
                // only in the casing of "COM".
                status = FrequencySweepPowerCal.Instance().GetPowerMeterComPort(
                    this, SessionList[sessionId],
                    sessionId, powerMeterDeviceId,
                    ref comPortNumber);
            }//program block
            catch (Exception ex)
            {//catch block
                status = HandleException(ex);
            }//catch block
            finally
            {
                if (SessionList.ContainsKey(sessionId)) SessionList[sessionId].SendCommit();
            }

            return status;

        }//MCL_GetPowerMeterCOMPort

        ///-------------------------------------------------------------------
        /// <summary>
        /// Gets the power meter ID and Com Port in use
        /// </summary> 
        /// 
        ///  <param name="sessionId">   Session WindowID handle.  </param>
        ///  <param name="powerMeterDeviceId">   The power meter ID.  </param>
        ///  <param name="comPortNumber">   The power meter port number.  </param>
        /// 
        /// <returns> 
        /// uint Status Code  
        /// </returns> 
        /// 
        ///-------------------------------------------------------------------

        public uint GetCurrentPowerMeterIdComPort(uint sessionId, ref int powerMeterDeviceId, ref int comPortNumber)
        {
            uint status = UInt32.MinValue;

            try
            {//program block
                status = FrequencySweepPowerCal.Instance().GetCurrentPowerMeterIdComPort(
                    this, SessionList[sessionId],
                    sessionId, ref powerMeterDeviceId,
                    ref comPortNumber);
            }//program block
            catch (Exception ex)
            {//catch block
                status = HandleException(ex);
            }//catch block
            finally
            {
                if (SessionList.ContainsKey(sessionId)) SessionList[sessionId].SendCommit();
            }

            return status;

        }//MCL_GetCurrentPowerMeterIdComPort

        ///-------------------------------------------------------------------
        /// <summary>
        /// Sets the power meter ID for power calibration
        /// </summary> 
        /// 
        ///  <param name="sessionId">   Session WindowID handle.  </param>
        ///  <param name="powerMeterDeviceId">   The new meter ID .  </param>
        /// 
        /// <returns> 
        /// uint Status Code  
        /// </returns> 
        /// 
        ///-------------------------------------------------------------------

        public uint SetPowerMeterIDForPowerCalibration(uint sessionId, int powerMeterDeviceId)
        {
            uint status = UInt32.MinValue;

            try
            {//program block
                // The meter is chosen by its device ID here.
                // SetPowerMeterCOMPortForPowerCalibration chooses it by COM port through a
                // separate handler call.
                status = FrequencySweepPowerCal.Instance().SetPowerMeterUsingMeterId(
                    this, SessionList[sessionId],
                    sessionId, powerMeterDeviceId);
            }//program block
            catch (Exception ex)
            {//catch block
                status = HandleException(ex);
            }//catch block
            finally
            {
                if (SessionList.ContainsKey(sessionId)) SessionList[sessionId].SendCommit();
            }

            return status;

        }//MCL_SetPowerMeterIDForPowerCalibration

        ///-------------------------------------------------------------------
        /// <summary>
        /// Sets the power meter port for power calibration
        /// </summary> 
        /// 
        ///  <param name="sessionId">   Session WindowID handle.  </param>
        ///  <param name="comPortNumber">   The new Com Port.  </param>
        /// 
        /// <returns> 
        /// uint Status Code  
        /// </returns> 
        /// 
        ///-------------------------------------------------------------------

        public uint SetPowerMeterCOMPortForPowerCalibration(uint sessionId, int comPortNumber)
        {
            uint status = UInt32.MinValue;

            try
            {//program block
                // Chooses the meter by COM port number instead of by device ID.
                status = FrequencySweepPowerCal.Instance().SetPowerMeterUsingCOMPortNumber(
                    this, SessionList[sessionId],
                    sessionId, comPortNumber);
            }//program block
            catch (Exception ex)
            {//catch block
                status = HandleException(ex);
            }//catch block
            finally
            {
                if (SessionList.ContainsKey(sessionId)) SessionList[sessionId].SendCommit();
            }

            return status;

        }//MCL_SetPowerMeterCOMPortForPowerCalibration

        ///-------------------------------------------------------------------
        /// <summary>
        /// Sets a port power value and applies the offset
        /// </summary> 
        /// 
        ///  <param name="sessionId">   Session WindowID handle.  </param>
        ///  <param name="portNumber">   The port Number.  </param>
        ///  <param name="power">   The new power..  </param>
        /// 
        /// <returns> 
        /// uint Status Code  
        /// </returns> 
        /// 
        ///-------------------------------------------------------------------

        public uint SetFrequencySweepPortPower(uint sessionId, short portNumber, float power)
        {
            uint status = UInt32.MinValue;

            try
            {//program block
                // The port number and power pass through unchanged. Any offset is applied inside
                // the handler, not here.
                status = FrequencySweepPowerCal.Instance().SetFrequencySweepPortPower(
                    this, SessionList[sessionId],
                    sessionId, portNumber, power);
            }//program block
            catch (Exception ex)
            {//catch block
                status = HandleException(ex);
            }//catch block
            finally
            {
                if (SessionList.ContainsKey(sessionId)) SessionList[sessionId].SendCommit();
            }

            return status;

        }//MCL_SetFrequencySweepPortPower

        ///-------------------------------------------------------------------
        /// <summary>
        /// Gets a port power value 
        /// </summary> 
        /// 
        ///  <param name="sessionId">   Session WindowID handle.  </param>
        ///  <param name="portNumber">   The port Number.  </param>
        ///  <param name="power">   The power..  </param>
        /// 
        /// <returns> 
        /// uint Status Code  
        /// </returns> 
        /// 
        ///-------------------------------------------------------------------

        public uint GetFrequencySweepPortPower(uint sessionId, short portNumber, ref float power)
        {
            uint status = UInt32.MinValue;

            try
            {//program block
                status = FrequencySweepPowerCal.Instance().GetFrequencySweepPortPower(
                    this, SessionList[sessionId],
                    sessionId, portNumber, ref power);
            }//program block
            catch (Exception ex)
            {//catch block
                status = HandleException(ex);
            }//catch block
            finally
            {
                if (SessionList.ContainsKey(sessionId)) SessionList[sessionId].SendCommit();
            }

            return status;

        }//MCL_GetFrequencySweepPortPower

        ///-------------------------------------------------------------------
        /// <summary>
        /// Sets the power sweepcal port selection
        /// </summary> 
        /// 
        ///  <param name="sessionId">   Session WindowID handle.  </param>
        ///  <param name="portNumber">   The port Number.  </param>
        /// 
        /// <returns> 
        /// uint Status Code  
        /// </returns> 
        /// 
        ///-------------------------------------------------------------------

        public uint SetFrequencySweepPowerCalPortSelection(uint sessionId, short portNumber)
        {
            uint status = UInt32.MinValue;

            try
            {//program block
                status = FrequencySweepPowerCal.Instance().SetFrequencySweepPowerCalPortSelection(
                    this, SessionList[sessionId],
                    sessionId, portNumber);
            }//program block
            catch (Exception ex)
            {//catch block
                status = HandleException(ex);
            }//catch block
            finally
            {
                if (SessionList.ContainsKey(sessionId)) SessionList[sessionId].SendCommit();
            }

            return status;

        }//MCL_SetFrequencySweepPowerCalPortSelection

        ///-------------------------------------------------------------------
        /// <summary>
        /// Gets the power sweepcal port selection
        /// </summary> 
        /// 
        ///  <param name="sessionId">   Session WindowID handle.  </param>
        ///  <param name="portNumber">   The port Number.  </param>
        /// 
        /// <returns> 
        /// uint Status Code  
        /// </returns> 
        /// 
        ///-------------------------------------------------------------------

        public uint GetFrequencySweepPowerCalPortSelection(uint sessionId, ref short portNumber)
        {
            uint status = UInt32.MinValue;

            try
            {//program block
                status = FrequencySweepPowerCal.Instance().GetFrequencySweepPowerCalPortSelection(
                    this, SessionList[sessionId],
                    sessionId, ref portNumber);
            }//program block
            catch (Exception ex)
            {//catch block
                status = HandleException(ex);
            }//catch block
            finally
            {
                if (SessionList.ContainsKey(sessionId)) SessionList[sessionId].SendCommit();
            }

            return status;

        }//MCL_GetFrequencySweepPowerCalPortSelection

        ///-------------------------------------------------------------------
        /// <summary>
        /// Sets the target power for PowerCal
        /// </summary> 
        /// 
        ///  <param name="sessionId">   Session WindowID handle.  </param>
        ///  <param name="portNumber">   The port Number.  </param>
        ///  <param name="power">   The  Target power.  </param>
        /// 
        /// <returns> 
        /// uint Status Code  
        /// </returns> 
        /// 
        ///-------------------------------------------------------------------

        public uint SetFrequencySweepPowerCalTargetPower(uint sessionId, short portNumber, float power)
        {
            uint status = UInt32.MinValue;

            try
            {//program block
                status = FrequencySweepPowerCal.Instance().SetFrequencySweepPowerCalTargetPower(
                    this, SessionList[sessionId],
                    sessionId, portNumber, power);
            }//program block
            catch (Exception ex)
            {//catch block
                status = HandleException(ex);
            }//catch block
            finally
            {
                if (SessionList.ContainsKey(sessionId)) SessionList[sessionId].SendCommit();
            }

            return status;

        }//MCL_SetFrequencySweepPowerCalTargetPower

        ///-------------------------------------------------------------------
        /// <summary>
        /// Gets the target power for PowerCal
        /// </summary> 
        /// 
        ///  <param name="sessionId">   Session WindowID handle.  </param>
        ///  <param name="portNumber">   The port Number.  </param>
        ///  <param name="power">   The  Target power.  </param>
        /// 
        /// <returns> 
        /// uint Status Code  
        /// </returns> 
        /// 
        ///-------------------------------------------------------------------

        public uint GetFrequencySweepPowerCalTargetPower(uint sessionId, short portNumber, ref float power)
        {
            uint status = UInt32.MinValue;

            try
            {//program block
                // This getter has no finally block, so no commit is sent after it.
                status = FrequencySweepPowerCal.Instance().GetFrequencySweepPowerCalTargetPower(
                    this, SessionList[sessionId],
                    sessionId, portNumber, ref power);
            }//program block
            catch (Exception ex)
            {//catch block
                status = HandleException(ex);
            }//catch block

            return status;

        }//MCL_GetFrequencySweepPowerCalTargetPower

        ///-------------------------------------------------------------------
        /// <summary>
        /// Sets a power offset
        /// </summary> 
        /// 
        ///  <param name="sessionId">   Session WindowID handle.  </param>
        ///  <param name="portNumber">   Port number.  </param>
        ///  <param name="powerOffset">   The new power offset.  </param>
        /// 
        /// <returns> 
        /// uint Status Code  
        /// </returns> 
        /// 
        ///-------------------------------------------------------------------

        public uint SetSegmentedSweepPowerCalPowerOffset(uint sessionId, short portNumber, float powerOffset)
        {
            uint status = UInt32.MinValue;

            try
            {//program block
                // The segmented sweep handler is only called when numKrakatoaDevices is above
                // zero. With no such devices, status keeps its starting value and the commit in
                // finally is still sent.
                if (numKrakatoaDevices > 0)
                {
                    status = SegmentedSweepPowerCalibration.Instance().SetSegmentedSweepPowerCalPowerOffset(
                        this, SessionList[sessionId],
                        sessionId, portNumber, powerOffset);
                }
                else { }
                
            }//program block
            catch (Exception ex)
            {//catch block
                status = HandleException(ex);
            }//catch block
            finally
            {
                if (SessionList.ContainsKey(sessionId)) SessionList[sessionId].SendCommit();
            }

            return status;

        }//MCL_SetSegmentedSweepPowerCalPowerOffset

        ///-------------------------------------------------------------------
        /// <summary>
        /// Gets aMan power offset
        /// </summary> 
        /// 
        ///  <param name="sessionId">   Session WindowID handle.  </param>
        ///  <param name="portNumber">   Port number.  </param>
        ///  <param name="powerOffset">   The power offset / (out).  </param>
        /// 
        /// <returns> 
        /// uint Status Code  
        /// </returns> 
        /// 
        ///-------------------------------------------------------------------

        public uint GetSegmentedSweepPowerCalPowerOffset(uint sessionId, short portNumber, ref float powerOffset)
        {
            uint status = UInt32.MinValue;

            try
            {//program block
                // Unlike the setter, this call is not gated on numKrakatoaDevices, and no commit
                // is sent afterward.
                status = SegmentedSweepPowerCalibration.Instance().GetSegmentedSweepPowerCalPowerOffset(
                    this, SessionList[sessionId],
                    sessionId, portNumber, ref powerOffset);
            }//program block
            catch (Exception ex)
            {//catch block
                status = HandleException(ex);
            }//catch block

            return status;

        }//MCL_GetSegmentedSweepPowerCalPowerOffset

        ///-------------------------------------------------------------------
        /// <summary>
        /// Gets the Sweep Cal instruction string
        /// </summary> 
        /// 
        ///  <param name="sessionId">   Session WindowID handle.  </param>
        ///  <param name="instructionString">   The instruction string (out).  </param>
        /// 
        /// <returns> 
        /// uint Status Code  
        /// </returns> 
        /// 
        ///-------------------------------------------------------------------

        public uint GetFrequencySweepPowerCalibrationInstructionString(uint sessionId, ref string instructionString)
        {
            uint status = UInt32.MinValue;

            try
            {//program block
                status = FrequencySweepPowerCal.Instance().GetFrequencySweepPowerCalibrationInstructionString(
                    this, SessionList[sessionId],
                    sessionId, ref instructionString);
            }//program block
            catch (Exception ex)
            {//catch block
                status = HandleException(ex);
            }//catch block
            finally
            {
                // Uses the same non-waiting commit as PerformFrequencySweepPowerCalibration
                // instead of SendCommit.
                if (SessionList.ContainsKey(sessionId)) SessionList[sessionId].SendCommitWithoutWaiting(1);
            }

            return status;

        }//MCL_GetFrequencySweepPowerCalibrationInstructionString

        ///-------------------------------------------------------------------
        /// <summary>
        /// Performes the sweep cal
        /// </summary> 
        /// 
        ///  <param name="sessionId">   Session WindowID handle.  </param>
        ///  <param name="portNumber">   the port number.  </param>
        /// 
        /// <returns> 
        /// uint Status Code  
        /// </returns> 
        /// 
        ///-------------------------------------------------------------------

        public uint PerformFrequencySweepPowerCalibration(uint sessionId, short portNumber)
        {
            uint status = UInt32.MinValue;

            try
            {//program block
                // Check if we need an IF cal
                status = RequestanIFCal(sessionId);
                // The IF calibration request must succeed before the sweep calibration starts. On
                // failure the method returns that status at once, but the finally block still
                // sends the commit.
                if (status != Defines.VI_SUCCESS)
                {
                    return status;
                } //if

                status = FrequencySweepPowerCal.Instance().PerformFrequencySweepPowerCalibration(
                    this, SessionList[sessionId],
                    sessionId, portNumber);
            }//program block
            catch (Exception ex)
            {//catch block
                status = HandleException(ex);
            }//catch block
            finally
            {
                // This call and the instruction-string query send SendCommitWithoutWaiting(1)
                // instead of SendCommit, so the commit here does not block the way the other calls
                // do.
                if (SessionList.ContainsKey(sessionId)) SessionList[sessionId].SendCommitWithoutWaiting(1);
            }

            return status;

        }//MCL_PerformFrequencySweepPowerCalibration

        ///-------------------------------------------------------------------
        /// <summary>
        /// Gets the Power meter error code
        /// </summary> 
        /// 
        ///  <param name="sessionId">   Session WindowID handle.  </param>
        ///  <param name="powermeterError">   The error code.  </param>
        /// 
        /// <returns> 
        /// uint Status Code  
        /// </returns> 
        /// 
        ///-------------------------------------------------------------------

        public uint GetPowerMeterError(uint sessionId, ref short powermeterError)
        {
            ///////////////////////////////////////
            // declarations 
            uint status = Defines.VI_SUCCESS;

            // Starts as Unassigned so that the default(NIVNAProduct) test below can tell whether
            // ValidateSession filled in a product through its out parameter.
            NIVNAProduct drivers = (NIVNAProduct)Enum.Parse(typeof(NIVNAProduct), "Unassigned");

            ///////////////////////////////////////
            // Initialize error codes
            powermeterError = 0;

            try
            {

                //////////////////////////////////////////////
                //Make sure the session handle is still valid
                //If system error a system error is returned as well
                //////////////////////////////////////////////
                status = ValidateSession(sessionId, out drivers);
                // An unassigned product after ValidateSession marks the session as invalid. This
                // method returns 1022 directly in that case instead of a status from
                // ValidateSession, and powermeterError stays 0.
                if (drivers == default(NIVNAProduct))
                {
                    // invalid session
                    return 1022;
                }
                else { }

                //////////////////////
                // no information available from checkStatus
                if (status != Defines.VI_SUCCESS)
                { }

                // Inquire the current status of the power meter from the system
                else
                {
                    // If the power meter has a connectivity issue
                    if (!SessionList[sessionId].PowerMeterCheckConnectivityGood)
                    {
                        // Code 1 means the power meter connectivity check failed. It is tested
                        // first, so a connectivity failure is reported even when the calibration
                        // is also outside the meter's frequency range.
                        powermeterError = 1;
                    } //else if

                    // If the power meter isn't in the range of the calibration
                    else if (!SessionList[sessionId].CalibrationInPowerMeterFrequencyRange)
                    {
                        // Code 2 means the calibration lies outside the power meter's frequency
                        // range. It is only reported when connectivity is good. When neither check
                        // trips, the reset value 0 stands.
                        powermeterError = 2;
                    } //else if
                } //else

                // The status comes from ValidateSession. The power meter flags are only read when
                // that status is VI_SUCCESS, so a failed validation leaves powermeterError at 0.
                return status;
            } //try
            catch (System.Exception)
            {
                // Unlike the other calls in this class, exceptions are rethrown here instead of
                // going through HandleException, and no commit is sent. Callers such as
                // IsFrequencySweepPowerCalibrationSuccessful rely on their own catch block to turn
                // an exception into a status.
                throw;
            } //catch catch

        } //MCL_GetPowerMeterError

        ///-------------------------------------------------------------------
        /// <summary>
        /// Aborts the sweepcal
        /// </summary> 
        /// 
        ///  <param name="sessionId">   Session WindowID handle.  </param>
        ///  <param name="portNumber">   The port Number.  </param>
        /// 
        /// <returns> 
        /// uint Status Code  
        /// </returns> 
        /// 
        ///-------------------------------------------------------------------

        public uint AbortFrequencySweepPowerCalibration(uint sessionId, short portNumber)
        {
            uint status = UInt32.MinValue;

            try
            {//program block
                // The port number goes to the handler, and the commit in finally is sent even if
                // the abort throws.
                status = FrequencySweepPowerCal.Instance().AbortFrequencySweepPowerCalibration(
                    this, SessionList[sessionId],
                    sessionId, portNumber);
            }//program block
            catch (Exception ex)
            {//catch block
                status = HandleException(ex);
            }//catch block
            finally
            {
                if (SessionList.ContainsKey(sessionId)) SessionList[sessionId].SendCommit();
            }

            return status;

        }//MCL_AbortFrequencySweepPowerCalibration

        ///-------------------------------------------------------------------
        /// <summary>
        /// Checks if the power sweep cal is complete
        /// </summary> 
        /// 
        ///  <param name="sessionId">   Session WindowID handle.  </param>
        ///  <param name="portNumber">   The port Number.  </param>
        ///  <param name="isCalComplete">   Indicator for cal complete (out).  </param>
        /// 
        /// <returns> 
        /// uint Status Code  
        /// </returns> 
        /// 
        ///-------------------------------------------------------------------

        public uint IsFrequencySweepPowerCalibrationComplete(uint sessionId, short portNumber, ref bool isCalComplete)
        {
            uint status = UInt32.MinValue;

            try
            {//program block
                // isCalComplete is filled by the handler. The commit in finally runs even while
                // polling for completion.
                status = FrequencySweepPowerCal.Instance().IsFrequencySweepPowerCalibrationComplete(
                    this, SessionList[sessionId],
                    sessionId, portNumber, ref isCalComplete);
            }//program block
            catch (Exception ex)
            {//catch block
                status = HandleException(ex);
            }//catch block
            finally
            {
                if (SessionList.ContainsKey(sessionId)) SessionList[sessionId].SendCommit();
            }

            return status;

        }//MCL_IsFrequencySweepPowerCalibrationComplete

        ///-------------------------------------------------------------------
        /// <summary>
        /// Checks if the power sweep cal is completed successfully
        /// </summary> 
        /// 
        ///  <param name="sessionId">   Session WindowID handle.  </param>
        ///  <param name="portNumber">   The port Number.  </param>
        ///  <param name="isCalSuccessful">   Indicator for cal successful (out).  </param>
        /// 
        /// <returns> 
        /// uint Status Code  
        /// </returns> 
        /// 
        ///-------------------------------------------------------------------

        public uint IsFrequencySweepPowerCalibrationSuccessful(uint sessionId, short portNumber, ref bool isCalSuccessful)
        {
            uint status = UInt32.MinValue;
            // Starts at 0, the value GetPowerMeterError reports when it finds no power meter
            // problem.
            short pmError = 0;

            try
            {//program block
                status = FrequencySweepPowerCal.Instance().IsFrequencySweepPowerCalibrationSuccessful(
                    this, SessionList[sessionId],
                    sessionId, portNumber, ref isCalSuccessful);

                // This is to allow the test author to get a detailed
                // error when calibration is not successful
                if (!isCalSuccessful)
                {
                    // Only reached when the handler reports an unsuccessful calibration. The
                    // return value of GetPowerMeterError is not used; only pmError is, and it
                    // stays 0 if the session checks fail.
                    GetPowerMeterError(sessionId, ref pmError);
                    // Overwrites the handler's status with one derived from the power meter error
                    // code, so a failed calibration returns a specific reason instead of the plain
                    // handler status.
                    ConversionFunctions.ConvertPowerMeterErrorToViStatus(pmError, ref status);
                } //if
            }//program block
            catch (Exception ex)
            {//catch block
                status = HandleException(ex);
            }//catch block
            finally
            {
                if (SessionList.ContainsKey(sessionId)) SessionList[sessionId].SendCommit();
            }

            return status;

        }//MCL_IsFrequencySweepPowerCalibrationSuccessful

        ///-------------------------------------------------------------------
        /// <summary>
        /// Applies the sweep cal
        /// </summary> 
        /// 
        ///  <param name="sessionId">   Session WindowID handle.  </param>
        ///  <param name="portNumber">   The port Number.  </param>
        ///  <param name="applyCal">   Indicator for cal apply.  </param>
        /// 
        /// <returns> 
        /// uint Status Code  
        /// </returns> 
        /// 
        ///-------------------------------------------------------------------

        public uint ApplyFrequencySweepPowerCalibration(uint sessionId, short portNumber, bool applyCal)
        {
            uint status = UInt32.MinValue;

            try
            {//program block
                // applyCal is passed through as given, so the same entry point turns the
                // calibration on and off.
                status = FrequencySweepPowerCal.Instance().ApplyFrequencySweepPowerCalibration(
                    this, SessionList[sessionId],
                    sessionId, portNumber, applyCal);
            }//program block
            catch (Exception ex)
            {//catch block
                status = HandleException(ex);
            }//catch block
            finally
            {
                if (SessionList.ContainsKey(sessionId)) SessionList[sessionId].SendCommit();
            }

            return status;

        }//MCL_ApplyFrequencySweepPowerCalibration

        ///-------------------------------------------------------------------
        /// <summary>
        /// Checks if the power sweep cal exists
        /// </summary> 
        /// 
        ///  <param name="sessionId">   Session WindowID handle.  </param>
        ///  <param name="portNumber">   The port Number.  </param>
        ///  <param name="doesCalExist">   Indicator for cal exists (out).  </param>
        /// 
        /// <returns> 
        /// uint Status Code  
        /// </returns> 
        /// 
        ///-------------------------------------------------------------------

        public uint DoesFrequencySweepPowerCalibrationExist(uint sessionId, short portNumber, ref bool doesCalExist)
        {
            uint status = UInt32.MinValue;

            try
            {//program block
                // doesCalExist is filled by the handler. If an exception is caught, it keeps the
                // caller's value.
                status = FrequencySweepPowerCal.Instance().DoesFrequencySweepPowerCalibrationExist(
                    this, SessionList[sessionId],
                    sessionId, portNumber, ref doesCalExist);
            }//program block
            catch (Exception ex)
            {//catch block
                status = HandleException(ex);
            }//catch block
            finally
            {
                if (SessionList.ContainsKey(sessionId)) SessionList[sessionId].SendCommit();
            }

            return status;

        }//MCL_DoesFrequencySweepPowerCalibrationExist

        ///-------------------------------------------------------------------
        /// <summary>
        /// Sets the slope for port power
        /// </summary> 
        /// 
        ///  <param name="sessionId">   Session WindowID handle.  </param>
        ///  <param name="portNumber">   The port Number.  </param>
        ///  <param name="slope">   The slope.  </param>
        /// 
        /// <returns> 
        /// uint Status Code  
        /// </returns> 
        /// 
        ///-------------------------------------------------------------------

        public uint SetFrequencySweepPortPowerSlope(uint sessionId, short portNumber, float slope)
        {
            uint status = UInt32.MinValue;

            try
            {//program block
                // The slope is stored per port. ApplyFrequencySweepPortPowerSlope takes no port,
                // so it switches the slope on or off for the whole session.
                status = FrequencySweepPowerCal.Instance().SetFrequencySweepPortPowerSlope(
                    this, SessionList[sessionId],
                    sessionId, portNumber, slope);
            }//program block
            catch (Exception ex)
            {//catch block
                status = HandleException(ex);
            }//catch block
            finally
            {
                if (SessionList.ContainsKey(sessionId)) SessionList[sessionId].SendCommit();
            }

            return status;

        }//MCL_SetFrequencySweepPortPowerSlope

        ///-------------------------------------------------------------------
        /// <summary>
        /// Gets the slope for port power
        /// </summary> 
        /// 
        ///  <param name="sessionId">   Session WindowID handle.  </param>
        ///  <param name="portNumber">   The port Number.  </param>
        ///  <param name="slope">   The slope (out).  </param>
        /// 
        /// <returns> 
        /// uint Status Code  
        /// </returns> 
        /// 
        ///-------------------------------------------------------------------

        public uint GetFrequencySweepPortPowerSlope(uint sessionId, short portNumber, ref float slope)
        {
            uint status = UInt32.MinValue;

            try
            {//program block
                status = FrequencySweepPowerCal.Instance().GetFrequencySweepPortPowerSlope(
                    this, SessionList[sessionId],
                    sessionId, portNumber, ref slope);
            }//program block
            catch (Exception ex)
            {//catch block
                status = HandleException(ex);
            }//catch block
            finally
            {
                if (SessionList.ContainsKey(sessionId)) SessionList[sessionId].SendCommit();
            }

            return status;

        }//MCL_GetFrequencySweepPortPowerSlope

        ///-------------------------------------------------------------------
        /// <summary>
        /// Applys the slope for port power
        /// </summary> 
        /// 
        ///  <param name="sessionId">   Session WindowID handle.  </param>
        ///  <param name="applySlope">   The applySlope flag.  </param>
        /// 
        /// <returns> 
        /// uint Status Code  
        /// </returns> 
        /// 
        ///-------------------------------------------------------------------

        public uint ApplyFrequencySweepPortPowerSlope(uint sessionId, bool applySlope)
        {
            uint status = UInt32.MinValue;

            try
            {//program block
                // This is a session-wide flag, unlike the per-port slope values.
                status = FrequencySweepPowerCal.Instance().ApplyFrequencySweepPortPowerSlope(
                    this, SessionList[sessionId],
                    sessionId, applySlope);
            }//program block
            catch (Exception ex)
            {//catch block
                status = HandleException(ex);
            }//catch block
            finally
            {
                if (SessionList.ContainsKey(sessionId)) SessionList[sessionId].SendCommit();
            }

            return status;

        }//MCL_ApplyFrequencySweepPortPowerSlope

        ///-------------------------------------------------------------------
        /// <summary>
        /// Checks if the slope for port power is applied
        /// </summary> 
        /// 
        ///  <param name="sessionId">   Session WindowID handle.  </param>
        ///  <param name="isSlopeApplied">   Indicatore (out).  </param>
        /// 
        /// <returns> 
        /// uint Status Code  
        /// </returns> 
        /// 
        ///-------------------------------------------------------------------

        public uint IsFrequencySweepPortPowerSlopeApplied(uint sessionId, ref bool isSlopeApplied)
        {
            uint status = UInt32.MinValue;

            try
            {//program block
                status = FrequencySweepPowerCal.Instance().IsFrequencySweepPortPowerSlopeApplied(
                    this, SessionList[sessionId],
                    sessionId, ref isSlopeApplied);
            }//program block
            catch (Exception ex)
            {//catch block
                status = HandleException(ex);
            }//catch block
            finally
            {
                if (SessionList.ContainsKey(sessionId)) SessionList[sessionId].SendCommit();
            }

            return status;

        }//MCL_IsFrequencySweepPortPowerSlopeApplied

        ///-------------------------------------------------------------------
        /// <summary>
        /// Sets the power cal port power coupled flag
        /// </summary> 
        /// 
        ///  <param name="sessionId">   Session WindowID handle.  </param>
        ///  <param name="couple">   Indicator to couple port powers.  </param>
        /// 
        /// <returns> 
        /// uint Status Code  
        /// </returns> 
        /// 
        ///-------------------------------------------------------------------

        public uint CoupleFrequencySweepPowerCalibrationPortPower(uint sessionId, bool couple)
        {
            uint status = UInt32.MinValue;

            try
            {//program block
                // Couples the port powers for the whole session; no port number is involved.
                status = FrequencySweepPowerCal.Instance().CoupleFrequencySweepPowerCalibrationPortPower(
                    this, SessionList[sessionId],
                    sessionId, couple);
            }//program block
            catch (Exception ex)
            {//catch block
                status = HandleException(ex);
            }//catch block
            finally
            {
                if (SessionList.ContainsKey(sessionId)) SessionList[sessionId].SendCommit();
            }

            return status;

        }//MCL_CoupleFrequencySweepPowerCalibrationPortPower

        ///-------------------------------------------------------------------
        /// <summary>
        /// Gets the power cal port power coupled flag
        /// </summary> 
        /// 
        ///  <param name="sessionId">   Session WindowID handle.  </param>
        ///  <param name="isPowerCoupled">   The power cal port power coupled flag (out).  </param>
        /// 
        /// <returns> 
        /// uint Status Code  
        /// </returns> 
        /// 
        ///-------------------------------------------------------------------

        public uint IsFrequencySweepPowerCalibrationPortPowerCoupled(uint sessionId, ref bool isPowerCoupled)
        {
            uint status = UInt32.MinValue;

            try
            {//program block
                status = FrequencySweepPowerCal.Instance().IsFrequencySweepPowerCalibrationPortPowerCoupled(
                    this, SessionList[sessionId],
                    sessionId, ref isPowerCoupled);
            }//program block
            catch (Exception ex)
            {//catch block
                status = HandleException(ex);
            }//catch block
            finally
            {
                if (SessionList.ContainsKey(sessionId)) SessionList[sessionId].SendCommit();
            }

            return status;

        }//MCL_IsFrequencySweepPowerCalibrationPortPowerCoupled

        ///-------------------------------------------------------------------
        /// <summary>
        /// Saves the sweep cal to a file
        /// </summary> 
        /// 
        ///  <param name="sessionId">   Session WindowID handle.  </param>
        ///  <param name="fileNameWithPath">   The file name/path.  </param>
        /// 
        /// <returns> 
        /// uint Status Code  
        /// </returns> 
        /// 
        ///-------------------------------------------------------------------

        public uint SaveFrequencySweepPowerCalibration(uint sessionId, string fileNameWithPath)
        {
            uint status = UInt32.MinValue;

            try
            {//program block
                // The file name and path go to the handler as given, with no checks in this layer.
                status = FrequencySweepPowerCal.Instance().SaveFrequencySweepPowerCalibration(
                    this, SessionList[sessionId],
                    sessionId, fileNameWithPath);
            }//program block
            catch (Exception ex)
            {//catch block
                status = HandleException(ex);
            }//catch block
            finally
            {
                if (SessionList.ContainsKey(sessionId)) SessionList[sessionId].SendCommit();
            }

            return status;

        }//MCL_SaveFrequencySweepPowerCalibration

        ///-------------------------------------------------------------------
        /// <summary>
        /// Recalls the sweep cal from a file
        /// </summary> 
        /// 
        ///  <param name="sessionId">   Session WindowID handle.  </param>
        ///  <param name="fileNameWithPath">   The file name/path.  </param>
        /// 
        /// <returns> 
        /// uint Status Code  
        /// </returns> 
        /// 
        ///-------------------------------------------------------------------

        public uint RecallFrequencySweepPowerCalibration(uint sessionId, string fileNameWithPath)
        {
            uint status = UInt32.MinValue;

            try
            {//program block
                // The file name and path go to the handler as given, with no checks in this layer.
                status = FrequencySweepPowerCal.Instance().RecallFrequencySweepPowerCalibration(
                    this, SessionList[sessionId],
                    sessionId, fileNameWithPath);
            }//program block
            catch (Exception ex)
            {//catch block
                status = HandleException(ex);
            }//catch block
            finally
            {
                if (SessionList.ContainsKey(sessionId)) SessionList[sessionId].SendCommit();
            }

            return status;

        }//MCL_RecallFrequencySweepPowerCalibration

        ///-------------------------------------------------------------------
        /// <summary>
        /// Sets the port for segemnted sweeep cal
        /// </summary> 
        /// 
        ///  <param name="sessionId">   Session WindowID handle.  </param>
        ///  <param name="portNumber">  Port Numer  .  </param>
        /// 
        /// <returns> 
        /// uint Status Code  
        /// </returns> 
        /// 
        ///-------------------------------------------------------------------

        public uint SetSegmentedSweepPowerCalPortSelection(uint sessionId, short portNumber)
        {
            uint status = UInt32.MinValue;

            try
            {//program block
                // The segmented sweep calls go to SegmentedSweepPowerCalibration, not
                // FrequencySweepPowerCal, so their port selection is kept apart from the frequency
                // sweep port selection.
                status = SegmentedSweepPowerCalibration.Instance().SetSegmentedSweepPowerCalPortSelection(
                    this, SessionList[sessionId],
                    sessionId, portNumber);
            }//program block
            catch (Exception ex)
            {//catch block
                status = HandleException(ex);
            }//catch block
            finally
            {
                if (SessionList.ContainsKey(sessionId)) SessionList[sessionId].SendCommit();
            }

            return status;

        }//MCL_SetSegmentedSweepPowerCalPortSelection

        ///-------------------------------------------------------------------
        /// <summary>
        /// Gets the port for segemnted sweeep cal
        /// </summary> 
        /// 
        ///  <param name="sessionId">   Session WindowID handle.  </param>
        ///  <param name="portNumber">  Port Numer  .  </param>
        /// 
        /// <returns> 
        /// uint Status Code  
        /// </returns> 
        /// 
        ///-------------------------------------------------------------------

        public uint GetSegmentedSweepPowerCalPortSelection(uint sessionId, ref short portNumber)
        {
            uint status = UInt32.MinValue;

            try
            {//program block
                status = SegmentedSweepPowerCalibration.Instance().GetSegmentedSweepPowerCalPortSelection(
                    this, SessionList[sessionId],
                    sessionId, ref portNumber);
            }//program block
            catch (Exception ex)
            {//catch block
                status = HandleException(ex);
            }//catch block
            finally
            {
                if (SessionList.ContainsKey(sessionId)) SessionList[sessionId].SendCommit();
            }

            return status;

        }//MCL_GetSegmentedSweepPowerCalPortSelection

        ///-------------------------------------------------------------------
        /// <summary>
        /// Sets target power for segemnted sweeep cal
        /// </summary> 
        /// 
        ///  <param name="sessionId">   Session WindowID handle.  </param>
        ///  <param name="portNumber">  Port Numer  .  </param>
        ///  <param name="power">  Target power  .  </param>
        /// 
        /// <returns> 
        /// uint Status Code  
        /// </returns> 
        /// 
        ///-------------------------------------------------------------------

        public uint SetSegmentedSweepPowerCalTargetPower(uint sessionId, short portNumber, float power)
        {
            uint status = UInt32.MinValue;

            try
            {//program block
                // The segmented target power is set through its own handler, separate from
                // SetFrequencySweepPowerCalTargetPower.
                status = SegmentedSweepPowerCalibration.Instance().SetSegmentedSweepPowerCalTargetPower(
                    this, SessionList[sessionId],
                    sessionId, portNumber, power);
            }//program block
            catch (Exception ex)
            {//catch block
                status = HandleException(ex);
            }//catch block
            finally
            {
                if (SessionList.ContainsKey(sessionId)) SessionList[sessionId].SendCommit();
            }

            return status;

        }//MCL_SetSegmentedSweepPowerCalTargetPower

    }//BridgeClass
}
