/*
 * Display labels for single-phase, three-phase, Io and mA/A measurement types.
 */
namespace I0RLinkSoft
{
    public class LABEL_TYPE
    {
        public const string _1P = "単相(1P)";
        public const string _3P = "三相(3P)";
        public const string I0 = "Io";
        public const string mA_A = "mA･A";
    }
}
