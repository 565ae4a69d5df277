/*
 * A characterization data set and its file handling. It holds header fields, a frequency grid and
 * one DoubleComplexVector per standard: three loads, an open and a short, each in L and R forms,
 * plus four thru groups of four vectors. Calls read and load files and read a serial number from a
 * named file. Output is written either as a whole file to a target or in parts, with separate
 * calls for the header from a frequency list, standard data by name, and closing the file.
 */
using System.Collections.Generic;
using CenterSpace.NMath.Core;

namespace AC_MiddleTierPublic.Utilities
{
    public interface ICharacterization
    {
        string version { set; get; }
        string serialnum { set; get; }
        /// <summary>
        /// startf, stopf, deltaf and numpoints sit beside the frequencies list, and nothing in the
        /// interface ties them together.
        /// </summary>
        double startf { set; get; }
        double stopf { set; get; }
        double deltaf { set; get; }
        int numpoints { set; get; }
        List<double> frequencies { set; get; }
        DoubleComplexVector Load1L { set; get; }
        DoubleComplexVector Load1R { set; get; }
        DoubleComplexVector OpenL { set; get; }
        DoubleComplexVector OpenR { set; get; }
        DoubleComplexVector ShortL { set; get; }
        DoubleComplexVector ShortR { set; get; }
        DoubleComplexVector Thru111 { set; get; }
        DoubleComplexVector Thru112 { set; get; }
        DoubleComplexVector Thru121 { set; get; }
        DoubleComplexVector Thru122 { set; get; }
        DoubleComplexVector Load2L { set; get; }
        DoubleComplexVector Load2R { set; get; }
        DoubleComplexVector Load3L { set; get; }
        DoubleComplexVector Load3R { set; get; }
        DoubleComplexVector Thru211 { set; get; }
        DoubleComplexVector Thru212 { set; get; }
        DoubleComplexVector Thru221 { set; get; }
        DoubleComplexVector Thru222 { set; get; }

        DoubleComplexVector Thru311 { set; get; }
        DoubleComplexVector Thru312 { set; get; }
        DoubleComplexVector Thru321 { set; get; }
        DoubleComplexVector Thru322 { set; get; }

        DoubleComplexVector Thru411 { set; get; }
        DoubleComplexVector Thru412 { set; get; }
        DoubleComplexVector Thru421 { set; get; }
        DoubleComplexVector Thru422 { set; get; }
        bool readacd();
        bool readHeaderInfo();
        string readSerialNum(string filename);
        bool LoadCharacterizationFile(string filename);
        bool WriteCharacterizationFile(string target);
        bool writeacdheader(List<double> frequencies);
        /// <summary>
        /// Standard data comes in as single-precision FloatComplex values, while the properties
        /// hold double-precision vectors.
        /// </summary>
        bool writestandarddata(string stdname, List<FloatComplex> acdsparam);
        bool closeacdfile();

    }
}
