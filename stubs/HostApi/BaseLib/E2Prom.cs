// Stand-in for the host's EEPROM part (E2Prom) and its drivers on the USBi and Aardvark channels:
// the plug-in's channels look for an EEPROM among their ICs, slice a boot image into its pages and
// pass the drivers' progress on to it.
using System;
using ADICtrls;
using Analog.BaseLib.Channel;

namespace Analog.BaseLib.IC
{
    /// <summary>An EEPROM on a channel.</summary>
    [Serializable]
    public class E2Prom : BaseIC
    {
        /// <summary>Bytes in one page of the part.</summary>
        public int PageSize = 32;

        /// <summary>The last progress its driver reported, in percent.</summary>
        public int LastProgress;

        public override void MutePart()
        {
        }

        public override void UnmutePart()
        {
        }

        /// <summary>Cuts a package into packages of one page each, at consecutive addresses.</summary>
        public Package[] SliceInPages(Package pack)
        {
            if (pack == null || pack.values == null)
                return null;
            int count = (pack.values.Length + PageSize - 1) / PageSize;
            Package[] pages = new Package[count];
            for (int i = 0; i < count; i++)
            {
                int len = Math.Min(PageSize, pack.values.Length - i * PageSize);
                pages[i] = new Package(pack.sender, pack.chip, pack.address + (uint)(i * PageSize), len);
                Array.Copy(pack.values, i * PageSize, pages[i].values, 0, len);
            }
            return pages;
        }

        public void Progress(object sender, ProgressEventArgs e)
        {
            LastProgress = e.Progress;
        }
    }
}

namespace Analog.BaseLib.Channel
{
    /// <summary>The EEPROM's driver on the USBi.</summary>
    public class E2PromI2CEB_USBi : USBiHWDriver
    {
        public event ProgressEventHandler Progress;
    }
}

namespace EEPROM
{
    /// <summary>The EEPROM's driver on the Aardvark adapter.</summary>
    public class E2PromI2CEBUSBaa : AardvarkHWDriver
    {
        public event ProgressEventHandler Progress;
    }
}
