using System;
using System.Runtime.InteropServices;

namespace KittyHawkHWLib
{
    /// <summary>
    /// Reads measurement points and self-test records from the instrument through HWLib and lays
    /// each record's bytes out as its struct.
    /// </summary>
    public class VNAMeasurement : IVNAMeasurement
    {
        private static VNAMeasurement _instance = null;
        private IHWControl _USBControl;

        private VNAMeasurement()
        {
            _USBControl = HWLib.Instance;
        }

        public static VNAMeasurement Instance
        {
            get
            {
                if (_instance == null)
                {
                    _instance = new VNAMeasurement();
                }
                return _instance;
            }
        }

        public int NumberOfSelfTests()
        {
            return (int)SELFTEST_NAME.LAST_SELFTEST_NAME;
        }

        public bool GetNextMeasurement(ref VNAMeasurementData MeasurementData)
        {
            return ReadRecord(ref MeasurementData, false);
        }

        public bool GetSingleMeasurement(ref VNAMeasurementData MeasurementData)
        {
            return ReadRecord(ref MeasurementData, false);
        }

        /// <summary>
        /// Drops whatever the instrument still holds in its FIFOs.
        /// </summary>
        public void ResetVNAMeasurements()
        {
            _USBControl.ResetUSBFifos();
        }

        public bool GetSelfTestResults(ref SELF_TEST_INFO SelfTestResults)
        {
            return ReadRecord(ref SelfTestResults, true);
        }

        /// <summary>
        /// Reads one record of the struct's size; the struct is filled only when the whole record
        /// arrived.
        /// </summary>
        private bool ReadRecord<T>(ref T record, bool selfTest) where T : struct
        {
            int size = Marshal.SizeOf(typeof(T));
            int numberOfBytes = size;
            byte[] data = new byte[size];
            bool read = selfTest ? _USBControl.GetSelfTestData(ref data, ref numberOfBytes)
                                 : _USBControl.GetMeasurementData(ref data, ref numberOfBytes);
            if (!read || numberOfBytes < size)
            {
                return false;
            }
            GCHandle handle = GCHandle.Alloc(data, GCHandleType.Pinned);
            try
            {
                record = (T)Marshal.PtrToStructure(handle.AddrOfPinnedObject(), typeof(T));
            }
            finally
            {
                handle.Free();
            }
            return true;
        }
    }
}
