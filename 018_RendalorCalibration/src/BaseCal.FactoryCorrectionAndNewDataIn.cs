/*
 * Turns raw S-parameter sweeps into corrected ones using factory-stored error terms, and keeps a
 * keyed store of data vectors for the class. For each point, a sweep index is mapped through
 * m_freqMap to a frequency in channelAccessPoint.FrequencyList. getCajaBin picks a bin for that
 * frequency, and magnitude and phase are read from that bin's rows of the FC_SMag and FC_SPhase
 * spline tables. In rf_FactoryCorrection, points outside a spline's tabulated range are extended
 * in a straight line through its two end points instead. The raw arrays (S11r, S12r, S21r, S22r)
 * are read and the corrected arrays (S11c, S12c, S21c, S22c) are written at the same index, so
 * both must cover the requested range. DataIn writes into a vector already stored in m_HashTable,
 * while the NewDataIn and NewFreqIn overloads replace the stored entry with a fresh copy.
 */
using System;
using System.Collections.Generic;
using CenterSpace.NMath.Core;
using AC_MiddleTierPublic;


namespace Rendalor.Calibration
{
    /// <summary>
    /// Defines common items for all profiling classes. 
    /// </summary>
    /// 
    public partial class BaseCal
    {
        /// <summary>
        /// Corrects npoints entries of one raw response array, starting at srtindex, and writes the
        /// results at the same indices of the matching corrected array. Each point builds complex
        /// error terms from magnitude and phase splines. The rows used are 0, 1 and 6 for S11R, 5
        /// for S12R, 2 for S21R, and 3, 4 and 7 for S22R. Splines are evaluated directly inside
        /// their range and extended linearly outside it.
        /// </summary>
        private void rf_FactoryCorrection(MTEnum.ResponseEnum sptype, int srtindex, int npoints)
        {
            // The end bound is exclusive. With srtindex 10 and npoints 5, indices 10 to 14 are
            // processed; with npoints 0 nothing is written.
            int last = srtindex+ npoints;
            double tempmag,tempphase;
            double freqpoint;
            FloatComplex s21EMCalC, s12EMCalC;
            FloatComplex s11_FC, s22_FC, S11EMCal, S21EMCal, S12EMCal, S22EMCal;
            FloatComplex measure;
            int freqIndex = 0; 
            // Only these four response types have a case, so any other value returns without
            // touching an output array.
            switch (sptype)
            {               
                case MTEnum.ResponseEnum.S11R:
                    for (int index = srtindex; index < last; index++)
                    {
                        // In a power sweep every point takes its frequency from the single
                        // PwrSwpFreqIndex, so all points in the loop share one frequency and one
                        // set of error terms.
                        if (channelAccessPoint.ActiveSweepType == MTEnum.SweepTypeEnum.PM_PWR_SWEEP)
                        {
                            freqIndex = m_freqMap[channelAccessPoint.PostProcessingParam.PwrSwpFreqIndex];
                        }                        
                        else
                        {
                            freqIndex = m_freqMap[index];
                        }
                        // The frequency chosen here drives the bin lookup, the range check and
                        // every spline evaluation below.
                        freqpoint = channelAccessPoint.FrequencyList[freqIndex];
                        // fetch the CajaBin where data for this frequency lies
                        int ThisCajaBin = getCajaBin(freqpoint);
                        // The range check returns 0 inside the bin's tabulated range, 1 above its
                        // last x value and -1 below its first. It looks only at row 1 of the
                        // magnitude table, and its answer is applied to all six splines read
                        // below.
                        int CheckExtrap = checkExtrap(freqpoint, ThisCajaBin);

                        // Equation for calculating S11M is:
                        // S11E = (S11EMCal * (S11M - S11A)) / ( (S11R * (S11M-S11A)) + S11EMCAL)(see page 30 in CalOnwer's manual)
                        if(CheckExtrap == 0)
                        {
                            // Each term is built from a magnitude spline and a phase spline of the
                            // same row and bin, both narrowed to single precision before forming
                            // the complex value. In this case row 1 gives the divisor term, row 0
                            // the offset subtracted from the raw value, and row 6 the factor on
                            // the measured difference.
                            tempmag = channelAccessPoint.FC_SMag[1, ThisCajaBin].Evaluate(freqpoint);
                            tempphase = channelAccessPoint.FC_SPhase[1, ThisCajaBin].Evaluate(freqpoint);
                            S11EMCal = FloatComplex.FromPolar(System.Convert.ToSingle(tempmag), System.Convert.ToSingle(tempphase));
                            tempmag = channelAccessPoint.FC_SMag[0, ThisCajaBin].Evaluate(freqpoint);
                            tempphase = channelAccessPoint.FC_SPhase[0, ThisCajaBin].Evaluate(freqpoint);
                            s11_FC = FloatComplex.FromPolar(System.Convert.ToSingle(tempmag), System.Convert.ToSingle(tempphase));
                            tempmag = channelAccessPoint.FC_SMag[6, ThisCajaBin].Evaluate(freqpoint);
                            tempphase = channelAccessPoint.FC_SPhase[6, ThisCajaBin].Evaluate(freqpoint);
                            S22EMCal = FloatComplex.FromPolar(System.Convert.ToSingle(tempmag), System.Convert.ToSingle(tempphase));
                        }
                        else
                        {
                            // Out of range, each spline is extended along the line through its two
                            // end points on the side given by CheckExtrap, instead of calling
                            // Evaluate.
                            tempmag = myExtrap(freqpoint, channelAccessPoint.FC_SMag[1, ThisCajaBin], CheckExtrap);
                            tempphase = myExtrap(freqpoint, channelAccessPoint.FC_SPhase[1, ThisCajaBin], CheckExtrap);
                            S11EMCal = FloatComplex.FromPolar(System.Convert.ToSingle(tempmag), System.Convert.ToSingle(tempphase));
                            tempmag = myExtrap(freqpoint, channelAccessPoint.FC_SMag[0, ThisCajaBin], CheckExtrap);
                            tempphase = myExtrap(freqpoint, channelAccessPoint.FC_SPhase[0, ThisCajaBin], CheckExtrap);
                            s11_FC = FloatComplex.FromPolar(System.Convert.ToSingle(tempmag), System.Convert.ToSingle(tempphase));
                             tempmag = myExtrap(freqpoint, channelAccessPoint.FC_SMag[6, ThisCajaBin], CheckExtrap);
                            tempphase = myExtrap(freqpoint, channelAccessPoint.FC_SPhase[6, ThisCajaBin], CheckExtrap);
                            S22EMCal = FloatComplex.FromPolar(System.Convert.ToSingle(tempmag), System.Convert.ToSingle(tempphase));
                        }

                        // Worked with real values: raw 0.5, offset 0.1, row-1 term 0.8 and row-6
                        // term 0.2 give measure 0.4 and denominator 0.8 + 0.2*0.4 = 0.88, so the
                        // corrected value is about 0.4545.
                        measure = S11r[index]-s11_FC;
                        S11c[index] = (measure)/(S11EMCal + S22EMCal*measure);
                       
                    }
                    break;
                case MTEnum.ResponseEnum.S12R:
                     for (int index=srtindex;index<last;index++)
                     {
                         if (channelAccessPoint.ActiveSweepType == MTEnum.SweepTypeEnum.PM_PWR_SWEEP)
                         {
                             freqIndex = m_freqMap[channelAccessPoint.PostProcessingParam.PwrSwpFreqIndex];
                         }
                         else
                         {
                             freqIndex = m_freqMap[index];
                         }
                         freqpoint = channelAccessPoint.FrequencyList[freqIndex];
                         // fetch the CajaBin where data for this frequency lies
                         int ThisCajaBin = getCajaBin(freqpoint);
                         int CheckExtrap = checkExtrap(freqpoint, ThisCajaBin);

                        // Equation for calculating S12M is:
                        // S12E = (S12M/S21EMCal) 
                         if (CheckExtrap == 0)
                         {
                             // Only one term is needed here: row 5 of the bin, evaluated or
                             // extended the same way as in the S11R case.
                             tempmag = channelAccessPoint.FC_SMag[5, ThisCajaBin].Evaluate(freqpoint);
                             tempphase = channelAccessPoint.FC_SPhase[5, ThisCajaBin].Evaluate(freqpoint);
                         }
                         else
                         {
                             tempmag = myExtrap(freqpoint, channelAccessPoint.FC_SMag[5, ThisCajaBin], CheckExtrap);
                             tempphase = myExtrap(freqpoint, channelAccessPoint.FC_SPhase[5, ThisCajaBin], CheckExtrap);
                         }
                        s21EMCalC = FloatComplex.FromPolar(System.Convert.ToSingle(tempmag), System.Convert.ToSingle(tempphase));
                        // The corrected value is the raw value divided by the row-5 term. A term
                        // of 0.5 at zero phase turns a raw 0.5 into 1.0.
                        S12c[index] = S12r[index] / s21EMCalC;
                        
                    }
                    break;
                case MTEnum.ResponseEnum.S21R:
                      for (int index=srtindex;index<last;index++)
                      {
                          if (channelAccessPoint.ActiveSweepType == MTEnum.SweepTypeEnum.PM_PWR_SWEEP)
                          {
                              freqIndex = m_freqMap[channelAccessPoint.PostProcessingParam.PwrSwpFreqIndex];
                          }
                          else
                          {
                              freqIndex = m_freqMap[index];
                          }
                         freqpoint = channelAccessPoint.FrequencyList[freqIndex];
                         // fetch the CajaBin where data for this frequency lies
                         int ThisCajaBin = getCajaBin(freqpoint);
                         int CheckExtrap = checkExtrap(freqpoint, ThisCajaBin);

                         // Equation for calculating S21M is:
                         // S21E = (S21M/S12EMCal) 
                         if (CheckExtrap == 0)
                         {
                             // Row 2 of the bin supplies the single divisor for this case.
                             tempmag = channelAccessPoint.FC_SMag[2, ThisCajaBin].Evaluate(freqpoint);
                             tempphase = channelAccessPoint.FC_SPhase[2, ThisCajaBin].Evaluate(freqpoint);
                         }
                         else
                         {
                             tempmag = myExtrap(freqpoint, channelAccessPoint.FC_SMag[2, ThisCajaBin], CheckExtrap);
                             tempphase = myExtrap(freqpoint, channelAccessPoint.FC_SPhase[2, ThisCajaBin], CheckExtrap);
                         }

                         s12EMCalC = FloatComplex.FromPolar(System.Convert.ToSingle(tempmag), System.Convert.ToSingle(tempphase));
                         S21c[index] = S21r[index] / s12EMCalC;                          
                    }
                    break;
                case MTEnum.ResponseEnum.S22R:
                    for (int index=srtindex;index<last;index++)
                    {
                        
                        if (channelAccessPoint.ActiveSweepType == MTEnum.SweepTypeEnum.PM_PWR_SWEEP)
                        {
                            freqIndex = m_freqMap[channelAccessPoint.PostProcessingParam.PwrSwpFreqIndex];
                        }
                        else
                        {
                            freqIndex = m_freqMap[index];
                        }
                        freqpoint = channelAccessPoint.FrequencyList[freqIndex];

                         // fetch the CajaBin where data for this frequency lies
                         int ThisCajaBin = getCajaBin(freqpoint);
                         int CheckExtrap = checkExtrap(freqpoint, ThisCajaBin);

                        // Equation for calculating S22M is:
                        // S22E = (S22EMCal*(S22M - S12LD))/ ( (S22R*(S22M - S12LD)) + S21RT * S12RT) 
                         if (CheckExtrap == 0)
                         {
                             // Row 4 gives the first denominator term, row 3 the offset subtracted
                             // from the raw value, and row 7 the factor on the measured
                             // difference. This mirrors the S11R case with a different set of
                             // rows.
                             tempmag = channelAccessPoint.FC_SMag[4, ThisCajaBin].Evaluate(freqpoint);
                             tempphase = channelAccessPoint.FC_SPhase[4, ThisCajaBin].Evaluate(freqpoint);
                             S21EMCal = FloatComplex.FromPolar(System.Convert.ToSingle(tempmag), System.Convert.ToSingle(tempphase));
                             tempmag = channelAccessPoint.FC_SMag[3, ThisCajaBin].Evaluate(freqpoint);
                             tempphase = channelAccessPoint.FC_SPhase[3, ThisCajaBin].Evaluate(freqpoint);
                             s22_FC = FloatComplex.FromPolar(System.Convert.ToSingle(tempmag), System.Convert.ToSingle(tempphase));
                             tempmag = channelAccessPoint.FC_SMag[7, ThisCajaBin].Evaluate(freqpoint);
                             tempphase = channelAccessPoint.FC_SPhase[7, ThisCajaBin].Evaluate(freqpoint);
                             S12EMCal = FloatComplex.FromPolar(System.Convert.ToSingle(tempmag), System.Convert.ToSingle(tempphase));
                         }
                         else
                         {
                             // The extended values use the same direction code from row 1 of the
                             // magnitude table, whatever the range of rows 3, 4 and 7.
                             tempmag = myExtrap(freqpoint, channelAccessPoint.FC_SMag[4, ThisCajaBin], CheckExtrap);
                             tempphase = myExtrap(freqpoint, channelAccessPoint.FC_SPhase[4, ThisCajaBin], CheckExtrap);
                             S21EMCal = FloatComplex.FromPolar(System.Convert.ToSingle(tempmag), System.Convert.ToSingle(tempphase));
                             tempmag = myExtrap(freqpoint, channelAccessPoint.FC_SMag[3, ThisCajaBin], CheckExtrap);
                             tempphase = myExtrap(freqpoint, channelAccessPoint.FC_SPhase[3, ThisCajaBin], CheckExtrap);
                             s22_FC = FloatComplex.FromPolar(System.Convert.ToSingle(tempmag), System.Convert.ToSingle(tempphase));
                             tempmag = myExtrap(freqpoint, channelAccessPoint.FC_SMag[7, ThisCajaBin], CheckExtrap);
                             tempphase = myExtrap(freqpoint, channelAccessPoint.FC_SPhase[7, ThisCajaBin], CheckExtrap);
                             S12EMCal = FloatComplex.FromPolar(System.Convert.ToSingle(tempmag), System.Convert.ToSingle(tempphase));
                         }
                        
                        // Same shape as the S11R formula: (raw - offset) / (row4 + row7 * (raw -
                        // offset)), computed per point in single-precision complex arithmetic.
                        measure = S22r[index] - s22_FC;
                        S22c[index] = (measure) / (S21EMCal + S12EMCal * measure);
                    }
                    break;
            }
        }
        /// <summary>
        /// Returns two end slopes of a spline's tabulated points: slope1 through the last two
        /// points and slope2 through the first two. thisFreq and chkExtr do not affect the result.
        /// </summary>
        private void myExtrapSlope(double thisFreq, NaturalCubicSpline ncs, int chkExtr, out double slope1, out double slope2)
        {
            int ncsSize = ncs.NumberOfTabulatedValues;
            // With fewer than two tabulated points no slope can be formed, so both outputs are set
            // to 0.
            if (ncsSize < 2)
            {
                slope1 = 0;
                slope2 = 0;
                return;
            }
            // xLast is the second-to-last x value and xLast2 the last, so slope1 is rise over run
            // of the final segment. For points (4,1) and (6,5), slope1 is 2.
            double xLast = ncs.GetX(ncsSize - 2);
            double xLast2 = ncs.GetX(ncsSize - 1);
            double yLast = ncs.GetY(ncsSize - 2);
            double yLast2 = ncs.GetY(ncsSize - 1);
            double xDiff = xLast2 - xLast;
            double yDiff = yLast2 - yLast;
            slope1 = yDiff / xDiff;

            // The same variables are reused for the first segment, between tabulated points 0 and
            // 1.
            xLast = ncs.GetX(0);
            xLast2 = ncs.GetX(1);
            yLast = ncs.GetY(0);
            yLast2 = ncs.GetY(1);
            xDiff = xLast2 - xLast;
            yDiff = yLast2 - yLast;
            slope2 = yDiff / xDiff;

            return;
        }
        /// <summary>
        /// Linearly extends a spline past one end of its tabulated x range. A positive chkExtr
        /// extends beyond the high end; any other value, including 0, extends below the low end.
        /// rf_FactoryCorrection only calls it with a non-zero code.
        /// </summary>
        public double myExtrap(double thisFreq, NaturalCubicSpline ncs, int chkExtr)
        {
            double retVal = 0;
            int ncsSize = ncs.NumberOfTabulatedValues;
            // With fewer than two tabulated points there is no segment to extend, so the spline's
            // own Evaluate result is returned instead.
            if (ncsSize < 2)
            {
                retVal = ncs.Evaluate(thisFreq);
            }
            else
            {
                if (chkExtr > 0)
                {

                    // Uses the line through the last two tabulated points, anchored at the last
                    // one. For points (1,10) and (2,12) and thisFreq 3, the slope is 2 and the
                    // result is 12 + (3-2)*2 = 14.
                    double xLast = ncs.GetX(ncsSize - 2);
                    double xLast2 = ncs.GetX(ncsSize - 1);
                    double yLast = ncs.GetY(ncsSize - 2);
                    double yLast2 = ncs.GetY(ncsSize - 1);
                    double xDiff = xLast2 - xLast;
                    double yDiff = yLast2 - yLast;
                    double slope = yDiff / xDiff;
                    retVal = yLast2 + ((thisFreq - xLast2) * slope);


                }
                else
                {
                    // Uses the line through the first two tabulated points. It is anchored at the
                    // second point, which lies on the same line, so the result matches anchoring
                    // at the first. For points (1,10) and (2,12) and thisFreq 0, the result is 12
                    // + (0-2)*2 = 8.
                    double xLast = ncs.GetX(0);
                    double xLast2 = ncs.GetX(1);
                    double yLast = ncs.GetY(0);
                    double yLast2 = ncs.GetY(1);
                    double xDiff = xLast2 - xLast;
                    double yDiff = yLast2 - yLast;
                    double slope = yDiff / xDiff;
                    retVal = yLast2 + ((thisFreq - xLast2) * slope);

                }
            }
            return retVal;
        }
        /// <summary>
        /// Classifies a frequency against the tabulated x range of smagmini[ibin]. It returns 1
        /// above the last x value, -1 below the first, and 0 otherwise.
        /// </summary>
        public int checkExtrap(double thisFreq, int ibin,  NaturalCubicSpline[] smagmini)
        {
            int retVal = 0;
            int ncsSize = smagmini[ibin].NumberOfTabulatedValues;
            // A spline with zero or one tabulated point always yields 0. The comparisons are
            // strict, so a frequency equal to either end point counts as in range.
            if (ncsSize > 1)
            {
                if (thisFreq > smagmini[ibin].GetX(ncsSize - 1))
                {
                    retVal = 1;
                }
                else if (thisFreq < smagmini[ibin].GetX(0))
                {
                    retVal = -1;
                }
            }
            return retVal;
        }
        /// <summary>
        /// Same classification as the array overload, but always against row 1 of
        /// channelAccessPoint.FC_SMag for the given bin. rf_FactoryCorrection uses this single
        /// result for every row it reads in that bin.
        /// </summary>
        public int checkExtrap(double thisFreq, int ibin)
        {
            int retVal = 0;
            int ncsSize = channelAccessPoint.FC_SMag[1, ibin].NumberOfTabulatedValues;
            if (ncsSize > 1)
            {
                if (thisFreq > channelAccessPoint.FC_SMag[1, ibin].GetX(ncsSize - 1))
                {
                    retVal = 1;
                }
                else if (thisFreq < channelAccessPoint.FC_SMag[1, ibin].GetX(0))
                {
                    retVal = -1;
                }
            }
            return retVal;
        }

        /// <summary>
        /// Performs the same four corrections, with the same rows and formulas, as
        /// rf_FactoryCorrection, but has no range check. Every term comes from the spline's
        /// Evaluate call, whatever the frequency.
        /// </summary>
        private void rf_FactoryCorrection_beforeJuly4_2012(MTEnum.ResponseEnum sptype, int srtindex, int npoints)
        {
            int last = srtindex+ npoints;
            double tempmag,tempphase;
            double freqpoint;
            FloatComplex s21EMCalC, s12EMCalC;
            FloatComplex s11_FC, s22_FC, S11EMCal, S21EMCal, S12EMCal, S22EMCal;
            FloatComplex measure;
            int freqIndex = 0;
            // As in rf_FactoryCorrection, response types without a case leave all output arrays
            // unchanged.
            switch (sptype)
            {               
                case MTEnum.ResponseEnum.S11R:
                    for (int index = srtindex; index < last; index++)
                    {
                        if (channelAccessPoint.ActiveSweepType == MTEnum.SweepTypeEnum.PM_PWR_SWEEP)
                        {
                            freqIndex = m_freqMap[channelAccessPoint.PostProcessingParam.PwrSwpFreqIndex];
                        }
                        else
                        {
                            freqIndex = m_freqMap[index];
                        }
                        freqpoint = channelAccessPoint.FrequencyList[freqIndex];

                            // fetch the CajaBin where data for this frequency lies
                            int ThisCajaBin = getCajaBin(freqpoint);

                        // Equation for calculating S11M is:
                        // S11E = (S11EMCal * (S11M - S11A)) / ( (S11R * (S11M-S11A)) + S11EMCAL)(see page 30 in CalOnwer's manual)
                        tempmag = channelAccessPoint.FC_SMag[1, ThisCajaBin].Evaluate(freqpoint);
                        tempphase = channelAccessPoint.FC_SPhase[1, ThisCajaBin].Evaluate(freqpoint);
                        S11EMCal = FloatComplex.FromPolar(System.Convert.ToSingle(tempmag), System.Convert.ToSingle(tempphase));
                        tempmag = channelAccessPoint.FC_SMag[0, ThisCajaBin].Evaluate(freqpoint);
                        tempphase = channelAccessPoint.FC_SPhase[0, ThisCajaBin].Evaluate(freqpoint);
                        s11_FC = FloatComplex.FromPolar(System.Convert.ToSingle(tempmag), System.Convert.ToSingle(tempphase));
                        tempmag = channelAccessPoint.FC_SMag[6, ThisCajaBin].Evaluate(freqpoint);
                        tempphase = channelAccessPoint.FC_SPhase[6, ThisCajaBin].Evaluate(freqpoint);
                        S22EMCal = FloatComplex.FromPolar(System.Convert.ToSingle(tempmag), System.Convert.ToSingle(tempphase));

                        // Uses the same formula as the extrapolating version, so for in-range
                        // frequencies both methods produce identical values.
                        measure = S11r[index]-s11_FC;
                        S11c[index] = (measure)/(S11EMCal + S22EMCal*measure);
                       
                    }
                    break;
                case MTEnum.ResponseEnum.S12R:
                    for (int index = srtindex; index < last; index++)
                     {
                         if (channelAccessPoint.ActiveSweepType == MTEnum.SweepTypeEnum.PM_PWR_SWEEP)
                         {
                             freqIndex = m_freqMap[channelAccessPoint.PostProcessingParam.PwrSwpFreqIndex];
                         }
                         else
                         {
                             freqIndex = m_freqMap[index];
                         }
                         freqpoint = channelAccessPoint.FrequencyList[freqIndex];
                        
                         // fetch the CajaBin where data for this frequency lies
                        int ThisCajaBin = getCajaBin(freqpoint);

                        // Equation for calculating S12M is:
                        // S12E = (S12M/S21EMCal) 
                        tempmag = channelAccessPoint.FC_SMag[5, ThisCajaBin].Evaluate(freqpoint);
                        tempphase = channelAccessPoint.FC_SPhase[5, ThisCajaBin].Evaluate(freqpoint);
                        s21EMCalC = FloatComplex.FromPolar(System.Convert.ToSingle(tempmag), System.Convert.ToSingle(tempphase));
                        S12c[index] = S12r[index] / s21EMCalC;
                       
                     }
                    break;
                case MTEnum.ResponseEnum.S21R:
                    for (int index = srtindex; index < last; index++)
                      {
                          if (channelAccessPoint.ActiveSweepType == MTEnum.SweepTypeEnum.PM_PWR_SWEEP)
                          {
                              freqIndex = m_freqMap[channelAccessPoint.PostProcessingParam.PwrSwpFreqIndex];
                          }
                          else
                          {
                              freqIndex = m_freqMap[index];
                          }
                         freqpoint = channelAccessPoint.FrequencyList[freqIndex];
                        
                         // fetch the CajaBin where data for this frequency lies
                         int ThisCajaBin = getCajaBin(freqpoint);

                         // Equation for calculating S21M is:
                         // S21E = (S21M/S12EMCal) 
                         tempmag = channelAccessPoint.FC_SMag[2, ThisCajaBin].Evaluate(freqpoint);
                         tempphase = channelAccessPoint.FC_SPhase[2, ThisCajaBin].Evaluate(freqpoint);
                         s12EMCalC = FloatComplex.FromPolar(System.Convert.ToSingle(tempmag), System.Convert.ToSingle(tempphase));
                         S21c[index] = S21r[index] / s12EMCalC;                          
                    }
                    break;
                case MTEnum.ResponseEnum.S22R:
                    for (int index = srtindex; index < last; index++)
                    {
                        
                        if (channelAccessPoint.ActiveSweepType == MTEnum.SweepTypeEnum.PM_PWR_SWEEP)
                        {
                            freqIndex = m_freqMap[channelAccessPoint.PostProcessingParam.PwrSwpFreqIndex];
                        }
                        else
                        {
                            freqIndex = m_freqMap[index];
                        }
                        freqpoint = channelAccessPoint.FrequencyList[freqIndex];

                         // fetch the CajaBin where data for this frequency lies
                         int ThisCajaBin = getCajaBin(freqpoint);
                                                  
                        // Equation for calculating S22M is:
                        // S22E = (S22EMCal*(S22M - S12LD))/ ( (S22R*(S22M - S12LD)) + S21RT * S12RT) 
                         tempmag = channelAccessPoint.FC_SMag[4, ThisCajaBin].Evaluate(freqpoint);
                         tempphase = channelAccessPoint.FC_SPhase[4, ThisCajaBin].Evaluate(freqpoint);
                         S21EMCal = FloatComplex.FromPolar(System.Convert.ToSingle(tempmag), System.Convert.ToSingle(tempphase));
                         tempmag = channelAccessPoint.FC_SMag[3, ThisCajaBin].Evaluate(freqpoint);
                         tempphase = channelAccessPoint.FC_SPhase[3, ThisCajaBin].Evaluate(freqpoint);
                         s22_FC = FloatComplex.FromPolar(System.Convert.ToSingle(tempmag), System.Convert.ToSingle(tempphase));
                         tempmag = channelAccessPoint.FC_SMag[7, ThisCajaBin].Evaluate(freqpoint);
                         tempphase = channelAccessPoint.FC_SPhase[7, ThisCajaBin].Evaluate(freqpoint);
                         S12EMCal = FloatComplex.FromPolar(System.Convert.ToSingle(tempmag), System.Convert.ToSingle(tempphase));

                        // Rows 4, 3 and 7 are combined exactly as in the S22R case of
                        // rf_FactoryCorrection.
                        measure = S22r[index] - s22_FC;
                        S22c[index] = (measure) / (S21EMCal + S12EMCal * measure);
                    }
                    break;
            }
        }




        /// <summary>
        /// Maps a sweep index to an index into the frequency list. In a power sweep with a channel
        /// present, it returns PwrSwpFreqIndex itself without passing it through m_freqMap, whereas
        /// the correction loops do pass it through m_freqMap.
        /// </summary>
        protected int get_imap(int index) {
            int freqIndex;
            int indexIn = index;

            // When channelAccessPoint is null the sweep type cannot be read, so the plain
            // m_freqMap lookup is used.
            if (channelAccessPoint != null)
                if (channelAccessPoint.ActiveSweepType == MTEnum.SweepTypeEnum.PM_PWR_SWEEP)
                {
                    indexIn = channelAccessPoint.PostProcessingParam.PwrSwpFreqIndex;
                    freqIndex = indexIn;
                }
                else
                {
                    freqIndex = m_freqMap[indexIn];
                }
            else
                freqIndex = m_freqMap[indexIn];
            return freqIndex;
        }
        /// <summary>
        /// A simpler correction that keeps only the divisor and offset terms. S11 and S22 drop the
        /// second denominator term used by rf_FactoryCorrection. There is no range check and no
        /// power-sweep branch.
        /// </summary>
        private void rf_FactoryCorrection_ResponseCal(MTEnum.ResponseEnum sptype, int srtindex, int npoints)
        {
            int last = srtindex+ npoints;
            double tempmag,tempphase;
            double freqpoint;
            FloatComplex s21EMCalC, s12EMCalC;
            FloatComplex s11_FC, s22_FC, S11EMCal, S21EMCal;
            FloatComplex measure;
            int freqIndex = 0;
            
            switch (sptype)
            {               
                case MTEnum.ResponseEnum.S11R:
                    for (int index = srtindex; index < last; index++)
                    {
                        // Every point is mapped through m_freqMap by its own index, even during a
                        // power sweep.
                        freqIndex = m_freqMap[index];

                        freqpoint = channelAccessPoint.FrequencyList[freqIndex];
                        // fetch the CajaBin where data for this frequency lies
                        int ThisCajaBin = getCajaBin(freqpoint);
                        // Equation for calculating S11M is:
                        // S11E = (S11EMCal * (S11M - S11A)) / ( (S11R * (S11M-S11A)) + S11EMCAL)(see page 30 in CalOnwer's manual)
                        tempmag = channelAccessPoint.FC_SMag[1, ThisCajaBin].Evaluate(freqpoint);
                        tempphase = channelAccessPoint.FC_SPhase[1, ThisCajaBin].Evaluate(freqpoint);
                        S11EMCal = FloatComplex.FromPolar(System.Convert.ToSingle(tempmag), System.Convert.ToSingle(tempphase));
                        tempmag = channelAccessPoint.FC_SMag[0, ThisCajaBin].Evaluate(freqpoint);
                        tempphase = channelAccessPoint.FC_SPhase[0, ThisCajaBin].Evaluate(freqpoint);
                        s11_FC = FloatComplex.FromPolar(System.Convert.ToSingle(tempmag), System.Convert.ToSingle(tempphase));
                        // With offset 0.1 and row-1 term 0.8 (both real), a raw 0.5 becomes (0.5 -
                        // 0.1) / 0.8 = 0.5.
                        S11c[index] = (S11r[index] - s11_FC) / (S11EMCal); // Take out port 2 for ResponseCal
                    }
                    break;
                case MTEnum.ResponseEnum.S12R:
                     for (int index=srtindex;index<last;index++)
                     {
                         freqIndex = m_freqMap[index];

                         freqpoint = channelAccessPoint.FrequencyList[freqIndex];
                         // fetch the CajaBin where data for this frequency lies
                         int ThisCajaBin = getCajaBin(freqpoint);
                        // Equation for calculating S12M is:
                        // S12E = (S12M/S21EMCal) 
                        tempmag = channelAccessPoint.FC_SMag[5, ThisCajaBin].Evaluate(freqpoint);
                        tempphase = channelAccessPoint.FC_SPhase[5, ThisCajaBin].Evaluate(freqpoint);
                        s21EMCalC = FloatComplex.FromPolar(System.Convert.ToSingle(tempmag), System.Convert.ToSingle(tempphase));
                        // Identical to the S12R case of the full correction: the raw value divided
                        // by the row-5 term.
                        S12c[index] = S12r[index] / s21EMCalC;
                        
                    }
                    break;
                case MTEnum.ResponseEnum.S21R:
                      for (int index=srtindex;index<last;index++)
                      {
                         freqIndex = m_freqMap[index];

                         freqpoint = channelAccessPoint.FrequencyList[freqIndex];
                         // fetch the CajaBin where data for this frequency lies
                         int ThisCajaBin = getCajaBin(freqpoint);
                         // Equation for calculating S21M is:
                         // S21E = (S21M/S12EMCal) 
                         tempmag = channelAccessPoint.FC_SMag[2, ThisCajaBin].Evaluate(freqpoint);
                         tempphase = channelAccessPoint.FC_SPhase[2, ThisCajaBin].Evaluate(freqpoint);
                         s12EMCalC = FloatComplex.FromPolar(System.Convert.ToSingle(tempmag), System.Convert.ToSingle(tempphase));
                         // Identical to the S21R case of the full correction: the raw value
                         // divided by the row-2 term.
                         S21c[index] = S21r[index] / s12EMCalC;                          
                    }
                    break;
                case MTEnum.ResponseEnum.S22R:
                    for (int index=srtindex;index<last;index++)
                    {
                        freqIndex = m_freqMap[index];
                        freqpoint = channelAccessPoint.FrequencyList[freqIndex];
                         // fetch the CajaBin where data for this frequency lies
                         int ThisCajaBin = getCajaBin(freqpoint);
                        // Equation for calculating S22M is:
                        // S22E = (S22EMCal*(S22M - S12LD))/ ( (S22R*(S22M - S12LD)) + S21RT * S12RT) 
                         tempmag = channelAccessPoint.FC_SMag[4, ThisCajaBin].Evaluate(freqpoint);
                         tempphase = channelAccessPoint.FC_SPhase[4, ThisCajaBin].Evaluate(freqpoint);
                         S21EMCal = FloatComplex.FromPolar(System.Convert.ToSingle(tempmag), System.Convert.ToSingle(tempphase));
                         tempmag = channelAccessPoint.FC_SMag[3, ThisCajaBin].Evaluate(freqpoint);
                         tempphase = channelAccessPoint.FC_SPhase[3, ThisCajaBin].Evaluate(freqpoint);
                         s22_FC = FloatComplex.FromPolar(System.Convert.ToSingle(tempmag), System.Convert.ToSingle(tempphase));

                        // Only rows 3 and 4 are read; row 7 is not needed because the result is
                        // simply (raw - row3) / row4.
                        measure = S22r[index] - s22_FC;
                        S22c[index] = (measure / S21EMCal); // Take out port 2
                    }
                    break;
            }
        }

        /// <summary>
        /// Returns c11*c22 - c21*c12 in double-precision complex arithmetic. For the real matrix
        /// with rows (1,2) and (3,4), the result is 4 - 6 = -2.
        /// </summary>
        protected DoubleComplex calculate_determinant2x2(DoubleComplex c11, DoubleComplex c12,
            DoubleComplex c21, DoubleComplex c22)
        {
            DoubleComplex term1 = c11 * c22;
            DoubleComplex term2 = c21 * c12;
            DoubleComplex det = term1 - term2;
            return det ;
        }
        /// <summary>
        /// Single-precision overload of the same determinant, used when the inputs are FloatComplex
        /// values.
        /// </summary>
        protected FloatComplex calculate_determinant2x2(FloatComplex c11, FloatComplex c12,
            FloatComplex c21, FloatComplex c22)
        {
            FloatComplex term1 = c11 * c22;
            FloatComplex term2 = c21 * c12;
            FloatComplex det = term1 - term2;
            return det;
        }

        #region HASHTABLE

        /// <summary>
        /// Allows other functions to input data into the hashtable for this object
        /// </summary>
        /// <param name="dataReference">string aliasing the data reference</param>
        /// <param name="dataSet">data set to be entered into this hashtable</param>
        public void DataIn(string dataReference, DoubleComplexVector dataSet)
        {
            // A direct key match takes priority. The alias table is consulted only when the key
            // itself is absent.
            if (m_HashTable.ContainsKey(dataReference))//Check that the string is one of the possible references
            {
                // The entry must already hold a FloatComplexVector, or the cast throws. The values
                // are written into that existing object, so the table keeps the same vector
                // instance.
                FloatComplexVector tempVec = (FloatComplexVector)m_HashTable[dataReference];//Get the Vector referenced
                // Copies exactly NPoints values, regardless of either vector's length, so both the
                // input and the stored vector must hold at least NPoints elements.
                for (int i = 0; i < NPoints; i++)//Loop through NPoints and set each value equal to supplied data
                    tempVec[i] = new FloatComplex(dataSet[i].Real, dataSet[i].Imag);
            }
            else if (m_aliasTable != null && m_aliasTable.ContainsKey(dataReference) && m_HashTable.ContainsKey(m_aliasTable[dataReference]))
            {
                // The alias is resolved to a real key and the data is written into the vector
                // stored under that key. The branch is taken only when both the alias and its
                // target exist.
                FloatComplexVector tempVec = (FloatComplexVector)m_HashTable[m_aliasTable[dataReference]];//Get the Vector referenced
                for (int i = 0; i < NPoints; i++)//Loop through NPoints and set each value equal to supplied data
                    tempVec[i] = new FloatComplex(dataSet[i].Real, dataSet[i].Imag);

            }
            else
                throw new CalException("DataIn function does not know " + dataReference);
        }

        /// <summary>
        /// Stores a single-precision copy of a double-complex vector under the key, sized to the
        /// input's length. Any entry already under that key is replaced by a new object rather than
        /// overwritten in place.
        /// </summary>
        private void NewDataIn(string dataReference, DoubleComplexVector dataSet)
       {

            if (m_HashTable.ContainsKey(dataReference))
            {
                // The existing entry is removed first because adding a key that is already present
                // is rejected. Holders of the old vector keep its old contents.
                m_HashTable.Remove(dataReference);
                FloatComplexVector tempboy = new FloatComplexVector(dataSet.Length);
                for (int index = 0; index < dataSet.Length; index++)
                {
                    tempboy[index] = new FloatComplex(dataSet[index].Real, dataSet[index].Imag);
                   
                }
                m_HashTable.Add(dataReference, tempboy);
            }
            else
            {
                // For a new key the copy is built the same way; an empty input stores an empty
                // vector.
                FloatComplexVector tempboy = new FloatComplexVector(dataSet.Length);
                for (int index = 0; index < dataSet.Length; index++)
                {
                    tempboy[index] = new FloatComplex(dataSet[index].Real, dataSet[index].Imag);
                }
                m_HashTable.Add(dataReference, tempboy);
            }
            
        }


        /// <summary>
        /// Stores an element-by-element copy of the array under the key, so later changes to the
        /// caller's array do not reach the table.
        /// </summary>
        private void NewDataIn(string dataReference, ref double[] dataSet)
        {
            if (m_HashTable.ContainsKey(dataReference))
            {
                // Removal before Add lets the key be reused; the replacement array has exactly the
                // new input's length.
                m_HashTable.Remove(dataReference);
                double[] boy = new double[dataSet.Length];
                for (int index = 0; index < dataSet.Length; index++)
                {
                    boy[index] = dataSet[index];

                }
                m_HashTable.Add(dataReference, boy);
            }
            else
            {
                double[] boy = new double[dataSet.Length];
                for (int index = 0; index < dataSet.Length; index++)
                {
                    boy[index] = dataSet[index];
                }
                m_HashTable.Add(dataReference, boy);
            }

        }

        /// <summary>
        /// Copies a list of doubles into a new DoubleVector of the same count and stores it under
        /// the key, replacing any previous entry.
        /// </summary>
        private void NewDataIn(string dataReference, List<double> dataSet)
        {
            int size = dataSet.Count;
            if (m_HashTable.ContainsKey(dataReference))
            {
                m_HashTable.Remove(dataReference);
                DoubleVector tempVector = new DoubleVector(size);
                for (int index = 0; index < size; index++)
                {
                    tempVector[index] = dataSet[index];

                }
                m_HashTable.Add(dataReference, tempVector);
            }
            else
            {
                DoubleVector tempVector = new DoubleVector(size);
                for (int index = 0; index < size; index++)
                {
                    tempVector[index] = dataSet[index];
                }
                m_HashTable.Add(dataReference, tempVector);
            }

        }

        /// <summary>
        /// Unlike the NewDataIn list overload, stores a new List of doubles rather than a
        /// DoubleVector, so readers of this key must expect a List.
        /// </summary>
        private void NewFreqIn(string dataReference, List<double> dataSet)
        {
            int size = dataSet.Count;
            if (m_HashTable.ContainsKey(dataReference))
            {
                // The old list is dropped and a separate copy added, so changes to the caller's
                // list after this call do not affect the stored one.
                m_HashTable.Remove(dataReference);
                List<double> tempVector = new List<double>(size);
                for (int index = 0; index < size; index++)
                {
                    tempVector.Add(dataSet[index]);

                }
                m_HashTable.Add(dataReference, tempVector);
            }
            else
            {
                List<double> tempVector = new List<double>(size);
                for (int index = 0; index < size; index++)
                {
                    tempVector.Add(dataSet[index]);
                }
                m_HashTable.Add(dataReference, tempVector);
            }

        }


        /// <summary>
        /// Stores a copy of a DoubleVector under the key, sized to the input's Length. Any existing
        /// entry under that key is replaced.
        /// </summary>
        private void NewDataIn(string dataReference, ref DoubleVector dataSet)
        {
            if (m_HashTable.ContainsKey(dataReference))
            {
                m_HashTable.Remove(dataReference);
                DoubleVector tempVector = new DoubleVector(dataSet.Length);
                for (int index = 0; index < dataSet.Length; index++)
                {
                    tempVector[index] = dataSet[index];

                }
                m_HashTable.Add(dataReference, tempVector);
            }
            else
            {
                DoubleVector tempVector = new DoubleVector(dataSet.Length);
                for (int index = 0; index < dataSet.Length; index++)
                {
                    tempVector[index] = dataSet[index];
                }
                m_HashTable.Add(dataReference, tempVector);
            }

        }

        /// <summary>
        /// Stores a copy of a FloatComplexVector under the key. Unlike the private overloads this
        /// one is protected, and because it copies the values the caller may keep changing its own
        /// vector.
        /// </summary>
        protected void NewDataIn(string dataReference, ref FloatComplexVector dataSet)
        {

            if (m_HashTable.ContainsKey(dataReference))
            {
                // The previous vector is removed and a new one added, so code still holding the
                // old instance will not see the new values.
                m_HashTable.Remove(dataReference);
                FloatComplexVector tempboy = new FloatComplexVector(dataSet.Length);
                for (int index = 0; index < dataSet.Length; index++)
                {
                    tempboy[index] = dataSet[index];
                }
                m_HashTable.Add(dataReference, tempboy);
            }
            else
            {
                FloatComplexVector tempboy = new FloatComplexVector(dataSet.Length);
                for (int index = 0; index < dataSet.Length; index++)
                {
                    tempboy[index] = dataSet[index];
                }
                m_HashTable.Add(dataReference, tempboy);
            }

        }





        #endregion
    }
}
