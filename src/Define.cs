/*
 * Groups numeric constants: the ASCII CR and LF codes, plus length, size and timeout counts.
 */
namespace I0RLinkSoft
{
    public class Define
    {
        public const int CR = 13;
        public const int DATA_LEN = 18;
        public const int LF = 10;
        public const int MAX_SIZE = 256;
        public const int RESPONSE_TIMEOUT_TIMES = 10;
    }
}
