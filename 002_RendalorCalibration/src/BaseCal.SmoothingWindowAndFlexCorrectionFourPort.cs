/*
 * Smooths the magnitude of a complex sweep in chunks and chooses which error correction to apply
 * from a per-response selection map. comPerformSmoothing_good takes a weighting window from
 * getSmoothingWindow, which caches windows in m_HashTable by length. It keeps a sliding buffer and
 * display indices that the caller must carry from one call to the next. PerformFlexCorrection_4
 * first sets the point range to correct. It then runs a full four-port correction, or a three-port
 * or two-port correction, and finishes with single-parameter corrections on the responses still
 * left. initFlexTerms, removeTerms and removeTerm shrink that list of remaining responses.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using AC_MiddleTierPublic;
using AC_MiddleTierPublic.Utilities;
using static AC_MiddleTierPublic.MTEnum;
using CenterSpace.NMath.Core;
using AC_MiddleTierPublic.PostProcessing.Calibration;

namespace Rendalor.Calibration
{
   public partial class BaseCal 
   {
      #region perform_smoothing
      /// <summary>
      /// this is the public routine that performs the smoothing
      /// this assumes that you are grabbing sweeps in order
      /// </summary>
      public void comPerformSmoothing_good(List<FloatComplex> myInBuffer,
         List<FloatComplex> myOutBuffer, List<FloatComplex> myBuffer, 
         int nWindow, ref int displayStart, ref int displayStop, int myStart,
         int myStop, int nPts)
      {
         try
         {
            double PI = 3.14159265358979323846;
            // Windows of the same length come from the cache, so repeated chunks do not rebuild
            // the Hamming shape.
            DoubleVector window = getSmoothingWindow(nWindow);

            DoubleComplexVector InputVector;
            // middle is how many mirrored samples come before the first point. For nWindow = 5 it
            // is 2, so the output at index 0 is centred in [x2, x1, x0, x1, x2].
            int middle = nWindow / 2;
            int secondhalf;
            // Integer division already gives 1 for nWindow = 2, so both branches give the same
            // value as nWindow / 2 for any positive window.
            if (nWindow == 2)
            {
               secondhalf = 1;
            }
            else
            {
               secondhalf = (int)Math.Floor((double)nWindow / 2);
            }
            // cnt counts the outputs written in this call. The final step uses it to detect a call
            // that produced nothing.
            int cnt = 0;
            // The tail loop starts at this point and mirrors samples past the end of the sweep.
            int SecondHalfPointsLeft = nPts - secondhalf;
            // A window of 0 or 1 skips all work, so myOutBuffer and the display indices stay as
            // they are.
            if (nWindow > 1)
            {
               
               int point;
               // A fresh run begins at the sweep start, or at a chunk whose start equals
               // displayStart. myBuffer is reseeded with the middle samples mirrored about
               // myStart, excluding myStart itself. With myStart = 0 and middle = 2, point runs
               // from -2 to -1 and adds indices 2 and then 1.
               if ((displayStart == myStart)||(myStart==0))
               {
                  myBuffer.Clear();
                  for (point = myStart - middle; point < myStart; point++)
                  {
                     myBuffer.Add(myInBuffer[myStart - point]);
                  }
                  // Both indices are collapsed onto myStart. The first full window then writes its
                  // output at myStart.
                  displayStart = myStart;
                  displayStop = myStart;
               }
               else if ((displayStart == 0) && (myStart == (middle + 1)))
               {
                  // A continuing call resumes one past the last output already written. myBuffer
                  // still holds the samples left from the previous chunk.
                  displayStart = displayStop + 1;
               }               
               else if (displayStop > displayStart)
               {
                  displayStart = displayStop+1;
               }

               // start is the index of the next output. It trails pt by middle, because the window
               // must fill before each output.
               int start = displayStart;
               for (int pt = myStart; pt <= myStop; pt++)
               {
                   // New samples are only appended while the window is short and pt is within the
                   // sweep. The last point is added here too, and the tail loop below supplies the
                   // mirrored window entries beyond it.
                   if (myBuffer.Count < nWindow && pt < nPts)
                  {
                     myBuffer.Add(myInBuffer[pt]);
                  }
                  // The output is produced only once the buffer holds exactly nWindow samples.
                  // With the mirrored seed of 2 and nWindow = 5, the first output at index 0
                  // appears when pt = 2.
                  if (myBuffer.Count == nWindow)
                  {
                     displayStop = start;
                     InputVector = new DoubleComplexVector(nWindow);
                     for (int i = 0; i < nWindow; i++)
                     {
                        InputVector[i] = myBuffer[i];
                     }
                     // The smoothed magnitude is the window-weighted sum of the sample magnitudes
                     // in the buffer.
                     DoubleVector mag = NMathFunctions.Abs(InputVector);
                     mag *= window;
                     double accumM = NMathFunctions.Sum(mag);

                     DoubleVector phase = NMathFunctions.Arg(InputVector);
                     DoubleVector unwrapPhase;
                     unwrap_dj(phase, out unwrapPhase, PI);

                     unwrapPhase *= window;
                     // The phase of the output is the phase of the unsmoothed input at the same
                     // index. Only the magnitude changes.
                     double accumP = NMathFunctions.Arg(myInBuffer[start]);
                     myOutBuffer[start] = FloatComplex.FromPolar(Convert.ToSingle(accumM),
                        Convert.ToSingle(accumP));
                     
                     start++;
                     cnt++;

                     // Dropping the oldest sample leaves nWindow - 1 entries. The next appended
                     // sample refills the buffer to nWindow, so there is one output per new
                     // sample.
                     myBuffer.RemoveAt(0);
                  }
               }
               // The tail runs only for the chunk that ends at the last sweep point. Earlier
               // chunks leave up to middle points unwritten for a later call.
               if (myStop == (nPts - 1))
               {
                  // do another set
                  // find minimum point that hasn't been performed - just add one!
                  int cntr = 1;
                  // The loop runs at most secondhalf times, stopping after the last output. With
                  // nPts = 101 and nWindow = 5, secondhalf is 2, so pt covers 99..100 and the
                  // mirrored samples 99 and 98 are appended.
                  for (int pt = SecondHalfPointsLeft; pt < nPts && start < nPts; pt++)
                  {
                     // catch the tail
                     myBuffer.Add(myInBuffer[nPts - 1 - cntr]);
                     // cntr moves the mirror index one step further back for each tail output,
                     // giving nPts - 2, then nPts - 3, and so on.
                     cntr++;
                     displayStop = start;
                     InputVector = new DoubleComplexVector(nWindow);
                     for (int i = 0; i < nWindow; i++)
                     {
                        InputVector[i] = myBuffer[i];
                     }
                     DoubleVector mag = NMathFunctions.Abs(InputVector);
                     mag *= window;
                     double accumM = NMathFunctions.Sum(mag);

                     DoubleVector phase = NMathFunctions.Arg(InputVector);
                     DoubleVector unwrapPhase;
                     unwrap_dj(phase, out unwrapPhase, PI);

                     unwrapPhase *= window;
                     // As in the main loop, the phase comes from the input at the output index,
                     // and the magnitude from the weighted buffer.
                     double accumP = NMathFunctions.Arg(myInBuffer[start]);
                     myOutBuffer[start] = FloatComplex.FromPolar(Convert.ToSingle(accumM),
                        Convert.ToSingle(accumP));
                     start++;
                     cnt++;
                        myBuffer.RemoveAt(0);
                  }
                  // After the tail, the whole sweep up to myStop counts as displayed.
                  displayStop = myStop;
               }
               // If no output was written, both indices move back by one. This reverses the step
               // past displayStop that the earlier branches made.
               if ((cnt == 0) &&(displayStart>0))
               {
                  displayStart = displayStart - 1;
                  displayStop = displayStop - 1;
               }
            }
         }
         catch
         {
            // Any failure, including an index past the end of myInBuffer or myOutBuffer, is
            // rethrown as a CalException that carries only this message.
            throw new CalException("BaseCal.comPerformSmoothing: Problem in cal class");
         }   
         return;
      }
      #endregion perform smoothing

      #region getSmoothing_Window
      /// <summary>
      /// Returns the weighting window of myPts points. A missing window is built once and stored
      /// under the key SMOOTHING_ followed by myPts.
      /// </summary>
      private DoubleVector getSmoothingWindow(int myPts)
      {
         try
         {
            DoubleVector myWindow = new DoubleVector();
            string wnd = "SMOOTHING_" + myPts.ToString();
            // The cache is a non-generic table, so a hit must be cast back to DoubleVector.
            if (m_HashTable.ContainsKey(wnd))
            {
               myWindow = (DoubleVector)m_HashTable[wnd];
               return myWindow;
            }
            else
            {
               // New windows always use the Hamming shape. Only the point count varies between
               // cached entries.
               TDWindowShapeEnum wndShape = TDWindowShapeEnum.Hamming;
               myWindow = myTD.calcNormalizedWindow(myPts, wndShape);
               NewDataIn(wnd, ref myWindow);
               return myWindow;
            }
         }
         catch
         {
            throw new CalException("BaseCal.getSmoothingWindow: Problem in cal class");
         }

      }
      #endregion getSmoothing_Window

		#region PerformFlexCorrection
		/// <summary>
		/// Routes to the two-port routine when NPorts is 2. Every other port count goes to the
		/// four-port routine.
		/// </summary>
		public void PerformFlexCorrection(IDictionary<ResponseEnum, bool> myFlexCalSelection) 
      {
			if (NPorts == 2)
			{
				PerformFlexCorrection_2(myFlexCalSelection);
			}
			else
			{
				PerformFlexCorrection_4(myFlexCalSelection);
			}      

      }

      /// <summary>
      /// Picks the point range first, then the widest correction that the selection allows. Each
      /// branch ends with single-parameter corrections on whatever responses are still in
      /// notDoneParams.
      /// </summary>
      public void PerformFlexCorrection_4(IDictionary<ResponseEnum, bool> myFlexCalSelection)
      {
         try
         {
            // Without a channel access point, the range defaults to all NAppPoints starting from
            // 0.
            int cStart = 0, cEnd = NAppPoints;
            int freqInd;
            CalPortBit myArg;
            
            if(channelAccessPoint != null )
            {
               // PerformCorrectionInit runs before the indices are read, and only when a channel
               // access point is present.
               PerformCorrectionInit();
               cStart = channelAccessPoint.PostProcessingParam.StartIndex; // *** very important ***
               cEnd = channelAccessPoint.PostProcessingParam.StopIndex;  // *** very important ***
               // Each branch overrides the stop index set just above. A power sweep and the
               // ApplicationNumPoints case use TotalNumPoints, and CW mode uses its own point
               // count from 0.
               if (channelAccessPoint.ActiveSweepType == SweepTypeEnum.Power)
               {
                  cEnd = channelAccessPoint.PostProcessingParam.TotalNumPoints;
                  // for power sweep, we need to determine which calibrated points to use for application points
                  // in order to accomplish this, we need to look-up index of freq based on trace
                  for (freqInd = 0; freqInd < m_AppNumberPoints; freqInd++)
                  {
                     // Every application point maps to the same frequency index, because a power
                     // sweep stays at one frequency.
                     m_freqMap[freqInd] = channelAccessPoint.PostProcessingParam.PwrSwpFreqIndex;
                  }
               }
               else if (channelAccessPoint.CwMode.IsCwOn)
               {
                  cEnd = (int)channelAccessPoint.CwMode.NumPoints;
                  cStart = 0;
               }
               else if (channelAccessPoint.PostProcessingParam.ApplicationNumPoints <= NPoints)
               {
                  cEnd = channelAccessPoint.PostProcessingParam.TotalNumPoints;
               }
               else
               {
                  // This message does not reach the caller, because the catch below replaces it
                  // with the one reading main.
                  throw new CalException("BaseCal.PerformFlexCorrection: Problem in cal class - App Points > cal points");
               }
				}

				// Each indexer lookup needs its key in the map. A missing response throws, and the
				// catch turns that into a CalException, so the selection must contain all sixteen
				// responses.
				bool refReceiverDone = myFlexCalSelection[ResponseEnum.Aa];
				bool rta_ReceiverDone = myFlexCalSelection[ResponseEnum.Ba];
				bool rtb_ReceiverDone = myFlexCalSelection[ResponseEnum.Ca];
				bool rtc_ReceiverDone = myFlexCalSelection[ResponseEnum.Da];

				bool fwrd_ReceiverDone = myFlexCalSelection[ResponseEnum.Ab];
				bool fwrd12_ReceiverDone = myFlexCalSelection[ResponseEnum.Bb];
				bool fwrd13_ReceiverDone = myFlexCalSelection[ResponseEnum.Cb];
				bool fwrd14_ReceiverDone = myFlexCalSelection[ResponseEnum.Db];

				bool rev_ReceiverDone = myFlexCalSelection[ResponseEnum.Ac];
				bool rev21_ReceiverDone = myFlexCalSelection[ResponseEnum.Bc];
				bool rev23_ReceiverDone = myFlexCalSelection[ResponseEnum.Cc];
				bool rev24_ReceiverDone = myFlexCalSelection[ResponseEnum.Dc];

				bool rb_ReceiverDone = myFlexCalSelection[ResponseEnum.Ad];
				bool rb3_ReceiverDone = myFlexCalSelection[ResponseEnum.Bd];
				bool rb4_ReceiverDone = myFlexCalSelection[ResponseEnum.Cd];
				bool rb_ReceiverDone2 = myFlexCalSelection[ResponseEnum.Dd];

				bool rc_ReceiverDone = myFlexCalSelection[ResponseEnum.Aa];
				bool rc31_ReceiverDone = myFlexCalSelection[ResponseEnum.Bb];
				bool rc34_ReceiverDone = myFlexCalSelection[ResponseEnum.Cc];
				bool rc_ReceiverDone2 = myFlexCalSelection[ResponseEnum.Dd];

            // The working list starts with every selected key. Responses are then removed as they
            // are disabled or covered by a multiport correction.
            List<ResponseEnum> notDoneParams = new List<ResponseEnum>(myFlexCalSelection.Keys);

            // Responses marked false leave the list here. That way, single-parameter corrections
            // never run for them.
            initFlexTerms(myFlexCalSelection, notDoneParams);
            // When every response is selected, the full correction covers all of them, and no
            // single-parameter pass follows.
            if (allTrue(myFlexCalSelection))
            {
               // do 4 param correction
               rf_40_term_correction(cStart, cEnd);
               // With embedding or de-embedding on, each transmission port in the DUT matrix is
               // handled in turn. Embed or de-embed is chosen by that port's entry in myEDE4.
               if ((channelAccessPoint != null) && (channelAccessPoint.EmbeddingDeembedding.IsOn))
               {
                  List<TransmissionPort> myI4 = new List<TransmissionPort>(channelAccessPoint.EmbeddingDeembedding.FourPortDUTMatrix.Keys);
                  for (int i = 0; i < myI4.Count; i++)
                  {
                     IS4PData i4p = channelAccessPoint.EmbeddingDeembedding.FourPortDUTMatrix[myI4[i]];
                     // When inEDESetup is set, the ports are skipped, so only the plain correction
                     // above is applied.
                     if (!inEDESetup)
                     {
                        init_EDE_Quad(i4p, ConvertTransmissionPortToCalPort(myI4[i]));
                        if (myEDE4[myI4[i]] == EmbedType.Embed)
                        {
                           star4(true, cStart, cEnd);
                        }
                        else
                        {
                           star4(false, cStart, cEnd);
                        }

                     }
                  }
               }
            }
            else if (testForThreePortCase(notDoneParams, out myArg))
            {
               // The port mask found by the test is stored in CalPort.Mask before the quad setup
               // and the three-port correction read it.
               CalPort.Mask = (ushort)myArg;
               init_24Quad((CalPortBit)CalPort.Mask);
               rf_24_term_correction_q(cStart, cEnd);
               // The nine responses among the three corrected ports are removed so that they are
               // not corrected again one at a time.
               removeTerms(notDoneParams, myArg);

               // do single parameter corrections next
               RunSingleParamCorrections(notDoneParams, cStart, cEnd);
               return;
            }
            else if (testForTwoPortCase(notDoneParams, out myArg))
            {
               // The two-port correction may run twice, once for each disjoint port pair found.
               // After each pass the covered four responses are removed, then the pair test is
               // repeated on what is left.
               CalPort.Mask = (ushort)myArg;
               init_Quad((CalPortBit)CalPort.Mask);
               init_Quad_SP((CalPortBit)CalPort.Mask);
               rf_12_term_correction_q(cStart, cEnd);
                removeTerms(notDoneParams, myArg);
				if (testForTwoPortCase(notDoneParams, out myArg))
				{
					CalPort.Mask = (ushort)myArg;
					init_Quad((CalPortBit)CalPort.Mask);
					init_Quad_SP((CalPortBit)CalPort.Mask);
					rf_12_term_correction_q(cStart, cEnd);
					removeTerms(notDoneParams, myArg);
				}
               // do single parameter corrections next
				RunSingleParamCorrections(notDoneParams, cStart, cEnd);
				return;
            }
            else
            {
               // With no multiport pattern, each remaining selected response is corrected on its
               // own.
               RunSingleParamCorrections(notDoneParams, cStart, cEnd);
               return;
            }

         }
         catch
         {
            // Every exception in this method, including the range error above, is rethrown with
            // this single message.
            throw new CalException("BaseCal.PerformFlexCorrection4: main");
         }

      }
      #endregion PerformFlexCorrection

      #region initFlexTerms
      /// <summary>
      /// This function determines which terms are going to be 
      /// disabled and removes them from the list of things
      /// that need to be done.
      /// </summary>
		private void initFlexTerms(IDictionary<ResponseEnum, bool> myFlexCalSelection, List<ResponseEnum> notDoneParams)
		{
			// Goes through the sixteen responses and removes each one whose selection is false. A
			// response already missing from notDoneParams is ignored, but a key missing from the
			// selection throws.
			try
			{
				if (! myFlexCalSelection[ResponseEnum.Aa/*"A/a"*/])
				{
					removeTerm(notDoneParams, ResponseEnum.Aa);
				}
				if (!(bool)myFlexCalSelection[ResponseEnum.Ba/*"B/a"*/])
				{
					removeTerm(notDoneParams, ResponseEnum.Ba);
				}
				if (!myFlexCalSelection[ResponseEnum.Ca/*"C/a"*/])
				{
					removeTerm(notDoneParams, ResponseEnum.Ca);
				}
				if (!myFlexCalSelection[ResponseEnum.Da/*"D/a"*/])
				{
					removeTerm(notDoneParams, ResponseEnum.Da);
				}
				if (!myFlexCalSelection[ResponseEnum.Ab/*"A/b"*/])
				{
					removeTerm(notDoneParams, ResponseEnum.Ab);
				}
				if (!myFlexCalSelection[ResponseEnum.Bb/*"B/b"*/])
				{
					removeTerm(notDoneParams, ResponseEnum.Bb);
				}
				if (!myFlexCalSelection[ResponseEnum.Cb/*"C/b"*/])
				{
					removeTerm(notDoneParams, ResponseEnum.Cb);
				}
				if (!myFlexCalSelection[ResponseEnum.Db/*"D/b"*/])
				{
					removeTerm(notDoneParams, ResponseEnum.Db);
				}
				if (!myFlexCalSelection[ResponseEnum.Ac/*"A/c"*/])
				{
					removeTerm(notDoneParams, ResponseEnum.Ac);
				}
				if (!myFlexCalSelection[ResponseEnum.Bc/*"B/c"*/])
				{
					removeTerm(notDoneParams, ResponseEnum.Bc);
				}
				if (!myFlexCalSelection[ResponseEnum.Cc/*"C/c"*/])
				{
					removeTerm(notDoneParams, ResponseEnum.Cc);
				}
				if (!myFlexCalSelection[ResponseEnum.Dc/*"D/c"*/])
				{
					removeTerm(notDoneParams, ResponseEnum.Dc);
				}
				if (!myFlexCalSelection[ResponseEnum.Ad/*"A/d"*/])
				{
					removeTerm(notDoneParams, ResponseEnum.Ad);
				}
				if (!myFlexCalSelection[ResponseEnum.Bd/*"B/d"*/])
				{
					removeTerm(notDoneParams, ResponseEnum.Bd);
				}
				if (!myFlexCalSelection[ResponseEnum.Cd/*"C/d"*/])
				{
					removeTerm(notDoneParams, ResponseEnum.Cd);
				}
				if (!myFlexCalSelection[ResponseEnum.Dd/*"D/d"*/])
				{
					removeTerm(notDoneParams, ResponseEnum.Dd);
				}
			}
			catch
			{
				throw new CalException("BaseCal.PerformFlexCorrection: initFlexTerms");
			}

		}

      /// <summary>
      /// I need to make certain that the terms with the ports eliminated also get eliminated
      /// so that I can continue with the four param correction.
      /// </summary>
      private void removeTerms(List<ResponseEnum>notDoneParams, CalPortBit myPort)
      {
         try
         {
            // Removes the responses covered by a three-port or two-port mask. For Port123 these
            // are the nine whose capital and lowercase letters both fall in A to C. For a pair
            // such as Port12 they are the four built from A, B and a, b. Any other mask leaves the
            // list unchanged.
            if (myPort == CalPortBit.Port123)
            {
					removeTerm(notDoneParams, ResponseEnum.Aa);
					removeTerm(notDoneParams, ResponseEnum.Ba);
					removeTerm(notDoneParams, ResponseEnum.Ca);

					removeTerm(notDoneParams, ResponseEnum.Ab);
					removeTerm(notDoneParams, ResponseEnum.Bb);
					removeTerm(notDoneParams, ResponseEnum.Cb);

					removeTerm(notDoneParams, ResponseEnum.Ac);
					removeTerm(notDoneParams, ResponseEnum.Bc);
					removeTerm(notDoneParams, ResponseEnum.Cc);

            }
            else if (myPort == CalPortBit.Port124)
            {
					removeTerm(notDoneParams, ResponseEnum.Aa);
					removeTerm(notDoneParams, ResponseEnum.Ba);
					removeTerm(notDoneParams, ResponseEnum.Da);

					removeTerm(notDoneParams, ResponseEnum.Ab);
					removeTerm(notDoneParams, ResponseEnum.Bb);
					removeTerm(notDoneParams, ResponseEnum.Db);

					removeTerm(notDoneParams, ResponseEnum.Ad);
					removeTerm(notDoneParams, ResponseEnum.Bd);
					removeTerm(notDoneParams, ResponseEnum.Dd);

            }
            else if (myPort == CalPortBit.Port134)
            {
					removeTerm(notDoneParams, ResponseEnum.Aa);
					removeTerm(notDoneParams, ResponseEnum.Ca);
					removeTerm(notDoneParams, ResponseEnum.Da);

					removeTerm(notDoneParams, ResponseEnum.Ac);
					removeTerm(notDoneParams, ResponseEnum.Cc);
					removeTerm(notDoneParams, ResponseEnum.Dc);

					removeTerm(notDoneParams, ResponseEnum.Ad);
					removeTerm(notDoneParams, ResponseEnum.Cd);
					removeTerm(notDoneParams, ResponseEnum.Dd);

            }
            else if (myPort == CalPortBit.Port234)
            {
					removeTerm(notDoneParams, ResponseEnum.Bb);
					removeTerm(notDoneParams, ResponseEnum.Cb);
					removeTerm(notDoneParams, ResponseEnum.Db);

					removeTerm(notDoneParams, ResponseEnum.Bc);
					removeTerm(notDoneParams, ResponseEnum.Cc);
					removeTerm(notDoneParams, ResponseEnum.Dc);

					removeTerm(notDoneParams, ResponseEnum.Bd);
					removeTerm(notDoneParams, ResponseEnum.Cd);
					removeTerm(notDoneParams, ResponseEnum.Dd);

            }
            else if (myPort == CalPortBit.Port12)
            {
					removeTerm(notDoneParams, ResponseEnum.Aa);
					removeTerm(notDoneParams, ResponseEnum.Ba);
					removeTerm(notDoneParams, ResponseEnum.Ab);
					removeTerm(notDoneParams, ResponseEnum.Bb);
            }
            else if (myPort == CalPortBit.Port13)
            {
					removeTerm(notDoneParams, ResponseEnum.Aa);
					removeTerm(notDoneParams, ResponseEnum.Ca);
					removeTerm(notDoneParams, ResponseEnum.Ac);
					removeTerm(notDoneParams, ResponseEnum.Cc);
            }
            else if (myPort == CalPortBit.Port14)
            {
					removeTerm(notDoneParams, ResponseEnum.Aa);
					removeTerm(notDoneParams, ResponseEnum.Da);
					removeTerm(notDoneParams, ResponseEnum.Ad);
					removeTerm(notDoneParams, ResponseEnum.Dd);
            }
            else if (myPort == CalPortBit.Port23)
            {
					removeTerm(notDoneParams, ResponseEnum.Bb);
					removeTerm(notDoneParams, ResponseEnum.Cb);
					removeTerm(notDoneParams, ResponseEnum.Bc);
					removeTerm(notDoneParams, ResponseEnum.Cc);
            }
            else if (myPort == CalPortBit.Port24)
            {
					removeTerm(notDoneParams, ResponseEnum.Bb);
					removeTerm(notDoneParams, ResponseEnum.Db);
					removeTerm(notDoneParams, ResponseEnum.Bd);
					removeTerm(notDoneParams, ResponseEnum.Dd);
            }
            else if (myPort == CalPortBit.Port34)
            {
					removeTerm(notDoneParams, ResponseEnum.Cc);
					removeTerm(notDoneParams, ResponseEnum.Dc);
					removeTerm(notDoneParams, ResponseEnum.Cd);
					removeTerm(notDoneParams, ResponseEnum.Dd);
            }
         }
         catch
         {
            throw new CalException("BaseCal.Flex Cal Correction Error: removeTerms");
         }
      }

      /// <summary>
      /// Removes the first occurrence of the response, if present. Because the list is built from
      /// dictionary keys, each response appears at most once, so a second call for the same
      /// response has no effect.
      /// </summary>
      private void removeTerm(List<ResponseEnum> notDoneParams, ResponseEnum responseEnum)
      {
         try
         {
            if (notDoneParams.Contains(responseEnum))
            {
               notDoneParams.Remove(responseEnum);
            }
         }
         catch
         {
            throw new CalException("BaseCal.Flex Cal Correction Error: removeTerm");
         }
      }
      #endregion initFlexTerms

   }
}
