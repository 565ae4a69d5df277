/*
 * When the IMD view is active and a small delta is being measured, each sweep's receiver samples
 * for the selected port are copied into a shared float acquisition buffer and passed to native
 * IMDDigFilter routines. Which of two passes runs depends on the configuration helper's
 * DigitalFilteringSamplingFrequencyFound flag, which this class reads but never sets. Until that
 * flag is set, each call estimates the sampling frequency and checks it. If the estimate is
 * accepted, the call builds the tone frequency slots, the IF frequency, the requested tone indexes
 * and the sinc correction factors. Once the flag is set, each call filters the buffer into
 * per-tone powers and divides each by its correction factor. The result is stored at the current
 * sweep count, which Initialize resets and NeededAcquisitionReceived compares against the number
 * of passes needed.
 */
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Runtime.ExceptionServices;
using System.Runtime.Serialization;
using System.Security;
using System.Threading;
using AC_MiddleTier.Impl.ActionClass;
using AC_MiddleTier.Impl.Utilities;
using AC_MiddleTierPublic;
using AC_MiddleTierPublic.Utilities;

namespace AC_MiddleTier.Impl.PostProcessing
{
   [Serializable]
   internal class IMDViewIFFiltering: PostProcessingControlBase, ISerializable
   {
      /// <summary>
      /// Static, so every instance of this class shares one lock object; SynchObj reads it and
      /// recreates it if it is ever null.
      /// </summary>
      private static object synchObject = new object();
      /// <summary>
      /// Raised with the channel and ERROR just before a rejected estimate throws, and with DONE
      /// after a pass that got enough points and did not throw.
      /// </summary>
      public event EventHandler<TwoParamEventArgs<MTEnum.ChannelEnum, MTEnum.IMDViewDigitalFilterStatus>> IMDViewDigitalFilteringStatusEvent;
      const uint NumberDisplayException = 1000;
      /// <summary>
      /// Set to true whenever a new sampling frequency is accepted and passed to GetIMDPowerIFBW,
      /// then cleared after each filtering pass. Only the first filtering pass after a new estimate
      /// asks the native code to rebuild its filters.
      /// </summary>
      private bool RegenerateFilters = true;
      /// <summary>
      /// Number of filtering passes done so far; it is the output index for tone powers and the
      /// post-processing StopIndex. Access it through IMDSwpCnt to get the lock.
      /// </summary>
      private int swpCnt;
      /// <summary>
      /// Number of filtering passes needed, taken from ApplicationNumPoints in Initialize.
      /// </summary>
      private int swpCntNeeded;
      private long SincFreqStart = -5000000;
      private long SincFreqStop = 5000000;
      /// <summary>
      /// The static sizeFrArray is initialized before any instance exists, so this array and
      /// CorrectionFactorArray always get 10 elements, not 0.
      /// </summary>
      private double[] FrArray = new double[sizeFrArray];
      private static int sizeFrArray = 10;
      /// <summary>
      /// One sinc factor per FrArray slot; each filtered output slot is divided by the factor at
      /// the same slot.
      /// </summary>
      private double[] CorrectionFactorArray = new double[sizeFrArray];
      /// <summary>
      /// One-element array so IMDHelperFunctions.GetIMDOrderFrequencyArrayFromFc can fill it;
      /// element 0 is the IF frequency used for the adequacy check, the sinc centre and the native
      /// filter call.
      /// </summary>
      private long[] IFFreq = new long[1];
      /// <summary>
      /// One-based indexes of the requested tones, deduplicated and kept in ascending order so Max
      /// gives the highest requested slot.
      /// </summary>
      private SortedSet<int> AllRequestedIMDToneFreqIdx;
      /// <summary>
      /// Same indexes copied into an array so they can be pinned and handed to native code as an
      /// int pointer.
      /// </summary>
      private int[] AllRequestedIdxTonesArray;
      /// <summary>
      /// Tone spacing copied from the helper's Offset when an estimate is accepted; it sets FrArray
      /// spacing and is passed to the native filter.
      /// </summary>
      private long DeltaFreq;
      protected double EstimatedFs;

      /// <summary>
      /// Last accepted sampling-frequency estimate; both rejection paths restore the previous
      /// value, so a non-positive or inadequate estimate is never kept.
      /// </summary>
      public double GetEstimatedFs{ get {
              return EstimatedFs;
          }
      }

      /// <summary>
      /// Registers this block with the base class as the IMDVIEWFILTERING post-processing type.
      /// </summary>
      public IMDViewIFFiltering(IIActionClass action)
         : base(action, MTEnum.PostProcessingBlockType.IMDVIEWFILTERING)
      {
      }

      IMDViewIFFiltering(SerializationInfo info,
                                    StreamingContext context)
      {
      }
      void ISerializable.GetObjectData(SerializationInfo info,
                                    StreamingContext context)
      {
      }

      /// <summary>
      /// Lock object used by IMDSwpCnt and PerformProcessing; if the static field is null, it is
      /// recreated before being returned.
      /// </summary>
      private object SynchObj
      {
          get
          {
              if (synchObject == null)
              {
                  synchObject = new object();
              }
              return synchObject;
          }
      }

      /// <summary>
      /// True only when the IMD view setup is on and its configuration helper reports a small-delta
      /// measurement.
      /// </summary>
      bool IsMeasuringSmallDelta
      {
          get
          {
              if ((ChannelComponents.IMDViewSetup.IsOn) &&
                  ((ApplyIMDView)ChannelComponents.IMDViewSetup).ConfigurationHelper.MeasuringSmallDelta)
              {
                  return true;
              }
              return false;
          }
      }

      /// <summary>
      /// Without small-delta measuring, no filtering passes are counted, so this reports true at
      /// once. Otherwise it becomes true when the pass count reaches swpCntNeeded; for example,
      /// with 3 needed it turns true after the third filtering pass.
      /// </summary>
      public bool NeededAcquisitionReceived { 
          get {
              if (!IsMeasuringSmallDelta)
              {
                  return true;
              }
              if (this.IMDSwpCnt >= swpCntNeeded)
              {
                  return true;
              }
              return false;
          }
      }
      /// <summary>
      /// Both the getter and the setter take SynchObj through TimedLock with a 30-second timeout.
      /// </summary>
      public int IMDSwpCnt
      {
          get
          {
              int res;
              using (TimedLock.Lock(this.SynchObj, new TimeSpan(0, 0, 30)))
              {
                  res = this.swpCnt;
              }
              return res;
          }
          set
          {
              using (TimedLock.Lock(this.SynchObj, new TimeSpan(0, 0, 30)))
              {
                  this.swpCnt = value;
              }
          }
      }

      /// <summary>
      /// Call before a new acquisition: it resets the pass count to 0, so outputs start at index 0
      /// again, and sets the number of passes needed from ProcessingParams.ApplicationNumPoints.
      /// </summary>
      public void Initialize()
      {
         IMDSwpCnt = 0;
         swpCntNeeded = this.ProcessingParams.ApplicationNumPoints;
      }

      void GenerateSingleTone(long Fc, long FixedDelta,int MultipleDeltasForBinningFreq, int cntrBand, double[] DFT_DUT_OutputSignal)
      {
          IMultipleSrcBand configuration = new BlankMultipleSrcBand(SystemControl.Instance);
          configuration.StopFreq = Fc + MultipleDeltasForBinningFreq * FixedDelta;
          configuration.StartFreq = Fc - MultipleDeltasForBinningFreq * FixedDelta;
          SystemControl.Instance.ChannelCollection.ActiveChannel.InternalSrcControl[MTEnum.IntSrcEnum.Src2].IntSrcState = MTEnum.IntSrcStateEnum.Independent;

          configuration.MSEquations[MTEnum.MSEqnSrc.MS_SRC1][MTEnum.SrcEnum.Src0].Multiplier = 1;
          configuration.MSEquations[MTEnum.MSEqnSrc.MS_SRC1][MTEnum.SrcEnum.Src0].Divisor = 1;
          configuration.MSEquations[MTEnum.MSEqnSrc.MS_SRC1][MTEnum.SrcEnum.Src0].Offset = Fc - FixedDelta / 2;
          configuration.MSEquations[MTEnum.MSEqnSrc.MS_SRC1][MTEnum.SrcEnum.Src0].CwFlag = true;

          configuration.MSEquations[MTEnum.MSEqnSrc.MS_SRC2][MTEnum.SrcEnum.Src0].Multiplier = 1;
          configuration.MSEquations[MTEnum.MSEqnSrc.MS_SRC2][MTEnum.SrcEnum.Src0].Divisor = 1;
          configuration.MSEquations[MTEnum.MSEqnSrc.MS_SRC2][MTEnum.SrcEnum.Src0].Offset = Fc - 5 * FixedDelta;
          configuration.MSEquations[MTEnum.MSEqnSrc.MS_SRC2][MTEnum.SrcEnum.Src0].CwFlag = true;

          // Copies 25000 complex points from trace 0's DataBeforePostProcessing, interleaved with
          // real at 2*i and imaginary at 2*i+1, so the output array needs at least 50000 elements.
          for (int i = 0; i < 25000; i++)
          {
             DFT_DUT_OutputSignal[2 * i + 0] = SystemControl.Instance.ChannelCollection.ActiveChannel.CurrentApplication.TraceCollection[0].DataBeforePostProcessing[i].Real;
             DFT_DUT_OutputSignal[2 * i + 1] = SystemControl.Instance.ChannelCollection.ActiveChannel.CurrentApplication.TraceCollection[0].DataBeforePostProcessing[i].Imag;
          }
      }

      /// <summary>
      /// Returns the frequency five deltas below Fc; for example, Fc 1,000,000,000 Hz with delta
      /// 1,000,000 Hz gives 995,000,000 Hz.
      /// </summary>
      long GetInBandSignalFrequency(long Fc, long FixedDelta)
      {
         long InBandTone = Fc - 5 * FixedDelta;
         return InBandTone;
      }

      double EstimateSamplingFrequency(long SourceFreq, long FixedDelta, int MultipleDeltasForBinningFreq, int NumberSamples, int MSBandNumber)
      {
         double[] DFT_DUT_OutputSignal = new double[NumberSamples * 2];

         double Fs;

         GenerateSingleTone(SourceFreq, FixedDelta, MultipleDeltasForBinningFreq, MSBandNumber, DFT_DUT_OutputSignal);
         Fs = 0;
         return Fs;
      }

      /// <summary>
      /// Number of complex samples each pass needs, from the helper's PointToCollect; the
      /// interleaved float buffer uses twice this many entries.
      /// </summary>
      int SampleBucketPointsNeeded {
          get
          {
              return ((ApplyIMDView)this.ChannelComponents.IMDViewSetup).ConfigurationHelper.PointToCollect;
          }
      }

      void SincCorrection (double Fr, long SincFreqStart, long SincFreqStop, double[] FreqArray, CenterSpace.NMath.Core.DoubleVector SincResponse, double[] CorrectionFactorArray )
      {
         int cnt;
         int FreqArraySize = FreqArray.Length;
         int SincSize = SincResponse.Length;
         long index;
         long DiffSincFreq = SincFreqStop - SincFreqStart;
         for (cnt = 0; cnt < FreqArraySize; cnt++)
         {
            index = (long)((FreqArray[cnt] - Fr) * SincSize) / DiffSincFreq + (SincSize - 1) / 2;
            CorrectionFactorArray[cnt] = SincResponse[(int)index];
         }
      }
      /// <summary>
      /// For each slot, x = (f - Fr) * π / 1.54375E6 and the factor is sin(x)/x. For example, f -
      /// Fr = 771,875 Hz gives x = π/2 and a factor of about 0.637. A slot frequency equal to Fr
      /// gives 0/0, which is NaN.
      /// </summary>
      void SincCorrectionMath(double Fr, long SincFreqStart, long SincFreqStop, double[] FreqArray, double[] CorrectionFactorArray)
      {
          int FreqArrayCnt;
          int FreqArraySize = FreqArray.Length;
          double Freq;
          double PI = System.Math.PI;
          for (FreqArrayCnt = 0; FreqArrayCnt < FreqArraySize; FreqArrayCnt++)
          {
              Freq = (FreqArray[FreqArrayCnt] - Fr) * PI / 1.54375E6;//161 bucket
              CorrectionFactorArray[FreqArrayCnt] = System.Math.Sin(Freq) / Freq;
          }
      }


      /// <summary>
      /// Rejects an estimate below 25 kHz or below twice the distance from the IF to the highest
      /// requested tone. For example, a 9,000 Hz span needs at least 18,000 Hz, but 25,000 Hz still
      /// applies, so an estimate of 20,000 Hz fails.
      /// </summary>
      bool CheckIfAdequateSamplingFreq(long IFFreq, double MaxFreqRequestedIMDTone, double EstimatedFs)
      {
          if (EstimatedFs < (2.0 * (MaxFreqRequestedIMDTone - IFFreq)) || EstimatedFs < 25e3)
          {
              return false;
          }
          return true;
      }

      /// <summary>
      /// HandleProcessCorruptedStateExceptions lets this method catch AccessViolationException
      /// raised from the native calls made with pinned pointers; unsafe is needed for those fixed
      /// pointers.
      /// </summary>
      [HandleProcessCorruptedStateExceptions]
      [SecurityCritical]
      public override unsafe void PerformProcessing()
      {
          try
          {
              // Does nothing unless the IMD view object exists and the setup asks for IMD data to
              // be processed.
              if (! (SystemControl.Instance.IMDViewObjectCreated && ((ApplyIMDView)this.ChannelComponents.IMDViewSetup).ProcessIMDData))
              {
                  return;
              }
              if (((ApplyIMDView)this.ChannelComponents.IMDViewSetup).ConfigurationHelper.MeasuringSmallDelta)
              {
                  // Sweep frequency at the current pass count, rounded to whole hertz; it centres
                  // FrArray and is passed to the native filter.
                  long[] ffSweepFrequencyArray = new long[] { (long)Math.Round(this.ChannelComponents.FrequencyList[swpCnt]) };
                  // The whole copy-and-filter sequence runs under the shared lock with a 60-second
                  // timeout.
                  using ( TimedLock.Lock(this.SynchObj, new TimeSpan(0, 0, 60)) )
                  {
                      IPostProcessingParam postProcessingParam = this.ChannelComponents.PostProcessingParam;
                      ChannelData channelData = this.ChannelComponents.ChannelData;
                      AC_MiddleTierPublic.MTEnum.PortNumberEnum port = channelData.RefChannel;
                      uint indexStop = channelData.DspParams[port].TraceStopIndex;
                      int i = 0;
                      // Work starts only once the reference trace's stop index reaches
                      // PointToCollect - 1, meaning enough points have arrived. Before that,
                      // nothing is copied, no count advances and no event is raised.
                      if (indexStop >= (uint)(SampleBucketPointsNeeded - 1))
                      {
                          
                          // Copies the b-receiver matching the response port from the driving
                          // port's trace points, interleaving real and imaginary parts. A port
                          // other than 1 to 4 leaves the buffer as it was.
                          if (((ApplyIMDView)this.ChannelComponents.IMDViewSetup).ResponseSetups[0].PortSelection == MTEnum.PortNumberEnum.PORT2)
                          {
                              for (i = 0; i < SampleBucketPointsNeeded; i++)
                              {
                                  SystemControl.Instance.IMDViewController.DUTIMPowerValues.DigFilterAcquisitionData[2 * i + 0] = channelData.TracePoints[processingParams.CurrentDrivingPort][i].b2.Real;
                                  SystemControl.Instance.IMDViewController.DUTIMPowerValues.DigFilterAcquisitionData[2 * i + 1] = channelData.TracePoints[processingParams.CurrentDrivingPort][i].b2.Imag;
                              }
                          }
                          else if (((ApplyIMDView)this.ChannelComponents.IMDViewSetup).ResponseSetups[0].PortSelection == MTEnum.PortNumberEnum.PORT1)
                          {
                              for (i = 0; i < SampleBucketPointsNeeded; i++)
                              {
                                  SystemControl.Instance.IMDViewController.DUTIMPowerValues.DigFilterAcquisitionData[2 * i + 0] = channelData.TracePoints[processingParams.CurrentDrivingPort][i].b1.Real;
                                  SystemControl.Instance.IMDViewController.DUTIMPowerValues.DigFilterAcquisitionData[2 * i + 1] = channelData.TracePoints[processingParams.CurrentDrivingPort][i].b1.Imag;
                              }
                          }
                          else if (((ApplyIMDView)this.ChannelComponents.IMDViewSetup).ResponseSetups[0].PortSelection == MTEnum.PortNumberEnum.PORT4)
                          {
                              for (i = 0; i < SampleBucketPointsNeeded; i++)
                              {
                                  SystemControl.Instance.IMDViewController.DUTIMPowerValues.DigFilterAcquisitionData[2 * i + 0] = channelData.TracePoints[processingParams.CurrentDrivingPort][i].b4.Real;
                                  SystemControl.Instance.IMDViewController.DUTIMPowerValues.DigFilterAcquisitionData[2 * i + 1] = channelData.TracePoints[processingParams.CurrentDrivingPort][i].b4.Imag;
                              }
                          }
                          else if (((ApplyIMDView)this.ChannelComponents.IMDViewSetup).ResponseSetups[0].PortSelection == MTEnum.PortNumberEnum.PORT3)
                          {
                              for (i = 0; i < SampleBucketPointsNeeded; i++)
                              {
                                  SystemControl.Instance.IMDViewController.DUTIMPowerValues.DigFilterAcquisitionData[2 * i + 0] = channelData.TracePoints[processingParams.CurrentDrivingPort][i].b3.Real;
                                  SystemControl.Instance.IMDViewController.DUTIMPowerValues.DigFilterAcquisitionData[2 * i + 1] = channelData.TracePoints[processingParams.CurrentDrivingPort][i].b3.Imag;
                              }
                          }
                          // Estimation pass: runs while the helper has not yet marked the sampling
                          // frequency as found.
                          if (!((ApplyIMDView)this.ChannelComponents.IMDViewSetup).ConfigurationHelper.DigitalFilteringSamplingFrequencyFound)
                          {
                              double TransitionCenterOffsetFrac;
                              // The fraction is 4.5 for TONE1 and 5.5 otherwise, and it is scaled
                              // by Offset; for example, Offset 1000 Hz gives 4500 Hz or 5500 Hz as
                              // the transition frequency handed to GetSamplingFrequency.
                              if (((ApplyIMDView)this.ChannelComponents.IMDViewSetup).ConfigurationHelper.ToneNumUsedInSettingActiveSrcWhenMeasuringForDigitalFilterSamplingFrequency == MTEnum.ToneEnum.TONE1)
                              {
                                  TransitionCenterOffsetFrac = (double)(-0.5)      - (-5);
                              }
                              else
                              {
                                  TransitionCenterOffsetFrac = (double)(0.5) - (-5);
                              }

                              // Keeps the prior estimate so either rejection below can restore it.
                              double TPrevious = EstimatedFs;
                              // Pins the shared float buffer so the native routine receives a
                              // stable pointer for its duration.
                              fixed (float* inBufPtr = &SystemControl.Instance.IMDViewController.DUTIMPowerValues.DigFilterAcquisitionData[0])
                              {
                                  EstimatedFs = IMDDigFilter.GetSamplingFrequency(TransitionCenterOffsetFrac * ((ApplyIMDView)this.ChannelComponents.IMDViewSetup).ConfigurationHelper.Offset, inBufPtr, SampleBucketPointsNeeded);
                              }

                              // On a non-positive estimate, the previous value is restored, ERROR
                              // is raised and an exception is thrown. The outer catch logs it, so
                              // the caller sees no exception and no DONE event.
                              if (EstimatedFs <= 0)
                              {
                                 EstimatedFs = TPrevious;
                                 if (IMDViewDigitalFilteringStatusEvent != null)
                                 {
                                    IMDViewDigitalFilteringStatusEvent(this, new TwoParamEventArgs<MTEnum.ChannelEnum, MTEnum.IMDViewDigitalFilterStatus>(this.ChanNum, MTEnum.IMDViewDigitalFilterStatus.ERROR));
                                 }
                                 throw (new Exception("Error: Too short Acquisition."));
                              }
                              else
                              {
                                  RegenerateFilters = true;
                                  // Each slot cntr gets sweep frequency - (4.5 - cntr) *
                                  // DeltaFreq; with 1,000,000,000 Hz and 1000 Hz, slot 0 is
                                  // 999,995,500 Hz and slot 9 is 1,000,004,500 Hz.
                                  DeltaFreq = ((ApplyIMDView)this.ChannelComponents.IMDViewSetup).ConfigurationHelper.Offset;
                                  int cntr;
                                  for (cntr = 0; cntr < sizeFrArray; cntr++)
                                  {
                                      FrArray[cntr] = ffSweepFrequencyArray[0] - (((sizeFrArray - (double)1.0) / 2) - cntr) * DeltaFreq;
                                  }
                                  // Rebuilt from the receiver sweep locations on every accepted
                                  // estimate. If the set is empty, Max returns 0 and reading
                                  // FrArray[-1] throws into the outer catch.
                                  AllRequestedIMDToneFreqIdx = new SortedSet<int>();
                                  foreach(var arrayIdx in ((ApplyIMDView)this.ChannelComponents.IMDViewSetup).ReceiverSweepLocations)
                                  {
                                      AllRequestedIMDToneFreqIdx.Add((int)arrayIdx.ReceiverFrequencyArrayIndex);
                                  }
                                  int MaxIdx = AllRequestedIMDToneFreqIdx.Max;
                                  // The indexes are one-based, so the highest requested tone is at
                                  // slot Max - 1.
                                  double MaxFreqRequestedIMDTone = FrArray[MaxIdx-1];

                                  // Fills IFFreq[0] from the sweep frequency, Offset and -5.0
                                  // before the adequacy check uses it.
                                  IMDHelperFunctions.GetIMDOrderFrequencyArrayFromFc(this.IFFreq, ffSweepFrequencyArray, ((ApplyIMDView)this.ChannelComponents.IMDViewSetup).ConfigurationHelper.Offset, (float)(-5.0));
                                  if (!CheckIfAdequateSamplingFreq(this.IFFreq[0], MaxFreqRequestedIMDTone, EstimatedFs))
                                  {
                                      EstimatedFs = TPrevious;
                                      if (IMDViewDigitalFilteringStatusEvent != null)
                                      {
                                          IMDViewDigitalFilteringStatusEvent(this, new TwoParamEventArgs<MTEnum.ChannelEnum, MTEnum.IMDViewDigitalFilterStatus>(this.ChanNum, MTEnum.IMDViewDigitalFilterStatus.ERROR));
                                      }
                                      throw (new Exception("Error: Too short Acquisition."));
                                  }
                                  TPrevious = EstimatedFs;
                                  //Break apart for direct memory manipulation
                                  AllRequestedIdxTonesArray = new int[AllRequestedIMDToneFreqIdx.Count];
                                  // Copied in ascending order from the sorted set; the filtering
                                  // pass pins element 0, so an estimation pass must have succeeded
                                  // first.
                                  AllRequestedIMDToneFreqIdx.CopyTo(AllRequestedIdxTonesArray);
                                  // Correction factors are centred on the IF frequency and
                                  // computed over the current FrArray slots.
                                  SincCorrectionMath(this.IFFreq[0], SincFreqStart, SincFreqStop, this.FrArray, this.CorrectionFactorArray);
                                  ((IMDView)this.ChannelComponents.IMDViewSetup).EstimatedSamplingFrequency = EstimatedFs;
                              }
                          }
                          else
                          {
                              // Filtering pass: the native call fills outBuffer with one value per
                              // FrArray slot.
                              double[] freqArray = new double[sizeFrArray];
                              int bucketsForProd = ((ApplyIMDView)this.ChannelComponents.IMDViewSetup).ConfigurationHelper.SmallDeltaSampleSize;
                              double[] outBuffer = new double[sizeFrArray];
                              int numberOfValidTones = 0;
                              long MaintoneIFBW = ((ApplyIMDView)this.ChannelComponents.IMDViewSetup).MainToneIFBW;
                              long ProductIFBW = ((ApplyIMDView)this.ChannelComponents.IMDViewSetup).ProductIFBW;
                              try
                              {
                                  fixed (float* inBufPtr = &SystemControl.Instance.IMDViewController.DUTIMPowerValues.DigFilterAcquisitionData[0])
                                  {
                                      fixed (double* FrArrayPointer = &this.FrArray[0], freqArrayPointer = &freqArray[0])
                                      {
                                          fixed (int* AllRequestedIdxTonesArrayPointer = &this.AllRequestedIdxTonesArray[0])
                                          {
                                              fixed (double* outBufferPointer = &outBuffer[0])
                                              {
                                                  // Gets the pinned acquisition buffer, FrArray slots,
                                                  // requested indexes, IF frequency, sweep frequency,
                                                  // spacing and both IF bandwidths. RegenerateFilters
                                                  // is true only on the first pass after a new
                                                  // estimate.
                                                  IMDDigFilter.GetIMDPowerIFBW(5, 5 * EstimatedFs, EstimatedFs, this.IFFreq[0], ffSweepFrequencyArray[0], this.DeltaFreq, null, null, null, sizeFrArray, FrArrayPointer, AllRequestedIdxTonesArray.Length, AllRequestedIdxTonesArrayPointer, freqArrayPointer,
                                                      (bucketsForProd * 5), bucketsForProd, inBufPtr, outBufferPointer, RegenerateFilters, 0, &numberOfValidTones,
                                                      MaintoneIFBW, ProductIFBW, true);
                                              }
                                          }
                                      }
                                  }
                              }
                              catch (Exception ex)
                              {
                                  // Failures in the native call are logged here and not rethrown,
                                  // so the pass still writes outBuffer, advances the count and
                                  // raises DONE.
                                  MtELWrapper.WriteErrorToEventLog(ChanNum.ToString() + " Error in Execute of IMDL " + ex.Message);
                                  MtELWrapper.WriteErrorToEventLog(ChanNum.ToString() + ex.Message);
                              }

                              for (int toneSlot = 0; toneSlot < sizeFrArray; toneSlot++)
                              {
                                  // Only requested tones are written. Output slot toneSlot matches
                                  // one-based tone index toneSlot+1.
                                  if (AllRequestedIMDToneFreqIdx.Contains(toneSlot + 1))
                                  {
                                      // Stores the corrected power at the current pass index; for
                                      // example, an output of 0.5 with factor 0.637 stores about
                                      // 0.785.
                                      SystemControl.Instance.IMDViewController.DUTIMPowerValues[(MTEnum.IMDTonesFreqIdx)(toneSlot + 1)][this.IMDSwpCnt] = (float)(outBuffer[toneSlot] / CorrectionFactorArray[toneSlot]);
                                  }
                              }

                              // The post-processing range covers every pass stored so far; at
                              // count 2, StopIndex is 2 and TotalNumPoints is 3.
                              postProcessingParam.StartIndex = 0;
                              postProcessingParam.StopIndex = this.IMDSwpCnt;
                              postProcessingParam.TotalNumPoints = postProcessingParam.StopIndex - postProcessingParam.StartIndex + 1;
                              // Advanced after writing, so the next pass uses the next output
                              // index and the next sweep frequency.
                              this.IMDSwpCnt++;
                              RegenerateFilters = false;
                          }
                          if (IMDViewDigitalFilteringStatusEvent != null)
                          {
                              IMDViewDigitalFilteringStatusEvent(this, new TwoParamEventArgs<MTEnum.ChannelEnum, MTEnum.IMDViewDigitalFilterStatus>(this.ChanNum, MTEnum.IMDViewDigitalFilterStatus.DONE));
                          }
                      }
                  }
              }
          }
          catch (AccessViolationException ex)
          {
              // Tells the user to change Delta and check connections, then logs the access
              // violation; nothing is rethrown.
              SystemControl.Instance.InformClientOfDisplayMessageIgnoringSuppress("Error in acquiring data: Please change Delta and check connections.", MTEnum.DisplayInfoType.INFO);
              MtELWrapper.WriteErrorToEventLog("Access Violation Exception caught in IMDViewIFFiltering.", ex);

          }
          catch (Exception ex)
          {
              // Catches every other failure, including the "Too short Acquisition" throws above,
              // and only logs it.
              MtELWrapper.WriteErrorToEventLog(ChanNum.ToString() + " Error in Execute of IMDViewIfFiltering PerformProcessing " + ex.Message);
              MtELWrapper.WriteErrorToEventLog(ChanNum.ToString() + ex.Message);
          }
      }

      private void PerformProcessing_orig()
      {
          try
          {
              if (!(SystemControl.Instance.IMDViewObjectCreated && ((ApplyIMDView)this.ChannelComponents.IMDViewSetup).ProcessIMDData))
              {
                  return;
              }
              ChannelData channelData = this.ChannelComponents.ChannelData;
              AC_MiddleTierPublic.MTEnum.IMDTonesFreqIdx freqIdx = ((ApplyIMDView)this.ChannelComponents.IMDViewSetup).ToneFreqIdx[this.swpCnt];
              if (((ApplyIMDView)this.ChannelComponents.IMDViewSetup).ConfigurationHelper.WideBandAnalysis == MTEnum.DeltaDependentAnalysis.NO)
              {
                  long fc;
                  long deltaFreq;
                  if (this.ChannelComponents.IMDViewSetup.ResponseSetups[0].PortSelection == MTEnum.PortNumberEnum.PORT2)
                  {
                      SystemControl.Instance.ChannelCollection.ActiveChannel.CurrentApplication.AppAccessPoint.CwMode.NumPoints = 25000;
                      SystemControl.Instance.ChannelCollection.ActiveChannel.CurrentApplication.AppAccessPoint.CwMode.IsCwOn = true;

                      if ((this.ChannelComponents.IMDViewSetup.SweepMode == AC_MiddleTierPublic.MTEnum.IMDSweepModeEnum.CENTER_FREQ)
                         || (this.ChannelComponents.IMDViewSetup.SweepMode == AC_MiddleTierPublic.MTEnum.IMDSweepModeEnum.UNKNOWN)
                          )
                      {
                          deltaFreq = this.ChannelComponents.IMDViewSetup.SweptFrequency.MainToneDelta;
                          fc = (this.ChannelComponents.IMDViewSetup.SweptFrequency.CenterStartFreq + this.ChannelComponents.IMDViewSetup.SweptFrequency.CenterStopFreq) / 2;

                          EstimateSamplingFrequency(fc, deltaFreq, 5, 25000, 0);
                      }
                  }
                  else if (this.ChannelComponents.IMDViewSetup.ResponseSetups[0].PortSelection == MTEnum.PortNumberEnum.PORT1)
                  {
                      for (int i = processingParams.StartIndex; i <= processingParams.StopIndex; i++)
                      {
                          CenterSpace.NMath.Core.FloatComplex cpxB1 = channelData.TracePoints[MTEnum.PortNumberEnum.PORT1][i].b1;
                          SystemControl.Instance.IMDViewController.DUTIMPowerValues[freqIdx][i] = CenterSpace.NMath.Core.NMathFunctions.Abs(cpxB1);
                      }
                  }
                  else if (this.ChannelComponents.IMDViewSetup.ResponseSetups[0].PortSelection == MTEnum.PortNumberEnum.PORT4)
                  {
                      for (int i = processingParams.StartIndex; i <= processingParams.StopIndex; i++)
                      {
                          CenterSpace.NMath.Core.FloatComplex cpxB4 = channelData.TracePoints[MTEnum.PortNumberEnum.PORT1][i].b4;
                          SystemControl.Instance.IMDViewController.DUTIMPowerValues[freqIdx][i] = CenterSpace.NMath.Core.NMathFunctions.Abs(cpxB4);
                      }
                  }
                  else if (this.ChannelComponents.IMDViewSetup.ResponseSetups[0].PortSelection == MTEnum.PortNumberEnum.PORT3)
                  {
                      for (int i = processingParams.StartIndex; i <= processingParams.StopIndex; i++)
                      {
                          CenterSpace.NMath.Core.FloatComplex cpxB3 = channelData.TracePoints[MTEnum.PortNumberEnum.PORT1][i].b3;
                          SystemControl.Instance.IMDViewController.DUTIMPowerValues[freqIdx][i] = CenterSpace.NMath.Core.NMathFunctions.Abs(cpxB3);
                      }
                  }
                  if (processingParams.StopIndex >= SampleBucketPointsNeeded)
                  {
                      IMDSwpCnt += 1;
                      if (IMDViewDigitalFilteringStatusEvent != null)
                      {
                          IMDViewDigitalFilteringStatusEvent(this, new TwoParamEventArgs<MTEnum.ChannelEnum, MTEnum.IMDViewDigitalFilterStatus>(this.ChanNum, MTEnum.IMDViewDigitalFilterStatus.DONE));
                      }
                  }
              }
              else
              {
                  if (processingParams.StopIndex >= SampleBucketPointsNeeded)
                  {
                      IMDSwpCnt += 1;
                      if (IMDViewDigitalFilteringStatusEvent != null)
                      {
                          IMDViewDigitalFilteringStatusEvent(this, new TwoParamEventArgs<MTEnum.ChannelEnum, MTEnum.IMDViewDigitalFilterStatus>(this.ChanNum, MTEnum.IMDViewDigitalFilterStatus.DONE));
                      }
                  }
              }
          }
          catch (Exception ex)
          {
              MtELWrapper.WriteErrorToEventLog(ChanNum.ToString() + " Error in Execute of IMDIFFIltering PerformProcessing " + ex.Message);
          }
      }
   }
}
