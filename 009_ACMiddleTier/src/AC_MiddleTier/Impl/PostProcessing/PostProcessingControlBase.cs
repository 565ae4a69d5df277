using System;
using AC_MiddleTierPublic;
using AC_MiddleTier.Impl.ActionClass;

namespace AC_MiddleTier.Impl.PostProcessing
{
    /// <summary>
    /// A post-processing block as the action class queues and runs it: Execute processes the
    /// points from start to stop and remembers how far it got.
    /// </summary>
    internal interface IIPostProcessingControl
    {
        MTEnum.PostProcessingBlockType BlockType { get; }
        bool IsOn { get; set; }
        bool IsValidMeasurement { get; }
        int StartProcessIndex { get; }
        int StopProcessIndex { get; }
        int LastProcessedIndex { get; }
        bool IsAddToProcessingQueue { get; set; }

        void Execute(int start, int stop);
        void PerformProcessing();
        void Execute();

        /// <summary>The block after this one in the channel's processing order; null for the last.</summary>
        IIPostProcessingControl NextProcessingBlock { get; set; }
        void AddToProcessQueue(bool regenerateFromZero);
    }

    /// <summary>
    /// Base of the post-processing blocks of a channel: holds the channel's action class and
    /// access point, runs PerformProcessing over the requested points and queues itself on the
    /// action class when it has to be run again.
    /// </summary>
    [Serializable]
    internal abstract class PostProcessingControlBase : IIPostProcessingControl
    {
        [NonSerialized]
        private IIActionClass actionClass;
        [NonSerialized]
        private IIApplicationAccessPoint accessPoint;
        private MTEnum.PostProcessingBlockType blockType;
        private bool isOn;
        private int startProcessIndex;
        private int stopProcessIndex;
        private int lastProcessedIndex;
        [NonSerialized]
        private bool isAddToProcessingQueue;

        protected PostProcessingControlBase()
        {
        }

        protected PostProcessingControlBase(IIActionClass action)
        {
            this.actionClass = action;
        }

        protected PostProcessingControlBase(IIActionClass action, MTEnum.PostProcessingBlockType blockType)
            : this(action)
        {
            this.blockType = blockType;
        }

        public MTEnum.PostProcessingBlockType BlockType
        {
            get { return this.blockType; }
        }

        public IIActionClass ActionClass
        {
            get { return this.actionClass; }
            set { this.actionClass = value; }
        }

        /// <summary>
        /// The channel's access point; unless one is set, the action class's.
        /// </summary>
        public IIApplicationAccessPoint ChannelComponents
        {
            get
            {
                if (this.accessPoint == null && this.actionClass != null)
                    return this.actionClass.ChannelComponents;
                return this.accessPoint;
            }
            set { this.accessPoint = value; }
        }

        public MTEnum.ChannelEnum ChanNum
        {
            get { return this.ActionClass.ChannelNumber; }
        }

        public ISystemControl SysCtrl
        {
            get { return this.ActionClass.ISysCtrl; }
        }

        public IPostProcessingParam ProcessingParams
        {
            get { return this.ChannelComponents.PostProcessingParam; }
        }

        public virtual bool IsOn
        {
            get { return this.isOn; }
            set { this.isOn = value; }
        }

        public virtual bool IsValidMeasurement
        {
            get { return true; }
        }

        public virtual int StartProcessIndex
        {
            get { return this.startProcessIndex; }
            set { this.startProcessIndex = value; }
        }

        public virtual int StopProcessIndex
        {
            get { return this.stopProcessIndex; }
            set { this.stopProcessIndex = value; }
        }

        public int LastProcessedIndex
        {
            get { return this.lastProcessedIndex; }
        }

        public bool IsAddToProcessingQueue
        {
            get { return this.isAddToProcessingQueue; }
            set { this.isAddToProcessingQueue = value; }
        }

        /// <summary>
        /// Queues this block on the action class once; the action class runs and dequeues it.
        /// </summary>
        public void AddToProcessQueue()
        {
            if (!this.isAddToProcessingQueue)
            {
                this.isAddToProcessingQueue = true;
                this.ActionClass.ProcessingQueue.Enqueue(this);
            }
        }

        /// <summary>
        /// Processes the points start to stop (both included).
        /// </summary>
        public void Execute(int start, int stop)
        {
            this.StartProcessIndex = start;
            this.StopProcessIndex = stop;
            PerformProcessing();
            this.lastProcessedIndex = stop;
        }

        public abstract void PerformProcessing();

        /// <summary>
        /// The channel's access point, as the blocks name it (the same as ChannelComponents).
        /// </summary>
        protected IIApplicationAccessPoint channelComponents
        {
            get { return this.ChannelComponents; }
            set { this.ChannelComponents = value; }
        }

        /// <summary>
        /// The channel's post-processing parameters (current segment, driving port, point counts).
        /// </summary>
        protected IPostProcessingParam processingParams
        {
            get { return this.ProcessingParams; }
        }

        /// <summary>
        /// True for the blocks that belong to one trace (its chain), false for the channel's.
        /// </summary>
        public bool IsATraceProcessing
        {
            get { return this.isATraceProcessing; }
            set { this.isATraceProcessing = value; }
        }
        private bool isATraceProcessing;

        /// <summary>
        /// Processes the points of the current sweep segment (the parameters' start to stop index).
        /// </summary>
        public void Execute()
        {
            IPostProcessingParam param = this.ProcessingParams;
            if (param != null)
                Execute(param.StartIndex, param.StopIndex);
        }

        public MTEnum.ApplicationEnum AppName
        {
            get { return this.ActionClass.AppName; }
        }

        /// <summary>
        /// The block type, for a derived block that is built as one kind (time domain) and
        /// processes as another (secondary match correction).
        /// </summary>
        protected MTEnum.PostProcessingBlockType PostProcessingType
        {
            get { return this.blockType; }
            set { this.blockType = value; }
        }

        [NonSerialized]
        private IIPostProcessingControl nextProcessingBlock;

        public IIPostProcessingControl NextProcessingBlock
        {
            get { return this.nextProcessingBlock; }
            set { this.nextProcessingBlock = value; }
        }

        /// <summary>
        /// Queues this block; with regenerateFromZero the action class reprocesses the queue from
        /// the first point now (held or recalled data gets no new sweep to carry it), else the
        /// block runs with the next sweep's data.
        /// </summary>
        public void AddToProcessQueue(bool regenerateFromZero)
        {
            AddToProcessQueue();
            if (regenerateFromZero)
                this.ActionClass.ActionFlag.SetOn(ActionBitField.Flag.RegeneratePCFromZero);
        }
    }
}
