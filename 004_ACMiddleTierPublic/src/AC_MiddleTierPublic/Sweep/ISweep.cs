
/*
 * Base sweep contract: a read-only sweep type with start and stop values.
 */
namespace AC_MiddleTierPublic.Sweep
{
    public interface ISweep
    {
        MTEnum.SweepTypeEnum SweepType { get;}
        double Start { get; }
        double Stop { get; }
 
    }
}
