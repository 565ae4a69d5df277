/*
 * Reads and writes sweep, trace and power data and the scale, format, count and layout settings of
 * a VNA session, with each method returning a uint status. Every public method first calls
 * ValidateSession and returns any non-normal code as it is. Argument checks after that throw
 * VNAArgumentException, and the catch block passes that, or any error from the session objects, to
 * HandleException to get the status. Data is taken from SessionList[sessionId] (its channel
 * components, trace collection and application frequency sweep) and copied into plain arrays, with
 * complex points interleaved real then imaginary. Where a point count comes from a frequency or
 * power list, it is that list's count minus one, so the last entry is not returned.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using AC_MiddleTierPublic;
using static AC_MiddleTierPublic.MTEnum;
using DriverWrapper_Vesuvius;
using CenterSpace.NMath.Core;
using AC_MiddleTierPublic.VNAException;

namespace AC_BridgeLayer
{
    public partial class BridgeClass : IBridgeClass
    {
        /// <summary>
        /// Fills the caller's buffer with one S-parameter table of the session's channel, as
        /// real/imaginary pairs. The table depends on dataType and on the response mapped for the
        /// session's product. The point count is the channel frequency list count minus one.
        /// </summary>
        public uint GetSparameterData(uint sessionId, uint response, int dataType, float[] data, uint readCount)
        {
            // Stays RET_NORMAL unless the catch replaces it. Early returns from ValidateSession
            // skip HandleException and hand back its code unchanged.
            uint result = Helpers.RET_NORMAL;
            // Filled by the out parameter of ValidateSession and then needed to map the response
            // number, because the mapping depends on the product.
            NIVNAProduct productName = NIVNAProduct.Unassigned;

            try
            {
                // A failed session check returns its code directly. None of the buffer is written.
                uint errorCode = ValidateSession(sessionId, out productName);
                if (errorCode != Helpers.RET_NORMAL)
                {
                    return errorCode;
                }

                // Placeholder only. GetAppropriateResponseType overwrites it through the ref
                // argument when the mapping succeeds.
                ResponseEnum rspnse = ResponseEnum.CHANNEL_1;
                // Only the formatted and unformatted data types are accepted. Any other int raises
                // INVALID_RANGE before the response number is looked at.
                if ((dataType != (int)NIVNA_DataType.FORMATTED) && (dataType != (int)NIVNA_DataType.UNFORMATTED))
                {
                    throw new VNAArgumentException(ExceptionEnum.INVALID_RANGE, "Invalid range.", "Invalid");
                }

                // Maps the caller's response number to a ResponseEnum valid for this product. A
                // number that cannot be mapped raises INVALID_RANGE.
                if (ConversionFunctions.GetAppropriateResponseType(response, productName, ref rspnse) == false)
                {
                    throw new VNAArgumentException(ExceptionEnum.INVALID_RANGE, "Invalid range.", "Invalid");
                }

                // Example: a frequency list of 202 entries gives sizeNeeded 201. The buffer must
                // then hold at least 402 floats, two per point.
                int sizeNeeded =  SessionList[sessionId].ChannelComponents.FrequencyList.Count - 1;
                // A larger buffer is accepted, and entries past the 2 × sizeNeeded written here
                // are left as they were. A smaller one raises BAD_PARAM before anything is copied.
                if(data.Length < (sizeNeeded * 2))
                {
                    throw new VNAArgumentException(ExceptionEnum.BAD_PARAM, "size too small", "Bad Parameter");
                }

                // The table defaults to unformatted (the first S-parameter's raw ratios); formatted
                // (its post-processed data) is chosen only when the caller asked for it.
                SparamTableEnum choice = SparamTableEnum.RawS11;
                if (dataType == (int)NIVNA_DataType.FORMATTED)
                {
                    choice = SparamTableEnum.PostProcessS11;
                }

                // The isolation response overrides the S11 choice made above whatever the data
                // type. Within it, the formatted table is picked only when dataType equals 1.
                if (rspnse == ResponseEnum.SINGLE_ENDED_ISOLATION)
                {
                    choice = SparamTableEnum.SINGLE_ENDED_ISOLATION_UNFORMATTED;
                    if (dataType == 1) choice = SparamTableEnum.SINGLE_ENDED_ISOLATION_FORMATTED;
                }


                // The table's buffer is read by index. If it holds fewer than sizeNeeded entries,
                // the List indexer throws ArgumentOutOfRangeException, which the catch below turns
                // into a status after some pairs may already have been written.
                List<FloatComplex> tempData = SessionList[sessionId].ChannelComponents.SparamData[choice].DataBuffer;
                int count = 0;
                // Point i goes to data[2i] (real) and data[2i+1] (imaginary). For example, point 0
                // fills slots 0 and 1, and point 200 fills slots 400 and 401.
                for (int index = 0; index < sizeNeeded; index++)
                {
                    data[count++] = tempData[index].Real;
                    data[count++] = tempData[index].Imag;
                }
                // Only drops this method's local reference. The session's table is not changed.
                tempData = null;

            }
            catch (Exception ex)
            {
                // Turns any exception, including the VNAArgumentException thrown above, into the
                // uint status returned to the caller.
                result = HandleException(ex);
            }

            return result;
        }


        /// <summary>
        /// Gives the number of floats each trace point takes for a data usage. Complex data takes
        /// 2. Real-only, imaginary-only and any unlisted value fall to 1 through the shared
        /// default. The buffer-size query and the formatted-data read both use it.
        /// </summary>
        private int GetCountNeededPerDataUsage(DataUsage usage)
        {
            int result = 0;

            switch (usage)
            {
                case DataUsage.COMPLEX_DATA:
                    result = 2;
                    break;

                case DataUsage.REAL_ONLY:
                case DataUsage.IMAG_ONLY:
                default:
                    result = 1;
                    break;

            }

            return result;

        }

        /// <summary>
        /// Tells the caller how many floats a trace's formatted data needs: the display frequency
        /// count minus one, times the floats per point for the trace's current graph type.
        /// arraySize is written only when every step succeeds.
        /// </summary>
        public uint GetBufferSizeNeededForFormattedDataValues(uint sessionId, uint traceNum, ref uint arraySize)
        {
            uint result = Helpers.RET_NORMAL;
            try
            {
                uint errorCode = ValidateSession(sessionId);
                if (errorCode != Helpers.RET_NORMAL)
                {
                    return errorCode;
                }

                TraceEnum trace = TraceEnum.FIRST;
                // Maps the caller's trace number to a TraceEnum. A number it rejects raises
                // INVALID_RANGE, and arraySize is left unchanged.
                if (HelperFunctions.ValidateProperTraceNum(traceNum, ref trace) == false)
                {
                    throw new VNAArgumentException(ExceptionEnum.INVALID_RANGE, "Invalid range.", "Invalid");
                }

                // TRApp is cast to IApplication to reach the sweep's display frequency list. If
                // the object does not implement IApplication, the cast throws
                // InvalidCastException, which HandleException handles.
                int size = ((IApplication)SessionList[sessionId].TRApp).LinearFrequencySweep.Frequency.FreqListDisplay.Count - 1;

                GraphTypeEnum graphtype = SessionList[sessionId].TraceCollection[trace].GraphType;
                // The size depends on the graph type the trace shows right now. Changing the
                // format after this call can change the count needed.
                DataUsage dataUsage = ConversionFunctions.GetDataUsagePerGraphType(graphtype);

                int needed = GetCountNeededPerDataUsage(dataUsage);
                // Example: 201 display frequencies give size 200. A complex graph type then needs
                // 400 floats, and a real-only or imaginary-only type needs 200.
                arraySize = (uint)(size * needed);


            }
            catch (Exception ex)
            {
                result = HandleException(ex);
            }
            return result;
        }

        /// <summary>
        /// Builds a new array of a trace's final data, live or memory as chosen by isMemoryTrace.
        /// Its layout follows the data usage of the trace's graph type. Unlike the other reads
        /// here, the point count comes from the length of the final data's independent series, not
        /// from the frequency list.
        /// </summary>
        public uint GetTraceFormattedDataValues(uint sessionId, uint traceNum, bool isMemoryTrace, out float[] data)
        {
            uint result = Helpers.RET_NORMAL;
            // Set before validation, so each early return and each caught failure leaves the
            // caller with null.
            data = null;

            try
            {
                uint errorCode = ValidateSession(sessionId);
                if (errorCode != Helpers.RET_NORMAL)
                {
                    return errorCode;
                }

                TraceEnum trace =TraceEnum.FIRST;

                if (HelperFunctions.ValidateProperTraceNum(traceNum, ref trace) == false)
                {
                    throw new VNAArgumentException(ExceptionEnum.INVALID_RANGE, "Invalid range.", "Invalid");
                }

                GraphTypeEnum graphtype = SessionList[sessionId].TraceCollection[trace].GraphType;

                DataUsage dataUsage = ConversionFunctions.GetDataUsagePerGraphType(graphtype);

                int needed = GetCountNeededPerDataUsage(dataUsage);
                
                // GetFinalData receives isMemoryTrace and decides which stored result it hands
                // back. No memory-availability check is made here, unlike the unformatted read.
                IFinalData finalData = SessionList[sessionId].TraceCollection[trace].GetFinalData(isMemoryTrace);
                // The independent series sets the length. The dependent series is indexed up to
                // the same count in the complex case.
                int size = finalData[FinalDataEnum.INDEPENDENT].Count;

                int count = 0;

                switch (dataUsage)
                {
                    // Complex usage interleaves INDEPENDENT[i] and DEPENDENT_REAL[i]. For example,
                    // 3 points give 6 floats: i0, d0, i1, d1, i2, d2.
                    case DataUsage.COMPLEX_DATA:
                        data = new float[size * needed];
                        for (int index = 0; index < size; index++)
                        {
                            data[count++] = finalData[FinalDataEnum.INDEPENDENT][index];
                            data[count++] = finalData[FinalDataEnum.DEPENDENT_REAL][index];
                        }
                        break;

                    case DataUsage.REAL_ONLY:
                        // Real-only usage returns the independent series alone, one float per
                        // point.
                        data = finalData[FinalDataEnum.INDEPENDENT].ToArray();
                        break;
                    
                    case DataUsage.IMAG_ONLY:
                        // Imaginary-only usage returns the DEPENDENT_REAL series alone.
                        data = finalData[FinalDataEnum.DEPENDENT_REAL].ToArray();
                        break;
                    
                    // Any other usage leaves data null while the status stays RET_NORMAL.
                    default:
                        break;

                }

                finalData = null;
            }
            catch (Exception ex)
            {
                result = HandleException(ex);
            }
            return result;
        }

        /// <summary>
        /// Copies a trace's unformatted complex data into the caller's buffer as real/imaginary
        /// pairs. The source is the trace's data-model post-processing buffer, or its raw memory
        /// buffer when isMemoryTrace is true. readCount reports how many floats were written.
        /// </summary>
        public uint GetTraceUnFormattedDataValues(uint sessionId, uint traceNum, bool isMemoryTrace, ref float[] data, ref uint readCount)
        {
            uint result = Helpers.RET_NORMAL;
            // Zeroed before any check, so every failure path reports zero floats read.
            readCount = 0;

            try
            {
                uint errorCode = ValidateSession(sessionId);
                if (errorCode != Helpers.RET_NORMAL)
                {
                    return errorCode;
                }

                TraceEnum trace = TraceEnum.FIRST;

                if (HelperFunctions.ValidateProperTraceNum(traceNum, ref trace) == false)
                {
                    throw new VNAArgumentException(ExceptionEnum.INVALID_RANGE, "Invalid range.", "Invalid");
                }


                ITrace traceObj = SessionList[sessionId].TraceCollection[trace];

                // A memory read is refused with NOT_AVAILABLE when the trace has no stored memory.
                // This happens before any buffer size check.
                if (isMemoryTrace == true)
                {
                    if (traceObj.MemoryTraceAvailable == false)
                    {
                        throw new VNAArgumentException(ExceptionEnum.NOT_AVAILABLE, "Memory trace not available.", "Not Available");
                    }
                }

                // Point count is the display frequency count minus one, the same sizing the
                // formatted buffer query uses.
                int size = ((IApplication)SessionList[sessionId].TRApp).LinearFrequencySweep.Frequency.FreqListDisplay.Count - 1;

                // The buffer needs at least two floats per point. Longer buffers are accepted, and
                // the extra entries are left untouched.
                if (data.Length < (size * 2))
                {
                    throw new VNAArgumentException(ExceptionEnum.BAD_PARAM, "Size too small", "Too small");
                }

                // Starts from the live trace buffer and is replaced below only for memory reads.
                List<FloatComplex> tempData = SessionList[sessionId].TraceCollection[trace].TracePostProcessingDataBuffers[TraceDataBuffEnum.FOR_DATA_MODEL];

                if (isMemoryTrace == true)
                {
                    tempData = SessionList[sessionId].TraceCollection[trace].MemoryRawBuf;
                }

                int count = 0;
                for (int index = 0; index < size; index++)
                {
                    data[count++] = tempData[index].Real;
                    data[count++] = tempData[index].Imag;
                }

                // Set only after the copy completes. For example, 200 points report 400.
                readCount = (uint)(size * 2);

                tempData = null;


            }
            catch (Exception ex)
            {
                result = HandleException(ex);
            }
            return result;
        }

        /// <summary>
        /// Writes caller-supplied unformatted data into a trace, either as its raw memory data or
        /// as its live trace data. The float array is handed on whole to the trace object. No
        /// commit is sent from this method.
        /// </summary>
        public uint SetTraceUnFormattedDataValues(uint sessionId, uint traceNum, bool isMemoryTrace, float[] data, uint readCount)
        {
            uint result = Helpers.RET_NORMAL;

            try
            {
                uint errorCode = ValidateSession(sessionId);
                if (errorCode != Helpers.RET_NORMAL)
                {
                    return errorCode;
                }

                TraceEnum trace = TraceEnum.FIRST;

                if (HelperFunctions.ValidateProperTraceNum(traceNum, ref trace) == false)
                {
                    throw new VNAArgumentException(ExceptionEnum.INVALID_RANGE, "Invalid range.", "Invalid");
                }


                ITrace traceObj = SessionList[sessionId].TraceCollection[trace];

                // Uses the same display frequency count minus one as the unformatted read, so a
                // buffer filled by GetTraceUnFormattedDataValues at that size matches.
                int size = ((IApplication)SessionList[sessionId].TRApp).LinearFrequencySweep.Frequency.FreqListDisplay.Count - 1;

                // The length must equal two floats per point exactly, so longer arrays are
                // rejected along with shorter ones. For example, 200 points need exactly 400
                // floats.
                if (data.Length != (size * 2))
                {
                    throw new VNAArgumentException(ExceptionEnum.BAD_PARAM, "Size too small", "Too small");
                }

                // The memory flag alone decides the target. No memory-availability check is made
                // on this path.
                if (isMemoryTrace == true)
                {
                    SessionList[sessionId].TraceCollection[trace].SetMemoryRawData(data);
                }
                else
                {
                    SessionList[sessionId].TraceCollection[trace].SetTraceData(data);
                }

            }
            catch (Exception ex)
            {
                result = HandleException(ex);
            }
            return result;
        }

        /// <summary>
        /// Returns the display frequency list as a double array without its last entry. This
        /// matches the count-minus-one sizing of the data reads.
        /// </summary>
        public uint GetFrequencyValues(uint sessionId, out double[] data)
        {
            uint result = Helpers.RET_NORMAL;
            data = null;

            try
            {
                uint errorCode = ValidateSession(sessionId);
                if (errorCode != Helpers.RET_NORMAL)
                {
                    return errorCode;
                }

                List<double> freqList = ((IApplication)SessionList[sessionId].TRApp).LinearFrequencySweep.Frequency.FreqListDisplay;

                try
                {
                    // The final entry is removed before conversion. An empty list makes
                    // RemoveAt(-1) throw ArgumentOutOfRangeException, which the outer catch
                    // converts to a status with data left null.
                    freqList.RemoveAt(freqList.Count - 1);
                    data = freqList.ToArray();
                }
                catch (Exception e)
                {
                    throw e;
                }
                finally
                {
                    // Only clears the local reference. It runs whether the conversion succeeded or
                    // threw.
                    freqList = null;
                }

            }
            catch (Exception ex)
            {
                result = HandleException(ex);
            }
            return result;
        }

        /// <summary>
        /// Gets the power list that the power-sweep calibration produces for a driving port and
        /// returns it without its last entry. The caller's arraySize must match that shortened
        /// length exactly.
        /// </summary>
        public uint GetPowerValues_ByPort(uint sessionId, uint drivingPort, int arraySize, out float[] data)
        {
            uint result = Helpers.RET_NORMAL;
            PortNumberEnum mtPortNum = PortNumberEnum.NONE;
            data = null;

            try
            {
                uint errorCode = ValidateSession(sessionId);
                if (errorCode != Helpers.RET_NORMAL)
                {
                    return errorCode;
                }

                // Maps the driving port number to a PortNumberEnum. A port it rejects raises
                // INVALID_RANGE before any power values are requested.
                if (ConversionFunctions.GetAppropriatePortNumberEnum(drivingPort, ref mtPortNum) == false)
                {
                    throw new VNAArgumentException(ExceptionEnum.INVALID_RANGE, "Invalid range.", "Invalid");
                }

                List<float> powerlist = null;
                // The status returned by GetPowerValues is not tested here. It becomes this
                // method's return value unless a later step throws.
                result = PowerSweepPowerCal.Instance().GetPowerValues(this, SessionList[sessionId], sessionId, mtPortNum, out powerlist);


                int sizeNeeded = powerlist.Count - 1;
                // Example: 101 power values give sizeNeeded 100, so only an arraySize of exactly
                // 100 passes. Both larger and smaller sizes raise BAD_PARAM.
                if (arraySize != sizeNeeded)
                {
                    throw new VNAArgumentException(ExceptionEnum.BAD_PARAM, "Size too small", "Too small");
                }

                powerlist.RemoveAt(powerlist.Count - 1); // Remove the last value inserted by Power cal analysis for it's own internal use.

                // Built after the removal, so its length equals the arraySize the caller supplied.
                data = powerlist.ToArray(); 

            }
            catch (Exception ex)
            {
                result = HandleException(ex);
            }
            return result;
        }

        /// <summary>
        /// Gets the power list for the driving port of a trace's response setting, and copies all
        /// but its last value into the caller's double array. Unlike the by-port variant, the
        /// commit is sent in a finally block after the copy.
        /// </summary>
        public uint GetPowerValues_ByTrace(uint sessionId, uint traceNum, int arraySize, double[] data)
        {
            uint result = Helpers.RET_NORMAL;
            TraceEnum trace = TraceEnum.FIRST;

            try
            {
                uint errorCode = ValidateSession(sessionId);
                if (errorCode != Helpers.RET_NORMAL)
                {
                    return errorCode;
                }

                // The trace number here is mapped by
                // ConversionFunctions.GetAppropriateTraceNumEnum, not by the HelperFunctions check
                // used by most other trace methods.
                if (ConversionFunctions.GetAppropriateTraceNumEnum(traceNum, ref trace) == false)
                {
                    throw new VNAArgumentException(ExceptionEnum.INVALID_RANGE, "Invalid range.", "Invalid");
                }

                List<float> powerlist = null;

                // The driving port is read from the trace's Response cast to IResponseSetting. The
                // port is not supplied by the caller.
                result = PowerSweepPowerCal.Instance().GetPowerValues(this, SessionList[sessionId], sessionId, ((IResponseSetting)sessionList[sessionId].TraceCollection[trace].Response).DrivingPort, out powerlist);

                int sizeNeeded = powerlist.Count - 1;

                // The array length must be exactly one less than the power list count. For
                // example, 51 values need a 50-element array.
                if (data.Length != sizeNeeded)
                {
                    throw new VNAArgumentException(ExceptionEnum.BAD_PARAM, "Size too small", "Too small");
                }


                try
                {
                    for (int index = 0; index < data.Length; index++) // Remove the last value inserted by Power cal analysis for it's own internal use.
                    {
                        // Copying stops at data.Length, which is why the final list value is never
                        // copied. Each float widens to double without loss.
                        data[index] = powerlist[index];
                    }

                }
                catch (Exception e)
                {
                    throw e;
                }
                finally
                {
                    // Runs whether or not the copy threw, so the session commit is always sent
                    // once the power list has been fetched and sized.
                    SessionList[sessionId].SendCommit();
                    powerlist = null;
                }
            }
            catch (Exception ex)
            {
                result = HandleException(ex);
            }
            return result;
        }

        /// <summary>
        /// Autoscales whatever trace is currently active in the session. No trace number is taken.
        /// </summary>
        public uint AutoscaleActiveTrace(uint sessionId)
        {
            uint result = Helpers.RET_NORMAL;

            try
            {
                uint errorCode = ValidateSession(sessionId);
                if (errorCode != Helpers.RET_NORMAL)
                {
                    return errorCode;
                }

                sessionList[sessionId].ActiveTrace.Autoscale();
            }
            catch (Exception ex)
            {
                result = HandleException(ex);
            }

            return result;
        }

        /// <summary>
        /// Autoscales one trace chosen by number, mapped through
        /// ConversionFunctions.GetAppropriateTraceNumEnum. An unmapped number raises INVALID_RANGE.
        /// </summary>
        public uint Autoscale(uint sessionId, uint traceNum)
        {
            uint result = Helpers.RET_NORMAL;
            TraceEnum trace = TraceEnum.FIRST; ;

            try
            {
                uint errorCode = ValidateSession(sessionId);
                if (errorCode != Helpers.RET_NORMAL)
                {
                    return errorCode;
                }

                if (ConversionFunctions.GetAppropriateTraceNumEnum(traceNum, ref trace) == false)
                {
                    throw new VNAArgumentException(ExceptionEnum.INVALID_RANGE, "Invalid range.", "Invalid");

                }

                sessionList[sessionId].TraceCollection[trace].Autoscale();

            }
            catch (Exception ex)
            {
                result = HandleException(ex);
            }
            return result;
        }

        /// <summary>
        /// Autoscales every trace in the session's collection in order. If one trace throws, the
        /// loop stops: earlier traces keep their new scale, later ones are not touched, and the
        /// status comes from HandleException.
        /// </summary>
        public uint AutoscaleAllTraces(uint sessionId)
        {
            uint result = Helpers.RET_NORMAL;

            try
            {
                uint errorCode = ValidateSession(sessionId);
                if (errorCode != Helpers.RET_NORMAL)
                {
                    return errorCode;
                }

                foreach (ITrace trace in SessionList[sessionId].TraceCollection)
                {
                    trace.Autoscale();
                }
            }
            catch (Exception ex)
            {
                result = HandleException(ex);
            }
            return result;
        }

        /// <summary>
        /// Sets the vertical division count on the active channel. No range check is made here, and
        /// unlike the scaling setters no commit is sent afterward.
        /// </summary>
        public uint SetNumberOfVerticalDivisions(uint sessionId, ushort verticalDiv)
        {
            uint result = Helpers.RET_NORMAL;

            try
            {
                uint errorCode = ValidateSession(sessionId);
                if (errorCode != Helpers.RET_NORMAL)
                {
                    return errorCode;
                }
                sessionList[sessionId].ActiveChannel.NumberOfDivision = verticalDiv;
            }
            catch (Exception ex)
            {
                result = HandleException(ex);
            }

            return result;
        }

        /// <summary>
        /// Sets the resolution of the active trace and then commits the session.
        /// </summary>
        public uint SetResolutionForActiveTrace(uint sessionId, float resolution)
        {
            uint result = Helpers.RET_NORMAL;

            try
            {
                uint errorCode = ValidateSession(sessionId);
                if (errorCode != Helpers.RET_NORMAL)
                {
                    return errorCode;
                }
                // The inner try/finally makes SendCommit run whether or not the assignment throws.
                // A thrown exception still reaches the outer catch after the commit.
                try
                {
                    sessionList[sessionId].ActiveTrace.Scaling.Resolution = resolution;
                }
                catch (Exception m)
                {
                    throw m;
                }
                finally
                {
                    SessionList[sessionId].SendCommit();
                }
            }
            catch (Exception ex)
            {
                result = HandleException(ex);
            }

            return result;

        }

        /// <summary>
        /// Sets the reference line of the active trace. The commit runs in finally even if the
        /// assignment fails.
        /// </summary>
        public uint SetReferenceLineForActiveTrace(uint sessionId, ushort refLine)
        {
            uint result = Helpers.RET_NORMAL;

            try
            {
                uint errorCode = ValidateSession(sessionId);
                if (errorCode != Helpers.RET_NORMAL)
                {
                    return errorCode;
                }

                try
                {
                    sessionList[sessionId].ActiveTrace.Scaling.ReferenceLine = refLine;
                }
                catch (Exception m)
                {
                    throw m;

                }
                finally
                {
                    SessionList[sessionId].SendCommit();
                }

                
            }
            catch (Exception ex)
            {
                result = HandleException(ex);
            }

            return result;

        }

        /// <summary>
        /// Sets the reference value of the active trace. The commit is sent whether or not the
        /// assignment succeeds.
        /// </summary>
        public uint SetReferenceValueForActiveTrace(uint sessionId, float referenceVal)
        {
            uint result = Helpers.RET_NORMAL;

            try
            {
                uint errorCode = ValidateSession(sessionId);
                if (errorCode != Helpers.RET_NORMAL)
                {
                    return errorCode;
                }
                
                try
                {
                    sessionList[sessionId].ActiveTrace.Scaling.ReferenceValue = referenceVal;
                }
                catch (Exception m)
                {
                    throw m;
                }
                finally
                {
                    SessionList[sessionId].SendCommit();
                }
                
            }
            catch (Exception ex)
            {
                result = HandleException(ex);
            }

            return result;
        }

        /// <summary>
        /// Reads the active channel's vertical division count. On a failed session check the ref
        /// value is left as the caller passed it.
        /// </summary>
        public uint GetNumberOfVerticalDivisions(uint sessionId, ref ushort verticalDiv)
        {
            uint result = Helpers.RET_NORMAL;

            try
            {
                uint errorCode = ValidateSession(sessionId);
                if (errorCode != Helpers.RET_NORMAL)
                {
                    return errorCode;
                }

                verticalDiv = sessionList[sessionId].ActiveChannel.NumberOfDivision;

            }
            catch (Exception ex)
            {
                result = HandleException(ex);
            }

            return result;
        }

        /// <summary>
        /// Reads the active trace's resolution. No commit is needed for reads.
        /// </summary>
        public uint GetResolutionForActiveTrace(uint sessionId, ref float resolution)
        {
            uint result = Helpers.RET_NORMAL;

            try
            {
                uint errorCode = ValidateSession(sessionId);
                if (errorCode != Helpers.RET_NORMAL)
                {
                    return errorCode;
                }

                resolution = sessionList[sessionId].ActiveTrace.Scaling.Resolution;
                
            }
            catch (Exception ex)
            {
                result = HandleException(ex);
            }

            return result;

        }

        /// <summary>
        /// Reads the active trace's reference line.
        /// </summary>
        public uint GetReferenceLineForActiveTrace(uint sessionId, ref ushort refLine)
        {
            uint result = Helpers.RET_NORMAL;

            try
            {
                uint errorCode = ValidateSession(sessionId);
                if (errorCode != Helpers.RET_NORMAL)
                {
                    return errorCode;
                }

                // Cast to ushort to fit the ref parameter. With default unchecked conversion, a
                // value outside 0–65535 would wrap.
                refLine = (ushort)sessionList[sessionId].ActiveTrace.Scaling.ReferenceLine;

            }
            catch (Exception ex)
            {
                result = HandleException(ex);
            }

            return result;

        }

        /// <summary>
        /// Reads the active trace's reference value. On any failure the ref value stays as the
        /// caller passed it.
        /// </summary>
        public uint GetReferenceValueForActiveTrace(uint sessionId, ref float referenceVal)
        {
            uint result = Helpers.RET_NORMAL;

            try
            {
                uint errorCode = ValidateSession(sessionId);
                if (errorCode != Helpers.RET_NORMAL)
                {
                    return errorCode;
                }

                referenceVal = sessionList[sessionId].ActiveTrace.Scaling.ReferenceValue;

            }
            catch (Exception ex)
            {
                result = HandleException(ex);
            }

            return result;
        }

        /// <summary>
        /// Sets the resolution of a trace chosen by number. A rejected trace number returns before
        /// the inner try, so no commit is sent in that case.
        /// </summary>
        public uint SetResolution(uint sessionId, uint traceNum, float resolution)
        {
            uint result = Helpers.RET_NORMAL;

            try
            {
                uint errorCode = ValidateSession(sessionId);
                if (errorCode != Helpers.RET_NORMAL)
                {
                    return errorCode;
                }

                TraceEnum trace = TraceEnum.FIRST;

                if (HelperFunctions.ValidateProperTraceNum(traceNum, ref trace) == false)
                {
                    throw new VNAArgumentException(ExceptionEnum.INVALID_RANGE, "Invalid range.", "Invalid");
                }

                try
                {
                    sessionList[sessionId].TraceCollection[trace].Scaling.Resolution = resolution;
                }
                catch (Exception m)
                {
                    throw m;

                }
                finally
                {
                    SessionList[sessionId].SendCommit();
                }

            }
            catch (Exception ex)
            {
                result = HandleException(ex);
            }

            return result;

        }

        /// <summary>
        /// Sets the reference line of a trace chosen by number. The commit runs after the
        /// assignment even if it throws.
        /// </summary>
        public uint SetReferenceLine(uint sessionId, uint traceNum, ushort refLine)
        {
            uint result = Helpers.RET_NORMAL;

            try
            {
                uint errorCode = ValidateSession(sessionId);
                if (errorCode != Helpers.RET_NORMAL)
                {
                    return errorCode;
                }

                TraceEnum trace = TraceEnum.FIRST;

                if (HelperFunctions.ValidateProperTraceNum(traceNum, ref trace) == false)
                {
                    throw new VNAArgumentException(ExceptionEnum.INVALID_RANGE, "Invalid range.", "Invalid");
                }
                try
                {
                    sessionList[sessionId].TraceCollection[trace].Scaling.ReferenceLine = refLine;
                }
                catch (Exception m)
                {
                    throw m;

                }
                finally
                {
                    SessionList[sessionId].SendCommit();
                }


            }
            catch (Exception ex)
            {
                result = HandleException(ex);
            }

            return result;

        }

        /// <summary>
        /// Sets the reference value of a trace chosen by number. Trace validation comes first, then
        /// the assignment, then the commit in finally.
        /// </summary>
        public uint SetReferenceValue(uint sessionId, uint traceNum, float referenceVal)
        {
            uint result = Helpers.RET_NORMAL;

            try
            {
                uint errorCode = ValidateSession(sessionId);
                if (errorCode != Helpers.RET_NORMAL)
                {
                    return errorCode;
                }

                TraceEnum trace = TraceEnum.FIRST;

                if (HelperFunctions.ValidateProperTraceNum(traceNum, ref trace) == false)
                {
                    throw new VNAArgumentException(ExceptionEnum.INVALID_RANGE, "Invalid range.", "Invalid");
                }
                try
                {
                    sessionList[sessionId].TraceCollection[trace].Scaling.ReferenceValue = referenceVal;
                }
                catch (Exception m)
                {
                    throw m;
                }
                finally
                {
                    SessionList[sessionId].SendCommit();
                }

            }
            catch (Exception ex)
            {
                result = HandleException(ex);
            }

            return result;
        }

        /// <summary>
        /// Reads the resolution of a trace chosen by number. An invalid number raises INVALID_RANGE
        /// and leaves the ref value unchanged.
        /// </summary>
        public uint GetResolution(uint sessionId, uint traceNum, ref float resolution)
        {
            uint result = Helpers.RET_NORMAL;

            try
            {
                uint errorCode = ValidateSession(sessionId);
                if (errorCode != Helpers.RET_NORMAL)
                {
                    return errorCode;
                }

                TraceEnum trace = TraceEnum.FIRST;

                if (HelperFunctions.ValidateProperTraceNum(traceNum, ref trace) == false)
                {
                    throw new VNAArgumentException(ExceptionEnum.INVALID_RANGE, "Invalid range.", "Invalid");
                }

                resolution = sessionList[sessionId].TraceCollection[trace].Scaling.Resolution;

            }
            catch (Exception ex)
            {
                result = HandleException(ex);
            }

            return result;

        }

        /// <summary>
        /// Reads the reference line of a trace chosen by number, cast to ushort as in the
        /// active-trace getter.
        /// </summary>
        public uint GetReferenceLine(uint sessionId, uint traceNum, ref ushort refLine)
        {
            uint result = Helpers.RET_NORMAL;

            try
            {
                uint errorCode = ValidateSession(sessionId);
                if (errorCode != Helpers.RET_NORMAL)
                {
                    return errorCode;
                }

                TraceEnum trace = TraceEnum.FIRST;

                if (HelperFunctions.ValidateProperTraceNum(traceNum, ref trace) == false)
                {
                    throw new VNAArgumentException(ExceptionEnum.INVALID_RANGE, "Invalid range.", "Invalid");
                }

                refLine = (ushort)sessionList[sessionId].TraceCollection[trace].Scaling.ReferenceLine;
            }
            catch (Exception ex)
            {
                result = HandleException(ex);
            }

            return result;

        }

        /// <summary>
        /// Reads the reference value of a trace chosen by number.
        /// </summary>
        public uint GetReferenceValue(uint sessionId, uint traceNum, ref float referenceVal)
        {
            uint result = Helpers.RET_NORMAL;

            try
            {
                uint errorCode = ValidateSession(sessionId);
                if (errorCode != Helpers.RET_NORMAL)
                {
                    return errorCode;
                }

                TraceEnum trace = TraceEnum.FIRST;

                if (HelperFunctions.ValidateProperTraceNum(traceNum, ref trace) == false)
                {
                    throw new VNAArgumentException(ExceptionEnum.INVALID_RANGE, "Invalid range.", "Invalid");
                }

                referenceVal = sessionList[sessionId].TraceCollection[trace].Scaling.ReferenceValue;
            }
            catch (Exception ex)
            {
                result = HandleException(ex);
            }

            return result;
        }

        /// <summary>
        /// Sets the graph format of the active trace from the caller's format number. The format
        /// check sits inside the inner try, so the commit is sent even when the format is rejected.
        /// </summary>
        public uint SetTraceFormatForActiveTrace(uint sessionId, uint format)
        {
            uint result = Helpers.RET_NORMAL;

            try
            {
                uint errorCode = ValidateSession(sessionId);
                if (errorCode != Helpers.RET_NORMAL)
                {
                    return errorCode;
                }
                try
                {
                    GraphTypeEnum mtFormat = GraphTypeEnum.LOGMAG_S11;

                    // Maps the caller's format number to a GraphTypeEnum. LOGMAG_S11 is only the
                    // placeholder value that the ref call overwrites on success.
                    if (ConversionFunctions.GetAppropriateGraphType(format, ref mtFormat) == false)
                    {
                        throw new VNAArgumentException(ExceptionEnum.INVALID_RANGE, "Invalid range.", "Invalid");
                    }

                    sessionList[sessionId].ActiveTrace.GraphType = mtFormat;
                }
                catch (Exception m)
                {
                    throw m;
                }
                finally
                {
                    SessionList[sessionId].SendCommit();
                }
            }
            catch (Exception ex)
            {
                result = HandleException(ex);
            }

            return result;

        }

        /// <summary>
        /// Reads the active trace's graph type and converts it back to the caller's uint numbering.
        /// </summary>
        public uint GetTraceFormatForActiveTrace(uint sessionId, ref uint format)
        {
            uint result = Helpers.RET_NORMAL;

            try
            {
                uint errorCode = ValidateSession(sessionId);
                if (errorCode != Helpers.RET_NORMAL)
                {
                    return errorCode;
                }

                GraphTypeEnum mtFormat = sessionList[sessionId].ActiveTrace.GraphType;
                format = ConversionFunctions.ConvertMTGraphTypeToUint(mtFormat);
            }
            catch (Exception ex)
            {
                result = HandleException(ex);
            }

            return result;
        }

        /// <summary>
        /// Changes a trace's graph type only when the requested format differs from the current
        /// one. Before the change it sets the session's regenerate-whole-sweep flag. Once the trace
        /// number is valid, the finally block sends a non-waiting commit on every path, including
        /// unchanged and rejected formats.
        /// </summary>
        public uint SetTraceFormat(uint sessionId, uint traceNum, uint format)
        {
            uint result = Helpers.RET_NORMAL;

            try
            {
                uint errorCode = ValidateSession(sessionId);
                if (errorCode != Helpers.RET_NORMAL)
                {
                    return errorCode;
                }

                TraceEnum trace = TraceEnum.FIRST;

                // This setter maps the trace number with
                // ConversionFunctions.GetAppropriateTraceNumEnum, while GetTraceFormat uses
                // HelperFunctions.ValidateProperTraceNum.
                if (ConversionFunctions.GetAppropriateTraceNumEnum(traceNum, ref trace) == false)
                {
                    throw new VNAArgumentException(ExceptionEnum.INVALID_RANGE, "Invalid range.", "Invalid");
                }
                try
                {
                    GraphTypeEnum mtFormat = GraphTypeEnum.LOGMAG_S11;

                    if (ConversionFunctions.GetAppropriateGraphType(format, ref mtFormat) == false)
                    {
                        throw new VNAArgumentException(ExceptionEnum.INVALID_RANGE, "Invalid range.", "Invalid");
                    }

                    // Only do this data prep stuff if you are changing to a different grapType. One example of where this occures is if
                    // We change the trace graph type to a new mode and then set it back to the original form for the regular trace.
                    GraphTypeEnum currentGraphtype = SessionList[sessionId].TraceCollection[trace].GraphType;
                    if (mtFormat != currentGraphtype)
                    {
                        // The flag is raised before the new graph type is assigned. When the
                        // format is the same, both steps are skipped, so re-sending the current
                        // format does not set the flag.
                        SessionList[sessionId].SetRegenerateWholeSweepFlagForChange();
                        SessionList[sessionId].TraceCollection[trace].GraphType = mtFormat;
                    }
                }
                catch (Exception m)
                {
                    throw m;
                }
                finally
                {
                    // This method alone uses SendCommitWithoutWaiting, where the other setters
                    // here call SendCommit.
                    SessionList[sessionId].SendCommitWithoutWaiting(0);
                }
            }
            catch (Exception ex)
            {
                result = HandleException(ex);
            }

            return result;

        }

        /// <summary>
        /// Reads a trace's graph type by number and converts it to the caller's uint format
        /// numbering.
        /// </summary>
        public uint GetTraceFormat(uint sessionId, uint traceNum, ref uint format)
        {
            uint result = Helpers.RET_NORMAL;

            try
            {
                uint errorCode = ValidateSession(sessionId);
                if (errorCode != Helpers.RET_NORMAL)
                {
                    return errorCode;
                }

                TraceEnum trace = TraceEnum.FIRST;

                if (HelperFunctions.ValidateProperTraceNum(traceNum, ref trace) == false)
                {
                    throw new VNAArgumentException(ExceptionEnum.INVALID_RANGE, "Invalid range.", "Invalid");
                }

                GraphTypeEnum mtFormat = sessionList[sessionId].TraceCollection[trace].GraphType;
                format = ConversionFunctions.ConvertMTGraphTypeToUint(mtFormat);
            }
            catch (Exception ex)
            {
                result = HandleException(ex);
            }

            return result;
        }

        /// <summary>
        /// Sets how many traces the collection displays. The uint is cast to int with no range
        /// check here, and with default unchecked conversion values above int.MaxValue become
        /// negative. No commit is sent.
        /// </summary>
        public uint SetNumberOfTraces(uint sessionId, uint numberOfTraces)
        {
            uint result = Helpers.RET_NORMAL;
            
            try
            {
                uint errorCode = ValidateSession(sessionId);
                if (errorCode != Helpers.RET_NORMAL)
                {
                    return errorCode;
                }

                sessionList[sessionId].TraceCollection.NumberOfDisplayTrace = (int)numberOfTraces;
            }
            catch (Exception ex)
            {
                result = HandleException(ex);
            }

            return result;
        }

        /// <summary>
        /// Reads the displayed trace count and casts it back to uint for the ref parameter.
        /// </summary>
        public uint GetNumberOfTraces(uint sessionId, ref uint numberOfTraces)
        {
            uint result = Helpers.RET_NORMAL;
            
            try
            {
                uint errorCode = ValidateSession(sessionId);
                if (errorCode != Helpers.RET_NORMAL)
                {
                    return errorCode;
                }

                numberOfTraces = (uint)sessionList[sessionId].TraceCollection.NumberOfDisplayTrace;
            }
            catch (Exception ex)
            {
                result = HandleException(ex);
            }

            return result;
        }

        /// <summary>
        /// Sets the application's sub-channel layout. An unmapped layout number raises BAD_PARAM
        /// rather than INVALID_RANGE. That check sits outside the inner try, so a rejected layout
        /// sends no commit.
        /// </summary>
        public uint SetTraceLayout(uint sessionId, uint layoutType)
        {
            uint result = Helpers.RET_NORMAL;

            try
            {
                uint errorCode = ValidateSession(sessionId);
                if (errorCode != Helpers.RET_NORMAL)
                {
                    return errorCode;
                }

                ChannelSubChannelLayoutEnum mtType = ChannelSubChannelLayoutEnum.SINGLE;

                if (ConversionFunctions.GetAppropriateChannelSubChannelLayout(layoutType, ref mtType) == false)
                {
                    throw new VNAArgumentException(ExceptionEnum.BAD_PARAM, "Bad parameter.", "Bad Parameter.");
                }
                try
                {
                    ((IApplication)sessionList[sessionId].TRApp).SubChannelLayout = mtType;
                }
                catch (Exception m)
                {
                    throw m;
                }
                finally
                {
                    // Reached only for a mapped layout, and runs whether or not the assignment to
                    // SubChannelLayout throws.
                    SessionList[sessionId].SendCommit();
                }
            }
            catch (Exception ex)
            {
                result = HandleException(ex);
            }

            return result;

        }

        /// <summary>
        /// Reads the application's sub-channel layout and converts it to the caller's uint
        /// numbering through ConvertChannelSubChannelLayoutToInt.
        /// </summary>
        public uint GetTraceLayout(uint sessionId, ref uint layoutType)
        {
            uint result = Helpers.RET_NORMAL;

            try
            {
                uint errorCode = ValidateSession(sessionId);
                if (errorCode != Helpers.RET_NORMAL)
                {
                    return errorCode;
                }

                ChannelSubChannelLayoutEnum mtType = ((IApplication)sessionList[sessionId].TRApp).SubChannelLayout;

                layoutType = ConversionFunctions.ConvertChannelSubChannelLayoutToInt(mtType);
                
            }
            catch (Exception ex)
            {
                result = HandleException(ex);
            }

            return result;

        }

        /// <summary>
        /// Sets the view-trace mode of the active trace. An unmapped mode raises INVALID_RANGE
        /// before the inner try, so the commit is sent only after a valid mode has been assigned or
        /// its assignment has thrown.
        /// </summary>
        public uint SetViewTraceModeForActiveTrace(uint sessionId, uint mode)
        {
            uint result = Helpers.RET_NORMAL;

            try
            {
                uint errorCode = ValidateSession(sessionId);
                if (errorCode != Helpers.RET_NORMAL)
                {
                    return errorCode;
                }

                ViewTraceEnum mtMode = ViewTraceEnum.SINGLE_TRACE_VIEW;

                if (ConversionFunctions.GetAppropriateViewTraceModeEnum(mode, ref mtMode) == false)
                {
                    throw new VNAArgumentException(ExceptionEnum.INVALID_RANGE, "Invalid range.", "Invalid");
                }
                try
                {
                    sessionList[sessionId].ActiveTrace.ViewTraceMode = mtMode;
                }
                catch (Exception m)
                {
                    throw m;
                }
                finally
                {
                    SessionList[sessionId].SendCommit();
                }
            }
            catch (Exception ex)
            {
                result = HandleException(ex);
            }

            return result;
        }



    }
}
