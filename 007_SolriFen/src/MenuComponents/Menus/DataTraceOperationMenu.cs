/*
 * Presents four radio items that choose the data-memory math operation (add, subtract, multiply or
 * divide) for the active trace's TraceMath. A click maps the item's name to an operation, marks
 * that item active and writes the operation to the trace. The trace's DataMemOperationTypeEvent
 * and updateLocalVariables both feed the value back through the OperationType property, which
 * keeps the highlighted item in step. SubscribeEvents(true) hooks the trace event and refreshes
 * the menu, and SubscribeEvents(false) removes the handler.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using AC_MiddleTierPublic;
using AC_MiddleTierPublic.Utilities;
using AC_MiddleTierPublic.VNAException;

namespace SolriFen.MenuComponents.Menus
{
	public class DataTraceOperationMenu : BaseMenuControl
	{
        #region menu objects
        /// <summary>
        /// Operation last shown by the menu; it is written only through the OperationType setter.
        /// </summary>
        private MTEnum.MathOperationEnum operationType;
        private SubRMenuItem dataMemOpAddSel;
        private System.Windows.Forms.ToolStripSeparator dataMemOpAddSelSeparator;
        private SubRMenuItem dataMemOpSubSel;
        private System.Windows.Forms.ToolStripSeparator dataMemOpSubSelSeparator;
        private SubRMenuItem dataMemOpMultiplySel;
        private System.Windows.Forms.ToolStripSeparator dataMemOpMultiplySelSeparator;
        private SubRMenuItem dataMemOpDivideSel;
        private System.Windows.Forms.ToolStripSeparator dataMemOpDivideSelSeparator;
		#endregion

        private MTEnum.MathOperationEnum OperationType
        {
            get { return operationType; }
            // Storing the value also marks the matching radio item, so reads from the trace and
            // from its event both update the display.
            set
            {
                operationType = value;
                SetOperationType(value);
            }
        }
		private System.ComponentModel.IContainer components = null;

		public DataTraceOperationMenu()
		{
              InitializeComponent();
		}

        /// <summary>
        /// A value outside the four listed cases leaves every item unchanged.
        /// </summary>
        private void SetOperationType(MTEnum.MathOperationEnum type)
        {
            switch (type)
            {
                case MTEnum.MathOperationEnum.ADD:
                    dataMemOpAddSel.ActiveItem = true;
                    break;
                case MTEnum.MathOperationEnum.DIVIDE:
                    dataMemOpDivideSel.ActiveItem = true;
                    break;
                case MTEnum.MathOperationEnum.MULTIPLY:
                    dataMemOpMultiplySel.ActiveItem = true;
                    break;
                case MTEnum.MathOperationEnum.SUBTRACT:
                    dataMemOpSubSel.ActiveItem = true;
                    break;
            }
        }

        protected override void HandleSubClick(BaseRMenuItem item)
        {
            // Starts from the current operation, so a click on an item whose name matches no case
            // writes the unchanged operation back to the trace.
            MTEnum.MathOperationEnum type = operationType;
            string name = item.Name;
            try
            {
                switch (name)
                {
                    case "dataMemOpAddSel":
                        type = MTEnum.MathOperationEnum.ADD;
                        dataMemOpAddSel.ActiveItem = true;
                        break;
                    case "dataMemOpDivideSel":
                        type = MTEnum.MathOperationEnum.DIVIDE;
                        dataMemOpDivideSel.ActiveItem = true;
                        break;
                    case "dataMemOpMultiplySel":
                        type = MTEnum.MathOperationEnum.MULTIPLY;
                        dataMemOpMultiplySel.ActiveItem = true;
                        break;
                    case "dataMemOpSubSel":
                        type = MTEnum.MathOperationEnum.SUBTRACT;
                        dataMemOpSubSel.ActiveItem = true;
                        break;
                }
                // The trace is updated only after the item has been marked active.
                ActiveTrace.TraceMath.DataMemOperationType = type;
            }
            catch (VNAArgumentException ex)
            {
                // Argument errors are swallowed: only an INVALID_OPERATOR code is logged, and the
                // method returns either way.
                if (ex.ErrorCode == ExceptionEnum.INVALID_OPERATOR)
                    Console.WriteLine(ex.Message);
                return;
            }
            catch (Exception ex)
            {
                Console.Write(ex.Message);
                // Any other exception is written out and rethrown; SendCommit is still set in the
                // finally block on every path.
                throw ex;
            }
            finally
            {
                SendCommit = true;
            }
        }

		protected override void updateLocalVariables()
		{
            // Reading through the property marks the matching radio item before the base refresh
            // runs.
            OperationType = ActiveTrace.TraceMath.DataMemOperationType;

			// must call base before exit.
            base.updateLocalVariables();
		}

        protected override void SubscribeEvents(bool subscribe)
		{
			// The base subscription runs first; on subscribe the trace handler is added and the
			// menu is refreshed straight away.
			base.SubscribeEvents(subscribe);
			if(subscribe)
			{
                ActiveTrace.TraceMath.DataMemOperationTypeEvent += new EventHandler(TraceMath_DataMemOperationTypeEvent);
				updateLocalVariables();
			}
			else
			{
                ActiveTrace.TraceMath.DataMemOperationTypeEvent -= new EventHandler(TraceMath_DataMemOperationTypeEvent);
			}
 		}

        void TraceMath_DataMemOperationTypeEvent(object sender, EventArgs e)
        {
            // The argument must be a ThreeParamEventArgs of the operation enum; any other type
            // makes the cast throw.
            AC_MiddleTierPublic.ThreeParamEventArgs<AC_MiddleTierPublic.MTEnum.MathOperationEnum> eventArg = (AC_MiddleTierPublic.ThreeParamEventArgs<AC_MiddleTierPublic.MTEnum.MathOperationEnum>)e;
    
            this.OperationType = eventArg.ParamValue;
        }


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
            this.dataMemOpAddSel = new SubRMenuItem();
            this.dataMemOpAddSelSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.dataMemOpSubSel = new SubRMenuItem();
            this.dataMemOpSubSelSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.dataMemOpMultiplySel = new SubRMenuItem();
            this.dataMemOpMultiplySelSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.dataMemOpDivideSel = new SubRMenuItem();
            this.dataMemOpDivideSelSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.rMenuStrip.SuspendLayout();
            this.scrollablePanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // menuTitleStrip
            // 
            this.menuTitleStrip.MenuTitle = "Data Mem. Op.";
            this.menuTitleStrip.Size = new System.Drawing.Size(198, 41);
            // 
            // rMenuStrip
            // 
            this.rMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.dataMemOpAddSel,
            this.dataMemOpAddSelSeparator,
            this.dataMemOpSubSel,
            this.dataMemOpSubSelSeparator,
            this.dataMemOpMultiplySel,
            this.dataMemOpMultiplySelSeparator,
            this.dataMemOpDivideSel,
            this.dataMemOpDivideSelSeparator});
            this.rMenuStrip.Size = new System.Drawing.Size(198, 270);
            // 
            // menuReturnStrip1
            // 
            this.menuReturnStrip1.Size = new System.Drawing.Size(198, 32);
            // 
            // scrollablePanel1
            // 
            this.scrollablePanel1.Size = new System.Drawing.Size(198, 602);
            // 
            // dataMemOpAddSel
            // 
            this.dataMemOpAddSel.ActiveItem = false;
            this.dataMemOpAddSel.AutoSize = false;
            this.dataMemOpAddSel.HasAssociatedTable = false;
            this.dataMemOpAddSel.IsRadio = true;
            this.dataMemOpAddSel.Name = "dataMemOpAddSel";
            this.dataMemOpAddSel.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.dataMemOpAddSel.ParamLabel = "Data + Mem.";
            this.dataMemOpAddSel.RadioGroupName = "DataMemOpSelection";
            this.dataMemOpAddSel.RadioSelected = true;
            this.dataMemOpAddSel.ShowChecked = false;
            this.dataMemOpAddSel.ShowHasSubMenu = false;
            this.dataMemOpAddSel.Size = new System.Drawing.Size(198, 58);
            this.dataMemOpAddSel.SubMenuName = null;
            this.dataMemOpAddSel.TableName = null;
            this.dataMemOpAddSel.Text = "Data + Mem.";
            this.dataMemOpAddSel.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            // 
            // dataMemOpAddSelSeparator
            // 
            this.dataMemOpAddSelSeparator.Name = "dataMemOpAddSelSeparator";
            this.dataMemOpAddSelSeparator.Size = new System.Drawing.Size(196, 6);
            // 
            // dataMemOpSubSel
            // 
            this.dataMemOpSubSel.ActiveItem = false;
            this.dataMemOpSubSel.AutoSize = false;
            this.dataMemOpSubSel.HasAssociatedTable = false;
            this.dataMemOpSubSel.IsRadio = true;
            this.dataMemOpSubSel.Name = "dataMemOpSubSel";
            this.dataMemOpSubSel.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.dataMemOpSubSel.ParamLabel = "Data - Mem.";
            this.dataMemOpSubSel.RadioGroupName = "DataMemOpSelection";
            this.dataMemOpSubSel.RadioSelected = false;
            this.dataMemOpSubSel.ShowChecked = false;
            this.dataMemOpSubSel.ShowHasSubMenu = false;
            this.dataMemOpSubSel.Size = new System.Drawing.Size(198, 58);
            this.dataMemOpSubSel.SubMenuName = null;
            this.dataMemOpSubSel.TableName = null;
            this.dataMemOpSubSel.Text = "Data - Mem.";
            this.dataMemOpSubSel.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            // 
            // dataMemOpSubSelSeparator
            // 
            this.dataMemOpSubSelSeparator.Name = "dataMemOpSubSelSeparator";
            this.dataMemOpSubSelSeparator.Size = new System.Drawing.Size(196, 6);
            // 
            // dataMemOpMultiplySel
            // 
            this.dataMemOpMultiplySel.ActiveItem = false;
            this.dataMemOpMultiplySel.AutoSize = false;
            this.dataMemOpMultiplySel.HasAssociatedTable = false;
            this.dataMemOpMultiplySel.IsRadio = true;
            this.dataMemOpMultiplySel.Name = "dataMemOpMultiplySel";
            this.dataMemOpMultiplySel.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.dataMemOpMultiplySel.ParamLabel = "Data * Mem.";
            this.dataMemOpMultiplySel.RadioGroupName = "DataMemOpSelection";
            this.dataMemOpMultiplySel.RadioSelected = false;
            this.dataMemOpMultiplySel.ShowChecked = false;
            this.dataMemOpMultiplySel.ShowHasSubMenu = false;
            this.dataMemOpMultiplySel.Size = new System.Drawing.Size(198, 58);
            this.dataMemOpMultiplySel.SubMenuName = null;
            this.dataMemOpMultiplySel.TableName = null;
            this.dataMemOpMultiplySel.Text = "Data * Mem.";
            this.dataMemOpMultiplySel.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            // 
            // dataMemOpMultiplySelSeparator
            // 
            this.dataMemOpMultiplySelSeparator.Name = "dataMemOpMultiplySelSeparator";
            this.dataMemOpMultiplySelSeparator.Size = new System.Drawing.Size(196, 6);
            // 
            // dataMemOpDivideSel
            // 
            this.dataMemOpDivideSel.ActiveItem = false;
            this.dataMemOpDivideSel.AutoSize = false;
            this.dataMemOpDivideSel.HasAssociatedTable = false;
            this.dataMemOpDivideSel.IsRadio = true;
            this.dataMemOpDivideSel.Name = "dataMemOpDivideSel";
            this.dataMemOpDivideSel.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.dataMemOpDivideSel.ParamLabel = "Data / Mem.";
            this.dataMemOpDivideSel.RadioGroupName = "DataMemOpSelection";
            this.dataMemOpDivideSel.RadioSelected = false;
            this.dataMemOpDivideSel.ShowChecked = false;
            this.dataMemOpDivideSel.ShowHasSubMenu = false;
            this.dataMemOpDivideSel.Size = new System.Drawing.Size(198, 58);
            this.dataMemOpDivideSel.SubMenuName = null;
            this.dataMemOpDivideSel.TableName = null;
            this.dataMemOpDivideSel.Text = "Data / Mem.";
            this.dataMemOpDivideSel.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            // 
            // dataMemOpDivideSelSeparator
            // 
            this.dataMemOpDivideSelSeparator.Name = "dataMemOpDivideSelSeparator";
            this.dataMemOpDivideSelSeparator.Size = new System.Drawing.Size(196, 6);
            // 
            // DataTraceOperationMenu
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.MenuName = "DataTraceOperationMenu";
            this.Name = "DataTraceOperationMenu";
            this.Size = new System.Drawing.Size(200, 678);
            this.Title = "Data Mem. Op.";
            this.rMenuStrip.ResumeLayout(false);
            this.scrollablePanel1.ResumeLayout(false);
            this.scrollablePanel1.PerformLayout();
            this.ResumeLayout(false);

		}
		#endregion
	}
}
