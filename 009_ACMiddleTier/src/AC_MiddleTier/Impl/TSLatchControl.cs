using System;

using AC_MiddleTier.Impl.ActionClass;
using AC_MiddleTierPublic;
using RalleRa;

namespace AC_MiddleTier.Impl
{
    /// <summary>
    /// Reads and writes the hardware latches in troubleshooting mode. A write is kept here and
    /// sent by channel 1's action class (SendTBSWriteLatchInfoConfig); a read asks the DSP.
    /// </summary>
    internal class TSLatchControl : ITSProgramLatch
    {
        private readonly IITroubleShooting parent;

        public TSLatchControl(IITroubleShooting parent)
        {
            this.parent = parent;
        }

        internal MTEnum.WriteLatchAddressEnum WriteLatchAddress { get; private set; }

        internal UInt32 WriteLatchValue { get; private set; }

        public bool ReadLatch(MTEnum.ReadLatchAddressEnum address, ref UInt32 value)
        {
            // The DSP's read addresses carry the same names: A31BS1 is A31_BS1_ADDR, A1BS1Image
            // is A1_BS1_IMAGE_ADDR.
            string name = address.ToString().Replace("BS1", "_BS1").Replace("Image", "_IMAGE").ToUpperInvariant() + "_ADDR";
            DspConst.TBS_READ_LATCH_ADDR_TYPE dspAddress;
            if (!parent.InTroubleShootingMode || !Enum.TryParse(name, out dspAddress))
            {
                return false;
            }
            value = (UInt32)parent.SysCtrl.HamClass.DspSystemChannel.TbsQuery.ReadLatchValue(dspAddress);
            return true;
        }

        public bool WriteLatch(MTEnum.WriteLatchAddressEnum address, UInt32 value)
        {
            if (!parent.InTroubleShootingMode)
            {
                return false;
            }
            WriteLatchAddress = address;
            WriteLatchValue = value;
            IIActionClass action = parent.SysCtrl.ActionCollectionInstance[MTEnum.ChannelEnum.Ch1].TrActionObj;
            action.ActionFlag.SetOn(ActionBitField.Flag.SendTBSWriteLatchInfoConfig);
            action.SettingChanges();
            return true;
        }
    }
}
