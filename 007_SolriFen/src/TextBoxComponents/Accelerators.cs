/*
 * Unit prefixes from Exa down to Atto, plus units such as Hz, dBm, Volts and Angle; Unspecified is
 * zero, so it is the value of an unset field, and None is last.
 */
namespace SolriFen.TextBoxComponents
{
    public enum Accelerators
    {
        Unspecified,
        Exa,
        Peta,
        Tera,
        Giga,
        Mega,
        Kilo,
        Hz,
        Sec,
        Centi,
        Milli,
        Micro,
        Nano,
        Pico,
        Femto,
        Atto,
        dBm,
        dB,
        Volts,
        Omega,
        Siemens,
        Angle,
        None
    }
}
