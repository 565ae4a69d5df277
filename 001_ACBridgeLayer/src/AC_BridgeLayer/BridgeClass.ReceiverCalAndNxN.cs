/*
 * Forwards the bridge's segmented-sweep power calibration, receiver calibration, NxN and S1P
 * calibration requests to singleton middle-tier objects, and reports every outcome as a uint
 * status code. Each wrapper looks up the session object in SessionList by the caller's id. It
 * passes the bridge itself, that session and the id to the matching Instance() object, and
 * HandleException turns any exception into the returned code. The calibration and S1P wrappers
 * send SendCommit to the session in a finally block, while the NxN wrappers send no commit. Two
 * calibration paths also call RequestanIFCal, each in a different order, and the NxN file
 * operations check their paths with isValidString before any work is done.
 */
using System;
using AC_MiddleTierPublic;
using System.Xml.Serialization;
using CenterSpace.NMath.Core;
using CenterSpace.NMath.Core;
using CenterSpace.NMath.Core;
using CenterSpace.NMath.Core;
using CenterSpace.NMath.Core;
using CenterSpace.NMath.Core;
using AC_MiddleTier;

namespace AC_BridgeLayer
{
    public partial class BridgeClass : IBridgeClass
    {
        /// <summary>
        /// Bridge entry point for reading the segmented-sweep power cal target power of one port.
        /// Like every wrapper in this file it reports failure only through the returned status
        /// code; exceptions are turned into a code by HandleException and never reach the caller.
        /// </summary>
        public uint GetSegmentedSweepPowerCalTargetPower(uint sessionId, short portNumber, ref float power)
        {
            // Zero is the success value the wrappers start from, so a path that sets nothing
            // reports success.
            uint retVal = 0;
            // The middle tier's status is returned unchanged, including any nonzero code. The
            // power value reaches the caller only through the ref parameter, so after an exception
            // it holds whatever was last written to it.
            try
            {
                // SessionList is indexed with the caller's session id before the try body does any
                // work, so an unknown id throws here and is reported through HandleException.
                retVal = SegmentedSweepPowerCalibration.Instance().GetSegmentedSweepPowerCalTargetPower(this, SessionList[sessionId], sessionId, portNumber, ref power);
            }
            catch (Exception ex)
            {
                // The caught exception becomes the status code returned to the client instead of
                // propagating across the bridge.
                retVal = this.HandleException(ex);
            }
            finally
            {
                // The commit is sent whether the call succeeded, failed or threw, so settings
                // staged before a failure are still pushed to the session. Its result is discarded
                // so that it cannot overwrite the status being returned.
                if (SessionList.ContainsKey(sessionId)) SessionList[sessionId].SendCommit();
            }
            // Runs after the finally block, so the code returned comes from the try or the catch
            // and never from the commit.
            return retVal;
        }

        /// <summary>
        /// Runs a segmented-sweep power calibration on one port, but only after an IF calibration
        /// has been requested successfully.
        /// </summary>
        public uint SetSegmentedSweepPowerCalPerformCalibration(uint sessionId, short portNumber)
        {
            uint retVal = 0;
            // RequestanIFCal receives only the id, so in this method it runs before SessionList is
            // indexed for the power calibration call.
            try
            {
                // The IF calibration request must come first. If it fails, its status is returned
                // and the power calibration is never started.
                retVal = this.RequestanIFCal(sessionId);
                // The early return still runs the finally block, so a commit is sent even when the
                // IF request fails.
                if (retVal != (uint)VersionConstants.S_OK)
                    return retVal;
                
                // Reached only when the IF request returned S_OK. The power calibration's own
                // status then replaces that S_OK as the value returned.
                retVal = SegmentedSweepPowerCalibration.Instance().SetSegmentedSweepPowerCalPerformCalibration(this, SessionList[sessionId], sessionId, portNumber);
            }
            catch (Exception ex)
            {
                // An exception from either the IF request or the calibration call lands here, and
                // both give the same kind of result, so the returned code does not show which step
                // threw.
                retVal = this.HandleException(ex);
            }
            finally
            {
                if (SessionList.ContainsKey(sessionId)) SessionList[sessionId].SendCommit();
            }
            // On the early-return path this line is never reached, because the IF status was
            // already returned once the finally block had sent the commit.
            return retVal;
        }

        /// <summary>
        /// Reports completion through the ref flag and the middle tier's status through the return
        /// value, like the other segmented-sweep queries.
        /// </summary>
        public uint IsSegmentedSweepPowerCalibrationComplete(uint sessionId, short portNumber, ref bool isCalComplete)
        {
            uint retVal = 0;
            try
            {
                // The flag holds whatever the middle tier writes, so a caller should check the
                // returned status before relying on isCalComplete.
                retVal = SegmentedSweepPowerCalibration.Instance().IsSegmentedSweepPowerCalibrationComplete(this, SessionList[sessionId], sessionId, portNumber, ref isCalComplete);
            }
            catch (Exception ex)
            {
                retVal = this.HandleException(ex);
            }
            finally
            {
                // Queries send the commit too, so every calibration wrapper ends with exactly one
                // SendCommit whenever the session id is known.
                if (SessionList.ContainsKey(sessionId)) SessionList[sessionId].SendCommit();
            }
            return retVal;
        }

        /// <summary>
        /// Reports whether the segmented-sweep power calibration succeeded. On failure, the status
        /// code is replaced with one derived from the power meter's error.
        /// </summary>
        public uint IsSegmentedSweepPowerCalibrationSuccessful(uint sessionId, short portNumber, ref bool isCalSuccessful)
        {
            uint retVal = 0;
            // Holds the power meter error code. It is only filled when the calibration reports
            // failure.
            short powerMeterError = 0;
            try
            {
                // isCalSuccessful is tested right after this call, so if the middle tier leaves it
                // unchanged, the caller's incoming value decides whether the power meter is asked
                // for its error.
                retVal = SegmentedSweepPowerCalibration.Instance().IsSegmentedSweepPowerCalibrationSuccessful(this, SessionList[sessionId], sessionId, portNumber, ref isCalSuccessful);
                // A successful calibration keeps the status returned by the middle tier. Only a
                // failed one asks the power meter why.
                if (!isCalSuccessful)
                {
                    // The return value of GetPowerMeterError is ignored. If it leaves powerMeterError at zero,
                    // the conversion below still runs with that value.
                    GetPowerMeterError(sessionId, ref powerMeterError);
                    // Overwrites retVal, so the status returned is the converted power meter error
                    // rather than the middle tier's status.
                    ConversionFunctions.ConvertPowerMeterErrorToViStatus(powerMeterError, ref retVal);
                }
            }
            catch (Exception ex)
            {
                // If the middle tier, GetPowerMeterError or the conversion throws, this exception
                // code replaces any status that had already been converted.
                retVal = this.HandleException(ex);
            }
            finally
            {
                if (SessionList.ContainsKey(sessionId)) SessionList[sessionId].SendCommit();
            }
            // Example: if the middle tier returns S_OK and sets isCalSuccessful to false, the
            // caller gets the converted power meter status rather than S_OK. If the flag is true,
            // the middle tier's S_OK comes back unchanged.
            return retVal;
        }

        /// <summary>
        /// Forwards the apply flag for one port and returns the middle tier's status. The commit in
        /// the finally block always follows the apply call.
        /// </summary>
        public uint ApplySegmentedSweepPowerCalibration(uint sessionId, short portNumber, bool applyCal)
        {
            uint retVal = 0;
            try
            {
                retVal = SegmentedSweepPowerCalibration.Instance().ApplySegmentedSweepPowerCalibration(this, SessionList[sessionId], sessionId, portNumber, applyCal);
            }
            catch (Exception ex)
            {
                retVal = this.HandleException(ex);
            }
            finally
            {
                if (SessionList.ContainsKey(sessionId)) SessionList[sessionId].SendCommit();
            }
            return retVal;
        }

        /// <summary>
        /// The existence flag comes back by ref and the status by return value, so a nonzero status
        /// means the flag should not be read.
        /// </summary>
        public uint DoesSegmentedSweepPowerCalibrationExist(uint sessionId, short portNumber, ref bool doesCalExist)
        {
            uint retVal = 0;
            try
            {
                retVal = SegmentedSweepPowerCalibration.Instance().DoesSegmentedSweepPowerCalibrationExist(this, SessionList[sessionId], sessionId, portNumber, ref doesCalExist);
            }
            catch (Exception ex)
            {
                retVal = this.HandleException(ex);
            }
            finally
            {
                if (SessionList.ContainsKey(sessionId)) SessionList[sessionId].SendCommit();
            }
            return retVal;
        }

        /// <summary>
        /// The path goes to the middle tier as given, without the isValidString check that the NxN
        /// file wrappers further down run first.
        /// </summary>
        public uint SaveSegmentedSweepPowerCalibration(uint sessionId, string fileNameWithPath)
        {
            uint retVal = 0;
            try
            {
                retVal = SegmentedSweepPowerCalibration.Instance().SaveSegmentedSweepPowerCalibration(this, SessionList[sessionId], sessionId, fileNameWithPath);
            }
            catch (Exception ex)
            {
                retVal = this.HandleException(ex);
            }
            finally
            {
                if (SessionList.ContainsKey(sessionId)) SessionList[sessionId].SendCommit();
            }
            return retVal;
        }

        /// <summary>
        /// Recall takes the path as given, with no validation in this layer, and returns the middle
        /// tier's status for the load.
        /// </summary>
        public uint RecallSegmentedSweepPowerCalibration(uint sessionId, string fileNameWithPath)
        {
            uint retVal = 0;
            try
            {
                retVal = SegmentedSweepPowerCalibration.Instance().RecallSegmentedSweepPowerCalibration(this, SessionList[sessionId], sessionId, fileNameWithPath);
            }
            catch (Exception ex)
            {
                retVal = this.HandleException(ex);
            }
            finally
            {
                if (SessionList.ContainsKey(sessionId)) SessionList[sessionId].SendCommit();
            }
            return retVal;
        }

        /// <summary>
        /// The receiver-calibration wrappers ignore the middle tier's result and return zero unless
        /// an exception is thrown, so a failure that is reported only by return value is not passed
        /// to the caller.
        /// </summary>
        public uint ApplyTestReceiverCal(uint sessionId, short portNumber, bool bApply)
        {
            uint retVal = 0;
            try
            {
                // The call's result is not captured, so retVal can only change in the catch block
                // and otherwise stays at zero.
                ReceiverCalibration.Instance().ApplyTestReceiverCal(this, SessionList[sessionId], sessionId, portNumber, bApply);
            }
            catch (Exception ex)
            {
                retVal = this.HandleException(ex);
            }
            finally
            {
                if (SessionList.ContainsKey(sessionId)) SessionList[sessionId].SendCommit();
            }
            return retVal;
        }

        /// <summary>
        /// bApply is filled by the middle tier. Because zero comes back unless something throws, a
        /// returned zero does not by itself show that the flag was written.
        /// </summary>
        public uint IsTestReceiverCalApplied(uint sessionId, short portNumber, ref bool bApply)
        {
            uint retVal = 0;
            try
            {
                ReceiverCalibration.Instance().IsTestReceiverCalApplied(this, SessionList[sessionId], sessionId, portNumber, ref bApply);
            }
            catch (Exception ex)
            {
                retVal = this.HandleException(ex);
            }
            finally
            {
                if (SessionList.ContainsKey(sessionId)) SessionList[sessionId].SendCommit();
            }
            return retVal;
        }

        /// <summary>
        /// Mirrors ApplyTestReceiverCal for the reference receiver. The middle tier's result is not
        /// kept, and the commit follows in finally.
        /// </summary>
        public uint ApplyReferenceReceiverCal(uint sessionId, short portNumber, bool bApply)
        {
            uint retVal = 0;
            try
            {
                ReceiverCalibration.Instance().ApplyReferenceReceiverCal(this, SessionList[sessionId], sessionId, portNumber, bApply);
            }
            catch (Exception ex)
            {
                retVal = this.HandleException(ex);
            }
            finally
            {
                if (SessionList.ContainsKey(sessionId)) SessionList[sessionId].SendCommit();
            }
            return retVal;
        }

        /// <summary>
        /// Reads the reference receiver's applied state through bApply. The return value stays zero
        /// unless the lookup or the call throws.
        /// </summary>
        public uint IsReferenceReceiverCalApplied(uint sessionId, short portNumber, ref bool bApply)
        {
            uint retVal = 0;
            try
            {
                ReceiverCalibration.Instance().IsReferenceReceiverCalApplied(this, SessionList[sessionId], sessionId, portNumber, ref bApply);
            }
            catch (Exception ex)
            {
                retVal = this.HandleException(ex);
            }
            finally
            {
                if (SessionList.ContainsKey(sessionId)) SessionList[sessionId].SendCommit();
            }
            return retVal;
        }

        /// <summary>
        /// The existence flag is the only result the middle tier can report here, because its
        /// status is not kept by this wrapper.
        /// </summary>
        public uint DoesTestReceiverCalExist(uint sessionId, short portNumber, ref bool exists)
        {
            uint retVal = 0;
            try
            {
                ReceiverCalibration.Instance().DoesTestReceiverCalExist(this, SessionList[sessionId], sessionId, portNumber, ref exists);
            }
            catch (Exception ex)
            {
                retVal = this.HandleException(ex);
            }
            finally
            {
                if (SessionList.ContainsKey(sessionId)) SessionList[sessionId].SendCommit();
            }
            return retVal;
        }

        /// <summary>
        /// Same pattern as DoesTestReceiverCalExist, but for the reference receiver of the given
        /// port.
        /// </summary>
        public uint DoesReferenceReceiverCalExist(uint sessionId, short portNumber, ref bool exists)
        {
            uint retVal = 0;
            try
            {
                ReceiverCalibration.Instance().DoesReferenceReceiverCalExist(this, SessionList[sessionId], sessionId, portNumber, ref exists);
            }
            catch (Exception ex)
            {
                retVal = this.HandleException(ex);
            }
            finally
            {
                if (SessionList.ContainsKey(sessionId)) SessionList[sessionId].SendCommit();
            }
            return retVal;
        }

        /// <summary>
        /// receiverType is passed as a raw short, and this layer applies no range check before
        /// forwarding it.
        /// </summary>
        public uint SetReceiverType(uint sessionId, short receiverType)
        {
            uint retVal = 0;
            try
            {
                ReceiverCalibration.Instance().SetReceiverType(this, SessionList[sessionId], sessionId, receiverType);
            }
            catch (Exception ex)
            {
                retVal = this.HandleException(ex);
            }
            finally
            {
                if (SessionList.ContainsKey(sessionId)) SessionList[sessionId].SendCommit();
            }
            return retVal;
        }

        /// <summary>
        /// The receiver type comes back through the ref parameter. A zero return only means that
        /// nothing threw.
        /// </summary>
        public uint GetReceiverType(uint sessionId, ref short receiverType)
        {
            uint retVal = 0;
            try
            {
                ReceiverCalibration.Instance().GetReceiverType(this, SessionList[sessionId], sessionId, ref receiverType);
            }
            catch (Exception ex)
            {
                retVal = this.HandleException(ex);
            }
            finally
            {
                if (SessionList.ContainsKey(sessionId)) SessionList[sessionId].SendCommit();
            }
            return retVal;
        }

        /// <summary>
        /// Receiver and driver ports are set through separate calls, and each call is followed by
        /// its own commit.
        /// </summary>
        public uint SetReceiverPort(uint sessionId, short portNumber)
        {
            uint retVal = 0;
            try
            {
                ReceiverCalibration.Instance().SetReceiverPort(this, SessionList[sessionId], sessionId, portNumber);
            }
            catch (Exception ex)
            {
                retVal = this.HandleException(ex);
            }
            finally
            {
                if (SessionList.ContainsKey(sessionId)) SessionList[sessionId].SendCommit();
            }
            return retVal;
        }

        /// <summary>
        /// portNumber is overwritten by the middle tier's value. On an exception it keeps whatever
        /// had been written before the throw.
        /// </summary>
        public uint GetReceiverPort(uint sessionId, ref short portNumber)
        {
            uint retVal = 0;
            try
            {
                ReceiverCalibration.Instance().GetReceiverPort(this, SessionList[sessionId], sessionId, ref portNumber);
            }
            catch (Exception ex)
            {
                retVal = this.HandleException(ex);
            }
            finally
            {
                if (SessionList.ContainsKey(sessionId)) SessionList[sessionId].SendCommit();
            }
            return retVal;
        }

        /// <summary>
        /// Sets the driver port with the same pattern as SetReceiverPort: the result is not kept,
        /// exceptions are mapped, and the commit follows in finally.
        /// </summary>
        public uint SetDriverPort(uint sessionId, short portNumber)
        {
            uint retVal = 0;
            try
            {
                ReceiverCalibration.Instance().SetDriverPort(this, SessionList[sessionId], sessionId, portNumber);
            }
            catch (Exception ex)
            {
                retVal = this.HandleException(ex);
            }
            finally
            {
                if (SessionList.ContainsKey(sessionId)) SessionList[sessionId].SendCommit();
            }
            return retVal;
        }

        /// <summary>
        /// Returns the driver port through the ref parameter, with a zero status unless an
        /// exception occurs.
        /// </summary>
        public uint GetDriverPort(uint sessionId, ref short portNumber)
        {
            uint retVal = 0;
            try
            {
                ReceiverCalibration.Instance().GetDriverPort(this, SessionList[sessionId], sessionId, ref portNumber);
            }
            catch (Exception ex)
            {
                retVal = this.HandleException(ex);
            }
            finally
            {
                if (SessionList.ContainsKey(sessionId)) SessionList[sessionId].SendCommit();
            }
            return retVal;
        }

        /// <summary>
        /// Starts a receiver calibration and then requests an IF calibration. The order is the
        /// reverse of the segmented-sweep path, where the IF request comes first.
        /// </summary>
        public uint PerformReceiverCalibration(uint sessionId)
        {
            uint retVal = 0;
            try
            {
                // Its result is not kept, so only the IF request's status, or an exception,
                // decides what this method returns.
                ReceiverCalibration.Instance().PerformReceiverCalibration(this, SessionList[sessionId], sessionId);
                // The IF request runs after the receiver calibration has already been started, so
                // a failed IF request cannot prevent that calibration from starting.
                retVal = this.RequestanIFCal(sessionId);
                // Returning from inside the try still runs the finally block, so the commit is
                // sent on this path too.
                if (retVal != (uint)VersionConstants.S_OK)
                    return retVal;
            }
            catch (Exception ex)
            {
                // An exception from the receiver calibration call is caught here before
                // RequestanIFCal runs, so in that case no IF request is made.
                retVal = this.HandleException(ex);
            }
            finally
            {
                if (SessionList.ContainsKey(sessionId)) SessionList[sessionId].SendCommit();
            }
            // When the IF request returns S_OK, the early return is skipped and that S_OK is
            // returned here after the commit.
            return retVal;
        }

        public uint WaitForReceiverCalibrationCompletion(uint sessionId, int waittimeinmillisecs, ref bool bComplete)
        {
            uint retVal = 0;
            try
            {
                // The wait time is forwarded in milliseconds without change. bComplete reports
                // whether completion was seen, and the return value stays zero unless something
                // throws.
                ReceiverCalibration.Instance().WaitForReceiverCalibrationCompletion(this, SessionList[sessionId], sessionId, waittimeinmillisecs, ref bComplete);
            }
            catch (Exception ex)
            {
                retVal = this.HandleException(ex);
            }
            finally
            {
                if (SessionList.ContainsKey(sessionId)) SessionList[sessionId].SendCommit();
            }
            return retVal;
        }

        /// <summary>
        /// Maps the middle tier's calibration status to a boolean. Only CalStatus.OK counts as
        /// success.
        /// </summary>
        public uint IsReceiverCalibrationSuccessful(uint sessionId, ref bool status)
        {
            uint retVal = 0;
            // Defaults to Failed, so if the middle tier leaves it unchanged the result reads as
            // unsuccessful.
            MTEnum.CalStatus calstatus = MTEnum.CalStatus.Failed;
            // The output is cleared before the try, so a caller sees false whenever an exception
            // is thrown.
            status = false;
            try
            {
                // The middle tier's return value is not kept, so calstatus is the only channel
                // through which it reports the outcome.
                ReceiverCalibration.Instance().IsReceiverCalibrationSuccessful(this, SessionList[sessionId], sessionId, ref calstatus);
                // Example: CalStatus.Failed, or any status other than OK, gives false, and
                // CalStatus.OK gives true.
                status = calstatus == MTEnum.CalStatus.OK;
            }
            catch (Exception ex)
            {
                retVal = this.HandleException(ex);
            }
            finally
            {
                if (SessionList.ContainsKey(sessionId)) SessionList[sessionId].SendCommit();
            }
            return retVal;
        }

        /// <summary>
        /// The file name is forwarded without validation, and any failure that is not thrown is not
        /// reflected in the returned status.
        /// </summary>
        public uint SaveReceiverCalibration(uint sessionId, string strFilename)
        {
            uint retVal = 0;
            try
            {
                ReceiverCalibration.Instance().SaveReceiverCalibration(this, SessionList[sessionId], sessionId, strFilename);
            }
            catch (Exception ex)
            {
                retVal = this.HandleException(ex);
            }
            finally
            {
                if (SessionList.ContainsKey(sessionId)) SessionList[sessionId].SendCommit();
            }
            return retVal;
        }

        /// <summary>
        /// Recall follows the same pattern as save: the name is passed through, the result is not
        /// kept, and the commit follows.
        /// </summary>
        public uint RecallReceiverCalibration(uint sessionId, string strFileName)
        {
            uint retVal = 0;
            try
            {
                ReceiverCalibration.Instance().RecallReceiverCalibration(this, SessionList[sessionId], sessionId, strFileName);
            }
            catch (Exception ex)
            {
                retVal = this.HandleException(ex);
            }
            finally
            {
                if (SessionList.ContainsKey(sessionId)) SessionList[sessionId].SendCommit();
            }
            return retVal;
        }

        /// <summary>
        /// Toggles whether the receiver calibration is applied to S-parameters. The middle tier's
        /// result is not kept.
        /// </summary>
        public uint ApplyReceiverCalibrationToSParameters(uint sessionId, bool bApply)
        {
            uint retVal = 0;
            try
            {
                ReceiverCalibration.Instance().ApplyReceiverCalibrationToSParameters(this, SessionList[sessionId], sessionId, bApply);
            }
            catch (Exception ex)
            {
                retVal = this.HandleException(ex);
            }
            finally
            {
                if (SessionList.ContainsKey(sessionId)) SessionList[sessionId].SendCommit();
            }
            return retVal;
        }

        /// <summary>
        /// Returns the applied state through bApply. The status is zero unless the lookup or the
        /// call throws.
        /// </summary>
        public uint IsReceiverCalibrationAppliedToSParameters(uint sessionId, ref bool bApply)
        {
            uint retVal = 0;
            try
            {
                ReceiverCalibration.Instance().IsReceiverCalibrationAppliedToSParameters(this, SessionList[sessionId], sessionId, ref bApply);
            }
            catch (Exception ex)
            {
                retVal = this.HandleException(ex);
            }
            finally
            {
                if (SessionList.ContainsKey(sessionId)) SessionList[sessionId].SendCommit();
            }
            return retVal;
        }

        /// <summary>
        /// The NxN wrappers have no finally block and send no commit, unlike the calibration
        /// wrappers above.
        /// </summary>
        public uint SetNXNDevice1Length(uint sessionId, double DeviceLength)
        {
            uint retVal = 0;
            try
            {
                // The setter ignores the middle tier's result, while the matching getter returns
                // it.
                NxN.Instance().SetNXNDevice1Length(this, SessionList[sessionId], sessionId, DeviceLength);
            }
            catch (Exception ex)
            {
                // Because there is no finally block, SendCommit is called neither after a
                // successful setter call nor after a thrown exception.
                retVal = this.HandleException(ex);
            }
            return retVal;
        }

        public uint GetNXNDevice1Length(uint sessionId, ref double DeviceLength)
        {
            uint retVal = 0;
            try
            {
                // The getter's status is returned, and DeviceLength is written by the middle tier
                // through the ref parameter.
                retVal = NxN.Instance().GetNXNDevice1Length(this, SessionList[sessionId], sessionId, ref DeviceLength);
            }
            catch (Exception ex)
            {
                retVal = this.HandleException(ex);
            }
            return retVal;
        }

        /// <summary>
        /// Same as the device 1 setter: the length is forwarded as a double, and only an exception
        /// changes the zero status.
        /// </summary>
        public uint SetNXNDevice2Length(uint sessionId, double DeviceLength)
        {
            uint retVal = 0;
            try
            {
                NxN.Instance().SetNXNDevice2Length(this, SessionList[sessionId], sessionId, DeviceLength);
            }
            catch (Exception ex)
            {
                retVal = this.HandleException(ex);
            }
            return retVal;
        }

        /// <summary>
        /// Returns the device 2 length by ref together with the middle tier's status.
        /// </summary>
        public uint GetNXNDevice2Length(uint sessionId, ref double DeviceLength)
        {
            uint retVal = 0;
            try
            {
                retVal = NxN.Instance().GetNXNDevice2Length(this, SessionList[sessionId], sessionId, ref DeviceLength);
            }
            catch (Exception ex)
            {
                retVal = this.HandleException(ex);
            }
            return retVal;
        }

        /// <summary>
        /// The device 3 setter also leaves out the middle tier's status and sends no commit.
        /// </summary>
        public uint SetNXNDevice3Length(uint sessionId, double DeviceLength)
        {
            uint retVal = 0;
            try
            {
                NxN.Instance().SetNXNDevice3Length(this, SessionList[sessionId], sessionId, DeviceLength);
            }
            catch (Exception ex)
            {
                retVal = this.HandleException(ex);
            }
            return retVal;
        }

        /// <summary>
        /// Returns the device 3 length by ref together with the middle tier's status.
        /// </summary>
        public uint GetNXNDevice3Length(uint sessionId, ref double DeviceLength)
        {
            uint retVal = 0;
            try
            {
                retVal = NxN.Instance().GetNXNDevice3Length(this, SessionList[sessionId], sessionId, ref DeviceLength);
            }
            catch (Exception ex)
            {
                retVal = this.HandleException(ex);
            }
            return retVal;
        }

        /// <summary>
        /// The de-embed flag is forwarded unchanged, and the status comes back as zero unless
        /// something throws.
        /// </summary>
        public uint SetNXNIFDeEmbed(uint sessionId, bool applyIFDeEmbed)
        {
            uint retVal = 0;
            try
            {
                NxN.Instance().SetNXNIFDeEmbed(this, SessionList[sessionId], sessionId, applyIFDeEmbed);
            }
            catch (Exception ex)
            {
                retVal = this.HandleException(ex);
            }
            return retVal;
        }

        /// <summary>
        /// Reads the de-embed flag back by ref and returns the middle tier's status, unlike its
        /// setter.
        /// </summary>
        public uint GetNXNIFDeEmbed(uint sessionId, ref bool applyIFDeEmbed)
        {
            uint retVal = 0;
            try
            {
                retVal = NxN.Instance().GetNXNIFDeEmbed(this, SessionList[sessionId], sessionId, ref applyIFDeEmbed);
            }
            catch (Exception ex)
            {
                retVal = this.HandleException(ex);
            }
            return retVal;
        }

        /// <summary>
        /// What true and false mean for the sweep direction is decided by the middle tier. This
        /// layer only passes the flag through.
        /// </summary>
        public uint SetNXNIFSweepDirection(uint sessionId, bool bDirection)
        {
            uint retVal = 0;
            try
            {
                NxN.Instance().SetNXNIFSweepDirection(this, SessionList[sessionId], sessionId, bDirection);
            }
            catch (Exception ex)
            {
                retVal = this.HandleException(ex);
            }
            return retVal;
        }

        /// <summary>
        /// Returns the sweep direction by ref with the middle tier's status.
        /// </summary>
        public uint GetNXNIFSweepDirection(uint sessionId, ref bool bDirection)
        {
            uint retVal = 0;
            try
            {
                retVal = NxN.Instance().GetNXNIFSweepDirection(this, SessionList[sessionId], sessionId, ref bDirection);
            }
            catch (Exception ex)
            {
                retVal = this.HandleException(ex);
            }
            return retVal;
        }

        /// <summary>
        /// Checks the file path with isValidString before handing it to the solver. An invalid path
        /// returns that check's status and the solver is not called.
        /// </summary>
        public uint SolveNXNModifiedIF(uint sessionId, string s2pFileNameWithPath)
        {
            uint retVal = 0;
            try
            {
                // isValidString takes the session id as well as the path. Its status is returned
                // unchanged whenever it is not S_OK.
                retVal = this.isValidString(s2pFileNameWithPath, sessionId);
                if (retVal == (uint)VersionConstants.S_OK)
                    retVal = NxN.Instance().SolveNXNModifiedIF(this, SessionList[sessionId], sessionId, s2pFileNameWithPath);
            }
            catch (Exception ex)
            {
                retVal = this.HandleException(ex);
            }
            return retVal;
        }

        public uint SolveNXNDevice1(uint sessionId, string s2pFileNameWithPath)
        {
            uint retVal = 0;
            try
            {
                // The same validate-then-solve order as SolveNXNModifiedIF, applied to device 1's
                // S2P file.
                retVal = this.isValidString(s2pFileNameWithPath, sessionId);
                if (retVal == (uint)VersionConstants.S_OK)
                    retVal = NxN.Instance().SolveNXNDevice1(this, SessionList[sessionId], sessionId, s2pFileNameWithPath);
            }
            catch (Exception ex)
            {
                retVal = this.HandleException(ex);
            }
            return retVal;
        }

        public uint SolveNXNDevice2(uint sessionId, string s2pFileNameWithPath)
        {
            uint retVal = 0;
            try
            {
                // The same validate-then-solve order, applied to device 2's S2P file.
                retVal = this.isValidString(s2pFileNameWithPath, sessionId);
                if (retVal == (uint)VersionConstants.S_OK)
                    retVal = NxN.Instance().SolveNXNDevice2(this, SessionList[sessionId], sessionId, s2pFileNameWithPath);
            }
            catch (Exception ex)
            {
                retVal = this.HandleException(ex);
            }
            return retVal;
        }

        public uint SolveNXNDevice3(uint sessionId, string s2pFileNameWithPath)
        {
            uint retVal = 0;
            try
            {
                // The same validate-then-solve order, applied to device 3's S2P file.
                retVal = this.isValidString(s2pFileNameWithPath, sessionId);
                if (retVal == (uint)VersionConstants.S_OK)
                    retVal = NxN.Instance().SolveNXNDevice3(this, SessionList[sessionId], sessionId, s2pFileNameWithPath);
            }
            catch (Exception ex)
            {
                retVal = this.HandleException(ex);
            }
            return retVal;
        }

        public uint LoadNXNIFDeEmbedS2PFile(uint sessionId, string IFDeEmbeds2pFileNameWithPath)
        {
            uint retVal = 0;
            try
            {
                // The IF de-embed S2P file is validated before loading, so a path rejected by
                // isValidString is never passed to the middle tier.
                retVal = this.isValidString(IFDeEmbeds2pFileNameWithPath, sessionId);
                if (retVal == (uint)VersionConstants.S_OK)
                    retVal = NxN.Instance().LoadNXNIFDeEmbedS2PFile(this, SessionList[sessionId], sessionId, IFDeEmbeds2pFileNameWithPath);
            }
            catch (Exception ex)
            {
                retVal = this.HandleException(ex);
            }
            return retVal;
        }

        /// <summary>
        /// Loads the three NxN S2P files only if all three paths pass validation.
        /// </summary>
        public uint LoadNXNS2PFiles(uint sessionId, string Dev1P2s2pFileNamePath, string Dev1P3s2pFileNamePath, string Dev2P3s2pFileNamePath)
        {
            uint retVal = 0;
            try
            {
                // The three validation codes are added together. The sum is S_OK only if each code
                // is zero, assuming S_OK is zero and the sum does not wrap. A nonzero sum is
                // returned as-is, so it may not match any single error code.
                retVal = this.isValidString(Dev1P2s2pFileNamePath, sessionId) + this.isValidString(Dev1P3s2pFileNamePath, sessionId) + this.isValidString(Dev2P3s2pFileNamePath, sessionId);
                // Example: if all three checks return zero, the sum is zero and all three files
                // are loaded. If one check returns code E and the other two return zero, E itself
                // is returned and nothing is loaded.
                if (retVal == (uint)VersionConstants.S_OK)
                    retVal = NxN.Instance().LoadNXNS2PFiles(this, SessionList[sessionId], sessionId, Dev1P2s2pFileNamePath, Dev1P3s2pFileNamePath, Dev2P3s2pFileNamePath);
            }
            catch (Exception ex)
            {
                retVal = this.HandleException(ex);
            }
            return retVal;
        }

        /// <summary>
        /// Selects whether one S1P file is used for one SOLT standard. The standard is picked by
        /// line type, connector, model and standard number.
        /// </summary>
        public uint SetUseS1PSOLTCalibration(uint sessionId, short linetypeCalMethod, short connectorId, short model,
            short calstandard, bool useS1P, string strFileName)
        {
            uint retVal = 0;
            try
            {
                // All four selectors, the flag and the file name are forwarded without validation
                // in this layer. The middle tier's status is returned, and the commit follows in
                // finally.
                retVal = S1PCalibration.Instance().SetUseS1PSOLTCalibration(this, SessionList[sessionId], sessionId, linetypeCalMethod,
                    connectorId, model, calstandard, useS1P, strFileName);
            }
            catch (Exception ex)
            {
                retVal = this.HandleException(ex);
            }
            finally
            {
                if (SessionList.ContainsKey(sessionId)) SessionList[sessionId].SendCommit();
            }
            return retVal;
        }

        public uint GetUseS1PSOLTCalibration(uint sessionId, short linetypeCalMethod, short connectorId, short model,
            short calstandard, ref bool useS1P, ref string strFileName)
        {
            uint retVal = 0;
            try
            {
                // useS1P and strFileName are both filled by the middle tier through ref for the
                // standard chosen by the four selectors.
                retVal = S1PCalibration.Instance().GetUseS1PSOLTCalibration(this, SessionList[sessionId], sessionId, linetypeCalMethod,
                    connectorId, model, calstandard, ref useS1P, ref strFileName);
            }
            catch (Exception ex)
            {
                retVal = this.HandleException(ex);
            }
            finally
            {
                if (SessionList.ContainsKey(sessionId)) SessionList[sessionId].SendCommit();
            }
            return retVal;
        }

        public uint SetUseS1PSSLTCalibration(uint sessionId, short linetypeCalMethod, short connectorId, short model,
            short calstandard, bool useS1P, string strFileName)
        {
            uint retVal = 0;
            try
            {
                // Same pattern as the SOLT setter, applied to the SSLT standard selection.
                retVal = S1PCalibration.Instance().SetUseS1PSSLTCalibration(this, SessionList[sessionId], sessionId, linetypeCalMethod,
                    connectorId, model, calstandard, useS1P, strFileName);
            }
            catch (Exception ex)
            {
                retVal = this.HandleException(ex);
            }
            finally
            {
                if (SessionList.ContainsKey(sessionId)) SessionList[sessionId].SendCommit();
            }
            return retVal;
        }

        public uint GetUseS1PSSLTCalibration(uint sessionId, short linetypeCalMethod, short connectorId, short model,
            short calstandard, ref bool useS1P, ref string strFileName)
        {
            uint retVal = 0;
            try
            {
                // Returns the SSLT flag and file name by ref, along with the middle tier's status.
                retVal = S1PCalibration.Instance().GetUseS1PSSLTCalibration(this, SessionList[sessionId], sessionId, linetypeCalMethod,
                    connectorId, model, calstandard, ref useS1P, ref strFileName);
            }
            catch (Exception ex)
            {
                retVal = this.HandleException(ex);
            }
            finally
            {
                if (SessionList.ContainsKey(sessionId)) SessionList[sessionId].SendCommit();
            }
            return retVal;
        }

        public uint SetUseS1PSSSTCalibration(uint sessionId, short linetypeCalMethod, short connectorId, short model,
            short calstandard, bool useS1P, string strFileName)
        {
            uint retVal = 0;
            try
            {
                // Same pattern as the SOLT setter, applied to the SSST standard selection.
                retVal = S1PCalibration.Instance().SetUseS1PSSSTCalibration(this, SessionList[sessionId], sessionId, linetypeCalMethod,
                    connectorId, model, calstandard, useS1P, strFileName);
            }
            catch (Exception ex)
            {
                retVal = this.HandleException(ex);
            }
            finally
            {
                if (SessionList.ContainsKey(sessionId)) SessionList[sessionId].SendCommit();
            }
            return retVal;
        }

        public uint GetUseS1PSSSTCalibration(uint sessionId, short linetypeCalMethod, short connectorId, short model,
            short calstandard, ref bool useS1P, ref string strFileName)
        {
            uint retVal = 0;
            try
            {
                // Returns the SSST flag and file name by ref. As with every wrapper that has a
                // finally block, the commit is sent whenever the session id is known.
                retVal = S1PCalibration.Instance().GetUseS1PSSSTCalibration(this, SessionList[sessionId], sessionId, linetypeCalMethod,
                    connectorId, model, calstandard, ref useS1P, ref strFileName);
            }
            catch (Exception ex)
            {
                retVal = this.HandleException(ex);
            }
            finally
            {
                if (SessionList.ContainsKey(sessionId)) SessionList[sessionId].SendCommit();
            }
            // Reached after the finally block, so the status comes from the middle tier or from
            // HandleException and never from the commit.
            return retVal;
        }
    }
}
