/*
 * Models one S-parameter trace as the ratio of one receiver port's reading to the driving port's
 * source reading. Both port indices are 0-based internally and 1-based in the label and in the
 * per-point lookup tables. Changing either port recomputes the channel bit mask and label, sets
 * instrument-specific action flags, calls SettingChanges and raises the matching event.
 * CalculateResponse and CalculateResponseWAveraging fill the raw and post-process buffers over the
 * post-processing index range.
 */
using System;
using System.Runtime.Serialization;
using System.Collections.Generic;

using CenterSpace.NMath.Core;

using AC_MiddleTierPublic;
using MTEnum = AC_MiddleTierPublic.MTEnum;
using VNAException = AC_MiddleTierPublic.VNAException;

namespace AC_MiddleTier.Impl
{
	#region SParameterXY
	/// <summary>
	/// Summary description for SParameterXY.
	/// one param should be the receiverPort: 0-based
	/// the other should be Driving Port: 0-based
	/// </summary>
	[Serializable]
	internal class SParameterXY:SParameter,ISerializable
	{
		/// <summary>
		/// Deserialization constructor; everything is restored by the base constructor from the
		/// values written in GetObjectData.
		/// </summary>
		private SParameterXY(SerializationInfo info,StreamingContext context):base(info,context)
		{

		}


		/// <summary>
		/// Writes seven named values; these key names are what the serialized stream will contain.
		/// </summary>
		void ISerializable.GetObjectData(SerializationInfo info, StreamingContext context)
		{
			info.AddValue("BitField",BitField);
			info.AddValue("DrivingPort",drivingPort);
			info.AddValue("Denominator",denominator);
			info.AddValue("Numerator",numerator);
			info.AddValue("ParamName",ParamName);
			info.AddValue("ChanNum",chanNum);
			info.AddValue("ReceiverPort",receiverPort);
		}



		/// <summary>
		/// Raised from the DrivingPort setter's finally block with the 0-based driving port.
		/// </summary>
		public override event System.EventHandler ResponseDrivingPortEvent;
		/// <summary>
		/// Raised from the ReceiverPort setter's finally block with the receiver port, including
		/// after a rejected value, when it carries the unchanged port.
		/// </summary>
		public override event System.EventHandler ResponseReceiverPortEvent;


		/// <summary>
		/// The receiver port is stored without going through ValidateReceiver, so the IF-bandwidth
		/// and receiver-mask checks do not apply at construction.
		/// </summary>
		public SParameterXY(MTEnum.ChannelEnum chanNum, uint receiverPort, uint drivingPort, IIApplicationAccessPoint chComponent)
			:base(chanNum, MTEnum.ParamDefEnum.None, MTEnum.ParamDefEnum.None, (MTEnum.PortNumberEnum)drivingPort, MTEnum.ResponseEnum.SParam, "Sxy", chComponent)
		{
			// receiver, driving: 0-based

			this.receiverPort = receiverPort;

			// Ports are shown 1-based: receiverPort 1 and drivingPort 0 give "S21".
			this.label = "S" + (receiverPort+1).ToString() + (drivingPort+1).ToString();

			// Stores a mask built from both port indices in the BitField entry indexed by the
			// driving port.
			this.BitField[(int)this.drivingPort].Mask = 
				(ushort)((1UL << ((int)this.receiverPort) +32) | (1UL<< (int)this.drivingPort));
		}
		
		public override MTEnum.ParamDefEnum Numerator
		{
			get
			{
				return this.numerator;
			}
			// Assignments are ignored; the numerator is always the value of the numerator field.
			set
			{
			}
		}

		public override KeyValuePair<MTEnum.MeasChannelEnum,uint> NumeratorParamDef
		{
			get
			{
				// The numerator is always the receiver channel at the receiver port.
				return new KeyValuePair<MTEnum.MeasChannelEnum,uint>(MTEnum.MeasChannelEnum.ReceiverR,this.receiverPort);
			}
			set
			{
			}
		}

		public override MTEnum.ParamDefEnum Denominator
		{
			get
			{
				return this.denominator;
			}
			// Assignments are ignored, like the Numerator setter.
			set
			{
			}
		}

		public override KeyValuePair<MTEnum.MeasChannelEnum,uint> DenominatorParamDef
		{
			get
			{
				// The denominator is always the source channel at the driving port, giving the
				// receiver/source ratio computed in CalculateResponse.
				return new KeyValuePair<MTEnum.MeasChannelEnum,uint>(MTEnum.MeasChannelEnum.SourceR,(uint)this.drivingPort);
			}
			set
			{

			}
		}


		/// <summary>
		/// 0-based drivingport
		/// </summary>
		public override MTEnum.PortNumberEnum DrivingPort
		{
			get
			{
				return this.drivingPort;
			}
			// The finally block runs even when the assignment throws, so action flags,
			// SettingChanges and the event always follow.
			set
			{
				try
				{
					this.drivingPort = value;

					this.BitField[(int)this.drivingPort].Mask = 
						(ushort)((1UL << ((int)this.receiverPort) +32) | (1UL<< (int)this.drivingPort));

					this.label = "S" + (receiverPort+1).ToString() + ((uint)drivingPort+1).ToString();
				}
				catch(VNAException.VNAArgumentException vae)
				{
					throw vae;
				}

				finally
				{
					// Each instrument family needs a different set of actions; an instrument
					// outside these cases sets no flag but still calls SettingChanges.
					if(SysCtrl.ValleNor == MTEnum.ValleNor.ZVAOptions 
						|| SysCtrl.ValleNor == MTEnum.ValleNor.VesuviusA4401B)
					{
						this.ActionClass.ActionFlag.SetOn(AC_MiddleTier.Impl.ActionClass.ActionBitField.Flag.DSPChannelMeasTranslationConfig);

					}else if(SysCtrl.ValleNor == MTEnum.ValleNor.PNA8362C)
					{
						this.ActionClass.ActionFlag.SetOn(AC_MiddleTier.Impl.ActionClass.ActionBitField.Flag.DSPSendMeasurementConfigAction);
					}
					else if(SysCtrl.ValleNor == MTEnum.ValleNor.VesuviusAT89xx)
					{
						this.ActionClass.ActionFlag.SetOn(AC_MiddleTier.Impl.ActionClass.ActionBitField.Flag.SendStopSweep
							|AC_MiddleTier.Impl.ActionClass.ActionBitField.Flag.SendStartSweep|
							AC_MiddleTier.Impl.ActionClass.ActionBitField.Flag.ClearDataBuffer|
							AC_MiddleTier.Impl.ActionClass.ActionBitField.Flag.SendMeasTranslationConfig|
							AC_MiddleTier.Impl.ActionClass.ActionBitField.Flag.SendMeasurementConfig);
					}

					this.ActionClass.SettingChanges();

					if(this.ResponseDrivingPortEvent != null)
					{
						ResponseDrivingPortEvent(this,new OneParamEventArg<uint>((uint)this.drivingPort));
					}
				}
				
			}
	
		}

		/// <summary>
		/// Returns true without checks unless the instrument is VesuviusAT89xx; errorString is only
		/// written on failure.
		/// </summary>
		private bool ValidateReceiver(uint val, ref string errorString)
		{
			bool isValid = true;
			if(SysCtrl.ValleNor == MTEnum.ValleNor.VesuviusAT89xx)
			{
				Channel chan = (Channel)SysCtrl.ChannelCollection[this.chanNum];
				// The port must be present in the channel's receiver-port bit field, so val 2
				// tests bit value 4.
				ushort mask = (ushort)(1 << (int)val);
				// Minimum IF bandwidth is 10 with the internal 10 MHz reference and 10000
				// otherwise.
				double minIFValue = (SysCtrl.TenMHzRefConnection == MTEnum.TenMHzReference.Internal) 
					? 10 : 10000;


				// A reflection term (receiver equals driving port) skips the IF-bandwidth check:
				// with an external reference and IFBW 1000, receiver 0/driving 0 passes but
				// receiver 1/driving 0 fails.
				bool skipChk = (val == (uint)this.DrivingPort);


				if((chan.ReceiverPortsBitField & mask) == 0 
					|| (!skipChk && chan.TransmisionReflection.IFBWVal < minIFValue))
				{
					isValid = false;
					errorString = "Invalid SParameter receiver port entry.";

				}


			}

			return isValid;
		}


		/// <summary>
		/// 0-based receiverPort
		/// </summary>
		public override uint ReceiverPort
		{
			get
			{
				return this.receiverPort;
			}
			set
			{
				try
				{
					
					string validationErrMsg = "";
					if(this.ValidateReceiver(value, ref validationErrMsg))
					{
						this.receiverPort = value;

					
						this.BitField[(int)this.drivingPort].Mask = 
							(ushort)((1UL << ((int)this.receiverPort) +32) | (1UL<< (int)this.drivingPort));
					
						this.label = "S" + (receiverPort+1).ToString() + ((uint)drivingPort+1).ToString();
					}
					else
					{
						// Thrown inside the try, so the finally block still sets flags, calls
						// SettingChanges and raises the event before the exception leaves.
						throw new VNAException.VNAArgumentException(VNAException.ExceptionEnum.UnspecifiedErrorException
							, validationErrMsg
							, "Not Allowed.");
					}
				}
				catch(VNAException.VNAArgumentException vae)
				{
					throw vae;
				}
				finally
				{
					if(SysCtrl.ValleNor == MTEnum.ValleNor.ZVAOptions 
						|| SysCtrl.ValleNor == MTEnum.ValleNor.VesuviusA4401B)
					{
						this.ActionClass.ActionFlag.SetOn(AC_MiddleTier.Impl.ActionClass.ActionBitField.Flag.DSPChannelMeasTranslationConfig);

					}else if(SysCtrl.ValleNor == MTEnum.ValleNor.PNA8362C)
					{
						this.ActionClass.ActionFlag.SetOn(AC_MiddleTier.Impl.ActionClass.ActionBitField.Flag.DSPSendMeasurementConfigAction);
					}
					else if(SysCtrl.ValleNor == MTEnum.ValleNor.VesuviusAT89xx)
					{
						this.ActionClass.ActionFlag.SetOn(AC_MiddleTier.Impl.ActionClass.ActionBitField.Flag.SendStopSweep
							|AC_MiddleTier.Impl.ActionClass.ActionBitField.Flag.SendStartSweep|
							AC_MiddleTier.Impl.ActionClass.ActionBitField.Flag.ClearDataBuffer|
							AC_MiddleTier.Impl.ActionClass.ActionBitField.Flag.SendMeasTranslationConfig|
							AC_MiddleTier.Impl.ActionClass.ActionBitField.Flag.SendMeasurementConfig);

						// Reflection terms bind to the r11r11 tables whatever the port;
						// transmission terms look up the buffers by receiver and driving port.
						if(this.receiverPort == (uint)this.drivingPort)
						{
							this.RawDataInterface = this.ChannelComponents.SparamData[MTEnum.SparamTableEnum.r11r11];
							this.CorrectedDataInterface = this.ChannelComponents.SparamData[MTEnum.SparamTableEnum.r11r11Corrected];
							this.PostProcessDataInterface = this.ChannelComponents.SparamData[MTEnum.SparamTableEnum.r11r11PostProcess];
						}else
						{
							this.RawDataInterface = 
								this.ChannelComponents.SparamData.GetData(MTEnum.SparamComponentEnum.Raw, this.receiverPort, this.drivingPort);
							this.CorrectedDataInterface = 
								this.ChannelComponents.SparamData.GetData(MTEnum.SparamComponentEnum.Corrected, this.receiverPort, this.drivingPort);
							this.PostProcessDataInterface = 
								this.ChannelComponents.SparamData.GetData(MTEnum.SparamComponentEnum.PostProcessed, this.receiverPort, this.drivingPort);
						}
					}
					this.ActionClass.SettingChanges();
			
					if(this.ResponseReceiverPortEvent != null)
					{
						ResponseReceiverPortEvent(this,new OneParamEventArg<uint>(this.receiverPort)); 
					}
				}
			}
		}

		public override void CalculateResponse()
		{
			
			// On VesuviusAT89xx transmission terms, both readings go through
			// ConvertRIToScalarMagPhase before the division.
			bool flipPhase = (SysCtrl.ValleNor == MTEnum.ValleNor.VesuviusAT89xx 
				&& this.receiverPort != (uint)this.drivingPort);

			try
			{

				AC_MiddleTierPublic.IPostProcessingParam pParam = this.ChannelComponents.PostProcessingParam;

				if(this.DoPostProcessing(pParam))
				{
					this.SetSweepingPort((uint)this.DrivingPort);


					ChannelData chData = this.ChannelComponents.ChannelData;
					// The range is inclusive of StopIndex.
					for(int i=pParam.StartIndex; i<=pParam.StopIndex; i++)
					{
						// Starts as 1+0i, so a point with no entry for the receiver or a failed
						// lookup keeps a unit ratio.
						FloatComplex updatedM = new FloatComplex(1f,0f);
						try
						{
							TracePoint tr = chData.TracePoints[this.DrivingPort][i];
					
							// The per-point tables are keyed by 1-based port numbers.
							if(tr.rcvrTable.ContainsKey((ushort)(this.ReceiverPort+1)) )
							{
						

						
								FloatComplex rRR = (flipPhase)? this.ConvertRIToScalarMagPhase(tr.rcvrTable[(ushort)(this.ReceiverPort+1)]) : tr.rcvrTable[(ushort)(this.ReceiverPort+1)];
						
						
						
								FloatComplex rTT = (flipPhase)? this.ConvertRIToScalarMagPhase(tr.srcTable[(ushort)(this.DrivingPort+1)]) : tr.srcTable[(ushort)(this.DrivingPort+1)];

						
								updatedM = rRR/rTT;
							}
						
						}catch(Exception )
						{
							/*	an exception is expected when
							 *	some input param port of this response
							 * exceeds the actual port.
							 */ 
						}
						// Phase inversion is applied to every point, including defaulted ones.
						this.InvertPhaseIfNeeded(ref updatedM, i);
						// Raw and post-process buffers receive the same value.
						this.RawDataInterface.DataBuffer[i] = this.PostProcessDataInterface.DataBuffer[i] = updatedM;
					}
				}
				
				
			}catch(Exception ex)
			{
				// Any failure outside the per-point handler is logged and the method returns with
				// buffers partly updated.
				MtELWrapper.WriteErrorToEventLog("Exception in Response.GenerateSParam" + " " + " Message: "+ex.Message);
			}
		}

		public override void CalculateResponseWAveraging()
		{
			bool flipPhase = (SysCtrl.ValleNor == MTEnum.ValleNor.VesuviusAT89xx 
				&& this.receiverPort != (uint)this.drivingPort);

			try
			{

				IAveraging avg = this.ChannelComponents.AveragingControl;
				AC_MiddleTierPublic.IPostProcessingParam pParam = this.ChannelComponents.PostProcessingParam;
				if(this.DoPostProcessing(pParam))
				{
					this.SetSweepingPort((uint)this.DrivingPort);


					ChannelData chData = this.ChannelComponents.ChannelData;
					for(int i=pParam.StartIndex; i<=pParam.StopIndex; i++)
					{
						// Starts as 0+0i, and there is no key check here, so any failed lookup
						// leaves zero to be averaged in.
						FloatComplex updatedM = new FloatComplex(0f,0f);
						try
						{
							TracePoint tr = chData.TracePoints[this.DrivingPort][i];
					
							FloatComplex rRR = (flipPhase)? this.ConvertRIToScalarMagPhase(tr.rcvrTable[(ushort)(this.ReceiverPort+1)]) : tr.rcvrTable[(ushort)(this.ReceiverPort+1)];
						

							FloatComplex rTT = (flipPhase)? this.ConvertRIToScalarMagPhase(tr.srcTable[(ushort)(this.DrivingPort+1)]) : tr.srcTable[(ushort)(this.DrivingPort+1)];

						
							updatedM = rRR/rTT;
						}
						catch(Exception )
						{
							/*	an exception is expected when
							 *	some input param port of this response
							 * exceeds the actual port.
							 */ 
						}
						this.InvertPhaseIfNeeded(ref updatedM, i);
						// Running mean: with AveragingSweepCount 3, previous raw value 0.5 and new
						// value 1.5, the result is (3*0.5+1.5)/4 = 0.75.
						this.RawDataInterface.DataBuffer[i] =
							this.PostProcessDataInterface.DataBuffer[i] = ((float)avg.AveragingSweepCount * this.RawDataInterface.DataBuffer[i] + updatedM) / ((float)avg.AveragingSweepCount + 1);
					}
				}

			}catch(Exception ex)
			{
				MtELWrapper.WriteErrorToEventLog("Exception in Response.GenerateSWAveraging" + " " + " Message: "+ex.Message);
			}
		}

		/// <summary>
		/// SParameterXY is never a special combination.
		/// </summary>
		internal override bool IsSpecialCombo()
		{
			return false;
		}	

		
	}

	#endregion


}
