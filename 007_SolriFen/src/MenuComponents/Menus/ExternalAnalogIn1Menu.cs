/*
 * Keeps a two-way toggle item in step with the driving port of the active trace's external analog
 * input 1, and writes the user's choice back to it. SubscribeEvents gets ExternalAnalog1 from the
 * active trace, hooks its driving-port event and then reads the current port. Port1 maps to
 * Selection1 and any other port to Selection2, and the click handler maps the other way.
 */
using System;
using System.Windows.Forms;

using AC_MiddleTierPublic;
using AC_MiddleTierPublic.VNAException;
using static AC_MiddleTierPublic.MTEnum;
using SolriFen.TablesDialogsComponents.Tables;

using GUIEnum = SolriFen.GUIEnum;

namespace SolriFen.MenuComponents.Menus
{
	/// <summary>
	/// Menu for selecting the driving port of external analog input 1.
	/// </summary>
	public class ExternalAnalogIn1Menu : SolriFen.MenuComponents.BaseMenuControl
    {
        /// <summary>
        /// Last port shown on the toggle; the event handler compares against it to skip updates
        /// that change nothing.
        /// </summary>
        private PortNumberEnum drivingPort;
        private IResponse extAnalogIn;


        private ToggleRMenuItem drivingPortTO;

        public ExternalAnalogIn1Menu()
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();
        }

        protected override void updateLocalVariables()
        {
            // Any port other than Port1, such as Port2, shows as Selection2.
            drivingPort = ((IResponseSetting)extAnalogIn).DrivingPort;
            if (drivingPort == PortNumberEnum.Port1)
                drivingPortTO.ToggleValue = GUIEnum.ToggleSel.Selection1;
            else
                drivingPortTO.ToggleValue = GUIEnum.ToggleSel.Selection2;
            base.updateLocalVariables();
        }

        protected override void SubscribeEvents(bool subscribe)
        {
            base.SubscribeEvents(subscribe);
            // Fetched again on unsubscribe as well. Removing a new delegate for the same method
            // and instance detaches the handler added earlier, provided the active trace still
            // returns the same object.
            extAnalogIn = ActiveTrace.ExternalAnalog1; 

            if (subscribe)
            {
                extAnalogIn.ResponseDrivingPortEvent += new EventHandler(extAnalogIn_ResponseDrivingPortEvent);
                
                // The handler is hooked before the current port is read, so the toggle starts from
                // the live value.
                updateLocalVariables();
            }
            else // Unsubscribe
            {
                extAnalogIn.ResponseDrivingPortEvent -= new EventHandler(extAnalogIn_ResponseDrivingPortEvent);
            }
        }

        private void extAnalogIn_ResponseDrivingPortEvent(object sender, System.EventArgs e)
        {
            // The handler assumes the event always carries OneParamEventArg<PortNumberEnum>; any
            // other argument type throws here.
            OneParamEventArg<PortNumberEnum> arg = (OneParamEventArg<PortNumberEnum>)e;
            // An event repeating the port already shown, for example Port2 after a click chose
            // Port2, leaves the toggle unchanged.
            if (drivingPort != arg.Arg1)
            {
                drivingPort = arg.Arg1;

                if (drivingPort == PortNumberEnum.Port1)
                    drivingPortTO.ToggleValue = GUIEnum.ToggleSel.Selection1;
                else
                    drivingPortTO.ToggleValue = GUIEnum.ToggleSel.Selection2;
			}
        }

        private void drivingPortTO_Click(object sender, EventArgs e)
        {			
			try
			{
	            // Selection2 sets Port2 and every other value sets Port1. Errors are only written
	            // to the console, and SendCommit is set in finally either way.
	            ToggleRMenuItem tmp = (ToggleRMenuItem)sender;
	            GUIEnum.ToggleSel toggeledVal = tmp.ToggleValue;      
	
	            if (toggeledVal == GUIEnum.ToggleSel.Selection2)
                    ((IResponseSetting)extAnalogIn).DrivingPort = PortNumberEnum.Port2;
	            else
                    ((IResponseSetting)extAnalogIn).DrivingPort = PortNumberEnum.Port1;
	        }
	        catch (Exception ey)
	        {
		        System.Console.WriteLine(ey.Message);
	        }
	        finally
	        {
		        SendCommit = true;
	        }
        }
        
        #region Component Designer generated code
        /// <summary> 
        /// Required designer variable.
        /// </summary>
		private System.ComponentModel.IContainer components = null;

        #region Overrides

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
        #endregion
        #region Component Designer generated code
        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.drivingPortTO = new SolriFen.MenuComponents.ToggleRMenuItem();
            this.drivingPortTOSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.rMenuStrip.SuspendLayout();
            this.scrollablePanel1.SuspendLayout();
            this.SuspendLayout();
//
// rMenuStrip
//
            this.rMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.drivingPortTO,
            this.drivingPortTOSeparator});
            this.rMenuStrip.Size = new System.Drawing.Size(198, 69);
//
// menuTitleStrip
//
            this.menuTitleStrip.MenuTitle = "Ext. Analog In 1";
            this.menuTitleStrip.Size = new System.Drawing.Size(198, 41);
//
// scrollablePanel1
//
            this.scrollablePanel1.Size = new System.Drawing.Size(198, 602);
//
// menuReturnStrip1
//
            this.menuReturnStrip1.Size = new System.Drawing.Size(198, 32);
//
// drivingPortTO
//
            this.drivingPortTO.ActiveItem = false;
            this.drivingPortTO.AutoSize = false;
            this.drivingPortTO.HasAssociatedTable = false;
            this.drivingPortTO.Name = "drivingPortTO";
            this.drivingPortTO.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.drivingPortTO.ParamLabel = "Driver Port";
            this.drivingPortTO.RadioGroupName = null;
            this.drivingPortTO.RadioSelected = false;
            this.drivingPortTO.Rollover = false;
            this.drivingPortTO.ShowChecked = false;
            this.drivingPortTO.ShowHasSubMenu = false;
            this.drivingPortTO.Size = new System.Drawing.Size(198, 58);
            this.drivingPortTO.SubMenuName = null;
            this.drivingPortTO.TableName = null;
            this.drivingPortTO.Text = "Driver Port";
            this.drivingPortTO.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            this.drivingPortTO.ToggleSel1 = "Port 1";
            this.drivingPortTO.ToggleSel2 = "Port 2";
            this.drivingPortTO.ToggleType = GUIEnum.ToggleType.DrivingPort;
            this.drivingPortTO.ToggleValue = SolriFen.GUIEnum.ToggleSel.Selection1;
            this.drivingPortTO.Click += new System.EventHandler(this.drivingPortTO_Click);
//
// drivingPortTOSeparator
//
            this.drivingPortTOSeparator.Name = "drivingPortTOSeparator";
            this.drivingPortTOSeparator.Size = new System.Drawing.Size(196, 6);
//
// ExternalAnalogIn1Menu
//
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.MenuName = "ExternalAnalogIn1Menu";
            this.Name = "ExternalAnalogIn1Menu";
            this.Size = new System.Drawing.Size(200, 678);
            this.Title = "Ext. Analog In 1";
            this.rMenuStrip.ResumeLayout(false);
            this.scrollablePanel1.ResumeLayout(false);
            this.scrollablePanel1.PerformLayout();
            this.ResumeLayout(false);

		}
        private ToolStripSeparator drivingPortTOSeparator;
		#endregion
        #endregion
    }
}
