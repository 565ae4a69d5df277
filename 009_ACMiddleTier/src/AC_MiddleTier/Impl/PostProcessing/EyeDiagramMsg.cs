/*
 * Wraps an eye-diagram setup error code in an IEyeDiagramMsg object: the constructor stores the
 * code, and afterwards only code inside this assembly can replace it.
 */
namespace AC_MiddleTier.Impl.PostProcessing
{
    #region using

    using static AC_MiddleTierPublic.MTEnum;
    using AC_MiddleTierPublic.PostProcessing;

    #endregion using

    internal class EyeDiagramMsg : IEyeDiagramMsg
    {
        private EyeDiagramSetupErrorEnum errorCode;

        public EyeDiagramSetupErrorEnum ErrorCode
        {
            get
            {
                return this.errorCode;
            }

            // Outside this assembly the code is read-only through the interface.
            internal set
            {
                this.errorCode = value;
            }
        }

        public EyeDiagramMsg(EyeDiagramSetupErrorEnum error)
        {
            this.errorCode = error;
        }
    }
}
