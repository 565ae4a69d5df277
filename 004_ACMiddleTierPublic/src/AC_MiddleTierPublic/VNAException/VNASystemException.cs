/*
 * A SystemException that carries an ExceptionEnum code, set only by the constructor and read
 * through ErrorCode.
 */
using System;

namespace AC_MiddleTierPublic.VNAException
{
    public class VNASystemException : SystemException
    {
        public VNASystemException(ExceptionEnum ErrorCode, string message, string paramName) : base(message)
        {
            errorCode = ErrorCode;
        }

        private ExceptionEnum errorCode;
        public ExceptionEnum ErrorCode
        {
            get { return errorCode; }
        }
    }
}
