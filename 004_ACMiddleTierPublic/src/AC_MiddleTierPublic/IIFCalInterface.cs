using System;
using System.Threading;

namespace AC_MiddleTierPublic
{
	/// <summary>
	/// Calibration for IF and IF filter
	/// </summary>
	public interface IIFCalInterface
	{
		#region Public Property
		/// <summary>
		/// Events for the cal status, for abort completion and for progress.
		/// </summary>
		event EventHandler<OneParamEventArg<MTEnum.CalStatus>> CalStatusEvent;
		event EventHandler<OneParamEventArg<MTEnum.CalStatus>> CalAbortCompleteEvent;
		event EventHandler<OneParamEventArg<float>> PercentageCompleteChangeEvent;

		#endregion	//Public Property

		#region public Method
		/// <summary>
		/// Performs the ifCal sequence
		/// </summary>
		void Perform();

		/// <summary>
		/// Stops the IFCal step
		/// </summary>
		void AbortCal();

		#endregion	//public Method
        #region Properties

        /// <summary>
        /// Fires when EnableAutomaticIFCal changes.
        /// </summary>
        event EventHandler<OneParamEventArg<bool>> AutomaticIFCalEnableChangeEvent;
        
        /// <summary>
        /// Existence and last result of the cal.
        /// </summary>
        IHardwareCalStatus CalInfo { get;}

		/// <summary>
		/// Event used to wait for the cal to complete.
		/// </summary>
		AutoResetEvent CalCompleteAutoEvent { get; } 

		/// <summary>
		/// Percentage completion of IF cal
		/// </summary>
		float PercentageComplete {get;}

		/// <summary>
		/// Enable / disable the Automatic IF Cal feature(allows the user to change IF Cal parameters)
		/// </summary>
		bool EnableAutomaticIFCal {get; set;}

		/// <summary>
		/// Cal type
		/// </summary>
		MTEnum.IFCalType CalType {get;}

		/// <summary>
		/// Cal mode
		/// </summary>
		MTEnum.IFCalMode CalMode {get; set;}

		/// <summary>
		/// Whether or not auto normalization is enabled
		/// </summary>
		bool AutoIfNormalization {get; set;}
		#endregion
        
        /// <summary>
		/// Performs a normalization of the IF
		/// </summary>
		void PerformIfNormalization();

		/// <summary>
		/// Which IF cal was performed last
		/// </summary>
		MTEnum.IFCalPerformType CalTypePerfomed {get;}
	}
}
