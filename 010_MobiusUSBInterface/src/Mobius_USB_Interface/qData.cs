/*
 * Holds two per-point complex ratio arrays, q_B2 and q_B1, and stores them in a binary file.
 * SetRawTransData fills one of four raw transmission arrays per call. DoQComputations then sets
 * each q point to the 0 dB value divided by the 30 dB value. Serialize writes the point count as
 * an Int32, then four doubles per point: B2 real, B2 imaginary, B1 real, B1 imaginary. DeSerialize
 * reads that layout back and builds a new instance with fresh raw arrays.
 */
using System;
using System.IO;

namespace Mobius_USB_Interface
{
    /// <summary>
    /// The Serialize and DeSerialize methods below write their own format with BinaryWriter and do
    /// not use this attribute. NonSerialized affects only formatter-based serialization.
    /// </summary>
    [Serializable()]
    public class qData
    {
        // The non-serialized Complex arrays contain fewer points than the others since
        // they use a three point cal method.  To maintain array alignment between arrays,
        // it is necessary to flesh out the Complex arrays prior to serialization, and the
        // flesh remains for operational state to minimize time/resource usage, but they are
        // blown away and re-created upon retrieval as they are not required.

        public enum DataSParam_Gain
        {
            // NOTE: THIS ENUM IS COPIED IN PLACE FROM VNA/aVNA.DataEnum.
            // If the DataEnum is altered, it must be changed here.

            S21_0dB_GAIN = 0,
            /// <summary>
            /// These values select which raw array SetRawTransData fills.
            /// </summary>
            S12_0dB_GAIN = 1,
            S21_30dB_GAIN = 2,
            S12_30dB_GAIN = 3
        }

        /// <summary>
        /// The raw arrays are inputs to DoQComputations only, and the file never stores them.
        /// </summary>
        [NonSerialized()]
        private Complex[] S21_Complex_0dB;
        [NonSerialized()]
        private Complex[] S12_Complex_0dB;
        [NonSerialized()]
        private Complex[] S21_Complex_30dB;
        [NonSerialized()]
        private Complex[] S12_Complex_30dB;

        /// <summary>
        /// Length of every array in the object. SetRawTransData ignores input whose count differs.
        /// </summary>
        private int NumPoints;
        Complex[] q_B2;
        Complex[] q_B1;

        /// <summary>
        /// Each q point starts as real 1.0 with the imaginary part left at 0. For example,
        /// qData(801) holds 801 unity ratios until DoQComputations runs.
        /// </summary>
        public qData(int NumberOfPoints)
        {
            S21_Complex_0dB = new Complex[NumberOfPoints];
            S12_Complex_0dB = new Complex[NumberOfPoints];
            S21_Complex_30dB = new Complex[NumberOfPoints];
            S12_Complex_30dB = new Complex[NumberOfPoints];
            q_B2 = new Complex[NumberOfPoints];
            q_B1 = new Complex[NumberOfPoints];
            NumPoints = NumberOfPoints;

            for (int i = 0; i < NumPoints; i++)
            {
                q_B2[i].real = 1.0;
                q_B1[i].real = 1.0;
            }
        }

        /// <summary>
        /// Copies the inputs point by point up to the length of q_B2_in and leaves the remaining
        /// points zero. q_B1_in is read with the same index, so it must be at least as long as
        /// q_B2_in.
        /// </summary>
        public qData(int NumberOfPoints, Complex[] q_B2_in, Complex[] q_B1_in)
        {
            S21_Complex_0dB = new Complex[NumberOfPoints];
            S12_Complex_0dB = new Complex[NumberOfPoints];
            S21_Complex_30dB = new Complex[NumberOfPoints];
            S12_Complex_30dB = new Complex[NumberOfPoints];
            q_B2 = new Complex[NumberOfPoints];
            q_B1 = new Complex[NumberOfPoints];

            for (int i = 0; i < NumberOfPoints; i++)
            {
                if (i < q_B2_in.GetLength(0))
                {
                    q_B2[i] = q_B2_in[i];
                    q_B1[i] = q_B1_in[i];
                }
                else
                {
                    q_B2[i].real = 0.0;
                    q_B1[i].imaginary = 0.0;
                }
            }

            NumPoints = NumberOfPoints;
        }

        public void Serialize()
        {
            // The path name is built in using VS Make file to this name.
            Serialize("C:\\qData.out");
        }

        /// <summary>
        /// FileMode.Create overwrites an existing file. For example, 2 points give a file of 4 + 2
        /// × 32 = 68 bytes.
        /// </summary>
        public void Serialize(string pathName)
        {
            FileStream f = new FileStream(pathName, FileMode.Create);
            BinaryWriter bw = new BinaryWriter(f);
            bw.Write(NumPoints);
            for (int i = 0; i < NumPoints; i++)
            {
                bw.Write(q_B2[i].real);
                bw.Write(q_B2[i].imaginary);
                bw.Write(q_B1[i].real);
                bw.Write(q_B1[i].imaginary);
            }
            bw.Close();
        }

        static public qData DeSerialize()
        {
            // The path name is built in using VS Make file to this name.
            return DeSerialize("C:\\qData.out");
        }

        /// <summary>
        /// Returns null if the file does not exist or any exception occurs. For example, a
        /// truncated file throws EndOfStreamException and ends here.
        /// </summary>
        static public qData DeSerialize(string pathName)
        {
            qData LocalQ;
            LocalQ = null;

            try
            {

                if (File.Exists(pathName))
                {
                    FileStream f = new FileStream(pathName, FileMode.Open);
                    BinaryReader br = new BinaryReader(f);

                    // A negative count makes the array allocation throw OverflowException, which
                    // the catch turns into null.
                    int numPoints = br.ReadInt32();
                    Complex[] qB2 = new Complex[numPoints];
                    Complex[] qB1 = new Complex[numPoints];
                    for (int i = 0; i < numPoints; i++)
                    {
                        qB2[i].real = br.ReadDouble();
                        qB2[i].imaginary = br.ReadDouble();
                        qB1[i].real = br.ReadDouble();
                        qB1[i].imaginary = br.ReadDouble();
                    }
                    br.Close();

                    LocalQ = new qData(numPoints, qB2, qB1);
                    LocalQ.ReInflateClass(LocalQ.GetNumberOfPoints());
                }

            }
            catch (Exception)
            {
                LocalQ = null;
            }


            return LocalQ;
        }

        /// <summary>
        /// Copies NumPoints elements into the caller's arrays, which must hold at least that many
        /// or an IndexOutOfRangeException is thrown.
        /// </summary>
        public void GetQData(ref Complex[] q_B2_Out, ref Complex[] q_B1_Out)
        {
            for (int i = 0; i < NumPoints; i++)
            {
                q_B2_Out[i] = q_B2[i];
                q_B1_Out[i] = q_B1[i];
            }
        }

        // dReal and dImag are 801 point arrays of double representing either
        // real or imaginary components.  It is more efficient to pass by
        // reference arrays rather than pass them by value at 801 points 
        // per setting.

        public void SetRawTransData(DataSParam_Gain SParamGain, ref double[] dReal, ref double[] dImag, int NumberOfPoints)
        {
            // NumberOfPoints needed to implement indexer on returned data and determine sizeof

            if (NumberOfPoints == NumPoints)
            {
                // dReal and dImag must each hold at least NumPoints values. An enum value outside
                // the four cases changes nothing.
                switch (SParamGain)
                {
                    case DataSParam_Gain.S21_0dB_GAIN:
                        {
                            for (int i = 0; i < NumPoints; i++)
                            {
                                S21_Complex_0dB[i].real = dReal[i];
                                S21_Complex_0dB[i].imaginary = dImag[i];
                            }
                            break;
                        }
                    case DataSParam_Gain.S12_0dB_GAIN:
                        {
                            for (int i = 0; i < NumPoints; i++)
                            {
                                S12_Complex_0dB[i].real = dReal[i];
                                S12_Complex_0dB[i].imaginary = dImag[i];
                            }
                            break;
                        }
                    case DataSParam_Gain.S21_30dB_GAIN:
                        {
                            for (int i = 0; i < NumPoints; i++)
                            {
                                S21_Complex_30dB[i].real = dReal[i];
                                S21_Complex_30dB[i].imaginary = dImag[i];
                            }
                            break;
                        }
                    case DataSParam_Gain.S12_30dB_GAIN:
                        {
                            for (int i = 0; i < NumPoints; i++)
                            {
                                S12_Complex_30dB[i].real = dReal[i];
                                S12_Complex_30dB[i].imaginary = dImag[i];
                            }
                            break;
                        }
                    default:
                        break;
                }
            }
        }

        /// <summary>
        /// For each point, q_B2 is S21 at 0 dB divided by S21 at 30 dB, and q_B1 is the same ratio
        /// for S12. The whole computation is skipped when the count is 0 or any array is null.
        /// </summary>
        public void DoQComputations()
        {
            if (NumPoints != 0)
            {
                if (S21_Complex_0dB != null)
                {
                    if (S12_Complex_0dB != null)
                    {
                        if (S21_Complex_30dB != null)
                        {
                            if (S12_Complex_30dB != null)
                            {
                                if (q_B2 != null)
                                {
                                    if (q_B1 != null)
                                    {
                                        for (int i = 0; i < NumPoints; i++)
                                        {
                                            q_B2[i] = S21_Complex_0dB[i] / S21_Complex_30dB[i];
                                            q_B1[i] = S12_Complex_0dB[i] / S12_Complex_30dB[i]; ;
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
        }

        public int GetNumberOfPoints()
        {
            return NumPoints;
        }

        /// <summary>
        /// Replaces the four raw arrays with new empty ones, which drops any raw data set before. A
        /// count of 0 or less leaves them as they are.
        /// </summary>
        private void ReInflateClass(int NumberOfPoints)
        {
            if (NumberOfPoints > 0)
            {
                S21_Complex_0dB = new Complex[NumberOfPoints];
                S12_Complex_0dB = new Complex[NumberOfPoints];
                S21_Complex_30dB = new Complex[NumberOfPoints];
                S12_Complex_30dB = new Complex[NumberOfPoints];
            }
        }
    }
}
