/*
 * Gives the channel-indexed view of the bridge. ActiveChannel selects which factory
 * ActivePalChannel returns, and the indexer maps a ChannelEnum to the factory list by its integer
 * value. It also derives the default DDS filter threshold from the configuration and the detected
 * clock chip.
 */
using System.Collections.Generic;
using AC_MiddleTierPublic.Utilities;
using InnovationDriverWrapper;
using AC_MiddleTierPublic;

namespace PAL
{
    //Class containing the methods and functionality for the PAL bridge.
    public partial class PALBridge : IPALBridge
    {
        #region Properties

        /// <summary>
        /// The indicator is cleared only when the channel actually changes.
        /// </summary>
        private MTEnum.ChannelEnum ActiveChannel
        {
            get { return activePulseChan; }
            set
            {
                if (activePulseChan != value)
                {
                    activePulseChan = value;
                    ClearProcessingIndicator();
                }
            }
        }

        public IPALFactory ActivePalChannel
        {
            get { return this[ActiveChannel]; }
        }

        public bool SimulateFPGA
        {
            get { return simulateFPGA; }
        }

        public IEnumerator<IPALFactory> GetEnumerator()
        {
            return PalFactoryList.GetEnumerator();
        }

        public int Count
        {
            get { return palFactoryList.Count; }
        }

        /// <summary>
        /// Uses the enum's integer value as a List index, so a channel beyond the created factories
        /// throws ArgumentOutOfRangeException.
        /// </summary>
        public IPALFactory this[MTEnum.ChannelEnum key]
        {
            get { return palFactoryList[(int)key]; }
            set { palFactoryList[(int)key] = value; }
        }

        public List<IPALFactory> PalFactoryList
        {
            get { return palFactoryList; }
            internal set { palFactoryList = value; }
        }

        public IDspInterfaceClass DspInterfaceClass
        {
            get { return dspInterfaceClass; }
            set { dspInterfaceClass = value; }
        }

        internal bool UseNewDDSFilter
        {
            get { return palBridgeConfigurations.UsingNewDDSFilter; }
        }

        /// <summary>
        /// Gives 3.2e8 when the new DDS filter is used or an LMK04806 is fitted, and 7e7 otherwise;
        /// the bootup paths build their ADC clock configs with it.
        /// </summary>
        public double DefaultDDSFilterThresholdVal
        {
            get
            {
                if (UseNewDDSFilter || ClockChipType == PALEnums.IFDigitizerChipClockType.LMK04806)
                {
                    return 3.2e8;
                }
                return 7e7;
            }
        }
        #endregion
    }
}
