/*
 * Device model codes compared against IorType: I0R100 is 0 and I0R500 is 1.
 */
namespace I0RLinkSoft
{
    public class TYPE
    {
        public const int I0R100 = 0;
        public const int I0R500 = 1;
    }
}
