/*
 * Holds the application's display name and version string as constants.
 */
namespace I0RLinkSoft
{
    internal class APP
    {
        public const string NAME = "I0R Link";
        public const string VERSION = "2.07";
    }
}
