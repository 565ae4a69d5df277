using System;
using AC_MiddleTierPublic;

namespace AC_MiddleTier
{
    /// <summary>
    /// The factory RootFactory hands out: the program sets the model and the simulation switches,
    /// then gets the system control for its key or device.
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
