/*
 * Shows and edits the source and test attenuator settings of two ports in the current linear
 * frequency sweep. Calling SubscribeEvents(true) hooks the attenuator change events of every
 * system port and then runs updateLocalVariables. That call relabels the port headers, picks the
 * previous menu from the sweep type, enables the test items according to option 062 and reloads
 * all four values. When the user edits an item, its handler converts the value to Int16, writes it
 * into the sweep's PortPowerCollection and sets SendCommit. Port change events then come back
 * through the private properties, whose setters refresh the displayed items.
 * SubscribeEvents(false) unhooks the same handlers.
 */
using System ;
using System.Collections.Generic;
using System.ComponentModel ;
using System.Drawing ;
using System.Windows.Forms ;
using BrireZo;
using SolriFen.Events;
using SolriFen.MenuComponents.Menus;
using SolriFen.MenuComponents;
using AC_MiddleTierPublic;

namespace SolriFen.MenuComponents.Menus
{
    //**********************************************************
    // System Attenuators Menu
    //**********************************************************
    
    public class SystemAttenuatorsMenu  : BaseMenuControl 
    {
		/// <summary>
		/// Cached attenuator values returned by the property getters. The numeric items are filled
		/// from the sweep, not from these fields.
		/// </summary>
		private int p1TestAttenuator = 0;
		private int p2TestAttenuator = 0;
		private int p1SourceAttenuator = 0;
		private int p2SourceAttenuator = 0;
		/// <summary>
		/// Header labels whose text updatePortLO rewrites depending on whether the external ports
		/// test set is on.
		/// </summary>
		private MenuLabel port1MenuLO;
		private ToolStripSeparator port1MenuLOSeparator;
		private NumericRMenuItem p1SourceAttenuatorPE;
		private ToolStripSeparator p1SourceAttenuatorPESeparator;
		private NumericRMenuItem p1TestAttenuatorPE;
		private ToolStripSeparator p1TestAttenuatorPESeparator;
		private GroupSeparator port1GrpSeparator;
		private MenuLabel port2MenuLO;
		private NumericRMenuItem p2SourceAttenuatorPE;
		private ToolStripSeparator port2MenuLOSeparator;
		private ToolStripSeparator p2SourceAttenuatorPESeparator;
		private NumericRMenuItem p2TestAttenuatorPE;
		private ToolStripSeparator p2TestAttenuatorPESeparator;
		private GroupSeparator port2GrpSeparator;

        private IContainer components = null ;

        public SystemAttenuatorsMenu()
        {
            //Required for Windows Form Designer support
            InitializeComponent() ;
        }

		
		#region "Properties"

		/// <summary>
		/// The setter stores value, then reads PORT2's RefAttenuator from the sweep again for the
		/// item. If an event carries 10 while the sweep holds 20, the field becomes 10 and the item
		/// shows 20.
		/// </summary>
		private int P2SourceAttenuator
		{
			get { return p2SourceAttenuator; }
			set 
			{ 
				p2SourceAttenuator = value;
				p2SourceAttenuatorPE.DNumericVal = (double)CurrentApp.LinearFrequencySweep.PortPowerCollection[MTEnum.PortNumberEnum.PORT2].Attenuation.RefAttenuator; 
			}
		}

		private int P1SourceAttenuator
		{
			get { return p1SourceAttenuator; }
			set 
			{ 
				p1SourceAttenuator = value;
				p1SourceAttenuatorPE.DNumericVal = (double)CurrentApp.LinearFrequencySweep.PortPowerCollection[MTEnum.PortNumberEnum.PORT1].Attenuation.RefAttenuator; 
			}
		}

		private int P2TestAttenuator
		{
			get { return p2TestAttenuator; }
			set 
			{ 
				p2TestAttenuator = value;
				p2TestAttenuatorPE.DNumericVal = (double)CurrentApp.LinearFrequencySweep.PortPowerCollection[MTEnum.PortNumberEnum.PORT2].Attenuation.TestAttenuator; 
			}
		}

		private int P1TestAttenuator
		{
			get { return p1TestAttenuator; }
			set { 
					p1TestAttenuator = value;
					p1TestAttenuatorPE.DNumericVal = (double)CurrentApp.LinearFrequencySweep.PortPowerCollection[MTEnum.PortNumberEnum.PORT1].Attenuation.TestAttenuator; 
				}
		}

		#endregion "Properties"
        
        #region "General Methods"

		/// <summary>
		/// Returns true when option 061, option 062 or both are flagged.
		/// </summary>
		private bool Option6162Available()
		{
			bool exists = false;

			if(SystemControl.Configuration.OptionsAvailable.ActiveMeasurementSuite_061 == true||
               SystemControl.Configuration.OptionsAvailable.ActiveMeasurementSuite_062 == true)
			{
				exists = true;
			}
			
			return exists;
		}

		private bool Option62Available()
		{
			bool exists = false;
			
            exists = SystemControl.Configuration.OptionsAvailable.ActiveMeasurementSuite_062;

			return exists;
		}

		private bool Options61Available()
		{
			bool exists = false;

            exists = SystemControl.Configuration.OptionsAvailable.ActiveMeasurementSuite_061;

			return exists;
		}

		/// <summary>
		/// Reloads both ports before running the base class refresh.
		/// </summary>
		private void updateInternalSrcLocalVariables()
		{
			updatePortPItems(MTEnum.PortNumberEnum.BOTH);
			base.updateLocalVariables();
		}


		/// <summary>
		/// PORT1 or PORT2 reloads that port's two values and BOTH reloads all four. Any other enum
		/// value reloads nothing, but UpdateTextBox still runs.
		/// </summary>
		private void updatePortPItems(MTEnum.PortNumberEnum port)
		{
			switch(port)
			{
				case MTEnum.PortNumberEnum.PORT1:
					P1SourceAttenuator = CurrentApp.LinearFrequencySweep.PortPowerCollection[port].Attenuation.RefAttenuator;
					P1TestAttenuator = CurrentApp.LinearFrequencySweep.PortPowerCollection[port].Attenuation.TestAttenuator;
					break;

				case MTEnum.PortNumberEnum.PORT2:
					P2SourceAttenuator = CurrentApp.LinearFrequencySweep.PortPowerCollection[port].Attenuation.RefAttenuator;
					P2TestAttenuator = CurrentApp.LinearFrequencySweep.PortPowerCollection[port].Attenuation.TestAttenuator;
					break;

				case MTEnum.PortNumberEnum.BOTH:
                    P1SourceAttenuator = CurrentApp.LinearFrequencySweep.PortPowerCollection[MTEnum.PortNumberEnum.PORT1].Attenuation.RefAttenuator;
                    P1TestAttenuator = CurrentApp.LinearFrequencySweep.PortPowerCollection[MTEnum.PortNumberEnum.PORT1].Attenuation.TestAttenuator;
                    P2SourceAttenuator = CurrentApp.LinearFrequencySweep.PortPowerCollection[MTEnum.PortNumberEnum.PORT2].Attenuation.RefAttenuator;
                    P2TestAttenuator = CurrentApp.LinearFrequencySweep.PortPowerCollection[MTEnum.PortNumberEnum.PORT2].Attenuation.TestAttenuator;	
					break;
			}
			UpdateTextBox();
		}

		/// <summary>
		/// Only these two items follow option 062. The port 1 source and port 2 source items are
		/// never changed here and keep their designer state.
		/// </summary>
		private void SetVisibleItems()
		{
			// Only the two test attenuator items depend on option 062 and are enabled when it is
			// present.
			if(Option62Available() == true)
			{
				p1TestAttenuatorPE.Enabled = true;
				p2TestAttenuatorPE.Enabled = true;
			}
			else
			{
				p1TestAttenuatorPE.Enabled = false;
				p2TestAttenuatorPE.Enabled = false;		
			}
		}
		
		private void updatePortLO()
		{
            // With the external test set on, the two groups stand for ports 1,2 and ports 3,4, and
            // only the header text changes. The items still read PORT1 and PORT2 from the sweep.
            if(SystemControl.Configuration.IsExternalPortsTestSetOn == true)
			{
				port1MenuLO.ParamLabel = "----Ports 1,2----";
				port2MenuLO.ParamLabel = "----Ports 3,4----";
			}
			else
			{
				port1MenuLO.ParamLabel = "----Port 1----";
				port2MenuLO.ParamLabel = "----Port 2----";	
			}
		}

		/// <summary>
		/// Labels, previous menu and enabled state are set first, and the attenuator values are
		/// reloaded last.
		/// </summary>
		protected override void updateLocalVariables()
		{
			updatePortLO();
			SetPrevMenuName();
			SetVisibleItems();
			updateInternalSrcLocalVariables();
		}

		private void SetPrevMenuName()
		{
			// Sweep types not listed leave PrevMenuName at whatever it held before.
			switch(CurrentApp.SweepType)
			{
				case MTEnum.SweepTypeEnum.SIMPLE_LIN:
				case MTEnum.SweepTypeEnum.SIMPLE_LOG:
				case MTEnum.SweepTypeEnum.SEGMENT_LIN:
				case MTEnum.SweepTypeEnum.SEGMENT_LOG:
					PrevMenuName = "LinLogFreqPowerMenu";
					break;

				case MTEnum.SweepTypeEnum.POWER_SWEEP:
				case MTEnum.SweepTypeEnum.BIAS_SWEEP:
					PrevMenuName = "PowerSweepPortPowerMenu";
					break;

				default:
					break;
			}
		}
		
		
		private void Attenuation_RefAttenuatorChangeEvent(object sender, EventArgs e)
		{
		    // The cast throws if e is not a PortRelatedParamEventArgs<int>. This handler has no
		    // try block, so the exception reaches whoever raised the event.
		    PortRelatedParamEventArgs<int> args = (PortRelatedParamEventArgs<int>)e;

			switch(args.PortNumber)
			{
				case MTEnum.PortNumberEnum.PORT1:
					P1SourceAttenuator = args.ParamValue;
					UpdateTextBox();
					break;

				case MTEnum.PortNumberEnum.PORT2:
					P2SourceAttenuator = args.ParamValue;
					UpdateTextBox();
					break;

				// For BOTH, ParamValue is ignored and both ports are reloaded from the sweep.
				case MTEnum.PortNumberEnum.BOTH:
					updatePortPItems(MTEnum.PortNumberEnum.BOTH);
					break;
				
				default:break;
			}
		}

		private void Attenuation_TestAttenuatorChangeEvent(object sender, EventArgs e)
		{
			PortRelatedParamEventArgs<int> args = (PortRelatedParamEventArgs<int>)e;

			switch(args.PortNumber)
			{
				case MTEnum.PortNumberEnum.PORT1:
					P1TestAttenuator = args.ParamValue;
					UpdateTextBox();
					break;

				case MTEnum.PortNumberEnum.PORT2:
					P2TestAttenuator = args.ParamValue;
					UpdateTextBox();
					break;

				case MTEnum.PortNumberEnum.BOTH:
					updatePortPItems(MTEnum.PortNumberEnum.BOTH);
					break;
				default:break;
			}
		}
		
		/// <summary>
		/// The base subscription runs first. Each subscribe call also refreshes the whole menu, so
		/// the items match the sweep as soon as the handlers are attached.
		/// </summary>
		protected override void SubscribeEvents(bool subscribe)
		{
			base.SubscribeEvents(subscribe);
			if(subscribe == true)
			{
                // Every port in SystemPortCollection gets these handlers, including ports beyond 1
                // and 2. Their events carry port numbers that the switches above do not match, so
                // the default branch does nothing.
                foreach (ISystemPort sysPort in SystemControl.SystemPortCollection)
                {
                    sysPort.Attenuation.TestAttenuatorChangeEvent +=new EventHandler(Attenuation_TestAttenuatorChangeEvent);
                    sysPort.Attenuation.RefAttenuatorChangeEvent +=new EventHandler(Attenuation_RefAttenuatorChangeEvent);
                }

				updateLocalVariables();	
			}
			else
			{
                // A new delegate for the same method and instance compares equal to the one added
                // earlier, so -= removes the earlier subscription.
                foreach (ISystemPort sysPort in SystemControl.SystemPortCollection)
                {
                    sysPort.Attenuation.TestAttenuatorChangeEvent -= new EventHandler(Attenuation_TestAttenuatorChangeEvent);
                    sysPort.Attenuation.RefAttenuatorChangeEvent -= new EventHandler(Attenuation_RefAttenuatorChangeEvent);
                }
			}
		}
		#endregion "General Methods"


		#region "Item Event Handlers"
		private void port2SrcAttenuationPE_NumericValueChanged(object sender, EventArgs e)
		{
			try
			{
				// Convert.ToInt16 throws on a value outside the Int16 range. A failed cast or
				// conversion is only written to the console, and the sweep keeps its previous
				// attenuation.
				NumericItemEvent NIEventArgs = (SolriFen.Events.NumericItemEvent)e ;
                CurrentApp.LinearFrequencySweep.PortPowerCollection[MTEnum.PortNumberEnum.PORT2].Attenuation.RefAttenuator =  Convert.ToInt16(NIEventArgs.NumericVal);
            }
			catch(Exception ee)
			{
				Console.WriteLine(ee.Message);
			}
			finally
			{
				// Runs in finally, so SendCommit is set even when the write failed.
				SendCommit = true ;
			}
		}

		/// <summary>
		/// Same pattern as the port 2 source handler, writing the PORT2 TestAttenuator instead.
		/// </summary>
		private void port2TestAttenuationPE_NumericValueChanged(object sender, EventArgs e)
		{
			try
			{
				NumericItemEvent NIEventArgs = (SolriFen.Events.NumericItemEvent)e ;
				CurrentApp.LinearFrequencySweep.PortPowerCollection[MTEnum.PortNumberEnum.PORT2].Attenuation.TestAttenuator =  Convert.ToInt16(NIEventArgs.NumericVal);
			}
			catch(Exception ee)
			{
				Console.WriteLine(ee.Message);
			}
			finally
			{
				SendCommit = true ;
			}
		}

		/// <summary>
		/// Writes PORT1 TestAttenuator. This item can be edited only while option 062 leaves it
		/// enabled.
		/// </summary>
		private void port1TestAttenuationPE_NumericValueChanged(object sender, EventArgs e)
		{
			try
			{
				NumericItemEvent NIEventArgs = (SolriFen.Events.NumericItemEvent)e ;
				CurrentApp.LinearFrequencySweep.PortPowerCollection[MTEnum.PortNumberEnum.PORT1].Attenuation.TestAttenuator = Convert.ToInt16(NIEventArgs.NumericVal);
			}
			catch(Exception ee)
			{
				Console.WriteLine(ee.Message);
			}
			finally
			{
				SendCommit = true ;
			}
		}

		/// <summary>
		/// Writes PORT1 RefAttenuator. The resulting RefAttenuatorChangeEvent then updates the
		/// display through P1SourceAttenuator.
		/// </summary>
		private void port1SrcAttenuationPE_NumericValueChanged(object sender, EventArgs e)
		{
			try
			{
				NumericItemEvent NIEventArgs = (SolriFen.Events.NumericItemEvent)e ;
				CurrentApp.LinearFrequencySweep.PortPowerCollection[MTEnum.PortNumberEnum.PORT1].Attenuation.RefAttenuator =  Convert.ToInt16(NIEventArgs.NumericVal);
			}
			catch(Exception ee)
			{
				Console.WriteLine(ee.Message);
			}
			finally
			{
				SendCommit = true ;
			}
		}


		#endregion "Item Event Handlers"


		#region Component Designer generated code
        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            // Designer components are disposed only on an explicit Dispose call. The base class is
            // disposed in both cases.
            if( disposing )
            {
                if ( components != null )
                {
                    components.Dispose() ;
                }
            }
            base.Dispose( disposing ) ;
        }
        
        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.port1MenuLO = new SolriFen.MenuComponents.MenuLabel();
            this.port1MenuLOSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.p1SourceAttenuatorPE = new SolriFen.MenuComponents.NumericRMenuItem();
            this.p1SourceAttenuatorPESeparator = new System.Windows.Forms.ToolStripSeparator();
            this.p1TestAttenuatorPE = new SolriFen.MenuComponents.NumericRMenuItem();
            this.p1TestAttenuatorPESeparator = new System.Windows.Forms.ToolStripSeparator();
            this.port1GrpSeparator = new SolriFen.MenuComponents.GroupSeparator();
            this.p2SourceAttenuatorPE = new SolriFen.MenuComponents.NumericRMenuItem();
            this.port2MenuLO = new SolriFen.MenuComponents.MenuLabel();
            this.port2MenuLOSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.p2SourceAttenuatorPESeparator = new System.Windows.Forms.ToolStripSeparator();
            this.p2TestAttenuatorPE = new SolriFen.MenuComponents.NumericRMenuItem();
            this.p2TestAttenuatorPESeparator = new System.Windows.Forms.ToolStripSeparator();
            this.port2GrpSeparator = new SolriFen.MenuComponents.GroupSeparator();
            this.rMenuStrip.SuspendLayout();
            this.scrollablePanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // menuTitleStrip
            // 
            this.menuTitleStrip.MenuTitle = "Attenuators";
            this.menuTitleStrip.Size = new System.Drawing.Size(186, 41);
            // 
            // rMenuStrip
            // 
            this.rMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.port1MenuLO,
            this.port1MenuLOSeparator,
            this.p1SourceAttenuatorPE,
            this.p1SourceAttenuatorPESeparator,
            this.p1TestAttenuatorPE,
            this.p1TestAttenuatorPESeparator,
            this.port1GrpSeparator,
            this.port2MenuLO,
            this.port2MenuLOSeparator,
            this.p2SourceAttenuatorPE,
            this.p2SourceAttenuatorPESeparator,
            this.p2TestAttenuatorPE,
            this.p2TestAttenuatorPESeparator,
            this.port2GrpSeparator});
            this.rMenuStrip.Size = new System.Drawing.Size(186, 338);
            // 
            // menuReturnStrip1
            // 
            this.menuReturnStrip1.Size = new System.Drawing.Size(186, 32);
            // 
            // scrollablePanel1
            // 
            this.scrollablePanel1.Size = new System.Drawing.Size(186, 562);
            // 
            // port1MenuLO
            // 
            this.port1MenuLO.AutoSize = false;
            this.port1MenuLO.Font = new System.Drawing.Font("Tahoma", 12F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Italic))), System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.port1MenuLO.ForeColor = System.Drawing.Color.Blue;
            this.port1MenuLO.Name = "port1MenuLO";
            this.port1MenuLO.ParamLabel = "----Port 1----";
            this.port1MenuLO.Size = new System.Drawing.Size(196, 19);
            this.port1MenuLO.Text = "----Port 1----";
            // 
            // port1MenuLOSeparator
            // 
            this.port1MenuLOSeparator.Name = "port1MenuLOSeparator";
            this.port1MenuLOSeparator.Size = new System.Drawing.Size(184, 6);
            // 
            // p1SourceAttenuatorPE
            // 
            this.p1SourceAttenuatorPE.ActiveItem = false;
            this.p1SourceAttenuatorPE.AutoSize = false;
            this.p1SourceAttenuatorPE.DecimalPlaces = 2;
            this.p1SourceAttenuatorPE.DecimalPlacesStr = "N2";
            this.p1SourceAttenuatorPE.DielectricVal = 1.000649D;
            this.p1SourceAttenuatorPE.DNumericVal = 0D;
            this.p1SourceAttenuatorPE.HasAssociatedTable = false;
            this.p1SourceAttenuatorPE.LargeIncrement = new decimal(new int[] {
            5,
            0,
            0,
            0});
            this.p1SourceAttenuatorPE.MaximumVal = new decimal(new int[] {
            100,
            0,
            0,
            0});
            this.p1SourceAttenuatorPE.MinimumVal = new decimal(new int[] {
            100,
            0,
            0,
            -2147483648});
            this.p1SourceAttenuatorPE.Name = "p1SourceAttenuatorPE";
            this.p1SourceAttenuatorPE.NumericVal = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.p1SourceAttenuatorPE.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.p1SourceAttenuatorPE.ParamLabel = "Source Attenuator";
            this.p1SourceAttenuatorPE.ParamLabelVal = "";
            this.p1SourceAttenuatorPE.PreceedingString = "";
            this.p1SourceAttenuatorPE.RadioGroupName = null;
            this.p1SourceAttenuatorPE.RadioSelected = false;
            this.p1SourceAttenuatorPE.Rollover = false;
            this.p1SourceAttenuatorPE.ShowChecked = false;
            this.p1SourceAttenuatorPE.ShowHasSubMenu = false;
            this.p1SourceAttenuatorPE.Size = new System.Drawing.Size(198, 58);
            this.p1SourceAttenuatorPE.SmallIncrement = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.p1SourceAttenuatorPE.SubMenuName = null;
            this.p1SourceAttenuatorPE.TableName = null;
            this.p1SourceAttenuatorPE.TerminatorPrefix = AC_MiddleTierPublic.Utilities.Terminator.TerminatorPrefix.ES;
            this.p1SourceAttenuatorPE.TerminatorType = AC_MiddleTierPublic.Utilities.Terminator.TerminatorType.db;
            this.p1SourceAttenuatorPE.Text = "Source Attenuator";
            this.p1SourceAttenuatorPE.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            this.p1SourceAttenuatorPE.TrailingString = "";
            this.p1SourceAttenuatorPE.NumericValueChanged += new System.EventHandler(this.port1SrcAttenuationPE_NumericValueChanged);
            // 
            // p1SourceAttenuatorPESeparator
            // 
            this.p1SourceAttenuatorPESeparator.Name = "p1SourceAttenuatorPESeparator";
            this.p1SourceAttenuatorPESeparator.Size = new System.Drawing.Size(184, 6);
            // 
            // p1TestAttenuatorPE
            // 
            this.p1TestAttenuatorPE.ActiveItem = false;
            this.p1TestAttenuatorPE.AutoSize = false;
            this.p1TestAttenuatorPE.DecimalPlaces = 2;
            this.p1TestAttenuatorPE.DecimalPlacesStr = "N2";
            this.p1TestAttenuatorPE.DielectricVal = 1.000649D;
            this.p1TestAttenuatorPE.DNumericVal = 0D;
            this.p1TestAttenuatorPE.HasAssociatedTable = false;
            this.p1TestAttenuatorPE.LargeIncrement = new decimal(new int[] {
            5,
            0,
            0,
            0});
            this.p1TestAttenuatorPE.MaximumVal = new decimal(new int[] {
            100,
            0,
            0,
            0});
            this.p1TestAttenuatorPE.MinimumVal = new decimal(new int[] {
            100,
            0,
            0,
            -2147483648});
            this.p1TestAttenuatorPE.Name = "p1TestAttenuatorPE";
            this.p1TestAttenuatorPE.NumericVal = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.p1TestAttenuatorPE.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.p1TestAttenuatorPE.ParamLabel = "Test Attenuator";
            this.p1TestAttenuatorPE.ParamLabelVal = "";
            this.p1TestAttenuatorPE.PreceedingString = "";
            this.p1TestAttenuatorPE.RadioGroupName = null;
            this.p1TestAttenuatorPE.RadioSelected = false;
            this.p1TestAttenuatorPE.Rollover = false;
            this.p1TestAttenuatorPE.ShowChecked = false;
            this.p1TestAttenuatorPE.ShowHasSubMenu = false;
            this.p1TestAttenuatorPE.Size = new System.Drawing.Size(198, 58);
            this.p1TestAttenuatorPE.SmallIncrement = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.p1TestAttenuatorPE.SubMenuName = null;
            this.p1TestAttenuatorPE.TableName = null;
            this.p1TestAttenuatorPE.TerminatorPrefix = AC_MiddleTierPublic.Utilities.Terminator.TerminatorPrefix.ES;
            this.p1TestAttenuatorPE.TerminatorType = AC_MiddleTierPublic.Utilities.Terminator.TerminatorType.db;
            this.p1TestAttenuatorPE.Text = "Test Attenuator";
            this.p1TestAttenuatorPE.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            this.p1TestAttenuatorPE.TrailingString = "";
            this.p1TestAttenuatorPE.NumericValueChanged += new System.EventHandler(this.port1TestAttenuationPE_NumericValueChanged);
            // 
            // p1TestAttenuatorPESeparator
            // 
            this.p1TestAttenuatorPESeparator.Name = "p1TestAttenuatorPESeparator";
            this.p1TestAttenuatorPESeparator.Size = new System.Drawing.Size(184, 6);
            // 
            // port1GrpSeparator
            // 
            this.port1GrpSeparator.LineColor = System.Drawing.Color.DarkBlue;
            this.port1GrpSeparator.Name = "port1GrpSeparator";
            this.port1GrpSeparator.Size = new System.Drawing.Size(184, 6);
            // 
            // p2SourceAttenuatorPE
            // 
            this.p2SourceAttenuatorPE.ActiveItem = false;
            this.p2SourceAttenuatorPE.AutoSize = false;
            this.p2SourceAttenuatorPE.DecimalPlaces = 2;
            this.p2SourceAttenuatorPE.DecimalPlacesStr = "N2";
            this.p2SourceAttenuatorPE.DielectricVal = 1.000649D;
            this.p2SourceAttenuatorPE.DNumericVal = 0D;
            this.p2SourceAttenuatorPE.HasAssociatedTable = false;
            this.p2SourceAttenuatorPE.LargeIncrement = new decimal(new int[] {
            5,
            0,
            0,
            0});
            this.p2SourceAttenuatorPE.MaximumVal = new decimal(new int[] {
            100,
            0,
            0,
            0});
            this.p2SourceAttenuatorPE.MinimumVal = new decimal(new int[] {
            100,
            0,
            0,
            -2147483648});
            this.p2SourceAttenuatorPE.Name = "p2SourceAttenuatorPE";
            this.p2SourceAttenuatorPE.NumericVal = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.p2SourceAttenuatorPE.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.p2SourceAttenuatorPE.ParamLabel = "Source Attenuator";
            this.p2SourceAttenuatorPE.ParamLabelVal = "";
            this.p2SourceAttenuatorPE.PreceedingString = "";
            this.p2SourceAttenuatorPE.RadioGroupName = null;
            this.p2SourceAttenuatorPE.RadioSelected = false;
            this.p2SourceAttenuatorPE.Rollover = false;
            this.p2SourceAttenuatorPE.ShowChecked = false;
            this.p2SourceAttenuatorPE.ShowHasSubMenu = false;
            this.p2SourceAttenuatorPE.Size = new System.Drawing.Size(198, 58);
            this.p2SourceAttenuatorPE.SmallIncrement = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.p2SourceAttenuatorPE.SubMenuName = null;
            this.p2SourceAttenuatorPE.TableName = null;
            this.p2SourceAttenuatorPE.TerminatorPrefix = AC_MiddleTierPublic.Utilities.Terminator.TerminatorPrefix.ES;
            this.p2SourceAttenuatorPE.TerminatorType = AC_MiddleTierPublic.Utilities.Terminator.TerminatorType.db;
            this.p2SourceAttenuatorPE.Text = "Source Attenuator";
            this.p2SourceAttenuatorPE.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            this.p2SourceAttenuatorPE.TrailingString = "";
            this.p2SourceAttenuatorPE.NumericValueChanged += new System.EventHandler(this.port2SrcAttenuationPE_NumericValueChanged);
            // 
            // port2MenuLO
            // 
            this.port2MenuLO.AutoSize = false;
            this.port2MenuLO.Font = new System.Drawing.Font("Tahoma", 12F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Italic))), System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.port2MenuLO.ForeColor = System.Drawing.Color.Blue;
            this.port2MenuLO.Name = "port2MenuLO";
            this.port2MenuLO.ParamLabel = "----Port 2----";
            this.port2MenuLO.Size = new System.Drawing.Size(196, 19);
            this.port2MenuLO.Text = "----Port 2----";
            // 
            // port2MenuLOSeparator
            // 
            this.port2MenuLOSeparator.Name = "port2MenuLOSeparator";
            this.port2MenuLOSeparator.Size = new System.Drawing.Size(184, 6);
            // 
            // p2SourceAttenuatorPESeparator
            // 
            this.p2SourceAttenuatorPESeparator.Name = "p2SourceAttenuatorPESeparator";
            this.p2SourceAttenuatorPESeparator.Size = new System.Drawing.Size(184, 6);
            // 
            // p2TestAttenuatorPE
            // 
            this.p2TestAttenuatorPE.ActiveItem = false;
            this.p2TestAttenuatorPE.AutoSize = false;
            this.p2TestAttenuatorPE.DecimalPlaces = 2;
            this.p2TestAttenuatorPE.DecimalPlacesStr = "N2";
            this.p2TestAttenuatorPE.DielectricVal = 1.000649D;
            this.p2TestAttenuatorPE.DNumericVal = 0D;
            this.p2TestAttenuatorPE.HasAssociatedTable = false;
            this.p2TestAttenuatorPE.LargeIncrement = new decimal(new int[] {
            5,
            0,
            0,
            0});
            this.p2TestAttenuatorPE.MaximumVal = new decimal(new int[] {
            100,
            0,
            0,
            0});
            this.p2TestAttenuatorPE.MinimumVal = new decimal(new int[] {
            100,
            0,
            0,
            -2147483648});
            this.p2TestAttenuatorPE.Name = "p2TestAttenuatorPE";
            this.p2TestAttenuatorPE.NumericVal = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.p2TestAttenuatorPE.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.p2TestAttenuatorPE.ParamLabel = "Test Attenuator";
            this.p2TestAttenuatorPE.ParamLabelVal = "";
            this.p2TestAttenuatorPE.PreceedingString = "";
            this.p2TestAttenuatorPE.RadioGroupName = null;
            this.p2TestAttenuatorPE.RadioSelected = false;
            this.p2TestAttenuatorPE.Rollover = false;
            this.p2TestAttenuatorPE.ShowChecked = false;
            this.p2TestAttenuatorPE.ShowHasSubMenu = false;
            this.p2TestAttenuatorPE.Size = new System.Drawing.Size(198, 58);
            this.p2TestAttenuatorPE.SmallIncrement = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.p2TestAttenuatorPE.SubMenuName = null;
            this.p2TestAttenuatorPE.TableName = null;
            this.p2TestAttenuatorPE.TerminatorPrefix = AC_MiddleTierPublic.Utilities.Terminator.TerminatorPrefix.ES;
            this.p2TestAttenuatorPE.TerminatorType = AC_MiddleTierPublic.Utilities.Terminator.TerminatorType.db;
            this.p2TestAttenuatorPE.Text = "Test Attenuator";
            this.p2TestAttenuatorPE.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            this.p2TestAttenuatorPE.TrailingString = "";
            this.p2TestAttenuatorPE.NumericValueChanged += new System.EventHandler(this.port2TestAttenuationPE_NumericValueChanged);
            // 
            // p2TestAttenuatorPESeparator
            // 
            this.p2TestAttenuatorPESeparator.Name = "p2TestAttenuatorPESeparator";
            this.p2TestAttenuatorPESeparator.Size = new System.Drawing.Size(184, 6);
            // 
            // port2GrpSeparator
            // 
            this.port2GrpSeparator.LineColor = System.Drawing.SystemColors.WindowFrame;
            this.port2GrpSeparator.Name = "port2GrpSeparator";
            this.port2GrpSeparator.Size = new System.Drawing.Size(184, 6);
            // 
            // SystemAttenuatorsMenu
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.MenuName = "SystemAttenuatorsMenu";
            this.Name = "SystemAttenuatorsMenu";
            this.Size = new System.Drawing.Size(188, 638);
            this.Title = "Attenuators";
            this.rMenuStrip.ResumeLayout(false);
            this.scrollablePanel1.ResumeLayout(false);
            this.scrollablePanel1.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion Component Designer generated code
	}
}
