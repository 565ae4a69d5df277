/*
 * Menu item that reacts to numeric text-box changes and exposes its value settings.
 */
using SolriFen.Events;

namespace SolriFen.MenuComponents
{
    public interface INumericRMenuItem
    {
        void TextBoxValueChanged(NumericItemEvent args);

        INumericTextBoxArgs Settings { get; }
    }
}
