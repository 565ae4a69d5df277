/*
 * Declares an internal class in the AutoCal namespace whose only member is a private integer
 * field.
 */
namespace AC_MiddleTier.Impl.PostProcessing.Calibration.AutoCal
{
	internal class AUTOCAL_DATA
	{
		private int openReal;
	}
}
