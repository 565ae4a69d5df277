/*
 * An application action bound to one channel and application through the base constructor;
 * SettingChanges is the route by which subscribers to OnSettingChanges learn that settings
 * changed, filtered by the configured application.
 */
using System;
using AC_MiddleTierPublic;

namespace AC_MiddleTier.Impl.ActionClass
{
    [System.Serializable()]
    class IMDAction : ApplicationActionBase
    {
        public override event EventHandler OnSettingChanges;

        public IMDAction(IIApplicationAccessPoint AppObjects, MTEnum.ChannelEnum chanNum, MTEnum.ApplicationEnum appName)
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
            // Listeners are told only when the configured AppName is IMD. For any other
            // application the call returns without raising anything.
            if (AppConfiguration.AppName == MTEnum.ApplicationEnum.IMD)
            {
                // The event field is null when no handler is attached, so this check avoids
                // invoking an empty delegate; the sender is this action and EventArgs carries no
                // payload.
                if (OnSettingChanges != null)
                    OnSettingChanges(this, new EventArgs());
            }
        }
    }
}
