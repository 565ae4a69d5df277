namespace Rendalor.Calibration
{
    /// <summary>
    /// Slots of the error terms in OCX: ports 1 and 2 use the OC-numbered slots (OCn is slot
    /// n - 1), the three- and four-port terms the A-prefixed ones.
    /// </summary>
    public enum texOffsetsModes
    {
        OC1 = 0, OC2 = 1, OC3 = 2, ET21 = 3, EP2L = 4, EX21 = 5,
        OC7 = 6, OC8 = 7, OC9 = 8, ET12 = 9, AEP1L = 10, EX12 = 11,
        AED3 = 12, AET31 = 13, AET32 = 14, AET13 = 15, AET23 = 16, AET33 = 17,
        AEP3L = 18, AEP3S = 19, AEX31 = 20, AEX32 = 21, AEX13 = 22, AEX23 = 23,
        AED4 = 24, AET14 = 25, AET41 = 26, AET24 = 27, AET42 = 28, AET34 = 29,
        AET43 = 30, AET44 = 31, AEP4L = 32, AEP4S = 33, AEX41 = 34, AEX42 = 35,
        AEX43 = 36, AEX14 = 37, AEX24 = 38, AEX34 = 39
    }
}
