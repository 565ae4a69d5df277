/*
 * Runs a mixer receiver calibration in two measurement passes, one at the receiver port's
 * frequencies and one at the driving port's, then merges them into a single receiver cal.
 * PerformRcvrCal is the entry point: it picks the driving and receiver ports from the parent's
 * port signals, saves the driving port's source power and applies the cal power, creates one
 * coefficient list per port and starts the first pass. Each RcvrCalInformCalDone call copies the
 * finished pass's TestRcvrCal data into the matching port's list, advances calSteps and starts the
 * next step through StartCal. When the step reaches Combine, CombineList merges and sorts both
 * lists and loads them into the receiver cal module, after which the saved power is written back.
 * The step, port roles and lists live in fields shared by all these methods.
 */
using System;
using System.Collections.Generic;
using AC_MiddleTierPublic;
using AC_MiddleTierPublic.VNAException;

using MixerMatchCalType = AC_MiddleTierPublic.MTEnum.MixerMatchCalType;
using MeasChannelEnum = AC_MiddleTierPublic.MTEnum.MeasChannelEnum;
using PortNumberEnum = AC_MiddleTierPublic.MTEnum.PortNumberEnum;
using MixerRcvrCalSteps = AC_MiddleTierPublic.MTEnum.MixerRcvrCalSteps;
using AC_MiddleTier.Impl.PostProcessing;
using AC_MiddleTier.Impl.ActionClass;

namespace AC_MiddleTier.Impl
{
    /// <summary>
    /// Conversion Rcvr Cal Helper class.This class is the top level class for Rcvr Cal work.
    /// This is an Internal class.
    /// </summary>
    internal class ConversionRcvrCalHelper : IIConversionRcvrCalHelper
    {

        #region Private Fields

        /// <summary>
        /// Current step of the sequence; it starts at Combine, is set to PerformRcvrCalForRcvrFreq
        /// by PerformRcvrCal, then moves forward one enum value per RcvrCalInformCalDone call.
        /// </summary>
        private MixerRcvrCalSteps calSteps = MixerRcvrCalSteps.Combine;
        /// <summary>
        /// Holds one coefficient list per port, keyed by the receiver and the driving port; it is
        /// filled pass by pass and merged in CombineList.
        /// </summary>
        private IDictionary<PortNumberEnum, IIConversionRcvrCalHlperList> rcvrCalList;

        /// <summary>
        /// Channel captured from the parent at construction; every channel lookup and commit here
        /// uses it, so later changes to the parent's channel are not followed.
        /// </summary>
        private MTEnum.ChannelEnum channel;
        /// <summary>
        /// Port whose receiver is calibrated; it stays Port1 until PerformRcvrCal sets it from the
        /// parent's port signals.
        /// </summary>
        private PortNumberEnum rcvrPort = PortNumberEnum.Port1;
        private PortNumberEnum activePort;
        private IIApplicationAccessPoint accessPt;
        private IIConversionCalHelper parent;

        /// <summary>
        /// Driving port powers captured before the cal power is applied, so
        /// RecoverdSavedPowerSettings can write them back after the combine step.
        /// </summary>
        private IPowerSettings savedPowerSettings;

        /// <summary>
        /// Port that sources the signal during the cal; only PerformRcvrCal sets it.
        /// </summary>
        private PortNumberEnum drivingPort;

        #endregion Private Fields

        #region Properties

        private IIConversionCalHelper Parent
        {
            get
            {
                return this.parent;
            }
            set
            {
                this.parent = value;
            }
        }

        private IIApplicationAccessPoint AccessPt
        {
            get
            {
                return this.accessPt;
            }
            set
            {
                this.accessPt = value;
            }
        }

        #endregion Properties

        #region Constructor

        internal ConversionRcvrCalHelper(IIApplicationAccessPoint accessPoint, IIConversionCalHelper parent)
        {
            this.channel = parent.Channel;
            this.accessPt = accessPoint;
            this.parent = parent;
            // Created here and again in SaveSourcePowerForMixer if null, so save and restore
            // always have an object to work with.
            this.savedPowerSettings = new PowerSettings();
        }

        #endregion Constructor

        #region Private Methods

        /// <summary>
        /// Forces a Commit
        /// </summary>
        private void SetCommit()
        {
            SystemControl.Instance.ForceCommit(this.channel);
        }

        private PortNumberEnum ActivePort
        {
            get
            {
                return this.activePort;
            }
        }

        private IIConversionRcvrCalHlperList ActiveRcvrCal
        {
            get
            {
                return this.rcvrCalList[this.activePort];
            }
        }

        public IChannel ChannelToUse
        {
            get
            {
                // Looked up on every access rather than cached, so it reflects the collection's
                // current entry for the stored channel.
                return SystemControl.Instance.ChannelCollection[this.channel];
            }
        }

        private ITraceCollection TraceCollection
        {
            get
            {
                return this.ChannelToUse.CurrentApplication.TraceCollection;
            }
        }

        private IRcvrCalModule RcvrCalModule
        {
            get { return this.AccessPt.RcvrCalModule; }
        }

        #endregion Private Fields

        #region Private Methods

        /// <summary>
        /// Turns a trace into a ratioed magnitude display of numer over denom for the given driving
        /// port; StartCal uses it after the combine step when real-time adjustment is on.
        /// </summary>
        private void SetUserDefineTrace(MTEnum.TraceEnum trace, MTEnum.PortNumberEnum drivingPort, MTEnum.ParamDefEnum numer, MTEnum.ParamDefEnum denom)
        {
            //Ensure display of two traces
            this.TraceCollection.NumberOfDisplayTrace = 2;

            this.TraceCollection[(int)trace].GraphType = MTEnum.GraphTypeEnum.Magnitude;
            this.TraceCollection[trace].SetResponse(MTEnum.ResponseEnum.Ratioed);
            // The response is switched to Ratioed first and then cast to IResponseSetting to set
            // the driving port, numerator and denominator.
            IResponseSetting res = (IResponseSetting)this.TraceCollection[(int)trace].Response;
            res.DrivingPort = drivingPort;
            res.Numerator = numer;
            res.Denominator = denom;
        }

        private void CombineList()
        {
            // Both port lists must already exist in RcvrCalList; a missing key makes the
            // dictionary indexer throw KeyNotFoundException.
            IIConversionRcvrCalHlperList DrivingPortCal = this.RcvrCalList[drivingPort];
            IIConversionRcvrCalHlperList RcvrPortCal = this.RcvrCalList[rcvrPort];
            int combinedSweepSize = DrivingPortCal.FreqList.Count + RcvrCalList[rcvrPort].FreqList.Count;
            List<IIRcvrCalObject> combinedList = new List<IIRcvrCalObject>();
            // Half the total count is taken from each list, so both passes are expected to hold
            // equal counts: with 201 points per port, 402 / 2 = 201 entries come from each.
            int NumDrivingPortCalOrigPts = combinedSweepSize / 2;
            for (int i = 0; i < NumDrivingPortCalOrigPts; i++)
            {
                // Each entry bundles the frequency, coefficient and effective power at the same
                // index, so sorting keeps the three values together.
                IIRcvrCalObject rcvrObj = new RcvrCalObject(DrivingPortCal.FreqList[i],
                                                DrivingPortCal.Coefficients[i],DrivingPortCal.EffPwrUsed[i]);
                combinedList.Add(rcvrObj);
            }

            //Add the rcvrport cal
             for (int i = 0; i < NumDrivingPortCalOrigPts; i++)
             {
                 IIRcvrCalObject rcvrObj = new RcvrCalObject(RcvrPortCal.FreqList[i],
                                                    RcvrPortCal.Coefficients[i],RcvrPortCal.EffPwrUsed[i]);
                 combinedList.Add(rcvrObj);
             }

            // Sorts the merged entries with the entry type's default comparer, interleaving the
            // two passes into one list before it is loaded.
            combinedList.Sort();

             ((RcvrCalModule)this.RcvrCalModule).LoadMixerRcvrCal(combinedList, MeasChannelEnum.Internal1, 
                 rcvrPort, drivingPort);
        }

       /// <summary>
       /// Start the calibration.Allocate new vector to hold the set 2 data. Recall cal setup and start
       /// </summary>
        private void StartCal(MixerRcvrCalSteps steps)
        {
            // The message stays empty for steps outside the two measurement cases, and that empty
            // text is still sent to the client.
            string message = "";
            // Selects which port's frequencies the measurement uses; it defaults to the receiver
            // port.
            PortNumberEnum port = this.rcvrPort;
            // Combine is the final step: merge, report completion, restore power and optionally
            // set up the monitoring trace; any other step starts a measurement pass.
            if(steps == MixerRcvrCalSteps.Combine)
            {
                CombineList();
                this.Parent.InformRcvrCalComplete();
                SystemControl.Instance.InformClientOfDisplayMessageIgnoringSuppress("Rcvr Cal Completed.", MTEnum.DisplayInfoType.InformMessage);
                // This is the only place the saved power is written back, so the cal power stays
                // on the driving port until the sequence reaches Combine.
                RecoverdSavedPowerSettings(drivingPort);
                if (this.AccessPt.TrCalibrator.MixerCalPowerConfigurations.IsRealTimeAdjustment)
                {
                    // Trace 2 shows the driving port's raw receiver over RawA; for driving Port2
                    // this is RawB / RawA.
                    this.SetUserDefineTrace(MTEnum.TraceEnum.Trace2, drivingPort, GetAppropriateAxTermBasedOnDrivingPort(drivingPort), MTEnum.ParamDefEnum.RawA);
                }
            }
            else
            {
                switch(steps)
                {
                    case MixerRcvrCalSteps.PerformRcvrCalForDrivingPortFreq:
                        // The parent is told which port's frequencies to use, and port carries the
                        // same choice into PerformCalForMixerThru below.
                        this.Parent.SetCurrentPortFreqToUse(this.drivingPort);
                        port = this.drivingPort;
                        message = "Performing Rcvr Cal at Driving Port Freq.";
                        break;
                    case MixerRcvrCalSteps.PerformRcvrCalForRcvrFreq:
                        this.Parent.SetCurrentPortFreqToUse(this.rcvrPort);
                        message = "Performing Rcvr Cal at Rcvr Port Freq.";
                        port = this.rcvrPort;
                        break;
                    default:
                        port = this.rcvrPort;
                        break;
                }
                SystemControl.Instance.InformClientOfDisplayMessageIgnoringSuppress(message, MTEnum.DisplayInfoType.InformMessage);
              
                ((RcvrCalModule)this.RcvrCalModule).PerformCalForMixerThru(MeasChannelEnum.Internal1, this.rcvrPort, this.drivingPort, port);
            }
            // The commit runs after both branches, so every step ends with a commit on the stored
            // channel.
            this.SetCommit();
        }

        /// <summary>
        /// Maps Port1 to Port4 onto RawA to RawD; any other port value falls back to RawA.
        /// </summary>
        private MTEnum.ParamDefEnum GetAppropriateAxTermBasedOnDrivingPort(PortNumberEnum dPort)
        {
            MTEnum.ParamDefEnum termUsed = MTEnum.ParamDefEnum.RawA;
            switch (dPort)
            {
                case PortNumberEnum.Port1 :
                    termUsed = MTEnum.ParamDefEnum.RawA;
                    break;
                case PortNumberEnum.Port2:
                    termUsed = MTEnum.ParamDefEnum.RawB;
                    break;
                case PortNumberEnum.Port3:
                    termUsed = MTEnum.ParamDefEnum.RawC;
                    break;
                case PortNumberEnum.Port4:
                    termUsed = MTEnum.ParamDefEnum.RawD;
                    break;
                default:
                    termUsed = MTEnum.ParamDefEnum.RawA;
                    break;


            }
            return termUsed;
        }

        private void AllocateAndCopyRcvrCoeff(ref IIConversionRcvrCalHlperList cList, IRcvrCal clone)
        {
            int sizeOfList = (RcvrCalModule.RcvrFreqList.Count - 1);
            // The list size comes from the clone's CalNumFreq, the point count of the finished
            // pass.
            sizeOfList = clone.CalNumFreq;
            // Each of the three lists goes through ComputeNewListSize with that count and a zero
            // fill value before the copy.
            HelperFunctions.ComputeNewListSize(sizeOfList, cList.Coefficients, 0.0F);
            HelperFunctions.ComputeNewListSize(sizeOfList, cList.EffPwrUsed, 0.0F);
            HelperFunctions.ComputeNewListSize(sizeOfList, cList.FreqList, 0.0);
            this.CopyRcvrCoeff(ref cList, clone);
        }

        /// <summary>
        /// Copies coefficients, effective powers and frequencies from a module cal into the helper
        /// list; the ref is never reassigned, so the caller's own list object is filled.
        /// </summary>
        private void CopyRcvrCoeff(ref IIConversionRcvrCalHlperList cList, IRcvrCal clone)
        {
            ActionHelper.CopyList(cList.Coefficients, clone.CalCoeffList);
            ActionHelper.CopyList(cList.EffPwrUsed, clone.CalEffPwrUsed);
            ActionHelper.CopyList(cList.FreqList, clone.CalFreqList);
        }

         /// <summary>
         /// Same three-list copy, but taking the data from another helper list.
         /// </summary>
         private void CopyRcvrCoeff(ref IIConversionRcvrCalHlperList cList, IIConversionRcvrCalHlperList clone)
         {
             ActionHelper.CopyList(cList.Coefficients, clone.Coefficients);
             ActionHelper.CopyList(cList.EffPwrUsed, clone.EffPwrUsed);
             ActionHelper.CopyList(cList.FreqList, clone.FreqList);
         }

        #endregion Private Methods

        #region PUBLIC METHODS

       /// <summary>
       /// Inform cal done function
       /// </summary>
        public void RcvrCalInformCalDone()
        {
            // While the step is Combine no data is captured, and StartCal runs the merge again.
            if (this.calSteps != MixerRcvrCalSteps.Combine)
            {
                    // PerformRcvrCal normally creates the dictionary; this creates it if it is
                    // still null, with empty lists for both ports.
                    if (this.rcvrCalList == null) //first step of Rcvr cal setup
                    {
                        this.rcvrCalList = new Dictionary<PortNumberEnum, IIConversionRcvrCalHlperList>();
                        IIConversionRcvrCalHlperList cList = new ConversionRcvrCalHlperList();
                        rcvrCalList.Add(rcvrPort, cList);
                        cList = new ConversionRcvrCalHlperList();
                        rcvrCalList.Add(drivingPort, cList);
                    }
                    // Data from the driving-port-frequency pass goes to the driving port's list;
                    // the receiver-frequency pass switches the target below.
                    PortNumberEnum XpsacePort = this.drivingPort;
                    if (this.calSteps == MixerRcvrCalSteps.PerformRcvrCalForRcvrFreq)
                    {
                        XpsacePort = rcvrPort;
                        // Applying the receiver port's test cal is turned off once the
                        // receiver-frequency pass has finished.
                        RcvrCalModule.RcvrCalCoeffPorts[rcvrPort].TestRcvrCal.IsApply = false;
                    }

                    IIConversionRcvrCalHlperList cl = this.RcvrCalList[XpsacePort];
                    // Both passes read their results from the receiver port's TestRcvrCal entry;
                    // only the destination list differs.
                    IRcvrCal TestCal = this.RcvrCalModule.RcvrCalCoeffPorts[rcvrPort].TestRcvrCal;
                    this.AllocateAndCopyRcvrCoeff(ref cl, TestCal);
                // Enum arithmetic moves to the next declared MixerRcvrCalSteps value, so the step
                // order follows the enum's declaration order.
                this.calSteps = this.calSteps + 1;
            }
            // Starts the pass for the new step, or merges when the new step is Combine.
            this.StartCal(calSteps);
        }

        /// <summary>
        /// Clean up function.Clears all lists
        /// </summary>
        public void CleanUp()
        {
            // foreach over a null dictionary throws, so this needs the dictionary created by
            // PerformRcvrCal or RcvrCalInformCalDone; each list's CleanUp is called, but the
            // dictionary keeps its entries.
            foreach (KeyValuePair<PortNumberEnum, IIConversionRcvrCalHlperList> pair in this.rcvrCalList)
            {
                pair.Value.CleanUp();
            }
        }

        /// <summary>
        /// RcvrCalList contains information for each port
        /// </summary>
        public IDictionary<PortNumberEnum, IIConversionRcvrCalHlperList> RcvrCalList
        {
            get
            {
                return this.rcvrCalList;
            }
            set
            {
                this.rcvrCalList = value;
            }
        }

        /// <summary>
        /// Fixes the port roles, swaps in the cal power, resets the lists and starts the
        /// receiver-frequency pass.
        /// </summary>
        public void PerformRcvrCal()
        {
            //Which port is the driving port
            //Which port is the receiver port
            PortNumberEnum portX = MixerHelperFunctions.GetPortNumberAssociatedWithMixerPort(this.Parent.PortXSignal.Port);
            PortNumberEnum portY = MixerHelperFunctions.GetPortNumberAssociatedWithMixerPort(this.Parent.PortYSignal.Port);

            // ConversionMatch drives from port X into port Y; any other cal type reverses the
            // roles.
            if (this.parent.CalType == MixerMatchCalType.ConversionMatch)
            {
                this.drivingPort = portX;
                this.rcvrPort = portY;
            }
            else
            {
                this.drivingPort = portY;
                this.rcvrPort = portX; 
            }
            // Power is saved before AssignedRcvrPowerSettings overwrites it, so these two calls
            // must keep this order.
            SaveSourcePowerForMixer(drivingPort);
            AssignedRcvrPowerSettings(drivingPort);
            // A fresh dictionary drops data from any earlier run; Add throws ArgumentException if
            // both signals map to the same port.
            this.rcvrCalList = new Dictionary<PortNumberEnum, IIConversionRcvrCalHlperList>();
            this.rcvrCalList.Add(this.rcvrPort, new ConversionRcvrCalHlperList());
            this.rcvrCalList.Add(this.drivingPort, new ConversionRcvrCalHlperList());
            this.calSteps = MixerRcvrCalSteps.PerformRcvrCalForRcvrFreq;
            ((RcvrCalModule)this.RcvrCalModule).ExtractS2PThruInfo();
            StartCal(this.calSteps);
        }

        private void SaveSourcePowerForMixer(PortNumberEnum drivingPort)
        {
            if (this.savedPowerSettings == null)
            {
                this.savedPowerSettings = new PowerSettings();
            }
            // Power sweeps store start, stop and single values, their above-break-point variants
            // and the attenuator; linear sweeps store the source power, its above-break-point
            // value and the attenuator; other sweep types store nothing and keep earlier values.
            if (Parent.SweepType == MTEnum.SweepTypeEnum.Power)
            {
                PowerSweepPortPowerCollection pwrSweepsport = (PowerSweepPortPowerCollection)accessPt.LinearPowerSweep.PowerSweepPortPowerCollection;
                this.savedPowerSettings.SourcePower = pwrSweepsport[drivingPort].StartPower;
                this.savedPowerSettings.SourcePowerAboveCondorBreakPoint = pwrSweepsport[drivingPort].StartPowerAbove54G;
                this.savedPowerSettings.StopPower = pwrSweepsport[drivingPort].StopPower;
                this.savedPowerSettings.StopPowerAboveCondorBreakPoint = pwrSweepsport[drivingPort].StopPowerAbove54G;
                this.savedPowerSettings.SinglePower = pwrSweepsport[drivingPort].SinglePowerValue;
                this.savedPowerSettings.SinglePowerAboveCondorBreakPoint = pwrSweepsport[drivingPort].SinglePowerValueAbove54G;
                this.savedPowerSettings.Attenuator = pwrSweepsport[drivingPort].Attenuation.RefAttenuator;
            }
            else if (Parent.SweepType == MTEnum.SweepTypeEnum.Linear)
            {
                PortPowerCollection pwrSweepsport = (PortPowerCollection)accessPt.LinearFrequencySweep.PortPowerCollection;
                this.savedPowerSettings.SourcePower = pwrSweepsport[drivingPort].SourcePower;
                this.savedPowerSettings.SourcePowerAboveCondorBreakPoint = pwrSweepsport[drivingPort].SourcePowerAbove54G;
                this.savedPowerSettings.Attenuator = pwrSweepsport[drivingPort].Attenuation.RefAttenuator;
            }
        }

        private void AssignedRcvrPowerSettings(PortNumberEnum drivingPort)
        {
            if (AccessPt.TrCalibrator.MixerRcvrCalPowerSettings != null)
            {
                IMixerCalPowerSettings calPowerSetting = AccessPt.TrCalibrator.MixerRcvrCalPowerSettings;
                if (calPowerSetting != null)
                {
                    // A VNAArgumentOutOfRangeException from any setter is swallowed; setters that
                    // ran before it stay applied and the rest are skipped.
                    try
                    {
                        // Only linear sweeps receive the cal power; power sweeps keep their
                        // settings during the cal.
                        if (Parent.SweepType == MTEnum.SweepTypeEnum.Linear)
                        {
                            PortPowerCollection pwrSweepsport = (PortPowerCollection)accessPt.LinearFrequencySweep.PortPowerCollection;
                            pwrSweepsport.PortPowers[(int)drivingPort].SourcePower = calPowerSetting.SourcePower;
                            pwrSweepsport.PortPowers[(int)drivingPort].SourcePowerAbove54G = calPowerSetting.SourcePowerAboveCondorBreakPoint;
                            pwrSweepsport.PortPowers[(int)drivingPort].Attenuation.RefAttenuator = calPowerSetting.Attenuator;
                        }
                    }
                    catch (VNAArgumentOutOfRangeException ) 
                    {
                        //does not change anything
                    }
                }
            }
        }

        private void RecoverdSavedPowerSettings(PortNumberEnum drivingPort)
        {
            if (this.savedPowerSettings != null)
            {
                // For power sweeps, the start and the single power are set back from their
                // saved values.
                if (Parent.SweepType == MTEnum.SweepTypeEnum.Power)
                {
                    PowerSweepPortPowerCollection pwrSweepsport = (PowerSweepPortPowerCollection)accessPt.LinearPowerSweep.PowerSweepPortPowerCollection;
                    pwrSweepsport[drivingPort].StartPower = this.savedPowerSettings.SourcePower;
                    pwrSweepsport[drivingPort].SinglePowerValue = this.savedPowerSettings.SinglePower;
                    //reset port attn
                    pwrSweepsport[drivingPort].Attenuation.RefAttenuator = this.savedPowerSettings.Attenuator;
                }
                else if (this.Parent.SweepType == MTEnum.SweepTypeEnum.Linear)
                {
                    // Linear sweeps get back the same three values that AssignedRcvrPowerSettings
                    // overwrote.
                    PortPowerCollection pwrSweepsport = (PortPowerCollection)this.accessPt.LinearFrequencySweep.PortPowerCollection;
                    pwrSweepsport.PortPowers[(int)drivingPort].SourcePower = this.savedPowerSettings.SourcePower;
                    pwrSweepsport.PortPowers[(int)drivingPort].SourcePowerAbove54G = this.savedPowerSettings.SourcePowerAboveCondorBreakPoint;
                    pwrSweepsport.PortPowers[(int)drivingPort].Attenuation.RefAttenuator = this.savedPowerSettings.Attenuator;
                }
            }
        }
        #endregion PUBLIC METHODS

    }
}
