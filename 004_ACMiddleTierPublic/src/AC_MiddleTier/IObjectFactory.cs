using AC_MiddleTierPublic;

namespace AC_MiddleTier
{
    /// <summary>
    /// The middle tier's factory, handed out by RootFactory.GetFactory: the program sets the
    /// instrument model and the simulation switches, then gets the system control of a device.
    /// GetValleNor reads back the model in use, which session creation may have changed.
    /// </summary>
    public interface IObjectFactory
    {
        MTEnum.ValleNor ValleNor { set; }
        bool UseFakeMeasData { get; set; }
        bool BypassPhaseLckCheck { get; set; }
        MTEnum.ValleNor GetValleNor();
        ISystemControl GetSystemControl(string key);
        ISystemControl GetSystemControl(uint deviceId);
        ISystemControl GetSystemControl(uint deviceId, string key);
        void DeserializeSetup(ISystemControl sysCtrl);
    }
}
