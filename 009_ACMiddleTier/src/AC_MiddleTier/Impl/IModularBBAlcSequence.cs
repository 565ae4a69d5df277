/*
 * Holds the current modular BB ALC step together with the band type and port in use, all settable.
 */
namespace AC_MiddleTier.Impl
{
    interface IModularBBAlcSequence
    {
        AC_MiddleTierPublic.MTEnum.ModularBBAlcEnum Step
        {
            get;
            set;
        }

        AC_MiddleTierPublic.MTEnum.LowHighCalBand BandType
        {
            get;
            set;
        }

        AC_MiddleTierPublic.MTEnum.PortNumberEnum PortUse
        {
            get;
            set;
        }
    }
}
