/*
 * Names the Shift_JIS text encoding as a string constant.
 */
namespace I0RLinkSoft
{
    internal class CHAR_CODE
    {
        public const string SHIFT_JIS = "Shift_JIS";
    }
}
