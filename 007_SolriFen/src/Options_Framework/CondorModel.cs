/*
 * Supplies one shared rule object that prunes an options dictionary by model type: callers set
 * VectorStarModelType, then pass the dictionary by reference to Validate. For every model except
 * MODEL_ZVLSERIES, an ID_FIXTURE entry found in the collection is handed to
 * OptionsChangeFacilitator for removal.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using AC_MiddleTierPublic.Utilities;
using SolriFen.Options_Framework_NotUsed;

namespace SolriFen.Options_Framework
{
    class CondorModel : IRules
    {
        // VectorStar Model type. 
        Constants.VectorStarModelType m_eVectorStarModelType = Constants.VectorStarModelType.MODEL_UNKNOWN;
        string m_strDescription = null;
        private static CondorModel m_Rule = null;

        /// <summary>
        /// Creates the instance on the first call and returns that same object on every later call,
        /// so a model type set through it is seen by all callers.
        /// </summary>
        public static CondorModel Instance()
        {
            if (m_Rule == null)
            {
                m_Rule = new CondorModel();
            }
            return m_Rule;
        }

        private CondorModel()
       {
            m_strDescription = "CondorModelRule";
        }

        #region Properties
       public string Description
        {
            get
            {
                return m_strDescription;
            }
        }
        public Constants.VectorStarModelType VectorStarModelType
        {
            get
            {
                return m_eVectorStarModelType;
            }
            set
            {
                m_eVectorStarModelType = value;
            }
        }
        #endregion Properties
 
        /// <summary>
        /// Validate the Options dictionary object against the rule and make necessary changes to it .
        /// </summary>
        /// <param name="OptionsCollection"> Options Collection </param>
     	public void Validate(ref Dictionary<Constants.Options, IVectorStarOption> OptionsCollection)
        {
            // An empty collection is left untouched and the method returns at once.
            if (0 == OptionsCollection.Count)
            {
                return;
            }
            // Any exception raised inside this block is caught and ignored, so the scan never
            // throws to the caller.
            try
            {
                // The default MODEL_UNKNOWN also counts as not ZVL here, so the fixture check runs
                // until a ZVL model type is set.
                if (!(m_eVectorStarModelType == Constants.VectorStarModelType.MODEL_ZVLSERIES))
                {
                    IVectorStarOption optionObject = null;
                    Constants.Options eOption = Constants.Options.ID_FIXTURE;
                    System.Collections.IDictionaryEnumerator IDictEnumerator = (System.Collections.IDictionaryEnumerator)OptionsCollection.GetEnumerator();
                    Dictionary<Constants.Options, IVectorStarOption> temp = new Dictionary<Constants.Options, IVectorStarOption>();
                    while (IDictEnumerator.MoveNext())
                    {
                        optionObject = (IVectorStarOption)IDictEnumerator.Value;
                        // If the option is fixture it will be removed
                        if (optionObject.Name == eOption)
                        {
                            // The collection is passed by ref, so the facilitator works on the
                            // caller's own dictionary.
                            OptionsChangeFacilitator.Instance().Remove(ref OptionsCollection, eOption);
                        }
                    }

                }
            }
            catch (Exception)
            {
                //ignore and move over
            } //.. End of try - catch block
    	}//.. End of Validate

             
    }//.. End of Class
}//.. End of Namespace
