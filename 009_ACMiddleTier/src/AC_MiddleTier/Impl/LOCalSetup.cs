/*
 * Keeps a revision number for the LO calibration setup. Changing RevNumber through its setter
 * raises a send-config action flag and fires RevNumberChangedEvent. QueryAndSetRevNumber instead
 * reads the number from a DSP channel and writes the field directly, so neither the flag nor the
 * event fires.
 */
using System;
using AC_MiddleTierPublic;
using AC_Ham;
using AC_IntCommonInterfaces;
using AC_MiddleTier.Impl.ActionClass;
using AC_MiddleTier.Impl.HardwareAbstraction;


namespace AC_MiddleTier.Impl
{
    internal class LOCalSetup : ILOCalSetup
    {
        #region Initialization
        /// <summary>
        /// -1 until the number is assigned or queried.
        /// </summary>
        private int revNum = -1;
        #endregion

        #region events
        public event System.EventHandler<OneParamEventArg<int>> RevNumberChangedEvent;
        #endregion

        #region Property

        /// <summary>
        /// Read from the SystemControl singleton on every access.
        /// </summary>
        private ActionClass.IIActionClass ActionClass
        {
            get { return SystemControl.Instance.ActionClass; }
        }
        private void SetActionFlag(ActionBitField.Flag flag)
        {
            // The flag is set before SettingChanges runs, so the change is processed with the flag
            // already on.
            ActionClass.ActionFlag.SetOn(flag);
            ActionClass.SettingChanges();
        }
        public int RevNumber
        {
            get { return revNum; }
            set
            {
                int tmpVal = revNum;
                try
                {
                    revNum = value;
                }
                catch (Exception exception)
                {
                    throw exception;
                }
                finally
                {
                    // Assigning the current value does nothing; the flag and the event fire only
                    // when the number actually changes, and the event carries the new number.
                    if (tmpVal != revNum)
                    {
                        SetActionFlag(ActionBitField.Flag.DSPSendLOCalSetupConfig);
                        if (RevNumberChangedEvent != null) RevNumberChangedEvent(this, new OneParamEventArg<int>(revNum));
                    }
                }
            }
        }
        public void QueryAndSetRevNumber()
        {
            // In simulation mode the method returns early and revNum keeps its previous value.
            if (SystemControl.Instance.IsSimulationMode) return;

            IDspChannelCollection dspChannelCollection = HardwareAbstractionClass.Instance().DspChannelCollection;
            IDspChannel dspChannel = dspChannelCollection.GetChannel(16);
            revNum = dspChannel.Query.GetLOHighBandRevNumber();
        }

        #endregion
    }
}
