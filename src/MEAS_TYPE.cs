/*
 * Short measurement-type codes as strings: 1P, 3P, Io and mA/A.
 */
namespace I0RLinkSoft
{
    public class MEAS_TYPE
    {
        public const string _1P = "1P";
        public const string _3P = "3P";
        public const string I0 = "Io";
        public const string mA_A = "mA･A";
    }
}
