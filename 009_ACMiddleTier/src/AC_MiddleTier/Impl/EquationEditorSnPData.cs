/*
 * Holds the S-parameter data of one .s1p to .s4p file for the equation editor. It keeps the
 * samples as read and also spline-interpolated onto the active channel's displayed sweep
 * frequencies. Data enters through the FileName setter (which reads the file), through
 * LoadDataFromXMLFile (which reads stored records), or through cloning and deserialization; each
 * path fills sNp and sParamFreq. The first two paths then fill sNpInterp and sParamFreqInterp and
 * set the per-parameter Status flags from the file extension, while UpdateInterpolationDataFreq
 * rebuilds only the interpolated side when the sweep changes. A change of file raises
 * FileNameChangedEvent and rechecks trace equations that refer to this slot.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using CenterSpace.NMath.Core;
using AC_MiddleTierPublic;
using System.IO;
using System.Xml;
using System.Xml.XPath;
using System.Xml.Xsl;
using AC_MiddleTierPublic.Utilities;
using AC_MiddleTierPublic.PostProcessing.Calibration;
using AC_MiddleTier.Impl.PostProcessing.Calibration;
using AC_MiddleTier.Impl.Sweep;
using System.Runtime.Serialization;

namespace AC_MiddleTier.Impl
{
    [Serializable()]
    internal class EquationEditorSnPData : IEquationEditorSnPData, ISerializable
    {
        /// <summary>
        /// Either a path or the placeholder "Select file", which every reset path writes and which
        /// the setter and the revalidation check treat as having no file.
        /// </summary>
        private string fileName;
        /// <summary>
        /// One flag per enum member; true marks the parameters that a file with the current
        /// extension can supply.
        /// </summary>
        private IDictionary<MTEnum.SparamCTableEnum, Boolean> status;
        /// <summary>
        /// Samples as read, one list per parameter, indexed alongside sParamFreq; parameters the
        /// file does not supply keep empty lists.
        /// </summary>
        private IDictionary<MTEnum.SparamCTableEnum, IEquationEditorSParam> sNp;
        /// <summary>
        /// Samples interpolated onto sParamFreqInterp, the active channel's displayed sweep points
        /// at the last load or update.
        /// </summary>
        private IDictionary<MTEnum.SparamCTableEnum, IEquationEditorSParam> sNpInterp;
        private List<double> sParamFreq;
        private List<double> sParamFreqInterp;
        /// <summary>
        /// Slot index of this file; equations name the slot one-based, so location 0 is matched by
        /// "snp1".
        /// </summary>
        private readonly int fileLocation;


        #region IBaseCal Members
        /// <summary>
        /// Starts with every flag false, an empty entry for every enum member, and the placeholder
        /// name.
        /// </summary>
        internal EquationEditorSnPData(int location)
        {
            CreateSnPSParamStatus();
            ClearAllsNpDataAndFreq();
            this.fileName = "Select file";
            this.fileLocation = location;
        }

        /// <summary>
        /// Resets raw and interpolated samples and both frequency lists together so their lengths
        /// stay in step; the status flags are left as they are.
        /// </summary>
        private void ClearAllsNpDataAndFreq()
        {
            CreateSnPSParamData(ref this.sNp);
            CreateSnPSParamData(ref this.sNpInterp);
            CreateSnPSParamFreq(ref this.sParamFreq);
            CreateSnPSParamFreq(ref this.sParamFreqInterp);
        }

        /// <summary>
        /// Reuses an existing dictionary so that holders of the Status reference see the reset,
        /// then refills it with false for every enum member.
        /// </summary>
        private void CreateSnPSParamStatus()
        {
            if (this.status != null)
            {
                this.status.Clear();
            }
            else
            {
                this.status = new Dictionary<MTEnum.SparamCTableEnum, bool>();
            }

            foreach (MTEnum.SparamCTableEnum sParamEnum in Enum.GetValues(typeof(MTEnum.SparamCTableEnum)))
            {
                this.status.Add(sParamEnum, false);
            }
        }

        /// <summary>
        /// Takes the field by ref so that a null field is replaced by a new list, while an existing
        /// list is emptied in place and keeps its identity.
        /// </summary>
        private void CreateSnPSParamFreq(ref List<double> freqList)
        {
            if (freqList != null)
            {
                freqList.Clear();
            }
            else
            {
                freqList = new List<double>();
            }
        }

        /// <summary>
        /// Empties each existing entry's sample list before dropping the entries, so any other
        /// holder of those lists, such as an object set up by InitializeFromClone from this one,
        /// sees them emptied too; this loop expects every enum member as a key. Afterwards a fresh
        /// entry exists for every member, so later code can index any parameter without checking
        /// for the key.
        /// </summary>
        private void CreateSnPSParamData(ref IDictionary<MTEnum.SparamCTableEnum, IEquationEditorSParam> snp)
        {
            if (snp != null)
            {
                foreach (MTEnum.SparamCTableEnum sParamEnum in Enum.GetValues(typeof(MTEnum.SparamCTableEnum)))
                {
                    if (snp[sParamEnum].SParamData != null)
                    {
                        snp[sParamEnum].SParamData.Clear();
                    }
                }
                snp.Clear();
            }
            else
            {
                snp = new Dictionary<MTEnum.SparamCTableEnum, IEquationEditorSParam>();
            }

            IEquationEditorSParam sParam = null;

            foreach (MTEnum.SparamCTableEnum sParamEnum in Enum.GetValues(typeof(MTEnum.SparamCTableEnum)))
            {
                sParam = new EquationEditorSParam();
                snp.Add(sParamEnum, sParam);
            }
        }

        /// <summary>
        /// Maps a lowercased extension to the last parameter such a file holds; for example ".s3p"
        /// gives S33, and any other extension yields the enum's default value.
        /// </summary>
        private MTEnum.SparamCTableEnum GetMaxSparam(string extension)
        {
            MTEnum.SparamCTableEnum maxSparamPossible = default(MTEnum.SparamCTableEnum);

            switch (extension)
            {
                case ".s4p":
                    maxSparamPossible = MTEnum.SparamCTableEnum.S44;
                    break;

                case ".s3p":
                    maxSparamPossible = MTEnum.SparamCTableEnum.S33;
                    break;

                case ".s2p":
                    maxSparamPossible = MTEnum.SparamCTableEnum.S22;
                    break;

                case ".s1p":
                    maxSparamPossible = MTEnum.SparamCTableEnum.S11;
                    break;

                default:
                    break;
            }
            return maxSparamPossible;
        }

        /// <summary>
        /// Resets all flags, then sets true each parameter declared at or before the maximum for
        /// the extension, relying on the enum's declared order; for ".s2p" every member up to S22
        /// becomes true.
        /// </summary>
        private void UpdateSnPSParamStatus(string extension)
        {
            MTEnum.SparamCTableEnum maxSparamPossible = GetMaxSparam(extension);

            this.CreateSnPSParamStatus();

            foreach (MTEnum.SparamCTableEnum sParamEnum in Enum.GetValues(typeof(MTEnum.SparamCTableEnum)))
            {
                if (sParamEnum <= maxSparamPossible)
                {
                    this.status[sParamEnum] = true;
                }
            }
        }

        /// <summary>
        /// Fn to be called by both Set and catch to clean up data in setter.
        /// </summary>
        private void FileNameErrorHandling()
        {
            ClearAllsNpDataAndFreq();
            this.fileName = "Select file";
        }

        public string FileName
        {
            get
            {
                return this.fileName;
            }
            set
            {
                // Kept so the finally block can decide whether equations that use this slot must
                // be revalidated.
                string oldFileName = this.fileName;
                try
                {
                    this.fileName = value;
                    // For a null value Path.GetExtension returns null, and calling
                    // ToLowerInvariant on it throws into the catch block.
                    string extension = Path.GetExtension(this.fileName).ToLowerInvariant();

                    // A rejected name clears all data. In remote (GPIB) mode the exception thrown
                    // here is caught below, the data is cleared again, and it is rethrown wrapped;
                    // in local mode the setter returns without an error.
                    if(!AC_MiddleTierPublic.Utilities.HelperClass.IsFilePathValid(value) || value == "Select file" || !File.Exists(value))
                    {
                        FileNameErrorHandling();

                        if (SystemControl.Instance.GpibInRemote)
                        {
                            throw new Exception("File " + fileName + " corrupted or does not exist ");
                        }
                    }
                    else
                    {
                        LoadDataFromFile(fileName, extension);
                    }
                    // Runs after both branches, so the flags follow the extension of the given
                    // name even when its data was cleared.
                    UpdateSnPSParamStatus(extension);
                }
                catch (Exception ex)
                {
                    FileNameErrorHandling();

                    if (SystemControl.Instance.GpibInRemote)
                    {
                        throw new Exception("Error in FileName Setting - " + ex);
                    }
                }
                finally
                {
                    // Runs on every outcome, including a rethrow, so listeners receive the name
                    // now held, which is the placeholder after any failure.
                    if (this.FileNameChangedEvent != null)
                    {
                        this.FileNameChangedEvent(this, new OneParamEventArg<String>(this.fileName));
                    }

                    // Skipped when the previous name was the placeholder (compared
                    // case-insensitively), so loading the first file into an empty slot triggers
                    // no revalidation.
                    if (!(oldFileName.ToLowerInvariant().Equals("select file")))
                    {
                        ValidateEqEditorEquationsForSnPFileChange(); 
                    }
                }
            }
        }

        /// <summary>
        /// Scans every channel's traces from SDD11 through SCC44 in enum order and revalidates each
        /// trace whose lowercased equation contains this slot's token, for example "snp2" when
        /// fileLocation is 1. One flag is passed by ref through all the validations and is then
        /// handed once to UpdateEqEditorWarningMessage.
        /// </summary>
        private void ValidateEqEditorEquationsForSnPFileChange()
        {
            bool subExpansionForSnPChange = false;

            foreach (IChannel chan in SystemControl.Instance.ChannelCollection)
            {
                ITraceCollection traceCollection = (chan.CurrentApplication as ApplicationBase).TraceCollection;
                for (MTEnum.TraceEnum traceEnum = MTEnum.TraceEnum.SDD11; traceEnum <= MTEnum.TraceEnum.SCC44; traceEnum++)
                {
                    if (traceCollection[traceEnum].EquationEditorParser.Equation.ToLowerInvariant().Contains(@"snp" + (fileLocation + 1)))
                    {
                        EquationEditorHelperFunctions.ValidateEqEditorTraceEquation(traceCollection[traceEnum], ref subExpansionForSnPChange);
                    }
                }
            }
            EquationEditorHelperFunctions.UpdateEqEditorWarningMessage(subExpansionForSnPChange);
        }

        /// <summary>
        /// Interpolates every parameter held by the file object from its own frequencies onto the
        /// sweep frequencies, writing each result into the matching entry of interpSxP. It then
        /// appends the raw and interpolated samples for S11 through maxSxPParam to sNp and
        /// sNpInterp. Because it only appends, those lists must be empty first, as LoadDataFromFile
        /// ensures.
        /// </summary>
        void InterpSnP(IMTSXPData mySxP, IMTSXPData interpSxP, MTEnum.SparamSXPEnum maxSxPParam)
        {
            IIApplicationAccessPoint appAccPt = ChannelAccessPointsCollection.Instance[
                SystemControl.Instance.ChannelCollection.ActiveChannel.ChannelNumber].ActiveAppAccessPointObj;

            MTEnum.SparamCTableEnum sNpParam;

            foreach (var singleSnPKeyVal in mySxP.SparamData)
            {
                appAccPt.BaseCalModule.interpSpline(mySxP.FreqList, interpSxP.FreqList,
                    singleSnPKeyVal.Value, interpSxP.SparamData[singleSnPKeyVal.Key]);
            }

            // Stores the file objects' own frequency lists, not copies; the setters only assign
            // the reference.
            this.SParamFreq = mySxP.FreqList;
            this.SParamFreqInterp = interpSxP.FreqList;

            for (MTEnum.SparamSXPEnum sXpEnumLpCnt = MTEnum.SparamSXPEnum.S11;
                sXpEnumLpCnt <= maxSxPParam; sXpEnumLpCnt++)
            {
                // Converts the name, such as "s21", into the key of the separate SparamCTableEnum
                // type.
                sNpParam = EquationEditorHelperFunctions.GetSParameter(sXpEnumLpCnt.ToString().ToLower());
                for (int idx = 0; idx < mySxP.FreqList.Count; idx++)
                {
                    this.sNp[sNpParam].SParamData.Add(mySxP.SparamData[sXpEnumLpCnt][idx]);
                }
                for (int idx = 0; idx < interpSxP.FreqList.Count; idx++)
                {
                    this.sNpInterp[sNpParam].SParamData.Add(interpSxP.SparamData[sXpEnumLpCnt][idx]);
                }
            }
          
        }

        /// <summary>
        /// Two-port form of InterpSnP, using the fixed S11, S12, S21 and S22 properties; each loop
        /// reads as many samples from every list as its frequency list has points.
        /// </summary>
        void InterpS2P(IMTS2PData myS2P, MTS2PData interpS2P)
        {
            IIApplicationAccessPoint appAccPt = ChannelAccessPointsCollection.Instance[
                SystemControl.Instance.ChannelCollection.ActiveChannel.ChannelNumber].ActiveAppAccessPointObj;

            appAccPt.BaseCalModule.interpSpline(myS2P.FreqList, interpS2P.FreqList, myS2P.S11, interpS2P.S11);
            appAccPt.BaseCalModule.interpSpline(myS2P.FreqList, interpS2P.FreqList, myS2P.S12, interpS2P.S12);
            appAccPt.BaseCalModule.interpSpline(myS2P.FreqList, interpS2P.FreqList, myS2P.S21, interpS2P.S21);
            appAccPt.BaseCalModule.interpSpline(myS2P.FreqList, interpS2P.FreqList, myS2P.S22, interpS2P.S22);

            this.SParamFreq = myS2P.FreqList;
            this.SParamFreqInterp = interpS2P.FreqList;

            for (int idx = 0; idx < myS2P.FreqList.Count; idx++)
            {
                this.sNp[MTEnum.SparamCTableEnum.S11].SParamData.Add(myS2P.S11[idx]);
                this.sNp[MTEnum.SparamCTableEnum.S12].SParamData.Add(myS2P.S12[idx]);
                this.sNp[MTEnum.SparamCTableEnum.S21].SParamData.Add(myS2P.S21[idx]);
                this.sNp[MTEnum.SparamCTableEnum.S22].SParamData.Add(myS2P.S22[idx]);
            }

            for (int idx = 0; idx < interpS2P.FreqList.Count; idx++)
            {
                this.sNpInterp[MTEnum.SparamCTableEnum.S11].SParamData.Add(interpS2P.S11[idx]);
                this.sNpInterp[MTEnum.SparamCTableEnum.S12].SParamData.Add(interpS2P.S12[idx]);
                this.sNpInterp[MTEnum.SparamCTableEnum.S21].SParamData.Add(interpS2P.S21[idx]);
                this.sNpInterp[MTEnum.SparamCTableEnum.S22].SParamData.Add(interpS2P.S22[idx]);
            }
        }

        /// <summary>
        /// Reads the file into one data object, builds an empty one on the displayed sweep points,
        /// and passes both to the routine for the extension. An unrecognized extension leaves all
        /// data cleared.
        /// </summary>
        void LoadDataFromFile(string filename, string extension)
        {
            IIApplicationAccessPoint appAccPt = ChannelAccessPointsCollection.Instance[
                SystemControl.Instance.ChannelCollection.ActiveChannel.ChannelNumber].ActiveAppAccessPointObj;
            
            List<double> newFreq = ((FrequencySweep)appAccPt.FrequencySweep).GetFreqListDisplay();
            // A separate copy, so the interpolation object never shares the sweep's own list.
            List<double> frequencyForSnPInterp = new List<double>(newFreq.ToArray());
            
            // Must come before the interpolation routines, which only append. If a file-reading
            // constructor below throws, the data stays cleared and the exception reaches the
            // FileName setter.
            this.ClearAllsNpDataAndFreq();
            
            switch (extension)
            {
                case ".s4p":
                    MTS4PData mySxP = new MTS4PData(filename);
                    MTS4PData interpSxP = new MTS4PData(frequencyForSnPInterp);
                    this.InterpSnP(mySxP, interpSxP, MTEnum.SparamSXPEnum.S44);
                    break;

                case ".s3p":
                    MTS3PData myS3P = new MTS3PData(filename);
                    MTS3PData interpS3P = new MTS3PData(frequencyForSnPInterp);
                    this.InterpSnP(myS3P, interpS3P, MTEnum.SparamSXPEnum.S33);
                    break;

                case ".s2p":
                    MTS2PData myS2P = new MTS2PData(filename);
                    MTS2PData interpS2P = new MTS2PData(frequencyForSnPInterp);
                    this.InterpS2P(myS2P, interpS2P);
                    break;

                case ".s1p":
                    MTS1PData myS1P = new MTS1PData(filename);
                    MTS1PData interpS1P = new MTS1PData(frequencyForSnPInterp);
                    this.InterpSnP(myS1P, interpS1P, MTEnum.SparamSXPEnum.S11);
                    break;

                default:
                    break;
            }
        }

        /// <summary>
        /// Re-interpolates the samples already in sNp, taken at sParamFreq, onto the frequencies of
        /// interpSxP. Entries that map past maxSxPParam are skipped, and sNp is not changed. Only
        /// sNpInterp is appended to, so it must be emptied first, as UpdateInterpolationDataFreq
        /// does.
        /// </summary>
        void InterpSnP(IMTSXPData interpSxP, MTEnum.SparamSXPEnum maxSxPParam)
        {
            IIApplicationAccessPoint appAccPt = ChannelAccessPointsCollection.Instance[
                    SystemControl.Instance.ChannelCollection.ActiveChannel.ChannelNumber].ActiveAppAccessPointObj;

            MTEnum.SparamCTableEnum sNpParam;

            foreach (var singleSnPKeyVal in this.sNp)
            {
                MTEnum.SparamSXPEnum sXpParam = EquationEditorHelperFunctions.GetSXParameter(singleSnPKeyVal.Key);
                if (sXpParam <= maxSxPParam)
                {
                    appAccPt.BaseCalModule.interpSpline(this.sParamFreq, interpSxP.FreqList,
                            singleSnPKeyVal.Value.SParamData, interpSxP.SparamData[sXpParam]);
                }
            }

            this.SParamFreqInterp = interpSxP.FreqList;
            for (MTEnum.SparamSXPEnum sXpEnumLpCnt = MTEnum.SparamSXPEnum.S11;
                sXpEnumLpCnt <= maxSxPParam; sXpEnumLpCnt++)
            {
                sNpParam = EquationEditorHelperFunctions.GetSParameter(sXpEnumLpCnt.ToString().ToLower());
                for (int idx = 0; idx < interpSxP.FreqList.Count; idx++)
                {
                    this.sNpInterp[sNpParam].SParamData.Add(interpSxP.SparamData[sXpEnumLpCnt][idx]);
                }
            }
        }

        /// <summary>
        /// Two-port form of the method above, reading the four stored lists from sNp by key.
        /// </summary>
        void InterpS2P(MTS2PData interpS2P)
        {
            IIApplicationAccessPoint appAccPt = ChannelAccessPointsCollection.Instance[
                    SystemControl.Instance.ChannelCollection.ActiveChannel.ChannelNumber].ActiveAppAccessPointObj;

            appAccPt.BaseCalModule.interpSpline(this.sParamFreq, interpS2P.FreqList,
                    this.sNp[MTEnum.SparamCTableEnum.S11].SParamData, interpS2P.S11);
            appAccPt.BaseCalModule.interpSpline(this.sParamFreq, interpS2P.FreqList,
                    this.sNp[MTEnum.SparamCTableEnum.S12].SParamData, interpS2P.S12);
            appAccPt.BaseCalModule.interpSpline(this.sParamFreq, interpS2P.FreqList,
                    this.sNp[MTEnum.SparamCTableEnum.S21].SParamData, interpS2P.S21);
            appAccPt.BaseCalModule.interpSpline(this.sParamFreq, interpS2P.FreqList,
                    this.sNp[MTEnum.SparamCTableEnum.S22].SParamData, interpS2P.S22);

            this.SParamFreqInterp = interpS2P.FreqList;

            for (int idx = 0; idx < interpS2P.FreqList.Count; idx++)
            {
                this.sNpInterp[MTEnum.SparamCTableEnum.S11].SParamData.Add(interpS2P.S11[idx]);
                this.sNpInterp[MTEnum.SparamCTableEnum.S12].SParamData.Add(interpS2P.S12[idx]);
                this.sNpInterp[MTEnum.SparamCTableEnum.S21].SParamData.Add(interpS2P.S21[idx]);
                this.sNpInterp[MTEnum.SparamCTableEnum.S22].SParamData.Add(interpS2P.S22[idx]);
            }
        }

        /// <summary>
        /// Call interpolate only if file is specified.
        /// </summary>
        
        public void UpdateInterpolationDataFreq()
        {
            // The placeholder name has no extension, so when no file is set the method returns
            // before touching any data. Otherwise it rebuilds only the interpolated side for the
            // current display sweep and keeps the raw samples.
            string extension = Path.GetExtension(fileName).ToLowerInvariant();

            if (String.IsNullOrEmpty(extension))
            {
                return;
            }
            
            IIApplicationAccessPoint appAccPt = ChannelAccessPointsCollection.Instance[
                    SystemControl.Instance.ChannelCollection.ActiveChannel.ChannelNumber].ActiveAppAccessPointObj;

            List<double> newFreq = ((FrequencySweep)appAccPt.FrequencySweep).GetFreqListDisplay();
            List<double> frequencyForSnPInterp = new List<double>(newFreq.ToArray());

            // Clears only the interpolated side, because sNp and sParamFreq are the source for the
            // new interpolation.
            this.CreateSnPSParamData(ref this.sNpInterp);
            this.CreateSnPSParamFreq(ref this.sParamFreqInterp);

            switch (extension)
            {
                case ".s4p":
                    MTS4PData interpSxP = new MTS4PData(frequencyForSnPInterp);
                    this.InterpSnP(interpSxP, MTEnum.SparamSXPEnum.S44);
                    break;

                case ".s3p":
                    MTS3PData interpS3P = new MTS3PData(frequencyForSnPInterp);
                    this.InterpSnP(interpS3P, MTEnum.SparamSXPEnum.S33);
                    break;

                case ".s2p":
                    MTS2PData interpS2P = new MTS2PData(frequencyForSnPInterp);
                    this.InterpS2P(interpS2P);
                    break;

                case ".s1p":
                    MTS1PData interpS1P = new MTS1PData(frequencyForSnPInterp);
                    this.InterpSnP(interpS1P, MTEnum.SparamSXPEnum.S11);
                    break;

                default:
                    break;
            }
        }

        public void LoadDataFromXMLFile(string filename, int numPoints, XmlTextReader r)
        {
            string extension = Path.GetExtension(filename).ToLowerInvariant();
            MTEnum.SparamCTableEnum maxSparamPossible = this.GetMaxSparam(extension);

            string record;
            string[] splitRecord;

            // Built in local variables, so a read or parse failure leaves the current samples,
            // frequencies and name unchanged.
            IDictionary<MTEnum.SparamCTableEnum, IEquationEditorSParam> lSnp = new Dictionary<MTEnum.SparamCTableEnum, IEquationEditorSParam>();
            List<double> lsNpFreq = new List<double>();

            #region preallocation

            foreach (MTEnum.SparamCTableEnum sParamEnum in Enum.GetValues(typeof(MTEnum.SparamCTableEnum)))
            {
                lSnp.Add(sParamEnum, new EquationEditorSParam());
            }

            #endregion

            foreach (MTEnum.SparamCTableEnum sParamEnum in Enum.GetValues(typeof(MTEnum.SparamCTableEnum)))
            {
                if (sParamEnum <= maxSparamPossible)
                {
                    // Cleared for every parameter, so only the last block's frequencies are kept;
                    // all blocks are taken to share one frequency grid.
                    lsNpFreq.Clear();

                    for (int cnt = 0; cnt < numPoints; cnt++)
                    {
                        // Advances the reader one node and then reads that element's text, so each
                        // record must sit at that position.
                        r.Read();
                        record = r.ReadElementContentAsString();
                        splitRecord = record.Split(';');

                        lsNpFreq.Add(Convert.ToDouble(splitRecord[0])/1.0e-9);
                        lSnp[sParamEnum].SParamData.Add(new FloatComplex(Convert.ToDouble(splitRecord[1]),
                            Convert.ToDouble(splitRecord[2])));
                    }
                }
            }
            
            //No Exception so far - load Data in place.
            this.sNp = lSnp;
            this.sParamFreq = lsNpFreq;
            this.fileName = filename;
            //This is done just because the API interface triggers events only through property setter/getter.
            //The back end to GUI does not hold true.
            if (this.FileNameChangedEvent != null)
            {
                this.FileNameChangedEvent(this, new OneParamEventArg<String>(this.fileName));
            }

            // Must follow the assignments above, because interpolation reads sNp and sParamFreq
            // and returns early unless fileName has an extension.
            UpdateInterpolationDataFreq();
            UpdateSnPSParamStatus(extension);
        }

        /// <summary>
        /// The field is not serialized, so it stays null after deserialization until a reset or a
        /// status update runs.
        /// </summary>
        public IDictionary<MTEnum.SparamCTableEnum, Boolean> Status
        {
            get
            {
                return status;
            }
            internal set
            {
                this.status = value;
            }
        }

        /// <summary>
        /// The getter creates an empty list when the field is null; the setter stores the caller's
        /// list without copying it.
        /// </summary>
        public List<double> SParamFreq
        {
            get
            {
                if (this.sParamFreq == null)
                {
                    this.CreateSnPSParamFreq(ref this.sParamFreq);
                }
                return this.sParamFreq;
            }
            internal set
            {
                this.sParamFreq = value;
            }
        }
        /// <summary>
        /// Never serialized, so after deserialization the first read creates an empty list.
        /// </summary>
        public List<double> SParamFreqInterp
        {
            get
            {
                if (this.sParamFreqInterp == null)
                {
                    this.CreateSnPSParamFreq(ref this.sParamFreqInterp);
                }
                return this.sParamFreqInterp;
            }
            internal set
            {
                this.sParamFreqInterp = value;
            }
        }

        /// <summary>
        /// When null, the field is filled with an empty entry for every enum member.
        /// </summary>
        public IDictionary<MTEnum.SparamCTableEnum, IEquationEditorSParam> SnP
        {
            get
            {
                if (this.sNp == null)
                {
                    this.CreateSnPSParamData(ref this.sNp);
                }
                return this.sNp;
            }
            internal set
            {
                this.sNp = value;
            }
        }
        /// <summary>
        /// Not serialized; after deserialization reads return empty entries until
        /// UpdateInterpolationDataFreq runs.
        /// </summary>
        public IDictionary<MTEnum.SparamCTableEnum, IEquationEditorSParam> SnPInterp
        {
            get
            {
                if (this.sNpInterp == null)
                {
                    this.CreateSnPSParamData(ref this.sNpInterp);
                }
                return this.sNpInterp;
            }
            internal set
            {
                this.sNpInterp = value;
            }
        }
        #endregion

        #region IStorable Members

        /// <summary>
        /// Raised by the FileName setter on every set and by LoadDataFromXMLFile, carrying the name
        /// held afterwards.
        /// </summary>
        public event EventHandler<OneParamEventArg<String>> FileNameChangedEvent;

        /// <summary>
        /// Restores only the name, the raw frequencies and the raw samples. The status flags and
        /// interpolated data stay null, and the readonly fileLocation keeps its default of zero. A
        /// failure is logged and flagged on SystemControl rather than thrown, keeping the entries
        /// read before it.
        /// </summary>
        EquationEditorSnPData(SerializationInfo info, StreamingContext context)
        {
            try
            {
                foreach (SerializationEntry itemEnum in info)
                {
                    switch (itemEnum.Name)
                    {
                        case "FileName":
                            this.fileName = (string)itemEnum.Value;
                            break;

                        case "SParamFreq":
                            this.sParamFreq = (List<double>)itemEnum.Value;
                            break;

                        case "SnP":
                            this.sNp = (Dictionary<MTEnum.SparamCTableEnum, IEquationEditorSParam>)itemEnum.Value;
                            break;
                    }
                }

            }
            catch (Exception ex)
            {
                MtELWrapper.WriteErrorToEventLog("Error in Deserialization of EquationEditorSnPData.", ex);
                SystemControl.Instance.SerializationException = true;
            }
        }

        /// <summary>
        /// Writes the three entries that the deserializing constructor reads. The cast requires sNp
        /// to be a Dictionary, and any failure is logged and rethrown.
        /// </summary>
        void ISerializable.GetObjectData(SerializationInfo info, StreamingContext context)
        {
            try
            {
                info.AddValue("FileName", FileName);
                info.AddValue("SParamFreq", this.sParamFreq);
                info.AddValue("SnP", (Dictionary<MTEnum.SparamCTableEnum, IEquationEditorSParam>)this.sNp);
            }
            catch (Exception ex)
            {
                MtELWrapper.WriteErrorToEventLog("Error in GetObjectData of EquationEditorSnPData.", ex);
                throw;
            }
        }

        /// <summary>
        /// Initializes this class with respective clone.
        /// </summary>
        /// <param name="clone">IBaseCal</param>
        internal void InitializeFromClone(IEquationEditorSnPData clone)
        {
            // Takes the clone's name, flags derived from its extension, and the clone's frequency
            // list and sample lists by reference, so later in-place changes to those lists show in
            // both objects. Interpolated data is not taken, and a null clone resets this object to
            // defaults.
            try
            {
                if (clone != null)
                {
                    this.fileName = clone.FileName;
                    UpdateSnPSParamStatus(Path.GetExtension(this.fileName).ToLowerInvariant());
                    this.SParamFreq = clone.SParamFreq;

                    if (clone.SnP != null)
                    {
                        // Each entry adopts the list of the clone's entry with the same key, so
                        // the clone must hold every enum member.
                        foreach (MTEnum.SparamCTableEnum sParamEnum in Enum.GetValues(typeof(MTEnum.SparamCTableEnum)))
                        {
                            (this.SnP[sParamEnum] as EquationEditorSParam).InitializeFromClone(clone.SnP[sParamEnum]);
                        }
                    }
                    else
                    {
                        if (this.SnP == null)
                        {
                            CreateSnPSParamStatus();
                        }
                    }
                }
                else
                {
                    this.SetToDefault();
                }
            }
            catch (Exception ex)
            {
                MtELWrapper.WriteErrorToEventLog("Exception caught in InitializeFromClone of EquationEditorSnPData.", ex);
                throw;
            }
        }

        /// <summary>
        /// Initializes this class to default values
        /// </summary>
        internal void SetToDefault()
        {
            try
            {
                // Sets the placeholder and all flags false, then empties the samples in place,
                // which also empties any lists shared with other objects.
                this.fileName = "Select file";
                this.CreateSnPSParamStatus();
                this.ClearAllsNpDataAndFreq();
            }
            catch (Exception ex)
            {
                MtELWrapper.WriteErrorToEventLog("Exception caught in InitializeFromClone of EquationEditorSnPData.", ex);
                throw;
            }
        }

        #endregion
    }

    /// <summary>
    /// Wraps the complex samples of one S-parameter; the getter recreates an empty list if a
    /// deserialization left the field null.
    /// </summary>
    [Serializable()]
    internal class EquationEditorSParam : IEquationEditorSParam, ISerializable
    {
        private List<FloatComplex> sParamData;
        
        internal EquationEditorSParam()
        {
            CreateSParamData();
        }
        
        /// <summary>
        /// Clears an existing list in place, so every holder of the same list sees it emptied.
        /// </summary>
        private void CreateSParamData()
        {
            if (this.sParamData != null)
            {
                this.sParamData.Clear();
            }
            else
            {
                this.sParamData = new List<FloatComplex>();
            }
        }

        public List<FloatComplex> SParamData
        {
            get
            {
                if (this.sParamData == null)
                {
                    CreateSParamData();
                }
                return sParamData;
            }
            internal set
            {
                this.sParamData = value;
            }
        }

        /// <summary>
        /// Reads the single stored list; errors are logged and flagged on SystemControl instead of
        /// being thrown.
        /// </summary>
        EquationEditorSParam(SerializationInfo info, StreamingContext context)
        {
            try
            {
                foreach (SerializationEntry itemEnum in info)
                {
                    switch (itemEnum.Name)
                    {
                        case "SParamData":
                            this.sParamData = (List<FloatComplex>)itemEnum.Value;
                            break;
                    }
                }

            }
            catch (Exception ex)
            {
                MtELWrapper.WriteErrorToEventLog("Error in Deserialization of EquationEditorSnPData.", ex);
                SystemControl.Instance.SerializationException = true;
            }
        }

        void ISerializable.GetObjectData(SerializationInfo info, StreamingContext context)
        {
            try
            {
                info.AddValue("SParamData", this.sParamData);
            }
            catch (Exception ex)
            {
                MtELWrapper.WriteErrorToEventLog("Error in GetObjectData of EquationEditorSnPData.", ex);
                throw;
            }
        }

        /// <summary>
        /// Initializes this class with respective clone.
        /// </summary>
        /// <param name="clone">IBaseCal</param>
        internal void InitializeFromClone(IEquationEditorSParam clone)
        {
            // Adopts the clone's list reference rather than copying its elements; a null clone
            // empties this object's list in place.
            try
            {
                if (clone != null)
                {
                    this.SParamData = clone.SParamData;
                }
                else
                {
                    this.SetToDefault();
                }
            }
            catch (Exception ex)
            {
                MtELWrapper.WriteErrorToEventLog("Exception caught in InitializeFromClone() of EquationEditorSParam.", ex);
                throw;
            }
        }

        /// <summary>
        /// Initializes this class to default values
        /// </summary>
        internal void SetToDefault()
        {
            try
            {
                this.CreateSParamData();
            }
            catch (Exception ex)
            {
                MtELWrapper.WriteErrorToEventLog("Exception caught in SetToDefault() of EquationEditorSParam.", ex);
                throw;
            }
        }
    }
}
