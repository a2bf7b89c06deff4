/*
 * Provides a PC interface whose initialisation always reports success and whose hardware interface
 * setter ignores its argument.
 */
using System.Runtime.CompilerServices;
using Communications;
using A2B.NodeProperties;
namespace A2BConfigUtils
{
    public class a2b_pc_interface
    {
        public bool DoCommunicationInit()
        {
            return true;
        }

        public void setHardwareInterface(string intrface)
        {
        }
    }
}
