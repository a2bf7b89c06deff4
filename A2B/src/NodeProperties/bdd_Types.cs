using System.Runtime.InteropServices;

namespace A2B.NodeProperties
{
    // The element types of the native bus description (bdd_t_Network) that GraphUtility.PopulateBDD
    // fills and the native stack encodes. Sequential layout, as bdd_t_Network and bdd_Stream.

    /// <summary>Discovery mode of the bus; the same order as RALDAREN_A2B_DISCOVERY_MODE, which is cast to it.</summary>
    public enum bdd_DiscoveryMode
    {
        bdd_DISCOVERY_MODE_SIMPLE,
        bdd_DISCOVERY_MODE_MODIFIED,
        bdd_DISCOVERY_MODE_OPTIMIZED,
        bdd_DISCOVERY_MODE_ADVANCED
    }

    /// <summary>Whether the bus description or the node's auto-configuration decides a register.</summary>
    public enum bdd_ConfigPriority
    {
        bdd_CONFIG_PRIORITY_BDD,
        bdd_CONFIG_PRIORITY_AUTO
    }

    /// <summary>How the nodes are configured.</summary>
    public enum bdd_ConfigMethod
    {
        bdd_CONFIG_METHOD_AUTO,
        bdd_CONFIG_METHOD_BDD,
        bdd_CONFIG_METHOD_HYBRID
    }

    /// <summary>What a configuration error does to discovery.</summary>
    public enum bdd_ConfigErrPolicy
    {
        bdd_CONFIG_ERR_POLICY_FATAL,
        bdd_CONFIG_ERR_POLICY_NONFATAL
    }

    public enum bdd_NodeType
    {
        bdd_NODE_TYPE_UNKNOWN,
        bdd_NODE_TYPE_MASTER,
        bdd_NODE_TYPE_SLAVE
    }

    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode)]
    public struct bdd_MetaData
    {
        public uint date;
        public uint version;
    }

    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode)]
    public struct bdd_NetworkPolicy
    {
        public bdd_DiscoveryMode discoveryMode;
        public bdd_ConfigPriority cfgPriority;
        public bdd_ConfigMethod cfgMethod;
        public bdd_ConfigErrPolicy cfgErrPolicy;
        public byte has_has_common_SSSettings;
        public byte has_common_SSSettings;
        public byte has_bCrossTalkFixApply;
        public byte bCrossTalkFixApply;
        public byte has_discoveryStartDelay;
        public uint discoveryStartDelay;
    }

    /// <summary>Slot registers of a node; each has_* flag says whether its value is to be written.</summary>
    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode)]
    public struct bdd_CtrlRegs
    {
        public byte has_bcdnslots;
        public uint bcdnslots;
        public byte has_ldnslots;
        public uint ldnslots;
        public byte has_lupslots;
        public uint lupslots;
    }

    /// <summary>I2C, I2S, PLL, PDM and error registers of a node.</summary>
    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode)]
    public struct bdd_I2cI2sRegs
    {
        public byte has_i2ccfg;
        public uint i2ccfg;
        public byte has_pllctl;
        public uint pllctl;
        public byte has_i2sgcfg;
        public uint i2sgcfg;
        public byte has_i2scfg;
        public uint i2scfg;
        public byte has_i2srate;
        public uint i2srate;
        public byte has_i2stxoffset;
        public uint i2stxoffset;
        public byte has_i2srxoffset;
        public uint i2srxoffset;
        public byte has_syncoffset;
        public uint syncoffset;
        public byte has_pdmctl;
        public uint pdmctl;
        public byte has_errmgmt;
        public uint errmgmt;
    }

    /// <summary>GPIO and pin registers of a node.</summary>
    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode)]
    public struct bdd_PinIoRegs
    {
        public byte has_gpiodat;
        public uint gpiodat;
        public byte has_gpiooen;
        public uint gpiooen;
        public byte has_gpioien;
        public uint gpioien;
        public byte has_pinten;
        public uint pinten;
        public byte has_pintinv;
        public uint pintinv;
        public byte has_pincfg;
        public uint pincfg;
    }

    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode)]
    public struct bdd_Node
    {
        public bdd_NodeType nodeType;
        public bdd_CtrlRegs ctrlRegs;
        public bdd_I2cI2sRegs i2cI2sRegs;
        public bdd_PinIoRegs pinIoRegs;
    }
}
