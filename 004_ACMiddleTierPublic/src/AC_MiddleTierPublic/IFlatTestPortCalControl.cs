using System;

namespace AC_MiddleTierPublic
{
	/// <summary>
	/// IFlatTestPortCalControl is used for controling the calculation portion of performing flatness cal
	/// </summary>
	public interface IFlatTestPortCalControl
	{
		#region public Property

		#region public Events
		/// <summary>
		/// Reports the largest flatness cal error and how to display it.
		/// </summary>
		event EventHandler<TwoParamEventArgs<float, MTEnum.DisplayInfoType>> FPCCalMaxErrEvent;
        /// <summary>
        /// Raised when a measurement did not settle; the value is passed with display info.
        /// </summary>
        event EventHandler<DisplayInfoOneParamEventArgs<double>> FPCUnsettledMeasurementFoundEvent;
		#endregion

		#endregion
	}
}
