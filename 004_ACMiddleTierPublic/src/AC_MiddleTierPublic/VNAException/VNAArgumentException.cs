/*
 * An ArgumentException that also carries an ExceptionEnum code. Both constructors store the code;
 * one also passes a parameter name to the base class.
 */
using System;

namespace AC_MiddleTierPublic.VNAException
{
    public class VNAArgumentException : ArgumentException
    {
        public VNAArgumentException(ExceptionEnum ErrorCode, string message, string paramName) : base(message, paramName)
        {
            errorCode = ErrorCode;
        }

        private ExceptionEnum errorCode;
        /// <summary>
        /// Unlike the other VNA exceptions, this code can be changed after construction.
        /// </summary>
        public ExceptionEnum ErrorCode
        {
            get { return errorCode; }
            set { errorCode = value; }
        }

        public VNAArgumentException(ExceptionEnum ErrorCode, string message) : base(message)
        {
            errorCode = ErrorCode;
        }
    }
}
