using System.Collections.Generic;
using System.Linq;

namespace A2B.NodeProperties
{
    /// <summary>
    /// The register view's table of the AD243x: one tab of the node's registers, built from the
    /// register map the constructor fills, each register one eight-bit field.
    /// </summary>
    public partial class A2b243xRegModel
    {
        private Dictionary<uint, A2BRegNameValMap> regMap;

        public void Configure_Master_Reg()
        {
            RegDB = BuildRegDB("AD2430");
        }

        public void Configure_Slave_Reg()
        {
            RegDB = BuildRegDB("AD2433");
        }

        private aA2BRegDB[] BuildRegDB(string nodeType)
        {
            aA2BRegDB grp = new aA2BRegDB();
            grp.aGrpName = "Registers";
            grp.aGrpUID = "REGISTERS";
            grp.isTabReq = true;
            grp.isGrpReadOnly = false;
            grp.nodeType = nodeType;
            List<aA2BRegsstruct> regs = new List<aA2BRegsstruct>();
            foreach (KeyValuePair<uint, A2BRegNameValMap> kv in regMap.OrderBy(k => k.Key))
            {
                aA2BRegsstruct reg = new aA2BRegsstruct();
                reg.aReg = kv.Value.sRegName;
                reg.aRegUID = kv.Value.sRegName;
                reg.nRegAddr = kv.Key;
                reg.isReadOnly = false;
                aA2BRegBitsstruct field = new aA2BRegBitsstruct();
                field.aBitField = kv.Value.sRegName;
                field.aBitFieldUID = kv.Value.sRegName;
                field.nWidth = 8;
                field.isPublic = true;
                field.sAccess = "RW";
                reg.aBitFields.Add(field);
                regs.Add(reg);
            }
            grp.aRegisters.Add(regs);
            return new[] { grp };
        }
    }
}
