/*
 * Internal source power level as a settable float, with calls to perform and check for flatness
 * calibration.
 */
namespace AC_MiddleTierPublic
{
    public interface IInternalSrcPower
    {
        #region public Property

        float Power { get; set; }  

        #endregion

        #region public Method

        void PerformFlatnessCal();
        bool FlatnessCalExist();

        #endregion
    }
}
