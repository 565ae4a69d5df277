/*
 * Turns one point of measured complex data into a 16-bit DAC code for an external analog output.
 * UpdateDACValue picks a scalar from the real and imaginary arrays, choosing by graph type. It
 * normalises that scalar between minimum and maximum scale values, which come from the Scaling
 * settings and the graph type group, and clamps the fraction to 0..1. It then maps the fraction
 * onto the output's MinV..MaxV range and converts the voltage to a code, which LastDACValue
 * returns. The scale bounds and multipliers are recomputed on every call, so changes to the
 * Scaling object take effect on the next update.
 */
#region Using Directives

using System;

using AC_MiddleTierPublic;
using AC_MiddleTierPublic.VNAException;
using AC_MiddleTier.Impl.Utilities;
using AC_MiddleTier.Impl;
using MTEnum = AC_MiddleTierPublic.MTEnum;

#endregion Using Directives

namespace AC_MiddleTier.Impl.PostProcessing
{
    class AnalogVerticalOut
    {
        /// <summary>
        /// lastDACValue starts at 0, so LastDACValue returns 0 until the first UpdateDACValue call.
        /// </summary>
        public AnalogVerticalOut(IExtAnalogOut extAnalogOut,
            IScaling scaling, MTEnum.GraphTypeEnum graphType)
        {
            ExtAnalogOut = extAnalogOut;
            Scaling = scaling;
            GraphType = graphType;
            lastDACValue = 0;
        }

        /// <summary>
        /// Each call replaces the stored code; dataIndex picks the same position in both the real
        /// and the imaginary measurement arrays.
        /// </summary>
        public void UpdateDACValue(IFinalData finalData, int dataIndex)
        {
            float input = GetInput(finalData, dataIndex);
            lastDACValue = CalculateDACValue(input);
        }

        public uint LastDACValue
        {
            get
            {
                return lastDACValue;
            }
        }

        #region private
        /// <summary>
        /// The vertical scale is treated as ten divisions, and the rectangular bounds below count
        /// divisions from Scaling.ReferenceLine.
        /// </summary>
        private int NoOfDivisions
        {
            get
            {
                int div = 10;
                return div;
            }
        }
        private IExtAnalogOut ExtAnalogOut { get; set; }
        private IScaling Scaling { get; set; }
        private MTEnum.GraphTypeEnum GraphType { get; set; }
        
        private float MinScaleValue
        {
            get
            {
                // The rectangular X and Y groups share one formula, and the polar group is split
                // further by graph type; any other group or polar type leaves the bound at 0.
                MTEnum.GraphTypeGroup graphTypeGroup = HelperFunctions.GetGraphTypeGroup(GraphType);
                float ret = 0;
                switch (graphTypeGroup)
                {
                    case MTEnum.GraphTypeGroup.RectangularXAxis:
                    case MTEnum.GraphTypeGroup.RectangularYAxis:
                        // This simplifies to ReferenceValue - Resolution * ReferenceLine; with
                        // Resolution 2, ReferenceLine 5 and ReferenceValue 0 it gives -10.
                        ret = Scaling.Resolution * (NoOfDivisions - Scaling.ReferenceLine - NoOfDivisions)
                            + Scaling.ReferenceValue;
                        break;

                    case MTEnum.GraphTypeGroup.PolarChart:
                        switch (GraphType)
                        {
                            case MTEnum.GraphTypeEnum.SmithS11AdmittanceLineXAxis:
                            case MTEnum.GraphTypeEnum.SmithS21AdmittanceLineXAxis:
                            case MTEnum.GraphTypeEnum.SmithS22AdmittanceLineXAxis:
                            case MTEnum.GraphTypeEnum.SmithS11AdmittanceLineYAxis:
                            case MTEnum.GraphTypeEnum.SmithS21AdmittanceLineYAxis:
                            case MTEnum.GraphTypeEnum.SmithS11ImpedanceLineXAxis:
                            case MTEnum.GraphTypeEnum.SmithS21ImpedanceLineXAxis:
                            case MTEnum.GraphTypeEnum.SmithS12ImpedanceLineXAxis:
                            case MTEnum.GraphTypeEnum.SmithS22ImpedanceLineXAxis:
                            case MTEnum.GraphTypeEnum.SmithS11ImpedanceLineYAxis:
                                // Smith inputs are square roots from GetSmithChartInput, so they
                                // are never negative and the scale starts at 0.
                                ret = 0;
                                break;

                            case MTEnum.GraphTypeEnum.PolarS11_Raw:
                            case MTEnum.GraphTypeEnum.PolarS21_Raw:
                            case MTEnum.GraphTypeEnum.PolarS12_Raw:
                            case MTEnum.GraphTypeEnum.PolarS22_Raw:
                                // The polar raw scale spans five divisions below ReferenceValue;
                                // with ReferenceValue 1 and Resolution 0.2 it runs from 0 to 1.
                                ret = Scaling.ReferenceValue - 5 * Scaling.Resolution;
                                break;
                        }
                        break;
                }
                return ret;
            }
        }

        private float GetSmithChartMultiplier(MTEnum.SmithChartScaling smithScaling)
        {
            // Each listed multiplier equals 10^(n/20) for the dB figure in the case name, except
            // the 3 dB case, which uses 10^(-3/20). Unlisted scalings use 1, leaving the magnitude
            // unscaled.
            float multiplier = 1;
            switch (smithScaling)
            {
                case MTEnum.SmithChartScaling.CTRL30dB:
                    multiplier = 31.622776F;
                    break;
                case MTEnum.SmithChartScaling.CTRL20dB:
                    multiplier = 10F;
                    break;
                case MTEnum.SmithChartScaling.CTRL10dB:
                    multiplier = 3.1622777F;
                    break;
                case MTEnum.SmithChartScaling.CTRL3dB:
                    multiplier = 0.70794576F;
                    break;
                default:
                    multiplier = 1;
                    break;
            }

            return multiplier;
        }

        private float AdmittanceMultiplier
        {
            get
            {
                return GetSmithChartMultiplier(Scaling.SmithAdmittanceScaling);
            }
        }

        private float ImpedanceMultiplier
        {
            get
            {
                return GetSmithChartMultiplier(Scaling.SmithImpedanceScaling);
            }
        }

        private float MaxScaleValue
        {
            get
            {
                MTEnum.GraphTypeGroup graphTypeGroup = HelperFunctions.GetGraphTypeGroup(GraphType);
                float ret = 0;
                switch (graphTypeGroup)
                {
                    case MTEnum.GraphTypeGroup.RectangularXAxis:
                    case MTEnum.GraphTypeGroup.RectangularYAxis:
                        // The top of the rectangular scale lies NoOfDivisions - ReferenceLine
                        // divisions above ReferenceValue; with the example above this gives 10,
                        // for a span of -10..10.
                        ret = Scaling.Resolution * (NoOfDivisions - Scaling.ReferenceLine)
                            + Scaling.ReferenceValue;
                        break;

                    case MTEnum.GraphTypeGroup.PolarChart:
                        switch (GraphType)
                        {
                            case MTEnum.GraphTypeEnum.SmithS11AdmittanceLineXAxis:
                            case MTEnum.GraphTypeEnum.SmithS21AdmittanceLineXAxis:
                            case MTEnum.GraphTypeEnum.SmithS22AdmittanceLineXAxis:
                            case MTEnum.GraphTypeEnum.SmithS11AdmittanceLineYAxis:
                            case MTEnum.GraphTypeEnum.SmithS21AdmittanceLineYAxis:
                                // With a Smith scale of 0..2, the input 2·multiplier·|z| reaches
                                // full scale when multiplier·|z| is 1; multiplier 1 and |z| 0.5
                                // give input 1, which is half deflection.
                                ret = 2;
                                break;

                            case MTEnum.GraphTypeEnum.SmithS11ImpedanceLineXAxis:
                            case MTEnum.GraphTypeEnum.SmithS21ImpedanceLineXAxis:
                            case MTEnum.GraphTypeEnum.SmithS12ImpedanceLineXAxis:
                            case MTEnum.GraphTypeEnum.SmithS22ImpedanceLineXAxis:
                            case MTEnum.GraphTypeEnum.SmithS11ImpedanceLineYAxis:
                                ret = 2;
                                break;

                            case MTEnum.GraphTypeEnum.PolarS11_Raw:
                            case MTEnum.GraphTypeEnum.PolarS21_Raw:
                            case MTEnum.GraphTypeEnum.PolarS12_Raw:
                            case MTEnum.GraphTypeEnum.PolarS22_Raw:
                                // The polar raw maximum is ReferenceValue itself, the top of its
                                // five-division span.
                                ret = Scaling.ReferenceValue;
                                break;
                        }
                        break;
                }
                return ret;
            }
        }

        private float GetSmithChartInput(float real, float imaginary, float multiplier)
        {
            // Doubling and scaling both parts before the square root gives 2·multiplier·|real +
            // j·imaginary|; real 0.3, imaginary 0.4 and multiplier 1 give 1.0.
            float realMod = 2 * real * multiplier, 
                imaginaryMod = 2 * imaginary * multiplier;
            float temp = (float)Math.Sqrt(realMod * realMod + imaginaryMod * imaginaryMod);
            return temp;
        }

        private float GetInput(IFinalData finalData, int dataIndex)
        {
            float real =  finalData[MTEnum.FinalDataEnum.MeasurementReal][dataIndex];
            float imaginary = finalData[MTEnum.FinalDataEnum.MeasurementImaginary][dataIndex];
            // Graph types not listed in the switch keep the real part.
            float input = real;
            switch (GraphType)
            {
                case MTEnum.GraphTypeEnum.CartesianS11RealS11_Raw:
                case MTEnum.GraphTypeEnum.CartesianS21RealS21_Raw:
                case MTEnum.GraphTypeEnum.CartesianS12RealS12_Raw:

                case MTEnum.GraphTypeEnum.LogMagAreaXAxis:
                case MTEnum.GraphTypeEnum.LogMagAreaYAxis:
                case MTEnum.GraphTypeEnum.LogMagBarXAxis:
                case MTEnum.GraphTypeEnum.LogMagBarYAxis:
                case MTEnum.GraphTypeEnum.LogMagDotXAxis:
                case MTEnum.GraphTypeEnum.LogMagDotYAxis:
                case MTEnum.GraphTypeEnum.LogMagLineXAxis:
                case MTEnum.GraphTypeEnum.LogMagLineYAxis:

                case MTEnum.GraphTypeEnum.SelectableLineXAxis:
                case MTEnum.GraphTypeEnum.SelectableLineYAxis:

                    input = real; 
                    break;
                case MTEnum.GraphTypeEnum.CartesianS11ImagS11_Raw:
                case MTEnum.GraphTypeEnum.CartesianS21ImagS21_Raw:
                case MTEnum.GraphTypeEnum.CartesianS12ImagS12_Raw:
                case MTEnum.GraphTypeEnum.LinearPolarS11:
                case MTEnum.GraphTypeEnum.LinearPolarS21:

                    input = imaginary; 
                    break;

                case MTEnum.GraphTypeEnum.PolarS11_Raw:
                case MTEnum.GraphTypeEnum.PolarS21_Raw:
                case MTEnum.GraphTypeEnum.PolarS12_Raw:
                case MTEnum.GraphTypeEnum.PolarS22_Raw:

                    input = real; 
                    break;

                case MTEnum.GraphTypeEnum.SmithS11AdmittanceLineXAxis:
                case MTEnum.GraphTypeEnum.SmithS21AdmittanceLineXAxis:
                case MTEnum.GraphTypeEnum.SmithS22AdmittanceLineXAxis:
                case MTEnum.GraphTypeEnum.SmithS11AdmittanceLineYAxis:
                case MTEnum.GraphTypeEnum.SmithS21AdmittanceLineYAxis:

                    // Admittance and impedance Smith types use the same magnitude formula and
                    // differ only in which Scaling setting supplies the multiplier.
                    input = GetSmithChartInput(real, imaginary, AdmittanceMultiplier); break;
                case MTEnum.GraphTypeEnum.SmithS11ImpedanceLineXAxis:
                case MTEnum.GraphTypeEnum.SmithS21ImpedanceLineXAxis:
                case MTEnum.GraphTypeEnum.SmithS12ImpedanceLineXAxis:
                case MTEnum.GraphTypeEnum.SmithS22ImpedanceLineXAxis:
                case MTEnum.GraphTypeEnum.SmithS11ImpedanceLineYAxis:

                    input = GetSmithChartInput(real, imaginary, ImpedanceMultiplier);
                    break;
            }
            return input;
        }
        
        private uint CalculateDACValue(float input)
        {
            // Example: on a -10..10 scale, input 5 gives 0.75; with MinV 0 and MaxV 10 that is 7.5
            // V, and (0.75 + 1) * 32768 gives code 57344.
            float percentToDeflect = (input - MinScaleValue) / (MaxScaleValue - MinScaleValue);
            // Inputs outside the scale are pinned to the nearest end, so they hold the output at
            // MinV or MaxV.
            if ( percentToDeflect < 0 ) percentToDeflect = 0;
            if ( percentToDeflect > 1 ) percentToDeflect = 1;
            float voltageFromScale = ExtAnalogOut.MinV
                + (percentToDeflect) * (ExtAnalogOut.MaxV - ExtAnalogOut.MinV);
            // Maps -10 V..+10 V onto 0..65535; for example 0 V gives 32768 and 5 V gives 49152.
            // Exactly +10 V is held at 65535, the top 16-bit code.
            uint digitalValue = (uint)((voltageFromScale / 10 + 1) * 32768);
            if ( digitalValue > 65535 ) digitalValue = 65535;

            return digitalValue;
        }
        /// <summary>
        /// Written only by the constructor and UpdateDACValue, so it holds the code from the most
        /// recent update.
        /// </summary>
        private uint lastDACValue; 
        #endregion
    }
}
