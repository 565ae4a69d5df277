using System;
using System.Collections.Generic;
using AC_MiddleTierPublic;
using System.Runtime.CompilerServices;

namespace AC_MiddleTier.Impl.PostProcessing
{
    /// <summary>
    /// The PostProcessingController members its callers use through this interface.
    /// </summary>
    internal interface IPostProcessingController
    {
        List<IIPostProcessingControl> ProcessingList { get; set; }
        void Execute();
        void Execute(int start, int stop);
        void Execute(int start, int stop, bool executeNextBlock);
    }
}
