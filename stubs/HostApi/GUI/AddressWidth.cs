// Stand-in for the host's Analog.GUI namespace: the register address widths a settings combo box
// lists, in its order; each value is also the address length in bytes.
namespace Analog.GUI
{
    public enum Address_Width
    {
        WIDTH_0BITS = 0,
        WIDTH_8BITS = 1,
        WIDTH_16BITS = 2,
        WIDTH_24BITS = 3,
        WIDTH_32BITS = 4
    }
}
