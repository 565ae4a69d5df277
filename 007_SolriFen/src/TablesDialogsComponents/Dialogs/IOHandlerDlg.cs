using System;
using System.Drawing;
using System.Windows.Forms;

using AC_MiddleTierPublic;

namespace SolriFen.TablesDialogsComponents.Dialogs
{
    /// <summary>
    /// The I/O handler interface of the system menu: shows the handler's output ports A to E and
    /// outputs 1 and 2 as the system control's IOHandler holds them, and writes the edited values
    /// back on Apply. The handler's inputs (index, limit test, end of sweep setting) are shown
    /// read only and refreshed with Read.
    /// </summary>
    public class IOHandlerDlg : Form
    {
        private readonly NumericUpDown[] portOut = new NumericUpDown[5];
        private readonly CheckBox output1 = new CheckBox();
        private readonly CheckBox output2 = new CheckBox();
        private readonly Label inputsLabel = new Label();

        private static IHandler Handler
        {
            get { return DetachedForm.GetSystemControl().IOHandler; }
        }

        public IOHandlerDlg()
        {
            string[] portNames = { "Port A", "Port B", "Port C", "Port D", "Port E" };
            for (int i = 0; i < portOut.Length; i++)
            {
                Label portLabel = new Label();
                portLabel.Text = portNames[i] + " out";
                portLabel.Location = new Point(12, 16 + i * 30);
                portLabel.Size = new Size(90, 22);
                portOut[i] = new NumericUpDown();
                portOut[i].Minimum = 0;
                portOut[i].Maximum = 255;
                portOut[i].Location = new Point(110, 12 + i * 30);
                portOut[i].Size = new Size(80, 22);
                Controls.Add(portLabel);
                Controls.Add(portOut[i]);
            }

            output1.Text = "Output 1";
            output1.Location = new Point(12, 166);
            output2.Text = "Output 2";
            output2.Location = new Point(110, 166);

            inputsLabel.Location = new Point(12, 196);
            inputsLabel.Size = new Size(300, 40);

            Button readButton = new Button();
            readButton.Text = "Read";
            readButton.Location = new Point(12, 242);
            readButton.Size = new Size(90, 30);
            readButton.Click += delegate { ReadHandler(); };

            Button applyButton = new Button();
            applyButton.Text = "Apply";
            applyButton.Location = new Point(110, 242);
            applyButton.Size = new Size(90, 30);
            applyButton.Click += applyButton_Click;

            Button closeButton = new Button();
            closeButton.Text = "Close";
            closeButton.Location = new Point(208, 242);
            closeButton.Size = new Size(90, 30);
            closeButton.Click += delegate { Close(); };

            Controls.Add(output1);
            Controls.Add(output2);
            Controls.Add(inputsLabel);
            Controls.Add(readButton);
            Controls.Add(applyButton);
            Controls.Add(closeButton);

            ClientSize = new Size(324, 284);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            Text = "I/O Handler";
            Load += delegate { ReadHandler(); };
        }

        private void ReadHandler()
        {
            try
            {
                IHandler handler = Handler;
                portOut[0].Value = handler.PortAOut;
                portOut[1].Value = handler.PortBOut;
                portOut[2].Value = handler.PortCOut;
                portOut[3].Value = handler.PortDOut;
                portOut[4].Value = handler.PortEOut;
                output1.Checked = handler.Output1;
                output2.Checked = handler.Output2;
                inputsLabel.Text = "Index: " + handler.IndexValue + "   Limit test: " + handler.LmtTstOn
                    + Environment.NewLine + "End of sweep: " + handler.EOSSetting;
            }
            catch (Exception ex)
            {
                inputsLabel.Text = "The handler cannot be read: " + ex.Message;
            }
        }

        private void applyButton_Click(object sender, EventArgs e)
        {
            try
            {
                IHandler handler = Handler;
                handler.PortAOut = (byte)portOut[0].Value;
                handler.PortBOut = (byte)portOut[1].Value;
                handler.PortCOut = (byte)portOut[2].Value;
                handler.PortDOut = (byte)portOut[3].Value;
                handler.PortEOut = (byte)portOut[4].Value;
                handler.Output1 = output1.Checked;
                handler.Output2 = output2.Checked;
            }
            catch (Exception ex)
            {
                inputsLabel.Text = "The handler cannot be written: " + ex.Message;
            }
        }
    }
}
