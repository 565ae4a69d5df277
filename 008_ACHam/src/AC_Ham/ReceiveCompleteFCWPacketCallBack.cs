/*
 * Declares the callback signature for a completed FCW packet, given as a raw byte pointer and a
 * size.
 */
namespace AC_Ham
{
    internal unsafe delegate void ReceiveCompleteFCWPacketCallBack(byte* rawData, int size);
}
