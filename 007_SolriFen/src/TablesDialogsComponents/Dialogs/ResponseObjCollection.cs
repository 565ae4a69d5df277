/*
 * Holds per-port state for the response calibration dialogs. ResponseObjCollection builds one
 * ResponseObj for each port from PORT_1 up to a given maximum and gives indexed and enumerated
 * access to them. Each ResponseObj pairs a port with the WinForms controls that show it, attached
 * after construction through SetComboBoxObj or SetGroupBox. It also holds the connector ids,
 * connector sex and response type that the dialogs read and write.
 */
using System;
using System.Collections.Generic;
using AC_MiddleTierPublic;
using System.Windows.Forms;
using System.Collections;
using AC_MiddleTierPublic.PostProcessing.Calibration;

namespace SolriFen.TablesDialogsComponents.Dialogs
{
    class ResponseObjCollection : IResponseObjCollection
    {
        public ResponseObjCollection(MTEnum.PortNumberEnum maxPort)
        {
            coll = null;
            coll = new List<IResponseObj>();
            // The loop includes maxPort and steps by incrementing the enum's underlying value.
            // Each entry starts with its port set and no controls attached.
            for (MTEnum.PortNumberEnum p = MTEnum.PortNumberEnum.PORT_1; p <= maxPort; p++)
            {
                IResponseObj portResponse = new ResponseObj(p);
                coll.Add(portResponse);
            }
        }

        /// <summary>
        /// Entries sit in creation order, and the indexer relies on that order.
        /// </summary>
        List<IResponseObj> coll = null;

        public int Count
        {
            get { return coll.Count; }
        }
        public IResponseObj this[MTEnum.PortNumberEnum key]
        {
            // The key's integer value is used directly as the list position, so it must lie in
            // 0..Count-1, or List throws ArgumentOutOfRangeException. The setter replaces that
            // entry without checking its PortSelection.
            get { return coll[(int)key]; }
            set { coll[(int)key] = value; }
        }

        public IEnumerator<IResponseObj> GetEnumerator()
        {
            // Enumerates in creation order, starting from the PORT_1 entry.
            return coll.GetEnumerator();
        }
    }

    class ResponseObj : IResponseObj, IRFCalObj
    {
        /// <summary>
        /// These control references stay null until a SetComboBoxObj overload or SetGroupBox
        /// assigns them, so code that reads StandardSel, CalCompSel or TestPortCheckBox must run
        /// after that.
        /// </summary>
        private ComboBox stdSel = null;
        private ComboBox calCompSel = null;
        private CheckBox testPortCheckBox = null;
        private GroupBox gr = null;

        // The connector const info that need to be stored beyond the calibration dialog session.
        protected CalKitConst.SOLXConnectorId sOLXId;      
        protected CalKitConst.SSLTConnectorId sSLTId;
        protected CalKitConst.SSSTConnectorId sSSTId;
        protected MTEnum.ConnectorSex connectorSex;

        // info that is changed in the calibration dialog session.
        protected MTEnum.PortNumberEnum portSelection;
        protected MTEnum.ResponseCalType responseType;

        /// <summary>
        /// Attaches both drop-downs at once; the one-argument constructor below leaves them null.
        /// </summary>
        public ResponseObj(MTEnum.PortNumberEnum p, ComboBox stdSelection, ComboBox calSelection)
        {
            PortSelection = p;
            StandardSel = stdSelection;
            CalCompSel = calSelection;
        }
        public ResponseObj(MTEnum.PortNumberEnum p)
        {
            PortSelection = p;
        }

        // Convert Connector Definition into types for MTmt class.
        public CalKitConst.SOLXConnectorId SOLXId
        {
            get { return sOLXId; }
            set { sOLXId = value; }
        }
        public CalKitConst.SSLTConnectorId SSLTId
        {
            get { return sSLTId; }
            set { sSLTId = value; }
        }
        public CalKitConst.SSSTConnectorId SSSTId
        {
            get { return sSSTId; }
            set { sSSTId = value; }
        }

        // Conenctor Sex
        public MTEnum.ConnectorSex ConnectorSex
        {
            get { return connectorSex; }
            set { connectorSex = value; }
        }

        // Port Number

        public MTEnum.PortNumberEnum PortSelection
        {
            get { return portSelection; }
            set { portSelection = value; }
        }

        // Response Type
        public MTEnum.ResponseCalType ResponseType
        {
            get { return responseType; }
            set { responseType = value; }
        }

        // standard selection
        public ComboBox StandardSel
        {
            get { return stdSel; }
            set { stdSel = value; }
        }

        // cal component selection
        public ComboBox CalCompSel
        {
            get { return calCompSel; }
            set { calCompSel = value; }
        }

        public CheckBox TestPortCheckBox
        {
            get { return testPortCheckBox; }
            set { testPortCheckBox = value; }
        }


        /// <summary>
        /// Only this overload assigns TestPortCheckBox. The two-argument overload leaves the check
        /// box and group box as they were, and the GroupBox overload sets TestPortGroupBox instead.
        /// </summary>
        public void SetComboBoxObj(ComboBox stdSelection, ComboBox calSelection, CheckBox ch)
        {
            StandardSel = stdSelection;
            CalCompSel = calSelection;
            TestPortCheckBox = ch;
        }

        public void SetComboBoxObj(ComboBox stdSelection, ComboBox calSelection)
        {
            StandardSel = stdSelection;
            CalCompSel = calSelection;
        }

        public void SetComboBoxObj(ComboBox stdSelection, ComboBox calSelection, GroupBox gr)
        {
            StandardSel = stdSelection;
            CalCompSel = calSelection;
            TestPortGroupBox = gr;
        }

        public string Label
        {
            get
            {
                
                // Starts from the port 1 text, so a port value outside PORT_1..PORT_4 still gets a
                // label. Every label ends with a space.
                string lbl = "Test Port 1 ";
            switch (PortSelection)
            {
                case MTEnum.PortNumberEnum.PORT_1: lbl = "Test Port 1 "; break;
                case MTEnum.PortNumberEnum.PORT_2: lbl = "Test Port 2 "; break;
                case MTEnum.PortNumberEnum.PORT_3: lbl = "Test Port 3 "; break;
                case MTEnum.PortNumberEnum.PORT_4: lbl = "Test Port 4 "; break;
            }
            return lbl;
            }

        }

        #region IRResponseObj Members


        /// <summary>
        /// Backed by the same field that SetGroupBox and the GroupBox overload of SetComboBoxObj
        /// write.
        /// </summary>
        public GroupBox TestPortGroupBox
        {
            get
            {
                return gr;
            }
            set
            {
                gr = value;
            }
        }

        public void SetGroupBox(GroupBox gr)
        {
            TestPortGroupBox = gr;
        }

        #endregion
    }

  
}
