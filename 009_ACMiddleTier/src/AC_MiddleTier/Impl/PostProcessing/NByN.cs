/*
 * Solves three reciprocal devices from measurements of their pairs and writes each solved device
 * as an S2P file. NByN owns three pair entries, three device entries and one IF-path entry, built
 * by Build and reached through dictionaries under both long and short enum names. Setting a public
 * property on an entry raises the matching update event through the owner. Serialization stores
 * pair paths, lengths and IF-path settings as plain arrays and values; the deserializing
 * constructor rebuilds the entries and fills them without events. SolveDevice reads and checks all
 * files, solves the chosen device point by point and reports every outcome as an NByNStatus.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Numerics;
using System.Runtime.Serialization;
using System.Text;
using AC_MiddleTierPublic;
using AC_MiddleTier.Impl.ActionClass;

namespace AC_MiddleTier.Impl.PostProcessing
{
    /// <summary>
    /// The N-by-N (three device) characterization of the frequency translating application: three
    /// reciprocal devices are measured in pairs (1-2, 1-3, 2-3, one S2P file each), and each
    /// device's transmission is solved from the three pair transmissions,
    /// T1 = sqrt(T12 * T13 / T23) and so on. The sign of the root is taken from the device's
    /// electrical length (phase -2*pi*f*L/c); with no length it follows the previous point. The IF
    /// path, when de-embedded, is divided out of each pair measurement first.
    /// </summary>
    [Serializable]
    internal class NByN : INByN, ISerializable
    {
        /// <summary>
        /// Speed of light in m/s, used to turn a device's electrical length into a phase.
        /// </summary>
        private const double SpeedOfLight = 299792458.0;

        /// <summary>
        /// Not serialized: after deserialization it is null until ActionClass is set, and event
        /// arguments then carry no channel or application name.
        /// </summary>
        [NonSerialized]
        private IIActionClass actionClass;
        /// <summary>
        /// Six keys map to three objects in each dictionary, because Build stores each entry under
        /// both of its names.
        /// </summary>
        private Dictionary<MTEnum.NbyNDevicePairsEnum, INByNDevicePairs> devicePairs;
        private Dictionary<MTEnum.NbyNDeviceEnum, INByNDevice> devices;
        private NByNIFPath ifPath;

        public event EventHandler<ThreeParamEventArgs<MTEnum.NbyNDevicePairsEnum>> UpdateDevicePairsEvent;
        public event EventHandler<ThreeParamEventArgs<MTEnum.NbyNDeviceEnum>> UpdateDeviceEvent;
        public event EventHandler UpdateIFPathsEvent;

        public NByN(IIActionClass actionClass)
        {
            this.actionClass = actionClass;
            Build();
        }

        protected NByN(SerializationInfo info, StreamingContext context)
        {
            // Entries are built before reading, so they exist even when reading fails. Values read
            // before a failure are kept and the rest stay at their defaults; the error is logged,
            // not thrown.
            Build();
            try
            {
                string[] pairPaths = (string[])info.GetValue("PairPaths", typeof(string[]));
                double[] lengths = (double[])info.GetValue("Lengths", typeof(double[]));
                // Index ix matches the order GetObjectData used when writing the arrays.
                for (int ix = 0; ix < 3; ix++)
                {
                    ((NByNDevicePairs)devicePairs[PairKeys[ix]]).SetInternal(pairPaths[ix]);
                    ((NByNDevice)devices[DeviceKeys[ix]]).SetInternal(lengths[ix]);
                }
                ifPath.SetInternal(info.GetString("IFPathDeembedPathName"), info.GetBoolean("IsIFPathDeembed"),
                    (MTEnum.ApplicationDirection)info.GetValue("IFPathDirection", typeof(MTEnum.ApplicationDirection)));
            }
            catch (Exception e)
            {
                MtELWrapper.WriteErrorToEventLog("Error in deserialize NByN.", e);
            }
        }

        public void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            // Arrays are filled in PairKeys and DeviceKeys order, which the deserializing
            // constructor relies on.
            string[] pairPaths = new string[3];
            double[] lengths = new double[3];
            for (int ix = 0; ix < 3; ix++)
            {
                pairPaths[ix] = devicePairs[PairKeys[ix]].PathName;
                lengths[ix] = devices[DeviceKeys[ix]].Length;
            }
            info.AddValue("PairPaths", pairPaths);
            info.AddValue("Lengths", lengths);
            info.AddValue("IFPathDeembedPathName", ifPath.IFPathDeembedPathName);
            info.AddValue("IsIFPathDeembed", ifPath.IsIFPathDeembed);
            info.AddValue("IFPathDirection", ifPath.IFPathDirection);
        }

        /// <summary>
        /// These orders fix indices 0, 1 and 2 used throughout: pairs 1-2, 1-3, 2-3 and devices 1,
        /// 2, 3.
        /// </summary>
        private static readonly MTEnum.NbyNDevicePairsEnum[] PairKeys =
            { MTEnum.NbyNDevicePairsEnum.DEVICE_1_2, MTEnum.NbyNDevicePairsEnum.DEVICE_1_3, MTEnum.NbyNDevicePairsEnum.DEVICE_2_3 };
        private static readonly MTEnum.NbyNDevicePairsEnum[] PairShortKeys =
            { MTEnum.NbyNDevicePairsEnum.Dev12, MTEnum.NbyNDevicePairsEnum.Dev13, MTEnum.NbyNDevicePairsEnum.Dev23 };
        private static readonly MTEnum.NbyNDeviceEnum[] DeviceKeys =
            { MTEnum.NbyNDeviceEnum.DEVICE_1, MTEnum.NbyNDeviceEnum.DEVICE_2, MTEnum.NbyNDeviceEnum.DEVICE_3 };
        private static readonly MTEnum.NbyNDeviceEnum[] DeviceShortKeys =
            { MTEnum.NbyNDeviceEnum.Dev1, MTEnum.NbyNDeviceEnum.Dev2, MTEnum.NbyNDeviceEnum.Dev3 };

        /// <summary>
        /// Both names of each device and pair (DEVICE_1 and Dev1 …) reach the same entry.
        /// </summary>
        private void Build()
        {
            devicePairs = new Dictionary<MTEnum.NbyNDevicePairsEnum, INByNDevicePairs>();
            devices = new Dictionary<MTEnum.NbyNDeviceEnum, INByNDevice>();
            for (int ix = 0; ix < 3; ix++)
            {
                // The same object is stored under both keys, so a change made through Dev12 is
                // seen through DEVICE_1_2.
                NByNDevicePairs pair = new NByNDevicePairs(this, PairKeys[ix]);
                devicePairs[PairKeys[ix]] = pair;
                devicePairs[PairShortKeys[ix]] = pair;
                NByNDevice device = new NByNDevice(this, DeviceKeys[ix]);
                devices[DeviceKeys[ix]] = device;
                devices[DeviceShortKeys[ix]] = device;
            }
            ifPath = new NByNIFPath(this);
        }

        internal IIActionClass ActionClass
        {
            get { return actionClass; }
            set { actionClass = value; }
        }

        internal void SetToDefault()
        {
            // Values are reset without events, and then one event per kind is raised with ALL.
            for (int ix = 0; ix < 3; ix++)
            {
                ((NByNDevicePairs)devicePairs[PairKeys[ix]]).SetInternal(String.Empty);
                ((NByNDevice)devices[DeviceKeys[ix]]).SetInternal(0.0);
            }
            ifPath.SetInternal(String.Empty, false, MTEnum.ApplicationDirection.FORWARD);
            OnDevicePairsChanged(MTEnum.NbyNDevicePairsEnum.ALL);
            OnDeviceChanged(MTEnum.NbyNDeviceEnum.ALL);
            OnIFPathChanged();
        }

        internal void OnDevicePairsChanged(MTEnum.NbyNDevicePairsEnum pair)
        {
            if (UpdateDevicePairsEvent != null)
                UpdateDevicePairsEvent(this, Args(pair));
        }

        internal void OnDeviceChanged(MTEnum.NbyNDeviceEnum device)
        {
            if (UpdateDeviceEvent != null)
                UpdateDeviceEvent(this, Args(device));
        }

        internal void OnIFPathChanged()
        {
            if (UpdateIFPathsEvent != null)
                UpdateIFPathsEvent(this, EventArgs.Empty);
        }

        /// <summary>
        /// Falls back to the value-only arguments when there is no action class.
        /// </summary>
        private ThreeParamEventArgs<T> Args<T>(T value)
        {
            if (actionClass != null)
                return new ThreeParamEventArgs<T>(value, actionClass.ChannelNumber, actionClass.AppName);
            return new ThreeParamEventArgs<T>(value);
        }

        public IDictionary<MTEnum.NbyNDevicePairsEnum, INByNDevicePairs> DevicePairs { get { return devicePairs; } }
        public IDictionary<MTEnum.NbyNDeviceEnum, INByNDevice> Devices { get { return devices; } }
        public INByNIFPath IFPath { get { return ifPath; } }

        /// <summary>
        /// Solves one device from the three pair files and writes its S2P file (S21 = S12 = the
        /// device's transmission; the reflections are not determined by the method and are 0).
        /// </summary>
        public MTEnum.NByNStatus SolveDevice(MTEnum.NbyNDeviceEnum deviceNum, string s2pPath)
        {
            // Accepts either name of a device; ALL or any other value gives MISSING_PARAMETER.
            int dev = IndexOf(deviceNum);
            if (dev < 0)
                return MTEnum.NByNStatus.MISSING_PARAMETER;
            if (String.IsNullOrEmpty(s2pPath))
                return MTEnum.NByNStatus.InvalidFilePath;

            // For device k the two pairs holding it and the pair without it.
            int with1, with2, without;
            // Indices into pairs: the two transmissions that contain the device, and the one that
            // does not.
            switch (dev)
            {
                case 0: with1 = 0; with2 = 1; without = 2; break;   // T12 * T13 / T23
                case 1: with1 = 0; with2 = 2; without = 1; break;   // T12 * T23 / T13
                default: with1 = 1; with2 = 2; without = 0; break;  // T13 * T23 / T12
            }

            TouchstoneData[] pairs = new TouchstoneData[3];
            for (int ix = 0; ix < 3; ix++)
            {
                string path = devicePairs[PairKeys[ix]].PathName;
                // All three pair files are needed for any device. A missing file is reported
                // before a file that cannot be read.
                if (String.IsNullOrEmpty(path) || !File.Exists(path))
                    return MTEnum.NByNStatus.MISSING_FILE;
                pairs[ix] = TouchstoneData.Read(path);
                if (pairs[ix] == null)
                    return MTEnum.NByNStatus.FILE_INVALID;
            }
            TouchstoneData ifData = null;
            if (ifPath.IsIFPathDeembed)
            {
                if (String.IsNullOrEmpty(ifPath.IFPathDeembedPathName) || !File.Exists(ifPath.IFPathDeembedPathName))
                    return MTEnum.NByNStatus.MISSING_FILE;
                ifData = TouchstoneData.Read(ifPath.IFPathDeembedPathName);
                if (ifData == null)
                    return MTEnum.NByNStatus.FILE_INVALID;
            }

            // Every file must have pair 0's point count, and each frequency must be within 1e-6 of
            // pair 0's, relative, with at least a 1e-6 Hz tolerance. At 1 GHz that allows 1 kHz.
            int numPoints = pairs[0].Freq.Length;
            foreach (TouchstoneData data in (ifData == null ? pairs : new TouchstoneData[] { pairs[0], pairs[1], pairs[2], ifData }))
            {
                if (data.Freq.Length != numPoints)
                    return MTEnum.NByNStatus.INCOMPATIBLE_NUM_POINTS;
                for (int pt = 0; pt < numPoints; pt++)
                {
                    if (Math.Abs(data.Freq[pt] - pairs[0].Freq[pt]) > 1e-6 * Math.Max(1.0, Math.Abs(pairs[0].Freq[pt])))
                        return MTEnum.NByNStatus.INCOMPATIBLE_FREQ;
                }
            }

            double length = devices[DeviceKeys[dev]].Length;
            // Reverse or Lo_Hi direction takes the IF file's S12; any other direction takes its
            // S21.
            bool reverse = ifPath.IFPathDirection == MTEnum.ApplicationDirection.REVERSE || ifPath.IFPathDirection == MTEnum.ApplicationDirection.Lo_Hi;
            Complex[] result = new Complex[numPoints];
            // With no length, the first point is compared with 1. It therefore takes the root with
            // the non-negative real part, and each later point follows the one before it.
            Complex previous = Complex.One;
            for (int pt = 0; pt < numPoints; pt++)
            {
                Complex t1 = pairs[with1].S21[pt];
                Complex t2 = pairs[with2].S21[pt];
                Complex t0 = pairs[without].S21[pt];
                if (ifData != null)
                {
                    Complex ifT = reverse ? ifData.S12[pt] : ifData.S21[pt];
                    if (ifT == Complex.Zero)
                        return MTEnum.NByNStatus.FILE_INVALID;
                    // Two factors are divided by the IF transmission in the numerator and one in
                    // the denominator, so the solved value is divided by it once.
                    t1 /= ifT;
                    t2 /= ifT;
                    t0 /= ifT;
                }
                if (t0 == Complex.Zero)
                    return MTEnum.NByNStatus.FILE_INVALID;
                // For example, T12 = 0.4, T13 = 0.4 and T23 = 0.64 give T1² = 0.16 / 0.64 = 0.25,
                // so T1 = ±0.5. Then T2 = T3 = 0.8, and T1·T2 = 0.4 as measured.
                Complex root = Complex.Sqrt(t1 * t2 / t0);
                // A length of 0.1 m at 1 GHz gives a reference phase of about -2.1 rad (-120°).
                Complex reference = (length != 0.0)
                    ? Complex.FromPolarCoordinates(1.0, -2.0 * Math.PI * pairs[0].Freq[pt] * length / SpeedOfLight)
                    : previous;
                // Of the two roots, the one nearer the reference phase.
                if ((root * Complex.Conjugate(reference)).Real < 0)
                    root = -root;
                result[pt] = root;
                previous = root;
            }

            // Write failures become InvalidFilePath; read failures already returned FILE_INVALID
            // through Read returning null.
            try
            {
                TouchstoneData.Write(s2pPath, pairs[0].Freq, result);
            }
            catch (Exception ex)
            {
                MtELWrapper.WriteErrorToEventLog("NByN: the solved device file could not be written.", ex);
                return MTEnum.NByNStatus.InvalidFilePath;
            }
            return MTEnum.NByNStatus.SUCCESS;
        }

        /// <summary>
        /// Maps either name of a device to its index 0..2, or -1 when it matches none.
        /// </summary>
        private static int IndexOf(MTEnum.NbyNDeviceEnum deviceNum)
        {
            for (int ix = 0; ix < 3; ix++)
            {
                if (deviceNum == DeviceKeys[ix] || deviceNum == DeviceShortKeys[ix])
                    return ix;
            }
            return -1;
        }

        /// <summary>
        /// A two-port Touchstone (S2P) file: frequencies in Hz and the transmissions.
        /// </summary>
        private class TouchstoneData
        {
            /// <summary>
            /// Frequencies are in Hz after the option line's unit is applied. Only the
            /// transmissions are kept; S11 and S22 are read past.
            /// </summary>
            internal double[] Freq;
            internal Complex[] S21;
            internal Complex[] S12;

            /// <summary>
            /// Reads the option line (# unit S RI|MA|DB R z) and the data lines
            /// (f S11 S21 S12 S22). Returns null for a file that is not a two-port S file.
            /// </summary>
            internal static TouchstoneData Read(string path)
            {
                try
                {
                    // Defaults used when the option line is absent or leaves them out: GHz and
                    // magnitude/angle, as the Touchstone format specifies.
                    double unit = 1e9;
                    string format = "MA";
                    List<double> numbers = new List<double>();
                    foreach (string rawLine in File.ReadAllLines(path))
                    {
                        string line = rawLine;
                        // Text after '!' is a comment and is dropped, on data lines as well as
                        // whole-line comments.
                        int bang = line.IndexOf('!');
                        if (bang >= 0)
                            line = line.Substring(0, bang);
                        line = line.Trim();
                        if (line.Length == 0)
                            continue;
                        if (line.StartsWith("#"))
                        {
                            // Units and formats are matched case-insensitively. "S", "R" and the
                            // impedance value match no case and are ignored. Y, Z, H or G
                            // parameter files are rejected.
                            foreach (string token in line.Substring(1).Split(new char[] { ' ', '\t' }, StringSplitOptions.RemoveEmptyEntries))
                            {
                                switch (token.ToUpperInvariant())
                                {
                                    case "HZ": unit = 1; break;
                                    case "KHZ": unit = 1e3; break;
                                    case "MHZ": unit = 1e6; break;
                                    case "GHZ": unit = 1e9; break;
                                    case "RI": case "MA": case "DB": format = token.ToUpperInvariant(); break;
                                    case "Y": case "Z": case "H": case "G": return null;
                                }
                            }
                            continue;
                        }
                        // Numbers are collected as one stream regardless of line breaks, with
                        // commas also accepted as separators. A token that does not parse throws
                        // and is caught, giving null.
                        foreach (string token in line.Split(new char[] { ' ', '\t', ',' }, StringSplitOptions.RemoveEmptyEntries))
                            numbers.Add(double.Parse(token, NumberStyles.Float, CultureInfo.InvariantCulture));
                    }
                    // A two-port point has 9 numbers (the frequency plus four complex pairs), so
                    // 18 numbers give 2 points. Any other total, such as a one-port file, is
                    // rejected.
                    if (numbers.Count == 0 || numbers.Count % 9 != 0)
                        return null;
                    int n = numbers.Count / 9;
                    TouchstoneData data = new TouchstoneData();
                    data.Freq = new double[n];
                    data.S21 = new Complex[n];
                    data.S12 = new Complex[n];
                    for (int pt = 0; pt < n; pt++)
                    {
                        int b = pt * 9;
                        data.Freq[pt] = numbers[b] * unit;
                        // The order in each point is f, S11, S21, S12, S22, so S21 is at offsets
                        // 3-4 and S12 at 5-6.
                        data.S21[pt] = ToComplex(numbers[b + 3], numbers[b + 4], format);
                        data.S12[pt] = ToComplex(numbers[b + 5], numbers[b + 6], format);
                    }
                    return data;
                }
                catch (Exception)
                {
                    return null;
                }
            }

            private static Complex ToComplex(double a, double b, string format)
            {
                switch (format)
                {
                    case "RI": return new Complex(a, b);
                    // In dB form, -6 dB at 90° gives magnitude 0.501 at π/2 rad. Angles are in
                    // degrees in both polar forms.
                    case "DB": return Complex.FromPolarCoordinates(Math.Pow(10.0, a / 20.0), b * Math.PI / 180.0);
                    default: return Complex.FromPolarCoordinates(a, b * Math.PI / 180.0);
                }
            }

            /// <summary>
            /// Writes a reciprocal two-port: S11 = S22 = 0, S21 = S12 = t.
            /// </summary>
            internal static void Write(string path, double[] freq, Complex[] t)
            {
                StringBuilder sb = new StringBuilder();
                sb.AppendLine("! N-by-N solved device");
                // Written in Hz with real and imaginary parts and a 50 ohm reference. The "R"
                // format round-trips the doubles, so reading the file back gives the same values.
                sb.AppendLine("# HZ S RI R 50");
                for (int pt = 0; pt < freq.Length; pt++)
                {
                    string tr = t[pt].Real.ToString("R", CultureInfo.InvariantCulture) + " " + t[pt].Imaginary.ToString("R", CultureInfo.InvariantCulture);
                    // Each row is f, S11 = 0, S21 = t, S12 = t, S22 = 0.
                    sb.AppendLine(freq[pt].ToString("R", CultureInfo.InvariantCulture) + " 0 0 " + tr + " " + tr + " 0 0");
                }
                File.WriteAllText(path, sb.ToString());
            }
        }
    }

    [Serializable]
    internal class NByNDevicePairs : INByNDevicePairs
    {
        /// <summary>
        /// The owner is kept so that a public change can raise the owner's update event.
        /// </summary>
        private readonly NByN owner;
        private readonly MTEnum.NbyNDevicePairsEnum name;
        private string pathName = String.Empty;

        internal NByNDevicePairs(NByN owner, MTEnum.NbyNDevicePairsEnum name)
        {
            this.owner = owner;
            this.name = name;
        }

        /// <summary>
        /// Null becomes empty and no event is raised; the deserializing constructor and
        /// SetToDefault use this path.
        /// </summary>
        internal void SetInternal(string value) { pathName = value ?? String.Empty; }

        public MTEnum.NbyNDevicePairsEnum DevicePairName { get { return name; } }

        /// <summary>The S2P file measured on this pair.</summary>
        public string PathName
        {
            get { return pathName; }
            set
            {
                SetInternal(value);
                // The event carries the long key the entry was built with (for example
                // DEVICE_1_2), even when the entry was reached through its short name.
                owner.OnDevicePairsChanged(name);
            }
        }
    }

    [Serializable]
    internal class NByNDevice : INByNDevice
    {
        private readonly NByN owner;
        private readonly MTEnum.NbyNDeviceEnum name;
        private double length = 0.0;

        internal NByNDevice(NByN owner, MTEnum.NbyNDeviceEnum name)
        {
            this.owner = owner;
            this.name = name;
        }

        /// <summary>
        /// Sets the length without raising an event, for deserialization and defaults.
        /// </summary>
        internal void SetInternal(double value) { length = value; }

        public MTEnum.NbyNDeviceEnum DeviceName { get { return name; } }

        /// <summary>Electrical length in meters; picks the sign of the solved transmission.</summary>
        public double Length
        {
            get { return length; }
            set
            {
                SetInternal(value);
                // Raises the owner's device event with the long device key, even when the value is
                // unchanged.
                owner.OnDeviceChanged(name);
            }
        }
    }

    [Serializable]
    internal class NByNIFPath : INByNIFPath
    {
        private readonly NByN owner;
        private string pathName = String.Empty;
        private bool isDeembed = false;
        private MTEnum.ApplicationDirection direction = MTEnum.ApplicationDirection.FORWARD;

        internal NByNIFPath(NByN owner)
        {
            this.owner = owner;
        }

        /// <summary>
        /// Sets all three values without an event; the caller raises one afterwards if needed.
        /// </summary>
        internal void SetInternal(string path, bool deembed, MTEnum.ApplicationDirection dir)
        {
            pathName = path ?? String.Empty;
            isDeembed = deembed;
            direction = dir;
        }

        public string IFPathDeembedPathName
        {
            get { return pathName; }
            // Each setter raises the IF-path event, even when the value does not change.
            set { pathName = value ?? String.Empty; owner.OnIFPathChanged(); }
        }

        public bool IsIFPathDeembed
        {
            get { return isDeembed; }
            set { isDeembed = value; owner.OnIFPathChanged(); }
        }

        public MTEnum.ApplicationDirection IFPathDirection
        {
            get { return direction; }
            set { direction = value; owner.OnIFPathChanged(); }
        }
    }
}
