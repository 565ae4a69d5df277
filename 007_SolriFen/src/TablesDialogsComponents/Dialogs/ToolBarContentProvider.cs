/*
 * Keeps two ordered lists of toolbar item ids, the ones shown on the main toolbar and a pool of
 * the rest, builds matching ToolStripButton objects from them, and saves or restores the lists
 * through binary serialization. The constructor fills the id lists from defaults filtered by
 * instrument support. CreateToolBarButtons then turns ids into buttons, and LoadToolBarItems puts
 * the current buttons on the ToolStrip. Saving reads ids back from each button's ImageIndex, so
 * buttons and ids must stay in step. Restoring copies lists from a file into a given instance, and
 * the toolbar changes only after the buttons are rebuilt.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using AC_MiddleTierPublic;
using static SolriFen.GUIEnum;

namespace SolriFen.TablesDialogsComponents.Dialogs
{
    /// <summary>
    /// Serializable List of Toolbar items
    /// </summary>
    [Serializable()]
    public class ToolBarContentProvider:System.Runtime.Serialization.ISerializable
    {
        /// <summary>
        /// Used only by DeserializeToolBarItems, which builds a fresh default instance with the
        /// same configuration.
        /// </summary>
        private ISystemConfiguration m_sysConfig = null;

        /// <summary>
        /// Define max available number of toolbar item fit in the toolbar
        /// </summary>
        private int maxFitToolBarItems = 13; //Default

        /// <summary>
        /// Define default number of toolbar item fit in the toolbar
        /// </summary>
        private int defaultNumButtons = 10;

        /// <summary>
        /// Define max number of toolbar item available
        /// </summary>
        private int maxAvailableToolBarItems = 32; //Default

        /// <summary>
        /// Current list of toolbar item 
        /// </summary>
        private List<ImageIndeces> currentItemList = new List<ImageIndeces>();

        /// <summary>
        /// List of all toolbar item
        /// </summary>
        private List<ImageIndeces> allItemList = new List<ImageIndeces>();

        /// <summary>
        /// Get the current toolbar items
        /// </summary>
        private ToolBarItems m_currentItems;

        /// <summary>
        /// Get all toolbar items
        /// </summary>
        private ToolBarItems m_allItems;

        /// <summary>
        /// Get the MainFrame toolbar
        /// </summary>
        private ToolStrip mainFrameToolBar;
        /// <summary>
        /// Set by the constructor and needed non-null by LoadToolBarItems; a null strip there only
        /// produces a logged error.
        /// </summary>
        public ToolStrip MainFrameToolBar
        {
            get { return mainFrameToolBar; }
            set { mainFrameToolBar = value; }
        }

        private BrireZo.ManagedEventLog EventLog
        {
            // Calls GetInstance on each access; no log reference is stored in this object.
            get { return BrireZo.ManagedEventLog.GetInstance(); }
        }

        /// <summary>
        /// Call the above EventLog function to write the error message as UI error message.
        /// </summary>
        private void WriteErrorToEventLog(string s)
        {
            // Both catch blocks in this class report through here, so failures in loading or
            // resetting the toolbar are logged under the ANDEG source rather than rethrown.
            EventLog.WriteErrorFromSource(BrireZo.ManagedEventLog.LogSources.ANDEG, s);
        }

        /// <summary>
        /// Maximum number of toolbar item that can fit in the toolbar.
        /// </summary>
        public int MaxToolBarLength {
            // Caps the shown list in createDefaultButtonsList and AddToolBarButton. It is 13 from
            // the field initializer, and the deserialization constructor leaves it at that value.
            get { return maxFitToolBarItems; }
        }

        /// <summary>
        /// Gates Print and TDomain on Vesuvius instruments. The constructor never sets it, so it
        /// starts false and those two items are left out of the lists built during construction.
        /// </summary>
        public bool TimeDomainSupport
        {
            get { return m_bTimeDomainSupport; }
            set { m_bTimeDomainSupport = value; }
        }

        /// <summary>
        /// Starts true. On Vesuvius instruments it gates Channel and its Max, Next and Prev items,
        /// and a change affects only later availability checks, not lists already built.
        /// </summary>
        public bool ChannelSupport
        {
            get { return m_bChannelSupport; }
            set { m_bChannelSupport = value; }
        }

        /// <summary>
        /// Starts true. On Vesuvius instruments it decides whether Power passes the availability
        /// check.
        /// </summary>
        public bool PowerSupport
        {
            get { return m_bPowerSupport; }
            set { m_bPowerSupport = value; }
        }

        ///////////Private Members//////////////////

        private bool m_bTimeDomainSupport;

        private bool m_bChannelSupport;

        private bool m_bPowerSupport;

        /// <summary>
        /// Construtor for the class
        /// </summary>
        /// <param name="sysConfig">System configuration</param>
        public ToolBarContentProvider(ToolStrip toolBar, ISystemConfiguration sysConfig)
        {
            // Only id lists are filled here; no button exists until CreateToolBarButtons runs, and
            // nothing shows until LoadToolBarItems.
            mainFrameToolBar = toolBar;
            m_sysConfig = sysConfig;
            m_currentItems = new ToolBarItems();
            m_allItems = new ToolBarItems();
            // The channel and power flags are set before the default list is built so those items
            // pass the check on Vesuvius instruments, while the unset time-domain flag keeps Print
            // and TDomain out.
            m_bChannelSupport = true;
            m_bPowerSupport = true;

            //Create the inital toolbar list
            createDefaultButtonsList();
        }


        /// <summary>
        /// Load the current toolbar items into the toolbar
        /// </summary>
        internal void LoadToolBarItems()
        {
            // Clearing first keeps buttons from an earlier load from staying next to the new ones.
            // The foreach cast expects ToolStripButton entries, which is all createAddButton adds.
            try
            {
                //Clear all toolbar items
                MainFrameToolBar.Items.Clear();
                //Add the current toolbar items into the toolbar items
                foreach (ToolStripButton toolBarItem in m_currentItems)
                {
                    // Buttons are added in collection order, so a button's position in
                    // m_currentItems is its position on the toolbar.
                    MainFrameToolBar.Items.Add(toolBarItem);
                }
            }
            catch (Exception ex)
            {
                // The exception is logged and swallowed, so the caller gets no signal, and buttons
                // added before the failure stay on the strip.
                WriteErrorToEventLog("Failed Inside LoadToolBarItems: " + ex.Message);
            }
        }

        /// <summary>
        /// Based on the instrument type, the level of support can be determined.
        /// </summary>
        internal bool ImageIndecesAvailable(ImageIndeces index)
        {
            // Starts true so every item passes on instruments other than Vesuvius and VesuviusT,
            // where the switch below is skipped.
            bool rv = true;
            InstrumentType type = InstrumentType.VectorStar;
            // The instrument type is read as an integer from application settings on each call and
            // cast, so a settings change alters later results without rebuilding this object.
            type = (InstrumentType)SolriFen.Properties.Settings.Default.InstrumentType;
            //if the current instrument is Vesuvius, check the level of supports
            //is on/off.
            if (type == InstrumentType.Vesuvius || type == InstrumentType.VesuviusT)
            {
                // Each gated item maps to one support flag. For example, on a VesuviusT with
                // ChannelSupport false, Channel, ChannelMax, ChannelNext and ChannelPrev all
                // return false while File still returns true.
                switch (index)
                {
                    case ImageIndeces.Power:
                        rv = m_bPowerSupport;
                        break;

                    case ImageIndeces.Channel:
                        rv = m_bChannelSupport;
                        break;
                    case ImageIndeces.ChannelMax:
                        rv = m_bChannelSupport; 
                        break;
                    case ImageIndeces.ChannelNext:
                        rv = m_bChannelSupport; 
                        break;
                    case ImageIndeces.ChannelPrev:
                        rv = m_bChannelSupport; 
                        break;
                    // Print falls through to TDomain, so both depend on time-domain support.
                    case ImageIndeces.Print:
                    case ImageIndeces.TDomain:
                        rv = m_bTimeDomainSupport;
                        break;
                    case ImageIndeces.File:
                    case ImageIndeces.Help:
                    case ImageIndeces.System:
                    // File, Help and System are listed for clarity only; like any value not named
                    // above, they return true.
                    default:
                        rv = true;
                        break;
                }
            }
            return rv;
        }

        /// <summary>
        /// Recreate toolbar items default
        /// </summary>
        internal void ResetToolBarItems() 
        {
            // Buttons are disposed before the collections are cleared, because after Clear this
            // code holds no reference to release them.
            try
            {
                foreach (ToolStripButton toolBarItem in m_currentItems)
                {
                    toolBarItem.Dispose();
                }
                foreach (ToolStripButton toolBarItem in m_allItems)
                {
                    toolBarItem.Dispose();
                }

                //Reinitialize
                m_currentItems.Clear();
                // Only the button collections are emptied; currentItemList and allItemList are
                // kept, so the rebuild below uses whatever ids are stored, such as ones just
                // restored from a file.
                m_allItems.Clear();

                //Recreate all of the toolbar buttons--this will create both current list and all item list
                CreateToolBarButtons();

                //Reload the current items of the toolbar
                LoadToolBarItems();
            }
            catch (Exception ex)
            {
                // Any exception, from disposal or from button creation, is logged here, and the
                // toolbar may be left with fewer buttons.
                WriteErrorToEventLog("Failed Inside ResetToolBarItems: " + ex.Message);
            }
        }

        /// <summary>
        /// Default toolbar lists
        /// </summary>
        private void createDefaultButtonsList()
        {
            // Builds ids only, no buttons. Values 0 to 9 (below defaultNumButtons) seed the shown
            // list and values 10 to 31 seed the pool, each filtered by ImageIndecesAvailable.
            currentItemList.Clear();
            
            //Create default items
            for (int i = 0; i < defaultNumButtons; i++)
            {
                // Relies on the enum values being consecutive integers starting at 0.
                ImageIndeces item = (ImageIndeces)i;
                if (ImageIndecesAvailable(item))
                {
                    currentItemList.Add((ImageIndeces)i);
                }
            }

            //Create all item lists
            allItemList.Clear();
            // The pool starts where the default set stops, so these two loops put no id in both
            // lists. Ids 32 and above are added to the pool later by CreateToolBarButtons.
            for (int i = defaultNumButtons; i < maxAvailableToolBarItems; i++)
            {
                ImageIndeces item = (ImageIndeces)i;
                if (ImageIndecesAvailable(item))
                {
                    allItemList.Add((ImageIndeces)i);
                }
            }

            // Three fixed extras are added while the shown list is under maxFitToolBarItems. If
            // all ten low ids passed, the count goes from 10 to 11 with Sweep, 12 with TDomain and
            // 13 with Home, which fills the cap exactly. Sweep is not checked for availability
            // because it is not a gated case, so the check would return true. Each Remove takes
            // the id out of the pool and does nothing if it was never there.
            if (currentItemList.Count < maxFitToolBarItems)
            {
                allItemList.Remove(ImageIndeces.Sweep);
                currentItemList.Insert(0, ImageIndeces.Sweep);
            }

            if (currentItemList.Count < maxFitToolBarItems)
            {
                if (ImageIndecesAvailable(ImageIndeces.TDomain))
                {
                    allItemList.Remove(ImageIndeces.TDomain);
                    // TDomain goes to position 9, after the first nine entries at that moment,
                    // which already include Sweep at 0. On Vesuvius instruments with time-domain
                    // support off it is skipped.
                    currentItemList.Insert(0 + 9, ImageIndeces.TDomain);
                }
            }

            if (currentItemList.Count < maxFitToolBarItems)
            {
                if (ImageIndecesAvailable(ImageIndeces.Home))
                {
                    allItemList.Remove(ImageIndeces.Home);
                    // Home is inserted last at position 0, so it ends up first and pushes Sweep to
                    // second.
                    currentItemList.Insert(0, ImageIndeces.Home);
                }
            }
        }

        /// <summary>
        /// Called to add individual toolbar button
        /// </summary>
        public void AddToolBarButton(ImageIndeces Index, int Position)
        {
            // Changes only the id lists; the toolbar shows it after the buttons are rebuilt and
            // LoadToolBarItems runs. A full list, an unavailable id or an id already shown is
            // ignored without notice. Position must lie between 0 and the current count, or
            // List.Insert throws ArgumentOutOfRangeException.
            if (currentItemList.Count < maxFitToolBarItems)
            {
                if (ImageIndecesAvailable(Index) && !currentItemList.Contains(Index))
                {
                    allItemList.Remove(Index);
                    currentItemList.Insert(Position, Index);
                }
            }
        }

        /// <summary>
        /// Create toolbar button
        /// </summary>
        public void CreateToolBarButtons()
        {
            // Appends to m_currentItems and m_allItems without clearing them, so they must be
            // empty first, as ResetToolBarItems makes them. The master list gathers every id
            // already placed, so the loop below adds only ids missing from both lists.
            List<ImageIndeces> masterList = new List<ImageIndeces>();
            masterList.AddRange(allItemList);
            masterList.AddRange(currentItemList);

            // Walks 0 to the member count minus one, again relying on consecutive values. This
            // picks up ids the defaults never reached, or ids absent from a restored file, and
            // puts them in the pool rather than on the toolbar.
            int endValue = Enum.GetNames(typeof(ImageIndeces)).Length;
            for(int i =0 ; i< endValue;i++)
            {
                ImageIndeces image = (ImageIndeces)i;
                if (!masterList.Contains(image) && ImageIndecesAvailable(image))
                    allItemList.Add(image);
            }


            foreach(ImageIndeces item in currentItemList)
            {
                ImageIndeces tempItem = item;
                
                // Availability is checked again because the id lists may come from a file saved
                // under other settings. An unavailable id keeps its place in the id list but gets
                // no button.
                if(ImageIndecesAvailable(tempItem))
                {
                    createAddButton(tempItem , m_currentItems);
                }
            }
            foreach(ImageIndeces item in allItemList)
            {
                ImageIndeces tempItem = item;
                if (ImageIndecesAvailable(tempItem))
                {
                    createAddButton(tempItem, m_allItems);
                }
            }
        }

        /// <summary>
        /// Add the toolbar buttons with the parameters
        /// </summary>
        private void createAddButton(ImageIndeces id, ToolBarItems itemList)
        {
            // Each case appends one new button with a label, a tooltip and an ImageIndex equal to
            // the enum value. GetCurrentItemsforSer and GetAllItemsforSer map buttons back to ids
            // through that ImageIndex, so it must stay equal to the id.
            switch (id)
            {
                case ImageIndeces.Measurement:
                    itemList.Add(new ToolStripButton("Measurement"));
                    // Item(Count - 1) reads back the button that was just appended.
                    itemList.Item(itemList.Count - 1).ToolTipText = "Measurement Menu";
                    itemList.Item(itemList.Count - 1).ImageIndex = (int)ImageIndeces.Measurement;
                    break;
                case ImageIndeces.System:
                    itemList.Add(new ToolStripButton("System"));
                    itemList.Item(itemList.Count - 1).ToolTipText = "System Menu";
                    itemList.Item(itemList.Count - 1).ImageIndex = (int)ImageIndeces.System;
                    break;
                case ImageIndeces.File:
                    itemList.Add(new ToolStripButton("File"));
                    itemList.Item(itemList.Count - 1).ToolTipText = "File";
                    itemList.Item(itemList.Count - 1).ImageIndex = (int)ImageIndeces.File;
                    break;
                case ImageIndeces.Sweep:
                    itemList.Add(new ToolStripButton("Sweep"));
                    itemList.Item(itemList.Count - 1).ToolTipText = "Sweep Setup Menu";
                    itemList.Item(itemList.Count - 1).ImageIndex = (int)ImageIndeces.Sweep;
                    break;
                case ImageIndeces.Average:
                    itemList.Add(new ToolStripButton("Average"));
                    itemList.Item(itemList.Count - 1).ToolTipText = "Averaging Menu";
                    itemList.Item(itemList.Count - 1).ImageIndex = (int)ImageIndeces.Average;
                    break;
                case ImageIndeces.Application:
                    itemList.Add(new ToolStripButton("Application"));
                    itemList.Item(itemList.Count - 1).ToolTipText = "Application Menu";
                    itemList.Item(itemList.Count - 1).ImageIndex = (int)ImageIndeces.Application;
                    break;
                case ImageIndeces.Help:
                    itemList.Add(new ToolStripButton("Help"));
                    itemList.Item(itemList.Count - 1).ToolTipText = "Help Function";
                    itemList.Item(itemList.Count - 1).ImageIndex = (int)ImageIndeces.Help;
                    break;
                case ImageIndeces.Print:
                    itemList.Add(new ToolStripButton("Print"));
                    itemList.Item(itemList.Count - 1).ToolTipText = "Print Function";
                    itemList.Item(itemList.Count - 1).ImageIndex = (int)ImageIndeces.Print;
                    break;
                case ImageIndeces.ChannelMax:
                    itemList.Add(new ToolStripButton("Ch->Max"));
                    itemList.Item(itemList.Count - 1).ToolTipText = "Channel Max Function";
                    itemList.Item(itemList.Count - 1).ImageIndex = (int)ImageIndeces.ChannelMax;
                    break;
                case ImageIndeces.ChannelNext:
                    itemList.Add(new ToolStripButton("Ch->Next"));
                    itemList.Item(itemList.Count - 1).ToolTipText = "Channel Next Function";
                    itemList.Item(itemList.Count - 1).ImageIndex = (int)ImageIndeces.ChannelNext;
                    break;
                case ImageIndeces.ChannelPrev:
                    itemList.Add(new ToolStripButton("Ch->Prev"));
                    itemList.Item(itemList.Count - 1).ToolTipText = "Channel Previous Function";
                    itemList.Item(itemList.Count - 1).ImageIndex = (int)ImageIndeces.ChannelPrev;
                    break;
                case ImageIndeces.TraceMax:
                    itemList.Add(new ToolStripButton("Tr->Max"));
                    itemList.Item(itemList.Count - 1).ToolTipText = "Trace Max Function";
                    itemList.Item(itemList.Count - 1).ImageIndex = (int)ImageIndeces.TraceMax;
                    break;
                case ImageIndeces.TraceNext:
                    itemList.Add(new ToolStripButton("Tr->Next"));
                    itemList.Item(itemList.Count - 1).ToolTipText = "Trace Next Function";
                    itemList.Item(itemList.Count - 1).ImageIndex = (int)ImageIndeces.TraceNext;
                    break;
                case ImageIndeces.TracePrev:
                    itemList.Add(new ToolStripButton("Tr->Previous"));
                    itemList.Item(itemList.Count - 1).ToolTipText = "Trace Previous Function";
                    itemList.Item(itemList.Count - 1).ImageIndex = (int)ImageIndeces.TracePrev;
                    break;
                case ImageIndeces.MarkerPeak:
                    itemList.Add(new ToolStripButton("Marker->Peak"));
                    itemList.Item(itemList.Count - 1).ToolTipText = "Marker to Peak Function";
                    itemList.Item(itemList.Count - 1).ImageIndex = (int)ImageIndeces.MarkerPeak;
                    break;
                case ImageIndeces.MarkerPeakLeft:
                    itemList.Add(new ToolStripButton("Marker->Pk Lft"));
                    itemList.Item(itemList.Count - 1).ToolTipText = "Marker to Peak Left Function";
                    itemList.Item(itemList.Count - 1).ImageIndex = (int)ImageIndeces.MarkerPeakLeft;
                    break;
                case ImageIndeces.MarkerPeakRight:
                    itemList.Add(new ToolStripButton("Marker->Pk Rt"));
                    itemList.Item(itemList.Count - 1).ToolTipText = "Marker to Peak Right Function";
                    itemList.Item(itemList.Count - 1).ImageIndex = (int)ImageIndeces.MarkerPeakRight;
                    break;
                case ImageIndeces.MarkerMax:
                    itemList.Add(new ToolStripButton("Marker->Max"));
                    itemList.Item(itemList.Count - 1).ToolTipText = "Marker to Max Function";
                    itemList.Item(itemList.Count - 1).ImageIndex = (int)ImageIndeces.MarkerMax;
                    break;
                case ImageIndeces.MarkerMin:
                    itemList.Add(new ToolStripButton("Marker->Min"));
                    itemList.Item(itemList.Count - 1).ToolTipText = "Marker to Min Function";
                    itemList.Item(itemList.Count - 1).ImageIndex = (int)ImageIndeces.MarkerMin;
                    break;
                case ImageIndeces.MarkerOff:
                    itemList.Add(new ToolStripButton("Marker->Off"));
                    itemList.Item(itemList.Count - 1).ToolTipText = "Marker Off Function";
                    itemList.Item(itemList.Count - 1).ImageIndex = (int)ImageIndeces.MarkerOff;
                    break;
                case ImageIndeces.Hold:
                    itemList.Add(new ToolStripButton("Hold"));
                    itemList.Item(itemList.Count - 1).ToolTipText = "Hold Function";
                    itemList.Item(itemList.Count - 1).ImageIndex = (int)ImageIndeces.Hold;
                    break;
                case ImageIndeces.Continue:
                    itemList.Add(new ToolStripButton("Continue"));
                    itemList.Item(itemList.Count - 1).ToolTipText = "Continue Function";
                    itemList.Item(itemList.Count - 1).ImageIndex = (int)ImageIndeces.Continue;
                    break;
                case ImageIndeces.Frequency:
                    itemList.Add(new ToolStripButton("Freq"));
                    itemList.Item(itemList.Count - 1).ToolTipText = "Frequency Menu";
                    itemList.Item(itemList.Count - 1).ImageIndex = (int)ImageIndeces.Frequency;
                    break;
                case ImageIndeces.Power:
                    itemList.Add(new ToolStripButton("Power"));
                    itemList.Item(itemList.Count - 1).ToolTipText = "Power Menu";
                    itemList.Item(itemList.Count - 1).ImageIndex = (int)ImageIndeces.Power;
                    break;
                case ImageIndeces.Marker:
                    itemList.Add(new ToolStripButton("Marker"));
                    itemList.Item(itemList.Count - 1).ToolTipText = "Marker Menu";
                    itemList.Item(itemList.Count - 1).ImageIndex = (int)ImageIndeces.Marker;
                    break;
                case ImageIndeces.Scale:
                    itemList.Add(new ToolStripButton("Scale"));
                    itemList.Item(itemList.Count - 1).ToolTipText = "Scale Menu";
                    itemList.Item(itemList.Count - 1).ImageIndex = (int)ImageIndeces.Scale;
                    break;
                case ImageIndeces.Channel:
                    itemList.Add(new ToolStripButton("Channel"));
                    itemList.Item(itemList.Count - 1).ToolTipText = "Channel Menu";
                    itemList.Item(itemList.Count - 1).ImageIndex = (int)ImageIndeces.Channel;
                    break;
                case ImageIndeces.Trace:
                    itemList.Add(new ToolStripButton("Trace"));
                    itemList.Item(itemList.Count - 1).ToolTipText = "Trace Menu";
                    itemList.Item(itemList.Count - 1).ImageIndex = (int)ImageIndeces.Trace;
                    break;
                case ImageIndeces.Display:
                    itemList.Add(new ToolStripButton("Display"));
                    itemList.Item(itemList.Count - 1).ToolTipText = "Display Menu";
                    itemList.Item(itemList.Count - 1).ImageIndex = (int)ImageIndeces.Display;
                    break;
                case ImageIndeces.Response:
                    itemList.Add(new ToolStripButton("Response"));
                    itemList.Item(itemList.Count - 1).ToolTipText = "Response Menu";
                    itemList.Item(itemList.Count - 1).ImageIndex = (int)ImageIndeces.Response;
                    break;
                case ImageIndeces.Calibration:
                    itemList.Add(new ToolStripButton("Calibration"));
                    itemList.Item(itemList.Count - 1).ToolTipText = "Calibration Menu";
                    itemList.Item(itemList.Count - 1).ImageIndex = (int)ImageIndeces.Calibration;
                    break;
                case ImageIndeces.Preset:
                    itemList.Add(new ToolStripButton("Preset"));
                    itemList.Item(itemList.Count - 1).ToolTipText = "Preset Function";
                    itemList.Item(itemList.Count - 1).ImageIndex = (int)ImageIndeces.Preset;
                    break;
                case ImageIndeces.TDomain:
                            itemList.Add(new ToolStripButton("Time Domain"));
                            itemList.Item(itemList.Count - 1).ToolTipText = "Time Domain";
                            itemList.Item(itemList.Count - 1).ImageIndex = (int)ImageIndeces.TDomain;
                            break;
                            case ImageIndeces.EasyTest:
                            itemList.Add(new ToolStripButton("easyTest"));
                            itemList.Item(itemList.Count - 1).ToolTipText = "easyTest";
                            itemList.Item(itemList.Count - 1).ImageIndex = (int)ImageIndeces.EasyTest;
                            break;
                case ImageIndeces.Home:
                            itemList.Add(new ToolStripButton("Home"));
                            itemList.Item(itemList.Count - 1).ToolTipText = "Home";
                            itemList.Item(itemList.Count - 1).ImageIndex = (int)ImageIndeces.Home;
                            break;
            }

            // Styling shared by every button: image above the label, image at its native size, and
            // 25 pixels of right padding to space the buttons apart. It relies on the switch
            // having just appended the last item.
            itemList.Item(itemList.Count - 1).TextImageRelation = TextImageRelation.ImageAboveText;
            itemList.Item(itemList.Count - 1).ImageScaling = ToolStripItemImageScaling.None;
            itemList.Item(itemList.Count - 1).Padding = new System.Windows.Forms.Padding(0, 0, 25, 0);
        }

        /// <summary>
        /// Return the current toolbar item
        /// </summary>
        public ToolBarItems GetCurrentItems()
        {
            // Returns the m_currentItems field that LoadToolBarItems puts on the strip and
            // GetCurrentItemsforSer reads when saving.
            return m_currentItems;
        }

        /// <summary>
        /// Return all of the toolbar items
        /// </summary>
        public ToolBarItems GetAllItems()
        {
            // Returns the m_allItems pool that GetAllItemsforSer reads when saving.
            return m_allItems;
        }
           
        /// <summary>
        /// get current items to save
        /// </summary>
        private List<ImageIndeces> GetCurrentItemsforSer()
        {
            // Overwrites the id list from the live buttons, so the saved order is the order the
            // buttons hold at save time, and the in-memory list changes too. Ids whose buttons
            // were skipped as unavailable drop out here. If no buttons have been created yet, the
            // list becomes empty.
            if (currentItemList != null)
            {
                currentItemList.Clear();
                for (int i = 0; i < m_currentItems.Count; i++)
                {
                    currentItemList.Add((ImageIndeces)m_currentItems.Item(i).ImageIndex);
                }
            }

            return currentItemList;
        }

        /// <summary>
        /// get all Items to Save
        /// </summary>
        private List<ImageIndeces> GetAllItemsforSer()
        {
            // Same rebuild for the pool, taken from m_allItems.
            if(allItemList != null)
            {
                allItemList.Clear();
                for (int i = 0; i < m_allItems.Count; i++)
                {
                    allItemList.Add((ImageIndeces)m_allItems.Item(i).ImageIndex);
                }
            }
            return allItemList;
        }

        /// <summary>
        /// deserializeble
        /// </summary>
        public ToolBarContentProvider( System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context)
        {
            // Only the two id lists are restored. Every other field keeps its initializer or
            // default, so m_currentItems and the toolbar reference are null. This instance only
            // carries lists for DeserializeToolBarItems and cannot drive a toolbar.
            currentItemList = (List<ImageIndeces>)info.GetValue("CurrentToolBarItems", typeof(List<ImageIndeces>));
            allItemList = (List<ImageIndeces>)info.GetValue("AllToolBarItems", typeof(List<ImageIndeces>));
        }

        /// <summary>
        /// serializeble
        /// </summary>
        public void GetObjectData(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context)
        {
            // The formatter calls this during Serialize, and these keys must match the ones the
            // deserialization constructor reads.
            info.AddValue("CurrentToolBarItems", GetCurrentItemsforSer());
            info.AddValue("AllToolBarItems", GetAllItemsforSer());
        }
        
        /// <summary>
        /// desirilize toolbar content
        /// </summary>
        public void DeserializeToolBarItems(ToolBarContentProvider toolBarContent, string pathName)
        {
            // The temporary instance starts with the default lists, so when the file is missing
            // those defaults are what get copied into toolBarContent below.
            ToolBarContentProvider toolBarContentTemp = new ToolBarContentProvider(MainFrameToolBar, m_sysConfig);
            if (System.IO.File.Exists(pathName))
            {
                System.IO.Stream streamRead = new System.IO.FileStream(pathName, System.IO.FileMode.Open);
                System.Runtime.Serialization.IFormatter formatterRead = new System.Runtime.Serialization.Formatters.Binary.BinaryFormatter();
                // The binder limits which types the file may name. Any other type makes
                // Deserialize throw SerializationException, which this method does not catch.
                formatterRead.Binder = new ToolBarItemsBinder();
                toolBarContentTemp = (ToolBarContentProvider)formatterRead.Deserialize(streamRead);
                streamRead.Close();
            }

            // Only the shown list is checked. If any saved id is not an enum member, neither list
            // is copied and toolBarContent keeps its own. For example, a file holding 99 when no
            // member has that value leaves the target unchanged.
            bool rv = true;
            foreach (ImageIndeces image in toolBarContentTemp.currentItemList)
            {
                if (!Enum.IsDefined(typeof(ImageIndeces),image))
                {
                    rv = false;
                    break;
                }           
            }
            if (rv)
            {
                // Copies the list references into the target. Buttons are not rebuilt here, so the
                // toolbar changes only after ResetToolBarItems or CreateToolBarButtons runs.
                toolBarContent.currentItemList = toolBarContentTemp.currentItemList;
                toolBarContent.allItemList = toolBarContentTemp.allItemList;
            }
        }

        /// <summary>
        /// serilize toolbar content
        /// </summary>
        public void SerializeToolBarItems(ToolBarContentProvider toolBarContent, string pathName)
        {
            // Serialize triggers GetObjectData on toolBarContent, which rebuilds its id lists from
            // its current buttons before writing. The buttons must therefore exist, or empty lists
            // are saved. Exceptions from the file or the formatter reach the caller.
            System.IO.Stream streamWrite = new System.IO.FileStream(pathName, System.IO.FileMode.OpenOrCreate, System.IO.FileAccess.ReadWrite);
            System.Runtime.Serialization.IFormatter formatterWrite = new System.Runtime.Serialization.Formatters.Binary.BinaryFormatter();
            formatterWrite.Serialize(streamWrite, toolBarContent);
            streamWrite.Close();
        }

        /// <summary>
        /// Only allows the types stored in a toolbar file to be read back
        /// </summary>
        private sealed class ToolBarItemsBinder : System.Runtime.Serialization.SerializationBinder
        {
            /// <summary>
            /// Called for each type named in the stream. Type.GetType with throwOnError false
            /// returns null for a name it cannot resolve, and null matches none of the allowed
            /// types, so such a name also throws.
            /// </summary>
            public override Type BindToType(string assemblyName, string typeName)
            {
                Type resolved = Type.GetType(typeName + ", " + assemblyName, false);
                // The allowed set is the provider, the id list, the enum and the list's element
                // array, which covers what GetObjectData writes.
                if (resolved == typeof(ToolBarContentProvider) ||
                    resolved == typeof(List<ImageIndeces>) ||
                    resolved == typeof(ImageIndeces) ||
                    resolved == typeof(ImageIndeces[]))
                {
                    return resolved;
                }
                throw new System.Runtime.Serialization.SerializationException("Unexpected type in toolbar file: " + typeName);
            }
        }
    }
}
