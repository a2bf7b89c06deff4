// Stand-in for the host's generic channels, the plain USB one and the Aardvark one: channel blocks
// that carry no A2B interface, which the AD2410 IC refuses to download through.
using System;
using Analog.BaseLib.Channel;

namespace ADICtrls
{
    /// <summary>The host's generic USB channel.</summary>
    [Serializable]
    public class USBGenInterface : BaseChannel
    {
    }
}

namespace A2B.AArdvark
{
    /// <summary>The host's generic Aardvark channel.</summary>
    [Serializable]
    public class AArdvarkUSB : BaseChannel
    {
    }
}
