/*
 * Builds MenuController's soft-key menus for the detected hardware model and exposes a few
 * pass-through properties and events. CreateMenuObjects calls the Create* builders in a fixed
 * order. Each builder branches on SystemControl.ValleNor, stores new menu objects in fields,
 * passes each through CreateDefaultMenuObject and registers it in menuCollections under a string
 * key. Several keys hold a different class per model, so lookups by name work whatever the model.
 * CreateMenuObjects also writes the static GUIConstants IF bandwidth count and list, which are
 * visible beyond this control. The properties forward to backing fields or to NumericTextBoxStrip,
 * and the events keep their handlers in the fields ah, ai and aj.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Reflection;

using AC_MiddleTierPublic;

using SolriFen.MenuComponents.Menus;
using SolriFen.MenuComponents.KrakatoaMenus;
using SolriFen.MenuComponents.VectorStarMenus;
using SolriFen.MenuComponents.Menus.Scale;


namespace SolriFen.MenuComponents
{
    public partial class MenuController : UserControl, IMenuCollections
    {
        /// <summary>
        /// Registers the measurement post-processing menus for the detected hardware model. Every
        /// branch registers ReferencePlaneMenu, AveragingMenu and MeasurementTRMenu under the same
        /// keys, each with its own class per model. Callers can look these up by name without
        /// checking the model.
        /// </summary>
        private void CreateMeasurementPostProcessingObjects()
        {
            // The dielectric menu is the same for every model, so it is created before the model
            // branches.
            refPlaneDielectricMenu = new RefPlaneDielectricMenu();
            // Each menu is passed to CreateDefaultMenuObject with its registry key, a second name
            // and a front-panel key, and only then added to menuCollections; every block in this
            // file keeps that order.
            CreateDefaultMenuObject(refPlaneDielectricMenu, "RefPlaneDielectricMenu", "DielectricMenu", GUIEnum.FrontPanelKeys.Measurement);
            // Registered before the model branches, so the "RefPlaneDielectricMenu" key exists for
            // every model, including model values that no branch names.
            menuCollections.Add("RefPlaneDielectricMenu", refPlaneDielectricMenu);

            // Krakatoa and Krakatoa3000 get the full set. That set includes gain compression,
            // post-processing order and receiver calibration menus.
            if ((SystemControl.ValleNor == MTEnum.ValleNor.kKrakatoa) ||
                (SystemControl.ValleNor == MTEnum.ValleNor.kKrakatoa3000))
            {
                // Krakatoa-suffixed classes go into the Krakatoa-named fields, and the plain and
                // VectorStar-suffixed fields for the same menu are not assigned on this path. Code
                // that reads those fields directly therefore depends on the model, while a lookup
                // through the "ReferencePlaneMenu" key does not.
                referencePlaneMenuKrakatoa = new ReferencePlaneMenuKrakatoa();
                CreateDefaultMenuObject(referencePlaneMenuKrakatoa, "ReferencePlaneMenu", "ReferencePlaneMenu", GUIEnum.FrontPanelKeys.Measurement);
                menuCollections.Add("ReferencePlaneMenu", referencePlaneMenuKrakatoa);

                // The averaging menus are the only ones in this method filed under the Average
                // front-panel key.
                averagingMenuKrakatoa = new AveragingMenuKrakatoa();
                CreateDefaultMenuObject(averagingMenuKrakatoa, "AveragingMenu", "AveragingMenu", GUIEnum.FrontPanelKeys.Average);
                menuCollections.Add("AveragingMenu", averagingMenuKrakatoa);

                // The key "MeasurementTRMenu" is paired with the second name "MeasurementMenu", so
                // key and second name do not always match when a menu is registered.
                measurementTRMenuKrakatoa = new MeasurementTRMenuKrakatoa();
                CreateDefaultMenuObject(measurementTRMenuKrakatoa, "MeasurementTRMenu", "MeasurementMenu", GUIEnum.FrontPanelKeys.Measurement);
                menuCollections.Add("MeasurementTRMenu", measurementTRMenuKrakatoa);

                // The gain compression setup menu is filed under the Display front-panel key
                // rather than Measurement, unlike its neighbours in this block.
                mfgcSetupMenu = new MFGCSetupMenu();
                CreateDefaultMenuObject(mfgcSetupMenu, "MFGCSetupMenu", "GainCompressionMenu", GUIEnum.FrontPanelKeys.Display);
                menuCollections.Add("MFGCSetupMenu", mfgcSetupMenu );

                // MFGCPowerMenu, and later PerformRcvrCalMenu, are filed under the Power
                // front-panel key even though this method builds the measurement menus.
                mfgcPowerMenu = new MFGCPowerMenu();
                CreateDefaultMenuObject(mfgcPowerMenu, "MFGCPowerMenu", "PowerMenu", GUIEnum.FrontPanelKeys.Power);
                menuCollections.Add("MFGCPowerMenu", mfgcPowerMenu );

                // EmbeddingDeembeddingMenu, ImpedanceTransformationMenu and
                // PostProcessingOrderMenu use the same classes in every branch that has them. Only
                // the reference plane, averaging, measurement and receiver calibration menus have
                // a class per model.
                embeddingDeembeddingMenu = new EmbeddingDeembeddingMenu();
                CreateDefaultMenuObject(embeddingDeembeddingMenu, "EmbeddingDeembeddingMenu", "EmbeddingMenu", GUIEnum.FrontPanelKeys.Measurement);
                menuCollections.Add("EmbeddingDeembeddingMenu", embeddingDeembeddingMenu);

                impedanceTransformationMenu = new ImpedanceTransformationMenu();
                CreateDefaultMenuObject(impedanceTransformationMenu, "ImpedanceTransformationMenu", "ImpedTransfMenu", GUIEnum.FrontPanelKeys.Measurement);
                menuCollections.Add("ImpedanceTransformationMenu", impedanceTransformationMenu);

                // PostProcessingOrderMenu is registered for kKrakatoa, kKrakatoa3000, kATN and
                // unlisted models, but never for kVectorStar.
                postProcessingOrderMenu = new PostProcessingOrderMenu();
                CreateDefaultMenuObject(postProcessingOrderMenu, "PostProcessingOrderMenu", "ProcessingOrderMenu", GUIEnum.FrontPanelKeys.Measurement);
                menuCollections.Add("PostProcessingOrderMenu", postProcessingOrderMenu);

                // Receiver calibration appears only in this branch and the final else. For kATN
                // and kVectorStar no "PerformRcvrCalMenu" key is registered, so a lookup by that
                // name finds nothing on those models.
                performRcvrCalMenuKrakatoa = new PerformRcvrCalMenuKrakatoa();
                CreateDefaultMenuObject(performRcvrCalMenuKrakatoa, "PerformRcvrCalMenu", "ReceiverCalMenu", GUIEnum.FrontPanelKeys.Power);
                menuCollections.Add("PerformRcvrCalMenu", performRcvrCalMenuKrakatoa);
            }
            else if (SystemControl.ValleNor == MTEnum.ValleNor.kATN)
            {
                // kATN reuses the Krakatoa classes for its first three menus but gets no gain
                // compression or receiver calibration menus. Example: on kATN this method
                // registers seven keys, the dielectric menu plus the six in this block.
                referencePlaneMenuKrakatoa = new ReferencePlaneMenuKrakatoa();
                CreateDefaultMenuObject(referencePlaneMenuKrakatoa, "ReferencePlaneMenu", "ReferencePlaneMenu", GUIEnum.FrontPanelKeys.Measurement);
                menuCollections.Add("ReferencePlaneMenu", referencePlaneMenuKrakatoa);

                averagingMenuKrakatoa = new AveragingMenuKrakatoa();
                CreateDefaultMenuObject(averagingMenuKrakatoa, "AveragingMenu", "AveragingMenu", GUIEnum.FrontPanelKeys.Average);
                menuCollections.Add("AveragingMenu", averagingMenuKrakatoa);

                measurementTRMenuKrakatoa = new MeasurementTRMenuKrakatoa();
                CreateDefaultMenuObject(measurementTRMenuKrakatoa, "MeasurementTRMenu", "MeasurementMenu", GUIEnum.FrontPanelKeys.Measurement);
                menuCollections.Add("MeasurementTRMenu", measurementTRMenuKrakatoa);

                embeddingDeembeddingMenu = new EmbeddingDeembeddingMenu();
                CreateDefaultMenuObject(embeddingDeembeddingMenu, "EmbeddingDeembeddingMenu", "EmbeddingMenu", GUIEnum.FrontPanelKeys.Measurement);
                menuCollections.Add("EmbeddingDeembeddingMenu", embeddingDeembeddingMenu);

                impedanceTransformationMenu = new ImpedanceTransformationMenu();
                CreateDefaultMenuObject(impedanceTransformationMenu, "ImpedanceTransformationMenu", "ImpedTransfMenu", GUIEnum.FrontPanelKeys.Measurement);
                menuCollections.Add("ImpedanceTransformationMenu", impedanceTransformationMenu);

                postProcessingOrderMenu = new PostProcessingOrderMenu();
                CreateDefaultMenuObject(postProcessingOrderMenu, "PostProcessingOrderMenu", "ProcessingOrderMenu", GUIEnum.FrontPanelKeys.Measurement);
                menuCollections.Add("PostProcessingOrderMenu", postProcessingOrderMenu);
            }
            else if (SystemControl.ValleNor == MTEnum.ValleNor.kVectorStar)
            {
                // kVectorStar gets the plain, unsuffixed classes and only the three common keys.
                // Counting the dielectric menu, that makes four registrations, against ten for
                // kKrakatoa or kKrakatoa3000.
                referencePlaneMenu = new ReferencePlaneMenu();
                CreateDefaultMenuObject(referencePlaneMenu, "ReferencePlaneMenu", "ReferencePlaneMenu", GUIEnum.FrontPanelKeys.Measurement);
                menuCollections.Add("ReferencePlaneMenu", referencePlaneMenu);

                averagingMenu = new AveragingMenu();
                CreateDefaultMenuObject(averagingMenu, "AveragingMenu", "AveragingMenu", GUIEnum.FrontPanelKeys.Average);
                menuCollections.Add("AveragingMenu", averagingMenu);

                measurementTRMenu = new MeasurementTRMenu();
                CreateDefaultMenuObject(measurementTRMenu, "MeasurementTRMenu", "MeasurementMenu", GUIEnum.FrontPanelKeys.Measurement);
                menuCollections.Add("MeasurementTRMenu", measurementTRMenu);
            }
            else
            {
                // The final else takes every model value not matched above. It registers the
                // VectorStar-suffixed classes plus the full post-processing set, ten keys in all
                // counting the dielectric menu, and any newly added model value lands here by
                // default.
                referencePlaneMenuVectorStar = new ReferencePlaneMenuVectorStar();
                CreateDefaultMenuObject(referencePlaneMenuVectorStar, "ReferencePlaneMenu", "ReferencePlaneMenu", GUIEnum.FrontPanelKeys.Measurement);
                menuCollections.Add("ReferencePlaneMenu", referencePlaneMenuVectorStar);

                averagingMenuVectorStar = new AveragingMenuVectorStar();
                CreateDefaultMenuObject(averagingMenuVectorStar, "AveragingMenu", "AveragingMenu", GUIEnum.FrontPanelKeys.Average);
                menuCollections.Add("AveragingMenu", averagingMenuVectorStar);

                measurementTRMenuVectorStar = new MeasurementTRMenuVectorStar();
                CreateDefaultMenuObject(measurementTRMenuVectorStar, "MeasurementTRMenu", "MeasurementMenu", GUIEnum.FrontPanelKeys.Measurement);
                menuCollections.Add("MeasurementTRMenu", measurementTRMenuVectorStar);

                // From here the block mirrors the Krakatoa block menu for menu. It differs only in
                // the classes used for reference plane, averaging, measurement and receiver
                // calibration.
                mfgcSetupMenu = new MFGCSetupMenu();
                CreateDefaultMenuObject(mfgcSetupMenu, "MFGCSetupMenu", "GainCompressionMenu", GUIEnum.FrontPanelKeys.Display);
                menuCollections.Add("MFGCSetupMenu", mfgcSetupMenu );

                mfgcPowerMenu = new MFGCPowerMenu();
                CreateDefaultMenuObject(mfgcPowerMenu, "MFGCPowerMenu", "PowerMenu", GUIEnum.FrontPanelKeys.Power);
                menuCollections.Add("MFGCPowerMenu", mfgcPowerMenu );

                embeddingDeembeddingMenu = new EmbeddingDeembeddingMenu();
                CreateDefaultMenuObject(embeddingDeembeddingMenu, "EmbeddingDeembeddingMenu", "EmbeddingMenu", GUIEnum.FrontPanelKeys.Measurement);
                menuCollections.Add("EmbeddingDeembeddingMenu", embeddingDeembeddingMenu);

                impedanceTransformationMenu = new ImpedanceTransformationMenu();
                CreateDefaultMenuObject(impedanceTransformationMenu, "ImpedanceTransformationMenu", "ImpedTransfMenu", GUIEnum.FrontPanelKeys.Measurement);
                menuCollections.Add("ImpedanceTransformationMenu", impedanceTransformationMenu);

                postProcessingOrderMenu = new PostProcessingOrderMenu();
                CreateDefaultMenuObject(postProcessingOrderMenu, "PostProcessingOrderMenu", "ProcessingOrderMenu", GUIEnum.FrontPanelKeys.Measurement);
                menuCollections.Add("PostProcessingOrderMenu", postProcessingOrderMenu);

                // Uses the VectorStar-suffixed receiver calibration class; the Krakatoa one is
                // assigned only in the Krakatoa branch.
                performRcvrCalMenuVectorStar = new PerformRcvrCalMenuVectorStar();
                CreateDefaultMenuObject(performRcvrCalMenuVectorStar, "PerformRcvrCalMenu", "ReceiverCalMenu", GUIEnum.FrontPanelKeys.Power);
                menuCollections.Add("PerformRcvrCalMenu", performRcvrCalMenuVectorStar);
            }
        }

        /// <summary>
        /// Registers the power menus. Like the branches above, it reuses the key
        /// "LinLogFreqPowerMenu" for a different class per model.
        /// </summary>
        private void CreatePowerObjects()
        {
            // Example by model: kVectorStar registers LinLogFreqPowerMenu here and
            // SegmentedSweepPowerMenu below, two keys in all. kKrakatoa, kKrakatoa3000 and any
            // unlisted model register seven, and kATN registers none.
            if (SystemControl.ValleNor == MTEnum.ValleNor.kVectorStar)
            {
                linLogFreqPowerMenu = new LinLogFreqPowerMenu();
                CreateDefaultMenuObject(linLogFreqPowerMenu, "LinLogFreqPowerMenu", "PowerMenu", GUIEnum.FrontPanelKeys.Power);
                menuCollections.Add("LinLogFreqPowerMenu", linLogFreqPowerMenu);
            }
            else if ((SystemControl.ValleNor == MTEnum.ValleNor.kKrakatoa) ||
                     (SystemControl.ValleNor == MTEnum.ValleNor.kKrakatoa3000))
            {
                // The Krakatoa power menus receive the model, so one class can serve both Krakatoa
                // variants.
                linLogFreqPowerMenuKrakatoa = new LinLogFreqPowerMenuKrakatoa(SystemControl.ValleNor);
                CreateDefaultMenuObject(linLogFreqPowerMenuKrakatoa, "LinLogFreqPowerMenu", "PowerMenu", GUIEnum.FrontPanelKeys.Power);
                menuCollections.Add("LinLogFreqPowerMenu", linLogFreqPowerMenuKrakatoa);

                // PowerSetupMenu and PowerSweepPortPowerMenu take the model in both the Krakatoa
                // branch and the final else, so the same classes serve both paths and only the
                // argument differs.
                powerSetupMenu = new PowerSetupMenu(SystemControl.ValleNor);
                CreateDefaultMenuObject(powerSetupMenu, "PowerSetupMenu", "PowerSetup1Menu",  GUIEnum.FrontPanelKeys.Power);
                menuCollections.Add("PowerSetupMenu", powerSetupMenu);

                powerSweepPortPowerMenu = new PowerSweepPortPowerMenu(SystemControl.ValleNor);
                CreateDefaultMenuObject(powerSweepPortPowerMenu, "PowerSweepPortPowerMenu", "PowerMenu",  GUIEnum.FrontPanelKeys.Power);
                menuCollections.Add("PowerSweepPortPowerMenu", powerSweepPortPowerMenu);

                // PerformPowerCalMenu and PowerCalibrationMenu are distinct keys but both pass the
                // second name "PowerCalMenu", so that second name alone does not identify one
                // menu.
                performPowerCalMenu = new PerformPowerCalMenu();
                CreateDefaultMenuObject(performPowerCalMenu, "PerformPowerCalMenu", "PowerCalMenu", GUIEnum.FrontPanelKeys.Power);
                menuCollections.Add("PerformPowerCalMenu", performPowerCalMenu);

                performFlatnessCalMenu = new PerformFlatnessCalMenu();
                CreateDefaultMenuObject(performFlatnessCalMenu, "PerformFlatnessCalMenu", "FlatnessCalMenu", GUIEnum.FrontPanelKeys.Power);
                menuCollections.Add("PerformFlatnessCalMenu", performFlatnessCalMenu);

                powerCalibrationMenu = new PowerCalibrationMenu();
                CreateDefaultMenuObject(powerCalibrationMenu, "PowerCalibrationMenu", "PowerCalMenu",  GUIEnum.FrontPanelKeys.Power);
                menuCollections.Add("PowerCalibrationMenu", powerCalibrationMenu);
            }
            else if (SystemControl.ValleNor == MTEnum.ValleNor.kATN)
            {
                // do nothing
            }
            else
            {
                // Unlisted models get the VectorStar-suffixed LinLog class while kVectorStar
                // itself gets the plain one, the same split as in
                // CreateMeasurementPostProcessingObjects.
                linLogFreqPowerMenuVectorStar = new LinLogFreqPowerMenuVectorStar();
                CreateDefaultMenuObject(linLogFreqPowerMenuVectorStar, "LinLogFreqPowerMenu", "PowerMenu", GUIEnum.FrontPanelKeys.Power);
                menuCollections.Add("LinLogFreqPowerMenu", linLogFreqPowerMenuVectorStar);

                powerSetupMenu = new PowerSetupMenu(SystemControl.ValleNor);
                CreateDefaultMenuObject(powerSetupMenu, "PowerSetupMenu", "PowerSetup1Menu", GUIEnum.FrontPanelKeys.Power);
                menuCollections.Add("PowerSetupMenu", powerSetupMenu);

                powerSweepPortPowerMenu = new PowerSweepPortPowerMenu(SystemControl.ValleNor);
                CreateDefaultMenuObject(powerSweepPortPowerMenu, "PowerSweepPortPowerMenu", "PowerMenu", GUIEnum.FrontPanelKeys.Power);
                menuCollections.Add("PowerSweepPortPowerMenu", powerSweepPortPowerMenu);

                performPowerCalMenu = new PerformPowerCalMenu();
                CreateDefaultMenuObject(performPowerCalMenu, "PerformPowerCalMenu", "PowerCalMenu", GUIEnum.FrontPanelKeys.Power);
                menuCollections.Add("PerformPowerCalMenu", performPowerCalMenu);

                performFlatnessCalMenu = new PerformFlatnessCalMenu();
                CreateDefaultMenuObject(performFlatnessCalMenu, "PerformFlatnessCalMenu", "FlatnessCalMenu", GUIEnum.FrontPanelKeys.Power);
                menuCollections.Add("PerformFlatnessCalMenu", performFlatnessCalMenu);

                powerCalibrationMenu = new PowerCalibrationMenu();
                CreateDefaultMenuObject(powerCalibrationMenu, "PowerCalibrationMenu", "PowerCalMenu",  GUIEnum.FrontPanelKeys.Power);
                menuCollections.Add("PowerCalibrationMenu", powerCalibrationMenu);
            }

            // Every model except ATN gets the segmented sweep power menu, whichever branch ran
            // above.
            if (SystemControl.ValleNor != MTEnum.ValleNor.kATN)
            {
                // This check runs after the branches rather than inside each of them, so its key
                // is added once for every non-ATN model. SegmentedSweepPowerMenu also shares the
                // second name "PowerMenu" with three other power menus.
                segmentedSweepPowerMenu = new SegmentedSweepPowerMenu();
                CreateDefaultMenuObject(segmentedSweepPowerMenu, "SegmentedSweepPowerMenu",  "PowerMenu",  GUIEnum.FrontPanelKeys.Power);
                menuCollections.Add("SegmentedSweepPowerMenu", segmentedSweepPowerMenu);
            }
        }

        /// <summary>
        /// Builds every soft-key menu. The model checks below decide which keys exist in
        /// menuCollections, so the available menu names differ by model.
        /// </summary>
        private void CreateMenuObjects()
        {
            // The builders run in a fixed order and each adds its own keys to menuCollections. The
            // model branches are exclusive, so each key is added at most once per call, but a
            // second call on the same collection would call Add for every key again.
            this.CreateMarkerObjects();
            this.CreateTDObjects();
            this.CreateHardwareCalObjects();
            this.CreateRFCalObjects();
            this.CreateResponseObjects();
            this.CreateSystemObjects();
            this.CreateTraceObjects();
            this.CreateSweepObjects();
            this.CreateExternalSrcObjects();
            this.CreateRcvrConfigObjects();
            this.CreateMeasurementPostProcessingObjects();
            this.CreatePowerObjects();
            // The channel menus appear only for models other than kVectorStar and only when more
            // than one channel is configured. A single-channel instrument has no "ChannelMenu" or
            // "ChanLayoutMenu" entry.
            if ((SystemControl.ValleNor != MTEnum.ValleNor.kVectorStar) && 
                (SystemControl.Configuration.MaxChannelAvailable > 1)) 
            {   
                // Example: kKrakatoa with MaxChannelAvailable 4 registers both channel menus,
                // while the same model with 1 registers neither. kVectorStar registers neither
                // whatever the count, and both menus share the Channel front-panel key.
                channelMenu = new ChannelMenu();
                CreateDefaultMenuObject(channelMenu, "ChannelMenu", "ChannelMenu", GUIEnum.FrontPanelKeys.Channel);
                menuCollections.Add("ChannelMenu", channelMenu);

                channelLayoutMenu = new ChanLayoutMenu();
                CreateDefaultMenuObject(channelLayoutMenu, "ChanLayoutMenu", "ChanLayoutMenu", GUIEnum.FrontPanelKeys.Channel);
                menuCollections.Add("ChanLayoutMenu", channelLayoutMenu);
            }


            // Each branch sets the shared IF bandwidth count and list before the limit and IFBW
            // menus are built. NUM_IFBW_VALUES must equal the length of the array assigned with
            // it. The values here are 8, 29, 23 and 20.
            if (SystemControl.ValleNor == MTEnum.ValleNor.kVectorStar)
            {
                // Eight values cover 10 to 30000 in a 1-3 sequence.
                GUIConstants.NUM_IFBW_VALUES = 8;
                // The local array is assigned by reference, so after the call the static
                // GUIConstants field holds this very array.
                decimal[] ifBW = { 10, 30, 100, 300, 1000, 3000, 10000, 30000};
                GUIConstants.mnIFBWValues = ifBW;

                editLimitLineMenu = new EditLimitLineMenu();
                CreateDefaultMenuObject(editLimitLineMenu, "EditLimitLineMenu",  "EditLimitLineMenu", GUIEnum.FrontPanelKeys.Display);
                menuCollections.Add("EditLimitLineMenu", editLimitLineMenu);

                limitMenu = new LimitMenu();
                CreateDefaultMenuObject(limitMenu, "LimitMenu",  "LimitMenu", GUIEnum.FrontPanelKeys.Display);
                menuCollections.Add("LimitMenu", limitMenu);
            }
            else if (SystemControl.ValleNor == MTEnum.ValleNor.kKrakatoa)
            {
                // The list has 29 values: six decades of 1, 2, 3, 5, 7 starting at 1, ending at
                // 500000 without a 700000 entry. That is 5×5 + 4 = 29.
                GUIConstants.NUM_IFBW_VALUES = 29;
                // The values run from 1 to 500000, the widest range of any model, and IFBWMenu is
                // created later in this method for this model.
                decimal[] ifBW = { 1,  2,  3,  5,  7, 
						          10, 20, 30, 50, 70,
						         100,200,300,500,700,
						        1000,2000,3000,5000,7000,
						       10000,20000,30000,50000,70000,
						      100000,200000,300000,500000};
                // Assigned before the limit menus are constructed, so their constructors see this
                // model's list if they read it.
                GUIConstants.mnIFBWValues = ifBW;
                editLimitLineMenuKrakatoa = new EditLimitLineMenuKrakatoa();
                CreateDefaultMenuObject(editLimitLineMenuKrakatoa, "EditLimitLineMenu",  "EditLimitLineMenu", GUIEnum.FrontPanelKeys.Display);
                menuCollections.Add("EditLimitLineMenu", editLimitLineMenuKrakatoa);

                limitMenuKrakatoa = new LimitMenuKrakatoa();
                CreateDefaultMenuObject(limitMenuKrakatoa, "LimitMenu", "LimitMenu", GUIEnum.FrontPanelKeys.Display);
                menuCollections.Add("LimitMenu", limitMenuKrakatoa);
             }
            else if (SystemControl.ValleNor == MTEnum.ValleNor.kKrakatoa3000)
            {
                // The list has 23 values, 10 to 300000: four full rows of five plus 100000, 200000
                // and 300000.
                GUIConstants.NUM_IFBW_VALUES = 23;
                // Compared with the kKrakatoa list, this drops the row from 1 to 7 and the 500000
                // entry: 29 - 6 = 23. This is also one of the two models for which no IFBWMenu is
                // registered below.
                decimal[] ifBW = { 10,  20, 30, 50, 70, 
						        100, 200, 300, 500, 700,
						       1000,2000,3000,5000,7000,
						      10000,20000,30000,50000,70000,
						     100000,200000,300000};
                GUIConstants.mnIFBWValues = ifBW;
                editLimitLineMenuKrakatoa = new EditLimitLineMenuKrakatoa();
                CreateDefaultMenuObject(editLimitLineMenuKrakatoa, "EditLimitLineMenu",  "EditLimitLineMenu", GUIEnum.FrontPanelKeys.Display);
                menuCollections.Add("EditLimitLineMenu", editLimitLineMenuKrakatoa);

                limitMenuKrakatoa = new LimitMenuKrakatoa();
                CreateDefaultMenuObject(limitMenuKrakatoa, "LimitMenu", "LimitMenu", GUIEnum.FrontPanelKeys.Display);
                menuCollections.Add("LimitMenu", limitMenuKrakatoa);
             }
            else if (SystemControl.ValleNor == MTEnum.ValleNor.kATN)
            {
                // The list has 20 values. The last row ends at 100000 rather than 70000, so the
                // 1-2-3-5-7 pattern breaks in the final entry.
                GUIConstants.NUM_IFBW_VALUES = 20;
                decimal[] ifBW = {10, 20, 30,50,70,
										100,200,300,500,700, 
										1000,2000,3000,5000,7000,
										10000,20000,30000,50000,100000};
                GUIConstants.mnIFBWValues = ifBW;
                // kATN reuses the Krakatoa limit classes, as it does for its reference plane,
                // averaging and measurement menus.
                editLimitLineMenuKrakatoa = new EditLimitLineMenuKrakatoa();
                CreateDefaultMenuObject(editLimitLineMenuKrakatoa, "EditLimitLineMenu", "EditLimitLineMenu", GUIEnum.FrontPanelKeys.Display);
                menuCollections.Add("EditLimitLineMenu", editLimitLineMenuKrakatoa);

                limitMenuKrakatoa = new LimitMenuKrakatoa();
                CreateDefaultMenuObject(limitMenuKrakatoa, "LimitMenu", "LimitMenu", GUIEnum.FrontPanelKeys.Display);
                menuCollections.Add("LimitMenu", limitMenuKrakatoa);
            }
            else
            {
                // Unlisted models get VectorStar-suffixed limit classes. This branch leaves
                // NUM_IFBW_VALUES and mnIFBWValues as they were before the call.
                editLimitLineMenuVectorStar = new EditLimitLineMenuVectorStar();
                CreateDefaultMenuObject(editLimitLineMenuVectorStar, "EditLimitLineMenu",  "EditLimitLineMenu", GUIEnum.FrontPanelKeys.Display);
                menuCollections.Add("EditLimitLineMenu", editLimitLineMenuVectorStar);

                limitMenuVectorStar = new LimitMenuVectorStar();
                CreateDefaultMenuObject( limitMenuVectorStar, "LimitMenu",  "LimitMenu", GUIEnum.FrontPanelKeys.Display);
                menuCollections.Add("LimitMenu", limitMenuVectorStar);
            }

            // IFBW List depends on which hardware modle in use.
            if ((SystemControl.ValleNor != MTEnum.ValleNor.kKrakatoa3000) &&
                (SystemControl.ValleNor != MTEnum.ValleNor.kATN))
            {
                // Registered for kVectorStar, kKrakatoa and any unlisted model; for kKrakatoa3000
                // and kATN the "IFBWMenu" key does not exist. Its front-panel key is Average, the
                // same as the averaging menus.
                ifbwMenu = new IFBWMenu();
                CreateDefaultMenuObject(ifbwMenu, "IFBWMenu",  "Missing Menu", GUIEnum.FrontPanelKeys.Average);
                menuCollections.Add("IFBWMenu", ifbwMenu);
            }

            // The Smith chart scaling menu is model-independent and is always registered last.
            smithChartScalingMenu = new SmithChartScalingMenu();
            // No model check guards this block, so the "SmithChartScalingMenu" key exists for
            // every model.
            CreateDefaultMenuObject(smithChartScalingMenu, "SmithChartScalingMenu", "SmithChartScalingMenu", GUIEnum.FrontPanelKeys.Scale);
            menuCollections.Add("SmithChartScalingMenu", smithChartScalingMenu);

            // SuspendLayout defers this control's layout logic until ResumeLayout is called, and
            // this method returns with layout still suspended.
            this.SuspendLayout();
        }

        /// <summary>
        /// Plain accessor pair over m_strHelpTopicString with no checks, so null or empty strings
        /// are stored as given.
        /// </summary>
        public string TopicString
        {
            get { return m_strHelpTopicString; }
            set { m_strHelpTopicString = value; }
        }

        /// <summary>
        /// Proxies the parameter-change flag of NumericTextBoxStrip. While that strip is null, the
        /// getter reports false and the setter discards the value.
        /// </summary>
        public bool ParamChange
        {
            // NumericTextBoxStrip is read afresh on each access, so the result follows whichever
            // strip is assigned at that moment.
            get
            {
                if(NumericTextBoxStrip != null)
                    return NumericTextBoxStrip.parameterChange;

                return false;
            }
            set
            {
                // Nothing is kept when the strip is null, so a strip assigned afterwards does not
                // receive the earlier value.
                if(NumericTextBoxStrip != null)
                    NumericTextBoxStrip.parameterChange = value;
            }
        }

        /// <summary>
        /// Returns and replaces the stored list reference itself. Changes a caller makes to the
        /// list are seen here too.
        /// </summary>
        public List<ToolStripItem> OrderedListOfMenuItems
        {
            get
            {
                return m_OrderedListOfMenuItems;
            }
            // A null assignment is accepted and later returned by the getter unchanged.
            set
            {
                m_OrderedListOfMenuItems = value;
            }
        }

        /// <summary>
        /// Stores the name as given, with no check that menuCollections holds a menu under that
        /// key.
        /// </summary>
        public string NextActiveMenuName
        {
            get { return nextActiveMenuName; }
            set { nextActiveMenuName = value; }
        }
        #region Events
        /// <summary>
        /// Each event uses explicit accessors that combine handlers into, or remove them from, the
        /// fields ah, ai and aj. A handler added twice is held twice and needs two removals.
        /// </summary>
        public event EventHandler HideMenuEvent { add { ah += value; } remove { ah -= value; } }
        public event EventHandler MenuItemClicked { add { ai += value; } remove { ai -= value; } }
        public event EventHandler MenuChanged { add { aj += value; } remove { aj -= value; } }
        #endregion
    }
}
