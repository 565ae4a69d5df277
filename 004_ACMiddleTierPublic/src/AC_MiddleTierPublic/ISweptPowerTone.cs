namespace AC_MiddleTierPublic
{
    public interface ISweptPowerTone
    {
        long FrequencyUsed { get; set; }
        double StartPower { get; set; }// the power to the port (set value, analyzer requested power)
        /// <summary>
        /// Can differ from StartPower; the analyzer uses this value to set the IF bandwidth.
        /// </summary>
        double EffectiveStartPower { get; } // analyzer uses this to determine IF BW
        double StopPower { get; set; }
        /// <summary>
        /// Defaults to the port power.
        /// </summary>
        double StartPowerAbove54GHz { get; set; }// this is to get the forward power. by default, it equals the power
        double StopPowerAbove54GHz { get; set; }// this is to get the forward power. by default, it equals the power
    }
}
