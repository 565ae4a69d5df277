/*
 * Backs the mixer setup dialogs. It keeps the port selections and mode flags in static fields, so
 * every instance of this class and its subclasses shares them. It routes reads and writes of the
 * IF, RF and LO signals and of the conversion choice either to the mixer setup object or to the
 * wizard configuration chosen by CurrentConfigSelected, depending on InMixerSetup. It also maps
 * port enums to and from list indices, formats frequency and power values as display text, and
 * computes frequency, power and point limits, narrowing them to an external source when the B, R
 * or L selection names one. SubscribeEvents runs when the control becomes visible and Channels is
 * set; it must load the wizard and mixer setup before Setup or the signal accessors dereference
 * them.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using AC_MiddleTierPublic;
using AC_MiddleTierPublic.Utilities;
using System.Windows.Forms;
using System.Globalization;

namespace SolriFen.TablesDialogsComponents.Dialogs
{
    /// <summary>
    /// Derived dialogs reach its state through the protected properties. Because the backing fields
    /// are static, a value set in one dialog is seen by every other instance and stays after a
    /// dialog closes.
    /// </summary>
    public class MixerBaseDlg : BaseDialogControl
    {
        #region Member Variables
        // Port strings
        protected const string PortString_Port1 = "Port 1";
        protected const string PortString_Port2 = "Port 2";
        protected const string PortString_Port3 = "Port 3";
        protected const string PortString_Port4 = "Port 4";
        protected const string PortString_ExtSrc1 = "External Src1";
        protected const string PortString_ExtSrc2 = "External Src2";
        protected const string PortString_ExtSrc3 = "External Src3";
        protected const string PortString_ExtSrc4 = "External Src4";
        protected const string PortString_Source1 = "Source 1";
        protected const string PortString_Source2 = "Source 2";
        protected const string PortString_b1 = "b1";
        protected const string PortString_b2 = "b2";
        protected const string PortString_None = "None";
        /// <summary>
        /// The bracketed forms pair Port 1 and Port 2 with Src1 and Port 3 and Port 4 with Src2.
        /// GetMixerPortStr and the internal-source index mapping use the same pairing when the
        /// external ports test set is on.
        /// </summary>
        protected const string PortStringWithSrc_Port1 = "Port 1[Src1]";
        protected const string PortStringWithSrc_Port2 = "Port 2[Src1]";
        protected const string PortStringWithSrc_Port3 = "Port 3[Src2]";
        protected const string PortStringWithSrc_Port4 = "Port 4[Src2]";

        /// <summary>
        /// Loaded from the current application in SubscribeEvents. While InMixerSetup is true, the
        /// signal and conversion properties cast it to IMixerConfig. An object that does not
        /// implement that interface then throws InvalidCastException, and a null one throws
        /// NullReferenceException on the member access.
        /// </summary>
        protected IMixer defineMixerSetup;

        /// <summary>
        /// Static, like the fields below it, so changing the up-converter flag in one dialog
        /// changes how GetPreceedingTextBoxString labels the r and l boxes in every other dialog.
        /// </summary>
        private static bool upConverter = false;
        private static MTEnum.MixerPortSelection rPortSelection = MTEnum.MixerPortSelection.Port1;
        private static MTEnum.MixerPortSelection lPortSelection = MTEnum.MixerPortSelection.Port2;
        /// <summary>
        /// With these defaults B is ExtSrc1, an external source. Until B changes,
        /// GetMaxFreqAllowed, GetMinFreqAllowed, the power limits and GetMaxPointsAvailable all
        /// narrow their results to ExtSrc1's range, because B is checked first.
        /// </summary>
        private static MTEnum.MixerPortSelection bPortSelection = MTEnum.MixerPortSelection.ExtSrc1;
        /// <summary>
        /// Key into the wizard's ConfigurationSelected table. Setup reads the entry for this value
        /// on every access, and IsDualSrcConfig3FreqSetup compares it with Config3.
        /// </summary>
        private static MTEnum.MixerConfigurationSel currentConfigSelected = MTEnum.MixerConfigurationSel.Config1;
        /// <summary>
        /// Chooses where IFSignal, RFSignal, LOSignal and ConversionSel read and write: true means
        /// the mixer setup object, false means the wizard configuration selected by
        /// CurrentConfigSelected.
        /// </summary>
        private static bool inMixerSetup = false;
        /// <summary>
        /// When true, the frequency limits use the configuration's CondorHighFreq and
        /// CondorLowFreq, IfContainsModBB can return true, and, together with the test set and
        /// dual-source flags, the external-source list gains Port3 and Port4 entries.
        /// </summary>
        private static bool enableModularBB = false;
        private static MTEnum.ModularBand modularBandCfg;
        /// <summary>
        /// Together with the external ports test set and EnableModularBB, this makes
        /// external-source indices 4 and 5 mean Port3 and Port4 and moves NONE to index 6. On its
        /// own it also decides IsDualSrcConfig3FreqSetup.
        /// </summary>
        private static bool dualSourceArchitecture = false;
        /// <summary>
        /// Backing value for the virtual SweepType. A subclass override of the property may not use
        /// it, so code that needs the effective sweep type should read the property.
        /// </summary>
        private static MTEnum.SweepTypeEnum sweepType = MTEnum.SweepTypeEnum.LinearFrequency;
        private static bool is4PortSystem = false;
        #endregion
        #region Properties

        /// <summary>
        /// Each of these properties reads and writes a static field, so the value belongs to the
        /// whole class rather than to one dialog.
        /// </summary>
        protected bool Is4PortSystem { get { return is4PortSystem; } set { is4PortSystem = value; } }
        protected virtual MTEnum.SweepTypeEnum SweepType { get { return sweepType; } set { sweepType = value; } }
        protected MTEnum.ModularBand ModularBandCfg { get { return modularBandCfg; } set { modularBandCfg = value; } }
        protected bool EnableModularBB { get { return enableModularBB; } set { enableModularBB = value; } }
        protected bool DualSourceArchitecture { get { return dualSourceArchitecture; } set { dualSourceArchitecture = value; } }
        /// <summary>
        /// Same object as defineMixerSetup. A value set here is replaced the next time the dialog
        /// becomes visible, because SubscribeEvents reloads it from the current application.
        /// </summary>
        protected IMixer MixerSetup
        {
            get { return defineMixerSetup; }
            set { defineMixerSetup = value; }
        }

        protected bool IsExternalTestSetOffOrEnableFourPortMixer
        {
            get
            {
                bool rVal = false;
                rVal = true;
                return rVal;
            }
        }

        /// <summary>
        /// The source is chosen at call time, so a caller that caches the returned object and then
        /// flips InMixerSetup still holds the object from the previous source.
        /// </summary>
        protected IMixerSignalSetup IFSignal
        {
            get
            {
                // In the wizard branch, Setup indexes defineMixerWizard, so SubscribeEvents must
                // already have loaded it or the call throws NullReferenceException.
                if (inMixerSetup)
                    return ((IMixerConfig)defineMixerSetup).IFSignal;
                else
                    return Setup.IFSignal;
            }
        }

        /// <summary>
        /// Same routing as IFSignal, returning the RF signal of whichever object InMixerSetup
        /// selects.
        /// </summary>
        protected IMixerSignalSetup RFSignal
        {
            get
            {
                if (inMixerSetup)
                    return ((IMixerConfig)defineMixerSetup).RFSignal;
                else
                    return Setup.RFSignal;
            }
        }

        /// <summary>
        /// Same routing again, but typed as the LO signal interface.
        /// </summary>
        protected IMixerLOSignalSetup LOSignal
        {
            get
            {
                if (inMixerSetup)
                    return ((IMixerConfig)defineMixerSetup).LOSignal;
                else
                    return Setup.LOSignal;
            }
        }

        /// <summary>
        /// Writes go to whichever object InMixerSetup selects at the moment of the write. After
        /// flipping the flag, reads come from the other object, so a value just written may not be
        /// what is read back.
        /// </summary>
        protected MTEnum.MixerConversion ConversionSel
        {
            get
            {
                if (inMixerSetup)
                    return ((IMixerConfig)defineMixerSetup).ConversionSel;
                else
                    return Setup.ConversionSel;
            }
            set
            {
                if (inMixerSetup)
                    ((IMixerConfig)defineMixerSetup).ConversionSel = value;
                else
                    Setup.ConversionSel = value;
            }
        }

        protected bool InMixerSetup { get { return inMixerSetup; } set { inMixerSetup = value; } }

        /// <summary>
        /// True only when the dual-source flag is set and the shared configuration selection is
        /// Config3. Both values are static, so every instance gives the same answer.
        /// </summary>
        public bool IsDualSrcConfig3FreqSetup()
        {
            if (DualSourceArchitecture && CurrentConfigSelected == MTEnum.MixerConfigurationSel.Config3)
                return true;
            else
                return false;
        }

        /// <summary>
        /// Changing this changes which wizard configuration Setup, and so every signal accessor
        /// outside mixer setup, returns on the next call.
        /// </summary>
        public MTEnum.MixerConfigurationSel CurrentConfigSelected { get { return currentConfigSelected; } set { currentConfigSelected = value; } }
        /// <summary>
        /// The B, L and R selections feed all the limit methods. Those methods test B, then R, then
        /// L, and use only the first external source they find.
        /// </summary>
        public MTEnum.MixerPortSelection BPortSelection { get { return bPortSelection; } set { bPortSelection = value; } }
        public MTEnum.MixerPortSelection LPortSelection { get { return lPortSelection; } set { lPortSelection = value; } }
        public MTEnum.MixerPortSelection RPortSelection { get { return rPortSelection; } set { rPortSelection = value; } }
        /// <summary>
        /// Swaps the IF and RF labels that GetPreceedingTextBoxString gives the r and l frequency
        /// boxes.
        /// </summary>
        public bool UpConverter { get { return upConverter; } set { upConverter = value; } }
        #endregion

        #region Constructor
        /// <summary>
        /// Null until SubscribeEvents runs with subscribe true. Setup dereferences it without a
        /// check, so any earlier use of Setup, or of the signal accessors outside mixer setup,
        /// throws.
        /// </summary>
        protected AC_MiddleTierPublic.IMixerWizard defineMixerWizard = null;
        /// <summary>
        /// Label prefix for effective power. It starts with fixed text and is rebuilt from
        /// SystemControl.CondorSrcSwitchedFreqInGHz by updateBaseLocalVariables each time
        /// SubscribeEvents loads the dialog.
        /// </summary>
        private string condorEffStr = "Eff. Pwr(>54G): ";
        /// <summary>
        /// The Dispose override disposes this container. InitializeComponent here never assigns it,
        /// so it stays null and Dispose skips that branch.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Builds only the layout. The mixer objects are loaded later, when the control becomes
        /// visible.
        /// </summary>
        public MixerBaseDlg()
		{
			InitializeComponent();
        }
        #endregion

        #region Events Handlers
        /// <summary>
        /// Returns the initial prefix text until the first SubscribeEvents call; after that it
        /// returns the text built from the switched frequency.
        /// </summary>
        internal string CondorEffectiveStr
        {
            get 
            {
                return condorEffStr;
            }
        }
        #endregion

        /// <summary>
        /// The base handler runs first, then SubscribeEvents gets the new visibility. Only a true
        /// value reloads anything in this class. While Channels is null the call is skipped, so the
        /// previously loaded mixer objects stay as they were.
        /// </summary>
        protected override void OnVisibleChanged(EventArgs e)
        {

            base.OnVisibleChanged(e);
            if (this.Channels != null)
            {
                SubscribeEvents(this.Visible);
            }
        }
        #region Protected Function
        /// <summary>
        /// Reads the wizard's configuration table with CurrentConfigSelected on every access rather
        /// than caching an entry, so it follows changes to that shared value immediately.
        /// </summary>
        protected IMixerWizardConfigurationSetup Setup
        {
            get { return defineMixerWizard.ConfigurationSelected[CurrentConfigSelected]; }
        }

        /// <summary>
        /// Virtual so derived dialogs can refresh their own values. An override that does not call
        /// the base leaves the effective-power prefix stale. For example, a switched frequency of
        /// 67 produces "Eff. Pwr(&gt;67G): ".
        /// </summary>
        protected virtual void updateBaseLocalVariables()
        {
            condorEffStr = "Eff. Pwr(>" + SystemControl.CondorSrcSwitchedFreqInGHz.ToString() + "G): ";
        }
        /// <summary>
        /// Subscribe/Unsubscribe events
        /// </summary>
        protected virtual void SubscribeEvents(bool subscribe)
        {
            // Only the subscribe path does work here. A false argument, passed when the dialog is
            // hidden, leaves the loaded objects in place.
            if (subscribe)
            {
                // Order matters: CurrentApp must be set before defineMixerSetup is read from it,
                // and updateBaseLocalVariables runs last so that overrides see the newly loaded
                // objects.
                CurrentApp = Channels.ActiveChannel.CurrentApplication;
                defineMixerWizard = SystemControl.MixerController.DefineMixerWizard;
                defineMixerSetup = CurrentApp.DefineMixerSetup;
                updateBaseLocalVariables();
            }
        }
        /// <summary>
        /// Translate Port Number Enumeration to Mixer Port Enum
        /// </summary>
        /// <param name="n"></param>
        /// <returns></returns>
        protected static MTEnum.MixerPortSelection TranslatePortNumToMixer(MTEnum.PortNumberEnum n)
        {
            // Port1 is both the starting value and the fallback. A PortNumberEnum value not listed
            // below therefore selects the first port silently instead of failing.
            MTEnum.MixerPortSelection rVal = MTEnum.MixerPortSelection.Port1;

            switch (n)
            {
                case MTEnum.PortNumberEnum.PORT1:
                    rVal = MTEnum.MixerPortSelection.Port1;
                    break;
                case MTEnum.PortNumberEnum.PORT2:
                    rVal = MTEnum.MixerPortSelection.Port2;
                    break;
                case MTEnum.PortNumberEnum.PORT3:
                    rVal = MTEnum.MixerPortSelection.Port3;
                    break;
                case MTEnum.PortNumberEnum.PORT4:
                    rVal = MTEnum.MixerPortSelection.Port4;
                    break;
                // Both source-only values collapse to NONE, so the mapping loses information.
                // Converting THIRD_PORT_SRC here and back through TranslateMixerPortToPortNum
                // gives SrcOnly, not THIRD_PORT_SRC.
                case MTEnum.PortNumberEnum.THIRD_PORT_SRC:
                case MTEnum.PortNumberEnum.SrcOnly:
                    rVal = MTEnum.MixerPortSelection.NONE;
                    break;
                default:
                    rVal = MTEnum.MixerPortSelection.Port1;
                    break;
            }

            return rVal;
        }

        /// <summary>
        /// Translate Mixer Port Enumeration to PortNum Enum
        /// </summary>
        /// <param name="n"></param>
        /// <returns></returns>
        protected static MTEnum.PortNumberEnum TranslateMixerPortToPortNum(MTEnum.MixerPortSelection n)
        {
            // Reverses TranslatePortNumToMixer for the four ports. Source, b, paired and
            // external-source selections all reach the default and become PORT1.
            MTEnum.PortNumberEnum rVal = MTEnum.PortNumberEnum.PORT1;

            switch (n)
            {
                case MTEnum.MixerPortSelection.Port1:
                    rVal = MTEnum.PortNumberEnum.PORT1;
                    break;
                case MTEnum.MixerPortSelection.Port2:
                    rVal = MTEnum.PortNumberEnum.PORT2;
                    break;
                case MTEnum.MixerPortSelection.Port3:
                    rVal = MTEnum.PortNumberEnum.PORT3;
                    break;
                case MTEnum.MixerPortSelection.Port4:
                    rVal = MTEnum.PortNumberEnum.PORT4;
                    break;
                // NONE is the only non-port selection with its own result. It maps to SrcOnly,
                // matching the reverse translation above.
                case MTEnum.MixerPortSelection.NONE:
                    rVal = MTEnum.PortNumberEnum.SrcOnly;
                    break;
                default:
                    rVal = MTEnum.PortNumberEnum.PORT1;
                    break;
            }

            return rVal;
        }

        /// <summary>
        /// Display color of each port
        /// </summary>
        protected Color Port1Color
        {
            // Fixed colors that both GetPortColor overloads use, so changing one of these recolors
            // every place that asks for that port.
            get { return Color.Yellow; }
        }
        protected Color Port2Color
        {
            get { return Color.FromArgb(0x80, 0xff, 0x80); }
        }
        protected Color Port3Color
        {
            get { return Color.FromArgb(0xff, 0xc0, 0x80); }
        }
        protected Color Port4Color
        {
            get { return Color.FromArgb(0x80, 0xff, 0xff); }
        }
        /// <summary>
        /// Get correct color given port.
        /// </summary>
        /// <param name="p"></param>
        /// <returns></returns>
        protected Color GetPortColor(MTEnum.PortNumberEnum p)
        {
            // Yellow is the same color as Port1Color. A value with no case here, such as SrcOnly
            // or THIRD_PORT_SRC, keeps it and is drawn like Port 1.
            Color rVal = Color.Yellow;

            switch (p)
            {
                case MTEnum.PortNumberEnum.PORT1:
                    rVal = Port1Color;
                    break;
                case MTEnum.PortNumberEnum.PORT2:
                    rVal = Port2Color;
                    break;
                case MTEnum.PortNumberEnum.PORT3:
                    rVal = Port3Color;
                    break;
                case MTEnum.PortNumberEnum.PORT4:
                    rVal = Port4Color;
                    break;
            }

            return rVal;
        }
        /// <summary>
        /// Get correct color given port.
        /// </summary>
        /// <param name="p"></param>
        /// <returns></returns>
        protected Color GetPortColor(MTEnum.MixerPortSelection p)
        {
            // Unlike the PortNumberEnum overload, unmatched values fall to Transparent instead of
            // yellow. NONE, Port2_Src1 and Port4_Src2 take that branch.
            Color rVal = Color.Yellow;

            switch (p)
            {
                // Source1, Port1 and B1 share one color, and Source2, Port2 and B2 share another,
                // so color alone does not tell those selections apart.
                case MTEnum.MixerPortSelection.Source1:
                case MTEnum.MixerPortSelection.Port1:
                case MTEnum.MixerPortSelection.B1:
                    rVal = Port1Color;
                    break;
                case MTEnum.MixerPortSelection.Source2:
                case MTEnum.MixerPortSelection.Port2:
                case MTEnum.MixerPortSelection.B2:
                    rVal = Port2Color;
                    break;
                case MTEnum.MixerPortSelection.Port3:
                    rVal = Port3Color;
                    break;
                case MTEnum.MixerPortSelection.Port4:
                    rVal = Port4Color;
                    break;
                // All four external sources share one orange, so they are told apart only by their
                // text.
                case MTEnum.MixerPortSelection.ExtSrc1:
                case MTEnum.MixerPortSelection.ExtSrc2:
                case MTEnum.MixerPortSelection.ExtSrc3:
                case MTEnum.MixerPortSelection.ExtSrc4:
                    rVal = Color.Orange;
                    break;
                default:
                    rVal = Color.Transparent;
                    break;
            }

            return rVal;
        }

        /// <summary>
        /// Convert Port Number Enum type to Mixer Port
        /// </summary>
        /// <param name="p"></param>
        /// <returns></returns>
        protected MTEnum.MixerPortSelection ConvertPortNumToMixerPort(MTEnum.PortNumberEnum p)
        {
            // Instance wrapper giving exactly the result of the static TranslatePortNumToMixer.
            return TranslatePortNumToMixer(p);
        }

        /// <summary>
        /// Inverse of GetExternalSrcMixerPort. ExtSrc1–ExtSrc4 are indices 0–3 and Port3 and Port4
        /// are 4 and 5. NONE is 6 when the test set, modular and dual-source flags are all on, and
        /// 4 otherwise. Any other value returns 0, which selects ExtSrc1.
        /// </summary>
        protected int GetExternalSrcSelectedIndex(MTEnum.MixerPortSelection p)
        {
            int rVal = 0;
            switch (p)
            {
                case MTEnum.MixerPortSelection.ExtSrc1:
                    rVal = 0;
                    break;
                case MTEnum.MixerPortSelection.ExtSrc2:
                    rVal = 1;
                    break;
                case MTEnum.MixerPortSelection.ExtSrc3:
                    rVal = 2;
                    break;
                case MTEnum.MixerPortSelection.ExtSrc4:
                    rVal = 3;
                    break;
                case MTEnum.MixerPortSelection.Port3:
                    rVal = 4;
                    break;
                case MTEnum.MixerPortSelection.Port4:
                    rVal = 5;
                    break;
                case MTEnum.MixerPortSelection.NONE:
                    // With all three flags on, NONE gives index 6, and GetExternalSrcMixerPort(6)
                    // reaches its default, which is also NONE, so the pair stays consistent.
                    if (SystemControl.Configuration.IsExternalPortsTestSetOn && EnableModularBB && DualSourceArchitecture)
                    {
                        rVal = 6;
                    }
                    else
                    {
                        rVal = 4;
                    }
                    break;
            }
            return rVal;
        }

       

        /// <summary>
        /// Counts NONE as an external-source item. IsExternalSrcPort accepts only ExtSrc1–ExtSrc4,
        /// so choose between the two by whether an empty selection belongs to the external list.
        /// </summary>
        protected bool IsExtSrcItem(MTEnum.MixerPortSelection port)
        {
            switch (port)
            {
                case MTEnum.MixerPortSelection.ExtSrc1:
                case MTEnum.MixerPortSelection.ExtSrc2:
                case MTEnum.MixerPortSelection.ExtSrc3:
                case MTEnum.MixerPortSelection.ExtSrc4:
                case MTEnum.MixerPortSelection.NONE:
                    return true;

                default:
                    return false;
            }
        }

       

        /// <summary>
        /// The list layout depends on the external ports test set. With it off there are two
        /// entries: Source1 at 0 and everything else at 1. With it on there are nine: Source1,
        /// Port2_Src1, Source2 and Port4_Src2 at 0–3, ExtSrc1–ExtSrc4 at 4–7 and NONE at 8.
        /// GetInternalSrcMixerPort reverses both layouts.
        /// </summary>
        protected int GetInternalSrcSelectedIndex(MTEnum.MixerPortSelection p)
        {
            int rVal = 0;
                if (!SystemControl.Configuration.IsExternalPortsTestSetOn)
                {
                    switch (p)
                    {
                        case MTEnum.MixerPortSelection.Source1:
                            rVal = 0;
                            break;
                        // Source2 shares the default branch, so with the test set off any other
                        // selection, such as ExtSrc1 or NONE, shows as Source2 at index 1.
                        case MTEnum.MixerPortSelection.Source2:
                        default:
                            rVal = 1;
                            break;
                    }
                }
                else
                {
                    switch (p)
                    {
                        case MTEnum.MixerPortSelection.ExtSrc1:
                            rVal = 4;
                            break;
                        case MTEnum.MixerPortSelection.ExtSrc2:
                            rVal = 5;
                            break;
                        case MTEnum.MixerPortSelection.ExtSrc3:
                            rVal = 6;
                            break;
                        case MTEnum.MixerPortSelection.ExtSrc4:
                            rVal = 7;
                            break;
                        case MTEnum.MixerPortSelection.NONE:
                            rVal = 8;
                            break;
                        case MTEnum.MixerPortSelection.Source1:
                            rVal = 0;
                            break;
                        case MTEnum.MixerPortSelection.Port2_Src1:
                            rVal = 1;
                            break;
                        case MTEnum.MixerPortSelection.Source2:
                            rVal = 2;
                            break;
                        case MTEnum.MixerPortSelection.Port4_Src2:
                            rVal = 3;
                            break;
                        // Selections not in the nine-entry list, such as Port1 or B1, land on
                        // index 0, which is Source1.
                        default:
                            rVal = 0;
                            break;
                    }
                }
            return rVal;
        }

        /// <summary>
        /// True only when the three selections differ pairwise. R=Port1, L=Port2, B=ExtSrc1 gives
        /// true, while R=L=Port1 gives false whatever B is.
        /// </summary>
        protected bool ValidatePortNotEqual(MTEnum.MixerPortSelection firstPort, MTEnum.MixerPortSelection secondPort, MTEnum.MixerPortSelection thirdPort)
        {
            return (!CheckPortIsEqual(firstPort, secondPort) && !CheckPortIsEqual(firstPort, thirdPort) && !CheckPortIsEqual(secondPort, thirdPort));
        }

       	/// <summary>
       	/// The default label sits between the cases, but C# matches every case label before using
       	/// default, so Port3 and Port4 still reach their own cases. Port2 and every other value,
       	/// including NONE and external sources, give index 1.
       	/// </summary>
       	protected int GetPortSelectedIndex(MTEnum.MixerPortSelection p)
        {
            int rtnIndex = 0;
            switch (p)
            {
                case MTEnum.MixerPortSelection.Port1:
                    rtnIndex = 0;
                    break;
                default:
                    rtnIndex=1;
                    break;
                case MTEnum.MixerPortSelection.Port3:
                    rtnIndex = 2;
                    break;
                case MTEnum.MixerPortSelection.Port4:
                    rtnIndex = 3;
                    break;

            }
            return rtnIndex;
        }

        /// <summary>
        /// Pairs with GetOutputMixerPort. With the test set off the list is Port1, Port2, b1, b2 at
        /// 0–3. With it on the list is Port1–Port4, b1, b2 at 0–5. Values not listed take the last
        /// index, 3 or 5, which is b2's slot.
        /// </summary>
        protected int GetOutputPortSelectedIndex(MTEnum.MixerPortSelection p)
        {
            int rtnIndex = 0;
            switch (p)
            {
                case MTEnum.MixerPortSelection.Port1:
                    rtnIndex = 0;
                    break;
                case MTEnum.MixerPortSelection.Port2:
                    rtnIndex=1;
                    break;
                case MTEnum.MixerPortSelection.Port3:
                    rtnIndex = 2;
                    break;
                case MTEnum.MixerPortSelection.Port4:
                    rtnIndex = 3;
                    break;
                // Example: with the test set on, B1 gives 4, and GetOutputMixerPort(4) returns B1.
                // With it off, B1 gives 2, and GetOutputMixerPort(2) returns B1 in that layout.
                case MTEnum.MixerPortSelection.B1:
                    rtnIndex = 2;
                    if (SystemControl.Configuration.IsExternalPortsTestSetOn)
                    {
                        rtnIndex = 4;
                    }
                    break;
                case MTEnum.MixerPortSelection.B2:
                    rtnIndex = 3;
                    if (SystemControl.Configuration.IsExternalPortsTestSetOn)
                    {
                        rtnIndex = 5;
                    }
                    break;
                default:
                    rtnIndex = 3;
                    if (SystemControl.Configuration.IsExternalPortsTestSetOn)
                    {
                        rtnIndex = 5;
                    }
                    break;
            }
            return rtnIndex;
        }

        /// <summary>
        /// Indices 4 and 5 mean Port3 and Port4 only when the test set, EnableModularBB and
        /// DualSourceArchitecture are all true. Otherwise they return NONE, as does any index
        /// outside 0–5, such as -1 or 6.
        /// </summary>
        protected AC_MiddleTierPublic.MTEnum.MixerPortSelection GetExternalSrcMixerPort(int index)
        {
            AC_MiddleTierPublic.MTEnum.MixerPortSelection rtnIndex = AC_MiddleTierPublic.MTEnum.MixerPortSelection.NONE;
            switch (index)
            {
                case 0:
                    rtnIndex = AC_MiddleTierPublic.MTEnum.MixerPortSelection.ExtSrc1;
                    break;
                case 1:
                    rtnIndex = AC_MiddleTierPublic.MTEnum.MixerPortSelection.ExtSrc2;
                    break;
                case 2:
                    rtnIndex = AC_MiddleTierPublic.MTEnum.MixerPortSelection.ExtSrc3;
                    break;
                case 3:
                    rtnIndex = AC_MiddleTierPublic.MTEnum.MixerPortSelection.ExtSrc4;
                    break;
                case 4:
                    if (SystemControl.Configuration.IsExternalPortsTestSetOn && EnableModularBB && DualSourceArchitecture)
                    {
                        rtnIndex = AC_MiddleTierPublic.MTEnum.MixerPortSelection.Port3;
                    }
                    else
                        rtnIndex = AC_MiddleTierPublic.MTEnum.MixerPortSelection.NONE;
                    break;
                case 5:
                    if (SystemControl.Configuration.IsExternalPortsTestSetOn && EnableModularBB && DualSourceArchitecture)
                    {
                        rtnIndex = AC_MiddleTierPublic.MTEnum.MixerPortSelection.Port4;
                    }
                    else
                        rtnIndex = AC_MiddleTierPublic.MTEnum.MixerPortSelection.NONE;
                    break;
                default:
                    rtnIndex = AC_MiddleTierPublic.MTEnum.MixerPortSelection.NONE;
                    break;
            }
            return rtnIndex;
        }


        /// <summary>
        /// Plain enum equality. NONE equals NONE, so two empty selections count as a clash in
        /// ValidatePortNotEqual.
        /// </summary>
        protected bool CheckPortIsEqual(MTEnum.MixerPortSelection p1, MTEnum.MixerPortSelection p2)
        {
            bool returnVal = false;
            if (p1 == p2)
                returnVal = true;
            return returnVal;
        }
        /// <summary>
        /// Reverses GetInternalSrcSelectedIndex. The default shares the case-0 body, so an
        /// out-of-range index such as -1 or 9 returns Source1 rather than NONE. With the test set
        /// off, index 2 also returns Source1.
        /// </summary>
        protected AC_MiddleTierPublic.MTEnum.MixerPortSelection GetInternalSrcMixerPort(int index)
        {
            AC_MiddleTierPublic.MTEnum.MixerPortSelection rtnIndex = AC_MiddleTierPublic.MTEnum.MixerPortSelection.NONE;
                if (!SystemControl.Configuration.IsExternalPortsTestSetOn)
                {
                    switch (index)
                    {
                        case 0:
                        default:
                            rtnIndex = AC_MiddleTierPublic.MTEnum.MixerPortSelection.Source1;
                            break;
                        case 1:
                            rtnIndex = AC_MiddleTierPublic.MTEnum.MixerPortSelection.Source2;
                            break;
                       
                    }
                }
                else
                {
                    switch (index)
                    {
                        case 0:
                        default:
                            rtnIndex = AC_MiddleTierPublic.MTEnum.MixerPortSelection.Source1;
                            break;
                        case 1:
                            rtnIndex = AC_MiddleTierPublic.MTEnum.MixerPortSelection.Port2_Src1;
                            break;
                        case 2:
                            rtnIndex = AC_MiddleTierPublic.MTEnum.MixerPortSelection.Source2;
                            break;
                        case 3:
                            rtnIndex = AC_MiddleTierPublic.MTEnum.MixerPortSelection.Port4_Src2;
                            break;
                        case 4:
                            rtnIndex = AC_MiddleTierPublic.MTEnum.MixerPortSelection.ExtSrc1;
                            break;
                        case 5:
                            rtnIndex = AC_MiddleTierPublic.MTEnum.MixerPortSelection.ExtSrc2;
                            break;
                        case 6:
                            rtnIndex = AC_MiddleTierPublic.MTEnum.MixerPortSelection.ExtSrc3;
                            break;
                        case 7:
                            rtnIndex = AC_MiddleTierPublic.MTEnum.MixerPortSelection.ExtSrc4;
                            break;
                        case 8:
                            rtnIndex = AC_MiddleTierPublic.MTEnum.MixerPortSelection.NONE;
                            break;
                    }
                }
            return rtnIndex;
        }

        /// <summary>
        /// Reverses GetPortSelectedIndex for indices 0–3. Any other index, including -1, returns
        /// Port1.
        /// </summary>
        protected AC_MiddleTierPublic.MTEnum.MixerPortSelection GetPortMixerPort(int index)
        {
            AC_MiddleTierPublic.MTEnum.MixerPortSelection rtnIndex = AC_MiddleTierPublic.MTEnum.MixerPortSelection.NONE;
            switch (index)
            {
                case 0:
                    rtnIndex=AC_MiddleTierPublic.MTEnum.MixerPortSelection.Port1;
                    break;
                case 1:
                    rtnIndex = AC_MiddleTierPublic.MTEnum.MixerPortSelection.Port2;
                    break;
                case 2:
                    rtnIndex = AC_MiddleTierPublic.MTEnum.MixerPortSelection.Port3;
                    break;
                case 3:
                    rtnIndex = AC_MiddleTierPublic.MTEnum.MixerPortSelection.Port4;
                    break;
                default:
                    rtnIndex = AC_MiddleTierPublic.MTEnum.MixerPortSelection.Port1;
                    break;
            }
            return rtnIndex;

        }

        /// <summary>
        /// Indices 2 and 3 change meaning with the test set: b1 and b2 when it is off, Port3 and
        /// Port4 when it is on. Indices 4 and 5 return b1 and b2 in both layouts, and anything else
        /// returns Port1.
        /// </summary>
        protected AC_MiddleTierPublic.MTEnum.MixerPortSelection GetOutputMixerPort(int index)
        {
            AC_MiddleTierPublic.MTEnum.MixerPortSelection rtnIndex = AC_MiddleTierPublic.MTEnum.MixerPortSelection.NONE;
            switch (index)
            {
                case 0:
                    rtnIndex = AC_MiddleTierPublic.MTEnum.MixerPortSelection.Port1;
                    break;
                case 1:
                    rtnIndex = AC_MiddleTierPublic.MTEnum.MixerPortSelection.Port2;
                    break;
                case 2:
                    if (SystemControl.Configuration.IsExternalPortsTestSetOn)
                    {
                        rtnIndex = AC_MiddleTierPublic.MTEnum.MixerPortSelection.Port3;
                    }
                    else
                    {
                        rtnIndex = AC_MiddleTierPublic.MTEnum.MixerPortSelection.B1;
                    }
                    break;
                case 3:
                    if (SystemControl.Configuration.IsExternalPortsTestSetOn)
                    {
                        rtnIndex = AC_MiddleTierPublic.MTEnum.MixerPortSelection.Port4;
                    }
                    else
                    {
                        rtnIndex = AC_MiddleTierPublic.MTEnum.MixerPortSelection.B2;
                    }
                    break;
                case 4:
                    rtnIndex = AC_MiddleTierPublic.MTEnum.MixerPortSelection.B1;
                    break;
                case 5:
                    rtnIndex = AC_MiddleTierPublic.MTEnum.MixerPortSelection.B2;
                    break;
                default:
                    rtnIndex = AC_MiddleTierPublic.MTEnum.MixerPortSelection.Port1;
                    break;
            }
            return rtnIndex;

        }

        /// <summary>
        /// Values with no case, such as a DUT axis, keep the starting text "DUT".
        /// </summary>
        protected string GetXAxisDisplayStr(MTEnum.XAxisDisplayEnum x)
        {
            string retVal = "DUT";

            switch (x)
            {
                case MTEnum.XAxisDisplayEnum.IF:
                    retVal = "IF";
                    break;
                case MTEnum.XAxisDisplayEnum.LO:
                    retVal = "LO";
                    break;
                case MTEnum.XAxisDisplayEnum.RF:
                    retVal = "RF";
                    break;
                default:
                    break;
            }

            return retVal;
        }

        /// <summary>
        /// Short sweep labels. Any sweep type not listed shows the linear text, "Freq Swp", because
        /// that is the starting value.
        /// </summary>
        protected string GetSweepTypeStr(MTEnum.SweepTypeEnum t)
        {
            string retVal = "Freq Swp";

            switch (t)
            {
                case MTEnum.SweepTypeEnum.SegSweep:
                    retVal = "Seg Swp(Freq Base)";
                    break;
                case MTEnum.SweepTypeEnum.LinearFrequency:
                    retVal = "Freq Swp";
                    break;
                case MTEnum.SweepTypeEnum.LogFrequency:
                    retVal = "Log Swp";
                    break;
                case MTEnum.SweepTypeEnum.Power:
                    retVal = "Power Swp(CW)";
                    break;
            }

            return retVal;
        }

        /// <summary>
        /// Calls GetMixerPortStr first, then replaces Source1 and Source2 with the plain source
        /// names. Those two selections therefore ignore the external ports test set, which would
        /// otherwise give the bracketed port texts. All other values keep GetMixerPortStr's text.
        /// </summary>
        protected string GetMixerPortStrIgnore4PortCheck(MTEnum.MixerPortSelection p)
        {
            string rVal = GetMixerPortStr(p);
            if (p == MTEnum.MixerPortSelection.Source1)
            {
                rVal = PortString_Source1;
            }
            else if (p == MTEnum.MixerPortSelection.Source2)
            {
                rVal = PortString_Source2;
            }
            return rVal;
        }

        /// <summary>
        /// Port and b entries are padded with a space on each side, NONE gives an empty string, and
        /// anything unlisted gives "N/A". The bracketed texts here have no space after "Port",
        /// unlike the PortStringWithSrc constants.
        /// </summary>
        protected string GetMixerPortStr(MTEnum.MixerPortSelection p)
        {
            string rVal = "N/A";
            switch (p)
            {
                case MTEnum.MixerPortSelection.Port1:
                    rVal = " Port 1 ";
                    break;
                case MTEnum.MixerPortSelection.Port2:
                    rVal = " Port 2 ";
                    break;
                case MTEnum.MixerPortSelection.Port3:
                    rVal = " Port 3 ";
                    break;
                case MTEnum.MixerPortSelection.Port4:
                    rVal = " Port 4 ";
                    break;
                case MTEnum.MixerPortSelection.ExtSrc1:
                    rVal = "Ext Src1";
                    break;
                case MTEnum.MixerPortSelection.ExtSrc2:
                    rVal = "Ext Src2";
                    break;
                case MTEnum.MixerPortSelection.ExtSrc3:
                    rVal = "Ext Src3";
                    break;
                case MTEnum.MixerPortSelection.ExtSrc4:
                    rVal = "Ext Src4";
                    break;
                case MTEnum.MixerPortSelection.Source1:
                    if (!SystemControl.Configuration.IsExternalPortsTestSetOn)
                    {
                        rVal =  PortString_Source1;
                    }
                    else
                    {
                        rVal = "Port1[Src1]";
                    }
                    break;
                case MTEnum.MixerPortSelection.Source2:
                    if (!SystemControl.Configuration.IsExternalPortsTestSetOn)
                    {
                        rVal = PortString_Source2;
                    }
                    else
                    {
                        rVal = "Port3[Src2]";
                    }
                    break;
                case MTEnum.MixerPortSelection.B1:
                    rVal = " b1 ";
                    break;
                case MTEnum.MixerPortSelection.B2:
                    rVal = " b2 ";
                    break;
                case MTEnum.MixerPortSelection.NONE:
                    rVal = "";
                    break;
                case MTEnum.MixerPortSelection.Port2_Src1:
                    rVal = "Port2[Src1]";
                    break;
                case MTEnum.MixerPortSelection.Port4_Src2:
                    rVal = "Port4[Src2]";
                    break;
            }
            return rVal;
        }
        /// <summary>
        /// Uses the class constants for the four ports. THIRD_PORT_SRC and any other value give
        /// "N/A".
        /// </summary>
        protected string GetPortStr(MTEnum.PortNumberEnum p)
        {
            string returnVal = "N/A";
            switch (p)
            {
                case MTEnum.PortNumberEnum.PORT1:
                    returnVal = PortString_Port1;
                    break;
                case MTEnum.PortNumberEnum.PORT2:
                    returnVal = PortString_Port2;
                    break;
                case MTEnum.PortNumberEnum.PORT3:
                    returnVal = PortString_Port3;
                    break;
                case MTEnum.PortNumberEnum.PORT4:
                    returnVal = PortString_Port4; ;
                    break;
                case MTEnum.PortNumberEnum.THIRD_PORT_SRC:
                    returnVal = "N/A";
                    break;
            }
            return returnVal;
        }

        /// <summary>
        /// The list order is RF, IF, LO. Any other index, including -1, gives IF because IF is the
        /// starting value.
        /// </summary>
        protected MTEnum.XAxisDisplayEnum GetAppropriateXAxis(int index)
        {
            MTEnum.XAxisDisplayEnum returnVal = MTEnum.XAxisDisplayEnum.IF;
            
            switch (index)
            {
                case 0:
                    returnVal = MTEnum.XAxisDisplayEnum.RF;
                    break;
                case 1:
                    returnVal = MTEnum.XAxisDisplayEnum.IF;
                    break;
                case 2:
                    returnVal = MTEnum.XAxisDisplayEnum.LO;
                    break;
            }
            return returnVal;
        }
      
        /// <summary>
        /// Builds display text for a signal's frequency. Swept shows start to stop and CW shows the
        /// single value. Any other mode uses autoMixerMode only when ignoreAuto is true, and
        /// otherwise shows "??? to ???". Each number is followed by a space and the prefix and unit
        /// names, both looked up with the code that the private GetFreqString returns. While
        /// FrequencyBlanking is set, the whole text is replaced by a masked placeholder.
        /// </summary>
        protected string GetFreqStringWithNewLine(double startVal, double stopVal, double cwVal, Terminator.TerminatorType tmType, AC_MiddleTierPublic.MTEnum.MixerMode mixerMode, bool ignoreAuto, AC_MiddleTierPublic.MTEnum.MixerMode autoMixerMode)
        {
            Terminator.TerminatorPrefix code;
            string returnStr = " ";
            string tmpFreq = " ";
            if (!FrequencyBlanking)
            {
                string strtFreq = " ";
                if (mixerMode == MTEnum.MixerMode.Swept)
                {
                    tmpFreq = GetFreqString(startVal, tmType, out code) + " " + Terminator.TerminatorPrefixString[(int)code] + Terminator.TerminatorTypeString[(int)tmType];
                    strtFreq = GetFreqString(stopVal, tmType, out code) + " " + Terminator.TerminatorPrefixString[(int)code] + Terminator.TerminatorTypeString[(int)tmType];
                    // A line break goes before the stop value when either part reaches 7
                    // characters, counting the number, the space and the unit text. For example, a
                    // number "1.5" with a three-character prefix and unit makes 3+1+3 = 7, so the
                    // stop value moves to a new line.
                    if ((tmpFreq.Length >= 7) || (strtFreq.Length >= 7))
                    {
                        tmpFreq += " to " + Environment.NewLine + strtFreq;
                    }
                    else
                    {
                        tmpFreq += " to " + strtFreq;
                    }
                    returnStr = tmpFreq;
                }
                else if (mixerMode == MTEnum.MixerMode.CW)
                {
                    tmpFreq = GetFreqString(cwVal, tmType, out code);
                    returnStr = tmpFreq + " " + Terminator.TerminatorPrefixString[(int)code] + Terminator.TerminatorTypeString[(int)tmType];
                }
                else
                {
                    // In any mode other than Swept or CW, ignoreAuto decides whether the resolved
                    // autoMixerMode is shown. A resolved mode other than Swept is treated as CW.
                    if (ignoreAuto)
                    {
                        if (autoMixerMode == MTEnum.MixerMode.Swept)
                        {
                            tmpFreq = GetFreqString(startVal, tmType, out code) + " " + Terminator.TerminatorPrefixString[(int)code] + Terminator.TerminatorTypeString[(int)tmType];
                            strtFreq = GetFreqString(stopVal, tmType, out code) + " " + Terminator.TerminatorPrefixString[(int)code] + Terminator.TerminatorTypeString[(int)tmType];
                            if ((tmpFreq.Length >= 7) || (strtFreq.Length >= 7))
                            {
                                tmpFreq += " to " + Environment.NewLine + strtFreq;
                            }
                            else
                            {
                                tmpFreq += " to " + strtFreq;
                            }
                            returnStr = tmpFreq;
                        }
                        else
                        {
                            tmpFreq = GetFreqString(cwVal, tmType, out code);
                            returnStr = tmpFreq + " " + Terminator.TerminatorPrefixString[(int)code] + Terminator.TerminatorTypeString[(int)tmType];
                        }
                    }
                    else
                    {
                        // Without ignoreAuto, an unresolved mode shows question marks instead of
                        // numbers, so no stale values are displayed.
                        returnStr = "??? to ???";
                    }
                }
            }
            else
                returnStr = "XXXXXX to XXXXX";
            return returnStr;
        }

        /// <summary>
        /// Same branching as the line-breaking overload with mixer modes, but start and stop always
        /// stay on one line, joined by " to ".
        /// </summary>
        protected string GetFreqString(double startVal, double stopVal, double cwVal, Terminator.TerminatorType tmType, AC_MiddleTierPublic.MTEnum.MixerMode mixerMode, bool ignoreAuto, AC_MiddleTierPublic.MTEnum.MixerMode autoMixerMode)
        {
            Terminator.TerminatorPrefix code;
            string returnStr = " ";
            string tmpFreq = " ";
            if (!FrequencyBlanking)
            {
                if (mixerMode == MTEnum.MixerMode.Swept)
                {
                    tmpFreq = GetFreqString(startVal, tmType, out code) + " " + Terminator.TerminatorPrefixString[(int)code] + Terminator.TerminatorTypeString[(int)tmType];
                    tmpFreq += " to " + GetFreqString(stopVal, tmType, out code) + " " + Terminator.TerminatorPrefixString[(int)code] + Terminator.TerminatorTypeString[(int)tmType];
                    returnStr = tmpFreq;
                }
                else if (mixerMode == MTEnum.MixerMode.CW)
                {
                    tmpFreq = GetFreqString(cwVal, tmType, out code);
                    returnStr = tmpFreq + " " + Terminator.TerminatorPrefixString[(int)code] + Terminator.TerminatorTypeString[(int)tmType];
                }
                else
                {
                    if (ignoreAuto)
                    {
                        if (autoMixerMode == MTEnum.MixerMode.Swept)
                        {
                            tmpFreq = GetFreqString(startVal, tmType, out code) + " " + Terminator.TerminatorPrefixString[(int)code] + Terminator.TerminatorTypeString[(int)tmType];
                            tmpFreq += " to " + GetFreqString(stopVal, tmType, out code) + " " + Terminator.TerminatorPrefixString[(int)code] + Terminator.TerminatorTypeString[(int)tmType];
                            returnStr = tmpFreq;
                        }
                        else
                        {
                            tmpFreq = GetFreqString(cwVal, tmType, out code);
                            returnStr = tmpFreq + " " + Terminator.TerminatorPrefixString[(int)code] + Terminator.TerminatorTypeString[(int)tmType];
                        }
                    }
                    else
                    {
                        returnStr = "??? to ???";
                    }
                }
            }
            else
                returnStr = "XXXXXX to XXXXX";
            return returnStr;
        }

        /// <summary>
        /// Simpler form that takes cwMode directly. l1 and l2 start as padding but both are
        /// overwritten before use, and the same 7-character rule decides whether to break the line.
        /// </summary>
        protected string GetFreqStringWithNewLine(double startVal, double stopVal, double cwVal, Terminator.TerminatorType tmType, bool cwMode)
        {
            Terminator.TerminatorPrefix code;
            string returnStr = " ";
             string l1 = "         ";
             string l2 = "         ";
            if (!FrequencyBlanking)
            {
                if (!cwMode)
                {
                    l1 = GetFreqString(startVal, tmType, out code) + " " + Terminator.TerminatorPrefixString[(int)code] + Terminator.TerminatorTypeString[(int)tmType];
                    l2 = GetFreqString(stopVal, tmType, out code) + " " + Terminator.TerminatorPrefixString[(int)code] + Terminator.TerminatorTypeString[(int)tmType];
                    if((l1.Length >= 7)||(l2.Length >= 7)) 
                    {
                        l1 += " to "+ Environment.NewLine + l2;
                    }
                    else
                    {
                        l1 += " to " + l2;
                    }
                    returnStr = l1;
                }
                else
                {
                    l1 = GetFreqString(cwVal, tmType, out code);
                    returnStr = l1 + " " + Terminator.TerminatorPrefixString[(int)code] + Terminator.TerminatorTypeString[(int)tmType];
                }
            }
            else
                returnStr = "XXXXXX to XXXXX";
            return returnStr;
        }

        /// <summary>
        /// Single-line form of the cwMode overload. In masked mode it returns the same placeholder
        /// as the other overloads.
        /// </summary>
        protected string GetFreqString(double startVal, double stopVal, double cwVal, Terminator.TerminatorType tmType, bool cwMode)
        {
            Terminator.TerminatorPrefix code;
            string returnStr = " ";
            string l1 = "         ";
            if (!FrequencyBlanking)
            {
                if (!cwMode)
                {
                    l1 = GetFreqString(startVal, tmType, out code) + " " + Terminator.TerminatorPrefixString[(int)code] + Terminator.TerminatorTypeString[(int)tmType];
                    l1 += " to " + GetFreqString(stopVal, tmType, out code) + " " + Terminator.TerminatorPrefixString[(int)code] + Terminator.TerminatorTypeString[(int)tmType];
                    returnStr = l1;
                }
                else
                {
                    l1 = GetFreqString(cwVal, tmType, out code);
                    returnStr = l1 + " " + Terminator.TerminatorPrefixString[(int)code] + Terminator.TerminatorTypeString[(int)tmType];
                }
            }
            else
                returnStr = "XXXXXX to XXXXX";
            return returnStr;
        }


        /// <summary>
        /// Converts val into the current display unit and reports the chosen prefix through code,
        /// which every caller then uses to index the prefix table. Whole numbers are returned as
        /// ToString produced them. Fractional numbers are reformatted with the decimal count for
        /// that prefix, then trailing zeros and a trailing point are removed.
        /// </summary>
        private string GetFreqString(double val, Terminator.TerminatorType tmType, out Terminator.TerminatorPrefix code)
        {
            string returnStr;
            double m = UnitConversion.ConvertToCurrentUnit(val, tmType, out code);
            // The conversion runs before this check, so code is assigned even when the text is
            // masked and callers can still index the tables safely.
            if (!FrequencyBlanking)
            {
                returnStr = m.ToString();
                if(returnStr.Contains("."))
                {
                    // A new NumberFormatInfo uses "." as the decimal separator and "," as the
                    // group separator, so "N" turns 1234.5 into "1,234.5".
                    NumberFormatInfo nfi = new NumberFormatInfo();
                    nfi.NumberDecimalDigits = UnitConversion.GetCorrectFreqDecimals(code);
                    returnStr = m.ToString("N", nfi);
                    // Example: 2.000001 with three decimals formats as "2.000". Trimming zeros
                    // gives "2.", and removing the point gives "2".
                    if (returnStr.Contains("."))
                        returnStr = returnStr.TrimEnd('0');
                    if (returnStr.EndsWith("."))
                        returnStr = returnStr.Trim('.');
                }
            }
            else
                returnStr = "XXXXXX";
            return returnStr;
        }
        
        /// <summary>
        /// Skips reformatting when the plain text is exactly 7 characters long, keeping a value
        /// such as "-12.345" as ToString wrote it. Other fractional values get the unit type's
        /// maximum decimals and are trimmed. Unlike the frequency helpers, this ignores
        /// FrequencyBlanking and puts a space between the number and the unit.
        /// </summary>
        internal string GetPwrString(float val, Terminator.TerminatorType tmType)
        {
            string returnStr = " ";
            Terminator.TerminatorPrefix code;
            string tmpPwr = " ";
             float m = UnitConversion.ConvertToCurrentUnit(val, tmType, out code);
                tmpPwr = m.ToString();
                if (tmpPwr.Contains(".") && (tmpPwr.Length !=7))
                {
                    NumberFormatInfo nfi = new NumberFormatInfo();
                    nfi.NumberDecimalDigits = UnitConversion.GetMaxDecimalPerTerminatorType(tmType);
                    tmpPwr = m.ToString("N", nfi);
                    // Example: 3.5 with two decimals formats as "3.50", and trimming gives "3.5".
                    // A value that rounds to a whole number, such as "4.00", loses its point as
                    // well.
                    tmpPwr = tmpPwr.TrimEnd('0');
                    if (tmpPwr.EndsWith("."))
                        tmpPwr = tmpPwr.Trim('.');
                }
           // The prefix comes from this value's own conversion, so each call can use a different
           // prefix.
           returnStr = tmpPwr + " " + Terminator.TerminatorPrefixString[(int)code] + Terminator.TerminatorTypeString[(int)tmType];
            return returnStr;
        }


        /// <summary>
        /// Start and stop are converted separately, each with its own prefix code, so the two
        /// halves can carry different prefixes. Unlike the single-value overload, there is no space
        /// between the number and the unit, and the 7-character exception does not apply.
        /// </summary>
        internal string GetPwrString(float strtVal, float stpVal, float cwVal, Terminator.TerminatorType tmType, bool cwMode)
        {
            string returnStr = " ";
            Terminator.TerminatorPrefix code;
            string tmpPwr = "";
            string stppwrStr = "";
            string pwrStr = "";
            float m = 0.0f;
          
            if (!cwMode)
            {
                m = UnitConversion.ConvertToCurrentUnit(strtVal, tmType, out code);
                tmpPwr = m.ToString();
                if (tmpPwr.Contains("."))
                {
                    NumberFormatInfo nfi = new NumberFormatInfo();
                    nfi.NumberDecimalDigits = UnitConversion.GetMaxDecimalPerTerminatorType(tmType);
                    tmpPwr = m.ToString("N", nfi);
                    tmpPwr = tmpPwr.TrimEnd('0');
                    if (tmpPwr.EndsWith("."))
                        tmpPwr = tmpPwr.Trim('.');
                }
                // The start text is completed here, before m and code are reused for the stop
                // value, which would otherwise overwrite the prefix that belongs to the start.
                tmpPwr = tmpPwr + Terminator.TerminatorPrefixString[(int)code] + Terminator.TerminatorTypeString[(int)tmType];
                    
                m = UnitConversion.ConvertToCurrentUnit(stpVal, tmType, out code);
                stppwrStr = m.ToString();
                if (stppwrStr.Contains("."))
                {
                    NumberFormatInfo nfi = new NumberFormatInfo();
                    nfi.NumberDecimalDigits = UnitConversion.GetMaxDecimalPerTerminatorType(tmType);
                    stppwrStr = m.ToString("N", nfi);
                    stppwrStr = stppwrStr.TrimEnd('0');
                    if (stppwrStr.EndsWith("."))
                        stppwrStr = stppwrStr.Trim('.');
                }
                stppwrStr = stppwrStr + Terminator.TerminatorPrefixString[(int)code] + Terminator.TerminatorTypeString[(int)tmType];
                returnStr = tmpPwr + " to " + stppwrStr;
            }
            else
            {
                m = UnitConversion.ConvertToCurrentUnit(cwVal, tmType, out code);
                pwrStr = m.ToString();
                if (pwrStr.Contains("."))
                {
                    NumberFormatInfo nfi = new NumberFormatInfo();
                    nfi.NumberDecimalDigits = UnitConversion.GetMaxDecimalPerTerminatorType(tmType);
                    pwrStr = m.ToString("N", nfi);
                    pwrStr = pwrStr.TrimEnd('0');    
                    if (pwrStr.EndsWith("."))
                        pwrStr = pwrStr.Trim('.');
                }
                returnStr = pwrStr + Terminator.TerminatorPrefixString[(int)code] + Terminator.TerminatorTypeString[(int)tmType];
            }
             return returnStr;
        }

		/// <summary>
		/// Chooses the label from the control's name. The r boxes are RF, or IF when UpConverter is
		/// set; the l boxes are the reverse; the b boxes are always LO. Any other name gets "RF ".
		/// Renaming one of these designer controls makes it fall to the default without any error.
		/// </summary>
		protected string GetPreceedingTextBoxString(string name)
		{
            string retStr = "RF ";
			switch(name)
			{
				case "rStartFreqPE":
			    case "rStopFreqPE":
			    case "rCwFreqPE":
                    if (UpConverter == true)
                        retStr = "IF ";
                    else
                        retStr = "RF ";
                    break;
				case "bStartFreqPE":
				case "bStopFreqPE":
				case "bCwFreqPE":
                        retStr = "LO ";
					break;
				case "lStartFreqPE":
				case "lStopFreqPE":
				case "lCwFreqPE":
                    if (UpConverter == true)
                        retStr = "RF ";
                    else
                        retStr = "IF ";
					break;
				default: 
					break;
			}

			return retStr;
		}

        /// <summary>
        /// Accepts only the four external sources. NONE returns false here, unlike IsExtSrcItem.
        /// </summary>
        internal bool IsExternalSrcPort(MTEnum.MixerPortSelection p)
        {
            bool returnVal = false;
            switch (p)
            {
                case MTEnum.MixerPortSelection.ExtSrc1:
                case MTEnum.MixerPortSelection.ExtSrc2:
                case MTEnum.MixerPortSelection.ExtSrc3:
                case MTEnum.MixerPortSelection.ExtSrc4:
                    returnVal = true;
                    break;
                default:
                    returnVal = false;
                    break;
             }
           return returnVal;
        }

        /// <summary>
        /// Shows a modal error box and returns false when cPoint exceeds the limit. A count equal
        /// to the limit passes, and zero or negative counts are not checked here.
        /// </summary>
        protected bool ValidateNumPoints(int cPoint)
        {
            bool returnVal = true;
            int maxPntAllow = GetMaxPointsAvailable();
            if (cPoint > maxPntAllow)
            {
                returnVal = false;
                MessageBox.Show("NumPoints exceeded maximum allowed.  Please try again."
                            , "NumPoints out of range."
                            , MessageBoxButtons.OK
                            , MessageBoxIcon.Error);
            }
            return returnVal;
        }

        /// <summary>
        /// Starts from the configuration maximum and lowers it to the first external source found
        /// among B, R and L, checked in that order. A second external selection later in that order
        /// is ignored. Example: a configuration allowing 10001 points with B on an external source
        /// allowing 4001 gives 4001.
        /// </summary>
        protected int GetMaxPointsAvailable()
        {
            int rVal = SystemControl.Configuration.MaxNumPointAvailable;
            bool isExtSrcPort = false;
            // The starting value is never used as it stands: it is replaced whenever isExtSrcPort
            // becomes true, and ignored otherwise.
            MTEnum.MixerPortSelection extSrcSel = MTEnum.MixerPortSelection.ExtSrc1;
            if (IsExternalSrcPort(BPortSelection))
            {
                extSrcSel = BPortSelection;
                isExtSrcPort = true;
            }
            else if (IsExternalSrcPort(RPortSelection))
            {
                extSrcSel = RPortSelection;
                isExtSrcPort = true;
            }
            else if (IsExternalSrcPort(LPortSelection))
            {
                extSrcSel = LPortSelection;
                isExtSrcPort = true;
            }

            if (isExtSrcPort)
            {
                MTEnum.ExtSrcEnum ext = GetExtSrcNum(extSrcSel);
                if (rVal > SystemControl.ExternalSrcs[ext].MaxPtsAllowForSrc)
                    rVal = SystemControl.ExternalSrcs[ext].MaxPtsAllowForSrc;
            }
            return rVal;
        }

        /// <summary>
        /// With EnableModularBB, CondorHighFreq replaces the ceiling outright, whether it is higher
        /// or lower. The matching minimum only ever rises.
        /// </summary>
        protected double GetMaxFreqAllowedWithoutExtSrc()
        {
            double rVal = SystemControl.Configuration.HighSrcFreqFudge;
            if (EnableModularBB)
            {
                rVal = SystemControl.Configuration.CondorHighFreq;
            }
            return rVal;
        }

        /// <summary>
        /// With EnableModularBB the floor is raised to CondorLowFreq when that is higher, and
        /// otherwise left unchanged.
        /// </summary>
        protected double GetMinFreqAllowedWithoutExtSrc()
        {
            double rVal = SystemControl.Configuration.LowSrcFreqFudge;
            if (EnableModularBB)
            {
                if(rVal < SystemControl.Configuration.CondorLowFreq)
                {
                    rVal =SystemControl.Configuration.CondorLowFreq;
                }
            }
            return rVal;
        }

        /// <summary>
        /// Same base as GetMaxFreqAllowedWithoutExtSrc, then capped to the HighFreq of the first
        /// external source among B, R and L. Example: base 20 and HighFreq 18 give 18, while
        /// HighFreq 40 leaves 20.
        /// </summary>
        protected double GetMaxFreqAllowed()
        {
            double rVal = SystemControl.Configuration.HighSrcFreqFudge;
            if (EnableModularBB)
            {
                rVal = SystemControl.Configuration.CondorHighFreq;
            }
            bool isExtSrcPort = false;
            MTEnum.MixerPortSelection extSrcSel = MTEnum.MixerPortSelection.ExtSrc1;
            if (IsExternalSrcPort(BPortSelection))
            {
                extSrcSel = BPortSelection;
                isExtSrcPort = true;
            }
            else if (IsExternalSrcPort(RPortSelection))
            {
                extSrcSel = RPortSelection;
                isExtSrcPort = true;
            }
            else if (IsExternalSrcPort(LPortSelection))
            {
                extSrcSel = LPortSelection;
                isExtSrcPort = true;
            }

            if (isExtSrcPort)
            {
                MTEnum.ExtSrcEnum ext = GetExtSrcNum(extSrcSel);
                if(rVal > SystemControl.ExternalSrcs[ext].HighFreq)
                    rVal = SystemControl.ExternalSrcs[ext].HighFreq;
            }
            return rVal;
        }

        /// <summary>
        /// Mirrors GetMaxFreqAllowed, but raises the floor. Example: base 0.01 and an external
        /// LowFreq of 0.25 give 0.25, while LowFreq 0.001 leaves 0.01.
        /// </summary>
        protected double GetMinFreqAllowed()
        {
            double rVal = SystemControl.Configuration.LowSrcFreqFudge;
            if (EnableModularBB)
            {
                if (rVal < SystemControl.Configuration.CondorLowFreq)
                {
                    rVal = SystemControl.Configuration.CondorLowFreq;
                }
            }
            bool isExtSrcPort = false;
            MTEnum.MixerPortSelection extSrcSel = MTEnum.MixerPortSelection.ExtSrc1;
            if (IsExternalSrcPort(BPortSelection))
            {
                extSrcSel = BPortSelection;
                isExtSrcPort = true;
            }
            else if (IsExternalSrcPort(RPortSelection))
            {
                extSrcSel = RPortSelection;
                isExtSrcPort = true;
            }
            else if (IsExternalSrcPort(LPortSelection))
            {
                extSrcSel = LPortSelection;
                isExtSrcPort = true;
            }

            if (isExtSrcPort)
            {
                MTEnum.ExtSrcEnum ext = GetExtSrcNum(extSrcSel);
                if (rVal < SystemControl.ExternalSrcs[ext].LowFreq)
                    rVal = SystemControl.ExternalSrcs[ext].LowFreq;
            }
            return rVal;
        }

        /// <summary>
        /// These two return the configuration limits unchanged, even when a port selection names an
        /// external source.
        /// </summary>
        protected float GetMaxPowerAllowedWithoutExtSrc()
        {
                return SystemControl.Configuration.MaxSrcPower;
        }
         protected float GetMinPowerAllowedWithoutExtSrc()
        {
                return SystemControl.Configuration.MinSrcPower;
        }

        /// <summary>
        /// The configuration maximum power, capped to the first external source's HighPwr when B, R
        /// or L names one.
        /// </summary>
        protected float GetMaxPowerAllowed()
        {
            float rVal = SystemControl.Configuration.MaxSrcPower;

            bool isExtSrcPort = false;
            MTEnum.MixerPortSelection extSrcSel = MTEnum.MixerPortSelection.ExtSrc1;
            if (IsExternalSrcPort(BPortSelection))
            {
                extSrcSel = BPortSelection;
                isExtSrcPort = true;
            }
            else if (IsExternalSrcPort(RPortSelection))
            {
                extSrcSel = RPortSelection;
                isExtSrcPort = true;
            }
            else if (IsExternalSrcPort(LPortSelection))
            {
                extSrcSel = LPortSelection;
                isExtSrcPort = true;
            }

            if (isExtSrcPort)
            {
                MTEnum.ExtSrcEnum ext = GetExtSrcNum(extSrcSel);
                if (rVal > SystemControl.ExternalSrcs[ext].HighPwr)
                    rVal = SystemControl.ExternalSrcs[ext].HighPwr;
            }
            return rVal;
        }

        /// <summary>
        /// The configuration minimum power, raised to the first external source's LowPwr when one
        /// is selected. It returns double, while the maximum returns float.
        /// </summary>
        protected double GetMinPowerAllowed()
        {
            double rVal = SystemControl.Configuration.MinSrcPower;

            bool isExtSrcPort = false;
            MTEnum.MixerPortSelection extSrcSel = MTEnum.MixerPortSelection.ExtSrc1;
            if (IsExternalSrcPort(BPortSelection))
            {
                extSrcSel = BPortSelection;
                isExtSrcPort = true;
            }
            else if (IsExternalSrcPort(RPortSelection))
            {
                extSrcSel = RPortSelection;
                isExtSrcPort = true;
            }
            else if (IsExternalSrcPort(LPortSelection))
            {
                extSrcSel = LPortSelection;
                isExtSrcPort = true;
            }

            if (isExtSrcPort)
            {
                MTEnum.ExtSrcEnum ext = GetExtSrcNum(extSrcSel);
                if (rVal < SystemControl.ExternalSrcs[ext].LowPwr)
                    rVal = SystemControl.ExternalSrcs[ext].LowPwr;
            }
            return rVal;
        }

        /// <summary>
        /// Any selection that is not an external source falls through to ExtSrc1. The limit methods
        /// and ValidateExternalSrcAvailable call this only after confirming an external selection.
        /// </summary>
        protected MTEnum.ExtSrcEnum GetExtSrcNum(MTEnum.MixerPortSelection extSrcSel)
        {
            MTEnum.ExtSrcEnum extSrc = MTEnum.ExtSrcEnum.ExtSrc1;
            switch (extSrcSel)
            {
                case MTEnum.MixerPortSelection.ExtSrc1:
                    extSrc = MTEnum.ExtSrcEnum.ExtSrc1;
                    break;
                case MTEnum.MixerPortSelection.ExtSrc2:
                    extSrc = MTEnum.ExtSrcEnum.ExtSrc2;
                    break;
                case MTEnum.MixerPortSelection.ExtSrc3:
                    extSrc = MTEnum.ExtSrcEnum.ExtSrc3;
                    break;
                case MTEnum.MixerPortSelection.ExtSrc4:
                    extSrc = MTEnum.ExtSrcEnum.ExtSrc4;
                    break;
            }
            return extSrc;
        }

        /// <summary>
        /// In simulation mode it returns true for every input, as it does for selections that are
        /// not external. Otherwise, for ExtSrc1–ExtSrc4 it queries the source first so that IsOn
        /// reflects the instrument, and shows an error and returns false if the source is off. The
        /// range test depends on the four ExtSrc members being consecutive in the enum.
        /// </summary>
        protected bool ValidateExternalSrcAvailable(MTEnum.MixerPortSelection p)
        {
            bool isValid = true;
            if (!SystemControl.IsSimulationMode)
            {
                if ((p >= MTEnum.MixerPortSelection.ExtSrc1) && (p <= MTEnum.MixerPortSelection.ExtSrc4))
                {
                    MTEnum.ExtSrcEnum ext = GetExtSrcNum(p);
                    SystemControl.ExternalSrcs[ext].QueryExtSrcInfo();

                    if (!SystemControl.ExternalSrcs[ext].IsOn)
                    {
                        isValid = false;
                        MessageBox.Show("External " + ext.ToString() + " is not on.  Please turn src on and try again."
                               , "External src not on"
                               , MessageBoxButtons.OK
                               , MessageBoxIcon.Error);
                    }

                    // SendCommit is set whether or not the source was on, as long as an external
                    // source was queried.
                    SendCommit = true;
                }
            }
            return isValid;

        }

        /// <summary>
        /// CW counts as CW, and Auto defers to PowerAutoMixerMode. Swept, or any other mode, is not
        /// CW.
        /// </summary>
        internal bool GetPowerCwMode(IMixerSignalSetup signal)
        {
            bool cwMode = false;
            if (signal.PowerMixerMode == MTEnum.MixerMode.CW)
                cwMode = true;
            else if (signal.PowerMixerMode == MTEnum.MixerMode.Auto)
            {
                if (signal.PowerAutoMixerMode == MTEnum.MixerMode.CW)
                    cwMode = true;
                else
                    cwMode = false;
            }
            else
            {
                cwMode = false;
            }

            return cwMode;
        }
        /// <summary>
        /// Same rule as GetPowerCwMode, applied to the non-power MixerMode and AutoMixerMode
        /// fields.
        /// </summary>
        internal bool GetNonePowerCwMode(IMixerSignalSetup signal)
        {
            bool cwMode = false;
            if (signal.MixerMode == MTEnum.MixerMode.CW)
                cwMode = true;
            else if (signal.MixerMode == MTEnum.MixerMode.Auto)
            {
                if (signal.AutoMixerMode == MTEnum.MixerMode.CW)
                    cwMode = true;
                else
                    cwMode = false;
            }
            else
            {
                cwMode = false;
            }
            return cwMode;
        }

        /// <summary>
        /// Bracketed sweep titles. Any type not listed falls back to the frequency sweep title.
        /// </summary>
        internal string GetAppropriateSweepTitle(MTEnum.SweepTypeEnum type)
        {
            string retVal = " ";
            switch (type)
            {
                case MTEnum.SweepTypeEnum.LinearFrequency:
                    retVal = "[Frequency Sweep]";
                    break;
                case MTEnum.SweepTypeEnum.SegSweep:
                    retVal = "[Segmented Sweep]";
                    break;
                case MTEnum.SweepTypeEnum.LogFrequency:
                    retVal = "[Log Frequency Sweep]";
                    break;
                case MTEnum.SweepTypeEnum.Power:
                    retVal = "[Power Sweep]";
                    break;
                default:
                    retVal = "[Frequency Sweep]";
                    break;
            }
            return retVal;
        }

        /// <summary>
        /// Power sweeps read the power mode fields and every other sweep type reads the non-power
        /// fields. GetAppropriateMixerMode makes the same split.
        /// </summary>
        internal bool GetCwMode(IMixerSignalSetup signal, MTEnum.SweepTypeEnum type)
        {
            if (type == MTEnum.SweepTypeEnum.Power)
                return GetPowerCwMode(signal);
            else
                return GetNonePowerCwMode(signal);
        }

        private MTEnum.MixerMode GetPowerMixerMode(IMixerSignalSetup signal)
        {
            return signal.PowerMixerMode;
        }

        private MTEnum.MixerMode GetNonePowerMixerMode(IMixerSignalSetup signal)
        {
            return signal.MixerMode;
        }

        internal MTEnum.MixerMode GetAppropriateMixerMode(IMixerSignalSetup signal, MTEnum.SweepTypeEnum type)
        {
            if (type == MTEnum.SweepTypeEnum.Power)
                return GetPowerMixerMode(signal);
            else
                return GetNonePowerMixerMode(signal);
        }

        /// <summary>
        /// Returns true when the span goes above the switch frequency. inModBBOnly is set true only
        /// when the start is already above it and is never reset to false here, so callers must
        /// initialise it. With a switch at 50: 60–70 gives true and sets the flag; 40–70 gives true
        /// and leaves the flag alone; 40–50 gives false. Without EnableModularBB the result is
        /// always false.
        /// </summary>
        internal bool IfContainsModBB(ref bool inModBBOnly, double start, double stop)
        {
            bool isMod = false;
            double freqToBeSw = SystemControl.CondorSrcSwitchedFreq;

            if (EnableModularBB)
            {
                if (start > freqToBeSw)
                {
                    isMod = true;
                    inModBBOnly = true;
                }
                else if (stop > freqToBeSw)
                {
                    isMod = true;
                }
            }
            return isMod;
        }
        
        /// <summary>
        /// Strictly greater: a CW frequency equal to the switch frequency does not count, and
        /// EnableModularBB must be on.
        /// </summary>
        internal bool IfContainsModBB(double cwFreq)
        {
            bool isMod = false;
            double freqToBeSw = SystemControl.CondorSrcSwitchedFreq;

            if (EnableModularBB)
            {
                if (cwFreq > freqToBeSw)
                {
                    isMod = true;
                }
            }
            return isMod;
        }

        /// <summary>
        /// Passes the signal's own port and CW power to the mixer controller.
        /// </summary>
        internal float GetEffectivePortPowerWithoutPwrCal(IMixerSignalSetup signal)
        {
            return SystemControl.MixerController.GetEffectivePortPowerWithoutPwrCal(signal.Port, signal.CwPower);
        }
        internal float GetEffectivePortPowerWithoutPwrCal(AC_MiddleTierPublic.MTEnum.MixerPortSelection p, float pwr)
        {
            return SystemControl.MixerController.GetEffectivePortPowerWithoutPwrCal(p, pwr);
        }
        /// <summary>
        /// This and the following wrappers pass their arguments unchanged to
        /// SystemControl.MixerController. The overloads without pwr call the controller overloads
        /// that also take no power.
        /// </summary>
        internal float GetEffectiveStartPortPower(AC_MiddleTierPublic.MTEnum.MixerPortSelection p, float pwr, MTEnum.SweepTypeEnum sweepType, AC_MiddleTierPublic.MTEnum.ChannelEnum ch)
        {
            return SystemControl.MixerController.GetEffectiveStartPortPower(p, pwr, sweepType, ch);
        }

        internal float GetEffectiveStopPortPower(AC_MiddleTierPublic.MTEnum.MixerPortSelection p, float pwr, MTEnum.SweepTypeEnum sweepType, AC_MiddleTierPublic.MTEnum.ChannelEnum ch)
        {
            return SystemControl.MixerController.GetEffectiveStopPortPower(p, pwr, sweepType, ch);
        }
        internal float GetEffectiveSinglePortPower(AC_MiddleTierPublic.MTEnum.MixerPortSelection p, float pwr, MTEnum.SweepTypeEnum sweepType, AC_MiddleTierPublic.MTEnum.ChannelEnum ch)
        {
            return SystemControl.MixerController.GetEffectiveSinglePortPower(p, pwr, sweepType, ch);
        }

        internal float GetEffectiveStartPortPowerAbove54G(AC_MiddleTierPublic.MTEnum.MixerPortSelection p, float pwr, MTEnum.SweepTypeEnum sweepType, AC_MiddleTierPublic.MTEnum.ChannelEnum ch)
        {
            return SystemControl.MixerController.GetEffectiveStartPortPowerAbove54G(p, pwr, sweepType, ch);
        }

        internal float GetEffectiveStopPortPowerAbove54G(AC_MiddleTierPublic.MTEnum.MixerPortSelection p, float pwr, MTEnum.SweepTypeEnum sweepType, AC_MiddleTierPublic.MTEnum.ChannelEnum ch)
        {
            return SystemControl.MixerController.GetEffectiveStopPortPowerAbove54G(p, pwr, sweepType, ch);
        }

        internal float GetEffectiveStartPortPowerAbove54G(AC_MiddleTierPublic.MTEnum.MixerPortSelection p,  MTEnum.SweepTypeEnum sweepType, AC_MiddleTierPublic.MTEnum.ChannelEnum ch)
        {
            return SystemControl.MixerController.GetEffectiveStartPortPowerAbove54G(p, sweepType, ch);
        }

        internal float GetEffectiveStopPortPowerAbove54G(AC_MiddleTierPublic.MTEnum.MixerPortSelection p,  MTEnum.SweepTypeEnum sweepType, AC_MiddleTierPublic.MTEnum.ChannelEnum ch)
        {
            return SystemControl.MixerController.GetEffectiveStopPortPowerAbove54G(p, sweepType, ch);
        }

        internal float GetEffectiveSinglePortPowerAbove54G(AC_MiddleTierPublic.MTEnum.MixerPortSelection p, float pwr, MTEnum.SweepTypeEnum sweepType, AC_MiddleTierPublic.MTEnum.ChannelEnum ch)
        {
            return SystemControl.MixerController.GetEffectiveSinglePortPowerAbove54G(p, pwr, sweepType, ch);
        }

        internal float GetEffectiveSinglePortPowerAbove54G(AC_MiddleTierPublic.MTEnum.MixerPortSelection p,  MTEnum.SweepTypeEnum sweepType, AC_MiddleTierPublic.MTEnum.ChannelEnum ch)
        {
            return SystemControl.MixerController.GetEffectiveSinglePortPowerAbove54G(p, sweepType, ch);
        }
     
        /// <summary>
        /// Hides the label, then shows "X mult/div" only when either factor differs from exactly
        /// 1.0. With mult 2 and div 1 the text is "X 2/1"; with 1 and 1 the label stays hidden.
        /// Equals is an exact comparison, so 1.0000001 counts as different.
        /// </summary>
        internal void UpdateHarmonicLORatioLabel(double mult, double div, ref Label lbl)
        {
            lbl.Visible = false;
            if ((!mult.Equals(1.0)) || (!div.Equals(1.0)))
            {
                lbl.Text = "X " + mult + "/" + div;
                lbl.Visible = true;
            }
        }

        /// <summary>
        /// Setting Value raises the controls' ValueChanged events when the value actually changes.
        /// It throws ArgumentOutOfRangeException if 1 lies outside their Minimum–Maximum range.
        /// </summary>
        internal void ResetHarmonicLOParams(ref Label lbl, ref NumericUpDown mult, ref NumericUpDown div)
        {
            lbl.Visible = false;
            mult.Value = 1;
            div.Value = 1;
        }

        /// <summary>
        /// The casts to decimal throw OverflowException for NaN or infinity, and Value throws
        /// ArgumentOutOfRangeException outside the controls' range. The label is updated only after
        /// both assignments succeed.
        /// </summary>
        internal void UpdateHarmonicLOParams(ref Label lbl, ref NumericUpDown multUpDown, ref NumericUpDown divUpDown, double mult, double div)
        {
            multUpDown.Value = (decimal)mult;
            divUpDown.Value = (decimal)div;
            UpdateHarmonicLORatioLabel(mult, div, ref lbl);
        }

        #endregion

        #region Dispose
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // components is null in this class, so only the base disposal runs unless a subclass
            // assigns it.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion

        #region Designer Code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.toolStripContainer.ContentPanel.SuspendLayout();
            this.toolStripContainer.SuspendLayout();
            this.SuspendLayout();
            // 
            // scrollablePanel
            // 
            this.scrollablePanel.Size = new System.Drawing.Size(519, 350);
            // 
            // toolStripContainer
            // 
            this.toolStripContainer.BottomToolStripPanelVisible = true;
            // 
            // toolStripContainer.ContentPanel
            // 
            this.toolStripContainer.ContentPanel.Size = new System.Drawing.Size(519, 350);
            this.toolStripContainer.LeftToolStripPanelVisible = true;
            this.toolStripContainer.RightToolStripPanelVisible = true;
            this.toolStripContainer.Size = new System.Drawing.Size(519, 375);
            this.toolStripContainer.TopToolStripPanelVisible = true;
            // 
            // MixerBaseDlg
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(519, 375);
            this.DialogName = "MixerBaseDlg";
            this.Name = "MixerBaseDlg";
            this.Text = "";
            this.toolStripContainer.ContentPanel.ResumeLayout(false);
            this.toolStripContainer.ResumeLayout(false);
            this.toolStripContainer.PerformLayout();
            this.ResumeLayout(false);

        }
        #endregion
    }
}
