/*
 * Exposes the time-domain range and gate settings of one trace in a session to the bridge's client
 * as get and set calls that return a uint status. Every call first checks the session and trace
 * with ValidateSessionTraceForTimeDomain, which also yields the TraceEnum used to index the
 * session's trace collection. The call then reads or writes a property of that trace's TimeDomain
 * object, its RangeSetup or its GateSetup. Range and gate positions cross the boundary in the
 * client's display unit but are held as time, so setters go through ConvertDistanceToTime and
 * getters through ConvertTimeToDistance, while enum settings use ConversionFunctions mappings in
 * both directions. Exceptions become a status through HandleException, and setters end in a
 * finally block that can recompute the time-domain data and then send a session commit.
 */
using System;
using System.Security;
using AC_MiddleTier;
using AC_MiddleTierPublic;
using static AC_MiddleTierPublic.MTEnum;

using AC_MiddleTierPublic.VNAException;
using Microsoft.Win32.SafeHandles;

namespace AC_BridgeLayer
{
    public partial class BridgeClass: IBridgeClass
    {
        #region Merged Functions

        /// <summary>
        /// Returns the range center in the client's display unit. The stored value is time and is
        /// converted on the way out.
        /// </summary>
        public uint GetTimeDomainRangeSetupCenter(uint sessionId, uint traceNum, ref double center)
        {
            double val;
            TraceEnum traceEnum;
            // Validation sets traceEnum through its out parameter on every normal return, as C#
            // requires, but traceEnum is only used to index the trace collection when the status
            // is SUCCESS.
            uint status = ValidateSessionTraceForTimeDomain(sessionId, traceNum, out traceEnum);
            try
            {
                // When validation fails the body is skipped, so the ref argument keeps the
                // caller's value and the validation error is the returned status.
                if (ErrorCode.SUCCESS == status)
                {
                    // The raw time value is put in the ref argument first. It is then overwritten
                    // with the converted value, so it reaches the caller as time only if
                    // conversion throws.
                    center = sessionList[sessionId].TraceCollection[traceEnum].TimeDomain.RangeSetup.Center;

                    // The callee must assign the out value on every normal return, so center is
                    // always replaced by the converted value unless the conversion throws. The
                    // returned status is then the conversion's own status.
                    status = ConvertTimeToDistance(sessionId, traceNum, center, out val);

                    center = val;
                }

            }
            catch (VNAArgumentException e)
            {
                // VNAArgumentException is caught before the general Exception. C# requires this
                // order, because a catch for a derived type placed after its base type could never
                // be reached.
                status = HandleException(e);

            }
            catch (System.Exception exception)
            {
                // Every other exception type is also routed through HandleException, so the caller
                // gets a status code either way.
                status = HandleException(exception);

            }

            // With validation passed and nothing thrown, the returned status is the one from
            // ConvertTimeToDistance. Otherwise it is the validation error or the status from
            // HandleException.
            return status;
        }

        /// <summary>
        /// Span arrives in the client's display unit and is stored as time. Once validation passes,
        /// the recompute and commit in the finally block run whatever the outcome, including a
        /// caught exception.
        /// </summary>
        public uint SetTimeDomainRangeSetupSpan(uint sessionId, uint traceNum, double span, bool bCompute)
        {
            double val;
            TraceEnum traceEnum;
            uint status = ValidateSessionTraceForTimeDomain(sessionId, traceNum, out traceEnum);
            // bValid is taken before the try block because status is later overwritten by the
            // conversion or by an exception handler. The finally block has to know only whether
            // the session and trace passed validation, not whether the write succeeded.
            bool bValid = (ErrorCode.SUCCESS == status);

            try
            {
                if (ErrorCode.SUCCESS == status)
                {

                    // The stored range is in time, so the client value is converted before it is
                    // written. The conversion's status replaces the validation status.
                    status = ConvertDistanceToTime(sessionId, traceNum, span, out val);

                    // The span is stored in time units. The caller's argument in display units is
                    // never written directly.
                    sessionList[sessionId].TraceCollection[traceEnum].TimeDomain.RangeSetup.Span = val;
                }
            }
            catch (VNAArgumentException e)
            {
                status = HandleException(e);

            }
            catch (System.Exception exception)
            {
                // An exception from the Span setter arrives here. The finally block below still
                // runs with bValid true.
                status = HandleException(exception);
            }
            finally
            {
                // Recompute only on request, so a client can change several settings and recompute
                // once. Commit runs whenever validation passed, so even partial changes are published.
                if (bValid && bCompute)
                {
                    // An exception thrown by the recompute or by the commit inside the finally
                    // block is not caught by the catch blocks above. It leaves the method instead
                    // of becoming a status, and a failed recompute also skips the commit.
                    sessionList[sessionId].TraceCollection[traceEnum].TimeDomain.RecomputeTimeDomainData();
                }

                // Worked cases. Validation succeeds and bCompute is false: only the commit is
                // sent. Validation fails: neither runs and the validation error is returned. The
                // conversion throws after validation: the recompute runs if requested, the commit
                // runs, and HandleException supplies the status.
                if (bValid)
                {
                    SessionList[sessionId].SendCommit();
                }

            }

            // The returned code is the conversion status or a handled exception's status when
            // validation passed, and the validation error otherwise.
            return status;
        }

        /// <summary>
        /// Span is read as time and converted to the display unit, the reverse of
        /// SetTimeDomainRangeSetupSpan.
        /// </summary>
        public uint GetTimeDomainRangeSetupSpan(uint sessionId, uint traceNum, ref double span)
        {
            double val;
            TraceEnum traceEnum;
            uint status = ValidateSessionTraceForTimeDomain(sessionId, traceNum, out traceEnum);
            try
            {
                if (ErrorCode.SUCCESS == status)
                {
                    // As in the center getter, the ref span holds the raw stored time between this
                    // read and the final assignment.
                    span = sessionList[sessionId].TraceCollection[traceEnum].TimeDomain.RangeSetup.Span;

                    status = ConvertTimeToDistance(sessionId, traceNum, span, out val);

                    // span receives the display-unit value only after ConvertTimeToDistance
                    // returns normally.
                    span = val;
                }

            }
            catch (VNAArgumentException e)
            {
                status = HandleException(e);

            }
            catch (System.Exception exception)
            {
                status = HandleException(exception);

            }

            return status;
        }

        /// <summary>
        /// Takes the raw shape code from the client. An unknown code becomes an error status
        /// through VNAArgumentException, yet commit and the optional recompute still run.
        /// </summary>
        public uint SetTimeDomainRangeSetupWindowShape(uint sessionId, uint traceNum, uint windowShape, bool bCompute)
        {
            TraceEnum traceEnum;
            uint status = ValidateSessionTraceForTimeDomain(sessionId, traceNum, out traceEnum);
            // bValid holds only the validation result. An unknown shape code later changes status
            // while the session and trace are still valid, and that call must still commit.
            bool bValid = (ErrorCode.SUCCESS == status);

            try
            {
                if (ErrorCode.SUCCESS == status)
                {
                    // This initial value is only a placeholder for the ref argument. It is stored
                    // only when the mapping succeeds.
                    TDWindowShapeEnum wsEnum = TDWindowShapeEnum.maximum;
                    // The mapping returns true when windowShape is a recognised code and delivers
                    // the matching TDWindowShapeEnum through the ref argument.
                    if (ConversionFunctions.GetAppropriateTimeDomainWindowShapeEnum(windowShape, ref wsEnum))
                    {

                        // Only a successfully mapped value reaches the Shape property.
                        sessionList[sessionId].TraceCollection[traceEnum].TimeDomain.RangeSetup.Shape = wsEnum;
                    }
                    else
                    {
                        // Thrown here rather than returned so the catch below turns it into the
                        // status code in the same way as errors from the middle tier.
                        throw new VNAArgumentException(ExceptionEnum.TIMEDOMAINRANGESETUPWINDOWSHAPE, "Invalid Time Domain Window Shape parameter.", "Invalid Parameter");
                    }
                }

            }
            catch (VNAArgumentException e)
            {
                // Worked case: an unmapped code throws the exception built in the else branch,
                // this catch turns it into the status, and the finally block then commits because
                // bValid is still true.
                status = HandleException(e);

            }
            catch (System.Exception exception)
            {
                status = HandleException(exception);

            }
            finally
            {
                // The recompute runs before SendCommit, so a commit sent with bCompute true comes
                // after the trace's time-domain data has been recomputed.
                if (bValid && bCompute)
                {
                    sessionList[sessionId].TraceCollection[traceEnum].TimeDomain.RecomputeTimeDomainData();
                }

                if (bValid)
                    SessionList[sessionId].SendCommit();

            }

            return status;
        }

        /// <summary>
        /// Maps the stored enum back to the client's numeric code, the reverse of the setter's
        /// mapping.
        /// </summary>
        public uint GetTimeDomainRangeSetupWindowShape(uint sessionId, uint traceNum, ref uint windowShape)
        {
            TraceEnum traceEnum;
            uint status = ValidateSessionTraceForTimeDomain(sessionId, traceNum, out traceEnum);
            try
            {
                if (ErrorCode.SUCCESS == status)
                {
                    // The stored enum is read and translated in two steps. The ref windowShape is
                    // written only when both the read and ConvertMTTimeDomainWindowShapeToUint32
                    // return normally.
                    TDWindowShapeEnum wsEnum = sessionList[sessionId].TraceCollection[traceEnum].TimeDomain.RangeSetup.Shape;
                    windowShape = ConversionFunctions.ConvertMTTimeDomainWindowShapeToUint32(wsEnum);
                }

            }
            catch (VNAArgumentException e)
            {
                status = HandleException(e);

            }
            catch (System.Exception exception)
            {
                status = HandleException(exception);

            }

            // This getter neither recomputes nor commits. It only reads and translates.
            return status;
        }

        /// <summary>
        /// The beta value is passed to the middle tier unchecked. Any range rule it enforces comes
        /// back as an exception and is turned into a status here.
        /// </summary>
        public uint SetTimeDomainRangeSetupWindowShapeKaisserBesselBeta(uint sessionId, uint traceNum, double kaisserBesselBetaVal, bool bCompute)
        {
           
            TraceEnum traceEnum;
            uint status = ValidateSessionTraceForTimeDomain(sessionId, traceNum, out traceEnum);
            bool bValid = (ErrorCode.SUCCESS == status);

            try
            {
                if (ErrorCode.SUCCESS == status)
                {
                    // If the KaiserBesselBeta setter throws, the catch blocks produce the status,
                    // and bValid still lets the finally block recompute on request and commit.
                    sessionList[sessionId].TraceCollection[traceEnum].TimeDomain.RangeSetup.KaiserBesselBeta = kaisserBesselBetaVal;
                }

            }
            catch (VNAArgumentException e)
            {
                status = HandleException(e);

            }
            catch (System.Exception exception)
            {
                status = HandleException(exception);

            }
            finally
            {
                // This finally block follows the same rule as the other setters: recompute only
                // when bCompute is set, and commit whenever validation passed.
                if (bValid && bCompute)
                {
                    sessionList[sessionId].TraceCollection[traceEnum].TimeDomain.RecomputeTimeDomainData();
                }

                if (bValid)
                    SessionList[sessionId].SendCommit();

            }

            return status;
        }

        /// <summary>
        /// Returns the stored beta as it is, with no unit conversion. On a validation error the
        /// caller's value is left as passed in.
        /// </summary>
        public uint GetTimeDomainRangeSetupWindowShapeKaisserBesselBeta(uint sessionId, uint traceNum, ref double kaisserBesselBetaVal)
        {
           
            TraceEnum traceEnum;
            uint status = ValidateSessionTraceForTimeDomain(sessionId, traceNum, out traceEnum);
            try
            {
                if (ErrorCode.SUCCESS == status)
                {
                    kaisserBesselBetaVal = sessionList[sessionId].TraceCollection[traceEnum].TimeDomain.RangeSetup.KaiserBesselBeta;
                }

            }
            catch (VNAArgumentException e)
            {
                status = HandleException(e);

            }
            catch (System.Exception exception)
            {
                status = HandleException(exception);

            }

            // The status here comes only from validation or from HandleException, because no
            // conversion step is involved.
            return status;
        }

        /// <summary>
        /// Gamma is forwarded without a range check. Validation, if any, happens in the RangeSetup
        /// property.
        /// </summary>
        public uint SetTimeDomainRangeSetupWindowShapeDolphChebyshevGamma(uint sessionId, uint traceNum, double dolphchebyshevGamma, bool bCompute)
        {

            TraceEnum traceEnum;
            uint status = ValidateSessionTraceForTimeDomain(sessionId, traceNum, out traceEnum);
            bool bValid = (ErrorCode.SUCCESS == status);

            try
            {
                if (ErrorCode.SUCCESS == status)
                {

                    // Gamma is written as given. Unlike the range positions it carries no display
                    // unit, so it needs no conversion.
                    sessionList[sessionId].TraceCollection[traceEnum].TimeDomain.RangeSetup.DolphChebyShevGamma = dolphchebyshevGamma;
                  
                }

            }
            catch (VNAArgumentException e)
            {
                status = HandleException(e);

            }
            catch (System.Exception exception)
            {
                status = HandleException(exception);

            }
            finally
            {
                // Recompute and commit depend only on bValid and bCompute, never on whether the
                // gamma write succeeded.
                if (bValid && bCompute)
                {
                    sessionList[sessionId].TraceCollection[traceEnum].TimeDomain.RecomputeTimeDomainData();
                }

                if (bValid)
                    SessionList[sessionId].SendCommit();

            }

            return status;
        }

        /// <summary>
        /// Reads the stored gamma with no conversion. The ref argument is written only when
        /// validation passes and the read does not throw.
        /// </summary>
        public uint GetTimeDomainRangeSetupWindowShapeDolphChebyshevGamma(uint sessionId, uint traceNum, ref double dolphchebyshevGamma)
        {

            TraceEnum traceEnum;
            uint status = ValidateSessionTraceForTimeDomain(sessionId, traceNum, out traceEnum);
            try
            {
                if (ErrorCode.SUCCESS == status)
                {
                    dolphchebyshevGamma = sessionList[sessionId].TraceCollection[traceEnum].TimeDomain.RangeSetup.DolphChebyShevGamma;
                }

            }
            catch (VNAArgumentException e)
            {
                status = HandleException(e);

            }
            catch (System.Exception exception)
            {
                status = HandleException(exception);

            }

            return status;
        }

        /// <summary>
        /// The alias-free range is held in time and converted to the display unit like the other
        /// range values.
        /// </summary>
        public uint GetTimeDomainRangeSetupAliasFreeRange(uint sessionId, uint traceNum, ref double aliasfreeRange)
        {
            double val;
            TraceEnum traceEnum;
            uint status = ValidateSessionTraceForTimeDomain(sessionId, traceNum, out traceEnum);
            try
            {
                if (ErrorCode.SUCCESS == status)
                {
                    // AliasFreeRange is read from the TimeDomain object itself rather than from
                    // RangeSetup.
                    aliasfreeRange = sessionList[sessionId].TraceCollection[traceEnum].TimeDomain.AliasFreeRange;

                    // The conversion receives the same session and trace, so it follows that
                    // trace's display unit in the same way as the range and gate getters.
                    status = ConvertTimeToDistance(sessionId, traceNum, aliasfreeRange, out val);

                    aliasfreeRange = val;
                }

            }
            catch (VNAArgumentException e)
            {
                status = HandleException(e);

            }
            catch (System.Exception exception)
            {
                status = HandleException(exception);

            }

            return status;
        }

        /// <summary>
        /// The impulse width is returned as stored, with no time-to-distance conversion, unlike the
        /// range and gate values.
        /// </summary>
        public uint GetTimeDomainImpulseWidth3dB(uint sessionId, uint traceNum, ref double impulseWidth)
        {
       
            TraceEnum traceEnum;
            uint status = ValidateSessionTraceForTimeDomain(sessionId, traceNum, out traceEnum);
            try
            {
                if (ErrorCode.SUCCESS == status)
                {
                    // ImpulseWidth comes from the TimeDomain object, not from RangeSetup.
                    impulseWidth = sessionList[sessionId].TraceCollection[traceEnum].TimeDomain.ImpulseWidth;
                }

            }
            catch (VNAArgumentException e)
            {
                status = HandleException(e);

            }
            catch (System.Exception exception)
            {
                status = HandleException(exception);

            }

            return status;
        }

        /// <summary>
        /// The client flag maps directly to IsPhaseImpulse. Recompute and commit follow the same
        /// rules as the other setters.
        /// </summary>
        public uint SetTimeDomainRangeSetupPhasorImpulse(uint sessionId, uint traceNum, bool phasorImpulse, bool bCompute)
        {

            TraceEnum traceEnum;
            uint status = ValidateSessionTraceForTimeDomain(sessionId, traceNum, out traceEnum);
            bool bValid = (ErrorCode.SUCCESS == status);
            try
            {
                if (ErrorCode.SUCCESS == status)
                {
                    // The flag is written without a mapping step, since the client and
                    // IsPhaseImpulse both use bool.
                    sessionList[sessionId].TraceCollection[traceEnum].TimeDomain.RangeSetup.IsPhaseImpulse = phasorImpulse;    
                }

            }
            catch (VNAArgumentException e)
            {
                status = HandleException(e);

            }
            catch (System.Exception exception)
            {
                status = HandleException(exception);

            }
            finally
            {
                // As in every setter, the recompute and the commit happen only after validation
                // passed. A validation failure returns its code without touching the trace.
                if (bValid && bCompute)
                {
                    sessionList[sessionId].TraceCollection[traceEnum].TimeDomain.RecomputeTimeDomainData();
                }

                if (bValid)
                    SessionList[sessionId].SendCommit();

            }

            return status;
        }

        /// <summary>
        /// Reads IsPhaseImpulse into the ref flag. When validation fails the flag stays as the
        /// caller passed it.
        /// </summary>
        public uint GetTimeDomainRangeSetupPhasorImpulse(uint sessionId, uint traceNum, ref bool phasorImpulse)
        {

            TraceEnum traceEnum;
            uint status = ValidateSessionTraceForTimeDomain(sessionId, traceNum, out traceEnum);
            try
            {
                if (ErrorCode.SUCCESS == status)
                {
                    phasorImpulse = sessionList[sessionId].TraceCollection[traceEnum].TimeDomain.RangeSetup.IsPhaseImpulse;
                }

            }
            catch (VNAArgumentException e)
            {
                status = HandleException(e);

            }
            catch (System.Exception exception)
            {
                status = HandleException(exception);

            }

            return status;
        }

        /// <summary>
        /// An unknown response code raises VNAArgumentException, which becomes the returned status.
        /// The stored response is left unchanged in that case.
        /// </summary>
        public uint SetTimeDomainRangeSetupResponse(uint sessionId, uint traceNum, uint response, bool bCompute)
        {
            TraceEnum traceEnum;
            uint status = ValidateSessionTraceForTimeDomain(sessionId, traceNum, out traceEnum);
            bool bValid = (ErrorCode.SUCCESS == status);

            try
            {
                if (ErrorCode.SUCCESS == status)
                {
                    // BandPass is only the starting value for the ref argument. The mapping result
                    // decides what is stored.
                    TDResponseEnum respEnum = TDResponseEnum.BandPass;
                    // A true result means response matched a known code, and respEnum then holds
                    // the corresponding TDResponseEnum.
                    if (ConversionFunctions.GetAppropriateTimeDomainResponseEnum(response, ref respEnum))
                    {

                        sessionList[sessionId].TraceCollection[traceEnum].TimeDomain.RangeSetup.Response = respEnum;  
                    }
                    else
                    {
                        // The exception carries TIMEDOMAINRANGESETUPRESPONSE, so the rejected
                        // parameter is identified in the exception, apart from the window-shape
                        // and DC-term errors.
                        throw new VNAArgumentException(ExceptionEnum.TIMEDOMAINRANGESETUPRESPONSE, "Invalid Time Domain Response parameter.", "Invalid Parameter");
                    }

                }

            }
            catch (VNAArgumentException e)
            {
                status = HandleException(e);

            }
            catch (System.Exception exception)
            {
                status = HandleException(exception);

            }
            finally
            {
                // The finally block also runs after the throw above, so a rejected response code
                // still triggers the requested recompute and a commit.
                if (bValid && bCompute)
                {
                    sessionList[sessionId].TraceCollection[traceEnum].TimeDomain.RecomputeTimeDomainData();
                }

                if (bValid)
                    SessionList[sessionId].SendCommit();

            }

            return status;
        }

        /// <summary>
        /// Translates the stored TDResponseEnum back to the client's numeric code through
        /// ConvertMTTimeDomainResponseToUint32. The ref value is untouched when validation fails.
        /// </summary>
        public uint GetTimeDomainRangeSetupResponse(uint sessionId, uint traceNum, ref uint response)
        {
            TraceEnum traceEnum;
            uint status = ValidateSessionTraceForTimeDomain(sessionId, traceNum, out traceEnum);
            try
            {
                if (ErrorCode.SUCCESS == status)
                {
                    TDResponseEnum respEnum = sessionList[sessionId].TraceCollection[traceEnum].TimeDomain.RangeSetup.Response;
                    response = ConversionFunctions.ConvertMTTimeDomainResponseToUint32(respEnum);
                }

            }
            catch (VNAArgumentException e)
            {
                status = HandleException(e);

            }
            catch (System.Exception exception)
            {
                status = HandleException(exception);

            }

            return status;
        }

        /// <summary>
        /// The extrapolation value is stored only when the type maps to TDDCTerm.other. For every
        /// other type it is ignored.
        /// </summary>
        public uint SetTimeDomainRangeSetupDCTermExtrapolationType(uint sessionId, uint traceNum, uint extrapolationType, double extrapolation, bool bCompute)
        {
            TraceEnum traceEnum;
            uint status = ValidateSessionTraceForTimeDomain(sessionId, traceNum, out traceEnum);
            bool bValid = (ErrorCode.SUCCESS == status);

            try
            {
                if (ErrorCode.SUCCESS == status)
                {
                    // off is only the starting value for the ref argument. The mapping result
                    // decides what is stored.
                    TDDCTerm extTypeEnum=TDDCTerm.off;
                    if (ConversionFunctions.GetAppropriateTimeDomainExtrapolationTypeEnum(extrapolationType, ref extTypeEnum))
                    {

                        // The type is written before OtherValue, so a value sent with a type other
                        // than "other" never touches the stored OtherValue.
                        sessionList[sessionId].TraceCollection[traceEnum].TimeDomain.RangeSetup.DCTerm = extTypeEnum;
                        // Example: a code that maps to TDDCTerm.off, sent with extrapolation 0.5,
                        // stores DCTerm as off and leaves OtherValue as it was. A code that maps
                        // to other, sent with 0.5, stores both.
                        if (extTypeEnum == TDDCTerm.other)
                        {
                            sessionList[sessionId].TraceCollection[traceEnum].TimeDomain.RangeSetup.OtherValue = extrapolation;
                        }
                    }
                    else
                    {
                        // An unknown type throws before either property is written, and the catch
                        // below turns it into the status.
                        throw new VNAArgumentException(ExceptionEnum.TIMEDOMAINRANGESETUPDCTERM, "Invalid Time Domain Extrapolation Type parameter.", "Invalid Parameter");
                    }

                }

            }
            catch (VNAArgumentException e)
            {
                status = HandleException(e);

            }
            catch (System.Exception exception)
            {
                status = HandleException(exception);

            }
            finally
            {
                // A rejected extrapolation type still runs the requested recompute and the commit,
                // because bValid reflects validation only.
                if (bValid && bCompute)
                {
                    sessionList[sessionId].TraceCollection[traceEnum].TimeDomain.RecomputeTimeDomainData();
                }

                if (bValid)
                    SessionList[sessionId].SendCommit();

            }

            return status;
        }

        /// <summary>
        /// The extrapolation argument is written only when the stored type is "other". Otherwise
        /// the caller's value comes back unchanged.
        /// </summary>
        public uint GetTimeDomainRangeSetupDCTermExtrapolationType(uint sessionId, uint traceNum, ref uint extrapolationType, ref double extrapolation)
        {
            TraceEnum traceEnum;
            uint status = ValidateSessionTraceForTimeDomain(sessionId, traceNum, out traceEnum);
            try
            {
                if (ErrorCode.SUCCESS == status)
                {
                    // The stored type is converted for the client first. The stored value is
                    // fetched afterwards, and only for the other type.
                    TDDCTerm extTypeEnum = sessionList[sessionId].TraceCollection[traceEnum].TimeDomain.RangeSetup.DCTerm;
                    extrapolationType = ConversionFunctions.ConvertMTTimeDomainExtrapolationTypeToUint32(extTypeEnum);
                    if (TDDCTerm.other == extTypeEnum)
                    {
                        // For any other stored type the caller's extrapolation argument comes back
                        // exactly as passed, so callers should check the returned type before
                        // using it.
                        extrapolation = sessionList[sessionId].TraceCollection[traceEnum].TimeDomain.RangeSetup.OtherValue;
                    }
                }

            }
            catch (VNAArgumentException e)
            {
                status = HandleException(e);

            }
            catch (System.Exception exception)
            {
                status = HandleException(exception);
            }

            return status;
        }

        /// <summary>
        /// This getter also commits in its finally block, unlike the other getters.
        /// </summary>
        public uint GetTimeDomainRangeSetupDCTermReflectionCoefficient(uint sessionId, uint traceNum, ref double dcTermReflectionCoefficient)
        {
            
            TraceEnum traceEnum;
            uint status = ValidateSessionTraceForTimeDomain(sessionId, traceNum, out traceEnum);
            // bValid decides the commit in the finally block even though this method writes
            // nothing to the trace.
            bool bValid = (ErrorCode.SUCCESS == status);
            try
            {
                if (ErrorCode.SUCCESS == status)
                {
                    // ReflectionCoefficient is read from RangeSetup with no unit conversion.
                    dcTermReflectionCoefficient = sessionList[sessionId].TraceCollection[traceEnum].TimeDomain.RangeSetup.ReflectionCoefficient;
                   
                }

            }
            catch (VNAArgumentException e)
            {
                status = HandleException(e);

            }
            catch (System.Exception exception)
            {
                status = HandleException(exception);

            }
            finally
            {
                // The commit is sent whenever validation passed, including when the read above
                // threw.
                if (bValid)
                    SessionList[sessionId].SendCommit();
            }

            return status;
        }

        public uint SetTimeDomainRangeSetupDCTermDeleteBadBias(uint sessionId, uint traceNum, bool badBias)
        {
            TraceEnum traceEnum;
            uint status = ValidateSessionTraceForTimeDomain(sessionId, traceNum, out traceEnum);
            bool bValid = (ErrorCode.SUCCESS == status);
            try
            {
                if (ErrorCode.SUCCESS == status)
                {
                }

            }
            catch (VNAArgumentException e)
            {
                status = HandleException(e);

            }
            catch (System.Exception exception)
            {
                status = HandleException(exception);

            }
            finally
            {
                if (bValid)
                    SessionList[sessionId].SendCommit();

            }

            return status;
        }

        public uint GetTimeDomainRangeSetupDCTermDeleteBadBias(uint sessionId, uint traceNum, ref bool badBias)
        {
            
            TraceEnum traceEnum;
            uint status = ValidateSessionTraceForTimeDomain(sessionId, traceNum, out traceEnum);
            try
            {
                if (ErrorCode.SUCCESS == status)
                {
                }

            }
            catch (VNAArgumentException e)
            {
                status = HandleException(e);

            }
            catch (System.Exception exception)
            {
                status = HandleException(exception);

            }

            return status;
        }

        public uint SetTimeDomainRangeSetupDCTermBiasToRemove(uint sessionId, uint traceNum, uint biasToRemove)
        {
            TraceEnum traceEnum;
            uint status = ValidateSessionTraceForTimeDomain(sessionId, traceNum, out traceEnum);
            bool bValid = (ErrorCode.SUCCESS == status);
            try
            {
                if (ErrorCode.SUCCESS == status)
                {
                }

            }
            catch (VNAArgumentException e)
            {
                status = HandleException(e);

            }
            catch (System.Exception exception)
            {
                status = HandleException(exception);

            }
            finally
            {
                if (bValid)
                    SessionList[sessionId].SendCommit();

            }

            return status;
        }

        public uint GetTimeDomainRangeSetupDCTermBiasToRemove(uint sessionId, uint traceNum, ref uint biasToRemove)
        {

            TraceEnum traceEnum;
            uint status = ValidateSessionTraceForTimeDomain(sessionId, traceNum, out traceEnum);
            try
            {
                if (ErrorCode.SUCCESS == status)
                {
                }

            }
            catch (VNAArgumentException e)
            {
                status = HandleException(e);

            }
            catch (System.Exception exception)
            {
                status = HandleException(exception);

            }

            return status;
        }

        /// <summary>
        /// Maps the client code to an extrapolation method. An unknown code throws, and the catch
        /// turns it into the status.
        /// </summary>
        public uint SetTimeDomainRangeSetupDCTermExtrapolationMethod(uint sessionId, uint traceNum, uint extrapolationMethod, bool bCompute)
        {
            TraceEnum traceEnum;
            uint status = ValidateSessionTraceForTimeDomain(sessionId, traceNum, out traceEnum);
            bool bValid = (ErrorCode.SUCCESS == status);
            try
            {
                if (ErrorCode.SUCCESS == status)
                {
                    // The constant method is only the default for the ref argument before mapping.
                    TDExtrapolationMethodType dcExtTypeEnum = TDExtrapolationMethodType.constant;
                    // On true, dcExtTypeEnum holds the TDExtrapolationMethodType for the client
                    // code.
                    if (ConversionFunctions.GetAppropriateTimeDomainExtrapolationMethodTypeEnum(extrapolationMethod, ref dcExtTypeEnum))
                    {

                        sessionList[sessionId].TraceCollection[traceEnum].TimeDomain.RangeSetup.ExtrapolationMethod = dcExtTypeEnum;
                    }
                    else
                    {
                        // An unknown method code throws before ExtrapolationMethod is written. The
                        // finally block still recomputes on request and commits.
                        throw new VNAArgumentException(ExceptionEnum.TIMEDOMAINDCTERMEXTRAPOLATIONMETHOD, "Invalid Time Domain Extrapolation Method Type parameter.", "Invalid Parameter");
                    }

                }

            }
            catch (VNAArgumentException e)
            {
                status = HandleException(e);

            }
            catch (System.Exception exception)
            {
                status = HandleException(exception);

            }
            finally
            {
                if (bValid && bCompute)
                {
                    sessionList[sessionId].TraceCollection[traceEnum].TimeDomain.RecomputeTimeDomainData();
                }

                if (bValid)
                    SessionList[sessionId].SendCommit();

            }

            return status;
        }

        /// <summary>
        /// Maps the stored TDExtrapolationMethodType to the client's code. The ref value is
        /// untouched when validation fails.
        /// </summary>
        public uint GetTimeDomainRangeSetupDCTermExtrapolationMethod(uint sessionId, uint traceNum, ref uint extrapolationMethod)
        {
            TraceEnum traceEnum;
            uint status = ValidateSessionTraceForTimeDomain(sessionId, traceNum, out traceEnum);
            try
            {
                if (ErrorCode.SUCCESS == status)
                {
                    TDExtrapolationMethodType dcExtTypeEnum = sessionList[sessionId].TraceCollection[traceEnum].TimeDomain.RangeSetup.ExtrapolationMethod;
                    extrapolationMethod = ConversionFunctions.ConvertMTTimeDomainExtrapolationMethodTypeToUint32(dcExtTypeEnum);
                }

            }
            catch (VNAArgumentException e)
            {
                status = HandleException(e);

            }
            catch (System.Exception exception)
            {
                status = HandleException(exception);

            }

            return status;
        }

        /// <summary>
        /// Gate and range share one display unit setting, so this forwards to the common setter.
        /// </summary>
        public uint SetTimeDomainGateSetupDisplayUnit(uint sessionId, uint traceNum, uint displayUnit)
        {
            // The status from SetTimeDomainDisplayUnit is passed through unchanged. This method
            // adds no validation, recompute or commit of its own.
            return SetTimeDomainDisplayUnit(sessionId, traceNum, displayUnit);
        }

        /// <summary>
        /// Reads the same shared display unit as the range getters.
        /// </summary>
        public uint GetTimeDomainGateSetupDisplayUnit(uint sessionId, uint traceNum, ref uint displayUnit)
        {
            // Both the status and the ref displayUnit come straight from GetTimeDomainDisplayUnit.
            return GetTimeDomainDisplayUnit(sessionId, traceNum, ref displayUnit);
        }

        /// <summary>
        /// Gate start is given in the display unit and stored as time. Commit runs even if
        /// validation or conversion fails.
        /// </summary>
        public uint SetTimeDomainGateSetupStart(uint sessionId, uint traceNum, double start, bool bCompute)
        {
            double val;
            TraceEnum traceEnum;
            uint status = ValidateSessionTraceForTimeDomain(sessionId, traceNum, out traceEnum);
            // bValid fixes the commit decision before the conversion can change status. A
            // conversion error after validation still leads to a commit, while a validation error
            // leads to neither a recompute nor a commit.
            bool bValid = (ErrorCode.SUCCESS == status);
            try
            {
                if (ErrorCode.SUCCESS == status)
                {
                    // The conversion uses the session and trace display unit. Its status replaces
                    // the earlier SUCCESS.
                    status = ConvertDistanceToTime(sessionId, traceNum, start, out val);

                    // Start is set on GateSetup rather than RangeSetup, so gate and range
                    // positions are stored apart even though they share one display unit.
                    sessionList[sessionId].TraceCollection[traceEnum].TimeDomain.GateSetup.Start = val;

                }


            }
            catch (VNAArgumentException e)
            {
                status = HandleException(e);

            }
            catch (System.Exception exception)
            {
                status = HandleException(exception);

            }
            finally
            {
                // The recompute comes before the commit. With valid input and bCompute false, a
                // commit is sent without any new time-domain data.
                if (bValid && bCompute)
                {
                    sessionList[sessionId].TraceCollection[traceEnum].TimeDomain.RecomputeTimeDomainData();
                }

                if (bValid)
                    SessionList[sessionId].SendCommit();

            }

            return status;
        }

        /// <summary>
        /// Converts the stored gate start from time to the display unit before returning it.
        /// </summary>
        public uint GetTimeDomainGateSetupStart(uint sessionId, uint traceNum, ref double start)
        {
            double val;
            TraceEnum traceEnum;
            uint status = ValidateSessionTraceForTimeDomain(sessionId, traceNum, out traceEnum);
            try
            {
                if (ErrorCode.SUCCESS == status)
                {

                    // The ref start briefly holds the stored time before the converted value
                    // replaces it. If the conversion throws, that time value is what the caller
                    // sees.
                    start = sessionList[sessionId].TraceCollection[traceEnum].TimeDomain.GateSetup.Start;

                    status = ConvertTimeToDistance(sessionId, traceNum, start, out val);

                    start = val;


                }


            }
            catch (VNAArgumentException e)
            {
                status = HandleException(e);

            }
            catch (System.Exception exception)
            {
                status = HandleException(exception);

            }

            return status;
        }

        /// <summary>
        /// Gate stop follows the same distance-to-time path as gate start.
        /// </summary>
        public uint SetTimeDomainGateSetupStop(uint sessionId, uint traceNum, double stop, bool bCompute)
        {
            double val;
            TraceEnum traceEnum;
            uint status = ValidateSessionTraceForTimeDomain(sessionId, traceNum, out traceEnum);
            bool bValid = (ErrorCode.SUCCESS == status);
            try
            {
                if (ErrorCode.SUCCESS == status)
                {
                    // Stop takes the same conversion as start, with the same session and trace, so
                    // both end up in time units.
                    status = ConvertDistanceToTime(sessionId, traceNum, stop, out val);

                    sessionList[sessionId].TraceCollection[traceEnum].TimeDomain.GateSetup.Stop = val;

                }


            }
            catch (VNAArgumentException e)
            {
                status = HandleException(e);

            }
            catch (System.Exception exception)
            {
                status = HandleException(exception);

            }
            finally
            {
                if (bValid && bCompute)
                {
                    sessionList[sessionId].TraceCollection[traceEnum].TimeDomain.RecomputeTimeDomainData();
                }

                if (bValid)
                    SessionList[sessionId].SendCommit();

            }

            return status;
        }

        /// <summary>
        /// Gate stop is read as time and returned in the display unit.
        /// </summary>
        public uint GetTimeDomainGateSetupStop(uint sessionId, uint traceNum, ref double stop)
        {
            double val;
            TraceEnum traceEnum;
            uint status = ValidateSessionTraceForTimeDomain(sessionId, traceNum, out traceEnum);
            try
            {
                if (ErrorCode.SUCCESS == status)
                {

                    stop = sessionList[sessionId].TraceCollection[traceEnum].TimeDomain.GateSetup.Stop;

                    // The converted stop replaces the raw time only when the conversion returns
                    // normally.
                    status = ConvertTimeToDistance(sessionId, traceNum, stop, out val);

                    stop = val;

                }


            }
            catch (VNAArgumentException e)
            {
                status = HandleException(e);

            }
            catch (System.Exception exception)
            {
                status = HandleException(exception);

            }

            return status;
        }

        /// <summary>
        /// Gate center is converted to time before storage, like start and stop.
        /// </summary>
        public uint SetTimeDomainGateSetupCenter(uint sessionId, uint traceNum, double center, bool bCompute)
        {
            double val;
            TraceEnum traceEnum;
            uint status = ValidateSessionTraceForTimeDomain(sessionId, traceNum, out traceEnum);
            bool bValid = (ErrorCode.SUCCESS == status);
            try
            {
                if (ErrorCode.SUCCESS == status)
                {
                    // The center value goes through the same conversion. This layer does not check
                    // it against the gate start or stop.
                    status = ConvertDistanceToTime(sessionId, traceNum, center, out val);

                    sessionList[sessionId].TraceCollection[traceEnum].TimeDomain.GateSetup.Center = val;

                }


            }
            catch (VNAArgumentException e)
            {
                status = HandleException(e);

            }
            catch (System.Exception exception)
            {
                status = HandleException(exception);

            }
            finally
            {
                // Example: setting the center with bCompute false and then the span with bCompute
                // true recomputes once, after both values are stored. Each of the two calls still
                // sends its own commit.
                if (bValid && bCompute)
                {
                    sessionList[sessionId].TraceCollection[traceEnum].TimeDomain.RecomputeTimeDomainData();
                }

                if (bValid)
                    SessionList[sessionId].SendCommit();

            }

            return status;
        }

        /// <summary>
        /// Gate center is returned in the display unit.
        /// </summary>
        public uint GetTimeDomainGateSetupCenter(uint sessionId, uint traceNum, ref double center)
        {
            double val;
            TraceEnum traceEnum;
            uint status = ValidateSessionTraceForTimeDomain(sessionId, traceNum, out traceEnum);
            try
            {
                if (ErrorCode.SUCCESS == status)
                {

                    // The stored time is placed in the ref argument and then converted, as in the
                    // start and stop getters.
                    center = sessionList[sessionId].TraceCollection[traceEnum].TimeDomain.GateSetup.Center;

                    status = ConvertTimeToDistance(sessionId, traceNum, center, out val);

                    center = val;

                }


            }
            catch (VNAArgumentException e)
            {
                status = HandleException(e);

            }
            catch (System.Exception exception)
            {
                status = HandleException(exception);

            }

            return status;
        }

        /// <summary>
        /// Gate span is converted to time before storage.
        /// </summary>
        public uint SetTimeDomainGateSetupSpan(uint sessionId, uint traceNum, double span, bool bCompute)
        {
            double val;
            TraceEnum traceEnum;
            uint status = ValidateSessionTraceForTimeDomain(sessionId, traceNum, out traceEnum);
            bool bValid = (ErrorCode.SUCCESS == status);
            try
            {
                if (ErrorCode.SUCCESS == status)
                {
                    // The span is converted like every other gate position before it is stored.
                    status = ConvertDistanceToTime(sessionId, traceNum, span, out val);

                    sessionList[sessionId].TraceCollection[traceEnum].TimeDomain.GateSetup.Span = val;

                }


            }
            catch (VNAArgumentException e)
            {
                status = HandleException(e);

            }
            catch (System.Exception exception)
            {
                status = HandleException(exception);

            }
            finally
            {
                if (bValid && bCompute)
                {
                    sessionList[sessionId].TraceCollection[traceEnum].TimeDomain.RecomputeTimeDomainData();
                }

                if (bValid)
                    SessionList[sessionId].SendCommit();

            }

            return status;
        }

        /// <summary>
        /// Gate span is read as time and converted for the client.
        /// </summary>
        public uint GetTimeDomainGateSetupSpan(uint sessionId, uint traceNum, ref double span)
        {
            double val;
            TraceEnum traceEnum;
            uint status = ValidateSessionTraceForTimeDomain(sessionId, traceNum, out traceEnum);
            try
            {
                if (ErrorCode.SUCCESS == status)
                {

                    span = sessionList[sessionId].TraceCollection[traceEnum].TimeDomain.GateSetup.Span;

                    // The conversion status becomes the returned status. The ref span holds the
                    // raw time until the conversion returns.
                    status = ConvertTimeToDistance(sessionId, traceNum, span, out val);

                    span = val;

                }


            }
            catch (VNAArgumentException e)
            {
                status = HandleException(e);

            }
            catch (System.Exception exception)
            {
                status = HandleException(exception);

            }

            return status;
        }

        /// <summary>
        /// Gate shape uses its own enum and mapping, separate from the range window shape, and has
        /// its own exception code.
        /// </summary>
        public uint SetTimeDomainGateSetupGateFunctionGateShape(uint sessionId, uint traceNum, uint gateShape, bool bCompute)
        {

            TraceEnum traceEnum;
            uint status = ValidateSessionTraceForTimeDomain(sessionId, traceNum, out traceEnum);
            bool bValid = (ErrorCode.SUCCESS == status);

            try
            {
                if (ErrorCode.SUCCESS == status)
                {
                    // This placeholder is replaced when the code maps. An unknown code throws
                    // before anything is stored.
                    TDGateShapeEnum wsEnum = TDGateShapeEnum.maximum;
                    // The gate mapping returns true for a recognised code and writes the
                    // TDGateShapeEnum through the ref argument.
                    if (ConversionFunctions.GetAppropriateTimeDomainGateShapeEnum(gateShape, ref wsEnum))
                    {
                        sessionList[sessionId].TraceCollection[traceEnum].TimeDomain.GateSetup.Shape = wsEnum;
                    }
                    else
                    {
                        // TIMEDOMAINGATESETUPWINDOWSHAPE tells a rejected gate shape apart from a
                        // rejected range window shape in the exception.
                        throw new VNAArgumentException(ExceptionEnum.TIMEDOMAINGATESETUPWINDOWSHAPE, "Invalid Time Domain Gate Setup Window Shape parameter.", "Invalid Parameter");
                    }
                }

            }
            catch (VNAArgumentException e)
            {
                status = HandleException(e);

            }
            catch (System.Exception exception)
            {
                status = HandleException(exception);

            }
            finally
            {
                // A rejected shape still leads to the requested recompute and a commit, because
                // bValid was set from validation alone.
                if (bValid && bCompute)
                {
                    sessionList[sessionId].TraceCollection[traceEnum].TimeDomain.RecomputeTimeDomainData();
                }

                if (bValid)
                    SessionList[sessionId].SendCommit();

            }

            // When nothing throws, the returned status is the SUCCESS from validation. Otherwise
            // it is the validation error or what HandleException returned.
            return status;
        }

        #endregion
    }
}
