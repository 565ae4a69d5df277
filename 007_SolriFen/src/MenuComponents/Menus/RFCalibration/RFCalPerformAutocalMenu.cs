/*
 * Lets the user pick a 1-, 2- or 4-port AutoCal type or a serial comm port, and records each
 * choice in MTCalibrator. A calibration-type click also sets the TopicString of the
 * "RFCalAutoCalMenu" entry. The 4-port choice always uses the _4PortVNA topic; the 1- and 2-port
 * choices use it only when the external-ports test set is on. On subscribe the menu restores a
 * valid AutoCal calibration method, then refreshes the comm port label. It also sets which type
 * items are visible, based on the test-set state and the ValleNor value given to the constructor.
 */
using System;
using SolriFen.MenuComponents.Menus;
using static AC_MiddleTierPublic.MTEnum;
using AC_MiddleTierPublic.PostProcessing.Calibration;

namespace SolriFen.MenuComponents.Menus.RFCalibration
{
    public class RFCalPerformAutocalMenu : BaseRFCal
    {
        /// <summary>
        /// Fixed at construction; SetItemsVisible compares it against _2OptStdPort.
        /// </summary>
        private ValleNor m_ValleNor;
        /// <summary>
        /// Refreshed on each click from SystemControl when that is set; if SystemControl is null
        /// the previous value, initially false, stays in use.
        /// </summary>
        private bool m_bMultiPortMode = false;
        private IAutoCalConfigColl m_ConfigColl;

        private SubRMenuItem fourPortCalSel;
        private System.Windows.Forms.ToolStripSeparator fourPortCalSelSeparator;
        private SubRMenuItem twoPortCalSel;
        private System.Windows.Forms.ToolStripSeparator twoPortCalSelSeparator;
        private SubRMenuItem onePortCalSel;
        private System.Windows.Forms.ToolStripSeparator onePortCalSelSeparator;
        private System.Windows.Forms.ToolStripSeparator comPortPESeparator;
        private SelectionRMenuItem commPortSelection;
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// The comm port item and its separator are hidden here, after InitializeComponent has
        /// built them visible.
        /// </summary>
        public RFCalPerformAutocalMenu(ValleNor valleNor)
        {
            InitializeComponent();
            this.m_ValleNor = valleNor;
            this.commPortSelection.Visible = false;
            this.comPortPESeparator.Visible = false;
        }

        protected override void HandleSubClick(BaseRMenuItem item)
        {
            string strItemName = item.Name;
            try
            {
                this.m_ConfigColl = MTCalibrator.AutoCalConfigColl;
                if (SystemControl != null)
                {
                    m_bMultiPortMode = this.SystemControl.Configuration.IsExternalPortsTestSetOn;
                }

                // The three type cases set MTCalibrator.CalType before the topic, and all three
                // write the same "RFCalAutoCalMenu" entry that their items name as SubMenuName.
                switch (strItemName)
                {
                    case "fourPortCalSel":
                        MTCalibrator.CalType = CalType.CAL_FOUR_PORT_ONLY;
                        MenuCollections["RFCalAutoCalMenu"].TopicString = "AutoCal4PortCalSetupMenu_4PortVNA";
                        break;
                    case "twoPortCalSel":
                        MTCalibrator.CalType = CalType.CAL_TWO_PORT_ONLY;
                        if (!m_bMultiPortMode)
                        {
                            MenuCollections["RFCalAutoCalMenu"].TopicString = "AutoCal2PortCalSetupMenu";
                        }
                        else
                        {
                            MenuCollections["RFCalAutoCalMenu"].TopicString = "AutoCal2PortCalSetupMenu_4PortVNA";
                        }
                        break;
                    case "onePortCalSel":
                        MTCalibrator.CalType = CalType.CAL_SINGLE_PORT_ONLY;
                        if (!m_bMultiPortMode)
                        {
                            MenuCollections["RFCalAutoCalMenu"].TopicString = "AutoCal1PortCalSetupMenu";
                        }
                        else
                        {
                            MenuCollections["RFCalAutoCalMenu"].TopicString = "AutoCal1PortCalSetupMenu_4PortVNA";
                        }
                        break;
                    case "commPortSelection":
                        // Ports come from the serial port names the system reports at click time;
                        // the current ACComPortName is passed to the dialog along with them.
                        string[] SupportedPorts = System.IO.Ports.SerialPort.GetPortNames();
                        System.Collections.Generic.List<string> Ports = new System.Collections.Generic.List<string>();

                        foreach (string port in SupportedPorts)
                        {
                            Ports.Add(port);
                        }
                        System.Windows.Forms.DialogResult result = System.Windows.Forms.DialogResult.None;
                        SolriFen.TablesDialogsComponents.Dialogs.Utilities.ComboSelectionBox dlg = new SolriFen.TablesDialogsComponents.Dialogs.Utilities.ComboSelectionBox("Com Port Selection", "Com Port", Ports, MTCalibrator.ACParams.ACComPortName);
                        result = dlg.ShowDialog();
                        string ret = dlg.ItemSelected;
                        // A null or empty selection leaves the stored port and the label
                        // unchanged; otherwise the new name is stored and then read back into the
                        // item.
                        if (!String.IsNullOrEmpty(ret))
                        {
                            MTCalibrator.ACParams.SetACComPortName(ret);
                            this.UpdateComPortSelection();
                        }
                        break;
                    default:
                        break;
                }
            }
            catch (Exception ex)
            {
                // A failure is only written to the console; SendCommit and the base handling still
                // run.
                System.Console.WriteLine(ex.Message);
            }
            finally
            {
                SendCommit = true;
            }
            // Runs after the finally block for every item, including unmatched names and clicks
            // whose handling threw, so the base sees CalType and the topic already set.
            base.HandleSubClick(item);
        }

        private void SetItemsVisible()
        {
            // Requires SystemControl to be set. The 2-port item is hidden only while the test
            // set is off and m_ValleNor is _2OptStdPort; turning the test set on shows it again.
            if (this.SystemControl.Configuration.IsExternalPortsTestSetOn)
            {
                this.twoPortCalSel.Visible = true;
                this.twoPortCalSelSeparator.Visible = true;
                this.fourPortCalSel.Visible = true;
                this.fourPortCalSelSeparator.Visible = true;
            }
            else
            {
                if (this.m_ValleNor == ValleNor._2OptStdPort)
                {
                    this.twoPortCalSel.Visible = false;
                    this.twoPortCalSelSeparator.Visible = false;
                }
                this.fourPortCalSel.Visible = false;
                this.fourPortCalSelSeparator.Visible = false;
            }
        }

        private void UpdateComPortSelection()
        {
            //get the com port
            this.commPortSelection.Selection = MTCalibrator.ACParams.ACComPortName;
        }

        /// <summary>
        /// Sets the label first, then visibility; SetItemsVisible dereferences SystemControl
        /// without the null check that HandleSubClick makes.
        /// </summary>
        protected override void updateLocalVariables()
        {
            UpdateComPortSelection();
            SetItemsVisible();
        }

        protected override void SubscribeEvents(bool subscribe)
        {
            base.SubscribeEvents(subscribe);

            // On unsubscribe only the base runs; on subscribe the calibration method is corrected
            // before the menu is refreshed.
            if (subscribe)
            {
                //if current calmethod is invalid selection then revert to previous valid selection 
                if (!MTCalibrator.CheckIFAutocal(MTCalibrator.CalMethod))
                {
                    MTCalibrator.AssignPrevACCalMethod();
                }

                updateLocalVariables();
            }
        }

        /// <summary>
        /// Disposes components only on explicit disposal, then always defers to the base.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.fourPortCalSel = new SubRMenuItem();
            this.fourPortCalSelSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.twoPortCalSel = new SubRMenuItem();
            this.twoPortCalSelSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.onePortCalSel = new SubRMenuItem();
            this.onePortCalSelSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.comPortPESeparator = new System.Windows.Forms.ToolStripSeparator();
            this.commPortSelection = new SelectionRMenuItem();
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
            this.fourPortCalSel,
            this.fourPortCalSelSeparator,
            this.twoPortCalSel,
            this.twoPortCalSelSeparator,
            this.onePortCalSel,
            this.onePortCalSelSeparator,
            this.commPortSelection,
            this.comPortPESeparator});
            this.rMenuStrip.Size = new System.Drawing.Size(194, 270);
            // 
            // menuReturnStrip1
            // 
            this.menuReturnStrip1.Size = new System.Drawing.Size(194, 32);
            // 
            // scrollablePanel1
            // 
            this.scrollablePanel1.Size = new System.Drawing.Size(194, 574);
            // 
            // fourPortCalSel
            // 
            this.fourPortCalSel.ActiveItem = false;
            this.fourPortCalSel.AutoSize = false;
            this.fourPortCalSel.HasAssociatedTable = false;
            this.fourPortCalSel.Name = "fourPortCalSel";
            this.fourPortCalSel.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.fourPortCalSel.ParamLabel = "4-Port Cal";
            this.fourPortCalSel.RadioGroupName = null;
            this.fourPortCalSel.RadioSelected = false;
            this.fourPortCalSel.Rollover = false;
            this.fourPortCalSel.ShowChecked = false;
            this.fourPortCalSel.ShowHasSubMenu = true;
            this.fourPortCalSel.ShowRadio = true;
            this.fourPortCalSel.Size = new System.Drawing.Size(198, 58);
            this.fourPortCalSel.SubMenuName = "RFCalAutoCalMenu";
            this.fourPortCalSel.TableName = null;
            this.fourPortCalSel.Text = "4-Port Cal";
            this.fourPortCalSel.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            // 
            // fourPortCalSelSeparator
            // 
            this.fourPortCalSelSeparator.Name = "fourPortCalSelSeparator";
            this.fourPortCalSelSeparator.Size = new System.Drawing.Size(192, 6);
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
            // RFCalPerformAutocalMenu
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.MenuName = "RFCalPerformAutocalMenu";
            this.Name = "RFCalPerformAutocalMenu";
            this.Title = "AutoCal";
            this.rMenuStrip.ResumeLayout(false);
            this.scrollablePanel1.ResumeLayout(false);
            this.scrollablePanel1.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
