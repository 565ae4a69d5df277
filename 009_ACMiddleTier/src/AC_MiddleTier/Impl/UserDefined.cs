/*
 * Computes a user-defined ratio trace. Each term is a source or receiver channel on a port, held
 * both as a ParamDefEnum and as a ParamDefStruct. The enum setters convert to the struct through
 * ConvertParamDefEnum; the ParamDef setters change only the struct. Each setter validates, updates
 * the driving port's BitField Mask from the struct's port bit, then flags model-dependent actions,
 * calls SettingChanges and fires its event in a finally block. The calculations divide the two
 * terms' table entries and fill DataBuffer, plus RawMobiusDataBuffer under the Mobius
 * configuration, before HandlePerPortMobiusInterpolation.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using ChanEnum = AC_MiddleTierPublic.MTEnum.ChannelEnum;
using ActionFlag = AC_MiddleTier.Impl.ActionClass.ActionBitField.Flag;
using GroupDelayAperatureUnit = AC_MiddleTierPublic.MTEnum.GroupDelayAperatureUnit;
using GroupDelayAperatureMethod = AC_MiddleTierPublic.MTEnum.GroupDelayAperatureMethod;
using InstrumentModel = AC_MiddleTierPublic.MTEnum.ValleNor;
using ApplicationConfigurationType = AC_MiddleTierPublic.MTEnum.AppConfigType;
using MeasTranEnum = AC_MiddleTierPublic.MTEnum.MeasTranslationEnum;
using MeasType = AC_MiddleTierPublic.MTEnum.MeasTypesEnum;
using AC_MiddleTierPublic;
using static AC_MiddleTierPublic.MTEnum;
using NMNAEnum = AC_MiddleTierPublic.MTEnum.NonMeasBasedStandardTypeEnum;
using AMNAEnum = AC_MiddleTierPublic.MTEnum.AccuracyDegradingStandardTypeEnum;
using RMNAEnum = AC_MiddleTierPublic.MTEnum.RecommendedStandardTypeEnum;
using StdTypeEnum = AC_MiddleTierPublic.MTEnum.StandardTypeEnum;
using ResponseEnum = AC_MiddleTierPublic.MTEnum.ResponseEnum;
using CenterSpace.NMath.Core;
using CenterSpace;
using VNAException = AC_MiddleTierPublic.VNAException;

namespace AC_MiddleTier.Impl
{
	/// <summary>
	/// Summary description for UserDefined.
	/// </summary>
	[Serializable]
	internal partial class UserDefined : Response, ISerializable
	{
		#region ISerializable Overrides
		/// <summary>
		/// The BitField entry is optional: if reading it fails, the BitField the object already
		/// holds is kept.
		/// </summary>
		private UserDefined(SerializationInfo info, StreamingContext context)
		{
			try
			{
				this.BitField = (ResponseTableBitField [])info.GetValue("BitField",this.BitField.GetType());   
			}
			catch (Exception)
			{
			}
			// DrivingPort is requested as a uint and converted before the cast to PortNumberEnum.
			this.drivingPort = (PortNumberEnum)Convert.ToUInt32(info.GetValue("DrivingPort",typeof(uint)));   
			this.denominator = (ParamDefEnum)info.GetValue("Denominator",this.denominator.GetType());
			this.numerator = (ParamDefEnum)info.GetValue("Numerator",this.numerator.GetType());
			this.paramName = (ResponseEnum)info.GetValue("ParamName",this.paramName.GetType());
			this.chanNum = (ChanEnum)info.GetValue("ChanNum",this.chanNum.GetType());
			try
			{
				// If either struct entry is missing, the catch rebuilds both structs from the
				// enums read just above, so the enum reads must stay ahead of this block.
				this.numerParamDef = (ParamDefStruct)info.GetValue("NumeratorParamDef",this.numerParamDef.GetType());
				this.denomParamDef = (ParamDefStruct)info.GetValue("DenominatorParamDef",this.denomParamDef.GetType());


			}
			catch (Exception) // for legacy app data
			{
				//this is a new parameter, if not found backwards compatibilty must be implemented
				//this will be done here, if there is no numerParamDef member in the legacy application
				//then convert the ParamDefEnum into the ParamDef struct
				this.ConvertParamDefEnum(this.numerator,ref this.numerParamDef);
				this.ConvertParamDefEnum(this.denominator,ref this.denomParamDef);
			}
		}
		#region Serialization
		/// <summary>
		/// ISerialize Interface
		/// </summary>
		/// <param name="info"></param>
		/// <param name="context"></param>
		void ISerializable.GetObjectData(SerializationInfo info, StreamingContext context)
		{
			// Eight entries are written; the two ParamDef entries are the ones the deserializing
			// constructor treats as optional.
			info.AddValue("BitField",this.BitField);   
			info.AddValue("DrivingPort",this.drivingPort);
			info.AddValue("Denominator",this.denominator);
			info.AddValue("Numerator",this.numerator);
			info.AddValue("ParamName",this.ParamName);
			info.AddValue("ChanNum",this.chanNum);
			info.AddValue("NumeratorParamDef",this.numerParamDef);
			info.AddValue("DenominatorParamDef",this.denomParamDef);
		}
		#endregion

		#endregion

		
		[Serializable]
		public partial struct ParamDefStruct
		{
			/// <summary>
			/// The channel type of a ratio term; SourceChannel and ReceiverChannel select srcTable
			/// or rcvrTable in GetFloatData.
			/// </summary>
			public MeasChannelEnum type;
			/// <summary>
			/// Port index of the term. GetFloatData reads table slot port+1, and a value equal to
			/// PortNumberEnum.NotAssigned marks the term as unused.
			/// </summary>
			public uint port;
			public ParamDefStruct(MeasChannelEnum type,uint port)
			{
				this.type = type;
				this.port = port;
			}
		}
		/// <summary>
		/// Struct form of the numerator; this, not the enum, decides which table slot GetFloatData
		/// reads and which Mask bit the setters touch.
		/// </summary>
		private ParamDefStruct numerParamDef;
		private ParamDefStruct denomParamDef;
		public override event EventHandler ResponseNumerEvent;
		public override event EventHandler ResponseNumerParamDefEvent;
		public override event EventHandler ResponseDenomEvent;
		public override event EventHandler ResponseDenomParamDefEvent;
		public override event EventHandler ResponseDrivingPortEvent;

		public UserDefined(ChanEnum chanNum,IIApplicationAccessPoint accessPt):
			base(accessPt)
		{
			// The defaults are receiver port 0 (G_R1A1) over source port 0 (A1), with the driving
			// and receiver ports at Port1.
			this.numerParamDef = new UserDefined.ParamDefStruct(MeasChannelEnum.ReceiverChannel,0);
			this.numerator = ParamDefEnum.G_R1A1;
			this.denomParamDef = new UserDefined.ParamDefStruct(MeasChannelEnum.SourceChannel,0);
			this.denominator = ParamDefEnum.A1;
			this.drivingPort = (uint)PortNumberEnum.Port1;
			this.receiverPort = (uint)PortNumberEnum.Port1;
			this.paramName = ResponseEnum.UserDefined;
			this.BitField[(int)this.drivingPort].ClearField();
			// Only bit 0 is set, the same bit the source-channel branch sets for port 0 (1 << 0).
			this.BitField[(int)this.drivingPort].Mask |= 1;
			this.Label = "UserDefined";
			this.chanNum = chanNum;
		}
		/// <summary>
		/// A ratio counts as transmission when its two terms sit on different assigned ports and
		/// one of them is the driving port. For example, ports 1 and 2 with driving port 2 qualify,
		/// while two terms on the same port never do.
		/// </summary>
		private bool IsTransmissionMeasure(ParamDefEnum valA,ParamDefEnum valB)
		{
			bool boolResult = false;
			PortNumberEnum portA = PortNumberEnum.NotAssigned;
			PortNumberEnum portB = PortNumberEnum.NotAssigned;
			HelperFunctions.GetPortEnumFromParamDefEnum(valA,ref portA);
			HelperFunctions.GetPortEnumFromParamDefEnum(valB,ref portB);
			if (portA != portB && 
				portA != PortNumberEnum.NotAssigned &&
				portB != PortNumberEnum.NotAssigned)
			{
				if ((uint)portA == (uint)DrivingPort || (uint)portB == (uint)DrivingPort)// At least one port must match the driving port
					boolResult = true;
			}
			return boolResult;
		}
		/// <summary>
		/// Same rule on the struct ports, cast straight to PortNumberEnum, so a port index equal to
		/// NotAssigned's value counts as unassigned.
		/// </summary>
		private bool IsTransmissionMeasure(ParamDefStruct valA,ParamDefStruct valB)
		{
			bool boolResult = false;
			PortNumberEnum portA = (PortNumberEnum)valA.port;
			PortNumberEnum portB = (PortNumberEnum)valB.port;
			if (portA != portB && 
				portA != PortNumberEnum.NotAssigned &&
				portB != PortNumberEnum.NotAssigned)
			{
				if ((uint)portA == (uint)DrivingPort || (uint)portB == (uint)DrivingPort)// At least one port must match the driving port
					boolResult = true;
			}
			return boolResult;
		}
		/// <summary>
		/// Returns a fallback port in revised. On the Virtual model, a port absent from the
		/// channel's SourcePortsBitField becomes the highest set bit's index, floor(log2(portMap));
		/// map 6 with port 0 revises to 2 and still returns true. Elsewhere, a port above Port2
		/// without the test set, or above Port4 with it, returns false with that limit as revised.
		/// </summary>
		private  bool ValidateDrivingPort(PortNumberEnum val,ref string errorString,ref uint revised) 
		{
			// Validate the port

			// First check the port switches in Virtual 
			bool boolResult = true;
			if (SysCtrl.ValleNor == InstrumentModel.Virtual)
			{
				ushort portMap = SysCtrl.ChannelCollection[this.chanNum].SourcePortsBitField;
				ushort mask = (ushort)(1 <<(int)val);
				uint highestPort = (uint)Math.Log((double)portMap,2.0D);
				if ((mask & portMap) == 0)
					revised = highestPort;
			}
			else if (SysConfig.IsExternalPortsTestSetOn == false)
			{
				if ((int)val > (uint)PortNumberEnum.Port2)
				{
					boolResult = false;
					errorString = "Port 3 and Port 4 not allowed without multiport test set.";
					revised = (uint)PortNumberEnum.Port2;
				}
			}
			else if (SysConfig.IsExternalPortsTestSetOn && (int)val > (uint)PortNumberEnum.Port4)
			{
				boolResult = false;
				errorString = "Ports out of range.";
				revised = (uint)PortNumberEnum.Port4;
			}
			return boolResult;
		}
		/// <summary>
		/// Derives the struct from the enum with a base-2 logarithm of its numeric value. Values in
		/// the A1..A4 range are used directly; values in the G_R1A1..G_R4A4 range are first shifted
		/// right by four, so a numeric 64 gives 4 and port 2. Anything outside both ranges becomes
		/// a source channel with port NotAssigned.
		/// </summary>
		private void ConvertParamDefEnum(ParamDefEnum param, ref ParamDefStruct paramDef)
		{
			if ((int)param >= (uint)ParamDefEnum.A1 && (int)param <= (uint)ParamDefEnum.A4)
			{
				paramDef.type = MeasChannelEnum.SourceChannel;
				paramDef.port = (uint)(Math.Log((float)param)/Math.Log(2.0F));
			}
			else if ((int)param >= (uint)ParamDefEnum.G_R1A1 && (int)param <= (uint)ParamDefEnum.G_R4A4)
			{
				paramDef.type = MeasChannelEnum.ReceiverChannel;
				paramDef.port = (uint)(Math.Log((uint)param>>4)/Math.Log(2.0F));
			}
			else
			{
				paramDef.type = MeasChannelEnum.SourceChannel;
				paramDef.port = (uint)PortNumberEnum.NotAssigned;
			}
		}
		/// <summary>
		/// True when both terms name the same channel type and port; the ParamDef setters then keep
		/// the shared bit set.
		/// </summary>
		private bool IsEqualDenominatorAndNumerator()
		{
			bool boolResult = false;
			if (this.numerParamDef.type == this.denomParamDef.type && 
				this.numerParamDef.port == this.denomParamDef.port)
				boolResult = true;
			return boolResult;
		}
		/// <summary>
		/// Without the test set, on any model except Virtual, A3, A4, G_R3A3 and G_R4A4 are
		/// refused; otherwise every value passes.
		/// </summary>
		private bool ValidateDenominatorAndNumerator(ParamDefEnum val, ParamDefEnum valAlt, ref string errorString)
		{
			// Depending on the Port Switches:
			bool boolResult = true;

			//In HP/Dual port, the A3 and A4 ports are a reserved
			if (SysConfig.IsExternalPortsTestSetOn == false && SysCtrl.ValleNor != InstrumentModel.Virtual)
			{
				switch (val)
				{
					case ParamDefEnum.A3:
					case ParamDefEnum.A4:
					case ParamDefEnum.G_R3A3:
					case ParamDefEnum.G_R4A4:
						boolResult = false;
						break;

					default:
						boolResult = true;
						break;
				}
			}
			return boolResult;
		}
		/// <summary>
		/// Checks the struct form. The term's port must be present in the channel's
		/// ReceiverPortsBitField, and a transmission ratio needs an IFBW value of at least 10 with
		/// the Auto reference, or 10000 otherwise. For example, with ReceiverPortsBitField 3, port
		/// 2 gives mask 4 and is refused.
		/// </summary>
		private bool ValidateDenominatorAndNumerator(ParamDefStruct valA, ParamDefStruct valB, ref string errorString)
		{
			bool boolResult = true;
			Channel chan = (Channel)SysCtrl.ChannelCollection[this.chanNum];
			ushort maskNumer = (ushort)(1 << (int)valA.port);
			double tenMhz = (SysCtrl.TenMHzRefConnection == TenMHzReference.Auto)?10.0:10000.0;
			bool isTransmission = this.IsTransmissionMeasure(valA,valB);

			//make sure if the port is being selected the port switches can hook it up
			if ((valA.port != (uint)PortNumberEnum.NotAssigned && (chan.ReceiverPortsBitField & maskNumer)==0) ||
				(isTransmission && ((IApplication)chan.TransmisionReflection).IFBWVal < tenMhz))
			{
				boolResult = false;
				errorString = "Invalid UserDefine parameter entry.";
			}
			return boolResult;
		}
		//
		// Numerator
		//

		public override ParamDefEnum Numerator
		{
			get
			{
				return this.numerator;
			}
			set
			{
				try
				{
					//Validate First
					string errString = "";
					// Validation comes before any change, so a refused value leaves the fields and
					// Mask as they were, while the finally block still flags the instrument and
					// raises the event with the unchanged numerator.
					if (!this.ValidateDenominatorAndNumerator(value,this.Denominator,ref errString))
					{
						VNAException.VNAArgumentException vsaexcpt= new VNAException.VNAArgumentException(VNAException.ExceptionEnum.InvalidEnumException,errString,
							"Not Allowed.");
						throw vsaexcpt;
					}
					//Clear the original driving port bitfield for Numerator:
					if (this.numerator != ParamDefEnum.Disabled && this.numerator != this.denominator)
					{
						// The old term's bit is cleared only when the denominator does not share
						// it; the struct's type picks the receiver or source branch.
						ulong mask = 1UL<<(int)this.numerParamDef.port;
						//Make sure the A or R bit is Correct in the Driving Port Field
						if (this.numerParamDef.type == MeasChannelEnum.ReceiverChannel)
						{
							this.BitField[(int)this.drivingPort].Mask &= (ushort)~((mask) << 32);
						}
						else
						{
							this.BitField[(int)this.drivingPort].Mask &= (ushort)~((mask));
						}
					}					
					//Write New Denominator or Numerator Value
					this.numerator= value;
					// Keeps the struct in step with the enum; the new Mask bit is derived from the
					// converted struct, not from the enum itself.
					this.ConvertParamDefEnum(value,ref this.numerParamDef);
					if (value != ParamDefEnum.Disabled)
					{
						ulong mask = 1UL<<(int)this.numerParamDef.port;
						//Make sure the A or R bit is Correct in the Driving Port Field
						if (this.numerParamDef.type == MeasChannelEnum.ReceiverChannel)
						{
							this.BitField[(int)this.drivingPort].Mask |= (ushort)((mask) << 32);
						}
						else
						{
							this.BitField[(int)this.drivingPort].Mask |= (ushort)((mask));
						}
					}
				}
				finally // always notify that the value has changed
				{
					// The action depends on the instrument model. Two models get
					// DSPChannelMeasTranslationConfig and Legacy gets
					// DSPSendMeasurementConfigAction. Virtual gets a combined stop-sweep,
					// clear-buffer, resend-configuration and start-sweep set, and any other model
					// only SettingChanges and the event.
					if (SysCtrl.ValleNor == InstrumentModel.Sapphire || SysCtrl.ValleNor == InstrumentModel.HornetPTOnly)
					{
						this.ActionClass.ActionFlag.SetOn(ActionFlag.DSPChannelMeasTranslationConfig);
					}
					else if (SysCtrl.ValleNor == InstrumentModel.Legacy)
					{
						this.ActionClass.ActionFlag.SetOn(ActionFlag.DSPSendMeasurementConfigAction);
					}
					else if (SysCtrl.ValleNor == InstrumentModel.Virtual)
					{
						this.ActionClass.ActionFlag.SetOn(ActionFlag.SendStopSweep | ActionFlag.ClearDataBuffer |
							ActionFlag.SendMeasTranslationConfig | ActionFlag.SendMeasurementConfig | ActionFlag.SendStartSweep);
					}
					this.ActionClass.SettingChanges();
					if (ResponseNumerEvent != null) 
					{ 
						ResponseNumerEvent(this,new OneParamEventArg<ParamDefEnum>(this.numerator)); 
					}
				}
			}
		}
		public override KeyValuePair<MeasChannelEnum, uint> NumeratorParamDef
		{
			get
			{
				// Returns a new pair built from the struct, so changing the returned value does
				// not affect this response.
				return new KeyValuePair<AC_MiddleTierPublic.MTEnum.MeasChannelEnum, uint>(this.numerParamDef.type,this.numerParamDef.port);
			}
			set
			{
				ParamDefStruct parmMatrixDef = new ParamDefStruct(value.Key,value.Value);
				try
				{
					//Validate First
					string errString = "";
					// Validated against the denominator's struct. On refusal the else branch
					// throws, and the finally block still raises the event carrying the requested
					// pair, not the stored one.
					if (this.ValidateDenominatorAndNumerator(parmMatrixDef,this.denomParamDef,ref errString))
					{
						//Clear the original driving port bitfield for Numerator:
						if (this.numerParamDef.port != (uint)PortNumberEnum.NotAssigned && !this.IsEqualDenominatorAndNumerator()) 
						{
							ulong mask = 1UL<<(int)this.numerParamDef.port;
							//Make sure the A or R bit is Correct in the Driving Port Field
							if (this.numerParamDef.type == MeasChannelEnum.ReceiverChannel)
							{
								this.BitField[(int)this.drivingPort].Mask &= (ushort)~((mask) << 32);
							}
							else
							{
								this.BitField[(int)this.drivingPort].Mask &= (ushort)~((mask));
							}
						}
						//Write New Numerator:
						this.numerParamDef.type = value.Key;
						this.numerParamDef.port = value.Value;
				
						if(parmMatrixDef.port != (uint)PortNumberEnum.NotAssigned) 
						{
							ulong mask = 1UL<<(int)this.numerParamDef.port;
							//Make sure the A or R bit is Correct in the Driving Port Field
							if (this.numerParamDef.type == MeasChannelEnum.ReceiverChannel)
							{
								this.BitField[(int)this.drivingPort].Mask |= (ushort)((mask) << 32);
							}
							else
							{
								this.BitField[(int)this.drivingPort].Mask |= (ushort)((mask));
							}
						}
					}
					else
					{
						VNAException.VNAArgumentException vsaexcpt= new VNAException.VNAArgumentException(VNAException.ExceptionEnum.InvalidEnumException,errString,
							"Not Allowed.");
						throw vsaexcpt;
					}
				}
				finally // always notify that the value has changed
				{
					if (SysCtrl.ValleNor == InstrumentModel.Sapphire || SysCtrl.ValleNor == InstrumentModel.HornetPTOnly)
					{
						this.ActionClass.ActionFlag.SetOn(ActionFlag.DSPChannelMeasTranslationConfig);
					}
					else if (SysCtrl.ValleNor == InstrumentModel.Legacy)
					{
						this.ActionClass.ActionFlag.SetOn(ActionFlag.DSPSendMeasurementConfigAction);
					}
					else if (SysCtrl.ValleNor == InstrumentModel.Virtual)
					{
						this.ActionClass.ActionFlag.SetOn(ActionFlag.SendStopSweep | ActionFlag.ClearDataBuffer |
							ActionFlag.SendMeasTranslationConfig | ActionFlag.SendMeasurementConfig | ActionFlag.SendStartSweep);
					}

					this.ActionClass.SettingChanges();
					if (ResponseNumerParamDefEvent != null) 
					{ 
						ResponseNumerParamDefEvent(this,new OneParamEventArg<KeyValuePair<MeasChannelEnum, uint>>(value)); 
					}
				}

			}
		}
		//
		// Denominator
		//
		public override ParamDefEnum Denominator
		{
			get
			{
				return this.denominator;
			}
			set
			{
				try
				{
					//Validate First
					string errString = "";
					// Mirror of the Numerator setter with the roles swapped; the catch rethrows,
					// so a refused value still passes through the finally block before reaching
					// the caller.
					if (!this.ValidateDenominatorAndNumerator(value,this.Numerator,ref errString))
					{
						VNAException.VNAArgumentException vsaexcpt= new VNAException.VNAArgumentException(VNAException.ExceptionEnum.InvalidEnumException,errString,
							"Not Allowed.");
						throw vsaexcpt;
					}
					//Clear the original driving port bitfield for Denominator:
					if (this.denominator != ParamDefEnum.Disabled && this.denominator != this.numerator)
					{
						ulong mask = 1UL<<(int)this.denomParamDef.port;
						//Make sure the A or R bit is Correct in the Driving Port Field
						if (this.denomParamDef.type == MeasChannelEnum.ReceiverChannel)
						{
							this.BitField[(int)this.drivingPort].Mask &= (ushort)~((mask) << 32);
						}
						else
						{
							this.BitField[(int)this.drivingPort].Mask &= (ushort)~((mask));
						}
					}
					//Write New Denominator:
					this.denominator = value;
					// The struct is refreshed from the new enum before the new bit is set, so the
					// bit follows the converted port and type.
					this.ConvertParamDefEnum(value,ref this.denomParamDef);
					if (value != ParamDefEnum.Disabled)
					{
						ulong mask = 1UL<<(int)this.denomParamDef.port;
						//Make sure the A or R bit is Correct in the Driving Port Field
						if (this.denomParamDef.type == MeasChannelEnum.ReceiverChannel)
						{
							this.BitField[(int)this.drivingPort].Mask |= (ushort)((mask) << 32);
						}
						else
						{
							this.BitField[(int)this.drivingPort].Mask |= (ushort)((mask));
						}
					}
				}
				//if there is an error pass it along (don't update value)
				catch (VNAException.VNAArgumentException vsaEx)
				{
					throw vsaEx;
				}
				finally // always notify that the value has changed
				{
					if (SysCtrl.ValleNor == InstrumentModel.Sapphire || SysCtrl.ValleNor == InstrumentModel.HornetPTOnly)
					{
						this.ActionClass.ActionFlag.SetOn(ActionFlag.DSPChannelMeasTranslationConfig);
					}
					else if (SysCtrl.ValleNor == InstrumentModel.Legacy)
					{
						this.ActionClass.ActionFlag.SetOn(ActionFlag.DSPSendMeasurementConfigAction);
					}
					else if (SysCtrl.ValleNor == InstrumentModel.Virtual)
					{
						this.ActionClass.ActionFlag.SetOn(ActionFlag.SendStopSweep | ActionFlag.ClearDataBuffer |
							ActionFlag.SendMeasTranslationConfig | ActionFlag.SendMeasurementConfig | ActionFlag.SendStartSweep);
					}
					this.ActionClass.SettingChanges();
					if (ResponseDenomEvent != null) 
					{ 
						ResponseDenomEvent(this,new OneParamEventArg<ParamDefEnum>(this.denominator)); 
					}
				}
			}
		}
		public override KeyValuePair<MeasChannelEnum, uint> DenominatorParamDef
		{
			get
			{
				// Returns a copy built from the struct; the denominator enum is not consulted.
				return new KeyValuePair<AC_MiddleTierPublic.MTEnum.MeasChannelEnum, uint>(this.denomParamDef.type,this.denomParamDef.port);
			}
			set
			{
				ParamDefStruct parmMatrixDef = new ParamDefStruct(value.Key,value.Value);
				try
				{
					//Validate First
					string errString = "";
					// Validated against the numerator's struct; as with NumeratorParamDef, only
					// the struct changes and the event reports the requested pair even on refusal.
					if (this.ValidateDenominatorAndNumerator(parmMatrixDef,this.numerParamDef,ref errString))
					{
						//Clear the original driving port bitfield for Denominator:
						if (this.denomParamDef.port != (uint)PortNumberEnum.NotAssigned && !this.IsEqualDenominatorAndNumerator()) 
						{
							ulong mask = 1UL<<(int)this.denomParamDef.port;
							//Make sure the A or R bit is Correct in the Driving Port Field
							if (this.denomParamDef.type == MeasChannelEnum.ReceiverChannel)
							{
								this.BitField[(int)this.drivingPort].Mask &= (ushort)~((mask) << 32);
							}
							else
							{
								this.BitField[(int)this.drivingPort].Mask &= (ushort)~((mask));
							}
						}
						//Write New Denominator:
						this.denomParamDef.type = value.Key;
						this.denomParamDef.port = value.Value;
				
						if(parmMatrixDef.port != (uint)PortNumberEnum.NotAssigned) 
						{
							ulong mask = 1UL<<(int)this.denomParamDef.port;
							//Make sure the A or R bit is Correct in the Driving Port Field
							if (this.denomParamDef.type == MeasChannelEnum.ReceiverChannel)
							{
								this.BitField[(int)this.drivingPort].Mask |= (ushort)((mask) << 32);
							}
							else
							{
								this.BitField[(int)this.drivingPort].Mask |= (ushort)((mask));
							}
						}
					}
					else
					{
						VNAException.VNAArgumentException vsaexcpt= new VNAException.VNAArgumentException(VNAException.ExceptionEnum.InvalidEnumException,errString,
							"Not Allowed.");
						throw vsaexcpt;
					}
				}
				finally
				{
					if (SysCtrl.ValleNor == InstrumentModel.Sapphire || SysCtrl.ValleNor == InstrumentModel.HornetPTOnly)
					{
						this.ActionClass.ActionFlag.SetOn(ActionFlag.DSPChannelMeasTranslationConfig);
					}
					else if (SysCtrl.ValleNor == InstrumentModel.Legacy)
					{
						this.ActionClass.ActionFlag.SetOn(ActionFlag.DSPSendMeasurementConfigAction);
					}
					else if (SysCtrl.ValleNor == InstrumentModel.Virtual)
					{
						this.ActionClass.ActionFlag.SetOn(ActionFlag.SendStopSweep | ActionFlag.ClearDataBuffer |
							ActionFlag.SendMeasTranslationConfig | ActionFlag.SendMeasurementConfig | ActionFlag.SendStartSweep);
					}

					this.ActionClass.SettingChanges();
					if (ResponseDenomParamDefEvent != null) 
					{ 
						ResponseDenomParamDefEvent(this,new OneParamEventArg<KeyValuePair<MeasChannelEnum, uint>>(value)); 
					}
				}
			}
		}
		//Driving Port 
		//
		public override PortNumberEnum DrivingPort
		{
			get
			{
				return this.drivingPort;
			}
			set
			{	
				try
				{
					//Validate First the Driving Port wrt to System State (Also the revised port is passed on error)
					string errString = "";
					// Revised starts as the requested port and ValidateDrivingPort may lower it.
					// The setter uses the revised port whatever the return value, so an
					// out-of-range port is clamped instead of refused; for example, Port4 without
					// the test set becomes Port2.
					uint revised = (uint)value;
					ValidateDrivingPort(value,ref errString,ref revised);
					// Recover to avoid bad configuration  

					this.drivingPort = (PortNumberEnum)revised;
					//Clear the driving port bitfield and place the new driving flag
					this.BitField[(int)this.drivingPort].Mask = 0;
					if (this.numerParamDef.port != (uint)PortNumberEnum.NotAssigned)
					{
						ulong mask = 1UL<<(int)this.numerParamDef.port;
						//Make sure the A or R bit is Correct in the Driving Port Field
						if (this.numerParamDef.type == MeasChannelEnum.ReceiverChannel)
						{
							this.BitField[(int)this.drivingPort].Mask |= (ushort)((mask) << 32);
						}
						else
						{
							this.BitField[(int)this.drivingPort].Mask |= (ushort)((mask));
						}
					}
					if (this.denomParamDef.port != (uint)PortNumberEnum.NotAssigned)
					{
						ulong mask = 1UL<<(int)this.denomParamDef.port;
						//Make sure the A or R bit is Correct in the Driving Port Field
						if (this.denomParamDef.type == MeasChannelEnum.ReceiverChannel)
						{
							this.BitField[(int)this.drivingPort].Mask |= (ushort)((mask) << 32);
						}
						else
						{
							this.BitField[(int)this.drivingPort].Mask |= (ushort)((mask));
						}
					}
				}
					//if there is an error return it (don't set the new driving port)
				catch (VNAException.VNAArgumentException vsaEx)
				{
					throw vsaEx;
				}
				finally
				{
					if (SysCtrl.ValleNor == InstrumentModel.Sapphire || SysCtrl.ValleNor == InstrumentModel.HornetPTOnly)
					{
						this.ActionClass.ActionFlag.SetOn(ActionFlag.DSPChannelMeasTranslationConfig);
					}
					else if (SysCtrl.ValleNor == InstrumentModel.Legacy)
					{
						this.ActionClass.ActionFlag.SetOn(ActionFlag.DSPSendMeasurementConfigAction);
					}
					else if (SysCtrl.ValleNor == InstrumentModel.Virtual)
					{
						this.ActionClass.ActionFlag.SetOn(ActionFlag.SendStopSweep | ActionFlag.ClearDataBuffer |
							ActionFlag.SendMeasTranslationConfig | ActionFlag.SendMeasurementConfig | ActionFlag.SendStartSweep);
					}

					this.ActionClass.SettingChanges();
					if (ResponseDrivingPortEvent != null) 
					{ 
						// The event argument is the port as a uint, unlike the PortNumberEnum
						// argument that ExternalAnalogIn sends.
						ResponseDrivingPortEvent(this,new OneParamEventArg<uint>((uint)drivingPort)); 
					}
				}
			}
		}

		/// <summary>
		/// Reads slot port+1 of srcTable or rcvrTable for the driving port's trace point. An
		/// unassigned term, an unknown type or any exception yields 1+0i, and the ratio then equals
		/// the other term; for example, an unassigned denominator gives numerator/1.
		/// </summary>
		private FloatComplex GetFloatData(ChannelData channelData, int index, uint port, ParamDefStruct param)
		{
			FloatComplex result = new FloatComplex(1 ,0);
			try
			{
				if (param.port != (uint)PortNumberEnum.NotAssigned) 
				{
					if (param.type == MeasChannelEnum.SourceChannel)
						result = channelData.TracePoints[(PortNumberEnum)port][index].srcTable[(ushort)(param.port+1)];
					else if (param.type == MeasChannelEnum.ReceiverChannel)
						result = channelData.TracePoints[(PortNumberEnum)port][index].rcvrTable[(ushort)(param.port+1)];
				}
			}
			catch(Exception)
			{
				result = new FloatComplex(1 ,0);
			}
			return result;
		}

		/// <summary>
		/// Final Response Calculation
		/// </summary>
		public override void CalculateResponse()
		{
			IPostProcessingParam PpParam = this.ChannelComponents.PostProcessingParam;
			ChannelData ChanData = this.ChannelComponents.ChannelData;
			// Do not do post processing - to make sure the first point is never used.
			if (DoPostProcessing(PpParam))
			{
				// set the trace's port that was sweeping to be used when computing above zero quadrant
				SetSweepingPort((uint)DrivingPort);
            
				// At index 0 the raw Mobius buffer is reinitialised to the length of
				// MobiusFrequencyListP2; a pass that starts later keeps the buffer from earlier
				// passes.
				for (int Index = PpParam.StartIndex; Index <= PpParam.StopIndex; Index++)
				{
					if (Index == 0)
						InitializeRawMobiusDataBuffer(this.ChannelComponents.MobiusFrequencyListP2.Count,PpParam);

					FloatComplex Numerator = GetFloatData(ChanData, Index,(uint)DrivingPort,this.numerParamDef);
					FloatComplex Denominator = GetFloatData(ChanData, Index,(uint)DrivingPort,this.denomParamDef);

					FloatComplex buffer = Numerator / Denominator;
					InvertPhaseIfNeeded(ref buffer,Index);
					// set data in mobius buffers
					if (SysCtrl.ChannelCollection[SysCtrl.SweepingChannel].CurrentApplication.AppConfigType == ApplicationConfigurationType.MobiusTransformConfig)
					{
						RawMobiusDataBuffer[Index] = buffer;
						this.DataBuffer[Index] = buffer;
					}
					else
					{
						this.DataBuffer[Index] = buffer;
					}
				}
				// After the loop, rawData and postProcessedData are pointed at DataBuffer and
				// handed by ref to HandlePerPortMobiusInterpolation over the same index range.
				this.rawData = this.DataBuffer;
				this.postProcessedData = this.DataBuffer;

				HandlePerPortMobiusInterpolation((uint)PpParam.StartIndex,(uint)PpParam.StopIndex,this.ChannelComponents.FrequencyList,DrivingPort,
					RawMobiusDataBuffer,ref this.rawData,ref this.postProcessedData,ChanData,ResponseEnum.UserDefined,PpParam.ChanNum);
			}

		}

		/// <summary>
		/// Final Response Calculation with Averaging
		/// </summary>
		public override void CalculateResponseWAveraging()
		{
			AC_MiddleTierPublic.IAveraging avgParam = ChannelComponents.AveragingControl;
			IPostProcessingParam PpParam = this.ChannelComponents.PostProcessingParam;
			ChannelData ChanData = this.ChannelComponents.ChannelData;
			// Do not do postprocessing: to make sure the first point is never used.
			if (this.DoPostProcessing(PpParam))
			{
				// set the trace's port that was sweeping to be used when computing above zero quadrant
				SetSweepingPort((uint)DrivingPort);

				for (int index = PpParam.StartIndex; index <= PpParam.StopIndex; index ++)
				{
					if (index == 0)
						InitializeRawMobiusDataBuffer(this.ChannelComponents.MobiusFrequencyListP2.Count,PpParam);

					FloatComplex Numerator = GetFloatData(ChanData, index, (uint)DrivingPort, numerParamDef);
					FloatComplex Denominator = GetFloatData(ChanData, index, (uint)DrivingPort, denomParamDef);

					FloatComplex NewValue = Numerator / Denominator;

					// With either term disabled, the average is taken in the
					// ConvertRIToLinMagPhase form without phase inversion; otherwise phase is
					// inverted first and real/imaginary values are averaged. The Mobius
					// configuration of this channel selects RawMobiusDataBuffer as the accumulator
					// instead of DataBuffer.
					if (this.Numerator == ParamDefEnum.Disabled || this.Denominator == ParamDefEnum.Disabled)
					{ // go from ri -> lin Mag-phase -> R/I
						// to get average linear Mag-phase
						if ( SysCtrl.ChannelCollection[PpParam.ChanNum].CurrentApplication.AppConfigType == ApplicationConfigurationType.MobiusTransformConfig)
						{
							NewValue = ConvertRIToLinMagPhase(NewValue);
							FloatComplex temp = ConvertRIToLinMagPhase(this.RawMobiusDataBuffer[index]);
							// Running mean: with AveragingSweepCount 1, a stored component of 2.0
							// and a new 4.0 give (1*2.0+4.0)/2 = 3.0; a count of 0 takes the new
							// value.
							temp = (avgParam.AveragingSweepCount * temp + NewValue)/(avgParam.AveragingSweepCount + 1);
							this.RawMobiusDataBuffer[index] = ConvertLinMagPhaseToRI(temp);
						}
						else
						{
							NewValue = ConvertRIToLinMagPhase(NewValue);
							FloatComplex temp = ConvertRIToLinMagPhase(this.DataBuffer[index]);
							temp = (avgParam.AveragingSweepCount * temp + NewValue)/(avgParam.AveragingSweepCount + 1);
							this.DataBuffer[index] = ConvertLinMagPhaseToRI(temp);
						}
					}
					else
					{
						InvertPhaseIfNeeded(ref NewValue,index);
						if ( SysCtrl.ChannelCollection[PpParam.ChanNum].CurrentApplication.AppConfigType == ApplicationConfigurationType.MobiusTransformConfig)
						{
							this.RawMobiusDataBuffer[index] = (avgParam.AveragingSweepCount* this.RawMobiusDataBuffer[index] + NewValue)/ (avgParam.AveragingSweepCount + 1);
						}
						else
						{
							this.DataBuffer[index] = (avgParam.AveragingSweepCount* this.DataBuffer[index] + NewValue)/ (avgParam.AveragingSweepCount + 1);
						}
					}
				}
				// The same hand-off as in CalculateResponse, so interpolation sees whichever
				// buffer the loop above accumulated into.
				this.rawData = this.DataBuffer;
				this.postProcessedData = this.DataBuffer;

				HandlePerPortMobiusInterpolation((uint)PpParam.StartIndex,(uint)PpParam.StopIndex,this.ChannelComponents.FrequencyList,DrivingPort,
					RawMobiusDataBuffer,ref this.rawData,ref this.postProcessedData,ChanData,ResponseEnum.UserDefined,PpParam.ChanNum);
			}

		}


		//Label
		//stored and calculated as well as overridable
		public override string Label
		{
			// The label is freely settable here, unlike ExternalAnalogIn.
			get
			{
				return label;
			}
			set
			{
				this.label = value; 
				
			}
		}
		private bool CheckForSpecial(ParamDefEnum firstParam,ParamDefEnum nextParam)
		{
			// True only for the ordered pairs A1 then A2, A3 then A4, G_R1A1 then G_R2A2, and
			// G_R3A3 then G_R4A4.
			bool boolResult = false;
			//Special case 2 port:
			if ((firstParam == ParamDefEnum.A1 && nextParam == ParamDefEnum.A2) ||
				(firstParam == ParamDefEnum.A3 && nextParam == ParamDefEnum.A4) ||
				(firstParam == ParamDefEnum.G_R1A1 && nextParam == ParamDefEnum.G_R2A2) ||
				(firstParam == ParamDefEnum.G_R3A3 && nextParam == ParamDefEnum.G_R4A4))
				boolResult = true;
			return boolResult;
		}
		//O or D 
		internal override bool IsSpecialCombo() 
		{
			bool boolResult = false;
			// Both orders are tried, so G_R2A2 over G_R1A1 counts as special as well.
			if (this.CheckForSpecial(this.numerator,this.denominator))
				boolResult = true;
			else if (this.CheckForSpecial(this.denominator,this.numerator))
				boolResult = true;
			return boolResult;
		}
	}
}
