using System.Xml.Serialization;

namespace AC_MiddleTierPublic.PostProcessing.Calibration
{
    /// <summary>
    /// Interface for AC coaxial Reflection model
    /// </summary>
    public interface IACCoaxRefModelKit:ICalKit
    {

        #region ... Properties ...

        /// <summary>
        /// Kit identity, with separate reflection models for male and female connectors.
        /// </summary>
        CalKitConst.ACConnectorId KitId { get; }

        /// <summary>
        /// Chosen through the connector's ConnectorSex.
        /// </summary>
        IACRefModel MaleModel { get; }

        /// <summary>
        /// Reflection model for the female connector.
        /// </summary>
        IACRefModel FemaleModel { get; }

        #endregion
        
    }
}
