using System;
using System.Collections.Generic;

using AC_MiddleTierPublic;
using AC_MiddleTierPublic.PostProcessing;
using static AC_MiddleTierPublic.MTEnum;

namespace AC_MiddleTier.Impl.PostProcessing.Calibration
{
    /// <summary>
    /// Flexible cal: applies only a chosen part of the existing cal's correction. The terms are
    /// the S-parameters Sij of the ports; the input method picks them as full-term correction
    /// between the selected ports, reflection-only correction of the selected ports, or a
    /// customized set. Only terms the existing cal can correct are applied, and the flexible cal
    /// can be turned on only while the calibrator allows it (a full-term cal applied). The
    /// calibrator hands TermsApplied to the cal's flexible correction.
    /// </summary>
    [Serializable]
    internal class FlexCal : IFlexCal
    {
        [field: NonSerialized]
        public event EventHandler<ThreeParamEventArgs<bool>> IsOnChangedEvent;
        [field: NonSerialized]
        public event EventHandler<ThreeParamEventArgs<FlexCalMethodEnum>> InputMethodChangedEvent;
        [field: NonSerialized]
        public event EventHandler<ThreeParamEventArgs<FlexCalMethodEnum>> UpdateSelectionEvent;
        [field: NonSerialized]
        public event EventHandler<ThreeParamEventArgs<bool>> AllowToBeTurnedOnChangeEvent;

        [NonSerialized]
        private IICommonRFCalParamAccess commonStruct;

        private readonly IDictionary<ResponseEnum, bool> termsApplied = new Dictionary<ResponseEnum, bool>();
        private readonly IDictionary<ResponseEnum, bool> termsCanBeApplied = new Dictionary<ResponseEnum, bool>();
        private readonly IDictionary<ResponseEnum, bool> customizeTerms = new Dictionary<ResponseEnum, bool>();
        private readonly IDictionary<PortNumberEnum, bool> fullTermPortSel = new Dictionary<PortNumberEnum, bool>();
        private readonly IDictionary<PortNumberEnum, bool> reflOnlyPortSel = new Dictionary<PortNumberEnum, bool>();
        private FlexCalMethodEnum inputMethod = FlexCalMethodEnum.FullTermCals;
        private bool flexCalIsOn;
        private bool allowToBeTurnOn;
        private int numPorts;

        private static readonly PortNumberEnum[] ports =
            { PortNumberEnum.Port1, PortNumberEnum.Port2, PortNumberEnum.Port3, PortNumberEnum.Port4 };

        public FlexCal(IICommonRFCalParamAccess commonStruct)
        {
            this.commonStruct = commonStruct;
            Allocate(2);
        }

        internal IICommonRFCalParamAccess CommonRFStructures
        {
            get { return commonStruct; }
            set { commonStruct = value; }
        }

        /// <summary>
        /// The term Sij of ports i and j (1-based).
        /// </summary>
        private static ResponseEnum Term(int i, int j)
        {
            return (ResponseEnum)Enum.Parse(typeof(ResponseEnum), "S" + i + j);
        }

        private void Allocate(int count)
        {
            numPorts = Math.Max(numPorts, count);
            for (int i = 1; i <= numPorts; i++)
            {
                AddKey(fullTermPortSel, ports[i - 1], true);
                AddKey(reflOnlyPortSel, ports[i - 1], true);
                for (int j = 1; j <= numPorts; j++)
                {
                    AddKey(termsApplied, Term(i, j), false);
                    AddKey(termsCanBeApplied, Term(i, j), false);
                    AddKey(customizeTerms, Term(i, j), false);
                }
            }
        }

        private static void AddKey<TKey>(IDictionary<TKey, bool> dict, TKey key, bool value)
        {
            if (!dict.ContainsKey(key))
            {
                dict.Add(key, value);
            }
        }

        /// <summary>
        /// Widens the terms and port selections to four ports (external ports test set).
        /// </summary>
        internal void Allocate4PortParams()
        {
            Allocate(4);
        }

        /// <summary>
        /// After a recall: every table again holds every term of the ports allocated.
        /// </summary>
        internal void ValidateAllocatedTerms()
        {
            int count = 2;
            foreach (ResponseEnum term in termsApplied.Keys)
            {
                string name = term.ToString();
                if (name.Length == 3 && name[0] == 'S')
                {
                    count = Math.Max(count, Math.Max(name[1] - '0', name[2] - '0'));
                }
            }
            Allocate(Math.Min(count, ports.Length));
        }

        /// <summary>
        /// The terms the existing cal can correct: all of them after a full-term cal, the
        /// reflection terms only after any other cal. Applied terms the cal cannot correct are
        /// dropped.
        /// </summary>
        internal void SetTermsCanBeApplied()
        {
            bool fullTerm = commonStruct != null && RFCalibratorHelper.IsFullTermCal(commonStruct.CalType);
            foreach (ResponseEnum term in new List<ResponseEnum>(termsCanBeApplied.Keys))
            {
                string name = term.ToString();
                termsCanBeApplied[term] = fullTerm || name[1] == name[2];
                if (!termsCanBeApplied[term])
                {
                    termsApplied[term] = false;
                }
            }
        }

        private void Raise<T>(EventHandler<ThreeParamEventArgs<T>> handler, T value)
        {
            if (handler == null)
            {
                return;
            }
            if (commonStruct != null && commonStruct.ActionClass != null)
            {
                handler(this, new ThreeParamEventArgs<T>(value, commonStruct.ActionClass.ChannelNumber,
                                                         commonStruct.ActionClass.AppName));
            }
            else
            {
                handler(this, new ThreeParamEventArgs<T>(value));
            }
        }

        public IDictionary<ResponseEnum, bool> TermsApplied
        {
            get { return termsApplied; }
        }

        public IDictionary<ResponseEnum, bool> TermsCanBeApplied
        {
            get { return termsCanBeApplied; }
        }

        public FlexCalMethodEnum InputMethod
        {
            get { return inputMethod; }
            set
            {
                inputMethod = value;
                Raise(InputMethodChangedEvent, inputMethod);
            }
        }

        public IDictionary<ResponseEnum, bool> CustomizeTerms
        {
            get { return customizeTerms; }
        }

        public IDictionary<PortNumberEnum, bool> FullTermPortSel
        {
            get { return fullTermPortSel; }
        }

        public IDictionary<PortNumberEnum, bool> ReflOnlyPortSel
        {
            get { return reflOnlyPortSel; }
        }

        /// <summary>
        /// Can be switched on only while the calibrator allows it.
        /// </summary>
        public bool FlexCalIsOn
        {
            get { return flexCalIsOn; }
            set
            {
                flexCalIsOn = value && allowToBeTurnOn;
                Raise(IsOnChangedEvent, flexCalIsOn);
            }
        }

        /// <summary>
        /// Works out the applied terms from the input method and its selection.
        /// </summary>
        public void ApplySelection()
        {
            lock (termsApplied)
            {
                for (int i = 1; i <= numPorts; i++)
                {
                    for (int j = 1; j <= numPorts; j++)
                    {
                        ResponseEnum term = Term(i, j);
                        bool apply;
                        switch (inputMethod)
                        {
                            case FlexCalMethodEnum.FullTermCals:
                                apply = fullTermPortSel[ports[i - 1]] && fullTermPortSel[ports[j - 1]];
                                break;
                            case FlexCalMethodEnum.ReflectionOnly:
                                apply = i == j && reflOnlyPortSel[ports[i - 1]];
                                break;
                            default:
                                apply = customizeTerms[term];
                                break;
                        }
                        termsApplied[term] = apply && termsCanBeApplied[term];
                    }
                }
            }
            Raise(UpdateSelectionEvent, inputMethod);
        }

        public bool AnyTermsApplied()
        {
            foreach (bool applied in termsApplied.Values)
            {
                if (applied)
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Set by the calibrator as the cal is applied or not; taking the allowance away turns
        /// the flexible cal off.
        /// </summary>
        public bool AllowToBeTurnOn
        {
            get { return allowToBeTurnOn; }
            internal set
            {
                allowToBeTurnOn = value;
                if (!value && flexCalIsOn)
                {
                    FlexCalIsOn = false;
                }
                Raise(AllowToBeTurnedOnChangeEvent, allowToBeTurnOn);
            }
        }
    }
}
