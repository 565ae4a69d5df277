using System;

namespace AC_BridgeLayer
{
    /// <summary>
    /// Carries a fixed ErrorCode of 9999, which is not among the BridgeConstants values.
    /// </summary>
    public class NotApplicableException : System.Exception
    {
        private string strMessage;

        uint errorCode = 9999;

        public UInt32 ErrorCode
        {
            get { return errorCode; }
        }
        public NotApplicableException(string str)
            : base(str)
        {
            // The text is kept in a private field and also handed to the base Exception, so Message
            // returns it.
            strMessage = str;
        }

    }
}
