/*
 * Holds an action's busy state as a flag plus an AutoResetEvent. Both have internal setters, so
 * only code in this assembly can replace them, though any holder of Busy can signal or wait on the
 * event.
 */
using System.Runtime;
using System.Drawing.Imaging;
using System.Threading;

namespace AC_MiddleTier.Impl.ActionClass
{
    class ActionBusyObject: IIActionBusyObject
    {
        bool isBusy;

        AutoResetEvent busy;

        public ActionBusyObject()
        {
            // Starts unsignaled, so a wait blocks until Set is called. Each Set releases a single
            // waiter and then resets the event.
            busy = new AutoResetEvent(false);
        }


        #region IIActionBusyObject Members

        public AutoResetEvent Busy
        {
            get
            {
                return busy;
            }
            internal set
            {
                busy = value;
            }
        }

        public bool IsBusy
        {
            get
            {
                return isBusy;
            }
            internal set
            {
                isBusy = value;
            }
        }

        #endregion
    }

}
