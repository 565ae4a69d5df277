/*
 * Produces calibration objects for a calibration method and, optionally, an error-model type;
 * unmatched methods fall back to CalSOLT, so creation never returns null. When the factory holds a
 * channel access point, each created cal is initialised from it. The recall methods instead
 * rebuild a SOLT-family cal from coefficient tables on that access point: they size it from the
 * table, load the frequency list and copy stored error terms. The typed variant also calls the
 * write methods and registers per-port types. RecallFactoryCal hands eight factory terms to
 * setupRFFactoryCorrection. Recall therefore needs the constructor that supplies an access point.
 */
using System;
using System.Collections.Generic;
using AC_MiddleTierPublic;
using CenterSpace.NMath.Core;
using MTEnum = AC_MiddleTierPublic.MTEnum;


namespace Rendalor.Calibration
{
    /// <summary>
    /// This is a Factory will produce approprite cals based on the enum passed into it.
    /// </summary>
    [Serializable]
    public partial class CalFactory
    {
        // Member level variables.
        /// <summary>
        /// This private property tells whether there is an 
        /// accesspoint in place for this factory to use.
        /// </summary>
        IChannelAccessPoint channelAccessPoint;
        /// <summary>
        /// True only when the access point constructor ran. Both create methods call init on a new
        /// cal only when this is set, so cals from the parameterless factory come back without that
        /// call; the recall methods never check it.
        /// </summary>
        bool bAccessPoint;

        /// <summary>
        /// Normal constructor for this factory
        /// </summary>
        public CalFactory()
        {
            bAccessPoint = false;
        }

        /// <summary>
        /// This constructor allows for the channdelAccessPoint
        /// to be passed into the factory.
        /// </summary>
        /// <param name="channelAccessPoint">The channels accesspoint</param>
        public CalFactory(IChannelAccessPoint channelAccessPoint)
        {
            this.channelAccessPoint = channelAccessPoint;
            bAccessPoint = true;
        }

        #region Create Methods used to create the correct cal.

        /// <summary>
        /// This method will create the correct cal based on the calmethod that
        /// is passed into it.
        /// </summary>
        /// <param name="myCalMethod">The method of cals</param>
        /// <returns>Inherited Cal objects</returns>
        BaseCal createCal(MTEnum.CalMethod myCalMethod)
        {
            BaseCal newCal;
            // Maps each method to a two-port cal class: the three SOLT methods to CalSOLT, both
            // SOLR methods to CalSSLT, SSSM to CalMSSS, TRL to CalMTRL, the four TUG, U2U and
            // UNKNOWN methods to CalLRX, and TOP_SHELF to CalTopShelf. Any other value falls back
            // to CalSOLT, so the result is never null; UNKNOWN is matched explicitly and yields
            // CalLRX, not the fallback.
            switch (myCalMethod)
            {
                case MTEnum.CalMethod.SOLT1:
                case MTEnum.CalMethod.SOLT2:
                case MTEnum.CalMethod.SOLT1OP:
                    newCal = new CalSOLT();
                    break;
                case MTEnum.CalMethod.SOLR1:
                case MTEnum.CalMethod.SOLR2:
                    newCal = new CalSSLT();
                    break;
                case MTEnum.CalMethod.SSSM:
                    newCal = new CalMSSS();
                    break;
                case MTEnum.CalMethod.TRL:
                    newCal = new CalMTRL();
                    break;
                case MTEnum.CalMethod.TUGtoTUG:
                case MTEnum.CalMethod.U2U:
                case MTEnum.CalMethod.TUGtoU2U:
                case MTEnum.CalMethod.UNKNOWN:
                    newCal = new CalLRX();
                    break;
                case MTEnum.CalMethod.TOP_SHELF:
                    newCal = new CalTopShelf();
                    break;
                default:
                    newCal = new CalSOLT();
                    break;
            }
            newCal.calMethod = myCalMethod;
            // This overload never picks a four-port class and always sets the FULL_TWO_PORT error
            // model, whatever the method.
            newCal.ErrorModel = MTEnum.CalType.FULL_TWO_PORT;
            if (bAccessPoint)
            {
                // init runs last, once calMethod and ErrorModel are already set on the new object.
                newCal.init(channelAccessPoint);
            }
            return newCal;
        }

        /// <summary>
        /// This method will create the correct cal based off the calmethod and calType
        /// passed into it.
        /// </summary>
        /// <param name="myCalMethod">The method of cals</param>
        /// <param name="myCalType">The type of calib</param>
        /// <returns>Inherited Cal Coefficient objects</returns>
        BaseCal createCal(MTEnum.CalMethod myCalMethod, MTEnum.CalType myCalType)
        {
            BaseCal newCal;
            // Each method has a four-port class (CalSOLT4, CalSSLT4, CalMSSS4, CalMTRL4, CalLRX4,
            // CalTopShelf4), chosen for FULL_S4P and for a method-specific subset of the S2P
            // types; only FULL_S4P also sets CalPort to S4P. Unlisted types fall to the method's
            // two-port class. For example, TRL with S2P_FULL_BOTH yields CalMTRL, while TOP_SHELF
            // with S2P_FULL_BOTH yields CalTopShelf4.
            switch (myCalMethod)
            {
                case MTEnum.CalMethod.SOLT1:
                case MTEnum.CalMethod.SOLT2:
                case MTEnum.CalMethod.SOLT1OP:
                    // SOLT sends FULL_S4P and all five S2P types (two forward, two reverse, one
                    // forward, one reverse, both) to CalSOLT4.
                    if ((myCalType) == MTEnum.CalType.FULL_S4P)
                    {
                        newCal = new CalSOLT4();
                        newCal.CalPort = MTEnum.CalPort.S4P;
                    }
                    else if ((myCalType) == MTEnum.CalType.S2P_FULL_TWO_FORWARD)
                    {
                        newCal = new CalSOLT4();
                    }
                    else if ((myCalType) == MTEnum.CalType.S2P_FULL_TWO_REVERSE)
                    {
                        newCal = new CalSOLT4();
                    }
                    else if ((myCalType) == MTEnum.CalType.S2P_FULL_ONE_FORWARD)
                    {
                        newCal = new CalSOLT4();
                    }
                    else if ((myCalType) == MTEnum.CalType.S2P_FULL_ONE_REVERSE)
                    {
                        newCal = new CalSOLT4();
                    }
                    else if ((myCalType) == MTEnum.CalType.S2P_FULL_BOTH)
                    {
                        newCal = new CalSOLT4();
                    }
                    else if ((myCalType) == MTEnum.CalType.FULL_BIDIRECTIONAL
                        || (myCalType) == MTEnum.CalType.FORWARD_BIDIRECTIONAL
                        || (myCalType) == MTEnum.CalType.REFLECTION_BIDIRECTIONAL
                        || (myCalType) == MTEnum.CalType.REVERSE_BIDIRECTIONAL)
                    {
                        // The four bidirectional types pick the mixer variant. Only the SOLT and
                        // SOLR methods have one, so for other methods these types fall to the
                        // two-port class.
                        newCal = new CalSOLTMixer();
                    }
                    else
                    {
                        newCal = new CalSOLT();
                    }
                    break;
                case MTEnum.CalMethod.SOLR1:
                case MTEnum.CalMethod.SOLR2:
                    // SOLR mirrors the SOLT branch exactly, with CalSSLT4, CalSSLTMixer and
                    // CalSSLT in place of the SOLT classes.
                    if ((myCalType) == MTEnum.CalType.FULL_S4P)
                    {
                        newCal = new CalSSLT4();
                        newCal.CalPort = MTEnum.CalPort.S4P;
                    }
                    else if ((myCalType) == MTEnum.CalType.S2P_FULL_TWO_FORWARD)
                    {
                        newCal = new CalSSLT4();
                    }
                    else if ((myCalType) == MTEnum.CalType.S2P_FULL_TWO_REVERSE)
                    {
                        newCal = new CalSSLT4();
                    }
                    else if ((myCalType) == MTEnum.CalType.S2P_FULL_ONE_FORWARD)
                    {
                        newCal = new CalSSLT4();
                    }
                    else if ((myCalType) == MTEnum.CalType.S2P_FULL_ONE_REVERSE)
                    {
                        newCal = new CalSSLT4();
                    }
                    else if ((myCalType) == MTEnum.CalType.S2P_FULL_BOTH)
                    {
                        newCal = new CalSSLT4();
                    }
                    else if ((myCalType) == MTEnum.CalType.FULL_BIDIRECTIONAL
                        || (myCalType) == MTEnum.CalType.FORWARD_BIDIRECTIONAL
                        || (myCalType) == MTEnum.CalType.REFLECTION_BIDIRECTIONAL
                        || (myCalType) == MTEnum.CalType.REVERSE_BIDIRECTIONAL)
                    {
                        newCal = new CalSSLTMixer();
                    }
                    else
                    {
                        newCal = new CalSSLT();
                    }
                    break;
                case MTEnum.CalMethod.SSSM:
                    // SSSM takes only FULL_S4P, S2P_FULL_TWO_FORWARD, S2P_FULL_TWO_REVERSE and
                    // S2P_FULL_ONE_FORWARD as four-port types; S2P_FULL_ONE_REVERSE and
                    // S2P_FULL_BOTH reach CalMSSS.
                    if ((myCalType) == MTEnum.CalType.FULL_S4P)
                    {
                        newCal = new CalMSSS4();
                        newCal.CalPort = MTEnum.CalPort.S4P;
                    }
                    else if ((myCalType) == MTEnum.CalType.S2P_FULL_TWO_FORWARD)
                    {
                        newCal = new CalMSSS4();
                    }
                    else if ((myCalType) == MTEnum.CalType.S2P_FULL_TWO_REVERSE)
                    {
                        newCal = new CalMSSS4();
                    }
                    else if ((myCalType) == MTEnum.CalType.S2P_FULL_ONE_FORWARD)
                    {
                        newCal = new CalMSSS4();
                    }
                    else
                    {
                        newCal = new CalMSSS();
                    }
                    break;
                case MTEnum.CalMethod.TRL:
                    // TRL and the LRX group below take only FULL_S4P and the two S2P_FULL_TWO
                    // types as four-port; the one-port and both S2P types get the two-port class.
                    if ((myCalType) == MTEnum.CalType.FULL_S4P)
                    {
                        newCal = new CalMTRL4();
                        newCal.CalPort = MTEnum.CalPort.S4P;
                    }
                    else if ((myCalType) == MTEnum.CalType.S2P_FULL_TWO_FORWARD)
                    {
                        newCal = new CalMTRL4();
                    }
                    else if ((myCalType) == MTEnum.CalType.S2P_FULL_TWO_REVERSE)
                    {
                        newCal = new CalMTRL4();
                    }
                    else
                    {
                        newCal = new CalMTRL();
                    }
                    break;
                case MTEnum.CalMethod.TUGtoTUG:
                case MTEnum.CalMethod.U2U:
                case MTEnum.CalMethod.TUGtoU2U:
                case MTEnum.CalMethod.UNKNOWN:
                    // UNKNOWN is grouped with the three TUG and U2U methods, so it also yields the
                    // LRX classes rather than the default.
                    if ((myCalType) == MTEnum.CalType.FULL_S4P)
                    {
                        newCal = new CalLRX4();
                        newCal.CalPort = MTEnum.CalPort.S4P;
                    }
                    else if ((myCalType) == MTEnum.CalType.S2P_FULL_TWO_FORWARD)
                    {
                        newCal = new CalLRX4();
                    }
                    else if ((myCalType) == MTEnum.CalType.S2P_FULL_TWO_REVERSE)
                    {
                        newCal = new CalLRX4();
                    }
                    else
                    {
                        newCal = new CalLRX();
                    }
                    break;
                case MTEnum.CalMethod.TOP_SHELF:
                    // TOP_SHELF takes all six four-port types, as SOLT does, but has no mixer
                    // variant.
                    if ((myCalType) == MTEnum.CalType.FULL_S4P)
                    {
                        newCal = new CalTopShelf4();
                        newCal.CalPort = MTEnum.CalPort.S4P;
                    }
                    else if ((myCalType) == MTEnum.CalType.S2P_FULL_TWO_FORWARD)
                    {
                        newCal = new CalTopShelf4();
                    }
                    else if ((myCalType) == MTEnum.CalType.S2P_FULL_TWO_REVERSE)
                    {
                        newCal = new CalTopShelf4();
                    }
                    else if ((myCalType) == MTEnum.CalType.S2P_FULL_ONE_FORWARD)
                    {
                        newCal = new CalTopShelf4();
                    }
                    else if ((myCalType) == MTEnum.CalType.S2P_FULL_ONE_REVERSE)
                    {
                        newCal = new CalTopShelf4();
                    }
                    else if ((myCalType) == MTEnum.CalType.S2P_FULL_BOTH)
                    {
                        newCal = new CalTopShelf4();
                    }
                    else
                    {
                        newCal = new CalTopShelf();
                    }
                    break;
                default:
                    // An unlisted method yields CalSOLT whatever the type, yet ErrorModel below
                    // still records that type.
                    newCal = new CalSOLT();
                    break;
            }

            newCal.calMethod = myCalMethod;
            // Unlike the single-argument overload, the caller's type becomes the error model, so a
            // two-port class can carry a four-port type, for example CalMSSS with S2P_FULL_BOTH.
            newCal.ErrorModel = myCalType;

            if (bAccessPoint)
            {
                newCal.init(channelAccessPoint);
            }
            return newCal;
        }

        #endregion Create Methods used to create the correct cal.

        #region OrderCal methods

        /// <summary>
        /// Method used to order a calibartion object
        /// This one is the single parameter overloaded method.
        /// </summary>
        /// <param name="myCalMethod">The method of cals</param>
        /// <returns>Inherited Cal Coefficient object</returns>
        public BaseCal orderCal(MTEnum.CalMethod myCalMethod)
        {
            BaseCal cal;
            // Delegates to the single-argument create method, so the error model is FULL_TWO_PORT
            // and the access point init applies when one is held.
            cal = createCal(myCalMethod);
            return cal;
        }

        /// <summary>
        /// Method used to order a calibartion object
        /// This one is the double parameter overloaded method.
        /// </summary>
        /// <param name="myCalMethod">The method of cals</param>
        /// <param name="myCalType">The type of calib</param>
        /// <returns>Inherited Cal Coefficient object</returns>
        public BaseCal orderCal(MTEnum.CalMethod myCalMethod, MTEnum.CalType myCalType)
        {
            BaseCal cal;
            // Delegates to the two-argument create method; the type both picks the class and
            // becomes the error model.
            cal = createCal(myCalMethod, myCalType);
            return cal;
        }

        /// <summary>
        /// Method used to order a calibartion object
        /// This one is the zero parameter overloaded method, assumes SOLT cal method.
        /// </summary>
        /// <returns>Inherited Cal Coefficient object</returns>
        public BaseCal orderCal()
        {
            // With no arguments, the SOLT1 method goes through the single-argument path, so the
            // result is CalSOLT with the FULL_TWO_PORT error model.
            MTEnum.CalMethod myCalMethod = MTEnum.CalMethod.SOLT1;
            BaseCal cal;
            cal = createCal(myCalMethod);
            return cal;
        }

        /// <summary>
        /// Method used to order a calibartion object
        /// This one is the single parameter overloaded method.
        /// </summary>
        /// <param name="myCalType">The type of calib</param>
        /// <returns>Inherited Cal Coefficient object</returns>
        public BaseCal orderCal(MTEnum.CalType myCalType)
        {
            // When only a type is given, SOLT1 is assumed and the two-argument path chooses the
            // class; for example, FULL_S4P gives CalSOLT4 with CalPort S4P, and
            // REFLECTION_BIDIRECTIONAL gives CalSOLTMixer.
            MTEnum.CalMethod myCalMethod = MTEnum.CalMethod.SOLT1;
            BaseCal cal;
            cal = createCal(myCalMethod, myCalType);
            return cal;
        }

        #endregion OrderCal methods

        #region RecallCal Methods

        /// <summary>
        /// This is used if the calfactory is supplied with a 
        /// RecallCal method.
        /// </summary>
        /// <returns>The newly recalled cal</returns>
        public BaseCal RecallCal()
        {
            // Always rebuilds a two-port CalSOLT from the access point's coefficient table,
            // regardless of method. The access point must be non-null because it is read without a
            // check.
            CalSOLT calSOLT = new CalSOLT();
            calSOLT.ChannelAccessPoint = channelAccessPoint;
            // The error model and the isolation flag come from the channel's current calibrator
            // state, not from any argument.
            calSOLT.ErrorModel = channelAccessPoint.TrCalibrator.CalType;
            // init is given the table's point count and two ports before any frequency or term is
            // loaded into the cal.
            calSOLT.init(channelAccessPoint.RFCalCoefficientsTable.NumPoints, 2);
            calSOLT.IncludeIsolation = channelAccessPoint.TrCalibrator.IncludeIsolation;

            // The frequency list is read directly, so it must be present; the typed overload tests
            // it first and skips loading and writing when it is missing or empty.
            calSOLT.DataIn("FREQ", channelAccessPoint.RFCalCoefficientsTable.FrequencyList.ToArray());

            // Twelve calls pair the names OC1 to OC12 with the six forward terms, then the six
            // reverse terms, in the same order (EDF, ESF, ERF, ELF, ETF, ECF). The typed overload
            // uses the identical pairing, so both must change together.
            calSOLT.copyTermIn("OC1", MTEnum.ErrorTerms.EDF);
            calSOLT.copyTermIn("OC2", MTEnum.ErrorTerms.ESF);
            calSOLT.copyTermIn("OC3", MTEnum.ErrorTerms.ERF);
            calSOLT.copyTermIn("OC4", MTEnum.ErrorTerms.ELF);
            calSOLT.copyTermIn("OC5", MTEnum.ErrorTerms.ETF);
            calSOLT.copyTermIn("OC6", MTEnum.ErrorTerms.ECF);
            calSOLT.copyTermIn("OC7", MTEnum.ErrorTerms.EDR);
            calSOLT.copyTermIn("OC8", MTEnum.ErrorTerms.ESR);
            calSOLT.copyTermIn("OC9", MTEnum.ErrorTerms.ERR);
            calSOLT.copyTermIn("OC10", MTEnum.ErrorTerms.ELR);
            calSOLT.copyTermIn("OC11", MTEnum.ErrorTerms.ETR);
            calSOLT.copyTermIn("OC12", MTEnum.ErrorTerms.ECR);

            return calSOLT;
        }

        /// <summary>
        /// This method, called by the factory with a specified calibration type,
        /// will create a new recalled cal object based off that type, and then
        /// copy in the existing coefficients and write the cal to file based off
        /// that type.
        /// </summary>
        /// <param name="myCalType">The type of calibration</param>
        /// <returns>The newly recalled cal</returns>
        public BaseCal RecallCal(MTEnum.CalType myCalType)
        {
            BaseCal calSOLT;
            // mPorts starts at 2 and becomes 4 for FULL_S4P and the five S2P types, which all
            // build CalSOLT4; every other type builds CalSOLT. Only SOLT classes are recalled
            // here.
            int mPorts = 2;

            if (myCalType == MTEnum.CalType.FULL_S4P)
            {
                calSOLT = new CalSOLT4();
                mPorts = 4;
            }
            else if (myCalType == MTEnum.CalType.S2P_FULL_TWO_FORWARD)
            {
                calSOLT = new CalSOLT4();
                mPorts = 4;
            }
            else if (myCalType == MTEnum.CalType.S2P_FULL_ONE_FORWARD)
            {
                calSOLT = new CalSOLT4();
                mPorts = 4;
            }
            else if (myCalType == MTEnum.CalType.S2P_FULL_TWO_REVERSE)
            {
                calSOLT = new CalSOLT4();
                mPorts = 4;
            }
            else if (myCalType == MTEnum.CalType.S2P_FULL_ONE_REVERSE)
            {
                calSOLT = new CalSOLT4();
                mPorts = 4;
            }
            else if (myCalType == MTEnum.CalType.S2P_FULL_BOTH)
            {
                calSOLT = new CalSOLT4();
                mPorts = 4;
            }
            else
            {
                calSOLT = new CalSOLT();
            }
            calSOLT.ChannelAccessPoint = channelAccessPoint;
            // ErrorModel is taken from the calibrator's CalType, not from myCalType, which only
            // picks the class, the port count and the port-type branch below.
            calSOLT.ErrorModel = channelAccessPoint.TrCalibrator.CalType;
            // init receives the table's point count and the 2 or 4 ports chosen above.
            calSOLT.init(channelAccessPoint.RFCalCoefficientsTable.NumPoints, mPorts);
            calSOLT.IncludeIsolation = channelAccessPoint.TrCalibrator.IncludeIsolation;

            // Set only when the stored frequency list exists and has entries. Without it the terms
            // are still copied, but neither write call runs.
            bool bFreqListPresent = false;
            if (channelAccessPoint.RFCalCoefficientsTable.FrequencyList != null
                && channelAccessPoint.RFCalCoefficientsTable.FrequencyList.Count > 0)
            {
                calSOLT.DataIn("FREQ", channelAccessPoint.RFCalCoefficientsTable.FrequencyList.ToArray());
                bFreqListPresent = true;
            }

            // The twelve two-port terms are copied for both port counts, with the same OC1 to OC12
            // pairing as the parameterless overload.
            calSOLT.copyTermIn("OC1", MTEnum.ErrorTerms.EDF);
            calSOLT.copyTermIn("OC2", MTEnum.ErrorTerms.ESF);
            calSOLT.copyTermIn("OC3", MTEnum.ErrorTerms.ERF);
            calSOLT.copyTermIn("OC4", MTEnum.ErrorTerms.ELF);
            calSOLT.copyTermIn("OC5", MTEnum.ErrorTerms.ETF);
            calSOLT.copyTermIn("OC6", MTEnum.ErrorTerms.ECF);
            calSOLT.copyTermIn("OC7", MTEnum.ErrorTerms.EDR);
            calSOLT.copyTermIn("OC8", MTEnum.ErrorTerms.ESR);
            calSOLT.copyTermIn("OC9", MTEnum.ErrorTerms.ERR);
            calSOLT.copyTermIn("OC10", MTEnum.ErrorTerms.ELR);
            calSOLT.copyTermIn("OC11", MTEnum.ErrorTerms.ETR);
            calSOLT.copyTermIn("OC12", MTEnum.ErrorTerms.ECR);
            if (bFreqListPresent)
            {
                // writeCal2 runs after the twelve two-port terms and before the four-port terms,
                // so it also runs for four-port cals, which later call writeCal4 as well.
                calSOLT.writeCal2();
            }
            // Four-port cals add 28 more terms: OC13 to OC28 take sixteen forward terms (EXF
            // through ELLF_Y), and OC29 to OC40 take twelve reverse terms (EXR through EDLR_X).
            if (mPorts == 4)
            {
                calSOLT.copyTermIn("OC13", MTEnum.ErrorTerms.EXF);
                calSOLT.copyTermIn("OC14", MTEnum.ErrorTerms.EYF);
                calSOLT.copyTermIn("OC15", MTEnum.ErrorTerms.CXYF);
                calSOLT.copyTermIn("OC16", MTEnum.ErrorTerms.CYXF);
                calSOLT.copyTermIn("OC17", MTEnum.ErrorTerms.ESLF);
                calSOLT.copyTermIn("OC18", MTEnum.ErrorTerms.ESLF_X);
                calSOLT.copyTermIn("OC19", MTEnum.ErrorTerms.ESLF_Y);
                calSOLT.copyTermIn("OC20", MTEnum.ErrorTerms.ETLF);
                calSOLT.copyTermIn("OC21", MTEnum.ErrorTerms.ETLF_X);
                calSOLT.copyTermIn("OC22", MTEnum.ErrorTerms.ETLF_Y);
                calSOLT.copyTermIn("OC23", MTEnum.ErrorTerms.EDLF);
                calSOLT.copyTermIn("OC24", MTEnum.ErrorTerms.EDLF_X);
                calSOLT.copyTermIn("OC25", MTEnum.ErrorTerms.EDLF_Y);
                calSOLT.copyTermIn("OC26", MTEnum.ErrorTerms.ELLF);
                calSOLT.copyTermIn("OC27", MTEnum.ErrorTerms.ELLF_X);
                calSOLT.copyTermIn("OC28", MTEnum.ErrorTerms.ELLF_Y);
                calSOLT.copyTermIn("OC29", MTEnum.ErrorTerms.EXR);
                calSOLT.copyTermIn("OC30", MTEnum.ErrorTerms.EYR);
                calSOLT.copyTermIn("OC31", MTEnum.ErrorTerms.CXYR);
                calSOLT.copyTermIn("OC32", MTEnum.ErrorTerms.CYXR);
                calSOLT.copyTermIn("OC33", MTEnum.ErrorTerms.ESLR);
                calSOLT.copyTermIn("OC34", MTEnum.ErrorTerms.ESLR_X);
                calSOLT.copyTermIn("OC35", MTEnum.ErrorTerms.ESLR_Y);
                calSOLT.copyTermIn("OC36", MTEnum.ErrorTerms.ETLR);
                calSOLT.copyTermIn("OC37", MTEnum.ErrorTerms.ETLR_X);
                calSOLT.copyTermIn("OC38", MTEnum.ErrorTerms.ETLR_Y);
                calSOLT.copyTermIn("OC39", MTEnum.ErrorTerms.EDLR);
                calSOLT.copyTermIn("OC40", MTEnum.ErrorTerms.EDLR_X);
                if (bFreqListPresent)
                {
                    // writeCal4 runs only after all forty terms are in, and only when a frequency
                    // list is present.
                    calSOLT.writeCal4();
                }
                Dictionary<MTEnum.CalPort, MTEnum.CalType> ix = new Dictionary<MTEnum.CalPort, MTEnum.CalType>(6);
                // The cast requires CalLists to be a Dictionary of CalPort to CalType; otherwise
                // an InvalidCastException is thrown.
                ix = (Dictionary<MTEnum.CalPort, MTEnum.CalType>)channelAccessPoint.TrCalibrator.ExistingCal.CalLists;
                // The keys are copied into a list so the loops below can walk them by index.
                List<MTEnum.CalPort> portKeys = new List<MTEnum.CalPort>(ix.Keys); //All cal ports
                // The one-port types give every stored port a fixed one-port-and-isolation type,
                // while the two-port and both types reuse each port's stored type; FULL_S4P adds
                // no port types.
                if (myCalType == MTEnum.CalType.S2P_FULL_ONE_FORWARD)
                {
                    // Every stored port is registered as ONE_PORT_AND_ISOLATION_FORWARD, whatever
                    // type it had; for example, three stored ports give three addPortType calls
                    // with that same type.
                    for (int i = 0; i < portKeys.Count; i++)
                    {
                        calSOLT.addPortType(portKeys[i], MTEnum.CalType.ONE_PORT_AND_ISOLATION_FORWARD);
                    }
                }
                else if (myCalType == MTEnum.CalType.S2P_FULL_TWO_REVERSE
                    || myCalType == MTEnum.CalType.S2P_FULL_TWO_FORWARD)
                {
                    for (int i = 0; i < portKeys.Count; i++)
                    {
                        // The port's type is read back from CalLists, the same map held in ix, so
                        // each port keeps exactly the type stored for it.
                        calSOLT.addPortType(portKeys[i], channelAccessPoint.TrCalibrator.ExistingCal.CalLists[portKeys[i]]); //Matching cal type
                    }
                }
                else if (myCalType == MTEnum.CalType.S2P_FULL_ONE_REVERSE)
                {
                    for (int i = 0; i < portKeys.Count; i++)
                    {
                        // Mirrors the forward one-port case, with ONE_PORT_AND_ISOLATION_REVERSE
                        // for every port.
                        calSOLT.addPortType(portKeys[i], MTEnum.CalType.ONE_PORT_AND_ISOLATION_REVERSE);
                    }
                }
                else if (myCalType == MTEnum.CalType.S2P_FULL_BOTH)
                {
                    for (int i = 0; i < portKeys.Count; i++)
                    {
                        calSOLT.addPortType(portKeys[i], channelAccessPoint.TrCalibrator.ExistingCal.CalLists[portKeys[i]]); //Matching cal type
                    }
                }
            }
            return calSOLT;
        }

        /// <summary>
        /// Method used as a factory method to create a recalled factory cal as opposed
        /// to the RecallCal, which recalls a user-calibrated cal.
        /// </summary>
        /// <returns>Newly recalled factory cal object</returns>
        public BaseCal RecallFactoryCal()
        {
            // Builds a two-port CalSOLT from the factory coefficient table rather than the user
            // table. Unlike RecallCal, it sets no error model or isolation flag and copies no
            // terms by name; it passes lists to setupRFFactoryCorrection instead.
            CalSOLT calSOLT = new CalSOLT();
            calSOLT.ChannelAccessPoint = channelAccessPoint;
            calSOLT.init(channelAccessPoint.FactoryRFCalCoefficientsTable.NumPoints, 2);
            calSOLT.DataIn("FREQ", channelAccessPoint.FactoryRFCalCoefficientsTable.FrequencyList.ToArray());
            List<FloatComplex> erf = new List<FloatComplex>();
            // Each list takes the first NPoints values of one stored term, so every term's
            // DataValue must hold at least NPoints entries. Eight terms are gathered; ETF, ETR,
            // ECF and ECR are not used.
            for (int i = 0; i < calSOLT.NPoints; i++)
            {
                erf.Add(calSOLT.ChannelAccessPoint.FactoryRFCalCoefficientsTable[MTEnum.ErrorTerms.ERF].DataValue[i]);
            }
            List<FloatComplex> err = new List<FloatComplex>();
            for (int i = 0; i < calSOLT.NPoints; i++)
            {
                err.Add(calSOLT.ChannelAccessPoint.FactoryRFCalCoefficientsTable[MTEnum.ErrorTerms.ERR].DataValue[i]);
            }
            List<FloatComplex> elr = new List<FloatComplex>();
            for (int i = 0; i < calSOLT.NPoints; i++)
            {
                elr.Add(calSOLT.ChannelAccessPoint.FactoryRFCalCoefficientsTable[MTEnum.ErrorTerms.ELR].DataValue[i]);
            }
            List<FloatComplex> elf = new List<FloatComplex>();
            for (int i = 0; i < calSOLT.NPoints; i++)
            {
                elf.Add(calSOLT.ChannelAccessPoint.FactoryRFCalCoefficientsTable[MTEnum.ErrorTerms.ELF].DataValue[i]);
            }
            List<FloatComplex> edf = new List<FloatComplex>();
            for (int i = 0; i < calSOLT.NPoints; i++)
            {
                edf.Add(calSOLT.ChannelAccessPoint.FactoryRFCalCoefficientsTable[MTEnum.ErrorTerms.EDF].DataValue[i]);
            }
            List<FloatComplex> edr = new List<FloatComplex>();
            for (int i = 0; i < calSOLT.NPoints; i++)
            {
                edr.Add(calSOLT.ChannelAccessPoint.FactoryRFCalCoefficientsTable[MTEnum.ErrorTerms.EDR].DataValue[i]);
            }
            List<FloatComplex> esf = new List<FloatComplex>();
            for (int i = 0; i < calSOLT.NPoints; i++)
            {
                esf.Add(calSOLT.ChannelAccessPoint.FactoryRFCalCoefficientsTable[MTEnum.ErrorTerms.ESF].DataValue[i]);
            }
            List<FloatComplex> esr = new List<FloatComplex>();
            for (int i = 0; i < calSOLT.NPoints; i++)
            {
                esr.Add(calSOLT.ChannelAccessPoint.FactoryRFCalCoefficientsTable[MTEnum.ErrorTerms.ESR].DataValue[i]);
            }
            // The lists are passed in the order erf, elr, elf, err, edf, edr, esf, esr, not the
            // order in which they were gathered, so any change must follow the parameter order of
            // setupRFFactoryCorrection.
            calSOLT.setupRFFactoryCorrection(channelAccessPoint.FactoryRFCalCoefficientsTable.FrequencyList, erf, elr, elf, err, edf, edr, esf, esr);

            return calSOLT;
        }

        #endregion RecallCal Methods
    }
}
