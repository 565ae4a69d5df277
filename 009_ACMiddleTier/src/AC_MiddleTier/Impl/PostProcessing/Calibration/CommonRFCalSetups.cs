/*
 * Holds the setup values that a calibration records: the multiple-source band, the broadband test
 * set band, the waveguide cut-off and dielectric, and one used flag per port. The first two are
 * filled only as a whole through AssignValues and read back through getters. The waveguide
 * parameters raise an event on each property change, while copying and resetting write the fields
 * without events. The port flags live in a list indexed by the port enum's number.
 */
using System;
using System.Collections.Generic;

using AC_MiddleTierPublic;
using AC_MiddleTierPublic.PostProcessing.Calibration;
using AC_MiddleTierPublic.VNAException;
using static AC_MiddleTierPublic.MTEnum;

namespace AC_MiddleTier.Impl.PostProcessing.Calibration
{
    /// <summary>
    /// The multiple-source setup a cal was taken with: whether it applied and its band.
    /// </summary>
    [Serializable]
    internal class MsCalSetup : IMsCalSetup
    {
        /// <summary>
        /// Until AssignValues runs the setup is off with a zero band; AssignValues does not check
        /// that start lies below stop.
        /// </summary>
        private bool msApplyInCal;
        private double startFreq;
        private double stopFreq;

        public void AssignValues(bool isOn, double start, double stop)
        {
            msApplyInCal = isOn;
            startFreq = start;
            stopFreq = stop;
        }

        public bool MsApplyInCal
        {
            get { return msApplyInCal; }
        }

        public double StartFreq
        {
            get { return startFreq; }
        }

        public double StopFreq
        {
            get { return stopFreq; }
        }
    }

    /// <summary>
    /// The broadband / mm-wave test set setup a cal was taken with.
    /// </summary>
    [Serializable]
    internal class BBWaveCalSetup : IBBWaveCalSetup
    {
        private bool applyInCal;
        private double startFreq;
        private double stopFreq;
        private double breakPointFreq;
        /// <summary>
        /// Until AssignValues runs, the band is BB while IsBB is false and the frequencies are
        /// zero.
        /// </summary>
        private TestSetConst.TestSetBand bandType = TestSetConst.TestSetBand.BB;
        private bool isBB;

        public void AssignValues(bool isOn, double start, double stop, double breakPoint,
            TestSetConst.TestSetBand band, bool isBroadband)
        {
            applyInCal = isOn;
            startFreq = start;
            stopFreq = stop;
            breakPointFreq = breakPoint;
            bandType = band;
            isBB = isBroadband;
        }

        public bool ApplyInCal
        {
            get { return applyInCal; }
        }

        public double StartFreq
        {
            get { return startFreq; }
        }

        public double StopFreq
        {
            get { return stopFreq; }
        }

        public double BreakPointFreq
        {
            get { return breakPointFreq; }
        }

        public TestSetConst.TestSetBand BandType
        {
            get { return bandType; }
        }

        public bool IsBB
        {
            get { return isBB; }
        }
    }

    /// <summary>
    /// The waveguide a cal was taken in: cut-off frequency and dielectric, as the wave guide kits
    /// hold them (dielectric 1.0 by default, a value of zero or less is refused).
    /// </summary>
    [Serializable]
    internal class WaveGuideParams : IWaveguideModel
    {
        private double cutOffFrequency;
        private double dielectric = 1.0;

        /// <summary>
        /// Not serialized, so a deserialized copy starts with no subscribers.
        /// </summary>
        [field: NonSerialized]
        public event EventHandler CutOffFrequencyEvent;
        [field: NonSerialized]
        public event EventHandler DielectricEvent;

        public double CutOffFrequency
        {
            get { return cutOffFrequency; }
            set
            {
                // Any value is accepted, and the event fires only after the new value is stored.
                cutOffFrequency = value;
                if (CutOffFrequencyEvent != null)
                {
                    CutOffFrequencyEvent(this, EventArgs.Empty);
                }
            }
        }

        public double Dielectric
        {
            get { return dielectric; }
            set
            {
                // Zero or a negative value throws before the field changes, so the old value stays
                // and no event fires.
                if (value <= 0.0)
                {
                    throw new VNAArgumentException(ExceptionEnum.OutOfRange, "Out of range.", "Out of range.");
                }
                dielectric = value;
                if (DielectricEvent != null)
                {
                    DielectricEvent(this, EventArgs.Empty);
                }
            }
        }

        internal void InitializeFromClone(IWaveguideModel clone)
        {
            // A null clone leaves the values unchanged; the fields are written directly, so no
            // events fire and the dielectric range is not checked.
            if (clone != null)
            {
                cutOffFrequency = clone.CutOffFrequency;
                dielectric = clone.Dielectric;
            }
        }

        internal void SetToDefault()
        {
            cutOffFrequency = 0;
            dielectric = 1.0;
        }
    }

    /// <summary>
    /// Which ports a cal uses, one flag per port from port 1 up to the last port given.
    /// </summary>
    [Serializable]
    internal class CalPortUsed : ICalPortUsed
    {
        private readonly List<bool> used = new List<bool>();

        public CalPortUsed(PortNumberEnum lastPort)
        {
            // Ports count from 0, so a lastPort of value 3 gives four flags, all false.
            for (int i = 0; i <= (int)lastPort; i++)
            {
                used.Add(false);
            }
        }

        public bool this[PortNumberEnum key]
        {
            // A port beyond the last one given at construction throws ArgumentOutOfRangeException.
            get { return used[(int)key]; }
            set { used[(int)key] = value; }
        }

        public void SetAllValues(bool value)
        {
            for (int i = 0; i < used.Count; i++)
            {
                used[i] = value;
            }
        }

        public IEnumerator<bool> GetEnumerator()
        {
            return used.GetEnumerator();
        }

        public int Count
        {
            get { return used.Count; }
        }
    }
}
