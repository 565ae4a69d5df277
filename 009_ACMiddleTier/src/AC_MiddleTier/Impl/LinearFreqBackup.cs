/*
 * Keeps a per-channel snapshot of linear frequency sweep settings so they can be captured from the
 * live channel and written back later. The snapshot holds start, stop and CW frequency, point
 * count, step size, CW flag, IFBW, sweep type, frequency- and index-based segmented setups, a
 * discrete frequency list, external source powers and per-port internal powers. SaveSetup reads
 * live values only while NeedToSaveSetup is true and then clears the flag. RecallSetup pushes the
 * stored values back and sets the flag again in its finally block, so each recall re-arms the next
 * save. A snapshot can also be copied from another ILinearFreqBackup, reset to defaults, or
 * persisted through ISerializable as named entries, with per-port powers handled by
 * LinearFreqPowerBackup objects keyed by port.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.Serialization;
using MTEnum = AC_MiddleTierPublic.MTEnum;
using AC_MiddleTierPublic;
using AC_MiddleTierPublic.Sweep;

namespace AC_MiddleTier.Impl
{
    /// <summary>
    /// Because the class implements ISerializable, the formatter rebuilds it through the protected
    /// (SerializationInfo, StreamingContext) constructor and writes it through GetObjectData, so
    /// the entry names used in both places must match character for character.
    /// </summary>
    [Serializable]
    class LinearFreqBackup : ILinearFreqBackup, ISerializable
    {
        #region Constructors
        /// <summary>
        /// Binds the snapshot to one channel and builds the two power dictionaries, which only this
        /// constructor creates; a deserialized instance gets them from the stream or leaves them
        /// null.
        /// </summary>
        public LinearFreqBackup(MTEnum.ChannelEnum chanNum)
        {
            this.chanNum = chanNum;
            internalSrcPowers = new Dictionary<MTEnum.PortNumberEnum, ILinearFreqPowerBackup>();
            extSrcPower = new Dictionary<MTEnum.ExtSrcEnum, float>();
            
            // The loop increments the enum from External1 to External4, so it adds a 0.0 entry for
            // every enum value numerically between them, not just the two named ends.
            for (MTEnum.ExtSrcEnum i = MTEnum.ExtSrcEnum.External1; i <= MTEnum.ExtSrcEnum.External4; i++ )
            {
                extSrcPower.Add(i, 0.0f); 
            }

            // These four port keys are the only ones that SaveSetup, RecallSetup and SetToDefault
            // visit, and InitializeFromClone copies a clone's port power only when its key is one
            // of these.
            internalSrcPowers.Add(MTEnum.PortNumberEnum.Port1, new LinearFreqPowerBackup());
            internalSrcPowers.Add(MTEnum.PortNumberEnum.Port2, new LinearFreqPowerBackup());
            internalSrcPowers.Add(MTEnum.PortNumberEnum.Port3, new LinearFreqPowerBackup());
            internalSrcPowers.Add(MTEnum.PortNumberEnum.Both, new LinearFreqPowerBackup());

            // Starting with the flag set makes the first SaveSetup read the live channel instead
            // of skipping.
            NeedToSaveSetup = true;
        }
        #endregion


        #region Private data members
        private IISegSweepSetup segSetupFreqBased;
        private IISegSweepSetup segSetupIndexBased;
        /// <summary>
        /// Field initializers run in every constructor, the deserialization one included, so any
        /// entry missing from a stream keeps these configuration-based defaults; stop and CW both
        /// start at the high source frequency, matching SetToDefault.
        /// </summary>
        private long startFreq = (long)SystemControl.Instance.Configuration.LowSrcFreq;
        private long stopFreq = (long)SystemControl.Instance.Configuration.HighSrcFreq;
        private long cwFreq = (long)SystemControl.Instance.Configuration.HighSrcFreq;
        /// <summary>
        /// 201 points is the same default that SetToDefault restores.
        /// </summary>
        private uint numPoints = 201;
        private MTEnum.ChannelEnum chanNum;
        private MTEnum.SweepTypeEnum sweepType;
        private long stepSize = 1;
        private bool cwMode;
        private long ifbw = 1000;
        /// <summary>
        /// Cached lazily by the ChannelComponents property below; null until that property is first
        /// read.
        /// </summary>
        private IIApplicationAccessPoint channelComponents;
        /// <summary>
        /// Gate for SaveSetup: true means the next save captures live values, false means a
        /// snapshot is already held and saves are skipped until a recall or reset.
        /// </summary>
        private bool needToSaveSetup = true;
        private IDictionary<MTEnum.PortNumberEnum, ILinearFreqPowerBackup> internalSrcPowers;
        /// <summary>
        /// Kept only in memory: GetObjectData does not write it, InitializeFromClone does not copy
        /// it and SetToDefault does not reset it.
        /// </summary>
        private MTEnum.IMDSweepModeEnum cIMDMode;
        private IDictionary<MTEnum.ExtSrcEnum, float> extSrcPower;
        /// <summary>
        /// When filled by SaveSegmentedSweepSetup it holds the live discrete frequencies followed
        /// by a -1 terminator; recall of a discrete freq-based sweep consumes it and sets it back
        /// to null.
        /// </summary>
        private List<double> freqBasedSegSetupDiscreteFreqList;

        private IChannel CChannel
        {
            get { return SystemControl.Instance.ChannelCollection[chanNum]; }
        }

        #endregion Private data members

        #region Helper Properties
        /// <summary>
        /// Set to true by the constructor, SetToDefault and the end of RecallSetup; cleared only by
        /// a SaveSetup that runs to completion.
        /// </summary>
        internal bool NeedToSaveSetup
        {
            get { return needToSaveSetup; }
            set { needToSaveSetup = value; }
        }

        private IIApplicationAccessPoint ChannelComponents
        {
            get
            {
                // Fetched once from the channel's current application, which must be an
                // ApplicationBase or the cast throws; the cached reference is reused by later
                // calls even if the channel's application changes.
                if (channelComponents == null)
                {
                    channelComponents = ((ApplicationBase)SystemControl.Instance.ChannelCollection[chanNum].CurrentApplication).ChannelComponents;
                }
                return channelComponents;
            }
        }

        #endregion Helper Properties

        #region Serialization and Deserialization methods

        //Called on deserialization to restore the data.
        protected LinearFreqBackup(SerializationInfo info, StreamingContext context)
        {
            // Entries are read by walking the enumerator and matching names rather than by
            // GetValue, so an absent name leaves its field at the initializer value and an unknown
            // name falls to the default branch.
            try
            {
                SerializationInfoEnumerator infoEnumerator = info.GetEnumerator();
                while (infoEnumerator.MoveNext())
                {
                    SerializationEntry entry = infoEnumerator.Current;
                    switch (entry.Name)
                    {
                            case "NumPoints":
                                 // Unboxing needs the stored object to be exactly uint, which
                                 // holds when the entry was written by GetObjectData from the uint
                                 // field.
                                 numPoints = (uint)entry.Value;
                                 break;

                            case "StartFreq":
                                 startFreq = (long)entry.Value;
                                 break;

                            case "StopFreq":
                                 stopFreq = (long)entry.Value;
                                 break;

                            case "CwFreq":
                                 cwFreq = (long)entry.Value;
                                 break;

                            case "SegSweepSetupFreqBased":
                                 segSetupFreqBased = (IISegSweepSetup)entry.Value;
                                 break;

                            case "SegSweepSetupIndexBased":
                                 segSetupIndexBased = (IISegSweepSetup)entry.Value;
                                 break;

                            case "ExternalSrcPowers":
                                // The whole dictionary is replaced with the deserialized one, so
                                // its key set comes from the stream, not from the four external
                                // entries the public constructor builds.
                                extSrcPower = (IDictionary<MTEnum.ExtSrcEnum, float>)entry.Value;
                                 break;

                            case "InternalsrcPowers":
                                 // This name must match the one GetObjectData writes; a different
                                 // spelling on either side would leave internalSrcPowers null
                                 // after deserialization.
                                 internalSrcPowers = (IDictionary<MTEnum.PortNumberEnum, ILinearFreqPowerBackup>)entry.Value;
                                 break;

                            case "SweepType":
                                 sweepType = (MTEnum.SweepTypeEnum)entry.Value;
                                 break;

                            case "StepSize":
                                 stepSize = (long)entry.Value;
                                 break;

                            case "CwMode":
                                 cwMode = (bool)entry.Value;
                                 break;

                            case "IFBW":
                                 ifbw = (long)entry.Value;
                                 break;

                            case "FreqBaseDiscreteFreqList":
                                 // A list saved while a discrete setup was active still ends with
                                 // its -1 terminator, so it can be passed straight to
                                 // GenerateDiscreteFreqList on recall.
                                 freqBasedSegSetupDiscreteFreqList = 
                                     (List<double>) entry.Value;
                                 break;

                            default:
                                break;
                    }
                }
            }
            catch (Exception ex)
            {
                // A failing cast stops the loop; the error is logged and swallowed, so the object
                // is still built with every field read before the failing entry and defaults after
                // it.
                string excpStr = "Error in Deserialization of IIMDViewBackup";
                MtELWrapper.WriteErrorToEventLog(excpStr, ex);
            }

        }

        //Called on serialization to write the data.
        public void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            // Writes each persisted field under the name the deserialization constructor matches;
            // null segmented setups or a null discrete list are written as null entries, and any
            // exception here is swallowed without logging.
            try
            {
                info.AddValue("NumPoints",    numPoints);
                info.AddValue("StartFreq",    startFreq);
                info.AddValue("StopFreq",     stopFreq);
                info.AddValue("CwFreq",       cwFreq);
                info.AddValue("SegSweepSetupFreqBased", segSetupFreqBased);
                info.AddValue("SegSweepSetupIndexBased", segSetupIndexBased);
                info.AddValue("ExternalSrcPowers",     extSrcPower);
                info.AddValue("InternalsrcPowers", internalSrcPowers);
                info.AddValue("SweepType",    sweepType);
                info.AddValue("StepSize", stepSize);
                info.AddValue("CwMode",    cwMode);
                info.AddValue("IFBW",  ifbw);
                info.AddValue("FreqBaseDiscreteFreqList", freqBasedSegSetupDiscreteFreqList);
            }
            catch (Exception)
            {

            }
        }

        #endregion Serialization and Deserialization methods

        #region Backup and Recall Specific

        /// <summary>
        /// Method for initialization from a clone
        /// </summary>
        /// <param name="clone">Can be null</param>
        internal void InitializeFromClone(ILinearFreqBackup clone)
        {
            // A null clone resets this instance to defaults; otherwise values are copied in place,
            // and the inner catch stops at the first failure, leaving the fields already copied
            // with the clone's values and the rest unchanged.
            try
            {
                if (clone != null)
                {
                    try
                    {
                        startFreq = clone.StartFreq;
                        stopFreq = clone.StopFreq;
                        cwFreq = clone.CwFreq;
                        numPoints = clone.NumPoints;
                        sweepType = clone.SweepType;
                        stepSize = clone.StepSize;
                        cwMode = clone.CwMode;
                        ifbw = clone.IFBW;
                        
                        // When the clone has no segmented setup, the current one here is kept
                        // rather than cleared; otherwise a new SegSweepSetup is built from the
                        // clone's start, stop and segments.
                        if (clone.SegSetupFreqBased != null)
                            segSetupFreqBased = new SegSweepSetup(clone.SegSetupFreqBased.StartFreq, 
                                                                  clone.SegSetupFreqBased.StopFreq, 
                                                                  clone.SegSetupFreqBased.Segments, channelComponents);

                        // The index-based setup passes StartIndex and StopIndex where the
                        // freq-based one passes frequencies, to the same SegSweepSetup
                        // constructor.
                        if (clone.SegSetupIndexBased != null)
                            segSetupIndexBased = new SegSweepSetup(clone.SegSetupIndexBased.StartIndex, 
                                                                   clone.SegSetupIndexBased.StopIndex, 
                                                                   clone.SegSetupIndexBased.Segments, channelComponents);

                        // Only keys this instance already has are updated, so extra keys in the
                        // clone are ignored and keys the clone lacks keep their current power.
                        if (clone.ExtSrcPower != null)
                        {
                            foreach (KeyValuePair<MTEnum.ExtSrcEnum, float> item in clone.ExtSrcPower)
                            {
                                if (extSrcPower.ContainsKey(item.Key))
                                {
                                    extSrcPower[item.Key] = item.Value;
                                }
                                
                            }
                        }

                        // Each port copy is delegated to the existing LinearFreqPowerBackup
                        // object, so the dictionary and its entries stay the ones this instance
                        // owns.
                        if (clone.IntSrcPowers != null)
                        {
                            foreach (KeyValuePair<MTEnum.PortNumberEnum, ILinearFreqPowerBackup> item in clone.IntSrcPowers)
                            {
                                if (internalSrcPowers.ContainsKey(item.Key))
                                {
                                    ((LinearFreqPowerBackup)internalSrcPowers[item.Key]).InitializeFromClone(item.Value);
                                }
                            }
                        }
                        // The list is copied element by element into a new list, so later changes
                        // to the clone's list don't reach this one; a null list in the clone
                        // leaves the current list in place.
                        if (clone.FreqBaseDiscreteFreqList != null)
                        {
                            int count = clone.FreqBaseDiscreteFreqList.Count;
                            freqBasedSegSetupDiscreteFreqList = 
                                new List<double>(count); 
                            for(int i = 0;  i < count; i++)
                            {
                                freqBasedSegSetupDiscreteFreqList.Add(
                                    clone.FreqBaseDiscreteFreqList[i]);
                            }
                        }
                    }
                    catch (Exception)
                    {
                        // Do nothing.
                    }
                }
                else
                {
                    // Set the values to their defaults.
                    this.SetToDefault();
                }
            }
            catch (Exception)
            {
                // Do nothing.
            }
        }

        /// <summary>
        /// Method to clear / default out this instance
        /// </summary>
        internal void SetToDefault()
        {
            // Restores the same values the constructor and field initializers give, zeroes powers
            // in place for the keys that exist, re-arms saving and drops any held discrete list.
            try
            {
                startFreq = (long)SystemControl.Instance.Configuration.LowSrcFreq;
                stopFreq = (long)SystemControl.Instance.Configuration.HighSrcFreq;
                cwFreq = (long)SystemControl.Instance.Configuration.HighSrcFreq;
                numPoints = 201;
                sweepType = MTEnum.SweepTypeEnum.Linear;
                ifbw = 1000;
                stepSize = 1;
                cwMode = false; 
                segSetupFreqBased = null;
                segSetupIndexBased = null;
                if (extSrcPower != null)
                {
                    // Only keys already in the dictionary are zeroed; none are added, so a
                    // deserialized dictionary with fewer keys stays that size.
                    for (MTEnum.ExtSrcEnum i = MTEnum.ExtSrcEnum.External1; i <= MTEnum.ExtSrcEnum.External4; i++)
                    {
                        if (ExtSrcPower.ContainsKey(i))
                        {
                            ExtSrcPower[i] = 0.0f;
                        }
                    }
                }
                if (internalSrcPowers != null)
                {
                    // Each port entry resets itself to 0 for both of its power values.
                    foreach (KeyValuePair<MTEnum.PortNumberEnum, ILinearFreqPowerBackup> item in IntSrcPowers)
                    {
                        ((LinearFreqPowerBackup)IntSrcPowers[item.Key]).SetToDefault();
                    }
                }

                // Re-arming the flag makes the next SaveSetup overwrite these defaults with live
                // values.
                NeedToSaveSetup = true;
                this.freqBasedSegSetupDiscreteFreqList = null;
            }
            catch (Exception)
            {
                // Do nothing.
            }
        }

        /// <summary>
        /// Property to access the freq based segmented sweep setup
        /// </summary>
        public ISegSweepSetup SegSetupFreqBased
        {
            get { return segSetupFreqBased; }
        }

        /// <summary>
        /// Property to access the index based segmented sweep setup
        /// </summary>
        public ISegSweepSetup SegSetupIndexBased
        {
            get { return segSetupIndexBased; }
        }

        /// <summary>
        /// Snapshots both live segmented setups into new SegSweepSetup objects, freq-based first,
        /// and for a discrete freq-based sweep also copies the live frequency list. For example, a
        /// live FreqList of 1e9 and 2e9 is saved as 1e9, 2e9, -1.
        /// </summary>
        internal void SaveSegmentedSweepSetup(IIApplicationAccessPoint channelComponents)
        {
            try
            {
                // clone the freq based segmented sweep 
                segSetupFreqBased = new SegSweepSetup(channelComponents.LinearSegmentedSweep.FreqBased.StartFreq, 
                                                      channelComponents.LinearSegmentedSweep.FreqBased.StopFreq, 
                                                      channelComponents.LinearSegmentedSweep.FreqBased.Segments, channelComponents);
                // Only the first segment decides whether the sweep is discrete; an empty segment
                // list makes this index throw, the catch logs it, and the index-based setup keeps
                // its previous value.
                if (this.segSetupFreqBased.Segments[0].IsDiscrete)
                {
                    // clone the discrete freq list
                    int iCount = ((Impl.Sweep.LinearSegSweep)this.ChannelComponents.LinearSegmentedSweep).FreqList.Count;
                    // The copy is read through the lazily cached ChannelComponents property, and
                    // the list is sized to the live count before the -1 terminator is appended.
                    this.freqBasedSegSetupDiscreteFreqList =
                        new List<double>(iCount);
                    for (int i = 0; i < iCount; i++)
                        this.freqBasedSegSetupDiscreteFreqList.Add(
                            ((Impl.Sweep.LinearSegSweep)this.ChannelComponents.LinearSegmentedSweep).FreqList[i]);
                    // terminate the list, as GenerateDiscreteFreqList expects
                    this.freqBasedSegSetupDiscreteFreqList.Add(-1);
                }
                // clone the index based one.
                segSetupIndexBased = new SegSweepSetup(channelComponents.LinearSegmentedSweep.IndexBased.StartIndex, 
                                                       channelComponents.LinearSegmentedSweep.IndexBased.StopIndex, 
                                                       channelComponents.LinearSegmentedSweep.IndexBased.Segments, channelComponents);
            }
            catch (Exception ex)
            {
                // Errors are logged and swallowed, so SaveSetup goes on to capture the plain
                // frequency values even when this step failed.
                string excpStr = "Exception caught in SaveSegmentedSweepSetup of IMDViewBackup.";
                MtELWrapper.WriteErrorToEventLog(excpStr, ex);
            }
        }

        /// <summary>
        /// Method to recover once saved segmented sweep
        /// </summary>
        /// <param name="type"></param>
        /// <param name="channelComponents"></param>
        internal void RecoverSegmentedSweep(MTEnum.SegSweepType type, IIApplicationAccessPoint channelComponents)
        {
           
                // Writes one stored setup back into the live sweep: Index selects the index-based
                // setup and every other type selects the freq-based one. Nothing is caught here,
                // so failures reach RecallSetup's catch, and a null stored setup leaves the live
                // sweep untouched.
                IISegSweepSetup segSweepSetup = segSetupFreqBased;
                if (type == MTEnum.SegSweepType.Index)
                {
                    segSweepSetup = segSetupIndexBased;
                    if (segSweepSetup != null)
                    {
                        IIndexBasedSegmentedSweep indexBased = channelComponents.LinearSegmentedSweep.IndexBased;
                        // The live list is cleared before cloning so it ends up holding exactly
                        // the stored segments; pointsUsed is passed by ref for CloneSegmentList to
                        // accumulate into.
                        indexBased.Segments.Clear();
                        int pointsUsed = 0;
                        HelperFunctions.CloneSegmentList(segSweepSetup.Segments,
                                                         indexBased.Segments,
                                                         MTEnum.SegSweepType.Index,
                                                         ref pointsUsed,
                                                         indexBased as Impl.Sweep.SegmentedSweepBase, SystemControl.Instance.ValleNor, channelComponents);
                        (indexBased as Impl.Sweep.IndexBaseSegmentedSweep).TotalNumPoints = segSweepSetup.TotalNumPoints;
                        (indexBased as Impl.Sweep.IndexBaseSegmentedSweep).NeedToGenerateFreqList = true;
                        (channelComponents.LinearSegmentedSweep as Impl.Sweep.LinearSegSweep).GenerateSegFreqList();
                        // Stop is restored before start, and each one only when it differs, so
                        // equal values never call the setters.
                        if (indexBased.StopIndex != segSweepSetup.StopIndex)
                            indexBased.StopIndex = segSweepSetup.StopIndex;

                        if (indexBased.StartIndex != segSweepSetup.StartIndex)
                            indexBased.StartIndex = segSweepSetup.StartIndex;
                    }
                }
                else
                {
                    // The freq path follows the index path but also handles the discrete case and
                    // calls SetHarmonicSweep before restoring the range.
                    segSweepSetup = segSetupFreqBased;
                    if (segSweepSetup != null)
                    {
                        IFreqBasedSegmentedSweep freqBased = channelComponents.LinearSegmentedSweep.FreqBased;
                        // The live list is cleared first so only the stored segments remain after
                        // the clone.
                        freqBased.Segments.Clear();
                        int pointsUsed = 0;
                        HelperFunctions.CloneSegmentList(segSweepSetup.Segments,
                                                         freqBased.Segments,
                                                         MTEnum.SegSweepType.Freq,
                                                         ref pointsUsed,
                                                         freqBased as Impl.Sweep.SegmentedSweepBase, SystemControl.Instance.ValleNor, channelComponents);
                        (freqBased as Impl.Sweep.FrequencyBaseSegmentedSweep).TotalNumPoints = segSweepSetup.TotalNumPoints;
                        // A discrete sweep is rebuilt from the saved list with its -1 terminator
                        // instead of being regenerated from segments; if the list is null, neither
                        // generation call runs.
                        if (segSweepSetup.Segments[0].IsDiscrete)
                        {
                            if (this.freqBasedSegSetupDiscreteFreqList != null)
                            {
                                (this.ChannelComponents.LinearSegmentedSweep
                                    as AC_MiddleTier.Impl.Sweep.LinearSegSweep).GenerateDiscreteFreqList(
                                    this.freqBasedSegSetupDiscreteFreqList);
                                // The list is released after use, so a second recall without a new
                                // save doesn't rebuild the discrete frequencies again.
                                this.freqBasedSegSetupDiscreteFreqList = null;                                
                            }
                        }
                        else
                        {
                            (freqBased as Impl.Sweep.FrequencyBaseSegmentedSweep).NeedToGenerateFreqList = true;

                            (channelComponents.LinearSegmentedSweep as Impl.Sweep.LinearSegSweep).GenerateSegFreqList();
                        }
                        (freqBased as Impl.Sweep.FrequencyBaseSegmentedSweep).SetHarmonicSweep();
                        // Stop before start, each only when it differs, as in the index path.
                        if (freqBased.StopFreq != segSweepSetup.StopFreq)
                            freqBased.StopFreq = segSweepSetup.StopFreq;

                        if (freqBased.StartFreq != segSweepSetup.StartFreq)
                            freqBased.StartFreq = segSweepSetup.StartFreq;
                    }
                }

            
        }

        /// <summary>
        /// Start Freq for linear sweep
        /// </summary>
        public long StartFreq
        {
            get { return startFreq; }
            set { startFreq = value; }
        }

        /// <summary>
        /// Stop Freq for linear sweep
        /// </summary>
        public long StopFreq
        {
            get { return stopFreq; }
            set { stopFreq = value; }
        }

        /// <summary>
        /// CW frequency
        /// </summary>
        public long CwFreq
        {
            get { return cwFreq; }
            set { cwFreq = value; }
        }

        /// <summary>
        /// Property to access the internal source powers
        /// </summary>
        public IDictionary<MTEnum.PortNumberEnum, ILinearFreqPowerBackup> IntSrcPowers
        {
            // Replacing the dictionary changes what save, recall and reset visit; its values are
            // cast to LinearFreqPowerBackup there, so other ILinearFreqPowerBackup implementations
            // would throw inside those methods' catch blocks.
            get { return internalSrcPowers; }
            set { internalSrcPowers = value; }
        }

        /// <summary>
        /// Property to access the external source powers
        /// </summary>
        public IDictionary<MTEnum.ExtSrcEnum, float> ExtSrcPower
        {
            get { return extSrcPower; }
            set { extSrcPower = value; }
        }

        /// <summary>
        /// Save the user modified setup, including segmented setup and linear frequency 
        /// sweep setup
        /// </summary>
        internal void SaveSetup(IIApplicationAccessPoint channelComponents)
        {
            // Runs only while the flag is set, so repeated saves before a recall keep the first
            // snapshot. Segmented setups are captured first, then frequency values by ref straight
            // into the fields, then IFBW, powers and sweep type. If anything throws, the flag
            // stays set because it is cleared last, so the next call tries again.
            try
            {
                if (NeedToSaveSetup)
                {
                    SaveSegmentedSweepSetup(channelComponents);
                    ((Impl.Sweep.FrequencySweep)channelComponents.FrequencySweep).GetFrequencySweepActualValues(
                                                                                ref startFreq,
                                                                                ref stopFreq,
                                                                                ref stepSize,
                                                                                ref cwMode,
                                                                                ref cwFreq,
                                                                                ref numPoints);
                    ifbw = (long)channelComponents.ApplicationConfiguration.IFBWVal;
                    if (extSrcPower != null)
                    {
                        for (MTEnum.ExtSrcEnum i = MTEnum.ExtSrcEnum.External1; i <= MTEnum.ExtSrcEnum.External4; i++)
                        {
                            if (ExtSrcPower.ContainsKey(i))
                            {
                                // External source powers come from the system-wide ExternalSrcs
                                // collection, not from the channel's components.
                                ExtSrcPower[i] = SystemControl.Instance.ExternalSrcs[i].SrcPowerConfig.Power;
                            }
                        }
                    }
                    if (internalSrcPowers != null)
                    {
                        // Each port key indexes the live PortPowerCollection, so every key in this
                        // dictionary must exist there or the indexer's exception ends the save
                        // before the flag is cleared.
                        foreach (KeyValuePair<MTEnum.PortNumberEnum, ILinearFreqPowerBackup> item in IntSrcPowers)
                        {
                            ((LinearFreqPowerBackup)IntSrcPowers[item.Key]).SetValues(
                                channelComponents.LinearFrequencySweep.PortPowerCollection[item.Key]);
                        }
                    }
                    // The sweep type comes from the channel's current application, looked up by
                    // channel number rather than through the passed components.
                    sweepType = SystemControl.Instance.ChannelCollection[chanNum].CurrentApplication.SweepType;
                    // Cleared only after every capture step succeeds.
                    needToSaveSetup = false;
                }
            }
            catch (Exception ex)
            {
                string excpStr = "Exception caught in SaveSetup of IMDViewLinearFreqBackup.";
                MtELWrapper.WriteErrorToEventLog(excpStr, ex);
            }
        }

        /// <summary>
        /// Method to recall the once-saved setup, including segmented 
        /// sweep setup and linear frequency sweep setup
        /// </summary>
        internal void RecallSetup(MTEnum.SegSweepType type, IIApplicationAccessPoint channelComponents)
        {
            // Restores segmented setups first, then frequency values, IFBW, external powers and
            // port powers; the inner catch logs any failure and skips the remaining steps, while
            // the outer finally re-arms saving whether or not the recall succeeded.
            try
            {
               try
                {
                    RecoverSegmentedSweep(type, channelComponents);

                    ((Impl.Sweep.FrequencySweep)channelComponents.LinearFrequencySweep.Frequency).ConfigureNewValues(
                                                                                        startFreq,
                                                                                        stopFreq,
                                                                                        stepSize,
                                                                                        cwFreq,
                                                                                        cwMode,
                                                                                        numPoints);
                    // Assigned unconditionally, unlike the power values below, which are written
                    // only when they differ.
                    channelComponents.ApplicationConfiguration.IFBWVal = ifbw;

                    if (extSrcPower != null)
                    {
                        for (MTEnum.ExtSrcEnum i = MTEnum.ExtSrcEnum.External1; i <= MTEnum.ExtSrcEnum.External4; i++)
                        {
                            if (ExtSrcPower.ContainsKey(i))
                            {
                                // Writing only differing values means an unchanged external source
                                // power never calls its setter.
                                if (SystemControl.Instance.ExternalSrcs[i].SrcPowerConfig.Power != ExtSrcPower[i])
                                {
                                        SystemControl.Instance.ExternalSrcs[i].SrcPowerConfig.Power = ExtSrcPower[i];
                                }
                            }
                        }
                    }
                    if (internalSrcPowers != null)
                    {
                        foreach (KeyValuePair<MTEnum.PortNumberEnum, ILinearFreqPowerBackup> item in IntSrcPowers)
                        {
                            ((LinearFreqPowerBackup)IntSrcPowers[item.Key]).RecallValues(
                                channelComponents.LinearFrequencySweep.PortPowerCollection[item.Key]);
                        }
                    }
                }
                catch (Exception ex)
                {
                    string excpStr = "Exception caught in RecallSetup of IMDViewLinearFreqBackup.";
                    MtELWrapper.WriteErrorToEventLog(excpStr, ex);
                }
            }
            finally
            {
                // After a recall, the next SaveSetup always captures fresh live values.
                if (!NeedToSaveSetup)
                    NeedToSaveSetup = true;
            }
        }

        /// <summary>
        /// For backup only
        /// </summary>
        public void SaveSetup()
        {
            // Uses the lazily cached channel components, so this overload works without the caller
            // passing any.
            SaveSetup(this.ChannelComponents);
        }

        /// <summary>
        /// For Recall only
        /// </summary>
        public void RecallSetup()
        {
            // This overload always restores the freq-based segmented setup; the index-based one is
            // restored only through the two-argument overload with SegSweepType.Index.
            RecallSetup(MTEnum.SegSweepType.Freq, this.ChannelComponents);          
        }

        /// <summary>
        /// The number of sweep points
        /// </summary>
        public uint NumPoints
        {
            get { return numPoints; }
            set { numPoints = value; }
        }

        /// <summary>
        /// THe current IMD mode frequency or Intercept Point
        /// </summary>
        public MTEnum.IMDSweepModeEnum CurrentIMDMode
        {
            get { return cIMDMode; }
            set { cIMDMode = value; }
        }

        /// <summary>
        /// The operating sweep type. Linear or LogFrequency of Pwoer
        /// </summary>
        public MTEnum.SweepTypeEnum SweepType
        {
            get { return sweepType; }
            set { sweepType = value; }
        }
        /// <summary>
        /// The current frequency step size, used only in default discrete sweep;
        /// </summary>
        public long StepSize
        {
            get { return stepSize; }
            set { stepSize = value; }
        }

        /// <summary>
        /// Flag to indicate CW
        /// </summary>
        public bool CwMode
        {
            get { return cwMode; }
            set { cwMode = value; }
        }

        /// <summary>
        /// Property to access the IFBW
        /// </summary>
        public long IFBW
        {
            get { return ifbw; }
            set { ifbw = value; }
        }

        /// <summary>
        /// Property to access this discrete frequency list cloned
        /// </summary>
        public List<Double> FreqBaseDiscreteFreqList
        {
            // Null unless a discrete freq-based setup was saved or cloned; when set by a save it
            // ends with the -1 terminator.
            get { return freqBasedSegSetupDiscreteFreqList; }
        }
        #endregion Backup and Recall Specific
    }
}
