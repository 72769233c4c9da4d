/*
 * Holds one integer constant, COMMA_CNT, with the value eight.
 */
namespace I0RLinkSoft
{
    public class DEFS
    {
        public const int COMMA_CNT = 8;
    }
}
