/*
 * Builds the PAL processing objects from a channel access point, IF board parameters and a
 * frequency plan. The full constructor chooses the PulseProcessing constructor according to
 * whether the access point is non-null, and creates a PALIFDigitizerMapper. It exposes both
 * through IPALFactory properties, along with a settable ProcessingParams that no constructor
 * fills.
 */
using AC_MiddleTierPublic;

namespace PAL
{
    public class PALFactory : IPALFactory
    {
        #region Private Members
        private IChannelAccessPoint channelAccessPoint;
        private IPalProcessingParam processingParam;
        /// <summary>
        /// Flag that is true when channelAccessPoint is non-null. createPP reads it to choose
        /// between the two PulseProcessing constructors.
        /// </summary>
        private bool bAccessPoint;
        private IPALIFDigitizerProcessing pulseProcessing;
        private IHardwareIFBoardParameters ifBoardParams;
        private IPALIFDigitizerMapper digitizerMapper;
        #endregion

        #region Constructors
        /// <summary>
        /// Leaves pulseProcessing, digitizerMapper and processingParam null, so DigitizerProcessing
        /// and DigitizerMapper return null until they are set.
        /// </summary>
        public PALFactory()
        {
            bAccessPoint = false;
        }

        public PALFactory(IChannelAccessPoint channelAccessPoint, IHardwareIFBoardParameters ifBoardParams, IFreqPlanVal freqPlan, bool debugFlag, bool is4Port)
        {
            this.ifBoardParams = ifBoardParams;
            this.channelAccessPoint = channelAccessPoint;
            if (this.channelAccessPoint != null)
            {
                bAccessPoint = true;
            }
            // Must run after channelAccessPoint and bAccessPoint are assigned, because createPP
            // branches on bAccessPoint.
            pulseProcessing = orderPP(debugFlag, is4Port);
            digitizerMapper = new PALIFDigitizerMapper(channelAccessPoint, ifBoardParams, freqPlan);
        }
        #endregion

        #region Public Properties
        public IChannelAccessPoint ChannelAccessPoint
        {
            get
            {
                return channelAccessPoint;
            }
            set
            {
                channelAccessPoint = value;
                // Updates the flag only and does not rebuild pulseProcessing, which keeps the
                // access point it was created with.
                bAccessPoint = (channelAccessPoint != null);
            }
        }
        #endregion


        #region Helper Methods
        #region Order Creation Methods
        public IPALIFDigitizerProcessing orderPP(bool debugFlag,bool is4Port)
        {
            return createPP(debugFlag,is4Port);
        }
        #endregion

        #region Create Order Methods
        //**********************************************
        //*  Use this method to create the appropriate IFDigitizerProcessing.
        //**********************************************
        private IPALIFDigitizerProcessing createPP(bool debugFlag,bool is4Port)
        {
            IPALIFDigitizerProcessing pulseProcessing;
            // With an access point, the debug and 4-port options are passed on. Without one, only
            // ifBoardParams is used and both flags are ignored.
            if (bAccessPoint)
            {
                pulseProcessing = new PulseProcessing(channelAccessPoint, ifBoardParams, debugFlag,is4Port);
            }
            else
            {
                pulseProcessing = new PulseProcessing(ifBoardParams);
            }
            return pulseProcessing;
        }
        #endregion
        #endregion

        #region IPALFactory Members

        public IPALIFDigitizerProcessing DigitizerProcessing
        {
            get { return pulseProcessing; }
        }

        public IPALIFDigitizerMapper DigitizerMapper
        {
            get { return digitizerMapper; }
            internal set { digitizerMapper = value; }
        }

        public IPalProcessingParam ProcessingParams
        {
            get
            {
                return processingParam;
            }
            set
            {
                processingParam = value;
            }
        }

        #endregion
    }
}
