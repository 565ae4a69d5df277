 
namespace AC_MiddleTierPublic
{
    /*---------------------------------------------------------------------
    Interface Name      : IBandwidthNotchParameters
    Description         : <summary>This is a public type definition (contract) of interface IBandwidthNotchParameters
                          It specifies the properties and methods used to configure the bandwidth search and notch search.
    </summary>
    Member Functions    : None
    Public Members      : 
                            1) DefinedValue          :float - the desired Above Peak Value.
                            2) FoundVal: bool ReadOnly 
                            3) IncludeShapeFactorInSearch :bool - Search for shape factor value or not
                            4) LowerCutOffPosition   :double ReadOnly - Lower Cut Off for Notch or Bandwidth mode
                            5) HigherCutOffPosition  :double ReadOnly - Higher Cut Off for Notch or Bandwidth mode
                            6) CenterPosition        :double ReadOnly - Calculated Center of the of Lower and Higher Cut Off Positions
                            7) ShapeFactorResult     :double ReadOnly - Ratio of -60dB/-6dB Bandwidths
                            8) LowerCutOffPositionPointValue :float ReadOnly - Lower Cut Off Position Stimulus Value
                            9) HigherCutOffPositionPointValue :float ReadOnly - Higher Cut Off Position Stimulus Value
                            10) CenterDataPointValue :float ReadOnly - Calculated Center Position Value
                            11) BandwidthDataPointValue :float ReadOnly - Calculated Bandwidth Position Value
                            12) HighShapeFactor:float - Search For Shape Factor Higher Position
                            13) LowshapeFactor:float - Search For Shape Factor Lower Position
                            14) Loss: float ReadOnly
                            15) Bandwidth :double ReadOnly
                            16) QFactor :float- Q Factor Calculated Value
                            17) PointQFactor :float- Q Factor Find Val
                            18) BandwidthReadout: IBandwidthNotchParameterDisplayInfo read only
                            19) IsBandwidthDisplay :bool readonly
    Events              : None
    Modification History: 
    -----------------------------------------------------------------------*/
    public interface IBandwidthNotchParameters
    {
        /// <summary>
        /// When false, the position and value results below come from a search that found nothing.
        /// </summary>
        bool FoundVal
        {
            get;
        }

        bool IncludeShapeFactorInSearch
        {
            set;
            get;
        }
        /// <summary>
        /// Target level the search uses to find the cutoffs.
        /// </summary>
        float DefinedValue { get; set; }
        float Loss { get; }
        /// <summary>
        /// Bandwidth is HigherCutOffPosition minus LowerCutOffPosition. For example, cutoffs at
        /// 1.0e9 and 1.2e9 give 2.0e8.
        /// </summary>
        double Bandwidth { get; }
        double LowerCutOffPosition { get; }
        double HigherCutOffPosition { get; }
        double CenterPosition { get; }
        float LowerCutOffPositionPointValue { get; }
        float HigherCutOffPositionPointValue { get; }
        float CenterDataPointValue { get; }
        float BandwidthDataPointValue { get; }
        /// <summary>
        /// QFactor is CenterPosition divided by Bandwidth. For example, 1.1e9 / 2.0e8 gives 5.5.
        /// </summary>
        float QFactor { get; }
        float PointQFactor { get; }
        /// <summary>
        /// Ratio of the bandwidths at the two shape-factor levels set by HighShapeFactor and
        /// LowShapeFactor.
        /// </summary>
        double ShapeFactorResult { get; }
        float HighShapeFactor { get; set; }
        float LowShapeFactor { get; set; }

        IBandwidthNotchParameterDisplayInfo BandwidthReadout
        {
            get;
        }

        bool IsBandwidthDisplay { get; }
    }
}
