/*
 * Builds the Thru/Recip calibration menu, which offers one item per port pair among ports 1 to 4.
 * Clicking an item starts a transmission measurement on MTCalibrator for its pair, and a check
 * mark shows once that measurement is done. SetVisibleMeasurementSelection decides which of the
 * six pair items appear and whether each is labelled Thru or Reciprocal, using the calibrator's
 * TransmissionPorts table and the cal type. Check marks come from two paths: SetMeasureComplete
 * rereads the completed-measurements table, and the Set...Complete overrides push single-port
 * updates through SetThruCheckMark.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using SolriFen.MenuComponents;
using SolriFen;
using AC_MiddleTierPublic;
using AC_MiddleTierPublic.PostProcessing.Calibration;

namespace SolriFen.MenuComponents.VectorStarMenus
{
	 public partial class RFCalPerformThruRecipMenuVectorStar : BaseRFCalPerform
	    {


        	 #region Methods
        
        	  /// <summary>
        	  /// InitializeComponent must run first so the item fields exist; the MenuName assigned
        	  /// afterwards replaces the "RFCalPerformThruRecipMenuVectorStar" value that
        	  /// InitializeComponent sets.
        	  /// </summary>
        	  public RFCalPerformThruRecipMenuVectorStar()
            {
  	              InitializeComponent();
				

				  MenuName = "RFCalPerformThruRecipMenu";
	            }

	      /// <summary>
	      /// Refreshes every check mark from the calibrator's tables. When IsVesuvius is true, the
	      /// "Thru/Recip" title becomes "Thru"; nothing here restores the longer title when
	      /// IsVesuvius is false.
	      /// </summary>
	      protected override void updateMenuSelection()
		 {
		SetMeasureComplete();
		
		if(IsVesuvius)
		{
			Title = "Thru";
		}
		}
		#region Event Handlers

		/// <summary>
		/// Maps the clicked item's Name to a transmission port: thru1..thru6 cover 1-2, 1-3, 1-4,
		/// 2-3, 2-4 and 3-4, and the hidden thruFunc also measures 1-2. The mark is cleared before
		/// measuring, so the item shows as unmeasured until a completion update sets it again.
		/// </summary>
		protected override void HandleSubClick(BaseRMenuItem item)
		{
			string name = item.Name;
			
			try
			{
				switch (name)
				{
					case "thruFunc":
						thruFunc.ShowChecked = false;
						MTCalibrator.MeasureTransmission(MTEnum.TransmissionPort.Transmission12);
						break;
					case "thru1Func":
						thru1Func.ShowChecked = false;
						MTCalibrator.MeasureTransmission(MTEnum.TransmissionPort.Transmission12);
						break;
					case "thru2Func":
						thru2Func.ShowChecked = false;
						MTCalibrator.MeasureTransmission(MTEnum.TransmissionPort.Transmission13);
						break;
					case "thru3Func":
						thru3Func.ShowChecked = false;
						MTCalibrator.MeasureTransmission(MTEnum.TransmissionPort.Transmission14);
						break;
					case "thru4Func":
						thru4Func.ShowChecked = false;
						MTCalibrator.MeasureTransmission(MTEnum.TransmissionPort.Transmission23);
						break;
					case "thru5Func":
						thru5Func.ShowChecked = false;
						MTCalibrator.MeasureTransmission(MTEnum.TransmissionPort.Transmission24);
						break;
					case "thru6Func":
						thru6Func.ShowChecked = false;
						MTCalibrator.MeasureTransmission(MTEnum.TransmissionPort.Transmission34);
						break;
				}
			}
			catch (Exception  e)
			{
				// A failed measurement is only written to the console and is not rethrown, so the
				// caller never sees the error.
				Console.WriteLine(e.Message);

			}
			finally
			{
				// Runs on success, on an exception and on an unmatched item name alike, so a
				// commit is requested after every click.
				SendCommit = true;
			}
		}

		#endregion

		

		/// <summary>
		/// Returns false for the power, pulsed-RF MC and three-port LRL WL LRX cal types, and true
		/// for every other type. For example, Pwr_MC returns false, so a pair with UseReciprocal
		/// set is still labelled Thru.
		/// </summary>
		private bool ReciprocalAllow(MTEnum.CalType type)
		{

			bool retVal = true;

			switch (type)
			{

				case MTEnum.CalType.Pwr_SMC:
				case MTEnum.CalType.Pwr_MC:
				case MTEnum.CalType.Pwr_SMC_LB:
				case MTEnum.CalType.Pwr_MC_LB:
				case MTEnum.CalType.Two_Port_pulsed_RF_MC:
				case MTEnum.CalType.Two_Port_pulsed_RF_MC_LB:
				case MTEnum.CalType.Vector_Star_LRX_3_port_LRL_WL:
					retVal = false;
					break;

				default:
					retVal = true;
					break;

			}

			return retVal;


		}


		/// <summary>
		/// True only for the two single-tier methods and LRX_stackable; every other CalMethod,
		/// including unlisted ones, gives false.
		/// </summary>
		private Boolean isLRXCalMethod()
		{

			Boolean isLRX = false;

			switch (CalMethod)
			{

				case MTEnum.CalMethod.Single_tier_LinearMSA:
				case MTEnum.CalMethod.Single_tier_Omnispan_WRSSR:
				case MTEnum.CalMethod.LRX_stackable:
					isLRX = true;
					break;
			}

			return isLRX;

		}

		/// <summary>
		/// All three tests must pass: an LRX method, the three-port LRL WL cal type, and a
		/// singleton ThreePortCalType. LRXParams is only read after the first two tests have
		/// passed.
		/// </summary>
		private Boolean isThreePortLRLWSingleTon()
		{

			Boolean isThreePort = false;

			if (isLRXCalMethod())
			{

				if (CalType == MTEnum.CalType.Vector_Star_LRX_3_port_LRL_WL)
				{

					if ( MTCalibrator.LRXParams.LRXSubSetCollections.ThreePortCalType == MTEnum.LRXThreePortCalType.Singleton)
					{

						isThreePort = true;

					}

				}
			}

			return isThreePort;
		}

		/// <summary>
		/// Each of the six TransmissionPorts keys is read with the indexer and no presence check.
		/// thruFunc's visibility is never changed here, so it stays hidden as InitializeComponent
		/// left it.
		/// </summary>
		protected override void SetVisibleMeasurementSelection()
		{
			IDictionary<MTEnum.TransmissionPort, IThruRecipModel> thrusTable = MTCalibrator.TransmissionPorts;
			Boolean isRecipAllowed = ReciprocalAllow(CalType);

			// In the singleton case the isRecipAllowed value set inside the branch is not read
			// again, because the labels are written by SetThruVisibleForThreePortLRLWSingleton
			// instead.
			if (isThreePortLRLWSingleTon())
			{

				//no reciprocal allowed 
				isRecipAllowed = false;

				//set thru visible only for singleton port
				SetThruVisibleForThreePortLRLWSingleton();
			}
				
			else
			{
				// The same pattern repeats for each pair. An included pair shows its item and
				// separator, and it is labelled Reciprocal only if its UseReciprocal flag is set
				// and the cal type allows it. For example, Transmission12 included with
				// UseReciprocal true under Pwr_SMC shows thru1Func labelled Thru.
				if (thrusTable[MTEnum.TransmissionPort.Transmission12].IsIncluded)
				{
					thru1Func.Visible = true;
					thru1Separator.Visible = true;
					if ((thrusTable[MTEnum.TransmissionPort.Transmission12].UseReciprocal) && isRecipAllowed)
						thru1Func.ParamLabel = "Reciprocal";
					else
						thru1Func.ParamLabel = "Thru";
				}
				else
				{
					thru1Func.Visible = false;
					thru1Separator.Visible = false;

				}

				if (thrusTable[MTEnum.TransmissionPort.Transmission13].IsIncluded)
				{
					thru2Func.Visible = true;
					thru2FuncSeparator.Visible = true;
					if ((thrusTable[MTEnum.TransmissionPort.Transmission13].UseReciprocal) && isRecipAllowed)
						thru2Func.ParamLabel = "Reciprocal";
					else
						thru2Func.ParamLabel = "Thru";

				}
				else
				{

					thru2Func.Visible = false;
					thru2FuncSeparator.Visible = false;

				}
				if (thrusTable[MTEnum.TransmissionPort.Transmission14].IsIncluded)
				{
					thru3Func.Visible = true;
					thru3FuncSeparator.Visible = true;
					if ((thrusTable[MTEnum.TransmissionPort.Transmission14].UseReciprocal) && isRecipAllowed)
						thru3Func.ParamLabel = "Reciprocal";
					else
						thru3Func.ParamLabel = "Thru";

				}
				else
				{

					thru3Func.Visible = false;
					thru3FuncSeparator.Visible = false;

				}
				if (thrusTable[MTEnum.TransmissionPort.Transmission23].IsIncluded)
				{
					thru4Func.Visible = true;
					thru4FuncSeparator.Visible = true;
					if ((thrusTable[MTEnum.TransmissionPort.Transmission23].UseReciprocal) && isRecipAllowed)
						thru4Func.ParamLabel = "Reciprocal";
					else
						thru4Func.ParamLabel = "Thru";

				}
				else
				{
					thru4Func.Visible = false;
					thru4FuncSeparator.Visible = false;
				}

				if (thrusTable[MTEnum.TransmissionPort.Transmission24].IsIncluded)
				{
					thru5Func.Visible = true;
					thru5FuncSeparator.Visible = true;
					if ((thrusTable[MTEnum.TransmissionPort.Transmission24].UseReciprocal) && isRecipAllowed)
						thru5Func.ParamLabel = "Reciprocal";
					else
						thru5Func.ParamLabel = "Thru";

				}
				else
				{

					thru5Func.Visible = false;
					thru5FuncSeparator.Visible = false;

				}

				if (thrusTable[MTEnum.TransmissionPort.Transmission34].IsIncluded)
				{
					thru6Func.Visible = true;
					thru6FuncSeparator.Visible = true;
					if ((thrusTable[MTEnum.TransmissionPort.Transmission34].UseReciprocal) && isRecipAllowed)
						thru6Func.ParamLabel = "Reciprocal";
					else
						thru6Func.ParamLabel = "Thru";

				}
				else
				{
					thru6Func.Visible = false;
					thru6FuncSeparator.Visible = false;

				}

			}

		}

		/// <summary>
		/// Shows the single item that matches ThreePortSingletonThruPort, labels it Thru, and hides
		/// the other five items with their separators. A port value outside the six cases leaves
		/// every item unchanged.
		/// </summary>
		private void SetThruVisibleForThreePortLRLWSingleton()
		{

			switch (MTCalibrator.LRXParams.LRXSubSetCollections.ThreePortSingletonThruPort)
			{
				case MTEnum.TransmissionPort.Transmission12:
					
					thru1Func.ParamLabel = "Thru";
					thru1Func.Visible = true;
					thru1Separator.Visible = true;
					// Only the Transmission12 case shows thruFuncSeparator; the other cases leave
					// its visibility as it was.
					thruFuncSeparator.Visible = true;
					
					//rest hide
					thru2Func.Visible = false;
					thru2FuncSeparator.Visible = false;
					
					thru3Func.Visible = false;
					thru3FuncSeparator.Visible = false;
									
					thru4Func.Visible = false;
					thru4FuncSeparator.Visible = false;
									
					thru5Func.Visible = false;
					thru5FuncSeparator.Visible = false;

					thru6Func.Visible = false;
					thru6FuncSeparator.Visible = false;
					
					break;

				case MTEnum.TransmissionPort.Transmission13:
					thru2Func.ParamLabel = "Thru";

					//rest hide
					thru1Func.Visible = false;
					thru1Separator.Visible = false;
					
					thru2Func.Visible = true;
					thru2FuncSeparator.Visible = true;
					
					thru3Func.Visible = false;
					thru3FuncSeparator.Visible = false;
					
					thru4Func.Visible = false;
					thru4FuncSeparator.Visible = false;
									
					thru5Func.Visible = false;
					thru5FuncSeparator.Visible = false;
					
					thru6Func.Visible = false;
					thru6FuncSeparator.Visible = false;

					break;

				case MTEnum.TransmissionPort.Transmission14:
					thru3Func.ParamLabel = "Thru";
					
					//rest hide
					thru1Func.Visible = false;
					thru1Separator.Visible = false;

					thru2Func.Visible = false;
					thru2FuncSeparator.Visible = false;

					thru3Func.Visible = true;
					thru3FuncSeparator.Visible = true;
					
					thru4Func.Visible = false;
					thru4FuncSeparator.Visible = false;

					thru5Func.Visible = false;
					thru5FuncSeparator.Visible = false;
					
					thru6Func.Visible = false;
					thru6FuncSeparator.Visible = false;
					break;

				case MTEnum.TransmissionPort.Transmission23:
					thru4Func.ParamLabel = "Thru";

					//rest hide
					thru1Func.Visible = false;
					thru1Separator.Visible = false;

					thru2Func.Visible = false;
					thru2FuncSeparator.Visible = false;

					thru3Func.Visible = false;
					thru3FuncSeparator.Visible = false;

					thru4Func.Visible = true;
					thru4FuncSeparator.Visible = true;
					
					thru5Func.Visible = false;
					thru5FuncSeparator.Visible = false;

					thru6Func.Visible = false;
					thru6FuncSeparator.Visible = false;
					break;

				case MTEnum.TransmissionPort.Transmission24:
					thru5Func.ParamLabel = "Thru";
					
					//rest hide
					thru1Func.Visible = false;
					thru1Separator.Visible = false;

					thru2Func.Visible = false;
					thru2FuncSeparator.Visible = false;

					thru3Func.Visible = false;
					thru3FuncSeparator.Visible = false;

					thru4Func.Visible = false;
					thru4FuncSeparator.Visible = false;

					thru5Func.Visible = true;
					thru5FuncSeparator.Visible = true;
					
					thru6Func.Visible = false;
					thru6FuncSeparator.Visible = false;
					break;

				case MTEnum.TransmissionPort.Transmission34:
					thru6Func.ParamLabel = "Thru";
					
					//rest hide
					thru1Func.Visible = false;
					thru1Separator.Visible = false;

					thru2Func.Visible = false;
					thru2FuncSeparator.Visible = false;

					thru3Func.Visible = false;
					thru3FuncSeparator.Visible = false;

					thru4Func.Visible = false;
					thru4FuncSeparator.Visible = false;

					thru5Func.Visible = false;
					thru5FuncSeparator.Visible = false;
					
					thru6Func.Visible = true;
					thru6FuncSeparator.Visible = true;
					break;




			}
		
		}

		/// <summary>
		/// Sets each mark to the done flag. Measurement types other than Standard and
		/// Standard_Reciprocal are ignored. Clearing happens in HandleSubClick and
		/// SetMeasureComplete.
		/// </summary>
		private void SetThruCheckMark(MTEnum.CalMeasurementType type, bool done, GUIEnum.GUIPort port)
		{
			// Transmission12 sets both thruFunc and thru1Func, because both items measure the 1-2
			// pair.
			if (type == MTEnum.CalMeasurementType.Standard || type == MTEnum.CalMeasurementType.Standard_Reciprocal)
			{
				switch (port)
				{
					case GUIEnum.GUIPort.Transmission12:
						thruFunc.ShowChecked = done;
						thru1Func.ShowChecked = done;
						break;
					case GUIEnum.GUIPort.Transmission13:
						thru2Func.ShowChecked = done;
						break;
					case GUIEnum.GUIPort.Transmission14:
						thru3Func.ShowChecked = done;
						break;
					case GUIEnum.GUIPort.Transmission23:
						thru4Func.ShowChecked = done;
						break;
					case GUIEnum.GUIPort.Transmission24:
						thru5Func.ShowChecked = done;
						break;
					case GUIEnum.GUIPort.Transmission34:
						thru6Func.ShowChecked = done;
						break;
				}
			}
		}

		/// <summary>
		/// Same mapping as the GUIPort overload, keyed by MTEnum.CalPort; only the CalPort form of
		/// SetLRXComplete uses it.
		/// </summary>
		private void SetThruCheckMark(MTEnum.CalMeasurementType type, bool done, MTEnum.CalPort port)
		{
			if (type == MTEnum.CalMeasurementType.Standard || type == MTEnum.CalMeasurementType.Standard_Reciprocal)
			{
				switch (port)
				{
					case MTEnum.CalPort.Port12:
						thruFunc.ShowChecked = done;
						thru1Func.ShowChecked = done;
						break;
					case MTEnum.CalPort.Port13:
						thru2Func.ShowChecked = done;
						break;
					case MTEnum.CalPort.Port14:
						thru3Func.ShowChecked = done;
						break;
					case MTEnum.CalPort.Port23:
						thru4Func.ShowChecked = done;
						break;
					case MTEnum.CalPort.Port24:
						thru5Func.ShowChecked = done;
						break;
					case MTEnum.CalPort.Port34:
						thru6Func.ShowChecked = done;
						break;
				}
			}
		}

		/// <summary>
		/// The SOLX, SSLT, SSST and LRX overrides all forward to SetThruCheckMark. The type filter
		/// there means each of them updates marks only for thru and reciprocal results.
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
		/// Chooses which completed-measurement collection holds a pair's result:
		/// Standard_Reciprocal when that pair's UseReciprocal flag is set, otherwise Standard.
		/// ReciprocalAllow is not consulted here, so the flag alone decides the collection.
		/// </summary>
		private MTEnum.CalMeasurementType GetAppropropCalMeasurementType(MTEnum.TransmissionPort p)
		{
			MTEnum.CalMeasurementType type = MTEnum.CalMeasurementType.Standard;

			if (MTCalibrator.TransmissionPorts[p].UseReciprocal)
				type = MTEnum.CalMeasurementType.Standard_Reciprocal;

			return type;
		}

		/// <summary>
		/// thruFunc and thru1Func always read Port12. The other five marks are read only while
		/// IsExternalPortsTestSetOn is true; otherwise they keep whatever values they had before.
		/// </summary>
		protected override void SetMeasureComplete()
		{
			IDictionary<MTEnum.CalMeasurementType, ICalMeasurementCollection> calMeasTable = MTCalibrator.MeasurementsCompletedTable;
			IDictionary<MTEnum.TransmissionPort, IThruRecipModel> thrusTable = MTCalibrator.TransmissionPorts;
			thruFunc.ShowChecked = calMeasTable[GetAppropropCalMeasurementType(MTEnum.TransmissionPort.Transmission12)].Measurement[MTEnum.CalPort.Port12].IsDone;
			thru1Func.ShowChecked = calMeasTable[GetAppropropCalMeasurementType(MTEnum.TransmissionPort.Transmission12)].Measurement[MTEnum.CalPort.Port12].IsDone;

			if (SystemControl.Configuration.IsExternalPortsTestSetOn)
			{

				// For example, with the external test set on and UseReciprocal set for
				// Transmission13, thru2Func's mark comes from the Standard_Reciprocal collection
				// at Port13.
				thru2Func.ShowChecked = calMeasTable[GetAppropropCalMeasurementType(MTEnum.TransmissionPort.Transmission13)].Measurement[MTEnum.CalPort.Port13].IsDone;
				thru3Func.ShowChecked = calMeasTable[GetAppropropCalMeasurementType(MTEnum.TransmissionPort.Transmission14)].Measurement[MTEnum.CalPort.Port14].IsDone;
				thru4Func.ShowChecked = calMeasTable[GetAppropropCalMeasurementType(MTEnum.TransmissionPort.Transmission23)].Measurement[MTEnum.CalPort.Port23].IsDone;
				thru5Func.ShowChecked = calMeasTable[GetAppropropCalMeasurementType(MTEnum.TransmissionPort.Transmission24)].Measurement[MTEnum.CalPort.Port24].IsDone;
				thru6Func.ShowChecked = calMeasTable[GetAppropropCalMeasurementType(MTEnum.TransmissionPort.Transmission34)].Measurement[MTEnum.CalPort.Port34].IsDone;
			}

		}

		#region Dispose
		/// <summary>
		/// Disposes the components container only on an explicit dispose, and only when it is not
		/// null, before handing off to the base class.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#endregion
		#endregion

		#region Data Members

		//tier 1
		private SubRMenuItem thruFunc;
		/// <summary>
		/// Its visibility is switched on only by the Transmission12 singleton case.
		/// </summary>
		private System.Windows.Forms.ToolStripSeparator thruFuncSeparator;
		/// <summary>
		/// The last item on the strip, drawn as a dark blue line; nothing in this class changes its
		/// visibility.
		/// </summary>
		private GroupSeparator performGroupSeparator;
		

		//tier 2
		private SelectionRMenuItem thru1Func;
		/// <summary>
		/// Each item from thru1Func to thru6Func has a paired separator that is shown and hidden
		/// together with it.
		/// </summary>
		private System.Windows.Forms.ToolStripSeparator thru1Separator;
		private SelectionRMenuItem thru2Func;
		private System.Windows.Forms.ToolStripSeparator thru2FuncSeparator;
		private SelectionRMenuItem thru3Func;
		private System.Windows.Forms.ToolStripSeparator thru3FuncSeparator;
		private SelectionRMenuItem thru4Func;
		private System.Windows.Forms.ToolStripSeparator thru4FuncSeparator;
		private SelectionRMenuItem thru5Func;
		private System.Windows.Forms.ToolStripSeparator thru5FuncSeparator;
		private SelectionRMenuItem thru6Func;
		private System.Windows.Forms.ToolStripSeparator thru6FuncSeparator;
		
		    /// <summary>
		    /// Starts as null; Dispose checks for null before disposing it.
		    /// </summary>
		    private System.ComponentModel.IContainer components = null;
		#endregion


        
    }
}
