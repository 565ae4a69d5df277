/*
 * Provides the menu panel for the reflective step of an LRX calibration, built on
 * BaseRFCalPerform. It reads the active calibration's LRX sub-set from MTCalibrator.LRXParams and
 * turns the selected transmission port pair into an X port and a Y port. It then shows or hides
 * the open-like and short-like measurement items for those ports, depending on the band count and
 * each band's reflection type. A click on an item clears its check mark and asks MTCalibrator to
 * measure that standard on that port. Completion callbacks from the base class set the marks
 * again, and subscribed parameter events keep the band count and reflection-type fields current.
 */
using System;
using System.Drawing;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using AC_MiddleTierPublic;
using AC_MiddleTierPublic.PostProcessing.Calibration;

namespace SolriFen.MenuComponents.Menus
{
    /// <summary>
    /// Items come in pairs, X port then Y port, each followed by its separator, and a
    /// GroupSeparator sits between the two groups. Visibility is always switched for an item and
    /// its separator together so no stray separators are left.
    /// </summary>
    public class RFCalPerformLRXReflectiveMenu : BaseRFCalPerform
    {
        #region Members.
        /// <summary>
        /// The Name strings given to these four items in InitializeComponent are the keys
        /// HandleSubClick switches on, so renaming an item means changing both places.
        /// </summary>
        private SelectionRMenuItem portXOpenLikeFunc;
        private System.Windows.Forms.ToolStripSeparator portXOpenLikeFuncSeparator;
        private SelectionRMenuItem portXShortLikeFunc;
        private System.Windows.Forms.ToolStripSeparator portXShortLikeFuncSeparator;
        private GroupSeparator portXGrpSeparator;
        private SelectionRMenuItem portYOpenLikeFunc;
        private System.Windows.Forms.ToolStripSeparator portYOpenLikeFuncSeparator;
        private SelectionRMenuItem portYShortLikeFunc;
        private System.Windows.Forms.ToolStripSeparator portYShortLikeFuncSeparator;
        /// <summary>
        /// Created and added to the strip, but the constructor hides it and its separator, and
        /// nothing in this class shows them again.
        /// </summary>
        private SubRMenuItem lineMatchesSub;
        private System.Windows.Forms.ToolStripSeparator lineMatchesSubSeparator;

        /// <summary>
        /// Disposed in Dispose only when it is not null.
        /// </summary>
        private IContainer components = null;

        /// <summary>
        /// Selects which sub-set of LRXSubSetCollections this menu reads. It is written by
        /// SetCalNum and also compared directly in updateLocalVar.
        /// </summary>
        private AC_MiddleTierPublic.MTEnum.CalNum calNum = AC_MiddleTierPublic.MTEnum.CalNum.CalNum1;

        /// <summary>
        /// Kept in step with the parameter object by LrxParams_NumBandChangedEvent and by
        /// updateLocalVar; a value of 1 limits the menu to band 1's reflection type.
        /// </summary>
        private int numBands = 1;
        /// <summary>
        /// Both defaults are OpenLike until updateLocalVar or a change event overwrites them.
        /// </summary>
        private AC_MiddleTierPublic.MTEnum.LRXReflectionTypeUse bnd1ReflectionType = AC_MiddleTierPublic.MTEnum.LRXReflectionTypeUse.OpenLike;
        private AC_MiddleTierPublic.MTEnum.LRXReflectionTypeUse bnd2ReflectionType = AC_MiddleTierPublic.MTEnum.LRXReflectionTypeUse.OpenLike;

        /// <summary>
        /// Cached sub-set, filled lazily by the LrxParams getter and replaced on every
        /// updateLocalVar call.
        /// </summary>
        private AC_MiddleTierPublic.PostProcessing.Calibration.ILRXSubSet lrxParams = null;

        /// <summary>
        /// The three port defaults are set by field initializers, not by the SelectedPort setter,
        /// so they agree with each other only because PORT13 maps to PortOne and PortThree in
        /// SetSelectedPortXY.
        /// </summary>
        private AC_MiddleTierPublic.MTEnum.TransmissionPort selectedPort = AC_MiddleTierPublic.MTEnum.TransmissionPort.PORT13;
        private AC_MiddleTierPublic.MTEnum.PortNumberEnum selectedPortX = AC_MiddleTierPublic.MTEnum.PortNumberEnum.PortOne;
        private AC_MiddleTierPublic.MTEnum.PortNumberEnum selectedPortY = AC_MiddleTierPublic.MTEnum.PortNumberEnum.PortThree;
        #endregion
        
        #region Constructor and dispose.

        /// <summary>
        /// Each menu item field is null until InitializeComponent runs, so the line-match items can
        /// only be hidden after it.
        /// </summary>
        public RFCalPerformLRXReflectiveMenu() : base()
        {
            InitializeComponent();
            this.lineMatchesSub.Visible = false;
            this.lineMatchesSubSeparator.Visible = false;
        }
        #endregion
        

        #region MT local properties.

        /// <summary>
        /// Re-reads the sub-set for the current calibration number and copies its band count and
        /// reflection types into the local fields. It then decides the transmission port and lets
        /// the base class refresh its own state last.
        /// </summary>
        private void updateLocalVar()
        {
            ILRXSubSetCollection collection = MTCalibrator.LRXParams.LRXSubSetCollections;
            this.LrxParams = collection[this.CalNum];
            this.NumBands = this.LrxParams.NumBands;
            this.Bnd1ReflectionType = this.LrxParams.Band1ReflectionTypeToUse;
            this.Bnd2ReflectionType = this.LrxParams.Band2ReflectionTypeToUse;
            // Calibration 2 with CalType13 takes its port from the collection's three-port
            // setting, and only when that setting is TwoLRL_B. In every other case the sub-set's
            // own PortSelection is used.
            if (this.calNum == MTEnum.CalNum.CalNum2)
            {
                if (this.CalType == MTEnum.CalType.CalType13)
                {
                    // When the three-port type is not TwoLRL_B, SelectedPort is not assigned, so
                    // X, Y and the labels keep whatever values they already had.
                    if (collection.ThreePortCalType == MTEnum.LRXThreePortCalType.TwoLRL_B)
                    {
                        this.SelectedPort = collection.CalBPortForThreePortTwoLRL;
                    }
                }
                else
                {
                    this.SelectedPort = this.LrxParams.PortSelection;
                }
            }
            else
            {
                this.SelectedPort = this.LrxParams.PortSelection;
            }

            base.updateLocalVariables();
        }

        private MTEnum.PortNumberEnum SelectedPortY
        {
            get { return this.selectedPortY; }
            set
            {
                this.selectedPortY = value;
            }
        }
        
        private MTEnum.PortNumberEnum SelectedPortX
        {
            get { return this.selectedPortX; }
            set
            {
                this.selectedPortX = value;
            }
        }

        /// <summary>
        /// The setter derives X and Y from the pair before calling updatePortsLabel, so anything
        /// reading SelectedPortX or SelectedPortY afterwards sees the new ports.
        /// </summary>
        private MTEnum.TransmissionPort SelectedPort
        {
            get { return this.selectedPort; }
            set
            {
                this.selectedPort = value;
                this.SetSelectedPortXY(value);
                this.updatePortsLabel();
            }
        }
        private void updatePortsLabel()
        {
        }

        /// <summary>
        /// Splits a port pair into its lower-numbered port (X) and higher-numbered port (Y). For
        /// example, PORT24 gives X = PortTwo and Y = PortFour. A value outside the six listed cases
        /// leaves X and Y unchanged.
        /// </summary>
        private void SetSelectedPortXY(MTEnum.TransmissionPort p)
        {
            switch (p)
            {
                case MTEnum.TransmissionPort.PORT12:
                    this.SelectedPortX = AC_MiddleTierPublic.MTEnum.PortNumberEnum.PortOne;
                    this.SelectedPortY = AC_MiddleTierPublic.MTEnum.PortNumberEnum.PortTwo;
                    break;
                case MTEnum.TransmissionPort.PORT13:
                    this.SelectedPortX = AC_MiddleTierPublic.MTEnum.PortNumberEnum.PortOne;
                    this.SelectedPortY = AC_MiddleTierPublic.MTEnum.PortNumberEnum.PortThree;
                    break;
                case MTEnum.TransmissionPort.PORT14:
                    this.SelectedPortX = AC_MiddleTierPublic.MTEnum.PortNumberEnum.PortOne;
                    this.SelectedPortY = AC_MiddleTierPublic.MTEnum.PortNumberEnum.PortFour;
                    break;
                case MTEnum.TransmissionPort.PORT23:
                    this.SelectedPortX = AC_MiddleTierPublic.MTEnum.PortNumberEnum.PortTwo;
                    this.SelectedPortY = AC_MiddleTierPublic.MTEnum.PortNumberEnum.PortThree;
                    break;
                case MTEnum.TransmissionPort.PORT24:
                    this.SelectedPortX = AC_MiddleTierPublic.MTEnum.PortNumberEnum.PortTwo;
                    this.SelectedPortY = AC_MiddleTierPublic.MTEnum.PortNumberEnum.PortFour;
                    break;
                case MTEnum.TransmissionPort.PORT34:
                    this.SelectedPortX = AC_MiddleTierPublic.MTEnum.PortNumberEnum.PortThree;
                    this.SelectedPortY = AC_MiddleTierPublic.MTEnum.PortNumberEnum.PortFour;
                    break;
            }
        }

        private MTEnum.CalNum CalNum
        {
            get { return this.calNum; }
            set
            {
                this.calNum = value;
            }
        }

        /// <summary>
        /// Writes the field only and does not clear the cached lrxParams. The LrxParams getter
        /// keeps returning the earlier sub-set until updateLocalVar replaces it.
        /// </summary>
        internal void SetCalNum(AC_MiddleTierPublic.MTEnum.CalNum newCalNum)
        {
            this.calNum = newCalNum;
        }

        /// <summary>
        /// Lazy getter: the first read while the cache is null indexes LRXSubSetCollections with
        /// the current calNum and keeps the result.
        /// </summary>
        private AC_MiddleTierPublic.PostProcessing.Calibration.ILRXSubSet LrxParams
        {
            get
            {
                if (this.lrxParams == null) this.lrxParams = MTCalibrator.LRXParams.LRXSubSetCollections[this.calNum];

                return this.lrxParams;
            }
            set { this.lrxParams = value; }
        }

        private MTEnum.LRXReflectionTypeUse Bnd2ReflectionType
        {
            get { return this.bnd2ReflectionType; }
            set
            {
                this.bnd2ReflectionType = value;
            }
        }

        private MTEnum.LRXReflectionTypeUse Bnd1ReflectionType
        {
            get { return this.bnd1ReflectionType; }
            set
            {
                this.bnd1ReflectionType = value;
            }
        }

        private int NumBands
        {
            get { return this.numBands; }
            set
            {
                this.numBands = value;
            }
        }
        #endregion


        #region Event subscription.

        /// <summary>
        /// The base class subscribes or unsubscribes first. Removing with a newly created delegate
        /// works because delegates with the same target and method compare equal. Calling with true
        /// twice adds each handler twice, so calls should alternate true and false.
        /// </summary>
        protected override void SubscribeEvents(Boolean subscribe)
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
        /// The cast assumes the event always carries ThreeParamEventArgs of LRXReflectionTypeUse;
        /// any other EventArgs type throws InvalidCastException. The handler only stores the value,
        /// and item visibility changes on the next SetVisibleMeasurementSelection call.
        /// </summary>
        private void LrxParams_Bnd2ReflectionTypeToUseChangedEvent(object sender, EventArgs e)
        {
            ThreeParamEventArgs<MTEnum.LRXReflectionTypeUse> args = (ThreeParamEventArgs<MTEnum.LRXReflectionTypeUse>)e;
            this.Bnd2ReflectionType = args.ParamValue;
        }

        private void LrxParams_Bnd1ReflectionTypeToUseChangedEvent(object sender, EventArgs e)
        {
            ThreeParamEventArgs<MTEnum.LRXReflectionTypeUse> args = (ThreeParamEventArgs<MTEnum.LRXReflectionTypeUse>)e;
            this.Bnd1ReflectionType = args.ParamValue;
        }


        /// <summary>
        /// The event carries the band count as a short, which widens implicitly into the int
        /// property.
        /// </summary>
        private void LrxParams_NumBandChangedEvent(object sender, EventArgs e)
        {
            ThreeParamEventArgs<short> args = (ThreeParamEventArgs<short>)e;
            this.NumBands = args.ParamValue;
        }
        #endregion

        #region SubClick;
        /// <summary>
        /// Dispatches on the clicked item's Name. Clearing the check before the measurement means
        /// the mark stays off until SetLRXComplete reports the result. Exceptions from the
        /// measurement are written to the console and swallowed. SendCommit is set in finally, so
        /// it becomes true even after a failure or for a name matching no case.
        /// </summary>
        protected override void HandleSubClick(BaseRMenuItem item)
        {
            string itemName = item.Name;
            try
            {
                switch (itemName)
                {
                    case "portXOpenLikeFunc":
                        {
                            this.portXOpenLikeFunc.ShowChecked = false;
                            MTCalibrator.MeasureOpen(this.SelectedPortX);
                            break;
                        }
                    case "portXShortLikeFunc":
                        {
                            this.portXShortLikeFunc.ShowChecked = false;
                            MTCalibrator.MeasureShort(this.SelectedPortX);
                            break;
                        }
                    case "portYOpenLikeFunc":
                        {
                            this.portYOpenLikeFunc.ShowChecked = false;
                            MTCalibrator.MeasureOpen(this.SelectedPortY);

                            break;
                        }
                    case "portYShortLikeFunc":
                        {
                            this.portYShortLikeFunc.ShowChecked = false;
                            MTCalibrator.MeasureShort(this.SelectedPortY);
                            break;
                        }
                }
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
            }
            finally
            {
                this.SendCommit = true;
            }
        }
        #endregion

        #region Abstract member implementation.

        /// <summary>
        /// Refreshes both port groups, X first and then Y; the two updates are independent of each
        /// other.
        /// </summary>
        protected override void updatePortLabel()
        {
            this.updatePortXLabel();
            this.updatePortYLabel();
        }

        /// <summary>
        /// Re-reads local state before deciding, so the choice reflects the current sub-set. One
        /// band, or two bands sharing a reflection type, is shown according to band 1's type. Two
        /// bands with different types show all four items: for example, band 1 OpenLike and band 2
        /// ShortLike need both standards on both ports.
        /// </summary>
        protected override void SetVisibleMeasurementSelection()
        {
            this.updateLocalVar();
            if (this.NumBands == 1)
            {
                this.SetVisibleUsingOneReflect();
            }
            else
            {
                if (this.Bnd1ReflectionType == this.Bnd2ReflectionType)
                {
                    this.SetVisibleUsingOneReflect();
                }
                else //bnds have different reflection set.
                {
                    this.portXOpenLikeFunc.Visible = true;
                    this.portXOpenLikeFuncSeparator.Visible = true;

                    this.portYOpenLikeFunc.Visible = true;
                    this.portYOpenLikeFuncSeparator.Visible = true;
        
                    this.portXShortLikeFunc.Visible = true;
                    this.portXShortLikeFuncSeparator.Visible = true;

                    this.portYShortLikeFunc.Visible = true;
                    this.portYShortLikeFuncSeparator.Visible = true;
                }
            }
        }

        /// <summary>
        /// Shows the items matching band 1's reflection type: OpenLike shows only the open items,
        /// ShortLike only the short items, and Both shows all four. A value outside these three
        /// leaves visibility unchanged.
        /// </summary>
        private void SetVisibleUsingOneReflect()
        {
            switch (this.Bnd1ReflectionType)
            {
                case MTEnum.LRXReflectionTypeUse.OpenLike:
                    this.portXOpenLikeFunc.Visible = true;
                    this.portXOpenLikeFuncSeparator.Visible = true;

                    this.portYOpenLikeFunc.Visible = true;
                    this.portYOpenLikeFuncSeparator.Visible = true;
        
                    this.portXShortLikeFunc.Visible = false;
                    this.portXShortLikeFuncSeparator.Visible = false;

                    this.portYShortLikeFunc.Visible = false;
                    this.portYShortLikeFuncSeparator.Visible = false;
                    break;
                case MTEnum.LRXReflectionTypeUse.ShortLike:
                    this.portXOpenLikeFunc.Visible = false;
                    this.portXOpenLikeFuncSeparator.Visible = false;

                    this.portYOpenLikeFunc.Visible = false;
                    this.portYOpenLikeFuncSeparator.Visible = false;
        
                    this.portXShortLikeFunc.Visible = true;
                    this.portXShortLikeFuncSeparator.Visible = true;

                    this.portYShortLikeFunc.Visible = true;
                    this.portYShortLikeFuncSeparator.Visible = true;
                    break;
                case MTEnum.LRXReflectionTypeUse.Both:
                    this.portXOpenLikeFunc.Visible = true;
                    this.portXOpenLikeFuncSeparator.Visible = true;

                    this.portYOpenLikeFunc.Visible = true;
                    this.portYOpenLikeFuncSeparator.Visible = true;
        
                    this.portXShortLikeFunc.Visible = true;
                    this.portXShortLikeFuncSeparator.Visible = true;

                    this.portYShortLikeFunc.Visible = true;
                    this.portYShortLikeFuncSeparator.Visible = true;
                    break;
            }
        }
        protected override void AssignConnectorType()
        {
        }

        protected override void AssignConnectorType(GUIEnum.GUIPort guiPort)
        {
        }

        protected override void AssignModelColor(AC_MiddleTierPublic.MTEnum.CalMethod method)
        {
        }

        /// <summary>
        /// Sets the ParamLabel of both X items from SelectedPortX, so the open and short items of a
        /// group always show the same port. The Text set in InitializeComponent is not touched
        /// here.
        /// </summary>
        protected override void updatePortXLabel()
        {
            switch (this.SelectedPortX)
            {
                case AC_MiddleTierPublic.MTEnum.PortNumberEnum.PortOne:
                    this.portXOpenLikeFunc.ParamLabel = "Port 1";
                    this.portXShortLikeFunc.ParamLabel = "Port 1";
                    break;
                case AC_MiddleTierPublic.MTEnum.PortNumberEnum.PortTwo:
                    this.portXOpenLikeFunc.ParamLabel = "Port 2";
                    this.portXShortLikeFunc.ParamLabel = "Port 2";
                    break;
                case AC_MiddleTierPublic.MTEnum.PortNumberEnum.PortThree:
                    this.portXOpenLikeFunc.ParamLabel = "Port 3";
                    this.portXShortLikeFunc.ParamLabel = "Port 3";
                    break;
                case AC_MiddleTierPublic.MTEnum.PortNumberEnum.PortFour:
                    this.portXOpenLikeFunc.ParamLabel = "Port 4";
                    this.portXShortLikeFunc.ParamLabel = "Port 4";
                    break;
            }
        }

        /// <summary>
        /// Mirrors updatePortXLabel for the Y group, using SelectedPortY.
        /// </summary>
        protected override void updatePortYLabel()
        {
            switch (this.SelectedPortY)
            {
                case AC_MiddleTierPublic.MTEnum.PortNumberEnum.PortOne:
                    this.portYOpenLikeFunc.ParamLabel = "Port 1";
                    this.portYShortLikeFunc.ParamLabel = "Port 1";
                    break;
                case AC_MiddleTierPublic.MTEnum.PortNumberEnum.PortTwo:
                    this.portYOpenLikeFunc.ParamLabel = "Port 2";
                    this.portYShortLikeFunc.ParamLabel = "Port 2";
                    break;
                case AC_MiddleTierPublic.MTEnum.PortNumberEnum.PortThree:
                    this.portYOpenLikeFunc.ParamLabel = "Port 3";
                    this.portYShortLikeFunc.ParamLabel = "Port 3";
                    break;
                case AC_MiddleTierPublic.MTEnum.PortNumberEnum.PortFour:
                    this.portYOpenLikeFunc.ParamLabel = "Port 4";
                    this.portYShortLikeFunc.ParamLabel = "Port 4";
                    break;
            }
        }

        /// <summary>
        /// Converts the reported CalPort to a PortNumberEnum, falling back to PortOne for an
        /// unlisted value, and then updates the matching item. Because X and Y are always different
        /// ports, at most one group changes. Reports for a port that is neither X nor Y, or for
        /// another measurement type, are ignored.
        /// </summary>
        protected override void SetLRXComplete(AC_MiddleTierPublic.MTEnum.CalMeasurementType type, Boolean done, AC_MiddleTierPublic.MTEnum.CalPort port)
        {
            AC_MiddleTierPublic.MTEnum.PortNumberEnum pn = AC_MiddleTierPublic.MTEnum.PortNumberEnum.PortOne;
            switch (port)
            {
                case AC_MiddleTierPublic.MTEnum.CalPort.Port1:
                    pn = AC_MiddleTierPublic.MTEnum.PortNumberEnum.PortOne;
                    break;
                case AC_MiddleTierPublic.MTEnum.CalPort.Port2:
                    pn = AC_MiddleTierPublic.MTEnum.PortNumberEnum.PortTwo;
                    break;
                case AC_MiddleTierPublic.MTEnum.CalPort.Port3:
                    pn = AC_MiddleTierPublic.MTEnum.PortNumberEnum.PortThree;
                    break;
                case AC_MiddleTierPublic.MTEnum.CalPort.Port4:
                    pn = AC_MiddleTierPublic.MTEnum.PortNumberEnum.PortFour;
                    break;
            }
            // X is tested first; a report for port 3 while X is PortOne and Y is PortThree falls
            // through to the Y branch.
            if (pn == this.SelectedPortX)
            {
                switch (type)
                {
                    case AC_MiddleTierPublic.MTEnum.CalMeasurementType.OpenLike:
                        this.portXOpenLikeFunc.ShowChecked = done;
                        break;
                    case AC_MiddleTierPublic.MTEnum.CalMeasurementType.ShortLike:
                        this.portXShortLikeFunc.ShowChecked = done;
                        break;
                }
            }
            else if (pn == this.SelectedPortY)
            {
                switch (type)
                {
                    case AC_MiddleTierPublic.MTEnum.CalMeasurementType.OpenLike:
                        this.portYOpenLikeFunc.ShowChecked = done;
                        break;
                    case AC_MiddleTierPublic.MTEnum.CalMeasurementType.ShortLike:
                        this.portYShortLikeFunc.ShowChecked = done;
                        break;
                }
            }
        }

        /// <summary>
        /// Rebuilds all four check marks from the calibrator's completed-measurements table, for
        /// example when the menu is redisplayed.
        /// </summary>
        protected override void SetMeasureComplete()
        {
            // The cast converts by underlying integer value, so it yields the matching CalPort
            // only while both enums number their ports the same way.
            AC_MiddleTierPublic.MTEnum.CalPort cp1 = (AC_MiddleTierPublic.MTEnum.CalPort)this.SelectedPortX;
            AC_MiddleTierPublic.MTEnum.CalPort cp2 = (AC_MiddleTierPublic.MTEnum.CalPort)this.SelectedPortY;
            IDictionary<AC_MiddleTierPublic.MTEnum.CalMeasurementType, AC_MiddleTierPublic.PostProcessing.Calibration.ICalMeasurementCollection> ht = this.MTCalibrator.MeasurementsCompletedTable;
            // Only the three listed calibration methods refresh the marks; for any other method
            // the current check states stay as they are.
            switch (this.CalMethod)
            {
                case AC_MiddleTierPublic.MTEnum.CalMethod.LRL_Except_DC:
                case AC_MiddleTierPublic.MTEnum.CalMethod.LRL_Only:
                case AC_MiddleTierPublic.MTEnum.CalMethod.SOLT_Except_DC:
                    this.portXOpenLikeFunc.ShowChecked = ht[AC_MiddleTierPublic.MTEnum.CalMeasurementType.OpenLike].Measurement[cp1].IsDone;
                    this.portXShortLikeFunc.ShowChecked = ht[AC_MiddleTierPublic.MTEnum.CalMeasurementType.ShortLike].Measurement[cp1].IsDone;
                    this.portYOpenLikeFunc.ShowChecked = ht[AC_MiddleTierPublic.MTEnum.CalMeasurementType.OpenLike].Measurement[cp2].IsDone;
                    this.portYShortLikeFunc.ShowChecked = ht[AC_MiddleTierPublic.MTEnum.CalMeasurementType.ShortLike].Measurement[cp2].IsDone;
                    break;
            }
        }
        #endregion


        #region Windows Form Designer generated code
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // The component container is disposed only when disposing is true, while the base
            // Dispose runs in both cases.
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.portXOpenLikeFunc = new SelectionRMenuItem();
            this.portXOpenLikeFuncSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.portXShortLikeFunc = new SelectionRMenuItem();
            this.portXShortLikeFuncSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.portXGrpSeparator = new GroupSeparator();
            this.portYOpenLikeFunc = new SelectionRMenuItem();
            this.portYOpenLikeFuncSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.portYShortLikeFunc = new SelectionRMenuItem();
            this.portYShortLikeFuncSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.lineMatchesSub = new SubRMenuItem();
            this.lineMatchesSubSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.rMenuStrip.SuspendLayout();
            this.scrollablePanel1.SuspendLayout();
            this.SuspendLayout();
            this.menuTitleStrip.MenuTitle = "Reflective";
            this.menuTitleStrip.Size = new System.Drawing.Size(198, 41);

            this.rMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.portXOpenLikeFunc,
            this.portXOpenLikeFuncSeparator,
            this.portXShortLikeFunc,
            this.portXShortLikeFuncSeparator,
            this.portXGrpSeparator,
            this.portYOpenLikeFunc,
            this.portYOpenLikeFuncSeparator,
            this.portYShortLikeFunc,
            this.portYShortLikeFuncSeparator,
            this.lineMatchesSub,
            this.lineMatchesSubSeparator});
            this.rMenuStrip.Size = new System.Drawing.Size(198, 343);
            this.menuReturnStrip1.Size = new System.Drawing.Size(198, 32);
            this.scrollablePanel1.Size = new System.Drawing.Size(198, 574);

            this.portXOpenLikeFunc.ActiveItem = false;
            this.portXOpenLikeFunc.AutoSize = false;
            this.portXOpenLikeFunc.HasAssociatedTable = false;
            this.portXOpenLikeFunc.Name = "portXOpenLikeFunc";
            this.portXOpenLikeFunc.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.portXOpenLikeFunc.ParamLabel = "Port 1";
            this.portXOpenLikeFunc.RadioGroupName = null;
            this.portXOpenLikeFunc.RadioSelected = false;
            this.portXOpenLikeFunc.Selection = "Open-like";
            this.portXOpenLikeFunc.ShowChecked = false;
            this.portXOpenLikeFunc.ShowHasSubMenu = false;
            this.portXOpenLikeFunc.Size = new System.Drawing.Size(198, 58);
            this.portXOpenLikeFunc.SubMenuName = null;
            this.portXOpenLikeFunc.TableName = null;
            this.portXOpenLikeFunc.Text = "Port 1";
            this.portXOpenLikeFunc.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;

            this.portXOpenLikeFuncSeparator.Name = "portXOpenLikeFuncSeparator";
            this.portXOpenLikeFuncSeparator.Size = new System.Drawing.Size(196, 6);

            this.portXShortLikeFunc.ActiveItem = false;
            this.portXShortLikeFunc.AutoSize = false;
            this.portXShortLikeFunc.HasAssociatedTable = false;
            this.portXShortLikeFunc.Name = "portXShortLikeFunc";
            this.portXShortLikeFunc.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.portXShortLikeFunc.ParamLabel = "Port 1";
            this.portXShortLikeFunc.RadioGroupName = null;
            this.portXShortLikeFunc.RadioSelected = false;
            this.portXShortLikeFunc.Selection = "Short-like";
            this.portXShortLikeFunc.ShowChecked = false;
            this.portXShortLikeFunc.ShowHasSubMenu = false;
            this.portXShortLikeFunc.Size = new System.Drawing.Size(198, 58);
            this.portXShortLikeFunc.SubMenuName = null;
            this.portXShortLikeFunc.TableName = null;
            this.portXShortLikeFunc.Text = "Port 1";
            this.portXShortLikeFunc.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;

            this.portXShortLikeFuncSeparator.Name = "portXShortLikeFuncSeparator";
            this.portXShortLikeFuncSeparator.Size = new System.Drawing.Size(196, 6);

            this.portXGrpSeparator.LineColor = System.Drawing.Color.DarkBlue;
            this.portXGrpSeparator.Name = "portXGrpSeparator";
            this.portXGrpSeparator.Size = new System.Drawing.Size(196, 6);

            this.portYOpenLikeFunc.ActiveItem = false;
            this.portYOpenLikeFunc.AutoSize = false;
            this.portYOpenLikeFunc.HasAssociatedTable = false;
            this.portYOpenLikeFunc.Name = "portYOpenLikeFunc";
            this.portYOpenLikeFunc.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.portYOpenLikeFunc.ParamLabel = "Port 2";
            this.portYOpenLikeFunc.RadioGroupName = null;
            this.portYOpenLikeFunc.RadioSelected = false;
            this.portYOpenLikeFunc.Selection = "Open-like";
            this.portYOpenLikeFunc.ShowChecked = false;
            this.portYOpenLikeFunc.ShowHasSubMenu = false;
            this.portYOpenLikeFunc.Size = new System.Drawing.Size(198, 58);
            this.portYOpenLikeFunc.SubMenuName = null;
            this.portYOpenLikeFunc.TableName = null;
            this.portYOpenLikeFunc.Text = "Port 2";
            this.portYOpenLikeFunc.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;

            this.portYOpenLikeFuncSeparator.Name = "portYOpenLikeFuncSeparator";
            this.portYOpenLikeFuncSeparator.Size = new System.Drawing.Size(196, 6);

            this.portYShortLikeFunc.ActiveItem = false;
            this.portYShortLikeFunc.AutoSize = false;
            this.portYShortLikeFunc.HasAssociatedTable = false;
            this.portYShortLikeFunc.Name = "portYShortLikeFunc";
            this.portYShortLikeFunc.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.portYShortLikeFunc.ParamLabel = "Port 2";
            this.portYShortLikeFunc.RadioGroupName = null;
            this.portYShortLikeFunc.RadioSelected = false;
            this.portYShortLikeFunc.Selection = "Short-like";
            this.portYShortLikeFunc.ShowChecked = false;
            this.portYShortLikeFunc.ShowHasSubMenu = false;
            this.portYShortLikeFunc.Size = new System.Drawing.Size(198, 58);
            this.portYShortLikeFunc.SubMenuName = null;
            this.portYShortLikeFunc.TableName = null;
            this.portYShortLikeFunc.Text = "Port 2";
            this.portYShortLikeFunc.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;

            this.portYShortLikeFuncSeparator.Name = "portYShortLikeFuncSeparator";
            this.portYShortLikeFuncSeparator.Size = new System.Drawing.Size(196, 6);

            this.lineMatchesSub.ActiveItem = false;
            this.lineMatchesSub.AutoSize = false;
            this.lineMatchesSub.HasAssociatedTable = false;
            this.lineMatchesSub.Name = "lineMatchesSub";
            this.lineMatchesSub.NeedRedraw = true;
            this.lineMatchesSub.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.lineMatchesSub.ParamLabel = "Line/Matches";
            this.lineMatchesSub.RadioGroupName = null;
            this.lineMatchesSub.RadioSelected = false;
            this.lineMatchesSub.ShowChecked = false;
            this.lineMatchesSub.ShowHasSubMenu = true;
            this.lineMatchesSub.Size = new System.Drawing.Size(198, 58);
            this.lineMatchesSub.SubMenuName = "RFCalPerformLRXLineMatchMenu";
            this.lineMatchesSub.TableName = null;
            this.lineMatchesSub.Text = "Line/Matches";
            this.lineMatchesSub.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;

            this.lineMatchesSubSeparator.Name = "lineMatchesSubSeparator";
            this.lineMatchesSubSeparator.Size = new System.Drawing.Size(196, 6);

            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.MenuName = "RFCalPerformLRXReflectiveMenu";
            this.Name = "RFCalPerformLRXReflectiveMenu";
            this.Size = new System.Drawing.Size(200, 650);
            this.Title = "Reflective";


            this.rMenuStrip.ResumeLayout(false);
            this.scrollablePanel1.ResumeLayout(false);
            this.scrollablePanel1.PerformLayout();
            this.ResumeLayout(false);

        }
        #endregion
    }
}
