/*
 * Mirrors four hold-condition settings of SystemControl.HoldSetup.HoldCondition (bias tee, RF, DUT
 * protection and hold power) in a menu, and lets the user change them. Data moves both ways. Model
 * events and updateLocalVariables push values through the private property setters into the toggle
 * and numeric items. The click and value-changed handlers write the item state back to the model
 * and then set SendCommit. The hold power item is shown only when the active channel's sweep type
 * is PowerSweep or PowerSlope, and this is checked again whenever the sweep type changes.
 * SubscribeEvents(true) attaches every handler before refreshing, and the constructor hides the
 * bias tee and DUT protection items when IsKrakatoa is set.
 */
using System;
using SolriFen.Events;
using static AC_MiddleTierPublic.MTEnum;
using AC_MiddleTierPublic.Utilities;

namespace SolriFen.MenuComponents.VectorStarMenus
{
   /// <summary>
   /// This class is the Hold Conditions Menu for the VectorStar platform.
   /// </summary>
   public class HoldConditionsMenuVectorStar :BaseMenuControl
   {
      #region Locals

      /// <summary>
      /// Cached copies of the model's boolean hold conditions. Each is written only through its
      /// property setter, so the matching toggle always shows the cached value.
      /// </summary>
      private bool biasTee;
      private bool rf;
      private bool dutAutProtection;

      /// <summary>
      /// For each toggle, Selection1 means off (false) and Selection2 means on (true), both in the
      /// setters and in the click handlers.
      /// </summary>
      private ToggleRMenuItem biasTeeTO;
      private System.Windows.Forms.ToolStripSeparator biasTeeTOSeparator;
      private ToggleRMenuItem rfHoldConditionTO;
      private System.Windows.Forms.ToolStripSeparator rfHoldConditionTOSeparator;
      private ToggleRMenuItem dutAutProtectionTO;
      private System.Windows.Forms.ToolStripSeparator dutAutProtectionTOSeparator;

      /// <summary>
      /// The note box sits in the scrollable panel below the menu strip and is hidden together with
      /// the bias tee toggle when IsKrakatoa is set.
      /// </summary>
      private System.Windows.Forms.GroupBox biasTeeNoteGrpBox;
      private System.Windows.Forms.TextBox biasTeeNote;
      /// <summary>
      /// Shown only for the PowerSweep and PowerSlope sweep types; see GetCorrectMenuItems.
      /// </summary>
      private NumericRMenuItem holdPowerPE;
      private System.Windows.Forms.ToolStripSeparator holdPowerPESeparator;

      #endregion Locals

      #region External Properties

      /// <summary>
      /// True selects Selection2 (ON) and false selects Selection1 (OFF). The setter changes only
      /// the cache and the display and never writes to the model, so model event handlers can call
      /// it without sending the value back.
      /// </summary>
      private bool BiasTee
      {
         get
         {
            return biasTee;
         }
         set
         {
            biasTee = value;

            if (value)
            {
               biasTeeTO.ToggleValue = GUIEnum.ToggleSel.Selection2;
            }
            else
            {
               biasTeeTO.ToggleValue = GUIEnum.ToggleSel.Selection1;
            }
         }
      }

      /// <summary>
      /// Same mapping as BiasTee, for the RF toggle: true gives Selection2 and false gives
      /// Selection1.
      /// </summary>
      private bool Rf
      {
         get
         {
            return rf;
         }
         set
         {
            rf = value;

            if (value)
            {
               rfHoldConditionTO.ToggleValue = GUIEnum.ToggleSel.Selection2;
            }
            else
            {
               rfHoldConditionTO.ToggleValue = GUIEnum.ToggleSel.Selection1;
            }
         }
      }

      /// <summary>
      /// Same mapping as BiasTee, for the DUT protection toggle.
      /// </summary>
      private bool DutAutProtection
      {
         get
         {
            return dutAutProtection;
         }
         set
         {
            dutAutProtection = value;
            if (value)
            {
               dutAutProtectionTO.ToggleValue = GUIEnum.ToggleSel.Selection2;
            }
            else
            {
               dutAutProtectionTO.ToggleValue = GUIEnum.ToggleSel.Selection1;
            }
         }
      }

      /// <summary>
      /// Starts at 0, which matches the designer's initial DNumericVal, until updateLocalVariables
      /// or HoldPowerChangeEvent supplies the model value.
      /// </summary>
      private float holdPower = 0;
      private float HoldPower
      {
         get
         {
            return holdPower;
         }
         set
         {
            holdPower = value;
            // Pushes the new value into the numeric item so that its display follows the model.
            holdPowerPE.DNumericVal = holdPower;
         }
      }
      #endregion External Properties

      #region Constructor
      public HoldConditionsMenuVectorStar()
      {
         InitializeComponent();
         // On this platform the bias tee and DUT protection toggles, their separators and the note
         // box are hidden. RF and hold power stay available.
         if (IsKrakatoa)
         {
            biasTeeTO.Visible = false;
            biasTeeTOSeparator.Visible = false;
            biasTeeNoteGrpBox.Visible = false;
            dutAutProtectionTO.Visible = false;
            dutAutProtectionTOSeparator.Visible = false;
         }
      }

      #endregion Constructor


      #region Overrides

      /// <summary>
      /// Reads all four values from the model. It then sets hold power visibility from the active
      /// channel's current sweep type, and only after that defers to the base class.
      /// </summary>
      protected override void updateLocalVariables()
      {
         DutAutProtection = SystemControl.HoldSetup.HoldCondition.DutAut;
         BiasTee = SystemControl.HoldSetup.HoldCondition.BiasTee;
         Rf = SystemControl.HoldSetup.HoldCondition.RF;
         HoldPower = SystemControl.HoldSetup.HoldCondition.HoldPower;
         // With any sweep type other than the two power types, the hold power item is hidden, even
         // though HoldPower was still set just above.
         GetCorrectMenuItems(SystemControl.ChannelCollection.ActiveChannel.TransmisionReflection.SweepType);
         base.updateLocalVariables();
      }

      /// <summary>
      /// PowerSweep and PowerSlope fall through to the same branch, which shows the hold power item
      /// and its separator. Every other sweep type hides both of them.
      /// </summary>
      private void GetCorrectMenuItems(SweepTypeEnum sweepType)
      {
         switch (sweepType)
         {
            case SweepTypeEnum.PowerSweep:
            case SweepTypeEnum.PowerSlope:
               holdPowerPE.Visible = true;
               holdPowerPESeparator.Visible = true;
               // When this runs after SweepTypeChangeEvent, this line is the only place that
               // refreshes the value as the item becomes visible.
               HoldPower = SystemControl.HoldSetup.HoldCondition.HoldPower;
               break;
            default:
               holdPowerPE.Visible = false;
               holdPowerPESeparator.Visible = false;
               break;
         }//switch
      }

      /// <summary>
      /// The base class is handled first. On subscribe, the handlers are attached before the
      /// refresh, so the menu shows the current model state. Unsubscribing with new delegate
      /// instances still works, because delegate equality compares the target and the method.
      /// </summary>
      protected override void SubscribeEvents(bool subscribe)
      {
         base.SubscribeEvents(subscribe);
         if (subscribe)
         {
            SystemControl.HoldSetup.HoldCondition.BiasTeeEvent +=new EventHandler(HoldCondition_BiasTeeEvent);
            SystemControl.HoldSetup.HoldCondition.DutAutEvent += new EventHandler(HoldCondition_DutAutEvent);
            SystemControl.HoldSetup.HoldCondition.HoldRFEvent +=new EventHandler(HoldCondition_HoldRFEvent);
            SystemControl.HoldSetup.HoldCondition.HoldPowerChangeEvent +=new EventHandler(HoldCondition_HoldPowerChangeEvent);
            // This handler is attached to the TransmisionReflection object of the channel that is
            // active when the subscription is made.
            SystemControl.ChannelCollection.ActiveChannel.TransmisionReflection.SweepTypeChangeEvent +=new EventHandler<AC_MiddleTierPublic.ThreeParamEventArgs<SweepTypeEnum>>(TransmisionReflection_SweepTypeChangeEvent);
            updateLocalVariables();
         }
         else
         {
            SystemControl.HoldSetup.HoldCondition.BiasTeeEvent -=new EventHandler(HoldCondition_BiasTeeEvent);
            SystemControl.HoldSetup.HoldCondition.DutAutEvent -= new EventHandler(HoldCondition_DutAutEvent);
            SystemControl.HoldSetup.HoldCondition.HoldRFEvent -=new EventHandler(HoldCondition_HoldRFEvent);
            SystemControl.HoldSetup.HoldCondition.HoldPowerChangeEvent -=new EventHandler(HoldCondition_HoldPowerChangeEvent);
            SystemControl.ChannelCollection.ActiveChannel.TransmisionReflection.SweepTypeChangeEvent -=new EventHandler<AC_MiddleTierPublic.ThreeParamEventArgs<SweepTypeEnum>>(TransmisionReflection_SweepTypeChangeEvent);
         }
      }

      /// <summary>
      /// e.ParamValue carries the new sweep type, which then decides whether hold power is shown.
      /// </summary>
      private void TransmisionReflection_SweepTypeChangeEvent(object sender, AC_MiddleTierPublic.ThreeParamEventArgs<SweepTypeEnum> e)
      {
         GetCorrectMenuItems(e.ParamValue);
      }

      /// <summary>
      /// The plain EventArgs is cast to ThreeParamEventArgs&lt;float&gt;. An argument of any other
      /// type throws InvalidCastException, and nothing here catches it.
      /// </summary>
      private void HoldCondition_HoldPowerChangeEvent(object sender, EventArgs e)
      {
         AC_MiddleTierPublic.ThreeParamEventArgs<float> args = (AC_MiddleTierPublic.ThreeParamEventArgs<float>)e;
         HoldPower = args.ParamValue;
      }

      /// <summary>
      /// Expects ThreeParamEventArgs&lt;bool&gt;. The value goes through the Rf setter, so the
      /// toggle is updated without writing to the model.
      /// </summary>
      private void HoldCondition_HoldRFEvent(object sender, EventArgs e)
      {
         AC_MiddleTierPublic.ThreeParamEventArgs<bool> args = (AC_MiddleTierPublic.ThreeParamEventArgs<bool>)e;
         Rf = args.ParamValue;
      }

      /// <summary>
      /// Expects ThreeParamEventArgs&lt;bool&gt;. The value goes through the DutAutProtection
      /// setter only.
      /// </summary>
      private void HoldCondition_DutAutEvent(object sender, EventArgs e)
      {
         AC_MiddleTierPublic.ThreeParamEventArgs<bool> args = (AC_MiddleTierPublic.ThreeParamEventArgs<bool>)e;
         DutAutProtection = args.ParamValue;
      }

      /// <summary>
      /// Expects ThreeParamEventArgs&lt;bool&gt;. The value goes through the BiasTee setter only.
      /// </summary>
      private void HoldCondition_BiasTeeEvent(object sender, EventArgs e)
      {
         AC_MiddleTierPublic.ThreeParamEventArgs<bool> args = (AC_MiddleTierPublic.ThreeParamEventArgs<bool>)e;
         BiasTee = args.ParamValue;
      }

      #endregion Overrides

      #region Event Handlers
      /// <summary>
      /// Reads the toggle's state after the click. Selection1 writes false to the model and any
      /// other value writes true. Exceptions are printed to the console and swallowed, and the
      /// finally block sets SendCommit whether the write succeeded or not.
      /// </summary>
      private void biasTeeTO_Click(object sender, EventArgs e)
      {
         try
         {

            GUIEnum.ToggleSel selVal = ((ToggleRMenuItem)sender).ToggleValue;
            if(selVal == GUIEnum.ToggleSel.Selection1)
            {
               SystemControl.HoldSetup.HoldCondition.BiasTee = false;
            }
            else
            {
               SystemControl.HoldSetup.HoldCondition.BiasTee = true;            
            }
         }
         catch (Exception exception)
         {
            System.Console.WriteLine(exception.Message);
         }
         finally
         {
            SendCommit = true;
         }
      }

      /// <summary>
      /// Same pattern as biasTeeTO_Click, writing HoldCondition.DutAut.
      /// </summary>
      private void dutAutProtectionTO_Click(object sender, EventArgs e)
      {
         try
         {
            GUIEnum.ToggleSel selVal = ((ToggleRMenuItem)sender).ToggleValue;
            if (selVal == GUIEnum.ToggleSel.Selection1)
            {
               SystemControl.HoldSetup.HoldCondition.DutAut = false;
            }
            else
            {
               SystemControl.HoldSetup.HoldCondition.DutAut = true;
            }
         }
         catch (Exception exception)
         {
            System.Console.WriteLine(exception.Message);
         }
         finally
         {
            SendCommit = true;
         }
      }

      /// <summary>
      /// Same pattern as biasTeeTO_Click, writing HoldCondition.RF.
      /// </summary>
      private void rfHoldConditionTO_Click(object sender, EventArgs e)
      {
         try
         {
            GUIEnum.ToggleSel selVal = ((ToggleRMenuItem)sender).ToggleValue;
            if (selVal == GUIEnum.ToggleSel.Selection1)
            {
               SystemControl.HoldSetup.HoldCondition.RF = false;
            }
            else
            {
               SystemControl.HoldSetup.HoldCondition.RF = true;                    
            }
         }
         catch (Exception exception)
         {
            System.Console.WriteLine(exception.Message);
         }
         finally
         {
            SendCommit = true;
         }
      }

      /// <summary>
      /// The event arguments are cast to NumericItemEvent, and NumericVal is narrowed to float for
      /// the model. Unlike the toggle handlers, this handler sends failures to WriteErrorToEventLog
      /// rather than the console. SendCommit is still set in finally.
      /// </summary>
      private void holdPowerPE_NumericValueChanged(object sender, EventArgs e)
      {
         try
         {
            NumericItemEvent args = (NumericItemEvent)e;
            SystemControl.HoldSetup.HoldCondition.HoldPower = (float)args.NumericVal;
         }
         catch (Exception exception)
         {
            WriteErrorToEventLog(exception.Message);
         }
         finally
         {
            SendCommit = true;
         }
      }
      #endregion Event Handlers

      #region Windows Form Designer generated code



      /// <summary>
      /// Clean up any resources being used.
      /// </summary>
      protected override void Dispose( bool disposing )
      {
         // Only an explicit dispose (disposing true) releases the component container, and only
         // when it is not null. The base Dispose runs in both cases.
         if( disposing )
         {
            if (components != null)
            {
               components.Dispose();
            }
         }
         base.Dispose( disposing );
      }

      private System.ComponentModel.IContainer components = null;
      /// <summary>
      /// This procedure sets the text location, menu name, tree name, and tree depth of
      /// the user control.
      /// </summary>
      private void InitializeComponent()
      {
         this.biasTeeTOSeparator = new System.Windows.Forms.ToolStripSeparator();
         this.rfHoldConditionTOSeparator = new System.Windows.Forms.ToolStripSeparator();
         this.dutAutProtectionTOSeparator = new System.Windows.Forms.ToolStripSeparator();
         this.biasTeeTO = new SolriFen.MenuComponents.ToggleRMenuItem();
         this.rfHoldConditionTO = new SolriFen.MenuComponents.ToggleRMenuItem();
         this.dutAutProtectionTO = new SolriFen.MenuComponents.ToggleRMenuItem();
         this.biasTeeNoteGrpBox = new System.Windows.Forms.GroupBox();
         this.biasTeeNote = new System.Windows.Forms.TextBox();
         this.holdPowerPE = new SolriFen.MenuComponents.NumericRMenuItem();
         this.holdPowerPESeparator = new System.Windows.Forms.ToolStripSeparator();
         this.rMenuStrip.SuspendLayout();
         this.scrollablePanel1.SuspendLayout();
         this.biasTeeNoteGrpBox.SuspendLayout();
         this.SuspendLayout();
         // 
         // menuTitleStrip
         // 
         this.menuTitleStrip.MenuTitle = "Hold Conditions";
         this.menuTitleStrip.Size = new System.Drawing.Size(198, 41);
         // 
         // rMenuStrip
         // 
         this.rMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.biasTeeTO,
            this.biasTeeTOSeparator,
            this.rfHoldConditionTO,
            this.rfHoldConditionTOSeparator,
            this.dutAutProtectionTO,
            this.dutAutProtectionTOSeparator,
            this.holdPowerPE,
            this.holdPowerPESeparator});
         this.rMenuStrip.Size = new System.Drawing.Size(198, 270);
         // 
         // menuReturnStrip1
         // 
         this.menuReturnStrip1.Size = new System.Drawing.Size(198, 32);
         // 
         // scrollablePanel1
         // 
         this.scrollablePanel1.Controls.Add(this.biasTeeNoteGrpBox);
         this.scrollablePanel1.Size = new System.Drawing.Size(198, 602);
         this.scrollablePanel1.Controls.SetChildIndex(this.biasTeeNoteGrpBox, 0);
         this.scrollablePanel1.Controls.SetChildIndex(this.rMenuStrip, 0);
         // 
         // biasTeeTOSeparator
         // 
         this.biasTeeTOSeparator.Name = "biasTeeTOSeparator";
         this.biasTeeTOSeparator.Size = new System.Drawing.Size(196, 6);
         // 
         // rfHoldConditionTOSeparator
         // 
         this.rfHoldConditionTOSeparator.Name = "rfHoldConditionTOSeparator";
         this.rfHoldConditionTOSeparator.Size = new System.Drawing.Size(196, 6);
         // 
         // dutAutProtectionTOSeparator
         // 
         this.dutAutProtectionTOSeparator.Name = "dutAutProtectionTOSeparator";
         this.dutAutProtectionTOSeparator.Size = new System.Drawing.Size(196, 6);
         // 
         // biasTeeTO
         // 
         this.biasTeeTO.ActiveItem = false;
         this.biasTeeTO.AutoSize = false;
         this.biasTeeTO.HasAssociatedTable = false;
         this.biasTeeTO.Name = "biasTeeTO";
         this.biasTeeTO.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
         this.biasTeeTO.ParamLabel = "Bias Tee";
         this.biasTeeTO.RadioGroupName = null;
         this.biasTeeTO.RadioSelected = false;
         this.biasTeeTO.Rollover = false;
         this.biasTeeTO.ShowChecked = false;
         this.biasTeeTO.ShowHasSubMenu = false;
         this.biasTeeTO.Size = new System.Drawing.Size(198, 58);
         this.biasTeeTO.SubMenuName = null;
         this.biasTeeTO.TableName = null;
         this.biasTeeTO.Text = "Bias Tee";
         this.biasTeeTO.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
         this.biasTeeTO.ToggleSel1 = "OFF";
         this.biasTeeTO.ToggleSel2 = "ON";
         this.biasTeeTO.ToggleType = SolriFen.GUIEnum.ToggleType.OnOff;
         this.biasTeeTO.ToggleValue = SolriFen.GUIEnum.ToggleSel.Selection1;
         this.biasTeeTO.Click += new System.EventHandler(this.biasTeeTO_Click);
         // 
         // rfHoldConditionTO
         // 
         this.rfHoldConditionTO.ActiveItem = false;
         this.rfHoldConditionTO.AutoSize = false;
         this.rfHoldConditionTO.HasAssociatedTable = false;
         this.rfHoldConditionTO.Name = "rfHoldConditionTO";
         this.rfHoldConditionTO.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
         this.rfHoldConditionTO.ParamLabel = "RF";
         this.rfHoldConditionTO.RadioGroupName = null;
         this.rfHoldConditionTO.RadioSelected = false;
         this.rfHoldConditionTO.Rollover = false;
         this.rfHoldConditionTO.ShowChecked = false;
         this.rfHoldConditionTO.ShowHasSubMenu = false;
         this.rfHoldConditionTO.Size = new System.Drawing.Size(198, 58);
         this.rfHoldConditionTO.SubMenuName = null;
         this.rfHoldConditionTO.TableName = null;
         this.rfHoldConditionTO.Text = "RF";
         this.rfHoldConditionTO.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
         this.rfHoldConditionTO.ToggleSel1 = "OFF";
         this.rfHoldConditionTO.ToggleSel2 = "ON";
         this.rfHoldConditionTO.ToggleType = SolriFen.GUIEnum.ToggleType.OnOff;
         this.rfHoldConditionTO.ToggleValue = SolriFen.GUIEnum.ToggleSel.Selection1;
         this.rfHoldConditionTO.Click += new System.EventHandler(this.rfHoldConditionTO_Click);
         // 
         // dutAutProtectionTO
         // 
         this.dutAutProtectionTO.ActiveItem = false;
         this.dutAutProtectionTO.AutoSize = false;
         this.dutAutProtectionTO.HasAssociatedTable = false;
         this.dutAutProtectionTO.Name = "dutAutProtectionTO";
         this.dutAutProtectionTO.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
         this.dutAutProtectionTO.ParamLabel = "DUT Protection";
         this.dutAutProtectionTO.RadioGroupName = null;
         this.dutAutProtectionTO.RadioSelected = false;
         this.dutAutProtectionTO.Rollover = false;
         this.dutAutProtectionTO.ShowChecked = false;
         this.dutAutProtectionTO.ShowHasSubMenu = false;
         this.dutAutProtectionTO.Size = new System.Drawing.Size(198, 58);
         this.dutAutProtectionTO.SubMenuName = null;
         this.dutAutProtectionTO.TableName = null;
         this.dutAutProtectionTO.Text = "DUT Protection";
         this.dutAutProtectionTO.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
         this.dutAutProtectionTO.ToggleSel1 = "OFF";
         this.dutAutProtectionTO.ToggleSel2 = "ON";
         this.dutAutProtectionTO.ToggleType = SolriFen.GUIEnum.ToggleType.OnOff;
         this.dutAutProtectionTO.ToggleValue = SolriFen.GUIEnum.ToggleSel.Selection1;
         this.dutAutProtectionTO.Click += new System.EventHandler(this.dutAutProtectionTO_Click);
         // 
         // biasTeeNoteGrpBox
         // 
         this.biasTeeNoteGrpBox.Controls.Add(this.biasTeeNote);
         this.biasTeeNoteGrpBox.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
         this.biasTeeNoteGrpBox.Font = new System.Drawing.Font("Tahoma", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
         this.biasTeeNoteGrpBox.ForeColor = System.Drawing.Color.Blue;
         this.biasTeeNoteGrpBox.Location = new System.Drawing.Point(3, 306);
         this.biasTeeNoteGrpBox.Margin = new System.Windows.Forms.Padding(2);
         this.biasTeeNoteGrpBox.Name = "biasTeeNoteGrpBox";
         this.biasTeeNoteGrpBox.Padding = new System.Windows.Forms.Padding(2);
         this.biasTeeNoteGrpBox.Size = new System.Drawing.Size(195, 112);
         this.biasTeeNoteGrpBox.TabIndex = 2;
         this.biasTeeNoteGrpBox.TabStop = false;
         this.biasTeeNoteGrpBox.Text = "NOTE";
         // 
         // biasTeeNote
         // 
         this.biasTeeNote.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
         this.biasTeeNote.Enabled = false;
         this.biasTeeNote.Font = new System.Drawing.Font("Tahoma", 11.25F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Italic))), System.Drawing.GraphicsUnit.Point, ((byte)(0)));
         this.biasTeeNote.ForeColor = System.Drawing.Color.Blue;
         this.biasTeeNote.Location = new System.Drawing.Point(5, 21);
         this.biasTeeNote.Multiline = true;
         this.biasTeeNote.Name = "biasTeeNote";
         this.biasTeeNote.ReadOnly = true;
         this.biasTeeNote.Size = new System.Drawing.Size(180, 81);
         this.biasTeeNote.TabIndex = 0;
         this.biasTeeNote.TabStop = false;
         this.biasTeeNote.Text = "During RF calibration\r\nBias Tees are always\r\nturned off.";
         this.biasTeeNote.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
         // 
         // holdPowerPE
         // 
         this.holdPowerPE.ActiveItem = false;
         this.holdPowerPE.AutoSize = false;
         this.holdPowerPE.DecimalPlaces = 14;
         this.holdPowerPE.DecimalPlacesStr = "N14";
         this.holdPowerPE.DielectricVal = 1.000649D;
         this.holdPowerPE.DNumericVal = 0;
         this.holdPowerPE.HasAssociatedTable = false;
         this.holdPowerPE.LabelTrailingString = "";
         this.holdPowerPE.LargeIncrement = new decimal(new int[] {
            5,
            0,
            0,
            0});
         this.holdPowerPE.MaximumVal = new decimal(new int[] {
            1215752192,
            23,
            0,
            0});
         this.holdPowerPE.MinimumVal = new decimal(new int[] {
            1215752192,
            23,
            0,
            -2147483648});
         this.holdPowerPE.Name = "holdPowerPE";
         this.holdPowerPE.NumericVal = new decimal(new int[] {
            0,
            0,
            0,
            0});
         this.holdPowerPE.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
         this.holdPowerPE.ParamLabel = "Hold Power";
         this.holdPowerPE.ParamLabelVal = null;
         this.holdPowerPE.PreceedingString = "";
         this.holdPowerPE.RadioGroupName = null;
         this.holdPowerPE.RadioSelected = false;
         this.holdPowerPE.Rollover = false;
         this.holdPowerPE.ShowChecked = false;
         this.holdPowerPE.ShowHasSubMenu = false;
         this.holdPowerPE.Size = new System.Drawing.Size(198, 58);
         this.holdPowerPE.SmallIncrement = new decimal(new int[] {
            1,
            0,
            0,
            0});
         this.holdPowerPE.SubMenuName = null;
         this.holdPowerPE.TableName = null;
         this.holdPowerPE.TerminatorPrefix = AC_MiddleTierPublic.Utilities.Terminator.TerminatorPrefix.dB;
         this.holdPowerPE.TerminatorType = AC_MiddleTierPublic.Utilities.Terminator.TerminatorType.dBm;
         this.holdPowerPE.Text = "Hold Power";
         this.holdPowerPE.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
         this.holdPowerPE.TrailingString = "";
         this.holdPowerPE.NumericValueChanged += new System.EventHandler(this.holdPowerPE_NumericValueChanged);
         // 
         // holdPowerPESeparator
         // 
         this.holdPowerPESeparator.Name = "holdPowerPESeparator";
         this.holdPowerPESeparator.Size = new System.Drawing.Size(196, 6);
         // 
         // HoldConditionsMenuVectorStar
         // 
         this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
         this.MenuName = "HoldConditionsMenuVectorStar";
         this.Name = "HoldConditionsMenuVectorStar";
         this.Size = new System.Drawing.Size(200, 678);
         this.Title = "Hold Conditions";
         this.rMenuStrip.ResumeLayout(false);
         this.scrollablePanel1.ResumeLayout(false);
         this.scrollablePanel1.PerformLayout();
         this.biasTeeNoteGrpBox.ResumeLayout(false);
         this.biasTeeNoteGrpBox.PerformLayout();
         this.ResumeLayout(false);

      }
      #endregion //Windows Form Designer generated code
   }//Class
}//NameSpace
