/*
 * Runs a gated time-domain correction on one trace's buffer and holds per-port calibration
 * settings and correction entry points for BaseCal. PerformSmc first calls CreateSmcGate, which
 * computes a gate, a window and cal data from the current range and gate setup and stores them in
 * the data store under names ending in the trace number. PerformSmc then reads those entries back
 * and passes them, with the cleaned input, to a myTD band-pass routine. The rest of the class
 * shares fields across calls: per-port dictionaries, the S-parameter row/column lists and the
 * Snn/Smn working pairs. The DJ correction methods fill those lists, choose a correction routine
 * by port or by ErrorModel, and write the corrected column lists back.
 */
using System;
using System.Collections.Generic;
using System.Collections;

using Rendalor.Utility;
using CenterSpace.NMath.Core;
using CenterSpace.NMath.Analysis;
using CenterSpace.NMath.Matrix;

using AC_MiddleTierPublic;
using AC_MiddleTierPublic.PostProcessing;
using AC_MiddleTierPublic.Utilities;

using Rendalor.AC_FilePath;

namespace Rendalor.Calibration
{
    public partial class BaseCal
    {
        public void PerformSmc(AC_MiddleTierPublic.PostProcessing.ITimeDomain mtTD,
                                        MTEnum.TDTripDefinitionEnum myTrip,
                                        Int32 myTrace,
                                        List<FloatComplex> myInBuffer,
                                        List<FloatComplex> myOutBuffer)
        {
            try
            {
                // The S-parameter type is taken from the trace number and passed unchanged to
                // CreateSmcGate and to the band-pass routine, so both steps use the same type.
                MTEnum.TDSparamType spType = this.checkSPType(myTrace);
                Int32 numPoints = this.channelAccessPoint.FrequencySweep.NumPoints;
                Int32 index1;
                
                // Takes a double-precision copy of the first numPoints input samples. myInBuffer
                // must hold at least numPoints entries, or the indexer throws and the catch below
                // turns the error into a CalException.
                DoubleComplexVector PreGateData = new DoubleComplexVector(numPoints);
                
                for (Int32 i = 0; i < numPoints; i++)
                {
                    // A sample whose real or imaginary part is NaN is replaced by 1+0j, so the
                    // gate routines never receive NaN. For example, (NaN, 0.2) becomes (1.0, 0.0),
                    // while (0.5, -0.1) is copied unchanged.
                    if (Single.IsNaN(myInBuffer[i].Real) || Single.IsNaN(myInBuffer[i].Imag))
                    {
                        PreGateData[i] = new DoubleComplex(1.0, 0.0);
                    }
                    else
                    {
                        PreGateData[i] = myInBuffer[i];
                    }
                }

                // Must run before the three DataOut reads below, because CreateSmcGate writes the
                // FGTBPWINDOW, FGTGATEBP and FGTCALBP entries for this trace. It runs again on
                // every call, so gate or range changes in mtTD take effect on the next buffer.
                this.CreateSmcGate(mtTD, myTrip, myTrace, spType);

                double myTDStart = mtTD.RangeSetup.Start;
                double myTDStop = mtTD.RangeSetup.Stop;
                double myGate = mtTD.GateSetup.Start;
                double myGateStop = mtTD.GateSetup.Stop;
                bool myNotch = mtTD.GateSetup.Notch;

                // Store keys are a fixed prefix followed by the trace number, so trace 3 reads
                // "FGTBPWINDOW3", "FGTGATEBP3" and "FGTCALBP3". This lets several traces keep
                // separate gate data.
                DoubleVector bandPassWindow = this.DataOutDV("FGTBPWINDOW" + myTrace);
                double[] gateData = new double[numPoints];
                gateData = this.DataOutDBL("FGTGATEBP" + myTrace);
                DoubleComplexVector calData = (DoubleComplexVector)DataOut("FGTCALBP" + myTrace);
                                
                DoubleComplexVector FGTData = new DoubleComplexVector();

                // This condition must match the branch test in CreateSmcGate. The _Disp routine
                // then consumes the window, gate and cal data built by the matching _Disp
                // preparation, and the plain routine consumes the plain data. AirLine or
                // LineReject reference planes, or a segmented sweep that is not uniform, select
                // this path.
                if (this.ChannelAccessPoint.ReferencePlane.LineType == MTEnum.LineType.AirLine || 
                    this.ChannelAccessPoint.ReferencePlane.LineType == MTEnum.LineType.LineReject || 
                    (this.ChannelAccessPoint.ActiveSweepType == MTEnum.SweepTypeEnum.Segmented && this.isUniform == false))
                {
                    double[] narrow_array = new double[numPoints];
                    // This path uses the frequency array stored under "TDROTFREQ" plus the trace
                    // number instead of the "TDFREQ" array used by the other branch.
                    narrow_array = this.DataOutDBL("TDROTFREQ" + myTrace);
                    
                    myTD.calcBandPassFGT_Fast_Disp(numPoints,
                                                    spType,
                                                    myTrip,
                                                    ref narrow_array,
                                                    PreGateData,
                                                    myTDStart,
                                                    myTDStop,
                                                    myGate,
                                                    myGateStop,
                                                    myNotch,
                                                    ref bandPassWindow,
                                                    ref gateData,
                                                    calData,
                                                    out index1,
                                                    out FGTData);
                }
                else
                {
                    double[] freqArray = new double[numPoints];

                    // Reads the per-trace frequency array from the data store. CreateSmcGate, by
                    // contrast, rebuilds its frequency grid from the channel's frequency list.
                    freqArray = this.DataOutDBL("TDFREQ" + myTrace);

                    myTD.calcBandPassFGT_Fast(numPoints,
                                                spType,
                                                myTrip,
                                                ref freqArray,
                                                PreGateData,
                                                myTDStart,
                                                myTDStop,
                                                myGate,
                                                myGateStop,
                                                myNotch,
                                                ref bandPassWindow,
                                                ref gateData,
                                                calData,
                                                out index1,
                                                out FGTData);
                }

                // Narrows the double-precision gated result back to single precision, point by
                // point. Both FGTData and myOutBuffer must already hold at least numPoints
                // entries, because assigning through a List indexer does not grow the list.
                for (Int32 i = 0; i < numPoints; i++)
                {
                    myOutBuffer[i] = new FloatComplex((FGTData[i]).Real, (FGTData[i]).Imag);
                }

            }
            catch
            {
                // Every exception in the method, including bad indexes and missing store entries,
                // is replaced by this one CalException. Callers see only this message and do not
                // receive the original exception.
                throw new CalException("BaseCal.PerformSmc: Problem in cal class");
            }
            finally
            {
            }
        }

        void CreateSmcGate(AC_MiddleTierPublic.PostProcessing.ITimeDomain mtTD,
                            MTEnum.TDTripDefinitionEnum myTrip,
                            Int32 myTrace,
                            MTEnum.TDSparamType mySparamType) 
        {
            try
            {
                // Builds the frequency grid point by point through FrequencyIndexes. For example,
                // if the indexes are {4, 5, 6}, freqArray holds FrequencyList[4], FrequencyList[5]
                // and FrequencyList[6].
                Int32 numPoints = this.channelAccessPoint.FrequencySweep.NumPoints;
                double[] freqArray = new double[numPoints];

                for (int i=0; i<numPoints; i++)
                {
                    freqArray[i] = this.channelAccessPoint.FrequencyList[this.channelAccessPoint.FrequencyIndexes[i]];
                }

                double myTDStart = mtTD.RangeSetup.Start;

                double myTDStop = mtTD.RangeSetup.Stop;
                MTEnum.TDWindowShapeEnum myWindowType = mtTD.RangeSetup.Shape;

                double myGate = mtTD.GateSetup.Start;
                double myGateStop = mtTD.GateSetup.Stop;
                bool bNotch = mtTD.GateSetup.Notch;
                MTEnum.TDGateShapeEnum myGateType = mtTD.GateSetup.Shape;

                // Receives the out counters from every myTD call below. Each call overwrites the
                // value.
                int nCounterDdummy = 0;
                double[] BandPassGate;

                // Builds the first band-pass gate from the range and gate settings. The result is
                // stored under "TDGATEBP" plus the trace number before BandPassGate is reused
                // below.
                myTD.CreateBandPassGate_Fast(numPoints,
                                            myTrip,
                                            freqArray,
                                            myTDStart,
                                            myTDStop,
                                            myGate,
                                            myGateStop,
                                            bNotch,
                                            myWindowType,
                                            myGateType,
                                            out nCounterDdummy,
                                            out BandPassGate);


                NewDataIn("TDGATEBP" + myTrace, ref BandPassGate);
                // Starts empty, is filled by the window routine of the chosen branch, and is then
                // stored as the per-trace FGTBPWINDOW entry.
                List<Double> myWindow = new List<Double>();

                DoubleComplexVector FGTData;

                // Same branch test as in PerformSmc, so the data stored here has the form the
                // matching calcBandPassFGT routine expects.
                if (this.ChannelAccessPoint.ReferencePlane.LineType == MTEnum.LineType.LineReject || 
                    this.ChannelAccessPoint.ReferencePlane.LineType == MTEnum.LineType.AirLine ||
                    (this.ChannelAccessPoint.ActiveSweepType == MTEnum.SweepTypeEnum.Segmented && this.isUniform == false) )
                {
                    myTD.calcBandPassFGTWindowDispL(numPoints,
                                                    myWindowType,
                                                    out nCounterDdummy,
                                                    myWindow);
                    NewDataIn("FGTBPWINDOW" + myTrace, myWindow);

                    // Overwrites BandPassGate with a gate built from the gate settings only. The
                    // TDGATEBP entry keeps the earlier gate, and this new gate is stored as
                    // FGTGATEBP.
                    myTD.calcBPFGT_GateDisp(numPoints,
                                            freqArray,
                                            myGate,
                                            myGateStop,
                                            bNotch,
                                            myGateType,
                                            out BandPassGate);
                   
                    double[] narrow_array = new double[numPoints];
                    // Like PerformSmc's _Disp path, this branch uses the stored TDROTFREQ array
                    // rather than freqArray, so both steps work on the same frequency grid.
                    narrow_array = this.DataOutDBL("TDROTFREQ" + myTrace);

                    // Reads back the window stored two steps earlier as a DoubleVector. The
                    // preparation routine therefore sees the window exactly as PerformSmc will
                    // read it.
                    DoubleVector bandPassWindow = this.DataOutDV("FGTBPWINDOW" + myTrace);
                                        
                    // Computes cal data from the frequency grid, window and gate without any
                    // measured samples. PerformSmc later passes the stored result as its calData
                    // argument.
                    myTD.calcBandPassFGT_Fast_Pre_Disp(numPoints,
                                                mySparamType,
                                                myTrip,
                                                narrow_array,
                                                myTDStart,
                                                myTDStop,
                                                myGate,
                                                myGateStop,
                                                bNotch,
                                                bandPassWindow,
                                                BandPassGate,
                                                out nCounterDdummy,
                                                out FGTData);

                    // These two writes finish the set PerformSmc reads. FGTGATEBP now holds the
                    // gate from calcBPFGT_GateDisp, not the one stored under TDGATEBP.
                    NewDataIn("FGTGATEBP" + myTrace, ref BandPassGate);
                    NewDataIn("FGTCALBP" + myTrace, FGTData);
                }
                else
                {
                    // This branch uses the non-_Disp window, gate and preparation routines, all
                    // driven by freqArray built from the channel's frequency list.
                    myTD.calcBandPassFGTWindowL(numPoints,
                                                myWindowType,
                                                out nCounterDdummy,
                                                myWindow);
                    NewDataIn("FGTBPWINDOW" + myTrace, myWindow);

                    myTD.calcBPFGT_Gate(numPoints,
                                        freqArray,
                                        myGate,
                                        myGateStop,
                                        bNotch,
                                        myGateType,
                                        out BandPassGate);

                    // Reads back the freshly stored window, as in the other branch, before the
                    // preparation step uses it.
                    DoubleVector bandPassWindow = this.DataOutDV("FGTBPWINDOW" + myTrace);

                    myTD.calcBandPassFGT_Fast_Pre(numPoints,
                                                    mySparamType,
                                                    myTrip,
                                                    freqArray,
                                                    myTDStart,
                                                    myTDStop,
                                                    myGate,
                                                    myGateStop,
                                                    bNotch,
                                                    bandPassWindow,
                                                    BandPassGate,
                                                    out nCounterDdummy,
                                                    out FGTData);

                    // Stores the gate and cal data that PerformSmc's non-_Disp path reads for this
                    // trace.
                    NewDataIn("FGTGATEBP" + myTrace, ref BandPassGate);
                    NewDataIn("FGTCALBP" + myTrace, FGTData);
                }
            }
            catch 
            {
                // Any failure while building or storing the gate data becomes this CalException.
                // In that case some per-trace entries may already have been replaced.
                throw new CalException("BaseCal.CreateSmcGate: Problem in cal class");
            }
        }

        /// <summary>
        /// use for NIVNA calibrations to know what model to use.
        /// </summary>
        /// 
        public AC_MiddleTierPublic.MTEnum.ValleNor ValleNor
        { get { return m_ValleNor; } set { m_ValleNor = value; } }

        /* Characterize Point
         * *******************************************************/

        public CharacterizeEnum CharacterizeFlag
        {
            get { return characterizeflag; }
            set
            {
                // Accepts only NoCharacterize, CharacterizeP1 and CharacterizeP2. Any other value,
                // such as an integer cast to CharacterizeEnum, is stored as NoCharacterize.
                // DJCorrection(Int32) switches on this flag to choose a one-port or 12-term
                // correction.
                switch (value)
                {
                    case CharacterizeEnum.NoCharacterize:
                    case CharacterizeEnum.CharacterizeP1:
                    case CharacterizeEnum.CharacterizeP2:
                        characterizeflag = value;
                        break;
                    default:
                        characterizeflag = CharacterizeEnum.NoCharacterize;
                        break;
                }
            }
        }

        /* Singleton routine variables
         * ***************************/

        public double RpDistance1
        {
            get { return m_rpDistance1; }
            set { m_rpDistance1 = value; }
        }

        public double RpDiel1
        {
            get { return m_rpDiel1; }
            set { m_rpDiel1 = value; }
        }

        public double RpLoss1
        {
            get { return m_rpLoss1; }
            set { m_rpLoss1 = value; }
        }

        public double RpPhaseoffset1
        {
            get { return m_rpPhaseoffset1; }
            set { m_rpPhaseoffset1 = value; }
        }

        public double RpDistance2
        {
            get { return m_rpDistance2; }
            set { m_rpDistance2 = value; }
        }

        public double RpDiel2
        {
            get { return m_rpDiel2; }
            set { m_rpDiel2 = value; }
        }

        public double RpLoss2
        {
            get { return m_rpLoss2; }
            set { m_rpLoss2 = value; }
        }

        public double RpPhaseoffset2
        {
            get { return m_rpPhaseoffset2; }
            set { m_rpPhaseoffset2 = value; }
        }

        public double RpDistance3
        {
            get { return m_rpDistance3; }
            set { m_rpDistance3 = value; }
        }

        public double RpDiel3
        {
            get { return m_rpDiel3; }
            set { m_rpDiel3 = value; }
        }

        public double RpLoss3
        {
            get { return m_rpLoss3; }
            set { m_rpLoss3 = value; }
        }

        public double RpPhaseoffset3
        {
            get { return m_rpPhaseoffset3; }
            set { m_rpPhaseoffset3 = value; }
        }

        public double RpDistance4
        {
            get { return m_rpDistance4; }
            set { m_rpDistance4 = value; }
        }

        public double RpDiel4
        {
            get { return m_rpDiel4; }
            set { m_rpDiel4 = value; }
        }

        public double RpLoss4
        {
            get { return m_rpLoss4; }
            set { m_rpLoss4 = value; }
        }

        public double RpPhaseoffset4
        {
            get { return m_rpPhaseoffset4; }
            set { m_rpPhaseoffset4 = value; }
        }

        public bool UseShort
        {
            get { return this.m_UseShort; }
            set { this.m_UseShort = value; }
        }

        public bool UseShort2
        {
            get { return this.m_UseShort2; }
            set { this.m_UseShort2 = value; }
        }

        public bool UseTrueThru
        {
            get { return this.m_UseTrueThru; }
            set { this.m_UseTrueThru = value; }
        }

        //
        // Load thru in source
        //
        public bool UseS2PThru
        {
            get { return this.m_UseS2PThru; }
            set { this.m_UseS2PThru = value; }
        }

        /// <summary>
        /// Read by PerformSmc and CreateSmcGate. When it is false and the active sweep is
        /// Segmented, both methods take the _Disp path.
        /// </summary>
        protected bool isUniform
        {
            get { return m_isUniform; }
            set { m_isUniform = value; }
        }

        public bool AC_Interp_Check
        {
            get { return this.m_myCheck; }
            set { this.m_myCheck = value; }
        }

        public double BreakPoint
        {
            get { return this.m_breakPoint; }
            set { this.m_breakPoint = value; }
        }

        public void BreakPoint_Port(MTEnum.CalPortBit myPort, double myVal)
        {
            // A FullPort value also updates the scalar BreakPoint. The dictionary is updated in
            // every case, including FullPort.
            if (myPort == MTEnum.CalPortBit.FullPort) this.BreakPoint = myVal;
            // Adds the port on first use and overwrites it afterwards, so repeated calls for the
            // same port keep only the last value.
            if (this.myBandSplit.ContainsKey(myPort))
            {
                this.myBandSplit[myPort] = myVal;
            }
            else
            {
                this.myBandSplit.Add(myPort, myVal);
            }
        }

        public void UseShort_Port(MTEnum.CalPortBit myPort, bool myVal)
        {
            // FullPort also sets the scalar UseShort. Every port, FullPort included, gets its own
            // entry in myShort, which is added or overwritten.
            if (myPort == MTEnum.CalPortBit.FullPort) this.UseShort = myVal;
            if (this.myShort.ContainsKey(myPort))
            {
                this.myShort[myPort] = myVal;
            }
            else
            {
                this.myShort.Add(myPort, myVal);
            }
        }

        public void UseShort2_Port(MTEnum.CalPortBit myPort, bool myVal)
        {
            // Same pattern as UseShort_Port: FullPort also sets UseShort2, and myShort2 keeps the
            // last value given for each port.
            if (myPort == MTEnum.CalPortBit.FullPort) this.UseShort2 = myVal;
            if (this.myShort2.ContainsKey(myPort))
            {
                this.myShort2[myPort] = myVal;
            }
            else
            {
                this.myShort2.Add(myPort, myVal);
            }
        }

        public void RefPlane_Port(MTEnum.CalPortBit myPort, MTEnum.LRXRefPlaneLocation myVal)
        {
            // FullPort also sets the scalar RefPlane. myRefPlane stores the last location given
            // for each port key.
            if (myPort == MTEnum.CalPortBit.FullPort) this.RefPlane = myVal;
            if (this.myRefPlane.ContainsKey(myPort))
            {
                this.myRefPlane[myPort] = myVal;
            }
            else
            {
                this.myRefPlane.Add(myPort, myVal);
            }
        }

        public double BreakPointB
        {
            get { return this.m_breakPointB; }
            set { this.m_breakPointB = value; }
        }

        public MTEnum.LRXRefPlaneLocation RefPlane
        {
            get { return this.m_RefPlane; }
            set { this.m_RefPlane = value; }
        }

        /// <summary>
        /// Maps a single port to its standard name, L1 through L4, and reads that standard's "SLX"
        /// model parameter. Any other port value, such as FullPort or a combination of bits,
        /// returns 0.0 without a lookup.
        /// </summary>
        public double getIndZALRM(MTEnum.CalPortBit myPort)
        {
            double dummy = 0.0;

            if (myPort == MTEnum.CalPortBit.Port1)
            {
                dummy = GetCalStandardModelParam("L1", "SLX");
            }
            else if (myPort == MTEnum.CalPortBit.Port2)
            {
                dummy = GetCalStandardModelParam("L2", "SLX");
            }
            else if (myPort == MTEnum.CalPortBit.Port3)
            {
                dummy = GetCalStandardModelParam("L3", "SLX");
            }
            else if (myPort == MTEnum.CalPortBit.Port4)
            {
                dummy = GetCalStandardModelParam("L4", "SLX");
            }
            return dummy;
        }

        /// <summary>
        /// Bandx reads standards L1 through L4 and Bandy reads LL1 through LL4. For example, Port3
        /// with Bandy reads ("LL3", "SLX"). Any other band or port returns 0.0.
        /// </summary>
        public double getIndZALRM(MTEnum.CalPortBit myPort, MTEnum.BandNum myBand)
        {
            double dummy = 0.0;

            if (myBand == MTEnum.BandNum.Bandx)
            {
                if (myPort == MTEnum.CalPortBit.Port1)
                {
                    dummy = GetCalStandardModelParam("L1", "SLX");
                }
                else if (myPort == MTEnum.CalPortBit.Port2)
                {
                    dummy = GetCalStandardModelParam("L2", "SLX");
                }
                else if (myPort == MTEnum.CalPortBit.Port3)
                {
                    dummy = GetCalStandardModelParam("L3", "SLX");
                }
                else if (myPort == MTEnum.CalPortBit.Port4)
                {
                    dummy = GetCalStandardModelParam("L4", "SLX");
                }
            }
            else if (myBand == MTEnum.BandNum.Bandy)
            {
                if (myPort == MTEnum.CalPortBit.Port1)
                {
                    dummy = GetCalStandardModelParam("LL1", "SLX");
                }
                else if (myPort == MTEnum.CalPortBit.Port2)
                {
                    dummy = GetCalStandardModelParam("LL2", "SLX");
                }
                else if (myPort == MTEnum.CalPortBit.Port3)
                {
                    dummy = GetCalStandardModelParam("LL3", "SLX");
                }
                else if (myPort == MTEnum.CalPortBit.Port4)
                {
                    dummy = GetCalStandardModelParam("LL4", "SLX");
                }
            }

            return dummy;
        }

        /// <summary>
        /// Same port-to-standard mapping as getIndZALRM, but reads the "LINEL" parameter. Ports
        /// other than Port1 through Port4 give 0.0.
        /// </summary>
        public double getLengthZALRM(MTEnum.CalPortBit myPort)
        {
            double dummy = 0.0;

            if (myPort == MTEnum.CalPortBit.Port1)
            {
                dummy = GetCalStandardModelParam("L1", "LINEL");
            }
            else if (myPort == MTEnum.CalPortBit.Port2)
            {
                dummy = GetCalStandardModelParam("L2", "LINEL");
            }
            else if (myPort == MTEnum.CalPortBit.Port3)
            {
                dummy = GetCalStandardModelParam("L3", "LINEL");
            }
            else if (myPort == MTEnum.CalPortBit.Port4)
            {
                dummy = GetCalStandardModelParam("L4", "LINEL");
            }
            return dummy;
        }

        /// <summary>
        /// Bandx reads L1 through L4 and Bandy reads LL1 through LL4, each with "LINEL". For
        /// example, Port2 with Bandx reads ("L2", "LINEL"). Other bands or ports give 0.0.
        /// </summary>
        public double getLengthZALRM(MTEnum.CalPortBit myPort, MTEnum.BandNum myBand)
        {
            double dummy = 0.0;

            if (myBand == MTEnum.BandNum.Bandx)
            {
                if (myPort == MTEnum.CalPortBit.Port1)
                {
                    dummy = GetCalStandardModelParam("L1", "LINEL");
                }
                else if (myPort == MTEnum.CalPortBit.Port2)
                {
                    dummy = GetCalStandardModelParam("L2", "LINEL");
                }
                else if (myPort == MTEnum.CalPortBit.Port3)
                {
                    dummy = GetCalStandardModelParam("L3", "LINEL");
                }
                else if (myPort == MTEnum.CalPortBit.Port4)
                {
                    dummy = GetCalStandardModelParam("L4", "LINEL");
                }
            }
            else if (myBand == MTEnum.BandNum.Bandy)
            {
                if (myPort == MTEnum.CalPortBit.Port1)
                {
                    dummy = GetCalStandardModelParam("LL1", "LINEL");
                }
                else if (myPort == MTEnum.CalPortBit.Port2)
                {
                    dummy = GetCalStandardModelParam("LL2", "LINEL");
                }
                else if (myPort == MTEnum.CalPortBit.Port3)
                {
                    dummy = GetCalStandardModelParam("LL3", "LINEL");
                }
                else if (myPort == MTEnum.CalPortBit.Port4)
                {
                    dummy = GetCalStandardModelParam("LL4", "LINEL");
                }
            }
            return dummy;
        }

        /// <summary>
        /// Reads the "LINEIMP" parameter of standard L1 through L4 for the given port. Any other
        /// port value returns 0.0, which callers cannot tell apart from a stored zero.
        /// </summary>
        public double getLINEIMPALRM(MTEnum.CalPortBit myPort)
        {
            double dummy = 0.0;

            if (myPort == MTEnum.CalPortBit.Port1)
            {
                dummy = GetCalStandardModelParam("L1", "LINEIMP");
            }
            else if (myPort == MTEnum.CalPortBit.Port2)
            {
                dummy = GetCalStandardModelParam("L2", "LINEIMP");
            }
            else if (myPort == MTEnum.CalPortBit.Port3)
            {
                dummy = GetCalStandardModelParam("L3", "LINEIMP");
            }
            else if (myPort == MTEnum.CalPortBit.Port4)
            {
                dummy = GetCalStandardModelParam("L4", "LINEIMP");
            }
            return dummy;
        }

        /// <summary>
        /// Bandx reads L1 through L4 and Bandy reads LL1 through LL4 for "LINEIMP". For example,
        /// Port4 with Bandy reads ("LL4", "LINEIMP"). Other combinations return 0.0.
        /// </summary>
        public double getLINEIMPALRM(MTEnum.CalPortBit myPort, MTEnum.BandNum myBand)
        {
            double dummy = 0.0;

            if (myBand == MTEnum.BandNum.Bandx)
            {
                if (myPort == MTEnum.CalPortBit.Port1)
                {
                    dummy = GetCalStandardModelParam("L1", "LINEIMP");
                }
                else if (myPort == MTEnum.CalPortBit.Port2)
                {
                    dummy = GetCalStandardModelParam("L2", "LINEIMP");
                }
                else if (myPort == MTEnum.CalPortBit.Port3)
                {
                    dummy = GetCalStandardModelParam("L3", "LINEIMP");
                }
                else if (myPort == MTEnum.CalPortBit.Port4)
                {
                    dummy = GetCalStandardModelParam("L4", "LINEIMP");
                }
            }
            else if (myBand == MTEnum.BandNum.Bandy)
            {
                if (myPort == MTEnum.CalPortBit.Port1)
                {
                    dummy = GetCalStandardModelParam("LL1", "LINEIMP");
                }
                else if (myPort == MTEnum.CalPortBit.Port2)
                {
                    dummy = GetCalStandardModelParam("LL2", "LINEIMP");
                }
                else if (myPort == MTEnum.CalPortBit.Port3)
                {
                    dummy = GetCalStandardModelParam("LL3", "LINEIMP");
                }
                else if (myPort == MTEnum.CalPortBit.Port4)
                {
                    dummy = GetCalStandardModelParam("LL4", "LINEIMP");
                }
            }
            return dummy;
        }

        public Hashtable ModelHashTable
        {
            // The setter stores the given Hashtable reference itself, so later changes by the
            // caller to that table are seen here.
            get { return m_ModelHashTable; }
            set { m_ModelHashTable = value; }
        }

        //
        // A crucial reference that is used frequently
        // all across the Cals when making calls to the middle tier.
        //
        public IChannelAccessPoint ChannelAccessPoint
        {
            // The SMC methods read both this property and the channelAccessPoint field behind it,
            // so replacing the reference changes the sweep, frequency list and reference plane
            // they use.
            get { return this.channelAccessPoint; }
            set { this.channelAccessPoint = value; }
        }

        /*****
         * NSX Virtual Get Only Property 
         * *NOTE: This routine does not follow the Singleton instance routine
         *  
         * Return Antenna Orientation of Test So PerpendiuclarCal Classes know necessary information with out 
         * the need for CalType checking
         * *******************************************************/
        public virtual MTEnum.ACOrient TestOrientation()
        {
            // The base class always reports not rotated. A subclass that tests in another
            // orientation must override this method.
            return MTEnum.ACOrient.ORIENTATION_NOT_ROTATED;
        }

        /*
         * AC Counter Property
         * *******************************************************/

        protected Int32 ACCounter
        {
            get { return m_acCounter; }
            set { this.m_acCounter = value; }
        }

        /*
         * Error Model Determination Property
         * *******************************************************/
        public virtual MTEnum.CalType ErrorModel
        {
            // DJCorrection(Int32) branches on this value to choose which S-parameters are
            // corrected and which rf_ routine runs.
            get { return m_errorModel; }
            set { this.m_errorModel = value; }
        }

        public MTEnum.CalMethod calMethod
        {
            get { return m_calMethod; }
            set { m_calMethod = value; }
        }

        public MTEnum.CalMethod calMethod2
        {
            get { return m_calMethod2; }
            set { m_calMethod2 = value; }
        }

        public UShortBitFieldClass CalPort
        {
            // DJCorrection(CalPortBit) overwrites its Mask. The I_F1 branch of DJCorrection(Int32)
            // compares it for an exact Port1 or Port2 match.
            get { return m_calPort; }
            set { m_calPort = value; }
        }

        public MTEnum.LineType LineType
        {
            get { return m_LineType; }
            set { m_LineType = value; }
        }

        
        /* General Virtual init with Extra Options for Singleton Calibrations
        * *******************************************************/

        public virtual void init(double[] inFreq, Int32 nPts, double refImp, double tLength, FloatComplexVector allData)
        {
        }

        /* General Virtual init 
         * *******************************************************/

        public virtual void init(Int32 nPts, Int32 nPorts)
        {
        }


        /* General Virtual init 
        * *******************************************************/
        public virtual void init(Int32 nPts)
        {
        }

        // This is the overwrite version that can be used by the new channel access setup.
        public virtual void init(IChannelAccessPoint channelAccessPoint)
        {
        }

        /// <summary>
        /// Initialize specific to NSX
        /// </summary>
        /// <param name="npts"></param>
        protected virtual void initCommon(Int32 npts)
        {
        }

        /// <summary>
        /// Does nothing in the base class. A subclass gives it behavior by overriding it.
        /// </summary>
        protected virtual void initCommon2(Int32 npts)
        {
        }


        /* General Virtual Routine for Calibration Performance
        * *******************************************************/

        public virtual void PerformCal()
        {
        }

        /* General Virtual Routine for Hybrid Thru Calibration Performance
        * *******************************************************/

        public virtual void PerformHybridCal()
        {
        }

        /* General Virtual Routine for Factory Calibration Performance
            * *******************************************************/

        public virtual void PerformFactoryCal()
        {
        }


        /* General Virtual Routines for Calibration Performance in two parts
        * *******************************************************/

        public virtual void PerformCal_Part_1()
        {
        }

        /// <summary>
        /// Empty in the base class. Nothing here makes sure PerformCal_Part_1 runs before it, so a
        /// subclass that splits its work must rely on its callers for that order.
        /// </summary>
        public virtual void PerformCal_Part_2()
        {
        }

        /* General Virtual Routine for Assurance Calibration Performance
        * *******************************************************/

        public virtual MTEnum.CalStatus PerformAssurance()
        {
            // The base implementation does no checks and reports OK.
            return MTEnum.CalStatus.OK;
        }

        public virtual void PerformThruUpdate()
        {
        }

        protected virtual void Perform1PCal(Int32 port)
        {
        }

        protected virtual void Perform1PResponseCal(Int32 port)
        {
        }

        /* rf_TransFreq_correction Routine
             * *******************************************************/

        protected virtual void rf_TransFreq_correction_q(MTEnum.CalType calType, Int32 myStart, Int32 myPts)
        {
        }

        /// <summary>
        /// Loads the four raw and four corrected lists under the names held in strR11 through
        /// strC22. It then points the shared Snnr/Snnc pair at one reflection trace and runs
        /// rf_1P_correction for the requested port number.
        /// </summary>
        public void DJ1PCorrection(Int32 myPort, MTEnum.CalPortBit thisPort)
        {

            Sxxr = DataListOut(strR11);
            Sxyr = DataListOut(strR12);
            Syxr = DataListOut(strR21);
            Syyr = DataListOut(strR22);

            Sxxc = DataListOut(strC11);
            Sxyc = DataListOut(strC12);
            Syxc = DataListOut(strC21);
            Syyc = DataListOut(strC22);

            if (myPort == 1)
            {
                // Port 1 always takes the xx slot.
                Snnr = Sxxr;
                Snnc = Sxxc;
                rf_1P_correction(1);
            }
            else if (myPort == 2)
            {
                // Port 2 takes the yy slot when the full port set is active. When port 2 is part
                // of a smaller pair it occupies the first slot, xx.
                if (thisPort == MTEnum.CalPortBit.FullPort)
                {
                    Snnr = Syyr;
                    Snnc = Syyc;
                }
                else
                {
                    Snnr = Sxxr;
                    Snnc = Sxxc;
                }
                rf_1P_correction(2);
            }
            else if (myPort == 3)
            {
                // Port 3 takes the xx slot only when thisPort is exactly Port3|Port4, where it is
                // the first of the pair. In every other case, such as a full-port calibration, it
                // takes yy.
                if (thisPort == (MTEnum.CalPortBit.Port3 | MTEnum.CalPortBit.Port4))
                {
                    Snnr = Sxxr;
                    Snnc = Sxxc;
                }
                else
                {
                    Snnr = Syyr;
                    Snnc = Syyc;

                }
                rf_1P_correction(3);
            }
            else if (myPort == 4)
            {
                // Port 4 always takes the yy slot. A port number outside 1 to 4 runs no
                // correction, but the lists below are still written back.
                Snnr = Syyr;
                Snnc = Syyc;
                rf_1P_correction(4);
            }

            // Stores the four corrected lists back under the same names, so later reads of strC11
            // through strC22 see this pass's output.
            DataIn(strC11, Sxxc);
            DataIn(strC12, Sxyc);
            DataIn(strC21, Syxc);
            DataIn(strC22, Syyc);

        }

        public void DJCorrection_Full2(Dictionary<String, List<FloatComplex>> spdata)
        {

            // The Dictionary indexer throws KeyNotFoundException if any of these eight keys is
            // missing. All shared fields must be assigned before PerformCorrection reads them.
            S11r = spdata["S11R"];
            S12r = spdata["S12R"];
            S21r = spdata["S21R"];
            S22r = spdata["S22R"];
            S11c = spdata["S11C"];
            S12c = spdata["S12C"];
            S21c = spdata["S21C"];
            S22c = spdata["S22C"];

            this.PerformCorrection();

        }

        public void DJCorrection(Dictionary<String, List<FloatComplex>> spdata)
        {

            // Needs all 32 keys, raw (R) and corrected (C), for S11 through S44. Any missing key
            // throws before PerformCorrection runs, so a failed lookup never starts a correction
            // with partly updated data.
            S11r = spdata["S11R"];
            S12r = spdata["S12R"];
            S13r = spdata["S13R"];
            S14r = spdata["S14R"];
            S21r = spdata["S21R"];
            S22r = spdata["S22R"];
            S23r = spdata["S23R"];
            S24r = spdata["S24R"];
            S31r = spdata["S31R"];
            S32r = spdata["S32R"];
            S33r = spdata["S33R"];
            S34r = spdata["S34R"];
            S41r = spdata["S41R"];
            S42r = spdata["S42R"];
            S43r = spdata["S43R"];
            S44r = spdata["S44R"];

            S11c = spdata["S11C"];
            S12c = spdata["S12C"];
            S13c = spdata["S13C"];
            S14c = spdata["S14C"];
            S21c = spdata["S21C"];
            S22c = spdata["S22C"];
            S23c = spdata["S23C"];
            S24c = spdata["S24C"];
            S31c = spdata["S31C"];
            S32c = spdata["S32C"];
            S33c = spdata["S33C"];
            S34c = spdata["S34C"];
            S41c = spdata["S41C"];
            S42c = spdata["S42C"];
            S43c = spdata["S43C"];
            S44c = spdata["S44C"];

            this.PerformCorrection();

        }
        //
        // Column/Row S-Param data format holders.
        //
        public void DJCorrection(Int32 index)
        {
            // Loads the two-port raw and corrected lists from the data store. It then dispatches
            // on ErrorModel, and each branch points the Snn and/or Smn working pairs at the traces
            // its rf_ routine needs.
            S11r = this.DataListOut("S11R");
            S12r = this.DataListOut("S12R");
            S21r = this.DataListOut("S21R");
            S22r = this.DataListOut("S22R");

            S11c = this.DataListOut("S11C");
            S12c = this.DataListOut("S12C");
            S21c = this.DataListOut("S21C");
            S22c = this.DataListOut("S22C");

            if (ErrorModel == MTEnum.CalType.I_P12)
            {
                // With CharacterizeP1 or CharacterizeP2, only one port is corrected as a one-port.
                // Otherwise the full 12-term correction runs on all four S-parameters.
                switch (CharacterizeFlag)
                {
                    case CharacterizeEnum.CharacterizeP1:
                        Snnr = S11r;
                        Snnc = S11c;
                        rf_1P_correction(1, index);
                        break;
                    case CharacterizeEnum.CharacterizeP2:
                        Snnr = S22r;
                        Snnc = S22c;
                        rf_1P_correction(2, index);
                        break;
                    case CharacterizeEnum.NoCharacterize:
                    default:
                        rf_12_term_correction(index);
                        break;
                }
            }
            else if (ErrorModel == MTEnum.CalType.I_F1)
            {
                // IsEqual looks for an exact match, so a CalPort mask holding both Port1 and
                // Port2, or neither, runs no correction in this branch.
                if (CalPort.IsEqual((UInt16)MTEnum.CalPortBit.Port1))
                {
                    Snnr = S11r;
                    Snnc = S11c;
                    rf_1P_correction(1, index);
                }
                else if (CalPort.IsEqual((UInt16)MTEnum.CalPortBit.Port2))
                {
                    Snnr = S22r;
                    Snnc = S22c;
                    rf_1P_correction(2, index);
                }
            }
            else if (ErrorModel == MTEnum.CalType.I_RESP)
            {
                // Corrects S11 and then S22 one after the other. The Snn pair is re-pointed
                // between the two calls so each call works on its own trace.
                Snnr = S11r;
                Snnc = S11c;
                rf_1P_correction(1, index);
                Snnr = S22r;
                Snnc = S22c;
                rf_1P_correction(2, index);
            }
            else if (ErrorModel == MTEnum.CalType.I_F21)
            {
                // Only the forward transmission trace S21 is corrected. The reflection traces are
                // written back as loaded.
                Smnr = S21r;
                Smnc = S21c;
                rf_TransFreq_correction(MTEnum.CalType.I_F21, index);
            }
            else if (ErrorModel == MTEnum.CalType.I_F12)
            {
                Smnr = S12r;
                Smnc = S12c;
                rf_TransFreq_correction(MTEnum.CalType.I_F12, index);
            }
            else if (ErrorModel == MTEnum.CalType.I_P1P21)
            {
                // Combined correction that uses the port 1 reflection S11 together with the
                // forward transmission S21.
                Snnr = S11r;
                Snnc = S11c;
                Smnr = S21r;
                Smnc = S21c;
                rf_1P2P_correction(MTEnum.CalType.I_P1P21, index);
            }
            else if (ErrorModel == MTEnum.CalType.I_P2P12)
            {
                // The reverse counterpart of I_P1P21: S22 reflection with S12 transmission.
                Snnr = S22r;
                Snnc = S22c;
                Smnr = S12r;
                Smnc = S12c;
                rf_1P2P_correction(MTEnum.CalType.I_P2P12, index);
            }
            else if (ErrorModel == MTEnum.CalType.I_RESP1)
            {
                // Runs the forward transmission correction on S21 and then the reverse one on S12.
                // The Smn pair is reloaded before each call.
                Smnr = S21r;
                Smnc = S21c;
                rf_TransFreq_correction(MTEnum.CalType.I_F21, index);
                Smnr = S12r;
                Smnc = S12c;
                rf_TransFreq_correction(MTEnum.CalType.I_F12, index);
            }

            // Writes the four corrected two-port lists back. An ErrorModel value not handled above
            // leaves them as loaded, but they are still rewritten.
            this.DataIn("S11C", S11c);
            this.DataIn("S12C", S12c);
            this.DataIn("S21C", S21c);
            this.DataIn("S22C", S22c);
        }

        public void DJCorrection(MTEnum.CalPortBit thisPort)
        {
            // Loads the same eight named lists as DJ1PCorrection. rf_12_term_correction_q takes no
            // arguments and works on these shared fields.
            Sxxr = DataListOut(strR11);
            Sxyr = DataListOut(strR12);
            Syxr = DataListOut(strR21);
            Syyr = DataListOut(strR22);

            Sxxc = DataListOut(strC11);
            Sxyc = DataListOut(strC12);
            Syxc = DataListOut(strC21);
            Syyc = DataListOut(strC22);

            // The mask must be set before init_Quad, which receives the same value cast back to
            // CalPortBit. For example, Port1|Port2 becomes a UInt16 mask, and init_Quad then
            // prepares the quad correction for that port pair.
            CalPort.Mask = (UInt16)thisPort;
            init_Quad((MTEnum.CalPortBit)CalPort.Mask);
            rf_12_term_correction_q();

            // Stores the corrected column lists back under the names held in strC11 through
            // strC22.
            DataIn(strC11, Sxxc);
            DataIn(strC12, Sxyc);
            DataIn(strC21, Syxc);
            DataIn(strC22, Syyc);

        }
    }
}
