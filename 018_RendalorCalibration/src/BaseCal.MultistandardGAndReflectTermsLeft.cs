/*
 * Extracts the error terms of a four-port multistandard calibration from through, line and
 * optional reflect measurements, and can dump raw measured data for debugging.
 * NetworkExtractionP_MultistandardG prepares the measured data and derives per-frequency half-line
 * propagation terms. It scales output1's transmission terms by them, loads the through
 * measurement, and then picks crosstalk and reflect routines from the UseLine2 and UseReflectSetup
 * flags. DoReflectTermsLeft solves for port 3 and 4 match terms and strips their paths from S21
 * and S12. Output2 is then filled from output1, mirrored or copied according to the port
 * assignment.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using CenterSpace.NMath.Core;
using CenterSpace.NMath.Matrix;
using AC_MiddleTierPublic;
using AC_MiddleTierPublic.PostProcessing;

namespace Rendalor.Calibration
{
    public partial class BaseCal
    {
        /// <summary>
        /// Only when DJ_DEBUG is set, writes each table in measuredData to a text file named after
        /// param under a DJData folder on C:, creating the folder if missing and overwriting any
        /// existing file. Each section lists index, real and imaginary part for the first NumPoints
        /// points, so DataBuffer must hold at least that many.
        /// </summary>
        private void PrintMeasuredData(IDictionary<MTEnum.SparamTableEnum, IRatioData> measuredData, string param)
        {
            if (DJ_DEBUG)
            {
                string name = param;
                string dir = "C:\\";
                if (!System.IO.Directory.Exists(dir + "DJData"))
                {
                    System.IO.Directory.CreateDirectory(dir + "DJData");
                }
                string base_dir = dir + "\\DJData\\";
                System.IO.StreamWriter sw = new System.IO.StreamWriter(base_dir + name + ".txt");
                foreach (KeyValuePair<MTEnum.SparamTableEnum, IRatioData> kvp in measuredData)
                {
                    sw.WriteLine("-----Data for " + kvp.Key + "------");
                    List<FloatComplex> buf = kvp.Value.DataBuffer;
                    int num_pts = kvp.Value.NumPoints;
                    for (int i = 0; i < num_pts; i++)
                    {
                        sw.WriteLine("{0}\t{1}\t{2}", i, buf[i].Real, buf[i].Imag);
                    }
                }
                sw.Close();
            }
        }

        /// <summary>
        /// Only when DJ_DEBUG is set, passes buffers to writeBuffer for each measure type over
        /// three enum ranges. Because each loop uses "&lt;", the upper members S22, ED4 and LNG are
        /// not written, and every member inside the ranges must be present in the inner dictionary.
        /// </summary>
        private void PrintMeasuredData(IDictionary<MTEnum.MultiStandardMeasureType, IDictionary<MTEnum.SparamTableEnum, IRatioData>> measuredData)
        {
            if (DJ_DEBUG)
            {
                foreach (KeyValuePair<MTEnum.MultiStandardMeasureType, 
                                       IDictionary<MTEnum.SparamTableEnum, IRatioData>> kvp in measuredData)
                {
                    // This lookup yields the same dictionary as kvp.Value.
                    IDictionary<MTEnum.SparamTableEnum, IRatioData> measdata = measuredData[kvp.Key];
                    for (MTEnum.SparamTableEnum enu = MTEnum.SparamTableEnum.S11; enu < MTEnum.SparamTableEnum.S22; enu++)
                    {
                        writeBuffer("MSTD G measured data for " + kvp.Key + " " + enu.ToString(), measdata[enu].DataBuffer);
                    }
                    for (MTEnum.SparamTableEnum enu = MTEnum.SparamTableEnum.EX31; enu < MTEnum.SparamTableEnum.ED4; enu++)
                    {
                        writeBuffer("MSTD G measured data for " + kvp.Key + " " + enu.ToString(), measdata[enu].DataBuffer);
                    }
                    for (MTEnum.SparamTableEnum enu = MTEnum.SparamTableEnum.EX41; enu < MTEnum.SparamTableEnum.LNG; enu++)
                    {
                        writeBuffer("MSTD G measured data for " + kvp.Key + " " + enu.ToString(), measdata[enu].DataBuffer);
                    }
                }
            }
        }

        /// <summary>
        /// Fills output1 and output2 in place with the extracted four-port terms. Every loop
        /// indexes by frequency position, so the measured buffers, gamma lists and both outputs
        /// must cover at least as many points as output1's frequency list.
        /// </summary>
        private void NetworkExtractionP_MultistandardG(IMultiStandardTypeGNetworks multistandardSetup,
            AC_MiddleTierPublic.PostProcessing.Calibration.IS4PData output1, AC_MiddleTierPublic.PostProcessing.Calibration.IS4PData output2,
            MTEnum.MultiStandardDominantPath portchoice)
        {
            // This grid sets the target of every interpolation and the length of every gamma list
            // below.
            List<double> stdFreqList = output1.FreqList;

            // The three measurement sets are reordered by portchoice; the MeasureLine2 set is
            // later also used as the reflect measurement.
            IDictionary<MTEnum.SparamTableEnum, IRatioData> data_sx = setupMeasuredData_4Port(
                multistandardSetup.MeasuredData[MTEnum.MultiStandardMeasureType.Throughdata], portchoice);
            IDictionary<MTEnum.SparamTableEnum, IRatioData> data_sr1 = setupMeasuredData_4Port(
                multistandardSetup.MeasuredData[MTEnum.MultiStandardMeasureType.MeasureLine1], portchoice);
            IDictionary<MTEnum.SparamTableEnum, IRatioData> data_sr2 = setupMeasuredData_4Port(
                multistandardSetup.MeasuredData[MTEnum.MultiStandardMeasureType.MeasureLine2], portchoice);

            // line lengths
            double line_length1 = multistandardSetup.Line[0].Length;
            double line_length2 = multistandardSetup.UseLine2 ? multistandardSetup.Line[1].Length : 0;

            List<FloatComplex> gammaLength1 = new List<FloatComplex>();
            // distance from one end to the measurement ref plane is one half the total distance
            if (multistandardSetup.Line[0].LineSelectionSettings.LineThruSelection.Equals(MTEnum.NtwkExtractionLineReflectType.Specified))
            {
                List<FloatComplex> s21ForCalcDividend = new List<FloatComplex>();
                var dataS2P = multistandardSetup.Line[0].LineSelectionSettings.GetS2PData();
                // A specified line supplies S21 as S2P data, resampled onto stdFreqList;
                // DoSquareRoot with distance 0 then derives the term from that data instead of
                // from a length.
                Interp_extrap_SxP(dataS2P.FreqList, dataS2P.S21,
                    s21ForCalcDividend, stdFreqList);

                double lineDistance = 0.0;
                gammaLength1 = DoSquareRoot(s21ForCalcDividend, stdFreqList, lineDistance);
            }
            else
            {
                double lineDistance = (line_length1 / 2);
                gammaLength1 = CalculateGamma_Line(stdFreqList, lineDistance,
                    LineType, multistandardSetup.Line[0].LossModel.LineLoss, multistandardSetup.Line[0].LossModel.RefFrequency);
            }

            List<FloatComplex> gammaLength2 = new List<FloatComplex>();
            // Line[1] is read even when UseLine2 is false, so Line needs two entries in every
            // case.
            if (multistandardSetup.Line[1].LineSelectionSettings.LineThruSelection.Equals(MTEnum.NtwkExtractionLineReflectType.Specified) && multistandardSetup.UseLine2)
            {
                List<FloatComplex> s21ForCalcDividend = new List<FloatComplex>();
                var dataS2P = multistandardSetup.Line[1].LineSelectionSettings.GetS2PData();
                Interp_extrap_SxP(dataS2P.FreqList, dataS2P.S21,
                    s21ForCalcDividend, stdFreqList);

                double lineDistance = 0.0;
                gammaLength2 = DoSquareRoot(s21ForCalcDividend, stdFreqList, lineDistance);
            }
            else
            {
                double lineDistance = (line_length2 / 2);
                gammaLength2 = CalculateGamma_Line(stdFreqList, lineDistance,
                    LineType, multistandardSetup.Line[1].LossModel.LineLoss, multistandardSetup.Line[1].LossModel.RefFrequency);
            }

            for (int a = 0; a < stdFreqList.Count; a++)
            {
                FloatComplex tempdenom = gammaLength1[a];
                
                output1.S31[a] = output1.S31[a] / tempdenom;
                output1.S13[a] = output1.S13[a] / tempdenom;
                output1.S24[a] = output1.S24[a] / tempdenom;
                output1.S42[a] = output1.S42[a] / tempdenom;
                output1.S41[a] = output1.S41[a] / tempdenom;
                output1.S14[a] = output1.S14[a] / tempdenom;
                output1.S23[a] = output1.S23[a] / tempdenom;
                output1.S32[a] = output1.S32[a] / tempdenom;

                output1.S11[a] = data_sx[MTEnum.SparamTableEnum.S11].DataBuffer[a];
                output1.S22[a] = data_sx[MTEnum.SparamTableEnum.S22].DataBuffer[a];
                output1.S21[a] = data_sx[MTEnum.SparamTableEnum.S21].DataBuffer[a];
                output1.S12[a] = data_sx[MTEnum.SparamTableEnum.S12].DataBuffer[a];

                if (multistandardSetup.UseLine2 == false && multistandardSetup.UseReflectSetup == false)
                {
                    output1.S34[a] = new FloatComplex(0.0f, 0.0f);
                    output1.S43[a] = new FloatComplex(0.0f, 0.0f);
                    output1.S33[a] = new FloatComplex(0.0f, 0.0f);
                    output1.S44[a] = new FloatComplex(0.0f, 0.0f);
                }
            }

            if (multistandardSetup.UseLine2 && multistandardSetup.UseReflectSetup == false)
            {
                DoSimpleCrosstalkTerms(output1, stdFreqList, data_sx, data_sr1, gammaLength1, gammaLength2);
                DoSimpleCrosstalkTerms(output2, stdFreqList, data_sr1, data_sx, gammaLength2, gammaLength1);

                for (int a = 0; a < stdFreqList.Count; a++)
                {
                    // Copied after the crosstalk calls, so output1's port 3 and 4 match equals its
                    // through reflection values.
                    output1.S33[a] = output1.S11[a];
                    output1.S44[a] = output1.S22[a];
                }
            }

            
            List<FloatComplex> gammaReflect = new List<FloatComplex>();
            if (multistandardSetup.UseReflectSetup)
            {
                // An unrecognised type falls through to the Short branch.
                switch (multistandardSetup.ReflectSetup.TypeSelected)
                {
                    case MTEnum.GeneralizedBStandardType.ABCD:
                        {
                            var loadModel = multistandardSetup.ReflectSetup.LoadModel;
                            gammaReflect = CalculateGamma_Load(stdFreqList, loadModel.OffsetLength,
                                loadModel.Resistance,
                                loadModel.Inductance, LineType);
                        }
                        break;
                    case MTEnum.GeneralizedBStandardType.S1P:
                        {
                            var dataS1P = multistandardSetup.ReflectSetup.S1PModel.GetS1PData();
                            // The reflect S11 is resampled onto stdFreqList directly into
                            // gammaReflect.
                            Interp_extrap_SxP(dataS1P.FreqList, dataS1P.S11,
                                gammaReflect, stdFreqList);
                        }
                        break;
                    case MTEnum.GeneralizedBStandardType.Open:
                        {
                            var openModel = multistandardSetup.ReflectSetup.OpenModel;
                            gammaReflect = CalculateGamma_OpenShort(stdFreqList, openModel.OffsetLength,
                                false, LineType, openModel.LossModel.LineLoss, openModel.LossModel.RefFrequency);
                        }
                        break;
                    case MTEnum.GeneralizedBStandardType.Short:
                    default:
                        {
                            var shortModel = multistandardSetup.ReflectSetup.ShortModel;
                            gammaReflect = CalculateGamma_OpenShort(stdFreqList, shortModel.OffsetLength,
                                true, LineType, shortModel.LossModel.LineLoss, shortModel.LossModel.RefFrequency);
                        }
                        break;
                }

                // Runs after the through data was loaded, since DoReflectTermsLeft subtracts
                // reflect paths from those S21 and S12 values; both sides use the MeasureLine2
                // data as the reflect reading.
                DoReflectTermsLeft(output1, data_sr2, gammaReflect);
                DoReflectTermsRight(output2, data_sr2, gammaReflect);
             }

            // Runs after the reflect step, so the crosstalk calls see the S33 and S44 it produced.
            if (multistandardSetup.UseLine2 && multistandardSetup.UseReflectSetup)
            {
                DoCrosstalkTermsLeft(output1, stdFreqList, data_sx, data_sr1, gammaLength1, gammaLength2);
                DoCrosstalkTermsRight(output2, stdFreqList, data_sr1, data_sx, gammaLength2, gammaLength1);
            }

            // Mirrors output1 into output2 by swapping port 1 with 3 and port 2 with 4, e.g.
            // output2.S32 takes output1.S14. These writes come last, so they replace whatever
            // earlier calls stored in output2 at the same terms.
            if (multistandardSetup.PortAssignment == MTEnum.MultiStandardPortAssignment.Default ||
                multistandardSetup.QuickExtract )
            {
                for (int a = 0; a < output2.FreqList.Count; a++)
                {
                    output2.S31[a] = output1.S13[a];
                    output2.S32[a] = output1.S14[a];
                    output2.S42[a] = output1.S24[a];
                    output2.S34[a] = output1.S12[a];
                    output2.S12[a] = output1.S34[a];
                    output2.S13[a] = output1.S31[a];
                    output2.S14[a] = output1.S32[a];
                    output2.S24[a] = output1.S42[a];
                    output2.S33[a] = output1.S11[a];
                    output2.S44[a] = output1.S22[a];


                    // With a reflect setup, output2's S21, S23, S41, S43, S11 and S22 are left as
                    // earlier steps set them.
                    if (multistandardSetup.UseReflectSetup == false)
                    {
                        // need to do this for reverse un-calibrated direction
                        output2.S21[a] = output1.S43[a];
                        output2.S23[a] = output1.S41[a];
                        output2.S41[a] = output1.S23[a];
                        output2.S43[a] = output1.S21[a];

                        output2.S11[a] = output1.S33[a];
                        output2.S22[a] = output1.S44[a];                      
                    }

                }
            }
            else
            {
                // Other port assignments copy the same terms unchanged rather than mirroring them.
                for (int a = 0; a < output2.FreqList.Count; a++)
                {
                    output2.S31[a] = output1.S31[a];
                    output2.S13[a] = output1.S13[a];
                    output2.S14[a] = output1.S14[a];
                    output2.S42[a] = output1.S42[a];
                    output2.S24[a] = output1.S24[a];
                    output2.S34[a] = output1.S34[a];
                    output2.S32[a] = output1.S32[a];
                    output2.S12[a] = output1.S12[a];
                    output2.S11[a] = output1.S11[a];
                    output2.S22[a] = output1.S22[a];

                    if (multistandardSetup.UseReflectSetup == false)
                    {
                        // need to do this for reverse un-calibrated direction
                        output2.S41[a] = output1.S41[a];
                        output2.S43[a] = output1.S43[a];
                        output2.S21[a] = output1.S21[a];
                        output2.S23[a] = output1.S23[a];
                        output2.S33[a] = output1.S33[a];

                        output2.S44[a] = output1.S44[a];
                    }

                }

            }

        } 

        /// <summary>
        /// Each reflect reading at ports 1 and 2 minus the through reflection is modelled as a sum
        /// of two paths. One goes through port 3 (S13·S31 or S23·S32) times γ/(1−S33γ), the other
        /// through port 4 (S14·S41 or S24·S42) times γ/(1−S44γ). Solving that 2×2 system by
        /// Cramer's rule gives S33 and S44, which then correct S21 and S12.
        /// </summary>
        private void DoReflectTermsLeft(AC_MiddleTierPublic.PostProcessing.Calibration.IS4PData output,
            IDictionary<MTEnum.SparamTableEnum, IRatioData> reflectMeasuredData,
            List<FloatComplex> gamma)
        {
            for (int a = 0; a < output.FreqList.Count; a++)
            {
                // Determinant of the matrix [[S13·S31, S14·S41], [S23·S32, S24·S42]].
                FloatComplex denom = (output.S31[a] * output.S13[a] * output.S24[a] * output.S42[a]) -
                        (output.S32[a] * output.S23[a] * output.S14[a] * output.S41[a]);
                // The comparison is exact, so only a determinant of exactly zero raises the
                // exception.
                if (denom.Equals(new FloatComplex(0.0f, 0.0f)))
                {
                    throw new Exception("Division by 0 occurred in the reflect calculation of multistandard G");
                }

                FloatComplex num = 0;
                FloatComplex d=0;

                // Cramer's rule gives the port 3 coefficient, which equals γ/(1−S33γ); dividing by
                // γ and the determinant leaves num = 1/(1−S33γ).
                num = (((reflectMeasuredData[MTEnum.SparamTableEnum.S11].DataBuffer[a]
                    - output.S11[a]) * output.S24[a] * output.S42[a]) - (
                    (reflectMeasuredData[MTEnum.SparamTableEnum.S22].DataBuffer[a] - output.S22[a]) * output.S14[a] * output.S41[a]));
                num /= gamma[a];
                num /= denom;

                // Same solution for the port 4 coefficient, giving d = 1/(1−S44γ).
                d = (((reflectMeasuredData[MTEnum.SparamTableEnum.S22].DataBuffer[a]
                    - output.S22[a]) * output.S13[a] * output.S31[a]) - (
                    (reflectMeasuredData[MTEnum.SparamTableEnum.S11].DataBuffer[a] - output.S11[a]) * output.S23[a] * output.S32[a]));
                d /= gamma[a];
                d /= denom;

                // Inverts num = 1/(1−S33γ). Example: num = 2 and γ = −1 gives S33 = (1−0.5)/(−1) =
                // −0.5, and 1/(1−(−0.5)(−1)) = 2 confirms it. S33 and S44 must be set before the
                // next lines use them.
                output.S33[a] = (1 - 1 / num) / gamma[a];
                output.S44[a] = (1 - 1 / d) / gamma[a];

                // Removes the forward path through port 3 from S21; the next line then removes the
                // port 4 path from the already-updated value.
                output.S21[a] = output.S21[a] - ((output.S31[a] * output.S23[a] * gamma[a]) / (1 - output.S33[a] * gamma[a]));
                output.S21[a] = output.S21[a] - ((output.S41[a] * output.S24[a] * gamma[a]) / (1 - output.S44[a] * gamma[a]));

                // Same two-step removal for S12 using the reverse-direction terms.
                output.S12[a] = output.S12[a] - ((output.S13[a] * output.S32[a] * gamma[a]) / (1 - output.S33[a] * gamma[a]));
                output.S12[a] = output.S12[a] - ((output.S14[a] * output.S42[a] * gamma[a]) / (1 - output.S44[a] * gamma[a])); 
                
            }
        
        }
    }
}
