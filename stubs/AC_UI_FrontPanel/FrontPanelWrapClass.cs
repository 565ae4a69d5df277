// Stand-in for the instrument's front-panel device library (AC_UI_FrontPanel: key backlights and the
// spin knob, outside code that no registry serves). It answers as the library does with no front
// panel attached: the knob never turns, backlight and shutdown requests reach no device.
namespace AC_UI_FrontPanel
{
    /// <summary>Key backlights, one bit each (0 is none, all bits set is all).</summary>
    [System.Flags]
    public enum KeyConstants
    {
        LED_Cal = 0x1,
        LED_Meas = 0x2,
        LED_App = 0x4,
        LED_System = 0x8,
        LED_File = 0x10,
        LED_OKHelp = 0x20,
        LED_Carrier_On_Off = 0x40,
        LED_FrequencyKey = 0x80,
        LED_PowerKey = 0x100,
        LED_Sweep = 0x200,
        LED_AverageKey = 0x400,
        LED_Response = 0x800,
        LED_DisplayKey = 0x1000,
        LED_ScaleKey = 0x2000,
        LED_MarkerKey = 0x4000,
        LED_ChannelKey = 0x8000,
        LED_TraceKey = 0x10000
    }

    public enum TurnKnobConstants
    {
        TurnKnobConstants_TURN_LEFT,
        TurnKnobConstants_TURN_RIGHT
    }

    /// <summary>Knob turn: direction and number of detents.</summary>
    public delegate void OnSpinKnobTurnEventHandler(TurnKnobConstants direction, int ticks);

    public class FrontPanelWrapClass
    {
        private static readonly FrontPanelWrapClass instance = new FrontPanelWrapClass();
        private KeyConstants backLight;

        private FrontPanelWrapClass() { }

        public static FrontPanelWrapClass Instance()
        {
            return instance;
        }

        /// <summary>Raised by a knob; with no front panel attached it is never raised.</summary>
        public event OnSpinKnobTurnEventHandler OnSpinKnobTurn;

        public void SetKeyBackLight(KeyConstants keys)
        {
            backLight = keys;
        }

        public void AcknowledgeShutdownSequence()
        {
        }
    }
}
