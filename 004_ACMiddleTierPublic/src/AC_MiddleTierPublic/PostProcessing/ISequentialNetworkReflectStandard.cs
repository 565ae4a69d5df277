/*
 * Reflect standard with a settable magnitude and a defect location in seconds.
 */
namespace AC_MiddleTierPublic.PostProcessing
{
    public interface ISequentialNetworkReflectStandard
    {
        double Magnitude { get; set; }
        double DefectLocationInSec { get; set; }
    }
}
