/*
 * Reuses the Krakatoa measurement menu, but after its setup clears the strip and refills it with
 * the inherited items and separators in this order, titled Measurement.
 */
using System.Collections.Generic;
using System.Windows.Forms;

using SolriFen.MenuComponents.KrakatoaMenus;

using SolriFen.Events;

using AC_MiddleTierPublic;

namespace SolriFen.MenuComponents.PoppyMenus {
    /// <summary>
    /// Summary description for MeasurementTRMenuPoppy.
    /// </summary>
    public class MeasurementTRMenuPoppy : MeasurementTRMenuKrakatoa {

        /// <summary>
        /// Constructor
        /// </summary>
        public MeasurementTRMenuPoppy() {

        }

        protected override void InitializeComponent() {

            base.InitializeComponent();

            this.rMenuStrip.SuspendLayout();
            this.scrollablePanel1.SuspendLayout();
            this.SuspendLayout();

            this.rMenuStrip.Items.Clear();
            this.rMenuStrip.Items.AddRange(new ToolStripItem[] { edeTO, 
                                                           edeTOSeparator, 
                                                           this.impedTransformSubSel, 
                                                           this.impedTransfromSubSelSeparator,
                                                           this.referencePlaneSub, 
                                                           this.referencePlaneSubSeparator,
                                                           this.tempBalancedDifferential,
                                                           this.balanceDiffTO,
                                                           this.balanceDiffTOSeparator,
                                                           this.postProcessingOrderSub,
                                                           this.postProcessingOrderSubSeparator,
                                                           this.TOFuncSeparator,
                                                           this.EditEdeSub,
                                                           this.editEdeSubSeparator,
                                                           this.lineTypeGrpSeparator,
                                                           this.lineTypeSub,
                                                           this.lineTypeSubSeparator,
                                                           this.dielectricSub,
                                                           this.nonCoaxialDielectricVal,
                                                           this.dielectricSubSeparator,
                                                           this.samplerBounceGrpSeparator,
                                                           this.samplerBounceTO,
                                                           this.samplerBounceTOSeparator
                                                         });


            //
            // MeasurementTRMenuPoppy
            //
            this.MenuName = "MeasurementTRMenuPoppy";
            this.Name = "MeasurementTRMenuPoppy";
            this.Title = "Measurement";

            this.rMenuStrip.ResumeLayout(false);
            this.scrollablePanel1.ResumeLayout(false);
            this.scrollablePanel1.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
