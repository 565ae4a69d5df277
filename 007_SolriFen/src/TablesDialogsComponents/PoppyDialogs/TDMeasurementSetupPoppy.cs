/*
 * Time-domain measurement setup dialog that builds up to sixteen trace tabs backed by
 * TraceTabPanelPoppy panels and keeps each panel's response buttons in step with the active
 * application's traces. BaseInitTabsPanels prebuilds all sixteen tab and panel pairs.
 * InitTraceTabs then shows as many of them as the application displays, followed by a trailing
 * placeholder page. Selecting that placeholder raises the display trace count by one and inserts
 * the next prebuilt tab. OnShown runs InitTraceTabs before sizing the form and showing or hiding
 * extra controls according to the TimeDomain_002 option.
 */
using System;
using System.Windows.Forms;

using SolriFen.TablesDialogsComponents.Dialogs;
using SolriFen.TablesDialogsComponents.DialogItems;
using System.Drawing;
using SolriFen.TablesDialogsComponents.Dialogs.Time_Domain;
using AC_MiddleTierPublic;

namespace SolriFen.TablesDialogsComponents.PoppyDialogs
{
	public class TDMeasurementSetupPoppy : TDMeasurementSetup
	{

		public TDMeasurementSetupPoppy()
		{
		}

		protected override void BaseInitTabsPanels()
		{
			//clear current arrays
			Array.Clear(panels, 0, panels.Length);
			// Array.Clear only nulls the existing slots and does not resize them, so both arrays
			// must already hold at least sixteen entries for the loop below.
			Array.Clear(tabs, 0, tabs.Length);

			for (int i = 0; i < 16; i++)
			{
				// Tab titles run from "  TR1    " to "  TR16    ", using one-based numbering.
				string s = "  TR" + (i + 1) + "    ";

				panels[i] = new TraceTabPanelPoppy();
				tabs[i] = new TabPage(s);
				tabs[i].SuspendLayout();
				// 
				// trcTabPanel(i)
				// 
				panels[i].Anchor = ((AnchorStyles.Top | AnchorStyles.Left));
				panels[i].BackColor = Color.Transparent;
				panels[i].BackgroundImageLayout = ImageLayout.Center;
				panels[i].Location = new System.Drawing.Point(7, 6);
				panels[i].Name = "traceTabPanel" + (i + 1);
				panels[i].TabIndex = i;

				// Both filter buttons share one handler, and so do the time and distance buttons,
				// so the base dialog reacts to a change on either button of each pair.
				panels[i].rbtnTDLowPass.CheckedChanged += new System.EventHandler(TDLowBandPass_CheckedChanged);
				panels[i].rbtnTDBandPass.CheckedChanged += new System.EventHandler(TDLowBandPass_CheckedChanged);
				panels[i].rbtnTime.CheckedChanged += new System.EventHandler(TDUnit_Changed);
				panels[i].rbtnDistance.CheckedChanged += new System.EventHandler(TDUnit_Changed);
				// Sets up each panel before the channel's ports are known; InitTraceTabs later
				// calls the two-argument InitResponse with the live source port and receiver bit
				// field.
				panels[i].InitResponse(2);

				// 
				// tdTraceTab(i)
				// 
				tabs[i].BackColor = Color.Transparent;
				tabs[i].Controls.Add(panels[i]);
				tabs[i].Location = new System.Drawing.Point(4, 22);
				tabs[i].Name = "tdTraceTab" + (i + 1);
				tabs[i].Padding = new Padding(0);
				tabs[i].Size = new Size(800, 600);
				tabs[i].UseVisualStyleBackColor = true;

				tabs[i].ResumeLayout(false);

			}
		}

		protected override void InitTraceTabs(int NumPorts)
		{
			CurrentApp = Channels.ActiveChannel.CurrentApplication;
			ushort portBitFields = Channels.ActiveChannel.ReceiverPortsBitField;
			// The source port is the truncated base-2 log of the source bit field, so a field of 4
			// gives 2, and a field of 6 (log about 2.58) also gives 2, the highest set bit.
			MTEnum.PortNumberEnum sourcePort = (MTEnum.PortNumberEnum)(int)Math.Log(Channels.ActiveChannel.SourcePortsBitField, 2);
			
			// The tab control is rebuilt only when the displayed trace count has changed;
			// otherwise the visible tabs are reinitialized in place.
			if (traceCount != CurrentApp.TraceCollection.NumberOfDisplayTrace)
			{
				tabCtrlTD.SuspendLayout();
				tabCtrlTD.Controls.Clear();

				traceCount = CurrentApp.TraceCollection.NumberOfDisplayTrace;
				traceNum.numericUpDown.Maximum = CurrentApp.TraceCollection.NumberOfDisplayTrace;

				for (int i = 0; i < traceCount; i++)
				{
					((TraceTabPanelPoppy)panels[i]).InitResponse(sourcePort, portBitFields);

					tabCtrlTD.Controls.Add(tabs[i]);
					InitOneTraceTab(i);
				}

				// The placeholder page always goes after the trace tabs; selecting it is handled
				// in tabCtrlTD_SelectedIndexChanged.
				TabPage newTab = new TabPage(NEWTAB_NAME);

				newTab.Name = NEWTAB_NAME;

				tabCtrlTD.Controls.Add(newTab);

				tabCtrlTD.ResumeLayout(false);
			}
			else
			{
				for (int i = 0; i < traceCount; i++)
				{
					((TraceTabPanelPoppy)panels[i]).InitResponse(sourcePort, portBitFields);
					InitOneTraceTab(i);
				}
			}
			
			// A value of -1 means no trace has been chosen yet, so the subscription falls back to
			// trace 0.
			if (activeTrace == -1)
				UpdateSubscription(0, true);
			else
				UpdateSubscription(activeTrace, true);

			RefreshCoupling();
		}


		protected override void InitDomainMode(int TrNum)
		{
			base.InitDomainMode(TrNum);

			try
			{
				// This only narrows an enabled state left by the base call: a low-pass button the
				// base disabled stays disabled whatever the option says.
				if (panels[TrNum].rbtnTDLowPass.Enabled)
				{
					if (SystemControl.Configuration.OptionsAvailable.TimeDomain_002 == true)
					{
						panels[TrNum].rbtnTDLowPass.Enabled = true;
						panels[TrNum].rbtnTDFreqTG.Enabled = true;
					}
					else
					{
						panels[TrNum].rbtnTDLowPass.Enabled = false;
						panels[TrNum].rbtnTDFreqTG.Enabled = false;
					}
				}
			}
			catch (Exception)
			{
			}
		}

		protected override void InitTraceTabResponse(int TrNum)
		{
			try
			{
				AC_MiddleTierPublic.ITrace trace = CurrentApp.TraceCollection[TrNum];
				if (trace != null)
				{
					uint drivingPort = trace.Response.DrivingPort;
					uint receiverPort = trace.Response.ReceiverPort;
					AC_MiddleTierPublic.MTEnum.ResponseEnum seg = trace.Response.ParamName;
					// Only SXY responses are mapped. Equal receiver and driving ports check the
					// reflection button; otherwise the transmission button indexed by the receiver
					// port is checked. Other responses leave the buttons unchanged.
					switch (seg)
					{
						case AC_MiddleTierPublic.MTEnum.ResponseEnum.SXY:
							if (receiverPort == drivingPort)
							{
								((TraceTabPanelPoppy)panels[TrNum]).reflBtn.Checked = true;
							}
							else
							{
								((TraceTabPanelPoppy)panels[TrNum]).transBtn[(int)receiverPort].Checked = true;
							}
							break;
					}
				}
			}
			catch (Exception)
			{
			}
		}

		protected override void UpdateTraceResponse(int TrNum)
		{
			try
			{
				ButtonRadio checkedButton = GetCheckedButton(TrNum);
				AC_MiddleTierPublic.ITrace trace = CurrentApp.TraceCollection[TrNum];

				if (trace != null && checkedButton != null)
				{
					// Button text is parsed back into a port: for example "S2-1" loses every "S"
					// to give "2-1", and ports[0] is "2", which becomes the zero-based receiver
					// port 1. The driving port is not touched.
					string tmpStr = checkedButton.Text;
					tmpStr = tmpStr.Replace("S", "");
					string[] ports = tmpStr.Split('-');

					//Change the subscription needed
					trace.SXY.ReceiverPort = Convert.ToUInt32(ports[0]) - 1;
					// The receiver port is set first, so switching the trace to SXY picks up the
					// new port.
					trace.SetResponse(AC_MiddleTierPublic.MTEnum.ResponseEnum.SXY);
				}
			}
			catch (Exception)
			{
			}
		}

		protected override void UpdateSelectedTrace()
		{
			base.UpdateSelectedTrace();
		}

		protected override void UpdateTraceTab(int TabNum)
		{
			base.UpdateTraceTab(TabNum);
		}

		/// <summary>
		/// Walks the response panel's controls in tab order, starting with reflBtn itself, and
		/// returns the first ButtonRadio that is both enabled and checked.
		/// </summary>
		protected ButtonRadio GetCheckedButton(int TrNum)
		{
			bool found = false;
			ButtonRadio rbtn = null;
			Control control = null;

			try
			{
				control = ((TraceTabPanelPoppy)panels[TrNum]).reflBtn;
				do
				{
					if (control is ButtonRadio)
					{
						rbtn = (ButtonRadio)control;
						if (rbtn.Enabled && rbtn.Checked)
							found = true;
					}
					control = panels[TrNum].responsePanel.GetNextControl(control, true);

				} while (control != null && !found);

				// rbtn can still hold the last unchecked button visited, so it is cleared when no
				// match was found.
				if (found == false)
				{
					rbtn = null;
				}
			}
			catch (Exception)
			{
			}
			return rbtn;
		}

		protected override void OnShown(EventArgs e)
		{
			InitTraceTabs(1);

			// Both layouts keep the dialog buttons 30 pixels above the bottom edge: 718 of 748
			// with the option, and 609 of 639 without it.
			if (SystemControl.Configuration.OptionsAvailable.TimeDomain_002)
			{
				this.ClientSize = new System.Drawing.Size(1043, 748);
				scrollablePanel.Size = new System.Drawing.Size(1043, 748);
				btnCancelTD.Location = new System.Drawing.Point(629, 718);
				btnOkTD.Location = new System.Drawing.Point(526, 718);
				btnApplyTD.Location = new System.Drawing.Point(423, 718);
				btnApplyAll.Location = new System.Drawing.Point(319, 718);

				//Coupled traces
				TraceCplGroupBox.Visible = true;

				for (int i = 0; i < 16; i++)
				{
					panels[i].rbtnTDLowPass.CheckedChanged += TDLowBandPass_CheckedChanged;
					panels[i].rbtnTDLowPass.Visible = true;
					panels[i].rbtnTDFreqTG.Visible = true;
					// With the low-pass and TG buttons shown, the no-TG button moves to x 344;
					// without them it moves to the left edge.
					panels[i].rbtnTDFreqNoTG.Location = new Point(344,1);
					panels[i].timeDefLabel.Visible = true;
					panels[i].rbtnRoundTrip.Visible = true;
					panels[i].rbtnOneWay.Visible = true;
					panels[i].rbtnAuto.Visible = true;
					panels[i].mixedModeLabel.Visible = true;

					//DCTerm
					panels[i].DCTermLabel.Visible = true;
					panels[i].DCTermComboBox.Visible = true;
				}
			}
			else
			{
				this.ClientSize = new System.Drawing.Size(1043, 639);
				scrollablePanel.Size = new System.Drawing.Size(1043, 639);
				btnCancelTD.Location = new System.Drawing.Point(629, 609);
				btnOkTD.Location = new System.Drawing.Point(526, 609);
				btnApplyTD.Location = new System.Drawing.Point(423, 609);
				btnApplyAll.Location = new System.Drawing.Point(319, 609);

				//Coupled traces
				TraceCplGroupBox.Visible = false;

				for (int i = 0; i < 16; i++)
				{
					panels[i].rbtnTDLowPass.CheckedChanged -= TDLowBandPass_CheckedChanged;
					panels[i].rbtnTDLowPass.Visible = false;
					panels[i].rbtnTDFreqTG.Visible = false;
					panels[i].rbtnTDFreqNoTG.Location = new Point(1, 1);
					panels[i].timeDefLabel.Visible = false;
					panels[i].rbtnRoundTrip.Visible = false;
					panels[i].rbtnOneWay.Visible = false;
					panels[i].rbtnAuto.Visible = false;
					panels[i].mixedModeLabel.Visible = false;

					//DCTerm
					panels[i].DCTermLabel.Visible = false;
					panels[i].DCTermComboBox.Visible = false;
				}
			}
			base.OnShown(e);
		}

		protected override void tabCtrlTD_SelectedIndexChanged(object sender, EventArgs e)
		{
			try
			{
                int newIndex = tabCtrlTD.SelectedIndex;

				// The previously active trace is unsubscribed before either branch runs.
				UpdateSubscription(activeTrace, false);
				
				if (tabCtrlTD.SelectedTab.Name == NEWTAB_NAME)
				{
					
					// There are only sixteen prebuilt tabs, so selecting the placeholder at index
					// 16 or beyond jumps back to the first tab.
					if (newIndex >= 16)
					{
						tabCtrlTD.SelectedIndex = 0;
						return;
					}

					CurrentApp.TraceCollection.NumberOfDisplayTrace = CurrentApp.TraceCollection.NumberOfDisplayTrace + 1;

					traceCount = CurrentApp.TraceCollection.NumberOfDisplayTrace;
					traceNum.numericUpDown.Maximum = CurrentApp.TraceCollection.NumberOfDisplayTrace;

					tabCtrlTD.SuspendLayout();

					TabPage newTab = tabCtrlTD.SelectedTab;

					// The placeholder is removed, the prebuilt tab is added, and the placeholder
					// is added back so it stays last. With three traces, the placeholder at index
					// 3 becomes tabs[3], and the placeholder moves to index 4.
					tabCtrlTD.Controls.RemoveAt(newIndex);
					panels[newIndex].ThruPhaseRestricted = true;

                    ushort portBitFields = Channels.ActiveChannel.ReceiverPortsBitField;
					MTEnum.PortNumberEnum sourcePort = (MTEnum.PortNumberEnum)(int)Math.Log(Channels.ActiveChannel.SourcePortsBitField, 2);

					((TraceTabPanelPoppy)panels[newIndex]).InitResponse(sourcePort, portBitFields);

					tabCtrlTD.Controls.Add(tabs[newIndex]);

					tabCtrlTD.Controls.Add(newTab);

					tabs[newIndex].ResumeLayout(false);

					InitOneTraceTab(newIndex);

				}
				else
				{
					UpdateSubscription(newIndex, true);
					RefreshCoupling();
				}
			}
			catch (System.Exception)
			{
			}
		}

		/// <summary>
		/// Runs the base layout and only renames the form, with each SuspendLayout matched by a
		/// ResumeLayout.
		/// </summary>
		protected override void InitializeComponent()
		{
			base.InitializeComponent();

			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(TDMeasurementSetup));
			this.scrollablePanel.SuspendLayout();
			this.toolStripContainer.ContentPanel.SuspendLayout();
			this.toolStripContainer.SuspendLayout();
			this.TraceCplGroupBox.SuspendLayout();
			this.panel4.SuspendLayout();
			this.panel3.SuspendLayout();
			this.SuspendLayout();
			//
			// tdMeasurementSetup
			//
			this.Name = "TDMeasurementSetupPoppy";
			this.scrollablePanel.ResumeLayout(false);
			this.toolStripContainer.ContentPanel.ResumeLayout(false);
			this.toolStripContainer.ResumeLayout(false);
			this.toolStripContainer.PerformLayout();
			this.TraceCplGroupBox.ResumeLayout(false);
			this.TraceCplGroupBox.PerformLayout();
			this.panel4.ResumeLayout(false);
			this.panel3.ResumeLayout(false);
			this.ResumeLayout(false);

		}
	}
}
