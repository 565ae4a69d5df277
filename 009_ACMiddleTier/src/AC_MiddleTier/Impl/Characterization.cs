/*
 * Loads, converts and writes characterization data kept as XML text: header values (version,
 * serial, module type, assurance flag, frequency range, point count, frequency list) followed by
 * per-standard lists of "real, imag" points. Every field lookup goes through getstrelement, which
 * reopens the file at currentacd from its start and returns the trimmed text of the first element
 * with the requested name. Because of this, the readers do not depend on element order, but each
 * lookup costs a full reopen. readacd fills the header fields, sizes every complex vector to
 * numpoints and parses only the standards that moduletype and the assurance flag select.
 * LoadCharacterizationFile stages a source file, converting binary files whose first UInt16 is 2
 * or 3 into XML, swaps it into currentacd with a temp.acd backup, and restores the backup when
 * readacd fails. Writing a new file needs writeacdheader first, then writestandarddata once per
 * standard, then closeacdfile.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using System.Windows.Forms;
using System.IO;
using System.Globalization;
using CenterSpace.NMath.Core;

using AC_MiddleTierPublic;

namespace AC_MiddleTier.Impl
{
    /// <summary>
    /// public class Characterization : would make it accessible to outside interfaces.  Whereas internal class implies something is visible only within the same program.
    /// </summary>
    internal class Characterization :
        MTObjectsWithSystemControl, AC_MiddleTierPublic.Utilities.ICharacterization
    {
        /// <summary>
        /// Version text as readacd finds it in the Version element, or the binary file's first
        /// UInt16 when a converter runs; writeacdheader ignores this field and always writes
        /// versionTH.
        /// </summary>
        private string        _version;
        public string version { set { _version = value; }
                     get { return _version; }
                   }
        /// <summary>
        /// Serial text. The binary converters store the UInt32 here as a decimal string but write
        /// it to the XML as lowercase hex, so a serial of 255 is held here as "255" while the file
        /// says "ff" until readacd re-reads it.
        /// </summary>
        private string    _serialnum;
        public string serialnum { set { _serialnum = value; }
                     get { return _serialnum; }
                   }
        /// <summary>
        /// Chooses which standards readacd parses: "Autobot" selects the A to D sets, any other
        /// value selects the L/R sets, and the three TopShelf values also add Load2, Load3 and thru
        /// sets 2 to 4.
        /// </summary>
        private string _moduletype;
        public string moduletype
        {
            set { _moduletype = value; }
            get { return _moduletype; }
        }
        /// <summary>
        /// When true, readacd also parses the four Assurance vectors; the file text is compared
        /// after ToUpper, so "True", "true" and "TRUE" all set it and any other text clears it.
        /// </summary>
        private bool       _hasassurance;
        public bool hasassurance { set { _hasassurance = value; }
                       get  { return _hasassurance; }
                     }
        /// <summary>
        /// Start, stop and step values. The readers parse them with the invariant culture, and
        /// ConvertBinaryToXML builds the whole FreqList from startf and deltaf.
        /// </summary>
        private double         _startf;
        public double startf { set { _startf = value; }
                   get { return _startf; }
                 }
        private double         _stopf;
        public double stopf { set { _stopf = value; }
                  get { return _stopf; }
                }
        private double         _deltaf;
        public double deltaf { set { _deltaf = value; }
                   get { return _deltaf; }
                 }
        /// <summary>
        /// Point count that every list must match exactly: readFreqList, readacd and
        /// convertfloatcomplex reject text whose line count differs from it, and readacd sizes
        /// every vector with it.
        /// </summary>
        private int       _numpoints;
        public int numpoints { set { _numpoints = value; }
                     get { return _numpoints; }
                   }

        /// <summary>
        /// Filled by readFreqList or readacd with one parsed value per point, in file order; it is
        /// pre-sized with zeros so that indexed assignment works.
        /// </summary>
        private List<double>  _frequencies;
        public List<double>  frequencies { set { _frequencies = value; }
                       get { return _frequencies; }
                     }    
        /// <summary>
        /// Per-point complex data for each standard. readacd replaces every one of these vectors
        /// with a new vector of length numpoints before parsing, so vectors for standards the
        /// current module type skips are never filled from the file.
        /// </summary>
        private DoubleComplexVector   _Load1L;
        public DoubleComplexVector Load1L { set { _Load1L = value; }
                            get { return _Load1L; }
                          }
        private DoubleComplexVector   _Load1R;
        public DoubleComplexVector Load1R { set { _Load1R = value; }
                            get { return _Load1R; }
                          }
        private DoubleComplexVector   _OpenL;
        public DoubleComplexVector OpenL { set { _OpenL = value; }
                           get { return _OpenL; }
                         }
        private DoubleComplexVector   _OpenR;
        public DoubleComplexVector OpenR { set { _OpenR = value; }
                           get { return _OpenR; }
                         }
        private DoubleComplexVector   _ShortL;
        public DoubleComplexVector ShortL { set { _ShortL = value; }
                            get { return _ShortL; }
                          }
        private DoubleComplexVector   _ShortR;
        public DoubleComplexVector ShortR { set { _ShortR = value; }
                            get { return _ShortR; }
                          }
        private DoubleComplexVector   _Thru111;
        public DoubleComplexVector Thru111 { set { _Thru111 = value; }
                             get { return _Thru111; }
                           }
        private DoubleComplexVector   _Thru112;
        public DoubleComplexVector Thru112 { set { _Thru112 = value; }
                             get { return _Thru112; }
                           }
        private DoubleComplexVector   _Thru121;
        public DoubleComplexVector Thru121 { set { _Thru121 = value; }
                             get { return _Thru121; }
                           }
        private DoubleComplexVector   _Thru122;
        public DoubleComplexVector Thru122 { set { _Thru122 = value; }
                             get { return _Thru122; }
                           }
        private DoubleComplexVector   _Load2L;
        public DoubleComplexVector Load2L { set { _Load2L = value; }
                            get { return _Load2L; }
                          }
        private DoubleComplexVector   _Load2R;
        public DoubleComplexVector Load2R { set { _Load2R = value; }
                            get { return _Load2R; }
                          }
        private DoubleComplexVector   _Load3L;
        public DoubleComplexVector Load3L { set { _Load3L = value; }
                            get { return _Load3L; }
                          }
        private DoubleComplexVector   _Load3R;
        public DoubleComplexVector Load3R { set { _Load3R = value; }
                            get { return _Load3R; }
                          }
        private DoubleComplexVector   _Thru211;
        public DoubleComplexVector Thru211 { set { _Thru211 = value; }
                             get { return _Thru211; }
                           }
        private DoubleComplexVector   _Thru212;
        public DoubleComplexVector Thru212 { set { _Thru212 = value; }
                             get { return _Thru212; }
                           }
        private DoubleComplexVector   _Thru221;
        public DoubleComplexVector Thru221 { set { _Thru221 = value; }
                             get { return _Thru221; }
                           }
        private DoubleComplexVector   _Thru222;
        public DoubleComplexVector Thru222 { set { _Thru222 = value; }
                             get { return _Thru222; }
                           }
        private DoubleComplexVector   _Thru311;
        public DoubleComplexVector Thru311 { set { _Thru311 = value; }
                             get { return _Thru311; }
                           }
        private DoubleComplexVector   _Thru312;
        public DoubleComplexVector Thru312 { set { _Thru312 = value; }
                             get { return _Thru312; }
                           }
        private DoubleComplexVector   _Thru321;
        public DoubleComplexVector Thru321 { set { _Thru321 = value; }
                             get { return _Thru321; }
                           }
        private DoubleComplexVector   _Thru322;
        public DoubleComplexVector Thru322 { set { _Thru322 = value; }
                             get { return _Thru322; }
                           }
        private DoubleComplexVector   _Thru411;
        public DoubleComplexVector Thru411 { set { _Thru411 = value; }
                             get { return _Thru411; }
                           }
        private DoubleComplexVector   _Thru412;
        public DoubleComplexVector Thru412 { set { _Thru412 = value; }
                             get { return _Thru412; }
                           }
        private DoubleComplexVector   _Thru421;
        public DoubleComplexVector Thru421 { set { _Thru421 = value; }
                             get { return _Thru421; }
                           }
        private DoubleComplexVector   _Thru422;
        public DoubleComplexVector Thru422 { set { _Thru422 = value; }
                             get { return _Thru422; }
                           }
        private DoubleComplexVector   _Assurance11;
        public DoubleComplexVector Assurance11 { set { _Assurance11 = value; }
                                 get { return _Assurance11; }
                               }
        private DoubleComplexVector   _Assurance12;
        public DoubleComplexVector Assurance12 { set { _Assurance12 = value; }
                                 get { return _Assurance12; }
                               }
        private DoubleComplexVector   _Assurance21;
        public DoubleComplexVector Assurance21 { set { _Assurance21 = value; }
                                 get { return _Assurance21; }
                               }
        private DoubleComplexVector   _Assurance22;
        public DoubleComplexVector Assurance22 { set { _Assurance22 = value; }
                                 get { return _Assurance22; }
                               }
        /// <summary>
        /// The A to D sets are parsed only for moduletype "Autobot". UpdateAutobotLowFreqChar edits
        /// the A and B sets inside the file and does not touch these vectors.
        /// </summary>
        private DoubleComplexVector   _LoadA;
        public DoubleComplexVector LoadA { set { _LoadA = value; }
                           get { return _LoadA; }
                         }
        private DoubleComplexVector   _LoadB;
        public DoubleComplexVector LoadB { set { _LoadB = value; }
                           get { return _LoadB; }
                         }
        private DoubleComplexVector   _LoadC;
        public DoubleComplexVector LoadC { set { _LoadC = value; }
                           get { return _LoadC; }
                         }
        private DoubleComplexVector   _LoadD;
        public DoubleComplexVector LoadD { set { _LoadD = value; }
                           get { return _LoadD; }
                         }
        private DoubleComplexVector   _OpenA;
        public DoubleComplexVector OpenA { set { _OpenA = value; }
                           get { return _OpenA; }
                         }
        private DoubleComplexVector   _OpenB;
        public DoubleComplexVector OpenB { set { _OpenB = value; }
                           get { return _OpenB; }
                         }
        private DoubleComplexVector   _OpenC;
        public DoubleComplexVector OpenC { set { _OpenC = value; }
                           get { return _OpenC; }
                         }
        private DoubleComplexVector   _OpenD;
        public DoubleComplexVector OpenD { set { _OpenD = value; }
                           get { return _OpenD; }
                         }
        private DoubleComplexVector   _ShortA;
        public DoubleComplexVector ShortA { set { _ShortA = value; }
                            get { return _ShortA; }
                          }
        private DoubleComplexVector   _ShortB;
        public DoubleComplexVector ShortB { set { _ShortB = value; }
                            get { return _ShortB; }
                          }
        private DoubleComplexVector   _ShortC;
        public DoubleComplexVector ShortC { set { _ShortC = value; }
                            get { return _ShortC; }
                          }
        private DoubleComplexVector   _ShortD;
        public DoubleComplexVector ShortD { set { _ShortD = value; }
                            get { return _ShortD; }
                          }
        /// <summary>
        /// Working file path used by getstrelement and by every writer; assigning CurrentACD
        /// redirects all later reads and writes to another file.
        /// </summary>
        private string   currentacd;
        public string CurrentACD { set { currentacd = value; } 
                                 get { return currentacd; } }    
        /// <summary>
        /// Set by readCreationTime from the root's Date and Time attributes, and by writeacdheader
        /// to the moment the header is written.
        /// </summary>
        private DateTime   createtime;
        public DateTime CreateTime { set { createtime = value; } 
                                 get { return createtime; } }

        /// <summary>
        /// Version text that writeacdheader always writes, whatever the version field holds.
        /// </summary>
        private static string versionTH = "4.00";
        /// <summary>
        /// Per-standard scale factors read from a binary file by ConvertBinaryToXML and indexed by
        /// (int)std in writeStdElement.
        /// </summary>
        private double[] re;
        private double[] im;
        /// <summary>
        /// Indexes into re and im; the order of members up to IdleS22 gives slots 0 to 15.
        /// </summary>
        private enum std
        {
            ThruS11 = 0,
            ThruS12,
            ThruS21,
            ThruS22,
            OpenS11,
            OpenS22,
            ShortS11,
            ShortS22,
            LoadS11,
            LoadS22,
            SignalS11,
            SignalS12,
            SignalS21,
            SignalS22,
            IdleS11,
            IdleS22,
            /// <summary>
            /// Restarting at 12 makes AssuS11 to AssuS22 share the values 12 to 15 with SignalS21
            /// to IdleS22, so both groups read the same re and im slots.
            /// </summary>
            AssuS11 = 12,
            AssuS12,
            AssuS21,
            AssuS22
        }

        /// <summary>
        /// Folder where LoadCharacterizationFile keeps a stored copy of each loaded file and the
        /// temp.acd backup; it ends with a backslash, so file names are appended directly.
        /// </summary>
        private string loadeddir;

        /// <summary>The exception of the last failed file operation.</summary>
        private Exception exx;

        /// <summary>
        /// Paths are joined by plain concatenation, so AutocalPath must already end with a
        /// separator for Selected.acd to land inside that folder.
        /// </summary>
        public Characterization(string AutocalPath, string DefaultData, ISystemControl sysCtrl) : base(sysCtrl)
        {
            // Sixteen slots cover the largest stdcount (16, for binary version 2) and the highest
            // enum value used, AssuS22 = 15.
            re = new double[16];
            im = new double[16];
            currentacd = AutocalPath + "Selected.acd";
            loadeddir = DefaultData + "\\AutoCal\\";
        }

        /// <summary>
        /// Reads the creation time of the current working file; see the overload for how failures
        /// are reported.
        /// </summary>
        public bool readCreationTime()
        {
            return readCreationTime(currentacd);
        }

        /// <summary>
        /// Sets CreateTime from the Date and Time attributes of the root element in charFile. It
        /// returns true only when both were read and parsed; on any failure the exception is kept
        /// in exx, CreateTime keeps its old value and the result is false.
        /// </summary>
        public bool readCreationTime(string charFile)
        {
            bool result = false;
            System.IO.FileStream fs = null;
            XmlReader myXmlReader = null;
            try
            {
                using (fs = new System.IO.FileStream(charFile, FileMode.OpenOrCreate, FileAccess.Read, FileShare.Read))
                {
                    // Reset to 0 so that the reader starts at the root every time.
                    fs.Position = 0;
                    using (myXmlReader = XmlReader.Create(fs))
                    {
                        // Jumps to the first root-named element; Date and Time are the attribute
                        // strings that the converters or writeacdheader wrote using the writer's
                        // short date and time forms.
                        myXmlReader.ReadToFollowing("Autocal.Characterization");
                        myXmlReader.MoveToAttribute("Date");
                        string date = myXmlReader.Value.ToString();
                        myXmlReader.MoveToAttribute("Time");
                        string time = myXmlReader.Value.ToString();
                        // Date and time are joined with a space and parsed with the current
                        // culture; text that this culture cannot parse throws, and the catch turns
                        // that into false.
                        CreateTime = DateTime.Parse(String.Format("{0} {1}", date, time));
                        result = true;
                    }                        
                }
            }
            catch (Exception ex)
            {
                exx = ex;
            }
            finally
            {
                // The using blocks have already disposed both objects; a repeated Close on them
                // has no further effect.
                if (fs != null)
                    fs.Close();
                if (myXmlReader != null)
                    myXmlReader.Close();
            }
            return result;
        }

        /// <summary>
        /// Reads Serial, Start and Stop, each in its own pass over currentacd. An absent element
        /// leaves its field as it was (serialnum stays empty), and the returned value comes from
        /// the Stop lookup alone, so a file with Stop but no Serial returns true. A throwing lookup
        /// or unparsable number lands in the catch, which clears serialnum and returns false.
        /// </summary>
        public bool readSerial()
        {
            string strelement = "";
            FileStream fs = null;
            bool result;
            try
            {
                // Cleared first so that a missing Serial element leaves it empty rather than
                // holding a value from a previous file.
                serialnum = "";
                result = getstrelement(ref fs, ref strelement, "Serial");
                if (result)
                    serialnum = strelement;
                result = getstrelement(ref fs, ref strelement, "Start");
                if (result)
                    startf = Convert.ToDouble(strelement,CultureInfo.InvariantCulture);
                result = getstrelement(ref fs, ref strelement, "Stop");
                if (result)
                    stopf = Convert.ToDouble(strelement,CultureInfo.InvariantCulture);
                // fs points at the stream that getstrelement opened and already closed, so this
                // Close changes nothing; the same holds in the sibling readers.
                if (fs != null)
                    fs.Close();
            }
            catch (Exception ex)
            {
                if (fs != null)
                    fs.Close();
                result = false;
                serialnum = "";
                exx = ex;
            }
            return result;
        }
        /// <summary>
        /// Reads Module.Type alone. moduletype is left empty when the element is absent (result
        /// false) or when the lookup throws (caught, false, cause in exx).
        /// </summary>
        public bool readModuleType()
        {
            string strelement = "";
            FileStream fs = null;
            bool result;
            try
            {
                moduletype = "";
                result = getstrelement(ref fs, ref strelement, "Module.Type");
                if (result)
                    moduletype = strelement;
                if (fs != null)
                    fs.Close();
            }
            catch (Exception ex)
            {
                if (fs != null)
                    fs.Close();
                result = false;
                moduletype = "";
                exx = ex;
            }
            return result;
        }
        /// <summary>
        /// Returns true whenever the Assurance.True element exists, whatever its text; only a
        /// case-insensitive "TRUE" sets the flag, so the text "yes" gives true with hasassurance
        /// false.
        /// </summary>
        public bool readHasAssurance()
        {
            string strelement = "";
            FileStream fs = null;
            bool result;
            try
            {
                // Cleared first, so an absent element or a failed lookup both leave the flag
                // false.
                _hasassurance = false;
                result = getstrelement(ref fs, ref strelement, "Assurance.True");
                if (result)
                    if ((strelement.Length > 0) && (strelement.ToUpper() == "TRUE"))
                        _hasassurance = true;
                if (fs != null)
                    fs.Close();
            }
            catch (Exception ex)
            {
                if (fs != null)
                    fs.Close();
                result = false;
                _hasassurance = false;
                exx = ex;
            }
            return result;
        }
        /// <summary>
        /// startf ends at 0 when Start is absent and at -1 when the lookup throws or the text is
        /// not a number, so callers can tell the two cases apart from the field alone.
        /// </summary>
        public bool readStartFreq()
        {
            string strelement = "";
            FileStream fs = null;
            bool result;
            try
            {
                startf = 0;
                result = getstrelement(ref fs, ref strelement, "Start");
                if (result)
                    startf = Convert.ToDouble(strelement,CultureInfo.InvariantCulture);
                if (fs != null)
                    fs.Close();
            }
            catch (Exception ex)
            {
                if (fs != null)
                    fs.Close();
                result = false;
                startf = -1;
                exx = ex;
            }
            return result;
        }
        /// <summary>
        /// Same pattern as readStartFreq: stopf is 0 when Stop is absent and -1 after a thrown
        /// lookup or a parse failure.
        /// </summary>
        public bool readStopFreq()
        {
            string strelement = "";
            FileStream fs = null;
            bool result;
            try
            {
                stopf = 0;
                result = getstrelement(ref fs, ref strelement, "Stop");
                if (result)
                    stopf = Convert.ToDouble(strelement,CultureInfo.InvariantCulture);
                if (fs != null)
                    fs.Close();
            }
            catch (Exception ex)
            {
                if (fs != null)
                    fs.Close();
                result = false;
                stopf = -1;
                exx = ex;
            }
            return result;
        }
        /// <summary>
        /// Reads NumberPts, then FreqList, and fills frequencies only when the list has exactly
        /// numpoints lines. On a count mismatch it returns false and leaves numpoints zeros in
        /// frequencies; on an exception numpoints is reset to 0.
        /// </summary>
        public bool readFreqList()
        {
            string strelement = "";
            FileStream fs = null;
            string[] lines;
            int nlines = 0;
            bool result = true;
            try
            {
                numpoints = 0;
                result = getstrelement(ref fs, ref strelement, "NumberPts");
                if (result)
                {
                    // A negative or non-numeric NumberPts throws here or in the List constructor,
                    // which ends in the catch below.
                    numpoints = Convert.ToInt32(strelement,CultureInfo.InvariantCulture);
                    frequencies = new List<double>(numpoints);
                    for (int i = 0; i < numpoints; i++)
                        frequencies.Add(0.0);
                    if (result)
                        result = getstrelement(ref fs, ref strelement, "FreqList");
                    if (result)
                    {
                        // The element text is already trimmed, so only inner line breaks split it:
                        // "\r\n1e6\r\n2e6\r\n" trims to "1e6\r\n2e6" and splits into two lines;
                        // the per-line Trim removes the leftover '\r'.
                        lines = strelement.Split('\n');
                        nlines = lines.Length;
                        if (nlines == numpoints)
                            for (int i = 0; i < nlines; i++)
                                frequencies[i] = Convert.ToDouble(lines[i].Trim(),CultureInfo.InvariantCulture);
                        else
                            result = false;
                    }
                }
                if (fs != null)
                    fs.Close();
            }
            catch (Exception ex)
            {
                if (fs != null)
                    fs.Close();
                result = false;
                numpoints = 0;
                exx = ex;
            }
            return result;
        }
        /// <summary>
        /// Fills every header field and the per-standard vectors from currentacd. Each step runs
        /// only while result is still true, so the first missing element or bad list stops all
        /// later reads and the method returns false. Exceptions are recorded in exx and rethrown as
        /// a generic exception, so callers that only want a boolean use tryreadacd.
        /// </summary>
        public bool readacd()
        {
            bool result = false;
            string strelement = "";
            string[] lines;
            int nlines;
            int readcount = 0;
            System.IO.FileStream fs = null;
            try
            {
                // The header elements are read in a fixed chain: Version, Serial, Module.Type,
                // Assurance.True, Start, Stop, Deltaf, NumberPts. A later field is only read after
                // every earlier one was found.
                result = getstrelement(ref fs, ref strelement, "Version");
                if (result)
                {
                    version = strelement;
                    readcount++;
                }
                if (result)
                    result = getstrelement(ref fs, ref strelement, "Serial");
                if (result)
                {
                    serialnum = strelement;
                    readcount++;
                }
                if (result)
                    result = getstrelement(ref fs, ref strelement, "Module.Type");
                if (result)
                {
                    moduletype = strelement;
                    readcount++;
                }
                // Cleared before the lookup so that an earlier failure, or a missing element,
                // leaves the flag false and skips the assurance block at the end.
                _hasassurance = false;
                if(result)
                    result = getstrelement(ref fs, ref strelement, "Assurance.True");
                if (result)
                {
                    if ((strelement.Length > 0) && (strelement.ToUpper() == "TRUE"))
                        _hasassurance = true;
                    readcount++;
                }
                if (result)
                    result = getstrelement(ref fs, ref strelement, "Start");
                if (result)
                {
                    startf = Convert.ToDouble(strelement,CultureInfo.InvariantCulture);
                    readcount++;
                }
                if (result)
                    result = getstrelement(ref fs, ref strelement, "Stop");
                if (result)
                {
                    stopf = Convert.ToDouble(strelement,CultureInfo.InvariantCulture);
                    readcount++;
                }
                if (result)
                    result = getstrelement(ref fs, ref strelement, "Deltaf");
                if (result)
                {
                    deltaf = Convert.ToDouble(strelement,CultureInfo.InvariantCulture);
                    readcount++;
                }
                if (result)
                    result = getstrelement(ref fs, ref strelement, "NumberPts");
                if (result)
                {
                    numpoints = Convert.ToInt32(strelement,CultureInfo.InvariantCulture);
                    readcount++;
                }

                if (result)
                {
                    try
                    {
                        // Every vector is recreated at the new numpoints before any standard is
                        // parsed, so convertfloatcomplex can assign points 0 to numpoints - 1
                        // without resizing.
                        frequencies = new List<double>(numpoints);
                        for (int i = 0; i < numpoints; i++)
                            frequencies.Add(0.0);
                        Load1L = new DoubleComplexVector(numpoints);
                        Load1R = new DoubleComplexVector(numpoints);
                        OpenL = new DoubleComplexVector(numpoints);
                        OpenR = new DoubleComplexVector(numpoints);
                        ShortL = new DoubleComplexVector(numpoints);
                        ShortR = new DoubleComplexVector(numpoints);
                        Thru111 = new DoubleComplexVector(numpoints);
                        Thru112 = new DoubleComplexVector(numpoints);
                        Thru121 = new DoubleComplexVector(numpoints);
                        Thru122 = new DoubleComplexVector(numpoints);
                        Load2L = new DoubleComplexVector(numpoints);
                        Load2R = new DoubleComplexVector(numpoints);
                        Load3L = new DoubleComplexVector(numpoints);
                        Load3R = new DoubleComplexVector(numpoints);
                        Thru211 = new DoubleComplexVector(numpoints);
                        Thru212 = new DoubleComplexVector(numpoints);
                        Thru221 = new DoubleComplexVector(numpoints);
                        Thru222 = new DoubleComplexVector(numpoints);
                        Thru311 = new DoubleComplexVector(numpoints);
                        Thru312 = new DoubleComplexVector(numpoints);
                        Thru321 = new DoubleComplexVector(numpoints);
                        Thru322 = new DoubleComplexVector(numpoints);
                        Thru411 = new DoubleComplexVector(numpoints);
                        Thru412 = new DoubleComplexVector(numpoints);
                        Thru421 = new DoubleComplexVector(numpoints);
                        Thru422 = new DoubleComplexVector(numpoints);
                        Assurance11 = new DoubleComplexVector(numpoints);
                        Assurance12 = new DoubleComplexVector(numpoints);
                        Assurance21 = new DoubleComplexVector(numpoints);
                        Assurance22 = new DoubleComplexVector(numpoints);
                        LoadA = new DoubleComplexVector(numpoints);
                        LoadB = new DoubleComplexVector(numpoints);
                        LoadC = new DoubleComplexVector(numpoints);
                        LoadD = new DoubleComplexVector(numpoints);
                        OpenA = new DoubleComplexVector(numpoints);
                        OpenB = new DoubleComplexVector(numpoints);
                        OpenC = new DoubleComplexVector(numpoints);
                        OpenD = new DoubleComplexVector(numpoints);
                        ShortA = new DoubleComplexVector(numpoints);
                        ShortB = new DoubleComplexVector(numpoints);
                        ShortC = new DoubleComplexVector(numpoints);
                        ShortD = new DoubleComplexVector(numpoints);
                    }
                    catch
                    {
                        // A negative NumberPts makes the List constructor throw; catching it here
                        // turns that into false instead of reaching the outer catch.
                        result = false;
                    }
                }
                if (result)
                    result = getstrelement(ref fs, ref strelement, "FreqList");
                if (result)
                {
                    lines = strelement.Split('\n');
                    nlines = lines.Length;
                    // Same rule as readFreqList: the line count must equal NumberPts, for example
                    // a NumberPts of 3 with a four-line FreqList fails the whole read.
                    if (nlines == numpoints)
                        for (int i = 0; i < nlines; i++)
                            frequencies[i] = Convert.ToDouble(lines[i].Trim(),CultureInfo.InvariantCulture);
                    else
                        result = false;
                }
                if (result)
                    readcount++;
                // Each standard is read only while result is still true, so the first failure
                // stops the later reads and is kept in the return value.
                if (moduletype == "Autobot")
                {
                    // Each A to D standard is one lookup plus one parse into its vector; either
                    // failing stops the chain.
                    if (result)
                        result = getstrelement(ref fs, ref strelement, "Load.A");
                    if (result)
                        result = convertfloatcomplex(strelement, LoadA);
                    if (result)
                        readcount++;
                    if (result)
                        result = getstrelement(ref fs, ref strelement, "Load.B");
                    if (result)
                        result = convertfloatcomplex(strelement, LoadB);
                    if (result)
                        readcount++;
                    if (result)
                        result = getstrelement(ref fs, ref strelement, "Load.C");
                    if (result)
                        result = convertfloatcomplex(strelement, LoadC);
                    if (result)
                        readcount++;
                    if (result)
                        result = getstrelement(ref fs, ref strelement, "Load.D");
                    if (result)
                        result = convertfloatcomplex(strelement, LoadD);
                    if (result)
                        readcount++;
                    if (result)
                        result = getstrelement(ref fs, ref strelement, "Open.A");
                    if (result)
                        result = convertfloatcomplex(strelement, OpenA);
                    if (result)
                        readcount++;
                    if (result)
                        result = getstrelement(ref fs, ref strelement, "Open.B");
                    if (result)
                        result = convertfloatcomplex(strelement, OpenB);
                    if (result)
                        readcount++;
                    if (result)
                        result = getstrelement(ref fs, ref strelement, "Open.C");
                    if (result)
                        result = convertfloatcomplex(strelement, OpenC);
                    if (result)
                        readcount++;
                    if (result)
                        result = getstrelement(ref fs, ref strelement, "Open.D");
                    if (result)
                        result = convertfloatcomplex(strelement, OpenD);
                    if (result)
                        readcount++;
                    if (result)
                        result = getstrelement(ref fs, ref strelement, "Short.A");
                    if (result)
                        result = convertfloatcomplex(strelement, ShortA);
                    if (result)
                        readcount++;
                    if (result)
                        result = getstrelement(ref fs, ref strelement, "Short.B");
                    if (result)
                        result = convertfloatcomplex(strelement, ShortB);
                    if (result)
                        readcount++;
                    if (result)
                        result = getstrelement(ref fs, ref strelement, "Short.C");
                    if (result)
                        result = convertfloatcomplex(strelement, ShortC);
                    if (result)
                        readcount++;
                    if (result)
                        result = getstrelement(ref fs, ref strelement, "Short.D");
                    if (result)
                        result = convertfloatcomplex(strelement, ShortD);
                    if (result)
                        readcount++;
                }
                else
                {
                    // Non-"Autobot" modules read the left/right Load1, Open and Short sets
                    // instead; the A to D vectors stay as freshly allocated.
                    if (result)
                        result = getstrelement(ref fs, ref strelement, "Load1.L");
                    if (result)
                        result = convertfloatcomplex(strelement, Load1L);
                    if (result)
                        readcount++;
                    if (result)
                        result = getstrelement(ref fs, ref strelement, "Load1.R");
                    if (result)
                        result = convertfloatcomplex(strelement, Load1R);
                    if (result)
                        readcount++;
                    if (result)
                        result = getstrelement(ref fs, ref strelement, "Open.L");
                    if (result)
                        result = convertfloatcomplex(strelement, OpenL);
                    if (result)
                        readcount++;
                    if (result)
                        result = getstrelement(ref fs, ref strelement, "Open.R");
                    if (result)
                        result = convertfloatcomplex(strelement, OpenR);
                    if (result)
                        readcount++;
                    if (result)
                        result = getstrelement(ref fs, ref strelement, "Short.L");
                    if (result)
                        result = convertfloatcomplex(strelement, ShortL);
                    if (result)
                        readcount++;
                    if (result)
                        result = getstrelement(ref fs, ref strelement, "Short.R");
                    if (result)
                        result = convertfloatcomplex(strelement, ShortR);
                    if (result)
                        readcount++;
                }
                // Thru set 1 is read for every module type, after the module-specific block.
                if (result)
                    result = getstrelement(ref fs, ref strelement, "Thru1.11");
                if (result)
                    result = convertfloatcomplex(strelement, Thru111);
                if (result)
                    readcount++;
                if (result)
                    result = getstrelement(ref fs, ref strelement, "Thru1.12");
                if (result)
                    result = convertfloatcomplex(strelement, Thru112);
                if (result)
                    readcount++;
                if (result)
                    result = getstrelement(ref fs, ref strelement, "Thru1.21");
                if (result)
                    result = convertfloatcomplex(strelement, Thru121);
                if (result)
                    readcount++;
                if (result)
                    result = getstrelement(ref fs, ref strelement, "Thru1.22");
                if (result)
                    result = convertfloatcomplex(strelement, Thru122);
                if (result)
                    readcount++;
                // Only these three exact, case-sensitive values read the extra load and thru sets;
                // any other module type stops after Thru1.
                if (moduletype == "TopShelf" || moduletype=="TopShelf70" || moduletype=="TopShelf40")
                {
                    if (result)
                        result = getstrelement(ref fs, ref strelement, "Load2.L");
                    if (result)
                        result = convertfloatcomplex(strelement, Load2L);
                    if (result)
                        readcount++;
                    if (result)
                        result = getstrelement(ref fs, ref strelement, "Load2.R");
                    if (result)
                        result = convertfloatcomplex(strelement, Load2R);
                    if (result)
                        readcount++;
                    if (result)
                        result = getstrelement(ref fs, ref strelement, "Load3.L");
                    if (result)
                        result = convertfloatcomplex(strelement, Load3L);
                    if (result)
                        readcount++;
                    if (result)
                        result = getstrelement(ref fs, ref strelement, "Load3.R");
                    if (result)
                        result = convertfloatcomplex(strelement, Load3R);
                    if (result)
                        readcount++;
                    if (result)
                        result = getstrelement(ref fs, ref strelement, "Thru2.11");
                    if (result)
                        result = convertfloatcomplex(strelement, Thru211);
                    if (result)
                        readcount++;
                    if (result)
                        result = getstrelement(ref fs, ref strelement, "Thru2.12");
                    if (result)
                        result = convertfloatcomplex(strelement, Thru212);
                    if (result)
                        readcount++;
                    if (result)
                        result = getstrelement(ref fs, ref strelement, "Thru2.21");
                    if (result)
                        result = convertfloatcomplex(strelement, Thru221);
                    if (result)
                        readcount++;
                    if (result)
                        result = getstrelement(ref fs, ref strelement, "Thru2.22");
                    if (result)
                        result = convertfloatcomplex(strelement, Thru222);
                    if (result)
                        readcount++;
                    if (result)
                        result = getstrelement(ref fs, ref strelement, "Thru3.11");
                    if (result)
                        result = convertfloatcomplex(strelement, Thru311);
                    if (result)
                        readcount++;
                    if (result)
                        result = getstrelement(ref fs, ref strelement, "Thru3.12");
                    if (result)
                        result = convertfloatcomplex(strelement, Thru312);
                    if (result)
                        readcount++;
                    if (result)
                        result = getstrelement(ref fs, ref strelement, "Thru3.21");
                    if (result)
                        result = convertfloatcomplex(strelement, Thru321);
                    if (result)
                        readcount++;
                    if (result)
                        result = getstrelement(ref fs, ref strelement, "Thru3.22");
                    if (result)
                        result = convertfloatcomplex(strelement, Thru322);
                    if (result)
                        readcount++;
                    if (result)
                        result = getstrelement(ref fs, ref strelement, "Thru4.11");
                    if (result)
                        result = convertfloatcomplex(strelement, Thru411);
                    if (result)
                        readcount++;
                    if (result)
                        result = getstrelement(ref fs, ref strelement, "Thru4.12");
                    if (result)
                        result = convertfloatcomplex(strelement, Thru412);
                    if (result)
                        readcount++;
                    if (result)
                        result = getstrelement(ref fs, ref strelement, "Thru4.21");
                    if (result)
                        result = convertfloatcomplex(strelement, Thru421);
                    if (result)
                        readcount++;
                    if (result)
                        result = getstrelement(ref fs, ref strelement, "Thru4.22");
                    if (result)
                        result = convertfloatcomplex(strelement, Thru422);
                    if (result)
                        readcount++;
                }
                // Uses the flag set from the header above, so the header block must run before
                // this point.
                if (_hasassurance)
                {
                    if (result)
                        result = getstrelement(ref fs, ref strelement, "Assurance.11");
                    if (result)
                        result = convertfloatcomplex(strelement, Assurance11);
                    if (result)
                        readcount++;
                    if (result)
                        result = getstrelement(ref fs, ref strelement, "Assurance.12");
                    if (result)
                        result = convertfloatcomplex(strelement, Assurance12);
                    if (result)
                        readcount++;
                    if (result)
                        result = getstrelement(ref fs, ref strelement, "Assurance.21");
                    if (result)
                        result = convertfloatcomplex(strelement, Assurance21);
                    if (result)
                        readcount++;
                    if (result)
                        result = getstrelement(ref fs, ref strelement, "Assurance.22");
                    if (result)
                        result = convertfloatcomplex(strelement, Assurance22);
                    if (result)
                        readcount++;
                }
            }
            catch (Exception ex)
            {
                // Receives exceptions from getstrelement, from number parsing and from vector
                // indexing. It records the cause in exx and throws a generic exception, so the
                // returned false is never seen by the caller.
                if (fs != null)
                    fs.Close();
                result = false;
                exx = ex;
                throw new Exception("Error reading Autocal Characterizaton File");
            }

            return result;
        }

        /// <summary>
        /// Returns whether path exists as a directory, creating it if needed. An empty string
        /// returns false without touching the disk, and a failed creation is swallowed; the result
        /// comes from the final Directory.Exists check in either case.
        /// </summary>
        public bool MakeSurePathExists(String path)
        {
            bool PathExists = false;

            if (path != "")
            {
                PathExists = Directory.Exists(path);


                if (!PathExists)
                {
                    try
                    {
                        Directory.CreateDirectory(path);
                    }
                    catch
                    {
                    }
                    finally
                    {
                        // Checked again in finally, so the return value reflects the disk state
                        // whether CreateDirectory succeeded or threw.
                        PathExists = Directory.Exists(path);
                    }
                }
            }

            return PathExists;
        }

        /// <summary>
        /// Opens currentacd from the start, moves to the first element named elementname and copies
        /// its trimmed text into datastring. It returns false when no such element exists and then
        /// leaves datastring unchanged. Any exception is stored in exx and rethrown as a generic
        /// exception, which is why every caller either catches or lets that exception reach its own
        /// caller.
        /// </summary>
        private bool getstrelement(ref FileStream fs, ref string datastring, string elementname)
        {
            bool found = false;
            // The caller's stream reference is replaced with each call; the stream it ends up
            // holding has already been closed before the method returns.
            fs = null;
            XmlReader myXmlReader = null;
            try
            {
                fs = new FileStream(currentacd, FileMode.OpenOrCreate, FileAccess.Read, FileShare.Read);
                fs.Position = 0;
                myXmlReader = XmlReader.Create(fs);
                bool myresult;
                // ReadToFollowing searches forward in document order, so for a repeated name only
                // the first occurrence is ever returned.
                myresult = myXmlReader.ReadToFollowing(elementname);
                if (myresult != false)
                {
                    // The element text carries newlines around the value, as writeHeaderElement
                    // and writeelement produce; Trim removes them, so callers see only the inner
                    // lines.
                    datastring = myXmlReader.ReadElementContentAsString().Trim();
                    found = true;
                }
                myXmlReader.Close();
                fs.Close();
            }
            catch (Exception ex)
            {
                if (fs != null)
                    fs.Close();
                if (myXmlReader != null)
                    myXmlReader.Close();
                datastring = "";
                exx = ex;
                throw new Exception("Error Searching for Characterization File Field");
            }
            return found;
        }
        /// <summary>
        /// Parses str into acdsparam, one "real, imag" pair per line, with the invariant culture.
        /// It returns false when the line count differs from numpoints or when a line does not
        /// split into exactly two comma parts. A number that cannot be parsed throws instead of
        /// returning false.
        /// </summary>
        private bool convertfloatcomplex(string str, DoubleComplexVector acdsparam)
        {
            bool convert = true;
            DoubleComplex complexValue;
            convert = true;
            string[] lines;
            string[] pt;
            lines = str.Split('\n');
            int nlines = lines.Length;
            // Points already written before a failing line stay in acdsparam; the caller learns
            // about the failure only through the false result.
            if (nlines == numpoints)
            {
                int nreal;
                int index = 0;
                convert = true;
                while ((index < nlines) && (convert != false))
                {
                    // A line such as "0.5, -0.25\r" splits into two parts, and Trim removes the
                    // spaces and the trailing '\r' before parsing; "0.5" alone gives one part and
                    // stops the loop.
                    pt = lines[index].Split(',');
                    nreal = pt.Length;
                    if (nreal == 2)
                    {
                        complexValue.Real = Convert.ToDouble(pt[0].Trim(),CultureInfo.InvariantCulture);
                        complexValue.Imag = Convert.ToDouble(pt[1].Trim(),CultureInfo.InvariantCulture);
                        acdsparam[index] = complexValue;
                        index++;
                    }
                    else
                        convert = false;
                }
            }
            else
                convert = false;
            return convert;
        }

        /// <summary>
        /// Wraps readacd so that its generic exception becomes a plain false;
        /// LoadCharacterizationFile relies on this to decide whether to roll back.
        /// </summary>
        private bool tryreadacd()
        {
            try
            {
                return readacd();
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Installs filename as the current characterization. A copy is stored in loadeddir first,
        /// converting binary files to XML on the way. The old current file is saved as temp.acd,
        /// the copy becomes currentacd and readacd must succeed on it; otherwise temp.acd is
        /// restored or the current file is deleted. The client is told about the outcome, and
        /// exceptions are returned as false with the cause in exx.
        /// </summary>
        public bool LoadCharacterizationFile(string filename)
        {
            bool result = true;
            BinaryReader sin = null;
            // Splits on backslashes only, so "dir\\x.acd" gives "x.acd", and a name with no
            // backslash is used whole as the stored copy's name.
            string[] lvars = filename.Split("\\".ToCharArray());
            int numelements = lvars.Length;
            string filenameonly = lvars[numelements - 1];
            try
            {
                string safecopytoacdfile = loadeddir + filenameonly;
                string backupselectedfile = loadeddir + "temp.acd";

                // Skipped when the source already is the stored copy, compared ignoring case, so a
                // file is never converted or copied onto itself.
                if (String.Compare(filename, safecopytoacdfile, true) != 0) 
                {
                    //* remove readonly attribute if present on safecopytoacd file
                    if (File.Exists(safecopytoacdfile))
                    {
                        FileAttributes attributes = File.GetAttributes(safecopytoacdfile);
                        if ((attributes & FileAttributes.ReadOnly) == FileAttributes.ReadOnly)
                        {
                            attributes = attributes ^ FileAttributes.ReadOnly;
                            File.SetAttributes(safecopytoacdfile, attributes);
                        }
                    }

                    // Peeks at the first two bytes as a little-endian UInt16. An XML file starting
                    // with "<A" reads as 0x413C, which is neither 2 nor 3, so it is copied
                    // unchanged.
                    sin = new BinaryReader(File.OpenRead(filename));
                    ushort version = sin.ReadUInt16();
                    sin.Close();
                    if ((version == 2) || (version == 3))
                        result = ConvertBinaryToXML(filename, safecopytoacdfile);
                    else
                        File.Copy(filename, safecopytoacdfile, true);
                }
                // Reached with result false only when the binary conversion failed, in which case
                // the current file is left untouched.
                if (result)
                {
                    if (File.Exists(currentacd))
                    {
                        // Read-only attributes are cleared on currentacd and on temp.acd because
                        // File.Copy with overwrite would otherwise fail on them.
                        FileAttributes attributes = File.GetAttributes(currentacd);
                        if ((attributes & FileAttributes.ReadOnly) == FileAttributes.ReadOnly)
                        {
                            attributes = attributes ^ FileAttributes.ReadOnly;
                            File.SetAttributes(currentacd, attributes);
                        }
                        if (File.Exists(backupselectedfile))
                        {
                            FileAttributes attribs = File.GetAttributes(backupselectedfile);
                            if ((attribs & FileAttributes.ReadOnly) == FileAttributes.ReadOnly)
                            {
                                attribs = attribs ^ FileAttributes.ReadOnly;
                                File.SetAttributes(backupselectedfile, attribs);
                            }
                        }
                        File.Copy(currentacd, backupselectedfile, true);       //* keep a copy of original current characterization
                    }
                    File.Copy(safecopytoacdfile, currentacd, true);           //* make current the one we just read
                }
                //* Try to read the new acd File,
                //* if it fails, then make current the previous selected file (original)
                if (!result)
                {
                    // Conversion failed, so there is nothing new to read and no rollback is
                    // needed: currentacd was never replaced.
                    SysCtrl.InformClientOfDisplayMessage("Failed.  Unable to read characterization.", MTEnum.DisplayInfoType.None);
                }
                else if (tryreadacd() == false)
                {
                    // The new file is already in place as currentacd, so it must be replaced by
                    // the backup or removed before returning.
                    result = false;
                    SysCtrl.InformClientOfDisplayMessage("Failed.  Unable to read characterization.", MTEnum.DisplayInfoType.None);
                    if (File.Exists(backupselectedfile))
                    {
                        // The previous selection overwrites the current file that failed to read.
                        File.Copy(backupselectedfile, currentacd, true);
                    }
                    else
                    {
                        // Without a backup there is no earlier selection to restore, so the
                        // unreadable file is removed.
                        File.Delete(currentacd);
                    }
                }
                else
                {
                    SysCtrl.InformClientOfDisplayMessage("Install Completed", MTEnum.DisplayInfoType.None);
                }
                //* Either way, a copy of the sucessfully read acd file has been saved and named 'file'
            }
            catch (Exception ex)
            {
                // Covers a failure between opening the BinaryReader and its Close, such as a file
                // shorter than two bytes.
                if (sin != null)
                    sin.Close();
                result = false;
                exx = ex;
            }
            return result;
        }

        /// <summary>
        /// Returns the Serial text of filename without installing it. A binary file (first UInt16
        /// of 2 or 3) has only its header converted, into headerTemp.acd under the system's AutoCal
        /// path, which is read and then deleted in finally. Any failure is rethrown with the
        /// original exception's text included in the message.
        /// </summary>
        public string readSerialNum(string filename)
        {
            BinaryReader sin = null;
            XmlTextReader oreader = null;
            SystemPath sP = (SystemPath)SysCtrl.SystemPath;      // AUTOCAL should always be 'DefaultData'\AutoCal

            string serialnum = string.Empty;
            string tempfilename = sP.AutocalPath + "headerTemp.acd";
            try
            {
                sin = new BinaryReader(File.OpenRead(filename));
                ushort version = sin.ReadUInt16();
                sin.Close();
                if ((version == 2) || (version == 3))
                {
                    // The header converter also overwrites version, numpoints, moduletype,
                    // hasassurance, serialnum and the frequency fields of this object as a side
                    // effect.
                    ConvertBinaryHeaderToXML(filename, tempfilename);
                    filename = tempfilename;
                }

                oreader = new XmlTextReader(filename);
                // Reads the first Serial element; when it is absent, the reader is left where no
                // element content can be read, and the resulting exception goes to the catch.
                oreader.ReadToFollowing("Serial");
                serialnum = oreader.ReadElementContentAsString().Trim();
                oreader.Close();
            }
            catch (Exception ex)
            {
                if (sin != null)
                    sin.Close();
                if (oreader != null)
                    oreader.Close();
                throw new Exception("Problem in reading serial number: " + ex);
            }
            finally
            {
                // Runs on success and failure alike, so a temp file left over from a binary header
                // never outlives the call.
                if (File.Exists(tempfilename))
                    File.Delete(tempfilename);
            }

            return serialnum;
        }
        
        /// <summary>
        /// Runs the four readers in order and stops at the first false; each reader reopens
        /// currentacd on its own.
        /// </summary>
        public bool readHeaderInfo()
        {
            if (readSerial() && readModuleType() && readHasAssurance() && readFreqList())
                return true;
            else return false;
        }

        /// <summary>
        /// Copies currentacd to target, overwriting it and clearing a read-only attribute first. A
        /// missing or zero-length current file returns false without copying; copy errors are
        /// rethrown rather than returned as false.
        /// </summary>
        public bool WriteCharacterizationFile(string target)
        {
            bool result = true;
            
            if (File.Exists(currentacd) == false)
                result = false;
            if (result)
            {
                FileInfo fileInfo = new FileInfo(currentacd);
                if (fileInfo.Length == 0)
                    result = false;
            }

            if (result)
            {
                try
                {
                    if (File.Exists(target))
                    {
                        FileAttributes attributes = File.GetAttributes(target);
                        if ((attributes & FileAttributes.ReadOnly) == FileAttributes.ReadOnly)
                        {
                            attributes = attributes ^ FileAttributes.ReadOnly;
                            File.SetAttributes(target, attributes);
                        }
                    }
                    File.Copy(currentacd, target, true);
                }
                catch (Exception ex)
                {
                    result = false;
                    throw ex;
                }
            }
            return result;
        }

        /// <summary>
        /// Converts a binary characterization into XML at target and returns false, with the cause
        /// in exx, on any failure. The binary layout read here is: UInt16 version, UInt16 point
        /// count, UInt16 module number, UInt32 serial, three doubles for start, stop and step, four
        /// skipped singles, a version-dependent run of skipped singles, stdcount pairs of single
        /// scale factors, then numpoints Int16 pairs per standard. The header values are also left
        /// in this object's fields.
        /// </summary>
        private bool ConvertBinaryToXML(string filename, string target)
        {
            bool result = true;
            // target and filename are opened before the try block, so a failure opening either one
            // throws to the caller instead of returning false.
            FileStream fs = File.Create(target);
            XmlTextWriter oXmlTextWriter = new XmlTextWriter(fs, null);
            System.IO.FileStream inputFileStream = File.OpenRead(filename);
            BinaryReader sin = new BinaryReader(inputFileStream);
            try
            {
                oXmlTextWriter.Formatting = System.Xml.Formatting.Indented;
                oXmlTextWriter.Indentation = 0;
                // The header takes 34 bytes: 2 + 2 + 2 + 4 bytes for version, points, module
                // number and serial, plus 3 × 8 bytes for the doubles.
                version = sin.ReadUInt16().ToString();
                numpoints = sin.ReadUInt16();
                ushort moduletypenum = sin.ReadUInt16();
                if (moduletypenum == 6)
                {
                    moduletype = "Lightning20";
                    hasassurance = true;
                }
                else
                {
                    moduletype = "Lightning40";
                    hasassurance = false;
                }
                serialnum = sin.ReadUInt32().ToString();
                startf = sin.ReadDouble();
                stopf = sin.ReadDouble();
                deltaf = sin.ReadDouble();

                DateTime t = new DateTime();
                t = DateTime.Now;

                oXmlTextWriter.WriteStartElement("Autocal.Characterization");
                // The creation stamp is the conversion time, in the current culture's short date
                // and time forms, which readCreationTime later parses back.
                oXmlTextWriter.WriteAttributeString("Date", t.ToShortDateString());
                oXmlTextWriter.WriteAttributeString("Time", t.ToShortTimeString());

                writeHeaderElement("Version", version, oXmlTextWriter);
                // The decimal serial is reparsed as Int32 and written as hex, so 255 becomes "ff";
                // a serial above 2147483647 makes Int32.Parse throw and the conversion returns
                // false.
                writeHeaderElement("Serial", Int32.Parse(serialnum,System.Globalization.NumberStyles.Any,CultureInfo.InvariantCulture).ToString("x"), oXmlTextWriter);
                writeHeaderElement("Module.Type", moduletype, oXmlTextWriter);
                writeHeaderElement("Assurance.True", hasassurance.ToString(), oXmlTextWriter);
                writeHeaderElement("Start", startf.ToString(), oXmlTextWriter);
                writeHeaderElement("Stop", stopf.ToString(), oXmlTextWriter);
                writeHeaderElement("Deltaf", deltaf.ToString(), oXmlTextWriter);
                writeHeaderElement("NumberPts", numpoints.ToString(), oXmlTextWriter);
                writeFreqElement(oXmlTextWriter);

                for (int i = 0; i < 4; i++)
                    sin.ReadSingle();
                int selectindex;
                int stdcount;
                // Version 3 skips 15 singles and reads 10 scale pairs, so the point data starts at
                // 34 + 16 + 60 + 80 = 190 bytes; version 2 skips 9 and reads 16 pairs, starting at
                // 34 + 16 + 36 + 128 = 214 bytes.
                if (System.Convert.ToInt16(version,CultureInfo.InvariantCulture) == 3)
                {
                    selectindex = 15;
                    stdcount = 10;
                }
                else
                {
                    selectindex = 9;
                    stdcount = 16;
                }
                for (int i = 0; i < selectindex; i++)
                    sin.ReadSingle();
                for (int i = 0; i < stdcount; i++)
                {
                    // Each scale factor is stored already divided by 32767, so writeStdElement
                    // only has to multiply each raw Int16 by it.
                    re[i] = (double)(sin.ReadSingle() / 32767F);
                    im[i] = (double)(sin.ReadSingle() / 32767F);
                }
                // The call order must match the order of the standards' blocks in the binary file,
                // since each call consumes numpoints × 4 bytes from sin.
                writeStdElement("Thru1.11", std.ThruS11, oXmlTextWriter, sin);
                writeStdElement("Thru1.12", std.ThruS12, oXmlTextWriter, sin);
                writeStdElement("Thru1.21", std.ThruS21, oXmlTextWriter, sin);
                writeStdElement("Thru1.22", std.ThruS22, oXmlTextWriter, sin);
                writeStdElement("Open.L", std.OpenS11, oXmlTextWriter, sin);
                writeStdElement("Open.R", std.OpenS22, oXmlTextWriter, sin);
                writeStdElement("Short.L", std.ShortS11, oXmlTextWriter, sin);
                writeStdElement("Short.R", std.ShortS22, oXmlTextWriter, sin);
                writeStdElement("Load1.L", std.LoadS11, oXmlTextWriter, sin);
                writeStdElement("Load1.R", std.LoadS22, oXmlTextWriter, sin);
                // Assurance blocks are read only for this module number, in line with the
                // hasassurance value set above.
                if (moduletypenum == 6)
                {
                    writeStdElement("Assurance.11", std.AssuS11, oXmlTextWriter, sin);
                    writeStdElement("Assurance.12", std.AssuS12, oXmlTextWriter, sin);
                    writeStdElement("Assurance.21", std.AssuS21, oXmlTextWriter, sin);
                    writeStdElement("Assurance.22", std.AssuS22, oXmlTextWriter, sin);
                }

                oXmlTextWriter.WriteEndElement();
                oXmlTextWriter.Close();
                inputFileStream.Close();
                sin.Close();
                fs.Close();
            }
            catch (Exception ex)
            {
                result = false;
                exx = ex;
                if (oXmlTextWriter != null)
                    oXmlTextWriter.Close();
                if (inputFileStream != null)
                    inputFileStream.Close();
                if (sin != null)
                    sin.Close();
                if (fs != null)
                    fs.Close();
            }
            return result;
        }

        /// <summary>
        /// Writes only the header elements of a binary file into target, reading the same leading
        /// bytes as ConvertBinaryToXML and leaving the same values in this object's fields. No
        /// FreqList or standard data is produced, so the output is suited only to header lookups
        /// such as readSerialNum's.
        /// </summary>
        private bool ConvertBinaryHeaderToXML(string filename, string target)
        {
            bool result = true;
            FileStream fs = File.Create(target);
            XmlTextWriter oXmlTextWriter = new XmlTextWriter(fs, null);
            System.IO.FileStream inputFileStream = File.OpenRead(filename);
            BinaryReader sin = new BinaryReader(inputFileStream);
            try
            {
                oXmlTextWriter.Formatting = System.Xml.Formatting.Indented;
                oXmlTextWriter.Indentation = 0;
                version = sin.ReadUInt16().ToString();
                numpoints = sin.ReadUInt16();
                ushort moduletypenum = sin.ReadUInt16();
                if (moduletypenum == 6)
                {
                    moduletype = "Lightning20";
                    hasassurance = true;
                }
                else
                {
                    moduletype = "Lightning40";
                    hasassurance = false;
                }
                serialnum = sin.ReadUInt32().ToString();
                startf = sin.ReadDouble();
                stopf = sin.ReadDouble();
                deltaf = sin.ReadDouble();

                DateTime t = new DateTime();
                t = DateTime.Now;

                oXmlTextWriter.WriteStartElement("AutoCal.Characterization");

                oXmlTextWriter.WriteAttributeString("Date", t.ToShortDateString());
                oXmlTextWriter.WriteAttributeString("Time", t.ToShortTimeString());

                writeHeaderElement("Version", version, oXmlTextWriter);
                writeHeaderElement("Serial", Int32.Parse(serialnum,System.Globalization.NumberStyles.Any,CultureInfo.InvariantCulture).ToString("x"), oXmlTextWriter);
                writeHeaderElement("Module.Type", moduletype, oXmlTextWriter);
                writeHeaderElement("Assurance.True", hasassurance.ToString(), oXmlTextWriter);
                writeHeaderElement("Start", startf.ToString(), oXmlTextWriter);
                writeHeaderElement("Stop", stopf.ToString(), oXmlTextWriter);
                writeHeaderElement("Deltaf", deltaf.ToString(), oXmlTextWriter);
                writeHeaderElement("NumberPts", numpoints.ToString(), oXmlTextWriter);

                oXmlTextWriter.Close();
                inputFileStream.Close();
                sin.Close();
                fs.Close();
            }
            catch (Exception ex)
            {
                result = false;
                exx = ex;
                if (oXmlTextWriter != null)
                    oXmlTextWriter.Close();
                if (inputFileStream != null)
                    inputFileStream.Close();
                if (sin != null)
                    sin.Close();
                if (fs != null)
                    fs.Close();
            }
            return result;
        }

        /// <summary>
        /// Writes the value with a newline on each side, the layout that getstrelement's Trim
        /// removes again on reading.
        /// </summary>
        private void writeHeaderElement(string name, string value, XmlTextWriter wr)
        {
            wr.WriteStartElement(name);
            wr.WriteString(Environment.NewLine);
            wr.WriteString(value);
            wr.WriteString(Environment.NewLine);
            wr.WriteEndElement();
        }

        /// <summary>
        /// Generates the list instead of reading it: with startf 1e6, deltaf 5e5 and numpoints 3 it
        /// writes 1000000, 1500000 and 2000000, one per line.
        /// </summary>
        private void writeFreqElement(XmlTextWriter wr)
        {
            wr.WriteStartElement("FreqList");
            wr.WriteString(Environment.NewLine);
            for (int i = 0; i < numpoints; i++)
            {
                wr.WriteString(Convert.ToString(startf + deltaf * i));
                wr.WriteString(Environment.NewLine);
            }
            wr.WriteEndElement();
        }

        /// <summary>
        /// Reads numpoints pairs of Int16 from br and writes each pair scaled by the re and im
        /// factors stored for calStd. For example, a raw 16384 with a scale of 0.5 is written as
        /// 8192. Each call advances br by numpoints × 4 bytes.
        /// </summary>
        private void writeStdElement(string name, std calStd, XmlTextWriter wr, BinaryReader br)
        {
            wr.WriteStartElement(name);
            wr.WriteString(Environment.NewLine);
            for (int i = 0; i < numpoints; i++)
            {
                wr.WriteString(Convert.ToString((double)br.ReadInt16() * re[(int)calStd], CultureInfo.InvariantCulture) + ", " + (Convert.ToString((double)br.ReadInt16() * im[(int)calStd], CultureInfo.InvariantCulture)));
                wr.WriteString(Environment.NewLine);
            }
            wr.WriteEndElement();
        }

        /// <summary>
        /// Creates or truncates currentacd and writes the opening root tag plus all header elements
        /// and the given frequency list, using plain text lines rather than an XML writer. The root
        /// is left open, and the file is not well-formed XML until closeacdfile appends the end
        /// tag. The frequencies argument must hold at least numpoints entries; failures are kept in
        /// exx and rethrown as a generic exception.
        /// </summary>
        public bool writeacdheader(List<double> frequencies)
        {
            bool result = true;
            string strelement;
            FileStream fs = null;
            StreamWriter sw = null;
            try
            {
                using (fs = new FileStream(currentacd, FileMode.Create, FileAccess.Write, FileShare.None))
                {
                    using (sw = new StreamWriter(fs))
                    {
                        string qt = "\"";
                        sw.NewLine = Environment.NewLine;
                        DateTime creationTime = DateTime.Now;
                        // Builds the opening tag text with quoted Date and Time attributes;
                        // writeelement adds the angle brackets, giving a line like
                        // <Autocal.Characterization Date="..." Time="...">.
                        strelement = "Autocal.Characterization "+"Date="+qt+creationTime.ToString("d")+qt+" Time="+qt+creationTime.ToString("t")+qt;
                        writeelement(ref sw, strelement, true);
                        CreateTime = creationTime;
                        writeelement(ref sw, "Version", true);
                        sw.WriteLine(versionTH);
                        writeelement(ref sw, "Version", false);
                        writeelement(ref sw, "Serial", true);
                        sw.WriteLine(serialnum);
                        writeelement(ref sw, "Serial", false);
                        writeelement(ref sw, "Module.Type", true);
                        sw.WriteLine(moduletype);
                        writeelement(ref sw, "Module.Type", false);
                        writeelement(ref sw, "Assurance.True", true);
                        // A bool writes as "True" or "False", which the readers accept through
                        // their case-insensitive comparison.
                        sw.WriteLine(hasassurance);
                        writeelement(ref sw, "Assurance.True", false);
                        writeelement(ref sw, "Start", true);
                        // The "0.#" format keeps at most one decimal: 1234.56 is written as
                        // "1234.6" and 1e9 as "1000000000".
                        sw.WriteLine("{0,0:0.#}",startf);
                        writeelement(ref sw, "Start", false);
                        writeelement(ref sw, "Stop", true);
                        sw.WriteLine("{0,0:0.#}",stopf);
                        writeelement(ref sw, "Stop", false);
                        writeelement(ref sw, "Deltaf", true);
                        sw.WriteLine("{0,0:0.#}",deltaf);
                        writeelement(ref sw, "Deltaf", false);
                        writeelement(ref sw, "NumberPts", true);
                        sw.WriteLine(numpoints.ToString());
                        writeelement(ref sw, "NumberPts", false);
                        writeelement(ref sw, "FreqList", true);
                        // Writes the caller's list, not the frequencies property; only the first
                        // numpoints entries are used.
                        for (int i = 0; i < numpoints; i++)
                        {
                            sw.WriteLine("{0,0:0.#}", frequencies[i]);
                        }
                        writeelement(ref sw, "FreqList", false);
                        sw.Close();
                    }
                    fs.Close();
                }
            }
            catch (Exception ex)
            {
                if (fs != null)
                    fs.Close();
                if (sw != null)
                    sw.Close();
                result = false;
                exx = ex;
                throw new Exception("Error Writing Autocal Characterizaton File");
            }
            return result;
        }

        /// <summary>
        /// Writes one tag on its own line: ("Serial", true) gives &lt;Serial&gt; and ("Serial",
        /// false) gives &lt;/Serial&gt;.
        /// </summary>
        private void writeelement(ref StreamWriter sw, string name, bool isheader)
        {
            string element = "<";
            if (!isheader)
                element = element + "/";
            element = element + name + ">";
            sw.WriteLine(element);
        }

        /// <summary>
        /// Builds, for each frequency in freqList, three points that keep the real part of the
        /// open, short and load sample and shift the imaginary part by lS = -1 / (2π · f · 1.5).
        /// For f = 5 the shift is about -0.02122, so an open sample of (0.9, -0.1) becomes (0.9,
        /// -0.1212). sampleSparam must hold the open, short and load samples at indexes 0, 1 and 2.
        /// </summary>
        private void InterpData(float sampleFreq, FloatComplex[] sampleSparam, List<double> freqList, out List<FloatComplex> OS, out List<FloatComplex> SS, out List<FloatComplex> LS)
        {
            float lS;
            float pi = 2 * (float)Math.PI;

            OS = new List<FloatComplex>();
            SS = new List<FloatComplex>();
            LS = new List<FloatComplex>();

            for (int fInd = 0; fInd < freqList.Count; fInd++)
            {
                // The shift grows in size as the frequency falls: f = 1 gives about -0.1061, five
                // times the shift at f = 5.
                lS = -1F / (pi * (float)freqList[fInd] * 1.5F);
                OS.Add(new FloatComplex(sampleSparam[0].Real, sampleSparam[0].Imag + lS));
                SS.Add(new FloatComplex(sampleSparam[1].Real, sampleSparam[1].Imag + lS));
                LS.Add(new FloatComplex(sampleSparam[2].Real, sampleSparam[2].Imag + lS));
            }
        }

        private float Square(float value)
        {
            return value * value;
        }

        /// <summary>
        /// Rewrites the low-frequency points of the A and B open, short and load standards in
        /// currentacd. Frequencies below 1E7 are collected until the first one at or above it,
        /// whose index selects the sample point for each standard. Each low frequency's point is
        /// then regenerated from that sample by InterpData, and the document is saved over
        /// currentacd. Exceptions from the lookups, parsing or XML access are not caught here.
        /// </summary>
        public void UpdateAutobotLowFreqChar()
        {
            FileStream fs = null;
            string freqlist = string.Empty;
            double sampleFreq = 0;
            bool result = true;
            int index = 0;
            //Freq list data
            if (result)
                result = getstrelement(ref fs, ref freqlist, "FreqList");
            // The element text is trimmed, so the split yields exactly one entry per listed
            // frequency.
            string[] lines = freqlist.Split('\n');
            List<double> freqList = new List<double>();
            for (int i = 0; i < lines.Length; i++)
            {
                double lineValue = Convert.ToDouble(lines[i].Trim(),CultureInfo.InvariantCulture);
                // Frequencies are collected scaled down by 1E6 (5E6 becomes 5) until the first
                // value at or above 1E7. If every value is below it, index stays 0 and sampleFreq
                // stays 0, so point 0 becomes the sample for all the others.
                if (lineValue < 1E7)
                {
                    freqList.Add(lineValue / 1E6);
                }
                else
                {
                    sampleFreq = lineValue;
                    index = i;
                    break;
                }
            }

            //Open file data
            List<FloatComplex> sampleSparam = new List<FloatComplex>();
            string[] os;
            // Each standard's sample is its entry at index, the first frequency at or above 1E7;
            // os, ss and ls keep the full list of lines so that the untouched points can be
            // written back as they were.
            sampleSparam.Add(ReadStdData("Open.A", out os,index));
            //Short file data
            string[] ss;
            sampleSparam.Add(ReadStdData("Short.A", out ss,index));
            //Load file data
            string[] ls;
            sampleSparam.Add(ReadStdData("Load.A", out ls,index));
            List<FloatComplex> OS,SS,LS;
            InterpData((float)(sampleFreq/1E6), sampleSparam.ToArray(), freqList, out OS, out SS, out LS);
            // Only the first OS.Count lines, the low-frequency points, are replaced; lines from
            // index onward keep their original text.
            for (int i = 0; i < OS.Count; i++)
            {
                os[i] = String.Format("{0,0:0.############},{1,0:0.############}", OS[i].Real, OS[i].Imag);
                ss[i] = String.Format("{0,0:0.############},{1,0:0.############}", SS[i].Real, SS[i].Imag);
                ls[i] = String.Format("{0,0:0.############},{1,0:0.############}", LS[i].Real, LS[i].Imag);
            }

            // The file is edited as a loaded document so that only the six standard nodes change;
            // every other element is saved back as it was read.
            XmlDocument reader = new XmlDocument();
            reader.Load(currentacd);
            XmlNode mynode = reader.SelectSingleNode("Autocal.Characterization/Open.A");
            // Replacing InnerText swaps the node's whole content with the joined lines, preceded
            // by a newline to match the layout of the other elements.
            mynode.InnerText = Environment.NewLine + String.Join(Environment.NewLine, os);
            mynode = reader.SelectSingleNode("Autocal.Characterization/Short.A");
            mynode.InnerText = Environment.NewLine + String.Join(Environment.NewLine, ss);
            mynode = reader.SelectSingleNode("Autocal.Characterization/Load.A");
            mynode.InnerText = Environment.NewLine + String.Join(Environment.NewLine, ls);
            // The B set repeats the same steps with the same frequency list and sample index.
            sampleSparam.Clear();
            sampleSparam.Add(ReadStdData("Open.B", out os,index));
            //Short file data
            sampleSparam.Add(ReadStdData("Short.B", out ss,index));
            //Load file data
            sampleSparam.Add(ReadStdData("Load.B", out ls,index));
            InterpData((float)(sampleFreq/1E6), sampleSparam.ToArray(), freqList, out OS, out SS, out LS);
            for (int i = 0; i < OS.Count; i++)
            {
                os[i] = String.Format("{0,0:0.############},{1,0:0.############}", OS[i].Real, OS[i].Imag);
                ss[i] = String.Format("{0,0:0.############},{1,0:0.############}", SS[i].Real, SS[i].Imag);
                ls[i] = String.Format("{0,0:0.############},{1,0:0.############}", LS[i].Real, LS[i].Imag);
            }
            mynode = reader.SelectSingleNode("Autocal.Characterization/Open.B");
            mynode.InnerText = Environment.NewLine + String.Join(Environment.NewLine, os);
            mynode = reader.SelectSingleNode("Autocal.Characterization/Short.B");
            mynode.InnerText = Environment.NewLine + String.Join(Environment.NewLine, ss);
            mynode = reader.SelectSingleNode("Autocal.Characterization/Load.B");
            mynode.InnerText = Environment.NewLine + String.Join(Environment.NewLine, ls);
            // The save happens once, after both sets are updated, so an exception earlier in the
            // method leaves currentacd unchanged.
            reader.Save(currentacd);
        }
        /// <summary>
        /// Returns the point at index of standard stdname and hands back all of its lines in
        /// stddata. An absent element leaves the content empty; index 0 then yields a single empty
        /// part and returns (0, 0), while a larger index throws. A line without exactly two comma
        /// parts also returns (0, 0).
        /// </summary>
        private FloatComplex ReadStdData(string stdname,out string[] stddata,int index)
        {
            FileStream fs = null;
            string stdcontent = string.Empty;
            getstrelement(ref fs, ref stdcontent, stdname);
            stddata = stdcontent.Split('\n');
            string[] values = stddata[index].Split(',');
            if (values.Length != 2) { return new FloatComplex(0, 0); }
            return new FloatComplex(Convert.ToDouble(values[0].Trim(),CultureInfo.InvariantCulture), Convert.ToDouble(values[1].Trim(),CultureInfo.InvariantCulture));
        }
        /// <summary>
        /// Appends one standard element named stdname with numpoints "real,imag" lines from
        /// acdsparam, using the invariant culture and up to twelve decimals. It must run after
        /// writeacdheader and before closeacdfile so that the element lands inside the open root.
        /// acdsparam needs at least numpoints entries; failures are kept in exx and rethrown as a
        /// generic exception.
        /// </summary>
        public bool writestandarddata(string stdname, List<FloatComplex> acdsparam)
        {
            bool result = true;
            FileStream fs = null;
            StreamWriter sw = null;
            try
            {
                // Append mode adds the element after whatever writeacdheader or earlier calls
                // wrote; calling this twice with the same name writes two elements, and readers
                // only ever find the first.
                using (fs = new FileStream(currentacd, FileMode.Append, FileAccess.Write, FileShare.None))
                {
                    using (sw = new StreamWriter(fs))
                    {
                        sw.NewLine = Environment.NewLine;
                        writeelement(ref sw, stdname, true);
                        for (int i = 0; i < numpoints; i++)
                        {
                            // A point of (0.5, -0.25) is written as "0.5,-0.25"; trailing zeros
                            // are dropped by the "#" digits.
                            sw.WriteLine(String.Format(CultureInfo.InvariantCulture, "{0,0:0.############},{1,0:0.############}", acdsparam[i].Real, acdsparam[i].Imag));
                        }
                        writeelement(ref sw, stdname, false);
                        sw.Close();
                    }
                    fs.Close();
                }
            }
            catch (Exception ex)
            {
                result = false;
                exx = ex;
                throw new Exception("Error Writing Autocal Characterizaton File");
            }

            return result;
        }
        /// <summary>
        /// Appends the closing root tag that writeacdheader left open, which makes currentacd
        /// well-formed XML. It should run once, after the last writestandarddata call; failures are
        /// kept in exx and rethrown as a generic exception.
        /// </summary>
        public bool closeacdfile()
        {
            bool result = true;
            FileStream fs = null;
            StreamWriter sw = null;
            try
            {
                using (fs = new FileStream(currentacd, FileMode.Append, FileAccess.Write, FileShare.None))
                {
                    using (sw = new StreamWriter(fs))
                    {
                        sw.NewLine = Environment.NewLine;
                        writeelement(ref sw, "Autocal.Characterization", false);
                        sw.Close();
                    }
                    fs.Close();
                }
            }
            catch (Exception ex)
            {
                if (fs != null)
                    fs.Close();
                if (sw != null)
                    sw.Close();
                result = false;
                exx = ex;
                throw new Exception("Error Writing Autocal Characterizaton File");
            }
            return result;
        }
    }
}
