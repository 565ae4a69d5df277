using System;
using System.Collections.Generic;

using AC_MiddleTierPublic;

namespace AC_MiddleTier.Impl
{
    /// <summary>
    /// A channel's markers as its traces' marker collections hold them, and the marker settings
    /// of the channel: whether markers and search ranges are coupled between traces and whether
    /// markers and their readout are shown.
    /// </summary>
    internal interface IIChanMarker : IChanMarker
    {
        MTEnum.ChannelEnum ChanNum { get; }
        Dictionary<MTEnum.TraceEnum, IMarkerCollection> MrkList { get; }
        bool InUpdateAllMarker { get; }
        void UpdateAllMarker();
    }

    /// <summary>
    /// A channel's marker settings and its traces' marker collections (by trace). With Couple,
    /// turning markers on or off applies to every trace; with CoupleSearchRange, the active
    /// trace's search range goes to the other traces.
    /// </summary>
    [Serializable]
    internal class ChanMarker : IIChanMarker
    {
        private MTEnum.ChannelEnum chanNum;
        private bool couple = true;
        private bool coupleSearchRange;
        private bool displayMarkerAndReadout = true;
        private Dictionary<MTEnum.TraceEnum, IMarkerCollection> mrkList = new Dictionary<MTEnum.TraceEnum, IMarkerCollection>();
        [NonSerialized]
        private ISystemControl sysCtrl;
        [NonSerialized]
        private bool inUpdateAllMarker;

        [field: NonSerialized]
        public event EventHandler<ThreeParamEventArgs<bool>> CoupleMarkerChangeEvent;
        [field: NonSerialized]
        public event EventHandler<ThreeParamEventArgs<bool>> DisplayMarkerAndReadoutChangeEvent;
        [field: NonSerialized]
        public event EventHandler<ThreeParamEventArgs<bool>> CoupleMarkerSearchRangeChangeEvent;

        public ChanMarker(MTEnum.ChannelEnum chanNum, ISystemControl sysCtrl)
        {
            this.chanNum = chanNum;
            this.sysCtrl = sysCtrl;
        }

        public MTEnum.ChannelEnum ChanNum
        {
            get { return chanNum; }
        }

        public Dictionary<MTEnum.TraceEnum, IMarkerCollection> MrkList
        {
            get { return mrkList; }
        }

        /// <summary>
        /// True while UpdateAllMarker moves the markers to the new data.
        /// </summary>
        public bool InUpdateAllMarker
        {
            get { return inUpdateAllMarker; }
        }

        public IMarkerCollection this[MTEnum.TraceEnum key]
        {
            get
            {
                IMarkerCollection col;
                return mrkList.TryGetValue(key, out col) ? col : null;
            }
        }

        public IEnumerator<IMarkerCollection> GetEnumerator()
        {
            return mrkList.Values.GetEnumerator();
        }

        public bool Couple
        {
            get { return couple; }
            set
            {
                if (couple != value)
                {
                    couple = value;
                    if (CoupleMarkerChangeEvent != null)
                        CoupleMarkerChangeEvent(this, new ThreeParamEventArgs<bool>(couple, chanNum, AppName));
                }
            }
        }

        public bool CoupleSearchRange
        {
            get { return coupleSearchRange; }
            set
            {
                if (coupleSearchRange != value)
                {
                    coupleSearchRange = value;
                    if (coupleSearchRange)
                        ApplyActiveTraceSearchRangeToAllTraces();
                    if (CoupleMarkerSearchRangeChangeEvent != null)
                        CoupleMarkerSearchRangeChangeEvent(this, new ThreeParamEventArgs<bool>(coupleSearchRange, chanNum, AppName));
                }
            }
        }

        public bool DisplayMarkerAndReadout
        {
            get { return displayMarkerAndReadout; }
            set
            {
                if (displayMarkerAndReadout != value)
                {
                    displayMarkerAndReadout = value;
                    if (DisplayMarkerAndReadoutChangeEvent != null)
                        DisplayMarkerAndReadoutChangeEvent(this, new ThreeParamEventArgs<bool>(displayMarkerAndReadout, chanNum, AppName));
                }
            }
        }

        public void TurnOffAllMarkersInChannel()
        {
            foreach (IMarkerCollection col in mrkList.Values)
                col.SetAllMarkerOnOrOff(false);
        }

        /// <summary>
        /// Gives the traces the active trace's search range (when the search ranges are coupled).
        /// </summary>
        public void ApplyActiveTraceSearchRangeToAllTraces()
        {
            if (!coupleSearchRange)
                return;
            IMarkerCollection active = this[ActiveTraceNum];
            if (active == null || active.SearchRange == null)
                return;
            IMarkerSearchRange src = active.SearchRange;
            foreach (IMarkerCollection col in mrkList.Values)
            {
                if (col == active || col.SearchRange == null)
                    continue;
                col.SearchRange.StartPosition = src.StartPosition;
                col.SearchRange.StopPosition = src.StopPosition;
                col.SearchRange.ApplySearchRange = src.ApplySearchRange;
            }
        }

        /// <summary>
        /// Turns markers on or off on every trace when they are coupled, else on the active trace.
        /// </summary>
        public void SetAllMarkerOnOrOff(bool on)
        {
            if (couple)
            {
                foreach (IMarkerCollection col in mrkList.Values)
                    col.SetAllMarkerOnOrOff(on);
            }
            else
            {
                IMarkerCollection active = this[ActiveTraceNum];
                if (active != null)
                    active.SetAllMarkerOnOrOff(on);
            }
        }

        /// <summary>
        /// Moves every marker that is on to its position in the new data.
        /// </summary>
        public void UpdateAllMarker()
        {
            inUpdateAllMarker = true;
            try
            {
                foreach (IMarkerCollection col in mrkList.Values)
                {
                    foreach (IMarker marker in col)
                    {
                        if (marker.IsOn)
                            marker.MarkerPosition = marker.MarkerPosition;
                    }
                }
            }
            finally
            {
                inUpdateAllMarker = false;
            }
        }

        /// <summary>
        /// The channel's marker settings as at start: markers off, coupled, shown.
        /// </summary>
        internal void DefaultSetup()
        {
            TurnOffAllMarkersInChannel();
            Couple = true;
            CoupleSearchRange = false;
            DisplayMarkerAndReadout = true;
        }

        private MTEnum.TraceEnum ActiveTraceNum
        {
            get
            {
                IApplication app = CurrentApplication;
                return app != null && app.TraceCollection != null ? app.TraceCollection.ActiveTraceNum : default(MTEnum.TraceEnum);
            }
        }

        private IApplication CurrentApplication
        {
            get
            {
                if (sysCtrl == null || sysCtrl.ChannelCollection == null)
                    return null;
                IChannel channel = sysCtrl.ChannelCollection[chanNum];
                return channel != null ? channel.CurrentApplication : null;
            }
        }

        /// <summary>
        /// The channel's settings are shared by its applications: the events name none.
        /// </summary>
        private MTEnum.ApplicationEnum AppName
        {
            get { return default(MTEnum.ApplicationEnum); }
        }
    }
}
