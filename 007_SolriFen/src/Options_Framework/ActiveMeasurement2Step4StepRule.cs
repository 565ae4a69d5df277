/*
 * Resets the two loop options Option_62 and Option_61 to not installed, then hands them to a
 * status adjustor that works on the whole option collection. Validate first walks the collection,
 * marks each matching option Included false with the display text "Not Installed", and gathers it
 * in a temporary dictionary through OptionsChangeFacilitator. At most one adjustor runs:
 * Option62StatusAdjustor when Option_62 is licensed and installed, otherwise
 * Option61StatusAdjustor when Option_61 is. The single rule object is shared through Instance.
 */
using System;
using System.Collections.Generic;

namespace SolriFen.Options_Framework
{
    /// <summary>
    /// Validate: Option 62 (Two-step, 4-step Pulse) is required for Loop (ie. Loops, DC Biases, Ext Srcs) options
    /// </summary>
    class ActiveMeasurement2Step4StepRule : IRules
    {
        private string m_strDescription;
        /// <summary>
        /// Holds the one shared instance; the constructor is private, so Instance is the only way
        /// to obtain this rule.
        /// </summary>
        private static ActiveMeasurement2Step4StepRule m_Rule;

        #region Static Methods Being Used

        public static ActiveMeasurement2Step4StepRule Instance()
        {
            // Creates the rule on the first call and returns that same object on every later call.
            if (ActiveMeasurement2Step4StepRule.m_Rule == null)
            {
                ActiveMeasurement2Step4StepRule.m_Rule = new ActiveMeasurement2Step4StepRule();
            }
            return ActiveMeasurement2Step4StepRule.m_Rule;
        }

        #endregion Static Methods Being Used

        #region Constructors

        private ActiveMeasurement2Step4StepRule()
        {
            this.m_strDescription = "ActiveMeasurement2Step4Step";
        }

        #endregion Constructors

        #region Public Methods and Properties

        public string Description
        {
            get { return this.m_strDescription; }
        }

        public SolriFen.Options_Framework_NotUsed.Constants.VectorStarModelType VectorStarModelType
        {
            get { return SolriFen.Options_Framework_NotUsed.Constants.VectorStarModelType.ActiveMeasurment; }
            // The setter discards its value, so the property always reports ActiveMeasurment.
            set { }
        }

        /// <summary>
        /// Option 62, Two-Step 4-Step pulse, if Option 62 is disabled, Disable any loop option and remove the 
        /// corresponding licenses
        /// </summary>
        /// <param name="OptionsCollection"></param>
        public void Validate(ref Dictionary<SolriFen.Options_Framework_NotUsed.Constants.Options, IVectorStarOption> OptionsCollection)
        {
            // An empty collection leaves every option untouched.
            if (0 == OptionsCollection.Count)
                return;

            try
            {
                // Option_62 = 6 & Option_61 = 5
                SolriFen.Options_Framework_NotUsed.Constants.Options m_option62_20GHz = SolriFen.Options_Framework_NotUsed.Constants.Options.Option_62;
                SolriFen.Options_Framework_NotUsed.Constants.Options m_option61_70kHz = SolriFen.Options_Framework_NotUsed.Constants.Options.Option_61;

                //Clean Up
                System.Collections.IDictionaryEnumerator tempOptionsCollEnum = (System.Collections.IDictionaryEnumerator)OptionsCollection.GetEnumerator();
                // Collects only the options this rule reset, keyed by option, to build the
                // adjustor from.
                Dictionary<SolriFen.Options_Framework_NotUsed.Constants.Options, IVectorStarOption> m_TempcollectionChanged = new Dictionary<SolriFen.Options_Framework_NotUsed.Constants.Options, IVectorStarOption>();

                IVectorStarOption tempOptionObj = null;
                while (tempOptionsCollEnum.MoveNext())
                {
                    tempOptionObj = (IVectorStarOption)tempOptionsCollEnum.Value;
                    // Both options get the same reset; any other option in the collection is left
                    // as it is.
                    if (tempOptionObj.Name == m_option62_20GHz)
                    {
                        //Since all the valid options from collection were passed, can assume Row is not renewed
                        tempOptionObj.Included = false;
                        tempOptionObj.DisplayOptionStatus = "Not Installed";
                        // The display text is changed before the licence check below, so it reads
                        // Not Installed unless an adjustor sets it otherwise.
                        OptionsChangeFacilitator.Instance().Add(ref m_TempcollectionChanged, tempOptionObj);
                    }
                    else if (tempOptionObj.Name == m_option61_70kHz)
                    {
                        //Since all the valid options from collection were passed, can assume Row is not renewed
                        tempOptionObj.Included = false;
                        tempOptionObj.DisplayOptionStatus = "Not Installed";
                        OptionsChangeFacilitator.Instance().Add(ref m_TempcollectionChanged, tempOptionObj);
                    }
                }

                // Apply Rule
                IOptionStatusAdjustor rule = null;
                // Option_62 is checked first, so when both are licensed and installed only
                // Option62StatusAdjustor runs; when neither is, both options stay marked Not
                // Installed.
                if (m_TempcollectionChanged.ContainsKey(SolriFen.Options_Framework_NotUsed.Constants.Options.Option_62)
                    && (m_TempcollectionChanged[SolriFen.Options_Framework_NotUsed.Constants.Options.Option_62] != null)
                    && (m_TempcollectionChanged[SolriFen.Options_Framework_NotUsed.Constants.Options.Option_62].Status == SolriFen.Options_Framework_NotUsed.Constants.OptionStatus.LicensedInstalled))
                {
                    rule = new Option62StatusAdjustor(m_TempcollectionChanged);
                    // The adjustor is built from the reset options and then validated against the
                    // full collection, passed by reference.
                    rule.Validate(ref OptionsCollection);
                }
                else if (m_TempcollectionChanged.ContainsKey(SolriFen.Options_Framework_NotUsed.Constants.Options.Option_61)
                     && (m_TempcollectionChanged[SolriFen.Options_Framework_NotUsed.Constants.Options.Option_61] != null)
                     && (m_TempcollectionChanged[SolriFen.Options_Framework_NotUsed.Constants.Options.Option_61].Status == SolriFen.Options_Framework_NotUsed.Constants.OptionStatus.LicensedInstalled))
                {
                    rule = new Option61StatusAdjustor(m_TempcollectionChanged);
                    rule.Validate(ref OptionsCollection);
                }
            }
            catch (Exception exc)
            {

            }
        }

        #endregion Public Methods and Properties

    }
}
