/*
 * Hosts a second window that shows the VNA's channels through its own copy of the system channel
 * collection. The constructor builds the display surface and fetches the system control. The Load
 * event then clones the channels and builds a DisplayController over them. Public methods called
 * from outside keep the copy in step with the system's layout, display-channel count, fonts and
 * active channel. GetDetails and SetDetails save and restore the window's geometry and per-channel
 * trace state.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using AC_DisplayControl;
using AC_MiddleTierPublic;
using AC_MiddleTier;
using AC_MiddleTier.Impl;
using System.Drawing;
using SolriFen.DisplayComponents;
using SolriFen.MainFrame;
using SolriFen.Utilities;

using SolriFen.Properties;
using VNAException = AC_MiddleTierPublic.VNAException;

namespace SolriFen
{
    /// <summary>
    /// Serializable snapshot of a detached window. Each list holds one entry per channel, indexed
    /// by channel number from 0 to channels_count - 1.
    /// </summary>
    [Serializable]
    public class DetachedFormDetails
    {
        public Point location;
        public Size size;
        public bool visible = false;
        public int channels_count = 0;
        public int channel_current = 0;
        public List<int> traces_current = new List<int>();
        public List<bool> traces_max = new List<bool>();
        public List<int> traces_count = new List<int>();
        public MTEnum.ChannelSubChannelLayoutEnum channels_layout = (MTEnum.ChannelSubChannelLayoutEnum)0;
        public List<MTEnum.ChannelSubChannelLayoutEnum> traces_layout = new List<MTEnum.ChannelSubChannelLayoutEnum>();
    }

    public class DetachedForm : Form
    {
        /// <summary>
        /// Set once in InitializeComponent from the factory, using MainForm.Key.
        /// </summary>
        private ISystemControl systemControl = null;

        /// <summary>
        /// This form's own clone of the system channel collection, not the system collection
        /// itself. It is null after CleanUpDisplayController until the next clone.
        /// </summary>
        private AC_MiddleTierPublic.IChannelCollection channels;
        private VnaDisplayControl vnaDisplayControl;
        /// <summary>
        /// Built on Load and rebuilt by UpdateChannels. Methods that index DisplayControls rely on
        /// Load having already run.
        /// </summary>
        private DisplayController displayController;
        private bool m_Initialized = false;
        private AC_MiddleTierPublic.ISystemConfiguration m_iSystemConfiguration = null;
        private AC_MiddleTier.IObjectFactory objectFactory =RootFactory.Instance.GetFactory("");
        /// <summary>
        /// Sub-channel layout of the active channel, captured when the middle tier is cloned.
        /// GetDetails saves it and SetDetails restores it.
        /// </summary>
        private MTEnum.ChannelSubChannelLayoutEnum layout;
        /// <summary>
        /// Replaced by MainForm.Key in InitializeComponent before it is used.
        /// </summary>
        private static string _key = "CajaNueva";

        public DetachedForm()
        {
            //
            // Required for Windows Form Designer support
            //
            this.SetStyle(	ControlStyles.UserPaint |
                ControlStyles.Opaque |
                ControlStyles.AllPaintingInWmPaint |
                ControlStyles.DoubleBuffer,
                true);
            // Runs before the Load handler is attached, so the system control and display surface
            // exist before any channels are cloned.
            InitializeComponent();

            this.Load += new System.EventHandler(this.DetachedForm_Load);
            this.FormClosed += new FormClosedEventHandler(DetachedForm_FormClosed);
        }

        /// <summary>
        /// A detached view of one channel (all_chans for a view of every channel).
        /// </summary>
        public DetachedForm(MTEnum.ChannelEnum channelId)
            : this()
        {
            ChannelId = channelId;
        }

        /// <summary>
        /// The channel this view was detached for; DetachActiveChannel finds its forms by it.
        /// </summary>
        public MTEnum.ChannelEnum ChannelId { get; private set; }

        private void InitializeComponent()
        {
            this.SuspendLayout();
            //
            // DetachedForm
            //
            this.AutoScaleDimensions = new System.Drawing.SizeF(6, 13);
                        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(752, 326);
            this.Name = "DetachedForm";
            this.Text = "Detached Trace View";
            this.ResumeLayout(false);

            vnaDisplayControl = new VnaDisplayControl();
            objectFactory = AC_MiddleTier.RootFactory.Instance.GetFactory("");
            this.vnaDisplayControl.Name = "vnaDisplayControl";
            _key = MainForm.Key;
            if (systemControl == null || m_iSystemConfiguration == null)
            {
                systemControl = objectFactory.GetSystemControl(_key);
                m_iSystemConfiguration = systemControl.Configuration;
            }

            if (systemControl.ColorConfig.IsInvertColor)
                this.vnaDisplayControl.BackgroundColor = SystemControl.ColorConfig.BackgroundInvert;
            else vnaDisplayControl.BackgroundColor = SystemControl.ColorConfig.BackgroundNormal; 

            this.Controls.Add(this.vnaDisplayControl);
            vnaDisplayControl.Dock = DockStyle.Fill;
            this.vnaDisplayControl.OnLayoutRestored += new EventHandler(vnaDisplayControl_OnLayoutRestored);
        }

        /// <summary>
        /// Wires the controller to the cloned channels, the system control and the display surface,
        /// in that order. SetParent is called before Init so that Init works on an attached
        /// display. Init is sized by the system's maximum available channel count.
        /// </summary>
        private void InitializeDisplayController()
        {
            try
            {
                // Reuses a live controller. After CleanUpDisplayController it is null, so a fresh
                // one is built.
                if (displayController == null)
                    displayController = new DisplayController(objectFactory);

                displayController.MTChannels = channels;
                displayController.SystemControl = systemControl;
                displayController.DisplayChannels = vnaDisplayControl;
                displayController.DisplayChannels.SetParent();

                displayController.MTChannels.ActiveChannelChangeEvent += new EventHandler(MTChannels_ActiveChannelChangeEvent);
                displayController.Init(systemControl.Configuration.MaxChannelAvailable);

                // Only segmented-sweep channels get their display sweep parameters loaded from the
                // application's frequency sweep.
                foreach (DisplayControl control in displayController.DisplayControls)
                {
                    if (control.CurrentApp.SweepType == MTEnum.SweepTypeEnum.Segmented)
                        control.DisplayChannel.InitSweepParameter(control.CurrentApp.AppAccessPoint.FrequencySweep);
                }
            }
            catch (Exception e)
            {
                // Any failure is rethrown as a display-type VNASystemException, with the original
                // message appended to the text.
                throw new VNAException.VNASystemException(VNAException.ExceptionEnum.ExceptionDisplay,
                    "Exception occurs when trying to InitializeDisplayController. " + e.Message,
                    "DisplayControl Initialize exception.");
            }
        }
        /// <summary>
        /// Copies an active-channel change in the clone onto the system collection, and writes only
        /// when the two differ. The cast assumes the event always carries a OneParamEventArg of
        /// ChannelEnum.
        /// </summary>
        void MTChannels_ActiveChannelChangeEvent(object sender, EventArgs e)
        {
            OneParamEventArg<MTEnum.ChannelEnum> eventArg = (OneParamEventArg<MTEnum.ChannelEnum>)e;
            if (systemControl.ChannelCollection.ActiveChannelNumber != eventArg.Arg1) 
            {
                systemControl.ChannelCollection.ActiveChannelNumber = eventArg.Arg1;
            }
        }

        public void SetSweepType(MTEnum.ChannelEnum channel_id, MTEnum.SweepTypeEnum sweep_type, MTEnum.SegSweepType horizontal_type)
        {
            // The channel number is used directly as a list index. Out-of-range ids are ignored;
            // for example, channel index 3 with 2 display controls does nothing.
            if ((int)channel_id < displayController.DisplayControls.Count)
            {
                displayController.DisplayControls[(int)channel_id].SweepType = sweep_type;
                displayController.DisplayControls[(int)channel_id].HorizontalType = horizontal_type;
            }
        }

        private void WriteErrorToEventLog(string s)
        {
            ELWrapper.WriteErrorToEventLog(s);
        }

        private void WriteErrorToEventLog(Exception ex)
        {
            ELWrapper.WriteErrorToEventLog(ex);
        }

        private void WriteErrorToEventLog(string s, Exception ex)
        {
            ELWrapper.WriteErrorToEventLog(s, ex);
        }

        private void InitializeMiddleTier()
        {
            // The detached view works on a copy, so changes made in it start from the system
            // collection but live separately.
            channels = ObjectFactory.CloneChannels(systemControl.ChannelCollection, systemControl);
            layout = channels.ActiveChannel.CurrentApplication.SubChannelLayout;
        }

        ///<summary>
        ///<para>Update IF bandwidth on screen</para>
        ///</summary>
        public void UpdateIFBWLabel(MTEnum.ChannelEnum channel_id, MTEnum.IFBWEnum IFBW)
        {
            // No range check here, so channel_id must be below the number of display controls.
            displayController.DisplayControls[(int)channel_id].UpdateIFBWLabel();
        }

        ///<summary>
        ///<para>Update Channel State on screen</para>
        ///</summary>
        public void ChannelStateChangeEvent(MTEnum.ChannelEnum channel_id, MTEnum.ChannelStateEnum ChannelState)
        {
            displayController.DisplayControls[(int)channel_id].ChannelState = ChannelState;
        }

        /// <summary>
        /// Runs the two startup stages in order: the middle tier first, because the display
        /// controller reads the cloned channels. Each stage logs its own message and rethrows. The
        /// outer catch logs once more, so one failure produces two log entries.
        /// </summary>
        private void PerformAndReport()
        {
            String trace = String.Empty;
            Exception ex = null;

            try
            {
                try
                {
                    InitializeMiddleTier();
                }
                catch (Exception ex1)
                {
                    if (ex == null) ex = ex1;
                    WriteErrorToEventLog("Exception caught on InitializeMiddleTier.", ex1);
                    throw ex1;
                }

                try
                {
                    InitializeDisplayController();
                }
                catch (Exception ex1)
                {
                    if (ex == null) ex = ex1;
                    WriteErrorToEventLog("Exception caught on InitializeDisplayController on startup.", ex1);
                    throw ex1;
                }

                if (ex != null)
                    throw ex;
            }
            catch (Exception ex2)
            {
                WriteErrorToEventLog("Exception caught in MainForm initialization. See eventlog for details", ex2);
                throw ex2;
            }
        }

        public ISystemControl SystemControl
        {
            get
            {
                return systemControl;
            }
        }

        public Boolean IsInitialized
        {
            get
            {
                return m_Initialized;
            }
            set
            {
                m_Initialized = value;
            }
        }

        /// <summary>
        /// Initialization exceptions are already logged by PerformAndReport and are swallowed here.
        /// The window still opens, with IsInitialized left false.
        /// </summary>
        private void DetachedForm_Load(object sender, System.EventArgs e)
        {
            try
            {
                Icon = new Icon(Resources.Icon_Final_c, new Size());

                PerformAndReport();
                m_Initialized = true;
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Same lookup as InitializeComponent: the root factory's default factory, keyed by
        /// MainForm.Key.
        /// </summary>
        public static AC_MiddleTierPublic.ISystemControl GetSystemControl()
        {
            return AC_MiddleTier.RootFactory.Instance.GetFactory("").GetSystemControl(MainForm.Key);
        }

        /// <summary>
        /// Does nothing when there is no display controller; called on close and before every rebuild.
        /// </summary>
        private void CleanUpDisplayController()
        {
            if (displayController == null)
                return;
            // Detaches the display, drops the event subscription, then disposes. Clearing channels
            // forces the next rebuild to clone the system collection again.
            displayController.DisplayChannels.UnSetParent();
            displayController.MTChannels.ActiveChannelChangeEvent -= new EventHandler(MTChannels_ActiveChannelChangeEvent);
            displayController.Dispose();
            displayController = null;
            channels = null;
        }

        /// <summary>
        /// Releases the controller, the layout-restored subscription, the factory reference and the
        /// icon when the window closes.
        /// </summary>
        private void DetachedForm_FormClosed(object sender, FormClosedEventArgs e)
        {
            CleanUpDisplayController();
            this.vnaDisplayControl.OnLayoutRestored -= new System.EventHandler(this.vnaDisplayControl_OnLayoutRestored);
            objectFactory = null;
            this.Icon.Dispose();
            this.Icon = null;
        }

        /// <summary>
        /// Captures geometry and visibility, then per-channel active trace, maximized-trace state
        /// and trace count. For example, with 3 cloned channels each list gets 3 entries. Needs a
        /// built display controller.
        /// </summary>
        public DetachedFormDetails GetDetails()
        {
            DetachedFormDetails details = new DetachedFormDetails();
            details.location = this.DesktopLocation;
            details.size = this.Size;
            details.visible = this.Visible;
            details.channels_count = channels.Count;
            details.channel_current = (int)displayController.MTChannels.ActiveChannelNumber;
            int index;
            for (index = 0; index < details.channels_count; index++)
                details.traces_current.Add((int)channels[index].CurrentApplication.TraceCollection.ActiveTraceNum);
            for (index = 0; index < details.channels_count; index++)
                details.traces_max.Add(displayController.DisplayControls[index].isTraceMax());
            details.channels_layout = this.layout;
            for (index = 0; index < details.channels_count; index++)
                details.traces_count.Add(displayController.DisplayControls[index].TraceCollection.Count);
            return details;
        }

        public void SetDetails(DetachedFormDetails details)
        {
            this.Size = details.size;
            this.Visible = details.visible;
            // The active channel is taken from the system collection, not from the saved
            // channel_current.
            displayController.MTChannels.ActiveChannelNumber = systemControl.ChannelCollection.ActiveChannelNumber;
            for (int index = 0; index < details.channels_count; index++)
            {
                details.traces_current.Add((int)channels[index].CurrentApplication.TraceCollection.ActiveTraceNum);
            }
            // Restores each channel's active trace, clamped to the traces it now has. A saved
            // trace 4 with count 3 becomes 2. Channels with no traces are skipped.
            for (int index = 0; index < details.channels_count; index++)
            {
                int count = displayController.DisplayControls[index].TraceCollection.Count;
                if (count <= 0)
                    continue;
                if (details.traces_current[index] < count)
                    channels[index].CurrentApplication.TraceCollection.ActiveTraceNum = (MTEnum.TraceEnum)details.traces_current[index];
                else
                    channels[index].CurrentApplication.TraceCollection.ActiveTraceNum = (MTEnum.TraceEnum)(count - 1);

            }
            for (int index = 0; index < details.channels_count; index++)
            {
                if (details.traces_max[index])
                    displayController.DisplayControls[index].SetTraceMax();
                else
                    displayController.DisplayControls[index].SetTraceNormal();
            }
            this.layout = details.channels_layout;

            // Position is applied last, after size and visibility.
            this.SetDesktopLocation(details.location.X, details.location.Y);
        }

        public void SetTraceNumber(int number)
        {
            displayController.ActiveDisplay.NumberOfTrace = number;
        }
        /// <summary>
        /// Full rebuild: discard the controller, clone the system channels anew, and reinitialize.
        /// A failure is logged and not rethrown.
        /// </summary>
        private void UpdateChannels()
        {
            CleanUpDisplayController();
            channels = ObjectFactory.CloneChannels(systemControl.ChannelCollection, systemControl);
            try
            {
                InitializeDisplayController();
            }
            catch (Exception ex1)
            {
                WriteErrorToEventLog("Exception caught on SetNewLayout.", ex1);
            }
        }

        /// <summary>
        /// The decision compares the clone with the system collection. In channel-max mode it
        /// rebuilds only when the maximized channel no longer exists; for example, LastMaxChannel
        /// index 3 with 2 system display channels rebuilds. Otherwise a changed display-channel
        /// count rebuilds, and a changed layout alone is copied onto the clone without rebuilding.
        /// </summary>
        public void SetNewLayout(MTEnum.ChannelSubChannelLayoutEnum layout)
        {
            if (vnaDisplayControl.IsChannelMaxMode)
            {
                if ((int)vnaDisplayControl.LastMaxChannel >= systemControl.ChannelCollection.NumOfDisplayChannels)
                    UpdateChannels();
            }
            else if (channels.NumOfDisplayChannels != systemControl.ChannelCollection.NumOfDisplayChannels)
                UpdateChannels();
            else if (channels.ChannelLayout != systemControl.ChannelCollection.ChannelLayout)
                channels.ChannelLayout = systemControl.ChannelCollection.ChannelLayout;            

        }
        public void SetNewLayout_old(MTEnum.ChannelSubChannelLayoutEnum layout)
        {
            bool channel_max = false;

            if (vnaDisplayControl.IsChannelMaxMode)
            {
                channel_max = true;
            }

            // Max state, the last maximized channel and the active channel are read before a
            // possible rebuild replaces the controller.
            MTEnum.ChannelEnum last_max_channel = vnaDisplayControl.LastMaxChannel;
            MTEnum.ChannelEnum current_channel = displayController.MTChannels.ActiveChannelNumber;
            int number_of_display_channels = displayController.MTChannels.NumOfDisplayChannels;

            if (channels.ChannelLayout != systemControl.ChannelCollection.ChannelLayout)
            {
                CleanUpDisplayController();
                channels = ObjectFactory.CloneChannels(systemControl.ChannelCollection, systemControl);
                try
                {
                    InitializeDisplayController();
                }
                catch (Exception ex1)
                {
                    WriteErrorToEventLog("Exception caught on SetNewLayout.", ex1);
                }
            }

            // Maximized mode is restored only if that channel still exists after the rebuild.
            if ((int)last_max_channel < displayController.MTChannels.NumOfDisplayChannels)
            {
                if (channel_max)
                {
                    displayController.MTChannels.ActiveChannelNumber = last_max_channel;
                    vnaDisplayControl.ChannelMax();
                }
            }

            // Restores the previous active channel, or clamps it to the last one. For example,
            // channel index 5 with 4 display channels becomes 3.
            if ((int)current_channel < displayController.MTChannels.NumOfDisplayChannels)
            {
                displayController.MTChannels.ActiveChannelNumber = current_channel;
            }
            else
            {
                displayController.MTChannels.ActiveChannelNumber = (MTEnum.ChannelEnum)(displayController.MTChannels.NumOfDisplayChannels - 1);
            }
        }
        /// <summary>
        /// Same rebuild rules as SetNewLayout without the layout copy. It reads the system
        /// collection's count rather than the count argument.
        /// </summary>
        public void SetNumOfDisplayChannels(int count)
        {
            if (vnaDisplayControl.IsChannelMaxMode)
            {
                if ((int)vnaDisplayControl.LastMaxChannel >= systemControl.ChannelCollection.NumOfDisplayChannels)
                    UpdateChannels();
            }
            else if (channels.NumOfDisplayChannels != systemControl.ChannelCollection.NumOfDisplayChannels)
                UpdateChannels();
        }

        /// <summary>
        /// After the display restores its layout, the clone is resynchronized. It is rebuilt on a
        /// changed display-channel count, or else it receives the system layout.
        /// </summary>
        private void vnaDisplayControl_OnLayoutRestored(object sender, EventArgs e)
        {
            if (channels.NumOfDisplayChannels != systemControl.ChannelCollection.NumOfDisplayChannels)
                UpdateChannels();
            else if (channels.ChannelLayout != systemControl.ChannelCollection.ChannelLayout)
                channels.ChannelLayout = systemControl.ChannelCollection.ChannelLayout;
        }

        public void SetActiveChannel(MTEnum.ChannelEnum channel_id)
        {
            // Ids at or beyond the clone's display-channel count are ignored; for example, channel
            // index 4 with 4 display channels.
            if ((int)channel_id >= channels.NumOfDisplayChannels)
                return;
            if (displayController.MTChannels.ActiveChannelNumber != channel_id)
                displayController.MTChannels.ActiveChannelNumber = channel_id;
        }

        public void PrepareShow()
        {
            // Only a layout mismatch triggers work before showing. SetNewLayout then either
            // rebuilds or copies the layout.
            if (channels.ChannelLayout != systemControl.ChannelCollection.ChannelLayout)
            {
                SetNewLayout(systemControl.ChannelCollection.ChannelLayout);
            }
        }

        /// <summary>
        /// Gives this window's display the system's font (FontConfig) for one display text, as
        /// the font setup gives it to the main display.
        /// </summary>
        public void ApplyFont(GUIEnum.FontItem fontItem)
        {
            // Font items not listed here leave the display unchanged.
            switch (fontItem)
            {
                case GUIEnum.FontItem.ChannelTitle: vnaDisplayControl.ChannelInfoFont = systemControl.FontConfig.ChannelTitle; break;
                case GUIEnum.FontItem.TraceTitle: vnaDisplayControl.TraceInfoFont = systemControl.FontConfig.TraceTitle; break;
                case GUIEnum.FontItem.MarkerReadout: vnaDisplayControl.MarkerReadoutFont = systemControl.FontConfig.MarkerReadout; break;
                case GUIEnum.FontItem.MarkerTable: vnaDisplayControl.MarkerTableFont = systemControl.FontConfig.MarkerTable; break;
                case GUIEnum.FontItem.LimitTestResult: vnaDisplayControl.LimitTestResultFont = systemControl.FontConfig.LimitTestResult; break;
                case GUIEnum.FontItem.GraticuleMainFont: vnaDisplayControl.GraticuleMainFont = systemControl.FontConfig.GraticuleMainFont; break;
            }
        }
    }
}
