/*
 * Holds the per-channel application state that concrete applications share: sweep objects, the
 * trace collection, configuration, the post-processing chain, and the source and test-set controls
 * that depend on installed options. It also serializes the recallable part of that state. Property
 * setters apply a change, set flags on the application's action class, call SettingChanges, and
 * then raise a client event carrying the value, channel number and application name. The
 * configuration-type and sweep-type setters roll back on failure. Run works under the
 * post-processing parameters' lock: it derives the index range to process, drains pending trace
 * changes, keeps the hardware polled, and then runs the post-processing chain. Commit and
 * ExecuteScript enqueue the system and application action classes and raise commit events.
 */
using VNAException = AC_MiddleTierPublic.VNAException;
namespace AC_MiddleTier.Impl
{
	using System;
	using System.Collections.Generic;
	using System.Runtime.Serialization;

	using AC_MiddleTierPublic;
	using AC_MiddleTier.Impl.Sweep;
	using AC_MiddleTier.Impl.ActionClass;
	using AC_MiddleTier.Impl.Validation;
	using AC_MiddleTier.Impl.PostProcessing;
	using AC_MiddleTierPublic.VNAException;
	using AC_MiddleTierPublic.Sweep;
	using AC_MiddleTierPublic.PostProcessing;
	using RalleRa;

	/// <summary>
	/// Serialized through ISerializable, so the serialization constructor and GetObjectData
	/// exchange named values, and a key written by one must be read under the same name by the
	/// other. Concrete applications supply the post-processing list, four-port allocation, file
	/// save and recall, and graph dither.
	/// </summary>
	[System.Serializable()]
	internal abstract class ApplicationBase : IIApplicationBase, System.Runtime.Serialization.ISerializable, IDisposable
	{

		
		#region protected variables

		private ChannelLimitController channelLimitController = null;

		// derrived classes share the same reference of these objects
		protected IIApplicationAccessPoint channelComponents = null;
		protected ILinearFrequencySweep linearFrequencySweep = null;
		protected ILinearPowerSweep linearPowerSweep = null;
		/// <summary>
		/// Flags set on this action class record what must be resent. SettingChanges and Enqueue on
		/// it push that work out. The AppActionClass setter keeps this instance subscribed to its
		/// OnSettingChanges at most once per assignment.
		/// </summary>
		protected IIActionClass appAction = null;
		protected IICommonAppConfig appConfig = null;
		// to validate user input 
		protected Validator<MTEnum.ChannelEnum> channelNumberValidator = null;
		/// <summary>
		/// appName and channelNumber identify this application in every client event and in the
		/// Markers lookup. channelNumber also selects WorkingChan and the channel used by the
		/// NIMetrology checks in SetAppConfigType.
		/// </summary>
		protected MTEnum.ApplicationEnum appName;
		protected MTEnum.ChannelEnum channelNumber;

		protected ITraceCollection  traceCollection = null;
		/// <summary>
		/// Records the last order given to PostProcessingPriority. It is stored only after the
		/// processing list has been rebuilt and linked.
		/// </summary>
		protected MTEnum.PostProcessingTypeEnum postProcessingOrder;
		/// <summary>
		/// Also the value kept after deserialization when the saved state has no GroupDelayOrder
		/// key, because field initializers run before the serialization constructor body.
		/// </summary>
		protected MTEnum.GroupDelayOrderTypeEnum groupDelayProcesingOrder = MTEnum.GroupDelayOrderTypeEnum.FORWARD;

		/// <summary>
		/// These two controls are exposed by MultipleSource and TestSet only when the
		/// receiver-offset option permits. The configuration code casts them to their concrete
		/// types directly.
		/// </summary>
		protected IMultipleSourceControl multipleSrcControl = null;
		protected ITestSetControl testSetControl = null;
		
		// the instance of the post processing chain, it should responsible to run all the post processing 
		// without understanding what each block is doing
		protected IPostProcessingController postProcessingController = null; 
		protected IReferencePlane referencePlane = null;
		protected TracesPostProcessing tracesPostProcessing = null;
		protected SParameterProcessing sparameterProcessing = null;
		private MTEnum.ChannelSubChannelLayoutEnum subChannelLayout;
		private IRcvrCalModule rcvrCalModule = null;
		/// <summary>
		/// Starts as STANDARD, which is one of the three types SetAppConfigType will switch away
		/// from. The deserialization constructor also begins from this value before it applies the
		/// stored type.
		/// </summary>
		private MTEnum.AppConfigType appConfigType = MTEnum.AppConfigType.STANDARD;
		/// <summary>
		/// The same GainRanging and SnPSetups instances are handed to ChannelComponents by the
		/// constructor. After deserialization these four fields come from an optional group and may
		/// stay null.
		/// </summary>
		private IGainRanging gainRanging = null;
		private INByN nByNApp = null;
		private IMXPSetups mxpSetups = null;
		private ISnPSetups snpSetups = null;
		/// <summary>
		/// Mirrored onto the channel's TransmisionReflection by the RegenerateWholeSweep setter.
		/// </summary>
		private bool regenerateWholeSweep = false;
		private RalleRa.DspConst.MEASUREMENT_MODE measureMode;

		/// <summary>
		/// Receiver-offset option flag as recalled from a saved state. IsRcvrOffsetOptionAvail uses
		/// it only when SysConfig is null. MultipleSource and TestSet use it only when
		/// systemControl is null.
		/// </summary>
		bool rcvrOffsetOptionAvail = false;

		/// <summary>
		/// Positions in IFBWEnum that bound DecIncIFBW. They are recomputed from the model type on
		/// every call, so their stored values mean nothing between calls.
		/// </summary>
		private int IFBWmax;
		private int IFBWmin;
		/// <summary>
		/// Cached at construction or restored on deserialization. Cal-status caching,
		/// SetAppConfigType and the MultipleSource and TestSet getters use this field, while most
		/// other members reach the system through SysCtrl, which re-reads ChannelComponents.
		/// </summary>
		private ISystemControl systemControl;

		#endregion

		/// <summary>
		/// Each application fills PostProcessingController.ProcessingList in the order given.
		/// PostProcessingPriority links the blocks afterwards, so implementations only have to
		/// order them.
		/// </summary>
		internal abstract void GenerateProcessingList(MTEnum.PostProcessingTypeEnum type);
		internal abstract void Allocate4PortsParams();
		public abstract void WSaveBMPFile(string fileName);
		public abstract void WSavePNGFile(string fileName);
		public abstract void WSaveJPGFile(string fileName);
		public abstract void SaveBMPFile(string fileName);
		public abstract void SavePNGFile(string fileName);
		public abstract void SaveJPGFile(string fileName);
		public abstract void SaveS2PFile(string fileName);
		public abstract void RecallS2PFile(string fileName);
		public abstract void SaveSXPFile(string fileName, MTEnum.SXPFileType type);
		public abstract void RecallSXPFile(string fileName, MTEnum.SXPFileType type);
		public abstract void SaveMXPFile(string fileName, MTEnum.MXPFileType type);
		public abstract void SaveTXTFile(string fileName, bool tabflag);
		public abstract void SaveTXTFile(string fileName, MTEnum.TXTformat txtformat);
		public abstract MTEnum.GraphDither GetGraphDither(int tracenum);

		// Track whether.Dispose has been called.
		private bool disposed = false;
		// Implement IDisposable
		public void Dispose()
		{
			Dispose(true);
			// Take this object off the finalization queue and prevent finalization code for this object from executing a second time.
			GC.SuppressFinalize(this);
		}

		/// <summary>
		/// Only a managed call (disposing true) detaches the OnSettingChanges handler. The
		/// finalizer path touches no other object, because during finalization referenced objects
		/// may already be finalized. disposed is set on every call, so a repeated Dispose does no
		/// further work.
		/// </summary>
		protected virtual void Dispose(bool disposing)
		{
			// If you need thread safety, use a lock around these  
			// operations, as well as in your methods that use the resource. 
			if (!disposed)
			{
				if (disposing)
				{
				   	// Removing a freshly built delegate works because delegates compare equal by
				   	// target and method. This one therefore matches the handler added in the
				   	// AppActionClass setter.
				   	if (appAction != null) 
					{ 
						appAction.OnSettingChanges -= new EventHandler(actionClass_OnSettingChanges);
					}
				}
			}
            disposed = true;			
        }

        // Finalizer for ApplicationBase
        // If Dispose is called, the ApplicationBase's finalizer should never be called.
		~ApplicationBase()
		{ 
			// Do not re-create Dispose clean-up code here.
		    Dispose(false);
		}

		/////////////////////////// NotifyEvent  ////////////////////////
		#region Notify Events

		// application should invoke this event when its IF bandwidth has been changed
		[field: System.NonSerialized]
		public event EventHandler<ThreeParamEventArgs<MTEnum.IFBWEnum>> IFBWEvent;

		// application should invoke this event when its IF bandwidth has been changed
		[field: System.NonSerialized]
		public event EventHandler<ThreeParamEventArgs<double>> IFBWValEvent;

		// application should invoke this event when its post processing order has been changed
		[field: System.NonSerialized]
		public event EventHandler<ThreeParamEventArgs<MTEnum.PostProcessingTypeEnum>> PostProcessingPriorityEvent;

		// application should invoke this event when its group delay processing order has been changed
		[field: System.NonSerialized]
		public event EventHandler<ThreeParamEventArgs<MTEnum.GroupDelayOrderTypeEnum>> GroupDelayPriorityEvent;

		// application should invoke this event when the sub channel mode is changed (ie. dual graph action)
		[field: System.NonSerialized]
		public event EventHandler<ThreeParamEventArgs<MTEnum.ChannelSubChannelLayoutEnum>> SubChannelLayoutEvent;

		// application should invoke this event when the sweep type is changed 
		[field: System.NonSerialized]
		public event EventHandler<ThreeParamEventArgs<MTEnum.SweepTypeEnum>> SweepTypeChangeEvent;

		// application should invoke this event when the apptype is changed
		[field: System.NonSerialized]
		public event EventHandler AppDevTypeChangeEvent;

		/// <summary>
		/// Raised by InformListenerXAxisChangeEvent with null event arguments, so handlers must not
		/// read them.
		/// </summary>
		[field: System.NonSerialized]
		public event EventHandler UpdateXAxisEvent;

		[field: System.NonSerialized]
		public event EventHandler<ThreeParamEventArgs<int>> DataPointsChangedEvent;

		/// <summary>
		/// Raised by the DisplayDataPoints setter and by InformParentOfDisplayDataPointsChanged.
		/// Both carry appConfig.DisplayDataPoints as read back.
		/// </summary>
		public event EventHandler<ThreeParamEventArgs<int>> DisplayDataPointsChangedEvent;

		/// <summary>
		/// Unlike the other client events, this one carries only the new mode, with no channel
		/// number or application name.
		/// </summary>
		[field: System.NonSerialized]
		public event EventHandler<OneParamEventArg<DspConst.MEASUREMENT_MODE>> MeasureModeChangeEvent;

		#endregion

		#region protected properties

		/// <summary>
		/// Re-read through ChannelComponents on every access. It throws until ChannelComponents is
		/// set, which is why the constructor assigns ChannelComponents before building GainRanging.
		/// </summary>
		protected ISystemControl SysCtrl 
		{
			get
			{ 
				return this.ChannelComponents.SysControl;
			}
		}

		protected ISystemConfiguration SysConfig
		{
			get
			{ 
				return this.SysCtrl.Configuration;
			}
		}

		#endregion

		/// <summary>
		/// The order matters. AppActionClass subscribes to setting changes, ChannelComponents must
		/// be set before SysCtrl can be read, and GainRanging needs SysCtrl.ValleNor. The same
		/// GainRanging instance is then shared with the channel components.
		/// </summary>
		public ApplicationBase(MTEnum.ApplicationEnum name, IIActionClass actionClass, MTEnum.ChannelEnum chanNum)
		{
			this.appName = name;
			this.AppActionClass = actionClass;
			this.channelNumber = chanNum;
			// Taken from the action class, so this application and its action class address the
			// same channel components, and GainRanging and SnPSetups are pushed into that shared
			// object.
			this.ChannelComponents = actionClass.ChannelComponents;
			this.systemControl = actionClass.ChannelComponents.SysControl;
			//initialize cascaded object
			this.GainRanging = new GainRanging(this, actionClass, chanNum, this.SysCtrl.ValleNor);
			this.ChannelComponents.GainRanging = this.GainRanging;
			// MXPSetups stays local to the application. SnPSetups, like GainRanging, is also
			// stored on the channel components so both sides use one instance.
			this.MXPSetups = new MXPSetups(this.ChannelComponents.SysControl);
			this.SnPSetups = new SnPSetups(this.ChannelComponents.SysControl);
			this.ChannelComponents.SnPSetups = this.SnPSetups;
			
		}//constructor

		//this is the special construtor that is used upon serialization
		protected ApplicationBase(SerializationInfo info, StreamingContext context)
		{
			// The first group of keys is required. A missing key makes GetValue throw, the
			// exception is rethrown, and the object is not built. SystemControl is restored before
			// SetAppConfigType runs, so cal-status caching and the NIMetrology checks work against
			// the recalled system control.
			try
			{
				this.linearFrequencySweep = (LinearFrequencySweep) info.GetValue("LinearFrequencySweep", typeof(LinearFrequencySweep));
				this.linearPowerSweep = (LinearPowerSweep) info.GetValue("LinearPowerSweep", typeof(LinearPowerSweep));
				this.traceCollection = (TraceCollection) info.GetValue("TraceCollection", typeof(TraceCollection));
				this.subChannelLayout = (MTEnum.ChannelSubChannelLayoutEnum) info.GetValue("SubChannelLayout", typeof(MTEnum.ChannelSubChannelLayoutEnum));
				this.appConfig = (IICommonAppConfig) info.GetValue("AppConfig", typeof(IICommonAppConfig));
				this.systemControl = (ISystemControl) info.GetValue("SystemControl", typeof(ISystemControl));
				// appConfigType still holds its STANDARD initializer here. A stored STANDARD is
				// therefore a no-op that returns false. Any other stored type passes through the
				// same acceptance rules as a live change, and Serializing is false on a freshly
				// built object.
				this.SetAppConfigType((MTEnum.AppConfigType) info.GetValue("AppConfigType", typeof(MTEnum.AppConfigType)));
				this.multipleSrcControl = (IMultipleSourceControl) info.GetValue("MultipleSrcControl", typeof(IMultipleSourceControl));
				this.testSetControl = (ITestSetControl) info.GetValue("TestSetControl", typeof(ITestSetControl));    
				this.referencePlane = (IReferencePlane) info.GetValue("ReferencePlane", typeof(IReferencePlane));
				// Optional group. A saved state without these keys leaves postProcessingOrder at
				// its default and groupDelayProcesingOrder at FORWARD. Because both reads share
				// one try, a missing PostProcessingOrder also skips GroupDelayOrder.
				try 
				{
					this.postProcessingOrder = (MTEnum.PostProcessingTypeEnum) info.GetValue("PostProcessingOrder", typeof(MTEnum.PostProcessingTypeEnum));
					this.groupDelayProcesingOrder = (MTEnum.GroupDelayOrderTypeEnum) info.GetValue("GroupDelayOrder", typeof(MTEnum.GroupDelayOrderTypeEnum));
				}
				catch (Exception ) 
				{
					// proceed in case of error because this is new variable
				}

				// Second optional group. Reading stops at the first missing key, so later members
				// keep their defaults. For example, without GainRanging, the MXPSetups and
				// SnPSetups fields stay null and rcvrOffsetOptionAvail stays false.
				try 
				{
					this.nByNApp = (INByN) info.GetValue("NByNApp", typeof(INByN));
					this.gainRanging = (IGainRanging) info.GetValue("GainRanging", typeof(IGainRanging));
					this.mxpSetups = (IMXPSetups) info.GetValue("MXPSetups", typeof(IMXPSetups));
					this.snpSetups = (ISnPSetups) info.GetValue("SnPSetups", typeof(ISnPSetups));

					//Recallable in options.
					this.rcvrOffsetOptionAvail = info.GetBoolean("RcvrOffsetOptions");
				}
				catch (Exception ) 
				{
					// proceed in case of an error because this is a new variable.
				}
			}
			catch (Exception ex)
			{
				throw ex;
			}

		}//constructor

		/// <summary>
		/// Writes the keys the serialization constructor reads, grouped the same way.
		/// </summary>
		public virtual void GetObjectData(SerializationInfo info, StreamingContext context)
		{
			info.AddValue("TraceCollection", this.traceCollection);
			info.AddValue("LinearFrequencySweep", this.linearFrequencySweep);
			info.AddValue("LinearPowerSweep", this.linearPowerSweep);
			info.AddValue("SubChannelLayout", this.subChannelLayout);
			info.AddValue("AppConfig", this.appConfig);
			info.AddValue("MultipleSrcControl", this.multipleSrcControl);
			info.AddValue("TestSetControl", this.testSetControl);
			info.AddValue("AppConfigType", this.appConfigType);
			info.AddValue("ReferencePlane", this.referencePlane);
			try 
			{
				info.AddValue("PostProcessingOrder", this.postProcessingOrder);
				info.AddValue("GroupDelayOrder", this.groupDelayProcesingOrder);
			}
			catch (Exception ) 
			{
				// proceed in case of error because this is new variable
			}
			try
			{
				info.AddValue("NByNApp", this.nByNApp);
				info.AddValue("GainRanging", this.gainRanging);
				info.AddValue("MXPSetups", this.mxpSetups);
				info.AddValue("SnPSetups", this.snpSetups);
				// Stores IsRcvrOffsetOptionAvail rather than the raw field. When a system
				// configuration exists, the saved flag is therefore the option actually installed
				// at save time.
				info.AddValue("RcvrOffsetOptions", this.IsRcvrOffsetOptionAvail);
				info.AddValue("SystemControl", this.systemControl);
			}
			catch (Exception ) 
			{
				// proceed in case of an error because this is a new variable.
			}
		}//function

		// when traceCollection contains more than one visible traces (ie. dual graphical action),
		// and the start stop is modified, ot numOfPoint is modified, all the traces should be re-created in DSP
		// in this case, the application will invoke the following functions to inform all the traces
		// can be invoked by Segment controller on image varying
		public void InformListenerXAxisChangeEvent()
		{
			// tell the graph to change x-axix
			if (this.UpdateXAxisEvent != null) 
			{
				this.UpdateXAxisEvent(this, null);
			}//if
		}//function

		/////////////////////////// AppConfigType ////////////////////////

		IChannel WorkingChan { get {return this.SysCtrl.ChannelCollection[this.channelNumber];}}

		/// <summary>
		/// Picks source-power limits from the model type: FOUR_PORT1_G2_VNA gets -30 to +5 and
		/// every other type -30 to +30. NLModular then lowers only the floor to -60, so on
		/// FOUR_PORT1_G2_VNA the range becomes -60 to +5. The same pair goes to both the
		/// frequency-sweep port powers and the power-sweep port powers, so their validators agree.
		/// </summary>
		private void SetPowerValidationSpec(MTEnum.AppConfigType type)
		{
			float lowPowerLimit, highPowerLimit;
			if (this.SysCtrl.ValleNor == MTEnum.ValleNor.FOUR_PORT1_G2_VNA)
			{
				lowPowerLimit = -30.0F;
				highPowerLimit = +5.0F;
			}
			else if (this.SysCtrl.ValleNor == MTEnum.ValleNor.VNA_BASIC_TWO_PORT)
			{
				lowPowerLimit = -30.0F;
				highPowerLimit = +30.0F;
			}
			else if (this.SysCtrl.ValleNor == MTEnum.ValleNor.FOUR_PORT2_G2_VNA)
			{
				lowPowerLimit = -30.0F;
				highPowerLimit = +30.0F;
			}
			else if (this.SysCtrl.ValleNor == MTEnum.ValleNor.FOUR_PORT3_G2_VNA)
			{
				lowPowerLimit = -30.0F;
				highPowerLimit = +30.0F;
			}
			else
			{
				lowPowerLimit = -30.0F;
				highPowerLimit = +30.0F;
			}// else
			
			// Only the lower limit changes. The upper limit chosen from the model type is kept.
			if (type == MTEnum.AppConfigType.NLModular) // Extended Power Range
				lowPowerLimit = -60.0F;

			((PortPowerCollection) this.ChannelComponents.LinearFrequencySweep.PortPowerCollection).SetPowerValidationSpec(lowPowerLimit, highPowerLimit);
			((PowerSweepPortPowerCollection) this.ChannelComponents.LinearPowerSweep.PowerSweepPortPowerCollection).SetValidatorSpec(lowPowerLimit, highPowerLimit);
		} // function

		/// <summary>
		/// Prefers the live option bit from the system configuration. Only without a configuration,
		/// as in a deserialized object not yet attached, does it fall back to the recalled
		/// rcvrOffsetOptionAvail.
		/// </summary>
		private bool IsRcvrOffsetOptionAvail 
		{
			get
			{
				bool optionAvail = this.rcvrOffsetOptionAvail;
				if (this.SysConfig != null)
				{
					optionAvail = this.SysConfig.OptionsAvailable.ReceiverOffset_007;
				}
				return optionAvail;
			}
		}

		/// <summary>
		/// Setter flow: SetAppConfigType decides acceptance and commits the field. Only then come
		/// the troubleshooting and option checks, the hardware mode switches, the refreshed power,
		/// frequency and point limits, and the DSP resend flags. A type SetAppConfigType refuses
		/// changes nothing but still raises AppDevTypeChangeEvent from finally. Argument and system
		/// exceptions roll back and are rethrown. Any other exception rolls back and is only
		/// logged, so the caller sees no error.
		/// </summary>
		public MTEnum.AppConfigType AppConfigType
		{
			get{ return this.appConfigType; }
			set
			{
				// Captured before anything changes, so every rollback path can restore both the
				// field and the hardware flags through SetLocalVariable.
				MTEnum.AppConfigType prevConfigType = this.appConfigType;
				try
				{
					if (this.SetAppConfigType(value))
					{
						// typical in customer app "show all cal", to not allow changing app config mode during troublehsooting
						// so the user can see the calCoeff as a Standard calCoeff.
						if (this.SysCtrl.SystemState == MTEnum.SystemStateEnum.TROUBLESHOOTING && value != MTEnum.AppConfigType.STANDARD)
						{
							this.ChannelComponents.InformClientOfDisplayMessage(
								"Not Allowed in Troubleshooting, only Standard allowed.",
								MTEnum.DisplayInfoType.WARNING);
							throw new VNAArgumentException(
								VNAException.ExceptionEnum.COMMAND_NOT_ALLOWED_UNDER_TROUBLESHOOTING,
								"Not Allowed in Troubleshooting -- only Standard allowed.",
								"Not Allowed.");
						}
						// During initialization, a failed multiple-source switch quietly falls
						// back to STANDARD without an exception. After initialization, a failure
						// restores the previous type and rethrows. Without the receiver-offset
						// option the request is refused with OPTION_NOT_INSTALLED.
						if (value == MTEnum.AppConfigType.MULTIPLE_SOURCE)
						{
							if (this.IsRcvrOffsetOptionAvail)
							{
								if (this.SysCtrl.InitializationPhase)
								{
									bool sucessful = ((MultipleSourceControl) this.multipleSrcControl).SetMultipleSrcModeOnInitialization();
									if (!sucessful)	this.SetAppConfigType(MTEnum.AppConfigType.STANDARD);
								}
								else
								{
									try 
									{
										((MultipleSourceControl) this.multipleSrcControl).IsMultipleSourceOn = true;
									}
									catch (VNAArgumentException err)
									{
										this.SetAppConfigType(prevConfigType);
										throw err;
									}
									catch (Exception ex)
									{
										this.SetAppConfigType(prevConfigType);
										throw ex;
									}
								}
							}
							else
							{
								// The outer VNASystemException catch restores the previous type
								// and hardware flags before rethrowing this.
								MtELWrapper.WriteInfoToEventLog("Exception being thrown in AppConfigType.");
								throw new VNASystemException(VNAException.ExceptionEnum.OPTION_NOT_INSTALLED, "Option not installed.", "Not Installed.");
							}
						}
						else
						{
							// OFF other mode while working in standalone SA mode, the external source will stop sweeping
							// since this mode is controlled by the mode in this case

							((MultipleSourceControl) this.multipleSrcControl).IsMultipleSourceOn = false; // turn off
						} // else

						// M002392 : W_T21 and W_D21 measurements do not work in MIXER MODE with the controller 
                        // setup string source mode
						//  turn on or shut off the testSet control as required
					
						if (this.AppConfigType == MTEnum.AppConfigType.MMWave)
						{
							// AppConfigType already returns the committed new value here. MMWave
							// therefore needs the receiver-offset option, and every other type
							// turns panorama mode off on the test set.
							if (this.IsRcvrOffsetOptionAvail)
							{
								try 
								{
									((TestSetControl) this.TestSet).IsMMWavePanorama = true; // turn on, even it is done in localInitialization
								}
								catch (VNAArgumentException err)
								{
									this.SetAppConfigType(prevConfigType);
									throw err;
								}
								catch (Exception ex)
								{
									this.SetAppConfigType(prevConfigType);
									throw ex;
								}
							}
							else
							{
								throw new VNASystemException(VNAException.ExceptionEnum.OPTION_NOT_INSTALLED, "Option not installed.", "Not Installed.");
							}
						}
						else
						{
							((TestSetControl) this.TestSet).IsMMWavePanorama = false; // turn off
						}

						// M004493-- Ext Analog out gets unlocked when Non linear modulars are supported
						if (this.AppConfigType == MTEnum.AppConfigType.NLModular)
						{
							// NLModular requires the ModularBB_080 option. With it, an external
							// analog output that is on is switched off and the client is told. If
							// it is already off, nothing is shown.
							if (this.SysConfig.OptionsAvailable.ModularBB_080)
							{
								try 
								{
									if (this.ChannelComponents.ExtAnalogOut.IsAnalogOutOn)
									{
										this.ChannelComponents.ExtAnalogOut.IsAnalogOutOn = false;
										this.ChannelComponents.InformClientOfDisplayMessage(
											"Set external analog out to off.",
											MTEnum.DisplayInfoType.INFO);
									}
								}
								catch (VNAArgumentException err)
								{
									this.SetAppConfigType(prevConfigType);
									throw err;
								}
								catch (Exception ex)
								{
									this.SetAppConfigType(prevConfigType);
									throw ex;
								}
							}
							else
							{
								throw new VNASystemException(VNAException.ExceptionEnum.OPTION_NOT_INSTALLED, "Option not installed.", "Not Installed.");
							}
						}
						// Power limits follow the new type, so entering NLModular widens the floor
						// to -60 and leaving it restores -30.
						this.SetPowerValidationSpec(this.AppConfigType);

						// update minimum and maximum allowed frequencies in sweep setups

						this.AppActionClass.AdjustMinMaxFreqs(this.WorkingChan.MinFreqAllow, this.WorkingChan.MaxFreqAllow);
						// The working channel's allowed frequency and point limits can differ per
						// type, so the sweep setups are clamped to them before the DSP is told.
						this.AppActionClass.AdjustMaxPoints(this.WorkingChan.MaxPointsAllow);

						// NIMetrology additionally resends the frequency list and reconfigures the
						// data buffer. Every other type resends only stop and start, the buffer
						// clear, and the measurement translation and measurement configuration.
						if (this.AppConfigType != MTEnum.AppConfigType.NIMetrology)
						{
							this.AppActionClass.ActionFlag.SetOn(ActionBitField.Flag.SendStopSweep |
								ActionBitField.Flag.SendStartSweep |
								ActionBitField.Flag.ClearDataBuffer |
								ActionBitField.Flag.SendMeasTranslationConfig |
								ActionBitField.Flag.SendMeasurementConfig);
							this.AppActionClass.SettingChanges();
						}
						else		
						{
							this.AppActionClass.ActionFlag.SetOn(ActionBitField.Flag.SendFreqList |
								ActionBitField.Flag.SendStopSweep |
								ActionBitField.Flag.SendStartSweep |
								ActionBitField.Flag.ClearDataBuffer |
								ActionBitField.Flag.ReconfigureDataBuffer |
								ActionBitField.Flag.SendMeasTranslationConfig |
								ActionBitField.Flag.SendMeasurementConfig);
							this.AppActionClass.SettingChanges();
						}
					}//if
				}//try
				catch(VNAArgumentException err)
				{
					// Rollback goes through SetAppConfigType, so it obeys that method's acceptance
					// rules. SetLocalVariable then forces the multiple-source and panorama flags
					// to match prevConfigType.
					this.SetAppConfigType(prevConfigType);
					this.SetLocalVariable(prevConfigType);
					throw err;
				}
				catch(VNASystemException err)
				{
					this.SetAppConfigType(prevConfigType);
					this.SetLocalVariable(prevConfigType);
					throw err;
				}
				catch (Exception ex)
				{
					// Same rollback as above, but the exception is logged and swallowed, not
					// rethrown.
					this.SetAppConfigType(prevConfigType);
					this.SetLocalVariable(prevConfigType);
					MtELWrapper.WriteErrorToEventLog("Unexpected exception occurs when trying to change AppConfigType.", ex);
				}
				finally
				{
					// tell client to refresh
					if (this.AppDevTypeChangeEvent != null)
					{
						// Reports appConfigType as it stands after any rollback, so the client
						// shows the type actually in force, not necessarily the one requested.
						this.AppDevTypeChangeEvent(this, new ThreeParamEventArgs<MTEnum.AppConfigType>(this.appConfigType, this.ChannelNumber, this.appName));
					}//if
				}
			}//set
		}//function

		/// <summary>
		/// Saves the active channel's current CalStatus into the slot for the given configuration:
		/// the sequential slot for STANDARD and MULTIPLE_SOURCE, the simultaneous slot for
		/// NIMetrology. Other types save nothing. It works on the system's active channel, which
		/// need not be this application's channel, and any exception is swallowed.
		/// </summary>
		private void CacheCalSweepConfigurationCalStatus(MTEnum.AppConfigType eAppConfigType)
		{
			try
			{
				if (this.systemControl != null)
				{
					switch (eAppConfigType)
					{
						case MTEnum.AppConfigType.STANDARD:
						case MTEnum.AppConfigType.MULTIPLE_SOURCE:
							this.systemControl.ChannelCollection.ActiveChannel.CurrentApplication.AppAccessPoint.TrCalibrator.SequentialModeCalStatus = (this.systemControl.ChannelCollection.ActiveChannel.CurrentApplication.AppAccessPoint.TrCalibrator.CalStatus)?true:false;
							break;
						case MTEnum.AppConfigType.NIMetrology:
							this.systemControl.ChannelCollection.ActiveChannel.CurrentApplication.AppAccessPoint.TrCalibrator.SimultaneousModeCalStatus = (this.systemControl.ChannelCollection.ActiveChannel.CurrentApplication.AppAccessPoint.TrCalibrator.CalStatus)?true:false;
							break;
					} // switch
				}
			}
			catch(Exception)
			{}
		} // function

		/// <summary>
		/// Reverse of CacheCalSweepConfigurationCalStatus: copies the saved sequential or
		/// simultaneous slot back into CalStatus for the given type. Other types leave CalStatus
		/// untouched.
		/// </summary>
		private void SetCurrentCalStatus(MTEnum.AppConfigType eAppConfigType)
		{
			switch (eAppConfigType)
			{
				case MTEnum.AppConfigType.STANDARD:
				case MTEnum.AppConfigType.MULTIPLE_SOURCE:
					this.systemControl.ChannelCollection.ActiveChannel.CurrentApplication.AppAccessPoint.TrCalibrator.CalStatus = this.systemControl.ChannelCollection.ActiveChannel.CurrentApplication.AppAccessPoint.TrCalibrator.SequentialModeCalStatus;
					break;
				case MTEnum.AppConfigType.NIMetrology:
					this.systemControl.ChannelCollection.ActiveChannel.CurrentApplication.AppAccessPoint.TrCalibrator.CalStatus = this.systemControl.ChannelCollection.ActiveChannel.CurrentApplication.AppAccessPoint.TrCalibrator.SimultaneousModeCalStatus;
					break;
			} // switch
		} // function

		/// <summary>
		/// One-shot flag. On the next change SetAppConfigType accepts while a system control
		/// exists, the flag is cleared. If it was set, that change skips the NIMetrology
		/// start-frequency and sweep-type checks.
		/// </summary>
		bool _Serializing = false;
		public bool Serializing
		{
			get { return this._Serializing;}
			set { this._Serializing = value;} // if set to "true" then recall... (exception to bypass config type validation complaint)
		}

		// Do all required job in this function before "commiting" channel app type change
		// this function decides whether the configType is allowed to be changed and
		// do all the required actions 
		private bool SetAppConfigType(MTEnum.AppConfigType enumAppConfigType)
		{
			bool isTypeValid = false;   // valid if there is compatible option found
			if(this.appConfigType != enumAppConfigType)
			{
				if(this.appConfigType == MTEnum.AppConfigType.STANDARD || this.appConfigType == MTEnum.AppConfigType.MULTIPLE_SOURCE || this.appConfigType == MTEnum.AppConfigType.NIMetrology)
				{
					isTypeValid = true;	

					// The outgoing configuration's cal status is saved and CalStatus cleared
					// before the NIMetrology checks. A change those checks refuse therefore still
					// leaves the calibration marked invalid.
					this.CacheCalSweepConfigurationCalStatus(this.appConfigType);

					try
					{
						if (this.systemControl != null)
						{
							// invalid cal state for the old config
							this.systemControl.ChannelCollection.ActiveChannel.CurrentApplication.AppAccessPoint.TrCalibrator.CalStatus = false;

							// Serializing set means a recall is in progress. The checks are
							// skipped and the flag is consumed, whatever the target type.
							if (!this.Serializing && enumAppConfigType == MTEnum.AppConfigType.NIMetrology)
							{
								// M004551--  Can not set MetCal mode in Freq Doubled Sweep/ Seg Distance mode
								isTypeValid &= (this.systemControl.ChannelCollection[this.ChannelNumber].CurrentApplication.AppAccessPoint.FrequencySweep.StartFreq >= 10000000);
								isTypeValid &= (this.systemControl.ChannelCollection[this.ChannelNumber].CurrentApplication.SweepType != MTEnum.SweepTypeEnum.POWER);
								isTypeValid &= (this.systemControl.ChannelCollection[this.ChannelNumber].CurrentApplication.SweepType != MTEnum.SweepTypeEnum.CHCHEBACK);
							}
							else if (this.Serializing)
							{
								this.Serializing = false;
							}
						}
					}
					catch (Exception)
					{}
				}
			}//if

			// An exception in the lookups above is swallowed with isTypeValid as it stood, so a
			// failure before the checks still commits the new type.
			if (isTypeValid)
			{
				// DEV_APP_TYPE is in the available option list
				this.appConfigType = enumAppConfigType;
			}//if

			return isTypeValid; // valid (option available)?
		} // SetAppConfigType()


		/// <summary>
		/// Brings the multiple-source and mm-wave panorama hardware flags in line with a
		/// configuration after a rollback. MULTIPLE_SOURCE turns multiple source on, and MMWave
		/// turns panorama on, each leaving the other flag as it is. Any other type turns both off.
		/// </summary>
		private void SetLocalVariable(MTEnum.AppConfigType config) 
		{			
			switch (config)
			{
				case MTEnum.AppConfigType.MULTIPLE_SOURCE:
					((MultipleSourceControl) this.multipleSrcControl).IsMultipleSourceOn = true;
					break;
				case MTEnum.AppConfigType.MMWave:
					((TestSetControl) this.TestSet).IsMMWavePanorama = true;
					break;
				default:
					((MultipleSourceControl) this.multipleSrcControl).IsMultipleSourceOn = false;
					((TestSetControl) this.TestSet).IsMMWavePanorama = false;
					break;
			}//switch
		}

		public IRcvrCalModule RcvrCalModule 
		{
			get { return this.rcvrCalModule; }
			internal set{ this.rcvrCalModule = value;}
		}

		/////////////////////////// SubChannelLayout ///////////////////////
		// Do what you can to change the sub-channel layout from the current state      
		public MTEnum.ChannelSubChannelLayoutEnum SubChannelLayout
		{
			get { return this.subChannelLayout; }
			// Only LocalPassThru is flagged. SettingChanges runs before the client event, so the
			// layout is stored and the action class notified before the client changes its
			// display.
			set 
			{ 
				this.subChannelLayout = value;
				this.AppActionClass.ActionFlag.SetOn(ActionBitField.Flag.LocalPassThru);
				this.AppActionClass.SettingChanges();

				// tell client to change the layout
				if (this.SubChannelLayoutEvent != null)
				{
					this.SubChannelLayoutEvent(this, new ThreeParamEventArgs<MTEnum.ChannelSubChannelLayoutEnum>(
						this.subChannelLayout, this.ChannelNumber, this.appName));
				}//if	
			}//set
		}

		/////////////////////////// PostProcessingOrder ////////////////////////
		public SParameterProcessing SparameterProcessing
		{
			get{ return this.sparameterProcessing; }
			set { this.sparameterProcessing = value; }
		}

		public TracesPostProcessing TracesPostProcessing
		{
			get{ return this.tracesPostProcessing; }
			set { this.tracesPostProcessing = value; }
		}

		public IReferencePlane ReferencePlane 
		{
			get { return this.referencePlane; }
			set { this.referencePlane = value;}
		}

		public IPostProcessingController PostProcessingController 
		{
			get { return this.postProcessingController; }
			set { this.postProcessingController = value;}
		}

		///////////////////////// properties /////////////////////////

		// to validate user input 
		protected Validator<MTEnum.ChannelEnum> ChannelNumberValidator 
		{
			get { return this.channelNumberValidator; }
			set { this.channelNumberValidator = value;}
		}

		public ChannelLimitController ChannelLimitController
		{
			get { return this.channelLimitController; }
			set { this.channelLimitController = value;}
		}

		/// <summary>The channel's ripple limit controller, from the channel's components.</summary>
		public ChannelRippleLimitController ChannelRippleLimitController
		{
			get { return this.channelComponents == null ? null : this.channelComponents.ChannelRippleLimitController as ChannelRippleLimitController; }
		}

		public IIApplicationAccessPoint ChannelComponents 
		{
			get { return this.channelComponents; }
			set { this.channelComponents = value;}
		}

		// need to make it public so that the user can modified the content directly
		public IICommonAppConfig AppConfig 
		{
			get { return this.appConfig; }
			set { this.appConfig = value;}
		}

		/////////////////////////// IFBWEvent ////////////////////////
		private void InformIFBWChange()
		{
			// tell the client to refresh - would update if the setup dialog is open
			if (this.IFBWEvent != null)
			{
				// One change produces two events: IFBWEvent carries the enum step and IFBWValEvent
				// the numeric bandwidth. Both are read back from appConfig, so listeners get what
				// appConfig holds after the assignment.
				this.IFBWEvent(this, new ThreeParamEventArgs<MTEnum.IFBWEnum>(
					this.appConfig.IFBW, this.ChannelNumber, this.appName));
			}//if

			// tell the client to refresh
			if (this.IFBWValEvent != null)
			{
				this.IFBWValEvent(this, new ThreeParamEventArgs<double>(
					this.appConfig.IFBWVal, this.ChannelNumber, this.appName));
			}//if	
		}
		
		/////////////////////////// IFBW ////////////////////////
		public MTEnum.IFBWEnum IFBW 
		{
			get { return this.appConfig.IFBW;}
			// Sets the action flags named by the IFBW value validator but does not call
			// SettingChanges itself, unlike IFBWVal.
			set 
			{ 
				this.appConfig.IFBW = value; 			
				this.AppActionClass.ActionFlag.SetOn(
					this.appConfig.IFBWValValidator.ValidationSpec.ActionNeeded);
				
				// tell client to refresh
				this.InformIFBWChange();
			}//set
		}

		public double IFBWVal
		{
			get { return this.appConfig.IFBWVal; }
			// In a frequency-based segmented sweep whose first segment is discrete, the value goes
			// to that segment's SegmentIFBW, and no flags, SettingChanges or events follow here.
			// Otherwise appConfig takes the value. The finally block sets the flags, calls
			// SettingChanges and raises both IFBW events even when the assignment threw, so the
			// client is refreshed with the value still held.
			set 
			{
				// M005096, test the IFBW > IFBWMaxAllow when set new pt based sweep ifbw.
				if (this.ChannelComponents.ApplicationConfiguration.ActiveSweepType == MTEnum.SweepTypeEnum.SEGMENTED_FREQUENCY_BASED 
					&& this.ChannelComponents.LinearSegmentedSweep.FreqBased[0].IsDiscrete)
				{
					try 
					{
						this.ChannelComponents.LinearSegmentedSweep.FreqBased[0].SegmentIFBW = value;
					}
					catch (VNAArgumentException err) 
					{						
						throw err;
					}
				}//if
				else
				{
					try{
						// localVariable initialization
						this.appConfig.IFBWVal = value;
					}
					catch (VNAArgumentException err)
					{						
						throw err;
					}
					finally
					{
						// The validator's ActionNeeded names the DSP work an IFBW change requires,
						// so the flags come from it rather than being listed here.
						this.AppActionClass.ActionFlag.SetOn(
							this.appConfig.IFBWValValidator.ValidationSpec.ActionNeeded);
						this.AppActionClass.SettingChanges();
						this.InformIFBWChange();
					}
				}//else
			}//set
		}

		// refer to ATT# E88301013
		public void DecIncIFBW(int step)
		{
			// set the corresponding max, min index in regards to product series
			if (this.SysCtrl.ValleNor == MTEnum.ValleNor.FOUR_PORT1_G2_VNA)
			{
				// Bounds as IFBWEnum positions: FOUR_PORT1_G2_VNA HZ_100..HZ_8K,
				// VNA_BASIC_TWO_PORT HZ_1..HZ_1M, FOUR_PORT2_G2_VNA HZ_1..HZ_6K, FOUR_PORT3_G2_VNA
				// HZ_100..HZ_10K, others HZ_1..HZ_6K. The enum's integer value indexes
				// IntMTConstants.IFBWList, so both must list bandwidths in the same order.
				IFBWmax = (int)MTEnum.IFBWEnum.HZ_8K;
				IFBWmin = (int)MTEnum.IFBWEnum.HZ_100;
			}
			else if (this.SysCtrl.ValleNor == MTEnum.ValleNor.VNA_BASIC_TWO_PORT)
			{
				IFBWmax = (int)MTEnum.IFBWEnum.HZ_1M;
				IFBWmin = (int)MTEnum.IFBWEnum.HZ_1;
			}
			else if (this.SysCtrl.ValleNor == MTEnum.ValleNor.FOUR_PORT2_G2_VNA)
			{
				IFBWmax = (int)MTEnum.IFBWEnum.HZ_6K;
				IFBWmin = (int)MTEnum.IFBWEnum.HZ_1;
			}
			else if (this.SysCtrl.ValleNor == MTEnum.ValleNor.FOUR_PORT3_G2_VNA)
			{
				IFBWmax = (int)MTEnum.IFBWEnum.HZ_10K;
				IFBWmin = (int)MTEnum.IFBWEnum.HZ_100;
			}
			else
			{
				IFBWmax = (int)MTEnum.IFBWEnum.HZ_6K;
				IFBWmin = (int)MTEnum.IFBWEnum.HZ_1;
			}//else

			// IFBW decreaseing under the lowest level is an illegal action and so doing nothing.
			// ie) in case the IFBW wants to be decreased to less than the lowest, it has to be set to the lowest.
			if(step < 0)
			{
				// already the lowest
				if((int)this.IFBW == this.IFBWmin)
				{
					// At the floor, any negative step, including -3 or lower, re-applies the floor
					// value through IFBWVal, which still triggers flags and events.
					this.IFBWVal = IntMTConstants.IFBWList[this.IFBWmin];
					return;
				}
					// downward 1 step
				else if(step == -1)
				{
					// One position down, e.g. from index k to IFBWList[k-1]. It goes through
					// IFBWVal, so the segmented-sweep redirect and validation apply.
					this.IFBWVal = IntMTConstants.IFBWList[(int)this.IFBW - 1];
					return;
				}
					// downward 2 steps
				else if(step == -2)
				{
					// target is less than lowest ifbw allowed : retain lowest ifbw
					if((int)this.IFBW - 2 < this.IFBWmin)
					{
						// Example: with IFBW at IFBWmin+1 and step -2, the target (IFBWmin+1)-2 =
						// IFBWmin-1 is below the floor, so IFBWList[IFBWmin] is used. Negative
						// steps other than -1 and -2 away from the floor match no branch and
						// change nothing.
						this.IFBWVal = IntMTConstants.IFBWList[this.IFBWmin];
						return;
					} 
					// else 
					else 
					{
						this.IFBWVal = IntMTConstants.IFBWList[(int)this.IFBW - 2];
						return;
					} // else
				} //else if
			} // if 

			else
			{
				// currently maximum
				if((int)this.IFBW == this.IFBWmax)
				{
					// Every non-negative step lands in this branch. Step 0 at the ceiling
					// therefore re-applies the ceiling, while step 0 elsewhere, like steps above
					// 2, changes nothing.
					this.IFBWVal = IntMTConstants.IFBWList[this.IFBWmax];
					return;
				}
					// upward 1 step
				else if(step == 1)
				{
					this.IFBWVal = IntMTConstants.IFBWList[(int)this.IFBW + 1];
					return;
				}
						// upward 2 steps
				else if(step == 2)
				{
					// target is greater than the maximum value
					if((int)this.IFBW + 2 > this.IFBWmax)
					{
						// Example: with IFBW at IFBWmax-1 and step 2, the target IFBWmax+1 exceeds
						// the ceiling, so IFBWList[IFBWmax] is applied instead.
						this.IFBWVal = IntMTConstants.IFBWList[this.IFBWmax];
						return;
					} 
					// else 
					else 
					{
						this.IFBWVal = IntMTConstants.IFBWList[(int)this.IFBW + 2];
						return;
					}
				} // else if
			} // else
		}	

		/////////////////////////// ChannelNumber ////////////////////////
		public MTEnum.ChannelEnum ChannelNumber
		{
			set 
			{ 
				this.channelNumber = value;
			}
			get 
			{  
				return this.channelNumber;
			}
		}

		/////////////////////////// SweepTime ////////////////////////
		public ISweepTime SweepTime 
		{
			get { return this.AppConfig.SweepTime; }
			set { this.AppConfig.SweepTime = value;}
		}

		#region MultipleSource control
		/// <summary>
		/// Returns the control only when the receiver-offset option is installed or the system is
		/// still initializing. With no system control, as in a freshly deserialized object, the
		/// recalled option flag decides. Callers must expect null.
		/// </summary>
		public IMultipleSourceControl MultipleSource
		{
			get 
			{
				if (this.systemControl != null)
				{
					if (this.systemControl.Configuration.OptionsAvailable.ReceiverOffset_007 || this.systemControl.InitializationPhase)
					{
						return this.multipleSrcControl;
					}
					else
					{
						return null;
					}
				}
				else
				{
					if (this.rcvrOffsetOptionAvail)
					{
						return this.multipleSrcControl;
					}
					else
					{
						return null;
					}
				}
			}
			set 
			{ 
				this.multipleSrcControl = value;
			}
		}//function
		#endregion

		#region TestSet control
		/// <summary>
		/// Same option rule as MultipleSource, applied to the test-set control.
		/// </summary>
		public ITestSetControl TestSet
		{
			get 
			{
				if (this.systemControl != null)
				{
					if (this.systemControl.Configuration.OptionsAvailable.ReceiverOffset_007 || this.systemControl.InitializationPhase)
					{
						return this.testSetControl;
					}
					else
					{
						return null;
					}
				}
				else
				{
					if (this.rcvrOffsetOptionAvail)
					{
						return this.testSetControl;
					}
					else
					{
						return null;
					}
				}
			}
			set 
			{ 
				this.testSetControl = value;
			}
		}
		#endregion

		/////////////////////////// Averaging ////////////////////////
		public AC_MiddleTierPublic.IAveraging Averaging 
		{
			get { return this.appConfig.Averaging; }
			set { this.appConfig.Averaging = value; }	
		}

		/////////////////////////// TraceCollection ////////////////////////
		public ITraceCollection TraceCollection 
		{
			get { return this.traceCollection; }
			set { this.traceCollection = value;}
		}

		/////////////////////////// PostProcessingOrder ////////////////////////
		public MTEnum.PostProcessingTypeEnum PostProcessingPriority 
		{
			get { return this.postProcessingOrder; }
			set 
			{ 
				// The concrete application rebuilds the controller's list, which is then linked so
				// each block's NextProcessingBlock is the next one and the last is null. With
				// three blocks the links are 0→1, 1→2 and 2→null. The list must hold at least one
				// block, since list[i] is written after the loop. postProcessingOrder is stored
				// only after linking, so a throw keeps the old recorded order and raises no event.
				this.GenerateProcessingList(value);

				// linking
				List<IIPostProcessingControl> list = this.PostProcessingController.ProcessingList;
				int i =0;
				for(i = 0; i < list.Count - 1; i++)
				{
					list[i].NextProcessingBlock = list[i+1];
				}
				list[i].NextProcessingBlock = null;

				// keep data
				this.postProcessingOrder = value;

				// tell client to refresh
				if (this.PostProcessingPriorityEvent != null)
				{
					// The event carries the requested value, which by this point is also the
					// stored one.
					this.PostProcessingPriorityEvent(this, new ThreeParamEventArgs<MTEnum.PostProcessingTypeEnum>(value, this.ChannelNumber, this.appName));
				}//if	
			}//set
		}
		/////////////////////////// GroupDelayOrderTypeEnum ////////////////////////
		public MTEnum.GroupDelayOrderTypeEnum GroupDelayPriority 
		{
			get { return this.groupDelayProcesingOrder; }
			// The order is stored first, then every trace rebuilds its processing list with it. An
			// exception stops at the failing trace and is logged, not rethrown, so earlier traces
			// keep the new order and later ones the old. The finally block still reports the
			// requested value.
			set 
			{ 
				try
				{
					this.groupDelayProcesingOrder = value;
					foreach(ITrace trace in this.TraceCollection)
					{
						((Trace) trace).SetTraceProcessingList(this.groupDelayProcesingOrder, false);				
					}//foreach
				}
				catch (Exception ex)
				{
					MtELWrapper.WriteErrorToEventLog("Exception caught in setting GroupDelayProcessingOrder of applicationBase.cs.", ex);
				}
				finally
				{
					// tell client to refresh
					if(this.GroupDelayPriorityEvent != null)
					{
						this.GroupDelayPriorityEvent(this, new ThreeParamEventArgs<MTEnum.GroupDelayOrderTypeEnum>(value, this.ChannelNumber, this.appName));
					}//if	
				}
			}//set
		}
		#region commit related function/event
		// the following functions are to tell the channel or app. to commit its changes
		[field: System.NonSerialized]
		public event EventHandler OnCommit;
		// the following functions are to tell the sys or app. to execute its settingChanges function
		[field: System.NonSerialized]
		public event EventHandler OnSettingChange;

		/// <summary>
		/// Relays the action class's OnSettingChanges as OnSettingChange. This application replaces
		/// the original sender, and the arguments carry its channel number and application name, so
		/// listeners can tell which channel changed.
		/// </summary>
		protected void actionClass_OnSettingChanges(object sender,EventArgs e)
		{
			if(this.OnSettingChange != null)
			{
				this.OnSettingChange(this, new TwoParamEventArgs<MTEnum.ChannelEnum, MTEnum.ApplicationEnum>(this.channelNumber, this.appName));
			}//if
		}//function
	
		// Event for immediate commit operation
		[field: System.NonSerialized]
		public event EventHandler OnImmediateCommit;
		#endregion

		//IIAxisManager axisManager function
		public int GetActiveSweepNumPoints()
		{
			// FREQ_LIST and FREQ_LOG count the CW points when CW is on, else the linear frequency
			// points. The segmented types use their total display points, and POWER and CHCHEBACK
			// the power sweep count. Any other sweep type yields 0.
			int numPoints = 0;
			switch(this.SweepType)
			{
				case MTEnum.SweepTypeEnum.FREQ_LIST:
				case MTEnum.SweepTypeEnum.FREQ_LOG:
					if (this.LinearFrequencySweep.CwMode.IsCwOn)
					{
						numPoints = this.LinearFrequencySweep.CwMode.NumPoints;
					}
					else
					{
						numPoints = this.LinearFrequencySweep.Frequency.NumPoints;
					}
					break;
				case MTEnum.SweepTypeEnum.SEGMENTED_FREQUENCY_BASED:
					numPoints = this.ChannelComponents.LinearSegmentedSweep.FreqBased.TotalDisplayPoints;
					break;
				case MTEnum.SweepTypeEnum.SEGMENTED_INDEX_BASED:
					numPoints = this.ChannelComponents.LinearSegmentedSweep.IndexBased.TotalDisplayPoints;
					break;
				case MTEnum.SweepTypeEnum.POWER:
				case MTEnum.SweepTypeEnum.CHCHEBACK:
					numPoints = this.ChannelComponents.LinearPowerSweep.NumPoints;
					break;
			}//switch
			return numPoints;
		}

		/// <summary>
		/// Matches GetActiveSweepNumPoints except for CHCHEBACK, whose display follows the linear
		/// frequency sweep (CW or frequency points) rather than the power sweep count. Run uses it
		/// to bound the power-sweep and point indexes.
		/// </summary>
		private int GetDisplayNumPoints()
		{
			int numPoints = 0;
			if (this.SweepType != MTEnum.SweepTypeEnum.CHCHEBACK)
			{
				numPoints = this.GetActiveSweepNumPoints();
			}
			else // pwrMtr,  always linear mode
			{
				if (this.LinearFrequencySweep.CwMode.IsCwOn)
				{
					numPoints = this.LinearFrequencySweep.CwMode.NumPoints;
				}
				else
				{
					numPoints = this.LinearFrequencySweep.Frequency.NumPoints;
				}
			}
			return numPoints;
		}

		/// <summary>
		/// Static, so shared by every application and channel in the process: the reference port
		/// that last triggered LED control, and when the last poll happened.
		/// </summary>
		private static MTEnum.PortNumberEnum prevRefChan = MTEnum.PortNumberEnum.PORT_NONE;
		private static DateTime TimeofLastUSBPoll = System.DateTime.Now;
		/// <summary>
		/// In Run, USB_POLLING_INTERVAL is compared with the elapsed span's Seconds component and
		/// USB_POLLING_INTERVAL_MOBIUS with its Milliseconds component.
		/// </summary>
		private const int USB_POLLING_INTERVAL = 30;
		private const int USB_POLLING_INTERVAL_MOBIUS = 20;

		/// <summary>
		/// Called for each data update. Exceptions anywhere inside are logged and not rethrown, so
		/// a failed pass leaves the parameters as far as they got and the next call starts over.
		/// </summary>
		public void Run()
		{
			// delegate job to post processing chain.
			IPostProcessingParam processingParams = this.ChannelComponents.PostProcessingParam;

			// Holding SynchObject keeps other code that locks the same object from reading the
			// parameters while they are rewritten or while the chain runs.
			lock(processingParams.SynchObject)
			{
				try
				{
					// initialize post processing parameters -- START
					ChannelData channelData = this.ChannelComponents.ChannelData;
					MTEnum.PortNumberEnum refChan = channelData.RefChannel;
					// Once the DSP reports the display synchronized, checking stops.
					// SynchronizeDisplay stays true and later runs skip this block until something
					// sets CheckSynchronized again.
					if (processingParams.CheckSynchronized)
					{
						processingParams.SynchronizeDisplay = channelData.DspParams[refChan].SynchronizeDisplay;
						if (processingParams.SynchronizeDisplay)
						{
							processingParams.CheckSynchronized = false;
						}
					}

					processingParams.CurrentDrivingPort = channelData.RefChannel;
					processingParams.StartIndex = (int) channelData.DspParams[refChan].TraceStartIndex;
					processingParams.StopIndex = (int) channelData.DspParams[refChan].TraceStopIndex;
					// The DSP range is inclusive: a start of 0 and a stop of 200 give 201 points.
					processingParams.TotalNumPoints = (int) (channelData.DspParams[refChan].TraceStopIndex - channelData.DspParams[refChan].TraceStartIndex) + 1;
					int nPoints = GetActiveSweepNumPoints();
	
					//Keep DataPoints upto date
					processingParams.ApplicationNumPoints = nPoints;             // these may differ due to Gain Compression
					processingParams.DisplayNumPoints = this.GetDisplayNumPoints();

					int ndx = (int) channelData.DspParams[refChan].PwrSwp_FreqIndex;
					// A power-sweep frequency index past the last display point, or any index in
					// simulation mode, is reset to 0. With 101 display points, 100 is kept and 101
					// becomes 0.
					if ((ndx > processingParams.DisplayNumPoints-1) || this.SysCtrl.IsSimulationMode)
						ndx = 0;
					processingParams.PwrSwpFreqIndex = ndx;
	
					ndx = channelData.DspParams[refChan].PointCount;
					// The same bound and simulation rule apply to the DSP point counter.
					if ((ndx > processingParams.DisplayNumPoints-1) || this.SysCtrl.IsSimulationMode)
						ndx = 0;
					processingParams.PointIndex = ndx;
	
					// Keep the trace accumulating when the measurement parameters have not changed.
					if (processingParams.StartIndex > nPoints)
					{
						// Clamps the DSP range to the application's point count. With nPoints 101,
						// start 150 and stop 200, start becomes 0. Stop then exceeds 101 and
						// becomes 100, and start 0 is below it, leaving 0..100.
						processingParams.StartIndex = 0;
						if (processingParams.StopIndex < processingParams.StartIndex)
						{
							processingParams.StopIndex = 1;
						}
					}
					if (processingParams.StopIndex > nPoints)
					{
						processingParams.StopIndex = nPoints -1;
						if (processingParams.StartIndex > processingParams.StopIndex)
						{
							processingParams.StartIndex = nPoints -1;
						}
					}
	
					// A single-point sweep, such as one CW point, processes index 0 only, whatever
					// the DSP reported.
					if (nPoints == 1)
					{
						processingParams.StartIndex = 0;
						processingParams.StopIndex = 0;
					}
	
					// With start 0, stop 200 and nPoints 101, the total 201 exceeds 101 and is
					// recomputed from the clamped range as 100 - 0 = 100. A total that fits is
					// left as the DSP gave it.
					if (processingParams.TotalNumPoints + processingParams.StartIndex > nPoints)
						processingParams.TotalNumPoints = processingParams.StopIndex - processingParams.StartIndex;
					// The G2 four-port models and simulation mode use fixed W_OVER_R_AB
					// translation and no DC output. Other models take both from the reference
					// port's DSP parameters.
					if(this.SysCtrl.ValleNor == MTEnum.ValleNor.FOUR_PORT1_G2_VNA ||
								this.SysCtrl.ValleNor == MTEnum.ValleNor.FOUR_PORT2_G2_VNA ||
								this.SysCtrl.ValleNor == MTEnum.ValleNor.FOUR_PORT3_G2_VNA) 
					{
						processingParams.MeasTranslationParam = MTEnum.MTMeasParam.W_OVER_R_AB;
						processingParams.DCParam = MTEnum.MTDC_Type.NO_DC_OUT;
					}
					else if (this.SysCtrl.IsSimulationMode)
					{
						processingParams.MeasTranslationParam = MTEnum.MTMeasParam.W_OVER_R_AB;
						processingParams.DCParam = MTEnum.MTDC_Type.NO_DC_OUT;
					}
					else
					{
						processingParams.MeasTranslationParam = (MTEnum.MTMeasParam)channelData.DspParams[refChan].MeasTranslationParam;
						processingParams.DCParam = (MTEnum.MTDC_Type)channelData.DspParams[refChan].DCParam;
					}
					// initialize post processing parameters -- END

					// -- START --
					bool actionPerformed = this.CheckAndExecutePendingChanges(processingParams);

					// Keep the sources active to prevent timeout when settings are not changing.
					try
					{
						// Pending trace changes were handled just before this point. If they
						// caused a Commit, actionPerformed is false and the chain is skipped after
						// polling.
						TimeSpan sinceLastTime = System.DateTime.Now.Subtract(TimeofLastUSBPoll);
						// Polls when in NIMetrology and the span's Milliseconds component exceeds
						// 20, when the reference port changed since the last poll, or when the
						// Seconds component exceeds 30. LEDControl is then called for the
						// reference port, and the shared timestamp and port are updated.
						if (
							(
							this.AppConfigType == MTEnum.AppConfigType.NIMetrology && 
							sinceLastTime.Milliseconds > USB_POLLING_INTERVAL_MOBIUS) || 
							(prevRefChan != refChan || sinceLastTime.Seconds > USB_POLLING_INTERVAL)
							)
						{
							TimeofLastUSBPoll = System.DateTime.Now;
							this.SysCtrl.LEDControl(refChan);

							if (prevRefChan != refChan)
							{
								prevRefChan = refChan;
							}
						}
						// Checked on every run, independent of the polling decision above. A USB
						// failure is logged and does not stop post-processing.
						if (!this.SysCtrl.SourcesActive)
						{
							this.SysCtrl.SourcesActive = true;
						}
					}
					catch (Exception ex)
					{
						MtELWrapper.WriteErrorToEventLog("USB control failed", ex);
					}
					// -- END --

					if (actionPerformed)
					{
						// Runs only when CheckAndExecutePendingChanges allowed it this pass.
						this.postProcessingController.Execute(); // delegate job to the post processing controller
					}

				}
				catch (Exception exc)
				{
					MtELWrapper.WriteErrorToEventLog("Exception caught in Run of applicationBase.", exc);
				}//catch
			}//lock
		}//function

		/// <summary>
		/// The pending-trace queue is drained only at the start of a sweep pass (StartIndex 0).
		/// Every queued trace is dequeued, even after one has asked for a commit. Each trace whose
		/// S-parameter changes were pending triggers a Commit and makes the method return false, so
		/// Run skips post-processing this pass. With StartIndex above 0 nothing is dequeued and it
		/// returns true.
		/// </summary>
		private bool CheckAndExecutePendingChanges(IPostProcessingParam processingParams)
		{
			bool processAllowed = true;
			// Trace numPoints changes only from here, so if traces are placed in the PendingActionQueues,
			// they will eventually be re-sized after the trace configuration messages are flushed to the
			// DSP.
			if(processingParams.StartIndex == 0)
			{
				ITraceCollection traceCol = this.TraceCollection;
				if(traceCol.PendingActionTraces.Count > 0)
				{
					while(traceCol.PendingActionTraces.Count > 0)
					{
						Trace trace = (Trace) traceCol.PendingActionTraces.Dequeue();
						if(trace.ProcessingPendingSParameterChanges() == true)
						{
							this.Commit();
							processAllowed = false; 
						}
					}
				}
			}
			return processAllowed;			
		}

		/// <summary>
		/// The system-wide action class, reached by casting SysCtrl to the concrete SystemControl
		/// type.
		/// </summary>
		private IIActionClass SysCtrlAction	{get { return ((SystemControl) this.SysCtrl).ActionClass;}}

		// There is an issue regarding application Action queue. The application queue might not be processed
		// immediately after an "enqueue" if this is called from a channel. This seems to cause mismatch between
		// UI and the DSP.
		public virtual void Commit()
		{
			bool actionPerformed = false;
			if (this.SysCtrlAction.ActionFlag.AnyOn())
			{
				actionPerformed = true;
				SysCtrlAction.Enqueue();
			}
			// System flags are enqueued only when any is on, but the application's action class is
			// enqueued and OnCommit raised on every call. CommitImmediately, by contrast, requires
			// a flag.
			actionPerformed = true;
			this.AppActionClass.Enqueue();
			
			if (actionPerformed && this.OnCommit != null)
			{
				this.OnCommit(this, new TwoParamEventArgs<MTEnum.ChannelEnum, MTEnum.ApplicationEnum>(this.channelNumber, this.appName));
			}
		}

		public virtual void CommitImmediately()
		{
			// Enqueues each action class only when it has a flag on. With nothing pending, no
			// event is raised.
			bool actionPerformed = false;
			if (this.SysCtrlAction.ActionFlag.AnyOn())
			{
				actionPerformed = true;
				this.SysCtrlAction.Enqueue();
			}
			if (this.AppActionClass.ActionFlag.AnyOn())
			{
				actionPerformed = true;
				this.AppActionClass.Enqueue();
			}

			if (actionPerformed && this.OnImmediateCommit != null)
			{
				this.OnImmediateCommit(this, new TwoParamEventArgs<MTEnum.ChannelEnum, MTEnum.ApplicationEnum>(this.channelNumber, this.appName));
			}
		}

		public void CommitWithoutChecking()
		{
			// Raises OnCommit alone; neither action class is enqueued.
			if (this.OnCommit != null)
			{
				this.OnCommit(this, new TwoParamEventArgs<MTEnum.ChannelEnum, MTEnum.ApplicationEnum>(this.channelNumber, this.appName));
			}
		}

		/////////////////////////// NumberOfDisplayTrace ////////////////////////
		public int NumberOfDisplayTrace  
		{
			get { return ((TraceCollection) this.TraceCollection).NumberOfDisplayTrace;}
			set 
			{ 
				((TraceCollection) this.TraceCollection).NumberOfDisplayTrace = value;	
			}
		}

		// IIApplicationBase javaStyle function
		public void InformMarkerModeChange()
		{
			foreach (ITrace trace in this.ChannelComponents.TraceCollection)
			{
				((MarkerCollection) trace.MarkerCollection).InformMarkerModeChange();
			}//foreach
		}

		// IIApplicationBase
		public void InformLimitModeChange()
		{
			foreach (ITrace trace in this.ChannelComponents.TraceCollection)
			{
				trace.LimitController.InformLimitModeChange();
			}//foreach
		}

		/// <summary>
		/// In troubleshooting state, FREQ_LOG, POWER and CHCHEBACK are refused. Outside it, any
		/// type is allowed.
		/// </summary>
		private bool CheckAllowIfInTSMode (MTEnum.SweepTypeEnum type)
		{
			bool isAllowed = true;
			if (this.SysCtrl.IsInTroubleshootingState)
			{
				switch (type)
				{
					case MTEnum.SweepTypeEnum.FREQ_LOG:
					case MTEnum.SweepTypeEnum.POWER:
					case MTEnum.SweepTypeEnum.CHCHEBACK:
						isAllowed = false;
						break;
					default:
						break;
				}
			}//if
			return isAllowed;
		}

		/// <summary>
		/// Setter: a different type is checked against the troubleshooting rules and prepared case
		/// by case. MFGC is turned off unless the new type is CHCHEBACK, ActiveSweepType is stored,
		/// and gain-compression and min/max limits are refreshed. The DSP flags and SettingChanges
		/// run even when the type is unchanged. On failure only ActiveSweepType and the limits are
		/// restored; trace changes made before the throw stay. Argument exceptions are rethrown and
		/// others logged.
		/// </summary>
		public virtual MTEnum.SweepTypeEnum SweepType 
		{
			get { return this.AppConfig.ActiveSweepType; }
			set 
			{
				MTEnum.SweepTypeEnum prevConfigType = this.AppConfig.ActiveSweepType;
				try
				{
					if (value != this.AppConfig.ActiveSweepType)
					{
						if (!this.CheckAllowIfInTSMode(value))
						{
							throw new VNAArgumentException(
								VNAException.ExceptionEnum.COMMAND_NOT_ALLOWED_UNDER_TROUBLESHOOTING,
								"Sweep type not allowed in Troubleshooting.",
								"Not Allowed.");
						}
						switch (value)
						{
							case MTEnum.SweepTypeEnum.SEGMENTED_FREQUENCY_BASED:
							case MTEnum.SweepTypeEnum.SEGMENTED_INDEX_BASED:
								// Applies only with multiple source or mm-wave plus the
								// receiver-offset option: the segmented sweep must fit the
								// secondary source's start and stop. Any exception from
								// CheckSweepAllowWithMS reaches the catch blocks and restores the
								// previous type.
								if (this.AppConfigType == MTEnum.AppConfigType.MULTIPLE_SOURCE && this.IsRcvrOffsetOptionAvail)
								{
									//Check start/stop freqs are supported with secondary source
									if (value == MTEnum.SweepTypeEnum.SEGMENTED_FREQUENCY_BASED)
									{
										((Sweep.SegmentedSweepBase)this.ChannelComponents.LinearSegmentedSweep.FreqBased).CheckSweepAllowWithMS(this.ChannelComponents.MultipleSourceControl.StartFreq, this.ChannelComponents.MultipleSourceControl.StopFreq);
									}
									else
									{
										((Sweep.SegmentedSweepBase)this.ChannelComponents.LinearSegmentedSweep.IndexBased).CheckSweepAllowWithMS(this.ChannelComponents.MultipleSourceControl.StartFreq, this.ChannelComponents.MultipleSourceControl.StopFreq);
									}
								}
								else if (this.AppConfigType == MTEnum.AppConfigType.MMWave && this.IsRcvrOffsetOptionAvail)
								{
									//Check start/stop freqs are supported with Panorama secondary source
									double startFreqTestSet = this.ChannelComponents.TestSetControl.BandStartFreq;
									// On a panorama test set the allowed range starts at the
									// system's low source frequency instead of the band start.
									if (this.ChannelComponents.TestSetControl.IsPanorama)
									{
										startFreqTestSet = this.SysConfig.LowSrcFreq;
									}

									if (value == MTEnum.SweepTypeEnum.SEGMENTED_FREQUENCY_BASED)
									{
										((Sweep.SegmentedSweepBase)this.ChannelComponents.LinearSegmentedSweep.FreqBased).CheckSweepAllowWithMS(startFreqTestSet, this.ChannelComponents.TestSetControl.BandStopFreq);
									}
									else
									{
										((Sweep.SegmentedSweepBase)this.ChannelComponents.LinearSegmentedSweep.IndexBased).CheckSweepAllowWithMS(startFreqTestSet, this.ChannelComponents.TestSetControl.BandStopFreq);
									}

								}

								// Only frequency-based segmented sweeps set up harmonic sweeping;
								// index-based ones skip it.
								if (value == MTEnum.SweepTypeEnum.SEGMENTED_FREQUENCY_BASED)
								{
									((FrequencyBaseSegmentedSweep)this.ChannelComponents.LinearSegmentedSweep.FreqBased).SetHarmonicSweep();
								}

								// Entering an index-based segmented sweep turns off every trace
								// time-domain transform whose domain is not OFF. One message names
								// the domain of the last trace turned off: low-pass step,
								// band-pass impulse, or anything else as frequency with time gate.
								bool inf = false;
								String inf_type = "";
								foreach (ITrace aTrace in this.ChannelComponents.TraceCollection)
								{
									if (aTrace.TimeDomainIsApply)
									{
										var domain = aTrace.TimeDomain.DomainType;
										// index based seg sweep does not allow time domain transformation
										if (value == MTEnum.SweepTypeEnum.SEGMENTED_INDEX_BASED && domain != MTEnum.TDModeEnum.OFF)
										{
											inf = true;
											// set time-gate diplay mode from "bandpass" or "lowpass" to "off" .
											aTrace.TimeDomain.DomainType = MTEnum.TDModeEnum.OFF;
											switch(domain)
											{
												case MTEnum.TDModeEnum.TIME_BASED_LOW_PASS_STEP_MODE:
													inf_type = "Time Low Pass";
													break;
												case MTEnum.TDModeEnum.TIME_BASED_BAND_PASS_IMPULSE_MODE:
													inf_type = "Time Band Pass";
													break;
												default:
													inf_type = "Freq with Time Gate";
													break;
											}
										}//if
									}//if
								}
								if (inf)
								{
									this.ChannelComponents.InformClientOfDisplayMessage(inf_type + " not allowed in index-based segmented sweep.", 
										MTEnum.DisplayInfoType.INFO);
								}
								break;

							// POWER resends the power list and power index for every port, turns
							// TALLENEX auto-sense off, turns time domain off and turns
							// DELAY_R_IM_Z graphs into LOGMAG.
							case MTEnum.SweepTypeEnum.POWER:
								// power mode needs power list for chan A and B to be configured in the channel
								this.AppActionClass.ActionFlag.SetOn(ActionBitField.Flag.DSPPowerIndexConfig);
								foreach (IPowerSweepPortPower powerPortPower in this.ChannelComponents.PowerSweepPortPowerCollection)
								{
									((PowerSweepPortPower) powerPortPower).NeedToSendPowerList = true;
									((PowerSweepPortPower) powerPortPower).NeedToSendPowerIndex = true;
								}//foreach

								if (this.ChannelComponents.TrCalibrator != null && this.ChannelComponents.TrCalibrator.ACParams.useAutoSense)
								{
									this.ChannelComponents.TrCalibrator.ACParams.useAutoSense = false;
								}

								bool inf2 = false;
								foreach (ITrace aTrace in this.ChannelComponents.TraceCollection)
								{
									if (aTrace.TimeDomainIsApply)
									{
										inf2 = true;
										aTrace.TimeDomain.DomainType = MTEnum.TDModeEnum.OFF;
									}
								}//foreach

								foreach (ITrace aTrace in this.ChannelComponents.TraceCollection)
								{
									if (aTrace.GraphType == MTEnum.GraphTypeEnum.DELAY_R_IM_Z)
									{
										aTrace.GraphType = MTEnum.GraphTypeEnum.LOGMAG;
									}
								}//foreach

								if (inf2)
								{
									this.ChannelComponents.InformClientOfDisplayMessage("Time domain traces are turned off when changing to power sweep.", 
										MTEnum.DisplayInfoType.INFO);
								}
								break;

							// Like POWER, this resends the power lists and indexes, turns time
							// domain off and changes DELAY_R_IM_Z graphs to LOGMAG. It leaves
							// auto-sense alone and turns MFGC on for every trace, which the step
							// after the switch keeps only for this type.
							case MTEnum.SweepTypeEnum.CHCHEBACK:
								// power mode needs power list for chan A and B to be configured in the channel
								this.AppActionClass.ActionFlag.SetOn(ActionBitField.Flag.DSPPowerIndexConfig);
								foreach (IPowerSweepPortPower powerPortPower in this.ChannelComponents.PowerSweepPortPowerCollection)
								{
									((PowerSweepPortPower) powerPortPower).NeedToSendPowerList = true;
									((PowerSweepPortPower) powerPortPower).NeedToSendPowerIndex = true;
								}//foreach

								bool inf3 = false;
								foreach (ITrace aTrace in this.ChannelComponents.TraceCollection)
								{
									if (aTrace.TimeDomainIsApply)
									{
										inf3 = true;
										aTrace.TimeDomain.DomainType = MTEnum.TDModeEnum.OFF;
									}
									((MFGC) aTrace.MFGC).IsOn = true;
								}//foreach

								foreach (ITrace aTrace in this.ChannelComponents.TraceCollection)
								{
									if (aTrace.GraphType == MTEnum.GraphTypeEnum.DELAY_R_IM_Z)
									{
										aTrace.GraphType = MTEnum.GraphTypeEnum.LOGMAG;
									}
								}//foreach

								if (inf3)
								{
									this.ChannelComponents.InformClientOfDisplayMessage("Time domain traces are turned off in this mode", 
										MTEnum.DisplayInfoType.INFO);
								}
								break;
						}

						// Turn OFF MFGC only when the sweep is NOT in the MFGC mode.
						// MFGC configuration (file name and the ON/OFF state) are modified ONLY from the detectorTable
						if (value != MTEnum.SweepTypeEnum.CHCHEBACK)
						{
							foreach (ITrace aTrace in this.ChannelComponents.TraceCollection)
							{
								((MFGC) aTrace.MFGC).IsOn = false;
							}
						}

						// Stored only after the per-case work succeeded, so a throw above leaves
						// the old type in AppConfig.
						this.AppConfig.ActiveSweepType = value;

						{
							{
								// On FOUR_PORT1_G2_VNA the first four traces, and on
								// VNA_BASIC_TWO_PORT the first sixteen, get their gain-compression
								// indicator turned on for POWER and off for any other type. Other
								// models skip this.
								if (this.SysCtrl.ValleNor == MTEnum.ValleNor.FOUR_PORT1_G2_VNA || this.SysCtrl.ValleNor == MTEnum.ValleNor.VNA_BASIC_TWO_PORT)
								{
									// how many displayed traces?
									var tNum = 11;
									if (this.SysCtrl.ValleNor == MTEnum.ValleNor.VNA_BASIC_TWO_PORT) tNum = 16;
									else if (this.SysCtrl.ValleNor == MTEnum.ValleNor.FOUR_PORT1_G2_VNA) tNum = 4;

									for (var traceIdx = 0; traceIdx < tNum; traceIdx++)
									{
										if (value != MTEnum.SweepTypeEnum.POWER)
										{
											((GainCompression)this.TraceCollection[traceIdx].GainCompression).SetGainCompressionIndicatorOffIfNeeded();
										}
										else
										{
											((GainCompression)this.TraceCollection[traceIdx].GainCompression).SetGainCompressionIndicatorOnIfNeeded();
										}
									}
								}
								// Point and frequency limits depend on the sweep type, so the
								// sweep setups are clamped again and the channel's horizontal axis
								// is updated before the segmented-sweep frequency action is
								// flagged.
								AdjustMinMaxItems();
								((Channel) this.SysCtrl.ChannelCollection[this.channelNumber]).UpdateHorizontalSweepType();
								this.AppActionClass.ActionFlag.SetOn(ActionBitField.Flag.SegSweepFreqAction);
							}
						}
					}//if

					// Which DSP configuration flag is set depends only on the model. Other model
					// types set neither but still reach SettingChanges.
					if (this.SysCtrl.ValleNor == MTEnum.ValleNor.FOUR_PORT2_G2_VNA || this.SysCtrl.ValleNor == MTEnum.ValleNor.FOUR_PORT1_G2_VNA)
					{
						this.AppActionClass.ActionFlag.SetOn(ActionBitField.Flag.DSPChannelMeasConfig);
					}
					else if (this.SysCtrl.ValleNor == MTEnum.ValleNor.VNA_BASIC_TWO_PORT || this.SysCtrl.ValleNor == MTEnum.ValleNor.FOUR_PORT3_G2_VNA)
					{
						this.AppActionClass.ActionFlag.SetOn(ActionBitField.Flag.DSPSendMeasurementConfigAction);
					}
					this.AppActionClass.SettingChanges();
				}//try
				catch (VNAArgumentException err)
				{
					// Only ActiveSweepType and the limits are restored. The exception is rethrown
					// to the caller, and ExecuteScript relies on this to abort before its Commit.
					this.AppConfig.ActiveSweepType = prevConfigType;
					this.AdjustMinMaxItems();
					throw err;
				}
				catch (Exception ex)
				{
					// Any other failure is restored the same way and logged, and the caller sees
					// no error.
					this.AppConfig.ActiveSweepType = prevConfigType;
					this.AdjustMinMaxItems();
					MtELWrapper.WriteErrorToEventLog("Exception caught in SweepType change of applicationBase.cs.", ex);
				}
				finally
				{
					// tell client to refresh
					{
						// Reports the type in force after any rollback, not necessarily the
						// requested one.
						if(this.SweepTypeChangeEvent != null)
						{
							this.SweepTypeChangeEvent(this, new ThreeParamEventArgs<MTEnum.SweepTypeEnum>(
								this.AppConfig.ActiveSweepType, this.ChannelNumber, this.appName));
						}//if	
					}
				}//finally
			}//set
		}

		/// <summary>
		/// Sets points first, then frequencies, both from the working channel's allowed limits. The
		/// AppConfigType setter applies the same two adjustments in the opposite order.
		/// </summary>
		private void AdjustMinMaxItems()
		{
			this.AppActionClass.AdjustMaxPoints(this.WorkingChan.MaxPointsAllow);
			this.AppActionClass.AdjustMinMaxFreqs(this.WorkingChan.MinFreqAllow, this.WorkingChan.MaxFreqAllow);
		}

		/// <summary>
		/// For index-based segmented sweeps this is an index returned as a double, not a frequency.
		/// Every non-segmented type, including power sweeps, uses the linear frequency sweep's
		/// Start.
		/// </summary>
		public virtual double StartRange 
		{
			get 
			{
				double tempRange = 0;
				switch(this.SweepType)
				{
					case MTEnum.SweepTypeEnum.SEGMENTED_FREQUENCY_BASED:
						tempRange =this.channelComponents.LinearSegmentedSweep.FreqBased.DisplayStartFreq;
						break;
					case MTEnum.SweepTypeEnum.SEGMENTED_INDEX_BASED:
						tempRange =this.channelComponents.LinearSegmentedSweep.IndexBased.DisplayStartIndex;
						break;
					default:
						tempRange =this.linearFrequencySweep.Start;
						break;
				}//switch

				return tempRange;
			}
		}

		/// <summary>
		/// Mirrors StartRange: an index for index-based segmented sweeps, the segmented display
		/// stop for frequency-based ones, and otherwise the linear frequency sweep's Stop.
		/// </summary>
		public virtual double StopRange 
		{
			get 
			{
				double tempRange = 0;
				switch(this.SweepType)
				{
					case MTEnum.SweepTypeEnum.SEGMENTED_FREQUENCY_BASED:
						tempRange =this.channelComponents.LinearSegmentedSweep.FreqBased.DisplayStopFreq;
						break;
					case MTEnum.SweepTypeEnum.SEGMENTED_INDEX_BASED:
						tempRange =this.channelComponents.LinearSegmentedSweep.IndexBased.DisplayStopIndex;
						break;
					default:
						tempRange =this.linearFrequencySweep.Stop;
						break;
				}//switch
				return tempRange;
			}
		}
		
		// for ApplicationBase use only
		public IIActionClass AppActionClass 
		{
			get { return this.appAction; }
			// The remove runs on the new value, so assigning the same action class again still
			// leaves a single subscription. A previously assigned, different action class keeps
			// its subscription. The += needs a non-null value.
			set 
			{ 
				this.appAction= value;

				// make sure the listener is attached only once
				if (this.appAction != null) 
				{ 
					this.appAction.OnSettingChanges -= new EventHandler(actionClass_OnSettingChanges);
				}

				this.appAction.OnSettingChanges += new EventHandler(actionClass_OnSettingChanges);
			}
		}


		// application sweep setup
		public virtual ILinearFrequencySweep LinearFrequencySweep {get {return this.linearFrequencySweep;} set{this.linearFrequencySweep = value;}}

		public IChannelAccessPoint AppAccessPoint { get{ return this.ChannelComponents; } }

		public IGainRanging GainRanging 
		{
			get { return gainRanging; }
			internal set { this.gainRanging = value; }
		}

		public IChanMarker Markers {
			// Looked up on every access from the system marker controller, by application name and
			// then by channel number used as an index.
			get
			 {return ((MarkerController) this.SysCtrl.MarkerController).AppMrkrList[this.appName][(int) this.channelNumber];}
		}

		#region IMXPSetups Members

		public IMXPSetups MXPSetups
		{
			get { return mxpSetups; }
			internal set { this.mxpSetups = value; }
		}

		#endregion

		#region ISnPSetups Members

		public ISnPSetups SnPSetups
		{
			get { return this.snpSetups; }
			internal set { this.snpSetups = value; }
		}

		#endregion

		#region IApplication setups, phase offset and banded search ranges

		public IIMDView IMDViewSetup
		{
			get { return this.ChannelComponents.IMDViewSetup; }
		}

		public IIMDView DefineIMDViewSetup
		{
			get { return this.ChannelComponents.DefineIMDViewSetup; }
		}

		public bool IMDViewIsOn
		{
			get { return this.IMDViewSetup != null && this.IMDViewSetup.IsOn; }
		}

		private IIMDViewBackup imdBackup;
		public IIMDViewBackup IMDBackup
		{
			get
			{
				if (this.imdBackup == null)
				{
					// Created on first access with the channel number current at that moment. A
					// later ChannelNumber change does not rebuild it.
					this.imdBackup = new IMDViewBackup(this.ChannelNumber);
				}
				return this.imdBackup;
			}
		}

		public IModularSetup ModularSetup
		{
			get { return this.ChannelComponents.ModularSetup; }
		}

		public ISpectrumAnalysis SpectrumAnalysisSetup
		{
			get { return this.ChannelComponents.SpectrumAnalysisSetup; }
		}

		public ISpectrumAnalysis DefineSpectrumAnalysisSetup { get; internal set; }

		public IPulse PulseSetup
		{
			get { return this.ChannelComponents.PulseSetup; }
			internal set { this.ChannelComponents.PulseSetup = value; }
		}

		public IPulse DefinePulseSetup
		{
			get { return this.ChannelComponents.DefinePulseSetup; }
			internal set { this.ChannelComponents.DefinePulseSetup = value; }
		}

		public IMixer MixerSetup
		{
			get { return this.ChannelComponents.ApplyMixerSetup as IMixer; }
		}

		public IMixer DefineMixerSetup { get; internal set; }

		public IAdvancedFastCWSetup AdvancedFastCWSetup
		{
			get { return this.ChannelComponents.AdvancedFastCWSetup; }
			internal set { this.ChannelComponents.AdvancedFastCWSetup = value; }
		}

		/// <summary>The application runs in modular broadband when a modular BB external module bit is on.</summary>
		public bool IsInModBB
		{
			get { return this.MultipleSource != null && this.MultipleSource.AnyModularBBExtModuleBitOn(); }
		}

		/// <summary>The application runs in modular millimetre-wave when a modular MM external module bit is on.</summary>
		public bool IsInModMM
		{
			get { return this.MultipleSource != null && this.MultipleSource.AnyModularMMExtModuleBitOn(); }
		}

		private IMemoryCollection memoryCollection;
		/// <summary>The application's stored memory traces, one for each of the 16 traces (kMem1..kMem16).</summary>
		public IMemoryCollection MemoryCollection
		{
			get
			{
				// Created on first access, with the integer value of TraceEnum.TraceMax as its
				// capacity.
				if (this.memoryCollection == null)
					this.memoryCollection = new MemoryCollection((int)MTEnum.TraceEnum.TraceMax);
				return this.memoryCollection;
			}
		}

		private double phaseOffset;
		public event EventHandler<ThreeParamEventArgs<double>> PhaseOffsetChangeEvent;
		public double PhaseOffset
		{
			get { return this.phaseOffset; }
			set
			{
				// Assigning the current value does nothing: no trace update and no event. A real
				// change asks each trace to act on it before the client is told.
				if (this.phaseOffset != value)
				{
					this.phaseOffset = value;
					foreach (ITrace trace in this.TraceCollection)
					{
						((IIParentTrace)trace).PerformNeededActionForPhaseOffsetChange();
					}
					if (this.PhaseOffsetChangeEvent != null)
					{
						this.PhaseOffsetChangeEvent(this, new ThreeParamEventArgs<double>(value, this.ChannelNumber, this.appName));
					}
				}
			}
		}

		public bool PhaseOffsetCalIsApplied { get; set; }

		/// <summary>The start and stop of the range the active sweep covers; a power sweep gives its single frequency for both.</summary>
		public void GetAppropriateStartStopFreq(ref double startFreq, ref double stopFreq)
		{
			// POWER-type sweeps give their single frequency as both ends. Segment list and
			// segmented modes take the segmented sweep's start and stop. Any type not listed falls
			// back to the frequency sweep's start and stop.
			switch (this.SweepType)
			{
				case MTEnum.SweepTypeEnum.Power:
					startFreq = this.ChannelComponents.LinearPowerSweep.FrequencyUsed;
					stopFreq = this.ChannelComponents.LinearPowerSweep.FrequencyUsed;
					break;
				case MTEnum.SweepTypeEnum.SegmentListMode:
				case MTEnum.SweepTypeEnum.Segmented:
					startFreq = this.ChannelComponents.LinearSegmentedSweep.Start;
					stopFreq = this.ChannelComponents.LinearSegmentedSweep.Stop;
					break;
				default:
					startFreq = this.ChannelComponents.FrequencySweep.StartFreq;
					stopFreq = this.ChannelComponents.FrequencySweep.StopFreq;
					break;
			}
		}

		/// <summary>True when a modular mm-wave (aux) external module bit is on.</summary>
		public bool CheckForAuxModule()
		{
			return this.MultipleSource != null && this.MultipleSource.AnyModularMMExtModuleBitOn();
		}

		private IDictionary<MTEnum.BandedSearchRangeDomainEnum, IBandedMarkerSearchRangeCollection> bandedSearchRangeCollection;
		public IDictionary<MTEnum.BandedSearchRangeDomainEnum, IBandedMarkerSearchRangeCollection> BandedSearchRangeCollection
		{
			get
			{
				if (this.bandedSearchRangeCollection == null)
				{
					// Built on first access: one collection per BandedSearchRangeDomainEnum value,
					// each sized to the number of BandedSearchRangeEnum values and bound to the
					// channel components present at that moment.
					int maxSize = Enum.GetValues(typeof(MTEnum.BandedSearchRangeEnum)).Length;
					this.bandedSearchRangeCollection = new Dictionary<MTEnum.BandedSearchRangeDomainEnum, IBandedMarkerSearchRangeCollection>();
					foreach (MTEnum.BandedSearchRangeDomainEnum domain in Enum.GetValues(typeof(MTEnum.BandedSearchRangeDomainEnum)))
					{
						this.bandedSearchRangeCollection[domain] = new MarkerBandedSearchRangeCollection(maxSize, this.ChannelComponents, domain);
					}
				}
				return this.bandedSearchRangeCollection;
			}
		}

		#endregion

		public bool PhaseInversionApplied 
		{
			get 
			{
				// MMWave counts as inverted without further checks. MULTIPLE_SOURCE counts only
				// when the multiple-source control asks for inverted phase. Every other type
				// reports false.
				bool isActive = false;
				if (AppConfigType == MTEnum.AppConfigType.MMWave)
				{
					isActive = true;
				}
				else if (AppConfigType == MTEnum.AppConfigType.MULTIPLE_SOURCE)
				{
					if (this.MultipleSource.InvertPhase)
					{
						isActive = true;
					}
				}
					
				return isActive; 
			}
		}

		//this is an informational datapoints property that indicates how many actual data points will be collected for the 
		//specified sweep type configuration.  For example, DataPoints will be set to 1 if the sweep is in power mode or, CW 
		//mode.  For a list or segmented sweep, DataPoints contains the number of unique data samples.  
		#region DataPoints
		public int DataPoints
		{
			get { return this.appConfig.DataPoints; }
			set
			{
				// The event carries appConfig.DataPoints as read back after the assignment.
				this.appConfig.DataPoints = value;

				//tell client total number of points changed
				if (this.DataPointsChangedEvent != null)
				{
					this.DataPointsChangedEvent(this, new ThreeParamEventArgs<int>(
						this.appConfig.DataPoints, this.channelNumber, this.appName));
				}
			}
		}

		public int DisplayDataPoints
		{
			get { return this.appConfig.DisplayDataPoints; }
			set
			{
				this.appConfig.DisplayDataPoints = value;

				//tell client number of display points changed
				if (this.DisplayDataPointsChangedEvent != null)
				{
					this.DisplayDataPointsChangedEvent(this, new ThreeParamEventArgs<int>(
						this.appConfig.DisplayDataPoints, this.channelNumber, this.appName));
				}
			}
		}

		internal void InformParentOfDataPointsChanged()
		{
			// Raises the same event as the DataPoints setter without assigning anything, so code
			// that changed appConfig.DataPoints directly can notify listeners.
			if (this.DataPointsChangedEvent != null)
			{
				this.DataPointsChangedEvent(this, new ThreeParamEventArgs<int>(
					this.appConfig.DataPoints, this.channelNumber, this.appName));
			}
		}

		internal void InformParentOfDisplayDataPointsChanged()
		{
			if (this.DisplayDataPointsChangedEvent != null)
			{
				this.DisplayDataPointsChangedEvent(this, new ThreeParamEventArgs<int>(
					this.appConfig.DisplayDataPoints, this.channelNumber, this.appName));
			}
		}

		#endregion

		public INByN NByNApp 
		{
			get { return this.nByNApp; }
			set { this.nByNApp = value; }
		}

		#region MeasureMode
		public DspConst.MEASUREMENT_MODE MeasureMode
		{
			get { return this.measureMode; }
			set
			{
				// The DSP channel measurement configuration is flagged and SettingChanges called
				// before listeners hear the new mode.
				this.measureMode = value;

				//update DSP
				this.AppActionClass.ActionFlag.SetOn(ActionBitField.Flag.DSPChannelMeasConfig);
				this.AppActionClass.SettingChanges();

				//inform client
				if (this.MeasureModeChangeEvent != null)
				{
					this.MeasureModeChangeEvent(this, new OneParamEventArg<DspConst.MEASUREMENT_MODE>(this.measureMode));
				}
			}
		}
		#endregion

		#region IApplication function
		public void ScriptEnqueue(DspConst.SCRIPT_INFO scriptItem)
		{
			// Hands the item to the system's script queue instead of applying it here.
			this.SysCtrl.ScriptEnqueue(scriptItem);
		}

		public int ExecuteScript(DspConst.SCRIPT_INFO scriptItem)
		{
			// Applies one script item through the same public setters a user would use, so each
			// passes their validation, flags and events. Trigger settings return 1 at once without
			// a Commit. Every other id, including ones no case matches, ends with Commit and
			// returns 1000. An exception thrown out of a setter propagates to the caller and skips
			// the Commit.
			int retVal = 1000;
			int triggerRetVal = 1;
			switch (scriptItem.scriptId)
			{
				case DspConst.SCRIPT_ID.SET_STARTFREQ:
					this.LinearFrequencySweep.Frequency.StartFreq = scriptItem.doubleValue; 
					break;
				case DspConst.SCRIPT_ID.SET_STOPFREQ:
					this.LinearFrequencySweep.Frequency.StopFreq = scriptItem.doubleValue;
					break;
				case DspConst.SCRIPT_ID.SET_SPANFREQ:
					this.LinearFrequencySweep.Frequency.SpanFreq = scriptItem.doubleValue; 
					break;
				case DspConst.SCRIPT_ID.SET_CTRFREQ:
					this.LinearFrequencySweep.Frequency.CenterFreq = scriptItem.doubleValue;
					break;
				case DspConst.SCRIPT_ID.SET_NUMPOINTS:
					this.LinearFrequencySweep.Frequency.NumPoints = scriptItem.intValue;
					break;
				case DspConst.SCRIPT_ID.SET_CWFREQ:
					this.LinearFrequencySweep.CwMode.CwFrequency = (int) scriptItem.doubleValue;
					break;
				case DspConst.SCRIPT_ID.SET_CWMODEON:
					this.LinearFrequencySweep.CwMode.IsCwOn = scriptItem.boolValue;
					break;
				case DspConst.SCRIPT_ID.CHANGE_MARKERONOFF:
					MTEnum.MarkerEnum activeMarker = (MTEnum.MarkerEnum) scriptItem.intValue;
					// A marker that is on and active is turned off. One that is on but not active
					// becomes active. One that is off is turned on without being made active.
					if (this.traceCollection.ActiveTrace.MarkerCollection[activeMarker].IsOn)
					{
						//if ON and ACTIVE, turn OFF; otherwise, just make it ACTIVE.
						if (this.traceCollection.ActiveTrace.MarkerCollection[activeMarker].IsActive)
						{
							this.traceCollection.ActiveTrace.MarkerCollection[activeMarker].IsOn = false;
						}
						else
						{
							this.traceCollection.ActiveTrace.MarkerCollection.ActiveMarkerNum = activeMarker;
						}
					}
					else
					{
						this.traceCollection.ActiveTrace.MarkerCollection[activeMarker].IsOn = true;
					}
					break;
				case DspConst.SCRIPT_ID.SET_MARKERPOSITION:
					MTEnum.MarkerEnum positionMarker = (MTEnum.MarkerEnum) scriptItem.intValue;
					this.traceCollection.ActiveTrace.MarkerCollection[positionMarker].IsOn = true;
					this.traceCollection.ActiveTrace.MarkerCollection.ActiveMarkerNum = positionMarker;
					// Outside delta mode the position is absolute. In delta mode the reference
					// marker still takes an absolute position, and any other marker a delta
					// position relative to it.
					if (this.traceCollection.ActiveTrace.MarkerCollection.DeltaRefMode == false)
					{
						this.traceCollection.ActiveTrace.MarkerCollection.ActiveMarker.MarkerPosition = scriptItem.doubleValue;
					}
					else if (this.traceCollection.ActiveTrace.MarkerCollection.ActiveMarkerNum == MTEnum.MarkerEnum.REF_MARKER)
					{
						this.traceCollection.ActiveTrace.MarkerCollection.ActiveMarker.MarkerPosition = scriptItem.doubleValue;
					}
					else
					{
						this.traceCollection.ActiveTrace.MarkerCollection.ActiveMarker.DeltaMarkerPosition = scriptItem.doubleValue;
					}
					break;
				case DspConst.SCRIPT_ID.SET_ENABLEMARKERS:
					bool isOn = scriptItem.boolValue;
					this.traceCollection.ActiveTrace.MarkerCollection.SetAllMarkerOnOrOff(isOn);
					break;
				case DspConst.SCRIPT_ID.SET_ENABLEMARKERTABLE:
					this.SysCtrl.MarkerController.MarkerTable = scriptItem.boolValue;
					break;
				case DspConst.SCRIPT_ID.SET_COUPLEMARKERS:
					MTEnum.ChannelEnum coupleChannel = (MTEnum.ChannelEnum) scriptItem.intValue;
					this.SysCtrl.MarkerController[coupleChannel].Couple = scriptItem.boolValue;
					break;
				case DspConst.SCRIPT_ID.SET_DISPLAYMARKERMARKERREADOUT:
					MTEnum.ChannelEnum displayChannel = (MTEnum.ChannelEnum) scriptItem.intValue;
					this.SysCtrl.MarkerController[displayChannel].DisplayMarkerAndReadout = scriptItem.boolValue;
					break;
				case DspConst.SCRIPT_ID.SET_DISCRETEMARKERMODE:
					this.traceCollection.ActiveTrace.MarkerCollection.IsDiscreteMode = scriptItem.boolValue;
					break;
				case DspConst.SCRIPT_ID.SET_STATISTICMARKERMODE:
					this.traceCollection.ActiveTrace.MarkerCollection.StatisticInfo.IsStatisticDisplay = scriptItem.boolValue;
					break;
				case DspConst.SCRIPT_ID.SET_SWEEPTYPE:
					// Goes through the SweepType setter. Only a VNAArgumentException comes back
					// here, since the setter logs and swallows other failures.
					this.SweepType = (MTEnum.SweepTypeEnum) scriptItem.intValue;
					break;
				case DspConst.SCRIPT_ID.SET_FREQUENCYDISPLAYMODE:
					this.WorkingChan.TransmisionReflection.LinearSegmentedSweep.FreqBased.IsFrequencyBasedDisplayMode = scriptItem.boolValue;
					break;
				case DspConst.SCRIPT_ID.SET_IFBWSELECTION:
					this.WorkingChan.TransmisionReflection.LinearSegmentedSweep.DisplayIFBWSelection = scriptItem.boolValue;
					break;
				case DspConst.SCRIPT_ID.SET_POWERSELECTION:
					this.WorkingChan.TransmisionReflection.LinearSegmentedSweep.DisplayPowerSelection = scriptItem.boolValue;
					break;
				case DspConst.SCRIPT_ID.SET_AVERAGINGSELECTION:
					this.WorkingChan.TransmisionReflection.LinearSegmentedSweep.DisplayAveragingSelection = scriptItem.boolValue;
					break;
				case DspConst.SCRIPT_ID.EXEC_HOLDFUNCCHAN:
					string funcName = scriptItem.stringValue;
					// Names not in this list do nothing, and the Commit still follows.
					switch (funcName)
					{
						case "holdSel":
							this.WorkingChan.Hold.HoldChannel();
							break;
						case "continueSel":
							this.WorkingChan.Hold.ContinueChannel();
							break;
						case "singleSweepHoldSel":
							this.WorkingChan.Hold.SingleSweepHoldChannel();
							break;
						case "restartSweepFunc":
							this.WorkingChan.Hold.RestartSweep();
							break;
						case "holdAllChanFunc":
							this.SysCtrl.HoldSetup.HoldAllChannels();
							break;
						case "continuousAllChanFunc":
							this.SysCtrl.HoldSetup.ContinuosAllChannels();
							break;
						case "singleSweepHoldAllChanFunc":
							this.SysCtrl.HoldSetup.SingleSweepHoldAllChannels();
							break;
						case "restartAllChanFunc":
							this.SysCtrl.HoldSetup.RestartAllChannels();
							break;
					}//switch
					break;
				case DspConst.SCRIPT_ID.SET_HOLDCONDITIONBIASTEE:
					this.SysCtrl.HoldSetup.HoldCondition.BiasTee = scriptItem.boolValue;
					break;
				case DspConst.SCRIPT_ID.SET_HOLDCONDITIONRF:
					this.SysCtrl.HoldSetup.HoldCondition.RF = scriptItem.boolValue;
					break;
				case DspConst.SCRIPT_ID.SET_HOLDCONDITIONDUTAUT:
					this.SysCtrl.HoldSetup.HoldCondition.DutAut = scriptItem.boolValue;
					break;
				case DspConst.SCRIPT_ID.SET_TRIGGERMODE:
					this.SysCtrl.Trigger.TriggerMode = (MTEnum.TriggerMode) scriptItem.intValue;
					// Trigger cases return here, so they skip the Commit at the end and report 1
					// instead of 1000.
					return triggerRetVal;
				case DspConst.SCRIPT_ID.SET_MANUALTRIGGER:
					this.SysCtrl.Trigger.ManualTriggerType = (MTEnum.TriggerType) scriptItem.intValue;
					return triggerRetVal;
				case DspConst.SCRIPT_ID.SET_GPIBTRIGGER :
					this.SysCtrl.Trigger.GPIBTriggerType = (MTEnum.TriggerType) scriptItem.intValue;
					return triggerRetVal;
				case DspConst.SCRIPT_ID.SET_EXTERNALTRIGGER :
					this.SysCtrl.Trigger.ExternalTriggerType = (MTEnum.TriggerType) scriptItem.intValue;
					return triggerRetVal;
				case DspConst.SCRIPT_ID.SET_TRIGGERDELAY:
					this.SysCtrl.Trigger.TriggerDelay = (float) scriptItem.doubleValue;
					return triggerRetVal;
				case DspConst.SCRIPT_ID.SET_POSITIVEEDGE :
					this.SysCtrl.Trigger.TriggerPostiveEdge = scriptItem.boolValue;
					return triggerRetVal;
				case DspConst.SCRIPT_ID.SET_HANDSHAKINGMODE :
					this.SysCtrl.Trigger.IsTriggerHandshakeOn = scriptItem.boolValue;
					return triggerRetVal;
				case DspConst.SCRIPT_ID.SET_AVERAGING:
					this.Averaging.AveragingIsOn = scriptItem.boolValue;
					break;
				case DspConst.SCRIPT_ID.SET_AVERAGINGFACTOR :
					this.Averaging.AveragingFactor = scriptItem.intValue;
					break;
				case DspConst.SCRIPT_ID.SET_AVERAGINGTYPE :
					this.Averaging.Type =(MTEnum.AveragingTypeEnum) scriptItem.intValue;
					break;
				case DspConst.SCRIPT_ID.SET_IFBW:
					// Goes through IFBWVal, so in a discrete frequency-based segmented sweep the
					// value lands on the first segment instead.
					this.IFBWVal = scriptItem.doubleValue;
					break;
				case DspConst.SCRIPT_ID.SET_SMOOTHINGON :
					this.traceCollection.ActiveTrace.Smoothing.IsOn = scriptItem.boolValue;
					break;
				case DspConst.SCRIPT_ID.SET_SMOOTHINGPERCENTAGE :
					this.traceCollection.ActiveTrace.Smoothing.Percentage = (float) scriptItem.doubleValue;
					break;
				case DspConst.SCRIPT_ID.SET_FIRSTSOURCELEVEL :
					this.LinearFrequencySweep.PortPowerCollection[MTEnum.PortNumberEnum.PORT_ONE].SourcePower = (float) scriptItem.doubleValue;
					break;
				case DspConst.SCRIPT_ID.SET_SECONDSOURCELEVEL :
					this.LinearFrequencySweep.PortPowerCollection[MTEnum.PortNumberEnum.PORT_TWO].SourcePower = (float) scriptItem.doubleValue;
					break;
				case DspConst.SCRIPT_ID.SET_FIRSTREFRECEIVERATTEN :
					this.LinearFrequencySweep.PortPowerCollection[MTEnum.PortNumberEnum.PORT_ONE].Attenuation.RefAttenuator = scriptItem.intValue;
					break;
				case DspConst.SCRIPT_ID.SET_FIRSTTESTRECEIVERATTEN :
					this.LinearFrequencySweep.PortPowerCollection[MTEnum.PortNumberEnum.PORT_ONE].Attenuation.TestAttenuator = scriptItem.intValue;
					break;
				case DspConst.SCRIPT_ID.SET_SECONDREFRECEIVERATTEN :
					this.LinearFrequencySweep.PortPowerCollection[MTEnum.PortNumberEnum.PORT_TWO].Attenuation.RefAttenuator = scriptItem.intValue;
					break;
				case DspConst.SCRIPT_ID.SET_SECONDTESTRECEIVERATTEN :
					this.LinearFrequencySweep.PortPowerCollection[MTEnum.PortNumberEnum.PORT_TWO].Attenuation.TestAttenuator = scriptItem.intValue;
					break;
				case DspConst.SCRIPT_ID.SET_CURRENTSOURCE :
					this.LinearFrequencySweep.PortPowerCollection.CurrentPortNum = (MTEnum.PortNumberEnum) scriptItem.intValue;
					break;
				case DspConst.SCRIPT_ID.SET_CURRENTSOURCELEVEL :
					MTEnum.PortNumberEnum curPortNum = this.LinearFrequencySweep.PortPowerCollection.CurrentPortNum;
					this.LinearFrequencySweep.PortPowerCollection[curPortNum].FlatTestPort.TargetPower = (float) scriptItem.doubleValue;
					break;
				case DspConst.SCRIPT_ID.SET_CURRENTCHAINRECEIVERBSOURCELEVEL :
					MTEnum.PortNumberEnum curPortNum2 = this.LinearFrequencySweep.PortPowerCollection.CurrentPortNum;
					// The current port of the frequency-sweep power collection also selects which
					// power-sweep port's calibration target is set.
					this.ChannelComponents.PowerSweepPortPowerCollection[curPortNum2].LinearPowerCal.TargetStartPower = (float) scriptItem.doubleValue;
					break;
				case DspConst.SCRIPT_ID.SET_RECEIVERTYPE:
					this.RcvrCalModule.ReceiverTypeSelected = (MTEnum.MeasChannelEnum) scriptItem.intValue;
					break;
				case DspConst.SCRIPT_ID.SET_RECEIVERPORTSELECT :
					this.RcvrCalModule.ReceiverPortSelected = (MTEnum.PortNumberEnum) scriptItem.intValue;
					break;
				case DspConst.SCRIPT_ID.SET_SOURCEPORTSELECT :
					this.RcvrCalModule.DrivingPortSelected = (MTEnum.PortNumberEnum) scriptItem.intValue;
					break;
				case DspConst.SCRIPT_ID.EXEC_RUNRECEIVERCAL :
					this.RcvrCalModule.PerformRcvrCal(this.RcvrCalModule.ReceiverTypeSelected, this.RcvrCalModule.ReceiverPortSelected, this.RcvrCalModule.DrivingPortSelected);
					break;
				case DspConst.SCRIPT_ID.SET_POWERSLOPEON :
					this.LinearFrequencySweep.PortPowerCollection.IsPowerSlopeOn = scriptItem.boolValue;
					break;
				case DspConst.SCRIPT_ID.SET_POWERSLOPE :
					MTEnum.PortNumberEnum portNum = (MTEnum.PortNumberEnum) scriptItem.intValue;
					this.LinearFrequencySweep.PortPowerCollection[portNum].Slope = (float) scriptItem.doubleValue;
					break;
				case DspConst.SCRIPT_ID.SET_COUPLEPWRS :
					this.LinearFrequencySweep.PortPowerCollection.CouplePwrItems = scriptItem.boolValue;
					break;
				case DspConst.SCRIPT_ID.SET_SOURCELEVEL:
					MTEnum.ExtSrcEnum source = (MTEnum.ExtSrcEnum) scriptItem.intValue;
					this.SysCtrl.ExternalSrcs[source].SrcPowerConfig.Power = (float) scriptItem.doubleValue;
					break;
				case DspConst.SCRIPT_ID.SET_APPLYCALCORRECTION :
					this.RcvrCalModule.ApplyRcvrToSparam = scriptItem.boolValue;
					break;
				case DspConst.SCRIPT_ID.SET_NUMBEROFTRACES:
					this.TraceCollection.NumberOfDisplayTrace = scriptItem.intValue;
					break;
				case DspConst.SCRIPT_ID.SET_IMAGEINDEX:
				// Indexes at or beyond the displayed trace count are ignored. With 4 displayed
				// traces, values 0 to 3 select a trace and 4 is ignored.
				if (scriptItem.intValue < this.TraceCollection.NumberOfDisplayTrace)
					{this.TraceCollection.ActiveTraceNum = (MTEnum.TraceEnum) scriptItem.intValue;}
					break;
				case DspConst.SCRIPT_ID.SET_IMAGELAYOUT:
					this.SubChannelLayout = (MTEnum.ChannelSubChannelLayoutEnum) scriptItem.intValue;
					break;
				case DspConst.SCRIPT_ID.SET_RESPONSE:
					// Only the low 8 bits are used, so 0x0103 becomes 0x03.
					this.traceCollection.ActiveTrace.SetResponse((MTEnum.ResponseEnum) (scriptItem.intValue&0xff));
					break;
				case DspConst.SCRIPT_ID.SET_RESPONSE_NUM:
					// The ushort cast keeps the low 16 bits before the enum conversion, so 0x10002
					// becomes 0x0002.
					this.traceCollection.ActiveTrace.Response.Numerator = (MTEnum.ParamDefEnum) (ushort)scriptItem.intValue;
					break;
				case DspConst.SCRIPT_ID.SET_RESPONSE_DEN:
					this.traceCollection.ActiveTrace.Response.Denominator = (MTEnum.ParamDefEnum) (ushort)scriptItem.intValue;
					break;
				case DspConst.SCRIPT_ID.SET_RESPONSEPORT:
					this.traceCollection.ActiveTrace.Response.DrivingPort = (MTEnum.PortNumberEnum) (scriptItem.intValue&0xff);
					break;
				case DspConst.SCRIPT_ID.SET_SCALE:
					this.traceCollection.ActiveTrace.Scaling.Resolution = (float) scriptItem.doubleValue;
					break;
				case DspConst.SCRIPT_ID.SET_REFVAL:
					this.traceCollection.ActiveTrace.Scaling.ReferenceValue = (float) scriptItem.doubleValue;
					break;
				case DspConst.SCRIPT_ID.SET_REFPOS:
					this.traceCollection.ActiveTrace.Scaling.ReferenceLine = scriptItem.intValue;
					break;
				case DspConst.SCRIPT_ID.SET_SCALETYPE:
					this.traceCollection.ActiveTrace.Scaling.LowerResolution = (float) scriptItem.doubleValue;
					break;
				case DspConst.SCRIPT_ID.SET_REFVALTYPE:
					this.traceCollection.ActiveTrace.Scaling.LowerReferenceValue = (float) scriptItem.doubleValue;
					break;
				case DspConst.SCRIPT_ID.SET_REFLINETYPE:
					this.traceCollection.ActiveTrace.Scaling.LowerReferenceLine = scriptItem.intValue;
					break;
				case DspConst.SCRIPT_ID.SET_PHASEOFFSET:
					this.traceCollection.ActiveTrace.Scaling.PhaseOffset = (float) scriptItem.doubleValue;
					break;
				case DspConst.SCRIPT_ID.EXEC_AUTOSCALE :
					// 0 autoscales the active trace, 1 the active channel and 2 all channels.
					// Other values do nothing.
					if (scriptItem.intValue == 0)
					{
						this.traceCollection.ActiveTrace.Autoscale();
					}
					else if (scriptItem.intValue == 1)
					{
						this.SysCtrl.AutoScaleActiveChannel();
					}
					else if (scriptItem.intValue == 2)
					{
						this.SysCtrl.AutoScaleAllChannels();
					}
					break;
				case DspConst.SCRIPT_ID.CHANGE_NUMDIVISION :
					this.WorkingChan.NumberOfDivision = (ushort) scriptItem.intValue;
					break;
				case DspConst.SCRIPT_ID.EXEC_CHANGENUMDIVISIONALLCHAN :
					this.SysCtrl.ChannelCollection.SetActiveChannelDivToAllChan();
					break;
				case DspConst.SCRIPT_ID.SET_GRATYPE:
					this.traceCollection.ActiveTrace.GraphType = (MTEnum.GraphTypeEnum) scriptItem.intValue;
					break;
				case DspConst.SCRIPT_ID.SET_DC_IMPEDANCE:
					this.traceCollection.ActiveTrace.TraceImpedance = (float) scriptItem.doubleValue;
					break;
				case DspConst.SCRIPT_ID.SET_TYPE :
					this.WorkingChan.PolarSetup.ChartType = (MTEnum.PolarChartMode) scriptItem.intValue;
					break;
				case DspConst.SCRIPT_ID.SET_STARTANGLE :
					// Passing through float rounds the angle to single precision before it is
					// stored as a double.
					this.WorkingChan.PolarSetup.StartAngle = (double)(float) scriptItem.doubleValue;
					break;
				case DspConst.SCRIPT_ID.SET_STOPANGLE :
					this.WorkingChan.PolarSetup.StopAngle = (double)(float) scriptItem.doubleValue;
					break;
				case DspConst.SCRIPT_ID.SET_EMBEDDING_STATUS:
					this.WorkingChan.TransmisionReflection.EmbeddingDeembedding.IsOn = (scriptItem.boolValue);
					break;
				case DspConst.SCRIPT_ID.SET_EMBEDDING_FILE :
					this.WorkingChan.TransmisionReflection.AppAccessPoint.EmbeddingDeembedding.RecallCircuits(scriptItem.stringValue);
					break;
				case DspConst.SCRIPT_ID.SET_EMBEDDING_CONFIG_STATUS:
					this.WorkingChan.TransmisionReflection.ImpedanceTransformation.IsApply = scriptItem.boolValue;
					break;
				case DspConst.SCRIPT_ID.SET_REFERENCEIMPEDANCEPORT:
					this.WorkingChan.TransmisionReflection.ImpedanceTransformation.ImpedancePorts.ActivePort = (MTEnum.PortNumberEnum) scriptItem.intValue;
					break;
				case DspConst.SCRIPT_ID.SET_REFERENCEIMPEDANCERESISTIVE :
					MTEnum.PortNumberEnum port = (MTEnum.PortNumberEnum) scriptItem.intValue;
					this.WorkingChan.TransmisionReflection.ImpedanceTransformation.ImpedancePorts[port].Resistive = (double) scriptItem.doubleValue;
					break;
				case DspConst.SCRIPT_ID.SET_REFERENCEIMPEDANCEREACTIVE :
					MTEnum.PortNumberEnum port2 = (MTEnum.PortNumberEnum) scriptItem.intValue;
					this.WorkingChan.TransmisionReflection.ImpedanceTransformation.ImpedancePorts[port2].Reactive = (double) scriptItem.doubleValue;
					break;
				case DspConst.SCRIPT_ID.SET_REFERENCEPLANEDIELECTRIC :
					this.ReferencePlane.DielectricType = (MTEnum.DielectricEnum) scriptItem.intValue;
					// OtherValue changes only for OTHER with a non-zero value, so a value of 0
					// keeps the previous custom dielectric value.
					if (this.ReferencePlane.DielectricType == MTEnum.DielectricEnum.OTHER && scriptItem.doubleValue != 0)
					{
						this.ReferencePlane.OtherValue = scriptItem.doubleValue;
					}
					break;
				case DspConst.SCRIPT_ID.SET_SAMPLERDCBOUNCE :
					this.WorkingChan.SamplerBounce = scriptItem.boolValue;
					break;
				case DspConst.SCRIPT_ID.SET_MEASUREMENTMODE :
					this.MeasureMode = (RalleRa.DspConst.MEASUREMENT_MODE) scriptItem.intValue;
					break;
				case DspConst.SCRIPT_ID.SET_REFERENCEPLANEPORTNUMBER :
					this.ReferencePlane.ReferencePortCollection.ActiveReferencePort = (MTEnum.PortNumberEnum) scriptItem.intValue;
					break;
				case DspConst.SCRIPT_ID.SET_REFERENCEPLANEDISTANCE :
					MTEnum.PortNumberEnum distancePort = (MTEnum.PortNumberEnum) scriptItem.intValue;
					this.ReferencePlane.ReferencePortCollection[distancePort].Distance = (double) scriptItem.doubleValue;
					break;
				case DspConst.SCRIPT_ID.SET_REFERENCEPLANETIME :
					MTEnum.PortNumberEnum timePort = (MTEnum.PortNumberEnum) scriptItem.intValue;
					this.ReferencePlane.ReferencePortCollection[timePort].Time = (double) scriptItem.doubleValue;
					break;
				case DspConst.SCRIPT_ID.SET_REFERENCEPLANEPHASEOFFSET :
					MTEnum.PortNumberEnum phasePort = (MTEnum.PortNumberEnum) scriptItem.intValue;
					this.ReferencePlane.ReferencePortCollection[phasePort].PhaseOffset = (float) scriptItem.doubleValue;
					break;
				case DspConst.SCRIPT_ID.SET_REFERENCEPLANELOSS :
					MTEnum.PortNumberEnum lossPort = (MTEnum.PortNumberEnum) scriptItem.intValue;
					this.ReferencePlane.ReferencePortCollection[lossPort].Loss = (double) scriptItem.doubleValue;
					break;
				case DspConst.SCRIPT_ID.SET_POWERPROCESSING :
					this.PostProcessingPriority = (MTEnum.PostProcessingTypeEnum) scriptItem.intValue;
					break;
				case DspConst.SCRIPT_ID.SET_GDPROCESSING :
					this.GroupDelayPriority = (MTEnum.GroupDelayOrderTypeEnum) scriptItem.intValue;
					break;
				case DspConst.SCRIPT_ID.SET_BLANK_FREQUENCIES :
					this.SysCtrl.IsBlankFrequency = scriptItem.boolValue;
					break;
				case DspConst.SCRIPT_ID.SET_IFBW_ENHANCER :
					this.SysCtrl.IsIFBWEnhancer = scriptItem.boolValue;
					break;
				case DspConst.SCRIPT_ID.SET_SOURCE_CAL :
					this.SysCtrl.FactoryCal.RFCal.ApplyCal = scriptItem.boolValue;
					break;
				case DspConst.SCRIPT_ID.SET_RCVR_CAL :
					this.SysCtrl.FactoryCal.RcvrCalModule.ApplyCal = scriptItem.boolValue;
					break;
				case DspConst.SCRIPT_ID.SET_ACBUS_AUTOSENSE :
					this.WorkingChan.TransmisionReflection.RFCalibrator.ACParams.useAutoSense = scriptItem.boolValue;
					break;
				case DspConst.SCRIPT_ID.SET_ACBUS_BACKWARDS :
					this.WorkingChan.TransmisionReflection.RFCalibrator.ACParams.ACBoxBackwards = scriptItem.boolValue;
					break;
				case DspConst.SCRIPT_ID.LOAD_CHARACTERIZATION :
					this.SysCtrl.Characterization.LoadCharacterizationFile(scriptItem.stringValue);
					break;
				case DspConst.SCRIPT_ID.EXEC_AUTOGAINRANGING:
					this.GainRanging.AutoGainRangingEnabled = scriptItem.boolValue;
					break;
				case DspConst.SCRIPT_ID.SET_GAINRANGINGMODE:
					this.GainRanging.GainRangingMode = (MTEnum.GainRangingModeEnum)scriptItem.intValue;
					break;
			}//switch
			// Collects whatever flags the setter above raised into one commit.
			this.Commit();
			return retVal;
		}//function
		#endregion//IApplication function

		#region RegenerateWholeSweep property
		public bool RegenerateWholeSweep
		{
			get { return this.regenerateWholeSweep; }
			set 
			{ 
				// Kept here and copied onto this channel's TransmisionReflection so both hold the
				// same value.
				this.regenerateWholeSweep = value;
				((TransmisionReflection)  this.SysCtrl.ChannelCollection[this.channelNumber].TransmisionReflection).RegenerateWholeSweep = value;
			}
		}
		#endregion

		/// <summary>
		/// The source power limits of this application's configuration applied again (a modular receiver
		/// configuration change reapplies them).
		/// </summary>
		internal void SetPowerValidationSpec()
		{
			this.SetPowerValidationSpec(this.AppConfigType);
		}

		/// <summary>
		/// The channel's IMD normalization (receiver) cal, kept with the channel components; it is
		/// made the first time an IMD view of the channel asks for it.
		/// </summary>
		public AC_MiddleTierPublic.INormalizationCALModule NormalizationCALModule
		{
			get
			{
				// Created on first access with this application's action class and stored on the
				// channel components, where later accesses find it.
				if (this.ChannelComponents.NormalizationCALModule == null)
					this.ChannelComponents.NormalizationCALModule = new PostProcessing.IMDNormalizationCALModule(this.AppActionClass);
				return this.ChannelComponents.NormalizationCALModule;
			}
		}

		/// <summary>The advanced fast-CW setup being defined, as DefinePulseSetup is for pulse.</summary>
		public IAdvancedFastCWSetup DefineAdvancedFastCWSetup
		{
			get { return this.ChannelComponents.DefineAdvancedFastCWSetup; }
			internal set { this.ChannelComponents.DefineAdvancedFastCWSetup = value; }
		}
	}//class
}//namespace
