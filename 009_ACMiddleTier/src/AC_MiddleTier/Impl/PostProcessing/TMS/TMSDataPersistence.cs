namespace AC_MiddleTier.Impl.PostProcessing.TMS
{
	using System;
	using System.IO;
	using System.Collections.Generic;
	using AC_MiddleTierPublic;
	using AC_MiddleTierPublic.Utilities;
	using CenterSpace.NMath.Core;

    /// <summary>
    /// Holds all of the saved data.
    /// Helps to communicate to external applications.
    /// </summary>
    public static class TMSDataPersistence
    {
		/// <summary>Folder the data files are written to.</summary>
		public const string PathName = @"C:\PhaseCalConstituents\";

		/// <summary>Common Delivered File Name.</summary>
		public const string CommonDeliveredFileName = "TMSCommonDelivered.txt";

		/// <summary>Differential Delivered File Name.</summary>
		public const string DifferentialDeliveredFileName = "TMSDifferentialDelivered.txt";

		/// <summary>UncorrectedSParameters File Name.</summary>
		public const string UncorrectedSParametersFileName = "TMSUncorrectedSParameters.txt";

		/// <summary>Error Terms Used File Name.</summary>
		public const string ErrorTermsUsed = "TMSErrorTerms.txt";

        /// <summary>
        /// Saves phase and amplitude data to non volatile.
        /// </summary>
        /// <param name="dataName">Name of the data.</param>
        /// <param name="frequencyList">Frequnecy list.</param>
        /// <param name="phaseOffsetDataList">Phase offset data list.</param>
        /// <param name="amplitudeOffsetDataList">Amplitude offset data list.</param>
        public static void SaveOffsetDataToNonVolatile(string dataName, double[] frequencyList, List<double> phaseOffsetDataList, List<double> amplitudeOffsetDataList)
        {
            // The folder is created before the try block, so a failure to create it is not caught
            // or logged here.
            string pathString = TMSDataPersistence.PathName;
            if (!Directory.Exists(pathString))
            {
                Directory.CreateDirectory(pathString);
            }

            try
            {
                // Create a formatted text file for saving of data.
                TextWriter streamOut = new StreamWriter(pathString + dataName);

                streamOut.WriteLine(dataName);
                streamOut.WriteLine(String.Format("Frequency (Hz), Phase Offset (deg), Amplitude Offset (dB)"));

                // The row count follows the phase list. The frequency and amplitude lists must
                // have at least as many entries.
                for (int i = 0; i < phaseOffsetDataList.Count; i++)
                {
                    // The frequency is written with no decimals and the offsets with 3. For
                    // example, 1e9 gives "1000000000", and 1.23456 gives "1.235". Formatting uses
                    // the current culture.
                    streamOut.WriteLine(frequencyList[i].ToString("F0") + ", " + phaseOffsetDataList[i].ToString("F3") + ", " + amplitudeOffsetDataList[i].ToString("F3"));
                }

                streamOut.Close();
            }
            catch (Exception exception)
            {
                MtELWrapper.WriteErrorToEventLog("Error saving data in TMSDataPersistence.SaveOffsetDataToNonVolatile", exception);
            }
        }

		/// <summary>
		/// Saves the uncorrected S parameters to non volatile.
		/// </summary>
		/// <param name="dataName">Name of the data.</param>
        /// <param name="portPairName">Name of the port pair.</param>
		/// <param name="frequencyList">The frequency list.</param>
		/// <param name="sXXCommonList">The sXX common list.</param>
		/// <param name="sYXCommonList">The sYX common list.</param>
		/// <param name="sctCommonList">The sct common list.</param>
		/// <param name="sXXDifferentialList">The sXX differential list.</param>
		/// <param name="sYXDifferentialList">The sYX differential list.</param>
		/// <param name="sctDifferentialList">The sct differential list.</param>
		/// <param name="sXXList">The sXX list.</param>
		/// <param name="sYXList">The sYX list.</param>
		/// <param name="sXYList">The sXY list.</param>
		/// <param name="sYYList">The sYY list.</param>
		public static void SaveUncorrectedSParametersToNonVolatile(
			string dataName,
            string portPairName,
			double[] frequencyList,
			List<FloatComplex> sXXCommonList,
			List<FloatComplex> sYXCommonList,
			List<FloatComplex> sctCommonList,
			List<FloatComplex> sXXDifferentialList,
			List<FloatComplex> sYXDifferentialList,
			List<FloatComplex> sctDifferentialList,
			List<FloatComplex> sXXList,
			List<FloatComplex> sYXList,
			List<FloatComplex> sXYList,
			List<FloatComplex> sYYList)
		{
			int portNum1 = 1;
			int portNum2 = 2;

			string pathString = TMSDataPersistence.PathName;
			if (!Directory.Exists(pathString))
			{
				Directory.CreateDirectory(pathString);
			}

            // Port pair names other than the five listed, including ones with a port reversed,
            // fall back to ports 1 and 2 in the column headers.
            switch (portPairName)
            {
                case "P1P2":
                    portNum1 = 1;
                    portNum2 = 2;
                    break;

                case "P1P3":
                    portNum1 = 1;
                    portNum2 = 3;
                    break;

                case "P1P4":
                    portNum1 = 1;
                    portNum2 = 4;
                    break;

                case "P2P3":
                    portNum1 = 2;
                    portNum2 = 3;
                    break;

                case "P2P4":
                    portNum1 = 2;
                    portNum2 = 4;
                    break;

                default:
                    portNum1 = 1;
                    portNum2 = 2; 
                    break;
            }

			try
			{
				// Create a formatted text file for saving of data.
				TextWriter streamOut = new StreamWriter(pathString + dataName);

				streamOut.WriteLine(dataName);
				// The pair P1P3 produces headers such as S11c and S31c. S13 and S33 appear only in
				// the uncorrected block.
				streamOut.WriteLine(
					String.Format(
						"Frequency (Hz), S" + portNum1.ToString("D1") + portNum1.ToString("D1") + "c (r), S" + portNum1.ToString("D1") + portNum1.ToString("D1") + "c (i), S" + portNum2.ToString("D1") + portNum1.ToString("D1") + "c (r), S" + portNum2.ToString("D1") + portNum1.ToString("D1") + "c (i), SCTc (r), SCTc (i), S" + portNum1.ToString("D1") + portNum1.ToString("D1") + "d (r), S" + portNum1.ToString("D1") + portNum1.ToString("D1") + "d (i), S" + portNum2.ToString("D1") + portNum1.ToString("D1") + "d (r), S" + portNum2.ToString("D1") + portNum1.ToString("D1") + "d (i), SCTd (r), SCTd (i), S" + portNum1.ToString("D1") + portNum1.ToString("D1") + " (r), S" + portNum1.ToString("D1") + portNum1.ToString("D1") + " (i), S" + portNum2.ToString("D1") + portNum1.ToString("D1") + " (r), S" + portNum2.ToString("D1") + portNum1.ToString("D1") + " (i), S" + portNum1.ToString("D1") + portNum2.ToString("D1") + " (r), S" + portNum1.ToString("D1") + portNum2.ToString("D1") + " (i), S" + portNum2.ToString("D1") + portNum2.ToString("D1") + " (r), S" + portNum2.ToString("D1") + portNum2.ToString("D1") + " (i)"
						));

				// The row count follows sXXList. Every other list must be at least that long.
				for (int i = 0; i < sXXList.Count; i++)
				{
					streamOut.WriteLine(frequencyList[i].ToString("F0") + ", " + CreateSeparatedComplexNumberString(sXXCommonList[i]) + ", " + CreateSeparatedComplexNumberString(sYXCommonList[i]) + ", " + CreateSeparatedComplexNumberString(sctCommonList[i]) + ", " + CreateSeparatedComplexNumberString(sXXDifferentialList[i]) + ", " + CreateSeparatedComplexNumberString(sYXDifferentialList[i]) + ", " + CreateSeparatedComplexNumberString(sctDifferentialList[i]) + ", " + CreateSeparatedComplexNumberString(sXXList[i]) + ", " + CreateSeparatedComplexNumberString(sYXList[i]) + ", " + CreateSeparatedComplexNumberString(sXYList[i]) + ", " + CreateSeparatedComplexNumberString(sYYList[i]));
				}

				streamOut.Close();
			}
			catch (Exception exception)
			{
				MtELWrapper.WriteErrorToEventLog("Error saving data in TMSDataPersistence.SaveUncorrectedSParametersToNonVolatile", exception);
			}
		}

		/// <summary>
		/// Creates a string of the given complex number.
		/// </summary>
		/// <param name="complexNumber">Number to create string from.</param>
		/// <returns>String of the given complex number.</returns>
		private static string CreateSeparatedComplexNumberString(FloatComplex complexNumber)
		{
			string returnStr = "";

			// Each value is written as two fields, real then imaginary, in E8 format. For example,
			// 0.5 becomes "5.00000000E-001".
			returnStr += complexNumber.Real.ToString("E8") + ", " + complexNumber.Imag.ToString("E8");

			return returnStr;
		}

		/// <summary>
		/// Saves the error terms data to non volatile.
		/// </summary>
		/// <param name="dataNameString">The data name string.</param>
		/// <param name="portPairName">Name of the port pair.</param>
		/// <param name="freqHzList">The freq hz list.</param>
		/// <param name="etXXList">The et XXList.</param>
		/// <param name="etYXList">The et YXList.</param>
		/// <param name="etXYList">The et XYList.</param>
		/// <param name="etYYList">The et YYList.</param>
		/// <param name="epXSList">The ep XSList.</param>
		/// <param name="epYSList">The ep YSList.</param>
		/// <param name="epXLList">The ep XLList.</param>
		/// <param name="epYLList">The ep YLList.</param>
		/// <param name="edXList">The ed XList.</param>
		/// <param name="edYList">The ed YList.</param>
		public static void SaveErrorTermsDataToNonVolatile(
			string dataNameString,
            string portPairName,
			List<double> freqHzList,
			List<FloatComplex> etXXList,
			List<FloatComplex> etYXList,
			List<FloatComplex> etXYList,
			List<FloatComplex> etYYList,
			List<FloatComplex> epXSList,
			List<FloatComplex> epYSList,
			List<FloatComplex> epXLList,
			List<FloatComplex> epYLList,
			List<FloatComplex> edXList,
			List<FloatComplex> edYList)
		{
			int portNum1 = 1;
			int portNum2 = 2;

			string pathString = TMSDataPersistence.PathName;

			if (!Directory.Exists(pathString))
			{
				Directory.CreateDirectory(pathString);
			}

            switch (portPairName)
            {
                case "P1P2":
                    portNum1 = 1;
                    portNum2 = 2;
                    break;

                case "P1P3":
                    portNum1 = 1;
                    portNum2 = 3;
                    break;

                case "P1P4":
                    portNum1 = 1;
                    portNum2 = 4;
                    break;

                case "P2P3":
                    portNum1 = 2;
                    portNum2 = 3;
                    break;

                case "P2P4":
                    portNum1 = 2;
                    portNum2 = 4;
                    break;

                default:
                    portNum1 = 1;
                    portNum2 = 2; 
                    break;
            }

			try
			{
				string data = dataNameString;

				// Create a formatted text file for saving of data.
				TextWriter streamOut = new StreamWriter(pathString + data);

				streamOut.WriteLine(data);

				string legendInfoStr = "";
				legendInfoStr += String.Format(
					"Frequency (Hz), et" + portNum1.ToString("D1") + portNum1.ToString("D1") + " (r), et" + portNum1.ToString("D1") + portNum1.ToString("D1") + " (i), et" + portNum2.ToString("D1") + portNum1.ToString("D1") + " (r), et" + portNum2.ToString("D1") + portNum1.ToString("D1") + " (i), et" + portNum1.ToString("D1") + portNum2.ToString("D1") + " (r), et" + portNum1.ToString("D1") + portNum2.ToString("D1") + " (i), et" + portNum2.ToString("D1") + portNum2.ToString("D1") + " (r), et" + portNum2.ToString("D1") + portNum2.ToString("D1") + " (i), ep" + portNum1.ToString("D1") + "S (r), ep" + portNum1.ToString("D1") + "S (i), ep" + portNum2.ToString("D1") + "S (r), ep" + portNum2.ToString("D1") + "S (i), ep" + portNum1.ToString("D1") + "L (r), ep" + portNum1.ToString("D1") + "L (i), ep" + portNum2.ToString("D1") + "L (r), ep" + portNum2.ToString("D1") + "L (i), ed" + portNum1.ToString("D1") + " (r), ed" + portNum1.ToString("D1") + " (i), ed" + portNum2.ToString("D1") + " (r), ed" + portNum2.ToString("D1") + " (i)"
					);
				streamOut.WriteLine(legendInfoStr);

				string newLine = "";

				// The row count follows etXXList. This matches the header order of et11, et21,
				// et12, et22, then epS, epL and ed for each port.
				for (int i = 0; i < etXXList.Count; i++)
				{
					newLine = freqHzList[i].ToString("F0") + ", " + CreateSeparatedComplexNumberString(etXXList[i]) + ", " + CreateSeparatedComplexNumberString(etYXList[i]) + ", " + CreateSeparatedComplexNumberString(etXYList[i]) + ", " + CreateSeparatedComplexNumberString(etYYList[i]) + ", " + CreateSeparatedComplexNumberString(epXSList[i]) + ", " + CreateSeparatedComplexNumberString(epYSList[i]) + ", " + CreateSeparatedComplexNumberString(epXLList[i]) + ", " + CreateSeparatedComplexNumberString(epYLList[i]) + ", " + CreateSeparatedComplexNumberString(edXList[i]) + ", " + CreateSeparatedComplexNumberString(edYList[i]);

					streamOut.WriteLine(newLine);
				}

				streamOut.Close();
			}
			catch (Exception exception)
			{
				MtELWrapper.WriteErrorToEventLog("Error saving data in TMSDataPersistence.SaveErrorTermsDataToNonVolatile", exception);
			}
		}
    }
}
