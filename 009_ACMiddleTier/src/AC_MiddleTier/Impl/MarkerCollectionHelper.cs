/*
 * Converts between marker positions, which may be fractional display points, and axis values such
 * as frequency, power, time, distance or a DAC setting, for the marker collection given to the
 * constructor. The value list is chosen from the system's ValleNor model and the marker type.
 * Frequency and power lists are read through IndexList, which maps display points into them, while
 * time, distance and DAC lists are read by position. AccessPoint is resolved from the channel's
 * active action object on first use and then reused by SysCtrl, the power-port lookup and the
 * default index search. GetAppropriateMarkerPosition and the two-argument
 * GetAppropriateMarkerIndexForContinuousMode go in opposite directions, point to value and value
 * to point; both log failures and return a result rather than throw.
 */
using VNAException = AC_MiddleTierPublic.VNAException;
namespace AC_MiddleTier.Impl {
    using System;
    using System.Collections.Generic;
using AC_MiddleTierPublic;
    using AC_MiddleTier.Impl.ActionClass;

    /// <summary>
    /// Turns marker positions into axis values and back, using the list that matches the marker
    /// type: frequency, power, time, distance or DAC.
    /// </summary>
    internal class MarkerCollectionHelper {
        /// <summary>
        /// Source of the marker type, channel number and parent trace for every lookup in this
        /// class.
        /// </summary>
        private IIMarkerCollection parent;
        /// <summary>
        /// Filled only by the AccessPoint getter when it is null and never reset, so a later change
        /// of the channel's active action object is not picked up here.
        /// </summary>
        private IIApplicationAccessPoint accessPoint;
        /// <summary>
        /// Only stores the parent; nothing is resolved until a member is first used.
        /// </summary>
        public MarkerCollectionHelper(IIMarkerCollection parent) {
            this.Parent = parent;
        }

        internal IIMarkerCollection Parent
        {
            get { return parent; }
            set { parent = value; }
        }

        /// <summary>
        /// Selects this channel's entry in the system control's action collection.
        /// </summary>
        private MTEnum.ChannelEnum ChanNum
        {
            get { return this.Parent.ChanNum; }
        }


        /// <summary>
        /// Cached on first use from the active action object of this channel.
        /// </summary>
        internal IIApplicationAccessPoint AccessPoint {
            get {
                if (accessPoint == null){
                    accessPoint = this.ActionClass.ChannelComponents;
                }
                    
                return accessPoint;
            }
        }

        /// <summary>
        /// Looked up again on every read. The cast requires SysCtrl to be a SystemControl, or it
        /// throws InvalidCastException.
        /// </summary>
        internal ActionClass.IIActionClass ActionClass {
            get {
                return ((SystemControl)Parent.ParentTrace.SysCtrl).ActionCollectionInstance[this.ChanNum].ActiveAppActionObj;
            }
        }

        /// <summary>
        /// True when index has a fractional part. For example, 3.0 gives false and 3.4 gives true.
        /// </summary>
        internal bool IsFractionalValue(float index) {
            // Math.Ceiling of a whole number is the number itself, so only a fractional part
            // leaves a difference. For example, -1.5 has ceiling -1 and gives true.
            double ceil = Math.Ceiling(index);
            double diff = ceil - index;
            if (diff != 0) {
                return true;
            }
            return false;
        }

        /// <summary>
        /// With the external test set on, ports One and Two map to port One and every other port
        /// maps to Two.
        /// </summary>
        internal MTEnum.PortNumberEnum GetParentTraceDrivingPort()
        {
            // SysCtrl is reached through AccessPoint, so the active action object must be
            // available before this is called.
            if (this.SysCtrl.Configuration.IsExternalPortsTestSetOn)
            {
                MTEnum.PortNumberEnum externalDriveportNumber = ((IResponseSetting)this.Parent.ParentTrace.Response).DrivingPort;
                if (((externalDriveportNumber == MTEnum.PortNumberEnum.One) || (externalDriveportNumber == MTEnum.PortNumberEnum.Two)))
                {
                    return MTEnum.PortNumberEnum.One;
                }
                else
                {
                    return MTEnum.PortNumberEnum.Two;
                }
            }
            else
            {
                // The response must implement IResponseSetting, or the cast throws
                // InvalidCastException.
                return ((IResponseSetting)this.Parent.ParentTrace.Response).DrivingPort;
            }
        }

        /// <summary>
        /// Converter delegates for List.ConvertAll. Widening uint or float to double is exact, so
        /// list values compare as stored.
        /// </summary>
        internal double UintToDouble(uint value)
        {
            double returnVa = System.Convert.ToDouble(value);
            return returnVa;
        }

        internal double FloatToDouble(float value)
        {
            double returnVa = System.Convert.ToDouble(value);
            return returnVa;
        }

        /// <summary>
        /// Indexes the power collection by the driving port, after the external test set mapping,
        /// and looks it up again on every read.
        /// </summary>
        internal IPowerSweepPortPower GetAppropriatePowerSweepPort
        {
            get{
            IPowerSweepPortPower returnValue = this.AccessPoint.PowerSweepPortPowerCollection[this.GetParentTraceDrivingPort()];
            return returnValue;
            }
        }

        /// <summary>
        /// Returns null when the model matches neither group. Time-domain models use the time list
        /// for distance markers too.
        /// </summary>
        internal List<double> GetAppropriateListRange()
        {
            return GetAppropriateListRange(this.Parent.MarkerType);
        }

        /// <summary>
        /// The value list for the given marker type (the banded search ranges ask for their own
        /// domain's type).
        /// </summary>
        internal List<double> GetAppropriateListRange(MTEnum.MarkerTypeEnum markerType)
        {
            //This list is not sorted...Marker_TypeEnum: "Frequency=0,Power,Time(2),Distance, dac
            List<double> rangeList = null;
            // A DAC marker on these models falls to the default case and gets the frequency list.
            // The DAC list is only offered by the time-domain group below.
            if ((this.SysCtrl.ValleNor == MTEnum.ValleNor.VNAWithTimeDomain) ||
                (this.SysCtrl.ValleNor == MTEnum.ValleNor.VNAWithoutTimeDomain))
            {
                // Each case of the switch overwrites this assignment.
                rangeList = this.AccessPoint.FrequencyList;
                MTEnum.MarkerTypeEnum type = markerType;
                switch (type)
                {
                    case MTEnum.MarkerTypeEnum.Distance:
                        rangeList = this.Parent.ParentTrace.TimeDomain.RangeSetup.DistanceList;
                        break;
                    case MTEnum.MarkerTypeEnum.Time:
                        rangeList = this.Parent.ParentTrace.TimeDomain.RangeSetup.TimeList;
                        break;
                    case MTEnum.MarkerTypeEnum.Power:
                        List<float> powerList = ((PowerSweepPortPower)this.GetAppropriatePowerSweepPort).EffPowerList;
                        // ConvertAll builds a new list, so changes made to the returned power
                        // values do not reach EffPowerList.
                        rangeList = powerList.ConvertAll<double>(new Converter<float, double>(HelperFunctions.FloatToDouble));
                        break;

                    default: //i.e. frequency
                        rangeList = this.AccessPoint.FrequencyList;
                        break;
                }
                

            }
            else if ((this.SysCtrl.ValleNor == MTEnum.ValleNor.TimeDomainVNAWithFreqConserve) ||
                (this.SysCtrl.ValleNor == MTEnum.ValleNor.TimeDomainVNAWithoutFreqConserve))
            {
                switch (markerType)
                {
                    case (MTEnum.MarkerTypeEnum.Time):
                    case (MTEnum.MarkerTypeEnum.Distance):
                        rangeList = this.Parent.ParentTrace.TimeDomain.RangeSetup.TimeList;
                        break;
                    case (MTEnum.MarkerTypeEnum.Dac):
                        // Each uint DAC entry becomes a double so the list matches the other value
                        // lists.
                        List<uint> dacList = this.SysCtrl.Diagnostics.TroubleShooting.DacListControl.DacList;
                        rangeList = dacList.ConvertAll<double>(new Converter<uint, double>(UintToDouble));
                        break;
                    case (MTEnum.MarkerTypeEnum.Power):
                        List<float> powerList = ((PowerSweepPortPower)this.GetAppropriatePowerSweepPort).EffPowerList;
                        rangeList = powerList.ConvertAll<double>(new Converter<float, double>(FloatToDouble));
                        break;
                    default:
                        rangeList = this.AccessPoint.FrequencyList;
                        break;
                }


            }
            return rangeList;

        }

        /// <summary>
        /// Maps a display point to a position in the value list. Power markers use the power index
        /// list; all other markers use the frequency indexes.
        /// </summary>
        internal List<int> IndexList
        {
            get{
            // Callers read frequency and power values as rangeList[IndexList[i]], so IndexList
            // must cover every display point they pass in.
            List<int> returnList = this.AccessPoint.FrequencyIndexes;
             if (this.Parent.MarkerType == MTEnum.MarkerTypeEnum.Power){
              returnList = this.GetAppropriatePowerSweepPort.PowerIndexList;
             }

        return returnList;
        }
        }

        ISystemControl SysCtrl{
            get {
                return this.AccessPoint.SysControl;
            }
        }

        /// <summary>
        /// Turns a value into the nearest point index. The default case reads the accessPoint field
        /// directly, so AccessPoint must have been read at least once before.
        /// </summary>
        internal int FindAppropriateIndex(double value) {
            int index = 0;
            // A missing time or distance list throws VNAArgumentException here.
            // GetAppropriateMarkerPosition instead falls back to the frequency list in the same
            // situation.
            switch (this.Parent.MarkerType) {
                case MTEnum.MarkerTypeEnum.Distance:
                case MTEnum.MarkerTypeEnum.Time:
                    {
                        List<double> rangeValue = this.Parent.MarkerType == MTEnum.MarkerTypeEnum.Time ? this.Parent.ParentTrace.TimeDomain.RangeSetup.TimeList : this.Parent.ParentTrace.TimeDomain.RangeSetup.DistanceList;
                        if (rangeValue != null)
                        {
                            index = ActionHelper.FindClosestPositionalValue(value, rangeValue, 0);
                        }
                        else
                        {
                            throw new VNAException.VNAArgumentException(
                                VNAException.ExceptionEnum.InvalidRange, "No Time list Available.", "Not Ready.");
                        }
                        break;
                    }
                case MTEnum.MarkerTypeEnum.Dac:
                    {
                        List<uint> dac_list = this.SysCtrl.Diagnostics.TroubleShooting.DacListControl.DacList;
                        List<double> CompList = dac_list.ConvertAll<double>(new Converter<uint, double>(UintToDouble));
                        index = ActionHelper.FindClosestPositionalValue(value, CompList, 0);
                        break;
                    }
                case MTEnum.MarkerTypeEnum.Power:
                    {
                      List<float> PowerList = ((PowerSweepPortPower)this.GetAppropriatePowerSweepPort).EffPowerList;
                        List<double> CompList = PowerList.ConvertAll<double>(new Converter<float, double>(FloatToDouble));
                        // The value is rounded to float precision before the closest power entry
                        // is searched for.
                        index = ActionHelper.FindClosestPositionalValue((float)value, CompList, 0);
                        break;
                    }
                default:
                    {
                        // The result of FindClosestValue, found from the frequency list and the CW
                        // state, goes to FindClosestIndexValue with FrequencyIndexes, and that
                        // second result is returned.
                        index = ActionHelper.FindClosestValue(value, this.accessPoint.CwMode.IsCwOn, false, this.accessPoint.FrequencyList, this.accessPoint.FrequencyIndexes);
                        index = ActionHelper.FindClosestIndexValue(index, this.accessPoint.FrequencyIndexes, 0);
                        break;
                    }
            }
            return index;
        }

        /// <summary>
        /// Inverse linear interpolation, giving X where Y equals targetVal. For example, with
        /// (2,10) and (3,20), target 15 gives 2.5. Equal Y values divide by zero.
        /// </summary>
        internal float GetAppropriateMarkerIndexForContinuousMode(float lowerX, float lowerY, float upperX, float upperY, float targetVal)
        {
            // Only the top is clamped. A target outside the two Y values extrapolates, so with
            // (2,10) and (3,20) a target of 5 gives 1.5, and a low enough target gives a negative
            // result. Equal Y values make a float division by zero with no exception: the slope is
            // infinite, which clamps to the last display point, or NaN, which passes the clamp
            // unchanged.
            float returnValue = 0;
            double y_diff = 0;
            y_diff = targetVal - lowerY;
            double slope = (upperX - lowerX) / (upperY - lowerY);
            returnValue = (float)(lowerX + y_diff * slope);

            // DisplayDatapoints is read through Parent.ParentTrace.ActionClass, not through this
            // class's ActionClass property.
            if (returnValue >= Parent.ParentTrace.ActionClass.DisplayDatapoints)
                returnValue = Parent.ParentTrace.ActionClass.DisplayDatapoints - 1;
            return returnValue;

        }
                
        /// <summary>
        /// A fractional point in continuous mode interpolates between its neighbours. Otherwise
        /// point is clamped in place and the value is read at that point. Errors are logged and
        /// then yield 0.
        /// </summary>
        internal double GetAppropriateMarkerPosition(bool isDiscrete,ref float point) {
            double value = 0;
            try {

                // Stays true for discrete mode and for whole-number points, so those go to the
                // lookup switch below. Only the interpolation path clears it.
                bool needRecalculatedMarker = true;
                if (isDiscrete == false) {
                    if (this.IsFractionalValue(point) == true) {
                        double loValue = 0;
                        double hiValue = 0;

                        needRecalculatedMarker = false;
                        double hn = Math.Ceiling((double)point);
                        double hiValuePosition = 0;
                        double loValuePosition = 0;

                        double fm = point;
                        // Taking the ceiling makes the lower neighbour indexFrequency - 1. For
                        // example, 4.3 interpolates between 4 and 5 by 0.3. A point below 0 would
                        // index -1 and go to the catch.
                        int indexFrequency = (int)hn;
                        // Keeps the upper neighbour on the display. For example, with 5 display
                        // points, 4.3 has ceiling 5, which is clamped to 4, so the neighbours
                        // become 3 and 4.
                        if (indexFrequency >= this.Parent.ParentTrace.ActionClass.DisplayDatapoints) {
                            indexFrequency = this.Parent.ParentTrace.ActionClass.DisplayDatapoints - 1;
                        }

                        // A null list, which happens for a model outside both groups, throws here
                        // and is caught below.
                        List<double> rangeList = this.GetAppropriateListRange();

                        // Both branches overwrite this first value.
                        hiValue = rangeList[rangeList.Count-1];

                        if (this.Parent.MarkerType == MTEnum.MarkerTypeEnum.Dac)
                        {
                            // DAC values are read by position. Every other type goes through
                            // IndexList.
                            hiValuePosition = rangeList[indexFrequency];
                            loValuePosition = rangeList[indexFrequency - 1];
                            hiValue = rangeList[this.Parent.ParentTrace.ActionClass.DisplayDatapoints - 1];

                        }
                        else
                        {
                            hiValuePosition = rangeList[IndexList[indexFrequency]];
                            loValuePosition = rangeList[IndexList[indexFrequency - 1]];
                            // The clamp to the last value uses the last display point, not the end
                            // of the list.
                            hiValue = rangeList[IndexList[this.Parent.ParentTrace.ActionClass.DisplayDatapoints - 1]];

                        }

                            

                        // Worked example: neighbours holding 100 and 200 with point 4.3 give 100 +
                        // 100 × 0.3 = 130. After the clamp above, the fraction can exceed 1, e.g.
                        // 1.3, which extrapolates past the upper value; on a rising list the
                        // hiValue cap then brings it back to the last value. In this path the ref
                        // point is left unchanged.
                        double horizontalDistance = hiValuePosition - loValuePosition;
                        double idx = indexFrequency - 1;
                        double verticalDistance = Math.Abs(fm - idx);
                        value = loValuePosition + (horizontalDistance * verticalDistance);
                        if (value > hiValue) {
                            value = hiValue;
                        }
                    }
                }

                if (needRecalculatedMarker) {
                    switch (this.Parent.MarkerType) {
                        case MTEnum.MarkerTypeEnum.Distance:
                        case MTEnum.MarkerTypeEnum.Time:
                            {
                                List<double> rangeValue = this.Parent.MarkerType == MTEnum.MarkerTypeEnum.Time? this.Parent.ParentTrace.TimeDomain.RangeSetup.TimeList:this.Parent.ParentTrace.TimeDomain.RangeSetup.DistanceList;
                                // Clamped against IndexList's length. The clamped point is written
                                // back through ref, so the caller sees it even if a later lookup
                                // fails. The int cast then truncates, so 3.7 reads point 3.
                                if (point > (IndexList.Count - 1)) {
                                    point = (IndexList.Count - 1);
                                }
                                else if (point < 0) {
                                    point = 0;
                                }
                                if (rangeValue != null)
                                {
                                    value = rangeValue[(int)point];
                                }
                                else
                                {
                                    // With no time or distance list, the frequency value at that
                                    // display point is returned.
                                    value = this.AccessPoint.FrequencyList[IndexList[(int)point]];
                                }
                                break;
                            }
                        case MTEnum.MarkerTypeEnum.Dac:
                            {
                                List<uint> dac_list = this.SysCtrl.Diagnostics.TroubleShooting.DacListControl.DacList;
                                // Clamped against the DAC list's own length, read by position with
                                // no IndexList.
                                if (point > (dac_list.Count - 1))
                                {
                                    point = (dac_list.Count - 1);
                                }
                                else if (point < 0)
                                {
                                    point = 0;
                                }

                                value = System.Convert.ToDouble(dac_list[(int)point]);
                                break;
                            }
                        case MTEnum.MarkerTypeEnum.Power:
                            {
                                List<float> PowerList = ((PowerSweepPortPower)this.GetAppropriatePowerSweepPort).EffPowerList;
                                // Clamped against the power list's own length and read by
                                // position, unlike IndexList, which the power branch of
                                // GetAppropriateListRange pairs with.
                                if (point > (PowerList.Count - 1))
                                {
                                    point = (PowerList.Count - 1);
                                }
                                else if (point < 0)
                                {
                                    point = 0;
                                }

                                value = System.Convert.ToDouble(PowerList[(int)point]);
                                break;
                            }
                        default:
                            {
                                // Frequency path: clamp to the index list, then read the frequency
                                // at the mapped position.
                                if (point > (IndexList.Count - 1))
                                {
                                    point = (IndexList.Count - 1);
                                }
                                else if (point < 0)
                                {
                                    point = 0;
                                }
                                value = this.AccessPoint.FrequencyList[IndexList[(int)point]];
                                break;
                            }
                    }
                }

            }catch(Exception e){
                
                // A failure in the interpolation path returns 0. A failure after a clamp returns 0
                // with point already changed.
                MtELWrapper.WriteErrorToEventLog("Error in GetAppropriateMarkerPosition of MarkerCollectionHelper.cs", e);
            }
            return value;

        }

        /// <summary>
        /// Turns the value afreq into a fractional point near closestIndex. For example, points 5
        /// and 6 holding 100 and 200 with afreq 150 give 5.5. Errors are logged and then yield 0.
        /// </summary>
        internal float GetAppropriateMarkerIndexForContinuousMode(float closestIndex, double afreq) {
            // The int cast truncates closestIndex toward zero, so 5.9 starts from point 5.
            float point = 0;
            try
            {

                double frequencyUpper, frequencyLower;

                double fm = closestIndex;
                int indexFrequency = (int)closestIndex;

                // Used below to pick the last point as its own upper neighbour, so no read goes
                // past the last display point.
                int Max_DataPoints_Index = this.Parent.ParentTrace.ActionClass.DisplayDatapoints - 1;

                if (indexFrequency >= this.Parent.ParentTrace.ActionClass.DisplayDatapoints) 
                {
                    indexFrequency = this.Parent.ParentTrace.ActionClass.DisplayDatapoints - 1;
                }
                
                List<double> tempList = null;
                switch (this.Parent.MarkerType)
                {
                    case MTEnum.MarkerTypeEnum.Distance:
                        tempList = this.Parent.ParentTrace.TimeDomain.RangeSetup.DistanceList;
                        break;
                    case MTEnum.MarkerTypeEnum.Time:
                        tempList = this.Parent.ParentTrace.TimeDomain.RangeSetup.TimeList;
                        break;
                    case MTEnum.MarkerTypeEnum.Dac:
                        List<uint> dac_list = this.SysCtrl.Diagnostics.TroubleShooting.DacListControl.DacList;
                        tempList = dac_list.ConvertAll<double>(new Converter<uint, double>(UintToDouble));
                        break;
                    case MTEnum.MarkerTypeEnum.Power:
                        List<float> PowerList = ((PowerSweepPortPower)this.GetAppropriatePowerSweepPort).EffPowerList;
                        tempList = PowerList.ConvertAll<double>(new Converter<float, double>(FloatToDouble));
                        break;
                    default:
                        tempList = this.AccessPoint.FrequencyList;
                        break;
                }
                // Brackets afreq: at or above the value at indexFrequency, the pair is (i, i+1)
                // and fm is i; below it, the pair is (i-1, i) and fm is i-1. For example, values
                // 100, 200, 300 with index 1 and afreq 150 give the pair 100, 200 with fm 0, so
                // the point is 0.5.
                if (this.Parent.MarkerType == MTEnum.MarkerTypeEnum.Dac)
                {
                    double tmp1 = tempList[indexFrequency];
                    if (afreq >= tmp1)
                    {
                        frequencyLower = tmp1;
                        // At the last point both ends are the same value. The gap is then zero, so
                        // the result is the last index.
                        if (indexFrequency == Max_DataPoints_Index)
                        {
                            frequencyUpper = tempList[indexFrequency];
                        }
                        else
                        {
                            frequencyUpper = tempList[indexFrequency + 1];
                        }
                        fm = indexFrequency;
                    }
                    else
                    {
                        frequencyUpper = tempList[indexFrequency];
                        // At point 0 with afreq below the first value, both ends are that first
                        // value, so the result is 0.
                        if (indexFrequency == 0)
                        {
                            frequencyLower = tempList[0];
                            fm = 0;
                        }
                        else
                        {
                            frequencyLower = tempList[indexFrequency - 1];
                            fm = (indexFrequency - 1);
                        }

                    }
                }
                else
                {
                    double tmp1 = tempList[IndexList[indexFrequency]];
                    if (afreq >= tmp1)
                    {
                        frequencyLower = tmp1;
                        if (indexFrequency == Max_DataPoints_Index)
                        {
                            frequencyUpper = tempList[IndexList[indexFrequency]];
                        }
                        else
                        {
                            frequencyUpper = tempList[IndexList[indexFrequency + 1]];
                        }
                        fm = indexFrequency;
                    }
                    else
                    {
                        frequencyUpper = tmp1;
                        if (indexFrequency == 0)
                        {
                            frequencyLower = tempList[IndexList[0]];
                            fm = 0;
                        }
                        else
                        {
                            frequencyLower = tempList[IndexList[indexFrequency - 1]];
                            fm = (indexFrequency - 1);
                        }

                    }
                }
                

                // A falling pair gives a negative gap and no offset as well. The ratio is not
                // limited to 0..1, so an afreq beyond the upper neighbour moves the point past it,
                // and only the top is clamped below.
                double horizontalDistance = frequencyUpper - frequencyLower;
                double verticalDistance = 0;
                        
                // A gap of zero between the bracketing values gives no offset, which avoids
                // dividing by zero at the ends.
                if (horizontalDistance > 0)
                    verticalDistance = (afreq - frequencyLower) / (frequencyUpper - frequencyLower);

                point = (float)(fm + verticalDistance);

                if (point >= Parent.ParentTrace.ActionClass.DisplayDatapoints)
                    point = Parent.ParentTrace.ActionClass.DisplayDatapoints - 1;


            }catch(Exception e){
                // The point is returned as 0 when any lookup above fails.
                MtELWrapper.WriteErrorToEventLog("Error in GetAppropriateMarkerIndexForContinuousMode of Marker.cs", e);
            }
            return point;
        }

        /// <summary>
        /// Sets min and max to the first and last display point. The DAC case reads the DAC list
        /// positions directly.
        /// </summary>
        internal void GetMaxMinMarkerPosition(ref double max, ref double min) {
            // Unlike the methods above, this has no catch: a null list or an index past the end
            // throws to the caller.
            List<double> rangeValueList = this.GetAppropriateListRange();

            // Every branch below overwrites this value.
            max = rangeValueList[rangeValueList.Count - 1];

            if (this.Parent.MarkerType == MTEnum.MarkerTypeEnum.Dac)
            {
                min = rangeValueList[0];
                // For example, with 201 display points the maximum is rangeValueList[200], not the
                // list's last entry when the list is longer.
                max = rangeValueList[this.Parent.ParentTrace.ActionClass.DisplayDatapoints - 1];
            }
            else{
                if ((this.parent.MarkerType == MTEnum.MarkerTypeEnum.Time) ||
                    (this.Parent.MarkerType == MTEnum.MarkerTypeEnum.Distance))
                {
                    min = rangeValueList[0];

                    max = rangeValueList[this.Parent.ParentTrace.ActionClass.DisplayDatapoints - 1];
                }
                else
                {
                    // Frequency and power use IndexList, so the minimum is the value that display
                    // point 0 maps to, not the list's first entry.
                    min = rangeValueList[IndexList[0]];

                    max = rangeValueList[IndexList[this.Parent.ParentTrace.ActionClass.DisplayDatapoints - 1]];
                }
            }
        }
    }
}
