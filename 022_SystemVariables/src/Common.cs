/*
 * Declares the enumerations shared across the SystemVariables namespace, giving fixed integer
 * values to calibration kinds, connector-standard parameters, domain axes, self-test modules, log
 * and file selectors, calibration steps and port maps. Many members carry explicit numbers, so
 * changing one changes what any int conversion of that member yields. Several enums start at 1,
 * which leaves their default value of 0 without a named member.
 */
using System.Windows.Forms;

using CenterSpace.NMath.Core;

using BrireZo;
using AC_SerialIO;
using managedbitmap;
using AC_MiddleTierPublic;


namespace SystemVariables
{
    /// <summary>
    /// Values run 1 to 4, so a default-initialized ALCBBType is 0 and matches no member.
    /// </summary>
    public enum ALCBBType
    {
        Normalalc = 1,
        BBalc = 2,
        BBIFalc = 3,
        BBRFalc = 4
    }
    /// <summary>
    /// Eleven members numbered 1 through 11 with no gaps.
    /// </summary>
    public enum ALCCalType
    {
        ALCFF = 1,
        ALCHH = 2,
        ALCLL = 3,
        ALCHL = 4,
        ALCLH = 5,
        ALC1F = 6,
        ALC1H = 7,
        ALC1L = 8,
        ALC2F = 9,
        ALC2H = 10,
        ALC2L = 11
    }
    /// <summary>
    /// Starts at NoCal = 0, so a default value reads as NoCal; the rest run 1 through 16.
    /// </summary>
    public enum CalInEffect
    {
        NoCal = 0, SourceCal = 1, AlcCal = 2, SelfTest = 3, TenMHzCal = 4,
        AnalogInCal = 5, ACCalibration = 6, FPCCalibration = 7,
        RECVCalibration = 8, LinCalibration = 9, LoCals = 10, SQMPowerCals = 11,
        BBLoCal = 12, BBIFLevelingAlcCal = 13, BBRFLevelingAlcCal = 14, BBStdAlcCal = 15,
        MMIFLevelingAlcCal = 16
    }
    /// <summary>
    /// Numbers 1 through 99 with no gaps, grouped by standard. Open and Short to Short3 have nine
    /// members each (Short1L0 = 19 through Short1S1P = 27), Load1 and Load2 eighteen each, Thru
    /// seven ending at 88, then SLoadBreakFreq = 89 and the Loss and RefFreq pairs from 90 to 99.
    /// </summary>
    public enum ConnParams
    {
        OpenC0 = 1, OpenC1 = 2, OpenC2 = 3, OpenC3 = 4, OpenOffset = 5, OpenSerial = 6,
        OpenLabel = 7, OpenColor = 8, OpenS1P = 9, ShortL0 = 10, ShortL1 = 11, ShortL2 = 12,
        ShortL3 = 13, Shortoffset = 14, ShortSerial = 15, ShortLabel = 16, ShortColor = 17,
        ShortS1P = 18, Short1L0 = 19, Short1L1 = 20, Short1L2 = 21, Short1L3 = 22,
        Short1Offset = 23, Short1Serial = 24, Short1Label = 25, Short1Color = 26,
        Short1S1P = 27, Short2L0 = 28, Short2L1 = 29, Short2L2 = 30, Short2L3 = 31,
        Short2Offset = 32, Short2Serial = 33, Short2Label = 34, Short2Color = 35,
        Short2S1P = 36, Short3L0 = 37, Short3L1 = 38, Short3L2 = 39, Short3L3 = 40,
        Short3Offset = 41, Short3Serial = 42, Short3Label = 43, Short3Color = 44,
        Short3S1P = 45, Load1R = 46, Load1Z0 = 47, Load1C0 = 48, Load1C1 = 49,
        Load1C2 = 50, Load1C3 = 51, Load1L0 = 52, Load1L1 = 53, Load1L2 = 54,
        Load1L3 = 55, Load1Offset = 56, Load1Offset1 = 57, Load1Offset2 = 58, 
        Load1Offset3 = 59, Load1Serial = 60, Load1Label = 61, Load1Color = 62,
        Load1S1P = 63, Load2R = 64, Load2Z0 = 65, Load2C0 = 66, Load2C1 = 67,
        Load2C2 = 68, Load2C3 = 69, Load2L0 = 70, Load2L1 = 71, Load2L2 = 72,
        Load2L3 = 73, Load2Offset = 74, Load2Offset1 = 75, Load2Offset2 = 76, 
        Load2Offset3 = 77, Load2Serial = 78, Load2Label = 79, Load2Color = 80,
        Load2S1P = 81, ThruZ0 = 82, ThruLength = 83, ThruLoss = 84, ThruFrequency = 85,
        ThruSerial = 86, ThruLabel = 87, ThruReciprocal = 88, SLoadBreakFreq = 89,
        OpenLoss = 90, OpenRefFreq = 91, ShortLoss = 92, ShortRefFreq = 93,
        Short1Loss = 94, Short1RefFreq = 95, Short2Loss = 96, Short2RefFreq = 97,
        Short3Loss = 98, Short3RefFreq = 99
    }
    /// <summary>
    /// The first four members take 0 to 3, then the numbering jumps to 50 and 51, so these values
    /// do not form a dense index range.
    /// </summary>
    public enum DomainAxisType
    {
        FreqBased     =  0,
        PointBased    =  1,
        TimeBased     =  2,
        PowerBased    =  3,
        DistanceBased = 50,
        ActiveTraceBased = 51,
    }
    public enum PrintoutType
    {
        PassFail      = 0,
        PassFailValue = 1,
        PassFailValueSpec = 2
    }
    /// <summary>
    /// Only TSTALL is explicit; the rest count up implicitly, giving TSTSRC = 1 through TSTDSP = 4.
    /// </summary>
    public enum SelfTestMod
    {
        TSTALL = 0,
        TSTSRC,
        TSTAIF,
        TSTDECK,
        TSTDSP,
    }
    /// <summary>
    /// ACCalibrate is 1 and the rest count up implicitly, so ACNextStep is 5.
    /// </summary>
    public enum SvsACType
    {
        ACCalibrate = 1,
        MeasTrueThru,
        ContAdapterRemoval,
        ACCharacterize,
        ACNextStep
    }
    public enum WhichErrorLog
    {
        ServiceLog = 1,
        ErrorLog = 2,
        CajaLog = 3
    }
    /// <summary>
    /// FPCalibration is 1 and the implicit members follow, making TraceMem 5.
    /// </summary>
    public enum WhichFileType
    {
        FPCalibration = 1,
        TabularData,
        ErrorList,
        ServiceLog,
        TraceMem
    }
    public enum XMLFieldsEnum
    {
        NumFreqPts = 1,
        PowerPoints
    }
    /// <summary>
    /// No explicit values: doNoStep is 0 and each later member adds one, so domeasthruP12 is 48,
    /// DoneSteps 49 and TooMany 50. Inserting or reordering a step shifts every number after it.
    /// </summary>
    public enum egpcalsteps
    {
        doNoStep,
        doIsolationP12,
        doLRLLine1,
        doLRLLine2,
        doLRLLine4,
        doLRLMatch1,
        doLRLMatch2,
        doLRLMatch4,
        doLRLShort1,
        doLRLShort2,
        doLRLOpen1,
        doLRLOpen2,
        doS3LTOpenP1,
        doS3LTShortP1,
        doS3LTSLoad1P1,
        doS3LTSLoad2P1,
        doS3LTSLoad3P1,
        doS3LTSLoad4P1,
        doS3LTSLoad5P1,
        doS3LTSLoad6P1,
        doS3LTSBBP1,
        doS3LTOpenP2,
        doS3LTShortP2,
        doS3LTSLoad1P2,
        doS3LTSLoad2P2,
        doS3LTSLoad3P2,
        doS3LTSLoad4P2,
        doS3LTSLoad5P2,
        doS3LTSLoad6P2,
        doS3LTSBBP2,
        doS3LTShort1P1,
        doS3LTShort2P1,
        doS3LTShort3P1,
        doS3LTShort1P2,
        doS3LTShort2P2,
        doS3LTShort3P2,
        doS3LTOpenP1OpenP2,
        doS3LTShortP1ShortP2,
        doS3LTOpenP1ShortP2,
        doS3LTShortP1OpenP2,
        doS3LTShort1P1Short1P2,
        doS3LTShort2P1Short2P2,
        doS3LTShort1P1Short2P2,
        doS3LTShort2P1Short1P2,
        doS3LTBBP1BBP2,
        doS3LTShort3P1Short3P2,
        doS3LTShort2P1Short3P2,
        doS3LTShort3P1Short1P2,
        domeasthruP12,
        DoneSteps,
        TooMany
    }
    /// <summary>
    /// Has no access modifier, so it is internal to its assembly; overflow (99) is numerically
    /// below full (100).
    /// </summary>
    enum errcount
    {
        empty = 0,
        full = 100,
        overflow = 99
    }
    /// <summary>
    /// Mixes MSCDEF = -1 with positive members in no numeric order.
    /// </summary>
    public enum ldf
    {
        MSCDEF        = -1,
        NOMARKER      = 13,
        SZASCII       = 20,
        SFASCII       = 15,
    }
    public enum svsportmap
    {
        mapsing1 = 1,
        mapsing2 = 2,
        mapdiff1 = 3,
        mapdiff2 = 4,
    }
}
