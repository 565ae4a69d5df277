/*
 * Base for calibration file operations. It keeps the shared calibration parameter accessor and the
 * two chosen file path names, and it serializes only those names. Subclasses reach the system
 * control, configuration, BaseCal and CalFactory through the accessor. It also loads calibration
 * files from disk and can unzip an archive.
 */
using System;
using System.Text;
using AC_MiddleTierPublic.PostProcessing.Calibration;
using AC_MiddleTierPublic.PostProcessing;
using AC_MiddleTierPublic;
using static AC_MiddleTierPublic.MTEnum;
using System.Runtime.Serialization;
using Rendalor.Calibration;
using AC_MiddleTierPublic.VNAException;

namespace AC_MiddleTier.Impl.PostProcessing.Calibration
{
    [Serializable()]
        internal class CalOptions : ISerializable
    {
        /// <summary>
        /// Null after the parameterless or serialization constructor. SysCtrl, SysConfig, BaseCal
        /// and CalFactory all dereference it, so it must be assigned through CommonRFStructures
        /// before they are used.
        /// </summary>
        protected IICommonRFCalParamAccess commParam;
        /// <summary>
        /// Initial value until a name is assigned; both names round-trip through serialization
        /// under the FirstFilePathName and SecondFilePathName keys.
        /// </summary>
        protected string firstFilePathName = "Select File";
        protected string secondFilePathName = "Select File";


        public CalOptions()
        {
        }

        public CalOptions(IICommonRFCalParamAccess commonParam)
        {
            commParam = commonParam;
        }

        /// <summary>
        /// If either key cannot be read, the constructor logs and throws, so no object is built
        /// with only one name restored.
        /// </summary>
        protected CalOptions(SerializationInfo info, StreamingContext context)
        {
            try
            {
                firstFilePathName = info.GetString("FirstFilePathName");
                secondFilePathName = info.GetString("SecondFilePathName");
            }
            catch (Exception e)
            {
                MtELWrapper.WriteErrorToEventLog("Error in serialization of CalOptions.", e);
                throw;
            }
        }

        #region ISerializable Members

        /// <summary>
        /// Writes the same two keys the serialization constructor reads; subclasses override this
        /// and call it first.
        /// </summary>
        public virtual void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            try
            {
                info.AddValue("FirstFilePathName", firstFilePathName);
                info.AddValue("SecondFilePathName", secondFilePathName);
            }
            catch (Exception e)
            {
                MtELWrapper.WriteErrorToEventLog("Error in GetObjectData of CalOptions", e);
                throw;
            }

        }

        #endregion

        internal IICommonRFCalParamAccess CommonRFStructures
        {
            set
            {
                commParam = value;
            }
            get
            {
                return commParam;
            }
        }

        protected RFCalibrator GetRFCalibrator(string pathName)
        {
            RFCalibrator rFCal = SerializerDeserializerFilesHandler.GetRFCalibrator(pathName);

            return rFCal;
        }

        /// <summary>
        /// Reads the file with the binary deserializer directly, unlike GetRFCalibrator, and
        /// returns only the coefficient collection of the stored calibrator.
        /// </summary>
        protected IRFCalCoefficientCollection GetCoefficientTable(string pathName)
        {
            IRFCalCoefficientCollection coeffC = null;

            BinarySerializer<RFCalibrator> binSer;			//binary deserialzation,
                                                            //for VNA files(.cal), VNAStudio files(.ost,.ers,.rec)

            binSer = new BinarySerializer<RFCalibrator>(pathName);
            RFCalibrator serializedObject = binSer.FromStream();
            coeffC = serializedObject.CoefficientsCollection;

            return coeffC;

        }

        protected bool CheckFileExist(string pathName)
        {
            if (System.IO.File.Exists(pathName))
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Stored on the shared accessor, so every object that shares the accessor sees and
        /// replaces the same BaseCal.
        /// </summary>
        protected Rendalor.Calibration.BaseCal BaseCal
        {
            set
            {
                CommonRFStructures.BaseCal = value;
            }
            get
            {
                return CommonRFStructures.BaseCal;
            }
        }

        protected Rendalor.Calibration.CalFactory CalFactory
        {
            get
            {
                return CommonRFStructures.CalFactory;
            }
        }

        /// <summary>
        /// Does nothing when the source file is missing.
        /// </summary>
        protected void UnzipToPredefineFolder(string srcFile, string dstFile)
        {
            if (System.IO.File.Exists(srcFile))
            {
                ZipWrap.UnzipFiles(srcFile, dstFile);
            }
        }

        protected ISystemControl SysCtrl
        {
            get
            {
                return CommonRFStructures.SysCtrl;
            }
        }

        protected ISystemConfiguration SysConfig
        {
            get
            {
                return CommonRFStructures.SysConfig;
            }
        }
    }
}
