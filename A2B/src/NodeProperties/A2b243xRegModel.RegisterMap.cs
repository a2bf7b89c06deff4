/*
 * Fills a caller-supplied dictionary with this chip's register table and keeps a reference to it
 * in regMap, so the caller and the model work on the same entries. Each entry maps a register
 * address, a uint key from 0x0 up to 0x1E0, to a record that holds the register's name, its
 * current value and its reset value; both values start out equal. The map is cleared first and
 * then filled by a long series of Add calls in no fixed address order. The constructor also sets
 * the two tab counts, MaxTabsMaster and MaxTabsSlave. It has no other inputs or outputs.
 */
using System.Collections.Generic;

namespace A2B.NodeProperties
{
    /// <summary>
    /// Wrapper for Reg model data structure
    /// </summary>
    public partial class A2b243xRegModel
    {
        /// <summary>
        /// Constructor for A2bRegModel
        /// </summary>
        /// <param name="aA2BAddrRegValMap"></param>
        public A2b243xRegModel(ref Dictionary<uint, A2BRegNameValMap> aA2BAddrRegValMap)
        {
            // Sets the tab counts for the main node (0xE, which is 14) and for a sub node (0x10,
            // which is 16). They are set before the map is filled, so they hold even if a later
            // Add throws.
            MaxTabsMaster = 0xE;
            // This constructor never reads or changes either tab count. They are plain settings of
            // the model, and the MaxTabsSlave value is two larger than MaxTabsMaster (16 against
            // 14).
            MaxTabsSlave = 0x10;

            // The map comes in by reference and is emptied first. Dictionary.Add throws
            // ArgumentException on a duplicate key, so if the same map were filled a second time
            // without this Clear, the first Add would throw. Clear also drops entries left by
            // another chip's model, so only this chip's registers remain.
            aA2BAddrRegValMap.Clear();
            // The dictionary is a reference type, so the Clear above and every Add below change
            // the caller's own object, and regMap refers to that same object afterwards. A later
            // write through regMap is therefore seen by whoever passed the map in, and a write by
            // the caller is seen by the model.
            regMap = aA2BAddrRegValMap;
            // Every entry gets its own new A2BRegNameValMap. Reusing one instance for several
            // addresses would make them all share a single name and value, so a change to one
            // would show on all of them.
            A2BRegNameValMap Node = new A2BRegNameValMap();
            // The name is stored separately from the key, and nothing links the two at run time.
            // When moving an entry to another address, change both the sRegName text and the key
            // passed to Add, or the name will label the wrong register.
            Node.sRegName = "CONTROL";
            // Each entry starts with its current value equal to its power-on default, so a freshly
            // built map reads as a chip just out of reset. Any later edit should keep the two
            // fields equal at construction.
            Node.nCurrRegVal = 0;
            Node.nResetRegVal = 0;
            // The keys are register addresses. They are not added in address order, so nothing
            // here relies on insertion order. Every address is added once only; adding an address
            // already in the map throws, and the rest of the table is then never filled.
            aA2BAddrRegValMap.Add(0x1, Node);

            // Every block repeats the same four steps: create a new record, set the name, set the
            // current and reset values, then Add it under its address. Add comes last, so each
            // record is complete before it goes into the map.
            Node = new A2BRegNameValMap();
            Node.sRegName = "RESP_ERR";
            Node.nCurrRegVal = 0;
            Node.nResetRegVal = 0;
            // If any Add throws, the constructor stops at that point. The caller's map has already
            // been cleared, so it then holds only the entries added before the failing one.
            // RESP_ERR is at 0x9, and this constructor adds nothing at 0x6, 0x7 or 0x8.
            aA2BAddrRegValMap.Add(0x9, Node);

            Node = new A2BRegNameValMap();
            Node.sRegName = "INTTYPE";
            Node.nCurrRegVal = 0;
            Node.nResetRegVal = 0;
            // 0xA is 10 in decimal. Keys are written in both upper-case and lower-case hex across
            // the table (0xa here, 0xA3 further on), and the case of the digits does not change
            // the value.
            aA2BAddrRegValMap.Add(0xa, Node);

            Node = new A2BRegNameValMap();
            Node.sRegName = "INTPND0";
            Node.nCurrRegVal = 0;
            Node.nResetRegVal = 0;
            aA2BAddrRegValMap.Add(0xb, Node);

            Node = new A2BRegNameValMap();
            Node.sRegName = "INTPND1";
            Node.nCurrRegVal = 0;
            Node.nResetRegVal = 0;
            aA2BAddrRegValMap.Add(0xc, Node);

            Node = new A2BRegNameValMap();
            Node.sRegName = "SLOTFMT";
            Node.nCurrRegVal = 0;
            Node.nResetRegVal = 0;
            // SLOTFMT at 0xD (13), TDMCTL at 0xE (14) and SLOTFMTEXT at 0xF (15) are consecutive,
            // so the table has no gaps from 0x9 up to 0x13.
            aA2BAddrRegValMap.Add(0xd, Node);

            Node = new A2BRegNameValMap();
            Node.sRegName = "TDMCTL";
            Node.nCurrRegVal = 0;
            Node.nResetRegVal = 0;
            aA2BAddrRegValMap.Add(0xe, Node);

            Node = new A2BRegNameValMap();
            Node.sRegName = "SLOTFMTEXT";
            // SLOTFMTEXT is one of the few registers with a non-zero default, 64 (0x40).
            Node.nCurrRegVal = 64;
            Node.nResetRegVal = 64;
            aA2BAddrRegValMap.Add(0xf, Node);

            Node = new A2BRegNameValMap();
            Node.sRegName = "BCDNSLOTS";
            Node.nCurrRegVal = 0;
            Node.nResetRegVal = 0;
            // BCDNSLOTS is at 0x10, which is 16 in decimal, directly after SLOTFMTEXT at 0xF.
            aA2BAddrRegValMap.Add(0x10, Node);

            Node = new A2BRegNameValMap();
            Node.sRegName = "RESPCYCS";
            Node.nCurrRegVal = 0;
            Node.nResetRegVal = 0;
            aA2BAddrRegValMap.Add(0x11, Node);

            Node = new A2BRegNameValMap();
            Node.sRegName = "LATCNT";
            Node.nCurrRegVal = 0;
            Node.nResetRegVal = 0;
            aA2BAddrRegValMap.Add(0x12, Node);

            Node = new A2BRegNameValMap();
            Node.sRegName = "MSTRLATCNT";
            Node.nCurrRegVal = 0;
            Node.nResetRegVal = 0;
            // MSTRLATCNT at 0x13 (19) ends this first consecutive run. The next addresses, 0x14 to
            // 0x24, are added much later in the table, and SRCVAL1 at 0x14 is added after TONEGEN
            // at 0x15.
            aA2BAddrRegValMap.Add(0x13, Node);

            Node = new A2BRegNameValMap();
            Node.sRegName = "PLLMON";
            Node.nCurrRegVal = 0;
            Node.nResetRegVal = 0;
            // The address jumps from 0x13 to 0x5B here. Entries are grouped loosely rather than
            // sorted, so check the whole table for an address before adding it.
            aA2BAddrRegValMap.Add(0x5B, Node);
            
            Node = new A2BRegNameValMap();
            Node.sRegName = "RESPINFO";
            Node.nCurrRegVal = 0;
            Node.nResetRegVal = 0;
            // RESPINFO, RESPDATAL and RESPDATAH take 0xA0, 0xA1 and 0xA2 (160, 161 and 162). The
            // run goes on to 0xA4 here and resumes with 0xA5 and 0xA6 much further down.
            aA2BAddrRegValMap.Add(0xa0, Node);
            
            Node = new A2BRegNameValMap();
            Node.sRegName = "RESPDATAL";
            Node.nCurrRegVal = 0;
            Node.nResetRegVal = 0;
            aA2BAddrRegValMap.Add(0xa1, Node);
            
            Node = new A2BRegNameValMap();
            Node.sRegName = "RESPDATAH";
            Node.nCurrRegVal = 0;
            Node.nResetRegVal = 0;
            aA2BAddrRegValMap.Add(0xa2, Node);

            Node = new A2BRegNameValMap();
            Node.sRegName = "I2STX0ALLOC";
            Node.nCurrRegVal = 0;
            Node.nResetRegVal = 0;
            aA2BAddrRegValMap.Add(0xA3, Node);

            Node = new A2BRegNameValMap();
            Node.sRegName = "I2STX0ALLOCEXT";
            Node.nCurrRegVal = 0;
            Node.nResetRegVal = 0;
            aA2BAddrRegValMap.Add(0xA4, Node);

            Node = new A2BRegNameValMap();
            Node.sRegName = "I2SRX0CSP";
            Node.nCurrRegVal = 0;
            Node.nResetRegVal = 0;
            // I2SRX0CSP is at 0xAF (175). Nothing is added from 0xA7 to 0xAE, so those eight
            // addresses have no entry after this constructor runs.
            aA2BAddrRegValMap.Add(0xAF, Node);

            Node = new A2BRegNameValMap();
            // Registers with no descriptive name use "REG_" followed by their address in hex, so
            // 0x7C becomes "REG_7C". Keep that pattern so the name still matches the key.
            Node.sRegName = "REG_7C";
            Node.nCurrRegVal = 0;
            Node.nResetRegVal = 0;
            // 0x7C is 124. The twelve addresses from 0x70 to 0x7B get no entry, and the run from
            // 0x7C to 0x7F continues at 0x80 further down.
            aA2BAddrRegValMap.Add(0x7C, Node);

            Node = new A2BRegNameValMap();
            Node.sRegName = "REG_7D";
            Node.nCurrRegVal = 0;
            Node.nResetRegVal = 0;
            aA2BAddrRegValMap.Add(0x7D, Node);

            Node = new A2BRegNameValMap();
            Node.sRegName = "REG_7E";
            Node.nCurrRegVal = 0;
            Node.nResetRegVal = 0;
            aA2BAddrRegValMap.Add(0x7E, Node);

            Node = new A2BRegNameValMap();
            Node.sRegName = "REG_7F";
            Node.nCurrRegVal = 0;
            Node.nResetRegVal = 0;
            aA2BAddrRegValMap.Add(0x7F, Node);

            Node = new A2BRegNameValMap();
            Node.sRegName = "I2SRX0CSPEXT";
            Node.nCurrRegVal = 0;
            Node.nResetRegVal = 0;
            // I2SRX0CSPEXT at 0xB0 follows I2SRX0CSP at 0xAF, and the entries up to REG_B7 keep
            // the addresses consecutive. Addresses 0xB8 to 0xBF are added much later.
            aA2BAddrRegValMap.Add(0xB0, Node);

            Node = new A2BRegNameValMap();
            Node.sRegName = "I2SRX1CTL";
            Node.nCurrRegVal = 0;
            Node.nResetRegVal = 0;
            aA2BAddrRegValMap.Add(0xB1, Node);

            Node = new A2BRegNameValMap();
            Node.sRegName = "I2SRX1SLOT";
            Node.nCurrRegVal = 0;
            Node.nResetRegVal = 0;
            aA2BAddrRegValMap.Add(0xB2, Node);

            Node = new A2BRegNameValMap();
            Node.sRegName = "I2SRX1SLOTEXT";
            Node.nCurrRegVal = 0;
            Node.nResetRegVal = 0;
            aA2BAddrRegValMap.Add(0xB3, Node);

            Node = new A2BRegNameValMap();
            Node.sRegName = "I2SRX1CSP";
            Node.nCurrRegVal = 0;
            Node.nResetRegVal = 0;
            aA2BAddrRegValMap.Add(0xB4, Node);

            Node = new A2BRegNameValMap();
            Node.sRegName = "I2SRX1CSPEXT";
            Node.nCurrRegVal = 0;
            Node.nResetRegVal = 0;
            aA2BAddrRegValMap.Add(0xB5, Node);

            Node = new A2BRegNameValMap();
            Node.sRegName = "REG_B6";
            Node.nCurrRegVal = 0;
            Node.nResetRegVal = 0;
            // REG_B6 and REG_B7 use the REG_ plus two hex digits form, as do all the unnamed
            // registers below 0x100.
            aA2BAddrRegValMap.Add(0xB6, Node);

            Node = new A2BRegNameValMap();
            Node.sRegName = "REG_B7";
            Node.nCurrRegVal = 0;
            Node.nResetRegVal = 0;
            aA2BAddrRegValMap.Add(0xB7, Node);

            Node = new A2BRegNameValMap();
            Node.sRegName = "REG_60";
            Node.nCurrRegVal = 0;
            Node.nResetRegVal = 0;
            // 0x60 is 96. There is no entry at 0x5F, the address between REG_5E and this one.
            aA2BAddrRegValMap.Add(0x60, Node);

            Node = new A2BRegNameValMap();
            Node.sRegName = "DNSAUD1CTL";
            Node.nCurrRegVal = 0;
            Node.nResetRegVal = 0;
            // DNSAUD1CTL and DNSAUD1SLOT are at 0x61 and 0x62, while DNSAUD0SLOT is at 0x5D and is
            // added further down. The run from 0x60 to 0x69 is extended by REG_6A to REG_6F later,
            // so all 16 addresses from 0x60 to 0x6F are present.
            aA2BAddrRegValMap.Add(0x61, Node);

            Node = new A2BRegNameValMap();
            Node.sRegName = "DNSAUD1SLOT";
            Node.nCurrRegVal = 0;
            Node.nResetRegVal = 0;
            aA2BAddrRegValMap.Add(0x62, Node);

            Node = new A2BRegNameValMap();
            Node.sRegName = "REG_63";
            Node.nCurrRegVal = 0;
            Node.nResetRegVal = 0;
            aA2BAddrRegValMap.Add(0x63, Node);

            Node = new A2BRegNameValMap();
            Node.sRegName = "REG_64";
            Node.nCurrRegVal = 0;
            Node.nResetRegVal = 0;
            aA2BAddrRegValMap.Add(0x64, Node);

            Node = new A2BRegNameValMap();
            Node.sRegName = "REG_65";
            Node.nCurrRegVal = 0;
            Node.nResetRegVal = 0;
            aA2BAddrRegValMap.Add(0x65, Node);

            Node = new A2BRegNameValMap();
            Node.sRegName = "REG_66";
            Node.nCurrRegVal = 0;
            Node.nResetRegVal = 0;
            aA2BAddrRegValMap.Add(0x66, Node);

            Node = new A2BRegNameValMap();
            Node.sRegName = "REG_67";
            Node.nCurrRegVal = 0;
            Node.nResetRegVal = 0;
            aA2BAddrRegValMap.Add(0x67, Node);

            Node = new A2BRegNameValMap();
            Node.sRegName = "REG_68";
            Node.nCurrRegVal = 0;
            Node.nResetRegVal = 0;
            aA2BAddrRegValMap.Add(0x68, Node);

            Node = new A2BRegNameValMap();
            Node.sRegName = "REG_69";
            Node.nCurrRegVal = 0;
            Node.nResetRegVal = 0;
            aA2BAddrRegValMap.Add(0x69, Node);

            Node = new A2BRegNameValMap();
            Node.sRegName = "REG_00";
            // REG_00 at address 0x0 defaults to 80 (0x50). Zero is a valid key in this map, so
            // address 0 needs no special handling.
            Node.nCurrRegVal = 80;
            Node.nResetRegVal = 80;
            aA2BAddrRegValMap.Add(0x0, Node);

            Node = new A2BRegNameValMap();
            Node.sRegName = "REG_3F";
            Node.nCurrRegVal = 0;
            Node.nResetRegVal = 0;
            // REG_3F at 0x3F (63) is added before REG_3E at 0x3E, which comes later. 0x3C and 0x3D
            // get no entry, and neither does anything from 0x32 to 0x39.
            aA2BAddrRegValMap.Add(0x3F, Node);

            Node = new A2BRegNameValMap();
            Node.sRegName = "SWS0CTL";
            Node.nCurrRegVal = 0;
            Node.nResetRegVal = 0;
            // SWS0CTL is at 0x40, which is 64 in decimal. The SWS names are spread over 0x40 to
            // 0x50: SWS0 at 0x40 and 0x41, SWS1SLOT at 0x46, SWS2 at 0x4A and 0x4B, and SWS3 at
            // 0x4F and 0x50.
            aA2BAddrRegValMap.Add(0x40, Node);

            Node = new A2BRegNameValMap();
            Node.sRegName = "SWS0SLOT";
            Node.nCurrRegVal = 0;
            Node.nResetRegVal = 0;
            aA2BAddrRegValMap.Add(0x41, Node);

            Node = new A2BRegNameValMap();
            Node.sRegName = "REG_42";
            Node.nCurrRegVal = 0;
            Node.nResetRegVal = 0;
            aA2BAddrRegValMap.Add(0x42, Node);

            Node = new A2BRegNameValMap();
            Node.sRegName = "REG_43";
            Node.nCurrRegVal = 0;
            Node.nResetRegVal = 0;
            aA2BAddrRegValMap.Add(0x43, Node);

            Node = new A2BRegNameValMap();
            // SWS1SLOT at 0x46 is added before REG_44 at 0x44. Order makes no difference to a
            // Dictionary, but the order in this table does not mark which addresses are present.
            Node.sRegName = "SWS1SLOT";
            Node.nCurrRegVal = 0;
            Node.nResetRegVal = 0;
            aA2BAddrRegValMap.Add(0x46, Node);

            Node = new A2BRegNameValMap();
            Node.sRegName = "REG_44";
            Node.nCurrRegVal = 0;
            Node.nResetRegVal = 0;
            // Nothing is added at 0x45, so this run stops at 0x44 and the next one starts at 0x46.
            aA2BAddrRegValMap.Add(0x44, Node);

            Node = new A2BRegNameValMap();
            Node.sRegName = "REG_47";
            Node.nCurrRegVal = 0;
            Node.nResetRegVal = 0;
            // REG_47 and REG_48 fill 0x47 and 0x48 (71 and 72). 0x49 has no entry, and SWS2CTL
            // starts the next run at 0x4A.
            aA2BAddrRegValMap.Add(0x47, Node);

            Node = new A2BRegNameValMap();
            Node.sRegName = "REG_48";
            Node.nCurrRegVal = 0;
            Node.nResetRegVal = 0;
            aA2BAddrRegValMap.Add(0x48, Node);

            Node = new A2BRegNameValMap();
            Node.sRegName = "PDMSLOTEXT";
            Node.nCurrRegVal = 0;
            Node.nResetRegVal = 0;
            // 0x053 and 0x53 are the same number, 83. The leading zero in this key and in the PDM
            // keys that follow only changes how the literal is written.
            aA2BAddrRegValMap.Add(0x053, Node);

            Node = new A2BRegNameValMap();
            Node.sRegName = "PDMSLDCFG0";
            // PDMSLDCFG0 defaults to 1, not 0.
            Node.nCurrRegVal = 1;
            Node.nResetRegVal = 1;
            aA2BAddrRegValMap.Add(0x056, Node);

            Node = new A2BRegNameValMap();
            Node.sRegName = "PDMSLDCFG1";
            Node.nCurrRegVal = 0;
            Node.nResetRegVal = 0;
            // PDMSLDCFG1 at 0x57 goes back to a default of 0, unlike PDMSLDCFG0 at 0x56.
            aA2BAddrRegValMap.Add(0x057, Node);

            Node = new A2BRegNameValMap();
            Node.sRegName = "PDMSNC0";
            Node.nCurrRegVal = 0;
            Node.nResetRegVal = 0;
            aA2BAddrRegValMap.Add(0x058, Node);

            Node = new A2BRegNameValMap();
            Node.sRegName = "PDMSIP";
            Node.nCurrRegVal = 0;
            Node.nResetRegVal = 0;
            // 0x05c is 92. PLLMON at 0x5B, added near the top, sits between PDMSDS at 0x5A and
            // this entry. Together they complete the gap-free run from 0x4A to 0x5E.
            aA2BAddrRegValMap.Add(0x05c, Node);

            Node = new A2BRegNameValMap();
            Node.sRegName = "DNSAUD0SLOT";
            Node.nCurrRegVal = 0;
            Node.nResetRegVal = 0;
            aA2BAddrRegValMap.Add(0x5D, Node);

            Node = new A2BRegNameValMap();
            Node.sRegName = "TONEGEN";
            Node.nCurrRegVal = 0;
            Node.nResetRegVal = 0;
            // TONEGEN is at 0x15 (21). Together with SRCVAL1 at 0x14, which is added later, and
            // the entries up to MBOX0CTL at 0x24, this fills 0x14 to 0x24 without a gap.
            aA2BAddrRegValMap.Add(0x15, Node);

            Node = new A2BRegNameValMap();
            Node.sRegName = "SRCVAL2";
            Node.nCurrRegVal = 0;
            Node.nResetRegVal = 0;
            aA2BAddrRegValMap.Add(0x16, Node);

            Node = new A2BRegNameValMap();
            Node.sRegName = "TONEBASEH";
            Node.nCurrRegVal = 0;
            Node.nResetRegVal = 0;
            aA2BAddrRegValMap.Add(0x17, Node);

            Node = new A2BRegNameValMap();
            Node.sRegName = "TONESTEPL";
            Node.nCurrRegVal = 0;
            Node.nResetRegVal = 0;
            aA2BAddrRegValMap.Add(0x18, Node);

            Node = new A2BRegNameValMap();
            Node.sRegName = "TONESTEPH";
            Node.nCurrRegVal = 0;
            Node.nResetRegVal = 0;
            aA2BAddrRegValMap.Add(0x19, Node);

            Node = new A2BRegNameValMap();
            Node.sRegName = "NLMSCFG";
            Node.nCurrRegVal = 0;
            Node.nResetRegVal = 0;
            // NLMSCFG at 0x1A is 26, and the two NLMSCOEF entries follow at 0x1B and 0x1C (27 and
            // 28).
            aA2BAddrRegValMap.Add(0x1a, Node);

            Node = new A2BRegNameValMap();
            Node.sRegName = "NLMSCOEF0";
            Node.nCurrRegVal = 0;
            Node.nResetRegVal = 0;
            aA2BAddrRegValMap.Add(0x1b, Node);

            Node = new A2BRegNameValMap();
            Node.sRegName = "NLMSCOEF1";
            Node.nCurrRegVal = 0;
            Node.nResetRegVal = 0;
            aA2BAddrRegValMap.Add(0x1c, Node);

            Node = new A2BRegNameValMap();
            Node.sRegName = "REG_1D";
            Node.nCurrRegVal = 0;
            Node.nResetRegVal = 0;
            // REG_1D to REG_1F have no descriptive names, so each name is REG_ followed by the
            // address: 0x1D becomes REG_1D.
            aA2BAddrRegValMap.Add(0x1d, Node);

            Node = new A2BRegNameValMap();
            Node.sRegName = "REG_1E";
            Node.nCurrRegVal = 0;
            Node.nResetRegVal = 0;
            aA2BAddrRegValMap.Add(0x1e, Node);

            Node = new A2BRegNameValMap();
            Node.sRegName = "REG_1F";
            Node.nCurrRegVal = 0;
            Node.nResetRegVal = 0;
            aA2BAddrRegValMap.Add(0x1f, Node);

            Node = new A2BRegNameValMap();
            Node.sRegName = "PDMSTRIDE";
            Node.nCurrRegVal = 0;
            Node.nResetRegVal = 0;
            // PDMSTRIDE at 0x54 and PDMSTRIDEEXT at 0x55 fill the space between PDMSLOTEXT at 0x53
            // and PDMSLDCFG0 at 0x56.
            aA2BAddrRegValMap.Add(0x054, Node);

            Node = new A2BRegNameValMap();
            Node.sRegName = "PDMSTRIDEEXT";
            Node.nCurrRegVal = 0;
            Node.nResetRegVal = 0;
            aA2BAddrRegValMap.Add(0x055, Node);

            Node = new A2BRegNameValMap();
            Node.sRegName = "REG_3E";
            Node.nCurrRegVal = 0;
            Node.nResetRegVal = 0;
            // With REG_3E here, the addresses from 0x3E to 0x44 form one run, built from entries
            // in three separate places in the table.
            aA2BAddrRegValMap.Add(0x3E, Node);

            Node = new A2BRegNameValMap();
            Node.sRegName = "PDMSNC1";
            Node.nCurrRegVal = 0;
            Node.nResetRegVal = 0;
            aA2BAddrRegValMap.Add(0x059, Node);

            Node = new A2BRegNameValMap();
            Node.sRegName = "PDMSDS";
            Node.nCurrRegVal = 0;
            Node.nResetRegVal = 0;
            // PDMSDS at 0x5A (90) lies between PDMSNC1 at 0x59 and PLLMON at 0x5B.
            aA2BAddrRegValMap.Add(0x05a, Node);

            Node = new A2BRegNameValMap();
            Node.sRegName = "SWS2CTL";
            Node.nCurrRegVal = 0;
            Node.nResetRegVal = 0;
            aA2BAddrRegValMap.Add(0x4A, Node);

            Node = new A2BRegNameValMap();
            Node.sRegName = "SWS2SLOT";
            Node.nCurrRegVal = 0;
            Node.nResetRegVal = 0;
            aA2BAddrRegValMap.Add(0x4B, Node);

            Node = new A2BRegNameValMap();
            Node.sRegName = "REG_4C";
            Node.nCurrRegVal = 0;
            Node.nResetRegVal = 0;
            // REG_4C, REG_4D and REG_4E fill 0x4C to 0x4E, linking SWS2SLOT at 0x4B to SWS3CTL at
            // 0x4F.
            aA2BAddrRegValMap.Add(0x4C, Node);

            Node = new A2BRegNameValMap();
            Node.sRegName = "REG_4D";
            Node.nCurrRegVal = 0;
            Node.nResetRegVal = 0;
            aA2BAddrRegValMap.Add(0x4D, Node);

            Node = new A2BRegNameValMap();
            Node.sRegName = "REG_4E";
            Node.nCurrRegVal = 0;
            Node.nResetRegVal = 0;
            aA2BAddrRegValMap.Add(0x4E, Node);

            Node = new A2BRegNameValMap();
            Node.sRegName = "SWS3CTL";
            Node.nCurrRegVal = 0;
            Node.nResetRegVal = 0;
            aA2BAddrRegValMap.Add(0x4F, Node);

            Node = new A2BRegNameValMap();
            Node.sRegName = "SWS3SLOT";
            Node.nCurrRegVal = 0;
            Node.nResetRegVal = 0;
            aA2BAddrRegValMap.Add(0x50, Node);

            Node = new A2BRegNameValMap();
            Node.sRegName = "PDMCTL";
            Node.nCurrRegVal = 0;
            Node.nResetRegVal = 0;
            // PDMCTL at 0x51 (81) begins the PDM group that runs up to PDMSIP at 0x5C, with PLLMON
            // at 0x5B in between.
            aA2BAddrRegValMap.Add(0x051, Node);

            Node = new A2BRegNameValMap();
            Node.sRegName = "PDMSLOT";
            // PDMSLOT defaults to 1.
            Node.nCurrRegVal = 1;
            Node.nResetRegVal = 1;
            // PDMSLOT is at 0x52 (82). Like PDMSLDCFG0, it has a default of 1 rather than 0.
            aA2BAddrRegValMap.Add(0x052, Node);

            Node = new A2BRegNameValMap();
            Node.sRegName = "LSGAIN0";
            Node.nCurrRegVal = 0;
            Node.nResetRegVal = 0;
            // LSGAIN0 to LSGAIN3 take 0x20 to 0x23 (32 to 35), one address each.
            aA2BAddrRegValMap.Add(0x20, Node);

            Node = new A2BRegNameValMap();
            Node.sRegName = "LSGAIN1";
            Node.nCurrRegVal = 0;
            Node.nResetRegVal = 0;
            aA2BAddrRegValMap.Add(0x21, Node);

            Node = new A2BRegNameValMap();
            Node.sRegName = "LSGAIN2";
            Node.nCurrRegVal = 0;
            Node.nResetRegVal = 0;
            aA2BAddrRegValMap.Add(0x22, Node);

            Node = new A2BRegNameValMap();
            Node.sRegName = "LSGAIN3";
            Node.nCurrRegVal = 0;
            Node.nResetRegVal = 0;
            aA2BAddrRegValMap.Add(0x23, Node);

            Node = new A2BRegNameValMap();
            Node.sRegName = "MBOX0CTL";
            Node.nCurrRegVal = 0;
            Node.nResetRegVal = 0;
            // MBOX0CTL at 0x24 (36) ends this run. Addresses 0x25 to 0x28 get no entry, and the
            // mailbox group resumes with MBOX0RP at 0x29.
            aA2BAddrRegValMap.Add(0x24, Node);

            Node = new A2BRegNameValMap();
            Node.sRegName = "SRCVAL1";
            Node.nCurrRegVal = 0;
            Node.nResetRegVal = 0;
            // SRCVAL1 at 0x14 (20) is added after 0x24 but is still below SRCVAL2 at 0x16.
            // Dictionary finds entries by key equality, so where an entry sits in this table has
            // no effect on later reads by address.
            aA2BAddrRegValMap.Add(0x14, Node);

            Node = new A2BRegNameValMap();
            Node.sRegName = "MBOX0RP";
            // MBOX0RP defaults to 128 (0x80).
            Node.nCurrRegVal = 128;
            Node.nResetRegVal = 128;
            aA2BAddrRegValMap.Add(0x29, Node);

            Node = new A2BRegNameValMap();
            Node.sRegName = "GPIODAT";
            Node.nCurrRegVal = 0;
            Node.nResetRegVal = 0;
            // GPIODAT at 0x2B (43) falls between MBOX0SZ at 0x2A and GPIOOEN at 0x2C, both of
            // which are added further down.
            aA2BAddrRegValMap.Add(0x2b, Node);

            Node = new A2BRegNameValMap();
            Node.sRegName = "REG_5E";
            Node.nCurrRegVal = 0;
            Node.nResetRegVal = 0;
            aA2BAddrRegValMap.Add(0x5E, Node);

            Node = new A2BRegNameValMap();
            Node.sRegName = "I2STX1CTL";
            Node.nCurrRegVal = 0;
            Node.nResetRegVal = 0;
            // I2STX1CTL and I2STX1SLOT take 0xA5 and 0xA6 (165 and 166), the two addresses right
            // after I2STX0ALLOCEXT at 0xA4.
            aA2BAddrRegValMap.Add(0xA5, Node);

            Node = new A2BRegNameValMap();
            Node.sRegName = "I2STX1SLOT";
            Node.nCurrRegVal = 0;
            Node.nResetRegVal = 0;
            aA2BAddrRegValMap.Add(0xA6, Node);

            Node = new A2BRegNameValMap();
            Node.sRegName = "REG_80";
            Node.nCurrRegVal = 0;
            Node.nResetRegVal = 0;
            // REG_80 to REG_83 (128 to 131) continue the run from REG_7F at 0x7F.
            aA2BAddrRegValMap.Add(0x80, Node);

            Node = new A2BRegNameValMap();
            Node.sRegName = "REG_81";
            Node.nCurrRegVal = 0;
            Node.nResetRegVal = 0;
            aA2BAddrRegValMap.Add(0x81, Node);

            Node = new A2BRegNameValMap();
            Node.sRegName = "REG_82";
            Node.nCurrRegVal = 0;
            Node.nResetRegVal = 0;
            aA2BAddrRegValMap.Add(0x82, Node);

            Node = new A2BRegNameValMap();
            Node.sRegName = "REG_83";
            Node.nCurrRegVal = 0;
            Node.nResetRegVal = 0;
            aA2BAddrRegValMap.Add(0x83, Node);

            Node = new A2BRegNameValMap();
            Node.sRegName = "IIRA0COEF0";
            Node.nCurrRegVal = 0;
            Node.nResetRegVal = 0;
            // Each IIRA coefficient set uses two addresses, starting at 0x84 + 2n for IIRAn. So
            // IIRA0 is at 0x84, IIRA3 at 0x84 + 6 = 0x8A, IIRA6 at 0x84 + 12 = 0x90 and IIRA9 at
            // 0x84 + 18 = 0x96.
            aA2BAddrRegValMap.Add(0x84, Node);

            Node = new A2BRegNameValMap();
            Node.sRegName = "IIRA0COEF1";
            Node.nCurrRegVal = 0;
            Node.nResetRegVal = 0;
            aA2BAddrRegValMap.Add(0x85, Node);

            Node = new A2BRegNameValMap();
            Node.sRegName = "IIRA1COEF0";
            Node.nCurrRegVal = 0;
            Node.nResetRegVal = 0;
            aA2BAddrRegValMap.Add(0x86, Node);

            Node = new A2BRegNameValMap();
            Node.sRegName = "IIRA1COEF1";
            Node.nCurrRegVal = 0;
            Node.nResetRegVal = 0;
            aA2BAddrRegValMap.Add(0x87, Node);

            Node = new A2BRegNameValMap();
            Node.sRegName = "IIRA2COEF0";
            Node.nCurrRegVal = 0;
            Node.nResetRegVal = 0;
            aA2BAddrRegValMap.Add(0x88, Node);

            Node = new A2BRegNameValMap();
            Node.sRegName = "IIRA2COEF1";
            Node.nCurrRegVal = 0;
            Node.nResetRegVal = 0;
            aA2BAddrRegValMap.Add(0x89, Node);

            Node = new A2BRegNameValMap();
            Node.sRegName = "IIRA3COEF0";
            Node.nCurrRegVal = 0;
            Node.nResetRegVal = 0;
            // IIRA3COEF0 at 0x8A (138) is the last entry of this run. Addresses 0x8B to 0x8F get
            // no entry, and IIRA6COEF0 starts the next run at 0x90.
            aA2BAddrRegValMap.Add(0x8a, Node);

            Node = new A2BRegNameValMap();
            Node.sRegName = "REG_02";
            // REG_02 defaults to 173 (0xAD).
            Node.nCurrRegVal = 173;
            Node.nResetRegVal = 173;
            aA2BAddrRegValMap.Add(0x2, Node);

            Node = new A2BRegNameValMap();
            Node.sRegName = "REG_03";
            Node.nCurrRegVal = 0;
            Node.nResetRegVal = 0;
            // REG_03 and REG_04 fill 0x3 and 0x4. With REG_00, CONTROL, REG_02 and IOCTL, every
            // address from 0x0 to 0x5 is present.
            aA2BAddrRegValMap.Add(0x3, Node);

            Node = new A2BRegNameValMap();
            Node.sRegName = "REG_04";
            Node.nCurrRegVal = 0;
            Node.nResetRegVal = 0;
            aA2BAddrRegValMap.Add(0x4, Node);

            Node = new A2BRegNameValMap();
            Node.sRegName = "IOCTL";
            // IOCTL defaults to 3.
            Node.nCurrRegVal = 3;
            Node.nResetRegVal = 3;
            aA2BAddrRegValMap.Add(0x5, Node);

            Node = new A2BRegNameValMap();
            Node.sRegName = "REG_6A";
            Node.nCurrRegVal = 0;
            Node.nResetRegVal = 0;
            // REG_6A to REG_6F (106 to 111) complete the block that starts with REG_60 at 0x60.
            aA2BAddrRegValMap.Add(0x6A, Node);

            Node = new A2BRegNameValMap();
            Node.sRegName = "REG_6B";
            Node.nCurrRegVal = 0;
            Node.nResetRegVal = 0;
            aA2BAddrRegValMap.Add(0x6B, Node);

            Node = new A2BRegNameValMap();
            Node.sRegName = "REG_6C";
            Node.nCurrRegVal = 0;
            Node.nResetRegVal = 0;
            aA2BAddrRegValMap.Add(0x6C, Node);

            Node = new A2BRegNameValMap();
            Node.sRegName = "REG_6D";
            Node.nCurrRegVal = 0;
            Node.nResetRegVal = 0;
            aA2BAddrRegValMap.Add(0x6D, Node);

            Node = new A2BRegNameValMap();
            Node.sRegName = "REG_6E";
            Node.nCurrRegVal = 0;
            Node.nResetRegVal = 0;
            aA2BAddrRegValMap.Add(0x6E, Node);

            Node = new A2BRegNameValMap();
            Node.sRegName = "REG_6F";
            Node.nCurrRegVal = 0;
            Node.nResetRegVal = 0;
            aA2BAddrRegValMap.Add(0x6F, Node);

            Node = new A2BRegNameValMap();
            Node.sRegName = "IIRA6COEF0";
            Node.nCurrRegVal = 0;
            Node.nResetRegVal = 0;
            // IIRA6COEF0 is at 0x90 (144), which matches the 0x84 + 2n rule with n = 6.
            aA2BAddrRegValMap.Add(0x90, Node);

            Node = new A2BRegNameValMap();
            Node.sRegName = "IIRA6COEF1";
            // IIRA6COEF1, IIRA9COEF0 and IIRA9COEF1 each default to 2.
            Node.nCurrRegVal = 2;
            Node.nResetRegVal = 2;
            aA2BAddrRegValMap.Add(0x91, Node);

            Node = new A2BRegNameValMap();
            Node.sRegName = "IIRA7COEF0";
            Node.nCurrRegVal = 0;
            Node.nResetRegVal = 0;
            aA2BAddrRegValMap.Add(0x92, Node);

            Node = new A2BRegNameValMap();
            Node.sRegName = "IIRA7COEF1";
            Node.nCurrRegVal = 0;
            Node.nResetRegVal = 0;
            aA2BAddrRegValMap.Add(0x93, Node);

            Node = new A2BRegNameValMap();
            Node.sRegName = "IIRA8COEF0";
            Node.nCurrRegVal = 0;
            Node.nResetRegVal = 0;
            aA2BAddrRegValMap.Add(0x94, Node);

            Node = new A2BRegNameValMap();
            Node.sRegName = "IIRA8COEF1";
            Node.nCurrRegVal = 0;
            Node.nResetRegVal = 0;
            aA2BAddrRegValMap.Add(0x95, Node);

            Node = new A2BRegNameValMap();
            Node.sRegName = "IIRA9COEF0";
            Node.nCurrRegVal = 2;
            Node.nResetRegVal = 2;
            aA2BAddrRegValMap.Add(0x96, Node);

            Node = new A2BRegNameValMap();
            Node.sRegName = "IIRA9COEF1";
            Node.nCurrRegVal = 2;
            Node.nResetRegVal = 2;
            aA2BAddrRegValMap.Add(0x97, Node);

            Node = new A2BRegNameValMap();
            Node.sRegName = "REG_98";
            Node.nCurrRegVal = 0;
            Node.nResetRegVal = 0;
            // REG_98 to REG_9B (152 to 155) end the run that starts at 0x90. Addresses 0x9C to
            // 0x9F have no entry, and RESPINFO follows at 0xA0.
            aA2BAddrRegValMap.Add(0x98, Node);

            Node = new A2BRegNameValMap();
            Node.sRegName = "REG_99";
            Node.nCurrRegVal = 0;
            Node.nResetRegVal = 0;
            aA2BAddrRegValMap.Add(0x99, Node);

            Node = new A2BRegNameValMap();
            Node.sRegName = "REG_9A";
            Node.nCurrRegVal = 0;
            Node.nResetRegVal = 0;
            aA2BAddrRegValMap.Add(0x9A, Node);

            Node = new A2BRegNameValMap();
            Node.sRegName = "REG_9B";
            Node.nCurrRegVal = 0;
            Node.nResetRegVal = 0;
            aA2BAddrRegValMap.Add(0x9B, Node);

            Node = new A2BRegNameValMap();
            Node.sRegName = "SWM0CTL";
            Node.nCurrRegVal = 0;
            Node.nResetRegVal = 0;
            // SWM0CTL at 0xC0 defaults to 0. That also fits the address-minus-0xC0 rule used by
            // the run that follows, since 0xC0 minus 0xC0 is 0.
            aA2BAddrRegValMap.Add(0xC0, Node);

            Node = new A2BRegNameValMap();
            Node.sRegName = "REG_C1";
            // From 0xC1 to 0xDF, each default equals the address minus 0xC0. For example, 0xC5
            // gives 5 and 0xDF gives 31. Keep that rule if an entry in this run is edited.
            Node.nCurrRegVal = 1;
            Node.nResetRegVal = 1;
            aA2BAddrRegValMap.Add(0xC1, Node);

            Node = new A2BRegNameValMap();
            Node.sRegName = "REG_C2";
            Node.nCurrRegVal = 2;
            Node.nResetRegVal = 2;
            aA2BAddrRegValMap.Add(0xC2, Node);

            Node = new A2BRegNameValMap();
            Node.sRegName = "REG_C3";
            Node.nCurrRegVal = 3;
            Node.nResetRegVal = 3;
            aA2BAddrRegValMap.Add(0xC3, Node);

            Node = new A2BRegNameValMap();
            Node.sRegName = "REG_C4";
            Node.nCurrRegVal = 4;
            Node.nResetRegVal = 4;
            aA2BAddrRegValMap.Add(0xC4, Node);

            Node = new A2BRegNameValMap();
            Node.sRegName = "REG_C5";
            Node.nCurrRegVal = 5;
            Node.nResetRegVal = 5;
            aA2BAddrRegValMap.Add(0xC5, Node);

            Node = new A2BRegNameValMap();
            Node.sRegName = "REG_C6";
            Node.nCurrRegVal = 6;
            Node.nResetRegVal = 6;
            aA2BAddrRegValMap.Add(0xC6, Node);

            Node = new A2BRegNameValMap();
            Node.sRegName = "REG_C7";
            Node.nCurrRegVal = 7;
            Node.nResetRegVal = 7;
            aA2BAddrRegValMap.Add(0xC7, Node);

            Node = new A2BRegNameValMap();
            Node.sRegName = "REG_C8";
            Node.nCurrRegVal = 8;
            Node.nResetRegVal = 8;
            aA2BAddrRegValMap.Add(0xC8, Node);

            Node = new A2BRegNameValMap();
            Node.sRegName = "REG_C9";
            Node.nCurrRegVal = 9;
            Node.nResetRegVal = 9;
            aA2BAddrRegValMap.Add(0xC9, Node);

            Node = new A2BRegNameValMap();
            Node.sRegName = "REG_CA";
            // 0xCA minus 0xC0 is 0xA, so REG_CA defaults to 10.
            Node.nCurrRegVal = 10;
            Node.nResetRegVal = 10;
            aA2BAddrRegValMap.Add(0xCA, Node);

            Node = new A2BRegNameValMap();
            Node.sRegName = "REG_CB";
            Node.nCurrRegVal = 11;
            Node.nResetRegVal = 11;
            aA2BAddrRegValMap.Add(0xCB, Node);

            Node = new A2BRegNameValMap();
            Node.sRegName = "REG_CC";
            Node.nCurrRegVal = 12;
            Node.nResetRegVal = 12;
            aA2BAddrRegValMap.Add(0xCC, Node);

            Node = new A2BRegNameValMap();
            Node.sRegName = "REG_CD";
            Node.nCurrRegVal = 13;
            Node.nResetRegVal = 13;
            aA2BAddrRegValMap.Add(0xCD, Node);

            Node = new A2BRegNameValMap();
            Node.sRegName = "REG_CE";
            Node.nCurrRegVal = 14;
            Node.nResetRegVal = 14;
            aA2BAddrRegValMap.Add(0xCE, Node);

            Node = new A2BRegNameValMap();
            Node.sRegName = "REG_CF";
            Node.nCurrRegVal = 15;
            Node.nResetRegVal = 15;
            aA2BAddrRegValMap.Add(0xCF, Node);

            Node = new A2BRegNameValMap();
            Node.sRegName = "SWM0A0B0";
            // The 0xC0 + value pattern carries on through the named entries at 0xD0 to 0xDA.
            // SWM0A0B0 at 0xD0 gives 16 and SWM0A1B3 at 0xDA gives 26.
            Node.nCurrRegVal = 16;
            Node.nResetRegVal = 16;
            aA2BAddrRegValMap.Add(0xD0, Node);

            Node = new A2BRegNameValMap();
            Node.sRegName = "PDMEXTDPATHCFG";
            Node.nCurrRegVal = 17;
            Node.nResetRegVal = 17;
            // SWM0 and PDM names alternate in this run, but the default still depends only on the
            // address: 0xD1 gives 17 whatever the name.
            aA2BAddrRegValMap.Add(0xD1, Node);

            Node = new A2BRegNameValMap();
            Node.sRegName = "PDMCTLCLKCNFA";
            Node.nCurrRegVal = 18;
            Node.nResetRegVal = 18;
            aA2BAddrRegValMap.Add(0xD2, Node);

            Node = new A2BRegNameValMap();
            Node.sRegName = "PDMCLKCNFB";
            Node.nCurrRegVal = 19;
            Node.nResetRegVal = 19;
            aA2BAddrRegValMap.Add(0xD3, Node);

            Node = new A2BRegNameValMap();
            Node.sRegName = "SWM0A0B4";
            Node.nCurrRegVal = 20;
            Node.nResetRegVal = 20;
            aA2BAddrRegValMap.Add(0xD4, Node);

            Node = new A2BRegNameValMap();
            Node.sRegName = "SWM0A0B5";
            Node.nCurrRegVal = 21;
            Node.nResetRegVal = 21;
            aA2BAddrRegValMap.Add(0xD5, Node);

            Node = new A2BRegNameValMap();
            Node.sRegName = "SWM0A1B0";
            Node.nCurrRegVal = 22;
            Node.nResetRegVal = 22;
            aA2BAddrRegValMap.Add(0xD6, Node);

            Node = new A2BRegNameValMap();
            Node.sRegName = "PDMCICFIRXA0";
            Node.nCurrRegVal = 23;
            Node.nResetRegVal = 23;
            // 0xD7 minus 0xC0 is 0x17, so PDMCICFIRXA0 defaults to 23.
            aA2BAddrRegValMap.Add(0xD7, Node);

            Node = new A2BRegNameValMap();
            Node.sRegName = "SWM0A1B1";
            Node.nCurrRegVal = 24;
            Node.nResetRegVal = 24;
            aA2BAddrRegValMap.Add(0xD8, Node);

            Node = new A2BRegNameValMap();
            Node.sRegName = "SWM0A1B2";
            Node.nCurrRegVal = 25;
            Node.nResetRegVal = 25;
            aA2BAddrRegValMap.Add(0xD9, Node);

            Node = new A2BRegNameValMap();
            Node.sRegName = "SWM0A1B3";
            Node.nCurrRegVal = 26;
            Node.nResetRegVal = 26;
            aA2BAddrRegValMap.Add(0xDA, Node);

            Node = new A2BRegNameValMap();
            Node.sRegName = "REG_DB";
            Node.nCurrRegVal = 27;
            Node.nResetRegVal = 27;
            aA2BAddrRegValMap.Add(0xDB, Node);

            Node = new A2BRegNameValMap();
            Node.sRegName = "REG_DC";
            Node.nCurrRegVal = 28;
            Node.nResetRegVal = 28;
            aA2BAddrRegValMap.Add(0xDC, Node);

            Node = new A2BRegNameValMap();
            Node.sRegName = "REG_DD";
            Node.nCurrRegVal = 29;
            Node.nResetRegVal = 29;
            aA2BAddrRegValMap.Add(0xDD, Node);

            Node = new A2BRegNameValMap();
            Node.sRegName = "REG_DE";
            Node.nCurrRegVal = 30;
            Node.nResetRegVal = 30;
            aA2BAddrRegValMap.Add(0xDE, Node);

            Node = new A2BRegNameValMap();
            Node.sRegName = "REG_DF";
            Node.nCurrRegVal = 31;
            Node.nResetRegVal = 31;
            // REG_DF at 0xDF is the last entry in the address-minus-0xC0 run. The next address,
            // 0xE0, holds ASRCOUT0SRC0 with a default of 0, not 32, so the rule ends here.
            aA2BAddrRegValMap.Add(0xDF, Node);

            Node = new A2BRegNameValMap();
            Node.sRegName = "IIRACOEFVALL";
            // Addresses 0xB8 to 0xBF all default to 0xFF (255), the largest value an 8-bit
            // register can hold.
            Node.nCurrRegVal = 0xff;
            Node.nResetRegVal = 0xff;
            aA2BAddrRegValMap.Add(0xb8, Node);

            Node = new A2BRegNameValMap();
            Node.sRegName = "IIRACOEFVALH";
            Node.nCurrRegVal = 0xff;
            Node.nResetRegVal = 0xff;
            // IIRACOEFVALH at 0xB9 (185) has the same 0xFF default as its neighbour at 0xB8.
            aA2BAddrRegValMap.Add(0xb9, Node);

            Node = new A2BRegNameValMap();
            Node.sRegName = "REG_BA";
            Node.nCurrRegVal = 0xff;
            Node.nResetRegVal = 0xff;
            aA2BAddrRegValMap.Add(0xBA, Node);

            Node = new A2BRegNameValMap();
            Node.sRegName = "REG_BB";
            Node.nCurrRegVal = 0xff;
            Node.nResetRegVal = 0xff;
            aA2BAddrRegValMap.Add(0xBB, Node);

            Node = new A2BRegNameValMap();
            Node.sRegName = "REG_BC";
            Node.nCurrRegVal = 0xff;
            Node.nResetRegVal = 0xff;
            aA2BAddrRegValMap.Add(0xBC, Node);

            Node = new A2BRegNameValMap();
            Node.sRegName = "REG_BD";
            Node.nCurrRegVal = 0xff;
            Node.nResetRegVal = 0xff;
            aA2BAddrRegValMap.Add(0xBD, Node);

            Node = new A2BRegNameValMap();
            Node.sRegName = "REG_BE";
            Node.nCurrRegVal = 0xff;
            Node.nResetRegVal = 0xff;
            aA2BAddrRegValMap.Add(0xBE, Node);

            Node = new A2BRegNameValMap();
            Node.sRegName = "REG_BF";
            Node.nCurrRegVal = 0xff;
            Node.nResetRegVal = 0xff;
            // REG_BF at 0xBF (191) is the last entry with a 0xFF default. SWM0CTL at 0xC0, added
            // earlier, has 0 instead.
            aA2BAddrRegValMap.Add(0xBF, Node);

            Node = new A2BRegNameValMap();
            Node.sRegName = "IIRACOEF0";
            Node.nCurrRegVal = 0;
            Node.nResetRegVal = 0;
            // From here on the addresses go above 0xFF. 0x100 is 256 and the last one, 0x1E0, is
            // 480. That is why the key is uint, not byte: a byte key could not tell 0x100 apart
            // from 0x00.
            aA2BAddrRegValMap.Add(0x100, Node);

            Node = new A2BRegNameValMap();
            Node.sRegName = "ASRCOUT3SRC1";
            Node.nCurrRegVal = 0;
            Node.nResetRegVal = 0;
            // This name and ASRCOUT5SRC1 at 0x103 also appear at other addresses later in the
            // table (0xF1 and 0xF3). The map is keyed by address, so both entries stay, and any
            // lookup by name may find more than one address.
            aA2BAddrRegValMap.Add(0x101, Node);

            Node = new A2BRegNameValMap();
            Node.sRegName = "ASRCOUT4SRC1";
            Node.nCurrRegVal = 0;
            Node.nResetRegVal = 0;
            // ASRCOUT4SRC1 here at 0x102 has a second entry with the same name at 0xF1. Searching
            // the map's values by name would return both addresses, while lookups by key are not
            // affected.
            aA2BAddrRegValMap.Add(0x102, Node);

            Node = new A2BRegNameValMap();
            Node.sRegName = "ASRCOUT5SRC1";
            Node.nCurrRegVal = 0;
            Node.nResetRegVal = 0;
            aA2BAddrRegValMap.Add(0x103, Node);

            Node = new A2BRegNameValMap();
            Node.sRegName = "SWM0A4B3";
            Node.nCurrRegVal = 0;
            Node.nResetRegVal = 0;
            // SWM0A4B3 is at 0x108 (264). Addresses 0x104 to 0x107 get no entry, and the run from
            // 0x108 to 0x10B follows.
            aA2BAddrRegValMap.Add(0x108, Node);

            Node = new A2BRegNameValMap();
            Node.sRegName = "SWM0A4B4";
            Node.nCurrRegVal = 0;
            Node.nResetRegVal = 0;
            aA2BAddrRegValMap.Add(0x109, Node);

            Node = new A2BRegNameValMap();
            Node.sRegName = "SWM0A4B5";
            Node.nCurrRegVal = 0;
            Node.nResetRegVal = 0;
            aA2BAddrRegValMap.Add(0x10A, Node);

            Node = new A2BRegNameValMap();
            Node.sRegName = "SWM0A5B0";
            Node.nCurrRegVal = 0;
            Node.nResetRegVal = 0;
            // SWM0A5B0 at 0x10B ends this run. Addresses 0x10C to 0x10E are skipped, and SWM0A5B4
            // stands alone at 0x10F.
            aA2BAddrRegValMap.Add(0x10B, Node);

            Node = new A2BRegNameValMap();
            Node.sRegName = "SWM0A5B4";
            Node.nCurrRegVal = 0;
            Node.nResetRegVal = 0;
            aA2BAddrRegValMap.Add(0x10F, Node);

            Node = new A2BRegNameValMap();
            Node.sRegName = "SWM1A0B0";
            Node.nCurrRegVal = 0;
            Node.nResetRegVal = 0;
            // SWM1A0B0 at 0x120 is 288. Nothing is added from 0x110 to 0x11F, and from here the
            // block runs without gaps up to 0x137.
            aA2BAddrRegValMap.Add(0x120, Node);

            Node = new A2BRegNameValMap();
            Node.sRegName = "SWM1A0B1";
            // In the SWM1 block, some entries default to 0xFF and the rest to 0. Each default is
            // written out one by one rather than built from a pattern.
            Node.nCurrRegVal = 0xff;
            Node.nResetRegVal = 0xff;
            aA2BAddrRegValMap.Add(0x121, Node);

            Node = new A2BRegNameValMap();
            Node.sRegName = "SWM1A0B2";
            Node.nCurrRegVal = 0;
            Node.nResetRegVal = 0;
            aA2BAddrRegValMap.Add(0x122, Node);

            Node = new A2BRegNameValMap();
            Node.sRegName = "SWM1A0B3";
            Node.nCurrRegVal = 0;
            Node.nResetRegVal = 0;
            aA2BAddrRegValMap.Add(0x123, Node);

            Node = new A2BRegNameValMap();
            Node.sRegName = "SWM1A0B4";
            Node.nCurrRegVal = 0xff;
            Node.nResetRegVal = 0xff;
            aA2BAddrRegValMap.Add(0x124, Node);

            Node = new A2BRegNameValMap();
            Node.sRegName = "SWM1A0B5";
            Node.nCurrRegVal = 0;
            Node.nResetRegVal = 0;
            aA2BAddrRegValMap.Add(0x125, Node);

            Node = new A2BRegNameValMap();
            Node.sRegName = "SWM1A1B0";
            Node.nCurrRegVal = 0;
            Node.nResetRegVal = 0;
            aA2BAddrRegValMap.Add(0x126, Node);

            Node = new A2BRegNameValMap();
            Node.sRegName = "SWM1A1B1";
            Node.nCurrRegVal = 0xff;
            Node.nResetRegVal = 0xff;
            aA2BAddrRegValMap.Add(0x127, Node);

            Node = new A2BRegNameValMap();
            Node.sRegName = "SWM1A1B2";
            Node.nCurrRegVal = 0;
            Node.nResetRegVal = 0;
            aA2BAddrRegValMap.Add(0x128, Node);

            Node = new A2BRegNameValMap();
            Node.sRegName = "REG_129";
            Node.nCurrRegVal = 0;
            Node.nResetRegVal = 0;
            // REG_129 uses three hex digits because its address is above 0xFF, while REG_02 at 0x2
            // uses two. In both cases the name is REG_ followed by the address in upper-case hex.
            aA2BAddrRegValMap.Add(0x129, Node);

            Node = new A2BRegNameValMap();
            Node.sRegName = "REG_12A";
            // REG_12A and REG_12D follow the same every-third-entry 0xFF default as their SWM1
            // neighbours at 0x121, 0x124 and 0x127.
            Node.nCurrRegVal = 0xff;
            Node.nResetRegVal = 0xff;
            aA2BAddrRegValMap.Add(0x12A, Node);

            Node = new A2BRegNameValMap();
            Node.sRegName = "REG_12B";
            Node.nCurrRegVal = 0;
            Node.nResetRegVal = 0;
            aA2BAddrRegValMap.Add(0x12B, Node);

            Node = new A2BRegNameValMap();
            Node.sRegName = "REG_12C";
            Node.nCurrRegVal = 0;
            Node.nResetRegVal = 0;
            aA2BAddrRegValMap.Add(0x12C, Node);

            Node = new A2BRegNameValMap();
            Node.sRegName = "REG_12D";
            Node.nCurrRegVal = 0xff;
            Node.nResetRegVal = 0xff;
            aA2BAddrRegValMap.Add(0x12D, Node);

            Node = new A2BRegNameValMap();
            Node.sRegName = "REG_12E";
            Node.nCurrRegVal = 0;
            Node.nResetRegVal = 0;
            aA2BAddrRegValMap.Add(0x12E, Node);

            Node = new A2BRegNameValMap();
            Node.sRegName = "REG_12F";
            Node.nCurrRegVal = 0;
            Node.nResetRegVal = 0;
            aA2BAddrRegValMap.Add(0x12F, Node);

            Node = new A2BRegNameValMap();
            Node.sRegName = "SWM1A1B3";
            Node.nCurrRegVal = 0xff;
            Node.nResetRegVal = 0xff;
            // SWM1A1B3 at 0x130 (304) follows the every-third 0xFF default: 0x12D plus 3 is 0x130.
            aA2BAddrRegValMap.Add(0x130, Node);

            Node = new A2BRegNameValMap();
            Node.sRegName = "SWM1A1B4";
            Node.nCurrRegVal = 0;
            Node.nResetRegVal = 0;
            aA2BAddrRegValMap.Add(0x131, Node);

            Node = new A2BRegNameValMap();
            Node.sRegName = "SWM1A1B5";
            Node.nCurrRegVal = 0;
            Node.nResetRegVal = 0;
            aA2BAddrRegValMap.Add(0x132, Node);

            Node = new A2BRegNameValMap();
            Node.sRegName = "SWM1A2B0";
            Node.nCurrRegVal = 0xff;
            Node.nResetRegVal = 0xff;
            // 0x133 is 0x130 plus 3, so SWM1A2B0 also gets 0xFF, and 0x136 follows the same step.
            aA2BAddrRegValMap.Add(0x133, Node);

            Node = new A2BRegNameValMap();
            Node.sRegName = "SWM1A2B1";
            Node.nCurrRegVal = 0;
            Node.nResetRegVal = 0;
            aA2BAddrRegValMap.Add(0x134, Node);

            Node = new A2BRegNameValMap();
            Node.sRegName = "SWM1A2B2";
            Node.nCurrRegVal = 0;
            Node.nResetRegVal = 0;
            aA2BAddrRegValMap.Add(0x135, Node);

            Node = new A2BRegNameValMap();
            Node.sRegName = "SWM1A2B3";
            Node.nCurrRegVal = 0xff;
            Node.nResetRegVal = 0xff;
            aA2BAddrRegValMap.Add(0x136, Node);

            Node = new A2BRegNameValMap();
            Node.sRegName = "SWM1A2B4";
            Node.nCurrRegVal = 0;
            Node.nResetRegVal = 0;
            // SWM1A2B4 at 0x137 (311) ends the SWM1 run and goes back to a default of 0.
            aA2BAddrRegValMap.Add(0x137, Node);

            Node = new A2BRegNameValMap();
            Node.sRegName = "SWM1A3B3";
            Node.nCurrRegVal = 0;
            Node.nResetRegVal = 0;
            // SWM1A3B3 at 0x140 (320) starts a short run up to 0x143. Addresses 0x138 to 0x13F
            // have no entry, and every default in this run is 0.
            aA2BAddrRegValMap.Add(0x140, Node);

            Node = new A2BRegNameValMap();
            Node.sRegName = "SWM1A3B4";
            Node.nCurrRegVal = 0;
            Node.nResetRegVal = 0;
            aA2BAddrRegValMap.Add(0x141, Node);

            Node = new A2BRegNameValMap();
            Node.sRegName = "SWM1A3B5";
            Node.nCurrRegVal = 0;
            Node.nResetRegVal = 0;
            aA2BAddrRegValMap.Add(0x142, Node);

            Node = new A2BRegNameValMap();
            Node.sRegName = "SWM1A4B0";
            Node.nCurrRegVal = 0;
            Node.nResetRegVal = 0;
            aA2BAddrRegValMap.Add(0x143, Node);

            Node = new A2BRegNameValMap();
            Node.sRegName = "ASRCIN1SRC0";
            Node.nCurrRegVal = 0;
            Node.nResetRegVal = 0;
            // ASRCIN1SRC0 is at 0x148 (328). Addresses 0x144 to 0x147 are skipped, and the ASRCIN
            // entries then fill 0x148 to 0x14F.
            aA2BAddrRegValMap.Add(0x148, Node);

            Node = new A2BRegNameValMap();
            Node.sRegName = "ASRCIN2SRC0";
            Node.nCurrRegVal = 0;
            Node.nResetRegVal = 0;
            aA2BAddrRegValMap.Add(0x149, Node);

            Node = new A2BRegNameValMap();
            Node.sRegName = "ASRCIN3SRC0";
            Node.nCurrRegVal = 0;
            Node.nResetRegVal = 0;
            aA2BAddrRegValMap.Add(0x14A, Node);

            Node = new A2BRegNameValMap();
            Node.sRegName = "ASRCIN4SRC0";
            Node.nCurrRegVal = 0;
            Node.nResetRegVal = 0;
            aA2BAddrRegValMap.Add(0x14B, Node);

            Node = new A2BRegNameValMap();
            Node.sRegName = "ASRCIN5SRC0";
            Node.nCurrRegVal = 0;
            Node.nResetRegVal = 0;
            aA2BAddrRegValMap.Add(0x14C, Node);

            Node = new A2BRegNameValMap();
            Node.sRegName = "ASRCIN0SRC1";
            Node.nCurrRegVal = 0;
            Node.nResetRegVal = 0;
            aA2BAddrRegValMap.Add(0x14D, Node);

            Node = new A2BRegNameValMap();
            Node.sRegName = "ASRCIN1SRC1";
            Node.nCurrRegVal = 0;
            Node.nResetRegVal = 0;
            aA2BAddrRegValMap.Add(0x14E, Node);

            Node = new A2BRegNameValMap();
            Node.sRegName = "ASRCIN2SRC1";
            Node.nCurrRegVal = 0;
            Node.nResetRegVal = 0;
            // ASRCIN2SRC1 at 0x14F (335) is the last entry below 0x1E0. No address from 0x150 to
            // 0x1DF is added.
            aA2BAddrRegValMap.Add(0x14F, Node);

            Node = new A2BRegNameValMap();
            Node.sRegName = "MBOX0SZ";
            Node.nCurrRegVal = 0;
            Node.nResetRegVal = 0;
            // MBOX0SZ at 0x2A (42) sits between MBOX0RP at 0x29 and GPIODAT at 0x2B, both added
            // earlier in the table.
            aA2BAddrRegValMap.Add(0x2a, Node);

            Node = new A2BRegNameValMap();
            Node.sRegName = "GPIOOEN";
            // The GPIO entries are added out of address order: 0x2C, 0x2E, 0x2F, then 0x2D. Each
            // address still goes in exactly once.
            Node.nCurrRegVal = 0;
            Node.nResetRegVal = 0;
            aA2BAddrRegValMap.Add(0x2c, Node);

            Node = new A2BRegNameValMap();
            Node.sRegName = "GPIODEN";
            Node.nCurrRegVal = 0;
            Node.nResetRegVal = 0;
            aA2BAddrRegValMap.Add(0x2e, Node);

            Node = new A2BRegNameValMap();
            Node.sRegName = "GPIORE";
            Node.nCurrRegVal = 0;
            Node.nResetRegVal = 0;
            aA2BAddrRegValMap.Add(0x2f, Node);

            Node = new A2BRegNameValMap();
            Node.sRegName = "GPIOIEN";
            Node.nCurrRegVal = 0;
            Node.nResetRegVal = 0;
            aA2BAddrRegValMap.Add(0x2d, Node);

            Node = new A2BRegNameValMap();
            Node.sRegName = "GPIOFE";
            Node.nCurrRegVal = 0;
            Node.nResetRegVal = 0;
            // GPIOFE at 0x30 and REG_31 at 0x31 (48 and 49) end the run that starts at 0x29.
            // Addresses 0x32 to 0x39 get no entry.
            aA2BAddrRegValMap.Add(0x30, Node);

            Node = new A2BRegNameValMap();
            Node.sRegName = "REG_31";
            Node.nCurrRegVal = 0;
            Node.nResetRegVal = 0;
            aA2BAddrRegValMap.Add(0x31, Node);

            Node = new A2BRegNameValMap();
            Node.sRegName = "REG_3A";
            Node.nCurrRegVal = 0;
            Node.nResetRegVal = 0;
            // REG_3A and REG_3B (58 and 59) form a pair on their own. 0x3C and 0x3D are not added,
            // and the next entry up is REG_3E.
            aA2BAddrRegValMap.Add(0x3A, Node);

            Node = new A2BRegNameValMap();
            Node.sRegName = "REG_3B";
            Node.nCurrRegVal = 0;
            Node.nResetRegVal = 0;
            aA2BAddrRegValMap.Add(0x3B, Node);

            Node = new A2BRegNameValMap();
            Node.sRegName = "ASRCOUT0SRC0";
            Node.nCurrRegVal = 0;
            Node.nResetRegVal = 0;
            // ASRCOUT0SRC0 at 0xE0 (224) comes right after REG_DF at 0xDF. Addresses 0xE1 to 0xEF
            // get no entry.
            aA2BAddrRegValMap.Add(0xE0, Node);

            Node = new A2BRegNameValMap();
            Node.sRegName = "ASRCOUT2SRC1";
            Node.nCurrRegVal = 0;
            Node.nResetRegVal = 0;
            aA2BAddrRegValMap.Add(0xF0, Node);

            Node = new A2BRegNameValMap();
            Node.sRegName = "ASRCOUT4SRC1";
            Node.nCurrRegVal = 0;
            Node.nResetRegVal = 0;
            aA2BAddrRegValMap.Add(0xF1, Node);

            Node = new A2BRegNameValMap();
            Node.sRegName = "REG_F2";
            Node.nCurrRegVal = 0;
            Node.nResetRegVal = 0;
            // REG_F2 has no descriptive name, so it follows the REG_ plus address pattern; 0xF2 is
            // 242.
            aA2BAddrRegValMap.Add(0xF2, Node);

            Node = new A2BRegNameValMap();
            Node.sRegName = "ASRCOUT5SRC1";
            Node.nCurrRegVal = 0;
            Node.nResetRegVal = 0;
            aA2BAddrRegValMap.Add(0xF3, Node);

            Node = new A2BRegNameValMap();
            Node.sRegName = "REG_F4";
            Node.nCurrRegVal = 0;
            Node.nResetRegVal = 0;
            // REG_F4 at 0xF4 (244) closes the run from 0xF0 to 0xF4. Addresses 0xF5 to 0xFF are
            // not added, so the next key above this one is IIRACOEF0 at 0x100.
            aA2BAddrRegValMap.Add(0xF4, Node);

            Node = new A2BRegNameValMap();
            Node.sRegName = "REG_1E0";
            Node.nCurrRegVal = 0;
            Node.nResetRegVal = 0;
            // REG_1E0 at address 0x1E0 (480) is the highest key in the map.
            aA2BAddrRegValMap.Add(0x1E0, Node);
        }
    }
}
