using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using SolriFen.TablesDialogsComponents.Dialogs;
using static AC_MiddleTierPublic.MTEnum;



namespace SolriFen.TablesDialogsComponents.PoppyDialogs
{
    public class TDHarmonicCalDlgPoppy : TDHarmonicCal
    {
        protected Dictionary<CalType, string> calOpSource = null;

        private IContainer components = null;

        public TDHarmonicCalDlgPoppy() : base()
        {
            this.InitializeComponent();
        }

        private void InitCalOpSource()
        {
            if (null == calOpSource)
            {
                calOpSource = new Dictionary<CalType, string>();
            }
            else
            {
                calOpSource.Clear();
            }
            if (manualCalRadioButton.Checked)
            {
                calOpSource.Add(CalType.REFLECTION_ONLY, "Reflection Only");
                UInt16 sourcePorts = Channels.ActiveChannel.SourcePortsBitField;
                UInt16 receiverPorts = Channels.ActiveChannel.ReceiverPortsBitField;
                bool receiverInSourcePorts = !((receiverPorts & ~sourcePorts) == 0);
                if (receiverInSourcePorts)
                {
                    calOpSource.Add(CalType.THROUGH_ONLY, "Scalar Thru Only");
                    calOpSource.Add(CalType.REFLECTION_SCALAR_THRU, "Reflection Scalar Thru");
                }
                calOpSource.Add(CalType.FREQUENCY_RESPONSE, "Reflection Freq. Response");

            }
            else
            {
                calOpSource.Add(CalType.REFLECTION_ONLY, "Reflection Only");
            }
        }

        /// <summary>
        /// Initializes the RF CalType ComboBox
        /// </summary>
        protected override void InitCalOP()
        {
            this.InitCalOpSource();
            calOpComboBox.DataSource = new System.Windows.Forms.BindingSource(calOpSource, null);
            calOpComboBox.DisplayMember = "Value";
            calOpComboBox.ValueMember = "Key";
        }

        protected override void UpdateCalop()
        {
            // do nothing
        }


        protected override String GetEditCalParamDialogName()
        {
            string submenu = "";
            switch ((CalType) calOpComboBox.SelectedValue)
            {
                    
                case CalType.REFLECTION_ONLY:
                    if (manualCalRadioButton.Checked)
                    { submenu = "OnePortCoaxialDlg"; }
                    else { submenu = "AutoCalOnePortDlgPoppy"; }

                    break;
                case CalType.THROUGH_ONLY: submenu = "TFRCoaxDlgPoppy"; break;
                case CalType.REFLECTION_SCALAR_THRU: submenu = "TFROnePortCoaxDlgPoppy"; break;
                case CalType.FREQUENCY_RESPONSE: submenu = "ResponseCoaxDlg"; break;
                default: submenu = "OnePortCoaxialDlg"; break;
            }
            return submenu;
        }


        protected override void InitLRL()
        {
            lrMethodRadioButton.Checked = false;
            lrMethodRadioButton.Enabled = false;
        }


        protected override void btnPerformCal_Click(object sender, EventArgs e)
        {
            String errMsg = string.Empty;
            if (false == this.SetDataToMT(ref errMsg))
            {
                if (errMsg != string.Empty)
                {
                    MessageBox.Show(errMsg, "Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
                return;
            }
            else
            {
                String nextMenu = "";
                String nextSubMenu = "";

                if (MessageBox.Show("Please use right menu to complete the Cal", "Info"
                    , MessageBoxButtons.OK, MessageBoxIcon.Asterisk) == DialogResult.OK)
                {
                    try
                    {
                        nextMenu = "RFCalPerform1PortCalSetupMenu";
                        Channels.ActiveChannel.TransmisionReflection.RFCalibrator.CalType 
                            = (CalType)calOpComboBox.SelectedValue;
                        switch ((CalType)calOpComboBox.SelectedValue)
                        {
                            case CalType.REFLECTION_ONLY:
                                if (manualCalRadioButton.Checked)
                                {
                                    nextSubMenu = "OnePortCalMenu";
                                }
                                else {
                                    nextMenu = "RFCalPerformAutoCalMenu";
                                    nextSubMenu = "AutoCal1PortCalSetupMenu";
                                }
                                break;
                            case CalType.THROUGH_ONLY:
                                nextSubMenu = "TransResponseMenu";
                                break;
                            case CalType.REFLECTION_SCALAR_THRU:
                                nextSubMenu = "OnePortCalMenu";
                                break;
                            case CalType.FREQUENCY_RESPONSE:
                                nextSubMenu = "ReflResponseMenu";
                                break;
                            default:
                                nextSubMenu = "OnePortCalMenu";
                                break;
                        }
                        menuControlerRef.MenuCollection[nextMenu].TopicString = nextSubMenu;
                        menuControlerRef.ChangeActiveMenu(nextMenu);
                    }
                    catch
                    {
                        this.menuControlerRef.ChangeActiveMenu(nextMenu);
                    }
                    this.Close();
                }

                return;
            }
        }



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

        #region Code generated by the Windows Form Designer

        private void InitializeComponent()
        {
            this.HarmCalSetupGroupBox.SuspendLayout();
            this.CalDetailsGroupBox.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.scrollablePanel.SuspendLayout();
            this.toolStripContainer.ContentPanel.SuspendLayout();
            this.toolStripContainer.SuspendLayout();
            this.SuspendLayout();

            wvLTypeRadioButton.Enabled = false;
            lrMethodRadioButton.Enabled = false;

            this.calOpComboBox.Size = new System.Drawing.Size(137, 21);

            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.ClientSize = new System.Drawing.Size(562, 410);

            this.Name = "TDHarmonicCalDlgPoppy";
            this.HarmCalSetupGroupBox.ResumeLayout(false);
            this.HarmCalSetupGroupBox.PerformLayout();
            this.CalDetailsGroupBox.ResumeLayout(false);
            this.CalDetailsGroupBox.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            this.scrollablePanel.ResumeLayout(false);
            this.scrollablePanel.PerformLayout();
            this.toolStripContainer.ContentPanel.ResumeLayout(false);
            this.toolStripContainer.ResumeLayout(false);
            this.toolStripContainer.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
