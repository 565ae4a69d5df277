using System;
using System.Collections.Generic;

using AC_MiddleTierPublic;

namespace AC_MiddleTier.Impl
{
    /// <summary>
    /// The system's marker table: each channel's ChanMarker (by channel number) and whether the
    /// marker table is shown. A channel's applications share its ChanMarker, so the markers an
    /// application reaches (AppMrkrList) are those its traces' marker collections register in.
    /// </summary>
    [Serializable]
    internal class MarkerController : IMarkerController
    {
        private bool markerTable;
        private List<IChanMarker> chanMarkers = new List<IChanMarker>();
        private Dictionary<MTEnum.ApplicationEnum, List<IChanMarker>> appMrkrList = new Dictionary<MTEnum.ApplicationEnum, List<IChanMarker>>();

        [field: NonSerialized]
        public event EventHandler<OneParamEventArg<bool>> MarkerTableChangeEvent;

        /// <summary>
        /// ChannelEnum.All creates a ChanMarker for every channel; a channel number creates only
        /// that one's (the others stay empty).
        /// </summary>
        public MarkerController(MTEnum.ChannelEnum chanNum, ISystemControl sysCtrl)
        {
            for (MTEnum.ChannelEnum ch = MTEnum.ChannelEnum.Ch1; ch < MTEnum.ChannelEnum.NumOfChannel; ch++)
            {
                if (chanNum == MTEnum.ChannelEnum.All || chanNum == ch)
                    chanMarkers.Add(new ChanMarker(ch, sysCtrl));
                else
                    chanMarkers.Add(null);
            }
            foreach (MTEnum.ApplicationEnum app in Enum.GetValues(typeof(MTEnum.ApplicationEnum)))
                appMrkrList[app] = chanMarkers;
        }

        /// <summary>
        /// Each application's channel markers, indexed by channel number.
        /// </summary>
        internal Dictionary<MTEnum.ApplicationEnum, List<IChanMarker>> AppMrkrList
        {
            get { return appMrkrList; }
        }

        public IChanMarker this[MTEnum.ChannelEnum key]
        {
            get { return (int)key >= 0 && (int)key < chanMarkers.Count ? chanMarkers[(int)key] : null; }
        }

        public IEnumerator<IChanMarker> GetEnumerator()
        {
            foreach (IChanMarker chanMarker in chanMarkers)
            {
                if (chanMarker != null)
                    yield return chanMarker;
            }
        }

        public bool MarkerTable
        {
            get { return markerTable; }
            set
            {
                if (markerTable != value)
                {
                    markerTable = value;
                    if (MarkerTableChangeEvent != null)
                        MarkerTableChangeEvent(this, new OneParamEventArg<bool>(markerTable));
                }
            }
        }
    }
}
