/*
 * Represents the third-order intermodulation application for one channel on top of
 * ApplicationBase, created with the application type IMD. Beyond construction, it sets its
 * post-processing chain and exposes the channel's linear power sweep and impedance transformation
 * through IApplication. The chain has five stages, added under a lock on the list in a fixed
 * order.
 */
namespace AC_MiddleTier.Impl
{
    using AC_MiddleTier.Impl.PostProcessing;
    using AC_MiddleTierPublic;
    using System;

    [Serializable]
    internal class IMDApp : ApplicationBase, IThirdOrderModulation, IApplication
    {
        /// <summary>
        /// Adds no state of its own; the base receives the IMD application type with the action
        /// class and channel.
        /// </summary>
        public IMDApp(ActionClass.IIActionClass actionClass, MTEnum.ChannelEnum chanNum)
            : base(MTEnum.ApplicationEnum.IMD, actionClass, chanNum)
        {
        }

        public void AutoScale()
        {
            throw new Exception("The method or operation is not implemented.");
        }

        /// <summary>
        /// Nothing changes when the requested type equals PostProcessingPriority. For any other
        /// type the list is cleared and refilled with S-parameter processing, averaging, receiver
        /// calibration, reference plane and traces, in that order.
        /// </summary>
        internal override void GenerateProcessingList(MTEnum.PostProcessingTypeEnum type)
        {
            if (type != PostProcessingPriority)
            {
                // Holding the list's own lock keeps code that locks the same list from reading it
                // between Clear and the final Add.
                lock (this.PostProcessingController.ProcessingList)
                {
                    this.PostProcessingController.ProcessingList.Clear();
                    this.PostProcessingController.ProcessingList.Add(this.sparameterProcessing);
                    // These casts throw InvalidCastException if an object lacks
                    // IIPostProcessingControl, which would leave the list holding only the stages
                    // added before it.
                    this.PostProcessingController.ProcessingList.Add((IIPostProcessingControl)this.appConfig.Averaging);
                    this.PostProcessingController.ProcessingList.Add((IIPostProcessingControl)this.RcvrCalModule);
                    this.PostProcessingController.ProcessingList.Add((IIPostProcessingControl)this.referencePlane);
                    this.PostProcessingController.ProcessingList.Add(this.tracesPostProcessing);
                }
            }
        }

        public override void WSaveBMPFile(string fileName)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        public override void WSavePNGFile(string fileName)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        public override void WSaveJPGFile(string fileName)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        public override void SaveBMPFile(string fileName)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        public override void SavePNGFile(string fileName)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        public override void SaveJPGFile(string fileName)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        public override void SaveS2PFile(string fileName)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        public override void SaveTXTFile(string fileName, bool tabflag)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        public override void SaveTXTFile(string fileName, MTEnum.TXTformat txtformat)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        public override MTEnum.GraphDither GetGraphDither(int tracenum)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        public override void RecallS2PFile(string fileName)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        internal override void Allocate4PortsParams()
        {
            throw new Exception("The method or operation is not implemented.");
        }

        public override void SaveSXPFile(string fileName, MTEnum.SXPFileType type)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        public override void RecallSXPFile(string fileName, MTEnum.SXPFileType type)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        public override void SaveMXPFile(string fileName, MTEnum.MXPFileType type)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        public object Clone()
        {
            // MemberwiseClone copies fields shallowly, so the clone and the original share every
            // referenced component.
            return this.MemberwiseClone();
        }

        AC_MiddleTierPublic.Sweep.ILinearPowerSweep IApplication.LinearPowerSweep
        {
            // Visible only through an IApplication reference; it passes back the channel
            // components' sweep object itself.
            get { return this.ChannelComponents.LinearPowerSweep; }
        }

        AC_MiddleTierPublic.PostProcessing.IImpedanceTransformation IApplication.ImpedanceTransformation
        {
            get { return this.ChannelComponents.ImpedanceTransformation; }
        }
    }
}
