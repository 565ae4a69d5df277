/*
 * A modal editor for twelve polynomial load terms: orders 0 to 3 for length, inductance and
 * capacitance. The constructors that take a model write the zero-order values as given and scale
 * the model's higher-order values by powers of ten, so each box holds a short number in the unit
 * shown on its label. Those box values are then copied into the public properties. OK copies the
 * boxes into the properties again and closes; Cancel closes without copying. The caller reads the
 * properties after the dialog closes, and they hold the scaled display values, not the model's raw
 * values.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using SolriFen.TablesDialogsComponents.Dialog_Items;
using AC_MiddleTierPublic.PostProcessing.Calibration;

namespace SolriFen.TablesDialogsComponents.Dialogs.Utilities
{
    /// <summary>
    /// Summary description for PolynomialLoadTerms.
    /// </summary>
    public class PolynomialLoadTerms : System.Windows.Forms.Form
    {
        /// <summary>
        /// Designer-created controls: a NumericTextBox and a Label for each coefficient, grouped by
        /// quantity, plus the OK and Cancel buttons.
        /// </summary>
        private System.Windows.Forms.GroupBox outerGrpBox;
        private System.Windows.Forms.PictureBox broadbandLoad1ModelPic;
        private System.Windows.Forms.GroupBox capacitanceGrpBox;
        private System.Windows.Forms.GroupBox inductanceGrpBox;
        private System.Windows.Forms.GroupBox lengthGrpBox;
        private NumericTextBox length2PE;
        private System.Windows.Forms.Label length2LO;
        private NumericTextBox length1PE;
        private System.Windows.Forms.Label length1LO;
        private NumericTextBox length0PE;
        private System.Windows.Forms.Label length0LO;
        private NumericTextBox length3PE;
        private System.Windows.Forms.Label length3LO;
        private NumericTextBox inductance2PE;
        private System.Windows.Forms.Label inductance2LO;
        private NumericTextBox inductance1PE;
        private System.Windows.Forms.Label inductance1LO;
        private NumericTextBox inductance0PE;
        private System.Windows.Forms.Label inductance0LO;
        private NumericTextBox inductance3PE;
        private System.Windows.Forms.Label inductance3LO;
        private NumericTextBox cap3PE;
        private NumericTextBox cap2PE;
        private NumericTextBox cap1PE;
        private NumericTextBox cap0PE;
        private System.Windows.Forms.Label cap3LO;
        private System.Windows.Forms.Label cap2LO;
        private System.Windows.Forms.Label cap1LO;
        private System.Windows.Forms.Label cap0LO;
        private System.Windows.Forms.Button cancelButton;
        private System.Windows.Forms.Button applyButton;

        /// <summary>
        /// Each property has an internal setter, so outside this assembly the values can only be
        /// changed by using the dialog.
        /// </summary>
        public double Capacitance0 
        { 
            get{return cap0;} 
            internal set{cap0=value;}
        }

        public double Capacitance1 
        { 
            get{return cap1;} 
            internal set{cap1=value;}
        }

        public double Capacitance2 
        { 
            get{return cap2;} 
            internal set{cap2=value;}
        }

        public double Capacitance3 
        { 
            get{return cap3;} 
            internal set{cap3=value;}
        }

        public double Inductance0 
        { 
            get{return inductance0;} 
            internal set{inductance0=value;}
        }

        public double Inductance1 
        { 
            get{return inductance1;} 
            internal set{inductance1=value;}
        }

        public double Inductance2 
        { 
            get{return inductance2;} 
            internal set{inductance2=value;}
        }

        public double Inductance3 
        { 
            get{return inductance3;} 
            internal set{inductance3=value;}
        }

        public double Length0
        { 
            get{return length0;} 
            internal set{length0=value;}
        }

        public double Length1 
        { 
            get{return length1;} 
            internal set{length1=value;}
        }

        public double Length2 
        { 
            get{return length2;} 
            internal set{length2=value;}
        }

        public double Length3 
        { 
            get{return length3;} 
            internal set{length3=value;}
        }

        /// <summary>
        /// The backing fields start at 0.0, and the parameterless constructor leaves them there
        /// until OK is pressed.
        /// </summary>
        double cap0 = 0.0;
        double cap1 = 0.0;
        double cap2 = 0.0;
        double cap3 = 0.0;

        double inductance0 = 0.0;
        double inductance1 = 0.0;
        double inductance2 = 0.0;
        double inductance3 = 0.0;

        double length0 = 0.0;
        double length1 = 0.0;
        double length2 = 0.0;
        double length3 = 0.0;

        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Builds the controls but fills no boxes, so every box starts empty.
        /// </summary>
        public PolynomialLoadTerms()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Length0, c0 and i0 are written to their boxes unscaled, so the caller must already give
        /// them in the units on the zero-order labels.
        /// </summary>
        public PolynomialLoadTerms(ILoadModel loadModel, double length0, double c0, double i0)
        {
            InitializeComponent();          
            length0PE.Text = length0.ToString();      
            inductance0PE.Text = i0.ToString();            
            cap0PE.Text = c0.ToString();

            // Each factor matches its label's exponent, for example Length1 = 2.5e-12 times 1e12
            // gives the text "2.5" under "l1 (e-12)". Inductance uses 1e24, 1e33 and 1e42, and
            // capacitance uses 1e27, 1e36 and 1e45.
            length1PE.Text = Convert.ToString(loadModel.Length1*1e12);
            length2PE.Text = Convert.ToString(loadModel.Length2*1e21);
            length3PE.Text = Convert.ToString(loadModel.Length3 * 1e30);

            inductance1PE.Text = Convert.ToString(loadModel.Inductance1 * 1e24);
            inductance2PE.Text = Convert.ToString(loadModel.Inductance2 * 1e33);
            inductance3PE.Text = Convert.ToString(loadModel.Inductance3 * 1e42);

            cap1PE.Text = Convert.ToString(loadModel.Capacitance1 * 1e27);
            cap2PE.Text = Convert.ToString(loadModel.Capacitance2 * 1e36);
            cap3PE.Text = Convert.ToString(loadModel.Capacitance3 * 1e45);

            // The properties are filled from the boxes here, so closing with Cancel still leaves
            // the initial scaled values in them rather than zeros.
            Capacitance0 = cap0PE.Value;
            Capacitance1 = cap1PE.Value;
            Capacitance2 = cap2PE.Value;
            Capacitance3 = cap3PE.Value;

            Length0 = length0PE.Value;
            Length1 = length1PE.Value;
            Length2 = length2PE.Value;
            Length3 = length3PE.Value;

            Inductance0 = inductance0PE.Value;
            Inductance1 = inductance1PE.Value;
            Inductance2 = inductance2PE.Value;
            Inductance3 = inductance3PE.Value;

        }

        /// <summary>
        /// Does the same work as the ILoadModel overload, but reads from an IPolyload. Any change
        /// to the scaling or the order of steps must be made in both constructors.
        /// </summary>
        public PolynomialLoadTerms(IPolyload  loadModel, double length0, double c0, double i0)
        {
            InitializeComponent();
            length0PE.Text = length0.ToString();
            inductance0PE.Text = i0.ToString();
            cap0PE.Text = c0.ToString();

            length1PE.Text = Convert.ToString(loadModel.Length1 * 1e12);
            length2PE.Text = Convert.ToString(loadModel.Length2 * 1e21);
            length3PE.Text = Convert.ToString(loadModel.Length3 * 1e30);

            inductance1PE.Text = Convert.ToString(loadModel.Inductance1 * 1e24);
            inductance2PE.Text = Convert.ToString(loadModel.Inductance2 * 1e33);
            inductance3PE.Text = Convert.ToString(loadModel.Inductance3 * 1e42);

            cap1PE.Text = Convert.ToString(loadModel.Capacitance1 * 1e27);
            cap2PE.Text = Convert.ToString(loadModel.Capacitance2 * 1e36);
            cap3PE.Text = Convert.ToString(loadModel.Capacitance3 * 1e45);

            Capacitance0 = cap0PE.Value;
            Capacitance1 = cap1PE.Value;
            Capacitance2 = cap2PE.Value;
            Capacitance3 = cap3PE.Value;

            Length0 = length0PE.Value;
            Length1 = length1PE.Value;
            Length2 = length2PE.Value;
            Length3 = length3PE.Value;

            Inductance0 = inductance0PE.Value;
            Inductance1 = inductance1PE.Value;
            Inductance2 = inductance2PE.Value;
            Inductance3 = inductance3PE.Value;
        }

        /// <summary>
        /// Reads every box, including boxes the user did not touch, so the properties always show
        /// the whole form as it was when OK was pressed.
        /// </summary>
        private void applyButton_Click(object sender, System.EventArgs e)
        {
            Capacitance0 = cap0PE.Value;
            Capacitance1 = cap1PE.Value;
            Capacitance2 = cap2PE.Value;
            Capacitance3 = cap3PE.Value;

            Length0 = length0PE.Value;
            Length1 = length1PE.Value;
            Length2 = length2PE.Value;
            Length3 = length3PE.Value;

            Inductance0 = inductance0PE.Value;
            Inductance1 = inductance1PE.Value;
            Inductance2 = inductance2PE.Value;
            Inductance3 = inductance3PE.Value;

            Close();
        }

        /// <summary>
        /// Closes without reading the boxes, so the properties keep whatever values they were last
        /// given by a constructor or by an earlier OK.
        /// </summary>
        private void cancelButton_Click(object sender, System.EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// Releases the designer component container, if one was created, before the base form
        /// disposes its controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Places the model picture on the left and the length, inductance and capacitance groups
        /// stacked on the right. Every box accepts values from -1e10 to 1e10 and up to nine typed
        /// characters. Only the Cancel button has a DialogResult set, and both buttons are wired to
        /// their Click handlers here.
        /// </summary>
        private void InitializeComponent()
        {
            this.outerGrpBox = new System.Windows.Forms.GroupBox();
            this.capacitanceGrpBox = new System.Windows.Forms.GroupBox();
            this.cap3PE = new NumericTextBox();
            this.cap2PE = new NumericTextBox();
            this.cap1PE = new NumericTextBox();
            this.cap0PE = new NumericTextBox();
            this.cap3LO = new System.Windows.Forms.Label();
            this.cap2LO = new System.Windows.Forms.Label();
            this.cap1LO = new System.Windows.Forms.Label();
            this.cap0LO = new System.Windows.Forms.Label();
            this.inductanceGrpBox = new System.Windows.Forms.GroupBox();
            this.inductance3PE = new NumericTextBox();
            this.inductance3LO = new System.Windows.Forms.Label();
            this.inductance2PE = new NumericTextBox();
            this.inductance2LO = new System.Windows.Forms.Label();
            this.inductance1PE = new NumericTextBox();
            this.inductance1LO = new System.Windows.Forms.Label();
            this.inductance0PE = new NumericTextBox();
            this.inductance0LO = new System.Windows.Forms.Label();
            this.lengthGrpBox = new System.Windows.Forms.GroupBox();
            this.length3PE = new NumericTextBox();
            this.length3LO = new System.Windows.Forms.Label();
            this.length2PE = new NumericTextBox();
            this.length2LO = new System.Windows.Forms.Label();
            this.length1PE = new NumericTextBox();
            this.length1LO = new System.Windows.Forms.Label();
            this.length0PE = new NumericTextBox();
            this.length0LO = new System.Windows.Forms.Label();
            this.broadbandLoad1ModelPic = new System.Windows.Forms.PictureBox();
            this.cancelButton = new System.Windows.Forms.Button();
            this.applyButton = new System.Windows.Forms.Button();
            this.outerGrpBox.SuspendLayout();
            this.capacitanceGrpBox.SuspendLayout();
            this.inductanceGrpBox.SuspendLayout();
            this.lengthGrpBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.broadbandLoad1ModelPic)).BeginInit();
            this.SuspendLayout();
            // 
            // outerGrpBox
            // 
            this.outerGrpBox.Controls.Add(this.capacitanceGrpBox);
            this.outerGrpBox.Controls.Add(this.inductanceGrpBox);
            this.outerGrpBox.Controls.Add(this.lengthGrpBox);
            this.outerGrpBox.Controls.Add(this.broadbandLoad1ModelPic);
            this.outerGrpBox.Location = new System.Drawing.Point(12, 13);
            this.outerGrpBox.Name = "outerGrpBox";
            this.outerGrpBox.Size = new System.Drawing.Size(536, 243);
            this.outerGrpBox.TabIndex = 0;
            this.outerGrpBox.TabStop = false;
            this.outerGrpBox.Text = "Polynomial Terms";
            // 
            // capacitanceGrpBox
            // 
            this.capacitanceGrpBox.Controls.Add(this.cap3PE);
            this.capacitanceGrpBox.Controls.Add(this.cap2PE);
            this.capacitanceGrpBox.Controls.Add(this.cap1PE);
            this.capacitanceGrpBox.Controls.Add(this.cap0PE);
            this.capacitanceGrpBox.Controls.Add(this.cap3LO);
            this.capacitanceGrpBox.Controls.Add(this.cap2LO);
            this.capacitanceGrpBox.Controls.Add(this.cap1LO);
            this.capacitanceGrpBox.Controls.Add(this.cap0LO);
            this.capacitanceGrpBox.Location = new System.Drawing.Point(242, 174);
            this.capacitanceGrpBox.Name = "capacitanceGrpBox";
            this.capacitanceGrpBox.Size = new System.Drawing.Size(288, 63);
            this.capacitanceGrpBox.TabIndex = 26;
            this.capacitanceGrpBox.TabStop = false;
            this.capacitanceGrpBox.Text = "Capacitance Terms";
            // 
            // cap3PE
            // 
            this.cap3PE.AllowSpace = false;
            this.cap3PE.Location = new System.Drawing.Point(208, 32);
            this.cap3PE.Maximum = 1E+10;
            this.cap3PE.MaxLength = 9;
            this.cap3PE.Minimum = -1E+10;
            this.cap3PE.Name = "cap3PE";
            this.cap3PE.Size = new System.Drawing.Size(60, 20);
            this.cap3PE.TabIndex = 14;
            this.cap3PE.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.cap3PE.ZeroNotAllowed = false;
            // 
            // cap2PE
            // 
            this.cap2PE.AllowSpace = false;
            this.cap2PE.Location = new System.Drawing.Point(142, 32);
            this.cap2PE.Maximum = 1E+10;
            this.cap2PE.MaxLength = 9;
            this.cap2PE.Minimum = -1E+10;
            this.cap2PE.Name = "cap2PE";
            this.cap2PE.Size = new System.Drawing.Size(60, 20);
            this.cap2PE.TabIndex = 13;
            this.cap2PE.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.cap2PE.ZeroNotAllowed = false;
            // 
            // cap1PE
            // 
            this.cap1PE.AllowSpace = false;
            this.cap1PE.Location = new System.Drawing.Point(73, 31);
            this.cap1PE.Maximum = 1E+10;
            this.cap1PE.MaxLength = 9;
            this.cap1PE.Minimum = -1E+10;
            this.cap1PE.Name = "cap1PE";
            this.cap1PE.Size = new System.Drawing.Size(60, 20);
            this.cap1PE.TabIndex = 12;
            this.cap1PE.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.cap1PE.ZeroNotAllowed = false;
            // 
            // cap0PE
            // 
            this.cap0PE.AllowSpace = false;
            this.cap0PE.Location = new System.Drawing.Point(8, 32);
            this.cap0PE.Maximum = 1E+10;
            this.cap0PE.MaxLength = 9;
            this.cap0PE.Minimum = -1E+10;
            this.cap0PE.Name = "cap0PE";
            this.cap0PE.Size = new System.Drawing.Size(60, 20);
            this.cap0PE.TabIndex = 11;
            this.cap0PE.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.cap0PE.ZeroNotAllowed = false;
            // 
            // cap3LO
            // 
            this.cap3LO.AutoSize = true;
            this.cap3LO.Location = new System.Drawing.Point(205, 16);
            this.cap3LO.Name = "cap3LO";
            this.cap3LO.Size = new System.Drawing.Size(50, 13);
            this.cap3LO.TabIndex = 8;
            this.cap3LO.Text = "C3 (e-45)";
            // 
            // cap2LO
            // 
            this.cap2LO.AutoSize = true;
            this.cap2LO.Location = new System.Drawing.Point(139, 16);
            this.cap2LO.Name = "cap2LO";
            this.cap2LO.Size = new System.Drawing.Size(50, 13);
            this.cap2LO.TabIndex = 7;
            this.cap2LO.Text = "C2 (e-36)";
            // 
            // cap1LO
            // 
            this.cap1LO.AutoSize = true;
            this.cap1LO.Location = new System.Drawing.Point(75, 15);
            this.cap1LO.Name = "cap1LO";
            this.cap1LO.Size = new System.Drawing.Size(50, 13);
            this.cap1LO.TabIndex = 10;
            this.cap1LO.Text = "C1 (e-27)";
            // 
            // cap0LO
            // 
            this.cap0LO.AutoSize = true;
            this.cap0LO.Location = new System.Drawing.Point(5, 15);
            this.cap0LO.Name = "cap0LO";
            this.cap0LO.Size = new System.Drawing.Size(50, 13);
            this.cap0LO.TabIndex = 9;
            this.cap0LO.Text = "C0 (e-15)";
            // 
            // inductanceGrpBox
            // 
            this.inductanceGrpBox.Controls.Add(this.inductance3PE);
            this.inductanceGrpBox.Controls.Add(this.inductance3LO);
            this.inductanceGrpBox.Controls.Add(this.inductance2PE);
            this.inductanceGrpBox.Controls.Add(this.inductance2LO);
            this.inductanceGrpBox.Controls.Add(this.inductance1PE);
            this.inductanceGrpBox.Controls.Add(this.inductance1LO);
            this.inductanceGrpBox.Controls.Add(this.inductance0PE);
            this.inductanceGrpBox.Controls.Add(this.inductance0LO);
            this.inductanceGrpBox.Location = new System.Drawing.Point(242, 103);
            this.inductanceGrpBox.Name = "inductanceGrpBox";
            this.inductanceGrpBox.Size = new System.Drawing.Size(288, 60);
            this.inductanceGrpBox.TabIndex = 25;
            this.inductanceGrpBox.TabStop = false;
            this.inductanceGrpBox.Text = "Inductance Terms";
            // 
            // inductance3PE
            // 
            this.inductance3PE.AllowSpace = false;
            this.inductance3PE.Location = new System.Drawing.Point(209, 32);
            this.inductance3PE.Maximum = 1E+10;
            this.inductance3PE.MaxLength = 9;
            this.inductance3PE.Minimum = -1E+10;
            this.inductance3PE.Name = "inductance3PE";
            this.inductance3PE.Size = new System.Drawing.Size(60, 20);
            this.inductance3PE.TabIndex = 14;
            this.inductance3PE.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.inductance3PE.ZeroNotAllowed = false;
            // 
            // inductance3LO
            // 
            this.inductance3LO.AutoSize = true;
            this.inductance3LO.Location = new System.Drawing.Point(206, 16);
            this.inductance3LO.Name = "inductance3LO";
            this.inductance3LO.Size = new System.Drawing.Size(49, 13);
            this.inductance3LO.TabIndex = 13;
            this.inductance3LO.Text = "L3 (e-42)";
            // 
            // inductance2PE
            // 
            this.inductance2PE.AllowSpace = false;
            this.inductance2PE.Location = new System.Drawing.Point(142, 32);
            this.inductance2PE.Maximum = 1E+10;
            this.inductance2PE.MaxLength = 9;
            this.inductance2PE.Minimum = -1E+10;
            this.inductance2PE.Name = "inductance2PE";
            this.inductance2PE.Size = new System.Drawing.Size(60, 20);
            this.inductance2PE.TabIndex = 12;
            this.inductance2PE.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.inductance2PE.ZeroNotAllowed = false;
            // 
            // inductance2LO
            // 
            this.inductance2LO.AutoSize = true;
            this.inductance2LO.Location = new System.Drawing.Point(139, 16);
            this.inductance2LO.Name = "inductance2LO";
            this.inductance2LO.Size = new System.Drawing.Size(49, 13);
            this.inductance2LO.TabIndex = 11;
            this.inductance2LO.Text = "L2 (e-33)";
            // 
            // inductance1PE
            // 
            this.inductance1PE.AllowSpace = false;
            this.inductance1PE.Location = new System.Drawing.Point(74, 32);
            this.inductance1PE.Maximum = 1E+10;
            this.inductance1PE.MaxLength = 9;
            this.inductance1PE.Minimum = -1E+10;
            this.inductance1PE.Name = "inductance1PE";
            this.inductance1PE.Size = new System.Drawing.Size(60, 20);
            this.inductance1PE.TabIndex = 10;
            this.inductance1PE.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.inductance1PE.ZeroNotAllowed = false;
            // 
            // inductance1LO
            // 
            this.inductance1LO.AutoSize = true;
            this.inductance1LO.Location = new System.Drawing.Point(71, 16);
            this.inductance1LO.Name = "inductance1LO";
            this.inductance1LO.Size = new System.Drawing.Size(49, 13);
            this.inductance1LO.TabIndex = 9;
            this.inductance1LO.Text = "L1 (e-24)";
            // 
            // inductance0PE
            // 
            this.inductance0PE.AllowSpace = false;
            this.inductance0PE.Location = new System.Drawing.Point(9, 32);
            this.inductance0PE.Maximum = 1E+10;
            this.inductance0PE.MaxLength = 9;
            this.inductance0PE.Minimum = -1E+10;
            this.inductance0PE.Name = "inductance0PE";
            this.inductance0PE.Size = new System.Drawing.Size(60, 20);
            this.inductance0PE.TabIndex = 8;
            this.inductance0PE.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.inductance0PE.ZeroNotAllowed = false;
            // 
            // inductance0LO
            // 
            this.inductance0LO.AutoSize = true;
            this.inductance0LO.Location = new System.Drawing.Point(6, 16);
            this.inductance0LO.Name = "inductance0LO";
            this.inductance0LO.Size = new System.Drawing.Size(49, 13);
            this.inductance0LO.TabIndex = 7;
            this.inductance0LO.Text = "L0 (e-12)";
            // 
            // lengthGrpBox
            // 
            this.lengthGrpBox.Controls.Add(this.length3PE);
            this.lengthGrpBox.Controls.Add(this.length3LO);
            this.lengthGrpBox.Controls.Add(this.length2PE);
            this.lengthGrpBox.Controls.Add(this.length2LO);
            this.lengthGrpBox.Controls.Add(this.length1PE);
            this.lengthGrpBox.Controls.Add(this.length1LO);
            this.lengthGrpBox.Controls.Add(this.length0PE);
            this.lengthGrpBox.Controls.Add(this.length0LO);
            this.lengthGrpBox.Location = new System.Drawing.Point(242, 28);
            this.lengthGrpBox.Name = "lengthGrpBox";
            this.lengthGrpBox.Size = new System.Drawing.Size(288, 61);
            this.lengthGrpBox.TabIndex = 24;
            this.lengthGrpBox.TabStop = false;
            this.lengthGrpBox.Text = "Length Terms";
            // 
            // length3PE
            // 
            this.length3PE.AllowSpace = false;
            this.length3PE.Location = new System.Drawing.Point(209, 35);
            this.length3PE.Maximum = 1E+10;
            this.length3PE.MaxLength = 9;
            this.length3PE.Minimum = -1E+10;
            this.length3PE.Name = "length3PE";
            this.length3PE.Size = new System.Drawing.Size(60, 20);
            this.length3PE.TabIndex = 46;
            this.length3PE.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.length3PE.ZeroNotAllowed = false;
            // 
            // length3LO
            // 
            this.length3LO.AutoSize = true;
            this.length3LO.Location = new System.Drawing.Point(206, 19);
            this.length3LO.Name = "length3LO";
            this.length3LO.Size = new System.Drawing.Size(45, 13);
            this.length3LO.TabIndex = 45;
            this.length3LO.Text = "l3 (e-30)";
            // 
            // length2PE
            // 
            this.length2PE.AllowSpace = false;
            this.length2PE.Location = new System.Drawing.Point(142, 35);
            this.length2PE.Maximum = 1E+10;
            this.length2PE.MaxLength = 9;
            this.length2PE.Minimum = -1E+10;
            this.length2PE.Name = "length2PE";
            this.length2PE.Size = new System.Drawing.Size(60, 20);
            this.length2PE.TabIndex = 44;
            this.length2PE.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.length2PE.ZeroNotAllowed = false;
            // 
            // length2LO
            // 
            this.length2LO.AutoSize = true;
            this.length2LO.Location = new System.Drawing.Point(139, 19);
            this.length2LO.Name = "length2LO";
            this.length2LO.Size = new System.Drawing.Size(45, 13);
            this.length2LO.TabIndex = 43;
            this.length2LO.Text = "l2 (e-21)";
            // 
            // length1PE
            // 
            this.length1PE.AllowSpace = false;
            this.length1PE.Location = new System.Drawing.Point(74, 35);
            this.length1PE.Maximum = 1E+10;
            this.length1PE.MaxLength = 9;
            this.length1PE.Minimum = -1E+10;
            this.length1PE.Name = "length1PE";
            this.length1PE.Size = new System.Drawing.Size(60, 20);
            this.length1PE.TabIndex = 42;
            this.length1PE.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.length1PE.ZeroNotAllowed = false;
            // 
            // length1LO
            // 
            this.length1LO.AutoSize = true;
            this.length1LO.Location = new System.Drawing.Point(71, 19);
            this.length1LO.Name = "length1LO";
            this.length1LO.Size = new System.Drawing.Size(45, 13);
            this.length1LO.TabIndex = 41;
            this.length1LO.Text = "l1 (e-12)";
            // 
            // length0PE
            // 
            this.length0PE.AllowSpace = false;
            this.length0PE.Location = new System.Drawing.Point(6, 35);
            this.length0PE.Maximum = 1E+10;
            this.length0PE.MaxLength = 9;
            this.length0PE.Minimum = -1E+10;
            this.length0PE.Name = "length0PE";
            this.length0PE.Size = new System.Drawing.Size(60, 20);
            this.length0PE.TabIndex = 40;
            this.length0PE.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.length0PE.ZeroNotAllowed = false;
            // 
            // length0LO
            // 
            this.length0LO.AutoSize = true;
            this.length0LO.Location = new System.Drawing.Point(6, 19);
            this.length0LO.Name = "length0LO";
            this.length0LO.Size = new System.Drawing.Size(39, 13);
            this.length0LO.TabIndex = 39;
            this.length0LO.Text = "l0 (e-3)";
            // 
            // broadbandLoad1ModelPic
            // 
            this.broadbandLoad1ModelPic.BackColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.broadbandLoad1ModelPic.Image = global::SolriFen.Properties.Resources.loadModel;
            this.broadbandLoad1ModelPic.Location = new System.Drawing.Point(6, 28);
            this.broadbandLoad1ModelPic.Name = "broadbandLoad1ModelPic";
            this.broadbandLoad1ModelPic.Size = new System.Drawing.Size(216, 127);
            this.broadbandLoad1ModelPic.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.broadbandLoad1ModelPic.TabIndex = 23;
            this.broadbandLoad1ModelPic.TabStop = false;
            // 
            // cancelButton
            // 
            this.cancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.cancelButton.Location = new System.Drawing.Point(267, 281);
            this.cancelButton.Name = "cancelButton";
            this.cancelButton.Size = new System.Drawing.Size(75, 23);
            this.cancelButton.TabIndex = 28;
            this.cancelButton.Text = "Cancel";
            this.cancelButton.UseVisualStyleBackColor = true;
            this.cancelButton.Click += new System.EventHandler(this.cancelButton_Click);
            // 
            // applyButton
            // 
            this.applyButton.Location = new System.Drawing.Point(159, 281);
            this.applyButton.Name = "applyButton";
            this.applyButton.Size = new System.Drawing.Size(75, 23);
            this.applyButton.TabIndex = 27;
            this.applyButton.Text = "OK";
            this.applyButton.UseVisualStyleBackColor = true;
            this.applyButton.Click += new System.EventHandler(this.applyButton_Click);
            // 
            // PolynomialLoadTerms
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(560, 329);
            this.Controls.Add(this.cancelButton);
            this.Controls.Add(this.outerGrpBox);
            this.Controls.Add(this.applyButton);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "PolynomialLoadTerms";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Edit Match Polynomial Terms ";
            this.outerGrpBox.ResumeLayout(false);
            this.capacitanceGrpBox.ResumeLayout(false);
            this.capacitanceGrpBox.PerformLayout();
            this.inductanceGrpBox.ResumeLayout(false);
            this.inductanceGrpBox.PerformLayout();
            this.lengthGrpBox.ResumeLayout(false);
            this.lengthGrpBox.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.broadbandLoad1ModelPic)).EndInit();
            this.ResumeLayout(false);

        }
    }
}
