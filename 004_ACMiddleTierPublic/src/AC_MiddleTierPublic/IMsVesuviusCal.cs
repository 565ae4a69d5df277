/*
 * Saves and loads each hardware calibration kind by path name, with a Save/Load pair for each kind
 * and a combined pair for all hardware cal. Every such call returns a bool. It also exposes a
 * hardware cal time stamp and runs a K factor calibration.
 */
namespace AC_MiddleTierPublic
{
    public interface IMsVesuviusCal
    {
        bool SaveIFNormalizationCal(string pathName);
        bool LoadIFNormalizationCal(string pathName);

        bool SaveIFFilterCal(string pathName);
        bool LoadIFFilterCal(string pathName);

        bool SaveVCOCal(string pathName);
        bool LoadVCOCal(string pathName);

        bool SaveALCCal(string pathName);
        bool SaveLOCal(string pathName);

        bool LoadALCCal(string pathName);
        bool LoadLOCal(string pathName);

        bool SaveKFactorCal(string pathName);
        bool LoadKFactorCal(string pathName);

        bool SaveFlatnessPowerCal(string pathName);
        bool LoadFlatnessPowerCal(string pathName);

        bool SaveTimeBaseCal(string pathName);
        bool LoadTimeBaseCal(string pathName);

        bool SaveAllHardwareCal(string pathName);
        bool LoadAllHardwareCal(string pathName);

        ITimeStamp HardwareCalTimeStamp { get; }

        /// <summary>
        /// Unlike the Save/Load pairs, this call takes no path, though it still returns a bool.
        /// </summary>
        bool PerformKfactorCal();
    }
}
