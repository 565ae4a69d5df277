/*
 * Holds two-port S-parameter data as a frequency list in hertz plus four parallel complex lists
 * (S11, S12, S21, S22) that share one index and one count, NumPoints. Constructors fill these
 * lists in one of three ways: by copying other data, by zero-filling for given frequencies, or by
 * parsing a Touchstone-style text file through LoadS2PFile. LoadS2PFile uses CrunchLine to
 * normalise spacing and ConvertSParam to turn dB/angle, magnitude/angle or real/imaginary pairs
 * into complex values. writes2pfile goes the other way: it passes the lists to a
 * passivity/causality helper, then writes a GHz header and one line per point through
 * ConvertSParamOut and formfloat.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Linq;
using System.IO;
using AC_MiddleTierPublic;
using AC_MiddleTierPublic.Utilities;
using CenterSpace.NMath.Core;
using static AC_MiddleTierPublic.MTEnum;
using AC_MiddleTierPublic.PostProcessing.Calibration;

namespace Rendalor.Calibration
{
  /// <summary>
  /// S2P data to/from calibration
  /// </summary>
  public class MTS2PData : IMTS2PData
  {
    /// <summary>
    /// Count used by every loop over the lists; the constructors set it equal to the list lengths,
    /// except that a trailing -1 frequency is left out of the count.
    /// </summary>
    private int numpoints;
    /// <summary>
    /// Frequencies in hertz; file input is scaled by the header unit and output multiplies by 1e-9.
    /// </summary>
    private List<double> freqlist;
    private List<FloatComplex> s11;
    private List<FloatComplex> s12;
    private List<FloatComplex> s21;
    private List<FloatComplex> s22;
    /// <summary>
    /// dzero and fzero are never assigned in this class, so they stay 0.0 and serve as the zero
    /// used for initial results and for the sign and exact-zero tests.
    /// </summary>
    private double dzero;
    private double fzero;
    /// <summary>
    /// Read during writing for the passivity tolerance and the make-passive/make-causal options,
    /// and told when those steps report failure.
    /// </summary>
    private ISnPSetups snpSetups;

    private ISnPSetups SnPSetups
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
      get { return s11; }
    }
    public List<FloatComplex> S12
    {
      get { return s12; }
    }
    public List<FloatComplex> S21
    {
      get { return s21; }
    }
    public List<FloatComplex> S22
    {
      get { return s22; }
    }

    /// <summary>
    /// Degree/radian factors and the dB constants: magnitude = 10^(dB/20) on input, dB =
    /// 10·log10(power) on output.
    /// </summary>
    private double KPID180 = (Math.PI / 180.0);
    private double K180DPI = (180.0 / Math.PI);
    private double valten = 10.0;
    private double onedtwenty = (1.0 / 20.0);

    FloatComplex zeroval = new FloatComplex(0.0, 0.0);

    /// <summary>
    /// Copy from existing S2P data
    /// </summary>
    public MTS2PData(List<double> Oflist, List<FloatComplex> OS11, List<FloatComplex> OS12,
                     List<FloatComplex> OS21, List<FloatComplex> OS22, ISnPSetups SnPSetups)
    {
      this.SnPSetups = SnPSetups;
      // Lengths are checked first; if any S list differs in count from the frequency list, nothing
      // is allocated and an exception is thrown.
      int lencomps = Oflist.Count;

      // Copy the S2P sub-lists
      if ((lencomps == OS11.Count) && (lencomps == OS12.Count) &&
          (lencomps == OS22.Count) && (lencomps == OS21.Count))
      {
        // Fresh lists are built so this instance shares no list object with the caller; later Adds
        // or swaps on either side stay separate.
        this.freqlist = new List<double>();
        this.s11      = new List<FloatComplex>();
        this.s12      = new List<FloatComplex>();
        this.s21      = new List<FloatComplex>();
        this.s22      = new List<FloatComplex>();

        // Copy points 
        // copy the number of points and the lists
        NumPoints     = lencomps;

        for (int i = 0; i < NumPoints; i++)
        {
          FreqList.Add(Oflist[i]);
          S11.Add(OS11[i]);
          S12.Add(OS12[i]);
          S21.Add(OS21[i]);
          S22.Add(OS22[i]);
        }
      }
      else
      {
        throw new Exception("Element count mismatch in components to copy");
      }
    }

    /// <summary>
    /// Copy from this class
    /// </summary>
    public MTS2PData(MTS2PData other, ISnPSetups SnPSetups)
    {
      // other's NumPoints, not its list counts, decides how many points are copied, so each of its
      // lists must hold at least that many entries.
      this.SnPSetups = SnPSetups;
      this.freqlist = new List<double>();
      this.s11      = new List<FloatComplex>();
      this.s12      = new List<FloatComplex>();
      this.s21      = new List<FloatComplex>();
      this.s22      = new List<FloatComplex>();

      // Copy points 
      // copy the number of points and the lists
      NumPoints = other.NumPoints;

      for (int i = 0; i < NumPoints; i++)
      {
        FreqList.Add(other.FreqList[i]);
        S11.Add(other.S11[i]);
        S12.Add(other.S12[i]);
        S21.Add(other.S21[i]);
        S22.Add(other.S22[i]);
      }
    }

    /// <summary>
    /// Initiate the constructor with a list of frequencies
    /// </summary>
    /// <param name="Frequency">the list of frequencies</param>
    public MTS2PData(double[] Frequency, ISnPSetups SnPSetups)
    {
      this.SnPSetups = SnPSetups;
      // Capacity is preset to the point count and every S value starts at zero, giving a frequency
      // grid ready to be filled.
      NumPoints = Frequency.Length;
      this.freqlist = new List<double>(NumPoints);
      this.s11      = new List<FloatComplex>(NumPoints);
      this.s12      = new List<FloatComplex>(NumPoints);
      this.s21      = new List<FloatComplex>(NumPoints);
      this.s22      = new List<FloatComplex>(NumPoints);

      for (int i = 0; i < NumPoints; i++)
      {
        freqlist.Add(Frequency[i]);
        s11.Add(zeroval);
        s12.Add(zeroval);
        s21.Add(zeroval);
        s22.Add(zeroval);
      }
    }

    /// <summary>
    /// Constructor with filename
    /// </summary>
    public MTS2PData(string filename, ISnPSetups SnPSetups)
    {
      this.SnPSetups = SnPSetups;
      // numstrings is passed by ref so the catch can still report how many lines had been read;
      // for a failure on the fifth line of the file it holds 4. Any exception from parsing, a bad
      // number included, is rewrapped with the file name.
      int numstrings = 0;
      if (File.Exists(filename) == true)
      {
        // Lists start empty because LoadS2PFile appends to them rather than creating them.
        this.freqlist = new List<double>();
        this.s11      = new List<FloatComplex>();
        this.s12      = new List<FloatComplex>();
        this.s21      = new List<FloatComplex>();
        this.s22      = new List<FloatComplex>();
        try
        {
          NumPoints = LoadS2PFile(filename, ref numstrings);
        }
        catch
        {
          string exstring = "S2P file " + filename +
                            " line " + numstrings.ToString() +
                            MTConstants.SnPCorruptedMessage;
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
    public MTS2PData(List<double> freqs, ISnPSetups SnPSetups)
    {
      this.SnPSetups = SnPSetups;
      NumPoints = freqs.Count;
      // A last frequency of exactly -1 is dropped: with {1e9, 2e9, -1}, NumPoints becomes 2 and
      // only the first two frequencies are copied. The list must be non-empty, since its last
      // element is read.
      if (freqs[numpoints - 1] == -1) { NumPoints = freqs.Count - 1; }
      this.freqlist = new List<double>(NumPoints);
      this.s11      = new List<FloatComplex>(NumPoints);
      this.s12      = new List<FloatComplex>(NumPoints);
      this.s21      = new List<FloatComplex>(NumPoints);
      this.s22      = new List<FloatComplex>(NumPoints);

      for (int i = 0; i < NumPoints; i++)
      {
        freqlist.Add(freqs[i]);
        s11.Add(zeroval);
        s12.Add(zeroval);
        s21.Add(zeroval);
        s22.Add(zeroval);
      }
    }


    /// <summary>
    /// Reads line by line, appending to FreqList and the S lists, and returns the number of data
    /// lines; numstrings counts every line processed, blank and comment lines included. Units
    /// default to GHz and format to MA until a '#' line sets them, and a later '#' line affects
    /// only the lines after it.
    /// </summary>
    public int LoadS2PFile(string filename, ref int numstrings)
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
            // eliminate whitespece
            inputline = inputline.Trim().ToUpper(System.Globalization.CultureInfo.InvariantCulture);
            // Blank lines and lines starting with '!' or ';' are skipped but still counted in
            // numstrings.
            if ((inputline != "") &&
                (inputline[0] != '!') && (inputline[0] != ';')
               )
            {
              if (inputline[0] == '#')
              // setup line
              {
                // The '#' becomes a space that survives CrunchLine, so Split yields an empty first
                // token: '# GHZ S MA R 50' gives ['', 'GHZ', 'S', 'MA', 'R', '50'], hence the unit
                // at index 1 and the format at index 3. Any other unit or format throws, as does a
                // header with fewer than four tokens.
                inputline = inputline.Replace('#', ' ');
                inputline = CrunchLine(inputline);
                splits    = inputline.Split(sep);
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
                // Each data line must split into exactly nine tokens, frequency then the S11, S21,
                // S12, S22 pairs in that order, so a trailing '!' comment or any other layout on a
                // data line throws.
                endpoints++;
                inputline = CrunchLine(inputline);
                splits = inputline.Split(sep);
                if (splits.Length != 9)
                {
                  throw new Exception("");
                }
                else
                {
                  // Scaled to hertz by the header unit, e.g. 2.5 with MHZ becomes 2.5e6.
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
    /// Turns tabs into spaces and collapses runs of spaces to one, repeating until the length stops
    /// changing: 'A\t\t  B' becomes 'A    B', then 'A  B', then 'A B'. Single leading and trailing
    /// spaces are kept.
    /// </summary>
    public string CrunchLine(string inputline)
    {
      inputline             = inputline.Replace('\t', ' ');
      StringBuilder strippy = new StringBuilder(inputline);
      int lasty;
      int lenny  = 0;
      // lenny starts at 0, so a non-empty string gets at least one pass, and the loop ends on the
      // first pass that removes nothing.
      while ((lasty = strippy.Length) != lenny)
      {
        lenny  = lasty;
        strippy.Replace("  ", " ");
      }
      return strippy.ToString();
    }

    /// <summary>
    /// Convert complex values into a float complex, assuming file given value
    /// </summary>
    public FloatComplex ConvertSParam(ConvMode convmode, string sx, string sy)
    {
      // Both tokens are parsed with the invariant culture, so '.' is the decimal separator; a bad
      // number throws back to the loader.
      double retval    = dzero;
      double retval2   = dzero;
      double val       = Convert.ToDouble(sx, System.Globalization.CultureInfo.InvariantCulture);
      double val2      = Convert.ToDouble(sy, System.Globalization.CultureInfo.InvariantCulture);
      ConvMode mcan    = convmode;
      switch (mcan)
      {
        case ConvMode.LogMagPhase:
        // dB to linear magnitude, then polar to rectangular: -20 dB at 90 degrees gives magnitude
        // 0.1 and roughly (0, 0.1).
        val              = Math.Pow(valten, onedtwenty * val);
        val2            *= KPID180;
        retval           = val * Math.Cos(val2);
        retval2          = val * Math.Sin(val2);
        break;
        
        case ConvMode.MagPhase:
        // Magnitude is used as given: 0.5 at 180 degrees gives roughly (-0.5, 0).
        val2            *= KPID180;
        retval           = val * Math.Cos(val2);
        retval2          = val * Math.Sin(val2);
        break;

        case ConvMode.RealImag:
        retval           = val;
        retval2          = val2;
        break;
      }
      return new FloatComplex(retval, retval2);
    }

    /// <summary>
    /// write out the s2p file using standard calls
    /// 
    /// DB  = dB-ANGLE: dB MAGNITUDE + ANGLE IN DEGREES
    /// MA  = MAGNITUDE-ANGLE: MAGNITUDE + ANGLE IN DEGREES
    /// RI  = REAL-IMAGINARY: REAL AND IMAGINARY COMPONENTS
    /// </summary>
    public void writes2pfile(int convmode, string filename, ChannelEnum chanNum)
    {
      // Writes with zeroMatch, so in dB mode an exact-zero S11 or S22 is written as -100 dB.
      writes2pfile(convmode, filename, chanNum, true);
    }

    public void writes2pfile(int convmode, string filename,
                       ChannelEnum chanNum, bool zeroMatch)
    {
      // The header goes out first, then the stored lists are passed to the passivity/causality
      // helper, so the data lines show the lists as they stand after that call.
      using (StreamWriter sw = new StreamWriter(filename))
      {
        string trailstr = "";
        FloatComplex fval2;
        double gkilo    = (.000000001);
        // The int is cast without a range check; a value outside the three modes leaves the format
        // word in the header empty.
        ConvMode mcon   = (ConvMode) convmode;
        sw.NewLine      = Environment.NewLine;
        // First line is a '!' comment holding the current local time, which the reader skips.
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
        bool failMagCheck = false;
        // failPhaseCheck and failCausal start true; the failure callbacks fire only when the
        // helper sets them false, and failMagCheck is forwarded as the helper left it.
        bool failPhaseCheck = true;
        bool failCausal = true;
        // A last frequency of -1 is left out by lowering NumPoints to FreqList.Count - 1; this
        // change to NumPoints stays after the write.
        if (FreqList[NumPoints - 1] == -1)
        {
          NumPoints = FreqList.Count - 1;
        }
        HelperClass.ApplyPassivityCausalityIfNeeded(S11, S12, null, null, S21, S22, null, null, null, null,
    null, null, null, null, null, null, 
      PortNumberEnum.PORT_ONE, SnPSetups.PassivityTolerance, SnPSetups.MakePassive, SnPSetups.MakeCausal, 
      SnPSetups.PassivityFirst, NumPoints, ref failMagCheck, ref failPhaseCheck, ref failCausal, SnPSetups.IsHarmonicSweep);
        if (!failPhaseCheck) SnPSetups.MakePassiveFailed(failMagCheck);
        if (!failCausal) SnPSetups.MakeCausalFailed(failMagCheck);
        for (int i = 0; i < NumPoints; i++)
        {
          // Hertz to gigahertz at twelve decimals: 1.5e9 is written as 1.500000000000.
          sw.Write("{0,0:F12}", gkilo * FreqList[i]);
          // Only S11 and S22 honour zeroMatch; the transmission terms always get the -100 dB
          // substitute.
          fval2 = ConvertSParamOut(mcon, S11[i], zeroMatch);
          // Each part goes through formfloat, so values reach the file as floats in E8 format.
          sw.Write(formfloat(fval2.Real));
          sw.Write(formfloat(fval2.Imag));
          fval2 = ConvertSParamOut(mcon, S21[i], true);
          sw.Write(formfloat(fval2.Real));
          sw.Write(formfloat(fval2.Imag));
          fval2 = ConvertSParamOut(mcon, S12[i], true);
          sw.Write(formfloat(fval2.Real));
          sw.Write(formfloat(fval2.Imag));
          fval2 = ConvertSParamOut(mcon, S22[i], zeroMatch);
          sw.Write(formfloat(fval2.Real));
          sw.WriteLine(formfloat(fval2.Imag));
        }
      }
    }

    /// <summary>
    /// Format an item with trailing space or not depending on a sign bit
    /// </summary>
    public string formfloat(float n)
    {
      // A negative value gets one leading space and others two, so the minus sign takes the second
      // space's place and columns line up: -0.5 and 0.5 give ' -5.00000000E-001' and '
      // 5.00000000E-001'.
      string outy = "";
      if (n < fzero)
        outy = string.Format(" {0,0:E8}", n);
      else
        outy = string.Format("  {0,0:E8}", n);
      return outy;
    }

    // output S Parameter values
    public FloatComplex ConvertSParamOut(ConvMode convmode, FloatComplex rei, bool zeroMatch)
    {
      double out1      = dzero;
      double out2      = dzero;
      double in1       = rei.Real;
      double in2       = rei.Imag;
      // An exact zero skips the log and arctangent: the pair comes out as (0, 0), except in dB
      // mode with zeroMatch set, where the first value becomes -100.
      if ((rei.Real == fzero) && (rei.Imag == fzero))
      {
        out1 = in1;
        out2 = in2;
        if (convmode == ConvMode.LogMagPhase)
        {
          if (zeroMatch)
            out1 = -100.0;
        }
      }
      else
      {
        switch (convmode)
        {
          case ConvMode.LogMagPhase:
            // 10·log10 of the power equals 20·log10 of the magnitude, so (0.1, 0) gives -20 dB;
            // Atan2 keeps the angle between -180 and 180 degrees.
            out1 = valten * Math.Log10(in1 * in1 + in2 * in2);
            out2 = K180DPI * Math.Atan2(in2, in1);
            break;
          case ConvMode.MagPhase:
            // (3, 4) gives magnitude 5 and about 53.13 degrees.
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
      // S11 and S22 trade through a copy of S11, while S12 and S21 trade list objects, so
      // afterwards S11 returns the object that was S22 and S22 returns a new list. FreqList and
      // NumPoints are unchanged.
      List<FloatComplex> swappo = new List<FloatComplex>(s11);
      s11                       = s22;
      s22                       = swappo;
      swappo                    = s12;
      s12                       = s21;
      s21                       = swappo;
      return;
    }
  }
}
