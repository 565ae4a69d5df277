using System;
using System.Collections.Generic;
using AC_MiddleTierPublic;

namespace AC_MiddleTier.Impl
{
    /// <summary>
    /// The access points of one channel: the Transmission/Reflection application's, linked by the
    /// object factory once it has made that application, and the one of the application the
    /// channel runs now. Each one registers itself in ChannelAccessPointsCollection.
    /// </summary>
    internal class ChannelAccessPoints
    {
        private readonly MTEnum.ChannelEnum chanNum;
        private readonly ISystemControl sysCtrl;

        public ChannelAccessPoints(MTEnum.ChannelEnum chanNum, ISystemControl sysCtrl)
        {
            this.chanNum = chanNum;
            this.sysCtrl = sysCtrl;
            ChannelAccessPointsCollection.Instance[chanNum] = this;
        }

        public MTEnum.ChannelEnum ChanNum
        {
            get { return this.chanNum; }
        }

        public IIApplicationAccessPoint TrAccessPointObj { get; set; }

        /// <summary>
        /// The access point of the channel's current application; the Transmission/Reflection
        /// one while the channel has no other.
        /// </summary>
        public IIApplicationAccessPoint ActiveAppAccessPointObj
        {
            get
            {
                IApplication app = this.sysCtrl.ChannelCollection[this.chanNum].CurrentApplication;
                IIApplicationAccessPoint accessPoint = app == null ? null : app.AppAccessPoint as IIApplicationAccessPoint;
                return accessPoint ?? this.TrAccessPointObj;
            }
        }
    }

    /// <summary>
    /// The access points of every channel, by channel.
    /// </summary>
    internal class ChannelAccessPointsCollection
    {
        private static readonly ChannelAccessPointsCollection instance = new ChannelAccessPointsCollection();

        private readonly Dictionary<MTEnum.ChannelEnum, ChannelAccessPoints> accessPoints =
            new Dictionary<MTEnum.ChannelEnum, ChannelAccessPoints>();

        public static ChannelAccessPointsCollection Instance
        {
            get { return instance; }
        }

        public ChannelAccessPoints this[MTEnum.ChannelEnum chanNum]
        {
            get { return this.accessPoints[chanNum]; }
            internal set { this.accessPoints[chanNum] = value; }
        }
    }
}
