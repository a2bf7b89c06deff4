// Stand-in for the host's string obfuscator runtime (Analog.StringObfusactor.ObfuscatorRuntime).
// The stand-in decodes nothing, so there is nothing to set up.
namespace Analog.StringObfusactor
{
    public static class ObfuscatorRuntime
    {
        public static void Initialize()
        {
        }
    }
}
