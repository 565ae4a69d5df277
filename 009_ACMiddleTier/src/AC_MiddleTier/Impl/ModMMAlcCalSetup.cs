using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using AC_MiddleTierPublic;
using static AC_MiddleTierPublic.MTEnum;
using AC_MiddleTierPublic.Utilities;
using AC_MiddleTierPublic.Sweep;
using AC_MiddleTierPublic.VNAException;

namespace AC_MiddleTier.Impl
{
    /// <summary>
    /// This class represent all the fields required to perform Modular ALC Cal. 
    /// </summary>
    [Serializable]
    class ModMMAlcCalSetup: IModMMAlcCalSetup, ISerializable
    {

        #region Data Members

        private double bandStartFreq;
        private double bandStopFreq;
        private int rfDiv=1;
        private int rfMult = 1;
        private int loDiv =1;
        private int loMult =1;
        private int numberOfEntries =1;
        /// <summary>
        /// Always holds exactly 25 slots, created by the constructor; entries past numberOfEntries
        /// are kept at zero frequency and zero power.
        /// </summary>
        private List<IModMMAlcInputVal> freqPwrList = null;

        private bool commonOffset =true;
        private ModMMAlcCalSetupMode setupMode = ModMMAlcCalSetupMode.CW;
        private int nextDefaultSlot = 0;

        public event EventHandler<OneParamEventArg<ModMMAlcCalSetupMode>> ModMMAlcCalSetupModeChangedEvent;
        #endregion Data Members

        #region Constructor

        /// <summary>
        /// Default Constructor.
        /// </summary>
        public ModMMAlcCalSetup()
        {
            freqPwrList = new List<IModMMAlcInputVal>();
            // Twenty-five fixed slots are preallocated so callers can write by index without
            // growing the list; clone, default and sort code all assume this count.
            for (int i = 0; i < 25; i++)
            {
                IModMMAlcInputVal tempFreqPwrObject = new ModMMAlcInputVal(0.0, 0.0f);
                freqPwrList.Add(tempFreqPwrObject);                                    
            }
        }


        #endregion Constructor

        #region Serialization

        /// <summary>
        /// De-Serialization Constructor. Used to instantiate an object of ModMMAlcCalSetup from an xml.
        /// </summary>
        /// <param name="info"></param>
        /// <param name="context"></param>
        protected ModMMAlcCalSetup(SerializationInfo info,StreamingContext context)
        {
            try
            {
                bandStartFreq = info.GetDouble("BandStartF");
                bandStopFreq = info.GetDouble("BandStopF");

                // Int16 and UInt16 reads widen into the int fields; the values are written as int,
                // so the formatter converts them on read.
                rfMult = info.GetInt16("RFMult");
                rfDiv = info.GetInt16("RFDiv");

                loMult = info.GetUInt16("LOMult");
                loDiv = info.GetUInt16("LODiv");

                commonOffset = info.GetBoolean("CommonOffset");

                // The list is replaced wholesale, so after loading its length is whatever was
                // saved, not necessarily 25.
                freqPwrList = (List<IModMMAlcInputVal>)info.GetValue("InputVal", typeof(List<IModMMAlcInputVal>));
                numberOfEntries = info.GetUInt16("NumberOfEntries");
                setupMode = (ModMMAlcCalSetupMode)info.GetValue("SetupMode", typeof(ModMMAlcCalSetupMode));          
            
            }
            catch (Exception)
            {
            }
            
        }

        /// <summary>
        /// GetObjectData method used for serialization/deserialization. 
        /// </summary>
        /// <param name="info"></param>
        /// <param name="context"></param>
        public void GetObjectData(SerializationInfo info, StreamingContext context)
        {

            try
            {
                info.AddValue("BandStartF", bandStartFreq);
                info.AddValue("BandStopF", bandStopFreq);
                info.AddValue("RFMult", rfMult);
                info.AddValue("RFDiv", rfDiv);
                info.AddValue("LOMult", loMult);
                info.AddValue("LODiv", loDiv);
                info.AddValue("CommonOffset", commonOffset);                
                info.AddValue("InputVal", freqPwrList);
                info.AddValue("NumberOfEntries", numberOfEntries);
                info.AddValue("SetupMode", setupMode);

            }
            catch (Exception)
            {
            }
        }

        #endregion Serialization

        #region Interfaces

            /// <summary>
            /// Method used to create a copy the object.
            /// </summary>
            /// <param name="clone"></param>
        internal void InitializeFromClone(IModMMAlcCalSetup clone)
        {
            try
            {
                this.bandStartFreq = clone.BandStartFreq;
                this.bandStopFreq = clone.BandStopFreq;
                this.commonOffset = clone.CommonOffset;
                //Clone for freq/power list

                if (clone.FreqPwrList != null)
                {
                    // Copies values into the existing slots rather than sharing the clone's
                    // objects, so later edits to the clone do not leak into this one.
                    for (int i = 0; i < clone.NumberOfEntries; i++)
                    {
                        this.freqPwrList[i].Freq = clone.FreqPwrList[i].Freq;
                        this.freqPwrList[i].Pwr = clone.FreqPwrList[i].Pwr;
                    }
	            }
                // The count is taken after the copy loop; slots beyond it keep whatever values
                // they already held.
                this.numberOfEntries = clone.NumberOfEntries;
                this.loDiv = clone.LODiv;
                this.loMult = clone.LOMult;
                this.rfDiv = clone.RFDiv;
                this.rfMult = clone.RFMult;
                this.setupMode = clone.Mode;
            }
            catch (Exception)
            {
            }
            
        }

        /// <summary>
        /// Method used to set this object to its default values;
        /// </summary>
        internal void SetToDefault()
        {
            try
            {
                this.bandStartFreq = 0.0;
                this.bandStopFreq = 0.0;
                this.commonOffset = true;
                this.numberOfEntries = 1;
                this.loDiv = 1;
                this.loMult = 1;
                this.rfDiv = 1;
                this.rfMult = 1;
                // Resets all 25 slots, not just the active ones, so stale values cannot reappear
                // if NumberOfEntries is later raised.
                for (int i = 0; i < 25; i++)
                {
                    this.freqPwrList[i].Freq = 0.0;
                    this.freqPwrList[i].Pwr = 0.0f;
                }
                this.setupMode = ModMMAlcCalSetupMode.CW;
            }
            catch (Exception)
            {
            }
   
        }

        /// <summary>
        /// Property to represent the band starting frequency (Min Freq)
        /// </summary>
        public double BandStartFreq
        {
            get { return bandStartFreq; }
            internal set
            {                
                bandStartFreq = value;
                            
            }
        }

        /// <summary>
        /// Property to represent the band stopping frequency (Max Freq).
        /// </summary>
        public double BandStopFreq
        {
            get { return bandStopFreq; }
            internal set
            {                
                bandStopFreq = value;
                
            }
        }

        /// <summary>
        /// Property to represent the RF Divider.
        /// </summary>
        public int RFDiv
        {
            get { return rfDiv; }
            internal set { rfDiv = value; }
        }

        /// <summary>
        /// Property to represent the LO Divider
        /// </summary>
        public int LODiv
        {
            get { return loDiv; }
            internal set { loDiv = value; }
        }

        /// <summary>
        /// Property to represent the RF Multiplier.
        /// </summary>
        public int RFMult
        {
            get { return rfMult; }
            internal set { rfMult = value; }
        }

        /// <summary>
        /// Property to represent the LO Multiplier.
        /// </summary>
        public int LOMult
        {
            get { return loMult; }
            internal set { loMult = value; }
        }

        /// <summary>
        /// Property to represent the number of entries currently being cal'ed.
        /// </summary>
        public int NumberOfEntries
        {
            get { return numberOfEntries; }
            set
            {
                numberOfEntries = value;
                //If the user previously set to 25 and then reduced it, we need to clean those unneeded values.
                if (value < freqPwrList.Count)
                {
                    for (int i = value; i < freqPwrList.Count; i++)
                    {
                        freqPwrList[i].SetValues(0.0, 0.0f);   
                    }
                }
            }
        }

        /// <summary>
        /// Property to represent Common Offset.
        /// </summary>
        public bool CommonOffset
        {
            get { return commonOffset; }
            set { commonOffset = value; }
        }

        /// <summary>
        /// Property to represent List of frequencies and power values.
        /// </summary>
        public List<IModMMAlcInputVal> FreqPwrList
        {
            get { return freqPwrList; }
            set { freqPwrList = value; }
        }

        /// <summary>
        /// Property representing calibration setup mode.
        /// </summary>
        public ModMMAlcCalSetupMode Mode
        {
            get { return setupMode; }
            set
            {
                // The event only fires on a real change, so setting the same mode twice notifies
                // nobody.
                if (setupMode != value)
                {
                    setupMode = value;
                    if (null != ModMMAlcCalSetupModeChangedEvent)
                        ModMMAlcCalSetupModeChangedEvent.Invoke(this, new OneParamEventArg<ModMMAlcCalSetupMode>(setupMode));
                }
            }
        }

        #endregion Interfaces

        #region Internal Methods


        /// <summary>
        /// Method used to check whether the current application is in Modular and the correct mode. Also
        /// does a few sanity checks.
        /// </summary>
        /// <returns></returns>
        internal bool IsInAppropriateModularMode()
        {
            bool rtnVal = true;
            IApplication activeApplication = SystemControl.Instance.ChannelCollection.ActiveChannel.CurrentApplication;
            if (activeApplication.ModularSetup.IsEnabled)
            {
                // Not in modularMode oml or vdi
                if (!((activeApplication.ModularSetup.IsOML) || (activeApplication.ModularSetup.IsVDI)))
                {
                    rtnVal = false;
                    throw new VNAArgumentException(ExceptionEnum.INVALID_VALUE, "Please ensure that mm-OML or mm-VDI is selected for active channel.",
                                                   "Not Allowed.");
                }
                // Band limits and multipliers are copied from the active channel here, so the
                // range check in SortAndRemoveDuplicates uses current hardware settings.
                BandStartFreq = activeApplication.ModularSetup.BandStartFreq;
                BandStopFreq = activeApplication.ModularSetup.BandStopFreq;
                RFDiv = activeApplication.ModularSetup.RFDiv;
                RFMult = activeApplication.ModularSetup.RFMult;
                LODiv = activeApplication.ModularSetup.LODiv;
                LOMult = activeApplication.ModularSetup.LOMult;
                CommonOffset = activeApplication.ModularSetup.CommonOffsetEnabled;
             }
             else
             {
                // Modular is not enabled
                rtnVal = false;
                throw new VNAArgumentException(ExceptionEnum.INVALID_VALUE, "Please ensure that mmWave is enabled for active channel.",
                                                   "Not Allowed.");
             }
            return rtnVal;
        }

        /// <summary>
        /// Method used to perform alc cal.
        /// </summary>
        internal void PerformCal()
        {
            try
            {
                // The mode check must run first because it loads the band limits that the sort
                // step validates against.
                IsInAppropriateModularMode();
                SortAndRemoveDuplicates();
            }
            catch (VNAArgumentException vex)
            {
                throw vex;
            }
        }

        /// <summary>
        /// Method to check for duplicates and to sort the values prior to sending it to the DSP.
        /// </summary>
        private void SortAndRemoveDuplicates()
        {
            try
            {
                // Copies are sorted so the stored list is only rewritten after every check has
                // passed; a failing check leaves the user's entries untouched.
                List<IModMMAlcInputVal> tempList = new List<IModMMAlcInputVal>();
                for (int i = 0; i < numberOfEntries; i++)
                {
                    //Create and add
                    IModMMAlcInputVal tempObject = new ModMMAlcInputVal(freqPwrList[i].Freq, freqPwrList[i].Pwr);
                    tempList.Add(tempObject);
                }

                bool duplicatePresent = false;
                double duplicateFreqValue = 0.0;
                //Sort
                tempList.Sort();

                //Check for the presence of duplicates.
                for (int i = 0; i < (tempList.Count - 1); i++)
                {
                    if (tempList[i].Freq == tempList[i + 1].Freq)
                    {
                        duplicatePresent = true;
                        duplicateFreqValue = tempList[i].Freq;
                        break;
                    }
                }

                //If duplicates are present, error out.
                if (duplicatePresent)
                {
                    throw new VNAArgumentException(ExceptionEnum.INVALID_VALUE, "Duplicates are not allowed. There are more than one entries set to "
                        + UnitConversion.GetAppropDisplayValueAndUnitsTrimZero(duplicateFreqValue, Terminator.TerminatorType.FREQ)
                        + ". Please remove duplicates before proceeding."
                        , "Not Allowed.");
                }

                //Check whether the first freq val is lesser than the stated band start freq.
                if (tempList[0].Freq < BandStartFreq)
                {
                    throw new VNAArgumentException(ExceptionEnum.INPUT_VALUE_IS_LESS_THAN_MIN_INDEX, "Minimum input frequency is less than selected band minimum frequency. Please fix this before proceeding.",
                                                    "Not Allowed.");
                }

                //Check whether the last freq val is greater than the stated band stop freq.
                if (tempList[tempList.Count - 1].Freq > BandStopFreq)
                {
                    throw new VNAArgumentException(ExceptionEnum.INPUT_VALUE_IS_LESS_THAN_MIN_INDEX, "Maximum input frequency is less than selected band maximum frequency. Please fix this before proceeding.",
                                                    "Not Allowed.");
                }

                //We can now send.
                for (int i = 0; i < numberOfEntries; i++)
                {
                    freqPwrList[i].SetValues(tempList[i].Freq, tempList[i].Pwr);
                }

                // Clears the unused tail of the list so the data sent out holds only the sorted
                // active entries.
                for (int i = numberOfEntries; i < 25; i++)
                {
                    freqPwrList[i].SetValues(0.0, 0.0f);                    
                }


            }
            catch (VNAArgumentException vexec)
            {
                throw vexec;
            }
        }

        /// <summary>
        /// This method is used to setup the default params.
        /// </summary>
        /// <param name="power">The power level to set</param>
        public void SetupDefaultParams(float power)
        {
            ITransmissionReflection tr = SystemControl.Instance.ChannelCollection.ActiveChannel.TransmisionReflection;

            // Pick up number of points
            if (tr.DataPoints < 25)
            {
                this.numberOfEntries = tr.DataPoints;
            }
            else
            {
                this.numberOfEntries = 25;
            }

            // Set values to to high TR gates
            if (tr.SweepType == SweepTypeEnum.LINFREQ)
            {
                // Cw case
                if (tr.LinearFrequencySweep.CwMode.IsCwOn)
                {
                    this.numberOfEntries = 1;
                    this.freqPwrList[0].SetValues(tr.LinearFrequencySweep.CwMode.CwFrequency, power);
                }
                else
                {
                    // Sweep Case
                    SetValuesForDefaultParamsLinear(tr.LinearFrequencySweep.FrequencyList[0], tr.LinearFrequencySweep.FrequencyList[tr.DataPoints - 1], power);
                }
            }
            else if (tr.SweepType == SweepTypeEnum.SEGFREQ)
            {
                if (tr.LinearSegmentedSweep.FreqBased.IsDiscrete)
                {
                    this.SetValuesForDefaultParamsLinear(tr.LinearSegmentedSweep.FreqBased.Segments[0].StartFreq,
                        tr.LinearSegmentedSweep.FreqBased.Segments[0].StopFreq, power);
                }
                else
                {
                    int totalSegments = tr.LinearSegmentedSweep.FreqBased.Segments.Count;
                    int nextSegmentToSkip = -1;
                    //Set Number of entries
                    if (tr.LinearSegmentedSweep.FreqBased.NumSegments <= 25)
                    {
                        this.numberOfEntries = tr.LinearSegmentedSweep.FreqBased.NumSegments;
                    }
                    else
                    {
                        // This picks the first segment to skip; every second segment from there on
                        // is dropped. For example, 30 segments give 30 - 5*2 = 20, so segments 20,
                        // 22, 24, 26 and 28 are skipped.
                        nextSegmentToSkip = (totalSegments - (totalSegments - 25)*2);
                    }
                    this.nextDefaultSlot = 0;
                    for (int i = 0; i < totalSegments; i++)
                    {
                        
                        IFrequencySweepSegment segment = tr.LinearSegmentedSweep.FreqBased.Segments[i];
                        // Set Param Values.
                        SetValuesForDefaultParamsSegmented(segment, i, ref nextSegmentToSkip, power);
                    }
                }
            }
            else if (tr.SweepType == SweepTypeEnum.SEGINDEX)
            {
                throw new VNAArgumentException(ExceptionEnum.INVALID_VALUE, "Default mode is not allowed in index based segmented sweep.",
                                               "Not Allowed.");

            }
            else if (tr.SweepType == SweepTypeEnum.LINPWR)
            {
                // Power sweep
                this.numberOfEntries = 1;
                this.freqPwrList[0].SetValues(tr.LinearPowerSweep.FrequencyUsed, power);
            }

        }

        /// <summary>
        /// Places one point at the centre of each of numberOfEntries equal parts of the span. For
        /// example, a span of 10 to 20 GHz with 4 entries gives an interval of 2.5 GHz and points
        /// at 11.25, 13.75, 16.25 and 18.75 GHz.
        /// </summary>
        private void SetValuesForDefaultParamsLinear(double startFreq, double stopFreq, float power)
        {
            double interval = (stopFreq - startFreq) / (double)this.numberOfEntries;
            //Take the first point.
            double loFreq = (startFreq + (double)(interval / 2.0));
            for (int i = 0; i < this.numberOfEntries; i++)
            {
                freqPwrList[i].SetValues(loFreq, power);
                loFreq += interval;
            }
        }

        /// <summary>
        /// Kept segments are written to consecutive slots, so skipped segments leave no gaps.
        /// </summary>
        private void SetValuesForDefaultParamsSegmented(IFrequencySweepSegment segment, int segNum, ref int nextSegmentToSkip, float power)
        {
            if (segNum != nextSegmentToSkip)
            {
                if (segment.CwMode)
                {
                    // CW
                    freqPwrList[nextDefaultSlot++].SetValues(segment.CwFreq, power);
                }
                else
                {
                    //Sweep
                    double midInterval = ((segment.StartFreq + segment.StopFreq) / 2.0);
                    freqPwrList[nextDefaultSlot++].SetValues(midInterval, power);
                }
            }
            else //Skip
            {
                // Advancing by two means the next segment after this one is kept, then the one
                // after that is skipped, and so on.
                nextSegmentToSkip += 2;
            }
        }

        #endregion Internal Methods


    }
}
