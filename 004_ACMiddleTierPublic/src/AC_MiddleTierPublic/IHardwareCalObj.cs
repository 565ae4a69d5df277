using System;

namespace AC_MiddleTierPublic
{
	/// <summary>
	/// A hardware calibration maintained in middletier
	/// </summary>
	public interface IHardwareCalObj
	{
		#region public Property
		/// <summary>
		/// Status, abort-complete and progress events shared by hardware cals; progress matches
		/// PercentageComplete.
		/// </summary>
		event EventHandler<OneParamEventArg<MTEnum.CalStatus>> CalStatusEvent;
		event EventHandler<OneParamEventArg<MTEnum.CalStatus>> CalAbortCompleteEvent;
		event EventHandler<OneParamEventArg<float>> PercentageCompleteChangeEvent;

		#endregion

		#region public Method

		/// <summary>
		/// Performs the hardware cal
		/// </summary>
		void Perform();

		/// <summary>
		/// Abort Cal
		/// </summary>
		void AbortCal();

		#endregion
		#region Properties
		/// <summary>
		/// Completion percentage of the cal.
		/// </summary>
		float PercentageComplete{get;}
		#endregion
	}
}
