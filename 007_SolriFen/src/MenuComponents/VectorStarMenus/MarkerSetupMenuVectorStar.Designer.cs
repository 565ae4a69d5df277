namespace SolriFen.MenuComponents.VectorStarMenus
{
    partial class MarkerSetupMenuVectorStar
    {
        System.Windows.Forms.ToolStripSeparator markerTableTOSeparator;
        System.Windows.Forms.ToolStripSeparator coupleMarkersTOSeparator;
        System.Windows.Forms.ToolStripSeparator displayMarkersTOSeparator;
        System.Windows.Forms.ToolStripSeparator perTraceLabelSeparator;
        System.Windows.Forms.ToolStripSeparator markerModeTOSeparator;
        System.Windows.Forms.ToolStripSeparator statisticsTOSeparator;
        System.Windows.Forms.ToolStripSeparator statisticsModeTOSeparator;

        GroupSeparator chanGrpSeparator;
        /// <summary> 
        ///  Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        MenuLabel perTraceLabel;
        ToggleRMenuItem markerTableTO;
        ToggleRMenuItem coupleMarkersTO;
        ToggleRMenuItem displayMarkersTO;
        ToggleRMenuItem markerModeTO;
        ToggleRMenuItem statisticsTO;
        ToggleRMenuItem statisticsModeTO;
        GroupSeparator perTraceGrpSeparator;
        GroupSeparator mkTableGrpSeparator;
        MenuLabel perChanLabel;
        System.Windows.Forms.ToolStripSeparator perChanLabelSeparator;
        SubRMenuItem allMarkerOffFunc;
        System.Windows.Forms.ToolStripSeparator allMarkerOffFuncSeparator;
        SubRMenuItem allMarkerOnFunc;
        System.Windows.Forms.ToolStripSeparator allMarkersOnFuncSeparator;
    }
}
