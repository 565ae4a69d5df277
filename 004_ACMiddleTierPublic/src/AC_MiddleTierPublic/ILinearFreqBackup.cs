/*
 * Snapshot of a linear frequency sweep: start, stop, CW, step, IFBW, point count, segment setups,
 * the discrete list, and internal and external source powers, with save and recall. Only
 * CurrentIMDMode is settable here.
 */
namespace AC_MiddleTierPublic
{
    using System.Collections.Generic;

    public interface ILinearFreqBackup
    {
        ISegSweepSetup SegSetupFreqBased { get; }
        List<double> FreqBaseDiscreteFreqList { get; }
        ISegSweepSetup SegSetupIndexBased { get; }

        long StartFreq { get; }
        long StopFreq { get; }
        long CwFreq { get; }
        long IFBW { get; }
        uint NumPoints { get; }

        IDictionary<MTEnum.PortNumberEnum, ILinearFreqPowerBackup> IntSrcPowers { get; }

        IDictionary<MTEnum.ExtSrcEnum, float> ExtSrcPower { get; }

        void SaveSetup();
        void RecallSetup();

        MTEnum.IMDSweepModeEnum CurrentIMDMode { get; set; }
        MTEnum.SweepTypeEnum SweepType { get; }
        long StepSize { get; }
        bool CwMode { get; }
    }
}
