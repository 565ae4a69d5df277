using System;
using System.Collections.Generic;
using System.Text;
using CenterSpace.NMath.Core;
using static AC_MiddleTierPublic.MTEnum;
using AC_MiddleTierPublic.PostProcessing.Calibration;

namespace AC_MiddleTier.Impl.PostProcessing
{
    /// <summary>
    /// Holds the thru S11, S12, S21 and S22 read from a two-port parameter file.
    /// </summary>
    internal class ThruCharacterization : IDisposable
    {
        #region Private member data
        private DoubleComplexVector _s11;
        private DoubleComplexVector _s12;
        private DoubleComplexVector _s21;
        private DoubleComplexVector _s22;
        private string _strS2pFile = string.Empty;
        private IMTS2PData _s2pData = null;
        private double _NumPoints;
        private List<double> _FrequencyList;
        #endregion Private member data


        public ThruCharacterization(string strS2PFile)
        {
            _s11 = new DoubleComplexVector();
            _s12 = new DoubleComplexVector();
            _s21 = new DoubleComplexVector();
            _s22 = new DoubleComplexVector();
            _strS2pFile = strS2PFile;
            // The file is read in the constructor, so a bad path fails here. The frequency list
            // and point count are available at once, but the S vectors stay empty until ProcessS2P
            // runs.
            _s2pData = new Calibration.MTS2PData(_strS2pFile);
            _FrequencyList = _s2pData.FreqList;
            _NumPoints = _s2pData.NumPoints;
        }

        
        // One place to access the data from this class --
        public List<double> FrequencyList
        {
            get { return _FrequencyList; }
        }

        // One place to access the data from this class --
        public double NumPoints
        {
            get { return _NumPoints; }
            // Setting this changes only the stored count, not the frequency list or the vectors.
            set { _NumPoints = value; }
        }

        // One place to access the data from this class --
        public DoubleComplexVector ThruS11
        {
            get { return _s11; }
        }

        // One place to access the data from this class --
        public DoubleComplexVector ThruS12
        {
            get { return _s12; }
        }

        
        // One place to access the data from this class --
        public DoubleComplexVector ThruS21
        {
            get { return _s21; }
        }

        
        // One place to access the data from this class --
        public DoubleComplexVector ThruS22
        {
            get { return _s22; }
        }

        
        #region Private helper methods
        // Copies the contents of a stdlib List<FloatComplex> to 
        // a NMath.Core.DoubleComplexVector.
        private void Convert(List<FloatComplex> from, ref DoubleComplexVector to)
        {
            // If the source list is null, the target vector is left unchanged.
            if (null != from && null != to)
            {
                foreach (FloatComplex sParam in from)
                {
                    // Just use the T.append() method.
                    to.Append((DoubleComplex)sParam);
                }
            }
        }
        #endregion Private helper methods


        /// <summary>
        /// Extracts the info from the S2p file using the helper class MtS2pData
        /// </summary>
        public void ProcessS2P()
        {
            // Calling this twice appends the file data a second time, so each vector then holds
            // twice the number of points.
            try
            {
                // Use the private helper to copy to the NMath data structures.
                Convert(_s2pData.S11, ref _s11);
                Convert(_s2pData.S12, ref _s12);
                Convert(_s2pData.S21, ref _s21);
                Convert(_s2pData.S22, ref _s22);
            }
            catch (Exception)
            {
                throw;
            }
        }

        #region Stuff IDisposable to throw it away

        public void GetFrequencyList(ref List<double> freqList)
        {
            // Hands back the same list object, not a copy, so changes made by the caller are seen
            // here.
            freqList = _FrequencyList;

        }

        public void GetNumPoints(ref double numPoints)
        {
            numPoints = _NumPoints;
            
        }
        #endregion // Stuff IDisposable
        void IDisposable.Dispose()
        {
            // Dispose throws, so a using block on this class ends with an exception.
            throw new Exception("The method or operation is not implemented.");
        }
    }
}
