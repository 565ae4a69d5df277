/*
 * Settable record describing one power meter: which meter it is, the frequency range of its sensor
 * in hertz, and whether it is present.
 */
using System;
using AC_MiddleTierPublic;

namespace AC_MiddleTier.Impl
{
    class PowerMeterInfo : IPowerMeterInfo
    {
        AC_MiddleTierPublic.MTEnum.PowerMeterSel meterSelection;
        Int64 maxSensorFreqInHz;
        Int64 minSensorFreqInHz;
        bool powerMeterPresent;

        /// <summary>
        /// Only the selection is set. The range stays 0 to 0 and MeterPresent stays false until the
        /// properties are assigned.
        /// </summary>
        public PowerMeterInfo(AC_MiddleTierPublic.MTEnum.PowerMeterSel sel)
        {
            MeterSelection = sel;
        }
        /// <summary>
        /// The argument order is max before min, and nothing checks that max is at least min.
        /// </summary>
        public PowerMeterInfo(AC_MiddleTierPublic.MTEnum.PowerMeterSel sel,
            Int64 max,
            Int64 min,
            bool present)
        {
            MeterSelection = sel;
            maxSensorFreqInHz = max;
            minSensorFreqInHz = min;
            powerMeterPresent = present;
        }

        /// <summary>
        /// Setters store values as given, with no range check or notification.
        /// </summary>
        public Int64 MaxSensorFreqInHz
        {
            get
            {
                return maxSensorFreqInHz;
            }
            set
            {
                maxSensorFreqInHz = value;
            }
        }
        public AC_MiddleTierPublic.MTEnum.PowerMeterSel MeterSelection
        {
            get
            {
                return meterSelection;
            }
            set
            {
                meterSelection = value;
            }
        }
        public Int64 MinSensorFreqInHz
        {
            get
            {
                return minSensorFreqInHz;
            }
            set
            {
                minSensorFreqInHz = value;
            }
        }
        public bool MeterPresent
        {
            get
            {
                return powerMeterPresent;
            }
            set
            {
                powerMeterPresent = value;
            }
        }
    }
}
