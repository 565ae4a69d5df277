/*
 * Defines the four ALC calibration data holders: internal-ALC and external-ALC variants of the FPC
 * data (FPCCalData) and of the LPC data (LPCCalData). Each adds one table to its base. The
 * internal-ALC types add a float power offset table. The external-ALC types add a uint DAC table.
 * IntAlcFPCCalData also records a source power value. Every getter returns the stored list itself,
 * so a caller that edits it changes the object's data directly. Every setter replaces the list
 * reference outright; nothing is copied or checked.
 */
using System.Collections.Generic;
using AC_MiddleTierPublic;
using System.Xml.Serialization;
using System.Runtime.Serialization.Formatters.Soap;
using System.Windows.Forms;
using AC_Ham;

namespace AC_MiddleTier.Impl
{
    class IntAlcFPCCalData : FPCCalData, IIntAlcFPCCalData
    {
        float sourcePwr3739;  // Internal Alc Source Power at 3739MHz
        /// <summary>
        /// Starts empty, so a freshly built object exposes an empty offset table rather than null
        /// until the setter assigns one.
        /// </summary>
        List<float> pwr_offset_tbl = new List<float>();  // pwr_offset of FPC-3739 MHz Internal Alc calibration.
        
        public IntAlcFPCCalData()
        {
        }

        /// <summary>
        /// The setter accepts null, after which the getter returns null.
        /// </summary>
        public List<float> Pwr_offset_tbl 
        { 
            get 
            { 
                return pwr_offset_tbl; 
            } 
            set 
            { 
                pwr_offset_tbl = value; 
            } 
        }

        public float SourcePwr3739 
        {
            get
            {
                return sourcePwr3739;
            }
            set
            {
                sourcePwr3739 = value;
            }
        }
    }

    class ExtAlcFPCCalData : FPCCalData, IExtAlcFPCCalData
    {
        /// <summary>
        /// Starts empty so Dac_Table is never null unless null is assigned through the setter.
        /// </summary>
        List<uint> dac_table = new List<uint>();  // dac_table of FPC-3739 MHz External Alc calibration.

        public ExtAlcFPCCalData()
        {
        }

        public List<uint> Dac_Table
        {
            get
            {
                return dac_table;
            }
            set
            {
                dac_table = value;
            }
        }
    }

    class IntAlcLPCCalData : LPCCalData,IIntAlcLPCCalData
    {
        /// <summary>
        /// Starts empty; as in the FPC variant, the property hands out this same list instance.
        /// </summary>
        List<float> pwr_offset_tbl = new List<float>();
  
        public IntAlcLPCCalData()
        {
        }

        public List<float> Pwr_offset_tbl
        {
            get
            {
                return pwr_offset_tbl;
            }
            set
            {
                pwr_offset_tbl = value;
            }
        }       
    }

    class ExtAlcLPCCalData : LPCCalData, IExtAlcLPCCalData
    {
        /// <summary>
        /// Starts empty; Dac_Table returns and replaces this reference without copying.
        /// </summary>
        List<uint> dac_table = new List<uint>();  

        public ExtAlcLPCCalData()
        {
        }

        public List<uint> Dac_Table
        {
            get
            {
                return dac_table;
            }
            set
            {
                dac_table = value;
            }
        }
    }            
}
