/// The .NET Framework has a Queue (=FIFO) Container but it is not thread-safe.
/// This component adds blocking methodes to the .NET Queue. 
/// The main purpose is extent concurent dequeue to blocking. 

using System;
using System.Collections;
using System.Threading;

using AC_MiddleTier.Impl.HardwareAbstraction;
using AC_MiddleTierPublic;
using static AC_MiddleTierPublic.MTEnum;

namespace AC_MiddleTier.Impl.ControlEngine.HardwareAbstraction
{
	// Summary:
	//     Represents a first-in, first-out collection of objects.
    public class BlockingQueue : Queue
	{
        /// <summary>
        /// Waiting uses an AutoResetEvent, not Monitor. A Set releases one waiter, and the event
        /// does not count signals. Dequeue re-arms it from the hardware's "has data" state, not
        /// from Count.
        /// </summary>
        IHardwareAbstraction hamClass;
        internal IHardwareAbstraction HamClass
        {
            get
            {
                return hamClass;
            }
            set
            {
                // Maps the concrete hardware class to a model. An unlisted type leaves the
                // previous model (UNDEFINED at first), and then Dequeue never re-Sets the event.
                hamClass = value;
                if (hamClass is HardwareAbstractionClassVesuvius)
                {
                    m_ValleNor = ValleNor.VESUVIUS;
                }
                else if (hamClass is HardwareAbstractionClassKrakatoa)
                {
                    m_ValleNor = ValleNor.KRAKATOA;
                }
                else if (hamClass is HardwareAbstractionClassKittyHawk)
                {
                    m_ValleNor = ValleNor.KittyHawk;
                }
                else if (hamClass is HardwareAbstractionClassONEPort)
                {
                    m_ValleNor = ValleNor.OnePort;
                }
            }
        }
        Exception dummyExceptionBucket;
        private volatile bool isShutDown = false;

        //data
		protected System.Threading.AutoResetEvent availableEvent = new AutoResetEvent(false);

        /// <summary>
        /// capacity and growth are kept only so Clone can build a queue with the same sizing.
        /// </summary>
        protected int capacity = 32; // internal queue will increase as needed anyway
        protected float growth = 2.0f; // growth doubles size of queue each time
        private ValleNor m_ValleNor = ValleNor.UNDEFINED;

        #region constructors
        public BlockingQueue() : base()
        {
        }
        public BlockingQueue(ICollection col) : base(col)
        {
        }
        public BlockingQueue(int capacity): base(capacity)
        {
            this.capacity=capacity;
        }
        public BlockingQueue(int capacity, float growFactor): base(capacity, growFactor)
        {
            this.capacity=capacity;
            growth=growFactor;
        }
        #endregion

        #region IsSynchronized
        /// <summary>
        /// Reports true because the overrides below take SyncRoot.
        /// </summary>
        public override bool IsSynchronized
        {
            get { return true;}
        }
        #endregion

        #region Clear method
        //Clear 
        //
        // Summary:
        //     Removes all objects from the Queue.
        public override void Clear()
        {
            // Uses the non-waiting Dequeue so Clear never blocks on the event. Each pass may
            // re-Set the event if the hardware reports DSP info data.
            while(base.Count>0)
                Dequeue(true);
        }
        #endregion

        #region Clone method
        // Summary:
        //     Creates a shallow copy of the Queue.
        // Returns:
        //     A shallow copy of the Queue.
        public override Object Clone()
        {
            // Monitor locks are reentrant, so the nested lock in ToArray does not deadlock. The
            // copy has no HamClass, so its model stays UNDEFINED.
            lock(SyncRoot)
            {
                BlockingQueue queue=new BlockingQueue(capacity, growth);
                object[] values=ToArray();
                foreach(object val in values)
                {
                    queue.Enqueue(val);
                }
                return queue;
            }
        }
        #endregion

        #region Contains method
        // Summary:
        //     Determines whether an element is in the Queue.
        //
        // Parameters:
        //   obj:
        //     The Object to locate in the Queue. The value can be null.
        //
        // Returns:
        //     true if obj is found in the Queue; otherwise, false.
        public override bool Contains(Object o)
        {
            lock(SyncRoot)
            {
                return base.Contains(o);
            }
        }
        #endregion

        #region CopyTo method
        // Summary:
        //     CopyTo
        //     Copies the Queue elements to an existing one-dimensional Array, starting
        //     at the specified array index.
        //
        // Parameters:
        //   array:
        //     The one-dimensional Array that is the destination of the elements copied
        //     from Queue. The Array must have zero-based indexing.
        //
        //   index:
        //     The zero-based index in array at which copying begins.
        //
        // Exceptions:
        //   System.ArgumentNullException:
        //     array is null.
        //
        //   System.ArgumentOutOfRangeException:
        //     Index is less than zero.
        //
        //   System.ArgumentException:
        //     The number of elements in the source Queue is greater than the available
        //     space from index to the end of the destination array.
        public override void CopyTo(System.Array array, int index)
        {
            lock(SyncRoot)
            {
                base.CopyTo(array, index);
            }
        }
        #endregion

        #region GetEnumerator method
        // Summary:
        //     Returns an enumerator that iterates through the Queue.
        //
        // Returns:
        //     An Enumerator for the Queue.
        public override IEnumerator GetEnumerator()
        {
            // The lock covers only creating the enumerator. Iterating it is not protected.
            lock(SyncRoot)
            {
                return base.GetEnumerator();
            }
        }
        #endregion

        #region Peek method
        // Summary:
        //     Returns the object at the beginning of the Queue.
        //
        // Returns:
        //     The object at the beginning of the Queue.
        //
        // Exceptions:
        //   System.InvalidOperationException:
        //     The Queue is empty.
        public override object Peek()
        {
            lock(SyncRoot)
            {
                return base.Peek();
            }
        }
        #endregion

        #region ToArray method
        // Summary:
        //     Copies the Queue to a new array.
        //
        // Returns:
        //     An array containing copies of the elements of the Queue.
        public override object[] ToArray()
        {
            lock(SyncRoot)
            {
                return base.ToArray();
            }
        }
        #endregion

        #region Enqueue method
        // Signals that the queue has at least one element.
        // Summary:
        //     Adds an object to the end of the Queue.
        //
        // Parameters:
        //   obj:
        //     The object to add to the Queue. The value can be null.
        public override void Enqueue(object o)
        {

			// Several Enqueue calls before a wait collapse into one signal. Later items are
			// reached only through the re-Set in Dequeue.
			lock(this.SyncRoot)
            {
                base.Enqueue(o);
                if(base.Count>0)
                {
                    this.availableEvent.Set();
                }
            }
        }
        #endregion
        #region Dequeue method
        //Blocks until a new item can be dequeued.
        //
        // Summary:
        //     Removes and returns the object at the beginning of the Queue.
        //
        // Returns:
        //     The object that is removed from the beginning of the Queue.
        public override object Dequeue()
        {
            return Dequeue(false);
        }
        /// <summary>
        /// Clear passes true so it skips the wait. The wait sits outside the lock, so a blocked
        /// thread does not hold SyncRoot against Enqueue. Returns null when woken with the queue
        /// empty, for example after ShutDown.
        /// </summary>
        private object Dequeue(bool DoNotWaitForEvent)
        {
            object item=null;
            if(!DoNotWaitForEvent)
            {
                availableEvent.WaitOne();
                if (isShutDown)
                {
                    availableEvent.Set();
                }
            }
			lock(this.SyncRoot)
            {
                if(base.Count>0)
                {
                    item = base.Dequeue();
                }
                // The model check is paired with a type check, so the as-cast below cannot yield
                // null.
                if (m_ValleNor == ValleNor.VESUVIUS)
                {
                    if ((HamClass is HardwareAbstractionClassVesuvius)
                        && (HamClass as HardwareAbstractionClassVesuvius).IsGotDspInfoData())
                    {
                        availableEvent.Set();
                    }
                }
                else if (m_ValleNor == ValleNor.KRAKATOA)
                {
                    if ((HamClass is HardwareAbstractionClassKrakatoa)
                        && (HamClass as HardwareAbstractionClassKrakatoa).IsGotDspInfoData())
                    {
                        availableEvent.Set();
                    }
                }
                else if (m_ValleNor == ValleNor.KittyHawk)
                {
                    if ((HamClass is HardwareAbstractionClassKittyHawk)
                        && (HamClass as HardwareAbstractionClassKittyHawk).IsGotDspInfoData())
                    {
                        availableEvent.Set();
                    }
                }
                else if (m_ValleNor == ValleNor.OnePort)
                {
                    if ((HamClass is HardwareAbstractionClassONEPort)
                        && (HamClass as HardwareAbstractionClassONEPort).IsGotDspInfoData())
                    {
                        availableEvent.Set();
                    }
                }
            }
            return item;
        }
        /// <summary>
        /// Same pattern as Dequeue, except the re-arm follows new data on this channel from the
        /// hardware passed in, not HamClass.
        /// </summary>
        internal object DequeueTraceData(ChannelEnum channel, IHardwareAbstraction hmClass)
        {
            object item = null;
            availableEvent.WaitOne();
            if (isShutDown)
            {
                availableEvent.Set();
            }
            lock (this.SyncRoot)
            {
                if (base.Count > 0)
                {
                    item = base.Dequeue();
                }
                if (hmClass.IsGotNewChannelData(channel))
                {
                    availableEvent.Set();
                }
            }
            return item;
        }
        #endregion
        // Meant to wake up all threads waiting on the queue.
        public void ShutDown()
        {
            try
            {
                lock (this.SyncRoot)
                {
                    base.Clear();
                    // ShutDown empties the queue directly, without going through the overridden
                    // Clear. On an AutoResetEvent one Set releases at most one waiter. That thread
                    // gets null and re-Sets the event, so each waiter wakes the next one.
                    isShutDown = true;
                    availableEvent.Set();
                }
            }
            catch (Exception ex)
            {
                // Failures are kept in the field and not rethrown.
                dummyExceptionBucket = ex;
            }
        }
	}
    /// <summary>
    /// Owns one BlockingQueue and the worker threads that block on it. In trace mode each wake-up
    /// runs the state controller for the thread's channel. Otherwise each wake-up flushes the
    /// hardware's DSP info queue.
    /// </summary>
    public class BlockingQueueServer
    {
        Thread[] threads;
        IHardwareAbstraction hamClass;
        Exception dummyExceptionBucket;
        internal IHardwareAbstraction HamClass
        {
            get
            {
                return hamClass;
            }
            set
            {
                hamClass = value;
                if (hamClass is HardwareAbstractionClassVesuvius)
                {
                    m_ValleNor = ValleNor.VESUVIUS;
                }
                else if (hamClass is HardwareAbstractionClassKrakatoa)
                {
                    m_ValleNor = ValleNor.KRAKATOA;
                }
                else if (hamClass is HardwareAbstractionClassKittyHawk)
                {
                    m_ValleNor = ValleNor.KittyHawk;
                }
                else if (hamClass is HardwareAbstractionClassONEPort)
                {
                    m_ValleNor = ValleNor.OnePort;
                }
            }
        }
        private BlockingQueue queue = new BlockingQueue();
        private int numThreads;

        /// <summary>
        /// volatile so that workers see changes made from other threads without a lock.
        /// IsTraceDataQueue defaults to true and must be set to false before Run for the DSP info
        /// mode.
        /// </summary>
        private volatile bool isTraceDataQueue = true;
        private volatile bool isContinue = true;
        private ValleNor m_ValleNor = ValleNor.UNDEFINED;

        internal BlockingQueueServer(IHardwareAbstraction hamClass)
        {
            // This server and its queue must point at the same hardware object. SetHamClass
            // updates both together.
            HamClass = hamClass;
            queue.HamClass = hamClass;

            if (hamClass is HardwareAbstractionClassVesuvius)
            {

                m_ValleNor = ValleNor.VESUVIUS;

            }
            else if (hamClass is HardwareAbstractionClassKrakatoa)
            {

                m_ValleNor = ValleNor.KRAKATOA;

            }
            else if (hamClass is HardwareAbstractionClassKittyHawk)
            {

                m_ValleNor = ValleNor.KittyHawk;

            }
            else if (hamClass is HardwareAbstractionClassONEPort)
            {

                m_ValleNor = ValleNor.OnePort;

            }
        }
        internal void SetHamClass(IHardwareAbstraction hmClass)
        {
            HamClass = hmClass;
            queue.HamClass = hmClass;

        }
        public bool IsContinue
        {
            get
            {
                return isContinue;
            }
            set
            {
                isContinue = value;
            }
        }
        public bool IsTraceDataQueue
        {
            get
            {
                return isTraceDataQueue;
            }
            set
            {
                isTraceDataQueue = value;
            }
        }
        public object DequeueTraceData(ChannelEnum channel)
        {
            return queue.DequeueTraceData(channel, hamClass);
        }
        public void Enqueue()
        {
            // The item is a bare placeholder. Workers discard what they dequeue, so only the
            // wake-up matters.
            queue.Enqueue(new object());
        }
        public void ClearQueue()
        {
            queue.Clear();
        }
        public void Run(int serverThreadCount, ChannelEnum channel)
        {
            threads = new Thread[serverThreadCount];
            for (int i = 0; i < serverThreadCount; ++i)
            {
                // 4194304 bytes = 4 * 1024 * 1024, a 4 MB stack for each worker.
                threads[i] = new Thread(new ParameterizedThreadStart(ThreadLoop), 4194304);//4m
                int hashcode = Thread.CurrentThread.GetHashCode();
                // The suffix is the calling thread's hash code, so all workers started by one call
                // share the same name.
                threads[i].Name = channel.ToString() + hashcode.ToString();
                // Background threads do not keep the process alive at exit.
                threads[i].IsBackground = true;
                ChannelTaskInfo chInfo = new ChannelTaskInfo(null, channel);
                threads[i].Start(chInfo);
                numThreads++;
            }
        }
        public void Run(int serverThreadCount)
        {
            threads = new Thread[serverThreadCount];
            for (int i = 0; i < serverThreadCount; ++i)
            {
                threads[i] = new Thread(new ParameterizedThreadStart(ThreadLoop));
                threads[i].Name = @"DSP info thread" + System.Threading.Thread.CurrentThread.GetHashCode();
                threads[i].IsBackground = true;
                ChannelTaskInfo chInfo = new ChannelTaskInfo(null, ChannelEnum.CHANNEL_NONE);
                threads[i].Priority = ThreadPriority.Normal;
                threads[i].Start(chInfo);
                numThreads++;
            }
        }
        private void ThreadLoop(object threadContext)
        {
            ChannelTaskInfo chInfo = (ChannelTaskInfo)threadContext;
            // isContinue is checked only between wake-ups. A thread blocked in the wait sees false
            // only after something wakes it.
            while (isContinue)
            {
                if (IsTraceDataQueue)
                {
                    // The dequeued object is ignored. OnRun runs even when the wake-up found the
                    // queue empty.
                    queue.DequeueTraceData(chInfo.ChannelIndex, hamClass);
                    HamClass.GetStateController().OnRun(chInfo.ChannelIndex);
                }
                else
                {
                    queue.Dequeue();

                    if (m_ValleNor == ValleNor.VESUVIUS)
                    {
                        ((HardwareAbstractionClassVesuvius)hamClass).FlushDspInfoQueue();
                    }
                    else if (m_ValleNor == ValleNor.KRAKATOA)
                    {
                        ((HardwareAbstractionClassKrakatoa)hamClass).FlushDspInfoQueue();
                    }
                    else if (m_ValleNor == ValleNor.KittyHawk)
                    {
                        ((HardwareAbstractionClassKittyHawk)hamClass).FlushDspInfoQueue();
                    }
                    else if (m_ValleNor == ValleNor.OnePort)
                    {
                        ((HardwareAbstractionClassONEPort)hamClass).FlushDspInfoQueue();
                    }
                    else
                    {
                        // Thrown on the worker thread itself, where nothing in this class catches
                        // it.
                        throw new Exception("Unidentified mode detected in the ThreadLoop of the Blocking Queue server");
                    }

                }
            }
        }
        /// <summary>
        /// Each thread leaves its loop only when isContinue is false. IsContinue must therefore be
        /// false before this call, or Join waits on threads that go back to waiting. Exceptions are
        /// swallowed.
        /// </summary>
        public void GetObjectReadyForGC()
        {
            try
            {
                if (queue != null)
                {
                    queue.ShutDown();
                    for (int i = 0; i < numThreads; ++i)
                    {
                        threads[i].Join();
                    }
                }
            }
            catch (Exception ex)
            {
                dummyExceptionBucket = ex;
            }
        }
    }
}
