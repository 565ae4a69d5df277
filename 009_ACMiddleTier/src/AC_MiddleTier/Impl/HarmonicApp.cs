/*
 * Represents the harmonic measurement application for one channel on top of ApplicationBase,
 * created with the application type Harmonic. Its own logic sets the post-processing chain, which
 * is rebuilt under a lock as five stages in a fixed order. It also keeps a harmonic number and
 * hands out the channel's linear power sweep and impedance transformation through IApplication.
 */
namespace AC_MiddleTier.Impl
{
    using AC_MiddleTier.Impl.PostProcessing;
    using AC_MiddleTierPublic;
    using System;

    [Serializable]
    internal class HarmonicApp : ApplicationBase, IHarmonic, IApplication
    {
        /// <summary>
        /// Plain stored value; the setter accepts any int, including zero and negatives, without
        /// checks or notification.
        /// </summary>
        private int harmonicNumber;

        /// <summary>
        /// All state comes from the base constructor, which receives the Harmonic application type,
        /// the action class and the channel.
        /// </summary>
        public HarmonicApp(ActionClass.IIActionClass actionClass, MTEnum.ChannelEnum chanNum)
            : base(MTEnum.ApplicationEnum.Harmonic, actionClass, chanNum)
        {
        }

        public int HarmonicNumber
        {
            get
            {
                return this.harmonicNumber;
            }
            set
            {
                this.harmonicNumber = value;
            }
        }

        public void AutoScale()
        {
            throw new Exception("The method or operation is not implemented.");
        }

        /// <summary>
        /// Leaves the list as it is when the requested type equals PostProcessingPriority.
        /// Otherwise it replaces the list's contents with S-parameter processing, averaging,
        /// receiver calibration, reference plane and trace processing, in that order.
        /// </summary>
        internal override void GenerateProcessingList(MTEnum.PostProcessingTypeEnum type)
        {
            if (type != PostProcessingPriority)
            {
                // The lock on the list object means code that locks the same list never sees it
                // half rebuilt between Clear and the last Add.
                lock (this.PostProcessingController.ProcessingList)
                {
                    this.PostProcessingController.ProcessingList.Clear();
                    this.PostProcessingController.ProcessingList.Add(this.sparameterProcessing);
                    // A direct cast: if the averaging object does not implement
                    // IIPostProcessingControl, an InvalidCastException is thrown while the list is
                    // still partly filled.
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
            // A shallow copy: reference fields such as the controllers and channel components are
            // shared with the original, and only value fields like harmonicNumber are copied
            // apart.
            return this.MemberwiseClone();
        }

        AC_MiddleTierPublic.Sweep.ILinearPowerSweep IApplication.LinearPowerSweep
        {
            // An explicit implementation, reachable only through an IApplication reference; it
            // returns the channel components' sweep object rather than a copy.
            get { return this.ChannelComponents.LinearPowerSweep; }
        }

        AC_MiddleTierPublic.PostProcessing.IImpedanceTransformation IApplication.ImpedanceTransformation
        {
            get { return this.ChannelComponents.ImpedanceTransformation; }
        }
    }
}
