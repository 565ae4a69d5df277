/*
 * Characterizes a two-port noise figure DUT for one of two receiver channels. It builds
 * per-sweep-point S-parameters and gains from a user file, and keeps separate network embed and
 * de-embed flags for each channel. LoadSParameterUserData chooses a .txt gain/offset file or a
 * .s2p S-parameter file by extension. It interpolates the data onto the sweep frequencies and
 * fills InterpolatedSParameterList and InterpolatedGainDataList with one entry per point.
 * Receiver1 reads and writes the base-class isNetworkEmbedOn and isNetworkDeembedOn fields, while
 * any other channel uses this class's isVNAB1 fields, so ReceiverChannel must be set before the
 * flags are read, written, deserialized or saved. The embed and de-embed setters turn on only in
 * noise figure mode and raise a change event when the effective flag changes.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.Serialization;
using AC_MiddleTierPublic;
using AC_MiddleTier.Impl.PostProcessing;
using AC_MiddleTier.Impl;
using AC_MiddleTierPublic.VNAException;
using AC_MiddleTierPublic.Utilities;
using AC_MiddleTier.Impl.PostProcessing.Calibration;
using CenterSpace.NMath.Core;
using System.IO;

namespace AC_MiddleTier.Impl
{
    [Serializable()]
    class NoiseFigureDeviceCharacterization : AbstractNoiseFigureDeviceChar, 
        INoiseFigureDeviceCharacterization
    {
        #region Fields
        /// <summary>
        /// Embed flag for receiver channels other than Receiver1; Receiver1 uses the base field
        /// isNetworkEmbedOn instead.
        /// </summary>
        [NonSerialized]
        private bool isVNAB1NetworkEmbedOn;

        /// <summary>
        /// De-embed flag for receiver channels other than Receiver1; Receiver1 uses the base field
        /// isNetworkDeembedOn instead.
        /// </summary>
        private bool isVNAB1NetworkDeembedOn;
        #endregion


        #region Constructors
        /// <summary>
        /// Hands the per-channel receiver calibration offsets to the base class; nothing of this
        /// class is set here, so both VNAB1 flags start false.
        /// </summary>
        public NoiseFigureDeviceCharacterization(IDictionary<MTEnum.DiffNoiseFigureRcvrChannelEnum,
            INFRcvrCalOffset> rcvrCalOffsets)
            : base(rcvrCalOffsets)
        {
        }

        /// <summary>
        /// The base constructor runs first, so the switch below routes each stored flag by the
        /// ReceiverChannel value left after base deserialization: to the base field when that is
        /// Receiver1, otherwise to the matching isVNAB1 field.
        /// </summary>
        protected NoiseFigureDeviceCharacterization(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
            // A failure, such as a stored value that does not cast to bool, is logged and
            // swallowed, and the remaining entries are not read.
            try
            {
                SerializationInfoEnumerator infoEnumerator = info.GetEnumerator();
                while(infoEnumerator.MoveNext())
                {
                    SerializationEntry sEntry = infoEnumerator.Current;
                    // Entries with any other name are skipped by this switch.
                    switch(sEntry.Name)
                    {
                        case "isNetwrokDeembedOn":
                            if(this.ReceiverChannel == MTEnum.DiffNoiseFigureRcvrChannelEnum.Receiver1)
                            {
                                this.isNetworkDeembedOn = (bool)sEntry.Value;
                            }
                            else
                            {
                                this.isVNAB1NetworkDeembedOn = (bool)sEntry.Value;
                            }
                            break;
                        case "isNetworkEmbedOn":
                            if(this.ReceiverChannel == MTEnum.DiffNoiseFigureRcvrChannelEnum.Receiver1)
                            {
                                this.isNetworkEmbedOn = (bool)sEntry.Value;
                            }
                            else
                            {
                                this.isVNAB1NetworkEmbedOn = (bool)sEntry.Value;
                            }
                            break;
                    }
                }
            }
            catch(Exception ex)
            {
                MtELWrapper.WriteErrorToEventLog("Error in deserialize NoiseFigureDeviceCharacterization", ex);
            }
        }
        #endregion

        #region ISerializable Members

        /// <summary>
        /// Only the base-class data is written; a failure is logged rather than passed back to the
        /// serializer.
        /// </summary>
        public override void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            try
            {
                base.GetObjectData(info, context);
            }
            catch(Exception ex)
            {
                MtELWrapper.WriteErrorToEventLog("Error in GetObjectData of NoiseFigureDeviceCharacterization", ex);
            }
        } 
        #endregion

        /// <summary>
        /// A null clone resets everything through SetToDefault; otherwise the clone is cast through
        /// object to the abstract base type and the base copies its state. A clone not derived from
        /// AbstractNoiseFigureDeviceChar makes the cast throw, which is logged, and this object is
        /// left as it was.
        /// </summary>
        internal void InitializeFromClone(INoiseFigureDeviceCharacterization clone)
        {
            try
            {
                if(clone == null)
                {
                    SetToDefault();
                }
                else
                {
                    base.InitializeFromClone((AbstractNoiseFigureDeviceChar)(object)clone);
                }
            }
            catch(Exception ex)
            {
                MtELWrapper.WriteErrorToEventLog("Error in InitializeFromClone of NoiseFigureDeviceCharacterization", ex);
            }
        }

        /// <summary>
        /// Base defaults are applied first, then this class clears the 2-port DUT's three-port
        /// embed and de-embed S-parameters, returns to Receiver1 and clears both VNAB1 flags, so
        /// these values override whatever the base set.
        /// </summary>
        internal override void SetToDefault()
        {
            base.SetToDefault();
            this.ChannelComponents.NoiseFigureCollection.NoiseFigure2PortDUT.Deembeds3pSParams = null;
            this.ChannelComponents.NoiseFigureCollection.NoiseFigure2PortDUT.Embeds3pSParams = null;
            this.ReceiverChannel = MTEnum.DiffNoiseFigureRcvrChannelEnum.Receiver1;
            this.isVNAB1NetworkDeembedOn = false;
            this.isVNAB1NetworkEmbedOn = false;
        }

        /// <summary>
        /// Load S-Parameter data from User
        /// </summary>
        /// <param name="filename">User File Name</param>
        /// <param name="numSweepPoints">Number of Sweep Points</param>
        /// <param name="sweepFrequencyList">Sweep Frequency List</param>
        public override void LoadSParameterUserData(string filename, int numSweepPoints, ref List<double> sweepFrequencyList)
        {
            // Lowercasing makes the match case-insensitive, so a file named "DUT.S2P" yields
            // ".s2p" and takes the S-parameter branch.
            string extension = Path.GetExtension(filename).ToLowerInvariant();

            if(extension.Equals(".txt"))
            {
                // The gain/offset file is loaded and interpolated first and the S-parameter data
                // is cleared afterwards, so after a successful load only one kind of user data
                // remains.
                this.UserGainOffsetData = new NoiseFigureDUTGainOffsetData(filename);
                InterpolateDUTGainOffsetList(numSweepPoints, ref sweepFrequencyList);
                this.UserSParameterData = null;      
            }
            else if(extension.Equals(".s2p"))
            {
                // Same order for an .s2p file: load, interpolate, then drop any gain/offset data.
                this.UserSParameterData = new MTS2PDoubleData(filename);
                InterpolateUserSParameterList(numSweepPoints, ref sweepFrequencyList);
                this.UserGainOffsetData = null;
            }
            else
            {
                // Any other extension throws before the calibration status update, leaving
                // previously loaded data and interpolated lists in place.
                throw new VNAArgumentException(ExceptionEnum.INVALID_FILE_EXTENSION, "Invalid file extension");
            }

            // Reached only after either file type has loaded and been interpolated.
            UpdateNoiseFigureCalStatus();
        }

        /// <summary>
        /// This function is used to interpolate the Gain/Offset data gathered from User.
        /// S21 is set from the interpolated offsets, S11 and S22 to a near-zero value and S12 to 0.
        /// The insertion and available gains are then calculated from these S-parameters.
        /// </summary>
        /// <param name="numSweepPoints">Number of Sweep Points</param>
        /// <param name="sweepFrequencyList">Sweep Frequency List</param>
        public override void InterpolateDUTGainOffsetList(int numSweepPoints, ref List<double> sweepFrequencyList)
        {
            // Both re-interpolation flags are cleared before the null check, so even a call with
            // no gain/offset data marks the data as current.
            this.NeedToReInterpolateUserData = false;
            this.NeedToReInterpolateNetwork = false;
            if(this.UserGainOffsetData == null)
            {
                return;
            }
            List<double> offsetDBList = new List<double>();

            for(int i = 0; i < this.UserGainOffsetData.OffsetList.Count; i++)
            {
                // Each raw offset is converted to dB according to the file's data format before it
                // is interpolated.
                offsetDBList.Add(CalculateOffsetdBValuesBasedOnDataFormat(i, this.UserGainOffsetData));
            }

            this.InterpolatedGainDataList = new List<NoiseFigureGain>();
            // The helper fills interpolatedGainOffsetList by reference with values at the sweep
            // frequencies; the loop below indexes it from 0 to numSweepPoints - 1, so it must hold
            // at least that many entries.
            NoiseFigureHelperClass.InterpolateDUTGainOrRcvrCalOffsetList(numSweepPoints, ref sweepFrequencyList,
                ref this.interpolatedGainOffsetList, this.UserGainOffsetData.NumPoints,
                this.UserGainOffsetData.FreqList, offsetDBList);

            this.InterpolatedSParameterList = new List<NoiseFigureSParameters>();
            for(int index = 0; index < numSweepPoints; index++)
            {
                NoiseFigureSParameters sParams = new NoiseFigureSParameters();

                // A gain/offset file gives one real value per point, so S11 and S22 get a fixed
                // 0.0001, S12 is zero and S21 is the interpolated value as a real number; an
                // interpolated value of 2.0 gives S21 = (2.0, 0).
                sParams.s11 = new DoubleComplex(0.0001d, 0d);
                sParams.s12 = (DoubleComplex)0d;
                sParams.s21 = new DoubleComplex(interpolatedGainOffsetList[index], 0d);
                sParams.s22 = new DoubleComplex(0.0001d, 0d);

                this.InterpolatedSParameterList.Add(sParams);
            }

            // One NoiseFigureGain per interpolated point. Insertion gain comes from S21 and the
            // losses before and after the DUT, and available gain from S21, S22 and the same
            // losses.
            for(int index = 0; index < interpolatedGainOffsetList.Count; index++)
            {
                NoiseFigureGain gainData = new NoiseFigureGain();

                gainData.insertionGain = NoiseFigureCalculations.InsertionGain(
                    this.InterpolatedSParameterList[index].s21, this.lossBeforeDut_mW, this.lossAfterDut_mW);

                gainData.availableGain = NoiseFigureCalculations.AvailableGain(
                    this.InterpolatedSParameterList[index].s21,
                    this.InterpolatedSParameterList[index].s22,
                    this.lossBeforeDut_mW, this.lossAfterDut_mW);

                InterpolatedGainDataList.Add(gainData);
            }
        }

        /// <summary>
        /// This function is used to interpolate the S-Parameter data gathered from User and
        /// calculate the insertion and available gains
        /// </summary>
        /// <param name="numSweepPoints">Number of Sweep Points</param>
        /// <param name="sweepFrequencyList">Sweep Frequency List</param>
        public override void InterpolateUserSParameterList(int numSweepPoints, ref List<double> sweepFrequencyList)
        {
            // Flags are cleared before any early return, as in InterpolateDUTGainOffsetList.
            this.NeedToReInterpolateUserData = false;
            this.NeedToReInterpolateNetwork = false;
            int numPoints;
            List<double> inFreqList = new List<double>();

            NoiseFigureSParameterData magS11_data = null;
            NoiseFigureSParameterData magS12_data = null;
            NoiseFigureSParameterData magS21_data = null;
            NoiseFigureSParameterData magS22_data = null;

            // This return and the checks below all happen before the output lists are replaced.
            // Missing or unloaded data, zero file points, zero sweep points or a null sweep list
            // therefore leave the previous interpolated lists untouched.
            if(this.UserSParameterData == null)
            {
                return;
            }

            numPoints = UserSParameterData.NumPoints;
            inFreqList = this.UserSParameterData.FreqList;

            if((!this.SParameterUserDataIsLoaded) || (numPoints == 0) || numSweepPoints == 0 || sweepFrequencyList == null)
            {
                return;
            }

            this.InterpolatedGainDataList = new List<NoiseFigureGain>();
            this.InterpolatedSParameterList = new List<NoiseFigureSParameters>();

            // The file's frequencies are copied into an array to build the NMath DoubleVector
            // shared by the four S-parameter data objects.
            double[] tempToDoubleVector = new double[numPoints];
            for(int i = 0; i < numPoints; i++)
            {
                tempToDoubleVector[i] = inFreqList[i];
            }
            DoubleVector frequencyList = new DoubleVector(tempToDoubleVector);

            magS11_data = new NoiseFigureSParameterData(this.UserSParameterData.S11, numPoints, frequencyList);
            magS12_data = new NoiseFigureSParameterData(this.UserSParameterData.S12, numPoints, frequencyList);
            magS21_data = new NoiseFigureSParameterData(this.UserSParameterData.S21, numPoints, frequencyList);
            magS22_data = new NoiseFigureSParameterData(this.UserSParameterData.S22, numPoints, frequencyList);
            // CalculateSParamData runs on each data object before the loop evaluates its
            // MagnitudeLinearSpline and PhaseLinearSpline.
            magS11_data.CalculateSParamData();
            magS12_data.CalculateSParamData();
            magS21_data.CalculateSParamData();
            magS22_data.CalculateSParamData();

            for(int i = 0; i < numSweepPoints; i++)
            {
                double frequency = sweepFrequencyList[i];

                // Magnitude and phase are interpolated separately at the sweep frequency and
                // converted to rectangular form, real = mag·cos(phase) and imag = mag·sin(phase),
                // with the phase in radians; magnitude 0.5 at phase π/2 gives about (0, 0.5).
                double magS11 = magS11_data.MagnitudeLinearSpline.Evaluate(frequency);
                double angS11 = magS11_data.PhaseLinearSpline.Evaluate(frequency);
                double realS11, imagS11;
                realS11 = magS11 * NMathFunctions.Cos(angS11);
                imagS11 = magS11 * NMathFunctions.Sin(angS11);
                DoubleComplex s11 = new DoubleComplex(realS11, imagS11);

                double magS12 = magS12_data.MagnitudeLinearSpline.Evaluate(frequency);
                double angS12 = magS12_data.PhaseLinearSpline.Evaluate(frequency);
                double realS12, imagS12;
                realS12 = magS12 * NMathFunctions.Cos(angS12);
                imagS12 = magS12 * NMathFunctions.Sin(angS12);
                DoubleComplex s12 = new DoubleComplex(realS12, imagS12);


                double magS21 = magS21_data.MagnitudeLinearSpline.Evaluate(frequency);
                double angS21 = magS21_data.PhaseLinearSpline.Evaluate(frequency);
                double realS21, imagS21;
                realS21 = magS21 * NMathFunctions.Cos(angS21);
                imagS21 = magS21 * NMathFunctions.Sin(angS21);
                DoubleComplex s21 = new DoubleComplex(realS21, imagS21);

                double magS22 = magS22_data.MagnitudeLinearSpline.Evaluate(frequency);
                double angS22 = magS22_data.PhaseLinearSpline.Evaluate(frequency);
                double realS22, imagS22;
                realS22 = magS22 * NMathFunctions.Cos(angS22);
                imagS22 = magS22 * NMathFunctions.Sin(angS22);
                DoubleComplex s22 = new DoubleComplex(realS22, imagS22);

                NoiseFigureSParameters sParam = new NoiseFigureSParameters();
                sParam.s11 = s11;
                sParam.s12 = s12;
                sParam.s21 = s21;
                sParam.s22 = s22;

                // One entry per sweep point, in the order of sweepFrequencyList.
                this.InterpolatedSParameterList.Add(sParam);
            }

            // Gains use the same formulas as InterpolateDUTGainOffsetList; only S21 and S22 feed
            // them, while S11 and S12 are stored but not used here.
            for(int i = 0; i < InterpolatedSParameterList.Count; i++)
            {
                NoiseFigureGain gainData = new NoiseFigureGain();

                gainData.insertionGain = NoiseFigureCalculations.InsertionGain(
                    this.InterpolatedSParameterList[i].s21, this.lossBeforeDut_mW, this.lossAfterDut_mW);

                gainData.availableGain = NoiseFigureCalculations.AvailableGain(
                    this.InterpolatedSParameterList[i].s21,
                    this.InterpolatedSParameterList[i].s22,
                    this.lossBeforeDut_mW, this.lossAfterDut_mW);

                InterpolatedGainDataList.Add(gainData);
            }
        }

        /// <summary>
        /// Reads the de-embed flag of the current receiver channel: the base field for Receiver1,
        /// the VNAB1 field otherwise.
        /// </summary>
        public override bool IsNetworkDeembedOn
        {
            get
            {
                if(ReceiverChannel == MTEnum.DiffNoiseFigureRcvrChannelEnum.Receiver1)
                {
                    return isNetworkDeembedOn;
                }
                else
                {
                    return isVNAB1NetworkDeembedOn;
                }
            }
            set
            {
                try
                {
                    // The old value is taken from the same channel's field, so the comparison
                    // before the change event is made against that channel only.
                    bool oldNetworkDeembedState;
                    if(ReceiverChannel == MTEnum.DiffNoiseFigureRcvrChannelEnum.Receiver1)
                    {
                        oldNetworkDeembedState = this.isNetworkDeembedOn;
                    }
                    else
                    {
                        oldNetworkDeembedState = isVNAB1NetworkDeembedOn;
                    }
                    // Turning on requires noise figure mode. The flag is set only if the DUT's
                    // recall check passes; de-embed passes false to the check and embed passes
                    // true. NeedToReInterpolateNetwork is set true whether or not the check
                    // passed.
                    if(value == true)
                    {
                        if(CheckIfCurrentAppIsNoiseFigure())
                        {
                            if(ChannelComponents.NoiseFigureCollection.NoiseFigure2PortDUT.CheckIfRecallNWExtractionValid(false))
                            {
                                if(ReceiverChannel == MTEnum.DiffNoiseFigureRcvrChannelEnum.Receiver1)
                                {
                                    this.isNetworkDeembedOn = value;
                                }
                                else
                                {
                                    this.isVNAB1NetworkDeembedOn = value;
                                }
                            }
                            NeedToReInterpolateNetwork = true;
                        }
                        else
                        {
                            // Outside noise figure mode the flag is cleared and the exception is
                            // thrown, so no change event is raised on this path even when the flag
                            // was on before.
                            this.ResetNetworkExtractionState(MTEnum.EmbedType.Deembed);
                            throw new VNAArgumentException(ExceptionEnum.SET_NOT_ALLOWED_IN_CURRENT_APPLICATION,
                                "Not in Noise Figure mode", "Not Allowed.");
                        }
                    }
                    else
                    {
                        // Turning off clears the flag and also clears NeedToReInterpolateNetwork.
                        this.ResetNetworkExtractionState(MTEnum.EmbedType.Deembed);
                    }
                    bool newNetworkDeembedState;
                    if(ReceiverChannel == MTEnum.DiffNoiseFigureRcvrChannelEnum.Receiver1)
                    {
                        newNetworkDeembedState = this.isNetworkDeembedOn;
                    }
                    else
                    {
                        newNetworkDeembedState = isVNAB1NetworkDeembedOn;
                    }
                    // The event fires only when the effective flag changed, so setting true when
                    // the recall check fails, or false when already false, raises nothing.
                    if(newNetworkDeembedState != oldNetworkDeembedState)
                    {
                        this.FireIsNetworkDeembedOnChangeEvent(newNetworkDeembedState);
                    }
                }
                catch(Exception)
                {
                    throw;
                }
            }
        }


        /// <summary>
        /// Same per-channel routing as IsNetworkDeembedOn, applied to the embed flag.
        /// </summary>
        public override bool IsNetworkEmbedOn
        {
            get
            {
                if(ReceiverChannel == MTEnum.DiffNoiseFigureRcvrChannelEnum.Receiver1)
                {
                    return isNetworkEmbedOn;
                }
                else
                {
                    return isVNAB1NetworkEmbedOn;
                }
            }
            set
            {
                try
                {
                    bool oldIsNetworkEmbedOn;
                    if(ReceiverChannel == MTEnum.DiffNoiseFigureRcvrChannelEnum.Receiver1)
                    {
                        oldIsNetworkEmbedOn = isNetworkEmbedOn;
                    }
                    else
                    {
                        oldIsNetworkEmbedOn = isVNAB1NetworkEmbedOn;
                    }
                    if(value == true)
                    {
                        if(CheckIfCurrentAppIsNoiseFigure())
                        {
                            // Passes true to the recall check; otherwise this setter follows the
                            // de-embed setter step for step.
                            if(ChannelComponents.NoiseFigureCollection.NoiseFigure2PortDUT.CheckIfRecallNWExtractionValid(true))
                            {
                                if(ReceiverChannel == MTEnum.DiffNoiseFigureRcvrChannelEnum.Receiver1)
                                {
                                    this.isNetworkEmbedOn = value;
                                }
                                else
                                {
                                    this.isVNAB1NetworkEmbedOn = value;
                                }
                            }
                            NeedToReInterpolateNetwork = true;
                        }
                        else
                        {
                            this.ResetNetworkExtractionState(MTEnum.EmbedType.Embed);
                            throw new VNAArgumentException(ExceptionEnum.SET_NOT_ALLOWED_IN_CURRENT_APPLICATION,
                                "Not in Noise Figure mode", "Not Allowed.");
                        }
                    }
                    else
                    {
                        this.ResetNetworkExtractionState(MTEnum.EmbedType.Embed);
                    }
                    bool newIsNetworkEmbedOn;
                    if(ReceiverChannel == MTEnum.DiffNoiseFigureRcvrChannelEnum.Receiver1)
                    {
                        newIsNetworkEmbedOn = this.isNetworkEmbedOn;
                    }
                    else
                    {
                        newIsNetworkEmbedOn = isVNAB1NetworkEmbedOn;
                    }
                    if(newIsNetworkEmbedOn != oldIsNetworkEmbedOn)
                    {
                        FireIsNetworkEmbedOnChangeEvent(newIsNetworkEmbedOn);
                    }
                }
                catch(Exception)
                {
                    throw;
                }
            }
        }

        #region private functions
        /// <summary>
        /// Clears NeedToReInterpolateNetwork and one flag, the embed or de-embed flag of the
        /// current receiver channel, leaving the other channel and the other type untouched. Any
        /// EmbedType other than Embed is treated as de-embed.
        /// </summary>
        private void ResetNetworkExtractionState(MTEnum.EmbedType embedType)
        {
            this.NeedToReInterpolateNetwork = false;
            if(embedType == MTEnum.EmbedType.Embed)
            {
                if(ReceiverChannel == MTEnum.DiffNoiseFigureRcvrChannelEnum.Receiver1)
                {
                    this.isNetworkEmbedOn = false;
                }
                else
                {
                    isVNAB1NetworkEmbedOn = false;
                }
            }
            else
            {
                if(ReceiverChannel == MTEnum.DiffNoiseFigureRcvrChannelEnum.Receiver1)
                {
                    this.isNetworkDeembedOn = false;
                }
                else
                {
                    isVNAB1NetworkDeembedOn = false;
                }
            }
        }

        /// <summary>
        /// Makes sure the dependency and noise figure directories exist, then passes one network
        /// file path and tag to CopyFileToNoiseFigureFolder. For Receiver1 it uses the 2-port DUT's
        /// StrNoiseFigure paths with B2 tags, and for other channels the VNAB1 paths with B1 tags.
        /// An EmbedType other than Deembed or Embed copies nothing.
        /// </summary>
        public override void SaveLoadedNWExtractionsNpFiles(MTEnum.EmbedType embedType)
        {
            SerializerDeserializerFilesHandler.MakeSurePathExists(
                NoiseFigureHelperClass.DependencyPath);
            SerializerDeserializerFilesHandler.MakeSurePathExists(
                NoiseFigureHelperClass.NoiseFigurePath);

            if(embedType == MTEnum.EmbedType.Deembed)
            {
                if(ReceiverChannel == MTEnum.DiffNoiseFigureRcvrChannelEnum.Receiver1)
                {
                    CopyFileToNoiseFigureFolder(this.ChannelComponents.NoiseFigureCollection.NoiseFigure2PortDUT.StrNoiseFigureNetworkPath,
                        "_2PDUTNwExB2DeembsNp");
                }
                else
                {
                    CopyFileToNoiseFigureFolder(this.ChannelComponents.NoiseFigureCollection.NoiseFigure2PortDUT.NetworkVNAB1Path,
                        "_2PDUTNwExB1DeembsNp");
                }
            }
            if(embedType == MTEnum.EmbedType.Embed)
            {
                if(ReceiverChannel == MTEnum.DiffNoiseFigureRcvrChannelEnum.Receiver1)
                {
                    CopyFileToNoiseFigureFolder(this.ChannelComponents.NoiseFigureCollection.NoiseFigure2PortDUT.StrNoiseFigureEmbedNetworkPath,
                        "_2PDUTNwExB2EmbsNp");
                }
                else
                {
                    CopyFileToNoiseFigureFolder(this.ChannelComponents.NoiseFigureCollection.NoiseFigure2PortDUT.EmbedNetworkVNAB1Path,
                        "_2PDUTNwExB1EmbsNp");
                }
            }
        }
        #endregion
    }
}
