using System.Collections.Generic;

namespace AC_MiddleTierPublic
{
    /// <summary>
    /// Contract for the per-port power calibration of the pulse hardware; RunPowerCal reports
    /// through CalProgressIndex, CalStatus and PowerCalExitingEvent rather than a return value.
    /// </summary>
    public interface IKittyPowerCal
    {
        /// <summary>
        /// set the port to be calibrated
        /// PortNumberEnum.Unknown will be mapped to Port1 in this method
        /// </summary>
        void SetPortToCalibrate(int portNumber);

        /// <summary>
        /// Perform the power calibration task.
        /// this method is recommended to be running by a background thread.
        /// </summary>
        void RunPowerCal();

        /// <summary>
        /// raw data recorded during power calibration.
        /// key: used port number
        /// value: PowerCalRecord list for all power levels measured on this port.
        /// </summary>
        Dictionary<int, List<PowerCalRecord>> PowerCalRecords { get; }

        /// <summary>
        /// read power correction data of the specified port from fpga
        /// </summary>
        /// <param name="portNumber">physical port number</param>
        /// <returns>power correction data needed by pulsenet hardware</returns>
        List<ushort> ReadPowerCal(int portNumber);

        /// <summary>
        /// read or write mainframe serial number
        /// </summary>
        int ModuleSerialNumber { set; get; }

        /// <summary>
        /// Calibration stamps for each physical port.
        /// key: physical port number 1, 2, 3, 4
        /// </summary>
        Dictionary<int, PowerCalStamp> CalStamps { get; }

        /// <summary>
        /// calibration progress indicator
        /// [0, 20] land on [Ref Init, Ref Calc]
        /// [21, 40] land on [Target Init, Target Calc]
        /// [41, 60] land on [Init Calibration Hardware, Calibration of Pulse Hardware]
        /// [61, 90] land on [Convert to 16 bit Values, Save data]
        /// [91, 98] land on [Write to file, Reset Source]
        /// [99, 100] land on [Wrap-up]
        /// </summary>
        int CalProgressIndex { get; }

        /// <summary>
        /// flag reflect the abort request status.
        /// set it to true to stop calibration.
        /// RunPowerCal() is programed to abort once it finds this flag is set to true.
        /// after RunPowerCal() has restored the system, it will reset the flag to false.
        /// </summary>
        bool PendingAbortRequest { set; get; }

        /// <summary>
        /// read status during power cal calibration
        /// </summary>
        eStatus CalStatus { get; }
        
        /// <summary>
        /// Power Cal has update CalProgressIndex, several error key may assigned to eStatus
        /// External caller must handle these error properly.
        /// EX: CalExitHandler()
        /// </summary>
        event System.EventHandler<OneParamEventArg<eStatus>> PowerCalExitingEvent;

        /// <summary>
        /// raw data recorded during power calibration.
        /// total power cal data record.
        /// </summary>
        List<PowerCalDataPoint> PowerCalData { get; }

        /// <summary>
        /// update power calibration flag in fpga power hardware using hardware absolute memory address
        /// this is a BurstBit type of write memory. only a burst bit in this 32bit field will be updated.
        /// the other bits will be kept. 
        /// therefore you don't need to read 32bit value and reassemble this 32bit value after this write
        /// The other bits could be set by other external method. grant they don't interfere with each other
        /// </summary>
        /// <param name="flag">true: override current power calibration in the fpga
        ///                     false: ignore power calibration</param>
        void UpdatePowerCalFlag ( bool flag );

        /// <summary>
        /// initialize power calibration in the fpga (via PNA4000/DSP) hardware
        /// before performing power calibration task, this method must be called.
        /// </summary>
        void TriggerInitializeOfPowerCalInFpga();

        /// <summary>
        /// mark the eeprom block that contains power cal data as unusable (writable).
        /// </summary>
        void ErasePowerCalFromEeprom();
    }
}
