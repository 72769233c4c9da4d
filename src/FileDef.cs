/*
 * Holds file limits; TempFile starts a new file once writes would pass MAX_LINE_NUM lines.
 */
namespace I0RLinkSoft
{
    public class FileDef
    {
        public const int MAX_FILE_NUM = 1000;
        public const int MAX_LINE_NUM = 65000;
        public const int RCV_COUNT_MAX = 50;
    }
}
