/*
 * Maps named double-valued system variables onto properties of the measurement model, with one
 * get/set method pair per variable and some getters that stand alone. Every accessor takes the
 * same channel, trace, marker, port and reg arguments so callers can dispatch them uniformly, but
 * each reads only the ones it needs and none reads reg. Shared resolvers such as svs_channelptr,
 * svs_traceptr, svs_markerptr, svs_msbandptr and svs_rfcalibratorptr turn the numeric arguments
 * into model objects. The variables cover reference planes, N-by-N device lengths, marker search
 * ranges, bandwidth and notch results, embedding parameters, time-domain windows, multiple-source
 * bands, test-set bands, polar angles and calibration standards. Reference-plane and
 * calibration-match ports, and indexed embedding entries, arrive 1-based and are shifted down by
 * one before lookup.
 */
using AC_MiddleTierPublic;
using MTEnum=AC_MiddleTierPublic.MTEnum;
using MTCal=AC_MiddleTierPublic.PostProcessing.Calibration;

namespace SystemVariables
{
    public partial class SYSVars
   {
        // these are system variables

        public double svs_getRPDIST(int  channel , int trace  ,
              int marker  ,int port , int reg  )
        {
            // Reads the reference-plane distance for one port. Port is 1-based, so port 1 becomes
            // PortNumberEnum value 0 before the collection lookup. The item is cast to
            // IReferencePlaneSetup to reach Distance, and that explicit cast throws
            // InvalidCastException if the item does not implement the interface. Trace, marker and
            // reg are ignored.
            double getd=
            ((AC_MiddleTierPublic.PostProcessing.IReferencePlaneSetup)svs_channelptr(channel).CurrentApplication.ReferencePlane.ReferencePortCollection[(MTEnum.PortNumberEnum)(port - 1)]).Distance;

            return getd;
        }

        public void svs_setRPTIME(int  channel , int trace  ,
              int marker  ,int port , int reg  , double value  )
        {
            // Delegates to the three-argument overload of the same name and passes port as
            // received, without the minus-one shift the getter applies before its own lookup;
            // trace, marker and reg are dropped.
            svs_setRPTIME(channel, port, value);

        }
        public double svs_getRPTIME(int  channel , int trace  ,
              int marker  ,int port , int reg  )
        {
            // Reads the port's reference-plane Time through the same port - 1 lookup and
            // IReferencePlaneSetup cast used for distance.
            double getd=
            ((AC_MiddleTierPublic.PostProcessing.IReferencePlaneSetup)svs_channelptr(channel).CurrentApplication.ReferencePlane.ReferencePortCollection[(MTEnum.PortNumberEnum)(port - 1)]).Time;

            return getd;
        }

        /// <summary>
        /// Writes the loss of a trace's reference plane directly instead of delegating to an
        /// overload. svs_getTraceEnum turns channel and trace into the key of
        /// ReferenceTraceCollection, and port, marker and reg are ignored.
        /// </summary>
        public void svs_setTRRPLOSS(int  channel , int trace  ,
              int marker  ,int port , int reg  , double value  )
        {
            ((AC_MiddleTierPublic.PostProcessing.IReferencePlaneSetup)svs_channelptr(channel).CurrentApplication.ReferencePlane.ReferenceTraceCollection[svs_getTraceEnum(channel, trace)]).Loss = value;

        }
        public double svs_getTRRPLOSS(int  channel , int trace  ,
              int marker  ,int port , int reg  )
        {
            // Uses the same svs_getTraceEnum key and cast as svs_setTRRPLOSS, so both methods
            // address one trace entry.
            double getd=
            ((AC_MiddleTierPublic.PostProcessing.IReferencePlaneSetup)svs_channelptr(channel).CurrentApplication.ReferencePlane.ReferenceTraceCollection[svs_getTraceEnum(channel, trace)]).Loss;

            return getd;
        }

        public void svs_setTRRPFDEPLOSS(int  channel , int trace  ,
              int marker  ,int port , int reg  , double value  )
        {
            // Unlike the loss setter, this one delegates to an overload taking channel, trace and
            // value, while its getter reads FreqDependentRefLoss straight from the trace entry.
            svs_setTRRPFDEPLOSS(channel, trace, value);

        }
        public double svs_getTRRPFDEPLOSS(int  channel , int trace  ,
              int marker  ,int port , int reg  )
        {
            double getd=
            ((AC_MiddleTierPublic.PostProcessing.IReferencePlaneSetup)svs_channelptr(channel).CurrentApplication.ReferencePlane.ReferenceTraceCollection[svs_getTraceEnum(channel, trace)]).FreqDependentRefLoss;

            return getd;
        }

        public void svs_setTRRPFDEPFREQ(int  channel , int trace  ,
              int marker  ,int port , int reg  , double value  )
        {
            // Delegates to the (channel, trace, value) overload; the paired getter reads
            // FreqDependentRefFrequency from the same trace-keyed entry.
            svs_setTRRPFDEPFREQ(channel, trace, value);

        }
        public double svs_getTRRPFDEPFREQ(int  channel , int trace  ,
              int marker  ,int port , int reg  )
        {
            double getd=
            ((AC_MiddleTierPublic.PostProcessing.IReferencePlaneSetup)svs_channelptr(channel).CurrentApplication.ReferencePlane.ReferenceTraceCollection[svs_getTraceEnum(channel, trace)]).FreqDependentRefFrequency;

            return getd;
        }

        public void svs_setTRRPDIST(int  channel , int trace  ,
              int marker  ,int port , int reg  , double value  )
        {
            // The trace-based distance and time setters also delegate to overloads, while their
            // getters read Distance and Time from the trace entry, mirroring the port-based pairs
            // above but keyed by trace instead of port.
            svs_setTRRPDIST(channel, trace, value);

        }
        public double svs_getTRRPDIST(int  channel , int trace  ,
              int marker  ,int port , int reg  )
        {
            double getd=
            ((AC_MiddleTierPublic.PostProcessing.IReferencePlaneSetup)svs_channelptr(channel).CurrentApplication.ReferencePlane.ReferenceTraceCollection[svs_getTraceEnum(channel, trace)]).Distance;

            return getd;
        }

        public void svs_setTRRPTIME(int  channel , int trace  ,
              int marker  ,int port , int reg  , double value  )
        {
            svs_setTRRPTIME(channel, trace, value);

        }
        public double svs_getTRRPTIME(int  channel , int trace  ,
              int marker  ,int port , int reg  )
        {
            double getd=
            ((AC_MiddleTierPublic.PostProcessing.IReferencePlaneSetup)svs_channelptr(channel).CurrentApplication.ReferencePlane.ReferenceTraceCollection[svs_getTraceEnum(channel, trace)]).Time;

            return getd;
        }

        public void svs_setNXNDEVLENGTH(int  channel , int trace  ,
              int marker  ,int port , int reg  , double value  )
        {
            // Selects the N-by-N device by casting port straight to NbyNDeviceEnum with no
            // minus-one shift, unlike the port-indexed reference-plane accessors. Port 0 therefore
            // reaches the same device as svs_setNXNDEV1LENGTH, which uses index 0.
            svs_channelptr(channel).CurrentApplication.NByNApp.Devices[(MTEnum.NbyNDeviceEnum)port].Length = value;

        }
        public double svs_getNXNDEVLENGTH(int  channel , int trace  ,
              int marker  ,int port , int reg  )
        {
            double getd=
            svs_channelptr(channel).CurrentApplication.NByNApp.Devices[(MTEnum.NbyNDeviceEnum)port].Length;

            return getd;
        }

        public void svs_setBANDEDRANGESTART(int  channel , int trace  ,
              int marker  ,int port , int reg  , double value  )
        {

            // Banded search-range accessors ignore trace and pass marker to shared helpers. The
            // DomainAxisType argument picks the axis the value belongs to, here ActiveTraceBased,
            // and the FREQ, TIME, DIST, POW and POINT variants below differ only in that argument.
            svs_SetBandedMarkerSearchRangeStart(channel, marker, DomainAxisType.ActiveTraceBased, value);

        }
        public double svs_getBANDEDRANGESTART(int  channel , int trace  ,
              int marker  ,int port , int reg  )
        {
            // Reads through the matching helper with the same ActiveTraceBased axis, so this
            // getter and its setter address one start value.
            double getd=

            svs_GetBandedMarkerSearchRangeStart(channel, marker, DomainAxisType.ActiveTraceBased);

            return getd;
        }

        public void svs_setBANDEDRANGESTOP(int  channel , int trace  ,
              int marker  ,int port , int reg  , double value  )
        {

            // Stop edge of the banded range, using the same ActiveTraceBased axis as the start
            // setter.
            svs_SetBandedMarkerSearchRangeStop(channel, marker, DomainAxisType.ActiveTraceBased, value);

        }
        public double svs_getBANDEDRANGESTOP(int  channel , int trace  ,
              int marker  ,int port , int reg  )
        {
            double getd=
            svs_GetBandedMarkerSearchRangeStop(channel, marker, DomainAxisType.ActiveTraceBased);

            return getd;
        }

        public void svs_setBANDEDRANGESTARTFREQ(int  channel , int trace  ,
              int marker  ,int port , int reg  , double value  )
        {

            // Frequency-axis variant: the same helper call with DomainAxisType.FreqBased.
            svs_SetBandedMarkerSearchRangeStart(channel, marker, DomainAxisType.FreqBased, value);

        }
        public double svs_getBANDEDRANGESTARTFREQ(int  channel , int trace  ,
              int marker  ,int port , int reg  )
        {
            // Reads the frequency-axis start; it is a separate value from the ActiveTraceBased
            // start because the axis type differs.
            double getd=
            svs_GetBandedMarkerSearchRangeStart(channel, marker, DomainAxisType.FreqBased);

            return getd;
        }

        public void svs_setBANDEDRANGESTOPFREQ(int  channel , int trace  ,
              int marker  ,int port , int reg  , double value  )
        {

            svs_SetBandedMarkerSearchRangeStop(channel, marker, DomainAxisType.FreqBased, value);

        }
        public double svs_getBANDEDRANGESTOPFREQ(int  channel , int trace  ,
              int marker  ,int port , int reg  )
        {
            double getd=
            svs_GetBandedMarkerSearchRangeStop(channel, marker, DomainAxisType.FreqBased);

            return getd;
        }



        public void svs_setBANDEDRANGESTARTTIME(int  channel , int trace  ,
              int marker  ,int port , int reg  , double value  )
        {

            // Time-axis variant of the banded start, passing DomainAxisType.TimeBased.
            svs_SetBandedMarkerSearchRangeStart(channel, marker, DomainAxisType.TimeBased, value);

        }
        public double svs_getBANDEDRANGESTARTTIME(int  channel , int trace  ,
              int marker  ,int port , int reg  )
        {
            double getd=
            svs_GetBandedMarkerSearchRangeStart(channel, marker, DomainAxisType.TimeBased);

            return getd;
        }

        public void svs_setBANDEDRANGESTOPTIME(int  channel , int trace  ,
              int marker  ,int port , int reg  , double value  )
        {

            // Time-axis stop, paired with the TimeBased start above.
            svs_SetBandedMarkerSearchRangeStop(channel, marker, DomainAxisType.TimeBased, value);

        }
        public double svs_getBANDEDRANGESTOPTIME(int  channel , int trace  ,
              int marker  ,int port , int reg  )
        {
            double getd=
            svs_GetBandedMarkerSearchRangeStop(channel, marker, DomainAxisType.TimeBased);

            return getd;
        }


        public void svs_setBANDEDRANGESTARTDIST(int  channel , int trace  ,
              int marker  ,int port , int reg  , double value  )
        {

            // Distance-axis variant, passing DomainAxisType.DistanceBased.
            svs_SetBandedMarkerSearchRangeStart(channel, marker, DomainAxisType.DistanceBased, value);

        }
        public double svs_getBANDEDRANGESTARTDIST(int  channel , int trace  ,
              int marker  ,int port , int reg  )
        {
            double getd=
            svs_GetBandedMarkerSearchRangeStart(channel, marker, DomainAxisType.DistanceBased);

            return getd;
        }

        public void svs_setBANDEDRANGESTOPDIST(int  channel , int trace  ,
              int marker  ,int port , int reg  , double value  )
        {

            svs_SetBandedMarkerSearchRangeStop(channel, marker, DomainAxisType.DistanceBased, value);

        }
        public double svs_getBANDEDRANGESTOPDIST(int  channel , int trace  ,
              int marker  ,int port , int reg  )
        {
            double getd=
            svs_GetBandedMarkerSearchRangeStop(channel, marker, DomainAxisType.DistanceBased);

            return getd;
        }


        public void svs_setBANDEDRANGESTARTPOW(int  channel , int trace  ,
              int marker  ,int port , int reg  , double value  )
        {

            // Power-axis variant, passing DomainAxisType.PowerBased.
            svs_SetBandedMarkerSearchRangeStart(channel, marker, DomainAxisType.PowerBased, value);

        }
        public double svs_getBANDEDRANGESTARTPOW(int  channel , int trace  ,
              int marker  ,int port , int reg  )
        {
            double getd=
            svs_GetBandedMarkerSearchRangeStart(channel, marker, DomainAxisType.PowerBased);

            return getd;
        }

        public void svs_setBANDEDRANGESTOPPOW(int  channel , int trace  ,
              int marker  ,int port , int reg  , double value  )
        {

            svs_SetBandedMarkerSearchRangeStop(channel, marker, DomainAxisType.PowerBased, value);

        }
        public double svs_getBANDEDRANGESTOPPOW(int  channel , int trace  ,
              int marker  ,int port , int reg  )
        {
            double getd=
            svs_GetBandedMarkerSearchRangeStop(channel, marker, DomainAxisType.PowerBased);

            return getd;
        }

        public void svs_setBANDEDRANGESTARTPOINT(int  channel , int trace  ,
              int marker  ,int port , int reg  , double value  )
        {

            // Point-axis variant; the value still travels as a double, like every other value in
            // these accessors.
            svs_SetBandedMarkerSearchRangeStart(channel, marker, DomainAxisType.PointBased, value);

        }
        public double svs_getBANDEDRANGESTARTPOINT(int  channel , int trace  ,
              int marker  ,int port , int reg  )
        {
            double getd =
            svs_GetBandedMarkerSearchRangeStart(channel, marker, DomainAxisType.PointBased);

            return getd;
        }

        public void svs_setBANDEDRANGESTOPPOINT(int  channel , int trace  ,
              int marker  ,int port , int reg  , double value  )
        {

            svs_SetBandedMarkerSearchRangeStop(channel, marker, DomainAxisType.PointBased, value);

        }
        public double svs_getBANDEDRANGESTOPPOINT(int  channel , int trace  ,
              int marker  ,int port , int reg  )
        {
            double getd=
            svs_GetBandedMarkerSearchRangeStop(channel, marker, DomainAxisType.PointBased);

            return getd;
        }


        public void svs_setRANGESTART(int  channel , int trace  ,
              int marker  ,int port , int reg  , double value  )
        {
            // This search range lives on the trace's MarkerCollection rather than on one marker,
            // so marker is ignored here, unlike the banded-range accessors.
            svs_traceptr(channel, trace).MarkerCollection.SearchRange.StartPosition = value;

        }
        public double svs_getRANGESTART(int  channel , int trace  ,
              int marker  ,int port , int reg  )
        {
            double getd = svs_traceptr(channel, trace).MarkerCollection.SearchRange.StartPosition;

            return getd;
        }

        public void svs_setRANGESTOP(int  channel , int trace  ,
              int marker  ,int port , int reg  , double value  )
        {
            // Stop edge of the same trace-level search range.
            svs_traceptr(channel, trace).MarkerCollection.SearchRange.StopPosition = value;

        }
        public double svs_getRANGESTOP(int  channel , int trace  ,
              int marker  ,int port , int reg  )
        {
            double getd = svs_traceptr(channel, trace).MarkerCollection.SearchRange.StopPosition;

            return getd;
        }

        public double svs_getBANDWBWIDTH(int  channel , int trace  ,
              int marker  ,int port , int reg  )
        {
            // Returns Bandwidth from the marker's bandwidth results without checking FoundVal,
            // unlike the center, high and low getters below, which substitute 0 when FoundVal is
            // false.
            double getd =
            svs_markerptr(channel, trace, marker).BandwidthParameters.Bandwidth;

            return getd;
        }

        public double svs_getBANDWCENTER(int  channel , int trace  ,
              int marker  ,int port , int reg  )
        {
            // Yields CenterPosition only when FoundVal is true and 0 otherwise, so a result of 0
            // can mean either that FoundVal was false or a real position of 0. svs_markerptr is
            // resolved twice, once for the flag and once for the value.
            double getd =
            svs_markerptr(channel, trace, marker).BandwidthParameters.FoundVal ?
            svs_markerptr(channel, trace, marker).BandwidthParameters.CenterPosition : 0;

            return getd;
        }

        public double svs_getBANDWHIGH(int  channel , int trace  ,
              int marker  ,int port , int reg  )
        {
            // Same FoundVal guard, returning HigherCutOffPosition or 0.
            double getd =
            svs_markerptr(channel, trace, marker).BandwidthParameters.FoundVal ?
            svs_markerptr(channel, trace, marker).BandwidthParameters.HigherCutOffPosition : 0;
            return getd;
        }

        public double svs_getBANDWLOW(int  channel , int trace  ,
              int marker  ,int port , int reg  )
        {
            // Lower cut-off with the same guard; with FoundVal false, center, high and low all
            // read 0.
            double getd =

            svs_markerptr(channel, trace, marker).BandwidthParameters.FoundVal ?
            svs_markerptr(channel, trace, marker).BandwidthParameters.LowerCutOffPosition : 0;

            return getd;
        }

        public double svs_getBANDWSHAPEFACT(int  channel , int trace  ,
              int marker  ,int port , int reg  )
        {
            // ShapeFactorResult is returned without the FoundVal guard, like Bandwidth.
            double getd =
            svs_markerptr(channel, trace, marker).BandwidthParameters.ShapeFactorResult;

            return getd;
        }

        public double svs_getNOTCHBWIDTH(int  channel , int trace  ,
              int marker  ,int port , int reg  )
        {
            // Notch accessors mirror the bandwidth ones but read NotchParameters; Bandwidth is
            // again returned without a FoundVal check.
            double getd =
            svs_markerptr(channel, trace, marker).NotchParameters.Bandwidth;

            return getd;
        }

        public double svs_getNOTCHCENTER(int  channel , int trace  ,
              int marker  ,int port , int reg  )
        {
            // Guarded like the bandwidth center: CenterPosition when FoundVal is true, otherwise
            // 0.
            double getd =
            svs_markerptr(channel, trace, marker).NotchParameters.FoundVal ?
            svs_markerptr(channel, trace, marker).NotchParameters.CenterPosition : 0;

            return getd;
        }

        public double svs_getNOTCHHIGH(int  channel , int trace  ,
              int marker  ,int port , int reg  )
        {
            // HigherCutOffPosition of the notch, or 0 when FoundVal is false.
            double getd =
            svs_markerptr(channel, trace, marker).NotchParameters.FoundVal ?
            svs_markerptr(channel, trace, marker).NotchParameters.HigherCutOffPosition : 0;

            return getd;
        }

        public double svs_getNOTCHLOW(int  channel , int trace  ,
              int marker  ,int port , int reg  )
        {
            // LowerCutOffPosition of the notch under the same guard.
            double getd =
            svs_markerptr(channel, trace, marker).NotchParameters.FoundVal ?
            svs_markerptr(channel, trace, marker).NotchParameters.LowerCutOffPosition : 0;

            return getd;
        }

        public double svs_getNOTCHSHAPEFACT(int  channel , int trace  ,
              int marker  ,int port , int reg  )
        {
            // The notch shape factor, like the bandwidth one, is read without the guard.
            double getd =
            svs_markerptr(channel, trace, marker).NotchParameters.ShapeFactorResult;

            return getd;
        }

        public void svs_setEMBCAP1(int  channel , int trace  ,
              int marker  ,int port , int reg  , double value  )
        {
            // Scalar embedding values live on the channel's
            // TransmisionReflection.EmbeddingDeembedding object, and only channel is used. The IDX
            // variants further down address per-index entries of the same object instead.
            svs_channelptr(channel).TransmisionReflection.EmbeddingDeembedding.Capacitance = value;

        }
        public double svs_getEMBCAP1(int  channel , int trace  ,
              int marker  ,int port , int reg  )
        {
            double getd=
            svs_channelptr(channel).TransmisionReflection.EmbeddingDeembedding.Capacitance;

            return getd;
        }

        public void svs_setEMBDIEL(int  channel , int trace  ,
              int marker  ,int port , int reg  , double value  )
        {
            // Dielectric value, using the same channel-only addressing.
            svs_channelptr(channel).TransmisionReflection.EmbeddingDeembedding.Dielectric = value;

        }
        public double svs_getEMBDIEL(int  channel , int trace  ,
              int marker  ,int port , int reg  )
        {
            double getd=
            svs_channelptr(channel).TransmisionReflection.EmbeddingDeembedding.Dielectric;

            return getd;
        }

        public void svs_setEMBINDUCT(int  channel , int trace  ,
              int marker  ,int port , int reg  , double value  )
        {
            svs_channelptr(channel).TransmisionReflection.EmbeddingDeembedding.Inductance = value;

        }
        public double svs_getEMBINDUCT(int  channel , int trace  ,
              int marker  ,int port , int reg  )
        {
            double getd=
            svs_channelptr(channel).TransmisionReflection.EmbeddingDeembedding.Inductance;

            return getd;
        }

        public void svs_setEMBLENGTH(int  channel , int trace  ,
              int marker  ,int port , int reg  , double value  )
        {
            // Writes lineLength, the scalar counterpart of the indexed SetlineLength used by
            // svs_setEMBLENGTHIDX.
            svs_channelptr(channel).TransmisionReflection.EmbeddingDeembedding.lineLength = value;

        }
        public double svs_getEMBLENGTH(int  channel , int trace  ,
              int marker  ,int port , int reg  )
        {
            double getd=
            svs_channelptr(channel).TransmisionReflection.EmbeddingDeembedding.lineLength;

            return getd;
        }

        public void svs_setEMBLOSS(int  channel , int trace  ,
              int marker  ,int port , int reg  , double value  )
        {
            // Writes lineLoss; separate even-mode and odd-mode loss properties follow.
            svs_channelptr(channel).TransmisionReflection.EmbeddingDeembedding.lineLoss = value;

        }
        public double svs_getEMBLOSS(int  channel , int trace  ,
              int marker  ,int port , int reg  )
        {
            double getd=
            svs_channelptr(channel).TransmisionReflection.EmbeddingDeembedding.lineLoss;

            return getd;
        }

        public void svs_setEMBLOSSEVEN(int  channel , int trace  ,
              int marker  ,int port , int reg  , double value  )
        {
            // Even-mode line loss as a single scalar, distinct from the indexed even loss written
            // by svs_setEMBLOSSEVENIDX.
            svs_channelptr(channel).TransmisionReflection.EmbeddingDeembedding.LineLossEven = value;

        }
        public double svs_getEMBLOSSEVEN(int  channel , int trace  ,
              int marker  ,int port , int reg  )
        {
            double getd=
            svs_channelptr(channel).TransmisionReflection.EmbeddingDeembedding.LineLossEven;

            return getd;
        }

        public void svs_setEMBLOSSEVENIDX(int  channel , int trace  ,
              int marker  ,int port , int reg  , double value  )
        {
            // Reuses trace as a 1-based index, so trace 1 becomes index 0. OddEvenType.Even
            // selects the even-mode entry written by SetlineLoss.
            svs_channelptr(channel).TransmisionReflection.EmbeddingDeembedding.SetlineLoss(trace - 1, value, MTEnum.OddEvenType.Even);

        }
        public double svs_getEMBLOSSEVENIDX(int  channel , int trace  ,
              int marker  ,int port , int reg  )
        {
            // Reads the even-mode entry at index trace - 1, matching the setter's index and mode.
            double getd = svs_channelptr(channel).TransmisionReflection.EmbeddingDeembedding.GetlineLoss(trace - 1, MTEnum.OddEvenType.Even);

            return getd;
        }

        public void svs_setEMBLOSSODD(int  channel , int trace  ,
              int marker  ,int port , int reg  , double value  )
        {
            // Odd-mode scalar loss, the counterpart of LineLossEven.
            svs_channelptr(channel).TransmisionReflection.EmbeddingDeembedding.LineLossOdd = value;

        }
        public double svs_getEMBLOSSODD(int  channel , int trace  ,
              int marker  ,int port , int reg  )
        {
            double getd=
            svs_channelptr(channel).TransmisionReflection.EmbeddingDeembedding.LineLossOdd;

            return getd;
        }

        public void svs_setEMBLOSSODDIDX(int  channel , int trace  ,
              int marker  ,int port , int reg  , double value  )
        {
            // Odd-mode indexed loss; for example, trace 2 writes index 1 with OddEvenType.Odd.
            svs_channelptr(channel).TransmisionReflection.EmbeddingDeembedding.SetlineLoss(trace - 1, value, MTEnum.OddEvenType.Odd);

        }
        public double svs_getEMBLOSSODDIDX(int  channel , int trace  ,
              int marker  ,int port , int reg  )
        {
            double getd = svs_channelptr(channel).TransmisionReflection.EmbeddingDeembedding.GetlineLoss(trace - 1, MTEnum.OddEvenType.Odd);

            return getd;
        }

        public void svs_setEMBFREQ(int  channel , int trace  ,
              int marker  ,int port , int reg  , double value  )
        {
            // Reference frequency of the embedding line model, held per channel.
            svs_channelptr(channel).TransmisionReflection.EmbeddingDeembedding.refFrequency = value;

        }
        public double svs_getEMBFREQ(int  channel , int trace  ,
              int marker  ,int port , int reg  )
        {
            double getd=
            svs_channelptr(channel).TransmisionReflection.EmbeddingDeembedding.refFrequency;

            return getd;
        }

        public void svs_setEMBZ(int  channel , int trace  ,
              int marker  ,int port , int reg  , double value  )
        {
            // Line impedance of the embedding model, held per channel.
            svs_channelptr(channel).TransmisionReflection.EmbeddingDeembedding.lineImpedance = value;

        }
        public double svs_getEMBZ(int  channel , int trace  ,
              int marker  ,int port , int reg  )
        {
            double getd=
            svs_channelptr(channel).TransmisionReflection.EmbeddingDeembedding.lineImpedance;

            return getd;
        }

        public void svs_setEMBR(int  channel , int trace  ,
              int marker  ,int port , int reg  , double value  )
        {
            // Resistance, the last of the channel-wide scalar embedding values.
            svs_channelptr(channel).TransmisionReflection.EmbeddingDeembedding.Resistance = value;

        }
        public double svs_getEMBR(int  channel , int trace  ,
              int marker  ,int port , int reg  )
        {
            double getd=
            svs_channelptr(channel).TransmisionReflection.EmbeddingDeembedding.Resistance;

            return getd;
        }

        public void svs_setEMBCAP1IDX(int  channel , int trace  ,
              int marker  ,int port , int reg  , double value  )
        {
            // The IDX accessors from here share one pattern. Trace carries a 1-based entry number
            // and is passed as trace - 1 to a Set method on EmbeddingDeembedding, and the matching
            // Get method reads that entry back.
            svs_channelptr(channel).TransmisionReflection.EmbeddingDeembedding.SetCapacitance(trace - 1, value);

        }
        public double svs_getEMBCAP1IDX(int  channel , int trace  ,
              int marker  ,int port , int reg  )
        {
            double getd = svs_channelptr(channel).TransmisionReflection.EmbeddingDeembedding.GetCapacitance(trace - 1);

            return getd;
        }

        public void svs_setEMBDIELIDX(int  channel , int trace  ,
              int marker  ,int port , int reg  , double value  )
        {
            svs_channelptr(channel).TransmisionReflection.EmbeddingDeembedding.SetDielectric(trace - 1, value);

        }
        public double svs_getEMBDIELIDX(int  channel , int trace  ,
              int marker  ,int port , int reg  )
        {
            double getd = svs_channelptr(channel).TransmisionReflection.EmbeddingDeembedding.GetDielectric(trace - 1);

            return getd;
        }

        public void svs_setEMBINDUCTIDX(int  channel , int trace  ,
              int marker  ,int port , int reg  , double value  )
        {
            svs_channelptr(channel).TransmisionReflection.EmbeddingDeembedding.SetInductance(trace - 1, value);

        }
        public double svs_getEMBINDUCTIDX(int  channel , int trace  ,
              int marker  ,int port , int reg  )
        {
            double getd = svs_channelptr(channel).TransmisionReflection.EmbeddingDeembedding.GetInductance(trace - 1);

            return getd;
        }

        public void svs_setEMBLENGTHIDX(int  channel , int trace  ,
              int marker  ,int port , int reg  , double value  )
        {
            svs_channelptr(channel).TransmisionReflection.EmbeddingDeembedding.SetlineLength(trace - 1, value);

        }
        public double svs_getEMBLENGTHIDX(int  channel , int trace  ,
              int marker  ,int port , int reg  )
        {
            double getd = svs_channelptr(channel).TransmisionReflection.EmbeddingDeembedding.GetlineLength(trace - 1);

            return getd;
        }

        public void svs_setEMBLOSSIDX(int  channel , int trace  ,
              int marker  ,int port , int reg  , double value  )
        {
            // Calls SetlineLoss without an OddEvenType argument, unlike the EVENIDX and ODDIDX
            // setters, so a different overload handles this plain indexed loss.
            svs_channelptr(channel).TransmisionReflection.EmbeddingDeembedding.SetlineLoss(trace - 1, value);

        }
        public double svs_getEMBLOSSIDX(int  channel , int trace  ,
              int marker  ,int port , int reg  )
        {
            // Reads with the two-argument GetlineLoss, the counterpart of the plain indexed
            // setter.
            double getd = svs_channelptr(channel).TransmisionReflection.EmbeddingDeembedding.GetlineLoss(trace - 1);


            return getd;
        }

        public void svs_setEMBFREQIDX(int  channel , int trace  ,
              int marker  ,int port , int reg  , double value  )
        {
            // Indexed reference frequency, stored at entry trace - 1.
            svs_channelptr(channel).TransmisionReflection.EmbeddingDeembedding.SetrefFrequency(trace - 1, value);

        }
        public double svs_getEMBFREQIDX(int  channel , int trace  ,
              int marker  ,int port , int reg  )
        {
            double getd = svs_channelptr(channel).TransmisionReflection.EmbeddingDeembedding.GetrefFrequency(trace - 1);

            return getd;
        }

        public void svs_setEMBZIDX(int  channel , int trace  ,
              int marker  ,int port , int reg  , double value  )
        {
            // Indexed line impedance, stored at entry trace - 1.
            svs_channelptr(channel).TransmisionReflection.EmbeddingDeembedding.SetlineImpedance(trace - 1, value);

        }
        public double svs_getEMBZIDX(int  channel , int trace  ,
              int marker  ,int port , int reg  )
        {
            double getd = svs_channelptr(channel).TransmisionReflection.EmbeddingDeembedding.GetlineImpedance(trace - 1);

            return getd;
        }

        public void svs_setEMBRIDX(int  channel , int trace  ,
              int marker  ,int port , int reg  , double value  )
        {
            // Indexed resistance, stored at entry trace - 1.
            svs_channelptr(channel).TransmisionReflection.EmbeddingDeembedding.SetResistance(trace - 1, value);

        }
        public double svs_getEMBRIDX(int  channel , int trace  ,
              int marker  ,int port , int reg  )
        {
            double getd = svs_channelptr(channel).TransmisionReflection.EmbeddingDeembedding.GetResistance(trace - 1);

            return getd;
        }

        public void svs_setGDCGAMMA(int  channel , int trace  ,
              int marker  ,int port , int reg  , double value  )
        {
            // Gate window parameters sit on the trace's TimeDomain.GateSetup, so they apply per
            // trace: DolphChebyShevGamma here and KaiserBesselBeta in the next pair.
            svs_traceptr(channel, trace).TimeDomain.GateSetup.DolphChebyShevGamma = value;

        }
        public double svs_getGDCGAMMA(int  channel , int trace  ,
              int marker  ,int port , int reg  )
        {
            double getd = svs_traceptr(channel, trace).TimeDomain.GateSetup.DolphChebyShevGamma;

            return getd;
        }

        public void svs_setGKBBETA(int  channel , int trace  ,
              int marker  ,int port , int reg  , double value  )
        {
            // Kaiser-Bessel beta for the gate window of this trace.
            svs_traceptr(channel, trace).TimeDomain.GateSetup.KaiserBesselBeta = value;

        }
        public double svs_getGKBBETA(int  channel , int trace  ,
              int marker  ,int port , int reg  )
        {
            double getd = svs_traceptr(channel, trace).TimeDomain.GateSetup.KaiserBesselBeta;

            return getd;
        }

        public void svs_setWDCGAMMA(int  channel , int trace  ,
              int marker  ,int port , int reg  , double value  )
        {
            // The WDC and WKB pairs write the same two window parameters on TimeDomain.RangeSetup
            // instead of GateSetup, so the range window keeps its own values apart from the gate
            // window.
            svs_traceptr(channel, trace).TimeDomain.RangeSetup.DolphChebyShevGamma = value;

        }
        public double svs_getWDCGAMMA(int  channel , int trace  ,
              int marker  ,int port , int reg  )
        {
            double getd = svs_traceptr(channel, trace).TimeDomain.RangeSetup.DolphChebyShevGamma;

            return getd;
        }

        public void svs_setWKBBETA(int  channel , int trace  ,
              int marker  ,int port , int reg  , double value  )
        {
            svs_traceptr(channel, trace).TimeDomain.RangeSetup.KaiserBesselBeta = value;

        }
        public double svs_getWKBBETA(int  channel , int trace  ,
              int marker  ,int port , int reg  )
        {
            double getd = svs_traceptr(channel, trace).TimeDomain.RangeSetup.KaiserBesselBeta;

            return getd;
        }

        public double svs_getMSSTARTFREQ(int  channel , int trace  ,
              int marker  ,int port , int reg  )
        {
            // Reports the multiple-source StartFreq of the channel's current application; trace,
            // marker and port are unused.
            double getd = svs_channelptr(channel).CurrentApplication.MultipleSource.StartFreq;
            return getd;
        }

        public double svs_getMSSTOPFREQ(int  channel , int trace  ,
              int marker  ,int port , int reg  )
        {
            // Stop frequency of the same multiple-source setup.
            double getd = svs_channelptr(channel).CurrentApplication.MultipleSource.StopFreq;
            return getd;
        }

        public void svs_setMSBANDSTARTF(int  channel , int trace  ,
              int marker  ,int port , int reg  , double value  )
        {
            // svs_msbandptr resolves the band for this channel and trace. Setters pass false as
            // its third argument and getters pass true; keep that pairing when adding band
            // accessors.
            svs_msbandptr(channel, trace, false).StartFreq = value;

        }
        public double svs_getMSBANDSTARTF(int  channel , int trace  ,
              int marker  ,int port , int reg  )
        {
            double getd = svs_msbandptr(channel, trace, true).StartFreq;

            return getd;
        }

        public void svs_setMSBANDSTOPF(int  channel , int trace  ,
              int marker  ,int port , int reg  , double value  )
        {
            // Band stop frequency, resolved the same way with false for writing.
            svs_msbandptr(channel, trace, false).StopFreq = value;

        }
        public double svs_getMSBANDSTOPF(int  channel , int trace  ,
              int marker  ,int port , int reg  )
        {
            double getd = svs_msbandptr(channel, trace, true).StopFreq;

            return getd;
        }

        public void svs_setSPARBWFREQ(int  channel , int trace  ,
              int marker  ,int port , int reg  , double value  )
        {
            // Delegates to svs_setSPARBW with only channel and value, so the variable applies to
            // the whole channel.
            svs_setSPARBW(channel, value);

        }
        public double svs_getSPARBWFREQ(int  channel , int trace  ,
              int marker  ,int port , int reg  )
        {
            // Reads back through svs_getSPARBW with channel only.
            double getd = svs_getSPARBW(channel);

            return getd;
        }

        public void svs_setMSEQNOFFSET(int  channel , int trace  ,
              int marker  ,int port , int reg  , double value  )
        {
            // svs_msbandeqn picks the band equation from trace, marker and port together. Like the
            // band pointer, the setter passes false and the getter passes true.
            svs_msbandeqn(channel, trace, marker, port, false).Offset = value;

        }
        public double svs_getMSEQNOFFSET(int  channel , int trace  ,
              int marker  ,int port , int reg  )
        {
            double getd = svs_msbandeqn(channel, trace, marker, port, true).Offset;
            return getd;
        }

        /// <summary>
        /// Casts TransmisionReflection to IApplication to reach TestSet, then casts TestSet to
        /// IExternalModuleTestBandEq to reach BandStartFreq. Either explicit cast throws
        /// InvalidCastException if the object does not implement the interface.
        /// </summary>
        public void svs_setTESTSETBANDSTART(int  channel , int trace  ,
              int marker  ,int port , int reg  , double value  )
        {
            ((IExternalModuleTestBandEq)((IApplication)svs_channelptr(channel).TransmisionReflection).TestSet).BandStartFreq = value;

        }
        public double svs_getTESTSETBANDSTART(int  channel , int trace  ,
              int marker  ,int port , int reg  )
        {
            // Reads BandStartFreq through the same two casts as the setter.
            double getd = ((IExternalModuleTestBandEq)((IApplication)svs_channelptr(channel).TransmisionReflection).TestSet).BandStartFreq;
            return getd;
        }

        /// <summary>
        /// Band stop frequency, reached through the same two casts.
        /// </summary>
        public void svs_setTESTSETBANDSTOP(int  channel , int trace  ,
              int marker  ,int port , int reg  , double value  )
        {
            ((IExternalModuleTestBandEq)((IApplication)svs_channelptr(channel).TransmisionReflection).TestSet).BandStopFreq = value;

        }
        public double svs_getTESTSETBANDSTOP(int  channel , int trace  ,
              int marker  ,int port , int reg  )
        {
            double getd = ((IExternalModuleTestBandEq)((IApplication)svs_channelptr(channel).TransmisionReflection).TestSet).BandStopFreq;
            return getd;
        }

        public void svs_setPOLARSTARTANGLE(int  channel , int trace  ,
              int marker  ,int port , int reg  , double value  )
        {
            // Polar start and stop angles are channel-wide properties of PolarSetup. Each is
            // written on its own, with no ordering check between them here.
            svs_channelptr(channel).PolarSetup.StartAngle = value;

        }
        public double svs_getPOLARSTARTANGLE(int  channel , int trace  ,
              int marker  ,int port , int reg  )
        {
            double getd = svs_channelptr(channel).PolarSetup.StartAngle;
            return getd;
        }

        public void svs_setPOLARSTOPANGLE(int  channel , int trace  ,
              int marker  ,int port , int reg  , double value  )
        {
            svs_channelptr(channel).PolarSetup.StopAngle = value;

        }
        public double svs_getPOLARSTOPANGLE(int  channel , int trace  ,
              int marker  ,int port , int reg  )
        {
            double getd = svs_channelptr(channel).PolarSetup.StopAngle;
            return getd;
        }

        public void svs_setNXNDEV1LENGTH(int  channel , int trace  ,
              int marker  ,int port , int reg  , double value  )
        {
            // Fixed-index variant that always addresses device 0 whatever port is, whereas
            // svs_setNXNDEVLENGTH takes the device from port.
            svs_channelptr(channel).CurrentApplication.NByNApp.Devices[(MTEnum.NbyNDeviceEnum)0].Length = value;

        }
        public double svs_getNXNDEV1LENGTH(int  channel , int trace  ,
              int marker  ,int port , int reg  )
        {
            double getd = svs_channelptr(channel).CurrentApplication.NByNApp.Devices[(MTEnum.NbyNDeviceEnum)0].Length;
            return getd;
        }

        public void svs_setNXNDEV2LENGTH(int  channel , int trace  ,
              int marker  ,int port , int reg  , double value  )
        {
            // Always addresses device index 1.
            svs_channelptr(channel).CurrentApplication.NByNApp.Devices[(MTEnum.NbyNDeviceEnum)1].Length = value;

        }
        public double svs_getNXNDEV2LENGTH(int  channel , int trace  ,
              int marker  ,int port , int reg  )
        {
            double getd = svs_channelptr(channel).CurrentApplication.NByNApp.Devices[(MTEnum.NbyNDeviceEnum)1].Length;
            return getd;
        }

        public void svs_setNXNDEV3LENGTH(int  channel , int trace  ,
              int marker  ,int port , int reg  , double value  )
        {
            // Always addresses device index 2.
            svs_channelptr(channel).CurrentApplication.NByNApp.Devices[(MTEnum.NbyNDeviceEnum)2].Length = value;

        }
        public double svs_getNXNDEV3LENGTH(int  channel , int trace  ,
              int marker  ,int port , int reg  )
        {
            double getd = svs_channelptr(channel).CurrentApplication.NByNApp.Devices[(MTEnum.NbyNDeviceEnum)2].Length;
            return getd;
        }

        /// <summary>
        /// Reaches the port's match standard through the calibrator's LRXParams cast to
        /// MTCal.ITRXCal, then the TransmissionLRM device and its MatchModel, and sets Inductance0.
        /// Port is 1-based, so port 2 writes Matches[(PortNumberEnum)1].
        /// </summary>
        public void svs_setLIGHTLRMMATCHL0(int  channel , int trace  ,
              int marker  ,int port , int reg  , double value  )
        {
            ((MTCal.ITRXCal)svs_rfcalibratorptr(channel).LRXParams).LRXDevice[MTEnum.LRXDevicesNum.TransmissionLRM].MatchModel.Matches[(MTEnum.PortNumberEnum)(port - 1)].Inductance0 = value;

        }
        public double svs_getLIGHTLRMMATCHL0(int  channel , int trace  ,
              int marker  ,int port , int reg  )
        {
            // Reads Inductance0 through the same cast, device and port - 1 lookup as the setter.
            double getd = ((MTCal.ITRXCal)svs_rfcalibratorptr(channel).LRXParams).LRXDevice[MTEnum.LRXDevicesNum.TransmissionLRM].MatchModel.Matches[(MTEnum.PortNumberEnum)(port - 1)].Inductance0;
            return getd;
        }

        /// <summary>
        /// Follows the same path as the L0 pair but writes LineImped of the port's match.
        /// </summary>
        public void svs_setLIGHTLRMMATCHZ0(int  channel , int trace  ,
              int marker  ,int port , int reg  , double value  )
        {
            ((MTCal.ITRXCal)svs_rfcalibratorptr(channel).LRXParams).LRXDevice[MTEnum.LRXDevicesNum.TransmissionLRM].MatchModel.Matches[(MTEnum.PortNumberEnum)(port - 1)].LineImped = value;

        }
        public double svs_getLIGHTLRMMATCHZ0(int  channel , int trace  ,
              int marker  ,int port , int reg  )
        {
            double getd = ((MTCal.ITRXCal)svs_rfcalibratorptr(channel).LRXParams).LRXDevice[MTEnum.LRXDevicesNum.TransmissionLRM].MatchModel.Matches[(MTEnum.PortNumberEnum)(port - 1)].LineImped;


            return getd;
        }

        public void svs_setLIGHTLRLZ0(int  channel , int trace  ,
              int marker  ,int port , int reg  , double value  )
        {
            // Sets RefImpedance on the channel's RF calibrator itself rather than on a port or
            // standard, so port is ignored.
            svs_rfcalibratorptr(channel).RefImpedance = value;

        }
        public double svs_getLIGHTLRLZ0(int  channel , int trace  ,
              int marker  ,int port , int reg  )
        {
            // Reads the calibrator-wide RefImpedance that the setter writes.
            double getd = svs_rfcalibratorptr(channel).RefImpedance;


            return getd;
        }




    }
}
