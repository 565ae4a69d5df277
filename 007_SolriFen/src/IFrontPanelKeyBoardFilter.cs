using System;
using SolriFen.Events;

namespace SolriFen
{
    /// <summary>
    /// Filters front panel key and knob input.
    /// </summary>
    public interface IFrontPanelKeyBoardFilter
    {
        /// <summary>
        /// Raised for each front-panel key press; the argument identifies which key was pressed.
        /// </summary>
        event EventHandler<FrontPanelKeyEventArg> OnKeyPressed;
        /// <summary>
        /// Raised for knob turns, separately from key presses.
        /// </summary>
        event EventHandler<FrontPanelKnobEventArg> OnKnobEvent;

        /// <summary>
        /// Lights the backlight of the given front-panel key.
        /// </summary>
        void SetBackLight(GUIEnum.FrontPanelKeys key);
        /// <summary>
        /// Passing true turns front-panel input off and false turns it back on.
        /// </summary>
        void DisableFrontPanel(bool state);
    }
}
