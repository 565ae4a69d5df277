/*
 * Shows and edits the active channel's external analog output: an on/off toggle for the output
 * voltage, a radio group of three output modes, and an item that opens a dialog for editing the
 * mode. On subscribe, the menu takes the active channel's ExtAnalogOut, copies its on/off state
 * and mode into the controls, and then listens for changes so the controls follow the device. When
 * the active channel changes, the listeners move from the old output object to the new one and the
 * controls are refreshed. Clicks write straight to the output object, log any exception's message,
 * and set SendCommit whether or not the write succeeded.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using System.ComponentModel;
namespace SolriFen.MenuComponents.Menus
{
    public class SystemRearPanelMenu : SolriFen.MenuComponents.BaseMenuControl
    {
        /// <summary>
        /// The output object whose state this menu mirrors; it is assigned only in
        /// SubscribeEvents(true) and in the active-channel handler.
        /// </summary>
        private AC_MiddleTierPublic.IExtAnalogOut extAnalogOut;
        private SolriFen.MenuComponents.ToggleRMenuItem outputVoltageTO;
        private System.Windows.Forms.ToolStripSeparator outputVoltageTOSeparator;
        private SolriFen.MenuComponents.GroupSeparator outputVoltageGroupSeparator;
        private SubRMenuItem horizonalSel;
        private System.Windows.Forms.ToolStripSeparator horizontalSelSeparator;
        private SubRMenuItem drivenPortSel;
        private System.Windows.Forms.ToolStripSeparator drivenPortSelSeparator;
        private SubRMenuItem TTLoutputSel;
        private System.Windows.Forms.ToolStripSeparator TTLoutputSelSeparator;
        private GroupSeparator outputModeGroupSeparator;
        private System.Windows.Forms.ToolStripLabel outputModeLabel;
        private System.Windows.Forms.ToolStripSeparator outputModeSeparator;
        private SubRMenuItem editOutputModeFunc;
        private System.Windows.Forms.ToolStripSeparator editOutputModeSeparator;
        private AC_MiddleTierPublic.IExtAnalogOut ExtAnalogOut
        {
            get { return extAnalogOut; }
            set { extAnalogOut = value; }
        }

        private System.ComponentModel.IContainer components = null;

        public SystemRearPanelMenu()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The controls are refreshed before the handlers are attached. On unsubscribe, the
        /// handlers are detached from whatever ExtAnalogOut refers to now, which is the same object
        /// they were last attached to, even after channel switches.
        /// </summary>
        protected override void SubscribeEvents(bool subscribe)
        {
            base.SubscribeEvents(subscribe);
            if (subscribe)
            {
                ExtAnalogOut = Channels.ActiveChannel.ExtAnalogOut;
                updateOutputONOFF();
                updateOutputMode();
                ExtAnalogOut.AnalogOutChangeEvent += new EventHandler(ExtAnalogOut_AnalogOutChangeEvent);
                ExtAnalogOut.AnalogOutModeChangeEvent += new EventHandler(ExtAnalogOut_AnalogOutModeChangeEvent);
                Channels.ActiveChannelChangeEvent += new EventHandler(Channels_ActiveChannelChangeEvent);
            }
            else
            {
                // Removing with a freshly created delegate works because delegates compare equal
                // by target and method.
                ExtAnalogOut.AnalogOutChangeEvent -= new EventHandler(ExtAnalogOut_AnalogOutChangeEvent);
                ExtAnalogOut.AnalogOutModeChangeEvent -= new EventHandler(ExtAnalogOut_AnalogOutModeChangeEvent);
                Channels.ActiveChannelChangeEvent -= new EventHandler(Channels_ActiveChannelChangeEvent);
            }
        }

        /// <summary>
        /// The handlers must come off the old output before the reference is replaced; otherwise
        /// that channel's changes would keep rewriting this menu's controls with the wrong
        /// channel's state.
        /// </summary>
        private void Channels_ActiveChannelChangeEvent(object sender, EventArgs e)
        {
            ExtAnalogOut.AnalogOutChangeEvent -= new EventHandler(ExtAnalogOut_AnalogOutChangeEvent);
            ExtAnalogOut.AnalogOutModeChangeEvent -= new EventHandler(ExtAnalogOut_AnalogOutModeChangeEvent);
            ExtAnalogOut = Channels.ActiveChannel.ExtAnalogOut;
            updateOutputONOFF();
            updateOutputMode();
            ExtAnalogOut.AnalogOutChangeEvent += new EventHandler(ExtAnalogOut_AnalogOutChangeEvent);
            ExtAnalogOut.AnalogOutModeChangeEvent += new EventHandler(ExtAnalogOut_AnalogOutModeChangeEvent);
        }

        private void ExtAnalogOut_AnalogOutModeChangeEvent(object sender, EventArgs e)
        {
            updateOutputMode();
        }

        private void ExtAnalogOut_AnalogOutChangeEvent(object sender, EventArgs e)
        {
            updateOutputONOFF();
        }

        private void editOutputModeFunc_Click(object sender, EventArgs e)
        {
            TableDialogController.ChangeDialog("EditRPoutputModeDialog");
        }

        /// <summary>
        /// Selection1 is the toggle's "OFF" side and Selection2 its "ON" side (see
        /// InitializeComponent), so Selection1 switches the output off and any other value switches
        /// it on.
        /// </summary>
        private void outputVoltageTO_Click(object sender, EventArgs e)
        {
            try
            {
                if (outputVoltageTO.ToggleValue == GUIEnum.ToggleSel.Selection1)
                {
                    ExtAnalogOut.IsAnalogOutOn = false;
                }
                else
                {
                    ExtAnalogOut.IsAnalogOutOn = true;
                }
            }
            catch (Exception ex)
            {
                WriteErrorToEventLog(ex.Message);
            }
            finally
            {
                // Runs after both success and a logged failure, so a commit is requested either
                // way.
                SendCommit = true;
            }
        }

        /// <summary>
        /// Chooses the mode from the clicked item's Name as set in InitializeComponent. Renaming an
        /// item there without changing the case labels leaves its click setting only SendCommit,
        /// because no case matches.
        /// </summary>
        private void outputModeItem_Click(object sender, EventArgs e)
        {
            // The cast sits outside the try; each item wired to this handler is a SubRMenuItem.
            string name = ((SubRMenuItem)sender).Name;
            try
            {

                switch (name)
                {
                    case "horizonalSel":
                        ExtAnalogOut.AnalogOutMode = AC_MiddleTierPublic.MTEnum.AnalogOutMode.HORIZONTAL;
                        break;
                    case "drivenPortSel":
                        ExtAnalogOut.AnalogOutMode = AC_MiddleTierPublic.MTEnum.AnalogOutMode.DRIVENPORT;
                        break;
                    case "TTLoutputSel":
                        ExtAnalogOut.AnalogOutMode = AC_MiddleTierPublic.MTEnum.AnalogOutMode.TTLPULSEOUTPUT;
                        break;
                }
                
           
            }
            catch (Exception ex)
            {
                WriteErrorToEventLog(ex.Message);
            
            }
            finally
            {
                SendCommit = true;
            }
        }     

        /// <summary>
        /// This is the inverse of outputVoltageTO_Click: an output that is on shows Selection2
        /// ("ON"), and one that is off shows Selection1 ("OFF").
        /// </summary>
        private void updateOutputONOFF()
        {
            if (ExtAnalogOut.IsAnalogOutOn)
            {
                outputVoltageTO.ToggleValue = GUIEnum.ToggleSel.Selection2;
            }
            else
            {
                outputVoltageTO.ToggleValue = GUIEnum.ToggleSel.Selection1;
            }
        
        }
        /// <summary>
        /// Only the item for the current mode has RadioSelected set to true here. The three items
        /// share the radio group "outputMode".
        /// </summary>
        private void updateOutputMode()
        {
            switch (ExtAnalogOut.AnalogOutMode)
            {
                case AC_MiddleTierPublic.MTEnum.AnalogOutMode.HORIZONTAL:
                    horizonalSel.RadioSelected = true;
                    break;
                case AC_MiddleTierPublic.MTEnum.AnalogOutMode.DRIVENPORT:
                    drivenPortSel.RadioSelected = true;
                    break;
                case AC_MiddleTierPublic.MTEnum.AnalogOutMode.TTLPULSEOUTPUT:
                    TTLoutputSel.RadioSelected = true;
                    break;
                // Any mode other than the three listed shows as TTL Output, which is also the item
                // selected at design time.
                default:
                    TTLoutputSel.RadioSelected = true;
                    break;
            }        
        }

        /// <summary>
        /// Disposes the designer's component container, if one was created, before the base control
        /// is disposed.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        ///<summary>
        ///Required method for Designer support - do not modify
        ///the contents of this method with the code editor.
        ///</summary>
        private void InitializeComponent()
        {
            this.outputVoltageTO = new SolriFen.MenuComponents.ToggleRMenuItem();
            this.outputVoltageTOSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.outputVoltageGroupSeparator = new SolriFen.MenuComponents.GroupSeparator();
            this.horizonalSel = new SolriFen.MenuComponents.SubRMenuItem();
            this.horizontalSelSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.drivenPortSel = new SolriFen.MenuComponents.SubRMenuItem();
            this.drivenPortSelSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.TTLoutputSel = new SolriFen.MenuComponents.SubRMenuItem();
            this.TTLoutputSelSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.outputModeGroupSeparator = new SolriFen.MenuComponents.GroupSeparator();
            this.outputModeLabel = new System.Windows.Forms.ToolStripLabel();
            this.outputModeSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.editOutputModeFunc = new SolriFen.MenuComponents.SubRMenuItem();
            this.editOutputModeSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.rMenuStrip.SuspendLayout();
            this.scrollablePanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // menuTitleStrip
            // 
            this.menuTitleStrip.MenuTitle = "Rear Panel Out.";
            this.menuTitleStrip.Size = new System.Drawing.Size(186, 41);
            // 
            // rMenuStrip
            // 
            this.rMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.outputVoltageTO,
            this.outputVoltageTOSeparator,
            this.outputVoltageGroupSeparator,
            this.outputModeLabel,
            this.outputModeSeparator,
            this.horizonalSel,
            this.horizontalSelSeparator,
            this.drivenPortSel,
            this.drivenPortSelSeparator,
            this.TTLoutputSel,
            this.TTLoutputSelSeparator,
            this.outputModeGroupSeparator,
            this.editOutputModeFunc,
            this.editOutputModeSeparator});
            this.rMenuStrip.Size = new System.Drawing.Size(186, 377);
            // 
            // menuReturnStrip1
            // 
            this.menuReturnStrip1.Size = new System.Drawing.Size(186, 32);
            // 
            // scrollablePanel1
            // 
            this.scrollablePanel1.Size = new System.Drawing.Size(186, 562);
            // 
            // outputVoltageTO
            // 
            this.outputVoltageTO.ActiveItem = false;
            this.outputVoltageTO.AutoSize = false;
            this.outputVoltageTO.HasAssociatedTable = false;
            this.outputVoltageTO.Name = "outputVoltageTO";
            this.outputVoltageTO.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.outputVoltageTO.ParamLabel = "Output Voltage";
            this.outputVoltageTO.RadioGroupName = null;
            this.outputVoltageTO.RadioSelected = false;
            this.outputVoltageTO.Rollover = false;
            this.outputVoltageTO.ShowChecked = false;
            this.outputVoltageTO.ShowHasSubMenu = false;
            this.outputVoltageTO.Size = new System.Drawing.Size(198, 58);
            this.outputVoltageTO.SubMenuName = null;
            this.outputVoltageTO.TableName = null;
            this.outputVoltageTO.Text = "Output Voltage";
            this.outputVoltageTO.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            this.outputVoltageTO.ToggleSel1 = "OFF";
            this.outputVoltageTO.ToggleSel2 = "ON";
            this.outputVoltageTO.ToggleType = SolriFen.GUIEnum.ToggleType.OnOff;
            this.outputVoltageTO.ToggleValue = SolriFen.GUIEnum.ToggleSel.Selection1;
            this.outputVoltageTO.Click += new System.EventHandler(this.outputVoltageTO_Click);
            // 
            // outputVoltageTOSeparator
            // 
            this.outputVoltageTOSeparator.Name = "outputVoltageTOSeparator";
            this.outputVoltageTOSeparator.Size = new System.Drawing.Size(184, 6);
            // 
            // outputVoltageGroupSeparator
            // 
            this.outputVoltageGroupSeparator.LineColor = System.Drawing.Color.DarkBlue;
            this.outputVoltageGroupSeparator.Name = "outputVoltageGroupSeparator";
            this.outputVoltageGroupSeparator.Size = new System.Drawing.Size(184, 6);
            // 
            // horizonalSel
            // 
            this.horizonalSel.ActiveItem = false;
            this.horizonalSel.AutoSize = false;
            this.horizonalSel.HasAssociatedTable = false;
            this.horizonalSel.IsRadio = true;
            this.horizonalSel.Name = "horizonalSel";
            this.horizonalSel.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.horizonalSel.ParamLabel = "Horizontal";
            this.horizonalSel.RadioGroupName = "outputMode";
            this.horizonalSel.RadioSelected = false;
            this.horizonalSel.Rollover = false;
            this.horizonalSel.ShowChecked = false;
            this.horizonalSel.ShowHasSubMenu = false;
            this.horizonalSel.Size = new System.Drawing.Size(198, 58);
            this.horizonalSel.SubMenuName = null;
            this.horizonalSel.TableName = null;
            this.horizonalSel.Text = "Horizontal";
            this.horizonalSel.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            this.horizonalSel.Click += new System.EventHandler(this.outputModeItem_Click);
            // 
            // horizontalSelSeparator
            // 
            this.horizontalSelSeparator.Name = "horizontalSelSeparator";
            this.horizontalSelSeparator.Size = new System.Drawing.Size(184, 6);
            // 
            // drivenPortSel
            // 
            this.drivenPortSel.ActiveItem = false;
            this.drivenPortSel.AutoSize = false;
            this.drivenPortSel.HasAssociatedTable = false;
            this.drivenPortSel.IsRadio = true;
            this.drivenPortSel.Name = "drivenPortSel";
            this.drivenPortSel.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.drivenPortSel.ParamLabel = "Driven Port";
            this.drivenPortSel.RadioGroupName = "outputMode";
            this.drivenPortSel.RadioSelected = false;
            this.drivenPortSel.Rollover = false;
            this.drivenPortSel.ShowChecked = false;
            this.drivenPortSel.ShowHasSubMenu = false;
            this.drivenPortSel.Size = new System.Drawing.Size(198, 58);
            this.drivenPortSel.SubMenuName = null;
            this.drivenPortSel.TableName = null;
            this.drivenPortSel.Text = "Driven Port";
            this.drivenPortSel.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            this.drivenPortSel.Click += new System.EventHandler(this.outputModeItem_Click);
            // 
            // drivenPortSelSeparator
            // 
            this.drivenPortSelSeparator.Name = "drivenPortSelSeparator";
            this.drivenPortSelSeparator.Size = new System.Drawing.Size(184, 6);
            // 
            // TTLoutputSel
            // 
            this.TTLoutputSel.ActiveItem = false;
            this.TTLoutputSel.AutoSize = false;
            this.TTLoutputSel.HasAssociatedTable = false;
            this.TTLoutputSel.IsRadio = true;
            this.TTLoutputSel.Name = "TTLoutputSel";
            this.TTLoutputSel.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.TTLoutputSel.ParamLabel = "TTL Output";
            this.TTLoutputSel.RadioGroupName = "outputMode";
            this.TTLoutputSel.RadioSelected = true;
            this.TTLoutputSel.Rollover = false;
            this.TTLoutputSel.ShowChecked = false;
            this.TTLoutputSel.ShowHasSubMenu = false;
            this.TTLoutputSel.Size = new System.Drawing.Size(198, 58);
            this.TTLoutputSel.SubMenuName = null;
            this.TTLoutputSel.TableName = null;
            this.TTLoutputSel.Text = "TTL Output";
            this.TTLoutputSel.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            this.TTLoutputSel.Click += new System.EventHandler(this.outputModeItem_Click);
            // 
            // TTLoutputSelSeparator
            // 
            this.TTLoutputSelSeparator.Name = "TTLoutputSelSeparator";
            this.TTLoutputSelSeparator.Size = new System.Drawing.Size(184, 6);
            // 
            // outputModeGroupSeparator
            // 
            this.outputModeGroupSeparator.LineColor = System.Drawing.Color.DarkBlue;
            this.outputModeGroupSeparator.Name = "outputModeGroupSeparator";
            this.outputModeGroupSeparator.Size = new System.Drawing.Size(184, 6);
            // 
            // outputModeLabel
            // 
            this.outputModeLabel.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.outputModeLabel.ForeColor = System.Drawing.Color.Blue;
            this.outputModeLabel.Name = "outputModeLabel";
            this.outputModeLabel.Size = new System.Drawing.Size(184, 19);
            this.outputModeLabel.Text = "----Output Mode----";
            // 
            // outputModeSeparator
            // 
            this.outputModeSeparator.Name = "outputModeSeparator";
            this.outputModeSeparator.Size = new System.Drawing.Size(184, 6);
            // 
            // editOutputModeFunc
            // 
            this.editOutputModeFunc.ActiveItem = false;
            this.editOutputModeFunc.AutoSize = false;
            this.editOutputModeFunc.HasAssociatedTable = false;
            this.editOutputModeFunc.Name = "editOutputModeFunc";
            this.editOutputModeFunc.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.editOutputModeFunc.ParamLabel = "Edit Output Mode";
            this.editOutputModeFunc.RadioGroupName = null;
            this.editOutputModeFunc.RadioSelected = false;
            this.editOutputModeFunc.Rollover = false;
            this.editOutputModeFunc.ShowChecked = false;
            this.editOutputModeFunc.ShowHasSubMenu = false;
            this.editOutputModeFunc.Size = new System.Drawing.Size(198, 58);
            this.editOutputModeFunc.SubMenuName = null;
            this.editOutputModeFunc.TableName = null;
            this.editOutputModeFunc.Text = "Edit Output Mode";
            this.editOutputModeFunc.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            this.editOutputModeFunc.Click += new System.EventHandler(this.editOutputModeFunc_Click);
            // 
            // editOutputModeSeparator
            // 
            this.editOutputModeSeparator.Name = "editOutputModeSeparator";
            this.editOutputModeSeparator.Size = new System.Drawing.Size(184, 6);
            // 
            // SystemRearPanelMenu
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.Name = "SystemRearPanelMenu";
            this.Size = new System.Drawing.Size(188, 638);
            this.Title = "Rear Panel Out.";
            this.rMenuStrip.ResumeLayout(false);
            this.scrollablePanel1.ResumeLayout(false);
            this.scrollablePanel1.PerformLayout();
            this.ResumeLayout(false);

        }
    }
}
