/*
 * Shows the active trace's time-domain extrapolation method as a radio group of three items and
 * writes the user's pick back to that trace's range setup. SubscribeEvents(true) fetches the
 * trace's time-domain object, hooks the range's method-changed event and pulls in the current
 * method. Every change shown on screen goes through the ExtrapMethod setter, which marks the
 * matching item active. A click does not set ExtrapMethod itself; it assigns the range and leaves
 * the display to the range's change event, then commits and returns to the previous menu.
 */
#region Using Directives

using System;
using System.Drawing.Drawing2D;
using System.Resources;
using System.Windows.Forms;

#endregion

namespace SolriFen.MenuComponents.Menus
{
    /// <summary>
    /// Class to handle TDExtrapMethodMenu menu operations and data management.
    /// </summary>
    public partial class TDExtrapMethodMenu : BaseMenuControl
    {
        #region Private Variables

        /// <summary>
        /// Last method taken from the range; HandleSubClick compares against it to skip writing an
        /// unchanged value.
        /// </summary>
        private AC_MiddleTierPublic.MTEnum.TDExtrapolationMethodType extrapMethod;

        /// <summary>
        /// Null until SubscribeEvents runs; Range dereferences it, so Range and
        /// updateLocalVariables must not be used before then.
        /// </summary>
        private AC_MiddleTierPublic.PostProcessing.ITimeDomain timeDomainSetup = null;

        #endregion
        
        #region Constructor(s)
        
        /// <summary>
        /// Class constructor.
        /// </summary>
        public TDExtrapMethodMenu()
        {
            InitializeComponent();
            // Rebuilds the designer label with a line break before "Phase"; the doubled ampersand
            // is kept as in the designer text.
            this.magPhaseSelection.ParamLabel = "Log Mag &&" + Environment.NewLine + "Phase";
            this.userDefinedSelection.Enabled = false;    //disable User-defined for now
        }

        #endregion
        

        #region Properties

        private AC_MiddleTierPublic.PostProcessing.ITimeDomain TimeDomainSetup
        {
            get { return this.timeDomainSetup; }
            set { this.timeDomainSetup = value; }
        }

        private AC_MiddleTierPublic.PostProcessing.ITimeDomainRange Range
        {
            get { return this.TimeDomainSetup.RangeSetup; }
        }

        private AC_MiddleTierPublic.MTEnum.TDExtrapolationMethodType ExtrapMethod
        {
            get { return this.extrapMethod; }
            // The setter pushes the value to the items on every assignment, even when it equals
            // the stored value.
            set
            {
                this.extrapMethod = value;
                this.SetExtrapolationMethod(value);
            }
        }

        #endregion

        #region Set Methods

        /// <summary>
        /// Only sets ActiveItem on the matching item; other items are not cleared here, and a value
        /// outside the three cases changes nothing.
        /// </summary>
        private void SetExtrapolationMethod(AC_MiddleTierPublic.MTEnum.TDExtrapolationMethodType method)
        {
            switch (method)
            {
                case AC_MiddleTierPublic.MTEnum.TDExtrapolationMethodType.MagPhase:
                    this.magPhaseSelection.ActiveItem = true;
                    break;

                case AC_MiddleTierPublic.MTEnum.TDExtrapolationMethodType.PhaseOnly:
                    this.phaseOnlySelection.ActiveItem = true;
                    break;

                case AC_MiddleTierPublic.MTEnum.TDExtrapolationMethodType.UserDefined:
                    this.userDefinedSelection.ActiveItem = true;
                    break;
            }
        }

        #region Basic Menu Events

        protected override void updateLocalVariables()
        {
            // Goes through the setter so the items refresh before the base update runs.
            this.ExtrapMethod = this.Range.ExtrapolationMethod;

            base.updateLocalVariables();
        }

        #endregion

        #region Subscribe Method(s)

        protected override void SubscribeEvents(bool subscribe)
        {
            base.SubscribeEvents(subscribe);

            // Re-read from the active trace on each call, so both += and -= act on the range of
            // the trace active at that moment.
            this.TimeDomainSetup = this.ActiveTrace.TimeDomain;

            if (subscribe)
            {
                this.Range.ExtrapolationMethodChangedEvent += new EventHandler<AC_MiddleTierPublic.ThreeParamEventArgs<AC_MiddleTierPublic.MTEnum.TDExtrapolationMethodType>>(Range_ExtrapolationMethodChangedEvent);

                // Runs after hooking the event so the menu starts out showing the range's current
                // method.
                this.updateLocalVariables();
            }
            else
            {
                // A new delegate removes the earlier one because delegates compare equal by target
                // and method.
                this.Range.ExtrapolationMethodChangedEvent -= new EventHandler<AC_MiddleTierPublic.ThreeParamEventArgs<AC_MiddleTierPublic.MTEnum.TDExtrapolationMethodType>>(Range_ExtrapolationMethodChangedEvent);
            }
        }

        #endregion

        #endregion
                       
        #region Event Handlers

        protected override void HandleSubClick(BaseRMenuItem item)
        {
            SubRMenuItem aItem = item as SubRMenuItem;
            if ((aItem != null) && (item.IsRadio))
            {
                string newItemName = item.Name;
                // Starts from the current method, so an unrecognised item name leaves it unchanged
                // and nothing is written.
                AC_MiddleTierPublic.MTEnum.TDExtrapolationMethodType newExtrapMethod = this.ExtrapMethod;
                try
                {
                    switch (newItemName)
                    {
                        case "magPhaseSelection":
                            newExtrapMethod = AC_MiddleTierPublic.MTEnum.TDExtrapolationMethodType.MagPhase;
                            break;

                        case "phaseOnlySelection":
                            newExtrapMethod = AC_MiddleTierPublic.MTEnum.TDExtrapolationMethodType.PhaseOnly;
                            break;

                        case "userDefinedSelection":
                            newExtrapMethod = AC_MiddleTierPublic.MTEnum.TDExtrapolationMethodType.UserDefined;
                            break;
                    }

                    // For example, clicking Phase Only while the method is already PhaseOnly skips
                    // the range write.
                    if (newExtrapMethod != this.ExtrapMethod)
                    {
                        this.Range.ExtrapolationMethod = newExtrapMethod;
                    }
                }
                catch (Exception ex)
                {
                    // A failure while setting the range is only written to the console and then
                    // swallowed.
                    Console.WriteLine(ex.Message);
                }
                finally
                {
                    // Runs whether or not the write happened or failed, so each radio click
                    // commits and leaves the menu.
                    this.SendCommit = true;

                    this.ReturnToPrevMenu();
                }
            }
            else
            {
                base.HandleSubClick(item);
            }
        }

        private void Range_ExtrapolationMethodChangedEvent(object sender, AC_MiddleTierPublic.ThreeParamEventArgs<AC_MiddleTierPublic.MTEnum.TDExtrapolationMethodType> e)
        {
            // Raised by the range when its method changes from any source; the setter then marks
            // the matching item.
            this.ExtrapMethod = e.ParamValue;
        }

        #endregion

    }

}
