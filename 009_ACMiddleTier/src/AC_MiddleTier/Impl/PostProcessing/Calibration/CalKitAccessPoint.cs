/*
 * Owns the calibration-kit collections for one system control, grouped by cal method and line
 * type, together with the W1 kit and a kit file reader/writer. The main constructor builds default
 * collections through SetToDefault and passes this object to each of them as its access point.
 * SaveToCache writes the object to CalKitAP.xml under IntMTConstants.XMLfilePath. InitFromCache
 * reads a second instance from that file and copies its collections into the live ones, which stay
 * the same objects. GetCalKitCollection picks a collection from a line type and a cal method, and
 * the named kit properties look up single kits by id.
 */
using System;
using AC_MiddleTierPublic;
using System.Data;
using System.IO;
using AC_MiddleTierPublic.PostProcessing.Calibration;
using static AC_MiddleTierPublic.MTEnum;
using System.Runtime.Serialization;

namespace AC_MiddleTier.Impl.PostProcessing.Calibration
{
    [Serializable]
    class CalKitAccessPoint : MTObjectsWithSystemControl, ICalKitAccessPoint, ISerializable
    {
        /// <summary>
        /// Holds the Mil microstrip kits that MilKit10, MilKit15 and MilKit25 look up;
        /// GetCalKitCollection never returns this collection.
        /// </summary>
        private IMicrostripKitCollection microstripKits;
        private ISOLXMicrostripRefModelKitCollection solxMicrostripKits;
        private ISOLXCoaxRefModelKitCollection solxCoaxKits;
        private ISOLXWaveGuideKitCollection solxWaveGuideKits;
        private IACMicrostripRefModelKitCollection acMicrostripKits;
        private IACCoaxRefModelKitCollection acCoaxKits;
        private IACWaveGuideKitCollection acWaveGuideKits;
        private ISSSTMicrostripRefModelKitCollection ssstMicrostripKits;
        private ISSSTCoaxRefModelKitCollection ssstCoaxKits;
        private ISSLTMicrostripRefModelKitCollection ssltMicrostripKits;
        private ISSLTCoaxRefModelKitCollection ssltCoaxKits;
        private ISSLTWaveGuideKitCollection ssltWaveguideKits;
        private ISSSTWaveGuideKitCollection ssstWaveguideKits;
        /// <summary>
        /// Used only for the waveguide line type, where GetCalKitCollection returns it for the LRX,
        /// DAS and SSST twelve-term cal methods.
        /// </summary>
        private ILRXWaveGuideKitCollection lrxWaveguideKits;
        private IW1Kit w1Kit;
        private ICalKitFileReaderWriter calKitFileReaderWriter;
        /// <summary>
        /// SetToDefault resets this to 0, and it is not written to the cache, so InitFromCache
        /// leaves the live value unchanged.
        /// </summary>
        private int userDefinedCurrAvailableIndex;
        /// <summary>
        /// Like the index above, the temporary user-defined index and name are cleared by
        /// SetToDefault and never serialized.
        /// </summary>
        private int tempUserDefinedIndex;
        private string tempUserDefinedName;

        /// <summary>
        /// The W1 kit and the file reader/writer are created here, once. SetToDefault then builds
        /// the kit collections, giving each one this object as its access point.
        /// </summary>
        internal CalKitAccessPoint(ISystemControl sysCtrl) : base(sysCtrl)
        {
            w1Kit = new W1RefModelKit(this);
            CalKitFileReaderWriter = new CalKitFileReaderWriter(sysCtrl);
            SetToDefault();
        }

        /// <summary>
        /// Called by deserialization, as when InitFromCache reads the cache file. It restores the
        /// collection fields and the W1 kit. The reader/writer, the user-defined index values and
        /// the broadband and 0.8 mm kits are not stored, so they keep their type defaults. A stored
        /// W1 kit must be a W1RefModelKit. Any failure is logged and rethrown to the deserializer.
        /// </summary>
        private CalKitAccessPoint(SerializationInfo info, StreamingContext context)
        {
            try
            {
                microstripKits = (IMicrostripKitCollection)info.GetValue("MicrostripKits", typeof(IMicrostripKitCollection));
                
                solxMicrostripKits = (ISOLXMicrostripRefModelKitCollection)info.GetValue("SolxMicrostripKits", typeof(ISOLXMicrostripRefModelKitCollection));
                solxCoaxKits = (ISOLXCoaxRefModelKitCollection)info.GetValue("SolxCoaxKits", typeof(ISOLXCoaxRefModelKitCollection));
                solxWaveGuideKits = (ISOLXWaveGuideKitCollection)info.GetValue("SolxWaveGuideKits", typeof(ISOLXWaveGuideKitCollection));
                
                acMicrostripKits = (IACMicrostripRefModelKitCollection)info.GetValue("ACMicrostripKits", typeof(IACMicrostripRefModelKitCollection));
                acCoaxKits = (IACCoaxRefModelKitCollection)info.GetValue("ACCoaxKits", typeof(IACCoaxRefModelKitCollection));
                acWaveGuideKits = (IACWaveGuideKitCollection)info.GetValue("ACWaveGuideKits",typeof(IACWaveGuideKitCollection));
                
                ssstMicrostripKits = (ISSSTMicrostripRefModelKitCollection)info.GetValue("SsstMicrostripKits", typeof(ISSSTMicrostripRefModelKitCollection));
                ssstCoaxKits = (ISSSTCoaxRefModelKitCollection)info.GetValue("SsstCoaxKits", typeof(ISSSTCoaxRefModelKitCollection));
                
                ssltMicrostripKits = (ISSLTMicrostripRefModelKitCollection)info.GetValue("SsltMicrostripKits", typeof(ISSLTMicrostripRefModelKitCollection));
                ssltCoaxKits = (ISSLTCoaxRefModelKitCollection)info.GetValue("SsltCoaxKits", typeof(ISSLTCoaxRefModelKitCollection));
                ssltWaveguideKits = (ISSLTWaveGuideKitCollection)info.GetValue("SsltWaveguideKits", typeof(ISSLTWaveGuideKitCollection));
                
                ssstWaveguideKits = (ISSSTWaveGuideKitCollection)info.GetValue("SsstWaveguideKits", typeof(ISSSTWaveGuideKitCollection));
                
                lrxWaveguideKits = (ILRXWaveGuideKitCollection)info.GetValue("LRXWaveguideKits", typeof(ILRXWaveGuideKitCollection));

                w1Kit = (W1RefModelKit)info.GetValue("W1Kit", typeof(W1RefModelKit));
            }
            catch (Exception e)
            {
                MtELWrapper.WriteErrorToEventLog("Error in Serialization of CalKitAccessPoint.", e);
                throw e;
            }
        }

        /// <summary>
        /// Every key written here must match a key read by the deserializing constructor. AC
        /// collections that were never restored are null; they are stored as null entries and read
        /// back as null.
        /// </summary>
        void ISerializable.GetObjectData(SerializationInfo info, StreamingContext context)
        {
            try
            {
                info.AddValue("MicrostripKits", microstripKits);
                
                info.AddValue("SolxMicrostripKits", solxMicrostripKits);
                info.AddValue("SolxCoaxKits", solxCoaxKits);
                info.AddValue("SolxWaveGuideKits", solxWaveGuideKits);
                
                info.AddValue("ACMicrostripKits", acMicrostripKits);
                info.AddValue("ACCoaxKits", acCoaxKits);
                info.AddValue("ACWaveGuideKits", acWaveGuideKits);
                
                info.AddValue("SsstMicrostripKits", ssstMicrostripKits);
                info.AddValue("SsstCoaxKits", ssstCoaxKits);
                
                info.AddValue("SsltMicrostripKits", ssltMicrostripKits);
                info.AddValue("SsltCoaxKits", ssltCoaxKits);
                info.AddValue("SsltWaveguideKits", ssltWaveguideKits);
                
                info.AddValue("SsstWaveguideKits", ssstWaveguideKits);
                
                info.AddValue("LRXWaveguideKits", lrxWaveguideKits);

                info.AddValue("W1Kit", w1Kit);
            }
            catch (Exception e)
            {
                MtELWrapper.WriteErrorToEventLog("Error in GetObjectData of CalKitAccessPoint.", e);
                throw e;
            }
        }

        internal void CleanUpObjects()
        {
        }

        /// <summary>
        /// Replaces the microstrip, SOLX, SSST, SSLT and LRX collections with new ones bound to
        /// this object, dropping any kits the old ones held, and clears the user-defined index
        /// values. It leaves alone the three AC collections, the W1 kit and the broadband and 0.8
        /// mm kits. The AC collections therefore start null and are filled only by InitFromCache.
        /// </summary>
        public void SetToDefault()
        {
            MicrostripKits = new MicrostripKitCollection(this);
            
            SOLXMicrostripKits = new SOLXMicrostripRefModelKitCollection(this);
            SOLXCoaxKits = new SOLXCoaxRefModelKitCollection(this);
            SOLXWaveGuideKits = new SOLXWaveGuideKitCollection(this);

            SSSTMicrostripKits = new SSSTMicrostripRefModelKitCollection(this);
            SSSTCoaxKits = new SSSTCoaxRefModelKitCollection(this);
            SSSTWaveGuideKits = new SSSTWaveGuideKitCollection(this);

            SSLTMicrostripKits = new SSLTMicrostripRefModelKitCollection(this);
            SSLTCoaxKits = new SSLTCoaxRefModelKitCollection(this);
            SSLTWaveGuideKits = new SSLTWaveGuideKitCollection(this);

            LRXWaveGuideKits = new LRXWaveGuideKitCollection(this);

            UserDefinedCurrAvailableIndex = 0;
            tempUserDefinedIndex = 0;
            tempUserDefinedName = "";
        }

        /// <summary>
        /// Any exception, including one rethrown from GetObjectData, is swallowed here, so a failed
        /// save gives the caller no signal.
        /// </summary>
        public void SaveToCache()
        {
            try
            {
                string filename = Path.Combine(IntMTConstants.XMLfilePath, "CalKitAP.xml");
                BinarySerializer<CalKitAccessPoint> serializer = new BinarySerializer<CalKitAccessPoint>();
                serializer.ToStream(this, filename);
            }
            catch (Exception)
            {
                //Intentionally we have an empty catch block.
            }
        }

        /// <summary>
        /// Returns true when the cache file does not exist, since there is nothing to restore.
        /// Returns false when reading the file, or copying any core collection or the W1 kit,
        /// throws; copies made before the failure stay in place. Each live collection is cast to
        /// the concrete type that SetToDefault created and then filled from the cached one, so
        /// references held elsewhere to the live collections still point at the restored data.
        /// </summary>
        public bool InitFromCache()
        {
            bool initSuccess = true;
            string filename = Path.Combine(IntMTConstants.XMLfilePath, "CalKitAP.xml");
            if (File.Exists(filename)) 
            {
                CalKitAccessPoint apFromCache = null;
                try
                {
                    BinarySerializer<CalKitAccessPoint> serializer = new BinarySerializer<CalKitAccessPoint>();
                    // The result is a separate CalKitAccessPoint. It is used only as a source to
                    // copy from and is never kept.
                    apFromCache = serializer.FromStream(filename);

                    ((MicrostripKitCollection)MicrostripKits).InitializeFromClone(apFromCache.MicrostripKits);
                    
                    ((SOLXMicrostripRefModelKitCollection)SOLXMicrostripKits).InitializeFromClone(apFromCache.SOLXMicrostripKits);
                    ((SOLXCoaxRefModelKitCollection)SOLXCoaxKits).InitializeFromClone(apFromCache.SOLXCoaxKits);
                    ((SOLXWaveGuideKitCollection)SOLXWaveGuideKits).InitializeFromClone(apFromCache.SOLXWaveGuideKits);
                    
                    ((SSSTMicrostripRefModelKitCollection)SSSTMicrostripKits).InitializeFromClone(apFromCache.SSSTMicrostripKits);
                    ((SSSTCoaxRefModelKitCollection)SSSTCoaxKits).InitializeFromClone(apFromCache.SSSTCoaxKits);
                    ((SSSTWaveGuideKitCollection)SSSTWaveGuideKits).InitializeFromClone(apFromCache.SSSTWaveGuideKits);
                    
                    ((SSLTMicrostripRefModelKitCollection)SSLTMicrostripKits).InitializeFromClone(apFromCache.SSLTMicrostripKits);
                    ((SSLTCoaxRefModelKitCollection)SSLTCoaxKits).InitializeFromClone(apFromCache.SSLTCoaxKits);
                    ((SSLTWaveGuideKitCollection)SSLTWaveGuideKits).InitializeFromClone(apFromCache.SSLTWaveGuideKits);
                    
                    ((LRXWaveGuideKitCollection)LRXWaveGuideKits).InitializeFromClone(apFromCache.LRXWaveGuideKits);

                    ((W1RefModelKit)W1Kit).InitializeFromClone(apFromCache.W1Kit);

                    // The AC collections are taken by reference from the cached copy instead of
                    // being copied into live ones, since the live ones may be null. Errors in this
                    // step are ignored and do not change the return value.
                    try
                    {
                        this.ACCoaxKits = apFromCache.ACCoaxKits;
                        this.ACMicrostripKits = apFromCache.ACMicrostripKits;
                        this.ACWaveGuideKits = apFromCache.ACWaveGuideKits;
                    }
                    catch (Exception)
                    {
                    }
                }
                catch (Exception )
                {
                    initSuccess = false;
                }
                finally
                {
                    apFromCache = null;
                }
            }
            return initSuccess;

        }

        public string TempUserDefinedName
        {
            get { return tempUserDefinedName; }
            set { tempUserDefinedName = value; }
        }

        public int TempUserDefinedIndex
        {
            get { return tempUserDefinedIndex; }
            set { tempUserDefinedIndex = value; }
        }

        /// <summary>
        /// Maps a line type and a cal method to the kit collection that serves them. LRL uses the
        /// SOLX collections, and any method without its own case falls back to SOLX for that line
        /// type. LRX, DAS and the SSST twelve-term model have their own collection only on
        /// waveguide. For example, (Waveguide, DASCalibration) returns LRXWaveGuideKits, while
        /// (CoaxialLine, DASCalibration) returns SOLXCoaxKits. ShortedStub shares the coax
        /// collections, and any line type not listed returns null. The microstrip line type never
        /// yields MicrostripKits or an AC collection.
        /// </summary>
        internal ICalKitCollection GetCalKitCollection(LineType linetype, CalMethod calmethod)
        {
            ICalKitCollection returnKitObject = null;
            switch (linetype)
            {
                case LineType.CoaxialLine:
                case LineType.ShortedStub:
                    switch (calmethod)
                    {
                        case CalMethod.SOLXCalibration:
                        case CalMethod.LRLCalibration:
                            returnKitObject = SOLXCoaxKits;
                            break;
                        case CalMethod.SSLTCalibration:
                            returnKitObject = SSLTCoaxKits;
                            break;
                        case CalMethod.SSSTCalibration:
                            returnKitObject = SSSTCoaxKits;
                            break;
                        default:
                            returnKitObject = SOLXCoaxKits;
                            break;
                    }
                    break;
                case LineType.Microstrip:
                    switch (calmethod)
                    {
                        case CalMethod.SOLXCalibration:
                        case CalMethod.LRLCalibration:
                            returnKitObject = SOLXMicrostripKits;
                            break;
                        case CalMethod.SSLTCalibration:
                            returnKitObject = SSLTMicrostripKits;
                            break;
                        case CalMethod.SSSTCalibration:
                            returnKitObject = SSSTMicrostripKits;
                            break;
                        default:
                            returnKitObject = SOLXMicrostripKits;
                            break;
                    }
                    break;
                case LineType.Waveguide:
            switch (calmethod)
            {
                case CalMethod.SOLXCalibration:
                case CalMethod.LRLCalibration:
                    returnKitObject = SOLXWaveGuideKits;
                    break;
                case CalMethod.SSLTCalibration:
                    returnKitObject = SSLTWaveGuideKits;
                    break;
                case CalMethod.SSSTCalibration:
                    returnKitObject = SSSTWaveGuideKits;
                    break;
                case CalMethod.LRXCalibration: 
                case CalMethod.DASCalibration: 
                case CalMethod.SSSTTwelveTermErrorModel:
                    returnKitObject = LRXWaveGuideKits;
                    break;
                default:
                    returnKitObject = SOLXWaveGuideKits;
                    break;
                }
                    break;
            }
            return returnKitObject;
        }

        /// <summary>
        /// Delegates to the collection chosen by GetCalKitCollection and returns -1 when the line
        /// type has no collection. A result of -1 therefore means there is no collection, not a
        /// valid index.
        /// </summary>
        public int GetUserDefinedNextAvailableIndex(LineType linetype, CalMethod calmethod)
        {
            ICalKitCollection kitObject = GetCalKitCollection(linetype, calmethod);
            if (kitObject == null)
            {
                return -1;
            }
            return kitObject.UserDefinedNextAvailableIndex;
        }

        /// <summary>
        /// Unlike the per-collection index read above, this value is only stored here. Within this
        /// class, only SetToDefault touches it, resetting it to 0.
        /// </summary>
        public int UserDefinedCurrAvailableIndex
        {
            get { return userDefinedCurrAvailableIndex; }
            set { userDefinedCurrAvailableIndex = value; }
        }

        /// <summary>
        /// The internal setters let SetToDefault and InitFromCache replace whole collections. Code
        /// outside this assembly can only read them.
        /// </summary>
        public IMicrostripKitCollection MicrostripKits
        {
            get { return microstripKits; }
            internal set { microstripKits = value; }
        }

        public ISOLXMicrostripRefModelKitCollection SOLXMicrostripKits
        {
            get { return solxMicrostripKits; }
            internal set { solxMicrostripKits = value; }
        }
        public ISOLXCoaxRefModelKitCollection SOLXCoaxKits
        {
            get { return solxCoaxKits; }
            internal set { solxCoaxKits = value; }
        }

        public ISOLXWaveGuideKitCollection SOLXWaveGuideKits
        {
            get { return solxWaveGuideKits; }
            internal set { solxWaveGuideKits = value; }
        }

        public IACMicrostripRefModelKitCollection ACMicrostripKits
        {
            get { return acMicrostripKits; }
            internal set { acMicrostripKits = value; }
        }
        public IACCoaxRefModelKitCollection ACCoaxKits
        {
            get { return acCoaxKits; }
            internal set { acCoaxKits = value; }
        }

        public IACWaveGuideKitCollection ACWaveGuideKits
        {
            get { return acWaveGuideKits; }
            internal set { acWaveGuideKits = value; }
        }

        public ISSSTMicrostripRefModelKitCollection SSSTMicrostripKits
        {
            get { return ssstMicrostripKits; }
            internal set { ssstMicrostripKits = value; }
        }
        public ISSSTCoaxRefModelKitCollection SSSTCoaxKits
        {
            get { return ssstCoaxKits; }
            internal set { ssstCoaxKits = value; }
        }

        public ISSLTMicrostripRefModelKitCollection SSLTMicrostripKits
        {
            get { return ssltMicrostripKits; }
            internal set { ssltMicrostripKits = value; }
        }
        public ISSLTCoaxRefModelKitCollection SSLTCoaxKits
        {
            get { return ssltCoaxKits; }
            internal set { ssltCoaxKits = value;}
        }

        public ISSLTWaveGuideKitCollection SSLTWaveGuideKits
        {
            get { return ssltWaveguideKits; }
            internal set { ssltWaveguideKits = value; }
        }

        public ISSSTWaveGuideKitCollection SSSTWaveGuideKits
        {
            get { return ssstWaveguideKits; }
            internal set { ssstWaveguideKits = value; }
        }

        public ILRXWaveGuideKitCollection LRXWaveGuideKits
        {
            get { return lrxWaveguideKits; }
            internal set { lrxWaveguideKits = value; }
        }

        public ICalKitFileReaderWriter CalKitFileReaderWriter
        {
            get { return calKitFileReaderWriter; }
            internal set { calKitFileReaderWriter = value; }
        }

        /// <summary>
        /// Each named kit is looked up again on every read, by its id in the relevant collection,
        /// so after SetToDefault or InitFromCache it reflects the new contents. The Mil kits come
        /// from MicrostripKits, and the coaxial kits below come from SOLXCoaxKits.
        /// </summary>
        public IMicroStripKit MilKit10
        {
            get { return MicrostripKits[CalKitConst.MicrostripKitId.MilKit10]; }
        }
        public IMicroStripKit MilKit15
        {
            get { return MicrostripKits[CalKitConst.MicrostripKitId.MilKit15]; }
        }
        public IMicroStripKit MilKit25
        {
            get { return MicrostripKits[CalKitConst.MicrostripKitId.MilKit25]; }
        }

        public ISOLXCoaxRefModelKit GPC3P5Kit
        {
            get { return SOLXCoaxKits[CalKitConst.SOLXCoaxialConnectorId.GPC3P5Kit]; }
        }

        public ISOLXCoaxRefModelKit GPC7Kit
        {
            get { return SOLXCoaxKits[CalKitConst.SOLXCoaxialConnectorId.GPC7Kit]; }
        }
        public ISOLXCoaxRefModelKit KConnKit
        {
            get { return SOLXCoaxKits[CalKitConst.SOLXCoaxialConnectorId.KConnKit]; }
        }
        public ISOLXCoaxRefModelKit TOSLK50Kit
        {
            get { return SOLXCoaxKits[CalKitConst.SOLXCoaxialConnectorId.TOSLK50Kit]; }
        }
        public ISOLXCoaxRefModelKit NConn75Kit
        {
            get { return SOLXCoaxKits[CalKitConst.SOLXCoaxialConnectorId.NConn75Kit]; }
        }

        public ISOLXCoaxRefModelKit NConnKit
        {
            get { return SOLXCoaxKits[CalKitConst.SOLXCoaxialConnectorId.NConnKit]; }
        }
        public ISOLXCoaxRefModelKit TOSLNKit
        {
            get { return SOLXCoaxKits[CalKitConst.SOLXCoaxialConnectorId.TOSLNKit]; }
        }
        public ISOLXCoaxRefModelKit SMAKit
        {
            get { return SOLXCoaxKits[CalKitConst.SOLXCoaxialConnectorId.SMAKit]; }
        }
        public ISOLXCoaxRefModelKit SevenSixteenKit
        {
            get { return SOLXCoaxKits[CalKitConst.SOLXCoaxialConnectorId.SevenSixteenKit]; }
        }
        public ISOLXCoaxRefModelKit TNCKit
        {
            get { return SOLXCoaxKits[CalKitConst.SOLXCoaxialConnectorId.TNCKit]; }
        }
        public ISOLXCoaxRefModelKit TwoPointFourKit
        {
            get { return SOLXCoaxKits[CalKitConst.SOLXCoaxialConnectorId.TwoPointFourKit]; }
        }
        public ISOLXCoaxRefModelKit VConnKit
        {
            get { return SOLXCoaxKits[CalKitConst.SOLXCoaxialConnectorId.VConnKit]; }
        }        
        /// <summary>
        /// The setter lets this assembly replace the W1 kit. InitFromCache instead copies into the
        /// existing kit, which must be a W1RefModelKit.
        /// </summary>
        public IW1Kit W1Kit
        {
            get { return w1Kit; }
            internal set { w1Kit = value; }
        }  

        /// <summary>
        /// Built on first read with a parameterless constructor, so it is not given this object as
        /// its access point. It is not written to the cache and is not reset by SetToDefault.
        /// </summary>
        private IBroadbandCalCoaxRefModelKitCollection broadbandCalCoaxKits;
        public IBroadbandCalCoaxRefModelKitCollection BroadbandCalCoaxKits
        {
            get
            {
                if (broadbandCalCoaxKits == null)
                {
                    broadbandCalCoaxKits = new BroadbandCalCoaxRefModelKitCollection();
                }
                return broadbandCalCoaxKits;
            }
        }

        private IPoint8mmKit point8MMKit;
        /// <summary>
        /// The 0.8 mm kit, built on first use like the broadband-cal kits.
        /// </summary>
        public IPoint8mmKit Point8MMKit
        {
            // SaveToCache does not write this kit, so every new instance, including a deserialized
            // copy, starts without one and builds a fresh kit on first read.
            get
            {
                if (point8MMKit == null)
                {
                    point8MMKit = new Point8MMRefModelKit();
                }
                return point8MMKit;
            }
        }
    }
}
