using System;
using System.Collections.Generic;
using System.Threading;

namespace AC_MiddleTierPublic
{
	/// <summary>
	/// Calibration module for Flat Test Port.  This calibration module has calculation
	/// portions as IFlatTestPortCalControl
	/// </summary>
    public interface IFlatTestPortCalibration
	{
		#region functions
        /// <summary>
        /// Performs the Cal sequence
        /// </summary>
        void Perform();

        /// <summary>
        /// Stops the Cal module from continue measuring
        /// </summary>
        void AbortCal();

        /// <summary>
        /// Saves the data to the data file
        /// </summary>
        /// <param name="fileName">path that the data is to be saved in</param>
        bool SaveCal(string fileName);

        /// <summary>
        /// Checks the power meter connection
        /// </summary>
        /// <param name="sensorID">Sensor ID on the powermeter </param>
        bool CheckPowerMeterConnection(int sensorID);

        /// <summary>
        /// Checks the power meter connection
        /// </summary>
        bool CheckPowerMeterConnection();
		#endregion
		
		#region properties
        /// <summary>
        /// Percentage complete of the cal
        /// </summary>
        float PercentageComplete { get; }

        /// <summary>
        /// Provides the information of the cal
        /// </summary>
        IHardwareCalStatus CalInfo { get; }

        /// <summary>
        /// Port being calibrated
        /// </summary>
        MTEnum.PortNumberEnum CurrentPortPerform { get; }

        /// <summary>
        /// Channel being calibrated
        /// </summary>
        MTEnum.ChannelEnum CurrentChannelPerform { get; }

        /// <summary>
        /// Power meter errors are passed with the way they should be shown to the user.
        /// </summary>
        event EventHandler<TwoParamEventArgs<MTEnum.PowerMeterError, MTEnum.DisplayInfoType>> PowerMeterErrorEvent;
        /// <summary>
        /// Cal status, abort completion and progress events; progress matches PercentageComplete.
        /// </summary>
        event EventHandler<OneParamEventArg<MTEnum.CalStatus>> CalStatusEvent;
        event EventHandler<OneParamEventArg<MTEnum.CalStatus>> CalAbortCompleteEvent;
        event EventHandler<OneParamEventArg<float>> PercentageCompleteChangeEvent;
        /// <summary>
        /// Fires when the offset or target power is readjusted during the cal.
        /// </summary>
        event EventHandler<OneParamEventArg<float>> SegmentedSweepPowerOffsetChanged;
        event EventHandler<OneParamEventArg<float>> TargetPowerChangeEvent;
        /// <summary>
        /// Raised when the collected cal data is to be processed.
        /// </summary>
        event EventHandler<EventArgs> ProcessCalDataEvent;
        /// <summary>
        /// Asks the user interface to show a notification message.
        /// </summary>
        event EventHandler<OneParamEventArg<MTEnum.UserNotificationMessage>> UserNotification;

        /// <summary>
        /// loss and segmented sweep power offset are readjusted in the later part of the flatness cal.
        /// This datatype provides the use for this information.
        /// </summary>
        float TargetPower { get; set; }

        /// <summary>
        /// loss and segmented sweep power offset are readjusted in the later part of the flatness cal.
        /// This datatype provides the use for this information.
        /// </summary>
        float SegmentedSweepPowerOffset { get; set; }
        /// <summary>
        /// Display names of the power meters that were found.
        /// </summary>
        List<string> GetListOfAvailablePowerMeters { get; } 
        #endregion

		/// <summary>
		/// Auto reset event to stop the calibration from continuing
		/// </summary>
		AutoResetEvent CalCompleteAutoEvent { get; }  

        /// <summary>
        /// Returns how many power meters were found.
        /// </summary>
        void EnumeratedPowerMeters(out int numPowerMeters);
        /// <summary>
        /// Display string of one power meter, selected by ID.
        /// </summary>
        void GetPowerMeterDisplayString(int powerMeterID, out string powerMeterDisplayString);

        /// <summary>
        /// Determines whether or not the power meter exist by using an open connection, if not an overloaded function
        /// of GetPowerMeterDisplayString() tries to discover the power meters
        /// </summary>
        /// <param name="powerMeterDisplayString">Array of connect power meter display strings</param>
        void GetPowerMeterDisplayString(out string powerMeterDisplayString);

        /// <summary>
        /// Get the power meter ID (gpib port) and the current com port.
        /// If ID is -1 then n9746 power meter is being used and com is irrelevant
        /// </summary>
        void GetPowerMeterIDAndComPort(out int powerMeterID, out int comPort);

        // Uses the selected 8480 power meter ID (gpib port) and returns the current com port
        // If powerMeterID is -1 then the function performs the exception checking
        // and returns the default com port to be used in the n9746
        void GetPowerMeterComPort(int powerMeterID, out int comPort);

        // Sets the specified powerMeterID as the power meter
        // A positive value for powerMeterID specifies the 8480A
        // a value of -1 specifies the N9746
        bool SetPowerMeterUsingID(int sensorID);

        /// <summary>
        /// Selects the power meter through a COM port; returns whether it succeeded.
        /// </summary>
        bool SetPowerMeterUsingComPort(int sensorID);
	    bool IsUSBEricksonPowerSensorRequired { get; set; }
	    bool IsUSBPowerSensorRequired { get; set; }
	    string USBPowerSensorName { get; set; }
	    bool IsFundPowerRequired { get; set; }
	    System.Collections.Generic.List<float> InterpolatedPulseOffsetList { get; }
	    System.Collections.Generic.List<uint> InterpolatedPulseDACList { get; }
	}
}
