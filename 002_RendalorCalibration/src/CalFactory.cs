/*
 * Builds BaseCal calibration objects for a measurement channel, either fresh for a new calibration
 * or filled with stored error terms. The public orderCal overloads only fill in default arguments
 * and forward to one of two private createCal switches. Those switches choose a concrete class
 * from the method, the CalType layout and the ValleNor value, then set method, ValleNor and error
 * model on it. The RecallCal and RecallFactory methods read from the channel access point given to
 * the constructor: its user table and TrCalibrator, or its factory coefficient table.
 */
using System;
using System.Collections.Generic;
using AC_MiddleTierPublic;
using AC_MiddleTierPublic.Utilities;
using CenterSpace.NMath.Core;



namespace Rendalor.Calibration
{
    /// <summary>
    /// Marked serializable, so the factory and its stored access-point reference can pass through
    /// .NET serialization as long as that field's type allows it.
    /// </summary>
    [Serializable]
    public class CalFactory
    {

        /// <summary>
        /// Channel source shared by every method: createCal hands it to init, and the Recall
        /// methods read coefficient tables, frequency lists and TrCalibrator settings from it. It
        /// stays null when the parameterless constructor is used.
        /// </summary>
        private IChannelAccessPoint channelAccessPoint;
        /// <summary>
        /// True only after the access-point constructor has run; createCal calls init only when it
        /// is set. The Recall methods do not check it and dereference channelAccessPoint directly.
        /// </summary>
        bool bAccessPoint;
        #region Constructors
        /// <summary>
        /// Leaves channelAccessPoint null, so orderCal returns objects on which init was never
        /// called. Any Recall method throws a NullReferenceException at its first read through the
        /// access point.
        /// </summary>
        public CalFactory()
        {
            this.bAccessPoint = false;
        }
        /// <summary>
        /// Stores the channel and sets the flag, so every calibration built by createCal is
        /// initialised against this channel and the Recall methods have tables to read.
        /// </summary>
        public CalFactory(IChannelAccessPoint channelAccessPoint)
        {
            this.channelAccessPoint = channelAccessPoint;
            this.bAccessPoint = true;
        }
        #endregion

        #region Cal Creator Methods
     /// <summary>
     /// 2 Port - Call using CalMethod
     /// </summary>
     /// <param name="myCalMethod"></param>
     /// <param name="valleNor"></param>
     /// <returns></returns>
        private BaseCal createCal(MTEnum.CalMethod myCalMethod, MTEnum.ValleNor valleNor )
        {
            BaseCal thisCal ;
            // Chooses the class from the method alone; port layout plays no part here. For example
            // Autobot yields CalSOLT, and TOSM yields CalSSLT.
            switch (myCalMethod)
            {


                // Three methods share one class; afterwards they differ only through the calMethod
                // value set below the switch.
                case MTEnum.CalMethod.solt:
                case MTEnum.CalMethod.Enhanced_Response:
                case MTEnum.CalMethod.Autobot:
                   

                    thisCal = new CalSOLT();
                    break;



                case MTEnum.CalMethod.sslt:


                    thisCal = new CalSSLT();
                    break;

                // TOSM gets the same class as sslt, matching the combined sslt and TOSM case in
                // the layout-aware overload.
                case MTEnum.CalMethod.TOSM:


                    thisCal = new CalSSLT();
                    break;


                // All three LR variants share CalLRX in this overload.
                case MTEnum.CalMethod.lrm:
                case MTEnum.CalMethod.lrl:
                case MTEnum.CalMethod.lrx:

                    thisCal = new CalLRX();
                    break;



                case MTEnum.CalMethod.TopShelf:

                    thisCal = new CalTopShelf();
                    break;

                // sold maps to CalSOLR only in this overload; the layout-aware overload sends sold
                // to the SOLT family instead.
                case MTEnum.CalMethod.sold:
                    thisCal = new CalSOLR();
                    break;



                // Any method value without its own case gets CalLRX here, unlike the layout-aware
                // overload whose default is CalSOLT.
                default:
                    thisCal = new CalLRX();
                    break;



            }
            // These assignments follow the switch so they apply to whichever branch ran, and they
            // come before init, so init sees the values just set.
            thisCal.ValleNor = valleNor;
            thisCal.calMethod = myCalMethod;
            // The error model is fixed to OnePortError whatever method was chosen. Only the
            // three-argument overload stores the caller's CalType instead.
            thisCal.ErrorModel = MTEnum.CalType.OnePortError;

            // Without an access point the object is returned without init, and nothing in this
            // class initialises it later.
            if (bAccessPoint)
            {
                
                thisCal.init(this.channelAccessPoint);
            }

           
            return thisCal;
        }
        /// <summary>
   /// 2 Port - Cal Using CalMethod and Calibration Type to determine if there are extended ports
        /// </summary>
        /// <param name="myCalMethod"></param>
        /// <param name="valleNor"></param>
        /// <returns></returns>
        private BaseCal createCal(MTEnum.CalMethod myCalMethod, MTEnum.CalType myCalType, MTEnum.ValleNor valleNor)
        {
            BaseCal thisCal;

            // In each family that has a single-port class, the ValleNor check comes first, so
            // NI37xxSinglePort overrides any CalType. Example: solt with FourPortQuad and
            // NI37xxSinglePort gives CalSOLT1. The same request with ValleNor Unknown gives
            // CalSOLT4 with mask 0x000F.
            switch (myCalMethod)
            {
                // solt, sold and Enhanced_Response all share the SOLT family in this overload.
                case MTEnum.CalMethod.solt:
                case MTEnum.CalMethod.sold:
                case MTEnum.CalMethod.Enhanced_Response:


                    if ((valleNor == MTEnum.ValleNor.NI37xxSinglePort))
                    {
                        thisCal = new CalSOLT1();
                        
                    }
                    else if (myCalType == MTEnum.CalType.FourPortQuad)
                    {
                        thisCal = new CalSOLT4();
                        // Only the FourPortQuad branches in this class assign CalPort.Mask; every
                        // other four-port layout leaves the mask as the new object has it.
                        thisCal.CalPort.Mask = 0x000F;
                    }
                    else if (myCalType == MTEnum.CalType.FourPortQuadFWD)
                    {
                        // FourPortQuadFWD, the two mixer layouts and the two split layouts below
                        // all get CalSOLT4 with no further setup.
                        thisCal = new CalSOLT4();
                        
                    }

                   
                    else if (myCalType == MTEnum.CalType.FourPortQuadRevMixer)
                   {
                       thisCal = new CalSOLT4();
                       
                   }

                   else if (myCalType == MTEnum.CalType.FourPortQuadFwdMixer)
                   {
                       thisCal = new CalSOLT4();
                       
                   }
                  

                    else if (myCalType == MTEnum.CalType.FourPortSplit)
                    {
                        thisCal = new CalSOLT4();
                       
                    }
                   

                    else if (myCalType == MTEnum.CalType.FourPortSplitRevMixer)
                    {
                        thisCal = new CalSOLT4();
                      

                    }
                    else if (myCalType == MTEnum.CalType.FourPortFullBalanced2GND)
                    {
                        // FourPortFullBalanced2GND gets the two-port CalSOLT in this family, while
                        // the SSLT and TopShelf families give their four-port classes for the same
                        // type.
                        thisCal = new CalSOLT();
                       

                    }
                   
                    else if (myCalType == MTEnum.CalType.FourPortQuadFWDWithIsolationRev || myCalType == MTEnum.CalType.FourPortQuadFWDWithIsolationFwd || myCalType == MTEnum.CalType.FourPortQuadRevWithIsolationRev || myCalType == MTEnum.CalType.FourPortQuadRevWithIsolationFwd)
                    {
                        // All four isolation variants share the mixer class. These types are
                        // tested only in the SOLT and SSLT families, so under the other methods
                        // they fall to that family's plain class.
                        thisCal = new CalSOLTMixer();


                    }
                    
                    
                    else
                    {
                        // Any other layout, for example FullTwoPort or OnePathTwoPort, gets
                        // CalSOLT.
                        thisCal = new CalSOLT();
                        
                    }

                    break;



                case MTEnum.CalMethod.sslt:
                case MTEnum.CalMethod.TOSM:




                    // The SSLT branch mirrors the SOLT one, except that FourPortFullBalanced2GND
                    // gets the four-port CalSSLT4 here.
                    if ((valleNor == MTEnum.ValleNor.NI37xxSinglePort))
                    {
                        thisCal = new CalSSLT1();
                        
                    }
                    else if (myCalType == MTEnum.CalType.FourPortQuad)
                    {
                        thisCal = new CalSSLT4();
                        // Same mask as in the SOLT family's FourPortQuad case.
                        thisCal.CalPort.Mask = 0x000F;
                    }
                    else if (myCalType == MTEnum.CalType.FourPortQuadFWD)
                    {
                        thisCal = new CalSSLT4();
                       
                    }
                    else if (myCalType == MTEnum.CalType.FourPortSplit)
                    {
                        thisCal = new CalSSLT4();

                     
                    }

               
            

                
                 else if (myCalType == MTEnum.CalType.FourPortSplitRevMixer)
                 {
                     thisCal = new CalSSLT4();
                     
                 }
                 else if (myCalType == MTEnum.CalType.FourPortQuadRevMixer)
                 {
                     thisCal = new CalSSLT4();
                   
                 }
                 else if (myCalType == MTEnum.CalType.FourPortQuadFwdMixer)
                 {
                     thisCal = new CalSSLT4();
                   
                 }
                 else if (myCalType == MTEnum.CalType.FourPortFullBalanced2GND)
                 {
                     thisCal = new CalSSLT4();
                     
                 }
                  


               
               else if (myCalType == MTEnum.CalType.FourPortQuadFWDWithIsolationRev || myCalType == MTEnum.CalType.FourPortQuadFWDWithIsolationFwd || myCalType == MTEnum.CalType.FourPortQuadRevWithIsolationRev || myCalType == MTEnum.CalType.FourPortQuadRevWithIsolationFwd)
                    {
                        // Isolation layouts under sslt or TOSM share CalSSLTMixer.
                        thisCal = new CalSSLTMixer();


                    }
               
                                
                else
                {
                    // Any other layout, including the plain two-port types, gets CalSSLT.
                    thisCal = new CalSSLT();
                    
                }

                    break;

                case MTEnum.CalMethod.lrm:
                case MTEnum.CalMethod.lrl:
                case MTEnum.CalMethod.lrx:




                    // The LR family has no single-port class and never looks at valleNor, so
                    // NI37xxSinglePort still gets CalLRX4 or CalLRX. Only FourPortQuad,
                    // FourPortQuadFWD and FourPortSplit use CalLRX4. Every mixer, balanced or
                    // isolation layout gets CalLRX.
                    if (myCalType == MTEnum.CalType.FourPortQuad)
                    {
                        thisCal = new CalLRX4();
                        thisCal.CalPort.Mask = 0x000F;
                    }
                    else if (myCalType == MTEnum.CalType.FourPortQuadFWD)
                    {
                        thisCal = new CalLRX4();
                        
                    }
                    else if (myCalType == MTEnum.CalType.FourPortSplit)
                    {
                        thisCal = new CalLRX4();
                       
                    }

                    
                  


                    else
                    {
                        thisCal = new CalLRX();
                        
                    }


                    break;



                case MTEnum.CalMethod.TopShelf:

                    // TopShelf mirrors the SSLT branch, including four-port handling of
                    // FourPortFullBalanced2GND, but has no isolation case, so those layouts get
                    // CalTopShelf.
                    if ((valleNor == MTEnum.ValleNor.NI37xxSinglePort))
                    {
                        thisCal = new CalTopShelf1();
                        
                    }
                    else if (myCalType == MTEnum.CalType.FourPortQuad)
                    {
                        // Same mask as the other FourPortQuad cases.
                        thisCal = new CalTopShelf4();
                        thisCal.CalPort.Mask = 0x000F;
                    }
                    else if (myCalType == MTEnum.CalType.FourPortQuadFWD)
                    {
                        thisCal = new CalTopShelf4();
                        
                    }
                    else if (myCalType == MTEnum.CalType.FourPortSplit)
                    {
                        thisCal = new CalTopShelf4();

                        
                    }
                   
                   
               

                 else if (myCalType == MTEnum.CalType.FourPortSplitRevMixer)
                    {
                        thisCal = new CalTopShelf4();

                       
                    }
                 else if (myCalType == MTEnum.CalType.FourPortQuadRevMixer)
                 {
                     thisCal = new CalTopShelf4();

                   
                 }
                 else if (myCalType == MTEnum.CalType.FourPortQuadFwdMixer)
                    {
                        thisCal = new CalTopShelf4();

                      
                    }
                 else if (myCalType == MTEnum.CalType.FourPortFullBalanced2GND)
                 {
                     thisCal = new CalTopShelf4();

                    
                 }
                


                    else
                    {
                        thisCal = new CalTopShelf();
                       
                    }
                    break;

                case MTEnum.CalMethod.Autobot:
                    // The single-port Autobot case reuses CalSOLT1, since this switch has no
                    // single-port Autobot class.
                    if ((valleNor == MTEnum.ValleNor.NI37xxSinglePort))
                    {
                        thisCal = new CalSOLT1();

                    }
                    else if (myCalType == MTEnum.CalType.FourPortQuad)
                    {
                        thisCal = new CalAutobot4();
                        thisCal.CalPort.Mask = 0x000F;
                    }
                    else if (myCalType == MTEnum.CalType.FourPortQuadFWD || myCalType == MTEnum.CalType.FourPortSplit || myCalType == MTEnum.CalType.FourPortQuadRevMixer || myCalType == MTEnum.CalType.FourPortSplitRevMixer || myCalType == MTEnum.CalType.FourPortFullBalanced2GND || myCalType == MTEnum.CalType.FourPortQuadFwdMixer)
                    {

                        // Six layouts share CalAutobot4 without a mask change; the isolation
                        // layouts are not listed, so they reach the else and get CalAutobot.
                        thisCal = new CalAutobot4();



                    }
                    else
                    {
                        thisCal = new CalAutobot();
                       
                    }
                    break;

                default:
                    // Any method without its own case gets CalSOLT, and ErrorModel is still set to
                    // myCalType below.
                    thisCal = new CalSOLT();
                  
                    break;



            }
            thisCal.ValleNor = valleNor;
            thisCal.calMethod = myCalMethod;
            // Unlike the method-only overload, ErrorModel keeps the requested layout. A
            // FourPortSplit request with solt therefore yields CalSOLT4 with ErrorModel
            // FourPortSplit.
            thisCal.ErrorModel = myCalType;


            // As in the method-only overload, init runs only when an access point was supplied,
            // after every property above has been set.
            if (bAccessPoint)
            {
                thisCal.init(this.channelAccessPoint);
            }

                        
            return thisCal;
        } 
        #endregion
        #region order Cal Methods

        /// <summary>
        /// Order a Cal
        /// </summary>
        /// <param name="myCalMethod"></param>
        /// <returns></returns>
        public BaseCal orderCal(MTEnum.CalMethod myCalMethod, MTEnum.ValleNor valleNor )
        {
            // Forwards to the method-only createCal, so the result's ErrorModel is always
            // OnePortError and valleNor does not affect the class.
            BaseCal calType = this.createCal(myCalMethod, valleNor);
            



            return calType;
        }
        /// <summary>
        /// Order a Cal
        /// </summary>
        /// <param name="myCalMethod"></param>
        /// <param name="myCalType"></param>
        /// <returns></returns>
        public BaseCal orderCal(MTEnum.CalMethod myCalMethod, MTEnum.CalType myCalType, MTEnum.ValleNor valleNor)
        {
            // Only this overload lets a caller reach the layout-aware switch with a method other
            // than solt.
            BaseCal calType = this.createCal(myCalMethod,myCalType,valleNor);
            return calType;
        }

        /// <summary>
        /// Order a SOLT Cal
        /// </summary>
        /// <param name="valleNor"></param>
        /// <returns></returns>
        public BaseCal orderCal(MTEnum.ValleNor valleNor)
        {
            // Fixes the method to solt, which the method-only createCal turns into CalSOLT with
            // ErrorModel OnePortError.
            MTEnum.CalMethod myCalMethod = MTEnum.CalMethod.solt;
            BaseCal calType = this.createCal(myCalMethod,valleNor);
            return calType;
        }
        /// <summary>
        /// Order a SOLT Cal
        /// </summary>
        /// <returns></returns>
        public BaseCal orderCal()
        {
            // Same as the ValleNor overload called with ValleNor.Unknown, giving CalSOLT with that
            // ValleNor.
            MTEnum.CalMethod myCalMethod = MTEnum.CalMethod.solt;
            BaseCal calType = this.createCal(myCalMethod, MTEnum.ValleNor.Unknown);
            return calType;
        }
        /// <summary>
        /// Order a Cal
        /// </summary>
        /// <param name="myCalType"></param>
        /// <param name="valleNor"></param>
        /// <returns></returns>
        public BaseCal orderCal(MTEnum.CalType myCalType, MTEnum.ValleNor valleNor)
        {
            // solt goes through the layout-aware switch, so myCalType and valleNor choose among
            // CalSOLT1, CalSOLT4, CalSOLTMixer and CalSOLT.
            MTEnum.CalMethod myCalMethod = MTEnum.CalMethod.solt;
            BaseCal calType = this.createCal(myCalMethod, myCalType,valleNor);
            return calType;
        }
       

        #endregion 


        #region Recall Methods
        public BaseCal RecallCal(MTEnum.ValleNor valleNor)
        {
            // Rebuilds a two-port SOLT calibration from the channel's stored coefficient table.
            // The class and the port count of 2 are fixed, whatever calibration type the channel
            // holds. ErrorModel and IncludeIsolation are copied from TrCalibrator.
            BaseCal thisCal = new CalSOLT();
            thisCal.ValleNor = valleNor;
            

            // The access point is assigned as a property here rather than passed to init; init
            // below receives only the point count and port count.
            thisCal.ChannelAccessPoint = this.channelAccessPoint;
            thisCal.ErrorModel = this.channelAccessPoint.TrCalibrator.CalType;

            // init receives the table's NumPoints and 2 before any data goes in. DataIn and
            // copyTermIn come after it.
            thisCal.init(this.channelAccessPoint.RFCalCoefficientsTable.NumPoints, 2);

            thisCal.IncludeIsolation = this.channelAccessPoint.TrCalibrator.IncludeIsolation;
            // The frequency list goes in as an array under FREQ before any error term is copied.
            thisCal.DataIn("FREQ", channelAccessPoint.RFCalCoefficientsTable.FrequencyList.ToArray());
            // Each OC name is paired with one error term by position. The same twelve pairs are
            // repeated in the two-port block of RecallCal(CalType, ValleNor), so a change here
            // must be made there too. Note that OC7 and OC8 take LoadMatch_21 and LoadMatch_11 in
            // that order.
            thisCal.copyTermIn("OC1", MTEnum.ErrorTerms.Directivity_11);
            thisCal.copyTermIn("OC2", MTEnum.ErrorTerms.SourceMatch_11);
            thisCal.copyTermIn("OC3", MTEnum.ErrorTerms.ReflectionTrackingError_11);
            thisCal.copyTermIn("OC4", MTEnum.ErrorTerms.Directivity_22);
            thisCal.copyTermIn("OC5", MTEnum.ErrorTerms.SourceMatch_22);
            thisCal.copyTermIn("OC6", MTEnum.ErrorTerms.ReflectionTrackingError_22);
            thisCal.copyTermIn("OC7", MTEnum.ErrorTerms.LoadMatch_21);
            thisCal.copyTermIn("OC8", MTEnum.ErrorTerms.LoadMatch_11);
            thisCal.copyTermIn("OC9", MTEnum.ErrorTerms.TransmissionTrackingError_11);
            thisCal.copyTermIn("OC10", MTEnum.ErrorTerms.LoadMatch_22);
            thisCal.copyTermIn("OC11", MTEnum.ErrorTerms.TransmissionTrackingError_22);
            thisCal.copyTermIn("OC12", MTEnum.ErrorTerms.Isolation);

            return thisCal;

        }

        public BaseCal RecallCal(MTEnum.CalType myCalType, MTEnum.ValleNor valleNor)
        {
            BaseCal thisCal;
            // calSize starts at 2 and only the branches below change it, so it ends as 1, 2 or 4.
            // That value decides which OC blocks are copied.
            int calSize = 2;

            // NI37xxSinglePort wins over any CalType and gives CalSOLT1 with size 1.
            if ((valleNor == MTEnum.ValleNor.NI37xxSinglePort))
            {
                thisCal = new CalSOLT1();
                calSize = 1;
            }
            else
                if (myCalType == MTEnum.CalType.FourPortQuad)
                {
                    // Six layouts map to CalSOLT4 with size 4: FourPortQuad, FourPortQuadRevMixer,
                    // FourPortQuadFwdMixer, FourPortSplit, FourPortSplitRevMixer and
                    // FourPortQuadFWD. The isolation layouts and FourPortFullBalanced2GND are not
                    // among them and stay at size 2.
                    thisCal = new CalSOLT4();
                    calSize = 4;
                }
                else
                    if (myCalType == MTEnum.CalType.FourPortQuadRevMixer)
                    {
                        thisCal = new CalSOLT4();
                        calSize = 4;
                    }
                    else
                    {
                        if (myCalType == MTEnum.CalType.FourPortQuadFwdMixer)
                        {
                            thisCal = new CalSOLT4();
                            calSize = 4;
                        }
                        else
                            if (myCalType == MTEnum.CalType.FourPortSplit)
                            {
                                thisCal = new CalSOLT4();
                                calSize = 4;
                            }
                            else
                            {

                                if (myCalType == MTEnum.CalType.FourPortSplitRevMixer)
                                {
                                    thisCal = new CalSOLT4();
                                    calSize = 4;

                                }
                                else
                                {
                                    if (myCalType == MTEnum.CalType.FourPortQuadFWD)
                                    {
                                        thisCal = new CalSOLT4();
                                        calSize = 4;
                                    }
                                    else
                                    {
                                        // Every other layout falls back to CalSOLT with calSize
                                        // still 2.
                                        thisCal = new CalSOLT();
                                    }
                                }
                            }
                    }




            thisCal.ValleNor = valleNor;
            thisCal.ChannelAccessPoint = this.channelAccessPoint;
            // ErrorModel comes from TrCalibrator.CalType and not from myCalType. Here myCalType
            // only chooses the class, the size and the port-type loop.
            thisCal.ErrorModel = this.channelAccessPoint.TrCalibrator.CalType;

            // init gets the size worked out above. For example, FourPortSplit on non-single-port
            // hardware passes NumPoints and 4.
            thisCal.init(this.channelAccessPoint.RFCalCoefficientsTable.NumPoints, calSize);

            thisCal.IncludeIsolation = this.channelAccessPoint.TrCalibrator.IncludeIsolation;
            thisCal.DataIn("FREQ", channelAccessPoint.RFCalCoefficientsTable.FrequencyList.ToArray());
            // Two-port and four-port recalls share the OC1 to OC12 pairing, and the four-port case
            // adds OC13 to OC40 on top of it.
            if (calSize == 2 || calSize == 4)
            {
                thisCal.copyTermIn("OC1", MTEnum.ErrorTerms.Directivity_11);
                thisCal.copyTermIn("OC2", MTEnum.ErrorTerms.SourceMatch_11);
                thisCal.copyTermIn("OC3", MTEnum.ErrorTerms.ReflectionTrackingError_11);
                thisCal.copyTermIn("OC4", MTEnum.ErrorTerms.Directivity_22);
                thisCal.copyTermIn("OC5", MTEnum.ErrorTerms.SourceMatch_22);
                thisCal.copyTermIn("OC6", MTEnum.ErrorTerms.ReflectionTrackingError_22);
                thisCal.copyTermIn("OC7", MTEnum.ErrorTerms.LoadMatch_21);
                thisCal.copyTermIn("OC8", MTEnum.ErrorTerms.LoadMatch_11);
                thisCal.copyTermIn("OC9", MTEnum.ErrorTerms.TransmissionTrackingError_11);
                thisCal.copyTermIn("OC10", MTEnum.ErrorTerms.LoadMatch_22);
                thisCal.copyTermIn("OC11", MTEnum.ErrorTerms.TransmissionTrackingError_22);
                thisCal.copyTermIn("OC12", MTEnum.ErrorTerms.Isolation);
            }
            if (calSize == 4)
            {
                // The four-port block extends the names to OC40, pairing 28 more terms in a fixed
                // order that ends with ContactPortMatch and MixerPortMatch.
                thisCal.copyTermIn("OC13", MTEnum.ErrorTerms.Directivity_33);
                thisCal.copyTermIn("OC14", MTEnum.ErrorTerms.SourceMatch_33);
                thisCal.copyTermIn("OC15", MTEnum.ErrorTerms.ReflectionTrackingError_33);
                thisCal.copyTermIn("OC16", MTEnum.ErrorTerms.Directivity_44);
                thisCal.copyTermIn("OC17", MTEnum.ErrorTerms.SourceMatch_44);
                thisCal.copyTermIn("OC18", MTEnum.ErrorTerms.ReflectionTrackingError_44);
                thisCal.copyTermIn("OC19", MTEnum.ErrorTerms.LoadMatch_43);
                thisCal.copyTermIn("OC20", MTEnum.ErrorTerms.LoadMatch_42);
                thisCal.copyTermIn("OC21", MTEnum.ErrorTerms.LoadMatch_41);
                thisCal.copyTermIn("OC22", MTEnum.ErrorTerms.LoadMatch_31);
                thisCal.copyTermIn("OC23", MTEnum.ErrorTerms.LoadMatch_32);
                thisCal.copyTermIn("OC24", MTEnum.ErrorTerms.LoadMatch_34);
                thisCal.copyTermIn("OC25", MTEnum.ErrorTerms.TransmissionTrackingError_31);
                thisCal.copyTermIn("OC26", MTEnum.ErrorTerms.TransmissionTrackingError_32);
                thisCal.copyTermIn("OC27", MTEnum.ErrorTerms.TransmissionTrackingError_34);
                thisCal.copyTermIn("OC28", MTEnum.ErrorTerms.TransmissionTrackingError_41);
                thisCal.copyTermIn("OC29", MTEnum.ErrorTerms.TransmissionTrackingError_42);
                thisCal.copyTermIn("OC30", MTEnum.ErrorTerms.TransmissionTrackingError_43);
                thisCal.copyTermIn("OC31", MTEnum.ErrorTerms.LoadMatch_33);
                thisCal.copyTermIn("OC32", MTEnum.ErrorTerms.TransmissionTrack_41);
                thisCal.copyTermIn("OC33", MTEnum.ErrorTerms.TransmissionTrack_42);
                thisCal.copyTermIn("OC34", MTEnum.ErrorTerms.TransmissionTrack_43);
                thisCal.copyTermIn("OC35", MTEnum.ErrorTerms.TransmissionTrack_31);
                thisCal.copyTermIn("OC36", MTEnum.ErrorTerms.TransmissionTrack_32);
                thisCal.copyTermIn("OC37", MTEnum.ErrorTerms.TransmissionTrack_34);
                thisCal.copyTermIn("OC38", MTEnum.ErrorTerms.LoadMatch_44);
                thisCal.copyTermIn("OC39", MTEnum.ErrorTerms.ContactPortMatch);
                thisCal.copyTermIn("OC40", MTEnum.ErrorTerms.MixerPortMatch);
                // writeCal4 runs once all forty terms are in and before any port types are
                // registered.
                thisCal.writeCal4();
                // Port types come from the keys of the existing calibration's CalLists.
                // SplitRevMixer and QuadRevMixer give every key a fixed type, FullTwoPort and
                // OnePathTwoPort. Split and QuadFwdMixer copy each key's own stored type.
                // FourPortQuad and FourPortQuadFWD register none, and an empty CalLists adds
                // nothing.
                if (myCalType == MTEnum.CalType.FourPortSplitRevMixer)
                {

                    foreach (CalPortBitField key in this.channelAccessPoint.TrCalibrator.ExistingCal.CalLists.Keys)
                    {
                        // addPortType takes the key as a ushort.
                        ushort thisKey = (ushort)key;
                        thisCal.addPortType(thisKey, MTEnum.CalType.FullTwoPort);

                    }

                }
                else
                    if (myCalType == MTEnum.CalType.FourPortSplit)
                    {

                        foreach (CalPortBitField key in this.channelAccessPoint.TrCalibrator.ExistingCal.CalLists.Keys)
                        {
                            ushort thisKey = (ushort)key;
                            // The ushort is cast back to CalPortBitField to look up the same entry
                            // whose key is being registered.
                            thisCal.addPortType(thisKey, this.channelAccessPoint.TrCalibrator.ExistingCal.CalLists[(CalPortBitField)thisKey]);

                        }

                    }
                    else
                        if (myCalType == MTEnum.CalType.FourPortQuadRevMixer)
                        {

                            foreach (CalPortBitField key in this.channelAccessPoint.TrCalibrator.ExistingCal.CalLists.Keys)
                            {
                                ushort thisKey = (ushort)key;
                                thisCal.addPortType(thisKey, MTEnum.CalType.OnePathTwoPort);

                            }

                        }
                        else
                            if (myCalType == MTEnum.CalType.FourPortQuadFwdMixer)
                            {

                                foreach (CalPortBitField key in this.channelAccessPoint.TrCalibrator.ExistingCal.CalLists.Keys)
                                {
                                    ushort thisKey = (ushort)key;
                                    thisCal.addPortType(thisKey, this.channelAccessPoint.TrCalibrator.ExistingCal.CalLists[(CalPortBitField)thisKey]);

                                }
                            }

                           



            }
            // calSize 1 is set only by the NI37xxSinglePort branch, so this block never runs
            // together with the blocks above.
            if (calSize == 1)
            {
                // Single-port names use their own order, different from the two-port map: OC2 is
                // reflection tracking and OC3 is source match.
                thisCal.copyTermIn("OC1", MTEnum.ErrorTerms.Directivity_1P);
                thisCal.copyTermIn("OC2", MTEnum.ErrorTerms.ReflectionTrackingError_1P);
                thisCal.copyTermIn("OC3", MTEnum.ErrorTerms.SourceMatch_1P);
                // Pairs sixteen more names with error-term values by number. With i = 1, OC4 gets
                // value 258; with i = 16, OC19 gets 273. The names and values therefore step
                // together from OC4 to OC19 and 258 to 273.
                for (int i = 1; i <= 16; i++)
                {
                    thisCal.copyTermIn("OC" + (i + 3).ToString(), (MTEnum.ErrorTerms)(257 + i));

                }
                // This check is reached only on single-port hardware, because the block needs
                // calSize 1. It then copies each existing CalLists entry's own type.
                if (myCalType == MTEnum.CalType.FourPortFullBalanced2GND)
                {


                    foreach (CalPortBitField key in this.channelAccessPoint.TrCalibrator.ExistingCal.CalLists.Keys)
                    {
                        ushort thisKey = (ushort)key;
                        thisCal.addPortType(thisKey, this.channelAccessPoint.TrCalibrator.ExistingCal.CalLists[(CalPortBitField)thisKey]);

                    }
                }


            }
            // The returned object carries the channel reference but has not been through the
            // access-point form of init.
            return thisCal;
       }
        #endregion
        #region Recall Factory Methods
        public BaseCal RecallFactoryCal1P(MTEnum.ValleNor valleNor)
        {
            // Builds a one-port correction from the factory table rather than the user table.
            // ErrorModel and IncludeIsolation are not set here, unlike in RecallCal.
            BaseCal thisCal = new CalSOLT();
            thisCal.ValleNor = valleNor;
            thisCal.ChannelAccessPoint = this.channelAccessPoint;
            thisCal.init(this.channelAccessPoint.FactoryRFCalCoefficientsTable.NumPoints, 1);
            thisCal.DataIn("FREQ", channelAccessPoint.FactoryRFCalCoefficientsTable.FrequencyList.ToArray());
            // Each term gets its own list of NPoints values, read after init. Every DataValue here
            // must hold at least NPoints entries, for indices 0 to NPoints minus 1.
            List<FloatComplex> S11Factory = new List<FloatComplex>();
            for (int i = 0; i < thisCal.NPoints; i++)
            {
                S11Factory.Add(thisCal.ChannelAccessPoint.FactoryRFCalCoefficientsTable[MTEnum.ErrorTerms.SourceMatch_1P].DataValue[i]);

            }
            List<FloatComplex> DirectivityFactory = new List<FloatComplex>();
            for (int i = 0; i < thisCal.NPoints; i++)
            {
                DirectivityFactory.Add(thisCal.ChannelAccessPoint.FactoryRFCalCoefficientsTable[MTEnum.ErrorTerms.Directivity_1P].DataValue[i]);

            }
            List<FloatComplex> TrackingFactory = new List<FloatComplex>();
            for (int i = 0; i < thisCal.NPoints; i++)
            {
                TrackingFactory.Add(thisCal.ChannelAccessPoint.FactoryRFCalCoefficientsTable[MTEnum.ErrorTerms.ReflectionTrackingError_1P].DataValue[i]);

            }




            // The lists are passed by position as source match, directivity and tracking, which is
            // not the order they were built in.
            thisCal.setupRFFactoryCorrection(channelAccessPoint.FactoryRFCalCoefficientsTable.FrequencyList, S11Factory, DirectivityFactory, TrackingFactory);
            return thisCal;

        }
        public BaseCal RecallFactoryCal(MTEnum.ValleNor valleNor)
        {
            // Two-port factory recall reads eight term lists from the factory table and passes
            // them to the eight-list form of setupRFFactoryCorrection.
            BaseCal thisCal = new CalSOLT();
            thisCal.ValleNor = valleNor;
            thisCal.ChannelAccessPoint = this.channelAccessPoint;
            // init gets the factory table's point count, not the user table's, and 2 ports.
            thisCal.init(this.channelAccessPoint.FactoryRFCalCoefficientsTable.NumPoints, 2);
            thisCal.DataIn("FREQ", channelAccessPoint.FactoryRFCalCoefficientsTable.FrequencyList.ToArray());
            List<FloatComplex> S11Factory = new List<FloatComplex>();
            for (int i = 0; i < thisCal.NPoints; i++)
            {
                S11Factory.Add(thisCal.ChannelAccessPoint.FactoryRFCalCoefficientsTable[MTEnum.ErrorTerms.SourceMatch_11].DataValue[i]);

            }
            List<FloatComplex> DirectivityFactory = new List<FloatComplex>();
            for (int i = 0; i < thisCal.NPoints; i++)
            {
                DirectivityFactory.Add(thisCal.ChannelAccessPoint.FactoryRFCalCoefficientsTable[MTEnum.ErrorTerms.Directivity_11].DataValue[i]);

            }
            List<FloatComplex> TrackingFactory = new List<FloatComplex>();
            for (int i = 0; i < thisCal.NPoints; i++)
            {
                TrackingFactory.Add(thisCal.ChannelAccessPoint.FactoryRFCalCoefficientsTable[MTEnum.ErrorTerms.ReflectionTrackingError_11].DataValue[i]);

            }
            List<FloatComplex> DirectivityFactory22 = new List<FloatComplex>();
            for (int i = 0; i < thisCal.NPoints; i++)
            {
                DirectivityFactory22.Add(thisCal.ChannelAccessPoint.FactoryRFCalCoefficientsTable[MTEnum.ErrorTerms.Directivity_22].DataValue[i]);

            }
            List<FloatComplex> LMFactory21 = new List<FloatComplex>();
            for (int i = 0; i < thisCal.NPoints; i++)
            {
                LMFactory21.Add(thisCal.ChannelAccessPoint.FactoryRFCalCoefficientsTable[MTEnum.ErrorTerms.LoadMatch_21].DataValue[i]);

            }
            List<FloatComplex> LMFactory11 = new List<FloatComplex>();
            for (int i = 0; i < thisCal.NPoints; i++)
            {
                LMFactory11.Add(thisCal.ChannelAccessPoint.FactoryRFCalCoefficientsTable[MTEnum.ErrorTerms.LoadMatch_11].DataValue[i]);

            }
            // Despite the 21 in its name, this list holds TransmissionTrackingError_11.
            List<FloatComplex> TransFactory21 = new List<FloatComplex>();
            for (int i = 0; i < thisCal.NPoints; i++)
            {
                TransFactory21.Add(thisCal.ChannelAccessPoint.FactoryRFCalCoefficientsTable[MTEnum.ErrorTerms.TransmissionTrackingError_11].DataValue[i]);

            }
            List<FloatComplex> LMFactory22 = new List<FloatComplex>();
            for (int i = 0; i < thisCal.NPoints; i++)
            {
                LMFactory22.Add(thisCal.ChannelAccessPoint.FactoryRFCalCoefficientsTable[MTEnum.ErrorTerms.LoadMatch_22].DataValue[i]);

            }



            // The order is reflection tracking 11, load match 22, directivity 22, transmission
            // tracking 11, directivity 11, load match 21, source match 11 and load match 11.
            // RecallFactoryCal4p repeats this exact call, so the two must change together.
            thisCal.setupRFFactoryCorrection(channelAccessPoint.FactoryRFCalCoefficientsTable.FrequencyList, TrackingFactory, LMFactory22, DirectivityFactory22, TransFactory21, DirectivityFactory, LMFactory21, S11Factory, LMFactory11);
            return thisCal;

        }
        public BaseCal RecallFactoryCal4p(MTEnum.ValleNor valleNor)
        {
            // The four-port factory recall still builds a CalSOLT, with 4 passed to init, and
            // reads forty term lists. Eight go through the two-port setup call and the other
            // thirty-two through the additional-terms call.
            BaseCal thisCal = new CalSOLT();
            thisCal.ValleNor = valleNor;
            thisCal.ChannelAccessPoint = this.channelAccessPoint;
            thisCal.init(this.channelAccessPoint.FactoryRFCalCoefficientsTable.NumPoints, 4);
            thisCal.DataIn("FREQ", channelAccessPoint.FactoryRFCalCoefficientsTable.FrequencyList.ToArray());
            List<FloatComplex> S11Factory = new List<FloatComplex>();
            for (int i = 0; i < thisCal.NPoints; i++)
            {
                S11Factory.Add(thisCal.ChannelAccessPoint.FactoryRFCalCoefficientsTable[MTEnum.ErrorTerms.SourceMatch_11].DataValue[i]);

            }
            List<FloatComplex> DirectivityFactory = new List<FloatComplex>();
            for (int i = 0; i < thisCal.NPoints; i++)
            {
                DirectivityFactory.Add(thisCal.ChannelAccessPoint.FactoryRFCalCoefficientsTable[MTEnum.ErrorTerms.Directivity_11].DataValue[i]);

            }
            List<FloatComplex> TrackingFactory = new List<FloatComplex>();
            for (int i = 0; i < thisCal.NPoints; i++)
            {
                TrackingFactory.Add(thisCal.ChannelAccessPoint.FactoryRFCalCoefficientsTable[MTEnum.ErrorTerms.ReflectionTrackingError_11].DataValue[i]);

            }
            // The port-2 source match and tracking read here are used only by the additional-terms
            // call, not the eight-list call.
            List<FloatComplex> S22Factory = new List<FloatComplex>();
            for (int i = 0; i < thisCal.NPoints; i++)
            {
                S22Factory.Add(thisCal.ChannelAccessPoint.FactoryRFCalCoefficientsTable[MTEnum.ErrorTerms.SourceMatch_22].DataValue[i]);

            }
            List<FloatComplex> DirectivityFactory22 = new List<FloatComplex>();
            for (int i = 0; i < thisCal.NPoints; i++)
            {
                DirectivityFactory22.Add(thisCal.ChannelAccessPoint.FactoryRFCalCoefficientsTable[MTEnum.ErrorTerms.Directivity_22].DataValue[i]);

            }
            List<FloatComplex> TrackingFactory22 = new List<FloatComplex>();
            for (int i = 0; i < thisCal.NPoints; i++)
            {
                TrackingFactory22.Add(thisCal.ChannelAccessPoint.FactoryRFCalCoefficientsTable[MTEnum.ErrorTerms.ReflectionTrackingError_22].DataValue[i]);

            }


            // Isolation is read from the factory table and passed only to the additional-terms
            // call.
            List<FloatComplex> ISOFactory = new List<FloatComplex>();
            for (int i = 0; i < thisCal.NPoints; i++)
            {
                ISOFactory.Add(thisCal.ChannelAccessPoint.FactoryRFCalCoefficientsTable[MTEnum.ErrorTerms.Isolation].DataValue[i]);

            }
            List<FloatComplex> LMFactory21 = new List<FloatComplex>();
            for (int i = 0; i < thisCal.NPoints; i++)
            {
                LMFactory21.Add(thisCal.ChannelAccessPoint.FactoryRFCalCoefficientsTable[MTEnum.ErrorTerms.LoadMatch_21].DataValue[i]);

            }
            List<FloatComplex> LMFactory11 = new List<FloatComplex>();
            for (int i = 0; i < thisCal.NPoints; i++)
            {
                LMFactory11.Add(thisCal.ChannelAccessPoint.FactoryRFCalCoefficientsTable[MTEnum.ErrorTerms.LoadMatch_11].DataValue[i]);

            }
            List<FloatComplex> TransFactory21 = new List<FloatComplex>();
            for (int i = 0; i < thisCal.NPoints; i++)
            {
                TransFactory21.Add(thisCal.ChannelAccessPoint.FactoryRFCalCoefficientsTable[MTEnum.ErrorTerms.TransmissionTrackingError_11].DataValue[i]);

            }
            List<FloatComplex> LMFactory22 = new List<FloatComplex>();
            for (int i = 0; i < thisCal.NPoints; i++)
            {
                LMFactory22.Add(thisCal.ChannelAccessPoint.FactoryRFCalCoefficientsTable[MTEnum.ErrorTerms.LoadMatch_22].DataValue[i]);

            }
            List<FloatComplex> TransFactory22 = new List<FloatComplex>();
            for (int i = 0; i < thisCal.NPoints; i++)
            {
                TransFactory22.Add(thisCal.ChannelAccessPoint.FactoryRFCalCoefficientsTable[MTEnum.ErrorTerms.TransmissionTrackingError_22].DataValue[i]);

            }

            List<FloatComplex> S33Factory = new List<FloatComplex>();
            for (int i = 0; i < thisCal.NPoints; i++)
            {
                S33Factory.Add(thisCal.ChannelAccessPoint.FactoryRFCalCoefficientsTable[MTEnum.ErrorTerms.SourceMatch_33].DataValue[i]);

            }
            List<FloatComplex> DirectivityFactory33 = new List<FloatComplex>();
            for (int i = 0; i < thisCal.NPoints; i++)
            {
                DirectivityFactory33.Add(thisCal.ChannelAccessPoint.FactoryRFCalCoefficientsTable[MTEnum.ErrorTerms.Directivity_33].DataValue[i]);

            }
            List<FloatComplex> TrackingFactory33 = new List<FloatComplex>();
            for (int i = 0; i < thisCal.NPoints; i++)
            {
                TrackingFactory33.Add(thisCal.ChannelAccessPoint.FactoryRFCalCoefficientsTable[MTEnum.ErrorTerms.ReflectionTrackingError_33].DataValue[i]);

            }
            List<FloatComplex> S44Factory = new List<FloatComplex>();
            for (int i = 0; i < thisCal.NPoints; i++)
            {
                S44Factory.Add(thisCal.ChannelAccessPoint.FactoryRFCalCoefficientsTable[MTEnum.ErrorTerms.SourceMatch_44].DataValue[i]);

            }
            List<FloatComplex> DirectivityFactory44 = new List<FloatComplex>();
            for (int i = 0; i < thisCal.NPoints; i++)
            {
                DirectivityFactory44.Add(thisCal.ChannelAccessPoint.FactoryRFCalCoefficientsTable[MTEnum.ErrorTerms.Directivity_44].DataValue[i]);

            }
            List<FloatComplex> TrackingFactory44 = new List<FloatComplex>();
            for (int i = 0; i < thisCal.NPoints; i++)
            {
                TrackingFactory44.Add(thisCal.ChannelAccessPoint.FactoryRFCalCoefficientsTable[MTEnum.ErrorTerms.ReflectionTrackingError_44].DataValue[i]);

            }

            List<FloatComplex> LMFactory43 = new List<FloatComplex>();
            for (int i = 0; i < thisCal.NPoints; i++)
            {
                LMFactory43.Add(thisCal.ChannelAccessPoint.FactoryRFCalCoefficientsTable[MTEnum.ErrorTerms.LoadMatch_43].DataValue[i]);

            }
            List<FloatComplex> LMFactory42 = new List<FloatComplex>();
            for (int i = 0; i < thisCal.NPoints; i++)
            {
                LMFactory42.Add(thisCal.ChannelAccessPoint.FactoryRFCalCoefficientsTable[MTEnum.ErrorTerms.LoadMatch_42].DataValue[i]);

            }
            List<FloatComplex> LMFactory41 = new List<FloatComplex>();
            for (int i = 0; i < thisCal.NPoints; i++)
            {
                LMFactory41.Add(thisCal.ChannelAccessPoint.FactoryRFCalCoefficientsTable[MTEnum.ErrorTerms.LoadMatch_41].DataValue[i]);

            }
            List<FloatComplex> LMFactory31 = new List<FloatComplex>();
            for (int i = 0; i < thisCal.NPoints; i++)
            {
                LMFactory31.Add(thisCal.ChannelAccessPoint.FactoryRFCalCoefficientsTable[MTEnum.ErrorTerms.LoadMatch_31].DataValue[i]);

            }
            List<FloatComplex> LMFactory32 = new List<FloatComplex>();
            for (int i = 0; i < thisCal.NPoints; i++)
            {
                LMFactory32.Add(thisCal.ChannelAccessPoint.FactoryRFCalCoefficientsTable[MTEnum.ErrorTerms.LoadMatch_32].DataValue[i]);

            }
            List<FloatComplex> LMFactory34 = new List<FloatComplex>();
            for (int i = 0; i < thisCal.NPoints; i++)
            {
                LMFactory34.Add(thisCal.ChannelAccessPoint.FactoryRFCalCoefficientsTable[MTEnum.ErrorTerms.LoadMatch_34].DataValue[i]);

            }
            // TransFactory41 to 43 hold TransmissionTrackingError_4x, and TransTrackFactory41 to
            // 43 hold TransmissionTrack_4x. For port 3 the pattern flips: TransErrorFactory3x hold
            // TransmissionTrackingError_3x, and TransFactory3x hold TransmissionTrack_3x.
            List<FloatComplex> TransFactory41 = new List<FloatComplex>();
            for (int i = 0; i < thisCal.NPoints; i++)
            {
                TransFactory41.Add(thisCal.ChannelAccessPoint.FactoryRFCalCoefficientsTable[MTEnum.ErrorTerms.TransmissionTrackingError_41].DataValue[i]);

            }
            List<FloatComplex> TransFactory42 = new List<FloatComplex>();
            for (int i = 0; i < thisCal.NPoints; i++)
            {
                TransFactory42.Add(thisCal.ChannelAccessPoint.FactoryRFCalCoefficientsTable[MTEnum.ErrorTerms.TransmissionTrackingError_42].DataValue[i]);

            }
            List<FloatComplex> TransFactory43 = new List<FloatComplex>();
            for (int i = 0; i < thisCal.NPoints; i++)
            {
                TransFactory43.Add(thisCal.ChannelAccessPoint.FactoryRFCalCoefficientsTable[MTEnum.ErrorTerms.TransmissionTrackingError_43].DataValue[i]);

            }
            List<FloatComplex> TransErrorFactory31 = new List<FloatComplex>();
            for (int i = 0; i < thisCal.NPoints; i++)
            {
                TransErrorFactory31.Add(thisCal.ChannelAccessPoint.FactoryRFCalCoefficientsTable[MTEnum.ErrorTerms.TransmissionTrackingError_31].DataValue[i]);

            }
            List<FloatComplex> TransErrorFactory32 = new List<FloatComplex>();
            for (int i = 0; i < thisCal.NPoints; i++)
            {
                TransErrorFactory32.Add(thisCal.ChannelAccessPoint.FactoryRFCalCoefficientsTable[MTEnum.ErrorTerms.TransmissionTrackingError_32].DataValue[i]);

            }
            List<FloatComplex> TransErrorFactory34 = new List<FloatComplex>();
            for (int i = 0; i < thisCal.NPoints; i++)
            {
                TransErrorFactory34.Add(thisCal.ChannelAccessPoint.FactoryRFCalCoefficientsTable[MTEnum.ErrorTerms.TransmissionTrackingError_34].DataValue[i]);

            }
            List<FloatComplex> TransFactory31 = new List<FloatComplex>();
            for (int i = 0; i < thisCal.NPoints; i++)
            {
                TransFactory31.Add(thisCal.ChannelAccessPoint.FactoryRFCalCoefficientsTable[MTEnum.ErrorTerms.TransmissionTrack_31].DataValue[i]);

            }
            List<FloatComplex> TransFactory32 = new List<FloatComplex>();
            for (int i = 0; i < thisCal.NPoints; i++)
            {
                TransFactory32.Add(thisCal.ChannelAccessPoint.FactoryRFCalCoefficientsTable[MTEnum.ErrorTerms.TransmissionTrack_32].DataValue[i]);

            }
            List<FloatComplex> TransFactory34 = new List<FloatComplex>();
            for (int i = 0; i < thisCal.NPoints; i++)
            {
                TransFactory34.Add(thisCal.ChannelAccessPoint.FactoryRFCalCoefficientsTable[MTEnum.ErrorTerms.TransmissionTrack_34].DataValue[i]);

            }
            List<FloatComplex> TransTrackFactory41 = new List<FloatComplex>();
            for (int i = 0; i < thisCal.NPoints; i++)
            {
                TransTrackFactory41.Add(thisCal.ChannelAccessPoint.FactoryRFCalCoefficientsTable[MTEnum.ErrorTerms.TransmissionTrack_41].DataValue[i]);

            }
            List<FloatComplex> TransTrackFactory42 = new List<FloatComplex>();
            for (int i = 0; i < thisCal.NPoints; i++)
            {
                TransTrackFactory42.Add(thisCal.ChannelAccessPoint.FactoryRFCalCoefficientsTable[MTEnum.ErrorTerms.TransmissionTrack_42].DataValue[i]);

            }
            List<FloatComplex> TransTrackFactory43 = new List<FloatComplex>();
            for (int i = 0; i < thisCal.NPoints; i++)
            {
                TransTrackFactory43.Add(thisCal.ChannelAccessPoint.FactoryRFCalCoefficientsTable[MTEnum.ErrorTerms.TransmissionTrack_43].DataValue[i]);

            }

            // LoadMatch_33 and LoadMatch_44 are read near the end but sit at different positions
            // in the call below.
            List<FloatComplex> LMFactory33 = new List<FloatComplex>();
            for (int i = 0; i < thisCal.NPoints; i++)
            {
                LMFactory33.Add(thisCal.ChannelAccessPoint.FactoryRFCalCoefficientsTable[MTEnum.ErrorTerms.LoadMatch_33].DataValue[i]);

            }
            List<FloatComplex> LMFactory44 = new List<FloatComplex>();
            for (int i = 0; i < thisCal.NPoints; i++)
            {
                LMFactory44.Add(thisCal.ChannelAccessPoint.FactoryRFCalCoefficientsTable[MTEnum.ErrorTerms.LoadMatch_44].DataValue[i]);

            }
            List<FloatComplex> ContactPortMatchFactory = new List<FloatComplex>();
            for (int i = 0; i < thisCal.NPoints; i++)
            {
                ContactPortMatchFactory.Add(thisCal.ChannelAccessPoint.FactoryRFCalCoefficientsTable[MTEnum.ErrorTerms.ContactPortMatch].DataValue[i]);

            }
            List<FloatComplex> MixerPortMatchFactory = new List<FloatComplex>();
            for (int i = 0; i < thisCal.NPoints; i++)
            {
                MixerPortMatchFactory.Add(thisCal.ChannelAccessPoint.FactoryRFCalCoefficientsTable[MTEnum.ErrorTerms.MixerPortMatch].DataValue[i]);

            }







            // The same eight lists in the same order as RecallFactoryCal, applied before the
            // additional terms.
            thisCal.setupRFFactoryCorrection(channelAccessPoint.FactoryRFCalCoefficientsTable.FrequencyList, TrackingFactory, LMFactory22, DirectivityFactory22, TransFactory21, DirectivityFactory, LMFactory21, S11Factory, LMFactory11);

            // The remaining thirty-two lists go in a fixed positional order that does not follow
            // how they were built. It starts with TrackingFactory44, TransFactory43 and
            // LMFactory33 and ends with LMFactory44, ContactPortMatchFactory and
            // MixerPortMatchFactory. Check each position against the parameter list before
            // reordering anything.
            thisCal.setupRFFactoryCorrection_AdditionalTerms
                (channelAccessPoint.FactoryRFCalCoefficientsTable.FrequencyList,
                TrackingFactory44, TransFactory43, LMFactory33, TransTrackFactory41, DirectivityFactory33, TransErrorFactory31,
                LMFactory42, TransTrackFactory43, S22Factory, TrackingFactory22, TransFactory22, ISOFactory,
                S33Factory, TrackingFactory33, DirectivityFactory44, S44Factory, LMFactory43, LMFactory41,
                LMFactory31, LMFactory32, LMFactory34, TransErrorFactory32, TransErrorFactory34, TransFactory41,
                TransFactory42, TransTrackFactory42, TransFactory31, TransFactory32, TransFactory34, LMFactory44,
                ContactPortMatchFactory, MixerPortMatchFactory);
            // As in the other factory recalls, ErrorModel and IncludeIsolation are left as the new
            // CalSOLT has them.
            return thisCal;
        }
        #endregion

    }
}
