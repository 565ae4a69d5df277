/*
 * Keeps instrument configurations in a dictionary keyed by handle string. The constructor seeds
 * one default configuration under "00000000", matching that configuration's own default handle.
 * Add creates a configuration whose handle is the key, but only when the key is absent, so
 * repeated adds keep the first entry. Remove ignores missing keys.
 */
using System.Collections.Generic;
using AC_MiddleTierPublic;
namespace AC_MiddleTier.Impl
{
    internal class InstrumentConfigurationCollection : IInstrumentConfigurationCollection
    {
        internal InstrumentConfigurationCollection()
        {
            instrumentCollection = new Dictionary<string, IInstrumentConfiguration>();
            IInstrumentConfiguration temp = new InstrumentConfiguration();
            instrumentCollection.Add("00000000", temp);
        }

        private Dictionary<string, IInstrumentConfiguration> instrumentCollection;
        public Dictionary<string, IInstrumentConfiguration> InstrumentCollection
        {
            get { return instrumentCollection; }
            set { instrumentCollection = value; }
        }

        public Dictionary<string, IInstrumentConfiguration>.Enumerator GetEnumerator()
        { return InstrumentCollection.GetEnumerator(); }

        /// <summary>
        /// The getter throws KeyNotFoundException for an unknown key; the setter inserts or
        /// overwrites without Add's check, so the stored configuration's Handle need not match the
        /// key.
        /// </summary>
        public IInstrumentConfiguration this[string key] 
        {
            get { return InstrumentCollection[key]; }
            set { InstrumentCollection[key] = value; }
        }

        public bool Contains(string key)
        { return InstrumentCollection.ContainsKey(key);}

        public void Add(string key) 
        {
            if (!InstrumentCollection.ContainsKey(key))
            {
                IInstrumentConfiguration instrument = new InstrumentConfiguration(key);
                instrumentCollection.Add(key,instrument);
            }
        }

        public void Remove(string key)
        {
            if (InstrumentCollection.ContainsKey(key))
            {
                InstrumentCollection.Remove(key);
            }
        }
    }
}
