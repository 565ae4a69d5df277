/*
 * Runs the mixer setup dialog, where the user picks a frequency or power sweep, the reverse IF/RF,
 * dual-source and modular-band options, a starting channel and which mixer measurements to take.
 * Two paths move state between the controls and the inherited defineMixerWizard object.
 * updateBaseLocalVariables copies the wizard into the controls, and updateMT copies the controls
 * back into the wizard. Many handlers also write single changes straight into defineMixerWizard
 * and into SystemControl.MixerController.InactiveMixerWizard, so the two wizards stay in step.
 * Done runs ConfigureAndValidateSetup, and UpdateStatusLabel reports the result. Setups can be
 * saved to and recalled from .mwzd files.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System.IO;

using AC_MiddleTierPublic;
using SolriFen.TablesDialogsComponents.Dialogs.Utilities;
using SolriFen.Utilities;
using SolriFen.Properties;
using SolriFen.Globals;


namespace SolriFen.TablesDialogsComponents.Dialogs
{
    public partial class MixerWizardDlg : MixerBaseDlg
    {
        /// <summary>
        /// Holds the status returned by the last ConfigureAndValidateSetup call, and
        /// UpdateStatusLabel reads it through ErrMsg. Until the first validation it holds the
        /// enum's default value.
        /// </summary>
        MTEnum.MixerValidStatus errMsg;

        public MixerWizardDlg()
        {
            InitializeComponent();

            // The designer creates both buttons disabled. Enabling them here makes save and recall
            // available on every instance built through this constructor.
            saveBtn.Enabled = true;
            recallBtn.Enabled = true;

        }

        /// <summary>
        /// Turns a graph type into the text for a Format column. Only MagPhase gives "Mag/Phase".
        /// Every other value, listed or not, falls through to "Magnitude", because the listed cases
        /// share the default block.
        /// </summary>
        private string GetAppropriateFormatString(MTEnum.GraphTypeEnum t)
        {
            string s = "Magnitude";
            switch (t)
            {
                case MTEnum.GraphTypeEnum.MagPhase:
                    {
                        s = "Mag/Phase";
                        break;
                    }
                case MTEnum.GraphTypeEnum.REIM:
                case MTEnum.GraphTypeEnum.VSWR:
                case MTEnum.GraphTypeEnum.Magnitude:
                case MTEnum.GraphTypeEnum.MagBeta:
                case MTEnum.GraphTypeEnum.PhaseSlope:
                default:
                    {
                        s = "Magnitude";
                        break;
                    }
            }
            return s;
        }

        /// <summary>
        /// Builds the text for a Response column. Each S-parameter enum maps to its own name.
        /// FreeFormat builds a ratio from the numerator and denominator, and any other response
        /// gives "S11".
        /// </summary>
        private string GetAppropriateResponseString(MTEnum.ResponseEnum r, MTEnum.ParamDefEnum numer, MTEnum.ParamDefEnum denom)
        {
            string s = "S11";
            switch (r)
            {
                case MTEnum.ResponseEnum.S11:
                    {
                        s = "S11";
                        break;
                    }
                case MTEnum.ResponseEnum.S12:
                    {
                        s = "S12";
                        break;
                    }
                case MTEnum.ResponseEnum.S21:
                    {
                        s = "S21";
                        break;
                    }
                case MTEnum.ResponseEnum.S22:
                    {
                        s = "S22";
                        break;
                    }
                case MTEnum.ResponseEnum.S33:
                    {
                        s = "S33";
                        break;
                    }
                case MTEnum.ResponseEnum.S44:
                    {
                        s = "S44";
                        break;
                    }
                case MTEnum.ResponseEnum.S13:
                    {
                        s = "S13";
                        break;
                    }
                case MTEnum.ResponseEnum.S14:
                    {
                        s = "S14";
                        break;
                    }
                case MTEnum.ResponseEnum.S23:
                    {
                        s = "S23";
                        break;
                    }
                case MTEnum.ResponseEnum.S24:
                    {
                        s = "S24";
                        break;
                    }
                case MTEnum.ResponseEnum.S31:
                    {
                        s = "S31";
                        break;
                    }
                case MTEnum.ResponseEnum.S32:
                    {
                        s = "S32";
                        break;
                    }
                case MTEnum.ResponseEnum.S34:
                    {
                        s = "S34";
                        break;
                    }
                case MTEnum.ResponseEnum.S41:
                    {
                        s = "S41";
                        break;
                    }
                case MTEnum.ResponseEnum.S42:
                    {
                        s = "S42";
                        break;
                    }
                case MTEnum.ResponseEnum.S43:
                    {
                        s = "S43";
                        break;
                    }
                // Two switches build the ratio: the first writes the numerator with a trailing
                // slash, and the second appends the denominator. For example, numer = B2 and denom
                // = _1 give "B2/", then "B2/1". The designer's initial text "b2/1" is lower case,
                // so the label changes to upper case once updateBaseLocalVariables has filled it
                // from this method.
                case MTEnum.ResponseEnum.FreeFormat:
                    {
                        switch (numer)
                        {
                            case MTEnum.ParamDefEnum.A1:
                                {
                                    s = "A1/";
                                    break;
                                }
                            case MTEnum.ParamDefEnum.A2:
                                {
                                    s = "A2/";
                                    break;
                                }
                            case MTEnum.ParamDefEnum.A3:
                                {
                                    s = "A3/";
                                    break;
                                }
                            case MTEnum.ParamDefEnum.A4:
                                {
                                    s = "A4/";
                                    break;
                                }
                            case MTEnum.ParamDefEnum.B1:
                                {
                                    s = "B1/";
                                    break;
                                }
                            case MTEnum.ParamDefEnum.B2:
                                {
                                    s = "B2/";
                                    break;
                                }
                            case MTEnum.ParamDefEnum.B3:
                                {
                                    s = "B3/";
                                    break;
                                }
                            case MTEnum.ParamDefEnum.B4:
                                {
                                    s = "B4/";
                                    break;
                                }
                            case MTEnum.ParamDefEnum._1:
                                {
                                    s = "1/";
                                    break;
                                }
                        }
                        switch (denom)
                        {
                            case MTEnum.ParamDefEnum.A1:
                                {
                                    s += "A1";
                                    break;
                                }
                            case MTEnum.ParamDefEnum.A2:
                                {
                                    s += "A2";
                                    break;
                                }
                            case MTEnum.ParamDefEnum.A3:
                                {
                                    s += "A3";
                                    break;
                                }
                            case MTEnum.ParamDefEnum.A4:
                                {
                                    s += "A4";
                                    break;
                                }
                            case MTEnum.ParamDefEnum.B1:
                                {
                                    s += "B1";
                                    break;
                                }
                            case MTEnum.ParamDefEnum.B2:
                                {
                                    s += "B2";
                                    break;
                                }
                            case MTEnum.ParamDefEnum.B3:
                                {
                                    s += "B3";
                                    break;
                                }
                            case MTEnum.ParamDefEnum.B4:
                                {
                                    s += "B4";
                                    break;
                                }
                            case MTEnum.ParamDefEnum._1:
                                {
                                    s += "1";
                                    break;
                                }
                        }
                        break;
                    }
                default:
                    {
                        s = "S11";
                        break;
                    }
            }
            return s;
        }

        /// <summary>
        /// Maps one channel enum to its "CH n" label. A value outside Channel_1 to Channel_16 keeps
        /// the starting "CH 1".
        /// </summary>
        private string GetAppropriateChannelString(MTEnum.ChannelEnum tr)
        {
            string s = "CH 1";
            switch (tr)
            {
                case MTEnum.ChannelEnum.Channel_1:
                    {
                        s = "CH 1";
                        break;
                    }
                case MTEnum.ChannelEnum.Channel_2:
                    {
                        s = "CH 2";
                        break;
                    }
                case MTEnum.ChannelEnum.Channel_3:
                    {
                        s = "CH 3";
                        break;
                    }
                case MTEnum.ChannelEnum.Channel_4:
                    {
                        s = "CH 4";
                        break;
                    }
                case MTEnum.ChannelEnum.Channel_5:
                    {
                        s = "CH 5";
                        break;
                    }
                case MTEnum.ChannelEnum.Channel_6:
                    {
                        s = "CH 6";
                        break;
                    }
                case MTEnum.ChannelEnum.Channel_7:
                    {
                        s = "CH 7";
                        break;
                    }
                case MTEnum.ChannelEnum.Channel_8:
                    {
                        s = "CH 8";
                        break;
                    }
                case MTEnum.ChannelEnum.Channel_9:
                    {
                        s = "CH 9";
                        break;
                    }
                case MTEnum.ChannelEnum.Channel_10:
                    {
                        s = "CH 10";
                        break;
                    }
                case MTEnum.ChannelEnum.Channel_11:
                    {
                        s = "CH 11";
                        break;
                    }
                case MTEnum.ChannelEnum.Channel_12:
                    {
                        s = "CH 12";
                        break;
                    }
                case MTEnum.ChannelEnum.Channel_13:
                    {
                        s = "CH 13";
                        break;
                    }
                case MTEnum.ChannelEnum.Channel_14:
                    {
                        s = "CH 14";
                        break;
                    }
                case MTEnum.ChannelEnum.Channel_15:
                    {
                        s = "CH 15";
                        break;
                    }
                case MTEnum.ChannelEnum.Channel_16:
                    {
                        s = "CH 16";
                        break;
                    }
            }
            return s;
        }

        /// <summary>
        /// Fills six labels for six consecutive channels, starting at tr and wrapping from CH 16
        /// back to CH 1. For example, Channel_14 gives CH 14, CH 15, CH 16, CH 1, CH 2, CH 3. A
        /// value outside the listed cases leaves all six ref strings as the caller passed them.
        /// </summary>
        private void GetAppropriateChannelString(MTEnum.ChannelEnum tr, ref string cha, ref string chb, ref string chc, ref string chd, ref string che, ref string chf)
        {
            switch (tr)
            {
                case MTEnum.ChannelEnum.Channel_1:
                    {
                        cha = "CH 1";
                        chb = "CH 2";
                        chc = "CH 3";
                        chd = "CH 4";
                        che = "CH 5";
                        chf = "CH 6";
                        break;
                    }
                case MTEnum.ChannelEnum.Channel_2:
                    {
                        cha = "CH 2";
                        chb = "CH 3";
                        chc = "CH 4";
                        chd = "CH 5";
                        che = "CH 6";
                        chf = "CH 7";
                        break;
                    }
                case MTEnum.ChannelEnum.Channel_3:
                    {
                        cha = "CH 3";
                        chb = "CH 4";
                        chc = "CH 5";
                        chd = "CH 6";
                        che = "CH 7";
                        chf = "CH 8";
                        break;
                    }
                case MTEnum.ChannelEnum.Channel_4:
                    {
                        cha = "CH 4";
                        chb = "CH 5";
                        chc = "CH 6";
                        chd = "CH 7";
                        che = "CH 8";
                        chf = "CH 9";
                        break;
                    }
                case MTEnum.ChannelEnum.Channel_5:
                    {
                        cha = "CH 5";
                        chb = "CH 6";
                        chc = "CH 7";
                        chd = "CH 8";
                        che = "CH 9";
                        chf = "CH 10";
                        break;
                    }
                case MTEnum.ChannelEnum.Channel_6:
                    {
                        cha = "CH 6";
                        chb = "CH 7";
                        chc = "CH 8";
                        chd = "CH 9";
                        che = "CH 10";
                        chf = "CH 11";
                        break;
                    }
                case MTEnum.ChannelEnum.Channel_7:
                    {
                        cha = "CH 7";
                        chb = "CH 8";
                        chc = "CH 9";
                        chd = "CH 10";
                        che = "CH 11";
                        chf = "CH 12";
                        break;
                    }
                case MTEnum.ChannelEnum.Channel_8:
                    {
                        cha = "CH 8";
                        chb = "CH 9";
                        chc = "CH 10";
                        chd = "CH 11";
                        che = "CH 12";
                        chf = "CH 13";
                        break;
                    }
                case MTEnum.ChannelEnum.Channel_9:
                    {
                        cha = "CH 9";
                        chb = "CH 10";
                        chc = "CH 11";
                        chd = "CH 12";
                        che = "CH 13";
                        chf = "CH 14";
                        break;
                    }
                case MTEnum.ChannelEnum.Channel_10:
                    {
                        cha = "CH 10";
                        chb = "CH 11";
                        chc = "CH 12";
                        chd = "CH 13";
                        che = "CH 14";
                        chf = "CH 15";
                        break;
                    }
                case MTEnum.ChannelEnum.Channel_11:
                    {
                        cha = "CH 11";
                        chb = "CH 12";
                        chc = "CH 13";
                        chd = "CH 14";
                        che = "CH 15";
                        chf = "CH 16";
                        break;
                    }
                case MTEnum.ChannelEnum.Channel_12:
                    {
                        cha = "CH 12";
                        chb = "CH 13";
                        chc = "CH 14";
                        chd = "CH 15";
                        che = "CH 16";
                        // This is the first case that wraps. The sixth channel after 12 would be
                        // 17, so it becomes CH 1.
                        chf = "CH 1";
                        break;
                    }
                case MTEnum.ChannelEnum.Channel_13:
                    {
                        cha = "CH 13";
                        chb = "CH 14";
                        chc = "CH 15";
                        chd = "CH 16";
                        che = "CH 1";
                        chf = "CH 2";
                        break;
                    }
                case MTEnum.ChannelEnum.Channel_14:
                    {
                        cha = "CH 14";
                        chb = "CH 15";
                        chc = "CH 16";
                        chd = "CH 1";
                        che = "CH 2";
                        chf = "CH 3";
                        break;
                    }
                case MTEnum.ChannelEnum.Channel_15:
                    {
                        cha = "CH 15";
                        chb = "CH 16";
                        chc = "CH 1";
                        chd = "CH 2";
                        che = "CH 3";
                        chf = "CH 4";
                        break;
                    }
                case MTEnum.ChannelEnum.Channel_16:
                    {
                        cha = "CH 16";
                        chb = "CH 1";
                        chc = "CH 2";
                        chd = "CH 3";
                        che = "CH 4";
                        chf = "CH 5";
                        break;
                    }
            }
        }

        /// <summary>
        /// Overrides the inherited sweep type so that setting it also checks the matching radio
        /// button. That check raises sweepSel_CheckedChanged, which swaps the visible panel and
        /// writes the type to both wizards. The getter simply passes the base value through.
        /// </summary>
        protected override MTEnum.SweepTypeEnum SweepType
        {
            get
            {
                return base.SweepType;
            }
            set
            {
                base.SweepType = value;
                if (SweepType == MTEnum.SweepTypeEnum.PowerSweep)
                {
                    // If the radio button is already checked, WinForms raises no CheckedChanged,
                    // so the panels are left as they are.
                    powerSweepSel.Checked = true;
                }
                else
                {
                    frequencySweepSel.Checked = true;
                }
            }
        }

        /// <summary>
        /// Decides whether a measurement applies to a sweep type. The swept-LO conversion gain and
        /// the Pout-versus-Pin compression measurements apply only to power sweep, and every other
        /// measurement applies only to frequency sweep. A sweep type that is neither keeps ret =
        /// true.
        /// </summary>
        private bool IsMeasurementAppropForSweepType(MTEnum.MixerMeasurementEnum type, MTEnum.SweepTypeEnum swpType)
        {
            bool ret = true;
            if (swpType == MTEnum.SweepTypeEnum.PowerSweep)
            {
                switch (type)
                {
                    case MTEnum.MixerMeasurementEnum.MixerConversionGainLossSweptLOMeas:
                    case MTEnum.MixerMeasurementEnum.MixerCompressionPoutVsPinMeas:
                        {
                            ret = true;
                            break;
                        }
                    default:
                        {
                            ret = false;
                            break;
                        }
                }
            }
            else if (swpType == MTEnum.SweepTypeEnum.FrequencySweep)
            {
                switch (type)
                {
                    case MTEnum.MixerMeasurementEnum.MixerConversionGainLossSweptLOMeas:
                    case MTEnum.MixerMeasurementEnum.MixerCompressionPoutVsPinMeas:
                        {
                            ret = false;
                            break;
                        }
                    default:
                        {
                            ret = true;
                            break;
                        }
                }
            }
            return ret;
        }

        // Return true if at least one measurement is selected (appropriate to the type of sweep)
        private bool updateMT()
        {
            // Copies every control into defineMixerWizard. It writes IsSelected for every
            // measurement, including those that do not fit the current sweep type, so selections
            // on the hidden panel are kept. It depends on measurements having been built by
            // updateBaseLocalVariables, because the foreach below fails with a null dictionary.
            bool bOkToCallValidateSetup = false;

            // The flag is set on the controller before DefineMixerWizard is read again. That way
            // defineMixerWizard points to whatever object the controller returns for the chosen
            // architecture, and the writes below go to that object.
            if (dualSourceArchitectureCheckBox.Checked)
            {
                SystemControl.MixerController.IsDualSourceArchitecture = true;
                defineMixerWizard = SystemControl.MixerController.DefineMixerWizard;
            }
            else
            {
                SystemControl.MixerController.IsDualSourceArchitecture = false;
                defineMixerWizard = SystemControl.MixerController.DefineMixerWizard;
            }

            // This updates the inherited flag as well. updateChannelColumns and
            // config3NextBtn_Click read the inherited flag, not the checkbox.
            DualSourceArchitecture = dualSourceArchitectureCheckBox.Checked;
            if (frequencySweepSel.Checked)
            {
                defineMixerWizard.SweepType = MTEnum.SweepTypeEnum.FrequencySweep;
            }
            else
            {
                defineMixerWizard.SweepType = MTEnum.SweepTypeEnum.PowerSweep;
            }

            // Index 0 is the "Off" entry that UpdateModularBBLabels always adds first. Any other
            // index is turned into a band through HelperClass.
            if (modBBSel.SelectedIndex != 0)
            {
                defineMixerWizard.EnableModularBB = true;
                defineMixerWizard.ModularBandCfg = GetAppropriateModBBSelection(modBBSel.SelectedIndex);
            }
            else
            {
                defineMixerWizard.EnableModularBB = false;
            }

            if (enabledUpConverterCheckBox.Checked)
            {
                defineMixerWizard.EnableUpConverter = true;
            }
            else
            {
                defineMixerWizard.EnableUpConverter = false;
            }

            IMixerWizardMeasurement m;

            // Copies each checkbox into the wizard. At the same time it tracks whether at least
            // one checked measurement fits the sweep type now stored in the wizard, for example
            // Input Match when set to frequency sweep.
            foreach(KeyValuePair<MTEnum.MixerMeasurementEnum,IMixerMeasurementSetup>pair in measurements)
            {
                m = defineMixerWizard.MeasurementSelected[pair.Key];
                m.IsSelected = pair.Value.Measurement.Checked;
                if ((pair.Value.Measurement.Checked)&&(IsMeasurementAppropForSweepType(pair.Key,defineMixerWizard.SweepType)))
                {
                    bOkToCallValidateSetup = true;
                }
            }

            // Writes the starting channel again here, because the wizard object may have been
            // replaced above.
            defineMixerWizard.StartingChannel = ChannelSelectedNum;

            // Update for inactive mixer wizard - Do this so when system ON is executed - the next possible setup is updated
            SystemControl.MixerController.InactiveMixerWizard.StartingChannel = ChannelSelectedNum;
            return bOkToCallValidateSetup;
        }

        /// <summary>
        /// Sets the Channel column text from channelSelectedNum and the six consecutive labels cha
        /// to chf. For example, starting at CH 3 in single-source mode puts input match and
        /// input-to-output isolation on CH 3 and forward conversion gain on CH 4. Output match and
        /// output-to-input isolation go on CH 5, reverse gain on CH 6, LO-to-output isolation and
        /// LO match on CH 7, and LO-to-input isolation on CH 8.
        /// </summary>
        private void updateChannelColumns()
        {
            string cha = "CH 1";
            string chb = "CH 2";
            string chc = "CH 3";
            string chd = "CH 4";
            string che = "CH 5";
            string chf = "CH 6";
            GetAppropriateChannelString(channelSelectedNum, ref cha, ref chb, ref chc, ref chd, ref che, ref chf);
            // The dual-source assignment follows the table layout that
            // UpdateMeasurementCheckBoxLocation builds. The first table's rows use cha to chc, the
            // output-side rows use chd and che, and the LO rows use chf. In both modes the
            // power-sweep measurements use cha and chb.
            if (DualSourceArchitecture)
            {
                inputMatchChannel.Text = cha;
                isolationInputToOutputChannel.Text = cha;
                conversionGainFowardChannel.Text = chb;
                isolationLOToInputChannel.Text = chc;
                isolationOutputToInputChannel.Text = chd;
                outputMatchChannel.Text = chd;
                conversionGainLossChannel.Text = che;
                LOMatchChannel.Text = chf;
                isolationLOToOutputChannel.Text = chf;
                conversionGainLossSweptLOChannel.Text = cha;
                compressionPoutVsPinChannel.Text = chb;
            }
            else
            {
                inputMatchChannel.Text = cha;
                isolationInputToOutputChannel.Text = cha;
                conversionGainFowardChannel.Text = chb;
                outputMatchChannel.Text = chc;
                isolationOutputToInputChannel.Text = chc;
                conversionGainLossChannel.Text = chd;
                isolationLOToOutputChannel.Text = che;
                LOMatchChannel.Text = che;
                isolationLOToInputChannel.Text = chf;
                conversionGainLossSweptLOChannel.Text = cha;
                compressionPoutVsPinChannel.Text = chb;
            }
        }

        /// <summary>
        /// Every write to the starting channel goes through this setter. The Channel columns are
        /// recomputed only when the value really changes. The button text and the StartingChannel
        /// of both wizards are written every time, so assigning the same value still brings them
        /// into step.
        /// </summary>
        private MTEnum.ChannelEnum ChannelSelectedNum
        {
            get { return channelSelectedNum; }
            set {
                // This compares against the backing field before it is updated, so
                // updateChannelColumns sees the new value in channelSelectedNum.
                if (value != channelSelectedNum)
                {
                    channelSelectedNum = value;
                    updateChannelColumns();
                }
                selectTraceBtn.Text = GetAppropriateChannelString(value);

                // This reads the getter, which by now returns value.
                defineMixerWizard.StartingChannel = ChannelSelectedNum;

                // Update for inactive mixer wizard - Do this so when system ON is executed - the next possible setup is updated
                SystemControl.MixerController.InactiveMixerWizard.StartingChannel = ChannelSelectedNum;
            }
        }

        /// <summary>
        /// Each of these adds one to the enum value of the previous channel, counting from
        /// channelSelectedNum. Unlike the six-label string helper, they do not wrap.
        /// </summary>
        private MTEnum.ChannelEnum SecondChannelNum
        {
            get { return channelSelectedNum + 1; }
        }
        private MTEnum.ChannelEnum ThirdChannelNum
        {
            get { return SecondChannelNum + 1; }
        }
        private MTEnum.ChannelEnum FourthChannelNum
        {
            get { return ThirdChannelNum + 1; }
        }
        private MTEnum.ChannelEnum FifthChannelNum
        {
            get { return FourthChannelNum + 1; }
        }
        private MTEnum.ChannelEnum SixthChannelNum
        {
            get { return FifthChannelNum + 1; }
        }

        private MTEnum.MixerValidStatus ErrMsg
        {
            get {return errMsg;}
            set {errMsg = value;}
        }

        private void SetConfig1()
        {
            if (defineMixerWizard.ConfigurationSelected[MTEnum.MixerConfigurationSel.Config1].IsSelected)
            {}
        }

        /// <summary>
        /// Copies defineMixerWizard into every control. It runs after a recall, after a change to
        /// the up-converter or dual-source setting, and from the base class through this override.
        /// The order matters. The dual-source check runs first because it may replace
        /// defineMixerWizard, and the modular-band list is rebuilt before an index is selected. The
        /// last call lays out the tables again and recomputes the channel labels.
        /// </summary>
        protected override void updateBaseLocalVariables()
        {

            // Is4PortSystem simply follows whether the external ports test set is on.
            if (SystemControl.Configuration.IsExternalPortsTestSetOn)
            {
                Is4PortSystem = true;
            }
            else
            {
                Is4PortSystem = false;
            }

            // The dual-source option is shown only when SecondSource_031 is present together with
            // either the active-measurement options or DirectAccessLoops_051. When it is hidden,
            // the controller is forced back to single source and the wizard is fetched again, so
            // the next line reads false.
            if ((SystemControl.Configuration.OptionsAvailable.SecondSource_031 && (SystemControl.Configuration.OptionsAvailable.ActiveMeasurementsOptionsAvailable || SystemControl.Configuration.OptionsAvailable.DirectAccessLoops_051)))
            {
                dualSourceArchitectureCheckBox.Visible = true;
            }
            else
            {
                dualSourceArchitectureCheckBox.Visible = false;
                SystemControl.MixerController.IsDualSourceArchitecture = false;
                defineMixerWizard = SystemControl.MixerController.DefineMixerWizard;
            }
            // If this changes the box, dualSourceArchitectureCheckBox_CheckedChanged runs and
            // calls this method again. In the nested call the box already matches the wizard, so
            // setting Checked raises no second event, and the nesting stops at one level.
            dualSourceArchitectureCheckBox.Checked = defineMixerWizard.DualSourceArchitecture;

            toolStripStatusLabel.ForeColor = Color.Green;
            toolStripStatusLabel.Text = " ";
            #region -- Create dictionary setup --
            // The dictionary is built only once, on the first call. Each measurement enum is tied
            // to its Response label, Format label, Channel label and checkbox. updateMT and the
            // loop below walk this map, so a measurement missing from it is never copied in either
            // direction.
            if (measurements == null)
            {
                measurements = new Dictionary<MTEnum.MixerMeasurementEnum, IMixerMeasurementSetup>();
                measurements.Add(MTEnum.MixerMeasurementEnum.MixerInputMatchMeas,new MixerMeasurementSetup(inputMatchResponse, inputMatchFormat, inputMatchChannel, inputMatchCheckBox));
                measurements.Add(MTEnum.MixerMeasurementEnum.MixerCompressionPoutVsPinMeas, new MixerMeasurementSetup(compressionPoutVsPinResponse, compressionPoutVsPinFormat, compressionPoutVsPinChannel, compressionPoutVsPinCheckBox));
                measurements.Add(MTEnum.MixerMeasurementEnum.MixerConversionGainLossFormdMeas, new MixerMeasurementSetup(conversionGainFowardResponse, conversionGainFowardFormat, conversionGainFowardChannel, conversionGainLossFowardCheckBox));
                measurements.Add(MTEnum.MixerMeasurementEnum.MixerConversionGainLossReverseMeas, new MixerMeasurementSetup(conversionGainLossResponse, conversionGainLossFormat, conversionGainLossChannel, conversionGainLossReverseCheckBox));
                measurements.Add(MTEnum.MixerMeasurementEnum.MixerConversionGainLossSweptLOMeas, new MixerMeasurementSetup(conversionGainLossSweptLOResponse, conversionGainLossSweptLOFormat, conversionGainLossSweptLOChannel, conversionGainLossSweptLOCheckBox));
                measurements.Add(MTEnum.MixerMeasurementEnum.MixerIsolationInputToOutMeas, new MixerMeasurementSetup(isolationInputToOutputResponse, isolationInputToOutputFormat, isolationInputToOutputChannel, isolationInputToOutputCheckBox));
                measurements.Add(MTEnum.MixerMeasurementEnum.MixerIsolationLOToInputMeas, new MixerMeasurementSetup(isolationLOToInputResponse, isolationLOToInputFormat, isolationLOToOutputChannel, isolationLOToInputCheckBox));
                measurements.Add(MTEnum.MixerMeasurementEnum.MixerIsolationLOToOutputMeas, new MixerMeasurementSetup(isolationLOToOutputResponse, isolationLOToOutputFormat, isolationLOToOutputChannel, isolationLOToOutputCheckBox));
                measurements.Add(MTEnum.MixerMeasurementEnum.MixerLOMatchMeas, new MixerMeasurementSetup(loMatchResponse, LOMatchFormat, LOMatchChannel, LOMatchCheckBox));
                measurements.Add(MTEnum.MixerMeasurementEnum.MixerIsolationOutputToInputMeas, new MixerMeasurementSetup(isolationOutputToInputResponse, isolationOutputToInputFormat, isolationOutputToInputChannel, isolationOutputToInputCheckBox));
                measurements.Add(MTEnum.MixerMeasurementEnum.MixerOutputMatchMeas, new MixerMeasurementSetup(outputMatchResponse, outputMatchFormat, outputMatchChannel, outputMatchCheckBox));
            }
            #endregion

            #region -- Update measurement UI values --
            // The band selector and its label are shown only when one of the four modular options
            // is present.
            if (SystemControl.Configuration.OptionsAvailable.ModularBB_080 ||
                SystemControl.Configuration.OptionsAvailable.ModularBB_084 ||
                SystemControl.Configuration.OptionsAvailable.Modular_082 ||
                SystemControl.Configuration.OptionsAvailable.ModularBB_086)
            {
                modBBSel.Visible = true;
                ModBBLabel.Visible = true;
            }
            else
            {
                modBBSel.Visible = false;
                ModBBLabel.Visible = false;
            }

            // The inherited flag is set before the list is rebuilt and an index is chosen. When
            // modBBSel_SelectedIndexChanged then runs for that index, it finds that the flag
            // already matches and writes nothing back.
            EnableModularBB = defineMixerWizard.EnableModularBB;
            UpdateModularBBLabels();
            // UpdateModularBBLabels always adds "Off" first, so the list is never empty at this
            // point.
            if (modBBSel.Items.Count > 0)
            {
                if (EnableModularBB == false)
                {
                    // Index 0 stands for Off. If the stored band maps to an entry that
                    // NeededToBeDisabled rejects, the change handler resets the index to 0 at
                    // once.
                    modBBSel.SelectedIndex = 0;
                }
                else
                {
                    modBBSel.SelectedIndex = GetIndexForModdBBSel(defineMixerWizard.ModularBandCfg);
                }
            }

            // The box is set before UpConverter is copied. If the value differs, the change
            // handler runs first: it reconfigures every configuration and calls this method again
            // before the next line.
            enabledUpConverterCheckBox.Checked = defineMixerWizard.EnableUpConverter;
            UpConverter = enabledUpConverterCheckBox.Checked;

            // The overridden setter checks the matching radio button, which shows the right panel.
            SweepType = defineMixerWizard.SweepType;
            // The setter also writes the button text and StartingChannel.
            ChannelSelectedNum = defineMixerWizard.StartingChannel;

            IMixerWizardMeasurement m;

            // Copies each measurement's selection and labels from the wizard. Setting Checked
            // raises that box's CheckedChanged handler, which recomputes the calibration
            // indicators and writes the same IsSelected value back. The channel text written here
            // is later replaced by updateChannelColumns, which runs inside
            // UpdateMeasurementCheckBoxLocation.
            foreach (KeyValuePair<MTEnum.MixerMeasurementEnum, IMixerMeasurementSetup> pair in measurements)
            {
                m = defineMixerWizard.MeasurementSelected[pair.Key];
                pair.Value.Measurement.Checked = m.IsSelected;
                pair.Value.Channel.Text = GetAppropriateChannelString(m.Channel);
                pair.Value.Response.Text = GetAppropriateResponseString(m.Response, m.Numerator, m.Denominator);
                pair.Value.Format.Text = GetAppropriateFormatString(m.Format);
            }
            #endregion

            InMixerSetup = false;
            // The rows are laid out from the checkbox, not from the wizard, although the two agree
            // after the assignment above.
            UpdateMeasurementCheckBoxLocation(dualSourceArchitectureCheckBox.Checked);
        }

        private AC_MiddleTierPublic.PostProcessing.IRFCalibrator MTcalibrator
        {
            get { return calibrator; }
            set { calibrator = value; }
        }
        AC_MiddleTierPublic.PostProcessing.IRFCalibrator calibrator = null;


        /// <summary>
        /// This is the default folder for saving and recalling: the system's DefaultData path plus
        /// "\Data". GetPathName and GetRecallPathName create it if it does not exist.
        /// </summary>
        private string DataPath
        {
            get
            {
                return (SystemControl.SystemPath.DefaultData + "\\Data");
            }
        }

        /// <summary>
        /// Starts at Channel_1, which matches the designer's "CH 1" button text until a stored
        /// starting channel is loaded.
        /// </summary>
        MTEnum.ChannelEnum channelSelectedNum = MTEnum.ChannelEnum.Channel_1;
        /// <summary>
        /// This stays null until the first updateBaseLocalVariables call.
        /// </summary>
        IDictionary<MTEnum.MixerMeasurementEnum, IMixerMeasurementSetup> measurements = null;


        /// <summary>
        /// Turns ErrMsg into the status bar text and colour, and shows a message box for most
        /// results. SetupOK shows a success box that adds the wizard's CalNeeded text. Each failure
        /// listed sets red text and shows an error box. A status that is not listed leaves the
        /// green "Configuring..." text from okButton_Click in place.
        /// </summary>
        private void UpdateStatusLabel()
        {

            switch (ErrMsg)
            {
                // This case only updates the status bar and shows no message box.
                case MTEnum.MixerValidStatus.PowerUnleveled:
                    {
                        toolStripStatusLabel.ForeColor = System.Drawing.Color.Red;
                        toolStripStatusLabel.Text = "Exception occurred in calculation. Could be system in badState.";

                        break;
                    }
                // Closing the dialog on success is left to okButton_Click. This method only
                // reports the result.
                case MTEnum.MixerValidStatus.SetupOK:
                    {
                        toolStripStatusLabel.ForeColor = System.Drawing.Color.Green;
                        toolStripStatusLabel.Text = "Setup completed and validated.  Please continue with the appropriate required measurements.";
                        System.Windows.Forms.MessageBox.Show(this,
                            "Setup completed and validated.  Please proceed with the appropriate measurement(s) and calibrations listed below." 
                            + Environment.NewLine + Environment.NewLine
                            + defineMixerWizard.CalNeeded,"Success",
                            System.Windows.Forms.MessageBoxButtons.OK,
                            System.Windows.Forms.MessageBoxIcon.Asterisk);
                        break;
                    }
                case MTEnum.MixerValidStatus.AddOnoutsideSourceRange:
                    {
                        toolStripStatusLabel.ForeColor = System.Drawing.Color.Red;
                        toolStripStatusLabel.Text = "Equation out of range.";
                        System.Windows.Forms.MessageBox.Show(this, "Equation out of range.  Please try again.", "Equation out of range",
                              System.Windows.Forms.MessageBoxButtons.OK,
                              System.Windows.Forms.MessageBoxIcon.Error);
                        break;
                    }
                case MTEnum.MixerValidStatus.ExtSrc1NotPresent:
                    {
                        toolStripStatusLabel.ForeColor = System.Drawing.Color.Red;
                        toolStripStatusLabel.Text = "External src 1 is not present.  Please ensure src is connected and turned on.";
                        System.Windows.Forms.MessageBox.Show(this, "External src 1 is not present.  Please ensure src is connected and turned on.", "Fail.",
                              System.Windows.Forms.MessageBoxButtons.OK,
                              System.Windows.Forms.MessageBoxIcon.Error);
                        break;

                    }
                case MTEnum.MixerValidStatus.ExtSrc2NotPresent:
                    {
                        toolStripStatusLabel.ForeColor = System.Drawing.Color.Red;
                        toolStripStatusLabel.Text = "External src 2 is not present.  Please ensure src is connected and turned on.";
                        System.Windows.Forms.MessageBox.Show(this, "External src 2 is not present.  Please ensure src is connected and turned on.", "Fail.",
                              System.Windows.Forms.MessageBoxButtons.OK,
                              System.Windows.Forms.MessageBoxIcon.Error);
                        break;

                    }
                case MTEnum.MixerValidStatus.ExtSrc3NotPresent:
                    {
                        toolStripStatusLabel.ForeColor = System.Drawing.Color.Red;
                        toolStripStatusLabel.Text = "External src 3 is not present.  Please ensure src is connected and turned on.";
                        System.Windows.Forms.MessageBox.Show(this, "External src 3 is not present.  Please ensure src is connected and turned on.", "Fail.",
                              System.Windows.Forms.MessageBoxButtons.OK,
                              System.Windows.Forms.MessageBoxIcon.Error);
                        break;

                    }
                case MTEnum.MixerValidStatus.ExtSrc4NotPresent:
                    {
                        toolStripStatusLabel.ForeColor = System.Drawing.Color.Red;
                        toolStripStatusLabel.Text = "External src 4 is not present.  Please ensure src is connected and turned on.";
                        System.Windows.Forms.MessageBox.Show(this, "External src 4 is not present.  Please ensure src is connected and turned on.", "Fail.",
                              System.Windows.Forms.MessageBoxButtons.OK,
                              System.Windows.Forms.MessageBoxIcon.Error);
                        break;

                    }
                case MTEnum.MixerValidStatus.IFfixedFreqOutOfRange:
                    {
                        toolStripStatusLabel.ForeColor = System.Drawing.Color.Red;
                        toolStripStatusLabel.Text = "IF frequencies set is out of range";
                        System.Windows.Forms.MessageBox.Show(this, "IF frequencies set is out of range.", "Fail.",
                               System.Windows.Forms.MessageBoxButtons.OK,
                               System.Windows.Forms.MessageBoxIcon.Error);

                        break;
                    }
                case MTEnum.MixerValidStatus.IFpwrOutOfRange:
                    {
                        toolStripStatusLabel.ForeColor = System.Drawing.Color.Red;
                        toolStripStatusLabel.Text = "IF power set is out of range";
                        System.Windows.Forms.MessageBox.Show(this, "IF power set is out of range.", "Fail.",
                               System.Windows.Forms.MessageBoxButtons.OK,
                               System.Windows.Forms.MessageBoxIcon.Error);

                        break;
                    }
                case MTEnum.MixerValidStatus.RFfixedFreqOutOfRange:
                    {
                        toolStripStatusLabel.ForeColor = System.Drawing.Color.Red;
                        toolStripStatusLabel.Text = "RF frequencies set is out of range";
                        System.Windows.Forms.MessageBox.Show(this, "RF frequencies set is out of range.", "Fail.",
                               System.Windows.Forms.MessageBoxButtons.OK,
                               System.Windows.Forms.MessageBoxIcon.Error);

                        break;
                    }
                case MTEnum.MixerValidStatus.RFpwrOutOfRange:
                    {
                        toolStripStatusLabel.ForeColor = System.Drawing.Color.Red;
                        toolStripStatusLabel.Text = "RF power set is out of range";
                        System.Windows.Forms.MessageBox.Show(this, "RF power set is out of range.", "Fail.",
                               System.Windows.Forms.MessageBoxButtons.OK,
                               System.Windows.Forms.MessageBoxIcon.Error);

                        break;
                    }
                case MTEnum.MixerValidStatus.LofixedFreqOutOfRange:
                    {
                        toolStripStatusLabel.ForeColor = System.Drawing.Color.Red;
                        toolStripStatusLabel.Text = "ILO frequencies set is out of range";
                        System.Windows.Forms.MessageBox.Show(this, "LO frequencies set is out of range.", "Fail.",
                               System.Windows.Forms.MessageBoxButtons.OK,
                               System.Windows.Forms.MessageBoxIcon.Error);

                        break;
                    }
                case MTEnum.MixerValidStatus.LopwrOutOfRange:
                    {
                        toolStripStatusLabel.ForeColor = System.Drawing.Color.Red;
                        toolStripStatusLabel.Text = "LO power set is out of range";
                        System.Windows.Forms.MessageBox.Show(this, "LO power set is out of range.", "Fail.",
                               System.Windows.Forms.MessageBoxButtons.OK,
                               System.Windows.Forms.MessageBoxIcon.Error);

                        break;
                    }
                case MTEnum.MixerValidStatus.RequiredPortNotSetup:
                    {
                        toolStripStatusLabel.ForeColor = System.Drawing.Color.Red;
                        toolStripStatusLabel.Text = "One or more port selection is invalid.";
                        System.Windows.Forms.MessageBox.Show(this, "One or more port selection is invalid.", "Fail.",
                               System.Windows.Forms.MessageBoxButtons.OK,
                               System.Windows.Forms.MessageBoxIcon.Error);

                        break;
                    }
                case MTEnum.MixerValidStatus.xAxisError:
                    {
                        toolStripStatusLabel.ForeColor = System.Drawing.Color.Red;
                        toolStripStatusLabel.Text = "Invalid x-axis chosen";
                        System.Windows.Forms.MessageBox.Show(this, "Invalid x-axis chosen", "Fail.",
                               System.Windows.Forms.MessageBoxButtons.OK,
                               System.Windows.Forms.MessageBoxIcon.Error);

                        break;
                    }
                // Both data-point range statuses share one message.
                case MTEnum.MixerValidStatus.datapoint0TooHigh:
                case MTEnum.MixerValidStatus.datapoint0TooLow:
                    {
                        toolStripStatusLabel.ForeColor = System.Drawing.Color.Red;
                        toolStripStatusLabel.Text = "Datapoint selected is out of min/max range.";
                        System.Windows.Forms.MessageBox.Show(this, "Datapoint selected is out of min/max range.", "Fail.",
                        System.Windows.Forms.MessageBoxButtons.OK,
                        System.Windows.Forms.MessageBoxIcon.Error);

                        break;
                    }
                case MTEnum.MixerValidStatus.isSetup2FixedFreqAndOneSwept:
                    {
                        toolStripStatusLabel.ForeColor = System.Drawing.Color.Red;
                        toolStripStatusLabel.Text = "Not allowed to have 2 fixed freq. and 1 swept.";
                        System.Windows.Forms.MessageBox.Show(this, "Not allowed to have 2 fixed freq. and 1 swept.", "Fail.",
                        System.Windows.Forms.MessageBoxButtons.OK,
                        System.Windows.Forms.MessageBoxIcon.Error);

                        break;
                    }

                case MTEnum.MixerValidStatus.RequiredAutoSelect:
                    {
                        toolStripStatusLabel.ForeColor = System.Drawing.Color.Red;
                        toolStripStatusLabel.Text = "# of Auto selection exceeds max. allowed.";
                        System.Windows.Forms.MessageBox.Show(this, "# of Auto selection exceeds maximum allowed.", "Fail.",
                        System.Windows.Forms.MessageBoxButtons.OK,
                        System.Windows.Forms.MessageBoxIcon.Error);

                        break;
                    }
                case MTEnum.MixerValidStatus.PortConfigNotPermitted:
                    {
                        toolStripStatusLabel.ForeColor = System.Drawing.Color.Red;
                        toolStripStatusLabel.Text = "Setup currently not supported.";
                        System.Windows.Forms.MessageBox.Show(this, "Setup currently not supported", "Fail.",
                        System.Windows.Forms.MessageBoxButtons.OK,
                        System.Windows.Forms.MessageBoxIcon.Error);

                        break;
                    }
                case MTEnum.MixerValidStatus.ExtSrcFailed:
                    {
                        toolStripStatusLabel.ForeColor = System.Drawing.Color.Red;
                        toolStripStatusLabel.Text = "Error when setting up external sources.";
                        System.Windows.Forms.MessageBox.Show(this, "Error when setting up external. source.", "Fail.",
                        System.Windows.Forms.MessageBoxButtons.OK,
                        System.Windows.Forms.MessageBoxIcon.Error);

                        break;
                    }
            }
            //Enable UI and redraw
            this.Enabled = true;
            this.Invalidate();
        }

        private void closeBtn_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// Handles Done. updateMT writes the controls into the wizard and reports whether any
        /// checked measurement fits the sweep type. If one does, RF calibration may be turned off
        /// on the affected channels, and then the setup is validated and reported. When no
        /// measurement fits, the user may choose to leave without validating.
        /// </summary>
        private void okButton_Click(object sender, EventArgs e)
        {
            // The "please wait" text is set and the form invalidated before the validation runs.
            toolStripStatusLabel.ForeColor = System.Drawing.Color.Green;
            toolStripStatusLabel.Text = "Configuring mixer setup...Please Wait...";
            this.Invalidate();

            bool bOkToCallValidateSetup = updateMT();

            if (bOkToCallValidateSetup)
            {
                // Collects the channels of the selected measurements that fit the sweep type and
                // have RF calibration on. Measurements that share a channel, such as input match
                // and input-to-output isolation, add that channel once each. Setting CalStatus to
                // false twice gives the same result.
                List<MTEnum.ChannelEnum> ch = new List<MTEnum.ChannelEnum>();
                foreach (KeyValuePair<MTEnum.MixerMeasurementEnum, IMixerWizardMeasurement> pair in defineMixerWizard.MeasurementSelected)
                {
                    if ((pair.Value.IsSelected)&&(IsMeasurementAppropForSweepType(pair.Key, defineMixerWizard.SweepType)))
                    {
                        if (SystemControl.ChannelCollection[pair.Value.Channel].TransmisionReflection.RFCalibrator.CalStatus)
                        {
                            ch.Add(pair.Value.Channel);
                        }
                    }
                }


                if (ch.Count > 0)
                {
                    DialogResult dr1 = System.Windows.Forms.MessageBox.Show(this,
                    "RF cal is currently active for some channels.  Do you want to turn off rf calibration" + Environment.NewLine + "before proceeding to perform validation?", "RF Cal Active",
                    System.Windows.Forms.MessageBoxButtons.YesNo,
                    System.Windows.Forms.MessageBoxIcon.Question);
                    // Choosing No leaves calibration on, and validation still goes ahead.
                    if (dr1 == DialogResult.Yes)
                    {
                        foreach (MTEnum.ChannelEnum chan in ch)
                        {
                            SystemControl.ChannelCollection[chan].TransmisionReflection.RFCalibrator.CalStatus = false;
                        }
                    }
                }
                // The validation result is stored before reporting, because UpdateStatusLabel
                // reads ErrMsg and takes no argument.
                ErrMsg = defineMixerWizard.ConfigureAndValidateSetup();
                // If this code runs off the UI thread, the report is sent to the UI thread with
                // Invoke, because it changes controls and shows message boxes.
                if (this.InvokeRequired)
                    this.Invoke(new MethodInvoker(UpdateStatusLabel));
                else
                    UpdateStatusLabel();

                // Only SetupOK sets SendCommit and closes the dialog. Any other status leaves the
                // dialog open so the user can correct the setup.
                if (ErrMsg == MTEnum.MixerValidStatus.SetupOK)
                {
                    SendCommit = true;
                    Close();
                }
            }
            else
            {
                // This path is reached when nothing is selected, or when only measurements for the
                // other sweep type are checked.
                toolStripStatusLabel.ForeColor = System.Drawing.Color.Green;
                toolStripStatusLabel.Text = "No Measuremenent has been selected for selected Sweep Type.";
                this.Invalidate();
                DialogResult dr1 = System.Windows.Forms.MessageBox.Show(this,
             "No Measurements has been selected for selected Sweep Type.  Proceed to Exit??", "No Measurements",
                     System.Windows.Forms.MessageBoxButtons.YesNo,
                 System.Windows.Forms.MessageBoxIcon.Question);
                if (dr1 == DialogResult.Yes)
                {
                    Close();
                }
            }
        }

        /// <summary>
        /// Both radio buttons share this handler, so one switch can run it more than once. It reads
        /// frequencySweepSel.Checked rather than sender, so each run writes the state at that
        /// moment. It writes base.SweepType rather than the overridden property, because the
        /// override would check the radio buttons again.
        /// </summary>
        private void sweepSel_CheckedChanged(object sender, EventArgs e)
        {
            if (frequencySweepSel.Checked)
            {
                frequencySweepPanel.Visible = true;
                powerSweepPanel.Visible = false;
                base.SweepType = MTEnum.SweepTypeEnum.FrequencySweep;
                defineMixerWizard.SweepType = MTEnum.SweepTypeEnum.FrequencySweep;
                SystemControl.MixerController.InactiveMixerWizard.SweepType = MTEnum.SweepTypeEnum.FrequencySweep;
            }
            else
            {
                frequencySweepPanel.Visible = false;
                powerSweepPanel.Visible = true;
                base.SweepType = MTEnum.SweepTypeEnum.PowerSweep;
                defineMixerWizard.SweepType = MTEnum.SweepTypeEnum.PowerSweep;
                SystemControl.MixerController.InactiveMixerWizard.SweepType = MTEnum.SweepTypeEnum.PowerSweep;
            }
        }

        /// <summary>
        /// The channel dialog opens at the current channel. Its ChannelSelected value then goes
        /// through the ChannelSelectedNum setter, which updates the columns, the button text and
        /// both wizards.
        /// </summary>
        private void selectChannelBtn_Click(object sender, EventArgs e)
        {
            DialogResult result = DialogResult.None;

            ChannelSelectionDlg trDlg = new ChannelSelectionDlg(SystemControl.ColorConfig, channelSelectedNum);

            result = trDlg.ShowDialog();

            ChannelSelectedNum = trDlg.ChannelSelected;
        }

        /// <summary>
        /// Each Setup button follows the same order. It records which configuration is being
        /// edited, then flushes the controls with updateMT so the next dialog sees the current
        /// selections. It then hides this form, switches to the dialog named by subDialogName, and
        /// shows this form again once changeDialog_Click returns.
        /// </summary>
        private void config1NextBtn_Click(object sender, EventArgs e)
        {
            CurrentConfigSelected = MTEnum.MixerConfigurationSel.Config1;
            updateMT();
            Visible = false;
            subDialogName = "MixerConfiguration1Setup";
            changeDialog_Click(sender, e);
            Visible = true;
        }

        private void config2NextBtn_Click(object sender, EventArgs e)
        {
            CurrentConfigSelected = MTEnum.MixerConfigurationSel.Config2;
            updateMT();
            Visible = false;
            subDialogName = "MixerConfiguration2Setup";
            changeDialog_Click(sender, e);
            Visible = true;
        }

        private void config3NextBtn_Click(object sender, EventArgs e)
        {
            CurrentConfigSelected = MTEnum.MixerConfigurationSel.Config3;
            updateMT();
            this.Visible = false;
            // In dual-source mode, configuration 3 holds the LO match and LO-to-output rows, so a
            // different setup dialog is named.
            if (DualSourceArchitecture)
                subDialogName = "MixerConfiguration3ASetup";
            else
                subDialogName = "MixerConfiguration3Setup";
            changeDialog_Click(sender, e);
            this.Visible = true;
        }

        private void config1PwrSweepNextBtn_Click(object sender, EventArgs e)
        {
            CurrentConfigSelected = MTEnum.MixerConfigurationSel.Config1Pwr;
            updateMT();
            Visible = false;
            subDialogName = "MixerConfiguration1PowerSweepSetup";
            changeDialog_Click(sender, e);
            Visible = true;
        }

        private void config2PwrSweepNextBtn_Click(object sender, EventArgs e)
        {
            CurrentConfigSelected = MTEnum.MixerConfigurationSel.Config2Pwr;
            updateMT();
            Visible = false;
            subDialogName = "MixerConfiguration2PowerSweepSetup";
            changeDialog_Click(sender, e);
            Visible = true;
        }

        /// <summary>
        /// The calibration checkboxes are disabled in the designer, so they work only as
        /// indicators, and this method sets them from the selected measurements. In frequency
        /// sweep, reflection and isolation measurements require S-parameter calibration, and
        /// conversion gain requires power and mixer-match calibration. In power sweep, either power
        /// measurement requires both calibrations. The indicators on the hidden panel are left as
        /// they were.
        /// </summary>
        private void CheckIfNeedToEnableCal()
        {
            if (frequencySweepSel.Checked)
            {
                if (CheckIfNeedToEnableSParamCal())
                {
                    sParameterCalCheckBox.Checked = true;
                }
                else
                {
                    sParameterCalCheckBox.Checked = false;
                }

                if (CheckIfNeedToEnableFlatnessCal())
                {
                    freqSwpFlatTestCalibrationCheckBox.Checked = true;
                }
                else
                {
                    freqSwpFlatTestCalibrationCheckBox.Checked = false;
                }

                if (CheckIfNeedToEnableMixerMatchCal())
                {
                    freqSwpMixerMatchCalCheckBox.Checked = true;
                }
                else
                {
                    freqSwpMixerMatchCalCheckBox.Checked = false;
                }
            }
            else
            {

                if (CheckIfNeedToEnableMixerMatchCal())
                {
                    mixerMatchPowerSwpCalCheckBox.Checked = true;
                }
                else
                {
                    mixerMatchPowerSwpCalCheckBox.Checked = false;
                }


                if (CheckIfNeedToEnableLinearCal())
                {
                    linearPowerCalCheckBox.Checked = true;
                }
                else
                {
                    linearPowerCalCheckBox.Checked = false;
                }
            }
        }

        /// <summary>
        /// Each of these helpers tests powerSweepSel itself, so it gives the right answer even when
        /// called outside CheckIfNeedToEnableCal. S-parameter calibration is needed for any checked
        /// reflection or isolation row, including the LO rows.
        /// </summary>
        private bool CheckIfNeedToEnableSParamCal()
        {
            bool needCal = false;
            if (powerSweepSel.Checked)
            {
                needCal = false;
            }
            else
            {
                if (inputMatchCheckBox.Checked || isolationInputToOutputCheckBox.Checked ||
                    outputMatchCheckBox.Checked || isolationOutputToInputCheckBox.Checked ||
                    isolationLOToInputCheckBox.Checked || isolationLOToOutputCheckBox.Checked ||
                    LOMatchCheckBox.Checked)
                    needCal = true;
            }
            return needCal;
        }

        /// <summary>
        /// The power calibration indicator on the frequency sweep panel is set only when forward or
        /// reverse conversion gain is checked.
        /// </summary>
        private bool CheckIfNeedToEnableFlatnessCal()
        {
            bool needCal = false;
            if (powerSweepSel.Checked)
            {
                needCal = false;
            }
            else
            {
                if (conversionGainLossFowardCheckBox.Checked || conversionGainLossReverseCheckBox.Checked)
                    needCal = true;
            }

            return needCal;
        }

        /// <summary>
        /// This one is shared by both panels, with a different set of triggering measurements for
        /// each sweep type.
        /// </summary>
        private bool CheckIfNeedToEnableMixerMatchCal()
        {
            bool needCal = false;
            if (powerSweepSel.Checked)
            {
                if (conversionGainLossSweptLOCheckBox.Checked || compressionPoutVsPinCheckBox.Checked)
                    needCal = true;
            }
            else
            {
                if (conversionGainLossFowardCheckBox.Checked || conversionGainLossReverseCheckBox.Checked)
                    needCal = true;
            }

            return needCal;
            
        }

        /// <summary>
        /// Always returns false in frequency sweep, because that panel has no matching indicator.
        /// </summary>
        private bool CheckIfNeedToEnableLinearCal()
        {
            bool needCal = false;
            if (powerSweepSel.Checked)
            {
                if (conversionGainLossSweptLOCheckBox.Checked || compressionPoutVsPinCheckBox.Checked)
                {
                    needCal = true;
                }
            }
            return needCal;
        }

        /// <summary>
        /// Returns exactly the checked state of the swept-LO conversion gain box.
        /// </summary>
        private bool CheckIfNeedToEnableConfig1PwrSweepNextBtn()
        {
            if (conversionGainLossSweptLOCheckBox.Checked)
                return true;
            else
                return false;
        }

        /// <summary>
        /// Returns exactly the checked state of the compression box.
        /// </summary>
        private bool CheckIfNeedToEnableConfig2PwrSweepNextBtn()
        {
            if (compressionPoutVsPinCheckBox.Checked)
                return true;
            else
                return false;
        }

        /// <summary>
        /// Each checkbox handler recomputes the calibration indicators and writes its own
        /// IsSelected into the wizard at once. Selections therefore reach the wizard even before
        /// updateMT runs, for example when a recall or up-converter change reloads the controls.
        /// </summary>
        private void inputMatchCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            CheckIfNeedToEnableCal();
            defineMixerWizard.MeasurementSelected[MTEnum.MixerMeasurementEnum.MixerInputMatchMeas].IsSelected = inputMatchCheckBox.Checked;
        }

        private void isolationInputToOutputCheckBox_CheckedChanged(object sender, EventArgs e)
        {
           CheckIfNeedToEnableCal();
           defineMixerWizard.MeasurementSelected[MTEnum.MixerMeasurementEnum.MixerIsolationInputToOutMeas].IsSelected = isolationInputToOutputCheckBox.Checked;
        }

        private void conversionGainLossFowardCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            CheckIfNeedToEnableCal();
            defineMixerWizard.MeasurementSelected[MTEnum.MixerMeasurementEnum.MixerConversionGainLossFormdMeas].IsSelected = conversionGainLossFowardCheckBox.Checked;
        }

        private void outputMatchCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            CheckIfNeedToEnableCal();
            defineMixerWizard.MeasurementSelected[MTEnum.MixerMeasurementEnum.MixerOutputMatchMeas].IsSelected = outputMatchCheckBox.Checked;
        }

        private void isolationOutputToInputCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            CheckIfNeedToEnableCal();
            defineMixerWizard.MeasurementSelected[MTEnum.MixerMeasurementEnum.MixerIsolationOutputToInputMeas].IsSelected = isolationOutputToInputCheckBox.Checked;
        }

        private void conversionGainLossReverseCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            CheckIfNeedToEnableCal();
            defineMixerWizard.MeasurementSelected[MTEnum.MixerMeasurementEnum.MixerConversionGainLossReverseMeas].IsSelected = conversionGainLossReverseCheckBox.Checked;
        }

        private void isolationLOToOutputCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            CheckIfNeedToEnableCal();
            defineMixerWizard.MeasurementSelected[MTEnum.MixerMeasurementEnum.MixerIsolationLOToOutputMeas].IsSelected = isolationLOToOutputCheckBox.Checked;
        }

        private void LOMatchCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            CheckIfNeedToEnableCal();
            defineMixerWizard.MeasurementSelected[MTEnum.MixerMeasurementEnum.MixerLOMatchMeas].IsSelected = LOMatchCheckBox.Checked;
        }

        private void isolationLOToInputCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            CheckIfNeedToEnableCal();
            defineMixerWizard.MeasurementSelected[MTEnum.MixerMeasurementEnum.MixerIsolationLOToInputMeas].IsSelected = isolationLOToInputCheckBox.Checked;
        }

        /// <summary>
        /// This handler belongs to the swept-LO conversion gain box in the first power-sweep table.
        /// </summary>
        private void config1PwrSweepCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            CheckIfNeedToEnableCal();
            defineMixerWizard.MeasurementSelected[MTEnum.MixerMeasurementEnum.MixerConversionGainLossSweptLOMeas].IsSelected = conversionGainLossSweptLOCheckBox.Checked;
        }

        /// <summary>
        /// This handler belongs to the compression box in the second power-sweep table.
        /// </summary>
        private void config2PwrSweepCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            CheckIfNeedToEnableCal();
            defineMixerWizard.MeasurementSelected[MTEnum.MixerMeasurementEnum.MixerCompressionPoutVsPinMeas].IsSelected = compressionPoutVsPinCheckBox.Checked;
        }

        /// <summary>
        /// updateBaseLocalVariables sets this box in code, so the inequality guard stops the nested
        /// run from doing the work again. The compression label switches between swept RF and swept
        /// IF. Every configuration in the wizard is reconfigured, and then all the controls are
        /// refreshed from the wizard.
        /// </summary>
        private void enabledUpConverterCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            if (UpConverter != enabledUpConverterCheckBox.Checked)
            {
                UpConverter = enabledUpConverterCheckBox.Checked;
                if (enabledUpConverterCheckBox.Checked)
                {
                    compressionPoutVsPinCheckBox.Text = "Compression (Pout versus Pin, Swept IF)";
                    defineMixerWizard.EnableUpConverter = true;
                    SystemControl.MixerController.InactiveMixerWizard.EnableUpConverter = true;
                }
                else
                {
                    compressionPoutVsPinCheckBox.Text = "Compression (Pout versus Pin, Swept RF)";
                    defineMixerWizard.EnableUpConverter = false;
                    SystemControl.MixerController.InactiveMixerWizard.EnableUpConverter = false;
                }

                foreach (KeyValuePair<MTEnum.MixerConfigurationSel, IMixerWizardConfigurationSetup> pair in defineMixerWizard.ConfigurationSelected)
                {
                    defineMixerWizard.ConfigurationSelected[pair.Key].ReconfigureSetup();
                }
                updateBaseLocalVariables();
            }
        }

        /// <summary>
        /// Rebuilds the three frequency-sweep tables for the chosen architecture, using the same
        /// control instances. In dual-source mode the first table gets the input-side rows plus
        /// LO-to-input isolation, the second gets the output-side rows, and the third gets LO match
        /// and LO-to-output isolation. In single-source mode the first table holds the seven RF/IF
        /// rows, the second the LO-to-output and LO match rows, and the third LO-to-input
        /// isolation.
        /// </summary>
        private void UpdateMeasurementCheckBoxLocation(bool isDualSourceArchitecture)
        {
            // Layout is suspended on all three tables, so the many Add calls below run without
            // recalculating the layout each time.
            config1TableLayoutPanel.SuspendLayout();

            config2TableLayoutPanel.SuspendLayout();

            tableLayoutPanel1.SuspendLayout();

            // Clear only takes the controls out of the tables. The fields still refer to them,
            // which is why the same instances can be added again below.
            config1TableLayoutPanel.Controls.Clear();
            config2TableLayoutPanel.Controls.Clear();
            tableLayoutPanel1.Controls.Clear();

            // The channel text follows the inherited DualSourceArchitecture flag, while the rows
            // are placed according to the isDualSourceArchitecture argument.
            updateChannelColumns();
            if (isDualSourceArchitecture)
            {
                config1TableLayoutPanel.Controls.Add(config1MeasurementLO, 0, 0);
                config1TableLayoutPanel.Controls.Add(config1ResponseLO, 1, 0);
                config1TableLayoutPanel.Controls.Add(config1FormatLO, 2, 0);
                config1TableLayoutPanel.Controls.Add(config1ChannelLO, 3, 0);
                config1TableLayoutPanel.Controls.Add(inputMatchCheckBox, 0, 1);
                config1TableLayoutPanel.Controls.Add(inputMatchResponse, 1, 1);
                config1TableLayoutPanel.Controls.Add(inputMatchFormat, 2, 1);
                config1TableLayoutPanel.Controls.Add(inputMatchChannel, 3, 1);
                config1TableLayoutPanel.Controls.Add(isolationInputToOutputCheckBox, 0, 2);
                config1TableLayoutPanel.Controls.Add(isolationInputToOutputResponse, 1, 2);
                config1TableLayoutPanel.Controls.Add(isolationInputToOutputFormat, 2, 2);
                config1TableLayoutPanel.Controls.Add(isolationInputToOutputChannel, 3, 2);
                config1TableLayoutPanel.Controls.Add(conversionGainLossFowardCheckBox, 0, 3);
                config1TableLayoutPanel.Controls.Add(conversionGainFowardResponse, 1, 3);
                config1TableLayoutPanel.Controls.Add(conversionGainFowardFormat, 2, 3);
                config1TableLayoutPanel.Controls.Add(conversionGainFowardChannel, 3, 3);
                config1TableLayoutPanel.Controls.Add(isolationLOToInputCheckBox, 0, 4);
                config1TableLayoutPanel.Controls.Add(isolationLOToInputResponse, 1, 4);
                config1TableLayoutPanel.Controls.Add(isolationLOToInputFormat, 2, 4);
                config1TableLayoutPanel.Controls.Add(isolationLOToInputChannel, 3, 4);

                // Empty labels pad the trailing rows that these measurements no longer fill in
                // dual-source mode.
                config1TableLayoutPanel.Controls.Add(new Label(), 0, 5);
                config1TableLayoutPanel.Controls.Add(new Label(), 0, 6);

                config2TableLayoutPanel.Controls.Add(config2ResponseLO, 1, 0);
                config2TableLayoutPanel.Controls.Add(config2MeasurementLO, 0, 0);
                config2TableLayoutPanel.Controls.Add(config2FormatLO, 2, 0);
                config2TableLayoutPanel.Controls.Add(config2ChannelLO, 3, 0);
                config2TableLayoutPanel.Controls.Add(isolationOutputToInputCheckBox, 0, 1);
                config2TableLayoutPanel.Controls.Add(isolationOutputToInputResponse, 1, 1);
                config2TableLayoutPanel.Controls.Add(isolationOutputToInputFormat, 2, 1);
                config2TableLayoutPanel.Controls.Add(isolationOutputToInputChannel, 3, 1);
                config2TableLayoutPanel.Controls.Add(outputMatchCheckBox, 0, 2);
                config2TableLayoutPanel.Controls.Add(outputMatchResponse, 1, 2);
                config2TableLayoutPanel.Controls.Add(outputMatchFormat, 2, 2);
                config2TableLayoutPanel.Controls.Add(outputMatchChannel, 3, 2);
                config2TableLayoutPanel.Controls.Add(conversionGainLossReverseCheckBox, 0, 3);
                config2TableLayoutPanel.Controls.Add(conversionGainLossResponse, 1, 3);
                config2TableLayoutPanel.Controls.Add(conversionGainLossFormat, 2, 3);
                config2TableLayoutPanel.Controls.Add(conversionGainLossChannel, 3, 3);

                tableLayoutPanel1.Controls.Add(config3ResponseLO, 1, 0);
                tableLayoutPanel1.Controls.Add(config3MeasurementLO, 0, 0);
                tableLayoutPanel1.Controls.Add(config3FormatLO, 2, 0);
                tableLayoutPanel1.Controls.Add(config3ChannelLO, 3, 0);
                tableLayoutPanel1.Controls.Add(LOMatchCheckBox, 0, 1);
                tableLayoutPanel1.Controls.Add(loMatchResponse, 1, 1);
                tableLayoutPanel1.Controls.Add(LOMatchFormat, 2, 1);
                tableLayoutPanel1.Controls.Add(LOMatchChannel, 3, 1);
                tableLayoutPanel1.Controls.Add(isolationLOToOutputCheckBox, 0, 2);
                tableLayoutPanel1.Controls.Add(isolationLOToOutputResponse, 1, 2);
                tableLayoutPanel1.Controls.Add(isolationLOToOutputFormat, 2, 2);
                tableLayoutPanel1.Controls.Add(isolationLOToOutputChannel, 3, 2);
            }
            else
            {
                config1TableLayoutPanel.Controls.Add(config1MeasurementLO, 0, 0);
                config1TableLayoutPanel.Controls.Add(config1ResponseLO, 1, 0);
                config1TableLayoutPanel.Controls.Add(config1FormatLO, 2, 0);
                config1TableLayoutPanel.Controls.Add(config1ChannelLO, 3, 0);
                config1TableLayoutPanel.Controls.Add(inputMatchCheckBox, 0, 1);
                config1TableLayoutPanel.Controls.Add(inputMatchResponse, 1, 1);
                config1TableLayoutPanel.Controls.Add(inputMatchFormat, 2, 1);
                config1TableLayoutPanel.Controls.Add(inputMatchChannel, 3, 1);
                config1TableLayoutPanel.Controls.Add(isolationInputToOutputCheckBox, 0, 2);
                config1TableLayoutPanel.Controls.Add(isolationInputToOutputResponse, 1, 2);
                config1TableLayoutPanel.Controls.Add(isolationInputToOutputFormat, 2, 2);
                config1TableLayoutPanel.Controls.Add(isolationInputToOutputChannel, 3, 2);
                config1TableLayoutPanel.Controls.Add(conversionGainLossFowardCheckBox, 0, 3);
                config1TableLayoutPanel.Controls.Add(conversionGainFowardResponse, 1, 3);
                config1TableLayoutPanel.Controls.Add(conversionGainFowardFormat, 2, 3);
                config1TableLayoutPanel.Controls.Add(conversionGainFowardChannel, 3, 3);
                config1TableLayoutPanel.Controls.Add(outputMatchCheckBox, 0, 4);
                config1TableLayoutPanel.Controls.Add(outputMatchResponse, 1, 4);
                config1TableLayoutPanel.Controls.Add(outputMatchFormat, 2, 4);
                config1TableLayoutPanel.Controls.Add(outputMatchChannel, 3, 4);
                config1TableLayoutPanel.Controls.Add(isolationOutputToInputCheckBox, 0, 5);
                config1TableLayoutPanel.Controls.Add(isolationOutputToInputResponse, 1, 5);
                config1TableLayoutPanel.Controls.Add(isolationOutputToInputFormat, 2, 5);
                config1TableLayoutPanel.Controls.Add(isolationOutputToInputChannel, 3, 5);
                config1TableLayoutPanel.Controls.Add(conversionGainLossReverseCheckBox, 0, 6);
                config1TableLayoutPanel.Controls.Add(conversionGainLossResponse, 1, 6);
                config1TableLayoutPanel.Controls.Add(conversionGainLossFormat, 2, 6);
                config1TableLayoutPanel.Controls.Add(conversionGainLossChannel, 3, 6);

                config2TableLayoutPanel.Controls.Add(config2MeasurementLO, 0, 0);
                config2TableLayoutPanel.Controls.Add(config2ResponseLO, 1, 0);
                config2TableLayoutPanel.Controls.Add(config2FormatLO, 2, 0);
                config2TableLayoutPanel.Controls.Add(config2ChannelLO, 3, 0);
                config2TableLayoutPanel.Controls.Add(isolationLOToOutputCheckBox, 0, 1);
                config2TableLayoutPanel.Controls.Add(isolationLOToOutputResponse, 1, 1);
                config2TableLayoutPanel.Controls.Add(isolationLOToOutputFormat, 2, 1);
                config2TableLayoutPanel.Controls.Add(isolationLOToOutputChannel, 3, 1);
                config2TableLayoutPanel.Controls.Add(LOMatchCheckBox, 0, 2);
                config2TableLayoutPanel.Controls.Add(loMatchResponse, 1, 2);
                config2TableLayoutPanel.Controls.Add(LOMatchFormat, 2, 2);
                config2TableLayoutPanel.Controls.Add(LOMatchChannel, 3, 2);

                // The single-source layout pads the fourth row of the second table with an empty
                // label.
                config2TableLayoutPanel.Controls.Add(new Label(), 0, 3);

                tableLayoutPanel1.Controls.Add(config3MeasurementLO, 0, 0);
                tableLayoutPanel1.Controls.Add(config3ResponseLO, 1, 0);
                tableLayoutPanel1.Controls.Add(config3FormatLO, 2, 0);
                tableLayoutPanel1.Controls.Add(config3ChannelLO, 3, 0);
                tableLayoutPanel1.Controls.Add(isolationLOToInputCheckBox, 0, 1);
                tableLayoutPanel1.Controls.Add(isolationLOToInputResponse, 1, 1);
                tableLayoutPanel1.Controls.Add(isolationLOToInputFormat, 2, 1);
                tableLayoutPanel1.Controls.Add(isolationLOToInputChannel, 3, 1);

                tableLayoutPanel1.Controls.Add(new Label(), 0, 2);
            }

            config1TableLayoutPanel.ResumeLayout();

            config2TableLayoutPanel.ResumeLayout();
            
            tableLayoutPanel1.ResumeLayout();
        }

        /// <summary>
        /// When the box differs from the wizard, this updates the inherited flag and the
        /// controller, then fetches the wizard again. The controls are then always reloaded from
        /// the wizard, whose selections may differ from the previous one. When
        /// updateBaseLocalVariables itself changes the box, the two already agree, so only the
        /// reload runs.
        /// </summary>
        private void dualSourceArchitectureCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            if (defineMixerWizard.DualSourceArchitecture != dualSourceArchitectureCheckBox.Checked)
            {
                DualSourceArchitecture = dualSourceArchitectureCheckBox.Checked;

                SystemControl.MixerController.IsDualSourceArchitecture = dualSourceArchitectureCheckBox.Checked;
                defineMixerWizard = SystemControl.MixerController.DefineMixerWizard;
            }
            updateBaseLocalVariables();
        }
        private void DisplayOnScreenKeyboard()
        {
            OnScreenKeyBoardWrapper.Instance.DisplayKeyboard();
        }


        private void CloseOnScreenKeyboard()
        {
            OnScreenKeyBoardWrapper.Instance.CloseKeyBoard();
        }

        /// <summary>
        /// Asks for a file to recall. It creates DataPath if needed and starts in lastDirectory,
        /// which is static and so shared by every instance of the dialog. If lastDirectory is unset
        /// or deleted, it falls back to DataPath. It returns false only when the user cancels. An
        /// exception is logged and leaves pathName and success as they were.
        /// </summary>
        private bool GetRecallPathName(string title, string filterStr, ref string pathName)
        {
            bool success = true;
            try
            {
                if (!Directory.Exists(DataPath))
                {
                    Directory.CreateDirectory(DataPath);
                }

                if (lastDirectory == null || !Directory.Exists(lastDirectory))
                {
                    lastDirectory = DataPath;
                }

                recallDialog.InitialDirectory = lastDirectory;

                recallDialog.Title = title;
                recallDialog.FileName = "";

                recallDialog.Filter = filterStr;
                recallDialog.FilterIndex = 2;
                recallDialog.RestoreDirectory = true;

                if (recallDialog.ShowDialog() == DialogResult.OK)
                {
                    pathName = recallDialog.FileName;
                    // Saves the folder of the chosen file so the next save or recall starts there.
                    HelperClass.SetLastDirectoryPath(recallDialog.FileName,ref lastDirectory);
                }
                else
                {
                    success = false;
                }
            }
            catch (Exception ex)
            {
                WriteErrorToEventLog("Error in recalling.",ex);
            }
            return success;
        }

        /// <summary>
        /// Asks for a file name to save to. The on-screen keyboard is shown for typing and closed
        /// in finally, whether the save succeeds, is cancelled or throws. An IOException is shown
        /// to the user, and any other exception is logged. In both cases success stays true.
        /// </summary>
        private bool GetPathName(string title, string filterStr, ref string pathName, string initialFileName)
        {
            bool success = true;

            try
            {
                DisplayOnScreenKeyboard();
                saveDialog.Title = title;  
                if (!Directory.Exists(DataPath))
                {
                    Directory.CreateDirectory(DataPath);
                }

                if (lastDirectory == null || !Directory.Exists(lastDirectory))
                {
                    lastDirectory = DataPath;
                }

                saveDialog.InitialDirectory = lastDirectory;

                saveDialog.FileName = initialFileName;

                saveDialog.Filter = filterStr;
                saveDialog.FilterIndex = 2;
                saveDialog.RestoreDirectory = true;

                if (saveDialog.ShowDialog() == DialogResult.OK)
                {
                    // The extension is added only when ".mwzd" appears nowhere in the name.
                    // "setup" becomes "setup.mwzd", but "setup.mwzd.old" is left as it is.
                    if (!saveDialog.FileName.Contains(".mwzd"))
                    {
                        saveDialog.FileName += ".mwzd";
                    }
                    pathName = saveDialog.FileName;
                    HelperClass.SetLastDirectoryPath(saveDialog.FileName,ref lastDirectory);
                }
                else
                {
                    success = false;
                }
            }
            catch (IOException io)
            {
                MessageBox.Show(this, io.Message, "", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            catch (Exception ex)
            {
                WriteErrorToEventLog("Error in saving.", ex);
            }
            finally
            {
                CloseOnScreenKeyboard();
            }
            return success;
        }
        private void ShowUnsuccesfullSave(string infoStr)
        {
            System.Windows.Forms.MessageBox.Show(this, infoStr, "File may be invalid", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
        }
        private void ShowSuccesfullSave(string infoStr)
        {
            System.Windows.Forms.MessageBox.Show(this, infoStr, "File saved successfully.", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Information);
        }
        private void ShowUnsuccesfullRecall(string infoStr)
        {
            System.Windows.Forms.MessageBox.Show(this, infoStr, "Recall Unsuccessful!", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
        }
        private void ShowSuccesfullRecall(string infoStr)
        {
            System.Windows.Forms.MessageBox.Show(this, infoStr, "Recall Success.", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Information);
        }


        /// <summary>
        /// The designer declares saveDialog and recallDialog but never creates them, so each click
        /// handler creates its dialog on first use. The dialog then stays on the instance for later
        /// clicks.
        /// </summary>
        private void saveBtn_Click(object sender, EventArgs e)
        {
            if (null == saveDialog)
            {
                saveDialog = new System.Windows.Forms.SaveFileDialog();
            }

            string pathName = "";
            bool success = false;

            success = GetPathName("Save MixerWizard Setup", "(MixerWizard Setup Files)(*.mwzd)|*.mwzd", ref pathName, "MixerWizard.mwzd");
            if (success)
            {
                // The wizard writes the file. A false result shows the failure box and leaves the
                // current setup unchanged.
                success = defineMixerWizard.SaveSetup(pathName);
                if (false == success)
                {
                    ShowUnsuccesfullSave("MixerWizard Setup was not saved successfully.");
                }
                else
                {
                    ShowSuccesfullSave("Setup saved successfully.");
                }
            }
        }

        /// <summary>
        /// Recalls a setup file. The dual-source checkbox is brought in line with the file before
        /// RecallSetup runs. Changing it runs its handler, which switches the controller's
        /// architecture and fetches the wizard again, so the file is loaded into the matching
        /// wizard. Afterwards updateBaseLocalVariables shows the recalled values. They are applied
        /// only when the user presses Done.
        /// </summary>
        private void recallBtn_Click(object sender, EventArgs e)
        {
            if (null == recallDialog)
            {
                recallDialog = new System.Windows.Forms.OpenFileDialog();
            }

            string pathName = "";
            bool success = false;

            success = GetRecallPathName("Recall MixerWizard Setup", "(MixerWizard Setup Files)(*.mwzd)|*.mwzd", ref pathName);
            success = defineMixerWizard.IsSetupFileExist(pathName);
            if (success)
            {
                bool bDualSourceFile = defineMixerWizard.IsDualSourceSetupFile(pathName);
                if (dualSourceArchitectureCheckBox.Checked != bDualSourceFile)
                {
                    dualSourceArchitectureCheckBox.Checked = bDualSourceFile;
                }

                success = defineMixerWizard.RecallSetup(pathName);
            }

            if (!success)
            {
                ShowUnsuccesfullRecall("MixerWizard Setup was not recalled successfully.");
            }
            else
            {
                updateBaseLocalVariables();
                ShowSuccesfullRecall("Setup recalled successfull, please select Done when ready to apply setup.");
            }
        }

        /// <summary>
        /// Handles a change of modular band. Entries rejected by NeededToBeDisabled are reset to
        /// index 0. Setting the index raises this handler again, which runs the Off branch. When
        /// the outer call resumes, it also reads index 0 and finds nothing left to change. For a
        /// new band, the band and enable flag are written to the inherited fields and both wizards.
        /// </summary>
        private void modBBSel_SelectedIndexChanged(object sender, EventArgs e)
        {
            #region NEW
            if (NeededToBeDisabled(modBBSel.SelectedIndex))
            {
                if (modBBSel.SelectedIndex != 0)
                    modBBSel.SelectedIndex = 0;
            }
            if (modBBSel.SelectedIndex == 0)
            {
                if (EnableModularBB)
                {
                    EnableModularBB = false;
                    // Turning the band off makes the dual-source option available again.
                    dualSourceArchitectureCheckBox.Enabled = true;

                    defineMixerWizard.EnableModularBB = false;
                    SystemControl.MixerController.InactiveMixerWizard.EnableModularBB = false;
                }


            }
            
            else
            {
                MTEnum.ModularBand m = GetAppropriateModBBSelection(modBBSel.SelectedIndex);
                if (EnableModularBB == false || ModularBandCfg != m)
                {
                    EnableModularBB = true;
                    ModularBandCfg = m;

                    defineMixerWizard.EnableModularBB = true;
                    defineMixerWizard.ModularBandCfg = m;
                    SystemControl.MixerController.InactiveMixerWizard.EnableModularBB = true;
                    SystemControl.MixerController.InactiveMixerWizard.ModularBandCfg = GetAppropriateModBBSelection(modBBSel.SelectedIndex);

                    // Without the external ports test set, a modular band rules out dual source.
                    // The box is disabled and cleared, and clearing it runs its handler, which
                    // switches the controller back to single source.
                    if (SystemControl.Configuration.IsExternalPortsTestSetOn == false)
                    {
                        dualSourceArchitectureCheckBox.Enabled = false;
                        if (dualSourceArchitectureCheckBox.Checked)
                            dualSourceArchitectureCheckBox.Checked = false;
                    }
                }
            }
            #endregion
        }

        /// <summary>
        /// Rebuilds the band list in a fixed order, starting with "Off" at index 0. The 175GHz
        /// entries appear only when DebugUI is set, which shifts the later indexes. For example,
        /// "BroadBand to 145GHz" is at index 2 with DebugUI off and at index 3 with it on.
        /// GetAppropriateModBBSelection and GetIndexForModdBBSel work on these indexes.
        /// </summary>
        private void UpdateModularBBLabels()
        {
            string sCondorFreq = (SystemControl.CondorSrcSwitchedFreqInGHz).ToString() + "GHz";
            modBBSel.Items.Clear();
            modBBSel.Items.Add("Off");
            modBBSel.Items.Add("BroadBand to 220GHz");

            if (Properties.Settings.Default.DebugUI)
            {
                modBBSel.Items.Add("BroadBand to 175GHz");
            }
            modBBSel.Items.Add("BroadBand to 145GHz");


            // The last broadband entry depends on the ModularBB_086 option.
            if (SystemControl.Configuration.OptionsAvailable.ModularBB_086)//86
            {
                modBBSel.Items.Add("BroadBand to 110GHz");
            }
            else
            {
                modBBSel.Items.Add("BroadBand to 125GHz");
            }

            string swLabel;
            //Modular-1
            swLabel = "54GHz";
            // The start label is replaced by the measured switch frequency only when
            // CondorSrcSwitchedFreq is greater than 54000000001. A value of exactly 54000000000
            // keeps "54GHz". A value of 60000000000 gives labels that start with the formatted
            // value of CondorSrcSwitchedFreqInGHz.
            if (SystemControl.CondorSrcSwitchedFreq > 54000000001)
            {
                swLabel = sCondorFreq;
            }
            modBBSel.Items.Add(swLabel + " to 220GHz");

            if (Properties.Settings.Default.DebugUI)
            {
                modBBSel.Items.Add(swLabel + " to 175GHz");
            }
            modBBSel.Items.Add(swLabel + " to 145GHz");



            swLabel = "56GHz";
            // The E-Band and W-Band labels use their own limits. The same 60000000000 value
            // changes the E-Band start but leaves the W-Band at "65GHz".
            if (SystemControl.CondorSrcSwitchedFreq > 56000000000)
            {
                swLabel = sCondorFreq;
            }
            modBBSel.Items.Add("E-Band " + swLabel + " to 95GHz");

            swLabel = "65GHz";
            if (SystemControl.CondorSrcSwitchedFreq > 65000000000)
            {
                swLabel = sCondorFreq;
            }
            modBBSel.Items.Add("W-Band " + swLabel + " to 110GHz");
        }

        /// <summary>
        /// The rule for which entries are disabled comes from HelperClass, based on the index and
        /// the system configuration. The same rule is used for drawing items and for rejecting a
        /// selection.
        /// </summary>
        private bool NeededToBeDisabled(int index)
        {
           return HelperClass.NeededToDisabledCondorDropDownList(index, SystemControl.Configuration);
        }

        /// <summary>
        /// The combo box is owner-drawn so that disabled entries can be shown greyed. Those entries
        /// can still be picked, and modBBSel_SelectedIndexChanged then resets them. Every item is
        /// painted on the plain window background, so the highlight for the selected item does not
        /// appear.
        /// </summary>
        private void ModBBSel_DrawItem(object sender, DrawItemEventArgs e)
        {
            #region NEW
            // An index of -1 means no item is being drawn, so there is nothing to paint.
            if (e.Index == -1)	// "if drawing the edit portion, do nothing"
                return;
            if (NeededToBeDisabled(e.Index))
            {
                e.Graphics.FillRectangle(SystemBrushes.Window, e.Bounds);
                e.Graphics.DrawString(modBBSel.Items[e.Index].ToString(), modBBSel.Font, SystemBrushes.ControlDark, e.Bounds);
            }
            else
            {
                e.Graphics.FillRectangle(SystemBrushes.Window, e.Bounds);
                e.Graphics.DrawString(modBBSel.Items[e.Index].ToString(), modBBSel.Font, Brushes.Black, e.Bounds);
                e.DrawFocusRectangle();
            }
        #endregion
        }

        /// <summary>
        /// Turns a list index into a band through HelperClass. updateMT and the change handler use
        /// it.
        /// </summary>
        private MTEnum.ModularBand GetAppropriateModBBSelection(int index)
        {
            return HelperClass.GetAppropriateModBBSelection(index);
        }

        /// <summary>
        /// Does the reverse of GetAppropriateModBBSelection: it turns a stored band back into a
        /// list index. updateBaseLocalVariables uses it when restoring the selection.
        /// </summary>
        private int GetIndexForModdBBSel(MTEnum.ModularBand modBB)
        {
            return HelperClass.GetIndexForModdBBSel(modBB);
        }

    }
}
