/*
 * Declares a noise-figure model that adds device characterization, an S3P file check returning
 * NoiseFigureErrorEnum, and settable S3P data for de-embedding and embedding.
 */
using MTEnum = AC_MiddleTierPublic.MTEnum;

namespace AC_MiddleTierPublic
{
    public interface INoiseFigure : IAbstractNoiseFigure
    {
        INoiseFigureDeviceCharacterization DeviceCharacterization { get; }
        MTEnum.NoiseFigureErrorEnum IsValidS3PFile(string s3pFilePath);

        // for S3P calibration purpose (Embed/De-Embed)
        AC_MiddleTierPublic.PostProcessing.Calibration.IS3PData Deembeds3pSParams { get; set; }
        AC_MiddleTierPublic.PostProcessing.Calibration.IS3PData Embeds3pSParams { get; set; }
    }
}
