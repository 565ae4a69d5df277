/*
 * Wraps a single serializable value of any type T. The constructor sets it, and Val reads or
 * replaces it with no checks.
 */
using System;

namespace AC_MiddleTier.Impl.Validation
{
    [Serializable]
    class SegFreqValidationSpec<T>  
    {
        T val;
        public T Val
        {
            get
            {
                return val;
            }
            set
            {
                val = value;
                 
            }
        }

        public SegFreqValidationSpec(T val)
        {
            this.val = val;
        }
    }
}
