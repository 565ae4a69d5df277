/*
 * Callback type handed a completed packet's raw bytes as a managed array.
 */
namespace AC_Ham
{
    internal delegate void ReceiveCompletePacketCallBack(byte[] rawData);
}
