using System;
using System.Diagnostics;
using AC_MiddleTierPublic;
using AC_MiddleTierPublic.PostProcessing;
using CenterSpace.NMath.Core;
using System.Linq;
namespace AC_MiddleTier.Impl.PostProcessing
{
    internal abstract class Pattern
    {
        protected IEyeDiagramParams eyeParams;
        /// <summary>
        /// Gets the next bit from a single bit data stream.
        /// </summary>
        public abstract float GetNextBit();

        /// <summary>
        /// Gets the next bit pair from a two bit data stream.
        /// </summary>
        public abstract string GetNextBitPair();
    }

    /// <summary>
    /// Makes a pseudo-random bit stream from a shift register whose feedback is the XOR of its last
    /// two cells.
    /// </summary>
    internal class PRBSPatternClass : Pattern
    {
        private int patternLengthLoopIndex;
        private int shiftRegLength;
        private int[] orgSeedPatternArray;
        private int[] seedPatternArray;
        private int[] modifiedSeedArray;
        public PRBSPatternClass(IEyeDiagramParams eyeParams)
        {
            this.eyeParams = eyeParams;
            PerformInit();
        }

        private void PerformInit()
        {
            // The register length is the ceiling of log2(PatternLength + 1); for PatternLength 127
            // that gives log2(128) = 7 cells.
            shiftRegLength = FindExponent(eyeParams.PatternLength + 1);
            seedPatternArray = InitShiftRegister(shiftRegLength);
            modifiedSeedArray = new int[seedPatternArray.Length];
            orgSeedPatternArray = new int[seedPatternArray.Length];
            seedPatternArray.CopyTo(modifiedSeedArray, 0);
            seedPatternArray.CopyTo(orgSeedPatternArray, 0);
        }

        /// <summary>
        /// Gets the next bit from a single bit data stream.
        /// </summary>
        public override float GetNextBit()
        {
            float valueNextBit = 0.0f;
            float xorValue = 0.0f;
            //use seed pattern to create pattern based on pattern length input parameter
            if (patternLengthLoopIndex < eyeParams.PatternLength)
            {
                //this indicates the last value in the period before it starts repeating
                xorValue = modifiedSeedArray[shiftRegLength - 1];
                valueNextBit = xorValue;
                // On the final index of a period the register is not shifted; instead the seeds
                // are restored, so each period repeats the same bits.
                if (patternLengthLoopIndex != eyeParams.PatternLength - 1)
                {
                    //perform xor operation
                    xorValue = modifiedSeedArray[shiftRegLength - 1] ^ modifiedSeedArray[shiftRegLength - 2];

                    //move caret to left by one
                    for (int i = 0; i < shiftRegLength - 1; i++)
                    {
                        // Reads from seedPatternArray, the copy taken before this step, so the
                        // shift takes every value from the old state and never from one just
                        // written.
                        modifiedSeedArray[i + 1] = seedPatternArray[i];
                    }
                    modifiedSeedArray[0] = (int)xorValue;

                    //instantiate original seed array object with modified array
                    for (int i = 0; i < seedPatternArray.Length; i++)
                    {

                        seedPatternArray[i] = modifiedSeedArray[i];
                    }

                    ++patternLengthLoopIndex;
                }
                else
                {
                    //reset and indicate that we are at the end of a pseudo-random pattern period
                    patternLengthLoopIndex = 0;
                    orgSeedPatternArray.CopyTo(seedPatternArray, 0);
                    orgSeedPatternArray.CopyTo(modifiedSeedArray, 0);
                }
            }
            else
            {
                //reset and indicate that we are at the end of a pseudo-random pattern period
                patternLengthLoopIndex = 0;
                orgSeedPatternArray.CopyTo(seedPatternArray, 0);
                orgSeedPatternArray.CopyTo(modifiedSeedArray, 0);
            }
            return valueNextBit;
        }

        /// <summary>
        /// Gets the next bit pair from a two bit data stream.
        /// </summary>
        public override string GetNextBitPair()
        {
            string firstBit = Convert.ToString(GetNextBit());
            string secondBit = Convert.ToString(GetNextBit());
            return firstBit + secondBit;
        }

        private int FindExponent(int n)
        {
            // Math.Log gives a double, which can land slightly above an exact power of two;
            // Ceiling would then add one to the register length.
            double result = Math.Log(n, 2);
            int resultInteger = (int)Math.Ceiling(result);
            return resultInteger;
        }

        private int[] InitShiftRegister(int regLength)
        {
            int[] seedPatternArrayForShiftRegister = new int[regLength];
            bool allSeedValuesAreBinary1 = true;
            Random seedValueGenerator = new Random();

            for (int i = 0; i < regLength; i++)
            {
                seedPatternArrayForShiftRegister[i] = seedValueGenerator.Next() % 2 == 0 ? 0 : 1;
            }
            // An all-zero register would only ever give zeros under XOR feedback, so any uniform
            // seed is replaced with all ones.
            allSeedValuesAreBinary1 = seedPatternArrayForShiftRegister.All(n => n == seedPatternArrayForShiftRegister[0]);
            if (allSeedValuesAreBinary1)
            {
                seedPatternArrayForShiftRegister = Enumerable.Repeat(1, regLength).ToArray();
            }
            return seedPatternArrayForShiftRegister;
        }
    }

    /// <summary>
    /// Repeats a fixed 20-bit sequence; after the last bit the index wraps back to the start.
    /// </summary>
    internal class K285PatternClass : Pattern
    {
        private int patternCurrentIndex;
        private char[] patternArray = new char[0];

        public K285PatternClass(IEyeDiagramParams eyeParams)
        {
            this.eyeParams = eyeParams;
            string k285BitSequence = "00111110101100000101";
            patternArray = k285BitSequence.ToCharArray();
        }

        /// <summary>
        /// Gets the next bit from a single bit data stream.
        /// </summary>
        public override float GetNextBit()
        {
            float nextBit = 0f;
            // The index wraps to the start right after the last bit, so each period is exactly the
            // pattern length.
            if (patternCurrentIndex < patternArray.Length)
            {
                nextBit = Convert.ToSingle(char.GetNumericValue(patternArray[patternCurrentIndex]));
                patternCurrentIndex = (patternCurrentIndex + 1) % patternArray.Length;
            }
            else
            {
                //reset and indicate that we are the end of a K285 pattern period
                patternCurrentIndex = 0;
            }
            return nextBit;
        }


        /// <summary>
        /// NOT USED AS THIS IS A SINGLE BIT PATTERN.  Gets the next bit pair from a two bit data stream.
        /// </summary>
        public override string GetNextBitPair()
        {
            return string.Empty;
        }
    }

    internal class UserFixedPatternClass : Pattern
    {
        private int patternCurrentIndex;
        private char[] patternArray = new char[0];

        public UserFixedPatternClass(IEyeDiagramParams eyeParams)
        {
            this.eyeParams = eyeParams;
            patternArray = eyeParams.UserFixedPattern.ToCharArray();
        }

        /// <summary>
        /// Gets the next bit from a single bit data stream.
        /// </summary>
        public override float GetNextBit()
        {
            float nextBit = 0f;
            if (patternCurrentIndex < patternArray.Length)
            {
                nextBit = Convert.ToSingle(char.GetNumericValue(patternArray[patternCurrentIndex]));
                patternCurrentIndex = (patternCurrentIndex + 1) % patternArray.Length;
            }
            else
            {
                //reset and indicate that we are the end of a user defined pattern period
                patternCurrentIndex = 0;
            }
            return nextBit;
        }

        /// <summary>
        /// Gets the next bit pair from a two bit data stream.
        /// </summary>
        public override string GetNextBitPair()
        {
            string nextBitPair = string.Empty;
            // An odd user pattern is padded with "0" so that Substring(index, 2) never runs past
            // the end of the string.
            if (eyeParams.UserFixedPattern.Length % 2 != 0)
            {
                eyeParams.UserFixedPattern += "0";
            }

            // Compares against patternArray, which was taken before any padding, so on an odd
            // pattern the padded last pair is still reached only while the index is below the
            // original length.
            if (patternCurrentIndex < patternArray.Length)
            {
                nextBitPair = eyeParams.UserFixedPattern.Substring(patternCurrentIndex, 2);
                patternCurrentIndex = patternCurrentIndex + 2 < patternArray.Length ? patternCurrentIndex + 2 : 0;
            }
            else
            {
                //reset and indicate that we are the end of a user defined pattern period
                patternCurrentIndex = 0;
            }
            return nextBitPair;
        }
    }

    internal class DataStreamGenerator
    {
        internal IIParentTrace currentTrace;
        private long vectorSize = 0;
        private Pattern patternObj;

        public DataStreamGenerator(IIParentTrace parentTrace)
        {
            currentTrace = parentTrace;
        }

        /// <summary>
        /// The vector size factor is used to prevent incorrect pulse rise/fall transitions between the initial
        /// data pattern array, recurring data pattern, and new output array.  Values passed to the NMath infinite impulse
        /// response filter are modified data pattern values having a vector size factor of value K.
        /// </summary>
        public int VectorSizeFactorK
        {
            get
            {
                int _vectorSizeFactor = 1;
                // K is the number of 300-sample blocks that cover the data points, rounded up: 201
                // points gives 1, and 601 gives 3.
                double nDiv = (double)CurrentDataPoints / 300;
                if (Math.Floor(nDiv) == nDiv)
                {
                    _vectorSizeFactor = (int)nDiv;
                }
                else
                {
                    _vectorSizeFactor = (int)nDiv + 1;
                }
                return _vectorSizeFactor;
            }
        }

        public int CurrentDataPoints 
        {
            get
            {
                return GetDataPointCount();
            }
        }

        public int GetDataPointCount()
        {
            // 201 is used when the sweep type is none of the ones listed.
            int result = 201;
            switch (((EyeDiagram)((Trace)currentTrace).EyeDiagram).ChannelComponents.ApplicationConfiguration.ActiveSweepType)
            {
                case MTEnum.SweepTypeEnum.Linear:
                case MTEnum.SweepTypeEnum.Log:
                    if (((EyeDiagram)((Trace)currentTrace).EyeDiagram).ChannelComponents.CwMode.IsCwOn)
                    {
                        result = ((EyeDiagram)((Trace)currentTrace).EyeDiagram).ChannelComponents.CwMode.NumPoints;
                    }
                    else
                    {
                        result = ((EyeDiagram)((Trace)currentTrace).EyeDiagram).ChannelComponents.FrequencySweep.NumPoints;
                    }
                    break;
                case MTEnum.SweepTypeEnum.LinearSegmented:
                    result = ((AC_MiddleTierPublic.Sweep.ISegmentedSweep)((EyeDiagram)((Trace)currentTrace).EyeDiagram).ChannelComponents.LinearSegmentedSweep.FreqBased).TotalDisplayPoints;
                    break;
                case MTEnum.SweepTypeEnum.LinearSegmentedIndex:
                    result = ((AC_MiddleTierPublic.Sweep.ISegmentedSweep)((EyeDiagram)((Trace)currentTrace).EyeDiagram).ChannelComponents.LinearSegmentedSweep.IndexBased).TotalDisplayPoints;
                    break;
            }
            return result;
        }

        /// <summary>
        /// Generate synthetic data using user-inputted data specifications.
        /// </summary>
        public MTEnum.SuccessFailStatus GenerateData(IEyeDiagramParams eyeParams, out float[] newOutArrayModified)
        {            
            int vectorSizeFactorK = VectorSizeFactorK;
            // The length is the plotting points times (Persistence + 1) plus 2·K·300 samples of
            // padding; with 200 points, Persistence 4 and K 1, that is 1000 + 600 = 1600.
            vectorSize = (eyeParams.EyePlottingPoints * (eyeParams.Persistence + 1)) + 2 * vectorSizeFactorK * 300;
            MTEnum.SuccessFailStatus pStatus = MTEnum.SuccessFailStatus.Success;
            float[] newOutArray_F = new float[vectorSize];
            float[] outputArrayRepeated_F = new float[vectorSize];
            newOutArrayModified = new float[vectorSize];            

            // Any exception in the stages below returns Fail, and the out array is still handed
            // back allocated but not finished.
            try
            {
                GetInitialRawData(eyeParams, outputArrayRepeated_F);
                
                double sampleTimeInPicoSec = CalculateTimeStep(eyeParams.DataRate);
                // The order matters: jitter moves the edges first, rise and fall then shape the
                // moved edges, and noise is added last so it is not smoothed.
                AddRandomAndDeterministicJitter(eyeParams, sampleTimeInPicoSec, outputArrayRepeated_F, ref newOutArray_F);
                AddRiseTimeFallTime(eyeParams, sampleTimeInPicoSec, ref newOutArray_F, newOutArrayModified);
                AddAWGN(eyeParams, newOutArrayModified);

            }
            catch
            {
                pStatus = MTEnum.SuccessFailStatus.Fail;
            }
            return pStatus;
        }

        /// <summary>
        /// Gives the time per sample in ps, assuming 300 samples per bit; at 10 Gbps a bit lasts
        /// 100 ps, so each step is 100/300 ≈ 0.333 ps.
        /// </summary>
        private static double CalculateTimeStep(float dataRate)
        {
            // Decimal keeps 1/rate exact enough before the ps scaling; a rate of zero throws
            // DivideByZeroException, and GenerateData turns that into Fail.
            decimal drInHz = Convert.ToDecimal(dataRate) * 1000000000; //convert Gbps to Hz
            decimal oneBit = 1 / drInHz; //1 bit pulse in seconds
            decimal nanoSecPerBit = oneBit * 1000000000000;
            double timeStepInPicoSec = (Convert.ToDouble(nanoSecPerBit)) / 300;
            return timeStepInPicoSec;
        }

        private static double CalculateFrequencyCyclePeriod(float sinFrequency)
        {
            decimal frequencyInHz = Convert.ToDecimal(sinFrequency); //Hz
            decimal cyclePeriodInSec = 1 / frequencyInHz;
            decimal cyclePeriodInPicoSec = cyclePeriodInSec * 1000000000000;
            return Convert.ToDouble(cyclePeriodInPicoSec);
        }

        private void AddAWGN(IEyeDiagramParams eyeParams, float[] newOutArrayModified)
        {
            if (eyeParams.NoiseRMSAmplSettingsOn == true)
            {
                //Generate AWGN
                RandGenNormal amplitudeNoise = new RandGenNormal(0.0d, (eyeParams.NoiseRMSAmp / 1000));
                for (int i = 0; i < vectorSize; i++)
                {
                    newOutArrayModified[i] = newOutArrayModified[i] + amplitudeNoise.NextFloat();
                }
            }
        }

        private void AddRiseTimeFallTime(IEyeDiagramParams eyeParams, double sampleTimeinPicoSec, ref float[] newOutArray_F, float[] newOutArrayModified)
        {
            double risingTimeDiv = eyeParams.RiseTime / sampleTimeinPicoSec;
            double fallingTimeDiv = eyeParams.FallTime / sampleTimeinPicoSec;
            // The rise and fall spans are rounded down to an even number of samples so they split
            // evenly around the edge; 7.6 steps becomes 6.
            risingTimeDiv = NMathFunctions.Floor(risingTimeDiv / (double)2) * 2;
            fallingTimeDiv = NMathFunctions.Floor(fallingTimeDiv / (double)2) * 2;
            double bitEdgeThreshold = 0.01;

            float[] adjustedFilterArray = new float[vectorSize];
            double currentTransitionValue;
            double slope = 0;
            // Stops at vectorSize - 2 because each step reads n + 1, so the last element is never
            // written by this loop.
            for (int n = 0; n < vectorSize - 2; ++n)
            {
                // Any step above 0.01 V counts as an edge; smaller changes are treated as a flat
                // level.
                if (NMathFunctions.Abs(newOutArray_F[n + 1] - newOutArray_F[n]) > bitEdgeThreshold)
                {
                    currentTransitionValue = 0.5d * (newOutArray_F[n] + newOutArray_F[n + 1]);
                    // Edges too close to the start cannot fit half a ramp before them, so the
                    // pre-edge ramp fills from index 1 up to the edge.
                    if (((n < risingTimeDiv / 2) && (risingTimeDiv > 0)) && (newOutArray_F[n + 1] > newOutArray_F[n]))
                    {
                        //add risetime before bit edge transition
                        slope = (newOutArray_F[n + 1] - currentTransitionValue) / (risingTimeDiv / (double)2);
                        for (int m = 1; m < n; m++)
                        {
                            newOutArrayModified[m] = (float)(currentTransitionValue + (m - n) * slope);
                        }
                        //add risetime after bit edge transition
                        for (int m = n + 1; m < (n + ((risingTimeDiv) / (double)2)); m++)
                        {
                            newOutArrayModified[m] = (float)(currentTransitionValue + (newOutArray_F[n + 1] - currentTransitionValue) * (m - n) / (risingTimeDiv / (double)2));
                            adjustedFilterArray[m] = 1;
                        }
                    }
                    else if ((n < fallingTimeDiv / (double)2) && (newOutArray_F[n + 1] < newOutArray_F[n]))
                    {
                        //add falltime before bit edge transition
                        slope = (newOutArray_F[n + 1] - currentTransitionValue) / (fallingTimeDiv / (double)2);
                        for (int m = 1; m < n; m++)
                        {
                            newOutArrayModified[m] = (float)(currentTransitionValue + (m - n) * slope);
                        }
                        //add falltime after bit edge transition
                        for (int m = n + 1; m < (n + ((fallingTimeDiv) / (double)2)); m++)
                        {
                            newOutArrayModified[m] = (float)(currentTransitionValue + (newOutArray_F[n + 1] - currentTransitionValue) * (m - n) / (fallingTimeDiv / (double)2));
                            adjustedFilterArray[m] = 1;
                        }
                    }
                    //for the case where the array is beyond bounds, just divide it equally and have no flat region
                    else if ((n > vectorSize - fallingTimeDiv / (double)2) && (newOutArray_F[n + 1] < newOutArray_F[n]))
                    {
                        //add falltime before bit edge transition 
                        slope = (newOutArray_F[n + 1] - currentTransitionValue) / (fallingTimeDiv / (double)2);
                        for (int m = Convert.ToInt32(n - fallingTimeDiv / (double)2); m < n; m++)
                        {
                            newOutArrayModified[m] = (float)(currentTransitionValue + (m - n) * slope);
                        }
                        //add falltime after bit edge transition
                        for (int m = n + 1; m < vectorSize - 1; m++)
                        {
                            newOutArrayModified[m] = (float)(currentTransitionValue + (newOutArray_F[n + 1] - currentTransitionValue) * (m - n) / (fallingTimeDiv / (double)2));
                            adjustedFilterArray[m] = 1;
                        }
                    }
                    else if ((n > vectorSize - risingTimeDiv / (double)2) && (newOutArray_F[n + 1] > newOutArray_F[n]))
                    {
                        //add risetime before bit edge transition 
                        slope = (newOutArray_F[n + 1] - currentTransitionValue) / (risingTimeDiv / (double)2);
                        for (int m = Convert.ToInt32(n - risingTimeDiv / (double)2); m < n; m++)
                        {
                            newOutArrayModified[m] = (float)(currentTransitionValue + (m - n) * slope);
                        }
                        //add risetime after bit edge transition
                        for (int m = n + 1; m < vectorSize - 1; m++)
                        {
                            newOutArrayModified[m] = (float)(currentTransitionValue + (newOutArray_F[n + 1] - currentTransitionValue) * (m - n) / (risingTimeDiv / (double)2));
                            adjustedFilterArray[m] = 1;
                        }
                    }
                    //add risetime to vector with equal transition size and flat region
                    else if ((n >= risingTimeDiv / (double)2) && (n <= vectorSize - risingTimeDiv / (double)2) && (newOutArray_F[n + 1] > newOutArray_F[n]))
                    {
                        newOutArrayModified[n] = (float)currentTransitionValue;
                        for (int m = 1; m < Convert.ToInt32(risingTimeDiv / (double)2); m++)
                        {
                            newOutArrayModified[n + m] = (float)(currentTransitionValue + (newOutArray_F[n + 1] - currentTransitionValue) * m / (risingTimeDiv / (double)2));
                            newOutArrayModified[n - m] = (float)(currentTransitionValue + (newOutArray_F[n] - currentTransitionValue) * m / (risingTimeDiv / (double)2));
                            adjustedFilterArray[n + m] = 1;
                        }
                    }
                    //add falltime to vector with equal transition size and flat region
                    else if ((n >= fallingTimeDiv / (double)2) && (n <= vectorSize - fallingTimeDiv / (double)2) && (newOutArray_F[n + 1] < newOutArray_F[n]))
                    {
                        newOutArrayModified[n] = (float)currentTransitionValue;
                        for (int m = 1; m < Convert.ToInt32(fallingTimeDiv / (double)2); m++)
                        {
                            newOutArrayModified[n + m] = (float)(currentTransitionValue + (newOutArray_F[n + 1] - currentTransitionValue) * m / (fallingTimeDiv / (double)2));
                            newOutArrayModified[n - m] = (float)(currentTransitionValue + (newOutArray_F[n] - currentTransitionValue) * m / (fallingTimeDiv / (double)2));
                            adjustedFilterArray[n + m] = 1;
                        }
                    }
                }
                else if (NMathFunctions.Abs(newOutArray_F[n + 1] - newOutArray_F[n]) <= bitEdgeThreshold && Math.Abs(adjustedFilterArray[n] - 1) < 0.0000001)
                {
                    continue;
                }
                else
                {
                    newOutArrayModified[n] = newOutArray_F[n];
                }
            }
        }

        /// <summary>
        /// This function performs deletion and insertion of data into the pulse pattern vector given user inputted jitter values.
        /// </summary>
        private void AddRandomAndDeterministicJitter(IEyeDiagramParams eyeParams, double sampleTimeinPicoSec, float[] outputArrayRepeated_F, ref float[] newOutArray_F)
        {
            // Every jitter amount is turned into whole sample steps by dividing by the step time
            // in ps.
            double dirac1JitterInTimeStepUnits = eyeParams.Dirac1Offset / sampleTimeinPicoSec;
            double dirac2JitterInTimeStepUnits = eyeParams.Dirac2Offset / sampleTimeinPicoSec;
            double randomRmsJitterInTimeStepUnits = eyeParams.RandomRMS / sampleTimeinPicoSec;
            double sin1JitterAmplitudeInTimeStepUnits = eyeParams.Sin1Amplitude / sampleTimeinPicoSec;
            double sin2JitterAmplitudeInTimeStepUnits = eyeParams.Sin2Amplitude / sampleTimeinPicoSec;
            // This is the sine frequency in cycles per sample, as the step time divided by the
            // period, both in ps, so n times it counts cycles at sample n.
            double sin1JitterCyclePeriodInTimeStepUnits = sampleTimeinPicoSec / CalculateFrequencyCyclePeriod(eyeParams.Sin1Frequency);
            double sin2JitterCyclePeriodInTimeStepUnits = sampleTimeinPicoSec / CalculateFrequencyCyclePeriod(eyeParams.Sin2Frequency);
            // 
            // deterministic jitter contribution calculations
            // 

            double deltaRandDet_D = 0.0d;
            double diracProbability = 0.0d;
            double diracSpikeRandProb = 0.0d;
            Random rndPos = new Random();
            RandGenNormal jitterNoise = new RandGenNormal(0.0d, Convert.ToDouble(randomRmsJitterInTimeStepUnits));
            int n = -1;
            while (n < vectorSize - 2)
            {
                ++n;
                deltaRandDet_D = 0.0d;
                if (outputArrayRepeated_F[n] != outputArrayRepeated_F[n + 1])
                {
                    //dirac1jitter contribution scenario 
                    if (eyeParams.Dirac1SettingsOn == true)
                    {
                        diracProbability = rndPos.NextDouble();
                        if (diracProbability < eyeParams.Dirac1Prob)
                        {
                            // The sign of a Dirac offset is picked at random, so each spike is
                            // equally likely early or late.
                            deltaRandDet_D = deltaRandDet_D + dirac1JitterInTimeStepUnits * Math.Sign(rndPos.NextDouble() - 0.5);
                        }
                    }
                    //dirac2jitter contribution scenario
                    if (eyeParams.Dirac2SettingsOn == true)
                    {
                        diracSpikeRandProb = rndPos.NextDouble();
                        if (diracSpikeRandProb < eyeParams.Dirac2Prob)
                        {
                            deltaRandDet_D = deltaRandDet_D + dirac2JitterInTimeStepUnits * Math.Sign(rndPos.NextDouble() - 0.5);
                        }
                    }
                    //randomRMS jitter contribution scenario
                    if (eyeParams.RandomRMSSettingsOn == true)
                    {
                        deltaRandDet_D = deltaRandDet_D + 1 * jitterNoise.NextDouble();
                    }
                    //sine wave with user inputted (picosec) amplitude jitter contribution scenario
                    if (eyeParams.Sin1SettingsOn == true)
                    {
                        deltaRandDet_D = deltaRandDet_D + sin1JitterAmplitudeInTimeStepUnits * Math.Sin(2 * Math.PI * sin1JitterCyclePeriodInTimeStepUnits * n);
                    }
                    //sine wave with user inputted (picosec) amplitude jitter contribution scenario
                    if (eyeParams.Sin2SettingsOn == true)
                    {
                        deltaRandDet_D = deltaRandDet_D + sin2JitterAmplitudeInTimeStepUnits * Math.Sin(2 * Math.PI * sin2JitterCyclePeriodInTimeStepUnits * n);
                    }

                    //perform preliminary deleting or insertion of data into data pulse pattern vector

                    double newDelAmt = NMathFunctions.Floor(deltaRandDet_D);

                    // A negative shift that would reach before index 0 is dropped and the sample
                    // is copied unchanged.
                    if ((newDelAmt < 0d && n < NMathFunctions.Abs(newDelAmt) + 1) || newDelAmt == 0d)
                    {
                        //output first array elements at 0 volts before transition with jitter offset indicated by negative deltaDelAmt
                        newOutArray_F[n] = outputArrayRepeated_F[n];
                    }
                    else if (newDelAmt > 0d && (n >= vectorSize - (newDelAmt)))
                    {
                        //output remaining end of output new vector array at previous new output data value with offset end jitter
                        newOutArray_F[n] = outputArrayRepeated_F[n];
                    }
                    else if (newDelAmt < 0d)
                    {
                        //skip n samples and continue placing remaining pulse pattern in new vector including jitter
                        for (int m = Convert.ToInt32(newDelAmt) + 1; m <= 0; m++)
                        {
                            // For a negative shift the samples up to and including the edge take
                            // the next value, so the edge arrives early.
                            newOutArray_F[m + n] = outputArrayRepeated_F[n + 1];
                        }
                    }
                    else
                    {
                        //delete n samples from repeated ouput vector array and continue filling new array
                        for (int m = 0; m <= Convert.ToInt32(newDelAmt); m++)
                        {
                            newOutArray_F[m + n] = outputArrayRepeated_F[n];
                        }
                        // For a positive shift n jumps ahead by the shift amount, so the old level
                        // is held longer and those source samples are skipped.
                        n = n + Convert.ToInt32(newDelAmt);
                    }
                }
                else
                {
                    newOutArray_F[n] = outputArrayRepeated_F[n];
                }
            }
            // The loop never writes the last element, so it is copied here.
            newOutArray_F[vectorSize - 1] = outputArrayRepeated_F[vectorSize - 1];
        }

        /// <summary>
        /// This method initializes the data generation pattern to be not only a single bit sequence, but also a two bit sequence.
        /// In the case of a two bit sequence, a higher data transmission rate is achieved by enabling four signal levels to be
        /// outputted instead of two.
        /// </summary>
        private void InitPattern(IEyeDiagramParams eyeParams)
        {
            switch (eyeParams.DataStreamSelection)
            {
                case MTEnum.DataStream.PRBS:
                    {
                        patternObj = new PRBSPatternClass(eyeParams);
                        break;
                    }
                case MTEnum.DataStream.K285:
                    {
                        patternObj = new K285PatternClass(eyeParams);
                        break;
                    }
                case MTEnum.DataStream.UserFixed:
                    {
                        patternObj = new UserFixedPatternClass(eyeParams);
                        break;
                    }
                default:
                    {
                        patternObj = new PRBSPatternClass(eyeParams);
                        break;
                    }
            }
        }

        /// <summary>
        /// This method generates the initial raw data pattern using configuration user inputs such as high and low levels,
        /// Single or Double bit data pattern, PRBS7 or PRBS15 data pattern, K285 data pattern, Signaling format (NRZ or PAM4)
        /// etc.
        /// </summary>
        private void GetInitialRawData(IEyeDiagramParams eyeParams, float[] outputArrayRepeated_F)
        {
            InitPattern(eyeParams);

            // Samples per symbol are half the plotting points, so one eye display covers two
            // symbols.
            int numberOfSamplesInSignal = eyeParams.EyePlottingPoints / 2; //number of samples per bit
            float getNormalizedBitValue = 0.0f;
            if (eyeParams.SignalingFormat == MTEnum.SignalingFormat.NRZ)
            {
                int i = 0;
                // The last symbol is cut short at vectorSize when the length is not a multiple of
                // numberOfSamplesInSignal.
                while (i < vectorSize)
                {
                    //get next bit in data sequence, apply voltage levels, and fill output array with voltage levels
                    getNormalizedBitValue = ScaleLevel(patternObj.GetNextBit(), (eyeParams.LowLevel / 1000.0f), (eyeParams.HighLevel / 1000.0f));
                    for (int j = 0; j < numberOfSamplesInSignal && j + i < vectorSize; j++)
                    {
                        outputArrayRepeated_F[j + i] = getNormalizedBitValue;
                    }
                    i = i + numberOfSamplesInSignal;
                }
            }
            else if (eyeParams.SignalingFormat == MTEnum.SignalingFormat.PAM4)
            {
                int i = 0;
                while (i < vectorSize)
                {
                    //get next bit pair in data sequence, apply voltage levels, and fill output array with voltage levels
                    getNormalizedBitValue = GetBitPairVoltageLevel(patternObj.GetNextBitPair(), eyeParams);
                    for (int j = 0; j < numberOfSamplesInSignal && j + i < vectorSize; j++)
                    {
                        outputArrayRepeated_F[j + i] = getNormalizedBitValue;
                    }
                    i = i + numberOfSamplesInSignal;
                }
            }
        }

        private float ScaleLevel(float dataIn, float minLevel, float maxLevel)
        {
            return dataIn * (maxLevel - minLevel) + minLevel;
        }

        private float GetBitPairVoltageLevel(string bitpair, IEyeDiagramParams eyeParams)
        {
            float outValue = 0.0f;
            switch (bitpair)
            {
                case "00":
                    outValue = eyeParams.Level0 / 1000.0f;
                    break;
                case "01":
                    outValue = eyeParams.Level1 / 1000.0f;
                    break;
                case "10":
                    outValue = eyeParams.Level2 / 1000.0f;
                    break;
                case "11":
                    outValue = eyeParams.Level3 / 1000.0f;
                    break;
                // A pattern that gives no pair, such as K285, returns an empty string and so
                // always gets Level0.
                default:
                    outValue = eyeParams.Level0 / 1000.0f;
                    break;
            }
            return outValue;
        }
    }
}
