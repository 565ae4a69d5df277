using System.Collections;
using System.Collections.Generic;

using AC_MiddleTierPublic;

namespace AC_MiddleTier.Impl.ActionClass
{
    /// <summary>
    /// The action classes of one channel: one per application, and the one of the application
    /// the channel runs now.
    /// </summary>
    internal class ChannelActions
    {
        private readonly MTEnum.ChannelEnum chanNum;
        private readonly ISystemControl sysCtrl;
        private readonly Dictionary<MTEnum.ApplicationEnum, IIActionClass> actionsObj = new Dictionary<MTEnum.ApplicationEnum, IIActionClass>();

        public ChannelActions(MTEnum.ChannelEnum chanNum, ISystemControl sysCtrl)
        {
            this.chanNum = chanNum;
            this.sysCtrl = sysCtrl;
        }

        public MTEnum.ChannelEnum ChanNum
        {
            get { return chanNum; }
        }

        public ISystemControl SysCtrl
        {
            get { return sysCtrl; }
        }

        public IIActionClass TrActionObj { get; set; }

        public Dictionary<MTEnum.ApplicationEnum, IIActionClass> ActionsObj
        {
            get { return actionsObj; }
        }

        /// <summary>
        /// The action class of the channel's current application; the Transmission/Reflection
        /// one while the channel has no other.
        /// </summary>
        public IIActionClass ActiveAppActionObj
        {
            get
            {
                ApplicationBase app = sysCtrl.ChannelCollection[chanNum].CurrentApplication as ApplicationBase;
                IIActionClass action = app == null ? null : app.AppActionClass;
                return action ?? TrActionObj;
            }
        }
    }

    /// <summary>
    /// The channels' actions, by channel. The object factory makes it with the channels; the
    /// last one made is the instance the rest of the middle tier reaches.
    /// </summary>
    internal class ActionsCollection : IEnumerable<ChannelActions>
    {
        private static ActionsCollection instance;
        private readonly List<ChannelActions> channelActionsList = new List<ChannelActions>();

        public ActionsCollection()
        {
            instance = this;
        }

        public static ActionsCollection Instance
        {
            get { return instance; }
        }

        public List<ChannelActions> ChannelActionsList
        {
            get { return channelActionsList; }
        }

        public ChannelActions this[MTEnum.ChannelEnum chanNum]
        {
            get { return channelActionsList.Find(a => a.ChanNum == chanNum); }
        }

        public IEnumerator<ChannelActions> GetEnumerator()
        {
            return channelActionsList.GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }
    }
}
