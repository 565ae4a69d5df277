/*
 * Gives one view of the receiver cal offset settings for a single noise figure receiver channel by
 * forwarding every property to the matching B1 or B2 member of a device characterization object.
 * It holds no offset state of its own, and reads and writes go straight through to that object.
 * Two helpers for the same channel and device therefore see the same values. Channel B2 selects
 * the B2 members, and every other channel value selects the B1 members.
 */
using System.Collections.Generic;
using static AC_MiddleTierPublic.MTEnum;

namespace AC_MiddleTier.Impl
{
    internal class NFRcvrOffsetHelper
    {
        private readonly DiffNoiseFigureRcvrChannelEnum rcvrChan;
        /// <summary>
        /// Must be non-null, since every property dereferences it and the constructor does not
        /// check.
        /// </summary>
        private readonly AbstractNoiseFigureDeviceChar deviceChar;

        public NFRcvrOffsetHelper(DiffNoiseFigureRcvrChannelEnum rcvr, AbstractNoiseFigureDeviceChar device)
        {
            rcvrChan = rcvr;
            deviceChar = device;
        }

        public bool IsRcvrCalOffsetOn
        {
            get 
            {
                // Any channel other than B2, not just B1, falls to the B1 members; every property
                // here uses the same rule.
                if (rcvrChan == DiffNoiseFigureRcvrChannelEnum.B2)
                {
                    return deviceChar.IsRcvrCalOffsetVNAB2On;
                }
                else
                {
                    return deviceChar.IsRcvrCalOffsetVNAB1On;
                }
            }
            set
            {
                if (rcvrChan == DiffNoiseFigureRcvrChannelEnum.B2)
                {
                    deviceChar.IsRcvrCalOffsetVNAB2On = value;
                }
                else
                {
                    deviceChar.IsRcvrCalOffsetVNAB1On = value;
                }
        	}
        }

        public bool RcvrCalOffsetIsLoaded
        {
            get 
            {
                // Reads through UserRcvrCalOffsetData, so the check applies to the selected
                // channel's data: true only when that data exists and its NumPoints is not 0.
                if ((UserRcvrCalOffsetData != null) && (UserRcvrCalOffsetData.NumPoints != 0))
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
        }


        public bool NeedToReInterpolateUserRcvrCalOffsetData
        {
            get 
            {
                if (rcvrChan == DiffNoiseFigureRcvrChannelEnum.B2)
                {
                    return deviceChar.NeedToReInterpolateUserRcvrCalOffsetVNAB2Data;
                }
                else
                {
                    return deviceChar.NeedToReInterpolateUserRcvrCalOffsetVNAB1Data;
                }
            }
        	set 
            {
                if (rcvrChan == DiffNoiseFigureRcvrChannelEnum.B2)
                {
                    deviceChar.NeedToReInterpolateUserRcvrCalOffsetVNAB2Data = value;
                }
                else
                {
                    deviceChar.NeedToReInterpolateUserRcvrCalOffsetVNAB1Data = value;
                }
        	}
        }

        public NoiseFigureRcvrCalOffset UserRcvrCalOffsetData
        {
            get
            {
                if (rcvrChan == DiffNoiseFigureRcvrChannelEnum.B2)
                {
                    return deviceChar.UserRcvrCalOffsetVNAB2Data;
                }
                else
                {
                    return deviceChar.UserRcvrCalOffsetVNAB1Data;
                }
            }
        	set 
            {
                if (rcvrChan == DiffNoiseFigureRcvrChannelEnum.B2)
                {
                    deviceChar.UserRcvrCalOffsetVNAB2Data = value;
                }
                else
                {
                    deviceChar.UserRcvrCalOffsetVNAB1Data = value;
                }
            }
        }

        /// <summary>
        /// Returns and stores the list reference itself, so changes made to the returned list show
        /// up in the device object.
        /// </summary>
        public List<double> InterpolatedRcvrCalOffsetList
        {
            get
            {
                if (rcvrChan == DiffNoiseFigureRcvrChannelEnum.B2)
                {
                    return deviceChar.InterpolatedRcvrCalOffsetVNAB2List;
                }
                else
                {
                    return deviceChar.InterpolatedRcvrCalOffsetVNAB1List;
                }
            }
            set 
            {
                if (rcvrChan == DiffNoiseFigureRcvrChannelEnum.B2)
                {
                    deviceChar.InterpolatedRcvrCalOffsetVNAB2List = value;
                }
                else
                {
                    deviceChar.InterpolatedRcvrCalOffsetVNAB1List = value;
                }
            }
        }
    }
}
