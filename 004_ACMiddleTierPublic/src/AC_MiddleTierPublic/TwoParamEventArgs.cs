/*
 * Pairs two values, possibly of different types, for an event. The constructor takes them in
 * order, and the internal setters keep them read-only outside this assembly.
 */
using System;

namespace AC_MiddleTierPublic
{
    /// <summary>
    /// Wraps two values of independent types.
    /// </summary>
    public class TwoParamEventArgs<T,S> : EventArgs
    {
        T paramArg1;
        S paramArg2;
        
        public S Arg2
        {
            get { return paramArg2; }
            internal set { paramArg2 = value; }
        }
        public T Arg1
        {
            get { return paramArg1; }
            internal set { paramArg1 = value; }
        }
        public TwoParamEventArgs(T arg1, S arg2)
        {
            paramArg1 = arg1;
            paramArg2 = arg2;
        }
    }
}
