/*
 * Declares a numeric entry tool strip. It holds a value with minimum, maximum, decimal places and
 * large and small increments, a terminator type and prefix, two labels, a keyboard filter, a
 * close-button flag and the numeric menu item that controls it.
 */
using SolriFen.MenuComponents;
using AC_MiddleTierPublic.Utilities;

namespace SolriFen.TextBoxComponents
{
    public interface ITextBoxToolStrip
    {
        IFrontPanelKeyBoardFilter KeyBoardFilter { get; set; }
        string Label { get; set; }
        Terminator.TerminatorPrefix TerminatorPrefix { get; set; }
        decimal NumericVal { get; set; }
        decimal Maximum { get; set; }
        decimal Minimum { get; set; }
        string ParamLabel { get; set; }
        int DecimalPlaces { get; set; }
        decimal LargeIncrement { get; set; }
        decimal SmallIncrement { get; set; }
        Terminator.TerminatorType TerminatorType { get; set; }
        bool ShowCloseButton { get; set; }
        INumericRMenuItem Controller { get; set; }

        void SelectTextValue();
    }
}
