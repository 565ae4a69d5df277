using System.Collections.Generic;
using System.Windows.Forms;

using System.Runtime.InteropServices; //for Marshalling.
using static AC_MiddleTierPublic.MTEnum;
using AC_MiddleTierPublic.PostProcessing;
using AC_MiddleTier.Impl.PostProcessing.Calibration;
using AC_MiddleTier.Impl.PostProcessing;
using static AC_MiddleTierPublic.PostProcessing.Calibration.CalKitConst;

namespace AC_MiddleTier.Impl.PostProcessing
{
    /// <summary>
    /// A shared instance is exposed through Instance, but the constructor is public, so other
    /// instances can also be made.
    /// </summary>
    internal class ChannelPostProcessingCollection
    {
        public static readonly ChannelPostProcessingCollection Instance = new ChannelPostProcessingCollection();
        private List<IIChannelPostProcessing> channelCollection;

        /// <summary>
        /// Creates a new instance of the <see cref="ChannelPostProcessingCollection"/> class.
        /// </summary>
        public ChannelPostProcessingCollection()
        {
            // The list starts empty; 16 is only its starting capacity, so the indexer fails until
            // an entry exists at the channel's position.
            this.ChannelProcessingList = new List<IIChannelPostProcessing>(16);
        }

        /// <summary>
        /// A collection of channel post processing objects.
        /// </summary>
        internal List<IIChannelPostProcessing> ChannelProcessingList
        {
            get { return channelCollection; }
            set { channelCollection = value; }
        }//IChannelPostProcessingDictionary

        /// <summary>
        /// Indexer for the channel post processing collection.
        /// </summary>
        /// <param name="key">The channel.</param>
        /// <returns><see cref="IIChannelPostProcessing"/> object.</returns>
        internal IIChannelPostProcessing this[ChannelEnum key]
        {
            // The channel enum value is used directly as the list index, so channels must be added
            // in enum order starting at zero.
            get { return this.ChannelProcessingList[(int)key]; }
            set { this.ChannelProcessingList[(int)key] = value; }
        }//End of indexer

    }//End ChannelPostProcessing

    /// <summary>
    /// Holds one set of processing objects for each of the TransmissionReflection, Harmonics and
    /// Imd applications of a single channel.
    /// </summary>
    internal class ChannelPostProcessing : IIChannelPostProcessing
    {
        private IIChannelProcessingObjects activeProcessingApp;

        private IDictionary<ApplicationEnum, IIChannelProcessingObjects> appProcessingObjects;

        private IIChannelProcessingObjects trProcessingObjects;
        private IIChannelProcessingObjects harmProcessingObjects;
        private IIChannelProcessingObjects imdProcessingObjects;
        #region IChannelPostProcessing Members

        private ChannelEnum chanNum;

        /// <summary>
        /// Create a new instance of the <see cref="ChannelPostProcessing"/> class.
        /// </summary>
        /// <param name="id">The channel.</param>
        public ChannelPostProcessing(
            ChannelEnum id)
        {
            this.chanNum = id;

            this.appProcessingObjects = new Dictionary<ApplicationEnum, IIChannelProcessingObjects>();
            
            this.trProcessingObjects = new ChannelProcessingObjects();
            // The dictionary entry and the field point to the same object, but the setters below
            // change only the field.
            this.appProcessingObjects.Add(ApplicationEnum.TransmissionReflection, this.trProcessingObjects);

            this.harmProcessingObjects = new ChannelProcessingObjects();
            this.appProcessingObjects.Add(ApplicationEnum.Harmonics, this.harmProcessingObjects);

            this.imdProcessingObjects = new ChannelProcessingObjects();
            this.appProcessingObjects.Add(ApplicationEnum.Imd, this.imdProcessingObjects);

        }//End of ChannelPostProcessing constructor.


        public IIChannelProcessingObjects ActiveProcessingApp
        {
            // Returns the objects passed to the setter, or the TransmissionReflection objects if
            // none have been set.
            get { return this.activeProcessingApp ?? this.ProcessingAppObjects[ApplicationEnum.TransmissionReflection]; }
            set { this.activeProcessingApp = value; }
        }

        public IDictionary<ApplicationEnum, IIChannelProcessingObjects> ProcessingAppObjects
        {
            get { return this.appProcessingObjects; }
        }

        public IIChannelProcessingObjects TrProcessingObjects
        {
            get { return this.trProcessingObjects; }
            set { this.trProcessingObjects = value; }
        }

        public IIChannelProcessingObjects HarmProcessingObjects
        {
            get { return this.harmProcessingObjects; }
            set { this.harmProcessingObjects = value; }
        }

        public IIChannelProcessingObjects IMDProcessingObjects
        {
            get { return this.imdProcessingObjects; }
            set { this.imdProcessingObjects = value; }
        }
        #endregion //IChannelPostProcessing Members


    }//End of class
}//End of namespace
