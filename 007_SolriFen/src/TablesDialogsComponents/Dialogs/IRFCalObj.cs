using System.Collections.Generic;
using System.Windows.Forms;
using AC_MiddleTierPublic;
using AC_MiddleTierPublic.PostProcessing.Calibration;

namespace SolriFen.TablesDialogsComponents.Dialogs
{
    /// <summary>
    /// The connector a calibration dialog keeps for one test port, as ConnectorList encodes it.
    /// </summary>
    public interface IRFCalObj
    {
        CalKitConst.SOLXConnectorId SOLXId { get; set; }
        CalKitConst.SSLTConnectorId SSLTId { get; set; }
        CalKitConst.SSSTConnectorId SSSTId { get; set; }
        MTEnum.ConnectorSex ConnectorSex { get; set; }
        MTEnum.PortNumberEnum PortSelection { get; set; }
        string Label { get; }
    }

    /// <summary>
    /// One test port of a one-port calibration dialog (OnePortCalObj): its connector, load and
    /// the controls that show them.
    /// </summary>
    public interface IOnePortCalObj : IRFCalObj
    {
        ComboBox StandardSel { get; set; }
        CheckBox TestPortCheckBox { get; set; }
        GroupBox TestPortGroupBox { get; set; }
        MTEnum.LoadType LoadType { get; set; }
        MTEnum.LoadSelection LoadSelection { get; set; }
        void SetComboBoxObj(ComboBox stdSelection, CheckBox ch);
        void SetComboBoxObj(ComboBox stdSelection, GroupBox gr);
        void SetComboBoxObj(ComboBox stdSelection, CheckBox ch, GroupBox gr);
    }

    /// <summary>
    /// The one-port objects of a dialog, indexed by test port (OnePortCalObjCollection).
    /// </summary>
    public interface IOnePortCalObjCollection
    {
        int Count { get; }
        IOnePortCalObj this[MTEnum.PortNumberEnum key] { get; set; }
        IEnumerator<IOnePortCalObj> GetEnumerator();
    }

    /// <summary>
    /// One test port of a response calibration dialog (ResponseObj): its connector, response type
    /// and the controls that show them.
    /// </summary>
    public interface IResponseObj : IRFCalObj
    {
        MTEnum.ResponseCalType ResponseType { get; set; }
        ComboBox StandardSel { get; set; }
        ComboBox CalCompSel { get; set; }
        CheckBox TestPortCheckBox { get; set; }
        GroupBox TestPortGroupBox { get; set; }
        void SetComboBoxObj(ComboBox stdSelection, ComboBox calSelection, CheckBox ch);
        void SetComboBoxObj(ComboBox stdSelection, ComboBox calSelection);
        void SetComboBoxObj(ComboBox stdSelection, ComboBox calSelection, GroupBox gr);
        void SetGroupBox(GroupBox gr);
    }

    /// <summary>
    /// The response objects of a dialog, indexed by test port (ResponseObjCollection).
    /// </summary>
    public interface IResponseObjCollection
    {
        int Count { get; }
        IResponseObj this[MTEnum.PortNumberEnum key] { get; set; }
        IEnumerator<IResponseObj> GetEnumerator();
    }
}
