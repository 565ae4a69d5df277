using System;
using System.Threading;

namespace AC_MiddleTierPublic.Utilities
{
    /// <summary>
    /// A Monitor lock that is given up on after a timeout. Taken in a using block:
    /// using (TimedLock.Lock(obj, TimeSpan.FromSeconds(5))) { ... }
    /// Throws LockTimeoutException when the lock is not had within the timeout.
    /// </summary>
    public struct TimedLock : IDisposable
    {
        private readonly object target;

        private TimedLock(object o)
        {
            target = o;
        }

        public static TimedLock Lock(object o, TimeSpan timeout)
        {
            if (!Monitor.TryEnter(o, timeout))
                throw new LockTimeoutException();
            return new TimedLock(o);
        }

        public void Dispose()
        {
            if (target != null)
                Monitor.Exit(target);
        }
    }

    /// <summary>
    /// Thrown by TimedLock.Lock when the lock is not had within its timeout.
    /// </summary>
    public class LockTimeoutException : ApplicationException
    {
        public LockTimeoutException() : base("Timeout waiting for lock")
        {
        }
    }
}
