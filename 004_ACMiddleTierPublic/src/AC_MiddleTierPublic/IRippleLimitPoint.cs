/*
 * Describes one limit point: its X and Y values, an integer index and a test type.
 */
namespace AC_MiddleTierPublic
{
	public interface IRippleLimitPoint
	{
		double ValueX { get; set;}

		float ValueY { get; set;}

		int Index { get; set;}

		MTEnum.LimitTestType TestType { get; set;}
	}
}
