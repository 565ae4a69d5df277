/*
 * Holds one ModularBBAlc sequence entry as a plain value made of a step, a calibration band and a
 * port. It is exposed through IModularBBAlcSequence, and its setters store what they are given
 * without checks.
 */
using AC_MiddleTierPublic;
using static AC_MiddleTierPublic.MTEnum;

namespace AC_MiddleTier.Impl
{
    internal class ModularBBAlcSequence : IModularBBAlcSequence
    {
        /// <summary>
        /// Starts as Invalid, so an instance made with the parameterless constructor reports
        /// Invalid until Step is assigned. band and portUse keep their enum's zero value.
        /// </summary>
        private ModularBBAlcEnum step = ModularBBAlcEnum.Invalid;
        private AC_MiddleTierPublic.MTEnum.LowHighCalBand band;
        private AC_MiddleTierPublic.MTEnum.PortNumberEnum portUse;
        public ModularBBAlcSequence(ModularBBAlcEnum stepAssign, LowHighCalBand bandAssign, PortNumberEnum portAssign)
        {
            Step = stepAssign;
            BandType = bandAssign;
            PortUse = portAssign;
        }

        public ModularBBAlcSequence()
        {
        }

        /// <summary>
        /// Sets only the step, so BandType and PortUse stay at their zero enum values.
        /// </summary>
        public ModularBBAlcSequence(ModularBBAlcEnum stepAssign)
        {
            Step = stepAssign;
        }
        #region IModularBBAlcSequence Members

        public ModularBBAlcEnum Step
        {
            get
            {
                return step;
            }
            set
            {
                step = value;
            }
        }

        public AC_MiddleTierPublic.MTEnum.LowHighCalBand BandType
        {
            get
            {
                return band;
            }
            set
            {
                band = value;
            }
        }


        public AC_MiddleTierPublic.MTEnum.PortNumberEnum PortUse
        {
            get
            {
                return portUse;
            }
            set
            {
                portUse = value;
            }
        }

        #endregion
    }
}
