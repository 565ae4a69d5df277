/*
 * Wraps a standard Button that fills the control and draws a small status icon over the button's
 * right end. The control exposes the button's text and click through itself. Callers set the icon
 * and text colour from an option's install status through SetButtonforOptionStatus, and switch to
 * a flat white look through Enabled. The icon is re-parented onto the button in the constructor,
 * so InitializeComponent has to run before that.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using AC_MiddleTier;
using AC_MiddleTierPublic.Utilities;
using SolriFen.Options_Framework_NotUsed;

namespace SolriFen.Options_Framework.Controls
{
    /// <summary>
    /// Custom class inherits from the UserControl class.
    /// Basically has a customized Button and an Image inside it
    /// </summary>
    public class OptionButton : UserControl
    {
        #region Variables
        /// <summary>
        /// Stays null here because InitializeComponent never assigns it; Dispose checks for that.
        /// </summary>
        System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Button Optionsbtn;
        private System.Windows.Forms.PictureBox installStatusImage;
        /// <summary>
        /// Backs Enabled and starts true, so the button keeps its standard look until Enabled is
        /// set to false.
        /// </summary>
        private bool isEnabled = true;
        #endregion


        #region Constructors

        /// <summary>
        /// Empty name and text give a Name of just "_Button" and a blank caption.
        /// </summary>
        public OptionButton() :
            this("", "")
        { }
        /// <summary>
        /// Allows the user to pass the custom name and text
        /// </summary>
        /// <param name="name"></param>
        /// <param name="text"></param>
        public OptionButton(string name, string text)
        {
            this.InitializeComponent();
            installStatusImage.BackColor = Color.Transparent;
            this.SetStyle(ControlStyles.SupportsTransparentBackColor, true);
            // Making the button the picture box's parent lets the icon's transparent background
            // show the button face rather than this control. The location (389, 3) is kept and the
            // button sits at (0, 0), so the icon stays in the same spot.
            installStatusImage.Parent = Optionsbtn;
            installStatusImage.BackColor = Color.Transparent;
            // The name gets a "_Button" suffix, e.g. "Mixer" becomes "Mixer_Button".
            this.Name = name + "_Button";
            Button.Text = text;
        }

        #endregion

        /// <summary>
        /// Hides the inherited Text and redirects to the inner button, so the caption read or
        /// written is the one shown on the button.
        /// </summary>
        public string Text
        {
            get { return Button.Text; }
            set { Button.Text = value; }
        }

        public Button Button
        {
            get { return Optionsbtn; }
        }


        private Image Image
        {
            get { return installStatusImage.Image; }
            set { installStatusImage.Image = value; }
        }

        #region Methods

        /// <summary>
        /// The button covers the whole control, so its clicks are raised again as this control's
        /// Click for handlers attached to OptionButton.
        /// </summary>
        private void Optionsbtn_Click(object sender, EventArgs e)
        {
            OnClick(e);
        }

        #endregion

        #region IContainer Members

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }


        #region Component Designer generated code
        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(OptionButton));
            this.Optionsbtn = new System.Windows.Forms.Button();
            this.installStatusImage = new System.Windows.Forms.PictureBox();
            ((System.ComponentModel.ISupportInitialize)(this.installStatusImage)).BeginInit();
            this.SuspendLayout();
            // 
            // Optionsbtn
            // 
            this.Optionsbtn.Location = new System.Drawing.Point(0, 0);
            this.Optionsbtn.Name = "Optionsbtn";
            this.Optionsbtn.Size = new System.Drawing.Size(420, 28);
            this.Optionsbtn.TabIndex = 2;
            this.Optionsbtn.UseVisualStyleBackColor = true;
            this.Optionsbtn.Click += new System.EventHandler(this.Optionsbtn_Click);
            // 
            // installStatusImage
            // 
            this.installStatusImage.Image = ((System.Drawing.Image)(resources.GetObject("installStatusImage.Image")));
            this.installStatusImage.Location = new System.Drawing.Point(389, 3);
            this.installStatusImage.Name = "installStatusImage";
            this.installStatusImage.Size = new System.Drawing.Size(22, 22);
            this.installStatusImage.TabIndex = 3;
            this.installStatusImage.TabStop = false;
            // 
            // OptionButton
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.installStatusImage);
            this.Controls.Add(this.Optionsbtn);
            this.Name = "OptionButton";
            this.Size = new System.Drawing.Size(420, 28);
            ((System.ComponentModel.ISupportInitialize)(this.installStatusImage)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion
        #endregion

        /// <summary>
        /// Installed gets the installed icon with black text. NotInstalled, RefMixersNotConnected
        /// and any other value fall to the default branch with the uninstalled icon and dark red
        /// text.
        /// </summary>
        public void SetButtonforOptionStatus(Constants.OptionStatus optnStatus)
        {
            switch (optnStatus)
            {
                case Constants.OptionStatus.Installed:
                    installStatusImage.Image = SolriFen.Properties.Resources.OptionInstalledIcon;
                    Button.ForeColor = Color.Black;
                    break;
                case Constants.OptionStatus.NotInstalled:
                case Constants.OptionStatus.RefMixersNotConnected:
                default:
                    installStatusImage.Image = SolriFen.Properties.Resources.OptionUninstalledIcon;
                    Button.ForeColor = Color.DarkRed;
                    break;
            }
        }

        /// <summary>
        /// Only restyles the button and records the flag; it does not set the base control's
        /// Enabled. Re-enabling turns UseVisualStyleBackColor back on, so the themed background
        /// replaces the white set when disabled.
        /// </summary>
        public bool Enabled
        {
            set
            {
                isEnabled = value;
                if (value)
                {
                    Button.FlatStyle = FlatStyle.Standard;
                    Button.UseVisualStyleBackColor = true;
                }
                else
                {
                    Button.FlatStyle = FlatStyle.Flat;
                    Button.BackColor = Color.White;
                }
            }
            get
            {
                return isEnabled;
            }
        }
    }
}
