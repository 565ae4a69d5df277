/*
 * Builds fixed TMS calibration setups for a mixed-mode port pair, along with the small data
 * holders they use. TMSCalibrationStateParameters picks one setup per port pair. The setup is a
 * single MeasurementParameters entry naming a driving port and three TMSSweepParameters, plus a
 * set of error terms and the S-parameters used as forward reflection, forward measurement and
 * switch correction. TMSCalibrationRFErrorTermParameters bundles eight error-term identifiers that
 * are fixed at construction. TMSDataBuffer copies a range of points from raw ratio data into its
 * own buffer or into a shared per-term dictionary, and records the S-parameter the data came from.
 */
using System.Collections.Generic;
using AC_MiddleTierPublic;


namespace AC_MiddleTier.Impl
{
    public class TMSCalibrationStateParameters : TMSStateParameters
    {
        /// <summary>
        /// Set only by the constructor's switch. It stays null when the port pair matches no case.
        /// </summary>
        ITMSErrorTerms errorTerms;
        MTEnum.SparamTableEnum forwardMeasurement;
        MTEnum.SparamTableEnum forwardReflection;
        MTEnum.SparamTableEnum switchCorrectionTerm;

        /// <summary>
        /// Each pair of case labels names the same two ports in either order and yields the same
        /// setup; DIFF_XS1_CM_YS2 and DIFF_XS2_CM_YS1, for example, build identical lists. A port
        /// pair not listed leaves measurementParamList empty, errorTerms null and the three
        /// S-parameter fields at their defaults.
        /// </summary>
        public TMSCalibrationStateParameters(MTEnum.MixedModePortPairEnum portPair)
        {
            // measurementParamList is inherited from TMSStateParameters. It is created or cleared
            // here, so after this constructor it holds at most the one entry added by the matching
            // case.
            if (measurementParamList == null)
            {
                measurementParamList = new List<MeasurementParameters>();
            }
            else
            {
                measurementParamList.Clear();
            }

            // Built fresh on each call and handed to MeasurementParameters by reference, without a
            // copy.
            List<TMSSweepParameters> sweepParamList = new List<TMSSweepParameters>();



            switch (portPair)
            {
                // These first three case groups drive PORT1 and divide every sweep by
                // REFERENCE_RESPONSE. Each sweep is created with no buffer and with
                // saveDataToDataBuffer set to true.
                case MTEnum.MixedModePortPairEnum.DIFF_XS1_CM_YS2:
                case MTEnum.MixedModePortPairEnum.DIFF_XS2_CM_YS1:
                    sweepParamList.Add(new TMSSweepParameters(MTEnum.SparamTableEnum.S11, MTEnum.ParamDefEnum.MIXED_MODE_XS1, MTEnum.ParamDefEnum.REFERENCE_RESPONSE, null, true));
                    sweepParamList.Add(new TMSSweepParameters(MTEnum.SparamTableEnum.S31, MTEnum.ParamDefEnum.MIXED_MODE_YS1, MTEnum.ParamDefEnum.REFERENCE_RESPONSE, null, true));
                    sweepParamList.Add(new TMSSweepParameters(MTEnum.SparamTableEnum.S4, MTEnum.ParamDefEnum.REFERENCE_RESPONSE_CI, MTEnum.ParamDefEnum.REFERENCE_RESPONSE, null, true));
                    // The hex value is passed through unchanged as MeasurementParameter; each case
                    // uses a different one.
                    measurementParamList.Add(new MeasurementParameters(0x33, MTEnum.PortNumberEnum.PORT1, sweepParamList));
                    // Arguments map by position to EPXS, EPYS, EDX, EDY, ETXX, ETYX, ETYY and
                    // EPYL, so here EPXS is RF_DIR_FWD, EDX is RF_DIR_BACK and EPYL is
                    // RF_YS2_LEAK.
                    errorTerms = new TMSCalibrationRFErrorTermParameters(MTEnum.ErrorTerms.RF_DIR_FWD, MTEnum.ErrorTerms.RF_TRACKING_FWD, MTEnum.ErrorTerms.RF_DIR_BACK, MTEnum.ErrorTerms.RF_TRACKING_BACK, MTEnum.ErrorTerms.RF_ID, MTEnum.ErrorTerms.RF_YS1_LEAK, MTEnum.ErrorTerms.RF_IS, MTEnum.ErrorTerms.RF_YS2_LEAK);

                    // In every case these three fields repeat the three sweeps' S-parameters in
                    // order: the first sweep is the forward reflection, the second the forward
                    // measurement and the third the switch correction. Here that gives S11, S31
                    // and S4.
                    this.forwardReflection = MTEnum.SparamTableEnum.S11;
                    this.forwardMeasurement = MTEnum.SparamTableEnum.S31;
                    this.switchCorrectionTerm = MTEnum.SparamTableEnum.S4;	 
                    break;
                case MTEnum.MixedModePortPairEnum.DIFF_XS1_CM_YS3:
                case MTEnum.MixedModePortPairEnum.DIFF_XS3_CM_YS1:
                    // Same PORT1 layout as the first group, but the second and third sweeps become
                    // S51 and S33 and use the YS2 numerators.
                    sweepParamList.Add(new TMSSweepParameters(MTEnum.SparamTableEnum.S11, MTEnum.ParamDefEnum.MIXED_MODE_XS1, MTEnum.ParamDefEnum.REFERENCE_RESPONSE, null, true));
                    sweepParamList.Add(new TMSSweepParameters(MTEnum.SparamTableEnum.S51, MTEnum.ParamDefEnum.MIXED_MODE_YS2, MTEnum.ParamDefEnum.REFERENCE_RESPONSE, null, true));
                    sweepParamList.Add(new TMSSweepParameters(MTEnum.SparamTableEnum.S33, MTEnum.ParamDefEnum.REFERENCE_RESPONSE_CI_YS2, MTEnum.ParamDefEnum.REFERENCE_RESPONSE, null, true));
                    measurementParamList.Add(new MeasurementParameters(0x55, MTEnum.PortNumberEnum.PORT1, sweepParamList));
                    errorTerms = new TMSCalibrationRFErrorTermParameters(MTEnum.ErrorTerms.RF_DIR_FWD, MTEnum.ErrorTerms.RF_YS2_DIR , MTEnum.ErrorTerms.RF_DIR_BACK, MTEnum.ErrorTerms.RF_YS2_TRACKING, MTEnum.ErrorTerms.RF_ID, MTEnum.ErrorTerms.RF_YS1YS2_LEAK, MTEnum.ErrorTerms.RF_XS1S3_LEAK, MTEnum.ErrorTerms.RF_YS3_LEAK);

                    this.forwardReflection = MTEnum.SparamTableEnum.S11;
                    this.forwardMeasurement = MTEnum.SparamTableEnum.S51;
                    this.switchCorrectionTerm = MTEnum.SparamTableEnum.S33;

                    break;
                // PORT1 again, this time with S71 and S54 and the YS3 numerators.
                case MTEnum.MixedModePortPairEnum.DIFF_XS1_CM_YS4:
                case MTEnum.MixedModePortPairEnum.DIFF_XS4_CM_YS1:
                    sweepParamList.Add(new TMSSweepParameters(MTEnum.SparamTableEnum.S11, MTEnum.ParamDefEnum.MIXED_MODE_XS1, MTEnum.ParamDefEnum.REFERENCE_RESPONSE, null, true));
                    sweepParamList.Add(new TMSSweepParameters(MTEnum.SparamTableEnum.S71, MTEnum.ParamDefEnum.MIXED_MODE_YS3, MTEnum.ParamDefEnum.REFERENCE_RESPONSE, null, true));
                    sweepParamList.Add(new TMSSweepParameters(MTEnum.SparamTableEnum.S54, MTEnum.ParamDefEnum.REFERENCE_RESPONSE_CI_YS3, MTEnum.ParamDefEnum.REFERENCE_RESPONSE, null, true));
                    measurementParamList.Add(new MeasurementParameters(0x99, MTEnum.PortNumberEnum.PORT1, sweepParamList));
                    errorTerms = new TMSCalibrationRFErrorTermParameters(MTEnum.ErrorTerms.RF_DIR_FWD,
                    													 MTEnum.ErrorTerms.RF_YS3_TRACKING,
                    													 MTEnum.ErrorTerms.RF_DIR_BACK,
                    													 MTEnum.ErrorTerms.RF_YS3_DIR,
                    													 MTEnum.ErrorTerms.RF_ID,
                    													 MTEnum.ErrorTerms.RF_YS1YS3_LEAK,
                    													 MTEnum.ErrorTerms.RF_XS1S4_LEAK,
                    													 MTEnum.ErrorTerms.RF_YS4_LEAK);

                    this.forwardReflection = MTEnum.SparamTableEnum.S11;
                    this.forwardMeasurement = MTEnum.SparamTableEnum.S71;
                    this.switchCorrectionTerm = MTEnum.SparamTableEnum.S54;	 
                    break;
                case MTEnum.MixedModePortPairEnum.DIFF_XS2_CM_YS3:
                case MTEnum.MixedModePortPairEnum.DIFF_XS3_CM_YS2:
                    // From here on the driving port is PORT2. The reflection sweep becomes S22 and
                    // every denominator becomes REFERENCE_RESPONSE_CI instead of
                    // REFERENCE_RESPONSE.
                    sweepParamList.Add(new TMSSweepParameters(MTEnum.SparamTableEnum.S22, MTEnum.ParamDefEnum.MIXED_MODE_YS1, MTEnum.ParamDefEnum.REFERENCE_RESPONSE_CI, null, true));
                    sweepParamList.Add(new TMSSweepParameters(MTEnum.SparamTableEnum.S42, MTEnum.ParamDefEnum.MIXED_MODE_YS2, MTEnum.ParamDefEnum.REFERENCE_RESPONSE_CI, null, true));
                    sweepParamList.Add(new TMSSweepParameters(MTEnum.SparamTableEnum.S53, MTEnum.ParamDefEnum.REFERENCE_RESPONSE_CI_YS2, MTEnum.ParamDefEnum.REFERENCE_RESPONSE_CI, null, true));
                    measurementParamList.Add(new MeasurementParameters(0x66, MTEnum.PortNumberEnum.PORT2, sweepParamList));
                    // Unlike the PORT1 cases, the first, third and fifth error terms are
                    // RF_TRACKING_FWD, RF_TRACKING_BACK and RF_IS, where those cases have
                    // RF_DIR_FWD, RF_DIR_BACK and RF_ID.
                    errorTerms = new TMSCalibrationRFErrorTermParameters(MTEnum.ErrorTerms.RF_TRACKING_FWD, MTEnum.ErrorTerms.RF_YS2_DIR, MTEnum.ErrorTerms.RF_TRACKING_BACK, MTEnum.ErrorTerms.RF_YS2_TRACKING, MTEnum.ErrorTerms.RF_IS, MTEnum.ErrorTerms.RF_XS2S3_LEAK, MTEnum.ErrorTerms.RF_XS1S3_LEAK, MTEnum.ErrorTerms.RF_YS3_LEAK);

                    this.forwardReflection = MTEnum.SparamTableEnum.S22;
                    this.forwardMeasurement = MTEnum.SparamTableEnum.S42;
                    this.switchCorrectionTerm = MTEnum.SparamTableEnum.S53;	 
                    break;
                case MTEnum.MixedModePortPairEnum.DIFF_XS2_CM_YS4:
                case MTEnum.MixedModePortPairEnum.DIFF_XS4_CM_YS2:
                    // PORT2 with the YS3 numerators; S82 and S56 take the place of S42 and S53
                    // from the previous case.
                    sweepParamList.Add(new TMSSweepParameters(MTEnum.SparamTableEnum.S22, MTEnum.ParamDefEnum.MIXED_MODE_YS1, MTEnum.ParamDefEnum.REFERENCE_RESPONSE_CI, null, true));
                    sweepParamList.Add(new TMSSweepParameters(MTEnum.SparamTableEnum.S82, MTEnum.ParamDefEnum.MIXED_MODE_YS3, MTEnum.ParamDefEnum.REFERENCE_RESPONSE_CI, null, true));
                    sweepParamList.Add(new TMSSweepParameters(MTEnum.SparamTableEnum.S56, MTEnum.ParamDefEnum.REFERENCE_RESPONSE_CI_YS3, MTEnum.ParamDefEnum.REFERENCE_RESPONSE_CI, null, true));
                    measurementParamList.Add(new MeasurementParameters(0xAA, MTEnum.PortNumberEnum.PORT2, sweepParamList));
                    errorTerms = new TMSCalibrationRFErrorTermParameters(MTEnum.ErrorTerms.RF_TRACKING_FWD,
                    													 MTEnum.ErrorTerms.RF_YS3_TRACKING,
                    													 MTEnum.ErrorTerms.RF_TRACKING_BACK,
                    													 MTEnum.ErrorTerms.RF_YS3_DIR,
                    													 MTEnum.ErrorTerms.RF_IS,
                    													 MTEnum.ErrorTerms.RF_XS2S4_LEAK,
                    													 MTEnum.ErrorTerms.RF_XS1S4_LEAK,
                    													 MTEnum.ErrorTerms.RF_YS4_LEAK);

                    this.forwardReflection = MTEnum.SparamTableEnum.S22;
                    this.forwardMeasurement = MTEnum.SparamTableEnum.S82;
                    this.switchCorrectionTerm = MTEnum.SparamTableEnum.S56;	 
                    break;
                
            }
        }

        public MTEnum.SparamTableEnum ForwardMeasurement
        {
            get { return forwardMeasurement; }
        }

        public MTEnum.SparamTableEnum ForwardReflection
        {
            get { return forwardReflection; }
        }

        /// <summary>
        /// Null when the port pair given to the constructor matched no case.
        /// </summary>
        public ITMSErrorTerms SweepErrorTerms
        {
            get { return errorTerms; }
        }
        public MTEnum.SparamTableEnum SwitchCorrectionTerm
        {
            get { return switchCorrectionTerm; }
        }
    }

    /// <summary>
    /// Holds eight error-term identifiers set once in the constructor; it carries enum values only,
    /// no measured data.
    /// </summary>
    public class TMSCalibrationRFErrorTermParameters : ITMSErrorTerms
    {
        MTEnum.ErrorTerms epXs;
        MTEnum.ErrorTerms epYs;
        MTEnum.ErrorTerms edX;
        MTEnum.ErrorTerms edY;
        MTEnum.ErrorTerms etXX;
        MTEnum.ErrorTerms etYX;
        MTEnum.ErrorTerms etYY;
        MTEnum.ErrorTerms epYL;

        /// <summary>
        /// Arguments are positional, and their order differs from the property order: the third and
        /// fourth become EDX and EDY, and the fifth to seventh become ETXX, ETYX and ETYY.
        /// </summary>
        public TMSCalibrationRFErrorTermParameters(MTEnum.ErrorTerms epXs,
                                                         MTEnum.ErrorTerms epYs,
                                                         MTEnum.ErrorTerms edX,
                                                         MTEnum.ErrorTerms edY,
                                                         MTEnum.ErrorTerms etXX,
                                                         MTEnum.ErrorTerms etYX,
                                                         MTEnum.ErrorTerms etYY,
                                                         MTEnum.ErrorTerms epYL)
        {
            this.epXs = epXs;
            this.epYs = epYs;
            this.edX = edX;
            this.edY = edY;
            this.etXX = etXX;
            this.etYX = etYX;
            this.etYY = etYY;
            this.epYL = epYL;
        }
        #region ITMSErrorTermParameters Members

        public MTEnum.ErrorTerms EPXS
        {
            get { return epXs; }
        }

        public MTEnum.ErrorTerms EPYS
        {
            get { return epYs; }
        }

        public MTEnum.ErrorTerms EDY
        {
            get { return edY; }
        }

        public MTEnum.ErrorTerms EDX
        {
            get { return edX; }
        }

        public MTEnum.ErrorTerms ETXX
        {
            get { return etXX; }
        }

        public MTEnum.ErrorTerms ETYX
        {
            get { return etYX; }
        }

        public MTEnum.ErrorTerms ETYY
        {
            get { return etYY; }
        }

        public MTEnum.ErrorTerms EPYL
        {
            get { return epYL; }
        }
        #endregion
    }
    /// <summary>
    /// This class holds the data array of an S-Parameter.
    /// </summary>
    public class TMSDataBuffer
    {
        /// <summary>
        /// The S-Parameter corresponding to the current data array.
        /// </summary>
        MTEnum.SparamTableEnum sparamEnum;

        /// <summary>
        /// The current data array.
        /// </summary>
        IRatioData ratioData;

        /// <summary>
        /// Selects which entry of the shared dictionary StoreMFGC writes into; the buffer's own
        /// ratioData is not keyed by it.
        /// </summary>
        MTEnum.TMSTerms term;

        /// <summary>
        /// Constructor to create a buffer to store calibration data
        /// </summary>
        public TMSDataBuffer(MTEnum.TMSTerms term)
        {
            // No size is given here; ResizeBuffer can set NumPoints afterwards.
            ratioData = new RatioData();
            this.term = term;
        }


        /// <summary>
        /// Constructor for data buffer. We have to provide the size for this buffer.
        /// </summary>
        /// <param name="points">Size of the data buffer.</param>
        public TMSDataBuffer(int points, MTEnum.TMSTerms term)
        {
            ratioData = new RatioData(points);
            this.term = term;
        }


        /// <summary>
        /// Copies points startIndex through stopIndex inclusive to the same indices, so both
        /// buffers need at least stopIndex + 1 points; 0 to 200, for example, copies 201 points.
        /// Points outside the range keep their old values. If startIndex is greater than stopIndex,
        /// nothing is copied but sparamEnum is still updated. The method always returns 0.
        /// </summary>
        public int Store(int startIndex, int stopIndex, IRatioData rawSparamData, MTEnum.SparamTableEnum sparamEnum)
        {
            for (int pt = startIndex; pt <= stopIndex; pt++)
            {
                ratioData.DataBuffer[pt] = rawSparamData.DataBuffer[pt];
            }
            this.sparamEnum = sparamEnum;

            return 0;
        }
        /// <summary>
        /// Writes into the list BuffInto[term][freqIndex], not into this buffer's own ratioData,
        /// taking points from the entry at the same freqIndex in rawSparamData. A term missing from
        /// the dictionary or an out-of-range freqIndex throws. The range is inclusive as in Store,
        /// and the method always returns 0.
        /// </summary>
        public int StoreMFGC(int freqIndex, int startIndex, int stopIndex, List<IRatioData> rawSparamData, MTEnum.SparamTableEnum sparamEnum, IDictionary< MTEnum.TMSTerms, List<IRatioData>> BuffInto)
        {
            List<CenterSpace.NMath.Core.FloatComplex> intoBuffer = BuffInto[term][freqIndex].DataBuffer; 
            for (int pt = startIndex; pt <= stopIndex; pt++)
            {
                intoBuffer[pt] = rawSparamData[freqIndex].DataBuffer[pt];
            }
            this.sparamEnum = sparamEnum;
            return 0;
        }
        /// <summary>
        /// Only sets NumPoints on the underlying RatioData; nothing else in this class changes.
        /// </summary>
        public void ResizeBuffer(int numPoints)
        {
            ratioData.NumPoints = numPoints;
        }
        public MTEnum.SparamTableEnum SparamEnum
        {
            get { return this.sparamEnum; }
        }
        public IRatioData RatioData
        {
            get { return ratioData; }
        }
        public MTEnum.TMSTerms Term
        {
            get {return this.term; }
        }
    }
    /// <summary>
    /// Groups one measurement: a ushort value, the port that drives it and its list of sweeps,
    /// which is kept by reference.
    /// </summary>
    public class MeasurementParameters
    {
        ushort measurementParameter;
        MTEnum.PortNumberEnum drivingPort;
        List<TMSSweepParameters> sweepParametersList;

        public MeasurementParameters(ushort measurementParameter, MTEnum.PortNumberEnum drivingPort, List<TMSSweepParameters> sweepParametersList)
        {
            this.measurementParameter = measurementParameter;
            this.drivingPort = drivingPort;
            this.sweepParametersList = sweepParametersList;
        }
        
        public ushort MeasurementParameter
        {
            get {return measurementParameter;}
        }
        
        public MTEnum.PortNumberEnum DrivingPort
        {
            get {return drivingPort;}
        }
        
        public List<TMSSweepParameters> SweepParametersList
        {
            get {return sweepParametersList;}
        }

    }
    
    /// <summary>
    /// Describes one sweep as an S-parameter plus numerator and denominator identifiers.
    /// TMSCalibrationStateParameters always passes a null buffer and true for saveDataToDataBuffer.
    /// </summary>
    public class TMSSweepParameters
    {
        MTEnum.SparamTableEnum sweepSParameter;
        MTEnum.ParamDefEnum numerator;
        TMSDataBuffer buffer;
        bool saveDataToDataBuffer;
        MTEnum.ParamDefEnum denominator;

        /// <summary>
        /// Gets a variable indicating if the data must be stored in the intenalDataBuffer.
        /// </summary>
        public bool SaveDataToDataBuffer
        {
            get { return saveDataToDataBuffer; }
        }

        public MTEnum.ParamDefEnum Numerator
        {
            get { return numerator; }
        }
        
        public MTEnum.ParamDefEnum Denominator
        {
            get { return denominator; }
        }
        
        public MTEnum.SparamTableEnum SweepSParameter
        {
            get { return sweepSParameter; }
        }
        
        public TMSDataBuffer Buffer
        {
            get { return buffer; }
        }

        public TMSSweepParameters(MTEnum.SparamTableEnum sweepSParameter, MTEnum.ParamDefEnum numerator, MTEnum.ParamDefEnum denominator, TMSDataBuffer buffer, bool saveDataToDataBuffer)
        {
            this.sweepSParameter = sweepSParameter;
            this.numerator = numerator;
            this.denominator = denominator;
            this.buffer = buffer;
            this.saveDataToDataBuffer = saveDataToDataBuffer;
        }
    }
   
}
