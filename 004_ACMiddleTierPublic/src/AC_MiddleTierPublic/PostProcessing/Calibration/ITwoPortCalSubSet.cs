/*
 * One two-port calibration subset keyed by CalNum, with a read-only port and used flag and
 * settable cal and load types.
 */
namespace AC_MiddleTierPublic.PostProcessing.Calibration
{
    public interface ITwoPortCalSubSet
    {
        MTEnum.CalNum CalNum { get;}
        MTEnum.TransmissionPort PortSelection { get;}
        MTEnum.TwoPortCalType CalType { get; set; }
        bool IsUsed { get;}
        MTEnum.LoadType LoadType { get; set; }

    }
}
