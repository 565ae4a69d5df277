/*
 * Builds the option objects for one instrument model and keeps one factory at a time in a static
 * field. Instance rebuilds that factory only when the requested model differs from the cached one,
 * then always runs CreateOptions, which picks a construct method by model; each construct method
 * adds option values 1 to 12 through AddOption. AddOption takes an option object from the base
 * class, fills its name, number, type and display text in PopulateOptionInfo and passes it with
 * m_dicOptions to OptionsChangeFacilitator. Rules are registered once in the constructor and run
 * over the options only when ApplyRules is called. The building methods catch exceptions and
 * report through ErrorStatus values.
 */
using SolriFen.Options_Framework_NotUsed;
using static SolriFen.Options_Framework_NotUsed.Constants;
namespace SolriFen.Options_Framework
{
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using SolriFen.Options_Framework;
    using AC_MiddleTier;
    using AC_MiddleTierPublic;
    using AC_MiddleTierPublic.Utilities;

    /// <summary>
    /// This is a Concrete Factory for the VectorStar Options Object. Based on the particular Product type, different products of
    /// this concrete factory are available to the client.
    /// </summary>
    class VectorStarOptionsFactory: VectorStarOptionFactoryBase
    {
        /// <summary>
        /// The VectorStar Model Number that the client requests.
        /// </summary>
        private VectorStarModelType m_eVectorStarModel;

        /// <summary>
        /// The static singleton instance of the VectorStarOptionsFactory object.
        /// </summary>
        private static VectorStarOptionFactoryBase m_OptionsFactory;

        /// <summary>
        /// The static method that returns the reference to the static singleton object.
        /// </summary>
        /// <param name="enumVectorStarModel">The product/market number for which the options have to be
        /// created.</param>
        /// <param name="htOptions">A reference to the existing option licences for the given product/market number.</param>
        /// <returns>A reference to the VectorStarOptionsFactory object, a sub-class of VectorStarOptionFactoryBase</returns>
        public static VectorStarOptionFactoryBase Instance(VectorStarModelType enumVectorStarModel, Dictionary<Options, 
            IVectorStarOption> htOptions)
        {
            // The cached factory is reused whenever the model matches, so htOptions is ignored on
            // such a call: two calls with the same model and different tables a and b both return
            // the factory built from a. A different model discards the old factory together with
            // its options and rules.
            if ((m_OptionsFactory == null) || (enumVectorStarModel != m_OptionsFactory.GetVectorStarModelType()))
            {
                m_OptionsFactory = new VectorStarOptionsFactory(enumVectorStarModel,htOptions);
            }

            // The status set by CreateOptions is kept only in this local and not returned, so
            // Instance gives its caller no word on whether the options were built.
            ErrorStatus enumErrorStatus = ErrorStatus.stRESERVED_ERROR;
            // CreateOptions runs on every call, including when the cached factory is returned, so
            // AddOption is called again for each option value on each call.
            m_OptionsFactory.CreateOptions(out enumErrorStatus);

            return m_OptionsFactory;
        }

        /// <summary>
        /// Accessor method for the Vector Star Model number this OptionsFactory is creating options for.
        /// </summary>
        /// <returns>The VectorStar Model Type enumeration constant.</returns>
        public override VectorStarModelType GetVectorStarModelType()
        {
            // Instance compares this value with the requested model to decide whether the cached
            // factory can be reused.
            return m_eVectorStarModel;
        }

        /// <summary>
        /// Constructs an instance of a concrete options factory for the given vector star model.
        /// </summary>
        /// <param name="enumVectorStarModel">The Product/Market number for which the Options have to be created</param>
        /// <param name="htOptions">The existing options licenses for the product/market number.</param>
        private VectorStarOptionsFactory(VectorStarModelType enumVectorStarModel, Dictionary<Options, 
            IVectorStarOption> htOptions)
            : base(htOptions)
        {
            // The model must be stored before CreateRules runs, because CreateRules copies it into
            // the rule; reversing these lines would hand the rule the default model value.
            m_eVectorStarModel = enumVectorStarModel;
            CreateRules();
        }

        /// <summary>
        /// Creates all the options applicable to this product/market. This method is completely responsible for
        /// the creation of Option objects. Since this is a VectorStar based option factory , it is dependent on the Option
        /// Name constants.
        /// </summary>
        /// <param name="enumErrorStatus">A reference to the ErrorStatus enumeration that indicates the success/failure of the API</param>
        public override void CreateOptions(out ErrorStatus enumErrorStatus)
        {
            // Starts at stRESERVED_ERROR; a model matching none of the four branches leaves it
            // there and adds no options, while a matching branch overwrites it through its own out
            // parameter.
            enumErrorStatus = ErrorStatus.stRESERVED_ERROR;
            try
            {
                // All four construct methods run the same loop over option values 1 to 12, so
                // every supported model gets the same option set.
                if (m_eVectorStarModel == VectorStarModelType.MS4642A)
                {
                    ConstructMS4642AOptions(out enumErrorStatus);
                }
                else if (m_eVectorStarModel == VectorStarModelType.MS4644A)
                {
                    ConstructMS4644AOptions(out enumErrorStatus);
                }
                else if (m_eVectorStarModel == VectorStarModelType.MS4645A)
                {
                    ConstructMS4645AOptions(out enumErrorStatus);
                }
                else if (m_eVectorStarModel == VectorStarModelType.MS4647A)
                {
                    ConstructMS4647AOptions(out enumErrorStatus);
                }
            }
            catch (Exception)
            {
                // Only an exception escaping the construct methods themselves reaches here, since
                // each of them catches its own; it reports stGENERAL_FAILURE.
                enumErrorStatus = ErrorStatus.stGENERAL_FAILURE;
            }
        }

        /// <summary>
        /// Creates all the rules for the applicable for this system configuration. As of now only one rule is created.
        /// </summary>
        private void CreateRules()
        {
            try
            {
                // The rule is given this factory's model and stored in m_htRules under its own
                // Description, which serves as the key.
                IRules rule = CondorModel.Instance();
                rule.VectorStarModelType = m_eVectorStarModel;
                // If building or adding the rule throws, the empty catch leaves the factory with
                // no rule, and ApplyRules then returns at once.
                m_htRules.Add(rule.Description, rule);
            }
            catch
            {
               // Option APIs cannot throw exceptions
            }
        }

        /// <summary>
        /// Method that runs a rule-checker on the options that have been instantiated by the user. If there is
        /// any change, as per the rule, then the options would be suitably modified by the rule-checker.
        /// </summary>
        public override void ApplyRules()
        {
            try
            {
                // With no rules registered there is nothing to check, and the options are left as
                // they are.
                if (0 == m_htRules.Count)
                {
                    return;
                }

                // Rules run in the enumeration order of m_htRules, each seeing the options as the
                // previous rule left them.
                IDictionaryEnumerator dicRulesEnum = m_htRules.GetEnumerator();
                while (dicRulesEnum.MoveNext())
                {
                    IRules AppRule = (IRules)dicRulesEnum.Value;
                    // The dictionary is passed by ref, so a rule can replace m_dicOptions with a
                    // different dictionary, not only change its entries; an exception from any
                    // rule stops the remaining ones.
                    AppRule.Validate(ref m_dicOptions);
                }
            }
            catch (Exception)
            {
                //APIs don't throw Exception
            }
        }

        /// <summary>
        /// Method to create the Options Objects for the model type MS4642A.
        /// </summary>
        /// <param name="enumErrorStatus">Returns a reference to an error-status, indicating success.</param>
        private void ConstructMS4642AOptions(out ErrorStatus enumErrorStatus)
        {
            // Stays stRESERVED_ERROR unless an AddOption call reports some other non-success
            // status; only then does the loop overwrite it.
            enumErrorStatus = ErrorStatus.stRESERVED_ERROR;
            try
            {
                ErrorStatus enumTempError = ErrorStatus.stRESERVED_ERROR;

                // Casts each int from 1 to 12 to Options; 13 is excluded by the bound, and values
                // with no case in PopulateOptionInfo are still added as the catch-all option.
                for (int lOptionIndex = 1; lOptionIndex < 13; lOptionIndex++)
                {
                    AddOption((Options)lOptionIndex, out enumTempError);
                    // Keeps the last failure seen: for statuses success, stGENERAL_FAILURE,
                    // success the result is stGENERAL_FAILURE, because later successes never
                    // overwrite it; of two different failures the later one wins.
                    if ((enumTempError != ErrorStatus.stRESERVED_ERROR) && (enumTempError != ErrorStatus.stSUCCESS))
                    {
                        enumErrorStatus = enumTempError;
                    }
                }

                // Reached with stRESERVED_ERROR only when no call reported a failure, so that
                // value is turned into stSUCCESS.
                if (ErrorStatus.stRESERVED_ERROR == enumErrorStatus)
                {
                    enumErrorStatus = ErrorStatus.stSUCCESS;
                }
            }
            catch (Exception)
            {
                // NO EXceptions thrown by options objects
            }
        }

        /// <summary>
        /// Method to create the Options Objects for the model type MS4644A.
        /// </summary>
        /// <param name="enumErrorStatus">Returns a reference to an error-status, indicating success.</param>
        private void ConstructMS4644AOptions(out ErrorStatus enumErrorStatus)
        {
            // Same sequence as ConstructMS4642AOptions: the status starts reserved, values 1 to 12
            // are added, the last failure is kept and reserved becomes success.
            enumErrorStatus = ErrorStatus.stRESERVED_ERROR;
            try
            {
                ErrorStatus enumTempError = ErrorStatus.stRESERVED_ERROR;

                // The bound 13 is exclusive, so the last value added is 12.
                for (int lOptionIndex = 1; lOptionIndex < 13; lOptionIndex++)
                {
                    AddOption((Options)lOptionIndex, out enumTempError);
                    if ((enumTempError != ErrorStatus.stRESERVED_ERROR) && (enumTempError != ErrorStatus.stSUCCESS))
                    {
                        enumErrorStatus = enumTempError;
                    }
                }

                if (ErrorStatus.stRESERVED_ERROR == enumErrorStatus)
                {
                    enumErrorStatus = ErrorStatus.stSUCCESS;
                }
            }
            catch (Exception)
            {
                // NO EXceptions thrown by options objects
            }
        }

        /// <summary>
        /// Method to create the Options Objects for the model type MS4645A.
        /// </summary>
        /// <param name="enumErrorStatus">Returns a reference to an error-status, indicating success.</param>
        private void ConstructMS4645AOptions(out ErrorStatus enumErrorStatus)
        {
            // Same sequence as ConstructMS4642AOptions, so this model gets exactly the same option
            // values and status handling.
            enumErrorStatus = ErrorStatus.stRESERVED_ERROR;
            try
            {
                ErrorStatus enumTempError = ErrorStatus.stRESERVED_ERROR;

                for (int lOptionIndex = 1; lOptionIndex < 13; lOptionIndex++)
                {
                    AddOption((Options)lOptionIndex, out enumTempError);
                    if ((enumTempError != ErrorStatus.stRESERVED_ERROR) && (enumTempError != ErrorStatus.stSUCCESS))
                    {
                        enumErrorStatus = enumTempError;
                    }
                }

                if (ErrorStatus.stRESERVED_ERROR == enumErrorStatus)
                {
                    enumErrorStatus = ErrorStatus.stSUCCESS;
                }
            }
            catch (Exception)
            {
                // NO EXceptions thrown by options objects
            }
        }

        /// <summary>
        /// Method to create the Options Objects for the model type MS4647A.
        /// </summary>
        /// <param name="enumErrorStatus">Returns a reference to an error-status, indicating success.</param>
        private void ConstructMS4647AOptions(out ErrorStatus enumErrorStatus)
        {
            // The four construct methods are identical; a change to one of them alters only that
            // model's options.
            enumErrorStatus = ErrorStatus.stRESERVED_ERROR;
            try
            {
                ErrorStatus enumTempError = ErrorStatus.stRESERVED_ERROR;

                for (int lOptionIndex = 1; lOptionIndex < 13; lOptionIndex++)
                {
                    AddOption((Options)lOptionIndex, out enumTempError);
                    if ((enumTempError != ErrorStatus.stRESERVED_ERROR) && (enumTempError != ErrorStatus.stSUCCESS))
                    {
                        enumErrorStatus = enumTempError;
                    }
                }

                if (ErrorStatus.stRESERVED_ERROR == enumErrorStatus)
                {
                    enumErrorStatus = ErrorStatus.stSUCCESS;
                }
            }
            catch (Exception)
            {
                // NO EXceptions thrown by options objects
            }
        }

        /// <summary>
        /// Exposed accessor to add this option to the available options in the system.
        /// </summary>
        /// <param name="enumOptionName">The option to be constructed.</param>
        /// <param name="enumErrorStatus">A reference to a Error Status indicating success/failure.</param>
        public override void AddOption(Options enumOptionName, out ErrorStatus enumErrorStatus)
        {
            // Success is set only after the option has been handed to OptionsChangeFacilitator; if
            // any earlier step throws, the caller gets stRESERVED_ERROR.
            enumErrorStatus = ErrorStatus.stRESERVED_ERROR;
            try
            {
                IVectorStarOption OptionsObject;
                // The option object comes from the base class's GetVectorStarOption and must be
                // non-null, since PopulateOptionInfo sets properties on it.
                GetVectorStarOption(out OptionsObject);
                PopulateOptionInfo(enumOptionName, ref OptionsObject);

                // The facilitator gets m_dicOptions by ref together with the filled option, so it
                // can replace the dictionary as well as add to it.
                OptionsChangeFacilitator.Instance().Add(ref m_dicOptions, OptionsObject);
                enumErrorStatus = ErrorStatus.stSUCCESS;
            }
            catch (Exception)
            {
                // NO EXceptions thrown by options objects
            }
        }

        /// <summary>
        /// Method that populates the Option Object with the details of the given option.
        /// </summary>
        /// <param name="enumOptionName">The option to be populated.</param>
        /// <param name="OptionObject">A reference to the option object that needs to be populated.</param>
        public void PopulateOptionInfo(Options enumOptionName, ref IVectorStarOption OptionObject)
        {
            // Every case sets the same five properties: description, number, name, type and
            // display text, which is always Not Installed. Status, dates, promotional flag and
            // included flag are not touched and keep what the object already had. With no try
            // here, a null OptionObject throws NullReferenceException to a direct caller; inside
            // AddOption it is caught.
            switch (enumOptionName)
            {
                case Options.stActiveMeasurementSuiteTwoStepAttenuators:
                    {
                        OptionObject.Description = "Active Measurement Suite with 2 Step Attenuators";
                        OptionObject.OptionNumber = 61;
                        OptionObject.Name = enumOptionName;
                        // Types by number in this switch: 61, 62 and 51 are stMutable; 2, 7 and 80
                        // are stPartlyMutable; 70 is stImmutable; the default case is
                        // stNonApplicable.
                        OptionObject.OptionType = OptionType.stMutable;
                        OptionObject.DisplayOptionStatus = "Not Installed";
                    }
                    break;

                case Options.stActiveMeasurementSuiteFourStepAttenuators:
                    {
                        OptionObject.Description = "Active Measurement Suite with 4 Step Attenuators";
                        OptionObject.OptionNumber = 62;
                        OptionObject.Name = enumOptionName;
                        OptionObject.OptionType = OptionType.stMutable;
                        OptionObject.DisplayOptionStatus = "Not Installed";
                    }
                    break;
                case Options.stDirectAccessLoop:
                    {
                        OptionObject.Description = "Direct Access Loops";
                        OptionObject.OptionNumber = 51;
                        OptionObject.Name = enumOptionName;
                        OptionObject.OptionType = OptionType.stMutable;
                        OptionObject.DisplayOptionStatus = "Not Installed";
                    }
                    break;
                case Options.stTimeDomain:
                    {
                        OptionObject.Description = "Time Domain";
                        OptionObject.OptionNumber = 2;
                        OptionObject.Name = enumOptionName;
                        OptionObject.OptionType = OptionType.stPartlyMutable;
                        OptionObject.DisplayOptionStatus = "Not Installed";
                    }
                    break;
                case Options.stReceiverOffset:
                    {
                        OptionObject.Description = "Receiver Offset";
                        OptionObject.OptionNumber = 7;
                        OptionObject.Name = enumOptionName;
                        OptionObject.OptionType = OptionType.stPartlyMutable;
                        OptionObject.DisplayOptionStatus = "Not Installed";
                    }
                    break;

                case Options.st70KHzLowEndFreqExtension:
                    {
                        OptionObject.Description = "70kHz Low End Frequency Extension";
                        OptionObject.OptionNumber = 70;
                        OptionObject.Name = enumOptionName;
                        OptionObject.OptionType = OptionType.stImmutable;
                        OptionObject.DisplayOptionStatus = "Not Installed";
                    }
                    break;
                                       
                case Options.stModularBB:
                    {
                        OptionObject.Description = "Modular BB";
                        OptionObject.OptionNumber = 80;
                        OptionObject.Name = enumOptionName;
                        OptionObject.OptionType = OptionType.stPartlyMutable;
                        OptionObject.DisplayOptionStatus = "Not Installed";
                    }
                    break;

                // Any option without a case, including values from 1 to 12 not listed above, gets
                // number 1000000, type stNonApplicable and description None, but keeps its real
                // name.
                default://non-applicable options
                    {
                        OptionObject.Description = "None";
                        OptionObject.OptionNumber = 1000000;
                        OptionObject.Name = enumOptionName;
                        OptionObject.OptionType = OptionType.stNonApplicable;
                        OptionObject.DisplayOptionStatus = "Not Installed";
                    }
                    break;
            }
        }
    }
}
