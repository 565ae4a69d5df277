/*
 * Adjusts the status of options whose state depends on other options. Each adjustor reads its
 * option objects from the dictionary it is given at construction, keyed by Constants.Options. Its
 * Validate checks whether the controlling options are installed. When they are, it rewrites the
 * dependent option's display text, Status and Included flag. It then stores the object back
 * through Modify on the OptionsChangeFacilitator singleton. Every Validate catches and discards
 * any exception, so a failure part-way leaves the options partly adjusted and reports nothing.
 */
using System;
using System.Collections.Generic;
using AC_MiddleTierPublic.Utilities;
using SolriFen.Options_Framework_NotUsed;


namespace SolriFen.Options_Framework
{
    class OptionStatusAdjustor
    {

        public OptionStatusAdjustor()
        {
        }
    }


    /// <summary>
    /// Marks the option stored under Option4InternalACPowerSupply as included when option 61 or
    /// option 62 is installed.
    /// </summary>
    class Option51StatusAdjustor : IOptionStatusAdjustor
    {
        IVectorStarOption m_OptionObj_Opt62 = null;
        IVectorStarOption m_OptionObj_Opt61 = null;
        IVectorStarOption m_OptionObj_Opt51 = null;


        /// <summary>
        /// Indexing the dictionary throws KeyNotFoundException if any of the three keys is absent,
        /// and the constructor does not catch it, so the collection passed in must hold all three.
        /// </summary>
        public Option51StatusAdjustor(Dictionary<Constants.Options, IVectorStarOption> OptionObjArrray)
        {
			m_OptionObj_Opt62 = OptionObjArrray[Constants.Options.Option62VNARangeControl];
			m_OptionObj_Opt61 = OptionObjArrray[Constants.Options.Option61To40GhzSource];
			m_OptionObj_Opt51 = OptionObjArrray[Constants.Options.Option4InternalACPowerSupply];
        }


        public void Validate(ref Dictionary<Constants.Options , IVectorStarOption> OptionsCollection)
        {
            try
            {
                // Either option being installed is enough, and a null entry for one of them just
                // counts as not installed.
                if ((((m_OptionObj_Opt62 != null) && (m_OptionObj_Opt62.Status == Constants.OptionStatus.optionInstalled))
                        || ((m_OptionObj_Opt61 != null) && (m_OptionObj_Opt61.Status == Constants.OptionStatus.optionInstalled))))
                {
                    m_OptionObj_Opt51.DisplayOptionStatus = "Included with Option 61 or 62";
                    // Not installed together with Included true is the pair that
                    // StandardDisplayState shows as "Included" rather than "Installed".
                    m_OptionObj_Opt51.Status = Constants.OptionStatus.optionNotInstalled;
                    m_OptionObj_Opt51.Included = true;
                    // Modify removes and re-adds the entry under the object's Name, so the
                    // collection ends up holding this updated object.
                    OptionsChangeFacilitator.Instance().Modify(ref OptionsCollection, m_OptionObj_Opt51);
                }
            }
            catch (Exception )
            {
            }
        }
    }


    public class Option61StatusAdjustor: IOptionStatusAdjustor
    {
        IVectorStarOption m_OptionObj_Opt61 = null;

        public Option61StatusAdjustor(Dictionary<Constants.Options, IVectorStarOption> OptionObjArrray)
        {
			m_OptionObj_Opt61 = OptionObjArrray[Constants.Options.Option61To40GhzSource];
        }

        public void Validate(ref Dictionary<Constants.Options, IVectorStarOption> OptionsCollection)
        {
            try
            {
                // If Option62StatusAdjustor has already run on the same option 61 object with
                // option 62 installed, Status here is already optionNotInstalled. This check then
                // fails and the text "Included with Option 62" is kept.
                if ((m_OptionObj_Opt61 != null) && (m_OptionObj_Opt61.Status == Constants.OptionStatus.optionInstalled))
                {
                    m_OptionObj_Opt61.DisplayOptionStatus = "Installed";
                    OptionsChangeFacilitator.Instance().Modify(ref OptionsCollection, m_OptionObj_Opt61);
                }
            }
            catch (Exception )
            {
            }
        }
    }


    public class Option62StatusAdjustor : IOptionStatusAdjustor
    {
        IVectorStarOption m_OptionObj_Opt62 = null;
        IVectorStarOption m_OptionObj_Opt61 = null;


        public Option62StatusAdjustor(Dictionary<Constants.Options, IVectorStarOption> OptionObjArrray)
        {
			m_OptionObj_Opt62 = OptionObjArrray[Constants.Options.Option62VNARangeControl];
			m_OptionObj_Opt61 = OptionObjArrray[Constants.Options.Option61To40GhzSource];
        }

        public void Validate(ref Dictionary<Constants.Options, IVectorStarOption> OptionsCollection)
        {
            try
            {
                if ((m_OptionObj_Opt62 != null) && (m_OptionObj_Opt62.Status == Constants.OptionStatus.optionInstalled))
                {
                    m_OptionObj_Opt62.DisplayOptionStatus = "Installed";
                    // Option 61 becomes an included option whenever 62 is installed, whatever its
                    // own Status was before.
                    m_OptionObj_Opt61.DisplayOptionStatus = "Included with Option 62";
                    m_OptionObj_Opt61.Status = Constants.OptionStatus.optionNotInstalled;
                    m_OptionObj_Opt61.Included = true;
                    OptionsChangeFacilitator.Instance().Modify(ref OptionsCollection, m_OptionObj_Opt62);
                    OptionsChangeFacilitator.Instance().Modify(ref OptionsCollection, m_OptionObj_Opt61);
                }
            }
            catch (Exception )
            {
            }
        }
    }
}
