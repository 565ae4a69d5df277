/*
 * Helpers for the SYSVars class that prepare hybrid calibrations, set and read trace scaling and
 * graph settings, drive auto-cal switches and start optical measurements. Hybrid calibration is
 * staged in instance fields (hybridtype, filesrequired, hybridpath1-4, hcaltype, hcalport,
 * hcalaport, hstatus), and the order of calls matters: a svs_setup_hybrid* method resets and seeds
 * them, svs_set_hybridfile fills the file paths, and svs_test_hybrid or svs_measure_hybridthru
 * passes them to the channel's RF calibrator. The list builders turn ignored S-parameter terms and
 * included thru paths into comma-separated strings with no trailing comma. Each scaling or graph
 * setter writes one trace property and then calls a TraceCollection reset so coupled traces follow
 * the change. The optical methods copy settings onto a MeasureEO object, run it and return its
 * error code as an int.
 */
using System;
using System.Collections.Generic;

using BrireZo;

using AC_MiddleTierPublic;
using static AC_MiddleTierPublic.MTEnum;
using AC_MiddleTierPublic.PostProcessing;
using AC_MiddleTierPublic.PostProcessing.Calibration;
using AC_SerialIO;



using System.Drawing;




namespace SystemVariables
{
    public partial class SYSVars
    {
		#region Methods
        /// <summary>
        /// Builds a comma-separated list of the S-parameter terms marked as ignored for the
        /// embedding/deembedding entry at index. Terms are checked in a fixed order: S11, S12, S21,
        /// S22, then the 3-port and 4-port terms. For example, if only S12 and S41 are ignored, the
        /// result is "S12,S41". If no term is ignored, the result is an empty string.
        /// </summary>
        private string svs_createsxpignorelist(int channel, int index)
        {
            IEmbeddingDeembedding ilist;
            // The channel's embedding/deembedding object is fetched once and then queried for all
            // sixteen terms.
            ilist = this.svs_channelptr(channel).TransmisionReflection.EmbeddingDeembedding;
            string a = "";

            if (ilist.GetIsS4PTermsIgnore(index, SparamSXPEnum.S11))
                a = a + "S11,";

            if (ilist.GetIsS4PTermsIgnore(index, SparamSXPEnum.S12))
                a = a + "S12,";

            if (ilist.GetIsS4PTermsIgnore(index, SparamSXPEnum.S21))
                a = a + "S21,";

            if (ilist.GetIsS4PTermsIgnore(index, SparamSXPEnum.S22))
                a = a + "S22,";

            if (ilist.GetIsS4PTermsIgnore(index, SparamSXPEnum.S13))
                a = a + "S13,";

            if (ilist.GetIsS4PTermsIgnore(index, SparamSXPEnum.S31))
                a = a + "S31,";

            if (ilist.GetIsS4PTermsIgnore(index, SparamSXPEnum.S23))
                a = a + "S23,";

            if (ilist.GetIsS4PTermsIgnore(index, SparamSXPEnum.S32))
                a = a + "S32,";

            if (ilist.GetIsS4PTermsIgnore(index, SparamSXPEnum.S33))
                a = a + "S33,";

            if (ilist.GetIsS4PTermsIgnore(index, SparamSXPEnum.S14))
                a = a + "S14,";

            if (ilist.GetIsS4PTermsIgnore(index, SparamSXPEnum.S24))
                a = a + "S24,";

            if (ilist.GetIsS4PTermsIgnore(index, SparamSXPEnum.S34))
                a = a + "S34,";

            if (ilist.GetIsS4PTermsIgnore(index, SparamSXPEnum.S41))
                a = a + "S41,";

            if (ilist.GetIsS4PTermsIgnore(index, SparamSXPEnum.S42))
                a = a + "S42,";

            if (ilist.GetIsS4PTermsIgnore(index, SparamSXPEnum.S43))
                a = a + "S43,";

            if (ilist.GetIsS4PTermsIgnore(index, SparamSXPEnum.S44))
                a = a + "S44,";

            // Every term appends a trailing comma, so the last character is cut off. The length
            // check stops Substring from getting a length of -1 when nothing was added.
            if (a.Length > 0)
                a = a.Substring(0, a.Length - 1);

            return a;
        }

		/// <summary>
		/// Picks the abort path from the calibrator's state: svs_abortcal while an RF calibration
		/// is active, otherwise svs_aborthwcal.
		/// </summary>
		private void svs_doabort(int channel)
        {
            bool inRFCalState = this.svs_rfcalibratorptr(channel).InRFCalState;
            if (inRFCalState)
                this.svs_abortcal(channel);
            else
                this.svs_aborthwcal(channel);
        }

		/// <summary>
		/// Lists the included thru paths as a comma-separated string, e.g. "THR12,THR34".
		/// useHybridPorts switches from the calibrator's regular TransmissionPorts table to the
		/// hybrid calibration's table. Port12 is always checked.
		/// </summary>
		private string svs_createthrulist(int channel, bool useHybridPorts)
        {
            string str = "";
            IDictionary<TransmissionPort, IThruRecipModel> transmissionPorts = this.svs_rfcalibratorptr(channel).TransmissionPorts;

            if (useHybridPorts)
            {
                transmissionPorts = this.svs_rfcalibratorptr(channel).HybridCal.HybridCalTransmissionPorts;
            }

            if (transmissionPorts[TransmissionPort.Port12].IsIncluded)
            {
                str = str + "THR12,";
            }

            // The other five port pairs are read only when the external ports test set is on.
            // Without it, the result is either "THR12" or empty.
            if (mts.Configuration.IsExternalPortsTestSetOn)
            {
                if (transmissionPorts[TransmissionPort.Port13].IsIncluded)
                {
                    str = str + "THR13,";
                }

                if (transmissionPorts[TransmissionPort.Port14].IsIncluded)
                {
                    str = str + "THR14,";
                }


                if (transmissionPorts[TransmissionPort.Port23].IsIncluded)
                {
                    str = str + "THR23,";
                }


                if (transmissionPorts[TransmissionPort.Port24].IsIncluded)
                {
                    str = str + "THR24,";
                }

                if (transmissionPorts[TransmissionPort.Port34].IsIncluded)
                {
                    str = str + "THR34,";
                }
            }

            // Removes the trailing comma. The check avoids a negative Substring length when no
            // port is included.
            if (str.Length > 0)
            {
                str = str.Substring(0, str.Length - 1);
            }

            return str;
        }

			
        /// <summary>
        /// Puts the staged hybrid fields back to their defaults: no files required, empty paths,
        /// Full2port on Port12 and NoErrors. It also aborts any calibration on the channel and
        /// clears CalStatus. Each setup method calls this first, so paths from an earlier setup are
        /// never sent with a new one. hybridtype is not reset here; every setup method sets it.
        /// </summary>
        private void svs_init_hybridstuff(int channel)
        {
            this.hybridtested = false;
            this.filesrequired = 0;
            this.hybridpath1 = "";
            this.hybridpath2 = "";
            this.hybridpath3 = "";
            this.hybridpath4 = "";
            this.hcaltype = HybridCalTypes.Full2port;
            this.hcalport = HybridCalResultantCalPorts.Port12;
            this.hcalaport = TransmissionPort.Port12;
            this.hstatus = HybridCalInputStatus.NoErrors;
            mts.IsNiDeviceCtrl = true;
            this.svs_abortcal(channel);
            // IsNiDeviceCtrl is set again after svs_abortcal, so it is true when this method
            // returns whatever the abort left it as.
            mts.IsNiDeviceCtrl = true;
            // CalStatus is written only when it is currently true.
            if (this.svs_rfcalibratorptr(channel).CalStatus)
            {
                this.svs_rfcalibratorptr(channel).CalStatus = false;
            }
        }

		/// <summary>
		/// Stages a two-file hybrid calibration (hybridtype 1). The same port int is cast to both
		/// HybridCalResultantCalPorts and TransmissionPort, so it must be a valid value in both
		/// enums.
		/// </summary>
		private void svs_setup_hybridfull2(int channel, int port)
        {
            this.svs_init_hybridstuff(channel);
            this.filesrequired = 2;
            this.hybridtype = 1;
            this.hcaltype = HybridCalTypes.Full2port;
            this.hcalport = (HybridCalResultantCalPorts) port;
            this.hcalaport = (TransmissionPort) port;
        }

		/// <summary>
		/// Three-file variant (hybridtype 2). It uses the same calibration type and port casts as
		/// the two-file setup.
		/// </summary>
		private void svs_setup_hybridfull3(int channel, int port)
        {
            this.svs_init_hybridstuff(channel);
            this.filesrequired = 3;
            this.hybridtype = 2;
            this.hcaltype = HybridCalTypes.Full2port;
            this.hcalport = (HybridCalResultantCalPorts) port;
            this.hcalaport = (TransmissionPort) port;
        }

		/// <summary>
		/// Four-file variant (hybridtype 3) with the resultant ports fixed to Port1234. It takes no
		/// port argument, and the transmission port is always Port12.
		/// </summary>
		private void svs_setup_hybridfull4A(int channel)
        {
            this.svs_init_hybridstuff(channel);
            this.filesrequired = 4;
            this.hybridtype = 3;
            this.hcaltype = HybridCalTypes.Full2port;
            this.hcalport = HybridCalResultantCalPorts.Port1234;
            this.hcalaport = TransmissionPort.Port12;
        }

		/// <summary>
		/// hybridtype 4 is the only type that svs_test_hybrid sends to
		/// InputHybridCalSetupForTwoPortToFourPort. It needs two files, uses Full2port4port with
		/// resultant Port1234, and only the transmission port comes from the port argument.
		/// </summary>
		private void svs_setup_hybridfull4B(int channel, int port)
        {
            this.svs_init_hybridstuff(channel);
            this.filesrequired = 2;
            this.hybridtype = 4;
            this.hcaltype = HybridCalTypes.Full2port4port;
            this.hcalport = HybridCalResultantCalPorts.Port1234; 
            this.hcalaport = (TransmissionPort) port;  
        }

		/// <summary>
		/// Sends the staged setup first, which throws if the calibrator rejects it, and only then
		/// waits for cal data. The wait gets the fixed code 0x932 and the thru number.
		/// </summary>
		private void svs_measure_hybridthru(int channel, int thrunumber)
        {
            this.svs_test_hybrid(channel);
            this.svs_waitformeasurecaldata(0x932, channel, thrunumber);
        }

		/// <summary>
		/// Passes the staged fields to the calibrator and keeps the returned status in hstatus.
		/// Type 4 sends only paths 1 and 2 plus hcalaport. All other types send all four paths and
		/// no transmission port. Unused path slots go out as whatever was last set, which is empty
		/// after svs_init_hybridstuff.
		/// </summary>
		private void svs_test_hybrid(int channel)
        {
			if (this.hybridtype == 4)
            {
                mts.IsNiDeviceCtrl = true;
                this.hstatus = this.svs_rfcalibratorptr(channel).InputHybridCalSetupForTwoPortToFourPort(this.hcaltype, this.hcalport, this.filesrequired, this.hcalaport, this.hybridpath1, this.hybridpath2);
            }
            else
            {
                mts.IsNiDeviceCtrl = true;
                this.hstatus = this.svs_rfcalibratorptr(channel).InputHybridCalSetup(this.hcaltype, this.hcalport, this.filesrequired, this.hybridpath1, this.hybridpath2, this.hybridpath3, this.hybridpath4);
            }
            if (this.hstatus != HybridCalInputStatus.NoErrors)
            {
                // Adding the enum to the string appends its name with no separator. The exception
                // then stops any caller such as svs_measure_hybridthru before it measures.
                string str = "SVS:Hybrid Setup Error" + this.hstatus;
                throw new Exception(str);
            }
        }

		private void svs_set_hybrid_reciprocal(int channel, int port, bool value)
        {
            // Puts the calibrator into hybrid cal state before the flag is written. Note that
            // UseReciprocal goes into the regular TransmissionPorts table, not the
            // HybridCalTransmissionPorts table.
            this.svs_rfcalibratorptr(channel).SetInHybridCalState(true);

            this.svs_rfcalibratorptr(channel).TransmissionPorts[(TransmissionPort)port].UseReciprocal = value;
        }

		private void svs_load_hybrid_s2pthrufile(int channel, int port, string value)
        {
            // The thru file is saved only when the hybrid port's line selection is Custom. For any
            // other selection the call does nothing and reports no error.
            if (this.svs_rfcalibratorptr(channel).HybridCal.HybridCalTransmissionPorts[(TransmissionPort) port].LineSelection == LineSelection.Custom)
            {
                this.svs_rfcalibratorptr(channel).SaveS2PThruFile(value, (TransmissionPort)port, true, "");
            }
        }

		/// <summary>
		/// Stores a path in one of four slots by 1-based index. An index outside 1-4 is ignored
		/// without error.
		/// </summary>
		private void svs_set_hybridfile(int index, string filepath)
        {
            switch (index)
            {
                case 1:
                    this.hybridpath1 = filepath;
                    break;

                case 2:
                    this.hybridpath2 = filepath;
                    break;

                case 3:
                    this.hybridpath3 = filepath;
                    break;

                case 4:
                    this.hybridpath4 = filepath;
                    break;
            }
        }

		/// <summary>
		/// Reads a slot by the same 1-based index. An index outside 1-4 returns an empty string.
		/// </summary>
		private string svs_get_hybridfile(int index)
        {
            string str = "";
            switch (index)
            {
                case 1:
                    str = this.hybridpath1;
                    break;

                case 2:
                    str = this.hybridpath2;
                    break;

                case 3:
                    str = this.hybridpath3;
                    break;

                case 4:
                    str = this.hybridpath4;
                    break;
            }
            return str;
        }
		#endregion

		#region Set-GetFunctions
        /// <summary>
        /// On Smith graphs, ivalue (negated first when invertsmith is set) must be one of the
        /// listed cases. It is written to admittance or impedance scaling, and fvalue is ignored.
        /// On any other graph, ivalue and invertsmith are ignored and fvalue becomes Resolution.
        /// Each path then resets the matching ScaleParam through coupling.
        /// </summary>
        private void svs_set_scaling(int channel, int trace, int ivalue, float fvalue, bool invertsmith)
        {
            ITrace trace2 = this.svs_traceptr(channel, trace);
            SmithChartScaling scaling = SmithChartScaling.Default;
            if (this.svs_is_smith(channel, trace))
            {
					// The value is negated before the switch, so the check and the stored scaling
					// both use the negated number. For example, 0 stays 0 and is accepted.
					if (invertsmith)
						ivalue = -ivalue;
    				
                // The int is cast straight to SmithChartScaling, so these case values have to be
                // the enum's numeric values. A value that matches no case falls out of the switch
                // and reaches the exception.
                switch (ivalue)
                {
                    case 0:
                    case 3:
                    case 10:
                    case 20:
                    case 30:
                    case MINTEN:
                    case MINTWEN:
                    case MINTHIR:
                        scaling = (SmithChartScaling) ivalue;
                        // Only Smith19, Smith, Smith21 and Smith22 count as admittance.
                        // ExpSmith23-25 and LogSmith take the impedance branch.
                        if (this.svs_is_admittance(channel, trace))
                        {
                            trace2.Scaling.SmithAdmittanceScaling = scaling;
                            this.svs_channelptr(channel).CurrentApplication.TraceCollection.ResetScaleParamBasedOnCoupling(trace2, ScaleParam.SmithAdmittanceScaling);
                            return;
                        }
                        trace2.Scaling.SmithImpedanceScaling = scaling;
                        this.svs_channelptr(channel).CurrentApplication.TraceCollection.ResetScaleParamBasedOnCoupling(trace2, ScaleParam.SmithImpedanceScaling);
                        return;
                }
                throw new Exception("Smith values can only be +/-30, +/-20, +/-10, 3, or 0 dB");
            }
            // Non-Smith graphs fall through to here, where the float value is used directly.
            trace2.Scaling.Resolution = fvalue;
            this.svs_channelptr(channel).CurrentApplication.TraceCollection.ResetScaleParamBasedOnCoupling(trace2, ScaleParam.Resolution);
        }

		/// <summary>
		/// Mirrors svs_set_scaling. On Smith graphs it returns the integer value of the admittance
		/// or impedance enum as a float, negated when invertsmith is set, so a value written with
		/// inversion reads back as it was given. On other graphs it returns Resolution.
		/// </summary>
		private float svs_get_scaling(int channel, int trace, bool invertsmith)
        {
            ITrace trace2 = this.svs_traceptr(channel, trace);
            float num = 0f;
            if (this.svs_is_smith(channel, trace))
            {
                if (this.svs_is_admittance(channel, trace))
                {
                    num = (int) trace2.Scaling.SmithAdmittanceScaling;
                }
                else
                {
                    num = (int) trace2.Scaling.SmithImpedanceScaling;
                }

				if (invertsmith)
						num = -num;
            }
            else
            {
                num = trace2.Scaling.Resolution;
            }

            return num;
        }

		/// <summary>
		/// Changes one coordinate of the Smith chart center and keeps the other. It throws before
		/// touching the trace if the graph isn't a Smith type.
		/// </summary>
		private void svs_set_smith_center(int channel, int trace, float value, bool isSettingX)
        {
            if (!this.svs_is_smith(channel, trace))
            {
                throw new Exception("Selected Trace is not a Smith Chart");
            }
            try
            {
                ITrace trace2 = this.svs_traceptr(channel, trace);
                // The current center is read first so the coordinate that isn't being set keeps
                // its value in the new PointF.
                PointF point = trace2.Scaling.GetSmithCenterforGraphType(false);
                if(isSettingX)
                    trace2.Scaling.SetSmithCenterforGraphType(new PointF(value, point.Y), this.svs_traceptr(channel, trace).GraphType); 
                else
                    trace2.Scaling.SetSmithCenterforGraphType(new PointF(point.X, value), this.svs_traceptr(channel, trace).GraphType);                
                // Impedance center is the default. The four admittance graph types switch the
                // coupling reset to the admittance center instead.
                ScaleParam scaleParam = ScaleParam.SmithImpedanceCenter;

                if (this.svs_is_admittance(channel, trace))
                {
                    scaleParam = ScaleParam.SmithAdmittanceCenter;
                }

                this.svs_channelptr(channel).CurrentApplication.TraceCollection.ResetScaleParamBasedOnCoupling(trace2, scaleParam);
            }
            catch (Exception exception)
            {
                throw exception;
            }
        }

		/// <summary>
		/// Returns the X or Y coordinate of the Smith center through the same getter call the
		/// setter uses. It throws for graphs that aren't Smith types.
		/// </summary>
		private float svs_get_smith_center(int channel, int trace, bool isGettingX)
        {
            float num = 0f;
            if (!this.svs_is_smith(channel, trace))
            {
                throw new Exception("Selected Trace is not a Smith Chart");
            }

            PointF point;
            point = this.svs_traceptr(channel, trace).Scaling.GetSmithCenterforGraphType(false);
            num = isGettingX ? point.X : point.Y;
            // The float is widened to double, rounded to 9 decimal places and narrowed back to
            // float.
            return (float)Math.Round((double)num, 9);
        }

		/// <summary>
		/// Writes one of six scale parameters. Any other ScaleParam throws
		/// ArgumentOutOfRangeException before anything changes or any coupling reset happens.
		/// ReferenceLine and LowerReferenceLine are ints, so the cast cuts off the fraction toward
		/// zero: 3.7 becomes 3 and -2.5 becomes -2.
		/// </summary>
		private void svs_set_scaleparameter(int channel, int trace, ScaleParam scaleParam, float value)
        {
            ITrace trace2 = this.svs_traceptr(channel, trace);
            switch (scaleParam)
            {
                case ScaleParam.ReferenceValue:
                    this.svs_traceptr(channel, trace).Scaling.ReferenceValue = value;
                    break;

                case ScaleParam.ReferenceLine:
                    this.svs_traceptr(channel, trace).Scaling.ReferenceLine =(int) value;
                    break;

                case ScaleParam.LowerResolution:
                    this.svs_traceptr(channel, trace).Scaling.LowerResolution = value;
                    break;

                case ScaleParam.LowerReferenceValue:
                    this.svs_traceptr(channel, trace).Scaling.LowerReferenceValue = value;
                    break;

                case ScaleParam.LowerReferenceLine:
                    this.svs_traceptr(channel, trace).Scaling.LowerReferenceLine = (int) value;
                    break;

                case ScaleParam.PhaseOffset:
                    this.svs_traceptr(channel, trace).Scaling.PhaseOffset = value;
                    break;

                default:
                    throw new ArgumentOutOfRangeException("scaleParam", scaleParam, null);
            }
            // The coupling reset uses the same scaleParam that was written, so coupled traces copy
            // only that setting.
            this.svs_channelptr(channel).CurrentApplication.TraceCollection.ResetScaleParamBasedOnCoupling(trace2, scaleParam);
        }

		/// <summary>
		/// Writes the unwrap flag, then resets the PhaseUnWrappingMode parameter through coupling.
		/// </summary>
		private void svs_set_phasewrapmode(int channel, int trace, bool value)
        {
            ITrace trace2 = this.svs_traceptr(channel, trace);
            this.svs_traceptr(channel, trace).Scaling.PhaseUnWrappingMode = value;
            this.svs_channelptr(channel).CurrentApplication.TraceCollection.ResetScaleParamBasedOnCoupling(trace2, ScaleParam.PhaseUnWrappingMode);
        }

		/// <summary>
		/// True for the eight Smith graph types. The scaling and center methods use it to choose
		/// their branch or to reject a trace.
		/// </summary>
		private bool svs_is_smith(int channel, int trace)
        {
            bool flag = false;
            switch (this.svs_traceptr(channel, trace).GraphType)
            {
                case GraphTypeEnum.Smith19:
                case GraphTypeEnum.Smith:
                case GraphTypeEnum.Smith21:
                case GraphTypeEnum.Smith22:
                case GraphTypeEnum.ExpSmith23:
                case GraphTypeEnum.ExpSmith24:
                case GraphTypeEnum.ExpSmith25:
                case GraphTypeEnum.LogSmith:
                    flag = true;
                    break;

                default:
                    flag = false;
                    break;
            }
            return flag;
        }

		/// <summary>
		/// A subset of svs_is_smith. ExpSmith23-25 and LogSmith return false here and so use
		/// impedance scaling and center.
		/// </summary>
		private bool svs_is_admittance(int channel, int trace)
        {
            bool flag = false;
            switch (this.svs_traceptr(channel, trace).GraphType)
            {
                case GraphTypeEnum.Smith19:
                case GraphTypeEnum.Smith:
                case GraphTypeEnum.Smith21:
                case GraphTypeEnum.Smith22:
                    flag = true;
                    break;

                default:
                    flag = false;
                    break;
            }
            return flag;
        }

		/// <summary>
		/// Returns 1 or 2 depending on the graph type. Any type not listed gives 0.
		/// </summary>
		private int svs_numgraphelements(int channel, int trace)
        {
            int num = 0;

            switch (this.svs_traceptr(channel, trace).GraphType)
            {
                case GraphTypeEnum.Linear:
                case GraphTypeEnum.LogMag:
                case GraphTypeEnum.Phase:
                case GraphTypeEnum.GroupDelay:
                case GraphTypeEnum.UnWrappedPhase:
                case GraphTypeEnum.FreqResponse:
                case GraphTypeEnum.DevFromLinear:
                case GraphTypeEnum.Magnitude:
                case GraphTypeEnum.MagImpedance:
	            case GraphTypeEnum.cVSWR:
                case GraphTypeEnum.Impedance:
                case GraphTypeEnum.Admittance:
                case GraphTypeEnum.ListMagnitude:
                case GraphTypeEnum.Coded:
				case GraphTypeEnum.OpticalMagnitudePin:
                case GraphTypeEnum.OpticalMagnitudePout:
                    num = 1;
                    break;

                case GraphTypeEnum.PhaseGroupDelay:
                case GraphTypeEnum.RealImaginary:
				case GraphTypeEnum.ReflectionCoefficientRho:
                case GraphTypeEnum.Smith:
                case GraphTypeEnum.Smith19:
                case GraphTypeEnum.Smith21:
                case GraphTypeEnum.Smith22:
                case GraphTypeEnum.ExpSmith23:
                case GraphTypeEnum.ExpSmith24:
                case GraphTypeEnum.ExpSmith25:
                case GraphTypeEnum.LogSmith:
                case GraphTypeEnum.EyeWaveform:
                case GraphTypeEnum.EyeDiagram:
                case GraphTypeEnum.MagTime:
                case GraphTypeEnum.MagStep:
                case GraphTypeEnum.SWR:
                    num = 2;
                    break;

                default:
                    num = 0;
                    break;
            }
            return num;
        }

		/// <summary>
		/// True for the Smith types plus EyeWaveform, EyeDiagram, MagTime and MagStep. All of these
		/// give 2 in svs_numgraphelements.
		/// </summary>
		private bool svs_graphisround(int channel, int trace)
        {
            bool flag = false;
            switch (this.svs_traceptr(channel, trace).GraphType)
            {
                case GraphTypeEnum.Smith19:
                case GraphTypeEnum.Smith:
                case GraphTypeEnum.Smith21:
                case GraphTypeEnum.Smith22:
                case GraphTypeEnum.ExpSmith23:
                case GraphTypeEnum.ExpSmith24:
                case GraphTypeEnum.ExpSmith25:
                case GraphTypeEnum.LogSmith:
                case GraphTypeEnum.EyeWaveform:
                case GraphTypeEnum.EyeDiagram:
                case GraphTypeEnum.MagTime:
                case GraphTypeEnum.MagStep:
                    flag = true;
                    break;

                default:
                    flag = false;
                    break;
            }
            return flag;
        }

		/// <summary>
		/// True for the four two-element types that svs_graphisround leaves out. So every type that
		/// gives 2 in svs_numgraphelements is either round or has a lower graph, never both.
		/// </summary>
		private bool svs_haslowergraph(int channel, int trace)
        {
            bool flag = false;
            switch (this.svs_traceptr(channel, trace).GraphType)
            {
                case GraphTypeEnum.PhaseGroupDelay:
                case GraphTypeEnum.RealImaginary:
	            case GraphTypeEnum.ReflectionCoefficientRho:
                case GraphTypeEnum.SWR:
                    flag = true;
                    break;

                default:
                    flag = false;
                    break;
            }
            return flag;
        }

		/// <summary>
		/// The int is cast to GraphTypeEnum without a range check. The coupling reset is called
		/// after the new type is written, and the dual-axis update flag is raised last.
		/// </summary>
		private void svs_setgraphtype(int channel, int trace, int value)
        {
            this.svs_traceptr(channel, trace).GraphType = (GraphTypeEnum) value;
            this.svs_channelptr(channel).CurrentApplication.TraceCollection.ResetGraphSettingsBasedOnCoupling(this.svs_traceptr(channel, trace));
            this.svs_channelptr(channel).CurrentApplication.TraceCollection.UpdateDualAxisSettings = true;
        }

		/// <summary>
		/// Creates a new AutoCalSwitches for every call and runs the method that matches which. The
		/// value is recorded in mts.gpibData.ACSwitches only when a case matched. An unknown value
		/// actuates nothing and leaves the recorded value as it was.
		/// </summary>
		private void svs_actuateswitch(int which)
        {
            AutoCalSwitches switches = new AutoCalSwitches();
            bool flag = true;
            switch (((AutoCalSwitch) which))
            {
                case AutoCalSwitch.ConnectShortShort:
                    switches.ACconnectShortShort();
                    break;

                case AutoCalSwitch.ConnectOpenShort:
                    switches.ACconnectOpenShort();
                    break;

                case AutoCalSwitch.ConnectShortOpen:
                    switches.ACconnectShortOpen();
                    break;

                case AutoCalSwitch.ConnectLoad1Short:
                    switches.ACconnectLoad1Short();
                    break;

                case AutoCalSwitch.ConnectShortLoad1:
                    switches.ACconnectShortLoad1();
                    break;

                case AutoCalSwitch.ConnectLoad2Short:
                    switches.ACconnectLoad2Short();
                    break;

                case AutoCalSwitch.ConnectShortLoad2:
                    switches.ACconnectShortLoad2();
                    break;

                case AutoCalSwitch.ConnectLoad3Short:
                    switches.ACconnectLoad3Short();
                    break;

                case AutoCalSwitch.ConnectShortLoad3:
                    switches.ACconnectShortLoad3();
                    break;

                case AutoCalSwitch.ConnectThru1:
                    switches.ACconnectThru1();
                    break;

                case AutoCalSwitch.ConnectThru2:
                    switches.ACconnectThru2();
                    break;

                case AutoCalSwitch.ConnectThru3:
                    switches.ACconnectThru3();
                    break;

                case AutoCalSwitch.ConnectThru4:
                    switches.ACconnectThru4();
                    break;

                case AutoCalSwitch.ConnectLightningThru:
                    switches.ACconnectLightningThru();
                    break;

                case AutoCalSwitch.ConnectLightningOpen:
                    switches.ACconnectLightningOpen();
                    break;

                case AutoCalSwitch.ConnectLightningShort:
                    switches.ACconnectLightningShort();
                    break;

                case AutoCalSwitch.ConnectLightningLoad:
                    switches.ACconnectLightningLoad();
                    break;

                case AutoCalSwitch.ConnectLightningAssurance:
                    switches.ACconnectLightningAssurance();
                    break;

                default:
                    flag = false;
                    break;
            }
            if (flag)
            {
                mts.gpibData.ACSwitches = which;
            }
        }

		/// <summary>
		/// Returns MeanOpticalPower2 only when responseNum is 2. Any other number, including 0 or
		/// 3, gives MeanOpticalPower1.
		/// </summary>
		private IMeanOpticalPowerResponse svs_GetOpticalPwrResponse(int channel, int trace, int responseNum)
        {
            IMeanOpticalPowerResponse response = this.svs_traceptr(channel, trace).MeanOpticalPower1;
            if (responseNum == 2)
                response = this.svs_traceptr(channel, trace).MeanOpticalPower2;

            return response;
        }

        /// <summary>
        /// Copies the CHX path, the use-current-cal flag, the OE S2P path and the EO port selection
        /// from the 2-port optical measurement onto its MeasureEO. It then runs GoMeasureEO and
        /// returns the error code cast to int. Because the copy happens on every call, each run
        /// uses the measurement's settings as they are at that moment.
        /// </summary>
        private int svs_OOPopulateMeasureEOProperties(int channel)
        {
            ((AC_MiddleTierPublic.PostProcessing.IOpticalMeasurement)(this.svs_channelptr(channel).TransmisionReflection.OO2PortMeasurement)).MeasureEO.CHXFilePath = ((AC_MiddleTierPublic.PostProcessing.IOpticalMeasurement)(this.svs_channelptr(channel).TransmisionReflection.OO2PortMeasurement)).CHXFilePath;
            ((AC_MiddleTierPublic.PostProcessing.IOpticalMeasurement)(this.svs_channelptr(channel).TransmisionReflection.OO2PortMeasurement)).MeasureEO.UseCurrentCal = ((AC_MiddleTierPublic.PostProcessing.IOpticalMeasurement)(this.svs_channelptr(channel).TransmisionReflection.OO2PortMeasurement)).UseCurrentCal;
            ((AC_MiddleTierPublic.PostProcessing.IOpticalMeasurement)(this.svs_channelptr(channel).TransmisionReflection.OO2PortMeasurement)).MeasureEO.OECharFilePath = this.svs_channelptr(channel).TransmisionReflection.OO2PortMeasurement.OES2PFilePath;
            ((AC_MiddleTierPublic.PostProcessing.IOpticalMeasurement)(this.svs_channelptr(channel).TransmisionReflection.OO2PortMeasurement)).MeasureEO.EOPortSelection = ((AC_MiddleTierPublic.PostProcessing.IOpticalMeasurement)(this.svs_channelptr(channel).TransmisionReflection.OO2PortMeasurement)).EOPortSelection;

            return (int)((AC_MiddleTierPublic.PostProcessing.IOpticalMeasurement)(this.svs_channelptr(channel).TransmisionReflection.OO2PortMeasurement)).MeasureEO.GoMeasureEO().ErrorCode;
        }

        /// <summary>
        /// Same copying as the EO method, except the EO S2P path goes into EOCharFilePath and
        /// GoMeasureOE is run. OECharFilePath is not touched here.
        /// </summary>
        private int svs_OOPopulateMeasureOEProperties(int channel)
        {
            ((AC_MiddleTierPublic.PostProcessing.IOpticalMeasurement)(this.svs_channelptr(channel).TransmisionReflection.OO2PortMeasurement)).MeasureEO.CHXFilePath = ((AC_MiddleTierPublic.PostProcessing.IOpticalMeasurement)(this.svs_channelptr(channel).TransmisionReflection.OO2PortMeasurement)).CHXFilePath;
            ((AC_MiddleTierPublic.PostProcessing.IOpticalMeasurement)(this.svs_channelptr(channel).TransmisionReflection.OO2PortMeasurement)).MeasureEO.UseCurrentCal = ((AC_MiddleTierPublic.PostProcessing.IOpticalMeasurement)(this.svs_channelptr(channel).TransmisionReflection.OO2PortMeasurement)).UseCurrentCal;
            ((AC_MiddleTierPublic.PostProcessing.IOpticalMeasurement)(this.svs_channelptr(channel).TransmisionReflection.OO2PortMeasurement)).MeasureEO.EOCharFilePath = this.svs_channelptr(channel).TransmisionReflection.OO2PortMeasurement.EOS2PFilePath;
            ((AC_MiddleTierPublic.PostProcessing.IOpticalMeasurement)(this.svs_channelptr(channel).TransmisionReflection.OO2PortMeasurement)).MeasureEO.EOPortSelection = ((AC_MiddleTierPublic.PostProcessing.IOpticalMeasurement)(this.svs_channelptr(channel).TransmisionReflection.OO2PortMeasurement)).EOPortSelection;

            return (int)((AC_MiddleTierPublic.PostProcessing.IOpticalMeasurement)(this.svs_channelptr(channel).TransmisionReflection.OO2PortMeasurement)).MeasureEO.GoMeasureOE().ErrorCode;
        }

        /// <summary>
        /// Four-port version. It uses the SNP path for OECharFilePath, also copies the OE port
        /// selection and the config selection from OO4PortMeasurement, then runs GoMeasureEO4Port
        /// and returns its error code as an int.
        /// </summary>
        private int svs_OO4PortPopulateMeasureEOProperties(int channel)
        {
            ((AC_MiddleTierPublic.PostProcessing.IOpticalMeasurement)(this.svs_channelptr(channel).TransmisionReflection.OO4PortMeasurement)).MeasureEO.CHXFilePath = ((AC_MiddleTierPublic.PostProcessing.IOpticalMeasurement)(this.svs_channelptr(channel).TransmisionReflection.OO4PortMeasurement)).CHXFilePath;
            ((AC_MiddleTierPublic.PostProcessing.IOpticalMeasurement)(this.svs_channelptr(channel).TransmisionReflection.OO4PortMeasurement)).MeasureEO.UseCurrentCal = ((AC_MiddleTierPublic.PostProcessing.IOpticalMeasurement)(this.svs_channelptr(channel).TransmisionReflection.OO4PortMeasurement)).UseCurrentCal;
            ((AC_MiddleTierPublic.PostProcessing.IOpticalMeasurement)(this.svs_channelptr(channel).TransmisionReflection.OO4PortMeasurement)).MeasureEO.OECharFilePath = this.svs_channelptr(channel).TransmisionReflection.OO4PortMeasurement.OESNPFilePath;
            ((AC_MiddleTierPublic.PostProcessing.IOpticalMeasurement)(this.svs_channelptr(channel).TransmisionReflection.OO4PortMeasurement)).MeasureEO.EOPortSelection = ((AC_MiddleTierPublic.PostProcessing.IOpticalMeasurement)(this.svs_channelptr(channel).TransmisionReflection.OO4PortMeasurement)).EOPortSelection;
            ((AC_MiddleTierPublic.PostProcessing.IOpticalMeasurement)(this.svs_channelptr(channel).TransmisionReflection.OO4PortMeasurement)).MeasureEO.OEPortSelection = this.svs_channelptr(channel).TransmisionReflection.OO4PortMeasurement.OEPortSelection;
            ((AC_MiddleTierPublic.PostProcessing.IOpticalMeasurement)(this.svs_channelptr(channel).TransmisionReflection.OO4PortMeasurement)).MeasureEO.ConfigSelection = this.svs_channelptr(channel).TransmisionReflection.OO4PortMeasurement.ConfigSelection;

            return (int)((AC_MiddleTierPublic.PostProcessing.IOpticalMeasurement)(this.svs_channelptr(channel).TransmisionReflection.OO4PortMeasurement)).MeasureEO.GoMeasureEO4Port().ErrorCode;
        }
        #endregion
    }
}
