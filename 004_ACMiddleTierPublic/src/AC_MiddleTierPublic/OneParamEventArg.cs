/*
 * Generic payload holding one value of type T; anyone can read Arg1, but only this assembly can
 * replace it.
 */
using System;

namespace AC_MiddleTierPublic
{
    public class OneParamEventArg<T> : EventArgs
    {
        T paramArg1;

        public T Arg1
        {
            get { return paramArg1;}
            internal set { paramArg1 = value;}
        }
        public OneParamEventArg(T arg1)
        {
            paramArg1 = arg1;
        }

    }
}
