/*
 * Lays out the microstrip SSST one-port dialog: it shortens the four port boxes to 50 pixels,
 * moves the standard selectors, hides the p1, p2 and p4 broadband load panels and sets the title.
 */
using System.Windows.Forms;
using AC_MiddleTierPublic.PostProcessing.Calibration;
using System.Drawing;

namespace SolriFen.TablesDialogsComponents.Dialogs {
    public class OnePortMicrostripSSST : OnePortMicrostrip {
        public OnePortMicrostripSSST() {
            InitializeComponent();
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent() {
            ((System.ComponentModel.ISupportInitialize) (this.refImpedancePE)).BeginInit();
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
            this.cancelButton.Location = new System.Drawing.Point( 215 , 326 );
            // 
            // standardSel
            // 
            this.standardSel.Location = new System.Drawing.Point( 133 , 9 );
            // 
            // applyButton
            // 
            this.applyButton.Location = new System.Drawing.Point( 110 , 326 );
            // 
            // standardSel2
            // 
            this.standardSel2.Location = new System.Drawing.Point( 133 , 6 );
            // 
            // port2GroupBox1
            // 
            this.port2GroupBox1.Location = new System.Drawing.Point( 34 , 136 );
            this.port2GroupBox1.Size = new System.Drawing.Size( 373 , 50 );
            // 
            // port1GroupBox
            // 
            this.port1GroupBox.Location = new System.Drawing.Point( 34 , 80 );
            this.port1GroupBox.Size = new System.Drawing.Size( 373 , 50 );
            // 
            // port3GroupBox
            // 
            this.port3GroupBox.Location = new System.Drawing.Point( 34 , 192 );
            this.port3GroupBox.Size = new System.Drawing.Size( 373 , 50 );
            // 
            // port4GroupBox
            // 
            this.port4GroupBox.Location = new System.Drawing.Point( 34 , 248 );
            this.port4GroupBox.Size = new System.Drawing.Size( 373 , 50 );
            // 
            // generalNote
            // 
            this.generalNote.Location = new System.Drawing.Point( 37 , 305 );
            // 
            // p2SelectBBLoadPanel
            // 
            this.p2SelectBBLoadPanel.Visible = false;
            // 
            // p1SelectBBLoadPanel
            // 
            this.p1SelectBBLoadPanel.Visible = false;
            // 
            // p4BBLoadPanel
            // 
            this.p4BBLoadPanel.Size = new System.Drawing.Size( 342 , 10 );
            this.p4BBLoadPanel.Visible = false;
            // 
            // p2BBLoadPanel
            // 
            this.p2BBLoadPanel.Size = new System.Drawing.Size( 342 , 10 );
            this.p2BBLoadPanel.Visible = false;
            // 
            // scrollablePanel
            // 
            this.scrollablePanel.Size = new System.Drawing.Size( 451 , 361 );
            // 
            // toolStripContainer
            // 
            // 
            // toolStripContainer.ContentPanel
            // 
            this.toolStripContainer.ContentPanel.Size = new System.Drawing.Size( 451 , 361 );
            this.toolStripContainer.Size = new System.Drawing.Size( 451 , 361 );
            // 
            // OnePortMicrostripSSST
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF( 6F , 13F );
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size( 451 , 361 );
            this.Location = new System.Drawing.Point( 0 , 0 );
            this.Name = "OnePortMicrostripSSST";
            this.Text = "One Port Cal Setup(SSST,Microstrip)";
            ((System.ComponentModel.ISupportInitialize) (this.refImpedancePE)).EndInit();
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
