/*
 * Defines Int16-backed codes for calibration standards in the SOLT, SSLT and SSST sets, each using
 * 1000 for Unassigned, plus an internal choice between frequency and index.
 */
using System;

namespace AC_BridgeLayer
{
    public enum CalStandardSOLT : Int16
    {
        Open = 1,
        Short = 2,
        Load1 = 3,
        Load2 = 4,
        Unassigned = 1000
    }

    public enum CalStandardSSLT : Int16
    {
        Load1 = 1,
        Load2 = 2,
        Short1 = 3,
        Short2 = 4,
        Unassigned = 1000
    }

    public enum CalStandardSSST : Int16
    {
        Short1 = 1,
        Short2 = 2,
        Short3 = 3,
        Unassigned = 1000
    }

    internal enum FrequencyOrIndex : Int16
    {
        Frequency = 1,
        Index = 2,
        Unassigned = 3
    };
}
