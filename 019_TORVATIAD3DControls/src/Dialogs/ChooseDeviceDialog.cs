/*
 * Builds a fixed-size modal form whose drop-down lists depend on one another. The back buffer list
 * is filled from the table given to the constructor. Changing the back buffer refills the depth
 * stencil list, and changing the depth stencil refills the multisample list. The vertex processing
 * list comes from Util.GetVertexProcessingFlags. The typed properties preselect an item only when
 * it is already in its list, and they read the current selection back. Each getter falls back to a
 * default value when its list has nothing selected.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Microsoft.DirectX.Direct3D;

namespace TORVATIA.D3DControls.Dialogs
{
    /// <summary>
    /// Device/Settings selection dialog shown by D3DSimpleSurface.ShowDeviceSettingsForm: lets the
    /// user pick the back buffer format, depth stencil format, multisampling type and vertex
    /// processing among those the default adapter supports, and the immediate present option.
    /// </summary>
    public class ChooseDeviceDialog : Form
    {
        private readonly DataTable deviceTypeDataBase;
        private readonly ComboBox backBufferBox = new ComboBox();
        private readonly ComboBox depthStencilBox = new ComboBox();
        private readonly ComboBox multiSampleBox = new ComboBox();
        private readonly ComboBox vertexProcessingBox = new ComboBox();
        private readonly CheckBox immediatePresentBox = new CheckBox();

        public ChooseDeviceDialog(DataTable deviceTypeDataBase)
        {
            this.deviceTypeDataBase = deviceTypeDataBase;
            Text = "Device Settings";
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = MinimizeBox = false;
            ClientSize = new Size(330, 200);
            // Rows start at 10 and are 30 pixels apart, so the four lists sit at y 10, 40, 70 and
            // 100, and the check box lands at 130. Each label is moved down by 3 so its text lines
            // up with the list beside it.
            int y = 10;
            foreach (var row in new[] { Tuple.Create("Back buffer format", backBufferBox), Tuple.Create("Depth stencil format", depthStencilBox),
                Tuple.Create("Multisample type", multiSampleBox), Tuple.Create("Vertex processing", vertexProcessingBox) })
            {
                Controls.Add(new Label { Text = row.Item1, Location = new Point(10, y + 3), AutoSize = true });
                // DropDownList stops free text from being typed. SelectedItem is therefore always
                // one of the filled enum values, which the property getters cast back to their
                // types.
                row.Item2.DropDownStyle = ComboBoxStyle.DropDownList;
                row.Item2.SetBounds(150, y, 170, 21);
                Controls.Add(row.Item2);
                y += 30;
            }
            immediatePresentBox.Text = "Present immediately (no vertical sync)";
            immediatePresentBox.SetBounds(10, y, 310, 21);
            Controls.Add(immediatePresentBox);
            Button ok = new Button { Text = "OK", DialogResult = DialogResult.OK, Location = new Point(160, 165) };
            Button cancel = new Button { Text = "Cancel", DialogResult = DialogResult.Cancel, Location = new Point(245, 165) };
            Controls.Add(ok);
            Controls.Add(cancel);
            AcceptButton = ok;
            CancelButton = cancel;

            Fill(backBufferBox, Util.GetBackBufferFormats(deviceTypeDataBase));
            // The valid depth and multisample choices depend on the formats chosen before them.
            backBufferBox.SelectedIndexChanged += (s, e) => Fill(depthStencilBox, Util.GetDepthStencilFormats(BackBufferFormat));
            // If refilling the depth list changes its selection, this handler runs in turn. One
            // back buffer change can therefore refresh both of the lower lists.
            depthStencilBox.SelectedIndexChanged += (s, e) => Fill(multiSampleBox, Util.GetMultiSampleTypes(BackBufferFormat, DepthStencilFormat));
            CreateFlags supported = Util.GetVertexProcessingFlags();
            vertexProcessingBox.Items.Add(CreateFlags.SoftwareVertexProcessing);
            // A flag is offered only when all of its bits are in the supported set. Software
            // processing is always added first and is also the getter's fallback.
            foreach (CreateFlags f in new[] { CreateFlags.MixedVertexProcessing, CreateFlags.HardwareVertexProcessing, CreateFlags.PureDevice })
                if ((supported & f) == f) vertexProcessingBox.Items.Add(f);
        }

        private static void Fill(ComboBox box, Array values)
        {
            // The previous choice is kept when the new list still contains it. Otherwise the first
            // item is picked, and an empty list leaves the box with no selection.
            object current = box.SelectedItem;
            box.Items.Clear();
            foreach (object v in values) box.Items.Add(v);
            if (current != null && box.Items.Contains(current)) box.SelectedItem = current;
            else if (box.Items.Count > 0) box.SelectedIndex = 0;
        }

        private static void Select(ComboBox box, object value)
        {
            // A value that is not in the list is ignored, and the current selection stays as it
            // was.
            if (box.Items.Contains(value)) box.SelectedItem = value;
        }

        public Format BackBufferFormat
        {
            // With nothing selected, the getter returns Format.Unknown instead of casting null.
            get { return backBufferBox.SelectedItem == null ? Format.Unknown : (Format)backBufferBox.SelectedItem; }
            set { Select(backBufferBox, value); }
        }

        public DepthFormat DepthStencilFormat
        {
            get { return depthStencilBox.SelectedItem == null ? DepthFormat.Unknown : (DepthFormat)depthStencilBox.SelectedItem; }
            set { Select(depthStencilBox, value); }
        }

        public MultiSampleType MultiSample
        {
            get { return multiSampleBox.SelectedItem == null ? MultiSampleType.None : (MultiSampleType)multiSampleBox.SelectedItem; }
            set { Select(multiSampleBox, value); }
        }

        public CreateFlags VertexProcessingFlag
        {
            get { return vertexProcessingBox.SelectedItem == null ? CreateFlags.SoftwareVertexProcessing : (CreateFlags)vertexProcessingBox.SelectedItem; }
            // FpuPreserve is masked off first. For example, HardwareVertexProcessing | FpuPreserve
            // still selects the HardwareVertexProcessing item.
            set { Select(vertexProcessingBox, value & ~CreateFlags.FpuPreserve); }
        }

        public bool ImmediatePresent
        {
            get { return immediatePresentBox.Checked; }
            set { immediatePresentBox.Checked = value; }
        }
    }
}
