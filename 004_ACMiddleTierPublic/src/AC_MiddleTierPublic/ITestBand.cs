namespace AC_MiddleTierPublic
{
    // This is to prevent client from using Vdi's test banad. 
    // HardwareCal and SegCalClass use only this interface, no need to know VDI speicification
    public interface ITestBand
    {
        /// <summary>
        /// Hz.
        /// </summary>
        double BandStartFreq { get; set; }
        double BandStopFreq { get; set; }
        /// <summary>
        /// The dividers and multipliers relate the RF and LO paths to the band frequencies.
        /// </summary>
        int RFDiv { get; set; }
        int LODiv { get; set; }
        int RFMult { get; set; }
        int LOMult { get; set; }
        bool CommonOffset { get; }
    }
}
