using System;

namespace AC_MiddleTierPublic
{
    /// <summary>
    /// Factory Thru Model that wraps access to the factory cal thru modules.
    /// These modules contain thru information of the S21 and S12 of the VNA
    /// </summary>
    public interface IFactoryRFCalThruModel
    {
        #region public Property

        /// <summary>
        /// Event that is fired when thru params are updated
        /// </summary>
        event EventHandler<OneParamEventArg<IFactoryRFCalThruModel>> ThruParamsEvent;

        /// <summary>
        /// Thru impedance
        /// </summary>
        double Impedance { get; }

        /// <summary>
        /// Thru loss
        /// </summary>
        double LineLoss { get; set; }

        /// <summary>
        /// Thru reference frequency
        /// </summary>
        double RefFrequency { get; set; }

        /// <summary>
        /// Thru length
        /// </summary>
        double Length { get; set; }

        /// <summary>
        /// The port of the Thru
        /// </summary>
        MTEnum.TransmissionPort PortId { get; }

        #endregion
    }
}
