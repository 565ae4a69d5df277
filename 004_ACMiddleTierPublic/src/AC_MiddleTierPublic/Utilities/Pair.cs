/*
 * Holds two values of independent types in mutable properties and can be serialized with them.
 */
namespace AC_MiddleTierPublic.Utilities
{
    using System;

    /// <summary>
    /// Simple container holding two related values.
    /// </summary>
    [Serializable]
    public class Pair<T, U>
    {
        private T _first;

        private U _second;

        /// <summary>
        /// Leaves both values at their type defaults, null for reference types, until they are set.
        /// </summary>
        public Pair()
        {
        }

        public Pair(T first, U second)
        {
            _first = first;
            _second = second;
        }

        public T First
        {
            get { return _first; }
            set { _first = value; }
        }

        public U Second
        {
            get { return _second; }
            set { _second = value; }
        }
    }
}
