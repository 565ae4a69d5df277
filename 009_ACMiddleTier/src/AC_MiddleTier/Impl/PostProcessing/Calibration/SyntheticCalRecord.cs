using System;

namespace AC_MiddleTier.Impl.PostProcessing.Calibration
{
    /// <summary>
    /// The record of a synthesized cal, saved with the cal parameters. Tag1 and Tag2 set to 1 ask
    /// for the port 1 and port 2 one-port terms to be exported into CalSpecString0 and
    /// CalSpecString1 when the cal is recalled; IsSynthesized is cleared once that is done.
    /// </summary>
    [Serializable]
    internal class SyntheticCalRecord
    {
        public bool IsSynthesized { get; set; }
        public int Tag1 { get; set; }
        public int Tag2 { get; set; }
        public string CalSpecString0 { get; set; }
        public string CalSpecString1 { get; set; }
    }
}
