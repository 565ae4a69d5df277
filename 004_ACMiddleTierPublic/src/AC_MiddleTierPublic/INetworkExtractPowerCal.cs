/*
 * Declares power-cal embed and de-embed settings: a file path, an on flag and S-parameter data for
 * each side, an event for each path or flag change, a reset to defaults, and a check of an S2P
 * file path.
 */
using System;
using MTEnum = AC_MiddleTierPublic.MTEnum;
using AC_MiddleTierPublic;

namespace AC_MiddleTierPublic
{
    public interface INetworkExtractPowerCal
    {
        event EventHandler UpdateEmbedFilePathChangeEvent;
        event EventHandler UpdateDeembedFilePathChangeEvent;
        event EventHandler<OneParamEventArg<bool>> UpdateNetExtEmbedOnChangeEvent;
        event EventHandler<OneParamEventArg<bool>> UpdateNetExtDeembedOnChangeEvent;

        string EmbedFilePath { get; set;}
        string DeembedFilePath { get; set; }
        bool IsEmbedOn { get; set; }
        bool IsDeembedOn { get; set; }

        PostProcessing.Calibration.IMTS2PData EmbedSParams { get; set; }
        PostProcessing.Calibration.IMTS2PData DeEmbedSParams { get; set; }

        void SetToDefault();
        /// <summary>
        /// Takes the file path and returns a PowCalEmbErrorEnum value rather than a bool, so the
        /// caller can tell which check failed.
        /// </summary>
        MTEnum.PowCalEmbErrorEnum IsValidS2PFile(string s2pFilePath);
    }
}
