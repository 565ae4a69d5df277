/*
 * Holds the instrument's channel objects and keeps the channel layout, the count of displayed
 * channels and the active channel consistent with each other. Setting the layout, either directly
 * or through NumOfDisplayChannels (which rounds the count to a supported value and picks a
 * matching layout), marks channels shown or hidden and caps the active-channel validator's
 * maximum. It then raises the layout event and pulls the active channel down if it now exceeds
 * that cap. Layout and all-sweep changes, and active-channel changes made while only the active
 * channel sweeps, set an action flag taken from the layout validator's spec and call
 * SettingChanges on the system control. Both validators are assigned from outside and must be set
 * before any of these setters run; serialization stores only the active channel, the layout and
 * the all-sweep flag.
 */
using System;

using AC_MiddleTier.Impl.Validation;
using static AC_MiddleTierPublic.MTEnum;
using AC_MiddleTierPublic;
using AC_MiddleTierPublic.VNAException;
using MTEnum = AC_MiddleTierPublic.MTEnum;
using VNAException = AC_MiddleTierPublic.VNAException;

using System.Collections.Generic;
using System.Collections;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Formatters.Soap;

namespace AC_MiddleTier.Impl
{
	/// <summary>
	/// The collection of channels in the VNA.
	/// </summary>
	[Serializable]
	internal class ChannelCollection : MTObjectsWithSystemControl, IChannelCollection, IIChannelCollection, ISerializable, System.ICloneable 
	{

		#region "Data Member"
		/// <summary>
		/// Channel objects, indexed by the integer value of a ChannelEnum. Filled by the
		/// constructor and replaced wholesale by Clone.
		/// </summary>
		private List<AC_MiddleTierPublic.IChannel> channelList;
		/// <summary>
		/// Index into channelList. Outside deserialization, only the ActiveChannelNumber setter
		/// changes it, and only after validation and a check that the channel is displayed.
		/// </summary>
		private MTEnum.ChannelEnum activeChannelNumber;
		/// <summary>
		/// Starts as Undefined, so the first real layout assignment differs from it and runs
		/// SetNewLayout.
		/// </summary>
		private MTEnum.ChannelSubChannelLayoutEnum channelLayout = MTEnum.ChannelSubChannelLayoutEnum.Undefined;
		/// <summary>
		/// Checks requested layouts. Its spec's ActionNeeded also supplies the action flag for the
		/// active-channel, all-sweep and layout change paths.
		/// </summary>
		private SystemRangeValidator<MTEnum.ChannelSubChannelLayoutEnum> channelLayoutValidator;
		/// <summary>
		/// SetNewLayout rewrites this validator's spec Max to the last channel the new layout
		/// shows, so requests beyond the displayed range are refused or replaced.
		/// </summary>
		private Validator<MTEnum.ChannelEnum> activeChannelNumberValidator;
		/// <summary>
		/// Kept equal to the channel count of the current layout: SetNewLayout writes it through
		/// the NumOfDisplayChannels setter.
		/// </summary>
		private int numberOfDisplayChannels;
		/// <summary>
		/// True means every channel sweeps. False makes each accepted active-channel change apply
		/// the new channel's hold function.
		/// </summary>
		private bool channelsAllSweep = true;
		private ulong singleSweepMask;
		#endregion

		#region "Event"
		/// <summary>
		/// Handlers are marked NonSerialized so subscribers are not written out with the
		/// collection. The custom accessors below take a lock on this instance so that concurrent
		/// add and remove calls do not lose a handler.
		/// </summary>
		[NonSerialized]
		EventHandler activeChannelChange;
		[NonSerialized]
		EventHandler channelLayoutChange;
		[NonSerialized]
		EventHandler numberOfChanEvent;
		[NonSerialized]
		EventHandler<OneParamEventArg<bool>> channelsAllSweepChange;

		public event EventHandler ActiveChannelChangeEvent
		{
			add 
			{
				lock (this) activeChannelChange += value;
			} 
			remove 
			{
				lock (this) activeChannelChange -= value;
			}
		}

		public event EventHandler ChannelLayoutEvent
		{
			add 
			{
				lock (this) channelLayoutChange += value;
			} 
			remove 
			{
				lock (this) channelLayoutChange -= value;
			}
		}

		public event EventHandler NumberOfChanDisplayEvent
		{
			add 
			{
				lock (this) numberOfChanEvent += value;
			} 
			remove 
			{
				lock (this) numberOfChanEvent -= value;
			}
		}

		public event EventHandler<OneParamEventArg<bool>> ChannelsAllSweepChangeEvent
		{
			add 
			{
				lock (this) channelsAllSweepChange += value;
			} 
			remove 
			{
				lock (this) channelsAllSweepChange -= value;
			}
		}
		#endregion

		#region "Constructor / Clone"
		/// <summary>
		/// Constructor. 
		/// </summary>
		/// <param name="numberOfChannel">The number of channels in the collection.</param>
		internal ChannelCollection (int numberOfChannel, ISystemControl sysCtrl) : base (sysCtrl)
		{
			// Create a list of channels in our collection and initialize.
			ChannelList = new List<AC_MiddleTierPublic.IChannel>();
			// Each Channel is given this collection and the system control. A count of 0 leaves
			// the list empty. The layout stays Undefined and the validators stay null until they
			// are assigned from outside.
			for (int i = 0; i < numberOfChannel; i++)
			{
				ChannelList.Add(new Channel(this, sysCtrl));
			}
		}

		public Object Clone()
		{
			// MemberwiseClone copies field references, so the copy shares the validators, the
			// event delegates and any created channelReconfig with this instance.
			ChannelCollection cc = (ChannelCollection)this.MemberwiseClone();
			// The list is rebuilt with cloned channels so the two collections do not share channel
			// state. Each element must be a concrete Channel, or the cast throws.
			cc.ChannelList = new List<AC_MiddleTierPublic.IChannel>();
			foreach (AC_MiddleTierPublic.IChannel chnl in ChannelList)
			{
				cc.ChannelList.Add((Channel)((Channel)chnl).Clone());
			}
			return cc;
		}
		#endregion

		#region "Serialization"

		/// <summary>
		/// Special constructor that is called when deserializing this object.
		/// 
		/// NOTE: Private constructor required as part of serialization ISerializable 
		/// implementation.  This private constructor is called by the system when 
		/// deserializing this class.
		/// </summary>
		/// <param name="info">Holds the serialized object data.</param>
		/// <param name="context">Describes the source and destination of the serialized stream specified by <see langword="info"/>.</param>

		private ChannelCollection(SerializationInfo info, StreamingContext context)
		{
			try
			{
				// The GetType calls read the default field values only to obtain the type to ask
				// for. The channel list is not restored by this constructor.
				activeChannelNumber = (MTEnum.ChannelEnum)info.GetValue("ActiveChannelNumber", ActiveChannelNumber.GetType());
				channelLayout = (MTEnum.ChannelSubChannelLayoutEnum)info.GetValue("ChannelLayout", ChannelLayout.GetType());

				// v3.21 ChannelsAllSweep is NOT checked for since it was not in the original 
				//       specification
				try
				{
					// A stream written without this entry makes GetValue throw. The inner catch
					// turns that into the default of true instead of failing the whole load.
					channelsAllSweep = (Boolean)info.GetValue("ChannelsAllSweep", ChannelsAllSweep.GetType());
				}
				catch(Exception)
				{
					channelsAllSweep = true;
				}
			}
			catch (Exception e)
			{
				// The error is logged and the exception is rethrown, so deserialization still
				// fails for the caller.
				MtELWrapper.WriteErrorToEventLog("Error in Deserialization of ChannelCollection.", e);
				throw e;
			}
		}

		/// <summary>
		/// Method that serializes data owned by this object.
		/// </summary>
		/// <param name="info">Holds the serialized object data.</param>
		/// <param name="context">Describes the source and destination of the serialized stream specified by <see langword="info"/>.</param>
		[System.Security.Permissions.SecurityPermissionAttribute(System.Security.Permissions.SecurityAction.Demand, SerializationFormatter=true)]
		void ISerializable.GetObjectData(SerializationInfo info, StreamingContext context)
		{
			try
			{
				// These key names must match the ones the deserialization constructor reads back.
				info.AddValue("ActiveChannelNumber", activeChannelNumber);
				info.AddValue("ChannelLayout", channelLayout);

				// v3.21 Addition for saving ChannelsAllSweep
				info.AddValue("ChannelsAllSweep", channelsAllSweep);
			}
			catch (Exception e)
			{
				MtELWrapper.WriteErrorToEventLog("Error in GetObjectData of ChannelCollection.", e);
				throw e;
			}
		}

		#endregion

		#region Properties
		/// <summary>
		/// private to public Interface: provide access to the collection of channel objects in our collection. 
		/// </summary>
		public List<AC_MiddleTierPublic.IChannel> ChannelList
		{
			get { return channelList;}
			// Replaces the whole list. Clone relies on this to give its copy a separate list.
			set { channelList = value; }
		}

		#region Validator Property

		/// <summary>
		/// Must be assigned before the ChannelLayout, ActiveChannelNumber or ChannelsAllSweep
		/// setters are used, because they dereference it.
		/// </summary>
		internal SystemRangeValidator<MTEnum.ChannelSubChannelLayoutEnum> ChannelLayoutValidator
		{
			get
			{
				return channelLayoutValidator;
			}
			set
			{
				channelLayoutValidator = value;
			}
		}

		/// <summary>
		/// Must be assigned before ActiveChannelNumber is set or a layout is applied: SetNewLayout
		/// writes its spec Max.
		/// </summary>
		internal Validator<MTEnum.ChannelEnum> ActiveChannelNumberValidator
		{
			get 
			{
				return activeChannelNumberValidator;
			}
			set
			{
				activeChannelNumberValidator = value;
			}
		}
		#endregion

		/// <summary>
		/// Provides access to the "active channel" object in our collection. 
		/// </summary>
		public IChannel ActiveChannel
		{
			get 
			{
				 // Uses the enum's integer value as the list index, so it throws if the active
				 // number is beyond the list.
				 return channelList[(int) activeChannelNumber];
			}
		}
		
		/// <summary>
		///  Return Channel object with index source
		/// </summary>
		// Should not be used: bypasses channel validations.
		IChannel IChannelCollection.this[object key]
		{
			get 
			{
				// Unboxes the key to int. Setting replaces the channel object in that slot without
				// touching display flags or the active channel.
				return channelList[(int)key];
			}
			set
			{
				channelList[(int)key] = value;
			}
		}

		/// <summary>
		/// What's the active channel number.
		/// </summary>
		public MTEnum.ChannelEnum ActiveChannelNumber
		{
			get 
			{ 
				return activeChannelNumber;
			}
			set
			{
				// Runs only for a new value, or for the same value while the system is in its
				// preset state, so a preset reapplies the active channel and its hold handling.
				if ((value != activeChannelNumber) || (SysCtrl.IsInPresetState))
				{
					bool isActiveChanChangeSucc = false;
					bool isValueAccepted = false;
					// Seeded with the current channel. Validate may write a substitute into it
					// through the ref parameter.
					MTEnum.ChannelEnum realChannel = activeChannelNumber;

					try
					{
						// If Validate throws, the finally block still runs, but isValueAccepted
						// stays false, so nothing changes.
						ActiveChannelNumberValidator.Validate(value, ref realChannel);
						isValueAccepted = true;
					}
					catch (VNAArgumentException e) 
					{
						throw e;
					}
					finally
					{
						// Validate may have replaced the requested value with realChannel, so the
						// displayed check uses the channel the validator settled on. A value the
						// validator refused changes nothing here: no change, event or hold handling.
						if (isValueAccepted && ChannelList[(int)realChannel].IsDisplay)
						{
							activeChannelNumber = realChannel;
							isActiveChanChangeSucc = true;
						}
						else
						{
							// Fallback for an accepted channel that is hidden and lies at or
							// beyond the displayed count. The loop scans indexes from Channel1 up
							// to 14 for the first hidden channel, and i ends one below it, at the
							// last channel of the leading shown run.
							if (isValueAccepted && (int)realChannel >= NumOfDisplayChannels)
							{
								int minNum = (int)MTEnum.ChannelEnum.Channel1;
								int maxNum = 15;
								int i = minNum;
								for (int k = minNum; k < maxNum ; k++ )
								{
									i = k;
									if (ChannelList[k].IsDisplay == false)
									{
										break;
									}
								}
								// Example: with indexes 0 to 3 shown, the first hidden index is 4,
								// so i becomes 3 and a request for channel index 6 lands on 3. If
								// the first hidden index is 1, i becomes 0 and the request is
								// dropped without error.
								i--;
								if(((int)realChannel > i) && (i>0))
								{
									activeChannelNumber = (MTEnum.ChannelEnum)i;
									isActiveChanChangeSucc = true;
								}
							}
						}
						// The event argument is a OneParamEventArg<ChannelEnum> passed as plain
						// EventArgs, so subscribers must cast to read the new channel.
						if (isActiveChanChangeSucc)
						{
							if (activeChannelChange != null)
								activeChannelChange (this, new OneParamEventArg<ChannelEnum>(activeChannelNumber));
						
							// Hold handling runs only when ChannelsAllSweep is false and
							// SysCtrl.ValleNor is not ValleNor.NullVNA.
							if ((!ChannelsAllSweep) && (SysCtrl.ValleNor != ValleNor.NullVNA))	// v5.1 Addition of && (SysCtrl...)
							{
								// The newly active channel's own hold function decides whether it
								// is held, has its sweep restarted, or gets a single-sweep hold.
								// Other functions do nothing here.
								switch (ActiveChannel.Hold.Function)
								{
									case HoldFunctionEnum.Chan_Hold:
										ActiveChannel.Hold.HoldChannel();
										break;
									case HoldFunctionEnum.Start_Stop_sweep:
										ActiveChannel.Hold.RestartSweep();
										break;
									case HoldFunctionEnum.SingleSwp_Hold:
										ActiveChannel.Hold.SingleSweepHoldChannel();
										break;
									default:
										break;
								}
								// The flag comes from the layout validator's spec, so
								// ChannelLayoutValidator must be set even when only the active
								// channel changes.
								SysCtrl.ActionClass.ActionFlag.SetOn(ChannelLayoutValidator.ValidationSpec.ActionNeeded);
								SysCtrl.ActionClass.SettingChanges();
							}
						}
					}
				}
			}
		}


		/// <summary>
		/// Are all channels sweeping or just the active channel
		/// </summary>
		public bool ChannelsAllSweep
		{
			get
			{
				return channelsAllSweep;
			}
			set
			{
				// An unchanged value does nothing: no event and no action flag.
				if (value != channelsAllSweep)
				{

					channelsAllSweep = value;
					if (channelsAllSweepChange != null)
						channelsAllSweepChange (this, new OneParamEventArg<bool>(channelsAllSweep));
				
					SysCtrl.ActionClass.ActionFlag.SetOn(ChannelLayoutValidator.ValidationSpec.ActionNeeded);
					SysCtrl.ActionClass.SettingChanges();
				}
			}
		}
		public ulong SingleSweepMask  	
		{
		    get	
		    {
		        return singleSweepMask;
				}
		    set	
		    {							
		        singleSweepMask = value;
		    }				
		}

		/// <summary>
		/// How many channels do we have
		/// </summary>
		public int Count
		{
			get
			{
				// Counts every channel in the list, not only the displayed ones. Use
				// NumOfDisplayChannels for the shown count.
				return channelList.Count;
			}
		}

	
		#endregion

		#region Internal Methods
		/// <summary>
		/// Hides channels from index start up to 15, leaving the shown channels below start
		/// untouched. It indexes up to 15, so the list must hold at least 16 channels.
		/// </summary>
		private void SetIsDisplay(int start)
		{
			for (int i = start; i < 16; i++)
			{
				((IIChannel)ChannelList[i]).IsDisplay = false;
			}
		}

		/// <summary>
		/// Maps a displayed count to its single-group layout, the first of that count in the channel
		/// layout menu (4 channels: R2C2, the split the remote side names in SYSVars). Counts with no layout of their own, and counts above 16,
		/// fall to the 16-channel layout.
		/// </summary>
		private ChannelSubChannelLayoutEnum findProperLayout(int channelCount)
		{
			// Example: a count of 6 gives R2C3, and a count of 5 falls to the default 16-channel
			// layout. NumOfDisplayChannels rounds a count before calling this method.
			ChannelSubChannelLayoutEnum layout = ChannelSubChannelLayoutEnum._1Ch_1ChSg_1Div;
			switch(channelCount)
			{
				case 1:
					layout = ChannelSubChannelLayoutEnum._1Ch_1ChSg_1Div;
					break;
				case 2:
					layout = ChannelSubChannelLayoutEnum.R1C2;
					break;
				case 3:
					layout = ChannelSubChannelLayoutEnum.R1C3;
					break;
				case 4:
					layout = ChannelSubChannelLayoutEnum.R2C2;
					break;
				case 6:
					layout = ChannelSubChannelLayoutEnum.R2C3;
					break;
				case 8:
					layout = ChannelSubChannelLayoutEnum.R2C4;
					break;
				case 9:
					layout = ChannelSubChannelLayoutEnum._9Ch_1ChSg_1Div;
					break;
				case 10:
					layout = ChannelSubChannelLayoutEnum.R5C2;
					break;
				case 12:
					layout = ChannelSubChannelLayoutEnum.R4C3;
					break;
				case 16:
					layout = ChannelSubChannelLayoutEnum._16Ch_1ChSg_1Div;
					break;
				default:
					layout = ChannelSubChannelLayoutEnum._16Ch_1ChSg_1Div;
					break;
			}
			return layout;
		}

		private int GetNumChanInLayout(MTEnum.ChannelSubChannelLayoutEnum layout)
		{
			// Groups layouts the same way SetNewLayout does, so its result matches the count that
			// method sets. Undefined and unlisted layouts give 1: on a fresh collection, setting
			// NumOfDisplayChannels to 1 finds 1 here and leaves the layout Undefined.
			int numChan = 1;
			ChannelSubChannelLayoutEnum realLayout = layout;
			switch(realLayout)
			{
					//1
				case ChannelSubChannelLayoutEnum._1Ch_1ChSg_1Div:
					numChan = 1;
					break;
					//2
				case ChannelSubChannelLayoutEnum._1Ch_2ChSgl_2Div:
				case ChannelSubChannelLayoutEnum.R1C2:
				case ChannelSubChannelLayoutEnum.R2C1:
				case ChannelSubChannelLayoutEnum._2Ch_1ChSg_1Div:
					numChan = 2;
					break;
					//3
				case ChannelSubChannelLayoutEnum._1Ch_3ChSg_3Div:
				case ChannelSubChannelLayoutEnum._1Ch_3ChSg_3Div_VTF:
				case ChannelSubChannelLayoutEnum._2Ch_3ChSg_2Div:
				case ChannelSubChannelLayoutEnum._2Ch_3ChSg_2Div_VTF:
				case ChannelSubChannelLayoutEnum.R1C3:
				case ChannelSubChannelLayoutEnum.R3C1:
				case ChannelSubChannelLayoutEnum.R2C2C1:
				case ChannelSubChannelLayoutEnum.R2C1C2:
				case ChannelSubChannelLayoutEnum.C2R2R1:
				case ChannelSubChannelLayoutEnum.C2R1R2:
				case ChannelSubChannelLayoutEnum._3Ch_1ChSg_1Div:
				case ChannelSubChannelLayoutEnum._3Ch_3ChSg_1Div_VTF:
					numChan = 3;
					break;
					//4
				case ChannelSubChannelLayoutEnum._1Ch_4ChSg_4Div:
				case ChannelSubChannelLayoutEnum._2Ch_4ChSg_2Div:
				case ChannelSubChannelLayoutEnum.R1C4:
				case ChannelSubChannelLayoutEnum.R4C1:
				case ChannelSubChannelLayoutEnum.R2C2:
				case ChannelSubChannelLayoutEnum._4Ch_1ChSg_1Div:
					numChan = 4;
					break;
					//6
				case ChannelSubChannelLayoutEnum._3Ch_6ChSg_2Div:
				case ChannelSubChannelLayoutEnum.R2C3:
				case ChannelSubChannelLayoutEnum.R3C2:
				case ChannelSubChannelLayoutEnum._6Ch_1ChSg_1Div:
					numChan = 6;
					break;
					//8
				case ChannelSubChannelLayoutEnum._4Ch_8ChSg_2Div:
				case ChannelSubChannelLayoutEnum.R2C4:
				case ChannelSubChannelLayoutEnum.R4C2:
				case ChannelSubChannelLayoutEnum._8Ch_1ChSg_1Div:
					numChan = 8;
					break;
					//9
				case ChannelSubChannelLayoutEnum._9Ch_1ChSg_1Div:
					numChan = 9;
					break;
					//10
				case ChannelSubChannelLayoutEnum._5Ch_10ChSg_2Div:
				case ChannelSubChannelLayoutEnum.R5C2:
				case ChannelSubChannelLayoutEnum.R2C5:
				case ChannelSubChannelLayoutEnum._10Ch_1ChSg_1Div:
					numChan = 10;
					break;
					//12
				case ChannelSubChannelLayoutEnum._6Ch_12ChSg_2Div:
				case ChannelSubChannelLayoutEnum.R4C3:
				case ChannelSubChannelLayoutEnum.R3C4:
				case ChannelSubChannelLayoutEnum._12Ch_1ChSg_1Div:
					numChan = 12;
					break;
					//16
				case ChannelSubChannelLayoutEnum._16Ch_1ChSg_1Div:
					numChan = 16;
					break;
				default:
					break;
			}
			return numChan;
		}

		public MTEnum.ChannelSubChannelLayoutEnum ChannelLayout
		{
			get 
			{ 
				return channelLayout; 
			}
			set
			{
				MTEnum.ChannelSubChannelLayoutEnum realLayout = channelLayout;
				// Assigning the current layout again does nothing. realLayout starts as the
				// current layout, and the validator may overwrite it.
				if (value != channelLayout)
				{
					try
					{
                        // In troubleshooting state, only the one-channel layout passes. This check
                        // runs before the validator.
                        if (SysCtrl.SystemState == SystemStateEnum.TroubleShootingState && value != ChannelSubChannelLayoutEnum._1Ch_1ChSg_1Div)
                        {
                            throw new VNAArgumentException(VNAException.ExceptionEnum.ChannelLayoutWarning, "Only 1 channel allow in Troubleshooting", "ChannelLayout");
                        }
						
						// SetNewLayout receives the layout the validator settled on, which may
						// differ from the requested one.
						ChannelLayoutValidator.Validate(value, ref realLayout);
						SetNewLayout(realLayout);
					}
					catch (VNAArgumentException e) 
					{
						throw e;
					}
				}
			}
		}

		private void SetNewLayout(ChannelSubChannelLayoutEnum result)
		{
			// Starts at the current active channel, so an unlisted layout leaves the cap as it was
			// and pulls nothing down.
			ChannelEnum validMax = ActiveChannelNumber;

			// Stored before NumOfDisplayChannels is written below. That setter then compares its
			// count with this new layout, finds them equal and does not set ChannelLayout again.
			channelLayout = result;
			ChannelSubChannelLayoutEnum realLayout = result;
			switch(realLayout)
			{
				case ChannelSubChannelLayoutEnum._1Ch_1ChSg_1Div:
					((IIChannel)ChannelList[0]).IsDisplay = true;
					// Goes through the NumOfDisplayChannels setter, which rounds the value,
					// updates numberOfDisplayChannels and raises the count event.
					NumOfDisplayChannels = 1;
					validMax = ChannelEnum.Channel1;
					// Uses the field just updated, hiding every channel from the new count upward.
					// Each case below repeats this show-N, hide-rest and cap pattern for its
					// channel count.
					SetIsDisplay(numberOfDisplayChannels);
					// Limits later active-channel requests to the last shown channel.
					ActiveChannelNumberValidator.ValidationSpec.Max = validMax;
					break;
				case ChannelSubChannelLayoutEnum.R1C2:
				case ChannelSubChannelLayoutEnum.R2C1:
				case ChannelSubChannelLayoutEnum._2Ch_1ChSg_1Div:
				case ChannelSubChannelLayoutEnum._1Ch_2ChSgl_2Div:
					((IIChannel)ChannelList[0]).IsDisplay = true;
					((IIChannel)ChannelList[1]).IsDisplay = true;
					NumOfDisplayChannels = 2;
					SetIsDisplay(numberOfDisplayChannels);
					validMax = ChannelEnum.Channel2;
					ActiveChannelNumberValidator.ValidationSpec.Max = validMax;
				   break;
				case ChannelSubChannelLayoutEnum._1Ch_3ChSg_3Div:
				case ChannelSubChannelLayoutEnum._1Ch_3ChSg_3Div_VTF:
				case ChannelSubChannelLayoutEnum._2Ch_3ChSg_2Div:
				case ChannelSubChannelLayoutEnum._2Ch_3ChSg_2Div_VTF:
				case ChannelSubChannelLayoutEnum.R1C3:
				case ChannelSubChannelLayoutEnum.R3C1:
				case ChannelSubChannelLayoutEnum.R2C2C1:
				case ChannelSubChannelLayoutEnum.R2C1C2:
				case ChannelSubChannelLayoutEnum.C2R2R1:
				case ChannelSubChannelLayoutEnum.C2R1R2:
				case ChannelSubChannelLayoutEnum._3Ch_1ChSg_1Div:
				case ChannelSubChannelLayoutEnum._3Ch_3ChSg_1Div_VTF:
					((IIChannel)ChannelList[0]).IsDisplay = true;
					((IIChannel)ChannelList[1]).IsDisplay = true;
					((IIChannel)ChannelList[2]).IsDisplay = true;
					NumOfDisplayChannels = 3;
					SetIsDisplay(numberOfDisplayChannels);
					validMax = ChannelEnum.Channel3;
					ActiveChannelNumberValidator.ValidationSpec.Max = validMax;
					break;
				case ChannelSubChannelLayoutEnum._1Ch_4ChSg_4Div:
				case ChannelSubChannelLayoutEnum._2Ch_4ChSg_2Div:
				case ChannelSubChannelLayoutEnum.R1C4:
				case ChannelSubChannelLayoutEnum.R4C1:
				case ChannelSubChannelLayoutEnum.R2C2:
				case ChannelSubChannelLayoutEnum._4Ch_1ChSg_1Div:
					((IIChannel)ChannelList[0]).IsDisplay = true;
					((IIChannel)ChannelList[1]).IsDisplay = true;
					((IIChannel)ChannelList[2]).IsDisplay = true;
					((IIChannel)ChannelList[3]).IsDisplay = true;
					NumOfDisplayChannels = 4;
					SetIsDisplay(numberOfDisplayChannels);
					validMax = ChannelEnum.Channel4;
					ActiveChannelNumberValidator.ValidationSpec.Max = validMax;
					break;
				case ChannelSubChannelLayoutEnum._3Ch_6ChSg_2Div:
				case ChannelSubChannelLayoutEnum.R2C3:
				case ChannelSubChannelLayoutEnum.R3C2:
				case ChannelSubChannelLayoutEnum._6Ch_1ChSg_1Div:
					((IIChannel)ChannelList[0]).IsDisplay = true;
					((IIChannel)ChannelList[1]).IsDisplay = true;
					((IIChannel)ChannelList[2]).IsDisplay = true;
					((IIChannel)ChannelList[3]).IsDisplay = true;
					((IIChannel)ChannelList[4]).IsDisplay = true;
					((IIChannel)ChannelList[5]).IsDisplay = true;
					NumOfDisplayChannels = 6;
					SetIsDisplay(numberOfDisplayChannels);
					validMax = ChannelEnum.Channel6;
					ActiveChannelNumberValidator.ValidationSpec.Max = validMax;
					break;
				case ChannelSubChannelLayoutEnum._4Ch_8ChSg_2Div:
				case ChannelSubChannelLayoutEnum.R2C4:
				case ChannelSubChannelLayoutEnum.R4C2:
				case ChannelSubChannelLayoutEnum._8Ch_1ChSg_1Div:
					((IIChannel)ChannelList[0]).IsDisplay = true;
					((IIChannel)ChannelList[1]).IsDisplay = true;
					((IIChannel)ChannelList[2]).IsDisplay = true;
					((IIChannel)ChannelList[3]).IsDisplay = true;
					((IIChannel)ChannelList[4]).IsDisplay = true;
					((IIChannel)ChannelList[5]).IsDisplay = true;
					((IIChannel)ChannelList[6]).IsDisplay = true;
					((IIChannel)ChannelList[7]).IsDisplay = true;
					NumOfDisplayChannels = 8;
					SetIsDisplay(numberOfDisplayChannels);
					validMax = ChannelEnum.Channel8;
					ActiveChannelNumberValidator.ValidationSpec.Max = validMax;
					break;
				case ChannelSubChannelLayoutEnum._9Ch_1ChSg_1Div:
					((IIChannel)ChannelList[0]).IsDisplay = true;
					((IIChannel)ChannelList[1]).IsDisplay = true;
					((IIChannel)ChannelList[2]).IsDisplay = true;
					((IIChannel)ChannelList[3]).IsDisplay = true;
					((IIChannel)ChannelList[4]).IsDisplay = true;
					((IIChannel)ChannelList[5]).IsDisplay = true;
					((IIChannel)ChannelList[6]).IsDisplay = true;
					((IIChannel)ChannelList[7]).IsDisplay = true;
					((IIChannel)ChannelList[8]).IsDisplay = true;
					NumOfDisplayChannels = 9;
					SetIsDisplay(numberOfDisplayChannels);
					validMax = ChannelEnum.Channel9;
					ActiveChannelNumberValidator.ValidationSpec.Max = validMax;
					break;
				case ChannelSubChannelLayoutEnum._5Ch_10ChSg_2Div:
				case ChannelSubChannelLayoutEnum.R5C2:
				case ChannelSubChannelLayoutEnum.R2C5:
				case ChannelSubChannelLayoutEnum._10Ch_1ChSg_1Div:
					((IIChannel)ChannelList[0]).IsDisplay = true;
					((IIChannel)ChannelList[1]).IsDisplay = true;
					((IIChannel)ChannelList[2]).IsDisplay = true;
					((IIChannel)ChannelList[3]).IsDisplay = true;
					((IIChannel)ChannelList[4]).IsDisplay = true;
					((IIChannel)ChannelList[5]).IsDisplay = true;
					((IIChannel)ChannelList[6]).IsDisplay = true;
					((IIChannel)ChannelList[7]).IsDisplay = true;
					((IIChannel)ChannelList[8]).IsDisplay = true;
					((IIChannel)ChannelList[9]).IsDisplay = true;
					NumOfDisplayChannels = 10;
					SetIsDisplay(numberOfDisplayChannels);
					validMax = ChannelEnum.Channel10;
					ActiveChannelNumberValidator.ValidationSpec.Max = validMax;
					break;
				case ChannelSubChannelLayoutEnum._6Ch_12ChSg_2Div:
				case ChannelSubChannelLayoutEnum.R4C3:
				case ChannelSubChannelLayoutEnum.R3C4:
				case ChannelSubChannelLayoutEnum._12Ch_1ChSg_1Div:
					((IIChannel)ChannelList[0]).IsDisplay = true;
					((IIChannel)ChannelList[1]).IsDisplay = true;
					((IIChannel)ChannelList[2]).IsDisplay = true;
					((IIChannel)ChannelList[3]).IsDisplay = true;
					((IIChannel)ChannelList[4]).IsDisplay = true;
					((IIChannel)ChannelList[5]).IsDisplay = true;
					((IIChannel)ChannelList[6]).IsDisplay = true;
					((IIChannel)ChannelList[7]).IsDisplay = true;
					((IIChannel)ChannelList[8]).IsDisplay = true;
					((IIChannel)ChannelList[9]).IsDisplay = true;
					((IIChannel)ChannelList[10]).IsDisplay = true;
					((IIChannel)ChannelList[11]).IsDisplay = true;
					NumOfDisplayChannels = 12;
					SetIsDisplay(numberOfDisplayChannels);
					validMax = ChannelEnum.Channel12;
					ActiveChannelNumberValidator.ValidationSpec.Max = validMax;
					break;
				case ChannelSubChannelLayoutEnum._16Ch_1ChSg_1Div:
					((IIChannel)ChannelList[0]).IsDisplay = true;
					((IIChannel)ChannelList[1]).IsDisplay = true;
					((IIChannel)ChannelList[2]).IsDisplay = true;
					((IIChannel)ChannelList[3]).IsDisplay = true;
					((IIChannel)ChannelList[4]).IsDisplay = true;
					((IIChannel)ChannelList[5]).IsDisplay = true;
					((IIChannel)ChannelList[6]).IsDisplay = true;
					((IIChannel)ChannelList[7]).IsDisplay = true;
					((IIChannel)ChannelList[8]).IsDisplay = true;
					((IIChannel)ChannelList[9]).IsDisplay = true;
					((IIChannel)ChannelList[10]).IsDisplay = true;
					((IIChannel)ChannelList[11]).IsDisplay = true;
					((IIChannel)ChannelList[12]).IsDisplay = true;
					((IIChannel)ChannelList[13]).IsDisplay = true;
					((IIChannel)ChannelList[14]).IsDisplay = true;
					((IIChannel)ChannelList[15]).IsDisplay = true;
					// No SetIsDisplay call here, because all 16 channels are shown.
					NumOfDisplayChannels = 16;
					validMax = ChannelEnum.Channel16;
					ActiveChannelNumberValidator.ValidationSpec.Max = validMax;
					break;				
				// An unlisted layout changes no display flags and no cap, but the event and action
				// flag below still fire.
				default:
					break;
			}
			if (channelLayoutChange != null)
				channelLayoutChange (this, new OneParamEventArg<MTEnum.ChannelSubChannelLayoutEnum>(channelLayout));
			// Goes through the ActiveChannelNumber setter, so the lower channel is validated
			// against the new Max and raises its own event.
			if (ActiveChannelNumber > validMax)
			{
				ActiveChannelNumber = validMax;
			}

			SysCtrl.ActionClass.ActionFlag.SetOn(ChannelLayoutValidator.ValidationSpec.ActionNeeded);
			SysCtrl.ActionClass.SettingChanges();
		}
		#endregion

		#region Public Methods

		/// <summary>
		/// Required Function for 'IEnumerable' interface.  Allows caller to enumerate through the list of ICHannel objects in this collection.
		/// </summary>
		/// <returns>An enumerator for IChannel objects</returns>
		public IEnumerator<IChannel> GetEnumerator()
		{ 
			return ((IEnumerator<IChannel>) channelList.GetEnumerator()); 
		}

		/// <summary>
		/// This function will calc the allowable amount of channel accordingly to NA.  Calculate the closest allowable number.
		/// </summary>
		/// <param name="numChan">Channel number to check on if the value is allowed or not.</param>
		/// <returns>The amount of channels accordingly to NA that is the closest allowable amount to the value check.</returns>
		private int GetAllowableNumChannels (int numChan)
		{
			// Rounds a count up to a supported one, for example 5 to 6 and 15 to 16. A count of 13
			// becomes 14, which findProperLayout sends to the 16-channel layout, whose
			// SetNewLayout then sets the count to 16. Counts outside 1 to 16 give 1.
			int allowableChan = 1;
			switch(numChan)
			{
				case 1:
				case 2:
				case 3:
				case 4:
				case 6:
				case 8:
				case 9:
				case 10:
				case 12:
				case 16:
					allowableChan = numChan;
					break;
				case 5:
				case 7:
				case 11:
				case 13:
				case 14:
				case 15:
					allowableChan = numChan + 1;
					break;
				default:
					break;
			}

			return allowableChan;
		}

		/// <summary>
		/// Rounds a count down instead: 5 gives 4, 13 gives 12, and 14 and 15 both give 12. Counts
		/// outside 1 to 16 give 1.
		/// </summary>
		private int GetMinAllowableNumChannels(int numChan)
		{
			int allowableChan = 1;
			switch(numChan)
			{
				case 1:
				case 2:
				case 3:
				case 4:
				case 6:
				case 8:
				case 9:
				case 10:
				case 12:
				case 16:
					allowableChan = numChan;
					break;
				case 5:
				case 7:
				case 11:
				case 13:
					allowableChan = numChan - 1;
					break;
				case 14:
					allowableChan = numChan - 2;
					break;
				case 15:
					allowableChan = numChan - 3;
					break;
				default:
					break;
			}
			return allowableChan;
		}
		public int NumOfDisplayChannels
		{
			get
			{
				return numberOfDisplayChannels;
			}
			set
			{
				// An unchanged count does nothing, including no event.
				if (value != numberOfDisplayChannels)
				{
					try
					{
                        // Mirrors the layout setter's troubleshooting rule: only a count of 1 is
                        // accepted in that state.
                        if (SysCtrl.SystemState == SystemStateEnum.TroubleShootingState && value != 1)
                        {
							throw new VNAArgumentException(VNAException.ExceptionEnum.ChannelLayoutWarning, "Only 1 channel allow in Troubleshooting", "ChannelLayout");
						}

						// A count above 16 leaves the field at 16 and throws without changing the
						// layout. The finally block still raises the count event.
						if (value > 16)
						{
							numberOfDisplayChannels = 16;
							throw new VNAArgumentException(VNAException.ExceptionEnum.ChannelLayoutWarning, "Only 1 channel allow in Troubleshooting", "ChannelLayout");
						}
						else if (value < 0) 
						{
							numberOfDisplayChannels = 1;							
						}
						else 
						{
							numberOfDisplayChannels = GetAllowableNumChannels(value);
						}

						
						// A layout is chosen only when the rounded count differs from the current
						// layout's count. SetNewLayout then writes the same count back, so the
						// nested setter call returns at once.
						if (numberOfDisplayChannels != this.GetNumChanInLayout(this.ChannelLayout))
						{
							this.ChannelLayout = this.findProperLayout(numberOfDisplayChannels);
						}
					}
					catch (VNAArgumentException e) 
					{
						throw e;
					}
					finally
					{
						// Raised in finally, so it also fires when the troubleshooting check
						// throws, reporting the unchanged count.
						if (numberOfChanEvent != null)
							numberOfChanEvent (this, new OneParamEventArg<int> (numberOfDisplayChannels));

					}
				}
			}
		}

		public void NextChanActive()
		{
			// Wraps within the displayed channels through the validated setter. Example: with 4
			// shown, index 3 moves to 0.
			if ((int)activeChannelNumber < NumOfDisplayChannels-1)
				ActiveChannelNumber = (ActiveChannelNumber+1);
			else
				ActiveChannelNumber = (ChannelEnum)(0);
		}

		public void PrevChanActive()
		{
			// With 4 shown, index 0 wraps to 3.
			if ((int)activeChannelNumber > 0)
				ActiveChannelNumber = (ActiveChannelNumber-1);
			else
				ActiveChannelNumber = (ChannelEnum)(NumOfDisplayChannels-1);
		}

		#endregion

		public void InformEndOfFinalData(MTEnum.ChannelEnum chanNum)
		{
			throw new Exception("The method or operation is not implemented.");
		}

		public void SetActiveChannelDivToAllChan()
		{
			// add active channel number of division
			ushort newChanBinSt = this.ActiveChannel.NumberOfDivision;
			foreach (IChannel chn in ChannelList)
			{
				chn.NumberOfDivision = newChanBinSt;
			}
		}

		#region Sweep only the active channel, x-axis labels, channel reconfiguration
		/// <summary>
		/// A separate flag from ChannelsAllSweep. Setting it raises its own event only on change
		/// and sets no action flag.
		/// </summary>
		private bool sweepOnlyActChannel;
		public event EventHandler<OneParamEventArg<bool>> SweepOnlyActChannelValueChangeEvent;
		public bool SweepOnlyActChannel
		{
			get { return this.sweepOnlyActChannel; }
			set
			{
				if (this.sweepOnlyActChannel != value)
				{
					this.sweepOnlyActChannel = value;
					if (this.SweepOnlyActChannelValueChangeEvent != null)
					{
						this.SweepOnlyActChannelValueChangeEvent(this, new OneParamEventArg<bool>(value));
					}
				}
			}
		}

		/// <summary>Shows or hides the x-axis annotation of every channel.</summary>
		public void SetAllXAxisLabelDisplay(bool show)
		{
			// Each element must be a concrete Channel for the foreach cast to succeed.
			foreach (Channel chan in ChannelList)
			{
				chan.AnnotationXAxisIsOn = show;
			}
		}

		private IChannelReconfig channelReconfig;
		public IChannelReconfig ChannelReconfig
		{
			get
			{
				// Created on first access from the system's hardware-calibration controller and
				// reused afterwards.
				if (this.channelReconfig == null)
				{
					this.channelReconfig = new ChannelReconfig((IIHardwareCalController)SysCtrl.Diagnostics.HardwareCal);
				}
				return this.channelReconfig;
			}
		}
		#endregion

		/// <summary>
		/// The channel whose sweep is running: the active channel when only it sweeps; else the
		/// first shown channel whose points are not all processed yet (its stop index short of
		/// the last display point), or the active channel when every sweep is complete.
		/// </summary>
		public MTEnum.ChannelEnum SweepingChannelNumber
		{
			get
			{
				if (!ChannelsAllSweep || SweepOnlyActChannel)
					return ActiveChannelNumber;
				// Bounded by both the displayed count and the list size, so a count larger than
				// the list cannot index past its end.
				for (int i = 0; i < NumOfDisplayChannels && i < Count; i++)
				{
					ApplicationBase app = ((IChannelCollection)this)[(MTEnum.ChannelEnum)i].CurrentApplication as ApplicationBase;
					// Channels without an ApplicationBase or without post-processing parameters
					// are skipped rather than treated as sweeping.
					if (app == null || app.ChannelComponents == null || app.ChannelComponents.PostProcessingParam == null)
						continue;
					IPostProcessingParam param = app.ChannelComponents.PostProcessingParam;
					// Example: with 201 display points, a StopIndex of 150 marks the channel as
					// still sweeping, while 200 means it is complete and the scan moves on.
					if (param.StopIndex < param.DisplayNumPoints - 1)
						return (MTEnum.ChannelEnum)i;
				}
				return ActiveChannelNumber;
			}
		}
	}

}
