/*
 * Singleton LRX setup: short and open models, reflect type, thru location and the single port.
 */
using MTEnum = AC_MiddleTierPublic.MTEnum;

namespace AC_MiddleTierPublic.PostProcessing.Calibration
{
    public interface ILRXSingletonSetup
    {
        IShortModel ShortModel { get; }
        IOpenModel OpenModel { get; }
        MTEnum.LRXSingletonReflectType ReflectType { get; set; }
        MTEnum.LRXSingletonThruLocation ThruLocation { get; set; }
        MTEnum.PortNumberEnum SingleTonPort { get; set; }
    }
}
