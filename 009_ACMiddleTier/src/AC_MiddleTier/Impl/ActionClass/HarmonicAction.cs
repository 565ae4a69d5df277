/*
 * An application action tied to one channel and application through its base constructor; callers
 * subscribe to OnSettingChanges, and a call to SettingChanges notifies them.
 */
using System;
using AC_MiddleTierPublic;


namespace AC_MiddleTier.Impl.ActionClass
{
    [System.Serializable()]
    class HarmonicAction : ApplicationActionBase
    {
        public override event EventHandler OnSettingChanges;

        public HarmonicAction(IIApplicationAccessPoint AppObjects, MTEnum.ChannelEnum chanNum, MTEnum.ApplicationEnum appName)
            : base(AppObjects, chanNum, appName)
        {
        }

        public override void Execute()
        {
            throw new Exception("The method or operation is not implemented.");
        }

        public override void Enqueue()
        {
            throw new Exception("The method or operation is not implemented.");
        }

        public override void SettingChanges()
        {
            // The event field is null while nobody has subscribed, so the check avoids a
            // NullReferenceException; the sender is this action and the arguments carry no data.
            if (OnSettingChanges != null)
                OnSettingChanges(this, new EventArgs());
        }
    }
}
