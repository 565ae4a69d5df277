/*
 * Declares what a DIF implementation exposes: three plain events, start and stop control, forward
 * and reverse float-array input sized by numPoints, and device, channel and timer settings.
 */
using System;



namespace AC_Ham
{
    public interface IDif
    {
        // Events raised by DIF.
        event EventHandler OnRawTraceData;
        event EventHandler OnRawInfoDisplayData;
        event EventHandler OnGpioStatusChanged;


        void Start();
        void Stop();
        /// <summary>
        /// Forward input pairs A1 with B1 and B2; reverse input pairs A2 with them.
        /// </summary>
        void InputFowardData(float[] A1, float[] B1, float[] B2, int numPoints);
        void InputReverseData(float[] A2, float[] B1, float[] B2, int numPoints);
        bool SetDeviceIdx(UInt32 idx, bool FakeMeasData);
        Mobius_USB_Interface.IMobius GetDataFilter();
        void AllowTimerEnabled(bool allow);
        void SetChannelIndex(int index);
    };
}
