/*
 * Groups three labels and a check box that the caller passes in, and pairs them with a channel
 * value from the middle-tier enum, so the group can be handled as one object through its
 * interface.
 */
using System.Windows.Forms;

using AC_MiddleTierPublic;

namespace SolriFen.TablesDialogsComponents.Dialogs
{
    class MixerMeasurementSetup : IMixerMeasurementSetup
    {
        /// <summary>
        /// The constructor does not set this, so it keeps the enum's default zero value until
        /// AssignedChannel is assigned.
        /// </summary>
        private AC_MiddleTierPublic.MTEnum.ChannelEnum assignedChannel; 

        private Label response = null;
        private Label format = null;
        private Label channel = null;
        private CheckBox measurement = null;

        /// <summary>
        /// Stores references to the caller's controls without null checks, so changes to these
        /// controls elsewhere show through the properties.
        /// </summary>
        public MixerMeasurementSetup(Label response, Label format, Label chan, CheckBox meas) {
            Response = response;
            Format = format;
            Channel = chan;
            Measurement = meas;
        }

        public Label Response
        {
            get { return response; }
            set { response = value; }
        }
        public Label Format
        {
            get { return format; }
            set { format = value; }
        }
        public Label Channel
        {
            get { return channel; }
            set { channel = value; }
        }
        public CheckBox Measurement
        {
            get { return measurement; }
            set { measurement = value; }
        }

        public AC_MiddleTierPublic.MTEnum.ChannelEnum AssignedChannel
        {
            get { return assignedChannel; }
            set { assignedChannel = value; }
        }
    }
}
