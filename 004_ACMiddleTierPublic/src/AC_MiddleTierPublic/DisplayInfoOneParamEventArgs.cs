/*
 * Adds display details to the single value held by OneParamEventArg<T>: a status type, an info
 * type and a text message. Arg1's setter is internal, but these three have public setters, so any
 * handler can change them after the event is raised.
 */
namespace AC_MiddleTierPublic
{
    public class DisplayInfoOneParamEventArgs<T> : OneParamEventArg<T>
    {
        MTEnum.DisplayInfoType infoType = MTEnum.DisplayInfoType.Info;
        MTEnum.DspStatusType statusType;
        string msg = "";

        public string Msg
        {
            get { return msg; }
            set { msg = value; }
        }
        public MTEnum.DisplayInfoType DisplayInfoType
        {
            get { return infoType; }
            set { infoType = value; }
        }
        public MTEnum.DspStatusType StatusType
        {
            get { return statusType; }
            set { statusType = value; }
        }
        public DisplayInfoOneParamEventArgs(T arg1, MTEnum.DspStatusType statusType, MTEnum.DisplayInfoType infoType)
            : base(arg1)
        {
            this.statusType = statusType;
            this.infoType = infoType;
        }
        /// <summary>
        /// Also sets Msg, which the three-argument form leaves at its initial value.
        /// </summary>
        public DisplayInfoOneParamEventArgs(T arg1, MTEnum.DspStatusType statusType, MTEnum.DisplayInfoType infoType, string msg)
            : base(arg1)
        {
            this.statusType = statusType;
            this.infoType = infoType;
            this.msg = msg;
        }
    }
}
