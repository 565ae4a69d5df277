using AC_MiddleTier.Impl.PostProcessing;

namespace AC_MiddleTier.Impl
{
    /// <summary>
    /// The piece of TransmisionReflection that holds the post-processing blocks the PC channel
    /// schedulers drive for this channel: the IMD view processor and its IF filtering, and the
    /// spectrum analysis classical mode decimation. Each is made the first time it is asked for.
    /// </summary>
    internal partial class TransmisionReflection
    {
        private IMDViewProcessor imdViewProcessor;
        internal IMDViewProcessor IMDViewProcessor
        {
            get
            {
                if (this.imdViewProcessor == null)
                {
                    this.imdViewProcessor = new IMDViewProcessor(this.appAction);
                }
                return this.imdViewProcessor;
            }
        }

        private IMDViewIFFiltering imdViewIFFiltering;
        internal IMDViewIFFiltering IMDViewIFFiltering
        {
            get
            {
                if (this.imdViewIFFiltering == null)
                {
                    this.imdViewIFFiltering = new IMDViewIFFiltering(this.appAction);
                }
                return this.imdViewIFFiltering;
            }
        }

        private ClassicalModeDecimation spaClassicalModeDecimation;
        internal ClassicalModeDecimation SpaClassicalModeDecimation
        {
            get
            {
                if (this.spaClassicalModeDecimation == null)
                {
                    this.spaClassicalModeDecimation = new ClassicalModeDecimation(this.appAction);
                }
                return this.spaClassicalModeDecimation;
            }
        }
    }
}
