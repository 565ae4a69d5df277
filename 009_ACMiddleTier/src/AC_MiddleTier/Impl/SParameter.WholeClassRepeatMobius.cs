/*
 * Computes a ratio trace for one driving port by dividing a receiver reading by a source reading
 * at each frequency point, either directly or as a running average across sweeps. The ports are
 * fixed at construction, where ConvertParamDefEnum turns the numerator parameter into a source or
 * receiver port number. The same values are saved by GetObjectData and read back by the protected
 * constructor. CalculateResponse and CalculateResponseWAveraging walk the post-processing index
 * range and fill the raw and post-process buffers. For RxRatio channels driven from a port above
 * zero they also keep RawMobiusDataBuffer in step, then pass everything to
 * HandlePerPortMobiusInterpolation.
 */
using System;
using System.Runtime.Serialization;
using AC_CommonInterfaces;
using AC_MiddleTierPublic;
using CenterSpace.NMath.Core;
using Num = CenterSpace.NMath.Core.FloatComplex;

namespace AC_MiddleTier.Impl
{
  [Serializable()]
  internal class SParameter : Response, ISerializable
  {
    /// <summary>
    /// Restores the state written by GetObjectData. BitField is read inside its own try, so a
    /// stream without that entry leaves the field as it was. A stream without a ReceiverPort entry
    /// falls back to receiver port 0.
    /// </summary>
    protected SParameter(SerializationInfo info, StreamingContext context) 
    {      
      try
      {
        BitField = (ResponseTableBitField[])info.GetValue("BitField", BitField.GetType());
      }
      catch (Exception)
      {
      }
      drivingPort = (uint)info.GetValue("DrivingPort", drivingPort.GetType());
      denominator = (MTEnum.ParamDefEnum)info.GetValue("Denominator", denominator.GetType());
      numerator = (MTEnum.ParamDefEnum)info.GetValue("Numerator", numerator.GetType());
      paramName = (MTEnum.ResponseEnum)info.GetValue("ParamName", paramName.GetType());
      chanNum = (MTEnum.ChannelEnum)info.GetValue("ChanNum", chanNum.GetType());

      try
      {
        receiverPort = (uint)info.GetValue("ReceiverPort", receiverPort.GetType());
      }
      catch (Exception)
      {
        receiverPort = 0;
      }
    }

    void ISerializable.GetObjectData(SerializationInfo info, StreamingContext context)
    {
      info.AddValue("BitField", BitField);
      info.AddValue("DrivingPort", drivingPort);
      info.AddValue("Denominator", denominator);
      info.AddValue("Numerator", numerator);
      // Written through the ParamName property, but read back into the paramName field by the
      // protected constructor.
      info.AddValue("ParamName", ParamName);
      info.AddValue("ChanNum", chanNum);
      info.AddValue("ReceiverPort", receiverPort);
    }

	  public SParameter(MTEnum.ChannelEnum chanNum, MTEnum.ParamDefEnum numer, MTEnum.ParamDefEnum denom,
                      uint drivingPort, MTEnum.ResponseEnum name, 
                      string label, IIApplicationAccessPoint chComponent) :
                      base(chComponent)
    {
      numerator = numer;
      denominator = denom;
      this.drivingPort = drivingPort;

      // Only the numerator picks a port here. A numerator in A..D overwrites this.drivingPort, one
      // in R1..R4 sets receiverPort, and anything else sets receiverPort to 255.
      ConvertParamDefEnum(numerator, ref receiverPort, ref this.drivingPort);

      // Indexes BitField by the drivingPort argument, not by the field that ConvertParamDefEnum
      // may just have changed. It turns on the numerator and denominator bits together, truncated
      // to 16 bits.
      BitField[drivingPort].SetOn((MTEnum.ParamDefEnum)(ushort)(numer | denom));
      paramName = name;
      ur = label;

      this.chanNum = chanNum;
    }

    /// <summary>
    /// Maps a single-bit parameter to a port number by taking the base-2 logarithm of its value, so
    /// a value of 4 in the A..D range gives source port 2. Receiver values are first shifted right
    /// by four bits, so a value of 32 becomes 2 and then receiver port 1.
    /// </summary>
    private void ConvertParamDefEnum(MTEnum.ParamDefEnum param, ref uint rcvrPort, ref uint srcPort)
    {
      if ((param >= MTEnum.ParamDefEnum.A) && (param <= MTEnum.ParamDefEnum.D))
      {
        srcPort = (uint)(Math.Log((double)param) / Math.Log((double)2));
        return;
      }

      if ((param >= MTEnum.ParamDefEnum.R1) && (param <= MTEnum.ParamDefEnum.R4))
      {
        rcvrPort = (uint)(Math.Log((double)((uint)param >> 4)) / Math.Log((double)2));
        return;
      }

      // A parameter outside both ranges marks the receiver port as 255 and leaves the source port
      // untouched.
      rcvrPort = 255;
      return;
    }

    // overriden properties from Response.cs

    public override MTEnum.ParamDefEnum Numerator
    {
      get
      {
        return numerator;
      }

      // Writes are ignored, so the value stays as set by a constructor.
      set
      {}
    }

    public override MTEnum.ParamDefEnum Denominator
    {
      get
      {
        return denominator;
      }

      set
      {}
    }

    public override uint DrivingPort
    {
      get
      {
        return drivingPort;
      }

      set
      {}
    }

    /// <summary>
    /// Shares its backing field with RawDataInterface, so setting either one replaces both.
    /// </summary>
    public override IRatioData DataInterface
    {
      get
      {
        return rawDataInterface;
      }

      set
      {
        rawDataInterface = value;
      }
    }

    virtual public IRatioData CorrectedDataInterface
    {
      get
      {
        return correctedDataInterface;
      }

      set
      {
        correctedDataInterface = value;
      }
    }

    virtual public IRatioData RawDataInterface
    {
      get
      {
        return rawDataInterface;
      }

      set
      {
        rawDataInterface = value;
      }
    }

    virtual public IRatioData PostProcessDataInterface
    {
      get
      {
        return postProcessDataInterface;
      }

      set
      {
        postProcessDataInterface = value;
      }
    }

    /// <summary>
    /// Folds one new ratio into a running mean: new = (n * old + ratio) / (n + 1), where n is
    /// AveragingSweepCount. With n = 3, old = 1 and ratio = 5, this gives (3 + 5) / 4 = 2.
    /// </summary>
    private void HandleMobiusSParameterAveraging(int index, 
                                                  IAveraging avg , IPostProcessingParam processingParams,
                                                  Num ratio)
    {
      try
      {
        // The Mobius buffer is updated only for RxRatio applications driven from a port above
        // zero; every other case updates just the raw and post-process buffers. Any exception at
        // this point, such as a missing channel or buffer, is discarded.
        if ((SysCtrl.ChannelCollection[processingParams.ChanNum].CurrentApplication.AppConfigType == MTEnum.AppConfigType.RxRatio) &&
            (drivingPort > 0))
        {
          RawMobiusDataBuffer[index] = ((avg.AveragingSweepCount * RawMobiusDataBuffer[index] + ratio))/(avg.AveragingSweepCount + 1);
          RawDataInterface.DataBuffer[index] = PostProcessDataInterface.DataBuffer[index] = ((avg.AveragingSweepCount * RawDataInterface.DataBuffer[index] + ratio))/(avg.AveragingSweepCount + 1);
        }
        else
        {
          RawDataInterface.DataBuffer[index] = PostProcessDataInterface.DataBuffer[index] = ((avg.AveragingSweepCount * RawDataInterface.DataBuffer[index] + ratio))/(avg.AveragingSweepCount + 1);
        }
      }
      catch (Exception)
      {}
    }

    private void HandleMobiusSParameter(int index,
                                        IPostProcessingParam processingParams,
                                        Num ratio)
    {
      try
      {
        if ((SysCtrl.ChannelCollection[processingParams.ChanNum].CurrentApplication.AppConfigType == MTEnum.AppConfigType.RxRatio) &&
            (drivingPort > 0))
        {
          RawMobiusDataBuffer[index] = ratio;
          RawDataInterface.DataBuffer[index] = PostProcessDataInterface.DataBuffer[index] = ratio;
        }
        else
        {
          RawDataInterface.DataBuffer[index] = PostProcessDataInterface.DataBuffer[index] = ratio;
        }
      }
      catch (Exception)
      { }
    }

    /// <summary>
    /// Produces one sweep without averaging. For each index from StartIndex to StopIndex inclusive,
    /// it divides the receiver reading by the source reading, applies any phase inversion and
    /// stores the result in both buffers.
    /// </summary>
    private void GenerateSParam()
    {
      try
      {
        IPostProcessingParam postProcessingParam = ChannelComponents.PostProcessingParam;

        if (DoPostProcessing(postProcessingParam))
        {

          SetSweepingPort(DrivingPort);

          ChannelData channelData = ChannelComponents.ChannelData;

          for (int i = postProcessingParam.StartIndex; i <= postProcessingParam.StopIndex; i++)
          {
            Num val = new Num(0, 0);
            try
            {
              // Both tables are indexed one above the port number. A failed lookup or division
              // leaves val at zero for this point.
              Num receiverVal = channelData.TracePoints[DrivingPort][i].rcvrTable[(ushort)(ReceiverPort + 1)];
              Num sourceVal = channelData.TracePoints[DrivingPort][i].srcTable[(ushort)(DrivingPort + 1)];

              val = receiverVal / sourceVal;
            }
            catch (Exception)
            { }

            InvertPhaseIfNeeded(ref val, i);

            RawDataInterface.DataBuffer[i] = PostProcessDataInterface.DataBuffer[i] = val;
            HandleMobiusSParameter(i, postProcessingParam, val);
          }
          // Stored in rawData and postProcessedData so they can be passed by reference to the
          // interpolation step.
          rawData = RawDataInterface.DataBuffer;
          postProcessedData = PostProcessDataInterface.DataBuffer;

          HandlePerPortMobiusInterpolation((uint)postProcessingParam.StartIndex,
                                           (uint)postProcessingParam.StopIndex,
                                           ChannelComponents.FrequencyList, (MTEnum.PortNumberEnum)DrivingPort,
                                            RawMobiusDataBuffer, ref rawData,
                                            ref postProcessedData, channelData, 
                                            MTEnum.ResponseEnum.DataRatio_SParam,
                                            postProcessingParam.ChanNum);
         }
      }

      catch (Exception e)
      {
        MtELWrapper.WriteErrorToEventLog("Exception in Response.GenerateSParam  Message: " + e.Message);
      }
    }

    /// <summary>
    /// Same point loop as GenerateSParam, but each ratio is blended into the existing buffer
    /// contents as a running mean over AveragingSweepCount previous sweeps.
    /// </summary>
    private void GenerateSWAveraging()
    {
      _ = SysCtrl.ValleNor;

    
      try
      {
        IAveraging averagingParams = ChannelComponents.AveragingControl;

        IPostProcessingParam postProcessingParam = ChannelComponents.PostProcessingParam;
      
        if (DoPostProcessing(postProcessingParam))
        {
       
          SetSweepingPort(DrivingPort);

          ChannelData channelData = ChannelComponents.ChannelData;

          for (int i = postProcessingParam.StartIndex; i <= postProcessingParam.StopIndex; i++)
          {
            Num val = new Num(0, 0);
            try
            {
              Num receiverVal = channelData.TracePoints[DrivingPort][i].rcvrTable[(ushort)(ReceiverPort + 1)];
              Num sourceVal = channelData.TracePoints[DrivingPort][i].srcTable[(ushort)(DrivingPort + 1)];

              val = receiverVal / sourceVal;
            }
            catch (Exception)
            { }

            InvertPhaseIfNeeded(ref val, i);

            // Applies the running-mean formula to the raw and post-process buffers before
            // HandleMobiusSParameterAveraging runs on the same point and reads those buffers
            // again.
            RawDataInterface.DataBuffer[i] = PostProcessDataInterface.DataBuffer[i] = 
              ((averagingParams.AveragingSweepCount * RawDataInterface.DataBuffer[i] + val))/(averagingParams.AveragingSweepCount + 1);

            HandleMobiusSParameterAveraging(i, averagingParams, postProcessingParam, val);
       
          }

          // Here rawData and postProcessedData are passed as they stand, without first being
          // reassigned from the buffers as GenerateSParam does.
          HandlePerPortMobiusInterpolation((uint)postProcessingParam.StartIndex,
                                           (uint)postProcessingParam.StopIndex,
                                           ChannelComponents.FrequencyList, (MTEnum.PortNumberEnum)DrivingPort,
                                            RawMobiusDataBuffer, ref rawData,
                                            ref postProcessedData, channelData,
                                            MTEnum.ResponseEnum.DataRatio_SParam,
                                            postProcessingParam.ChanNum);
        }
      }

      catch (Exception e)
      {
        MtELWrapper.WriteErrorToEventLog("Exception in Response.GenerateSWAveraging  Message: " + e.Message);
      }
    }


    /// <summary>
    /// Entry point for an unaveraged sweep. Any failure inside is written to the event log rather
    /// than thrown.
    /// </summary>
    public override void CalculateResponse()
    {
      GenerateSParam();
    }

    public override void CalculateResponseWAveraging()
    {
      GenerateSWAveraging();
    }

    /// <summary>
    /// Returns the label given to the constructor. Writes are ignored.
    /// </summary>
    public override string Label
    {
      get
      {
        return ur;
      }

      set
      {
      }

    }

    /// <summary>
    /// Always false for this type.
    /// </summary>
    internal override bool IsSpecialCombo()
    {
      return false;
    }

  }
}
