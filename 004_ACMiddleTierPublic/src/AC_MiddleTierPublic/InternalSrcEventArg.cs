/*
 * Has the same shape as the external-source payload but is keyed by IntSrcEnum: a value of type T,
 * the internal source, and the channel and application held by ThreeParamEventArgs<T>.
 */
namespace AC_MiddleTierPublic
{
    public class InternalSrcEventArg<T> : ThreeParamEventArgs<T>
    {
        private MTEnum.IntSrcEnum srcNum;

        public MTEnum.IntSrcEnum SrcNum
        {
            get { return srcNum; }
            internal set { srcNum = value; }
        }
        public InternalSrcEventArg(T arg1, MTEnum.IntSrcEnum num, MTEnum.ChannelEnum arg2, MTEnum.ApplicationEnum arg3)
            : base(arg1, arg2, arg3)
        {
            this.SrcNum = num;
        }
        /// <summary>
        /// Only the value and source are set, so channel and application keep their zero values.
        /// </summary>
        public InternalSrcEventArg(T arg1, MTEnum.IntSrcEnum num)
            : base(arg1)
        {
            this.SrcNum = num;
        }
    }
}
