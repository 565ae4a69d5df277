/*
 * Maps numeric-coded requests onto the segment tables of the active channel's linear segmented
 * sweep. It reads and writes per-segment settings and also adds, deletes, counts, clears, saves
 * and recalls whole tables. Every validating method follows the same path. First it validates the
 * session through the supplied bridge and returns InvalidHandleError if no product was reported.
 * If validation returned a nonzero code, it does no work. Otherwise it picks the frequency-based
 * table for FreqOrIndex 1 or the index-based table for 2. Exceptions raised while touching the
 * tables are rethrown unchanged, and two helpers translate between short span codes and
 * VariableSpanTypeEnum.
 */
using System;
using static AC_MiddleTierPublic.MTEnum;
using AC_MiddleTier;
using AC_MiddleTierPublic;
using static AC_MiddleTierPublic.MTEnum;
using AC_MiddleTierPublic.Sweep;
using AC_MiddleTierPublic.VNAException;
using DriverWrapper_Vesuvius;
using CenterSpace.NMath.Core;
using CenterSpace.NMath.Core;
using ISegmentedSweep = AC_MiddleTierPublic.Sweep.ISegmentedSweep;
using VariableSpanTypeEnum = AC_MiddleTierPublic.MTEnum.VariableSpanTypeEnum;
using PortNumberEnum = AC_MiddleTierPublic.MTEnum.PortNumberEnum;
using VNAArgumentException = AC_MiddleTierPublic.VNAException.VNAArgumentException;
using ExceptionEnum = AC_MiddleTierPublic.VNAException.ExceptionEnum;

namespace AC_BridgeLayer
{
    /// <summary>
    /// Holds no data of its own; every method works only on the bridge and session object passed
    /// in, so the shared instance carries nothing from one call to the next.
    /// </summary>
    internal class SegmentedSweep
    {
        /// <summary>
        /// Status returned by every validating method when ValidateSession leaves the product as
        /// NIVNAProduct.Unassigned, even if ValidateSession itself returned 0.
        /// </summary>
        private const uint InvalidHandleError = 1022u;
        /// <summary>
        /// Shared instance, created by the first Instance call and reused by every later one.
        /// </summary>
        private static SegmentedSweep instance;
        /// <summary>
        /// Private, so Instance is the only way code outside the class can obtain an object.
        /// </summary>
        private SegmentedSweep()
        {

        }
        /// <summary>
        /// Returns the one shared object, creating it on the first call; later calls return that
        /// same reference.
        /// </summary>
        public static SegmentedSweep Instance()
        {
            if (instance == null)
            {
                instance = new SegmentedSweep();
            }
            return instance;
        }
        /// <summary>
        /// Sets the CW-mode flag of one segment. FreqOrIndex 1 selects the frequency-based table
        /// and 2 the index-based table. Any other value writes nothing and still returns 0 after a
        /// good validation. The segment index goes straight to the Segments indexer with no range
        /// check in this method.
        /// </summary>
        public uint SetFrequencyOrIndexBasedSegmentedSweepCWMode(IBridgeClass bridge, ISessionObj sessionObject, uint sessionId, short segment, short FreqOrIndex, bool cwMode)
        {
            // Stays 0 unless validation reports a code; this is the value returned on every path
            // that does not throw or hit the product check.
            uint bridgeRtn = 0;
            // Only its value after ValidateSession fills the out parameter is used by the check
            // below.
            NIVNAProduct winnaharName = NIVNAProduct.Unassigned;

            try
            {
                // The product check comes before the status check, so an Unassigned product yields
                // InvalidHandleError whatever code ValidateSession returned.
                bridgeRtn = bridge.ValidateSession(sessionId, out winnaharName);
                if (winnaharName == NIVNAProduct.Unassigned)
                {
                    return InvalidHandleError;
                }
                // A nonzero status skips all table access and is passed back to the caller as is.
                if (bridgeRtn == 0)
                {
                    // The cast to ISegmentedSweep exposes Segments on the chosen table;
                    // FreqOrIndex is tested only for 1 and 2, with no error for other values.
                    if (FreqOrIndex == 1)
                        ((ISegmentedSweep)sessionObject.ActiveChannel.TransmisionReflection.LinearSegmentedSweep.FreqBased).Segments[segment].CwMode = cwMode;
                    else if (FreqOrIndex == 2)
                        ((ISegmentedSweep)sessionObject.ActiveChannel.TransmisionReflection.LinearSegmentedSweep.IndexBased).Segments[segment].CwMode = cwMode;
                }
            }
            catch (Exception e)
            {
                // A bare throw rethrows with the original stack, so any middle-tier exception
                // reaches the caller instead of becoming a status code.
                throw;
            }
            return bridgeRtn;
        }
        /// <summary>
        /// Reads the CW-mode flag of one segment into cwMode. When FreqOrIndex is neither 1 nor 2,
        /// or validation fails, cwMode keeps the value the caller passed in.
        /// </summary>
        public uint GetFrequencyOrIndexBasedSegmentedSweepCWMode(IBridgeClass bridge, ISessionObj sessionObject, uint sessionId, short segment, short FreqOrIndex, ref bool cwMode)
        {
            uint bridgeRtn = 0;
            NIVNAProduct winnaharName = NIVNAProduct.Unassigned;

            try
            {
                bridgeRtn = bridge.ValidateSession(sessionId, out winnaharName);
                if (winnaharName == NIVNAProduct.Unassigned)
                {
                    return InvalidHandleError;
                }
                if (bridgeRtn == 0)
                {
                    // Same table choice as the setter, so a flag written through table 1 must also
                    // be read through table 1.
                    if (FreqOrIndex == 1)
                        cwMode = ((ISegmentedSweep)sessionObject.ActiveChannel.TransmisionReflection.LinearSegmentedSweep.FreqBased).Segments[segment].CwMode;
                    else if (FreqOrIndex == 2)
                        cwMode = ((ISegmentedSweep)sessionObject.ActiveChannel.TransmisionReflection.LinearSegmentedSweep.IndexBased).Segments[segment].CwMode;
                }
            }
            catch (Exception e)
            {
                throw;
            }
            return bridgeRtn;
        }
        /// <summary>
        /// Sets whether a segment's second frequency is a stop frequency or a step size.
        /// GetAppropriateVariableSpanEnum maps spanType 1 to Stop and 2 to Step. Any other code
        /// leaves the segment untouched, yet the method still returns 0 after a good validation.
        /// </summary>
        public uint SetFrequencyOrIndexBasedSegmentedSweepVariableSpanType(IBridgeClass bridge, ISessionObj sessionObject, uint sessionId, short segment, short FreqOrIndex, short spanType)
        {
            uint bridgeRtn = 0;
            NIVNAProduct winnaharName = NIVNAProduct.Unassigned;
            // Starting value only; GetAppropriateVariableSpanEnum overwrites it before it is used.
            VariableSpanTypeEnum variableSpanEnum = VariableSpanTypeEnum.Stop;

            try
            {
                bridgeRtn = bridge.ValidateSession(sessionId, out winnaharName);
                if (winnaharName == NIVNAProduct.Unassigned)
                {
                    return InvalidHandleError;
                }
                if (bridgeRtn == 0)
                {
                    // A false result means an unknown span code; the write is then skipped and no
                    // error code is produced.
                    if (GetAppropriateVariableSpanEnum(spanType, ref variableSpanEnum))
                    {
                        // CwMode is cleared before the span type is written, so choosing a span
                        // type always takes the segment out of CW mode. After that, the
                        // FrequencyTwo methods use StopFreq or StepSize for the segment instead of
                        // throwing.
                        if (FreqOrIndex == 1)
                        {
                            ((ISegmentedSweep)sessionObject.ActiveChannel.TransmisionReflection.LinearSegmentedSweep.FreqBased).Segments[segment].CwMode = false;
                            ((ISegmentedSweep)sessionObject.ActiveChannel.TransmisionReflection.LinearSegmentedSweep.FreqBased).Segments[segment].VariableSpanType = variableSpanEnum;
                        }
                        else if (FreqOrIndex == 2)
                        {
                            ((ISegmentedSweep)sessionObject.ActiveChannel.TransmisionReflection.LinearSegmentedSweep.IndexBased).Segments[segment].CwMode = false;
                            ((ISegmentedSweep)sessionObject.ActiveChannel.TransmisionReflection.LinearSegmentedSweep.IndexBased).Segments[segment].VariableSpanType = variableSpanEnum;
                        }
                    }
                }
            }
            catch (Exception e)
            {
                throw;
            }
            return bridgeRtn;

        }
        /// <summary>
        /// Reads a segment's span type and returns it as a short code: 1 for Stop, 2 for Step.
        /// </summary>
        public uint GetFrequencyOrIndexBasedSegmentedSweepVariableSpanType(IBridgeClass bridge, ISessionObj sessionObject, uint sessionId, short segment, short FreqOrIndex, ref short spanType)
        {
            uint bridgeRtn = 0;
            NIVNAProduct winnaharName = NIVNAProduct.Unassigned;
            // This initial Stop is what gets converted when FreqOrIndex is neither 1 nor 2, so in
            // that case spanType is set rather than left unchanged.
            VariableSpanTypeEnum variableSpanEnum = VariableSpanTypeEnum.Stop;

            try
            {
                bridgeRtn = bridge.ValidateSession(sessionId, out winnaharName);
                if (winnaharName == NIVNAProduct.Unassigned)
                {
                    return InvalidHandleError;
                }
                if (bridgeRtn == 0)
                {
                    if (FreqOrIndex == 1)
                        variableSpanEnum = ((ISegmentedSweep)sessionObject.ActiveChannel.TransmisionReflection.LinearSegmentedSweep.FreqBased).Segments[segment].VariableSpanType;
                    else if (FreqOrIndex == 2)
                        variableSpanEnum = ((ISegmentedSweep)sessionObject.ActiveChannel.TransmisionReflection.LinearSegmentedSweep.IndexBased).Segments[segment].VariableSpanType;

                    // Runs whether or not a branch matched. For example, FreqOrIndex 3 leaves
                    // variableSpanEnum at Stop, and spanType becomes 1.
                    spanType = ConvertMTVariableSpanEnumTypeToShort(variableSpanEnum, winnaharName);
                }
            }
            catch (Exception e)
            {
                throw;
            }
            return bridgeRtn;

        }
        /// <summary>
        /// Writes a segment's first frequency, and the segment's current CW mode decides its
        /// meaning: StartFreq when CW mode is off, CwFreq when it is on. When both the mode and the
        /// frequency are being changed, call SetFrequencyOrIndexBasedSegmentedSweepCWMode first so
        /// the value lands in the intended property.
        /// </summary>
        public uint SetFrequencyOrIndexBasedSegmentedSweepFrequencyOne(IBridgeClass bridge, ISessionObj sessionObject, uint sessionId, short segment, short FreqOrIndex, double f1Freq)
        {
            uint bridgeRtn = 0;
            NIVNAProduct winnaharName = NIVNAProduct.Unassigned;

            try
            {
                bridgeRtn = bridge.ValidateSession(sessionId, out winnaharName);
                if (winnaharName == NIVNAProduct.Unassigned)
                {
                    return InvalidHandleError;
                }
                if (bridgeRtn == 0)
                {
                    // There are no braces here, so each else pairs with the nearest if. The first
                    // else belongs to the CwMode test, and the else if belongs to the FreqOrIndex
                    // test. Adding statements here needs braces to keep that pairing.
                    if (FreqOrIndex == 1)
                        if (!((ISegmentedSweep)sessionObject.ActiveChannel.TransmisionReflection.LinearSegmentedSweep.FreqBased).Segments[segment].CwMode)
                            ((ISegmentedSweep)sessionObject.ActiveChannel.TransmisionReflection.LinearSegmentedSweep.FreqBased).Segments[segment].StartFreq = f1Freq;
                        else
                            ((ISegmentedSweep)sessionObject.ActiveChannel.TransmisionReflection.LinearSegmentedSweep.FreqBased).Segments[segment].CwFreq = f1Freq;
                    else if (FreqOrIndex == 2)
                        if (!((ISegmentedSweep)sessionObject.ActiveChannel.TransmisionReflection.LinearSegmentedSweep.IndexBased).Segments[segment].CwMode)
                            ((ISegmentedSweep)sessionObject.ActiveChannel.TransmisionReflection.LinearSegmentedSweep.IndexBased).Segments[segment].StartFreq = f1Freq;
                        else
                            ((ISegmentedSweep)sessionObject.ActiveChannel.TransmisionReflection.LinearSegmentedSweep.IndexBased).Segments[segment].CwFreq = f1Freq;

                }
            }
            catch (Exception e)
            {
                throw;
            }
            return bridgeRtn;
        }
        /// <summary>
        /// Reads the first frequency under the same CW-mode rule as the setter, so one output slot
        /// reports either StartFreq or CwFreq.
        /// </summary>
        public uint GetFrequencyOrIndexBasedSegmentedSweepFrequencyOne(IBridgeClass bridge, ISessionObj sessionObject, uint sessionId, short segment, short FreqOrIndex, ref double f1Freq)
        {
            uint bridgeRtn = 0;
            NIVNAProduct winnaharName = NIVNAProduct.Unassigned;

            try
            {
                bridgeRtn = bridge.ValidateSession(sessionId, out winnaharName);
                if (winnaharName == NIVNAProduct.Unassigned)
                {
                    return InvalidHandleError;
                }
                if (bridgeRtn == 0)
                {
                    // The CwMode state at read time picks the property; a segment switched into CW
                    // mode reports CwFreq even if StartFreq was the last value written.
                    if (FreqOrIndex == 1)
                        if(!((ISegmentedSweep)sessionObject.ActiveChannel.TransmisionReflection.LinearSegmentedSweep.FreqBased).Segments[segment].CwMode)
                            f1Freq = ((ISegmentedSweep)sessionObject.ActiveChannel.TransmisionReflection.LinearSegmentedSweep.FreqBased).Segments[segment].StartFreq;
                        else
                            f1Freq = ((ISegmentedSweep)sessionObject.ActiveChannel.TransmisionReflection.LinearSegmentedSweep.FreqBased).Segments[segment].CwFreq;
                    else if (FreqOrIndex == 2)
                    {
                        // This branch is braced, unlike the FreqOrIndex 1 branch above, but the
                        // branching is the same.
                        if (!((ISegmentedSweep)sessionObject.ActiveChannel.TransmisionReflection.LinearSegmentedSweep.IndexBased).Segments[segment].CwMode)
                            f1Freq = ((ISegmentedSweep)sessionObject.ActiveChannel.TransmisionReflection.LinearSegmentedSweep.IndexBased).Segments[segment].StartFreq;
                        else
                            f1Freq = ((ISegmentedSweep)sessionObject.ActiveChannel.TransmisionReflection.LinearSegmentedSweep.IndexBased).Segments[segment].CwFreq;
                    }

                }
            }
            catch (Exception e)
            {
                throw;
            }
            return bridgeRtn;
        }
        /// <summary>
        /// Writes a segment's second frequency. In CW mode a VNAArgumentException is thrown and
        /// passes out through the catch. Otherwise a Stop span writes StopFreq and a Step span
        /// writes StepSize. Any other span value writes nothing.
        /// </summary>
        public uint SetFrequencyOrIndexBasedSegmentedSweepFrequencyTwo(IBridgeClass bridge, ISessionObj sessionObject, uint sessionId, short segment, short FreqOrIndex, double f2Freq)
        {
            uint bridgeRtn = 0;
            NIVNAProduct winnaharName = NIVNAProduct.Unassigned;
            // Overwritten from the segment before it is tested.
            VariableSpanTypeEnum variableSpanEnum = VariableSpanTypeEnum.Stop;

            try
            {
                bridgeRtn = bridge.ValidateSession(sessionId, out winnaharName);
                if (winnaharName == NIVNAProduct.Unassigned)
                {
                    return InvalidHandleError;
                }
                if (bridgeRtn == 0)
                {
                    if (FreqOrIndex == 1)
                        if (!((ISegmentedSweep)sessionObject.ActiveChannel.TransmisionReflection.LinearSegmentedSweep.FreqBased).Segments[segment].CwMode)
                        {
                            // The span type is read from the segment on each call, so the same
                            // f2Freq lands in different properties depending on the last span
                            // setting. For example, after span code 2, a value of 1000000 becomes
                            // the step size, not the stop frequency.
                            variableSpanEnum = ((ISegmentedSweep)sessionObject.ActiveChannel.TransmisionReflection.LinearSegmentedSweep.FreqBased).Segments[segment].VariableSpanType;
                            if (variableSpanEnum == VariableSpanTypeEnum.Stop)
                                ((ISegmentedSweep)sessionObject.ActiveChannel.TransmisionReflection.LinearSegmentedSweep.FreqBased).Segments[segment].StopFreq = f2Freq;
                            else if (variableSpanEnum == VariableSpanTypeEnum.Step)
                                ((ISegmentedSweep)sessionObject.ActiveChannel.TransmisionReflection.LinearSegmentedSweep.FreqBased).Segments[segment].StepSize = f2Freq;
                        }
                        else
                            throw new VNAArgumentException(ExceptionEnum.E_MT_argument_cwmode_param_is_wrong, "There is no F2 in the CW mode", "f2Freq");
                    else if (FreqOrIndex == 2)
                        if (!((ISegmentedSweep)sessionObject.ActiveChannel.TransmisionReflection.LinearSegmentedSweep.IndexBased).Segments[segment].CwMode)
                        {
                            variableSpanEnum = ((ISegmentedSweep)sessionObject.ActiveChannel.TransmisionReflection.LinearSegmentedSweep.IndexBased).Segments[segment].VariableSpanType;
                            if (variableSpanEnum == VariableSpanTypeEnum.Stop)
                                ((ISegmentedSweep)sessionObject.ActiveChannel.TransmisionReflection.LinearSegmentedSweep.IndexBased).Segments[segment].StopFreq = f2Freq;
                            else if (variableSpanEnum == VariableSpanTypeEnum.Step)
                                ((ISegmentedSweep)sessionObject.ActiveChannel.TransmisionReflection.LinearSegmentedSweep.IndexBased).Segments[segment].StepSize = f2Freq;
                        }
                        else
                            throw new VNAArgumentException(ExceptionEnum.E_MT_argument_cwmode_param_is_wrong, "There is no F2 in the CW mode", "f2Freq");
                }
            }
            catch (Exception e)
            {
                throw;
            }
            return bridgeRtn;

        }
        /// <summary>
        /// Reads the second frequency under the same rules as its setter. CW mode throws, Stop
        /// returns StopFreq and Step returns StepSize. Any other span value leaves f2Freq as the
        /// caller passed it.
        /// </summary>
        public uint GetFrequencyOrIndexBasedSegmentedSweepFrequencyTwo(IBridgeClass bridge, ISessionObj sessionObject, uint sessionId, short segment, short FreqOrIndex, ref double f2Freq)
        {
            uint bridgeRtn = 0;
            NIVNAProduct winnaharName = NIVNAProduct.Unassigned;
            VariableSpanTypeEnum variableSpanEnum = VariableSpanTypeEnum.Stop;

            try
            {
                bridgeRtn = bridge.ValidateSession(sessionId, out winnaharName);
                if (winnaharName == NIVNAProduct.Unassigned)
                {
                    return InvalidHandleError;
                }
                if (bridgeRtn == 0)
                {
                    if (FreqOrIndex == 1)
                        if (!((ISegmentedSweep)sessionObject.ActiveChannel.TransmisionReflection.LinearSegmentedSweep.FreqBased).Segments[segment].CwMode)
                        {
                            variableSpanEnum = ((ISegmentedSweep)sessionObject.ActiveChannel.TransmisionReflection.LinearSegmentedSweep.FreqBased).Segments[segment].VariableSpanType;
                            // The value reported depends on the stored span type, so a caller
                            // needs the span type to know whether f2Freq is a stop frequency or a
                            // step size.
                            if (variableSpanEnum == VariableSpanTypeEnum.Stop)
                                f2Freq = ((ISegmentedSweep)sessionObject.ActiveChannel.TransmisionReflection.LinearSegmentedSweep.FreqBased).Segments[segment].StopFreq;
                            else if (variableSpanEnum == VariableSpanTypeEnum.Step)
                                f2Freq = ((ISegmentedSweep)sessionObject.ActiveChannel.TransmisionReflection.LinearSegmentedSweep.FreqBased).Segments[segment].StepSize;
                        }
                        else
                            throw new VNAArgumentException(ExceptionEnum.E_MT_argument_cwmode_param_is_wrong, "There is no F2 in the CW mode", "f2Freq");
                    else if (FreqOrIndex == 2)
                        if (!((ISegmentedSweep)sessionObject.ActiveChannel.TransmisionReflection.LinearSegmentedSweep.IndexBased).Segments[segment].CwMode)
                        {
                            variableSpanEnum = ((ISegmentedSweep)sessionObject.ActiveChannel.TransmisionReflection.LinearSegmentedSweep.IndexBased).Segments[segment].VariableSpanType;
                            if (variableSpanEnum == VariableSpanTypeEnum.Stop)
                                f2Freq = ((ISegmentedSweep)sessionObject.ActiveChannel.TransmisionReflection.LinearSegmentedSweep.IndexBased).Segments[segment].StopFreq;
                            else if (variableSpanEnum == VariableSpanTypeEnum.Step)
                                f2Freq = ((ISegmentedSweep)sessionObject.ActiveChannel.TransmisionReflection.LinearSegmentedSweep.IndexBased).Segments[segment].StepSize;
                        }
                        else
                            throw new VNAArgumentException(ExceptionEnum.E_MT_argument_cwmode_param_is_wrong, "There is no F2 in the CW mode", "f2Freq");
                }
            }
            catch (Exception e)
            {
                throw;
            }
            return bridgeRtn;

        }
        /// <summary>
        /// Writes a segment's point count as given; this method checks no range, so any limit rests
        /// with the segment property.
        /// </summary>
        public uint SetFrequencyOrIndexBasedSegmentedSweepNumberOfPoints(IBridgeClass bridge, ISessionObj sessionObject, uint sessionId, short segment, short FreqOrIndex, int numPoints)
        {
            uint bridgeRtn = 0;
            NIVNAProduct winnaharName = NIVNAProduct.Unassigned;

            try
            {
                bridgeRtn = bridge.ValidateSession(sessionId, out winnaharName);
                if (winnaharName == NIVNAProduct.Unassigned)
                {
                    return InvalidHandleError;
                }
                if (bridgeRtn == 0)
                {
                    if (FreqOrIndex == 1)
                        ((ISegmentedSweep)sessionObject.ActiveChannel.TransmisionReflection.LinearSegmentedSweep.FreqBased).Segments[segment].NumPoints = numPoints;
                    else if (FreqOrIndex == 2)
                        ((ISegmentedSweep)sessionObject.ActiveChannel.TransmisionReflection.LinearSegmentedSweep.IndexBased).Segments[segment].NumPoints = numPoints;

                }
            }
            catch (Exception e)
            {
                throw;
            }
            return bridgeRtn;
        }
        /// <summary>
        /// Reads a segment's point count; numPoints keeps its incoming value when no table is
        /// selected or validation fails.
        /// </summary>
        public uint GetFrequencyOrIndexBasedSegmentedSweepNumberOfPoints(IBridgeClass bridge, ISessionObj sessionObject, uint sessionId, short segment, short FreqOrIndex, ref int numPoints)
        {
            uint bridgeRtn = 0;
            NIVNAProduct winnaharName = NIVNAProduct.Unassigned;

            try
            {
                bridgeRtn = bridge.ValidateSession(sessionId, out winnaharName);
                if (winnaharName == NIVNAProduct.Unassigned)
                {
                    return InvalidHandleError;
                }
                if (bridgeRtn == 0)
                {
                    if (FreqOrIndex == 1)
                        numPoints = ((ISegmentedSweep)sessionObject.ActiveChannel.TransmisionReflection.LinearSegmentedSweep.FreqBased).Segments[segment].NumPoints;
                    else if (FreqOrIndex == 2)
                        numPoints = ((ISegmentedSweep)sessionObject.ActiveChannel.TransmisionReflection.LinearSegmentedSweep.IndexBased).Segments[segment].NumPoints;

                }
            }
            catch (Exception e)
            {
                throw;
            }
            return bridgeRtn;

        }
        /// <summary>
        /// Writes the per-segment IF bandwidth exactly as given, with no conversion or range check
        /// here.
        /// </summary>
        public uint SetFrequencyOrIndexBasedSegmentedSweepIFBW(IBridgeClass bridge, ISessionObj sessionObject, uint sessionId, short segment, short FreqOrIndex, double ifbw)
        {
            uint bridgeRtn = 0;
            NIVNAProduct winnaharName = NIVNAProduct.Unassigned;

            try
            {
                bridgeRtn = bridge.ValidateSession(sessionId, out winnaharName);
                if (winnaharName == NIVNAProduct.Unassigned)
                {
                    return InvalidHandleError;
                }
                if (bridgeRtn == 0)
                {
                    if (FreqOrIndex == 1)
                        ((ISegmentedSweep)sessionObject.ActiveChannel.TransmisionReflection.LinearSegmentedSweep.FreqBased).Segments[segment].SegmentIFBW = ifbw; 
                    else if (FreqOrIndex == 2)
                        ((ISegmentedSweep)sessionObject.ActiveChannel.TransmisionReflection.LinearSegmentedSweep.IndexBased).Segments[segment].SegmentIFBW = ifbw;

                }
            }
            catch (Exception e)
            {
                throw;
            }
            return bridgeRtn;
        }
        /// <summary>
        /// Reads the per-segment IF bandwidth into ifbw, which is left unchanged for a FreqOrIndex
        /// other than 1 or 2.
        /// </summary>
        public uint GetFrequencyOrIndexBasedSegmentedSweepIFBW(IBridgeClass bridge, ISessionObj sessionObject, uint sessionId, short segment, short FreqOrIndex, ref double ifbw)
        {
            uint bridgeRtn = 0;
            NIVNAProduct winnaharName = NIVNAProduct.Unassigned;

            try
            {
                bridgeRtn = bridge.ValidateSession(sessionId, out winnaharName);
                if (winnaharName == NIVNAProduct.Unassigned)
                {
                    return InvalidHandleError;
                }
                if (bridgeRtn == 0)
                {
                    if (FreqOrIndex == 1)
                        ifbw = ((ISegmentedSweep)sessionObject.ActiveChannel.TransmisionReflection.LinearSegmentedSweep.FreqBased).Segments[segment].SegmentIFBW;
                    else if (FreqOrIndex == 2)
                        ifbw = ((ISegmentedSweep)sessionObject.ActiveChannel.TransmisionReflection.LinearSegmentedSweep.IndexBased).Segments[segment].SegmentIFBW;

                }
            }
            catch (Exception e)
            {
                throw;
            }
            return bridgeRtn;

        }
        /// <summary>
        /// Writes the segment's averaging factor from a short count, with no range check in this
        /// method.
        /// </summary>
        public uint SetFrequencyOrIndexBasedSegmentedSweepAveraging(IBridgeClass bridge, ISessionObj sessionObject, uint sessionId, short segment, short FreqOrIndex, short numberofAverages)
        {
            uint bridgeRtn = 0;
            NIVNAProduct winnaharName = NIVNAProduct.Unassigned;

            try
            {
                bridgeRtn = bridge.ValidateSession(sessionId, out winnaharName);
                if (winnaharName == NIVNAProduct.Unassigned)
                {
                    return InvalidHandleError;
                }
                if (bridgeRtn == 0)
                {
                    if (FreqOrIndex == 1)
                        ((ISegmentedSweep)sessionObject.ActiveChannel.TransmisionReflection.LinearSegmentedSweep.FreqBased).Segments[segment].AveragingFactor = numberofAverages;
                    else if (FreqOrIndex == 2)
                        ((ISegmentedSweep)sessionObject.ActiveChannel.TransmisionReflection.LinearSegmentedSweep.IndexBased).Segments[segment].AveragingFactor = numberofAverages;

                }
            }
            catch (Exception e)
            {
                throw;
            }
            return bridgeRtn;
        }
        /// <summary>
        /// Reads the averaging factor and narrows it to short with an explicit cast before handing
        /// it back.
        /// </summary>
        public uint GetFrequencyOrIndexBasedSegmentedSweepAveraging(IBridgeClass bridge, ISessionObj sessionObject, uint sessionId, short segment, short FreqOrIndex, ref short numberofAverages)
        {
            uint bridgeRtn = 0;
            NIVNAProduct winnaharName = NIVNAProduct.Unassigned;

            try
            {
                bridgeRtn = bridge.ValidateSession(sessionId, out winnaharName);
                if (winnaharName == NIVNAProduct.Unassigned)
                {
                    return InvalidHandleError;
                }
                if (bridgeRtn == 0)
                {
                    if (FreqOrIndex == 1)
                        numberofAverages = (short)((ISegmentedSweep)sessionObject.ActiveChannel.TransmisionReflection.LinearSegmentedSweep.FreqBased).Segments[segment].AveragingFactor;
                    else if (FreqOrIndex == 2)
                        numberofAverages = (short)((ISegmentedSweep)sessionObject.ActiveChannel.TransmisionReflection.LinearSegmentedSweep.IndexBased).Segments[segment].AveragingFactor;
                }
            }
            catch (Exception e)
            {
                throw;
            }
            return bridgeRtn;
        }
        /// <summary>
        /// Sets the source power for one port within one segment. Validation uses the overload that
        /// also receives portNumber, and the port code is then mapped to PortNumberEnum. A port
        /// that does not map skips the write, but the method still returns 0.
        /// </summary>
        public uint SetFrequencyOrIndexBasedSegmentedSweepSrcPortPwr(IBridgeClass bridge, ISessionObj sessionObject, uint sessionId, short segment, short FreqOrIndex, short portNumber, float portPower)
        {
            uint bridgeRtn = 0;
            NIVNAProduct winnaharName = NIVNAProduct.Unassigned;
            // None is only a starting value that the mapping call fills when it succeeds.
            PortNumberEnum portEnum = PortNumberEnum.None;

            try
            {
                bridgeRtn = bridge.ValidateSession(sessionId, portNumber, out winnaharName);
                if (winnaharName == NIVNAProduct.Unassigned)
                {
                    return InvalidHandleError;
                }
                if (bridgeRtn == 0)
                {
                    // The short is cast to uint before mapping, so a negative code wraps around:
                    // -1 arrives as 4294967295.
                    if (ConversionFunctions.GetAppropriatePortNumberEnum((uint)portNumber, ref portEnum))
                    {
                        // PowerCollections is indexed by the mapped port enum, so each port keeps
                        // its own source power within each segment.
                        if (FreqOrIndex == 1)
                            ((ISegmentedSweep)sessionObject.ActiveChannel.TransmisionReflection.LinearSegmentedSweep.FreqBased).Segments[segment].PowerCollections[portEnum].SrcPower = portPower;
                        else if (FreqOrIndex == 2)
                            ((ISegmentedSweep)sessionObject.ActiveChannel.TransmisionReflection.LinearSegmentedSweep.IndexBased).Segments[segment].PowerCollections[portEnum].SrcPower = portPower;
                    }
                }
            }
            catch (Exception e)
            {
                throw;
            }
            return bridgeRtn;

        }
        /// <summary>
        /// Reads the source power for one port of one segment and narrows it to float. portPower is
        /// left unchanged when the port does not map or no table is selected.
        /// </summary>
        public uint GetFrequencyOrIndexBasedSegmentedSweepSrcPortPwr(IBridgeClass bridge, ISessionObj sessionObject, uint sessionId, short segment, short FreqOrIndex, short portNumber, ref float portPower)
        {
            uint bridgeRtn = 0;
            NIVNAProduct winnaharName = NIVNAProduct.Unassigned;
            PortNumberEnum portEnum = PortNumberEnum.None;

            try
            {
                bridgeRtn = bridge.ValidateSession(sessionId, portNumber, out winnaharName);
                if (winnaharName == NIVNAProduct.Unassigned)
                {
                    return InvalidHandleError;
                }
                if (bridgeRtn == 0)
                {
                    if (ConversionFunctions.GetAppropriatePortNumberEnum((uint)portNumber, ref portEnum))
                    {
                        // The explicit float cast narrows the stored power before it is handed
                        // back to the caller.
                        if (FreqOrIndex == 1)
                            portPower = (float)((ISegmentedSweep)sessionObject.ActiveChannel.TransmisionReflection.LinearSegmentedSweep.FreqBased).Segments[segment].PowerCollections[portEnum].SrcPower;
                        else if (FreqOrIndex == 2)
                            portPower = (float)((ISegmentedSweep)sessionObject.ActiveChannel.TransmisionReflection.LinearSegmentedSweep.IndexBased).Segments[segment].PowerCollections[portEnum].SrcPower;
                    }
                }
            }
            catch (Exception e)
            {
                throw;
            }
            return bridgeRtn;
        }

        // Segment management
        public uint AddFrequencyOrIndexBasedSegmentedSweepSegment(IBridgeClass bridge, ISessionObj sessionObject, uint sessionId, short FreqOrIndex)
        {
            // Appends a segment to the selected table through AddSegment; the per-segment setters
            // above then configure it by its index.
            uint bridgeRtn = 0;
            NIVNAProduct winnaharName = NIVNAProduct.Unassigned;

            try
            {
                bridgeRtn = bridge.ValidateSession(sessionId, out winnaharName);
                if (winnaharName == NIVNAProduct.Unassigned)
                {
                    return InvalidHandleError;
                }
                if (bridgeRtn == 0)
                {
                    if (FreqOrIndex == 1)
                        ((ISegmentedSweep)sessionObject.ActiveChannel.TransmisionReflection.LinearSegmentedSweep.FreqBased).AddSegment();
                    else if (FreqOrIndex == 2)
                        ((ISegmentedSweep)sessionObject.ActiveChannel.TransmisionReflection.LinearSegmentedSweep.IndexBased).AddSegment();
                }
            }
            catch (Exception e)
            {
                throw;
            }
            return bridgeRtn;

        }
        /// <summary>
        /// Removes the segment at the given index. The short is cast to uint, so a negative value
        /// such as -1 reaches DeleteSegmentAt as 4294967295. In this signature FreqOrIndex comes
        /// before segment, the reverse of the per-segment methods.
        /// </summary>
        public uint DeleteFrequencyOrIndexBasedSegmentedSweepSegment(IBridgeClass bridge, ISessionObj sessionObject, uint sessionId, short FreqOrIndex, short segment)
        {
            uint bridgeRtn = 0;
            NIVNAProduct winnaharName = NIVNAProduct.Unassigned;

            try
            {
                bridgeRtn = bridge.ValidateSession(sessionId, out winnaharName);
                if (winnaharName == NIVNAProduct.Unassigned)
                {
                    return InvalidHandleError;
                }
                if (bridgeRtn == 0)
                {
                    if (FreqOrIndex == 1)
                        ((ISegmentedSweep)sessionObject.ActiveChannel.TransmisionReflection.LinearSegmentedSweep.FreqBased).DeleteSegmentAt((uint)segment);
                    else if (FreqOrIndex == 2)
                        ((ISegmentedSweep)sessionObject.ActiveChannel.TransmisionReflection.LinearSegmentedSweep.IndexBased).DeleteSegmentAt((uint)segment);
                }
            }
            catch (Exception e)
            {
                throw;
            }
            return bridgeRtn;

        }
        /// <summary>
        /// Returns the segment count of the selected table, narrowed to short. When no table is
        /// selected, numSegments keeps the caller's value.
        /// </summary>
        public uint QueryFrequencyOrIndexBasedSegmentedSweepNumberOfSegments(IBridgeClass bridge, ISessionObj sessionObject, uint sessionId, short FreqOrIndex, ref short numSegments)
        {
            uint bridgeRtn = 0;
            NIVNAProduct winnaharName = NIVNAProduct.Unassigned;

            try
            {
                bridgeRtn = bridge.ValidateSession(sessionId, out winnaharName);
                if (winnaharName == NIVNAProduct.Unassigned)
                {
                    return InvalidHandleError;
                }
                if (bridgeRtn == 0)
                {
                    if (FreqOrIndex == 1)
                        numSegments = (short)((ISegmentedSweep)sessionObject.ActiveChannel.TransmisionReflection.LinearSegmentedSweep.FreqBased).Segments.Count;
                    else if (FreqOrIndex == 2)
                        numSegments = (short)((ISegmentedSweep)sessionObject.ActiveChannel.TransmisionReflection.LinearSegmentedSweep.IndexBased).Segments.Count;
                }
            }
            catch (Exception e)
            {
                throw;
            }
            return bridgeRtn;

        }
        /// <summary>
        /// Empties the selected table through ClearAllSegments; only the table picked by
        /// FreqOrIndex is affected, not the other one.
        /// </summary>
        public uint ClearAllFrequencyOrIndexBasedSegmentedSweepSegments(IBridgeClass bridge, ISessionObj sessionObject, uint sessionId, short FreqOrIndex)
        {
            uint bridgeRtn = 0;
            NIVNAProduct winnaharName = NIVNAProduct.Unassigned;

            try
            {
                bridgeRtn = bridge.ValidateSession(sessionId, out winnaharName);
                if (winnaharName == NIVNAProduct.Unassigned)
                {
                    return InvalidHandleError;
                }
                if (bridgeRtn == 0)
                {
                    if (FreqOrIndex == 1)
                        ((ISegmentedSweep)sessionObject.ActiveChannel.TransmisionReflection.LinearSegmentedSweep.FreqBased).ClearAllSegments();
                    else if (FreqOrIndex == 2)
                        ((ISegmentedSweep)sessionObject.ActiveChannel.TransmisionReflection.LinearSegmentedSweep.IndexBased).ClearAllSegments();
                }
            }
            catch (Exception e)
            {
                throw;
            }
            return bridgeRtn;

        }
        /// <summary>
        /// Saves the selected table to the given path. The path is passed through without checks,
        /// and any exception SaveSegmentTable raises reaches the caller through the rethrow.
        /// </summary>
        public uint SaveFrequencyOrIndexBasedSegmentedSweepConfiguration(IBridgeClass bridge, ISessionObj sessionObject, uint sessionId, short FreqOrIndex, string fileNameWithPath)
        {
            uint bridgeRtn = 0;
            NIVNAProduct winnaharName = NIVNAProduct.Unassigned;

            try
            {
                bridgeRtn = bridge.ValidateSession(sessionId, out winnaharName);
                if (winnaharName == NIVNAProduct.Unassigned)
                {
                    return InvalidHandleError;
                }
                if (bridgeRtn == 0)
                {
                    if (FreqOrIndex == 1)
                        ((ISegmentedSweep)sessionObject.ActiveChannel.TransmisionReflection.LinearSegmentedSweep.FreqBased).SaveSegmentTable(fileNameWithPath);
                    else if (FreqOrIndex == 2)
                        ((ISegmentedSweep)sessionObject.ActiveChannel.TransmisionReflection.LinearSegmentedSweep.IndexBased).SaveSegmentTable(fileNameWithPath);
                }
            }
            catch (Exception e)
            {
                throw;
            }
            return bridgeRtn;
        }
        /// <summary>
        /// Loads a segment table from the given path into the table picked by FreqOrIndex. The path
        /// is passed through unchanged, and any exception RecallSegmentTable raises is rethrown.
        /// </summary>
        public uint RecallFrequencyOrIndexBasedSegmentedSweepConfiguration(IBridgeClass bridge, ISessionObj sessionObject, uint sessionId, short FreqOrIndex, string fileNameWithPath)
        {
            uint bridgeRtn = 0;
            NIVNAProduct winnaharName = NIVNAProduct.Unassigned;

            try
            {
                bridgeRtn = bridge.ValidateSession(sessionId, out winnaharName);
                if (winnaharName == NIVNAProduct.Unassigned)
                {
                    return InvalidHandleError;
                }
                if (bridgeRtn == 0)
                {
                    if (FreqOrIndex == 1)
                        ((ISegmentedSweep)sessionObject.ActiveChannel.TransmisionReflection.LinearSegmentedSweep.FreqBased).RecallSegmentTable(fileNameWithPath);
                    else if (FreqOrIndex == 2)
                        ((ISegmentedSweep)sessionObject.ActiveChannel.TransmisionReflection.LinearSegmentedSweep.IndexBased).RecallSegmentTable(fileNameWithPath);
                }
            }
            catch (Exception e)
            {
                throw;
            }
            return bridgeRtn;
        }
        /// <summary>
        /// Maps a span code to VariableSpanTypeEnum: 1 gives Stop, 2 gives Step, and any other
        /// value returns false.
        /// </summary>
        public bool GetAppropriateVariableSpanEnum(short inVal, ref VariableSpanTypeEnum rtn)
        {
            bool boolRtn = true;
            short typeAsShort = inVal;
            // rtn is reset to Stop before the switch, so after a false result the caller's
            // variable holds Stop, not its old value.
            rtn = VariableSpanTypeEnum.Stop;

            switch (typeAsShort)
            {
                case 1:
                    rtn = VariableSpanTypeEnum.Stop;
                    break;
                case 2:
                    rtn = VariableSpanTypeEnum.Step;
                    break;
                // Unknown codes such as 0 or 3 land here;
                // SetFrequencyOrIndexBasedSegmentedSweepVariableSpanType then skips its write.
                default:
                    boolRtn = false;
                    break;
            }
            return boolRtn;

        }
        /// <summary>
        /// Reverses GetAppropriateVariableSpanEnum for its two values: Stop gives 1 and Step gives
        /// 2. It is static, unlike its counterpart, and the result depends only on inVal.
        /// </summary>
        public static short ConvertMTVariableSpanEnumTypeToShort(VariableSpanTypeEnum inVal, NIVNAProduct productName)
        {
            short rtn = 0;

            switch (inVal)
            {
                case VariableSpanTypeEnum.Stop:
                    rtn = 1;
                    break;
                case VariableSpanTypeEnum.Step:
                    rtn = 2;
                    break;
                // Any other enum value is reported as 1, the Stop code, so callers only ever
                // receive 1 or 2.
                default:
                    rtn = 1;
                    break;
            }
            return rtn;
        }

    }
}
