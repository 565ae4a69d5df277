/*
 * Decides how Option_4 is shown from the state of the loop options Option_62 and Option_61.
 * Validate first marks Option_4 as not included with the text "Not Installed", and collects
 * Option_4, Option_62 and Option_61 in a temporary dictionary through OptionsChangeFacilitator,
 * changing only Option_4. If either loop option is licensed and installed, Option51StatusAdjustor
 * is built from that dictionary and validated on the collection; otherwise a licensed and
 * installed Option_4 gets its display text set back to "Installed". The single rule object is
 * shared through Instance.
 */
using System;
using System.Collections.Generic;

namespace SolriFen.Options_Framework
{
    /// <summary>
    ///  Validate with Option 51 (ActiveMeasurement Classic DALoops) -> enables/disables Option 51
    ///  Also handles the display of Option 51 Status using Option 4 Display Status
    /// </summary>
    class ActiveMeasurementDALoopsRule : IRules
    {
        private string m_strDescription;
        /// <summary>
        /// One shared instance, created lazily by Instance; the private constructor stops other
        /// code from making more.
        /// </summary>
        private static ActiveMeasurementDALoopsRule m_Rule;

        #region Static Methods Being Used

        public static ActiveMeasurementDALoopsRule Instance()
        {
            if (ActiveMeasurementDALoopsRule.m_Rule == null)
            {
                ActiveMeasurementDALoopsRule.m_Rule = new ActiveMeasurementDALoopsRule();
            }
            return ActiveMeasurementDALoopsRule.m_Rule;
        }

        #endregion Static Methods Being Used

        #region Constructors

        private ActiveMeasurementDALoopsRule()
        {
            this.m_strDescription = "AMSuiteDALoopsRule";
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
            // Ignores assigned values; the getter always returns ActiveMeasurment.
            set { }
        }
        public void Validate(ref Dictionary<SolriFen.Options_Framework_NotUsed.Constants.Options, IVectorStarOption> OptionsCollection)
        {
            // An empty collection returns before Option_4 is reset.
            if (0 == OptionsCollection.Count)
                return;

            try
            {
                // Stay null when the matching option is absent, and the null checks below then
                // treat that option as not licensed.
                IVectorStarOption vectorStarOptionObj_20GHz = null;
                IVectorStarOption vectorStarOptionObj_2GHz = null;
                IVectorStarOption tempOptionObj = null;

                SolriFen.Options_Framework_NotUsed.Constants.Options Option61DALoops = SolriFen.Options_Framework_NotUsed.Constants.Options.Option_61;
                SolriFen.Options_Framework_NotUsed.Constants.Options Option62_20GHzDALoops = SolriFen.Options_Framework_NotUsed.Constants.Options.Option_62;
                SolriFen.Options_Framework_NotUsed.Constants.Options Option4 = SolriFen.Options_Framework_NotUsed.Constants.Options.Option_4;

                //Clean Up
                System.Collections.IDictionaryEnumerator tempOptionsCollEnum = (System.Collections.IDictionaryEnumerator)OptionsCollection.GetEnumerator();
                // Holds Option_4 and both loop options for Option51StatusAdjustor, whether or not
                // they are licensed.
                Dictionary<SolriFen.Options_Framework_NotUsed.Constants.Options, IVectorStarOption> m_TempcollectionChanged = new Dictionary<SolriFen.Options_Framework_NotUsed.Constants.Options, IVectorStarOption>();
                while (tempOptionsCollEnum.MoveNext())
                {
                    tempOptionObj = (IVectorStarOption)tempOptionsCollEnum.Value;
                    if (tempOptionObj.Name == Option4)
                    {
                        //Since all the valid options from collection were passed, can assume Row is not renewed
                        tempOptionObj.Included = false;
                        tempOptionObj.DisplayOptionStatus = "Not Installed";
                        OptionsChangeFacilitator.Instance().Add(ref m_TempcollectionChanged, tempOptionObj);
                    }
                    else if (tempOptionObj.Name == Option62_20GHzDALoops)
                    {
                        // The cast to the VectorStarOption class throws if the stored object is
                        // another IVectorStarOption type, which ends the method through the catch.
                        vectorStarOptionObj_20GHz = (VectorStarOption)tempOptionObj;
                        OptionsChangeFacilitator.Instance().Add(ref m_TempcollectionChanged, tempOptionObj);
                    }
                    else if (tempOptionObj.Name == Option61DALoops)
                    {
                        vectorStarOptionObj_2GHz = (VectorStarOption)tempOptionObj;
                        OptionsChangeFacilitator.Instance().Add(ref m_TempcollectionChanged, tempOptionObj);
                    }
                }

                // Either loop option being licensed and installed is enough; for example Option_61
                // licensed with Option_62 absent still runs Option51StatusAdjustor.
                if (
                    ((vectorStarOptionObj_20GHz != null) && (vectorStarOptionObj_20GHz.Status == SolriFen.Options_Framework_NotUsed.Constants.OptionStatus.LicensedInstalled))
                    || ((vectorStarOptionObj_2GHz != null) && (vectorStarOptionObj_2GHz.Status == SolriFen.Options_Framework_NotUsed.Constants.OptionStatus.LicensedInstalled))
                    )
                {
                    IOptionStatusAdjustor rule = new Option51StatusAdjustor(m_TempcollectionChanged);
                    rule.Validate(ref OptionsCollection);
                }
                else
                {
                    // The Dictionary indexer throws KeyNotFoundException when Option_4 is missing,
                    // and the catch below absorbs it.
                    IVectorStarOption optionObj = OptionsCollection[SolriFen.Options_Framework_NotUsed.Constants.Options.Option_4];
                    if (optionObj.Status == SolriFen.Options_Framework_NotUsed.Constants.OptionStatus.LicensedInstalled)
                    {
                        // Undoes the Not Installed text set in the loop: with neither loop option
                        // licensed but Option_4 licensed and installed, the text goes from Not
                        // Installed to Installed and the change is recorded through Modify.
                        optionObj.DisplayOptionStatus = "Installed";
                        OptionsChangeFacilitator.Instance().Modify(ref OptionsCollection, optionObj);
                    }
                }
            }
            catch (Exception exc)
            {

            }
        }

        #endregion Public Methods and Properties

    }
}
