/*
 * Read-only settings for a numeric entry: the value as both decimal and double, its range, two
 * step sizes, decimal places, and terminator type, prefix and increment units from the utilities
 * namespace.
 */
using AC_MiddleTierPublic.Utilities;

namespace SolriFen.MenuComponents
{
    public interface INumericTextBoxArgs
    {
        decimal LargeIncrement { get; }
        decimal SmallIncrement { get; }
        decimal NumericValue { get; }
        double DNumericValue { get; }
        decimal Maximum { get; }
        decimal Minimum { get; }
        int DecimalPlaces { get; }
        Terminator.TerminatorType TerminatorType { get; }
        Terminator.TerminatorPrefix TerminatorPrefix { get; }
        Terminator.TerminatorPrefix IncrementUnits { get; }
        string ParamLabel { get; }
    }
}
