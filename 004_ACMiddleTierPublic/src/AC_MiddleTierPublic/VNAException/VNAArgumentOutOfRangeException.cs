/*
 * An ArgumentOutOfRangeException that carries an ExceptionEnum code fixed at construction. The
 * message and parameter name go to the base class.
 */
using System;

namespace AC_MiddleTierPublic.VNAException
{
    public class VNAArgumentOutOfRangeException : ArgumentOutOfRangeException
    {
        public VNAArgumentOutOfRangeException(ExceptionEnum ErrorCode, string message, string paramName) : base(message, paramName)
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
