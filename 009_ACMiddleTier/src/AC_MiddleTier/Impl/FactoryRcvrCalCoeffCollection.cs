/*
 * Keeps one FactoryRcvrCalCoeff per attenuator step in a list whose position equals the step's
 * numeric value. The list exists only after CreateCoefficientTable builds it or deserialization
 * restores it. CopyCoefficient rebuilds the table and then copies another collection's coefficient
 * values into it step by step. The owning FactoryRcvrCal supplies the receiver port and the
 * channel. Serialization stores only the list.
 */
using System;
using System.Collections;
using System.Diagnostics.CodeAnalysis;

using AC_MiddleTierPublic;
using static AC_MiddleTierPublic.MTEnum;
using System.Collections.Generic;
using System.Runtime.Serialization;


namespace AC_MiddleTier.Impl
{
    [Serializable]
    [SuppressMessage("AldaVik.Standard.Global", "AC0016:V2 Class design rule", Justification = "This class is the underlying controller of the collection.")]
    [SuppressMessage("AldaVik.Standard.Publishable", "AC0015:V2 Class design rule", Justification = "Standard.  Class implement serialization.")]
    [SuppressMessage("AldaVik.Standard.Publishable", "AC0018:V2 Class design rule", Justification = "Standard.  Customer will never use this class.")]
    internal class FactoryRcvrCalCoeffCollection : IFactoryRcvrCalCoeffCollection, ISerializable
    {
        /// <summary>
        /// Privately held reference to a strongly typed parent.
        /// </summary>
        private FactoryRcvrCal parent;

        /// <summary>
        /// Our underlying collection
        /// </summary>
        private List<IFactoryRcvrCalCoeff> coeffList;

        #region Constructors

        internal FactoryRcvrCal Parent
        {
            get { return parent; }
            set { parent = value; }
        }
        /// <summary>
        /// Class Constructor
        /// </summary>
        internal FactoryRcvrCalCoeffCollection(FactoryRcvrCal parent)
        {
            // The list is not created here, so the indexer, Count and GetEnumerator need
            // CreateCoefficientTable or deserialization to have run first.
            this.Parent = parent;  // Capture strongly typed parent.
        }

        /// <summary>
        /// Drops the parent and the list. After this, RcvrPort falls back to PORT_1, while
        /// ChannelToUse, the indexer and Count hit null references.
        /// </summary>
        internal void CleanUp()
        {
            parent = null;
            coeffList = null;
        }

        /// <summary>
        /// Serialization constructor for derivable classes.
        /// </summary>
        protected FactoryRcvrCalCoeffCollection(SerializationInfo info, StreamingContext context)
        {
            try
            {
                try
                {
                    // Only the list is restored. The parent is not serialized, so a deserialized
                    // collection has a null Parent until the Parent setter is used. A failed read
                    // leaves coeffList null and is not logged.
                    coeffList = (List<IFactoryRcvrCalCoeff>)info.GetValue("CoeffList", typeof(List<IFactoryRcvrCalCoeff>));
                }
                catch (Exception)
                {
                }
            }
            catch (Exception ex)
            {
                MtELWrapper.WriteErrorToEventLog("error in Serialization of FactoryRcvrCalCoeffCollection.",  ex);
            }
        }

        /// <summary>
        /// Required to implement ISerializable.  Supports serialization of class members.
        /// </summary>
        public void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            try
            {
                try
                {
                    info.AddValue("CoeffList", (Object)coeffList);
                }
                catch (Exception)
                {
                }
            }
            catch (Exception ex)
            {
                MtELWrapper.WriteErrorToEventLog("error in GetObjectData of FactoryRcvrCalCoeffCollection", ex);
            }
        }

        #endregion

        #region Clone collection
        /// <summary>
        /// Initialize the retained data containers from the clone
        /// data container.
        /// </summary>
        /// <param name="clone">The collection we're copying</param>
        internal void InitializeFromClone(IFactoryRcvrCalCoeffCollection clone)
        {
        }
        #endregion

        /// <summary>
        /// Used during object initialization
        /// </summary>
        internal void DefaultSetup()
        {
        }
        /// <summary>
        /// Indexer, based upon the attenuator step size passed in.
        /// </summary>
        [SuppressMessage("AldaVik.Standard.Global", "AC0014:Global.IndexerResult", Justification = "Standard Indexer.")]
        [SuppressMessage("AldaVik.Standard.Publishable", "AC0012:Public.IndexerResult", Justification = "Standard Indexer.")]
        public IFactoryRcvrCalCoeff this[AttenuationSteps key]
        {
            get
            {
                // The step's numeric value is used as the list position. This holds because
                // CreateCoefficientTable adds entries in step order starting at 0. A step past the
                // last entry makes List throw ArgumentOutOfRangeException.
                return this.coeffList[(int)key];
            }
        }

        /// <summary>
        /// Public iterator method, from base class
        /// </summary>
        public IEnumerator<IFactoryRcvrCalCoeff> GetEnumerator()
        {
            return this.coeffList.GetEnumerator();
        }

        /// <summary>
        /// Get the number of entities.
        /// </summary>
        public int Count
        {
            get { return this.coeffList.Count; }
        }
        private PortNumberEnum RcvrPort
        {
            get
            {
                // Without a parent, the receiver port falls back to PORT_1.
                if (Parent != null) return Parent.CalReceiverPort;
                return PortNumberEnum.PORT_1;
            }
        }
        internal void CreateCoefficientTable(AttenuationSteps maxSteps,
                                                           int numPoints,float dfltPwr)
        {
            // Replaces any existing table. The loop bound is inclusive, so a maxSteps with numeric
            // value 3 yields four entries, steps 0 to 3, each holding numPoints + 1 coefficients
            // with power dfltPwr.
            coeffList = new List<IFactoryRcvrCalCoeff>();
            for (AttenuationSteps ii = 0; ii <= maxSteps; ii++)
            {
                IFactoryRcvrCalCoeff factCoeff = new FactoryRcvrCalCoeff(ii);
                ((FactoryRcvrCalCoeff)factCoeff).SetupCoeffList(numPoints,dfltPwr);
                coeffList.Add(factCoeff);
            }
        }
        internal void CopyCoefficient(IFactoryRcvrCalCoeffCollection coll,
                                                        AttenuationSteps maxSteps,float dfltPwr)
        {
            // Rebuilds at the factory receiver cal size before copying. coll must hold at least
            // maxSteps + 1 entries.
            CreateCoefficientTable(maxSteps, IntMTConstants.FactoryRcvrCalNumPoints,dfltPwr);
            // Every step's power comes out as dfltPwr; only coefficient values are taken from
            // coll, not its power or steps.
            for (AttenuationSteps  ii=0;ii<=maxSteps;ii++)
            {
                ActionClass.ActionHelper.CopyList<float>(
                    this[ii].CalCoeffList, coll[ii].CalCoeffList);
            }
        }
        public IChannel ChannelToUse 
        {
            get
            {
                // Unlike RcvrPort there is no fallback here, so Parent must be set.
                return Parent.ChannelToUse;
            }
        }
    }
}
