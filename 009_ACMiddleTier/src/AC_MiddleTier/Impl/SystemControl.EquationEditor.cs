using System;
using System.Collections.Generic;
using AC_MiddleTierPublic;

namespace AC_MiddleTier.Impl
{
    internal partial class SystemControl
    {
        private Dictionary<int, IEquationEditorSnPData> eeSnPFileData = new Dictionary<int, IEquationEditorSnPData>();
        private string equationEditorWarning = "";

        /// <summary>
        /// The SnP files the equation editor's equations refer to, by 0-based file number.
        /// </summary>
        public Dictionary<int, IEquationEditorSnPData> EESnPFileData
        {
            get { return eeSnPFileData; }
        }

        /// <summary>
        /// The equation editor's pending warning for the user; empty when there is none.
        /// </summary>
        public string EquationEditorWarning
        {
            get { return equationEditorWarning; }
            set { equationEditorWarning = value ?? ""; }
        }

        /// <summary>Settings the remote commands set and read back: data-calculation errors
        /// ignored, on-screen keyboard auto mode, UI items enabled during remote, display
        /// application visible; DoTiming switches the StopWatched timing output.</summary>
        public bool IgnoreDataCalcErrors { get; set; }
        public bool OnScreenKeyboardAutoMode { get; set; }
        public bool EnableUIItemsDuringRemote { get; set; }
        public bool DisplayApplicationVisible { get; set; } = true;
        public bool DoTiming
        {
            get { return AC_MiddleTierPublic.Utilities.StopWatched.doTiming; }
            set { AC_MiddleTierPublic.Utilities.StopWatched.doTiming = value; }
        }
    }
}
