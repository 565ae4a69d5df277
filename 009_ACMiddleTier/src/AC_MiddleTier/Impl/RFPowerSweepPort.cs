/*
 * Holds per-port power-sweep settings captured for RF calibration and saves and restores them
 * through custom ISerializable code. RFPowerSweepPortPowerCollection can be created with a default
 * frequency chosen from an enum value, copied from another collection, or filled by AssignValues
 * from a linear power sweep and common RF cal parameters. AssignValues decides each port's
 * validity from the cal's port count and its X/Y/Z ports. RFPowerSweepPortPower holds one port's
 * start, stop and single power, offset and four attenuator values, and, only for valid ports,
 * copies of the power and power-index lists. Both types write named entries and, when reading or
 * writing fails, log to the event log and rethrow.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using AC_MiddleTierPublic;
using System.Runtime.Serialization;
using AC_MiddleTier.Impl.ActionClass;
using AC_MiddleTier.Impl.PostProcessing.Calibration;
using AC_MiddleTier.Impl.Sweep;
using static AC_MiddleTierPublic.MTEnum;
using AC_MiddleTierPublic.Sweep;
using AC_MiddleTierPublic.PostProcessing;

namespace AC_MiddleTier.Impl
{
    [Serializable]
    internal class RFPowerSweepPortPowerCollection : IRFPowerSweepPortPowerCollection,
        ISerializable 
    {
        /// <summary>
        /// The indexer casts PortNumberEnum to int, so list order must match the enum's numbering.
        /// </summary>
        private List<IRFPowerSweepPort> portPowers;
        private int numPoints;
        private int tempNumPoints;
        private double freqUsed;
        /// <summary>
        /// Replaced and refilled from a source list by the copying constructor and by AssignValues.
        /// </summary>
        private List<int> calIndex = new List<int>();
        private bool coupled;
        private bool mustBeCoupled;
        private int numPortUsedDuringCal;
        private ValleNor m_ValleNor = ValleNor.Other;
        /// <summary>
        /// Both the setter and the getter of NonSinglePwrNumPoints raise values below 2 to 2.
        /// </summary>
        private int nonSinglePwrPoints = 2;

        /// <summary>
        /// Only sets the frequency; portPowers stays null, so AssignValues or the PortPowers setter
        /// must run before indexing, MaxPorts or enumeration.
        /// </summary>
        public RFPowerSweepPortPowerCollection(ValleNor valleNor)
        {
            m_ValleNor = valleNor;

            // Four enum values each pick their own frequency; any other value gets 70000.0.
            if (m_ValleNor == ValleNor.E5070B)
            {
                freqUsed = 50000.0;
            }
            else if (m_ValleNor == ValleNor.E5071C)
            {
                freqUsed = 1000000.0;
            }
            else if (m_ValleNor == ValleNor.Phemtronics_Pulse)
            {
                freqUsed = 150000.0;
            }
            else if (m_ValleNor == ValleNor.E5071B)
            {
                freqUsed = 10000000.0;
            }
            else
            {
                freqUsed = 70000.0;
            }
        }

        /// <summary>
        /// Copies every value of another collection and rebuilds each port through the
        /// RFPowerSweepPortPower copy constructor with the clone's NumPoints; NonSinglePwrNumPoints
        /// passes through the setter, so it is at least 2.
        /// </summary>
        public RFPowerSweepPortPowerCollection(IRFPowerSweepPortPowerCollection clone, ISystemControl sysCtrl)
        {
            this.NumPoints = clone.NumPoints;
            this.TempNumPoints = clone.TempNumPoints;
            this.NonSinglePwrNumPoints = clone.NonSinglePwrNumPoints;

            this.CalIndexList = new List<int>();
            // The cal index list is given numPoints + 1 slots before the clone's entries are
            // copied in.
            HelperFunctions.ComputeNewListSize(this.numPoints + 1, this.calIndex, 0);
            ActionHelper.CopyList<int>(this.calIndex, clone.CalIndexList);

            this.Coupled = clone.Coupled;
            this.MustBeCoupled = clone.MustBeCoupled;
            this.NumPortUsedDuringCal = clone.NumPortUsedDuringCal;

            this.FrequencyUsed = clone.FrequencyUsed;
            this.portPowers = new List<IRFPowerSweepPort>();
            foreach (IRFPowerSweepPort port in clone)
            {
                RFPowerSweepPortPower dbPowerTmp = new RFPowerSweepPortPower(port, clone.NumPoints, sysCtrl);
                this.portPowers.Add(dbPowerTmp);
            }
        }



        /// <summary>
        /// Copies only the point count, coupling and frequency; no ports are created, the cal index
        /// list stays empty, mustBeCoupled is false, the port count is 0 and NonSinglePwrNumPoints
        /// is 2.
        /// </summary>
        public RFPowerSweepPortPowerCollection(ILinearPowerSweep powerSweep)
        {
            this.NumPoints = powerSweep.NumPoints;
            this.TempNumPoints = this.NumPoints;
            this.Coupled = powerSweep.PowerSweepPortPowerCollection.IntSrcPowerIsCoupled;
            this.FrequencyUsed = powerSweep.FrequencyUsed;
        }


        /// <summary>
        /// The count of valid ports for the cal type selects the check: 2 accepts PortX or PortY, 3
        /// also accepts PortZ, and any other count accepts PortX only. Example: count 2, PortX port
        /// 1, PortY port 2; asking for port 3 gives false.
        /// </summary>
        private bool DetermineIfValidPort(PortNumberEnum port, IICommonRFCalParamAccess commonRF)
        {
            bool bValid = false;
            switch(HelperFunctions.FindNumPortValidInCal(commonRF.CalType))
            {
                case 2:
                    if (port == commonRF.PortX)
                    {
                        bValid = true;
                    }
                    else if (port == commonRF.PortY)
                    {
                        bValid = true;
                    }
                    break;
                case 3:
                    if (port == commonRF.PortX)
                    {
                        bValid = true;
                    }
                    else if (port == commonRF.PortY)
                    {
                        bValid = true;
                    }
                    else if (port == commonRF.PortZ)
                    {
                        bValid = true;
                    }
                    break;
                default: // case SINGLE:
                    if (port == commonRF.PortX)
                    {
                        bValid = true;
                    }
                    break;
            }
            
            return bValid;
        }



        /// <summary>
        /// Overwrites every field from the sweep and cal parameters, so an instance from either
        /// constructor above can be filled later. Ports are added in the sweep collection's order,
        /// which the indexer assumes matches enum numbering.
        /// </summary>
        internal void AssignValues(ILinearPowerSweep powerSweep, List<int> freqIndex, 
            IICommonRFCalParamAccess commonRFAccess, int nonSinglePwrNumPoints)
        {
            this.NumPoints = powerSweep.NumPoints;
            this.TempNumPoints = this.NumPoints;
            this.CalIndexList = new List<int>();

            this.NonSinglePwrNumPoints = nonSinglePwrNumPoints;
            HelperFunctions.ComputeNewListSize(this.numPoints + 1, this.calIndex, 0);
            ActionHelper.CopyList<int>(this.calIndex, freqIndex);

            this.Coupled = powerSweep.PowerSweepPortPowerCollection.IntSrcPowerIsCoupled;

            int nPortUsed = HelperFunctions.FindNumPortValidInCal(commonRFAccess.CalType);
            this.NumPortUsedDuringCal = nPortUsed;
            // Both branches copy Coupled into mustBeCoupled. When only one port is used the field
            // keeps whatever value it had before.
            if (nPortUsed > 1)
            {
                if (this.Coupled)
                {
                    this.mustBeCoupled = this.Coupled;
                }
                else
                {
                    this.mustBeCoupled = false;
                }
            }

            this.FrequencyUsed = powerSweep.FrequencyUsed;
            this.portPowers = new List<IRFPowerSweepPort>();
            foreach (IPowerSweepPortPower port in powerSweep.PowerSweepPortPowerCollection)
            {
                // Validity comes from DetermineIfValidPort, and the attenuator values are read
                // from the system port collection through commonRFAccess.SysCtrl.
                IRFPowerSweepPort dbPowerTmp = new RFPowerSweepPortPower(port.PortNum, port, powerSweep.NumPoints,
                                                    DetermineIfValidPort(port.PortNum, commonRFAccess), commonRFAccess.SysCtrl);

                this.portPowers.Add(dbPowerTmp);
            }
        }

        #region ISerializable members ******* GetObjectData and deserialize ctor **********

        //Deserialization constructor
        private RFPowerSweepPortPowerCollection(SerializationInfo info, StreamingContext context)
        {
            // Every entry except NonSinglePwrNumPoints is required; a missing entry throws and
            // reaches the outer catch.
            try
            {
                this.portPowers = (List<IRFPowerSweepPort>)info.GetValue("PowerSweepPortPowers", typeof(List<IRFPowerSweepPort>));
                this.numPoints = info.GetInt32("NumPoints");
                this.tempNumPoints = info.GetInt32("TempNumPoints");
                this.freqUsed = info.GetDouble("FreqUsed");
                this.coupled = info.GetBoolean("Coupled");
                this.numPortUsedDuringCal = info.GetInt32("NumPortsUsed");
                this.mustBeCoupled = info.GetBoolean("MustBeCoupled");
                this.calIndex = (List<int>)info.GetValue("CalIndex", typeof(List<int>));

                // GetInt32 throws when the stream has no such entry; swallowing it leaves the
                // field at its initializer value of 2.
                try
                {
                    this.nonSinglePwrPoints = info.GetInt32("NonSinglePwrPoints");
                }
                catch (Exception)
                {
                }

            }
            catch (Exception ex)
            {
                // Logs, then rethrows, so deserialization still fails for the caller.
                MtELWrapper.WriteErrorToEventLog("Error in serialization of RFPowerSweepPortPowerCollection.", ex);
                throw ex;
            }
        }



        public void GetObjectData(SerializationInfo info,
            StreamingContext context)
        {
            try
            {
                info.AddValue("PowerSweepPortPowers", this.portPowers);
                info.AddValue("NumPoints", this.numPoints);
                info.AddValue("TempNumPoints", this.tempNumPoints);
                info.AddValue("FreqUsed", this.freqUsed);
                info.AddValue("Coupled", this.coupled);
                info.AddValue("MustBeCoupled", this.mustBeCoupled);
                info.AddValue("CalIndex", this.calIndex);
                info.AddValue("NumPortsUsed", this.numPortUsedDuringCal);
                try
                {
                    info.AddValue("NonSinglePwrPoints", this.nonSinglePwrPoints);
                }
                catch (Exception)
                {
                }
            }
            catch (Exception ex)
            {
                MtELWrapper.WriteErrorToEventLog("Error in GetObjectData of RFPowerSweepPortPowerCollection.", ex);
                throw ex;
            }
        }

        #endregion

        /// <summary>
        /// TempNumPoints is set equal to NumPoints by AssignValues and the sweep constructor;
        /// otherwise it is only copied or restored.
        /// </summary>
        public int NumPoints { get { return numPoints; } internal set { numPoints = value;} }
        public int TempNumPoints { get { return tempNumPoints; } internal set { tempNumPoints = value; } }

        public List<IRFPowerSweepPort> PortPowers { get { return portPowers; } set { portPowers = value; } }

        /// <summary>
        /// Casts the enum to a list index, so a port value at or past the list count throws
        /// ArgumentOutOfRangeException.
        /// </summary>
        public IRFPowerSweepPort this[PortNumberEnum key]
        {
            get { return portPowers[(int)key]; }
            internal set { portPowers[(int)key] = value; }
        }

        /// <summary>
        /// Counts every port in the list, valid for the cal or not.
        /// </summary>
        public int MaxPorts
        {
            get { return this.PortPowers.Count; }
        }

        public IEnumerator<IRFPowerSweepPort> GetEnumerator()
        {
            return PortPowers.GetEnumerator();
        }

        public double FrequencyUsed { get { return freqUsed; } internal set { freqUsed = value; } }

        public List<int> CalIndexList { get { return calIndex; } internal set { calIndex = value; } }

        public bool Coupled { get { return coupled; } internal set { coupled = value; } }

        /// <summary>
        /// False when PortPowers is null; otherwise true unless a port valid for the cal has single
        /// power off. Ports not valid are ignored, so an empty list gives true. Example: port 1
        /// valid with single on and port 2 not valid with single off gives true.
        /// </summary>
        public bool AllValidPortInSinglePower
        {
            get
            {
                bool allInSingle = false;
                if (this.PortPowers != null)
                {
                    allInSingle = true;
                    foreach (IRFPowerSweepPort pwr in this.PortPowers)
                    {
                        if (pwr.ValidForCal && !(pwr.IsSinglePowerOn))
                        {
                            allInSingle = false;
                            break;
                        }
                    }
                }
                return allInSingle;
            }
        }

        public bool MustBeCoupled { get { return mustBeCoupled; } internal set { mustBeCoupled = value; } }

        public int NumPortUsedDuringCal { get { return numPortUsedDuringCal; } internal set { numPortUsedDuringCal = value; } }

        /// <summary>
        /// The getter also raises a restored or default value below 2. Example: setting 1 stores 2,
        /// and a deserialized 0 reads back as 2.
        /// </summary>
        public int NonSinglePwrNumPoints
        {
            get 
            {
                if (nonSinglePwrPoints < 2)
                {
                    nonSinglePwrPoints = 2;
                }
                return nonSinglePwrPoints;
            }
            internal set
            {
                nonSinglePwrPoints = value;
                if (value < 2)
                {
                    nonSinglePwrPoints = 2;
                }
            }
        }
    }


    /// <summary>
    /// One port's power settings. Its power lists exist only when the port is valid for the cal;
    /// otherwise they stay null.
    /// </summary>
    [Serializable]
    internal class RFPowerSweepPortPower : IRFPowerSweepPort,
        ISerializable
    {
        private float powerOffset;
        private float startPower;
        private float stopPower;
        private float singlePwrVal;
        private bool isInSinglePower;
        private int refAttenuator;
        private int testAttenuator;
        private int atten3;
        private int atten4;
        private List<float> powerList;
        private List<int> powerIndex;
        private bool validForCal; // use for determining if this port should be use, given the number of port in cal and what not. 
        private PortNumberEnum portNum;

        /// <summary>
        /// Leaves every field at its default, with both lists null and validForCal false.
        /// </summary>
        public RFPowerSweepPortPower()
        {
        }

        /// <summary>
        /// Only when valid are the lists created and filled; otherwise they stay null and
        /// validForCal stays false. Start, stop and single power and offset are always copied, and
        /// the attenuator values are read from the system port collection for portNum, not from the
        /// clone.
        /// </summary>
        public RFPowerSweepPortPower(PortNumberEnum portNum, IPowerSweepPortPower clone, int numPoints, bool valid, ISystemControl sysCtrl)
        {
            this.portNum = portNum;
            if (valid)
            {
                this.powerList = new List<float>(numPoints);
                this.powerIndex = new List<int>(numPoints);
                // A single-point sweep sizes the power list to the source list's count instead of
                // numPoints + 1. Example: numPoints 1 with a 5-entry source gives 5 slots,
                // numPoints 10 gives 11, and the index list always gets numPoints + 1.
                if (numPoints == 1)
                {
                    HelperFunctions.ComputeNewListSize(clone.PowerList.Count, this.powerList, 0.0f);
                }
                else
                {
                    HelperFunctions.ComputeNewListSize(numPoints + 1, this.powerList, 0.0f);
                }
                ActionHelper.CopyList<float>(this.powerList, clone.PowerList);

                HelperFunctions.ComputeNewListSize(numPoints + 1, this.powerIndex, 0);
                ActionHelper.CopyList<int>(this.powerIndex, clone.PowerIndexList);

                validForCal = valid;
            }

            this.startPower = clone.StartPower;
            this.stopPower = clone.StopPower;
            this.singlePwrVal = clone.SinglePowerValue;
            this.isInSinglePower = clone.IsSinglePowerOn;
            this.powerOffset = clone.PowerOffset;
            this.refAttenuator = sysCtrl.SystemPortCollection[portNum].Attenuation.RefAttenuator;
            this.testAttenuator = sysCtrl.SystemPortCollection[portNum].Attenuation.TestAttenuator;
            this.atten3 = sysCtrl.SystemPortCollection[portNum].Attenuation.Attenuator3;
            this.atten4 = sysCtrl.SystemPortCollection[portNum].Attenuation.Attenuator4;
        }

        /// <summary>
        /// Copies another RF port, taking the attenuator values from the clone itself, and always
        /// sizes both lists to numPoints + 1 when the clone is valid.
        /// </summary>
        public RFPowerSweepPortPower(IRFPowerSweepPort clone, int numPoints, ISystemControl sysCtrl)
        {
            this.portNum = clone.PortNum;
            if (clone.ValidForCal)
            {
                this.powerList = new List<float>(numPoints);
                this.powerIndex = new List<int>(numPoints);

                HelperFunctions.ComputeNewListSize(numPoints + 1, this.powerList, 0.0f);
                ActionHelper.CopyList<float>(this.powerList, clone.PowerList);

                HelperFunctions.ComputeNewListSize(numPoints + 1, this.powerIndex, 0);
                ActionHelper.CopyList<int>(this.powerIndex, clone.PowerIndexList);

                validForCal = clone.ValidForCal;
            }

            this.startPower = clone.StartPower;
            this.stopPower = clone.StopPower;
            this.singlePwrVal = clone.SinglePowerValue;
            this.isInSinglePower = clone.IsSinglePowerOn;
            this.powerOffset = clone.PowerOffset;
            this.refAttenuator = clone.RefAttenuator;
            this.testAttenuator = clone.TestAttenuator;
            this.atten3 = clone.Attenuator3;
            this.atten4 = clone.Attenuator4;  
        }


        //Deserialization constructor
        private RFPowerSweepPortPower(SerializationInfo info, StreamingContext context)
        {
            // All thirteen entries are required; a missing one is logged and rethrown.
            try
            {
                this.powerList = (List<float>)info.GetValue("PowerList", typeof(List<float>));
                this.powerIndex = (List<int>)info.GetValue("PowerIndex", typeof(List<int>));
                this.startPower = info.GetSingle("StartPower");
                this.stopPower = info.GetSingle("StopPower");
                this.isInSinglePower = info.GetBoolean("IsSinglePower");
                this.singlePwrVal = info.GetSingle("SinglePowerVal");
                this.powerOffset = info.GetSingle("PowerOffset");
                this.refAttenuator = info.GetInt32("RefAttenuator");
                this.testAttenuator = info.GetInt32("TestAttenuator");
                this.atten3 = info.GetInt32("Atten3");
                this.atten4 = info.GetInt32("Atten4");
                this.validForCal = info.GetBoolean("ValidForCal");
                this.portNum = (PortNumberEnum)info.GetValue("PortNum", typeof(PortNumberEnum));
            }
            catch (Exception ex)
            {
                MtELWrapper.WriteErrorToEventLog("Error in serialization of RFPowerSweepPortPowerCollection.", ex);
                throw ex;
            }
        }

        public void GetObjectData(SerializationInfo info,
            StreamingContext context)
        {
            try
            {
                // For ports not valid for the cal both lists are null and are written as null.
                info.AddValue("PowerList", this.powerList);
                info.AddValue("PowerIndex", this.powerIndex);
                info.AddValue("StartPower", this.startPower);
                info.AddValue("StopPower", this.stopPower);
                info.AddValue("IsSinglePower", this.isInSinglePower);
                info.AddValue("SinglePowerVal", this.singlePwrVal);
                info.AddValue("PowerOffset", this.powerOffset);
                info.AddValue("RefAttenuator", this.refAttenuator);
                info.AddValue("TestAttenuator", this.testAttenuator);
                info.AddValue("Atten3", this.atten3);
                info.AddValue("Atten4", this.atten4);
                info.AddValue("ValidForCal", this.validForCal);
                info.AddValue("PortNum", this.portNum);
            }
            catch (Exception ex)
            {
                MtELWrapper.WriteErrorToEventLog("Error in GetObjectData of RFPowerSweepPort.", ex);
                throw ex;
            }
        }

        public float PowerOffset { get { return powerOffset; } internal set { powerOffset = value; } }

        public float StartPower { get { return startPower; }internal set {startPower = value;} }
        
        public float StopPower { get { return stopPower; } internal set { stopPower = value; } }
        
        public float SinglePowerValue { get { return singlePwrVal; } internal set { singlePwrVal = value; } }
        
        public bool IsSinglePowerOn { get { return isInSinglePower; } internal set { isInSinglePower = value; } }
        
        public int RefAttenuator { get { return refAttenuator; } internal set { refAttenuator = value; } }

        public int TestAttenuator { get { return testAttenuator; } internal set { testAttenuator = value; } }

        public int Attenuator3 { get { return atten3; } internal set { atten3 = value; } }

        public int Attenuator4 { get { return atten4; } internal set { atten4 = value; } }

        public List<float> PowerList { get { return powerList; } internal set { powerList = value; } }

        public List<int> PowerIndexList { get { return powerIndex; } internal set { powerIndex = value; } }

        public bool ValidForCal { get { return validForCal; } internal set { validForCal = value; } }

        /// <summary>
        /// Read-only; only the constructors and deserialization set it.
        /// </summary>
        public PortNumberEnum PortNum { get { return portNum; } }
    }
}
