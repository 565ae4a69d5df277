namespace AC_BridgeLayer
{
    using System;

    // This is triggering API class used by Bridge Layer.
    // All triggering functions go here. 
    // This class should not be acccesible to coller directly (access type set to be to restricted i.e. internal)
    // It is upto to calling entitites to arrange necesssary security mechanism.
    internal class Triggering
    {
        /// <summary>
        /// This holds the single shared instance returned by Instance.
        /// </summary>
        private static Triggering instance;

        /**
         * MethodName : Instance.
         * 
         * Description :      Returns the shared instance of this class, creating it on first use.
         */
        public static Triggering Instance()
        {
            // The instance is created lazily on first call, and every later call gets the same
            // object. No lock guards this check.
            if (instance == null)
            {
                instance = new Triggering();
            }

            return instance;
        }

        /**
         * MethodName : DisableAllTriggerSignals.
         * 
         * Description :      This Method sets exported Trigger singnal to immediate and the Trigger line Type to Not Exported.
         * 
         * Returns :                 0 - function succeeded.
         *                           1022 - function failed.
         *
         * Arguments [IN] :    bridge - Holds Bridge Layer Encapsulated class private implementaion.
         *
         * Arguments [IN] :    sessionObject  - Generic Obj holds implementation of Passed sessionId.
         *
         * Arguments [IN] :    sessionId - Session Id of the Specific session for which Trigger Signals needs to be Disabled.
         */
        public uint DisableAllTriggerSignals(IBridgeClass bridge, ISessionObj sessionObject, uint sessionId)
        {
            uint retVal = Constants.FunctionSucceeded;
            NIVNAProduct sessionProduct = NIVNAProduct.Unassigned;
            try
            {
                retVal = bridge.ValidateSession(sessionId, out sessionProduct); // validate session passed

                // if the session product is unassigned then the session is not valid else continue
                if (sessionProduct == NIVNAProduct.Unassigned)
                {
                    return Constants.FunctionFailed;
                }

                // The work runs only on a success status. Otherwise retVal, which holds whatever
                // ValidateSession returned, is passed through.
                if (retVal == Constants.FunctionSucceeded) // validate successful, perform function operation
                {
                    // Inputs are set to immediate before outputs are set to not exported. If the
                    // first call throws, the outputs are left as they were.
                    sessionObject.SystemControl.Trigger.SetAllInputsImmediate();
                    sessionObject.SystemControl.Trigger.SetAllOutputsNotExported();
                }
            }
            catch (Exception)
            {
                // A bare throw rethrows the exception with its original stack trace. Exceptions
                // are not turned into a FunctionFailed return.
                throw;
            }

            return retVal;
        }

        /**
         * MethodName : DisableAllInputSignals.
         * 
         * Description :      This Method sets all Input singnal to immediate. 
         * 
         * Returns :                 0 - function succeeded.
         *                           1022 - function failed.
         *
         * Arguments [IN] :    bridge - Holds Bridge Layer Encapsulated class private implementaion.
         *
         * Arguments [IN] :    sessionObject  - Generic Obj holds implementation of Passed sessionId.
         *
         * Arguments [IN] :    sessionId - Session Id of the Specific session for which Trigger Signals needs to be Disabled.
         */
        public uint DisableAllInputSignals(IBridgeClass bridge, ISessionObj sessionObject, uint sessionId)
        {
            uint retVal = Constants.FunctionSucceeded;
            NIVNAProduct sessionProduct = NIVNAProduct.Unassigned;
            try
            {
                retVal = bridge.ValidateSession(sessionId, out sessionProduct); // validate session passed

                // if the session product is unassigned then the session is not valid else continue
                if (sessionProduct == NIVNAProduct.Unassigned)
                {
                    return Constants.FunctionFailed;
                }

                if (retVal == Constants.FunctionSucceeded) // validate successful, perform function operation
                {
                    // Only the inputs change here. Output line types are not touched.
                    sessionObject.SystemControl.Trigger.SetAllInputsImmediate();
                }
            }
            catch (Exception)
            {
                throw;
            }

            return retVal;
        }

        /**
         * MethodName : DisableAllOutputSignals.
         * 
         * Description :      This Method sets all Outupt Signal line type to Not Exported.
         * 
         * Returns :                 0 - function succeeded.
         *                           1022 - function failed.
         *
         * Arguments [IN] :    bridge - Holds Bridge Layer Encapsulated class private implementaion.
         *
         * Arguments [IN] :    sessionObject  - Generic Obj holds implementation of Passed sessionId.
         *
         * Arguments [IN] :    sessionId - Session Id of the Specific session for which Trigger Signals needs to be Disabled.
         */
        public uint DisableAllOutputSignals(IBridgeClass bridge, ISessionObj sessionObject, uint sessionId)
        {
            uint retVal = Constants.FunctionSucceeded;
            NIVNAProduct sessionProduct = NIVNAProduct.Unassigned;
            try
            {
                retVal = bridge.ValidateSession(sessionId, out sessionProduct); // validate session passed

                // if the session product is unassigned then the session is not valid else continue
                if (sessionProduct == NIVNAProduct.Unassigned)
                {
                    return Constants.FunctionFailed;
                }

                if (retVal == Constants.FunctionSucceeded) // validate successful, perform function operation
                {
                    // Only the outputs change here. Input signals keep their current setting.
                    sessionObject.SystemControl.Trigger.SetAllOutputsNotExported();
                }
            }
            catch (Exception)
            {
                throw;
            }

            return retVal;
        }

        /**
         * MethodName : AssignBackPlaneFrontPanelTriggerLineToSignal 
         * 
         * Description :      Assigns the signal type passed to the appropriate Trigger/Strobe Out Line.
         * 
         * Returns :          0 - function succeeded.
         *                    1022 - function failed.
         *
         * Arguments [IN] :    bridge - Holds Bridge Layer Encapsulated class private implementaion.
         *
         * Arguments [IN] :    sessionObject         - Generic Obj holds implementation of Passed sessionId.
         *
         * Arguments [IN] :    sessionId             - Session Id of the Specific session.
         *
         * Arguments [IN] :    pxipfiLineIdentifier  - PXIFI line Identifier.
         *
         * Arguments [IN] :    signal                - Signal that needs to be associated.
         *
         * Arguments [IN] :    signalType            - Line type.
         */
        public uint AssignBackPlaneFrontPanelTriggerLineToSignal(IBridgeClass bridge, ISessionObj sessionObject, uint sessionId, short pxipfiLineIdentifier, short signal, short signalType)
        {
            uint retVal = Constants.FunctionSucceeded;
            NIVNAProduct sessionProduct = NIVNAProduct.Unassigned;
            AC_MiddleTierPublic.MTEnum.Triggers triggers = AC_MiddleTierPublic.MTEnum.Triggers.Unassigned; // null
            AC_MiddleTierPublic.MTEnum.BackPlaneTriggerLines backPlaneTriggerLine = AC_MiddleTierPublic.MTEnum.BackPlaneTriggerLines.Unassigned; // null
            // NotExported is only an initial value. It is always replaced or the method fails at
            // the line type conversion.
            AC_MiddleTierPublic.MTEnum.TriggerPXILineType tiggerLineType = AC_MiddleTierPublic.MTEnum.TriggerPXILineType.NotExported;
            AC_MiddleTierPublic.MTEnum.TriggerCategory tiggerCategory = AC_MiddleTierPublic.MTEnum.TriggerCategory.Unassigned; // null
            try
            {
                retVal = bridge.ValidateSession(sessionId, out sessionProduct); // validate session passed

                // if the session product is unassigned then the session is not valid else continue
                if (sessionProduct == NIVNAProduct.Unassigned)
                {
                    return Constants.FunctionFailed;
                }

                if (retVal == Constants.FunctionSucceeded) // validate successful, perform function operation
                {
                    // create assignement object
                    AC_MiddleTierPublic.TriggerAssignment assignment = new AC_MiddleTierPublic.TriggerAssignment();

                    // Each conversion returns early with failure, so nothing is added to the
                    // collection unless the signal, line and line type are all valid.
                    if (!GetAppropriateTriggersEnum(signal, ref triggers, ref tiggerCategory)) // convert from c++ syntax to a type that middle tier can use
                    {
                        return Constants.FunctionFailed;
                    }

                    // This runs after GetAppropriateTriggersEnum because it needs the category
                    // that call produced. For example, signal 1 (SampleClk, BackPlane) with line 9
                    // resolves to PXISTAR, while signal 0 (AcqStart, FrontPanel) with line 9
                    // resolves to PXISTARB.
                    if (!GetAppropriateBackPlaneTriggerLinesEnum(pxipfiLineIdentifier, tiggerCategory, ref backPlaneTriggerLine)) // convert from c++ syntax to a type that middle tier can use
                    {
                        return Constants.FunctionFailed;
                    }

                    if (!GetAppropriateTriggerPXILineTypeEnum(signalType, ref tiggerLineType)) // convert from c++ syntax to a type that middle tier can use
                    {
                        return Constants.FunctionFailed;
                    }

                    // pack
                    assignment.Trigger = triggers;
                    // The line and line type are packed together with the trigger, so a lookup by
                    // trigger later returns both.
                    assignment.TriggerLine = backPlaneTriggerLine;
                    assignment.TriggerLineType = tiggerLineType;

                     // call middle tier function
                    if (sessionObject.SystemControl.Trigger.AddTriggerAssignmentToCollection(ref assignment))
                    {
                        return Constants.FunctionSucceeded;
                    }
                    else
                    {
                        return Constants.FunctionFailed;
                    }
                }
            }
            catch (Exception)
            {
                throw;
            }

            return retVal;
        }

        /**
         * MethodName : GetSignalLineAssigment 
         * 
         * Description :  Given a signal returns the signals assignment
         * 
         * Returns :       0 - function succeeded.
         *                 1022 - function failed.
         *
         * Arguments [IN] :    bridge - Holds Bridge Layer Encapsulated class private implementaion.
         *
         * Arguments [IN] :    sessionObject  - Generic Obj holds implementation of Passed sessionId.
         *
         * Arguments [IN] :    sessionId   - Session Id of the Specific session.
         *
         * Arguments [IN] :    signal      - Signal Identifier.
         *
         * Arguments [OUT] :   pxipfiLineIdentifier  - PXIFI line Identifier.
         *
         * Arguments [OUT] :   signalType            - Line type.
         */
        public uint GetSignalLineAssigment(IBridgeClass bridge, ISessionObj sessionObject, uint sessionId, short signal, ref short pxipfiLineIdentifier, ref short signalType)
        {
            uint retVal = Constants.FunctionSucceeded;
            NIVNAProduct sessionProduct = NIVNAProduct.Unassigned;
            AC_MiddleTierPublic.MTEnum.Triggers triggers = AC_MiddleTierPublic.MTEnum.Triggers.Unassigned; // null
            AC_MiddleTierPublic.MTEnum.TriggerCategory tiggerCategory = AC_MiddleTierPublic.MTEnum.TriggerCategory.Unassigned; // null
            try
            {
                retVal = bridge.ValidateSession(sessionId, out sessionProduct); // validate session passed

                // if the session product is unassigned then the session is not valid else continue
                if (sessionProduct == NIVNAProduct.Unassigned)
                {
                    return Constants.FunctionFailed;
                }

                if (retVal == Constants.FunctionSucceeded) // validate successful, perform function operation
                {
                    // An unknown signal code fails here, before the collection is read. The
                    // category value is not used in this method.
                    if (!GetAppropriateTriggersEnum(signal, ref triggers, ref tiggerCategory)) // convert from c++ syntax to a type that middle tier can use
                    {
                        return Constants.FunctionFailed;
                    }

                    // retrieve assignments
                    foreach (var AssignedTriggers in sessionObject.SystemControl.Trigger.TriggerAssignmentCollection)
                    {
                        AC_MiddleTierPublic.TriggerAssignment tsp = AssignedTriggers.Value;

                        // Every entry is scanned and the outputs are overwritten on each match, so
                        // the last matching assignment wins. If nothing matches, both ref values
                        // keep what the caller passed in, and the method still returns success.
                        if (tsp.Trigger == triggers) // perform a comparison to check for the required trigger
                        {
                            pxipfiLineIdentifier = ConvertMTBackPlaneTriggerLinesEnumTypeToShort(AssignedTriggers.Value.TriggerLine); // convert from middle tier type to c++ type
                            signalType = ConvertMTTriggerPXILineTypeEnumTypeToShort(AssignedTriggers.Value.TriggerLineType);            // convert from middle tier type to c++ type
                        }
                    }
                }
            }
            catch (Exception)
            {
                throw;
            }

            return retVal;
        }

        /**
         * MethodName : SetKrakatoaTriggerSource 
         * 
         * Description :  Sets the trigger mode for the instrument for notification
         * 
         * Returns :       0 - function succeeded.
         *                 1022 - function failed.
         *
         * Arguments [IN] :    bridge - Holds Bridge Layer Encapsulated class private implementaion.
         *
         * Arguments [IN] :    sessionObject  - Generic Obj holds implementation of Passed sessionId.
         *
         * Arguments [IN] :    sessionId   - Session Id of the Specific session.
         *
         * Arguments [IN] :    triggerSource         - Trigger mode, Falling, rising etc.
         */
        public uint SetKrakatoaTriggerSource(IBridgeClass bridge, ISessionObj sessionObject, uint sessionId, short triggerSource)
        {
            uint retVal = Constants.FunctionSucceeded;
            NIVNAProduct sessionProduct = NIVNAProduct.Unassigned;
            AC_MiddleTierPublic.MTEnum.TriggerMode triggerMode = AC_MiddleTierPublic.MTEnum.TriggerMode.Rising;
            try
            {
                retVal = bridge.ValidateSession(sessionId, out sessionProduct); // validate session passed

                // if the session product is unassigned then the session is not valid else continue
                if (sessionProduct == NIVNAProduct.Unassigned)
                {
                    return Constants.FunctionFailed;
                }

                if (retVal == Constants.FunctionSucceeded) // validate successful, perform function operation
                {
                    // The mode is written only when the code converts. A rejected code leaves the
                    // instrument's existing mode unchanged and returns failure.
                    if (GetAppropriateTriggerModeEnum(triggerSource, ref triggerMode)) // convert from c++ syntax to a type that middle tier can use
                    {
                        sessionObject.SystemControl.Trigger.TriggerMode = triggerMode;
                    }
                    else
                    {
                        return Constants.FunctionFailed;
                    }
                }
            }
            catch (Exception)
            {
                throw;
            }

            return retVal;
        }

        /**
         * MethodName : GetKrakatoaTriggerSource 
         * 
         * Description :  Gets the trigger mode for the instrument
         * 
         * Returns :       0 - function succeeded.
         *                 1022 - function failed.
         *
         * Arguments [IN] :    bridge - Holds Bridge Layer Encapsulated class private implementaion.
         *
         * Arguments [IN] :    sessionObject  - Generic Obj holds implementation of Passed sessionId.
         *
         * Arguments [IN] :    sessionId   - Session Id of the Specific session.
         *
         * Arguments [OUT] :    triggerSource   - Trigger mode, Falling, rising etc.
         */
        public uint GetKrakatoaTriggerSource(IBridgeClass bridge, ISessionObj sessionObject, uint sessionId, ref short triggerSource)
        {
            uint retVal = Constants.FunctionSucceeded;
            NIVNAProduct sessionProduct = NIVNAProduct.Unassigned;
            AC_MiddleTierPublic.MTEnum.TriggerMode triggerMode = AC_MiddleTierPublic.MTEnum.TriggerMode.Rising;
            try
            {
                retVal = bridge.ValidateSession(sessionId, out sessionProduct); // validate session passed

                // if the session product is unassigned then the session is not valid else continue
                if (sessionProduct == NIVNAProduct.Unassigned)
                {
                    return Constants.FunctionFailed;
                }

                if (retVal == Constants.FunctionSucceeded) // validate successful, perform function operation
                {
                    // The mode read from the middle tier is converted back to the native code,
                    // where Rising is 1 and Falling is 2. A mode other than these reaches the
                    // caller as 100.
                    triggerMode = sessionObject.SystemControl.Trigger.TriggerMode;
                    triggerSource = ConvertMTTriggerModeEnumTypeToShort(triggerMode);
                }
            }
            catch (Exception)
            {
                throw;
            }

            return retVal;
        }

        /**
         * MethodName : ValidateTriggerConfigurationbeforeHWCommit 
         * 
         * Description :  Validates the trigger configuration
         * 
         * Returns :       0 - function succeeded.
         *                 1022 - function failed.
         *
         * Arguments [IN] :    bridge - Holds Bridge Layer Encapsulated class private implementaion.
         *
         * Arguments [IN] :    sessionObject  - Generic Obj holds implementation of Passed sessionId.
         *
         * Arguments [IN] :    sessionId   - Session Id of the Specific session.
         *
         * Arguments [OUT] :    bSuccessful     - True or False if validation is successful
         */
        public uint ValidateTriggerConfigurationbeforeHWCommit(IBridgeClass bridge, ISessionObj sessionObject, uint sessionId, ref bool bSuccessful)
        {
            uint retVal = Constants.FunctionSucceeded;
            NIVNAProduct sessionProduct = NIVNAProduct.Unassigned;
            try
            {
                retVal = bridge.ValidateSession(sessionId, out sessionProduct); // validate session passed

                // if the session product is unassigned then the session is not valid else continue
                if (sessionProduct == NIVNAProduct.Unassigned)
                {
                    return Constants.FunctionFailed;
                }

                if (retVal == Constants.FunctionSucceeded) // validate successful, perform function operation
                {
                    // The validation outcome is reported through bSuccessful, not through the
                    // return value. The return code only reflects whether the session was valid.
                    sessionObject.ValidateTriggeringConfigurationbeforeHWCommit(ref bSuccessful);
                }
            }
            catch (Exception)
            {
                throw;
            }

            return retVal;
        }

        /**
         * MethodName : GetTriggerthatFailedValidation 
         * 
         * Description :  If validation fails returns the trigger that failed config validation
         * 
         * Returns :       0 - function succeeded.
         *                 1022 - function failed.
         *
         * Arguments [IN] :    bridge - Holds Bridge Layer Encapsulated class private implementaion.
         *
         * Arguments [IN] :    sessionObject  - Generic Obj holds implementation of Passed sessionId.
         *
         * Arguments [IN] :    sessionId   - Session Id of the Specific session.
         *
         * Arguments [OUT] :    trigger     - The trigger at fault.
         */
        public uint GetTriggerthatFailedValidation(IBridgeClass bridge, ISessionObj sessionObject, uint sessionId, ref short trigger)
        {
            uint retVal = Constants.FunctionSucceeded;
            NIVNAProduct sessionProduct = NIVNAProduct.Unassigned;
            AC_MiddleTierPublic.MTEnum.Triggers triggers = AC_MiddleTierPublic.MTEnum.Triggers.Unassigned;          // null
            try
            {
                retVal = bridge.ValidateSession(sessionId, out sessionProduct); // validate session passed

                // if the session product is unassigned then the session is not valid else continue
                if (sessionProduct == NIVNAProduct.Unassigned)
                {
                    return Constants.FunctionFailed;
                }

                if (retVal == Constants.FunctionSucceeded) // validate successful, perform function operation
                {
                    // The middle tier fills the trigger. If it stays Unassigned, the caller
                    // receives 100.
                    sessionObject.GetTriggerthatFailedValidation(ref triggers);
                    trigger = ConvertMTTriggersEnumTypeToShort(triggers); // convert from middle tier type to c++ type
                }
            }
            catch (Exception)
            {
                throw;
            }

            return retVal;
        }
        #region Conversion Methods

        /** 
         * This Method serves as a type safe convert middletiers c# enum type to c++ enum type
         */
        public static short ConvertMTTriggersEnumTypeToShort(AC_MiddleTierPublic.MTEnum.Triggers inVal)
        {
            // 100 is outside the signal codes 0 to 5 accepted by GetAppropriateTriggersEnum. An
            // Unassigned or unlisted trigger therefore reaches the native caller as 100 and cannot
            // be fed back as a valid signal.
            short retVal = 100; // if not brances of the switch hit then return 100.

            // Each case must match the codes accepted by GetAppropriateTriggersEnum so values
            // round-trip. For example, AcqStop goes out as 3, and 3 comes back as AcqStop.
            switch (inVal)
            {
                case AC_MiddleTierPublic.MTEnum.Triggers.AcqStart:
                    retVal = 0;
                    break;
                case AC_MiddleTierPublic.MTEnum.Triggers.AcqStop:
                    retVal = 3;
                    break;
                case AC_MiddleTierPublic.MTEnum.Triggers.DownsampleClk:
                    retVal = 2;
                    break;
                case AC_MiddleTierPublic.MTEnum.Triggers.SampleClk:
                    retVal = 1;
                    break;
                case AC_MiddleTierPublic.MTEnum.Triggers.StrobeIn:
                    retVal = 5;
                    break;
                case AC_MiddleTierPublic.MTEnum.Triggers.StrobeOut:
                    retVal = 4;
                    break;
                default:
                    break;
            }

            return retVal;
        }
        /**
         * MethodName : GetAppropriateTriggersEnum.
         * 
         * This Method serves as a type safe convert c++ enum type to middletiers c# enum type
         */
        public bool GetAppropriateTriggersEnum(short inVal, ref AC_MiddleTierPublic.MTEnum.Triggers rtn, ref AC_MiddleTierPublic.MTEnum.TriggerCategory category)
        {
            bool retVal = true;
            // Both outputs are reset before the switch. On an unknown code the method returns
            // false with Triggers.Unassigned and TriggerCategory.Unassigned, and that Unassigned
            // category then makes code 9 fail in the line lookup.
            rtn = AC_MiddleTierPublic.MTEnum.Triggers.Unassigned;
            category = AC_MiddleTierPublic.MTEnum.TriggerCategory.Unassigned;

            switch (inVal)
            {
                // These signal numbers must stay in step with ConvertMTTriggersEnumTypeToShort.
                // The category assigned here also decides how line 9 is resolved for each signal.
                case 0:
                    rtn = AC_MiddleTierPublic.MTEnum.Triggers.AcqStart;
                    category = AC_MiddleTierPublic.MTEnum.TriggerCategory.FrontPanel;
                    break;
                case 1:
                    rtn = AC_MiddleTierPublic.MTEnum.Triggers.SampleClk;
                    category = AC_MiddleTierPublic.MTEnum.TriggerCategory.BackPlane;
                    break;
                case 2:
                    rtn = AC_MiddleTierPublic.MTEnum.Triggers.DownsampleClk;
                    category = AC_MiddleTierPublic.MTEnum.TriggerCategory.FrontPanel;
                    break;
                case 3:
                    rtn = AC_MiddleTierPublic.MTEnum.Triggers.AcqStop;
                    category = AC_MiddleTierPublic.MTEnum.TriggerCategory.BackPlane;
                    break;
                case 4:
                    rtn = AC_MiddleTierPublic.MTEnum.Triggers.StrobeOut;
                    category = AC_MiddleTierPublic.MTEnum.TriggerCategory.FrontPanel;
                    break;
                case 5:
                    rtn = AC_MiddleTierPublic.MTEnum.Triggers.StrobeIn;
                    category = AC_MiddleTierPublic.MTEnum.TriggerCategory.FrontPanel;
                    break;
                default:
                    retVal = false;
                    break;
            }

            return retVal;
        }

        /**
         * This Method serves as a type safe convert middletiers c# enum type to c++ enum type
         */
        public static short ConvertMTBackPlaneTriggerLinesEnumTypeToShort(AC_MiddleTierPublic.MTEnum.BackPlaneTriggerLines inVal)
        {
            // 100 is outside every code that GetAppropriateBackPlaneTriggerLinesEnum accepts (0 to
            // 9). A value returned for Unassigned or any unlisted line would therefore be rejected
            // if passed back in.
            short retVal = 100; // if not brances of the switch hit then return 100.

            switch (inVal)
            {
                // Both star variants collapse back to code 9. This makes the round trip symmetric
                // with GetAppropriateBackPlaneTriggerLinesEnum, where the signal's category picks
                // the variant again.
                case AC_MiddleTierPublic.MTEnum.BackPlaneTriggerLines.PXISTAR:
                case AC_MiddleTierPublic.MTEnum.BackPlaneTriggerLines.PXISTARB:
                    retVal = 9;
                    break;
                case AC_MiddleTierPublic.MTEnum.BackPlaneTriggerLines.PXITrigger0:
                    retVal = 0;
                    break;
                case AC_MiddleTierPublic.MTEnum.BackPlaneTriggerLines.PXITrigger1:
                    retVal = 1;
                    break;
                case AC_MiddleTierPublic.MTEnum.BackPlaneTriggerLines.PXITrigger2:
                    retVal = 2;
                    break;
                case AC_MiddleTierPublic.MTEnum.BackPlaneTriggerLines.PXITrigger3:
                    retVal = 3;
                    break;
                case AC_MiddleTierPublic.MTEnum.BackPlaneTriggerLines.PXITrigger4:
                    retVal = 4;
                    break;
                case AC_MiddleTierPublic.MTEnum.BackPlaneTriggerLines.PXITrigger5:
                    retVal = 5;
                    break;
                case AC_MiddleTierPublic.MTEnum.BackPlaneTriggerLines.PXITrigger6:
                    retVal = 6;
                    break;
                case AC_MiddleTierPublic.MTEnum.BackPlaneTriggerLines.PXITrigger7:
                    retVal = 7;
                    break;
                case AC_MiddleTierPublic.MTEnum.BackPlaneTriggerLines.PXITrigger8:
                    retVal = 8;
                    break;
                default:
                    break;
            }

            return retVal;
        }



        /**
         * MethodName : GetAppropriateBackPlaneTriggerLinesEnum.
         * 
         * This Method serves as a type safe convert c++ enum type to middletiers c# enum type
         */
        public bool GetAppropriateBackPlaneTriggerLinesEnum(short inVal, AC_MiddleTierPublic.MTEnum.TriggerCategory category, ref AC_MiddleTierPublic.MTEnum.BackPlaneTriggerLines rtn)
        {
            bool retVal = true;
            rtn = AC_MiddleTierPublic.MTEnum.BackPlaneTriggerLines.Unassigned;
            switch (inVal)
            {
                // Code 9 is the one line number whose meaning depends on the signal. It becomes
                // PXISTARB for front-panel signals and PXISTAR for backplane signals. Any other
                // category, including Unassigned, is rejected. Because of this, the category from
                // GetAppropriateTriggersEnum has to be resolved before this method is called.
                case 9:
                    if (category == AC_MiddleTierPublic.MTEnum.TriggerCategory.FrontPanel)
                    {
                        rtn = AC_MiddleTierPublic.MTEnum.BackPlaneTriggerLines.PXISTARB;
                    }
                    else if (category == AC_MiddleTierPublic.MTEnum.TriggerCategory.BackPlane)
                    {
                        rtn = AC_MiddleTierPublic.MTEnum.BackPlaneTriggerLines.PXISTAR;
                    }
                    else
                    {
                        retVal = false;
                    }
                    break;
                case 0:
                    rtn = AC_MiddleTierPublic.MTEnum.BackPlaneTriggerLines.PXITrigger0;
                    break;
                case 1:
                    rtn = AC_MiddleTierPublic.MTEnum.BackPlaneTriggerLines.PXITrigger1;
                    break;
                case 2:
                    rtn = AC_MiddleTierPublic.MTEnum.BackPlaneTriggerLines.PXITrigger2;
                    break;
                case 3:
                    rtn = AC_MiddleTierPublic.MTEnum.BackPlaneTriggerLines.PXITrigger3;
                    break;
                case 4:
                    rtn = AC_MiddleTierPublic.MTEnum.BackPlaneTriggerLines.PXITrigger4;
                    break;
                case 5:
                    rtn = AC_MiddleTierPublic.MTEnum.BackPlaneTriggerLines.PXITrigger5;
                    break;
                case 6:
                    rtn = AC_MiddleTierPublic.MTEnum.BackPlaneTriggerLines.PXITrigger6;
                    break;
                case 7:
                    rtn = AC_MiddleTierPublic.MTEnum.BackPlaneTriggerLines.PXITrigger7;
                    break;
                case 8:
                    rtn = AC_MiddleTierPublic.MTEnum.BackPlaneTriggerLines.PXITrigger8;
                    break;
                default:
                    retVal = false;
                    break;
            }

            return retVal;
        }

        /**
         * MethodName : ConvertMTTriggerPXILineTypeEnumTypeToShort.
         * 
         * This Method serves as a type safe convert middletiers c# enum type to c++ enum type
         */
        public static short ConvertMTTriggerPXILineTypeEnumTypeToShort(AC_MiddleTierPublic.MTEnum.TriggerPXILineType inVal)
        {
            // 100 is outside the line type codes 0 to 4, so unmatched middle-tier values stay
            // distinguishable from real line types.
            short retVal = 100; // if not brances of the switch hit then return 100.

            // These codes mirror GetAppropriateTriggerPXILineTypeEnum one for one. For example,
            // Pulse is 3 in both directions.
            switch (inVal)
            {
                case AC_MiddleTierPublic.MTEnum.TriggerPXILineType.Rising:
                    retVal = 0;
                    break;
                case AC_MiddleTierPublic.MTEnum.TriggerPXILineType.Falling:
                    retVal = 1;
                    break;
                case AC_MiddleTierPublic.MTEnum.TriggerPXILineType.Level:
                    retVal = 2;
                    break;
                case AC_MiddleTierPublic.MTEnum.TriggerPXILineType.Pulse:
                    retVal = 3;
                    break;
                case AC_MiddleTierPublic.MTEnum.TriggerPXILineType.NotExported:
                    retVal = 4;
                    break;
                default:
                    break;
            }

            return retVal;
        }


        /**
         * MethodName : GetAppropriateTriggerPXILineTypeEnum.
         * 
         * This Method serves as a type safe convert c++ enum type to middletiers c# enum type
         */
        public bool GetAppropriateTriggerPXILineTypeEnum(short inVal, ref AC_MiddleTierPublic.MTEnum.TriggerPXILineType rtn)
        {
            bool retVal = true;
            // On an unknown code this returns false, but the out value still reads NotExported, so
            // the return value is the only indication that the code was rejected.
            rtn = AC_MiddleTierPublic.MTEnum.TriggerPXILineType.NotExported;

            switch (inVal)
            {
                case 0:
                    rtn = AC_MiddleTierPublic.MTEnum.TriggerPXILineType.Rising;
                    break;
                case 1:
                    rtn = AC_MiddleTierPublic.MTEnum.TriggerPXILineType.Falling;
                    break;
                case 2:
                    rtn = AC_MiddleTierPublic.MTEnum.TriggerPXILineType.Level;
                    break;
                case 3:
                    rtn = AC_MiddleTierPublic.MTEnum.TriggerPXILineType.Pulse;
                    break;
                case 4:
                    rtn = AC_MiddleTierPublic.MTEnum.TriggerPXILineType.NotExported;
                    break;
                default:
                    retVal = false;
                    break;
            }

            return retVal;
        }

        /** * This Method serves as a type safe convert middletiers c# enum type to c++ enum type
         */
        public static short ConvertMTTriggerModeEnumTypeToShort(AC_MiddleTierPublic.MTEnum.TriggerMode inVal)
        {
            // Trigger mode codes start at 1, not 0. Rising is 1, Falling is 2, and anything else,
            // including Unassigned, becomes 100.
            short retVal = 100; // if not brances of the switch hit then return 100.

            switch (inVal)
            {
                case AC_MiddleTierPublic.MTEnum.TriggerMode.Rising:
                    retVal = 1;
                    break;
                case AC_MiddleTierPublic.MTEnum.TriggerMode.Falling:
                    retVal = 2;
                    break;
                default:
                    break;
            }

            return retVal;
        }

        /**
         * MethodName : GetAppropriateTriggerModeEnum.
         * 
         * This Method serves as a type safe convert c++ enum type to middletiers c# enum type
         */
        public bool GetAppropriateTriggerModeEnum(short inVal, ref AC_MiddleTierPublic.MTEnum.TriggerMode rtn)
        {
            bool retVal = true;
            // The out value is reset to Unassigned first, so a rejected code never leaves the
            // caller's previous mode in place. The caller has to check the return value before
            // using it.
            rtn = AC_MiddleTierPublic.MTEnum.TriggerMode.Unassigned;
            switch (inVal)
            {
                case 1:
                    rtn = AC_MiddleTierPublic.MTEnum.TriggerMode.Rising;
                    break;
                case 2:
                    rtn = AC_MiddleTierPublic.MTEnum.TriggerMode.Falling;
                    break;
                default:
                    retVal = false;
                    break;
            }

            return retVal;
        }
        #endregion
    }
}
