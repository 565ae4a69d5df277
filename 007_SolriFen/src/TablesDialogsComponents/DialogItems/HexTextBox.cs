using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace SolriFen.TablesDialogsComponents.DialogItems
{
    /// <summary>
    /// A text box that takes hexadecimal digits only (and spaces, where AllowSpace is set), for
    /// the hardware tables' register and latch data.
    /// </summary>
    public class HexTextBox : TextBox
    {
        private bool allowSpace = false;

        public HexTextBox()
        {
        }

        public HexTextBox(IContainer container)
            : this()
        {
            if (container != null)
                container.Add(this);
        }

        /// <summary>
        /// Lets spaces separate the bytes.
        /// </summary>
        public bool AllowSpace
        {
            get { return allowSpace; }
            set { allowSpace = value; }
        }

        protected override void OnKeyPress(KeyPressEventArgs e)
        {
            char c = e.KeyChar;
            bool hex = (c >= '0' && c <= '9') || (c >= 'a' && c <= 'f') || (c >= 'A' && c <= 'F');
            if (!hex && !char.IsControl(c) && !(allowSpace && c == ' '))
                e.Handled = true;
            base.OnKeyPress(e);
        }

        protected override void WndProc(ref Message m)
        {
            const int WM_PASTE = 0x0302;
            if (m.Msg == WM_PASTE && Clipboard.ContainsText())
            {
                // Pasted text keeps only what could be typed.
                string text = Clipboard.GetText();
                System.Text.StringBuilder kept = new System.Text.StringBuilder();
                foreach (char c in text)
                    if (Uri.IsHexDigit(c) || (allowSpace && c == ' '))
                        kept.Append(c);
                SelectedText = kept.ToString();
                return;
            }
            base.WndProc(ref m);
        }
    }
}
