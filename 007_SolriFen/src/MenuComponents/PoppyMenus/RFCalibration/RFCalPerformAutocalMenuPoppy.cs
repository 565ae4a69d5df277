/*
 * Handles the AutoCal start menu for this instrument variant. A one-port or two-port click sets
 * the calibrator's cal type and sets the topic of the "RFCalAutoCalMenu" entry to the matching
 * setup menu. A one-port click also first takes the port selection from the active channel's
 * source ports. The com port item lists the serial ports in a selection dialog and stores the
 * chosen name. After its own handling, every click is also passed to the base handler, and this
 * menu hides its two-port item.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;

using SolriFen.MenuComponents.KrakatoaMenus.RFCalibration;

using AC_MiddleTierPublic;
using AC_MiddleTierPublic.PostProcessing.Calibration;

using Sym = AC_MiddleTierPublic.MTEnum;
using SolriFen.DisplayComponents;
using SolriFen.MenuComponents;
using SolriFen.TablesDialogsComponents;
using SolriFen.TablesDialogsComponents.Dialogs.Utilities;
using System.IO.Ports;
using AC_MiddleTier;

namespace SolriFen.MenuComponents.PoppyMenus.RFCalibration
{
    public class RFCalPerformAutocalMenuPoppy : RFCalPerformAutocalMenuKrakatoa
    {
        #region Constructor

        public RFCalPerformAutocalMenuPoppy()
            : base()
        {
        }
        #endregion  //Constructor

        #region RMenu Event Handler

        /// <summary>
        /// Before each click, the config collection is refreshed from the calibrator. Multiport
        /// mode is refreshed only when SystemControl is present; otherwise it keeps its previous
        /// value.
        /// </summary>
        protected override void HandleSubClick(BaseRMenuItem item)
        {
            string menuItemName = item.Name;

            try
            {
                this.m_ConfigColl = this.MTCalibrator.AutoCalConfigColl;

                if (null != this.SystemControl)
                {
                    m_bMultiPortMode = this.SystemControl.Configuration.IsExternalPortsTestSetOn;
                }

                switch (menuItemName)
                {
                    // 2-Port AutoCalibration
                    case "twoPortCalSel":
                        this.MTCalibrator.CalType = Sym.CalType.FwdOrRevFullTwoPortCal;
                        //This assignment here is to recall the StartMenu. 
                        this.MenuCollections["RFCalAutoCalMenu"].TopicString = "AutoCal2PortCalSetupMenu";
                        break;

                    // 1-Port AutoCalibration
                    case "onePortCalSel":
                        this.MTCalibrator.PortSelection = this.ActiveChannel.SourcePortsBitField;
                        this.MTCalibrator.CalType = Sym.CalType.Reflection1Port;
                        //This assignment here is to recall the StartMenu. 
                        this.MenuCollections["RFCalAutoCalMenu"].TopicString = "AutoCal1PortCalSetupMenu";
                        break;

                    // Com Port Selection
                    case "commPortSelection":
                        // If no serial ports are found, the dialog gets an empty list, and the
                        // current com port name is passed to it. A null or empty selection leaves
                        // the stored name and the display unchanged.
                        string[] commPortNamesNEW = SerialPort.GetPortNames();
                        List<string> myObjNEW = new List<string>();
                        if (commPortNamesNEW != null && commPortNamesNEW.Length > 0)
                        { myObjNEW = new List<string>(commPortNamesNEW); }
                        var dialogResultNEW = DialogResult.None;
                        var dialogNEW = new ComboSelectionBox("Com Port Selection", "Com Port", myObjNEW, this.MTCalibrator.ACParams.ACComPortName);
                        dialogResultNEW = dialogNEW.ShowDialog();
                        var resultNEW = dialogNEW.ItemSelected;

                        if (!string.IsNullOrEmpty(resultNEW))
                        {
                            this.MTCalibrator.ACParams.ACComPortName = resultNEW;

                            this.UpdateComPortSelection();
                        }

                        break;
                }
            }
            catch (Exception obex)
            {
                System.Console.WriteLine(obex.Message);
            }
            finally
            {
                SendCommit = true;
            }



            // Runs after the finally block, so the base handler also sees clicks whose handling
            // above threw and was caught.
            base.HandleSubClick(item);
        }

        #endregion


        #region Private Methods
        /// <summary>
        /// Runs after the base update so that the two-port item stays hidden whatever the base
        /// sets, leaving only the one-port path in this menu.
        /// </summary>
        protected override void updateLocalVariables()
        {
            base.updateLocalVariables();

            this.twoPortCalSel.Visible = false;
            this.twoPortCalSelSeparator.Visible = false;

        }




        #endregion    //Private Methods

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        protected override void InitializeComponent()
        {
            base.InitializeComponent();

            this.SuspendLayout();

            this.onePortCalSel.ParamLabel = "Reflection Only";
            this.onePortCalSel.Text = "Reflection Only";
            //
            // RFCalAutocalMenu
            //
            this.MenuName = "RFCalPerformAutocalMenuPoppy";
            this.Name = "RFCalPerformAutocalMenuPoppy";
            this.ResumeLayout(false);
        }
        #endregion

    }
}
