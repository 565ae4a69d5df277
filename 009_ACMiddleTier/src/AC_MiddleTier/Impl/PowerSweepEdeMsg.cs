/*
 * Holds an error code from the power sweep error enumeration together with an integer value. The
 * constructor sets both, everyone can read them, and only code in the same assembly can reassign
 * them.
 */
namespace AC_MiddleTier.Impl
{
	internal class PowerSweepEdeMsg : AC_MiddleTierPublic.IPowerSweepEdeMsg
	{
		private AC_MiddleTierPublic.MTEnum.PowerSweepEdeErrorEnum errorCode;		
		private int errorValue;
	

		public AC_MiddleTierPublic.MTEnum.PowerSweepEdeErrorEnum ErrorCode 
		{
			get { return errorCode; }
			internal set { errorCode = value;}
		}

		public int ErrorValue
		{
			get { return errorValue;}
			internal set { errorValue = value;}
		}
		public PowerSweepEdeMsg(AC_MiddleTierPublic.MTEnum.PowerSweepEdeErrorEnum errorType, int errValue)
		{
			this.errorCode = errorType;
			this.errorValue = errValue;
		}
	}
}
