/*
 * Holds the set of post-processing control references for one application on a channel;
 * ChannelPostProcessing's constructor creates three of these sets, for the TransmissionReflection,
 * Harmonics and Imd applications, and keys them by application.
 */
using System.Windows.Forms;

using System.Runtime.InteropServices; //for Marshalling.
using static AC_MiddleTierPublic.MTEnum;
using AC_MiddleTierPublic.PostProcessing;
using AC_MiddleTier.Impl.PostProcessing.Calibration;
using AC_MiddleTier.Impl.PostProcessing;
using static AC_MiddleTierPublic.PostProcessing.Calibration.CalKitConst;


namespace AC_MiddleTier.Impl.PostProcessing
{
    /// <summary>
    /// Has no logic of its own: each property reads or writes its backing field directly. A new
    /// instance leaves all nine fields null until a caller assigns them, so readers must allow for
    /// null.
    /// </summary>
    internal class ChannelProcessingObjects : IIChannelProcessingObjects
    {
        /// <summary>
        /// The factory and user receiver cal references are kept in separate fields, so assigning
        /// UsrRcvrCal leaves FactoryRcvrCal unchanged.
        /// </summary>
        private IIPostProcessingControl factoryRcvrCal;
        private IIPostProcessingControl usrRcvrCal;
        private IIPostProcessingControl rfCal;
        private IIPostProcessingControl sparameter;
        private IIPostProcessingControl averaging;
        private IIPostProcessingControl embeddingDeembedding;
        private IIPostProcessingControl impedanceTransformation;
        private IIPostProcessingControl referencePlane;
        private IIPostProcessingControl traceProcessing;

        #region IAppProcessingObjects Members

        public IIPostProcessingControl FactoryRcvrCal
        {
            get { return this.factoryRcvrCal; }
            set { this.factoryRcvrCal = value; }
        }

        public IIPostProcessingControl SParameter
        {
            get { return this.sparameter; }
            set { this.sparameter = value; }
        }

        public IIPostProcessingControl Averaging
        {
            get { return this.averaging; }
            set { this.averaging = value; }
        }

        public IIPostProcessingControl UsrRcvrCal
        {
            get { return this.usrRcvrCal; }
            set { this.usrRcvrCal = value;}
        }

        /// <summary>
        /// A setter only replaces the stored reference; the previous control is neither cleaned up
        /// nor notified here.
        /// </summary>
        public IIPostProcessingControl RFCal
        {
            get { return this.rfCal; }
            set { this.rfCal = value;}
        }

        public IIPostProcessingControl EmbeddingDeembedding
        {
            get { return this.embeddingDeembedding; }
            set { this.embeddingDeembedding = value; }
        }

        public IIPostProcessingControl ReferencePlane
        {
            get{ return this.referencePlane; }
            set{this.referencePlane = value; }
        }

        /// <summary>
        /// The property name ImpedTransformation differs from its field impedanceTransformation,
        /// but both hold the same value.
        /// </summary>
        public IIPostProcessingControl ImpedTransformation
        {
            get { return this.impedanceTransformation; }
            set { this.impedanceTransformation = value; }
        }

        public IIPostProcessingControl TraceProcessing
        {
            get { return this.traceProcessing; }
            set { this.traceProcessing = value; }
        }
        #endregion  //End of IAppProcessingObjects Members
    }//End ChannelProcessingObjects.

}//end PostProcessing
