using System;

namespace AC_BridgeLayer
{
    // Values the native driver passes to the bridge as numbers (mostly Int16), under the names the
    // bridge compares them with. Written from those callers.

    /// <summary>
    /// Front-panel ports 1 to 4 and the port pairs, numbered as the caller writes them (pair 12 is
    /// ports 1 and 2); the single ports come first so that a range test over PORT1..PORTn holds.
    /// </summary>
    public enum PortNumber : short
    {
        PORT1 = 1,
        PORT2 = 2,
        PORT3 = 3,
        PORT4 = 4,
        PORT_12 = 12,
        PORT_13 = 13,
        PORT_14 = 14,
        PORT_23 = 23,
        PORT_24 = 24,
        PORT_34 = 34
    }

    public enum FrontPanelPort : short
    {
        PORT1 = 1,
        PORT2 = 2
    }

    public enum ReceiverType : short
    {
        RECEIVER_A = 0,
        RECEIVER_B = 1
    }

    public enum LineDeviceCalMethod : short
    {
        Coax_T_Reflect = 1,
        Coax_T_LineThru = 2,
        Microstrip_T_Reflect = 3
    }

    public enum NIVNAMultiSourceState : short
    {
        NIVNAMultiSourceStateOff = 0,
        NIVNAMultiSourceStateOn = 1,
        NIVNAMultiSourceStateAuto = 2
    }

    public enum NIVNAMultiSourceSetupAnswer : short
    {
        NIVNAMultiSourceSetupAnswerInactive = 0,
        NIVNAMultiSourceSetupAnswerActive = 1
    }

    public enum NIVNA_DataType
    {
        UNFORMATTED = 0,
        FORMATTED = 1
    }

    public enum CAL_LRX_DEVICE_TYPE
    {
        CAL_LRX_DEVICE_TYPE_LINE = 0,
        CAL_LRX_DEVICE_TYPE_OPEN_SHORT = 1,
        CAL_LRX_DEVICE_TYPE_BROADBAND_LOAD = 2,
        CAL_LRX_DEVICE_TYPE_CAPACITIVE = 3
    }

    public enum CAL_LRX_REFLECTION_TYPE
    {
        CAL_LRX_REFLECTION_TYPE_SHORT_LIKE = 0,
        CAL_LRX_REFLECTION_TYPE_OPEN_LIKE = 1,
        CAL_LRX_REFLECTION_TYPE_CAPACTIVE = 2
    }

    /// <summary>
    /// Compared with a short in a switch, so its members are short constants.
    /// </summary>
    public static class AdapterPortOrientationNum
    {
        public const short PORTONEISADC1 = 1;
        public const short PORTONEISADC2 = 2;
    }

    public static class VNAEnums
    {
        public enum GainCompressionRef : short
        {
            WiderFreqSpanFirstFrequency = 0,
            WiderFreqSpanMaximumGain = 1,
            Manual = 2
        }
    }
}
