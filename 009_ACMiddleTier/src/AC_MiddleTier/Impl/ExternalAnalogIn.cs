/*
 * Produces an external DC analog input trace: each DataBuffer point takes the numerator's DC value
 * from the channel's trace data, and the denominator is fixed at NONE. The configuration is the
 * numerator, the driving port and that port's BitField entry. The DrivingPort setter moves the
 * numerator bit between entries and flags the DSP channel configuration for resending. Both
 * calculation paths run only when DoPostProcessing finds the sweep's driving port equal to this
 * one and its DC mode covering this input; each path first sets
 * SystemControl.Instance.SweepingPort. Six named serialization entries are read back in any order.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using static AC_MiddleTierPublic.MTEnum;
using AC_MiddleTierPublic.VNAException;
using AC_MiddleTierPublic;
using CenterSpace.NMath.Core;


namespace AC_MiddleTier.Impl
{
    [Serializable]
    internal class ExternalAnalogIn : Response, ISerializable
    {
        /// <summary>
        /// Backing delegate for ResponseDrivingPortEvent; it is changed only through the add and
        /// remove accessors below and is read when the DrivingPort setter fires the event.
        /// </summary>
        private EventHandler responseDrivingPortHandler;
        public override event EventHandler ResponseDrivingPortEvent
        {
            add
            {
                // This is a compare-and-swap loop: it combines the handler onto a snapshot and
                // installs the result only if the field still holds that snapshot. If another
                // thread changed the field meanwhile, CompareExchange returns the newer value and
                // the loop retries with it, so no concurrent subscription is lost.
                EventHandler originalValue = responseDrivingPortHandler;
                EventHandler comparand;
                do
                {
                    comparand = originalValue;
                    EventHandler value_2 = (EventHandler)Delegate.Combine(comparand, value);
                    originalValue = System.Threading.Interlocked.CompareExchange(ref responseDrivingPortHandler, value_2, comparand);
                }
                while (((object)originalValue != (object)comparand));
            }
            remove
            {
                // The same retry loop as add, built on Delegate.Remove; removing a handler that
                // was never subscribed leaves the invocation list as it was.
                EventHandler originalValue = responseDrivingPortHandler;
                EventHandler comparand;
                do
                {
                    comparand = originalValue;
                    EventHandler value_2 = (EventHandler)Delegate.Remove(comparand, value);
                    originalValue = System.Threading.Interlocked.CompareExchange(ref responseDrivingPortHandler, value_2, comparand);
                }
                while (((object)originalValue != (object)comparand));
            }
        }

        /// <summary>
        /// Walks every stored entry and assigns by name, so entry order does not matter, unknown
        /// names are skipped and a missing name leaves its field at its default. Any failure, such
        /// as a bad cast, is logged and swallowed, and the entries after it stay unassigned.
        /// </summary>
        protected ExternalAnalogIn(SerializationInfo info, StreamingContext context)
        {
            try
            {
                foreach (SerializationEntry item in info)
                {
                    switch (item.Name)
                    {
                        case "BitField":
                            BitField = (ResponseTableBitField[])item.Value;
                            break;
                        case "DrivingPort":
                            drivingPort = (PortNumberEnum)item.Value;
                            break;
                        case "Denominator":
                            denominator = (ParamDefEnum)item.Value;
                            break;
                        case "Numerator":
                            numerator = (ParamDefEnum)item.Value;
                            break;
                        case "ParamName":
                            paramName = (ResponseEnum)item.Value;
                            break;
                        case "ChanNum":
                            this.chanNum = (ChannelEnum)item.Value;
                            break;
                    }
                }
            }
            catch (Exception e)
            {
                MtELWrapper.WriteErrorToEventLog("Error in Deserialization of ExternalAnalogIn", e);
            }
        }

        /// <summary>
        /// Writes the six names that the deserializing constructor switches on; any new serialized
        /// field needs a matching case there.
        /// </summary>
        public virtual void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            info.AddValue("BitField", (object)BitField);
            info.AddValue("DrivingPort", (object)drivingPort);
            info.AddValue("Denominator", (object)denominator);
            info.AddValue("Numerator", (object)numerator);
            info.AddValue("ParamName", (object)ParamName);
            info.AddValue("ChanNum", (object)chanNum);
        }

        /// <summary>
        /// This constructor attaches no ChannelComponents; the five-argument constructor at the end
        /// chains here and then sets them.
        /// </summary>
        public ExternalAnalogIn(ChannelEnum chanNum, ParamDefEnum numer, ResponseEnum name, string label)
        {
            this.numerator = numer;

            denominator = ParamDefEnum.NONE;
            this.drivingPort = PortNumberEnum.Port_01;
            // The numerator's bit goes into the entry indexed by the driving port, and DrivingPort
            // moves it when the port changes.
            this.BitField[(int)this.drivingPort].SetOn(this.numerator);

            this.paramName = name;
            this.label = label;

            this.chanNum = chanNum;
        }

        /// <summary>
        /// Assignments are ignored, so the numerator from construction stays fixed; the Denominator
        /// setter below keeps NONE the same way.
        /// </summary>
        public override ParamDefEnum Numerator
        {
            get { return this.numerator; }
            set
            { }
        }

        public override ParamDefEnum Denominator
        {
            get { return this.denominator; }
            set
            { }
        }

        public override PortNumberEnum DrivingPort
        {
            get
            {
                return drivingPort;
            }
            set
            {

                try
                {
                    try
                    {
                        // Port_03 and Port_04 are refused unless the external multiport test set
                        // is on. The check comes before any BitField change, so a refused value
                        // leaves the state as it was.
                        if (!SystemControl.Instance.Configuration.IsExternalPortsTestSetOn)
                        {
                            if (value == PortNumberEnum.Port_03 || value == PortNumberEnum.Port_04)
                            {
                                throw new VNAArgumentException(
                                    ExceptionEnum.MTExitWithError,
                                    "Invalid driving port.  Port 3 and Port 4 not allowed without multiport test set.",
                                    "Not Allowed.");
                            }
                        }

                        // Clear the old entry, switch the port, then set the numerator bit in the
                        // new entry; this order moves the bit instead of leaving a copy under the
                        // old port.
                        this.BitField[(int)this.drivingPort].ClearField();

                        this.drivingPort = value;
                        this.BitField[(int)this.drivingPort].SetOn(this.numerator);
                    }
                    catch (VNAArgumentException ex)
                    {
                        // The rethrow hands a refused port to the caller after the outer finally
                        // has run.
                        throw ex;
                    }
                }
                finally
                {
                    // The outer finally runs on every assignment, accepted or not. The DSP flag,
                    // SettingChanges and the event therefore fire each time, and the event carries
                    // the port now in effect.
                    this.ActionClass.ActionFlag.SetOn(AC_MiddleTier.Impl.ActionClass.ActionBitField.Flag.DSPChannelMeasTranslationConfig);
                    this.ActionClass.SettingChanges();
                    if (responseDrivingPortHandler != null)
                    { responseDrivingPortHandler(this, new OneParamEventArg<PortNumberEnum>(this.drivingPort)); }
                }
            }
        }

        /// <summary>
        /// Returns 1+0i for any parameter other than DC_1_Value or DC_2_Value. For those two, the
        /// stored DC reading is narrowed to float and converted to FloatComplex.
        /// </summary>
        protected virtual FloatComplex GetFloatData(ChannelData channelData, int index,
            PortNumberEnum port, ParamDefEnum param)
        {
            FloatComplex fc = new FloatComplex(1f, 0f);

            switch (param)
            {
                case ParamDefEnum.DC_1_Value:
                    fc = (FloatComplex)(float)channelData.TracePoints[port][index].dc1;
                    break;
                case ParamDefEnum.DC_2_Value:
                    fc = (FloatComplex)(float)channelData.TracePoints[port][index].dc2;
                    break;
            }

            return fc;
        }

        /// <summary>
        /// DC_Both gives true and DC_None gives false. DC_Trace1 or DC_Trace2 gives true only when
        /// the numerator is the matching DC value, and any other mode gives false. For example,
        /// DC_Trace2 with numerator DC_1_Value yields false, so this response skips that sweep.
        /// </summary>
        private bool ContainMeasurement(MTDC_Type type)
        {
            bool result = false;
            switch (type)
            {
                case MTDC_Type.DC_Both:
                    result = true;
                    break;
                case MTDC_Type.DC_None:
                    result = false;
                    break;
                case MTDC_Type.DC_Trace2:
                    if (this.numerator == ParamDefEnum.DC_2_Value)
                    {
                        result = true;
                    }
                    break;
                case MTDC_Type.DC_Trace1:
                    if (this.numerator == ParamDefEnum.DC_1_Value)
                    {
                        result = true;
                    }
                    break;
            }

            return result;
        }

        /// <summary>
        /// The port comparison runs first, and ContainMeasurement is consulted only when it passes;
        /// both must hold for a sweep to update this response.
        /// </summary>
        protected override bool DoPostProcessing(IPostProcessingParam param)
        {
            bool returnValue = false;
            if (this.drivingPort == param.CurrentDrivingPort )
            {
                if (this.ContainMeasurement(param.DCParam))
                {
                    returnValue = true;
                }
            }
            return returnValue;
        }

        public override void CalculateResponse()
        {
            IPostProcessingParam popParam = this.ChannelComponents.PostProcessingParam;
            ChannelData channelData = this.ChannelComponents.ChannelData;

            if (this.DoPostProcessing(popParam))
            {
                // The system-wide sweeping port is set before the points are written. The
                // inclusive loop writes StopIndex - StartIndex + 1 points; for example, indexes 10
                // to 19 give 10.
                SystemControl.Instance.SweepingPort = this.DrivingPort;
                for (int i = popParam.StartIndex; i <= popParam.StopIndex; i++)
                {
                    this.DataBuffer[i] = this.GetFloatData(channelData, i, this.DrivingPort, this.Numerator);
                }
            }
        }

        /// <summary>
        /// Averages incrementally. For each point, the new reading and the stored average pass
        /// through ConvertRIToLinMagPhase, are weighted as (count*old + new)/(count+1), and the
        /// result is converted back with ConvertLinMagPhaseToRI.
        /// </summary>
        public override void CalculateResponseWAveraging()
        {
            FloatComplex resultIQ;

            FloatComplex floatComplexA, complexDataBufA;

            IAveraging avg = this.ChannelComponents.AveragingControl;
            IPostProcessingParam popParam = this.ChannelComponents.PostProcessingParam;
            ChannelData channelData = this.ChannelComponents.ChannelData;

            if (this.DoPostProcessing(popParam))
            {
                SystemControl.Instance.SweepingPort = this.DrivingPort;
                for (int i = popParam.StartIndex; i <= popParam.StopIndex; i++)
                {
                    resultIQ = this.GetFloatData(channelData, i, this.DrivingPort, this.Numerator);

                    //convert from Real/Imaginary to LIN MAG & Phase
                    floatComplexA = this.ConvertRIToLinMagPhase(resultIQ);

                    //get previous averaging data and convert to LIN MAG & Phase
                    complexDataBufA = this.ConvertRIToLinMagPhase(this.DataBuffer[i]);

                    //averaging:
                    complexDataBufA = (((float)avg.AveragingSweepCount * complexDataBufA) + floatComplexA)
                        / ((float)(avg.AveragingSweepCount + 1));

                    //convert back to Real/Imaginary
                    this.DataBuffer[i] = this.ConvertLinMagPhaseToRI(complexDataBufA);
                }
            }
        }

        /// <summary>
        /// Assignments are ignored, so the label stored by the constructor is kept.
        /// </summary>
        public override string Label
        {
            get { return this.label; }
            set { }
        }

        /// <summary>
        /// An external DC input never forms one of the special ratio pairs that UserDefined
        /// detects.
        /// </summary>
        internal override bool IsSpecialCombo()
        {
            return false;
        }

        /// <summary>
        /// The response as the object factory creates it, given the channel's components.
        /// </summary>
        public ExternalAnalogIn(ChannelEnum chanNum, ParamDefEnum numer, ResponseEnum name, string label, IIApplicationAccessPoint chComponent)
            : this(chanNum, numer, name, label)
        {
            // Components are attached only after the four-argument constructor has set the
            // numerator, port and BitField entry.
            ChannelComponents = chComponent;
        }
    }
}
