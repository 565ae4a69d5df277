/*
 * Holds the state of one calibration thru: the transmission port pair it joins, whether
 * calibration factors are available for it, and whether it is included. Each of these is exposed
 * through a plain get/set property.
 */
using AC_MiddleTierPublic;

namespace Mobius_USB_Interface
{
    public struct CalThru
    {
        private MTEnum.TransmissionPort _portPair;
        private bool _calFactorsAvailable;
        private bool _IsIncluded;
        private IF_CHANNELS_ENUM_4_PORT _Receiver;

        public MTEnum.TransmissionPort PortPair
        {
            get { return _portPair; }
            set { _portPair = value; }
        }

        public bool CalFactorsAvailable
        {
            get { return _calFactorsAvailable; }
            set { _calFactorsAvailable = value; }
        }

        public bool IsIncluded
        {
            get { return _IsIncluded; }
            set { _IsIncluded = value; }
        }
    }
}
