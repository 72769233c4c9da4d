/*
 * Numbers the function modes: OFF 0, Io 1, Ior1 2, Ior3 3.
 */
namespace I0RLinkSoft
{
    public class FuncDef
    {
        public const int Io = 1;
        public const int Ior1 = 2;
        public const int Ior3 = 3;
        public const int OFF = 0;
    }
}
