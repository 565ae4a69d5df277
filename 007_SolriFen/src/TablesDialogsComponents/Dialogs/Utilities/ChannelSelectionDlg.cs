/*
 * Dialog showing sixteen numbered buttons, one per channel, that records which one the user
 * pressed. Built with the parameterless constructor it keeps the designer colors and starts at
 * Ch1. Built with a color configuration and a channel, it paints each button with that channel's
 * normal trace color and starts ChannelSelected at the given channel. All buttons share one click
 * handler, which maps the button's Name to a ChannelEnum value, stores it and closes the form, so
 * the caller reads ChannelSelected after the dialog returns.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

using static AC_MiddleTierPublic.MTEnum;

namespace SolriFen.TablesDialogsComponents.Dialogs.Utilities
{
    public class ChannelSelectionDlg : System.Windows.Forms.Form
    {
        #region Private variables
        private System.Windows.Forms.GroupBox traceSelectGrpBox;
        private System.Windows.Forms.Button trace1Btn;
        private System.Windows.Forms.Button trace2Btn;
        private System.Windows.Forms.Button trace8Btn;
        private System.Windows.Forms.Button trace7Btn;
        private System.Windows.Forms.Button trace4Btn;
        private System.Windows.Forms.Button trace6Btn;
        private System.Windows.Forms.Button trace5Btn;
        private System.Windows.Forms.Button trace3Btn;
        private System.Windows.Forms.Button trace16Btn;
        private System.Windows.Forms.Button trace15Btn;
        private System.Windows.Forms.Button trace14Btn;
        private System.Windows.Forms.Button trace13Btn;
        private System.Windows.Forms.Button trace12Btn;
        private System.Windows.Forms.Button trace11Btn;
        private System.Windows.Forms.Button trace10Btn;
        private System.Windows.Forms.Button trace9Btn;
        #endregion

        #region Public/Protected variables
        /// <summary>
        /// Holds the chosen channel; if the form closes without a button press it keeps its initial
        /// value, because after construction only traceBtn_Click and this setter change it.
        /// </summary>
        public ChannelEnum ChannelSelected
        {
            get { return channelSelected; }
            set { channelSelected = value; }
        }

        /// <summary>
        /// Starts at Ch1 when the parameterless constructor is used.
        /// </summary>
        ChannelEnum channelSelected = ChannelEnum.Ch1;

        // Required designer variable.
        private System.ComponentModel.IContainer components = null;
        #endregion
        
        #region Constructor/Destructor
        public ChannelSelectionDlg()
        {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();
        }

        /// <summary>
        /// colorConfig is read once for each of Ch1 through Ch16, so it must not be null; ch
        /// becomes the selection returned if no button is clicked.
        /// </summary>
        public ChannelSelectionDlg( AC_MiddleTierPublic.ISystemColorConfig colorConfig, ChannelEnum ch )
        {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();

            // The designer gives trace16Btn a fixed back color; the assignments below replace it
            // and every other button's color with the matching channel's TraceNormal color, so
            // button N shows the color of channel N.
            channelSelected = ch;

            #region For each trace button set the color to the current trace color
            // set the button color
            trace1Btn.BackColor = colorConfig.TraceColors[ ChannelEnum.Ch1 ].TraceNormal;

            // set the button color
            trace2Btn.BackColor = colorConfig.TraceColors[ ChannelEnum.Ch2 ].TraceNormal;

            // set the button color
            trace3Btn.BackColor = colorConfig.TraceColors[ ChannelEnum.Ch3 ].TraceNormal;

            // set the button color
            trace4Btn.BackColor = colorConfig.TraceColors[ ChannelEnum.Ch4 ].TraceNormal;

            // set the button color
            trace5Btn.BackColor = colorConfig.TraceColors[ ChannelEnum.Ch5 ].TraceNormal;

            // set the button color
            trace6Btn.BackColor = colorConfig.TraceColors[ ChannelEnum.Ch6 ].TraceNormal;

            // set the button color
            trace7Btn.BackColor = colorConfig.TraceColors[ ChannelEnum.Ch7 ].TraceNormal;

            // set the button color
            trace8Btn.BackColor = colorConfig.TraceColors[ ChannelEnum.Ch8 ].TraceNormal;

            // set the button color
            trace9Btn.BackColor = colorConfig.TraceColors[ ChannelEnum.Ch9 ].TraceNormal;

            // set the button color
            trace10Btn.BackColor = colorConfig.TraceColors[ ChannelEnum.Ch10 ].TraceNormal;

            // set the button color
            trace11Btn.BackColor = colorConfig.TraceColors[ ChannelEnum.Ch11 ].TraceNormal;

            // set the button color
            trace12Btn.BackColor = colorConfig.TraceColors[ ChannelEnum.Ch12 ].TraceNormal;

            // set the button color
            trace13Btn.BackColor = colorConfig.TraceColors[ ChannelEnum.Ch13 ].TraceNormal;

            // set the button color
            trace14Btn.BackColor = colorConfig.TraceColors[ ChannelEnum.Ch14 ].TraceNormal;

            // set the button color
            trace15Btn.BackColor = colorConfig.TraceColors[ ChannelEnum.Ch15 ].TraceNormal;

            // set the button color
            trace16Btn.BackColor = colorConfig.TraceColors[ ChannelEnum.Ch16 ].TraceNormal;
            #endregion
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            // InitializeComponent here never creates components, so it stays null and only
            // base.Dispose runs; that call also disposes the group box and its buttons as child
            // controls.
            if( disposing && ( components != null ) )
            {
                components.Dispose();
            }
            base.Dispose( disposing );
        }
        #endregion


        #region Event handlers
        /// <summary>
        /// Shared handler for all sixteen buttons. It identifies the button by its Name string
        /// rather than by reference, so renaming a button in the designer without updating its case
        /// leaves ChannelSelected unchanged while still closing the form. Example: the button
        /// labelled 7 has Name "trace7Btn", which sets Ch7.
        /// </summary>
        private void traceBtn_Click(object sender, EventArgs e)
        {
            // The cast expects the handler to be attached only to Button controls; any other
            // sender type would throw InvalidCastException.
            switch( ( ( Button ) sender ).Name )
            {
                #region First thru Fourth traces
                // Case strings must match the Name values set in InitializeComponent exactly,
                // since a string switch compares case-sensitively.
                case "trace1Btn":
                    ChannelSelected = ChannelEnum.Ch1;
                    break;
                case "trace2Btn":
                    ChannelSelected = ChannelEnum.Ch2;
                    break;
                case "trace3Btn":
                    ChannelSelected = ChannelEnum.Ch3;
                    break;
                case "trace4Btn":
                    ChannelSelected = ChannelEnum.Ch4;
                    break;
                #endregion

                #region Fith thru Eighth traces
                case "trace5Btn":
                    ChannelSelected = ChannelEnum.Ch5;
                    break;
                case "trace6Btn":
                    ChannelSelected = ChannelEnum.Ch6;
                    break;
                case "trace7Btn":
                    ChannelSelected = ChannelEnum.Ch7;
                    break;
                case "trace8Btn":
                    ChannelSelected = ChannelEnum.Ch8;
                    break;
                #endregion

                #region Ninth thru sixteenth traces
                // Buttons 9 through 16 sit in the third and fourth rows of the 4-by-4 grid laid
                // out in InitializeComponent.
                case "trace9Btn":
                    ChannelSelected = ChannelEnum.Ch9;
                    break;
                case "trace10Btn":
                    ChannelSelected = ChannelEnum.Ch10;
                    break;
                case "trace11Btn":
                    ChannelSelected = ChannelEnum.Ch11;
                    break;
                case "trace12Btn":
                    ChannelSelected = ChannelEnum.Ch12;
                    break;
                case "trace13Btn":
                    ChannelSelected = ChannelEnum.Ch13;
                    break;
                case "trace14Btn":
                    ChannelSelected = ChannelEnum.Ch14;
                    break;
                case "trace15Btn":
                    ChannelSelected = ChannelEnum.Ch15;
                    break;
                case "trace16Btn":
                    ChannelSelected = ChannelEnum.Ch16;
                    break;
                #endregion
           } 
            
            // The form closes after the switch in every case, including an unmatched name.
            this.Close();
        }
        #endregion

        #region Windows Form Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.traceSelectGrpBox = new System.Windows.Forms.GroupBox();
            this.trace16Btn = new System.Windows.Forms.Button();
            this.trace15Btn = new System.Windows.Forms.Button();
            this.trace14Btn = new System.Windows.Forms.Button();
            this.trace13Btn = new System.Windows.Forms.Button();
            this.trace12Btn = new System.Windows.Forms.Button();
            this.trace11Btn = new System.Windows.Forms.Button();
            this.trace10Btn = new System.Windows.Forms.Button();
            this.trace9Btn = new System.Windows.Forms.Button();
            this.trace8Btn = new System.Windows.Forms.Button();
            this.trace7Btn = new System.Windows.Forms.Button();
            this.trace4Btn = new System.Windows.Forms.Button();
            this.trace6Btn = new System.Windows.Forms.Button();
            this.trace5Btn = new System.Windows.Forms.Button();
            this.trace3Btn = new System.Windows.Forms.Button();
            this.trace2Btn = new System.Windows.Forms.Button();
            this.trace1Btn = new System.Windows.Forms.Button();
            this.traceSelectGrpBox.SuspendLayout();
            this.SuspendLayout();
            // 
            // traceSelectGrpBox
            // 
            this.traceSelectGrpBox.Controls.Add(this.trace16Btn);
            this.traceSelectGrpBox.Controls.Add(this.trace15Btn);
            this.traceSelectGrpBox.Controls.Add(this.trace14Btn);
            this.traceSelectGrpBox.Controls.Add(this.trace13Btn);
            this.traceSelectGrpBox.Controls.Add(this.trace12Btn);
            this.traceSelectGrpBox.Controls.Add(this.trace11Btn);
            this.traceSelectGrpBox.Controls.Add(this.trace10Btn);
            this.traceSelectGrpBox.Controls.Add(this.trace9Btn);
            this.traceSelectGrpBox.Controls.Add(this.trace8Btn);
            this.traceSelectGrpBox.Controls.Add(this.trace7Btn);
            this.traceSelectGrpBox.Controls.Add(this.trace4Btn);
            this.traceSelectGrpBox.Controls.Add(this.trace6Btn);
            this.traceSelectGrpBox.Controls.Add(this.trace5Btn);
            this.traceSelectGrpBox.Controls.Add(this.trace3Btn);
            this.traceSelectGrpBox.Controls.Add(this.trace2Btn);
            this.traceSelectGrpBox.Controls.Add(this.trace1Btn);
            this.traceSelectGrpBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.traceSelectGrpBox.Location = new System.Drawing.Point(28, 23);
            this.traceSelectGrpBox.Name = "traceSelectGrpBox";
            this.traceSelectGrpBox.Size = new System.Drawing.Size(556, 306);
            this.traceSelectGrpBox.TabIndex = 0;
            this.traceSelectGrpBox.TabStop = false;
            this.traceSelectGrpBox.Text = "Choose a channel:";
            // 
            // trace16Btn
            // 
            this.trace16Btn.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(128)))), ((int)(((byte)(255)))));
            this.trace16Btn.Location = new System.Drawing.Point(410, 218);
            this.trace16Btn.Name = "trace16Btn";
            this.trace16Btn.Size = new System.Drawing.Size(122, 56);
            this.trace16Btn.TabIndex = 15;
            this.trace16Btn.Text = "16";
            this.trace16Btn.UseVisualStyleBackColor = false;
            this.trace16Btn.Click += new System.EventHandler(this.traceBtn_Click);
            // 
            // trace15Btn
            // 
            this.trace15Btn.Location = new System.Drawing.Point(282, 218);
            this.trace15Btn.Name = "trace15Btn";
            this.trace15Btn.Size = new System.Drawing.Size(122, 56);
            this.trace15Btn.TabIndex = 14;
            this.trace15Btn.Text = "15";
            this.trace15Btn.UseVisualStyleBackColor = true;
            this.trace15Btn.Click += new System.EventHandler(this.traceBtn_Click);
            // 
            // trace14Btn
            // 
            this.trace14Btn.Location = new System.Drawing.Point(154, 218);
            this.trace14Btn.Name = "trace14Btn";
            this.trace14Btn.Size = new System.Drawing.Size(122, 56);
            this.trace14Btn.TabIndex = 13;
            this.trace14Btn.Text = "14";
            this.trace14Btn.UseVisualStyleBackColor = true;
            this.trace14Btn.Click += new System.EventHandler(this.traceBtn_Click);
            // 
            // trace13Btn
            // 
            this.trace13Btn.Location = new System.Drawing.Point(26, 218);
            this.trace13Btn.Name = "trace13Btn";
            this.trace13Btn.Size = new System.Drawing.Size(122, 56);
            this.trace13Btn.TabIndex = 12;
            this.trace13Btn.Text = "13";
            this.trace13Btn.UseVisualStyleBackColor = true;
            this.trace13Btn.Click += new System.EventHandler(this.traceBtn_Click);
            // 
            // trace12Btn
            // 
            this.trace12Btn.Location = new System.Drawing.Point(410, 156);
            this.trace12Btn.Name = "trace12Btn";
            this.trace12Btn.Size = new System.Drawing.Size(122, 56);
            this.trace12Btn.TabIndex = 11;
            this.trace12Btn.Text = "12";
            this.trace12Btn.UseVisualStyleBackColor = true;
            this.trace12Btn.Click += new System.EventHandler(this.traceBtn_Click);
            // 
            // trace11Btn
            // 
            this.trace11Btn.Location = new System.Drawing.Point(282, 156);
            this.trace11Btn.Name = "trace11Btn";
            this.trace11Btn.Size = new System.Drawing.Size(122, 56);
            this.trace11Btn.TabIndex = 10;
            this.trace11Btn.Text = "11";
            this.trace11Btn.UseVisualStyleBackColor = true;
            this.trace11Btn.Click += new System.EventHandler(this.traceBtn_Click);
            // 
            // trace10Btn
            // 
            this.trace10Btn.Location = new System.Drawing.Point(154, 156);
            this.trace10Btn.Name = "trace10Btn";
            this.trace10Btn.Size = new System.Drawing.Size(122, 56);
            this.trace10Btn.TabIndex = 9;
            this.trace10Btn.Text = "10";
            this.trace10Btn.UseVisualStyleBackColor = true;
            this.trace10Btn.Click += new System.EventHandler(this.traceBtn_Click);
            // 
            // trace9Btn
            // 
            this.trace9Btn.Location = new System.Drawing.Point(26, 156);
            this.trace9Btn.Name = "trace9Btn";
            this.trace9Btn.Size = new System.Drawing.Size(122, 56);
            this.trace9Btn.TabIndex = 8;
            this.trace9Btn.Text = "9";
            this.trace9Btn.UseVisualStyleBackColor = true;
            this.trace9Btn.Click += new System.EventHandler(this.traceBtn_Click);
            // 
            // trace8Btn
            // 
            this.trace8Btn.Location = new System.Drawing.Point(410, 94);
            this.trace8Btn.Name = "trace8Btn";
            this.trace8Btn.Size = new System.Drawing.Size(122, 56);
            this.trace8Btn.TabIndex = 7;
            this.trace8Btn.Text = "8";
            this.trace8Btn.UseVisualStyleBackColor = true;
            this.trace8Btn.Click += new System.EventHandler(this.traceBtn_Click);
            // 
            // trace7Btn
            // 
            this.trace7Btn.Location = new System.Drawing.Point(282, 94);
            this.trace7Btn.Name = "trace7Btn";
            this.trace7Btn.Size = new System.Drawing.Size(122, 56);
            this.trace7Btn.TabIndex = 6;
            this.trace7Btn.Text = "7";
            this.trace7Btn.UseVisualStyleBackColor = true;
            this.trace7Btn.Click += new System.EventHandler(this.traceBtn_Click);
            // 
            // trace4Btn
            // 
            this.trace4Btn.Location = new System.Drawing.Point(410, 32);
            this.trace4Btn.Name = "trace4Btn";
            this.trace4Btn.Size = new System.Drawing.Size(122, 56);
            this.trace4Btn.TabIndex = 5;
            this.trace4Btn.Text = "4";
            this.trace4Btn.UseVisualStyleBackColor = true;
            this.trace4Btn.Click += new System.EventHandler(this.traceBtn_Click);
            // 
            // trace6Btn
            // 
            this.trace6Btn.Location = new System.Drawing.Point(154, 94);
            this.trace6Btn.Name = "trace6Btn";
            this.trace6Btn.Size = new System.Drawing.Size(122, 56);
            this.trace6Btn.TabIndex = 4;
            this.trace6Btn.Text = "6";
            this.trace6Btn.UseVisualStyleBackColor = true;
            this.trace6Btn.Click += new System.EventHandler(this.traceBtn_Click);
            // 
            // trace5Btn
            // 
            this.trace5Btn.Location = new System.Drawing.Point(26, 94);
            this.trace5Btn.Name = "trace5Btn";
            this.trace5Btn.Size = new System.Drawing.Size(122, 56);
            this.trace5Btn.TabIndex = 3;
            this.trace5Btn.Text = "5";
            this.trace5Btn.UseVisualStyleBackColor = true;
            this.trace5Btn.Click += new System.EventHandler(this.traceBtn_Click);
            // 
            // trace3Btn
            // 
            this.trace3Btn.Location = new System.Drawing.Point(282, 32);
            this.trace3Btn.Name = "trace3Btn";
            this.trace3Btn.Size = new System.Drawing.Size(122, 56);
            this.trace3Btn.TabIndex = 2;
            this.trace3Btn.Text = "3";
            this.trace3Btn.UseVisualStyleBackColor = true;
            this.trace3Btn.Click += new System.EventHandler(this.traceBtn_Click);
            // 
            // trace2Btn
            // 
            this.trace2Btn.Location = new System.Drawing.Point(154, 32);
            this.trace2Btn.Name = "trace2Btn";
            this.trace2Btn.Size = new System.Drawing.Size(122, 56);
            this.trace2Btn.TabIndex = 1;
            this.trace2Btn.Text = "2";
            this.trace2Btn.UseVisualStyleBackColor = true;
            this.trace2Btn.Click += new System.EventHandler(this.traceBtn_Click);
            // 
            // trace1Btn
            // 
            this.trace1Btn.Location = new System.Drawing.Point(26, 32);
            this.trace1Btn.Name = "trace1Btn";
            this.trace1Btn.Size = new System.Drawing.Size(122, 56);
            this.trace1Btn.TabIndex = 0;
            this.trace1Btn.Text = "1";
            this.trace1Btn.UseVisualStyleBackColor = true;
            this.trace1Btn.Click += new System.EventHandler(this.traceBtn_Click);
            // 
            // ChannelSelectionDlg
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(617, 365);
            this.Controls.Add(this.traceSelectGrpBox);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Fixed3D;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ChannelSelectionDlg";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Select Channel";
            this.TopMost = true;
            this.traceSelectGrpBox.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion

      
    }
}
