using System.Drawing;
using System.Windows.Forms;

namespace SolriFen
{
    /// <summary>
    /// Edits a title on the touch screen: the text box with the on-screen keyboard beside it.
    /// Done closes the dialog, and TitleName holds the text as edited.
    /// </summary>
    public class KeyBoardDialog : Form
    {
        private readonly TextBox titleBox = new TextBox();

        public KeyBoardDialog(string caption)
        {
            Text = caption;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterParent;
            MaximizeBox = MinimizeBox = false;
            ClientSize = new Size(360, 80);
            titleBox.SetBounds(10, 12, 340, 24);
            Button keyboard = new Button { Text = "Keyboard" };
            keyboard.SetBounds(10, 44, 90, 26);
            keyboard.Click += delegate { titleBox.Focus(); SolriFen.Utilities.OnScreenKeyBoardWrapper.Instance.DisplayKeyboard(); };
            Button done = new Button { Text = "Done" };
            done.SetBounds(260, 44, 90, 26);
            done.Click += delegate { Close(); };
            Controls.AddRange(new Control[] { titleBox, keyboard, done });
        }

        public string TitleName
        {
            get { return titleBox.Text; }
            set { titleBox.Text = value; }
        }
    }
}
