/*
 * BaseALCMBBCal keeps the Modular-BB calibration settings in static fields, so every instance of
 * it and its subclasses reads and writes the same values. Setting FreqRange rebuilds FreqString,
 * which AlcCalibrationMBBMenu shows in its Freq Range item each time it subscribes. Subscribing
 * also resets CalStep to AllSubCalOnly. A click on a port item copies FreqRange, CalStep and the
 * chosen port into the "OneBandABMBBAlcCalDlg" dialog, then switches to that dialog.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

using SolriFen.MenuComponents.Menus;
using SolriFen.TablesDialogsComponents.Dialogs;
using AC_MiddleTierPublic;
using System.ComponentModel;

namespace SolriFen.MenuComponents.Menus
{
    public class BaseALCMBBCal : BaseMenuControl
    {
        /// <summary>
        /// These are defaults shared by all instances. FreqString keeps its initial text, which
        /// differs from what configBandString produces, until FreqRange is first set.
        /// </summary>
        private static MTEnum.HardwareCalBand freqRange = MTEnum.HardwareCalBand.Band1;
        private static MTEnum.ALCPartialType calStep = MTEnum.ALCPartialType.AllSubCalOnly;
        private static bool isCompletCal = true;
        private static string freqString = "Band1:60G-70GHz ";
        private static MTEnum.ModularBBModule modType = MTEnum.ModularBBModule.ModularBB125;
        private static string moduleString = "125GHz Capable";

        /// <summary>
        /// The modular-BB module the calibration is for, and the label of its menu choice.
        /// </summary>
        protected virtual MTEnum.ModularBBModule ModType
        {
            get { return modType; }
            set { modType = value; }
        }

        protected string ModuleString
        {
            get { return moduleString; }
            set { moduleString = value; }
        }

        protected string FreqString{
            get{
                return freqString;}
            set{
                        freqString = value;}
        }

        /// <summary>
        /// The inequality check changes nothing in effect: the field ends up equal to value either
        /// way.
        /// </summary>
        protected virtual bool IsCompleteCal
        {
            get
            {
                return isCompletCal;
            }
            set
            {
                if (isCompletCal != value) isCompletCal = value;
            }
        }
        /// <summary>
        /// configBandString runs even when the value is unchanged, so FreqString is always
        /// rederived from the band. For example, Band1 gives "Bnd1:60G-70GHz", and Band2 or any
        /// other band gives "Bnd2 70-110GHz".
        /// </summary>
        protected virtual MTEnum.HardwareCalBand FreqRange
        {
            get
            {
                return freqRange;
            }
            set
            {
                if (freqRange != value) freqRange = value;

                configBandString();
            }
        }
        protected virtual MTEnum.ALCPartialType CalStep
        {
            get
            {
                return calStep;
            }
            set
            {
                if (calStep != value) calStep = value;
            }
        }

        protected override void SubscribeEvents(bool subscribe)
        {
            base.SubscribeEvents(subscribe);

            if (subscribe)
            {
            }
        }

        /// <summary>
        /// This reads the field freqRange, not the virtual property, so a subclass that overrides
        /// the FreqRange getter does not change the string chosen here.
        /// </summary>
        protected virtual void configBandString()
        {
            
            switch (freqRange)
            {
                case MTEnum.HardwareCalBand.Band1:

                    FreqString = "Bnd1:60G-70GHz";
                    break;

                default:
                    FreqString = "Bnd2 70-110GHz";
                    break;
            }

                    
        }
    }
    public class AlcCalibrationMBBMenu : BaseALCMBBCal
    {
        private SubRMenuItem port1ALCCalFunc;
        private System.Windows.Forms.ToolStripSeparator port1ALCCalFuncSeparator;
        private SubRMenuItem port2ALCCalFunc;
        private System.Windows.Forms.ToolStripSeparator port2ALCCalFuncSeparator;
        private SubRMenuItem bothPortsALCCalFunc;
        private System.Windows.Forms.ToolStripSeparator bothPortsALCCalFuncSeparator;
        private GroupSeparator ALCPortsGroupSeparator;
        private SelectionRMenuItem calFreqSub;
        private System.Windows.Forms.ToolStripSeparator calFreqSubSeparator;
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Titles the menu as the erase step of its calibration, as the erase hardware cal menu
        /// opens it.
        /// </summary>
        public void SetEraseCalMenuTitle()
        {
            // This overwrites the "ALC Cal[MBB]" title from InitializeComponent, and nothing in
            // this class sets it back.
            Title = "Erase ALC Cal[MBB]";
        }

        public AlcCalibrationMBBMenu():base()
        {
            InitializeComponent();
        }


        /// <summary>
        /// The stored FreqString replaces the designer's "Band1:60GHz-110GHz" text. The CalStep
        /// reset goes through the shared static field, so other BaseALCMBBCal instances see
        /// AllSubCalOnly afterward too.
        /// </summary>
        protected override void SubscribeEvents(bool subscribe)
        {
            base.SubscribeEvents(subscribe);

            if (subscribe)
            {
                calFreqSub.Selection = FreqString;
                CalStep = MTEnum.ALCPartialType.AllSubCalOnly;
            }
            else
            {
            }
        }

        /// <summary>
        /// Setting false disables the both-ports item unless CalStep is ALCOffset. Because
        /// subscribing resets CalStep to AllSubCalOnly, a false set after subscribe disables the
        /// item. The getter and the field default do not touch the item.
        /// </summary>
        bool isTwoPortPM = true;
        public bool IsTwoPortPM
        {
            get
            {
                return isTwoPortPM;
            }
            set
            {
                isTwoPortPM = value;

                if (isTwoPortPM)
                {
                    bothPortsALCCalFunc.Enabled = true;
                }
                else
                {
                    //You have to enable for partial cal.
                    if (CalStep == MTEnum.ALCPartialType.ALCOffset)
                    {
                        bothPortsALCCalFunc.Enabled = true;
                    }
                    else
                    {
                        bothPortsALCCalFunc.Enabled = false;
                    }
                }
            }
        }
        
        /// <summary>
        /// FreqRange and CalStep are copied before the port and before ChangeDialog, so the dialog
        /// has all three values when it is shown. A BndType with no case would leave the dialog's
        /// previous Port in place.
        /// </summary>
        private void handleDisplayDialog(BndType type)
        {
            
            string dialogName = "";
            dialogName = "OneBandABMBBAlcCalDlg";
            //Set ALC Phase
            ((OneBandABMBBAlcCalDlg)TableDialogController.DialogControl.DialogCollection[dialogName]).FreqRange = FreqRange;
            ((OneBandABMBBAlcCalDlg)TableDialogController.DialogControl.DialogCollection[dialogName]).CalStep = CalStep;
            switch (type)
            {
                case BndType.Both:
                    ((OneBandABMBBAlcCalDlg)TableDialogController.DialogControl.DialogCollection[dialogName]).Port = MTEnum.CalPort.BOTHPORTS;
                    break;
                case BndType.Port1:
                    ((OneBandABMBBAlcCalDlg)TableDialogController.DialogControl.DialogCollection[dialogName]).Port = MTEnum.CalPort.PORT1;
                    break;
                case BndType.Port2:
                    ((OneBandABMBBAlcCalDlg)TableDialogController.DialogControl.DialogCollection[dialogName]).Port = MTEnum.CalPort.PORT2;
                    break;
            }
           
            TableDialogController.ChangeDialog(dialogName);
        }


       
        /// <summary>
        /// This is used only to pass the clicked port item to handleDisplayDialog.
        /// </summary>
        private enum BndType
        {
            Port1 = 0,
            Port2 = 1,
            Both = 3
        }

        /// <summary>
        /// This is wired to rMenuStrip.ItemClicked in InitializeComponent. Clicks on calFreqSub or
        /// on separators match no case and do nothing in this handler.
        /// </summary>
        private void rMenuStrip_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            string clickedName = e.ClickedItem.Name;

            switch (clickedName)
            {
                case "bothPortsALCCalFunc":
                    handleDisplayDialog(BndType.Both);
                    break;
                case "port1ALCCalFunc":
                    handleDisplayDialog(BndType.Port1);
                    break;
                case "port2ALCCalFunc":
                    handleDisplayDialog(BndType.Port2);
                    break;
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

        /// <summary>
        /// The group separator, drawn in dark blue, sits between the Freq Range item and the three
        /// port items. calFreqSubSeparator is created hidden, and the port items use an empty
        /// RadioGroupName.
        /// </summary>
        private void InitializeComponent()
        {
            this.port1ALCCalFunc = new SolriFen.MenuComponents.SubRMenuItem();
            this.port1ALCCalFuncSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.port2ALCCalFunc = new SolriFen.MenuComponents.SubRMenuItem();
            this.port2ALCCalFuncSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.bothPortsALCCalFunc = new SolriFen.MenuComponents.SubRMenuItem();
            this.bothPortsALCCalFuncSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.ALCPortsGroupSeparator = new SolriFen.MenuComponents.GroupSeparator();
            this.calFreqSub = new SolriFen.MenuComponents.SelectionRMenuItem();
            this.calFreqSubSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.rMenuStrip.SuspendLayout();
            this.scrollablePanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // menuTitleStrip
            // 
            this.menuTitleStrip.MenuTitle = "ALC Cal[MBB]";
            this.menuTitleStrip.Size = new System.Drawing.Size(182, 41);
            // 
            // rMenuStrip
            // 
            this.rMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.calFreqSub,
            this.calFreqSubSeparator,
            this.ALCPortsGroupSeparator,
            this.bothPortsALCCalFunc,
            this.bothPortsALCCalFuncSeparator,
            this.port1ALCCalFunc,
            this.port1ALCCalFuncSeparator,
            this.port2ALCCalFunc,
            this.port2ALCCalFuncSeparator});
            this.rMenuStrip.Size = new System.Drawing.Size(182, 276);
            this.rMenuStrip.ItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.rMenuStrip_ItemClicked);
            // 
            // menuReturnStrip1
            // 
            this.menuReturnStrip1.Size = new System.Drawing.Size(182, 32);
            // 
            // scrollablePanel1
            // 
            this.scrollablePanel1.Size = new System.Drawing.Size(182, 558);
            // 
            // port1ALCCalFunc
            // 
            this.port1ALCCalFunc.ActiveItem = false;
            this.port1ALCCalFunc.AutoSize = false;
            this.port1ALCCalFunc.HasAssociatedTable = false;
            this.port1ALCCalFunc.Name = "port1ALCCalFunc";
            this.port1ALCCalFunc.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.port1ALCCalFunc.ParamLabel = "Port 1 ALC Cal";
            this.port1ALCCalFunc.RadioGroupName = "";
            this.port1ALCCalFunc.RadioSelected = false;
            this.port1ALCCalFunc.Rollover = false;
            this.port1ALCCalFunc.ShowChecked = false;
            this.port1ALCCalFunc.ShowHasSubMenu = false;
            this.port1ALCCalFunc.ShowRadio = true;
            this.port1ALCCalFunc.Size = new System.Drawing.Size(198, 58);
            this.port1ALCCalFunc.SubMenuName = null;
            this.port1ALCCalFunc.TableName = null;
            this.port1ALCCalFunc.Text = "Port 1 ALC Cal";
            this.port1ALCCalFunc.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            // 
            // port1ALCCalFuncSeparator
            // 
            this.port1ALCCalFuncSeparator.Name = "port1ALCCalFuncSeparator";
            this.port1ALCCalFuncSeparator.Size = new System.Drawing.Size(180, 6);
            // 
            // port2ALCCalFunc
            // 
            this.port2ALCCalFunc.ActiveItem = false;
            this.port2ALCCalFunc.AutoSize = false;
            this.port2ALCCalFunc.HasAssociatedTable = false;
            this.port2ALCCalFunc.Name = "port2ALCCalFunc";
            this.port2ALCCalFunc.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.port2ALCCalFunc.ParamLabel = "Port 2 ALC Cal";
            this.port2ALCCalFunc.RadioGroupName = "";
            this.port2ALCCalFunc.RadioSelected = false;
            this.port2ALCCalFunc.Rollover = false;
            this.port2ALCCalFunc.ShowChecked = false;
            this.port2ALCCalFunc.ShowHasSubMenu = false;
            this.port2ALCCalFunc.ShowRadio = true;
            this.port2ALCCalFunc.Size = new System.Drawing.Size(198, 58);
            this.port2ALCCalFunc.SubMenuName = null;
            this.port2ALCCalFunc.TableName = null;
            this.port2ALCCalFunc.Text = "Port 2 ALC Cal";
            this.port2ALCCalFunc.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            // 
            // port2ALCCalFuncSeparator
            // 
            this.port2ALCCalFuncSeparator.Name = "port2ALCCalFuncSeparator";
            this.port2ALCCalFuncSeparator.Size = new System.Drawing.Size(180, 6);
            // 
            // bothPortsALCCalFunc
            // 
            this.bothPortsALCCalFunc.ActiveItem = false;
            this.bothPortsALCCalFunc.AutoSize = false;
            this.bothPortsALCCalFunc.HasAssociatedTable = false;
            this.bothPortsALCCalFunc.Name = "bothPortsALCCalFunc";
            this.bothPortsALCCalFunc.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.bothPortsALCCalFunc.ParamLabel = "ALC Cal Both Ports";
            this.bothPortsALCCalFunc.RadioGroupName = "";
            this.bothPortsALCCalFunc.RadioSelected = false;
            this.bothPortsALCCalFunc.Rollover = false;
            this.bothPortsALCCalFunc.ShowChecked = false;
            this.bothPortsALCCalFunc.ShowHasSubMenu = false;
            this.bothPortsALCCalFunc.ShowRadio = true;
            this.bothPortsALCCalFunc.Size = new System.Drawing.Size(198, 58);
            this.bothPortsALCCalFunc.SubMenuName = null;
            this.bothPortsALCCalFunc.TableName = null;
            this.bothPortsALCCalFunc.Text = "ALC Cal Both Ports";
            this.bothPortsALCCalFunc.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            // 
            // bothPortsALCCalFuncSeparator
            // 
            this.bothPortsALCCalFuncSeparator.Name = "bothPortsALCCalFuncSeparator";
            this.bothPortsALCCalFuncSeparator.Size = new System.Drawing.Size(180, 6);
            // 
            // ALCPortsGroupSeparator
            // 
            this.ALCPortsGroupSeparator.LineColor = System.Drawing.Color.DarkBlue;
            this.ALCPortsGroupSeparator.Name = "ALCPortsGroupSeparator";
            this.ALCPortsGroupSeparator.Size = new System.Drawing.Size(180, 6);
            // 
            // calFreqSub
            // 
            this.calFreqSub.ActiveItem = false;
            this.calFreqSub.AutoSize = false;
            this.calFreqSub.HasAssociatedTable = false;
            this.calFreqSub.Name = "calFreqSub";
            this.calFreqSub.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.calFreqSub.ParamLabel = "Freq Range";
            this.calFreqSub.RadioGroupName = null;
            this.calFreqSub.RadioSelected = false;
            this.calFreqSub.Rollover = false;
            this.calFreqSub.Selection = "Band1:60GHz-110GHz";
            this.calFreqSub.ShowChecked = false;
            this.calFreqSub.ShowHasSubMenu = true;
            this.calFreqSub.ShowRadio = true;
            this.calFreqSub.Size = new System.Drawing.Size(198, 58);
            this.calFreqSub.SubMenuName = "AlcCalCalFreqMBBMenu";
            this.calFreqSub.TableName = null;
            this.calFreqSub.Text = "Freq Range";
            this.calFreqSub.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            // 
            // calFreqSubSeparator
            // 
            this.calFreqSubSeparator.Name = "calFreqSubSeparator";
            this.calFreqSubSeparator.Size = new System.Drawing.Size(180, 6);
            this.calFreqSubSeparator.Visible = false;
            // 
            // AlcCalibrationMBBMenu
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.MenuName = "AlcCalibrationMenu";
            this.Name = "AlcCalibrationMBBMenu";
            this.Size = new System.Drawing.Size(184, 634);
            this.Title = "ALC Cal[MBB]";
            this.rMenuStrip.ResumeLayout(false);
            this.scrollablePanel1.ResumeLayout(false);
            this.scrollablePanel1.PerformLayout();
            this.ResumeLayout(false);

        }
    }
}
