using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.IO;
using System.Runtime.Serialization;
using System.Xml.Serialization;
using AC_MiddleTierPublic;
using static AC_MiddleTierPublic.MTEnum;
using AC_MiddleTierPublic.VNAException;

namespace AC_MiddleTier.Impl
{
    //=======================================================================================
    // Class name: NoiseFigureDUTGainOffsetData
    //
    // File name: NoiseFigureDUTGainOffsetData.cs
    //
    // Synopsis:  File input redundant gain offset data.
    //
    //=======================================================================================

    #region NoiseFigureDUTGainOffsetData Class

    /// <summary>
    /// DUT Gain Offset Data object.
    /// </summary>
    [Serializable]
    internal class NoiseFigureDUTGainOffsetData : NoiseFigureRcvrCalOffset, ISerializable
    {
        /// <summary>
        /// Second value column from the file; may be empty, and when the first format is MagPhase
        /// it holds the phase.
        /// </summary>
        private List<double> offset2list;
        private GraphTypeEnum offsetDataFormat;
        private GraphTypeEnum offset2DataFormat;

        /// <summary>
        /// DUT Gain or Attenuation list Neg2.
        /// </summary>
        public List<double> Offset2List
        {
            get { return offset2list; }
        }

        public GraphTypeEnum OffsetDataFormat
        {
            get { return offsetDataFormat; }
        }

        public GraphTypeEnum Offset2DataFormat
        {
            get { return offset2DataFormat; }
        }

        /// <summary>Initializes a new instance of the <see cref="NoiseFigureDUTGainOffsetData"/> class.
        /// Empty constructor.
        /// </summary>
        public NoiseFigureDUTGainOffsetData()
        {
            offset2list = new List<double>();
            // Defaults to dB for both columns, matching what SetToDefault restores.
            offsetDataFormat = GraphTypeEnum.MagnitudedB;
            offset2DataFormat = GraphTypeEnum.MagnitudedB;
        }

        /// <summary>Initializes a new instance of the <see cref="NoiseFigureDUTGainOffsetData"/> class.
        /// Constructor for a file name.
        /// </summary>
        public NoiseFigureDUTGainOffsetData(string filename)
        {
            int linecount = 0; // for error messages if containing file is corrupt 
            if (File.Exists(filename))
            {
                freqlist = new List<double>();
                offsetlist = new List<double>();
                // The base string constructor is not used here, so the lists are created in this
                // constructor.
                offset2list = new List<double>();                
                try
                {
                    // This overload also reads the two column formats by reference from the file.
                    NumPoints = NoiseFigureHelperClass.LoadTXTFile(filename, ref linecount, ref freqlist, ref offsetlist, ref offset2list, ref offsetDataFormat, ref offset2DataFormat);

                    if (NumPoints == 0)
                    {
                        throw new VNAArgumentException(ExceptionEnum.InvalidFileName, "Invalid file.");
                    }

                    // The formats are checked only after a successful load; a failure is reported
                    // by the catch below as a corrupted file at the last line read.
                    ValidateOffset1DataFormat();
                    ValidateOffset2DataFormat();
                }
                // file not properly formated
                catch
                {
                    throw new Exception("DUT Gain Offset file " + filename + " line " + linecount.ToString() + " is corrupted");
                }
            }

            else
            {
                throw new Exception("File " + filename + " not found");
            }
        }
        /// <summary>Initializes a new instance of the <see cref="NoiseFigureDUTGainOffsetData"/> class.
        /// Deserialization constructor for accessing serialized members.
        /// </summary>
        /// <param name="info">Serializaton information</param>
        /// <param name="context">Streaming context</param>
        public NoiseFigureDUTGainOffsetData(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
            try
            {
                // The key "offsetDataFormat" starts lowercase, unlike "Offset2DataFormat"; each
                // must match GetObjectData exactly or saved setups fail to restore.
                offset2list = (List<double>)info.GetValue("Offset2List", typeof(List<double>));
                offsetDataFormat = (GraphTypeEnum)info.GetValue("offsetDataFormat", typeof(GraphTypeEnum));
                offset2DataFormat = (GraphTypeEnum)info.GetValue("Offset2DataFormat", typeof(GraphTypeEnum));
            }
            catch (Exception ex)
            {
                MtELWrapper.WriteErrorToEventLog("Error in deserialize NoiseFigureDUTGainOffsetData", ex);
            }

        }

        /// <summary>Implements Serialization of NoiseFigureDUTGainOffsetData</summary>
        /// <param name="info">Serializaton information</param>
        /// <param name="context">Streaming context</param>
        [SuppressMessage("Microsoft.Naming", "CA1725:ParameterNamesShouldMatchBaseDeclaration", MessageId = "2#")]
        public override void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            try
            {
                // Base data is written first under its own keys; the base deserialization
                // constructor reads them back before this one runs.
                base.GetObjectData(info, context);

                info.AddValue("Offset2List", offset2list);
                info.AddValue("offsetDataFormat", offsetDataFormat);
                info.AddValue("Offset2DataFormat", offset2DataFormat);
            }
            catch (Exception ex)
            {
                MtELWrapper.WriteErrorToEventLog("Error in serialize NoiseFigureDUTGainOffsetData", ex);
            }

        }

        /// <summary>
        /// Initializes object from clone instance.  Used in File Load and Save.
        /// </summary>
        /// <param name="clone">Clone instance</param>
        public void InitializeFromClone(NoiseFigureDUTGainOffsetData clone)
        {
            try
            {
                if (clone == null)
                {
                    SetToDefault();
                }
                else
                {
                    // Clone does not have deep copy.  But lists are read only.
                    freqlist = clone.FreqList;
                    offsetlist = clone.OffsetList;
                    NumPoints = clone.NumPoints;
                    offset2list = clone.Offset2List;
                    offsetDataFormat = clone.offsetDataFormat;
                    offset2DataFormat = clone.Offset2DataFormat;
                }
            }
            catch (Exception ex)
            {
                MtELWrapper.WriteErrorToEventLog("Error in InitializeFromClone(NoiseFigureDUTGainOffsetData)", ex);
            }
        }

        /// <summary>
        /// Sets the object to its default state, clearing the lists and resetting the data formats.
        /// </summary>
        public override void SetToDefault()
        {
            try
            {
                base.SetToDefault();

                if (offset2list != null)
                {
                    offset2list.Clear();
                }

                offsetDataFormat = GraphTypeEnum.MagnitudedB;
                offset2DataFormat = GraphTypeEnum.MagnitudedB;
            }
            catch (Exception ex)
            {
                MtELWrapper.WriteErrorToEventLog("Error in SetToDefault(NoiseFigureDUTGainOffsetData)", ex);
            }
        }

        /// <summary>
        /// Only these five formats are accepted for the first column.
        /// </summary>
        private void ValidateOffset1DataFormat()
        {
            // valid options
            if((offsetDataFormat != GraphTypeEnum.AbsMagLinear) &&
               (offsetDataFormat != GraphTypeEnum.MagnitudedB) &&
               (offsetDataFormat != GraphTypeEnum.RealImaginary) &&
               (offsetDataFormat != GraphTypeEnum.LinearMagnitude) &&
               (offsetDataFormat != GraphTypeEnum.MagPhase))
            {
                throw new VNAArgumentException(ExceptionEnum.InvalidFileName, "Invalid Data Format in file.");
            }
        }

        private void ValidateOffset2DataFormat()
        {
            // valid options
        	if (offsetDataFormat == AC_MiddleTierPublic.MTEnum.GraphTypeEnum.MagPhase &&
        		offset2list.Count > 0 && 
                offset2DataFormat != AC_MiddleTierPublic.MTEnum.GraphTypeEnum.Degrees)
            {
                throw new VNAArgumentException(ExceptionEnum.InvalidFileName, "Invalid Data Format in file.");
            }
        }
    }

    #endregion
}
