/*
 * Rebuilds transmission error terms in the shared OCX table from the measured sData by rotating
 * each frequency point through a phase of TwoPidC times a thru length times FreqAdj. The two
 * frequency-shift methods only rotate one measured transmission trace. The quad variant takes its
 * length from the thru found by getThrus(0) and may instead divide by a complex thru standard
 * model. The 1P2P and 12T variants first solve a one-port correction for the measured reflection,
 * store it, and then read it back to scale the transmission. Every method writes NPoints
 * single-precision complex values per target slot.
 */
using System;

using Rendalor.AC_MiddleTierPublic;
using Rendalor.AC_MiddleTierPublic.Utilities;
using StdModelCollection = Rendalor.AC_MiddleTierPublic.STDCALMODELCOLLECTION;


using CenterSpace.NMath.Core;
using CenterSpace.NMath.Matrix;
using CenterSpace.NMath.Analysis;

using System.Xml.Serialization;



// this class is designed to allow for the correction of LRL measurements
// utilizing the thru line

namespace Rendalor.Calibration
{
    partial class CalLRX4 : BaseCal
    {

        /// <summary>
        /// Picks the forward (Tyx into ETyx) or reverse (Txy into ETxy) transmission by myModel,
        /// then either divides it by the complex thru model or rotates it by the per-port thru
        /// phase.
        /// </summary>
        public void PerformTransFreqQuadThruUpdate(MTEnum.CalType myModel)
        {

            DoubleVector ze = new DoubleVector(NPoints, 0.0);
            DoubleVector oe = new DoubleVector(NPoints, 1.0);
            DoubleVector ge = new DoubleVector(NPoints);
            DoubleComplexVector cv = new DoubleComplexVector(NPoints);


            MTEnum.CalPortBit port = getThrus(0);

            // init_Quad(port) runs before the thru length, strPort and the T/ET index fields are
            // read below.
            this.init_Quad(port);

            // The per-point phase in radians uses the length stored for this port's thru, so each
            // quad thru can have its own length.
            ge = TwoPidC * myThruLength[(CalPortBitField)port] * FreqAdj;

            DoubleComplexVector ratio = new DoubleComplexVector(ze, ge);

            // The exponent has zero real part, so each entry is cos(ge)+j·sin(ge), a
            // unit-magnitude phasor. For example, ge = π/2 at a point gives ratio = j, so a
            // measured 0.5 becomes 0.5j with its magnitude unchanged.
            ratio = NMathFunctions.Exp(ratio);

            //return the 1P2P data to the uncorrected state
            // Note that we must be able to divide by the "uncorrected" thru model

            if (myModel == MTEnum.CalType.FULL2P)
            {

                // When a complex thru model exists for strPort, the measured trace is divided by
                // that model point by point and the phase rotation is not applied.
                bool calstd = GetCalStandardModelComplexThru(strPort);
                if (calstd)
                {
                    DoubleComplexVector tMod =
                        (DoubleComplexVector)base.GetCalStandardModel(strPort);

                    DoubleComplexVector temp = (DoubleComplexVector)sData[Tyx] / tMod;

                    for (int i = 0; i < NPoints; i++)
                    {
                        this.OCX[ETyx][i] = new CenterSpace.NMath.Core.FloatComplex(temp[i].Real, temp[i].Imag);
                    }


                }
                else
                {
                    // Without a model, the measured transmission is advanced by the thru phase.
                    // The product is then narrowed to FloatComplex for storage.
                    cv = ratio * (DoubleComplexVector)this.sData[Tyx];
                    for (int i = 0; i < NPoints; i++)
                    {

                        this.OCX[ETyx][i] = new CenterSpace.NMath.Core.FloatComplex(cv[i].Real, cv[i].Imag);
                    }
                }

            }
            else
            {

                // Same choice as the forward branch, applied to the Txy trace and written to the
                // ETxy slot.
                bool calstd = GetCalStandardModelComplexThru(strPort);
                if (calstd)
                {
                    DoubleComplexVector tMod =
                        (DoubleComplexVector)base.GetCalStandardModel(strPort);

                    DoubleComplexVector temp = (DoubleComplexVector)sData[Txy] / tMod;

                    for (int i = 0; i < NPoints; i++)
                    {
                        this.OCX[ETxy][i] = new CenterSpace.NMath.Core.FloatComplex(temp[i].Real, temp[i].Imag);
                    }


                }
                else
                {
                    cv = ratio * (DoubleComplexVector)this.sData[Txy];
                    for (int i = 0; i < NPoints; i++)
                    {

                        this.OCX[ETxy][i] = new CenterSpace.NMath.Core.FloatComplex(cv[i].Real, cv[i].Imag);
                    }
                }

            }
            return;

        }

       

        /// <summary>
        /// Same phase rotation as the quad variant, but it uses the single ThruLength and fixed
        /// slots: FULL2P writes OCX[3] from T21, and any other model writes OCX[9] from T12.
        /// </summary>
        public void PerformTransFreqThruUpdate(MTEnum.CalType myModel)
        {

            DoubleVector ze = new DoubleVector(NPoints, 0.0);
            DoubleVector oe = new DoubleVector(NPoints, 1.0);
            DoubleVector ge = new DoubleVector(NPoints);
            DoubleComplexVector cv = new DoubleComplexVector(NPoints);


            // One phase per frequency point; ratio below is exp(j·ge).
            ge = TwoPidC * ThruLength * FreqAdj;
            
            DoubleComplexVector ratio = new DoubleComplexVector(ze, ge);
            
            ratio = NMathFunctions.Exp(ratio);

            if (myModel == MTEnum.CalType.FULL2P)
            {

                cv = ratio * (DoubleComplexVector)this.sData[T21];
                for (int i = 0; i < NPoints; i++)
                {

                    this.OCX[3][i] = new CenterSpace.NMath.Core.FloatComplex(cv[i].Real, cv[i].Imag);
                }
                return;
            }
            else
            {
                cv = ratio * (DoubleComplexVector)this.sData[T12];
                for (int i = 0; i < NPoints; i++)
                {

                    this.OCX[9][i] = new CenterSpace.NMath.Core.FloatComplex(cv[i].Real, cv[i].Imag);
                }
                return;
            }

        }

        /// <summary>
        /// SELF2P corrects only port 1 (OCX[4], then OCX[3]); every other model corrects only port
        /// 2 (OCX[10], then OCX[9]). Each branch returns after its own pair.
        /// </summary>
        public void Perform1P2PThruUpdate(MTEnum.CalType myModel)
        {

            DoubleVector ze = new DoubleVector(NPoints, 0.0);
            DoubleVector oe = new DoubleVector(NPoints, 1.0);
            DoubleComplexVector dv1 = new DoubleComplexVector(NPoints);
            DoubleComplexVector dv2 = new DoubleComplexVector(NPoints);
            DoubleComplexVector dv3 = new DoubleComplexVector(NPoints);
            DoubleVector ge = new DoubleVector(NPoints);

            ge = TwoPidC * ThruLength * FreqAdj;
            DoubleComplexVector ratio = new DoubleComplexVector(ze, ge);
            ratio = NMathFunctions.Exp(ratio);
            // ratio2 is exp(j·2ge) and ratio1 is exp(-j·2ge), so their product is 1 at every
            // point.
            ge = 2 * ge; //ge is gamma defined in NIST thru line 1-port correction
            DoubleComplexVector ratio2 = new DoubleComplexVector(ze, ge);  //exp(2*ge*l)
            ratio2 = NMathFunctions.Exp(ratio2);
            ge = -(ge); //ge is gamma is gamma defined in NIST thru line 1-port correction
            DoubleComplexVector ratio1 = new DoubleComplexVector(ze, ge); //exp(2*-ge*l)
            ratio1 = NMathFunctions.Exp(ratio1);
            
            //Port 1 data

            if (myModel == MTEnum.CalType.SELF2P)
            {

                // The one-port inversion (m − OCX[0]) / (OCX[2] + OCX[1]·(m − OCX[0])) turns the
                // measured port-1 reflection into a corrected one, which is then shifted by the
                // round-trip phase ratio2.
                dv1 =  (DoubleComplexVector)(this.sData[T11] - this.OCX[0]);
                dv2 = dv1 / ((DoubleComplexVector)this.OCX[2] + (DoubleComplexVector)this.OCX[1] * dv1);
                dv3 = ratio2 * dv2;
                
                for (int i = 0; i < NPoints; i++)
                {

                    this.OCX[4][i] = new CenterSpace.NMath.Core.FloatComplex(dv3[i].Real, dv3[i].Imag);
                }

                // OCX[4] must already hold this pass's reflection, so the write loop above has to
                // come first.
                dv1 = (DoubleComplexVector)(this.OCX[1] * this.OCX[4]);
                // Because OCX[4] already carries ratio2, multiplying by ratio1 cancels it. The
                // factor is effectively 1 − OCX[1]·dv2 up to float rounding. For example, ge = 0.1
                // rad gives exp(j0.2)·exp(−j0.2) = 1.
                dv3 = ratio * (DoubleComplexVector)this.sData[T21] * (1 - dv1 * ratio1);

                for (int i = 0; i < NPoints; i++)
                {

                    this.OCX[3][i] = new CenterSpace.NMath.Core.FloatComplex(dv3[i].Real, dv3[i].Imag);
                }
                return;
            }

            // port 2 data

            dv1 = (DoubleComplexVector)(this.sData[T22] - this.OCX[6]);
            // Port 2 uses the same inversion with OCX[6], OCX[8] and OCX[7] in place of OCX[0],
            // OCX[2] and OCX[1]. The result goes to OCX[10].
            dv2 = dv1 / ((DoubleComplexVector)this.OCX[8] + (DoubleComplexVector)this.OCX[7] * dv1);
            dv3 = ratio2 * dv2;
            for (int i = 0; i < NPoints; i++)
            {

                this.OCX[10][i] = new CenterSpace.NMath.Core.FloatComplex(dv3[i].Real, dv3[i].Imag);
            }
            dv1 = (DoubleComplexVector)(this.OCX[10] * this.OCX[7]);// fwdRef1*fwdRef2
            // The ratio1 shift undoes the ratio2 already stored in OCX[10], as on port 1. The
            // corrected reverse transmission goes to OCX[9].
            dv3 = ratio * (DoubleComplexVector)this.sData[T12] * (1 -dv1 * ratio1);
            for (int i = 0; i < NPoints; i++)
            {
                this.OCX[9][i] = new CenterSpace.NMath.Core.FloatComplex(dv3[i].Real, dv3[i].Imag);
            }

            return;

        }
            /// <summary>
            /// This is the function which performs the actual YEpRY correction,  for 1- or 2- path measurements
            /// using the upper section of the TOOLSET
            /// </summary>
        protected void Perform_12T_ThruUpdate()
        {
            //port 2  1P VNA correction (retrieving thru line 1-p device values)
            DoubleVector ze = new DoubleVector(NPoints, 0.0);
            DoubleVector oe = new DoubleVector(NPoints, 1.0);
            DoubleComplexVector dv1 = new DoubleComplexVector(NPoints);
            DoubleComplexVector dv2 = new DoubleComplexVector(NPoints);
            DoubleComplexVector dv3 = new DoubleComplexVector(NPoints);
            DoubleVector ge = new DoubleVector(NPoints);

            // Unlike Perform1P2PThruUpdate, both ports are corrected in one call with no model
            // choice, and all four slots OCX[10], OCX[4], OCX[3] and OCX[9] are overwritten.
            ge = TwoPidC * ThruLength * FreqAdj;
            DoubleComplexVector ratio = new DoubleComplexVector(ze, ge);
            ratio = NMathFunctions.Exp(ratio);
            ge = 2 * ge; //ge is gamma defined in NIST thru line 1-port correction
            DoubleComplexVector ratio2 = new DoubleComplexVector(ze, ge);  //exp(2*ge*l)
            ratio2 = NMathFunctions.Exp(ratio2);
            ge = -(ge); //ge is gamma is gamma defined in NIST thru line 1-port correction
            DoubleComplexVector ratio1 = new DoubleComplexVector(ze, ge); //exp(2*-ge*l)
            ratio1 = NMathFunctions.Exp(ratio1);

            //port 2 data

            dv1 = (DoubleComplexVector)(this.sData[T22] - this.OCX[6]);
            // The port-2 reflection is solved and stored first. Its order relative to port 1 does
            // not matter, since neither reflection reads the other's result.
            dv2 = dv1 / ((DoubleComplexVector)this.OCX[8] + (DoubleComplexVector)this.OCX[7] * dv1);
            dv3 = ratio2 * dv2;
            for (int i = 0; i < NPoints; i++)
            {

                this.OCX[10][i] = new CenterSpace.NMath.Core.FloatComplex(dv3[i].Real, dv3[i].Imag);
            }

            //Port 1 data


            dv1 = (DoubleComplexVector)(this.sData[T11] - this.OCX[0]);
            // Port-1 reflection correction into OCX[4], which must complete before the
            // transmission step reads it.
            dv2 = dv1 / ((DoubleComplexVector)this.OCX[2] + (DoubleComplexVector)this.OCX[1] * dv1);
            dv3 = ratio2 * dv2;
            for (int i = 0; i < NPoints; i++)
            {

                this.OCX[4][i] = new CenterSpace.NMath.Core.FloatComplex(dv3[i].Real, dv3[i].Imag);
            }
            /// YEpRY CORRECTIONS

            dv1 = (DoubleComplexVector)(this.OCX[1] * this.OCX[4]);
            // Forward transmission uses OCX[1] with the stored OCX[4]. The ratio2 inside OCX[4] is
            // cancelled by ratio1.
            dv3 = ratio * (DoubleComplexVector)this.sData[T21] * (1 - dv1 * ratio1);

            for (int i = 0; i < NPoints; i++)
            {

                this.OCX[3][i] = new CenterSpace.NMath.Core.FloatComplex(dv3[i].Real, dv3[i].Imag);
            }

            dv1 = (DoubleComplexVector)(this.OCX[10] * this.OCX[7]);// fwdRef1*fwdRef2
            // Reverse transmission uses the port-2 terms, so OCX[10] from above must already be
            // written.
            dv3 = ratio * (DoubleComplexVector)this.sData[T12] * (1 -dv1 * ratio1);
            for (int i = 0; i < NPoints; i++)
            {
                this.OCX[9][i] = new CenterSpace.NMath.Core.FloatComplex(dv3[i].Real, dv3[i].Imag);
            }
            return;

        }
    }

   
}
