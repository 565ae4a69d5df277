/*
 * Declares a lock-failure record with point number, failure fields, a timestamp, a read-only
 * any-error flag and a read-only message.
 */
using System;

namespace AC_MiddleTierPublic
{
    public interface IVesuviusLockedError
    {
        UInt16 PointNumber { get; set; }
        UInt16 LockFail { get; set; }
        UInt32 LockFailStatus { get; set; }
        DateTime Time { get; set; }
        bool IsAnyError { get; }
        string Message { get; }
    }
}
