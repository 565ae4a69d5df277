/*
 * Drives a stepwise RF calibration and the network-extraction operations of a channel. The
 * EGPcalsteps array holds the step sequence, nextcalstep indexes the step in progress (-1 once
 * finished) and caldatataken records which ports of that step have been measured. Callers measure
 * with svs_takecaldata, then call svs_donextcalstep, which moves on only when caldatataken reaches
 * 3 and finalizes the calibration at DoneSteps. Each standard measurement subscribes a completion
 * handler, invokes an svs_setcontrol entry, commits, then polls CalMeasurementComplete every 20 ms
 * until the handler or dcloccurred ends the wait, and on a normal exit unsubscribes and clears
 * mts.IsNiDeviceCtrl. Generalized B and phase-localized measurements reuse that flag-and-poll
 * pattern with their own events, while the extraction methods store S2P or S4P paths, run an
 * extraction, commit on an accepted status and otherwise throw an exception whose message starts
 * with "SVS:Error".
 */
using System;
using AC_MiddleTierPublic;

namespace SystemVariables
{
    public partial class SYSVars
    {
        #region definitions
        /// <summary>
        /// Writes three consecutive two-port short steps into EGPcalsteps starting at runningstep
        /// and returns the index just past them, so a caller can keep appending; for example
        /// runningstep 5 fills entries 5, 6 and 7 and returns 8. The array needs room for three
        /// more entries past runningstep.
        /// </summary>
        private int svs_measuretwoport_ssstdevices(int runningstep)
        {

            // With mixDevices set, each step pairs different short standards on the two ports,
            // rotating 1-2, 2-3, 3-1; otherwise each step puts the same numbered short on both
            // ports.
            if (mts.gpibData.mixDevices)  //device1 is imx, device2 is ace
            {
                EGPcalsteps[runningstep++] = egpcalsteps.doS3LTShort1P1Short2P2;
                EGPcalsteps[runningstep++] = egpcalsteps.doS3LTShort2P1Short3P2;
                EGPcalsteps[runningstep++] = egpcalsteps.doS3LTShort3P1Short1P2;
            }
            else    //device1 and device2 are both imx
            {
                EGPcalsteps[runningstep++] = egpcalsteps.doS3LTShort1P1Short1P2;
                EGPcalsteps[runningstep++] = egpcalsteps.doS3LTShort2P1Short2P2;
                EGPcalsteps[runningstep++] = egpcalsteps.doS3LTShort3P1Short3P2;
            }
            return runningstep;
        }
        #endregion

        #region fullcal sweep methods
        /// <summary>
        /// Advances the sequence once the current step is fully measured and finalizes the
        /// calibration when the step reached is DoneSteps. Returns 1 only on that finalizing call
        /// and 0 otherwise, including when the calibrator is not in RF cal state or the sequence
        /// has already ended. Repeated calls before all ports of a step are measured leave
        /// nextcalstep unchanged.
        /// </summary>
        private int svs_donextcalstep(int channel)
        {
            int finished = 0;
            if (svs_rfcalibratorptr(channel).InRFCalState)
            {
                if ((nextcalstep != -1) && (nextcalstep < calstepcount))
                {
                    // caldatataken 3 means every port the step needs has been measured (see
                    // svs_takecaldata); only then does the index move on, and the counter resets
                    // to 0 so the next step starts with no ports marked. Example: after both
                    // halves of an open/short pair, 3 becomes 0 and nextcalstep goes from 4 to 5.
                    if (caldatataken == 3)
                    {
                        nextcalstep++;
                        caldatataken = 0;
                    }
                    // The check runs on the step just reached, so the same call that advances past
                    // the last measured step also finalizes the calibration.
                    if (EGPcalsteps[nextcalstep] == egpcalsteps.DoneSteps)
                    {
                        // NI device control is held only around marking the calibration complete
                        // and committing, then released before the sequence state is cleared.
                        mts.IsNiDeviceCtrl = true;
                        svs_rfcalibratorptr(channel).CalComplete = true;
                        svs_commit();
                        mts.IsNiDeviceCtrl = false;
                        finished = 1;

                        // Setting nextcalstep to -1 ends the sequence: later calls here and in
                        // svs_takecaldata fail the nextcalstep != -1 test and do nothing, and
                        // svs_whatsnext reports DoneSteps.
                        nextcalstep = -1;
                        mts.gpibData.rpcExists = true;
                        // The finished channel setup and calibration are written to rpccal.chx
                        // under the system temp path, after rpcExists has been set true.
                        string temppath = mts.SystemPath.TempPath + "rpccal.chx";
                        svs_channelptr(channel).SaveChannelSetupAndCal(temppath);
                    }
                }
            }
            return finished;
        }

        /// <summary>
        /// Reports the step awaiting measurement as the text of its enum member; after completion
        /// (nextcalstep -1) it returns the DoneSteps name instead of indexing the array with -1.
        /// </summary>
        private string svs_whatsnext()
        {
            string which_cal_step = "";
            if (nextcalstep == -1)
            {
                which_cal_step = egpcalsteps.DoneSteps.ToString();

            }
            else
            {
                which_cal_step = (EGPcalsteps[nextcalstep]).ToString(); ;
            }


            return which_cal_step;
        }

        /// <summary>
        /// Measures the calibration standard or standards for the step at nextcalstep and records
        /// progress in caldatataken, which svs_donextcalstep reads to decide when to advance.
        /// takedataflag matters only for steps that measure a standard on each port separately;
        /// single-port and combined two-port steps ignore it and complete in one call. Outside RF
        /// cal state or after the sequence has ended, nothing is measured.
        /// </summary>
        private void svs_takecaldata(int channel, int takedataflag)
        {
            if (svs_rfcalibratorptr(channel).InRFCalState)
            {
                if ((nextcalstep != -1) && (nextcalstep < calstepcount))
                {

                    // which_standard and which_standard2 hold the standard numbers for port 1 and
                    // port 2; svs_waitformeasurecaldata turns each into an svs_setcontrol index by
                    // subtracting 2167.
                    int which_standard = 0;
                    int which_standard2 = 0;
                    // p1 and p2 select a single port; pn, 12, is passed for standards measured
                    // across both ports at once (isolation, lines and thru).
                    int p1 = 1;
                    int p2 = 2;
                    int pn = 12;

                    // A step with no case here takes no measurement and leaves caldatataken as it
                    // was, so svs_donextcalstep will not move past it until caldatataken reaches 3
                    // some other way.
                    switch ((EGPcalsteps[nextcalstep]))
                    {
                        case egpcalsteps.doIsolationP12:
                            which_standard = (int)(MTEnum.CalStandardNum.isolation_p12);
                            svs_waitformeasurecaldata(which_standard, channel, pn);
                            //Isolation measurement is  a 2 port measurement based on two other 2 port measurements
                            //the first step measures both ports, the second takes no measurement.
                            caldatataken = 3;
                            break;
                        // Each line standard is taken in one pn measurement, so a single call
                        // finishes the step.
                        case egpcalsteps.doLRLLine1:
                            which_standard = (int)(MTEnum.CalStandardNum.line_1);
                            svs_waitformeasurecaldata(which_standard, channel, pn);
                            caldatataken = 3;
                            break;
                        case egpcalsteps.doLRLLine2:
                            which_standard = (int)(MTEnum.CalStandardNum.line_2);
                            svs_waitformeasurecaldata(which_standard, channel, pn);
                            caldatataken = 3;
                            break;
                        case egpcalsteps.doLRLLine4:
                            which_standard = (int)(MTEnum.CalStandardNum.line_4);
                            svs_waitformeasurecaldata(which_standard, channel, pn);
                            caldatataken = 3;
                            break;
                        // Match steps measure the same match standard on both ports, which lets a
                        // caller take the two ports in separate calls through takedataflag.
                        case egpcalsteps.doLRLMatch1:
                            which_standard = (int)(MTEnum.CalStandardNum.match_1);
                            which_standard2 = (int)(MTEnum.CalStandardNum.match_1);
                            switch (takedataflag)
                            {
                                // Port-1-only call: svs_set_caldatataken1 turns 0 into 1, or 2
                                // into 3 when port 2 was taken earlier in this step.
                                case 1:
                                    svs_waitformeasurecaldata(which_standard, channel, p1);
                                    svs_set_caldatataken1();
                                    break;
                                // Port-2-only call: svs_set_caldatataken2 turns 0 into 2, or 1
                                // into 3 when port 1 is already done; flag 1 then flag 2 gives 0,
                                // 1, 3, and the step can advance.
                                case 2:
                                    svs_waitformeasurecaldata(which_standard2, channel, p2);
                                    svs_set_caldatataken2();
                                    break;
                                // Any other takedataflag, for example 0, measures port 1 then port
                                // 2 back to back and marks the step complete directly.
                                default:
                                    svs_waitformeasurecaldata(which_standard, channel, p1);
                                    svs_waitformeasurecaldata(which_standard2, channel, p2);
                                    caldatataken = 3;
                                    break;
                            }
                            break;
                        case egpcalsteps.doLRLMatch2:
                            which_standard = (int)(MTEnum.CalStandardNum.match_2);
                            which_standard2 = (int)(MTEnum.CalStandardNum.match_2);
                            switch (takedataflag)
                            {
                                case 1:
                                    svs_waitformeasurecaldata(which_standard, channel, p1);
                                    svs_set_caldatataken1();
                                    break;
                                case 2:
                                    svs_waitformeasurecaldata(which_standard2, channel, p2);
                                    svs_set_caldatataken2();
                                    break;
                                default:
                                    svs_waitformeasurecaldata(which_standard, channel, p1);
                                    svs_waitformeasurecaldata(which_standard2, channel, p2);
                                    caldatataken = 3;
                                    break;
                            }
                            break;
                        case egpcalsteps.doLRLMatch4:
                            which_standard = (int)(MTEnum.CalStandardNum.match_4);
                            which_standard2 = (int)(MTEnum.CalStandardNum.match_4);
                            switch (takedataflag)
                            {
                                case 1:
                                    svs_waitformeasurecaldata(which_standard, channel, p1);
                                    svs_set_caldatataken1();
                                    break;
                                case 2:
                                    svs_waitformeasurecaldata(which_standard2, channel, p2);
                                    svs_set_caldatataken2();
                                    break;
                                default:
                                    svs_waitformeasurecaldata(which_standard, channel, p1);
                                    svs_waitformeasurecaldata(which_standard2, channel, p2);
                                    caldatataken = 3;
                                    break;
                            }
                            break;
                        // LRL short and open steps measure the short_1 or open_1 standard on one
                        // port; the Short2 and Open2 variants reuse the same standard number and
                        // differ only in measuring port 2.
                        case egpcalsteps.doLRLShort1:
                            which_standard = (int)(MTEnum.CalStandardNum.short_1);
                            svs_waitformeasurecaldata(which_standard, channel, p1);
                            caldatataken = 3;
                            break;
                        case egpcalsteps.doLRLShort2:
                            which_standard = (int)(MTEnum.CalStandardNum.short_1);
                            svs_waitformeasurecaldata(which_standard, channel, p2);
                            caldatataken = 3;
                            break;
                        case egpcalsteps.doLRLOpen1:
                            which_standard = (int)(MTEnum.CalStandardNum.open_1);
                            svs_waitformeasurecaldata(which_standard, channel, p1);
                            caldatataken = 3;
                            break;
                        case egpcalsteps.doLRLOpen2:
                            which_standard = (int)(MTEnum.CalStandardNum.open_1);
                            svs_waitformeasurecaldata(which_standard, channel, p2);
                            caldatataken = 3;
                            break;
                        // S3LT single-port steps complete after one measurement on the named port:
                        // P1 steps use p1, P2 steps use p2.
                        case egpcalsteps.doS3LTOpenP1:
                            which_standard = (int)(MTEnum.CalStandardNum.open_1);
                            svs_waitformeasurecaldata(which_standard, channel, p1);
                            caldatataken = 3;
                            break;
                        case egpcalsteps.doS3LTShortP1:
                            which_standard = (int)(MTEnum.CalStandardNum.short_1);
                            svs_waitformeasurecaldata(which_standard, channel, p1);
                            caldatataken = 3;
                            break;
                        // The six sliding-load positions sloadM1 to sloadM6 are each a separate
                        // single-port step on each port.
                        case egpcalsteps.doS3LTSLoad1P1:
                            which_standard = (int)(MTEnum.CalStandardNum.sloadM1);
                            svs_waitformeasurecaldata(which_standard, channel, p1);
                            caldatataken = 3;
                            break;
                        case egpcalsteps.doS3LTSLoad2P1:
                            which_standard = (int)(MTEnum.CalStandardNum.sloadM2);
                            svs_waitformeasurecaldata(which_standard, channel, p1);
                            caldatataken = 3;
                            break;
                        case egpcalsteps.doS3LTSLoad3P1:
                            which_standard = (int)(MTEnum.CalStandardNum.sloadM3);
                            svs_waitformeasurecaldata(which_standard, channel, p1);
                            caldatataken = 3;
                            break;
                        case egpcalsteps.doS3LTSLoad4P1:
                            which_standard = (int)(MTEnum.CalStandardNum.sloadM4);
                            svs_waitformeasurecaldata(which_standard, channel, p1);
                            caldatataken = 3;
                            break;
                        case egpcalsteps.doS3LTSLoad5P1:
                            which_standard = (int)(MTEnum.CalStandardNum.sloadM5);
                            svs_waitformeasurecaldata(which_standard, channel, p1);
                            caldatataken = 3;
                            break;
                        case egpcalsteps.doS3LTSLoad6P1:
                            which_standard = (int)(MTEnum.CalStandardNum.sloadM6);
                            svs_waitformeasurecaldata(which_standard, channel, p1);
                            caldatataken = 3;
                            break;
                        // This step passes the standard number 2200 directly instead of a
                        // CalStandardNum member; it goes through the same minus-2167 lookup as the
                        // others, reaching svs_setcontrol entry 33.
                        case egpcalsteps.doS3LTSBBP1:
                            which_standard = 2200;
                            svs_waitformeasurecaldata(which_standard, channel, p1);
                            caldatataken = 3;
                            break;
                        case egpcalsteps.doS3LTOpenP2:
                            which_standard = (int)(MTEnum.CalStandardNum.open_1);
                            svs_waitformeasurecaldata(which_standard, channel, p2);
                            caldatataken = 3;
                            break;
                        case egpcalsteps.doS3LTShortP2:
                            which_standard = (int)(MTEnum.CalStandardNum.short_1);
                            svs_waitformeasurecaldata(which_standard, channel, p2);
                            caldatataken = 3;
                            break;
                        case egpcalsteps.doS3LTSLoad1P2:
                            which_standard = (int)(MTEnum.CalStandardNum.sloadM1);
                            svs_waitformeasurecaldata(which_standard, channel, p2);
                            caldatataken = 3;
                            break;
                        case egpcalsteps.doS3LTSLoad2P2:
                            which_standard = (int)(MTEnum.CalStandardNum.sloadM2);
                            svs_waitformeasurecaldata(which_standard, channel, p2);
                            caldatataken = 3;
                            break;
                        case egpcalsteps.doS3LTSLoad3P2:
                            which_standard = (int)(MTEnum.CalStandardNum.sloadM3);
                            svs_waitformeasurecaldata(which_standard, channel, p2);
                            caldatataken = 3;
                            break;
                        case egpcalsteps.doS3LTSLoad4P2:
                            which_standard = (int)(MTEnum.CalStandardNum.sloadM4);
                            svs_waitformeasurecaldata(which_standard, channel, p2);
                            caldatataken = 3;
                            break;
                        case egpcalsteps.doS3LTSLoad5P2:
                            which_standard = (int)(MTEnum.CalStandardNum.sloadM5);
                            svs_waitformeasurecaldata(which_standard, channel, p2);
                            caldatataken = 3;
                            break;
                        case egpcalsteps.doS3LTSLoad6P2:
                            which_standard = (int)(MTEnum.CalStandardNum.sloadM6);
                            svs_waitformeasurecaldata(which_standard, channel, p2);
                            caldatataken = 3;
                            break;
                        case egpcalsteps.doS3LTSBBP2:
                            which_standard = 2200;
                            svs_waitformeasurecaldata(which_standard, channel, p2);
                            caldatataken = 3;
                            break;
                        // Single-port Short1 to Short3 steps measure shortM1 to shortM3, not
                        // short_1 as the plain ShortP1 and ShortP2 steps do.
                        case egpcalsteps.doS3LTShort1P1:
                            which_standard = (int)(MTEnum.CalStandardNum.shortM1);
                            svs_waitformeasurecaldata(which_standard, channel, p1);
                            caldatataken = 3;
                            break;
                        case egpcalsteps.doS3LTShort2P1:
                            which_standard = (int)(MTEnum.CalStandardNum.shortM2);
                            svs_waitformeasurecaldata(which_standard, channel, p1);
                            caldatataken = 3;
                            break;
                        case egpcalsteps.doS3LTShort3P1:
                            which_standard = (int)(MTEnum.CalStandardNum.shortM3);
                            svs_waitformeasurecaldata(which_standard, channel, p1);
                            caldatataken = 3;
                            break;
                        case egpcalsteps.doS3LTShort1P2:
                            which_standard = (int)(MTEnum.CalStandardNum.shortM1);
                            svs_waitformeasurecaldata(which_standard, channel, p2);
                            caldatataken = 3;
                            break;
                        case egpcalsteps.doS3LTShort2P2:
                            which_standard = (int)(MTEnum.CalStandardNum.shortM2);
                            svs_waitformeasurecaldata(which_standard, channel, p2);
                            caldatataken = 3;
                            break;
                        case egpcalsteps.doS3LTShort3P2:
                            which_standard = (int)(MTEnum.CalStandardNum.shortM3);
                            svs_waitformeasurecaldata(which_standard, channel, p2);
                            caldatataken = 3;
                            break;
                        // Paired S3LT steps use the same three-way takedataflag handling as the
                        // match steps, here with open_1 on both ports.
                        case egpcalsteps.doS3LTOpenP1OpenP2:
                            which_standard = (int)(MTEnum.CalStandardNum.open_1);
                            which_standard2 = (int)(MTEnum.CalStandardNum.open_1);
                            switch (takedataflag)
                            {
                                case 1:
                                    svs_waitformeasurecaldata(which_standard, channel, p1);
                                    svs_set_caldatataken1();
                                    break;
                                case 2:
                                    svs_waitformeasurecaldata(which_standard2, channel, p2);
                                    svs_set_caldatataken2(); break;
                                default:
                                    svs_waitformeasurecaldata(which_standard, channel, p1);
                                    svs_waitformeasurecaldata(which_standard2, channel, p2);
                                    caldatataken = 3;
                                    break;
                            }
                            break;
                        case egpcalsteps.doS3LTShortP1ShortP2:
                            which_standard = (int)(MTEnum.CalStandardNum.short_1);
                            which_standard2 = (int)(MTEnum.CalStandardNum.short_1);
                            switch (takedataflag)
                            {
                                case 1:
                                    svs_waitformeasurecaldata(which_standard, channel, p1);
                                    svs_set_caldatataken1();
                                    break;
                                case 2:
                                    svs_waitformeasurecaldata(which_standard2, channel, p2);
                                    svs_set_caldatataken2();
                                    break;
                                default:
                                    svs_waitformeasurecaldata(which_standard, channel, p1);
                                    svs_waitformeasurecaldata(which_standard2, channel, p2);
                                    caldatataken = 3;
                                    break;
                            }
                            break;
                        // Mixed pair: port 1 gets open_1 and port 2 gets short_1;
                        // doS3LTShortP1OpenP2 below is the reverse.
                        case egpcalsteps.doS3LTOpenP1ShortP2:
                            which_standard = (int)(MTEnum.CalStandardNum.open_1);
                            which_standard2 = (int)(MTEnum.CalStandardNum.short_1);
                            switch (takedataflag)
                            {
                                case 1:
                                    svs_waitformeasurecaldata(which_standard, channel, p1);
                                    svs_set_caldatataken1();
                                    break;
                                case 2:
                                    svs_waitformeasurecaldata(which_standard2, channel, p2);
                                    svs_set_caldatataken2();
                                    break;
                                default:
                                    svs_waitformeasurecaldata(which_standard, channel, p1);
                                    svs_waitformeasurecaldata(which_standard2, channel, p2);
                                    caldatataken = 3;
                                    break;
                            }
                            break;
                        case egpcalsteps.doS3LTShortP1OpenP2:
                            which_standard = (int)(MTEnum.CalStandardNum.short_1); ;
                            which_standard2 = (int)(MTEnum.CalStandardNum.open_1);
                            switch (takedataflag)
                            {
                                case 1:
                                    svs_waitformeasurecaldata(which_standard, channel, p1);
                                    svs_set_caldatataken1();
                                    break;
                                case 2:
                                    svs_waitformeasurecaldata(which_standard2, channel, p2);
                                    svs_set_caldatataken2();
                                    break;
                                default:
                                    svs_waitformeasurecaldata(which_standard, channel, p1);
                                    svs_waitformeasurecaldata(which_standard2, channel, p2);
                                    caldatataken = 3;
                                    break;
                            }
                            break;
                        // Equal-numbered shortM pairs are the steps placed by the non-mixed branch
                        // of svs_measuretwoport_ssstdevices.
                        case egpcalsteps.doS3LTShort1P1Short1P2:
                            which_standard = (int)(MTEnum.CalStandardNum.shortM1);
                            which_standard2 = (int)(MTEnum.CalStandardNum.shortM1);
                            switch (takedataflag)
                            {
                                case 1:
                                    svs_waitformeasurecaldata(which_standard, channel, p1);
                                    svs_set_caldatataken1();
                                    break;
                                case 2:
                                    svs_waitformeasurecaldata(which_standard2, channel, p2);
                                    svs_set_caldatataken2();
                                    break;
                                default:
                                    svs_waitformeasurecaldata(which_standard, channel, p1);
                                    svs_waitformeasurecaldata(which_standard2, channel, p2);
                                    caldatataken = 3;
                                    break;
                            }
                            break;
                        case egpcalsteps.doS3LTShort2P1Short2P2:
                            which_standard = (int)(MTEnum.CalStandardNum.shortM2);
                            which_standard2 = (int)(MTEnum.CalStandardNum.shortM2);
                            switch (takedataflag)
                            {
                                case 1:
                                    svs_waitformeasurecaldata(which_standard, channel, p1);
                                    svs_set_caldatataken1();
                                    break;
                                case 2:
                                    svs_waitformeasurecaldata(which_standard2, channel, p2);
                                    svs_set_caldatataken2();
                                    break;
                                default:
                                    svs_waitformeasurecaldata(which_standard, channel, p1);
                                    svs_waitformeasurecaldata(which_standard2, channel, p2);
                                    caldatataken = 3;
                                    break;
                            }
                            break;
                        // Different-numbered pairs 1-2, 2-3 and 3-1 are the steps the mixDevices
                        // branch of svs_measuretwoport_ssstdevices places; the 2-1 pair is also
                        // handled here.
                        case egpcalsteps.doS3LTShort1P1Short2P2:
                            which_standard = (int)(MTEnum.CalStandardNum.shortM1);
                            which_standard2 = (int)(MTEnum.CalStandardNum.shortM2);
                            switch (takedataflag)
                            {
                                case 1:
                                    svs_waitformeasurecaldata(which_standard, channel, p1);
                                    svs_set_caldatataken1();
                                    break;
                                case 2:
                                    svs_waitformeasurecaldata(which_standard2, channel, p2);
                                    svs_set_caldatataken2();
                                    break;
                                default:
                                    svs_waitformeasurecaldata(which_standard, channel, p1);
                                    svs_waitformeasurecaldata(which_standard2, channel, p2);
                                    caldatataken = 3;
                                    break;
                            }
                            break;
                        case egpcalsteps.doS3LTShort2P1Short1P2:
                            which_standard = (int)(MTEnum.CalStandardNum.shortM2);
                            which_standard2 = (int)(MTEnum.CalStandardNum.shortM1);
                            switch (takedataflag)
                            {
                                case 1:
                                    svs_waitformeasurecaldata(which_standard, channel, p1);
                                    svs_set_caldatataken1();
                                    break;
                                case 2:
                                    svs_waitformeasurecaldata(which_standard2, channel, p2);
                                    svs_set_caldatataken2();
                                    break;
                                default:
                                    svs_waitformeasurecaldata(which_standard, channel, p1);
                                    svs_waitformeasurecaldata(which_standard2, channel, p2);
                                    caldatataken = 3;
                                    break;
                            }
                            break;
                        // Both ports use the raw standard number 2200, as in the single-port BB
                        // steps.
                        case egpcalsteps.doS3LTBBP1BBP2:
                            which_standard = 2200;
                            which_standard2 = 2200;
                            switch (takedataflag)
                            {
                                case 1:
                                    svs_waitformeasurecaldata(which_standard, channel, p1);
                                    svs_set_caldatataken1();
                                    break;
                                case 2:
                                    svs_waitformeasurecaldata(which_standard2, channel, p2);
                                    svs_set_caldatataken2();
                                    break;
                                default:
                                    svs_waitformeasurecaldata(which_standard, channel, p1);
                                    svs_waitformeasurecaldata(which_standard2, channel, p2);
                                    caldatataken = 3;
                                    break;
                            }
                            break;
                        case egpcalsteps.doS3LTShort3P1Short3P2:
                            which_standard = (int)(MTEnum.CalStandardNum.shortM3);
                            which_standard2 = (int)(MTEnum.CalStandardNum.shortM3);
                            switch (takedataflag)
                            {
                                case 1:
                                    svs_waitformeasurecaldata(which_standard, channel, p1);
                                    svs_set_caldatataken1();
                                    break;
                                case 2:
                                    svs_waitformeasurecaldata(which_standard2, channel, p2);
                                    svs_set_caldatataken2();
                                    break;
                                default:
                                    svs_waitformeasurecaldata(which_standard, channel, p1);
                                    svs_waitformeasurecaldata(which_standard2, channel, p2);
                                    caldatataken = 3;
                                    break;
                            }
                            break;
                        case egpcalsteps.doS3LTShort2P1Short3P2:
                            which_standard = (int)(MTEnum.CalStandardNum.shortM2);
                            which_standard2 = (int)(MTEnum.CalStandardNum.shortM3);
                            switch (takedataflag)
                            {
                                case 1:
                                    svs_waitformeasurecaldata(which_standard, channel, p1);
                                    svs_set_caldatataken1();
                                    break;
                                case 2:
                                    svs_waitformeasurecaldata(which_standard2, channel, p2);
                                    svs_set_caldatataken2();
                                    break;
                                default:
                                    svs_waitformeasurecaldata(which_standard, channel, p1);
                                    svs_waitformeasurecaldata(which_standard2, channel, p2);
                                    caldatataken = 3;
                                    break;
                            }
                            break;
                        case egpcalsteps.doS3LTShort3P1Short1P2:
                            which_standard = (int)(MTEnum.CalStandardNum.shortM3);
                            which_standard2 = (int)(MTEnum.CalStandardNum.shortM1);
                            switch (takedataflag)
                            {
                                case 1:
                                    svs_waitformeasurecaldata(which_standard, channel, p1);
                                    svs_set_caldatataken1();
                                    break;
                                case 2:
                                    svs_waitformeasurecaldata(which_standard2, channel, p2);
                                    svs_set_caldatataken2();
                                    break;
                                default:
                                    svs_waitformeasurecaldata(which_standard, channel, p1);
                                    svs_waitformeasurecaldata(which_standard2, channel, p2);
                                    caldatataken = 3;
                                    break;
                            }
                            break;
                        // Thru is a two-port measurement taken with pn, so a single call completes
                        // the step.
                        case egpcalsteps.domeasthruP12:
                            which_standard = (int)(MTEnum.CalStandardNum.thru_p12);
                            svs_waitformeasurecaldata(which_standard, channel, pn);
                            caldatataken = 3;
                            break;
                    }
                }
            }
        }

        /// <summary>
        /// Within a step caldatataken acts as a two-bit record: 1 is port 1 done, 2 is port 2 done,
        /// 3 is both. Marking port 1 when port 2 is already recorded gives 3; otherwise it sets 1,
        /// so repeating a port-1 call leaves it at 1 and a leftover 3 from a step not yet advanced
        /// drops back to 1.
        /// </summary>
        private void svs_set_caldatataken1()
        {
            if (caldatataken == 2) { caldatataken = 3; }
            else { caldatataken = 1; }
        }
        /// <summary>
        /// Mirror of svs_set_caldatataken1 for port 2: 1 becomes 3, any other value becomes 2.
        /// </summary>
        private void svs_set_caldatataken2()
        {
            if (caldatataken == 1) { caldatataken = 3; }
            else { caldatataken = 2; }
        }
        #endregion



        #region public methods

        /// <summary>
        /// First half of a standard measurement: makes the channel active, takes NI device control,
        /// subscribes svs_EndOfCalMeasurementEventHandler to the calibrator's CalMeasureTableEvent
        /// and resets the completion flag, all before the measurement is started. It must be
        /// followed by svs_FinishCalMeasurement or svs_registerEndOfCalMeasurementEvent, which
        /// remove the subscription and release the control flag.
        /// </summary>
        public void svs_StartCalMeasurement(int channel)
        {
            try
            {
                svs_setactivchannel(channel);
                mts.IsNiDeviceCtrl = true;
                svs_rfcalibratorptr(channel).CalMeasureTableEvent += new EventHandler<ThreeParamEventArgs<CalMeasurementEventArgs>>(svs_EndOfCalMeasurementEventHandler);
                CalMeasurementComplete = false;
                mts.IsNiDeviceCtrl = true;
            }
            catch (Exception)
            {
                // Rethrows unchanged; the catch in svs_waitformeasurecaldata is what removes the
                // subscription when starting fails.
                throw;
            }

        }


        /// <summary>
        /// Second half of a standard measurement: commits, turns on draw-on-idle, blocks the
        /// calling thread until the measurement ends or a device clear occurs, and then detaches
        /// the handler through svs_registerEndOfCalMeasurementEvent, also after a DCL abort.
        /// </summary>
        public void svs_FinishCalMeasurement(int channel)
        {
            try
            {

                // CalMeasurementComplete is reset before the commit lets the measurement proceed,
                // so a completion raised during or right after the commit ends the loop below.
                CalMeasurementComplete = false;
                svs_commit();
                mts.SetDrawOnIdleFlag(true);

                // Polls every 20 ms with no timeout; only the completion handler setting
                // CalMeasurementComplete or dcloccurred becoming true ends the loop.
                while (!CalMeasurementComplete && !dcloccurred)
                {
                    System.Threading.Thread.Sleep(20);
                }
                // A DCL ends the wait without a result; the abort is only logged, not thrown, so
                // the caller continues as if the measurement had ended.
                if (dcloccurred)
                {
                    svs_debugmsg("SVS:Cal Standard measurement aborted due to DCL");
                }
                svs_registerEndOfCalMeasurementEvent(channel);
            }
            catch (Exception)
            {
                throw;
            }
        }





        /// <summary>
        /// Measures one calibration standard and blocks until it is done: subscribe, invoke the
        /// svs_setcontrol entry for the standard, then commit and wait. The index is whichstandard
        /// minus 2167, so standard number 2167 uses entry 0, and a number below 2167 or past the
        /// table end throws before any measurement. The entry receives channel, two zeros, the port
        /// and devicenum.
        /// </summary>
        public void svs_waitformeasurecaldata(int whichstandard, int channel, int port, int devicenum)
        {
            try
            {
                svs_StartCalMeasurement(channel);
                svs_setcontrol[whichstandard - 2167].Invoke(channel, 0, 0, port, devicenum);
                svs_FinishCalMeasurement(channel);

            }
            catch (Exception e)
            {
                // On any failure the handler is detached and NI control released before a new
                // exception is thrown whose message carries the original text after the SVS
                // prefix; the original exception object is not attached to it.
                svs_registerEndOfCalMeasurementEvent(channel);
                string permessage = "SVS:Error in measuring Cal Standard," + e.Message;
                throw new Exception(permessage);
            }
        }

        /// <summary>
        /// Same sequence as the overload above with devicenum 0; every call in svs_takecaldata uses
        /// this form.
        /// </summary>
        public void svs_waitformeasurecaldata(int whichstandard, int channel, int port)
        {
            try
            {
                svs_StartCalMeasurement(channel);
                svs_setcontrol[whichstandard - 2167].Invoke(channel, 0, 0, port, 0);
                svs_FinishCalMeasurement(channel);
            }
            catch (Exception e)
            {
                svs_registerEndOfCalMeasurementEvent(channel);
                string permessage = "SVS:Error in measuring Cal Standard," + e.Message;
                throw new Exception(permessage);
            }
        }

        /// <summary>
        /// Resets the completion flag, detaches the handler and releases NI device control. Removal
        /// with a freshly built delegate matches the subscribed one because delegates compare by
        /// target object and method.
        /// </summary>
        private void svs_registerEndOfCalMeasurementEvent(int channel)
        {
            CalMeasurementComplete = false;
            svs_rfcalibratorptr(channel).CalMeasureTableEvent -= new EventHandler<ThreeParamEventArgs<CalMeasurementEventArgs>>(svs_EndOfCalMeasurementEventHandler);
            mts.IsNiDeviceCtrl = false;
        }


        /// <summary>
        /// Sets the flag polled by svs_FinishCalMeasurement; the event arguments are ignored, so
        /// any CalMeasureTableEvent raised while subscribed ends the wait.
        /// </summary>
        void svs_EndOfCalMeasurementEventHandler(object sender, ThreeParamEventArgs<AC_MiddleTierPublic.CalMeasurementEventArgs> e)
        {//after measurement is done enable controls
            CalMeasurementComplete = true;
        }

        /// <summary>
        /// Stores the sequential-extraction file path for S2P or S4P after checking its extension;
        /// any type other than S2P writes S4PFilePath.
        /// </summary>
        public void svs_SetSequentialFileName(int channel, AC_MiddleTierPublic.MTEnum.SnPType type, string value)
        {
            svs_setactivchannel(channel);
            // Compares the last three characters, lowercased with the invariant culture, with the
            // lowercased SnPType name: "fixture.S2P" with SnPType.S2P gives "s2p" on both sides
            // and passes. A value shorter than three characters makes Substring throw.
            string fileext = value.Substring(value.Length - 3).ToLower(System.Globalization.CultureInfo.InvariantCulture);
            string cmp = type.ToString().ToLower(System.Globalization.CultureInfo.InvariantCulture);
            if (fileext != cmp)
            {
                throw new Exception("File extension is incorrect, should be ." + cmp);
            }
            if (type == AC_MiddleTierPublic.MTEnum.SnPType.S2P)
            {
                svs_rfcalibratorptr(channel).NtwkExtraction.SequentialExtractionSetup.S2PFilePath = value;
            }
            else
            {
                svs_rfcalibratorptr(channel).NtwkExtraction.SequentialExtractionSetup.S4PFilePath = value;
            }
        }

        /// <summary>
        /// Returns the stored S2P or S4P path for the channel; any type other than S2P reads
        /// S4PFilePath.
        /// </summary>
        public string svs_GetSequentialFileName(int channel, AC_MiddleTierPublic.MTEnum.SnPType type)
        {
            string value = " ";
            if (type == AC_MiddleTierPublic.MTEnum.SnPType.S2P)
            {
                value = svs_rfcalibratorptr(channel).NtwkExtraction.SequentialExtractionSetup.S2PFilePath;
            }
            else
            {
                value = svs_rfcalibratorptr(channel).NtwkExtraction.SequentialExtractionSetup.S4PFilePath;
            }
            // A null or empty stored path comes back as a single space, so callers never receive
            // null or an empty string.
            if (string.IsNullOrEmpty(value))
            {
                value = " ";
            }
            return value;
        }

        /// <summary>
        /// Runs the sequential network extraction and commits only when it succeeds. Any other
        /// status becomes an exception carrying the extraction's own message, which is replaced by
        /// a fixed hint for FlatLostAllData.
        /// </summary>
        public void sys_PerformSequentialExtraction(int channel)
        {
            String messageString = string.Empty;
            try
            {
                svs_setactivchannel(channel);
                AC_MiddleTierPublic.MTEnum.NtwkExtractionStatus status = svs_rfcalibratorptr(channel).NtwkExtraction.PerformSequentialExtraction();
                if (status != AC_MiddleTierPublic.MTEnum.NtwkExtractionStatus.NtwkExtractionSucceeded)
                {
                    messageString = svs_rfcalibratorptr(channel).NtwkExtraction.GetNetworkExtractionMessage(status);
                    if (status == AC_MiddleTierPublic.MTEnum.NtwkExtractionStatus.FlatLostAllData)
                    {
                        messageString = "Possibly reflection param selected is not part of active cal or estimated defect location enter is not less then 1 main lobe width of reflect defect location.";
                    }
                    throw new Exception(messageString);
                }
                svs_commit();
            }
            catch (Exception)
            {
                // Every exception from the try block is rethrown as "SVS:Error " plus
                // messageString; messageString is set only for a failed status, so errors from
                // other calls, such as the commit, arrive with just the prefix.
                string permessage = "SVS:Error " + messageString;
                throw new Exception(permessage);
            }

        }

        /// <summary>
        /// Passes the value and "s2p" to CheckForExtension before storing it as the generalized B
        /// S2P path; only the S2P path is set here.
        /// </summary>
        public void svs_SetGenBFileName(int channel, string value)
        {
            svs_setactivchannel(channel);
            CheckForExtension(value, "s2p");
            svs_rfcalibratorptr(channel).NtwkExtraction.GeneralizedBSetup.S2PFilePath = value;
        }

        /// <summary>
        /// Same pattern as sys_PerformSequentialExtraction for the type B generalized extraction,
        /// without the FlatLostAllData special case: commit on success, otherwise throw with the
        /// extraction message behind the "SVS:Error " prefix.
        /// </summary>
        public void sys_PerformGenBNetworkExtraction(int channel)
        {
            String messageString = string.Empty;
            try
            {
                svs_setactivchannel(channel);
                AC_MiddleTierPublic.MTEnum.NtwkExtractionStatus status = svs_rfcalibratorptr(channel).NtwkExtraction.PerformTypeBGeneralizedExtraction();
                if (status != AC_MiddleTierPublic.MTEnum.NtwkExtractionStatus.NtwkExtractionSucceeded)
                {
                    messageString = svs_rfcalibratorptr(channel).NtwkExtraction.GetNetworkExtractionMessage(status);
                    throw new Exception(messageString);
                }
                svs_commit();
            }
            catch (Exception)
            {
                string permessage = "SVS:Error " + messageString;
                throw new Exception(permessage);
            }
        }

        /// <summary>
        /// Measures one generalized B standard with the same subscribe, commit and poll pattern as
        /// the cal standards, but against GeneralizedBSetup.MeasurementStatusEvent. trace is
        /// one-based: trace 1 is cast to GeneralizedBStandardNumKey 0.
        /// </summary>
        public void svs_CollectGenBData(int channel, int trace)
        {
            try
            {
                svs_setactivchannel(channel);
                mts.IsNiDeviceCtrl = true;
                svs_rfcalibratorptr(channel).NtwkExtraction.GeneralizedBSetup.MeasurementStatusEvent += new EventHandler<ThreeParamEventArgs<MTEnum.GeneralizedBStandardNumKey>>(GeneralizedBSetup_MeasurementStatusEvent);
                CalMeasurementComplete = false;
                mts.IsNiDeviceCtrl = true;
                // Unlike svs_waitformeasurecaldata, Measure is called before the commit and
                // returns a status that decides whether to wait at all.
                AC_MiddleTierPublic.MTEnum.NtwkExtractionStatus status = svs_rfcalibratorptr(channel).NtwkExtraction.GeneralizedBSetup.Measure((MTEnum.GeneralizedBStandardNumKey)(trace - 1));
                switch (status)
                {
                    case MTEnum.NtwkExtractionStatus.NtwkExtractionSucceeded:
                    // MeasurementAlreadyMade is treated like success, so the code still commits
                    // and waits for the status event.
                    case MTEnum.NtwkExtractionStatus.MeasurementAlreadyMade:
                        CalMeasurementComplete = false;
                        svs_commit();
                        mts.SetDrawOnIdleFlag(true);
                        while (!CalMeasurementComplete && !dcloccurred)
                        {
                            System.Threading.Thread.Sleep(20);
                        }
                        if (dcloccurred)
                        {
                            svs_debugmsg("SVS:GenB Standard measurement aborted due to DCL");
                        }
                        svs_registerEndOfGenBMeasurementEvent(channel);
                        break;
                    // Any other status throws with the extraction message; the catch below
                    // detaches the handler and prefixes the text.
                    default:
                        string messageString = svs_rfcalibratorptr(channel).NtwkExtraction.GetNetworkExtractionMessage(status);
                        throw new Exception(messageString);
                }
            }
            catch (Exception e)
            {
                svs_registerEndOfGenBMeasurementEvent(channel);
                string permessage = "SVS:Error in measuring GenB Standard," + e.Message;
                throw new Exception(permessage);
            }
        }

        /// <summary>
        /// Any MeasurementStatusEvent raised while subscribed sets the flag, whatever standard key
        /// it carries.
        /// </summary>
        void GeneralizedBSetup_MeasurementStatusEvent(object sender, ThreeParamEventArgs<MTEnum.GeneralizedBStandardNumKey> e)
        {
            CalMeasurementComplete = true;
        }

        /// <summary>
        /// Counterpart of svs_registerEndOfCalMeasurementEvent for GeneralizedBSetup: resets the
        /// flag, detaches the handler and releases NI device control.
        /// </summary>
        private void svs_registerEndOfGenBMeasurementEvent(int channel)
        {
            CalMeasurementComplete = false;
            svs_rfcalibratorptr(channel).NtwkExtraction.GeneralizedBSetup.MeasurementStatusEvent -= new EventHandler<ThreeParamEventArgs<MTEnum.GeneralizedBStandardNumKey>>(GeneralizedBSetup_MeasurementStatusEvent);
            mts.IsNiDeviceCtrl = false;
        }

        /// <summary>
        /// Completion flag setter for phase-localized measurements; the same handler is attached to
        /// whichever of the TypeD, TypeF or TypeG objects is measuring.
        /// </summary>
        void PhaseLocalized_MeasurementStatusEvent(object sender, ThreeParamEventArgs<MTEnum.PhaseLocalizedStandard> e)
        {//after measurement is done enable controls
            CalMeasurementComplete = true;
        }

        /// <summary>
        /// Detaches the phase-localized handler using the same type mapping as
        /// sys_PerformPhaseLocalized: TypeD and TypeF map to their own objects and every other type
        /// to PhaseLocalizedTypeG.
        /// </summary>
        private void svs_registerEndOfPhaseLocalizedMeasurementEvent(int channel, MTEnum.PhaseLocalizedNtwkExtractionType type)
        {
            CalMeasurementComplete = false;
            switch (type)
            {
                case MTEnum.PhaseLocalizedNtwkExtractionType.TypeD:
                    svs_rfcalibratorptr(channel).NtwkExtraction.PhaseLocalizedTypeD.MeasurementStatusEvent -= new EventHandler<ThreeParamEventArgs<MTEnum.PhaseLocalizedStandard>>(PhaseLocalized_MeasurementStatusEvent);
                    break;
                case MTEnum.PhaseLocalizedNtwkExtractionType.TypeF:
                    svs_rfcalibratorptr(channel).NtwkExtraction.PhaseLocalizedTypeF.MeasurementStatusEvent -= new EventHandler<ThreeParamEventArgs<MTEnum.PhaseLocalizedStandard>>(PhaseLocalized_MeasurementStatusEvent);
                    break;
                default:
                    svs_rfcalibratorptr(channel).NtwkExtraction.PhaseLocalizedTypeG.MeasurementStatusEvent -= new EventHandler<ThreeParamEventArgs<MTEnum.PhaseLocalizedStandard>>(PhaseLocalized_MeasurementStatusEvent);
                    break;
            }

            mts.IsNiDeviceCtrl = false;
        }
        /// <summary>
        /// Commit and poll loop for the phase-localized path; unlike svs_FinishCalMeasurement it
        /// does not detach the handler, so the caller must call
        /// svs_registerEndOfPhaseLocalizedMeasurementEvent afterwards.
        /// </summary>
        private void WaitForPhaseLocalizedMeasurement()
        {
            CalMeasurementComplete = false;
            svs_commit();
            mts.SetDrawOnIdleFlag(true);
            while (!CalMeasurementComplete && !dcloccurred)
            {
                System.Threading.Thread.Sleep(20);
            }
            if (dcloccurred)
            {
                svs_debugmsg("SVS:PhaseLocalized measurement aborted due to DCL");
            }
        }

        /// <summary>
        /// Runs a phase-localized network extraction. For types other than the one equal to SG18 it
        /// first checks whether the needed measurements exist and may take Measurement1ToMake and
        /// wait for it. Extraction then runs and is committed on success or partial correction; any
        /// other status throws.
        /// </summary>
        public void sys_PerformPhaseLocalized(int channel, MTEnum.PhaseLocalizedNtwkExtractionType type)
        {
            String messageString = string.Empty;
            try
            {
                svs_setactivchannel(channel);
                bool okToGoOn = true;
                // The type equal to SG18 skips the measurement check and goes straight to
                // extraction.
                if (type != (MTEnum.PhaseLocalizedNtwkExtractionType)SG18)
                {
                    //Only need the following block for type d, f, and g since there are only non-mandatory mesurement2 exist for these type.
                    AC_MiddleTierPublic.PostProcessing.IPhaseLocalizedType phaseLocalType;
                    switch (type)
                    {
                        case MTEnum.PhaseLocalizedNtwkExtractionType.TypeD:
                            phaseLocalType = svs_rfcalibratorptr(channel).NtwkExtraction.PhaseLocalizedTypeD;
                            break;
                        case MTEnum.PhaseLocalizedNtwkExtractionType.TypeF:
                            phaseLocalType = svs_rfcalibratorptr(channel).NtwkExtraction.PhaseLocalizedTypeF;
                            break;
                        default:
                            phaseLocalType = svs_rfcalibratorptr(channel).NtwkExtraction.PhaseLocalizedTypeG;
                            break;
                    }
                    // When the needed measurements already exist, nothing is measured here and
                    // extraction runs directly.
                    bool isNeededMeasurementMade = phaseLocalType.IsNeededMeasurementMade();
                    if (!isNeededMeasurementMade)
                    {
                        //Wants only mandatory measurement to be done.
                        if ((int)phaseLocalType.Measurement2ToMake == 9999)
                        {
                            // Reached only when Measurement2ToMake converts to 9999: attach the
                            // handler, measure Measurement1ToMake and wait, as in
                            // svs_CollectGenBData.
                            CalMeasurementComplete = false;
                            mts.IsNiDeviceCtrl = true;
                            phaseLocalType.MeasurementStatusEvent += new EventHandler<ThreeParamEventArgs<MTEnum.PhaseLocalizedStandard>>(PhaseLocalized_MeasurementStatusEvent);
                            AC_MiddleTierPublic.MTEnum.NtwkExtractionStatus status = phaseLocalType.Measure(phaseLocalType.Measurement1ToMake);
                            switch (status)
                            {
                                case MTEnum.NtwkExtractionStatus.NtwkExtractionSucceeded:
                                case MTEnum.NtwkExtractionStatus.MeasurementAlreadyMade:
                                    WaitForPhaseLocalizedMeasurement();
                                    svs_registerEndOfPhaseLocalizedMeasurementEvent(channel, type);
                                    break;
                                default:
                                    messageString = svs_rfcalibratorptr(channel).NtwkExtraction.GetNetworkExtractionMessage(status);
                                    throw new Exception(messageString);
                            }
                        }
                        else
                        {
                            // With the needed data missing and any other Measurement2ToMake,
                            // nothing is measured and
                            // ExtractionCannotBeExtractedForSelectedMeasurements is forced below,
                            // so the caller gets that status's message.
                            okToGoOn = false;
                        }
                    }
                }
                AC_MiddleTierPublic.MTEnum.NtwkExtractionStatus status2;
                if (okToGoOn)
                {
                    status2 = svs_rfcalibratorptr(channel).NtwkExtraction.PerformPhaseLocalizedExtraction(type);
                }
                else
                {
                    status2 = MTEnum.NtwkExtractionStatus.ExtractionCannotBeExtractedForSelectedMeasurements;
                }
                switch (status2)
                {
                    case MTEnum.NtwkExtractionStatus.NtwkExtractionSucceeded:
                    // PhaseLocalizedPartiallyCorrected is accepted like success and committed.
                    case MTEnum.NtwkExtractionStatus.PhaseLocalizedPartiallyCorrected:
                        svs_commit();
                        break;
                    default:
                        messageString = svs_rfcalibratorptr(channel).NtwkExtraction.GetNetworkExtractionMessage(status2);
                        throw new Exception(messageString);
                }
            }
            catch (Exception)
            {
                // The catch detaches from the object chosen by type even when no handler was
                // attached on this call, then throws "SVS:Error " plus messageString, which stays
                // empty when the failure did not come from an extraction status.
                svs_registerEndOfPhaseLocalizedMeasurementEvent(channel, type);
                string permessage = "SVS:Error " + messageString;
                throw new Exception(permessage);
            }
        }
        #endregion
    }
}
