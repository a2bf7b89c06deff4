/*
 * Routes a raw register write, given as a numeric address and a value, into the matching field of
 * one node's in-memory register groups under pNode.oProperties: the control, ID, status,
 * interrupt, PRBS, tuning, I2C/I2S, pin I/O, nGPIODRegister and nMailBoxRegister groups. For each
 * handled address, the incoming value is compared with the field's current content. An equal value
 * is stored as it is. A different value is stored with bits 12 to 15 forced on by OR-ing 0xF000. A
 * fixed set of addresses is written only when the caller passes UpdateRdOnly as true, and
 * addresses without a case are ignored with no error.
 */
namespace A2B.NodeProperties
{
    public static partial class GraphUtility
    {
        /// <summary>
        /// Returns nothing and reports nothing, so the caller cannot tell a handled address from an
        /// ignored one, or an applied write from one dropped by the UpdateRdOnly gate. RegValue is
        /// a uint and every store goes through a ushort cast, so only its low 16 bits are kept. For
        /// example, 0x10034 differing from the field becomes 0xF000 | 0x10034 = 0x1F034, which is
        /// stored as 0xF034. pNode is dereferenced only inside a case that actually runs, so a null
        /// node throws only for handled addresses whose gate is open.
        /// </summary>
        public static void AssignValueToRegister(ADI_A2B_NODE pNode, uint RegAddress, uint RegValue, bool UpdateRdOnly)
        {
            // Case labels are decimal literals matching the hex in each case comment (46 is 0x2E).
            // The cases are not in numeric order: 93 sits before 74, and 62 and 83 to 88 come
            // last. This changes nothing, because C# matches a switch by value. There is no
            // default, so 6 to 8, 37 to 40, 42, 44, 45, 47, 49 to 61, 73, 94, 95, 112 to 127, 139
            // to 143 and anything above 155 leave the node untouched. Each label appears once; a
            // duplicate label would not compile.
            switch (RegAddress)
            {
                // Address 0 is stored in the nI2CI2SRegister group, not in nIDRegister. Worked
                // example: a stored 0x0000 and a RegValue of 0 are equal, so 0x0000 is stored; a
                // RegValue of 0x0050 differs, so 0xF050 is stored.
                case 0:
                    // REG_A2B_CHIP at address 0x00 - 16 bit signed
                    if (pNode.oProperties.nI2CI2SRegister.nREG_A2B_CHIP == RegValue)
                        pNode.oProperties.nI2CI2SRegister.nREG_A2B_CHIP = (ushort)(RegValue);
                    else
                        pNode.oProperties.nI2CI2SRegister.nREG_A2B_CHIP = (ushort)(0xF000 | RegValue);
                    break;
                // The test compares against the field as it is currently stored. Suppose one
                // differing write has left 0xF005 here; writing 0x05 again still differs and keeps
                // 0xF005. Once bits 12 to 15 are set, no path through this method clears them.
                case 1:
                    // REG_A2B_NODEADR at address 0x01 - 16 bit signed
                    if (pNode.oProperties.nCTLRegister.nREG_A2B_NODEADR == RegValue)
                        pNode.oProperties.nCTLRegister.nREG_A2B_NODEADR = (ushort)(RegValue);
                    else
                        pNode.oProperties.nCTLRegister.nREG_A2B_NODEADR = (ushort)(0xF000 | RegValue);
                    break;
                // First of the cases gated by UpdateRdOnly. With the flag false, control reaches
                // the break without reading or writing nIDRegister, so the vendor field keeps
                // whatever it held.
                case 2:
                    // REG_A2B_VENDOR at address 0x02 - 16 bit signed  ** READ ONLY
                    if (UpdateRdOnly)
                    {
                        // With the flag true, the same compare-then-mark rule applies as for
                        // writable registers: a stored 0x0012 and a RegValue of 0x12 keep 0x0012.
                        if (pNode.oProperties.nIDRegister.nREG_A2B_VENDOR == RegValue)
                            pNode.oProperties.nIDRegister.nREG_A2B_VENDOR = (ushort)(RegValue);
                        else
                            pNode.oProperties.nIDRegister.nREG_A2B_VENDOR = (ushort)(0xF000 | RegValue);
                    }
                    break;
                // Same gate as address 2. The gated addresses in this switch are 2 to 5, 9, 20 to
                // 23, 33 to 36, 41, 79 and 106 to 111.
                case 3:
                    // REG_A2B_PRODUCT at address 0x03 - 16 bit signed  ** READ ONLY
                    if (UpdateRdOnly)
                    {
                        if (pNode.oProperties.nIDRegister.nREG_A2B_PRODUCT == RegValue)
                            pNode.oProperties.nIDRegister.nREG_A2B_PRODUCT = (ushort)(RegValue);
                        else
                            pNode.oProperties.nIDRegister.nREG_A2B_PRODUCT = (ushort)(0xF000 | RegValue);
                    }
                    break;
                // Updated only when UpdateRdOnly is true; a RegValue of 0x0021 against a stored
                // 0x0020 ends as 0xF021.
                case 4:
                    // REG_A2B_VERSION at address 0x04 - 16 bit signed  ** READ ONLY
                    if (UpdateRdOnly)
                    {
                        if (pNode.oProperties.nIDRegister.nREG_A2B_VERSION == RegValue)
                            pNode.oProperties.nIDRegister.nREG_A2B_VERSION = (ushort)(RegValue);
                        else
                            pNode.oProperties.nIDRegister.nREG_A2B_VERSION = (ushort)(0xF000 | RegValue);
                    }
                    break;
                // Last of the nIDRegister fields at the low addresses; the chip ID fields of the
                // same group sit at 106 to 111 and share this gate.
                case 5:
                    // REG_A2B_CAPABILITY at address 0x05 - 16 bit signed  ** READ ONLY
                    if (UpdateRdOnly)
                    {
                        if (pNode.oProperties.nIDRegister.nREG_A2B_CAPABILITY == RegValue)
                            pNode.oProperties.nIDRegister.nREG_A2B_CAPABILITY = (ushort)(RegValue);
                        else
                            pNode.oProperties.nIDRegister.nREG_A2B_CAPABILITY = (ushort)(0xF000 | RegValue);
                    }
                    break;
                // Unlike addresses 10 to 15, whose case comments also say SET_ON_MASTER_ONLY, this
                // write is wrapped in the UpdateRdOnly check, so a write to address 9 is dropped
                // when the flag is false.
                case 9:
                    // REG_A2B_SWCTL at address 0x09 - 16 bit signed   SET_ON_MASTER_ONLY
                    if (UpdateRdOnly)
                    {
                        if (pNode.oProperties.nCTLRegister.nREG_A2B_SWCTL == RegValue)
                            pNode.oProperties.nCTLRegister.nREG_A2B_SWCTL = (ushort)(RegValue);
                        else
                            pNode.oProperties.nCTLRegister.nREG_A2B_SWCTL = (ushort)(0xF000 | RegValue);
                    }
                    break;
                // Addresses 10 to 15 write nCTLRegister whatever UpdateRdOnly holds, and nothing
                // here checks which role pNode plays on the bus.
                case 10:
                    // REG_A2B_BCDNSLOTS at address 0x0A - 16 bit SET_ON_MASTER_ONLY
                    if (pNode.oProperties.nCTLRegister.nREG_A2B_BCDNSLOTS == RegValue)
                        pNode.oProperties.nCTLRegister.nREG_A2B_BCDNSLOTS = (ushort)(RegValue);
                    else
                        pNode.oProperties.nCTLRegister.nREG_A2B_BCDNSLOTS = (ushort)(0xF000 | RegValue);
                    break;
                // Example: a stored 0x0004 and a RegValue of 4 leave 0x0004, while a RegValue of 6
                // stores 0xF006.
                case 11:
                    // REG_A2B_LDNSLOTS at address 0x0B - 16 bit signed  SET_ON_MASTER_ONLY
                    if (pNode.oProperties.nCTLRegister.nREG_A2B_LDNSLOTS == RegValue)
                        pNode.oProperties.nCTLRegister.nREG_A2B_LDNSLOTS = (ushort)(RegValue);
                    else
                        pNode.oProperties.nCTLRegister.nREG_A2B_LDNSLOTS = (ushort)(0xF000 | RegValue);
                    break;
                // Because the mark is an OR, a RegValue that already has bits 12 to 15 set, such
                // as 0xF006 against a stored 0x0006, is stored as 0xF006 and looks the same as a
                // marked 6.
                case 12:
                    // REG_A2B_LUPSLOTS at address 0x0C - 16 bit  SET_ON_MASTER_ONLY
                    if (pNode.oProperties.nCTLRegister.nREG_A2B_LUPSLOTS == RegValue)
                        pNode.oProperties.nCTLRegister.nREG_A2B_LUPSLOTS = (ushort)(RegValue);
                    else
                        pNode.oProperties.nCTLRegister.nREG_A2B_LUPSLOTS = (ushort)(0xF000 | RegValue);
                    break;
                // This method only ever stores values up to 0xFFFF, so a RegValue above 0xFFFF
                // cannot match such a stored value and always takes the marking branch.
                case 13:
                    // REG_A2B_DNSLOTS at address 0x0D - 16 bit signed  SET_ON_MASTER_ONLY
                    if (pNode.oProperties.nCTLRegister.nREG_A2B_DNSLOTS == RegValue)
                        pNode.oProperties.nCTLRegister.nREG_A2B_DNSLOTS = (ushort)(RegValue);
                    else
                        pNode.oProperties.nCTLRegister.nREG_A2B_DNSLOTS = (ushort)(0xF000 | RegValue);
                    break;
                // A RegValue of 0 against a stored 0 keeps 0, while 0 against a stored 2 stores
                // 0xF000, so a zero write that changes the field is still recorded through the
                // mark.
                case 14:
                    // REG_A2B_UPSLOTS at address 0x0E - 16 bit signed  SET_ON_MASTER_ONLY
                    if (pNode.oProperties.nCTLRegister.nREG_A2B_UPSLOTS == RegValue)
                        pNode.oProperties.nCTLRegister.nREG_A2B_UPSLOTS = (ushort)(RegValue);
                    else
                        pNode.oProperties.nCTLRegister.nREG_A2B_UPSLOTS = (ushort)(0xF000 | RegValue);
                    break;
                // Last of the slot-related writes into nCTLRegister; for example, 0x40 differing
                // from the field stores 0xF040.
                case 15:
                    // REG_A2B_RESPCYCS at address 0x0F - 16 bit signed  SET_ON_MASTER_ONLY
                    if (pNode.oProperties.nCTLRegister.nREG_A2B_RESPCYCS == RegValue)
                        pNode.oProperties.nCTLRegister.nREG_A2B_RESPCYCS = (ushort)(RegValue);
                    else
                        pNode.oProperties.nCTLRegister.nREG_A2B_RESPCYCS = (ushort)(0xF000 | RegValue);
                    break;
                // Addresses 16 to 19 are plain writable cases with no flag check, so UpdateRdOnly
                // has no effect on them.
                case 16:
                    // REG_A2B_SLOTFMT at address 0x10 - 16 bit signed
                    if (pNode.oProperties.nCTLRegister.nREG_A2B_SLOTFMT == RegValue)
                        pNode.oProperties.nCTLRegister.nREG_A2B_SLOTFMT = (ushort)(RegValue);
                    else
                        pNode.oProperties.nCTLRegister.nREG_A2B_SLOTFMT = (ushort)(0xF000 | RegValue);
                    break;
                // Example: a stored 0x0003 and a RegValue of 0x03 are equal, so 0x0003 is stored
                // unchanged.
                case 17:
                    // REG_A2B_DATCTL at address 0x11 - 16 bit signed
                    if (pNode.oProperties.nCTLRegister.nREG_A2B_DATCTL == RegValue)
                        pNode.oProperties.nCTLRegister.nREG_A2B_DATCTL = (ushort)(RegValue);
                    else
                        pNode.oProperties.nCTLRegister.nREG_A2B_DATCTL = (ushort)(0xF000 | RegValue);
                    break;
                // A differing RegValue of 0x84 becomes 0xF084. Only the stored field changes;
                // nothing here acts on the register's bit meanings.
                case 18:
                    // REG_A2B_CONTROL at address 0x12 - 16 bit signed
                    if (pNode.oProperties.nCTLRegister.nREG_A2B_CONTROL == RegValue)
                        pNode.oProperties.nCTLRegister.nREG_A2B_CONTROL = (ushort)(RegValue);
                    else
                        pNode.oProperties.nCTLRegister.nREG_A2B_CONTROL = (ushort)(0xF000 | RegValue);
                    break;
                // Compared and stored like the others; 0x7F written over an earlier 0x7F keeps
                // 0x007F.
                case 19:
                    // REG_A2B_DISCVRY at address 0x13 - 16 bit signed
                    if (pNode.oProperties.nCTLRegister.nREG_A2B_DISCVRY == RegValue)
                        pNode.oProperties.nCTLRegister.nREG_A2B_DISCVRY = (ushort)(RegValue);
                    else
                        pNode.oProperties.nCTLRegister.nREG_A2B_DISCVRY = (ushort)(0xF000 | RegValue);
                    break;
                // Gated by UpdateRdOnly and stored in nSTATRegister, the group that also holds the
                // fields for addresses 41 and 43.
                case 20:
                    // REG_A2B_SWSTAT at address 0x14 - 16 bit signed  ** READ ONLY
                    if (UpdateRdOnly)
                    {
                        if (pNode.oProperties.nSTATRegister.nREG_A2B_SWSTAT == RegValue)
                            pNode.oProperties.nSTATRegister.nREG_A2B_SWSTAT = (ushort)(RegValue);
                        else
                            pNode.oProperties.nSTATRegister.nREG_A2B_SWSTAT = (ushort)(0xF000 | RegValue);
                    }
                    break;
                // Addresses 21 to 23 in nINTRegister are gated by UpdateRdOnly; the nINTRegister
                // fields at 24 to 31 are written whatever the flag holds.
                case 21:
                    // REG_A2B_INTSTAT at address 0x15 - 16 bit ** READ ONLY
                    if (UpdateRdOnly)
                    {
                        if (pNode.oProperties.nINTRegister.nREG_A2B_INTSTAT == RegValue)
                            pNode.oProperties.nINTRegister.nREG_A2B_INTSTAT = (ushort)(RegValue);
                        else
                            pNode.oProperties.nINTRegister.nREG_A2B_INTSTAT = (ushort)(0xF000 | RegValue);
                    }
                    break;
                // With the flag true, a RegValue of 0x10 against a stored 0x10 stores 0x0010;
                // against a stored 0 it stores 0xF010.
                case 22:
                    // REG_A2B_INTSRC at address 0x16 - 16 bit signed  ** READ ONLY
                    if (UpdateRdOnly)
                    {
                        if (pNode.oProperties.nINTRegister.nREG_A2B_INTSRC == RegValue)
                            pNode.oProperties.nINTRegister.nREG_A2B_INTSRC = (ushort)(RegValue);
                        else
                            pNode.oProperties.nINTRegister.nREG_A2B_INTSRC = (ushort)(0xF000 | RegValue);
                    }
                    break;
                // With UpdateRdOnly false, the INTTYPE field is neither read nor written by this
                // case.
                case 23:
                    // REG_A2B_INTTYPE at address 0x17 - 16 bit signed  ** READ ONLY
                    if (UpdateRdOnly)
                    {
                        if (pNode.oProperties.nINTRegister.nREG_A2B_INTTYPE == RegValue)
                            pNode.oProperties.nINTRegister.nREG_A2B_INTTYPE = (ushort)(RegValue);
                        else
                            pNode.oProperties.nINTRegister.nREG_A2B_INTTYPE = (ushort)(0xF000 | RegValue);
                    }
                    break;
                // The three pending fields at 24 to 26 are not gated, so a call with UpdateRdOnly
                // false still updates them.
                case 24:
                    // REG_A2B_INTPND0 at address 0x18 - 16 bit signed
                    if (pNode.oProperties.nINTRegister.nREG_A2B_INTPND0 == RegValue)
                        pNode.oProperties.nINTRegister.nREG_A2B_INTPND0 = (ushort)(RegValue);
                    else
                        pNode.oProperties.nINTRegister.nREG_A2B_INTPND0 = (ushort)(0xF000 | RegValue);
                    break;
                // Same rule as address 24: a RegValue of 0x01 over a stored 0x00 stores 0xF001.
                case 25:
                    // REG_A2B_INTPND1 at address 0x19 - 16 bit signed
                    if (pNode.oProperties.nINTRegister.nREG_A2B_INTPND1 == RegValue)
                        pNode.oProperties.nINTRegister.nREG_A2B_INTPND1 = (ushort)(RegValue);
                    else
                        pNode.oProperties.nINTRegister.nREG_A2B_INTPND1 = (ushort)(0xF000 | RegValue);
                    break;
                // Last pending field; a RegValue equal to the stored content rewrites it with the
                // same value.
                case 26:
                    // REG_A2B_INTPND2 at address 0x1A - 16 bit signed
                    if (pNode.oProperties.nINTRegister.nREG_A2B_INTPND2 == RegValue)
                        pNode.oProperties.nINTRegister.nREG_A2B_INTPND2 = (ushort)(RegValue);
                    else
                        pNode.oProperties.nINTRegister.nREG_A2B_INTPND2 = (ushort)(0xF000 | RegValue);
                    break;
                // The mask fields at 27 to 29 follow the same rule; 0x0F against a stored 0x0F
                // stays 0x000F.
                case 27:
                    // REG_A2B_INTMSK0 at address 0x1B - 16 bit signed
                    if (pNode.oProperties.nINTRegister.nREG_A2B_INTMSK0 == RegValue)
                        pNode.oProperties.nINTRegister.nREG_A2B_INTMSK0 = (ushort)(RegValue);
                    else
                        pNode.oProperties.nINTRegister.nREG_A2B_INTMSK0 = (ushort)(0xF000 | RegValue);
                    break;
                // Not gated; a RegValue of 0xFF over a stored 0x0F stores 0xF0FF.
                case 28:
                    // REG_A2B_INTMSK1 at address 0x1C - 16 bit signed
                    if (pNode.oProperties.nINTRegister.nREG_A2B_INTMSK1 == RegValue)
                        pNode.oProperties.nINTRegister.nREG_A2B_INTMSK1 = (ushort)(RegValue);
                    else
                        pNode.oProperties.nINTRegister.nREG_A2B_INTMSK1 = (ushort)(0xF000 | RegValue);
                    break;
                // Last mask field of this run; its store targets nINTRegister.nREG_A2B_INTMSK2
                // only.
                case 29:
                    // REG_A2B_INTMSK2 at address 0x1D - 16 bit signed
                    if (pNode.oProperties.nINTRegister.nREG_A2B_INTMSK2 == RegValue)
                        pNode.oProperties.nINTRegister.nREG_A2B_INTMSK2 = (ushort)(RegValue);
                    else
                        pNode.oProperties.nINTRegister.nREG_A2B_INTMSK2 = (ushort)(0xF000 | RegValue);
                    break;
                // nREG_A2B_BECCTL is kept in nINTRegister, together with the count field written
                // at address 31.
                case 30:
                    // REG_A2B_BECCTL at address 0x1E - 16 bit signed
                    if (pNode.oProperties.nINTRegister.nREG_A2B_BECCTL == RegValue)
                        pNode.oProperties.nINTRegister.nREG_A2B_BECCTL = (ushort)(RegValue);
                    else
                        pNode.oProperties.nINTRegister.nREG_A2B_BECCTL = (ushort)(0xF000 | RegValue);
                    break;
                // Written without the read-only gate; a RegValue of 0 over a stored 5 becomes
                // 0xF000.
                case 31:
                    // REG_A2B_BECNT at address 0x1F - 16 bit signed
                    if (pNode.oProperties.nINTRegister.nREG_A2B_BECNT == RegValue)
                        pNode.oProperties.nINTRegister.nREG_A2B_BECNT = (ushort)(RegValue);
                    else
                        pNode.oProperties.nINTRegister.nREG_A2B_BECNT = (ushort)(0xF000 | RegValue);
                    break;
                // TESTMODE is the only nPRBSRegister field here that is not gated; ERRCNT0 to
                // ERRCNT3 at 33 to 36 depend on UpdateRdOnly.
                case 32:
                    // REG_A2B_TESTMODE at address 0x20 - 16 bit signed
                    if (pNode.oProperties.nPRBSRegister.nREG_A2B_TESTMODE == RegValue)
                        pNode.oProperties.nPRBSRegister.nREG_A2B_TESTMODE = (ushort)(RegValue);
                    else
                        pNode.oProperties.nPRBSRegister.nREG_A2B_TESTMODE = (ushort)(0xF000 | RegValue);
                    break;
                // With the flag true, a RegValue of 0x22 over a stored 0x21 stores 0xF022; with
                // the flag false the count field is left as it was.
                case 33:
                    // REG_A2B_ERRCNT0 at address 0x21 - 16 bit signed  ** READ ONLY
                    if (UpdateRdOnly)
                    {
                        if (pNode.oProperties.nPRBSRegister.nREG_A2B_ERRCNT0 == RegValue)
                            pNode.oProperties.nPRBSRegister.nREG_A2B_ERRCNT0 = (ushort)(RegValue);
                        else
                            pNode.oProperties.nPRBSRegister.nREG_A2B_ERRCNT0 = (ushort)(0xF000 | RegValue);
                    }
                    break;
                // Same gate and rule as address 33, applied to nREG_A2B_ERRCNT1.
                case 34:
                    // REG_A2B_ERRCNT1 at address 0x22 - 16 bit signed  ** READ ONLY
                    if (UpdateRdOnly)
                    {
                        if (pNode.oProperties.nPRBSRegister.nREG_A2B_ERRCNT1 == RegValue)
                            pNode.oProperties.nPRBSRegister.nREG_A2B_ERRCNT1 = (ushort)(RegValue);
                        else
                            pNode.oProperties.nPRBSRegister.nREG_A2B_ERRCNT1 = (ushort)(0xF000 | RegValue);
                    }
                    break;
                // Same gate and rule as address 33, applied to nREG_A2B_ERRCNT2.
                case 35:
                    // REG_A2B_ERRCNT2 at address 0x23 - 16 bit signed  ** READ ONLY
                    if (UpdateRdOnly)
                    {
                        if (pNode.oProperties.nPRBSRegister.nREG_A2B_ERRCNT2 == RegValue)
                            pNode.oProperties.nPRBSRegister.nREG_A2B_ERRCNT2 = (ushort)(RegValue);
                        else
                            pNode.oProperties.nPRBSRegister.nREG_A2B_ERRCNT2 = (ushort)(0xF000 | RegValue);
                    }
                    break;
                // Last error count field; addresses 37 to 40 after it have no case and are
                // ignored.
                case 36:
                    // REG_A2B_ERRCNT3 at address 0x24 - 16 bit signed  ** READ ONLY
                    if (UpdateRdOnly)
                    {
                        if (pNode.oProperties.nPRBSRegister.nREG_A2B_ERRCNT3 == RegValue)
                            pNode.oProperties.nPRBSRegister.nREG_A2B_ERRCNT3 = (ushort)(RegValue);
                        else
                            pNode.oProperties.nPRBSRegister.nREG_A2B_ERRCNT3 = (ushort)(0xF000 | RegValue);
                    }
                    break;
                // Address 41 writes nSTATRegister.nREG_A2B_NODE only when UpdateRdOnly is true;
                // address 42 has no case.
                case 41:
                    // REG_A2B_NODE at address 0x29 - 16 bit signed  ** READ ONLY
                    if (UpdateRdOnly)
                    {
                        if (pNode.oProperties.nSTATRegister.nREG_A2B_NODE == RegValue)
                            pNode.oProperties.nSTATRegister.nREG_A2B_NODE = (ushort)(RegValue);
                        else
                            pNode.oProperties.nSTATRegister.nREG_A2B_NODE = (ushort)(0xF000 | RegValue);
                    }
                    break;
                // DISCSTAT shares the nSTATRegister group with the fields for addresses 20 and 41,
                // but unlike them it is written regardless of the flag.
                case 43:
                    // REG_A2B_DISCSTAT at address 0x2B - 16 bit signed
                    if (pNode.oProperties.nSTATRegister.nREG_A2B_DISCSTAT == RegValue)
                        pNode.oProperties.nSTATRegister.nREG_A2B_DISCSTAT = (ushort)(RegValue);
                    else
                        pNode.oProperties.nSTATRegister.nREG_A2B_DISCSTAT = (ushort)(0xF000 | RegValue);
                    break;
                // Addresses 46 and 48 write the nTUNINGRegister fields nREG_A2B_TXACTL and
                // nREG_A2B_TXBCTL; address 47 between them has no case and is ignored.
                case 46: // 0x2E
                    // REG_AD2425W0_TXACTL at address 0x2E - 16 bit signed
                    if (pNode.oProperties.nTUNINGRegister.nREG_A2B_TXACTL == RegValue)
                        pNode.oProperties.nTUNINGRegister.nREG_A2B_TXACTL = (ushort)(RegValue);
                    else
                        pNode.oProperties.nTUNINGRegister.nREG_A2B_TXACTL = (ushort)(0xF000 | RegValue);
                    break;
                // Not gated; 0x05 against a stored 0x05 keeps 0x0005, and addresses 49 to 61 after
                // it have no case.
                case 48: // 0x30
                    // REG_AD2425W0_TXBCTL at address 0x30 - 16 bit signed
                    if (pNode.oProperties.nTUNINGRegister.nREG_A2B_TXBCTL == RegValue)
                        pNode.oProperties.nTUNINGRegister.nREG_A2B_TXBCTL = (ushort)(RegValue);
                    else
                        pNode.oProperties.nTUNINGRegister.nREG_A2B_TXBCTL = (ushort)(0xF000 | RegValue);
                    break;
                // Address 63 goes to nI2CI2SRegister, the same group that holds the field for
                // address 0.
                case 63: // 0x3F
                    // REG_A2B_I2CCFG at address 0x3F - 16 bit signed
                    if (pNode.oProperties.nI2CI2SRegister.nREG_A2B_I2CCFG == RegValue)
                        pNode.oProperties.nI2CI2SRegister.nREG_A2B_I2CCFG = (ushort)(RegValue);
                    else
                        pNode.oProperties.nI2CI2SRegister.nREG_A2B_I2CCFG = (ushort)(0xF000 | RegValue);
                    break;
                // Addresses 64 to 72 all write nI2CI2SRegister fields and none of them checks
                // UpdateRdOnly.
                case 64:
                    // REG_A2B_PLLCTL at address 0x40 - 16 bit signed
                    if (pNode.oProperties.nI2CI2SRegister.nREG_A2B_PLLCTL == RegValue)
                        pNode.oProperties.nI2CI2SRegister.nREG_A2B_PLLCTL = (ushort)(RegValue);
                    else
                        pNode.oProperties.nI2CI2SRegister.nREG_A2B_PLLCTL = (ushort)(0xF000 | RegValue);
                    break;
                // Example: a stored 0x0001 and a RegValue of 0x02 differ, so 0xF002 is stored.
                case 65:
                    // REG_A2B_I2SGCFG at address 0x41 - 16 bit signed
                    if (pNode.oProperties.nI2CI2SRegister.nREG_A2B_I2SGCFG == RegValue)
                        pNode.oProperties.nI2CI2SRegister.nREG_A2B_I2SGCFG = (ushort)(RegValue);
                    else
                        pNode.oProperties.nI2CI2SRegister.nREG_A2B_I2SGCFG = (ushort)(0xF000 | RegValue);
                    break;
                // Same compare-then-mark rule; an equal write leaves the stored value as it was.
                case 66:
                    // REG_A2B_I2SCFG at address 0x42 - 16 bit signed
                    if (pNode.oProperties.nI2CI2SRegister.nREG_A2B_I2SCFG == RegValue)
                        pNode.oProperties.nI2CI2SRegister.nREG_A2B_I2SCFG = (ushort)(RegValue);
                    else
                        pNode.oProperties.nI2CI2SRegister.nREG_A2B_I2SCFG = (ushort)(0xF000 | RegValue);
                    break;
                // A RegValue of 0 over a stored 0 keeps 0x0000; over a stored 1 it stores 0xF000.
                case 67:
                    // REG_A2B_I2SRATE at address 0x43 - 16 bit signed
                    if (pNode.oProperties.nI2CI2SRegister.nREG_A2B_I2SRATE == RegValue)
                        pNode.oProperties.nI2CI2SRegister.nREG_A2B_I2SRATE = (ushort)(RegValue);
                    else
                        pNode.oProperties.nI2CI2SRegister.nREG_A2B_I2SRATE = (ushort)(0xF000 | RegValue);
                    break;
                // Offset field in nI2CI2SRegister; only the low 16 bits of RegValue reach it.
                case 68:
                    // REG_A2B_I2STXOFFSET at address 0x44 - 16 bit signed
                    if (pNode.oProperties.nI2CI2SRegister.nREG_A2B_I2STXOFFSET == RegValue)
                        pNode.oProperties.nI2CI2SRegister.nREG_A2B_I2STXOFFSET = (ushort)(RegValue);
                    else
                        pNode.oProperties.nI2CI2SRegister.nREG_A2B_I2STXOFFSET = (ushort)(0xF000 | RegValue);
                    break;
                // Paired with address 68, with the same rule; 0x03 over a stored 0x00 stores
                // 0xF003.
                case 69:
                    // REG_A2B_I2SRXOFFSET at address 0x45 - 16 bit signed
                    if (pNode.oProperties.nI2CI2SRegister.nREG_A2B_I2SRXOFFSET == RegValue)
                        pNode.oProperties.nI2CI2SRegister.nREG_A2B_I2SRXOFFSET = (ushort)(RegValue);
                    else
                        pNode.oProperties.nI2CI2SRegister.nREG_A2B_I2SRXOFFSET = (ushort)(0xF000 | RegValue);
                    break;
                // Stored in nI2CI2SRegister like the offsets above it, not in nCTLRegister.
                case 70:
                    // REG_A2B_SYNCOFFSET at address 0x46 - 16 bit signed
                    if (pNode.oProperties.nI2CI2SRegister.nREG_A2B_SYNCOFFSET == RegValue)
                        pNode.oProperties.nI2CI2SRegister.nREG_A2B_SYNCOFFSET = (ushort)(RegValue);
                    else
                        pNode.oProperties.nI2CI2SRegister.nREG_A2B_SYNCOFFSET = (ushort)(0xF000 | RegValue);
                    break;
                // Address 71 holds one PDM control field; the second one is at address 93, handled
                // further down.
                case 71:
                    // REG_A2B_PDMCTL at address 0x47 - 16 bit signed
                    if (pNode.oProperties.nI2CI2SRegister.nREG_A2B_PDMCTL == RegValue)
                        pNode.oProperties.nI2CI2SRegister.nREG_A2B_PDMCTL = (ushort)(RegValue);
                    else
                        pNode.oProperties.nI2CI2SRegister.nREG_A2B_PDMCTL = (ushort)(0xF000 | RegValue);
                    break;
                // Address 72 ends the contiguous nI2CI2SRegister run; address 73 has no case and
                // is ignored.
                case 72:
                    // REG_A2B_ERRMGMT at address 0x48 - 16 bit signed
                    if (pNode.oProperties.nI2CI2SRegister.nREG_A2B_ERRMGMT == RegValue)
                        pNode.oProperties.nI2CI2SRegister.nREG_A2B_ERRMGMT = (ushort)(RegValue);
                    else
                        pNode.oProperties.nI2CI2SRegister.nREG_A2B_ERRMGMT = (ushort)(0xF000 | RegValue);
                    break;
                // Case 93 sits before 74 but is matched by value, so its place in the switch
                // changes nothing; it writes nI2CI2SRegister.nREG_A2B_PDMCTL2.
                case 93:
                    // REG_A2B_PDMCTL2 at address 0x5D - 16 bit signed
                    if (pNode.oProperties.nI2CI2SRegister.nREG_A2B_PDMCTL2 == RegValue)
                        pNode.oProperties.nI2CI2SRegister.nREG_A2B_PDMCTL2 = (ushort)(RegValue);
                    else
                        pNode.oProperties.nI2CI2SRegister.nREG_A2B_PDMCTL2 = (ushort)(0xF000 | RegValue);
                    break;
                // The pin I/O group nPINIORegister takes addresses 74 to 82; of those, only 79 is
                // gated by UpdateRdOnly.
                case 74:
                    // REG_A2B_GPIODAT at address 0x4A - 16 bit unsigned
                    if (pNode.oProperties.nPINIORegister.nREG_A2B_GPIODAT == RegValue)
                        pNode.oProperties.nPINIORegister.nREG_A2B_GPIODAT = (ushort)(RegValue);
                    else
                        pNode.oProperties.nPINIORegister.nREG_A2B_GPIODAT = (ushort)(0xF000 | RegValue);
                    break;
                // Example: a stored 0x01 and a RegValue of 0x03 differ, so 0xF003 is stored.
                case 75:
                    // REG_A2B_GPIODATSET at address 0x4B - 16 bit unsigned
                    if (pNode.oProperties.nPINIORegister.nREG_A2B_GPIODATSET == RegValue)
                        pNode.oProperties.nPINIORegister.nREG_A2B_GPIODATSET = (ushort)(RegValue);
                    else
                        pNode.oProperties.nPINIORegister.nREG_A2B_GPIODATSET = (ushort)(0xF000 | RegValue);
                    break;
                // Not gated; writing the same value twice keeps it unmarked, provided it was
                // unmarked before.
                case 76:
                    // REG_A2B_GPIODATCLR at address 0x4C - 16 bit signed
                    if (pNode.oProperties.nPINIORegister.nREG_A2B_GPIODATCLR == RegValue)
                        pNode.oProperties.nPINIORegister.nREG_A2B_GPIODATCLR = (ushort)(RegValue);
                    else
                        pNode.oProperties.nPINIORegister.nREG_A2B_GPIODATCLR = (ushort)(0xF000 | RegValue);
                    break;
                // 0x80 over a stored 0x00 stores 0xF080; 0x80 over a stored 0x80 keeps 0x0080.
                case 77:
                    // REG_A2B_GPIOOEN at address 0x4D - 16 bit signed
                    if (pNode.oProperties.nPINIORegister.nREG_A2B_GPIOOEN == RegValue)
                        pNode.oProperties.nPINIORegister.nREG_A2B_GPIOOEN = (ushort)(RegValue);
                    else
                        pNode.oProperties.nPINIORegister.nREG_A2B_GPIOOEN = (ushort)(0xF000 | RegValue);
                    break;
                // Same rule, stored in nPINIORegister.nREG_A2B_GPIOIEN.
                case 78:
                    // REG_A2B_GPIOIEN at address 0x4E - 16 bit signed
                    if (pNode.oProperties.nPINIORegister.nREG_A2B_GPIOIEN == RegValue)
                        pNode.oProperties.nPINIORegister.nREG_A2B_GPIOIEN = (ushort)(RegValue);
                    else
                        pNode.oProperties.nPINIORegister.nREG_A2B_GPIOIEN = (ushort)(0xF000 | RegValue);
                    break;
                // GPIOIN is the only field in this group that depends on UpdateRdOnly; with the
                // flag false it keeps its prior content.
                case 79:
                    // REG_A2B_GPIOIN at address 0x4F - 16 bit signed   ** READ ONLY
                    if (UpdateRdOnly)
                    {
                        if (pNode.oProperties.nPINIORegister.nREG_A2B_GPIOIN == RegValue)
                            pNode.oProperties.nPINIORegister.nREG_A2B_GPIOIN = (ushort)(RegValue);
                        else
                            pNode.oProperties.nPINIORegister.nREG_A2B_GPIOIN = (ushort)(0xF000 | RegValue);
                    }
                    break;
                // Writable pin field; a RegValue of 0x02 over a stored 0x02 keeps 0x0002.
                case 80:
                    // REG_A2B_PINTEN at address 0x50 - 16 bit signed
                    if (pNode.oProperties.nPINIORegister.nREG_A2B_PINTEN == RegValue)
                        pNode.oProperties.nPINIORegister.nREG_A2B_PINTEN = (ushort)(RegValue);
                    else
                        pNode.oProperties.nPINIORegister.nREG_A2B_PINTEN = (ushort)(0xF000 | RegValue);
                    break;
                // Same rule as address 80, applied to nREG_A2B_PINTINV.
                case 81:
                    // REG_A2B_PINTINV at address 0x51 - 16 bit signed
                    if (pNode.oProperties.nPINIORegister.nREG_A2B_PINTINV == RegValue)
                        pNode.oProperties.nPINIORegister.nREG_A2B_PINTINV = (ushort)(RegValue);
                    else
                        pNode.oProperties.nPINIORegister.nREG_A2B_PINTINV = (ushort)(0xF000 | RegValue);
                    break;
                // Last field in the 74 to 82 run; the next handled address is 83, further down the
                // switch.
                case 82:
                    // REG_A2B_PINCFG at address 0x52 - 16 bit signed
                    if (pNode.oProperties.nPINIORegister.nREG_A2B_PINCFG == RegValue)
                        pNode.oProperties.nPINIORegister.nREG_A2B_PINCFG = (ushort)(RegValue);
                    else
                        pNode.oProperties.nPINIORegister.nREG_A2B_PINCFG = (ushort)(0xF000 | RegValue);
                    break;
                // The clock fields at 89 and 90 go to nPINIORegister, while 91 goes to
                // nCTLRegister and 92 to nI2CI2SRegister, so the target group is chosen per
                // address rather than by range.
                case 89:
                    // REG_AD242X0_CLK1CFG at address 0x59 - 16 bit signed
                    if (pNode.oProperties.nPINIORegister.nREG_AD242X0_CLK1CFG == RegValue)
                        pNode.oProperties.nPINIORegister.nREG_AD242X0_CLK1CFG = (ushort)(RegValue);
                    else
                        pNode.oProperties.nPINIORegister.nREG_AD242X0_CLK1CFG = (ushort)(0xF000 | RegValue);
                    break;
                // Same rule as address 89; 0x01 over a stored 0x00 stores 0xF001.
                case 90:
                    // REG_AD242X0_CLK2CFG at address 0x5A - 16 bit signed
                    if (pNode.oProperties.nPINIORegister.nREG_AD242X0_CLK2CFG == RegValue)
                        pNode.oProperties.nPINIORegister.nREG_AD242X0_CLK2CFG = (ushort)(RegValue);
                    else
                        pNode.oProperties.nPINIORegister.nREG_AD242X0_CLK2CFG = (ushort)(0xF000 | RegValue);
                    break;
                // Address 91 writes nCTLRegister.nREG_AD242X0_BMMCFG, not a pin I/O field.
                case 91:
                    // REG_AD242X0_BMMCFG at address 0x5B - 16 bit signed
                    if (pNode.oProperties.nCTLRegister.nREG_AD242X0_BMMCFG == RegValue)
                        pNode.oProperties.nCTLRegister.nREG_AD242X0_BMMCFG = (ushort)(RegValue);
                    else
                        pNode.oProperties.nCTLRegister.nREG_AD242X0_BMMCFG = (ushort)(0xF000 | RegValue);
                    break;
                // Address 92 writes nI2CI2SRegister.nREG_AD242X0_SUSCFG; address 93 is handled
                // earlier in the switch, and 94 and 95 are ignored.
                case 92:
                    // REG_AD242X0_SUSCFG at address 0x5C - 16 bit signed
                    if (pNode.oProperties.nI2CI2SRegister.nREG_AD242X0_SUSCFG == RegValue)
                        pNode.oProperties.nI2CI2SRegister.nREG_AD242X0_SUSCFG = (ushort)(RegValue);
                    else
                        pNode.oProperties.nI2CI2SRegister.nREG_AD242X0_SUSCFG = (ushort)(0xF000 | RegValue);
                    break;
                // Addresses 96 to 105 all write nCTLRegister fields and none is gated by
                // UpdateRdOnly.
                case 96:
                    // REG_AD242X0_UPMASK0 at address 0x60 - 16 bit signed
                    if (pNode.oProperties.nCTLRegister.nREG_AD242X0_UPMASK0 == RegValue)
                        pNode.oProperties.nCTLRegister.nREG_AD242X0_UPMASK0 = (ushort)(RegValue);
                    else
                        pNode.oProperties.nCTLRegister.nREG_AD242X0_UPMASK0 = (ushort)(0xF000 | RegValue);
                    break;
                // Example: a stored 0xFF and a RegValue of 0x0F differ, so 0xF00F is stored.
                case 97:
                    // REG_AD242X0_UPMASK1 at address 0x61 - 16 bit signed
                    if (pNode.oProperties.nCTLRegister.nREG_AD242X0_UPMASK1 == RegValue)
                        pNode.oProperties.nCTLRegister.nREG_AD242X0_UPMASK1 = (ushort)(RegValue);
                    else
                        pNode.oProperties.nCTLRegister.nREG_AD242X0_UPMASK1 = (ushort)(0xF000 | RegValue);
                    break;
                // Same compare-then-mark rule, stored in nCTLRegister.nREG_AD242X0_UPMASK2.
                case 98:
                    // REG_AD242X0_UPMASK2 at address 0x62 - 16 bit signed
                    if (pNode.oProperties.nCTLRegister.nREG_AD242X0_UPMASK2 == RegValue)
                        pNode.oProperties.nCTLRegister.nREG_AD242X0_UPMASK2 = (ushort)(RegValue);
                    else
                        pNode.oProperties.nCTLRegister.nREG_AD242X0_UPMASK2 = (ushort)(0xF000 | RegValue);
                    break;
                // Last of the four up-mask fields; an equal write keeps the value unmarked.
                case 99:
                    // REG_AD242X0_UPMASK3 at address 0x63 - 16 bit signed
                    if (pNode.oProperties.nCTLRegister.nREG_AD242X0_UPMASK3 == RegValue)
                        pNode.oProperties.nCTLRegister.nREG_AD242X0_UPMASK3 = (ushort)(RegValue);
                    else
                        pNode.oProperties.nCTLRegister.nREG_AD242X0_UPMASK3 = (ushort)(0xF000 | RegValue);
                    break;
                // A RegValue of 0 over a stored 2 stores 0xF000.
                case 100:
                    // REG_AD242X0_UPOFFSET at address 0x64 - 16 bit signed
                    if (pNode.oProperties.nCTLRegister.nREG_AD242X0_UPOFFSET == RegValue)
                        pNode.oProperties.nCTLRegister.nREG_AD242X0_UPOFFSET = (ushort)(RegValue);
                    else
                        pNode.oProperties.nCTLRegister.nREG_AD242X0_UPOFFSET = (ushort)(0xF000 | RegValue);
                    break;
                // The down-mask fields at 101 to 104 mirror the up-mask fields at 96 to 99.
                case 101:
                    // REG_AD242X0_DNMASK0 at address 0x65 - 16 bit signed
                    if (pNode.oProperties.nCTLRegister.nREG_AD242X0_DNMASK0 == RegValue)
                        pNode.oProperties.nCTLRegister.nREG_AD242X0_DNMASK0 = (ushort)(RegValue);
                    else
                        pNode.oProperties.nCTLRegister.nREG_AD242X0_DNMASK0 = (ushort)(0xF000 | RegValue);
                    break;
                // Same rule; 0x01 over a stored 0x01 keeps 0x0001.
                case 102:
                    // REG_AD242X0_DNMASK1 at address 0x66 - 16 bit signed
                    if (pNode.oProperties.nCTLRegister.nREG_AD242X0_DNMASK1 == RegValue)
                        pNode.oProperties.nCTLRegister.nREG_AD242X0_DNMASK1 = (ushort)(RegValue);
                    else
                        pNode.oProperties.nCTLRegister.nREG_AD242X0_DNMASK1 = (ushort)(0xF000 | RegValue);
                    break;
                // Not gated, so a call with UpdateRdOnly false still changes this field.
                case 103:
                    // REG_AD242X0_DNMASK2 at address 0x67 - 16 bit signed
                    if (pNode.oProperties.nCTLRegister.nREG_AD242X0_DNMASK2 == RegValue)
                        pNode.oProperties.nCTLRegister.nREG_AD242X0_DNMASK2 = (ushort)(RegValue);
                    else
                        pNode.oProperties.nCTLRegister.nREG_AD242X0_DNMASK2 = (ushort)(0xF000 | RegValue);
                    break;
                // Last down-mask field; a differing 0x0C is stored as 0xF00C.
                case 104:
                    // REG_AD242X0_DNMASK3 at address 0x68 - 16 bit signed
                    if (pNode.oProperties.nCTLRegister.nREG_AD242X0_DNMASK3 == RegValue)
                        pNode.oProperties.nCTLRegister.nREG_AD242X0_DNMASK3 = (ushort)(RegValue);
                    else
                        pNode.oProperties.nCTLRegister.nREG_AD242X0_DNMASK3 = (ushort)(0xF000 | RegValue);
                    break;
                // Ends the nCTLRegister run at 105; the next addresses are gated chip ID fields.
                case 105:
                    // REG_AD242X0_DNOFFSET at address 0x69 - 16 bit signed
                    if (pNode.oProperties.nCTLRegister.nREG_AD242X0_DNOFFSET == RegValue)
                        pNode.oProperties.nCTLRegister.nREG_AD242X0_DNOFFSET = (ushort)(RegValue);
                    else
                        pNode.oProperties.nCTLRegister.nREG_AD242X0_DNOFFSET = (ushort)(0xF000 | RegValue);
                    break;
                // The chip ID fields at 106 to 111 are gated by UpdateRdOnly; with the flag true,
                // a RegValue of 0 against a stored 0 keeps 0x0000.
                case 106:
                    // REG_A2B_CHIPID0 at address 0x6A - 16 bit signed   ** READ ONLY
                    if (UpdateRdOnly)
                    {
                        if (pNode.oProperties.nIDRegister.nREG_A2B_CHIPID0 == RegValue)
                            pNode.oProperties.nIDRegister.nREG_A2B_CHIPID0 = (ushort)(RegValue);
                        else
                            pNode.oProperties.nIDRegister.nREG_A2B_CHIPID0 = (ushort)(0xF000 | RegValue);
                    }
                    break;
                // Same gate as address 106; with the flag false nIDRegister is not touched.
                case 107:
                    // REG_A2B_CHIPID1 at address 0x6B - 16 bit signed   ** READ ONLY
                    if (UpdateRdOnly)
                    {
                        if (pNode.oProperties.nIDRegister.nREG_A2B_CHIPID1 == RegValue)
                            pNode.oProperties.nIDRegister.nREG_A2B_CHIPID1 = (ushort)(RegValue);
                        else
                            pNode.oProperties.nIDRegister.nREG_A2B_CHIPID1 = (ushort)(0xF000 | RegValue);
                    }
                    break;
                // Flag true and a RegValue of 0x11 over a stored 0x10 stores 0xF011.
                case 108:
                    // REG_A2B_CHIPID2 at address 0x6C - 16 bit signed    ** READ ONLY
                    if (UpdateRdOnly)
                    {
                        if (pNode.oProperties.nIDRegister.nREG_A2B_CHIPID2 == RegValue)
                            pNode.oProperties.nIDRegister.nREG_A2B_CHIPID2 = (ushort)(RegValue);
                        else
                            pNode.oProperties.nIDRegister.nREG_A2B_CHIPID2 = (ushort)(0xF000 | RegValue);
                    }
                    break;
                // Same gate and rule as the other chip ID fields.
                case 109:
                    // REG_A2B_CHIPID3 at address 0x6D - 16 bit signed   ** READ ONLY
                    if (UpdateRdOnly)
                    {
                        if (pNode.oProperties.nIDRegister.nREG_A2B_CHIPID3 == RegValue)
                            pNode.oProperties.nIDRegister.nREG_A2B_CHIPID3 = (ushort)(RegValue);
                        else
                            pNode.oProperties.nIDRegister.nREG_A2B_CHIPID3 = (ushort)(0xF000 | RegValue);
                    }
                    break;
                // Same gate and rule, stored in nIDRegister.nREG_A2B_CHIPID4.
                case 110:
                    // REG_A2B_CHIPID4 at address 0x6E - 16 bit signed    ** READ ONLY
                    if (UpdateRdOnly)
                    {
                        if (pNode.oProperties.nIDRegister.nREG_A2B_CHIPID4 == RegValue)
                            pNode.oProperties.nIDRegister.nREG_A2B_CHIPID4 = (ushort)(RegValue);
                        else
                            pNode.oProperties.nIDRegister.nREG_A2B_CHIPID4 = (ushort)(0xF000 | RegValue);
                    }
                    break;
                // Last chip ID field; addresses 112 to 127 after it have no case and are ignored.
                case 111:
                    // REG_A2B_CHIPID5 at address 0x6F - 16 bit signed    ** READ ONLY
                    if (UpdateRdOnly)
                    {
                        if (pNode.oProperties.nIDRegister.nREG_A2B_CHIPID5 == RegValue)
                            pNode.oProperties.nIDRegister.nREG_A2B_CHIPID5 = (ushort)(RegValue);
                        else
                            pNode.oProperties.nIDRegister.nREG_A2B_CHIPID5 = (ushort)(0xF000 | RegValue);
                    }
                    break;
                // nGPIODRegister takes addresses 128 to 138, and none of them is gated by
                // UpdateRdOnly.
                case 128: // 0x80
                    // REG_AD242X0_GPIODEN at address 0x80 - 16 bit signed
                    if (pNode.oProperties.nGPIODRegister.nREG_AD242X0_GPIODEN == RegValue)
                        pNode.oProperties.nGPIODRegister.nREG_AD242X0_GPIODEN = (ushort)(RegValue);
                    else
                        pNode.oProperties.nGPIODRegister.nREG_AD242X0_GPIODEN = (ushort)(0xF000 | RegValue);
                    break;
                // The mask fields at 129 to 136 follow in order, one per address.
                case 129: // 0x81
                    // REG_AD242X0_GPIOD0MSK at address 0x81 - 16 bit signed
                    if (pNode.oProperties.nGPIODRegister.nREG_AD242X0_GPIOD0MSK == RegValue)
                        pNode.oProperties.nGPIODRegister.nREG_AD242X0_GPIOD0MSK = (ushort)(RegValue);
                    else
                        pNode.oProperties.nGPIODRegister.nREG_AD242X0_GPIOD0MSK = (ushort)(0xF000 | RegValue);
                    break;
                // Example: a stored 0x00 and a RegValue of 0x01 differ, so 0xF001 is stored.
                case 130: // 0x82
                    // REG_AD242X0_GPIOD1MSK at address 0x82 - 16 bit signed
                    if (pNode.oProperties.nGPIODRegister.nREG_AD242X0_GPIOD1MSK == RegValue)
                        pNode.oProperties.nGPIODRegister.nREG_AD242X0_GPIOD1MSK = (ushort)(RegValue);
                    else
                        pNode.oProperties.nGPIODRegister.nREG_AD242X0_GPIOD1MSK = (ushort)(0xF000 | RegValue);
                    break;
                // Same rule, stored in nGPIODRegister.nREG_AD242X0_GPIOD2MSK.
                case 131: // 0x83
                    // REG_AD242X0_GPIOD2MSK at address 0x83 - 16 bit signed
                    if (pNode.oProperties.nGPIODRegister.nREG_AD242X0_GPIOD2MSK == RegValue)
                        pNode.oProperties.nGPIODRegister.nREG_AD242X0_GPIOD2MSK = (ushort)(RegValue);
                    else
                        pNode.oProperties.nGPIODRegister.nREG_AD242X0_GPIOD2MSK = (ushort)(0xF000 | RegValue);
                    break;
                // An equal write keeps the field's current content, marked or not.
                case 132: // 0x84
                    // REG_AD242X0_GPIOD3MSK at address 0x84 - 16 bit signed
                    if (pNode.oProperties.nGPIODRegister.nREG_AD242X0_GPIOD3MSK == RegValue)
                        pNode.oProperties.nGPIODRegister.nREG_AD242X0_GPIOD3MSK = (ushort)(RegValue);
                    else
                        pNode.oProperties.nGPIODRegister.nREG_AD242X0_GPIOD3MSK = (ushort)(0xF000 | RegValue);
                    break;
                // Same rule; 0x20 over a stored 0x20 keeps 0x0020.
                case 133: // 0x85
                    // REG_AD242X0_GPIOD4MSK at address 0x85 - 16 bit signed
                    if (pNode.oProperties.nGPIODRegister.nREG_AD242X0_GPIOD4MSK == RegValue)
                        pNode.oProperties.nGPIODRegister.nREG_AD242X0_GPIOD4MSK = (ushort)(RegValue);
                    else
                        pNode.oProperties.nGPIODRegister.nREG_AD242X0_GPIOD4MSK = (ushort)(0xF000 | RegValue);
                    break;
                // Same rule, stored in nGPIODRegister.nREG_AD242X0_GPIOD5MSK.
                case 134: // 0x86
                    // REG_AD242X0_GPIOD5MSK at address 0x86 - 16 bit signed
                    if (pNode.oProperties.nGPIODRegister.nREG_AD242X0_GPIOD5MSK == RegValue)
                        pNode.oProperties.nGPIODRegister.nREG_AD242X0_GPIOD5MSK = (ushort)(RegValue);
                    else
                        pNode.oProperties.nGPIODRegister.nREG_AD242X0_GPIOD5MSK = (ushort)(0xF000 | RegValue);
                    break;
                // A RegValue of 0 over a stored 0x40 stores 0xF000.
                case 135: // 0x87
                    // REG_AD242X0_GPIOD6MSK at address 0x87 - 16 bit signed
                    if (pNode.oProperties.nGPIODRegister.nREG_AD242X0_GPIOD6MSK == RegValue)
                        pNode.oProperties.nGPIODRegister.nREG_AD242X0_GPIOD6MSK = (ushort)(RegValue);
                    else
                        pNode.oProperties.nGPIODRegister.nREG_AD242X0_GPIOD6MSK = (ushort)(0xF000 | RegValue);
                    break;
                // Last of the eight mask fields that start at address 129.
                case 136: // 0x88 
                    // REG_AD242X0_GPIOD7MSK at address 0x88 - 16 bit signed
                    if (pNode.oProperties.nGPIODRegister.nREG_AD242X0_GPIOD7MSK == RegValue)
                        pNode.oProperties.nGPIODRegister.nREG_AD242X0_GPIOD7MSK = (ushort)(RegValue);
                    else
                        pNode.oProperties.nGPIODRegister.nREG_AD242X0_GPIOD7MSK = (ushort)(0xF000 | RegValue);
                    break;
                // Address 137 writes nGPIODRegister.nREG_AD242X0_GPIODDAT, with the same rule.
                case 137: // 0x89 
                    // REG_AD242X0_GPIODDAT at address 0x89 - 16 bit signed
                    if (pNode.oProperties.nGPIODRegister.nREG_AD242X0_GPIODDAT == RegValue)
                        pNode.oProperties.nGPIODRegister.nREG_AD242X0_GPIODDAT = (ushort)(RegValue);
                    else
                        pNode.oProperties.nGPIODRegister.nREG_AD242X0_GPIODDAT = (ushort)(0xF000 | RegValue);
                    break;
                // Last GPIOD field; addresses 139 to 143 fall through the switch untouched.
                case 138: // 0x8A 
                    // REG_AD242X0_GPIODINV at address 0x8A - 16 bit signed
                    if (pNode.oProperties.nGPIODRegister.nREG_AD242X0_GPIODINV == RegValue)
                        pNode.oProperties.nGPIODRegister.nREG_AD242X0_GPIODINV = (ushort)(RegValue);
                    else
                        pNode.oProperties.nGPIODRegister.nREG_AD242X0_GPIODINV = (ushort)(0xF000 | RegValue);
                    break;
                // The mailbox fields at 144 to 155 write nMailBoxRegister without any flag check,
                // including the STAT fields at 145 and 151.
                case 144: // 0x90
                    // REG_AD242X0_MBOX0CTL at address 0x90 - 16 bit signed
                    if (pNode.oProperties.nMailBoxRegister.nREG_AD242X0_MBOX0CTL == RegValue)
                        pNode.oProperties.nMailBoxRegister.nREG_AD242X0_MBOX0CTL = (ushort)(RegValue);
                    else
                        pNode.oProperties.nMailBoxRegister.nREG_AD242X0_MBOX0CTL = (ushort)(0xF000 | RegValue);
                    break;
                // Not gated, even though it is a status field; a differing 0x01 is stored as
                // 0xF001.
                case 145: // 0x91
                    // REG_AD242X0_MBOX0STAT at address 0x91 - 16 bit signed
                    if (pNode.oProperties.nMailBoxRegister.nREG_AD242X0_MBOX0STAT == RegValue)
                        pNode.oProperties.nMailBoxRegister.nREG_AD242X0_MBOX0STAT = (ushort)(RegValue);
                    else
                        pNode.oProperties.nMailBoxRegister.nREG_AD242X0_MBOX0STAT = (ushort)(0xF000 | RegValue);
                    break;
                // Addresses 146 to 149 each hold one field, B0 to B3, for mailbox 0.
                case 146: // 0x92
                    // REG_AD242X0_MBOX0B0 at address 0x92 - 16 bit signed
                    if (pNode.oProperties.nMailBoxRegister.nREG_AD242X0_MBOX0B0 == RegValue)
                        pNode.oProperties.nMailBoxRegister.nREG_AD242X0_MBOX0B0 = (ushort)(RegValue);
                    else
                        pNode.oProperties.nMailBoxRegister.nREG_AD242X0_MBOX0B0 = (ushort)(0xF000 | RegValue);
                    break;
                // Same rule; 0xAA over a stored 0xAA keeps 0x00AA.
                case 147: // 0x93
                    // REG_AD242X0_MBOX0B1 at address 0x93 - 16 bit signed
                    if (pNode.oProperties.nMailBoxRegister.nREG_AD242X0_MBOX0B1 == RegValue)
                        pNode.oProperties.nMailBoxRegister.nREG_AD242X0_MBOX0B1 = (ushort)(RegValue);
                    else
                        pNode.oProperties.nMailBoxRegister.nREG_AD242X0_MBOX0B1 = (ushort)(0xF000 | RegValue);
                    break;
                // Same rule, stored in nMailBoxRegister.nREG_AD242X0_MBOX0B2.
                case 148: // 0x94
                    // REG_AD242X0_MBOX0B2 at address 0x94 - 16 bit signed
                    if (pNode.oProperties.nMailBoxRegister.nREG_AD242X0_MBOX0B2 == RegValue)
                        pNode.oProperties.nMailBoxRegister.nREG_AD242X0_MBOX0B2 = (ushort)(RegValue);
                    else
                        pNode.oProperties.nMailBoxRegister.nREG_AD242X0_MBOX0B2 = (ushort)(0xF000 | RegValue);
                    break;
                // Last mailbox 0 field; mailbox 1 starts at address 150.
                case 149: // 0x95
                    // REG_AD242X0_MBOX0B3 at address 0x95 - 16 bit signed
                    if (pNode.oProperties.nMailBoxRegister.nREG_AD242X0_MBOX0B3 == RegValue)
                        pNode.oProperties.nMailBoxRegister.nREG_AD242X0_MBOX0B3 = (ushort)(RegValue);
                    else
                        pNode.oProperties.nMailBoxRegister.nREG_AD242X0_MBOX0B3 = (ushort)(0xF000 | RegValue);
                    break;
                // Mailbox 1 repeats the layout of addresses 144 to 149 at 150 to 155.
                case 150: // 0x96
                    // REG_AD242X0_MBOX1CTL at address 0x96 - 16 bit signed
                    if (pNode.oProperties.nMailBoxRegister.nREG_AD242X0_MBOX1CTL == RegValue)
                        pNode.oProperties.nMailBoxRegister.nREG_AD242X0_MBOX1CTL = (ushort)(RegValue);
                    else
                        pNode.oProperties.nMailBoxRegister.nREG_AD242X0_MBOX1CTL = (ushort)(0xF000 | RegValue);
                    break;
                // Written whatever UpdateRdOnly holds, like the matching field at 145.
                case 151: // 0x97
                    // REG_AD242X0_MBOX1STAT at address 0x97 - 16 bit signed
                    if (pNode.oProperties.nMailBoxRegister.nREG_AD242X0_MBOX1STAT == RegValue)
                        pNode.oProperties.nMailBoxRegister.nREG_AD242X0_MBOX1STAT = (ushort)(RegValue);
                    else
                        pNode.oProperties.nMailBoxRegister.nREG_AD242X0_MBOX1STAT = (ushort)(0xF000 | RegValue);
                    break;
                // A stored 0x00 and a RegValue of 0x55 differ, so 0xF055 is stored.
                case 152: // 0x98
                    // REG_AD242X0_MBOX1B0 at address 0x98 - 16 bit signed
                    if (pNode.oProperties.nMailBoxRegister.nREG_AD242X0_MBOX1B0 == RegValue)
                        pNode.oProperties.nMailBoxRegister.nREG_AD242X0_MBOX1B0 = (ushort)(RegValue);
                    else
                        pNode.oProperties.nMailBoxRegister.nREG_AD242X0_MBOX1B0 = (ushort)(0xF000 | RegValue);
                    break;
                // Same rule, stored in nMailBoxRegister.nREG_AD242X0_MBOX1B1.
                case 153: // 0x99
                    // REG_AD242X0_MBOX1B1 at address 0x99 - 16 bit signed
                    if (pNode.oProperties.nMailBoxRegister.nREG_AD242X0_MBOX1B1 == RegValue)
                        pNode.oProperties.nMailBoxRegister.nREG_AD242X0_MBOX1B1 = (ushort)(RegValue);
                    else
                        pNode.oProperties.nMailBoxRegister.nREG_AD242X0_MBOX1B1 = (ushort)(0xF000 | RegValue);
                    break;
                // Same rule, stored in nMailBoxRegister.nREG_AD242X0_MBOX1B2.
                case 154: // 0x9A
                    // REG_AD242X0_MBOX1B2 at address 0x9A - 16 bit signed
                    if (pNode.oProperties.nMailBoxRegister.nREG_AD242X0_MBOX1B2 == RegValue)
                        pNode.oProperties.nMailBoxRegister.nREG_AD242X0_MBOX1B2 = (ushort)(RegValue);
                    else
                        pNode.oProperties.nMailBoxRegister.nREG_AD242X0_MBOX1B2 = (ushort)(0xF000 | RegValue);
                    break;
                // Highest handled address; any RegValue sent to an address above 155 is ignored.
                case 155: // 0x9B
                    // REG_AD242X0_MBOX1B3 at address 0x9B - 16 bit signed
                    if (pNode.oProperties.nMailBoxRegister.nREG_AD242X0_MBOX1B3 == RegValue)
                        pNode.oProperties.nMailBoxRegister.nREG_AD242X0_MBOX1B3 = (ushort)(RegValue);
                    else
                        pNode.oProperties.nMailBoxRegister.nREG_AD242X0_MBOX1B3 = (ushort)(0xF000 | RegValue);
                    break;
                // Placed after 155 but matched by value; address 62 writes
                // nINTRegister.nREG_AD242X0_LINTTYPE and is not gated.
                case 62: // 0x3E
                    // REG_AD242X0_LINTTYPE at address 0x3E - 16 bit signed
                    if (pNode.oProperties.nINTRegister.nREG_AD242X0_LINTTYPE == RegValue)
                        pNode.oProperties.nINTRegister.nREG_AD242X0_LINTTYPE = (ushort)(RegValue);
                    else
                        pNode.oProperties.nINTRegister.nREG_AD242X0_LINTTYPE = (ushort)(0xF000 | RegValue);
                    break;
                // Address 83 goes to nI2CI2SRegister, while 84 and 85 go to nINTRegister.
                case 83: // 0x53
                    // REG_A2B_I2STEST at address 0x53 - 16 bit signed
                    if (pNode.oProperties.nI2CI2SRegister.nREG_A2B_I2STEST == RegValue)
                        pNode.oProperties.nI2CI2SRegister.nREG_A2B_I2STEST = (ushort)(RegValue);
                    else
                        pNode.oProperties.nI2CI2SRegister.nREG_A2B_I2STEST = (ushort)(0xF000 | RegValue);
                    break;
                // Not gated; 0x01 over a stored 0x00 stores 0xF001.
                case 84: // 0x54
                    // REG_A2B_RAISE at address 0x54 - 16 bit signed
                    if (pNode.oProperties.nINTRegister.nREG_A2B_RAISE == RegValue)
                        pNode.oProperties.nINTRegister.nREG_A2B_RAISE = (ushort)(RegValue);
                    else
                        pNode.oProperties.nINTRegister.nREG_A2B_RAISE = (ushort)(0xF000 | RegValue);
                    break;
                // Same group and rule as address 84, stored in nINTRegister.nREG_A2B_GENERR.
                case 85: // 0x55
                    // REG_A2B_GENERR at address 0x55 - 16 bit signed
                    if (pNode.oProperties.nINTRegister.nREG_A2B_GENERR == RegValue)
                        pNode.oProperties.nINTRegister.nREG_A2B_GENERR = (ushort)(RegValue);
                    else
                        pNode.oProperties.nINTRegister.nREG_A2B_GENERR = (ushort)(0xF000 | RegValue);
                    break;
                // Addresses 86 to 88 write nI2CI2SRegister fields; a stored 0x0001 and a RegValue
                // of 0x01 keep 0x0001.
                case 86: // 0x56
                    // REG_AD242X0_I2SRRATE at address 0x56 - 16 bit
                    if (pNode.oProperties.nI2CI2SRegister.nREG_AD242X0_I2SRRATE == RegValue)
                        pNode.oProperties.nI2CI2SRegister.nREG_AD242X0_I2SRRATE = (ushort)(RegValue);
                    else
                        pNode.oProperties.nI2CI2SRegister.nREG_AD242X0_I2SRRATE = (ushort)(0xF000 | RegValue);
                    break;
                // Same rule, stored in nI2CI2SRegister.nREG_AD242X0_I2SRRCTL.
                case 87: // 0x57
                    // REG_AD242X0_I2SRRCTL at address 0x57 - 16 bit
                    if (pNode.oProperties.nI2CI2SRegister.nREG_AD242X0_I2SRRCTL == RegValue)
                        pNode.oProperties.nI2CI2SRegister.nREG_AD242X0_I2SRRCTL = (ushort)(RegValue);
                    else
                        pNode.oProperties.nI2CI2SRegister.nREG_AD242X0_I2SRRCTL = (ushort)(0xF000 | RegValue);
                    break;
                // Last case in the switch; a differing 0x04 is stored as 0xF004.
                case 88: // 0x58
                    // REG_AD242X0_I2SRRSOFFS at address 0x58 - 16 bit
                    if (pNode.oProperties.nI2CI2SRegister.nREG_AD242X0_I2SRRSOFFS == RegValue)
                        pNode.oProperties.nI2CI2SRegister.nREG_AD242X0_I2SRRSOFFS = (ushort)(RegValue);
                    else
                        pNode.oProperties.nI2CI2SRegister.nREG_AD242X0_I2SRRSOFFS = (ushort)(0xF000 | RegValue);
                    // After any break control leaves the method, so each call changes at most one
                    // field.
                    break;
            }
        }
    }
}
