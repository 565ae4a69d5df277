/*
 * Declares an ALC calibration contract. A cal engine runs PerformCal for a port and leveling type,
 * reports status, abort completion, progress and leveling-type changes through events, and can
 * save, load and check for existing cals. It also declares the port collections the engine
 * exposes, a per-port status item, a setup holding a list of frequency and power entries, and a
 * sortable entry type.
 */
using System;
using System.Collections.Generic;
using System.Threading;

using MTEnum = AC_MiddleTierPublic.MTEnum;

namespace AC_MiddleTierPublic
{
    public interface IModMMAlcCal
    {
        event EventHandler<OneParamEventArg<MTEnum.CalStatus>> CalStatusEvent;
        event EventHandler<OneParamEventArg<MTEnum.CalStatus>> CalAbortCompleteEvent;
        event EventHandler<OneParamEventArg<float>> PercentageCompleteChangeEvent;
        event EventHandler<OneParamEventArg<MTEnum.mmWaveAlcSourceLevelingType>> LevelingTypeChangedEvent;

        MTEnum.mmWaveAlcSourceLevelingType LevelingType { get; set; }
        /// <summary>
        /// An AutoResetEvent releases a single waiting thread for each Set and then resets itself,
        /// so two threads waiting on one completion do not both wake.
        /// </summary>
        AutoResetEvent CalCompleteAutoEvent { get; }
        /// <summary>
        /// Returns a bool. A running cal is stopped through AbortCal, and CalAbortCompleteEvent
        /// reports when the abort has finished.
        /// </summary>
        bool PerformCal(MTEnum.PortNumberEnum portNum, MTEnum.SourceLeveling type);
        IModMMAlcCalPortCollection AlcCalPorts { get; }
        IModMMAlcCalPortCollection AlcRFCalPorts { get; }
        IModMMAlcPort ActiveAlc { get; }
        void AbortCal();

        float PercentageComplete { get; }

        IModMMAlcCalSetup CalInputSetup { get; }
        MTEnum.PortNumberEnum CurrentPortPerform { get; }
        bool SaveCal(string fileName, MTEnum.SourceLeveling type);
        bool LoadCal(string fileName, MTEnum.SourceLeveling type);
        bool AnyAlcCalExists();
        bool AnyRFAlcCalExists();
        bool AnyIFAlcCalExists();
        bool CheckIfCalExist(MTEnum.PortNumberEnum portNum, MTEnum.SourceLeveling leveling);
        bool ApplyAlcCal { get; }
    }

    public interface IModMMAlcCalPortCollection
    {
        /// <summary>
        /// foreach works on this type because C# finds the public GetEnumerator method by pattern,
        /// even though the interface does not extend IEnumerable.
        /// </summary>
        IModMMAlcPort this[MTEnum.PortNumberEnum key] { get; }
        IEnumerator<IModMMAlcPort> GetEnumerator();
        int Count { get; }
    }

    public interface IModMMAlcPort
    {
        IHardwareCalStatus CalInfo { get; }
        MTEnum.PortNumberEnum PortNum { get; }
    }

    public interface IModMMAlcCalSetup
    {
        bool CommonOffset { get; }
        double BandStartFreq { get; }
        double BandStopFreq { get; }
        int RFDiv { get; }
        int LODiv { get; }
        int RFMult { get; }
        int LOMult { get; }
        /// <summary>
        /// NumberOfEntries is settable separately from FreqPwrList, and the interface does not link
        /// the two.
        /// </summary>
        int NumberOfEntries{ get; set; }
        List<IModMMAlcInputVal> FreqPwrList { get; }
        MTEnum.ModMMAlcCalSetupMode Mode { get; set; }
        event EventHandler<OneParamEventArg<MTEnum.ModMMAlcCalSetupMode>> ModMMAlcCalSetupModeChangedEvent;
        void SetupDefaultParams(float power);
    }

    /// <summary>
    /// IComparable lets List.Sort order FreqPwrList entries. The sort key is decided by the
    /// implementation.
    /// </summary>
    public interface IModMMAlcInputVal : IComparable<IModMMAlcInputVal>
    {
        double Freq { get; set; }
        float Pwr { get; set; }
        void SetValues(double freq, float pwr);
    }
}
