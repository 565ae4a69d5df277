/*
 * Read-only access to a time-system query object and its configuration center, plus a check for a
 * pending acknowledgement.
 */
using System.Runtime.InteropServices;
using AC_IntCommonInterfaces;

namespace AC_Ham
{
    public interface IDspSystemChannel
    {

        /// <summary>
        /// 舱综合显控处理器
        /// </summary>
        IDspTbsQuery TbsQuery
        {
            get;
        }

        /// <summary>
        /// 舱综合显控处理器时统配置中心
        /// </summary>
        IDspTbsConfig TbsConfig
        {
            get;
        }

        /// <summary>
        /// The bool crosses native interop as a single byte.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        bool GetAckDspPendingState();

    }
}
