using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using AC_MiddleTierPublic;

namespace SolriFen.MenuComponents.Menus
{
    public class LinLogFreqPowerMenu : BaseMenuControl
    {

        private AC_MiddleTierPublic.MTEnum.SweepTypeEnum sweepType;
        private SolriFen.MenuComponents.NumericRMenuItem port1PowerPE;
        private System.Windows.Forms.ToolStripSeparator port1PowerPESeparator;
        private SolriFen.MenuComponents.GroupSeparator startCalGroupSeparator;
        private SolriFen.MenuComponents.GroupSeparator stopCalGroupSeparator;
        private SolriFen.MenuComponents.GroupSeparator extSourceGroupSeparator;
        private SolriFen.MenuComponents.NumericRMenuItem port1EffectivePowerLO;
        private SolriFen.MenuComponents.GroupSeparator port4GrpSeparator;
        private SolriFen.MenuComponents.SubRMenuItem powerCalSub;
        private System.Windows.Forms.ToolStripSeparator powerCalSubSeparator;
        private SolriFen.MenuComponents.SubRMenuItem extSrcSetup;
        private System.Windows.Forms.ToolStripSeparator extSrcSetupSubSeparator;
        private SolriFen.MenuComponents.SubRMenuItem powerSetupSub;
        private System.Windows.Forms.ToolStripSeparator powerSetupSubSeparator;
        private System.Windows.Forms.ToolStripSeparator port1EffectivePowerLOSeparator;
        private SolriFen.MenuComponents.GroupSeparator port1GrpSeparator;
        private SolriFen.MenuComponents.NumericRMenuItem port2PowerPE;
        private System.Windows.Forms.ToolStripSeparator port2PowerPESeparator;
        private SolriFen.MenuComponents.NumericRMenuItem port2EffectivePowerLO;
        private System.Windows.Forms.ToolStripSeparator port2EffectivePowerLOSeparator;
        private SolriFen.MenuComponents.SubRMenuItem attenuatorsSub;
        private System.Windows.Forms.ToolStripSeparator attenuatorsSubSeparator;
        private System.Windows.Forms.GroupBox SegSwpNoteGrpBox;
        private System.Windows.Forms.TextBox referToNewMenuNote;
        private SolriFen.MenuComponents.SubRMenuItem rcvrCalSub;
        private SolriFen.MenuComponents.GroupSeparator port2GrpSeparator;
        private SolriFen.MenuComponents.NumericRMenuItem port3PowerPE;
        private SolriFen.MenuComponents.NumericRMenuItem port3EffectivePowerLO;
        private System.Windows.Forms.ToolStripSeparator port3PowerPESeparator;
        private System.Windows.Forms.ToolStripSeparator port3EffectivePowerLOSeparator;
        private SolriFen.MenuComponents.GroupSeparator port3GrpSeparator;
        private SolriFen.MenuComponents.NumericRMenuItem port4PowerPE;
        private System.Windows.Forms.ToolStripSeparator port4PowerPESeparator;
        private SolriFen.MenuComponents.NumericRMenuItem port4EffectivePowerLO;
        private System.Windows.Forms.ToolStripSeparator port4EffectivePowerLOSeparator;

        private float P1EffectivePower
        {
            get { return p1EffectivePower; }
            set { p1EffectivePower = value; port1EffectivePowerLO.DNumericVal = value; }
        }
        private float P1SrcPower
        {
            get { return p1SrcPower; }
            set { p1SrcPower = value; port1PowerPE.DNumericVal = value; }
        }
        private float P2EffectivePower
        {
            get { return p2EffectivePower; }
            set { p2EffectivePower = value; port2EffectivePowerLO.DNumericVal = value; }
        }
        private float P2SrcPower
        {
            get { return p2SrcPower; }
            set { p2SrcPower = value; port2PowerPE.DNumericVal = value; }
        }
        private float P3EffectivePower
        {
            get { return p3EffectivePower; }
            set { p3EffectivePower = value; port3EffectivePowerLO.DNumericVal = value; }
        }
        private float P3SrcPower
        {
            get { return p3SrcPower; }
            set { p3SrcPower = value; port3PowerPE.DNumericVal = value; }
        }
        private float P4EffectivePower
        {
            get { return p4EffectivePower; }
            set { p4EffectivePower = value; port4EffectivePowerLO.DNumericVal = value; }
        }
        private float P4SrcPower
        {
            get { return p4SrcPower; }
            set { p4SrcPower = value; port4PowerPE.DNumericVal = value; }
        }
        private bool Couple
        {
            get { return couple; }
            set { couple = value; updateTitle(); }
        }

        private AC_MiddleTierPublic.MTEnum.SweepTypeEnum SweepType
        {
            get { return sweepType; }
            set { sweepType = value; }
        }

        private bool couple = true;
        private float p1SrcPower = 0;
        private float p1EffectivePower = 0;
        private float p2SrcPower = 0;
        private float p2EffectivePower = 0;
        private float p3SrcPower = 0;
        private float p3EffectivePower = 0;
        private float p4SrcPower = 0;
        private float p4EffectivePower = 0;

        private bool subscribeEvent = false;

        private System.ComponentModel.IContainer components = null;

        public LinLogFreqPowerMenu()
        {
            InitializeComponent();
            extSrcSetup.ParamLabel = "External Source" +  Environment.NewLine + "Power";
            port1PowerPESeparator.Visible = false;
            port2PowerPESeparator.Visible = false;
            port3PowerPESeparator.Visible = false;
            port4PowerPESeparator.Visible = false;
            port4EffectivePowerLO.Enabled = false;
            port1EffectivePowerLO.Enabled = false;
            port3EffectivePowerLO.Enabled = false;
            port2EffectivePowerLO.Enabled = false;  
            
            port1GrpSeparator.Visible = false;            
            port2PowerPE.Visible = false;  
            port2GrpSeparator.Visible = false;
            port1EffectivePowerLO.Visible = false;
            port1EffectivePowerLOSeparator.Visible = false; 
            port2EffectivePowerLO.Visible = false;
            port2EffectivePowerLOSeparator.Visible = false;
            powerSetupSub.Visible = false;
            powerSetupSubSeparator.Visible = false;
            powerCalSub.Visible = false;
            powerCalSubSeparator.Visible = false;
            rcvrCalSub.Visible = false;
            stopCalGroupSeparator.Visible = false;
            
            port2PowerPESeparator.Visible = false;
            port3EffectivePowerLO.Visible = false;
            port3EffectivePowerLOSeparator.Visible = false;
            port3GrpSeparator.Visible = false;
            port3PowerPE.Visible = false;
            port3PowerPESeparator.Visible = false;
             port4EffectivePowerLO.Visible = false;
            port4EffectivePowerLOSeparator.Visible = false;
            port4GrpSeparator.Visible = false;
            port4PowerPE.Visible = false;
            port4PowerPESeparator.Visible = false;
            attenuatorsSub.Visible = false;
            attenuatorsSubSeparator.Visible = false;
            extSrcSetup.Visible = false;
            extSrcSetupSubSeparator.Visible = false;
            extSourceGroupSeparator.Visible = false;
            SegSwpNoteGrpBox.Visible = false;
            port1PowerPE.DecimalPlaces = 1;
            startCalGroupSeparator.Visible = false;
        }

        private void updateInternalSrcLocalVariables()
        {
            updatePortPower(MTEnum.PortNumberEnum.All_Ports);
            base.updateLocalVariables();
        }

        private void updatePortPower(AC_MiddleTierPublic.MTEnum.PortNumberEnum port)
        {
            switch (port)
            {
                case AC_MiddleTierPublic.MTEnum.PortNumberEnum.Port1:
                    P1SrcPower = CurrentApp.LinearFrequencySweep.PortPowerCollection[port].SourcePower;
                    P1EffectivePower = CurrentApp.LinearFrequencySweep.PortPowerCollection[port].EffectivePower;
                    break;
                case AC_MiddleTierPublic.MTEnum.PortNumberEnum.Port2:
                    P2SrcPower = CurrentApp.LinearFrequencySweep.PortPowerCollection[port].SourcePower;
                    P2EffectivePower = CurrentApp.LinearFrequencySweep.PortPowerCollection[port].EffectivePower;
                    break;
                case AC_MiddleTierPublic.MTEnum.PortNumberEnum.Port3:
                    P3SrcPower = CurrentApp.LinearFrequencySweep.PortPowerCollection[port].SourcePower;
                    P3EffectivePower = CurrentApp.LinearFrequencySweep.PortPowerCollection[port].EffectivePower;
                    break;
                case AC_MiddleTierPublic.MTEnum.PortNumberEnum.Port4:
                    P4SrcPower = CurrentApp.LinearFrequencySweep.PortPowerCollection[port].SourcePower;
                    P4EffectivePower = CurrentApp.LinearFrequencySweep.PortPowerCollection[port].EffectivePower;
                    break;
                case AC_MiddleTierPublic.MTEnum.PortNumberEnum.All_Ports:
                    foreach (AC_MiddleTierPublic.IPortPower portPower in CurrentApp.LinearFrequencySweep.PortPowerCollection)
                    {
                        updatePortPower(portPower.PortNum);
                    }

                    break;
            }
        }

        private bool Option6162Available()
        {
            bool option6162Available = false;
            if (SystemControl.Configuration.OptionsAvailable.ActiveMeasurementSuite_061 || SystemControl.Configuration.OptionsAvailable.ActiveMeasurementSuite_062)
            {
                option6162Available = true;
            }
            return option6162Available;
        }

        protected override void updateLocalVariables()
        {
            
            //more upper level widget control
            port1PowerPESeparator.Visible = false;
            port2PowerPESeparator.Visible = false;
            port3PowerPESeparator.Visible = false;
            port4PowerPESeparator.Visible = false;

            Couple = CurrentApp.LinearFrequencySweep.PortPowerCollection.CouplePwrItems;
            updateInternalSrcLocalVariables();

          attenuatorsSub.Enabled = Option6162Available();

          UpdateTextBox();

        }

        private void PortPowerCollection_CouplePowerItemsChangeEvent(object sender, AC_MiddleTierPublic.ThreeParamEventArgs<bool> e)
        {
            Couple = e.ParamValue;
        }

        private string GetCorrectPowerMenu(AC_MiddleTierPublic.MTEnum.SweepTypeEnum type)
        {
            string menuName = "";

            switch (type)
            {
                case AC_MiddleTierPublic.MTEnum.SweepTypeEnum.Lin_Frequency:
                case AC_MiddleTierPublic.MTEnum.SweepTypeEnum.Log_Frequency:
                case AC_MiddleTierPublic.MTEnum.SweepTypeEnum.LinearFreqBasedSegmentedSweep:
                case AC_MiddleTierPublic.MTEnum.SweepTypeEnum.LinearIndexBasedSegmentedSweep:
                case AC_MiddleTierPublic.MTEnum.SweepTypeEnum.ListSweep:
                    menuName = "LinLogFreqPowerMenu";
                    break;
                case AC_MiddleTierPublic.MTEnum.SweepTypeEnum.Lin_Power:
                case AC_MiddleTierPublic.MTEnum.SweepTypeEnum.Log_Power:
                case AC_MiddleTierPublic.MTEnum.SweepTypeEnum.LinearPowerSweep:
                    menuName = "PowerSweepPowerMenu";
                    break;
            }

            return menuName;
        }


        protected override void SubscribeEvents(bool subscribe)
        {
            base.SubscribeEvents(subscribe);
            SweepType = CurrentApp.SweepType;


            if (subscribe)
            {
                string name = GetCorrectPowerMenu(CurrentApp.SweepType);
                
                if (name.CompareTo(MenuName) == 0)
                {

                    CurrentApp.LinearFrequencySweep.PortPowerCollection.CouplePowerItemsChangeEvent += new System.EventHandler<AC_MiddleTierPublic.ThreeParamEventArgs<bool>>(PortPowerCollection_CouplePowerItemsChangeEvent);
                    CurrentApp.LinearFrequencySweep.PortPowerCollection.PortSourcePowerEvent += new System.EventHandler<AC_MiddleTierPublic.PortRelatedParamEventArgs<float>>(PortPowerCollection_PortSourcePowerEvent);
                    CurrentApp.LinearFrequencySweep.PortPowerCollection.PortEffectivePowerEvent += new System.EventHandler<AC_MiddleTierPublic.PortRelatedParamEventArgs<float>>(PortPowerCollection_PortEffectivePowerEvent);
                    CurrentApp.SweepTypeChangeEvent += new System.EventHandler<AC_MiddleTierPublic.ThreeParamEventArgs<AC_MiddleTierPublic.MTEnum.SweepTypeEnum>>(CurrentApp_SweepTypeChangeEvent);

                    updateLocalVariables();
                    subscribeEvent = true;
                }
                else
                {
                    string temp = nextMenuName;
                    UnsubscribeIfNeeded();

                    changeMenu(name);
                    PrevMenuName = "MainMenu";
                    NextMenuName = temp;
                    MenuCollections[name].PrevMenuName = "MainMenu";
                }
            }
            else
            {
                UnsubscribeIfNeeded();
            }
        }

        private void UnsubscribeIfNeeded()
        {
            if (subscribeEvent)
            {
                CurrentApp.LinearFrequencySweep.PortPowerCollection.CouplePowerItemsChangeEvent -= new System.EventHandler<AC_MiddleTierPublic.ThreeParamEventArgs<bool>>(PortPowerCollection_CouplePowerItemsChangeEvent);
                CurrentApp.LinearFrequencySweep.PortPowerCollection.PortSourcePowerEvent -= new System.EventHandler<AC_MiddleTierPublic.PortRelatedParamEventArgs<float>>(PortPowerCollection_PortSourcePowerEvent);
                CurrentApp.LinearFrequencySweep.PortPowerCollection.PortEffectivePowerEvent -= new System.EventHandler<AC_MiddleTierPublic.PortRelatedParamEventArgs<float>>(PortPowerCollection_PortEffectivePowerEvent);
                CurrentApp.SweepTypeChangeEvent -= new System.EventHandler<AC_MiddleTierPublic.ThreeParamEventArgs<AC_MiddleTierPublic.MTEnum.SweepTypeEnum>>(CurrentApp_SweepTypeChangeEvent);
                subscribeEvent = false;
            }
        }

        private void PortPowerCollection_PortEffectivePowerEvent(object sender, AC_MiddleTierPublic.PortRelatedParamEventArgs<float> e)
        {
            updatePortPower(e.PortNumber);

            UpdateTextBox();
        }

        private void CurrentApp_SweepTypeChangeEvent(object sender, AC_MiddleTierPublic.ThreeParamEventArgs<AC_MiddleTierPublic.MTEnum.SweepTypeEnum> e)
        {
            SweepType = e.ParamValue;
        }

        private void PortPowerCollection_PortSourcePowerEvent(object sender, AC_MiddleTierPublic.PortRelatedParamEventArgs<float> e)
        {
            updatePortPower(e.PortNumber);

            UpdateTextBox();
        }

        private void updateTitle()
        {
            if(Couple == true)
                Title = "Power [Coupled]";
            else
                Title = "Power";

        }


        private void port1PowerPE_NumericValueChanged(object sender, System.EventArgs e)
        {
            try
            {
                SolriFen.Events.NumericItemEvent numericValue = (SolriFen.Events.NumericItemEvent)(object)e;
                CurrentApp.LinearFrequencySweep.PortPowerCollection[MTEnum.PortNumberEnum.Port1].SourcePower = (float)numericValue.NumericVal;
             }
             catch(Exception ex)
            {
                Console.WriteLine(ex.Message);
            }
            finally
            {
                SendCommit = true;
            }
        }

        private void port2PowerPE_NumericValueChanged(object sender, System.EventArgs e)
        {
             try
            {
                SolriFen.Events.NumericItemEvent numericValue = (SolriFen.Events.NumericItemEvent)(object)e;
                CurrentApp.LinearFrequencySweep.PortPowerCollection[MTEnum.PortNumberEnum.Port2].SourcePower = (float)numericValue.NumericVal;
            }
            catch(Exception ex)
            {
                Console.WriteLine(ex.Message);
            }
            finally
            {
                SendCommit = true;
            }
        }

        private void port3PowerPE_NumericValueChanged(object sender, System.EventArgs e)
        {
            try
            {
                SolriFen.Events.NumericItemEvent numericValue = (SolriFen.Events.NumericItemEvent)(object)e;
                CurrentApp.LinearFrequencySweep.PortPowerCollection[MTEnum.PortNumberEnum.Port3].SourcePower = (float)numericValue.NumericVal;
            }
            catch(Exception ex)
            {
                Console.WriteLine(ex.Message);
            }
            finally
            {
                SendCommit = true;
            }
        }

        private void port4PowerPE_NumericValueChanged(object sender, System.EventArgs e)
        {
            try
            {
                SolriFen.Events.NumericItemEvent numericValue = (SolriFen.Events.NumericItemEvent)(object)e;
                CurrentApp.LinearFrequencySweep.PortPowerCollection[MTEnum.PortNumberEnum.Port4].SourcePower = (float)numericValue.NumericVal;
            }
            catch(Exception ex)
            {
                Console.WriteLine(ex.Message);
            }
            finally
            {
                SendCommit = true;
            }
        }

        #region Component Designer generated code

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            port1PowerPE = new SolriFen.MenuComponents.NumericRMenuItem();
            port1PowerPESeparator = new System.Windows.Forms.ToolStripSeparator();
            startCalGroupSeparator = new SolriFen.MenuComponents.GroupSeparator();
            stopCalGroupSeparator = new SolriFen.MenuComponents.GroupSeparator();
            extSourceGroupSeparator = new SolriFen.MenuComponents.GroupSeparator();
            port1EffectivePowerLO = new SolriFen.MenuComponents.NumericRMenuItem();
            port4GrpSeparator = new SolriFen.MenuComponents.GroupSeparator();
            powerCalSub = new SolriFen.MenuComponents.SubRMenuItem();
            powerCalSubSeparator = new System.Windows.Forms.ToolStripSeparator();
            extSrcSetup = new SolriFen.MenuComponents.SubRMenuItem();
            extSrcSetupSubSeparator = new System.Windows.Forms.ToolStripSeparator();
            powerSetupSub = new SolriFen.MenuComponents.SubRMenuItem();
            powerSetupSubSeparator = new System.Windows.Forms.ToolStripSeparator();
            port1GrpSeparator = new SolriFen.MenuComponents.GroupSeparator();
            port2PowerPE = new SolriFen.MenuComponents.NumericRMenuItem();
            port1EffectivePowerLOSeparator = new System.Windows.Forms.ToolStripSeparator();
            port2PowerPESeparator = new System.Windows.Forms.ToolStripSeparator();
            port2EffectivePowerLO = new SolriFen.MenuComponents.NumericRMenuItem();
            port2EffectivePowerLOSeparator = new System.Windows.Forms.ToolStripSeparator();
            attenuatorsSub = new SolriFen.MenuComponents.SubRMenuItem();
            attenuatorsSubSeparator = new System.Windows.Forms.ToolStripSeparator();
            SegSwpNoteGrpBox = new System.Windows.Forms.GroupBox();
            referToNewMenuNote = new System.Windows.Forms.TextBox();
            rcvrCalSub = new SolriFen.MenuComponents.SubRMenuItem();
            port2GrpSeparator = new SolriFen.MenuComponents.GroupSeparator();
            port3PowerPE = new SolriFen.MenuComponents.NumericRMenuItem();
            port3EffectivePowerLO = new SolriFen.MenuComponents.NumericRMenuItem();
            port3PowerPESeparator = new System.Windows.Forms.ToolStripSeparator();
            port3EffectivePowerLOSeparator = new System.Windows.Forms.ToolStripSeparator();
            port3GrpSeparator = new SolriFen.MenuComponents.GroupSeparator();
            port4PowerPE = new SolriFen.MenuComponents.NumericRMenuItem();
            port4PowerPESeparator = new System.Windows.Forms.ToolStripSeparator();
            port4EffectivePowerLO = new SolriFen.MenuComponents.NumericRMenuItem();
            port4EffectivePowerLOSeparator = new System.Windows.Forms.ToolStripSeparator();
            rMenuStrip.SuspendLayout();
            scrollablePanel1.SuspendLayout();
            SegSwpNoteGrpBox.SuspendLayout();
            SuspendLayout();
            // 
            // menuTitleStrip
            // 
            menuTitleStrip.MenuTitle = "Power";
            menuTitleStrip.Size = new System.Drawing.Size(198, 41);
            // 
            // rMenuStrip
            // 
            rMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] { port1PowerPE, port1PowerPESeparator, port1EffectivePowerLO, port1EffectivePowerLOSeparator, port1GrpSeparator, port2PowerPE, port2PowerPESeparator, port2EffectivePowerLO, port2EffectivePowerLOSeparator, port2GrpSeparator, port3PowerPE, port3PowerPESeparator, port3EffectivePowerLO, port3EffectivePowerLOSeparator, port3GrpSeparator, port4PowerPE, port4PowerPESeparator, port4EffectivePowerLO, port4EffectivePowerLOSeparator, port4GrpSeparator, attenuatorsSub, attenuatorsSubSeparator, startCalGroupSeparator, powerCalSub, powerCalSubSeparator, rcvrCalSub, stopCalGroupSeparator, powerSetupSub, powerSetupSubSeparator, extSrcSetup, extSrcSetupSubSeparator, extSourceGroupSeparator });
            rMenuStrip.Size = new System.Drawing.Size(181, 909);
            // 
            // menuReturnStrip1
            // 
            menuReturnStrip1.Size = new System.Drawing.Size(198, 32);
            // 
            // scrollablePanel1
            // 
            scrollablePanel1.Controls.Add(SegSwpNoteGrpBox);
            scrollablePanel1.Size = new System.Drawing.Size(198, 598);
            scrollablePanel1.Controls.SetChildIndex(rMenuStrip, 0);
            scrollablePanel1.Controls.SetChildIndex(SegSwpNoteGrpBox, 0);
            // 
            // port1PowerPE
            // 
            port1PowerPE.ActiveItem = false;
            port1PowerPE.AutoSize = false;
            port1PowerPE.DecimalPlaces = 4;
            port1PowerPE.DecimalPlacesStr = "N4";
            port1PowerPE.DielectricVal = 1.000649D;
            port1PowerPE.DNumericVal = 0D;
            port1PowerPE.HasAssociatedTable = false;
            port1PowerPE.LabelTrailingString = "";
            port1PowerPE.LargeIncrement = new decimal(new int[] { 5, 0, 0, 0 });
            port1PowerPE.MaximumVal = new decimal(new int[] { 100, 0, 0, 0 });
            port1PowerPE.MinimumVal = new decimal(new int[] { 100, 0, 0, -2147483648 });
            port1PowerPE.Name = "port1PowerPE";
            port1PowerPE.NumericVal = new decimal(new int[] { 0, 0, 0, 262144 });
            port1PowerPE.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            port1PowerPE.ParamLabel = "Port 1 Power";
            port1PowerPE.ParamLabelVal = "";
            port1PowerPE.PreceedingString = "";
            port1PowerPE.RadioGroupName = null;
            port1PowerPE.RadioSelected = false;
            port1PowerPE.Rollover = false;
            port1PowerPE.ShowChecked = false;
            port1PowerPE.ShowHasSubMenu = false;
            port1PowerPE.ShowRadio = true;
            port1PowerPE.Size = new System.Drawing.Size(198, 58);
            port1PowerPE.SmallIncrement = new decimal(new int[] { 1, 0, 0, 0 });
            port1PowerPE.SubMenuName = null;
            port1PowerPE.TableName = null;
            port1PowerPE.TerminatorPrefix = AC_MiddleTierPublic.Utilities.Terminator.TerminatorPrefix.Enter;
            port1PowerPE.TerminatorType = AC_MiddleTierPublic.Utilities.Terminator.TerminatorType.Commit;
            port1PowerPE.Text = "Port 1 Power";
            port1PowerPE.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            port1PowerPE.TrailingString = "";
            port1PowerPE.NumericValueChanged += new System.EventHandler(port1PowerPE_NumericValueChanged);
            // 
            // port1PowerPESeparator
            // 
            port1PowerPESeparator.Name = "port1PowerPESeparator";
            port1PowerPESeparator.Size = new System.Drawing.Size(179, 6);
            port1PowerPESeparator.Visible = false;
            // 
            // startCalGroupSeparator
            // 
            startCalGroupSeparator.LineColor = System.Drawing.Color.DarkBlue;
            startCalGroupSeparator.Name = "startCalGroupSeparator";
            startCalGroupSeparator.Size = new System.Drawing.Size(179, 6);
            // 
            // stopCalGroupSeparator
            // 
            stopCalGroupSeparator.LineColor = System.Drawing.Color.DarkBlue;
            stopCalGroupSeparator.Name = "stopCalGroupSeparator";
            stopCalGroupSeparator.Size = new System.Drawing.Size(179, 6);
            // 
            // extSourceGroupSeparator
            // 
            extSourceGroupSeparator.LineColor = System.Drawing.Color.DarkBlue;
            extSourceGroupSeparator.Name = "extSourceGroupSeparator";
            extSourceGroupSeparator.Size = new System.Drawing.Size(179, 6);
            // 
            // port1EffectivePowerLO
            // 
            port1EffectivePowerLO.ActiveItem = false;
            port1EffectivePowerLO.AutoSize = false;
            port1EffectivePowerLO.DecimalPlaces = 2;
            port1EffectivePowerLO.DecimalPlacesStr = "N2";
            port1EffectivePowerLO.DielectricVal = 1.000649D;
            port1EffectivePowerLO.DNumericVal = 0D;
            port1EffectivePowerLO.Enabled = false;
            port1EffectivePowerLO.HasAssociatedTable = false;
            port1EffectivePowerLO.LabelTrailingString = "";
            port1EffectivePowerLO.LargeIncrement = new decimal(new int[] { 5, 0, 0, 0 });
            port1EffectivePowerLO.MaximumVal = new decimal(new int[] { 200, 0, 0, 0 });
            port1EffectivePowerLO.MinimumVal = new decimal(new int[] { 200, 0, 0, -2147483648 });
            port1EffectivePowerLO.Name = "port1EffectivePowerLO";
            port1EffectivePowerLO.NumericVal = new decimal(new int[] { 0, 0, 0, 0 });
            port1EffectivePowerLO.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            port1EffectivePowerLO.ParamLabel = "Effective Power";
            port1EffectivePowerLO.ParamLabelVal = "";
            port1EffectivePowerLO.PreceedingString = "";
            port1EffectivePowerLO.RadioGroupName = null;
            port1EffectivePowerLO.RadioSelected = false;
            port1EffectivePowerLO.Rollover = false;
            port1EffectivePowerLO.ShowChecked = false;
            port1EffectivePowerLO.ShowHasSubMenu = false;
            port1EffectivePowerLO.ShowRadio = true;
            port1EffectivePowerLO.Size = new System.Drawing.Size(198, 58);
            port1EffectivePowerLO.SmallIncrement = new decimal(new int[] { 1, 0, 0, 0 });
            port1EffectivePowerLO.SubMenuName = null;
            port1EffectivePowerLO.TableName = null;
            port1EffectivePowerLO.TerminatorPrefix = AC_MiddleTierPublic.Utilities.Terminator.TerminatorPrefix.Enter;
            port1EffectivePowerLO.TerminatorType = AC_MiddleTierPublic.Utilities.Terminator.TerminatorType.Commit;
            port1EffectivePowerLO.Text = "Effective Power";
            port1EffectivePowerLO.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            port1EffectivePowerLO.TrailingString = "";
            port1EffectivePowerLO.Visible = false;
            // 
            // port4GrpSeparator
            // 
            port4GrpSeparator.LineColor = System.Drawing.Color.DarkBlue;
            port4GrpSeparator.Name = "port4GrpSeparator";
            port4GrpSeparator.Size = new System.Drawing.Size(179, 6);
            // 
            // powerCalSub
            // 
            powerCalSub.ActiveItem = false;
            powerCalSub.AutoSize = false;
            powerCalSub.HasAssociatedTable = false;
            powerCalSub.Name = "powerCalSub";
            powerCalSub.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            powerCalSub.ParamLabel = "Source Cal";
            powerCalSub.RadioGroupName = null;
            powerCalSub.RadioSelected = false;
            powerCalSub.Rollover = false;
            powerCalSub.ShowChecked = false;
            powerCalSub.ShowHasSubMenu = true;
            powerCalSub.ShowRadio = true;
            powerCalSub.Size = new System.Drawing.Size(198, 58);
            powerCalSub.SubMenuName = "PowerLinearFlatnessCalibrationMenu";
            powerCalSub.TableName = null;
            powerCalSub.Text = "Source Cal";
            powerCalSub.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            // 
            // powerCalSubSeparator
            // 
            powerCalSubSeparator.Name = "powerCalSubSeparator";
            powerCalSubSeparator.Size = new System.Drawing.Size(179, 6);
            // 
            // extSrcSetup
            // 
            extSrcSetup.ActiveItem = false;
            extSrcSetup.AutoSize = false;
            extSrcSetup.HasAssociatedTable = false;
            extSrcSetup.Name = "extSrcSetup";
            extSrcSetup.NeedRedraw = true;
            extSrcSetup.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            extSrcSetup.ParamLabel = "Ext. Source. Pwr.";
            extSrcSetup.RadioGroupName = null;
            extSrcSetup.RadioSelected = false;
            extSrcSetup.Rollover = false;
            extSrcSetup.ShowChecked = false;
            extSrcSetup.ShowHasSubMenu = true;
            extSrcSetup.ShowRadio = true;
            extSrcSetup.Size = new System.Drawing.Size(198, 58);
            extSrcSetup.SubMenuName = "ExternalSrcSetupMenu";
            extSrcSetup.TableName = null;
            extSrcSetup.Text = "Ext. Source. Pwr.";
            extSrcSetup.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            // 
            // extSrcSetupSubSeparator
            // 
            extSrcSetupSubSeparator.Name = "extSrcSetupSubSeparator";
            extSrcSetupSubSeparator.Size = new System.Drawing.Size(179, 6);
            // 
            // powerSetupSub
            // 
            powerSetupSub.ActiveItem = false;
            powerSetupSub.AutoSize = false;
            powerSetupSub.HasAssociatedTable = false;
            powerSetupSub.Name = "powerSetupSub";
            powerSetupSub.NeedRedraw = true;
            powerSetupSub.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            powerSetupSub.ParamLabel = "Other  Setup";
            powerSetupSub.RadioGroupName = null;
            powerSetupSub.RadioSelected = false;
            powerSetupSub.Rollover = false;
            powerSetupSub.ShowChecked = false;
            powerSetupSub.ShowHasSubMenu = true;
            powerSetupSub.ShowRadio = true;
            powerSetupSub.Size = new System.Drawing.Size(198, 58);
            powerSetupSub.SubMenuName = "PowerSetupMenu";
            powerSetupSub.TableName = null;
            powerSetupSub.Text = "Other  Setup";
            powerSetupSub.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            // 
            // powerSetupSubSeparator
            // 
            powerSetupSubSeparator.Name = "powerSetupSubSeparator";
            powerSetupSubSeparator.Size = new System.Drawing.Size(179, 6);
            // 
            // port1GrpSeparator
            // 
            port1GrpSeparator.LineColor = System.Drawing.Color.DarkBlue;
            port1GrpSeparator.Name = "port1GrpSeparator";
            port1GrpSeparator.Size = new System.Drawing.Size(179, 6);
            // 
            // port2PowerPE
            // 
            port2PowerPE.ActiveItem = false;
            port2PowerPE.AutoSize = false;
            port2PowerPE.DecimalPlaces = 4;
            port2PowerPE.DecimalPlacesStr = "N4";
            port2PowerPE.DielectricVal = 1.000649D;
            port2PowerPE.DNumericVal = 0D;
            port2PowerPE.HasAssociatedTable = false;
            port2PowerPE.LabelTrailingString = "";
            port2PowerPE.LargeIncrement = new decimal(new int[] { 5, 0, 0, 0 });
            port2PowerPE.MaximumVal = new decimal(new int[] { 100, 0, 0, 0 });
            port2PowerPE.MinimumVal = new decimal(new int[] { 100, 0, 0, -2147483648 });
            port2PowerPE.Name = "port2PowerPE";
            port2PowerPE.NumericVal = new decimal(new int[] { 0, 0, 0, 0 });
            port2PowerPE.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            port2PowerPE.ParamLabel = "Port 2 Power";
            port2PowerPE.ParamLabelVal = "";
            port2PowerPE.PreceedingString = "";
            port2PowerPE.RadioGroupName = null;
            port2PowerPE.RadioSelected = false;
            port2PowerPE.Rollover = false;
            port2PowerPE.ShowChecked = false;
            port2PowerPE.ShowHasSubMenu = false;
            port2PowerPE.ShowRadio = true;
            port2PowerPE.Size = new System.Drawing.Size(198, 58);
            port2PowerPE.SmallIncrement = new decimal(new int[] { 1, 0, 0, 0 });
            port2PowerPE.SubMenuName = null;
            port2PowerPE.TableName = null;
            port2PowerPE.TerminatorPrefix = AC_MiddleTierPublic.Utilities.Terminator.TerminatorPrefix.Enter;
            port2PowerPE.TerminatorType = AC_MiddleTierPublic.Utilities.Terminator.TerminatorType.Commit;
            port2PowerPE.Text = "Port 2 Power";
            port2PowerPE.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            port2PowerPE.TrailingString = "";
            port2PowerPE.NumericValueChanged += new System.EventHandler(port2PowerPE_NumericValueChanged);
            // 
            // port1EffectivePowerLOSeparator
            // 
            port1EffectivePowerLOSeparator.Name = "port1EffectivePowerLOSeparator";
            port1EffectivePowerLOSeparator.Size = new System.Drawing.Size(179, 6);
            port1EffectivePowerLOSeparator.Visible = false;
            // 
            // port2PowerPESeparator
            // 
            port2PowerPESeparator.Name = "port2PowerPESeparator";
            port2PowerPESeparator.Size = new System.Drawing.Size(179, 6);
            port2PowerPESeparator.Visible = false;
            // 
            // port2EffectivePowerLO
            // 
            port2EffectivePowerLO.ActiveItem = false;
            port2EffectivePowerLO.AutoSize = false;
            port2EffectivePowerLO.DecimalPlaces = 2;
            port2EffectivePowerLO.DecimalPlacesStr = "N2";
            port2EffectivePowerLO.DielectricVal = 1.000649D;
            port2EffectivePowerLO.DNumericVal = 0D;
            port2EffectivePowerLO.Enabled = false;
            port2EffectivePowerLO.HasAssociatedTable = false;
            port2EffectivePowerLO.LabelTrailingString = "";
            port2EffectivePowerLO.LargeIncrement = new decimal(new int[] { 5, 0, 0, 0 });
            port2EffectivePowerLO.MaximumVal = new decimal(new int[] { 200, 0, 0, 0 });
            port2EffectivePowerLO.MinimumVal = new decimal(new int[] { 200, 0, 0, -2147483648 });
            port2EffectivePowerLO.Name = "port2EffectivePowerLO";
            port2EffectivePowerLO.NumericVal = new decimal(new int[] { 0, 0, 0, 0 });
            port2EffectivePowerLO.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            port2EffectivePowerLO.ParamLabel = "Effective Power";
            port2EffectivePowerLO.ParamLabelVal = "";
            port2EffectivePowerLO.PreceedingString = "";
            port2EffectivePowerLO.RadioGroupName = null;
            port2EffectivePowerLO.RadioSelected = false;
            port2EffectivePowerLO.Rollover = false;
            port2EffectivePowerLO.ShowChecked = false;
            port2EffectivePowerLO.ShowHasSubMenu = false;
            port2EffectivePowerLO.ShowRadio = true;
            port2EffectivePowerLO.Size = new System.Drawing.Size(198, 58);
            port2EffectivePowerLO.SmallIncrement = new decimal(new int[] { 1, 0, 0, 0 });
            port2EffectivePowerLO.SubMenuName = null;
            port2EffectivePowerLO.TableName = null;
            port2EffectivePowerLO.TerminatorPrefix = AC_MiddleTierPublic.Utilities.Terminator.TerminatorPrefix.Enter;
            port2EffectivePowerLO.TerminatorType = AC_MiddleTierPublic.Utilities.Terminator.TerminatorType.Commit;
            port2EffectivePowerLO.Text = "Effective Power";
            port2EffectivePowerLO.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            port2EffectivePowerLO.TrailingString = "";
            port2EffectivePowerLO.Visible = false;
            // 
            // port2EffectivePowerLOSeparator
            // 
            port2EffectivePowerLOSeparator.Name = "port2EffectivePowerLOSeparator";
            port2EffectivePowerLOSeparator.Size = new System.Drawing.Size(179, 6);
            port2EffectivePowerLOSeparator.Visible = false;
            // 
            // attenuatorsSub
            // 
            attenuatorsSub.ActiveItem = false;
            attenuatorsSub.AutoSize = false;
            attenuatorsSub.HasAssociatedTable = false;
            attenuatorsSub.Name = "attenuatorsSub";
            attenuatorsSub.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            attenuatorsSub.ParamLabel = "Attenuators";
            attenuatorsSub.RadioGroupName = null;
            attenuatorsSub.RadioSelected = false;
            attenuatorsSub.Rollover = false;
            attenuatorsSub.ShowChecked = false;
            attenuatorsSub.ShowHasSubMenu = true;
            attenuatorsSub.ShowRadio = true;
            attenuatorsSub.Size = new System.Drawing.Size(198, 58);
            attenuatorsSub.SubMenuName = "SystemAttenuatorsMenu";
            attenuatorsSub.TableName = null;
            attenuatorsSub.Text = "Attenuators";
            attenuatorsSub.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            // 
            // attenuatorsSubSeparator
            // 
            attenuatorsSubSeparator.Name = "attenuatorsSubSeparator";
            attenuatorsSubSeparator.Size = new System.Drawing.Size(179, 6);
            // 
            // SegSwpNoteGrpBox
            // 
            SegSwpNoteGrpBox.Controls.Add(referToNewMenuNote);
            SegSwpNoteGrpBox.Dock = System.Windows.Forms.DockStyle.Bottom;
            SegSwpNoteGrpBox.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            SegSwpNoteGrpBox.Font = new Font("Tahoma", 11.25F);
            
            SegSwpNoteGrpBox.ForeColor = System.Drawing.Color.Blue;
            SegSwpNoteGrpBox.Location = new System.Drawing.Point(0, 909);
            SegSwpNoteGrpBox.Margin = new System.Windows.Forms.Padding(2);
            SegSwpNoteGrpBox.Name = "SegSwpNoteGrpBox";
            SegSwpNoteGrpBox.Padding = new System.Windows.Forms.Padding(2);
            SegSwpNoteGrpBox.Size = new System.Drawing.Size(181, 112);
            SegSwpNoteGrpBox.TabIndex = 7;
            SegSwpNoteGrpBox.TabStop = false;
            SegSwpNoteGrpBox.Text = "NOTE";
            // 
            // referToNewMenuNote
            // 
            referToNewMenuNote.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            referToNewMenuNote.BackColor = System.Drawing.Color.FromArgb(224, 224, 224);
            referToNewMenuNote.Font = new Font("Tahoma", 11.25F, System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Italic);
            
            referToNewMenuNote.ForeColor = System.Drawing.Color.Blue;
            referToNewMenuNote.Location = new System.Drawing.Point(5, 21);
            referToNewMenuNote.Multiline = true;
            referToNewMenuNote.Name = "referToNewMenuNote";
            referToNewMenuNote.ReadOnly = true;
            referToNewMenuNote.Size = new System.Drawing.Size(164, 81);
            referToNewMenuNote.TabIndex = 0;
            referToNewMenuNote.TabStop = false;
            referToNewMenuNote.Text = "See Seg. Sweep\r\ntable for Power\r\nrelated items.";
            referToNewMenuNote.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // rcvrCalSub
            // 
            rcvrCalSub.ActiveItem = false;
            rcvrCalSub.AutoSize = false;
            rcvrCalSub.HasAssociatedTable = false;
            rcvrCalSub.Name = "rcvrCalSub";
            rcvrCalSub.NeedRedraw = true;
            rcvrCalSub.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            rcvrCalSub.ParamLabel = "Receiver Cal";
            rcvrCalSub.RadioGroupName = null;
            rcvrCalSub.RadioSelected = false;
            rcvrCalSub.Rollover = false;
            rcvrCalSub.ShowChecked = false;
            rcvrCalSub.ShowHasSubMenu = true;
            rcvrCalSub.ShowRadio = true;
            rcvrCalSub.Size = new System.Drawing.Size(198, 58);
            rcvrCalSub.SubMenuName = "ReceiverSetupMenu";
            rcvrCalSub.TableName = null;
            rcvrCalSub.Text = "Receiver Cal";
            rcvrCalSub.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            // 
            // port2GrpSeparator
            // 
            port2GrpSeparator.LineColor = System.Drawing.Color.DarkBlue;
            port2GrpSeparator.Name = "port2GrpSeparator";
            port2GrpSeparator.Size = new System.Drawing.Size(179, 6);
            // 
            // port3PowerPE
            // 
            port3PowerPE.ActiveItem = false;
            port3PowerPE.AutoSize = false;
            port3PowerPE.DecimalPlaces = 4;
            port3PowerPE.DecimalPlacesStr = "N4";
            port3PowerPE.DielectricVal = 1.000649D;
            port3PowerPE.DNumericVal = 0D;
            port3PowerPE.HasAssociatedTable = false;
            port3PowerPE.LabelTrailingString = "";
            port3PowerPE.LargeIncrement = new decimal(new int[] { 5, 0, 0, 0 });
            port3PowerPE.MaximumVal = new decimal(new int[] { 100, 0, 0, 0 });
            port3PowerPE.MinimumVal = new decimal(new int[] { 100, 0, 0, -2147483648 });
            port3PowerPE.Name = "port3PowerPE";
            port3PowerPE.NumericVal = new decimal(new int[] { 0, 0, 0, 0 });
            port3PowerPE.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            port3PowerPE.ParamLabel = "Port 3 Power";
            port3PowerPE.ParamLabelVal = "";
            port3PowerPE.PreceedingString = "";
            port3PowerPE.RadioGroupName = null;
            port3PowerPE.RadioSelected = false;
            port3PowerPE.Rollover = false;
            port3PowerPE.ShowChecked = false;
            port3PowerPE.ShowHasSubMenu = false;
            port3PowerPE.ShowRadio = true;
            port3PowerPE.Size = new System.Drawing.Size(198, 58);
            port3PowerPE.SmallIncrement = new decimal(new int[] { 1, 0, 0, 0 });
            port3PowerPE.SubMenuName = null;
            port3PowerPE.TableName = null;
            port3PowerPE.TerminatorPrefix = AC_MiddleTierPublic.Utilities.Terminator.TerminatorPrefix.Enter;
            port3PowerPE.TerminatorType = AC_MiddleTierPublic.Utilities.Terminator.TerminatorType.Commit;
            port3PowerPE.Text = "Port 3 Power";
            port3PowerPE.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            port3PowerPE.TrailingString = "";
            port3PowerPE.NumericValueChanged += new System.EventHandler(port3PowerPE_NumericValueChanged);
            // 
            // port3EffectivePowerLO
            // 
            port3EffectivePowerLO.ActiveItem = false;
            port3EffectivePowerLO.AutoSize = false;
            port3EffectivePowerLO.DecimalPlaces = 2;
            port3EffectivePowerLO.DecimalPlacesStr = "N2";
            port3EffectivePowerLO.DielectricVal = 1.000649D;
            port3EffectivePowerLO.DNumericVal = 0D;
            port3EffectivePowerLO.Enabled = false;
            port3EffectivePowerLO.HasAssociatedTable = false;
            port3EffectivePowerLO.LabelTrailingString = "";
            port3EffectivePowerLO.LargeIncrement = new decimal(new int[] { 5, 0, 0, 0 });
            port3EffectivePowerLO.MaximumVal = new decimal(new int[] { 200, 0, 0, 0 });
            port3EffectivePowerLO.MinimumVal = new decimal(new int[] { 200, 0, 0, -2147483648 });
            port3EffectivePowerLO.Name = "port3EffectivePowerLO";
            port3EffectivePowerLO.NumericVal = new decimal(new int[] { 0, 0, 0, 0 });
            port3EffectivePowerLO.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            port3EffectivePowerLO.ParamLabel = "Effective Power";
            port3EffectivePowerLO.ParamLabelVal = null;
            port3EffectivePowerLO.PreceedingString = "";
            port3EffectivePowerLO.RadioGroupName = null;
            port3EffectivePowerLO.RadioSelected = false;
            port3EffectivePowerLO.Rollover = false;
            port3EffectivePowerLO.ShowChecked = false;
            port3EffectivePowerLO.ShowHasSubMenu = false;
            port3EffectivePowerLO.ShowRadio = true;
            port3EffectivePowerLO.Size = new System.Drawing.Size(198, 58);
            port3EffectivePowerLO.SmallIncrement = new decimal(new int[] { 1, 0, 0, 0 });
            port3EffectivePowerLO.SubMenuName = null;
            port3EffectivePowerLO.TableName = null;
            port3EffectivePowerLO.TerminatorPrefix = AC_MiddleTierPublic.Utilities.Terminator.TerminatorPrefix.Enter;
            port3EffectivePowerLO.TerminatorType = AC_MiddleTierPublic.Utilities.Terminator.TerminatorType.Commit;
            port3EffectivePowerLO.Text = "Effective Power";
            port3EffectivePowerLO.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            port3EffectivePowerLO.TrailingString = "";
            // 
            // port3PowerPESeparator
            // 
            port3PowerPESeparator.Name = "port3PowerPESeparator";
            port3PowerPESeparator.Size = new System.Drawing.Size(179, 6);
            // 
            // port3EffectivePowerLOSeparator
            // 
            port3EffectivePowerLOSeparator.Name = "port3EffectivePowerLOSeparator";
            port3EffectivePowerLOSeparator.Size = new System.Drawing.Size(179, 6);
            // 
            // port3GrpSeparator
            // 
            port3GrpSeparator.LineColor = System.Drawing.Color.DarkBlue;
            port3GrpSeparator.Name = "port3GrpSeparator";
            port3GrpSeparator.Size = new System.Drawing.Size(179, 6);
            // 
            // port4PowerPE
            // 
            port4PowerPE.ActiveItem = false;
            port4PowerPE.AutoSize = false;
            port4PowerPE.DecimalPlaces = 4;
            port4PowerPE.DecimalPlacesStr = "N4";
            port4PowerPE.DielectricVal = 1.000649D;
            port4PowerPE.DNumericVal = 0D;
            port4PowerPE.HasAssociatedTable = false;
            port4PowerPE.LabelTrailingString = "";
            port4PowerPE.LargeIncrement = new decimal(new int[] { 5, 0, 0, 0 });
            port4PowerPE.MaximumVal = new decimal(new int[] { 100, 0, 0, 0 });
            port4PowerPE.MinimumVal = new decimal(new int[] { 100, 0, 0, -2147483648 });
            port4PowerPE.Name = "port4PowerPE";
            port4PowerPE.NumericVal = new decimal(new int[] { 0, 0, 0, 0 });
            port4PowerPE.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            port4PowerPE.ParamLabel = "Port 4 Power";
            port4PowerPE.ParamLabelVal = null;
            port4PowerPE.PreceedingString = "";
            port4PowerPE.RadioGroupName = null;
            port4PowerPE.RadioSelected = false;
            port4PowerPE.Rollover = false;
            port4PowerPE.ShowChecked = false;
            port4PowerPE.ShowHasSubMenu = false;
            port4PowerPE.ShowRadio = true;
            port4PowerPE.Size = new System.Drawing.Size(198, 58);
            port4PowerPE.SmallIncrement = new decimal(new int[] { 1, 0, 0, 0 });
            port4PowerPE.SubMenuName = null;
            port4PowerPE.TableName = null;
            port4PowerPE.TerminatorPrefix = AC_MiddleTierPublic.Utilities.Terminator.TerminatorPrefix.Enter;
            port4PowerPE.TerminatorType = AC_MiddleTierPublic.Utilities.Terminator.TerminatorType.Commit;
            port4PowerPE.Text = "Port 4 Power";
            port4PowerPE.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            port4PowerPE.TrailingString = "";
            port4PowerPE.NumericValueChanged += new System.EventHandler(port4PowerPE_NumericValueChanged);
            // 
            // port4PowerPESeparator
            // 
            port4PowerPESeparator.Name = "port4PowerPESeparator";
            port4PowerPESeparator.Size = new System.Drawing.Size(179, 6);
            // 
            // port4EffectivePowerLO
            // 
            port4EffectivePowerLO.ActiveItem = false;
            port4EffectivePowerLO.AutoSize = false;
            port4EffectivePowerLO.DecimalPlaces = 2;
            port4EffectivePowerLO.DecimalPlacesStr = "N2";
            port4EffectivePowerLO.DielectricVal = 1.000649D;
            port4EffectivePowerLO.DNumericVal = 0D;
            port4EffectivePowerLO.HasAssociatedTable = false;
            port4EffectivePowerLO.LabelTrailingString = "";
            port4EffectivePowerLO.LargeIncrement = new decimal(new int[] { 5, 0, 0, 0 });
            port4EffectivePowerLO.MaximumVal = new decimal(new int[] { 200, 0, 0, 0 });
            port4EffectivePowerLO.MinimumVal = new decimal(new int[] { 200, 0, 0, -2147483648 });
            port4EffectivePowerLO.Name = "port4EffectivePowerLO";
            port4EffectivePowerLO.NumericVal = new decimal(new int[] { 0, 0, 0, 0 });
            port4EffectivePowerLO.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            port4EffectivePowerLO.ParamLabel = "Effective Power";
            port4EffectivePowerLO.ParamLabelVal = null;
            port4EffectivePowerLO.PreceedingString = "";
            port4EffectivePowerLO.RadioGroupName = null;
            port4EffectivePowerLO.RadioSelected = false;
            port4EffectivePowerLO.Rollover = false;
            port4EffectivePowerLO.ShowChecked = false;
            port4EffectivePowerLO.ShowHasSubMenu = false;
            port4EffectivePowerLO.ShowRadio = true;
            port4EffectivePowerLO.Size = new System.Drawing.Size(198, 58);
            port4EffectivePowerLO.SmallIncrement = new decimal(new int[] { 1, 0, 0, 0 });
            port4EffectivePowerLO.SubMenuName = null;
            port4EffectivePowerLO.TableName = null;
            port4EffectivePowerLO.TerminatorPrefix = AC_MiddleTierPublic.Utilities.Terminator.TerminatorPrefix.Enter;
            port4EffectivePowerLO.TerminatorType = AC_MiddleTierPublic.Utilities.Terminator.TerminatorType.Commit;
            port4EffectivePowerLO.Text = "Effective Power";
            port4EffectivePowerLO.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            port4EffectivePowerLO.TrailingString = "";
            // 
            // port4EffectivePowerLOSeparator
            // 
            port4EffectivePowerLOSeparator.Name = "port4EffectivePowerLOSeparator";
            port4EffectivePowerLOSeparator.Size = new System.Drawing.Size(179, 6);
            // 
            // LinLogFreqPowerMenu
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            KeyCode = SolriFen.GUIEnum.FrontPanelKeys.Power;
            MenuName = "LinFreqPowerMenu";
            Name = "LinLogFreqPowerMenu";
            Size = new System.Drawing.Size(200, 674);
            Title = "Power";
            rMenuStrip.ResumeLayout(false);
            scrollablePanel1.ResumeLayout(false);
            scrollablePanel1.PerformLayout();
            SegSwpNoteGrpBox.ResumeLayout(false);
            SegSwpNoteGrpBox.PerformLayout();
            ResumeLayout(false);

        }

        #endregion


    }
}
