using AC_MiddleTierPublic;
using VNAException = AC_MiddleTierPublic.VNAException;

namespace Mobius_USB_Interface
{
    public class GPIBPowerSensorManager
    {
        IPowerMeterControl m_PowerMeterForCalibration = null;

        GPIBPowerSensorController m_GPIBPowerSensorController;

        /// <summary>
        /// The calibration meter is fixed at construction from the controller. There is no later
        /// detection step in this class.
        /// </summary>
        public GPIBPowerSensorManager()
        {
            this.m_GPIBPowerSensorController = new GPIBPowerSensorController();
            m_PowerMeterForCalibration = m_GPIBPowerSensorController.GetPowerMeter();
        }

        /// <summary>
        /// Throws VNASystemException when no meter was set. Otherwise it returns the same instance
        /// on every call.
        /// </summary>
        public IPowerMeterControl GetPowerMeterForCalibration()
        {
            if(m_PowerMeterForCalibration != null)
            {
                return m_PowerMeterForCalibration;
            }
            else
            {
                throw new VNAException.VNASystemException(VNAException.ExceptionEnum.PowerMeter,
                        "None of the supported power meters were detected","Not Available.");                    
            }
        }

        #region private methods

        /// <summary>
        /// Check to see if the retrieved power meter model is one currently supported
        /// in our Mobius systems
        /// </summary>
        /// <param name="powerMeterModel"></param>
        /// <returns>True if power meter model is supported, False otherwise</returns>
        private bool ValidateSensor(PowerMeterModel powerMeterModel)
        {
            bool isSensorSupported = false;
            // only accepting Rendalor and HP power meters anymore and so far none other available
            switch (powerMeterModel)
            {
                 case PowerMeterModel.ML2438A:                    
                 case PowerMeterModel.ML4803A:
                 case PowerMeterModel.HP437B:
                 case PowerMeterModel.ML2488A:
                    isSensorSupported = true;
                    break;                
            }

            return isSensorSupported;
        }

        #endregion
        
    }
}
