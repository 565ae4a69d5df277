using System;
using System.Collections;
using System.Threading;

namespace AC_MiddleTier.Impl.StateMachine
{
	// Summary:
	//     Represents a first-in, first-out collection of objects.
    public class BlockingQueue : Queue
	{
        //data
        protected int capacity = 32; // internal queue will increase as needed anyway
        /// <summary>
        /// Monitor-based queue: Dequeue waits on SyncRoot and Enqueue pulses it. capacity and
        /// growth are kept only for Clone.
        /// </summary>
        protected float growth = 2.0f; // growth doubles size of queue each time
        private bool closed = false; // set by Close so waiting consumers return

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
        /// <summary>
        /// The finalizer runs on the finalizer thread and takes SyncRoot through Close.
        /// </summary>
        ~BlockingQueue()
        {
            Close();
        }
        #endregion

        #region IsSynchronized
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
			// Dequeue re-enters the same Monitor lock. It never waits here because Count is known
			// to be above 0.
			lock(this.SyncRoot)
            {
				while(base.Count>0)
					Dequeue();
            }
        }
        #endregion

        #region Clone method
        // Summary:
        //     Creates a shallow copy of the Queue.
        // Returns:
        //     A shallow copy of the Queue.
        public override Object Clone()
        {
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
        #region public Close method
        /// <summary>
        /// Empties the queue and wakes every thread waiting on SyncRoot.
        /// </summary>
        public void Close()
        {
            lock(SyncRoot)
            {
                base.Clear();
                closed = true;
                Monitor.PulseAll(SyncRoot);
            }
        }
        #endregion
        #region Enqueue method
        // Signals that the queue has at least one element.
        // Signal using Monitor
        // Summary:
        //     Adds an object to the end of the Queue.
        //
        // Parameters:
        //   obj:
        //     The object to add to the Queue. The value can be null.
        public override void Enqueue(object o)
        {
			lock(this.SyncRoot)
            {
                base.Enqueue(o);
                // One Pulse per added item wakes at most one waiter, which matches one item to
                // take.
                Monitor.Pulse(SyncRoot);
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
            // Blocks with no timeout until an item is present or the queue is closed.
            object item=null;
			lock(this.SyncRoot)
            {
                // This is a loop, not an if, because another thread may take the item before the
                // woken thread gets the lock back.
                while(base.Count==0 && !closed)
					Monitor.Wait(this.SyncRoot);
                if(base.Count>0)
                    item=base.Dequeue();
            }
            return item;
        }
        #endregion
	}
}
