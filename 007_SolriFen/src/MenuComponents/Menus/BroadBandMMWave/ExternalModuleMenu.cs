/*
 * Lets the user pick which external waveguide module band the active test set uses, shown as one
 * radio item per band in a scrolling menu strip. When the menu subscribes, it selects the item
 * matching the test set's current band and enables the items only if both external sources report
 * on; after that it follows band changes raised by the test set. Clicking an item writes the
 * matching band to the test set, reports or logs any failure, and then returns to the previous
 * menu whatever the outcome. Item names, band enum values and labels are kept in step by hand
 * across the constructor, the two switches and InitializeComponent.
 */
using System;
using System.Windows.Forms;
using System.Resources;


namespace SolriFen.MenuComponents.Menus.BroadBandMMWave
{
    /// <summary>
	/// External module selection menu
	/// </summary>
	public class ExternalModuleMenu : BaseMenuControl
	{	    
		#region Private instance variables
		/// <summary>
		/// required designer variable. 
		/// </summary>
        private System.ComponentModel.IContainer components = null;
		/// <summary>
		/// WR 15 Function
		/// </summary>
        SubRMenuItem WR15Func;
		/// <summary>
		/// separator
		/// </summary>
        private ToolStripSeparator WR15FuncSeparator;
        /// <summary>
        /// Each band has a SubRMenuItem followed by its own separator, and that pair order is the
        /// order added to rMenuStrip in InitializeComponent.
        /// </summary>
        SubRMenuItem WR12Func;
        private ToolStripSeparator WR12FuncSeparator;
        SubRMenuItem WR12ExtFunc;
        private ToolStripSeparator WR12ExtFuncSeparator;
        SubRMenuItem WR10Func;
        private ToolStripSeparator WR10FuncSeparator;
        SubRMenuItem WR10ExtFunc;
        private ToolStripSeparator WR10ExtFuncSeparator;
        SubRMenuItem WR8Func;
        private ToolStripSeparator WR8FuncSeparator;
        SubRMenuItem WR6Func;
        private ToolStripSeparator WR6FuncSeparator;
        SubRMenuItem WR5Func;
        private ToolStripSeparator WR5FuncSeparator;
        SubRMenuItem WR3Func;
        private ToolStripSeparator WR3FuncSeparator;
        SubRMenuItem WR2pt2Func;
        private ToolStripSeparator WR2pt2FuncSeparator;
        SubRMenuItem WR1pt5Func;
        private ToolStripSeparator WR1pt5FuncSeparator; ///< separator
        #endregion

		#region Public Constructor
		/// <summary>
		/// Constructor
		/// </summary>
		public ExternalModuleMenu()
		{			
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();
            // Set the text for the radio buttons
            WR15Func.ParamLabel = "WR-15" + Environment.NewLine + "(50-75GHz)";
            // These assignments replace the single-line ParamLabel values set in
            // InitializeComponent, so they must follow that call, which creates the items. For
            // example, the designer's "WR-12 E (56-94GHz)" becomes "WR-12 Extended" on one line
            // and "(56-94GHz)" on the next; label edits belong here, not in the designer.
            WR12Func.ParamLabel = "WR-12" + Environment.NewLine + "(60-90GHz)";
            WR12ExtFunc.ParamLabel = "WR-12 Extended" + Environment.NewLine + "(56-94GHz)";
            WR10Func.ParamLabel = "WR-10" + Environment.NewLine + "(75-110GHz)";
            WR10ExtFunc.ParamLabel = "WR-10 Extended" + Environment.NewLine + "(67-110GHz)";
            WR8Func.ParamLabel = "WR-08" + Environment.NewLine + "(90-140GHz)";
            WR6Func.ParamLabel = "WR-06" + Environment.NewLine + "(110-170GHz)";
            WR5Func.ParamLabel = "WR-05" + Environment.NewLine + "(140-220GHz)";
            WR3Func.ParamLabel = "WR-03" + Environment.NewLine + "(220-325GHz)";
            WR2pt2Func.ParamLabel = "WR-02.2" + Environment.NewLine + "(325-500GHz)";
            WR1pt5Func.ParamLabel = "WR-01.5" + Environment.NewLine + "(500-750GHz)";

		}
		#endregion

        #region TestSetControl
        /// <summary>
        /// The test set is looked up on every access through the active channel's current
        /// application, so it is not cached, and a later access reaches whatever test set is active
        /// at that moment.
        /// </summary>
        private AC_MiddleTierPublic.ITestSetControl TestSetControl
        {
            get
            {
                return Channels.ActiveChannel.CurrentApplication.TestSet;
            }
        }
        #endregion

        #region Subscribe Event
        protected override void SubscribeEvents(bool subscribe)
        {
            // The base class handles its own subscriptions first, whichever way the flag points.
            base.SubscribeEvents(subscribe);
            if (subscribe)
            {
                // The radio selection and enabled state are brought in line with the hardware
                // before the handler is attached, so the menu is correct even if no band change
                // event follows.
                updateModuleSelection();
                updateButtonStatus();
                TestSetControl.BandIdChangeEvent += new EventHandler<AC_MiddleTierPublic.ThreeParamEventArgs<AC_MiddleTierPublic.TestSetConst.TestSetBand>>(TestSetControl_BandIdChangeEvent);
            }
            else
            {
                // Removing a newly built delegate works because delegates compare equal when their
                // target and method match, so this removes the handler added on subscribe.
                TestSetControl.BandIdChangeEvent -= new EventHandler<AC_MiddleTierPublic.ThreeParamEventArgs<AC_MiddleTierPublic.TestSetConst.TestSetBand>>(TestSetControl_BandIdChangeEvent);
            }
        }
        #endregion

        #region TestSetControl Event Handlers
        void TestSetControl_BandIdChangeEvent(object sender, AC_MiddleTierPublic.ThreeParamEventArgs<AC_MiddleTierPublic.TestSetConst.TestSetBand> e)
        {
            // Only the radio selection is refreshed here; the enabled state set by
            // updateButtonStatus is left as it was when the menu subscribed.
            updateModuleSelection(); 
        }
        #endregion
        #region Update UI controls
        #region Update Module Selection
        /// <summary>
        /// Update radio button setting corresponding to the test set band
        /// </summary>
        private void updateModuleSelection()
        {
            // Maps each band the switch knows to exactly one radio item; the item names must line
            // up with the cases in rMenuStrip_ItemClicked.
            switch (TestSetControl.BandId)
            {
                case AC_MiddleTierPublic.TestSetConst.TestSetBand.WR15:
                    WR15Func.RadioSelected = true;
                    break;
                case AC_MiddleTierPublic.TestSetConst.TestSetBand.WR12:
                    WR12Func.RadioSelected = true;
                    break;
                case AC_MiddleTierPublic.TestSetConst.TestSetBand.WR12_Ext:
                    WR12ExtFunc.RadioSelected = true;
                    break;
                case AC_MiddleTierPublic.TestSetConst.TestSetBand.WR10:
                    WR10Func.RadioSelected = true;
                    break;
                case AC_MiddleTierPublic.TestSetConst.TestSetBand.WR10_Ext:
                    WR10ExtFunc.RadioSelected = true;
                    break;
                case AC_MiddleTierPublic.TestSetConst.TestSetBand.WR08:
                    WR8Func.RadioSelected = true;
                    break;
                case AC_MiddleTierPublic.TestSetConst.TestSetBand.WR06:
                    WR6Func.RadioSelected = true;
                    break;
                case AC_MiddleTierPublic.TestSetConst.TestSetBand.WR05:
                    WR5Func.RadioSelected = true;
                    break;
                case AC_MiddleTierPublic.TestSetConst.TestSetBand.WR03:
                    WR3Func.RadioSelected = true;
                    break;
                case AC_MiddleTierPublic.TestSetConst.TestSetBand.WR02pt2:
                    WR2pt2Func.RadioSelected = true;
                    break;
                case AC_MiddleTierPublic.TestSetConst.TestSetBand.WR01pt5:
                    WR1pt5Func.RadioSelected = true;
                    break;
                default:
                    // Any band not listed selects WR-10 Extended, which is also the click
                    // handler's fallback and the only item InitializeComponent marks as selected.
                    WR10ExtFunc.RadioSelected = true;
                    break;
            }            
        }
        #endregion
        /// <summary>
        /// Update Button Status
        /// </summary>
        private void updateButtonStatus()
        {
            // The cached IsOn flags are checked first, so the query to the sources is made only
            // when at least one of them reads off.
            if (SystemControl.ExternalSrcs[AC_MiddleTierPublic.MTEnum.ExtSrcEnum.Extsrc1].IsOn &&
                SystemControl.ExternalSrcs[AC_MiddleTierPublic.MTEnum.ExtSrcEnum.Extsrc2].IsOn)
            {
                // Extsrc1 and Extsrc2 are on
                EnableAllButton(true);    
            }
            else
            {
                // Either Extsrc1 or Extsrc2 is off , query the status
                SystemControl.ExternalSrcs.QueryExtSrc1and2(true);
                // Check status again
                if (SystemControl.ExternalSrcs[AC_MiddleTierPublic.MTEnum.ExtSrcEnum.Extsrc1].IsOn &&
                    SystemControl.ExternalSrcs[AC_MiddleTierPublic.MTEnum.ExtSrcEnum.Extsrc2].IsOn)
                {
                    // Extsrc1 and Extsrc2 are on
                    EnableAllButton(true);
                }
                else
                {
                    // If either source is still off, every band item is disabled, so no band can
                    // be chosen; the separators are not touched.
                    EnableAllButton(false);
                }
            }
        }

        /// <summary>
        /// Enable All button
        /// </summary>
        /// <param name="isEnable"></param>
        private void EnableAllButton(bool isEnable)
        {
            // Sets the same state on all eleven band items at once; a new band item has to be
            // added here too or it stays enabled regardless.
            WR10ExtFunc.Enabled = isEnable;
            WR10Func.Enabled    = isEnable;
            WR12ExtFunc.Enabled = isEnable;
            WR12Func.Enabled    = isEnable;
            WR15Func.Enabled    = isEnable;
            WR1pt5Func.Enabled  = isEnable;
            WR2pt2Func.Enabled  = isEnable;
            WR3Func.Enabled     = isEnable;
            WR5Func.Enabled     = isEnable;
            WR6Func.Enabled     = isEnable;
            WR8Func.Enabled     = isEnable;
        }

		#endregion		
		#region Private methods
        //------------------------------------------------------------------------------
        // rMenuStrip
        //------------------------------------------------------------------------------
		/// <summary>
		/// Fire when an item is selected from the menu
		/// </summary>
        private void rMenuStrip_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            // The switch keys on the item's Name string, which must match the Name given in
            // InitializeComponent. A renamed item that misses every case falls to the default and
            // sets WR-10 Extended.
            string name = e.ClickedItem.Name;
            try
            {
                switch (name)
                {
                    case "WR15Func":
                        TestSetControl.BandId = AC_MiddleTierPublic.TestSetConst.TestSetBand.WR15;
                        break;
                    case "WR12Func":
                        TestSetControl.BandId = AC_MiddleTierPublic.TestSetConst.TestSetBand.WR12;
                        break;
                    case "WR12ExtFunc":
                        TestSetControl.BandId = AC_MiddleTierPublic.TestSetConst.TestSetBand.WR12_Ext;
                        break;
                    case "WR10Func":
                        TestSetControl.BandId = AC_MiddleTierPublic.TestSetConst.TestSetBand.WR10;
                        break;
                    case "WR10ExtFunc":
                        TestSetControl.BandId = AC_MiddleTierPublic.TestSetConst.TestSetBand.WR10_Ext;
                        break;
                    case "WR8Func":
                        TestSetControl.BandId = AC_MiddleTierPublic.TestSetConst.TestSetBand.WR08;
                        break;
                    case "WR6Func":
                        TestSetControl.BandId = AC_MiddleTierPublic.TestSetConst.TestSetBand.WR06;
                        break;
                    case "WR5Func":
                        TestSetControl.BandId = AC_MiddleTierPublic.TestSetConst.TestSetBand.WR05;
                        break;
                    case "WR3Func":
                        TestSetControl.BandId = AC_MiddleTierPublic.TestSetConst.TestSetBand.WR03;
                        break;
                    case "WR2pt2Func":
                        TestSetControl.BandId = AC_MiddleTierPublic.TestSetConst.TestSetBand.WR02pt2;
                        break;
                    case "WR1pt5Func":
                        TestSetControl.BandId = AC_MiddleTierPublic.TestSetConst.TestSetBand.WR01pt5;
                        break;
                    default:
                        TestSetControl.BandId = AC_MiddleTierPublic.TestSetConst.TestSetBand.WR10_Ext;
                        break;

                }
            }
            catch (AC_MiddleTierPublic.VNAException.VNAArgumentException ex)
            {
                // Argument errors from setting BandId are shown in a dialog only when
                // IsMMWavePanorama is true; otherwise they are dropped without a message or a log
                // entry.
                if (TestSetControl.IsMMWavePanorama)
                {
                    MessageBox.Show(this, ex.Message, ex.ParamName, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                }
            }
            catch (Exception ex)
            {
               // Any other failure is written to the event log as its full ToString text,
               // including the stack trace, and the user sees nothing.
               WriteErrorToEventLog(ex.ToString());
            }
            finally
            {

                // This runs after success, a handled error, or an error that escapes neither
                // catch, so a click always sets SendCommit and leaves the menu.
                SendCommit = true;
                ReturnToPrevMenu();
            }

        }
		#endregion

        #region Dispose
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing"></param>
        protected override void Dispose(bool disposing)
        {
            // The container is disposed only on an explicit Dispose call, not from a finalizer,
            // and only if one was created.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            // The base class disposes its own resources in both cases, after the container.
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
            this.WR15Func = new SolriFen.MenuComponents.SubRMenuItem();
            this.WR15FuncSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.WR12Func = new SolriFen.MenuComponents.SubRMenuItem();
            this.WR12FuncSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.WR12ExtFunc = new SolriFen.MenuComponents.SubRMenuItem();
            this.WR12ExtFuncSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.WR10Func = new SolriFen.MenuComponents.SubRMenuItem();
            this.WR10FuncSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.WR10ExtFunc = new SolriFen.MenuComponents.SubRMenuItem();
            this.WR10ExtFuncSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.WR8Func = new SolriFen.MenuComponents.SubRMenuItem();
            this.WR8FuncSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.WR6Func = new SolriFen.MenuComponents.SubRMenuItem();
            this.WR6FuncSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.WR5Func = new SolriFen.MenuComponents.SubRMenuItem();
            this.WR5FuncSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.WR3Func = new SolriFen.MenuComponents.SubRMenuItem();
            this.WR3FuncSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.WR2pt2Func = new SolriFen.MenuComponents.SubRMenuItem();
            this.WR2pt2FuncSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.WR1pt5Func = new SolriFen.MenuComponents.SubRMenuItem();
            this.WR1pt5FuncSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.rMenuStrip.SuspendLayout();
            this.scrollablePanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // menuTitleStrip
            // 
            this.menuTitleStrip.MenuTitle = "External Module";
            this.menuTitleStrip.Size = new System.Drawing.Size(186, 41);
            // 
            // rMenuStrip
            // 
            this.rMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.WR15Func,
            this.WR15FuncSeparator,
            this.WR12Func,
            this.WR12FuncSeparator,
            this.WR12ExtFunc,
            this.WR12ExtFuncSeparator,
            this.WR10Func,
            this.WR10FuncSeparator,
            this.WR10ExtFunc,
            this.WR10ExtFuncSeparator,
            this.WR8Func,
            this.WR8FuncSeparator,
            this.WR6Func,
            this.WR6FuncSeparator,
            this.WR5Func,
            this.WR5FuncSeparator,
            this.WR3Func,
            this.WR3FuncSeparator,
            this.WR2pt2Func,
            this.WR2pt2FuncSeparator,
            this.WR1pt5Func,
            this.WR1pt5FuncSeparator});
            this.rMenuStrip.Size = new System.Drawing.Size(169, 739);
            this.rMenuStrip.ItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.rMenuStrip_ItemClicked);
            // 
            // menuReturnStrip1
            // 
            this.menuReturnStrip1.Size = new System.Drawing.Size(186, 32);
            // 
            // scrollablePanel1.Panel
            // 
            this.scrollablePanel1.Size = new System.Drawing.Size(186, 562);
            // 
            // WR15Func
            // 
            this.WR15Func.ActiveItem = false;
            this.WR15Func.AutoSize = false;
            this.WR15Func.HasAssociatedTable = false;
            this.WR15Func.IsRadio = true;
            this.WR15Func.Name = "WR15Func";
            this.WR15Func.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.WR15Func.ParamLabel = "WR-15 (50-75GHz)";
            this.WR15Func.RadioGroupName = "extModule";
            this.WR15Func.RadioSelected = false;
            this.WR15Func.ShowChecked = false;
            this.WR15Func.ShowHasSubMenu = false;
            this.WR15Func.Size = new System.Drawing.Size(198, 58);
            this.WR15Func.SubMenuName = null;
            this.WR15Func.TableName = null;
            this.WR15Func.Text = "WR-15 (50-75GHz)";
            this.WR15Func.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            // 
            // WR15FuncSeparator
            // 
            this.WR15FuncSeparator.Name = "WR15FuncSeparator";
            this.WR15FuncSeparator.Size = new System.Drawing.Size(167, 6);
            // 
            // WR12Func
            // 
            this.WR12Func.ActiveItem = false;
            this.WR12Func.AutoSize = false;
            this.WR12Func.HasAssociatedTable = false;
            this.WR12Func.IsRadio = true;
            this.WR12Func.Name = "WR12Func";
            this.WR12Func.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.WR12Func.ParamLabel = "WR-12 (60-90GHz)";
            this.WR12Func.RadioGroupName = "extModule";
            this.WR12Func.RadioSelected = false;
            this.WR12Func.ShowChecked = false;
            this.WR12Func.ShowHasSubMenu = false;
            this.WR12Func.Size = new System.Drawing.Size(198, 58);
            this.WR12Func.SubMenuName = null;
            this.WR12Func.TableName = null;
            this.WR12Func.Text = "WR-12 (60-90GHz)";
            this.WR12Func.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            // 
            // WR12FuncSeparator
            // 
            this.WR12FuncSeparator.Name = "WR12FuncSeparator";
            this.WR12FuncSeparator.Size = new System.Drawing.Size(167, 6);
            // 
            // WR12ExtFunc
            // 
            this.WR12ExtFunc.ActiveItem = false;
            this.WR12ExtFunc.AutoSize = false;
            this.WR12ExtFunc.HasAssociatedTable = false;
            this.WR12ExtFunc.IsRadio = true;
            this.WR12ExtFunc.Name = "WR12ExtFunc";
            this.WR12ExtFunc.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.WR12ExtFunc.ParamLabel = "WR-12 E (56-94GHz)";
            this.WR12ExtFunc.RadioGroupName = "extModule";
            this.WR12ExtFunc.RadioSelected = false;
            this.WR12ExtFunc.ShowChecked = false;
            this.WR12ExtFunc.ShowHasSubMenu = false;
            this.WR12ExtFunc.Size = new System.Drawing.Size(198, 58);
            this.WR12ExtFunc.SubMenuName = null;
            this.WR12ExtFunc.TableName = null;
            this.WR12ExtFunc.Text = "WR-12 E (56-94GHz)";
            this.WR12ExtFunc.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            // 
            // WR12ExtFuncSeparator
            // 
            this.WR12ExtFuncSeparator.Name = "WR12ExtFuncSeparator";
            this.WR12ExtFuncSeparator.Size = new System.Drawing.Size(167, 6);
            // 
            // WR10Func
            // 
            this.WR10Func.ActiveItem = false;
            this.WR10Func.AutoSize = false;
            this.WR10Func.HasAssociatedTable = false;
            this.WR10Func.IsRadio = true;
            this.WR10Func.Name = "WR10Func";
            this.WR10Func.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.WR10Func.ParamLabel = "WR-10 (75-110GHz)";
            this.WR10Func.RadioGroupName = "extModule";
            this.WR10Func.RadioSelected = false;
            this.WR10Func.ShowChecked = false;
            this.WR10Func.ShowHasSubMenu = false;
            this.WR10Func.Size = new System.Drawing.Size(198, 58);
            this.WR10Func.SubMenuName = null;
            this.WR10Func.TableName = null;
            this.WR10Func.Text = "WR-10 (75-110GHz)";
            this.WR10Func.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            // 
            // WR10FuncSeparator
            // 
            this.WR10FuncSeparator.Name = "WR10FuncSeparator";
            this.WR10FuncSeparator.Size = new System.Drawing.Size(167, 6);
            // 
            // WR10ExtFunc
            // 
            this.WR10ExtFunc.ActiveItem = false;
            this.WR10ExtFunc.AutoSize = false;
            this.WR10ExtFunc.HasAssociatedTable = false;
            this.WR10ExtFunc.IsRadio = true;
            this.WR10ExtFunc.Name = "WR10ExtFunc";
            this.WR10ExtFunc.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.WR10ExtFunc.ParamLabel = "WR-10 E (67-110GHz)";
            this.WR10ExtFunc.RadioGroupName = "extModule";
            this.WR10ExtFunc.RadioSelected = true;
            this.WR10ExtFunc.ShowChecked = false;
            this.WR10ExtFunc.ShowHasSubMenu = false;
            this.WR10ExtFunc.Size = new System.Drawing.Size(198, 58);
            this.WR10ExtFunc.SubMenuName = null;
            this.WR10ExtFunc.TableName = null;
            this.WR10ExtFunc.Text = "WR-10 E (67-110GHz)";
            this.WR10ExtFunc.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            // 
            // WR10ExtFuncSeparator
            // 
            this.WR10ExtFuncSeparator.Name = "WR10ExtFuncSeparator";
            this.WR10ExtFuncSeparator.Size = new System.Drawing.Size(167, 6);
            // 
            // WR8Func
            // 
            this.WR8Func.ActiveItem = false;
            this.WR8Func.AutoSize = false;
            this.WR8Func.HasAssociatedTable = false;
            this.WR8Func.IsRadio = true;
            this.WR8Func.Name = "WR8Func";
            this.WR8Func.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.WR8Func.ParamLabel = "WR-8 (90-140GHz)";
            this.WR8Func.RadioGroupName = "extModule";
            this.WR8Func.RadioSelected = false;
            this.WR8Func.ShowChecked = false;
            this.WR8Func.ShowHasSubMenu = false;
            this.WR8Func.Size = new System.Drawing.Size(198, 58);
            this.WR8Func.SubMenuName = null;
            this.WR8Func.TableName = null;
            this.WR8Func.Text = "WR-8 (90-140GHz)";
            this.WR8Func.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            // 
            // WR8FuncSeparator
            // 
            this.WR8FuncSeparator.Name = "WR8FuncSeparator";
            this.WR8FuncSeparator.Size = new System.Drawing.Size(167, 6);
            // 
            // WR6Func
            // 
            this.WR6Func.ActiveItem = false;
            this.WR6Func.AutoSize = false;
            this.WR6Func.HasAssociatedTable = false;
            this.WR6Func.IsRadio = true;
            this.WR6Func.Name = "WR6Func";
            this.WR6Func.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.WR6Func.ParamLabel = "WR-6 (110-170GHz)";
            this.WR6Func.RadioGroupName = "extModule";
            this.WR6Func.RadioSelected = false;
            this.WR6Func.ShowChecked = false;
            this.WR6Func.ShowHasSubMenu = false;
            this.WR6Func.Size = new System.Drawing.Size(198, 58);
            this.WR6Func.SubMenuName = null;
            this.WR6Func.TableName = null;
            this.WR6Func.Text = "WR-6 (110-170GHz)";
            this.WR6Func.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            // 
            // WR6FuncSeparator
            // 
            this.WR6FuncSeparator.Name = "WR6FuncSeparator";
            this.WR6FuncSeparator.Size = new System.Drawing.Size(167, 6);
            // 
            // WR5Func
            // 
            this.WR5Func.ActiveItem = false;
            this.WR5Func.AutoSize = false;
            this.WR5Func.HasAssociatedTable = false;
            this.WR5Func.IsRadio = true;
            this.WR5Func.Name = "WR5Func";
            this.WR5Func.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.WR5Func.ParamLabel = "WR-5 (140-220GHz)";
            this.WR5Func.RadioGroupName = "extModule";
            this.WR5Func.RadioSelected = false;
            this.WR5Func.ShowChecked = false;
            this.WR5Func.ShowHasSubMenu = false;
            this.WR5Func.Size = new System.Drawing.Size(198, 58);
            this.WR5Func.SubMenuName = null;
            this.WR5Func.TableName = null;
            this.WR5Func.Text = "WR-5 (140-220GHz)";
            this.WR5Func.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            // 
            // WR5FuncSeparator
            // 
            this.WR5FuncSeparator.Name = "WR5FuncSeparator";
            this.WR5FuncSeparator.Size = new System.Drawing.Size(167, 6);
            // 
            // WR3Func
            // 
            this.WR3Func.ActiveItem = false;
            this.WR3Func.AutoSize = false;
            this.WR3Func.HasAssociatedTable = false;
            this.WR3Func.IsRadio = true;
            this.WR3Func.Name = "WR3Func";
            this.WR3Func.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.WR3Func.ParamLabel = "WR-3 (220-325GHz)";
            this.WR3Func.RadioGroupName = "extModule";
            this.WR3Func.RadioSelected = false;
            this.WR3Func.ShowChecked = false;
            this.WR3Func.ShowHasSubMenu = false;
            this.WR3Func.Size = new System.Drawing.Size(198, 58);
            this.WR3Func.SubMenuName = null;
            this.WR3Func.TableName = null;
            this.WR3Func.Text = "WR-3 (220-325GHz)";
            this.WR3Func.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            // 
            // WR3FuncSeparator
            // 
            this.WR3FuncSeparator.Name = "WR3FuncSeparator";
            this.WR3FuncSeparator.Size = new System.Drawing.Size(167, 6);
            // 
            // WR2pt2Func
            // 
            this.WR2pt2Func.ActiveItem = false;
            this.WR2pt2Func.AutoSize = false;
            this.WR2pt2Func.HasAssociatedTable = false;
            this.WR2pt2Func.IsRadio = true;
            this.WR2pt2Func.Name = "WR2pt2Func";
            this.WR2pt2Func.NeedRedraw = true;
            this.WR2pt2Func.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.WR2pt2Func.ParamLabel = "WR-2.2 (325-500GHz)";
            this.WR2pt2Func.RadioGroupName = "extModule";
            this.WR2pt2Func.RadioSelected = false;
            this.WR2pt2Func.ShowChecked = false;
            this.WR2pt2Func.ShowHasSubMenu = false;
            this.WR2pt2Func.Size = new System.Drawing.Size(198, 58);
            this.WR2pt2Func.SubMenuName = null;
            this.WR2pt2Func.TableName = null;
            this.WR2pt2Func.Text = "subRMenuItem1";
            this.WR2pt2Func.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            // 
            // WR2pt2FuncSeparator
            // 
            this.WR2pt2FuncSeparator.Name = "WR2pt2FuncSeparator";
            this.WR2pt2FuncSeparator.Size = new System.Drawing.Size(167, 6);
            // 
            // WR1pt5Func
            // 
            this.WR1pt5Func.ActiveItem = false;
            this.WR1pt5Func.AutoSize = false;
            this.WR1pt5Func.HasAssociatedTable = false;
            this.WR1pt5Func.IsRadio = true;
            this.WR1pt5Func.Name = "WR1pt5Func";
            this.WR1pt5Func.NeedRedraw = true;
            this.WR1pt5Func.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.WR1pt5Func.ParamLabel = "WR-1.5 (500-750GHz)";
            this.WR1pt5Func.RadioGroupName = "extModule";
            this.WR1pt5Func.RadioSelected = false;
            this.WR1pt5Func.ShowChecked = false;
            this.WR1pt5Func.ShowHasSubMenu = false;
            this.WR1pt5Func.Size = new System.Drawing.Size(198, 58);
            this.WR1pt5Func.SubMenuName = null;
            this.WR1pt5Func.TableName = null;
            this.WR1pt5Func.Text = "subRMenuItem1";
            this.WR1pt5Func.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            // 
            // WR1pt5FuncSeparator
            // 
            this.WR1pt5FuncSeparator.Name = "WR1pt5FuncSeparator";
            this.WR1pt5FuncSeparator.Size = new System.Drawing.Size(167, 6);
            // 
            // ExternalModuleMenu
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.Name = "ExternalModuleMenu";
            this.Size = new System.Drawing.Size(188, 638);
            this.Title = "External Module";
            this.rMenuStrip.ResumeLayout(false);
            this.scrollablePanel1.ResumeLayout(false);
            this.scrollablePanel1.PerformLayout();
            this.ResumeLayout(false);
        }
        #endregion
	}
}
