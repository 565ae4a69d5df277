/*
 * Runs the base processing-order setup, then replaces the strip's items with the reference-plane
 * label, the two order options and their separators, titled Processing Order.
 */
using System.Collections.Generic;
using System.Windows.Forms;

using SolriFen.MenuComponents;
using SolriFen.MenuComponents.Menus;

using SolriFen.Events;

using AC_MiddleTierPublic;

namespace SolriFen.MenuComponents.PoppyMenus {
    /// <summary>
    /// Summary description for PostProcessingOrderMenu.
    /// </summary>
    public class PostProcessingOrderMenuPoppy : PostProcessingOrderMenu {

        /// <summary>
        /// The constructor.
        /// </summary>
        public PostProcessingOrderMenuPoppy() {

        }


        protected override void InitializeComponent() {

            base.InitializeComponent();

            this.rMenuStrip.SuspendLayout();
            this.scrollablePanel1.SuspendLayout();
            this.SuspendLayout();

            this.rMenuStrip.Items.Clear();
            this.rMenuStrip.Items.AddRange(new ToolStripItem[] { refPlaneOrderLbl, 
                                                         refPlaneOrderLblSeparator, 
                                                         impedanceRefPlane, 
                                                         impedanceRefPlaneSeparator,
                                                         refPlaneImpedance,
                                                         refPlaneImpedanceSeparator,
                                                         traceGrpSeparator });

			//
			// PostProcessingOrderMenu
			//

			this.MenuName = "PostProcessingOrderMenuPoppy";
            this.Name = "PostProcessingOrderMenuPoppy";
            this.Title = "Processing Order";

            this.rMenuStrip.ResumeLayout(false);
            this.scrollablePanel1.ResumeLayout(false);
            this.scrollablePanel1.PerformLayout();
            this.ResumeLayout(false);
        }

    }
}
