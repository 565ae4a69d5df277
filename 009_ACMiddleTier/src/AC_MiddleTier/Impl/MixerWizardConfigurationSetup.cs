/*
 * Holds one mixer measurement configuration: an RF, an IF and an LO signal setup, each with a
 * test-set port and a pair of modes, plus a point count, a conversion choice, a selection flag and
 * a chosen frequency-list signal. The public constructor builds new signal objects in one of five
 * port and mode layouts, chosen by the selection value and the dual-source flag. SetToDefault
 * later re-applies the same layout to the existing signal objects in place. GetObjectData and the
 * protected constructor save and restore the state as named entries, and InitializeFromClone
 * copies it from another configuration. ValidateConfiguration checks the setup against helper and
 * controller limits in a fixed order and returns the first failing status, and
 * CheckIfMeasurementExistForConfig reports which measurements each layout offers.
 */
namespace AC_MiddleTier.Impl
{
	using System;
    using System.Runtime.Serialization;

    /// <summary>
    /// Because the class implements ISerializable, a formatter calls GetObjectData on save and the
    /// protected (SerializationInfo, StreamingContext) constructor on load, so only the entries
    /// written and read in those two members are carried across.
    /// </summary>
    [Serializable]
	internal class MixerWizardConfigurationSetup :
		AC_MiddleTierPublic.IMixerWizardConfigurationSetup, ISerializable
	{		
		#region Constructor

        /// <summary>
        /// Builds new RF, IF and LO objects for the first frequency-sweep layout. RF is always on
        /// TestSetPort1 and IF always on TestSetPort2, and all three signals use the mode pair
        /// (FixedMode, SweptMode). Only the LO port depends on the architecture: the helper's
        /// default source-2 port in dual-source, TestSetPort9 otherwise.
        /// </summary>
        private void CreateConfig1FreqSweep(bool isDualSourceArchitecture)
        {
            // The flag is stored before the branch because the branch reads the property rather
            // than the parameter, and later calls such as SetToDefault and
            // CheckIfMeasurementExistForConfig read the same stored value.
            IsDualSourceArchitecture = isDualSourceArchitecture;

            // Records which sweep type this layout belongs to; callers read it back through
            // SweepTypeForConfiguration.
            sweepTypeForConfiguration = AC_MiddleTierPublic.MTEnum.SweepTypeEnum.FreqSweep;
            // MixerSignal is built from the signal kind, then the port, then two mode values;
            // every layout in this class passes them in that order.
            rfSignal = new MixerSignal(AC_MiddleTierPublic.MTEnum.MixerSignals.RFSignal,
                AC_MiddleTierPublic.MTEnum.MixerPortSelection.TestSetPort1,
                AC_MiddleTierPublic.MTEnum.MixerMode.FixedMode,
                AC_MiddleTierPublic.MTEnum.MixerMode.SweptMode);
            ifSignal = new MixerSignal(AC_MiddleTierPublic.MTEnum.MixerSignals.IFSignal,
                AC_MiddleTierPublic.MTEnum.MixerPortSelection.TestSetPort2,
                AC_MiddleTierPublic.MTEnum.MixerMode.FixedMode,
                AC_MiddleTierPublic.MTEnum.MixerMode.SweptMode);

            // In dual-source the LO port comes from
            // MixerHelperFunctions.GetDefaultSource2MixerPort, which is called each time this runs
            // rather than being fixed here.
            if (IsDualSourceArchitecture)
            {
                // The LO is built as a MixerLOSignal so it fits the IMixerLOSignalSetup field; the
                // default and clone methods later cast this same object to MixerSignal.
                loSignal = new MixerLOSignal(
                    AC_MiddleTierPublic.MTEnum.MixerSignals.LOSignal, 
                    MixerHelperFunctions.GetDefaultSource2MixerPort(),
                    AC_MiddleTierPublic.MTEnum.MixerMode.FixedMode,
                    AC_MiddleTierPublic.MTEnum.MixerMode.SweptMode);
            }
            else
            {
                // In single-source the LO goes to TestSetPort9, with the same mode pair as RF and
                // IF.
                loSignal = new MixerLOSignal(
                    AC_MiddleTierPublic.MTEnum.MixerSignals.LOSignal,
                    AC_MiddleTierPublic.MTEnum.MixerPortSelection.TestSetPort9,
                    AC_MiddleTierPublic.MTEnum.MixerMode.FixedMode,
                    AC_MiddleTierPublic.MTEnum.MixerMode.SweptMode);
            }
        }

        /// <summary>
        /// Builds the second frequency-sweep layout, with three outcomes and the mode pair
        /// (FixedMode, SweptMode) on every signal. Dual-source with the external-ports test set on
        /// gives RF on TestSetPort1 and IF on TestSetPort2; dual-source without it swaps them to RF
        /// on TestSetPort2 and IF on TestSetPort1. Single-source gives RF on InputPort, IF on
        /// TestSetPort2 and LO on TestSetPort1.
        /// </summary>
        private void CreateConfig2FreqSweep(bool isDualSourceArchitecture)
        {
            IsDualSourceArchitecture = isDualSourceArchitecture;

            sweepTypeForConfiguration = AC_MiddleTierPublic.MTEnum.SweepTypeEnum.FreqSweep;

            // The external-ports setting is read from SystemControl.Instance.Configuration at the
            // moment of construction, and only the dual-source path consults it.
            if (IsDualSourceArchitecture)
            {
                // To avoid internal connection problemes, change port for USA
                if (SystemControl.Instance.Configuration.IsExternalPortsTestSetOn)
                {
                    // Fixed 46.4  Use Port 1 and Port 2 for RF Input and IF Output if ExtPorts is on.
                    // No change will be need for an existing ExtPort Test Set.
                    rfSignal = new MixerSignal(AC_MiddleTierPublic.MTEnum.MixerSignals.RFSignal,
                        AC_MiddleTierPublic.MTEnum.MixerPortSelection.TestSetPort1,
                        AC_MiddleTierPublic.MTEnum.MixerMode.FixedMode,
                        AC_MiddleTierPublic.MTEnum.MixerMode.SweptMode);
                    ifSignal = new MixerSignal(AC_MiddleTierPublic.MTEnum.MixerSignals.IFSignal,
                        AC_MiddleTierPublic.MTEnum.MixerPortSelection.TestSetPort2,
                        AC_MiddleTierPublic.MTEnum.MixerMode.FixedMode,
                        AC_MiddleTierPublic.MTEnum.MixerMode.SweptMode);
                }
                else
                {
                    // Without the external-ports test set, RF and IF trade ports compared with the
                    // branch above.
                    rfSignal = new MixerSignal(AC_MiddleTierPublic.MTEnum.MixerSignals.RFSignal,
                        AC_MiddleTierPublic.MTEnum.MixerPortSelection.TestSetPort2,
                        AC_MiddleTierPublic.MTEnum.MixerMode.FixedMode,
                        AC_MiddleTierPublic.MTEnum.MixerMode.SweptMode);
                    ifSignal = new MixerSignal(AC_MiddleTierPublic.MTEnum.MixerSignals.IFSignal,
                        AC_MiddleTierPublic.MTEnum.MixerPortSelection.TestSetPort1,
                        AC_MiddleTierPublic.MTEnum.MixerMode.FixedMode,
                        AC_MiddleTierPublic.MTEnum.MixerMode.SweptMode);
                }

                // Both dual-source sub-cases put the LO on the helper's default port, so the
                // external-ports setting moves only RF and IF.
                loSignal = new MixerLOSignal(
                    AC_MiddleTierPublic.MTEnum.MixerSignals.LOSignal,
                    MixerHelperFunctions.GetDefaultSource2MixerPort(),
                    AC_MiddleTierPublic.MTEnum.MixerMode.FixedMode,
                    AC_MiddleTierPublic.MTEnum.MixerMode.SweptMode);
            }
            else
            {
                // Single-source sends RF to InputPort, the only layout besides the single-source
                // Config1 power sweep LO that uses that port.
                rfSignal = new MixerSignal(AC_MiddleTierPublic.MTEnum.MixerSignals.RFSignal,
                    AC_MiddleTierPublic.MTEnum.MixerPortSelection.InputPort,
                    AC_MiddleTierPublic.MTEnum.MixerMode.FixedMode,
                    AC_MiddleTierPublic.MTEnum.MixerMode.SweptMode);
                ifSignal = new MixerSignal(AC_MiddleTierPublic.MTEnum.MixerSignals.IFSignal,
                    AC_MiddleTierPublic.MTEnum.MixerPortSelection.TestSetPort2,
                    AC_MiddleTierPublic.MTEnum.MixerMode.FixedMode,
                    AC_MiddleTierPublic.MTEnum.MixerMode.SweptMode);
                // The single-source LO takes TestSetPort1, the port RF uses in most other layouts.
                loSignal = new MixerLOSignal(
                    AC_MiddleTierPublic.MTEnum.MixerSignals.LOSignal,
                    AC_MiddleTierPublic.MTEnum.MixerPortSelection.TestSetPort1,
                    AC_MiddleTierPublic.MTEnum.MixerMode.FixedMode,
                    AC_MiddleTierPublic.MTEnum.MixerMode.SweptMode);
            }
        }

        /// <summary>
        /// Builds the third frequency-sweep layout. In dual-source, RF and IF use (SweptMode,
        /// SweptMode) while the LO keeps (FixedMode, SweptMode). RF is always on TestSetPort9
        /// there, and the external-ports setting chooses IF on TestSetPort2 with LO on
        /// TestSetPort3, or IF on TestSetPort1 with LO on TestSetPort2. Single-source uses
        /// (FixedMode, SweptMode) on every signal, with RF on TestSetPort1, IF on TestSetPort9 and
        /// LO on TestSetPort2.
        /// </summary>
        private void CreateConfig3FreqSweep(bool isDualSourceArchitecture)
        {
            IsDualSourceArchitecture = isDualSourceArchitecture;

            sweepTypeForConfiguration = AC_MiddleTierPublic.MTEnum.SweepTypeEnum.FreqSweep;
            if (IsDualSourceArchitecture)
            {
                // To avoid internal connection problemes, change port for USA

                if (SystemControl.Instance.Configuration.IsExternalPortsTestSetOn)
                {
                    // With external ports on, RF stays on TestSetPort9 and IF takes TestSetPort2.
                    rfSignal = new MixerSignal(AC_MiddleTierPublic.MTEnum.MixerSignals.RFSignal,
                        AC_MiddleTierPublic.MTEnum.MixerPortSelection.TestSetPort9,
                        AC_MiddleTierPublic.MTEnum.MixerMode.SweptMode,
                        AC_MiddleTierPublic.MTEnum.MixerMode.SweptMode);
                    ifSignal = new MixerSignal(AC_MiddleTierPublic.MTEnum.MixerSignals.IFSignal,
                        AC_MiddleTierPublic.MTEnum.MixerPortSelection.TestSetPort2,
                        AC_MiddleTierPublic.MTEnum.MixerMode.SweptMode,
                        AC_MiddleTierPublic.MTEnum.MixerMode.SweptMode);
                    // The LO moves to TestSetPort3 here and is the only swept-mode-free first
                    // value among the three dual-source signals of this layout.
                    loSignal = new MixerLOSignal(
                        AC_MiddleTierPublic.MTEnum.MixerSignals.LOSignal,
                        AC_MiddleTierPublic.MTEnum.MixerPortSelection.TestSetPort3,
                        AC_MiddleTierPublic.MTEnum.MixerMode.FixedMode,
                        AC_MiddleTierPublic.MTEnum.MixerMode.SweptMode);
                }
                else
                {
                    // Without external ports RF keeps TestSetPort9; only the IF and LO ports
                    // change relative to the branch above.
                    rfSignal = new MixerSignal(AC_MiddleTierPublic.MTEnum.MixerSignals.RFSignal,
                        AC_MiddleTierPublic.MTEnum.MixerPortSelection.TestSetPort9,
                        AC_MiddleTierPublic.MTEnum.MixerMode.SweptMode,
                        AC_MiddleTierPublic.MTEnum.MixerMode.SweptMode);
                    ifSignal = new MixerSignal(AC_MiddleTierPublic.MTEnum.MixerSignals.IFSignal,
                        AC_MiddleTierPublic.MTEnum.MixerPortSelection.TestSetPort1,
                        AC_MiddleTierPublic.MTEnum.MixerMode.SweptMode,
                        AC_MiddleTierPublic.MTEnum.MixerMode.SweptMode);
                    loSignal = new MixerLOSignal(
                        AC_MiddleTierPublic.MTEnum.MixerSignals.LOSignal,
                        AC_MiddleTierPublic.MTEnum.MixerPortSelection.TestSetPort2,
                        AC_MiddleTierPublic.MTEnum.MixerMode.FixedMode,
                        AC_MiddleTierPublic.MTEnum.MixerMode.SweptMode);
                } 
            }
            else
            {
                // Single-source reverts to the (FixedMode, SweptMode) pair on RF, the same pair IF
                // and LO use below.
                rfSignal = new MixerSignal(AC_MiddleTierPublic.MTEnum.MixerSignals.RFSignal,
                    AC_MiddleTierPublic.MTEnum.MixerPortSelection.TestSetPort1,
                    AC_MiddleTierPublic.MTEnum.MixerMode.FixedMode,
                    AC_MiddleTierPublic.MTEnum.MixerMode.SweptMode);
                ifSignal = new MixerSignal(AC_MiddleTierPublic.MTEnum.MixerSignals.IFSignal,
                    AC_MiddleTierPublic.MTEnum.MixerPortSelection.TestSetPort9,
                    AC_MiddleTierPublic.MTEnum.MixerMode.FixedMode,
                    AC_MiddleTierPublic.MTEnum.MixerMode.SweptMode);
                loSignal = new MixerLOSignal(
                    AC_MiddleTierPublic.MTEnum.MixerSignals.LOSignal,
                    AC_MiddleTierPublic.MTEnum.MixerPortSelection.TestSetPort2,
                    AC_MiddleTierPublic.MTEnum.MixerMode.FixedMode,
                    AC_MiddleTierPublic.MTEnum.MixerMode.SweptMode);
            }
        }

        /// <summary>
        /// Builds the first power-sweep layout. RF on TestSetPort1 and IF on TestSetPort2 both use
        /// (SweptMode, SweptMode), whatever the architecture. The LO uses the reversed pair
        /// (SweptMode, FixedMode), on the helper's default port in dual-source or on InputPort
        /// otherwise.
        /// </summary>
        private void CreateConfig1PwrSweep(bool isDualSourceArchitecture)
        {
            IsDualSourceArchitecture = isDualSourceArchitecture;

            sweepTypeForConfiguration = AC_MiddleTierPublic.MTEnum.SweepTypeEnum.PwrSweep;
            rfSignal = new MixerSignal(AC_MiddleTierPublic.MTEnum.MixerSignals.RFSignal,
                AC_MiddleTierPublic.MTEnum.MixerPortSelection.TestSetPort1,
                AC_MiddleTierPublic.MTEnum.MixerMode.SweptMode,
                AC_MiddleTierPublic.MTEnum.MixerMode.SweptMode);
            ifSignal = new MixerSignal(AC_MiddleTierPublic.MTEnum.MixerSignals.IFSignal,
                AC_MiddleTierPublic.MTEnum.MixerPortSelection.TestSetPort2,
                AC_MiddleTierPublic.MTEnum.MixerMode.SweptMode,
                AC_MiddleTierPublic.MTEnum.MixerMode.SweptMode);
            // The LO mode pair here is the reverse of the pair the frequency-sweep layouts give
            // their LO.
            if (IsDualSourceArchitecture)
            {
                loSignal = new MixerLOSignal(
                    AC_MiddleTierPublic.MTEnum.MixerSignals.LOSignal,
                    MixerHelperFunctions.GetDefaultSource2MixerPort(),
                    AC_MiddleTierPublic.MTEnum.MixerMode.SweptMode,
                    AC_MiddleTierPublic.MTEnum.MixerMode.FixedMode);
            }
            else
            {
                loSignal = new MixerLOSignal(
                    AC_MiddleTierPublic.MTEnum.MixerSignals.LOSignal,
                    AC_MiddleTierPublic.MTEnum.MixerPortSelection.InputPort,
                    AC_MiddleTierPublic.MTEnum.MixerMode.SweptMode,
                    AC_MiddleTierPublic.MTEnum.MixerMode.FixedMode);
            }
        }

        /// <summary>
        /// Builds the second power-sweep layout: RF uses (SweptMode, FixedMode), while IF and LO
        /// use (SweptMode, SweptMode). Dual-source with external ports gives RF on TestSetPort1, IF
        /// on TestSetPort2 and LO on TestSetPort10; without them RF and IF swap, while the LO stays
        /// on TestSetPort10. Single-source gives RF on TestSetPort1, IF on TestSetPort2 and LO on
        /// TestSetPort9.
        /// </summary>
        private void CreateConfig2PwrSweep(bool isDualSourceArchitecture)
        {
            IsDualSourceArchitecture = isDualSourceArchitecture;

            sweepTypeForConfiguration = AC_MiddleTierPublic.MTEnum.SweepTypeEnum.PwrSweep;
            if (IsDualSourceArchitecture)
            {
                // To avoid internal connection problemes, change port for USA

                if (SystemControl.Instance.Configuration.IsExternalPortsTestSetOn)
                {
                    // Fixed 46.4  Use Port 1 and Port 2 for RF Input and IF Output if ExtPorts is on.
                    // No change will be need for an existing ExtPort Test Set.
                    rfSignal = new MixerSignal(AC_MiddleTierPublic.MTEnum.MixerSignals.RFSignal,
                        AC_MiddleTierPublic.MTEnum.MixerPortSelection.TestSetPort1,
                        AC_MiddleTierPublic.MTEnum.MixerMode.SweptMode,
                        AC_MiddleTierPublic.MTEnum.MixerMode.FixedMode);
                    ifSignal = new MixerSignal(AC_MiddleTierPublic.MTEnum.MixerSignals.IFSignal,
                        AC_MiddleTierPublic.MTEnum.MixerPortSelection.TestSetPort2,
                        AC_MiddleTierPublic.MTEnum.MixerMode.SweptMode,
                        AC_MiddleTierPublic.MTEnum.MixerMode.SweptMode);
                    // Unlike the first layouts, the dual-source LO here is given TestSetPort10
                    // directly instead of the helper's default port.
                    loSignal = new MixerLOSignal(
                        AC_MiddleTierPublic.MTEnum.MixerSignals.LOSignal,
                        AC_MiddleTierPublic.MTEnum.MixerPortSelection.TestSetPort10,
                        AC_MiddleTierPublic.MTEnum.MixerMode.SweptMode,
                        AC_MiddleTierPublic.MTEnum.MixerMode.SweptMode);
                }
                else
                {
                    // Without external ports, RF moves to TestSetPort2 and IF to TestSetPort1, the
                    // same swap the second frequency-sweep layout makes.
                    rfSignal = new MixerSignal(AC_MiddleTierPublic.MTEnum.MixerSignals.RFSignal,
                        AC_MiddleTierPublic.MTEnum.MixerPortSelection.TestSetPort2,
                        AC_MiddleTierPublic.MTEnum.MixerMode.SweptMode,
                        AC_MiddleTierPublic.MTEnum.MixerMode.FixedMode);
                    ifSignal = new MixerSignal(AC_MiddleTierPublic.MTEnum.MixerSignals.IFSignal,
                        AC_MiddleTierPublic.MTEnum.MixerPortSelection.TestSetPort1,
                        AC_MiddleTierPublic.MTEnum.MixerMode.SweptMode,
                        AC_MiddleTierPublic.MTEnum.MixerMode.SweptMode);
                    loSignal = new MixerLOSignal(
                       AC_MiddleTierPublic.MTEnum.MixerSignals.LOSignal,
                       AC_MiddleTierPublic.MTEnum.MixerPortSelection.TestSetPort10,
                       AC_MiddleTierPublic.MTEnum.MixerMode.SweptMode,
                       AC_MiddleTierPublic.MTEnum.MixerMode.SweptMode);
                } 
            }
            else
            {
                rfSignal = new MixerSignal(AC_MiddleTierPublic.MTEnum.MixerSignals.RFSignal,
                    AC_MiddleTierPublic.MTEnum.MixerPortSelection.TestSetPort1,
                    AC_MiddleTierPublic.MTEnum.MixerMode.SweptMode,
                    AC_MiddleTierPublic.MTEnum.MixerMode.FixedMode);
                ifSignal = new MixerSignal(AC_MiddleTierPublic.MTEnum.MixerSignals.IFSignal,
                    AC_MiddleTierPublic.MTEnum.MixerPortSelection.TestSetPort2,
                    AC_MiddleTierPublic.MTEnum.MixerMode.SweptMode,
                    AC_MiddleTierPublic.MTEnum.MixerMode.SweptMode);
                // Single-source places the LO on TestSetPort9, the port the first frequency-sweep
                // layout uses for its single-source LO.
                loSignal = new MixerLOSignal(
                    AC_MiddleTierPublic.MTEnum.MixerSignals.LOSignal,
                    AC_MiddleTierPublic.MTEnum.MixerPortSelection.TestSetPort9,
                    AC_MiddleTierPublic.MTEnum.MixerMode.SweptMode,
                    AC_MiddleTierPublic.MTEnum.MixerMode.SweptMode);
            } 
        }
		#endregion Constructor

		#region Public Methods
        
        /// <summary>
        /// Stores the selection and the parent wizard before building any signals. The parent is
        /// needed later by ValidateConfiguration and ReconfigureSetup. dataPoints starts at 201 and
        /// dutFreqListChosen at RFSignal from their initializers, while isSelected starts false and
        /// conversionSel holds its enum type's default until SetToDefault or a setter changes them.
        /// </summary>
        public MixerWizardConfigurationSetup(
            AC_MiddleTierPublic.MTEnum.MixerConfigurationSel sel,
            AC_MiddleTierPublic.IMixerWizard parent,
            bool isDualSourceArchitecture
            )
		{
			selectionName = sel;
            parentWizard = parent;

			// Any value outside the five listed selections reaches the default case and gets the
			// first frequency-sweep layout. selectionName still keeps the unlisted value, though,
			// so SetToDefault, ReconfigureSetup and CheckIfMeasurementExistForConfig match none of
			// their cases for it; the last then returns false for every measurement.
			switch (selectionName)
			{
                case AC_MiddleTierPublic.MTEnum.MixerConfigurationSel.Config1FreqSweep:
                    CreateConfig1FreqSweep(isDualSourceArchitecture);
					break;
                case AC_MiddleTierPublic.MTEnum.MixerConfigurationSel.Config2FreqSweep:
                    CreateConfig2FreqSweep(isDualSourceArchitecture);
					break;
                case AC_MiddleTierPublic.MTEnum.MixerConfigurationSel.Config3FreqSweep:
                    CreateConfig3FreqSweep(isDualSourceArchitecture);
                    break;
                case AC_MiddleTierPublic.MTEnum.MixerConfigurationSel.Config1PwrSweep:
                    CreateConfig1PwrSweep(isDualSourceArchitecture);
					break;
                case AC_MiddleTierPublic.MTEnum.MixerConfigurationSel.Config2PwrSweep:
                    CreateConfig2PwrSweep(isDualSourceArchitecture);
					break;
                default:
                    CreateConfig1FreqSweep(isDualSourceArchitecture);
                    break;
			}
		}

        // Used in Save/Recall
        protected MixerWizardConfigurationSetup(
            SerializationInfo info,
            StreamingContext context)
        {
            // Walks every stored entry and dispatches on its name, so the order of entries does
            // not matter and unknown names are skipped. If an entry is absent its field keeps the
            // initializer value; for example, a stream with no "DataPoints" entry leaves
            // dataPoints at 201.
            try
            {
                SerializationInfoEnumerator myEnum = info.GetEnumerator();
                while (myEnum.MoveNext())
                {
                    SerializationEntry myItem = myEnum.Current;

                    switch (myItem.Name)
                    {
                         case "RFSignal":
                            // Each value is cast straight to the field's type; a stored object of
                            // another type throws InvalidCastException, which the catch below
                            // handles.
                            rfSignal = (AC_MiddleTierPublic.IMixerSignalSetup)myItem.Value;
                            break;
                        case "LOSignal":
                            // A "LOSignal" entry holds a plain IMixerSignalSetup, so it is passed
                            // to a MixerLOSignal constructor to obtain the IMixerLOSignalSetup the
                            // field needs. GetObjectData writes only "HarmonicLOSignal", which the
                            // next case assigns as stored; if a stream held both, the entry
                            // enumerated last would win.
                            loSignal = new MixerLOSignal(
                                (AC_MiddleTierPublic.IMixerSignalSetup)myItem.Value);
                            break;
                        case "HarmonicLOSignal":
                            loSignal = (AC_MiddleTierPublic.IMixerLOSignalSetup)myItem.Value;
                            break;
                        case "IFSignal":
                            ifSignal = (AC_MiddleTierPublic.IMixerSignalSetup)myItem.Value;
                            break;
                        case "ConversionSel":
                            // The enum, int and bool casts unbox, which needs the boxed value to
                            // be of exactly that type; for example, a long stored under
                            // "DataPoints" would throw rather than convert.
                            conversionSel = (AC_MiddleTierPublic.MTEnum.MixerConversion)myItem.Value;
                            break;
                        case "DataPoints":
                            dataPoints = (int)myItem.Value;
                            break;
                        case "IsSelected":
                            isSelected = (bool)myItem.Value;
                            break;
                        case "IsDualSourceArchitecture":
                            IsDualSourceArchitecture = (bool)myItem.Value;
                            break;
                        case "DutFreqListChosen":
                            dutFreqListChosen = (AC_MiddleTierPublic.MTEnum.MixerSignals)myItem.Value;
                            break;
                    }
                }     
            }
            catch (Exception)
            {
                // Any failure ends the loop. Fields already read keep their new values, later
                // entries are not read, and the only report is setting
                // SystemControl.Instance.SerializationException to true; nothing is rethrown to
                // the caller.
                SystemControl.Instance.SerializationException = true;
            }
        }

        // Used in Save/Recall
        public void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            // Writes eight named entries, and these names are the contract with the protected
            // constructor: renaming one side alone stops that value from being restored. Any
            // exception is caught and dropped here, without setting the serialization flag that
            // the loading side sets.
            try
            {
                info.AddValue("RFSignal", rfSignal);
                info.AddValue("IFSignal", ifSignal);
                info.AddValue("ConversionSel", conversionSel);
                info.AddValue("DataPoints", dataPoints);
                info.AddValue("IsSelected", isSelected);
                info.AddValue("IsDualSourceArchitecture", IsDualSourceArchitecture);
                info.AddValue("DutFreqListChosen", dutFreqListChosen);
                // The LO is written under "HarmonicLOSignal" so the loading side assigns the
                // stored IMixerLOSignalSetup directly instead of wrapping it. Its position in the
                // list does not matter, since the reader matches by name.
                info.AddValue("HarmonicLOSignal", loSignal);
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Copies another configuration into this one without replacing the signal objects. Each of
        /// this object's own signals, cast to MixerSignal, copies from the clone's matching signal,
        /// and then five scalar fields are assigned. selectionName and sweepTypeForConfiguration
        /// are left as they are, so the clone's values for them do not carry over.
        /// </summary>
        internal void InitializeFromClone(AC_MiddleTierPublic.IMixerWizardConfigurationSetup clone)
        {
            try
            {
                ((MixerSignal)rfSignal).InitializeFromClone(clone.RFSignal);
                ((MixerSignal)loSignal).InitializeFromClone((AC_MiddleTierPublic.IMixerSignalSetup)clone.LOSignal);
                ((MixerSignal)ifSignal).InitializeFromClone(clone.IFSignal);
                // The scalar copies come after the three signal copies, so if any cast or signal
                // copy throws, none of these fields change and only an event-log entry records it.
                conversionSel = clone.ConversionSel;
                dataPoints = clone.DataPoints;
                isSelected = clone.IsSelected;
                IsDualSourceArchitecture = clone.IsDualSourceArchitecture;
                dutFreqListChosen = clone.DUTFreqListChosen;
            }
            catch (Exception)
            {
                MtELWrapper.WriteErrorToEventLog("Exception caught in InitializeFromClone of MixerWizardConfigurationSetup.");
            }
        }

        /// <summary>
        /// Puts the existing objects back to the ports and modes of CreateConfig1FreqSweep, and
        /// also sets an equation-source value on each signal: RF gets DUT, IF gets Dev2, and the LO
        /// gets DUT in dual-source or Dev1 otherwise. This is the only one of the five default
        /// methods that also restores sweepTypeForConfiguration.
        /// </summary>
        private void SetConfig1FreqSweepDefault()
        {
            sweepTypeForConfiguration = AC_MiddleTierPublic.MTEnum.SweepTypeEnum.FreqSweep;
            ((MixerSignal)rfSignal).SetToDefault(
                AC_MiddleTierPublic.MTEnum.MixerPortSelection.TestSetPort1,
                AC_MiddleTierPublic.MTEnum.MixerMode.FixedMode,
                AC_MiddleTierPublic.MTEnum.MixerMode.SweptMode,
                AC_MiddleTierPublic.MTEnum.MSEqnSrc.DUT);
            ((MixerSignal)ifSignal).SetToDefault(
                AC_MiddleTierPublic.MTEnum.MixerPortSelection.TestSetPort2,
                AC_MiddleTierPublic.MTEnum.MixerMode.FixedMode,
                AC_MiddleTierPublic.MTEnum.MixerMode.SweptMode,
                AC_MiddleTierPublic.MTEnum.MSEqnSrc.Dev2);
            // The property is read at call time, so if the flag was changed through its internal
            // setter, a load or a clone since construction, the LO port follows the current value
            // rather than the original one.
            if (IsDualSourceArchitecture)
            {
                ((MixerSignal)loSignal).SetToDefault(
                    MixerHelperFunctions.GetDefaultSource2MixerPort(),
                    AC_MiddleTierPublic.MTEnum.MixerMode.FixedMode,
                    AC_MiddleTierPublic.MTEnum.MixerMode.SweptMode,
                    AC_MiddleTierPublic.MTEnum.MSEqnSrc.DUT);

            }
            else
            {
                ((MixerSignal)loSignal).SetToDefault(
                    AC_MiddleTierPublic.MTEnum.MixerPortSelection.TestSetPort9,
                    AC_MiddleTierPublic.MTEnum.MixerMode.FixedMode,
                    AC_MiddleTierPublic.MTEnum.MixerMode.SweptMode,
                    AC_MiddleTierPublic.MTEnum.MSEqnSrc.Dev1);
            }
        }

        /// <summary>
        /// Repeats the three-way port choice of CreateConfig2FreqSweep, reading the external-ports
        /// setting again now, on the existing objects. Equation sources are RF DUT in dual-source
        /// but Dev1 in single-source, IF Dev2 in every case and LO DUT in every case.
        /// </summary>
        private void SetConfig2FreqSweepDefault()
        {
            if (IsDualSourceArchitecture)
            {
                if (SystemControl.Instance.Configuration.IsExternalPortsTestSetOn)
                {
                    // Fixed 46.4  Use Port 1 and Port 2 for RF Input and IF Output if ExtPorts is on.
                    // No change will be need for an existing ExtPort Test Set.
                    ((MixerSignal)rfSignal).SetToDefault(
                        AC_MiddleTierPublic.MTEnum.MixerPortSelection.TestSetPort1,
                        AC_MiddleTierPublic.MTEnum.MixerMode.FixedMode,
                        AC_MiddleTierPublic.MTEnum.MixerMode.SweptMode,
                        AC_MiddleTierPublic.MTEnum.MSEqnSrc.DUT);

                    ((MixerSignal)ifSignal).SetToDefault(
                        AC_MiddleTierPublic.MTEnum.MixerPortSelection.TestSetPort2,
                        AC_MiddleTierPublic.MTEnum.MixerMode.FixedMode,
                        AC_MiddleTierPublic.MTEnum.MixerMode.SweptMode,
                        AC_MiddleTierPublic.MTEnum.MSEqnSrc.Dev2);
                }
                else
                {
                    ((MixerSignal)rfSignal).SetToDefault(
                        AC_MiddleTierPublic.MTEnum.MixerPortSelection.TestSetPort2,
                        AC_MiddleTierPublic.MTEnum.MixerMode.FixedMode,
                        AC_MiddleTierPublic.MTEnum.MixerMode.SweptMode,
                        AC_MiddleTierPublic.MTEnum.MSEqnSrc.DUT);

                    ((MixerSignal)ifSignal).SetToDefault(
                        AC_MiddleTierPublic.MTEnum.MixerPortSelection.TestSetPort1,
                        AC_MiddleTierPublic.MTEnum.MixerMode.FixedMode,
                        AC_MiddleTierPublic.MTEnum.MixerMode.SweptMode,
                        AC_MiddleTierPublic.MTEnum.MSEqnSrc.Dev2);
                }
                ((MixerSignal)loSignal).SetToDefault(
                   MixerHelperFunctions.GetDefaultSource2MixerPort(),
                   AC_MiddleTierPublic.MTEnum.MixerMode.FixedMode,
                   AC_MiddleTierPublic.MTEnum.MixerMode.SweptMode,
                   AC_MiddleTierPublic.MTEnum.MSEqnSrc.DUT);
            }
            else
            {
                ((MixerSignal)rfSignal).SetToDefault(
                    AC_MiddleTierPublic.MTEnum.MixerPortSelection.InputPort,
                    AC_MiddleTierPublic.MTEnum.MixerMode.FixedMode,
                    AC_MiddleTierPublic.MTEnum.MixerMode.SweptMode,
                    AC_MiddleTierPublic.MTEnum.MSEqnSrc.Dev1);
                ((MixerSignal)ifSignal).SetToDefault(
                    AC_MiddleTierPublic.MTEnum.MixerPortSelection.TestSetPort2,
                    AC_MiddleTierPublic.MTEnum.MixerMode.FixedMode,
                    AC_MiddleTierPublic.MTEnum.MixerMode.SweptMode,
                    AC_MiddleTierPublic.MTEnum.MSEqnSrc.Dev2);
                ((MixerSignal)loSignal).SetToDefault(
                    AC_MiddleTierPublic.MTEnum.MixerPortSelection.TestSetPort1,
                    AC_MiddleTierPublic.MTEnum.MixerMode.FixedMode,
                    AC_MiddleTierPublic.MTEnum.MixerMode.SweptMode,
                    AC_MiddleTierPublic.MTEnum.MSEqnSrc.DUT);
            } 
        }

        /// <summary>
        /// Re-applies the ports and modes of CreateConfig3FreqSweep to the existing objects.
        /// Equation sources in dual-source are RF DUT, IF DUT and LO Dev2 under either
        /// external-ports setting; in single-source they are RF DUT, IF Dev1 and LO Dev2.
        /// </summary>
        private void SetConfig3FreqSweepDefault()
        {
            if (IsDualSourceArchitecture)
            {
                // To avoid internal connection problemes, change port for USA

                if (SystemControl.Instance.Configuration.IsExternalPortsTestSetOn)
                {
                    ((MixerSignal)rfSignal).SetToDefault(
                       AC_MiddleTierPublic.MTEnum.MixerPortSelection.TestSetPort9,
                       AC_MiddleTierPublic.MTEnum.MixerMode.SweptMode,
                       AC_MiddleTierPublic.MTEnum.MixerMode.SweptMode,
                       AC_MiddleTierPublic.MTEnum.MSEqnSrc.DUT);

                    ((MixerSignal)ifSignal).SetToDefault(
                        AC_MiddleTierPublic.MTEnum.MixerPortSelection.TestSetPort2,
                        AC_MiddleTierPublic.MTEnum.MixerMode.SweptMode,
                        AC_MiddleTierPublic.MTEnum.MixerMode.SweptMode,
                        AC_MiddleTierPublic.MTEnum.MSEqnSrc.DUT);
                    ((MixerSignal)loSignal).SetToDefault(
                        AC_MiddleTierPublic.MTEnum.MixerPortSelection.TestSetPort3,
                        AC_MiddleTierPublic.MTEnum.MixerMode.FixedMode,
                        AC_MiddleTierPublic.MTEnum.MixerMode.SweptMode,
                        AC_MiddleTierPublic.MTEnum.MSEqnSrc.Dev2);
                }
                else
                {
                    ((MixerSignal)rfSignal).SetToDefault(
                       AC_MiddleTierPublic.MTEnum.MixerPortSelection.TestSetPort9,
                       AC_MiddleTierPublic.MTEnum.MixerMode.SweptMode,
                       AC_MiddleTierPublic.MTEnum.MixerMode.SweptMode,
                       AC_MiddleTierPublic.MTEnum.MSEqnSrc.DUT);

                    ((MixerSignal)ifSignal).SetToDefault(
                        AC_MiddleTierPublic.MTEnum.MixerPortSelection.TestSetPort1,
                        AC_MiddleTierPublic.MTEnum.MixerMode.SweptMode,
                        AC_MiddleTierPublic.MTEnum.MixerMode.SweptMode,
                        AC_MiddleTierPublic.MTEnum.MSEqnSrc.DUT);
                    ((MixerSignal)loSignal).SetToDefault(
                        AC_MiddleTierPublic.MTEnum.MixerPortSelection.TestSetPort2,
                        AC_MiddleTierPublic.MTEnum.MixerMode.FixedMode,
                        AC_MiddleTierPublic.MTEnum.MixerMode.SweptMode,
                        AC_MiddleTierPublic.MTEnum.MSEqnSrc.Dev2);
                }
            }
            else
            {
                ((MixerSignal)rfSignal).SetToDefault(
                   AC_MiddleTierPublic.MTEnum.MixerPortSelection.TestSetPort1,
                   AC_MiddleTierPublic.MTEnum.MixerMode.FixedMode,
                   AC_MiddleTierPublic.MTEnum.MixerMode.SweptMode,
                   AC_MiddleTierPublic.MTEnum.MSEqnSrc.DUT);

                ((MixerSignal)ifSignal).SetToDefault(
                    AC_MiddleTierPublic.MTEnum.MixerPortSelection.TestSetPort9,
                    AC_MiddleTierPublic.MTEnum.MixerMode.FixedMode,
                    AC_MiddleTierPublic.MTEnum.MixerMode.SweptMode,
                    AC_MiddleTierPublic.MTEnum.MSEqnSrc.Dev1);
                ((MixerSignal)loSignal).SetToDefault(
                    AC_MiddleTierPublic.MTEnum.MixerPortSelection.TestSetPort2,
                    AC_MiddleTierPublic.MTEnum.MixerMode.FixedMode,
                    AC_MiddleTierPublic.MTEnum.MixerMode.SweptMode,
                    AC_MiddleTierPublic.MTEnum.MSEqnSrc.Dev2);
            } 
        }

        /// <summary>
        /// Re-applies the first power-sweep ports and modes to the existing objects. Equation
        /// sources are RF DUT and IF Dev2, with the LO on DUT in dual-source or Dev1 on InputPort
        /// otherwise.
        /// </summary>
        private void SetConfig1PwrSweepDefault()
        {
            ((MixerSignal)rfSignal).SetToDefault(
                AC_MiddleTierPublic.MTEnum.MixerPortSelection.TestSetPort1,
                AC_MiddleTierPublic.MTEnum.MixerMode.SweptMode,
                AC_MiddleTierPublic.MTEnum.MixerMode.SweptMode,
                AC_MiddleTierPublic.MTEnum.MSEqnSrc.DUT);
            ((MixerSignal)ifSignal).SetToDefault(
                AC_MiddleTierPublic.MTEnum.MixerPortSelection.TestSetPort2,
                AC_MiddleTierPublic.MTEnum.MixerMode.SweptMode,
                AC_MiddleTierPublic.MTEnum.MixerMode.SweptMode,
                AC_MiddleTierPublic.MTEnum.MSEqnSrc.Dev2);
            // Only the LO depends on the architecture here, just as in CreateConfig1PwrSweep.
            if (IsDualSourceArchitecture)
            {
                ((MixerSignal)loSignal).SetToDefault(
                    MixerHelperFunctions.GetDefaultSource2MixerPort(),
                    AC_MiddleTierPublic.MTEnum.MixerMode.SweptMode,
                    AC_MiddleTierPublic.MTEnum.MixerMode.FixedMode,
                    AC_MiddleTierPublic.MTEnum.MSEqnSrc.DUT);
            }
            else
            {
                ((MixerSignal)loSignal).SetToDefault(
                    AC_MiddleTierPublic.MTEnum.MixerPortSelection.InputPort,
                    AC_MiddleTierPublic.MTEnum.MixerMode.SweptMode,
                    AC_MiddleTierPublic.MTEnum.MixerMode.FixedMode,
                    AC_MiddleTierPublic.MTEnum.MSEqnSrc.Dev1);
            }
        }

        /// <summary>
        /// Re-applies the second power-sweep layout. The test is negated relative to
        /// CreateConfig2PwrSweep, so the first branch is the external-ports-off case: RF on
        /// TestSetPort2 and IF on TestSetPort1, matching the constructor's result for that case.
        /// Equation sources are RF DUT and IF Dev2, with the LO on DUT in dual-source or Dev1 in
        /// single-source.
        /// </summary>
        private void SetConfig2PwrSweepDefault()
        {
            if (IsDualSourceArchitecture)
            {
                // To avoid internal connection problemes, change port for USA
                if (!SystemControl.Instance.Configuration.IsExternalPortsTestSetOn)
                {
                    ((MixerSignal)loSignal).SetToDefault(
                        AC_MiddleTierPublic.MTEnum.MixerPortSelection.TestSetPort10,
                        AC_MiddleTierPublic.MTEnum.MixerMode.SweptMode,
                        AC_MiddleTierPublic.MTEnum.MixerMode.SweptMode,
                        AC_MiddleTierPublic.MTEnum.MSEqnSrc.DUT);
                    ((MixerSignal)rfSignal).SetToDefault(
                        AC_MiddleTierPublic.MTEnum.MixerPortSelection.TestSetPort2,
                        AC_MiddleTierPublic.MTEnum.MixerMode.SweptMode,
                        AC_MiddleTierPublic.MTEnum.MixerMode.FixedMode,
                        AC_MiddleTierPublic.MTEnum.MSEqnSrc.DUT);

                    ((MixerSignal)ifSignal).SetToDefault(
                        AC_MiddleTierPublic.MTEnum.MixerPortSelection.TestSetPort1,
                        AC_MiddleTierPublic.MTEnum.MixerMode.SweptMode,
                        AC_MiddleTierPublic.MTEnum.MixerMode.SweptMode,
                        AC_MiddleTierPublic.MTEnum.MSEqnSrc.Dev2);
                }
                else
                {
                    ((MixerSignal)rfSignal).SetToDefault(
                        AC_MiddleTierPublic.MTEnum.MixerPortSelection.TestSetPort1,
                        AC_MiddleTierPublic.MTEnum.MixerMode.SweptMode,
                        AC_MiddleTierPublic.MTEnum.MixerMode.FixedMode,
                        AC_MiddleTierPublic.MTEnum.MSEqnSrc.DUT);

                    ((MixerSignal)ifSignal).SetToDefault(
                        AC_MiddleTierPublic.MTEnum.MixerPortSelection.TestSetPort2,
                        AC_MiddleTierPublic.MTEnum.MixerMode.SweptMode,
                        AC_MiddleTierPublic.MTEnum.MixerMode.SweptMode,
                        AC_MiddleTierPublic.MTEnum.MSEqnSrc.Dev2);
                    ((MixerSignal)loSignal).SetToDefault(
                        AC_MiddleTierPublic.MTEnum.MixerPortSelection.TestSetPort10,
                        AC_MiddleTierPublic.MTEnum.MixerMode.SweptMode,
                        AC_MiddleTierPublic.MTEnum.MixerMode.SweptMode,
                        AC_MiddleTierPublic.MTEnum.MSEqnSrc.DUT);
                }                        
            }
            else
            {
                ((MixerSignal)rfSignal).SetToDefault(
                    AC_MiddleTierPublic.MTEnum.MixerPortSelection.TestSetPort1,
                    AC_MiddleTierPublic.MTEnum.MixerMode.SweptMode,
                    AC_MiddleTierPublic.MTEnum.MixerMode.FixedMode,
                    AC_MiddleTierPublic.MTEnum.MSEqnSrc.DUT);
                ((MixerSignal)ifSignal).SetToDefault(
                    AC_MiddleTierPublic.MTEnum.MixerPortSelection.TestSetPort2,
                    AC_MiddleTierPublic.MTEnum.MixerMode.SweptMode,
                    AC_MiddleTierPublic.MTEnum.MixerMode.SweptMode,
                    AC_MiddleTierPublic.MTEnum.MSEqnSrc.Dev2);
                ((MixerSignal)loSignal).SetToDefault(
                    AC_MiddleTierPublic.MTEnum.MixerPortSelection.TestSetPort9,
                    AC_MiddleTierPublic.MTEnum.MixerMode.SweptMode,
                    AC_MiddleTierPublic.MTEnum.MixerMode.SweptMode,
                    AC_MiddleTierPublic.MTEnum.MSEqnSrc.Dev1);
            }
        }

        /// <summary>
        /// Dispatches on SelectionName to re-apply that layout to the existing signals, then resets
        /// conversion to None, points to 201, selection to false and the frequency list to RF. An
        /// unlisted selection skips the layout step but still runs the four resets.
        /// </summary>
        internal void SetToDefault()
        {
			try
			{
				// The layout methods cast each signal to MixerSignal; if one throws, the catch
				// below logs it and the four resets after the switch are skipped, so those fields
				// keep their earlier values.
				switch (SelectionName)
				{
                    case AC_MiddleTierPublic.MTEnum.MixerConfigurationSel.Config1FreqSweep:
					 {
                         SetConfig1FreqSweepDefault();
					     break;
					 }
                    case AC_MiddleTierPublic.MTEnum.MixerConfigurationSel.Config2FreqSweep:
					 {
                         SetConfig2FreqSweepDefault();
						break;
					 }
                    case AC_MiddleTierPublic.MTEnum.MixerConfigurationSel.Config3FreqSweep:
                     {
                         SetConfig3FreqSweepDefault();
                        break;
                     }
                    case AC_MiddleTierPublic.MTEnum.MixerConfigurationSel.Config1PwrSweep:
					 {
                         SetConfig1PwrSweepDefault();
                         break;
					 }
                    case AC_MiddleTierPublic.MTEnum.MixerConfigurationSel.Config2PwrSweep:
					 {
                         SetConfig2PwrSweepDefault();
						break;
					 }
				}
				// These resets run for every selection and leave the configuration in the state a
				// freshly built one starts with, apart from conversionSel, which the public
				// constructor does not set.
				conversionSel = AC_MiddleTierPublic.MTEnum.MixerConversion.None;
				dataPoints = defaultDataPoints;
				isSelected = false;
                dutFreqListChosen = AC_MiddleTierPublic.MTEnum.MixerSignals.RFSignal;
			}
			catch (Exception)
			{
				MtELWrapper.WriteErrorToEventLog("Exception caught in SetToDefault of MixerWizardConfigurationSetup.");
			}
        }

		#endregion

		#region Public Properties

        /// <summary>
        /// Public read, internal write. Changing the flag does not rebuild the signals; it takes
        /// effect at the next SetToDefault or measurement lookup.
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
		/// Publicly settable; saved, restored and cloned with the other fields, and cleared by
		/// SetToDefault.
		/// </summary>
		public bool IsSelected
		{
			get { return isSelected; }
			set { isSelected = value; }
		}

		/// <summary>
		/// Changing the selection through the internal setter does not rebuild the signals; it only
		/// changes which case SetToDefault, ReconfigureSetup and CheckIfMeasurementExistForConfig
		/// take next.
		/// </summary>
		public AC_MiddleTierPublic.MTEnum.MixerConfigurationSel SelectionName
		{
			get { return selectionName; }
			internal set { selectionName = value; }
		}

        /// <summary>
        /// The setter replaces the reference outright. SetToDefault and InitializeFromClone later
        /// cast the stored object to MixerSignal, so an object of any other IMixerSignalSetup type
        /// would throw there and only be logged.
        /// </summary>
        public AC_MiddleTierPublic.IMixerSignalSetup RFSignal
		{
			get { return rfSignal; }
			internal set { rfSignal = value; }
		}

        public AC_MiddleTierPublic.IMixerSignalSetup IFSignal
		{
			get { return ifSignal; }
			internal set { ifSignal = value; }
		}

        /// <summary>
        /// Typed as IMixerLOSignalSetup; validation casts it to IMixerSignalSetup to read its Port
        /// and to pass it to the power-range check.
        /// </summary>
        public AC_MiddleTierPublic.IMixerLOSignalSetup LOSignal
        {
			get { return loSignal; }
			internal set { loSignal = value; }
		}

		/// <summary>
		/// Set only through the internal setter; no method in this class reads it, saves it or
		/// copies it from a clone.
		/// </summary>
		public AC_MiddleTierPublic.MTEnum.ChannelEnum ChannelUsed
		{
            get { return channelUsed; }
			internal set { channelUsed = value; }
		}

		/// <summary>
		/// The setter accepts any int. Range checks happen only in ValidateConfiguration, which
		/// rejects values above GetMaxPointsAvailable() and values of 1 or less.
		/// </summary>
		public int DataPoints
		{
			get { return dataPoints; }
			set { dataPoints = value; }
		}

        public AC_MiddleTierPublic.MTEnum.SweepTypeEnum SweepTypeForConfiguration
		{
			get { return sweepTypeForConfiguration; }
			internal set { sweepTypeForConfiguration = value; }
		}

        /// <summary>
        /// Publicly settable; ValidateConfiguration passes it to the controller's frequency-range
        /// check.
        /// </summary>
        public AC_MiddleTierPublic.MTEnum.MixerConversion ConversionSel
		{
			get { return conversionSel; }
			set { conversionSel = value; }
		}

        /// <summary>
        /// Forwards to the parent wizard's reconfigure method for the current layout. The parent is
        /// cast to the concrete MixerWizard, so a parent of another IMixerWizard type throws
        /// InvalidCastException, and nothing here catches it; an unlisted selection does nothing.
        /// </summary>
        public void ReconfigureSetup()
        {
            switch (SelectionName)
            {
                case AC_MiddleTierPublic.MTEnum.MixerConfigurationSel.Config1FreqSweep:
                    ((MixerWizard)parentWizard).ReconfigureConfig1Response();
                    break;
                case AC_MiddleTierPublic.MTEnum.MixerConfigurationSel.Config2FreqSweep:
                    ((MixerWizard)parentWizard).ReconfigureConfig2Response();
                    break;
                case AC_MiddleTierPublic.MTEnum.MixerConfigurationSel.Config3FreqSweep:
                    ((MixerWizard)parentWizard).ReconfigureConfig3Response();
                    break;
                case AC_MiddleTierPublic.MTEnum.MixerConfigurationSel.Config1PwrSweep:
                    ((MixerWizard)parentWizard).ReconfigureConfig1PwrSweepResponse();
                    break;
                case AC_MiddleTierPublic.MTEnum.MixerConfigurationSel.Config2PwrSweep:
                    ((MixerWizard)parentWizard).ReconfigureConfig2PwrSweepResponse();
                    break;
            }
        }

        /// <summary>
        /// Checks a single port, so ValidateConfiguration calls it once per signal.
        /// </summary>
        private AC_MiddleTierPublic.MTEnum.MixerValidStatus ValidateExternalSrcAvailable(
            AC_MiddleTierPublic.MTEnum.MixerPortSelection p)
        {
            return MixerHelperFunctions.ValidateExternalSrcAvailable(p);
        }

		/// <summary>
		/// Runs its checks in a fixed order and returns at the first non-Valid status: max-auto,
		/// too few sweeps, external sources for the RF, IF and LO ports, too many points, too few
		/// points, frequency range and then power range. Only a configuration that passes all of
		/// them returns Valid.
		/// </summary>
		internal AC_MiddleTierPublic.MTEnum.MixerValidStatus ValidateConfiguration()
		{
			AC_MiddleTierPublic.MTEnum.MixerValidStatus validStatus =
                AC_MiddleTierPublic.MTEnum.MixerValidStatus.Valid;

            // Only allow Max Auto to be used if BB is in use
            if (MixerHelperFunctions.ValidateMaxAutoReached(RFSignal, IFSignal, LOSignal,
                parentWizard.EnableUpConverter))
            {
                validStatus = AC_MiddleTierPublic.MTEnum.MixerValidStatus.MaxAuto;
                return validStatus;
            }

			// The helper looks at all three signals together; a hit returns TooFewSweeps.
			if (MixerHelperFunctions.ValidateIfTwoFixedFreqAndOneSweep(
				RFSignal, IFSignal, LOSignal))
			{
				validStatus = AC_MiddleTierPublic.MTEnum.MixerValidStatus.TooFewSweeps;
				return validStatus;
			}

            // First validate that there are enough TS external sources to drive the particular configuration
            // If a configuration architecture is selected that requests more external source than is
            // available on the system then display an error
            if ((validStatus = ValidateExternalSrcAvailable(RFSignal.Port)) ==
                AC_MiddleTierPublic.MTEnum.MixerValidStatus.Valid)
            {
                // The IF port is checked only when RF passed, and the LO only when IF passed.
                // Because each result is assigned inside the condition, validStatus holds the
                // first failing port's status; for example, RF Valid with IF failing skips the LO
                // and returns the IF result below.
                if ((validStatus = ValidateExternalSrcAvailable(IFSignal.Port)) ==
                    AC_MiddleTierPublic.MTEnum.MixerValidStatus.Valid)
                {
                    validStatus = ValidateExternalSrcAvailable(
                        ((AC_MiddleTierPublic.IMixerSignalSetup)LOSignal).Port);
                }
            }

            if (validStatus != AC_MiddleTierPublic.MTEnum.MixerValidStatus.Valid)
            {
                return validStatus;
            }

			// The upper limit is tested before the lower one. For example, if
			// GetMaxPointsAvailable() returns 101, a count of 201 gives TooManyPoints; a count of
			// 1 gives InvalidDataPoints; 2 passes both tests whenever the maximum is at least 2.
			if (dataPoints > GetMaxPointsAvailable())
			{
				validStatus = AC_MiddleTierPublic.MTEnum.MixerValidStatus.TooManyPoints;
				return validStatus;
			}

			if (dataPoints <= 1)
			{
				validStatus = AC_MiddleTierPublic.MTEnum.MixerValidStatus.InvalidDataPoints;
				return validStatus;
			}

			// errorDetail starts as a single space and is passed by reference to both range
			// checks; whatever they write into it is not returned, since this method returns only
			// the status.
			string errorDetail = " ";
            // The frequency check takes its settings from the parent wizard (modular BB flag, band
            // configuration, up-converter flag and the wizard's own SweepType) and not from this
            // object's SweepTypeForConfiguration; only ConversionSel comes from here.
            validStatus = SystemControl.Instance.MixerController.ValidateFreqRange(
                RFSignal, IFSignal, LOSignal, parentWizard.EnableModularBB,
                parentWizard.ModularBandCfg, ConversionSel, parentWizard.EnableUpConverter,
                parentWizard.SweepType, ref errorDetail);
			if (validStatus != AC_MiddleTierPublic.MTEnum.MixerValidStatus.Valid)
			{
				return validStatus;
			}

            // The power check uses the RF signal unless the up-converter is enabled, in which case
            // it uses the IF signal; the LO is always passed as the second signal.
            AC_MiddleTierPublic.IMixerSignalSetup pwrMxrSignal = RFSignal;
            if (parentWizard.EnableUpConverter)
            {
                pwrMxrSignal = IFSignal;
            }
            validStatus = SystemControl.Instance.MixerController.ValidatePwrRange(pwrMxrSignal,
                (AC_MiddleTierPublic.IMixerSignalSetup)LOSignal,
                parentWizard.EnableUpConverter, parentWizard.EnableModularBB, ref errorDetail);
            if (validStatus != AC_MiddleTierPublic.MTEnum.MixerValidStatus.Valid)
            {
                return validStatus;
            }

			// Reaching this line means the power check also returned Valid, so the value returned
			// is Valid.
			return validStatus;
		}

        /// <summary>
        /// Delegates to the helper with the LO first, then RF, then IF, an order that differs from
        /// the RF, IF, LO order of the other helper calls here.
        /// </summary>
        public int GetMaxPointsAvailable()
        {
            return MixerHelperFunctions.GetMaxPointsAvailable(LOSignal,
                RFSignal, IFSignal);
        }


        /// <summary>
        /// A fixed lookup keyed by architecture, then selection, then measurement. isExist starts
        /// false, so an unlisted selection or measurement returns false. Example:
        /// PowerSplitterRatio on Config2FreqSweep returns true in dual-source but false in
        /// single-source, where the same measurement belongs to Config1FreqSweep.
        /// </summary>
        public bool CheckIfMeasurementExistForConfig(
            AC_MiddleTierPublic.MTEnum.MixerMeasurementEnum measurement)
        {
            bool  isExist = false;
            // Dual-source table: Config1FreqSweep offers input sweep, output sweep, LO port
            // tracking, calibrated loss and RF-out-to-IF-out leakage; Config2FreqSweep offers the
            // three power-splitter measurements; Config3FreqSweep offers LO feedthrough.
            if (IsDualSourceArchitecture)
            {
                switch (SelectionName)
                {

                    case AC_MiddleTierPublic.MTEnum.MixerConfigurationSel.Config1FreqSweep:

                        switch (measurement)
                        {
                            case AC_MiddleTierPublic.MTEnum.MixerMeasurementEnum.InputSweep:
                            case AC_MiddleTierPublic.MTEnum.MixerMeasurementEnum.OutputSweep:
                            case AC_MiddleTierPublic.MTEnum.MixerMeasurementEnum.LOPortTracking:
                            case AC_MiddleTierPublic.MTEnum.MixerMeasurementEnum.CalibratedLoss:
                            case AC_MiddleTierPublic.MTEnum.MixerMeasurementEnum.RFOutToIFOutLO1Leakage:
                                isExist = true;
                                break;
                            default:
                                isExist = false;
                                break;
                        }
                        break;

                    case AC_MiddleTierPublic.MTEnum.MixerConfigurationSel.Config2FreqSweep:

                        switch (measurement)
                        {
                            case AC_MiddleTierPublic.MTEnum.MixerMeasurementEnum.PowerSplitterMagnitude:
                            case AC_MiddleTierPublic.MTEnum.MixerMeasurementEnum.PowerSplitterRatio:
                            case AC_MiddleTierPublic.MTEnum.MixerMeasurementEnum.PowerSplitterMagnitudeAndRatio:
                                isExist = true;
                                break;
                            default:
                                isExist = false;
                                break;
                        }
                        break;

                    case AC_MiddleTierPublic.MTEnum.MixerConfigurationSel.Config3FreqSweep:

                        switch (measurement)
                        {
                            case AC_MiddleTierPublic.MTEnum.MixerMeasurementEnum.LOFeedthrough:
                                isExist = true;
                                break;
                            default:
                                isExist = false;
                                break;
                        }
                        break;

                    // The two power-sweep layouts give the same answers in both tables:
                    // Compression for Config1PwrSweep and PowerLinearity for Config2PwrSweep.
                    case AC_MiddleTierPublic.MTEnum.MixerConfigurationSel.Config1PwrSweep:

                        switch (measurement)
                        {
                            case AC_MiddleTierPublic.MTEnum.MixerMeasurementEnum.Compression:
                                isExist = true;
                                break;
                            default:
                                isExist = false;
                                break;
                        }
                        break;

                    case AC_MiddleTierPublic.MTEnum.MixerConfigurationSel.Config2PwrSweep:

                        switch (measurement)
                        {
                            case AC_MiddleTierPublic.MTEnum.MixerMeasurementEnum.PowerLinearity:
                                isExist = true;
                                break;
                            default:
                                isExist = false;
                                break;
                        }
                        break;

                }

            }
            else
            {
                // Single-source table: the power-splitter measurements join input sweep, output
                // sweep and LO port tracking under Config1FreqSweep, calibrated loss moves to
                // Config2FreqSweep, and RF-out-to-IF-out leakage moves to Config3FreqSweep. LO
                // feedthrough appears in no single-source layout.
                switch (SelectionName)
                {
                    case AC_MiddleTierPublic.MTEnum.MixerConfigurationSel.Config1FreqSweep:

                        switch (measurement)
                        {
                            case AC_MiddleTierPublic.MTEnum.MixerMeasurementEnum.InputSweep:
                            case AC_MiddleTierPublic.MTEnum.MixerMeasurementEnum.OutputSweep:
                            case AC_MiddleTierPublic.MTEnum.MixerMeasurementEnum.LOPortTracking:
                            case AC_MiddleTierPublic.MTEnum.MixerMeasurementEnum.PowerSplitterMagnitude:
                            case AC_MiddleTierPublic.MTEnum.MixerMeasurementEnum.PowerSplitterRatio:
                            case AC_MiddleTierPublic.MTEnum.MixerMeasurementEnum.PowerSplitterMagnitudeAndRatio:
                                isExist = true;
                                break;
                            default:
                                isExist = false;
                                break;
                        }
                        break;

                    case AC_MiddleTierPublic.MTEnum.MixerConfigurationSel.Config2FreqSweep:

                        switch (measurement)
                        {
                            case AC_MiddleTierPublic.MTEnum.MixerMeasurementEnum.CalibratedLoss:
                                isExist = true;
                                break;
                            default:
                                isExist = false;
                                break;
                        }
                        break;
                    case AC_MiddleTierPublic.MTEnum.MixerConfigurationSel.Config3FreqSweep:

                        switch (measurement)
                        {
                            case AC_MiddleTierPublic.MTEnum.MixerMeasurementEnum.RFOutToIFOutLO1Leakage:
                                isExist = true;
                                break;
                            default:
                                isExist = false;
                                break;
                        }
                        break;

                    case AC_MiddleTierPublic.MTEnum.MixerConfigurationSel.Config1PwrSweep:

                        switch (measurement)
                        {
                            case AC_MiddleTierPublic.MTEnum.MixerMeasurementEnum.Compression:
                                isExist = true;
                                break;
                            default:
                                isExist = false;
                                break;
                        }
                        break;

                    case AC_MiddleTierPublic.MTEnum.MixerConfigurationSel.Config2PwrSweep:

                        switch (measurement)
                        {
                            case AC_MiddleTierPublic.MTEnum.MixerMeasurementEnum.PowerLinearity:
                                isExist = true;
                                break;
                            default:
                                isExist = false;
                                break;
                        }
                        break;
                }
            }
            // Every branch assigns isExist explicitly, so this returns the value set by the last
            // matching case, or the initial false when nothing matched.
            return isExist;
        }

   

        /// <summary>
        /// Starts at RFSignal and returns to RFSignal on SetToDefault; it is saved, restored and
        /// cloned with the rest of the state.
        /// </summary>
        public AC_MiddleTierPublic.MTEnum.MixerSignals DUTFreqListChosen
        {
            get { return dutFreqListChosen; }
            internal set { dutFreqListChosen = value; }
        }

		#endregion

        /// <summary>
        /// Used both as the dataPoints initializer and by SetToDefault, so new, reset and
        /// restored-without-entry configurations all hold 201 points.
        /// </summary>
        private const int defaultDataPoints = 201;

        /// <summary>
        /// Cleared by SetToDefault and changed otherwise only by its public setter, a load or a
        /// clone.
        /// </summary>
        private bool isSelected;
        /// <summary>
        /// Set by the public constructor and the internal setter; not written by GetObjectData.
        /// </summary>
        private AC_MiddleTierPublic.MTEnum.MixerConfigurationSel selectionName;
        /// <summary>
        /// Filled by a layout method, a load or the internal setter; the default and clone methods
        /// cast it to MixerSignal.
        /// </summary>
        private AC_MiddleTierPublic.IMixerSignalSetup rfSignal;
        /// <summary>
        /// Built as a MixerLOSignal by the layout methods and the load path; the default and clone
        /// methods also cast it to MixerSignal.
        /// </summary>
        private AC_MiddleTierPublic.IMixerLOSignalSetup loSignal;
        private AC_MiddleTierPublic.IMixerSignalSetup ifSignal;
        private AC_MiddleTierPublic.MTEnum.ChannelEnum channelUsed;
        /// <summary>
        /// Assigned by the layout methods, SetConfig1FreqSweepDefault and the internal setter; it
        /// is not saved or restored.
        /// </summary>
        private AC_MiddleTierPublic.MTEnum.SweepTypeEnum sweepTypeForConfiguration;
        private AC_MiddleTierPublic.MTEnum.MixerConversion conversionSel;
        /// <summary>
        /// Assigned only by the public constructor; ValidateConfiguration and ReconfigureSetup both
        /// read it.
        /// </summary>
        private AC_MiddleTierPublic.IMixerWizard parentWizard;
        private bool isDualSourceArchitecture;
        /// <summary>
        /// Starts at defaultDataPoints and can be changed through the public setter; only
        /// ValidateConfiguration checks its range.
        /// </summary>
        private int dataPoints = defaultDataPoints;
        /// <summary>
        /// The initializer matches the value SetToDefault restores, so new and reset configurations
        /// agree.
        /// </summary>
        private AC_MiddleTierPublic.MTEnum.MixerSignals dutFreqListChosen = AC_MiddleTierPublic.MTEnum.MixerSignals.RFSignal;
    }
}
