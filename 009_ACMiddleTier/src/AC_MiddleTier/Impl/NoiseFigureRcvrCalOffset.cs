using System;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.Serialization;
using AC_MiddleTierPublic;
using static AC_MiddleTierPublic.MTEnum;
using AC_MiddleTierPublic.VNAException;
using System.Collections.Generic;
using System.IO;

namespace AC_MiddleTier.Impl
{
    //=======================================================================================
    // Class name: NoiseFigureRcvrCalOffset
    //
    // File name: NoiseFigureRcvrCalOffset.cs
    //
    // Synopsis:  Device characterization data to be used for The Noise Figure Receiver Cal user input.
    //			  Includes frequency list, offset list, and number of data points.
    //
    //=======================================================================================

    #region NoiseFigureRcvrCalOffset Class

    /// <summary>
    /// Receiver Cal Offset class for Noise Figure measurements.
    /// </summary>
    [Serializable]
    internal class NoiseFigureRcvrCalOffset : ISerializable
    {
        /// <summary>
        /// Count of loaded points; zero means no data is loaded, which the receiver cal offset
        /// wrappers test for.
        /// </summary>
        private int numpoints;
        protected List<double> freqlist;
        protected List<double> offsetlist;

        /// <summary>
        /// Number of points in the data list.
        /// </summary>
        public int NumPoints
        {
            get { return numpoints; }
            set { numpoints = value; }
        }

        /// <summary>
        /// Frequence values for the Gain data.
        /// </summary>
        public List<double> FreqList
        {
            get { return freqlist; }
        }

        /// <summary>
        /// Offset values for data.
        /// </summary>
        public List<double> OffsetList
        {
            get { return offsetlist; }
        }

        /// <summary>Initializes a new instance of the <see cref="NoiseFigureRcvrCalOffset"/> class.
        /// Empty constructor.
        /// </summary>
        public NoiseFigureRcvrCalOffset()
        {
            // An empty instance has empty lists rather than null, so SetToDefault and the list
            // getters work without null checks.
            numpoints = 0;
            freqlist = new List<double>();
            offsetlist = new List<double>();
        }

        /// <summary>Initializes a new instance of the <see cref="NoiseFigureRcvrCalOffset"/> class.
        /// Constructor for a file name.
        /// </summary>
        public NoiseFigureRcvrCalOffset(string filename)
        {
            // Updated by reference during the load so the error message can name the line that
            // failed.
            int linecount = 0; // for error messages if containing file is corrupt 
            if (File.Exists(filename))
            {
                freqlist = new List<double>();
                offsetlist = new List<double>();
                try
                {
                    // The lists are passed by reference, so the loader may replace them as well as
                    // fill them.
                    NumPoints = NoiseFigureHelperClass.LoadTXTFile(filename, ref linecount, ref freqlist, ref offsetlist);
                    // A file that parses but yields no points is treated as invalid rather than as
                    // an empty calibration.
                    if (NumPoints == 0)
                    {
                        throw new VNAArgumentException(ExceptionEnum.InvalidFileName, "Invalid file.");
                    }
                }
                // file not properly formated
                catch
                {
                    throw new Exception("Reciver Cal Offset file " + filename + " line " + linecount.ToString() + " is corrupted");
                }

            }
    
            else
            {
                throw new Exception("File " + filename + " not found");
            }
        }

        /// <summary>Initializes a new instance of the <see cref="NoiseFigureRcvrCalOffset"/> class.
        /// Deserialization constructor for accessing serialized members.
        /// </summary>
        /// <param name="info">Serializaton information</param>
        /// <param name="context">Streaming context</param>
        public NoiseFigureRcvrCalOffset(SerializationInfo info, StreamingContext context)
        {
            // On a failure after the first read, the fields read so far keep their values and the
            // rest stay null or zero; the error is only logged.
            try
            {
                freqlist = (List<double>)info.GetValue("FreqList", typeof(List<double>));
                offsetlist = (List<double>)info.GetValue("OffsetList", typeof(List<double>));
                numpoints = (int)info.GetValue("NumPoints", typeof(int));
            }
            catch (Exception ex)
            {
                MtELWrapper.WriteErrorToEventLog("Error in deserialize NoiseFigureRcvrCalOffset", ex);
            }

        }

        /// <summary>Implements Serialization of NoiseFigureRcvrCalOffset</summary>
        /// <param name="info">Serializaton information</param>
        /// <param name="context">Streaming context</param>
        [SuppressMessage("Microsoft.Naming", "CA1725:ParameterNamesShouldMatchBaseDeclaration", MessageId = "2#")]
        public virtual void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            try
            {
                try
                {
                    // The key names must match those read by the deserialization constructor;
                    // renaming either side breaks restore of saved setups.
                    info.AddValue("FreqList", freqlist);
                    info.AddValue("OffsetList", offsetlist);
                    info.AddValue("NumPoints", numpoints);
                }
                catch (Exception)
                {
                }
            }
            catch (Exception ex)
            {
                MtELWrapper.WriteErrorToEventLog("Error in serialize NoiseFigureRcvrCalOffset", ex);
                
            }
        }

        /// <summary>
        /// Initializes object from clone instance.  Used in File Load and Save.
        /// </summary>
        /// <param name="clone">Clone instance</param>
        public void InitializeFromClone(IModularSetup clone)
        {
            // Only a null clone has an effect, resetting the object; a non-null clone leaves this
            // instance unchanged.
            try
            {
                if (clone == null)
                {
                    SetToDefault();
                }
            }
            catch (Exception ex)
            {
                MtELWrapper.WriteErrorToEventLog("Error in InitializeFromClone(NoiseFigureRcvrCalOffset)", ex);
            }
        }

        /// <summary>
        /// Sets the object to its default state, clearing the frequency and offset lists.
        /// </summary>
        public virtual void SetToDefault()
        {
            // Lists may be null after a failed deserialization, hence the checks.
            if(freqlist != null)
            {
                freqlist.Clear();
            }

            if (offsetlist != null)
            {
                offsetlist.Clear();
            }

            numpoints = 0;
        }
    }

    #endregion NoiseFigureRcvrCalOffset Class
}
