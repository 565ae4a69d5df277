using MTEnum = AC_MiddleTierPublic.MTEnum;
namespace AC_MiddleTierPublic
{
    public interface IPowerMeterInfo
    {
        /// <summary>
        /// Sensor frequency limits, in Hz.
        /// </summary>
        long MinSensorFreqInHz {get;set;}
        long MaxSensorFreqInHz {get;set;}
        MTEnum.PowerMeterSel MeterSelection {get;set;} //the power meter selected by user
        bool MeterPresent {get;set;} //the power meter present at the time of calibration 
    }
}
