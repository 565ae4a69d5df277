/*
 * Holds the settings of each test port for a one-port calibration, and builds the coaxial one-port
 * setup dialog on top of the four-port coaxial dialog. OnePortCalObjCollection makes one
 * OnePortCalObj for each port from TestPort1 up to a given last port. Each object keeps that
 * port's connector ids, connector sex, load choice and the controls that show them.
 * OnePortCoaxialDlg hides the four-port thru and direction parts, moves the port boxes onto the
 * scrolling panel and adds a sliding/broadband radio pair to each box. Radio changes write the
 * load type into the port's object, updateThisForm copies it back into the radios, and
 * updateMTVariables keeps the calibrator's port selection across the base update.
 */
using System.Windows.Forms;

namespace SolriFen.TablesDialogsComponents.Dialogs {
    internal class OnePortCalObjCollection : IOnePortCalObjCollection {
        public OnePortCalObjCollection( AC_MiddleTierPublic.MTEnum.PortNumberEnum maxPort ) {
            coll = null;
            coll = new System.Collections.Generic.List <IOnePortCalObj>();
            // Builds one entry per port in ascending enum order, TestPort1 first. If maxPort is
            // below TestPort1 the loop runs zero times and the collection stays empty.
            for ( AC_MiddleTierPublic.MTEnum.PortNumberEnum p = AC_MiddleTierPublic.MTEnum.PortNumberEnum.TestPort1; p <= maxPort; p++ ) {
                IOnePortCalObj portCalObj = new OnePortCalObj( p );
                coll.Add( portCalObj );
            }
        }

        private System.Collections.Generic.List <IOnePortCalObj> coll;

        public int Count {
            get {
                return coll.Count;
            }
        }

        /// <summary>
        /// The port's numeric enum value is the list position, so a key finds the object built for
        /// it only when TestPort1 is 0 and the later ports count up by one. A value past the last
        /// entry throws ArgumentOutOfRangeException from the list.
        /// </summary>
        public IOnePortCalObj this [ AC_MiddleTierPublic.MTEnum.PortNumberEnum key ] {
            get {
                return coll [ (int) key ];
            }
            set {
                coll [ (int) key ] = value;
            }
        }

        public System.Collections.Generic.IEnumerator <IOnePortCalObj> GetEnumerator() {
            return coll.GetEnumerator();
        }
    }

    /// <summary>
    /// Settings holder for one test port, where every property just reads or writes its field. It
    /// starts with an SMA SOLX connector, neutral sex and broadband load selection, and it holds no
    /// controls until they are attached.
    /// </summary>
    internal class OnePortCalObj : IOnePortCalObj, IRFCalObj {
        protected AC_MiddleTierPublic.PostProcessing.Calibration.CalKitConst.SSSTConnectorId sSSTId;
        protected AC_MiddleTierPublic.PostProcessing.Calibration.CalKitConst.SOLXConnectorId sOLXId = AC_MiddleTierPublic.PostProcessing.Calibration.CalKitConst.SOLXConnectorId.SMA;
        protected AC_MiddleTierPublic.PostProcessing.Calibration.CalKitConst.SSLTConnectorId sSLTId;
        protected AC_MiddleTierPublic.MTEnum.ConnectorSex connectorSex = AC_MiddleTierPublic.MTEnum.ConnectorSex.Neutral;
        protected AC_MiddleTierPublic.MTEnum.PortNumberEnum portSelection;
        private ComboBox stdSel = null;
        private CheckBox testPortCheckBox = null;
        private AC_MiddleTierPublic.MTEnum.LoadSelection loadSelection = AC_MiddleTierPublic.MTEnum.LoadSelection.Broadband;
        private AC_MiddleTierPublic.MTEnum.LoadType loadType;
        private GroupBox gr = null;

        public OnePortCalObj( AC_MiddleTierPublic.MTEnum.PortNumberEnum p, ComboBox stdSelection ) {
            PortSelection = p;
            StandardSel = stdSelection;
        }

        public OnePortCalObj( AC_MiddleTierPublic.MTEnum.PortNumberEnum p ) {
            PortSelection = p;
        }

        public AC_MiddleTierPublic.PostProcessing.Calibration.CalKitConst.SOLXConnectorId SOLXId {
            get {
                return sOLXId;
            }
            set {
                sOLXId = value;
            }
        }

        public AC_MiddleTierPublic.PostProcessing.Calibration.CalKitConst.SSLTConnectorId SSLTId {
            get {
                return sSLTId;
            }
            set {
                sSLTId = value;
            }
        }

        public AC_MiddleTierPublic.PostProcessing.Calibration.CalKitConst.SSSTConnectorId SSSTId {
            get {
                return sSSTId;
            }
            set {
                sSSTId = value;
            }
        }

        public AC_MiddleTierPublic.MTEnum.ConnectorSex ConnectorSex {
            get {
                return connectorSex;
            }
            set {
                connectorSex = value;
            }
        }

        public AC_MiddleTierPublic.MTEnum.PortNumberEnum PortSelection {
            get {
                return portSelection;
            }
            set {
                portSelection = value;
            }
        }

        public ComboBox StandardSel {
            get {
                return stdSel;
            }
            set {
                stdSel = value;
            }
        }

        public CheckBox TestPortCheckBox {
            get {
                return testPortCheckBox;
            }
            set {
                testPortCheckBox = value;
            }
        }

        /// <summary>
        /// Any port not named in the switch also gets the Test Port 1 text. Each text ends with a
        /// space, e.g. TestPort3 gives "Test Port 3 ".
        /// </summary>
        public string Label {
            get {
                string label = "Test Port 1 ";
                switch ( PortSelection ) {
                    case AC_MiddleTierPublic.MTEnum.PortNumberEnum.TestPort1:
                        label = "Test Port 1 ";
                        break;
                    case AC_MiddleTierPublic.MTEnum.PortNumberEnum.TestPort2:
                        label = "Test Port 2 ";
                        break;
                    case AC_MiddleTierPublic.MTEnum.PortNumberEnum.TestPort3:
                        label = "Test Port 3 ";
                        break;
                    case AC_MiddleTierPublic.MTEnum.PortNumberEnum.TestPort4:
                        label = "Test Port 4 ";
                        break;
                }
                return label;
            }
        }

        public AC_MiddleTierPublic.MTEnum.LoadType LoadType {
            get {
                return loadType;
            }
            set {
                loadType = value;
            }
        }

        public AC_MiddleTierPublic.MTEnum.LoadSelection LoadSelection {
            get {
                return loadSelection;
            }
            set {
                loadSelection = value;
            }
        }

        public GroupBox TestPortGroupBox {
            get {
                return gr;
            }
            set {
                gr = value;
            }
        }

        /// <summary>
        /// The three overloads always attach the standard selector, plus the check box, the group
        /// box or both; a control that is not passed keeps its earlier value.
        /// </summary>
        public void SetComboBoxObj( ComboBox stdSelection, CheckBox ch ) {
            StandardSel = stdSelection;
            TestPortCheckBox = ch;
        }

        public void SetComboBoxObj( ComboBox stdSelection, GroupBox gr ) {
            stdSel = stdSelection;
            TestPortGroupBox = gr;
        }

        public void SetComboBoxObj( ComboBox stdSelection, CheckBox ch, GroupBox gr ) {
            StandardSel = stdSelection;
            TestPortCheckBox = ch;
            TestPortGroupBox = gr;
        }
    }
}

namespace SolriFen.TablesDialogsComponents.Dialogs {
    using System;
    using AC_MiddleTierPublic;

    /// <summary>
    /// Full one-port calibration setup (coaxial), the base of the microstrip, SSST and broadband
    /// variants: the port, standard and connector layout FourPortCalCoaxial builds for up to four
    /// test ports, without its thru and direction part, and with a load type (sliding or broadband)
    /// for each port, kept in that port's object.
    /// </summary>
    public class OnePortCoaxialDlg : FourPortCalCoaxial {
        protected Panel p1SelectLoadTypePanel;
        protected Panel p2SelectLoadTypePanel;
        protected Panel p3LoadTypePanel;
        protected Panel p4LoadTypePanel;
        private readonly RadioButton[] slidingLoadSels = new RadioButton[4];
        private readonly RadioButton[] bbLoadSels = new RadioButton[4];
        /// <summary>
        /// Maps loop index 0 to 3 onto Port1 to Port4, the keys used with CollObj, so all four
        /// ports are read from CollObj.
        /// </summary>
        private static readonly MTEnum.PortNumberEnum[] ports =
            { MTEnum.PortNumberEnum.Port1, MTEnum.PortNumberEnum.Port2, MTEnum.PortNumberEnum.Port3, MTEnum.PortNumberEnum.Port4 };

        public OnePortCoaxialDlg()
            : base() {
            // A one-port calibration measures no thru.
            selectDirGrpBox.Visible = false;
            calALoadTypeGrpBox.Visible = false;
            // The one-port layouts (the microstrip, SSST and broadband variants) order and place the
            // note and the port boxes on the scrolling panel itself: they move there, where they stood.
            foreach (Control c in new Control[] { generalNote, port1GroupBox, port2GroupBox, port3GroupBox, port4GroupBox }) {
                // Adds the old container's offset to turn a position inside that container into
                // one on the scrolling panel. For example, a box at (10, 20) in a container at
                // (24, 60) lands at (34, 80). This must run before Controls.Add, which changes
                // c.Parent, and it holds only when that container sits directly on
                // scrollablePanel.
                c.Location = new System.Drawing.Point(c.Left + c.Parent.Left, c.Top + c.Parent.Top);
                scrollablePanel.Controls.Add(c);
            }
            testPortGroupBox.Visible = false;
            GroupBox[] boxes = { port1GroupBox, port2GroupBox, port3GroupBox, port4GroupBox };
            Panel[] panels = new Panel[4];
            for (int i = 0; i < 4; i++) {
                panels[i] = new Panel();
                // Places the panel 26 pixels above the box's current bottom, and the box then
                // grows by 24. For example, a 96-high box gets the panel at y 70 and becomes 120
                // high, which leaves room for the 22-high panel.
                panels[i].Location = new System.Drawing.Point(8, boxes[i].Height - 26);
                panels[i].Size = new System.Drawing.Size(300, 22);
                slidingLoadSels[i] = new RadioButton();
                slidingLoadSels[i].AutoSize = true;
                slidingLoadSels[i].Location = new System.Drawing.Point(0, 2);
                slidingLoadSels[i].Text = "Sliding Load";
                bbLoadSels[i] = new RadioButton();
                bbLoadSels[i].AutoSize = true;
                bbLoadSels[i].Location = new System.Drawing.Point(120, 2);
                bbLoadSels[i].Text = "Broadband Load";
                bbLoadSels[i].Checked = true;
                int port = i;
                // Only the sliding button is wired, because both buttons share one panel: checking
                // either one flips the sliding button and raises its CheckedChanged. The copy in
                // port gives each handler its own index; the loop's i is one shared variable and
                // would read 4 in every handler.
                slidingLoadSels[i].CheckedChanged += delegate { loadTypeChanged(port); };
                panels[i].Controls.Add(slidingLoadSels[i]);
                panels[i].Controls.Add(bbLoadSels[i]);
                boxes[i].Height += 24;
                boxes[i].Controls.Add(panels[i]);
            }
            // Keeps the panels under the field names that the variants' designer code uses, since
            // that code runs after this constructor.
            p1SelectLoadTypePanel = panels[0];
            p2SelectLoadTypePanel = panels[1];
            p3LoadTypePanel = panels[2];
            p4LoadTypePanel = panels[3];
        }

        /// <summary>
        /// The second port's group box, under the name the variants' layouts use.
        /// </summary>
        protected GroupBox port2GroupBox1 {
            get { return port2GroupBox; }
        }

        /// <summary>
        /// The broadband load panels of ports 2 and 4, under the names the variants' layouts use.
        /// </summary>
        protected Panel p2BBLoadPanel {
            get { return p2SelectBBLoadPanel; }
        }

        protected Panel p4BBLoadPanel {
            get { return p4SelectBBLoadPanel; }
        }

        protected override void updateThisForm() {
            base.updateThisForm();
            this.Text = "Full One Port Cal" + NameOfDialog();
            // Sets both buttons of each port from its stored load type, and any type other than
            // SlidingLoad shows as broadband. A change made here raises loadTypeChanged, which
            // stores SlidingLoad or Broadband to match the buttons.
            for (int i = 0; i < 4; i++) {
                bool sliding = CollObj[ports[i]].LoadType == MTEnum.LoadType.SlidingLoad;
                slidingLoadSels[i].Checked = sliding;
                bbLoadSels[i].Checked = !sliding;
            }
        }

        /// <summary>
        /// The one-port setup keeps the port the one-port menu selected: the base's full n-port
        /// selection (1,2,3,4) is the four-port setup's.
        /// </summary>
        protected override void updateMTVariables() {
            // Read before the base call, which overwrites the calibrator's port selection, and put
            // back after it.
            MTEnum.CalPort port = MTCalibrator.PortSelection;
            base.updateMTVariables();
            MTCalibrator.PortSelection = port;
        }

        private void loadTypeChanged(int port) {
            // A checked sliding button gives SlidingLoad, otherwise Broadband. Changes to either
            // button arrive here through the sliding button's CheckedChanged.
            CollObj[ports[port]].LoadType = slidingLoadSels[port].Checked ? MTEnum.LoadType.SlidingLoad : MTEnum.LoadType.Broadband;
        }
    }
}
