/*
 * Declares the fields shared by both parts of RatioData, plus two teardown methods that hold
 * bufferLockObject while they empty DataBuffer.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using CenterSpace.NMath.Core;
using AC_MiddleTierPublic;
using AC_MiddleTier.Impl;
using System.Xml.Serialization;

namespace AC_MiddleTier.Impl
{
    internal partial class RatioData : IRatioData
    {

        #region Data

        private List<FloatComplex> data;

        private readonly object bufferLockObject = new object();

        private int numPoints;

        private FloatComplex dfltVal = IntMTConstants.OneComplex;

        private List<ushort> gainSetting;

        private int startIndex;

        private int stopIndex;

        private MTEnum.ValleNor m_ValleNor;

        public event EventHandler<PortRelatedParamEventArgs<IRatioData>> RatioData_ParametersSetDSPEvent;

        #endregion

        #region Constructors

        /// <summary>
        /// These constructors set only the data list; gainSetting stays unassigned and m_ValleNor
        /// keeps the enum's default value.
        /// </summary>
        public RatioData()
        {
            DataBuffer = new List<FloatComplex>(201);
            NumPoints = 201;
        }

        public RatioData(int points)
        {
            DataBuffer = new List<FloatComplex>(points);
            NumPoints = points;
        }

        #endregion

        #region IData Members


        /// <summary>
        /// Leaves DataBuffer null, and a later NumPoints assignment creates a new list.
        /// </summary>
        public void DisposeDataInterfacePoints()
        {
            // Obtain a mutually exclusive lock
            lock (bufferLockObject)
            {

                if (DataBuffer != null)
                {
                    DataBuffer.Clear();

                    DataBuffer.TrimExcess();
                    DataBuffer = null;
                }
            }
        }


        /// <summary>
        /// Keeps the list but empties it. NumPoints = 0 then finds nothing to add or remove and
        /// only resets numPoints and both indices. GainSetting is not cleared.
        /// </summary>
        public void ClearDataBuffer()
        {
            // Obtain a mutually exclusive lock
            lock (bufferLockObject)
            {

                if (DataBuffer != null)
                {
                    DataBuffer.Clear();
                    NumPoints = 0;
                    DataBuffer.TrimExcess();
                }
            }
        }
        #endregion
    }
}
