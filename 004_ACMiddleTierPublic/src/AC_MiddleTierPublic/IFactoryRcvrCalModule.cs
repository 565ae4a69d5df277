using System;

namespace AC_MiddleTierPublic
{
    /// <summary>
    /// The module that describes all the calculation necessary for the device to perform
    /// Factory Rcvr Cal
    /// </summary>
    public interface IFactoryRcvrCalModule
    {
        #region public Property

        /// <summary>
        /// Event fires after the apply cal flag has changed
        /// </summary>
        event EventHandler<OneParamEventArg<bool>> ApplyCalChangedEvent;

        /// <summary>
        /// Event fires after a step has been completed
        /// </summary>
        event EventHandler<TwoParamEventArgs<string, bool>> StepChangeEvent;

        /// <summary>
        /// Whether or not the cal has started
        /// </summary>
        bool CalStarted { get; }

        /// <summary>
        /// Whether or not the cal exists
        /// </summary>
        bool CalExist { get; }

        /// <summary>
        /// The apply cal flag
        /// </summary>
        bool ApplyCal { get; set; }

        /// <summary>
        /// The collection of ports
        /// </summary>
        IFactoryRcvrCalPortCollection Ports { get; }

        /// <summary>
        /// Infomation of the cal status
        /// </summary>
        IHardwareCalStatus CalInfo { get; }

        #endregion

        #region public Method

        /// <summary>
        /// Perform the cal
        /// </summary>
        void PerformCal();

        /// <summary>
        /// Abort the cal
        /// </summary>
        void AbortCal();

        /// <summary>
        /// Set the cal complete
        /// </summary>
        void SetCalComplete();

        #endregion
    }
}
