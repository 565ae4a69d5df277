/*
 * Wraps a Keys value so it can act as a Hashtable key whose hash code is simply that key's int
 * value.
 */
using System.Windows.Forms;
using AC_MiddleTierPublic.Utilities;

namespace SolriFen.TextBoxComponents
{
    public  class AcceleratorKey
    {
        private Keys key_ = Keys.None;

        public AcceleratorKey()
        {
        }

        public AcceleratorKey(Keys key)
        {
            key_ = key;
        }

        public Keys Key
        {
            get
            {
                return key_;
            }
            set
            {
                key_ = value;
            }
        }

        public override int GetHashCode()
        {
            return (int)key_;
        }

        /// <summary>
        /// Compares only hash codes, so a plain boxed Keys argument with the same number counts as
        /// equal to this object.
        /// </summary>
        public override bool Equals(object obj)
        {
            if (obj.GetHashCode() == (int)key_)
                return true;
            else
                return false;
        }
    }
}
