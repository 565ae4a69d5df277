/*
 * Computes a per-point max-efficiency response for a channel from the four raw S-parameter tables
 * of one selected port pair. The measured pair decides which tables are read, the text shown and
 * the driving port, through updateSPTableParams, updateLabel and updateDrivingPort. The
 * MeasuredPair setter runs these and then raises action flags and MeasuredPortsEvent.
 * CalculateResponse and CalculateResponseWAveraging walk the post-processing index range and feed
 * each point's four values to calculateKQEta. They store the complex result directly or as a
 * running average. State survives serialization through the private constructor and GetObjectData,
 * and the pair-derived fields are rebuilt after reading.
 */
using System;
using AC_MiddleTierPublic;
using static AC_MiddleTierPublic.MTEnum;
using System.Runtime.Serialization;
using CenterSpace.NMath.Core;
using CenterSpace.NMath.Analysis;

namespace AC_MiddleTier.Impl
{
	[Serializable]
  	internal partial class MaxEfficiencyResponse : Response, ISerializable, IMaxEfficiencyResponse
	{
    /// <summary>
    /// The Port 1-2 defaults are set first, so an entry that is missing, or whose cast fails and is
    /// skipped by the empty catch, leaves a usable value. The MeasuredPairLabel entry written by
    /// GetObjectData is never read; updateLabel rebuilds the label from measuredPair at the end.
    /// </summary>
    private MaxEfficiencyResponse(SerializationInfo info, StreamingContext context)
		{
      measuredPair = TransmissionPort.Port1Reflection;
      port1Refl = SparamTableEnum.Port1Raw;
      port1Thru = SparamTableEnum.Port1Port2Raw;
      port2Thru = SparamTableEnum.Port2Port1Raw;
      port2Refl = SparamTableEnum.Port2Raw;
      label = "Port 1-2";

			foreach (SerializationEntry entry in info)
			{
				try
				{
					switch (entry.Name)
					{
						case "BitField":
							BitField = (ResponseTableBitField[])entry.Value;
							break;

						case "DrivingPort":
							// Convert.ToUInt32 accepts the boxed enum or any integral type, and
							// the result is then cast back to the port enum.
							drivingPort = (AC_MiddleTierPublic.MTEnum.PortNumberEnum)Convert.ToUInt32(entry.Value);
							break;
            case "Denominator":
              denominator = (ParamDefEnum)entry.Value;
              break;
            case "Numerator":
              numerator = (ParamDefEnum)entry.Value;
              break;
            case "ParamName":
              paramName = (ResponseEnum)entry.Value;
              break;
						case "ChanNum":
							chanNum = (ChannelEnum)entry.Value;
							break;
            case "MeasuredPair":
              measuredPair = (TransmissionPort)entry.Value;
              break;
            
					}
				}
				catch
				{
				}
			}
      // These run after the loop so that the table selection and label follow the restored
      // measuredPair. drivingPort keeps its stored value because updateDrivingPort is not called
      // here.
      updateSPTableParams();
      updateLabel();
		}

    #region --- ISerializable Implementation ---

		/// <summary>
		/// Writes, under the same names, every entry the private constructor reads, plus
		/// MeasuredPairLabel.
		/// </summary>
		void ISerializable.GetObjectData(SerializationInfo info, StreamingContext context)
		{
			info.AddValue("BitField", BitField);
			info.AddValue("DrivingPort", drivingPort);
			info.AddValue("Denominator", denominator);
			info.AddValue("Numerator", numerator);
      info.AddValue("ParamName", ParamName);
			info.AddValue("ChanNum", chanNum);
      info.AddValue("MeasuredPair", measuredPair);
      info.AddValue("MeasuredPairLabel", label);
		}

    #endregion
    /// <summary>
    /// Initializaion values from the clone
    /// </summary>
    internal void InitializeFromClone(IMaxEfficiencyResponse clone)
    {
      try
      {
        // Assigns the field directly, bypassing the MeasuredPair setter. No test-set check,
        // driving-port update, action flags or MeasuredPortsEvent happen, and any exception is
        // logged rather than thrown.
        measuredPair = clone.MeasuredPair;
        updateSPTableParams();
        updateLabel();

      }
      catch (Exception ex)
      {
        MtELWrapper.WriteErrorToEventLog(
          "Exception caught in InitializeFromClone of MixedModeResponse.",
          ex);
      }
    }
    /// <summary>
    /// By default initialize to Port 1-2
    /// </summary>
    internal void SetToDefaults()
    {
      try
      {
        // Takes the same direct path as InitializeFromClone, so drivingPort is left as it was.
        measuredPair = TransmissionPort.Port1Reflection;
        updateSPTableParams();
        updateLabel();
      }
      catch (Exception ex)
      {
        MtELWrapper.WriteErrorToEventLog(
          "Exception caught in InitializeFromClone of MixedModeResponse.",
          ex);
      }
    }

    #region IMaxEfficiencyResponse Members
    /// <summary>
    ///  Numerator state changed
    /// </summary>
    public override event EventHandler ResponseNumerEvent;
    /// <summary>
    /// Denominator state changed
    /// </summary>
    public override event EventHandler ResponseDenomEvent;

    public override event EventHandler ResponseDrivingPortEvent;
    /// <summary>
    /// Measured port changed
    /// </summary>
    public event EventHandler MeasuredPortsEvent;

    /// <summary>
    /// Numerator and denominator are fixed here. Their property setters ignore assignments, so only
    /// this constructor and deserialization set them. drivingPort stays the raw enum value 0 until
    /// a measured-pair change runs updateDrivingPort.
    /// </summary>
    public MaxEfficiencyResponse(ChannelEnum chanNum, IIApplicationAccessPoint accessPt)
      : base(accessPt)
		{
      measuredPair = TransmissionPort.Port1Reflection;
      port1Refl = SparamTableEnum.Port1Raw;
      port1Thru = SparamTableEnum.Port1Port2Raw;
      port2Thru = SparamTableEnum.Port2Port1Raw;
      port2Refl = SparamTableEnum.Port2Raw;
      label = "Port 1-2";

      numerator = ParamDefEnum.SParamRatio;
      denominator = ParamDefEnum.SParamPort1Raw;//Default to s11
      drivingPort = 0;
      paramName = ResponseEnum.MaxOutputEfficiency;
      BitField[0].ClearField();
      BitField[1].ClearField();
			Label = "MaxEfficiency";
			this.chanNum = chanNum;
		}
    /// <summary>
    /// Returns true only when the two parameters map to different known ports (255 marks an unknown
    /// port) and one of those ports equals DrivingPort numerically. Example: TSP1 and TSP2 with
    /// DrivingPort TSP2 gives true; TSP1 twice gives false whatever the driving port.
    /// </summary>
    private bool IsTransmissionMeasure(ParamDefEnum valA, ParamDefEnum valB)
    {
      bool bval = false;
      PortNumberEnum A = (PortNumberEnum)255;
      PortNumberEnum B = (PortNumberEnum)255;
      // ascertain port number from parameter definition;
      // if unknown then portnumenum = INVALIDPORT
      HelperFunctions.GetPortEnumFromParamDefEnum(valA,
        ref A);
      HelperFunctions.GetPortEnumFromParamDefEnum(valB,
        ref B);

      // if denominator and numerator are not on the same port;
      // and neither are invalids
      if ((A != B) && ((int)A != 255) && ((int)B != 255))
      {
        // if the driving port is port A or port B
        // then it is a transmission measurement
        if (((uint)A == (uint)DrivingPort) || ((uint)B == (uint)DrivingPort))
        {
          bval = true;
        }

      }
      return bval;

    }
    /// <summary>
    /// Returns false with a message in two cases. Without an external test set on a non-ESCHIRD
    /// system, TSP3 and TSP4 are refused. On ESCHIRD, channels above Channel3 accept only TSP1, and
    /// the others accept only the port whose enum value equals the channel's. Every other
    /// combination passes, including an external test set on a non-ESCHIRD system.
    /// </summary>
    private bool ValidateDrivingPort(PortNumberEnum val, ref string errorString)
    {
      bool ret = true;
      if (!SysConfig.IsExternalPortsTestSetOn &&
        SysCtrl.ValleNor != ValleNor.ESCHIRD)
      {
        if ((val == PortNumberEnum.TSP3) || (val == PortNumberEnum.TSP4))
        {
          ret = false;
          errorString = "Port 3 and Port 4 not allowed without multiport test set.";
        }
      }
      else if (SysCtrl.ValleNor == ValleNor.ESCHIRD)
      {
        if ((ActionClass.ChannelNumber > ChannelEnum.Channel3 && val != PortNumberEnum.TSP1) ||
            (ActionClass.ChannelNumber <= ChannelEnum.Channel3 && val != (PortNumberEnum)ActionClass.ChannelNumber))
        {
          ret = false;
          errorString = "Port entry is not valid for this Channel";
        }
      }
      return ret;
    }

    /// <summary>
    /// The setter is empty, so the numerator cannot be changed through this property.
    /// </summary>
    public override ParamDefEnum Numerator
    {
      get { return numerator; }
      set { }
    }

    /// <summary>
    /// The setter is empty, so the denominator cannot be changed through this property.
    /// </summary>
    public override ParamDefEnum Denominator
    {
      get { return denominator; }
      set { }
    }

    /// <summary>
    /// Stores the value unchecked, since ValidateDrivingPort is not applied here. updateDrivingPort
    /// overwrites it whenever a measured pair is applied.
    /// </summary>
    public override AC_MiddleTierPublic.MTEnum.PortNumberEnum DrivingPort
    {
      get { return drivingPort; }

      set { drivingPort = value; }
    }

    public TransmissionPort MeasuredPair
    {
      get
      {
        return measuredPair;
      }
      // Without an external test set only Port1Reflection (Port 1-2) is applied, and it is
      // reapplied even when already current. With one, any pair different from the current one is
      // applied. Applying a pair refreshes the tables, the driving port and the label.
      set
      {
        // As part of Pooled measured port control when test sets are not connected, measured port always
        // remains as Port 1-2.
        try
        {
          if (!ExtTestSetConnected)
          {
            // if the test set is not connected then if the user tries to set a different driving port
            // doesnt set it to the new value.
            if (value == TransmissionPort.Port1Reflection)
            {
              measuredPair = value;
              updateSPTableParams();
              updateDrivingPort();
              updateLabel();
            }

          }
          else
          {
            // if the test set is connected then act normally
            if (value != measuredPair)
            {
              measuredPair = value;
              updateSPTableParams();
              updateDrivingPort();
              updateLabel();
            }
          }
        }
        finally
        {
          // Runs even when the value was rejected or unchanged, so the system-specific action
          // flags, SettingChanges and MeasuredPortsEvent fire on every assignment. The event
          // carries the pair now in effect, which need not be the one requested.
          if (SysCtrl.ValleNor == ValleNor.MWNA || SysCtrl.ValleNor == ValleNor.MWVNA)
          {
            ActionClass.ActionFlag.SetOn(AC_MiddleTier.Impl.ActionClass.ActionBitField.Flag.DSPChannelMeasTranslationConfig);
          }
          else if (SysCtrl.ValleNor == ValleNor.OSNA)
          {
            ActionClass.ActionFlag.SetOn(AC_MiddleTier.Impl.ActionClass.ActionBitField.Flag.DSPSendMeasurementConfigAction);
          }
          else if (SysCtrl.ValleNor == ValleNor.ESCHIRD)
          {
            ActionClass.ActionFlag.SetOn(AC_MiddleTier.Impl.ActionClass.ActionBitField.Flag.SendStopSweep |
                                        AC_MiddleTier.Impl.ActionClass.ActionBitField.Flag.SendStartSweep |
                                        AC_MiddleTier.Impl.ActionClass.ActionBitField.Flag.ClearDataBuffer |
                                        AC_MiddleTier.Impl.ActionClass.ActionBitField.Flag.SendMeasTranslationConfig |
                                        AC_MiddleTier.Impl.ActionClass.ActionBitField.Flag.SendMeasurementConfig);
          }
          ActionClass.SettingChanges();

          if (MeasuredPortsEvent != null)
          {
            MeasuredPortsEvent(this, new OneParamEventArg<TransmissionPort>(measuredPair));
          }
        }
      }
    }

    /// <summary>
    /// Returns the measured-pair text such as Port 1-3. Assignments are ignored, including the
    /// MaxEfficiency assignment in the public constructor.
    /// </summary>
    public override string Label
    {
      get
      {
        return label;
      }
      set { }
    }

    private FloatComplex GetFloatData(ChannelData channelData, int index, PortNumberEnum port, ParamDefEnum param)
    {
      FloatComplex val = new FloatComplex(1, 0);

      return val;
    }
    /// <summary>
    /// The 1+0j start value is always overwritten by the read from the chosen raw table at this
    /// index.
    /// </summary>
    private FloatComplex GetFloatData(int index, SparamTableEnum param)
    {
      FloatComplex ret = new FloatComplex(1, 0);
      ret = ChannelComponents.SparamData[param].DataBuffer[index];
      return ret;
    }
    /// <summary>
    /// Writes each point from StartIndex to StopIndex inclusive straight into the data interface
    /// buffer, with no averaging. The Mobius raw buffer is sized only when the range starts at
    /// index 0.
    /// </summary>
    public override void CalculateResponse()
    {
      IPostProcessingParam ipp = ChannelComponents.PostProcessingParam;
      ChannelData currentRawData = ChannelComponents.ChannelData;
      if (DoPostProcessing(ipp))
      {
        for (int i = ipp.StartIndex; i <= ipp.StopIndex; i++)
        {
          if (i == 0)
          {
            InitializeRawMobiusDataBuffer(ChannelComponents.MobiusFrequencyListP2.Count, ipp);
          }
          FloatComplex kQEta = calculateKQEta(GetFloatData(i, port1Refl), GetFloatData(i, port1Thru),
                                       GetFloatData(i, port2Thru), GetFloatData(i, port2Refl));
			
          
          DataInterface.DataBuffer[i] = kQEta;
        }
      }
    }
    /// <summary>
    /// Builds D = 50 / (saa(sbb−1)+1 − (sba·sab+sbb)), then A, B, C and a reused E from it. The
    /// real part is Norm(B)/sqrt(Re A·Re E − Re B·Re C), and the imaginary part is
    /// tan²(atan(real)/2). Example: saa = sbb = 0 and sba = sab = 0.5 give D ≈ 66.7, A = E ≈ 83.3,
    /// B = C ≈ 66.7, and a root of sqrt(83.3² − 66.7²) = 50.
    /// </summary>
    private FloatComplex calculateKQEta(FloatComplex saa, FloatComplex sba, FloatComplex sab, FloatComplex sbb)
    {
      FloatComplex A;
      FloatComplex B;
      FloatComplex C;
      FloatComplex D;
      FloatComplex E;
      FloatComplex tmp1;
      FloatComplex tmp2;
      FloatComplex QEta = new FloatComplex();
      float val;

      tmp1 = FloatComplex.Multiply(saa, FloatComplex.Subtract(sbb, (float)1.0)) + 1;
      tmp2 = FloatComplex.Multiply(sba, sab) + sbb;
      D = 50 / (tmp1 - tmp2);
      E = (1 + FloatComplex.Multiply(sba, sab)) - FloatComplex.Multiply(saa, sbb);
      A = FloatComplex.Multiply(D, (E + (saa - sbb)));
      B = FloatComplex.Multiply(D, FloatComplex.Multiply(2, sba));
      C = FloatComplex.Multiply(D, FloatComplex.Multiply(2, sab));
      // E is overwritten only after A has used its first value; moving this line above A would
      // change A.
      E = FloatComplex.Multiply(D, (E + (sbb - saa)));

      val = (float)(FloatComplex.Norm(B) / Math.Sqrt((A.Real * E.Real) - (B.Real * C.Real)));
      // A negative value under the square root, or 0/0, yields NaN. float.Epsilon is stored
      // instead, so the point stays a finite number.
      if (!System.Single.IsNaN((float)val))
      {
        QEta.Real = (float)val;
      }
      else
      {
        QEta.Real = float.Epsilon;
      }
      
		// Example: a real part of 1 gives atan(1)/2 = π/8, and tan(π/8) ≈ 0.414, so the imaginary
		// part is about 0.172.
		double atanOfVal = Math.Atan(QEta.Real) / 2;
      val = (
        (float)System.Math.Pow(Math.Tan(
       atanOfVal), 2));


      if (!System.Single.IsNaN((float)val))
      {
        QEta.Imag = (float)val;
      }
      else
      {
        QEta.Imag = float.Epsilon;
      }


      return QEta;
    }

    /// <summary>
    /// Computes the same per-point value as CalculateResponse and folds it into a running average:
    /// new = (count·old + value)/(count + 1), where count is AveragingSweepCount. Example: count 3,
    /// old 2 and value 6 give (6+6)/4 = 3. The target is RawMobiusDataBuffer for Mobius
    /// applications and DataBuffer otherwise.
    /// </summary>
    public override void CalculateResponseWAveraging()
    {
      IAveraging averagingParam = ChannelComponents.AveragingControl;
      IPostProcessingParam ipp = ChannelComponents.PostProcessingParam;
      ChannelData channelData = ChannelComponents.ChannelData;

      if (DoPostProcessing(ipp))
      {
		  SetSweepingPort((uint)DrivingPort);
          for (int i = ipp.StartIndex; i <= ipp.StopIndex; i++)
          {
              if (i == 0)
              {
                  InitializeRawMobiusDataBuffer(ChannelComponents.MobiusFrequencyListP2.Count, ipp);
              }
              FloatComplex kQEta = calculateKQEta(GetFloatData(i, port1Refl), GetFloatData(i, port1Thru),
                                                  GetFloatData(i, port2Thru), GetFloatData(i, port2Refl));
              // With a power-sensor parameter, the average is taken on the linear-magnitude/phase
              // form and converted back to real/imaginary. Otherwise the phase may be inverted
              // first and the real/imaginary values are averaged directly.
              if ((Numerator == ParamDefEnum.PowerSensor) || (Denominator == ParamDefEnum.PowerSensor))
              {
                  if (SysCtrl.ChannelCollection[ipp.ChanNum].CurrentApplication.AppConfigType == AppConfigType.Mobius)
                  {
                      kQEta = ConvertRIToLinMagPhase(kQEta);
                      var tmpVal = ConvertRIToLinMagPhase(RawMobiusDataBuffer[i]);
                      tmpVal = ((averagingParam.AveragingSweepCount * tmpVal) + kQEta) / (averagingParam.AveragingSweepCount + 1);
                      RawMobiusDataBuffer[i] = ConvertLinMagPhaseToRI(tmpVal);
                  }
                  else
                  {
                      kQEta = ConvertRIToLinMagPhase(kQEta);
                      var tmpVal = ConvertRIToLinMagPhase(DataBuffer[i]);
                      tmpVal = ((averagingParam.AveragingSweepCount * tmpVal) + kQEta) / (averagingParam.AveragingSweepCount + 1);
                      DataBuffer[i] = ConvertLinMagPhaseToRI(tmpVal);
                  }
              }
              else
              {
                  InvertPhaseIfNeeded(ref kQEta, i);
                  if (SysCtrl.ChannelCollection[ipp.ChanNum].CurrentApplication.AppConfigType == AppConfigType.Mobius)
                  {
                      RawMobiusDataBuffer[i] = ((averagingParam.AveragingSweepCount * RawMobiusDataBuffer[i]) + kQEta) / (averagingParam.AveragingSweepCount + 1);
                  }
                  else
                  {
                      DataBuffer[i] = ((averagingParam.AveragingSweepCount * DataBuffer[i]) + kQEta) / (averagingParam.AveragingSweepCount + 1);
                  }
              }
          }
		  /*
           * Here if it was a B/Z or ratio measurement then
           * if it was a mobius measurement then we must 
           * convert the raw to mobius and store the result in raw data.
           */
          rawData = DataBuffer;
          // rawData and postProcessedData are both set from DataBuffer before being passed by ref.
          // HandlePerPortMobiusInterpolation can then update them from the Mobius raw buffer over
          // the same index range.
          postProcessedData = DataBuffer;
          HandlePerPortMobiusInterpolation((uint)ipp.StartIndex, (uint)ipp.StopIndex, ChannelComponents.FrequencyList,
                                       DrivingPort, RawMobiusDataBuffer, ref rawData, ref postProcessedData,
                                       channelData, 0, ipp.ChanNum);
      }
    }
    /// <summary>
    /// For a pair a-b, the tables are PortaRaw for port1Refl, PortaPortbRaw for port1Thru,
    /// PortbPortaRaw for port2Thru and PortbRaw for port2Refl; Port1Reflection stands for the pair
    /// 1-2. A value outside the six cases leaves the previous tables in place.
    /// </summary>
    private void updateSPTableParams()
    {
      switch (measuredPair)
      {
        case TransmissionPort.Port1Reflection:
          port1Refl = SparamTableEnum.Port1Raw;
          port1Thru = SparamTableEnum.Port1Port2Raw;
          port2Thru = SparamTableEnum.Port2Port1Raw;
          port2Refl = SparamTableEnum.Port2Raw;
          break;
        case TransmissionPort.Port1Port3:
          port1Refl = SparamTableEnum.Port1Raw;
          port1Thru = SparamTableEnum.Port1Port3Raw;
          port2Thru = SparamTableEnum.Port3Port1Raw;
          port2Refl = SparamTableEnum.Port3Raw;
          break;
        case TransmissionPort.Port1Port4:
          port1Refl = SparamTableEnum.Port1Raw;
          port1Thru = SparamTableEnum.Port1Port4Raw;
          port2Thru = SparamTableEnum.Port4Port1Raw;
          port2Refl = SparamTableEnum.Port4Raw;
          break;
        case TransmissionPort.Port2Port3:
          port1Refl = SparamTableEnum.Port2Raw;
          port1Thru = SparamTableEnum.Port2Port3Raw;
          port2Thru = SparamTableEnum.Port3Port2Raw;
          port2Refl = SparamTableEnum.Port3Raw;
          break;
        case TransmissionPort.Port2Port4:
          port1Refl = SparamTableEnum.Port2Raw;
          port1Thru = SparamTableEnum.Port2Port4Raw;
          port2Thru = SparamTableEnum.Port4Port2Raw;
          port2Refl = SparamTableEnum.Port4Raw;
          break;
        case TransmissionPort.Port3Port4:
          port1Refl = SparamTableEnum.Port3Raw;
          port1Thru = SparamTableEnum.Port3Port4Raw;
          port2Thru = SparamTableEnum.Port4Port3Raw;
          port2Refl = SparamTableEnum.Port4Raw;
          break;
      }
    }
    /// <summary>
    /// Port1Reflection is shown as Port 1-2, and an unmatched value keeps the old label.
    /// </summary>
    private void updateLabel()
    {
      switch (measuredPair)
      {
        case TransmissionPort.Port1Reflection:
          label = "Port 1-2";
          break;
        case TransmissionPort.Port1Port3:
          label = "Port 1-3";
          break;
        case TransmissionPort.Port1Port4:
          label = "Port 1-4";
          break;
        case TransmissionPort.Port2Port3:
          label = "Port 2-3";
          break;
        case TransmissionPort.Port2Port4:
          label = "Port 2-4";
          break;
        case TransmissionPort.Port3Port4:
          label = "Port 3-4";
          break;
      }
    }
    /// <summary>
    /// The driving port is the higher-numbered port of the pair: TSP2 for Port 1-2, TSP3 for pairs
    /// ending in 3 and TSP4 for pairs ending in 4. An unmatched value keeps the old port.
    /// </summary>
    private void updateDrivingPort()
    {
      switch (measuredPair)
      {
        case TransmissionPort.Port1Reflection:
          drivingPort = PortNumberEnum.TSP2;
          break;
        case TransmissionPort.Port1Port3:
        case TransmissionPort.Port2Port3:
          drivingPort = PortNumberEnum.TSP3;
          break;
        case TransmissionPort.Port1Port4:
        case TransmissionPort.Port2Port4:
        case TransmissionPort.Port3Port4:
          drivingPort = PortNumberEnum.TSP4;
          break;
      }
    }

    internal override bool IsSpecialCombo()
    {
      return false;
    }

    #endregion

    /// <summary>
    /// The selected pair, from which updateSPTableParams, updateLabel and updateDrivingPort derive
    /// the other pair-specific fields.
    /// </summary>
    private TransmissionPort measuredPair;
    // The four S-parameter tables of the measured pair, chosen by updateSPTableParams.
    private SparamTableEnum port1Refl;
    private SparamTableEnum port1Thru;
    private SparamTableEnum port2Thru;
    private SparamTableEnum port2Refl;
	}
}
