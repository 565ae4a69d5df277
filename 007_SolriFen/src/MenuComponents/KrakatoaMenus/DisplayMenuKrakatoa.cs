/*
 * Keeps a right-side "Display" soft-key menu in step with the active trace's display settings and
 * sends impedance edits back to the trace. updateLocalVariables reads the current values from
 * ActiveTrace and the current application, and it runs every time SubscribeEvents attaches
 * handlers. After that, trace and application change events keep each menu item current. Each
 * private property setter stores its value in a field and rewrites the matching menu label, so
 * handlers only assign properties. The numeric edit handlers write the value into the trace and
 * set SendCommit even when the write throws.
 */
using System;

using System.Drawing;
using System.Windows.Forms;
using SolriFen;
using SolriFen.Events;
using AC_MiddleTierPublic;
using AC_MiddleTierPublic.Utilities;
namespace SolriFen.MenuComponents.KrakatoaMenus
{

	public class DisplayMenuKrakatoa : BaseMenuControl
	{
		/// <summary>
		/// Cached graph type so ActiveTrace_GraphTypeEvent can skip rewriting the format label when
		/// the reported type has not changed.
		/// </summary>
		private MTEnum.GraphTypeEnum graphType;  
		private SelectionRMenuItem formatSubSel;
		private ToolStripSeparator formatSubSelSeparator;
		private SelectionRMenuItem viewTraceSubSel;
		private ToolStripSeparator viewTraceSubSelSeparator;
		private SubRMenuItem limitSub;
		private ToolStripSeparator limitSubSeparator;
		private GroupSeparator traceRelatedGroupSeparator;
		/// <summary>
		/// Starts as Data, which matches the designer's initial "Data" selection on
		/// viewTraceSubSel.
		/// </summary>
		private MTEnum.ViewTraceEnum viewTraceMode = MTEnum.ViewTraceEnum.Data;
		private SubRMenuItem displayAreaSetupSub;
		private ToolStripSeparator displayAreaSetupSubSeparator;
		private SelectionRMenuItem timeDomainSub;
		private ToolStripSeparator timeDomainSubSeparator;
		/// <summary>
		/// Starts false, which matches the designer's "OFF" label; ConversionMode only rewrites the
		/// label on a change, so this default and the designer label must agree.
		/// </summary>
		private bool conversionMode = false;
		private SelectionRMenuItem conversionSub;
		private ToolStripSeparator conversionSubSeparator;
		private SelectionRMenuItem intraTraceOpSub;
		private ToolStripSeparator intraTraceOpSubSeparator;
		private NumericRMenuItem traceImpedancePE;
		private ToolStripSeparator traceImpedancePESeparator;
		private SubRMenuItem gcSetupSub;
		private ToolStripSeparator gcSetupSubSeparator;
		private MenuLabel traceImpedanceLO;
		private ToolStripSeparator traceImpedanceLOSeparator;
		private NumericRMenuItem traceImpedanceReactivePE;
		/// <summary>
		/// Starts false to match intraTraceOpSub's designer "OFF" label, because IntraTraceOpMode
		/// ignores a value equal to the field.
		/// </summary>
		private bool intraTraceOpMode = false;
		private MTEnum.TDModeEnum timeDomainType = MTEnum.TDModeEnum.Freq_No_Gate;
		/// <summary>
		/// Trace Impendance Term
		/// </summary>
		private float traceImpedance = 50.0f;
		/// <summary>
		/// Trace Impendance Term 
		/// </summary>
		private float TraceImpedance
		{
			get {return traceImpedance;}
			set 
			{
				// Stores the value, mirrors it into the hidden numeric item, then calls
				// UpdateTextBox; the reactive term setter below follows the same three steps.
				traceImpedance = value;
				traceImpedancePE.DNumericVal = value;
				UpdateTextBox();
			}
		}
		/// <summary>
		/// Trace Impedance's Reactive Term 
		/// </summary>
		private float traceImpedanceReactive = 0.0f;
		/// <summary>
		/// Trace Impedance's Reactive Term 
		/// </summary>
		private float TraceImpedanceReactive
		{
			get {return traceImpedanceReactive;}
			set 
			{
				traceImpedanceReactive = value;
				traceImpedanceReactivePE.DNumericVal = value;
				UpdateTextBox();
			}
		}
		/// <summary>
		/// Maps each of the four domain modes to its label; any other value leaves the current
		/// selection as it is.
		/// </summary>
		private void SetAppropTimeDomainType(MTEnum.TDModeEnum mode)
		{
			switch(mode)
			{
				case MTEnum.TDModeEnum.Freq_No_Gate:
					
					// Label text as the menu shows it; the designer's initial "OFF" stays until
					// this method runs.
					timeDomainSub.Selection = "Freq No Gate";
					break;
				case MTEnum.TDModeEnum.Freq_with_Gate:
					timeDomainSub.Selection = "Freq With Gate";
					break;
				case MTEnum.TDModeEnum.Time_Band_Pass:
					timeDomainSub.Selection = "Time Band Pass";
					break;
				case MTEnum.TDModeEnum.Time_Low_Pass:
					timeDomainSub.Selection = "Time Low Pass";
					break;
			}
		}

		/// <summary>
		/// InitializeComponent must run first because it creates every menu item the following
		/// lines touch. The two ParamLabel assignments replace the designer's one-line labels with
		/// two-line ones.
		/// </summary>
		public DisplayMenuKrakatoa()
		{
			InitializeComponent();
			limitSub.ParamLabel = "Trace" + Environment.NewLine + "Limit Lines";
			displayAreaSetupSub.ParamLabel = "Display Area" + Environment.NewLine + "Setup";
			//Not used functionality
			conversionSub.Visible = true;
			conversionSubSeparator.Visible = true;
			traceImpedancePE.Visible = false;
			traceImpedancePESeparator.Visible = false;
			traceImpedanceReactivePE.Visible = false;
			traceImpedanceLO.Visible = false;
			traceImpedanceLOSeparator.Visible = false;
			traceRelatedGroupSeparator.Visible = false;
			gcSetupSubSeparator.Visible = false;
			// Gain compression starts hidden. updateGainCompressionEn shows it for a power sweep.
			gcSetupSub.Visible = false;
		}


		/// <summary>
		/// Unlike IntraTraceOpMode and ConversionMode, this setter rewrites the label even when the
		/// value is unchanged.
		/// </summary>
		private MTEnum.TDModeEnum TimeDomainType
		{
			get {return timeDomainType;}
			set 
			{
				timeDomainType = value;
				SetAppropTimeDomainType(value);
			}
		}
		private bool IntraTraceOpMode
		{
			get{ return intraTraceOpMode;}
			// The label is rewritten only when the value differs, so repeated events carrying the
			// same state do nothing.
			set { if(intraTraceOpMode != value)
				{
					intraTraceOpMode = value;
					if(intraTraceOpMode)
						intraTraceOpSub.Selection = "ON";
					else
						intraTraceOpSub.Selection = "OFF";
				}
			}
		}


		private bool ConversionMode
		{
			get{ return conversionMode;}
			// Same change guard as IntraTraceOpMode; true shows "ON", false shows "OFF".
			set { if(conversionMode!=value)
				{
					conversionMode = value;
					if(conversionMode) //ON Mode is Conversion
						conversionSub.Selection = "ON";
					else   //OFF Mode is Reflection
						conversionSub.Selection = "OFF";
				}
			}
		}
		/// <summary>
		/// VIEW_TRACE mode flag
		/// </summary>
		private MTEnum.ViewTraceEnum ViewTraceMode 
		{
			get{  return viewTraceMode;}
			// The setter always relabels, with no change check.
			set {  viewTraceMode = value; GetProperViewTraceLabel(value); }
		}
		/// <summary>
		/// Sets viewTraceSubSel's label for each of the six view modes; a value outside these cases
		/// leaves the label unchanged.
		/// </summary>
		private void GetProperViewTraceLabel(MTEnum.ViewTraceEnum value)
		{

			switch(value)
			{
				case MTEnum.ViewTraceEnum.Data:
					viewTraceSubSel.Selection = "Data";
					break;
				case MTEnum.ViewTraceEnum.Data_Mem:
					viewTraceSubSel.Selection = "Data && Mem";
					break;
				case MTEnum.ViewTraceEnum.DataMemMath:
					viewTraceSubSel.Selection = "DataMemMath";
					break;
				case MTEnum.ViewTraceEnum.IntraTrace:
					viewTraceSubSel.Selection = "IntraTrace";
					break;
				case MTEnum.ViewTraceEnum.Memory:
					viewTraceSubSel.Selection = "Memory";
					break;
				case MTEnum.ViewTraceEnum.Off:
					viewTraceSubSel.Selection = "Off";
					break;
			}
		}
		/// <summary>
		/// Pulls the full display state from the active trace into the menu. The impedance, format,
		/// view and math items are set first. Time domain and gain compression visibility come
		/// next, and base.updateLocalVariables runs last.
		/// </summary>
		protected override void updateLocalVariables()
		{
			TraceImpedance = ActiveTrace.TraceImpedance;
			TraceImpedanceReactive = ActiveTrace.TraceImpedanceReactiveTerm;

			graphType = ActiveTrace.GraphType;
			// Assigned directly, so the label refreshes even when graphType already held this
			// value.
			formatSubSel.Selection = GetProperGraphLabel(graphType);
			ViewTraceMode = ActiveTrace.ViewTraceMode;
			IntraTraceOpMode= ActiveTrace.IntraTrace.IntraTraceIsOn;
			// A trace without a conversion object leaves ConversionMode at its previous value.
			if(ActiveTrace.TraceConversion != null)
				ConversionMode = ActiveTrace.TraceConversion.ConversionMode;
			// This condition must stay identical to the ones in SubscribeEvents. If the two
			// differ, the domain item can become visible without a DomainTypeChangedEvent handler
			// to keep it current.
			if(SystemControl.Configuration.OptionsAvailable.TimeDomain_002 && SystemControl.ValleNor != MTEnum.ValleNor.ENAD)
			{
				TimeDomainType = ActiveTrace.TimeDomain.DomainType;
				timeDomainSub.Visible = true;
				timeDomainSubSeparator.Visible = true;
			}
			else
			{
				timeDomainSub.Visible = false;
				timeDomainSubSeparator.Visible = false;
			}
		
            // Runs on every refresh, so the gain compression entry follows the current sweep type
            // even when a sweep change event was missed while unsubscribed.
            updateGainCompressionEn();
			base.updateLocalVariables();
		}

        /// <summary>
        /// Reads the sweep type through the active channel's TransmisionReflection object cast to
        /// IApplication. A cast failure here is not caught and reaches whatever called this method.
        /// </summary>
        private void updateGainCompressionEn()
        {
            // The two power sweep types show and enable the entry; every other type hides it.
            switch (((IApplication)ActiveChannel.TransmisionReflection).SweepType)
            {
                case MTEnum.SweepTypeEnum.Power_Sweep:
                case MTEnum.SweepTypeEnum.SWEEP_SOURCE_POWER_BALANCED_RECEIVER:
                    gcSetupSub.Enabled = true;
                    gcSetupSub.Visible = true;
                    gcSetupSubSeparator.Visible = true;
                    break;

                default:
                    gcSetupSub.Enabled = false;
                    gcSetupSub.Visible = false;
                    gcSetupSubSeparator.Visible = false;
                    break;
            }
        }

		/// <summary>
		/// The base class attaches or detaches its handlers first. On attach, updateLocalVariables
		/// runs afterward so values that changed while detached reach the menu.
		/// </summary>
		protected override void SubscribeEvents(bool subscribe)
		{
			base.SubscribeEvents (subscribe);
			if(subscribe)
			{
				ActiveTrace.ViewTraceModeChangeEvent += new EventHandler<AC_MiddleTierPublic.ThreeParamEventArgs<AC_MiddleTierPublic.MTEnum.ViewTraceEnum>>(ActiveTrace_ViewTraceModeChangeEvent);
				ActiveTrace.GraphTypeEvent += new EventHandler<AC_MiddleTierPublic.ThreeParamEventArgs<AC_MiddleTierPublic.MTEnum.GraphTypeEnum>>(ActiveTrace_GraphTypeEvent);
                // The domain event is only attached when the time domain option is available and
                // ValleNor is not ENAD, the same test updateLocalVariables uses.
                if(SystemControl.Configuration.OptionsAvailable.TimeDomain_002 && SystemControl.ValleNor != MTEnum.ValleNor.ENAD)
				{
					ActiveTrace.TimeDomain.DomainTypeChangedEvent += new EventHandler<ThreeParamEventArgs<MTEnum.TDModeEnum>>(TimeDomain_DomainTypeChangedEvent);
				}
				ActiveTrace.TraceImpedanceChangeEvent += new EventHandler<AC_MiddleTierPublic.ThreeParamEventArgs<float>>(ActiveTrace_TraceImpedanceChangeEvent);
				ActiveTrace.TraceImpedanceReactiveChangeEvent += new EventHandler<AC_MiddleTierPublic.ThreeParamEventArgs<float>>(ActiveTrace_TraceImpedanceReactiveChangeEvent);
				ActiveTrace.IntraTrace.IntraTraceIsOnChangedEvent += new EventHandler<ThreeParamEventArgs<bool>>(IntraTrace_IntraTraceIsOnChangedEvent);
				// Guarded because a trace may have no conversion object; the detach branch uses
				// the same guard.
				if(ActiveTrace.TraceConversion !=null)
					ActiveTrace.TraceConversion.ConversionModeChangedEvent += new EventHandler(TraceConversion_ConversionModeChangedEvent);
					
				// Subscribes on CurrentApp, but the handler ignores the event arguments and reads
				// the sweep type again through ActiveChannel.
				CurrentApp.SweepTypeChangeEvent +=new EventHandler<AC_MiddleTierPublic.ThreeParamEventArgs<AC_MiddleTierPublic.MTEnum.SweepTypeEnum>>(TransmisionReflection_SweepTypeChangeEvent);
				updateLocalVariables();
			}
			else
			{
				// Detaching with a fresh delegate works because delegates compare equal when their
				// target and method match.
				ActiveTrace.ViewTraceModeChangeEvent -= new EventHandler<AC_MiddleTierPublic.ThreeParamEventArgs<AC_MiddleTierPublic.MTEnum.ViewTraceEnum>>(ActiveTrace_ViewTraceModeChangeEvent);
				ActiveTrace.GraphTypeEvent -= new EventHandler<AC_MiddleTierPublic.ThreeParamEventArgs<AC_MiddleTierPublic.MTEnum.GraphTypeEnum>>(ActiveTrace_GraphTypeEvent);
                if (SystemControl.Configuration.OptionsAvailable.TimeDomain_002 && SystemControl.ValleNor != MTEnum.ValleNor.ENAD)
				{
					ActiveTrace.TimeDomain.DomainTypeChangedEvent -= new EventHandler<ThreeParamEventArgs<MTEnum.TDModeEnum>>(TimeDomain_DomainTypeChangedEvent);
				}
				ActiveTrace.TraceImpedanceChangeEvent -= new EventHandler<AC_MiddleTierPublic.ThreeParamEventArgs<float>>(ActiveTrace_TraceImpedanceChangeEvent);
				ActiveTrace.TraceImpedanceReactiveChangeEvent -= new EventHandler<AC_MiddleTierPublic.ThreeParamEventArgs<float>>(ActiveTrace_TraceImpedanceReactiveChangeEvent);
				ActiveTrace.IntraTrace.IntraTraceIsOnChangedEvent -= new EventHandler<ThreeParamEventArgs<bool>>(IntraTrace_IntraTraceIsOnChangedEvent);
				if(ActiveTrace.TraceConversion !=null)
					ActiveTrace.TraceConversion.ConversionModeChangedEvent -= new EventHandler(TraceConversion_ConversionModeChangedEvent);
				CurrentApp.SweepTypeChangeEvent -=new EventHandler<AC_MiddleTierPublic.ThreeParamEventArgs<AC_MiddleTierPublic.MTEnum.SweepTypeEnum>>(TransmisionReflection_SweepTypeChangeEvent);
			}
		}

		/// <summary>
		/// Only assigns the property; nothing is written back to the trace, so this handler cannot
		/// trigger another trace event.
		/// </summary>
		private void ActiveTrace_TraceImpedanceReactiveChangeEvent(object sender, ThreeParamEventArgs<float> e)
		{
			TraceImpedanceReactive =e.ParamValue;
		}

        /// <summary>
        /// The new sweep type in the arguments is not used; updateGainCompressionEn reads the
        /// current value itself.
        /// </summary>
        private void TransmisionReflection_SweepTypeChangeEvent(object sender, ThreeParamEventArgs<MTEnum.SweepTypeEnum> e)
        {
            updateGainCompressionEn();
        }

		private void ActiveTrace_TraceImpedanceChangeEvent(object sender, AC_MiddleTierPublic.ThreeParamEventArgs<float> e)
		{
			TraceImpedance = e.ParamValue;
		}

		/// <summary>
		/// Relabels on every event, even if the mode is unchanged, because ViewTraceMode has no
		/// change guard.
		/// </summary>
		private void ActiveTrace_ViewTraceModeChangeEvent(object sender, AC_MiddleTierPublic.ThreeParamEventArgs<AC_MiddleTierPublic.MTEnum.ViewTraceEnum> e)
		{
			ViewTraceMode = e.ParamValue;
		}

		/// <summary>
		/// Returns the label for the format item. Any type not listed keeps the initial "Log Mag".
		/// All four Smith admittance variants share one label, and so do all four impedance
		/// variants; for example, SmithImpedanceLogPhase gives "Smith Imped.".
		/// </summary>
		private string GetProperGraphLabel(AC_MiddleTierPublic.MTEnum.GraphTypeEnum type)
		{
			string type1 = "Log Mag";
									switch(type)
									{
										case AC_MiddleTierPublic.MTEnum.GraphTypeEnum.AMAM:
											type1 = "Am-Am";
											break;
										case AC_MiddleTierPublic.MTEnum.GraphTypeEnum.AMPM:
											type1 = "Am-Pm";
											break;
										case AC_MiddleTierPublic.MTEnum.GraphTypeEnum.Group_Delay:
											type1 = "Group Delay";
											break;
										case AC_MiddleTierPublic.MTEnum.GraphTypeEnum.Imag:
											type1 = "Imaginary";
											break;
										case AC_MiddleTierPublic.MTEnum.GraphTypeEnum.LinMag:
											type1 = "Linear Mag";
											break;
										case AC_MiddleTierPublic.MTEnum.GraphTypeEnum.LinMagAndPhase:
											type1 = "Lin Mag+Phase";
											break;
										case AC_MiddleTierPublic.MTEnum.GraphTypeEnum.Log_Mag:
											type1 = "Log Mag";
											break;
										case AC_MiddleTierPublic.MTEnum.GraphTypeEnum.LogMagAndPhase:
											type1 = "Log Mag+Phase";
											break;
										case AC_MiddleTierPublic.MTEnum.GraphTypeEnum.Phase:
											type1 = "Phase";
											break;
										case AC_MiddleTierPublic.MTEnum.GraphTypeEnum.LinearPolar:
											type1 = "Linear Polar";
											break;
										case AC_MiddleTierPublic.MTEnum.GraphTypeEnum.LogPolar:
											type1 = "Log Polar";
											break;
										case AC_MiddleTierPublic.MTEnum.GraphTypeEnum.LogPolarRealImag:
											type1 = "Log Polar[R+I]";
											break;
										case AC_MiddleTierPublic.MTEnum.GraphTypeEnum.LinearPolarRealImag:
											type1 = "Lin Polar[R+I]";
											break;
										case AC_MiddleTierPublic.MTEnum.GraphTypeEnum.Power_In:
											type1 = "Power In";
											break;
										case AC_MiddleTierPublic.MTEnum.GraphTypeEnum.Power_Out:
											type1 = "Power Out";
											break;
										case AC_MiddleTierPublic.MTEnum.GraphTypeEnum.Real:
											type1 = "Real";
											break;
										case AC_MiddleTierPublic.MTEnum.GraphTypeEnum.RealAndImag:
											type1 = "Real+Imag";
											break;
										case AC_MiddleTierPublic.MTEnum.GraphTypeEnum.SmithAdmittance:
										case AC_MiddleTierPublic.MTEnum.GraphTypeEnum.SmithAdmittanceLinPhase:
										case AC_MiddleTierPublic.MTEnum.GraphTypeEnum.SmithAdmittanceLogPhase:
										case AC_MiddleTierPublic.MTEnum.GraphTypeEnum.SmithAdmittanceRealImag:
											type1 = "Smith Admitt.";
											break;
										case AC_MiddleTierPublic.MTEnum.GraphTypeEnum.SmithImpedance:
										case AC_MiddleTierPublic.MTEnum.GraphTypeEnum.SmithImpedanceLinPhase:
										case AC_MiddleTierPublic.MTEnum.GraphTypeEnum.SmithImpedanceLogPhase:
										case AC_MiddleTierPublic.MTEnum.GraphTypeEnum.SmithImpedanceRealImag:
											type1 = "Smith Imped.";
											break;
										case AC_MiddleTierPublic.MTEnum.GraphTypeEnum.SWR:
											type1 = "SWR";
											break;
										case AC_MiddleTierPublic.MTEnum.GraphTypeEnum.ImpedanceImaginary:
											type1 = "Imped. Imag";
											break;
										case AC_MiddleTierPublic.MTEnum.GraphTypeEnum.ImpedanceMagnitude:
											type1 = "Imped. Mag";
											break;
										case AC_MiddleTierPublic.MTEnum.GraphTypeEnum.ImpedanceReal:
											type1 = "Imped. Real";
											break;
										case AC_MiddleTierPublic.MTEnum.GraphTypeEnum.ImpedanceRealImag:
											type1 = "Imped. R+I";
											break;
										case AC_MiddleTierPublic.MTEnum.GraphTypeEnum.Inductance:
											type1 = "Inductance";
											break;
										case AC_MiddleTierPublic.MTEnum.GraphTypeEnum.Capacitance:
											type1 = "Capacitance";
											break;
											
				}
			return type1;
		}
		/// <summary>
		/// Updates the cache before building the label, so a later event with the same type is
		/// skipped.
		/// </summary>
		private void ActiveTrace_GraphTypeEvent(object sender, AC_MiddleTierPublic.ThreeParamEventArgs<AC_MiddleTierPublic.MTEnum.GraphTypeEnum> e)
		{
			if( graphType != e.ParamValue )
			{
				graphType = e.ParamValue;
				formatSubSel.Selection = GetProperGraphLabel(graphType);
			}
		}

		private void numTracesPE_NumericValueChanged(object sender, System.EventArgs e)
		{
			try
			{
				NumericItemEvent e2 = (NumericItemEvent)e;
				Channels[ActiveChanNum].CurrentApplication.TraceCollection.NumberOfDisplayTrace = (int)(Convert.ToInt16(e2.NumericVal));
			}
			catch(Exception exc)
			{
				Console.WriteLine(exc.Message);
			}
			finally
			{
				SendCommit = true;
			}
		}

		/// <summary>
		/// Only receives events when the time domain option test in SubscribeEvents passed.
		/// </summary>
		private void TimeDomain_DomainTypeChangedEvent(object sender, ThreeParamEventArgs<MTEnum.TDModeEnum> e)
		{
			TimeDomainType =e.ParamValue;
		}

		private void TraceConversion_ConversionModeChangedEvent(object sender, EventArgs e)
		{
			// The event is a plain EventHandler, so its arguments are cast. Arguments of any other
			// type throw InvalidCastException here.
			ThreeParamEventArgs<bool> e2= (ThreeParamEventArgs<bool>) e;
			ConversionMode= e2.ParamValue;
		}

		private void IntraTrace_IntraTraceIsOnChangedEvent(object sender, ThreeParamEventArgs<bool> e)
		{			
			IntraTraceOpMode = e.ParamValue;
		}

		/// <summary>
		/// Writes the resistive term entered in the numeric item into the active trace. A failed
		/// cast or a rejected value is printed to the console and otherwise ignored. SendCommit is
		/// set in finally, so it is set on both paths.
		/// </summary>
		private void traceImpedancePE_NumericValueChanged(object sender, System.EventArgs e)
		{
			try
			{
				NumericItemEvent nie = (NumericItemEvent)e;
				// If the trace raises TraceImpedanceChangeEvent for this assignment, the value
				// comes back through ActiveTrace_TraceImpedanceChangeEvent and the TraceImpedance
				// setter.
				ActiveTrace.TraceImpedance=(float)nie.NumericVal;
			}
			catch(Exception exc)
			{
				Console.WriteLine(exc.Message);
			}
			finally
			{
				SendCommit = true;
			}
		}

		/// <summary>
		/// Same flow as traceImpedancePE_NumericValueChanged, but for the reactive term; failures
		/// go to the console and SendCommit is still set.
		/// </summary>
		private void traceImpedanceReactivePE_NumericValueChanged(object sender, System.EventArgs e)
		{
			try
			{
				NumericItemEvent nie = (NumericItemEvent)e;
				ActiveTrace.TraceImpedanceReactiveTerm=(float)nie.NumericVal;
			}
			catch(Exception exc)
			{
				Console.WriteLine(exc.Message);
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

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// The designer container is disposed only on an explicit Dispose, not from a
			// finalizer.
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			// The base class disposes its own resources last, on both paths.
			base.Dispose( disposing );
		}

		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DisplayMenuKrakatoa));
			this.formatSubSelSeparator = new System.Windows.Forms.ToolStripSeparator();
			this.viewTraceSubSelSeparator = new System.Windows.Forms.ToolStripSeparator();
			this.limitSubSeparator = new System.Windows.Forms.ToolStripSeparator();
			this.traceRelatedGroupSeparator = new SolriFen.MenuComponents.GroupSeparator();
			this.formatSubSel = new SolriFen.MenuComponents.SelectionRMenuItem();
			this.viewTraceSubSel = new SolriFen.MenuComponents.SelectionRMenuItem();
			this.limitSub = new SolriFen.MenuComponents.SubRMenuItem();
			this.displayAreaSetupSub = new SolriFen.MenuComponents.SubRMenuItem();
			this.displayAreaSetupSubSeparator = new System.Windows.Forms.ToolStripSeparator();
			this.timeDomainSub = new SolriFen.MenuComponents.SelectionRMenuItem();
			this.timeDomainSubSeparator = new System.Windows.Forms.ToolStripSeparator();
			this.conversionSub = new SolriFen.MenuComponents.SelectionRMenuItem();
			this.conversionSubSeparator = new System.Windows.Forms.ToolStripSeparator();
			this.intraTraceOpSub = new SolriFen.MenuComponents.SelectionRMenuItem();
			this.intraTraceOpSubSeparator = new System.Windows.Forms.ToolStripSeparator();
			this.traceImpedancePE = new SolriFen.MenuComponents.NumericRMenuItem();
			this.traceImpedancePESeparator = new System.Windows.Forms.ToolStripSeparator();
			this.gcSetupSub = new SolriFen.MenuComponents.SubRMenuItem();
			this.gcSetupSubSeparator = new System.Windows.Forms.ToolStripSeparator();
			this.traceImpedanceLO = new SolriFen.MenuComponents.MenuLabel();
			this.traceImpedanceLOSeparator = new System.Windows.Forms.ToolStripSeparator();
			this.traceImpedanceReactivePE = new SolriFen.MenuComponents.NumericRMenuItem();
			this.rMenuStrip.SuspendLayout();
			this.scrollablePanel1.SuspendLayout();
			this.SuspendLayout();
			// 
			// menuTitleStrip
			// 
			this.menuTitleStrip.MenuTitle = "Display";
			resources.ApplyResources(this.menuTitleStrip, "menuTitleStrip");
			// 
			// rMenuStrip
			// 
			this.rMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.formatSubSel,
            this.formatSubSelSeparator,
            this.viewTraceSubSel,
            this.viewTraceSubSelSeparator,
            this.limitSub,
            this.limitSubSeparator,
            this.timeDomainSub,
            this.timeDomainSubSeparator,
            this.gcSetupSub,
            this.gcSetupSubSeparator,
            this.intraTraceOpSub,
            this.intraTraceOpSubSeparator,
            this.conversionSub,
            this.conversionSubSeparator,
            this.traceRelatedGroupSeparator,
            this.traceImpedanceLO,
            this.traceImpedanceLOSeparator,
            this.traceImpedancePE,
            this.traceImpedanceReactivePE,
            this.traceImpedancePESeparator,
            this.displayAreaSetupSub,
            this.displayAreaSetupSubSeparator});
			resources.ApplyResources(this.rMenuStrip, "rMenuStrip");
			// 
			// menuReturnStrip1
			// 
			resources.ApplyResources(this.menuReturnStrip1, "menuReturnStrip1");
			// 
			// scrollablePanel1
			// 
			resources.ApplyResources(this.scrollablePanel1, "scrollablePanel1");
			// 
			// formatSubSelSeparator
			// 
			this.formatSubSelSeparator.Name = "formatSubSelSeparator";
			resources.ApplyResources(this.formatSubSelSeparator, "formatSubSelSeparator");
			// 
			// viewTraceSubSelSeparator
			// 
			this.viewTraceSubSelSeparator.Name = "viewTraceSubSelSeparator";
			resources.ApplyResources(this.viewTraceSubSelSeparator, "viewTraceSubSelSeparator");
			// 
			// limitSubSeparator
			// 
			this.limitSubSeparator.Name = "limitSubSeparator";
			resources.ApplyResources(this.limitSubSeparator, "limitSubSeparator");
			// 
			// traceRelatedGroupSeparator
			// 
			this.traceRelatedGroupSeparator.LineColor = System.Drawing.Color.DarkBlue;
			this.traceRelatedGroupSeparator.Name = "traceRelatedGroupSeparator";
			resources.ApplyResources(this.traceRelatedGroupSeparator, "traceRelatedGroupSeparator");
			// 
			// formatSubSel
			// 
			this.formatSubSel.ActiveItem = false;
			resources.ApplyResources(this.formatSubSel, "formatSubSel");
			this.formatSubSel.HasAssociatedTable = false;
			this.formatSubSel.Name = "formatSubSel";
			this.formatSubSel.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
			this.formatSubSel.ParamLabel = "Trace Format";
			this.formatSubSel.RadioGroupName = null;
			this.formatSubSel.RadioSelected = false;
			this.formatSubSel.Rollover = false;
			this.formatSubSel.Selection = "Log Mag";
			this.formatSubSel.ShowChecked = false;
			this.formatSubSel.ShowHasSubMenu = true;
			this.formatSubSel.ShowRadio = true;
			this.formatSubSel.SubMenuName = "TraceFormatMenu";
			this.formatSubSel.TableName = null;
			this.formatSubSel.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
			// 
			// viewTraceSubSel
			// 
			this.viewTraceSubSel.ActiveItem = false;
			resources.ApplyResources(this.viewTraceSubSel, "viewTraceSubSel");
			this.viewTraceSubSel.HasAssociatedTable = false;
			this.viewTraceSubSel.Name = "viewTraceSubSel";
			this.viewTraceSubSel.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
			this.viewTraceSubSel.ParamLabel = "View Trace";
			this.viewTraceSubSel.RadioGroupName = null;
			this.viewTraceSubSel.RadioSelected = false;
			this.viewTraceSubSel.Rollover = false;
			this.viewTraceSubSel.Selection = "Data";
			this.viewTraceSubSel.ShowChecked = false;
			this.viewTraceSubSel.ShowHasSubMenu = true;
			this.viewTraceSubSel.ShowRadio = true;
			this.viewTraceSubSel.SubMenuName = "ViewTraceMenu";
			this.viewTraceSubSel.TableName = null;
			this.viewTraceSubSel.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
			// 
			// limitSub
			// 
			this.limitSub.ActiveItem = false;
			resources.ApplyResources(this.limitSub, "limitSub");
			this.limitSub.HasAssociatedTable = false;
			this.limitSub.Name = "limitSub";
			this.limitSub.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
			this.limitSub.ParamLabel = "Trace Limit Lines";
			this.limitSub.RadioGroupName = null;
			this.limitSub.RadioSelected = false;
			this.limitSub.Rollover = false;
			this.limitSub.ShowChecked = false;
			this.limitSub.ShowHasSubMenu = true;
			this.limitSub.ShowRadio = true;
			this.limitSub.SubMenuName = "LimitMenu";
			this.limitSub.TableName = null;
			this.limitSub.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
			// 
			// displayAreaSetupSub
			// 
			this.displayAreaSetupSub.ActiveItem = false;
			resources.ApplyResources(this.displayAreaSetupSub, "displayAreaSetupSub");
			this.displayAreaSetupSub.HasAssociatedTable = false;
			this.displayAreaSetupSub.Name = "displayAreaSetupSub";
			this.displayAreaSetupSub.NeedRedraw = true;
			this.displayAreaSetupSub.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
			this.displayAreaSetupSub.ParamLabel = "Display Area Setup";
			this.displayAreaSetupSub.RadioGroupName = null;
			this.displayAreaSetupSub.RadioSelected = false;
			this.displayAreaSetupSub.Rollover = false;
			this.displayAreaSetupSub.ShowChecked = false;
			this.displayAreaSetupSub.ShowHasSubMenu = true;
			this.displayAreaSetupSub.ShowRadio = true;
			this.displayAreaSetupSub.SubMenuName = "DisplayAreaSetupMenu";
			this.displayAreaSetupSub.TableName = null;
			this.displayAreaSetupSub.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
			// 
			// displayAreaSetupSubSeparator
			// 
			this.displayAreaSetupSubSeparator.Name = "displayAreaSetupSubSeparator";
			resources.ApplyResources(this.displayAreaSetupSubSeparator, "displayAreaSetupSubSeparator");
			// 
			// timeDomainSub
			// 
			this.timeDomainSub.ActiveItem = false;
			resources.ApplyResources(this.timeDomainSub, "timeDomainSub");
			this.timeDomainSub.HasAssociatedTable = false;
			this.timeDomainSub.Name = "timeDomainSub";
			this.timeDomainSub.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
			this.timeDomainSub.ParamLabel = "Domain";
			this.timeDomainSub.RadioGroupName = null;
			this.timeDomainSub.RadioSelected = false;
			this.timeDomainSub.Rollover = false;
			this.timeDomainSub.Selection = "OFF";
			this.timeDomainSub.ShowChecked = false;
			this.timeDomainSub.ShowHasSubMenu = true;
			this.timeDomainSub.ShowRadio = true;
			this.timeDomainSub.SubMenuName = "TimeDomainMenu";
			this.timeDomainSub.TableName = null;
			this.timeDomainSub.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
			// 
			// timeDomainSubSeparator
			// 
			this.timeDomainSubSeparator.Name = "timeDomainSubSeparator";
			resources.ApplyResources(this.timeDomainSubSeparator, "timeDomainSubSeparator");
			// 
			// conversionSub
			// 
			this.conversionSub.ActiveItem = false;
			resources.ApplyResources(this.conversionSub, "conversionSub");
			this.conversionSub.HasAssociatedTable = false;
			this.conversionSub.Name = "conversionSub";
			this.conversionSub.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
			this.conversionSub.ParamLabel = "Conversion";
			this.conversionSub.RadioGroupName = null;
			this.conversionSub.RadioSelected = false;
			this.conversionSub.Rollover = false;
			this.conversionSub.Selection = "OFF";
			this.conversionSub.ShowChecked = false;
			this.conversionSub.ShowHasSubMenu = true;
			this.conversionSub.ShowRadio = true;
			this.conversionSub.SubMenuName = "ConversionMenu";
			this.conversionSub.TableName = null;
			this.conversionSub.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
			// 
			// conversionSubSeparator
			// 
			this.conversionSubSeparator.Name = "conversionSubSeparator";
			resources.ApplyResources(this.conversionSubSeparator, "conversionSubSeparator");
			// 
			// intraTraceOpSub
			// 
			this.intraTraceOpSub.ActiveItem = false;
			resources.ApplyResources(this.intraTraceOpSub, "intraTraceOpSub");
			this.intraTraceOpSub.HasAssociatedTable = false;
			this.intraTraceOpSub.Name = "intraTraceOpSub";
			this.intraTraceOpSub.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
			this.intraTraceOpSub.ParamLabel = "Inter-trace Math";
			this.intraTraceOpSub.RadioGroupName = null;
			this.intraTraceOpSub.RadioSelected = false;
			this.intraTraceOpSub.Rollover = false;
			this.intraTraceOpSub.Selection = "OFF";
			this.intraTraceOpSub.ShowChecked = false;
			this.intraTraceOpSub.ShowHasSubMenu = true;
			this.intraTraceOpSub.ShowRadio = true;
			this.intraTraceOpSub.SubMenuName = "IntraTraceOperationMenu";
			this.intraTraceOpSub.TableName = null;
			this.intraTraceOpSub.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
			// 
			// intraTraceOpSubSeparator
			// 
			this.intraTraceOpSubSeparator.Name = "intraTraceOpSubSeparator";
			resources.ApplyResources(this.intraTraceOpSubSeparator, "intraTraceOpSubSeparator");
			// 
			// traceImpedancePE
			// 
			this.traceImpedancePE.ActiveItem = false;
			resources.ApplyResources(this.traceImpedancePE, "traceImpedancePE");
			this.traceImpedancePE.DecimalPlaces = 3;
			this.traceImpedancePE.DecimalPlacesStr = "N3";
			this.traceImpedancePE.DielectricVal = 1.000649;
			this.traceImpedancePE.DNumericVal = 0;
			this.traceImpedancePE.HasAssociatedTable = false;
			this.traceImpedancePE.LabelTrailingString = "";
			this.traceImpedancePE.LargeIncrement = new decimal(new int[] {
            5,
            0,
            0,
            0});
			this.traceImpedancePE.MaximumVal = new decimal(new int[] {
            8000000,
            0,
            0,
            0});
			this.traceImpedancePE.MinimumVal = new decimal(new int[] {
            0,
            0,
            0,
            131072});
			this.traceImpedancePE.Name = "traceImpedancePE";
			this.traceImpedancePE.NumericVal = new decimal(new int[] {
            0,
            0,
            0,
            0});
			this.traceImpedancePE.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
			this.traceImpedancePE.ParamLabel = "Resistive Term";
			this.traceImpedancePE.ParamLabelVal = "";
			this.traceImpedancePE.PreceedingString = "";
			this.traceImpedancePE.RadioGroupName = null;
			this.traceImpedancePE.RadioSelected = false;
			this.traceImpedancePE.Rollover = false;
			this.traceImpedancePE.ShowChecked = false;
			this.traceImpedancePE.ShowHasSubMenu = false;
			this.traceImpedancePE.ShowRadio = true;
			this.traceImpedancePE.SmallIncrement = new decimal(new int[] {
            1,
            0,
            0,
            0});
			this.traceImpedancePE.SubMenuName = null;
			this.traceImpedancePE.TableName = null;
			this.traceImpedancePE.TerminatorPrefix = Terminator.TerminatorPrefix.nano;
			this.traceImpedancePE.TerminatorType = Terminator.TerminatorType.Ohm;
			this.traceImpedancePE.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
			this.traceImpedancePE.TrailingString = "";
			this.traceImpedancePE.NumericValueChanged += new System.EventHandler(this.traceImpedancePE_NumericValueChanged);
			// 
			// traceImpedancePESeparator
			// 
			this.traceImpedancePESeparator.Name = "traceImpedancePESeparator";
			resources.ApplyResources(this.traceImpedancePESeparator, "traceImpedancePESeparator");
			// 
			// gcSetupSub
			// 
			this.gcSetupSub.ActiveItem = false;
			resources.ApplyResources(this.gcSetupSub, "gcSetupSub");
			this.gcSetupSub.HasAssociatedTable = false;
			this.gcSetupSub.Name = "gcSetupSub";
			this.gcSetupSub.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
			this.gcSetupSub.ParamLabel = "Gain Compression ";
			this.gcSetupSub.RadioGroupName = null;
			this.gcSetupSub.RadioSelected = false;
			this.gcSetupSub.Rollover = false;
			this.gcSetupSub.ShowChecked = false;
			this.gcSetupSub.ShowHasSubMenu = true;
			this.gcSetupSub.ShowRadio = true;
			this.gcSetupSub.SubMenuName = "MFGCSetupMenu";
			this.gcSetupSub.TableName = null;
			this.gcSetupSub.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
			// 
			// gcSetupSubSeparator
			// 
			this.gcSetupSubSeparator.Name = "gcSetupSubSeparator";
			resources.ApplyResources(this.gcSetupSubSeparator, "gcSetupSubSeparator");
			// 
			// traceImpedanceLO
			// 
			resources.ApplyResources(this.traceImpedanceLO, "traceImpedanceLO");
			this.traceImpedanceLO.ForeColor = System.Drawing.Color.Blue;
			this.traceImpedanceLO.Name = "traceImpedanceLO";
			this.traceImpedanceLO.ParamLabel = "--Trace Impedance--";
			// 
			// traceImpedanceLOSeparator
			// 
			this.traceImpedanceLOSeparator.Name = "traceImpedanceLOSeparator";
			resources.ApplyResources(this.traceImpedanceLOSeparator, "traceImpedanceLOSeparator");
			// 
			// traceImpedanceReactivePE
			// 
			this.traceImpedanceReactivePE.ActiveItem = false;
			resources.ApplyResources(this.traceImpedanceReactivePE, "traceImpedanceReactivePE");
			this.traceImpedanceReactivePE.DecimalPlaces = 3;
			this.traceImpedanceReactivePE.DecimalPlacesStr = "N3";
			this.traceImpedanceReactivePE.DielectricVal = 1.000649;
			this.traceImpedanceReactivePE.DNumericVal = 0;
			this.traceImpedanceReactivePE.HasAssociatedTable = false;
			this.traceImpedanceReactivePE.LabelTrailingString = "";
			this.traceImpedanceReactivePE.LargeIncrement = new decimal(new int[] {
            5,
            0,
            0,
            0});
			this.traceImpedanceReactivePE.MaximumVal = new decimal(new int[] {
            8000000,
            0,
            0,
            0});
			this.traceImpedanceReactivePE.MinimumVal = new decimal(new int[] {
            0,
            0,
            0,
            131072});
			this.traceImpedanceReactivePE.Name = "traceImpedanceReactivePE";
			this.traceImpedanceReactivePE.NumericVal = new decimal(new int[] {
            0,
            0,
            0,
            0});
			this.traceImpedanceReactivePE.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
			this.traceImpedanceReactivePE.ParamLabel = "Reactive (j)";
			this.traceImpedanceReactivePE.ParamLabelVal = null;
			this.traceImpedanceReactivePE.PreceedingString = "";
			this.traceImpedanceReactivePE.RadioGroupName = null;
			this.traceImpedanceReactivePE.RadioSelected = false;
			this.traceImpedanceReactivePE.Rollover = false;
			this.traceImpedanceReactivePE.ShowChecked = false;
			this.traceImpedanceReactivePE.ShowHasSubMenu = false;
			this.traceImpedanceReactivePE.ShowRadio = true;
			this.traceImpedanceReactivePE.SmallIncrement = new decimal(new int[] {
            1,
            0,
            0,
            0});
			this.traceImpedanceReactivePE.SubMenuName = null;
			this.traceImpedanceReactivePE.TableName = null;
			this.traceImpedanceReactivePE.TerminatorPrefix = Terminator.TerminatorPrefix.nano;
			this.traceImpedanceReactivePE.TerminatorType = Terminator.TerminatorType.Ohm;
			this.traceImpedanceReactivePE.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
			this.traceImpedanceReactivePE.TrailingString = "";
			this.traceImpedanceReactivePE.NumericValueChanged += new System.EventHandler(this.traceImpedanceReactivePE_NumericValueChanged);
			// 
			// DisplayMenuKrakatoa
			// 
			resources.ApplyResources(this, "$this");
			this.KeyCode = SolriFen.GUIEnum.FrontPanelKeys.Display;
			this.MenuName = "DisplayMenuKrakatoa";
			this.Name = "DisplayMenuKrakatoa";
			this.Title = "Display";
			this.rMenuStrip.ResumeLayout(false);
			this.scrollablePanel1.ResumeLayout(false);
			this.scrollablePanel1.PerformLayout();
			this.ResumeLayout(false);

		}
		#endregion
	}
}
