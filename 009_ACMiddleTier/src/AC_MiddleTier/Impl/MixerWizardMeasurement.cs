/*
 * Builds and holds one mixer-wizard measurement definition: its format, response, numerator and
 * denominator, driving port, channel, trace slot, trace name and calibration mask. The constructor
 * stores the parent wizard and passes the measurement type and architecture flag to
 * CreateDefaults, which calls one Create* builder to fill every field from fixed values. Several
 * builders choose between two value sets depending on the dual-source flag, and SetToDefault
 * reruns the same builder later using the stored type and flag. The same ten values move through
 * three paths: the serialization constructor, GetObjectData, and InitializeFromClone.
 */
using System;
using System.Text;

using AC_MiddleTierPublic;

namespace AC_MiddleTier.Impl
{
    /// <summary>
    /// Because the class implements ISerializable as well as carrying [Serializable], the formatter
    /// writes through GetObjectData and reads back through the protected constructor, using the
    /// string keys those two methods share.
    /// </summary>
    [Serializable]
    class MixerWizardMeasurement : IMixerWizardMeasurement, System.Runtime.Serialization.ISerializable
    {
        /// <summary>
        /// Set only by the builders and read by SetToDefault and IdealDisplayXAxis, so it decides
        /// which builder runs again when defaults are restored.
        /// </summary>
        MTEnum.MixerMeasurementEnum measurementType;
        MTEnum.GraphTypeEnum format;
        /// <summary>
        /// These field initializers only survive when CreateDefaults matches no case; each builder
        /// assigns every field listed here.
        /// </summary>
        MTEnum.ResponseEnum response = MTEnum.ResponseEnum.B_OVER_R1;
        MTEnum.ChannelEnum chanNum;
        bool isSelected;
        MTEnum.TraceEnum traceToUse;
        /// <summary>
        /// The initial numerator and denominator here differ from the values any builder assigns,
        /// so they are visible only for a type no builder handles.
        /// </summary>
        MTEnum.ParamDefEnum numer = MTEnum.ParamDefEnum.A;
        MTEnum.ParamDefEnum denom = MTEnum.ParamDefEnum.PARAM_B;
        MTEnum.PortNumberEnum drivingPort;
        /// <summary>
        /// Every builder overwrites this with the name table entry for the measurement type, and
        /// TraceName can later replace it with any string.
        /// </summary>
        private string traceName = "InputMatch";
        /// <summary>
        /// Builders use FORWARD for most types, FORWARD_AND_2ND_HARMONIC for the two conversion
        /// types, and SWEPT_LO for the swept-LO and compression types.
        /// </summary>
        private MTEnum.MixerCalibrationMask calMask;
        /// <summary>
        /// Selects the branch in the builders that have two value sets, and is passed back into
        /// CreateDefaults by SetToDefault.
        /// </summary>
        private bool isDualSourceArchitecture;
        /// <summary>
        /// Only IdealDisplayXAxis reads this reference; the constructor stores it and nothing else
        /// in the class changes it.
        /// </summary>
        IMixerWizard parentWizard;

        /// <summary>
        /// Internal read-write access to the calibration mask; the setter stores the value as
        /// given, and the next SetToDefault replaces it with the builder's value.
        /// </summary>
        internal MTEnum.MixerCalibrationMask CalMask
        {
            get
            {
                return calMask;
            }
            set
            {
                calMask = value;
            }
        }

        /// <summary>
        /// Assigns the same values whatever the architecture flag; the flag is only stored so that
        /// SetToDefault and serialization keep it.
        /// </summary>
        private void CreateInputMatch(bool isDualSourceArchitecture)
        {
            this.isDualSourceArchitecture = isDualSourceArchitecture;
            this.measurementType = MTEnum.MixerMeasurementEnum.INPUT_MATCH;
            // The measurement enum's integer value is used directly as an index into
            // MixerMeasurementName, so enum values and table order must match or the lookup reads
            // the wrong name or goes out of range.
            this.traceName = MTEnum.MixerMeasurementName[(int)this.measurementType];
            this.format = MTEnum.GraphTypeEnum.LOGMAG;
            this.response = MTEnum.ResponseEnum.B_OVER_R1;
            this.numer = MTEnum.ParamDefEnum.PARAM_B;
            this.denom = MTEnum.ParamDefEnum.A;
            this.drivingPort = MTEnum.PortNumberEnum.PORT_1;
            this.chanNum = MTEnum.ChannelEnum.A1;
            this.isSelected = false;
            this.traceToUse = MTEnum.TraceEnum.TRACE_X;
            this.calMask = MTEnum.MixerCalibrationMask.FORWARD;
        }

        /// <summary>
        /// Like the input-match builder, this ignores the flag except to store it; it differs from
        /// input match in response, numerator, channel and trace slot Y.
        /// </summary>
        private void CreateIsolation(bool isDualSourceArchitecture)
        {
            this.isDualSourceArchitecture = isDualSourceArchitecture;
            this.measurementType = MTEnum.MixerMeasurementEnum.ISOLATION;
            this.traceName = MTEnum.MixerMeasurementName[(int)this.measurementType];
            this.format = MTEnum.GraphTypeEnum.LOGMAG;
            this.response = MTEnum.ResponseEnum.A_OVER_R2;
            this.numer = MTEnum.ParamDefEnum.PARAM_A;
            this.denom = MTEnum.ParamDefEnum.A;
            this.drivingPort = MTEnum.PortNumberEnum.PORT_1;
            this.chanNum = MTEnum.ChannelEnum.A1;
            this.isSelected = false;
            this.traceToUse = MTEnum.TraceEnum.TRACE_Y;
            this.calMask = MTEnum.MixerCalibrationMask.FORWARD;
        }

        /// <summary>
        /// The first conversion builder: LINEAR format, response B, S21 as denominator, channel A2,
        /// and a calibration mask that adds the second-harmonic bit to FORWARD.
        /// </summary>
        private void CreateConversionFoward(bool isDualSourceArchitecture)
        {
            this.isDualSourceArchitecture = isDualSourceArchitecture;
            this.measurementType = MTEnum.MixerMeasurementEnum.CONV_FORWARD;
            this.traceName = MTEnum.MixerMeasurementName[(int)this.measurementType];
            this.format = MTEnum.GraphTypeEnum.LINEAR;
            this.response = MTEnum.ResponseEnum.B;
            this.numer = MTEnum.ParamDefEnum.PARAM_A;
            this.denom = MTEnum.ParamDefEnum.S21;
            this.drivingPort = MTEnum.PortNumberEnum.PORT_1;
            this.chanNum = MTEnum.ChannelEnum.A2;
            this.isSelected = false;
            this.traceToUse = MTEnum.TraceEnum.TRACE_X;
            this.calMask = MTEnum.MixerCalibrationMask.FORWARD_AND_2ND_HARMONIC;
        }

        /// <summary>
        /// Example: with the flag true this gives B_OVER_R1, PARAM_B over A, PORT_1 and channel B1;
        /// with it false it gives B_PRIME_OVER_R1_PRIME, PARAM_A over PARAM_A2, PORT_2 and channel
        /// A3.
        /// </summary>
        private void CreateOutputMatch(bool isDualSourceArchitecture)
        {
            this.isDualSourceArchitecture = isDualSourceArchitecture;
            this.measurementType = MTEnum.MixerMeasurementEnum.OUTPUT_MATCH;
            this.traceName = MTEnum.MixerMeasurementName[(int)this.measurementType];
            this.format = MTEnum.GraphTypeEnum.LOGMAG;
            // Format, selection, trace slot and mask are shared, so only the five response-related
            // fields depend on the architecture.
            if (this.isDualSourceArchitecture)
            {
                this.response = MTEnum.ResponseEnum.B_OVER_R1;
                this.numer = MTEnum.ParamDefEnum.PARAM_B;
                this.denom = MTEnum.ParamDefEnum.A;
                this.drivingPort = MTEnum.PortNumberEnum.PORT_1;
                this.chanNum = MTEnum.ChannelEnum.B1;
            }
            else
            {
                this.response = MTEnum.ResponseEnum.B_PRIME_OVER_R1_PRIME;
                this.numer = MTEnum.ParamDefEnum.PARAM_A;
                this.denom = MTEnum.ParamDefEnum.PARAM_A2;
                this.drivingPort = MTEnum.PortNumberEnum.PORT_2;
                this.chanNum = MTEnum.ChannelEnum.A3;
            }
            this.isSelected = false;
            this.traceToUse = MTEnum.TraceEnum.TRACE_X;
            this.calMask = MTEnum.MixerCalibrationMask.FORWARD;
        }

        /// <summary>
        /// Dual-source selects A_OVER_R2 with PARAM_A over A on PORT_1 and channel B1; otherwise
        /// A_PRIME_OVER_R2_PRIME with PARAM_B over PARAM_A2 on PORT_2 and channel A3, always on
        /// trace slot Y.
        /// </summary>
        private void CreateIsolationOutputToInput(bool isDualSourceArchitecture)
        {
            this.isDualSourceArchitecture = isDualSourceArchitecture;
            this.measurementType = MTEnum.MixerMeasurementEnum.ISOLATION_OUTPUT_TO_INPUT;
            this.traceName = MTEnum.MixerMeasurementName[(int)this.measurementType];
            this.format = MTEnum.GraphTypeEnum.LOGMAG;
            if (this.isDualSourceArchitecture)
            {
                this.response = MTEnum.ResponseEnum.A_OVER_R2;
                this.numer = MTEnum.ParamDefEnum.PARAM_A;
                this.denom = MTEnum.ParamDefEnum.A;
                this.drivingPort = MTEnum.PortNumberEnum.PORT_1;
                this.chanNum = MTEnum.ChannelEnum.B1;
            }
            else
            {
                this.response = MTEnum.ResponseEnum.A_PRIME_OVER_R2_PRIME;
                this.numer = MTEnum.ParamDefEnum.PARAM_B;
                this.denom = MTEnum.ParamDefEnum.PARAM_A2;
                this.drivingPort = MTEnum.PortNumberEnum.PORT_2;
                this.chanNum = MTEnum.ChannelEnum.A3;
            }
            this.isSelected = false;
            this.traceToUse = MTEnum.TraceEnum.TRACE_Y;
            this.calMask = MTEnum.MixerCalibrationMask.FORWARD;
        }

        /// <summary>
        /// Response stays B and the denominator stays S21 in both cases; only channel, numerator
        /// and driving port follow the architecture flag.
        /// </summary>
        private void CreateConversionReverse(bool isDualSourceArchitecture)
        {
            this.isDualSourceArchitecture = isDualSourceArchitecture;
            this.measurementType = MTEnum.MixerMeasurementEnum.CONV_REVERSE;
            this.traceName = MTEnum.MixerMeasurementName[(int)this.measurementType];
            this.format = MTEnum.GraphTypeEnum.LINEAR;
            this.response = MTEnum.ResponseEnum.B;
            // Example: flag true gives channel B2, PARAM_A and PORT_2; flag false gives channel
            // B1, PARAM_B and PORT_1.
            if (this.isDualSourceArchitecture)
            {
                this.chanNum = MTEnum.ChannelEnum.B2;
                this.numer = MTEnum.ParamDefEnum.PARAM_A;
                this.drivingPort = MTEnum.PortNumberEnum.PORT_2;
            }
            else
            {
                this.chanNum = MTEnum.ChannelEnum.B1;
                this.numer = MTEnum.ParamDefEnum.PARAM_B;
                this.drivingPort = MTEnum.PortNumberEnum.PORT_1;
            }
            this.denom = MTEnum.ParamDefEnum.S21;
            this.isSelected = false;
            this.traceToUse = MTEnum.TraceEnum.TRACE_X;
            this.calMask = MTEnum.MixerCalibrationMask.FORWARD_AND_2ND_HARMONIC;
        }

        /// <summary>
        /// The branches here are the mirror of output match: the dual-source case takes the primed
        /// response on PORT_2 and channel B3, and the other case takes A_OVER_R2 on PORT_1 and
        /// channel B2.
        /// </summary>
        private void CreateIsolationLOToOutput(bool isDualSourceArchitecture)
        {
            this.isDualSourceArchitecture = isDualSourceArchitecture;
            this.measurementType = MTEnum.MixerMeasurementEnum.ISOLATION_LO_TO_OUTPUT;
            this.traceName = MTEnum.MixerMeasurementName[(int)this.measurementType];
            this.format = MTEnum.GraphTypeEnum.LOGMAG;
            if (this.isDualSourceArchitecture)
            {
                this.response = MTEnum.ResponseEnum.A_PRIME_OVER_R2_PRIME;
                this.numer = MTEnum.ParamDefEnum.PARAM_B;
                this.denom = MTEnum.ParamDefEnum.PARAM_A2;
                this.drivingPort = MTEnum.PortNumberEnum.PORT_2;
                this.chanNum = MTEnum.ChannelEnum.B3;
            }
            else
            {
                this.response = MTEnum.ResponseEnum.A_OVER_R2;
                this.numer = MTEnum.ParamDefEnum.PARAM_A;
                this.denom = MTEnum.ParamDefEnum.A;
                this.drivingPort = MTEnum.PortNumberEnum.PORT_1;
                this.chanNum = MTEnum.ChannelEnum.B2;
            }
            this.isSelected = false;
            this.traceToUse = MTEnum.TraceEnum.TRACE_X;
            this.calMask = MTEnum.MixerCalibrationMask.FORWARD;
        }

        /// <summary>
        /// The response, numerator, denominator and port assigned before the branch are overwritten
        /// in both branches, so the branch alone decides their final values; only the channel is
        /// unset before it.
        /// </summary>
        private void CreateLOMatch(bool isDualSourceArchitecture)
        {
            this.isDualSourceArchitecture = isDualSourceArchitecture;
            this.measurementType = MTEnum.MixerMeasurementEnum.LO_MATCH;
            this.traceName = MTEnum.MixerMeasurementName[(int)this.measurementType];
            this.format = MTEnum.GraphTypeEnum.LOGMAG;
            this.response = MTEnum.ResponseEnum.B_OVER_R1;
            this.numer = MTEnum.ParamDefEnum.PARAM_B;
            this.denom = MTEnum.ParamDefEnum.A;
            this.drivingPort = MTEnum.PortNumberEnum.PORT_1;
            // Dual-source yields B_PRIME_OVER_R1_PRIME, PARAM_A over PARAM_A2, PORT_2 and channel
            // B3; otherwise B_OVER_R1, PARAM_B over A, PORT_1 and channel B2.
            if (this.isDualSourceArchitecture)
            {
                this.response = MTEnum.ResponseEnum.B_PRIME_OVER_R1_PRIME;
                this.numer = MTEnum.ParamDefEnum.PARAM_A;
                this.denom = MTEnum.ParamDefEnum.PARAM_A2;
                this.drivingPort = MTEnum.PortNumberEnum.PORT_2;
                this.chanNum = MTEnum.ChannelEnum.B3;
            }
            else
            {
                this.response = MTEnum.ResponseEnum.B_OVER_R1;
                this.numer = MTEnum.ParamDefEnum.PARAM_B;
                this.denom = MTEnum.ParamDefEnum.A;
                this.drivingPort = MTEnum.PortNumberEnum.PORT_1;
                this.chanNum = MTEnum.ChannelEnum.B2;
            }
            this.isSelected = false;
            this.traceToUse = MTEnum.TraceEnum.TRACE_Y;
            this.calMask = MTEnum.MixerCalibrationMask.FORWARD;
        }

        /// <summary>
        /// Numerator, denominator and driving port are the same for both architectures; only the
        /// response (B versus the primed ratio) and the channel (A3 versus B3) change.
        /// </summary>
        private void CreateIsolationLOToInput(bool isDualSourceArchitecture)
        {
            this.isDualSourceArchitecture = isDualSourceArchitecture;
            this.measurementType = MTEnum.MixerMeasurementEnum.ISOLATION_LO_TO_INPUT;
            this.traceName = MTEnum.MixerMeasurementName[(int)this.measurementType];
            this.format = MTEnum.GraphTypeEnum.LOGMAG;
            if (this.isDualSourceArchitecture)
            {
                this.response = MTEnum.ResponseEnum.B;
                this.chanNum = MTEnum.ChannelEnum.A3;
            }
            else
            {
                this.response = MTEnum.ResponseEnum.A_PRIME_OVER_R2_PRIME;
                this.chanNum = MTEnum.ChannelEnum.B3;
            }
            this.numer = MTEnum.ParamDefEnum.PARAM_B;
            this.denom = MTEnum.ParamDefEnum.PARAM_A2;
            this.drivingPort = MTEnum.PortNumberEnum.PORT_2;
            this.isSelected = false;
            this.traceToUse = MTEnum.TraceEnum.TRACE_X;
            this.calMask = MTEnum.MixerCalibrationMask.FORWARD;
        }

        /// <summary>
        /// Assigns fixed values regardless of the flag, using channel A1 and the SWEPT_LO
        /// calibration mask.
        /// </summary>
        private void CreateConversionSweptLO(bool isDualSourceArchitecture)
        {
            this.isDualSourceArchitecture = isDualSourceArchitecture;
            this.measurementType = MTEnum.MixerMeasurementEnum.CONVERSION_SWEPT_LO;
            this.traceName = MTEnum.MixerMeasurementName[(int)this.measurementType];
            this.format = MTEnum.GraphTypeEnum.LINEAR;
            this.response = MTEnum.ResponseEnum.B;
            this.numer = MTEnum.ParamDefEnum.PARAM_A;
            this.denom = MTEnum.ParamDefEnum.S21;
            this.drivingPort = MTEnum.PortNumberEnum.PORT_1;
            this.chanNum = MTEnum.ChannelEnum.A1;
            this.isSelected = false;
            this.traceToUse = MTEnum.TraceEnum.TRACE_X;
            this.calMask = MTEnum.MixerCalibrationMask.SWEPT_LO;
        }

        /// <summary>
        /// Response B, denominator S21 and channel A2 are shared; dual-source picks PARAM_B on
        /// PORT_2 and the other architecture picks PARAM_A on PORT_1.
        /// </summary>
        private void CreateCompressionPOutVsPIn(bool isDualSourceArchitecture)
        {
            this.isDualSourceArchitecture = isDualSourceArchitecture;
            this.measurementType = MTEnum.MixerMeasurementEnum.COMPRESSION_POUT_VS_PIN;
            this.traceName = MTEnum.MixerMeasurementName[(int)this.measurementType];
            this.format = MTEnum.GraphTypeEnum.LINEAR;
            if (this.isDualSourceArchitecture)
            {
                this.response = MTEnum.ResponseEnum.B;
                this.numer = MTEnum.ParamDefEnum.PARAM_B;
                this.denom = MTEnum.ParamDefEnum.S21;
                this.drivingPort = MTEnum.PortNumberEnum.PORT_2;
            }
            else
            {
                this.response = MTEnum.ResponseEnum.B;
                this.numer = MTEnum.ParamDefEnum.PARAM_A;
                this.denom = MTEnum.ParamDefEnum.S21;
                this.drivingPort = MTEnum.PortNumberEnum.PORT_1;
            }
            this.chanNum = MTEnum.ChannelEnum.A2;
            this.isSelected = false;
            this.traceToUse = MTEnum.TraceEnum.TRACE_X;
            this.calMask = MTEnum.MixerCalibrationMask.SWEPT_LO;
        }


        /// <summary>
        /// Recomputed on every read from the measurement type and the parent wizard's current
        /// EnableUpConverter value, so the result follows later changes to that parent flag.
        /// </summary>
        internal MTEnum.XAxisDisplayEnum IdealDisplayXAxis
        {
            get
            {
                return MixerHelperFunctions.GetIdealDisplayXAxis(measurementType, parentWizard.EnableUpConverter);
            }
        }

        /// <summary>
        /// The parent is stored before the defaults are built; no builder reads it, so that order
        /// only matters to later IdealDisplayXAxis reads.
        /// </summary>
        public MixerWizardMeasurement(MTEnum.MixerMeasurementEnum type, IMixerWizard parent, bool isDualSourceArchitecture)
        {
            this.parentWizard = parent;
            CreateDefaults(type, isDualSourceArchitecture);
        }

        /// <summary>
        /// Routes each known measurement type to its builder; an unlisted type falls to the empty
        /// default and leaves fields at their initializers, including a false dual-source flag.
        /// </summary>
        private void CreateDefaults(MTEnum.MixerMeasurementEnum type, bool isDualSourceArchitecture)
        {
            switch (type)
            {
                case MTEnum.MixerMeasurementEnum.INPUT_MATCH:
                    CreateInputMatch(isDualSourceArchitecture);
                    break;

                case MTEnum.MixerMeasurementEnum.ISOLATION:
                    CreateIsolation(isDualSourceArchitecture);
                    break;

                case MTEnum.MixerMeasurementEnum.CONV_FORWARD:
                    CreateConversionFoward(isDualSourceArchitecture);
                    break;

                case MTEnum.MixerMeasurementEnum.OUTPUT_MATCH:
                    CreateOutputMatch(isDualSourceArchitecture);
                    break;

                case MTEnum.MixerMeasurementEnum.ISOLATION_OUTPUT_TO_INPUT:
                    CreateIsolationOutputToInput(isDualSourceArchitecture);
                    break;

                case MTEnum.MixerMeasurementEnum.CONV_REVERSE:
                    CreateConversionReverse(isDualSourceArchitecture);
                    break;

                case MTEnum.MixerMeasurementEnum.ISOLATION_LO_TO_OUTPUT:
                    CreateIsolationLOToOutput(isDualSourceArchitecture);
                    break;

                case MTEnum.MixerMeasurementEnum.LO_MATCH:
                    CreateLOMatch(isDualSourceArchitecture);
                    break;

                case MTEnum.MixerMeasurementEnum.ISOLATION_LO_TO_INPUT:
                    CreateIsolationLOToInput(isDualSourceArchitecture);
                    break;

                case MTEnum.MixerMeasurementEnum.CONVERSION_SWEPT_LO:
                    CreateConversionSweptLO(isDualSourceArchitecture);
                    break;

                case MTEnum.MixerMeasurementEnum.COMPRESSION_POUT_VS_PIN:
                    CreateCompressionPOutVsPIn(isDualSourceArchitecture);
                    break;

                default:
                    break;
            }
        }

        //Constructor for serialization
        protected MixerWizardMeasurement(
            System.Runtime.Serialization.SerializationInfo info,
            System.Runtime.Serialization.StreamingContext context)
        {
            // Reads the keys in the order GetObjectData writes them; if one read throws, fields
            // read before it keep their loaded values and the rest stay at their initializers.
            try
            {
                this.format = (MTEnum.GraphTypeEnum)info.GetValue("Format", typeof(MTEnum.GraphTypeEnum));
                this.response = (MTEnum.ResponseEnum)info.GetValue("Response", typeof(MTEnum.ResponseEnum));
                this.chanNum = (MTEnum.ChannelEnum)info.GetValue("ChanNum", typeof(MTEnum.ChannelEnum));
                this.isSelected = info.GetBoolean("IsSelected");
                this.traceToUse = (MTEnum.TraceEnum)info.GetValue("TraceToUse", typeof(MTEnum.TraceEnum));
                this.numer = (MTEnum.ParamDefEnum)info.GetValue("Numer", typeof(MTEnum.ParamDefEnum));
                this.denom = (MTEnum.ParamDefEnum)info.GetValue("Denom", typeof(MTEnum.ParamDefEnum));
                this.drivingPort = (MTEnum.PortNumberEnum)info.GetValue("DrivingPort", typeof(MTEnum.PortNumberEnum));
                this.traceName = info.GetString("TraceName");
                this.isDualSourceArchitecture = info.GetBoolean("IsDualSourceArchitecture");
            }
            catch (Exception)
            {
                // The exception is not rethrown; failure is reported only by setting the
                // SerializationException flag on SystemControl.Instance.
                SystemControl.Instance.SerializationException = true;
            }
        }
        // Serialization members
        public void GetObjectData(
                    System.Runtime.Serialization.SerializationInfo info,
                    System.Runtime.Serialization.StreamingContext context)
        {
            // Writes the same ten keys the serialization constructor reads; renaming a key on one
            // side only would make the constructor's read throw and raise the failure flag.
            try
            {
                info.AddValue("Format", this.format);
                info.AddValue("Response", this.response);
                info.AddValue("ChanNum", this.chanNum);
                info.AddValue("IsSelected", this.isSelected);
                info.AddValue("TraceToUse", this.traceToUse);
                info.AddValue("Numer", this.numer);
                info.AddValue("Denom", this.denom);
                info.AddValue("DrivingPort", this.drivingPort);
                info.AddValue("TraceName", this.traceName);
                info.AddValue("IsDualSourceArchitecture", this.isDualSourceArchitecture);
            }
            catch (Exception)
            {
            }
        }


        /// <summary>
        /// Copies the same ten values as the serialization path through the interface's getters;
        /// measurement type, calibration mask and parent wizard keep their current values.
        /// </summary>
        internal void InitializeFromClone(IMixerWizardMeasurement clone)
        {
            // Any exception from a getter is swallowed, so fields copied before it keep the new
            // values and later fields keep the old ones.
            try
            {
                this.format = clone.Format;
                this.response = clone.Response;
                this.chanNum = clone.Channel;
                this.isSelected = clone.IsSelected;
                this.traceToUse = clone.TraceToUse;
                this.numer = clone.Numerator;
                this.denom = clone.Denominator;
                this.drivingPort = clone.DrivingPort;
                this.traceName = clone.TraceName;
                this.isDualSourceArchitecture = clone.IsDualSourceArchitecture;
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Reruns the builder for the stored type and flag, which restores trace name, calibration
        /// mask and response values and also clears IsSelected.
        /// </summary>
        internal void SetToDefault()
        {
            CreateDefaults(this.measurementType, this.isDualSourceArchitecture);
        }


        /// <summary>
        /// Read-only outside the class; the value comes from the constructor's type argument
        /// through the matching builder.
        /// </summary>
        public MTEnum.MixerMeasurementEnum MeasurementType
        {
            get { return this.measurementType; }
        }

        public MTEnum.GraphTypeEnum Format
        {
            get { return this.format; }
        }

        public MTEnum.ResponseEnum Response
        {
            get
            {
                return this.response;
            }
        }

         /// <summary>
         /// Code outside the assembly can only read the channel; the internal setter stores the
         /// value as given, with no check against the architecture or response.
         /// </summary>
         public MTEnum.ChannelEnum Channel
        {
            get { return this.chanNum; }
            internal set 
            {
                this.chanNum = value; 
            }
        }

        /// <summary>
        /// Public read-write selection flag; every builder resets it to false, so SetToDefault also
        /// deselects the measurement.
        /// </summary>
        public bool IsSelected
        {
            get {
                return isSelected;
            }
            set
            {
                isSelected = value;
            }

        }

        /// <summary>
        /// The internal setter replaces the builder's X or Y choice until the next SetToDefault.
        /// </summary>
        public MTEnum.TraceEnum TraceToUse
        {
            get
            {
                return this.traceToUse;
            }
            internal set
            {
                this.traceToUse = value;
            }
            
        }
        /// <summary>
        /// No setter; the numerator changes only through the builders, InitializeFromClone,
        /// deserialization or SetResponseInternal.
        /// </summary>
        public MTEnum.ParamDefEnum Numerator
        {
            get
            {
                return this.numer;
            }
        }
        /// <summary>
        /// Changes only through the same paths as Numerator, and in the builders it is always
        /// assigned together with it.
        /// </summary>
        public MTEnum.ParamDefEnum Denominator
        {
            get
            {
                return this.denom;
            }
        }

        /// <summary>
        /// Changes only through the builders, the clone and deserialization paths, or
        /// SetResponseInternal's port argument.
        /// </summary>
        public MTEnum.PortNumberEnum DrivingPort
        {
            get
            {
                return this.drivingPort;
            }
        }
        /// <summary>
        /// The public setter stores any string without checks; SetToDefault replaces it with the
        /// name table entry for the measurement type.
        /// </summary>
        public string TraceName
        {
            get
            {
                return this.traceName;
            }
            set
            {
                traceName = value;
            }
        }

        /// <summary>
        /// The internal setter only stores the flag; the branch values that depend on it are
        /// reapplied only when SetToDefault reruns the builder.
        /// </summary>
        public bool IsDualSourceArchitecture
        {
            get
            {
                return isDualSourceArchitecture;
            }
            internal set
            {
                 isDualSourceArchitecture = value;
            }
        }

        /// <summary>
        /// Replaces the four response-related values together so they stay consistent with each
        /// other; format, channel, trace slot, selection and calibration mask are left as they
        /// were.
        /// </summary>
        internal void SetResponseInternal(MTEnum.ResponseEnum resp, MTEnum.ParamDefEnum numer, MTEnum.ParamDefEnum denom, MTEnum.PortNumberEnum port)
        {
            this.response = resp;
            this.numer = numer;
            this.drivingPort = port;
            this.denom = denom;
        }
    }
}
