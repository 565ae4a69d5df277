/*
 * Estimates the electrical length and the loss of a reference line from measured complex trace
 * data for rotation calibration. The sweep methods build a frequency list, adjust it for
 * microstrip or waveguide lines where needed, and fit phase or relative dB magnitude against
 * frequency with an NMath least-squares line that has an intercept, taking the slope as the
 * result. The CW methods average at most three points instead. Both loss methods and the CW length
 * method pass their result through a response rule that halves it for certain trace ratios. The
 * fitting methods write the shared ppData field before reading it, and the trace-based ones take
 * their point count from GetAppPoints.
 */
using AC_MiddleTierPublic;
using static AC_MiddleTierPublic.MTEnum;
using AC_MiddleTierPublic.PostProcessing;
using CenterSpace.NMath.Core;
using System;
using System.Collections.Generic;

namespace Rendalor.Calibration
{
	public partial class BaseCal
	{
        /// <summary>
        /// Halves the distance in two cases: a ReflectionTransmission trace whose numerator and
        /// denominator form one of the listed wave pairs, in either order, or a trace of one of the
        /// four listed E_ response types. Every other trace returns the distance unchanged. For
        /// example, 0.04 on an S11A/S31A trace becomes 0.02.
        /// </summary>
        private double GetAppropriateDistanceForAutoLengthBasedOnResponse(int myTrace, double distance)
        {
            ResponseEnum response = channelAccessPoint.TraceCollection[myTrace].TraceResponseName;
            // The casts run before the switch, so the trace's Response must implement
            // IResponseSetting even when its response type falls through to the default branch.
            ParamDefEnum numerator = ((IResponseSetting)channelAccessPoint.TraceCollection[myTrace].Response).Numerator;
            ParamDefEnum denominator = ((IResponseSetting)channelAccessPoint.TraceCollection[myTrace].Response).Denominator;
            double ret = distance;
            switch (response)
            {
                case ResponseEnum.ReflectionTransmission:
                    if ((numerator == ParamDefEnum.S11A && denominator == ParamDefEnum.S31A)
                        || (numerator == ParamDefEnum.S31A && denominator == ParamDefEnum.S11A)
                        || (numerator == ParamDefEnum.Wave21 && denominator == ParamDefEnum.Wave41)
                        || (numerator == ParamDefEnum.Wave41 && denominator == ParamDefEnum.Wave21)
                        || (numerator == ParamDefEnum.Wave51 && denominator == ParamDefEnum.Wave71)
                        || (numerator == ParamDefEnum.Wave71 && denominator == ParamDefEnum.Wave51)
                        || (numerator == ParamDefEnum.Wave61 && denominator == ParamDefEnum.Wave81)
                        || (numerator == ParamDefEnum.Wave81 && denominator == ParamDefEnum.Wave61))
                    {
                        ret /= 2;
                    }
                    break;
                case ResponseEnum.E_PM_1P_tr:
                case ResponseEnum.E_TM_31S_tr:
                case ResponseEnum.E_PM_3P_tr:
                case ResponseEnum.E_PM_3P:
                    ret /= 2;
                    break;
                default:
                    break;
            }
            return ret;
        }

        /// <summary>
        /// Uses the same halving rule as the distance version, plus four more
        /// ReflectionTransmission pairs. A wave over Wave111024 counts only when the driving port
        /// matches that wave's listed port, so S31A over Wave111024 driven from Port_2 keeps the
        /// full loss.
        /// </summary>
        private double GetAppropriateLossForAutoLossBasedOnResponse(int myTrace, double loss)
        {
            ResponseEnum response = channelAccessPoint.TraceCollection[myTrace].TraceResponseName;
            ParamDefEnum numerator = ((IResponseSetting)channelAccessPoint.TraceCollection[myTrace].Response).Numerator;
            ParamDefEnum denominator = ((IResponseSetting)channelAccessPoint.TraceCollection[myTrace].Response).Denominator;
            PortNumberEnum drivingPort = ((IResponseSetting)channelAccessPoint.TraceCollection[myTrace].Response).DrivingPort;
            double ret = loss;
            switch (response)
            {
                case ResponseEnum.ReflectionTransmission:
                    if ((numerator == ParamDefEnum.S11A && denominator == ParamDefEnum.S31A)
                        || (numerator == ParamDefEnum.S31A && denominator == ParamDefEnum.S11A)
                        || (numerator == ParamDefEnum.Wave21 && denominator == ParamDefEnum.Wave41)
                        || (numerator == ParamDefEnum.Wave41 && denominator == ParamDefEnum.Wave21)
                        || (numerator == ParamDefEnum.Wave51 && denominator == ParamDefEnum.Wave71)
                        || (numerator == ParamDefEnum.Wave71 && denominator == ParamDefEnum.Wave51)
                        || (numerator == ParamDefEnum.Wave61 && denominator == ParamDefEnum.Wave81)
                        || (numerator == ParamDefEnum.Wave81 && denominator == ParamDefEnum.Wave61)
                        || (numerator == ParamDefEnum.S31A && denominator == ParamDefEnum.Wave111024 && drivingPort == PortNumberEnum.Port_1)
                        || (numerator == ParamDefEnum.Wave41 && denominator == ParamDefEnum.Wave111024 && drivingPort == PortNumberEnum.Port_2)
                        || (numerator == ParamDefEnum.Wave71 && denominator == ParamDefEnum.Wave111024 && drivingPort == PortNumberEnum.Port_3)
                        || (numerator == ParamDefEnum.Wave81 && denominator == ParamDefEnum.Wave111024 && drivingPort == PortNumberEnum.Port_4)
                        )
                    {
                        ret /= 2;
                    }
                    break;
                case ResponseEnum.E_PM_1P_tr:
                case ResponseEnum.E_TM_31S_tr:
                case ResponseEnum.E_PM_3P_tr:
                case ResponseEnum.E_PM_3P:
                    ret /= 2;
                    break;
                default:
                    break;
            }
            return ret;
        }

		/// <summary>
		/// Parses SA_str into two-port data, thins the S21 points to roughly 500, and fits their
		/// phase against frequency. The slope becomes a length: phase falls as 2π·f·d/c, so d =
		/// -slope·Light_Speed/(2π).
		/// </summary>
		public double RotatationAutoLength_TestFunction_New(string SA_str)
		{
			try
			{
				// freqList must hold at least as many entries as S21, because it is indexed up to
				// S21.Count - 1.
				MTS2PData data = new MTS2PData(SA_str, SnPSetups);

				List<double> freqList = data.FreqList;
				List<FloatComplex> pList21 = data.S21;
				int startPos = 0;
				int size = pList21.Count;
				int size2 = pList21.Count;
				int thresh = 500;
                int factor = 1;
                // The stride grows by one for every full 500 points. For example, 1601 points give
                // factor 4 and size 1 + 400 = 401, which matches the 401 indices 0, 4, ..., 1600.
                factor = 1 + (int)Math.Floor((double)size / thresh);
                size = 1 + (int)Math.Floor((double)size2 / factor);
				double d = 0;
				ppData = pList21;
				
				List<double> fList;
				fList = new List<double>(size);
				for (int i = 0; i < size2; i += factor)
				{
					fList.Add(freqList[i]);
				}
				// The formula overcounts when the point count is a multiple of factor. For
				// example, 500 points give factor 2 and size 251, but indices 0, 2, ..., 498 yield
				// only 250, so size is taken from the list actually built.
				if (fList.Count != size) size = fList.Count;

				DoubleMatrix x201 = new DoubleMatrix(size, 1);
				DoubleVector y201 = new DoubleVector(size);
				DoubleVector diel = new DoubleVector(size);
				DoubleVector ang0 = new DoubleVector(size);
				DoubleVector tmpy0 = new DoubleVector(size);
				List<double> angList = new List<double>(size2);				

				// angList receives one value per original point, so the loop below reads it at the
				// same stride used to build fList.
				unwrap_dj_fast_rad(ppData, angList);
				y201[0] = angList[startPos];
				x201[0, 0] = fList[startPos];
				int c = 1;
				for (int i = startPos + factor; i < startPos + size2; i += factor)
				{
					y201[c] = angList[i];
					// fList is already thinned, so it is indexed by c, while angList is indexed by
					// the original position i = c·factor.
					x201[c, 0] = fList[c];
					c++;
				}
				// The true flag adds an intercept column, so X[0] is the intercept and X[1] is the
				// phase slope per frequency unit.
				DoubleLeastSquares lsq201 = new DoubleLeastSquares(x201, y201, true);
				double d0 = lsq201.X[0];
				double d1 = lsq201.X[1];
				// Setting the shared RpDiel1 to 1 makes the square-root divisor neutral, which
				// gives a free-space length, and leaves RpDiel1 at 1 for later readers.
				RpDiel1 = 1;
				d = -d1 * Light_Speed / Math.Sqrt(RpDiel1) / (2.0 * Math.PI);
                
				return d;
			}
			catch
			{
				// Any failure, from parsing to the fit, reaches the caller only as this
				// CalException with a fixed message.
				throw new CalException("BaseCal.RotationAutoLength: Processing Error");
			}
		}

        /// <summary>
        /// Estimates length the same way as the new variant, but over every S21 point with no
        /// thinning. It takes each point's Arg, passes the whole vector through unwrap_dj with a π
        /// argument, and fits that output.
        /// </summary>
        public double RotatationAutoLength_TestFunction_Old(string SA_str)
		{
			try
			{
                MTS2PData data = new MTS2PData(SA_str, SnPSetups);
                List<double> freqList = data.FreqList;
                List<FloatComplex> pList21 = data.S21;
                
				int startPos = 0;
				int size = pList21.Count;
				int size2 = pList21.Count;
				int thresh = 1;
				if (size > size2) size = size2;
				double d = 0;
				ppData = pList21;

				List<double> fList;
				fList = new List<double>(size);
				for (int i = 0; i < size; i += thresh)
				{
                    fList.Add(freqList[i]);
				}

				DoubleMatrix x201 = new DoubleMatrix(size, 1);
				DoubleVector y201 = new DoubleVector(size);
				DoubleVector diel = new DoubleVector(size);
				DoubleVector ang0 = new DoubleVector(size);
				DoubleVector tmpy0 = new DoubleVector(size);

				y201[0] = (double)NMathFunctions.Arg(ppData[startPos]);
				x201[0, 0] = fList[startPos];
				int c = 1;
				for (int i = startPos + 1; i < startPos + size; i += 1)
				{
					y201[c] = (double)NMathFunctions.Arg(ppData[i]);
					x201[c, 0] = fList[c];
					c++;
				}
				unwrap_dj(y201, out tmpy0, Math.PI);
				// The fit reads tmpy0, the output of unwrap_dj, not the raw angles left in y201.
				DoubleLeastSquares lsq201 = new DoubleLeastSquares(x201, tmpy0, true);
				double d0 = lsq201.X[0];
				double d1 = lsq201.X[1];
                RpDiel1 = 1;
				d = -d1 * Light_Speed / Math.Sqrt(RpDiel1) / (2.0 * Math.PI);

				return d;
			}
			catch
			{
				throw new CalException("BaseCal.RotationAutoLength: Processing Error");
			}
		}

		/// <summary>
		/// Estimates length in CW mode from at most three points, without a slope fit: it averages
		/// their raw phase angles and treats the mean as the phase at the first frequency. For
		/// example, a mean of -π/2 gives Light_Speed/(4·fList[0]), a quarter wavelength, before any
		/// dielectric division or halving.
		/// </summary>
		private double RotatationAutoLengthCW(IReferencePlane myRefPlane, int myTrace, List<FloatComplex> myTraceData)
		{
			int startPos = 0;
			int size = GetAppPoints;
            // Caps size at three. GetAppPoints must still be at least one, because y201[0] and
            // fList[0] are read unconditionally.
            int apply_points = 3;
			if (size > apply_points)
			{
				size = apply_points;
			}
			double dist = 0;
			ppData = myTraceData;

			// Stored in the shared RpDiel1 field. Only lines that are neither microstrip nor
			// waveguide divide by its square root below.
			RpDiel1 = myRefPlane.DielectricVal;
			DoubleVector y201 = new DoubleVector(size);
			DoubleVector diel = new DoubleVector(size);
			DoubleVector ang0 = new DoubleVector(size);
			List<double> fList;
			fList = new List<double>(size);
			for (int i = 0; i < size; i++)
			{
				// FrequencyIndexes maps each application point to its position in FrequencyList,
				// so the first size application points supply the frequencies.
				fList.Add(channelAccessPoint.FrequencyList[channelAccessPoint.FrequencyIndexes[i]]);
			}
			// For microstrip and waveguide lines, the line parameters are loaded first and fList
			// is passed through the matching adjust call. RpDiel1 is then not applied again at the
			// end.
			if (myRefPlane.LineType == LineType.Microstrip)
			{
				MicroStripDataIn(LineTypeParameters.MicroStripDielectric, myRefPlane.MicroStripParams.EffectiveDielectric);
				MicroStripDataIn(LineTypeParameters.MicroStripWidth, myRefPlane.MicroStripParams.StripWidth);
				MicroStripDataIn(LineTypeParameters.SubstrateDielectric, myRefPlane.MicroStripParams.SubstrateDielectric);
				MicroStripDataIn(LineTypeParameters.SubstrateThickness, myRefPlane.MicroStripParams.SubstrateThickness);
				MicroStripDataIn(LineTypeParameters.ImpedanceValue, myRefPlane.MicroStripParams.Impedance);
				adjustMSFreq(fList);
			}
			if (myRefPlane.LineType == LineType.WaveGuide)
			{
				WaveGuideDataIn(LineTypeParameters.WaveGuideDielectric, myRefPlane.WaveGuideParams.Dielectric);
				WaveGuideDataIn(LineTypeParameters.CutoffFreq, myRefPlane.WaveGuideParams.CutOffFrequency);
				adjustWGFreq(fList);
			}

			y201[0] = (double)NMathFunctions.Arg(ppData[startPos]);
			int c = 1;
			for (int i = startPos + 1; i < startPos + size; i += 1)
			{
				y201[c] = (double)NMathFunctions.Arg(ppData[i]);
				c++;
			}
			// Arg returns angles in (-π, π] without unwrapping, so |dist| stays within half a
			// wavelength at fList[0] before any dielectric division.
			double meanAng = NMathFunctions.Mean(y201);
			dist = 0;
            dist = -meanAng * Light_Speed / (2.0 * Math.PI) / fList[0];
            if (myRefPlane.LineType != LineType.Microstrip && myRefPlane.LineType != LineType.WaveGuide)
                dist /= Math.Sqrt(RpDiel1);
            dist = GetAppropriateDistanceForAutoLengthBasedOnResponse(myTrace, dist);
			return dist;
		}

        /// <summary>
        /// Calculate Auto loss for Rotation in all cases <CW and Sweep> for Bandpass, Lowpass, Highpass, Stopband <CW mode (PowerSearch/power slope)/CW Sweep/Only Sweep
        /// </summary>
        /// <param name="myRefPlane">current ArPlane setup object parameters</param>
        /// <param name="activeSetup">activeSetup object</param>
        /// <param name="myTrace">current trace no</param>
        /// <param name="myTraceData">current Trace Data</param>		
        /// <returns></returns>
        public double RotationAutoLoss(IReferencePlane myRefPlane, IReferencePlaneSetup activeSetup, int myTrace, List<FloatComplex> myTraceData)
        {
            // In a sweep, fits relative dB magnitude of the first (up to 500) points against a
            // power-law frequency term and returns the fitted coefficient as the loss.
            try
            {
                bool suppressMismatch = activeSetup.SuppressMismatch;
                float exponentval = activeSetup.ExponentVal;

                // PowerSweep and CW-on skip the fit and use the CW average. PowerSweepCW, checked
                // below, still fits.
                if (channelAccessPoint.ActiveSweepType == SweepTypeEnum.PowerSweep ||
                    channelAccessPoint.CwMode.IsCwOn)
                {
                    return RotatationAutoLossCW(activeSetup, myTrace, myTraceData);
                }
                int startPos = 0;
				int size = GetAppPoints;
                writeStandard("myTraceData_base", myTraceData, size);
				int thresh = 500;
                int step = 1;
				// At most the first 500 points are used, and they are not thinned because step
				// stays 1.
				if (size > thresh)
				{
					size = thresh;
				}
				double loss = 0;
				ppData = myTraceData;

				List<double> fList;
				fList = new List<double>(size);
				if (channelAccessPoint.ActiveSweepType == SweepTypeEnum.PowerSweepCW)
				{
                    for (int i = 0; i < size; i += step)
                    {
                        // In this mode every entry is the same frequency, the one at
                        // PwrSwpFreqIndex, repeated size times.
                        fList.Add(channelAccessPoint.FrequencyList[channelAccessPoint.PostProcessingParam.PwrSwpFreqIndex]);
                    }
				}
				else
				{
                    for (int i = 0; i < size; i += step)
                    {
                        fList.Add(channelAccessPoint.FrequencyList[channelAccessPoint.FrequencyIndexes[i]]);
                    }
				}
				if (myRefPlane.LineType == LineType.Microstrip)
				{
					MicroStripDataIn(LineTypeParameters.MicroStripDielectric, myRefPlane.MicroStripParams.EffectiveDielectric);
					MicroStripDataIn(LineTypeParameters.MicroStripWidth, myRefPlane.MicroStripParams.StripWidth);
					MicroStripDataIn(LineTypeParameters.SubstrateDielectric, myRefPlane.MicroStripParams.SubstrateDielectric);
					MicroStripDataIn(LineTypeParameters.SubstrateThickness, myRefPlane.MicroStripParams.SubstrateThickness);
					MicroStripDataIn(LineTypeParameters.ImpedanceValue, myRefPlane.MicroStripParams.Impedance);
					adjustMSFreq(fList);
				}
				if (myRefPlane.LineType == LineType.WaveGuide)
				{
					WaveGuideDataIn(LineTypeParameters.WaveGuideDielectric, myRefPlane.WaveGuideParams.Dielectric);
					WaveGuideDataIn(LineTypeParameters.CutoffFreq, myRefPlane.WaveGuideParams.CutOffFrequency);
					adjustWGFreq(fList);
				}
				DoubleMatrix x201 = new DoubleMatrix(size, 1);
				DoubleVector y201 = new DoubleVector(size);
				// Both axes are measured from the first point, so row 0 is (0, 0) and y0, the
				// first point's dB level, is the reference.
				double x0 = fList[startPos];
				double y0 = 20 * NMathFunctions.Log10(NMathFunctions.Abs(ppData[startPos]));

				x201[0, 0] = 0;
				y201[0] = 0;

				int c = 1;
				for (int i = startPos + step; i < startPos + size; i += 1)
				{
					// The model is dB change = loss·(1 - (f/f0)^n), with n = ExponentVal. With n =
					// 0.5 and f = 4·f0, x = -1, so a fitted loss of 0.5 predicts a point 0.5 dB
					// below the first.
					x201[c, 0] = 1 - NMathFunctions.Pow(fList[c] / x0, exponentval);
                    y201[c] = 20 * NMathFunctions.Log10(NMathFunctions.Abs((ppData[i]))) - y0;
                    c++;
				}
                writeRotation("auto_loss", ppData, channelAccessPoint.FrequencyList, size);

				DoubleLeastSquares lsq201 = new DoubleLeastSquares(x201, y201, true);
				// The intercept is included in the fit, so X[1] is the loss coefficient.
				double d1 = lsq201.X[1];
				loss = d1;

				DoubleVector error;
				// With mismatch suppression, the point with the largest residual replaces the fit.
				// Its own y/x is the loss that would make the model pass exactly through that
				// point.
				if (suppressMismatch)
				{
					error = new DoubleVector(size);
					error = lsq201.Residuals;
					int maxIndex = NMathFunctions.MaxIndex(error);
					// Index 0 is skipped because its x is 0, which would divide by zero.
					if (maxIndex > 0)
					{
						double tmp = y201[maxIndex] / x201[maxIndex, 0];
						loss = tmp;
					}
				}

				// The response rule may halve the result for the listed trace ratios.
				loss = GetAppropriateLossForAutoLossBasedOnResponse(myTrace, loss);
				return loss;
            }
            catch
            {
                // Any failure, including one in the CW path called above, reaches the caller as
                // this CalException.
                throw new CalException("BaseCal.RotationAutoLoss: Processing Error");
            }
        }

        /// <summary>
        /// Runs the same fit as the overload above, but over entireTraceData thinned by a stride
        /// instead of over the first 500 points. myTraceData is used only by the CW shortcut and
        /// the writeStandard call.
        /// </summary>
        public double RotationAutoLoss(IReferencePlane myRefPlane, IReferencePlaneSetup activeSetup, int myTrace, List<FloatComplex> myTraceData, List<FloatComplex> entireTraceData, int stopPoint)
        {
            try
            {
				bool suppressMismatch = activeSetup.SuppressMismatch;
				float exponentval = activeSetup.ExponentVal;

				if (channelAccessPoint.ActiveSweepType == SweepTypeEnum.PowerSweep ||
                    channelAccessPoint.CwMode.IsCwOn)
                {
                    return RotatationAutoLossCW(activeSetup, myTrace, myTraceData);
                }
                int startPos = 0;
                int size = GetAppPoints;
				int sizeEnt = entireTraceData.Count;
				int thresh = 500;
                int factor = 1;
                writeStandard("myTraceData", myTraceData, thresh);
                writeStandard("myEntireData", entireTraceData);
                // The stride comes from GetAppPoints, while size comes from entireTraceData.Count.
                // With 1201 for both, factor = 3 and size = 401, which matches indices 0, 3, ...,
                // 1200.
                factor = 1 + (int)Math.Floor((double)size / thresh);
                size = 1 + (int)Math.Floor((double)sizeEnt / factor);
				double loss = 0;
				ppData = entireTraceData;

				List<double> fList;
				fList = new List<double>(size);
				if (channelAccessPoint.ActiveSweepType == SweepTypeEnum.PowerSweepCW)
				{
					for (int i = 0; i < sizeEnt; i += factor)
					{
						fList.Add(channelAccessPoint.FrequencyList[channelAccessPoint.PostProcessingParam.PwrSwpFreqIndex]);
					}
				}
				else
				{
					for (int i = 0; i < sizeEnt; i += factor)
					{
						// FrequencyIndexes must cover every index below entireTraceData.Count,
						// because i walks the whole trace.
						fList.Add(channelAccessPoint.FrequencyList[channelAccessPoint.FrequencyIndexes[i]]);
					}
				}
                // Corrects the formula's overcount, which happens when entireTraceData.Count is an
                // exact multiple of factor: 1200 points with factor 3 give 401 by formula but only
                // 400 indices.
                if (fList.Count != size) size = fList.Count;

				if (myRefPlane.LineType == LineType.Microstrip)
				{
					MicroStripDataIn(LineTypeParameters.MicroStripDielectric, myRefPlane.MicroStripParams.EffectiveDielectric);
					MicroStripDataIn(LineTypeParameters.MicroStripWidth, myRefPlane.MicroStripParams.StripWidth);
					MicroStripDataIn(LineTypeParameters.SubstrateDielectric, myRefPlane.MicroStripParams.SubstrateDielectric);
					MicroStripDataIn(LineTypeParameters.SubstrateThickness, myRefPlane.MicroStripParams.SubstrateThickness);
					MicroStripDataIn(LineTypeParameters.ImpedanceValue, myRefPlane.MicroStripParams.Impedance);
					adjustMSFreq(fList);
				}
				if (myRefPlane.LineType == LineType.WaveGuide)
				{
					WaveGuideDataIn(LineTypeParameters.WaveGuideDielectric, myRefPlane.WaveGuideParams.Dielectric);
					WaveGuideDataIn(LineTypeParameters.CutoffFreq, myRefPlane.WaveGuideParams.CutOffFrequency);
					adjustWGFreq(fList);
				}
				DoubleMatrix x201 = new DoubleMatrix(size, 1);
				DoubleVector y201 = new DoubleVector(size);
				double x0 = fList[startPos];
				double y0 = 20 * NMathFunctions.Log10(NMathFunctions.Abs(ppData[startPos]));

				x201[0, 0] = 0;
				y201[0] = 0;

				int c = 1;
				for (int i = startPos + factor; i < startPos + sizeEnt; i += factor)
				{
					// fList is thinned and indexed by c, while ppData is read at the original
					// position i.
					x201[c, 0] = 1 - NMathFunctions.Pow(fList[c] / x0, exponentval);
					y201[c] = 20 * NMathFunctions.Log10(NMathFunctions.Abs((ppData[i]))) - y0;
                    c++;
				}
                writeRotation("auto_loss_new", ppData, channelAccessPoint.FrequencyList, size);

				DoubleLeastSquares lsq201 = new DoubleLeastSquares(x201, y201, true);
				double d1 = lsq201.X[1];
				loss = d1;

				DoubleVector error;
				if (suppressMismatch)
				{
					error = new DoubleVector(size);
					error = lsq201.Residuals;
					int maxIndex = NMathFunctions.MaxIndex(error);
					if (maxIndex > 0)
					{
						double tmp = y201[maxIndex] / x201[maxIndex, 0];
						loss = tmp;
					}
				}

				loss = GetAppropriateLossForAutoLossBasedOnResponse(myTrace, loss);
				return loss;
			}
			catch
			{
				throw new CalException("BaseCal.RotationAutoLoss: Processing Error");
			}
		}

        /// <summary>
        /// Computes CW loss from at most three points: each point's dB level relative to the first,
        /// averaged together with the first point's own zero. Levels of -10, -10.3 and -10.6 dB
        /// give y = [0, -0.3, -0.6] and a loss of -0.3 before the response rule.
        /// </summary>
        private double RotatationAutoLossCW(IReferencePlaneSetup activeSetup, int myTrace, List<FloatComplex> myTraceData)
		{
			bool suppressMismatch = activeSetup.SuppressMismatch;

			int startPos = 0;
			int size = GetAppPoints;
            writeStandard("myTraceData_loss_cw_base", myTraceData, size);
            int apply_points = 3;
			if (size > apply_points)
			{
				size = apply_points;
			}
			double loss = 0;
			ppData = myTraceData;

			DoubleVector y201 = new DoubleVector(size);
            Double y0 = 20 * NMathFunctions.Log10(NMathFunctions.Abs(ppData[startPos]));

			y201[0] = (double)0;

			int c = 1;
			for (int i = startPos + 1; i < startPos + size; i += 1)
			{
				y201[c] = (20 * NMathFunctions.Log10(NMathFunctions.Abs(ppData[i]))) - y0;
				c++;
			}
            writeRotation("auto_loss_cw", ppData, channelAccessPoint.FrequencyList, size);

           	loss = NMathFunctions.Mean(y201);
			// With mismatch suppression, the largest relative level is used instead. Because
			// y201[0] is 0, this value is never negative.
			if (suppressMismatch)
			{
				double tmp = NMathFunctions.MaxValue(y201);
				loss = tmp;
			}
			loss = GetAppropriateLossForAutoLossBasedOnResponse(myTrace, loss);
			return loss;
		}

		/// <summary>
		/// Calculate Model S21 Phase for DUT in all cases <CW and Sweep> for a single frequency. which include CW mode(PowerSearch/power slope), CW Sweep, Only Sweep
		/// </summary>
		/// <param name="length_l">current reference length</param>
		/// <param name="freq">current frequency</param>
		/// <returns></returns>
		public FloatComplex RotationLineModel(double length_l, double freq)
		{
			FloatComplex tmp;
			FloatComplex ret;

			double amp = 0.00001;
			double angle = 2 * Math.PI * freq;
			// The phase is 2π·freq·length_l/Light_Speed, so a length of one wavelength,
			// Light_Speed/freq, gives 2π.
			double phase = angle / Light_Speed;
			phase *= length_l;
			// The two-argument constructor takes real and imaginary parts, so the result has amp
			// as its real part and the phase as its imaginary part.
			FloatComplex com = new FloatComplex(amp, phase);
			tmp = com;

			ret = tmp;
			return ret;
		}

		/// <summary>
		/// Gives the starting point count for the trace-based paths: DisplayNumPoints in C-profile
		/// digitizer mode, ApplicationNumPoints otherwise. Callers apply their own caps of 3 or
		/// 500, or use it to derive a stride.
		/// </summary>
		private int GetAppPoints
		{
			get
			{
				int ret = channelAccessPoint.PostProcessingParam.ApplicationNumPoints;
				if (channelAccessPoint.IsCProfileDigitizerMode)
				{
					ret = channelAccessPoint.PostProcessingParam.DisplayNumPoints;
				}
				return ret;
			}
		}
	}
}
