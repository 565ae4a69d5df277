namespace AC_DspTypes.DspConst
{
    /// <summary>
    /// The board-side ("unmanaged") DSP constants, beside RalleRa.DspConst's managed ones: the
    /// interface a family's hardware is reached through, which the KittyHawk configuration hands
    /// to the data filter as its calibration mode.
    /// </summary>
    public enum InterfaceType
    {
        USB
    }
}
