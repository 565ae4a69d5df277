using System;

namespace AC_Ham
{
    /// <summary>
    /// How the DSP link runs: with simulated data, with fake measurement data, without the phase
    /// lock check, and from which data source (0 for none, above 0 through the board's data
    /// filter). Kept in Dependencies\Serialization\HamConfig.xml by Serializer&lt;HamConfig&gt;; the
    /// middle tier reads the same file's useSimulatedData, useFakeMeasData and bypassPhaseLckCheck
    /// elements, so the field names are the file's element names.
    /// </summary>
    [Serializable]
    public class HamConfig
    {
        private bool useSimulatedData;
        private bool useFakeMeasData;
        private bool bypassPhaseLckCheck;
        private int dataSource;

        public bool UseSimulatedData
        {
            get { return useSimulatedData; }
            set { useSimulatedData = value; }
        }

        public bool UseFakeMeasData
        {
            get { return useFakeMeasData; }
            set { useFakeMeasData = value; }
        }

        public bool BypassPhaseLckCheck
        {
            get { return bypassPhaseLckCheck; }
            set { bypassPhaseLckCheck = value; }
        }

        public int DataSource
        {
            get { return dataSource; }
            set { dataSource = value; }
        }
    }

    /// <summary>
    /// The instrument family a DIF board serves. Each family's factory passes its DIF_ mode, and
    /// DifClass.CreateYodaBridge builds that family's data filter from it, so each DIF_ mode is the
    /// same value as its family's MODE_.
    /// </summary>
    public enum SystemMode
    {
        MODE_VESUVIUS,
        MODE_KRAKATOA_STANDARD,
        MODE_KRAKATOA_4PORT,
        MODE_KITTYHAWK,
        MODE_ONEPORT,
        DIF_INTERACTIVE_SIM,
        DIF_NORMAL_MODE = MODE_VESUVIUS,
        DIF_USB2OMAP_MODE = MODE_KRAKATOA_STANDARD,
        DIF_SINGLE_CHANNEL_NODE_MODE = MODE_KITTYHAWK,
        DIF_ONEPORT_MODE = MODE_ONEPORT
    }

    /// <summary>
    /// Where the DIF's data comes from, as HamConfig.DataSource holds it: 0 is no source, and the
    /// board is the first source.
    /// </summary>
    public enum SourceType
    {
        SOURCE_BOARD = 1
    }
}
