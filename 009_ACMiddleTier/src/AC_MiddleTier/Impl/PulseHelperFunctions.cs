using System;
using System.Collections.Generic;
using System.Linq;

namespace AC_MiddleTier.Impl
{
    /// <summary>
    /// Stateless rules for pulse capture: time limits per digitizer clock and mode, and the band
    /// switch lists and delays used when a frequency sweep crosses them.
    /// </summary>
    internal static class PulseHelperFunctions
    {
        // Returns the maximum Capture Duration (in seconds) allowed for the given clock frequency
        public static double MaxCaptureDurationAllowed(ulong adcFreq)
        {
            // Limit the adcFreq to 400 MHz for now and use this to calculate the result
            if (adcFreq > 395000000)
            {
                // Without this clamp, a clock above 400 MHz would make the integer ratio 0 and the
                // limit 0 s. A clock of 0 throws DivideByZeroException.
                adcFreq = 400000000;
            }

            // 400000000 / adcFreq is an integer division done before the multiply, so the ratio is
            // truncated. For example, 300 MHz gives 1 and 0.5 s, and 150 MHz gives 2 and 1.0 s.
            // Any clock from 200 MHz up to 395 MHz gives the same 0.5 s.
            double maxDuration = 0.5 * (400000000 / adcFreq);
            // If the options include Expanded Digitizer Memory, multiply the value by 5
            if (SystemControl.Instance.Configuration.OptionsAvailable.ExpandedIFDigitizerMemory_036)
            {
                // Applied after the truncating division. For example, 150 MHz gives 1.0 s, or 5.0
                // s with the option. There is no upper cap here, unlike MaxPRIAllowed.
                maxDuration = maxDuration * 5.0;
            }

            return maxDuration;

        }

        // Returns the maximum Capture Duration (in seconds) allowed for the given clock frequency
        public static double GetMaxCaptureDurationAllowedGivenClockFreq(ulong adcFreq)
        {
            // Stays 0 if the calculation throws, for example when adcFreq is 0. Callers get 0 s,
            // not an exception.
            double maxDuration = 0.0;
            try
            {
                maxDuration = MaxCaptureDurationAllowed(adcFreq);
            }
            catch (Exception ex)
            {
                MtELWrapper.WriteErrorToEventLog("Exception occurred in GetMaxCaptureDurationAllowedGivenClockFreq.", ex);
            }

            return maxDuration;
        }


        // Returns the maximum PRI allowed (in seconds) allowed for the given clock frequency
        public static double GetMaxPRIAllowedGivenClockFreq(ulong adcFreq)
        {
            // Stays 0 if MaxPRIAllowed throws, for example when adcFreq is 0.
            double maxPRI = 0.0;
            try
            {
                maxPRI = MaxPRIAllowed(adcFreq);
            }
            catch (Exception ex)
            {
                MtELWrapper.WriteErrorToEventLog("Exception occurred in GetMaxPRIAllowedGivenClockFreq.", ex);
            }

            return maxPRI;
        }


        // Returns the minimum start delay allowed (depending on the mode) 
        public static double GetMinStartDelayAllowed(AC_MiddleTierPublic.MTEnum.DigitizerProcessingMode mode)
        {
            double minStartDelay = 0.0;
            if (mode == AC_MiddleTierPublic.MTEnum.DigitizerProcessingMode.GatedPCIStream)
            {
                // Only GatedPCIStream has a minimum start delay (10 µs). Every other mode allows
                // 0.
                minStartDelay = 1e-05;
            }

            return minStartDelay;
        }

        // Returns the minimum PRI allowed (depending on the mode and the acquisition control type) 
        public static double GetMinPRIAllowed(AC_MiddleTierPublic.MTEnum.DigitizerProcessingMode mode,
            AC_MiddleTierPublic.MTEnum.ContinuousAcquisitionControlType type)
        {
            // 15 ns is the default for non-stream modes. The two PCI stream modes raise it to 100
            // µs for PPSLevel control, or to 1 ms for any other control type.
            double minPRI = 1.5e-08;
            if ((mode == AC_MiddleTierPublic.MTEnum.DigitizerProcessingMode.GatedPCIStream) ||
                    (mode == AC_MiddleTierPublic.MTEnum.DigitizerProcessingMode.ConCATPCIStream))
            {
                if (type == AC_MiddleTierPublic.MTEnum.ContinuousAcquisitionControlType.PPSLevel)
                {
                    minPRI = 0.0001;
                }
                else
                {
                    minPRI = 0.001;
                }
            }

            return minPRI;

        }

        // Returns the maximum PRI allowed (in seconds) allowed for the given clock frequency
        public static double MaxPRIAllowed(ulong adcFreq)
        {
            // Limit the adcFreq to 400 MHz for now and use this to calculate the result
            if (adcFreq > 395000000)
            {
                // This clamp keeps the integer ratio at least 1, so the result is at least 0.25 s
                // for any nonzero clock.
                adcFreq = 400000000;
            }

            // Same truncating integer ratio as the capture limit, but at half the scale. For
            // example, 300 MHz gives 0.25 s and 10 MHz gives 40 × 0.25 = 10 s.
            double maxPRI = 0.25 * (400000000 / adcFreq);
            // If the options include Expanded Digitizer Memory, multiply the value by 5
            if (SystemControl.Instance.Configuration.OptionsAvailable.ExpandedIFDigitizerMemory_036)
            {
                maxPRI = maxPRI * 5.0;
            }

            // The cap is applied after the option multiplier. For example, 10 MHz with the option
            // gives 50 s, which is cut to 10 s.
            if (maxPRI > 10)
                maxPRI = 10; // put a hard limit

            return maxPRI;

        }

        /// <summary>
        /// Marks Hit on each switch that the frequency sequence in freqList crosses upward.
        /// switchList must be sorted by ascending Frequency. Hit flags are only ever set here,
        /// never cleared, so a list reused from an earlier call keeps its old hits.
        /// </summary>
        public static void CheckIfRequireHardwareSwitch(List <IIHardwareSwitchFrequency> switchList, List<double> freqList)
        {
            try
            {
                // freqList[0] is taken as the starting frequency. An empty list throws here; the
                // exception is logged and nothing is marked.
                Int64 centerFrequency = Convert.ToInt64(freqList[0]);
                Int32 switchListTraversalStartPoint = 0;

                // Find the first switch that will be traversed or crossed!

                Int32 j;
                // Finds the first switch above the start. If none is above it, the start point
                // stays 0, so the scan below begins at the first switch.
                for (j = 0; j < switchList.Count; j++)
                {
                    if (switchList[j].Frequency > centerFrequency)
                    {
                        // this is the first switch that will be in the path
                        switchListTraversalStartPoint = j;
                        break;
                    }
                }

                Int32 index_i = 0; // current frequency index (i)
                Int32 sizeOfFreqList = freqList.Count;
                // Every element of freqList, including the last, is compared against the switches.
                // With a single element this is 0, and that element lies below every switch
                // scanned, so the outer loop exits after the first switch.
                Int32 sizeToConsider = freqList.Count - 1;

                for (Int32 index_j = switchListTraversalStartPoint; index_j < switchList.Count; index_j++) // j is the switch frequency index (j)
                {
                    // Scanning resumes from index_i, so one element of freqList can mark every
                    // switch that lies below it.
                    for (Int32 i = index_i; i <= sizeToConsider; i++) // Inner loop makes sure each i element is compared with each j (and stops once a switch is hit)
                    {
                        // The comparison is strict: a frequency equal to the switch frequency does
                        // not count as a hit.
                        if (freqList[i] > switchList[index_j].Frequency) // A switch will be hit
                        {
                            switchList[index_j].Hit = true; // Mark switch as hit
                            // The next switch is checked starting from the same element that
                            // caused this hit.
                            index_i = i; // Next i index

                            break;
                        }
                        else
                        {
                            // Setting index_i past sizeToConsider makes the check below end the
                            // outer loop, because no later switch, being higher, can be hit
                            // either.
                            if (i >= sizeToConsider)
                            {
                                // We have reached the maximum of the frequency List and no switch was hit
                                index_i = sizeOfFreqList;
                            }
                        }
                    }

                    if (index_i > sizeToConsider)
                    {
                        // We reached the end of the list
                        break;
                    }
                }
            }
            catch (Exception ex)
            {
                MtELWrapper.WriteErrorToEventLog("Exception occurred in CheckIfRequireHardwareSwitch.", ex);
            }
        }

        /// <summary>
        /// Sums a fixed delay for each switch marked Hit: 6 ms for reflective and 1 ms for
        /// transmissive. Any other type adds nothing. For example, hits at 1.5 GHz and 2.5 GHz give
        /// 0.007 s.
        /// </summary>
        public static Double GetAccessTimeForContinuousAcquistionBasedOnHardwareSwitch(List <IIHardwareSwitchFrequency> switchList)
        {
            Double accessTime = 0.0;
            try
            {
                // Traverse the switchlist and add the delay of each hit switch to the accesstime 
                foreach (IIHardwareSwitchFrequency hardwareSwitch in switchList)
                {
                    if (hardwareSwitch.Hit)
                    {
                        if (hardwareSwitch.Type == AC_MiddleTierPublic.MTEnum.HardwareSwitchType.PINSwitchReflective)
                        {
                            accessTime += 0.006;
                        }
                        else if (hardwareSwitch.Type == AC_MiddleTierPublic.MTEnum.HardwareSwitchType.PINSwitchTransmissive)
                        {
                            accessTime += 0.001; // added the delay into the accessTime 
                        }
                        
                    }
                }
            }
            catch (Exception ex)
            {
                MtELWrapper.WriteErrorToEventLog("Exception occurred in GetAccessTimeForContinuousAcquisitionBasedOnHardwareSwitch.", ex);
            }

            return accessTime;
        }

        /// <summary>
        /// A new list is built on each call, so every Hit flag starts false. Entries are in
        /// ascending frequency order, which CheckIfRequireHardwareSwitch relies on. Callers append
        /// only higher frequencies.
        /// </summary>
        private static List <IIHardwareSwitchFrequency> GetCommonHardwareSwitchList()
        {
            List<IIHardwareSwitchFrequency> switchList = new List<IIHardwareSwitchFrequency>() 
            {
                new HardwareSwitchFrequency(Convert.ToInt64(1.5e9), AC_MiddleTierPublic.MTEnum.HardwareSwitchType.PINSwitchTransmissive), // this would be fPIN0 
                new HardwareSwitchFrequency(Convert.ToInt64(2.5e9), AC_MiddleTierPublic.MTEnum.HardwareSwitchType.PINSwitchReflective), // this would be fTS
                new HardwareSwitchFrequency(Convert.ToInt64(3.175e9), AC_MiddleTierPublic.MTEnum.HardwareSwitchType.PINSwitchTransmissive), // this would be fPIN1
                new HardwareSwitchFrequency(Convert.ToInt64(5e9), AC_MiddleTierPublic.MTEnum.HardwareSwitchType.PINSwitchReflective), // this would be fNS
                new HardwareSwitchFrequency(Convert.ToInt64(6.35e9), AC_MiddleTierPublic.MTEnum.HardwareSwitchType.PINSwitchTransmissive), // this would be fPIN2
                new HardwareSwitchFrequency(Convert.ToInt64(8e9), AC_MiddleTierPublic.MTEnum.HardwareSwitchType.PINSwitchTransmissive), // this would be fPIN3
                new HardwareSwitchFrequency(Convert.ToInt64(1e10), AC_MiddleTierPublic.MTEnum.HardwareSwitchType.PINSwitchReflective), // this would be fPS
                new HardwareSwitchFrequency(Convert.ToInt64(1.27e10), AC_MiddleTierPublic.MTEnum.HardwareSwitchType.PINSwitchTransmissive), // this would be fPIN4
                new HardwareSwitchFrequency(Convert.ToInt64(1.6e10), AC_MiddleTierPublic.MTEnum.HardwareSwitchType.PINSwitchTransmissive), // this would be fPIN5
                new HardwareSwitchFrequency(Convert.ToInt64(2.0e10), AC_MiddleTierPublic.MTEnum.HardwareSwitchType.PINSwitchReflective), // this would be fHS
                new HardwareSwitchFrequency(Convert.ToInt64(2.54e10), AC_MiddleTierPublic.MTEnum.HardwareSwitchType.PINSwitchTransmissive), // this would be fPIN6
            };

            return switchList;
        }

        public static List <IIHardwareSwitchFrequency> GetHardwareSwitchListForNonCondor(
            AC_MiddleTierPublic.MTEnum.Model model)
        {
            // Stays null if building the list throws. Callers must handle a null list.
            List<IIHardwareSwitchFrequency> switchList = null;
            try
            {
                switchList = GetCommonHardwareSwitchList();
                // 32 GHz is above the last common entry (25.4 GHz), so appending keeps the list
                // ascending. Only AC250 adds the switches from 38 GHz up.
                switchList.Add( new HardwareSwitchFrequency(Convert.ToInt64(32e9), AC_MiddleTierPublic.MTEnum.HardwareSwitchType.PINSwitchTransmissive)); // this would be fPIN7
                if (model == AC_MiddleTierPublic.MTEnum.Model.AC250)
                {
                    switchList.Add(new HardwareSwitchFrequency(Convert.ToInt64(38e9), AC_MiddleTierPublic.MTEnum.HardwareSwitchType.PINSwitchReflective)); // this would be fsMM
                    switchList.Add(new HardwareSwitchFrequency(Convert.ToInt64(40e9), AC_MiddleTierPublic.MTEnum.HardwareSwitchType.PINSwitchReflective)); // this would be fMMMS
                    switchList.Add(new HardwareSwitchFrequency(Convert.ToInt64(50.8e9), AC_MiddleTierPublic.MTEnum.HardwareSwitchType.PINSwitchTransmissive)); // this would be fPIN8
                    switchList.Add(new HardwareSwitchFrequency(Convert.ToInt64(64e9), AC_MiddleTierPublic.MTEnum.HardwareSwitchType.PINSwitchTransmissive)); // this would be fPIN9
                }

            }
            catch (Exception ex)
            {
                MtELWrapper.WriteErrorToEventLog("Exception occurred in GetHardwareSwitchListNonCondor.", ex);
            }
            return switchList;

        }

        public static List <IIHardwareSwitchFrequency> GetHardwareSwitchListCondor(AC_MiddleTierPublic.MTEnum.HardwareSwitchSourceListType type)
        {
            List<IIHardwareSwitchFrequency> switchList = null;
            try
            {
                switchList = GetCommonHardwareSwitchList();
                // 30 GHz is added before 32 GHz to keep the list in ascending order.
                switchList.Add(new HardwareSwitchFrequency(Convert.ToInt64(30e9), AC_MiddleTierPublic.MTEnum.HardwareSwitchType.PINSwitchReflective)); // This would be fY
                switchList.Add(new HardwareSwitchFrequency(Convert.ToInt64(32e9), AC_MiddleTierPublic.MTEnum.HardwareSwitchType.PINSwitchTransmissive)); // this would be fPIN7
                switchList.Add(new HardwareSwitchFrequency(Convert.ToInt64(38e9), AC_MiddleTierPublic.MTEnum.HardwareSwitchType.PINSwitchReflective)); // this would be fsMM
                switchList.Add(new HardwareSwitchFrequency(Convert.ToInt64(40e9), AC_MiddleTierPublic.MTEnum.HardwareSwitchType.PINSwitchReflective)); // this would be fMMMS
                switchList.Add(new HardwareSwitchFrequency(Convert.ToInt64(54e9), AC_MiddleTierPublic.MTEnum.HardwareSwitchType.PINSwitchReflective)); // this would be fPS2
                // Each band type adds only its own switches from 54 GHz up. A type that is not
                // listed gets only the entries up to 54 GHz plus 80 GHz.
                if (type == AC_MiddleTierPublic.MTEnum.HardwareSwitchSourceListType.KA_KaBand) // Ka Band
                {
                    switchList.Add(new HardwareSwitchFrequency(Convert.ToInt64(57.15e9), AC_MiddleTierPublic.MTEnum.HardwareSwitchType.PINSwitchTransmissive)); // this would be fPIN8KA
                    switchList.Add(new HardwareSwitchFrequency(Convert.ToInt64(72e9), AC_MiddleTierPublic.MTEnum.HardwareSwitchType.PINSwitchTransmissive)); // this would be fPIN9KA
                }
                else if (type == AC_MiddleTierPublic.MTEnum.HardwareSwitchSourceListType.X_KaBand) // X or Ka Band
                {
                    switchList.Add(new HardwareSwitchFrequency(Convert.ToInt64(64e9), AC_MiddleTierPublic.MTEnum.HardwareSwitchType.PINSwitchReflective)); // this would be fks 
                }
                else if (type == AC_MiddleTierPublic.MTEnum.HardwareSwitchSourceListType.All) // All Bands
                {
                    switchList.Add(new HardwareSwitchFrequency(Convert.ToInt64(57.15e9), AC_MiddleTierPublic.MTEnum.HardwareSwitchType.PINSwitchTransmissive)); // this would be fPIN8KA
                    switchList.Add(new HardwareSwitchFrequency(Convert.ToInt64(64e9), AC_MiddleTierPublic.MTEnum.HardwareSwitchType.PINSwitchReflective)); // this would be fks 
                    switchList.Add(new HardwareSwitchFrequency(Convert.ToInt64(72e9), AC_MiddleTierPublic.MTEnum.HardwareSwitchType.PINSwitchTransmissive)); // this would be fPIN9KA
                }

                // 80 GHz sits between the two band blocks. That keeps the order ascending for
                // every type: the highest entry above is 72 GHz, and the lowest entry below is 88
                // GHz.
                switchList.Add(new HardwareSwitchFrequency(Convert.ToInt64(80e9), AC_MiddleTierPublic.MTEnum.HardwareSwitchType.PINSwitchReflective)); // this would be fMMS

                if (type == AC_MiddleTierPublic.MTEnum.HardwareSwitchSourceListType.KA_KaBand) // Ka Band
                {
                    switchList.Add(new HardwareSwitchFrequency(Convert.ToInt64(88e9), AC_MiddleTierPublic.MTEnum.HardwareSwitchType.PINSwitchTransmissive)); // This would be fPIN10KA
                    switchList.Add(new HardwareSwitchFrequency(Convert.ToInt64(110e9), AC_MiddleTierPublic.MTEnum.HardwareSwitchType.PINSwitchReflective)); // This would be fPIN12KA
                    switchList.Add(new HardwareSwitchFrequency(Convert.ToInt64(130e9), AC_MiddleTierPublic.MTEnum.HardwareSwitchType.PINSwitchReflective)); // this would be fPIN14KA
                }
                else if (type == AC_MiddleTierPublic.MTEnum.HardwareSwitchSourceListType.X_KaBand) // X or Ka Band
                {
                    switchList.Add(new HardwareSwitchFrequency(Convert.ToInt64(96e9), AC_MiddleTierPublic.MTEnum.HardwareSwitchType.PINSwitchTransmissive)); // this would be fPIN10 
                    switchList.Add(new HardwareSwitchFrequency(Convert.ToInt64(120e9), AC_MiddleTierPublic.MTEnum.HardwareSwitchType.PINSwitchReflective)); // this would be fPIN12 
                }
                else if (type == AC_MiddleTierPublic.MTEnum.HardwareSwitchSourceListType.All) // All Bands
                {
                    // All merges the Ka and X entries, interleaved by frequency so the list stays
                    // sorted.
                    switchList.Add(new HardwareSwitchFrequency(Convert.ToInt64(88e9), AC_MiddleTierPublic.MTEnum.HardwareSwitchType.PINSwitchTransmissive)); // This would be fPIN10KA
                    switchList.Add(new HardwareSwitchFrequency(Convert.ToInt64(96e9), AC_MiddleTierPublic.MTEnum.HardwareSwitchType.PINSwitchTransmissive)); // this would be fPIN10 
                    switchList.Add(new HardwareSwitchFrequency(Convert.ToInt64(110e9), AC_MiddleTierPublic.MTEnum.HardwareSwitchType.PINSwitchReflective)); // This would be fPIN12KA
                    switchList.Add(new HardwareSwitchFrequency(Convert.ToInt64(120e9), AC_MiddleTierPublic.MTEnum.HardwareSwitchType.PINSwitchReflective)); // this would be fPIN12 
                    switchList.Add(new HardwareSwitchFrequency(Convert.ToInt64(130e9), AC_MiddleTierPublic.MTEnum.HardwareSwitchType.PINSwitchReflective)); // this would be fPIN14KA
                }
            }
            catch (Exception ex)
            {
                MtELWrapper.WriteErrorToEventLog("Exception occurred in GetHardwareSwitchListCondor.", ex);
            }
            return switchList;
        }

        /// <summary>
        /// Non-Condor lists depend only on the model, and Condor lists depend only on the band
        /// type. The other argument is ignored. Returns null if either builder fails.
        /// </summary>
        public static List <IIHardwareSwitchFrequency> GetAppropriateHardwareSwitchList(bool isCondor,
            AC_MiddleTierPublic.MTEnum.HardwareSwitchSourceListType type, AC_MiddleTierPublic.MTEnum.Model model)
        {
            List<IIHardwareSwitchFrequency> switchList = null;
            try
            {
                if (isCondor)
                {
                    switchList = GetHardwareSwitchListCondor(type);
                }
                else
                {
                    switchList = GetHardwareSwitchListForNonCondor(model);
                }
            }
            catch (Exception ex)
            {
                MtELWrapper.WriteErrorToEventLog("Exception occurred in GetAppropriateHardwareSwitchList.", ex);
            }

            return switchList;
        }
    }
}
