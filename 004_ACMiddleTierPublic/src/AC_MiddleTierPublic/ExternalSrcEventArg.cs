/*
 * Payload for an external-source event: a value of type T plus the ExtSrcEnum source. Channel and
 * application come from ThreeParamEventArgs<T>.
 */
namespace AC_MiddleTierPublic
{
    public class ExternalSrcEventArg<T> : ThreeParamEventArgs<T>
    {
        private MTEnum.ExtSrcEnum srcNum;

        public MTEnum.ExtSrcEnum SrcNum
        {
            get { return srcNum; }
            internal set { srcNum = value; }
        }
        public ExternalSrcEventArg(T arg1, MTEnum.ExtSrcEnum num, MTEnum.ChannelEnum arg2, MTEnum.ApplicationEnum arg3)
            : base(arg1, arg2, arg3)
        {
            this.SrcNum = num;
        }

        /// <summary>
        /// Channel and application keep their enum zero values here.
        /// </summary>
        public ExternalSrcEventArg(T arg1, MTEnum.ExtSrcEnum num)
            : base(arg1)
        {
            this.SrcNum = num;
        }
    }
}
