// Stand-in for the host framework's UI constants (SigmaStudioFW.UIConstants): the register-access
// command names the result logs compare with, and the prefix of a hexadecimal field.
namespace SigmaStudioFW
{
    public static class UIConstants
    {
        public const string READ = "Read";
        public const string MENU_WRITE = "Write";
        public const string HEX = "0x";
    }
}
