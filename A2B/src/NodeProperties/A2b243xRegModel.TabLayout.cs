using System.Collections.Generic;
using System.Linq;

namespace A2B.NodeProperties
{
    /// <summary>
    /// The register view's table of the AD243x, built from the register map the constructor fills,
    /// each register one eight-bit field.
    /// </summary>
    public partial class A2b243xRegModel
    {
        private Dictionary<uint, A2BRegNameValMap> regMap;

        // The group positions that RegViewWinCtrls.Master_TabRegIndexing and Slave_TabRegIndexing
        // show on each tab ("first-last" ranges); a group holds registers up to its last position.
        private static readonly string[] MasterTabPositions =
            { "0-10,13", "0-12", "0-10", "0-12", "0-10", "0-4", "0-4", "0-10", "0-9", "0-31", "0-7", "0-3,9-29", "0-11", "2,9,15" };
        private static readonly string[] SlaveTabPositions =
            { "0-9,12", "0-12", "0-9", "0-13", "0-9", "0-10", "0-4", "0-3", "0-10", "0-9", "0-11", "0-31", "0-7", "0-3,9-29", "0-11", "1,8,14" };

        public void Configure_Master_Reg()
        {
            RegDB = BuildRegDB("AD2430", MasterTabPositions);
        }

        public void Configure_Slave_Reg()
        {
            RegDB = BuildRegDB("AD2433", SlaveTabPositions);
        }

        private aA2BRegDB[] BuildRegDB(string nodeType, string[] tabPositions)
        {
            // The function-group layout of the AD243x register view (which registers belong to
            // the General, GPIO, Slot, ... tabs) is not known: the tabs are consecutive address
            // ranges of the register map, taken in address order, each as long as the view's tab
            // indexing reaches, and named by their address range. Positions the indexing skips
            // hold a register that is not shown (isGrpReq false), so each row is the register it
            // reads and writes.
            List<KeyValuePair<uint, A2BRegNameValMap>> map = regMap.OrderBy(k => k.Key).ToList();
            aA2BRegDB[] groups = new aA2BRegDB[tabPositions.Length];
            int next = 0;
            for (int g = 0; g < tabPositions.Length; g++)
            {
                HashSet<int> shown = new HashSet<int>();
                foreach (string range in tabPositions[g].Split(','))
                {
                    string[] ends = range.Split('-');
                    for (int p = int.Parse(ends[0]); p <= int.Parse(ends[ends.Length - 1]); p++)
                        shown.Add(p);
                }
                List<aA2BRegsstruct> regs = new List<aA2BRegsstruct>();
                for (int p = 0; p <= shown.Max(); p++)
                {
                    KeyValuePair<uint, A2BRegNameValMap> kv = map[next++];
                    aA2BRegsstruct reg = new aA2BRegsstruct();
                    reg.aReg = kv.Value.sRegName;
                    reg.aRegUID = kv.Value.sRegName;
                    reg.nRegAddr = kv.Key;
                    reg.isReadOnly = false;
                    reg.isGrpReq = shown.Contains(p);
                    aA2BRegBitsstruct field = new aA2BRegBitsstruct();
                    field.aBitField = kv.Value.sRegName;
                    field.aBitFieldUID = kv.Value.sRegName;
                    field.nWidth = 8;
                    field.isPublic = true;
                    field.sAccess = "RW";
                    reg.aBitFields.Add(field);
                    regs.Add(reg);
                }
                aA2BRegDB grp = new aA2BRegDB();
                grp.aGrpName = string.Format("0x{0:X3}-0x{1:X3}", regs[0].nRegAddr, regs[regs.Count - 1].nRegAddr);
                grp.aGrpUID = grp.aGrpName;
                grp.isTabReq = true;
                grp.isGrpReadOnly = false;
                grp.nodeType = nodeType;
                grp.aRegisters.Add(regs);
                groups[g] = grp;
            }
            return groups;
        }
    }
}
