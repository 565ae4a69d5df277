using System;

using System.IO.Ports;

using AC_MiddleTierPublic;

namespace AC_BridgeLayer
{
    //-------------------------------------------------------------------------------------------------
    // MultiSrc setup commands
    //-------------------------------------------------------------------------------------------------
    class MultipleSourceSetup
    {
        /// <summary>
        /// Single shared instance for the process; Instance() creates it lazily on first call with
        /// no locking, so two threads calling at once can each construct one.
        /// </summary>
        private static MultipleSourceSetup instance;

        /// <summary>
        /// Returns the shared MultipleSourceSetup, creating it the first time it is asked for.
        /// </summary>
        public static MultipleSourceSetup Instance() 
        {
            if ( instance == null )
                instance = new MultipleSourceSetup();
            return instance;
        }
        
        //-----------------------------------------------------------
        // returns the error code if there is an error
        private uint AddMultipleSourceSetupBand( IBridgeClass bridge,
                                                    ISessionObj  sessionObject,
                                                    uint sessionId,
                                                    short bandNumber,
                                                    short srcReceiver,
                                                    double startFrequency,
                                                    double stopFrequency, 
                                                    bool cwMode,
                                                    int multiplier,	
                                                    int divisor,
                                                    double offsetFrequency )
        {
            uint apiErrCode = 0;
            NIVNAProduct validSerialNo = NIVNAProduct.Unassigned;
            
            try
            {
                // Check for valid session
                apiErrCode = bridge.ValidateSession( sessionId, out validSerialNo );

                // An Unassigned product means the id matched no session, and this check runs
                // before the error code because ValidateSession may leave it as NoError in that
                // case.
                if ( (int)validSerialNo == (int)NIVNAProduct.Unassigned )
                    return ErrorCode.InvalidSessionId;
                
                // Return if bad session
                if ( apiErrCode != ErrorCode.NoError )
                    return apiErrCode;
                
                // Adding a band with parameters is not supported
                apiErrCode = ErrorCode.FunctionNotSupported;
            }
            catch( Exception e )
            {
                // If no exception handling is available in this block, just rethrow the same exception up
                // to a higher level exception handler in the calling class
                throw;
            }

            return apiErrCode;
        }
        //-----------------------------------------------------------
        // returns the error code if there is an error
        public uint ConfigureMultipleSourceSrcReceiver( IBridgeClass bridge,
                                                    ISessionObj  sessionObject,
                                                    uint sessionId,
                                                    short bandNumber,
                                                    short srcReceiver,
                                                    bool cwMode,
                                                    double  multiplier,
                                                    int divisor,
                                                    double offsetFrequency )
        {
            uint apiErrCode = 0;
            NIVNAProduct validSerialNo = NIVNAProduct.Unassigned;
            MTEnum.MSEqnSrc thisEnumSrc = MTEnum.MSEqnSrc.Src1;
            MTEnum.SrcEnum thisEnumSrcNum = MTEnum.SrcEnum.Src1;
            string bandErrorMessage=string.Empty;
            double startFreq = 0;
            double stopFreq = 0;
            
            // The caller's bandNumber is overwritten here, so the equation is always written to
            // band 0 whatever band was requested.
            bandNumber = 0;

            try
            {
                // Check for valid session
                apiErrCode = bridge.ValidateSession( sessionId, out validSerialNo );

                if ( (int)validSerialNo == (int)NIVNAProduct.Unassigned )
                    return ErrorCode.InvalidSessionId;
                
                // Get an empty band structure and load it with
                //  the passed in parameters
                if( apiErrCode == ErrorCode.NoError )
                {
                    // ValidateSource limits srcReceiver to 1..3 without the external ports test
                    // set and 1..6 with it; out-of-range values are reported as InvalidSessionId
                    // rather than a parameter error.
                    if( ValidateSource( sessionObject, srcReceiver ) == ErrorCode.NoError )
                    {
                        // Maps the 1-based source/receiver number onto the equation-source and
                        // source-number pair used to index MSEquations; for example 3 becomes
                        // (Src2, Src1).
                        if( ConvertSrcReceiverTypeNumberToEnum( srcReceiver, ref thisEnumSrc, ref thisEnumSrcNum ) == true )
                        {
                            // The equation is built on a blank band, so only the four fields set
                            // below come from the caller and everything else keeps the blank
                            // band's values.
                            IMultipleSrcBand thisBand = sessionObject.TRApp.MultipleSource.GetBlankBand();
                            thisBand.MSEquations[thisEnumSrc][thisEnumSrcNum].CwFlag = cwMode;
                            thisBand.MSEquations[thisEnumSrc][thisEnumSrcNum].Multiplier = multiplier;
                            thisBand.MSEquations[thisEnumSrc][thisEnumSrcNum].Divisor = divisor;
                            thisBand.MSEquations[thisEnumSrc][thisEnumSrcNum].Offset = offsetFrequency;
                            // The band takes its frequency range from the current linear sweep
                            // start and stop, not from any caller value, because this command has
                            // no frequency parameters.
                            startFreq = sessionObject.TRApp.LinearFrequencySweep.Frequency.StartFreq;
                            stopFreq = sessionObject.TRApp.LinearFrequencySweep.Frequency.StopFreq;

                            // Validate
                            if( sessionObject.TRApp.MultipleSource.ValidateSrc( startFreq, stopFreq, thisBand.MSEquations[thisEnumSrc][thisEnumSrcNum], thisEnumSrc, ref bandErrorMessage ) == false )
                            {
                                apiErrCode = ErrorCode.InvalidMultiSrcSetupParameters;
                            }
                            else
                            {
                                // A non-empty message with a true result still yields
                                // InvalidMultiSrcSetupParameters, yet the band is written below
                                // anyway, so the caller can get an error code even though the band
                                // changed.
                                if( bandErrorMessage != string.Empty )
                                {
                                    apiErrCode = ErrorCode.InvalidMultiSrcSetupParameters;
                                }

                                // Set the band
                                sessionObject.TRApp.MultipleSource[bandNumber].SetBandSrcReceiver( startFreq, stopFreq, thisEnumSrc, thisEnumSrcNum, thisBand.MSEquations[thisEnumSrc][thisEnumSrcNum] );
                            }
                        }
                        else
                            apiErrCode = ErrorCode.InvalidSessionId;
                    }
                    else
                        apiErrCode = ErrorCode.InvalidSessionId;
                }
            }
            catch( Exception e )
            {
                // If no exception handling is available in this block, just rethrow the same exception up
                // to a higher level exception handler in the calling class
                throw;
            }

            return apiErrCode;

		}
        //-----------------------------------------------------------
        // returns the error code if there is an error
        private uint AddMultipleSourceSetupDefaultBand( IBridgeClass bridge, ISessionObj  sessionObject, uint sessionId )
        {
            uint apiErrCode = 0;
            NIVNAProduct validSerialNo = NIVNAProduct.Unassigned;
            
            try
            {
                // Check for valid session
                apiErrCode = bridge.ValidateSession( sessionId, out validSerialNo );

                if ((int)validSerialNo == (int)NIVNAProduct.Unassigned)
                    return ( ErrorCode.InvalidSessionId );
                
                // Return if bad session
                if ( apiErrCode != ErrorCode.NoError )
                    return apiErrCode;

                // add a band
                if( apiErrCode == ErrorCode.NoError )
                    sessionObject.TRApp.MultipleSource.AddBand();                

            }
            catch( Exception e )
            {
                // If no exception handling is available in this block, just rethrow the same exception up
                // to a higher level exception handler in the calling class
                throw;
            }

            return apiErrCode;
        }

        //-----------------------------------------------------------
        // returns the error code if there is an error
        private uint DeleteMultipleSourceSetupBand( IBridgeClass bridge, ISessionObj  sessionObject, uint sessionId )
        {
            uint apiErrCode = 0;
            NIVNAProduct validSerialNo = NIVNAProduct.Unassigned;
            
            try
            {
                // Check for valid session
                apiErrCode = bridge.ValidateSession( sessionId, out validSerialNo );

                if ((int)validSerialNo == (int)NIVNAProduct.Unassigned)
                    return ( ErrorCode.InvalidSessionId );
                
                // Return if bad session
                if ( apiErrCode != ErrorCode.NoError )
                    return apiErrCode;

                // delete a band
                if( apiErrCode == ErrorCode.NoError )
                    sessionObject.TRApp.MultipleSource.DeleteBand();                

            }
            catch( Exception e )
            {
                // If no exception handling is available in this block, just rethrow the same exception up
                // to a higher level exception handler in the calling class
                throw;
            }

            return apiErrCode;
        }

        //-----------------------------------------------------------
        // returns the error code if there is an error
        private uint ClearAllMultipleSourceSetupBands( IBridgeClass bridge, ISessionObj  sessionObject, uint sessionId )
        {
            uint apiErrCode = 0;
            NIVNAProduct validSerialNo = NIVNAProduct.Unassigned;
            
            try
            {
                // Check for valid session
                apiErrCode = bridge.ValidateSession( sessionId, out validSerialNo );

                if ((int)validSerialNo == (int)NIVNAProduct.Unassigned)
                    return ( ErrorCode.InvalidSessionId );
                
                // Return if bad session
                if ( apiErrCode != ErrorCode.NoError )
                    return apiErrCode;

                // Clear all bands
                if( apiErrCode == ErrorCode.NoError )
                    sessionObject.TRApp.MultipleSource.ClearAllBands();                

            }
            catch( Exception e )
            {
                // If no exception handling is available in this block, just rethrow the same exception up
                // to a higher level exception handler in the calling class
                throw;
            }

            return apiErrCode;
        }

        //-----------------------------------------------------------
        // returns the error code if there is an error
        public uint CommitChangestotheMultipleSourceSetup( IBridgeClass bridge, ISessionObj  sessionObject, uint sessionId )
        {
            uint apiErrCode = 0;
            NIVNAProduct validSerialNo = NIVNAProduct.Unassigned;
            
            try
            {
                // Check for valid session
                apiErrCode = bridge.ValidateSession( sessionId, out validSerialNo );

                if ((int)validSerialNo == (int)NIVNAProduct.Unassigned)
                    return ( ErrorCode.InvalidSessionId );
                
                // Return if bad session
                if ( apiErrCode != ErrorCode.NoError )
                    return apiErrCode;

                // Finish editing bands
                if( apiErrCode == ErrorCode.NoError )
                    sessionObject.TRApp.MultipleSource.DoneEditing();                

            }
            catch( Exception e )
            {
                // If no exception handling is available in this block, just rethrow the same exception up
                // to a higher level exception handler in the calling class
                throw;
            }

            return apiErrCode;
        }

        //-----------------------------------------------------------
        // returns the error code if there is an error
        public uint SetMultipleSourceInternalSourceState( IBridgeClass bridge, ISessionObj  sessionObject, uint sessionId, short src, short activeInactive )
        {
            uint apiErrCode = 0;
            NIVNAProduct validSerialNo = NIVNAProduct.Unassigned;
            MTEnum.MSEqnSrc thisEnumSrc = MTEnum.MSEqnSrc.Src1;
            // Starts at Src4, so if the mapping does not run, the control index is Src4.
            MTEnum.SrcEnum thisEnumSrcNum = MTEnum.SrcEnum.Src4;
            
            try
            {
                // Check for valid session
                apiErrCode = bridge.ValidateSession( sessionId, out validSerialNo );

                if ( (int)validSerialNo == (int)NIVNAProduct.Unassigned )
                    return ErrorCode.InvalidSessionId;
                
                // Return if bad session
                if ( apiErrCode != ErrorCode.NoError )
                    return apiErrCode;
                
                // Set this internal source
                if( apiErrCode == ErrorCode.NoError )
                {
                    if( ValidateSource( sessionObject, src ) == ErrorCode.NoError )
                    {
                        // If the number cannot be mapped, nothing is set and NoError is still
                        // returned; ValidateSource above normally rules this out for numbers 1..6.
                        if( ConvertSrcReceiverTypeNumberToEnum( src, ref thisEnumSrc, ref thisEnumSrcNum ) == true )
                        {
                            // Auto takes precedence: IsActive is left unchanged when auto is
                            // chosen, so a later switch out of auto brings back the last explicit
                            // on/off state.
                            if( (short)NIVNAMultiSourceState.NIVNAMultiSourceStateAuto == activeInactive )
                            {
                                sessionObject.ActiveChannel.InternalSrcControl[(MTEnum.IntSrcEnum)(ConvertSrcReceiverTypeEnumToNumber(thisEnumSrcNum) - 1)].IsAuto = true;                        
                            }
                            else
                            {
                                sessionObject.ActiveChannel.InternalSrcControl[(MTEnum.IntSrcEnum)(ConvertSrcReceiverTypeEnumToNumber(thisEnumSrcNum) - 1)].IsAuto = false; 
                                // Any value other than Auto and On, including out-of-range
                                // numbers, turns the source off.
                                sessionObject.ActiveChannel.InternalSrcControl[(MTEnum.IntSrcEnum)(ConvertSrcReceiverTypeEnumToNumber(thisEnumSrcNum) - 1)].IsActive = ( activeInactive == (short)NIVNAMultiSourceState.NIVNAMultiSourceStateOn ? true : false );
                            }
                        }
                    }
                    else
                        return ErrorCode.InvalidSessionId;
                }
            }
            catch( Exception e )
            {
                // If no exception handling is available in this block, just rethrow the same exception up
                // to a higher level exception handler in the calling class
                throw;
            }

            return apiErrCode;
        }

        //-----------------------------------------------------------
        // returns the error code if there is an error
        public uint GetMultipleSourceInternalSourceState( IBridgeClass bridge, ISessionObj  sessionObject, uint sessionId, short src, ref short activeInactive )
        {
            uint apiErrCode = 0;

            NIVNAProduct validSerialNo = NIVNAProduct.Unassigned;
            bool isActive = false; 
            MTEnum.MSEqnSrc thisEnumSrc = MTEnum.MSEqnSrc.Src1;
            // The converter only writes thisEnumSrcNum when it succeeds, so an unmapped number
            // leaves activeInactive unchanged and still returns NoError.
            MTEnum.SrcEnum thisEnumSrcNum = MTEnum.SrcEnum.Src4;
            
            try
            {
                // Check for valid session
                apiErrCode = bridge.ValidateSession( sessionId, out validSerialNo );

                if ( (int)validSerialNo == (int)NIVNAProduct.Unassigned )
                    return ErrorCode.InvalidSessionId;
                
                // Return if bad session
                if ( apiErrCode != ErrorCode.NoError )
                    return apiErrCode;
                
                // Get source activity
                if( apiErrCode == ErrorCode.NoError )
                {
                    if( ValidateSource( sessionObject, src ) == ErrorCode.NoError )
                    {
                        if( ConvertSrcReceiverTypeNumberToEnum( src, ref thisEnumSrc, ref thisEnumSrcNum ) == true )
                        {
                            // Auto is checked first because an auto source can still hold a stale
                            // IsActive value that should not be reported.
                            if( sessionObject.ActiveChannel.InternalSrcControl[(MTEnum.IntSrcEnum)(ConvertSrcReceiverTypeEnumToNumber(thisEnumSrcNum) - 1)].IsAuto == true )
                            {
                                activeInactive = (short)NIVNAMultiSourceState.NIVNAMultiSourceStateAuto;
                            }
                            else
                            {
                                isActive = sessionObject.ActiveChannel.InternalSrcControl[(MTEnum.IntSrcEnum)(ConvertSrcReceiverTypeEnumToNumber(thisEnumSrcNum) - 1)].IsActive;
                                // Non-auto states are reported with the SetupAnswer
                                // Active/Inactive values, not the State On/Off values used by the
                                // setter, so a caller comparing against the setter's constants
                                // must map between the two sets.
                                activeInactive = (short)( isActive == true ? NIVNAMultiSourceSetupAnswer.NIVNAMultiSourceSetupAnswerActive : NIVNAMultiSourceSetupAnswer.NIVNAMultiSourceSetupAnswerInactive);                   
                            }
                        }
                    }
                    else
                        return ErrorCode.InvalidSessionId;
                }
            }
            catch( Exception e )
            {
                // If no exception handling is available in this block, just rethrow the same exception up
                // to a higher level exception handler in the calling class
                throw;
            }

            return apiErrCode;
        }
        
        //-----------------------------------------------------------
        // returns the error code if there is an error
        private uint SetMultipleSourceInternalSourceOneState( IBridgeClass bridge, ISessionObj  sessionObject, uint sessionId, short activeInactive )
        {
            uint apiErrCode = 0;
            NIVNAProduct validSerialNo = NIVNAProduct.Unassigned;
            
            try
            {
                // Check for valid session
                apiErrCode = bridge.ValidateSession( sessionId, out validSerialNo );

                if ( (int)validSerialNo == (int)NIVNAProduct.Unassigned )
                    return ErrorCode.InvalidSessionId;
                
                // Return if bad session
                if ( apiErrCode != ErrorCode.NoError )
                    return apiErrCode;
                
                // Set this internal source
                if( apiErrCode == ErrorCode.NoError )
                {
                    // Same rule as the indexed setter, but fixed to the Lo internal source
                    // control.
                    if( (short)NIVNAMultiSourceState.NIVNAMultiSourceStateAuto == activeInactive )
                    {
                        sessionObject.ActiveChannel.InternalSrcControl[MTEnum.IntSrcEnum.Lo].IsAuto = true;                        
                    }
                    else
                    {
                        sessionObject.ActiveChannel.InternalSrcControl[MTEnum.IntSrcEnum.Lo].IsAuto = false; 
                        // Any non-Auto value other than On means off.
                        sessionObject.ActiveChannel.InternalSrcControl[MTEnum.IntSrcEnum.Lo].IsActive = ( activeInactive == (short)NIVNAMultiSourceState.NIVNAMultiSourceStateOn ? true : false );
                    }
                }
            }
            catch( Exception e )
            {
                // If no exception handling is available in this block, just rethrow the same exception up
                // to a higher level exception handler in the calling class
                throw;
            }

            return apiErrCode;
        }

        //-----------------------------------------------------------
        // returns the error code if there is an error
        private uint GetMultipleSourceInternalSourceOneState( IBridgeClass bridge, ISessionObj  sessionObject, uint sessionId, ref short activeInactive )
        {
            uint apiErrCode = 0;
            NIVNAProduct validSerialNo = NIVNAProduct.Unassigned;
            bool isActive = false; 
            
            try
            {
                // Check for valid session
                apiErrCode = bridge.ValidateSession( sessionId, out validSerialNo );

                if ( (int)validSerialNo == (int)NIVNAProduct.Unassigned )
                    return ErrorCode.InvalidSessionId;
                
                // Return if bad session
                if ( apiErrCode != ErrorCode.NoError )
                    return apiErrCode;
                
                // Get source activity
                if( apiErrCode == ErrorCode.NoError )
                {
                    // Auto is reported before IsActive so that a stale on/off flag is hidden while
                    // the source is automatic.
                    if( sessionObject.ActiveChannel.InternalSrcControl[MTEnum.IntSrcEnum.Lo].IsAuto == true )
                    { 
                        activeInactive = (short)NIVNAMultiSourceState.NIVNAMultiSourceStateAuto;
                    }
                    else
                    {
                        isActive = sessionObject.ActiveChannel.InternalSrcControl[MTEnum.IntSrcEnum.Lo].IsActive;
                        activeInactive = (short)( isActive == true ? NIVNAMultiSourceSetupAnswer.NIVNAMultiSourceSetupAnswerActive : NIVNAMultiSourceSetupAnswer.NIVNAMultiSourceSetupAnswerInactive );                   
                    }
                }
            }
            catch( Exception e )
            {
                // If no exception handling is available in this block, just rethrow the same exception up
                // to a higher level exception handler in the calling class
                throw;
            }

            return apiErrCode;
        }

        //-----------------------------------------------------------
        // returns the error code if there is an error
        private uint SetMultipleSourceInternalSourceTwoState( IBridgeClass bridge, ISessionObj  sessionObject, uint sessionId, short activeInactive )
        {
            uint apiErrCode = 0;
            NIVNAProduct validSerialNo = NIVNAProduct.Unassigned;
            
            try
            {
                // Check for valid session
                apiErrCode = bridge.ValidateSession( sessionId, out validSerialNo );

                if ( (int)validSerialNo == (int)NIVNAProduct.Unassigned )
                    return ErrorCode.InvalidSessionId;
                
                // Return if bad session
                if ( apiErrCode != ErrorCode.NoError )
                    return apiErrCode;
                
                // Set this internal source
                if( apiErrCode == ErrorCode.NoError )
                {
                    // Same rule as the Lo setter, applied to the Turns internal source control.
                    if( (short)NIVNAMultiSourceState.NIVNAMultiSourceStateAuto == activeInactive )
                    {
                        sessionObject.ActiveChannel.InternalSrcControl[MTEnum.IntSrcEnum.Turns].IsAuto = true;                        
                    }
                    else
                    {
                        sessionObject.ActiveChannel.InternalSrcControl[MTEnum.IntSrcEnum.Turns].IsAuto = false; 
                        sessionObject.ActiveChannel.InternalSrcControl[MTEnum.IntSrcEnum.Turns].IsActive = ( activeInactive == (short)NIVNAMultiSourceState.NIVNAMultiSourceStateOn ? true : false );
                    }
                }
            }
            catch( Exception e )
            {
                // If no exception handling is available in this block, just rethrow the same exception up
                // to a higher level exception handler in the calling class
                throw;
            }

            return apiErrCode;
        }

        //-----------------------------------------------------------
        // returns the error code if there is an error
        private uint GetMultipleSourceInternalSourceTwoState( IBridgeClass bridge, ISessionObj  sessionObject, uint sessionId, ref short activeInactive )
        {
            uint apiErrCode = 0;
            NIVNAProduct validSerialNo = NIVNAProduct.Unassigned;
            bool isActive = false; 
            
            try
            {
                // Check for valid session
                apiErrCode = bridge.ValidateSession( sessionId, out validSerialNo );

                if ( (int)validSerialNo == (int)NIVNAProduct.Unassigned )
                    return ErrorCode.InvalidSessionId;
                
                // Return if bad session
                if ( apiErrCode != ErrorCode.NoError )
                    return apiErrCode;
                
                // Get source activity
                if( apiErrCode == ErrorCode.NoError )
                {
                    // Reads the Turns control with the same auto-first rule and answer values as
                    // the Lo getter.
                    if( sessionObject.ActiveChannel.InternalSrcControl[MTEnum.IntSrcEnum.Turns].IsAuto == true )
                    { 
                        activeInactive = (short)NIVNAMultiSourceState.NIVNAMultiSourceStateAuto;
                    }
                    else
                    {
                        isActive = sessionObject.ActiveChannel.InternalSrcControl[MTEnum.IntSrcEnum.Turns].IsActive;
                        activeInactive = (short)( isActive == true ? NIVNAMultiSourceSetupAnswer.NIVNAMultiSourceSetupAnswerActive : NIVNAMultiSourceSetupAnswer.NIVNAMultiSourceSetupAnswerInactive );                   
                    }
                }
            }
            catch( Exception e )
            {
                // If no exception handling is available in this block, just rethrow the same exception up
                // to a higher level exception handler in the calling class
                throw;
            }

            return apiErrCode;
        }

        //-----------------------------------------------------------
        // returns the error code if there is an error
        public uint SetMultipleSourcePhaseInversion( IBridgeClass bridge, ISessionObj  sessionObject, uint sessionId, bool phaseInvert )
        {
            uint apiErrCode = 0;
            NIVNAProduct validSerialNo = NIVNAProduct.Unassigned;
            
            try
            {
                // Check for valid session
                apiErrCode = bridge.ValidateSession( sessionId, out validSerialNo );

                if ( (int)validSerialNo == (int)NIVNAProduct.Unassigned )
                    return ErrorCode.InvalidSessionId;
                
                // Return if bad session
                if ( apiErrCode != ErrorCode.NoError )
                    return apiErrCode;
                
                // Set phase invert
                if( apiErrCode == ErrorCode.NoError )
                    sessionObject.TRApp.MultipleSource.InvertPhase = phaseInvert;
            }
            catch( Exception e )
            {
                // If no exception handling is available in this block, just rethrow the same exception up
                // to a higher level exception handler in the calling class
                throw;
            }

            return apiErrCode;
        }

        //-----------------------------------------------------------
        // returns the error code if there is an error
        public uint GetMultipleSourcePhaseInversion( IBridgeClass bridge, ISessionObj  sessionObject, uint sessionId, ref bool phaseInvert )
        {
            uint apiErrCode = 0;
            NIVNAProduct validSerialNo = NIVNAProduct.Unassigned;
            
            try
            {
                // Check for valid session
                apiErrCode = bridge.ValidateSession( sessionId, out validSerialNo );

                if ( (int)validSerialNo == (int)NIVNAProduct.Unassigned )
                    return ErrorCode.InvalidSessionId;
                
                // Return if bad session
                if ( apiErrCode != ErrorCode.NoError )
                    return apiErrCode;
                
                // Get phase invert
                if( apiErrCode == ErrorCode.NoError )
                    phaseInvert = sessionObject.TRApp.MultipleSource.InvertPhase;;
            }
            catch( Exception e )
            {
                // If no exception handling is available in this block, just rethrow the same exception up
                // to a higher level exception handler in the calling class
                throw;
            }

            return apiErrCode;
        }

        //-----------------------------------------------------------
        // returns the error code if there is an error
        public uint SetMultipleSourceMeasurement( IBridgeClass bridge, ISessionObj  sessionObject, uint sessionId, bool msmOn )
        {
            uint apiErrCode = 0;
            NIVNAProduct validSerialNo = NIVNAProduct.Unassigned;
            
            try
            {
                // Check for valid session
                apiErrCode = bridge.ValidateSession( sessionId, out validSerialNo );

                if ( (int)validSerialNo == (int)NIVNAProduct.Unassigned )
                    return ErrorCode.InvalidSessionId;
                
                // Return if bad session
                if ( apiErrCode != ErrorCode.NoError )
                    return apiErrCode;
                
                // Set measuremet on/off state
                if( apiErrCode == ErrorCode.NoError )
                    sessionObject.TRApp.AppConfigType = (msmOn == true ? MTEnum.AppConfigType.MultipleSource : MTEnum.AppConfigType.Stepped ) ;
            }
            catch( Exception e )
            {
                // If no exception handling is available in this block, just rethrow the same exception up
                // to a higher level exception handler in the calling class
                throw;
            }

            return apiErrCode;
        }

        //-----------------------------------------------------------
        // returns the error code if there is an error
        public uint GetMultipleSourceMeasurement( IBridgeClass bridge, ISessionObj  sessionObject, uint sessionId, ref bool msmOn )
        {
            uint apiErrCode = 0;
            NIVNAProduct validSerialNo = NIVNAProduct.Unassigned;
            
            try
            {
                // Check for valid session
                apiErrCode = bridge.ValidateSession( sessionId, out validSerialNo );

                if ( (int)validSerialNo == (int)NIVNAProduct.Unassigned )
                    return ErrorCode.InvalidSessionId;
                
                // Return if bad session
                if ( apiErrCode != ErrorCode.NoError )
                    return apiErrCode;
                
                // Get measuremet on/off state
                if( apiErrCode == ErrorCode.NoError )
                    msmOn = ( sessionObject.TRApp.AppConfigType == MTEnum.AppConfigType.MultipleSource ? true : false );;
            }
            catch( Exception e )
            {
                // If no exception handling is available in this block, just rethrow the same exception up
                // to a higher level exception handler in the calling class
                throw;
            }

            return apiErrCode;
        }

        //-----------------------------------------------------------
        // returns the error code if there is an error
        public uint GetMultipleSourceSetupBandParameters( IBridgeClass bridge, ISessionObj  sessionObject, uint sessionId, short bandNumber, short srcReceiver,
                                                            ref double startFrequency,
                                                            ref double stopFrequency, 
                                                            ref bool cwMode,
                                                            ref double  multiplier,
                                                            ref int divisor,
                                                            ref double offsetFrequency )
        {
            uint apiErrCode = 0;
            NIVNAProduct validSerialNo = NIVNAProduct.Unassigned;
            MTEnum.MSEqnSrc thisEnumSrc = MTEnum.MSEqnSrc.Src1;
            MTEnum.SrcEnum thisEnumSrcNum = MTEnum.SrcEnum.Src1;

            // bandNumber is forced to 0, so values always come from the first band whatever the
            // caller asked for.
            bandNumber = 0;
            try
            {
                // Check for valid session
                apiErrCode = bridge.ValidateSession( sessionId, out validSerialNo );

                if ( (int)validSerialNo == (int)NIVNAProduct.Unassigned )
                    return ErrorCode.InvalidSessionId;
                
                // Return if bad session
                if ( apiErrCode != ErrorCode.NoError )
                    return apiErrCode;
                
                // Get the src/receiver setups from the selected band
                if( apiErrCode == ErrorCode.NoError )
                {
                    if( ValidateSource( sessionObject, srcReceiver ) == ErrorCode.NoError )
                    {
                        if( ConvertSrcReceiverTypeNumberToEnum( srcReceiver, ref thisEnumSrc, ref thisEnumSrcNum ) == true )
                        {
                            // Start and stop come from the band itself, while the equation fields
                            // come from the entry picked by srcReceiver.
                            startFrequency = sessionObject.TRApp.MultipleSource[bandNumber].StartFreq;
                            stopFrequency = sessionObject.TRApp.MultipleSource[bandNumber].StopFreq;
                            cwMode = sessionObject.TRApp.MultipleSource[bandNumber].MSEquations[thisEnumSrc][thisEnumSrcNum].CwFlag;
                            // The multiplier is passed back as a double here, while the unused
                            // band helper above takes it as an int.
                            multiplier = sessionObject.TRApp.MultipleSource[bandNumber].MSEquations[thisEnumSrc][thisEnumSrcNum].Multiplier;
                            divisor = sessionObject.TRApp.MultipleSource[bandNumber].MSEquations[thisEnumSrc][thisEnumSrcNum].Divisor;
                            offsetFrequency = sessionObject.TRApp.MultipleSource[bandNumber].MSEquations[thisEnumSrc][thisEnumSrcNum].Offset;
                        }
                        else
                            apiErrCode = ErrorCode.InvalidSessionId;
                    }
                    else
                        apiErrCode = ErrorCode.InvalidSessionId;
                }
            }
            catch( Exception e )
            {
                // If no exception handling is available in this block, just rethrow the same exception up
                // to a higher level exception handler in the calling class
                throw;
            }

            return apiErrCode;
        }

        //-----------------------------------------------------------
        // returns the error code if there is an error
        private uint GetMultipleSourceSetupNumberOfBands( IBridgeClass bridge, ISessionObj  sessionObject, uint sessionId, ref int numBands )
        {
            uint apiErrCode = 0;
            NIVNAProduct validSerialNo = NIVNAProduct.Unassigned;
            
            try
            {
                // Check for valid session
                apiErrCode = bridge.ValidateSession( sessionId, out validSerialNo );

                if ( (int)validSerialNo == (int)NIVNAProduct.Unassigned )
                    return ErrorCode.InvalidSessionId;
                
                // Return if bad session
                if ( apiErrCode != ErrorCode.NoError )
                    return apiErrCode;
                
                // Get number of bands
                if( apiErrCode == ErrorCode.NoError )
                    numBands = sessionObject.TRApp.MultipleSource.NumBands;
            }
            catch( Exception e )
            {
                // If no exception handling is available in this block, just rethrow the same exception up
                // to a higher level exception handler in the calling class
                throw;
            }

            return apiErrCode;
        }
        //-----------------------------------------------------------
        // returns the error code if there is an error
        private uint SetStartFrequency( IBridgeClass bridge, ISessionObj  sessionObject, uint sessionId, double startFrequencyinhz )
        {
            uint apiErrCode = 0;
            NIVNAProduct validSerialNo = NIVNAProduct.Unassigned;
            
            try
            {
                // Check for valid session
                apiErrCode = bridge.ValidateSession( sessionId, out validSerialNo );

                if ( (int)validSerialNo == (int)NIVNAProduct.Unassigned )
                    return ErrorCode.InvalidSessionId;
                
                // Return if bad session
                if ( apiErrCode != ErrorCode.NoError )
                    return apiErrCode;
                
                // Set StartFrequency
                if( apiErrCode == ErrorCode.NoError )
                {
                    // Checks the session and returns its result without touching the instrument;
                    // the frequency argument is ignored.
                    ;// No start frequency support but needed "stub" for testing
                }
                else
                {
                    ;
                }
            }
            catch( Exception e )
            {
                // If no exception handling is available in this block, just rethrow the same exception up
                // to a higher level exception handler in the calling class
                throw;
            }

            return apiErrCode;
        }
        //-----------------------------------------------------------
        // returns the error code if there is an error
        private uint GetStartFrequency( IBridgeClass bridge, ISessionObj  sessionObject, uint sessionId, ref double startFrequencyinhz )
        {
            uint apiErrCode = 0;
            NIVNAProduct validSerialNo = NIVNAProduct.Unassigned;
            
            try
            {
                // Check for valid session
                apiErrCode = bridge.ValidateSession( sessionId, out validSerialNo );

                if ( (int)validSerialNo == (int)NIVNAProduct.Unassigned )
                    return ErrorCode.InvalidSessionId;
                
                // Return if bad session
                if ( apiErrCode != ErrorCode.NoError )
                    return apiErrCode;
                
                // Get StartFrequency
                if( apiErrCode == ErrorCode.NoError )
                {
                    // The ref argument is never written, so the caller keeps whatever value it
                    // passed in.
                    ;// No start frequency support but needed "stub" for testing
                }
                else
                {
                    ;
                }

            }
            catch( Exception e )
            {
                // If no exception handling is available in this block, just rethrow the same exception up
                // to a higher level exception handler in the calling class
                throw;
            }

            return apiErrCode;
        }
        //-----------------------------------------------------------
        // returns the error code if there is an error
        private uint SetStopFrequency( IBridgeClass bridge, ISessionObj  sessionObject, uint sessionId, double stopFrequencyinhz )
        {
            uint apiErrCode = 0;
            NIVNAProduct validSerialNo = NIVNAProduct.Unassigned;
            
            try
            {
                // Check for valid session
                apiErrCode = bridge.ValidateSession( sessionId, out validSerialNo );

                if ( (int)validSerialNo == (int)NIVNAProduct.Unassigned )
                    return ErrorCode.InvalidSessionId;
                
                // Return if bad session
                if ( apiErrCode != ErrorCode.NoError )
                    return apiErrCode;
                
                // Set StopFrequency
                if( apiErrCode == ErrorCode.NoError )
                {
                    ;// No start/stop frequency support but needed "stub" for testing
                }
                else
                {
                    ;
                }
            }
            catch( Exception e )
            {
                // If no exception handling is available in this block, just rethrow the same exception up
                // to a higher level exception handler in the calling class
                throw;
            }

            return apiErrCode;
        }
        //-----------------------------------------------------------
        // returns the error code if there is an error
        private uint GetStopFrequency( IBridgeClass bridge, ISessionObj  sessionObject, uint sessionId, ref double stopFrequencyinhz )
        {
            uint apiErrCode = 0;
            NIVNAProduct validSerialNo = NIVNAProduct.Unassigned;
            
            try
            {
                // Check for valid session
                apiErrCode = bridge.ValidateSession( sessionId, out validSerialNo );

                if ( (int)validSerialNo == (int)NIVNAProduct.Unassigned )
                    return ErrorCode.InvalidSessionId;
                
                // Return if bad session
                if ( apiErrCode != ErrorCode.NoError )
                    return apiErrCode;
                
                // Get StopFrequency
                if( apiErrCode == ErrorCode.NoError )
                {
                    ;// No start/stop frequency support but needed "stub" for testing
                }
                else
                {
                    ;
                }

            }
            catch( Exception e )
            {
                // If no exception handling is available in this block, just rethrow the same exception up
                // to a higher level exception handler in the calling class
                throw;
            }

            return apiErrCode;
        }
        //-----------------------------------------------------------
        // returns the error code if there is an error
        private uint SetCWMode( IBridgeClass bridge, ISessionObj  sessionObject, uint sessionId, bool cwMode )
        {
            uint apiErrCode = 0;
            NIVNAProduct validSerialNo = NIVNAProduct.Unassigned;
            
            try
            {
                // Check for valid session
                apiErrCode = bridge.ValidateSession( sessionId, out validSerialNo );

                if ( (int)validSerialNo == (int)NIVNAProduct.Unassigned )
                    return ErrorCode.InvalidSessionId;
                
                // Return if bad session
                if ( apiErrCode != ErrorCode.NoError )
                    return apiErrCode;
                
                // Set CWMode
                if( apiErrCode == ErrorCode.NoError )
                {
                    // Checks the session only; cwMode is ignored. CW mode is set per equation
                    // through ConfigureMultipleSourceSrcReceiver.
                    ;// No CW Mode support but needed "stub" for testing
                }
                else
                {
                    ;
                }
            }
            catch( Exception e )
            {
                // If no exception handling is available in this block, just rethrow the same exception up
                // to a higher level exception handler in the calling class
                throw;
            }

            return apiErrCode;
        }
        //-----------------------------------------------------------
        // returns the error code if there is an error
        private uint GetCWMode( IBridgeClass bridge, ISessionObj  sessionObject, uint sessionId, ref bool cwMode )
        {
            uint apiErrCode = 0;
            NIVNAProduct validSerialNo = NIVNAProduct.Unassigned;
            
            try
            {
                // Check for valid session
                apiErrCode = bridge.ValidateSession( sessionId, out validSerialNo );

                if ( (int)validSerialNo == (int)NIVNAProduct.Unassigned )
                    return ErrorCode.InvalidSessionId;
                
                // Return if bad session
                if ( apiErrCode != ErrorCode.NoError )
                    return apiErrCode;
                
                // Get CWMode
                if( apiErrCode == ErrorCode.NoError )
                {
                    // cwMode is left as the caller passed it.
                    ;// No CW Mode support but needed "stub" for testing
                }
                else
                {
                    ;
                }

            }
            catch( Exception e )
            {
                // If no exception handling is available in this block, just rethrow the same exception up
                // to a higher level exception handler in the calling class
                throw;
            }

            return apiErrCode;
        }

        //-----------------------------------------------------------
        // returns the error code if there is an error
        private uint SetMultiplier( IBridgeClass bridge, ISessionObj  sessionObject, uint sessionId, int bandNum, short srcorreceiver, int multiplier )
        {
            uint apiErrCode = 0;
            NIVNAProduct validSerialNo = NIVNAProduct.Unassigned;
            
            try
            {
                // Check for valid session
                apiErrCode = bridge.ValidateSession( sessionId, out validSerialNo );

                if ( (int)validSerialNo == (int)NIVNAProduct.Unassigned )
                    return ErrorCode.InvalidSessionId;
                
                // Return if bad session
                if ( apiErrCode != ErrorCode.NoError )
                    return apiErrCode;
                
                // Set Multiplier
                if( apiErrCode == ErrorCode.NoError )
                {
                    // Checks the session only; multiplier, band and source arguments are ignored.
                    ;// No Multiplier support but needed "stub" for testing
                }
                else
                {
                    ;
                }
            }
            catch( Exception e )
            {
                // If no exception handling is available in this block, just rethrow the same exception up
                // to a higher level exception handler in the calling class
                throw;
            }

            return apiErrCode;
        }
        //-----------------------------------------------------------
        // returns the error code if there is an error
        private uint GetMultiplier( IBridgeClass bridge, ISessionObj  sessionObject, uint sessionId, int bandNum, short srcorreceiver, ref int multiplier )
        {
            uint apiErrCode = 0;
            NIVNAProduct validSerialNo = NIVNAProduct.Unassigned;
            
            try
            {
                // Check for valid session
                apiErrCode = bridge.ValidateSession( sessionId, out validSerialNo );

                if ( (int)validSerialNo == (int)NIVNAProduct.Unassigned )
                    return ErrorCode.InvalidSessionId;
                
                // Return if bad session
                if ( apiErrCode != ErrorCode.NoError )
                    return apiErrCode;
                
                // Get Multiplier
                if( apiErrCode == ErrorCode.NoError )
                {
                    // multiplier is left unchanged; band values are read through
                    // GetMultipleSourceSetupBandParameters.
                    ;// No Multiplier support but needed "stub" for testing
                }
                else
                {
                    ;
                }

            }
            catch( Exception e )
            {
                // If no exception handling is available in this block, just rethrow the same exception up
                // to a higher level exception handler in the calling class
                throw;
            }

            return apiErrCode;
        }
        //-----------------------------------------------------------
        // returns the error code if there is an error
        private uint SetDivisor( IBridgeClass bridge, ISessionObj  sessionObject, uint sessionId, int bandNum, short srcorreceiver, int divisor )
        {
            uint apiErrCode = 0;
            NIVNAProduct validSerialNo = NIVNAProduct.Unassigned;
            
            try
            {
                // Check for valid session
                apiErrCode = bridge.ValidateSession( sessionId, out validSerialNo );

                if ( (int)validSerialNo == (int)NIVNAProduct.Unassigned )
                    return ErrorCode.InvalidSessionId;
                
                // Return if bad session
                if ( apiErrCode != ErrorCode.NoError )
                    return apiErrCode;
                
                // Set Divisor
                if( apiErrCode == ErrorCode.NoError )
                {
                    // Checks the session only; divisor is ignored.
                    ;// No Divisor support but needed "stub" for testing
                }
                else
                {
                    ;
                }
            }
            catch( Exception e )
            {
                // If no exception handling is available in this block, just rethrow the same exception up
                // to a higher level exception handler in the calling class
                throw;
            }

            return apiErrCode;
        }
        //-----------------------------------------------------------
        // returns the error code if there is an error
        private uint GetDivisor( IBridgeClass bridge, ISessionObj  sessionObject, uint sessionId, int bandNum, short srcorreceiver, ref int divisor )
        {
            uint apiErrCode = 0;
            NIVNAProduct validSerialNo = NIVNAProduct.Unassigned;
            
            try
            {
                // Check for valid session
                apiErrCode = bridge.ValidateSession( sessionId, out validSerialNo );

                if ( (int)validSerialNo == (int)NIVNAProduct.Unassigned )
                    return ErrorCode.InvalidSessionId;
                
                // Return if bad session
                if ( apiErrCode != ErrorCode.NoError )
                    return apiErrCode;
                
                // Get Divisor
                if( apiErrCode == ErrorCode.NoError )
                {
                    // divisor is left unchanged.
                    ;// No Divisor support but needed "stub" for testing
                }
                else
                {
                    ;
                }

            }
            catch( Exception e )
            {
                // If no exception handling is available in this block, just rethrow the same exception up
                // to a higher level exception handler in the calling class
                throw;
            }

            return apiErrCode;
        }
        //-----------------------------------------------------------
        // returns the error code if there is an error
        private uint SetOffsetFrequency( IBridgeClass bridge, ISessionObj  sessionObject, uint sessionId, int bandNum, short srcorreceiver, double offsetFrequency )
        {
            uint apiErrCode = 0;
            NIVNAProduct validSerialNo = NIVNAProduct.Unassigned;
            
            try
            {
                // Check for valid session
                apiErrCode = bridge.ValidateSession( sessionId, out validSerialNo );

                if ( (int)validSerialNo == (int)NIVNAProduct.Unassigned )
                    return ErrorCode.InvalidSessionId;
                
                // Return if bad session
                if ( apiErrCode != ErrorCode.NoError )
                    return apiErrCode;
                
                // Set OffsetFrequency
                if( apiErrCode == ErrorCode.NoError )
                {
                    // Checks the session only; offsetFrequency is ignored.
                    ;// No OffsetFrequency support but needed "stub" for testing
                }
                else
                {
                    ;
                }
            }
            catch( Exception e )
            {
                // If no exception handling is available in this block, just rethrow the same exception up
                // to a higher level exception handler in the calling class
                throw;
            }

            return apiErrCode;
        }
        //-----------------------------------------------------------
        // returns the error code if there is an error
        private uint GetOffsetFrequency( IBridgeClass bridge, ISessionObj  sessionObject, uint sessionId, int bandNum, short srcorreceiver, ref double offsetFrequency )
        {
            uint apiErrCode = 0;
            NIVNAProduct validSerialNo = NIVNAProduct.Unassigned;
            
            try
            {
                // Check for valid session
                apiErrCode = bridge.ValidateSession( sessionId, out validSerialNo );

                if ( (int)validSerialNo == (int)NIVNAProduct.Unassigned )
                    return ErrorCode.InvalidSessionId;
                
                // Return if bad session
                if ( apiErrCode != ErrorCode.NoError )
                    return apiErrCode;
                
                // Get OffsetFrequency
                if( apiErrCode == ErrorCode.NoError )
                {
                    // offsetFrequency is left unchanged.
                    ;// No OffsetFrequency support but needed "stub" for testing
                }
                else
                {
                    ;
                }

            }
            catch( Exception e )
            {
                // If no exception handling is available in this block, just rethrow the same exception up
                // to a higher level exception handler in the calling class
                throw;
            }

            return apiErrCode;
        }

        //-----------------------------------------------------------
        private bool ConvertSrcReceiverTypeNumberToEnum( short srcReceiver, ref MTEnum.MSEqnSrc msEqnSrc, ref MTEnum.SrcEnum srcNum )
        {
            bool retVal = true;

            // Numbers 1, 2, 4 and 5 map to equation source Src1 with source numbers 1..4; numbers
            // 3 and 6 map to Src2 with source numbers 1 and 2. Any other number returns false and
            // leaves both ref values unchanged.
            switch( srcReceiver )
            {
                case 1:
                    msEqnSrc = MTEnum.MSEqnSrc.Src1;
                    srcNum = MTEnum.SrcEnum.Src1;
                    break;                    
                case 2:
                    msEqnSrc = MTEnum.MSEqnSrc.Src1;
                    srcNum = MTEnum.SrcEnum.Src2;
                    break;
                case 3:
                    msEqnSrc = MTEnum.MSEqnSrc.Src2;
                    srcNum = MTEnum.SrcEnum.Src1;
                    break;
                case 4:
                    msEqnSrc = MTEnum.MSEqnSrc.Src1;
                    srcNum = MTEnum.SrcEnum.Src3;
                    break;
                case 5:
                    msEqnSrc = MTEnum.MSEqnSrc.Src1;
                    srcNum = MTEnum.SrcEnum.Src4;
                    break;
                case 6:
                    msEqnSrc = MTEnum.MSEqnSrc.Src2;
                    srcNum = MTEnum.SrcEnum.Src2;
                    break;
                default:
                    retVal  = false;
                    break;            
            }
            return retVal;
        }

        //-----------------------------------------------------------
        private short ConvertSrcReceiverTypeEnumToNumber( MTEnum.SrcEnum srcEnum )
        {
            short retVal = (short)1;

            // The reverse mapping covers source numbers only: Src1..Src4 become 1..4 and anything
            // else becomes 1, so it does not reverse the six-way mapping above (source number Src3
            // gives 3, not 4).
            switch( srcEnum )
            {
                case MTEnum.SrcEnum.Src1:
                    retVal = (short)1;
                    break;                    
                case MTEnum.SrcEnum.Src2:
                    retVal = (short)2;
                    break;
                case MTEnum.SrcEnum.Src3:
                    retVal = (short)3;
                    break;
                case MTEnum.SrcEnum.Src4:
                    retVal = (short)4;
                    break;
                default:
                    retVal = (short)1;
                    break;            
            }
            return retVal;
        }

        //-----------------------------------------------------------
        private uint ValidateSource( ISessionObj  sessionObject, short srcReceiver )
        {
            uint retVal = ErrorCode.NoError;
                
            // Three source/receiver numbers are allowed without the external ports test set and
            // six with it; failures use InvalidSessionId, as the callers expect.
            if( ( sessionObject.SystemControl.Configuration.IsExternalPortsTestSetOn == false ) && ( (srcReceiver < 1 ) || ( srcReceiver > 3) ) )
            {
                retVal = ErrorCode.InvalidSessionId;
            }
            else if( ( sessionObject.SystemControl.Configuration.IsExternalPortsTestSetOn == true ) && ( (srcReceiver < 1) || ( srcReceiver > 6 ) ) )
            {
                retVal = ErrorCode.InvalidSessionId;
            }
            return retVal;
        }
        //-------------------------------------------------------------------------------------------------
        // Archive Requirement methods
        //-------------------------------------------------------------------------------------------------
        public uint SetSweepConfiguration( IBridgeClass bridge, ISessionObj sessionObject, uint sessionId, bool sequential )
        {
            uint apiErrCode = 0;
            NIVNAProduct validSerialNo = NIVNAProduct.Unassigned;
            
            try
            {
                // Same session checks as the other commands: Unassigned first, then the
                // ValidateSession code.
                apiErrCode = bridge.ValidateSession( sessionId, out validSerialNo ); 

                if ( (int)validSerialNo == (int)NIVNAProduct.Unassigned )
                    return ErrorCode.InvalidSessionId;
                
                // Return if bad session
                if ( apiErrCode != ErrorCode.NoError )
                    return apiErrCode;
                
                // Set sequential mode
                if( apiErrCode == ErrorCode.NoError )
                    sessionObject.TRApp.AppConfigType = sequential == true ? MTEnum.AppConfigType.Sequential : MTEnum.AppConfigType.Stepped;

            }
            catch( Exception e )
            {
                throw;
            }

            return apiErrCode;
        }
        //-----------------------------------------------------------
        public uint GetSweepConfiguration( IBridgeClass bridge, ISessionObj sessionObject, uint sessionId, ref bool sequential )
        {
            uint apiErrCode = 0;
            NIVNAProduct validSerialNo = NIVNAProduct.Unassigned;
            
            try
            {
                // Check for valid session
                apiErrCode = bridge.ValidateSession( sessionId, out validSerialNo );

                if ( (int)validSerialNo == (int)NIVNAProduct.Unassigned )
                    return ErrorCode.InvalidSessionId;
                
                // Return if bad session
                if ( apiErrCode != ErrorCode.NoError )
                    return apiErrCode;
                
                // Get sequential mode
                if( apiErrCode == ErrorCode.NoError )
                    sequential = ( sessionObject.TRApp.AppConfigType == MTEnum.AppConfigType.Sequential ? true : false );
        
            }
            catch( Exception e )
            {
                throw;
            }

            return apiErrCode;
        }
    }
}
