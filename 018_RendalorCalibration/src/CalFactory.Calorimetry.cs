using System;
using System.Collections.Generic;
using System.Globalization;
using System.Text;
using AC_MiddleTierPublic;
using MTEnum = AC_MiddleTierPublic.MTEnum;

namespace Rendalor.Calibration
{
    public partial class CalFactory
    {
        private CommonSSTCalCalorimetry calorimetry;

        /// <summary>The exporter of the channel's stored error terms (made on first use).</summary>
        public CommonSSTCalCalorimetry Calorimetry
        {
            get
            {
                if (this.calorimetry == null)
                    this.calorimetry = new CommonSSTCalCalorimetry(this.channelAccessPoint);
                return this.calorimetry;
            }
        }
    }

    /// <summary>
    /// Exports a one-port error term set of the channel's stored cal (directivity EDn, source
    /// match EPnS, reflection tracking ETnn of port n) as text for a synthesized cal record: a
    /// header line "calType;port;measurement;count", then one line per point with the frequency
    /// and each term's real and imaginary parts.
    /// </summary>
    public class CommonSSTCalCalorimetry
    {
        private readonly IChannelAccessPoint channelAccessPoint;

        public CommonSSTCalCalorimetry(IChannelAccessPoint channelAccessPoint)
        {
            this.channelAccessPoint = channelAccessPoint;
        }

        private static MTEnum.ErrorTerms[] OnePortTerms(int port)
        {
            switch (port)
            {
                case 2: return new[] { MTEnum.ErrorTerms.ED2, MTEnum.ErrorTerms.EP2S, MTEnum.ErrorTerms.ET22 };
                case 3: return new[] { MTEnum.ErrorTerms.ED3, MTEnum.ErrorTerms.EP3S, MTEnum.ErrorTerms.ET33 };
                case 4: return new[] { MTEnum.ErrorTerms.ED4, MTEnum.ErrorTerms.EP4S, MTEnum.ErrorTerms.ET44 };
                default: return new[] { MTEnum.ErrorTerms.ED1, MTEnum.ErrorTerms.EP1S, MTEnum.ErrorTerms.ET11 };
            }
        }

        /// <summary>The stored term, or null when the cal holds none.</summary>
        private static IRFCalCoefficient Term(IRFCalCoefficientCollection coeffs, MTEnum.ErrorTerms term)
        {
            try
            {
                return coeffs[term];
            }
            catch (KeyNotFoundException)
            {
                return null;
            }
        }

        public string ExportPublicErrCoeffSetForSerialization(MTEnum.CalType calType, int port, MTEnum.CalMeasurement measKey, int numObjs)
        {
            StringBuilder text = new StringBuilder();
            text.Append(calType).Append(';').Append(port).Append(';').Append(measKey).Append(';').Append(numObjs).AppendLine();
            if (this.channelAccessPoint == null || this.channelAccessPoint.TrCalibrator == null)
                return text.ToString();
            IRFCalCoefficientCollection coeffs = this.channelAccessPoint.TrCalibrator.CoefficientsCollection;
            if (coeffs == null)
                return text.ToString();
            MTEnum.ErrorTerms[] terms = OnePortTerms(port);
            List<double> freqs = coeffs.FrequencyList;
            for (int i = 0; i < coeffs.NumPoints; i++)
            {
                text.Append(freqs != null && i < freqs.Count ? freqs[i].ToString("R", CultureInfo.InvariantCulture) : "0");
                foreach (MTEnum.ErrorTerms term in terms)
                {
                    IRFCalCoefficient c = Term(coeffs, term);
                    if (c == null || c.DataValue == null || i >= c.DataValue.Count)
                    {
                        text.Append(";0;0");
                        continue;
                    }
                    text.Append(';').Append(c.DataValue[i].Real.ToString("R", CultureInfo.InvariantCulture));
                    text.Append(';').Append(c.DataValue[i].Imag.ToString("R", CultureInfo.InvariantCulture));
                }
                text.AppendLine();
            }
            return text.ToString();
        }
    }
}
