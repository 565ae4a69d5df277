/*
 * Holds the parameters for troubleshooting register access to the IF digitizer and carries out the
 * access through SystemControl. Callers set bar, address and, for writes, data, then call
 * ReadRegister or WriteRegister. ReadRegister stores the hardware result through DataRd, whose
 * setter raises DataRdChangeEvent. ReadTemperature fetches the digitizer temperature through the
 * Pal and reports it the same way through Temperature and TemperatureChangeEvent. SetToDefault
 * zeroes every value and is also run by the constructor.
 */
using System;

using AC_MiddleTier.Impl;
using AC_MiddleTierPublic;
using AC_MiddleTierPublic.VNAException;

namespace AC_MiddleTier.Impl
{
    /// <summary>
    /// Holds read and write register parameters for troubleshooting the IF digitizer and raises
    /// events when read data or temperature change.
    /// </summary>
    internal class TSRegisterControl : ITSRegisterControl
    {
        /// <summary>
        /// The Rd fields feed only ReadRegister and the Wr fields only WriteRegister, so setting a
        /// write address leaves the read address as it was.
        /// </summary>
        private int barRd;
        private int barWr;
        private int addressRd;
        private int addressWr;
        private int dataRd;
        private int dataWr;

        /// <summary>
        /// Set only by ReadTemperature and SetToDefault, both of which go through the Temperature
        /// property and so raise its event.
        /// </summary>
        private int temperature;

        public TSRegisterControl()
        {
            SetToDefault();
        }

        #region ITSRegisterControl Members

        /// <summary>
        /// Both events are raised synchronously in the setter, including the zero values set by
        /// SetToDefault in the constructor, before anyone can subscribe.
        /// </summary>
        public event EventHandler<OneParamEventArg<int>> DataRdChangeEvent = null;
        public event EventHandler<OneParamEventArg<int>> TemperatureChangeEvent = null;

        public int BarRd
        {
            get
            {
                return barRd;
                
            }
            set
            {
                try
                {
                    barRd = value;
                }
                catch (VNAArgumentException e)
                {
                    throw e;
                }
            }
        }

        public int BarWr
        {
            get
            {
                return barWr;
            }
            set
            {
                try
                {
                    barWr = value;
                }
                catch (VNAArgumentException e)
                {
                    throw e;
                }	
            }
        }

        public int AddressRd
        {
            get
            {
                return addressRd;
            }
            set
            {
                try
                {
                    addressRd = value;
                }
                catch (VNAArgumentException e)
                {
                    throw e;
                }
            }
        }

        public int AddressWr
        {
            get
            {
                return addressWr;
            }
            set
            {
                try
                {
                    addressWr = value;
                }
                catch (VNAArgumentException e)
                {
                    throw e;
                }
            }
        }

        public int DataRd
        {
            get
            {
                return dataRd;
            }
            // The setter is internal so that only reads from hardware update the value and raise
            // the event.
            internal set
            {
                try
                {
                    dataRd = value;
                    // The null check skips raising when nobody has subscribed, as during the
                    // constructor's call to SetToDefault.
                    if (this.DataRdChangeEvent != null)
                    {
                        this.DataRdChangeEvent(this, new OneParamEventArg<int>(dataRd));
                    }
                }
                catch (VNAArgumentException e)
                {
                    throw e;
                }
            }
        }

        public int DataWr
        {
            get
            {
                return dataWr;
            }
            set
            {
                try
                {
                    dataWr = value;
                }
                catch (VNAArgumentException e)
                {
                    throw e;
                }
            }
        }

        public int Temperature
        {
            get
            {
                return temperature;
            }
            internal set
            {
                try
                {
                    temperature = value;
                    // Raised on every assignment, even when the new reading equals the previous
                    // one.
                    if (this.TemperatureChangeEvent != null)
                    {
                        this.TemperatureChangeEvent(this, new OneParamEventArg<int>(temperature));
                    }
                }
                catch (VNAArgumentException e)
                {
                    throw e;
                }
            }
        }


        /// <summary>
        /// The int fields are cast to uint, so a negative address or bar passes as a large unsigned
        /// value.
        /// </summary>
        public void ReadRegister()
        {
            // This local shadows the dataRd field. It is passed by ref, and whatever value the
            // call leaves in it is stored through the DataRd property, so the event fires on every
            // read.
            uint dataRd = 0xDEADBEEF;
            SystemControl.Instance.ReadIFDigitizerRegister(ref dataRd, (uint)this.addressRd, (uint)this.barRd);
            // The cast back to int makes a register value above int.MaxValue negative; for
            // example, 0x80000000 becomes -2147483648.
            this.DataRd = (int)dataRd;
        }

        public void WriteRegister()
        {
            // Data, address and bar all come from the Wr fields. Nothing is read back, so DataRd
            // is not refreshed by a write.
            SystemControl.Instance.WriteIFDigitizerRegister((uint)this.dataWr, (uint)this.addressWr, (uint)this.barWr);
        }

        public void ReadTemperature()
        {
            float temp;            
            temp = SystemControl.Instance.Pal.GetIFDigitizerTemperature();
            // The cast to int truncates toward zero, so 41.9 becomes 41.
            this.Temperature = (int)temp;
        }

        #endregion
        #region ISelfReset Members

        public void SetToDefault()
        {
            // Every reset goes through the properties rather than the fields. Later calls
            // therefore raise DataRdChangeEvent and TemperatureChangeEvent with 0 to any current
            // subscribers.
            this.BarRd = 0;
            this.BarWr = 0;
            this.AddressRd = 0;
            this.AddressWr = 0;
            this.DataRd = 0;
            this.DataWr = 0;
            this.Temperature = 0;
        }

        #endregion
    }
}
