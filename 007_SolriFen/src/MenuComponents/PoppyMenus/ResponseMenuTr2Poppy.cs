/*
 * Shows the transmission response as up to 16 radio items, one per receiver port, for the active
 * trace's driving port. InitializeComponent builds every item hidden. updateLocalVariables shows
 * the ports set in the active channel's receiver-port bit field, except the driving port, labels
 * them and marks the stored receiver port. A click parses the label back into a zero-based
 * receiver port. Event wiring acts only when GetCorrectResponseMenu picks this menu.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Text.RegularExpressions;

using SolriFen.MenuComponents.Menus;

using SolriFen.Events;

using AC_MiddleTierPublic;
using AC_MiddleTierPublic.VNAException;
using static AC_MiddleTierPublic.MTEnum;

namespace SolriFen.MenuComponents.PoppyMenus {
	/// <summary>
	/// Summary description for ResponseMenuTr2.
	/// </summary>
	public class ResponseMenuTr2Poppy : ResponseMenuTr2 {

        /// <summary>
        /// Bits 0 to 15 of the 16-bit receiver-port field map to items 0 to 15.
        /// </summary>
        private const int MAX_NUM_SEL = 16;
        private SubRMenuItem[] sXYSel = null;
        private ToolStripSeparator[] sXYSelSeparator = null;
		
		public ResponseMenuTr2Poppy() {
		}

        /// <summary>
        /// The index is zero-based and must be below MAX_NUM_SEL.
        /// </summary>
        private void SetResponse(uint rcvrPort) {
            this.sXYSel[rcvrPort].ActiveItem = true;
        }		
		
		
		/// <summary>
		/// Example: driving port 0 gives the pattern "1$". The label "S21" loses its S to become
		/// "21", and dropping the trailing 1 leaves "2", so the stored port becomes 1. Errors only
		/// reach the console, and SendCommit is set either way.
		/// </summary>
		protected override void HandleSubClick(BaseRMenuItem item) {
			try {
				string paramLabel = item.ParamLabel;
				
				// The driving port is the last part of the label.
				string driver = (ActiveTrace.SXY.DrivingPort + 1).ToString() + "$";
				
				// remove the leading S
				string strTemp = paramLabel.Replace("S", "");
				
				// remove the trailing driving port to get the receiver port
				string receiverPort = Regex.Replace(strTemp, driver, "");

				ActiveTrace.SXY.ReceiverPort = Convert.ToUInt32(receiverPort) - 1;
			}
			catch(Exception ex) {
				System.Console.WriteLine(ex.Message);
			}
			finally {
				SendCommit = true;
			}
		}

        protected override void updateLocalVariables() {

            base.updateLocalVariables();

            ushort rcvrPortBitField = this.SystemControl.ChannelCollection.ActiveChannel.ReceiverPortsBitField;
            // Example: field 0b1111 with driving port 1 clears bit 1, leaving 0b1101, so items 0,
            // 2 and 3 show as S12, S32 and S42.
            ushort bitfieldStep = Convert.ToUInt16(1 << (int)ActiveTrace.SXY.DrivingPort);
			
			// Because no S11 or S22 for single port CW.
			rcvrPortBitField &= (ushort)~(bitfieldStep);
			uint fromFile = Convert.ToUInt32(ActiveTrace.SXY.ReceiverPort);

            for(int i = 0;i<MAX_NUM_SEL;i++) {

                bitfieldStep = Convert.ToUInt16(1 << i);
                bool visible = !((rcvrPortBitField & bitfieldStep) == 0);

                this.sXYSel[i].Visible = visible;
                this.sXYSelSeparator[i].Visible = visible;

                if(visible) {
					// A stored receiver port of 255 is replaced once, by the first visible index,
					// so that item is marked.
					if (fromFile == 255)
						fromFile = Convert.ToUInt32(i);
                    sXYSel[i].ParamLabel = "S" + Convert.ToString(i+1) + Convert.ToString(ActiveTrace.SXY.DrivingPort + 1);
                }
            }			

            
			// If no port is visible and the value is still 255, no item is marked.
			if (fromFile != 255)
				SetResponse(fromFile);
        }

        /// <summary>
        /// Only a transmission response with differing driving and receiver ports maps to
        /// ResponseMenuTr2; everything else maps to ResponseMenuTr.
        /// </summary>
        protected override string GetCorrectResponseMenu(ResponseEnum tmp) {
            string correctMenu = "";
            switch (tmp) {
                case ResponseEnum.TRANSMISSION_SXY:
                    if (ActiveTrace.SXY.DrivingPort == ActiveTrace.SXY.ReceiverPort)
                        correctMenu = "ResponseMenuTr";
                    else
                        correctMenu = "ResponseMenuTr2";
                    break;
                default:
                    correctMenu = "ResponseMenuTr";
                    break;
            }
            return correctMenu;
        }

        protected override void UnsubscribeIfNeeded() {
			if (subscribeEvent) {
	            response.ResponseReceiverPortEvent -= 
	                new System.EventHandler(response_ReceiverPortEvent);
			}
		}

		
		/// <summary>
		///		Method for subscribing and unsubscribing to central
		///		component events.
		/// </summary>		
		/// <param name="subscribe">True if subscribing to events, 
		///			false if unsubscribing from events.</param>
		protected override void SubscribeEvents(bool subscribe)	{
			base.SubscribeEvents(subscribe);
            // The receiver-port handler is added only when the active response needs this menu.
            if (subscribe) {
                // Bind the dialog to receive events it is interested in receiving.	
                string checkMenu = GetCorrectResponseMenu(ActiveTrace.Response.ParamName);
                if (checkMenu.CompareTo("ResponseMenuTr2") == 0) {
                    response.ResponseReceiverPortEvent += 
                        new System.EventHandler(response_ReceiverPortEvent);
                }
            }
		}
		
		/// <summary>
		///     Handles the ResponseEvent generated by the Trace class.    
		/// </summary>
		/// <param name="sender">The source of the event.</param>
		/// <param name="e"> Event Arguments containing the event data.</param>
        protected override void ActiveTrace_ResponseEvent(object sender, ThreeParamEventArgs<ResponseEnum> e) {

            // A transmission response is rechecked even when unchanged, because its ports may have
            // changed.
            if ((this.responseEnum != e.ParamValue) || (e.ParamValue == ResponseEnum.TRANSMISSION_SXY)) {
                this.responseEnum = e.ParamValue;
                string checkMenu = GetCorrectResponseMenu(e.ParamValue);
                if (checkMenu.CompareTo("ResponseMenuTr2") == 0)
                    SetResponse(ActiveTrace.SXY.ReceiverPort);
            }
        }
		
		
		private void response_ReceiverPortEvent(object sender, EventArgs e) {
			SetResponse(ActiveTrace.Response.ReceiverPort);
		}		

        /// <summary>
        /// Items start hidden with placeholder labels until updateLocalVariables shows and relabels
        /// them; the shared radio group name makes them a single selection.
        /// </summary>
        protected override void InitializeComponent() {
            base.InitializeComponent();

            this.sXYSel = new SubRMenuItem[MAX_NUM_SEL];
            this.sXYSelSeparator = new ToolStripSeparator[MAX_NUM_SEL];
            for (int ii = 0; ii < MAX_NUM_SEL; ii++) {
                this.sXYSel[ii] = new SubRMenuItem();
                this.sXYSelSeparator[ii] = new ToolStripSeparator();
            }

            this.rMenuStrip.SuspendLayout();
            this.scrollablePanel1.SuspendLayout();
            this.SuspendLayout();

            this.menuTitleStrip.MenuTitle = "Transmission";
            this.menuTitleStrip.Size = new Size(182, 41);
            
            this.rMenuStrip.Items.Clear();
            for (int ii = 0; ii < MAX_NUM_SEL; ii++) {
                this.rMenuStrip.Items.AddRange(new ToolStripItem[] { sXYSel[ii],
                                                              sXYSelSeparator[ii] });
            }

            this.rMenuStrip.Size = new Size(165, 806);
            this.menuReturnStrip1.Size = new Size(182, 32);
            
            this.scrollablePanel1.Size = new Size(182, 558);
            
            for (int ii = 0; ii < MAX_NUM_SEL; ii++) {
                // 
                // sXYSel
                // 
                this.sXYSel[ii].ActiveItem = false;
                this.sXYSel[ii].AutoSize = false;
                this.sXYSel[ii].HasAssociatedTable = false;
                this.sXYSel[ii].IsRadio = true;
                this.sXYSel[ii].Name = "sXYSel[" + ii.ToString() + "]";
                this.sXYSel[ii].Overflow = ToolStripItemOverflow.Never;
                this.sXYSel[ii].ParamLabel = ii.ToString();
                this.sXYSel[ii].RadioGroupName = "sparamGrp";
                this.sXYSel[ii].RadioSelected = false;
                this.sXYSel[ii].Rollover = false;
                this.sXYSel[ii].ShowChecked = false;
                this.sXYSel[ii].ShowHasSubMenu = false;
                this.sXYSel[ii].ShowRadio = true;
                this.sXYSel[ii].Size = new System.Drawing.Size(198, 58);
                this.sXYSel[ii].SubMenuName = null;
                this.sXYSel[ii].TableName = null;
                this.sXYSel[ii].Text = "SXY";
                this.sXYSel[ii].TextDirection = ToolStripTextDirection.Horizontal;
                this.sXYSel[ii].Visible = false;
                // 
                // sXYSelSeparator
                // 
                this.sXYSelSeparator[ii].Name = "sXYSelSeparator[" + ii.ToString() + "]";
                this.sXYSelSeparator[ii].Size = new System.Drawing.Size(163, 6);
            }

            // 
            // ResponseMenuTr2Poppy
            // 
            this.MenuName = "ResponseMenuTr2Poppy";
            this.Name = "ResponseMenuTr2Poppy";
            this.Size = new System.Drawing.Size(184, 634);
            this.Title = "Transmission";
            

            this.rMenuStrip.ResumeLayout(false);
            this.scrollablePanel1.ResumeLayout(false);
            this.scrollablePanel1.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
