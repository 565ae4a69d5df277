/*
 * Four collection classes, one per hardware family, each pass the DspChannelCollection base a
 * factory delegate that builds one channel for a given channel type. The lambda captures the
 * constructor arguments, so every channel a collection builds shares the same simulation flag,
 * data source and DIF. Each family's Create differs only in the namespace its DspConfig, DspExec
 * and DspQuery come from.
 */
namespace AC_Ham
{
    using AC_IntCommonInterfaces;
    using RalleRa;

    // Each family's channel collection builds its channels as that family's factory does in
    // GetDspChannel: simulated channels over the DIF in simulation, and with a data source the
    // family's DspConfig, DspExec and DspQuery over the DIF's data filter.

    public class DspChannelCollectionKrakatoa : DspChannelCollection
    {
        /// <summary>
        /// Nothing is built here; the base receives the factory and decides when to call it for
        /// each channel type.
        /// </summary>
        public DspChannelCollectionKrakatoa(bool useSimulatedData, int dataSource, IDif dif)
            : base(ch => Create(ch, useSimulatedData, dataSource, dif))
        {
        }

        /// <summary>
        /// The order of checks decides the result. Simulation wins even when dataSource is 0.
        /// Without simulation, a dataSource of zero or less yields null, so (false, 0) gives no
        /// channel for that type. Otherwise one DspConfig is created and handed both to the DspExec
        /// and to the channel, so both refer to the same config object.
        /// </summary>
        private static IDspChannel Create(DspConst.CHANNEL_TYPE ch, bool useSimulatedData, int dataSource, IDif dif)
        {
            if (useSimulatedData)
            {
                return new DspChannel(ch, dif);
            }
            if (dataSource <= 0)
            {
                return null;
            }
            Mobius_USB_Interface_Krakatoa.DspConfig config = new Mobius_USB_Interface_Krakatoa.DspConfig(dif.GetDataFilter());
            return new DspChannel(ch, config, new Mobius_USB_Interface_Krakatoa.DspExec(dif.GetDataFilter(), config),
                new Mobius_USB_Interface_Krakatoa.DspQuery(dif.GetDataFilter()), dif);
        }
    }

    public class DspChannelCollectionVesuvius : DspChannelCollection
    {
        public DspChannelCollectionVesuvius(bool useSimulatedData, int dataSource, IDif dif)
            : base(ch => Create(ch, useSimulatedData, dataSource, dif))
        {
        }

        /// <summary>
        /// Same steps as the Krakatoa Create with the Vesuvius types: simulation first, null for a
        /// non-positive data source, one shared config otherwise.
        /// </summary>
        private static IDspChannel Create(DspConst.CHANNEL_TYPE ch, bool useSimulatedData, int dataSource, IDif dif)
        {
            if (useSimulatedData)
            {
                return new DspChannel(ch, dif);
            }
            if (dataSource <= 0)
            {
                return null;
            }
            Mobius_USB_Interface_Vesuvius.DspConfig config = new Mobius_USB_Interface_Vesuvius.DspConfig(dif.GetDataFilter());
            return new DspChannel(ch, config, new Mobius_USB_Interface_Vesuvius.DspExec(dif.GetDataFilter(), config),
                new Mobius_USB_Interface_Vesuvius.DspQuery(dif.GetDataFilter()), dif);
        }
    }

    public class DspChannelCollectionKittyHawk : DspChannelCollection
    {
        public DspChannelCollectionKittyHawk(bool useSimulatedData, int dataSource, IDif dif)
            : base(ch => Create(ch, useSimulatedData, dataSource, dif))
        {
        }

        /// <summary>
        /// Same steps with the KittyHawk types; a null return for dataSource 0 or below applies
        /// here too.
        /// </summary>
        private static IDspChannel Create(DspConst.CHANNEL_TYPE ch, bool useSimulatedData, int dataSource, IDif dif)
        {
            if (useSimulatedData)
            {
                return new DspChannel(ch, dif);
            }
            if (dataSource <= 0)
            {
                return null;
            }
            Mobius_USB_Interface_KittyHawk.DspConfig config = new Mobius_USB_Interface_KittyHawk.DspConfig(dif.GetDataFilter());
            return new DspChannel(ch, config, new Mobius_USB_Interface_KittyHawk.DspExec(dif.GetDataFilter(), config),
                new Mobius_USB_Interface_KittyHawk.DspQuery(dif.GetDataFilter()), dif);
        }
    }

    public class DspChannelCollectionONEPort : DspChannelCollection
    {
        public DspChannelCollectionONEPort(bool useSimulatedData, int dataSource, IDif dif)
            : base(ch => Create(ch, useSimulatedData, dataSource, dif))
        {
        }

        /// <summary>
        /// Same steps with the ONEPort types.
        /// </summary>
        private static IDspChannel Create(DspConst.CHANNEL_TYPE ch, bool useSimulatedData, int dataSource, IDif dif)
        {
            if (useSimulatedData)
            {
                return new DspChannel(ch, dif);
            }
            if (dataSource <= 0)
            {
                return null;
            }
            Mobius_USB_Interface_ONEPort.DspConfig config = new Mobius_USB_Interface_ONEPort.DspConfig(dif.GetDataFilter());
            return new DspChannel(ch, config, new Mobius_USB_Interface_ONEPort.DspExec(dif.GetDataFilter(), config),
                new Mobius_USB_Interface_ONEPort.DspQuery(dif.GetDataFilter()), dif);
        }
    }
}
