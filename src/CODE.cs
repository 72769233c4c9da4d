/*
 * Defines the two-character CR LF line ending as a string constant.
 */
namespace I0RLinkSoft
{
    public class CODE
    {
        public const string CRLF = "\r\n";
    }
}
