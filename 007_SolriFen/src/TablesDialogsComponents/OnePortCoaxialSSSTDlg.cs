/*
 * Lays out the coaxial SSST one-port dialog: it moves and resizes the port boxes, cal kit controls
 * and buttons, sets the title, then hides the p1, p2 and p4 broadband load panels.
 */
using System.Windows.Forms;
using System.Drawing;
using SolriFen.TablesDialogsComponents.Dialogs;

namespace SolriFen.TablesDialogsComponents {
    public class OnePortCoaxialSSSTDlg : OnePortCoaxialDlg {
        public OnePortCoaxialSSSTDlg() {
            InitializeComponent();

            // Hidden here, after the layout, which only resizes these panels.
            p2SelectBBLoadPanel.Visible = false;
            p1SelectBBLoadPanel.Visible = false;
            p4BBLoadPanel.Visible = false;
            p2BBLoadPanel.Visible = false;
        }

        #region Component Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent() {
            ( (System.ComponentModel.ISupportInitialize) ( this.refImpedancePE ) ).BeginInit();
            this.port2GroupBox1.SuspendLayout();
            this.port1GroupBox.SuspendLayout();
            this.port3GroupBox.SuspendLayout();
            this.port4GroupBox.SuspendLayout();
            this.p2SelectLoadTypePanel.SuspendLayout();
            this.p1SelectLoadTypePanel.SuspendLayout();
            this.p3LoadTypePanel.SuspendLayout();
            this.p4LoadTypePanel.SuspendLayout();
            this.scrollablePanel.SuspendLayout();
            this.toolStripContainer.ContentPanel.SuspendLayout();
            this.toolStripContainer.SuspendLayout();
            this.SuspendLayout();
            // 
            // cancelButton
            // 
            this.cancelButton.Location = new System.Drawing.Point( 239 , 414 );
            // 
            // applyButton
            // 
            this.applyButton.Location = new System.Drawing.Point( 134 , 414 );
            // 
            // port2GroupBox1
            // 
            this.port2GroupBox1.Location = new System.Drawing.Point( 35 , 145 );
            this.port2GroupBox1.Size = new System.Drawing.Size( 373 , 80 );
            // 
            // port1GroupBox
            // 
            this.port1GroupBox.Size = new System.Drawing.Size( 373 , 84 );
            // 
            // port3GroupBox
            // 
            this.port3GroupBox.Location = new System.Drawing.Point( 34 , 231 );
            this.port3GroupBox.Size = new System.Drawing.Size( 373 , 79 );
            // 
            // port4GroupBox
            // 
            this.port4GroupBox.Location = new System.Drawing.Point( 34 , 314 );
            this.port4GroupBox.Size = new System.Drawing.Size( 373 , 82 );
            // 
            // generalNote
            // 
            this.generalNote.Location = new System.Drawing.Point( 32 , 399 );
            // 
            // p2SelectBBLoadPanel
            // 
            this.p2SelectBBLoadPanel.Size = new System.Drawing.Size( 247 , 27 );
            // 
            // p1SelectBBLoadPanel
            // 
            this.p1SelectBBLoadPanel.Size = new System.Drawing.Size( 247 , 32 );
            // 
            // p4BBLoadPanel
            // 
            this.p4BBLoadPanel.Size = new System.Drawing.Size( 243 , 29 );
            // 
            // p2BBLoadPanel
            // 
            this.p2BBLoadPanel.Size = new System.Drawing.Size( 243 , 29 );
            // 
            // LoadCalKitPort1
            // 
            this.LoadCalKitPort1.Location = new System.Drawing.Point( 266 , 37 );
            // 
            // LoadCalKitPort4
            // 
            this.LoadCalKitPort4.Location = new System.Drawing.Point( 265 , 37 );
            // 
            // LoadCalKitPort3
            // 
            this.LoadCalKitPort3.Location = new System.Drawing.Point( 263 , 34 );
            // 
            // LoadCalKitPort2
            // 
            this.LoadCalKitPort2.Location = new System.Drawing.Point( 267 , 35 );
            // 
            // scrollablePanel
            // 
            this.scrollablePanel.Size = new System.Drawing.Size( 451 , 446 );
            // 
            // toolStripContainer
            // 
            // 
            // toolStripContainer.ContentPanel
            // 
            this.toolStripContainer.ContentPanel.Size = new System.Drawing.Size( 451 , 446 );
            this.toolStripContainer.Size = new System.Drawing.Size( 451 , 446 );
            // 
            // OnePortCoaxialSSSTDlg
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF( 6F , 13F );
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size( 451 , 446 );
            this.Name = "OnePortCoaxialSSSTDlg";
            this.Text = "One Port Cal Setup(SSST,coaxial)";
            ( (System.ComponentModel.ISupportInitialize) ( this.refImpedancePE ) ).EndInit();
            this.port2GroupBox1.ResumeLayout( false );
            this.port2GroupBox1.PerformLayout();
            this.port1GroupBox.ResumeLayout( false );
            this.port1GroupBox.PerformLayout();
            this.port3GroupBox.ResumeLayout( false );
            this.port3GroupBox.PerformLayout();
            this.port4GroupBox.ResumeLayout( false );
            this.port4GroupBox.PerformLayout();
            this.p2SelectLoadTypePanel.ResumeLayout( false );
            this.p2SelectLoadTypePanel.PerformLayout();
            this.p1SelectLoadTypePanel.ResumeLayout( false );
            this.p1SelectLoadTypePanel.PerformLayout();
            this.p3LoadTypePanel.ResumeLayout( false );
            this.p3LoadTypePanel.PerformLayout();
            this.p4LoadTypePanel.ResumeLayout( false );
            this.p4LoadTypePanel.PerformLayout();
            this.scrollablePanel.ResumeLayout( false );
            this.scrollablePanel.PerformLayout();
            this.toolStripContainer.ContentPanel.ResumeLayout( false );
            this.toolStripContainer.ResumeLayout( false );
            this.toolStripContainer.PerformLayout();
            this.ResumeLayout( false );

        }
        #endregion
    }
}
