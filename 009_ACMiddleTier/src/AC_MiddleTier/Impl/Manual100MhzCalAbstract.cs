using System.Threading;

using AC_MiddleTierPublic;
using AC_MiddleTier.Impl.ActionClass;

using RalleRa;

namespace AC_MiddleTier.Impl
{
    /// <summary>
    /// Common base for the 100 MHz reference cal's manual front end (as Manual10MhzCalAbstract is
    /// for the 10 MHz one, with the second reference's DAC); its hooks do nothing except clear the
    /// controller's busy flags.
    /// </summary>
    abstract class Manual100MhzCalAbstract
    {

        protected HundredMHzCal parent;

        internal HundredMHzCal Parent
        {
            get { return parent; }
            set { parent = value; }
        }
        internal IIActionClass ActionClass
        {
            get { return parent.ActionClass; }
        }

        protected uint dacNum = 1000;
        protected uint dacNumK2 = 1000;
        protected double frequencyNum = 1e6;
        public Manual100MhzCalAbstract(HundredMHzCal parent)
        {
            this.parent = parent;
        }

        protected IIHardwareCalController HardwareController
        {
            get { return Parent.HardwareController; }
        }

        #region ISystemReferenceCal Members

        /// <summary>
        /// Empty by default; subclasses that report status override it.
        /// </summary>
        internal virtual void SendCalStatus(OneParamEventArg<AC_MiddleTierPublic.MTEnum.CalStatus> arg)
        {
        }

        /// <summary>
        /// Completion in manual mode only clears the in-progress flags; no status event is raised
        /// here.
        /// </summary>
        public void SetCalCompletStatus(OneParamEventArg<AC_MiddleTierPublic.MTEnum.CalStatus> arg)
        {
            Parent.HardwareController.CalInProgress = false;
            Parent.HardwareController.ChangeInProgress = false;
        }

        public AutoResetEvent CalCompleteAutoEvent
        {
            get { return Parent.CalCompleteAutoEvent; }
		}

        public IHardwareCalStatus CalInfo
        {
            get { return Parent.CalInfo; }
        }


        #endregion
        
    }
}
