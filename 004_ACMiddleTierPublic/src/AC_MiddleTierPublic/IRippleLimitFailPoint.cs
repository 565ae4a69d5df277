/*
 * Describes one limit-test failure: its X position, Y value, failing Y and test type.
 */
namespace AC_MiddleTierPublic
{
	public interface IRippleLimitFailPoint
	{
		double ValueX { get; set;}

		float ValueY { get; set;}

		float FailedYValue { get ;set; }

		MTEnum.LimitTestType TestType { get; set; }
	}
}
