/*
 * Declares the singleton settings: the short and open models, which reflect type is used, where
 * the thru sits, and the PortNumberEnum they apply to.
 */
using System;
using System.Collections.Generic;
using static AC_MiddleTierPublic.MTEnum;

namespace AC_MiddleTierPublic.PostProcessing.Calibration
{
    public interface IMTRLSingletonSetup
    {
        IShortModel ShortModel { get; set; }
        IOpenModel OpenModel { get; set; }
        LRXSingletonReflectType ReflectType { get; set; }
        LRXSingletonThruLocation ThruLocation { get; set; }
        PortNumberEnum SingletonPort { get; set; }
    }
}
