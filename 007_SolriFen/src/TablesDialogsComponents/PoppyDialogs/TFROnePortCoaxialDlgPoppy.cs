/*
 * Embeds the option and direction group boxes of a separate TFR coax dialog inside this one-port
 * coaxial dialog and forwards form updates and value writes to it.
 */
using System.Windows.Forms;

using SolriFen.TablesDialogsComponents.Dialogs;
using AC_MiddleTierPublic.PostProcessing;
using AC_MiddleTierPublic.PostProcessing.Calibration;
using AC_MiddleTierPublic;

namespace SolriFen.TablesDialogsComponents.PoppyDialogs
{
	public class TFROnePortCoaxialDlgPoppy : OnePortCoaxialDlg
    {
        /// <summary>
        /// Created with this dialog, because InitializeComponent borrows its group boxes.
        /// </summary>
        TFRCoaxDlgPoppy tfrDlg = new TFRCoaxDlgPoppy();
		public TFROnePortCoaxialDlgPoppy()
		{
		}

        private ITFRCalSubSetCollection TFRColl
		{
			get { return MTCalibrator.TFRCalSubSet;}
		}

        protected override void updateThisForm()
		{
            base.updateThisForm();
            tfrDlg.subscribeEvents( true );
			tfrDlg.updateThisForm();
		}

        protected override void updateMTVariables()
		{
			// TFR values are written before the base one-port values.
			tfrDlg.updateMTVariables();
			base.updateMTVariables();
		}

		#region Windows Form Designer generated code
        protected override void InitializeComponent()
		{
            tfrDlg.SuspendLayout();
            base.InitializeComponent();

            this.scrollablePanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // scrollablePanel
            // 
            this.scrollablePanel.Controls.Add(tfrDlg.optionGrpBox);
            this.scrollablePanel.Controls.Add(tfrDlg.selectDirGrpBox);
            this.scrollablePanel.Size = new System.Drawing.Size(451, 620);
            // 
            // cancelButton
            // 
            this.cancelButton.Location = new System.Drawing.Point(239, 586);
            // 
            // applyButton
            // 
            this.applyButton.Location = new System.Drawing.Point(134, 586);

			// 
			// TFROnePortCoaxialDlgPoppy
			// 
			this.ClientSize = new System.Drawing.Size(451, 645);
			tfrDlg.selectDirGrpBox.Location = new System.Drawing.Point(27, 218);
			tfrDlg.optionGrpBox.Location = new System.Drawing.Point(27, 531);
			tfrDlg.selectDirGrpBox.ResumeLayout( false );
			tfrDlg.selectDirGrpBox.PerformLayout();
			tfrDlg.portPanel.ResumeLayout( false );
			tfrDlg.portPanel.PerformLayout();
			tfrDlg.optionGrpBox.ResumeLayout( false );
			tfrDlg.optionGrpBox.PerformLayout();
			this.scrollablePanel.ResumeLayout( false );
			this.scrollablePanel.PerformLayout();
			this.ResumeLayout( false );
        }
		#endregion
	}

}
