/*
 * Exposes a session's marker search, peak search, target search and limit testing settings as
 * calls that return a uint status. Each call follows the same path: ValidateSession, or
 * isValidString in SaveLimit, gates the work; trace and marker numbers are converted into MTEnum
 * values by ConversionFunctions or HelperFunctions; and the object to read or change is reached
 * from SessionList[sessionId] through TraceCollection, MarkerCollection, ActiveTrace or
 * SystemControl. Setters, search calls and the limit changes follow the change with SendCommit on
 * the same session, while getters only read a value into a ref argument. Any exception, including
 * the VNAArgumentException raised for a number that cannot be converted, goes to HandleException
 * in the outer catch, and its result becomes the returned status.
 */
using System;
using AC_MiddleTierPublic;
using AC_MiddleTierPublic.VNAException;

namespace AC_BridgeLayer
{
    public partial class BridgeClass : IBridgeClass
    {
     
        /// <summary>
        /// Reads the start of the search range that belongs to a trace's marker collection, not to
        /// a single marker. On success val holds the position and the status is VNA_NO_ERROR. If
        /// the session check fails, val is left as the caller passed it and that check's status is
        /// returned.
        /// </summary>
        public uint GetMarkerSearchRangeStart(uint sessionId, uint traceNum, ref double val)
        {
            // The status starts as success, so it changes only through ValidateSession or
            // HandleException; every method below opens the same way.
            uint status = VesuviusStatus.VNA_NO_ERROR;
            try
            {
                // A non-success status from the session check skips all further work and is
                // returned as is; no exception is raised for it.
                status = ValidateSession(sessionId);
                if (status == VesuviusStatus.VNA_NO_ERROR)
                {
                    MTEnum.TraceEnum validTraceNum = MTEnum.TraceEnum.Trace1;
                    // The trace number is mapped to a TraceEnum through the ref argument. When the
                    // mapping reports false, the method throws before indexing, so an unmapped
                    // number never reaches TraceCollection.
                    if (ConversionFunctions.GetAppropriateTraceNumEnum(traceNum, ref validTraceNum))
                    {
                        // The value is taken from SearchRange on the trace's MarkerCollection, so
                        // it is not tied to any marker number, and the method takes none.
                        val = SessionList[sessionId].TraceCollection[validTraceNum].MarkerCollection.SearchRange.StartPosition;
                    }
                    else
                    {
                        // This throw sits inside the outer try, so the catch below turns it into a
                        // status: callers see a range error as a return value, not as an
                        // exception.
                        throw new VNAArgumentException(ExceptionEnum.VNAInvalidRange, "Invalid range.", "Invalid");
                    }
                }
            }
            catch (Exception exc)
            {
                // Failures from the session lookup, the collection indexers or the property read
                // all end here, and whatever HandleException returns replaces the success status.
                status = HandleException(exc);
            }
            return status;
        }

        /// <summary>
        /// Writes the stop position of the trace's marker search range and commits the session. The
        /// new value goes straight to StopPosition with no bounds check at this layer; if that
        /// setter rejects it, the rejection surfaces as an exception and becomes the returned
        /// status.
        /// </summary>
        public uint SetMarkerSearchRangeStop(uint sessionId, uint traceNum, double val)
        {
            uint status = VesuviusStatus.VNA_NO_ERROR;
            try
            {
                status = ValidateSession(sessionId);
                if (status == VesuviusStatus.VNA_NO_ERROR)
                {
                    MTEnum.TraceEnum validTraceNum = MTEnum.TraceEnum.Trace1;
                    if (ConversionFunctions.GetAppropriateTraceNumEnum(traceNum, ref validTraceNum))
                    {
                        // The inner try exists for its finally: SendCommit runs whether the
                        // assignment succeeded or threw, and only after that does an exception
                        // continue to the outer catch.
                        try
                        {
                            SessionList[sessionId].TraceCollection[validTraceNum].MarkerCollection.SearchRange.StopPosition = val;
                        }
                        catch (Exception ex)
                        {
                            // throw ex passes the exception on to the outer catch; the stack trace
                            // it then carries starts at this line rather than inside the setter.
                            throw ex;
                        }
                        finally
                        {
                            // If SendCommit itself throws while an exception from the assignment
                            // is already propagating, the commit's exception replaces it and is
                            // the one HandleException receives.
                            SessionList[sessionId].SendCommit();
                        }
                    }
                    else
                    {
                        throw new VNAArgumentException(ExceptionEnum.VNAInvalidRange, "Invalid range.", "Invalid");
                    }
                }
            }
            catch (Exception exc)
            {
                status = HandleException(exc);
            }
            return status;
        }

        /// <summary>
        /// Counterpart of GetMarkerSearchRangeStart for the stop position; it reads StopPosition
        /// from the same SearchRange object that SetMarkerSearchRangeStop writes.
        /// </summary>
        public uint GetMarkerSearchRangeStop(uint sessionId, uint traceNum, ref double val)
        {
            uint status = VesuviusStatus.VNA_NO_ERROR;
            try
            {
                status = ValidateSession(sessionId);
                if (status == VesuviusStatus.VNA_NO_ERROR)
                {
                    MTEnum.TraceEnum validTraceNum = MTEnum.TraceEnum.Trace1;
                    if (ConversionFunctions.GetAppropriateTraceNumEnum(traceNum, ref validTraceNum))
                    {
                     
                        // Like the other getters in this file, this read is not followed by
                        // SendCommit.
                        val = SessionList[sessionId].TraceCollection[validTraceNum].MarkerCollection.SearchRange.StopPosition;
                    }
                    else
                    {
                        throw new VNAArgumentException(ExceptionEnum.VNAInvalidRange, "Invalid range.", "Invalid");
                    }
                }
            }
            catch (Exception exc)
            {
                status = HandleException(exc);
            }
            return status;
        }

        /// <summary>
        /// Sets the transition that one marker's peak search uses. The trace, marker and polarity
        /// numbers are all converted before the session object is touched. The polarity arrives as
        /// a uint and is mapped to a TransitionEnum, the same enum type that SetTargetTransition
        /// uses for target transitions.
        /// </summary>
        public uint SetMarkerPeakPolarity(uint sessionId, uint traceNum, uint markerNum, uint type)
        {
            uint status = VesuviusStatus.VNA_NO_ERROR;
            try
            {
                status = ValidateSession(sessionId);
                if (status == VesuviusStatus.VNA_NO_ERROR)
                {
                    MTEnum.TraceEnum validTraceNum = MTEnum.TraceEnum.Trace1;
                    MTEnum.MarkerEnum validMarkerNum = MTEnum.MarkerEnum.Marker1;
                    MTEnum.TransitionEnum validTransition = MTEnum.TransitionEnum.PosSenseTargetLeftEdge;
                    // The && chain short-circuits: a bad trace number stops the marker and
                    // polarity conversions from running. A failure in any of the three leads to
                    // the same VNAArgumentException, so the returned status does not tell which
                    // argument was out of range.
                    if (ConversionFunctions.GetAppropriateTraceNumEnum(traceNum, ref validTraceNum) && 
                        ConversionFunctions.GetAppropriateMarkerNum(markerNum, ref validMarkerNum) &&
                        ConversionFunctions.GetAppropriateMarkerPolarityType(type, ref validTransition))
                    {
                        try
                        {
                            // The path indexes the trace first and then the marker. If an indexer
                            // throws for a pair that both converters accepted, the finally still
                            // commits.
                            SessionList[sessionId].TraceCollection[validTraceNum].MarkerCollection[validMarkerNum].MarkerPeak.Polarity = validTransition;
                        }
                        catch (Exception ex)
                        {
                            throw ex;
                        }
                        finally
                        {
                            SessionList[sessionId].SendCommit();
                        }
                    }
                    else
                    {
                        // Every argument error in this file uses ExceptionEnum.VNAInvalidRange
                        // with the same message text; HandleException receives this exception in
                        // the outer catch.
                        throw new VNAArgumentException(ExceptionEnum.VNAInvalidRange, "Invalid range.", "Invalid");
                    }
                }
            }
            catch (Exception exc)
            {
                status = HandleException(exc);
            }
            return status;
        }

        /// <summary>
        /// Reads a marker's peak polarity and turns the TransitionEnum back into a uint with
        /// ConvertMarkerPolarityToUint32, so the caller receives a numeric code rather than the
        /// enum.
        /// </summary>
        public uint GetMarkerPeakPolarity(uint sessionId, uint traceNum, uint markerNum, ref uint type)
        {
            uint status = VesuviusStatus.VNA_NO_ERROR;
            try
            {
                status = ValidateSession(sessionId);
                if (status == VesuviusStatus.VNA_NO_ERROR)
                {
                    MTEnum.TraceEnum validTraceNum = MTEnum.TraceEnum.Trace1;
                    MTEnum.MarkerEnum validMarkerNum = MTEnum.MarkerEnum.Marker1;
                    if (ConversionFunctions.GetAppropriateTraceNumEnum(traceNum, ref validTraceNum) && 
                        ConversionFunctions.GetAppropriateMarkerNum(markerNum, ref validMarkerNum))
                    {
                     
                        // The type argument is assigned only after both the lookup and the
                        // conversion succeed; an exception in either leaves the caller's value
                        // unchanged.
                        type = ConversionFunctions.ConvertMarkerPolarityToUint32(SessionList[sessionId].TraceCollection[validTraceNum].MarkerCollection[validMarkerNum].MarkerPeak.Polarity);
                    }
                    else
                    {
                        throw new VNAArgumentException(ExceptionEnum.VNAInvalidRange, "Invalid range.", "Invalid");
                    }
                }
            }
            catch (Exception exc)
            {
                status = HandleException(exc);
            }
            return status;
        }

        /// <summary>
        /// Runs a Peak search on one marker's MarkerPeak object and reports through found whether
        /// it succeeded. A search that finds nothing still returns VNA_NO_ERROR; only found tells
        /// the caller, while the status reports errors in the call itself.
        /// </summary>
        public uint SearchPeak(uint sessionId, uint traceNum, uint markerNum, ref bool found)
        {
            uint status = VesuviusStatus.VNA_NO_ERROR;
            try
            {
                status = ValidateSession(sessionId);
                if (status == VesuviusStatus.VNA_NO_ERROR)
                {
                    MTEnum.TraceEnum validTraceNum = MTEnum.TraceEnum.Trace1;
                    MTEnum.MarkerEnum validMarkerNum = MTEnum.MarkerEnum.Marker1;
                    if (ConversionFunctions.GetAppropriateTraceNumEnum(traceNum, ref validTraceNum) && 
                        ConversionFunctions.GetAppropriateMarkerNum(markerNum, ref validMarkerNum))
                    {

                        // The MarkerPeak reference is held in a local, so the Search call and the
                        // later LastSearchFound read use the same object.
                        IMarkerPeak markerPeak = SessionList[sessionId].TraceCollection[validTraceNum].MarkerCollection[validMarkerNum].MarkerPeak;
                        markerPeak.Search(MTEnum.MarkerPeakSearchType.Peak);
                        // SendCommit comes after Search and before found is read, and here it is
                        // not in a finally: if Search throws, nothing is committed and found keeps
                        // its incoming value.
                        SessionList[sessionId].SendCommit();
                        // found is written only on this path; after a failed session check or a
                        // range error, the caller's value is returned unchanged, so the status has
                        // to be checked before found means anything.
                        found = markerPeak.LastSearchFound;
                    }
                    else
                    {
                        throw new VNAArgumentException(ExceptionEnum.VNAInvalidRange, "Invalid range.", "Invalid");
                    }
                }
            }
            catch (Exception exc)
            {
                status = HandleException(exc);
            }
            return status;
        }

        /// <summary>
        /// Same sequence as SearchPeak with the PeakLeft search type; the validation, the commit
        /// order and the meaning of found are the same.
        /// </summary>
        public uint SearchPeakLeft(uint sessionId, uint traceNum, uint markerNum, ref bool found)
        {
            uint status = VesuviusStatus.VNA_NO_ERROR;
            try
            {
                status = ValidateSession(sessionId);
                if (status == VesuviusStatus.VNA_NO_ERROR)
                {
                    MTEnum.TraceEnum validTraceNum = MTEnum.TraceEnum.Trace1;
                    MTEnum.MarkerEnum validMarkerNum = MTEnum.MarkerEnum.Marker1;
                    if (ConversionFunctions.GetAppropriateTraceNumEnum(traceNum, ref validTraceNum) && 
                        ConversionFunctions.GetAppropriateMarkerNum(markerNum, ref validMarkerNum))
                    {
                        IMarkerPeak markerPeak = SessionList[sessionId].TraceCollection[validTraceNum].MarkerCollection[validMarkerNum].MarkerPeak;
                        // Only the search type differs from SearchPeak and SearchPeakRight, so a
                        // change to the commit or result handling has to be made in all three.
                        markerPeak.Search(MTEnum.MarkerPeakSearchType.PeakLeft);
                        SessionList[sessionId].SendCommit();
                        found = markerPeak.LastSearchFound;
                    }
                    else
                    {
                        throw new VNAArgumentException(ExceptionEnum.VNAInvalidRange, "Invalid range.", "Invalid");
                    }
                }
            }
            catch (Exception exc)
            {
                status = HandleException(exc);
            }
            return status;
        }

        /// <summary>
        /// Right-hand variant of SearchPeak, passing PeakRight to the same Search call.
        /// </summary>
        public uint SearchPeakRight(uint sessionId, uint traceNum, uint markerNum, ref bool found)
        {
            uint status = VesuviusStatus.VNA_NO_ERROR;
            try
            {
                status = ValidateSession(sessionId);
                if (status == VesuviusStatus.VNA_NO_ERROR)
                {
                    MTEnum.TraceEnum validTraceNum = MTEnum.TraceEnum.Trace1;
                    MTEnum.MarkerEnum validMarkerNum = MTEnum.MarkerEnum.Marker1;
                    if (ConversionFunctions.GetAppropriateTraceNumEnum(traceNum, ref validTraceNum) && 
                        ConversionFunctions.GetAppropriateMarkerNum(markerNum, ref validMarkerNum))
                    {
                        IMarkerPeak markerPeak = SessionList[sessionId].TraceCollection[validTraceNum].MarkerCollection[validMarkerNum].MarkerPeak;
                        // Same order as the other peak searches: search, commit, then read
                        // LastSearchFound.
                        markerPeak.Search(MTEnum.MarkerPeakSearchType.PeakRight);
                        SessionList[sessionId].SendCommit();
                        found = markerPeak.LastSearchFound;
                    }
                    else
                    {
                        throw new VNAArgumentException(ExceptionEnum.VNAInvalidRange, "Invalid range.", "Invalid");
                    }
                }
            }
            catch (Exception exc)
            {
                status = HandleException(exc);
            }
            return status;
        }

        /// <summary>
        /// Sets the excursion value of one marker's peak search. The float is passed on as is; this
        /// layer checks only the trace and marker numbers, so values such as a negative excursion
        /// or NaN are left to the MarkerPeak setter to accept or reject.
        /// </summary>
        public uint SetPeakExcursion(uint sessionId, uint traceNum, uint markerNum, float excursion)
        {
            uint status = VesuviusStatus.VNA_NO_ERROR;
            try
            {
                status = ValidateSession(sessionId);
                if (status == VesuviusStatus.VNA_NO_ERROR)
                {
                    MTEnum.TraceEnum validTraceNum = MTEnum.TraceEnum.Trace1;
                    MTEnum.MarkerEnum validMarkerNum = MTEnum.MarkerEnum.Marker1;
                    if (ConversionFunctions.GetAppropriateTraceNumEnum(traceNum, ref validTraceNum) && 
                        ConversionFunctions.GetAppropriateMarkerNum(markerNum, ref validMarkerNum))
                    {
                        try
                        {
                            // The lookup is inside the inner try as well, so a failure while
                            // indexing the collections still reaches the finally, and SendCommit
                            // runs.
                            IMarkerPeak markerPeak = SessionList[sessionId].TraceCollection[validTraceNum].MarkerCollection[validMarkerNum].MarkerPeak;
                            markerPeak.Excursion = excursion;
                        }
                        catch (Exception ex)
                        {
                            throw ex;
                        }
                        finally
                        {
                            // The commit follows both a successful and a failed write; the caller
                            // learns the outcome of the write only through the status.
                            SessionList[sessionId].SendCommit();
                        }
                    }
                    else
                    {
                        throw new VNAArgumentException(ExceptionEnum.VNAInvalidRange, "Invalid range.", "Invalid");
                    }
                }
            }
            catch (Exception exc)
            {
                status = HandleException(exc);
            }
            return status;
        }

        /// <summary>
        /// Reads the peak excursion of one marker into the ref float, copied from
        /// MarkerPeak.Excursion with no conversion.
        /// </summary>
        public uint GetPeakExcursion(uint sessionId, uint traceNum, uint markerNum, ref float excursion)
        {
            uint status = VesuviusStatus.VNA_NO_ERROR;
            try
            {
                status = ValidateSession(sessionId);
                if (status == VesuviusStatus.VNA_NO_ERROR)
                {
                    MTEnum.TraceEnum validTraceNum = MTEnum.TraceEnum.Trace1;
                    MTEnum.MarkerEnum validMarkerNum = MTEnum.MarkerEnum.Marker1;
                    if (ConversionFunctions.GetAppropriateTraceNumEnum(traceNum, ref validTraceNum) && 
                        ConversionFunctions.GetAppropriateMarkerNum(markerNum, ref validMarkerNum))
                    {
                        IMarkerPeak markerPeak = SessionList[sessionId].TraceCollection[validTraceNum].MarkerCollection[validMarkerNum].MarkerPeak;
                        excursion = markerPeak.Excursion;
                    }
                    else
                    {
                        throw new VNAArgumentException(ExceptionEnum.VNAInvalidRange, "Invalid range.", "Invalid");
                    }
                }
            }
            catch (Exception exc)
            {
                status = HandleException(exc);
            }
            return status;
        }

        /// <summary>
        /// Sets the threshold used by one marker's peak search, with the same validate, write and
        /// commit sequence as SetPeakExcursion.
        /// </summary>
        public uint SetPeakThreshold(uint sessionId, uint traceNum, uint markerNum, float threshold)
        {
            uint status = VesuviusStatus.VNA_NO_ERROR;
            try
            {
                status = ValidateSession(sessionId);
                if (status == VesuviusStatus.VNA_NO_ERROR)
                {
                    MTEnum.TraceEnum validTraceNum = MTEnum.TraceEnum.Trace1;
                    MTEnum.MarkerEnum validMarkerNum = MTEnum.MarkerEnum.Marker1;
                    if (ConversionFunctions.GetAppropriateTraceNumEnum(traceNum, ref validTraceNum) && 
                        ConversionFunctions.GetAppropriateMarkerNum(markerNum, ref validMarkerNum))
                    {
                        try
                        {
                            IMarkerPeak markerPeak = SessionList[sessionId].TraceCollection[validTraceNum].MarkerCollection[validMarkerNum].MarkerPeak;
                            // The threshold is taken as a float and assigned without any scaling
                            // or unit conversion at this layer.
                            markerPeak.Threshold = threshold;
                        }
                        catch (Exception ex)
                        {
                            throw ex;
                        }
                        finally
                        {
                            SessionList[sessionId].SendCommit();
                        }
                    }
                    else
                    {
                        throw new VNAArgumentException(ExceptionEnum.VNAInvalidRange, "Invalid range.", "Invalid");
                    }
                }
            }
            catch (Exception exc)
            {
                status = HandleException(exc);
            }
            return status;
        }

        /// <summary>
        /// Reads the threshold from the same MarkerPeak property that SetPeakThreshold writes,
        /// without committing.
        /// </summary>
        public uint GetPeakThreshold(uint sessionId, uint traceNum, uint markerNum, ref float threshold)
        {
            uint status = VesuviusStatus.VNA_NO_ERROR;
            try
            {
                status = ValidateSession(sessionId);
                if (status == VesuviusStatus.VNA_NO_ERROR)
                {
                    MTEnum.TraceEnum validTraceNum = MTEnum.TraceEnum.Trace1;
                    MTEnum.MarkerEnum validMarkerNum = MTEnum.MarkerEnum.Marker1;
                    if (ConversionFunctions.GetAppropriateTraceNumEnum(traceNum, ref validTraceNum) && 
                        ConversionFunctions.GetAppropriateMarkerNum(markerNum, ref validMarkerNum))
                    {

                        IMarkerPeak markerPeak = SessionList[sessionId].TraceCollection[validTraceNum].MarkerCollection[validMarkerNum].MarkerPeak;
                        threshold = markerPeak.Threshold;
                    }
                    else
                    {
                        throw new VNAArgumentException(ExceptionEnum.VNAInvalidRange, "Invalid range.", "Invalid");
                    }
                }
            }
            catch (Exception exc)
            {
                status = HandleException(exc);
            }
            return status;
        }

        /// <summary>
        /// Sets the value that one marker's target search looks for. It goes to the MarkerTarget
        /// property rather than MarkerPeak, so a marker's target settings and peak settings are
        /// reached through different properties.
        /// </summary>
        public uint SetTargetValue(uint sessionId, uint traceNum, uint markerNum, float targetVal)
        {
            uint status = VesuviusStatus.VNA_NO_ERROR;
            try
            {
                status = ValidateSession(sessionId);
                if (status == VesuviusStatus.VNA_NO_ERROR)
                {
                    MTEnum.TraceEnum validTraceNum = MTEnum.TraceEnum.Trace1;
                    MTEnum.MarkerEnum validMarkerNum = MTEnum.MarkerEnum.Marker1;
                    if (ConversionFunctions.GetAppropriateTraceNumEnum(traceNum, ref validTraceNum) &&
                        ConversionFunctions.GetAppropriateMarkerNum(markerNum, ref validMarkerNum))
                    {
                        try
                        {
                            // As in the peak setters, the lookup sits inside the inner try, so the
                            // finally commits even when an indexer throws.
                            IMarkerTarget markerTarget = SessionList[sessionId].TraceCollection[validTraceNum].MarkerCollection[validMarkerNum].MarkerTarget;
                            markerTarget.TargetValue = targetVal;
                        }
                        catch (Exception ex)
                        {
                            throw ex;
                        }
                        finally
                        {
                            SessionList[sessionId].SendCommit();
                        }
                    }
                    else
                    {
                        throw new VNAArgumentException(ExceptionEnum.VNAInvalidRange, "Invalid range.", "Invalid");
                    }
                }
            }
            catch (Exception exc)
            {
                status = HandleException(exc);
            }
            return status;
        }

        /// <summary>
        /// Reads the target value into the ref float; on any error, the caller's value is left as
        /// it was passed.
        /// </summary>
        public uint GetTargetValue(uint sessionId, uint traceNum, uint markerNum, ref float targetVal)
        {
            uint status = VesuviusStatus.VNA_NO_ERROR;
            try
            {
                status = ValidateSession(sessionId);
                if (status == VesuviusStatus.VNA_NO_ERROR)
                {
                    MTEnum.TraceEnum validTraceNum = MTEnum.TraceEnum.Trace1;
                    MTEnum.MarkerEnum validMarkerNum = MTEnum.MarkerEnum.Marker1;
                    if (ConversionFunctions.GetAppropriateTraceNumEnum(traceNum, ref validTraceNum) && 
                        ConversionFunctions.GetAppropriateMarkerNum(markerNum, ref validMarkerNum))
                    {
                    
                        IMarkerTarget markerTarget = SessionList[sessionId].TraceCollection[validTraceNum].MarkerCollection[validMarkerNum].MarkerTarget;
                        targetVal = markerTarget.TargetValue;
                    }
                    else
                    {
                        throw new VNAArgumentException(ExceptionEnum.VNAInvalidRange, "Invalid range.", "Invalid");
                    }
                }
            }
            catch (Exception exc)
            {
                status = HandleException(exc);
            }
            return status;
        }

        /// <summary>
        /// Sets the transition that a marker's target search uses. Unlike SetMarkerPeakPolarity, it
        /// checks the trace and marker numbers first and the transition code in a second, nested
        /// step. Both failures raise the same VNAArgumentException, so the caller sees one status
        /// either way.
        /// </summary>
        public uint SetTargetTransition(uint sessionId, uint traceNum, uint markerNum, uint type)
        {
            uint status = VesuviusStatus.VNA_NO_ERROR;
            try
            {
                status = ValidateSession(sessionId);
                if (status == VesuviusStatus.VNA_NO_ERROR)
                {
                    MTEnum.TraceEnum validTraceNum = MTEnum.TraceEnum.Trace1;
                    MTEnum.MarkerEnum validMarkerNum = MTEnum.MarkerEnum.Marker1;
                    if (ConversionFunctions.GetAppropriateTraceNumEnum(traceNum, ref validTraceNum) && 
                        ConversionFunctions.GetAppropriateMarkerNum(markerNum, ref validMarkerNum))
                    {
                      
                        MTEnum.TransitionEnum validTransition = MTEnum.TransitionEnum.PosSenseTargetLeftEdge;
                        // The polarity converter is reused here for target transitions, so this
                        // method and SetMarkerPeakPolarity go through the same conversion of type
                        // codes.
                        if (ConversionFunctions.GetAppropriateMarkerPolarityType(type, ref validTransition))
                        {
                            try
                            {
                                IMarkerTarget markerTarget = SessionList[sessionId].TraceCollection[validTraceNum].MarkerCollection[validMarkerNum].MarkerTarget;
                                markerTarget.Transition = validTransition;
                            }
                            catch (Exception ex)
                            {
                                throw ex;
                            }
                            finally
                            {
                                // A commit happens only after the type code has been accepted; a
                                // rejected code throws outside the inner try, so nothing is
                                // committed for it.
                                SessionList[sessionId].SendCommit();
                            }
                        }
                        else
                        {

                            // Reached when the trace and marker numbers are valid but the type
                            // code is not.
                            throw new VNAArgumentException(ExceptionEnum.VNAInvalidRange, "Invalid range.", "Invalid");
                        }                    
                   }
                   else
                   {
                       // Reached when the trace or marker number is out of range; the type code is
                       // not examined in that case.
                       throw new VNAArgumentException(ExceptionEnum.VNAInvalidRange, "Invalid range.", "Invalid");
                   }
                }
            }
            catch (Exception exc)
            {
                status = HandleException(exc);
            }
            return status;
        }

        /// <summary>
        /// Reads a marker's target transition and returns it as a uint through
        /// ConvertMarkerPolarityToUint32, the same conversion GetMarkerPeakPolarity uses.
        /// </summary>
        public uint GetTargetTransition(uint sessionId, uint traceNum, uint markerNum, ref uint type)
        {
            uint status = VesuviusStatus.VNA_NO_ERROR;
            try
            {
                status = ValidateSession(sessionId);
                if (status == VesuviusStatus.VNA_NO_ERROR)
                {
                    MTEnum.TraceEnum validTraceNum = MTEnum.TraceEnum.Trace1;
                    MTEnum.MarkerEnum validMarkerNum = MTEnum.MarkerEnum.Marker1;
                    if (ConversionFunctions.GetAppropriateTraceNumEnum(traceNum, ref validTraceNum) && 
                        ConversionFunctions.GetAppropriateMarkerNum(markerNum, ref validMarkerNum))
                    {
                        MTEnum.TransitionEnum validTransition = MTEnum.TransitionEnum.PosSenseTargetLeftEdge;
                        IMarkerTarget markerTarget = SessionList[sessionId].TraceCollection[validTraceNum].MarkerCollection[validMarkerNum].MarkerTarget;
                        validTransition = markerTarget.Transition;
                        // The type argument is written only after the Transition read and the
                        // conversion both succeed; an exception in either leaves the caller's
                        // value as passed.
                        type = ConversionFunctions.ConvertMarkerPolarityToUint32(validTransition);

                    }
                    else
                    {
                        throw new VNAArgumentException(ExceptionEnum.VNAInvalidRange, "Invalid range.", "Invalid");
                    }
                }
            }
            catch (Exception exc)
            {
                status = HandleException(exc);
            }
            return status;
        }

        /// <summary>
        /// Runs a Target search on one marker's MarkerTarget object. As in SearchPeak, failing to
        /// find the target is reported through found, not through the status.
        /// </summary>
        public uint SearchTarget(uint sessionId, uint traceNum, uint markerNum, ref bool found)
        {
            uint status = VesuviusStatus.VNA_NO_ERROR;
            try
            {
                status = ValidateSession(sessionId);
                if (status == VesuviusStatus.VNA_NO_ERROR)
                {
                    MTEnum.TraceEnum validTraceNum = MTEnum.TraceEnum.Trace1;
                    MTEnum.MarkerEnum validMarkerNum = MTEnum.MarkerEnum.Marker1;
                    if (ConversionFunctions.GetAppropriateTraceNumEnum(traceNum, ref validTraceNum) && 
                        ConversionFunctions.GetAppropriateMarkerNum(markerNum, ref validMarkerNum))
                    {

                        IMarkerTarget markerTarget = SessionList[sessionId].TraceCollection[validTraceNum].MarkerCollection[validMarkerNum].MarkerTarget;
                        // The order is Search, then SendCommit, then LastSearchFound, as in the
                        // peak searches, with the commit outside any finally, so a Search that
                        // throws skips the commit.
                        markerTarget.Search(MTEnum.MarkerTargetSearchType.Target);
                        SessionList[sessionId].SendCommit();
                        found = markerTarget.LastSearchFound;
                    }
                    else
                    {
                        throw new VNAArgumentException(ExceptionEnum.VNAInvalidRange, "Invalid range.", "Invalid");
                    }
                }
            }
            catch (Exception exc)
            {
                status = HandleException(exc);
            }
            return status;
        }

        /// <summary>
        /// Left variant of SearchTarget using TargetLeft; otherwise the code matches SearchTarget
        /// line for line.
        /// </summary>
        public uint SearchTargetLeft(uint sessionId, uint traceNum, uint markerNum, ref bool found)
        {
            uint status = VesuviusStatus.VNA_NO_ERROR;
            try
            {
                status = ValidateSession(sessionId);
                if (status == VesuviusStatus.VNA_NO_ERROR)
                {
                    MTEnum.TraceEnum validTraceNum = MTEnum.TraceEnum.Trace1;
                    MTEnum.MarkerEnum validMarkerNum = MTEnum.MarkerEnum.Marker1;
                    if (ConversionFunctions.GetAppropriateTraceNumEnum(traceNum, ref validTraceNum) && 
                        ConversionFunctions.GetAppropriateMarkerNum(markerNum, ref validMarkerNum))
                    {
                        IMarkerTarget markerTarget = SessionList[sessionId].TraceCollection[validTraceNum].MarkerCollection[validMarkerNum].MarkerTarget;
                        markerTarget.Search(MTEnum.MarkerTargetSearchType.TargetLeft);
                        SessionList[sessionId].SendCommit();
                        found = markerTarget.LastSearchFound;
                    }
                    else
                    {
                        throw new VNAArgumentException(ExceptionEnum.VNAInvalidRange, "Invalid range.", "Invalid");
                    }
                }
            }
            catch (Exception exc)
            {
                status = HandleException(exc);
            }
            return status;
        }

        /// <summary>
        /// Right variant of SearchTarget using TargetRight, with the same search, commit and read
        /// order.
        /// </summary>
        public uint SearchTargetRight(uint sessionId, uint traceNum, uint markerNum, ref bool found)
        {
            uint status = VesuviusStatus.VNA_NO_ERROR;
            try
            {
                status = ValidateSession(sessionId);
                if (status == VesuviusStatus.VNA_NO_ERROR)
                {
                    MTEnum.TraceEnum validTraceNum = MTEnum.TraceEnum.Trace1;
                    MTEnum.MarkerEnum validMarkerNum = MTEnum.MarkerEnum.Marker1;
                    if (ConversionFunctions.GetAppropriateTraceNumEnum(traceNum, ref validTraceNum) && 
                        ConversionFunctions.GetAppropriateMarkerNum(markerNum, ref validMarkerNum))
                    {
                        IMarkerTarget markerTarget = SessionList[sessionId].TraceCollection[validTraceNum].MarkerCollection[validMarkerNum].MarkerTarget;
                        markerTarget.Search(MTEnum.MarkerTargetSearchType.TargetRight);
                        SessionList[sessionId].SendCommit();
                        found = markerTarget.LastSearchFound;
                    }
                    else
                    {
                        throw new VNAArgumentException(ExceptionEnum.VNAInvalidRange, "Invalid range.", "Invalid");
                    }
                }
            }
            catch (Exception exc)
            {
                status = HandleException(exc);
            }
            return status;
        }

        /// <summary>
        /// Turns limit testing on or off for whichever trace the session currently reports as
        /// ActiveTrace, so no trace number is taken or checked. The result depends on session state
        /// at the time of the call: if the active trace changes between two calls, they act on
        /// different traces.
        /// </summary>
        public uint SetLimitTestingOnOffForActiveTrace(uint sessionId, bool onOff)
        {
            uint status = VesuviusStatus.VNA_NO_ERROR;
            try
            {
                status = ValidateSession(sessionId);
                if (status == VesuviusStatus.VNA_NO_ERROR)
                {
                    try
                    {
                        // true calls TestOn and false calls TestOff; at this layer there is no
                        // third state.
                        if (onOff)
                        {
                            SessionList[sessionId].ActiveTrace.LimitController.TestOn();
                        }
                        else
                        {
                            SessionList[sessionId].ActiveTrace.LimitController.TestOff();
                        }
                    }
                    catch (Exception ex)
                    {
                        throw ex;
                    }
                    finally
                    {
                        // The commit runs after either branch, including when TestOn or TestOff
                        // throws.
                        SessionList[sessionId].SendCommit();
                    }
                }
            }
            catch (Exception exc)
            {
                status = HandleException(exc);
            }
            return status;

        }

        /// <summary>
        /// Reads IsTesting of the trace that is active now, which need not be the trace an earlier
        /// SetLimitTestingOnOffForActiveTrace call switched.
        /// </summary>
        public uint GetLimitTestingOnOffForActiveTrace(uint sessionId, ref bool onOff)
        {
            uint status = VesuviusStatus.VNA_NO_ERROR;
            try
            {
                status = ValidateSession(sessionId);
                if (status == VesuviusStatus.VNA_NO_ERROR)
                {
                    // No trace validation is needed here because the trace comes from the session;
                    // a failure while reading ActiveTrace still becomes a status through the
                    // catch.
                    onOff = SessionList[sessionId].ActiveTrace.LimitController.IsTesting;
                }
            }
            catch (Exception exc)
            {
                status = HandleException(exc);
            }
            return status;
        }

        /// <summary>
        /// Per-trace form of SetLimitTestingOnOffForActiveTrace. The trace number is checked by
        /// HelperFunctions.ValidateProperTraceNum rather than
        /// ConversionFunctions.GetAppropriateTraceNumEnum, which the marker methods use, so the
        /// accepted range is whatever that helper defines.
        /// </summary>
        public uint SetLimitTestingOnOff(uint sessionId, uint traceNum, bool onOff)
        {
            uint status = VesuviusStatus.VNA_NO_ERROR;
            try
            {
                status = ValidateSession(sessionId);
                if (status == VesuviusStatus.VNA_NO_ERROR)
                {
                    MTEnum.TraceEnum properTraceNum = MTEnum.TraceEnum.Trace1;
                    // traceNum is cast to int before validation. In the default unchecked context,
                    // a value above int.MaxValue wraps to a negative number (4294967295 becomes
                    // -1), and the helper judges that int.
                    if (HelperFunctions.ValidateProperTraceNum((int)traceNum, ref properTraceNum))
                    {
                        try
                        {
                            if (onOff)
                            {
                                // The trace is reached through sessionList, while the commit in
                                // the finally goes through SessionList; both are indexed with the
                                // same sessionId.
                                sessionList[sessionId].TraceCollection[properTraceNum].LimitController.TestOn();
                            }
                            else
                            {
                                sessionList[sessionId].TraceCollection[properTraceNum].LimitController.TestOff();
                            }
                        }
                        catch (Exception ex)
                        {
                            throw ex;
                        }
                        finally
                        {
                            SessionList[sessionId].SendCommit();
                        }
                    }
                    else
                    {
                        throw new VNAArgumentException(ExceptionEnum.VNAInvalidRange, "Invalid range.", "Invalid");
                    }
                }
            }
            catch (Exception exc)
            {
                status = HandleException(exc);
            }
            return status;
        }

        /// <summary>
        /// Reads the testing flag of a numbered trace. Unlike the setter, it passes traceNum to
        /// ValidateProperTraceNum without a cast to int.
        /// </summary>
        public uint GetLimitTestingOnOff(uint sessionId, uint traceNum, ref bool onOff)
        {
            uint status = VesuviusStatus.VNA_NO_ERROR;
            try
            {
                status = ValidateSession(sessionId);
                if (status == VesuviusStatus.VNA_NO_ERROR)
                {
                    MTEnum.TraceEnum properTraceNum = MTEnum.TraceEnum.Trace1;
                    if (HelperFunctions.ValidateProperTraceNum(traceNum, ref properTraceNum))
                    {
                        onOff = sessionList[sessionId].TraceCollection[properTraceNum].LimitController.IsTesting;
                    }
                    else
                    {
                        throw new VNAArgumentException(ExceptionEnum.VNAInvalidRange, "Invalid range.", "Invalid");
                    }
                }
            }
            catch (Exception exc)
            {
                status = HandleException(exc);
            }
            return status;
        }

        /// <summary>
        /// Shows or hides the fail sign of the system limit controller reached through
        /// SystemControl. It takes no trace number, so the setting is not tied to any one trace.
        /// </summary>
        public uint SetLimitTestResultSign(uint sessionId, bool onOff)
        {
            uint status = VesuviusStatus.VNA_NO_ERROR;
            try
            {
                status = ValidateSession(sessionId);
                if (status == VesuviusStatus.VNA_NO_ERROR)
                {
                    try
                    {
                        if (onOff)
                        {
                            // ShowFailSign and HideFailSign are the two actions, and the bool only
                            // selects between them.
                            sessionList[sessionId].SystemControl.SystemLimitController.ShowFailSign();
                        }
                        else
                        {
                            sessionList[sessionId].SystemControl.SystemLimitController.HideFailSign();
                        }
                    }
                    catch (Exception ex)
                    {
                        throw ex;
                    }
                    finally
                    {
                        SessionList[sessionId].SendCommit();
                    }
                }
            }
            catch (Exception exc)
            {
                status = HandleException(exc);
            }
            return status;
        }

        /// <summary>
        /// Reads IsFailSignShowing from the same SystemLimitController that SetLimitTestResultSign
        /// switches, without committing.
        /// </summary>
        public uint GetLimitTestResultSign(uint sessionId, ref bool onOff)
        {
            uint status = VesuviusStatus.VNA_NO_ERROR;
            try
            {
                status = ValidateSession(sessionId);
                if (status == VesuviusStatus.VNA_NO_ERROR)
                {
                    onOff = sessionList[sessionId].SystemControl.SystemLimitController.IsFailSignShowing;
                }
            }
            catch (Exception exc)
            {
                status = HandleException(exc);
            }
            return status;
        }

        /// <summary>
        /// Clears all limits held by one trace's limit controller and commits; the trace number
        /// goes through the same conversion as in the marker methods.
        /// </summary>
        public uint ClearAllLimits(uint sessionId, uint traceNum)
        {
            uint status = VesuviusStatus.VNA_NO_ERROR;
            try
            {
                status = ValidateSession(sessionId);
                if (status == VesuviusStatus.VNA_NO_ERROR)
                {
                    MTEnum.TraceEnum validTraceNum = MTEnum.TraceEnum.Trace1;
                    if (ConversionFunctions.GetAppropriateTraceNumEnum(traceNum, ref validTraceNum))
                    {
                        try
                        {
                            // ClearAll runs inside the inner try, so the commit follows even when
                            // ClearAll throws.
                            SessionList[sessionId].TraceCollection[validTraceNum].LimitController.ClearAll();
                        }
                        catch (Exception ex)
                        {
                            throw ex;
                        }
                        finally
                        {
                            SessionList[sessionId].SendCommit();
                        }
                    }
                    else
                    {
                        throw new VNAArgumentException(ExceptionEnum.VNAInvalidRange, "Invalid range.", "Invalid");
                    }
                }
            }
            catch (Exception exc)
            {
                status = HandleException(exc);
            }
            return status;
        }

        /// <summary>
        /// Saves the limits of one trace to PathName. The gate here is isValidString, given both
        /// the path and sessionId, instead of ValidateSession; its status decides whether anything
        /// runs, just as the session check does in the other methods.
        /// </summary>
        public uint SaveLimit(uint sessionId, uint traceNum, string PathName)
        {
            uint status = VesuviusStatus.VNA_NO_ERROR;
            try
            {
                status = isValidString(PathName, sessionId);
                if (status == VesuviusStatus.VNA_NO_ERROR)
                {
                    MTEnum.TraceEnum validTraceNum = MTEnum.TraceEnum.Trace1;
                    if (ConversionFunctions.GetAppropriateTraceNumEnum(traceNum, ref validTraceNum))
                    {
                        // No SendCommit follows the save, unlike the limit methods that change
                        // settings; PathName is passed to SaveLimit unchanged.
                        SessionList[sessionId].TraceCollection[validTraceNum].LimitController.SaveLimit(PathName);
                    }
                    else
                    {
                        throw new VNAArgumentException(ExceptionEnum.VNAInvalidRange, "Invalid range.", "Invalid");
                    }
                }
            }
            catch (Exception exc)
            {
                status = HandleException(exc);
            }
            return status;
        }

        /// <summary>
        /// Adds a limit segment to one trace's limit controller, and the finally commits whether
        /// the add succeeded or threw.
        /// </summary>
        public uint AddLimitSegment(uint sessionId, uint traceNum)
        {
            uint status = VesuviusStatus.VNA_NO_ERROR;
            try
            {
                status = ValidateSession(sessionId);
                if (status == VesuviusStatus.VNA_NO_ERROR)
                {
                    MTEnum.TraceEnum validTraceNum = MTEnum.TraceEnum.Trace1;
                    if (ConversionFunctions.GetAppropriateTraceNumEnum(traceNum, ref validTraceNum))
                    {
                        try
                        {
                            SessionList[sessionId].TraceCollection[validTraceNum].LimitController.AddLimitSegment();
                        }
                        catch (Exception ex)
                        {
                            throw ex;
                        }
                        finally
                        {
                            SessionList[sessionId].SendCommit();
                        }
                    }
                    else
                    {
                        throw new VNAArgumentException(ExceptionEnum.VNAInvalidRange, "Invalid range.", "Invalid");
                    }
                }
            }
            catch (Exception exc)
            {
                // As everywhere in this file, the exception becomes the return value here.
                status = HandleException(exc);
            }
            return status;
        }

    }
}
