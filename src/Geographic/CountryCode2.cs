/*
 * Names the countries, by two-letter code, that data is generated for.
 */
namespace ValraLin.Resources.Geographic
{
    public enum CountryCode2
    {
        NL,
        BE,
        US
    }
}
