/*
 * A user control that draws a fixed outline diagram on one inner panel: an outer hexagon, two
 * nested quadrilaterals, a circled slash at each side, a central rectangle, and coloured test-set
 * outlines joined by a line. All drawing happens in the panel's Paint handler using hard-coded
 * pixel coordinates that fit the 798 by 215 panel, so the drawing does not scale when the control
 * is resized.
 */
namespace SolriFen.TablesDialogsComponents.Dialogs
{
    using System.Drawing;
    using System.Windows.Forms;
    using System.ComponentModel;
    
    public class ConnectorLayout : UserControl
    {
        #region Methods
        #region Constructors
        
        public ConnectorLayout()
        {
            InitializeComponent();
        }
        #endregion
        #region Event handlers
        
        private void connectorPanel_Paint(object sender, PaintEventArgs e)
        {
            // One pen is reused for every shape, with its width, colour and dash style changed
            // between shapes; each shape inherits the settings left by earlier steps, so
            // reordering the steps changes how shapes look.
            Pen myPen = new Pen(Color.DarkBlue, 2);
            Graphics graph = e.Graphics;
            
            //hexagon
            Point[] hexPountsOut = { new Point(40, 5), new Point(752, 5),
                                  new Point(787, 105), new Point(752, 205),
                                  new Point(40, 205), new Point(5,105)};
            // The hexagon spans x 5 to 787 and y 5 to 205, with its side points at mid-height y
            // 105.
            graph.DrawPolygon(myPen, hexPountsOut);
            myPen.Width = 1;
            // another and two circles
            Point[] inPolyOutLine = { new Point(60, 15), new Point(732, 15),
                                      new Point(718, 195), new Point(75, 195)};
            Point[] inPolyInnerLine = { new Point(65, 20), new Point(727, 20),
                                      new Point(713, 190), new Point(80, 190)};
            graph.DrawPolygon(myPen, inPolyOutLine);
            graph.DrawPolygon(myPen, inPolyInnerLine);
            // A 20-pixel circle at each end of the hexagon, each crossed by a diagonal line
            // running from lower left to upper right.
            graph.DrawEllipse(myPen, 15, 95, 20, 20);
            graph.DrawLine(myPen, 17, 112, 32, 97);
            graph.DrawEllipse(myPen, 757, 95, 20, 20);
            graph.DrawLine(myPen, 759, 112, 774, 97);
            //another
            graph.DrawRectangle(myPen, 90, 50, 612, 110);
            // test set lines.
            myPen.Width = 3;
            //middle
            Point[] testSetPointsIn = { new Point(329, 140), new Point(592, 140),
                                      new Point(592, 180), new Point(329, 180)};
            myPen.Color = Color.BlueViolet;
            graph.DrawPolygon(myPen, testSetPointsIn);
            //left
            Point[] testSetPointsL = { new Point(133, 33), new Point(560, 33),
                                      new Point(560, 72), new Point(133, 72)};
            Point[] testSetPointsR = { new Point(595, 140), new Point(692, 140),
                                      new Point(692, 180), new Point(595, 180)};
            myPen.Color = Color.Teal;
            // This dash style also applies to the final connecting line, because the pen is not
            // reset.
            myPen.DashStyle = System.Drawing.Drawing2D.DashStyle.Dash;
            graph.DrawPolygon(myPen, testSetPointsL);
            graph.DrawPolygon(myPen, testSetPointsR);
            //lines
            graph.DrawLine(myPen, 630, 140, 528, 72);
            // The pen is created in this handler on every paint, so it is disposed here.
            myPen.Dispose();
            graph.Dispose();
        }
        #endregion Event handlers
        #region Non-Public Methods
        
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        
        private void InitializeComponent()
        {
            this.connectorPanel = new System.Windows.Forms.Panel();
            this.SuspendLayout();
            this.connectorPanel.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.connectorPanel.Location = new System.Drawing.Point(3, 3);
            this.connectorPanel.Name = "connectorPanel";
            this.connectorPanel.Size = new System.Drawing.Size(798, 215);
            this.connectorPanel.TabIndex = 0;
            this.connectorPanel.Paint += new System.Windows.Forms.PaintEventHandler(this.connectorPanel_Paint);
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.connectorPanel);
            this.Name = "ConnectorLayout";
            this.Size = new System.Drawing.Size(800, 220);
            this.ResumeLayout(false);
        }
        #endregion
        #endregion
        #region Private data
        #region Private members
        
        /// <summary>
        /// Public, so code outside the control can reach the drawing panel directly.
        /// </summary>
        public System.Windows.Forms.Panel connectorPanel;
        
        private System.ComponentModel.IContainer components = null;
        #endregion
        #endregion
    }
}
