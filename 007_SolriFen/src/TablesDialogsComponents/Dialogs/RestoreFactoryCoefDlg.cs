/*
 * Lets the user tick installed calibration kits for the dialog's current line type and restore
 * their factory coefficients. Each time events are subscribed, updateThisForm copies the
 * calibrator, line type and calibration method into the Connector and saveList helpers, shows the
 * line type read-only and rebuilds the kit list from whichever helper serves that line type. A
 * kit's position in the checked list is the index later decoded back to a kit id, so the list
 * order and the decode methods must agree. The OK handler restores each checked kit through
 * MTCalibrator.CalKitAccess, logs any exception and always closes the dialog.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using AC_MiddleTierPublic;

namespace SolriFen.TablesDialogsComponents.Dialogs
{
    public partial class RestoreFactoryCoefDlg : BaseManageCalKitDialogControl
    {
         /// <summary>
         /// Taken from m_Connector in the constructor; microstrip kit counts, names and ids are
         /// read through it.
         /// </summary>
         ConnectorList Connector;
        

        public RestoreFactoryCoefDlg()
        {
            InitializeComponent();
            Connector = m_Connector;
        }

        protected override void SubscribeEvents(bool subscribe)
        {
            base.SubscribeEvents(subscribe);
            // The form is rebuilt from current state on every subscribe; unsubscribing does
            // nothing extra here.
            if (subscribe)
                updateThisForm();
            else
            {
            }
        }

        /// <summary>
        /// Both helpers are created once per dialog and are re-fed the shared settings on each
        /// updateThisForm.
        /// </summary>
        LineTypeCalMethod LineTCalM = new LineTypeCalMethod();
        saveCalKitConnectorList saveList = new saveCalKitConnectorList();
        private void updateThisForm()
        {
            // Both helpers get the same settings because coaxial and non-dispersive kit lists come
            // from saveList while microstrip lists come from Connector.
            Connector.MTCalibrator = MTCalibrator;
            Connector.LineType = LineType;
            Connector.CalMethod = CalMethod;
            saveList.MTCalibrator = MTCalibrator;
            saveList.LineType = LineType;
            saveList.CalMethod = CalMethod;

            lineTypeSel.Items.Clear();
            lineTypeSel.Items.AddRange(LineTCalM.LineTypeList());
            // The entry matching the current line type is selected with SelectedIndexChanged
            // detached, so LineType and CalMethod are kept; the kit list is rebuilt below.
            // An empty LineTypeList throws here.
            int sel = 0;
            for (int i = 0; i < lineTypeSel.Items.Count; i++)
            {
                // If no index decodes to the current LineType, sel stays 0 and the first entry is
                // shown; for example, a match at index 2 selects entry 2.
                if (LineTCalM.DecodeLineType(i) == LineType) { sel = i; break; }
            }
            lineTypeSel.SelectedIndexChanged -= lineTypeSel_SelectedIndexChanged;
            lineTypeSel.SelectedIndex = sel;
            lineTypeSel.SelectedIndexChanged += lineTypeSel_SelectedIndexChanged;
            // Shown as a disabled simple box, so the user cannot change the line type from here.
            lineTypeSel.DropDownStyle = ComboBoxStyle.Simple;
            lineTypeSel.Enabled = false;
     
            updateCalKitList();
        }
        private void updateCalKitList()
        {
            calKitcheckedListBox.Items.Clear();
            calKitcheckedListBox.Items.AddRange(InstalledKitList()); 
        }
        /// <summary>
        /// Returns how many kits to list: saveList's user-define start index for the coaxial and
        /// non-dispersive types, Connector's microstrip start index for microstrip, and 0, an empty
        /// list, for any other line type.
        /// </summary>
        private int InstalledKitLength()
        {
            int k = 0;
            switch (LineType)
            {
                case MTEnum.LineType.Coaxial40MHzToMaxFreq:
                case MTEnum.LineType.NonDispersive1000HzToMaxFreq:
                case MTEnum.LineType.Coaxial1000HzToMaxFreq:
                    k = saveList.UserDefineStartIndexVesuvius();
                    break;
                case MTEnum.LineType.Microstrip:
                    k = Connector.userDefineStartIndexMicrostripKit;
                    break;
           }

            return k;
        }
        /// <summary>
        /// Fills an array sized by InstalledKitLength with the first names of the matching source,
        /// so entry i is the kit that index i decodes to on OK.
        /// </summary>
        private string[] InstalledKitList()
        {
            string[] s = new string[InstalledKitLength()];

            switch (LineType)
            {
                    case MTEnum.LineType.Coaxial40MHzToMaxFreq:
                    case MTEnum.LineType.NonDispersive1000HzToMaxFreq:
                    case MTEnum.LineType.Coaxial1000HzToMaxFreq:
                      // Refreshes saveList.ConnectorType before it is read; the copy needs it to
                      // hold at least InstalledKitLength entries.
                      saveList.getCorrectConnectorTypeVesuvius();
                      for (int i = 0; i < InstalledKitLength(); i++)
                      {
                          s[i] = saveList.ConnectorType[i];
                      }
                      break;
                    case MTEnum.LineType.Microstrip:
                        for (int i = 0; i < InstalledKitLength(); i++)
                        {
                            // The microstrip list is fetched again for each entry rather than
                            // once.
                            s[i] = Connector.getMicrostripKitList()[i];
                        }
                        break;
                    
            }
            return s;
        }
      
        /// <summary>
        /// Decodes the chosen index into LineType, picks SSLT for non-dispersive and SOLT
        /// otherwise, and rebuilds the kit list; only saveList receives the new values, Connector
        /// keeps those set in updateThisForm.
        /// </summary>
        private void lineTypeSel_SelectedIndexChanged(object sender, EventArgs e)
        {
            LineType = LineTCalM.DecodeLineType(lineTypeSel.SelectedIndex);
            saveList.LineType = LineType;
            if (LineType == MTEnum.LineType.NonDispersive1000HzToMaxFreq)
            {
                CalMethod = MTEnum.CalMethod.SSLT;
            }
            else
            {
                CalMethod = MTEnum.CalMethod.SOLT;
            }
            saveList.CalMethod = CalMethod;
            updateCalKitList();

        }

 
        /// <summary>
        /// Checks every listed position; with an empty list the loop does nothing.
        /// </summary>
        private void selectAllButton_Click(object sender, EventArgs e)
        {
            for (int i = 0; i < calKitcheckedListBox.Items.Count; i++)
            {
                calKitcheckedListBox.SetItemChecked(i, true);
            }
        }

        private void clearAllButton_Click(object sender, EventArgs e)
        {
            for (int i = 0; i < calKitcheckedListBox.Items.Count; i++)
            {
                calKitcheckedListBox.SetItemChecked(i, false);
            }
        }

        /// <summary>
        /// Dispatches on LineType, then CalMethod, decodes each checked position to a kit id and
        /// restores that kit; combinations not listed below, such as non-dispersive with a method
        /// other than SSLT, restore nothing.
        /// </summary>
        private void applyButton_Click(object sender, EventArgs e)
        {
            try
            {
                switch (LineType)
                {
                    case MTEnum.LineType.Coaxial40MHzToMaxFreq:
                    case MTEnum.LineType.Coaxial1000HzToMaxFreq:
                        {
                            switch (CalMethod)
                            {

                                case MTEnum.CalMethod.SOLT:
                                case MTEnum.CalMethod.SOLR:
                                        {
                                            for (int i = 0; i < calKitcheckedListBox.CheckedIndices.Count; i++)
                                            {
                                                // Position n in the list maps to a kit id only
                                                // through the decode method, not directly.
                                                int n = calKitcheckedListBox.CheckedIndices[i];
                                                // Coaxial ids are mapped through
                                                // GetAppropriateConnectorId before indexing the kit
                                                // collection.
                                                SOLXId = saveList.DecodeCoaxSOLX_Vesuvius(n);
                                                MTCalibrator.CalKitAccess.SOLXCoaxKits[AC_MiddleTierPublic.Utilities.HelperClass.GetAppropriateConnectorId(SOLXId)].RestoreFactoryCoef();
                                            }
                                        }
                                        break;
                                case MTEnum.CalMethod.SSLT:
                                        {
                                            for (int i = 0; i < calKitcheckedListBox.CheckedIndices.Count; i++)
                                            {
                                                int n = calKitcheckedListBox.CheckedIndices[i];
                                                SSLTId = saveList.DecodeCoaxSSL(n);
                                                MTCalibrator.CalKitAccess.SSLTCoaxKits[AC_MiddleTierPublic.Utilities.HelperClass.GetAppropriateConnectorId(SSLTId)].RestoreFactoryCoef();
                                            }
                                        }
                                        break;
                                // This method under a coaxial line type decodes positions as SSS
                                // kits and restores from SSSTCoaxKits.
                                case MTEnum.CalMethod.NonDispersiveTOSNSOLT:
                                        {
                                            for (int i = 0; i < calKitcheckedListBox.CheckedIndices.Count; i++)
                                            {
                                                int n = calKitcheckedListBox.CheckedIndices[i];
                                                SSSTId = saveList.DecodeCoaxSSS(n);
                                                MTCalibrator.CalKitAccess.SSSTCoaxKits[AC_MiddleTierPublic.Utilities.HelperClass.GetAppropriateConnectorId(SSSTId)].RestoreFactoryCoef();
                                            }
                                        }
                                        break;

                            }
                        }
                        break;
                    case MTEnum.LineType.Microstrip:
                        {
                            for (int i = 0; i < calKitcheckedListBox.CheckedIndices.Count; i++)
                            {
                                int n = calKitcheckedListBox.CheckedIndices[i];
                                MicrostripKitId = Connector.DecodeMicrostripKit(n);
                                // Microstrip ids index MicrostripKits directly, without the
                                // connector id mapping used for coaxial kits.
                                MTCalibrator.CalKitAccess.MicrostripKits[MicrostripKitId].RestoreFactoryCoef();
                            }
                        }
                        break;
                    case MTEnum.LineType.NonDispersive1000HzToMaxFreq:
                        if (CalMethod == MTEnum.CalMethod.SSLT)
                        {
                            for (int i = 0; i < calKitcheckedListBox.CheckedIndices.Count; i++)
                            {
                                int n = calKitcheckedListBox.CheckedIndices[i];
                                // Non-dispersive positions list the coaxial kits, so they are
                                // decoded as coaxial SSLT kits.
                                SSLTId = saveList.DecodeCoaxSSL(n);
                                MTCalibrator.CalKitAccess.SSLTCoaxKits[AC_MiddleTierPublic.Utilities.HelperClass.GetAppropriateConnectorId(SSLTId)].RestoreFactoryCoef();
                            }
                        }
                        break;
                }

            }
                 catch (Exception ex)
            {
                // An exception ends the loop, so kits after the failing one are not restored; only
                // the message text is logged.
                WriteErrorToEventLog("Error in restoring factory coefficient: " + ex.Message);
            }

            // Closes after success and after a logged failure alike; the OK button sets no
            // DialogResult of its own.
            this.Close();
        }

 

    }
}
