/*
 * Lets the user pick one of three RF level dip states and keeps the radio selection matched to
 * SystemControl.RFLevelDip. A radio click maps the item's Name to an MTEnum.RFLevelDip, writes it
 * to SystemControl, then commits and returns to the previous menu. Clicks on other items fall
 * through to the base handler. While subscribed, RFLevelDipChangedEvent re-runs
 * UpdateStateSelection so changes made elsewhere show up here.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Collections.Generic;
using AC_MiddleTierPublic;
using AC_MiddleTierPublic.VNAException;

namespace SolriFen.MenuComponents.Menus
{
	public class RFLevelDipMenu : BaseMenuControl
	{
		private MTEnum.RFLevelDip rfLevelDip = MTEnum.RFLevelDip.On;

		private System.Windows.Forms.ToolStripSeparator RFLevelDipOnSeparator;
		private SubRMenuItem RFLevelDipOn;
		private SubRMenuItem RFLevelDipOffForRetrace;
		private SubRMenuItem RFLevelDipOff;
		private System.Windows.Forms.ToolStripSeparator RFLevelDipOffForRetraceSeparator;
		protected System.Windows.Forms.GroupBox rfLevelDipNoteNoteGrpBox;
		private System.Windows.Forms.TextBox RFLevelDipNote;

		private System.ComponentModel.IContainer components = null;

		public MTEnum.RFLevelDip RfLevelDip
		{
			get { return rfLevelDip; }
			set { rfLevelDip = value; }
		}

		#region Constructors, dispose
		public RFLevelDipMenu()
		{
			InitializeComponent();
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}
		#endregion		

		protected override void HandleSubClick(BaseRMenuItem item)
		{
			if (item is SubRMenuItem && item.IsRadio)
			{
                try
                {
					// This local hides the rfLevelDip field, so a click writes only to
					// SystemControl and leaves RfLevelDip as it was.
					MTEnum.RFLevelDip rfLevelDip;
					string name = item.Name;
					switch (name)
					{
						case "RFLevelDipOffForRetrace":
							rfLevelDip = MTEnum.RFLevelDip.OffForCwRetrace;
							break;
						case "RFLevelDipOff":
							rfLevelDip = MTEnum.RFLevelDip.Off;
							break;
						case "RFLevelDipOn":
						// Any name not listed falls back to On.
						default:
							rfLevelDip = MTEnum.RFLevelDip.On;
							break;
					}
					SystemControl.RFLevelDip = rfLevelDip;
				}
                catch (System.Exception systemError)
                {
                    // The error is logged and rethrown; the finally block still commits and closes
                    // the menu before the exception leaves this method.
                    WriteErrorToEventLog("Error in HandleSubClick of RFLevelDipMenu.", systemError);
                    throw;
                }
                finally
                {
                    SendCommit = true;
                    ReturnToPrevMenu();
                }
			}
			else
			{
				base.HandleSubClick(item);
			}
		}

		private void UpdateStateSelection()
		{
			switch (SystemControl.RFLevelDip)
			{
				case MTEnum.RFLevelDip.OffForCwRetrace:
					RFLevelDipOffForRetrace.RadioSelected = true;
					break;
				case MTEnum.RFLevelDip.Off:
					RFLevelDipOff.RadioSelected = true;
					break;
				case MTEnum.RFLevelDip.On:
				// A value with no case here selects On.
				default:
					RFLevelDipOn.RadioSelected = true;
					break;
			}
		}

		protected override void updateLocalVariables()
		{
			this.UpdateStateSelection();
            base.updateLocalVariables();
		}

		protected override void SubscribeEvents(bool subscribe)
		{
			base.SubscribeEvents(subscribe);
			if (subscribe)
			{
				// Attaches before refreshing, so a change arriving between the two steps is still
				// picked up.
				SystemControl.RFLevelDipChangedEvent += new EventHandler<OneParamEventArg<MTEnum.RFLevelDip>>(SystemControl_RFLevelDipChangedEvent);				
				this.updateLocalVariables();
			}
			else
			{
				// Removing a newly created delegate works because delegates compare equal by
				// target and method.
				SystemControl.RFLevelDipChangedEvent -= new EventHandler<OneParamEventArg<MTEnum.RFLevelDip>>(SystemControl_RFLevelDipChangedEvent);
			}
		}

		private void SystemControl_RFLevelDipChangedEvent(object sender, OneParamEventArg<MTEnum.RFLevelDip> e)
		{
			this.UpdateStateSelection();
		}

		#region Component Designer generated code
		/// <summary>
		/// The item Name values set here must match the strings HandleSubClick switches on. All
		/// three radio items share RadioGroupName RFLevelDip.
		/// </summary>
		private void InitializeComponent()
		{
			this.RFLevelDipOnSeparator = new System.Windows.Forms.ToolStripSeparator();
			this.RFLevelDipOn = new SubRMenuItem();
			this.RFLevelDipOffForRetrace = new SubRMenuItem();
			this.RFLevelDipOff = new SubRMenuItem();
			this.RFLevelDipOffForRetraceSeparator = new System.Windows.Forms.ToolStripSeparator();
			this.RFLevelDipNote = new System.Windows.Forms.TextBox();
			this.rfLevelDipNoteNoteGrpBox = new System.Windows.Forms.GroupBox();
			this.rMenuStrip.SuspendLayout();
			this.scrollablePanel1.SuspendLayout();
			this.rfLevelDipNoteNoteGrpBox.SuspendLayout();
			this.SuspendLayout();
			// 
			// menuTitleStrip
			// 
			this.menuTitleStrip.MenuTitle = "RF Level Dip";
			this.menuTitleStrip.Size = new System.Drawing.Size(198, 41);
			// 
			// rMenuStrip
			// 
			this.rMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
				this.RFLevelDipOn,
				this.RFLevelDipOnSeparator,
				this.RFLevelDipOffForRetrace,
				this.RFLevelDipOffForRetraceSeparator,
				this.RFLevelDipOff});
			this.rMenuStrip.Size = new System.Drawing.Size(198, 197);
			// 
			// menuReturnStrip1
			// 
			this.menuReturnStrip1.Size = new System.Drawing.Size(198, 32);
			// 
			// scrollablePanel1
			// 
			this.scrollablePanel1.Controls.Add(this.rfLevelDipNoteNoteGrpBox);
			this.scrollablePanel1.Size = new System.Drawing.Size(198, 562);
			this.scrollablePanel1.Controls.SetChildIndex(this.rMenuStrip, 0);
			this.scrollablePanel1.Controls.SetChildIndex(this.rfLevelDipNoteNoteGrpBox, 0);
			// 
			// RFLevelDipOnSeparator
			// 
			this.RFLevelDipOnSeparator.Name = "RFLevelDipOnSeparator";
			this.RFLevelDipOnSeparator.Size = new System.Drawing.Size(196, 6);
			// 
			// RFLevelDipOn
			// 
			this.RFLevelDipOn.ActiveItem = false;
			this.RFLevelDipOn.AutoSize = false;
			this.RFLevelDipOn.DoubleClickEnabled = true;
			this.RFLevelDipOn.HasAssociatedTable = false;
			this.RFLevelDipOn.IsRadio = true;
			this.RFLevelDipOn.Name = "RFLevelDipOn";
			this.RFLevelDipOn.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
			this.RFLevelDipOn.ParamLabel = "ON";
			this.RFLevelDipOn.RadioGroupName = "RFLevelDip";
			this.RFLevelDipOn.RadioSelected = true;
			this.RFLevelDipOn.Rollover = false;
			this.RFLevelDipOn.ShowChecked = false;
			this.RFLevelDipOn.ShowHasSubMenu = false;
			this.RFLevelDipOn.ShowRadio = true;
			this.RFLevelDipOn.Size = new System.Drawing.Size(198, 58);
			this.RFLevelDipOn.SubMenuName = null;
			this.RFLevelDipOn.TableName = null;
			this.RFLevelDipOn.Text = "ON";
			this.RFLevelDipOn.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
			// 
			// RFLevelDipOffForRetrace
			// 
			this.RFLevelDipOffForRetrace.ActiveItem = false;
			this.RFLevelDipOffForRetrace.AutoSize = false;
			this.RFLevelDipOffForRetrace.DoubleClickEnabled = true;
			this.RFLevelDipOffForRetrace.HasAssociatedTable = false;
			this.RFLevelDipOffForRetrace.IsRadio = true;
			this.RFLevelDipOffForRetrace.Name = "RFLevelDipOffForRetrace";
			this.RFLevelDipOffForRetrace.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
			this.RFLevelDipOffForRetrace.ParamLabel = "OFF for CW Retrace";
			this.RFLevelDipOffForRetrace.RadioGroupName = "RFLevelDip";
			this.RFLevelDipOffForRetrace.RadioSelected = false;
			this.RFLevelDipOffForRetrace.Rollover = false;
			this.RFLevelDipOffForRetrace.ShowChecked = false;
			this.RFLevelDipOffForRetrace.ShowHasSubMenu = false;
			this.RFLevelDipOffForRetrace.ShowRadio = true;
			this.RFLevelDipOffForRetrace.Size = new System.Drawing.Size(198, 58);
			this.RFLevelDipOffForRetrace.SubMenuName = null;
			this.RFLevelDipOffForRetrace.TableName = null;
			this.RFLevelDipOffForRetrace.Text = "OFF for CW Retrace";
			this.RFLevelDipOffForRetrace.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
			// 
			// RFLevelDipOff
			// 
			this.RFLevelDipOff.ActiveItem = false;
			this.RFLevelDipOff.AutoSize = false;
			this.RFLevelDipOff.DoubleClickEnabled = true;
			this.RFLevelDipOff.HasAssociatedTable = false;
			this.RFLevelDipOff.IsRadio = true;
			this.RFLevelDipOff.Name = "RFLevelDipOff";
			this.RFLevelDipOff.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
			this.RFLevelDipOff.ParamLabel = "OFF";
			this.RFLevelDipOff.RadioGroupName = "RFLevelDip";
			this.RFLevelDipOff.RadioSelected = false;
			this.RFLevelDipOff.Rollover = false;
			this.RFLevelDipOff.ShowChecked = false;
			this.RFLevelDipOff.ShowHasSubMenu = false;
			this.RFLevelDipOff.ShowRadio = true;
			this.RFLevelDipOff.Size = new System.Drawing.Size(198, 58);
			this.RFLevelDipOff.SubMenuName = null;
			this.RFLevelDipOff.TableName = null;
			this.RFLevelDipOff.Text = "OFF";
			this.RFLevelDipOff.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
			// 
			// RFLevelDipOffForRetraceSeparator
			// 
			this.RFLevelDipOffForRetraceSeparator.Name = "RFLevelDipOffForRetraceSeparator";
			this.RFLevelDipOffForRetraceSeparator.Size = new System.Drawing.Size(196, 6);
			// 
			// RFLevelDipNote
			// 
			this.RFLevelDipNote.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
			this.RFLevelDipNote.BackColor = System.Drawing.Color.FromArgb(224, 224, 224);
			this.RFLevelDipNote.Font = new System.Drawing.Font("Tahoma", 11.25F, System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.RFLevelDipNote.ForeColor = System.Drawing.Color.Blue;
			this.RFLevelDipNote.Location = new System.Drawing.Point(5, 24);
			this.RFLevelDipNote.Multiline = true;
			this.RFLevelDipNote.Name = "RFLevelDipNote";
			this.RFLevelDipNote.ReadOnly = true;
			this.RFLevelDipNote.Size = new System.Drawing.Size(188, 97);
			this.RFLevelDipNote.TabIndex = 0;
			this.RFLevelDipNote.TabStop = false;
			this.RFLevelDipNote.Text = "With the ‘OFF’ selection, power levels may be anomalous at bandswitch points or on retrace.";
			this.RFLevelDipNote.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// rfLevelDipNoteNoteGrpBox
			// 
			this.rfLevelDipNoteNoteGrpBox.Controls.Add(this.RFLevelDipNote);
			this.rfLevelDipNoteNoteGrpBox.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.rfLevelDipNoteNoteGrpBox.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.rfLevelDipNoteNoteGrpBox.Font = new System.Drawing.Font("Tahoma", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.rfLevelDipNoteNoteGrpBox.ForeColor = System.Drawing.Color.Blue;
			this.rfLevelDipNoteNoteGrpBox.Location = new System.Drawing.Point(0, 444);
			this.rfLevelDipNoteNoteGrpBox.Margin = new System.Windows.Forms.Padding(2);
			this.rfLevelDipNoteNoteGrpBox.Name = "rfLevelDipNoteNoteGrpBox";
			this.rfLevelDipNoteNoteGrpBox.Padding = new System.Windows.Forms.Padding(2);
			this.rfLevelDipNoteNoteGrpBox.Size = new System.Drawing.Size(198, 118);
			this.rfLevelDipNoteNoteGrpBox.TabIndex = 4;
			this.rfLevelDipNoteNoteGrpBox.TabStop = false;
			this.rfLevelDipNoteNoteGrpBox.Text = "NOTE";
			// 
			// RFLevelDipMenu
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.MenuName = "RFLevelDipMenu";
			this.Name = "RFLevelDipMenu";
			this.Size = new System.Drawing.Size(200, 638);
			this.Title = "RF Level Dip";
			this.rMenuStrip.ResumeLayout(false);
			this.scrollablePanel1.ResumeLayout(false);
			this.scrollablePanel1.PerformLayout();
			this.rfLevelDipNoteNoteGrpBox.ResumeLayout(false);
			this.rfLevelDipNoteNoteGrpBox.PerformLayout();
			this.ResumeLayout(false);
		}
		#endregion
	}
}
