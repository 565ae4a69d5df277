/*
 * Lets the user pick an AutoCal calibration type and the serial port the AutoCal unit is reached
 * through. HandleSubClick maps the clicked item's name to a calibration type on MTCalibrator. It
 * also points the shared "RFCalAutoCalMenu" submenu at a setup topic, using the "_4PortVNA"
 * variant when the external ports test set is on. SubscribeEvents hooks the port-name-changed
 * event so the port label follows changes made elsewhere, then refreshes the label and item
 * visibility. Every click sets SendCommit so changes are sent to the middle tier on commit.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;
using System.IO.Ports;
using SolriFen.TablesDialogsComponents.Dialogs;
using SolriFen.TablesDialogsComponents.Dialogs.Utilities;
using SolriFen.TablesDialogsComponents.Tables;
using AC_MiddleTierPublic;
using AC_MiddleTierPublic.PostProcessing.Calibration; 

namespace SolriFen.MenuComponents.KrakatoaMenus.RFCalibration
{
    /// <summary>
    /// Overrides three BaseRFCal hooks; HandleSubClick does its own work first and then passes the
    /// item on to the base class.
    /// </summary>
    public class RFCalPerformAutocalMenuKrakatoa : SolriFen.MenuComponents.BaseRFCal
    {
        //******************************************************************//
        //*  Class Delcarations                                            *//
        //******************************************************************//
        private SubRMenuItem twoPortCalSel;
        private ToolStripSeparator twoPortCalSelSeparator;
        private SubRMenuItem onePortCalSel;
        private ToolStripSeparator onePortCalSelSeparator;

        private ToolStripSeparator comPortPESeparator;
        private SelectionRMenuItem commPortSelection;
        /// <summary>
        /// Re-read from SystemControl on each click and left at its last value when SystemControl
        /// is null, so it is false until the first successful read.
        /// </summary>
        private bool m_bMultiPortMode = false;

        /// <summary>
        /// Refreshed from MTCalibrator at the start of every click.
        /// </summary>
        private IAutoCalConfigColl m_ConfigColl; 

        #region Parameters, Member Variables

        // Required designer variable.
        private System.ComponentModel.IContainer components = null;

        #endregion


        //******************************************************************//
        //*  Class Methods                                                 *//
        //******************************************************************//
        #region constructors

        /// <summary>
        /// Creates a new AutoCal Menu Block
        /// </summary>
        public RFCalPerformAutocalMenuKrakatoa()
        {
            InitializeComponent();
            twoPortCalSel.ParamLabel = "2-Port Cal";
            // The port item and its separator start hidden, so the "commPortSelection" case is
            // reached only once the item has been made visible.
            commPortSelection.Visible = false;
            comPortPESeparator.Visible = false;
        }

        #endregion

        #region Dispose
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Only the designer container is disposed here; the menu items themselves are handled
            // by the base Dispose.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #endregion // Dispose


        #region class event methods

        /// <summary>
        /// updates the com port selection and item visibility
        /// </summary>
        protected override void updateLocalVariables()
        {
            UpdateComPortSelection();

            SetItemsVisible(); 
        } // updateLocalVariables() 


        /// <summary>
        /// Handles the sub click event
        /// </summary>
        /// <param name="item">the highlighted item</param>
        protected override void HandleSubClick(BaseRMenuItem item)
        {
            
            // get the item name
            string name = item.Name;
            
            try
            {
                // These reads sit inside the try, so a failure here skips the switch but still
                // reaches the finally and the base call.
                m_ConfigColl = MTCalibrator.AutoCalConfigColl;

                if (null != SystemControl)
                    m_bMultiPortMode = SystemControl.Configuration.IsExternalPortsTestSetOn; 

                // execute item based on name
                switch (name)
                {
                  

                    case "fourPortCalSel":
                        // No item named "fourPortCalSel" is created in InitializeComponent; this
                        // case selects the four-port type and the four-port setup topic.
                        MTCalibrator.CalType = MTEnum.CalType.FOUR_PORT_PNA_NIVNA; 
                        MenuCollections["RFCalAutoCalMenu"].TopicString = "AutoCal4PortCalSetupMenu_4PortVNA"; 
                        break; 

                    case "twoPortCalSel":
                        MTCalibrator.CalType = MTEnum.CalType.TWO_PORT_FULL;
                         

                        // Both the 1-port and 2-port cases choose between the plain topic and its
                        // "_4PortVNA" variant in the same way, based on the flag read above.
                        if (m_bMultiPortMode)
                            MenuCollections["RFCalAutoCalMenu"].TopicString = "AutoCal2PortCalSetupMenu_4PortVNA";
                        else
                            MenuCollections["RFCalAutoCalMenu"].TopicString = "AutoCal2PortCalSetupMenu";

                        break;

                    case "onePortCalSel":
                        MTCalibrator.CalType = MTEnum.CalType.PORT_1_REFLECTION_ONLY;

                        if (m_bMultiPortMode)
                            MenuCollections["RFCalAutoCalMenu"].TopicString = "AutoCal1PortCalSetupMenu_4PortVNA";
                        else
                            MenuCollections["RFCalAutoCalMenu"].TopicString = "AutoCal1PortCalSetupMenu";

                        break;

                    case "commPortSelection":
                        //Changing the Port we talk to
                        string[] portNames = SerialPort.GetPortNames();

                        List<string> names = new List<string>();

                        if (portNames != null)
                            if (portNames.Length > 0)        
                                names = new List<string>(portNames);
                        
                        DialogResult result = DialogResult.None;
                        ComboSelectionBox csb = new ComboSelectionBox("Com Port Selection", "Com Port", names,
                            MTCalibrator.ACParams.ACComPortName);
                        result = csb.ShowDialog();
                        string itemSelected = csb.ItemSelected;
                        // The stored port changes only when the dialog reports a non-empty
                        // selection; the DialogResult itself does not decide this.
                        if (!string.IsNullOrEmpty(itemSelected))
                        {
                            MTCalibrator.ACParams.ACComPortName = itemSelected;
                            // Refreshes the label right away rather than waiting on
                            // ACComPortNameChanged.
                            UpdateComPortSelection();
                        }                    
                        break;

                    default:
                        break;
                }
            }
            catch (Exception e)
            {
                
                // The exception is only written to the console, so base.HandleSubClick still runs
                // after a failure.
                Console.WriteLine(e.Message);
            }
            finally
            {
                // If anything changed, we need to set it so that it is sent to
                //  the Middle Tier when the Commit command comes from the menu
                //
                SendCommit = true;
            }

            // pass up to the base class
            base.HandleSubClick(item);
        } // Handle_SubClick(...)

        #endregion

        #region class methods
        private void SetItemsVisible()
        {
            // Hides the 2-port item and its separator on VectorStar; no branch makes them visible
            // again for other values.
            if (SystemControl.ValleNor == MTEnum.ValleNor.VectorStar)
            {
                twoPortCalSel.Visible = false;
                twoPortCalSelSeparator.Visible = false; 

            }
        }
        private void ACParams_ACComPortNameChangedEvent(object sender, System.EventArgs e)
        {
            UpdateComPortSelection();
        }

        private void UpdateComPortSelection()
        {
            // The label simply mirrors the stored ACComPortName, for example "COM3" after choosing
            // that port.
            commPortSelection.Selection = MTCalibrator.ACParams.ACComPortName;
        }

        /// <summary>
        /// Suscribe or unsubscribe to/from the menu's event handler.
        /// </summary>
        /// <param name="subscribe"></param>
        protected override void SubscribeEvents(bool subscribe)
        {
            base.SubscribeEvents(subscribe);

            if (subscribe)
            {
                // If the current CalMethod is not an AutoCal method, the previous AutoCal method
                // is restored before the menu is shown.
                if (!MTCalibrator.CheckIFAutocal(MTCalibrator.CalMethod))
                {
                    MTCalibrator.AssignPrevACCalMethod();
                }

                // The handler is attached before updateLocalVariables, so the label is synced now
                // and after any later change.
                MTCalibrator.ACParams.ACComPortNameChanged += new EventHandler(ACParams_ACComPortNameChangedEvent);

                updateLocalVariables();
            }
            else
            {
                // Removing a new delegate instance works because delegates with the same target
                // and method compare equal.
                MTCalibrator.ACParams.ACComPortNameChanged -= new EventHandler(ACParams_ACComPortNameChangedEvent);
            }
        }
        #endregion // class methods

        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.twoPortCalSel = new SolriFen.MenuComponents.SubRMenuItem();
            this.twoPortCalSelSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.onePortCalSel = new SolriFen.MenuComponents.SubRMenuItem();
            this.onePortCalSelSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.comPortPESeparator = new System.Windows.Forms.ToolStripSeparator();
            this.commPortSelection = new SolriFen.MenuComponents.SelectionRMenuItem();
            this.rMenuStrip.SuspendLayout();
            this.scrollablePanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // menuTitleStrip
            // 
            this.menuTitleStrip.MenuTitle = "AutoCal";
            this.menuTitleStrip.Size = new System.Drawing.Size(194, 41);
            // 
            // rMenuStrip
            // 
            this.rMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.twoPortCalSel,
            this.twoPortCalSelSeparator,            
            this.onePortCalSel,
            this.onePortCalSelSeparator,
            this.commPortSelection,
            this.comPortPESeparator});            
            this.rMenuStrip.Size = new System.Drawing.Size(194, 225);
            // 
            // menuReturnStrip1
            // 
            this.menuReturnStrip1.Size = new System.Drawing.Size(194, 32);
            // 
            // scrollablePanel1
            // 
            this.scrollablePanel1.Size = new System.Drawing.Size(194, 574);
            // 
            // twoPortCalSel
            // 
            this.twoPortCalSel.ActiveItem = false;
            this.twoPortCalSel.AutoSize = false;
            this.twoPortCalSel.HasAssociatedTable = false;
            this.twoPortCalSel.Name = "twoPortCalSel";
            this.twoPortCalSel.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.twoPortCalSel.ParamLabel = "2-Port Cal";
            this.twoPortCalSel.RadioGroupName = null;
            this.twoPortCalSel.RadioSelected = false;
            this.twoPortCalSel.Rollover = false;
            this.twoPortCalSel.ShowChecked = false;
            this.twoPortCalSel.ShowHasSubMenu = true;
            this.twoPortCalSel.ShowRadio = true;
            this.twoPortCalSel.Size = new System.Drawing.Size(198, 58);
            this.twoPortCalSel.SubMenuName = "RFCalAutoCalMenu";
            this.twoPortCalSel.TableName = null;
            this.twoPortCalSel.Text = "2-Port Cal";
            this.twoPortCalSel.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            // 
            // twoPortCalSelSeparator
            // 
            this.twoPortCalSelSeparator.Name = "twoPortCalSelSeparator";
            this.twoPortCalSelSeparator.Size = new System.Drawing.Size(192, 6);
            // 
            // onePortCalSel
            // 
            this.onePortCalSel.ActiveItem = false;
            this.onePortCalSel.AutoSize = false;
            this.onePortCalSel.HasAssociatedTable = false;
            this.onePortCalSel.Name = "onePortCalSel";
            this.onePortCalSel.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.onePortCalSel.ParamLabel = "1-Port Cal";
            this.onePortCalSel.RadioGroupName = null;
            this.onePortCalSel.RadioSelected = false;
            this.onePortCalSel.Rollover = false;
            this.onePortCalSel.ShowChecked = false;
            this.onePortCalSel.ShowHasSubMenu = true;
            this.onePortCalSel.ShowRadio = true;
            this.onePortCalSel.Size = new System.Drawing.Size(198, 58);
            this.onePortCalSel.SubMenuName = "RFCalAutoCalMenu";
            this.onePortCalSel.TableName = null;
            this.onePortCalSel.Text = "1-Port Cal";
            this.onePortCalSel.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            // 
            // onePortCalSelSeparator
            // 
            this.onePortCalSelSeparator.Name = "onePortCalSelSeparator";
            this.onePortCalSelSeparator.Size = new System.Drawing.Size(192, 6);
            // 
            // comPortPESeparator
            // 
            this.comPortPESeparator.Name = "comPortPESeparator";
            this.comPortPESeparator.Size = new System.Drawing.Size(192, 6);
            // 
            // commPortSelection
            // 
            this.commPortSelection.ActiveItem = false;
            this.commPortSelection.AutoSize = false;
            this.commPortSelection.HasAssociatedTable = false;
            this.commPortSelection.Name = "commPortSelection";
            this.commPortSelection.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.commPortSelection.ParamLabel = "Comm Port";
            this.commPortSelection.RadioGroupName = null;
            this.commPortSelection.RadioSelected = false;
            this.commPortSelection.Rollover = false;
            this.commPortSelection.Selection = "COM1";
            this.commPortSelection.ShowChecked = false;
            this.commPortSelection.ShowHasSubMenu = false;
            this.commPortSelection.ShowRadio = true;
            this.commPortSelection.Size = new System.Drawing.Size(198, 58);
            this.commPortSelection.SubMenuName = null;
            this.commPortSelection.TableName = null;
            this.commPortSelection.Text = "Comm Port";
            this.commPortSelection.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            // 
            // RFCalPerformAutocalMenuKrakatoa
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.MenuName = "RFCalPerformAutocalMenuKrakatoa";
            this.Name = "RFCalPerformAutocalMenuKrakatoa";
            this.Title = "AutoCal";
            this.rMenuStrip.ResumeLayout(false);
            this.scrollablePanel1.ResumeLayout(false);
            this.scrollablePanel1.PerformLayout();
            this.ResumeLayout(false);
        }
        #endregion // Component Designer generated code

    }
}
