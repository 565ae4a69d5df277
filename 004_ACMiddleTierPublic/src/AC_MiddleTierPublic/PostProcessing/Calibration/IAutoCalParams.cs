/*
 * Declares the settings of an automatic calibration: mode, configuration, type, port pair,
 * adapter-removal orientation, length and a COM port name. It also holds per-port maps between
 * instrument ports and the cal box's own ports. TrueRecipSetupChanged lets listeners react to the
 * true-reciprocal setting.
 */
using System;

using MTEnum = AC_MiddleTierPublic.MTEnum;

namespace AC_MiddleTierPublic.PostProcessing.Calibration
{
    public interface IAutoCalParams
    {
        event EventHandler TrueRecipSetupChanged;

        MTEnum.CalMode CalibrationMode { get;set;}
        bool AutoSense { get; set; }
        bool IsAdapterRemovalMode { get;set;}
        MTEnum.CalXConfig CalConfig { get;set;}
        MTEnum.AutoCalType CalType { get;set;}
        MTEnum.TrueReciprocal TrueReciprocalSetup { get;set;}
        MTEnum.PortOrientation AdapterRemovalPortOrientation { get;set;}
        float Length { get;set;}
        MTEnum.TransmissionPort ActiveTransmissionPort { get;set;}
        MTEnum.PortNumberEnum PortA { get;set;}
        MTEnum.PortNumberEnum PortB { get;set;}
        MTEnum.CalPort CalPortSelection { get;set;}
        bool CalUsed { get;set;}
        string ACComPortName { get;set;}

        /// <summary>
        /// The reversed-box flag is keyed by CalPort selection, so the getter and setter must use
        /// the same key.
        /// </summary>
        bool GetACBoxBackwards(MTEnum.CalPort eCalPort);
        void SetACBoxBackwards(MTEnum.CalPort eCalPort, bool bACBoxBackwards);

        void ClearPortOrientationCollection();

        /// <summary>
        /// Mapping runs both ways, instrument port to cal-box port and back, while SetACPortMapping
        /// takes one pair at a time.
        /// </summary>
        MTEnum.AUTO_CAL_PORT GetACPortMapping(MTEnum.PortNumberEnum Port);
        MTEnum.PortNumberEnum GetVNAPortMapping(MTEnum.AUTO_CAL_PORT Port);
        void SetACPortMapping(MTEnum.PortNumberEnum Port, MTEnum.AUTO_CAL_PORT AutoCalPort);
    }
}
