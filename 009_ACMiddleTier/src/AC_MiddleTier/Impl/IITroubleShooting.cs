using AC_MiddleTierPublic;

namespace AC_MiddleTier.Impl
{
    /// <summary>
    /// The troubleshooting object as its controls (ALC verify, frequency table) call it back.
    /// </summary>
    internal interface IITroubleShooting : ITroubleShooting
    {
        SystemControl SysCtrl { get; }
        void SetAlcVerifySetup();
        void SetProperGenericStartTroubleshooting(MTEnum.TroubleShootingMode mode);
        void PutSystemOnHold(bool hold);
    }
}
