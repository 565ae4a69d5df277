
/*
 * Control of a SmartCal unit. Bool-returning calls connect open, short or load on a port and thru
 * on a transmission port. Other calls set up and close connections, run a self-test that fills a
 * report, check the connection, move the characterization file and read or write port power.
 */
namespace AC_MiddleTierPublic.PostProcessing.Calibration
{
    public interface ISmartCal
    {
        bool ACconnectAutobotOpen(MTEnum.PortNumberEnum ePort);

        bool ACconnectAutobotShort(MTEnum.PortNumberEnum ePort);

        bool ACconnectAutobotLoad(MTEnum.PortNumberEnum ePort);

        bool ACconnectAutobotThru(MTEnum.TransmissionPort tPort);

        /// <summary>
        /// Model and box number come back through out parameters, and the bool reports the result.
        /// </summary>
        bool InitAutobotCommunication(out string model, out string boxnumber);

        void AutobotCloseConnections();

        bool AutobotSelfTest(out PostProcessing.Calibration.AutoCal.SelfTestReport stReport);

        bool DownloadCharFile();

        bool UploadCharFile(string fullpath);

        /// <summary>
        /// fPortPower is passed by ref, so the same float carries a value in and out.
        /// </summary>
        bool PortPower(MTEnum.PortNumberEnum ePort, ref float fPortPower);

        bool IsAutobotConnected();

        bool Is2PortSmartCal { get; }

        uint AutobotSerialNo { get; set; }
    }
}
