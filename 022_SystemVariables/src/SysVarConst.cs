namespace SystemVariables
{
    public enum LimSegmProp
    {
      X1, 
      X2,
      Y1,
      Y2,
      Y12,
      Y22,
      Rad
    }

    public enum SrcActiveState
    {
      /// <summary>
      /// Auto is zero, so default and uninitialized values mean Auto.
      /// </summary>
      Auto,
      Active,
      Inactive
    }

    /// <summary>
    /// The auto-cal module's switch settings that svs_actuateswitch selects, in the order of
    /// AutoCalSwitches' connect methods.
    /// </summary>
    public enum AutoCalSwitch
    {
      ConnectShortShort,
      ConnectOpenShort,
      ConnectShortOpen,
      ConnectLoad1Short,
      ConnectShortLoad1,
      ConnectLoad2Short,
      ConnectShortLoad2,
      ConnectLoad3Short,
      ConnectShortLoad3,
      ConnectThru1,
      ConnectThru2,
      ConnectThru3,
      ConnectThru4,
      ConnectLightningThru,
      ConnectLightningOpen,
      ConnectLightningShort,
      ConnectLightningLoad,
      ConnectLightningAssurance
    }

    /// <summary>
    /// user32 mouse_event flags (the values Windows gives them).
    /// </summary>
    public enum MOUSE_EVENTS
    {
      MOUSEEVENTF_LEFTDOWN = 0x0002,
      MOUSEEVENTF_LEFTUP = 0x0004
    }
   
} // namespace SystemVariables
