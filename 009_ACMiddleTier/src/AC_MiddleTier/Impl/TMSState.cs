/*
 * Keeps a list of measurement parameters with a cursor. first resets the cursor to zero, Next
 * advances it and returns the following entry, and CurrentMeasurementParamObject returns the entry
 * at the cursor. The extra-required subclass fills the list with a single entry for the driving
 * port, so its cursor stays at index 0 and Next returns null.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using AC_MiddleTierPublic;

namespace AC_MiddleTier.Impl
{
    public class TMSStateParameters
    {
        protected List<MeasurementParameters> measurementParamList;
        protected TrueModeStimulusMeasurmentType measurementType;
        protected MTEnum.ChannelEnum channelNumber;
        protected ITransmissionReflection trApp;
        /// <summary>
        /// Starts at 0, so the first entry is current without calling first.
        /// </summary>
        int measParameterIndex;

        public TMSStateParameters()
        {
        }

        public void first()
        {
            measParameterIndex = 0;
        }

        public MeasurementParameters Next()
        {
            MeasurementParameters measParamObj = null;
            // Next moves only when another entry exists. With three entries, starting from 0, it
            // returns index 1, then 2, then null with the cursor left on 2. A null list also gives
            // null.
            if ((measurementParamList != null) && ((measParameterIndex + 1) < measurementParamList.Count))
            {
                measParameterIndex++;
                measParamObj = measurementParamList[measParameterIndex];
            }
            return measParamObj;
        }

        public ITransmissionReflection TrApp
        {
            get { return trApp; }
        }

        public MTEnum.ChannelEnum ChannelNumber
        {
            get { return channelNumber; }
        }

        public MeasurementParameters CurrentMeasurementParamObject
        {
            get
            {
                MeasurementParameters curParamObj = null;
                // No range check is made. A non-null but empty list throws
                // ArgumentOutOfRangeException here.
                if (measurementParamList != null)
                {
                    curParamObj = measurementParamList[measParameterIndex];
                }
                return curParamObj;
            }
        }

        public List<MeasurementParameters> MeasurementParamList
        {
            get {
                // Returns the live list; adding or removing entries changes what the cursor
                // methods see.
                return measurementParamList;
            }
        }
    }

    internal class TMSExtraRequiredMeasurementParameters : TMSStateParameters
    {
        public TMSExtraRequiredMeasurementParameters(MTEnum.PortNumberEnum drivingPortNum , 
            TrueModeStimulusMeasurmentType measurementType, MTEnum.ChannelEnum channelNumber, ITransmissionReflection trApp)
        {
            this.channelNumber = channelNumber;
            this.trApp = trApp;
            this.measurementType = measurementType;
            if (measurementParamList == null)
            {
                measurementParamList = new List<MeasurementParameters>();
            }
            else
            {
                measurementParamList.Clear();
            }
            // The single entry has parameter number 0, the driving port and an empty sweep list.
            measurementParamList.Add(new MeasurementParameters(0, drivingPortNum, new List<TMSSweepParameters>()));
        }
    }
}
