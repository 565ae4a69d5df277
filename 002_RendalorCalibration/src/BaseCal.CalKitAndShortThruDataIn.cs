/*
 * Moves cal kit values and 4-port S-parameter data into the calibration object's shared state.
 * ArbitraryImpedanceTransform_q4 rewrites a block of points in the caller's buffer in place. It
 * renormalises them from the reference impedance to per-port impedances read from
 * m_ArbitraryImpedance. The CalKitDataIn overloads send each input through a switch to a private
 * helper, which builds a model key from a standard prefix plus a port string and stores the value
 * with SetCalStandardModelParam. Line-type inputs go to waveguide or microstrip properties
 * instead, thru lengths are also kept in myThruLength, and a connector choice sets one flag on
 * every model in m_ModelHashTable.
 */
using System;
using CenterSpace.NMath.Core;
using AC_MiddleTierPublic;
using AC_MiddleTierPublic.Utilities;
using static AC_MiddleTierPublic.MTEnum;
using AC_MiddleTierPublic.PostProcessing.Calibration;

namespace Rendalor.Calibration
{
    /// <summary>
    /// Virtual Class for all calibrations to be base off of.  A single cal routine and must be created
    /// for each combination of error models for the ports.  The class and its virtual members
    /// have all the standard methods for inputting S2Ps for cal standards and cal parameters
    /// and performing a calibration
    /// </summary>
    public partial class BaseCal
    {
        /// <summary>
        /// Used to transform the measured s2p files to the correct system impedance.  The member
        /// m_ArbitraryImpedance must be initialized by the derived class's constructor.  This model
        /// has 4 ports.  More or less should probably be handled differently
        /// </summary>
        /// <param name="outputBuff"></param>
        /// <param name="srtindex"></param>
        /// <param name="npoints"></param>
        public void ArbitraryImpedanceTransform_q4(ISparamDataCollection outputBuff, int srtindex, int npoints)
        {
            // Any failure inside the transform, such as an index outside a data buffer or a
            // failing inverse, is replaced by a CalException with a fixed message, so callers see
            // no detail of the cause. Points written before the failure stay changed in
            // outputBuff.
            try
            {
                // The matrices are fixed at 4x4 regardless of NPorts, so outputBuff must hold all
                // sixteen tables from S11 through S44 or the reads below fail.
                int myPorts = 4;
                // Exclusive end: points srtindex through srtindex + npoints - 1 are processed, and
                // an npoints of zero or less leaves the buffer untouched.
                int myendIndex = srtindex + npoints;
                int j = NPorts;
                // The matrices are allocated once and reused for every point. Only the diagonals
                // of GammaMatrix and CorrectionMatrix are ever written, so their off-diagonal
                // entries keep the zeros of a new matrix and both act as diagonal matrices.
                DoubleComplexMatrix Identity = new DoubleComplexMatrix(myPorts, myPorts);
                DoubleComplexMatrix TmpS = new DoubleComplexMatrix(myPorts, myPorts);
                DoubleComplexMatrix GammaMatrix = new DoubleComplexMatrix(myPorts, myPorts);
                DoubleComplexMatrix Inv1 = new DoubleComplexMatrix(myPorts, myPorts);
                DoubleComplexMatrix CorrectionMatrix = new DoubleComplexMatrix(myPorts, myPorts);
                DoubleComplexMatrix Inv2 = new DoubleComplexMatrix(myPorts, myPorts);
                DoubleComplexMatrix SignalFlowGraph = new DoubleComplexMatrix(myPorts, myPorts);
                // Complex reference impedance, with RefImpedance as the real part and RefReactance
                // as the imaginary part; the formulas below treat the input data as normalised to
                // it.
                DoubleComplex refImpedence = new DoubleComplex(RefImpedance, RefReactance);
                // Identity is needed for the I - Gamma*S term below.
                for (int i = 0; i < myPorts; ++i)
                {
                    Identity[i, i] = 1.0;
                }
                // Each point is transformed on its own; nothing carries between iterations except
                // the reused matrices, whose diagonals are rewritten each time.
                for (int indx = srtindex; indx < myendIndex; indx++)
                {
                    int i = m_freqMap[indx];
                    // Row r, column c of TmpS receives the parameter whose first port digit is c+1
                    // and second is r+1, so TmpS[0,1] is S21 and TmpS[1,0] is S12. The write-back
                    // below uses the same mapping, so each table returns to its own slot. Buffer
                    // values are cast to DoubleComplex so the matrix math runs in double
                    // precision.
                    TmpS[0, 0] = (DoubleComplex)outputBuff[SparamTableEnum.S11].DataBuffer[indx];
                    TmpS[0, 1] = (DoubleComplex)outputBuff[SparamTableEnum.S21].DataBuffer[indx];
                    TmpS[0, 2] = (DoubleComplex)outputBuff[SparamTableEnum.S31].DataBuffer[indx];
                    TmpS[0, 3] = (DoubleComplex)outputBuff[SparamTableEnum.S41].DataBuffer[indx];
                    TmpS[1, 0] = (DoubleComplex)outputBuff[SparamTableEnum.S12].DataBuffer[indx];
                    TmpS[1, 1] = (DoubleComplex)outputBuff[SparamTableEnum.S22].DataBuffer[indx];
                    TmpS[1, 2] = (DoubleComplex)outputBuff[SparamTableEnum.S32].DataBuffer[indx];
                    TmpS[1, 3] = (DoubleComplex)outputBuff[SparamTableEnum.S42].DataBuffer[indx];
                    TmpS[2, 0] = (DoubleComplex)outputBuff[SparamTableEnum.S13].DataBuffer[indx];
                    TmpS[2, 1] = (DoubleComplex)outputBuff[SparamTableEnum.S23].DataBuffer[indx];
                    TmpS[2, 2] = (DoubleComplex)outputBuff[SparamTableEnum.S33].DataBuffer[indx];
                    TmpS[2, 3] = (DoubleComplex)outputBuff[SparamTableEnum.S43].DataBuffer[indx];
                    TmpS[3, 0] = (DoubleComplex)outputBuff[SparamTableEnum.S14].DataBuffer[indx];
                    TmpS[3, 1] = (DoubleComplex)outputBuff[SparamTableEnum.S24].DataBuffer[indx];
                    TmpS[3, 2] = (DoubleComplex)outputBuff[SparamTableEnum.S34].DataBuffer[indx];
                    TmpS[3, 3] = (DoubleComplex)outputBuff[SparamTableEnum.S44].DataBuffer[indx];
                    // Per-port reflection coefficient Gamma = (Z - Zref) / (Z + Zref) of the
                    // target impedance against the reference, with arb1 to arb4 picking the four
                    // entries. With Zref = 50 and Z = 100, Gamma = 50/150 = 1/3; with Z = 50 it is
                    // 0. These values depend only on m_ArbitraryImpedance and the reference, so
                    // they are the same at every point.
                    GammaMatrix[0, 0] = (m_ArbitraryImpedance[arb1] - refImpedence) / (m_ArbitraryImpedance[arb1] + refImpedence);
                    GammaMatrix[1, 1] = (m_ArbitraryImpedance[arb2] - refImpedence) / (m_ArbitraryImpedance[arb2] + refImpedence);
                    GammaMatrix[2, 2] = (m_ArbitraryImpedance[arb3] - refImpedence) / (m_ArbitraryImpedance[arb3] + refImpedence);
                    GammaMatrix[3, 3] = (m_ArbitraryImpedance[arb4] - refImpedence) / (m_ArbitraryImpedance[arb4] + refImpedence);
                    // Diagonal scaling A = sqrt(Re Zref / Re Z) * |Z / Zref| * 2 Zref / (Z +
                    // Zref). For Zref = 50 and Z = 100 this is sqrt(0.5) * 2 * 100/150, about
                    // 0.7071 * 2 * 0.6667 = 0.9428; for Z = 50 it is exactly 1. A target impedance
                    // whose real part is zero gives a non-finite factor here.
                    CorrectionMatrix[0, 0] = CenterSpace.NMath.Core.NMathFunctions.Sqrt(refImpedence.Real / m_ArbitraryImpedance[arb1].Real) * CenterSpace.NMath.Core.NMathFunctions.Abs(m_ArbitraryImpedance[arb1] / refImpedence) * 2.0 * refImpedence / (m_ArbitraryImpedance[arb1] + refImpedence);
                    CorrectionMatrix[1, 1] = CenterSpace.NMath.Core.NMathFunctions.Sqrt(refImpedence.Real / m_ArbitraryImpedance[arb2].Real) * CenterSpace.NMath.Core.NMathFunctions.Abs(m_ArbitraryImpedance[arb2] / refImpedence) * 2.0 * refImpedence / (m_ArbitraryImpedance[arb2] + refImpedence);
                    CorrectionMatrix[2, 2] = CenterSpace.NMath.Core.NMathFunctions.Sqrt(refImpedence.Real / m_ArbitraryImpedance[arb3].Real) * CenterSpace.NMath.Core.NMathFunctions.Abs(m_ArbitraryImpedance[arb3] / refImpedence) * 2.0 * refImpedence / (m_ArbitraryImpedance[arb3] + refImpedence);
                    CorrectionMatrix[3, 3] = CenterSpace.NMath.Core.NMathFunctions.Sqrt(refImpedence.Real / m_ArbitraryImpedance[arb4].Real) * CenterSpace.NMath.Core.NMathFunctions.Abs(m_ArbitraryImpedance[arb4] / refImpedence) * 2.0 * refImpedence / (m_ArbitraryImpedance[arb4] + refImpedence);
                    // These four steps compute S' = A^-1 (S - Gamma) (I - Gamma S)^-1 A, reusing
                    // Inv1 for the intermediate products. With every Z equal to Zref, Gamma is 0
                    // and A is the identity, so S' equals S and the data comes back unchanged.
                    Inv1 = myMatrixInverse(CorrectionMatrix);
                    Inv1 = NMathFunctions.Product(Inv1, TmpS - GammaMatrix);
                    // I - Gamma*S must be invertible at each point for the next step to produce a
                    // result.
                    Inv2 = Identity - NMathFunctions.Product(GammaMatrix, TmpS);
                    SignalFlowGraph = NMathFunctions.Product(myMatrixInverse(Inv2), CorrectionMatrix);
                    Inv1 = NMathFunctions.Product(Inv1, SignalFlowGraph);
                    // Results overwrite the same slots they were read from, as FloatComplex values
                    // built from the double real and imaginary parts, so the input values for
                    // these points are gone after the call.
                    outputBuff[SparamTableEnum.S11].DataBuffer[indx] = new FloatComplex(Inv1[0, 0].Real, Inv1[0, 0].Imag);
                    outputBuff[SparamTableEnum.S21].DataBuffer[indx] = new FloatComplex(Inv1[0, 1].Real, Inv1[0, 1].Imag);
                    outputBuff[SparamTableEnum.S31].DataBuffer[indx] = new FloatComplex(Inv1[0, 2].Real, Inv1[0, 2].Imag);
                    outputBuff[SparamTableEnum.S41].DataBuffer[indx] = new FloatComplex(Inv1[0, 3].Real, Inv1[0, 3].Imag);
                    outputBuff[SparamTableEnum.S12].DataBuffer[indx] = new FloatComplex(Inv1[1, 0].Real, Inv1[1, 0].Imag);
                    outputBuff[SparamTableEnum.S22].DataBuffer[indx] = new FloatComplex(Inv1[1, 1].Real, Inv1[1, 1].Imag);
                    outputBuff[SparamTableEnum.S32].DataBuffer[indx] = new FloatComplex(Inv1[1, 2].Real, Inv1[1, 2].Imag);
                    outputBuff[SparamTableEnum.S42].DataBuffer[indx] = new FloatComplex(Inv1[1, 3].Real, Inv1[1, 3].Imag);
                    outputBuff[SparamTableEnum.S13].DataBuffer[indx] = new FloatComplex(Inv1[2, 0].Real, Inv1[2, 0].Imag);
                    outputBuff[SparamTableEnum.S23].DataBuffer[indx] = new FloatComplex(Inv1[2, 1].Real, Inv1[2, 1].Imag);
                    outputBuff[SparamTableEnum.S33].DataBuffer[indx] = new FloatComplex(Inv1[2, 2].Real, Inv1[2, 2].Imag);
                    outputBuff[SparamTableEnum.S43].DataBuffer[indx] = new FloatComplex(Inv1[2, 3].Real, Inv1[2, 3].Imag);
                    outputBuff[SparamTableEnum.S14].DataBuffer[indx] = new FloatComplex(Inv1[3, 0].Real, Inv1[3, 0].Imag);
                    outputBuff[SparamTableEnum.S24].DataBuffer[indx] = new FloatComplex(Inv1[3, 1].Real, Inv1[3, 1].Imag);
                    outputBuff[SparamTableEnum.S34].DataBuffer[indx] = new FloatComplex(Inv1[3, 2].Real, Inv1[3, 2].Imag);
                    outputBuff[SparamTableEnum.S44].DataBuffer[indx] = new FloatComplex(Inv1[3, 3].Real, Inv1[3, 3].Imag);
                }
            }
            catch
            {
                throw new CalException("BaseCal.ArbitraryImpedanceTransform: Processing Error");
            }
        }
        /// <summary>
        /// Single call made by the user to input all the cal kit data for the line type.
        /// </summary>
        /// <param name="myLineType"></param>
        /// <param name="myParam"></param>
        /// <param name="myVal"></param>
        public void CalKitDataIn(LineType myLineType, LineTypeParameters myParam, double myVal)
        {
            try
            {
                // COAX and NONE are accepted without storing anything; only waveguide and
                // microstrip inputs change state, and unlisted line types also pass through
                // silently.
                switch (myLineType)
                {
                    case LineType.COAX:
                        break;
                    case LineType.WAVEGUIDE:
                        WaveGuideDataIn(myParam, myVal);
                        break;
                    case LineType.MICROSTRIP:
                        MicroStripDataIn(myParam, myVal);
                        break;
                    case LineType.NONE:
                        break;
                }
            }
            catch
            {
                // Any exception from the helpers or the property setters they assign surfaces only
                // as this message.
                throw new CalException("BaseCal.CalKitDataIn: Problem passing in LineType data");
            }
        }
        /// <summary>
        /// Single call made by the user to input all the assurance data.  This method is obsolete
        /// and will be removed when all ACBs are past version 1.93
        /// </summary>
        /// <param name="myAssurParam"></param>
        /// <param name="myPort"></param>
        /// <param name="myVal"></param>
        public void AssurParamIn(AssuranceEnum myAssurParam, CalPortBit myPort, double myVal)
        {
            try
            {
                switch (myAssurParam)
                {
                    case AssuranceEnum.DUTMEASLOSS:
                        break;
                    case AssuranceEnum.DUTMEASMATCH:
                        break;
                    case AssuranceEnum.DUTMEASRECIPLOSS:
                        break;
                    case AssuranceEnum.OPENMEASMATCH:
                        break;
                    case AssuranceEnum.LOADMEASMATCH:
                        break;
                }
            }
            catch
            {
                throw new CalException("BaseCal.CalKitDataIn: Problem passing in Assurance data");
            }
        }
        /// <summary>
        /// This method enables compatibility with the older XLC model.
        /// </summary>
        /// <param name="calPort"></param>
        /// <param name="dj"></param>
        public void CalKitConnectorIn(CalPortBit calPort, CalKitConst.SOLXConnectorId dj)
        {
            try
            {
                // The 2.4 mm coax connector sets the CoaxTwoPointFourV flag to 1.0 on every model
                // key in m_ModelHashTable, and any other connector sets it to 0.0, so the last
                // call decides the flag for all models at once.
                if (dj == CalKitConst.SOLXConnectorId.CONNECTOR_COAX2POINT4MM)
                {
                    foreach (String s in this.m_ModelHashTable.Keys)
                    {
                        SetCalStandardModelParam(s, "CoaxTwoPointFourV", 1.0);
                    }
                }
                else
                {
                    foreach (String s in this.m_ModelHashTable.Keys)
                    {
                        SetCalStandardModelParam(s, "CoaxTwoPointFourV", 0.0);
                    }
                }
            }
            catch
            {
                throw new CalException("BaseCal.CalKitConnectorIn: Problem passing in data");
            }
        }
        /// <summary>
        /// All S2P cal standard data has to be inputted through this single input.  There 
        /// are other types of cal standard.
        /// </summary>
        /// <param name="myStandard"></param>
        /// <param name="myParam"></param>
        /// <param name="myPort"></param>
        /// <param name="myVal"></param>
        public void CalKitDataIn(StdType myStandard, StdParam myParam, CalPortBitField myPort, double myVal)
        {
            try
            {
                // setupData_2 runs on every call before dispatch, so it precedes each single
                // parameter store.
                setupData_2();
                // Each standard maps to one helper; standard types not listed are ignored without
                // error.
                switch (myStandard)
                {
                    case StdType.LOAD:
                        LoadDataIn(myParam, myPort, myVal);
                        break;
                    case StdType.OPEN:
                        OpenDataIn(myParam, myPort, myVal);
                        break;
                    case StdType.SHORT1:
                        Short1DataIn(myParam, myPort, myVal);
                        break;
                    case StdType.SHORT2:
                        Short2DataIn(myParam, myPort, myVal);
                        break;
                    case StdType.SHORT3:
                        Short3DataIn(myParam, myPort, myVal);
                        break;
                    case StdType.THRURECIP:
                        // When ValleNor equals the member tested here, thru data is dropped
                        // instead of stored.
                        if (ValleNor != ValleNor.N5230A)
                            ThruRecipDataIn(myParam, myPort, myVal);
                        break;
                    case StdType.MATCHEDLINE:
                    // The four line standards share DeviceLineDataIn, which, unlike the other
                    // helpers, is also passed the standard type.
                    case StdType.MIXERLINE:
                    case StdType.DEVLINE:
                    case StdType.UNKNOWNLINE:
                        DeviceLineDataIn(myStandard, myParam, myPort, myVal);
                        break;
                    // ALRM and PM loads reuse the ordinary load helper, so they write the same
                    // L-prefixed keys as StdType.LOAD and overwrite each other's values for the
                    // same port.
                    case StdType.ALRM_LOAD:
                    case StdType.PM_LOAD:
                        LoadDataIn(myParam, myPort, myVal);
                        break;
                    // Second-band loads go to the LL-prefixed keys, kept apart from the first-band
                    // load values.
                    case StdType.ALRM_LOAD2:
                    case StdType.PM_LOAD2:
                        LoadDataInBand2(myParam, myPort, myVal);
                        break;
                }
            }
            catch
            {
                // Failures from setupData_2, the helpers or SetCalStandardModelParam all surface
                // with this one message.
                throw new CalException("BaseCal.CalKitDataIn: Problem passing in data");
            }
        }
        /// <summary>
        /// Call in this method with the cal kit values to specify the cut-off frequency and dielectric
        /// </summary>
        /// <param name="myParam"></param>
        /// <param name="myVal"></param>
        protected void WaveGuideDataIn(LineTypeParameters myParam, double myVal)
        {
            // Only the cut-off frequency and dielectric are stored; other parameters are ignored,
            // and a later call for the same parameter replaces the earlier value.
            switch (myParam)
            {
                case LineTypeParameters.WGCALLOWFREQ:
                    WaveguideCutoff = myVal;
                    break;
                case LineTypeParameters.WGDIELECTRIC:
                    WaveguideDielectric = myVal;
                    break;
            }
        }
        /// <summary>
        /// Call in this method with the cal kit values to specify the line type's parameters.
        /// </summary>
        /// <param name="myParam"></param>
        /// <param name="myVal"></param>
        protected void MicroStripDataIn(LineTypeParameters myParam, double myVal)
        {
            // Each of the five microstrip parameters goes to its own property; any other
            // parameter, including the waveguide ones, is ignored.
            switch (myParam)
            {
                case LineTypeParameters.MICROSTRIPEFFDIELECTRIC:
                    MStripEffDielectric = myVal;
                    break;
                case LineTypeParameters.MICROSTRIPIMPEDANCE:
                    MStripImpedance = myVal;
                    break;
                case LineTypeParameters.MICROSTRIPSTRIPWIDTH:
                    MStripStripWidth = myVal;
                    break;
                case LineTypeParameters.MICROSTRIPSUBDIELECTRIC:
                    MStripSubDielectric = myVal;
                    break;
                case LineTypeParameters.MICROSTRIPSUBTHICK:
                    MStripSubThickness = myVal;
                    break;


            }
        }
        #region New ALRM Methods
        public double ALRM_LoadInductance(CalPortBit myPort)
        {
            return 0;
        }
        #endregion
        #region HelpFunctions

        /// <summary>
        /// Builds the model key as "L" plus the port string; if strPortConvert returned "1", for
        /// example, the key would be "L1". When ValleNor equals the member tested below, the port
        /// string becomes "N", so every port writes the same key "LN" and the last value sent for
        /// any port wins.
        /// </summary>
        private void LoadDataIn(StdParam myParam, CalPortBitField myPort, double myVal)
        {
            string port = strPortConvert(myPort);
            if (ValleNor == ValleNor.N5230A)
                port = "N";
            switch (myParam)
            {
                case StdParam.RESISTANCE:
                    SetCalStandardModelParam("L" + port, "LOADRES", myVal);
                    break;
                case StdParam.OFFSETZ0:
                    SetCalStandardModelParam("L" + port, "LINEIMP", myVal);
                    break;
                case StdParam.C0:
                    SetCalStandardModelParam("L" + port, "CZ", myVal);
                    break;
                case StdParam.C1:
                    SetCalStandardModelParam("L" + port, "C1", myVal);
                    break;
                case StdParam.C2:
                    SetCalStandardModelParam("L" + port, "C2", myVal);
                    break;
                case StdParam.C3:
                    SetCalStandardModelParam("L" + port, "C3", myVal);
                    break;
                // L0 writes LOADIND, LZ and SLX together while LX writes only SLX, so order
                // matters: an LX sent after L0 keeps its SLX value, but an L0 sent after LX
                // overwrites it.
                case StdParam.L0:
                    SetCalStandardModelParam("L" + port, "LOADIND", myVal);
                    SetCalStandardModelParam("L" + port, "LZ", myVal);
                    SetCalStandardModelParam("L" + port, "SLX", myVal);
                    break;
                case StdParam.LX:
                    SetCalStandardModelParam("L" + port, "SLX", myVal);
                    break;
                case StdParam.L1:
                    SetCalStandardModelParam("L" + port, "L1", myVal);
                    break;
                case StdParam.L2:
                    SetCalStandardModelParam("L" + port, "L2", myVal);
                    break;
                case StdParam.L3:
                    SetCalStandardModelParam("L" + port, "L3", myVal);
                    break;
                // Fixture length fills both LINEL and LINELZ with the same value.
                case StdParam.FIXTURELENGTH:
                    SetCalStandardModelParam("L" + port, "LINEL", myVal);
                    SetCalStandardModelParam("L" + port, "LINELZ", myVal);
                    break;
                case StdParam.FIXTUREL1:
                    SetCalStandardModelParam("L" + port, "LINEL1", myVal);
                    break;
                case StdParam.FIXTUREL2:
                    SetCalStandardModelParam("L" + port, "LINEL2", myVal);
                    break;
                case StdParam.FIXTUREL3:
                    SetCalStandardModelParam("L" + port, "LINEL3", myVal);
                    break;
                // LOADCUTOFF is handled only here; the band-two helper has no such case and
                // ignores it.
                case StdParam.LOADCUTOFF:
                    SetCalStandardModelParam("L" + port, "CUTOFF", myVal);
                    break;
            }
        }
        /// <summary>
        /// Same parameter mapping as LoadDataIn but under the "LL" prefix and without the "N" port
        /// override, so each port keeps its own band-two key whatever ValleNor is.
        /// </summary>
        private void LoadDataInBand2(StdParam myParam, CalPortBitField myPort, double myVal)
        {
            switch (myParam)
            {
                case StdParam.RESISTANCE:
                    SetCalStandardModelParam("LL" + strPortConvert(myPort), "LOADRES", myVal);
                    break;
                case StdParam.OFFSETZ0:
                    SetCalStandardModelParam("LL" + strPortConvert(myPort), "LINEIMP", myVal);
                    break;
                case StdParam.C0:
                    SetCalStandardModelParam("LL" + strPortConvert(myPort), "CZ", myVal);
                    break;
                case StdParam.C1:
                    SetCalStandardModelParam("LL" + strPortConvert(myPort), "C1", myVal);
                    break;
                case StdParam.C2:
                    SetCalStandardModelParam("LL" + strPortConvert(myPort), "C2", myVal);
                    break;
                case StdParam.C3:
                    SetCalStandardModelParam("LL" + strPortConvert(myPort), "C3", myVal);
                    break;
                // As in the first band, L0 also sets SLX, so an LX value survives only if it is
                // sent after L0.
                case StdParam.L0:
                    SetCalStandardModelParam("LL" + strPortConvert(myPort), "LOADIND", myVal);
                    SetCalStandardModelParam("LL" + strPortConvert(myPort), "LZ", myVal);
                    SetCalStandardModelParam("LL" + strPortConvert(myPort), "SLX", myVal);
                    break;
                case StdParam.LX:
                    SetCalStandardModelParam("LL" + strPortConvert(myPort), "SLX", myVal);
                    break;
                case StdParam.L1:
                    SetCalStandardModelParam("LL" + strPortConvert(myPort), "L1", myVal);
                    break;
                case StdParam.L2:
                    SetCalStandardModelParam("LL" + strPortConvert(myPort), "L2", myVal);
                    break;
                case StdParam.L3:
                    SetCalStandardModelParam("LL" + strPortConvert(myPort), "L3", myVal);
                    break;
                case StdParam.FIXTURELENGTH:
                    SetCalStandardModelParam("LL" + strPortConvert(myPort), "LINEL", myVal);
                    SetCalStandardModelParam("LL" + strPortConvert(myPort), "LINELZ", myVal);
                    break;
                case StdParam.FIXTUREL1:
                    SetCalStandardModelParam("LL" + strPortConvert(myPort), "LINEL1", myVal);
                    break;
                case StdParam.FIXTUREL2:
                    SetCalStandardModelParam("LL" + strPortConvert(myPort), "LINEL2", myVal);
                    break;
                case StdParam.FIXTUREL3:
                    SetCalStandardModelParam("LL" + strPortConvert(myPort), "LINEL3", myVal);
                    break;
            }
        }
        /// <summary>
        /// Open-standard keys use the "O" prefix with the same "N" port override; only the four
        /// capacitance terms and the offset delay are accepted, the delay being stored as parameter
        /// "LO".
        /// </summary>
        private void OpenDataIn(StdParam myParam, CalPortBitField myPort, double myVal)
        {
            string port = strPortConvert(myPort);
            if (ValleNor == ValleNor.N5230A)
                port = "N";
            switch (myParam)
            {
                case StdParam.C0:
                    SetCalStandardModelParam("O" + port, "CZ", myVal);
                    break;
                case StdParam.C1:
                    SetCalStandardModelParam("O" + port, "C1", myVal);
                    break;
                case StdParam.C2:
                    SetCalStandardModelParam("O" + port, "C2", myVal);
                    break;
                case StdParam.C3:
                    SetCalStandardModelParam("O" + port, "C3", myVal);
                    break;
                case StdParam.OFFSETDELAY:
                    SetCalStandardModelParam("O" + port, "LO", myVal);
                    break;
            }
        }

        /// <summary>
        /// The three short helpers differ only in the key prefix "S", "SS" or "SSS", which keeps
        /// each short's values in a separate model; L0 maps to "LZ", the offset delay to "LS", and
        /// the "N" port override applies as for loads.
        /// </summary>
        private void Short1DataIn(StdParam myParam, CalPortBitField myPort, double myVal)
        {
            string port = strPortConvert(myPort);
            if (ValleNor == ValleNor.N5230A)
                port = "N";

            switch (myParam)
            {
                case StdParam.L0:
                    SetCalStandardModelParam("S" + port, "LZ", myVal);
                    break;
                case StdParam.L1:
                    SetCalStandardModelParam("S" + port, "L1", myVal);
                    break;
                case StdParam.L2:
                    SetCalStandardModelParam("S" + port, "L2", myVal);
                    break;
                case StdParam.L3:
                    SetCalStandardModelParam("S" + port, "L3", myVal);
                    break;
                case StdParam.OFFSETDELAY:
                    SetCalStandardModelParam("S" + port, "LS", myVal);
                    break;
            }
        }
        /// <summary>
        /// Second short: "SS" prefix, same mapping as Short1DataIn.
        /// </summary>
        private void Short2DataIn(StdParam myParam, CalPortBitField myPort, double myVal)
        {
            string port = strPortConvert(myPort);
            if (ValleNor == ValleNor.N5230A)
                port = "N";

            switch (myParam)
            {
                case StdParam.L0:
                    SetCalStandardModelParam("SS" + port, "LZ", myVal);
                    break;
                case StdParam.L1:
                    SetCalStandardModelParam("SS" + port, "L1", myVal);
                    break;
                case StdParam.L2:
                    SetCalStandardModelParam("SS" + port, "L2", myVal);
                    break;
                case StdParam.L3:
                    SetCalStandardModelParam("SS" + port, "L3", myVal);
                    break;
                case StdParam.OFFSETDELAY:
                    SetCalStandardModelParam("SS" + port, "LS", myVal);
                    break;
            }
        }
        /// <summary>
        /// Third short: "SSS" prefix, same mapping as Short1DataIn.
        /// </summary>
        private void Short3DataIn(StdParam myParam, CalPortBitField myPort, double myVal)
        {
            string port = strPortConvert(myPort);
            if (ValleNor == ValleNor.N5230A)
                port = "N";
            switch (myParam)
            {
                case StdParam.L0:
                    SetCalStandardModelParam("SSS" + port, "LZ", myVal);
                    break;
                case StdParam.L1:
                    SetCalStandardModelParam("SSS" + port, "L1", myVal);
                    break;
                case StdParam.L2:
                    SetCalStandardModelParam("SSS" + port, "L2", myVal);
                    break;
                case StdParam.L3:
                    SetCalStandardModelParam("SSS" + port, "L3", myVal);
                    break;
                case StdParam.OFFSETDELAY:
                    SetCalStandardModelParam("SSS" + port, "LS", myVal);
                    break;
            }
        }
        /// <summary>
        /// Unknown-thru and the three mixer error models send thru data to ThruRecipMixerModel;
        /// every other ErrorModel uses ThruRecipModel. ErrorModel therefore has to be set before
        /// thru data arrives, since the values otherwise go to the other model.
        /// </summary>
        private void ThruRecipDataIn(StdParam myParam, CalPortBitField myPort, double myVal)
        {
            if (ErrorModel == CalType.UnknownThru || ErrorModel == CalType.Mixer5Term || ErrorModel == CalType.MixerTOSLThru || ErrorModel == CalType.Mixer8Term)
                ThruRecipMixerModel(myParam, myPort, myVal);
            else
                ThruRecipModel(myParam, myPort, myVal);
        }
        /// <summary>
        /// Thru keys are "T" plus the port string, with no port override; the fixture length is the
        /// only value also kept outside the model store.
        /// </summary>
        private void ThruRecipModel(StdParam myParam, CalPortBitField myPort, double myVal)
        {
            switch (myParam)
            {
                case StdParam.FIXTURELENGTH:

                    SetCalStandardModelParam("T" + strPortConvert(myPort), "LENGTH", myVal);
                    // myThruLength holds one length per port field; a repeat call for the same
                    // port replaces the old value instead of adding a duplicate key, which Add
                    // would reject.
                    if (myThruLength.ContainsKey(myPort))
                        myThruLength[myPort] = myVal;
                    else
                        myThruLength.Add(myPort, myVal);
                    break;
                // LOSSFACTOR, FREQUENCY and OFFSETZ0 go only to the model, as LINELOSS, ATFREQ and
                // LINEIMPED; other parameters are ignored.
                case StdParam.LOSSFACTOR:
                    SetCalStandardModelParam("T" + strPortConvert(myPort), "LINELOSS", myVal);
                    break;
                case StdParam.FREQUENCY:
                    SetCalStandardModelParam("T" + strPortConvert(myPort), "ATFREQ", myVal);
                    break;
                case StdParam.OFFSETZ0:
                    SetCalStandardModelParam("T" + strPortConvert(myPort), "LINEIMPED", myVal);
                    break;
            }
        }

        #endregion
    }



}
