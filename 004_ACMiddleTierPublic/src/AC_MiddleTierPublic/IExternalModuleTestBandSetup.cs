using System;

namespace AC_MiddleTierPublic
{
    /// <summary>
    /// An external module test band that adds OML and VDI band identities and change events.
    /// </summary>
    public interface IExternalModuleTestBandSetup : IExternalModuleTestBandEq
    {
        Boolean IsEnabled{get;}

        // Although the current test set class does not allow
        // us to "implement" a find method that takes these as paramters
        // there is a possibilty that this will be changed in the near
        // future
        TestSetConst.TestSetBand BandId { get; set; }
        TestSetConst.VDITestSetBand VDIBandId { get; set; }
        ITestSetCollection TestSetAccess { get;}
        IVDITestSetCollection VDITestSetAccess { get;}

        /// <summary>
        /// This sets all the band variables at the same time
        /// </summary>
        /// <param name="start"></param>
        /// <param name="stop"></param>
        /// <param name="RFMultiplier"></param>
        /// <param name="RFDivisor"></param>
        /// <param name="LOMultiplier"></param>
        /// <param name="LODivisor"></param>
        void SetAllEqns(double start, double stop, int RFMultiplier, int RFDivisor, int LOMultiplier, int LODivisor);

        event EventHandler<ThreeParamEventArgs<Double>> BandStartFreqChangeEvent;
        event EventHandler<ThreeParamEventArgs<Double>> BandStopFreqChangeEvent;
        event EventHandler<ThreeParamEventArgs<Int32>> RFDivChangeEvent;
        event EventHandler<ThreeParamEventArgs<Int32>> LODivChangeEvent;
        event EventHandler<ThreeParamEventArgs<Int32>> RFMultChangeEvent;
        event EventHandler<ThreeParamEventArgs<Int32>> LOMultChangeEvent;
        event EventHandler<ThreeParamEventArgs<TestSetConst.TestSetBand>> BandIdChangeEvent;
        event EventHandler<ThreeParamEventArgs<TestSetConst.VDITestSetBand>> VDIBandIdChangeEvent;

        Boolean IsOML { get; }

        Boolean IsVDI { get; }

        /// <summary>
        /// Read-only; reports whether a common offset applies.
        /// </summary>
        Boolean CommonOffsetEnabled { get; }
    }
}
