/*
 * Keeps seven tables of unsigned register values for source initialization: three frequency tables
 * and four VCXO tables. Every table is built up front with TableSize entries, and callers edit
 * entries in place through the indexers. Editing values alone reaches no hardware:
 * WriteTableToHardware only flags channel 1's action object and calls SettingChanges.
 */
using System;
using System.Collections.Generic;

using AC_MiddleTier.Impl.ActionClass;
using AC_MiddleTierPublic;

namespace AC_MiddleTier.Impl
{
    /// <summary>
    /// The source initialization tables of troubleshooting mode: three frequency tables and four
    /// VCXO tables of register values, sent to the DSP by channel 1's action class
    /// (SendTBSInitFreqTableConfig).
    /// </summary>
    internal class TSSrcInitializationControl : ITSSrcInitializationControl
    {
        private readonly IITroubleShooting parent;
        private readonly FreqTableSet freqTables = new FreqTableSet();
        private readonly VCXOTableSet vcxoTables = new VCXOTableSet();

        public TSSrcInitializationControl(IITroubleShooting parent)
        {
            this.parent = parent;
        }

        public IFreqTableSrcInitializationCollection FreqTables
        {
            get { return freqTables; }
        }

        public IVCXOSrcInitializationCollection VCXOTables
        {
            get { return vcxoTables; }
        }

        public void WriteTableToHardware()
        {
            // Always channel 1's TrActionObj, whatever channel the caller is working on.
            IIActionClass action = parent.SysCtrl.ActionCollectionInstance[MTEnum.ChannelEnum.Ch1].TrActionObj;
            // The flag is set first so it is already pending when SettingChanges runs.
            action.ActionFlag.SetOn(ActionBitField.Flag.SendTBSInitFreqTableConfig);
            action.SettingChanges();
        }

        /// <summary>
        /// The number of register values in each table.
        /// </summary>
        internal const int TableSize = 16;

        private class SrcValue : ISrcInitializationValue
        {
            public uint Value { get; set; }
        }

        private class Table : ISrcInitializationCollection
        {
            private readonly List<ISrcInitializationValue> values = new List<ISrcInitializationValue>();

            public Table()
            {
                // Each entry is a fresh SrcValue whose Value starts at 0, so keys 0 to 15 never
                // return null; any other key throws from the List indexer.
                for (int i = 0; i < TableSize; i++)
                {
                    values.Add(new SrcValue());
                }
            }

            public ISrcInitializationValue this[int key]
            {
                get { return values[key]; }
            }

            public IEnumerator<ISrcInitializationValue> GetEnumerator()
            {
                return values.GetEnumerator();
            }

            public int Count
            {
                get { return values.Count; }
            }
        }

        private class FreqTableSet : IFreqTableSrcInitializationCollection
        {
            /// <summary>
            /// The enum is cast to int for the index, so its values must be 0, 1 and 2; any other
            /// value throws from the list.
            /// </summary>
            private readonly List<ISrcInitializationCollection> tables = new List<ISrcInitializationCollection> { new Table(), new Table(), new Table() };

            public ISrcInitializationCollection this[MTEnum.FreqTableSrcInitEnum key]
            {
                get { return tables[(int)key]; }
            }

            public IEnumerator<ISrcInitializationCollection> GetEnumerator()
            {
                return tables.GetEnumerator();
            }
        }

        private class VCXOTableSet : IVCXOSrcInitializationCollection
        {
            /// <summary>
            /// Same scheme with four tables, so the VCXO enum values must be 0 to 3.
            /// </summary>
            private readonly List<ISrcInitializationCollection> tables = new List<ISrcInitializationCollection> { new Table(), new Table(), new Table(), new Table() };

            public ISrcInitializationCollection this[MTEnum.VCXOTableSrcInitEnum key]
            {
                get { return tables[(int)key]; }
            }

            public IEnumerator<ISrcInitializationCollection> GetEnumerator()
            {
                return tables.GetEnumerator();
            }
        }
    }
}
