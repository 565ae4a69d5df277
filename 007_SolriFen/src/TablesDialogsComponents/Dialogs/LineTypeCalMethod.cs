using AC_MiddleTierPublic;
using System;
using System.Collections.Generic;

namespace SolriFen.TablesDialogsComponents.Dialogs
{
    /// <summary>
    /// list and decode selection of Line Type and calibration method.
    /// </summary>
    class LineTypeCalMethod
    {
        /// <summary>
        /// Get line type.
        /// </summary>
        /// <returns></returns>
        public string[] LineTypeList()
        {
            // Order must stay in step with DecodeLineType, which maps index 0 to Coax through 3 to
            // Waveguide.
            string[] type = new string[4]{ 
                "Coaxial",
                "Non-Dispersive",
                "Microstrip", 
                "Waveguide"};

            return type;
        }

        /// <summary>
        /// Line type for calibration kit edit.
        /// </summary>
        /// <returns></returns>
        public string[] CalKitLineTypeList()
        {
            // This list omits Microstrip, so index 2 here means Waveguide, unlike LineTypeList;
            // decode it only with DecodeCalKitLineType.
            string[] type = new string[3]{ 
                "Coaxial",
                "Non-Dispersive",
                "Waveguide"};
            return type;
        }

        /// <summary>
        /// Decode line type by index.
        /// </summary>
        /// <param name="SelIndex"></param>
        /// <returns></returns>
        public MTEnum.LineType DecodeLineType(int SelIndex)
        {
            // Indexes outside 0 to 3, including -1 for no selection, return Coax.
            MTEnum.LineType type = MTEnum.LineType.Coax; 
            switch (SelIndex)
            {
                case 0:
                    type = MTEnum.LineType.Coax;
                    break;
                case 1:
                    type = MTEnum.LineType.NonDispersive;
                    break;
                case 2:
                    type = MTEnum.LineType.Microstrip;
                    break;
                case 3:
                    type = MTEnum.LineType.Waveguide;
                    break;
            }
 
            return type;
        }
        
        /// <summary>
        /// Decode line type for calibration kit edit by index.
        /// </summary>
        /// <param name="SelIndex"></param>
        /// <returns></returns>
        public MTEnum.LineType DecodeCalKitLineType(int SelIndex)
        {
            // Indexes outside 0 to 2 return Coax.
            MTEnum.LineType type = MTEnum.LineType.Coax;
            switch (SelIndex)
            {
                case 0:
                    type = MTEnum.LineType.Coax;
                    break;
                case 1:
                    type = MTEnum.LineType.NonDispersive;
                    break;
                case 2:
                    type = MTEnum.LineType.Waveguide;
                    break;
            }

            return type;
        }

        /// <summary>
        /// Calibration method list for the given VNA model.
        /// </summary>
        /// <param name="ValleNor"></param>
        /// <returns></returns>
        public string[] CalMethodList(MTEnum.ValleNor ValleNor)
        {
            // Only these two models get the plain SOLT label; every other model shows SOLT/SOLR.
            bool is40GModel = ValleNor == MTEnum.ValleNor.M5120A40G ||
                              (ValleNor == MTEnum.ValleNor.M5180A40G_2);

            System.Collections.Generic.List<string> calMethodList = new System.Collections.Generic.List<string>(new string[] 
            {
                "SSLT",
                "SSST"
            });
            // Inserting at 0 keeps the SOLT entry first, so DecodeCalMethod can map 0 to SOLT, 1
            // to SSLT and 2 to SSST for either label.
            calMethodList.Insert(0, (is40GModel) ? "SOLT" : "SOLT/SOLR");

            return calMethodList.ToArray();
        }

        /// <summary>.
        /// convert the index to calibration method.
        /// </summary>
        /// <param name="SelIndex"></param>
        /// <returns></returns>
        public MTEnum.CalMethod DecodeCalMethod(int SelIndex)
        {
            // Index 0 maps to SOLT whichever label was shown; out-of-range indexes also give SOLT.
            MTEnum.CalMethod meth = MTEnum.CalMethod.SOLT;

            switch (SelIndex)
            {
                case 0:
                    meth = MTEnum.CalMethod.SOLT;
                    break;
                case 1:
                    meth = MTEnum.CalMethod.SSLT;
                    break;
                case 2:
                    meth = MTEnum.CalMethod.SSST;
                    break;
                default:
                    break;
            }

            return meth;
        }
    }
}
