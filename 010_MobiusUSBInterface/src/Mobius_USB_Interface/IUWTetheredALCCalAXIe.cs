/*
 * Declares the calls that start an ALC calibration and write its log lines to files.
 */
namespace Mobius_USB_Interface
{
    using AC_MiddleTierPublic;


    interface IUWTetheredALCCalAXIe
    {
        STATUS InitiateALCCal();

        STATUS WriteToFile(string strfilename, string strlog);

        STATUS OutputLog(string strfilename, double frequency, float power, long dac, bool maxPower);

    }

}
