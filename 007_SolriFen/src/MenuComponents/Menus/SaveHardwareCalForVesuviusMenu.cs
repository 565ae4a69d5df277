using System.Windows.Forms;


using SolriFen.TablesDialogsComponents.Tables;


using AC_MiddleTierPublic;


namespace SolriFen.MenuComponents.Menus
{
    /// <summary>
    /// 
    /// </summary>
    public partial class SaveHardwareCalForVesuviusMenu : BaseMenuControl
    {
        /// <summary>
        /// 
        /// </summary>
        private System.Windows.Forms.SaveFileDialog saveDialog;

        /// <summary>
        /// 
        /// </summary>
        private SubRMenuItem timeBaseCalSel;

        /// <summary>
        /// 
        /// </summary>
        private System.Windows.Forms.ToolStripSeparator timeBaseCalSelSeparator;

        /// <summary>
        /// 
        /// </summary>
        private SubRMenuItem ifNormalizationCalSel;

        /// <summary>
        /// 
        /// </summary>
        private System.Windows.Forms.ToolStripSeparator ifNormalizationCalSelSeparator;

        /// <summary>
        /// 
        /// </summary>
        private SubRMenuItem kFactorCalSel;

        /// <summary>
        /// 
        /// </summary>
        private System.Windows.Forms.ToolStripSeparator kFactorCalSelSeparator;

        /// <summary>
        /// 
        /// </summary>
        private SubRMenuItem vcoCalSel;

        /// <summary>
        /// 
        /// </summary>
        private System.Windows.Forms.ToolStripSeparator vcoCalSelSeparator;

        /// <summary>
        /// 
        /// </summary>
        private SubRMenuItem flatnessCalSel;

        /// <summary>
        /// 
        /// </summary>
        private System.Windows.Forms.ToolStripSeparator flatnessCalSelSeparator;

        /// <summary>
        /// 
        /// </summary>
        private SubRMenuItem allCalSel;

        /// <summary>
        /// 
        /// </summary>
        private System.Windows.Forms.ToolStripSeparator allCalSelSeparator;
    }
}
