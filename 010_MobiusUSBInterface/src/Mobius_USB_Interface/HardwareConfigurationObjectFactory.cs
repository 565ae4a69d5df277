/*
 * Chooses and builds the hardware configuration object for one device from its Kraken personality,
 * then exposes that object and its frequency lists. The main constructor stores the device index,
 * point count, board revision, operation mode and 4-port flag, and then builds one of two objects.
 * For Kraken_TG_A it builds the AXIe HardwareConfiguration into the base-typed field. For Kraken
 * it builds a base HardwareConfiguration. Any other personality leaves the instance null, so every
 * reader must handle null. The table-taking constructor chains to the main one first and then
 * passes the LO frequency/DAC table on to whatever instance exists.
 */
#region Using Directives

using System;
using System.Collections.Generic;

using AC_MiddleTierPublic;

#endregion


namespace Mobius_USB_Interface
{
    /// <summary>
    /// Factory class that creates and holds the hardware configuration object
    /// that matches the Kraken personality.
    /// </summary>
    internal class HardwareConfigurationObjectFactory:IDisposable
    {
        #region Private Member Variables

        /// <summary>
        /// Starts at 9999 and is replaced by the main constructor, which both constructors run.
        /// </summary>
        uint                                        _DeviceIdx = 9999;
        private uint                                _NumberOfPoints;
        private bool                                _Is4p;

        HardwareConfiguration.SrcBoardRevisonType _SrcBoardRevisionType = HardwareConfiguration.SrcBoardRevisonType.Unassigned;

        /// <summary>
        /// Both enum fields start as a cast of 9999 and are always replaced in the main
        /// constructor.
        /// </summary>
        private AC_MiddleTierPublic.MTEnum.VNAOperationMode _VNAOperationMode = (AC_MiddleTierPublic.MTEnum.VNAOperationMode)9999;
        private AC_MiddleTierPublic.MTEnum.KrakPersonality _KrakPersonality = (AC_MiddleTierPublic.MTEnum.KrakPersonality)9999;

        /// <summary>
        /// Set only by the table-taking constructor; otherwise it stays null. Dispose clears it.
        /// </summary>
        List<HardwareConfiguration.FREQ_DAC> _LOFreqAndDACTable;

        private bool _isALCOn = true;

        #endregion

        #region Properties

        /// <summary>
        /// Property that returns the configuration object created by the factory.
        /// </summary>
        public HardwareConfiguration HCInstance
        {
            get
            {
                return _instance;
            }
        }

        public HardwareConfiguration.COMPUTE_SETTING_STRUCT[] FrequencyList
        {
            get
            {
                // The instance is null when the personality matched neither Kraken branch, so this
                // then returns null as well.
                if (HCInstance != null)
                {
                    return HCInstance.FrequencyList;
                }
                else return null;
            }
        }

        public Mobius_USB_Interface_AXIe.HardwareConfiguration.COMPUTE_SETTING_STRUCT[] FrequencyListAXIe
        {
            get
            {
                // A type test, so this returns null both when there is no instance and when the
                // base object was built for the Kraken personality.
                if (HCInstance is Mobius_USB_Interface_AXIe.HardwareConfiguration)
                {
                    return (HCInstance as Mobius_USB_Interface_AXIe.HardwareConfiguration)._FrequencyListAXIe;
                }
                else return null;
            }
        }

        public MTEnum.KrakPersonality KrakPersonality
        {
            get { return _KrakPersonality; }
        }

        #endregion

        #region Private Member Variables

        /// <summary>
        /// Configuration object instantiated by the factory.
        /// </summary>
        HardwareConfiguration _instance;

        /// <summary>
        /// The same handle is passed into the configuration object's constructor.
        /// </summary>
        IMobius _mobius;

        #endregion

        #region Constructors


        /// <summary>
        /// The chained call runs first, so _instance is already built when the table is attached
        /// below.
        /// </summary>
        public HardwareConfigurationObjectFactory(uint deviceIdx, IMobius mobius, uint numberOfPoints, List<HardwareConfiguration.FREQ_DAC> lOFreqAndDACTable, HardwareConfiguration.SrcBoardRevisonType rev,
                                     MTEnum.VNAOperationMode vnaOperationMode, bool is4p, MTEnum.KrakPersonality krakPersonlality)
            : this(deviceIdx, mobius, numberOfPoints, rev, vnaOperationMode, is4p,krakPersonlality)
        {
            _mobius = mobius;

            _LOFreqAndDACTable = lOFreqAndDACTable;

            // The instance is null for personalities other than Kraken and Kraken_TG_A; the table
            // is then kept only in the factory.
            if (_instance != null)
            {
                _instance.LOFreqAndDACTable = lOFreqAndDACTable;
            }
        }

        /// <summary>
        /// Factory constructor determines which configuration object to instantiate.
        /// </summary>
        public HardwareConfigurationObjectFactory(uint deviceIdx, IMobius mobius, uint numberOfPoints, HardwareConfiguration.SrcBoardRevisonType rev,
                                                 MTEnum.VNAOperationMode vnaOperationMode, bool is4p, MTEnum.KrakPersonality krakPersonality)
        {
            
            _mobius = mobius;
            _DeviceIdx = deviceIdx;

            _NumberOfPoints = numberOfPoints;
            _SrcBoardRevisionType = rev;
            _VNAOperationMode = vnaOperationMode;
            _Is4p = is4p;
            _KrakPersonality = krakPersonality;

            // Kraken_TG_A is checked first and is the only personality that gets the AXIe subtype.
            if (_KrakPersonality == MTEnum.KrakPersonality.Kraken_TG_A)
            {
                _instance = new Mobius_USB_Interface_AXIe.HardwareConfiguration(_DeviceIdx, _mobius, _NumberOfPoints, _SrcBoardRevisionType, _VNAOperationMode, _Is4p);
            }
            else if (_KrakPersonality == MTEnum.KrakPersonality.Kraken)
            {
                // The 4-port flag is passed through to the constructor in either branch.
                if (_Is4p == true)
                {
                    _instance = new HardwareConfiguration(_DeviceIdx, _mobius, _NumberOfPoints, _SrcBoardRevisionType, _VNAOperationMode, _Is4p);
                }
                else
                {
                    _instance = new HardwareConfiguration(_DeviceIdx, _mobius, _NumberOfPoints, _SrcBoardRevisionType, _VNAOperationMode, _Is4p);
                }
            }
        }

        #endregion

        #region IDisposable Members

        /// <summary>
        /// Only the table reference is dropped; _instance is not disposed here.
        /// </summary>
        public void Dispose()
        {
            _LOFreqAndDACTable = null;
        }

        #endregion
    }
}
