using AC_MiddleTierPublic.Utilities;

namespace AC_MiddleTier.Impl
{
    /// <summary>
    /// The lock error and measurement bits the middle tier keeps in a uint: the public API's
    /// UIntBitFieldClass under the name the middle tier's callers use.
    /// </summary>
    public class BitFieldClass : UIntBitFieldClass
    {
        public BitFieldClass(Flag flg)
            : base(flg)
        {
        }

        public BitFieldClass(uint flg)
            : base(flg)
        {
        }
    }
}
