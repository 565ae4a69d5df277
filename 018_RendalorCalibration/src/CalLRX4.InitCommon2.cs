/*
 * Builds the name-to-data indexes for a multiport calibration's standards and then runs the
 * calibration. initCommon2 takes the leading NStandards * npts values of m_AllData as the raw
 * standards and calls setupStandardsModels, which creates one standard model per thru, open,
 * short, line and match entry and files it in ModelHashTable. It then walks sData in a fixed
 * order, keys each slot into m_HashTable and records the start index of each group in
 * m_aliasTable. Each key is bound only by a running index, so the order of the Add calls defines
 * which sData slot a name refers to. PerformCal picks a procedure from ErrorModel, splits
 * multiband cals into frequency bands by breakpoint, and calls copyOCXtoMTQuad after the switch.
 */
#region Using Directives

using System;
using System.Collections.Generic;

using CenterSpace.NMath.Core;
using AC_MiddleTierPublic;
using AC_MiddleTierPublic.Utilities;
using AC_MiddleTierPublic.PostProcessing.Calibration;

#endregion

namespace Rendalor.Calibration {
  internal partial class CalLRX4 : BaseCal {

    #region Standards Indexing for LRX4 Cals.

    /// <summary>
    /// Fills m_RawCalStand, the model tables and the name tables for one cal; npts is the number of
    /// points per standard and sizes the slice taken from m_AllData.
    /// </summary>
    protected override void initCommon2(int npts) {
      // CalExceptions pass through unchanged. Any other exception is wrapped with its full text,
      // so a failure anywhere here surfaces as a CalException.
      try {

        // get the "raw" standards.

        m_RawCalStand = m_AllData[new Range(0, NStandards * npts - 1)];

        // setup the standards model.

        setupStandardsModels();

        // T standards indexing.

        m_HashTable.Add("T11", sData[T11]);
        // The fixed thru entries are looked up through constants that are already defined as sData
        // indices, so their positions do not depend on NPorts.
        m_HashTable.Add("T12", sData[T12]);
        m_HashTable.Add("T21", sData[T21]);
        m_HashTable.Add("T22", sData[T22]);
        m_HashTable.Add("A1B1", sData[A1B1]);
        m_HashTable.Add("A2B2", sData[A2B2]);

        m_HashTable.Add("T1311", sData[T1311]);
        m_HashTable.Add("T13", sData[T13]);
        m_HashTable.Add("T31", sData[T31]);
        m_HashTable.Add("T1333", sData[T1333]);
        m_HashTable.Add("T13A1B1", sData[T13A1B1]);
        m_HashTable.Add("T13A3B3", sData[T13A3B3]);

        m_HashTable.Add("T1411", sData[T1411]);
        m_HashTable.Add("T14", sData[T14]);
        m_HashTable.Add("T41", sData[T41]);
        m_HashTable.Add("T1444", sData[T1444]);
        m_HashTable.Add("T14A1B1", sData[T14A1B1]);
        m_HashTable.Add("T14A4B4", sData[T14A4B4]);

        m_HashTable.Add("T2322", sData[T2322]);
        m_HashTable.Add("T23", sData[T23]);
        m_HashTable.Add("T32", sData[T32]);
        m_HashTable.Add("T2333", sData[T2333]);
        m_HashTable.Add("T23A2B2", sData[T23A2B2]);
        m_HashTable.Add("T23A3B3", sData[T23A3B3]);

        m_HashTable.Add("T2422", sData[T2422]);
        m_HashTable.Add("T24", sData[T24]);
        m_HashTable.Add("T42", sData[T42]);
        m_HashTable.Add("T2444", sData[T2444]);
        m_HashTable.Add("T24A2B2", sData[T24A2B2]);
        m_HashTable.Add("T24A4B4", sData[T24A4B4]);

        m_HashTable.Add("T3433", sData[T3433]);
        m_HashTable.Add("T34", sData[T34]);
        m_HashTable.Add("T43", sData[T43]);
        m_HashTable.Add("T3444", sData[T3444]);

        // R standards indexing.

        m_HashTable.Add("R1311", sData[R1311]);
        m_HashTable.Add("R13", sData[R13]);
        m_HashTable.Add("R31", sData[R31]);
        m_HashTable.Add("R1333", sData[R1333]);

        m_HashTable.Add("R1411", sData[R1411]);
        m_HashTable.Add("R14", sData[R14]);
        m_HashTable.Add("R41", sData[R41]);
        m_HashTable.Add("R1444", sData[R1444]);

        m_HashTable.Add("R2322", sData[R2322]);
        m_HashTable.Add("R23", sData[R23]);
        m_HashTable.Add("R32", sData[R32]);
        m_HashTable.Add("R2333", sData[R2333]);

        m_HashTable.Add("R2422", sData[R2422]);
        m_HashTable.Add("R24", sData[R24]);
        m_HashTable.Add("R42", sData[R42]);
        m_HashTable.Add("R2444", sData[R2444]);

        // Ports standards indexing.
        int startPortIndex = R2444;
        // The NPorts-dependent part of sData starts immediately after R2444, and from here on
        // every slot is assigned by incrementing startPortIndex.
        startPortIndex++;
        // Each port takes two consecutive slots, open then short, and its "_base" alias records
        // the slot index as a string. For NPorts = 4 this uses R2444+1 through R2444+8.
        for (int i = 1; i <= NPorts; i++) {
          m_aliasTable.Add("O" + i.ToString() + "_base", startPortIndex.ToString());
          m_HashTable.Add("O" + i.ToString(), sData[startPortIndex]);
          startPortIndex++;

          m_aliasTable.Add("S" + i.ToString() + "_base", startPortIndex.ToString());
          m_HashTable.Add("S" + i.ToString(), sData[startPortIndex]);
          startPortIndex++;
        }

        // lines indexing.
        for (int i = 2; i <= NPorts; i++) {
          // Visits every unordered port pair once with j < i: (2,1), (3,1), (3,2) and so on. For
          // NPorts = 4 that is 1 + 2 + 3 = 6 pairs, the same count setupStandardsModels stores in
          // numPaths.
          for (int j = 1; j <= i - 1; j++) {
            // The two X entries are keyed in both port orders, "Xij" and then "Xji", in adjacent
            // slots.
            m_aliasTable.Add("X" + i.ToString() + j.ToString() + "_base", startPortIndex.ToString());
            m_HashTable.Add("X" + i.ToString() + j.ToString(), sData[startPortIndex]);
            startPortIndex++;

            m_aliasTable.Add("X" + j.ToString() + i.ToString() + "_base", startPortIndex.ToString());
            m_HashTable.Add("X" + j.ToString() + i.ToString(), sData[startPortIndex]);
            startPortIndex++;

            // devNum restarts for each pair and rises by two per band, so for each band it yields
            // an X device and a Y device numbered 1 through 10.
            int devNum = 0;
            // Runs once for each BandNum value from Band_1 to Band_5. Each pass uses 6 line + 4
            // reciprocal + 6 line = 16 slots, so one pair uses 2 + 5 * 16 = 82 slots if the five
            // values are consecutive.
            for (int bNum = (int)MTEnum.BandNum.Band_1; bNum <= (int)MTEnum.BandNum.Band_5; bNum++) {
              devNum++;
              // strBandXLine and the other name strings are fields, so they still hold the last
              // name built here after this method returns.
              strBandXLine = "Device" + devNum.ToString() + "Line";

              // Path names always put the lower port first ("Path" + j + i, e.g. Path12), matching
              // the "LinePath" model keys built in setupStandardsModels. The alias marks where
              // this device's six entries start.
              m_aliasTable.Add(strBandXLine + "Path" + j.ToString() + i.ToString() + "_base", startPortIndex.ToString());

              m_HashTable.Add(strBandXLine + "Path" + j.ToString() + i.ToString() + "_11", sData[startPortIndex]);
              startPortIndex++;

              m_HashTable.Add(strBandXLine + "Path" + j.ToString() + i.ToString() + "_12", sData[startPortIndex]);
              startPortIndex++;

              m_HashTable.Add(strBandXLine + "Path" + j.ToString() + i.ToString() + "_21", sData[startPortIndex]);
              startPortIndex++;

              m_HashTable.Add(strBandXLine + "Path" + j.ToString() + i.ToString() + "_22", sData[startPortIndex]);
              startPortIndex++;

              m_HashTable.Add(strBandXLine + "Path" + j.ToString() + i.ToString() + "_A1B1", sData[startPortIndex]);
              startPortIndex++;

              m_HashTable.Add(strBandXLine + "Path" + j.ToString() + i.ToString() + "_A2B2", sData[startPortIndex]);
              startPortIndex++;

              // The reciprocal group shares the X device number but uses its own name and alias,
              // and adds four "_R" entries.
              strBandXReciprocal = "Device" + devNum.ToString() + "LineReciprocal";

              m_aliasTable.Add(strBandXReciprocal + "Path" + j.ToString() + i.ToString() + "_base", startPortIndex.ToString());

              m_HashTable.Add(strBandXReciprocal + "Path" + j.ToString() + i.ToString() + "_R11", sData[startPortIndex]);
              startPortIndex++;

              m_HashTable.Add(strBandXReciprocal + "Path" + j.ToString() + i.ToString() + "_R12", sData[startPortIndex]);
              startPortIndex++;

              m_HashTable.Add(strBandXReciprocal + "Path" + j.ToString() + i.ToString() + "_R21", sData[startPortIndex]);
              startPortIndex++;

              m_HashTable.Add(strBandXReciprocal + "Path" + j.ToString() + i.ToString() + "_R22", sData[startPortIndex]);
              startPortIndex++;

              // The second device of the band gets the next even number, for example Device2 in
              // the first pass, and six entries with no reciprocal group.
              devNum++;
              strBandYLine = "Device" + devNum.ToString() + "Line";

              m_aliasTable.Add(strBandYLine + "Path" + j.ToString() + i.ToString() + "_base", startPortIndex.ToString());

              m_HashTable.Add(strBandYLine + "Path" + j.ToString() + i.ToString() + "_11", sData[startPortIndex]);
              startPortIndex++;

              m_HashTable.Add(strBandYLine + "Path" + j.ToString() + i.ToString() + "_12", sData[startPortIndex]);
              startPortIndex++;

              m_HashTable.Add(strBandYLine + "Path" + j.ToString() + i.ToString() + "_21", sData[startPortIndex]);
              startPortIndex++;

              m_HashTable.Add(strBandYLine + "Path" + j.ToString() + i.ToString() + "_22", sData[startPortIndex]);
              startPortIndex++;

              m_HashTable.Add(strBandYLine + "Path" + j.ToString() + i.ToString() + "_A1B1", sData[startPortIndex]);
              startPortIndex++;

              m_HashTable.Add(strBandYLine + "Path" + j.ToString() + i.ToString() + "_A2B2", sData[startPortIndex]);
              startPortIndex++;
            }
          }
        }

        // loads at each port for Match correction.
        for (int port = 1; port <= NPorts; port++) {
          // Match loads follow all line entries: one slot for each port and band, five per port,
          // given in port order.
          int devNum = 0;
          // devNum is advanced twice before use, so the match keys name Device2, 4, 6, 8 and 10,
          // the Y-device numbers of the line section, as setupStandardsModels also does.
          for (int bNum = (int)MTEnum.BandNum.Band_1; bNum <= (int)MTEnum.BandNum.Band_5; bNum++) {
            devNum++;
            devNum++;
            strBandMatch = "Device" + devNum.ToString() + "Match";
            // With NPorts = 4 this adds 20 more slots, after the 8 port slots and the 6 * 82 line
            // slots.
            m_aliasTable.Add(strBandMatch + "Port" + port.ToString() + "_base", startPortIndex.ToString());

            m_HashTable.Add(strBandMatch + "Port" + port.ToString(), sData[startPortIndex]);
            startPortIndex++;
          }
        }

        // done.


      } catch (CalException) {
        // Rethrows as is, which keeps the original CalException and its stack, including any
        // thrown by setupStandardsModels.
        throw;
      } catch (Exception ex) {
        // ex.ToString() carries the exception type and stack trace into the message, not just the
        // text.
        throw new CalException("Exception occurred in initCommon2 of CalLRX4: " + ex.ToString());
      }

    }
    #endregion

    #region private void setupStandardsModels() {

    /// <summary>
    /// Allocates m_calStandardModel and fills it in a fixed order: thrus, then open/short per port,
    /// then two lines per band per port pair, then a load per band per port. Each model is also
    /// registered in ModelHashTable under a name, and numPaths is set as a side effect.
    /// </summary>
    private void setupStandardsModels() {
      try {

        CalDeviceFactory calDeviceFactory = new CalDeviceFactory();

        // Counts the fixed thru models registered below, each one entry in the thru section of
        // ModelHashTable.
        int numModels = 24; // 24 thru standards.
        numModels += NPorts * 2;  // O, S set for each port.

        // numPaths is the number of unordered port pairs, NPorts * (NPorts - 1) / 2. For example,
        // 3 for NPorts = 3 and 6 for NPorts = 4.
        numPaths = 0;
        for (int i = 2; i <= NPorts; i++) {
          numPaths += i - 1;
        }

        // Worked size for NPorts = 4: 24 + 8 + 6 * 10 + 4 * 5 = 112 models, which must equal the
        // number of entries written below or an index will fall outside the array.
        numModels += numPaths * 10; // 5 bands with 2 lines each.
        numModels += NPorts * 5; // match loads per port, 5 per port.

        // Array slots line up with standInd, which only rises, so the array order follows the
        // order of the calls below.
        m_calStandardModel = new CalStandardModel[numModels];

        // T standards.
        int standInd = 0;

        // Every model is ordered with NPoints, the class point count, rather than the npts
        // argument given to initCommon2.
        m_calStandardModel[standInd] = calDeviceFactory.orderCalDevice(CalStandard.Thru, NPoints);
        ModelHashTable.Add("T11", m_calStandardModel[standInd]);
        standInd++;

        m_calStandardModel[standInd] = calDeviceFactory.orderCalDevice(CalStandard.Thru, NPoints);
        ModelHashTable.Add("T12", m_calStandardModel[standInd]);
        standInd++;

        m_calStandardModel[standInd] = calDeviceFactory.orderCalDevice(CalStandard.Thru, NPoints);
        ModelHashTable.Add("T21", m_calStandardModel[standInd]);
        standInd++;

        m_calStandardModel[standInd] = calDeviceFactory.orderCalDevice(CalStandard.Thru, NPoints);
        ModelHashTable.Add("T22", m_calStandardModel[standInd]);
        standInd++;

        m_calStandardModel[standInd] = calDeviceFactory.orderCalDevice(CalStandard.Thru, NPoints);
        ModelHashTable.Add("T1311", m_calStandardModel[standInd]);
        standInd++;

        m_calStandardModel[standInd] = calDeviceFactory.orderCalDevice(CalStandard.Thru, NPoints);
        ModelHashTable.Add("T13", m_calStandardModel[standInd]);
        standInd++;

        m_calStandardModel[standInd] = calDeviceFactory.orderCalDevice(CalStandard.Thru, NPoints);
        ModelHashTable.Add("T31", m_calStandardModel[standInd]);
        standInd++;

        m_calStandardModel[standInd] = calDeviceFactory.orderCalDevice(CalStandard.Thru, NPoints);
        ModelHashTable.Add("T1333", m_calStandardModel[standInd]);
        standInd++;

        m_calStandardModel[standInd] = calDeviceFactory.orderCalDevice(CalStandard.Thru, NPoints);
        ModelHashTable.Add("T1411", m_calStandardModel[standInd]);
        standInd++;

        m_calStandardModel[standInd] = calDeviceFactory.orderCalDevice(CalStandard.Thru, NPoints);
        ModelHashTable.Add("T14", m_calStandardModel[standInd]);
        standInd++;

        m_calStandardModel[standInd] = calDeviceFactory.orderCalDevice(CalStandard.Thru, NPoints);
        ModelHashTable.Add("T41", m_calStandardModel[standInd]);
        standInd++;

        m_calStandardModel[standInd] = calDeviceFactory.orderCalDevice(CalStandard.Thru, NPoints);
        ModelHashTable.Add("T1444", m_calStandardModel[standInd]);
        standInd++;

        m_calStandardModel[standInd] = calDeviceFactory.orderCalDevice(CalStandard.Thru, NPoints);
        ModelHashTable.Add("T2322", m_calStandardModel[standInd]);
        standInd++;

        m_calStandardModel[standInd] = calDeviceFactory.orderCalDevice(CalStandard.Thru, NPoints);
        ModelHashTable.Add("T23", m_calStandardModel[standInd]);
        standInd++;

        m_calStandardModel[standInd] = calDeviceFactory.orderCalDevice(CalStandard.Thru, NPoints);
        ModelHashTable.Add("T32", m_calStandardModel[standInd]);
        standInd++;

        m_calStandardModel[standInd] = calDeviceFactory.orderCalDevice(CalStandard.Thru, NPoints);
        ModelHashTable.Add("T2333", m_calStandardModel[standInd]);
        standInd++;

        m_calStandardModel[standInd] = calDeviceFactory.orderCalDevice(CalStandard.Thru, NPoints);
        ModelHashTable.Add("T2422", m_calStandardModel[standInd]);
        standInd++;

        m_calStandardModel[standInd] = calDeviceFactory.orderCalDevice(CalStandard.Thru, NPoints);
        ModelHashTable.Add("T24", m_calStandardModel[standInd]);
        standInd++;

        m_calStandardModel[standInd] = calDeviceFactory.orderCalDevice(CalStandard.Thru, NPoints);
        ModelHashTable.Add("T42", m_calStandardModel[standInd]);
        standInd++;

        m_calStandardModel[standInd] = calDeviceFactory.orderCalDevice(CalStandard.Thru, NPoints);
        ModelHashTable.Add("T2444", m_calStandardModel[standInd]);
        standInd++;

        m_calStandardModel[standInd] = calDeviceFactory.orderCalDevice(CalStandard.Thru, NPoints);
        ModelHashTable.Add("T3433", m_calStandardModel[standInd]);
        standInd++;

        m_calStandardModel[standInd] = calDeviceFactory.orderCalDevice(CalStandard.Thru, NPoints);
        ModelHashTable.Add("T34", m_calStandardModel[standInd]);
        standInd++;

        m_calStandardModel[standInd] = calDeviceFactory.orderCalDevice(CalStandard.Thru, NPoints);
        ModelHashTable.Add("T43", m_calStandardModel[standInd]);
        standInd++;

        m_calStandardModel[standInd] = calDeviceFactory.orderCalDevice(CalStandard.Thru, NPoints);
        ModelHashTable.Add("T3444", m_calStandardModel[standInd]);
        standInd++;

        // Ports.

        for (int portCount = 1; portCount <= NPorts; portCount++) {
          // Open and short models alternate per port, the same order initCommon2 uses for the O
          // and S slots.
          m_calStandardModel[standInd] = calDeviceFactory.orderCalDevice(CalStandard.Open, NPoints);
          ModelHashTable.Add("O" + portCount.ToString(), m_calStandardModel[standInd]);
          standInd++;

          m_calStandardModel[standInd] = calDeviceFactory.orderCalDevice(CalStandard.Short, NPoints);
          ModelHashTable.Add("S" + portCount.ToString(), m_calStandardModel[standInd]);
          standInd++;
        }

        // Lines.

        for (int port2Index = 2; port2Index <= NPorts; port2Index++) {
          // The pair order (port1Index < port2Index) and the name
          // "Device{n}LinePath{port1}{port2}" give keys such as Device1LinePath12, which are the
          // prefixes of the data keys in initCommon2.
          for (int port1Index = 1; port1Index <= (port2Index - 1); port1Index++) {

            int devNum = 0;
            // Two Line models per band, with odd and even device numbers, give ten models per pair
            // if Band_1 through Band_5 are five consecutive values.
            for (MTEnum.BandNum bNum = MTEnum.BandNum.Band_1; bNum <= MTEnum.BandNum.Band_5; bNum++) {
              devNum++;
              m_calStandardModel[standInd] = calDeviceFactory.orderCalDevice(CalStandard.Line, NPoints);
              ModelHashTable.Add("Device" + devNum.ToString() + "LinePath" + port1Index.ToString() + port2Index.ToString(), m_calStandardModel[standInd]);
              standInd++;

              devNum++;
              m_calStandardModel[standInd] = calDeviceFactory.orderCalDevice(CalStandard.Line, NPoints);
              ModelHashTable.Add("Device" + devNum.ToString() + "LinePath" + port1Index.ToString() + port2Index.ToString(), m_calStandardModel[standInd]);
              standInd++;
            }
          }
        }
        // Loads

        for (int port = 1; port <= NPorts; port++) {

          int devNum = 0;
          for (MTEnum.BandNum bNum = MTEnum.BandNum.Band_1; bNum <= MTEnum.BandNum.Band_5; bNum++) {
            devNum++;
            devNum++;
            // Load models use only the even device numbers, so a key such as Device4MatchPort2
            // matches the "Device4MatchPort2" data key.
            m_calStandardModel[standInd] = calDeviceFactory.orderCalDevice(CalStandard.Load_Fixed, NPoints);
            ModelHashTable.Add("Device" + devNum.ToString() + "MatchPort" + port.ToString(), m_calStandardModel[standInd]);
            standInd++;
          }
        }
      } catch (Exception ex) {
        // Only ex.Message is kept, so the inner stack trace and type are lost in the wrapped
        // CalException.
        throw new CalException("Exception occurred in setupStandardsModels of CalLRX4: " + ex.Message);
      }
    }
    #endregion

    /// <summary>
    /// True only when ErrorModel is LRRM_LRX and the first subset's ThreePortCalType is
    /// OnePathSingleStandard. Under FullCal_TRX it therefore always returns false.
    /// </summary>
    private bool isThreePortSingletonCalType() {
      ILRXSubSetCollection calSet = ChannelAccessPoint.TrCalibrator.GetLRXTRXSubSet();
      bool isThreePortSingleton = false;
      if (ChannelAccessPoint != null && ErrorModel == MTEnum.CalType.LRRM_LRX &&
          (calSet as ILineRelfectCalSubSetCollection).ThreePortCalType ==
          MTEnum.LRXThreePortCalType.OnePathSingleStandard)         
        isThreePortSingleton = true;

      return isThreePortSingleton;
    }

    #region PerformCal.

    /// <summary>
    /// Sets isPerformingLRXTRXMTRLCal for the whole run and clears it in finally, even when an
    /// exception is thrown.
    /// </summary>
    public override void PerformCal() {

      isPerformingLRXTRXMTRLCal = true;

      try {

        ILRXSubSetCollection calSet = ChannelAccessPoint.TrCalibrator.GetLRXTRXSubSet();
        // Subset 1 is the default selection. The Thru_TRX branch can switch to subset 2 for a
        // matching port.
        myCalNum = MTEnum.CalNum.CalSelect_1;
        AdjustFreqNowForLRX();
        // Chooses which parameter set supplies the enforced passivity setting: TRXParams for
        // BasicAdVector and LRXParams for any other method.
        if (ChannelAccessPoint.TrCalibrator.CalMethod == MTEnum.CalMethod.BasicAdVector) {
          LRXEnforcedPassivity = ChannelAccessPoint.TrCalibrator.TRXParams.ReflectComponent.EnforcedPassivity;
        } else {
          LRXEnforcedPassivity = ChannelAccessPoint.TrCalibrator.LRXParams.ReflectComponent.EnforcedPassivity;
        }

        // myCalTypes must be filled before the Thru_TRX case, because that case builds its port
        // list from the keys of myCalTypes.
        if (ChannelAccessPoint != null) {
          myCalTypes = ChannelAccessPoint.TrCalibrator.CalLists;
        }

        switch (ErrorModel) {
          case MTEnum.CalType.LRRM_LRX:
          case MTEnum.CalType.FullCal_TRX:
            // Singleton three-port cals get their own procedure. Both procedures are followed by
            // the same quad isolation step.
            if (isThreePortSingletonCalType())
              Perform_Plus_Singleton_TRX();
            else
              Perform_Quad_Cal();

            Perform_Quad_Isolation();
            break;

          case MTEnum.CalType.Thru_TRX:
            myCalPorts = new List<MTEnum.CalPort>(myCalTypes.Keys);
            // Each calibrated port is processed on its own, and its subset is chosen again on
            // every pass.
            for (int cPort = 0; cPort < myCalPorts.Count; cPort++) {
              myCalNum = MTEnum.CalNum.CalSelect_1;
              // A port equal to subset 2's PortSelection uses CalSelect_2. Every other port stays
              // on CalSelect_1.
              if (myCalPorts[cPort] == (MTEnum.CalPort)(calSet as ILineRelfectCalSubSetCollection)[MTEnum.CalNum.CalSelect_2].PortSelection) {
                myCalNum = MTEnum.CalNum.CalSelect_2;
              }
              // CalPort is set before the two calls, so any code that reads the CalPort field sees
              // the port currently being processed.
              CalPort = myCalPorts[cPort];
              Perform_Quad_Cal_2port(myCalPorts[cPort]);
              PerformIsolationQuad(myCalPorts[cPort]);
              // Each processed port is removed from myThruPorts, so the list shrinks as the loop
              // advances.
              myThruPorts.Remove(myCalPorts[cPort]);


            }
            break;


          case MTEnum.CalType.Multiband:
            {
              // define the band arrays.
              myCalNum = MTEnum.CalNum.CalSelect_1;
              // The number of bands is taken from subset 1 only.
              int numBands = (calSet as ILineRelfectCalSubSetCollection)[myCalNum].NumBands;

              // foundFirstLRXBand is reset here, before any band is set up.
              foundFirstLRXBand = false;
              int start_p = 0;
              int end_p = NPoints - 1;
              double breakpointFreq;
              MTEnum.BandNum bNum;

              // A single band uses the whole point range 0 to NPoints - 1 and Band_1's cal method.
              // A method other than LRL, LRM or ALRM matches no case, so only the isolations run.
              if (numBands == 1) {
                Setup_12TCal_Multiband_LRX(MTEnum.BandNum.Band_1);

                switch ((calSet as ILineRelfectCalSubSetCollection)[myCalNum].GetBandCalMethods(MTEnum.BandNum.Band_1)) {
                  case MTEnum.CalMethod.LRL:
                    Perform_12TCal_Multiband_LRL(start_p, end_p);
                    break;

                  case MTEnum.CalMethod.LRM:
                    Perform_12TCal_Multiband_LRM(start_p, end_p);
                    break;

                  // ALRM runs two passes over the same range, _1 then _2, in that order.
                  case MTEnum.CalMethod.ALRM:
                    Perform_12TCal_Multiband_ALRM_1(start_p, end_p);
                    Perform_12TCal_Multiband_ALRM_2(start_p, end_p);
                    break;
                }

                // do the isolations.
                PerformIsolationQuad(CalPort);
              } else {
                // more than 1 band.
                for (bNum = MTEnum.BandNum.Band_1; (int)bNum < numBands; bNum++) {

                  // aFreq is used only for a middle band's upper breakpoint.
                  double aFreq;
                  int numPoints = 0;
                  bool bandsLoHiFound = false;


                  // The first band's upper edge is the breakpoint keyed by the next band. It
                  // counts the points strictly below that frequency.
                  if (bNum == MTEnum.BandNum.Band_1) {
                    start_p = 0;
                    breakpointFreq = (calSet as ILineRelfectCalSubSetCollection)[myCalNum].GetBreakpointFrequency(HelperClass.GetLRXBandBreakpointKey(bNum + 1));
                    // end_p stops one index before the point that findFreqIndex returns for the
                    // breakpoint, so bands do not share an end point.
                    end_p = findFreqIndex(breakpointFreq) - 1;
                    // check if points are contained in this band.
                    for (int pInd = 0; pInd < NPoints; pInd++) {
                      // Example: with m_Freq = {1, 2, 3, 4} and a breakpoint of 3, the first band
                      // counts 2 points (1 and 2).
                      if (m_Freq[pInd] < breakpointFreq) {
                        numPoints++;
                        bandsLoHiFound = true;
                      }
                    }
                  } else {
                    // The last band runs from its own breakpoint to the final point. A point
                    // exactly on a breakpoint belongs to the higher band.
                    if (bNum == (MTEnum.BandNum)(numBands - 1)) {
                      // last band.
                      breakpointFreq = (calSet as ILineRelfectCalSubSetCollection)[myCalNum].GetBreakpointFrequency(HelperClass.GetLRXBandBreakpointKey(bNum));
                      start_p = findFreqIndex(breakpointFreq);
                      end_p = NPoints - 1;
                      for (int pInd = 0; pInd < NPoints; pInd++) {
                        if (breakpointFreq <= m_Freq[pInd]) {
                          numPoints++;
                          bandsLoHiFound = true;
                        }
                      }
                    } else {
                      // a middle band.
                      breakpointFreq = (calSet as ILineRelfectCalSubSetCollection)[myCalNum].GetBreakpointFrequency(HelperClass.GetLRXBandBreakpointKey(bNum));
                      // A middle band covers the range from its own breakpoint, inclusive, up to
                      // the next band's breakpoint, exclusive. Its indexes come from findFreqIndex
                      // for both edges.
                      start_p = findFreqIndex(breakpointFreq);
                      aFreq = (calSet as ILineRelfectCalSubSetCollection)[myCalNum].GetBreakpointFrequency(HelperClass.GetLRXBandBreakpointKey(bNum + 1));
                      end_p = findFreqIndex(aFreq) - 1;

                      for (int pInd = 0; pInd < NPoints; pInd++) {
                        // Continuing the example, with breakpoints 2 and 4 a middle band counts
                        // the points 2 and 3, and 4 goes to the next band.
                        if (breakpointFreq <= m_Freq[pInd] && m_Freq[pInd] < aFreq) {
                          numPoints++;
                          bandsLoHiFound = true;
                        }
                      }
                    }
                  }

                  // A band with no sweep points inside its range is skipped completely, with no
                  // setup and no cal.
                  if (bandsLoHiFound && numPoints > 0) {
                    Setup_12TCal_Multiband_LRX(bNum);
                    // Each band's method is read separately, so different bands can use LRL, LRM
                    // or ALRM.
                    switch ((calSet as ILineRelfectCalSubSetCollection)[myCalNum].GetBandCalMethods(bNum)) {
                      case MTEnum.CalMethod.LRL:
                        Perform_12TCal_Multiband_LRL(start_p, end_p);
                        break;

                      case MTEnum.CalMethod.LRM:
                        Perform_12TCal_Multiband_LRM(start_p, end_p);
                        break;

                      case MTEnum.CalMethod.ALRM:
                        Perform_12TCal_Multiband_ALRM_1(start_p, end_p);
                        Perform_12TCal_Multiband_ALRM_2(start_p, end_p);
                        break;
                    }
                  }
                }
                // do the isolations.
                PerformIsolationQuad(CalPort);
              }
            }
            break;

          // The two TRLCal types do nothing in this switch, but copyOCXtoMTQuad still runs after
          // it.
          case MTEnum.CalType.LRRM_LRX_TRLCal:
            break;

          case MTEnum.CalType.FullCal_TRX_TRLCal:
            break;
        }
        // Runs for every ErrorModel once the switch finishes without an exception.
        copyOCXtoMTQuad();

      } catch (Exception ex) {
        // Every failure, including a CalException, is wrapped again with only its message.
        throw new CalException("Exception occurred in PerformCal of CalLRX4: " + ex.Message);
      } finally {
        // The flag is cleared on both success and failure, so it is never left set after
        // PerformCal returns or throws.
        isPerformingLRXTRXMTRLCal = false;
      }

    }
    #endregion
  }
}
