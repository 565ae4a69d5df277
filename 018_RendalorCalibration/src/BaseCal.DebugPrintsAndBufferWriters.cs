/*
 * Debug helpers for BaseCal that dump intermediate calibration data to tab-separated text files in
 * a DJData folder on drive C. The data includes complex buffers, lists, matrices, root-choice
 * strings and correction factors. Every method does nothing unless DJ_DEBUG is true. When it is,
 * the method creates the folder if it is absent, opens a StreamWriter that replaces any existing
 * file of the same name, writes one row per element and closes the writer. Most writers append
 * "_2ndCall" to the file name when useSecondAdapter is true. PrintCorrectionFactor, the
 * DoubleComplexVector writeBuffer and WriteMixerLoadMatchBuffer do not, so a later call with the
 * same name overwrites the earlier file.
 */
using System;
using System.Runtime.CompilerServices;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Globalization;
using CenterSpace.NMath.Core;
using System.IO;

namespace Rendalor.Calibration {
    public partial class BaseCal
    {
        #region Enum
        /// <summary>
        /// Three modes with explicit values 0, 1 and 2; nothing in this file reads them.
        /// </summary>
        public enum CharacterizeEnum
        {
            NoCharacterize = 0,
            CharacterizeP1 = 1,
            CharacterizeP2 = 2,
        };
        #endregion
        #region	Attribute
		/// <summary>
		/// Shared complex constants for 1+0i and 0+0i. They are static but not readonly, so an
		/// assignment anywhere changes the value every BaseCal instance sees.
		/// </summary>
		public static FloatComplex OneComplex = new FloatComplex(1, 0);
        public static FloatComplex ZeroComplex = new FloatComplex(0, 0);
        #endregion
		
        #region buffer debug writing function
      
        /// <summary>
        /// Written to debug G-Root output values
        /// </summary>
        protected void PrintGRootChoice(string param, System.Collections.Generic.List<string> Q, System.Collections.Generic.List<string> result, System.Collections.Generic.List<int> degenIndexList)
        {
            // The catch below rethrows with a bare throw, so the original exception and its stack
            // trace reach the caller unchanged; the same pattern wraps every writer in this file.
            try
            {
                // param becomes the file name without extension; ".txt" is appended only when the
                // writer is opened.
                string fileName = param;
                if (DJ_DEBUG)
                {
                    // With useSecondAdapter set, a call with param "RootChoice" writes
                    // RootChoice_2ndCall.txt instead of RootChoice.txt, so the two passes land in
                    // separate files.
                    if (useSecondAdapter)
                    {
                        fileName = fileName + "_2ndCall";
                    }
                    string drive = "C:\\";
                    // The folder has to exist before the StreamWriter opens, because the writer
                    // does not create missing directories; CreateDirectory is only reached when
                    // the folder is absent.
                    if (!System.IO.Directory.Exists(drive + "DJData"))
                    {
                        System.IO.Directory.CreateDirectory(drive + "DJData");
                    }
                    string path1 = drive + "\\" + "DJData" + "\\";
                    // This StreamWriter constructor truncates an existing file, so each call
                    // writes a fresh file rather than appending to an earlier one.
                    StreamWriter DJData = new StreamWriter(path1 + fileName + ".txt");

                    // Equal counts mean each Q entry pairs with the result at the same position,
                    // so they are written as interleaved blocks headed by the 1-based index.
                    if (Q.Count == result.Count)
                    {
                        for (int i = 0; i < Q.Count; i++)
                        {
                            DJData.WriteLine(" ------RootChoice for index:   "+ (i+1).ToString(CultureInfo.InvariantCulture)+ "----------------------");
                            DJData.WriteLine(Q[i]);
                            DJData.WriteLine(result[i]);
                        }
                    }
                    else
                    {
                        // With unequal counts, every Q entry is written, followed by its result
                        // only when one exists at that position; then all results are written
                        // again in their own blocks. Example: 3 Q entries and 2 results give
                        // blocks 1 and 2 with a result, block 3 without one, then "result for
                        // index" 1 and 2.
                        for (int i = 0; i < Q.Count; i++)
                        {
                            DJData.WriteLine(" ------RootChoice for index:   " + (i + 1).ToString(CultureInfo.InvariantCulture));
                            DJData.WriteLine(Q[i]);
                            if (i < result.Count)
                            {
                                DJData.WriteLine(result[i]);
                            }
                        }
                        for (int i = 0; i < result.Count; i++)
                        {
                            DJData.WriteLine(" ------result for index:   " + (i + 1).ToString(CultureInfo.InvariantCulture));
                            DJData.WriteLine(result[i]);
                        }
                    }

                    // The degenerate index list follows as zero-based position and value pairs; an
                    // empty list writes just this header.
                    DJData.WriteLine("------------DegenIndexList---------");
                    for(int i=0;i<degenIndexList.Count;i++)
                    {
                        DJData.WriteLine("{0}\t{1}", i, degenIndexList[i].ToString(CultureInfo.InvariantCulture));
                    }

                    // Closing flushes the buffered lines to disk; until then, some written rows
                    // may not yet be in the file.
                    DJData.Close();
                }

            }
            catch (System.Exception)
            {
                throw;
            }
        }
        /// <summary>
        /// Written to debug EigSqr1 output values
        /// sum1, sum2, numBBList
        /// </summary>
        protected void PrintEigSqr1(string param, IDictionary<string,DoubleComplex> ComplexDic,
                                    IDictionary<String, Double> DoubleDic, 
                                    IDictionary<String, DoubleComplexMatrix> ComplexMatDic,
                                    DoubleComplexMatrix bb)
        {
            try
            {
                string fileName = param;
                if (DJ_DEBUG)
                {
                    if (useSecondAdapter)
                    {
                        fileName = fileName + "_2ndCall";
                    }
                    string drive = "C:\\";
                    if (!System.IO.Directory.Exists(drive + "DJData"))
                    {
                        System.IO.Directory.CreateDirectory(drive + "DJData");
                    }
                    string path1 = drive + "\\" + "DJData" + "\\";
                    StreamWriter DJData = new StreamWriter(path1 + fileName + ".txt");
                    
                    // Each dictionary is written in its own enumeration order. Complex scalars
                    // come first, then doubles formatted with the invariant culture, then matrices
                    // in their default string form.
                    foreach (var pair in ComplexDic)
                    {
                        // DoubleComplex values use their own ToString, so unlike the double
                        // entries below, their number format is not pinned to the invariant
                        // culture.
                        DJData.WriteLine(pair.Key + " : " + pair.Value.ToString());               
                    }
                    foreach (var pair in DoubleDic)
                    {
                        DJData.WriteLine(pair.Key + " : " + pair.Value.ToString(CultureInfo.InvariantCulture));
                    }                  
                    foreach (var pair in ComplexMatDic)
                    {
                        DJData.WriteLine(pair.Key + " : " + pair.Value);
                    }
                    // bb is always written last, after all three dictionaries, even when they are
                    // empty.
                    DJData.WriteLine("BB value: " + bb);
                    DJData.Close();
                }

            }
            catch (System.Exception)
            {
                throw;
            }
        }
        /// <summary>
        /// Write correction factor
        /// </summary>
        protected void PrintCorrectionFactor(string param, System.Collections.Generic.List<double> rcvrFreq, System.Collections.Generic.List<double> correctionFactor)
        {
            try
            {
                string fileName = param;
                if (DJ_DEBUG)
                {
                    string drive = "C:\\";
                    if (!System.IO.Directory.Exists(drive + "DJData"))
                    {
                        System.IO.Directory.CreateDirectory(drive + "DJData");
                    }
                    string path1 = drive + "\\" + "DJData" + "\\";
                    StreamWriter DJData = new StreamWriter(path1 + fileName + ".txt");
                    // The row count comes from rcvrFreq alone, so correctionFactor must have at
                    // least as many entries. A shorter list makes the indexer throw partway
                    // through, after the earlier rows have been written.
                    int numSamples = rcvrFreq.Count; 

                    DJData.WriteLine("------------RcvrFreq; CorrectionFactor---------");
                    for (int i = 0; i < numSamples; i++)
                    {
                        // Values passed through a format string use the writer's format provider,
                        // which defaults to the current culture. The decimal separator can
                        // therefore differ from the invariant-formatted lines in PrintGRootChoice
                        // and PrintEigSqr1.
                        DJData.WriteLine("{0}\t{1}\t{2}", i, rcvrFreq[i], correctionFactor[i]);
                    }

                    DJData.Close();
                }

            }
            catch (System.Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Writes one row per element: zero-based index, real part and imaginary part,
        /// tab-separated. An empty array still creates an empty file.
        /// </summary>
        protected void writeBuffer(string param, DoubleComplex[] data)
        {
            try
            {
                string fileName = param;
                if (DJ_DEBUG)
                {
                    if (useSecondAdapter)
                    {
                        fileName = fileName + "_2ndCall";
                    }
                    string drive = "C:\\";
                    if (!System.IO.Directory.Exists(drive + "DJData"))
                    {
                        System.IO.Directory.CreateDirectory(drive + "DJData");
                    }
                    string path1 = drive + "\\" + "DJData" + "\\";
                    StreamWriter DJData = new StreamWriter(path1 + fileName + ".txt");
                    int numSamples = data.Length;
                   
                    for (int i = 0; i < numSamples; i++)
                    {
                        DJData.WriteLine("{0}\t{1}\t{2}", i, data[i].Real, data[i].Imag);
                    }
                
                    DJData.Close();
                }

            }
            catch (System.Exception)
            {
                throw;
            }

        }

        // function for debugging CommonAppLib method round trip
        protected void writeBuffer(string param, DoubleComplexVector data)
        {
            try
            {
                // Unlike the array overload, this one ignores useSecondAdapter, so both passes
                // write to the same file name and the later call overwrites the earlier.
                string fileName = param;
                if (DJ_DEBUG)
                {
                  
                    string drive = "C:\\";
                    if (!System.IO.Directory.Exists(drive + "DJData"))
                    {
                        System.IO.Directory.CreateDirectory(drive + "DJData");
                    }
                    string path1 = drive + "\\" + "DJData" + "\\";
                    StreamWriter DJData = new StreamWriter(path1 + fileName + ".txt");
                    int numSamples = data.Length;

                    for (int i = 0; i < numSamples; i++)
                    {
                        DJData.WriteLine("{0}\t{1}\t{2}", i, data[i].Real, data[i].Imag);
                    }

                    DJData.Close();
                }

            }
            catch (System.Exception)
            {
                throw;
            }

        }

        /// <summary>
        /// debug function
        /// </summary>
        protected void WriteMixerLoadMatchBuffer(string param, DoubleComplexVector dc1, DoubleComplexVector dc2, DoubleComplexVector dc9)
        {
            try
            {
                string fileName = param;
                if (DJ_DEBUG)
                {
                    string drive = "C:\\";
                    if (!System.IO.Directory.Exists(drive + "DJData"))
                    {
                        System.IO.Directory.CreateDirectory(drive + "DJData");
                    }
                    string path1 = drive + "\\" + "DJData" + "\\";
                    StreamWriter DJData = new StreamWriter(path1 + fileName + ".txt");
                    // dc1 sets the row count, so dc2 and dc9 must be at least as long. Each row
                    // places the real and imaginary parts of all three vectors side by side,
                    // matching the column header written next.
                    int numSamples = dc1.Length;

                    DJData.WriteLine("index;     dc1.real;   dc1.imag;    dc2.real;    dc2.imag;      dc9.real;     dc9.Imag -----------");
                    for (int i = 0; i < numSamples; i++)
                    {
                        DJData.WriteLine("{0}\t{1}\t{2}\t{3}\t{4}\t{5}\t{6}", i, dc1[i].Real, dc1[i].Imag, dc2[i].Real, dc2[i].Imag, dc9[i].Real, dc9[i].Imag);
                    }

                    DJData.Close();
                }

            }
            catch (System.Exception)
            {
                throw;
            }
        }

        


        /// <summary>
        /// Each matrix goes on one row after its zero-based index, rendered by the NMath
        /// ToTabDelimited method.
        /// </summary>
        protected void writeBuffer(string param, List<DoubleComplexMatrix> data)
        {
            try
            {
                string fileName = param;
                if (DJ_DEBUG)
                {
                    if (useSecondAdapter)
                    {
                        fileName = fileName + "_2ndCall";
                    }
                    string drive = "C:\\";
                    if (!System.IO.Directory.Exists(drive + "DJData"))
                    {
                        System.IO.Directory.CreateDirectory(drive + "DJData");
                    }
                    string path1 = drive + "\\" + "DJData" + "\\";
                    StreamWriter DJData = new StreamWriter(path1 + fileName + ".txt");
                    int numSamples = data.Count;

                    for (int i = 0; i < numSamples; i++)
                    {
                        DJData.WriteLine("{0}\t{1}", i, data[i].ToTabDelimited());
                    }

                    DJData.Close();
                }

            }
            catch (System.Exception)
            {
                throw;
            }

        }

        /// <summary>
        /// Same layout as the array overload: index, real and imaginary parts per row, with the
        /// "_2ndCall" suffix applied when useSecondAdapter is set.
        /// </summary>
        protected void writeBuffer(string param, List<DoubleComplex> data)
        {
            try
            {
                string fileName = param;
                if (DJ_DEBUG)
                {
                    if (useSecondAdapter)
                    {
                        fileName = fileName + "_2ndCall";
                    }
                    string drive = "C:\\";
                    if (!System.IO.Directory.Exists(drive + "DJData"))
                    {
                        System.IO.Directory.CreateDirectory(drive + "DJData");
                    }
                    string path1 = drive + "\\" + "DJData" + "\\";
                    StreamWriter DJData = new StreamWriter(path1 + fileName + ".txt");
                    int numSamples = data.Count;

                    for (int i = 0; i < numSamples; i++)
                    {
                        DJData.WriteLine("{0}\t{1}\t{2}", i, data[i].Real, data[i].Imag);
                    }

                    DJData.Close();
                }

            }
            catch (System.Exception)
            {
                throw;
            }

        }

        /// <summary>
        /// Single-precision counterpart of the DoubleComplex list writer, with the same row layout
        /// and file naming.
        /// </summary>
        protected void writeBuffer(string param, List<FloatComplex> data)
        {
            try
            {
                string fileName = param;
                if (DJ_DEBUG)
                {
                    if (useSecondAdapter)
                    {
                        fileName = fileName + "_2ndCall";
                    }
                    string drive = "C:\\";
                    if (!System.IO.Directory.Exists(drive + "DJData"))
                    {
                        System.IO.Directory.CreateDirectory(drive + "DJData");
                    }
                    string path1 = drive + "\\" + "DJData" + "\\";
                    StreamWriter DJData = new StreamWriter(path1 + fileName + ".txt");
                    int numSamples = data.Count;

                    for (int i = 0; i < numSamples; i++)
                    {
                        DJData.WriteLine("{0}\t{1}\t{2}", i, data[i].Real, data[i].Imag);
                    }

                    DJData.Close();
                }

            }
            catch (System.Exception)
            {
                throw;
            }

        }

        /// <summary>
        /// Rows hold only the index and the value, because the elements are real.
        /// </summary>
        protected void writeBuffer(string param, List<double> data)
        {
            try
            {
                string fileName = param;
                if (DJ_DEBUG)
                {
                    if (useSecondAdapter)
                    {
                        fileName = fileName + "_2ndCall";
                    }
                    string drive = "C:\\";
                    if (!System.IO.Directory.Exists(drive + "DJData"))
                    {
                        System.IO.Directory.CreateDirectory(drive + "DJData");
                    }
                    string path1 = drive + "\\" + "DJData" + "\\";
                    StreamWriter DJData = new StreamWriter(path1 + fileName + ".txt");
                    int numSamples = data.Count;

                    for (int i = 0; i < numSamples; i++)
                    {
                        // The double is formatted through the writer's current-culture provider,
                        // so a value like 0.5 may be written with a comma on some systems.
                        DJData.WriteLine("{0}\t{1}", i, data[i]);
                    }

                    DJData.Close();
                }

            }
            catch (System.Exception)
            {
                throw;
            }

        }

        /// <summary>
        /// Float counterpart of the double list writer; values are likewise written through the
        /// current-culture format provider.
        /// </summary>
        protected void writeBuffer(string param, List<float> data)
        {
            try
            {
                string fileName = param;
                if (DJ_DEBUG)
                {
                    if (useSecondAdapter)
                    {
                        fileName = fileName + "_2ndCall";
                    }
                    string drive = "C:\\";
                    if (!System.IO.Directory.Exists(drive + "DJData"))
                    {
                        System.IO.Directory.CreateDirectory(drive + "DJData");
                    }
                    string path1 = drive + "\\" + "DJData" + "\\";
                    StreamWriter DJData = new StreamWriter(path1 + fileName + ".txt");
                    int numSamples = data.Count;

                    for (int i = 0; i < numSamples; i++)
                    {
                        DJData.WriteLine("{0}\t{1}", i, data[i]);
                    }

                    DJData.Close();
                }

            }
            catch (System.Exception)
            {
                throw;
            }

        }
        #endregion
    }
}
