/*
 * Drives the AutoCal menu, where the user picks a 4-port, 2-port or 1-port calibration and, on
 * some setups, the serial port used for AutoCal. The constructor chooses the 2-port label and
 * whether the comm port item shows, from IsVesuvius and IsKrakatoa. A click on a calibration item
 * sets MTCalibrator.CalType and points the "RFCalAutoCalMenu" collection at a setup topic; a click
 * on the comm port item opens a picker and stores the chosen port in MTCalibrator.ACParams.
 * Subscribing restores an AutoCal method if needed and then refreshes the port label and the
 * 4-port item's visibility.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO.Ports;
using System.Windows.Forms;
using SolriFen.TablesDialogsComponents.Dialogs.Utilities;
using AC_MiddleTierPublic;
using static AC_MiddleTierPublic.MTEnum;

namespace SolriFen.MenuComponents.VectorStarMenus.RFCalibration
{
    public class RFCalPerformAutocalMenuVectorStar : BaseRFCal
    {
        /// <summary>
        /// Re-read from MTCalibrator.AutoCalConfigColl at the start of every sub-item click.
        /// </summary>
        private AC_MiddleTierPublic.PostProcessing.Calibration.IAutoCalConfigColl m_ConfigColl;

        private SubRMenuItem fourPortCalSel;
        private ToolStripSeparator fourPortCalSelSeparator;
        private SubRMenuItem twoPortCalSel;
        private ToolStripSeparator twoPortCalSelSeparator;
        private SubRMenuItem onePortCalSel;
        private ToolStripSeparator onePortCalSelSeparator;
        private ToolStripSeparator comPortPESeparator;
        private SelectionRMenuItem commPortSelection;
        /// <summary>
        /// Taken from IsExternalPortsTestSetOn on each click and used to pick the "_4PortVNA" setup
        /// topics; it keeps its last value when SystemControl is null.
        /// </summary>
        private bool m_bMultiPortMode = false;
        private System.ComponentModel.IContainer components = null;


        public RFCalPerformAutocalMenuVectorStar()
        {
            InitializeComponent();

            // Only IsVesuvius true with IsKrakatoa false shows the comm port item and its
            // separator and relabels the 2-port item "1-Path 2-Port"; the other two branches give
            // the same result.
            if (IsVesuvius)
            {
                if (!IsKrakatoa)
                {
                    twoPortCalSel.ParamLabel = "1-Path 2-Port";
                    commPortSelection.Visible = true;
                    comPortPESeparator.Visible = true;
                }
                else
                {
                    twoPortCalSel.ParamLabel = "2-Port Cal";
                    commPortSelection.Visible = false;
                    comPortPESeparator.Visible = false; 
                }
            }
            else
            {
                twoPortCalSel.ParamLabel = "2-Port Cal";
                commPortSelection.Visible = false;
                comPortPESeparator.Visible = false; 
            }
        }

        /// <summary>
        /// Dispatches on the clicked item's Name, so each case string must match a Name set in
        /// InitializeComponent.
        /// </summary>
        protected override void HandleSubClick(BaseRMenuItem item)
        {
            string itemName = item.Name;
            try
            {
                m_ConfigColl = MTCalibrator.AutoCalConfigColl;
                if (null != SystemControl)
                {
                    m_bMultiPortMode = SystemControl.Configuration.IsExternalPortsTestSetOn;
                }

                switch (itemName)
                {
                    // The 4-port case always uses the 4-port VNA topic, since its item is shown
                    // only when the external ports test set is on.
                    case "fourPortCalSel":
                        MTCalibrator.CalType = CalType.FourPortCalReflectionTransmission4;
                        MenuCollections["RFCalAutoCalMenu"].TopicString = "AutoCal4PortCalSetupMenu_4PortVNA";
                        break;

                    case "twoPortCalSel":
                        MTCalibrator.CalType = CalType.TwoPortCalReflectionTransmission2;
                        // For example, with the test set on this becomes
                        // "AutoCal2PortCalSetupMenu_4PortVNA", and with it off
                        // "AutoCal2PortCalSetupMenu".
                        MenuCollections["RFCalAutoCalMenu"].TopicString = m_bMultiPortMode ? "AutoCal2PortCalSetupMenu_4PortVNA" : "AutoCal2PortCalSetupMenu";
                        break;
                    case "onePortCalSel":
                        MTCalibrator.CalType = CalType.OnePortCalReflection1;
                        MenuCollections["RFCalAutoCalMenu"].TopicString = m_bMultiPortMode ? "AutoCal1PortCalSetupMenu_4PortVNA" : "AutoCal1PortCalSetupMenu";
                        break;
                    case "commPortSelection":
                        // The port names are copied into a list for the picker; with no serial
                        // ports the list is empty.
                        string[] comPorts = SerialPort.GetPortNames();
                        List<string> comPortList = new List<string>();
                        foreach (string comPort in comPorts)
                        {
                            comPortList.Add(comPort);
                        }

                        DialogResult result = DialogResult.None;
                        // The current ACComPortName is passed in as the preselected entry.
                        ComboSelectionBox comboSelectionBox = new ComboSelectionBox("Com Port Selection",
                                                                                    "Com Port",
                                                                                    comPortList,
                                                                                    MTCalibrator.ACParams.
                                                                                        ACComPortName);
                        result = comboSelectionBox.ShowDialog();
                        string item1 = comboSelectionBox.ItemSelected;
                        // The DialogResult is not checked; only a non-empty ItemSelected replaces
                        // the stored port and refreshes the menu label.
                        if (!string.IsNullOrEmpty(item1))
                        {
                            MTCalibrator.ACParams.ACComPortName = item1;
                            UpdateComPortSelection();
                        }
                        break;
                }
            }
            catch (Exception ex)
            {
                // Exceptions are only written to the console, so a failed click still reaches the
                // finally block and the base handler.
                Console.WriteLine(ex.Message);
            }

            finally
            {
                SendCommit = true;
            }

            // Runs after SendCommit is set, so the base handler sees the CalType and topic chosen
            // above.
            base.HandleSubClick(item);
        }

        /// <summary>
        /// The 4-port item and its separator are visible only when the external ports test set is
        /// on.
        /// </summary>
        private void SetItemsVisible()
        {
            if (SystemControl.Configuration.IsExternalPortsTestSetOn)
            {
                fourPortCalSel.Visible = true;
                fourPortCalSelSeparator.Visible = true;
            }
            else
            {
                fourPortCalSel.Visible = false;
                fourPortCalSelSeparator.Visible = false;
            }
        }

        private void UpdateComPortSelection()
        {
            if (IsVesuvius)
            {
                // The item keeps its "COM1" designer default until this copies the stored port
                // name in.
                commPortSelection.Selection = MTCalibrator.ACParams.ACComPortName;
            }
        }

        protected override void updateLocalVariables()
        {
            UpdateComPortSelection();
            SetItemsVisible();
        }

        /// <summary>
        /// On subscribe, a CalMethod that CheckIFAutocal rejects is replaced by the previous
        /// AutoCal method before the items refresh; unsubscribing only calls the base.
        /// </summary>
        protected override void SubscribeEvents(bool subscribe)
        {
            base.SubscribeEvents(subscribe);

            if (subscribe)
            {
                if (!MTCalibrator.CheckIFAutocal(MTCalibrator.CalMethod))
                {
                    MTCalibrator.AssignPrevACCalMethod();
                }

                updateLocalVariables();
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.fourPortCalSel = new SolriFen.MenuComponents.SubRMenuItem();
            this.fourPortCalSelSeparator = new System.Windows.Forms.ToolStripSeparator();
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
            // RFCalPerformAutocalMenuVectorStar
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.MenuName = "RFCalPerformAutocalMenuVectorStar";
            this.Name = "RFCalPerformAutocalMenuVectorStar";
            this.Title = "AutoCal";
            this.rMenuStrip.ResumeLayout(false);
            this.scrollablePanel1.ResumeLayout(false);
            this.scrollablePanel1.PerformLayout();
            this.ResumeLayout(false);

        }
        #endregion
    }
}
