using System;
using System.Xml;
using System.Collections;
using System.Collections.Generic;
using CenterSpace.NMath.Core;
using System.Runtime.Serialization;
using XMLHelper = Mobius_USB_Interface.XMLHelper;


namespace AC_MiddleTier.Impl
{
    /// <summary>
    /// This is the Equation Editor class. This class contains all the methods needed for Equation Editor.
    /// </summary>
    [Serializable]
    internal class EquationEditorParser : AC_MiddleTierPublic.IEquationEditorParser, ISerializable
    {
        // Event for display of the equation
        public event EventHandler<AC_MiddleTierPublic.OneParamEventArg<string>> EquationChangedEvent;

        #region variables
        /// <summary>
        /// The expression formed by the components
        /// It is non persistent, as to persist this object other objects are derived from this
        /// which are serialized
       /// </summary>
        [NonSerialized]
        private List<string> equationItems;
        /// <summary>
        /// The actual passed equation
        /// </summary>
        [NonSerialized]
        private string originalEquation;
        /// <summary>
        /// The validator uses this variable
        /// Not much scope now
        /// </summary>
        [NonSerialized]
        private int currentPos;
        [NonSerialized]
        private string equation;
        /// <summary>
        /// Get status of the equation, and if not valid may give the reason and position
        /// </summary>
        [NonSerialized]
        private string eqnStatus;
        /// <summary>
        /// Derived from the exression
         /// </summary>
        [NonSerialized]
        private Dictionary<int, AC_MiddleTierPublic.IEquationEditorSubEquation> subEquations;
        /// <summary>
        /// Used by the validator, initialized here, but may not be needed
        /// </summary>
        private Queue postfixExpressionQueue;

        /// <summary>
        /// For writting the operations plot associated with this equation
        /// will use this number
        /// </summary>
        [NonSerialized]
        private AC_MiddleTierPublic.MTEnum.TraceEnum traceNum;

        /// <summary>
        /// To get hold of any error message
        /// </summary>
        [NonSerialized]
        private string errorMessage;

        /// <summary>
        /// The channel number required for m trace for default
        /// </summary>
        private readonly AC_MiddleTierPublic.MTEnum.ChannelEnum channelNumber;

        /// <summary>
        /// The subsets will be saved here, to avoid computation
        /// </summary>
        [NonSerialized]
        private Dictionary<int, List<FloatComplex>> subsetDataBuffer;
        #endregion


        /// <summary>
        /// DataBuffer associated with the Subset operation
        /// </summary>
        public Dictionary<int, List<FloatComplex>> SubsetDataBuffer
        {
            get { return subsetDataBuffer; }
            set { subsetDataBuffer = value; }
        }
        /// <summary>
        /// The trace to which this equation 
        /// </summary>
        public AC_MiddleTierPublic.MTEnum.TraceEnum TraceNum
        {
            get { return traceNum; }
            set { traceNum = value; }
        }

        /// <summary>
        /// Set the equation in string form
        /// </summary>
        public string Equation
        {
            set
            {
                if (value.Length > AC_MiddleTierPublic.MTConstants.EquationEditorCharacterLimit)
                {
                    eqnStatus = "Equation has too many characters. Maximum length allowed is 2048 characters";
                }
                else
                {
                    // Save present
                    string equationBackup = equation;
                    equation = value.ToLowerInvariant();

                    List<string> equationItemsBackup = equationItems;
                    bool valid = true;
                    currentPos = 0;
                    errorMessage = "";
                    EquationComponentExtractor componentExtractor = new EquationComponentExtractor();
                    equationItems = componentExtractor.GetEquationComponents(equation, ref valid, ref currentPos, ref errorMessage);

                    if (valid)
                    {
                        // Validate this expression and
                        // yield a list of postfix expressions
                        if (Validate())
                        {
                            // Backup existing subequations
                            Dictionary<int, AC_MiddleTierPublic.IEquationEditorSubEquation> subEquationsBackup = subEquations; 

                            // A fresh dictionary is built before the evaluator runs, but it is
                            // replaced at once by the evaluator's result, so only that result is
                            // kept.
                            PostfixExpressionEvaluator postfixExpEvaluator = new PostfixExpressionEvaluator();
                            subEquations = new Dictionary<int, AC_MiddleTierPublic.IEquationEditorSubEquation>();
                            bool wholeSweepIsNeeded = false;
                            subEquations = postfixExpEvaluator.GenerateSubEquations(postfixExpressionQueue, ref errorMessage, channelNumber);
                            AC_MiddleTierPublic.PostProcessing.IIntraTraceOp traceOp = null;
                            // The trace is looked up before ChannelCollection is null-checked, so
                            // a null collection fails on this line rather than at the check below.
                            AC_MiddleTierPublic.ITrace traceSelected = SystemControl.Instance.ChannelCollection.ActiveChannel.TransmisionReflection.TraceCollection[TraceNum];
                            if (SystemControl.Instance.ChannelCollection != null)
                            {
                                traceOp = traceSelected.IntraTrace;
                            }
                            // Sub-equations only count as valid when the evaluator leaves
                            // errorMessage empty; a null errorMessage takes the invalid branch
                            // too.
                            if ((errorMessage != null) && (errorMessage.Equals(string.Empty)))
                            {
                                // Determine whether Whole Sweep is needed
                                foreach (KeyValuePair<int, AC_MiddleTierPublic.IEquationEditorSubEquation> op in subEquations)
                                {
                                    // One operation needing the whole sweep is enough to flag the
                                    // trace, so the scan stops at the first match.
                                    if (EquationEditorHelperFunctions.IsWholeSweepNeeded(op.Value.Operation))
                                    {
                                        wholeSweepIsNeeded = true;
                                        break;
                                    }
                                }
                                if (wholeSweepIsNeeded)
                                {
                                    if (traceOp != null)
                                    {
                                        traceOp.TheWholeSweepNeeded = true;
                                    }
                                }
                                if (traceOp != null)
                                {
                                    // The trace is notified after TheWholeSweepNeeded is set, so
                                    // it sees the final flag when it rebuilds its operation list.
                                    traceOp.OperationListChanged(true);
                                }
                                // Stored as typed. The lowercase copy lives in equation, which the
                                // extractor and validator use. It is set before the event and the
                                // saved file, so both carry the new equation.
                                originalEquation = value;
                                if (EquationChangedEvent != null)
                                {
                                    EquationChangedEvent(this, new AC_MiddleTierPublic.OneParamEventArg<string>(value));
                                }

                                // Create Subset databuffers
                                SubsetDataBuffer = new Dictionary<int, List<FloatComplex>>();
                                // Subset buffers are keyed 0, 1, 2... in the order subset
                                // operations appear in subEquations, not by the sub-equation keys.
                                // For example, subsets at keys 2 and 5 get buffers 0 and 1.
                                int subsetIndex = 0;
                                foreach (KeyValuePair<int, AC_MiddleTierPublic.IEquationEditorSubEquation> op in subEquations)
                                {
                                    string operation = op.Value.Operation;
                                    if (operation != null && operation.Equals("subset"))
                                    {
                                        // Each buffer starts with one zero point per trace point,
                                        // so its indexes match the trace's current point count.
                                        List<FloatComplex> dataBuffer = new List<FloatComplex>(traceSelected.NumPoints);
                                        for (int i = 0; i < traceSelected.NumPoints; i++)
                                        {
                                            dataBuffer.Add(new FloatComplex(0.0f));
                                        }
                                        SubsetDataBuffer.Add(subsetIndex, dataBuffer);
                                        subsetIndex++;
                                    }
                                }
                                // Persist equation data
                                WriteXMLFileEquation(TempFileName);
                            }
                            else
                            {
                                eqnStatus = "Invalid equation. " + errorMessage;
                                // On any failure equation and equationItems are restored, so a
                                // rejected input leaves the previous parsed state in place.
                                equation = equationBackup;
                                equationItems = equationItemsBackup;
                                subEquations = subEquationsBackup; // restore subequations
                            }

                            return;
                        }
                        // Validate has already written eqnStatus with the error position, so only
                        // the backups are restored here.
                        equation = equationBackup;
                        equationItems = equationItemsBackup;
                        return;
                    }
                    // currentPos is zero-based, so 1 is added. An error at index 4 is reported as
                    // position 5.
                    eqnStatus = "Invalid equation. Error at character position: " + (currentPos + 1) + ". " + errorMessage;
                    equation = equationBackup;
                    equationItems = equationItemsBackup;
                }
            }

            get
            {
                return originalEquation;
            }
        }

        /// <summary>
        /// Constructor
        /// 
        /// </summary>
        public EquationEditorParser(string equationToParse, AC_MiddleTierPublic.MTEnum.TraceEnum traceNum, AC_MiddleTierPublic.MTEnum.ChannelEnum channelNum)
        {
            originalEquation = equationToParse;
            // The parser works on a lowercase copy, while originalEquation keeps the caller's
            // casing for display and persistence.
            equation = equationToParse.ToLowerInvariant();
            equationItems = new List<string>();
            // Until a set succeeds, the whole equation is kept as a single item rather than
            // tokenized.
            equationItems.Add(equation);
            currentPos = 0;
            eqnStatus = "Valid Equation.";
            // This runs before this.traceNum and channelNumber are assigned, and it reads only
            // equation, which is already set.
            CreateDefaultDictionary(channelNum);
            this.postfixExpressionQueue = new Queue();
            this.traceNum = traceNum;
            errorMessage = "";
            this.channelNumber = channelNum;
        }

        #region ISerializable Members

        /// <summary>
        /// Custom deserialization constructor
        /// </summary>
        /// <param name="info"> Custom serialization info </param>
        /// <param name="context"> Serialization context </param>
        private EquationEditorParser(SerializationInfo info, StreamingContext context)
        {
            try
            {
                foreach (SerializationEntry entry in info)
                {
                    switch (entry.Name)
                    {
                        case "Equation":
                            // Only the equation text is restored. The other fields are
                            // NonSerialized and stay null here, so InitializeFromClone or
                            // SetToDefault has to run before use.
                            originalEquation = (string)entry.Value;
                            break;
                    }
                }
            }
            catch (Exception e)
            {
                MtELWrapper.WriteErrorToEventLog("Error in Deserialization of EquationEditorParser", e);
                //throw exception to allow default deserialization constructor to initialize data 
                throw;
            }
        }

        /// <summary>
        /// Custom serialization method
        /// </summary>
        /// <param name="info"> Custom serialization info </param>
        /// <param name="context"> Serialization context </param>
        void ISerializable.GetObjectData(SerializationInfo info, StreamingContext context)
        {
            try
            {
                // The getter returns originalEquation, so the text is stored with the casing it
                // was typed in.
                info.AddValue("Equation", this.Equation);
            }
            catch (Exception e)
            {
                MtELWrapper.WriteErrorToEventLog("Error in GetObjectData of EquationEditorParser", e);
                //throw exception to allow default serialization of Step 
                throw;
            }
        }
        #endregion



        /// <summary>
        /// To initialize from an object clone
        /// we need to do a tiny bit more if serialization was not done
        /// We check also if the case of the Res trace with a res equation is not duplicated, something may it seems
        /// </summary> 
        /// <param name="clone">clone object</param>
        internal void InitializeFromClone(EquationEditorParser clone, AC_MiddleTierPublic.MTEnum.ChannelEnum channelNum)
        {
            bool doSet = false;

            if (clone != null)
            {
                try
                {
                    originalEquation = clone.Equation;
                    // If a clone's equation is just this trace's own name, the default set-up is
                    // rebuilt. The comparison ignores case.
                    if (originalEquation.ToLowerInvariant().Equals(TraceNum.ToString().ToLowerInvariant()))
                        doSet = true;
                }

                catch (Exception e)
                {
                    MtELWrapper.WriteErrorToEventLog("Error in InitializeFromClone of EquationEditorParser", e);
                    // Any failure while reading the clone also falls back to the default.
                    doSet = true;
                }
            }
         
            // default equation if default serialization otherwise this parameter
            if (clone == null || doSet)                                 
        	{
                // Rebuilds the single default sub-equation, which refers only to this trace.
                SetToDefault(channelNum);
        	}
        }

        /// <summary>
        /// Set equation object to default cases
        /// </summary>
        internal void SetToDefault(AC_MiddleTierPublic.MTEnum.ChannelEnum channelNum)
        {
               equation = TraceNum.ToString().ToLowerInvariant();
               originalEquation = TraceNum.ToString();
               CreateDefaultDictionary(channelNum);
               // The buffer is null until a valid equation has been set, so it is only cleared
               // when it exists.
               if (subsetDataBuffer != null)
                   SubsetDataBuffer.Clear();
        }

        /// <summary>
        /// Persist the state using an XML file
        /// </summary>
        /// <param name="filename">XML file name</param>
        public void WriteXMLFileEquation(string filename)
        {
            // A null encoding makes XmlTextWriter write UTF-8. An existing file with this name is
            // overwritten.
            XmlTextWriter tw = new XmlTextWriter(filename, null);
            tw.Formatting = Formatting.Indented;
            tw.WriteStartDocument();
            // Write the time at which created
            tw.WriteComment("Equation saved on: " + DateTime.Now.ToString());
            tw.WriteStartElement("EquationEditor");
            // Equation
            tw.WriteStartElement("Equation");
            // Saves the text as typed rather than the lowercase copy.
            tw.WriteString(this.Equation);
            tw.WriteEndElement();
            // SnP File Names
            tw.WriteStartElement("SnPFileData");
            WriteSnPData(tw);
            tw.WriteEndElement();
            tw.WriteEndElement();
            tw.Flush();
            tw.Close();
        }

        /// <summary>
        /// Writes the SnP file information - list of filenames that describe the s parameters
        /// </summary>
        /// <param name="tw">XML writer</param>
        private void WriteSnPData(XmlTextWriter tw)
        {
            string typeTag;
            Dictionary<int, AC_MiddleTierPublic.IEquationEditorSnPData> eqnEditorSnPData = SystemControl.Instance.EESnPFileData;

            // File slots are numbered from 1 in the tag names, but the dictionary is indexed from
            // 0.
            for (int iData = 1; iData <= AC_MiddleTierPublic.MTConstants.EquationEditorMaxSnPFiles; iData++)
            {
                // FileName
                typeTag = "SnP" + iData + "FileName";
                XMLHelper.WriteXMLElementString(typeTag, eqnEditorSnPData[iData - 1].FileName, tw);

                // NumOfPoints
                typeTag = "NumOfPoints";
                // The point count comes from the frequency list. Each s-parameter is expected to
                // have at least as many frequencies as data points, since SParamFreq[i] is read
                // for each point.
                XMLHelper.WriteXMLElementInt(typeTag, eqnEditorSnPData[iData - 1].SParamFreq.Count, tw);

                // Frequency followed by each s param
                foreach (AC_MiddleTierPublic.MTEnum.SparamCTableEnum sParamType in Enum.GetValues(typeof(AC_MiddleTierPublic.MTEnum.SparamCTableEnum)))
                {
                    typeTag = EquationEditorHelperFunctions.GetSParameterString(sParamType);
                    // Every s-parameter type in the enum is written in enum order, each with its
                    // own tag repeated once per point.
                    for (int i = 0; i < eqnEditorSnPData[iData - 1].SnP[sParamType].SParamData.Count; i++)
                    {
                        float real = eqnEditorSnPData[iData - 1].SnP[sParamType].SParamData[i].Real;
                        float imag = eqnEditorSnPData[iData - 1].SnP[sParamType].SParamData[i].Imag;

                        // write the data in XML file as GHz;real data;imaginary data
                        double freq = 1e-9 * eqnEditorSnPData[iData - 1].SParamFreq[i];
                        // Each element holds the values "GHz;real;imag", with frequency to 9
                        // decimals and both parts in E8 notation.
                        XMLHelper.WriteXMLElementString(typeTag, String.Format("{0,0:F9}", freq) + ";" + formfloat(real) + ";" + formfloat(imag), tw);
                    }
                }
            }
        }
        //For formatting s-parameters for writing in the xml file:
        public string formfloat(float n)
        {
            string s = "";
            // Values below float.Epsilon, including zero and all negatives, get one leading space.
            // Larger values get two, which makes up for the missing minus sign so columns line up.
            if (n < float.Epsilon)
            {
                s = String.Format(" {0,0:E8}", n);
            }
            else
            {
                s = String.Format("  {0,0:E8}", n);
            }
            return s;
        }


        /// <summary>
        ///  This method restores values deserialized serialized to a XML file.
        ///  If some problem in retrieval of equation it reverts to the saved
        ///  equation - which will be the last valid one
        /// </summary>
        public void Cancel()
        {
            bool result = true;
            // If no temp file exists, nothing has been saved yet and the current state is left as
            // it is.
            if (System.IO.File.Exists(TempFileName))
            {
                // skipSaving is true so that restoring does not first overwrite the backup it is
                // reading from.
                ReadXMLFileEquation(TempFileName, out result, true);
                if (!result)
                    MtELWrapper.WriteErrorToEventLog("Error in Restoring equation");
            }
        }

        /// <summary>
        /// This method deserializes the values serialized to a XML file.
        /// Also resolves the equation to be able to be used now
        /// </summary>
        /// <param name="filename">XML file name</param>
        /// <param name="equationIsValid">If returned equation is valid </param>
        /// <returns> True if no errors</returns>
        public bool ReadXMLFileEquation(string filename, out bool equationIsValid, bool skipSaving)
        {
            bool res = true;
            equationIsValid = false;
            string equationString = String.Empty;

            if (!skipSaving)
                WriteXMLFileEquation(TempFileName);

            using (XmlTextReader r = new XmlTextReader(filename))
            {
                // With a null resolver, external entities and DTDs are not fetched while reading.
                r.XmlResolver = null;
                try
                {
                    r.ReadToFollowing("Equation");
                    // If the Equation element is not found the reader ends up with NodeType None,
                    // and the read counts as failed.
                    if (r.NodeType == XmlNodeType.None)
                        res = false;
                    else
                        equationString = r.ReadString();

                    // SnP Data is moved to the load instrument state, inside the equation editor, StandardViewer form
                    // we pass the xml document reader as the function pointer itself is not serializable/persistable 
                    ReadSnPFileData(r);
                }
                catch (Exception e)
                {
                    MtELWrapper.WriteErrorToEventLog("Error in ReadXMLFileEquation", e);
                    res = false;
                }
                finally
                {
                    r.Close();
                    if (res)
                    {
                        // The equation is applied only when nothing failed. Setting it re-parses
                        // and then rewrites the temp file.
                        this.Equation = equationString;
                        // The status is compared to the exact text Validate and the constructor
                        // use, so those strings have to stay the same.
                        equationIsValid = (String.CompareOrdinal(eqnStatus, "Valid Equation.") == 0);
                    }                    
                }
            }
            return res;
        }

        /// <summary>
        /// Reads the SnP Data from an XML file
        /// </summary>
        /// <param name="r">XML reader</param>
        private void ReadSnPFileData(XmlTextReader r)
        {
            string filename;
            int numOfDataElements = 0;
            string numOfPointsTag;
            Dictionary<int, AC_MiddleTierPublic.IEquationEditorSnPData> eqnEditorSnpData = SystemControl.Instance.EESnPFileData;
            for (int iFile = 1; iFile <= AC_MiddleTierPublic.MTConstants.EquationEditorMaxSnPFiles; iFile++)
            {
                // FileName
                filename = "SnP" + iFile + "FileName";
                r.ReadToFollowing(filename);
                if (r.NodeType != XmlNodeType.None)
                {
                    filename = r.ReadString();
                }
                else
                {
                    // A missing file-name tag is loaded as "Select file".
                    filename = "Select file";
                }

                numOfPointsTag = "NumOfPoints";
                r.ReadToFollowing(numOfPointsTag);
                if (r.NodeType != XmlNodeType.None)
                {
                    // If a NumOfPoints tag is missing, the count from the previous file slot is
                    // used again, or 0 for the first slot.
                    numOfDataElements = r.ReadElementContentAsInt();
                }

                // Each slot consumes its point elements from the shared reader, so the next slot's
                // search starts after them.
                eqnEditorSnpData[iFile - 1].LoadDataFromXMLFile(filename, numOfDataElements, r);
            }
        }

        /// <summary>
        /// check if time domain mode is allowed/available and is ON
        /// </summary>
        /// <returns>whether time domain is avaiable</returns>
        public bool IsTimeDomainAvailable()
        {
            bool isAvailable = false;
            AC_MiddleTierPublic.ITrace selectedTrace = SystemControl.Instance.ChannelCollection.ActiveChannel.TransmisionReflection.TraceCollection.ActiveTrace;
            if (SystemControl.Instance.Configuration.OptionsAvailable.TimeDomain_002)
            {
                // Time domain is available if either the bandpass or the lowpass mode can be
                // applied to the active trace.
                if (selectedTrace.TimeDomainEquationEditor.CheckIfTimeDomainCanBeAppliedToEquationEditor(AC_MiddleTierPublic.MTEnum.TDModeEnum.TimeDomainBandpass) ||
                    selectedTrace.TimeDomainEquationEditor.CheckIfTimeDomainCanBeAppliedToEquationEditor(AC_MiddleTierPublic.MTEnum.TDModeEnum.TimeDomainLowpass))
                {
                    isAvailable = true;
                }
            }
            return isAvailable;
        }

        /// <summary>
        /// Validates the equation
        /// </summary>
        /// <returns></returns>
        public bool Validate()
        {
            EquationValidator equationValidator = new EquationValidator(equationItems);
            postfixExpressionQueue = new Queue();
            // Positions restart at 0 for each validation, so reported error positions refer to the
            // current equation.
            currentPos = 0;
            bool status = equationValidator.PopulateEquation(ref currentPos, ref postfixExpressionQueue, ref errorMessage, channelNumber);
            if (status)
            {
                eqnStatus = "Valid Equation.";
                return true;
            }
            else
            {
                eqnStatus = "Invalid equation. Error at position: " + (currentPos + 1) + ". " + errorMessage;
                return false;
            }
        }

        /// <summary>
        ///  Get the status of the equation
        /// </summary>
        /// <returns> Equation status</returns>
        public string GetEquationStatus()
        {
            return eqnStatus;
        }

        /// <summary>
        /// Equation operations, list it
        /// </summary>
        public Dictionary<int, AC_MiddleTierPublic.IEquationEditorSubEquation> OperationsList
        {
            get { return subEquations; }
        }

        /// <summary>
        /// The default case
        /// The file paths
        /// </summary>
        private void CreateDefaultDictionary(AC_MiddleTierPublic.MTEnum.ChannelEnum channelNum)
        {
            subEquations = new Dictionary<int, AC_MiddleTierPublic.IEquationEditorSubEquation>();
            EquationEditorSubEquation lastSubEquation = new EquationEditorSubEquation();
            Operand firstOperand;
            firstOperand = new Operand();
            firstOperand.TraceName = EquationEditorHelperFunctions.GetTraceName(equation);
            firstOperand.ChannelNum = channelNum;
            lastSubEquation.Operands.Add(firstOperand);
            // The default is a single sub-equation at key 0, holding one operand named after the
            // trace.
            subEquations.Add(0, lastSubEquation);
        }
        /// <summary>
        /// The file where to save the EE state
        /// </summary>
        public string TempFileName
        {
            get
            {
                // Each channel and trace pair gets its own file, so traces do not overwrite each
                // other's saved state. The channel number is read at call time, so a change of
                // active channel changes the path.
                return (@"C:\RendalorVNA\Temp\" + SystemControl.Instance.ChannelCollection.ActiveChannelNumber + "_" + TraceNum + ".eqn");
            }
        }
    }
}
