/*
 * Works out a subtrace's automatic scale: the resolution per division from the data's spread, and
 * a reference value that keeps the data's midpoint at the centre division while following the
 * lower reference line's position. Invoke exits early for single-point data, handled by
 * SinglePointScaling, for graph types above GD up to and including CalPowerMeter in enum order,
 * and when the parent trace shows an eye diagram. The resolution is applied once, and then the
 * scale and reference from GetFinalScaleValue are applied, with any setter failure logged rather
 * than rethrown.
 */
using System;
using System.Runtime.Serialization;

using AC_MiddleTierPublic;
using AC_SerialIO;
using AC_Ham;


using CenterSpace.NMath.Core;

namespace AC_MiddleTier.Impl
{
    [Serializable]
    partial class Trace : ITrace, IIParentTrace, ISerializable, IDisposable
    {
        #region Nested types

        private partial class SubTraceAutoScaleWorker : AutoScaleWorker
        {
            public override void Invoke()
            {
                int tempInt;
                float minValue;
                float maxValue;
                float absValue;
                float autoResolution;

                if (IsSinglePoint())
                {
                    SinglePointScaling();
                    return;
                }

                if (GraphType > MTEnum.GraphTypeEnum.GD)
                {
                    if (GraphType <= MTEnum.GraphTypeEnum.CalPowerMeter)
                    {
                        return;
                    }
                }

                if (ParentTrace.EyeDiagramOn == true)
                {
                    return;
                }

                tempInt = SystemControl.Instance.ChannelCollection[ActionClass.ChannelComponents.ChanNum].NumberOfDivision;

                // Graph types past CalPowerMeter use a fixed 5 divisions instead of the channel's
                // division count.
                if (GraphType > MTEnum.GraphTypeEnum.CalPowerMeter)
                {
                    tempInt = 5;
                }

                maxValue = GetMaxValue();
                minValue = GetMinValue();
                absValue = System.Math.Abs(maxValue - minValue);

                // For example, max 10 and min -10 over 10 divisions give a span of 20 and 2 per
                // division, which GetDiscreteResolution then turns into the resolution.
                float tempValue = (float)(absValue / tempInt);

                autoResolution = GetDiscreteResolution(100000, tempValue);

                // Polar and RT graphs never keep a resolution below 0.01.
                if (autoResolution <= 0.01F)
                {
                    if (GraphType == MTEnum.GraphTypeEnum.Polar || GraphType == MTEnum.GraphTypeEnum.RT)
                    {
                        autoResolution = 0.01f;
                    }
                }

                try
                {
                    Scaling.LowerResolution = autoResolution;
                }
                catch (Exception ex)
                {
                    MtELWrapper.WriteErrorToEventLog("Exception caught in setting resolution: {0}" + ex.ToString(), ex);
                }

                float lowerReference = Scaling.LowerReferenceLine;

                // This equals (max+min)/2, the data's midpoint, when max is not below min.
                float beginAbsValue = maxValue - (absValue / (float)2.0);

                int center = (tempInt / 2);
                float offsetValue = (float)0.0;

                int lowerOffset = 0;

                // The value is shifted by the whole divisions between the reference line and the
                // centre, so the midpoint stays at the centre. With 10 divisions the centre is 5,
                // and a line at 3 moves the value down by two resolutions; Convert.ToInt16 rounds
                // the line to the nearest integer.
                if (lowerReference < center)
                {
                    lowerOffset = center - System.Convert.ToInt16(lowerReference);
                    offsetValue = lowerOffset * autoResolution;
                    beginAbsValue = beginAbsValue - offsetValue;
                }

                if (lowerReference > center)
                {
                    lowerOffset = System.Convert.ToInt16(lowerReference) - center;
                    offsetValue = lowerOffset * autoResolution;
                    beginAbsValue = beginAbsValue + offsetValue;
                }


                beginAbsValue = GradeReferenceValue(autoResolution, beginAbsValue, GraphType);

                ScaleItem dataPoint;
                GetFinalScaleValue(new ScaleItem((double)autoResolution, (double)beginAbsValue), out dataPoint);

                try
                {
                    Scaling.LowerResolution = (float)dataPoint.scale;
                    Scaling.LowerReferenceValue = (float)dataPoint.reference;
                }
                catch (Exception ex)
                {
                    MtELWrapper.WriteErrorToEventLog("Exception caught in setting ReferenceValue: {0}" + ex.ToString(), ex);
                }
            }
        }
        #endregion

        #region Private Members


        #endregion
    }
}
