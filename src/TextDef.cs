/*
 * Line-count constants: a default of 5000, three numbered maximums, an overall maximum of 6500 and
 * a 100-line delete count.
 */
namespace I0RLinkSoft
{
    public class TextDef
    {
        public const int DELETE_LINE_NUM = 100;
        public const int MAX_LINE_DEFAULT = 5000;
        public const int MAX_LINE_NUM = 6500;
        public const int MAX_LINE_NUM1 = 1000;
        public const int MAX_LINE_NUM2 = 5000;
        public const int MAX_LINE_NUM3 = 10000;
    }
}
