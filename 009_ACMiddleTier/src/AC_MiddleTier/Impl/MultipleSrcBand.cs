/*
 * Represents one frequency band of a multiple-source setup. It holds a start/stop range, a table
 * of per-port equations grouped by source kind, two module control bits and links to the
 * neighbouring bands. Changes to the range or the equations are first tried against the owning
 * MultipleSourceControl through ValidateBand: the candidate is usually assigned for a moment,
 * validated, and replaced by the old value if the controller rejects it. Accepted changes put the
 * controller into edit mode. Many setters then notify its listeners from a finally block, so the
 * event goes out even when an exception is thrown. System control, configuration and the working
 * channel are all reached through the controller reference.
 */
using System;
using System.Runtime.Serialization;
using System.Collections.Generic;
using AC_MiddleTierPublic;
using IMultipleSrcBand = AC_MiddleTierPublic.IMultipleSrcBand;
using MTEnum = AC_MiddleTierPublic.MTEnum;
using MSEqnSrc = AC_MiddleTierPublic.MTEnum.MSEqnSrc;
using SrcEnum = AC_MiddleTierPublic.MTEnum.SrcEnum;
using VNAException = AC_MiddleTierPublic.VNAException;
using ChannelEnum = AC_MiddleTierPublic.MTEnum.ChannelEnum;


namespace AC_MiddleTier.Impl
{
	/// <summary>
	/// Serialized through ISerializable, which writes only the band number, the range, the equation
	/// table and the internal control bit. See GetObjectData and the protected constructor.
	/// </summary>
	[Serializable()]
	internal class MultipleSrcBand : IMultipleSrcBand, ISerializable
	{
		/// <summary>
		/// BuildEquationCollection picks these counts from IsExternalPortsTestSetOn: the _4p values
		/// when the test set is on, the _2p values otherwise. They size the InternalSrcs and
		/// Receivers collections.
		/// </summary>
		private const int SOURCES_4p = 4;
		private const int SOURCES_2p = 2;
		private const int RECEIVERS_4p = 2;
		private const int RECEIVERS_2p = 4;

		private int bandNum;
		private double strtFreq;
		private double stpFreq;
		private bool extModuleCtrlBitEn;
		private bool intModuleCtrlBitEn;
		/// <summary>
		/// Neighbour links. A null prevBand marks the first band and a null nextBand the last. In
		/// those cases MinFreqAllow and MaxFreqAllow fall back to the controller's limits, and the
		/// start/stop validators skip the neighbour check.
		/// </summary>
		private IMultipleSrcBand prevBand;
		private IMultipleSrcBand nextBand;

		/// <summary>
		/// Equation table keyed by source kind. Which keys exist depends on the analyzer type
		/// chosen in BuildEquationCollection, so not every MSEqnSrc value is present.
		/// </summary>
		IDictionary<MSEqnSrc, IMSEqnInfoCollection> msEqnCollections;
		MultipleSourceControl msController;
		private ISystemControl SysCtrl { get { return MSControl.SysCtrl; } }
		private ISystemConfiguration SysConfig { get { return MSControl.SysConfig; } }

		/// <summary>
		/// Every BuildEquationCollection call resets this to true, and so does a successful
		/// SetEntireBand. Outside code changes it through SetIsValidWhenAdd.
		/// </summary>
		private bool isValidWhenAdd = true;
		private bool isBlankBand;
		private int numSources;
		private int numReceivers;

		//used by clone operation
		public MultipleSrcBand( MultipleSrcBand clone, MultipleSourceControl parent )
		{
			// Copies only the number and the range from the source band. The equations are copied
			// by BuildEquationCollection in clone mode, while the control bits and neighbour links
			// start at their defaults.
			bandNum = clone.bandNum;
			msController = parent;

			SystemConfiguration sysConfig = (SystemConfiguration) SysConfig;
			strtFreq = clone.strtFreq;
			stpFreq = clone.stpFreq;

			BuildEquationCollection( true, clone );
		}
		
		/// <summary>
		/// The range fields stay at zero here; only the controller, the number and the equation
		/// table are set.
		/// </summary>
		public MultipleSrcBand( int bandNum, MultipleSourceControl controller )
		{
			msController = controller;
			this.bandNum = bandNum;

			BuildEquationCollection( false, null );
			
		}

		/// <summary>
		/// Band that starts at strtFreq and ends at the highest source frequency the system
		/// configuration reports.
		/// </summary>
		public MultipleSrcBand( int bandNum, MultipleSourceControl controller, double strtFreq )
		{
			msController = controller;
			this.bandNum = bandNum;
			
			SystemConfiguration sysConfig = (SystemConfiguration) SysConfig;
			this.strtFreq = strtFreq;
			this.stpFreq = sysConfig.GetHighSrcFreq();

			BuildEquationCollection( false, null );
			
		}
		/// <summary>
		/// Marks the band blank; its number and range stay at zero.
		/// </summary>
		public MultipleSrcBand()
		{
			IsBlankBand = true;
			BuildEquationCollection( false, null );
		}
		/// <summary>
		/// A band of the defined bands list made from any band (a blank one too): its number, range
		/// and the equations of the sources both bands have.
		/// </summary>
		public MultipleSrcBand( IMultipleSrcBand band )
		{
			bandNum = band.BandNum;
			strtFreq = band.StartFreq;
			stpFreq = band.StopFreq;
			BuildEquationCollection( false, null );
			foreach ( KeyValuePair<MSEqnSrc, IMSEqnInfoCollection> eqns in band.MSEquations )
			{
				// Source kinds this band did not build are skipped rather than looked up. For
				// example, a band built on a four-port type has no Receivers entry. Within each
				// kept kind, every equation is copied into the slot with the same SrcNum.
				if ( !this.msEqnCollections.ContainsKey( eqns.Key ) )
					continue;
				foreach ( IMSEqnInfo eqn in eqns.Value )
					((MSEqnInfo) this.msEqnCollections[ eqns.Key ][ eqn.SrcNum ]).SetEqnInfo( eqn );
			}
		}
		public MultipleSrcBand( int bandNum, MultipleSourceControl controller, double strtFreq, double stopFreq )
		{
			msController = controller;
			this.bandNum = bandNum;
			
			SystemConfiguration sysConfig = (SystemConfiguration) SysConfig;
			this.strtFreq = strtFreq;
			this.stpFreq = stopFreq;

			BuildEquationCollection( false, null );
		}

		/// <summary>
		/// Builds a new equation table, replacing any earlier one. The bClone flag is used only in
		/// the non-four-port branch; the four-port branch always builds empty collections.
		/// </summary>
		private void BuildEquationCollection( bool bClone, MultipleSrcBand clone )
		{
			numSources = SysCtrl.Configuration.IsExternalPortsTestSetOn ? SOURCES_4p : SOURCES_2p ;
			numReceivers = SysCtrl.Configuration.IsExternalPortsTestSetOn ? RECEIVERS_4p : RECEIVERS_2p;

            this.msEqnCollections = new Dictionary<MSEqnSrc, IMSEqnInfoCollection>();
			MSEqnInfoCollection srcCol = null, recvCol = null;

			// Four-port types get an ExternalSrcs collection sized by the number of system
			// external sources and a one-entry InternalSrcs collection. They get no Receivers
			// entry.
			if ( SysCtrl.ValleNor == MTEnum.ValleNor.Four_Port || SysCtrl.ValleNor == MTEnum.ValleNor.FourPortExp)
			{
				MSEqnInfoCollection externalSrcCol = new MSEqnInfoCollection( SysCtrl.ExternalSrcs.Count, this, MSEqnSrc.ExternalSrcs );
				this.msEqnCollections.Add( MSEqnSrc.ExternalSrcs, externalSrcCol );
				srcCol = new MSEqnInfoCollection( 1, this, MSEqnSrc.InternalSrcs );
				this.msEqnCollections.Add( MSEqnSrc.InternalSrcs, srcCol );
			}
			else
			{
				
				// Fresh collections sized by the port counts chosen above.
				if ( bClone == false )
				{
					srcCol = new MSEqnInfoCollection( numSources, this, MSEqnSrc.InternalSrcs );
					recvCol = new MSEqnInfoCollection( numReceivers, this, MSEqnSrc.Receivers );
				}
				else
				{
					// If the source band lacks the key, or its collection is not an
					// MSEqnInfoCollection, the exception is swallowed and an empty collection of
					// the same size is built instead. A clone from a four-port band therefore
					// still gets both entries.
					try
					{
						srcCol = new MSEqnInfoCollection( numSources, this, (MSEqnInfoCollection)clone.MSEquations[MSEqnSrc.InternalSrcs] );
					}
					catch ( Exception )
					{
						srcCol = new MSEqnInfoCollection( numSources, this, MSEqnSrc.InternalSrcs );
					}

					try
					{
						recvCol = new MSEqnInfoCollection( numReceivers, this, (MSEqnInfoCollection)clone.MSEquations[MSEqnSrc.Receivers] );
					}
					catch ( Exception )
					{
						recvCol = new MSEqnInfoCollection( numReceivers, this, MSEqnSrc.Receivers );
					}
				}

				this.msEqnCollections.Add( MSEqnSrc.InternalSrcs, srcCol );
				this.msEqnCollections.Add( MSEqnSrc.Receivers, recvCol );

			}		

			// A rebuilt table counts as valid for adding, whatever the previous state was.
			isValidWhenAdd = true;
		}

		#region Serializing methods
		
		
		/// <summary>
		/// Reads the five values written by GetObjectData, in the same order and under the same
		/// keys. Any failure is logged and the remaining fields keep their defaults. The
		/// controller, neighbour links, external control bit and port counts are not stored, so the
		/// controller has to be set through MSControl before members that reach SysCtrl are used.
		/// </summary>
		protected MultipleSrcBand( SerializationInfo info, StreamingContext context )
		{
			try
			{
				this.bandNum = info.GetInt32( "BandNum" );
				this.strtFreq = info.GetDouble( "StartFreq" );
				this.stpFreq = info.GetDouble( "StopFreq" );
				this.msEqnCollections = (IDictionary<MSEqnSrc, IMSEqnInfoCollection>)info.GetValue( "MSEqnCollection", typeof(IDictionary<MSEqnSrc, IMSEqnInfoCollection>) );
				this.intModuleCtrlBitEn = info.GetBoolean( "IntSrcCtrlBitEn" );
			}
			catch ( Exception except ) 
			{ 
				MtELWrapper.WriteErrorToEventLog( "error in Serialization of MultipleSrcBand.", except ); 
			}
		}


		private bool IsBlankBand
		{
			get { return isBlankBand; }
			set { isBlankBand = value; }
		}
		
		/// <summary>
		/// The key names here must match those read by the deserializing constructor. A failure is
		/// logged, not thrown, which leaves the SerializationInfo partly filled.
		/// </summary>
		public void GetObjectData( SerializationInfo info, StreamingContext context )
		{
			try
			{
				info.AddValue( "BandNum", bandNum );
				info.AddValue( "StartFreq", strtFreq );
				info.AddValue( "StopFreq", stpFreq );
				info.AddValue( "MSEqnCollection", msEqnCollections );
				info.AddValue( "IntSrcCtrlBitEn", intModuleCtrlBitEn );

				
			}
			catch ( Exception except ) 
			{ 
				MtELWrapper.WriteErrorToEventLog( "error in GetObjectData of MultipleSrcBand.cs", except ); 
			}
		}
		#endregion

		#region Bands in MultipleSource
		internal IMultipleSrcBand PrevBand
		{
			get { return prevBand; }
			set{ prevBand = value; }
		}

		internal IMultipleSrcBand NextBand
		{
			get { return nextBand; }
			set{ nextBand = value; }
		}
		#endregion

		public int BandNum
		{
			get{ return bandNum; }
		}
		
		public IDictionary<MSEqnSrc, IMSEqnInfoCollection> MSEquations
		{
			get{ return msEqnCollections; }
		}

		private IChannel WorkingChan { get { return SysCtrl.ChannelCollection[ msController.ActionClass.ChannelNumber ]; } }
		private ChannelEnum ChanNum { get { return msController.ActionClass.ChannelNumber; } }

		/// <summary>
		/// Smallest allowed gap between adjacent band edges: 1.0 on four-port types and 10.0
		/// otherwise. For example, with 10.0 and a previous band stopping at 500, this band's start
		/// can go no lower than 510.
		/// </summary>
		internal double MinFreqStep
		{
			get 
			{ 
				if ( SysCtrl.ValleNor == MTEnum.ValleNor.Four_Port || SysCtrl.ValleNor == MTEnum.ValleNor.FourPortExp)
				{
					return 1.0;
				}
				return 10.0;
			}
		}

		/// <summary>
		/// Lowest start this band may take. A later band gets its predecessor's stop plus
		/// MinFreqStep, for example 500 + 10 = 510. The first band uses the controller's lower
		/// limit.
		/// </summary>
		internal double MinFreqAllow
		{
			get 
			{ 
				//is this the first band ?
				if ( prevBand == null )
				{
                    return msController.GetMinFreqAllowed(true);
				}

				//check if we will get into the previous band if the start is set to the new frequency
				return prevBand.StopFreq + MinFreqStep;
			}
		}

		/// <summary>
		/// Highest stop this band may take. An earlier band gets its successor's start minus
		/// MinFreqStep, for example 900 − 10 = 890. The last band uses the controller's upper
		/// limit.
		/// </summary>
		internal double MaxFreqAllow
		{
			get 
			{ 
				//is this the last band ?
				if ( nextBand == null )
				{
					return msController.GetMaxfreqAllowed(true);
				}

				//check if we will get into the next band if the stop is set to the new frequency
				return nextBand.StartFreq - MinFreqStep;
			}
		}

		/// <summary>
		/// False when there is no controller. The validators then apply the start-below-stop rule
		/// just as they do outside define mode.
		/// </summary>
		private bool IsInDefineMode
		{
			get { return msController != null && msController.IsInDefineMode; }
		}

		/// <summary>
		/// Always writes a value to result and returns false when it had to clamp. Outside define
		/// mode a start at or above the stop is pulled to stop − step: stop 100, val 120 and step
		/// 10 give 90. Otherwise a start at or below the previous band's stop is pushed to that
		/// stop + step. Only one rule applies per call.
		/// </summary>
		internal bool ValidateStartFreq( double val  , ref double result )
		{
			double stFreq = val;
			bool answer = true;
			
			if ( IsInDefineMode == false && stFreq >= stpFreq )
			{
				stFreq = stpFreq - MinFreqStep ;
				answer = false;
			}
			else if ( prevBand != null && stFreq <= prevBand.StopFreq ) 
			{
				stFreq = prevBand.StopFreq + MinFreqStep;
				answer = false;
			}

			result = stFreq;

			return answer;
		}
		public double StartFreq
		{
			get 
			{ 
				return strtFreq; 
			}
			set 
			{
				// goodVal is always overwritten by ValidateStartFreq, so it carries either the
				// entered value or the clamped one.
				double goodVal = strtFreq;

				try
				{
					// A rejected value throws here, but the finally block below still runs. It
					// commits the clamped goodVal and notifies listeners before the exception
					// reaches the caller.
					bool areValuesExcellent = ValidateStartFreq( value, ref goodVal );
					
					if ( !areValuesExcellent )
					{
						throw new VNAException.VNAArgumentException( VNAException.ExceptionEnum.GENERAL_INVALID_RANGE, "Start entered is not valid.", "GenRange Error.");
					}
				}
				catch ( VNAException.VNAArgumentException vae )
				{
					throw vae;
				}
				finally
				{
                    try
                    {
                        
                        // The candidate is put into strtFreq for a moment because ValidateBand
                        // reads this band's current range. The old value is restored right after,
                        // and define mode skips the controller check.
                        double prevStart = strtFreq;
                        if ( strtFreq != goodVal ) strtFreq = goodVal;

                        bool valid = true;
                        if ( !msController.IsInDefineMode ) valid = msController.ValidateBand( new MultipleSrcEventArgs( (IMultipleSrcBand) this, MTEnum.MSEventSrc.FrequencyRange ) );
                        strtFreq = prevStart;
                        if ( !valid ) 
                        {
                            goodVal = prevStart;
                            throw new VNAException.VNAArgumentException( VNAException.ExceptionEnum.GENERAL_INVALID_RANGE, "Equation out of range - StartFreq", "MT MultipleSrc" );
                           
                        }
                    }
                    catch ( VNAException.VNAArgumentOutOfRangeException voe )
                    {
                        throw voe;
                    }
                    finally
                    {
                        // The value is committed only here, after the restore above. When the
                        // controller rejected it, goodVal was reset to prevStart, so nothing
                        // changes and edit mode is not set. A range event is sent in every case.
                        if ( strtFreq != goodVal ) 
                        {
                            strtFreq = goodVal;
                            msController.SetEditMode( true );
                        }
                        SendEventToListenerFreqRangeSrc();
                    }
				}
			}
		}

		private void SendEventToListenerFreqRangeSrc()
		{
			msController.SendEventToListener( new MultipleSrcEventArgs( (IMultipleSrcBand) this, MTEnum.MSEventSrc.FrequencyRange ) );
		}

		/// <summary>
		/// Mirror of ValidateStartFreq. Outside define mode a stop at or below the start becomes
		/// start + step, so start 100 and step 10 give 110. Otherwise a stop at or above the next
		/// band's start becomes that start − step.
		/// </summary>
		internal bool ValidateStopFreq( double val  , ref double result )
		{
			double sttFreq = val;
			bool answer = true;
			
			if ( IsInDefineMode == false && sttFreq <= StartFreq )
			{
				sttFreq = strtFreq + MinFreqStep;  
				answer = false;
			}
			else if ( nextBand != null && sttFreq >= NextBand.StartFreq ) 
			{
				sttFreq = NextBand.StartFreq - MinFreqStep;
				answer = false;
			}

			result = sttFreq;
			return answer;
		}

		public double StopFreq
		{
			get 
			{ 
				return stpFreq; 
			}
			set 
			{
				// Follows the same trial-assign, restore and commit pattern as StartFreq,
				// including committing the clamped value and sending the event when validation
				// throws.
				double goodVal = value;

				try
				{
					bool areValuesExcellent = ValidateStopFreq( value, ref goodVal );
					
					if ( !areValuesExcellent )
					{
						throw new VNAException.VNAArgumentException( VNAException.ExceptionEnum.GENERAL_INVALID_RANGE, "Stop entered is not valid.", "GenRange Error.");
					}
				}
				catch ( VNAException.VNAArgumentException vae )
				{
					throw vae;
				}
				finally
				{
					try
					{
						double prevStop = stpFreq;
						if ( stpFreq != goodVal ) stpFreq = goodVal;

						bool valid = true;
						if ( msController.IsInDefineMode == false ) valid = msController.ValidateBand( new MultipleSrcEventArgs( (IMultipleSrcBand) this, MTEnum.MSEventSrc.FrequencyRange ) );
						stpFreq = prevStop;
						if ( !valid ) 
						{
							goodVal = prevStop;
							throw new VNAException.VNAArgumentException( VNAException.ExceptionEnum.GENERAL_INVALID_RANGE, "Equation out of range - StopFreq", "MT MultipleSrc" );
							
						}
					}
					catch ( VNAException.VNAArgumentOutOfRangeException voe )
					{
						throw voe;
					}
					finally
					{
						if ( stpFreq != goodVal ) 
						{
							stpFreq = goodVal;
							msController.SetEditMode( true );
						}
						this.SendEventToListenerFreqRangeSrc();
					}
				}
			}
		}

		public Boolean ExtModuleCtrlBitEn
		{
			get { return extModuleCtrlBitEn; }
			// Turning the bit on requires external sources One and Two to be active on the working
			// channel; otherwise the bit stays false, a message is shown and the call throws.
			// Turning it off is always allowed, and nothing happens when the value is unchanged.
			set 
			{
				try
				{
					if ( extModuleCtrlBitEn != value )
					{
						if ( value == true )
						{
							if ( WorkingChan.ExternalSrcControl[MTEnum.ExtSrcEnum.Source_One].IsActive == true &&
								WorkingChan.ExternalSrcControl[MTEnum.ExtSrcEnum.Source_Two].IsActive == true )
							{
								extModuleCtrlBitEn = value;
							}
							else
							{
								extModuleCtrlBitEn = false;
								((SystemControl)SysCtrl).InformClientOfDisplayMessage( this.ChanNum, "External source 1 and/or 2 not active.", MTEnum.DisplayInfoType.APP ); 
								
								throw new VNAException.VNAArgumentException( VNAException.ExceptionEnum.NOT_ALLOWED, "External source 1 and/or 2 not active", "Not allowed");
							}
						}
						else
						{
							extModuleCtrlBitEn = value;
						}
						
						// In source-swept-frequency mode a real change makes the action class
						// resend the frequency list and channel config, restart the sweep and
						// rebuild the data buffer.
						if ( WorkingChan.TransmisionReflection.AppConfigType == MTEnum.AppConfigType.SrcSweptFreq )
						{
							msController.ActionClass.ActionFlag.SetOn( 
								ActionClass.ActionBitField.Flag.SendFreqList | 
								ActionClass.ActionBitField.Flag.SendStopSweep | 
								ActionClass.ActionBitField.Flag.SendStartSweep | 
								ActionClass.ActionBitField.Flag.ClearDataBuffer | 
								ActionClass.ActionBitField.Flag.ReconfigureDataBuffer |
								ActionClass.ActionBitField.Flag.SendGenChannelConfig );

							msController.ActionClass.SettingChanges();
						}
					}
				}
				catch ( VNAException.VNAArgumentException vae )
				{
					throw vae;
				}
				finally
				{
					// Runs after every call, including unchanged values and refused ones.
					this.msController.SendEventToListener( new MultipleSrcEventArgs( (IMultipleSrcBand) this, MTEnum.MSEventSrc.ExtSourceChange) );
				}
			}
		}

		public Boolean IntModuleCtrlBitEn
		{
			get { return intModuleCtrlBitEn; }
			// Same rules as ExtModuleCtrlBitEn, but it checks internal sources One and Two and
			// sends an internal-source event.
			set 
			{
				try
				{
					if ( intModuleCtrlBitEn != value )
					{
						if ( value == true )
						{
							if ( WorkingChan.InternalSrcControl[MTEnum.IntSrcEnum.Source_One].IsActive == true &&
								WorkingChan.InternalSrcControl[MTEnum.IntSrcEnum.Source_Two].IsActive == true )
							{
								intModuleCtrlBitEn = value;
							}
							else
							{
								intModuleCtrlBitEn = false;
								((SystemControl)SysCtrl).InformClientOfDisplayMessage( this.ChanNum, "Internal source 1 and/or 2 not active.", MTEnum.DisplayInfoType.APP ); 
								
								throw new VNAException.VNAArgumentException( VNAException.ExceptionEnum.NOT_ALLOWED, "Internal source 1 and/or 2 not active", "Not allowed");
							}
						}
						else
						{
							intModuleCtrlBitEn = value;
						}
						
						if ( this.WorkingChan.TransmisionReflection.AppConfigType == MTEnum.AppConfigType.SrcSweptFreq )
						{
							msController.ActionClass.ActionFlag.SetOn( 
								ActionClass.ActionBitField.Flag.SendFreqList | 
								ActionClass.ActionBitField.Flag.SendStopSweep | 
								ActionClass.ActionBitField.Flag.SendStartSweep | 
								ActionClass.ActionBitField.Flag.ClearDataBuffer | 
								ActionClass.ActionBitField.Flag.ReconfigureDataBuffer |
								ActionClass.ActionBitField.Flag.SendGenChannelConfig );

							msController.ActionClass.SettingChanges();
						}
					}
				}
				catch ( VNAException.VNAArgumentException vae )
				{
					throw vae;
				}
				finally
				{
					this.msController.SendEventToListener( new MultipleSrcEventArgs( (IMultipleSrcBand) this, MTEnum.MSEventSrc.IntSourceChange) );
				}
			}
		}

		public MultipleSourceControl MSControl
		{
			get{ return this.msController;}
			set 
			{
				this.msController = value;
			}
		}

		/// <summary>
		/// Asks the controller whether one equation, taken from the supplied table rather than this
		/// band's own, fits the candidate range. Nothing on the band is changed.
		/// </summary>
		private bool ValidateSrc( double start, double stop, IDictionary<MSEqnSrc, IMSEqnInfoCollection> msEquations, MSEqnSrc eqSrc, SrcEnum srcNum)
		{
			bool success = true;
			IMSEqnInfoCollection msEqnInfoCollection = msEquations[eqSrc];
			IMSEqnInfo msEqnInfo = msEqnInfoCollection[srcNum];
			success = this.MSControl.ValidateBand( new MultipleSrcEventArgs( this.BandNum, eqSrc, srcNum, msEqnInfo, start, stop ) );	
			return success;
		}

		private IExternalSrcCollection SystemExtSrc { get { return this.SysCtrl.ExternalSrcs; } }
		private IInternalSrcCollection SystemIntSrc { get { return this.SysCtrl.InternalSrcs; } }
		private IExternalSrcChanConfigCollection ChanExtSrc { get { return this.SysCtrl.ChannelCollection[this.ChanNum].ExternalSrcControl; } }
		private IInternalSrcChanConfigCollection ChanIntSrc { get { return this.SysCtrl.ChannelCollection[this.ChanNum].InternalSrcControl; } }
		
		/// <summary>
		/// Sets the range and a single equation together. Start must not exceed stop. The
		/// controller then checks the equation against the new range, and only if it passes are the
		/// range and equation committed and edit mode set. No listener event is sent.
		/// </summary>
		public void SetBandSrcReceiver( double start, double stop, MSEqnSrc eqnSrc, SrcEnum srcReceiver, IMSEqnInfo msEquation )
		{
			bool success = true;
			try
			{
				this.ValidateStartStopWithinRange( start, stop, ref success );
			}
			catch ( VNAException.VNAArgumentException vae )
			{
				throw vae;
			}
			finally
			{
				// success is false only when the order check threw, so an out-of-order range skips
				// everything here while its exception propagates.
				if ( success )
				{
					success = this.MSControl.ValidateBand( new MultipleSrcEventArgs( this.BandNum, eqnSrc, srcReceiver, msEquation, start, stop ) );
					
					if ( !success )
					{
						throw new VNAException.VNAArgumentException( VNAException.ExceptionEnum.RANGE_ECL_DCDS_Common_RegisterFailed_8, "SrcReceiver Equation error", "SetEntireBand" );
					}

					
					if ( success )
					{
						this.strtFreq = start;
						this.stpFreq = stop;

						this.SetIndividualEqnInfo( eqnSrc, srcReceiver, msEquation );
						this.MSControl.SetEditMode( true );
					}
				}
			}
		}

		/// <summary>
		/// Checks six equations from the supplied table against the new range before touching
		/// anything: internal Port1 through Port4 and receiver Port1 and Port2. The first failure
		/// throws and leaves the band unchanged. No listener event is sent.
		/// </summary>
		public void SetEntireBand( double start, double stop, IDictionary<MSEqnSrc, IMSEqnInfoCollection> msEquations )
		{
			bool success = true;
			try
			{
				this.ValidateStartStopWithinRange( start, stop, ref success );
			}

			catch ( VNAException.VNAArgumentException vae )
			{
				throw vae;
			}
			finally
			{
				if ( success )
				{
					SrcEnum src1 = SrcEnum.Port1;
					MSEqnSrc eq1 = MSEqnSrc.InternalSrcs;
					success = this.ValidateSrc( start, stop, msEquations, eq1, src1 );
					if ( !success )
					{
						throw new VNAException.VNAArgumentException( VNAException.ExceptionEnum.RANGE_ECL_DCDS_Common_RegisterFailed_12, "Internal src1 eqn error", "SetEntireBand" );
					}
					
					src1 = SrcEnum.Port2;
					success = this.ValidateSrc( start, stop, msEquations, eq1, src1 );
					if ( !success )
					{
						throw new VNAException.VNAArgumentException( VNAException.ExceptionEnum.RANGE_ECL_DCDS_Common_RegisterFailed_12, "Internal src2 eqn error", "SetEntireBand" );
					}
					
					eq1 = MSEqnSrc.Receivers;
					src1 = SrcEnum.Port1;
					success = this.ValidateSrc( start, stop, msEquations, eq1, src1 );
					if ( !success )
					{
						throw new VNAException.VNAArgumentException( VNAException.ExceptionEnum.RANGE_ECL_DCDS_Common_RegisterFailed_17, "Receiver eqn error", "SetEntireBand" );
					}

					src1 = SrcEnum.Port1;
					eq1 = MSEqnSrc.InternalSrcs;
					success = this.ValidateSrc( start, stop, msEquations, eq1, SrcEnum.Port3 );
					if ( !success )
					{
						throw new VNAException.VNAArgumentException( VNAException.ExceptionEnum.RANGE_ECL_DCDS_Common_RegisterFailed_12, "Internal src1 eqn error", "SetEntireBand" );
					}
					
					src1 = SrcEnum.Port2;
					success = this.ValidateSrc( start, stop, msEquations, eq1, SrcEnum.Port4 );
					if ( !success )
					{
						throw new VNAException.VNAArgumentException( VNAException.ExceptionEnum.RANGE_ECL_DCDS_Common_RegisterFailed_12, "Internal src2 eqn error", "SetEntireBand" );
					}

					eq1 = MSEqnSrc.Receivers;
					src1 = SrcEnum.Port2;
					success = this.ValidateSrc( start, stop, msEquations, eq1, src1 );
					if ( !success )
					{
						throw new VNAException.VNAArgumentException( VNAException.ExceptionEnum.RANGE_ECL_DCDS_Common_RegisterFailed_17, "Receiver eqn error", "SetEntireBand" );
					}

					// Reached only when all six checks passed. The band's range and equations are
					// then overwritten and the band is marked valid for adding.
					if ( success )
					{
						this.strtFreq = start;
						this.stpFreq = stop;

						MSEqnSrc eqSrc;
						SrcEnum srcNum;

						eqSrc = MSEqnSrc.InternalSrcs;
						// Steps through SrcEnum by incrementing, so it depends on Port1 through
						// Port4 being consecutive enum values.
						for (  srcNum = SrcEnum.Port1 ; srcNum <= SrcEnum.Port4; srcNum++ )
						{
							this.SetIndividualEqnInfo( eqSrc, srcNum, msEquations[eqSrc][srcNum]);
						}
						
						eqSrc = MSEqnSrc.Receivers;
						srcNum = SrcEnum.Port1;
						this.SetIndividualEqnInfo( eqSrc, srcNum, msEquations[eqSrc][srcNum]);
						srcNum = SrcEnum.Port2;
						this.SetIndividualEqnInfo( eqSrc, srcNum, msEquations[eqSrc][srcNum]);

						if ( this.isValidWhenAdd == false )
						{
							this.isValidWhenAdd = true;
						}

						this.MSControl.SetEditMode( true );
					}
				}
			}
		}

		public void SetIndividualEqnInfo( MSEqnSrc eqSrc, SrcEnum srcNum, IMSEqnInfo eqnInfo )
		{
			((MSEqnInfo) this.MSEquations [ eqSrc ] [ srcNum ] ).SetEqnInfo( eqnInfo );
		}

		/// <summary>
		/// Validates against the band's current range. When the controller accepts, the equation is
		/// copied into its slot and edit mode is set. The listener event is sent whether or not it
		/// was accepted.
		/// </summary>
		public void SetEquation( MSEqnSrc eqnSrc, MTEnum.SrcEnum srcNum, IMSEqnInfo eqnInfo )
		{
			bool success = true;
			try
			{
				success = this.MSControl.ValidateBand( new MultipleSrcEventArgs( this.BandNum, eqnSrc, srcNum, eqnInfo, this.strtFreq, this.stpFreq ) );
				
				if ( !success )
				{
					throw new VNAException.VNAArgumentException( VNAException.ExceptionEnum.RANGE_ECL_DCDS_Common_RegisterFailed_19, "Equation Error", "SetEquation" );
				}
			}
			catch ( VNAException.VNAArgumentException vae )
			{
				throw vae;
			}
			finally
			{
				if ( success == true )
				{
					((MSEqnInfo) this.MSEquations[eqnSrc][srcNum] ).SetEqnInfo( eqnInfo );
					this.MSControl.SetEditMode( true );
				}

				//Can't send eqnInfo back.... throws COM error
				msController.SendEventToListener( new MultipleSrcEventArgs( (IMultipleSrcBand) this, eqnSrc, eqnInfo ) );
			}
		}

		/// <summary>
		/// Tries the new equation and the new range together. The old equation is saved, the new
		/// one installed, and the range then tried through StartStopValidForBand. If the range is
		/// rejected, the old equation is put back and the exception rethrown. Listeners are
		/// notified in every case.
		/// </summary>
		public void SetEquationWithFreqRange( MSEqnSrc eqnSrc, MTEnum.SrcEnum srcNum, IMSEqnInfo eqnInfo, double start, double stop )
		{
			bool success = true;
			try
			{
				this.ValidateStartStopWithinRange( start, stop, ref success );
			}		
			catch ( VNAException.VNAArgumentException vae )
			{
				throw vae;
			}
			finally
			{
				if ( success )
				{
					// Detached copy used only to restore the slot's previous contents on failure.
					MSEqnInfo orgEqnInfo = new MSEqnInfo( srcNum, this, eqnSrc );
					try
					{
						orgEqnInfo.SetEqnInfo( this.MSEquations[ eqnSrc ][srcNum] );
						((MSEqnInfo)this.MSEquations[ eqnSrc ][ srcNum ]).SetEqnInfo( eqnInfo );

						this.StartStopValidForBand( start, stop );
					}
					catch ( VNAException.VNAArgumentException vae )
					{
						success = false;
						((MSEqnInfo) this.MSEquations[ eqnSrc ][ srcNum ] ).SetEqnInfo( orgEqnInfo );
						throw vae;
					}
					finally
					{
						msController.SendEventToListener( new MultipleSrcEventArgs( (IMultipleSrcBand) this, eqnSrc, eqnInfo ) );
					}	
				}
				else
				{
					//Can't send eqnInfo back.... throws COM error
					msController.SendEventToListener( new MultipleSrcEventArgs( (IMultipleSrcBand) this, eqnSrc, eqnInfo ) );
				}
			}
		}

		/// <summary>
		/// Sets the range without touching equations. Start must not exceed stop, and the
		/// controller must accept the band with the new range. The range event is sent whether or
		/// not it succeeds.
		/// </summary>
		public void SetStartStop( double start, double stop )
		{
			bool success = true;
			try
			{
				this.ValidateStartStopWithinRange( start, stop, ref success );
			}
			catch ( VNAException.VNAArgumentException vae )
			{
				throw vae;
			}
			finally
			{
				if ( success )
				{
					try
					{
						this.StartStopValidForBand( start, stop );
					}
					catch ( VNAException.VNAArgumentException vae )
					{
						throw vae;
					}
					finally
					{
						this.SendEventToListenerFreqRangeSrc();
					}
				}
				else
				{
					this.SendEventToListenerFreqRangeSrc();
				}
			}
		}

		/// <summary>
		/// Assigns both edges before validating because ValidateBand reads them from this band.
		/// Given start 100 and stop 200 over an old range of 50 to 150, a rejection puts back 50 to
		/// 150 and throws. Acceptance keeps 100 to 200 and sets edit mode. Neighbour gaps and
		/// MinFreqStep are not checked here.
		/// </summary>
		private void StartStopValidForBand( double start, double stop )
		{
			double prevStrt = this.strtFreq;
			double prevStp = this.stpFreq;

			this.strtFreq = start;
			this.stpFreq = stop;

			bool valid = this.msController.ValidateBand( new MultipleSrcEventArgs( (IMultipleSrcBand) this, MTEnum.MSEventSrc.FrequencyRange ) );
			if ( !valid )
			{
				this.strtFreq = prevStrt;
				this.stpFreq = prevStp;
				throw new VNAException.VNAArgumentException( VNAException.ExceptionEnum.GENERAL_INVALID_RANGE, "Equation out of range - Start & Stop", "SetStartStop" );
			}

			this.msController.SetEditMode( true );
			
		}

		/// <summary>
		/// An applied calibration is only logged; it does not block the change. Equal start and
		/// stop pass. Only start &gt; stop clears valid and throws.
		/// </summary>
		private void ValidateStartStopWithinRange( double start, double stop, ref bool valid )
		{
			string msg = "";
			if ( msController.ActionClass.ChannelComponents.TrCalibrator.CalStatus == true ) 
			{
				msg = "Cal is applied.";
				MtELWrapper.WriteInfoToEventLog ( msg );
			}

			if ( start > stop )
			{
				valid = false;
				throw new VNAException.VNAArgumentException( VNAException.ExceptionEnum.GENERAL_INVALID_START_STOP, "Stop must be greater than start", "SetStartStop" );
			}
		}


		internal void SetIsValidWhenAdd( bool valid )
		{
			this.IsValidWhenAdd = valid;
		}

		public bool IsValidWhenAdd
		{
			get{ return this.isValidWhenAdd;}
			internal set{ this.isValidWhenAdd = value;}
		}

        private IModularBBExtModuleCtrl modularBBExtModuleCtrl;
        public IModularBBExtModuleCtrl ModularBBExtModuleCtrl
        {
            get
            {
                // Created on first access, so the getter never returns null and repeated calls
                // return the same object.
                if (modularBBExtModuleCtrl == null)
                {
                    modularBBExtModuleCtrl = new ModularBBExtModuleCtrl();
                }
                return modularBBExtModuleCtrl;
            }
        }

        private IModularMMExtModuleCtrl modularMMExtModuleCtrl;
        public IModularMMExtModuleCtrl ModularMMExtModuleCtrl
        {
            get
            {
                if (modularMMExtModuleCtrl == null)
                {
                    modularMMExtModuleCtrl = new ModularMMExtModuleCtrl();
                }
                return modularMMExtModuleCtrl;
            }
        }
        /// <summary>
        /// Sets the band (start, stop, equations) and takes over the modular module settings given with
        /// it. The module control type decides which modular control stays enabled: the modular BB one
        /// for the modular BB / E / W band types, the modular mm-wave one for the mm-wave type, none for
        /// any other type.
        /// </summary>
        public void SetEntireBand(double start, double stop, IDictionary<MSEqnSrc, IMSEqnInfoCollection> msEquations,
                                  MTEnum.ExtModuleCtrlType extModuleCtrlType, IModularBBExtModuleCtrl modularBBCtrl, IModularMMExtModuleCtrl modularMMCtrl)
        {
            // If the base SetEntireBand throws, the modular settings are not copied.
            this.SetEntireBand(start, stop, msEquations);
            CopyModularCtrl(modularBBCtrl, this.ModularBBExtModuleCtrl,
                HelperFunctions.IsModularModTypeButNotModMM(extModuleCtrlType));
            CopyModularCtrl(modularMMCtrl, this.ModularMMExtModuleCtrl,
                extModuleCtrlType == MTEnum.ExtModuleCtrlType.MODULAR_MM || extModuleCtrlType == MTEnum.ExtModuleCtrlType.ModularMMUnite);
        }

        /// <summary>
        /// Copies five settings when a distinct source object is given. A null source or the same
        /// object leaves the target's settings untouched. The target's enable bit is set on every
        /// call.
        /// </summary>
        internal static void CopyModularCtrl(IModularExtModuleCtrl from, IModularExtModuleCtrl to, bool enabled)
        {
            if (from != null && !object.ReferenceEquals(from, to))
            {
                to.ReceiverOn = from.ReceiverOn;
                to.SourceOn = from.SourceOn;
                to.SourceLevelingType = from.SourceLevelingType;
                to.DelayOn = from.DelayOn;
                to.DelayVal = from.DelayVal;
            }
            // The bit is on only if the caller allows it and the source, when present, has it on.
            // Enabled with a null source gives true; a disabled call always gives false.
            to.ExtModularCtrlBitEn = enabled && (from == null || from.ExtModularCtrlBitEn);
        }
	}
}
