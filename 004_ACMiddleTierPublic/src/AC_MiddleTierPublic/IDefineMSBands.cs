using System;
using System.Collections.Generic;

/* 
    The user is interacting with a modified list view. Each band
    is represented by a band editor class, which behaves
    differently depending upon MTEnum.ExtModuleCtrlType.

    After the user presses the "Save" button, all changes
    are transmitted to the IMultipleSrcBand interfaces.
    If the user presses "Cancel", the state of the
    problem is restored back to that represented by
    the IMultipleSrcBand interfaces.

    The user is forced to store /all/ of the four parameters
    for a band, since there is no way to have internal DSP tracking
    of changes to partial band definitions.

    */

namespace AC_MiddleTierPublic
{
    /// <summary>
    /// Editable list of external module bands. Edits are applied to IMultipleSrcBand only on Save.
    /// </summary>
    public interface IDefineMSBands
    {
        MTEnum.ExtModuleCtrlType ExtModuleCtrlType { get; set; }

        MTEnum.ExtModuleCtrlRFVNALevelingUsageMode ExtModRFVNALevelingUsage { get; set; }

        /// <summary>
        /// The leveling usage currently in effect, which may lag the value set through
        /// ExtModRFVNALevelingUsage.
        /// </summary>
        MTEnum.ExtModuleCtrlRFVNALevelingUsageMode CurrExtModRFVNALevelingUsage { get; }

        int NumBands { get; }

        /// <summary>
        /// Index from zero up to NumBands.
        /// </summary>
        IMultipleSrcBand this[int key] { get; }

        IEnumerator<IMultipleSrcBand> GetEnumerator();

        event EventHandler<ThreeParamEventArgs<Boolean>> EditModeChangedEvent;

        /// <summary>
        /// A change is reported through EditModeChangedEvent.
        /// </summary>
        Boolean IsInEditMode { get; }
    }
}
