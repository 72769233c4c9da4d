namespace I0RLinkSoft
{
    public class TextDef
    {
        public const int DELETE_LINE_NUM = 100;
        public const int MAX_LINE_DEFAULT = 0x1388;
        public const int MAX_LINE_NUM = 0x1964;
        public const int MAX_LINE_NUM1 = 0x3e8;
        public const int MAX_LINE_NUM2 = 0x1388;
        public const int MAX_LINE_NUM3 = 0x2710;
    }
}
