/*
 * Adds one-port measurement settings to the shared configuration as public fields with no checks.
 */
using System;
using Mobius_USB_Interface;
using System.Collections.Generic;
namespace Mobius_USB_Interface_ONEPort
{
    public class MeasureConfigClassONEPort : MeasureConfigClass
    {
        public UInt32 PortIndex;
        public uint PacketSize;

        /// <summary>
        /// Starts null until a caller assigns a list.
        /// </summary>
        public List<uint> SamplePerPointList;
        public bool TimeDomainOption;
        public bool TransmissionMeasureOption;
        //Sweep parameters
        public bool IsSingleSweep;
        public HoldState SweepHoldState;
    }
}
