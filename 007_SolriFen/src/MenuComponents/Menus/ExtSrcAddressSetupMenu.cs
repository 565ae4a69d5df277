/*
 * Shows and edits the addresses of four external sources as numeric menu items, keeping each item
 * in step with the GPIB configuration in both directions. On subscribe the menu reads all four
 * addresses from the configuration and listens for per-source update events. The private address
 * setters store the value, show it on the item and refresh the text. A user edit goes straight to
 * the configuration, with failures either reported, redrawn or logged.
 */
using System;
using System.Windows.Forms;

using AC_MiddleTierPublic;
using SolriFen.Events;
using VNAException = AC_MiddleTierPublic.VNAException;

namespace SolriFen.MenuComponents.Menus
{
    public partial class ExtSrcAddressSetupMenu : BaseMenuControl
    {
        #region Private Members

        /// <summary>
        /// Last known address for each source; the matching property setter is the only writer,
        /// which keeps each field and its item showing the same number.
        /// </summary>
        private int extSrc1Address;
        private int extSrc2Address;
        private int extSrc3Address;
        private int extSrc4Address;

        #endregion

        #region Constructors

        public ExtSrcAddressSetupMenu()
            : base()
        {
            // Builds four numeric items, each limited to whole numbers from 1 to 30.
            InitializeComponent();
        }

        #endregion

        #region Private Properties

        private IGPIBConfiguration GPIBConfig
        {
            // Read from SystemControl on every access rather than cached, so a replaced GpibSetup
            // is picked up.
            get { return SystemControl.GpibSetup; }
        }

        private int ExtSrc4Address
        {
            get
            {
                return extSrc4Address;
            }

            // Order matters: the field is stored, then the item gets the value as a double (exact
            // for any int), then UpdateTextBox redraws using it.
            set
            {
                extSrc4Address = value;
                extSrc4PE.DNumericVal = (double)value;
                UpdateTextBox();
            }
        }

        private int ExtSrc3Address
        {
            get
            {
                return extSrc3Address;
            }

            set
            {
                extSrc3Address = value;
                extSrc3PE.DNumericVal = (double)value;
                UpdateTextBox();
            }
        }

        private int ExtSrc2Address
        {
            get
            {
                return extSrc2Address;
            }

            set
            {
                extSrc2Address = value;
                extSrc2PE.DNumericVal = (double)value;
                UpdateTextBox();
            }
        }

        private int ExtSrc1Address
        {
            get
            {
                return extSrc1Address;
            }

            set
            {
                extSrc1Address = value;
                extSrc1PE.DNumericVal = (double)value;
                UpdateTextBox();
            }
        }
        #endregion

        #region Abstract Methods Implementations

        protected override void updateLocalVariables()
        {
            // Each assignment runs a setter, so UpdateTextBox runs four times, once per source.
            ExtSrc1Address = GPIBConfig.GetExternalSrcAddress(MTEnum.ExtSrcEnum.ExtSrc1);
            ExtSrc2Address = GPIBConfig.GetExternalSrcAddress(MTEnum.ExtSrcEnum.ExtSrc2);
            ExtSrc3Address = GPIBConfig.GetExternalSrcAddress(MTEnum.ExtSrcEnum.ExtSrc3);
            ExtSrc4Address = GPIBConfig.GetExternalSrcAddress(MTEnum.ExtSrcEnum.ExtSrc4);
        }

        protected override void SubscribeEvents(bool subscribe)
        {
            // The base runs first; on subscribe the menu is refreshed before hooking the event so
            // it shows current values even if no event ever fires.
            base.SubscribeEvents(subscribe);
            if (subscribe)
            {
                updateLocalVariables();
                SystemControl.ExternalSrcs.UpdateExternalSrcEvent += new EventHandler<OneParamEventArg<IBlankExtSrc>>(ExternalSrcs_UpdateExternalSrcEvent);
            }
            else
            {
                // Removal with a new delegate works because delegate equality compares target and
                // method.
                SystemControl.ExternalSrcs.UpdateExternalSrcEvent -= new EventHandler<OneParamEventArg<IBlankExtSrc>>(ExternalSrcs_UpdateExternalSrcEvent);
            }
        }

        /// <summary>
        /// Routes one source's new address to its property; a SrcNum outside the four cases falls
        /// through the switch and changes nothing.
        /// </summary>
        void ExternalSrcs_UpdateExternalSrcEvent(object sender, OneParamEventArg<IBlankExtSrc> e)
        {
            int extSrcAddr = e.Arg1.Address;
            switch (e.Arg1.SrcNum)
            {
                case MTEnum.ExtSrcEnum.ExtSrc1:
                    ExtSrc1Address = extSrcAddr;
                    break;
                case MTEnum.ExtSrcEnum.ExtSrc2:
                    ExtSrc2Address = extSrcAddr;
                    break;
                case MTEnum.ExtSrcEnum.ExtSrc3:
                    ExtSrc3Address = extSrcAddr;
                    break;
                case MTEnum.ExtSrcEnum.ExtSrc4:
                    ExtSrc4Address = extSrcAddr;
                    break;

            }
        }
        #endregion

        #region Event Handlers

        /// <summary>
        /// Pushes the user's value for source 1 into the configuration; this handler itself does
        /// not write extSrc1Address.
        /// </summary>
        private void extSrc1PE_NumericValueChanged(object sender, EventArgs e)
        {
            try
            {

                // The cast through object is checked at run time, so arguments of another type
                // throw InvalidCastException, which the general catch writes to the console.
                NumericItemEvent arg = (NumericItemEvent)(object)e;
               // Convert.ToInt16 rounds ties to even (4.5 becomes 4, 5.5 becomes 6) and throws
               // OverflowException beyond the Int16 range, again ending in the general catch.
               GPIBConfig.SetExternalSrcAddress(MTEnum.ExtSrcEnum.ExtSrc1, Convert.ToInt16(arg.NumericVal));
            }
            catch (VNAException.VNAArgumentException exc)
            {
                // A rejected address gets a warning owned by this menu; the item is not reset
                // here.
                MessageBox.Show(
                    this,
                    exc.Message,
                    "Not Allowed",
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Warning);
            }
            catch (VNAException.VNASystemException)
            {
                // On a system failure no message is shown; the text is redrawn from the stored
                // addresses instead.
                UpdateTextBox();
            }
            catch (Exception exc)
            {
                Console.WriteLine(exc.Message);
            }
            finally
            {
                // Runs on every path, success or failure.
                SendCommit = true;
            }
        }

        /// <summary>
        /// Same flow as the source 1 handler, for source 2.
        /// </summary>
        private void extSrc2PE_NumericValueChanged(object sender, EventArgs e)
        {
            try
            {
                NumericItemEvent arg = (NumericItemEvent)(object)e;
                GPIBConfig.SetExternalSrcAddress(MTEnum.ExtSrcEnum.ExtSrc2, Convert.ToInt16(arg.NumericVal));
            }
            catch (VNAException.VNAArgumentException exc)
            {
                MessageBox.Show(
                    this,
                    exc.Message,
                    "Not Allowed",
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Warning);
            }
            catch (VNAException.VNASystemException)
            {
                UpdateTextBox();
            }
            catch (Exception exc)
            {
                Console.WriteLine(exc.Message);
            }
            finally
            {
                SendCommit = true;
            }
        }

        /// <summary>
        /// Same flow as the source 1 handler, for source 3.
        /// </summary>
        private void extSrc3PE_NumericValueChanged(object sender, EventArgs e)
        {
            try
            {
                NumericItemEvent arg = (NumericItemEvent)(object)e;
                GPIBConfig.SetExternalSrcAddress(MTEnum.ExtSrcEnum.ExtSrc3, Convert.ToInt16(arg.NumericVal));
            }
            catch (VNAException.VNAArgumentException exc)
            {
                MessageBox.Show(
                    this,
                    exc.Message,
                    "Not Allowed",
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Warning);
            }
            catch (VNAException.VNASystemException)
            {
                UpdateTextBox();
            }
            catch (Exception exc)
            {
                Console.WriteLine(exc.Message);
            }
            finally
            {
                SendCommit = true;
            }
        }

        /// <summary>
        /// Same flow as the source 1 handler, for source 4.
        /// </summary>
        private void extSrc4PE_NumericValueChanged(object sender, EventArgs e)
        {
            try
            {
                NumericItemEvent arg = (NumericItemEvent)(object)e;
                GPIBConfig.SetExternalSrcAddress(MTEnum.ExtSrcEnum.ExtSrc4, Convert.ToInt16(arg.NumericVal));
            }
            catch (VNAException.VNAArgumentException exc)
            {
                MessageBox.Show(
                    this,
                    exc.Message,
                    "Not Allowed",
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Warning);
            }
            catch (VNAException.VNASystemException)
            {
                UpdateTextBox();
            }
            catch (Exception exc)
            {
                Console.WriteLine(exc.Message);
            }
            finally
            {
                SendCommit = true;
            }
        }
        #endregion

    }
}
