/*
 * Accepts raw pulse trace data, as jagged byte arrays, for one channel.
 */
using System;

namespace AC_MiddleTierPublic
{
    public interface IDspInterfaceClass{
        void SetRawPulseData(Byte[][] traceMessage, MTEnum.ChannelEnum ch);
    }
}
