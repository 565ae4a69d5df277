using System;
using System.Collections;
using AC_MiddleTierPublic.Utilities;
using System.Collections.Generic;
using SolriFen.Options_Framework_NotUsed;

namespace SolriFen.Options_Framework {
    /// <summary>
    /// This is the base for per-model option factories. It holds the shared option dictionary
    /// passed in by the model, together with a rules table.
    /// </summary>
    internal abstract class VectorStarOptionFactoryBase {
        protected Dictionary<Constants.Options, IVectorStarOption> m_dicOptions;
        protected Hashtable m_htRules;
        #region Accessors and Mutators
        #endregion
        /// <summary>
        /// create all the options available to this model
        /// </summary>
        public abstract void CreateOptions(out Constants.ErrorStatus enumErrorStatus);

        public abstract void ApplyRules();

        public abstract Constants.VectorStarModelType GetVectorStarModelType();
        /// <summary>
        /// Adds an option to the collection.
        /// </summary>
        /// <param name="enumOptionName">The option that needs to be added to this machine model.</param>
        /// <param name="enumErrorStatus">Error code describing the error status.</param>
        public abstract void AddOption(Constants.Options enumOptionName,
            out Constants.ErrorStatus enumErrorStatus);

        #region Constructor
        /// <summary>
        /// The dictionary is stored by reference, so adding or removing options here changes the
        /// caller's collection.
        /// </summary>
        public VectorStarOptionFactoryBase(Dictionary<Constants.Options, IVectorStarOption> OptionCollection) {
            m_dicOptions = OptionCollection;
            m_htRules = new Hashtable();
        }
        #endregion
        protected void GetVectorStarOption(out IVectorStarOption VectorStarOptionObject) {
            VectorStarOptionObject = new VectorStarOption();
        }


        /// <summary>
        /// Removes a option from the collection.
        /// </summary>
        /// <param name="enumOptionName">The option that needs to be removed from this machine model.</param>
        /// <param name="enumErrorStatus"> Error code describing the error status.</param>
        protected void RemoveOption(Constants.Options enumOptionName,
                                out Constants.ErrorStatus enumErrorStatus) {

            enumErrorStatus = Constants.ErrorStatus.GENERAL_ERROR;
            try {
                // Removing an absent option leaves the status GENERAL_ERROR, and success is
                // reported only when an entry was actually removed.
                if (m_dicOptions.ContainsKey(enumOptionName)) {
                    m_dicOptions.Remove(enumOptionName);
                    enumErrorStatus = Constants.ErrorStatus.OK;
                }

            } catch (Exception) {
            }
        }
        /// <summary>
        /// Checks with the current state of the model whether the optionName passed
        /// is not known or not available.
        /// </summary>
        /// <param name="enumOptionName">The name of hte option we are interested in.</param>
        /// <param name="enumOptionStatus">If availabe - this will be the status of the option.
        /// If not, not supported is returned.
        /// </param>
       public void IsOptionAvailable(Constants.Options enumOptionName,
                                    out Constants.OptionStatus enumOptionStatus) {
            // An option missing from the collection is reported as NOT_SUPPORTED. A match by Name
            // takes the option's own status.
            enumOptionStatus = Constants.OptionStatus.NOT_SUPPORTED;
            try {
                IVectorStarOption VSOption;
                System.Collections.IDictionaryEnumerator enumVector =
                    m_dicOptions.GetEnumerator();
                // The search is a linear scan comparing each option's Name rather than a key
                // lookup, so it finds an option even if its key and Name differ.
                while (enumVector.MoveNext()) {
                    VSOption = (IVectorStarOption)enumVector.Value;
                    if (VSOption.Name == enumOptionName) {
                        enumOptionStatus = VSOption.Status;
                        break;
                    }
                }
            } catch (Exception) {
            }
        }
    }


}
