/*
 * Generic payload of three independently typed values, all set by the constructor and exposed as
 * Arg1 to Arg3 with internal setters.
 */
using System;

namespace AC_MiddleTierPublic
{
    /// <summary>
    /// This type is separate from ThreeParamEventArgs&lt;T&gt;: C# tells the two apart by
    /// type-parameter count, and neither converts to the other.
    /// </summary>
    public class ThreeParamEventArgs<T, S, U> : EventArgs
    {
        T paramArg1;
        S paramArg2;
        U paramArg3;

        public U Arg3
        {
            get { return paramArg3; }
            internal set { paramArg3 = value; }
        }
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
        public ThreeParamEventArgs(T arg1, S arg2, U arg3)
        {
            paramArg1 = arg1;
            paramArg2 = arg2;
            paramArg3 = arg3;
        }
    }
}
