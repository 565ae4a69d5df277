using System;
using System.Collections.Generic;
using System.Collections;
using System.Threading;
using System.Drawing;
using CenterSpace.NMath.Core;


namespace AC_MiddleTierPublic
{
	// component interfaces
	// this interface is used for power cal data collection

	#region Access APIs for Power Sweep in SCPI

	/// <summary>
	/// Introduces a public interface for 
	/// all the data collection actions.  
	/// </summary>
	public interface IPostProcessingParam
    {
        #region Measurement DataCollection - used for both CAL and Measurement sweep measurements

        /// <summary>
        /// Sweep lifecycle events. Handlers may run on the sweep or IF thread, so UI subscribers
        /// have to marshal back to their own thread.
        /// </summary>
        event EventHandler SweepRestartEvent;
        event EventHandler EndSweepEvent;
        event EventHandler FinalDataEndSweepEvent;
        event EventHandler ChEndSweepEvent;
        event EventHandler ChBeginSweepEvent;
        event EventHandler SynchronizeDisplayEvent;
        event EventHandler ChSweepCountNeededChangedEvent;


        /// <summary>
        /// Gets/Sets the start index that the Measurement sweep
        /// is taking data
        /// </summary>
        int StartIndex
        {
            get;
            set;
        }
        /// <summary>
        /// Gets/sets the stop index of for the Measurement sweep
        /// is taking data
        /// </summary>
        int StopIndex
        {
            get;
            set;
        }
        /// <summary>
        /// Gets/sets the total nums of points. This is based on the points swept + settle points
        /// + 2 times the settle points before and after the points swept
        /// </summary>
        int TotalNumPoints
        {
            get;
            set;
        }

        /// <summary>
        /// Point count as the application sees it; DisplayNumPoints is derived from this.
        /// </summary>
        int ApplicationNumPoints
        {
            get;
            set;
        }
        /// <summary>
        /// Gets/sets the Points for display.  This is translated from Application Num Points
        /// </summary>
        int DisplayNumPoints
        {
            get;
            set;
        }


        #endregion

        #region Input from Post Processing function

        /// <summary>
        /// Clears the sweep counters so the counts from post processing and from this side start
        /// again together, for example after a restart or a settings change.
        /// </summary>
        void ResetSweepCount();

        /// <summary>
        /// Called by the "Sweep count comparison" logic in the post processing.
        /// Upon receiving this function call, the Rfda is aware a full IF sweep is
        /// completed on all IFBoards.  This informs Rfda of when the final PP data 
        /// is ready.  
        /// </summary>
        void FinalDataEndOfSweep();

        MTEnum.PortNumberEnum CurrentDrivingPort
        {
            get;
            set;
        }
        bool SynchronizeDisplay
        {
            get;
            set;
        }
        /// <summary>
        /// Sweeps a channel must complete before its data counts as final; changing it raises
        /// ChSweepCountNeededChangedEvent.
        /// </summary>
        int ChSweepCountNeeded
        {
            get;
            set;
        }
        /// <summary>
        /// Counts sweeps on this side. It is compared with the count from post processing to tell
        /// when final data is ready.
        /// </summary>
        int SweepCount
        {
            get;
            set;
        }
        int SweepStartCount
        {
            get;
            set;
        }
        /// <summary>
        /// Sweep count at the point FinalDataEndOfSweep last ran; it lags SweepCount until every IF
        /// board has finished.
        /// </summary>
        int FinalDataSweepCount
        {
            get;
            set;
        }

        /// <summary>
        /// Flag from Post Processing indication whether Rfda sweepcount and Post Processing (from DSP)
        /// sweepcount are currently synchronized.
        /// </summary>
        bool CheckSynchronized
        {
            get;
            set;
        }


        MTEnum.MTMeasParam MeasTranslationParam
        {
            get;
            set;
        }
        MTEnum.MTDC_Type DCParam
        {
            get;
            set;
        }

        /// <summary>
        /// Bit flags packed into a ushort, so at most 16 flags fit.
        /// </summary>
        ushort MeasBit
        {
            get;
        }
        #endregion

        #region for connection to IF boards

        /// <summary>
        /// Lock object shared with the IF board link; code that touches sweep counts from another
        /// thread should lock on this same object.
        /// </summary>
        object SynchObject
        {
            get;
        }

        #endregion

        #region for nwk power calibration (NwkPwrCalWorker) from IF Proc
        /// <summary>
        /// Index into the power sweep frequency list used during network power cal; only meaningful
        /// while that cal runs.
        /// </summary>
        int PwrSwpFreqIndex
        {
            get;
            set;
        }

        int PointIndex
        {
            get;
            set;
        }

        MTEnum.ChannelEnum ChanNum
        {
            get;
        }

        #endregion /// for nwk power calibration (NwkPwrCalWorker) from IF Proc

        MTEnum.SweepConversionType SweepConversion { get; }
        MTEnum.PortNumberEnum CurrentDrivingPortMate { get; }
    }


	
	/// <summary>
	/// Interface used for power calibration
	/// </summary>
	public interface IPowerCalibration
	{
		event EventHandler<OneParamEventArg<float>> CalPercentageChangeEvent;
		event EventHandler<OneParamEventArg<MTEnum.CalStatus>> CalAbortEvent;
        event EventHandler<OneParamEventArg<MTEnum.CalStatus>> PowerCalStatusEvent;
        event EventHandler<EventArgs> ProcessCalDataEvent;
        event EventHandler<OneParamEventArg<MTEnum.UserNotificationMessage>> UserNotification;
        event EventHandler<OneParamEventArg<MTEnum.CalStatus>> CalAbortCompleteEvent;

		/// <summary>
		/// One offset for each cal point; the count is expected to match NumberOfPoints.
		/// </summary>
		List<float> PowerOffsetTable
		{
			get;
			set;
		}

		IPowerMeterControl PowerMeter
		{
			get;
			set;
		}

		ITimeStamp CalTimeStamp
		{
			get;
		}

		MTEnum.PortNumberEnum PortNumber
		{
			get;
			set;
		}

		float SourceAttenuation
		{
			get;
			set;
		}

		/// <summary>
		/// Version of the power cal
		/// </summary>
		uint Version
		{
			get;
			set;
		}

		uint NumberOfPoints
		{
			get;
			set;
		}

		/// <summary>
		/// Save power cal data into file
		/// </summary>
		void saveCalDataFile(string strFileName);

		/// <summary>
		/// Requests an abort; CalAbortCompleteEvent reports when the abort has actually finished.
		/// </summary>
		void AbortCal();

		/// <summary>
		/// Runs the power cal and returns an int status; progress and aborts are reported through
		/// the events above.
		/// </summary>
		int Perform();
	}


	/// <summary>
	/// Interface for IEEE-488 communication with a power meter unit 
	/// used for power calibration for both Rohde and Schwarz and 
	/// Rendalor sensor.
	/// </summary>
	public interface IPowerMeter
	{
		event EventHandler<TwoParamEventArgs<MTEnum.PowerMeterError, MTEnum.DisplayInfoType>> PowerMeterErrorEvent;

		MTEnum.PowerMeterTypeEnum GetPowerMeterType();

		MTEnum.SuccessFailStatus GetMeterStatus(uint address, uint selection, out MTEnum.PowerMeterTypeEnum meterType);
	}

	/// <summary>
	/// Interface for controling both of SMB100A, NRVD, NRVS and Rendalor power sensor.
	/// </summary>
	public interface IPowerMeterControl
	{
		event EventHandler<TwoParamEventArgs<MTEnum.PowerMeterError, MTEnum.DisplayInfoType>> PowerMeterErrorEvent;

		/// <summary>
		/// Opens the instrument session at the given bus address and channel; returns false on
		/// failure, and the Close call must follow a successful open.
		/// </summary>
		bool PowerMeterInitSession(int a_PowerMeterAddress, MTEnum.PowerMeterChannel PMChannel);

		void PowerMeterCloseSession();

		/// <summary>
		/// The COM Port for the Rendalor power meter sensor.
		/// The value has to be set prior to performing power calibration.
		/// </summary>
		string COMPort
		{
			get;
			set;
		}

		/// <summary>
		/// PID number of the connected USB sensor.
		/// </summary>
		string SensorPID
		{
			get;
		}

		/// <summary>
		/// VID number of the connected USB sensor.
		/// </summary>
		string SensorVID
		{
			get;
		}

		/// <summary>
		/// The model number of the current connected power sensor.
		/// </summary>
		string ModelNumber
		{
			get;
		}

		/// <summary>
		/// The serial number of the current connected power sensor.
		/// The value has to be set manually.
		/// </summary>
		string SerialNumber
		{
			get;
			set;
		}

		/// <summary>
		/// The minimum frequency the power meter can operate at.
		/// </summary>
		double MinFrequency
		{
			get;
		}

		/// <summary>
		/// The maximum frequency the power meter can operate at.
		/// </summary>
		double MaxFrequency
		{
			get;
		}

		/// <summary>
		/// Connect to a Rendalor power sensor using the port name.
		/// </summary>
		/// <param name="COMPort">The port name of the USB device</param>
		bool Connect(string COMPort);

		/// <summary>
		/// Disconnect the curnret USB sensor.
		/// </summary>
		bool Disconnect();

		/// <summary>
		/// Replies come back as raw strings from the meter, and callers parse them; an empty or
		/// error reply is not turned into an exception here.
		/// </summary>
		string SendStart();

		string SendStop();

		/// <summary>
		/// Function that querys and returns the current power measurement.
		/// </summary>
		string GetPower();

		string RequestIDN();
		

		string GetTemperature();

		string ZeroSensor();

		/// <summary>
		/// Sets a new frequency on the power meter.
		/// The frequency should be less than the maximum frequncy
		/// and larger than the minimum frequency, otherwise, the
		/// frequency value will be just ignored.
		/// </summary> 
		/// <param name="freqInGHz"> The new frequency</param>
		string SetFrequency(double freqInGHz);


		/// <summary>
		/// Get the current frequency from the power meter.
		/// </summary>
		/// <returns>Return a string that contains the current frequency</returns>
		/// <example> 
		/// String retStr = pwrMeter.GetFrequency();
		///	double freq = Convert.ToDouble(retStr)/1e9;
		/// </example>
        /// <seealso cref="SetFrequency"/>
		string GetFrequency();

		
		/// <summary>
		/// Get the average power measurement, the measurement would be avaraged for a over numOfAverages measurments
		/// </summary>
		string GetAveragedPower(uint numOfAverages);

		/// <summary>
		/// The short value is handed to the meter as it stands; which modes are valid depends on
		/// the meter type.
		/// </summary>
		string SetDetectorMode( short detectorMode);
	}


	/// <summary>
	/// Chooses the setup loaded at power on; UserSavedSetupPath is only used when Type selects a
	/// user-saved setup.
	/// </summary>
	public interface IPowerOnSetup
	{
		event EventHandler<OneParamEventArg<MTEnum.PowerOnSetupEnum>> PowerOnSetupTypeChangedEvent;
		event EventHandler<OneParamEventArg<string>> UserSavedSetupPathChangedEvent;

		MTEnum.PowerOnSetupEnum Type
		{
			get;
			set;
		}

		string UserSavedSetupPath
		{
			get;
		}

		bool HasSavedSetupPath
		{
			get;
		}

		/// <summary>
		/// The path is set through a method rather than a property setter so that HasSavedSetupPath
		/// and the change event stay in step with it.
		/// </summary>
		void SetUserSavedSetupPath(string path);
	}


	#region "Power sweep"

	public interface IPowerSweepPortPower
	{
		MTEnum.PortNumberEnum PortNum
		{
			get;
		}

		float StartPower
		{
			get;
			set;
		}

		/// <summary>
		/// The Eff values are the settings after offset, attenuation and coupling limits are
		/// applied; they can differ from the requested Start, Stop and Single values.
		/// </summary>
		float EffStartPower
		{
			get;
		}

		float StopPower
		{
			get;
			set;
		}

		float EffStopPower
		{
			get;
		}

		float StepSize
		{
			get;
			set;
		}

		bool IsSinglePowerOn
		{
			get;
			set;
		}

		float PowerOffset
		{
			get;
			set;
		}

		float SinglePowerValue
		{
			get;
			set;
		}

		float EffSinglePowerValue
		{
			get;
		}

		IAttenuation Attenuation
		{
			get;
		}

		bool IsLinearCalOn
		{
			get;
			set;
		}

		ILinearPowerCalibration LinearPowerCal
		{
			get;
			set;
		}

		/// <summary>
		/// One entry per power step from StartPower to StopPower by StepSize; for example -10 to 0
		/// by 2 gives six entries.
		/// </summary>
		List<float> PowerList
		{
			get;
		}

		List<float> EffPowerListDisplay
		{
			get;
		}

		/// <summary>
		/// Index for each entry of PowerList, kept parallel to it.
		/// </summary>
		List<int> PowerIndexList
		{
			get;
		}
	    bool IsLinearCalApplied { get; }
	    float StartPowerAbove54G { get; set; }
	    float StopPowerAbove54G { get; set; }
	    float SinglePowerValueAbove54G { get; set; }
	    float StepSizeAbove54G { get; set; }
	    float EffStartPowerAbove54G { get; }
	    float EffStopPowerAbove54G { get; }
	    float EffSinglePowerAbove54G { get; }
	    INetworkExtractPowerCal NWExtractPowerCal { get; }
	}

	#endregion // powersweep


	#region "Power sweep port collection"

	public interface IPowerSweepPortPowerCollection
	{
		event EventHandler<PowerSweepEventArgs> PowerSweepRangeEvent;
		event EventHandler<PortRelatedParamEventArgs<bool>> SinglePowerModeChangedEvent;
		event EventHandler<PortRelatedParamEventArgs<float>> SinglePowerValueChangedEvent;
		event EventHandler<PortRelatedParamEventArgs<float>> PowerOffsetChangedEvent;
		event EventHandler<PortRelatedParamEventArgs<float>> StepSizeChangedEvent;
		event EventHandler UpdateEffRangeIfNeededEvent;
		event EventHandler<ThreeParamEventArgs<MTEnum.PortNumberEnum>> CurrentPortChangeEvent;
		event EventHandler<PortRelatedParamEventArgs<bool>> PortLinearCalModeEvent;

		IPowerSweepPortPower this[MTEnum.PortNumberEnum key]
		{
			get;
		}

		/// <summary>
		/// When the internal source power is coupled, a change on one port applies to all ports.
		/// </summary>
		bool IntSrcPowerIsCoupled
		{
			get;
		}

		IEnumerator<IPowerSweepPortPower> GetEnumerator();

		MTEnum.PortNumberEnum CurrentPortNum
		{
			get;
			set;
		}

		IPowerSweepPortPower CurrentPort
		{
			get;
		}

		/// <summary>
		/// Returns false if the file cannot be loaded, and then leaves the current linear cal as it
		/// is.
		/// </summary>
		bool LoadLinearCal(string filename);

	    event EventHandler<OneParamEventArg<int>> RFCombinerStateMismatchCalFileEvent;
	}

	#endregion // powersweep

	#region "Presetup"

	/// <summary>
	/// Same pattern as IPowerOnSetup, but applies on preset instead of at power on.
	/// </summary>
	public interface IPresetSetup
	{
		event EventHandler<OneParamEventArg<MTEnum.PresetSetupEnum>> PresetSetupTypeChangedEvent;
		event EventHandler<OneParamEventArg<string>> UserSavedSetupPathChangedEvent;

		MTEnum.PresetSetupEnum Type
		{
			get;
			set;
		}

		string UserSavedSetupPath
		{
			get;
		}
		bool HasSavedSetupPath
		{
			get;
		}
		void SetUserSavedSetupPath(string path);

	}

	#endregion

	public interface IRatioData
	{
		event EventHandler<PortRelatedParamEventArgs<IRatioData>> RatioData_ParametersSetDSPEvent;
		int NumPoints
		{
			get;
			set;
		}
		/// <summary>
		/// Holds NumPoints complex values; StartIndex and StopIndex select the part currently being
		/// filled.
		/// </summary>
		List<FloatComplex> DataBuffer
		{
			get;
			set;
		}
		int StartIndex
		{
			get;
			set;
		}
		int StopIndex
		{
			get;
			set;
		}
		/// <summary>
		/// One gain setting per point, parallel to DataBuffer.
		/// </summary>
		List<ushort> GainSetting
		{
			get;
			set;
		}
	    void ClearDataBuffer();
	}



	#region Rf Cal classes



	public interface IRcvrCal
	{
		
		MTEnum.MeasChannelEnum ReceiverType
		{
			get;
		}

		bool IsCalExist
		{
			get;
		}

		double CalStartFreq
		{
			get;
		}

		double CalStopFreq
		{
			get;
		}

		int CalNumFreq
		{
			get;
		}

		MTEnum.PortNumberEnum CalDrivingPort
		{
			get;
		}

		MTEnum.PortNumberEnum CalReceiverPort
		{
			get;
		}

		IHardwareCalStatus Status
		{
			get;
		}

		List<double> CalFreqList
		{
			get;
		}

		List<float> CalCoeffList
		{
			get;
		}

		/// <summary>
		/// These are the coefficients in use now; CalCoeffList holds those from the stored cal and
		/// can differ from them.
		/// </summary>
		List<float> CurrentCoefficientsList
		{
			get;
		}

		List<float> CalEffPwrUsed
		{
			get;
		}

		uint CalVersionNum
		{
			get;
		}

		/// <summary>
		/// Only decides whether the stored cal is applied; setting it does not remove the cal data.
		/// </summary>
		bool IsApply
		{
			get;
			set;
		}
	}

	

	public interface IRcvrCalModule
	{
        event EventHandler<ThreeParamEventArgs<MTEnum.MeasChannelEnum>> ReceiverTypeChangedEvent;
        event EventHandler<ThreeParamEventArgs<MTEnum.PortNumberEnum>> ReceiverPortChangedEvent;
        event EventHandler<ThreeParamEventArgs<MTEnum.PortNumberEnum>> DrivingPortChangedEvent;
        event EventHandler UpdateRcvrCalApplyEvent;
        event EventHandler<ThreeParamEventArgs<bool>> ApplyRcvrToSparamChangedEvent;
				
		MTEnum.MeasChannelEnum ReceiverTypeSelected
		{
			get;
			set;
		}

		MTEnum.PortNumberEnum DrivingPortSelected
		{
			get;
			set;
		}

		MTEnum.PortNumberEnum ReceiverPortSelected
		{
			get;
			set;
		}

		IRcvrCalPortCollection RcvrCalCoeffPorts
		{
			get;
		}

		IRcvrCal ActiveRcvrCal
		{
			get;
		}

		/// <summary>
		/// Starts a receiver cal for the given receiver, receiver port and source port; use
		/// InRcvrCalState and CalCompleteAutoEvent to follow it.
		/// </summary>
		void PerformRcvrCal(MTEnum.MeasChannelEnum rvrType, MTEnum.PortNumberEnum rcvrPort, MTEnum.PortNumberEnum srcPort);

		bool InRcvrCalState
		{
			get;
		}

		/// <summary>
		/// A ManualResetEvent stays signalled until reset, so every waiter wakes and later waits
		/// return at once until the next cal resets it.
		/// </summary>
		ManualResetEvent CalCompleteAutoEvent
		{
			get;
		}

		bool SaveCal(string pathName);

		bool LoadCal(string pathName);

		bool ApplyRcvrToSparam
		{
			get;
			set;
		}

		List<double> RcvrFreqList
		{
			get;
		}
	    event EventHandler CompleteNeededMeasurementEvent;
	    void SetNoiseFigureCalStatus();
	    void AbortCal();
	    void PerformNoiseCal(MTEnum.MeasChannelEnum measChannel, MTEnum.PortNumberEnum port, MTEnum.PortNumberEnum targetPort);
	    bool InSettingUpForRcvrCal { get; }
	    double GetNoiseCalValue(int index, MTEnum.PortNumberEnum port);
	}

	public interface IRcvrCalPort
	{
		IRcvrCal TestRcvrCal
		{
			get;
		}

		IRcvrCal RefRcvrCal
		{
			get;
		}
	    IRcvrCal NoiseRcvrCal { get; }
	}

	public interface IRcvrCalPortCollection
	{
		IRcvrCalPort this[MTEnum.PortNumberEnum key]
		{
			get;
		}

		IEnumerator<IRcvrCalPort> GetEnumerator();

		int Count
		{
			get;
		}
	}

	#endregion // Rf Cal classes

	
	/// <summary>
	/// RF Cal Coefficient interface/API
	/// </summary>
	public interface IRFCalCoefficient
	{
		int NumPoints
		{
			get;
			set;
		}

		List<FloatComplex> DataValue
		{
			get;
			set;
		}

		MTEnum.ErrorTerms TermId
		{
			get;
		}

		 
	}

	/// <summary>
	/// RF Cal Coefficient collection interface/API
	/// </summary>
	public interface IRFCalCoefficientCollection
	{
		int NumPoints
		{
			get;
			set;
		}

		int Count
		{
			get;
		}

		IRFCalCoefficient this[MTEnum.ErrorTerms key]
		{
			get;
			set;
		}

		List<double> FrequencyList
		{
			get;
		}
		
		/// <summary>
		/// Resizes every term to numPoint; existing data may be lost or padded.
		/// </summary>
		void Resize(int numPoint);

		IHardwareCalStatus CalInfo
		{
			get;
		}

		string SerialNumber
		{
			get;
		}
		/// <summary>
		/// Serial number tied to the second hardware unit, kept next to SerialNumber for checking
		/// the cal.
		/// </summary>
		string SerialNumberK2
		{
			get;
		}
	}

	public interface IRFPowerSweepPort
	{
		float PowerOffset
		{
			get;
		}

		float StartPower
		{
			get;
		}

		float StopPower
		{
			get;
		}

		float SinglePowerValue
		{
			get;
		}

		bool IsSinglePowerOn
		{
			get;
		}

		int RefAttenuator
		{
			get;
		}

		int TestAttenuator
		{
			get;
		}

		int Attenuator3
		{
			get;
		}

		int Attenuator4
		{
			get;
		}

		List<float> PowerList
		{
			get;
		}

		List<int> PowerIndexList
		{
			get;
		}

		/// <summary>
		/// False means the port's settings cannot be used for a power cal as they stand.
		/// </summary>
		bool ValidForCal
		{
			get;
		}

		MTEnum.PortNumberEnum PortNum
		{
			get;
		}
	}

	public interface IRFPowerSweepPortPowerCollection
	{
		/// <summary>
		/// If true, the ports have to share power settings during cal, whatever Coupled says at the
		/// moment.
		/// </summary>
		bool MustBeCoupled
		{
			get;
		}

		int NumPortUsedDuringCal
		{
			get;
		}

		bool Coupled
		{
			get;
		}

		bool AllValidPortInSinglePower
		{
			get;
		}

		int NumPoints
		{
			get;
		}

		/// <summary>
		/// Point count used temporarily while a cal is being set up; compare NumPoints.
		/// </summary>
		int TempNumPoints
		{
			get;
		}

		/// <summary>
		/// Point count with single-power ports left out.
		/// </summary>
		int NonSinglePwrNumPoints
		{
			get;
		}

		IRFPowerSweepPort this[MTEnum.PortNumberEnum key]
		{
			get;
		}

		double FrequencyUsed
		{
			get;
		}

		List<int> CalIndexList
		{
			get;
		}

		IEnumerator<IRFPowerSweepPort> GetEnumerator();

		int MaxPorts
		{
			get;
		}
	}

	public interface IRecipOrthoCollection
	{
		int NumPoints
		{
			get;
			set;
		}
		int Count
		{
			get;
		}
		IRatioData this[MTEnum.RecipOrthoTableEnum key]
		{
			get;
		}
		/// <summary>
		/// Named shortcuts to the same tables the enum indexer returns.
		/// </summary>
		IRatioData AxBx_YDriving
		{
			get;
		}
		IRatioData AyBy_XDriving
		{
			get;
		}
		IRatioData SXX
		{
			get;
		}
		IRatioData SXY
		{
			get;
		}
		IRatioData SYX
		{
			get;
		}
		IRatioData SYY
		{
			get;
		}
	}

	public interface IResponse : IResponseSetting
	{
		event EventHandler ResponseNumerEvent;
		event EventHandler ResponseDenomEvent;
		event EventHandler ResponseDrivingPortEvent;

		IRatioData DataInterface
		{
			get;
		}
		
		List<FloatComplex> DataBuffer
		{
			get;
			set;
		}
	    uint ReceiverPort { get; }
	}

	public interface IResponseSetting
	{
		MTEnum.ParamDefEnum Numerator
		{
			get;
			set;
		}

		MTEnum.ParamDefEnum Denominator
		{
			get;
			set;
		}

		MTEnum.PortNumberEnum DrivingPort
		{
			get;
			set;
		}

		MTEnum.ResponseEnum ParamName
		{
			get;
		}

		String Label
		{
			get;
			set;
		}
	}

	#region Power Cal

	#region "Power calibration for Source"

	/// <summary>
	/// Interface for reading power cal for IF(NW) and SQM
	/// </summary>
	public interface ISQMPowerCal
	{
		event EventHandler<OneParamEventArg<MTEnum.CalStatus>> CalStatusEvent;
		event EventHandler<OneParamEventArg<MTEnum.CalStatus>> CalAbortCompleteEvent;
		event EventHandler<OneParamEventArg<float>> PercentageCompleteChangeEvent;
		event EventHandler<TwoParamEventArgs<MTEnum.PowerMeterError, MTEnum.DisplayInfoType>> PowerMeterErrorEvent;
		event EventHandler<DisplayInfoOneParamEventArgs<double>> SqmPowerCalDisplayInfoWithDoubleValueEvent;

		/// <summary>
		/// AutoResetEvent: each completed cal releases exactly one waiting thread, so two threads
		/// waiting on the same cal will not both wake.
		/// </summary>
		AutoResetEvent CalCompleteAutoEvent
		{
			get;
		}

		void Perform();

		void AbortCal();

		bool SaveCal(string fileName);

		bool LoadCal(string fileName);

		float PercentageComplete
		{
			get;
		}

		MTEnum.PowerMeterChannel PowerMeterChannel
		{
			get;
		}

		IHardwareCalStatus CalInfo
		{
			get;
		}



		/// <summary>
		/// Check this before calling Perform, because the current configuration may not allow an
		/// SQM cal.
		/// </summary>
		bool IsSQMPowerCalAllowed();



	}

	public interface ISQMPowerCalCollection
	{
		ISQMPowerCal this[MTEnum.IntSrcEnum key]
		{
			get;
		}

		IEnumerator<ISQMPowerCal> GetEnumerator();

		int Count
		{
			get;
		}
	}

	#endregion // "Power calibration for Source"

	#endregion 

	/// <summary>
	/// Upper and Lower fields describe the two scale areas used when a graph is split.
	/// </summary>
	public interface IScaleFactor
	{
		/// <summary>
		/// Reference line is a graticule division index; ReferenceValue is the value drawn on that
		/// line.
		/// </summary>
		int ReferenceLine
		{
			get;
			set;
		}
		float ReferenceValue
		{
			get;
			set;
		}
		/// <summary>
		/// Value per division; for example 10 dB per division with a reference of 0 at line 5 puts
		/// line 6 at -10.
		/// </summary>
		float Resolution
		{
			get;
			set;
		}

		int LowerReferenceLine
		{
			get;
			set;
		}
		float LowerReferenceValue
		{
			get;
			set;
		}
		float LowerResolution
		{
			get;
			set;
		}
	}

	public interface IScaling
	{
		event EventHandler ResolutionEvent;
		event EventHandler ReferenceValueEvent;
		event EventHandler PhaseOffsetEvent;
		event EventHandler ReferenceLineEvent;
		event EventHandler LowerResolutionEvent;
		event EventHandler LowerReferenceValueEvent;
		event EventHandler LowerReferenceLineEvent;
        event EventHandler<ThreeParamEventArgs<bool>> PhaseUnWrappingModeEvent;
        event EventHandler<TwoParamEventArgs<MTEnum.SmithChartScaling, MTEnum.SmithType>> SmithChartScalingEvent;

		float Resolution
		{
			get;
			set;
		}

		float LowerResolution
		{
			get;
			set;
		}

		float ReferenceValue
		{
			get;
			set;
		}

		float LowerReferenceValue
		{
			get;
			set;
		}

		float PhaseOffset
		{
			get;
			set;
		}

		bool PhaseUnWrappingMode
		{
			get;
			set;
		}

		int ReferenceLine
		{
			get;
			set;
		}

		int LowerReferenceLine
		{
			get;
			set;
		}

		/// <summary>
		/// Sets Resolution and ReferenceValue from the current data, and these raise their change
		/// events.
		/// </summary>
		void Autoscale();

        /// <summary>
        /// One saved scale for each graph type, so switching graph type brings back that type's own
        /// scaling.
        /// </summary>
        IDictionary<MTEnum.GraphTypeEnum, IScaleFactor> ScaleFactors
        {
            get;
        }

        MTEnum.SmithChartScaling SmithImpedanceScaling
        {
            get;
            set;
        }

        MTEnum.SmithChartScaling SmithAdmittanceScaling
        {
            get;
            set;
        }
        System.Drawing.PointF GetSmithCenterforGraphType(bool isDefault);
        void SetSmithCenterforGraphType(System.Drawing.PointF center, MTEnum.GraphTypeEnum graphType);
        void UpdateSmithCenterforChangesinImpedance();
    }

    #region "Self Test"
	public interface ISelfTest
	{
		event EventHandler<OneParamEventArg<MTEnum.CalStatus>> CalAbortCompleteEvent;
		event EventHandler<OneParamEventArg<float>> PwrUpPercentageCompleteChangeEvent;
		event EventHandler<SelfTestEventArgs> IndividualTestStatusEvent;
        event EventHandler<OneParamEventArg<MTEnum.CalStatus>> FinalSelfTestResultEvent;

        /// <summary>
        /// An AutoResetEvent lets through one waiter per Set, so only one thread can wait on each
        /// self-test completion; a second waiter blocks until the next run.
        /// </summary>
        AutoResetEvent SelfTestCompleteEvent
		{
			get;
		}

		/// <summary>
		/// Shows that a request was issued; it has to be cleared again by whoever finishes handling
		/// the request.
		/// </summary>
		bool SelfTestRequestSent
		{
			get;
			set;
		}

		MTEnum.CalStatus TestResult
		{
			get;
		}

        IDictionary<MTEnum.HardwareModuleTypeEnum, bool> HardwareModuleTable
        {
            get;
        }

		float PercentageComplete
		{
			get;
		}

		void Perform();

		void Perform(MTEnum.SelfTestType type);

		/// <summary>
		/// Runs one self-test pass of the given type; the requestor says who asked, which can shape
		/// what happens once the pass ends.
		/// </summary>
		void SelfTestWorker(MTEnum.SelfTestType type, SelfTestRequestor requestor);

		/// <summary>
		/// Kept apart from the test run so the caller decides when to act on the final result,
		/// after FinalSelfTestResultEvent has been raised.
		/// </summary>
		void HandlePostSelfTestBehavior();

		void PerformAllMod();

		void AbortCal();

		MTEnum.SelfTestType SelfTestType
		{
			get;
		}

		/// <summary>
		/// SelfTestsResultsK holds results for a different hardware family; read the one that
		/// matches the model.
		/// </summary>
		ISelfTestConfig SelfTestsResults
		{
			get;
		}
        ISelfTestConfig SelfTestsResultsK
        {
            get;
        }

	}

    public interface ISelfTestConfig
    {
        /// <summary>
        /// The hardware families use separate tables keyed by their own enums; only the table for
        /// the fitted hardware is filled.
        /// </summary>
        IDictionary<MTEnum.SelfTestNameEnum, SelfTestEventArgs> SelfTests
        {
            get;
        }

        IDictionary<MTEnum.SelfTestNameEnumKrakatoa, SelfTestEventArgs> SelfTestsK
        {
            get;
        }

        IDictionary<MTEnum.SelfTestNameEnumKrakatoa, SelfTestEventArgs> SelfTestsK2
        {
            get;
        }

        IDictionary<MTEnum.SelfTestNameEnumKittyHawk, SelfTestEventArgs> SelfTestsKitty
        {
            get;
        }

        IDictionary<MTEnum.SelfTestNameEnumONEPort, SelfTestEventArgs> SelfTestsONEPort
        {
            get;
        }

        MTEnum.CalStatus OverallPass
        {
            get;
        }



    }

	#endregion


    public interface ISnPSetups
    {
        MTEnum.S1PPortEnum S1PPort
        {
            get;
            set;
        }

        MTEnum.S2PPortEnum S2PPort
         {
             get;
             set;
         }

        MTEnum.S3PPortEnum S3PPort
         {
             get;
             set;
         }

        bool IsS2PPortSwapping { get; set; }
        bool SaveGatedData { get; set; }
        bool SaveSmoothingData { get; set; }
        bool SaveTraceMathData { get; set; }
        MTEnum.SnPInterpolationType InterpolationType { get; set; }

        // Passivity and causality enforcement of written SnP data.
        bool MakePassive { get; set; }
        bool MakeCausal { get; set; }
        bool PassivityFirst { get; set; }
        double PassivityTolerance { get; set; }
        bool IsHarmonicSweep { get; }
        void MakePassiveFailed(bool warning);
        void MakeCausalFailed(bool warning);

        IDictionary<MTEnum.PortNumberEnum, MTEnum.PortNumberEnum> S4PPortsAssignment { get; }
        IDictionary<MTEnum.S3PPortEnum, IDictionary<MTEnum.PortNumberPlacement, MTEnum.PortNumberEnum>> S3PPortsAssignment { get; }
        void TriggerS4PPortEvent();
        void TriggerS3PPortEvent(MTEnum.S3PPortEnum s3pSetup);
        string GetCurrentS4PPortAssignment();
        string GetCurrentS3PPortAssignment(MTEnum.S3PPortEnum s3pSetup);

        event EventHandler<OneParamEventArg<bool>> IsS2PSwapPortEvent;
        event EventHandler<OneParamEventArg<bool>> SaveGatedDataChangeEvent;
        event EventHandler<OneParamEventArg<bool>> SaveSmoothingDataChangeEvent;
        event EventHandler<OneParamEventArg<bool>> SaveTraceMathDataChangeEvent;
        event EventHandler<OneParamEventArg<MTEnum.SnPInterpolationType>> SnPInterpolationTypeChangeEvent;
        event EventHandler<TwoParamEventArgs<bool, double>> PassivityParameterChangeEvent;
        event EventHandler<TwoParamEventArgs<bool, double>> CausalityParameterChangeEvent;
        event EventHandler<TwoParamEventArgs<bool, double>> PassivityFirstParameterChangeEvent;
        event EventHandler<OneParamEventArg<double>> ToleranceParameterChangeEvent;
    }

	/// <summary>
	/// Interface for source cal
	/// </summary>
	public interface ISourceCal
	{
		event EventHandler<OneParamEventArg<MTEnum.CalStatus>> CalStatusEvent;
		event EventHandler<OneParamEventArg<MTEnum.CalStatus>> CalAbortCompleteEvent;
		event EventHandler<OneParamEventArg<float>> PercentageCompleteChangeEvent;

		/// <summary>
		/// AutoResetEvent: each completed cal releases one waiter only; a waiter that arrives after
		/// the signal was consumed blocks until the next cal.
		/// </summary>
		AutoResetEvent CalCompleteAutoEvent
		{
			get;
		}

		void Perform();

		void AbortCal();

		bool SaveCal(string fileName);

		bool LoadCal(string fileName);

		float PercentageComplete
		{
			get;
		}

		IHardwareCalStatus CalInfo
		{
			get;
		}
	    event EventHandler<OneParamEventArg<MTEnum.SourcePreTuneCalState>> SourcePreTuneCalStateChangeEvent;
	    event EventHandler<TwoParamEventArgs<MTEnum.SourcePreTuneCalState, MTEnum.CalStatus>> SourcePreTuneCalStatusEvent;
	}

	#region "Sparams"
		#region ISparamData
        /// <summary>
        /// Interface for sparam container
        /// </summary>
		public interface ISparamDataCollection
		{
			int NumPoints
			{
				get;
				set;
			}
			int Count
			{
				get;
			}
			IRatioData this[MTEnum.SparamTableEnum key]
			{
				get;
				set;
			}
		}
		#endregion // ISparamData
	#endregion // Sparams

    #region "Src Initialization values"

    public interface ISrcInitializationCollection
    {
        /// <summary>
        /// Indexed by an int position; must lie between 0 and Count - 1.
        /// </summary>
        ISrcInitializationValue this[int key]
        {
            get;
        }

        IEnumerator<ISrcInitializationValue> GetEnumerator();

        int Count
        {
            get;
        }
    }

    public interface ISrcInitializationValue
    {
        uint Value
        {
            get;
            set;
        }
    }

    #endregion // "Src Initilaization values"

	#region Statistic class
	public interface IStatistic
	{

		/// <summary>
		/// Turn on/off display statistic info
		/// </summary>
		/// <returns> True if display is on, false otherwise </returns>
		bool IsStatisticDisplay
		{
			get;
			set;
		}

		/// <summary>
		/// Gets the Statistic range
		/// </summary>
		/// <returns> An enumeration representing the current statistic range</returns>
		MTEnum.StatisticRangeEnum StatisticRange
		{
			get;
		}

		/// <summary>
		/// Gets the mean value of the upper range
		/// </summary>
		float UpperMeanValue
		{
			get;
		}

		/// <summary>
		/// Gets the deviation value of the upper range
		/// </summary>
		float UpperStdDeviationValue
		{
			get;
		}

		/// <summary>
		/// Gets the peak to peak value of the upper range
		/// </summary>
		float UpperPeakToPeakValue
		{
			get;
		}

		/// <summary>
		/// Gets the mean value of the lower range
		/// </summary>
		float LowerMeanValue
		{
			get;
		}

		/// <summary>
		/// Gets the deviation value of the lower range
		/// </summary>
		float LowerStdDeviationValue
		{
			get;
		}

		/// <summary>
		/// Gets the peak to peak value of the lower range
		/// </summary>
		float LowerPeakToPeakValue
		{
			get;
		}

		IStatisticDisplayInfo StatisticReadout
		{
			get;
		}
	}

	/// <summary>
	/// Represents a pass/fail format for each statistic value
	/// </summary>
	public interface IStatisticDisplayInfo
	{

		string RangeReadout
		{

			get;
		}

		string UpperMeanReadoutWHeading
		{

			get;
		}

		string UpperMeanReadout
		{
			get;
		}

		string UpperDeviationReadoutWHeading
		{
			get;
		}

		string UpperDeviationReadout
		{
			get;
		}

		string UpperPeakToPeakReadoutWHeading
		{
			get;
		}

		string UpperPeakToPeakReadout
		{

			get;
		}

		// lower range
		string LowerMeanReadoutWHeading
		{
			get;
		}

		string LowerMeanReadout
		{
			get;
		}

		string LowerDeviationReadoutWHeading
		{
			get;
		}

		string LowerDeviationReadout
		{
			get;
		}

		string LowerPeakToPeakReadoutWHeading
		{
			get;
		}

		string LowerPeakToPeakReadout
		{
			get;
		}

		string TableReadout
		{
			get;
		}
	}

    #endregion // Statistic class

	#region SubChannel
    public interface ISubChannelCollection
    {
        IEnumerator<ISubChannel> GetEnumerator();
    }

    public interface ISubChannel
    {
        MTEnum.ChannelSubChannelLayoutEnum Layout
        {
            get;
            set;
        }
        bool IsVisible
        {
            get;
            set;
        }
        ITraceCollection GetAssociatedTraceCollection();
    }
	#endregion // subchannel

    #region SweepTime Delay

    public interface ISweepTime
    {
        event EventHandler<ThreeParamEventArgs<double>> SweepTimeChangeEvent;
        event EventHandler<ThreeParamEventArgs<MTEnum.SweepTimeType>> SweepTimeModeEvent;
        event EventHandler<ThreeParamEventArgs<MTEnum.SweepDelayType>> SweepDelayTypeEvent;
        event EventHandler<ThreeParamEventArgs<double>> SweepDelayChangeEvent;
        event EventHandler<ThreeParamEventArgs<bool>> DisplaySweepTimeChangeEvent;
        event EventHandler<ThreeParamEventArgs<bool>> EnableSweepTimeChangeEvent;
        event EventHandler<ThreeParamEventArgs<bool>> DelayPerPointModeChangeEvent;

        bool DisplaySweepTime
        {
            get;
            set;
        }

        bool EnableSweepTime
        {
            get;
            set;
        }

        /// <summary>
        /// True = delay/trigger 
        /// false = delay/frequency
        /// </summary>
        bool EnableDelayPerPoint
        {
            get;
            set;
        }

        double SweepTimeValue
        {
            get;
            set;
        }

        double SweepDelay
        {
            get;
            set;
        }

        MTEnum.SweepTimeType SweepTimeMode
        {
            get;
            set;
        }

        MTEnum.SweepDelayType SweepDelayType
        {
            get;
            set;
        }
        double BeginSweepSweepDelay { get; set; }
        double AfterLoadPulseSweepDelay { get; set; }
        double AfterPhaseLockedSweepDelay { get; set; }
    }

    #endregion SweepTime

    #region "System Color"

    public interface ISystemColorConfig
    {
        bool IsInvertColor
        {
            get;
            set;
        }

        /// <summary>
        /// Each element has a Normal and an Invert colour, and IsInvertColor decides which one is
        /// shown.
        /// </summary>
        Color BackgroundNormal
        {
            get;
            set;
        }

        Color BackgroundInvert
        {
            get;
            set;
        }

        Color GraticuleMainNormal
        {
            get;
            set;
        }

        Color GraticuleMainInvert
        {
            get;
            set;
        }

        Color GraticuleSubNormal
        {
            get;
            set;
        }

        Color GraticuleSubInvert
        {
            get;
            set;
        }

        Color LimitLineNormal
        {
            get;
            set;
        }

        Color LimitLineInvert
        {
            get;
            set;
        }

        Color MarkerNormal
        {
            get;
            set;
        }

        Color MarkerInvert
        {
            get;
            set;
        }

        Color GCIndicatorNormal
        {
            get;
            set;
        }

        Color GCIndicatorInvert
        {
            get;
            set;
        }

        ITraceColorCollection TraceColors
        {
            get;
            set;
        }

        /// <summary>
        /// Changes every colour, so expect many change events.
        /// </summary>
        void ResetColorToDefault();

        event EventHandler<OneParamEventArg<bool>> IsInvertColorChangeEvent;
        event EventHandler<OneParamEventArg<Color>> BackgroundNormalChangeEvent;
        event EventHandler<OneParamEventArg<Color>> BackgroundInvertChangeEvent;
        /// <summary>
        /// Graticule events carry the main colour and the sub colour together.
        /// </summary>
        event EventHandler<TwoParamEventArgs<Color, Color>> GraticuleNormalChangeEvent;
        event EventHandler<TwoParamEventArgs<Color, Color>> GraticuleInvertChangeEvent;
        event EventHandler<OneParamEventArg<Color>> LimitLineNormalChangeEvent;
        event EventHandler<OneParamEventArg<Color>> LimitLineInvertChangeEvent;
        event EventHandler<OneParamEventArg<Color>> MarkerNormalChangeEvent;
        event EventHandler<OneParamEventArg<Color>> MarkerInvertChangeEvent;
        event EventHandler<OneParamEventArg<Color>> GCIndicatorNormalChangeEvent;
        event EventHandler<OneParamEventArg<Color>> GCIndicatorInvertChangeEvent;
        /// <summary>
        /// Trace events carry the colour and the trace index.
        /// </summary>
        event EventHandler<TwoParamEventArgs<Color, int>> TraceNormalChangeEvent;
        event EventHandler<TwoParamEventArgs<Color,int>> TraceInvertChangeEvent;
        event EventHandler<TwoParamEventArgs<Color, int>> MemTraceNormalChangeEvent;
        event EventHandler<TwoParamEventArgs<Color, int>> MemTraceInvertChangeEvent;

        System.Collections.Generic.IList<ILimitLineColor> LimitLineColorList { get; }
    }

    #endregion //"System Color"

    #region "System configuration"
    /// <summary>
    /// Interface controlling all the system configurations
    /// </summary>
    public interface ISystemConfiguration
    {
        event EventHandler ModelTypeChangeEvent;
        event EventHandler SerialNumChangeEvent;
        event EventHandler SystemPortConnectorChangeEvent;
        event EventHandler<OneParamEventArg<string>> SystemOptionChangedEvent;
        event EventHandler<OneParamEventArg<MTEnum.NumPointSetupEnum>> NumPointSelectionChangedEvent;

        IExtTestSetInfo ExtTestSetInfo
        {
            get;
        }
        IAvailableOptions OptionsAvailable
        {
            get;
        }
        MTEnum.Model ModelType
        {
            get;
            set;
        }
        String OptionStr
        {
            get;
            set;
        }
        String KeyOne
        {
            get;
            set;
        }
        String KeyTwo
        {
            get;
            set;
        }
        /// <summary>
        /// Read-only value derived inside the configuration and used with the keys and option
        /// string.
        /// </summary>
        String Scramble
        {
            get;
        }
        MTEnum.SystemOptionBitMask OptionMask
        {
            get;
        }
        String InstrumentSettingPassword
        {
            get;
            set;
        }
        String Pswd
        {
            get;
        }
        String AdminPassword
        {
            get;
            set;
        }
        String SerialNum
        {
            get;
            set;
        }
       
       String ExternalSerialNum
        {
            get;
            set;
        }
        String SerialNumK2
        {
            get;
            set;
        }

        String SerialNumMolly
        {
            get;
            set;
        }

        double LowSrcFreq
        {
            get;
        }
        /// <summary>
        /// Returns the USB low src freq for 1 port type and 2 port type
        /// new method is required for 4000 series, to return the correct low src freq
        /// </summary>
        double ActiveChannelLowSrcFreq
        {
            get;
        }
        /// <summary>
        /// The Fudge values are the margins kept next to the nominal frequency limits.
        /// </summary>
        double LowSrcFreqFudge
        {
            get;
        }
        double HighSrcFreq
        {
            get;
        }
        /// <summary>
        /// Returns the actual ChannelHighSrcFreq based on the state of the RF mod status command (0 or 1)
        /// and also the model type and options on the model type
        /// </summary>
        double ActiveChannelHighSrcFreq
        {
            get;
        }

        double HighSrcFreqFudge
        {
            get;
        }
        double LowRcvrFreq
        {
            get;
        }
        double LowRcvrFreqFudge
        {
            get;
        }
        double HighRcvrFreq
        {
            get;
        }
        double HighRcvrFreqFudge
        {
            get;
        }
        float MaxSrcPower
        {
            get;
        }
        float MinSrcPower
        {
            get;
        }
        float DfltSrcPower
        {
            get;
        }
        MTEnum.SystemConnector PortsConnector
        {
            get;
        }
        int MaxAttenuation
        {
            get;
        }
        String VersionNumber
        {
            get;
        }

        String LastBackwardCompatibleVersionNumber
        {
            get;
        }

        /// <summary>
        /// Gets the version number of the DSP.
        /// This value is set in power on setup and will not return updated value until next power on.
        /// </summary>
        String DSPVersionNumber
        {
            get;
        }

        String BackplaneFPGAVersion
        {
            get;
            set;
        }

        bool IsKittyFWMMD
        {
            get;
        }

        ///<summary>
        ///Gets the LO cal version number of the DSP.
        /// </summary>
        String LOCalVersion
        {
            get;
            set;
        }

        /// <summary>
        /// Gets the Maximum number of internal port available on the system
        /// </summary>
        MTEnum.PortNumberEnum MaxInternalPort
        {
            get;
        }
        /// <summary>
        /// Gets the maximum number of port available on the system
        /// when the External test set is on.
        /// </summary>
        MTEnum.PortNumberEnum MaxPortAvailableWithExtTestSet
        {
            get;
        }
        /// <summary>
        /// Adding to make indexing easier in many places
        /// Gets the Maximum number of internal port available on the system
        /// </summary>
        int MaxInternalPortIntVal
        {
            get;
        }
        /// <summary>
        /// Adding to make indexing easier in many places
        /// Gets the maximum number of port available on the system
        /// when the External test set is on.
        /// </summary>
        int MaxPortsAvailableWithExtTestSetIntVal
        {
            get;
        }
        /// <summary>
        /// Gets the maximum number of point available on the system
        /// </summary>
        int MaxNumPointAvailable
        {
            get;
        }
        /// <summary>
        /// Gets the maximum number of channel available on the system
        /// </summary>
        int MaxChannelAvailable
        {
            get;
        }

        /// <summary>
        /// Changes MaxNumPointAvailable and raises NumPointSelectionChangedEvent.
        /// </summary>
        void SetMaxNumPointSetup(MTEnum.NumPointSetupEnum type);
        
        /// <summary>
        /// Is 100k opton on?
        /// </summary>
        bool Is100KSetup
        {
            get;
        }

        bool IsExternalPortsTestSetOn
        {
            get;
        }

        MTEnum.InstrumentType InstrumentType
        {
            get;
        }

        /// <summary>
        /// Address is passed by ref and may be changed to the address that was actually found.
        /// </summary>
        MTEnum.QueryStatus ConfigExtTestSet(ref int address);

        /// <summary>
        /// Switches simulated external test set use on or off, so ConfigExtTestSet can run without
        /// hardware.
        /// </summary>
        void SetExtTestSetSimulateVar(bool simulate);
        
        /// <summary>
        /// Gets the current instrument setting from DSP and sets it in the Middletier.
        /// </summary>
        void GetInstrumentSettingFromDsp();

        void PopulateSerialNumber();

        /// <summary>
        /// Asks one channel's DSP for its version, unlike DSPVersionNumber, which is cached at
        /// power on.
        /// </summary>
        string GetDSPVersionNumber(MTEnum.ChannelEnum ch);

        /// <summary>
        /// When false, the firmware versions do not match and the instrument may refuse to operate.
        /// </summary>
        bool FWVersionsCompatible
        {
            get;
            set;
        }

        bool FTDIBackPlaneAvailable
        {
            get;
            set;
        }

        bool IsKitty1U
        {
            get;
            set;
        }

        double CondorLowFreq { get; }
        double CondorHighFreq { get; }
        string AutocalUSBSerialNum { get; set; }
        string AutocalComPort { get; set; }
        SortedList<string, string> USBAutocals { get; }
        /// <summary>The number of internal synthesizer sources the DSP's measurement config holds.</summary>
        int MaxSyntIntSrcCount { get; }
        /// <summary>A modular broadband option (080, 084 or 086) is installed.</summary>
        bool IsModularBBOptionAvailableForBroadBand { get; }
        /// <summary>The test port a power cal made through the RF combiner (option 032) levels at.</summary>
        MTEnum.PortNumberEnum ConvertCombinerPortToDSPPort(MTEnum.PortNumberEnum combinerPort);
    }
	#endregion // System configuration

	#endregion // Power Cal
}
