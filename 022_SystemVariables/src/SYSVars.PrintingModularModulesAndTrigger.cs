/*
 * Translates numeric, string and boolean settings from callers into writes on the middle-tier
 * channel, multiple-source, trigger, color and printing objects, and reads several of them back in
 * the same outside encoding. Each handler looks up its target afresh through svs_channelptr or
 * svs_mscptr with the caller's channel number. The handlers share no state of their own except the
 * multiple-source flags touched by svs_modularbbctrlptr. Many setters refuse or skip a change
 * while the channel's IMD view is on. Paired setters and queries (trigger mode, gain ranging,
 * banded search ranges) must keep their mappings inverse so a value written can be read back
 * unchanged.
 */
using System;
using System.Windows.Forms;

namespace SystemVariables
{
    public partial class SYSVars
    {
        /// <summary>
        /// Maps a 1-based trace number to a receiver: 1 gives REC_A and 8 gives REC_H, in
        /// alphabetical order; 0, negatives and anything above 8 throw ArgumentException.
        /// </summary>
        private AC_MiddleTierPublic.MTEnum.PulseReceiverType GetAFCWReceiverType(int trace)
        {
            switch (trace)
            {
                case 1:
                    return AC_MiddleTierPublic.MTEnum.PulseReceiverType.REC_A;
                case 2:
                    return AC_MiddleTierPublic.MTEnum.PulseReceiverType.REC_B;
                case 3:
                    return AC_MiddleTierPublic.MTEnum.PulseReceiverType.REC_C;
                case 4:
                    return AC_MiddleTierPublic.MTEnum.PulseReceiverType.REC_D;
                case 5:
                    return AC_MiddleTierPublic.MTEnum.PulseReceiverType.REC_E;
                case 6:
                    return AC_MiddleTierPublic.MTEnum.PulseReceiverType.REC_F;
                case 7:
                    return AC_MiddleTierPublic.MTEnum.PulseReceiverType.REC_G;
                case 8:
                    return AC_MiddleTierPublic.MTEnum.PulseReceiverType.REC_H;
                default:
                    throw new ArgumentException("Invalid AFCW Receiver Type");
            }
        }

        private void svs_SetRPDielectricType(int channel, int value)
        {
            // The channel lookup and the IMD view block both run before the write, so a blocked
            // channel is left with its old dielectric type.
            AC_MiddleTierPublic.IChannel channelptr = svs_channelptr(channel);
            BlockifIMDView(channel);
            // The integer is cast straight to the enum without a range check, so any integer is
            // accepted by this line.
            channelptr.CurrentApplication.ReferencePlane.DielectricType = (AC_MiddleTierPublic.MTEnum.DielectricEnum)value;
        }

        private void svs_SetRPLineType(int channel, int value) 
        {
            AC_MiddleTierPublic.IChannel channelptr = svs_channelptr(channel);
            BlockifIMDView(channel);
            // Same pattern as the dielectric setter: block check first, then an unchecked cast of
            // the integer to LineType.
            channelptr.CurrentApplication.ReferencePlane.LineType = (AC_MiddleTierPublic.MTEnum.LineType)value;
        }

        private void svs_SetImpedanceTransformation(int channel, Boolean value) {
            AC_MiddleTierPublic.IChannel channelptr = svs_channelptr(channel);
            BlockifIMDView(channel);
            // The flag is written on the channel's access point rather than the channel itself,
            // after the IMD view block check.
            AC_MiddleTierPublic.IChannelAccessPoint appaccessptr = svs_appaccessptr(channel);
            appaccessptr.ImpedanceTransformation.IsApply = value;
         }

        private void svs_SetModularBBRecvr(int channel, int value)
        {
            AC_MiddleTierPublic.IChannel channelptr = svs_channelptr(channel);
            AC_MiddleTierPublic.MTEnum.ModularRcvrConfig newValue = (AC_MiddleTierPublic.MTEnum.ModularRcvrConfig)value;
            // The change is allowed when there is no IMD view setup, when it is off, or when the
            // new value is neither mmVDI nor mmOML; only the combination of IMD view on and one of
            // those two values is rejected.
            if ((channelptr.CurrentApplication.IMDViewSetup == null) ||
                                        (!channelptr.CurrentApplication.IMDViewSetup.IsOn) ||
                                      (((newValue != AC_MiddleTierPublic.MTEnum.ModularRcvrConfig.mmVDI) &&
                                        (newValue != AC_MiddleTierPublic.MTEnum.ModularRcvrConfig.mmOML))))
            {
                // The same integer is cast again here, which gives the same enum value as
                // newValue.
                svs_channelptr(channel).TransmisionReflection.ModularSetup.RcvrConfig = (AC_MiddleTierPublic.MTEnum.ModularRcvrConfig)value;
            }
            else
            {
                throw new Exception("mm-VDI and mm-OML are not valid Receiver Config types for BB/mmWave (3739 Test Setup) in IMDView™");
            }
        }

        /// <summary>
        /// Returns whatever ManagedBmp.CreateGraphic reports; false is only the starting value and
        /// is always replaced.
        /// </summary>
        private bool svs_CreateGraphic(int colorscheme, int graphictype)
        {
            bool returnvalue = false;
            managedbitmap.ManagedBmp managedbmp = new managedbitmap.ManagedBmp();

            // Screen positions and sizes of both display panels, plus the two marker table flags,
            // are read from gpibData at call time so the capture matches the current layout.
            System.Drawing.Point p1 = mts.gpibData.VnaDispPanelToScreen;
            System.Drawing.Size s1 = mts.gpibData.VnaDispPanelSize;
            System.Drawing.Point p2 = mts.gpibData.VnaDispPanel2ToScreen;
            System.Drawing.Size s2 = mts.gpibData.VnaDispPanel2Size;
            bool isVisible = mts.gpibData.MarkerTableVisible;
            bool isShowTable = mts.gpibData.ShowTable;

            returnvalue = managedbmp.CreateGraphic(colorscheme, graphictype, p1, s1, p2, s2, isVisible, isShowTable);
            return returnvalue;
        }

        private void svs_setlimitlinecolor(int trace, System.Drawing.Color value, bool isInvert, bool isPerTrace)
        {
            // The per-trace choice is stored before the color, so it changes even when the color
            // write below throws.
            mts.ColorConfig.IsLimitLineColorPerTrace = isPerTrace;
            if (isInvert) 
            {
                if (isPerTrace)
                {
                    // trace is 1-based: trace 1 writes LimitLineColorList[0]; trace 0 gives index
                    // -1 and the list access fails.
                    mts.ColorConfig.LimitLineColorList[trace - 1].LimitLineInvert = value;
                }
                else
                {
                    mts.ColorConfig.LimitLineInvert = value;
                }
            }
            else
            {
                // With isInvert false the normal color is written, either per trace or once for
                // all traces, mirroring the invert branch above.
                if (isPerTrace)
                {
                    mts.ColorConfig.LimitLineColorList[trace - 1].LimitLineNormal = value;
                }
                else
                {
                    mts.ColorConfig.LimitLineNormal = value;
                }
            }
        }

        public void svs_PrintBitmap()
        {
            // A fresh ManagedBmp is created for each print call; nothing is kept between calls.
            managedbitmap.ManagedBmp managedbmp = new managedbitmap.ManagedBmp();
            managedbmp.PrintBitmap();           
        }

        public void svs_PrintPrinterGraphics()
        {
            managedbitmap.ManagedBmp managedbmp = new managedbitmap.ManagedBmp();           
            // The logo path comes from svs_getlogostring so print jobs and service log prints
            // choose the logo the same way.
            managedbmp.PrintPrinterGraphics(mts.gpibData.useLogoBmp, svs_getlogostring(), mts.gpibData.isSM6449, mts.gpibData.enableGraphicHeader);
        }

        private string svs_getlogostring()
        {
            // LogoPath is the default and is returned unchanged unless the flag below replaces it.
            string logo = mts.gpibData.LogoPath;
            if (mts.gpibData.useRendalorLogo)
            {
                // When useRendalorLogo is set, the bundled bitmap in the private dependencies
                // folder replaces LogoPath.
                logo = mts.SystemPath.DependenciesFolderPrivatePath + @"\rendalorlogo.bmp";
            }
            return logo;
        } 

        public void svs_PrintServiceLogs(string filename)
        {
            managedbitmap.ManagedBmp managedbmp = new managedbitmap.ManagedBmp();
            // Prints the named text file with the same logo choice used for graphics printing.
            managedbmp.PrintTextToDefaultPrinter(filename, mts.gpibData.useLogoBmp, svs_getlogostring());         
        }
       
        public void svs_extmodulecontroltype(int channel, int value)
        {
            AC_MiddleTierPublic.MTEnum.ExtModuleCtrlType ctrl_type = (AC_MiddleTierPublic.MTEnum.ExtModuleCtrlType)value;
            AC_MiddleTierPublic.IChannel channelptr = svs_channelptr(channel);
            // Both broadband and mmWave external sources are read up front; both must be active
            // for MMWAVE1_BBAND.
            bool bband = channelptr.ExternalSrcControl[AC_MiddleTierPublic.MTEnum.ExtSrcEnum.BBAND].IsActive;
            bool bmm = channelptr.ExternalSrcControl[AC_MiddleTierPublic.MTEnum.ExtSrcEnum.MMWAVE].IsActive;

            // For example, with BBAND active but MMWAVE inactive, choosing MMWAVE1_BBAND throws
            // before anything is written; other types skip this check.
            if (ctrl_type == AC_MiddleTierPublic.MTEnum.ExtModuleCtrlType.MMWAVE1_BBAND)
            {
                if (!bband || !bmm)
                {
                    throw new Exception("Cannot set BBAND. No External Sources");                   
                }
            }
            AC_MiddleTierPublic.IChannel channelptr2 = svs_channelptr(channel);
            // Even after the source check passes, MMWAVE1_BBAND and MODULAR are refused while an
            // IMD view setup exists and is on.
            if ((channelptr2.CurrentApplication.IMDViewSetup != null) && (channelptr2.CurrentApplication.IMDViewSetup.IsOn) && 
                                       ((ctrl_type == AC_MiddleTierPublic.MTEnum.ExtModuleCtrlType.MMWAVE1_BBAND) || (ctrl_type == AC_MiddleTierPublic.MTEnum.ExtModuleCtrlType.MODULAR)))
            {
                throw new Exception("mmWave [3738] and mmWave [3739] are not valid External Module types in IMDView™");
            }
            else
            {
                // The type is written to both the band definition and the live multiple-source
                // object so later reads from either place agree; svs_extmodulecontrol reads the
                // live copy.
                channelptr.CurrentApplication.MultipleSource.DefineBands.ExtModuleCtrlType = ctrl_type;
                channelptr.CurrentApplication.MultipleSource.ExtModuleCtrlType = ctrl_type;
             }
        }

        public void svs_extmoduleRFSubChoiceType(int channel, int value)
        {
            // The integer is cast to the leveling usage enum without a range check.
            AC_MiddleTierPublic.MTEnum.ExtModuleCtrlRFVNALevelingUsageMode value_type = (AC_MiddleTierPublic.MTEnum.ExtModuleCtrlRFVNALevelingUsageMode)value;
            AC_MiddleTierPublic.IChannel channelptr = svs_channelptr(channel);
            // As with the control type, the definition and live copies are written with the same
            // value.
            channelptr.CurrentApplication.MultipleSource.DefineBands.ExtModRFVNALevelingUsage = value_type;
            channelptr.CurrentApplication.MultipleSource.ExtModRFVNALevelingUsage = value_type;
        }

        public void svs_extmodulecontrol(int channel, int band, bool onoff)
        {
            // The branch taken below depends on the control type last stored by
            // svs_extmodulecontroltype.
            AC_MiddleTierPublic.MTEnum.ExtModuleCtrlType ctrl_type = svs_channelptr(channel).CurrentApplication.MultipleSource.ExtModuleCtrlType;
            AC_MiddleTierPublic.IMultipleSourceControl mscptr = svs_mscptr(channel);
            
            // Band normalization shared by the band setters: -1 selects the last band, 0 is
            // treated as band 1, other values pass through. With NumBands 3, band -1 becomes 3 and
            // indexes element 2.
            band = (band == -1) ? mscptr.NumBands : ((band == 0) ? 1 : band);

            switch (ctrl_type)
            {
                // MODULAR toggles the enable bit on the modular mmWave control of the chosen band,
                // in both the definition and the live band.
                case AC_MiddleTierPublic.MTEnum.ExtModuleCtrlType.MODULAR:   
                    {
                        ((AC_MiddleTierPublic.IModularExtModuleCtrl)mscptr.DefineBands[band - 1].ModularMMExtModuleCtrl).ExtModularCtrlBitEn = onoff;
                        ((AC_MiddleTierPublic.IModularExtModuleCtrl)mscptr[band - 1].ModularMMExtModuleCtrl).ExtModularCtrlBitEn = onoff;
                    }
                    break;
                // MMWAVE1_BBAND uses the band's own enable bit rather than a modular control
                // object.
                case AC_MiddleTierPublic.MTEnum.ExtModuleCtrlType.MMWAVE1_BBAND:
                    {
                        mscptr.DefineBands[band - 1].ExtModuleCtrlBitEn = onoff;
                        mscptr[band - 1].ExtModuleCtrlBitEn = onoff;
                    }
                    break;
                // Any type other than MODULAR and MMWAVE1_BBAND writes the broadband
                // module control here.
                default:
                    {
                        ((AC_MiddleTierPublic.IModularExtModuleCtrl)mscptr.DefineBands[band - 1].ModularBBExtModuleCtrl).ExtModularCtrlBitEn = onoff;
                        ((AC_MiddleTierPublic.IModularExtModuleCtrl)mscptr[band - 1].ModularBBExtModuleCtrl).ExtModularCtrlBitEn = onoff;
                    }
                    break;
           }
        }

        public void svs_modularmmCommonOffsetEnabling(int channel, int band, bool value)
        {
            // Every modular mmWave setter below follows one recipe: normalize the band, then write
            // the same value to the definition band and to the live band at the same index.
            AC_MiddleTierPublic.IMultipleSourceControl mscptr = svs_mscptr(channel);          
            band = (band == -1) ? mscptr.NumBands : ((band == 0) ? 1 : band);
            mscptr.DefineBands[band - 1].ModularMMExtModuleCtrl.CommonOffsetOn = value;
            mscptr[band - 1].ModularMMExtModuleCtrl.CommonOffsetOn = value;
        }

        public void svs_modularmmVCOOverrangeValue(int channel, int band, double value)
        {
            AC_MiddleTierPublic.IMultipleSourceControl mscptr = svs_mscptr(channel);          
            // A band above NumBands or below -1 gives an out-of-range index on the band
            // collections.
            band = (band == -1) ? mscptr.NumBands : ((band == 0) ? 1 : band);
            mscptr.DefineBands[band - 1].ModularMMExtModuleCtrl.VCOOverrange = value;
            mscptr[band - 1].ModularMMExtModuleCtrl.VCOOverrange = value;
        }

        public void svs_modularmmDelayValue(int channel, int band, float value)
        {
            AC_MiddleTierPublic.IMultipleSourceControl mscptr = svs_mscptr(channel);          
            band = (band == -1) ? mscptr.NumBands : ((band == 0) ? 1 : band);
            (((AC_MiddleTierPublic.IModularExtModuleCtrl)mscptr.DefineBands[band - 1].ModularMMExtModuleCtrl)).DelayVal = value;
            (((AC_MiddleTierPublic.IModularExtModuleCtrl)mscptr[band - 1].ModularMMExtModuleCtrl)).DelayVal = value;
        }

        public void svs_modularmmDelayEnabling(int channel, int band, bool value)
        {
            AC_MiddleTierPublic.IMultipleSourceControl mscptr = svs_mscptr(channel);         
            band = (band == -1) ? mscptr.NumBands : ((band == 0) ? 1 : band);
            (((AC_MiddleTierPublic.IModularExtModuleCtrl)mscptr.DefineBands[band - 1].ModularMMExtModuleCtrl)).DelayOn = value;
            (((AC_MiddleTierPublic.IModularExtModuleCtrl)mscptr[band - 1].ModularMMExtModuleCtrl)).DelayOn = value;
        }

        public void svs_modularmmRcvrEnabling(int channel, int band, bool value)
        {
            AC_MiddleTierPublic.IMultipleSourceControl mscptr = svs_mscptr(channel);         
            band = (band == -1) ? mscptr.NumBands : ((band == 0) ? 1 : band);           
            (((AC_MiddleTierPublic.IModularExtModuleCtrl)mscptr.DefineBands[band - 1].ModularMMExtModuleCtrl)).ReceiverOn = value;
            (((AC_MiddleTierPublic.IModularExtModuleCtrl)mscptr[band - 1].ModularMMExtModuleCtrl)).ReceiverOn = value;
        }

        public void svs_modularmmSrcEnabling(int channel, int band, bool value)
        {
            AC_MiddleTierPublic.IMultipleSourceControl mscptr = svs_mscptr(channel);
            band = (band == -1) ? mscptr.NumBands : ((band == 0) ? 1 : band);
            (((AC_MiddleTierPublic.IModularExtModuleCtrl)mscptr.DefineBands[band - 1].ModularMMExtModuleCtrl)).SourceOn = value;
            (((AC_MiddleTierPublic.IModularExtModuleCtrl)mscptr[band - 1].ModularMMExtModuleCtrl)).SourceOn = value;
        }

        public void svs_modularmmSrcLeveling(int channel,int band, int value)
        {
            AC_MiddleTierPublic.IMultipleSourceControl mscptr = svs_mscptr(channel);
            // The integer is cast to SourceLeveling before band normalization; no range check is
            // made.
            AC_MiddleTierPublic.MTEnum.SourceLeveling valueEnum = (AC_MiddleTierPublic.MTEnum.SourceLeveling)value;
            band = (band == -1) ? mscptr.NumBands : ((band == 0) ? 1 : band);
            (((AC_MiddleTierPublic.IModularExtModuleCtrl)mscptr.DefineBands[band-1].ModularMMExtModuleCtrl)).SourceLevelingType = valueEnum;
            (((AC_MiddleTierPublic.IModularExtModuleCtrl)mscptr[band-1].ModularMMExtModuleCtrl)).SourceLevelingType = valueEnum;
        }

        public void svs_modularbbDelayValue(int channel, int band, float value)
        {
            AC_MiddleTierPublic.IMultipleSourceControl mscptr = svs_mscptr(channel);  
            // With band 0 and NumBands 4, the value lands in band 1 (index 0) of both collections.
            band = (band == -1) ? mscptr.NumBands : ((band == 0) ? 1 : band);
            (((AC_MiddleTierPublic.IModularExtModuleCtrl)mscptr.DefineBands[band - 1].ModularBBExtModuleCtrl)).DelayVal = value;
            (((AC_MiddleTierPublic.IModularExtModuleCtrl)mscptr[band - 1].ModularBBExtModuleCtrl)).DelayVal = value;
           
        }

        public void svs_modularbbDelayEnabling(int channel, int band, bool value)
        {
            AC_MiddleTierPublic.IMultipleSourceControl mscptr = svs_mscptr(channel);
            band = (band == -1) ? mscptr.NumBands : ((band == 0) ? 1 : band);
            (((AC_MiddleTierPublic.IModularExtModuleCtrl)mscptr.DefineBands[band - 1].ModularBBExtModuleCtrl)).DelayOn = value;
            (((AC_MiddleTierPublic.IModularExtModuleCtrl)mscptr[band - 1].ModularBBExtModuleCtrl)).DelayOn = value;
        }

        public void svs_modularbbRcvrEnabling(int channel, int band, bool value)
        {
            AC_MiddleTierPublic.IMultipleSourceControl mscptr = svs_mscptr(channel);          
            band = (band == -1) ? mscptr.NumBands : ((band == 0) ? 1 : band);
            (((AC_MiddleTierPublic.IModularExtModuleCtrl)mscptr.DefineBands[band - 1].ModularBBExtModuleCtrl)).ReceiverOn = value;
            (((AC_MiddleTierPublic.IModularExtModuleCtrl)mscptr[band - 1].ModularBBExtModuleCtrl)).ReceiverOn = value;
        }

        public void svs_modularbbSrcEnabling(int channel, int band, bool value)
        {
            AC_MiddleTierPublic.IMultipleSourceControl mscptr = svs_mscptr(channel);        
            band = (band == -1) ? mscptr.NumBands : ((band == 0) ? 1 : band);
            (((AC_MiddleTierPublic.IModularExtModuleCtrl)mscptr.DefineBands[band - 1].ModularBBExtModuleCtrl)).SourceOn = value;
            (((AC_MiddleTierPublic.IModularExtModuleCtrl)mscptr[band - 1].ModularBBExtModuleCtrl)).SourceOn = value;
        }

        public void svs_modularbbSrcLeveling(int channel, int band, int value)
        {
            // Same recipe as svs_modularmmSrcLeveling, applied to the broadband control.
            AC_MiddleTierPublic.IMultipleSourceControl mscptr = svs_mscptr(channel);
            AC_MiddleTierPublic.MTEnum.SourceLeveling valueEnum = (AC_MiddleTierPublic.MTEnum.SourceLeveling)value;
            band = (band == -1) ? mscptr.NumBands : ((band == 0) ? 1 : band);
            (((AC_MiddleTierPublic.IModularExtModuleCtrl)mscptr.DefineBands[band - 1].ModularBBExtModuleCtrl)).SourceLevelingType = valueEnum;
            (((AC_MiddleTierPublic.IModularExtModuleCtrl)mscptr[band - 1].ModularBBExtModuleCtrl)).SourceLevelingType = valueEnum;
        }

        /// <summary>
        /// Returns the broadband control of a definition band; unless IsQuery is true it first puts
        /// the multiple-source object into define mode and clears IsMultipleSourceOn.
        /// </summary>
        private AC_MiddleTierPublic.IModularBBExtModuleCtrl svs_modularbbctrlptr(int channel, int band, bool IsQuery = false)
        {
            AC_MiddleTierPublic.IMultipleSourceControl mscptr = svs_mscptr(channel);
            if (!IsQuery)
            {
                mscptr.SetInDefineMode();

                // WasMultipleSourceOn is only ever raised here, never cleared, so it records that
                // multiple source was on at some earlier non-query call.
                if (IsMultipleSourceOn)
                {
                    WasMultipleSourceOn = true;                
                }
                IsMultipleSourceOn = false;
            }
            band = (band == -1) ? mscptr.NumBands : ((band == 0) ? 1 : band);
            // Always reads from DefineBands, never from the live band list.
            return mscptr.DefineBands[band - 1].ModularBBExtModuleCtrl;
        }

        private AC_MiddleTierPublic.IModularMMExtModuleCtrl svs_modularmmctrlptr(int channel, int band)
        {
            // Only -1 is normalized here, to the last band; band 0 is not mapped to 1 as in the
            // other band methods.
            if (band == -1)
            {
                band = svs_channelptr(channel).CurrentApplication.MultipleSource.DefineBands.NumBands;
            }
            // Unlike svs_modularbbctrlptr this does not switch into define mode, so it can be used
            // by queries without side effects.
            AC_MiddleTierPublic.IModularMMExtModuleCtrl ptr = svs_channelptr(channel).CurrentApplication.MultipleSource.DefineBands[band - 1].ModularMMExtModuleCtrl;
            return ptr;
        }

        /// <summary>
        /// The trace argument is used as the band number in every branch.
        /// </summary>
        public Boolean svs_qryextmodulecontrol(int channel, int trace)
        {
            AC_MiddleTierPublic.MTEnum.ExtModuleCtrlType ctrl_type = svs_channelptr(channel).CurrentApplication.MultipleSource.ExtModuleCtrlType;
            bool ret = false;          
            switch (ctrl_type)
            {
                case AC_MiddleTierPublic.MTEnum.ExtModuleCtrlType.MMWAVE1_BBAND:
                    // The band pointer is fetched with true as its last argument, matching the
                    // query use of svs_modularbbctrlptr below.
                    ret = svs_msbandptr(channel, trace, true).ExtModuleCtrlBitEn;				
                    break;
                case AC_MiddleTierPublic.MTEnum.ExtModuleCtrlType.MODULAR:
                    ret = ((AC_MiddleTierPublic.IModularExtModuleCtrl)svs_modularmmctrlptr(channel, trace)).ExtModularCtrlBitEn;
                    break;
                default:               
                    // IsQuery true keeps the query from switching the multiple-source object into
                    // define mode.
                    ret = ((AC_MiddleTierPublic.IModularExtModuleCtrl)svs_modularbbctrlptr(channel, trace, true)).ExtModularCtrlBitEn;
                    break;
            }        
            return ret;
        }

        private void svs_chklitercvrmode(int channel, int config)
        {
            AC_MiddleTierPublic.MTEnum.AppConfigType appConfig;
            appConfig = (AC_MiddleTierPublic.MTEnum.AppConfigType) config;
            // Vector-lite models reject AFCW, BB and BBTDR before any IMD view check is made.
            if (mts.Configuration.IsVectorLiteModel == true)
            {
                if ((appConfig == AC_MiddleTierPublic.MTEnum.AppConfigType.AFCW) ||
                    (appConfig == AC_MiddleTierPublic.MTEnum.AppConfigType.BB) ||
                    (appConfig == AC_MiddleTierPublic.MTEnum.AppConfigType.BBTDR))
                    throw new Exception("Receiver Configuration not supported on this VNA model");
            }

            AC_MiddleTierPublic.IChannel channelptr = svs_channelptr(channel);
            // BB is also rejected when an IMD view setup exists and is on; every other config is
            // written.
            if ((channelptr.CurrentApplication.IMDViewSetup == null) || (!channelptr.CurrentApplication.IMDViewSetup.IsOn) ||
                               (appConfig != AC_MiddleTierPublic.MTEnum.AppConfigType.BB))
            {
                svs_channelptr(channel).CurrentApplication.AppConfigType = appConfig;
            }
            else
            {
                throw new Exception("mmWave/Broadband (3738 Test Set) is not a valid Receiver Config type in IMDView™");
            }
        }
       
        private int svs_get_kbmemusage()
        {
            System.Diagnostics.Process monitoredprocess_ptr = null;
            decimal accu_mem = 0;
            int ave_mem = 0;
            // Looks up processes by the fixed name; only the first match is sampled.
            System.Diagnostics.Process[] monitoredprocess = System.Diagnostics.Process.GetProcessesByName("SolriFen");

            if (monitoredprocess.Length == 0)
            {
                throw new Exception("Cannot find process SolriFen");               
            }
          
            if (monitoredprocess.Length > 0) 
            {               
                monitoredprocess_ptr = monitoredprocess[0];               
                // Takes four samples with a TM100MS pause between them; no pause follows the last
                // sample, so three pauses are made in all.
                for (int i = 0; i < 4; i++)
                {   
                    // Refresh is needed before each read, otherwise WorkingSet64 keeps returning
                    // the value cached at the first read.
                    monitoredprocess_ptr.Refresh();
                    accu_mem += (decimal)monitoredprocess_ptr.WorkingSet64;                                        
                    if (i < 3)
                    {
                        System.Threading.Thread.Sleep(TM100MS);
                    }
                }
                // WorkingSet64 is in bytes; four samples totalling 32,000,000 bytes give
                // 32,000,000 / 4000 = 8000, the average in thousands of bytes.
                ave_mem = (int)(accu_mem / 4000);  // Divide by 4 (averaged) and 1000 (KBi)                              
            }
            return ave_mem;
        }

        private void svs_SetupTriggerMode(int mode)
        {
            bool isTEBTrigger = false;
            // 272 is the outside value for the TEB trigger; it is stored as mode 1 with the TEB
            // flag set.
            if (mode == 272)
            {
                isTEBTrigger = true;
                mode = 1;
            }
            // The flag is always rewritten, so choosing any other mode clears a previous TEB
            // setting.
            mts.Trigger.isTEBTrigger = isTEBTrigger ;
            mts.Trigger.TriggerMode = (AC_MiddleTierPublic.MTEnum.TriggerMode)mode;
            if (isTEBTrigger)
            {
                // All channels are held when switching into the TEB trigger.
                mts.HoldSetup.HoldAllChannels();
            }            
            // The GPIB trigger event is set up last, after mode and holds are in place, using the
            // same flag.
            mts.gpibData.SetupGpibTriggerEvent(isTEBTrigger);
        }

        private int svs_QueryTriggerMode()
        {
            Int32 mode = 0;
            AC_MiddleTierPublic.MTEnum.TriggerMode  smode =  mts.Trigger.TriggerMode;
            // Inverse of svs_SetupTriggerMode: 272 is reported only when the mode is BURST and the
            // TEB flag is set; otherwise the enum's integer value is returned.
            if (smode == AC_MiddleTierPublic.MTEnum.TriggerMode.BURST && mts.Trigger.isTEBTrigger)
            {
                mode = 272;
            }     
            else
            {
                mode = (int)smode;
            }
            return mode;
        }

        private void svs_setmanualgainranging(int channel, string value)
        {
            AC_MiddleTierPublic.IChannel channelptr=svs_channelptr(channel);
            // The match is case-sensitive; any string other than OFF, LOW, MED or HIGH leaves the
            // current setting unchanged without an error.
            switch (value)
            {
                case "OFF":
                    channelptr.CurrentApplication.GainRanging.ManualGainRangingValue = AC_MiddleTierPublic.MTEnum.ManualGainRangingEnum.NONE;
                    return;
                case "LOW":
                    channelptr.CurrentApplication.GainRanging.ManualGainRangingValue = AC_MiddleTierPublic.MTEnum.ManualGainRangingEnum.LNA;
                    return;
                case "MED":
                    channelptr.CurrentApplication.GainRanging.ManualGainRangingValue = AC_MiddleTierPublic.MTEnum.ManualGainRangingEnum.LNA_ATT1;
                    return;
                case "HIGH":
                    channelptr.CurrentApplication.GainRanging.ManualGainRangingValue = AC_MiddleTierPublic.MTEnum.ManualGainRangingEnum.LNA_ATT1_BUFFAMP;
                    return;
            }
        }

        private string svs_querygainranging(int channel)
        {
            string Result = string.Empty;
            AC_MiddleTierPublic.IChannel channelptr=svs_channelptr(channel);
            // Inverse of svs_setmanualgainranging; a value outside the four mapped ones yields an
            // empty string.
            switch (channelptr.CurrentApplication.GainRanging.ManualGainRangingValue)
            {
                case AC_MiddleTierPublic.MTEnum.ManualGainRangingEnum.NONE:
                    Result = "OFF";
                    break;
                case AC_MiddleTierPublic.MTEnum.ManualGainRangingEnum.LNA:
                    Result = "LOW";
                    break;
                case AC_MiddleTierPublic.MTEnum.ManualGainRangingEnum.LNA_ATT1:
                    Result = "MED";
                    break;
                case AC_MiddleTierPublic.MTEnum.ManualGainRangingEnum.LNA_ATT1_BUFFAMP:
                    Result = "HIGH";
                    break;
                default:
                    break;
            }
            return Result;
        }

        private void svs_setembeddingdeembeddingon(int channel, bool value)
        {
            AC_MiddleTierPublic.IChannel channelptr = svs_channelptr(channel);
            // Embedding and de-embedding can be changed only while the IMD view is off; otherwise
            // the call throws.
            if (!channelptr.CurrentApplication.IMDViewIsOn)
            {
                channelptr.TransmisionReflection.EmbeddingDeembedding.IsOn = value;
            }
            else
            {
                throw new Exception("Embedding/Dembedding is not available in IMDView™");
            }
        }

        private void svs_setOpticalMeasurementOnOFF(int channel, bool value)
        {
            AC_MiddleTierPublic.IChannel channelptr = svs_channelptr(channel);
            if (!channelptr.CurrentApplication.IMDViewIsOn)
            {
                // Optical measurement switching follows the same rule: allowed with the IMD view
                // off, an exception with it on.
                channelptr.TransmisionReflection.OpticalMeasurements.IsOn = value;
            }
            else
            {
                throw new Exception("Optical Measurements is not available in IMDView™");
            }
        }

        private void svs_setrfcorrection(int channel, bool value)
        {
            AC_MiddleTierPublic.IChannel channelptr = svs_channelptr(channel);
            AC_MiddleTierPublic.PostProcessing.IRFCalibrator rfcalibratorptr = svs_rfcalibratorptr(channel);
            // With the IMD view on, CalStatus is left unchanged and no exception is raised, unlike
            // the setters around it.
            if (!channelptr.CurrentApplication.IMDViewIsOn)
            {
                rfcalibratorptr.CalStatus = value;
            }
        }


        private void svs_setsweeptimeon(int channel, Boolean value)
        {
            AC_MiddleTierPublic.IChannel channelptr = svs_channelptr(channel);
            if (!channelptr.CurrentApplication.IMDViewIsOn)
            {
                // Sweep time enabling is allowed only with the IMD view off and throws otherwise.
                channelptr.CurrentApplication.SweepTime.EnableSweepTime = value;
            }
            else
            {
                throw new Exception("Sweep Time is not available in IMDView™");
            }
        }

        private void svs_setrfcombinerswitch(int channel, Boolean value)
        {
            AC_MiddleTierPublic.IChannel channelptr = svs_channelptr(channel);
            if (!channelptr.CurrentApplication.IMDViewIsOn)
            {
                // Turning the switch on while the channel is in mixer mode only logs an info
                // message; the switch is still set.
                if ((value == true) && (channelptr.InMixer == true))
                {
                    BrireZo.ManagedServiceLog.Instance.WriteInfoFromSource(BrireZo.ManagedServiceLog.LogSources.RUNTIME_INFO, "Turning ON SRC2 Out Redirection can make the Mixer setup invalid.");
                }
                // With the IMD view on, the method returns without changing the switch and without
                // throwing.
                channelptr.RFCombinerSwitchOn = value;
            }
        }

        private void svs_troubleshooting(Boolean trf) {
            // Leaving troubleshooting mode waits TM1000MS before the change; entering waits twice
            // TM1000MS after it, and leaving waits once after.
            if (!(trf)) System.Threading.Thread.Sleep(TM1000MS);
            mts.Diagnostics.TroubleShooting.InTroubleShootingMode = trf;
            System.Threading.Thread.Sleep(TM1000MS);
            if (trf) System.Threading.Thread.Sleep(TM1000MS);
         }

        private void svs_setsweeptype(int channel, int value)
        {
            try
            {
                // The sweep type is set, then the equation editor warning is shown, then the
                // thread waits TM200MS; a failure in any of these is rethrown with the original as
                // the inner exception.
                svs_channelptr(channel).CurrentApplication.SweepType = (AC_MiddleTierPublic.MTEnum.SweepTypeEnum)value;
                svs_DisplayEquationEditorWarning();
                System.Threading.Thread.Sleep(TM200MS);
            }
            catch(Exception ex)
            {
                throw new Exception("Error when setting sweep type", ex);
            }
        }

        private AC_MiddleTierPublic.MTEnum.BandedSearchRangeDomainEnum
                                           ConvertDomainAxisTypeToBandedSearchRangeDomain(DomainAxisType type, ref AC_MiddleTierPublic.Utilities.Terminator.TerminatorType tmType)
        {
            // FREQ is the starting value, but every branch below overwrites it, so it is never
            // returned unchanged.
            AC_MiddleTierPublic.MTEnum.BandedSearchRangeDomainEnum domain = AC_MiddleTierPublic.MTEnum.BandedSearchRangeDomainEnum.FREQ;
            switch (type)
            {
                // tmType is overwritten in every branch, so its incoming value is never used.
                case DomainAxisType.FreqBased:
                    domain = AC_MiddleTierPublic.MTEnum.BandedSearchRangeDomainEnum.FREQ;
                    tmType = AC_MiddleTierPublic.Utilities.Terminator.TerminatorType.FREQUENCY;
                    break;
                case DomainAxisType.PointBased:
                    domain = AC_MiddleTierPublic.MTEnum.BandedSearchRangeDomainEnum.POINT;
                    tmType = AC_MiddleTierPublic.Utilities.Terminator.TerminatorType.POINT;
                    break;
                case DomainAxisType.PowerBased:
                    domain = AC_MiddleTierPublic.MTEnum.BandedSearchRangeDomainEnum.POWER;
                    tmType = AC_MiddleTierPublic.Utilities.Terminator.TerminatorType.POWER;
                    break;
                // Any domain type not listed, including ones handled before this call, falls back
                // to TIME.
                default:
                    domain = AC_MiddleTierPublic.MTEnum.BandedSearchRangeDomainEnum.TIME;
                    tmType = AC_MiddleTierPublic.Utilities.Terminator.TerminatorType.TIME;
                    break;
            }
            return domain;
        }

        /// <summary>
        /// Picks the banded search domain and terminator type for a domain axis; the set and get
        /// range methods rely on it so they index the same collection.
        /// </summary>
        private void GetAppropriateDomainForBandedSearch(int channel, DomainAxisType domainType, out AC_MiddleTierPublic.MTEnum.BandedSearchRangeDomainEnum domain, out AC_MiddleTierPublic.Utilities.Terminator.TerminatorType tmType)
        {
            domain = AC_MiddleTierPublic.MTEnum.BandedSearchRangeDomainEnum.FREQ;
            tmType = AC_MiddleTierPublic.Utilities.Terminator.TerminatorType.MARKER_TYPE;
            // ActiveTraceBased follows the active trace's marker type and lets the helper supply
            // both domain and terminator type.
            if (domainType == DomainAxisType.ActiveTraceBased)
            {
                var traceCollection = svs_channelptr(channel).CurrentApplication.TraceCollection;
                AC_MiddleTierPublic.MTEnum.MarkerTypeEnum markerType = traceCollection.ActiveTrace.MarkerCollection.MarkerType;
                domain = AC_MiddleTierPublic.Utilities.HelperClass.ConvertMarkerTypeToBandedSearchDomain(markerType, out tmType);
            }
            else if (domainType == DomainAxisType.DistanceBased)
            {
                domain = AC_MiddleTierPublic.MTEnum.BandedSearchRangeDomainEnum.DIST;
                tmType = AC_MiddleTierPublic.Utilities.Terminator.TerminatorType.DISTANCE;
            }
            else
            {
                domain = ConvertDomainAxisTypeToBandedSearchRangeDomain(domainType, ref tmType);
            }
        }

        /// <summary>
        /// rangeNum is 1-based: range 1 selects the enum value 0.
        /// </summary>
        private void svs_SetBandedMarkerSearchRangeStart(int channel, int rangeNum, DomainAxisType domainType, double value)
        {
            double convertedValue = value;
            var bandedMarkerCol = svs_channelptr(channel).CurrentApplication.BandedSearchRangeCollection;
            AC_MiddleTierPublic.MTEnum.BandedSearchRangeDomainEnum domain;
            AC_MiddleTierPublic.Utilities.Terminator.TerminatorType tmType;
            GetAppropriateDomainForBandedSearch(channel, domainType, out domain, out tmType);

            // Distance values are divided by the channel's distance multiplier before storing;
            // svs_GetBandedMarkerSearchRangeStart multiplies on the way out. With a multiplier of
            // 2, a value of 10 is stored as 5 and read back as 10.
            if ((domain ==  AC_MiddleTierPublic.MTEnum.BandedSearchRangeDomainEnum.DIST) &&
                 (tmType == AC_MiddleTierPublic.Utilities.Terminator.TerminatorType.DISTANCE))
            {
                convertedValue = convertedValue / GetDistanceMultiplier(channel);
            }

            bandedMarkerCol[domain][(AC_MiddleTierPublic.MTEnum.BandedSearchRangeEnum)(rangeNum - 1)].StartPosition = convertedValue;
        }

        private double svs_GetBandedMarkerSearchRangeStart(int channel, int rangeNum, DomainAxisType domainType)
        {
            double value = 0.0;
            var bandedMarkerCol = svs_channelptr(channel).CurrentApplication.BandedSearchRangeCollection;
            AC_MiddleTierPublic.MTEnum.BandedSearchRangeDomainEnum domain;
            AC_MiddleTierPublic.Utilities.Terminator.TerminatorType tmType;
            GetAppropriateDomainForBandedSearch(channel, domainType, out domain, out tmType);

            // The stored value is read first and converted afterwards, the reverse of the setter's
            // order.
            value = bandedMarkerCol[domain][(AC_MiddleTierPublic.MTEnum.BandedSearchRangeEnum)(rangeNum - 1)].StartPosition;

            if ((domain == AC_MiddleTierPublic.MTEnum.BandedSearchRangeDomainEnum.DIST) &&
                (tmType == AC_MiddleTierPublic.Utilities.Terminator.TerminatorType.DISTANCE))
            {
                value = value * GetDistanceMultiplier(channel);
            }

            return value;
        }

        /// <summary>
        /// Same conversion and indexing as the start setter, writing StopPosition instead.
        /// </summary>
        private void svs_SetBandedMarkerSearchRangeStop(int channel, int rangeNum, DomainAxisType domainType, double value)
        {
            double convertedValue = value;
            var bandedMarkerCol = svs_channelptr(channel).CurrentApplication.BandedSearchRangeCollection;
            AC_MiddleTierPublic.MTEnum.BandedSearchRangeDomainEnum domain;
            AC_MiddleTierPublic.Utilities.Terminator.TerminatorType tmType;
            GetAppropriateDomainForBandedSearch(channel, domainType, out domain, out tmType);

            if ((domain ==  AC_MiddleTierPublic.MTEnum.BandedSearchRangeDomainEnum.DIST) &&
                 (tmType == AC_MiddleTierPublic.Utilities.Terminator.TerminatorType.DISTANCE))
            {
                convertedValue = convertedValue / GetDistanceMultiplier(channel);
            }

            bandedMarkerCol[domain][(AC_MiddleTierPublic.MTEnum.BandedSearchRangeEnum)(rangeNum - 1)].StopPosition = convertedValue;
        }

    }
}
