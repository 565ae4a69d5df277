/*
 * Status of one hardware calibration: a settable existence flag with its change event, plus a
 * read-only timestamp, last perform outcome and temperature in Celsius.
 */
using System;

namespace AC_MiddleTierPublic
{
    public interface IHardwareCalStatus
    {
        #region public property

        #region public event
        event EventHandler<OneParamEventArg<bool>> CalExistChangeEvent; 
        #endregion

        bool CalExist { get; set; }  
        DateTime TimeStamp {get;}
        MTEnum.CalStatus LastCalPerformStatus { get; }
        float TemperatureInCelcuis { get; }

        #endregion
    }
}
