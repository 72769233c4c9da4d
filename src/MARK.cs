/*
 * Holds the OL marker string as a constant.
 */
namespace I0RLinkSoft
{
    public class MARK
    {
        public const string OL = "OL";
    }
}
