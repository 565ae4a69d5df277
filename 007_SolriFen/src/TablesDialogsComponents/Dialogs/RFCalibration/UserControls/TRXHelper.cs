using System;
using System.Windows.Forms;
using AC_MiddleTierPublic.PostProcessing.Calibration;

namespace SolriFen.TablesDialogsComponents.Dialogs.RFCalibration.UserControls
{
    /// <summary>
    /// Helper class for TRX Calibration user controls.
    /// </summary>
    public static class TRXHelper
    {
        //Cal Device Group Box control names
        public static readonly string CALDEVCOL = "calDevCol";
        /// <summary>
        /// These names identify the grid columns, so they must match the Name of the columns that
        /// the calibration user controls create.
        /// </summary>
        public static readonly string DEVLENGTHMATCHCOL = "deviceLengthCol";

        //Cal Device Group Box control texts
        public static readonly string CALDEVCOL_TITLE_PHYLENGTH = "Device Phy. Length (mm)/ Match";
        /// <summary>
        /// There are three title variants for the device column, one for each way the device length
        /// can be entered: physical length in mm, delay in ps, or effective length in mm.
        /// </summary>
        public static readonly string CALDEVCOL_TITLE_DELAY = "Device Delay (ps)/ Match";
        public static readonly string CALDEVCOL_TITLE_EFFLENGTH = "Device Eff. Length (mm)/ Match";
    }
    
    /// <summary>
    /// Helper object that contains the properties of a connector without their properties and has three variables
    /// which can be used to store user customized values like offset length, line Loss, and reference frequency.
    /// Only connectors supported for Wave guide cal will have MSSSTConnectorInfo object 
    /// </summary>
    public class MSSSTConnectorInfo : IMSSSTConnectorInfo
    {
        /// <summary>
        /// These defaults apply to whichever identity field the chosen constructor does not set. A
        /// connector-based instance keeps the OEM_WR15 kit ID, and a waveguide-kit instance keeps
        /// ConnectorId NONE and a MALE sex.
        /// </summary>
        private CalKitConst.SSSTConnectorId connectorID = CalKitConst.SSSTConnectorId.NONE;
        private CalKitConst.SSSTWaveGuideKitId waveguideKitId = CalKitConst.SSSTWaveGuideKitId.OEM_WR15;
        private AC_MiddleTierPublic.MTEnum.ConnectorSex connectorSex = AC_MiddleTierPublic.MTEnum.ConnectorSex.MALE;
        private double offsetLength = 0;
        private double lineLoss = 0;
        private double reffrequency = 0;
        /// <summary>
        /// The combo box cell and the selected index are not set by either constructor. They stay
        /// null and 0 until the grid code assigns them.
        /// </summary>
        private DataGridViewComboBoxCell comboBox = null;
        private int index = 0;

        /// <summary>
        /// The connector argument is read straight away, so it must not be null. Only its type and
        /// sex are copied, and later changes to the connector do not reach this object.
        /// </summary>
        public MSSSTConnectorInfo(ISSSTConnector connector, double offsetLength, double lineLoss, double refFrequency)
        {
            this.connectorID = connector.ConnectorType;
            this.connectorSex = connector.ConnectorSex;
            this.offsetLength = offsetLength;
            this.lineLoss = lineLoss;
            this.reffrequency = refFrequency;
        }

        public MSSSTConnectorInfo(CalKitConst.SSSTWaveGuideKitId kitID, double offsetLength, double lineLoss, double refFrequency)
        {
            this.waveguideKitId = kitID;
            this.offsetLength = offsetLength;
            this.lineLoss = lineLoss;
            this.reffrequency = refFrequency;
        }

        /// <summary>
        /// Property to get or set the Connector Id
        /// </summary>
        public CalKitConst.SSSTConnectorId ConnectorID
        {
            get { return connectorID; }
            set { connectorID = value; }
        }

        /// <summary>
        /// Property to get or set Wave Guide Connector Id
        /// </summary>
        public CalKitConst.SSSTWaveGuideKitId WaveguideKitID
        {
            get { return waveguideKitId; }
            set { waveguideKitId = value; }
        }

        /// <summary>
        /// Property to get or set Connector Sex
        /// </summary>
        public AC_MiddleTierPublic.MTEnum.ConnectorSex ConnectorSex
        {
            get { return connectorSex; }
            set { this.connectorSex = value; }
        }

        /// <summary>
        /// Property to get or set Offset Length
        /// </summary>
        public double OffsetLength
        {
            get { return offsetLength; }
            set { this.offsetLength = value; }
        }

        /// <summary>
        /// Property to get or set Line Loss
        /// </summary>
        public double LineLoss
        {
            get { return lineLoss; }
            set { this.lineLoss = value; }
        }

        /// <summary>
        /// Property to get or set Reference Frequency
        /// </summary>
        public double RefFrequency
        {
            get { return reffrequency; }
            set { this.reffrequency = value; }
        }

        /// <summary>
        /// Property to get or set DataGridViewComboBoxCell for Reference Frequency.
        /// </summary>
        public DataGridViewComboBoxCell KitSelComboBox
        {
            get { return comboBox; }
            set { comboBox = value; }
        }

        /// <summary>
        /// Property to get or set index of selected item in DataGridViewComboBoxCell for Reference Frequency.
        /// </summary>
        public int KitSelectedIndex
        {
            get { return index; }
            set { index = value; }
        }

        /// <summary>
        /// Method to compare all three user customized values. If the specified object has same values of its properties then return true.
        /// </summary>
        /// <param name="info"></param>
        /// <returns></returns>
        public bool IsEqualValues(IMSSSTConnectorInfo info)
        {
            // Only the three user-editable values are compared. Connector ID, kit ID, sex and the
            // combo box state are ignored, so two different connectors with the same values count
            // as equal. A null argument always gives false.
            bool bIsEqual = false;
            if (info != null)
            {
                // double.Equals is an exact comparison, so values that differ only by rounding
                // count as different. One difference from ==: two NaN values compare equal here.
                if (reffrequency.Equals(info.RefFrequency) &&
                    offsetLength.Equals(info.OffsetLength) &&
                    lineLoss.Equals(info.LineLoss))
                {
                    bIsEqual = true;
                }
            }

            return bIsEqual;
        }
    }
}
