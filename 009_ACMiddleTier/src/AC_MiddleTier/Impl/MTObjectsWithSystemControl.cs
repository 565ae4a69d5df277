using System;
using System.Runtime.Serialization;
using AC_MiddleTierPublic;

namespace AC_MiddleTier.Impl
{
    /// <summary>
    /// Base of the middle-tier objects that work through the system control: holds the system
    /// control they were made for. The system control is not serialized; a restored object works
    /// through the running one.
    /// </summary>
    [Serializable]
    internal abstract class MTObjectsWithSystemControl
    {
        [NonSerialized]
        private SystemControl sysCtrl;

        protected MTObjectsWithSystemControl()
        {
        }

        protected MTObjectsWithSystemControl(ISystemControl sysCtrl)
        {
            SetSysCtrl(sysCtrl);
        }

        protected MTObjectsWithSystemControl(SerializationInfo info, StreamingContext context)
        {
        }

        public void SetSysCtrl(ISystemControl sysCtrl)
        {
            this.sysCtrl = (SystemControl)sysCtrl;
        }

        public SystemControl SysCtrl
        {
            get { return this.sysCtrl ?? SystemControl.Instance; }
        }

        public ISystemConfiguration SysConfig
        {
            get
            {
                SystemControl sysControl = this.SysCtrl;
                return sysControl == null ? null : sysControl.Configuration;
            }
        }

        public virtual void GetObjectData(SerializationInfo info, StreamingContext context)
        {
        }
    }

    internal partial class SystemControl
    {
        private static SystemControl instance;

        /// <summary>
        /// The system control the object factory created last, the one the program runs on.
        /// </summary>
        internal static SystemControl Instance
        {
            get { return instance; }
        }
    }
}
