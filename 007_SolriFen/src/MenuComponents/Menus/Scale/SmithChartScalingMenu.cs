/*
 * Shows a menu for choosing one of five Smith chart scaling levels for the active trace, kept in
 * step with the trace's graph type and scaling events. When events are subscribed it hooks the
 * trace's graph-type and Smith-scaling events and the system-state event, then reloads its local
 * state. The graph type decides whether the menu works on impedance or admittance scaling, which
 * level is shown as selected, and whether the items can be clicked. A click marks the chosen radio
 * item, writes that level to the matching trace scaling property and sets SendCommit.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;

using AC_MiddleTierPublic;
using AC_DisplayControl;
using SolriFen;
using SolriFen.MenuComponents.Menus;

namespace SolriFen.MenuComponents.Menus.Scale {
	/// <summary>
	/// Summary description for SmithChartScaling
	/// </summary>
	public class SmithChartScalingMenu : BaseMenuControl {
    /// <summary>
    /// Starts as a non-Smith type. The GraphType setter replaces it and sets the label text,
    /// smithType and the enabled state.
    /// </summary>
    MTEnum.GraphTypeEnum graphType = MTEnum.GraphTypeEnum.LogMag; 
    MTEnum.SystemStateEnum systemStateEnum = MTEnum.SystemStateEnum.NormalMeasurement;
    MTEnum.SmithChartScaling scalingType = MTEnum.SmithChartScaling.Normal;
    /// <summary>
    /// Set by the GraphType setter. It decides which trace scaling property a click writes to, and
    /// which incoming scaling events are accepted.
    /// </summary>
    MTEnum.SmithType smithType = MTEnum.SmithType.Impedance;

    /// <summary>
    /// The setter stores the value and marks the matching radio item. Unlike HandleSubClick, it
    /// writes nothing back to the trace.
    /// </summary>
    internal MTEnum.SmithChartScaling ScalingType  {
      get {
        return scalingType;
      }
      set {
        scalingType = value;
        SetScalingType( scalingType );
      }
    }
    /// <summary>
    /// A value outside these five cases leaves the current radio selection unchanged.
    /// </summary>
    void SetScalingType( MTEnum.SmithChartScaling type ) {
      switch( type ) {
        case MTEnum.SmithChartScaling.Normal:
          normalSmithSel.ActiveItem = true;
          break;
        case MTEnum.SmithChartScaling.Minuse30dB:
          expand30dBSel.ActiveItem = true;
          break;
        case MTEnum.SmithChartScaling.Minus20dB:
          expand20dBSel.ActiveItem = true;
          break;
        case MTEnum.SmithChartScaling.Minus10dB:
          expand10DbSel.ActiveItem = true;
          break;
        case MTEnum.SmithChartScaling.Plus3dB:
          compress3dBSel.ActiveItem = true;
          break;
      }
    }

    MenuLabel label;
    System.Windows.Forms.ToolStripSeparator labelSeparator;

    SubRMenuItem normalSmithSel;
    System.Windows.Forms.ToolStripSeparator normalSmithSelSeparator;

    SubRMenuItem expand10DbSel;
    System.Windows.Forms.ToolStripSeparator expand10dBSelSeparator;

    SubRMenuItem expand20dBSel;
    System.Windows.Forms.ToolStripSeparator expand20dBSelSeparator;
    SubRMenuItem expand30dBSel;
    System.Windows.Forms.ToolStripSeparator expand30dBSelSeparator;
    SubRMenuItem compress3dBSel;
    System.Windows.Forms.ToolStripSeparator compress3dBSelSeparator;

    /// <summary> 
    /// Required designer variable.
    /// </summary>
    private System.ComponentModel.IContainer components = null;

    public SmithChartScalingMenu() {
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
      // Replaces the designer labels with two-line text giving the level in dB and as a reflection
      // magnitude of 10^(dB/20). For example, -20 dB gives 10^-1 = 0.10, and 3 dB gives 10^0.15 ≈
      // 1.4125.
      normalSmithSel.ParamLabel = "0 dB " + System.Environment.NewLine + "(Refl 1.0)";
      expand10DbSel.ParamLabel = "-10 dB" + System.Environment.NewLine + "(Refl 0.3162278)";
      expand20dBSel.ParamLabel = "-20 dB" + System.Environment.NewLine + "(Refl 0.10)";
      expand30dBSel.ParamLabel = "-30 dB" + System.Environment.NewLine + "(Refl 0.0316228)";
      compress3dBSel.ParamLabel = "3 dB" + System.Environment.NewLine + "(Refl 1.4125375)";
		}
    /// <summary>
    /// The value is only stored; nothing else in this class reads it.
    /// </summary>
    MTEnum.SystemStateEnum SystemStateEnum {
      get {
        return systemStateEnum;
      }
      set {
        systemStateEnum = value;

      }
    }
    /// <summary>
    /// Turning the whole strip on or off enables or disables all five choices together.
    /// </summary>
    void EnableSelection( bool enable ) {
      rMenuStrip.Enabled = enable;
    }
    /// <summary>
    /// GraphType is assigned before the base call. Its setter reads ActiveTrace.Scaling, so the
    /// current trace's level is selected.
    /// </summary>
    protected override void updateLocalVariables() {
      GraphType = ActiveTrace.GraphType;
      SystemStateEnum = SystemControl.SystemState;
      base.updateLocalVariables ();
    }

    /// <summary>
    /// Removing handlers with new delegate instances works because delegates with the same target
    /// and method compare equal. The refresh runs only on subscribe, so the menu picks up any
    /// changes made while it was unsubscribed.
    /// </summary>
    protected override void SubscribeEvents( bool subscribe ) {
      base.SubscribeEvents( subscribe );
      if( subscribe ) {
        ActiveTrace.GraphTypeEvent += new EventHandler<ThreeParamEventArgs<MTEnum.GraphTypeEnum>>( ActiveTrace_GraphTypeEvent );
        ActiveTrace.Scaling.SmithChartScalingEvent += new EventHandler<TwoParamEventArgs<MTEnum.SmithChartScaling,MTEnum.SmithType>>( Scaling_SmithChartScalingEvent );
        SystemControl.SystemStateChangeEvent += new EventHandler<OneParamEventArg<MTEnum.SystemStateEnum>>( SystemControl_SystemStateChangeEvent );
        updateLocalVariables ();
      }
      else {
        ActiveTrace.GraphTypeEvent -= new EventHandler<ThreeParamEventArgs<MTEnum.GraphTypeEnum>>( ActiveTrace_GraphTypeEvent );
        ActiveTrace.Scaling.SmithChartScalingEvent -= new EventHandler<TwoParamEventArgs<MTEnum.SmithChartScaling,MTEnum.SmithType>>( Scaling_SmithChartScalingEvent );
        SystemControl.SystemStateChangeEvent -= new EventHandler<OneParamEventArg<MTEnum.SystemStateEnum>>( SystemControl_SystemStateChangeEvent );
      }
    }

    /// <summary>
    /// Arg2 names the Smith type the change belongs to. For example, an admittance scaling change
    /// is ignored while an impedance chart is shown.
    /// </summary>
    void Scaling_SmithChartScalingEvent( object sender, TwoParamEventArgs<MTEnum.SmithChartScaling,MTEnum.SmithType> e ) {
      if( smithType == e.Arg2 )
        ScalingType = e.Arg1;
    }
    /// <summary>
    /// Matches on the item's Name string, so these cases must match the Name values set in
    /// InitializeComponent. If no case matches, type stays Normal. The finally block still writes
    /// that value to the trace and sets SendCommit.
    /// </summary>
    protected override void HandleSubClick( BaseRMenuItem item ) {
      string name = item.Name;
      MTEnum.SmithChartScaling type = MTEnum.SmithChartScaling.Normal;
      try {
        switch( name ) {
          case "normalSmithSel":
            normalSmithSel.ActiveItem = true;
            type = MTEnum.SmithChartScaling.Normal;
            break;
          case "expand30dBSel":
            expand30dBSel.ActiveItem = true;
            type = MTEnum.SmithChartScaling.Minuse30dB;
            break;
          case "expand20dBSel":
            expand20dBSel.ActiveItem = true;
            type = MTEnum.SmithChartScaling.Minus20dB;
            break;
          case "expand10DbSel":
            expand10DbSel.ActiveItem = true;
            type = MTEnum.SmithChartScaling.Minus10dB;
            break;
          case "compress3dBSel":
            compress3dBSel.ActiveItem = true;
            type = MTEnum.SmithChartScaling.Plus3dB;
            break;
        }
      }
      catch( Exception err ) {
        // Any exception is only logged. The finally block below runs anyway, so the trace is still
        // updated.
        Console.WriteLine( err.Message );
      }
      finally {
        // smithType was set by the last GraphType change. It decides whether impedance or
        // admittance scaling receives the choice.
        if( smithType == MTEnum.SmithType.Impedance )
          ActiveTrace.Scaling.SmithImpedanceScaling = type;
        else
          ActiveTrace.Scaling.SmithAdmittanceScaling = type;
        SendCommit = true;
      }
    }
    /// <summary>
    /// Four admittance and four impedance graph types enable the menu. Any other type only disables
    /// the strip and leaves smithType and scalingType as they were.
    /// </summary>
    internal MTEnum.GraphTypeEnum GraphType {
      get {
        return graphType;
      }
      set {
        graphType = value;
        bool enabled = false;
        switch( graphType ) {
          case MTEnum.GraphTypeEnum.Smith_Admittance:
          case MTEnum.GraphTypeEnum.Smith_AdmittanceCompress:
          case MTEnum.GraphTypeEnum.Smith_Admittance_R:
          case MTEnum.GraphTypeEnum.Smith_Admittance_L:
            // This text overrides the label text set by the designer.
            this.label.ParamLabel = "----Admittance----";
            smithType = MTEnum.SmithType.Admittance;
            // Assigning through ScalingType also moves the radio selection to the trace's stored
            // level for this chart type.
            ScalingType = ActiveTrace.Scaling.SmithAdmittanceScaling;
            enabled = true;
            break;
          case MTEnum.GraphTypeEnum.Smith_Impedance:
          case MTEnum.GraphTypeEnum.Smith_ImpedanceCompress:
          case MTEnum.GraphTypeEnum.Smith_Impedance_R:
          case MTEnum.GraphTypeEnum.Smith_Impedance_L:
            this.label.ParamLabel = "----Impedance----";
            smithType = MTEnum.SmithType.Impedance;
            ScalingType = ActiveTrace.Scaling.SmithImpedanceScaling;
            enabled = true;    
            break;
          default:
            enabled = false;
            break;          
        }
        // Runs after the switch, so the enabled state always follows the latest graph type.
        EnableSelection( enabled );

      }
    }
    void ActiveTrace_GraphTypeEvent( object sender, ThreeParamEventArgs<MTEnum.GraphTypeEnum> e ) {
      // Re-runs the GraphType setter, which updates the label, the Smith type, the selection and
      // the enabled state.
      GraphType = e.ParamValue;
    }
    private void SystemControl_SystemStateChangeEvent( object sender, OneParamEventArg<MTEnum.SystemStateEnum> e ) {
      // Only the stored state changes; the menu's appearance is not updated.
      SystemStateEnum = e.Arg1;
    } 
    /// <summary> 
    /// Clean up any resources being used.
    /// </summary>
    protected override void Dispose( bool disposing ) {
      if( disposing && components != null ) {
        components.Dispose();
      }
      base.Dispose( disposing );
    }
    #region Component Designer generated code
    /// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent() {
      this.label = new SolriFen.MenuComponents.MenuLabel();
      this.labelSeparator = new System.Windows.Forms.ToolStripSeparator();
      this.normalSmithSel = new SolriFen.MenuComponents.SubRMenuItem();
      this.normalSmithSelSeparator = new System.Windows.Forms.ToolStripSeparator();
      this.expand10DbSel = new SolriFen.MenuComponents.SubRMenuItem();
      this.expand10dBSelSeparator = new System.Windows.Forms.ToolStripSeparator();
      this.expand20dBSel = new SolriFen.MenuComponents.SubRMenuItem();
      this.expand20dBSelSeparator = new System.Windows.Forms.ToolStripSeparator();
      this.expand30dBSel = new SolriFen.MenuComponents.SubRMenuItem();
      this.expand30dBSelSeparator = new System.Windows.Forms.ToolStripSeparator();
      this.compress3dBSel = new SolriFen.MenuComponents.SubRMenuItem();
      this.compress3dBSelSeparator = new System.Windows.Forms.ToolStripSeparator();
      this.rMenuStrip.SuspendLayout();
      this.scrollablePanel1.SuspendLayout();
      this.SuspendLayout();
      // 
      // menuTitleStrip
      // 
      this.menuTitleStrip.MenuTitle = "Smith Scaling";
      this.menuTitleStrip.Size = new System.Drawing.Size(182, 41);
      // 
      // rMenuStrip
      // 
      this.rMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.label,
            this.labelSeparator,
            this.normalSmithSel,
            this.normalSmithSelSeparator,
            this.expand10DbSel,
            this.expand10dBSelSeparator,
            this.expand20dBSel,
            this.expand20dBSelSeparator,
            this.expand30dBSel,
            this.expand30dBSelSeparator,
            this.compress3dBSel,
            this.compress3dBSelSeparator});
      this.rMenuStrip.Size = new System.Drawing.Size(182, 365);
      // 
      // menuReturnStrip1
      // 
      this.menuReturnStrip1.Size = new System.Drawing.Size(182, 32);
      // 
      // scrollablePanel1
      // 
      this.scrollablePanel1.Size = new System.Drawing.Size(182, 558);
      // 
      // label
      // 
      this.label.AutoSize = false;
      this.label.Font = new System.Drawing.Font("Tahoma", 12F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Italic))), System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.label.ForeColor = System.Drawing.Color.Blue;
      this.label.Name = "label";
      this.label.ParamLabel = "--Impedance--";
      this.label.Size = new System.Drawing.Size(196, 19);
      this.label.Text = "--Impedance--";
      // 
      // labelSeparator
      // 
      this.labelSeparator.Name = "labelSeparator";
      this.labelSeparator.Size = new System.Drawing.Size(180, 6);
      // 
      // normalSmithSel
      // 
      this.normalSmithSel.ActiveItem = false;
      this.normalSmithSel.AutoSize = false;
      this.normalSmithSel.HasAssociatedTable = false;
      this.normalSmithSel.IsRadio = true;
      this.normalSmithSel.Name = "normalSmithSel";
      this.normalSmithSel.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
      this.normalSmithSel.ParamLabel = "0 dB (Refl 1.0)";
      this.normalSmithSel.RadioGroupName = "smithSelGrp";
      this.normalSmithSel.RadioSelected = true;
      this.normalSmithSel.Rollover = false;
      this.normalSmithSel.ShowChecked = false;
      this.normalSmithSel.ShowHasSubMenu = false;
      this.normalSmithSel.ShowRadio = true;
      this.normalSmithSel.Size = new System.Drawing.Size(198, 58);
      this.normalSmithSel.SubMenuName = null;
      this.normalSmithSel.TableName = null;
      this.normalSmithSel.Text = "0 dB (Refl 1.0)";
      this.normalSmithSel.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
      // 
      // normalSmithSelSeparator
      // 
      this.normalSmithSelSeparator.Name = "normalSmithSelSeparator";
      this.normalSmithSelSeparator.Size = new System.Drawing.Size(180, 6);
      // 
      // expand10DbSel
      // 
      this.expand10DbSel.ActiveItem = false;
      this.expand10DbSel.AutoSize = false;
      this.expand10DbSel.HasAssociatedTable = false;
      this.expand10DbSel.IsRadio = true;
      this.expand10DbSel.Name = "expand10DbSel";
      this.expand10DbSel.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
      this.expand10DbSel.ParamLabel = "-10 dB ";
      this.expand10DbSel.RadioGroupName = "smithSelGrp";
      this.expand10DbSel.RadioSelected = false;
      this.expand10DbSel.Rollover = false;
      this.expand10DbSel.ShowChecked = false;
      this.expand10DbSel.ShowHasSubMenu = false;
      this.expand10DbSel.ShowRadio = true;
      this.expand10DbSel.Size = new System.Drawing.Size(198, 58);
      this.expand10DbSel.SubMenuName = null;
      this.expand10DbSel.TableName = null;
      this.expand10DbSel.Text = "-10 dB ";
      this.expand10DbSel.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
      // 
      // expand10dBSelSeparator
      // 
      this.expand10dBSelSeparator.Name = "expand10dBSelSeparator";
      this.expand10dBSelSeparator.Size = new System.Drawing.Size(180, 6);
      // 
      // expand20dBSel
      // 
      this.expand20dBSel.ActiveItem = false;
      this.expand20dBSel.AutoSize = false;
      this.expand20dBSel.HasAssociatedTable = false;
      this.expand20dBSel.IsRadio = true;
      this.expand20dBSel.Name = "expand20dBSel";
      this.expand20dBSel.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
      this.expand20dBSel.ParamLabel = "-20 dB";
      this.expand20dBSel.RadioGroupName = "smithSelGrp";
      this.expand20dBSel.RadioSelected = false;
      this.expand20dBSel.Rollover = false;
      this.expand20dBSel.ShowChecked = false;
      this.expand20dBSel.ShowHasSubMenu = false;
      this.expand20dBSel.ShowRadio = true;
      this.expand20dBSel.Size = new System.Drawing.Size(198, 58);
      this.expand20dBSel.SubMenuName = null;
      this.expand20dBSel.TableName = null;
      this.expand20dBSel.Text = "-20 dB";
      this.expand20dBSel.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
      // 
      // expand20dBSelSeparator
      // 
      this.expand20dBSelSeparator.Name = "expand20dBSelSeparator";
      this.expand20dBSelSeparator.Size = new System.Drawing.Size(180, 6);
      // 
      // expand30dBSel
      // 
      this.expand30dBSel.ActiveItem = false;
      this.expand30dBSel.AutoSize = false;
      this.expand30dBSel.HasAssociatedTable = false;
      this.expand30dBSel.IsRadio = true;
      this.expand30dBSel.Name = "expand30dBSel";
      this.expand30dBSel.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
      this.expand30dBSel.ParamLabel = "-30 dB";
      this.expand30dBSel.RadioGroupName = "smithSelGrp";
      this.expand30dBSel.RadioSelected = false;
      this.expand30dBSel.Rollover = false;
      this.expand30dBSel.ShowChecked = false;
      this.expand30dBSel.ShowHasSubMenu = false;
      this.expand30dBSel.ShowRadio = true;
      this.expand30dBSel.Size = new System.Drawing.Size(198, 58);
      this.expand30dBSel.SubMenuName = null;
      this.expand30dBSel.TableName = null;
      this.expand30dBSel.Text = "-30 dB";
      this.expand30dBSel.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
      // 
      // expand30dBSelSeparator
      // 
      this.expand30dBSelSeparator.Name = "expand30dBSelSeparator";
      this.expand30dBSelSeparator.Size = new System.Drawing.Size(180, 6);
      // 
      // compress3dBSel
      // 
      this.compress3dBSel.ActiveItem = false;
      this.compress3dBSel.AutoSize = false;
      this.compress3dBSel.HasAssociatedTable = false;
      this.compress3dBSel.IsRadio = true;
      this.compress3dBSel.Name = "compress3dBSel";
      this.compress3dBSel.NeedRedraw = true;
      this.compress3dBSel.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
      this.compress3dBSel.ParamLabel = "3 dB";
      this.compress3dBSel.RadioGroupName = "smithSelGrp";
      this.compress3dBSel.RadioSelected = false;
      this.compress3dBSel.Rollover = false;
      this.compress3dBSel.ShowChecked = false;
      this.compress3dBSel.ShowHasSubMenu = false;
      this.compress3dBSel.ShowRadio = true;
      this.compress3dBSel.Size = new System.Drawing.Size(198, 58);
      this.compress3dBSel.SubMenuName = null;
      this.compress3dBSel.TableName = null;
      this.compress3dBSel.Text = "subRMenuItem1";
      this.compress3dBSel.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
      // 
      // compress3dBSelSeparator
      // 
      this.compress3dBSelSeparator.Name = "compress3dBSelSeparator";
      this.compress3dBSelSeparator.Size = new System.Drawing.Size(180, 6);
      // 
      // SmithChartScalingMenu
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.MenuName = "SmithChartScalingMenu";
      this.Name = "SmithChartScalingMenu";
      this.Size = new System.Drawing.Size(184, 634);
      this.Title = "Smith Scaling";
      this.rMenuStrip.ResumeLayout(false);
      this.scrollablePanel1.ResumeLayout(false);
      this.scrollablePanel1.PerformLayout();
      this.ResumeLayout(false);

    }
 
		#endregion
	}
}
