/*
 * Declares the Windows Forms controls a mixer measurement setup exposes: response, format and
 * channel labels, a measurement check box and an assigned channel.
 */
using System.Windows.Forms;
using AC_MiddleTierPublic;
using SolriFen.Events;
using AC_MiddleTierPublic.Utilities;

namespace SolriFen.TablesDialogsComponents.Dialogs
{
    internal interface IMixerMeasurementSetup
    {
        Label Response { get; set; }
        Label Format { get; set; }
        Label Channel { get; set; }
        CheckBox Measurement { get; set; }
        MTEnum.ChannelEnum AssignedChannel { get; set; }
    }
}
