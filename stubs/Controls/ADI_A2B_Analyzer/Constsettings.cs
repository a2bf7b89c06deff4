// Stand-in for the bus analyzer's constant tables (ADI_A2B_Analyzer.Constsettings) that the AD243x
// node window reads: the silicon revision texts of its version list (the same texts the node
// property helper compares) and those it removes from it, the AD243x part names and their places
// in that table, and the texts of the capability register's two values.

namespace ADI_A2B_Analyzer
{
    public static class Constsettings
    {
        /// <summary>Silicon revisions by VERSION register value 0x10, 0x11, 0x12, 0x13, and 0x00 (unknown).</summary>
        public static readonly string[] A2B_VERSIONS = { "Si Rev 1.0", "Si Rev 1.1", "Si Rev 1.2", "Si Rev 1.3", "Custom/Other/Unknown" };

        /// <summary>Revision texts that the AD243x window removes from its version list: [0] for every
        /// part (an earlier revision that the list does not hold), [1] and [3] for the AD2431 and AD2433.</summary>
        public static readonly string[] A2B_REG_VERSIONS = { "Si Rev 0.1", "Si Rev 1.1", "Si Rev 1.2", "Si Rev 1.3" };

        public const int AD2431_N0_OFFSET = 0;
        public const int AD2432_OFFSET = 1;
        public const int AD2433_N0_OFFSET = 2;
        public const int AD2434_OFFSET = 3;

        /// <summary>Part names, at the offsets above.</summary>
        public static readonly string[] A2B_PART_NUM = { "AD2431", "AD2432", "AD2433", "AD2434" };

        /// <summary>The capability register's values as text.</summary>
        public static readonly string[] A2B_REG_CAPABILITY = { "0", "1" };
    }
}
