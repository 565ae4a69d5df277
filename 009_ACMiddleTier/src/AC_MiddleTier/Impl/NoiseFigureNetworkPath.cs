/*
 * Holds the de-embed and embed network file settings for a noise figure measurement: path strings,
 * on/off flags, and per-receiver-band maps of SnP file types. The abstract base stores all of it
 * and reports the HighBand file type. NoiseFigureNetworkPath overrides both file-type lookups to
 * use LowBand when its parent's device characterization has receiver channel Configure2, so Parent
 * must be assigned before those getters run. NoiseFigureNetworkPath4PortDUT adds no behavior
 * beyond the base.
 */
using System;
using System.Collections.Generic;
using AC_MiddleTierPublic;

namespace AC_MiddleTier.Impl
{
    [Serializable]
    abstract class AbstractNoiseFigureNetworkPath : IAbstractNoiseFigureNetworkPath
    {
        private bool isNetworkDeembedPath;
        private bool isNetworkEmbedPath;
        #region DeembedsNpFileExtension
        /// <summary>
        /// The map starts empty and the setter swaps in a whole new dictionary. The file-type
        /// getters index it directly, so reading a band with no entry throws KeyNotFoundException.
        /// </summary>
        public Dictionary<MTEnum.DiffNoiseFigureReceiverTypeEnum, MTEnum.SnPType> CurrentDeembedsNpFileExtension
        {
            get { return currentDeembedsNpFileExtension; }
            set { currentDeembedsNpFileExtension = value; }
        }
        Dictionary<MTEnum.DiffNoiseFigureReceiverTypeEnum, MTEnum.SnPType> currentDeembedsNpFileExtension
            = new System.Collections.Generic.Dictionary<MTEnum.DiffNoiseFigureReceiverTypeEnum, MTEnum.SnPType>();
        #endregion

        #region EmbedsNpFileExtension
        /// <summary>
        /// Same contract as the de-embed map. It is stored separately, so the embed and de-embed
        /// file types can differ per band.
        /// </summary>
        public Dictionary<MTEnum.DiffNoiseFigureReceiverTypeEnum, MTEnum.SnPType> CurrentEmbedsNpFileExtension
        {
            get { return currentEmbedsNpFileExtension; }
            set { currentEmbedsNpFileExtension = value; }
        }
        Dictionary<MTEnum.DiffNoiseFigureReceiverTypeEnum, MTEnum.SnPType> currentEmbedsNpFileExtension
            = new System.Collections.Generic.Dictionary<MTEnum.DiffNoiseFigureReceiverTypeEnum, MTEnum.SnPType>();
        #endregion



        /// <summary>
        /// parent is null after construction. The overrides in NoiseFigureNetworkPath dereference
        /// it, so reading their file types before Parent is assigned throws NullReferenceException.
        /// </summary>
        internal AbstractNoiseFigure Parent { get { return parent; } set { parent = value; } }
        string strNetworkVNAB1Path = "Select File";
        string strNetworkPath = "Select File";
        string strNetworkEmbedVNAB1Path = "Select File";
        string strEmbedNetworkPath = "Select File";

        AbstractNoiseFigure parent = null;
        /// <summary>
        /// All four paths start as the placeholder "Select File" and both flags as false, so an
        /// unset path reads as that placeholder, not null or empty.
        /// </summary>
        public AbstractNoiseFigureNetworkPath()
        {
            strNetworkPath = "Select File";
            isNetworkDeembedPath = false;
            strNetworkVNAB1Path = "Select File";
            strNetworkEmbedVNAB1Path = "Select File";
            strEmbedNetworkPath = "Select File";
            isNetworkEmbedPath = false;

            parent = null;
        }
        /// <summary>
        /// Despite its name, this is the de-embed flag. It pairs with NetworkPathName, while
        /// IsNetworkEmbedPathName pairs with NetworkEmbedPathName.
        /// </summary>
        public bool IsNetworkPathName
        {
            get { return isNetworkDeembedPath; }
            set { isNetworkDeembedPath = value; }
        }
        public bool IsNetworkEmbedPathName
        {
            get { return isNetworkEmbedPath; }
            set { isNetworkEmbedPath = value; }
        }

        public string NetworkPathName
        {
            get { return strNetworkPath; }
            set { strNetworkPath = value; }
        }

        public string NetworkEmbedPathName
        {
            get { return strEmbedNetworkPath; }
            set { strEmbedNetworkPath = value; }
        }



        /// <summary>
        /// The base version ignores the receiver channel and reads the HighBand entry, which is the
        /// result the 4-port DUT class gets.
        /// </summary>
        public virtual MTEnum.SnPType DeembedsNpFileType
        {
            get
            {
                return CurrentDeembedsNpFileExtension[MTEnum.DiffNoiseFigureReceiverTypeEnum.HighBand];
            }
        }

        public virtual MTEnum.SnPType EmbedsNpFileType
        {
            get
            {
                return CurrentEmbedsNpFileExtension[MTEnum.DiffNoiseFigureReceiverTypeEnum.HighBand];
            }
        }


        /// <summary>
        /// The VNA B1 paths are stored apart from NetworkPathName and NetworkEmbedPathName; nothing
        /// here copies one into the other.
        /// </summary>
        public string NetworkVNAB1PathName
        {
            get { return strNetworkVNAB1Path; }
            set { strNetworkVNAB1Path = value; }
        }

        public string NetworkEmbedVNAB1PathName
        {
            get { return strNetworkEmbedVNAB1Path; }
            set { strNetworkEmbedVNAB1Path = value; }
        }
    }

    [Serializable]
    class NoiseFigureNetworkPath : AbstractNoiseFigureNetworkPath
    {
        public NoiseFigureNetworkPath()
        {
        }

        public override MTEnum.SnPType DeembedsNpFileType
        {
            get
            {
                // With ReceiverChannel Configure2 the LowBand entry is returned, and any other
                // channel falls back to HighBand. The channel is queried on every read, so the
                // result follows later changes to the parent's characterization.
                if (Parent.GetDeviceCharacterization().ReceiverChannel == MTEnum.DiffNoiseFigureRcvrChannelEnum.Configure2)
                {
                    return CurrentDeembedsNpFileExtension[MTEnum.DiffNoiseFigureReceiverTypeEnum.LowBand];
                }
                else
                {
                    return CurrentDeembedsNpFileExtension[MTEnum.DiffNoiseFigureReceiverTypeEnum.HighBand];
                }
            }
        }

        public override MTEnum.SnPType EmbedsNpFileType
        {
            get
            {
                // Uses the same band choice as DeembedsNpFileType, but reads the embed map.
                if (Parent.GetDeviceCharacterization().ReceiverChannel == MTEnum.DiffNoiseFigureRcvrChannelEnum.Configure2)
                {
                    return CurrentEmbedsNpFileExtension[MTEnum.DiffNoiseFigureReceiverTypeEnum.LowBand];
                }
                else
                {
                    return CurrentEmbedsNpFileExtension[MTEnum.DiffNoiseFigureReceiverTypeEnum.HighBand];
                }
            }

        }
    }

    [Serializable]
    class NoiseFigureNetworkPath4PortDUT : AbstractNoiseFigureNetworkPath, INoiseFigureNetworkPath4PortDUT
    {
        /// <summary>
        /// Relies entirely on the base, so both file types come from the HighBand entry whatever
        /// the receiver channel.
        /// </summary>
        public NoiseFigureNetworkPath4PortDUT()
        {
        }
    }
}
