/*
 * Holds IF calibration settings (on flag, frequency and gain) and raises the matching change event
 * after every assignment, even when the value is unchanged. Turning IFCalOn off resets frequency
 * and gain through their setters, so their events fire as well. A VNAArgumentException thrown by a
 * handler reaches the caller of the setter.
 */
using System;
using AC_MiddleTierPublic;
using VNAException = AC_MiddleTierPublic.VNAException;

namespace AC_MiddleTier.Impl
{
    class TSIFCalControl: ITSIFCalControl
    {
        /// <summary>
        /// These initial values match the ones SetToDefault restores.
        /// </summary>
        double freq = 1e8;
        uint gain = 10;
        public event System.EventHandler<OneParamEventArg<bool>> IFCalOnChangeEvent;
        public event System.EventHandler<OneParamEventArg<double>> FreqChangeEvent;
        public event System.EventHandler<OneParamEventArg<uint>> GainChangeEvent;

        private bool ifCalOn;
        public bool IFCalOn 
        {
            get { return ifCalOn; }
            set 
            {
                try
                {
                    ifCalOn = value;
                    // Subscribers see the new value, since the field is written before the event
                    // is raised.
                    if (IFCalOnChangeEvent != null)
                    {
                        IFCalOnChangeEvent(this, new OneParamEventArg<bool>(ifCalOn));
                    }
                    // Turning off raises IFCalOnChangeEvent with false first, then FreqChangeEvent
                    // and GainChangeEvent from the reset.
                    if (!ifCalOn)
                        SetToDefault();
                }
                catch (VNAException.VNAArgumentException e)
                {
                    throw e;
                }
            }
        }

        public double Freq
        {
            get { return freq; }
            set
            {
                try
                {
                freq = value;
                if (FreqChangeEvent != null)
                {
                    FreqChangeEvent(this, new OneParamEventArg<double>(freq));
                }
                }
                catch (VNAException.VNAArgumentException e)
                {
                    throw e;
                }
            }
        }

        public uint Gain
        {
            get { return gain; }
            set
            {
                try
                {
                    gain = value;
                    if (GainChangeEvent != null)
                    {
                        GainChangeEvent(this, new OneParamEventArg<uint>(gain));
                    }
                }
                catch (VNAException.VNAArgumentException e)
                {
                    throw e;
                }
            }
        }

        private void SetToDefault()
        {
            // Going through the properties, not the fields, makes both change events fire.
            Freq = 1.0e8;
            Gain = 10;
        }
    }
}
