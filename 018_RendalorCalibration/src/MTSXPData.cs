/*
 * Base class for S-parameter sets kept in a dictionary of complex lists keyed by SparamSXPEnum,
 * next to a frequency list in hertz. S11, S12, S21 and S22 are properties that read and replace
 * dictionary entries. Construction either leaves storage to a derived class, parses a
 * Touchstone-style file through the virtual LoadFile, or zero-fills lists for given frequencies.
 * writesFile emits the time comment and '# GHZ' header, then hands the open writer to the virtual
 * writeValues, where derived classes can change the data lines; conversion in and out follows the
 * nine-token two-port layout.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Linq;
using System.IO;
using System.Collections;
using AC_MiddleTierPublic;
using CenterSpace.NMath.Core;
using AC_MiddleTierPublic.PostProcessing.Calibration;
using static AC_MiddleTierPublic.MTEnum;
using AC_MiddleTierPublic.Utilities;

namespace Rendalor.Calibration
{
  /// <summary>
  /// SXP data to/from calibration
  /// </summary>
  public abstract class MTSXPData : IMTSXPData
  {
    protected int                                        numpoints;
    protected List<double>                               freqlist;
    /// <summary>
    /// Maps each S-parameter name to its list, all sharing the index of freqlist; the S properties
    /// throw if their key was never added.
    /// </summary>
    protected IDictionary<SparamSXPEnum, List<FloatComplex>> list;
    /// <summary>
    /// dzero and fzero are not assigned in this class, so unless a derived class sets them they are
    /// 0.0, the zero used for initial results and the sign and exact-zero tests.
    /// </summary>
    protected double                                     dzero;
    protected double                                     fzero;
    private ISnPSetups snpSetups;
    public ISnPSetups SnPSetups
    {
      get { return snpSetups; }
      set { snpSetups = value; }
    }
    
    public int NumPoints
    {
      get { return numpoints; }
      set { numpoints = value; }
    }
    public List<double> FreqList
    {
      get { return freqlist; }
    }
    public List<FloatComplex> S11
    {
      get { return list[SparamSXPEnum.S11]; }
      // The internal setter replaces the dictionary entry, which SwapS2PData relies on.
      internal set { list[SparamSXPEnum.S11] = value; }
    }
    public List<FloatComplex> S12
    {
      get { return list[SparamSXPEnum.S12]; }
      internal set { list[SparamSXPEnum.S12] = value; }
    }
    public List<FloatComplex> S21
    {
      get { return list[SparamSXPEnum.S21]; }
      internal set { list[SparamSXPEnum.S21] = value; }
    }
    public List<FloatComplex> S22
    {
      get { return list[SparamSXPEnum.S22]; }
      internal set { list[SparamSXPEnum.S22] = value; }
    }

    protected double      KPID180       = (Math.PI / 180.0);
    protected double      K180DPI       = (180.0 / Math.PI);
    protected double      valten        = 10.0;
    protected double      onedtwenty    = (1.0 / 20.0);
    protected FloatComplex zeroval      = new FloatComplex(0.0, 0.0);

    /// <summary>
    /// Constructor with setups only
    /// </summary>
    public MTSXPData(ISnPSetups snpSetups)
    {
      // freqlist and list stay null here; a derived class must create them before the S
      // properties, FreqList or writesFile are used.
      this.SnPSetups = snpSetups;
    }
    
    /// <summary>
    /// Constructor with filename
    /// </summary>
    public MTSXPData(string filename, ISnPSetups snpSetups)
    {
      this.SnPSetups = snpSetups;
      int numstrings = 0;
      if (File.Exists(filename) == true)
      {
        this.freqlist = new List<double>();
        this.list = new Dictionary<SparamSXPEnum, List<FloatComplex>>();
        this.list = new Dictionary<SparamSXPEnum, List<FloatComplex>>();
        // Keys are added from S11 up to S22 by stepping the enum value by one, so every value
        // numerically between those two gets an empty list.
        for (SparamSXPEnum ssx = SparamSXPEnum.S11; ssx <= SparamSXPEnum.S22;
             ssx = ssx + 1) 
          list.Add(ssx, new List<FloatComplex>());
        try
        {
          // LoadFile is virtual, so an override runs here before the derived constructor's body
          // has executed; numstrings then gives the zero-based index of the failing line.
          NumPoints = LoadFile(filename, ref numstrings);
        }
        catch
        {
          string exstring = "S2P file " + filename +
                            " line " + numstrings.ToString() +
                            " is corrupted";
          throw new Exception(exstring);
        }
      }
      else
      {
        throw new Exception("File " + filename + " not found");
      }
    }

    /// <summary>
    /// given a list of frequencies, initialise zeroed S parameters
    /// </summary>
    public MTSXPData(List<double> freqs, ISnPSetups snpSetups)
    {
      this.SnPSetups = snpSetups;
      NumPoints = freqs.Count;
      // A trailing -1 frequency is left out of the count and not copied; the list must be
      // non-empty, since its last element is read.
      if (freqs[numpoints - 1] == -1) 
        NumPoints = freqs.Count - 1;
      this.freqlist = new List<double>(NumPoints);
      this.list = new Dictionary<SparamSXPEnum, List<FloatComplex>>();
      // Keys run from S11 up to S22N here, so every enum value in that range gets a list, but only
      // the four two-port lists receive a zero per point.
      for (SparamSXPEnum ssx = SparamSXPEnum.S11; ssx <= SparamSXPEnum.S22N;
           ssx++) list.Add(ssx, new List<FloatComplex>());

      for (int i = 0; i < NumPoints; i++)
      {
        freqlist.Add(freqs[i]);
        S11.Add(zeroval);
        S12.Add(zeroval);
        S21.Add(zeroval);
        S22.Add(zeroval);
      }
    }


    /// <summary>
    /// Same parsing as the two-port loader except that only '!' marks a comment line; returns the
    /// number of data lines, each nine tokens in the order frequency, S11, S21, S12, S22.
    /// </summary>
    public virtual int LoadFile(string filename, ref int numstrings)
    {
      int endpoints   = 0;
      bool eofmarked  = false;
      string sspace   = " ";
      string[] splits = null;
      string inputline;
      char[] sep = sspace.ToCharArray();
      double multit = 1000000000.0;
      ConvMode convertmode = ConvMode.MagPhase;

      // open a stream reader
      using (StreamReader sr = new StreamReader(filename))
      {
        while (eofmarked == false)
        {
          inputline = sr.ReadLine();
          if (inputline == null)
          // end of file marked, finish up reading
          {
            eofmarked = true;
          }
          else
          {
            // eliminate whitespace
            inputline = inputline.Trim().ToUpper(System.Globalization.CultureInfo.InvariantCulture);
            if ((inputline != "") && (inputline[0] != '!'))
            {
              if (inputline[0] == '#')
              // setup line
              {
                // The space left where '#' was makes index 1 the unit and index 3 the format after
                // splitting.
                inputline = inputline.Replace('#', ' ');
                inputline = CrunchLine(inputline);
                splits = inputline.Split(sep);
                inputline = splits[1];

                // get the frequency to use
                if (inputline == "HZ") { multit = 1.0; }
                else if (inputline == "KHZ") { multit = 1000.0; }
                else if (inputline == "MHZ") { multit = 1000000.0; }
                else if (inputline == "GHZ") { multit = 1000000000.0; }
                else { throw new Exception(""); }

                // get the format to use
                inputline = splits[3];
                if (inputline == "DB") { convertmode = ConvMode.LogMagPhase; }
                else if (inputline == "MA") { convertmode = ConvMode.MagPhase; }
                else if (inputline == "RI") { convertmode = ConvMode.RealImag; }
                else { throw new Exception(""); }
              }
              else
              // reading an S2P line
              {
                endpoints++;
                inputline = CrunchLine(inputline);
                splits = inputline.Split(sep);
                if (splits.Length != 9)
                {
                  throw new Exception("");
                }
                else
                {
                  // Scaled to hertz with the current header unit, GHz if no header has been seen
                  // yet.
                  this.FreqList.Add(multit * Convert.ToDouble(splits[0], System.Globalization.CultureInfo.InvariantCulture));
                  this.S11.Add(ConvertSParam(convertmode, splits[1], splits[2]));
                  this.S21.Add(ConvertSParam(convertmode, splits[3], splits[4]));
                  this.S12.Add(ConvertSParam(convertmode, splits[5], splits[6]));
                  this.S22.Add(ConvertSParam(convertmode, splits[7], splits[8]));
                }
              }
            }

            numstrings++;
          }
        }
      }
      return endpoints;
    }

    /// <summary>
    /// Static form of the whitespace collapse that also turns carriage returns into spaces before
    /// runs of spaces are reduced to one.
    /// </summary>
    public static string CrunchLine(string inputline)
    {
      inputline = inputline.Replace('\t', ' ');
      inputline = inputline.Replace('\r', ' ');
      StringBuilder strippy = new StringBuilder(inputline);
      int lasty;
      int lenny = 0;
      while ((lasty = strippy.Length) != lenny)
      {
        lenny = lasty;
        strippy.Replace("  ", " ");
      }
      return strippy.ToString();
    }

    /// <summary>
    /// Convert complex values into a float complex, assuming file given value
    /// </summary>
    public FloatComplex ConvertSParam(ConvMode convmode, string sx, string sy)
    {
      double retval  = dzero;
      double retval2 = dzero;
      double val     = dzero;
      double val2    = dzero;
      // An unparseable pair here is passed on as an exception, so the caller can report the
      // file as corrupted.
      val = Convert.ToDouble(sx, System.Globalization.CultureInfo.InvariantCulture);
      val2 = Convert.ToDouble(sy, System.Globalization.CultureInfo.InvariantCulture);
      ConvMode mcan    = convmode;
      switch (mcan)
      {
        case ConvMode.LogMagPhase:
          val = Math.Pow(valten, onedtwenty * val);
          val2 *= KPID180;
          retval = val * Math.Cos(val2);
          retval2 = val * Math.Sin(val2);
          break;

        case ConvMode.MagPhase:
          val2 *= KPID180;
          retval = val * Math.Cos(val2);
          retval2 = val * Math.Sin(val2);
          break;

        case ConvMode.RealImag:
          retval = val;
          retval2 = val2;
          break;
      }
      return new FloatComplex(retval, retval2);
    }

    /// <summary>
    /// write out the sXp file using standard calls
    /// 
    /// DB  = dB-ANGLE: dB MAGNITUDE + ANGLE IN DEGREES
    /// MA  = MAGNITUDE-ANGLE: MAGNITUDE + ANGLE IN DEGREES
    /// RI  = REAL-IMAGINARY: REAL AND IMAGINARY COMPONENTS
    /// </summary>
    public void writesFile(int convmode, string filename, ChannelEnum chanNum)
    {
      // Passes false for both zeroMatch and zeroCoupling.
      writesFile(convmode, filename, chanNum, false, false);
    }

    public void writesFile(int convmode, string filename,
                       ChannelEnum chanNum, bool zeroMatch, bool zeroCoupling)
    {
      // Writes the comment and header lines, then leaves every data line to writeValues, passing
      // chanNum, zeroMatch and zeroCoupling through.
      using (StreamWriter sw = new StreamWriter(filename))
      {
        string trailstr = "";
        double gkilo = (.000000001);
        // The int is cast without a check; a value other than the three modes gives an empty
        // format word in the header.
        ConvMode mcon = (ConvMode)convmode;
        sw.NewLine = Environment.NewLine;
        sw.WriteLine("! {0}", DateTime.Now.ToString());
        // depending on the conversion mode, different trailing strings
        // decide on output mode, magnitudes (decibels or standard value mode)
        switch (mcon)
        {
          case ConvMode.LogMagPhase:
            trailstr = "DB";
            break;

          case ConvMode.MagPhase:
            trailstr = "MA";
            break;

          case ConvMode.RealImag:
            trailstr = "RI";
            break;
        }

        // the stored frequencies are in HZ and the file uses GHZ
        // so multiplication by 1.0E-9 (converts HZ to GHZ)
        sw.WriteLine("# GHZ S {0} R 50.0", trailstr);
        writeValues(sw, gkilo, mcon, chanNum, zeroMatch, zeroCoupling);
      }
    }

    /// <summary>
    /// Write the S parameter lines for every frequency point
    /// </summary>
    protected virtual void writeValues(StreamWriter sw, double multiplier, 
      ConvMode cnvmode, ChannelEnum chanNum, bool zeroMatch, bool zeroCoupling)
    {
      FloatComplex fval2;
      bool failMagCheck = false;
      bool failPhaseCheck = true;
      bool failCausal = true;
      // The helper receives the stored lists before anything is written, and its ref results
      // decide the callbacks: a false failPhaseCheck or failCausal reports failure to SnPSetups
      // along with failMagCheck.
      HelperClass.ApplyPassivityCausalityIfNeeded(S11, S12, null, null, S21, S22, null, null, null, null,
    null, null, null, null, null, null, 
      PortNumberEnum.PORT_ONE, SnPSetups.PassivityTolerance, SnPSetups.MakePassive, SnPSetups.MakeCausal, 
      SnPSetups.PassivityFirst, NumPoints, ref failMagCheck, ref failPhaseCheck, ref failCausal, SnPSetups.IsHarmonicSweep);
      if (!failPhaseCheck) SnPSetups.MakePassiveFailed(failMagCheck);
      if (!failCausal) SnPSetups.MakeCausalFailed(failMagCheck);
      // One line per point: frequency times multiplier (1e-9, so hertz become GHz), then the S11,
      // S21, S12, S22 pairs, the order LoadFile reads.
      for (int i = 0; i < NumPoints; i++)
      {
        sw.Write("{0,0:F12}", multiplier * FreqList[i]);
        fval2 = ConvertSParamOut(cnvmode, S11[i]);
        sw.Write(formfloat(fval2.Real));
        sw.Write(formfloat(fval2.Imag));
        fval2 = ConvertSParamOut(cnvmode, S21[i]);
        sw.Write(formfloat(fval2.Real));
        sw.Write(formfloat(fval2.Imag));
        fval2 = ConvertSParamOut(cnvmode, S12[i]);
        sw.Write(formfloat(fval2.Real));
        sw.Write(formfloat(fval2.Imag));
        fval2 = ConvertSParamOut(cnvmode, S22[i]);
        sw.Write(formfloat(fval2.Real));
        sw.WriteLine(formfloat(fval2.Imag));
      }
    }

    /// <summary>
    /// Format an item with trailing space or not depending on a sign bit
    /// </summary>
    public string formfloat(float n)
    {
      string outy = "";
      // One leading space for negatives and two otherwise, so values of either sign take the same
      // width in E8 format.
      if (n < fzero)
        outy = string.Format(" {0,0:E8}", n);
      else
        outy = string.Format("  {0,0:E8}", n);
      return outy;
    }

    // output S Parameter values
    public FloatComplex ConvertSParamOut(ConvMode convmode, FloatComplex rei)
    {
      double out1 = dzero;
      double out2 = dzero;
      double in1 = rei.Real;
      double in2 = rei.Imag;
      // Exact zero is passed through unchanged because Log10(0) would be -infinity; in dB mode the
      // magnitude is written as -100 dB instead.
      if ((rei.Real == fzero) && (rei.Imag == fzero))
      {
        out1 = in1;
        out2 = in2;
        if (convmode == ConvMode.LogMagPhase)
          out1 = -100.0;
      }
      else
      {
        switch (convmode)
        {
          case ConvMode.LogMagPhase:
            // (0.1, 0) gives -20 dB and 0 degrees; the phase comes from Atan2, converted to
            // degrees.
            out1 = valten * Math.Log10(in1 * in1 + in2 * in2);
            out2 = K180DPI * Math.Atan2(in2, in1);
            break;
          case ConvMode.MagPhase:
            out1 = Math.Sqrt(in1 * in1 + in2 * in2);
            out2 = K180DPI * Math.Atan2(in2, in1);
            break;
          case ConvMode.RealImag:
            out1 = in1;
            out2 = in2;
            break;
        }
      }
      return new FloatComplex(out1, out2);
    }

    /// <summary>
    /// Swap the S2P Data from direction 1-2 to 2-1, or vica versa
    /// </summary>
    public void SwapS2PData()
    {
      // S11 and S22 trade through a copy of S11 via the internal setters, which replace dictionary
      // entries; S12 and S21 trade list objects. A reference taken earlier from a getter stays
      // with its list object, not with its name.
      List<FloatComplex> swappo = new List<FloatComplex>(S11);
      S11                       = S22;
      S22                       = swappo;
      swappo                    = S12;
      S12                       = S21;
      S21                       = swappo;
      return;
    }
    
    /// <summary>
    /// Returns the dictionary itself rather than a copy, so changes made through it show in the S
    /// properties.
    /// </summary>
    public virtual IDictionary<SparamSXPEnum, List<FloatComplex>> SparamData
    {
      get
      {
        return list;
      }
    }

  } //endclass
} //end namespace
