/*
 * Runs registered cleanup handlers when the AppDomain unloads or the process exits.
 * ModuleUninitializer is a Stack of EventHandlers with one static instance, whose constructor
 * subscribes to both events. AddHandler pushes handlers under a shared lock, and the unload
 * handler walks the stack under the same lock and calls each one.
 * OpenMPWithMultipleAppdomainsException is a serializable exception with the constructor that
 * deserialization requires.
 */
using System;
using System.Collections;
using System.Runtime.CompilerServices;
using System.Threading;
using System.Runtime;
using System.Runtime.Serialization;
using System.Runtime.ConstrainedExecution;
using System.Security;

namespace ModuleSupport
{
    internal class ModuleUninitializer : Stack
    {
        /// <summary>
        /// One lock shared by AddHandler and the unload handler, so pushing never overlaps with
        /// running the handlers.
        /// </summary>
        private static object @lock = new object();

        /// <summary>
        /// Created by the static initializer; creating it subscribes the unload handler to both
        /// events.
        /// </summary>
        internal static ModuleUninitializer _ModuleUninitializer = new ModuleUninitializer();

        [SecuritySafeCritical]
        internal void AddHandler(EventHandler handler)
        {
            bool lockTaken = false;

            // Marks the try/finally as a constrained execution region, so the lock release in
            // finally is prepared ahead of time.
            RuntimeHelpers.PrepareConstrainedRegions();
            try
            {
                RuntimeHelpers.PrepareConstrainedRegions();
                // lockTaken is set only when the lock is really acquired, so the finally block
                // exits the lock only in that case.
                Monitor.Enter(@lock, ref lockTaken);
                // Prepares the handler's code ahead of time, so it can run inside the constrained
                // region at unload.
                RuntimeHelpers.PrepareDelegate(handler);
                Push(handler);
            }
            finally
            {
                if (lockTaken)
                {
                    Monitor.Exit(@lock);
                }
            }
        }

        [SecurityCritical]
        static ModuleUninitializer()
        {
        }

        [SecuritySafeCritical]
        private ModuleUninitializer()
        {
            EventHandler handler = new EventHandler(SingletonDomainUnload);
            // The same handler is attached to both events, and the stack is never cleared, so each
            // event that fires runs all stacked handlers again.
            AppDomain.CurrentDomain.DomainUnload += handler;
            AppDomain.CurrentDomain.ProcessExit += handler;
        }

        [SecurityCritical]
        [PrePrepareMethod]
        private void SingletonDomainUnload(object source, EventArgs arguments)
        {
            bool lockTaken = false;

            RuntimeHelpers.PrepareConstrainedRegions();
            try
            {
                RuntimeHelpers.PrepareConstrainedRegions();
                Monitor.Enter(@lock, ref lockTaken);
                // A Stack enumerates from the top, so the handler added last runs first.
                foreach (EventHandler handler in this)
                {
                    handler(source, arguments);
                }
            }
            finally
            {
                if (lockTaken)
                {
                    Monitor.Exit(@lock);
                }
            }
        }
    }

    [Serializable]
    internal class OpenMPWithMultipleAppdomainsException : Exception
    {
        /// <summary>
        /// Deserialization constructor; it passes the serialized state to the base Exception.
        /// </summary>
        protected OpenMPWithMultipleAppdomainsException(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
        }

        public OpenMPWithMultipleAppdomainsException()
        {
        }
    }
}
