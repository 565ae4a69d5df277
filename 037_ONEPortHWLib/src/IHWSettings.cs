namespace ONEPortHWLib
{
    /// <summary>
    /// The hardware revision a settings class computes for.
    /// </summary>
    public enum Revision
    {
        revI,
        revII
    }

    /// <summary>
    /// Per-point hardware settings of a sweep, computed for one hardware revision.
    /// </summary>
    public interface IHWSettings
    {
        Revision GetRevision();
        uint NumberOfPoints { get; set; }
        void ComputeSettingsFromFrequency(double FreqInMHz, bool Slave, bool ReflMeas, ref HWCalData device, uint Point, uint SamplesPerPoint);
        void ConvertToByteArray(out byte[] SweepData);
        void GetPowerLevels();
        void GetRFLOPLLConfig();
        double GetIFCalTargetMagnitude(double IFCalFrequency, double MinimumMag, double MaximumMag);
        byte GetIncRFDACPOT(uint point);
        void SetIncRFDACPOT(uint point, byte dac);
        bool GetNumberOfSamplesMinus1(uint Point, out uint SamplesPerPoint);
        void SetNumberOfSamplesMinus1(uint Point, uint SamplesPerPoint);
        void ResetIFOkay(uint point);
        void SetReferenceDACs(uint point, byte dac1, byte dac2, byte dac3);
        void SwapRFLOPll(uint point);
    }
}
