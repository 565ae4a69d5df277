/*
 * Lets the user pick one AutoCal from those listed in configuration plus one probed on the COM2
 * serial port, each held as a pair of COM port (key) and serial number (value). The constructor
 * builds the controls and then fills the combo box, and Refresh repeats that fill. Filling takes
 * the configuration's list, runs the serial probe, binds the merged list so serial numbers are
 * shown, and preselects the pair matching the configured port and serial number. OK copies the
 * selected pair into Result and closes with OK. Cancel closes with Cancel and leaves Result at its
 * default of null key and value.
 */
namespace SolriFen.TablesDialogsComponents.Dialogs
{
    using System;
    using System.Collections.Generic;
    using System.Windows.Forms;
    using System.IO.Ports;
    using AC_MiddleTierPublic;

    /// <summary>
    /// Dialog to select an Autocal when Full USB support is available
    /// </summary>
    public class AutoCalSelectDlg : BaseDialogControl
    {
        /// <summary>
        /// Pair chosen on OK; it stays the default pair, with null key and value, until OK is
        /// clicked with an item selected.
        /// </summary>
        private KeyValuePair<string, string> result;
        private System.Windows.Forms.ComboBox AutoCalList;
        private System.Windows.Forms.Button RefreshButton;
        private System.Windows.Forms.Button cancelButton;
        private System.Windows.Forms.Button OkButton;
        private System.Windows.Forms.Label Errorlabel;

        /// <summary>
        /// Gets selected Autocal from the dialog
        /// </summary>
        public KeyValuePair<string, string> Result
        {
            get { return this.result; }
        }

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        
        /// <summary>
        /// Initializes a new instance of the AutoCalSelectDlg class.
        /// </summary>
        public AutoCalSelectDlg() 
            : base()
        {
            // The controls must exist before PopulateDropdown touches the combo box, label and OK
            // button, so this order matters.
            this.InitializeComponent();
            PopulateDropdown();
        }
        
        /// <summary>
        /// Populates the dropdown menu with the available autocals
        /// </summary>
        private void PopulateDropdown()
        {
            try
            {
                // Clears the previous binding so a Refresh rebuilds the list from scratch.
                AutoCalList.DataSource = null;
                SortedList<string, string> autocals = SystemControl.Configuration.USBAutocals;
                KeyValuePair<string,string> serialautocal = GetSerialNumberFromSerialAutoCal();
                // The probe returns an empty value when no serial AutoCal answered, so only a real
                // reply is added. If the list already holds a COM2 key, SortedList.Add throws and
                // the catch below shows the Refresh message.
                if (serialautocal.Value != String.Empty)
                    autocals.Add(serialautocal.Key, serialautocal.Value);
                if (autocals.Count != 0)
                {
                    // Binds to the list itself through the empty data member; each item is a
                    // KeyValuePair, so the box shows the serial number and its value member is the
                    // COM port.
                    AutoCalList.DataSource = new BindingSource(autocals, String.Empty);
                    AutoCalList.DisplayMember = "Value";
                    AutoCalList.ValueMember = "Key";
                    Errorlabel.Text = String.Empty;
                    OkButton.Enabled = true;
                    // Built in the same port/serial layout as the list items so Contains and
                    // IndexOf can match it by KeyValuePair equality, which compares both fields.
                    KeyValuePair<string, string> config_autocal =
                        new KeyValuePair<string, string>(SystemControl.Configuration.AutocalComPort,
                        SystemControl.Configuration.AutocalUSBSerialNum);

                    // Preselects only when a serial number is configured and the identical pair is
                    // present; otherwise the box keeps its default selection.
                    if (SystemControl.Configuration.AutocalUSBSerialNum != String.Empty && AutoCalList.Items.Contains(config_autocal))
                        AutoCalList.SelectedIndex = AutoCalList.Items.IndexOf(config_autocal);
                }
                else
                {
                    Errorlabel.Text = "No AutoCals detected.";
                    OkButton.Enabled = false;
                }
            }
            catch (Exception e)
            {
                // Any failure while filling, including a duplicate key, is logged and the user is
                // pointed to Refresh; the OK button keeps whatever enabled state it already had.
                WriteErrorToEventLog(e);
                Errorlabel.Text = "An error was detected. Please click Refresh.";
            }
        }

        /// <summary>
        /// Retrieves the serial number from on Serial based AutoCal 
        /// and creates a KeyValue pair to be added to USBAutoCal list.
        /// </summary>
        /// <returns>The Serial num and its COM port</returns>
        private KeyValuePair<string, string> GetSerialNumberFromSerialAutoCal()
        {
             SerialPort port;
             // Fixed probe settings: COM2 at 4800 baud, no parity, 8 data bits, one stop bit; the
             // 100 ms read timeout keeps the dialog from waiting long when nothing answers.
             port = new SerialPort("COM2", 4800, Parity.None, 8 , StopBits.One);
             port.ReadTimeout = 100;

             // Holds up to nine serial number characters.
             char[] serialnum = new char[9];
             char[] enableCharBuff = new char[1];
             char[] readBackCharBuff = new char[1];

             enableCharBuff[0] = (char)(27);
             readBackCharBuff[0] = '#';
             char readByte;
             KeyValuePair<string, string> result = new KeyValuePair<string, string>(String.Empty,String.Empty);
             try
             {
                port.Open();
                if (port.IsOpen)
                {
                    // Handshake: send the enable character and expect '%', then send '#' and
                    // expect '%' again before the serial number follows. A timeout on either
                    // ReadChar throws into the outer catch, so the empty result is returned.
                    port.Write(enableCharBuff, 0, 1);
                    readByte = (char)port.ReadChar(); 
                    if (readByte == '%')
                    {
                        port.Write(readBackCharBuff, 0, 1);
                        readByte = (char)port.ReadChar();
                        if (readByte == '%')
                        {
                            // Reads until the array is full or the device stops sending. Only the
                            // characters actually received end up in the string.
                            int count = 0;
                            try
                            {
                                // Read may return fewer characters than requested, so the loop
                                // advances count; for example, reads of 4 then 3 followed by a
                                // timeout give count 7 and a seven-character serial number.
                                while (count < serialnum.Length)
                                    count += port.Read(serialnum, count, serialnum.Length - count);
                            }
                            catch (TimeoutException)
                            {
                            }
                            // Nothing received, or a zero first character, leaves the result empty
                            // so PopulateDropdown adds nothing.
                            if (count > 0 && serialnum[0] != 0)
                            {
                                result = new KeyValuePair<string, string>("COM2", new string(serialnum, 0, count));
                            }
                        }
                    }
                }
                port.Close();
             }
             catch (Exception e)
            {
                // Failures such as the port being absent or in use, or a handshake timeout, are
                // logged and the port is closed before the empty result is returned.
                WriteErrorToEventLog(e.Message);
                port.Close();
            }
             return result;
        }
        
        /// <summary>
        /// Hook to the autocal list's refresh button click event. 
        /// Autocal list is updated when clicked
        /// </summary>
        /// <param name="sender">REfresh button</param>
        /// <param name="e">Event argument</param>
        private void RefreshButton_Click(object sender, System.EventArgs e)
        {
            PopulateDropdown();
        }

        /// <summary>
        /// Hook to the autocal list's cancel button click event. 
        /// Dialog box result is set to Cancel
        /// </summary>
        /// <param name="sender">Cancel button</param>
        /// <param name="e">Event argument</param>
        private void CancelButton_Click(object sender, System.EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
        }

        /// <summary>
        /// Hook to the autocal list's OK button click event.
        /// Sets the selected autocal to the result variable
        /// </summary>
        /// <param name="sender">OK button</param>
        /// <param name="e">Event argument</param>
        private void OkButton_Click(object sender, System.EventArgs e)
        {
            // With no selection the click is ignored and the dialog stays open.
            if (AutoCalList.SelectedItem == null)
                return;
            // SelectedItem is the bound KeyValuePair itself, so the cast yields the port/serial
            // pair directly.
            result = (KeyValuePair<string, string>)AutoCalList.SelectedItem;
            // Setting DialogResult on a modally shown form closes it.
            this.DialogResult = DialogResult.OK;
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }

            base.Dispose(disposing);
        }

        /// <summary>
        /// Required method for Designer support.
        /// </summary>
        private void InitializeComponent()
        {
            this.AutoCalList = new System.Windows.Forms.ComboBox();
            this.RefreshButton = new System.Windows.Forms.Button();
            this.OkButton = new System.Windows.Forms.Button();
            this.cancelButton = new System.Windows.Forms.Button();
            this.Errorlabel = new System.Windows.Forms.Label();
            this.scrollablePanel.SuspendLayout();
            this.toolStripContainer.ContentPanel.SuspendLayout();
            this.toolStripContainer.SuspendLayout();
            this.SuspendLayout();
            // 
            // scrollablePanel
            // 
            this.scrollablePanel.Controls.Add(this.Errorlabel);
            this.scrollablePanel.Controls.Add(this.cancelButton);
            this.scrollablePanel.Controls.Add(this.OkButton);
            this.scrollablePanel.Controls.Add(this.RefreshButton);
            this.scrollablePanel.Controls.Add(this.AutoCalList);
            this.scrollablePanel.Size = new System.Drawing.Size(350, 120);
            // 
            // toolStripContainer
            // 
            this.toolStripContainer.ContentPanel.Size = new System.Drawing.Size(350, 120);
            this.toolStripContainer.Size = new System.Drawing.Size(350, 120);
            // 
            // AutoCalList
            // 
            this.AutoCalList.DropDownStyle = ComboBoxStyle.DropDownList;
            this.AutoCalList.FormattingEnabled = true;
            this.AutoCalList.Location = new System.Drawing.Point(80, 21);
            this.AutoCalList.Name = "AutoCalList";
            this.AutoCalList.Size = new System.Drawing.Size(90, 21);
            this.AutoCalList.TabIndex = 1;
            // 
            // RefreshButton
            // 
            this.RefreshButton.Location = new System.Drawing.Point(175, 19);
            this.RefreshButton.Name = "RefreshButton";
            this.RefreshButton.Size = new System.Drawing.Size(90, 23);
            this.RefreshButton.TabIndex = 2;
            this.RefreshButton.Text = "Refresh";
            this.RefreshButton.UseVisualStyleBackColor = true;
            this.RefreshButton.Click += new System.EventHandler(this.RefreshButton_Click);
            // 
            // OkButton
            // 
            this.OkButton.Location = new System.Drawing.Point(90, 83);
            this.OkButton.Name = "OkButton";
            this.OkButton.Size = new System.Drawing.Size(80, 23);
            this.OkButton.TabIndex = 3;
            this.OkButton.Text = "OK";
            this.OkButton.UseVisualStyleBackColor = true;
            this.OkButton.Click += new System.EventHandler(this.OkButton_Click);
            // 
            // cancelButton
            // 
            this.cancelButton.Location = new System.Drawing.Point(175, 83);
            this.cancelButton.Name = "cancelButton";
            this.cancelButton.Size = new System.Drawing.Size(80, 23);
            this.cancelButton.TabIndex = 4;
            this.cancelButton.Text = "Cancel";
            this.cancelButton.UseVisualStyleBackColor = true;
            this.cancelButton.Click += new System.EventHandler(this.CancelButton_Click);
            // 
            // Errorlabel
            // 
            this.Errorlabel.AutoSize = true;
            this.Errorlabel.ForeColor = System.Drawing.Color.Red;
            this.Errorlabel.Location = new System.Drawing.Point(91, 56);
            this.Errorlabel.Name = "Errorlabel";
            this.Errorlabel.Size = new System.Drawing.Size(0, 13);
            this.Errorlabel.TabIndex = 5;
            // 
            // AutoCalSelectDlg
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(350, 120);
            this.Name = "AutoCalSelectDlg";
            this.Text = "Select AutoCal";
            this.scrollablePanel.ResumeLayout(false);
            this.scrollablePanel.PerformLayout();
            this.toolStripContainer.ContentPanel.ResumeLayout(false);
            this.toolStripContainer.ResumeLayout(false);
            this.toolStripContainer.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
