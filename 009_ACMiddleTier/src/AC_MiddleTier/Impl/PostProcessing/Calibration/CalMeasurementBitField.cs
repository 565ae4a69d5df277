/*
 * Records which calibration standards have been measured, as bit masks. CalMeasurementBitField
 * holds the reflection-standard bits of one port, and CalTransMeasurementBitField holds the thru,
 * reciprocal and isolation bits of the port pairs. Each collection holds a fixed number of them,
 * all created cleared. Callers turn bits on as standards are measured, then test completeness with
 * AllOn against a composite flag, or any progress with AnyOn. Each single read or write of a mask
 * is done under a per-instance lock, but a read followed by a separate SetOn is not atomic as a
 * pair.
 */
using System;
using System.Collections.Generic;

using AC_MiddleTierPublic;

namespace AC_MiddleTier.Impl.PostProcessing.Calibration
{
    /// <summary>
    /// The reflection standards a cal needs (or has measured) on one port, one bit each. The
    /// composite flags name the set a cal method needs: a port is complete when the measured
    /// field has every bit of the needed one on.
    /// </summary>
    [Serializable]
    internal class CalMeasurementBitField
    {
        /// <summary>
        /// Every named member is a single bit, so they combine with |. The composites further down
        /// are unions of these bits and add no new ones.
        /// </summary>
        [Serializable, Flags]
        public enum Flag : uint
        {
            Clear = 0,
            Open = 0x1,
            Short1 = 0x2,
            Short2 = 0x4,
            Short3 = 0x8,
            Load = 0x10,
            SlidingL1 = 0x20,
            SlidingL2 = 0x40,
            SlidingL3 = 0x80,
            SlidingL4 = 0x100,
            SlidingL5 = 0x200,
            SlidingL6 = 0x400,
            Device1Line = 0x800,
            Device2Line = 0x1000,
            Device3Line = 0x2000,
            Device4Line = 0x4000,
            Device1Match = 0x8000,
            Device2Match = 0x10000,
            Device3Match = 0x20000,
            Device4Match = 0x40000,
            Isolation = 0x80000,
            // LRX cals record their open and short reflects as these.
            OpenLike = 0x100000,
            ShortLike = 0x200000,

            /// <summary>
            /// Example: SOLXFixLoad is 0x1 | 0x2 | 0x10 = 0x13, and AllSlidingLoads is 0x7E0, so
            /// SOLXSliding is 0x7E3.
            /// </summary>
            AllSlidingLoads = SlidingL1 | SlidingL2 | SlidingL3 | SlidingL4 | SlidingL5 | SlidingL6,
            SOLXFixLoad = Open | Short1 | Load,
            SOLXSliding = Open | Short1 | AllSlidingLoads,
            SOLXSlidingWLoad = SOLXSliding | Load,
            SSLTFixLoad = Short1 | Short2 | Load,
            SSLTSliding = Short1 | Short2 | AllSlidingLoads,
            SSLTSlidingWLoad = SSLTSliding | Load,
            SSST = Short1 | Short2 | Short3,
            LRXRefTypeUseBoth = OpenLike | ShortLike,
            AllLRXLineMatch = Device1Line | Device2Line | Device3Line | Device4Line
                | Device1Match | Device2Match | Device3Match | Device4Match
        }

        /// <summary>
        /// The bits measured so far. Every access outside the constructors goes through lockObj.
        /// </summary>
        private uint mask;
        private object lockObj = new object();

        public uint Mask
        {
            get { lock (lockObj) { return mask; } }
            set { lock (lockObj) { mask = value; } }
        }

        /// <summary>
        /// The constructors skip the lock because no other thread can see the instance yet.
        /// </summary>
        public CalMeasurementBitField(Flag flg)
        {
            mask = (uint)flg;
        }

        public CalMeasurementBitField(uint flg)
        {
            mask = flg;
        }

        public void ClearField()
        {
            Mask = 0;
        }

        public void SetOn(Flag flg)
        {
            // The read-modify-write happens inside one lock. Doing it through the Mask getter and
            // then the setter could lose a bit set concurrently in between.
            lock (lockObj) { mask |= (uint)flg; }
        }

        public void SetOff(Flag flg)
        {
            // Only the given bits are cleared. Example: mask 0x13 with SetOff(Short1) becomes
            // 0x11.
            lock (lockObj) { mask &= ~(uint)flg; }
        }

        public bool AnyOn()
        {
            return Mask != 0;
        }

        /// <summary>
        /// True if at least one of the given bits is on. AnyOn(Clear) is always false, since 0
        /// &amp; mask is 0.
        /// </summary>
        public bool AnyOn(Flag flg)
        {
            return (Mask & (uint)flg) != 0;
        }

        public bool AllOn(Flag flg)
        {
            return AllOn((uint)flg);
        }

        /// <summary>
        /// True only if every bit of flg is on, and AllOn(0) is always true. Example: mask 0x13
        /// against SOLXSliding 0x7E3 gives 0x13 &amp; 0x7E3 = 0x3, which is not 0x7E3, so the
        /// result is false.
        /// </summary>
        public bool AllOn(uint flg)
        {
            return (Mask & flg) == flg;
        }
    }

    /// <summary>
    /// The transmission standards (thru, reciprocal thru, isolation) of each port pair, one bit each.
    /// </summary>
    [Serializable]
    internal class CalTransMeasurementBitField
    {
        /// <summary>
        /// There is one bit per port pair for each kind of transmission standard. AllIsol is
        /// 0x3F000.
        /// </summary>
        [Serializable, Flags]
        public enum Flag : uint
        {
            Clear = 0,
            Thru12 = 0x1,
            Thru13 = 0x2,
            Thru14 = 0x4,
            Thru23 = 0x8,
            Thru24 = 0x10,
            Thru34 = 0x20,
            Recip12 = 0x40,
            Recip13 = 0x80,
            Recip14 = 0x100,
            Recip23 = 0x200,
            Recip24 = 0x400,
            Recip34 = 0x800,
            Isol12 = 0x1000,
            Isol13 = 0x2000,
            Isol14 = 0x4000,
            Isol23 = 0x8000,
            Isol24 = 0x10000,
            Isol34 = 0x20000,
            AllIsol = Isol12 | Isol13 | Isol14 | Isol23 | Isol24 | Isol34
        }

        private uint mask;
        private object lockObj = new object();

        public uint Mask
        {
            get { lock (lockObj) { return mask; } }
            set { lock (lockObj) { mask = value; } }
        }

        public CalTransMeasurementBitField(Flag flg)
        {
            mask = (uint)flg;
        }

        public CalTransMeasurementBitField(uint flg)
        {
            mask = flg;
        }

        public void ClearField()
        {
            Mask = 0;
        }

        public void SetOn(Flag flg)
        {
            // Same atomic read-modify-write as the reflection field.
            lock (lockObj) { mask |= (uint)flg; }
        }

        public void SetOff(Flag flg)
        {
            lock (lockObj) { mask &= ~(uint)flg; }
        }

        public bool AnyOn()
        {
            return Mask != 0;
        }

        public bool AnyOn(Flag flg)
        {
            return (Mask & (uint)flg) != 0;
        }

        public bool AllOn(Flag flg)
        {
            return AllOn((uint)flg);
        }

        public bool AllOn(uint flg)
        {
            // Same superset test as the reflection field: all requested bits must be on.
            return (Mask & flg) == flg;
        }
    }

    /// <summary>
    /// One CalMeasurementBitField per port (index = port number, or a CalMeasurement key).
    /// </summary>
    [Serializable]
    internal class CalMeasurementBitFieldCollection
    {
        /// <summary>
        /// The size is fixed by the constructor and the list never grows. An index outside
        /// 0..Count-1 throws.
        /// </summary>
        private List<CalMeasurementBitField> fields = new List<CalMeasurementBitField>();

        public CalMeasurementBitFieldCollection(int count)
        {
            for (int i = 0; i < count; i++)
            {
                // Each slot gets its own instance, so setting bits on one port never touches
                // another.
                fields.Add(new CalMeasurementBitField(CalMeasurementBitField.Flag.Clear));
            }
        }

        public CalMeasurementBitField this[int index]
        {
            get { return fields[index]; }
        }

        public CalMeasurementBitField this[MTEnum.CalMeasurement key]
        {
            // The enum key is cast straight to a list index, so its numeric value must be below
            // Count.
            get { return fields[(int)key]; }
        }

        public int Count
        {
            get { return fields.Count; }
        }

        public void ClearAllFields()
        {
            // Each field is cleared in place, so references callers already hold see the zero
            // mask.
            foreach (CalMeasurementBitField field in fields)
            {
                field.ClearField();
            }
        }
    }

    /// <summary>
    /// The transmission bit fields of a cal (the calibrator keeps one).
    /// </summary>
    [Serializable]
    internal class CalTransMeasurementBitFieldCollection
    {
        private List<CalTransMeasurementBitField> fields = new List<CalTransMeasurementBitField>();

        public CalTransMeasurementBitFieldCollection(int count)
        {
            for (int i = 0; i < count; i++)
            {
                fields.Add(new CalTransMeasurementBitField(CalTransMeasurementBitField.Flag.Clear));
            }
        }

        public CalTransMeasurementBitField this[int index]
        {
            get { return fields[index]; }
        }

        public CalTransMeasurementBitField this[MTEnum.CalMeasurement key]
        {
            // Same enum-to-index cast as the reflection collection.
            get { return fields[(int)key]; }
        }

        public int Count
        {
            get { return fields.Count; }
        }

        public void ClearAllFields()
        {
            // Clears in place; the field instances are kept.
            foreach (CalTransMeasurementBitField field in fields)
            {
                field.ClearField();
            }
        }
    }
}
