/*
 * Numeric values paired with the OL marker: ACV and Io values for I0R100 and I0R500, plus one Ior
 * value.
 */
namespace I0RLinkSoft
{
    public class OL_VALUE
    {
        public const double I0R100_ACV = 250.0;
        public const double I0R100_Io = 999.9;
        public const double I0R500_ACV = 600.0;
        public const double I0R500_Io = 500.0;
        public const double Ior = 999.99;
    }
}
