/*
 * Drives the Thru/Reciprocal step of an RF calibration menu. It decides which of six port-pair
 * items are shown and how they are labelled, starts a transmission measurement when one is
 * clicked, and sets check marks from the calibrator's completion data.
 * SetVisibleMeasurementSelection shows only the pairs that the calibrator's TransmissionPorts mark
 * as included, or just the one thru of a three-port LRLW singleton. A click goes through
 * HandleSubClick to MTCalibrator.MeasureTransmission and clears that item's mark. Marks are set
 * again either in bulk by SetMeasureComplete or one at a time through the Set...Complete
 * overrides, which all lead to SetThruCheckMark, using the fixed pairing of thru1..thru6 to ports
 * 1-2, 1-3, 1-4, 2-3, 2-4 and 3-4.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.ComponentModel;
using System.Drawing.Imaging;
using System.Xml.Serialization;
using BrireZo;
using MTEnum =  AC_MiddleTierPublic.MTEnum;
using GUIEnum = SolriFen.GUIEnum;

namespace SolriFen.MenuComponents.KrakatoaMenus
{
	/// <summary>
	/// Summary description for RFCalPerformThruRecipMenuKrakatoa.
	/// </summary>
	public partial class RFCalPerformThruRecipMenuKrakatoa : BaseRFCalPerform
	{
		
		/// <summary>
		/// Runs the designer setup first so that the menu strip and title controls exist before the
		/// title is changed below. Within this class the stored valleNor is read only here: for
		/// ANA_SINGLE_SOURCE_TWO_CHANNEL, both the title strip and Title drop the "/Recip" part of
		/// the designer's "Thru/Recip".
		/// </summary>
		public RFCalPerformThruRecipMenuKrakatoa(MTEnum.ValleNor valleNor)
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
			m_ValleNor = valleNor;
			// Replaces the MenuName that the designer set, dropping the Krakatoa suffix.
			MenuName = "RFCalPerformThruRecipMenu";

			if (m_ValleNor == MTEnum.ValleNor.ANA_SINGLE_SOURCE_TWO_CHANNEL)
			{
				this.menuTitleStrip.MenuTitle = "Thru";
                this.Title = "Thru";
			}

		}	

		#region Base Class Overrides
		/// <summary>
		/// Refreshes the check marks from the calibrator, then sets Title to "Thru" in every case.
		/// A "Thru/Recip" title set at construction therefore does not last past the first refresh.
		/// </summary>
		protected override void updateMenuSelection()
		{
			// Update checkmarks to indicate which measurements have been done.
			SetMeasureComplete();

            Title = "Thru";
		}
		#endregion //Base Class Overrides



		
		/// <summary>
		/// Dispatches on the clicked item's Name, which must exactly match a designer-assigned
		/// field name; an unmatched name measures nothing. The mark is cleared before measuring, so
		/// it reappears only once completion data reports the new measurement as done. SendCommit
		/// is set to true in the finally block whether the measurement ran, failed or was never
		/// started.
		/// </summary>
		protected override void HandleSubClick(BaseRMenuItem item)
		{
			string tag = item.Name as String;
			try
			{
				switch(tag)
				{
					// thruFunc starts hidden and nothing in this class shows it, yet it shares
					// PORT_1_2 and its check mark with thru1Func.
					case "thruFunc":
					{
						thruFunc.ShowChecked = false;
						this.MTCalibrator.MeasureTransmission(MTEnum.TransmissionPort.PORT_1_2);
					}
					break;
					case "thru1Func":
					{
						thru1Func.ShowChecked = false;
						this.MTCalibrator.MeasureTransmission(MTEnum.TransmissionPort.PORT_1_2);
					}
					break;
					case "thru2Func":
					{
						thru2Func.ShowChecked = false;
						this.MTCalibrator.MeasureTransmission(MTEnum.TransmissionPort.PORT_1_3);
					}
					break;
					case "thru3Func":
					{
						thru3Func.ShowChecked = false;
						this.MTCalibrator.MeasureTransmission(MTEnum.TransmissionPort.PORT_1_4);
					}
					break;
					case "thru4Func":
					{
						thru4Func.ShowChecked = false;
						this.MTCalibrator.MeasureTransmission(MTEnum.TransmissionPort.PORT_2_3);
					}
					break;
					case "thru5Func":
					{
						thru5Func.ShowChecked = false;
						this.MTCalibrator.MeasureTransmission(MTEnum.TransmissionPort.PORT_2_4);
					}
					break;
					case "thru6Func":
					{
						thru6Func.ShowChecked = false;
						this.MTCalibrator.MeasureTransmission(MTEnum.TransmissionPort.PORT_3_4);
					}
					break;
				}
			}
				
			catch(Exception p)
			{
				// Only the message is printed; the exception type and stack are dropped, and
				// execution carries on to the finally block.
				System.Console.WriteLine(p.Message);
			}
			finally
			{
				SendCommit = true;
			}
		}

        /// <summary>
        /// Decides whether an included pair with UseReciprocal may be labelled "Reciprocal" for the
        /// given cal type. The seven listed types return false and every other value returns true.
        /// For example, SOLT1 gives false, so such a pair still shows "Thru".
        /// </summary>
        private bool ReciprocalAllow(MTEnum.CalType type)
        {

            bool found = true;
            switch (type)
            {
                case MTEnum.CalType.SOLT1:
                case MTEnum.CalType.SOLT2:
                case MTEnum.CalType.SOLR3:
                case MTEnum.CalType.SOLR4:
                case MTEnum.CalType.SOLX5:
                case MTEnum.CalType.SOLX7:
                case MTEnum.CalType.SSST:
                found = false;
                break;

                default:
                found = true;
                break;

            }

            return found;
      

        }

             /// <summary>
             /// True only for the three THREE_PORT LRN, LRW and LRL cal methods; any other method,
             /// including one not listed, leaves the default false.
             /// </summary>
             private bool isLRXCalMethod()
     {
         bool lrx = false;

        switch (this.CalMethod)
            {

                case MTEnum.CalMethod.THREE_PORT_LRN:
                case MTEnum.CalMethod.THREE_PORT_LRW:
                case MTEnum.CalMethod.THREE_PORT_LRL:
                lrx = true;  
                break;
           }
        
        return lrx;

     }

        /// <summary>
        /// All three conditions must hold: an LRX method, the THREE_PORT_LRLW_MANUAL_SELECT cal
        /// type, and a Singleton three-port cal type in the calibrator's LRX subset settings.
        /// Because &amp;&amp; short-circuits, the LRX parameters are read only after the first two
        /// checks pass.
        /// </summary>
        private bool isThreePortLRLWSingleTon()
     {
         bool singleton = false;

         if (this.isLRXCalMethod() && (this.CalType == MTEnum.CalType.THREE_PORT_LRLW_MANUAL_SELECT))
         {
             if (this.MTCalibrator.LRXParams.LRXSubSetCollections.ThreePortCalType == MTEnum.LRXThreePortCalType.Singleton)
                 singleton = true;
         }
         return singleton;

     }
     
		/// <summary>
		/// Sets the visibility and labels of the six port-pair items. In the singleton case,
		/// SetThruVisibleForThreePortLRLWSingleton shows one item and the per-pair checks are
		/// skipped. Otherwise each pair is handled the same way: if IsIncluded, the item and its
		/// separator are shown and labelled "Reciprocal" when both UseReciprocal and
		/// reciprocalAllow hold, else "Thru"; if not included, both are hidden. Example: PORT_1_3
		/// included with UseReciprocal under SOLT2 shows thru2Func labelled "Thru".
		/// </summary>
		protected override void SetVisibleMeasurementSelection()
		{
            // Each pair is looked up by indexer below, so in the non-singleton path the dictionary
            // needs a key for all six pairs.
            IDictionary<MTEnum.TransmissionPort, AC_MiddleTierPublic.PostProcessing.Calibration.IThruRecipModel> transmissionPorts = this.MTCalibrator.TransmissionPorts;
            bool reciprocalAllow = ReciprocalAllow(this.CalType);
            if (this.isThreePortLRLWSingleTon())
            {
                reciprocalAllow = false;
                SetThruVisibleForThreePortLRLWSingleton();
            }

            else
            {

                // Check if ports 1 and 2 are to be included.
                if (transmissionPorts[MTEnum.TransmissionPort.PORT_1_2].IsIncluded)
                {
                    this.thru1Func.Visible = true;
                    this.thru1Separator.Visible = true;
                    // This overwrites the designer's ParamLabel, which for some items is "Thru "
                    // with a trailing space, with either "Reciprocal" or "Thru".
                    if (transmissionPorts[MTEnum.TransmissionPort.PORT_1_2].UseReciprocal && reciprocalAllow)
                        this.thru1Func.ParamLabel = "Reciprocal";
                    else
                        this.thru1Func.ParamLabel = "Thru";

                }
                else
                {
                    this.thru1Func.Visible = false;
                    this.thru1Separator.Visible = false;
                }

                if (transmissionPorts[MTEnum.TransmissionPort.PORT_1_3].IsIncluded)
                {
                    this.thru2Func.Visible = true;
                    this.thru2FuncSeparator.Visible = true;
                    if (transmissionPorts[MTEnum.TransmissionPort.PORT_1_3].UseReciprocal && reciprocalAllow)
                        this.thru2Func.ParamLabel = "Reciprocal";
                    else
                        this.thru2Func.ParamLabel = "Thru";
                }
                else
                {
                    this.thru2Func.Visible = false;
                    this.thru2FuncSeparator.Visible = false;
                }

                if (transmissionPorts[MTEnum.TransmissionPort.PORT_1_4].IsIncluded)
                {
                    this.thru3Func.Visible = true;
                    this.thru3FuncSeparator.Visible = true;
                    if (transmissionPorts[MTEnum.TransmissionPort.PORT_1_4].UseReciprocal && reciprocalAllow)
                        this.thru3Func.ParamLabel = "Reciprocal";
                    else
                        this.thru3Func.ParamLabel = "Thru";
                }
                else
                {
                    this.thru3Func.Visible = false;
                    this.thru3FuncSeparator.Visible = false;
                }

                if (transmissionPorts[MTEnum.TransmissionPort.PORT_2_3].IsIncluded)
                {
                    this.thru4Func.Visible = true;
                    this.thru4FuncSeparator.Visible = true;
                    if (transmissionPorts[MTEnum.TransmissionPort.PORT_2_3].UseReciprocal && reciprocalAllow)
                        this.thru4Func.ParamLabel = "Reciprocal";
                    else
                        this.thru4Func.ParamLabel = "Thru";
                }
                else
                {
                    this.thru4Func.Visible = false;
                    thru4FuncSeparator.Visible = false;
                }

                if (transmissionPorts[MTEnum.TransmissionPort.PORT_2_4].IsIncluded)
                {
                    this.thru5Func.Visible = true;
                    this.thru5FuncSeparator.Visible = true;
                    if (transmissionPorts[MTEnum.TransmissionPort.PORT_2_4].UseReciprocal && reciprocalAllow)
                        this.thru5Func.ParamLabel = "Reciprocal";
                    else
                        this.thru5Func.ParamLabel = "Thru";
                }
                else
                {
                    this.thru5Func.Visible = false;
                    this.thru5FuncSeparator.Visible = false;
                }

                if (transmissionPorts[MTEnum.TransmissionPort.PORT_3_4].IsIncluded)
                {
                    this.thru6Func.Visible = true;
                    this.thru6FuncSeparator.Visible = true;
                    if (transmissionPorts[MTEnum.TransmissionPort.PORT_3_4].UseReciprocal && reciprocalAllow)
                        this.thru6Func.ParamLabel = "Reciprocal";
                    else
                        this.thru6Func.ParamLabel = "Thru";
                }
                else
                {
                    this.thru6Func.Visible = false;
                    this.thru6FuncSeparator.Visible = false;
                }
            }
      }

        /// <summary>
        /// Shows only the item for the singleton thru port, with its separator and a "Thru" label,
        /// and hides the other five items and their separators. Only the PORT_1_2 case also shows
        /// thruFuncSeparator; the other cases leave it as it was. A port value outside the six
        /// cases changes nothing.
        /// </summary>
        private void SetThruVisibleForThreePortLRLWSingleton()
        {
            switch (this.MTCalibrator.LRXParams.LRXSubSetCollections.ThreePortSingletonThruPort)
            {
                case MTEnum.TransmissionPort.PORT_1_2:

                    this.thru1Func.ParamLabel = "Thru";
                    this.thru1Func.Visible = true;
                    this.thru1Separator.Visible = true;
                    this.thruFuncSeparator.Visible = true;
                    this.thru2Func.Visible = false;
                    this.thru2FuncSeparator.Visible = false;
                    this.thru3Func.Visible = false;
                    this.thru3FuncSeparator.Visible = false;
                    this.thru4Func.Visible = false;
                    this.thru4FuncSeparator.Visible = false;
                    this.thru5Func.Visible = false;
                    this.thru5FuncSeparator.Visible = false;
                    this.thru6Func.Visible = false;
                    this.thru6FuncSeparator.Visible = false;
                    break;

                case MTEnum.TransmissionPort.PORT_1_3:
                    
                    this.thru2Func.ParamLabel = "Thru";
                    this.thru1Func.Visible = false;
                    this.thru1Separator.Visible = false;
                    this.thru2Func.Visible = true;
                    this.thru2FuncSeparator.Visible = true;
                    this.thru3Func.Visible = false;
                    this.thru3FuncSeparator.Visible = false;
                    this.thru4Func.Visible = false;
                    this.thru4FuncSeparator.Visible = false;
                    this.thru5Func.Visible = false;
                    this.thru5FuncSeparator.Visible = false;
                    this.thru6Func.Visible = false;
                    this.thru6FuncSeparator.Visible = false;
                    break;

                case MTEnum.TransmissionPort.PORT_1_4:
                    
                    this.thru3Func.ParamLabel = "Thru";
                    this.thru1Func.Visible = false;
                    this.thru1Separator.Visible = false;
                    this.thru2Func.Visible = false;
                    this.thru2FuncSeparator.Visible = false;
                    this.thru3Func.Visible = true;
                    this.thru3FuncSeparator.Visible = true;
                    this.thru4Func.Visible = false;
                    this.thru4FuncSeparator.Visible = false;
                    this.thru5Func.Visible = false;
                    this.thru5FuncSeparator.Visible = false;
                    this.thru6Func.Visible = false;
                    this.thru6FuncSeparator.Visible = false;
                    break;

                case MTEnum.TransmissionPort.PORT_2_3:
                    
                    this.thru4Func.ParamLabel = "Thru";
                    this.thru1Func.Visible = false;
                    this.thru1Separator.Visible = false;
                    this.thru2Func.Visible = false;
                    this.thru2FuncSeparator.Visible = false;
                    this.thru3Func.Visible = false;
                    this.thru3FuncSeparator.Visible = false;
                    this.thru4Func.Visible = true;
                    this.thru4FuncSeparator.Visible = true;
                    this.thru5Func.Visible = false;
                    this.thru5FuncSeparator.Visible = false;
                    this.thru6Func.Visible = false;
                    this.thru6FuncSeparator.Visible = false;
                    break;

                case MTEnum.TransmissionPort.PORT_2_4:
                    
                    this.thru5Func.ParamLabel = "Thru";
                    this.thru1Func.Visible = false;
                    this.thru1Separator.Visible = false;
                    this.thru2Func.Visible = false;
                    this.thru2FuncSeparator.Visible = false;
                    this.thru3Func.Visible = false;
                    this.thru3FuncSeparator.Visible = false;
                    this.thru4Func.Visible = false;
                    this.thru4FuncSeparator.Visible = false;
                    this.thru5Func.Visible = true;
                    this.thru5FuncSeparator.Visible = true;
                    this.thru6Func.Visible = false;
                    this.thru6FuncSeparator.Visible = false;
                    break;

                case MTEnum.TransmissionPort.PORT_3_4:
                    
                    this.thru6Func.ParamLabel = "Thru";
                    this.thru1Func.Visible = false;
                    this.thru1Separator.Visible = false;
                    this.thru2Func.Visible = false;
                    this.thru2FuncSeparator.Visible = false;
                    this.thru3Func.Visible = false;
                    this.thru3FuncSeparator.Visible = false;
                    this.thru4Func.Visible = false;
                    this.thru4FuncSeparator.Visible = false;
                    this.thru5Func.Visible = false;
                    this.thru5FuncSeparator.Visible = false;
                    this.thru6Func.Visible = true;
                    this.thru6FuncSeparator.Visible = true;
                    break;
            }
        }

        /// <summary>
        /// Only THRU and RECIP measurements set a mark. A matching call sets the mark to true
        /// only when done, and marks are cleared only in HandleSubClick and
        /// SetMeasureComplete.
        /// </summary>
        private void SetThruCheckMark(MTEnum.CalMeasurementType type,bool done , GUIEnum.GUIPort port)
        {
            if (done && ((type == MTEnum.CalMeasurementType.THRU) || (type == MTEnum.CalMeasurementType.RECIP)))
            {
                // Transmission12 marks both thruFunc and thru1Func; each other pair marks one
                // item, in the designer order thru2 through thru6.
                switch (port)
                {
                    case GUIEnum.GUIPort.Transmission12:
                        thruFunc.ShowChecked = true;
                        thru1Func.ShowChecked = true;
                        break;
                    case GUIEnum.GUIPort.Transmission13:
                        this.thru2Func.ShowChecked = true;
                        break;
                    case GUIEnum.GUIPort.Transmission14:
                        this.thru3Func.ShowChecked = true;
                        break;
                    case GUIEnum.GUIPort.Transmission23:
                        this.thru4Func.ShowChecked = true;
                        break;
                    case GUIEnum.GUIPort.Transmission24:
                        this.thru5Func.ShowChecked = true;
                        break;
                    case GUIEnum.GUIPort.Transmission34:
                        this.thru6Func.ShowChecked = true;
                        break;
                }
            }
        }
        /// <summary>
        /// Applies the same rule as the GUIPort overload, keyed by MTEnum.CalPort instead. Being
        /// private, it is called only from the LRX completion override that takes a CalPort. A
        /// false done, or a type other than THRU or RECIP, leaves every mark untouched.
        /// </summary>
        private void SetThruCheckMark(MTEnum.CalMeasurementType type, bool done, MTEnum.CalPort port)
        {
            if (done && ((type == MTEnum.CalMeasurementType.THRU) || (type == MTEnum.CalMeasurementType.RECIP)))
            {
                switch (port)
                {
                    case MTEnum.CalPort.PORT_1_2:
                        thruFunc.ShowChecked = true;
                        thru1Func.ShowChecked = true;
                        break;
                    case MTEnum.CalPort.PORT_1_3:
                        this.thru2Func.ShowChecked = true;
                        break;
                    case MTEnum.CalPort.PORT_1_4:
                        this.thru3Func.ShowChecked = true;
                        break;
                    case MTEnum.CalPort.PORT_2_3:
                        this.thru4Func.ShowChecked = true;
                        break;
                    case MTEnum.CalPort.PORT_2_4:
                        this.thru5Func.ShowChecked = true;
                        break;
                    case MTEnum.CalPort.PORT_3_4:
                        this.thru6Func.ShowChecked = true;
                        break;
                }
            }
        }

        /// <summary>
        /// Each completion callback, whatever the calibration family, forwards to SetThruCheckMark,
        /// so this menu reacts only to THRU and RECIP results and ignores all other measurement
        /// types.
        /// </summary>
        protected override void SetSOLXComplete(MTEnum.CalMeasurementType type, bool done, GUIEnum.GUIPort port)
        {
            SetThruCheckMark(type, done, port);
        }

        protected override void SetSSLTComplete(MTEnum.CalMeasurementType type, bool done, GUIEnum.GUIPort port)
		{
			SetThruCheckMark(type, done, port);
		}

        protected override void SetSSSTComplete(MTEnum.CalMeasurementType type, bool done, GUIEnum.GUIPort port)
		{
			SetThruCheckMark(type, done, port);
		}

        protected override void SetLRXComplete(MTEnum.CalMeasurementType type, bool done, GUIEnum.GUIPort port)
        {
            SetThruCheckMark(type, done, port);
        }

        protected override void SetLRXComplete(MTEnum.CalMeasurementType type, bool done, MTEnum.CalPort port)
        {
            SetThruCheckMark(type, done, port);
        }

        /// <summary>
        /// Chooses which completion-table entry to read for a pair: RECIP when the pair's
        /// UseReciprocal is set, otherwise THRU. It does not consult ReciprocalAllow. So under
        /// SOLT1, a pair with UseReciprocal reads RECIP completion even though its label says
        /// "Thru".
        /// </summary>
        private MTEnum.CalMeasurementType GetAppropropCalMeasurementType(MTEnum.TransmissionPort p)
		{
			
            MTEnum.CalMeasurementType type = MTEnum.CalMeasurementType.THRU;

            if (this.MTCalibrator.TransmissionPorts[p].UseReciprocal)
                type = MTEnum.CalMeasurementType.RECIP;

            return type;
		}

		/// <summary>
		/// Sets the check marks directly from MeasurementsCompletedTable, which is indexed first by
		/// measurement type and then by port pair. Ports 1-2 are always refreshed, for both
		/// thruFunc and thru1Func. The other five pairs are refreshed only when the external ports
		/// test set is on; otherwise they keep their previous marks.
		/// </summary>
		protected override void SetMeasureComplete()
		{
            IDictionary<MTEnum.CalMeasurementType, AC_MiddleTierPublic.PostProcessing.Calibration.ICalMeasurementCollection> measurementDictionary = this.MTCalibrator.MeasurementsCompletedTable;
            IDictionary<MTEnum.TransmissionPort, AC_MiddleTierPublic.PostProcessing.Calibration.IThruRecipModel> transmissionPorts = this.MTCalibrator.TransmissionPorts;

			thruFunc.ShowChecked = measurementDictionary[GetAppropropCalMeasurementType(MTEnum.TransmissionPort.PORT_1_2)].Measurement[MTEnum.CalPort.PORT_1_2].IsDone;
			thru1Func.ShowChecked = measurementDictionary[GetAppropropCalMeasurementType(MTEnum.TransmissionPort.PORT_1_2)].Measurement[MTEnum.CalPort.PORT_1_2].IsDone;
            // When the external test set is off, no pair beyond 1-2 is read, so the table needs no
            // entries for those pairs on this path.
            if (SystemControl.Configuration.IsExternalPortsTestSetOn)
            {
                thru2Func.ShowChecked = measurementDictionary[GetAppropropCalMeasurementType(MTEnum.TransmissionPort.PORT_1_3)].Measurement[MTEnum.CalPort.PORT_1_3].IsDone;
                thru3Func.ShowChecked = measurementDictionary[GetAppropropCalMeasurementType(MTEnum.TransmissionPort.PORT_1_4)].Measurement[MTEnum.CalPort.PORT_1_4].IsDone;
                thru4Func.ShowChecked = measurementDictionary[GetAppropropCalMeasurementType(MTEnum.TransmissionPort.PORT_2_3)].Measurement[MTEnum.CalPort.PORT_2_3].IsDone;
                thru5Func.ShowChecked = measurementDictionary[GetAppropropCalMeasurementType(MTEnum.TransmissionPort.PORT_2_4)].Measurement[MTEnum.CalPort.PORT_2_4].IsDone;
                thru6Func.ShowChecked = measurementDictionary[GetAppropropCalMeasurementType(MTEnum.TransmissionPort.PORT_3_4)].Measurement[MTEnum.CalPort.PORT_3_4].IsDone;
            }

        }
	}
}
