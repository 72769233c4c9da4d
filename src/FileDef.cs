namespace I0RLinkSoft
{
    public class FileDef
    {
        public const int MAX_FILE_NUM = 0x3e8;
        public const int MAX_LINE_NUM = 0xfde8;
        public const int RCV_COUNT_MAX = 50;
    }
}
