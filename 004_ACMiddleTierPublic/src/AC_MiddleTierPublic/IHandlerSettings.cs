using System;

namespace AC_MiddleTierPublic
{
    /// <summary>
    /// Settings for the I/O Handler
    /// </summary>
    public interface IHandlerSettings
    {
        #region Properties
        /// <summary>
        /// Port A Output Number
        /// </summary>
        byte portAOut { get; set; }

        /// <summary>
        /// Port B Output Number
        /// </summary>
        byte portBOut { get; set; }

        /// <summary>
        /// Port C Output Number
        /// </summary>
        byte portCOut { get; set; }

        /// <summary>
        /// PortD Output Number
        /// </summary>
        byte portDOut { get; set; }

        /// <summary>
        /// Port B Mask Number
        /// </summary>
        byte portBMask { get; set; }

        /// <summary>
        /// Port A State
        /// </summary>
        bool portAState { get; set; }

        /// <summary>
        /// Port B State
        /// </summary>
        bool portBState { get; set; }

        /// <summary>
        /// Port C Direction
        /// </summary>
        bool portCDir { get; set; }

        /// <summary>
        /// Port D Direction
        /// </summary>
        bool portDDir { get; set; }

        /// <summary>
        ///Index State
        /// </summary>
        bool indexOn { get; set; }

        /// <summary>
        /// Ready To Trigger State
        /// </summary>
        bool rdyTrgOn { get; set; }
        #endregion
        #region Members
        /// <summary>
        /// Sets the IO Handler Settings to default.
        /// </summary>
        void SetToDefault();
        #endregion
    }
}
