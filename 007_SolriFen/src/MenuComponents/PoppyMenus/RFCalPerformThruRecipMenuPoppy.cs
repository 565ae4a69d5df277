/*
 * Builds the thru-measurement menu, with up to 16 "receiver-source" entries for the active
 * channel's source port. Visibility comes from the calibrator's TFRCalSubSet and the receiver
 * ports. Clicking an entry parses the index from the item name, reads the receiver from the
 * entry's selection text and starts a transmission measurement. When ThruFrequencyTune is on, a
 * marquee dialog is shown modally on a delegate's async call, and the click waits on progressShown
 * until the dialog's Shown event or a ShowDialog failure signals it. The dialog is closed after
 * the click, on the completion event, or on menu refresh. Check marks come from
 * MeasurementsCompletedTable or from the completion callbacks.
 */
using System;
using System.Collections.Generic;
using AC_MiddleTierPublic.Utilities;
using static AC_MiddleTierPublic.MTEnum;
using System.Windows.Forms;
using AC_MiddleTierPublic;
using AC_MiddleTierPublic.PostProcessing.Calibration;

namespace SolriFen.MenuComponents.PoppyMenus   {
	/// <summary>
	/// Summary description for RFCalPerformThruRecipMenuPoppy.
	/// </summary>
	public class RFCalPerformThruRecipMenuPoppy : SolriFen.MenuComponents.Menus.RFCalPerformThruRecipMenu
	{
		/// <summary>
		/// One slot per bit of the 16-bit port bit fields, so slot i stands for port i+1.
		/// </summary>
		const int MAX_NUM_SEL = 16;

		private SelectionRMenuItem[] thruXYFunc;
		private ToolStripSeparator[] thruXYSeparator;

		private MarqueProgress progressDlg = null;

		/// <summary>
		/// Set by the dialog's Shown event, or by ShowProgressBar when ShowDialog throws; reset
		/// before each click that shows the dialog.
		/// </summary>
		private System.Threading.ManualResetEvent progressShown = new System.Threading.ManualResetEvent(false);

		public RFCalPerformThruRecipMenuPoppy()
        {
			// The items must exist before the dialog is created and used.
			InitializeComponent();

            progressDlg = new MarqueProgress("Calibrating Thru...", "Calibrating");
            progressDlg.Shown += delegate { progressShown.Set(); };
		}

		/// <summary>
		/// Parses slot index's "R-S" selection into zero-based ports: "3-1" gives receiver 2 and
		/// source 0. Returns false when parsing fails, such as for the initial "X-Y" text or an
		/// index of 16 or more.
		/// </summary>
		private bool Ports(uint index, ref PortNumberEnum rcvrPort, ref PortNumberEnum srcPort)
		{
			bool good = true;

			try
			{
				string[] port = thruXYFunc[index].Selection.Split('-');
				rcvrPort = (PortNumberEnum)(Convert.ToUInt32(port[0]) - 1);
				srcPort = (PortNumberEnum)(Convert.ToUInt32(port[1]) - 1);
			}
			catch (Exception)
			{
				good = false;
			}

			return good;

		}

        internal delegate void ShowProgressDelegateHandler();
        /// <summary>
        /// Blocks for the dialog's lifetime. On failure it sets progressShown so the waiting click
        /// handler is released.
        /// </summary>
        private void ShowProgressBar()
        {
            try
            {
                progressDlg.ShowDialog();
            }
            catch (System.Exception exception)
            {
                WriteErrorToEventLog("Exception caught in ShowProgressBar() of RFCalPerformThruRecipMenuPoppy.", exception);
                progressShown.Set();
            }
        }

        protected override void updateMenuSelection()
        {
            if (progressDlg.Visible)
            {
                progressDlg.CloseForm();
            }
            SetMeasureComplete();
        }

		protected override void HandleSubClick(BaseRMenuItem item)
		{
            try
            {
                if (MTCalibrator.ThruFrequencyTune)
                {
                    // create the worker thread delegate to handle the progress bar
                    ShowProgressDelegateHandler workerDelegate = new ShowProgressDelegateHandler(this.ShowProgressBar);
                    // Resetting before the async call keeps an earlier Set from letting WaitOne
                    // return before this dialog is shown.
                    progressShown.Reset();
                    IAsyncResult callBackResult = workerDelegate.BeginInvoke(null, null);
                    progressShown.WaitOne();
                 }
                                
                item.ShowChecked = false;

                char[] selection = new char[] { '[', ']' };
                // A name such as "thruXYFunc[3]" splits into "thruXYFunc" and "3", giving slot 3.
                string[] subItemNameArray = item.Name.Split(selection, StringSplitOptions.RemoveEmptyEntries);
                UInt32 subItemNumber = Convert.ToUInt32(subItemNameArray[1]);

                PortNumberEnum receiver = PortNumberEnum.None;
                PortNumberEnum source = PortNumberEnum.None;

                if (Ports(subItemNumber, ref receiver, ref source))
                {
                    // Only the receiver port is passed; the source is parsed but not given to the
                    // calibrator.
                    MTCalibrator.MeasureTransmission(receiver);
                }
            }
            catch (System.Exception exception)
            {
                Console.WriteLine(exception.Message);
                System.Threading.Thread.Sleep(100);
            }
            finally
            {
            	// The dialog is closed on every path, including after an exception.
            	if (progressDlg.Visible)
                {
                    progressDlg.CloseForm();
                }
                SendCommit = true;
            }
		}

        protected override void MTCalibrator_CompleteNeededMeasurementEvent(object sender, System.EventArgs e)
        {
            if (progressDlg.Visible)
            {
                progressDlg.CloseForm();
            }
            base.MTCalibrator_CompleteNeededMeasurementEvent(sender, e);
        }

		/// <summary>
		/// The source port number is the floor of log2 of the source bit field, so 0b0100 gives 2,
		/// shown as port 3. For each slot i, bit i is ORed into the path: with source 0b0100 and
		/// i=0, the path is 0b0101. If that pair is a TFRCalSubSet key and receiver bit 0 is set,
		/// the slot reads "1-3" and is visible when that subset is used. The bit is cleared again
		/// unless it is the source's own bit.
		/// </summary>
		protected override void SetVisibleMeasurementSelection()
		{
			UInt32 sourcePortNumber = (UInt32)((UInt32)(Math.Log((double)this.ActiveChannel.SourcePortsBitField, 2)));
            ushort receivers = ActiveChannel.ReceiverPortsBitField;

            TransmissionPortBitField pathPorts = (TransmissionPortBitField)ActiveChannel.SourcePortsBitField;

            ITFRCalSubSetCollection tfrPorts = MTCalibrator.TFRCalSubSet;

            for (int i = 0; i < MAX_NUM_SEL; i++)
            {
                TransmissionPortBitField otherPort = (TransmissionPortBitField)(1 << i);
                pathPorts |= otherPort;

                if (tfrPorts.Collection.ContainsKey(pathPorts) && ((receivers & (int)otherPort) != 0))
            	{
                    thruXYFunc[i].Selection = ((i) + 1).ToString() + "-" + (sourcePortNumber + 1).ToString();
                    thruXYFunc[i].Visible = tfrPorts[pathPorts].IsUsed;
                    thruXYSeparator[i].Visible = tfrPorts[pathPorts].IsUsed;
                }
                else
                {
                	thruXYFunc[i].Visible = false;
                    thruXYSeparator[i].Visible = false;
                }

                if (sourcePortNumber != i)
                {
                    pathPorts &= ~otherPort;
                }


            }
		}

        /// <summary>
        /// Only forward and reverse thru types mark a slot. The source bits are removed from the
        /// measured port mask and the remaining bit's log2 picks the slot: mask 0b0101 with source
        /// 0b0001 leaves 0b0100, which is slot 2.
        /// </summary>
        protected virtual void SetThruCheckMark(CalMeasurementType type, bool done, UShortBitFieldClass port)
        {
            if (type == CalMeasurementType.MeasureFwdThru ||
				type == CalMeasurementType.MeasureRevThru)
            {
                ushort bitToSet = (ushort)((~ActiveChannel.SourcePortsBitField) & port.Mask);
                int xFuncIndex = (int)Math.Log((double)bitToSet, 2);
                thruXYFunc[xFuncIndex].ShowChecked = true;
            }
        }

        /// <summary>
        /// Each of the completion callbacks routes to SetThruCheckMark.
        /// </summary>
        protected override void SetSOLXComplete(CalMeasurementType type, bool done, UShortBitFieldClass port)
		{
			SetThruCheckMark(type, done, port);
		}

		// scalar transmission
		protected override void SetSSLTComplete(CalMeasurementType type, bool done, UShortBitFieldClass port)
		{
			SetThruCheckMark(type, done, port);
		}
		
		// scalar transmission + refl
		protected override void SetSSSTComplete(CalMeasurementType type, bool done, UShortBitFieldClass port)
		{
			SetThruCheckMark(type, done, port);
		}

		// full cal transmission refl 2 port
		protected override void SetLRXComplete(CalMeasurementType type, bool done, UShortBitFieldClass port)
		{
			SetThruCheckMark(type, done, port);
		}

        /// <summary>
        /// Virtual method so that poppy can handle size 2 and 3
        /// </summary>
        protected virtual CalMeasurementType GetAppropropCalMeasurementType(ushort p)
        {
        	// Returns MeasureFwdThru for every mask.
        	return CalMeasurementType.MeasureFwdThru;
        } 

		/// <summary>
		/// For each visible slot, the two parsed ports form a mask: "3-1" gives 1&lt;&lt;2 |
		/// 1&lt;&lt;0 = 0b0101. That mask selects the transmission entry whose IsDone sets the
		/// check mark.
		/// </summary>
		protected override void SetMeasureComplete()
		{
			IDictionary<CalMeasurementType, ICalMeasurementCollection> tableDone = MTCalibrator.MeasurementsCompletedTable;

			for (int i=0; i < MAX_NUM_SEL; i++)
			{
                if (thruXYFunc[i].Visible)
                {
                    PortNumberEnum rcvrPort = PortNumberEnum.None;
                    PortNumberEnum srcPort = PortNumberEnum.None;

                    if (Ports((uint)i, ref rcvrPort, ref srcPort))
                    {
                        ushort b = (ushort)((int)(1 << (int)rcvrPort) | (int)(1 << (int)srcPort));
                        thruXYFunc[i].ShowChecked = tableDone[GetAppropropCalMeasurementType(b)].TransMeasurement[(CalPortBitField)b].IsDone;
                    }
                }
			}
        }

        /// <summary>
        /// Creates the 16 items and separators, and replaces the base strip's items with those
        /// pairs followed by performGroupSeparator. Names take the "thruXYFunc[i]" form that
        /// HandleSubClick parses. All entries start hidden with "X-Y" until
        /// SetVisibleMeasurementSelection fills them.
        /// </summary>
        protected override void InitializeComponent()
        {
            base.InitializeComponent();

            this.thruXYFunc = new SelectionRMenuItem[MAX_NUM_SEL];
            this.thruXYSeparator = new ToolStripSeparator[MAX_NUM_SEL];

            for (int i=0; i < MAX_NUM_SEL; i++)
            {
                this.thruXYFunc[i] = new SelectionRMenuItem();
                this.thruXYSeparator[i] = new ToolStripSeparator();
            }

            rMenuStrip.SuspendLayout();
            scrollablePanel1.SuspendLayout();
            this.SuspendLayout();
            menuTitleStrip.MenuTitle = "Thru";

            rMenuStrip.Items.Clear();
            for (int i=0; i < MAX_NUM_SEL; i++)
            {
            	rMenuStrip.Items.AddRange(new ToolStripItem[] { this.thruXYFunc[i],
                                                              this.thruXYSeparator[i]});
            }
            rMenuStrip.Items.AddRange(new ToolStripItem[] { this.performGroupSeparator});

            rMenuStrip.Size = new System.Drawing.Size(170, 477);
            // 
            // thruXYFunc
            // 

            for (int i = 0; i < MAX_NUM_SEL; i++)
            {
                thruXYFunc[i].ActiveItem = false;
                thruXYFunc[i].AutoSize = false;
                thruXYFunc[i].HasAssociatedTable = false;
                thruXYFunc[i].Name = "thruXYFunc[" + i.ToString() + "]";
                thruXYFunc[i].Overflow = ToolStripItemOverflow.Never;
                thruXYFunc[i].ParamLabel = "Thru ";
                thruXYFunc[i].RadioGroupName = null;
                thruXYFunc[i].RadioSelected = false;
                thruXYFunc[i].Rollover = false;
                thruXYFunc[i].Selection = "X-Y";
                thruXYFunc[i].ShowChecked = false;
                thruXYFunc[i].ShowHasSubMenu = false;
                thruXYFunc[i].ShowRadio = true;
                thruXYFunc[i].Size = new System.Drawing.Size(198, 58);
                thruXYFunc[i].SubMenuName = null;
                thruXYFunc[i].TableName = null;
                thruXYFunc[i].Text = "Thru ";
                thruXYFunc[i].TextDirection = ToolStripTextDirection.Horizontal;
                thruXYFunc[i].Visible = false;

                thruXYSeparator[i].Name = "thruXYSeparator[" + i.ToString() + "]";
                thruXYSeparator[i].Size = new System.Drawing.Size(168, 6);
                thruXYSeparator[i].Visible = false;
            }

            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            MenuName = "RFCalPerformThruRecipMenu";
            this.Name = "RFCalPerformThruRecipMenuPoppy";
            this.Size = new System.Drawing.Size(188, 638);
            Title = "Thru";
            rMenuStrip.ResumeLayout(false);
            scrollablePanel1.ResumeLayout(false);
            scrollablePanel1.PerformLayout();
            this.ResumeLayout(false);

        }

	}
}
