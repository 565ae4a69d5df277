/*
 * Declares what one pulse generator page exposes: its setup, two graph labels, a tab page, a
 * picture box, an original name, a plot name and pulse samples.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using PulseGraphUI;

namespace SolriFen.TablesDialogsComponents.Dialogs
{
    interface IPulseGenerator
    {
        IPulseGeneratorSetup Setup { get; }
        Label PgGraphLO { get; }
        Label PgGraphOffLO { get; }
        TabPage TbPage { get; }
        string OrigName { get; }
        PictureBox PictBox { get; }

        PlotName PulseGraphName { get; set; }
        List<short> PulseData { get; set; }
    }
}
