/*
 * Presents a menu of isolation measurements, one item for each pair among four ports, and keeps
 * each item's visibility and check mark in step with the calibrator.
 * SetVisibleMeasurementSelection shows a pair's item only when both of its ports are in use. A
 * click clears that item's mark and asks MTCalibrator to measure isolation for the pair. Marks are
 * set again in one of two ways: per result, through the four Set...Complete overrides that all
 * share SetIsolationCheckMark, or all at once from MTCalibrator.MeasurementsCompletedTable in
 * SetMeasureComplete. The pair-to-item mapping is written out against three enums
 * (TransmissionPort, GUIEnum.GUIPort, CalPort), so adding or renumbering an item means updating
 * all three places.
 */
using System;
using SolriFen;
using static AC_MiddleTierPublic.MTEnum;
using AC_MiddleTierPublic.PostProcessing.Calibration;

namespace SolriFen.MenuComponents.Menus
{
    public class RFCalPerformIsolationMenu : BaseRFCalPerform
    {
        /// <summary>
        /// Starts hidden in InitializeComponent and is not touched by
        /// SetVisibleMeasurementSelection, yet it is measured and marked for pair 1-2 exactly like
        /// thru1Func.
        /// </summary>
        private SubRMenuItem thruFunc;
        private System.Windows.Forms.ToolStripSeparator thruFuncSeparator;
        private GroupSeparator performGroupSeparator;
        /// <summary>
        /// thru1Func to thru6Func cover pairs 1-2, 1-3, 1-4, 2-3, 2-4 and 3-4 in that order,
        /// matching their Selection text; each has its own separator that is shown or hidden
        /// together with it.
        /// </summary>
        private SelectionRMenuItem thru1Func;
        private System.Windows.Forms.ToolStripSeparator thru1Separator;
        private SelectionRMenuItem thru2Func;
        private System.Windows.Forms.ToolStripSeparator thru2FuncSeparator;
        private SelectionRMenuItem thru3Func;
        private System.Windows.Forms.ToolStripSeparator thru3FuncSeparator;
        private SelectionRMenuItem thru4Func;
        private System.Windows.Forms.ToolStripSeparator thru4FuncSeparator;
        private SelectionRMenuItem thru5Func;
        private System.Windows.Forms.ToolStripSeparator thru5FuncSeparator;
        private SelectionRMenuItem thru6Func;
        private System.Windows.Forms.ToolStripSeparator thru6FuncSeparator;
        private System.ComponentModel.IContainer components = null;

        public RFCalPerformIsolationMenu()
        {
            InitializeComponent();
            this.MenuName = "RFCalPerformIsolationMenu";
        }
       /// <summary>
       /// Hands MTCalibrator.CompleteNeededMeasurement to the base through SetDoneFunc, then
       /// reloads every mark from the completed-measurement table so the marks match that table at
       /// the time of the call.
       /// </summary>
       protected override void updateMenuSelection()
       {

            this.SetDoneFunc(MTCalibrator.CompleteNeededMeasurement);
            this.SetMeasureComplete();
       }

        /// <summary>
        /// Each pair item is visible only when both of its ports are marked used in PortUsed; each
        /// block checks the lower port first and hides all of its pairs when that port is unused.
        /// Example: with ports 1, 2 and 4 used, items 1-2, 1-4 and 2-4 show, while 1-3, 2-3 and 3-4
        /// are hidden because port 3 is unused.
        /// </summary>
        protected override void SetVisibleMeasurementSelection()
        {
            if (PortUsed[PortNumberEnum.Port1])
            {
                if (PortUsed[PortNumberEnum.Port2])
                {
                    this.thru1Func.Visible = true;
                    this.thru1Separator.Visible = true;
                }
                else
                {
                    this.thru1Func.Visible = false;
                    this.thru1Separator.Visible = false;
                }

                if (PortUsed[PortNumberEnum.Port3])
                {
                    this.thru2Func.Visible = true;
                    this.thru2FuncSeparator.Visible = true;
                }
                else
                {
                    this.thru2Func.Visible = false;
                    this.thru2FuncSeparator.Visible = false;
                }

                if (PortUsed[PortNumberEnum.Port4])
                {
                    this.thru3Func.Visible = true;
                    this.thru3FuncSeparator.Visible = true;
                }
                else
                {
                    this.thru3Func.Visible = false;
                    this.thru3FuncSeparator.Visible = false;
                }
            }
            else
            {
                this.thru1Func.Visible = false;
                this.thru1Separator.Visible = false;
                this.thru2Func.Visible = false;
                this.thru2FuncSeparator.Visible = false;
                this.thru3Func.Visible = false;
                this.thru3FuncSeparator.Visible = false;
            }

            if (PortUsed[PortNumberEnum.Port2])
            {
                if (PortUsed[PortNumberEnum.Port3])
                {
                    this.thru4Func.Visible = true;
                    this.thru4FuncSeparator.Visible = true;
                }
                else
                {
                    this.thru4Func.Visible = false;
                    this.thru4FuncSeparator.Visible = false;
                }

                if (PortUsed[PortNumberEnum.Port4])
                {
                    this.thru5Func.Visible = true;
                    this.thru5FuncSeparator.Visible = true;
                }
                else
                {
                    this.thru5Func.Visible = false;
                    this.thru5FuncSeparator.Visible = false;
                }
            }
            else
            {
                this.thru4Func.Visible = false;
                this.thru4FuncSeparator.Visible = false;
                this.thru5Func.Visible = false;
                this.thru5FuncSeparator.Visible = false;
            }


            if (PortUsed[PortNumberEnum.Port3])
            {
                if (PortUsed[PortNumberEnum.Port4])
                {
                    this.thru6Func.Visible = true;
                    this.thru6FuncSeparator.Visible = true;
                }
                else
                {
                    this.thru6Func.Visible = false;
                    this.thru6FuncSeparator.Visible = false;
                }
            }
            else
            {
                this.thru6Func.Visible = false;
                this.thru6FuncSeparator.Visible = false;
            }
        }

      /// <summary>
      /// Items are matched by their Name string, so renaming an item in InitializeComponent needs
      /// the matching case changed here. The mark is cleared before MeasureIsolation is called, so
      /// a pair shows as done again only when a result callback or a later SetMeasureComplete sets
      /// it.
      /// </summary>
      protected override void HandleSubClick(BaseRMenuItem item)
      {
          string sitemname = item.Name;

          try
          {
              switch (sitemname)
              {
                  // thruFunc and thru1Func both start a 1-2 measurement; names not listed fall to
                  // default and do nothing except set SendCommit.
                  case "thruFunc":
                      this.thruFunc.ShowChecked = false;
                      MTCalibrator.MeasureIsolation(TransmissionPort.Transmission12);
                      break;
                  case "thru1Func":
                      this.thru1Func.ShowChecked = false;
                      MTCalibrator.MeasureIsolation(TransmissionPort.Transmission12);
                      break;
                  case "thru2Func":
                      this.thru2Func.ShowChecked = false;
                      MTCalibrator.MeasureIsolation(TransmissionPort.Transmission13);
                      break;
                  case "thru3Func":
                      this.thru3Func.ShowChecked = false;
                      MTCalibrator.MeasureIsolation(TransmissionPort.Transmission14);
                      break;
                  case "thru4Func":
                      this.thru4Func.ShowChecked = false;
                      MTCalibrator.MeasureIsolation(TransmissionPort.Transmission23);
                      break;
                  case "thru5Func":
                      this.thru5Func.ShowChecked = false;
                      MTCalibrator.MeasureIsolation(TransmissionPort.Transmission24);
                      break;
                  case "thru6Func":
                      this.thru6Func.ShowChecked = false;
                      MTCalibrator.MeasureIsolation(TransmissionPort.Transmission34);
                      break;
                  default:
                      break;
              }
          }
          catch (Exception ex)
          {
              // A failed measurement request is only written to the console, and the item's mark
              // stays cleared.
              Console.WriteLine(ex.Message);
          }
          finally
          {
              // Set whether the switch matched, did nothing, or threw.
              SendCommit = true;
          }
      }

      /// <summary>
      /// Reacts only to isolation results and sets each mark to the reported done state.
      /// HandleSubClick and SetMeasureComplete also clear marks.
      /// </summary>
      private void SetIsolationCheckMark(CalMeasurementType type, bool done, GUIEnum.GUIPort port)
      {
          // Any other CalMeasurementType is ignored.
          if (type == CalMeasurementType.CAL_MEAS_ISOLATION)
          {
              switch (port)
              {
                  // Transmission12 drives both thruFunc and thru1Func because both items stand for
                  // pair 1-2.
                  case GUIEnum.GUIPort.Transmission12:
                      this.thruFunc.ShowChecked = done;
                      this.thru1Func.ShowChecked = done;
                      break;
                  case GUIEnum.GUIPort.Transmission13:
                      this.thru2Func.ShowChecked = done;
                      break;
                  case GUIEnum.GUIPort.Transmission14:
                      this.thru3Func.ShowChecked = done;
                      break;
                  case GUIEnum.GUIPort.Transmission23:
                      this.thru4Func.ShowChecked = done;
                      break;
                  case GUIEnum.GUIPort.Transmission24:
                      this.thru5Func.ShowChecked = done;
                      break;
                  case GUIEnum.GUIPort.Transmission34:
                      this.thru6Func.ShowChecked = done;
                      break;
                  default:
                      break;
              }
          }
      }
      /// <summary>
      /// All four overrides route to the same helper, so isolation marks react identically
      /// whichever of them the base invokes.
      /// </summary>
      protected override void SetSOLXComplete(CalMeasurementType type, bool done, GUIEnum.GUIPort port)
      {
          SetIsolationCheckMark(type, done, port);
      }

      protected override void SetSSLTComplete(CalMeasurementType type, bool done, GUIEnum.GUIPort port)
      {
          SetIsolationCheckMark(type, done, port);
      }

      protected override void SetSSSTComplete(CalMeasurementType type, bool done, GUIEnum.GUIPort port)
      {
          SetIsolationCheckMark(type, done, port);
      }

      protected override void SetLRXComplete(CalMeasurementType type, bool done, GUIEnum.GUIPort port)
      {
          SetIsolationCheckMark(type, done, port);
          
      }

      /// <summary>
      /// Unlike SetIsolationCheckMark, this sets all seven marks at once from IsDone, which clears
      /// marks as well as sets them. The table must hold a CAL_MEAS_ISOLATION entry, since the
      /// IDictionary indexer throws KeyNotFoundException for a missing key.
      /// </summary>
      protected override void SetMeasureComplete()
      {
          System.Collections.Generic.IDictionary<CalMeasurementType, ICalMeasurementCollection> dctCalMeasurementComplete = MTCalibrator.MeasurementsCompletedTable;

          this.thruFunc.ShowChecked = dctCalMeasurementComplete[CalMeasurementType.CAL_MEAS_ISOLATION].Measurement[CalPort.Transmission12].IsDone;
          this.thru1Func.ShowChecked = dctCalMeasurementComplete[CalMeasurementType.CAL_MEAS_ISOLATION].Measurement[CalPort.Transmission12].IsDone;
          this.thru2Func.ShowChecked = dctCalMeasurementComplete[CalMeasurementType.CAL_MEAS_ISOLATION].Measurement[CalPort.Transmission13].IsDone;
          this.thru3Func.ShowChecked = dctCalMeasurementComplete[CalMeasurementType.CAL_MEAS_ISOLATION].Measurement[CalPort.Transmission14].IsDone;
          this.thru4Func.ShowChecked = dctCalMeasurementComplete[CalMeasurementType.CAL_MEAS_ISOLATION].Measurement[CalPort.Transmission23].IsDone;
          this.thru5Func.ShowChecked = dctCalMeasurementComplete[CalMeasurementType.CAL_MEAS_ISOLATION].Measurement[CalPort.Transmission24].IsDone;
          this.thru6Func.ShowChecked = dctCalMeasurementComplete[CalMeasurementType.CAL_MEAS_ISOLATION].Measurement[CalPort.Transmission34].IsDone;
      }

      /// <summary>
      /// Disposes components only on explicit disposal, then always lets the base release the rest.
      /// </summary>
      protected override void Dispose(bool disposing)
      {
          if (disposing && (components != null))
          {
              components.Dispose();
          }
          base.Dispose(disposing);
      }

      /// <summary>
      /// Builds all items and separators with layout suspended, adds them to rMenuStrip in display
      /// order, and resumes layout at the end. thruFunc and its separator start hidden, while the
      /// pair items start visible until SetVisibleMeasurementSelection runs.
      /// </summary>
      private void InitializeComponent()
      {
          this.thruFunc = new SubRMenuItem();
          this.thruFuncSeparator = new System.Windows.Forms.ToolStripSeparator();
          this.performGroupSeparator = new GroupSeparator();
          this.thru1Func = new SelectionRMenuItem();
          this.thru1Separator = new System.Windows.Forms.ToolStripSeparator();
          this.thru2Func = new SelectionRMenuItem();
          this.thru2FuncSeparator = new System.Windows.Forms.ToolStripSeparator();
          this.thru3Func = new SelectionRMenuItem();
          this.thru3FuncSeparator = new System.Windows.Forms.ToolStripSeparator();
          this.thru4Func = new SelectionRMenuItem();
          this.thru4FuncSeparator = new System.Windows.Forms.ToolStripSeparator();
          this.thru5Func = new SelectionRMenuItem();
          this.thru5FuncSeparator = new System.Windows.Forms.ToolStripSeparator();
          this.thru6Func = new SelectionRMenuItem();
          this.thru6FuncSeparator = new System.Windows.Forms.ToolStripSeparator();
          this.rMenuStrip.SuspendLayout();
          this.scrollablePanel1.SuspendLayout();
          this.SuspendLayout();
          // 
          // deviceConnectionNoteGrpBox
          // 
          this.deviceConnectionNoteGrpBox.Location = new System.Drawing.Point(0, 477);
          this.deviceConnectionNoteGrpBox.Size = new System.Drawing.Size(169, 112);
          // 
          // menuTitleStrip
          // 
          this.menuTitleStrip.MenuTitle = "Isolation(s)";
          // 
          // rMenuStrip
          // 
          this.rMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
          this.thruFunc,
          this.thruFuncSeparator,
          this.thru1Func,
          this.thru1Separator,
          this.thru2Func,
          this.thru2FuncSeparator,
          this.thru3Func,
          this.thru3FuncSeparator,
          this.thru4Func,
          this.thru4FuncSeparator,
          this.thru5Func,
          this.thru5FuncSeparator,
          this.thru6Func,
          this.thru6FuncSeparator,
          this.performGroupSeparator});
          this.rMenuStrip.Size = new System.Drawing.Size(169, 477);
          // 
          // thruFunc
          // 
          this.thruFunc.ActiveItem = false;
          this.thruFunc.AutoSize = false;
          this.thruFunc.HasAssociatedTable = false;
          this.thruFunc.Name = "thruFunc";
          this.thruFunc.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
          this.thruFunc.ParamLabel = "Isolation";
          this.thruFunc.RadioGroupName = null;
          this.thruFunc.RadioSelected = false;
          this.thruFunc.Rollover = false;
          this.thruFunc.ShowChecked = false;
          this.thruFunc.ShowHasSubMenu = false;
          this.thruFunc.ShowRadio = true;
          this.thruFunc.Size = new System.Drawing.Size(198, 58);
          this.thruFunc.SubMenuName = null;
          this.thruFunc.TableName = null;
          this.thruFunc.Text = "Isolation";
          this.thruFunc.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
          this.thruFunc.Visible = false;
          // 
          // thruFuncSeparator
          // 
          this.thruFuncSeparator.Name = "thruFuncSeparator";
          this.thruFuncSeparator.Size = new System.Drawing.Size(167, 6);
          this.thruFuncSeparator.Visible = false;
          // 
          // performGroupSeparator
          // 
          this.performGroupSeparator.LineColor = System.Drawing.Color.DarkBlue;
          this.performGroupSeparator.Name = "performGroupSeparator";
          this.performGroupSeparator.Size = new System.Drawing.Size(167, 6);
          // 
          // thru1Func
          // 
          this.thru1Func.ActiveItem = false;
          this.thru1Func.AutoSize = false;
          this.thru1Func.HasAssociatedTable = false;
          this.thru1Func.Name = "thru1Func";
          this.thru1Func.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
          this.thru1Func.ParamLabel = "Isolation ";
          this.thru1Func.RadioGroupName = null;
          this.thru1Func.RadioSelected = false;
          this.thru1Func.Rollover = false;
          this.thru1Func.Selection = "1-2";
          this.thru1Func.ShowChecked = false;
          this.thru1Func.ShowHasSubMenu = false;
          this.thru1Func.ShowRadio = true;
          this.thru1Func.Size = new System.Drawing.Size(198, 58);
          this.thru1Func.SubMenuName = null;
          this.thru1Func.TableName = null;
          this.thru1Func.Text = "Isolation ";
          this.thru1Func.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
          // 
          // thru1Separator
          // 
          this.thru1Separator.Name = "thru1Separator";
          this.thru1Separator.Size = new System.Drawing.Size(167, 6);
          // 
          // thru2Func
          // 
          this.thru2Func.ActiveItem = false;
          this.thru2Func.AutoSize = false;
          this.thru2Func.HasAssociatedTable = false;
          this.thru2Func.Name = "thru2Func";
          this.thru2Func.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
          this.thru2Func.ParamLabel = "Isolation ";
          this.thru2Func.RadioGroupName = null;
          this.thru2Func.RadioSelected = false;
          this.thru2Func.Rollover = false;
          this.thru2Func.Selection = "1-3";
          this.thru2Func.ShowChecked = false;
          this.thru2Func.ShowHasSubMenu = false;
          this.thru2Func.ShowRadio = true;
          this.thru2Func.Size = new System.Drawing.Size(198, 58);
          this.thru2Func.SubMenuName = null;
          this.thru2Func.TableName = null;
          this.thru2Func.Text = "Isolation ";
          this.thru2Func.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
          // 
          // thru2FuncSeparator
          // 
          this.thru2FuncSeparator.Name = "thru2FuncSeparator";
          this.thru2FuncSeparator.Size = new System.Drawing.Size(167, 6);
          // 
          // thru3Func
          // 
          this.thru3Func.ActiveItem = false;
          this.thru3Func.AutoSize = false;
          this.thru3Func.HasAssociatedTable = false;
          this.thru3Func.Name = "thru3Func";
          this.thru3Func.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
          this.thru3Func.ParamLabel = "Isolation ";
          this.thru3Func.RadioGroupName = null;
          this.thru3Func.RadioSelected = false;
          this.thru3Func.Rollover = false;
          this.thru3Func.Selection = "1-4";
          this.thru3Func.ShowChecked = false;
          this.thru3Func.ShowHasSubMenu = false;
          this.thru3Func.ShowRadio = true;
          this.thru3Func.Size = new System.Drawing.Size(198, 58);
          this.thru3Func.SubMenuName = null;
          this.thru3Func.TableName = null;
          this.thru3Func.Text = "Isolation ";
          this.thru3Func.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
          // 
          // thru3FuncSeparator
          // 
          this.thru3FuncSeparator.Name = "thru3FuncSeparator";
          this.thru3FuncSeparator.Size = new System.Drawing.Size(167, 6);
          // 
          // thru4Func
          // 
          this.thru4Func.ActiveItem = false;
          this.thru4Func.AutoSize = false;
          this.thru4Func.HasAssociatedTable = false;
          this.thru4Func.Name = "thru4Func";
          this.thru4Func.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
          this.thru4Func.ParamLabel = "Isolation ";
          this.thru4Func.RadioGroupName = null;
          this.thru4Func.RadioSelected = false;
          this.thru4Func.Rollover = false;
          this.thru4Func.Selection = "2-3";
          this.thru4Func.ShowChecked = false;
          this.thru4Func.ShowHasSubMenu = false;
          this.thru4Func.ShowRadio = true;
          this.thru4Func.Size = new System.Drawing.Size(198, 58);
          this.thru4Func.SubMenuName = null;
          this.thru4Func.TableName = null;
          this.thru4Func.Text = "Isolation ";
          this.thru4Func.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
          // 
          // thru4FuncSeparator
          // 
          this.thru4FuncSeparator.Name = "thru4FuncSeparator";
          this.thru4FuncSeparator.Size = new System.Drawing.Size(167, 6);
          // 
          // thru5Func
          // 
          this.thru5Func.ActiveItem = false;
          this.thru5Func.AutoSize = false;
          this.thru5Func.HasAssociatedTable = false;
          this.thru5Func.Name = "thru5Func";
          this.thru5Func.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
          this.thru5Func.ParamLabel = "Isolation ";
          this.thru5Func.RadioGroupName = null;
          this.thru5Func.RadioSelected = false;
          this.thru5Func.Rollover = false;
          this.thru5Func.Selection = "2-4";
          this.thru5Func.ShowChecked = false;
          this.thru5Func.ShowHasSubMenu = false;
          this.thru5Func.ShowRadio = true;
          this.thru5Func.Size = new System.Drawing.Size(198, 58);
          this.thru5Func.SubMenuName = null;
          this.thru5Func.TableName = null;
          this.thru5Func.Text = "Isolation 5";
          this.thru5Func.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
          // 
          // thru5FuncSeparator
          // 
          this.thru5FuncSeparator.Name = "thru5FuncSeparator";
          this.thru5FuncSeparator.Size = new System.Drawing.Size(167, 6);
          // 
          // thru6Func
          // 
          this.thru6Func.ActiveItem = false;
          this.thru6Func.AutoSize = false;
          this.thru6Func.HasAssociatedTable = false;
          this.thru6Func.Name = "thru6Func";
          this.thru6Func.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
          this.thru6Func.ParamLabel = "Isolation ";
          this.thru6Func.RadioGroupName = null;
          this.thru6Func.RadioSelected = false;
          this.thru6Func.Rollover = false;
          this.thru6Func.Selection = "3-4";
          this.thru6Func.ShowChecked = false;
          this.thru6Func.ShowHasSubMenu = false;
          this.thru6Func.ShowRadio = true;
          this.thru6Func.Size = new System.Drawing.Size(198, 58);
          this.thru6Func.SubMenuName = null;
          this.thru6Func.TableName = null;
          this.thru6Func.Text = "Isolation 6";
          this.thru6Func.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
          // 
          // thru6FuncSeparator
          // 
          this.thru6FuncSeparator.Name = "thru6FuncSeparator";
          this.thru6FuncSeparator.Size = new System.Drawing.Size(167, 6);
          // 
          // RFCalPerformIsolationMenu
          // 
          this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
          this.MenuName = "RFCalPerformIsolationMenu";
          this.Name = "RFCalPerformIsolationMenu";
          this.Size = new System.Drawing.Size(188, 638);
          this.Title = "Isolation(s)";
          this.rMenuStrip.ResumeLayout(false);
          this.scrollablePanel1.ResumeLayout(false);
          this.scrollablePanel1.PerformLayout();
          this.ResumeLayout(false);
      }
    }
}
