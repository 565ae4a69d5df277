/*
 * Two menu panels built on BaseMenuControl. NetworkInterfaceMenu, when subscribed, picks one
 * non-loopback interface that has an IPv4-looking address. It fills read-only items with that
 * interface's IP address, subnet mask, hardware address and default gateway. Its TCP port item is
 * kept in step with SystemControl.NetworkSetup in both directions: the configuration's change
 * event updates the display, and edits are written back. RemoteLanguageSelectionMenu maps three
 * radio items to RemoteLanguageSel values on SystemControl.GpibSetup, writing the value on click
 * and redrawing from the setup's change event. m_iNetworkConfiguration is only assigned in
 * updateMenuItems, so the port edit and Leave handlers rely on SubscribeEvents(true) having run
 * first.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Imaging;
using System.Windows.Forms;
using AC_MiddleTier;
using SolriFen.Events;

using System.Text.RegularExpressions;
using System.Management;
using SolriFen;

using Network = System.Net.NetworkInformation;


namespace SolriFen.MenuComponents.Menus
{
    public class NetworkInterfaceMenu : BaseMenuControl
    {

        #region private member variables
        /// <summary>
        /// Fetched lazily from SystemControl.NetworkSetup on the first subscribe and kept for the
        /// life of the control; null until then.
        /// </summary>
        private AC_MiddleTierPublic.INetworkConfiguration m_iNetworkConfiguration;
        #endregion


        #region rMenuStrip variables
        private SelectionRMenuItem IPAddressSel;
        private System.Windows.Forms.ToolStripSeparator IPAddressSelSeparator;
        private SelectionRMenuItem hardwareAddressSel;
        private System.Windows.Forms.ToolStripSeparator hardwareAddressSelSeparator;
        private SelectionRMenuItem subnetMaskSel;
        private System.Windows.Forms.ToolStripSeparator subnetMaskSelSeparator;
        private SelectionRMenuItem defaultGateWaySel;
        private System.Windows.Forms.ToolStripSeparator defaultGatewaySelSeparator;
        private GroupSeparator ethernetGroupSeparator;
        private NumericRMenuItem TCPPortNumSel;
        private System.Windows.Forms.ToolStripSeparator TCPPortNumSelSeparator;
        private GroupSeparator TCPGroupSeparator;
        private SubRMenuItem networkConnectionFunc;
        private System.Windows.Forms.ToolStripSeparator networkConnectionFuncSeparator;
        #endregion
		
		// Required designer variable.
		private System.ComponentModel.IContainer components = null;
		
		public NetworkInterfaceMenu()
		{
			// This call is required by the Windows Form Designer.
			InitializeComponent();

            // Replaces the single-line "Ntwk Connections" label set in InitializeComponent with a
            // two-line label.
            networkConnectionFunc.ParamLabel = "Network" + Environment.NewLine + "Connections";

		}

        #region event subscribe method
        protected override void SubscribeEvents(bool subscribe)
        {
             base.SubscribeEvents(subscribe);

            if (subscribe)
            {
                // Every subscribe re-reads the port and the operating system's network state, so
                // the values shown are refreshed each time the menu is shown; unsubscribing does
                // nothing here.
                updateMenuItems();
            }
            else
            {
            }
        }
        #endregion


        #region public methods
        /// <summary>
        /// Scans all adapters for an IPv4 unicast entry equal to address and returns that entry's
        /// mask. Only the first match counts.
        /// </summary>
        public static System.Net.IPAddress GetSubnetMask(System.Net.IPAddress address)
        {
            foreach (Network.NetworkInterface adapter in Network.NetworkInterface.GetAllNetworkInterfaces())
            {
                foreach (Network.UnicastIPAddressInformation unicastIPAddressInformation in adapter.GetIPProperties().UnicastAddresses)
                {
                    if (unicastIPAddressInformation.Address.AddressFamily == System.Net.Sockets.AddressFamily.InterNetwork)
                    {
                        if (address.Equals(unicastIPAddressInformation.Address))
                        {
                            return unicastIPAddressInformation.IPv4Mask;
                        }
                    }
                }
            }

            byte[] maskBytes = { 255, 255, 0, 0 };
            return new System.Net.IPAddress(maskBytes);
        }
        #endregion

        #region private methods
        private void updateMenuItems()
        {
            // The port handler is attached each time the menu is shown, once only.
            // NetworkInterfaceMenu_Leave detaches it.
            if (null == m_iNetworkConfiguration)
            {
                m_iNetworkConfiguration = SystemControl.NetworkSetup;
            }
            // Removing before adding keeps at most one copy of this handler attached, however many
            // times the menu is shown; removing a handler that is not attached is harmless.
            m_iNetworkConfiguration.TCPPortChangedEvent -= new EventHandler<AC_MiddleTierPublic.OneParamEventArg<int>>(m_iNetworkConfiguration_TCPPortChangedEvent);
            m_iNetworkConfiguration.TCPPortChangedEvent += new EventHandler<AC_MiddleTierPublic.OneParamEventArg<int>>(m_iNetworkConfiguration_TCPPortChangedEvent);

            // Asks the configuration to refresh its port, which is expected to come back through
            // TCPPortChangedEvent into the TCP port item.
            m_iNetworkConfiguration.UpdateTCPPort();

            try
            {
                // May return null when no interface qualifies; the GetIPProperties call below then
                // throws and control goes to the catch, which shows the network error box.
                Network.NetworkInterface networkInterface = GetNetworkInterface();
                // Matches four dot-separated groups of one to three digits. The length check below
                // requires the match to cover the whole string, so IPv6 text such as "fe80::1" is
                // rejected.
                string patternIP = "([0-9]{1,3}\\.){3}[0-9]{1,3}";
                Regex reIP = new Regex(patternIP);
                Match matchIP;
                string IPAddress = "";
                Network.UnicastIPAddressInformation uniCastAddInfo = null;


                // get Ip address
                foreach (Network.UnicastIPAddressInformation addInfo in networkInterface.GetIPProperties().UnicastAddresses)
                {
                    IPAddress = addInfo.Address.ToString();
                    matchIP = reIP.Match(IPAddress);
                    // There is no break, so the last IPv4-looking address of the interface wins.
                    // If none qualifies, uniCastAddInfo stays null and the next line throws into
                    // the catch.
                    if (matchIP.Groups[0].Value.Length == IPAddress.Length && IPAddress.Length != 0)
                        uniCastAddInfo = addInfo;
                }

                    

                IPAddressSel.Selection = uniCastAddInfo.Address.ToString();

                // get Subnet mask
                subnetMaskSel.Selection = uniCastAddInfo.IPv4Mask.ToString();

                

                // get MAC address
                byte[] mac = GetNetworkInterface().GetPhysicalAddress().GetAddressBytes();
                // Builds dash-separated uppercase hex. For six bytes 00 1A 2B 3C 4D 5E the loop
                // gives "00-1A-2B-3C-4D-5E-", because the dash is added for indexes 0 through 5,
                // and the Trim below removes the last one. Bytes at index 6 and above get no dash.
                string macAddress = "";
                for( int ix = 0; ix < mac.Length; ix++)
                {
                    macAddress += mac[ix].ToString("X2");
                    if( ix < 6)
                        macAddress += "-";
                }
                //remove trailing dash
                macAddress = macAddress.Trim('-');
                hardwareAddressSel.Selection = macAddress;

                // GetNetworkInterface is called again for each use and re-scans the adapters
                // rather than reusing networkInterface.
                if (GetNetworkInterface().GetIPProperties().GatewayAddresses.Count > 0)
                    defaultGateWaySel.Selection = GetNetworkInterface().GetIPProperties().GatewayAddresses[0].Address.ToString();
                else
                {
                    // WMI fallback when .NET reports no gateway. It takes the first IP-enabled
                    // adapter with a non-empty DefaultIPGateway, which need not be the interface
                    // chosen above. If none has one, the gateway item keeps its previous text.
                    ManagementClass objMC = new ManagementClass("Win32_NetworkAdapterConfiguration");
                    ManagementObjectCollection objMOC = objMC.GetInstances();

                    foreach (ManagementObject objMO in objMOC)
                    {
                        if (!(bool)objMO["ipEnabled"])
                            continue;

                        // Get the gateway
                        string[] DefaultGateway = (string[])objMO["DefaultIPGateway"];
                        if (DefaultGateway != null && DefaultGateway.Length > 0)
                        {
                            defaultGateWaySel.Selection = DefaultGateway[0];
                            break;
                        }
                    }

                }
            }
            catch (Exception ex)
            {
                // Any failure in the steps above ends the refresh at that point; items already
                // filled keep their new text and the rest keep their old text.
                MessageBox.Show(this, "Network not found or error in accessing the network address.  Please check network cable.", "Network Error", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                WriteErrorToEventLog("One or more of the network interface configurations are not correct. Please check your connections and make sure they are good. " + ex.Message);
            }
        }

        /// <summary>
        /// Raised by the network configuration with the new port in Arg1; errors from setting the
        /// item are logged, not shown.
        /// </summary>
        void m_iNetworkConfiguration_TCPPortChangedEvent(object sender, AC_MiddleTierPublic.OneParamEventArg<int> e)
        {
            try
            {
                TCPPortNumSel.NumericVal = e.Arg1;
            }
            catch (Exception exception)
            {
                WriteErrorToEventLog(exception);
            }
        }

        private Network.NetworkInterface GetNetworkInterface()
        {
            Network.NetworkInterface networkInterface = null;
            string patternIP = "([0-9]{1,3}\\.){3}[0-9]{1,3}";
            Regex reIP = new Regex(patternIP);
            Match matchIP;

            int ix = 3;
            bool bGetNetIntf = false;
            bool bValidIP;
            while (!bGetNetIntf && ix >= 0)
            {
                try
                {
                    // With fewer than ix + 1 interfaces this index throws; the catch swallows it
                    // and the finally moves on to the next lower index.
                    networkInterface = Network.NetworkInterface.GetAllNetworkInterfaces()[ix];

                    string IPAddress;
                    foreach (Network.UnicastIPAddressInformation addInfo in networkInterface.GetIPProperties().UnicastAddresses)
                    {
                        IPAddress = addInfo.Address.ToString();
                        matchIP = reIP.Match(IPAddress);
                        if (matchIP.Groups[0].Value.Length == IPAddress.Length && IPAddress.Length != 0)
                            bValidIP = true;
                        else
                            bValidIP = false;

                        // bGetNetIntf is never reset inside the loop, so a single qualifying
                        // address is enough to keep this interface.
                        if (bValidIP && matchIP.Groups[0].Value != "127.0.0.1" && networkInterface.NetworkInterfaceType != Network.NetworkInterfaceType.Loopback)
                            bGetNetIntf = true;
                    }
                }
                catch (Exception )
                {
                     // do nothing with this exception
                }
                finally
                {
                    // Runs after success, failure and exception alike, so ix always moves down
                    // unless an interface was accepted, which bounds the loop to four tries.
                    if(!bGetNetIntf)
                    {
                        networkInterface = null;
                        ix--;
                    }
                }                
            }


            return networkInterface;
        }

        #endregion

        #region event handlers

        /// <summary>
        /// Handles edits to the TCP port item. In InitializeComponent that item is limited to 5001
        /// through 10001 in steps of 1.
        /// </summary>
        private void numPointSelection_NumericValueChanged(object sender, EventArgs e)
        {
            try
            {
                // The cast assumes the item raises NumericItemEvent; any other EventArgs type
                // throws InvalidCastException and is logged by the general catch.
                NumericItemEvent numEvent = (NumericItemEvent)e;

                // Set the TCP Port number
                m_iNetworkConfiguration.TcpPort = Convert.ToInt32(numEvent.NumericVal);
                // Reads the port back from the configuration, so the item shows what was actually
                // stored rather than what was typed.
                TCPPortNumSel.NumericVal = m_iNetworkConfiguration.TcpPort;



            }
            catch (AC_MiddleTierPublic.VNAException.VNAArgumentException )
            {
                // A rejected port is dropped without logging, and the item keeps the typed value.
                // The finally still sets SendCommit.
                return;
            }
            catch (Exception exception)
            {
                WriteErrorToEventLog(exception);
            }
            finally
            {
                SendCommit = true;
            }
                       
        }

        private void networkConnectionFunc_Click(object sender, System.EventArgs e)
        {
            // Opens the Windows Network Connections folder through control.exe at a fixed system32
            // path.
            System.Diagnostics.Process.Start("c:\\windows\\system32\\control.exe", "netconnections");

        }

        /// <summary>
        /// Fires when focus leaves the menu. It throws NullReferenceException if the menu loses
        /// focus before any subscribe has set m_iNetworkConfiguration.
        /// </summary>
        private void NetworkInterfaceMenu_Leave(object sender, EventArgs e)
        {
            m_iNetworkConfiguration.TCPPortChangedEvent -= new EventHandler<AC_MiddleTierPublic.OneParamEventArg<int>>(m_iNetworkConfiguration_TCPPortChangedEvent);  
        }
        #endregion
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}
		
		#region Component Designer generated code
		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            this.IPAddressSel = new SelectionRMenuItem();
            this.IPAddressSelSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.hardwareAddressSel = new SelectionRMenuItem();
            this.hardwareAddressSelSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.subnetMaskSel = new SelectionRMenuItem();
            this.subnetMaskSelSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.defaultGateWaySel = new SelectionRMenuItem();
            this.defaultGatewaySelSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.ethernetGroupSeparator = new GroupSeparator();
            this.TCPPortNumSel = new NumericRMenuItem();
            this.TCPPortNumSelSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.TCPGroupSeparator = new GroupSeparator();
            this.networkConnectionFunc = new SubRMenuItem();
            this.networkConnectionFuncSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.rMenuStrip.SuspendLayout();
            this.scrollablePanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // menuTitleStrip
            // 
            this.menuTitleStrip.MenuTitle = "Network Interface";
            this.menuTitleStrip.Size = new System.Drawing.Size(207, 41);
            // 
            // rMenuStrip
            // 
            this.rMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.IPAddressSel,
            this.IPAddressSelSeparator,
            this.hardwareAddressSel,
            this.hardwareAddressSelSeparator,
            this.subnetMaskSel,
            this.subnetMaskSelSeparator,
            this.defaultGateWaySel,
            this.defaultGatewaySelSeparator,
            this.ethernetGroupSeparator,
            this.TCPPortNumSel,
            this.TCPPortNumSelSeparator,
            this.TCPGroupSeparator,
            this.networkConnectionFunc,
            this.networkConnectionFuncSeparator});
            this.rMenuStrip.Size = new System.Drawing.Size(191, 617);
            // 
            // menuReturnStrip1
            // 
            this.menuReturnStrip1.Size = new System.Drawing.Size(207, 32);
            // 
            // scrollablePanel1
            // 
            this.scrollablePanel1.Size = new System.Drawing.Size(207, 562);
            // 
            // IPAddressSel
            // 
            this.IPAddressSel.ActiveItem = false;
            this.IPAddressSel.AutoSize = false;
            this.IPAddressSel.HasAssociatedTable = false;
            this.IPAddressSel.Name = "IPAddressSel";
            this.IPAddressSel.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.IPAddressSel.ParamLabel = "IP Address";
            this.IPAddressSel.RadioGroupName = null;
            this.IPAddressSel.RadioSelected = false;
            this.IPAddressSel.Rollover = false;
            this.IPAddressSel.Selection = "";
            this.IPAddressSel.ShowChecked = false;
            this.IPAddressSel.ShowHasSubMenu = false;
            this.IPAddressSel.Size = new System.Drawing.Size(198, 58);
            this.IPAddressSel.SubMenuName = null;
            this.IPAddressSel.TableName = null;
            this.IPAddressSel.Text = "IP Address";
            this.IPAddressSel.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            // 
            // IPAddressSelSeparator
            // 
            this.IPAddressSelSeparator.Name = "IPAddressSelSeparator";
            this.IPAddressSelSeparator.Size = new System.Drawing.Size(189, 6);
            // 
            // hardwareAddressSel
            // 
            this.hardwareAddressSel.ActiveItem = false;
            this.hardwareAddressSel.AutoSize = false;
            this.hardwareAddressSel.HasAssociatedTable = false;
            this.hardwareAddressSel.Name = "hardwareAddressSel";
            this.hardwareAddressSel.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.hardwareAddressSel.ParamLabel = "Hardware Address";
            this.hardwareAddressSel.RadioGroupName = null;
            this.hardwareAddressSel.RadioSelected = false;
            this.hardwareAddressSel.Rollover = false;
            this.hardwareAddressSel.Selection = "";
            this.hardwareAddressSel.ShowChecked = false;
            this.hardwareAddressSel.ShowHasSubMenu = false;
            this.hardwareAddressSel.Size = new System.Drawing.Size(198, 58);
            this.hardwareAddressSel.SubMenuName = null;
            this.hardwareAddressSel.TableName = null;
            this.hardwareAddressSel.Text = "Hardware Address";
            this.hardwareAddressSel.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            this.hardwareAddressSel.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            // 
            // hardwareAddressSelSeparator
            // 
            this.hardwareAddressSelSeparator.Name = "hardwareAddressSelSeparator";
            this.hardwareAddressSelSeparator.Size = new System.Drawing.Size(189, 6);
            // 
            // subnetMaskSel
            // 
            this.subnetMaskSel.ActiveItem = false;
            this.subnetMaskSel.AutoSize = false;
            this.subnetMaskSel.HasAssociatedTable = false;
            this.subnetMaskSel.Name = "subnetMaskSel";
            this.subnetMaskSel.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.subnetMaskSel.ParamLabel = "Subnet Mask";
            this.subnetMaskSel.RadioGroupName = null;
            this.subnetMaskSel.RadioSelected = false;
            this.subnetMaskSel.Rollover = false;
            this.subnetMaskSel.Selection = "";
            this.subnetMaskSel.ShowChecked = false;
            this.subnetMaskSel.ShowHasSubMenu = false;
            this.subnetMaskSel.Size = new System.Drawing.Size(198, 58);
            this.subnetMaskSel.SubMenuName = null;
            this.subnetMaskSel.TableName = null;
            this.subnetMaskSel.Text = "Subnet Mask";
            this.subnetMaskSel.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            // 
            // subnetMaskSelSeparator
            // 
            this.subnetMaskSelSeparator.Name = "subnetMaskSelSeparator";
            this.subnetMaskSelSeparator.Size = new System.Drawing.Size(189, 6);
            // 
            // defaultGateWaySel
            // 
            this.defaultGateWaySel.ActiveItem = false;
            this.defaultGateWaySel.AutoSize = false;
            this.defaultGateWaySel.HasAssociatedTable = false;
            this.defaultGateWaySel.Name = "defaultGateWaySel";
            this.defaultGateWaySel.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.defaultGateWaySel.ParamLabel = "Default Gateway";
            this.defaultGateWaySel.RadioGroupName = null;
            this.defaultGateWaySel.RadioSelected = false;
            this.defaultGateWaySel.Rollover = false;
            this.defaultGateWaySel.Selection = "";
            this.defaultGateWaySel.ShowChecked = false;
            this.defaultGateWaySel.ShowHasSubMenu = false;
            this.defaultGateWaySel.Size = new System.Drawing.Size(198, 58);
            this.defaultGateWaySel.SubMenuName = null;
            this.defaultGateWaySel.TableName = null;
            this.defaultGateWaySel.Text = "Default Gateway";
            this.defaultGateWaySel.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            // 
            // defaultGatewaySelSeparator
            // 
            this.defaultGatewaySelSeparator.Name = "defaultGatewaySelSeparator";
            this.defaultGatewaySelSeparator.Size = new System.Drawing.Size(189, 6);
            // 
            // ethernetGroupSeparator
            // 
            this.ethernetGroupSeparator.LineColor = System.Drawing.Color.DarkBlue;
            this.ethernetGroupSeparator.Name = "ethernetGroupSeparator";
            this.ethernetGroupSeparator.Size = new System.Drawing.Size(189, 6);
            // 
            // TCPPortNumSel
            // 
            this.TCPPortNumSel.ActiveItem = false;
            this.TCPPortNumSel.AutoSize = false;
            this.TCPPortNumSel.DecimalPlaces = ((byte)(0));
            this.TCPPortNumSel.DecimalPlacesStr = "N0";
            this.TCPPortNumSel.DielectricVal = 1.000649D;
            this.TCPPortNumSel.DNumericVal = 5.001D;
            this.TCPPortNumSel.HasAssociatedTable = false;
            this.TCPPortNumSel.LabelTrailingString = "";
            this.TCPPortNumSel.LargeIncrement = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.TCPPortNumSel.MaximumVal = new decimal(new int[] {
            10001,
            0,
            0,
            0});
            this.TCPPortNumSel.MinimumVal = new decimal(new int[] {
            5001,
            0,
            0,
            0});
            this.TCPPortNumSel.Name = "TCPPortNumSel";
            this.TCPPortNumSel.NumericVal = new decimal(new int[] {
            5001000,
            0,
            0,
            393216});
            this.TCPPortNumSel.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.TCPPortNumSel.ParamLabel = "TCP Port Number";
            this.TCPPortNumSel.ParamLabelVal = "TCP Port Number";
            this.TCPPortNumSel.PreceedingString = "";
            this.TCPPortNumSel.RadioGroupName = null;
            this.TCPPortNumSel.RadioSelected = false;
            this.TCPPortNumSel.Rollover = false;
            this.TCPPortNumSel.ShowChecked = false;
            this.TCPPortNumSel.ShowHasSubMenu = false;
            this.TCPPortNumSel.Size = new System.Drawing.Size(198, 58);
            this.TCPPortNumSel.SmallIncrement = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.TCPPortNumSel.SubMenuName = null;
            this.TCPPortNumSel.TableName = null;
            this.TCPPortNumSel.TerminatorPrefix = AC_MiddleTierPublic.Utilities.Terminator.TerminatorPrefix.eoTSPNone;
            this.TCPPortNumSel.TerminatorType = AC_MiddleTierPublic.Utilities.Terminator.TerminatorType.None;
            this.TCPPortNumSel.Text = "TCP Port Number";
            this.TCPPortNumSel.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            this.TCPPortNumSel.TrailingString = "";
            this.TCPPortNumSel.NumericValueChanged += new System.EventHandler(this.numPointSelection_NumericValueChanged);
            // 
            // TCPPortNumSelSeparator
            // 
            this.TCPPortNumSelSeparator.Name = "TCPPortNumSelSeparator";
            this.TCPPortNumSelSeparator.Size = new System.Drawing.Size(189, 6);
            // 
            // TCPGroupSeparator
            // 
            this.TCPGroupSeparator.LineColor = System.Drawing.Color.DarkBlue;
            this.TCPGroupSeparator.Name = "TCPGroupSeparator";
            this.TCPGroupSeparator.Size = new System.Drawing.Size(189, 6);
            // 
            // networkConnectionFunc
            // 
            this.networkConnectionFunc.ActiveItem = false;
            this.networkConnectionFunc.AutoSize = false;
            this.networkConnectionFunc.HasAssociatedTable = false;
            this.networkConnectionFunc.Name = "networkConnectionFunc";
            this.networkConnectionFunc.NeedRedraw = true;
            this.networkConnectionFunc.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.networkConnectionFunc.ParamLabel = "Ntwk Connections";
            this.networkConnectionFunc.RadioGroupName = null;
            this.networkConnectionFunc.RadioSelected = false;
            this.networkConnectionFunc.Rollover = false;
            this.networkConnectionFunc.ShowChecked = false;
            this.networkConnectionFunc.ShowHasSubMenu = false;
            this.networkConnectionFunc.Size = new System.Drawing.Size(198, 58);
            this.networkConnectionFunc.SubMenuName = null;
            this.networkConnectionFunc.TableName = null;
            this.networkConnectionFunc.Text = "Ntwk Connections";
            this.networkConnectionFunc.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            this.networkConnectionFunc.Click += new System.EventHandler(this.networkConnectionFunc_Click);
            // 
            // networkConnectionFuncSeparator
            // 
            this.networkConnectionFuncSeparator.Name = "networkConnectionFuncSeparator";
            this.networkConnectionFuncSeparator.Size = new System.Drawing.Size(189, 6);
            // 
            // NetworkInterfaceMenu
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.Name = "NetworkInterfaceMenu";
            this.Size = new System.Drawing.Size(209, 638);
            this.Title = "Network Interface";
            this.Leave += new System.EventHandler(this.NetworkInterfaceMenu_Leave);
            this.rMenuStrip.ResumeLayout(false);
            this.scrollablePanel1.ResumeLayout(false);
            this.scrollablePanel1.PerformLayout();
            this.ResumeLayout(false);

		}
		#endregion
	}

    public class RemoteLanguageSelectionMenu : BaseMenuControl
    {

        #region Declarations
        #region private member variables

        private AC_MiddleTierPublic.MTEnum.RemoteLanguageSel language;

        #endregion

        #region public properties
        /// <summary>
        /// Setting the value also redraws the radio items through updateLanguage, so callers never
        /// update the items directly.
        /// </summary>
        private AC_MiddleTierPublic.MTEnum.RemoteLanguageSel Language
        {
            get
            {
                return language;
            }
            set
            {
                language = value;
                updateLanguage(language);
            }
        }
        #endregion

        #region rMenuStrip variables
        private SubRMenuItem nativeSel;
        private System.Windows.Forms.ToolStripSeparator nativeSelSeparator;
        private SubRMenuItem lightningSel;
        private System.Windows.Forms.ToolStripSeparator lightningSelSeparator;
        private SubRMenuItem HP8510Sel;
        private System.Windows.Forms.ToolStripSeparator HP8510SelSeparator;
        #endregion

        #endregion
		
		// Required designer variable.
		private System.ComponentModel.IContainer components = null;
		
		public RemoteLanguageSelectionMenu()
		{
			// This call is required by the Windows Form Designer.
			InitializeComponent();

            
        }

        /// <summary>
        /// Marks only the item that matches lang as active and does not clear the others; a value
        /// outside the three cases changes nothing.
        /// </summary>
        private void updateLanguage(AC_MiddleTierPublic.MTEnum.RemoteLanguageSel lang)
        {
            switch (lang)
            {
                case AC_MiddleTierPublic.MTEnum.RemoteLanguageSel.NATIVE:
                    nativeSel.ActiveItem = true;
                    break;
                case AC_MiddleTierPublic.MTEnum.RemoteLanguageSel.LIGHTNING:
                    lightningSel.ActiveItem = true;
                    break;
                case AC_MiddleTierPublic.MTEnum.RemoteLanguageSel.HP8510:
                    HP8510Sel.ActiveItem = true;
                    break;
            }
        }

        #region event delegates
        /// <summary>
        /// Radio SubRMenuItems are handled here, and every other item goes to the base class. An
        /// item name outside the three cases keeps the NATIVE default.
        /// </summary>
        protected override void HandleSubClick(BaseRMenuItem item)
        {
            // handle radio button
            if (item is SubRMenuItem && item.IsRadio)
            {
                try
                {
                    AC_MiddleTierPublic.MTEnum.RemoteLanguageSel sel = AC_MiddleTierPublic.MTEnum.RemoteLanguageSel.NATIVE;

                    string name = item.Name;
                    switch (name)
                    {
                        case "nativeSel":
                            sel = AC_MiddleTierPublic.MTEnum.RemoteLanguageSel.NATIVE;
                            break;
                        case "lightningSel":
                            sel = AC_MiddleTierPublic.MTEnum.RemoteLanguageSel.LIGHTNING;
                            break;
                        case "HP8510Sel":
                            sel = AC_MiddleTierPublic.MTEnum.RemoteLanguageSel.HP8510;
                            break;
                    }

                        // Set the system language
                        SystemControl.GpibSetup.Language = sel;

                }
                catch (Exception oException)
                {
                    Console.WriteLine(oException.Message);
                    // The exception propagates to the caller only after the finally has already
                    // committed and navigated back.
                    throw oException;
                }
                finally
                {
                    // Runs on success and on failure, so any radio click ends with a commit and a
                    // return to the previous menu.
                    SendCommit = true;
                    ReturnToPrevMenu();
                }
            }
            else
                base.HandleSubClick(item);
        }
        #endregion event delegates
        #region protected and inherit methods

        /// <summary>
        /// Reads the current language from GpibSetup before the base refresh; through the Language
        /// setter this also marks the matching radio item.
        /// </summary>
        protected override void updateLocalVariables()
        {
            this.Language = SystemControl.GpibSetup.Language;
            base.updateLocalVariables();
        }

        #endregion

        #region event sink subscription methods
        protected override void SubscribeEvents(bool subscribe)
        {
            // Susbcribe to GPIB Setup Events
            base.SubscribeEvents(subscribe);

            if (subscribe)
            {
                // The handler is attached before updateLocalVariables reads the language, so a
                // change raised after that read still reaches the menu.
                SystemControl.GpibSetup.RemoteLanguageSelectionChangeEvent += new EventHandler<AC_MiddleTierPublic.OneParamEventArg<AC_MiddleTierPublic.MTEnum.RemoteLanguageSel>>(GpibSetup_RemoteLanguageSelectionChangeEvent);
                updateLocalVariables();
            }
            else
            {
                // Detaching with a new delegate of the same method and target removes the one
                // added on subscribe.
                SystemControl.GpibSetup.RemoteLanguageSelectionChangeEvent -= new EventHandler<AC_MiddleTierPublic.OneParamEventArg<AC_MiddleTierPublic.MTEnum.RemoteLanguageSel>>(GpibSetup_RemoteLanguageSelectionChangeEvent);
            }
        }

        /// <summary>
        /// Keeps the radio items in step with language changes made outside this menu, including
        /// the write made by HandleSubClick itself.
        /// </summary>
        private void GpibSetup_RemoteLanguageSelectionChangeEvent(object sender, AC_MiddleTierPublic.OneParamEventArg<AC_MiddleTierPublic.MTEnum.RemoteLanguageSel> e)
        {
            this.Language = e.Arg1;
        }
        #endregion

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}
		
		#region Component Designer generated code
		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            this.nativeSel = new SubRMenuItem();
            this.nativeSelSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.lightningSel = new SubRMenuItem();
            this.lightningSelSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.HP8510Sel = new SubRMenuItem();
            this.HP8510SelSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.rMenuStrip.SuspendLayout();
            this.scrollablePanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // menuTitleStrip
            // 
            this.menuTitleStrip.MenuTitle = "Remote Lang.";
            this.menuTitleStrip.Size = new System.Drawing.Size(198, 41);
            // 
            // rMenuStrip
            // 
            this.rMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.nativeSel,
            this.nativeSelSeparator,
            this.lightningSel,
            this.lightningSelSeparator,
            this.HP8510Sel,
            this.HP8510SelSeparator});
            this.rMenuStrip.Size = new System.Drawing.Size(198, 203);
            // 
            // menuReturnStrip1
            // 
            this.menuReturnStrip1.Size = new System.Drawing.Size(198, 32);
            // 
            // scrollablePanel1
            // 
            this.scrollablePanel1.Size = new System.Drawing.Size(198, 562);
            // 
            // nativeSel
            // 
            this.nativeSel.ActiveItem = false;
            this.nativeSel.AutoSize = false;
            this.nativeSel.HasAssociatedTable = false;
            this.nativeSel.IsRadio = true;
            this.nativeSel.Name = "nativeSel";
            this.nativeSel.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.nativeSel.ParamLabel = "Native";
            this.nativeSel.RadioGroupName = "languageGroup";
            this.nativeSel.RadioSelected = true;
            this.nativeSel.Rollover = false;
            this.nativeSel.ShowChecked = false;
            this.nativeSel.ShowHasSubMenu = false;
            this.nativeSel.Size = new System.Drawing.Size(198, 58);
            this.nativeSel.SubMenuName = null;
            this.nativeSel.TableName = null;
            this.nativeSel.Text = "Native";
            this.nativeSel.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            // 
            // nativeSelSeparator
            // 
            this.nativeSelSeparator.Name = "nativeSelSeparator";
            this.nativeSelSeparator.Size = new System.Drawing.Size(196, 6);
            // 
            // lightningSel
            // 
            this.lightningSel.ActiveItem = false;
            this.lightningSel.AutoSize = false;
            this.lightningSel.HasAssociatedTable = false;
            this.lightningSel.IsRadio = true;
            this.lightningSel.Name = "lightningSel";
            this.lightningSel.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.lightningSel.ParamLabel = "Lightning";
            this.lightningSel.RadioGroupName = "languageGroup";
            this.lightningSel.RadioSelected = false;
            this.lightningSel.Rollover = false;
            this.lightningSel.ShowChecked = false;
            this.lightningSel.ShowHasSubMenu = false;
            this.lightningSel.Size = new System.Drawing.Size(198, 58);
            this.lightningSel.SubMenuName = null;
            this.lightningSel.TableName = null;
            this.lightningSel.Text = "Lightning";
            this.lightningSel.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            // 
            // lightningSelSeparator
            // 
            this.lightningSelSeparator.Name = "lightningSelSeparator";
            this.lightningSelSeparator.Size = new System.Drawing.Size(196, 6);
            // 
            // HP8510Sel
            // 
            this.HP8510Sel.ActiveItem = false;
            this.HP8510Sel.AutoSize = false;
            this.HP8510Sel.HasAssociatedTable = false;
            this.HP8510Sel.IsRadio = true;
            this.HP8510Sel.Name = "HP8510Sel";
            this.HP8510Sel.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.HP8510Sel.ParamLabel = "HP8510";
            this.HP8510Sel.RadioGroupName = "languageGroup";
            this.HP8510Sel.RadioSelected = false;
            this.HP8510Sel.Rollover = false;
            this.HP8510Sel.ShowChecked = false;
            this.HP8510Sel.ShowHasSubMenu = false;
            this.HP8510Sel.Size = new System.Drawing.Size(198, 58);
            this.HP8510Sel.SubMenuName = null;
            this.HP8510Sel.TableName = null;
            this.HP8510Sel.Text = "HP8510";
            this.HP8510Sel.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            // 
            // HP8510SelSeparator
            // 
            this.HP8510SelSeparator.Name = "HP8510SelSeparator";
            this.HP8510SelSeparator.Size = new System.Drawing.Size(196, 6);
            // 
            // RemoteLanguageSelectionMenu
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.MenuName = "RemoteLanguageSelectionMenu";
            this.Name = "RemoteLanguageSelectionMenu";
            this.Size = new System.Drawing.Size(200, 638);
            this.Title = "Remote Lang.";
            this.rMenuStrip.ResumeLayout(false);
            this.scrollablePanel1.ResumeLayout(false);
            this.scrollablePanel1.PerformLayout();
            this.ResumeLayout(false);

		}
		#endregion
	}

}
