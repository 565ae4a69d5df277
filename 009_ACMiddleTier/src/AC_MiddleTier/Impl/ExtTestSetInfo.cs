using System;
using System.Text;
using AC_IntCommonInterfaces;
using AC_MiddleTierPublic;
using RalleRa;

namespace AC_MiddleTier.Impl
{
    /// <summary>
    /// What the external port test set (multiport box) reports through the DSP: its name, revision
    /// and version. The frequency range is the system's source range: the test set reports none.
    /// </summary>
    internal class ExtTestSetInfo : MTObjectsWithSystemControl, IExtTestSetInfo
    {
        private string mpName = String.Empty;
        private string revId = String.Empty;
        private string verId = String.Empty;
        private MTEnum.QueryStatus lastQueryStatus = MTEnum.QueryStatus.NoResponse;
        private DateTime lastQueryTime = DateTime.MinValue;
        private bool biasTeePresent = false;

        public ExtTestSetInfo(ISystemControl sysCtrl)
            : base(sysCtrl)
        {
        }

        /// <summary>
        /// Queries the test set. A test set that answers is marked present (allocate: the
        /// additional multiport memory is allocated too); one that does not is marked absent.
        /// In simulation mode there is no DSP to ask: the state stays as set
        /// (SetExtTestSetSimulateVar) and the status is NoResponse.
        /// </summary>
        internal void GetMPInfo(bool allocate, DspConst.MP_QUERY_TYPE type, ref int address)
        {
            lastQueryTime = DateTime.Now;
            if (SysCtrl.IsSimulationMode)
            {
                lastQueryStatus = MTEnum.QueryStatus.NoResponse;
                return;
            }
            try
            {
                IDspChannel anyChannel = SysCtrl.HamClass.DspChannelCollection.GetChannel((int)DspConst.DSP_CHANNELS.DIF_SVR);
                DspConst.MP_ID mpInfo = new DspConst.MP_ID();
                DspConst.STATUS_TYPE status = anyChannel.Query.GetMultiPortId(type, ref mpInfo, ref address);
                if (status == DspConst.STATUS_TYPE.SDD_SUCCESS)
                {
                    mpName = ToText(mpInfo.MP_Name);
                    revId = ToText(mpInfo.RevID);
                    verId = ToText(mpInfo.VerID);
                    lastQueryStatus = MTEnum.QueryStatus.Success;
                    ((SystemConfiguration)SysCtrl.Configuration).SetIsExtPortTestAvailInternal(allocate, mpName.Length > 0);
                }
                else
                {
                    lastQueryStatus = MTEnum.QueryStatus.Fail;
                    ((SystemConfiguration)SysCtrl.Configuration).SetIsExtPortTestAvailInternal(false, false);
                }
            }
            catch (Exception ex)
            {
                lastQueryStatus = MTEnum.QueryStatus.NoResponse;
                MtELWrapper.WriteErrorToEventLog("External test set query failed.", ex);
            }
        }

        /// <summary>
        /// The DSP returns ASCII one character a word, ended by a zero word.
        /// </summary>
        private static string ToText(uint[] words)
        {
            StringBuilder sb = new StringBuilder();
            if (words != null)
            {
                foreach (uint w in words)
                {
                    if (w == 0)
                        break;
                    sb.Append((char)(w & 0xFF));
                }
            }
            return sb.ToString().Trim();
        }

        public string MPName { get { return mpName; } }
        public string RevId { get { return revId; } }
        public string VerId { get { return verId; } }
        public double HighFreq { get { return SysCtrl.Configuration.HighSrcFreq; } }
        public double LowFreq { get { return SysCtrl.Configuration.LowSrcFreq; } }
        public MTEnum.QueryStatus LastQueryStatus { get { return lastQueryStatus; } }
        public DateTime LastQueryTime { get { return lastQueryTime; } }
        public bool BiasTeePresent { get { return biasTeePresent; } }
    }
}
