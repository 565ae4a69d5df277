/*
 * Exposes a settable bit field of needed actions and a check method.
 */
namespace AC_MiddleTier.Impl
{
    interface IIPulseControllerAction
    {
        PcControllerActionBitField ActionNeeded
        {
            get;
            set;
        }

        void CheckNeededAction();
    }
}
