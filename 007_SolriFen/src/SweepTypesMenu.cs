/*
 * Presents a sweep-type chooser as a radio group of six menu items and keeps it in step with the
 * application's current sweep type. User choices flow through HandleSubClick, which marks the
 * clicked item and writes the matching enum value to CurrentApp.SweepType. Changes flow back
 * through SweepTypeChangeEvent and updateLocalVariables, both of which call SetSweepType to mark
 * the matching item. SubscribeEvents attaches or detaches the change handler and refreshes the
 * menu when it attaches.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;


namespace SolriFen
{
    namespace MenuComponents
    {
        namespace Menus
        {
            public class SweepTypesMenu : BaseMenuControl
            {

                /// <summary>
                /// Caches the last sweep type read from CurrentApp or from the change event; in
                /// this class it is only written and then passed to SetSweepType.
                /// </summary>
                private AC_MiddleTierPublic.MTEnum.SweepTypeEnum sweepType;

                public SweepTypesMenu()
                {
                    // Runs after InitializeComponent so these ParamLabel values replace the
                    // designer's labels; Environment.NewLine splits each label across two lines.
                    InitializeComponent();
                    linearFreqSweepSel.ParamLabel = "Frequency Sweep";
                    linearFreqBasedSegmentedSweepSel.ParamLabel = "Segmented Sweep" + Environment.NewLine + "(Freq-based)";
                    linearIndexBasedSegmentedSweepSel.ParamLabel = "Segmented Sweep" + Environment.NewLine + "(Index-based)";
                    logFreqSweepSel.ParamLabel = "Frequency Sweep" + Environment.NewLine + "(Log)";
                    linearPowerSweepSel.ParamLabel = "Power Sweep" + Environment.NewLine + "(CW Freq)";
                    sfPowerSweepSel.ParamLabel = "Power Sweep" + Environment.NewLine + "(Swept Freq)";

                    // Leaves only the linear frequency and frequency-based segmented items
                    // visible, each hidden item losing its separator too. The hidden items still
                    // have cases in both switches, so they can still be marked active if the
                    // application reports their sweep type.
                    logFreqSweepSel.Visible = false;
                    logFreqSweepSelSeparator.Visible = false;
                    linearIndexBasedSegmentedSweepSel.Visible = false;
                    linearIndexBasedSegmentedSweepSelSeparator.Visible = false;
                    linearPowerSweepSel.Visible = false;
                    linearPowerSweepSelSeparator.Visible = false;
                    sfPowerSweepSel.Visible = false;
                    sfPowerSweepSelSeparator.Visible = false;
                }
                /// <summary>
                /// Sets ActiveItem on the one item matching the enum value and touches no other
                /// item; a value with no case leaves every item unchanged.
                /// </summary>
                private void SetSweepType(AC_MiddleTierPublic.MTEnum.SweepTypeEnum type)
                {
                    switch (type)
                    {
                        case AC_MiddleTierPublic.MTEnum.SweepTypeEnum.linearFreq:
                            linearFreqSweepSel.ActiveItem = true;
                            break;
                        case AC_MiddleTierPublic.MTEnum.SweepTypeEnum.linearFreqBasedSegmented:
                            linearFreqBasedSegmentedSweepSel.ActiveItem = true;
                            break;
                        case AC_MiddleTierPublic.MTEnum.SweepTypeEnum.linearIndexBasedSegmented:
                            linearIndexBasedSegmentedSweepSel.ActiveItem = true;
                            break;
                        case AC_MiddleTierPublic.MTEnum.SweepTypeEnum.logFreq:
                            logFreqSweepSel.ActiveItem = true;
                            break;
                        case AC_MiddleTierPublic.MTEnum.SweepTypeEnum.linearPowerConstFreq:
                            linearPowerSweepSel.ActiveItem = true;
                            break;
                        case AC_MiddleTierPublic.MTEnum.SweepTypeEnum.sfPowerConstGainCompression:
                            sfPowerSweepSel.ActiveItem = true;
                            break;
                        default:
                            break;
                    }
                }

                /// <summary>
                /// Dispatches on item.Name, so each case string must equal the Name assigned to its
                /// item in InitializeComponent.
                /// </summary>
                protected override void HandleSubClick(BaseRMenuItem item)
                {
                    try
                    {
                        // A new enum instance is the zero value, so a click on an item with no
                        // case still writes that default to CurrentApp.SweepType.
                        AC_MiddleTierPublic.MTEnum.SweepTypeEnum sweepTypeSelected = new AC_MiddleTierPublic.MTEnum.SweepTypeEnum();
                        switch (item.Name)
                        {
                            case "linearFreqSweepSel":
                                linearFreqSweepSel.ActiveItem = true;
                                sweepTypeSelected = AC_MiddleTierPublic.MTEnum.SweepTypeEnum.linearFreq;
                                break;
                            case "linearFreqBasedSegmentedSweepSel":
                                linearFreqBasedSegmentedSweepSel.ActiveItem = true;
                                sweepTypeSelected = AC_MiddleTierPublic.MTEnum.SweepTypeEnum.linearFreqBasedSegmented;
                                break;
                            case "linearIndexBasedSegmentedSweepSel":
                                linearIndexBasedSegmentedSweepSel.ActiveItem = true;
                                sweepTypeSelected = AC_MiddleTierPublic.MTEnum.SweepTypeEnum.linearIndexBasedSegmented;
                                break;
                            case "logFreqSweepSel":
                                logFreqSweepSel.ActiveItem = true;
                                sweepTypeSelected = AC_MiddleTierPublic.MTEnum.SweepTypeEnum.logFreq;
                                break;
                            case "linearPowerSweepSel":
                                linearPowerSweepSel.ActiveItem = true;
                                sweepTypeSelected = AC_MiddleTierPublic.MTEnum.SweepTypeEnum.linearPowerConstFreq;
                                break;
                            case "sfPowerSweepSel":
                                sfPowerSweepSel.ActiveItem = true;
                                sweepTypeSelected = AC_MiddleTierPublic.MTEnum.SweepTypeEnum.sfPowerConstGainCompression;
                                // Looks up the dialog stored under "EnterMFGCModeDialog", casts
                                // it, and opens it unless its DoNotShow flag is set; this happens
                                // before the new sweep type is assigned. A failed cast is caught
                                // by the general handler and only logged.
                                if (!((SolriFen.TablesDialogsComponents.Dialogs.EnterMFGCModeDlg)TableDialogController.DialogControl.DialogCollection["EnterMFGCModeDialog"]).DoNotShow)
                                {
                                    TableDialogController.ChangeDialog("EnterMFGCModeDialog");
                                }

                                break;
                            default:
                                break;
                        }
                        // Runs after the item was already marked active, and nothing in this
                        // method unmarks it if the setter throws.
                        CurrentApp.SweepType = sweepTypeSelected;
                    }
                    catch (AC_MiddleTierPublic.VNAException.VNAArgumentException ex)
                    {
                        // Only this exception type is shown to the user, titled "Not Allowed"; any
                        // other exception goes to the console alone.
                        MessageBox.Show(this, ex.Message, "Not Allowed", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);

                    }
                    catch (Exception ex)
                    {
                        Console.WriteLine(ex.Message);
                    }
                    finally
                    {
                        // Set in finally, so it becomes true after a successful assignment and
                        // after either caught exception.
                        SendCommit = true;
                    }
                }

                protected override void updateLocalVariables()
                {
                    // Segmented items are enabled only when the application type is
                    // VectorNetworkAnalyzer; for other types the log item is also disabled, and
                    // the else branch never re-enables it.
                    AC_MiddleTierPublic.MTEnum.ApplicationEnum app = ActiveChannel.ApplicationType;
                    if (app != AC_MiddleTierPublic.MTEnum.ApplicationEnum.VectorNetworkAnalyzer)
                    {
                        linearFreqBasedSegmentedSweepSel.Enabled = false;
                        linearIndexBasedSegmentedSweepSel.Enabled = false;
                        logFreqSweepSel.Enabled = false;
                    }
                    else
                    {
                        linearFreqBasedSegmentedSweepSel.Enabled = true;
                        linearIndexBasedSegmentedSweepSel.Enabled = true;
                    }
                    // Reads the current sweep type and marks its item before the base class
                    // refresh runs.
                    sweepType = CurrentApp.SweepType;
                    SetSweepType(sweepType);
                    base.updateLocalVariables();
                }
                protected override void SubscribeEvents(bool subscribe)
                {
                    // The base class handles its own subscriptions first, whether attaching or
                    // detaching.
                    base.SubscribeEvents(subscribe);
                    if (subscribe)
                    {
                        CurrentApp.SweepTypeChangeEvent += new EventHandler<AC_MiddleTierPublic.ThreeParamEventArgs<AC_MiddleTierPublic.MTEnum.SweepTypeEnum>>(CurrentApp_SweepTypeChangeEvent);
                        // Refreshes right after attaching so the menu reflects the present state
                        // rather than waiting for the next change event.
                        updateLocalVariables();
                    }
                    else
                    {
                        // A new delegate instance still removes the earlier one, because delegates
                        // compare equal when target and method match.
                        CurrentApp.SweepTypeChangeEvent -= new EventHandler<AC_MiddleTierPublic.ThreeParamEventArgs<AC_MiddleTierPublic.MTEnum.SweepTypeEnum>>(CurrentApp_SweepTypeChangeEvent);
                    }
                }

                /// <summary>
                /// Takes ParamValue as the new sweep type and marks its item without writing back
                /// to CurrentApp, so no further change is raised from here.
                /// </summary>
                void CurrentApp_SweepTypeChangeEvent(object sender, AC_MiddleTierPublic.ThreeParamEventArgs<AC_MiddleTierPublic.MTEnum.SweepTypeEnum> e)
                {
                    sweepType = e.ParamValue;
                    SetSweepType(sweepType);
                }
                #region Designer generated code

                /// <summary>
                /// Clean up any resources being used.
                /// </summary>
                /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
                protected override void Dispose(bool disposing)
                {
                    // Disposes the component container only on an explicit dispose, then always
                    // lets the base class release its resources.
                    if (disposing && (components != null))
                    {
                        components.Dispose();
                    }
                    base.Dispose(disposing);
                }
                /// <summary> 
                /// Required method for Designer support - do not modify 
                /// the contents of this method with the code editor.
                /// </summary>
                private void InitializeComponent()
                {
                    this.linearFreqSweepSel = new SolriFen.MenuComponents.SubRMenuItem();
                    this.linearFreqSweepSelSeparator = new System.Windows.Forms.ToolStripSeparator();
                    this.linearFreqBasedSegmentedSweepSel = new SolriFen.MenuComponents.SubRMenuItem();
                    this.linearFreqBasedSegmentedSweepSeparator = new System.Windows.Forms.ToolStripSeparator();
                    this.linearPowerSweepSel = new SolriFen.MenuComponents.SubRMenuItem();
                    this.linearPowerSweepSelSeparator = new System.Windows.Forms.ToolStripSeparator();
                    this.logFreqSweepSel = new SolriFen.MenuComponents.SubRMenuItem();
                    this.logFreqSweepSelSeparator = new System.Windows.Forms.ToolStripSeparator();
                    this.freqSweepTypeGroupSeparator = new SolriFen.MenuComponents.GroupSeparator();
                    this.linearIndexBasedSegmentedSweepSel = new SolriFen.MenuComponents.SubRMenuItem();
                    this.linearIndexBasedSegmentedSweepSelSeparator = new System.Windows.Forms.ToolStripSeparator();
                    this.sfPowerSweepSel = new SolriFen.MenuComponents.SubRMenuItem();
                    this.sfPowerSweepSelSeparator = new System.Windows.Forms.ToolStripSeparator();
                    this.rMenuStrip.SuspendLayout();
                    this.scrollablePanel1.SuspendLayout();
                    this.SuspendLayout();
                    // 
                    // menuTitleStrip
                    // 
                    this.menuTitleStrip.MenuTitle = "Sweep Types";
                    this.menuTitleStrip.Size = new System.Drawing.Size(198, 41);
                    // 
                    // rMenuStrip
                    // 
                    this.rMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.linearFreqSweepSel,
            this.linearFreqSweepSelSeparator,
            this.logFreqSweepSel,
            this.logFreqSweepSelSeparator,
            this.linearFreqBasedSegmentedSweepSel,
            this.linearFreqBasedSegmentedSweepSeparator,
            this.linearIndexBasedSegmentedSweepSel,
            this.linearIndexBasedSegmentedSweepSelSeparator,
            this.freqSweepTypeGroupSeparator,
            this.linearPowerSweepSel,
            this.linearPowerSweepSelSeparator,
            this.sfPowerSweepSel,
            this.sfPowerSweepSelSeparator});
                    this.rMenuStrip.Size = new System.Drawing.Size(198, 410);
                    // 
                    // menuReturnStrip1
                    // 
                    this.menuReturnStrip1.Size = new System.Drawing.Size(198, 32);
                    // 
                    // scrollablePanel1
                    // 
                    this.scrollablePanel1.Size = new System.Drawing.Size(198, 610);
                    // 
                    // linearFreqSweepSel
                    // 
                    this.linearFreqSweepSel.ActiveItem = false;
                    this.linearFreqSweepSel.AutoSize = false;
                    this.linearFreqSweepSel.HasAssociatedTable = false;
                    this.linearFreqSweepSel.IsRadio = true;
                    this.linearFreqSweepSel.Name = "linearFreqSweepSel";
                    this.linearFreqSweepSel.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
                    this.linearFreqSweepSel.ParamLabel = "Linear Frequency Sweep";
                    this.linearFreqSweepSel.RadioGroupName = "SweepTypesSelection";
                    this.linearFreqSweepSel.RadioSelected = false;
                    this.linearFreqSweepSel.Rollover = false;
                    this.linearFreqSweepSel.ShowChecked = false;
                    this.linearFreqSweepSel.ShowHasSubMenu = false;
                    this.linearFreqSweepSel.ShowRadio = true;
                    this.linearFreqSweepSel.Size = new System.Drawing.Size(198, 58);
                    this.linearFreqSweepSel.SubMenuName = null;
                    this.linearFreqSweepSel.TableName = null;
                    this.linearFreqSweepSel.Text = "Linear Frequency Sweep";
                    this.linearFreqSweepSel.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
                    // 
                    // linearFreqSweepSelSeparator
                    // 
                    this.linearFreqSweepSelSeparator.Name = "linearFreqSweepSelSeparator";
                    this.linearFreqSweepSelSeparator.Size = new System.Drawing.Size(196, 6);
                    // 
                    // linearFreqBasedSegmentedSweepSel
                    // 
                    this.linearFreqBasedSegmentedSweepSel.ActiveItem = false;
                    this.linearFreqBasedSegmentedSweepSel.AutoSize = false;
                    this.linearFreqBasedSegmentedSweepSel.HasAssociatedTable = false;
                    this.linearFreqBasedSegmentedSweepSel.IsRadio = true;
                    this.linearFreqBasedSegmentedSweepSel.Name = "linearFreqBasedSegmentedSweepSel";
                    this.linearFreqBasedSegmentedSweepSel.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
                    this.linearFreqBasedSegmentedSweepSel.ParamLabel = "Freq BasedSegmented Sweep";
                    this.linearFreqBasedSegmentedSweepSel.RadioGroupName = "SweepTypesSelection";
                    this.linearFreqBasedSegmentedSweepSel.RadioSelected = false;
                    this.linearFreqBasedSegmentedSweepSel.Rollover = false;
                    this.linearFreqBasedSegmentedSweepSel.ShowChecked = false;
                    this.linearFreqBasedSegmentedSweepSel.ShowHasSubMenu = false;
                    this.linearFreqBasedSegmentedSweepSel.ShowRadio = true;
                    this.linearFreqBasedSegmentedSweepSel.Size = new System.Drawing.Size(198, 58);
                    this.linearFreqBasedSegmentedSweepSel.SubMenuName = null;
                    this.linearFreqBasedSegmentedSweepSel.TableName = null;
                    this.linearFreqBasedSegmentedSweepSel.Text = "Freq BasedSegmented Sweep";
                    this.linearFreqBasedSegmentedSweepSel.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
                    // 
                    // linearFreqBasedSegmentedSweepSeparator
                    // 
                    this.linearFreqBasedSegmentedSweepSeparator.Name = "linearFreqBasedSegmentedSweepSeparator";
                    this.linearFreqBasedSegmentedSweepSeparator.Size = new System.Drawing.Size(196, 6);
                    // 
                    // linearPowerSweepSel
                    // 
                    this.linearPowerSweepSel.ActiveItem = false;
                    this.linearPowerSweepSel.AutoSize = false;
                    this.linearPowerSweepSel.HasAssociatedTable = false;
                    this.linearPowerSweepSel.IsRadio = true;
                    this.linearPowerSweepSel.Name = "linearPowerSweepSel";
                    this.linearPowerSweepSel.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
                    this.linearPowerSweepSel.ParamLabel = "Power Sweep";
                    this.linearPowerSweepSel.RadioGroupName = "SweepTypesSelection";
                    this.linearPowerSweepSel.RadioSelected = false;
                    this.linearPowerSweepSel.Rollover = false;
                    this.linearPowerSweepSel.ShowChecked = false;
                    this.linearPowerSweepSel.ShowHasSubMenu = false;
                    this.linearPowerSweepSel.ShowRadio = true;
                    this.linearPowerSweepSel.Size = new System.Drawing.Size(198, 58);
                    this.linearPowerSweepSel.SubMenuName = null;
                    this.linearPowerSweepSel.TableName = null;
                    this.linearPowerSweepSel.Text = "Power Sweep";
                    this.linearPowerSweepSel.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
                    // 
                    // linearPowerSweepSelSeparator
                    // 
                    this.linearPowerSweepSelSeparator.Name = "linearPowerSweepSelSeparator";
                    this.linearPowerSweepSelSeparator.Size = new System.Drawing.Size(196, 6);
                    // 
                    // logFreqSweepSel
                    // 
                    this.logFreqSweepSel.ActiveItem = false;
                    this.logFreqSweepSel.AutoSize = false;
                    this.logFreqSweepSel.HasAssociatedTable = false;
                    this.logFreqSweepSel.IsRadio = true;
                    this.logFreqSweepSel.Name = "logFreqSweepSel";
                    this.logFreqSweepSel.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
                    this.logFreqSweepSel.ParamLabel = "Log Frequency Sweep";
                    this.logFreqSweepSel.RadioGroupName = "SweepTypesSelection";
                    this.logFreqSweepSel.RadioSelected = false;
                    this.logFreqSweepSel.Rollover = false;
                    this.logFreqSweepSel.ShowChecked = false;
                    this.logFreqSweepSel.ShowHasSubMenu = false;
                    this.logFreqSweepSel.ShowRadio = true;
                    this.logFreqSweepSel.Size = new System.Drawing.Size(198, 58);
                    this.logFreqSweepSel.SubMenuName = null;
                    this.logFreqSweepSel.TableName = null;
                    this.logFreqSweepSel.Text = "Log Frequency Sweep";
                    this.logFreqSweepSel.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
                    // 
                    // logFreqSweepSelSeparator
                    // 
                    this.logFreqSweepSelSeparator.Name = "logFreqSweepSelSeparator";
                    this.logFreqSweepSelSeparator.Size = new System.Drawing.Size(196, 6);
                    // 
                    // freqSweepTypeGroupSeparator
                    // 
                    this.freqSweepTypeGroupSeparator.LineColor = System.Drawing.Color.DarkBlue;
                    this.freqSweepTypeGroupSeparator.Name = "freqSweepTypeGroupSeparator";
                    this.freqSweepTypeGroupSeparator.Size = new System.Drawing.Size(196, 6);
                    // 
                    // linearIndexBasedSegmentedSweepSel
                    // 
                    this.linearIndexBasedSegmentedSweepSel.ActiveItem = false;
                    this.linearIndexBasedSegmentedSweepSel.AutoSize = false;
                    this.linearIndexBasedSegmentedSweepSel.HasAssociatedTable = false;
                    this.linearIndexBasedSegmentedSweepSel.IsRadio = true;
                    this.linearIndexBasedSegmentedSweepSel.Name = "linearIndexBasedSegmentedSweepSel";
                    this.linearIndexBasedSegmentedSweepSel.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
                    this.linearIndexBasedSegmentedSweepSel.ParamLabel = "Index Based Segmented Sweep";
                    this.linearIndexBasedSegmentedSweepSel.RadioGroupName = "SweepTypesSelection";
                    this.linearIndexBasedSegmentedSweepSel.RadioSelected = false;
                    this.linearIndexBasedSegmentedSweepSel.Rollover = false;
                    this.linearIndexBasedSegmentedSweepSel.ShowChecked = false;
                    this.linearIndexBasedSegmentedSweepSel.ShowHasSubMenu = false;
                    this.linearIndexBasedSegmentedSweepSel.ShowRadio = true;
                    this.linearIndexBasedSegmentedSweepSel.Size = new System.Drawing.Size(198, 58);
                    this.linearIndexBasedSegmentedSweepSel.SubMenuName = null;
                    this.linearIndexBasedSegmentedSweepSel.TableName = null;
                    this.linearIndexBasedSegmentedSweepSel.Text = "Index Based Segmented Sweep";
                    this.linearIndexBasedSegmentedSweepSel.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
                    // 
                    // linearIndexBasedSegmentedSweepSelSeparator
                    // 
                    this.linearIndexBasedSegmentedSweepSelSeparator.Name = "linearIndexBasedSegmentedSweepSelSeparator";
                    this.linearIndexBasedSegmentedSweepSelSeparator.Size = new System.Drawing.Size(196, 6);
                    // 
                    // sfPowerSweepSel
                    // 
                    this.sfPowerSweepSel.ActiveItem = false;
                    this.sfPowerSweepSel.AutoSize = false;
                    this.sfPowerSweepSel.HasAssociatedTable = false;
                    this.sfPowerSweepSel.IsRadio = true;
                    this.sfPowerSweepSel.Name = "sfPowerSweepSel";
                    this.sfPowerSweepSel.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
                    this.sfPowerSweepSel.ParamLabel = "Sweep Power Gain Compression";
                    this.sfPowerSweepSel.RadioGroupName = "SweepTypesSelection";
                    this.sfPowerSweepSel.RadioSelected = false;
                    this.sfPowerSweepSel.Rollover = false;
                    this.sfPowerSweepSel.ShowChecked = false;
                    this.sfPowerSweepSel.ShowHasSubMenu = false;
                    this.sfPowerSweepSel.ShowRadio = true;
                    this.sfPowerSweepSel.Size = new System.Drawing.Size(198, 58);
                    this.sfPowerSweepSel.SubMenuName = null;
                    this.sfPowerSweepSel.TableName = null;
                    this.sfPowerSweepSel.Text = "Sweep Power Gain Compression";
                    this.sfPowerSweepSel.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
                    // 
                    // sfPowerSweepSelSeparator
                    // 
                    this.sfPowerSweepSelSeparator.Name = "sfPowerSweepSelSeparator";
                    this.sfPowerSweepSelSeparator.Size = new System.Drawing.Size(196, 6);
                    // 
                    // SweepTypesMenu
                    // 
                    this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
                    this.MenuName = "SweepTypesMenu";
                    this.Name = "SweepTypesMenu";
                    this.Size = new System.Drawing.Size(200, 686);
                    this.Title = "Sweep Types";
                    this.rMenuStrip.ResumeLayout(false);
                    this.scrollablePanel1.ResumeLayout(false);
                    this.scrollablePanel1.PerformLayout();
                    this.ResumeLayout(false);
                }

                #endregion

                /// <summary>
                /// InitializeComponent never assigns this container, so Dispose finds it null and
                /// skips it.
                /// </summary>
                private IContainer components = null;
                private SubRMenuItem linearFreqSweepSel;
                private ToolStripSeparator linearFreqSweepSelSeparator;
                private SubRMenuItem linearFreqBasedSegmentedSweepSel;
                private ToolStripSeparator linearFreqBasedSegmentedSweepSeparator;
                private SubRMenuItem linearPowerSweepSel;
                private ToolStripSeparator linearPowerSweepSelSeparator;
                private SubRMenuItem logFreqSweepSel;
                private ToolStripSeparator logFreqSweepSelSeparator;
                /// <summary>
                /// Drawn as a dark blue line in the strip between the frequency sweep items and the
                /// power sweep items.
                /// </summary>
                private GroupSeparator freqSweepTypeGroupSeparator;
                private SubRMenuItem linearIndexBasedSegmentedSweepSel;
                private ToolStripSeparator linearIndexBasedSegmentedSweepSelSeparator;
                private SubRMenuItem sfPowerSweepSel;
                private ToolStripSeparator sfPowerSweepSelSeparator;
            }
        }
    }
}
