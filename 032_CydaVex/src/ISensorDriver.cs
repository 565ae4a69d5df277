using System.Collections.Generic;

namespace CydaVex
{
    /// <summary>
    /// Contract for one USB sensor connection. Find fills the caller's list with device pathnames
    /// that can be passed to Open, with a millisecond timeout. Read and write calls belong between
    /// Open and Close. ReadOnePacket takes the array and byte count by ref, so an implementation
    /// may replace the array, and callers should use bytesRead rather than the array length.
    /// ReadPacket returns its count and hands back text through a ref string.
    /// </summary>
    public interface ISensorDriver
    {
        #region standard USB sensor driver functions

        /// <summary>
        /// Opens the device pathname
        /// </summary>
        /// <param name="devicePathName"></param>
        /// <param name="timeoutMilliseconds"></param>
        bool Open(string devicePathName, uint timeoutMilliseconds);


        /// <summary>
        /// Closes the device pathname
        /// </summary>
        void Close();

        /// <summary>
        /// Reads a line of text.
        /// </summary>
        string ReadLine();

        /// <summary>
        /// Reads a string.
        /// </summary>
        string ReadString();

        /// <summary>
        /// Reads one packet and stores its bytes in a byte array.
        /// </summary>
        /// <param name="maxTransferBytes"></param>
        /// <param name="data"></param>
        /// <param name="bytesRead"></param>
        bool ReadOnePacket(uint maxTransferBytes, ref byte[] data, ref uint bytesRead);

        /// <summary>
        /// Reads an entire packet.
        /// </summary>
        /// <param name="data"></param>
        uint ReadPacket(ref string data);
        
        /// <summary>
        /// Sends the data to the sensor device.
        /// </summary>
        /// <param name="dataToSend"></param>
        bool Write(byte[] dataToSend);

        /// <summary>
        /// Sends the data to the sensor device.
        /// </summary>
        /// <param name="dataToSend"></param>
        bool Write(string dataToSend);

        /// <summary>
        /// Sends the data to the sensor device, including a line-ending character at the end of the command.
        /// </summary>
        /// <param name="dataToSend"></param>
        bool WriteLine(string dataToSend);

        /// <summary>
        /// Scans the USB device pathnames and returns the list of matching pathnames.
        /// </summary>
        /// <param name="devicePathName"></param>
        bool Find(ref List<string> devicePathName);

        /// <summary>
        /// Queries the next entry of the sensor's error queue.
        /// </summary>
        string ReadSystemError();

        #endregion
    }
}
