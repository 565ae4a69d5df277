/*
 * Extracts adapter or fixture two-port networks from four-port calibration data by splitting each
 * four-port problem into two two-port problems, one for each port pair. Type E and the older Type
 * F pair ports 1/3 and 2/4. Phase Localized F picks its pairs from the network's dominant path.
 * Before each extraction pass, an init routine prepares that pair: for Type F it copies the pair's
 * sub-matrix into a reused two-port buffer, so every init must run before the pass that reads it.
 * Phase Localized G runs a reflect or thru extraction, then may renumber ports in the second
 * output in place and zero coupling or match terms.
 */
using System;
using System.Collections.Generic;
using AC_MiddleTierPublic;
using AC_MiddleTierPublic.PostProcessing;
using CenterSpace.NMath.Core;
using MTSnP = AC_MiddleTierPublic.PostProcessing.Calibration;

namespace Rendalor.Calibration
{
    public partial class BaseCal
    {
        #region Type E

        /// <summary>
        /// This function performs de-embedding of Adapter network Type E using two coefficient collections
        /// </summary>
        /// <param name="A">First coefficient collection</param>
        /// <param name="B">Second coefficient collection</param>
        /// <param name="myS2P1">Output S2P data to write Network data of Port 1</param>
        /// <param name="myS2P2">Output S2P data to write Network data of Port 2</param>
        /// <param name="myS2P3">Output S2P data to write Network data of Port 3</param>
        /// <param name="myS2P4">Output S2P data to write Network data of Port 4</param>
        public void NetworkExtraction_TypeE(IRFCalCoefficientCollection A, IRFCalCoefficientCollection B, MTSnP.IMTS2PData myS2P1, MTSnP.IMTS2PData myS2P2, MTSnP.IMTS2PData myS2P3, MTSnP.IMTS2PData myS2P4, double adapterLength1, double adapterLength2, double adapterLength3, double adapterLength4)
        {
            // Any exception from either pass is replaced by a CalException with a fixed message;
            // the original exception is not attached as its inner exception, so callers see only
            // this text.
            try
            {
                // First pass: ports 1 and 3 form one two-port problem, and its results are written
                // to myS2P1 and myS2P3.
                MTEnum.CalPort portA = MTEnum.CalPort.Port1;
                MTEnum.CalPort portB = MTEnum.CalPort.Port3;
                // init_NE_Quad receives only the port pair, not the data, so it runs just before
                // each extraction call to set up the pair that call works on.
                init_NE_Quad(portA, portB);
                NetworkExtractionP_TypeC(A, B, myS2P1, myS2P3);

                // Second pass: the same coefficient collections are reused for ports 2 and 4, with
                // results written to myS2P2 and myS2P4.
                portA = MTEnum.CalPort.Port2;
                portB = MTEnum.CalPort.Port4;
                init_NE_Quad(portA, portB);
                NetworkExtractionP_TypeC(A, B, myS2P2, myS2P4);
            }
            catch
            {
                throw new CalException("BaseCal.NE Type E Exception");
            }
        }

        #endregion

        #region Type F

        /// <summary>
        /// This function performs de-embedding of Adapter network Type F from uncorrected DUT measured data
        /// </summary>
        /// <param name="myS4P_in1">Measured S4P data</param>
        /// <param name="myS2P1">Output S2P data to write Network data of Port 1</param>
        /// <param name="myS2P2">Output S2P data to write Network data of Port 2</param>
        /// <param name="myS2P3">Output S2P data to write Network data of Port 3</param>
        /// <param name="myS2P4">Output S2P data to write Network data of Port 4</param>
        /// <param name="adapterLength1">Length of adapter1</param>
        /// <param name="adapterLength2">Length of adapter2</param>
        public void NetworkExtraction_TypeF_old(MTSnP.IS4PData myS4P_in1, MTSnP.IMTS2PData myS2P1, MTSnP.IMTS2PData myS2P2, MTSnP.IMTS2PData myS2P3, MTSnP.IMTS2PData myS2P4, double adapterLength1, double adapterLength2)
        {
            try
            {
                MTEnum.CalPort portA = MTEnum.CalPort.Port1;
                MTEnum.CalPort portB = MTEnum.CalPort.Port3;
                // A single two-port buffer, built on the four-port frequency list, is shared by
                // both passes; each init_NE_TypeF call refills it for the next port pair.
                MTSnP.IMTS2PData input = new MTS2PData(myS4P_in1.FreqList, SnPSetups);

                init_NE_TypeF(myS4P_in1, input, portA, portB);
                // adapterLength1 goes with the port 1/3 pass and adapterLength2 with the port 2/4
                // pass.
                NetworkExtractionP_TypeD(input, myS2P1, myS2P3, adapterLength1);

                portA = MTEnum.CalPort.Port2;
                portB = MTEnum.CalPort.Port4;
                // Refilling the buffer is only correct after the first pass has finished with its
                // contents, which holds because the calls run in sequence.
                init_NE_TypeF(myS4P_in1, input, portA, portB);
                NetworkExtractionP_TypeD(input, myS2P2, myS2P4, adapterLength2);
            }
            catch
            {
                throw new CalException("BaseCal.NE Type F Exception");
            }
        }

        #endregion

        #region Phase Localized

        #region Phase Localized Type F

        /// <summary>
        /// This function performs de-embedding of Adapter network Type F from uncorrected DUT measured data using Phase Localized 
        /// </summary>
        /// <param name="myS4P_in1">First measured S4P data</param>
        /// <param name="myS4P_in2">Second measured S4P data</param>
        /// <param name="myS2P1">Output S2P data to write Network data of Port 1</param>
        /// <param name="myS2P2">Output S2P data to write Network data of Port 2</param> 
        /// <param name="myS2P3">Output S2P data to write Network data of Port 3</param> 
        /// <param name="myS2P4">Output S2P data to write Network data of Port 4</param> 
        /// <param name="ntwk">Phase localized network definition</param>
        /// <param name="TotalEstimatedLength">Estimated fixture lengths</param>
        public void NetworkExtraction_PhaseLocalizedF(MTSnP.IS4PData myS4P_in1, MTSnP.IS4PData myS4P_in2, MTSnP.IMTS2PData myS2P1, MTSnP.IMTS2PData myS2P2, MTSnP.IMTS2PData myS2P3, MTSnP.IMTS2PData myS2P4, IPhaseLocalizedType4PortNetworks ntwk, List<Double> TotalEstimatedLength)
        {
            try
            {
                // The dominant path decides which two port pairs make up the two two-port problems
                // below.
                MTEnum.PhaseLocalizedDominantPath dominantPath = ntwk.DominantPath;
                // Both buffers are built from myS4P_in1's frequency list, including the one that
                // will hold the second measurement.
                MTSnP.IMTS2PData input1 = new MTS2PData(myS4P_in1.FreqList, SnPSetups);
                MTSnP.IMTS2PData input2 = new MTS2PData(myS4P_in1.FreqList, SnPSetups);
                // DelayToCentralFixture is indexed by port number 1 to 4 here; index 0 is not read
                // by this method.
                IPhaseLocalizedReflectMeasurement reflect = ((IPhaseLocalizedType)ntwk).Reflect;

                // The second measurement counts as present unless its type is blank; without it,
                // input2 stays as freshly allocated and is still passed to each extraction call.
                bool existsInput2 = !(((IPhaseLocalizedType)ntwk).Measurement2ToMake.Equals(MTEnum.PhaseLocalizedMeasurementType.blank));

                // Every case makes the same two passes. The first uses flag false and the second
                // flag true, and each pass receives the two ports' fixture delays in the order the
                // pair was given to init_NE_TypeF.
                switch (dominantPath)
                {
                    case (MTEnum.PhaseLocalizedDominantPath.port1_twoport_12__port3_twoport_34):
                        // for this problem case port1-2 and port3-4 dominant
                        init_NE_TypeF(myS4P_in1, input1, MTEnum.CalPort.Port1, MTEnum.CalPort.Port2);

                        if (existsInput2)
                            init_NE_TypeF(myS4P_in2, input2, MTEnum.CalPort.Port1, MTEnum.CalPort.Port2);

                        // This first pass reads input1/input2 before the next init calls overwrite
                        // them for the second pair.
                        NetworkExtractionP_TypeD_PhaseLocalized(input1, input2, myS2P1, myS2P2, ntwk, false, reflect.DelayToCentralFixture[1], reflect.DelayToCentralFixture[2], TotalEstimatedLength);

                        // input1 is overwritten here with the second pair, which is safe only
                        // because the first extraction call has already returned.
                        init_NE_TypeF(myS4P_in1, input1, MTEnum.CalPort.Port3, MTEnum.CalPort.Port4);

                        if (existsInput2)
                            init_NE_TypeF(myS4P_in2, input2, MTEnum.CalPort.Port3, MTEnum.CalPort.Port4);

                        NetworkExtractionP_TypeD_PhaseLocalized(input1, input2, myS2P3, myS2P4, ntwk, true, reflect.DelayToCentralFixture[3], reflect.DelayToCentralFixture[4], TotalEstimatedLength);

                        break;
                    // Although this enum name mentions 12 and 34, the code pairs port 1 with 4 and
                    // port 2 with 3.
                    case (MTEnum.PhaseLocalizedDominantPath.port2_twoport_12__port3_twoport_34):
                        // for this problem case port1-4 and port2-3 dominant
                        init_NE_TypeF(myS4P_in1, input1, MTEnum.CalPort.Port1, MTEnum.CalPort.Port4);

                        if (existsInput2)
                            init_NE_TypeF(myS4P_in2, input2, MTEnum.CalPort.Port1, MTEnum.CalPort.Port4);

                        NetworkExtractionP_TypeD_PhaseLocalized(input1, input2, myS2P1, myS2P4, ntwk, false, reflect.DelayToCentralFixture[1], reflect.DelayToCentralFixture[4], TotalEstimatedLength);

                        init_NE_TypeF(myS4P_in1, input1, MTEnum.CalPort.Port2, MTEnum.CalPort.Port3);

                        if (existsInput2)
                            init_NE_TypeF(myS4P_in2, input2, MTEnum.CalPort.Port2, MTEnum.CalPort.Port3);

                        NetworkExtractionP_TypeD_PhaseLocalized(input1, input2, myS2P2, myS2P3, ntwk, true, reflect.DelayToCentralFixture[2], reflect.DelayToCentralFixture[3], TotalEstimatedLength);

                        break;
                    // Here the second pair is given as port 4 then port 2, so its delays come in
                    // that order: DelayToCentralFixture[4] and then [2].
                    case (MTEnum.PhaseLocalizedDominantPath.port2_twoport_34__port3_twoport_12):
                        // for this problem case port1-3 and port4-2 dominant
                        init_NE_TypeF(myS4P_in1, input1, MTEnum.CalPort.Port1, MTEnum.CalPort.Port3);
                        if (existsInput2)
                            init_NE_TypeF(myS4P_in2, input2, MTEnum.CalPort.Port1, MTEnum.CalPort.Port3);
                        NetworkExtractionP_TypeD_PhaseLocalized(input1, input2, myS2P1, myS2P3, ntwk, false, reflect.DelayToCentralFixture[1], reflect.DelayToCentralFixture[3], TotalEstimatedLength);

                        init_NE_TypeF(myS4P_in1, input1, MTEnum.CalPort.Port4, MTEnum.CalPort.Port2);
                        if (existsInput2)
                            init_NE_TypeF(myS4P_in2, input2, MTEnum.CalPort.Port4, MTEnum.CalPort.Port2);
                        NetworkExtractionP_TypeD_PhaseLocalized(input1, input2, myS2P2, myS2P4, ntwk, true, reflect.DelayToCentralFixture[4], reflect.DelayToCentralFixture[2], TotalEstimatedLength);

                        break;
                    // The second pair is port 3 then port 2; init_NE_TypeF receives them in that
                    // order, and so do the delays [3] and [2].
                    case (MTEnum.PhaseLocalizedDominantPath.port3_twoport_14__port2_twoport_23):
                        // for this problem case port1-4 and port3-2 dominant
                        init_NE_TypeF(myS4P_in1, input1, MTEnum.CalPort.Port1, MTEnum.CalPort.Port4);
                        if (existsInput2)
                            init_NE_TypeF(myS4P_in2, input2, MTEnum.CalPort.Port1, MTEnum.CalPort.Port4);
                        NetworkExtractionP_TypeD_PhaseLocalized(input1, input2, myS2P1, myS2P4, ntwk, false, reflect.DelayToCentralFixture[1], reflect.DelayToCentralFixture[4], TotalEstimatedLength);

                        init_NE_TypeF(myS4P_in1, input1, MTEnum.CalPort.Port3, MTEnum.CalPort.Port2);
                        if (existsInput2)
                            init_NE_TypeF(myS4P_in2, input2, MTEnum.CalPort.Port3, MTEnum.CalPort.Port2);
                        NetworkExtractionP_TypeD_PhaseLocalized(input1, input2, myS2P2, myS2P3, ntwk, true, reflect.DelayToCentralFixture[3], reflect.DelayToCentralFixture[2], TotalEstimatedLength);

                        break;
                    // The second pair is port 4 then port 3, passed in that order both to
                    // init_NE_TypeF and as delays [4] and [3].
                    case (MTEnum.PhaseLocalizedDominantPath.port3_twoport_12__port4_twoport_23):
                        // for this problem case port1-2 and port4-3 dominant
                        init_NE_TypeF(myS4P_in1, input1, MTEnum.CalPort.Port1, MTEnum.CalPort.Port2);

                        if (existsInput2)
                            init_NE_TypeF(myS4P_in2, input2, MTEnum.CalPort.Port1, MTEnum.CalPort.Port2);

                        NetworkExtractionP_TypeD_PhaseLocalized(input1, input2, myS2P1, myS2P2, ntwk, false, reflect.DelayToCentralFixture[1], reflect.DelayToCentralFixture[2], TotalEstimatedLength);

                        init_NE_TypeF(myS4P_in1, input1, MTEnum.CalPort.Port4, MTEnum.CalPort.Port3);

                        if (existsInput2)
                            init_NE_TypeF(myS4P_in2, input2, MTEnum.CalPort.Port4, MTEnum.CalPort.Port3);

                        NetworkExtractionP_TypeD_PhaseLocalized(input1, input2, myS2P3, myS2P4, ntwk, true, reflect.DelayToCentralFixture[4], reflect.DelayToCentralFixture[3], TotalEstimatedLength);

                        break;

                    // Any dominant-path value not matched by a case above lands here and uses the
                    // 1/3 and 2/4 pairing.
                    default:
                        // for this problem case port1-3 and port2-4 dominant
                        init_NE_TypeF(myS4P_in1, input1, MTEnum.CalPort.Port1, MTEnum.CalPort.Port3);

                        if (existsInput2)
                            init_NE_TypeF(myS4P_in2, input2, MTEnum.CalPort.Port1, MTEnum.CalPort.Port3);

                        NetworkExtractionP_TypeD_PhaseLocalized(input1, input2, myS2P1, myS2P3, ntwk, false, reflect.DelayToCentralFixture[1], reflect.DelayToCentralFixture[3], TotalEstimatedLength);

                        init_NE_TypeF(myS4P_in1, input1, MTEnum.CalPort.Port2, MTEnum.CalPort.Port4);

                        if (existsInput2)
                            init_NE_TypeF(myS4P_in2, input2, MTEnum.CalPort.Port2, MTEnum.CalPort.Port4);

                        NetworkExtractionP_TypeD_PhaseLocalized(input1, input2, myS2P2, myS2P4, ntwk, true, reflect.DelayToCentralFixture[2], reflect.DelayToCentralFixture[4], TotalEstimatedLength);

                        break;
                }
            }
            catch
            {
                throw new CalException("BaseCal.NE Type Phase Localized F Exception");
            }
        }
        #endregion

        #region Phase Localized Type G

        /// <summary>
        /// Copies the four S-parameters of one port pair from a four-port set into a two-port
        /// buffer: S11 from Saa, S12 from Sab, S21 from Sba and S22 from Sbb, where a and b are
        /// PortA and PortB. For example, (Port3, Port2) gives S11=S33, S12=S32, S21=S23, S22=S22.
        /// Any pair not listed, such as (Port2, Port1), copies nothing and leaves my_in unchanged.
        /// </summary>
        private void init_NE_TypeGPhaseLocalized(MTSnP.IS4PData myS4P_in, MTSnP.IMTS2PData my_in, MTEnum.CalPort PortA, MTEnum.CalPort PortB)
        {
            if ((PortA == MTEnum.CalPort.Port1) && (PortB == MTEnum.CalPort.Port2))
            {
                setFCData(my_in.S11, myS4P_in.S11);
                setFCData(my_in.S12, myS4P_in.S12);
                setFCData(my_in.S21, myS4P_in.S21);
                setFCData(my_in.S22, myS4P_in.S22);
                return;
            }
            if ((PortA == MTEnum.CalPort.Port1) && (PortB == MTEnum.CalPort.Port3))
            {
                setFCData(my_in.S11, myS4P_in.S11);
                setFCData(my_in.S12, myS4P_in.S13);
                setFCData(my_in.S21, myS4P_in.S31);
                setFCData(my_in.S22, myS4P_in.S33);
                return;
            }
            if ((PortA == MTEnum.CalPort.Port1) && (PortB == MTEnum.CalPort.Port4))
            {
                setFCData(my_in.S11, myS4P_in.S11);
                setFCData(my_in.S12, myS4P_in.S14);
                setFCData(my_in.S21, myS4P_in.S41);
                setFCData(my_in.S22, myS4P_in.S44);
                return;
            }
            if ((PortA == MTEnum.CalPort.Port2) && (PortB == MTEnum.CalPort.Port3))
            {
                setFCData(my_in.S11, myS4P_in.S22);
                setFCData(my_in.S12, myS4P_in.S23);
                setFCData(my_in.S21, myS4P_in.S32);
                setFCData(my_in.S22, myS4P_in.S33);
                return;
            }
            if ((PortA == MTEnum.CalPort.Port2) && (PortB == MTEnum.CalPort.Port4))
            {
                setFCData(my_in.S11, myS4P_in.S22);
                setFCData(my_in.S12, myS4P_in.S24);
                setFCData(my_in.S21, myS4P_in.S42);
                setFCData(my_in.S22, myS4P_in.S44);
                return;
            }
            if ((PortA == MTEnum.CalPort.Port3) && (PortB == MTEnum.CalPort.Port4))
            {
                setFCData(my_in.S11, myS4P_in.S33);
                setFCData(my_in.S12, myS4P_in.S34);
                setFCData(my_in.S21, myS4P_in.S43);
                setFCData(my_in.S22, myS4P_in.S44);
                return;
            }
            //reverse
            if ((PortA == MTEnum.CalPort.Port3) && (PortB == MTEnum.CalPort.Port2))
            {
                setFCData(my_in.S11, myS4P_in.S33);
                setFCData(my_in.S12, myS4P_in.S32);
                setFCData(my_in.S21, myS4P_in.S23);
                setFCData(my_in.S22, myS4P_in.S22);
                return;
            }
            if ((PortA == MTEnum.CalPort.Port4) && (PortB == MTEnum.CalPort.Port3))
            {
                setFCData(my_in.S11, myS4P_in.S44);
                setFCData(my_in.S12, myS4P_in.S43);
                setFCData(my_in.S21, myS4P_in.S34);
                setFCData(my_in.S22, myS4P_in.S33);
                return;
            }
            if ((PortA == MTEnum.CalPort.Port4) && (PortB == MTEnum.CalPort.Port2))
            {
                setFCData(my_in.S11, myS4P_in.S44);
                setFCData(my_in.S12, myS4P_in.S42);
                setFCData(my_in.S21, myS4P_in.S24);
                setFCData(my_in.S22, myS4P_in.S22);
            }
        }

        /// <summary>
        /// Fills every S-parameter list already present in outData with the result of
        /// GMapPhaseLocalizedInputDominantTo12 for that key; keys missing from outData are not
        /// produced.
        /// </summary>
        void PerformGMapToInputForPhaseLocalized(MTEnum.PhaseLocalizedDominantPath path, MTSnP.IS4PData inData, MTSnP.IS4PData outData)
        {
            foreach (KeyValuePair<MTEnum.SparamSXPEnum, List<FloatComplex>> temp in outData.SparamData)
            {
                setFCData(temp.Value, GMapPhaseLocalizedInputDominantTo12(path, inData, temp.Key));
            }
        }

        /// <summary>
        /// Same loop as the input mapping, but each list in outData is filled from
        /// GMapPhaseLocalizedOutput12ToDominant for the given path and key.
        /// </summary>
        void PerformGMapToOutputForPhaseLocalized(MTEnum.PhaseLocalizedDominantPath path, MTSnP.IS4PData inData, MTSnP.IS4PData outData)
        {           
            foreach (KeyValuePair<MTEnum.SparamSXPEnum, List<FloatComplex>> temp in outData.SparamData)
            {
                setFCData(temp.Value, GMapPhaseLocalizedOutput12ToDominant(path, inData, temp.Key));
            }
        }

        /// <summary>
        /// This function performs de-embedding of Adapter network Type G from uncorrected DUT measured data using Phase Localized
        /// </summary>
        /// <param name="myS4P_in"> Input to write network data</param>
        /// <param name="myS4P_in2"> Input to write network data</param>
        /// <param name="myS4P_out1">Output S4P data to write Network data</param>
        /// <param name="myS4P_out2">Output S4P data to write Network data</param>
        public void NetworkExtraction_PhaseLocalizedG(MTSnP.IS4PData myS4P_in, MTSnP.IS4PData myS4P_in2, MTSnP.IS4PData myS4P_out1, MTSnP.IS4PData myS4P_out2, IPhaseLocalizedType4PortNetworks ntwk, List<Double> TotalEstimatedFixtureLength)
        {            
            // Only ReflectFlushThru goes to the reflect variant; every other measurement type,
            // blank included, goes to the thru variant.
            if (((IPhaseLocalizedType)ntwk).MeasurementType.Equals(MTEnum.PhaseLocalizedMeasurementType.ReflectFlushThru))
            {
                NetworkExtractionPhaseLocalizedGReflect(myS4P_in, myS4P_in2, myS4P_out1, myS4P_out2, ntwk, TotalEstimatedFixtureLength);
            }
            else
            {
                NetworkExtractionPhaseLocalizedGThru(myS4P_in, myS4P_in2, myS4P_out1, myS4P_out2, ntwk, TotalEstimatedFixtureLength);
            }

            // Port renumbering touches only myS4P_out2, and it runs before the optional zeroing
            // steps, so those steps see the renumbered data.
            HandlePhaseLocalizedGPortAssignmentUsage(myS4P_out2, ntwk);
            // we have to handle them seperately after we perform Gmap, in other words, we don't know what we should do first, gmap or the change
            if (((IPhaseLocalizedType)ntwk).ZeroCouplingTerms)
                NetworkExtraction_TypeGZeroCouplingTerms(ntwk.DominantPath, myS4P_out1, myS4P_out2);

            // When both flags are set, match terms are zeroed after coupling terms.
            if (((IPhaseLocalizedType)ntwk).ZeroMatchTerms)
                NetworkExtraction_TypeGZeroMatchTerms(myS4P_out1, myS4P_out2);
        }

        /// <summary>
        /// Chooses a port-assignment mode and, only for UseCurrentDominant, renumbers the ports of
        /// the second output in place.
        /// </summary>
        private void HandlePhaseLocalizedGPortAssignmentUsage(MTSnP.IS4PData myS4P_out2, IPhaseLocalizedType4PortNetworks ntwk)
        {
            MTEnum.NetworkExtractionPortAssignment portAssignment;
            portAssignment = ntwk.PortAssignmentUsage;

            // QuickExtract forces UseDefinedPorts, which the switch below treats as a no-op.
            if (((IPhaseLocalizedType)ntwk).QuickExtract)
                portAssignment = MTEnum.NetworkExtractionPortAssignment.UseDefinedPorts;

            // This check runs after the QuickExtract override, so for a reflect-flush-thru
            // measurement not using the central fixture it wins and sets blank, leaving the output
            // untouched.
            if (((IPhaseLocalizedType)ntwk).MeasurementType.Equals(MTEnum.PhaseLocalizedMeasurementType.ReflectFlushThru)
                && !((IPhaseLocalizedType)ntwk).Reflect.ReflectPortToUse.Equals(MTEnum.ReflectPortToUse.CentralFixture))
            {
                // don't overwrite the old Network Extraction definition, which was handled elsewhere
                // this is user settable so don't force anything here
                portAssignment = MTEnum.NetworkExtractionPortAssignment.blank;
            }

            switch (portAssignment)
            {               
                case (MTEnum.NetworkExtractionPortAssignment.UseCurrentDominant):
                    // Each pair of dominant paths shares a renumbering helper; a path not listed
                    // here matches no case and leaves the output as is.
                    switch (ntwk.DominantPath)
                    {
                        case MTEnum.PhaseLocalizedDominantPath.port1_twoport_12__port3_twoport_34:
                        case MTEnum.PhaseLocalizedDominantPath.port3_twoport_12__port4_twoport_23:
                            HandlePhaseLocalizedGPortAssignmentForUseCurrentDominant12(myS4P_out2);
                            break;
                        case MTEnum.PhaseLocalizedDominantPath.port1_twoport_14__port2_twoport_23:
                        case MTEnum.PhaseLocalizedDominantPath.port2_twoport_34__port3_twoport_12:
                            HandlePhaseLocalizedGPortAssignmentForUseCurrentDominant13(myS4P_out2);
                            break;
                        case MTEnum.PhaseLocalizedDominantPath.port2_twoport_12__port3_twoport_34:
                        case MTEnum.PhaseLocalizedDominantPath.port3_twoport_14__port2_twoport_23:
                            HandlePhaseLocalizedGPortAssignmentForUseCurrentDominant14(myS4P_out2);
                            break;
                    }
                    break;
                default:
                    // do nothing
                    break;
            }
        }

        /// <summary>
        /// Renumbers ports by swapping 1 with 2 and 3 with 4 at every frequency point: each new
        /// S_xy is the old S at the swapped indices, for example new S13 = old S24 and new S31 =
        /// old S42.
        /// </summary>
        private void HandlePhaseLocalizedGPortAssignmentForUseCurrentDominant12(MTSnP.IS4PData output2)
        {
            // A null output or null frequency list skips all work. The loop bound is read from
            // FreqList.Count once, and every S-parameter list must have at least that many
            // entries.
            if ((output2 != null) && (output2.FreqList != null))
                for (int i = output2.FreqList.Count, j = 0; j < i; j++)
                {
                    // All sixteen values are read into locals before any write-back, because
                    // writing in place would otherwise read entries that were already overwritten,
                    // e.g. S11 and S22 trading places.
                    FloatComplex S11;
                    FloatComplex S12;
                    FloatComplex S21;
                    FloatComplex S22;
                    FloatComplex S33;
                    FloatComplex S34;
                    FloatComplex S43;
                    FloatComplex S44;
                    FloatComplex S13;
                    FloatComplex S14;
                    FloatComplex S23;
                    FloatComplex S24;
                    FloatComplex S31;
                    FloatComplex S32;
                    FloatComplex S41;
                    FloatComplex S42;
                    S11 = output2.S22[j];
                    S21 = output2.S12[j];
                    S12 = output2.S21[j];
                    S22 = output2.S11[j];
                    S33 = output2.S44[j];
                    S43 = output2.S34[j];
                    S34 = output2.S43[j];
                    S44 = output2.S33[j];
                    S31 = output2.S42[j];
                    S32 = output2.S41[j];
                    S23 = output2.S14[j];
                    S24 = output2.S13[j];
                    S13 = output2.S24[j];
                    S14 = output2.S23[j];
                    S41 = output2.S32[j];
                    S42 = output2.S31[j];
                    output2.S11[j] = S11;
                    output2.S12[j] = S12;
                    output2.S21[j] = S21;
                    output2.S22[j] = S22;
                    output2.S33[j] = S33;
                    output2.S34[j] = S34;
                    output2.S43[j] = S43;
                    output2.S44[j] = S44;
                    output2.S13[j] = S13;
                    output2.S14[j] = S14;
                    output2.S23[j] = S23;
                    output2.S24[j] = S24;
                    output2.S31[j] = S31;
                    output2.S32[j] = S32;
                    output2.S41[j] = S41;
                    output2.S42[j] = S42;
                }
        }

        /// <summary>
        /// Renumbers ports by swapping 1 with 3 and 2 with 4 at every frequency point, which
        /// exchanges the 1-2 block with the 3-4 block: new S12 = old S34, new S14 = old S32 and new
        /// S23 = old S41.
        /// </summary>
        private void HandlePhaseLocalizedGPortAssignmentForUseCurrentDominant13(MTSnP.IS4PData output2)
        {
            // As in the 1-2 swap, null data is skipped and the loop runs over FreqList.Count
            // points.
            if ((output2 != null) && (output2.FreqList != null))
                for (int i = output2.FreqList.Count, j = 0; j < i; j++)
                {
                    // Values are buffered in locals for the same reason as in the 1-2 swap: S11
                    // and S33, for example, must trade places without one overwriting the other
                    // first.
                    FloatComplex S11;
                    FloatComplex S12;
                    FloatComplex S21;
                    FloatComplex S22;
                    FloatComplex S33;
                    FloatComplex S34;
                    FloatComplex S43;
                    FloatComplex S44;
                    FloatComplex S13;
                    FloatComplex S14;
                    FloatComplex S23;
                    FloatComplex S24;
                    FloatComplex S31;
                    FloatComplex S32;
                    FloatComplex S41;
                    FloatComplex S42;
                    S11 = output2.S33[j];
                    S21 = output2.S43[j];
                    S12 = output2.S34[j];
                    S22 = output2.S44[j];
                    S33 = output2.S11[j];
                    S43 = output2.S21[j];
                    S34 = output2.S12[j];
                    S44 = output2.S22[j];
                    S31 = output2.S13[j];
                    S32 = output2.S14[j];
                    S23 = output2.S41[j];
                    S24 = output2.S42[j];
                    S13 = output2.S31[j];
                    S14 = output2.S32[j];
                    S41 = output2.S23[j];
                    S42 = output2.S24[j];
                    output2.S11[j] = S11;
                    output2.S12[j] = S12;
                    output2.S21[j] = S21;
                    output2.S22[j] = S22;
                    output2.S33[j] = S33;
                    output2.S34[j] = S34;
                    output2.S43[j] = S43;
                    output2.S44[j] = S44;
                    output2.S13[j] = S13;
                    output2.S14[j] = S14;
                    output2.S23[j] = S23;
                    output2.S24[j] = S24;
                    output2.S31[j] = S31;
                    output2.S32[j] = S32;
                    output2.S41[j] = S41;
                    output2.S42[j] = S42;
                }
        }

        #endregion

        #endregion
    }
}
