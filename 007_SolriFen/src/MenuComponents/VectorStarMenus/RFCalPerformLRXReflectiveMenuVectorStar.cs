/*
 * Runs the reflective step of an LRX calibration as a menu of open-like and short-like measure
 * items for a pair of ports, X and Y. On refresh, SetVisibleMeasurementSelection calls
 * updateLocalVar, which reads the LRX subset for calNum from MTCalibrator. From it, the menu takes
 * the band count, the reflection type of each band and the port pair, and these decide which items
 * are shown. Handlers attached in SubscribeEvents keep the band count and reflection types current
 * between refreshes. A click clears the item's check mark and starts MeasureOpen or MeasureShort
 * on the X or Y port. SetLRXComplete and SetMeasureComplete then set the check marks from
 * completion reports.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;

using AC_MiddleTierPublic;
using GUIEnum = SolriFen.GUIEnum;
namespace SolriFen.MenuComponents.VectorStarMenus
{
    /// <summary>
    /// Summary description for ReflectiveLRXMenu.
    /// </summary>
    public partial class RFCalPerformLRXReflectiveMenuVectorStar : BaseRFCalPerform
    {
        /// <summary>
        /// Selects which entry of LRXSubSetCollections this menu reads. SetCalNum changes it, and
        /// updateLocalVar applies the change on the next refresh.
        /// </summary>
        private AC_MiddleTierPublic.MTEnum.CalNum calNum = AC_MiddleTierPublic.MTEnum.CalNum.TWENTY_SEVEN;
        
        /// <summary>
        /// Band count copied from the LRX subset. A value of 1 makes band 1's reflection type alone
        /// decide which items are visible.
        /// </summary>
        int numBands=1; 
        
        /// <summary>
        /// Reflection types per band, both starting as OPEN_LIKE until updateLocalVar or the change
        /// events overwrite them.
        /// </summary>
        MTEnum.LRXReflectionTypeUse bnd1ReflectionType = MTEnum.LRXReflectionTypeUse.OPEN_LIKE;
        MTEnum.LRXReflectionTypeUse bnd2ReflectionType = MTEnum.LRXReflectionTypeUse.OPEN_LIKE;
        /// <summary>
        /// Cached subset. The LrxParams getter fills it lazily, and updateLocalVar overwrites it on
        /// every refresh.
        /// </summary>
        AC_MiddleTierPublic.PostProcessing.Calibration.ILRXSubSet lrxParams = null;


        /// <summary>
        /// The defaults agree with the mapping in SetSelectedPortXY: P13 gives X = PORT_ONE and Y =
        /// PORT_THREE.
        /// </summary>
        AC_MiddleTierPublic.MTEnum.TransmissionPort selectedPort = AC_MiddleTierPublic.MTEnum.TransmissionPort.P13;
        MTEnum.PortNumberEnum selectedPortX = MTEnum.PortNumberEnum.PORT_ONE;
        MTEnum.PortNumberEnum selectedPortY = MTEnum.PortNumberEnum.PORT_THREE;

        private AC_MiddleTierPublic.MTEnum.PortNumberEnum SelectedPortY
        {
            get { return selectedPortY; }
            set { selectedPortY = value; }
        }

        private AC_MiddleTierPublic.MTEnum.PortNumberEnum SelectedPortX
        {
            get { return selectedPortX; }
            set { selectedPortX = value; }
        }

        /// <summary>
        /// Assigning through this setter keeps SelectedPortX and SelectedPortY in step with the
        /// port pair. Writing the field directly would leave X and Y stale.
        /// </summary>
        private AC_MiddleTierPublic.MTEnum.TransmissionPort SelectedPort
        {
            get {
                return selectedPort; 
            }
            set
            {
                selectedPort = value;
                SetSelectedPortXY(value);
                updatePortsLabel();
            }
        }
        private void updatePortsLabel()
        {
        }

        /// <summary>
        /// Splits a port pair into its lower port (X) and higher port (Y). For example, P24 gives X
        /// = PORT_TWO and Y = PORT_FOUR. Any value not listed falls to default and keeps the
        /// previous X and Y.
        /// </summary>
        private void SetSelectedPortXY(MTEnum.TransmissionPort p)
        {
            switch (p)
            {
                case MTEnum.TransmissionPort.P12:
                    SelectedPortX = MTEnum.PortNumberEnum.PORT_ONE;
                    SelectedPortY = MTEnum.PortNumberEnum.PORT_TWO;
                    break;
                case MTEnum.TransmissionPort.P13:
                    SelectedPortX = MTEnum.PortNumberEnum.PORT_ONE;
                    SelectedPortY = MTEnum.PortNumberEnum.PORT_THREE;
                    break;
                case MTEnum.TransmissionPort.P14:
                    SelectedPortX = MTEnum.PortNumberEnum.PORT_ONE;
                    SelectedPortY = MTEnum.PortNumberEnum.PORT_FOUR;
                    break;
                case MTEnum.TransmissionPort.P23:
                    SelectedPortX = MTEnum.PortNumberEnum.PORT_TWO;
                    SelectedPortY = MTEnum.PortNumberEnum.PORT_THREE;
                    break;
                case MTEnum.TransmissionPort.P24:
                    SelectedPortX = MTEnum.PortNumberEnum.PORT_TWO;
                    SelectedPortY = MTEnum.PortNumberEnum.PORT_FOUR;
                    break;
                case MTEnum.TransmissionPort.P34:
                    SelectedPortX = MTEnum.PortNumberEnum.PORT_THREE;
                    SelectedPortY = MTEnum.PortNumberEnum.PORT_FOUR;
                    break;
                default:
                    break;
            }
        }

        private AC_MiddleTierPublic.MTEnum.CalNum CalNum
        {
            get { return calNum; }
            set { calNum = value; }
        }


        /// <summary>
        /// Writes only the field, so the already cached lrxParams is replaced only when
        /// updateLocalVar next runs.
        /// </summary>
        internal void SetCalNum(AC_MiddleTierPublic.MTEnum.CalNum newCalNum)
        {
            calNum = newCalNum;
        }

        /// <summary>
        /// On first read with no cached subset, fetches the entry for calNum from MTCalibrator and
        /// keeps it for later reads.
        /// </summary>
        private AC_MiddleTierPublic.PostProcessing.Calibration.ILRXSubSet LrxParams
        {
            get 
            { 
                if (lrxParams == null)
                    lrxParams = MTCalibrator.LRXParams.LRXSubSetCollections[calNum]; 
                return lrxParams; 
            }
            set { lrxParams = value; }
        }

        private MTEnum.LRXReflectionTypeUse Bnd2ReflectionType
        {
            get { return bnd2ReflectionType; }
            set { bnd2ReflectionType = value; }
        }

        private MTEnum.LRXReflectionTypeUse Bnd1ReflectionType
        {
            get { return bnd1ReflectionType; }
            set { bnd1ReflectionType = value; }
        }

        private int NumBands
        {
            get { return numBands; }
            set { numBands = value; }
        }

        public RFCalPerformLRXReflectiveMenuVectorStar()
        {
            // This call is required by the Windows.Forms Designer.
            InitializeComponent();
            lineMatchesSub.Visible = false;
            lineMatchesSubSeparator.Visible = false;
        }

        /// <summary>
        /// Re-reads the subset for the current calNum on every call, so values cached by earlier
        /// refreshes are replaced before visibility is decided.
        /// </summary>
        private void updateLocalVar()
        {
            AC_MiddleTierPublic.PostProcessing.Calibration.ILRXSubSetCollection calCollect = MTCalibrator.LRXParams.LRXSubSetCollections;
            LrxParams = calCollect[CalNum];
           
            NumBands = LrxParams.NumBands;
            Bnd1ReflectionType = LrxParams.Band1ReflectionTypeToUse;
            Bnd2ReflectionType = LrxParams.Band2ReflectionTypeToUse;

            // For cal number TWENTY_EIGHT in a three-port calibration, the pair comes from the
            // collection's TWO_LRL setting rather than from the subset. Other three-port cal types
            // keep whatever pair was selected before.
            if (calNum == MTEnum.CalNum.TWENTY_EIGHT)
            {
                if (CalType == MTEnum.CalType.THREE_PORT)
                {
                    if (calCollect.ThreePortCalType == MTEnum.LRXThreePortCalType.TWO_LRL)
                    {
                        SelectedPort = calCollect.CalBPortForThreePortTwoLRL;
                    }
                }
                else
                {
                    SelectedPort = LrxParams.PortSelection;
                }
            }
            else
            {
                SelectedPort = LrxParams.PortSelection;
            }
            // Runs after the port pair is set, so the base refresh sees the new X and Y.
            base.updateLocalVariables();
        }
        /// <summary>
        /// Passing false detaches the same three handlers. Removal with a new delegate works
        /// because delegates for the same method and target compare equal.
        /// </summary>
        protected override void SubscribeEvents(bool subscribe)
        {
            base.SubscribeEvents(subscribe);
            if (subscribe)
            {
                MTCalibrator.LRXParams.NumBandChangedEvent += new EventHandler(LrxParams_NumBandChangedEvent);
                MTCalibrator.LRXParams.Bnd1ReflectionTypeToUseChangedEvent += new EventHandler(LrxParams_Bnd1ReflectionTypeToUseChangedEvent);
                MTCalibrator.LRXParams.Bnd2ReflectionTypeToUseChangedEvent += new EventHandler(LrxParams_Bnd2ReflectionTypeToUseChangedEvent);
            }
            else
            {
                MTCalibrator.LRXParams.NumBandChangedEvent -= new EventHandler(LrxParams_NumBandChangedEvent);
                MTCalibrator.LRXParams.Bnd1ReflectionTypeToUseChangedEvent -= new EventHandler(LrxParams_Bnd1ReflectionTypeToUseChangedEvent);
                MTCalibrator.LRXParams.Bnd2ReflectionTypeToUseChangedEvent -= new EventHandler(LrxParams_Bnd2ReflectionTypeToUseChangedEvent);
            }
        }


        /// <summary>
        /// The cast throws InvalidCastException if the event arrives with any other EventArgs type.
        /// Only the stored value changes: visibility updates on the next
        /// SetVisibleMeasurementSelection.
        /// </summary>
        private void LrxParams_Bnd2ReflectionTypeToUseChangedEvent(object sender, EventArgs e)
        {
            AC_MiddleTierPublic.ThreeParamEventArgs<MTEnum.LRXReflectionTypeUse> aArg
               = (AC_MiddleTierPublic.ThreeParamEventArgs<MTEnum.LRXReflectionTypeUse>)e;
            Bnd2ReflectionType = aArg.ParamValue;
        }

        private void LrxParams_Bnd1ReflectionTypeToUseChangedEvent(object sender, EventArgs e)
        {
            AC_MiddleTierPublic.ThreeParamEventArgs<MTEnum.LRXReflectionTypeUse> aArg
               = (AC_MiddleTierPublic.ThreeParamEventArgs<MTEnum.LRXReflectionTypeUse>)e;
            Bnd1ReflectionType = aArg.ParamValue;
        }

        /// <summary>
        /// The band count arrives as a short and is widened to int.
        /// </summary>
        private void LrxParams_NumBandChangedEvent(object sender, EventArgs e)
        {
            AC_MiddleTierPublic.ThreeParamEventArgs<short> aArg
               = (AC_MiddleTierPublic.ThreeParamEventArgs<short>)e;
            NumBands = aArg.ParamValue;
        }

        /// <summary>
        /// Matches on the item's Name, which must equal the Name strings set in
        /// InitializeComponent. The check mark is cleared before measuring so that a later
        /// completion report can set it again.
        /// </summary>
        protected override void HandleSubClick(BaseRMenuItem item)
        {
            string strItemName = item.Name;
            
            try
            {
                switch (strItemName)
                {
                    case "portXOpenLikeFunc":
                        portXOpenLikeFunc.ShowChecked = false;
                        MTCalibrator.MeasureOpen(SelectedPortX);
                        break;
                    case "portXShortLikeFunc":
                        portXShortLikeFunc.ShowChecked = false;
                        MTCalibrator.MeasureShort(SelectedPortX);
                        break;
                    case "portYOpenLikeFunc":
                        portYOpenLikeFunc.ShowChecked = false;
                        MTCalibrator.MeasureOpen(SelectedPortY);
                        break;
                    case "portYShortLikeFunc":
                        portYShortLikeFunc.ShowChecked = false;
                        MTCalibrator.MeasureShort(SelectedPortY);
                        break;
                    default:
                        break;
                }

            }
            catch (Exception e)
            {
                Console.WriteLine(e.Message);
            }
            finally
            {
                SendCommit = true;
            }
        }
        /// <summary>
        /// Refreshes both label sets, X first, from the current SelectedPortX and SelectedPortY.
        /// </summary>
        protected override void updatePortLabel()
        {
            updatePortXLabel();
            updatePortYLabel();
        }

        /// <summary>
        /// With one band, or with two bands of the same type, band 1's type decides. For example,
        /// NumBands 2 with band 1 OPEN_LIKE and band 2 SHORT_LIKE shows all four items, since each
        /// type is needed on both ports.
        /// </summary>
        protected override void SetVisibleMeasurementSelection()
        {
            updateLocalVar();

            if (NumBands == 1)
            {
                SetVisibleUsingOneReflect();                
            }
            else
            {
                if (Bnd1ReflectionType == Bnd2ReflectionType)
                {
                    SetVisibleUsingOneReflect();                    
                }
                else
                {
                    portXOpenLikeFunc.Visible = true;
                    portXOpenLikeFuncSeparator.Visible = true;
                    portYOpenLikeFunc.Visible = true;
                    portYOpenLikeFuncSeparator.Visible = true;
                    portXShortLikeFunc.Visible = true;
                    portXShortLikeFuncSeparator.Visible = true;
                    portYShortLikeFunc.Visible = true;
                    portYShortLikeFuncSeparator.Visible = true;
                }
            }
        }

        /// <summary>
        /// OPEN_LIKE shows only the open items and SHORT_LIKE only the short items, each with its
        /// separator. BOTH shows all four. Any other value leaves visibility as it was.
        /// </summary>
        private void SetVisibleUsingOneReflect()
        {
            switch (Bnd1ReflectionType)
            {
                case MTEnum.LRXReflectionTypeUse.OPEN_LIKE:
                    portXOpenLikeFunc.Visible = true;
                    portXOpenLikeFuncSeparator.Visible = true;
                    portYOpenLikeFunc.Visible = true;
                    portYOpenLikeFuncSeparator.Visible = true;
                    portXShortLikeFunc.Visible = false;
                    portXShortLikeFuncSeparator.Visible = false;
                    portYShortLikeFunc.Visible = false;
                    portYShortLikeFuncSeparator.Visible = false;
                    break;
                case MTEnum.LRXReflectionTypeUse.SHORT_LIKE:
                    portXOpenLikeFunc.Visible = false;
                    portXOpenLikeFuncSeparator.Visible = false;
                    portYOpenLikeFunc.Visible = false;
                    portYOpenLikeFuncSeparator.Visible = false;
                    portXShortLikeFunc.Visible = true;
                    portXShortLikeFuncSeparator.Visible = true;
                    portYShortLikeFunc.Visible = true;
                    portYShortLikeFuncSeparator.Visible = true;
                    break;
                case MTEnum.LRXReflectionTypeUse.BOTH:
                    portXOpenLikeFunc.Visible = true;
                    portXOpenLikeFuncSeparator.Visible = true;
                    portYOpenLikeFunc.Visible = true;
                    portYOpenLikeFuncSeparator.Visible = true;
                    portXShortLikeFunc.Visible = true;
                    portXShortLikeFuncSeparator.Visible = true;
                    portYShortLikeFunc.Visible = true;
                    portYShortLikeFuncSeparator.Visible = true;
                    break;
                default:
                    break;
            }
        }



        /// <summary>
        /// These overrides intentionally leave connector type and model color unchanged for this
        /// menu.
        /// </summary>
        protected override void AssignConnectorType()
        { }

        protected override void AssignConnectorType(GUIEnum.GUIPort guiPort)
        { }

        #region modelname manage
        protected override void AssignModelColor(MTEnum.CalMethod method)
        { }
        #endregion

        /// <summary>
        /// Both X items share one label. For example, SelectedPortX = PORT_THREE labels both open
        /// and short X items "Port 3". A value outside the four ports leaves the labels as they
        /// were.
        /// </summary>
        protected override void updatePortXLabel()
        {
            switch (SelectedPortX)
            {
                case MTEnum.PortNumberEnum.PORT_ONE:
                    portXOpenLikeFunc.ParamLabel="Port 1";
                    portXShortLikeFunc.ParamLabel = "Port 1";
                    break;
                case MTEnum.PortNumberEnum.PORT_TWO:
                    portXOpenLikeFunc.ParamLabel = "Port 2";
                    portXShortLikeFunc.ParamLabel = "Port 2";
                    break;
                case MTEnum.PortNumberEnum.PORT_THREE:
                    portXOpenLikeFunc.ParamLabel = "Port 3";
                    portXShortLikeFunc.ParamLabel = "Port 3";
                    break;
                case MTEnum.PortNumberEnum.PORT_FOUR:
                    portXOpenLikeFunc.ParamLabel = "Port 4";
                    portXShortLikeFunc.ParamLabel = "Port 4";
                    break;
            }
        }

        /// <summary>
        /// Same mapping as the X labels, applied to the two Y items from SelectedPortY.
        /// </summary>
        protected override void updatePortYLabel()
        {
            switch (SelectedPortY)
            {
                case MTEnum.PortNumberEnum.PORT_ONE:
                    portYOpenLikeFunc.ParamLabel = "Port 1";
                    portYShortLikeFunc.ParamLabel = "Port 1";
                    break;
                case MTEnum.PortNumberEnum.PORT_TWO:
                    portYOpenLikeFunc.ParamLabel = "Port 2";
                    portYShortLikeFunc.ParamLabel = "Port 2";
                    break;
                case MTEnum.PortNumberEnum.PORT_THREE:
                    portYOpenLikeFunc.ParamLabel = "Port 3";
                    portYShortLikeFunc.ParamLabel = "Port 3";
                    break;
                case MTEnum.PortNumberEnum.PORT_FOUR:
                    portYOpenLikeFunc.ParamLabel = "Port 4";
                    portYShortLikeFunc.ParamLabel = "Port 4";
                    break;
            }
        }
        
        /// <summary>
        /// Converts the calibration port name by name. Any CalPort not listed leaves portNum at its
        /// initial PORT_ONE.
        /// </summary>
        protected override void SetLRXComplete(AC_MiddleTierPublic.MTEnum.CalMeasurementType type, bool done, AC_MiddleTierPublic.MTEnum.CalPort port)
        {
            AC_MiddleTierPublic.MTEnum.PortNumberEnum portNum = AC_MiddleTierPublic.MTEnum.PortNumberEnum.PORT_ONE;
            switch (port)
            {
                case MTEnum.CalPort.PORT_ONE:
                    portNum = MTEnum.PortNumberEnum.PORT_ONE;
                    break;
                case MTEnum.CalPort.PORT_TWO:
                    portNum = MTEnum.PortNumberEnum.PORT_TWO;
                    break;
                case MTEnum.CalPort.PORT_THREE:
                    portNum = MTEnum.PortNumberEnum.PORT_THREE;
                    break;
                case MTEnum.CalPort.PORT_FOUR:
                    portNum = MTEnum.PortNumberEnum.PORT_FOUR;
                    break;
                default:
                    break;
            }
            // X is tested before Y, so a port that is neither leaves every check mark unchanged.
            // Only the OPEN and SHORT measurement types affect items here.
            if (portNum == SelectedPortX)
            {
                switch (type)
                {
                    case MTEnum.CalMeasurementType.OPEN:
                        portXOpenLikeFunc.ShowChecked = done;
                        break;
                    case MTEnum.CalMeasurementType.SHORT:
                        portXShortLikeFunc.ShowChecked = done;
                        break;
                    default:
                        break;
                }
            }
            else if (portNum == SelectedPortY)
            {
                switch (type)
                {
                    case MTEnum.CalMeasurementType.OPEN:
                        portYOpenLikeFunc.ShowChecked = done;
                        break;
                    case MTEnum.CalMeasurementType.SHORT:
                        portYShortLikeFunc.ShowChecked = done;
                        break;
                    default:
                        break;
                }
            }
        }

        /// <summary>
        /// These casts convert by underlying enum value, so they pick the right CalPort only while
        /// both enums give each port the same number. They differ from SetLRXComplete, which maps
        /// port names explicitly.
        /// </summary>
        protected override void SetMeasureComplete()
        {
            AC_MiddleTierPublic.MTEnum.CalPort aPortX = (AC_MiddleTierPublic.MTEnum.CalPort)SelectedPortX;
            AC_MiddleTierPublic.MTEnum.CalPort aPortY = (AC_MiddleTierPublic.MTEnum.CalPort)SelectedPortY;
             
            // The dictionary indexer throws KeyNotFoundException if OPEN or SHORT has no entry.
            IDictionary<AC_MiddleTierPublic.MTEnum.CalMeasurementType, AC_MiddleTierPublic.PostProcessing.Calibration.ICalMeasurementCollection> aDictMeasComplete
                = MTCalibrator.MeasurementsCompletedTable;
              // Only these three calibration methods sync the check marks. Any other method leaves
              // them as they are.
              switch (CalMethod)
            {
                case AC_MiddleTierPublic.MTEnum.CalMethod.PORT_EXTENSION:
                case AC_MiddleTierPublic.MTEnum.CalMethod.LRX_SELFCAL:
                case AC_MiddleTierPublic.MTEnum.CalMethod.LRL:
                    portXOpenLikeFunc.ShowChecked = aDictMeasComplete[AC_MiddleTierPublic.MTEnum.CalMeasurementType.OPEN].Measurement[aPortX].IsDone;
                    portXShortLikeFunc.ShowChecked = aDictMeasComplete[AC_MiddleTierPublic.MTEnum.CalMeasurementType.SHORT].Measurement[aPortX].IsDone;
                    portYOpenLikeFunc.ShowChecked = aDictMeasComplete[AC_MiddleTierPublic.MTEnum.CalMeasurementType.OPEN].Measurement[aPortY].IsDone;
                    portYShortLikeFunc.ShowChecked = aDictMeasComplete[AC_MiddleTierPublic.MTEnum.CalMeasurementType.SHORT].Measurement[aPortY].IsDone;
                    break;
                default:
                    break;
            }
        }
    }
}
