/*
 * Time-selection codes: FAST 0, SECOND 1, MINUTE 2.
 */
namespace I0RLinkSoft
{
    public class TimeSelect
    {
        public const int FAST = 0;
        public const int MINUTE = 2;
        public const int SECOND = 1;
    }
}
