/*
 * Declares a port's three receiver cals: test, reference and noise.
 */
using MTEnum = AC_MiddleTierPublic.MTEnum;

namespace AC_MiddleTierPublic
{
    public interface INormalizationCALPort
    {
        IRcvrCal TestRcvrCal { get; }
        IRcvrCal RefRcvrCal { get; }
        IRcvrCal NoiseRcvrCal { get; }
    }
}
