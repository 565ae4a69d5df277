/*
 * Read-only view of an RF calibration setup: method, line type and cal type, sweep range, point
 * count or CW frequency, and reference impedance. It also covers kit or waveguide parameters,
 * per-port usage and type maps, two-port, TFR and load-type subsets, and setups for power sweep,
 * pulse, mixer, multiple-source, broadband wave and digitizer applications. RcvrConfig is the only
 * member that can be set through it.
 */
using System.Collections.Generic;

using MTEnum = AC_MiddleTierPublic.MTEnum;

namespace AC_MiddleTierPublic.PostProcessing.Calibration
{
    public interface ICommonRFCalParams
    {
        MTEnum.CalMethod CalMethod { get;}
        MTEnum.LineType LineType { get;}
        MTEnum.CalType CalType { get;}

        bool IsolationMeasured { get; }
        bool IncludeIsolation { get; }

        double StartFrequency { get;}
        double StopFrequency { get; }
        int CalPoints { get;}
        int TempCalPoints { get;}
        /// <summary>
        /// PortSelection is a CalPort, the same key type that CalLists uses.
        /// </summary>
        MTEnum.CalPort PortSelection{ get; }
        CalKitConst.MicrostripKitId MicrostripKitId { get; }

        IMicroStripKit MicrostripParams { get; }
        double RefImpedance { get; }
        bool CwMode{ get;}
        double CwFrequency { get; }

        MTEnum.SweepTypeEnum CalSweepType { get; }
        IMsCalSetup MultipleSrcSetup { get; }

        IBBWaveCalSetup BBWaveSetup { get; }

        IWaveguideModel WaveGuideParams { get; }
        
        IRFPowerSweepPortPowerCollection PowerSweepSetup { get; }
        ICalPortUsed IsPortUsedInCal { get; }
        /// <summary>
        /// Maps each CalPort selection to the CalType chosen for it.
        /// </summary>
        IDictionary<MTEnum.CalPort, MTEnum.CalType> CalLists { get; }

        ITwoPortCalSubSetCollection TwoPortSubSets { get; }
        ITFRCalSubSetCollection TFRCalSubSets { get; }

        ILoadTypeSubSetCollection LoadTypeCollection { get;}

        int AvailablePorts { get;}
        MTEnum.AppConfigType RcvrConfig { get; set; }

        bool HighSensitivity { get; }
        IPulseCalSetup PulseCalSetup { get; }
        IMixerCalSetup MixerCalSetup { get; }
        IRFCalSystemsInfoColl RFCalSystemsInfo { get; }
        /// <summary>
        /// The same dictionary type appears on IRFCalBase, keyed by TransmissionPort.
        /// </summary>
        IDictionary<MTEnum.TransmissionPort, IThruRecipModel> TransmissionPorts { get; }
        MTEnum.OpticalCalType OpticalCalType { get; }
        bool UseOldPortSelection { get; }
        MTEnum.ApplicationMeasurementEnum AppMeasurementType { get; }
        bool IsMixerCalType { get; }
        IDigitizerAppCalSetup AdvancedFastCWCalSetup { get; }
        /// <summary>The modular module setup the cal was taken with (ApplyInCal when it was on).</summary>
        IModularCalSetup ModularCalSetup { get; }
    }
}
