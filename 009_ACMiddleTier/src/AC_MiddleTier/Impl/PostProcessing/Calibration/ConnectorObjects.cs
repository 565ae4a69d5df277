/*
 * Serves as the base for kit objects that need the calibration kit access point and, through it,
 * the system control and configuration. Its serialization hooks store and read nothing, so the
 * access point is never saved. Objects restored from a stream, like those from the parameterless
 * constructor, therefore have no access point.
 */
using System;
using AC_MiddleTierPublic;
using System.Runtime.Serialization;
using AC_MiddleTierPublic.PostProcessing.Calibration;

namespace AC_MiddleTier.Impl.PostProcessing.Calibration
{
    [Serializable]
    internal abstract class ConnectorObjects : ISerializable
    {
        private ICalKitAccessPoint kitAccess;
        
        public ICalKitAccessPoint KitAccessPoint
        {
            get { return kitAccess; }
            internal set { kitAccess = value; }
        }
        internal ConnectorObjects(ICalKitAccessPoint kit)
        {
            KitAccessPoint = kit;
        }

        protected ISystemControl SysCtrl
        {
            get
            {
                // The access point must be a CalKitAccessPoint. If no access point is set, reading
                // this property throws a NullReferenceException.
                return ((CalKitAccessPoint)kitAccess).SysCtrl;
            }
        }

        protected ISystemConfiguration SysConfig
        {
            get { return SysCtrl.Configuration; }
        }

        internal ConnectorObjects()
        {
        }

        private ConnectorObjects(SerializationInfo info, StreamingContext context)
        {
            //do nothing, just accomodate serialization
        }

        void ISerializable.GetObjectData(SerializationInfo info, StreamingContext context)
        {
            //do nothing, just accomodate serialization
        }
    }
}
