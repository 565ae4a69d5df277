/*
 * Hosts one sub-channel as a trace info strip docked at the top above a data display docked at the
 * bottom, and keeps the display's height at the control height minus the strip height minus 2.
 * Traces are bound to the data display and to the annotation control at the same index in the
 * strip. Clicks and double clicks from both children are re-raised as this control's own events.
 * Adding many traces uses BeginAddTrace for each trace and then one EndAddTrace, which resizes and
 * finishes setup once.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using AC_MiddleTierPublic;

namespace AC_DisplayControl
{
    internal class SingleSubChannelControl : UserControl
    {
        private int subChannelId;
        private int numberOfTraces;
        private System.ComponentModel.IContainer components;
        private TraceInfoController traceInfoController;
        private DataDisplayControl dataDisplayControl;

        /// <summary>
        /// Walks three parents up and casts the result to ChannelControl; if any parent is null or
        /// of another type, the message goes to the console and the exception is thrown again.
        /// </summary>
        public MTEnum.ChannelEnum ChannelId
        {
            get {
                ChannelControl cc;
                try
                {
                    cc = (ChannelControl)Parent.Parent.Parent;
                }
                catch (Exception ex) {
                    Console.WriteLine(ex.Message);
                    throw ex;
                }
                return cc.ChannelId;
            }
        }

        public int SubChannelId
        {
            get { return subChannelId; }
            set { subChannelId = value; }
        }

        public SingleSubChannelControl()
        {
            // Must run first: it creates traceInfoController and dataDisplayControl, which every
            // following line uses.
            InitializeComponent();

            this.BackColor = this.traceInfoController.BackColor;

            this.Resize += new EventHandler(SubChannelControl_Resize);
            traceInfoController.BackColorChanged += new EventHandler(traceInfoController_BackColorChanged);
            traceInfoController.TraceAnnotationClick += new EventHandler(traceInfoController_TraceAnnotationClick);
            traceInfoController.TraceAnnotationDoubleClick += new EventHandler(tracesInfoController_TraceAnnotationDoubleClick);

            dataDisplayControl.DataDisplayMouseClick += new EventHandler(dataDisplayControl_Click);
            dataDisplayControl.DataDisplayMouseDoubleClick += new EventHandler(dataDisplayControl_DoubleClick);

            this.traceInfoController.TraceControllerClick += new EventHandler(traceInfoController_TraceControllerClick);
        }

        /// <summary>
        /// Both this handler and dataDisplayControl_Click raise TraceWindowClick with this control
        /// as sender, whereas the double-click and annotation events pass on the original sender.
        /// </summary>
        private void traceInfoController_TraceControllerClick(object sender, EventArgs e)
        {
            if (TraceWindowClick != null)
            {
                TraceWindowClick(this, new EventArgs());
            }
        }
        public event EventHandler TraceWindowDoubleClick;
        private void dataDisplayControl_DoubleClick(object sender, EventArgs e)
        {
            FireTraceWindowDoubleClickEvent(sender, e);
        }

        private void FireTraceWindowDoubleClickEvent(object sender, EventArgs e)
        {
            if (TraceWindowDoubleClick != null)
            {
                TraceWindowDoubleClick(sender, e);
            }
        }
        public event EventHandler TraceAnnotationClick;
        private void traceInfoController_TraceAnnotationClick(object sender, EventArgs e)
        {
            FireTraceAnnotationClickEvent(sender, e);
        }

        private void FireTraceAnnotationClickEvent(object sender, EventArgs e)
        {
            if (TraceAnnotationClick != null)
            {
                TraceAnnotationClick(sender, e);
            }
        }
        public event EventHandler TraceAnnotationDoubleClick;
        public void tracesInfoController_TraceAnnotationDoubleClick(object sender, EventArgs e)
        {
            FireTraceAnnotationDoubleClickEvent(sender, e);
        }
        private void FireTraceAnnotationDoubleClickEvent(object sender, EventArgs e)
        {
            if (TraceAnnotationDoubleClick != null)
            {
                TraceAnnotationDoubleClick(sender, e);
            }
        }

        private void SubChannelControl_Resize(object sender, EventArgs e)
        {
            // With the designer sizes, a height of 182 and a strip of 15 give a data display of
            // 182 - 15 - 2 = 165.
            this.dataDisplayControl.Height = this.Height - this.traceInfoController.Height - 2;
        }

        public int NumberOfTraces
        {
            get { return this.numberOfTraces; }
            set
            {
                // Assigning the current value does nothing, so no resize takes place.
                if (this.numberOfTraces != value)
                {
                    this.numberOfTraces = value;
                    this.traceInfoController.NumberOfTraces = value;

                    this.dataDisplayControl.Height = this.Height - this.traceInfoController.Height - 2;
                }
            }
        }

        private void traceInfoController_BackColorChanged(object sender, EventArgs e)
        {
            this.BackColor = this.traceInfoController.BackColor;
        }

        public void AddTrace(Trace trace)
        {
            trace.SubChannel = this;
            this.dataDisplayControl.AddTrace(trace);

            // The newest trace is assumed to be last in TraceCollection and to match the
            // annotation control at the same index in the strip, so traces and annotation controls
            // must stay in the same order.
            int lastTrace = this.dataDisplayControl.TraceCollection.Count - 1;
            TraceAnnotations ta = (TraceAnnotations)this.traceInfoController.Controls[lastTrace];
            ta.ClientTrace = trace;
            // Going through the property updates the strip's count and resizes the display at
            // once.
            NumberOfTraces += 1;
        }

        public void BeginAddTrace(Trace trace)
        {
            trace.SubChannel = this;
            this.dataDisplayControl.AddTrace(trace);

            int lastTrace = this.dataDisplayControl.TraceCollection.Count - 1;
            TraceAnnotations ta = (TraceAnnotations)this.traceInfoController.Controls[lastTrace];
            ta.ClientTrace = trace;
            // Only the field is incremented: the strip count and layout stay stale until
            // EndAddTrace.
            numberOfTraces++;
        }

        public void EndAddTrace()
        {
            // Both children are hidden while the layout changes and shown again afterwards;
            // FinalInit runs only after they are visible again.
            traceInfoController.Hide();
            dataDisplayControl.Hide();

            AdjustWindowsHeight();

            traceInfoController.Show();
            dataDisplayControl.Show();

            dataDisplayControl.FinalInit();
        }

        private void AdjustWindowsHeight()
        {
            traceInfoController.NumberOfTraces = this.numberOfTraces;

            // With no traces the data display takes the full height; the NumberOfTraces setter
            // always subtracts the strip height, even when the count is zero.
            if (traceInfoController.NumberOfTraces > 0)
                dataDisplayControl.Height = this.Height - traceInfoController.Height - 2;
            else
                dataDisplayControl.Height = this.Height;
        }

        public void ResetAllTracesState(TraceState state)
        {
            this.dataDisplayControl.ResetAllTracesState(state);
        }

        public void RemoveAllTraces()
        {
            this.dataDisplayControl.RemoveAllTraces();
            // Setting the count to 0 through the property also clears the strip count and resizes
            // the display.
            this.NumberOfTraces = 0;
        }

        public event EventHandler TraceWindowClick;
        private void dataDisplayControl_Click(object sender, EventArgs e)
        {
            if (TraceWindowClick != null)
            {
                TraceWindowClick(this, new EventArgs());
            }
        }

        public DataDisplayControl TraceWindow
        {
            get { return this.dataDisplayControl; }
        }

        public void SetTraceInfoBackgroundColor(Color color)
        {
            traceInfoController.BackColor = color;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.dataDisplayControl = new AC_DisplayControl.DataDisplayControl();
            this.traceInfoController = new AC_DisplayControl.TraceInfoController();
            this.SuspendLayout();
            // 
            // dataDisplayControl
            // 
            this.dataDisplayControl.BackColor = System.Drawing.Color.Black;
            this.dataDisplayControl.Cursor = System.Windows.Forms.Cursors.Default;
            this.dataDisplayControl.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.dataDisplayControl.Location = new System.Drawing.Point(0, 15);
            this.dataDisplayControl.Margin = new System.Windows.Forms.Padding(4);
            this.dataDisplayControl.Name = "dataDisplayControl";
            this.dataDisplayControl.Size = new System.Drawing.Size(535, 167);
            this.dataDisplayControl.TabIndex = 1;
            // 
            // traceInfoController
            // 
            this.traceInfoController.BackColor = System.Drawing.SystemColors.ControlText;
            this.traceInfoController.Dock = System.Windows.Forms.DockStyle.Top;
            this.traceInfoController.Location = new System.Drawing.Point(0, 0);
            this.traceInfoController.Margin = new System.Windows.Forms.Padding(5);
            this.traceInfoController.Name = "traceInfoController";
            this.traceInfoController.NumberOfTraces = 0;
            this.traceInfoController.Size = new System.Drawing.Size(535, 15);
            this.traceInfoController.TabIndex = 0;
            // 
            // SingleSubChannelControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.dataDisplayControl);
            this.Controls.Add(this.traceInfoController);
            this.Margin = new System.Windows.Forms.Padding(4);
            this.Name = "SingleSubChannelControl";
            this.Size = new System.Drawing.Size(535, 182);
            this.ResumeLayout(false);

        }
    }
}
