using System;

using AC_MiddleTierPublic;

namespace AC_MiddleTier
{
    [Serializable]
    public class RootFactory
    {
        public static readonly RootFactory Instance = new RootFactory();

        /// <summary>
        /// Returns the same shared ObjectFactory for any version string.
        /// </summary>
        public IObjectFactory GetFactory(string version)
        {
            return AC_MiddleTier.Impl.ObjectFactory.Instance;
        }
    }
}
