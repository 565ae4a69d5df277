/*
 * Keeps a list of ResponseTableBitField arrays, reachable by int index, by foreach through the
 * GetEnumerator pattern, and by Count. ClearAllFields resets every field in every array. The list
 * starts empty and is stored and restored under the single key BitList.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

using BrireZo;

namespace AC_MiddleTier.Impl
{
    [Serializable]
    class ResponseTableBitFieldCollection
    {
        private List<ResponseTableBitField[]> bitList;

        public ResponseTableBitFieldCollection()
        {
            BitList = new List<ResponseTableBitField[]>(2);
        }

        protected ResponseTableBitFieldCollection(SerializationInfo info, StreamingContext context)
        {
            try
            {
                bitList = (List<ResponseTableBitField[]>)info.GetValue("BitList", typeof(List<ResponseTableBitField[]>));
            }
            catch (Exception e)
            {
                MtELWrapper.WriteErrorToEventLog("Error in serialization of ResponseTableBitField", e);
                throw e;
            }
        }

        public void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            try
            {
                info.AddValue("BitList", bitList);
            }
            catch (Exception e)
            {
                MtELWrapper.WriteErrorToEventLog("Error in GetObjectData of ResponseTableBitField", e);
                throw e;
            }
        }

        internal List<ResponseTableBitField[]> BitList
        {
            get { return bitList; }
            set { bitList = value; }
        }

        /// <summary>
        /// The key is unboxed to int, so it must be a boxed int or an int-based enum. Any other
        /// type throws InvalidCastException, and an index outside the list throws
        /// ArgumentOutOfRangeException.
        /// </summary>
        public ResponseTableBitField[] this[Object key]
        {
            get { return BitList[(int)key]; }
            set { BitList[(int)key] = value; }
        }

        public IEnumerator<ResponseTableBitField[]> GetEnumerator()
        {
            return this.BitList.GetEnumerator();
        }

        public int Count
        {
            get
            {
                return this.BitList.Count;
            }
        }

        /// <summary>
        /// Indexing r[i] changes the struct inside the array in place; a copy taken through a
        /// foreach over r would be cleared while the array stayed unchanged.
        /// </summary>
        public void ClearAllFields()
        {
            foreach (ResponseTableBitField[] r in this.BitList)
            {
                for (int i = 0; i < r.Length; i++)
                {
                    r[i].ClearField();
                }
            }
        }
    }
}
