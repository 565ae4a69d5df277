using System.IO.Ports;
using AC_MiddleTierPublic;
using static AC_MiddleTierPublic.MTEnum;
using AC_MiddleTierPublic.PostProcessing;
using AC_MiddleTierPublic.PostProcessing.Calibration;


namespace SystemVariables
{
    public partial class SYSVars
    {

    }
}
