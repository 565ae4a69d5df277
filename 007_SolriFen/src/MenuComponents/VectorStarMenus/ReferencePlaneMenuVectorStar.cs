/*
 * Shows and edits the reference plane settings of CurrentApp.ReferencePlane for one port at a
 * time: distance, time, phase offset and loss, plus the shared dielectric and line type. Data
 * flows two ways. Numeric item edits write into RefPlane.ReferencePortCollection[portNum].
 * Reference plane change events come back through private properties that update both a cached
 * field and the matching menu item. SubscribeEvents(true) attaches the handlers and then calls
 * updateLocalVariables, which pulls line type, dielectric, active port and that port's values in
 * turn. Port-specific events are ignored unless they name the port the menu currently shows.
 */
using System;
using System.Windows.Forms;
using SolriFen.Events;
using SolriFen.TablesDialogsComponents.Dialogs;
using SolriFen.TablesDialogsComponents.Dialogs.Utilities;
using AC_MiddleTierPublic;
using AC_MiddleTierPublic.PostProcessing;
using AC_MiddleTierPublic.Utilities;

namespace SolriFen.MenuComponents.VectorStarMenus
{
    public partial class ReferencePlaneMenuVectorStar:BaseMenuControl
    {
        /// <summary>
        /// Cached copy of the port whose values are shown; its default matches the designer's
        /// initial toggle (Selection1) and submenu text ("Port 1").
        /// </summary>
        private MTEnum.PortNumberEnum portNum = MTEnum.PortNumberEnum.Port1;
        /// <summary>
        /// Cached dielectric; the default AIR matches the designer's initial "Air" selection text.
        /// </summary>
        private MTEnum.DielectricEnum dielectricType = MTEnum.DielectricEnum.AIR;
        private float phaseOffset = 0;
        private double lossValue = 0;
        /// <summary>
        /// Cached line type; the default matches the designer's initial "Coaxial" selection and
        /// decides whether the time item is visible.
        /// </summary>
        private MTEnum.LineType mediaType = MTEnum.LineType.Coaxial;

        #region public interface
        public ReferencePlaneMenuVectorStar():base()
        {
            InitializeComponent();
            // The dielectric and line type items are hidden at construction, yet their properties
            // still keep the Selection text current.
            this.dielectricSub.Visible = false;
            this.dielectricSubSeparator.Visible = false;

            this.lineTypeSelection.Visible = false;
            this.lineTypeSelectionSeparator.Visible = false;

            // When IsVesuvius is true, both port selectors stay hidden, because
            // updateLocalVariables skips its visibility switching in that case.
            if (IsVesuvius)
            {
                this.portSelectionSub.Visible = false;
                this.portSelectionTO.Visible = false;
                this.portSelectionTOSeparator.Visible = false;
            }
        }

        /// <summary>
        /// Distance and time come from the same port entry, so one call refreshes both items;
        /// UpdateTextBox runs afterwards to redraw the shown text.
        /// </summary>
        private void updateTimeDistance(MTEnum.PortNumberEnum port)
        {
            distancePE.DNumericVal = RefPlane.ReferencePortCollection[port].Distance;            
            timePE.DNumericVal = RefPlane.ReferencePortCollection[port].Time;
            UpdateTextBox();
        }

        private MTEnum.PortNumberEnum PortNum
        {
            get { return portNum; }
            set 
            {
                // The toggle and submenu display change only when the port differs, but the
                // per-port values below reload even when the same port is set again.
                if (portNum != value)
                {
                    ToggleSelectedPort(value);
                }
                portNum = value;
                updatePortLocalVariables(portNum);                                      
            }
        }

        private void ToggleSelectedPort(MTEnum.PortNumberEnum ePortNumberEnum)
        {
            // Port1 and Port2 update both selectors; Port3 and Port4 update only the submenu,
            // because the toggle offers just two choices; any other value leaves the display
            // unchanged.
            switch (ePortNumberEnum)
            {              
                case MTEnum.PortNumberEnum.Port1:
                    this.portSelectionTO.ToggleValue = GUIEnum.ToggleSel.Selection1;
                    this.portSelectionSub.Selection = "Port 1";
                    break;
                case MTEnum.PortNumberEnum.Port2:
                    this.portSelectionTO.ToggleValue = GUIEnum.ToggleSel.Selection2;
                    this.portSelectionSub.Selection = "Port 2";
                    break;
                case MTEnum.PortNumberEnum.Port3:
                    this.portSelectionSub.Selection = "Port 3";
                    break;
                case MTEnum.PortNumberEnum.Port4:
                    this.portSelectionSub.Selection = "Port 4";
                    break;
                default:
                    break;
            }
        }

        internal void updatePortLocalVariables(MTEnum.PortNumberEnum port)
        {
            updateTimeDistance(port);
            // Goes through the PhaseOffset and LossValue properties rather than the fields, so
            // each cached value and its menu item stay in step.
            PhaseOffset = RefPlane.ReferencePortCollection[port].PhaseOffset;
            LossValue = RefPlane.ReferencePortCollection[port].Loss;
        }

        private MTEnum.LineType MediaType
        {
            get { return mediaType; }
            set 
            { 
                mediaType = value;
                this.lineTypeSelection.Selection = mediaType.ToString(); 
                // Microstrip and Stripline hide the time item and its separator; every other line
                // type shows them again.
                if (mediaType == MTEnum.LineType.Microstrip || mediaType == MTEnum.LineType.Stripline)
                {
                    timePE.Visible = false;
                    timePESeparator.Visible = false;
                }
                else
                {
                    timePE.Visible = true;
                    timePESeparator.Visible = true;
                }
            }
        }

        private double LossValue
        {
            get { return lossValue; }
            set
            {
                // Stores the value, pushes it to the loss item, then redraws; for example, an
                // event carrying 3.5 leaves lossValue at 3.5 and the item showing 3.50 under its
                // N2 format.
                lossValue = value;
                this.lossPE.DNumericVal = value;
                UpdateTextBox();
            }
        }

        private float PhaseOffset
        {
            get { return phaseOffset; }
            set 
            { 
                phaseOffset = value;
                this.phaseOffsetPE.DNumericVal = value;
                UpdateTextBox();
            }
        }

        private MTEnum.DielectricEnum DielectricType
        {
            get { return dielectricType; }
            set 
            {
                dielectricType = value; 

                // For a User dielectric there is no meaningful enum name, so the numeric
                // RefPlane.DielectricVal is shown instead.
                if (dielectricType != MTEnum.DielectricEnum.User)
                    this.dielectricSub.Selection = dielectricType.ToString();
                else
                    this.dielectricSub.Selection = RefPlane.DielectricVal.ToString();
            }
        }
        #endregion

        protected override void updateLocalVariables()
        {
            // Visibility is switched first, then line type and dielectric, then the port. The
            // PortNum setter already loads the port's values, and the next call loads them a
            // second time before the base refresh runs last.
            if (!(IsVesuvius))
            {
                //either port selection TO or port selection submenu is showed
                if (SystemControl.Configuration.IsExternalPortsTestSetOn)
                {
                    this.portSelectionSub.Visible = true;
                    this.portSelectionTO.Visible = false;
                }
                else
                {
                    this.portSelectionTO.Visible = true;
                    this.portSelectionSub.Visible = false;
                }
            }

            MediaType = RefPlane.LineType;
            DielectricType = RefPlane.DielectricType;

            PortNum = RefPlane.ReferencePortCollection.ActiveReferencePort;
            updatePortLocalVariables(portNum);
            
            base.updateLocalVariables();
        }

        internal IReferencePlane RefPlane
        {
            // Read from CurrentApp on every access, so handlers and setters always address
            // whatever reference plane CurrentApp holds at that moment.
            get { return CurrentApp.ReferencePlane; }
        }

        protected override void SubscribeEvents(bool subscribe)
        {
            base.SubscribeEvents(subscribe);

            if (subscribe)
            {
                RefPlane.ReferencePortCollection.IsActiveReferencePortChangeEvent += new EventHandler<OneParamEventArg<MTEnum.PortNumberEnum>>(ReferencePortCollection_IsActiveReferencePortChangeEvent);
                RefPlane.DielectricChangeEvent += new EventHandler<ThreeParamEventArgs<MTEnum.DielectricEnum>>(RefPlane_DielectricChangeEvent);
                RefPlane.DistanceTimeChangeEvent += new EventHandler<PortRelatedParamEventArgs<double>>(RefPlane_DistanceTimeChangeEvent);
                RefPlane.PhaseOffsetChangeEvent += new EventHandler<PortRelatedParamEventArgs<float>>(RefPlane_PhaseOffsetChangeEvent);
                RefPlane.LossChangeEvent += new EventHandler<PortRelatedParamEventArgs<double>>(RefPlane_LossChangeEvent);
                RefPlane.LineTypeChangeEvent += new EventHandler<ThreeParamEventArgs<MTEnum.LineType>>(RefPlane_LineTypeChangeEvent);
                // The menu is refreshed right after subscribing, so it reflects state that changed
                // while it was unsubscribed.
                updateLocalVariables();
            }
            else
            {
                // Removal with a new delegate instance works because C# delegate removal matches
                // on target object and method, not on instance.
                RefPlane.ReferencePortCollection.IsActiveReferencePortChangeEvent -= new EventHandler<OneParamEventArg<MTEnum.PortNumberEnum>>(ReferencePortCollection_IsActiveReferencePortChangeEvent);
                RefPlane.DielectricChangeEvent -= new EventHandler<ThreeParamEventArgs<MTEnum.DielectricEnum>>(RefPlane_DielectricChangeEvent);
                RefPlane.DistanceTimeChangeEvent -= new EventHandler<PortRelatedParamEventArgs<double>>(RefPlane_DistanceTimeChangeEvent);
                RefPlane.PhaseOffsetChangeEvent -= new EventHandler<PortRelatedParamEventArgs<float>>(RefPlane_PhaseOffsetChangeEvent);
                RefPlane.LossChangeEvent -= new EventHandler<PortRelatedParamEventArgs<double>>(RefPlane_LossChangeEvent);
                RefPlane.LineTypeChangeEvent -= new EventHandler<ThreeParamEventArgs<MTEnum.LineType>>(RefPlane_LineTypeChangeEvent);
            }
        }

        private void ReferencePortCollection_IsActiveReferencePortChangeEvent(object sender, OneParamEventArg<MTEnum.PortNumberEnum> e)
        {
            // Routed through the PortNum setter, so a port switch updates both selectors and
            // reloads that port's distance, time, phase offset and loss.
            PortNum = e.Arg1;
        }

        private void RefPlane_LineTypeChangeEvent(object sender, ThreeParamEventArgs<MTEnum.LineType> e)
        {
            MediaType = e.ParamValue;
        }

        private void RefPlane_LossChangeEvent(object sender, PortRelatedParamEventArgs<double> e)
        {
            // Events for other ports are ignored; for example, a loss change on Port2 while Port1
            // is shown leaves the display alone.
            if (e.PortNumber == PortNum)
            {
                LossValue = e.ParamValue;
            }
        }

        private void RefPlane_PhaseOffsetChangeEvent(object sender, PortRelatedParamEventArgs<float> e)
        {
            if (e.PortNumber == PortNum)
            {
                PhaseOffset = e.ParamValue;
            }
        }
	
        private void RefPlane_DistanceTimeChangeEvent(object sender, PortRelatedParamEventArgs<double> e)
        {
            if (e.PortNumber == PortNum)
            {
                // Both distance and time are reloaded from the collection rather than using
                // e.ParamValue, because a change to one can be reported for either.
                updateTimeDistance(PortNum);                               
            }
        }

        protected double GetAppropMTUnit(double val)
        {
            // convert from meters
            double ret = val;
            // Converts the given distance to time using the reference plane's current dielectric
            // value and returns that conversion result.
            ret = UnitConversion.ConvertDistanceToTimeMKS(val, CurrentApp.ReferencePlane.DielectricVal);

            return ret;
        }

        private void RefPlane_DielectricChangeEvent(object sender, ThreeParamEventArgs<MTEnum.DielectricEnum> e)
        {
            DielectricType = e.ParamValue;
        }

        private void lossPE_NumericValueChanged(object sender, EventArgs e)
        {
            try
            {
                // The cast assumes the numeric item raises a NumericItemEvent. A failed cast or a
                // rejected write is only printed to the console, and SendCommit is still set in
                // finally whether or not the write succeeded.
                NumericItemEvent nie = (NumericItemEvent)e;
                RefPlane.ReferencePortCollection[portNum].Loss = nie.DNumericVal;
            }
            catch(Exception ex)
            {
                System.Console.WriteLine(ex.Message);
            }
            finally
            {
                SendCommit = true;
            }

        }

        private void timePE_NumericValueChanged(object sender, EventArgs e)
        {
            try
            {
                NumericItemEvent nie = (NumericItemEvent)e;
                // Writes the time for the displayed port; the reference plane's
                // DistanceTimeChangeEvent handler then reloads both time and distance from the
                // collection.
                RefPlane.ReferencePortCollection[portNum].Time = nie.DNumericVal;
            }
            catch(Exception ex)
            {
                System.Console.WriteLine(ex.Message);
            }
            finally
            {
                SendCommit = true;
            }
        }

        private void distancePE_NumericValueChanged(object sender, EventArgs e)
        {
            try
            {
                NumericItemEvent nie = (NumericItemEvent)e;
                RefPlane.ReferencePortCollection[portNum].Distance = nie.DNumericVal;
            }
            catch (Exception ex)
            {
                System.Console.WriteLine(ex.Message);
            }
            finally
            {
                SendCommit = true;
            }
        }

        //port selection toggle item's click event handler
        private void portSelectionTO_Click(object sender, EventArgs e)
        {
            // Reads the toggle's value after the click; Selection1 maps to Port1 and any other
            // value to Port2. The menu display itself changes only through PortNum, for example
            // via the active-port change handler.
            GUIEnum.ToggleSel toggleSelection = ((ToggleRMenuItem)sender).ToggleValue;
            if (toggleSelection == GUIEnum.ToggleSel.Selection1)
                RefPlane.ReferencePortCollection.ActiveReferencePort = MTEnum.PortNumberEnum.Port1;
            else
                RefPlane.ReferencePortCollection.ActiveReferencePort = MTEnum.PortNumberEnum.Port2;
        }

        private void phaseOffsetPE_NumericValueChanged(object sender, EventArgs e)
        {
            try
            {
                NumericItemEvent nie = (NumericItemEvent)e;
                // Unlike the other numeric handlers, this one reads the decimal NumericVal and
                // narrows it to float to match the PhaseOffset type.
                RefPlane.ReferencePortCollection[portNum].PhaseOffset = (float)nie.NumericVal;
            }
            catch(Exception ex)
            {
                System.Console.WriteLine(ex.Message);
            }
            finally
            {
                SendCommit = true;
            }
        }

        //auto reference function
        private void autoRefFunc_Click(object sender, EventArgs e)
        {
            //start autoreference
            try
            {
                // Runs the auto-reference routine for the displayed port only; a failure is
                // written to the event log, and no commit flag is set here.
                RefPlane.ReferencePortCollection[portNum].AutoFunc();
            }
            catch (Exception ex)
            {
                WriteErrorToEventLog("Exception occurs when trying to perform autoreference.", ex);
            }
        }

        private void lineTypeSelection_Click(object sender, EventArgs e)
        {
            try
            {
                // The line type item opens the "ReferencePlaneDlg" dialog instead of changing the
                // line type in place.
                TableDialogController.ChangeDialog("ReferencePlaneDlg");
            }
            catch (Exception ex)
            {
                WriteErrorToEventLog("Exception occurs when trying to display reference plane dialog.", ex);
            }
       }

        //selecting port through submenu
        private void portSelectionSub_Click(object sender, EventArgs e)
        {
            DialogResult result = DialogResult.None;
            // The dialog opens preselected on the displayed port. Its result is stored but not
            // checked, so ActiveReferencePort is set to dlg.PortSelected however the dialog was
            // closed.
            FourPortsSelectionDlg dlg = new FourPortsSelectionDlg(portNum);
            result = dlg.ShowDialog();
            RefPlane.ReferencePortCollection.ActiveReferencePort = dlg.PortSelected;
        }
    }
}
