/*
 * State contract that takes raw packet data through an unmanaged byte pointer.
 */
using AC_DspTypes;

namespace AC_Ham
{
    /// <summary>
    /// 包接收状态接口类
    /// </summary>
    internal interface IReceivePacketState
    {
        unsafe void Receive(byte* rawData);
    }
}
