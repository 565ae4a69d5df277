using System;
using AC_MiddleTierPublic;
using AC_MiddleTier.Impl.ActionClass;

namespace AC_MiddleTier.Impl
{
    /// <summary>
    /// Whether the ALC calibration is applied and whether the leveling status is reported. Both
    /// start on. A change is sent to the DSP through the system action class (the apply-cal
    /// configuration, resp. the system measurement configuration that carries the level status)
    /// and reported through its event.
    /// </summary>
    [Serializable]
    internal class ApplyHardwareCal : MTObjectsWithSystemControl, IApplyHardwareCalSetup
    {
        private bool applyAlcCal = true;
        private bool levelStatusOn = true;

        [field: NonSerialized]
        public event EventHandler<OneParamEventArg<bool>> ApplyAlcChangeEvent;
        [field: NonSerialized]
        public event EventHandler<OneParamEventArg<bool>> LevelStatusChangeEvent;

        public ApplyHardwareCal(ISystemControl sysCtrl)
            : base(sysCtrl)
        {
        }

        public bool ApplyAlcCal
        {
            get { return applyAlcCal; }
            set
            {
                if (applyAlcCal != value)
                {
                    applyAlcCal = value;
                    SendToDsp(ActionBitField.Flag.DSPSendApplyHwCalConfig);
                    if (ApplyAlcChangeEvent != null)
                    {
                        ApplyAlcChangeEvent(this, new OneParamEventArg<bool>(value));
                    }
                }
            }
        }

        public bool LevelStatusOn
        {
            get { return levelStatusOn; }
            set
            {
                if (levelStatusOn != value)
                {
                    levelStatusOn = value;
                    SendToDsp(ActionBitField.Flag.DSPSystemMeasConfig);
                    if (LevelStatusChangeEvent != null)
                    {
                        LevelStatusChangeEvent(this, new OneParamEventArg<bool>(value));
                    }
                }
            }
        }

        private void SendToDsp(ActionBitField.Flag action)
        {
            if (SysCtrl != null && SysCtrl.ActionClass != null)
            {
                SysCtrl.ActionClass.ActionFlag.SetOn(action);
                SysCtrl.ActionClass.SettingChanges();
            }
        }
    }
}
