/*
 * Builds the list of measurement groups for a true-mode stimulus measurement on one chosen
 * mixed-mode port pair, all inside a single constructor. The port pair sets the layout. PORT_1_2
 * and PORT_3_4 get one group on PORT_1, and each other handled pair gets two groups, on PORT_1 or
 * on PORT_2. Within a group, measurementType picks the Forward_ or Reverse_ processor members, and
 * measureCommonState picks their _Common or differential forms. The sweep tables and parameter IDs
 * stay fixed for each group. The result is left in the inherited measurementParamList, which is
 * created or emptied on every construction.
 */
using System.Collections.Generic;

using PAL;
using ACMT_MTEnum = AC_MiddleTierPublic.MTEnum;
using System.Xml.Serialization;

using System.Runtime.Serialization.Formatters.Soap;
using System.Windows.Forms;


namespace AC_MiddleTier.Impl
{
    /// <summary>
    /// Derives from TMSStateParameters and adds only this constructor. channelNumber, trApp,
    /// measurementType, measurementParamList and TrApp are not declared here, so they are reached
    /// through the base type. Callers read the finished groups from the inherited list once
    /// construction returns. The object must be built again to get groups for a different port
    /// pair, direction or mode.
    /// </summary>
    public class TMSMeasurementStateParameters : TMSStateParameters
    {
        /// <summary>
        /// Constructor for the MeasurementState object
        /// </summary>
        /// <param name="portPair">specifies the port pair to be measured</param>
        /// <param name="measurementType">specifies which measurement type to be measured (differential forward, differential reverse, common mode, etc.)</param>
        /// <param name="channelNumber"></param>
        /// <param name="trApp">specifies the handle to the TransmissionReflection object</param>
        /// <param name="measureCommonState">indicates whether or not to measure common mode parameters</param>
        public TMSMeasurementStateParameters(ACMT_MTEnum.MixedModePortPairEnum portPair, TrueModeStimulusMeasurmentType measurementType, ACMT_MTEnum.ChannelEnum channelNumber,
            AC_MiddleTierPublic.ITransmissionReflection trApp,
               bool measureCommonState)
            : base()
        {
            // The three arguments go into inherited fields before the switch runs. Every sweep
            // entry below reaches its processor through TrApp, not the trApp parameter. If TrApp
            // reads the field set here, this assignment has to come before the switch, or the
            // casts below would see whatever value the field held before.
            this.channelNumber = channelNumber;
            this.trApp = trApp;
            this.measurementType = measurementType;

            // The list belongs to the base class, so it may already exist when this constructor
            // runs. It is either created or emptied, so only this port pair's groups remain
            // afterwards. From this point the list is never null, even on the default path, which
            // returns with it empty.
            if (measurementParamList == null)
                measurementParamList = new List<MeasurementParameters>();
            else
                measurementParamList.Clear();

            // Holds the sweep entries of the group being built. It is handed to a
            // MeasurementParameters object when the group is complete. In the two-group cases it
            // is then replaced by a new list, which collects the second group.
            List<TMSSweepParameters> tmpSweepParamList = new List<TMSSweepParameters>();

            // Case labels that share one body give identical groups, so both orderings of a pair
            // behave the same. For example, PORT_5_6_7_8 and PORT_7_8_5_6 both yield groups tagged
            // 153 and 105. A port pair with no case label reaches default and leaves
            // measurementParamList empty.
            switch (portPair)
            {
                // PORT_1_2 and PORT_3_4 build one group and never read measurementType, so a
                // ReverseDifferential request still gets the Forward_ processor members. Worked
                // case: PORT_3_4 with measureCommonState false adds one MeasurementParameters(51,
                // PORT_1). It holds Forward_Sxx_Differantial, Forward_Syx_Differantial and
                // Forward_SCT_Differential, in that order.
                case ACMT_MTEnum.MixedModePortPairEnum.PORT_1_2:
                case ACMT_MTEnum.MixedModePortPairEnum.PORT_3_4:
                    // The common and differential branches differ only in the TmsProcessor member
                    // each sweep carries. Table, both parameter IDs and the final flag match entry
                    // for entry. A change to a table or ID in one branch has to be repeated in the
                    // other to keep the two modes aligned.
                    if (measureCommonState)
                    {
                        // Each TMSSweepParameters gets a SparamTableEnum table, two ParamDefEnum
                        // IDs, a processor member and a bool. The member is read off TrApp cast to
                        // TransmisionReflection. That explicit cast throws InvalidCastException if
                        // the object behind TrApp is some other ITransmissionReflection type. If
                        // TrApp yields null, the member access throws instead.
                        tmpSweepParamList.Add(new TMSSweepParameters( //Forward_Sxx_Common
                            ACMT_MTEnum.SparamTableEnum.STANDARD_16P_SPARAMS,
                            ACMT_MTEnum.ParamDefEnum.PARAMID_111_Sdd21,
                            ACMT_MTEnum.ParamDefEnum.PARAMID_100_IN_SDD22,
                            ((TransmisionReflection)TrApp).TMSModePostProcessing.TmsProcessor.Forward_Sxx_Common, true));

                        // The second sweep pairs MIXED_MODE_ECTYPE_PORT50_X_12P_SPARAMS with
                        // PARAMID_152_SThroughax. In the two-group non-P2 cases the same pairing
                        // opens the second group.
                        tmpSweepParamList.Add(new TMSSweepParameters( //Forward_Syx_Common
                            ACMT_MTEnum.SparamTableEnum.MIXED_MODE_ECTYPE_PORT50_X_12P_SPARAMS,
                            ACMT_MTEnum.ParamDefEnum.PARAMID_152_SThroughax,
                            ACMT_MTEnum.ParamDefEnum.PARAMID_100_IN_SDD22,
                            ((TransmisionReflection)TrApp).TMSModePostProcessing.TmsProcessor.Forward_Syx_Common, true));

                        // The third sweep uses COMMON_MODE_16P_SPARAMS with PARAMID_132_SCC11, and
                        // no other case in the switch uses that table. Every sweep in this case
                        // passes true as its last argument, including this SCT entry. The
                        // two-group cases pass false on their second SCT entry.
                        tmpSweepParamList.Add(new TMSSweepParameters( //Forward_SCT_Common
                            ACMT_MTEnum.SparamTableEnum.COMMON_MODE_16P_SPARAMS,
                            ACMT_MTEnum.ParamDefEnum.PARAMID_132_SCC11,
                            ACMT_MTEnum.ParamDefEnum.PARAMID_100_IN_SDD22,
                            ((TransmisionReflection)TrApp).TMSModePostProcessing.TmsProcessor.Forward_SCT_Common, true));


                        // The single group for this pair is tagged 51 and PORT_1. It receives the
                        // three sweeps just added, in the order Sxx, Syx, SCT.
                        measurementParamList.Add(
                                new MeasurementParameters(51, ACMT_MTEnum.PortNumberEnum.PORT_1,
                                tmpSweepParamList));
                    }
                    else //Differential measurement
                    {
                        // Uses the same three tables and parameter IDs as the common branch above,
                        // in the same order. Only the processor members switch to their
                        // differential forms.
                        tmpSweepParamList.Add(new TMSSweepParameters( //Forward_Sxx_Differential
                            ACMT_MTEnum.SparamTableEnum.STANDARD_16P_SPARAMS,
                            ACMT_MTEnum.ParamDefEnum.PARAMID_111_Sdd21,
                            ACMT_MTEnum.ParamDefEnum.PARAMID_100_IN_SDD22,
                            ((TransmisionReflection)TrApp).TMSModePostProcessing.TmsProcessor.Forward_Sxx_Differantial, true));


                        // Same X mixed-mode table and SThroughax ID as the common Syx sweep, now
                        // carrying the Forward_Syx_Differantial member.
                        tmpSweepParamList.Add(new TMSSweepParameters( //Forward_Syx_Differential
                            ACMT_MTEnum.SparamTableEnum.MIXED_MODE_ECTYPE_PORT50_X_12P_SPARAMS,
                            ACMT_MTEnum.ParamDefEnum.PARAMID_152_SThroughax,
                            ACMT_MTEnum.ParamDefEnum.PARAMID_100_IN_SDD22,
                            ((TransmisionReflection)TrApp).TMSModePostProcessing.TmsProcessor.Forward_Syx_Differantial, true)); 

                        // Same COMMON_MODE_16P_SPARAMS and SCC11 pairing as the common branch.
                        // This entry also passes true, so nothing in this case carries false.
                        tmpSweepParamList.Add(new TMSSweepParameters( //Forward_SCT_Differential
                            ACMT_MTEnum.SparamTableEnum.COMMON_MODE_16P_SPARAMS,
                            ACMT_MTEnum.ParamDefEnum.PARAMID_132_SCC11,
                            ACMT_MTEnum.ParamDefEnum.PARAMID_100_IN_SDD22,
                            ((TransmisionReflection)TrApp).TMSModePostProcessing.TmsProcessor.Forward_SCT_Differential, true));

                        // Uses the same 51 and PORT_1 as the common branch, so for this pair the
                        // number and shape of groups do not depend on measureCommonState.
                        measurementParamList.Add(
                                new MeasurementParameters(51, ACMT_MTEnum.PortNumberEnum.PORT_1,
                                tmpSweepParamList));
                    }
                    // Leaves the list with exactly one MeasurementParameters, holding three
                    // sweeps.
                    break;

                // Builds two groups, both on PORT_1: a first tagged 85 and a second tagged 165.
                // Each group receives three sweeps when measurementType is Forward_Differential or
                // ReverseDifferential. Otherwise it receives none, so a full run adds six sweeps
                // across two entries.
                case ACMT_MTEnum.MixedModePortPairEnum.PORT_1_2_or_3_4:
                case ACMT_MTEnum.MixedModePortPairEnum.PORT_3_4_or_1_2:
                    // measurementType decides between Forward_ and Reverse_ members. Any other
                    // value skips both branches, but the MeasurementParameters add below still
                    // runs. The first group is then stored with an empty sweep list, and the
                    // second group follows the same rule.
                    if (measurementType == TrueModeStimulusMeasurmentType.Forward_Differential)
                    {
                        // Common sweeps for the first group. The differential branch below uses
                        // the same tables, IDs and flags in the same order.
                        if (measureCommonState)
                        {
                            // Opens with STANDARD_16P_SPARAMS and PARAMID_111_Sdd21, the same
                            // first sweep as the single-group case.
                            tmpSweepParamList.Add(new TMSSweepParameters(//Forward_Sxx_Common
                                ACMT_MTEnum.SparamTableEnum.STANDARD_16P_SPARAMS,
                                ACMT_MTEnum.ParamDefEnum.PARAMID_111_Sdd21,
                                ACMT_MTEnum.ParamDefEnum.PARAMID_100_IN_SDD22,
                                ((TransmisionReflection)TrApp).TMSModePostProcessing.TmsProcessor.Forward_Sxx_Common, true));

                            // Unlike the single-group case, this Syx sweep uses the Y variant of
                            // the mixed-mode table with PARAMID_114_Sdd31. The single-group case
                            // used the X table with SThroughax here.
                            tmpSweepParamList.Add(new TMSSweepParameters( //Forward_Syx_Common
                               ACMT_MTEnum.SparamTableEnum.MIXED_MODE_ECTYPE_PORT50_Y_12P_SPARAMS,
                                ACMT_MTEnum.ParamDefEnum.PARAMID_114_Sdd31,
                                ACMT_MTEnum.ParamDefEnum.PARAMID_100_IN_SDD22,
                                ((TransmisionReflection)TrApp).TMSModePostProcessing.TmsProcessor.Forward_Syx_Common, true));

                            // The SCT sweep uses DEBUG_1X16P_SPARAMS with PARAMID_134_SCC22. The
                            // same table and ID close the second group too, but there the last
                            // argument becomes false.
                            tmpSweepParamList.Add(new TMSSweepParameters(//Forward_SCT_Common
                               ACMT_MTEnum.SparamTableEnum.DEBUG_1X16P_SPARAMS,
                                ACMT_MTEnum.ParamDefEnum.PARAMID_134_SCC22,
                                ACMT_MTEnum.ParamDefEnum.PARAMID_100_IN_SDD22,
                                ((TransmisionReflection)TrApp).TMSModePostProcessing.TmsProcessor.Forward_SCT_Common, true));
                        }
                        else //Differential measurement
                        {
                            // Differential forward sweeps for the first group. Only the processor
                            // members differ from the common branch above.
                            tmpSweepParamList.Add(new TMSSweepParameters(//Forward_Sxx_Differential
                                ACMT_MTEnum.SparamTableEnum.STANDARD_16P_SPARAMS,
                                ACMT_MTEnum.ParamDefEnum.PARAMID_111_Sdd21,
                                ACMT_MTEnum.ParamDefEnum.PARAMID_100_IN_SDD22,
                                ((TransmisionReflection)TrApp).TMSModePostProcessing.TmsProcessor.Forward_Sxx_Differantial, true));

                            // Y mixed-mode table with Sdd31, carrying Forward_Syx_Differantial.
                            tmpSweepParamList.Add(new TMSSweepParameters(//Forward_Syx_Differential
                               ACMT_MTEnum.SparamTableEnum.MIXED_MODE_ECTYPE_PORT50_Y_12P_SPARAMS,
                                ACMT_MTEnum.ParamDefEnum.PARAMID_114_Sdd31,
                                ACMT_MTEnum.ParamDefEnum.PARAMID_100_IN_SDD22,
                                ((TransmisionReflection)TrApp).TMSModePostProcessing.TmsProcessor.Forward_Syx_Differantial, true));

                            // DEBUG_1X16P_SPARAMS with SCC22, flag true, mirroring the common SCT
                            // sweep.
                            tmpSweepParamList.Add(new TMSSweepParameters( //Forward_SCT_Differential
                               ACMT_MTEnum.SparamTableEnum.DEBUG_1X16P_SPARAMS,
                                ACMT_MTEnum.ParamDefEnum.PARAMID_134_SCC22,
                                ACMT_MTEnum.ParamDefEnum.PARAMID_100_IN_SDD22,
                                ((TransmisionReflection)TrApp).TMSModePostProcessing.TmsProcessor.Forward_SCT_Differential, true));
                        }
                    }
                    else if (measurementType == TrueModeStimulusMeasurmentType.ReverseDifferential)
                    {
                        // Reverse direction for the first group. Tables, IDs and flags copy the
                        // forward branch exactly, and only Reverse_ processor members are
                        // substituted.
                        if (measureCommonState)
                        {
                            // Opens with the STANDARD_16P_SPARAMS / Sdd21 sweep, as the forward
                            // branch does, but carries Reverse_Sxx_Common.
                            tmpSweepParamList.Add(new TMSSweepParameters(//Reverse_Sxx_Common
                                ACMT_MTEnum.SparamTableEnum.STANDARD_16P_SPARAMS,
                                ACMT_MTEnum.ParamDefEnum.PARAMID_111_Sdd21,
                                ACMT_MTEnum.ParamDefEnum.PARAMID_100_IN_SDD22,
                                ((TransmisionReflection)TrApp).TMSModePostProcessing.TmsProcessor.Reverse_Sxx_Common, true));

                            tmpSweepParamList.Add(new TMSSweepParameters( //Reverse_Syx_Common
                          ACMT_MTEnum.SparamTableEnum.MIXED_MODE_ECTYPE_PORT50_Y_12P_SPARAMS,
                                ACMT_MTEnum.ParamDefEnum.PARAMID_114_Sdd31,
                                ACMT_MTEnum.ParamDefEnum.PARAMID_100_IN_SDD22,
                                ((TransmisionReflection)TrApp).TMSModePostProcessing.TmsProcessor.Reverse_Syx_Common, true));

                            // Reverse SCT sweep, still true in this first group.
                            tmpSweepParamList.Add(new TMSSweepParameters( //Reverse_SCT_Common
                             ACMT_MTEnum.SparamTableEnum.DEBUG_1X16P_SPARAMS,
                                ACMT_MTEnum.ParamDefEnum.PARAMID_134_SCC22,
                                ACMT_MTEnum.ParamDefEnum.PARAMID_100_IN_SDD22,
                                ((TransmisionReflection)TrApp).TMSModePostProcessing.TmsProcessor.Reverse_SCT_Common, true));
                        }
                        else   //Differential measurement
                        {
                            // Differential reverse sweeps, with the same layout as the common
                            // reverse branch above.
                            tmpSweepParamList.Add(new TMSSweepParameters( //Reverse_Sxx_Differential
                                ACMT_MTEnum.SparamTableEnum.STANDARD_16P_SPARAMS,
                                ACMT_MTEnum.ParamDefEnum.PARAMID_111_Sdd21,
                                ACMT_MTEnum.ParamDefEnum.PARAMID_100_IN_SDD22,
                                ((TransmisionReflection)TrApp).TMSModePostProcessing.TmsProcessor.Reverse_Sxx_Differantial, true));

                            tmpSweepParamList.Add(new TMSSweepParameters( //Reverse_Syx_Differential
                         ACMT_MTEnum.SparamTableEnum.MIXED_MODE_ECTYPE_PORT50_Y_12P_SPARAMS,
                                ACMT_MTEnum.ParamDefEnum.PARAMID_114_Sdd31,
                                ACMT_MTEnum.ParamDefEnum.PARAMID_100_IN_SDD22,
                                ((TransmisionReflection)TrApp).TMSModePostProcessing.TmsProcessor.Reverse_Syx_Differantial, true));

                            // Closes the reverse differential first group with the
                            // DEBUG_1X16P_SPARAMS / SCC22 sweep, flag true.
                            tmpSweepParamList.Add(new TMSSweepParameters( //Reverse_SCT_Differential
                          ACMT_MTEnum.SparamTableEnum.DEBUG_1X16P_SPARAMS,
                                ACMT_MTEnum.ParamDefEnum.PARAMID_134_SCC22,
                                ACMT_MTEnum.ParamDefEnum.PARAMID_100_IN_SDD22,
                                ((TransmisionReflection)TrApp).TMSModePostProcessing.TmsProcessor.Reverse_SCT_Differential, true));
                        }
                    }

                    // Stores the first group with tag 85 on PORT_1. Worked case: PORT_1_2_or_3_4
                    // with Forward_Differential and measureCommonState true gives this entry
                    // Forward_Sxx_Common, Forward_Syx_Common and Forward_SCT_Common, in that
                    // order.
                    measurementParamList.Add(
                             new MeasurementParameters(85, ACMT_MTEnum.PortNumberEnum.PORT_1,
                             tmpSweepParamList));

                    //now measure port3/port4 of the port pair:
                    tmpSweepParamList = new List<TMSSweepParameters>();
              
                    // The list was replaced just above instead of being cleared, so the group
                    // stored under 85 keeps its entries while the second group fills a separate
                    // list. The direction test repeats here so the second group follows the same
                    // direction as the first.
                    if (measurementType == TrueModeStimulusMeasurmentType.Forward_Differential)
                    {
                        // Common sweeps for the second group. The differential branch below has
                        // the same tables, IDs and flags.
                        if (measureCommonState)
                        {
                            // The second group starts with the X mixed-mode table and
                            // PARAMID_152_SThroughax, the pairing the single-group case used for
                            // Syx.
                            tmpSweepParamList.Add(new TMSSweepParameters( //Forward_ThruSax_Common
                                ACMT_MTEnum.SparamTableEnum.MIXED_MODE_ECTYPE_PORT50_X_12P_SPARAMS,
                                ACMT_MTEnum.ParamDefEnum.PARAMID_152_SThroughax,
                                ACMT_MTEnum.ParamDefEnum.PARAMID_100_IN_SDD22,
                                ((TransmisionReflection)TrApp).TMSModePostProcessing.TmsProcessor.Forward_ThruSax_Common, true));

                            // STANDARD_1X16P_SPARAMS with PARAMID_203_SSbx. This table and ID
                            // appear only in second groups and in the Syx sweep of the 153 and 170
                            // groups.
                            tmpSweepParamList.Add(new TMSSweepParameters( //Forward_ThruSbx_Common
                        ACMT_MTEnum.SparamTableEnum.STANDARD_1X16P_SPARAMS,
                                ACMT_MTEnum.ParamDefEnum.PARAMID_203_SSbx,
                                ACMT_MTEnum.ParamDefEnum.PARAMID_100_IN_SDD22,
                                ((TransmisionReflection)TrApp).TMSModePostProcessing.TmsProcessor.Forward_ThruSbx_Common, true));

                            // The SCT processor member is added again, now with false as its last
                            // argument. The first group passed it with true, so in this case each
                            // SCT member appears twice with opposite flags.
                            tmpSweepParamList.Add(new TMSSweepParameters(//Forward_SCT_Common
                        ACMT_MTEnum.SparamTableEnum.DEBUG_1X16P_SPARAMS, 
                                ACMT_MTEnum.ParamDefEnum.PARAMID_134_SCC22,
                                ACMT_MTEnum.ParamDefEnum.PARAMID_100_IN_SDD22,
                                ((TransmisionReflection)TrApp).TMSModePostProcessing.TmsProcessor.Forward_SCT_Common, false));
                        }
                        else //Differential measurement
                        {
                            // Differential form of the second group. It uses the same three tables
                            // and IDs, with false on the SCT sweep as in the common branch.
                            tmpSweepParamList.Add(new TMSSweepParameters(//Forward_ThruSax_Differential
                                ACMT_MTEnum.SparamTableEnum.MIXED_MODE_ECTYPE_PORT50_X_12P_SPARAMS,
                                ACMT_MTEnum.ParamDefEnum.PARAMID_152_SThroughax,
                                ACMT_MTEnum.ParamDefEnum.PARAMID_100_IN_SDD22,
                                ((TransmisionReflection)TrApp).TMSModePostProcessing.TmsProcessor.Forward_ThruSax_Differantial, true));

                            tmpSweepParamList.Add(new TMSSweepParameters( //Forward_ThruSbx_Differential
                        ACMT_MTEnum.SparamTableEnum.STANDARD_1X16P_SPARAMS,
                                ACMT_MTEnum.ParamDefEnum.PARAMID_203_SSbx,
                                ACMT_MTEnum.ParamDefEnum.PARAMID_100_IN_SDD22,
                                ((TransmisionReflection)TrApp).TMSModePostProcessing.TmsProcessor.Forward_ThruSbx_Differantial, true));

                            // The differential SCT member also appears in both groups, true in the
                            // first and false here.
                            tmpSweepParamList.Add(new TMSSweepParameters( //Forward_SCT_Differential
                        ACMT_MTEnum.SparamTableEnum.DEBUG_1X16P_SPARAMS, 
                                ACMT_MTEnum.ParamDefEnum.PARAMID_134_SCC22,
                                ACMT_MTEnum.ParamDefEnum.PARAMID_100_IN_SDD22,
                                ((TransmisionReflection)TrApp).TMSModePostProcessing.TmsProcessor.Forward_SCT_Differential, false));
                        }
                    }
                    else if (measurementType == TrueModeStimulusMeasurmentType.ReverseDifferential)
                    {
                            // Reverse second group. This block is indented deeper than its level
                            // but belongs to the same else-if, and it mirrors the forward branch
                            // member for member.
                            if (measureCommonState)
                            {
                                // Same X table and SThroughax ID as the forward thru sweep,
                                // carrying Reverse_ThruSax_Common.
                                tmpSweepParamList.Add(new TMSSweepParameters(//Reverse_ThruSax_Common, 
                        ACMT_MTEnum.SparamTableEnum.MIXED_MODE_ECTYPE_PORT50_X_12P_SPARAMS,
                                    ACMT_MTEnum.ParamDefEnum.PARAMID_152_SThroughax,
                                    ACMT_MTEnum.ParamDefEnum.PARAMID_100_IN_SDD22,
                                    ((TransmisionReflection)TrApp).TMSModePostProcessing.TmsProcessor.Reverse_ThruSax_Common, true));

                                tmpSweepParamList.Add(new TMSSweepParameters( //Reverse_ThruSbx_Common, 
                        ACMT_MTEnum.SparamTableEnum.STANDARD_1X16P_SPARAMS,
                                    ACMT_MTEnum.ParamDefEnum.PARAMID_203_SSbx,
                                    ACMT_MTEnum.ParamDefEnum.PARAMID_100_IN_SDD22,
                                    ((TransmisionReflection)TrApp).TMSModePostProcessing.TmsProcessor.Reverse_ThruSbx_Common, true));

                                // As in the forward branch, the closing Reverse_SCT sweep carries
                                // false.
                                tmpSweepParamList.Add(new TMSSweepParameters( //Reverse_SCT_Common 
                         ACMT_MTEnum.SparamTableEnum.DEBUG_1X16P_SPARAMS, 
                                    ACMT_MTEnum.ParamDefEnum.PARAMID_134_SCC22,
                                    ACMT_MTEnum.ParamDefEnum.PARAMID_100_IN_SDD22,
                                    ((TransmisionReflection)TrApp).TMSModePostProcessing.TmsProcessor.Reverse_SCT_Common, false));
                            }
                            else  //Differential measurement
                            {
                                // Reverse differential thru sweeps, in the same order: Sax, Sbx,
                                // SCT.
                                tmpSweepParamList.Add(new TMSSweepParameters( //Reverse_ThruSax_Differential
                        ACMT_MTEnum.SparamTableEnum.MIXED_MODE_ECTYPE_PORT50_X_12P_SPARAMS,
                                    ACMT_MTEnum.ParamDefEnum.PARAMID_152_SThroughax,
                                    ACMT_MTEnum.ParamDefEnum.PARAMID_100_IN_SDD22,
                                    ((TransmisionReflection)TrApp).TMSModePostProcessing.TmsProcessor.Reverse_ThruSax_Differantial, true));

                                tmpSweepParamList.Add(new TMSSweepParameters( //Reverse_ThruSbx_Differential
                        ACMT_MTEnum.SparamTableEnum.STANDARD_1X16P_SPARAMS,
                                    ACMT_MTEnum.ParamDefEnum.PARAMID_203_SSbx,
                                    ACMT_MTEnum.ParamDefEnum.PARAMID_100_IN_SDD22,
                                    ((TransmisionReflection)TrApp).TMSModePostProcessing.TmsProcessor.Reverse_ThruSbx_Differantial, true));

                                // Reverse_SCT_Differential with false, matching every other
                                // second-group SCT sweep.
                                tmpSweepParamList.Add(new TMSSweepParameters( //Reverse_SCT_Differential
                        ACMT_MTEnum.SparamTableEnum.DEBUG_1X16P_SPARAMS, 
                                    ACMT_MTEnum.ParamDefEnum.PARAMID_134_SCC22,
                                    ACMT_MTEnum.ParamDefEnum.PARAMID_100_IN_SDD22,
                                    ((TransmisionReflection)TrApp).TMSModePostProcessing.TmsProcessor.Reverse_SCT_Differential, false));
                            }
                        }

                        // Stores the second group with tag 165 on PORT_1. This case therefore
                        // always leaves exactly two entries in the list, 85 first and 165 second,
                        // whatever measureCommonState or measurementType is.
                        measurementParamList.Add(
                            new MeasurementParameters(165, ACMT_MTEnum.PortNumberEnum.PORT_1,
                            tmpSweepParamList));
                        // This break is indented with the block above, but it ends the
                        // PORT_1_2_or_3_4 case. C# does not allow control to fall from one
                        // non-empty case section into the next, so without it the switch would not
                        // compile.
                        break;

                // Builds two groups on PORT_1 again, tagged 153 then 105. Unlike the 85/165 case,
                // the first group's Syx sweep uses STANDARD_1X16P_SPARAMS with PARAMID_203_SSbx.
                // Every SCT sweep uses DEBUG_2X16P_SPARAMS with PARAMID_141_SCC21.
                case ACMT_MTEnum.MixedModePortPairEnum.PORT_5_6_7_8:
                case ACMT_MTEnum.MixedModePortPairEnum.PORT_7_8_5_6:
                    // Only Forward_Differential and ReverseDifferential add sweeps. Any other
                    // value leaves both groups empty, but both are still stored.
                    if (measurementType == TrueModeStimulusMeasurmentType.Forward_Differential)//Forward Measurement
                    {
                        // Common forward sweeps for the first group. The differential branch below
                        // differs only in processor members.
                        if (measureCommonState)//adding Common forward measurement params
                        {
                            // Opens with the same STANDARD_16P_SPARAMS / PARAMID_111_Sdd21 sweep
                            // that starts the first group of every non-P2 case.
                            tmpSweepParamList.Add(new TMSSweepParameters( //Forward_Sxx_Common
                    ACMT_MTEnum.SparamTableEnum.STANDARD_16P_SPARAMS,
                                ACMT_MTEnum.ParamDefEnum.PARAMID_111_Sdd21,
                                ACMT_MTEnum.ParamDefEnum.PARAMID_100_IN_SDD22,
                                ((TransmisionReflection)TrApp).TMSModePostProcessing.TmsProcessor.Forward_Sxx_Common, true));

                            // The inline name says Syx, but the table and ID here,
                            // STANDARD_1X16P_SPARAMS with PARAMID_203_SSbx, are the ones the
                            // 85/165 case used for its ThruSbx sweep.
                            tmpSweepParamList.Add(new TMSSweepParameters(//Forward_Syx_Common
                        ACMT_MTEnum.SparamTableEnum.STANDARD_1X16P_SPARAMS,
                        ACMT_MTEnum.ParamDefEnum.PARAMID_203_SSbx,
                       ACMT_MTEnum.ParamDefEnum.PARAMID_100_IN_SDD22,
                                ((TransmisionReflection)TrApp).TMSModePostProcessing.TmsProcessor.Forward_Syx_Common, true));

                            // DEBUG_2X16P_SPARAMS with PARAMID_141_SCC21 is used by every SCT
                            // sweep in this case, in both groups. The flag is true here in the
                            // first group.
                            tmpSweepParamList.Add(new TMSSweepParameters(  //Forward_SCT_Common
                         ACMT_MTEnum.SparamTableEnum.DEBUG_2X16P_SPARAMS,
                                ACMT_MTEnum.ParamDefEnum.PARAMID_141_SCC21,
                                ACMT_MTEnum.ParamDefEnum.PARAMID_100_IN_SDD22,
                                ((TransmisionReflection)TrApp).TMSModePostProcessing.TmsProcessor.Forward_SCT_Common, true));
                        }
                        else //Differential measurement: adding DIFFERENTIAL forward measurement params
                        {
                            // Differential forward first group, with the same tables and IDs as
                            // the common branch.
                            tmpSweepParamList.Add(new TMSSweepParameters(  //Forward_Sxx_Differential
                        ACMT_MTEnum.SparamTableEnum.STANDARD_16P_SPARAMS,
                                ACMT_MTEnum.ParamDefEnum.PARAMID_111_Sdd21,
                                ACMT_MTEnum.ParamDefEnum.PARAMID_100_IN_SDD22,
                                ((TransmisionReflection)TrApp).TMSModePostProcessing.TmsProcessor.Forward_Sxx_Differantial, true));

                            tmpSweepParamList.Add(new TMSSweepParameters(//Forward_Syx_Differential
                        ACMT_MTEnum.SparamTableEnum.STANDARD_1X16P_SPARAMS,
                        ACMT_MTEnum.ParamDefEnum.PARAMID_203_SSbx,
                       ACMT_MTEnum.ParamDefEnum.PARAMID_100_IN_SDD22,
                                ((TransmisionReflection)TrApp).TMSModePostProcessing.TmsProcessor.Forward_Syx_Differantial, true));

                            // Differential SCT sweep with true, as in the common branch.
                            tmpSweepParamList.Add(new TMSSweepParameters(//Forward_SCT_Differential
                        ACMT_MTEnum.SparamTableEnum.DEBUG_2X16P_SPARAMS,
                                ACMT_MTEnum.ParamDefEnum.PARAMID_141_SCC21,
                                ACMT_MTEnum.ParamDefEnum.PARAMID_100_IN_SDD22,
                                ((TransmisionReflection)TrApp).TMSModePostProcessing.TmsProcessor.Forward_SCT_Differential, true));
                        }
                    }
                    else if(measurementType == TrueModeStimulusMeasurmentType.ReverseDifferential) //Same as above, but Reverse
                    {
                        // Reverse first group. It keeps the forward layout and swaps in Reverse_
                        // members.
                        if (measureCommonState)
                        {
                            tmpSweepParamList.Add(new TMSSweepParameters( //Reverse_Sxx_Common 
                    ACMT_MTEnum.SparamTableEnum.STANDARD_16P_SPARAMS,
                                ACMT_MTEnum.ParamDefEnum.PARAMID_111_Sdd21,
                                ACMT_MTEnum.ParamDefEnum.PARAMID_100_IN_SDD22,
                                ((TransmisionReflection)TrApp).TMSModePostProcessing.TmsProcessor.Reverse_Sxx_Common, true));

                            tmpSweepParamList.Add(new TMSSweepParameters( //Reverse_Syx_Common 
                        ACMT_MTEnum.SparamTableEnum.STANDARD_1X16P_SPARAMS,
                        ACMT_MTEnum.ParamDefEnum.PARAMID_203_SSbx,
                       ACMT_MTEnum.ParamDefEnum.PARAMID_100_IN_SDD22,
                                ((TransmisionReflection)TrApp).TMSModePostProcessing.TmsProcessor.Reverse_Syx_Common, true));

                            // Reverse common SCT sweep, true in this first group.
                            tmpSweepParamList.Add(new TMSSweepParameters( //Reverse_SCT_Common
                        ACMT_MTEnum.SparamTableEnum.DEBUG_2X16P_SPARAMS,
                                ACMT_MTEnum.ParamDefEnum.PARAMID_141_SCC21,
                                ACMT_MTEnum.ParamDefEnum.PARAMID_100_IN_SDD22,
                                ((TransmisionReflection)TrApp).TMSModePostProcessing.TmsProcessor.Reverse_SCT_Common, true));
                        }
                        else //Differential measurement
                        {
                            // Reverse differential first group, in the same order as its forward
                            // counterpart.
                            tmpSweepParamList.Add(new TMSSweepParameters( //Reverse_Sxx_Differential
                    ACMT_MTEnum.SparamTableEnum.STANDARD_16P_SPARAMS,
                                ACMT_MTEnum.ParamDefEnum.PARAMID_111_Sdd21,
                                ACMT_MTEnum.ParamDefEnum.PARAMID_100_IN_SDD22,
                                ((TransmisionReflection)TrApp).TMSModePostProcessing.TmsProcessor.Reverse_Sxx_Differantial, true));

                            tmpSweepParamList.Add(new TMSSweepParameters(//Reverse_Syx_Differential
                        ACMT_MTEnum.SparamTableEnum.STANDARD_1X16P_SPARAMS,
                        ACMT_MTEnum.ParamDefEnum.PARAMID_203_SSbx,
                       ACMT_MTEnum.ParamDefEnum.PARAMID_100_IN_SDD22,
                                ((TransmisionReflection)TrApp).TMSModePostProcessing.TmsProcessor.Reverse_Syx_Differantial, true));

                            // Reverse_SCT_Differential on DEBUG_2X16P_SPARAMS with true.
                            tmpSweepParamList.Add(new TMSSweepParameters( //Reverse_SCT_Differential
                        ACMT_MTEnum.SparamTableEnum.DEBUG_2X16P_SPARAMS,
                                ACMT_MTEnum.ParamDefEnum.PARAMID_141_SCC21,
                                ACMT_MTEnum.ParamDefEnum.PARAMID_100_IN_SDD22,
                                ((TransmisionReflection)TrApp).TMSModePostProcessing.TmsProcessor.Reverse_SCT_Differential, true));

                        }
                    }

                    // Stores the first group as tag 153 on PORT_1. Worked case: PORT_7_8_5_6 with
                    // ReverseDifferential and measureCommonState true places Reverse_Sxx_Common,
                    // Reverse_Syx_Common and Reverse_SCT_Common here.
                    measurementParamList.Add(
                        new MeasurementParameters(153, ACMT_MTEnum.PortNumberEnum.PORT_1,
                        tmpSweepParamList));

                    //now do meas on thru params:
                    tmpSweepParamList = new List<TMSSweepParameters>();

                    // A new list was assigned just above, so the 153 group keeps its three sweeps
                    // and the thru group goes into a separate list. Direction is tested again with
                    // the same rule as for the first group.
                    if (measurementType == TrueModeStimulusMeasurmentType.Forward_Differential)
                    {
                        // Common thru sweeps for the second group. The flag layout is true, true,
                        // false.
                        if (measureCommonState) //Adding Common thru params
                        {
                            // The thru group pairs the X table with SThroughax, then the Y table
                            // with Sdd31. These are the two mixed-mode pairings that the 85/165
                            // case split across its two groups.
                            tmpSweepParamList.Add(new TMSSweepParameters(//Forward_ThruSax_Common
                        ACMT_MTEnum.SparamTableEnum.MIXED_MODE_ECTYPE_PORT50_X_12P_SPARAMS,
                                ACMT_MTEnum.ParamDefEnum.PARAMID_152_SThroughax,
                                ACMT_MTEnum.ParamDefEnum.PARAMID_100_IN_SDD22,
                                ((TransmisionReflection)TrApp).TMSModePostProcessing.TmsProcessor.Forward_ThruSax_Common, true));

                            // Y mixed-mode table with Sdd31 for the ThruSbx slot. The 165 group
                            // used STANDARD_1X16P_SPARAMS with SSbx here instead.
                            tmpSweepParamList.Add(new TMSSweepParameters( //Forward_ThruSbx_Common
                        ACMT_MTEnum.SparamTableEnum.MIXED_MODE_ECTYPE_PORT50_Y_12P_SPARAMS,
                                ACMT_MTEnum.ParamDefEnum.PARAMID_114_Sdd31,
                                ACMT_MTEnum.ParamDefEnum.PARAMID_100_IN_SDD22,
                                ((TransmisionReflection)TrApp).TMSModePostProcessing.TmsProcessor.Forward_ThruSbx_Common, true));

                            // The SCT sweep is repeated with false, matching the second group of
                            // every two-group case.
                            tmpSweepParamList.Add(new TMSSweepParameters( //Forward_SCT_Common
                        ACMT_MTEnum.SparamTableEnum.DEBUG_2X16P_SPARAMS,
                                ACMT_MTEnum.ParamDefEnum.PARAMID_141_SCC21,
                                 ACMT_MTEnum.ParamDefEnum.PARAMID_100_IN_SDD22,
                                ((TransmisionReflection)TrApp).TMSModePostProcessing.TmsProcessor.Forward_SCT_Common, false));
                        }
                        else //Differential measurement
                        {
                            // Differential thru group, with the same tables, IDs and flags as the
                            // common branch.
                            tmpSweepParamList.Add(new TMSSweepParameters( //Forward_ThruSax_Differential
                        ACMT_MTEnum.SparamTableEnum.MIXED_MODE_ECTYPE_PORT50_X_12P_SPARAMS,
                                ACMT_MTEnum.ParamDefEnum.PARAMID_152_SThroughax,
                                ACMT_MTEnum.ParamDefEnum.PARAMID_100_IN_SDD22,
                                ((TransmisionReflection)TrApp).TMSModePostProcessing.TmsProcessor.Forward_ThruSax_Differantial, true));

                            tmpSweepParamList.Add(new TMSSweepParameters( //Forward_ThruSbx_Differential
                        ACMT_MTEnum.SparamTableEnum.MIXED_MODE_ECTYPE_PORT50_Y_12P_SPARAMS,
                                ACMT_MTEnum.ParamDefEnum.PARAMID_114_Sdd31,
                                ACMT_MTEnum.ParamDefEnum.PARAMID_100_IN_SDD22,
                                ((TransmisionReflection)TrApp).TMSModePostProcessing.TmsProcessor.Forward_ThruSbx_Differantial, true));

                            // Forward_SCT_Differential again, now false; in the 153 group it was
                            // true.
                            tmpSweepParamList.Add(new TMSSweepParameters(//Forward_SCT_Differential
                        ACMT_MTEnum.SparamTableEnum.DEBUG_2X16P_SPARAMS,
                                ACMT_MTEnum.ParamDefEnum.PARAMID_141_SCC21,
                                ACMT_MTEnum.ParamDefEnum.PARAMID_100_IN_SDD22,
                                ((TransmisionReflection)TrApp).TMSModePostProcessing.TmsProcessor.Forward_SCT_Differential, false));
                        }
                    }
                    else if (measurementType == TrueModeStimulusMeasurmentType.ReverseDifferential)
                    {
                        // Reverse thru group for common mode, laid out as in the forward branch.
                        if (measureCommonState) //Adding Common thru params
                        {
                            tmpSweepParamList.Add(new TMSSweepParameters( //Reverse_ThruSax_Common
                        ACMT_MTEnum.SparamTableEnum.MIXED_MODE_ECTYPE_PORT50_X_12P_SPARAMS,
                                ACMT_MTEnum.ParamDefEnum.PARAMID_152_SThroughax,
                                ACMT_MTEnum.ParamDefEnum.PARAMID_100_IN_SDD22,
                                ((TransmisionReflection)TrApp).TMSModePostProcessing.TmsProcessor.Reverse_ThruSax_Common, true));

                            tmpSweepParamList.Add(new TMSSweepParameters( //Reverse_ThruSbx_Common
                        ACMT_MTEnum.SparamTableEnum.MIXED_MODE_ECTYPE_PORT50_Y_12P_SPARAMS,
                                ACMT_MTEnum.ParamDefEnum.PARAMID_114_Sdd31,
                                ACMT_MTEnum.ParamDefEnum.PARAMID_100_IN_SDD22,
                                ((TransmisionReflection)TrApp).TMSModePostProcessing.TmsProcessor.Reverse_ThruSbx_Common, true));

                            // Reverse_SCT_Common repeated with false, as in the forward branch.
                            tmpSweepParamList.Add(new TMSSweepParameters( //Reverse_SCT_Common
                        ACMT_MTEnum.SparamTableEnum.DEBUG_2X16P_SPARAMS,
                                ACMT_MTEnum.ParamDefEnum.PARAMID_141_SCC21,
                                 ACMT_MTEnum.ParamDefEnum.PARAMID_100_IN_SDD22,
                                ((TransmisionReflection)TrApp).TMSModePostProcessing.TmsProcessor.Reverse_SCT_Common, false));
                        }
                        else //Differential measurement
                        {
                            // Reverse differential thru group: Sax on the X table, then Sbx on the
                            // Y table.
                            tmpSweepParamList.Add(new TMSSweepParameters( //Reverse_ThruSax_Differential
                        ACMT_MTEnum.SparamTableEnum.MIXED_MODE_ECTYPE_PORT50_X_12P_SPARAMS,
                                ACMT_MTEnum.ParamDefEnum.PARAMID_152_SThroughax,
                                ACMT_MTEnum.ParamDefEnum.PARAMID_100_IN_SDD22,
                                ((TransmisionReflection)TrApp).TMSModePostProcessing.TmsProcessor.Reverse_ThruSax_Differantial, true));

                            tmpSweepParamList.Add(new TMSSweepParameters( //Reverse_ThruSbx_Differential 
                        ACMT_MTEnum.SparamTableEnum.MIXED_MODE_ECTYPE_PORT50_Y_12P_SPARAMS,
                                ACMT_MTEnum.ParamDefEnum.PARAMID_114_Sdd31,
                                ACMT_MTEnum.ParamDefEnum.PARAMID_100_IN_SDD22,
                                ((TransmisionReflection)TrApp).TMSModePostProcessing.TmsProcessor.Reverse_ThruSbx_Differantial, true));

                            // Closes the reverse differential thru group with false on the SCT
                            // sweep.
                            tmpSweepParamList.Add(new TMSSweepParameters(//Reverse_SCT_Differential
                        ACMT_MTEnum.SparamTableEnum.DEBUG_2X16P_SPARAMS,
                                ACMT_MTEnum.ParamDefEnum.PARAMID_141_SCC21,
                                ACMT_MTEnum.ParamDefEnum.PARAMID_100_IN_SDD22,
                                ((TransmisionReflection)TrApp).TMSModePostProcessing.TmsProcessor.Reverse_SCT_Differential, false));
                        }
                    }
                    // Stores the second group as tag 105 on PORT_1, so this case adds 153 and then
                    // 105.
                    measurementParamList.Add(
                            new MeasurementParameters(105, ACMT_MTEnum.PortNumberEnum.PORT_1,
                            tmpSweepParamList));
                    // Ends the PORT_5_6_7_8 case with two groups in the list.
                    break;

                // The remaining cases use the _P2 variants of the tables and pass
                // PARAMID_132_SCC11, not PARAMID_100_IN_SDD22, as the third constructor argument.
                // They also tag their groups with PORT_2. This pair builds groups tagged 102 and
                // 150.
                case ACMT_MTEnum.MixedModePortPairEnum.PORT_7_8_or_9_10:
                case ACMT_MTEnum.MixedModePortPairEnum.PORT_9_10_or_7_8:
                    // Same direction test as the earlier cases. The nested blocks below are
                    // indented further than their level, but the braces keep the usual if/else
                    // structure.
                    if (measurementType == TrueModeStimulusMeasurmentType.Forward_Differential) //(Forward Measurement)
                    {
                           // Common forward sweeps for the first P2 group.
                           if (measureCommonState) //(Adding Common forward measurement params)
                            {
                                // The first sweep uses STANDARD_16P_SPARAMS_P2 with
                                // PARAMID_152_SThroughax. The non-P2 cases open with
                                // PARAMID_111_Sdd21 on STANDARD_16P_SPARAMS instead.
                                tmpSweepParamList.Add(new TMSSweepParameters( //Forward_Sxx_Common
                        ACMT_MTEnum.SparamTableEnum.STANDARD_16P_SPARAMS_P2,
                               ACMT_MTEnum.ParamDefEnum.PARAMID_152_SThroughax,
                                  ACMT_MTEnum.ParamDefEnum.PARAMID_132_SCC11,
                                ((TransmisionReflection)TrApp).TMSModePostProcessing.TmsProcessor.Forward_Sxx_Common, true));

                                // The Syx sweep uses the Y_P2 mixed-mode table with
                                // PARAMID_114_Sdd31, the pairing the 85 group used without the P2
                                // suffix.
                                tmpSweepParamList.Add(new TMSSweepParameters(//Forward_Syx_Common
                           ACMT_MTEnum.SparamTableEnum.MIXED_MODE_ECTYPE_PORT50_Y_12P_SPARAMS_P2,
                                    ACMT_MTEnum.ParamDefEnum.PARAMID_114_Sdd31,
                                    ACMT_MTEnum.ParamDefEnum.PARAMID_132_SCC11,
                                    ((TransmisionReflection)TrApp).TMSModePostProcessing.TmsProcessor.Forward_Syx_Common, true));

                                // The SCT sweep uses DEBUG_1X16P_SPARAMS_P2 with PARAMID_134_SCC22
                                // and is true in this first group.
                                tmpSweepParamList.Add(new TMSSweepParameters( //Forward_SCT_Common
                           ACMT_MTEnum.SparamTableEnum.DEBUG_1X16P_SPARAMS_P2,
                                    ACMT_MTEnum.ParamDefEnum.PARAMID_134_SCC22,
                                    ACMT_MTEnum.ParamDefEnum.PARAMID_132_SCC11,
                                    ((TransmisionReflection)TrApp).TMSModePostProcessing.TmsProcessor.Forward_SCT_Common, true));
                            }
                            else  //Differential measurement
                            {
                                // Differential forward first group, with the same P2 tables and
                                // IDs as the common branch.
                                tmpSweepParamList.Add(new TMSSweepParameters( //Forward_Sxx_Differential
                        ACMT_MTEnum.SparamTableEnum.STANDARD_16P_SPARAMS_P2,
                                    ACMT_MTEnum.ParamDefEnum.PARAMID_152_SThroughax,
                                    ACMT_MTEnum.ParamDefEnum.PARAMID_132_SCC11,
                                    ((TransmisionReflection)TrApp).TMSModePostProcessing.TmsProcessor.Forward_Sxx_Differantial, true));

                                tmpSweepParamList.Add(new TMSSweepParameters(  //Forward_Syx_Differential
                           ACMT_MTEnum.SparamTableEnum.MIXED_MODE_ECTYPE_PORT50_Y_12P_SPARAMS_P2,
                                    ACMT_MTEnum.ParamDefEnum.PARAMID_114_Sdd31,
                                    ACMT_MTEnum.ParamDefEnum.PARAMID_132_SCC11,
                                    ((TransmisionReflection)TrApp).TMSModePostProcessing.TmsProcessor.Forward_Syx_Differantial, true));

                                // Differential SCT sweep with true, mirroring the common branch.
                                tmpSweepParamList.Add(new TMSSweepParameters(//Forward_SCT_Differential
                           ACMT_MTEnum.SparamTableEnum.DEBUG_1X16P_SPARAMS_P2,
                                    ACMT_MTEnum.ParamDefEnum.PARAMID_134_SCC22,
                                    ACMT_MTEnum.ParamDefEnum.PARAMID_132_SCC11,
                                    ((TransmisionReflection)TrApp).TMSModePostProcessing.TmsProcessor.Forward_SCT_Differential, true));
                            }
                        }
                        else if (measurementType == TrueModeStimulusMeasurmentType.ReverseDifferential)//(Same as above, but Reverse)
                        {
                            // Reverse first group. The forward P2 layout is kept and Reverse_
                            // members are used.
                            if (measureCommonState)
                            {
                                // Reverse_Sxx_Common on STANDARD_16P_SPARAMS_P2 with SThroughax.
                                tmpSweepParamList.Add(new TMSSweepParameters(  //Reverse_Sxx_Common
                        ACMT_MTEnum.SparamTableEnum.STANDARD_16P_SPARAMS_P2,
                               ACMT_MTEnum.ParamDefEnum.PARAMID_152_SThroughax,
                                   ACMT_MTEnum.ParamDefEnum.PARAMID_132_SCC11,
                                ((TransmisionReflection)TrApp).TMSModePostProcessing.TmsProcessor.Reverse_Sxx_Common, true));

                                tmpSweepParamList.Add(new TMSSweepParameters( //Reverse_Syx_Common
                            ACMT_MTEnum.SparamTableEnum.MIXED_MODE_ECTYPE_PORT50_Y_12P_SPARAMS_P2,
                                    ACMT_MTEnum.ParamDefEnum.PARAMID_114_Sdd31,
                                    ACMT_MTEnum.ParamDefEnum.PARAMID_132_SCC11,
                                    ((TransmisionReflection)TrApp).TMSModePostProcessing.TmsProcessor.Reverse_Syx_Common, true));

                                // Reverse common SCT sweep, true here.
                                tmpSweepParamList.Add(new TMSSweepParameters( //Reverse_SCT_Common
                           ACMT_MTEnum.SparamTableEnum.DEBUG_1X16P_SPARAMS_P2,
                                    ACMT_MTEnum.ParamDefEnum.PARAMID_134_SCC22,
                                    ACMT_MTEnum.ParamDefEnum.PARAMID_132_SCC11,
                                    ((TransmisionReflection)TrApp).TMSModePostProcessing.TmsProcessor.Reverse_SCT_Common, true));
                            }
                            else  //Differential measurement
                            {
                                // Reverse differential first group, in the same order as the
                                // forward one.
                                tmpSweepParamList.Add(new TMSSweepParameters(  //Reverse_Sxx_Differential, 
                        ACMT_MTEnum.SparamTableEnum.STANDARD_16P_SPARAMS_P2,
                                    ACMT_MTEnum.ParamDefEnum.PARAMID_152_SThroughax,
                                    ACMT_MTEnum.ParamDefEnum.PARAMID_132_SCC11,
                                    ((TransmisionReflection)TrApp).TMSModePostProcessing.TmsProcessor.Reverse_Sxx_Differantial, true));

                                tmpSweepParamList.Add(new TMSSweepParameters( //Reverse_Syx_Differential
                            ACMT_MTEnum.SparamTableEnum.MIXED_MODE_ECTYPE_PORT50_Y_12P_SPARAMS_P2,
                                    ACMT_MTEnum.ParamDefEnum.PARAMID_114_Sdd31,
                                    ACMT_MTEnum.ParamDefEnum.PARAMID_132_SCC11,
                                    ((TransmisionReflection)TrApp).TMSModePostProcessing.TmsProcessor.Reverse_Syx_Differantial, true));

                                // Reverse_SCT_Differential on DEBUG_1X16P_SPARAMS_P2, true.
                                tmpSweepParamList.Add(new TMSSweepParameters( //Reverse_SCT_Differential
                           ACMT_MTEnum.SparamTableEnum.DEBUG_1X16P_SPARAMS_P2,
                                    ACMT_MTEnum.ParamDefEnum.PARAMID_134_SCC22,
                                    ACMT_MTEnum.ParamDefEnum.PARAMID_132_SCC11,
                                    ((TransmisionReflection)TrApp).TMSModePostProcessing.TmsProcessor.Reverse_SCT_Differential, true));
                            }
                        }
                        // Stores the first group as tag 102 on PORT_2. Worked case:
                        // PORT_9_10_or_7_8 with Forward_Differential and measureCommonState false
                        // holds Forward_Sxx_Differantial, Forward_Syx_Differantial and
                        // Forward_SCT_Differential.
                        measurementParamList.Add(
                                new MeasurementParameters(102, ACMT_MTEnum.PortNumberEnum.PORT_2,
                                tmpSweepParamList));

                        // A fresh list is used for the second group, so the 102 entry keeps its
                        // sweeps.
                        tmpSweepParamList = new List<TMSSweepParameters>();
                        //now do meas on thru params:
                        if (measurementType == TrueModeStimulusMeasurmentType.Forward_Differential)
                        {
                            // Common thru sweeps for the second P2 group, flagged true, true,
                            // false.
                            if (measureCommonState) //(Adding Common thru params)
                            {
                                // The ThruSax sweep uses the X_P2 table with PARAMID_111_Sdd21.
                                // Compared with the non-P2 cases, Sdd21 and SThroughax have
                                // swapped between the Sxx and ThruSax slots.
                                tmpSweepParamList.Add(new TMSSweepParameters( //Forward_ThruSax_Common
                           ACMT_MTEnum.SparamTableEnum.MIXED_MODE_ECTYPE_PORT50_X_12P_SPARAMS_P2,
                                    ACMT_MTEnum.ParamDefEnum.PARAMID_111_Sdd21,
                                    ACMT_MTEnum.ParamDefEnum.PARAMID_132_SCC11,
                                    ((TransmisionReflection)TrApp).TMSModePostProcessing.TmsProcessor.Forward_ThruSax_Common, true));

                                // ThruSbx keeps the SSbx ID, on STANDARD_1X16P_SPARAMS_P2.
                                tmpSweepParamList.Add(new TMSSweepParameters(  //Forward_ThruSbx_Common
                        ACMT_MTEnum.SparamTableEnum.STANDARD_1X16P_SPARAMS_P2,
                                    ACMT_MTEnum.ParamDefEnum.PARAMID_203_SSbx,
                                    ACMT_MTEnum.ParamDefEnum.PARAMID_132_SCC11,
                                    ((TransmisionReflection)TrApp).TMSModePostProcessing.TmsProcessor.Forward_ThruSbx_Common, true)); 

                                // The SCT member from the 102 group appears again with false.
                                tmpSweepParamList.Add(new TMSSweepParameters( //Forward_SCT_Common
                          ACMT_MTEnum.SparamTableEnum.DEBUG_1X16P_SPARAMS_P2,
                                    ACMT_MTEnum.ParamDefEnum.PARAMID_134_SCC22,
                                    ACMT_MTEnum.ParamDefEnum.PARAMID_132_SCC11,
                                    ((TransmisionReflection)TrApp).TMSModePostProcessing.TmsProcessor.Forward_SCT_Common, false));
                            }
                            else //Differential measurement
                            {
                                // Differential thru group on the same P2 tables and IDs.
                                tmpSweepParamList.Add(new TMSSweepParameters( //Forward_ThruSax_Differential, 
                           ACMT_MTEnum.SparamTableEnum.MIXED_MODE_ECTYPE_PORT50_X_12P_SPARAMS_P2,
                                    ACMT_MTEnum.ParamDefEnum.PARAMID_111_Sdd21,
                                    ACMT_MTEnum.ParamDefEnum.PARAMID_132_SCC11,
                                    ((TransmisionReflection)TrApp).TMSModePostProcessing.TmsProcessor.Forward_ThruSax_Differantial, true)); 

                                tmpSweepParamList.Add(new TMSSweepParameters( //Forward_ThruSbx_Differential
                        ACMT_MTEnum.SparamTableEnum.STANDARD_1X16P_SPARAMS_P2,
                                    ACMT_MTEnum.ParamDefEnum.PARAMID_203_SSbx,
                                    ACMT_MTEnum.ParamDefEnum.PARAMID_132_SCC11,
                                    ((TransmisionReflection)TrApp).TMSModePostProcessing.TmsProcessor.Forward_ThruSbx_Differantial, true)); 

                                // Forward_SCT_Differential repeated with false.
                                tmpSweepParamList.Add(new TMSSweepParameters( //Forward_SCT_Differential
                        ACMT_MTEnum.SparamTableEnum.DEBUG_1X16P_SPARAMS_P2,
                                    ACMT_MTEnum.ParamDefEnum.PARAMID_134_SCC22,
                                    ACMT_MTEnum.ParamDefEnum.PARAMID_132_SCC11,
                                    ((TransmisionReflection)TrApp).TMSModePostProcessing.TmsProcessor.Forward_SCT_Differential, false));
                            }
                        }
                        else if (measurementType == TrueModeStimulusMeasurmentType.ReverseDifferential)
                        {
                            // Reverse thru group for common mode.
                            if (measureCommonState)//Adding Common thru params
                            {
                                // Reverse_ThruSax_Common on the X_P2 table with Sdd21.
                                tmpSweepParamList.Add(new TMSSweepParameters( //Reverse_ThruSax_Common
                           ACMT_MTEnum.SparamTableEnum.MIXED_MODE_ECTYPE_PORT50_X_12P_SPARAMS_P2,
                                    ACMT_MTEnum.ParamDefEnum.PARAMID_111_Sdd21,
                                    ACMT_MTEnum.ParamDefEnum.PARAMID_132_SCC11,
                                    ((TransmisionReflection)TrApp).TMSModePostProcessing.TmsProcessor.Reverse_ThruSax_Common, true));

                                tmpSweepParamList.Add(new TMSSweepParameters( //Reverse_ThruSbx_Common
                        ACMT_MTEnum.SparamTableEnum.STANDARD_1X16P_SPARAMS_P2,
                                    ACMT_MTEnum.ParamDefEnum.PARAMID_203_SSbx,
                                    ACMT_MTEnum.ParamDefEnum.PARAMID_132_SCC11,
                                    ((TransmisionReflection)TrApp).TMSModePostProcessing.TmsProcessor.Reverse_ThruSbx_Common, true));

                                // Reverse_SCT_Common repeated with false.
                                tmpSweepParamList.Add(new TMSSweepParameters( //Reverse_SCT_Common
                          ACMT_MTEnum.SparamTableEnum.DEBUG_1X16P_SPARAMS_P2,
                                    ACMT_MTEnum.ParamDefEnum.PARAMID_134_SCC22,
                                    ACMT_MTEnum.ParamDefEnum.PARAMID_132_SCC11,
                                    ((TransmisionReflection)TrApp).TMSModePostProcessing.TmsProcessor.Reverse_SCT_Common, false));
                            }
                            else //Differential measurement
                            {
                                // Reverse differential thru group, laid out like the forward one.
                                tmpSweepParamList.Add(new TMSSweepParameters( //Reverse_ThruSax_Differential
                           ACMT_MTEnum.SparamTableEnum.MIXED_MODE_ECTYPE_PORT50_X_12P_SPARAMS_P2,
                                    ACMT_MTEnum.ParamDefEnum.PARAMID_111_Sdd21,
                                    ACMT_MTEnum.ParamDefEnum.PARAMID_132_SCC11,
                                    ((TransmisionReflection)TrApp).TMSModePostProcessing.TmsProcessor.Reverse_ThruSax_Differantial, true));

                                tmpSweepParamList.Add(new TMSSweepParameters(  //Reverse_ThruSbx_Differential
                        ACMT_MTEnum.SparamTableEnum.STANDARD_1X16P_SPARAMS_P2,
                                    ACMT_MTEnum.ParamDefEnum.PARAMID_203_SSbx,
                                    ACMT_MTEnum.ParamDefEnum.PARAMID_132_SCC11,
                                    ((TransmisionReflection)TrApp).TMSModePostProcessing.TmsProcessor.Reverse_ThruSbx_Differantial, true));

                                // Closes the group with Reverse_SCT_Differential and false.
                                tmpSweepParamList.Add(new TMSSweepParameters( //Reverse_SCT_Differential
                          ACMT_MTEnum.SparamTableEnum.DEBUG_1X16P_SPARAMS_P2,
                                    ACMT_MTEnum.ParamDefEnum.PARAMID_134_SCC22,
                                    ACMT_MTEnum.ParamDefEnum.PARAMID_132_SCC11,
                                    ((TransmisionReflection)TrApp).TMSModePostProcessing.TmsProcessor.Reverse_SCT_Differential, false));
                            }
                        }
                        // Stores the second group as tag 150 on PORT_2, so this case leaves 102
                        // then 150 in the list.
                        measurementParamList.Add(
                            new MeasurementParameters(150, ACMT_MTEnum.PortNumberEnum.PORT_2,
                            tmpSweepParamList));
                        // This break ends the case even though it is indented with the block
                        // above.
                        break;

                // The last pair handled also uses P2 tables, PARAMID_132_SCC11 as third argument
                // and PORT_2, with groups tagged 170 and 90. Its first group's Syx sweep uses
                // STANDARD_1X16P_SPARAMS_P2 with SSbx. Every SCT sweep uses DEBUG_2X16P_SPARAMS_P2
                // with PARAMID_141_SCC21.
                case ACMT_MTEnum.MixedModePortPairEnum.PORT_9_10_11_12:
                case ACMT_MTEnum.MixedModePortPairEnum.PORT_11_12_9_10:

                    // Only Forward_Differential and ReverseDifferential add sweeps. Any other
                    // value still stores two groups with empty sweep lists.
                    if (measurementType == TrueModeStimulusMeasurmentType.Forward_Differential) //Forward Measurement)
                    {
                        // Common forward sweeps for the first group.
                        if (measureCommonState) //Adding Common forward measurement params)
                        {
                            // Opens with STANDARD_16P_SPARAMS_P2 and SThroughax, like the 102
                            // group.
                            tmpSweepParamList.Add(new TMSSweepParameters( //Forward_Sxx_Common
                        ACMT_MTEnum.SparamTableEnum.STANDARD_16P_SPARAMS_P2,
                               ACMT_MTEnum.ParamDefEnum.PARAMID_152_SThroughax,
                                  ACMT_MTEnum.ParamDefEnum.PARAMID_132_SCC11,
                                ((TransmisionReflection)TrApp).TMSModePostProcessing.TmsProcessor.Forward_Sxx_Common, true));

                            // STANDARD_1X16P_SPARAMS_P2 with SSbx fills the Syx slot, as the 153
                            // group did without P2.
                            tmpSweepParamList.Add(new TMSSweepParameters( //Forward_Syx_Common
                       ACMT_MTEnum.SparamTableEnum.STANDARD_1X16P_SPARAMS_P2,
                                ACMT_MTEnum.ParamDefEnum.PARAMID_203_SSbx,
                                ACMT_MTEnum.ParamDefEnum.PARAMID_132_SCC11,
                                ((TransmisionReflection)TrApp).TMSModePostProcessing.TmsProcessor.Forward_Syx_Common, true));

                            // The SCT sweep uses DEBUG_2X16P_SPARAMS_P2 with SCC21 and is true in
                            // this first group.
                            tmpSweepParamList.Add(new TMSSweepParameters( //Forward_SCT_Common
                           ACMT_MTEnum.SparamTableEnum.DEBUG_2X16P_SPARAMS_P2,
                                    ACMT_MTEnum.ParamDefEnum.PARAMID_141_SCC21,
                                    ACMT_MTEnum.ParamDefEnum.PARAMID_132_SCC11,
                                    ((TransmisionReflection)TrApp).TMSModePostProcessing.TmsProcessor.Forward_SCT_Common, true));
                        }
                        else //Differential measurement
                        {
                            // Differential forward first group, with identical tables and IDs.
                            tmpSweepParamList.Add(new TMSSweepParameters( //Forward_Sxx_Differential
                        ACMT_MTEnum.SparamTableEnum.STANDARD_16P_SPARAMS_P2,
                                    ACMT_MTEnum.ParamDefEnum.PARAMID_152_SThroughax,
                                    ACMT_MTEnum.ParamDefEnum.PARAMID_132_SCC11,
                                    ((TransmisionReflection)TrApp).TMSModePostProcessing.TmsProcessor.Forward_Sxx_Differantial, true));

                            tmpSweepParamList.Add(new TMSSweepParameters( //Forward_Syx_Differential
                       ACMT_MTEnum.SparamTableEnum.STANDARD_1X16P_SPARAMS_P2,
                                    ACMT_MTEnum.ParamDefEnum.PARAMID_203_SSbx,
                                    ACMT_MTEnum.ParamDefEnum.PARAMID_132_SCC11,
                                    ((TransmisionReflection)TrApp).TMSModePostProcessing.TmsProcessor.Forward_Syx_Differantial, true));

                            // Forward_SCT_Differential with true.
                            tmpSweepParamList.Add(new TMSSweepParameters( //Forward_SCT_Differential
                           ACMT_MTEnum.SparamTableEnum.DEBUG_2X16P_SPARAMS_P2,
                                    ACMT_MTEnum.ParamDefEnum.PARAMID_141_SCC21,
                                    ACMT_MTEnum.ParamDefEnum.PARAMID_132_SCC11,
                                    ((TransmisionReflection)TrApp).TMSModePostProcessing.TmsProcessor.Forward_SCT_Differential, true));
                        }
                    }
                    else if (measurementType == TrueModeStimulusMeasurmentType.ReverseDifferential) //(Same as above, but Reverse)
                    {
                        // Reverse common first group, same layout.
                        if (measureCommonState) //Adding Common reverse measurement params)
                        {
                            // Reverse_Sxx_Common on STANDARD_16P_SPARAMS_P2 with SThroughax.
                            tmpSweepParamList.Add(new TMSSweepParameters( //Reverse_Sxx_Common 
                           ACMT_MTEnum.SparamTableEnum.STANDARD_16P_SPARAMS_P2,
                                ACMT_MTEnum.ParamDefEnum.PARAMID_152_SThroughax,
                                ACMT_MTEnum.ParamDefEnum.PARAMID_132_SCC11,
                                ((TransmisionReflection)TrApp).TMSModePostProcessing.TmsProcessor.Reverse_Sxx_Common, true));

                            tmpSweepParamList.Add(new TMSSweepParameters( //Reverse_Syx_Common 
                       ACMT_MTEnum.SparamTableEnum.STANDARD_1X16P_SPARAMS_P2,
                                ACMT_MTEnum.ParamDefEnum.PARAMID_203_SSbx,
                                ACMT_MTEnum.ParamDefEnum.PARAMID_132_SCC11,
                                ((TransmisionReflection)TrApp).TMSModePostProcessing.TmsProcessor.Reverse_Syx_Common, true));

                            // Reverse_SCT_Common, true in this group.
                            tmpSweepParamList.Add(new TMSSweepParameters( //Reverse_SCT_Common
                           ACMT_MTEnum.SparamTableEnum.DEBUG_2X16P_SPARAMS_P2,
                                    ACMT_MTEnum.ParamDefEnum.PARAMID_141_SCC21,
                                    ACMT_MTEnum.ParamDefEnum.PARAMID_132_SCC11,
                                    ((TransmisionReflection)TrApp).TMSModePostProcessing.TmsProcessor.Reverse_SCT_Common, true));
                        }
                        else //Differential measurement
                        {
                            // Reverse differential first group.
                            tmpSweepParamList.Add(new TMSSweepParameters( //Reverse_Sxx_Differential
                           ACMT_MTEnum.SparamTableEnum.STANDARD_16P_SPARAMS_P2,
                                    ACMT_MTEnum.ParamDefEnum.PARAMID_152_SThroughax,
                                    ACMT_MTEnum.ParamDefEnum.PARAMID_132_SCC11,
                                    ((TransmisionReflection)TrApp).TMSModePostProcessing.TmsProcessor.Reverse_Sxx_Differantial, true));

                            tmpSweepParamList.Add(new TMSSweepParameters( //Reverse_Syx_Differential
                       ACMT_MTEnum.SparamTableEnum.STANDARD_1X16P_SPARAMS_P2,
                                    ACMT_MTEnum.ParamDefEnum.PARAMID_203_SSbx,
                                    ACMT_MTEnum.ParamDefEnum.PARAMID_132_SCC11,
                                    ((TransmisionReflection)TrApp).TMSModePostProcessing.TmsProcessor.Reverse_Syx_Differantial, true));

                            // Reverse_SCT_Differential, true.
                            tmpSweepParamList.Add(new TMSSweepParameters( //Reverse_SCT_Differential
                           ACMT_MTEnum.SparamTableEnum.DEBUG_2X16P_SPARAMS_P2,
                                    ACMT_MTEnum.ParamDefEnum.PARAMID_141_SCC21,
                                    ACMT_MTEnum.ParamDefEnum.PARAMID_132_SCC11,
                                    ((TransmisionReflection)TrApp).TMSModePostProcessing.TmsProcessor.Reverse_SCT_Differential, true));
                        }
                    }

                    // Stores the first group as tag 170 on PORT_2.
                    measurementParamList.Add(
                            new MeasurementParameters(170, ACMT_MTEnum.PortNumberEnum.PORT_2,
                            tmpSweepParamList));


                    // A new list is used for the thru group, so the 170 entry keeps its sweeps.
                    tmpSweepParamList = new List<TMSSweepParameters>();
                    //now do meas on thru params:
                    if (measurementType == TrueModeStimulusMeasurmentType.Forward_Differential)
                    {
                        // Common thru sweeps, flagged true, true, false.
                        if (measureCommonState) //(Adding Common thru params)
                        {
                            // ThruSax on the X_P2 table with Sdd21, as in the 150 group.
                            tmpSweepParamList.Add(new TMSSweepParameters( //Forward_ThruSax_Common
                        ACMT_MTEnum.SparamTableEnum.MIXED_MODE_ECTYPE_PORT50_X_12P_SPARAMS_P2,
                                ACMT_MTEnum.ParamDefEnum.PARAMID_111_Sdd21,
                                ACMT_MTEnum.ParamDefEnum.PARAMID_132_SCC11,
                                ((TransmisionReflection)TrApp).TMSModePostProcessing.TmsProcessor.Forward_ThruSax_Common, true));

                            // ThruSbx on the Y_P2 table with Sdd31. The 150 group used
                            // STANDARD_1X16P_SPARAMS_P2 with SSbx here.
                            tmpSweepParamList.Add(new TMSSweepParameters( //Forward_ThruSbx_Common
                       ACMT_MTEnum.SparamTableEnum.MIXED_MODE_ECTYPE_PORT50_Y_12P_SPARAMS_P2,
                                ACMT_MTEnum.ParamDefEnum.PARAMID_114_Sdd31,
                                ACMT_MTEnum.ParamDefEnum.PARAMID_132_SCC11,
                                ((TransmisionReflection)TrApp).TMSModePostProcessing.TmsProcessor.Forward_ThruSbx_Common, true));

                            // Forward_SCT_Common repeated with false.
                            tmpSweepParamList.Add(new TMSSweepParameters( //Forward_SCT_Common
             ACMT_MTEnum.SparamTableEnum.DEBUG_2X16P_SPARAMS_P2,
                                    ACMT_MTEnum.ParamDefEnum.PARAMID_141_SCC21,
                                    ACMT_MTEnum.ParamDefEnum.PARAMID_132_SCC11,
                                    ((TransmisionReflection)TrApp).TMSModePostProcessing.TmsProcessor.Forward_SCT_Common, false));
                        }
                        else //Differential measurement
                        {
                            // Differential thru group, with the same tables and IDs.
                            tmpSweepParamList.Add(new TMSSweepParameters( //Forward_ThruSax_Differential
                        ACMT_MTEnum.SparamTableEnum.MIXED_MODE_ECTYPE_PORT50_X_12P_SPARAMS_P2,
                                    ACMT_MTEnum.ParamDefEnum.PARAMID_111_Sdd21,
                                    ACMT_MTEnum.ParamDefEnum.PARAMID_132_SCC11,
                                    ((TransmisionReflection)TrApp).TMSModePostProcessing.TmsProcessor.Forward_ThruSax_Differantial, true));

                            tmpSweepParamList.Add(new TMSSweepParameters( //Forward_ThruSbx_Differential
                       ACMT_MTEnum.SparamTableEnum.MIXED_MODE_ECTYPE_PORT50_Y_12P_SPARAMS_P2,
                                    ACMT_MTEnum.ParamDefEnum.PARAMID_114_Sdd31,
                                    ACMT_MTEnum.ParamDefEnum.PARAMID_132_SCC11,
                                    ((TransmisionReflection)TrApp).TMSModePostProcessing.TmsProcessor.Forward_ThruSbx_Differantial, true));

                            // Forward_SCT_Differential repeated with false.
                            tmpSweepParamList.Add(new TMSSweepParameters( //Forward_SCT_Differential
                           ACMT_MTEnum.SparamTableEnum.DEBUG_2X16P_SPARAMS_P2,
                                    ACMT_MTEnum.ParamDefEnum.PARAMID_141_SCC21,
                                    ACMT_MTEnum.ParamDefEnum.PARAMID_132_SCC11,
                                    ((TransmisionReflection)TrApp).TMSModePostProcessing.TmsProcessor.Forward_SCT_Differential, false));
                        }
                    }
                    else if (measurementType == TrueModeStimulusMeasurmentType.ReverseDifferential)
                    {
                        // Reverse common thru group.
                        if (measureCommonState) //(Adding Common thru params)
                        {
                            // Reverse_ThruSax_Common on X_P2 with Sdd21.
                            tmpSweepParamList.Add(new TMSSweepParameters( //Reverse_ThruSax_Common
                       ACMT_MTEnum.SparamTableEnum.MIXED_MODE_ECTYPE_PORT50_X_12P_SPARAMS_P2,
                                ACMT_MTEnum.ParamDefEnum.PARAMID_111_Sdd21,
                                ACMT_MTEnum.ParamDefEnum.PARAMID_132_SCC11,
                                ((TransmisionReflection)TrApp).TMSModePostProcessing.TmsProcessor.Reverse_ThruSax_Common, true));

                            tmpSweepParamList.Add(new TMSSweepParameters( //Reverse_ThruSbx_Common
                       ACMT_MTEnum.SparamTableEnum.MIXED_MODE_ECTYPE_PORT50_Y_12P_SPARAMS_P2,
                                ACMT_MTEnum.ParamDefEnum.PARAMID_114_Sdd31,
                                ACMT_MTEnum.ParamDefEnum.PARAMID_132_SCC11,
                                ((TransmisionReflection)TrApp).TMSModePostProcessing.TmsProcessor.Reverse_ThruSbx_Common, true));

                            // Reverse_SCT_Common, false.
                            tmpSweepParamList.Add(new TMSSweepParameters( //Reverse_SCT_Common
             ACMT_MTEnum.SparamTableEnum.DEBUG_2X16P_SPARAMS_P2,
                                    ACMT_MTEnum.ParamDefEnum.PARAMID_141_SCC21,
                                    ACMT_MTEnum.ParamDefEnum.PARAMID_132_SCC11,
                                    ((TransmisionReflection)TrApp).TMSModePostProcessing.TmsProcessor.Reverse_SCT_Common, false));
                        }
                        else //Differential measurement
                        {
                            // Reverse differential thru group. The _D suffix in the inline names
                            // marks the _Differantial and _Differential members.
                            tmpSweepParamList.Add(new TMSSweepParameters( //Reverse_ThruSax_D
                       ACMT_MTEnum.SparamTableEnum.MIXED_MODE_ECTYPE_PORT50_X_12P_SPARAMS_P2,
                                    ACMT_MTEnum.ParamDefEnum.PARAMID_111_Sdd21,
                                    ACMT_MTEnum.ParamDefEnum.PARAMID_132_SCC11,
                                    ((TransmisionReflection)TrApp).TMSModePostProcessing.TmsProcessor.Reverse_ThruSax_Differantial, true));

                            // Reverse_ThruSbx_Differantial on the Y_P2 table with Sdd31.
                            tmpSweepParamList.Add(new TMSSweepParameters( //Reverse_ThruSbx_D
                       ACMT_MTEnum.SparamTableEnum.MIXED_MODE_ECTYPE_PORT50_Y_12P_SPARAMS_P2,
                                    ACMT_MTEnum.ParamDefEnum.PARAMID_114_Sdd31,
                                    ACMT_MTEnum.ParamDefEnum.PARAMID_132_SCC11,
                                    ((TransmisionReflection)TrApp).TMSModePostProcessing.TmsProcessor.Reverse_ThruSbx_Differantial, true));

                            // Reverse_SCT_Differential with false, closing the last group of the
                            // switch.
                            tmpSweepParamList.Add(new TMSSweepParameters( //Reverse_SCT_D
             ACMT_MTEnum.SparamTableEnum.DEBUG_2X16P_SPARAMS_P2,
                                    ACMT_MTEnum.ParamDefEnum.PARAMID_141_SCC21,
                                    ACMT_MTEnum.ParamDefEnum.PARAMID_132_SCC11,
                                    ((TransmisionReflection)TrApp).TMSModePostProcessing.TmsProcessor.Reverse_SCT_Differential, false));
                        }
                    }
                    // Stores the second group as tag 90 on PORT_2, so this case leaves 170 then
                    // 90.
                    measurementParamList.Add(
                            new MeasurementParameters(90, ACMT_MTEnum.PortNumberEnum.PORT_2,
                            tmpSweepParamList));
                    // Ends the last handled case with two groups in the list.
                    break;
                // Any port pair without a case returns before adding a group. measurementParamList
                // was already created or emptied, so callers see an empty list, while
                // channelNumber, trApp and measurementType stay set.
                default:
                    return;
            }
        }

    }

}
