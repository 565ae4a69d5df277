/*
 * Exposes segmented-sweep, LRLM calibration, interpolation, marker-mode and adapter-removal
 * settings through the bridge interface. Most calls go to a singleton helper (SegmentedSweep,
 * LRXCalibration or AdapterRemovalCalibration); the rest read or write the session's application
 * objects directly. Every public method finds the session in SessionList by id, passes both this
 * bridge and the session to its target, and returns a uint status instead of throwing. Exceptions
 * become status codes through HandleException, and most methods commit the session in a finally
 * block guarded by ContainsKey. The two AC module methods call ValidateSession before touching
 * SessionList, and adapter removal turns a file-check result into an exception code.
 */
using System;
using CenterSpace.NMath.Core;

using AC_MiddleTierPublic;
using VNAException = AC_MiddleTierPublic.VNAException;
using AC_MiddleTierPublic;

namespace AC_BridgeLayer
{
    public partial class BridgeClass : IBridgeClass
    {
        #region IBridgeClass Members

        #region Segmented Sweep Flag methods

        /// <summary>
        /// Every session call in this class follows one pattern. Status starts at 0
        /// (ApplicationRunning), the helper's return value replaces it, and any exception is turned
        /// into a status code by HandleException. The session is committed in finally, so a change
        /// is committed even when the call fails.
        /// </summary>
        public uint AddFrequencyOrIndexBasedSegmentedSweepSegment(uint sessionId, short FreqOrIndex)
        {
            // This stays 0 only if the helper returns 0 and nothing throws.
            uint status = 0; // ApplicationRunning

            // Any exception from fetching the helper, from the SessionList lookup or from the
            // helper itself lands in the catch below, so failures reach the caller only through
            // the return value.
            try
            {
                // FreqOrIndex is forwarded unchecked; the helper decides which segment list it
                // selects and what an out-of-range value gives back.
                status = SegmentedSweep.Instance().AddFrequencyOrIndexBasedSegmentedSweepSegment(this, SessionList[sessionId], sessionId, FreqOrIndex);
            }

            catch (Exception e)
            {
                // Once an exception is caught, any value the helper might have returned is lost,
                // and the mapped code is the only result.
                status = HandleException(e);
            }
            finally
            {
                // This runs on success and on failure alike, so anything the helper changed before
                // throwing is still committed.
                if (SessionList.ContainsKey(sessionId)) SessionList[sessionId].SendCommit();
            }

            // The helper's own error codes and the codes made by HandleException both leave
            // through this one return as a plain uint.
            return status;
        }

        /// <summary>
        /// segment names the entry to remove in the list chosen by FreqOrIndex; any check of its
        /// range is left to the helper.
        /// </summary>
        public uint DeleteFrequencyOrIndexBasedSegmentedSweepSegment(uint sessionId, short FreqOrIndex, short segment)
        {
            uint status = 0; // ApplicationRunning

            try
            {
                status = SegmentedSweep.Instance().DeleteFrequencyOrIndexBasedSegmentedSweepSegment(this, SessionList[sessionId], sessionId, FreqOrIndex, segment);
            }

            catch (Exception e)
            {
                status = HandleException(e);
            }
            finally
            {
                // Testing ContainsKey before indexing keeps this finally from indexing an absent
                // id. An exception thrown out of finally would replace the status return and reach
                // the client unmapped.
                if (SessionList.ContainsKey(sessionId)) SessionList[sessionId].SendCommit();
            }

            return status;
        }

        /// <summary>
        /// numSegments is written only by the helper. If it throws, the caller's value is returned
        /// unchanged next to the error status.
        /// </summary>
        public uint QueryFrequencyOrIndexBasedSegmentedSweepNumberOfSegments(uint sessionId, short FreqOrIndex, ref short numSegments)
        {
            uint status = 0; // ApplicationRunning

            try
            {
                // numSegments is passed by ref, so the helper writes straight into the caller's
                // variable, and a write it makes before throwing is not undone here.
                status = SegmentedSweep.Instance().QueryFrequencyOrIndexBasedSegmentedSweepNumberOfSegments(this, SessionList[sessionId], sessionId, FreqOrIndex, ref numSegments);
            }

            catch (Exception e)
            {
                status = HandleException(e);
            }
            finally
            {
                // Even this read-only query commits, so it has the same session side effect as the
                // add, delete and clear calls.
                if (SessionList.ContainsKey(sessionId)) SessionList[sessionId].SendCommit();
            }

            return status;

        }

        /// <summary>
        /// This takes no segment index: the helper receives only the FreqOrIndex selector, so the
        /// whole list for that selector is its target.
        /// </summary>
        public uint ClearAllFrequencyOrIndexBasedSegmentedSweepSegments(uint sessionId, short FreqOrIndex)
        {
            uint status = 0; // ApplicationRunning

            try
            {
                status = SegmentedSweep.Instance().ClearAllFrequencyOrIndexBasedSegmentedSweepSegments(this, SessionList[sessionId], sessionId, FreqOrIndex);
            }

            catch (Exception e)
            {
                status = HandleException(e);
            }
            finally
            {
                if (SessionList.ContainsKey(sessionId)) SessionList[sessionId].SendCommit();
            }

            return status;

        }

        /// <summary>
        /// The path is passed through as given. Whether the file exists or can be written is
        /// decided by the helper, and any failure comes back as a status code.
        /// </summary>
        public uint SaveFrequencyOrIndexBasedSegmentedSweepConfiguration(uint sessionId, short FreqOrIndex, string fileNameWithPath)
        {
            uint status = 0; // ApplicationRunning

            try
            {
                // fileNameWithPath is not checked here for null, empty or relative form; any such
                // value reaches the helper unchanged.
                status = SegmentedSweep.Instance().SaveFrequencyOrIndexBasedSegmentedSweepConfiguration(this, SessionList[sessionId], sessionId, FreqOrIndex, fileNameWithPath);
            }

            catch (Exception e)
            {
                // Any exception raised during the save is turned into a status here, like every
                // other failure.
                status = HandleException(e);
            }
            finally
            {
                if (SessionList.ContainsKey(sessionId)) SessionList[sessionId].SendCommit();
            }

            return status;

        }

        /// <summary>
        /// Recall takes the same selector and full-path arguments as Save and also passes the path
        /// on without checking it.
        /// </summary>
        public uint RecallFrequencyOrIndexBasedSegmentedSweepConfiguration(uint sessionId, short FreqOrIndex, string fileNameWithPath)
        {
            uint status = 0; // ApplicationRunning

            try
            {
                status = SegmentedSweep.Instance().RecallFrequencyOrIndexBasedSegmentedSweepConfiguration(this, SessionList[sessionId], sessionId, FreqOrIndex, fileNameWithPath);
            }

            catch (Exception e)
            {
                status = HandleException(e);
            }
            finally
            {
                if (SessionList.ContainsKey(sessionId)) SessionList[sessionId].SendCommit();
            }

            return status;
        }


        #endregion

        #region Calibration Type Flag methods
        /// <summary>
        /// Method-selection and LRLM settings are forwarded to the LRXCalibration singleton. The
        /// same session object and its id are passed together so the helper can report against
        /// either.
        /// </summary>
        public uint SetCalMethod(uint sessionId, short calMethod)
        {
            // calMethod is a raw short with no range check at this layer. The helper answers an
            // unknown method value, either as a returned status or as an exception mapped below.
            uint status = 0; // ApplicationRunning

            try
            {
                status = LRXCalibration.Instance().SetCalMethod(this, SessionList[sessionId], sessionId, calMethod);
            }

            catch (Exception e)
            {
                status = HandleException(e);
            }
            finally
            {
                if (SessionList.ContainsKey(sessionId)) SessionList[sessionId].SendCommit();
            }

            return status;

        }

        /// <summary>
        /// Unlike the setters, this reader has no finally block, so the session is not committed
        /// after it.
        /// </summary>
        public uint GetCalMethod(uint sessionId, ref short calMethod)
        {
            // calMethod is written through ref by the helper, so on an exception it keeps whatever
            // value the caller passed in, unless the helper wrote it before throwing.
            uint status = 0; // ApplicationRunning

            try
            {
                status = LRXCalibration.Instance().GetCalMethod(this, SessionList[sessionId], sessionId, ref calMethod);
            }

            catch (Exception e)
            {
                status = HandleException(e);
            }

            return status;

        }

        /// <summary>
        /// Like GetCalMethod, this does not commit the session, whatever the outcome.
        /// </summary>
        public uint GetExistingCalMethod(uint sessionId, ref short calMethod)
        {
            // This has the same shape as GetCalMethod but is routed to the helper's
            // GetExistingCalMethod, with the same ref behaviour on failure.
            uint status = 0; // ApplicationRunning

            try
            {
                status = LRXCalibration.Instance().GetExistingCalMethod(this, SessionList[sessionId], sessionId, ref calMethod);
            }

            catch (Exception e)
            {
                status = HandleException(e);
            }

            return status;
        }

        /// <summary>
        /// refImpedance is forwarded as any double, zero, negative or NaN included; any limits are
        /// applied by the helper.
        /// </summary>
        public uint SetLRLMReferenceImpedance(uint sessionId, double refImpedance)
        {
            uint status = 0; // ApplicationRunning

            try
            {
                status = LRXCalibration.Instance().SetLRLMReferenceImpedance(this, SessionList[sessionId], sessionId, refImpedance);
            }

            catch (Exception e)
            {
                status = HandleException(e);
            }
            finally
            {
                if (SessionList.ContainsKey(sessionId)) SessionList[sessionId].SendCommit();
            }

            return status;

        }

        /// <summary>
        /// This getter still commits in finally, even though it only reads a value.
        /// </summary>
        public uint GetLRLMReferenceImpedance(uint sessionId, ref double refImpedance)
        {
            // refImpedance changes only if the helper writes it, so a caller should check the
            // returned status before using the value.
            uint status = 0; // ApplicationRunning

            try
            {
                status = LRXCalibration.Instance().GetLRLMReferenceImpedance(this, SessionList[sessionId], sessionId, ref refImpedance);
            }

            catch (Exception e)
            {
                status = HandleException(e);
            }
            finally
            {
                if (SessionList.ContainsKey(sessionId)) SessionList[sessionId].SendCommit();
            }

            return status;

        }

        /// <summary>
        /// refPlaneLocation is a short passed on with no range check and no conversion to an enum
        /// at this layer.
        /// </summary>
        public uint SetLRLMReferencePlaneLocation(uint sessionId, short refPlaneLocation)
        {
            uint status = 0; // ApplicationRunning

            try
            {
                status = LRXCalibration.Instance().SetLRLMReferencePlaneLocation(this, SessionList[sessionId], sessionId, refPlaneLocation);
            }

            catch (Exception e)
            {
                status = HandleException(e);
            }
            finally
            {
                if (SessionList.ContainsKey(sessionId)) SessionList[sessionId].SendCommit();
            }

            return status;

        }

        /// <summary>
        /// The location comes back through ref; a failed call leaves the caller's variable as it
        /// was passed in unless the helper had already written it.
        /// </summary>
        public uint GetLRLMReferencePlaneLocation(uint sessionId, ref short refPlaneLocation)
        {
            uint status = 0; // ApplicationRunning

            try
            {
                status = LRXCalibration.Instance().GetLRLMReferencePlaneLocation(this, SessionList[sessionId], sessionId, ref refPlaneLocation);
            }

            catch (Exception e)
            {
                status = HandleException(e);
            }
            finally
            {
                if (SessionList.ContainsKey(sessionId)) SessionList[sessionId].SendCommit();
            }

            return status;

        }

        /// <summary>
        /// numBands is forwarded unchecked, so zero or negative counts reach the helper. The Band1
        /// and Band2 setters below do not consult it at this layer.
        /// </summary>
        public uint SetLRLMNumberOfBands(uint sessionId, short numBands)
        {
            uint status = 0; // ApplicationRunning

            try
            {
                status = LRXCalibration.Instance().SetLRLMNumberOfBands(this, SessionList[sessionId], sessionId, numBands);
            }

            catch (Exception e)
            {
                status = HandleException(e);
            }
            finally
            {
                if (SessionList.ContainsKey(sessionId)) SessionList[sessionId].SendCommit();
            }

            return status;

        }

        /// <summary>
        /// numBands is filled by the helper; nothing in these methods keeps a copy of the band
        /// count between calls.
        /// </summary>
        public uint GetLRLMNumberOfBands(uint sessionId, ref short numBands)
        {
            uint status = 0; // ApplicationRunning

            try
            {
                status = LRXCalibration.Instance().GetLRLMNumberOfBands(this, SessionList[sessionId], sessionId, ref numBands);
            }

            catch (Exception e)
            {
                status = HandleException(e);
            }
            finally
            {
                if (SessionList.ContainsKey(sessionId)) SessionList[sessionId].SendCommit();
            }

            return status;

        }

        /// <summary>
        /// Device1 has three line settings (length, loss and frequency), each with its own call.
        /// Each call commits on its own, so setting all three produces three commits.
        /// </summary>
        public uint SetLRLMDevice1LineLength(uint sessionId, double lineLength)
        {
            uint status = 0; // ApplicationRunning

            try
            {
                // lineLength is forwarded with no unit conversion; how it is interpreted is left
                // to the helper.
                status = LRXCalibration.Instance().SetLRLMDevice1LineLength(this, SessionList[sessionId], sessionId, lineLength);
            }

            catch (Exception e)
            {
                status = HandleException(e);
            }
            finally
            {
                if (SessionList.ContainsKey(sessionId)) SessionList[sessionId].SendCommit();
            }

            return status;

        }

        public uint GetLRLMDevice1LineLength(uint sessionId, ref double lineLength)
        {
            uint status = 0; // ApplicationRunning

            try
            {
                status = LRXCalibration.Instance().GetLRLMDevice1LineLength(this, SessionList[sessionId], sessionId, ref lineLength);
            }

            catch (Exception e)
            {
                status = HandleException(e);
            }
            finally
            {
                if (SessionList.ContainsKey(sessionId)) SessionList[sessionId].SendCommit();
            }

            return status;

        }

        /// <summary>
        /// lineLoss is forwarded with no sign check or conversion; the helper interprets it.
        /// </summary>
        public uint SetLRLMDevice1LineLoss(uint sessionId, double lineLoss)
        {
            uint status = 0; // ApplicationRunning

            try
            {
                status = LRXCalibration.Instance().SetLRLMDevice1LineLoss(this, SessionList[sessionId], sessionId, lineLoss);
            }

            catch (Exception e)
            {
                status = HandleException(e);
            }
            finally
            {
                if (SessionList.ContainsKey(sessionId)) SessionList[sessionId].SendCommit();
            }

            return status;

        }

        public uint GetLRLMDevice1LineLoss(uint sessionId, ref double lineLoss)
        {
            uint status = 0; // ApplicationRunning

            try
            {
                status = LRXCalibration.Instance().GetLRLMDevice1LineLoss(this, SessionList[sessionId], sessionId, ref lineLoss);
            }

            catch (Exception e)
            {
                status = HandleException(e);
            }
            finally
            {
                if (SessionList.ContainsKey(sessionId)) SessionList[sessionId].SendCommit();
            }

            return status;

        }

        /// <summary>
        /// Nothing here orders the three Device1 line calls, so they reach the helper in whatever
        /// sequence the client makes them.
        /// </summary>
        public uint SetLRLMDevice1LineFrequency(uint sessionId, double lineFrequency)
        {
            uint status = 0; // ApplicationRunning

            try
            {
                status = LRXCalibration.Instance().SetLRLMDevice1LineFrequency(this, SessionList[sessionId], sessionId, lineFrequency);
            }

            catch (Exception e)
            {
                status = HandleException(e);
            }
            finally
            {
                if (SessionList.ContainsKey(sessionId)) SessionList[sessionId].SendCommit();
            }

            return status;

        }

        public uint GetLRLMDevice1LineFrequency(uint sessionId, ref double lineFrequency)
        {
            uint status = 0; // ApplicationRunning

            try
            {
                status = LRXCalibration.Instance().GetLRLMDevice1LineFrequency(this, SessionList[sessionId], sessionId, ref lineFrequency);
            }

            catch (Exception e)
            {
                status = HandleException(e);
            }
            finally
            {
                if (SessionList.ContainsKey(sessionId)) SessionList[sessionId].SendCommit();
            }

            return status;

        }

        /// <summary>
        /// device2 is a short selector for band 1, forwarded unchecked; it is not compared with the
        /// band count set earlier.
        /// </summary>
        public uint SetLRLMBand1Device2(uint sessionId, short device2)
        {
            uint status = 0; // ApplicationRunning

            try
            {
                status = LRXCalibration.Instance().SetLRLMBand1Device2(this, SessionList[sessionId], sessionId, device2);
            }

            catch (Exception e)
            {
                status = HandleException(e);
            }
            finally
            {
                if (SessionList.ContainsKey(sessionId)) SessionList[sessionId].SendCommit();
            }

            return status;

        }

        public uint GetLRLMBand1Device2(uint sessionId, ref short device2)
        {
            uint status = 0; // ApplicationRunning

            try
            {
                status = LRXCalibration.Instance().GetLRLMBand1Device2(this, SessionList[sessionId], sessionId, ref device2);
            }

            catch (Exception e)
            {
                status = HandleException(e);
            }
            finally
            {
                if (SessionList.ContainsKey(sessionId)) SessionList[sessionId].SendCommit();
            }

            return status;

        }

        /// <summary>
        /// Band1 Device2 has only a line-length setter and getter here, while Device1 and Device3
        /// also take loss and frequency.
        /// </summary>
        public uint SetLRLMBand1Device2LineLength(uint sessionId, double lineLength)
        {
            uint status = 0; // ApplicationRunning

            try
            {
                status = LRXCalibration.Instance().SetLRLMBand1Device2LineLength(this, SessionList[sessionId], sessionId, lineLength);
            }

            catch (Exception e)
            {
                status = HandleException(e);
            }
            finally
            {
                if (SessionList.ContainsKey(sessionId)) SessionList[sessionId].SendCommit();
            }

            return status;

        }

        public uint GetLRLMBand1Device2LineLength(uint sessionId, ref double lineLength)
        {
            uint status = 0; // ApplicationRunning

            try
            {
                status = LRXCalibration.Instance().GetLRLMBand1Device2LineLength(this, SessionList[sessionId], sessionId, ref lineLength);
            }

            catch (Exception e)
            {
                status = HandleException(e);
            }
            finally
            {
                if (SessionList.ContainsKey(sessionId)) SessionList[sessionId].SendCommit();
            }

            return status;

        }

        /// <summary>
        /// Band 1's reflectionType is a short selector. The offset length for a reflection type is
        /// set separately through SetLRLMBandReflectionTypeOffsetLength.
        /// </summary>
        public uint SetLRLMBand1ReflectionType(uint sessionId, short reflectionType)
        {
            uint status = 0; // ApplicationRunning

            try
            {
                status = LRXCalibration.Instance().SetLRLMBand1ReflectionType(this, SessionList[sessionId], sessionId, reflectionType);
            }

            catch (Exception e)
            {
                status = HandleException(e);
            }
            finally
            {
                if (SessionList.ContainsKey(sessionId)) SessionList[sessionId].SendCommit();
            }

            return status;

        }

        public uint GetLRLMBand1ReflectionType(uint sessionId, ref short reflectionType)
        {
            uint status = 0; // ApplicationRunning

            try
            {
                status = LRXCalibration.Instance().GetLRLMBand1ReflectionType(this, SessionList[sessionId], sessionId, ref reflectionType);
            }

            catch (Exception e)
            {
                status = HandleException(e);
            }
            finally
            {
                if (SessionList.ContainsKey(sessionId)) SessionList[sessionId].SendCommit();
            }

            return status;

        }

        /// <summary>
        /// Band 2 has two device selectors, device3 and device4, each set by its own call; band 1
        /// has only device2 among these methods.
        /// </summary>
        public uint SetLRLMBand2Device3(uint sessionId, short device3)
        {
            uint status = 0; // ApplicationRunning

            try
            {
                status = LRXCalibration.Instance().SetLRLMBand2Device3(this, SessionList[sessionId], sessionId, device3);
            }

            catch (Exception e)
            {
                status = HandleException(e);
            }
            finally
            {
                if (SessionList.ContainsKey(sessionId)) SessionList[sessionId].SendCommit();
            }

            return status;

        }

        public uint GetLRLMBand2Device3(uint sessionId, ref short device3)
        {
            uint status = 0; // ApplicationRunning

            try
            {
                status = LRXCalibration.Instance().GetLRLMBand2Device3(this, SessionList[sessionId], sessionId, ref device3);
            }

            catch (Exception e)
            {
                status = HandleException(e);
            }
            finally
            {
                if (SessionList.ContainsKey(sessionId)) SessionList[sessionId].SendCommit();
            }

            return status;

        }

        public uint SetLRLMBand2Device4(uint sessionId, short device4)
        {
            uint status = 0; // ApplicationRunning

            try
            {
                // device4 is set independently of device3, and this layer does not check that both
                // have been set before a measurement.
                status = LRXCalibration.Instance().SetLRLMBand2Device4(this, SessionList[sessionId], sessionId, device4);
            }

            catch (Exception e)
            {
                status = HandleException(e);
            }
            finally
            {
                if (SessionList.ContainsKey(sessionId)) SessionList[sessionId].SendCommit();
            }

            return status;

        }

        public uint GetLRLMBand2Device4(uint sessionId, ref short device4)
        {
            uint status = 0; // ApplicationRunning

            try
            {
                status = LRXCalibration.Instance().GetLRLMBand2Device4(this, SessionList[sessionId], sessionId, ref device4);
            }

            catch (Exception e)
            {
                status = HandleException(e);
            }
            finally
            {
                if (SessionList.ContainsKey(sessionId)) SessionList[sessionId].SendCommit();
            }

            return status;

        }

        /// <summary>
        /// Device3 mirrors Device1, with separate length, loss and frequency setters that each
        /// commit on their own.
        /// </summary>
        public uint SetLRLMDevice3LineLength(uint sessionId, double lineLength)
        {
            uint status = 0; // ApplicationRunning

            try
            {
                status = LRXCalibration.Instance().SetLRLMDevice3LineLength(this, SessionList[sessionId], sessionId, lineLength);
            }

            catch (Exception e)
            {
                status = HandleException(e);
            }
            finally
            {
                if (SessionList.ContainsKey(sessionId)) SessionList[sessionId].SendCommit();
            }

            return status;

        }

        public uint GetLRLMDevice3LineLength(uint sessionId, ref double lineLength)
        {
            uint status = 0; // ApplicationRunning

            try
            {
                status = LRXCalibration.Instance().GetLRLMDevice3LineLength(this, SessionList[sessionId], sessionId, ref lineLength);
            }

            catch (Exception e)
            {
                status = HandleException(e);
            }
            finally
            {
                if (SessionList.ContainsKey(sessionId)) SessionList[sessionId].SendCommit();
            }

            return status;

        }

        public uint SetLRLMDevice3LineLoss(uint sessionId, double lineLoss)
        {
            uint status = 0; // ApplicationRunning

            try
            {
                // Device3's loss goes to its own helper method, separate from Device1's, so
                // setting one leaves the other untouched at this layer.
                status = LRXCalibration.Instance().SetLRLMDevice3LineLoss(this, SessionList[sessionId], sessionId, lineLoss);
            }

            catch (Exception e)
            {
                status = HandleException(e);
            }
            finally
            {
                if (SessionList.ContainsKey(sessionId)) SessionList[sessionId].SendCommit();
            }

            return status;

        }

        public uint GetLRLMDevice3LineLoss(uint sessionId, ref double lineLoss)
        {
            uint status = 0; // ApplicationRunning

            try
            {
                status = LRXCalibration.Instance().GetLRLMDevice3LineLoss(this, SessionList[sessionId], sessionId, ref lineLoss);
            }

            catch (Exception e)
            {
                status = HandleException(e);
            }
            finally
            {
                if (SessionList.ContainsKey(sessionId)) SessionList[sessionId].SendCommit();
            }

            return status;

        }

        /// <summary>
        /// Device3's frequency is routed to a different helper method from Device1's, so the two
        /// values are kept apart.
        /// </summary>
        public uint SetLRLMDevice3LineFrequency(uint sessionId, double lineFrequency)
        {
            uint status = 0; // ApplicationRunning

            try
            {
                status = LRXCalibration.Instance().SetLRLMDevice3LineFrequency(this, SessionList[sessionId], sessionId, lineFrequency);
            }

            catch (Exception e)
            {
                status = HandleException(e);
            }
            finally
            {
                if (SessionList.ContainsKey(sessionId)) SessionList[sessionId].SendCommit();
            }

            return status;

        }

        public uint GetLRLMDevice3LineFrequency(uint sessionId, ref double lineFrequency)
        {
            uint status = 0; // ApplicationRunning

            try
            {
                status = LRXCalibration.Instance().GetLRLMDevice3LineFrequency(this, SessionList[sessionId], sessionId, ref lineFrequency);
            }

            catch (Exception e)
            {
                status = HandleException(e);
            }
            finally
            {
                if (SessionList.ContainsKey(sessionId)) SessionList[sessionId].SendCommit();
            }

            return status;

        }

        /// <summary>
        /// Band2 Device4, like Band1 Device2, takes only a line length at this layer.
        /// </summary>
        public uint SetLRLMBand2Device4LineLength(uint sessionId, double lineLength)
        {
            uint status = 0; // ApplicationRunning

            try
            {
                status = LRXCalibration.Instance().SetLRLMBand2Device4LineLength(this, SessionList[sessionId], sessionId, lineLength);
            }

            catch (Exception e)
            {
                status = HandleException(e);
            }
            finally
            {
                if (SessionList.ContainsKey(sessionId)) SessionList[sessionId].SendCommit();
            }

            return status;

        }

        public uint GetLRLMBand2Device4LineLength(uint sessionId, ref double lineLength)
        {
            uint status = 0; // ApplicationRunning

            try
            {
                status = LRXCalibration.Instance().GetLRLMBand2Device4LineLength(this, SessionList[sessionId], sessionId, ref lineLength);
            }

            catch (Exception e)
            {
                status = HandleException(e);
            }
            finally
            {
                if (SessionList.ContainsKey(sessionId)) SessionList[sessionId].SendCommit();
            }

            return status;

        }

        /// <summary>
        /// Band 2 keeps its own reflectionType, set apart from band 1's. The offset-length calls
        /// below take no band argument, so one offset per reflection type serves either band.
        /// </summary>
        public uint SetLRLMBand2ReflectionType(uint sessionId, short reflectionType)
        {
            uint status = 0; // ApplicationRunning

            try
            {
                status = LRXCalibration.Instance().SetLRLMBand2ReflectionType(this, SessionList[sessionId], sessionId, reflectionType);
            }

            catch (Exception e)
            {
                status = HandleException(e);
            }
            finally
            {
                if (SessionList.ContainsKey(sessionId)) SessionList[sessionId].SendCommit();
            }

            return status;

        }

        public uint GetLRLMBand2ReflectionType(uint sessionId, ref short reflectionType)
        {
            uint status = 0; // ApplicationRunning

            try
            {
                status = LRXCalibration.Instance().GetLRLMBand2ReflectionType(this, SessionList[sessionId], sessionId, ref reflectionType);
            }

            catch (Exception e)
            {
                status = HandleException(e);
            }
            finally
            {
                if (SessionList.ContainsKey(sessionId)) SessionList[sessionId].SendCommit();
            }

            return status;

        }

        /// <summary>
        /// reflectionType selects which offset length is set, so one call updates one reflection
        /// type only.
        /// </summary>
        public uint SetLRLMBandReflectionTypeOffsetLength(uint sessionId, short reflectionType, double reflectionTypeOffsetLength)
        {
            uint status = 0; // ApplicationRunning

            try
            {
                status = LRXCalibration.Instance().SetLRLMBandReflectionTypeOffsetLength(this, SessionList[sessionId], sessionId, reflectionType, reflectionTypeOffsetLength);
            }

            catch (Exception e)
            {
                status = HandleException(e);
            }
            finally
            {
                if (SessionList.ContainsKey(sessionId)) SessionList[sessionId].SendCommit();
            }

            return status;

        }

        /// <summary>
        /// reflectionType is an input only; the helper writes back only reflectionTypeOffsetLength
        /// through ref.
        /// </summary>
        public uint GetLRLMBandReflectionTypeOffsetLength(uint sessionId, short reflectionType, ref double reflectionTypeOffsetLength)
        {
            uint status = 0; // ApplicationRunning

            try
            {
                status = LRXCalibration.Instance().GetLRLMBandReflectionTypeOffsetLength(this, SessionList[sessionId], sessionId, reflectionType, ref reflectionTypeOffsetLength);
            }

            catch (Exception e)
            {
                status = HandleException(e);
            }
            finally
            {
                if (SessionList.ContainsKey(sessionId)) SessionList[sessionId].SendCommit();
            }

            return status;

        }

        /// <summary>
        /// The computed frequency comes back through the ref argument. The status tells whether
        /// that value was written.
        /// </summary>
        public uint CalculateLRLMBandBreakPoint(uint sessionId, ref double dBreakPointFrequency)
        {
            // Only the session is passed for this calculation, so whatever inputs it uses must
            // already be held by the session or the helper from earlier setter calls.
            uint status = 0; // ApplicationRunning

            try
            {
                status = LRXCalibration.Instance().CalculateLRLMBandBreakPoint(this, SessionList[sessionId], sessionId, ref dBreakPointFrequency);
            }

            catch (Exception e)
            {
                status = HandleException(e);
            }
            finally
            {
                if (SessionList.ContainsKey(sessionId)) SessionList[sessionId].SendCommit();
            }

            return status;

        }

        /// <summary>
        /// The mode chosen here decides whether the computed break point or the manual frequency
        /// applies. This layer forwards it without checking it.
        /// </summary>
        public uint ChooseLRLMCalBandBreakPointEntryMode(uint sessionId, short mode)
        {
            uint status = 0; // ApplicationRunning

            try
            {
                status = LRXCalibration.Instance().ChooseLRLMCalBandBreakPointEntryMode(this, SessionList[sessionId], sessionId, mode);
            }

            catch (Exception e)
            {
                status = HandleException(e);
            }
            finally
            {
                if (SessionList.ContainsKey(sessionId)) SessionList[sessionId].SendCommit();
            }

            return status;

        }

        /// <summary>
        /// This forwards only the frequency; the entry mode is chosen by its own call and is not
        /// touched here.
        /// </summary>
        public uint SetLRLMManualBreakPointFrequency(uint sessionId, double breakPointFrequency)
        {
            uint status = 0; // ApplicationRunning

            try
            {
                status = LRXCalibration.Instance().SetLRLMManualBreakPointFrequency(this, SessionList[sessionId], sessionId, breakPointFrequency);
            }

            catch (Exception e)
            {
                status = HandleException(e);
            }
            finally
            {
                if (SessionList.ContainsKey(sessionId)) SessionList[sessionId].SendCommit();
            }

            return status;

        }

        /// <summary>
        /// This returns the stored manual value through ref, which is separate from the output of
        /// CalculateLRLMBandBreakPoint.
        /// </summary>
        public uint GetLRLMManualBreakPointFrequency(uint sessionId, ref double breakPointFrequency)
        {
            uint status = 0; // ApplicationRunning

            try
            {
                status = LRXCalibration.Instance().GetLRLMManualBreakPointFrequency(this, SessionList[sessionId], sessionId, ref breakPointFrequency);
            }

            catch (Exception e)
            {
                status = HandleException(e);
            }
            finally
            {
                if (SessionList.ContainsKey(sessionId)) SessionList[sessionId].SendCommit();
            }

            return status;

        }

        /// <summary>
        /// portNumber and reflectiveDevice reach the helper unchecked, so range errors come back
        /// from it as status codes.
        /// </summary>
        public uint MeasureLRXReflectiveDevices(uint sessionId, short portNumber, short reflectiveDevice)
        {
            uint status = 0; // ApplicationRunning

            try
            {
                status = LRXCalibration.Instance().MeasureLRXReflectiveDevices(this, SessionList[sessionId], sessionId, portNumber, reflectiveDevice);
            }

            catch (Exception e)
            {
                status = HandleException(e);
            }
            finally
            {
                if (SessionList.ContainsKey(sessionId)) SessionList[sessionId].SendCommit();
            }

            return status;

        }

        /// <summary>
        /// deviceType and device together select what is measured. Both are forwarded unchecked.
        /// </summary>
        public uint MeasureLRXLineMatch(uint sessionId, short portNumber, short deviceType, short device)
        {
            uint status = 0; // ApplicationRunning

            try
            {
                status = LRXCalibration.Instance().MeasureLRXLineMatch(this, SessionList[sessionId], sessionId, portNumber, deviceType, device);
            }

            catch (Exception e)
            {
                status = HandleException(e);
            }
            finally
            {
                if (SessionList.ContainsKey(sessionId)) SessionList[sessionId].SendCommit();
            }

            return status;

        }

        #endregion

        #region Calibration Type Flag methods

        /// <summary>
        /// This writes the interpolation flag straight onto the session's calibrator instead of
        /// going through a helper. Status therefore stays 0 unless the property chain throws.
        /// </summary>
        public uint SetInterpolatedCalibrationStatus(uint sessionId, bool interpolatedCalStatus)
        {
            uint status = 0; // ApplicationRunning

            try
            {

                // If any link in this chain is null, the resulting exception is mapped by
                // HandleException, and the commit still runs.
                SessionList[sessionId].TRApp.RFCalibrator.Interpolation = interpolatedCalStatus;
            }

            catch (Exception e)
            {
                status = HandleException(e);
            }
            finally
            {
                if (SessionList.ContainsKey(sessionId)) SessionList[sessionId].SendCommit();
            }

            return status;
        }

        /// <summary>
        /// On failure, interpolatedCalStatus keeps the value the caller passed in.
        /// </summary>
        public uint GetInterpolatedCalibrationStatus(uint sessionId, ref bool interpolatedCalStatus)
        {

            // No helper is involved, so the value read is whatever the calibrator's Interpolation
            // property holds at this moment.
            uint status = 0; // ApplicationRunning

            try
            {

                interpolatedCalStatus = SessionList[sessionId].TRApp.RFCalibrator.Interpolation;
            }

            catch (Exception e)
            {
                status = HandleException(e);
            }
            finally
            {
                if (SessionList.ContainsKey(sessionId)) SessionList[sessionId].SendCommit();
            }

            return status;
        }

        #endregion

        #region Marker Type Flag methods

        /// <summary>
        /// Only 0 selects discrete marker mode. Every other value, including negatives, selects the
        /// non-discrete mode. For example, setting 5 and then calling GetMarkerMode gives 1.
        /// </summary>
        public uint SetMarkerMode(uint sessionId, short markerMode)
        {
            uint status = 0; // ApplicationRunning

            // TRApp is cast to IApplication to reach TraceCollection. If TRApp does not implement
            // that interface, the cast throws and the failure is mapped below.
            try
            {
                ((IApplication)SessionList[sessionId].TRApp).TraceCollection.ActiveTrace.MarkerCollection.IsDiscreteMode =
                    markerMode == 0 ? true : false;
            }

            catch (Exception e)
            {
                status = HandleException(e);
            }
            finally
            {
                if (SessionList.ContainsKey(sessionId)) SessionList[sessionId].SendCommit();
            }

            return status;
        }

        /// <summary>
        /// This only ever yields 0 (discrete) or 1, whatever value was originally passed to
        /// SetMarkerMode.
        /// </summary>
        public uint GetMarkerMode(uint sessionId, ref short markerMode)
        {
            // markerMode is assigned only after the whole chain and cast have been evaluated, so a
            // failure anywhere leaves the caller's value in place.
            uint status = 0; // ApplicationRunning

            try
            {
                // This acts on the active trace only, so the answer can change when another trace
                // becomes active.
                markerMode =
                    (short)(((IApplication)SessionList[sessionId].TRApp).TraceCollection.ActiveTrace.MarkerCollection.IsDiscreteMode ? 0 : 1);
            }

            catch (Exception e)
            {
                status = HandleException(e);
            }
            finally
            {
                if (SessionList.ContainsKey(sessionId)) SessionList[sessionId].SendCommit();
            }

            return status;
        }

        #endregion

        #region AdapterRemoval methods

        /// <summary>
        /// calInstructions is filled by the helper. On failure, the caller's string is left as it
        /// was.
        /// </summary>
        public uint GetAdapterRemovalCalibrationInstructions(uint sessionId, ref string calInstructions)
        {
            uint status = 0; // ApplicationRunning

            try
            {
                // Instructions come from the AdapterRemovalCalibration singleton, not from
                // LRXCalibration, so this region works through a separate helper.
                status = AdapterRemovalCalibration.Instance().GetAdapterRemovalCalibrationInstructions(this, SessionList[sessionId], sessionId, ref calInstructions);
            }

            catch (Exception e)
            {
                status = HandleException(e);
            }
            finally
            {
                if (SessionList.ContainsKey(sessionId)) SessionList[sessionId].SendCommit();
            }

            return status;

        }

        /// <summary>
        /// This converts a calibration-file check result into the exception code used when
        /// PerformAdapterRemovalCalibration throws. Values that are not listed, AllGood among them,
        /// fall through to the invalid-file code; a wrong-machine or mismatched pair is an incompatible file.
        /// </summary>
        private VNAException.ExceptionEnum MapCalFilesErrorEnumToExceptionEnum(MTEnum.CalFilesErrorEnum calfileserrorenum)
        {
            // This is the fallback for any enum value without a case below.
            VNAException.ExceptionEnum exceptionenum = VNAException.ExceptionEnum.ManualAdapterRemovalCalInvalidFile;

            // Each case assigns one of only two codes, so the switch sorts every file problem into
            // either invalid-file or incompatible-file.
            switch (calfileserrorenum)
            {
                // Corruption or mangling of either file gives the invalid-file code, the same code
                // as the default.
                case MTEnum.CalFilesErrorEnum.File1Corrupted:
                    exceptionenum = VNAException.ExceptionEnum.ManualAdapterRemovalCalInvalidFile;
                    break;
                case MTEnum.CalFilesErrorEnum.File2Corrupted:
                    exceptionenum = VNAException.ExceptionEnum.ManualAdapterRemovalCalInvalidFile;
                    break;
                case MTEnum.CalFilesErrorEnum.File1Mangled:
                    exceptionenum = VNAException.ExceptionEnum.ManualAdapterRemovalCalInvalidFile;
                    break;
                case MTEnum.CalFilesErrorEnum.File2Mangled:
                    exceptionenum = VNAException.ExceptionEnum.ManualAdapterRemovalCalInvalidFile;
                    break;
                // For example, File2IsForWrongMachine stops at its case below, and the method
                // returns ManualAdapterRemovalCalIncompatibleFile.
                case MTEnum.CalFilesErrorEnum.File1IsForWrongMachine:
                    exceptionenum = VNAException.ExceptionEnum.ManualAdapterRemovalCalIncompatibleFile;
                    break;
                case MTEnum.CalFilesErrorEnum.File2IsForWrongMachine:
                    exceptionenum = VNAException.ExceptionEnum.ManualAdapterRemovalCalIncompatibleFile;
                    break;
                case MTEnum.CalFilesErrorEnum.File1AndFile2NotCompatible:
                    exceptionenum = VNAException.ExceptionEnum.ManualAdapterRemovalCalIncompatibleFile;
                    break;
            }

            // PerformAdapterRemovalCalibration calls this only after finding a value other than
            // AllGood, so AllGood never arrives from that caller.
            return exceptionenum;

        }

        /// <summary>
        /// The helper's status is replaced when the file check reports anything other than AllGood.
        /// In that case a VNASystemException is thrown and HandleException turns it into the
        /// returned status.
        /// </summary>
        public uint PerformAdapterRemovalCalibration(uint sessionId, double adapterElectricalLengthinps, string file1WithFullPath, string file2WithFullPath)
        {
            // status first takes the helper's return and is replaced only if the file check fails
            // or something throws.
            uint status = 0; // ApplicationRunning
            // This starts at a failing value, so if the helper never writes outputstatus, the call
            // is reported as a file error rather than as success.
            MTEnum.CalFilesErrorEnum outputstatus = MTEnum.CalFilesErrorEnum.File1Corrupted;
            try
            {
                // adapterElectricalLengthinps and both file paths are forwarded as given.
                status = AdapterRemovalCalibration.Instance().PerformAdapterRemovalCalibration(this, SessionList[sessionId], sessionId, adapterElectricalLengthinps, file1WithFullPath, file2WithFullPath, ref outputstatus);
                // The file check runs even when the helper returned a nonzero status, and a bad
                // result overrides that status. Example: the helper returns 0 and sets
                // outputstatus to File2Mangled, the mapper gives
                // ManualAdapterRemovalCalInvalidFile, the throw lands in the catch, and
                // HandleException's code is returned.
                if (outputstatus != MTEnum.CalFilesErrorEnum.AllGood)
                {
                    // Throwing here sends the mapped file error through the same HandleException
                    // path as any other failure, so the client gets one kind of status.
                    throw new VNAException.VNASystemException(MapCalFilesErrorEnumToExceptionEnum(outputstatus), "PerformManualAdapterRemovalCalFiled", "CannotDetermine");
                }
            }

            catch (Exception e)
            {
                status = HandleException(e);
            }
            finally
            {
                if (SessionList.ContainsKey(sessionId)) SessionList[sessionId].SendCommit();
            }

            return status;

        }

        /// <summary>
        /// adapterLength is forwarded unchanged. PerformAdapterRemovalCalibration takes its own
        /// electrical length argument rather than reading this value at this layer.
        /// </summary>
        public uint SetAdapterRemovalCalibrationAdapterLength(uint sessionId, double adapterLength)
        {
            uint status = 0; // ApplicationRunning

            try
            {
                status = AdapterRemovalCalibration.Instance().SetAdapterRemovalCalibrationAdapterLength(this, SessionList[sessionId], sessionId, adapterLength);
            }

            catch (Exception e)
            {
                status = HandleException(e);
            }
            finally
            {
                if (SessionList.ContainsKey(sessionId)) SessionList[sessionId].SendCommit();
            }

            return status;

        }

        public uint GetAdapterRemovalCalibrationAdapterLength(uint sessionId, ref double adapterLength)
        {

            uint status = 0; // ApplicationRunning

            try
            {
                // The manual adapter length is read back through ref from the
                // AdapterRemovalCalibration helper.
                status = AdapterRemovalCalibration.Instance().GetAdapterRemovalCalibrationAdapterLength(this, SessionList[sessionId], sessionId, ref adapterLength);
            }

            catch (Exception e)
            {
                status = HandleException(e);
            }
            finally
            {
                if (SessionList.ContainsKey(sessionId)) SessionList[sessionId].SendCommit();
            }

            return status;

        }

        /// <summary>
        /// The AutoCal orientation and length are separate from the manual adapter length set by
        /// SetAdapterRemovalCalibrationAdapterLength.
        /// </summary>
        public uint SetAutoCalAdapterRemovalCalibrationAdapterPortOrientation(uint sessionId, short orientation)
        {
            uint status = 0; // ApplicationRunning

            try
            {
                // orientation is a short selector forwarded unchecked to the helper.
                status = AdapterRemovalCalibration.Instance().SetAutoCalAdapterRemovalCalibrationAdapterPortOrientation(this, SessionList[sessionId], sessionId, orientation);
            }

            catch (Exception e)
            {
                status = HandleException(e);
            }
            finally
            {
                if (SessionList.ContainsKey(sessionId)) SessionList[sessionId].SendCommit();
            }

            return status;

        } // public uint SetAutoCalAdapterRemovalCalibrationAdapterPortOrientation(uint sessionId, short orientation)

        public uint GetAutoCalAdapterRemovalCalibrationAdapterPortOrientation(uint sessionId, ref short orientation)
        {
            uint status = 0; // ApplicationRunning

            try
            {
                status = AdapterRemovalCalibration.Instance().GetAutoCalAdapterRemovalCalibrationAdapterPortOrientation(this, SessionList[sessionId], sessionId, ref orientation);
            }

            catch (Exception e)
            {
                status = HandleException(e);
            }
            finally
            {
                if (SessionList.ContainsKey(sessionId)) SessionList[sessionId].SendCommit();
            }

            return status;

        } // public uint GetAutoCalAdapterRemovalCalibrationAdapterPortOrientation(uint sessionId, ref short orientation)

        /// <summary>
        /// The AutoCal adapter length is forwarded unchanged, with no unit conversion at this
        /// layer.
        /// </summary>
        public uint SetAutoCalAdapterRemovalCalibrationAdapterLength(uint sessionId, double adapterLength)
        {
            uint status = 0; // ApplicationRunning

            try
            {
                status = AdapterRemovalCalibration.Instance().SetAutoCalAdapterRemovalCalibrationAdapterLength(this, SessionList[sessionId], sessionId, adapterLength);
            }

            catch (Exception e)
            {
                status = HandleException(e);
            }
            finally
            {
                if (SessionList.ContainsKey(sessionId)) SessionList[sessionId].SendCommit();
            }

            return status;

        } // public uint SetAutoCalAdapterRemovalCalibrationAdapterLength(uint sessionId, double adapterLength)

        public uint GetAutoCalAdapterRemovalCalibrationAdapterLength(uint sessionId, ref double adapterLength)
        {
            uint status = 0; // ApplicationRunning

            try
            {
                status = AdapterRemovalCalibration.Instance().GetAutoCalAdapterRemovalCalibrationAdapterLength(this, SessionList[sessionId], sessionId, ref adapterLength);
            }

            catch (Exception e)
            {
                status = HandleException(e);
            }
            finally
            {
                if (SessionList.ContainsKey(sessionId)) SessionList[sessionId].SendCommit();
            }

            return status;

        } // public uint GetAutoCalAdapterRemovalCalibrationAdapterLength(uint sessionId, ref double adapterLength)

        /// <summary>
        /// areWeReady is written by the helper. If the call fails, the caller's value is left
        /// unchanged.
        /// </summary>
        public uint IsAutoCalReadyForAdapterRemovalCalStep(uint sessionId, ref bool areWeReady)
        {
            uint status = 0; // ApplicationRunning

            try
            {
                status = AdapterRemovalCalibration.Instance().IsAutoCalReadyForAdapterRemovalCalStep(this, SessionList[sessionId], sessionId, ref areWeReady);
            }

            catch (Exception e)
            {
                status = HandleException(e);
            }
            finally
            {
                if (SessionList.ContainsKey(sessionId)) SessionList[sessionId].SendCommit();
            }

            return status;

        } // IsAutoCalReadyForAdapterRemovalCalStep(uint sessionId, ref bool areWeReady)

        /// <summary>
        /// This resumes an AutoCal sequence paused for the adapter removal step. Call it after
        /// IsAutoCalReadyForAdapterRemovalCalStep reports ready.
        /// </summary>
        public uint ContinueAutoCalAfterAdapterRemovalCalStep(uint sessionId)
        {
            uint status = 0; // ApplicationRunning

            try
            {
                // This call does not check readiness at this layer; it only forwards, so ordering
                // it after IsAutoCalReadyForAdapterRemovalCalStep is up to the caller.
                status = AdapterRemovalCalibration.Instance().ContinueAutoCalAfterAdapterRemovalCalStep(this, SessionList[sessionId], sessionId);
            }

            catch (Exception e)
            {
                status = HandleException(e);
            }
            finally
            {
                if (SessionList.ContainsKey(sessionId)) SessionList[sessionId].SendCommit();
            }

            return status;

        } // ContinueAutoCalAfterAdapterRemovalCalStep(uint sessionId)


        #endregion

        #region TALLENEX Module Int En methods   // TALLENEX Module Internally Enabled methods

        /// <summary>
        /// Unlike the other methods, this one validates the session before touching SessionList. An
        /// invalid id returns ValidateSession's status and never reaches the indexer.
        /// </summary>
        public uint IsAutoCalReadyForACModuleConnectionToPort2(uint sessionId, ref bool areWeReady)
        {
            uint status = 0; // ApplicationRunning
            // This method has no finally, so the session is never committed. It only reads a flag.
            try
            {
                // ValidateSession runs inside the outer try, so an exception from validation
                // itself is also mapped by HandleException.
                status = ValidateSession(sessionId);
                // areWeReady is assigned only for a valid session. Otherwise the caller's value is
                // kept.
                if (status == (uint)ErrorCodesEnum.NoError)
                {
                    try
                    {
                        // The flag is read from the session object itself, not from a helper
                        // singleton as in the adapter removal methods.
                        areWeReady = SessionList[sessionId].ConnectACModuleToPort2;
                    }

                    catch (Exception e)
                    {
                        // The inner catch rethrows so the outer catch is the single place that
                        // maps exceptions to a status.
                        throw e; // throw up to caller so exception is reported to client.
                    }
                }
            }

            catch (Exception e) { status = HandleException(e); }

            // For a valid session whose read succeeds, the value returned is whatever
            // ValidateSession gave, because nothing after it writes status.
            return status;

        } // IsAutoCalReadyForACModuleConnectionToPort2(uint sessionId, ref bool areWeReady)

        /// <summary>
        /// This validates first, like the method above. The commit is inside the validated branch,
        /// so an invalid session id is never committed.
        /// </summary>
        public uint ContinueCalibrationAfterACModulePort2Connection(uint sessionId)
        {
            uint status = 0; // ApplicationRunning
            try
            {
                // This is the same validation step as in
                // IsAutoCalReadyForACModuleConnectionToPort2, and exceptions from it are mapped by
                // the outer catch as well.
                status = ValidateSession(sessionId);
                if (status == (uint)ErrorCodesEnum.NoError)
                {
                    try
                    {
                        // The step is resumed only after validation succeeds. Exceptions from it
                        // still pass through the finally commit before being mapped.
                        SessionList[sessionId].ContinueCalibrationAfterACModulePort2Connection();
                    }

                    catch (Exception e)
                    {
                        throw e; // throw up to caller so exception is reported to client.
                    }
                    finally
                    {
                        // This is reached only for a valid session, and then whether or not the
                        // continue call throws.
                        SessionList[sessionId].SendCommit();
                    }
                }
            }

            catch (Exception e) { status = HandleException(e); }

            // On success, status still holds ValidateSession's result, because the continue call
            // returns nothing that could replace it.
            return status;

        } // ContinueCalibrationAfterACModulePort2Connection(uint sessionId)

          
        
        #endregion
        #endregion

    } // public partial class BridgeClass : IBridgeClass
} // namespace AC_BridgeLayer
