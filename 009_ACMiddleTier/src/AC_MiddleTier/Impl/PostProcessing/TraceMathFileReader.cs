using System;
using System.Collections.Generic;
using System.Linq;
using System.IO;
using AC_MiddleTierPublic;
using CenterSpace.NMath.Core;

namespace AC_MiddleTier.Impl.PostProcessing
{
    /// <summary>
    /// This class is used by TraceMath.
    /// User selects an input file through Trace Math GUI. This file reader reads the input file and splits 
    /// the contents as required and stores it for further processing.
    ///  *.csv and *.txt input files are supported.
    ///  
    /// </summary>
    class TraceMathFileReader
    {
        #region constants

        /// <summary>
        /// A valid line in an input file should contain 3 words ,
        /// 1. Absolute input Power in dBm
        /// 2. Real part of the complex number
        /// 3. Imaginary part of the complex number
        /// </summary>
        private const int WORD_COUNT = 3;

        /// <summary>
        /// value of index of the input power in a valid split line
        /// </summary>
        private const int POWER_INDEX = 0;

        /// <summary>
        /// value of index of the real part of a complex number in a valid split line
        /// </summary>
        private const int REAL_INDEX = 1;

        /// <summary>
        /// value of index of the imaginary part of a complex number in a valid split line
        /// </summary>  
        private const int IMAGINARY_INDEX = 2;

        /// <summary>
        /// Checks whether a valid header has already been completed in the input file.
        /// In other words, it confirms whether a valid data line has been read atleast once in the input file
        /// </summary>
        bool headerComplete;

        /// <summary>
        /// delimiter used to split each line in the input file
        /// </summary>
        private char delimiter { get; set; }

        #endregion
        /// <summary>
        /// method which returns the valid number of data sets (power,real number and imaginary number) 
        /// in input file
        /// </summary>
        public int ListSize
        {
            get
            {
                if (inputPower != null)
                    return inputPower.Count;
                else
                    return 0;
            }
        }

        public List<double> InputPower
        {
            get { return inputPower; }
        }

        public List<FloatComplex> FileBuf
        {
            get { return fileBuf; }
        }

        public int InvalidLineNumber
        {
            get { return invalidLineNumber; }
        }
        /// <summary>
        /// initialize various entities.
        /// If delimiter in user selected i/p is tab then assign "tab" to delimiter; else assign ',' ;
        /// Clear all list containers used in this class
        /// headerComplete flag is initialized to false
        /// </summary>
        /// <param name="delimiterEnum"></param>
        private void initialize(MTEnum.DelimiterEnum delimiterEnum)
        {
            if (delimiterEnum == MTEnum.DelimiterEnum.Tab)
                delimiter = '\t';
            else
                delimiter = ',';
            headerComplete = false;
            // Loading again replaces earlier results instead of appending to them.
            inputPower.Clear();
            fileBuf.Clear();
            invalidLineNumber = -1;

        }

        enum LineType
        {
            InvalidLine,
            DataLine,
            HeaderLine
        }

        /// <summary>
        /// This method splits a line based on the delimiter selected by the user.
        /// The method returns the line type, if the line is a valid data line or a valid header line or an 
        ///invalid line.
        ///Conditions:
        /// 1. A valid data line contains three words, each of them a valid double.
        /// 2. A valid header line contains three words that are not all valid doubles.
        /// 3. Any other line (fewer or more than three words) is considered an invalid line.
        /// </summary>
        /// <param name="line"></param>
        /// <param name="values"></param>
        /// <returns></returns>
        private TraceMathFileReader.LineType SplitLine(string line, out List<double> values)
        {
            LineType lineType = LineType.InvalidLine;
            values = new List<double>();
            // A blank line splits into one word, so it is invalid wherever it appears in the file.
            string[] words = line.Split(delimiter);
            if (words.Length == WORD_COUNT)
            {
                // Exactly three words that do not all parse count as a header, e.g. "Power,Re,Im";
                // "-10,0.5,-0.2" is a data line and "-10,0.5" is invalid.
                lineType = LineType.HeaderLine;
                //Check all words for a numeric value
                double value;
                for (int i = 0; i < WORD_COUNT; i++)
                {
                    // TryParse uses the current culture's number format.
                    if (double.TryParse(words[i], out value))
                    {
                        values.Add(value);
                    }
                }
                if (values.Count == WORD_COUNT)
                {
                    lineType = LineType.DataLine;
                }
            }
            return lineType;
        }

        /// <summary>
        /// Stops at the first invalid line; data read before it stays in the lists. An empty file
        /// or one with only header lines gives NoDataLineFound.
        /// </summary>
        public Status LoadInputFile(string fileName, MTEnum.DelimiterEnum delimiterEnum)
        {
            Status result = Status.ReadSuccess;
            initialize(delimiterEnum);
            try
            {
                if (File.Exists(fileName))
                {
                    var lines = File.ReadAllLines(fileName);
                    if (lines.Count() == 0)
                    {
                        result = Status.NoDataLineFound;
                    }
                    else
                    {
                        for (int i = 0; i < lines.Count() && result == Status.ReadSuccess; i++)
                        {
                            string line = lines.ElementAt(i);
                            List<double> values;
                            LineType lineType = SplitLine(line, out values);
                            if (lineType == LineType.HeaderLine)
                            {
                                // Header lines are accepted only before the first data line; after
                                // it they end the read as invalid.
                                if (headerComplete)
                                {
                                    result = Status.InvalidLineFound;
                                    // One-based so it matches the line number a user sees; it
                                    // stays -1 when no line was rejected.
                                    invalidLineNumber = i + 1; // for display purpose
                                }

                            }
                            else if (lineType == LineType.DataLine)
                            {
                                headerComplete = true;
                                // Power and complex values are added together, so both lists share
                                // the same index for each data line.
                                inputPower.Add(values[POWER_INDEX]);
                                fileBuf.Add(new FloatComplex(values[REAL_INDEX], values[IMAGINARY_INDEX]));
                            }
                            else
                            {
                                result = Status.InvalidLineFound;
                                invalidLineNumber = i + 1; // for display purpose
                            }
                        }
                        if (result == Status.ReadSuccess && ListSize == 0)
                        {
                            result = Status.NoDataLineFound;
                        }
                    }
                }
                else
                {
                    result = Status.FileNotFound;
                }
            }
            catch (Exception)
            {
                // Any read failure, such as a file that cannot be opened, is reported as
                // InvalidFile.
                result = Status.InvalidFile;
            }
            return result;
        }
        public enum Status
        {
            /// <summary>
            /// Starts at 1, so the default value 0 is not a valid status.
            /// </summary>
            ReadSuccess = 1,
            FileNotFound,
            InvalidFile,
            NoDataLineFound,
            InvalidLineFound,
        }
        /// <summary>
        /// variables 
        /// </summary>
        int invalidLineNumber = -1;
        List<double> inputPower = new List<double>();
        List<FloatComplex> fileBuf = new List<FloatComplex>();
        
    }
}
