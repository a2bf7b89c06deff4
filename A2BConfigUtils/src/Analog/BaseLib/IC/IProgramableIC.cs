namespace Analog.BaseLib.IC
{
    /// <summary>
    /// An IC whose registers are written through packages; LegacyStack's AD2410 implements it.
    /// </summary>
    public interface IProgramableIC
    {
        bool Write(Package pack);
    }
}
