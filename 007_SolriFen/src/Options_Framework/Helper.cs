/*
 * Translates members of the options enum into instrument option numbers, and fills an option
 * object with the display text, number, name and connector requirement for a chosen option. Both
 * static methods switch on the same enum and each holds its own copy of the number table. For each
 * of the 36 named cases the two copies agree, so adding or renumbering an option means editing
 * both switches together. GetAppropriateOptionNumber yields just the number, while
 * PopulateOptionInfoWithoutSettingConnector writes onto an object the caller already owns. Neither
 * method keeps state, so they can be called in any order.
 */
using System;
using AC_MiddleTierPublic.Utilities;
using SolriFen.Options_Framework_NotUsed;
namespace SolriFen.Options_Framework
{
    /// <summary>
    /// This class has all the helper functions related to the options management framework
    /// </summary>
    static internal class Helper
    {
        /// <summary>
        /// This function returns the appropriate option number for the given name.
        /// </summary>
        /// <param name="enumOptionsName"></param>
        /// <returns>Returns the Option number corresponding to the Option</returns>
        public static long GetAppropriateOptionNumber(SolriFen.Options_Framework_NotUsed.Constants.Options enumOptionsName)
        {
            // Starts at zero and stays zero when the enum value matches no case below, because
            // this switch has no default branch. An unmapped option therefore comes back as 0
            // here, while PopulateOptionInfoWithoutSettingConnector gives the same input the
            // number 1000000.
            long lOptionsNumber = 0;

            // Each case assigns one fixed number and breaks. Case labels in a switch must be
            // distinct, so only the matching case runs and the order of the cases does not affect
            // the result. For example, TIME_DOMAIN reaches the assignment of 2 and the method
            // returns 2.
            switch (enumOptionsName)
            {
                // The two attenuator variants of the active measurement suite take the adjacent
                // numbers 61 and 62. Their enhanced counterparts further down take 63 and 64.
                case Constants.Options.ACTIVE_MEAS_SUITE_2_ATTN:
                    lOptionsNumber = 61;
                    break;
                case Constants.Options.ACTIVE_MEAS_SUITE_4_ATTN:
                    lOptionsNumber = 62;
                    break;
                // The test set entries use 80 and 82 here. The MMWAVE_3739_TEST_SET_2_SOURCE and
                // BB_MMWAVE_110_TEST_SET variants near the end of the switch take 84 and 86.
                case Constants.Options.BB_MMWAVE_3739_TEST_SET:
                    lOptionsNumber = 80;
                    break;
                case Constants.Options.MMWAVE_3739_TEST_SET:
                    lOptionsNumber = 82;
                    break;
                case Constants.Options.DIRECT_ACCESS_LOOP:
                    lOptionsNumber = 51;
                    break;
                // The connector entries fill 11 through 15: V is 11, 2.4 mm is 12, K is 13, 3.5 mm
                // is 14 and N is 15. The cases are not listed in numeric order.
                case Constants.Options.K_CONNECTOR:
                    lOptionsNumber = 13;
                    break;
                case Constants.Options.LOW_FREQUENCY_EXTENSION:
                    lOptionsNumber = 70;
                    break;
                case Constants.Options.RECEIVER_OFFSET:
                    lOptionsNumber = 7;
                    break;
                case Constants.Options.THREE_POINT_FIVE_MM_CONNECTOR:
                    lOptionsNumber = 14;
                    break;
                case Constants.Options.TIME_DOMAIN:
                    lOptionsNumber = 2;
                    break;
                case Constants.Options.TWO_POINT_FOUR_MM_CONNECTOR:
                    lOptionsNumber = 12;
                    break;
                case Constants.Options.V_CONNECTOR:
                    lOptionsNumber = 11;
                    break;
                case Constants.Options.N_CONNECTOR:
                    lOptionsNumber = 15;
                    break;
                case Constants.Options.MODULATION_VIEW:
                    lOptionsNumber = 20;
                    break;
                case Constants.Options.UNIVERSAL_FIXTURE_EXTRACTION:
                    lOptionsNumber = 21;
                    break;
                case Constants.Options.WAVEFORM_VIEW:
                     lOptionsNumber = 22;
                     break;
                case Constants.Options.NOISE_FIGURE:
                     lOptionsNumber = 41;
                     break;
                // 48 lies between the 41 to 47 group and 49, but it is listed right after
                // NOISE_FIGURE. Callers receive the value, so the position of the case does not
                // matter.
                case Constants.Options.UNIVERSAL_FIXTURE_EXTRACTION_SCATTERING_MATRIX:
                     lOptionsNumber = 48;
                     break;
                case Constants.Options.PULSE_VIEW:
                     lOptionsNumber = 42;
                     break;
                case Constants.Options.BROADBAND_PRE_AMPLIFIER:
                     lOptionsNumber = 31;
                     break;
                case Constants.Options.DIGITIZER_BOARD:
                     lOptionsNumber = 35;
                     break;
                case Constants.Options.EXPAND_DIGITIZER_MEMORY:
                     lOptionsNumber = 36;
                     break;
                case Constants.Options.RF_COMBINER:
                     lOptionsNumber = 32;
                     break;
                case Constants.Options.HIGH_POWER_AMPLIFIER:
                     lOptionsNumber = 33;
                     break;
                case Constants.Options.TRUE_MODE_STIMULUS:
                    lOptionsNumber = 43;
                    break;
                case Constants.Options.IMD_VIEW:
                    lOptionsNumber = 44;
                    break;
                case Constants.Options.PALT_APP:
                    lOptionsNumber = 45;
                    break;
                case Constants.Options.FAST_CW:
                    lOptionsNumber = 46;
                    break;
                case Constants.Options.EYE_DIAGRAM:
                    lOptionsNumber = 47;
                    break;
                case Constants.Options.SPECTRUM_ANALYZER_APP:
                    lOptionsNumber = 49;
                    break;
                case Constants.Options.PRE_REFERENCE_ACCESS_LOOP:
                    lOptionsNumber = 52;
                    break;
                case Constants.Options.EXTERNAL_ALC_INPUT:
                    lOptionsNumber = 53;
                    break;
                case Constants.Options.ENHANCED_ACTIVE_MEAS_SUITE_2_ATTN:
                    lOptionsNumber = 63;
                    break;
                case Constants.Options.ENHANCED_ACTIVE_MEAS_SUITE_4_ATTN:
                    lOptionsNumber = 64;
                    break;
                case Constants.Options.MMWAVE_3739_TEST_SET_2_SOURCE:
                    lOptionsNumber = 84;
                    break;
                case Constants.Options.BB_MMWAVE_110_TEST_SET:
                    lOptionsNumber = 86;
                    break;
            }
            // No case maps to 0, so a return of 0 is the only sign that the option was not
            // recognised. The type is long even though every mapped number is at most 86.
            return lOptionsNumber;
        }

        /// <summary>
        /// This function populates the option model info object based on the option name provided 
        /// </summary>
        /// <param name="enumOptionName"></param>
        /// <param name="OptionObject"></param>
        public static void PopulateOptionInfoWithoutSettingConnector(SolriFen.Options_Framework_NotUsed.Constants.Options enumOptionName, ref IVectorStarOption OptionObject)
        {
            // Every named case writes the same four members: Description, OptionNumber, Name and
            // OptionType. OptionObject is only changed, never reassigned, so the caller's
            // reference still points at the same object afterwards. A null reference fails with
            // NullReferenceException on the first assignment.
            switch (enumOptionName)
            {
                // The OptionNumber in each case repeats the value GetAppropriateOptionNumber
                // returns for the same member, 61 here, so both switches must change together.
                // Name is set to the enum argument itself, which ties the object to the member
                // that filled it.
                case Constants.Options.ACTIVE_MEAS_SUITE_2_ATTN:
                    OptionObject.Description = "Active Meas. Suite w/ 2 Step Attenuators";
                    OptionObject.OptionNumber = 61;
                    OptionObject.Name = enumOptionName;
                    OptionObject.OptionType = Constants.OptionType.DOES_NOT_NEED_CONNECTOR;
                    break;
                case Constants.Options.ACTIVE_MEAS_SUITE_4_ATTN:
                    OptionObject.Description = "Active Meas. Suite w/ 4 Step Attenuators";
                    OptionObject.OptionNumber = 62;
                    OptionObject.Name = enumOptionName;
                    OptionObject.OptionType = Constants.OptionType.DOES_NOT_NEED_CONNECTOR;
                    break;
                // Direct Access Loops is classed DOES_NOT_NEED_CONNECTOR, while Pre-Reference
                // Access Loops further down, option 52, is classed NEEDS_CONNECTOR. The OptionType
                // is chosen case by case and does not follow from the description or the number.
                case Constants.Options.DIRECT_ACCESS_LOOP:
                    OptionObject.Description = "Direct Access Loops";
                    OptionObject.OptionNumber = 51;
                    OptionObject.Name = enumOptionName;
                    OptionObject.OptionType = Constants.OptionType.DOES_NOT_NEED_CONNECTOR;
                    break;

                // From here on, most options are classed NEEDS_CONNECTOR. The exceptions are the
                // two plain active measurement suites, Direct Access Loops and the five connector
                // options, which get DOES_NOT_NEED_CONNECTOR, and options 70 and 47, which get
                // NEEDS_PORT1.
                case Constants.Options.TIME_DOMAIN:
                     OptionObject.Description = "Time Domain";
                     OptionObject.OptionNumber = 2;
                     OptionObject.Name = enumOptionName;
                     OptionObject.OptionType = Constants.OptionType.NEEDS_CONNECTOR;
                     break;
                
                case Constants.Options.RECEIVER_OFFSET:
                     OptionObject.Description = "Receiver Offset";
                     OptionObject.OptionNumber = 7;
                     OptionObject.Name = enumOptionName;
                     OptionObject.OptionType = Constants.OptionType.NEEDS_CONNECTOR;
                     break;

                // This is one of only two cases classed NEEDS_PORT1 rather than NEEDS_CONNECTOR.
                // The other is EYE_DIAGRAM.
                case Constants.Options.LOW_FREQUENCY_EXTENSION:
                     OptionObject.Description = "70kHz Low End Frequency Extension";
                     OptionObject.OptionNumber = 70;
                     OptionObject.Name = enumOptionName;
                     OptionObject.OptionType = Constants.OptionType.NEEDS_PORT1;
                     break;

                case Constants.Options.BB_MMWAVE_3739_TEST_SET:
                     OptionObject.Description = "BB/mmWave[3739 Test Set]";
                     OptionObject.OptionNumber = 80;
                     OptionObject.Name = enumOptionName;
                     OptionObject.OptionType = Constants.OptionType.NEEDS_CONNECTOR;
                     break;
                
                case Constants.Options.MMWAVE_3739_TEST_SET:
                     OptionObject.Description = "mmWave[3739 Test Set]";
                     OptionObject.OptionNumber = 82;
                     OptionObject.Name = enumOptionName;
                     OptionObject.OptionType = Constants.OptionType.NEEDS_CONNECTOR;
                     break;
                
                // The connector options themselves are classed DOES_NOT_NEED_CONNECTOR. Their
                // descriptions take two forms: K, V and N use the word Connector, while the 2.4 mm
                // and 3.5 mm entries give only the size.
                case Constants.Options.K_CONNECTOR:
                     OptionObject.Description = "K Connector";
                     OptionObject.OptionNumber = 13;
                     OptionObject.Name = enumOptionName;
                     OptionObject.OptionType = Constants.OptionType.DOES_NOT_NEED_CONNECTOR;
                     break;

                case Constants.Options.V_CONNECTOR:
                     OptionObject.Description = "V Connector";
                     OptionObject.OptionNumber = 11;
                     OptionObject.Name = enumOptionName;
                     OptionObject.OptionType = Constants.OptionType.DOES_NOT_NEED_CONNECTOR;
                     break;

                case Constants.Options.N_CONNECTOR:
                     OptionObject.Description = "N Connector";
                     OptionObject.OptionNumber = 15;
                     OptionObject.Name = enumOptionName;
                     OptionObject.OptionType = Constants.OptionType.DOES_NOT_NEED_CONNECTOR;
                     break;
               
                case Constants.Options.TWO_POINT_FOUR_MM_CONNECTOR:
                     OptionObject.Description = "2.4 mm";
                     OptionObject.OptionNumber = 12;
                     OptionObject.Name = enumOptionName;
                     OptionObject.OptionType = Constants.OptionType.DOES_NOT_NEED_CONNECTOR;
                     break;

                case Constants.Options.THREE_POINT_FIVE_MM_CONNECTOR:
                     OptionObject.Description = "3.5 mm ";
                     OptionObject.OptionNumber = 14;
                     OptionObject.Name = enumOptionName;
                     OptionObject.OptionType = Constants.OptionType.DOES_NOT_NEED_CONNECTOR;
                     break;
                 case Constants.Options.NOISE_FIGURE:
                     OptionObject.Description = "Noise Figure";
                     OptionObject.OptionNumber = 41;
                     OptionObject.Name = enumOptionName;
                     OptionObject.OptionType = Constants.OptionType.NEEDS_CONNECTOR;
                     break;
                case Constants.Options.UNIVERSAL_FIXTURE_EXTRACTION_SCATTERING_MATRIX:
                     OptionObject.Description = "Differential Noise Figure";
                     OptionObject.OptionNumber = 48;
                     OptionObject.Name = enumOptionName;
                     OptionObject.OptionType = Constants.OptionType.NEEDS_CONNECTOR;
                     break;
                case Constants.Options.PULSE_VIEW:
                     // The descriptions for PULSE_VIEW, MODULATION_VIEW and WAVEFORM_VIEW are
                     // built at run time by appending " Application" to a GUIConstants string.
                     // IMD_VIEW uses its GUIConstants string unchanged.
                     OptionObject.Description = GUIConstants.PulseView + " Application";
                     OptionObject.OptionNumber = 42;
                     OptionObject.Name = enumOptionName;
                     OptionObject.OptionType = Constants.OptionType.NEEDS_CONNECTOR;
                     break;
                case Constants.Options.IMD_VIEW:
                     OptionObject.Description = GUIConstants.IMDView;
                     OptionObject.OptionNumber = 44;
                     OptionObject.Name = enumOptionName;
                     OptionObject.OptionType = Constants.OptionType.NEEDS_CONNECTOR;
                     break;
                case Constants.Options.FAST_CW:
                     OptionObject.Description = "Fast CW";
                     OptionObject.OptionNumber = 46;
                     OptionObject.Name = enumOptionName;
                     OptionObject.OptionType = Constants.OptionType.NEEDS_CONNECTOR;
                     break;
                // EYE_DIAGRAM is the second NEEDS_PORT1 option, alongside LOW_FREQUENCY_EXTENSION.
                case Constants.Options.EYE_DIAGRAM:
                     OptionObject.Description = "Eye Diagram";
                     OptionObject.OptionNumber = 47;
                     OptionObject.Name = enumOptionName;
                     OptionObject.OptionType = Constants.OptionType.NEEDS_PORT1;
                     break;
                case Constants.Options.SPECTRUM_ANALYZER_APP:
                     OptionObject.Description = "Spectrum Analysis";
                     OptionObject.OptionNumber = 49;
                     OptionObject.Name = enumOptionName;
                     OptionObject.OptionType = Constants.OptionType.NEEDS_CONNECTOR;
                     break;
                case Constants.Options.PRE_REFERENCE_ACCESS_LOOP:
                     OptionObject.Description = "Pre-Reference Access Loops";
                     OptionObject.OptionNumber = 52;
                     OptionObject.Name = enumOptionName;
                     OptionObject.OptionType = Constants.OptionType.NEEDS_CONNECTOR;
                     break;
                case Constants.Options.EXTERNAL_ALC_INPUT:
                     OptionObject.Description = "External ALC Input";
                     OptionObject.OptionNumber = 53;
                     OptionObject.Name = enumOptionName;
                     OptionObject.OptionType = Constants.OptionType.NEEDS_CONNECTOR;
                     break;
                // The plain active measurement suites at 61 and 62 are classed
                // DOES_NOT_NEED_CONNECTOR, but these enhanced versions at 63 and 64 are classed
                // NEEDS_CONNECTOR.
                case Constants.Options.ENHANCED_ACTIVE_MEAS_SUITE_2_ATTN:
                     OptionObject.Description = "Enhanced Active Meas. Suite w/ 2 Step Attenuators";
                     OptionObject.OptionNumber = 63;
                     OptionObject.Name = enumOptionName;
                     OptionObject.OptionType = Constants.OptionType.NEEDS_CONNECTOR;
                     break;
                case Constants.Options.ENHANCED_ACTIVE_MEAS_SUITE_4_ATTN:
                     OptionObject.Description = "Enhanced Active Meas. Suite w/ 4 Step Attenuators";
                     OptionObject.OptionNumber = 64;
                     OptionObject.Name = enumOptionName;
                     OptionObject.OptionType = Constants.OptionType.NEEDS_CONNECTOR;
                     break;
                case Constants.Options.BROADBAND_PRE_AMPLIFIER:
                     OptionObject.Description = "Second Source";
                     OptionObject.OptionNumber = 31;
                     OptionObject.Name = enumOptionName;
                     OptionObject.OptionType = Constants.OptionType.NEEDS_CONNECTOR;
                     break;
                case Constants.Options.DIGITIZER_BOARD:
                     OptionObject.Description = "Digitizer Board";
                     OptionObject.OptionNumber = 35;
                     OptionObject.Name = enumOptionName;
                     OptionObject.OptionType = Constants.OptionType.NEEDS_CONNECTOR;
                     break;
                case Constants.Options.EXPAND_DIGITIZER_MEMORY:
                     OptionObject.Description = "Expanded Digitizer Memory";
                     OptionObject.OptionNumber = 36;
                     OptionObject.Name = enumOptionName;
                     OptionObject.OptionType = Constants.OptionType.NEEDS_CONNECTOR;
                     break;
                case Constants.Options.RF_COMBINER:
                     OptionObject.Description = "RF Combiner";
                     OptionObject.OptionNumber = 32;
                     OptionObject.Name = enumOptionName;
                     OptionObject.OptionType = Constants.OptionType.NEEDS_CONNECTOR;
                     break;
                case Constants.Options.HIGH_POWER_AMPLIFIER:
                     OptionObject.Description = "High Power Amplifier";
                     OptionObject.OptionNumber = 33;
                     OptionObject.Name = enumOptionName;
                     OptionObject.OptionType = Constants.OptionType.NEEDS_CONNECTOR;
                     break;
                case Constants.Options.TRUE_MODE_STIMULUS:
                     OptionObject.Description = "True-Mode Stimulus";
                     OptionObject.OptionNumber = 43;
                     OptionObject.Name = enumOptionName;
                     OptionObject.OptionType = Constants.OptionType.NEEDS_CONNECTOR;
                     break;
                case Constants.Options.PALT_APP:
                     OptionObject.Description = "Power Amplifier Linearizer Tool";
                     OptionObject.OptionNumber = 45;
                     OptionObject.Name = enumOptionName;
                     OptionObject.OptionType = Constants.OptionType.NEEDS_CONNECTOR;
                     break;
                // The two remaining test set variants, 84 and 86, are NEEDS_CONNECTOR, the same as
                // 80 and 82 above.
                case Constants.Options.MMWAVE_3739_TEST_SET_2_SOURCE:
                     OptionObject.Description = "Second Source BB/mmWave[3739 Test Set]";
                     OptionObject.OptionNumber = 84;
                     OptionObject.Name = enumOptionName;
                     OptionObject.OptionType = Constants.OptionType.NEEDS_CONNECTOR;
                     break;
                case Constants.Options.BB_MMWAVE_110_TEST_SET:
                    OptionObject.Description = "110 GHz Bb/mmWave[3739 Test Set]";
                    OptionObject.OptionNumber = 86;
                    OptionObject.Name = enumOptionName;
                    OptionObject.OptionType = Constants.OptionType.NEEDS_CONNECTOR;
                    break;
                // The last three named cases, numbered 20, 21 and 22, are placed after the higher
                // numbers. Their position has no effect because only the matching case runs.
                case Constants.Options.MODULATION_VIEW:
                     OptionObject.Description = GUIConstants.ModView + " Application";
                     OptionObject.OptionNumber = 20;
                     OptionObject.Name = enumOptionName;
                     OptionObject.OptionType = Constants.OptionType.NEEDS_CONNECTOR;
                     break;
                case Constants.Options.UNIVERSAL_FIXTURE_EXTRACTION:
                     OptionObject.Description = "Universal Fixture Extraction";
                     OptionObject.OptionNumber = 21;
                     OptionObject.Name = enumOptionName;
                     OptionObject.OptionType = Constants.OptionType.NEEDS_CONNECTOR;
                     break;
                case Constants.Options.WAVEFORM_VIEW:
                     OptionObject.Description = GUIConstants.WaveformView + " Application";
                     OptionObject.OptionNumber = 22;
                     OptionObject.Name = enumOptionName;
                     OptionObject.OptionType = Constants.OptionType.NEEDS_CONNECTOR;
                     break;
                // This branch is reached for any enum member that has no case above. It still
                // copies the member into Name, so the object records which option was asked for.
                // It marks the object with OptionType NONE and the description None.
                default:
                    OptionObject.Description = "None";
                    // 1000000 differs from each of the 36 option numbers assigned above, so it
                    // collides with none of them.
                    OptionObject.OptionNumber = 1000000;
                    OptionObject.Name = enumOptionName;
                    OptionObject.OptionType = Constants.OptionType.NONE;
                    // Only this branch sets DisplayOptionStatus. For a matched option, the member
                    // keeps whatever value the caller's object already held.
                    OptionObject.DisplayOptionStatus = "Not Installed";
                    break;
            }
        }
    }
}
