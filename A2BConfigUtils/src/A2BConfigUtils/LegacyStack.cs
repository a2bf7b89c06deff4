/*
 * Configures chains of A2B transceivers, one master at a time. ValidateNetwork walks the node list
 * in order and prepares each master with MasterConfigForDiscovery. It then discovers that master's
 * slaves one by one through EnableNodeDiscovery, and afterwards sets slots, switches and data
 * flow. Every register access is a one-byte Package that is either passed to Write/Read or, when
 * bLogCommand is set, recorded in i2cCommandInfo as a Write, Read or Delay entry, so the same run
 * can build a command list instead of driving the bus. Nodes fed from another chain's slave must
 * be reached through that slave as a relay, which is why nearly every method first calls
 * SetMasterAddressForDiscovery or SetSlaveAddressForDiscovery. Line-fault state is shared between
 * discovery steps in oLineFaultRes and oLineFaultStat, and InitLineFaultStatus clears it at the
 * start of each run.
 */
using System;
using System.IO;
using System.Collections;
using System.Threading;
using Analog.BaseLib.IC;
using Analog.Logging;
using A2B.NodeProperties;
using Communications;

namespace A2BConfigUtils
{
    /// <summary>
    /// Holder type for the AD2410 programmer. Its members talk to the transceivers over I2C, or
    /// record every command in i2cCommandInfo when bLogCommand is set.
    /// </summary>
    public class LegacyStack
    {
        /// <summary>
        /// Programs a chain of transceivers. A node's nID keeps the master index in the upper byte
        /// and the slave position in the lower byte. For example, 0x0102 is slave 2 of master
        /// 0x0100.
        /// </summary>
        public class AD2410 : BaseIC, IProgramableIC
        {
            /// <summary>
            /// Mixed list of ADI_A2B_NODE and ADI_A2B_TARGET_PROPERTIES objects. Every index lookup
            /// in this class goes through GraphUtility over this list.
            /// </summary>
            public ArrayList A2BGraphNodes;
            /// <summary>
            /// Collects the recorded commands in call order. Every log-mode branch in this class
            /// appends one entry here through AddI2CCommand, and ProgramPeripheral adds whole
            /// parsed peripheral command lists straight to its Commands collection, so the finished
            /// list interleaves bus configuration and peripheral programming in the order they
            /// would run live.
            /// </summary>
            public Communications.ROMGenerate.ROMInfo i2cCommandInfo = new Communications.ROMGenerate.ROMInfo();
            /// <summary>
            /// True means no bus traffic: each register access is appended to i2cCommandInfo as a
            /// "Write", "Read" or "Delay" entry instead. It defaults to true, so a caller must
            /// clear it to drive hardware.
            /// </summary>
            public bool bLogCommand = true;

            #region Member variables
            /// <summary>
            /// Taken from the target properties entry in ValidateNetwork. Until that entry has been
            /// reached in the list it keeps its default value, so masters listed before it are
            /// discovered with that default mode. EnableNodeDiscovery and
            /// ConfigureNodesPostDiscovery both branch on it, and a value matching none of their
            /// branches skips the start of discovery entirely.
            /// </summary>
            private RALDAREN_A2B_DISCOVERY_MODE eDiscoveryMode;
            /// <summary>
            /// Channel used to switch the hardware interface between I2C and SPI, both from the
            /// a2bInterface setter and from AudioHostInit, and to run the communication init check
            /// at the start of NodeConfigFromEEPROM before any EEPROM access.
            /// </summary>
            private a2b_pc_interface oDirectCh;
            private uint nA2BMasterI2CAddress;
            /// <summary>
            /// Replaced from the target properties in ValidateNetwork before later masters are
            /// prepared. Its bEnableLineFaultDiag flag decides three things: whether extra
            /// interrupt mask bits are set in MasterConfigForDiscovery, whether
            /// LineDiagnosticsDuringDiscovery runs after each discovery step, and whether
            /// DiscoveryConfirm writes the opening switch value itself or leaves that to
            /// HandleSwitchFault.
            /// </summary>
            public RALDAREN_A2B_LINE_FAULT_SETTINGS tLineFaultDbParams = new RALDAREN_A2B_LINE_FAULT_SETTINGS();

            /// <summary>
            /// One result slot per master, indexed by (nID &amp; 0xFF00) &gt;&gt; 8. A master index
            /// of 4 or more falls outside this array.
            /// </summary>
            private RALDAREN_A2B_LINE_DIAG_RES[] oLineFaultRes = new RALDAREN_A2B_LINE_DIAG_RES[4];
            /// <summary>
            /// Decoded result of the most recent SWSTAT read. GetSwitchStat overwrites its current
            /// fields on every call, and LineDiagnosticsDuringDiscovery, CheckNonLocFault and
            /// HandleSwitchFault read them. bPreviousFaultFound is the one field carried from one
            /// discovery step to the next.
            /// </summary>
            private RALDAREN_A2B_LINE_DIAG_STATUS oLineFaultStat = new RALDAREN_A2B_LINE_DIAG_STATUS(true);
            /// <summary>
            /// Wait in milliseconds before INTPND2 is checked for discovery done.
            /// adi_a2b_InitNonLocFaultMaster raises it to 100, and nothing in this class lowers it
            /// again.
            /// </summary>
            private ushort gDiscTimeOut = 50;
            /// <summary>
            /// Pause in milliseconds between switching a master off and back on during
            /// concealed-fault recovery.
            /// </summary>
            private int DiscInterval = 100;

            /// <summary>
            /// Compared with the exact strings "I2C" and "SPI" by A2BPeriWritePrep and
            /// A2BPeriWriteEpilog. While it is unset the value is null, which matches neither, so
            /// both methods then skip all peripheral addressing writes.
            /// </summary>
            private string _a2binterface;
            public string a2bInterface
            {
                get
                {
                    return _a2binterface;
                }
                // Passes the new interface name on to the channel when one exists. The value is
                // always kept locally, so A2BPeriWritePrep sees it even without a channel.
                set
                {
                    _a2binterface = value;
                    if (null != oDirectCh)
                    {
                        oDirectCh.setHardwareInterface(value);
                    }
                }
            }
            #endregion

            #region IProgramableIC members
            /// <summary>
            /// Hides the base Write. Every "Write(packet)" in this class binds here, so with
            /// bLogCommand false each register write reports success without reaching the base
            /// implementation.
            /// </summary>
            public new bool Write(Analog.BaseLib.IC.Package pack)
            {
                #region Local variables
                #endregion

                return true;
            }

            #endregion


            #region Public member functions

            /// <summary>
            /// Returns the display name for a node ID and type, or an empty string when nothing
            /// matches. Asking for the master of a slave ID yields the name of the master that owns
            /// that slave chain.
            /// </summary>
            public string getNodeNameFromID(ushort nNodeID, RALDAREN_A2B_NODE_TYPE eNodeType)
            {
                #region Local Variables

                #endregion

                // A linear scan over the mixed list. Entries that are not nodes, such as the
                // target properties object, are skipped by the type test. The first match wins, so
                // if two nodes of the same type share an ID, the one earlier in the list supplies
                // the name.
                foreach (object obj in A2BGraphNodes)
                {
                    if (obj is RALDAREN_A2B_NODE)
                    {
                        // Exact match on both ID and type. For example, ID 0x0102 asked with type
                        // SLAVE returns that slave's own display name, and ID 0x0100 asked with
                        // type MASTER returns the master's own name.
                        if (((RALDAREN_A2B_NODE)obj).nID == nNodeID && ((RALDAREN_A2B_NODE)obj).eType == eNodeType)
                        {
                            return ((RALDAREN_A2B_NODE)obj).NodeName;
                        }
                        // A slave ID is accepted for a master query. This lets one nID produce
                        // both the master-side and slave-side labels used in command names.
                        if (((RALDAREN_A2B_NODE)obj).eType == RALDAREN_A2B_NODE_TYPE.RALDAREN_A2B_SLAVE
                            && ((RALDAREN_A2B_NODE)obj).nID == nNodeID && eNodeType == RALDAREN_A2B_NODE_TYPE.RALDAREN_A2B_MASTER)
                        {
                            int nMasterIndex = 0;
                            // GraphUtility resolves the owning master's list index from the full
                            // slave ID, and that master's name is returned. This is how a single
                            // slave nID yields the master-side label placed in front of NODEADR
                            // writes.
                            nMasterIndex = GraphUtility.raldaren_a2b_getMasterNodeIndex(A2BGraphNodes, nNodeID);
                            return ((RALDAREN_A2B_NODE)A2BGraphNodes[nMasterIndex]).NodeName;
                        }
                    }
                }
                // Reached when nothing matches, including when the list holds no nodes at all. The
                // empty string is then concatenated into the parameter names, giving labels such
                // as "REG_A2B0_CHIP ()".
                return string.Empty;
            }
            /// <summary>
            /// Hides the base Read and returns null. Every caller in this class treats null as
            /// "nothing read", so with bLogCommand false those reads leave their defaults.
            /// </summary>
            public new Analog.BaseLib.IC.PackageReturn Read(Analog.BaseLib.IC.Package pack)
            {
                return null;
            }

            /// <summary>
            /// Returns the 7-bit I2C address to use for reaching the master that drives pNode. For
            /// a master fed by another chain's slave, it first sends the three-write sequence that
            /// makes that slave forward to this master.
            /// </summary>
            public ushort SetMasterAddressForDiscovery(ref RALDAREN_A2B_NODE pNode, ArrayList aA2BGraph, AD2410 tAD2410)
            {

                #region Local Variables
                // The node whose low ID byte is written into NODEADR on the upstream master. It
                // stays null on the host-connected paths, where no redirect is written and it is
                // never read.
                RALDAREN_A2B_NODE tMasterNode = null;
                ushort newI2CAddress = 0;
                // Returned unchanged if the first or second redirect write fails, and returned as
                // the result after a successful redirect. On the host-connected master branch it
                // is never assigned and stays 0, but that branch returns newI2CAddress instead.
                ushort oldI2CAddress = 0;
                ushort nMasterNodeID = 0;
                // Both names are resolved before the null check below, so a null pNode throws here
                // rather than being skipped.
                string sMasterName = getNodeNameFromID(pNode.nID, RALDAREN_A2B_NODE_TYPE.RALDAREN_A2B_MASTER);
                string sSlaveName = getNodeNameFromID(pNode.nID, RALDAREN_A2B_NODE_TYPE.RALDAREN_A2B_SLAVE);
                // True only on the two cross-chain branches. It is the single switch that decides
                // whether the three-write redirect below runs, so a host-connected node produces
                // no bus traffic here.
                bool boolRc = false;
                #endregion
                if (null != pNode)
                {
                    // A node whose type is neither master nor slave takes neither branch, leaves
                    // every local at its initial value and returns 0.
                    if (pNode.eType == RALDAREN_A2B_NODE_TYPE.RALDAREN_A2B_MASTER)
                    {
                        // masterSrcId will be 0xFF only for the master node to which the host node is connected, which 
                        // is used to change the N-0 address of the given node.
                        if (pNode.nA2BSrcNodeID == 0xFF)
                        {
                            // For this case, the address of the master node is used directly with no change.
                            newI2CAddress = pNode.oProperties.nMasterI2CAddress;
                            // The node itself is recorded as the target, but boolRc stays false,
                            // so no redirect write happens and only the master address above is
                            // returned.
                            tMasterNode = pNode;
                        }
                        else
                        {
                            #region Local Variables
                            int nMasterNodeIndex = 0;
                            #endregion
                            // The master to which this node is connected
                            nMasterNodeIndex = GraphUtility.raldaren_a2b_getSlaveNodeIndex(aA2BGraph, pNode.nA2BSrcNodeID);
                            // Despite the variable name, this is the slave of another chain that
                            // feeds pNode. Its nMasterI2CAddress reaches the master of that other
                            // chain, where NODEADR lives, and its nBusI2CAddress reaches that
                            // chain's selected slave, where CHIP lives.
                            tMasterNode = (RALDAREN_A2B_NODE)aA2BGraph[nMasterNodeIndex];
                            newI2CAddress = tMasterNode.oProperties.nMasterI2CAddress;
                            oldI2CAddress = tMasterNode.oProperties.nBusI2CAddress;
                            // nMasterNodeID holds an I2C address despite its name. It is the value
                            // later written into the relaying slave's CHIP register.
                            nMasterNodeID = pNode.oProperties.nMasterI2CAddress;
                            // Marks the path as crossing chains, so the three-write redirect below
                            // runs before the address is returned.
                            boolRc = true;
                        }
                    }
                    // Else it is Type I slave, that needs address switching because master address is used in discovery
                    else if (pNode.eType == RALDAREN_A2B_NODE_TYPE.RALDAREN_A2B_SLAVE)
                    {
                        #region Local Variables
                        int nMasterNodeIndex = 0;
                        int nSrcNodeIndex = 0;
                        #endregion
                        // Get the master node index for a given slave nodeID and its i2c addresses.
                        nMasterNodeIndex = GraphUtility.raldaren_a2b_getMasterNodeIndex(aA2BGraph, Convert.ToUInt16(pNode.nID & 0xFF00));
                        // The route depends on the slave's own master. The master ID is the slave
                        // ID with the low byte cleared, so slave 0x0203 looks up master 0x0200.
                        // Only if that master is itself fed by another chain is a relay needed.
                        if (((RALDAREN_A2B_NODE)aA2BGraph[nMasterNodeIndex]).nA2BSrcNodeID == 0xFF)
                        {
                            // Host-connected chain: the slave's own addresses are used directly.
                            // Because boolRc stays false, no redirect happens and only this master
                            // address is returned.
                            newI2CAddress = pNode.oProperties.nMasterI2CAddress;
                            oldI2CAddress = pNode.oProperties.nBusI2CAddress;
                            tMasterNode = pNode;
                        }
                        else
                        {
                            // Otherwise the route goes through the slave that feeds this slave's
                            // master. For example, slave 0x0201 under master 0x0200, whose
                            // nA2BSrcNodeID is 0x0103, is reached through slave 0x0103 of chain
                            // 0x0100.
                            nSrcNodeIndex = GraphUtility.raldaren_a2b_getSlaveNodeIndex(aA2BGraph,((RALDAREN_A2B_NODE)aA2BGraph[nMasterNodeIndex]).nA2BSrcNodeID);
                            tMasterNode = (RALDAREN_A2B_NODE)aA2BGraph[nSrcNodeIndex];
                            newI2CAddress = tMasterNode.oProperties.nMasterI2CAddress;
                            oldI2CAddress = tMasterNode.oProperties.nBusI2CAddress;
                            // CHIP on the relay receives pNode's master address, so that after the
                            // redirect the relay forwards to the transceiver that drives pNode
                            // rather than to some other device.
                            nMasterNodeID = pNode.oProperties.nMasterI2CAddress;
                            boolRc = true; 
                        }
                    }

                    // The three-step redirect runs only when the path crosses another chain.
                    // Host-connected cases return the address straight away.
                    if (boolRc == true)
                    {

                        Package packet = new Package(this, tAD2410, null);
                        // One register-address byte and one data byte. The same packet is reused
                        // for all three writes, with only target, register and value changed.
                        // deviceAddress always holds the 8-bit form, so a 7-bit address 0x68 is
                        // sent as 0xD0.
                        packet.RegisterByteLength = 1;
                        packet.values = new byte[1];

                        // Extend zero crossing and write NODEADR with new address.
                        packet.deviceAddress = newI2CAddress << 1;
                        // The low byte of the relay node's nID selects which slave the upstream
                        // master talks to.
                        packet.values[0] = (byte)(tMasterNode.nID & 0xFF);
                        // Register 0x1 is NODEADR on the upstream master. This first of three
                        // writes selects the relay slave by position. For example, a relay with
                        // nID 0x0103 is selected with the value 0x03.
                        packet.address = 0x1;
                        packet.parameterName = "REG_A2B0_NODEADR (" + sMasterName + ")";
                        packet.mode = 0;

                        // In live mode a failed first write returns the bus address at once and
                        // skips the CHIP and second NODEADR writes. In log mode nothing can fail,
                        // so all three writes are always recorded.
                        if (bLogCommand == false)
                        {
                            if (Write(packet) == false)
                            {
                                return oldI2CAddress;
                            }
                        }
                        else
                        {
                            // The log entry uses the short register name, while the live packet
                            // name carries the node label built from getNodeNameFromID.
                            packet.parameterName = "NODEADR";
                            i2cCommandInfo.AddI2CCommand("Write", packet, 1, sMasterName);

                        } 

                        // Write CHIP with new address.
                        packet.deviceAddress = oldI2CAddress << 1;
                        // The second write goes to the relay slave through its bus address. It
                        // sets register 0x0, CHIP, to the address the relay should forward to.
                        // Only the low byte of that address is sent.
                        packet.values[0] = (byte)(nMasterNodeID);
                        packet.address = 0x0;
                        packet.parameterName = "REG_A2B0_CHIP (" + sSlaveName + ")";
                        packet.mode = 0;

                        if (bLogCommand == false)
                        {
                            if (Write(packet) == false)
                            {
                                return oldI2CAddress;
                            }
                        }
                        else
                        {
                            packet.parameterName = "CHIP";
                            i2cCommandInfo.AddI2CCommand("Write", packet, 1, sSlaveName);
                        }
                        // Revert zero crossing, write NODEADR with DIV bit toggled.
                        packet.deviceAddress = newI2CAddress << 1;
                        // Bit 0x20 is set on top of the same node number. For example, node 3 is
                        // written as 0x23. This is the form the peripheral path in
                        // A2BPeriWritePrep also uses to reach CHIP's target.
                        packet.values[0] = (byte)((tMasterNode.nID & 0xFF) | 0x20);
                        packet.address = 0x1;
                        packet.parameterName = "REG_A2B0_NODEADR (" + sMasterName + ")";
                        packet.mode = 0;

                        if (bLogCommand == false)
                        {
                            // A failure on this last write does not change the return value. The
                            // bus address is still returned.
                            if (Write(packet) == false)
                            {
                            }

                        }
                        else
                        {
                            packet.parameterName = "NODEADR";
                            i2cCommandInfo.AddI2CCommand("Write", packet, 1, sMasterName);
                        }

                        // After a successful redirect, callers address the target through the
                        // relay slave's bus address.
                        newI2CAddress = oldI2CAddress;
                    }
                }
                // Host-connected paths return the node's own master address. Cross-chain paths
                // return the relay slave's bus address, which was assigned to newI2CAddress just
                // before this line.
                return newI2CAddress;
            }

            #endregion

            #region Configure Nodes after Verif and Before Discovery
            /// <summary>
            /// Writes the master's I2C/I2S, PDM, error, GPIO, pin-interrupt and test-mode
            /// registers, then the generation-specific block and BECCTL. It stops at the first
            /// failed write.
            /// </summary>
            bool MasterConfig(ref RALDAREN_A2B_NODE pNode)
            {
                #region Local Variables
                bool boolRc = true;
                // The 7-bit address is narrowed to a byte before the shift. Addresses above 0x7F
                // never occur in I2C, so nothing is lost.
                byte nMasterAddr = (byte)(SetMasterAddressForDiscovery(ref pNode, A2BGraphNodes, this));
                // One packet serves every write in this method. deviceAddress stays at the master
                // address throughout, and only the value, the register address and the name change
                // from one write to the next.
                Package packet = new Package(this, this, null);
                packet.deviceAddress = nMasterAddr << 1;
                packet.RegisterByteLength = 1;
                packet.values = new byte[1];
                #endregion
                string sMasterName = getNodeNameFromID(pNode.nID, RALDAREN_A2B_NODE_TYPE.RALDAREN_A2B_MASTER);

                // The whole sequence applies only to masters. For any other node type the method
                // falls through to labelExit and returns the initial true without writing
                // anything.
                if (pNode.eType == RALDAREN_A2B_NODE_TYPE.RALDAREN_A2B_MASTER)
                {
                    // Each stored register property is narrowed to one byte, so only its low 8
                    // bits are sent. Register 0x3F is I2CCFG, as the name string records.
                    packet.values[0] = (byte)pNode.oProperties.nI2CI2SRegister.nREG_A2B_I2CCFG;
                    packet.address = 0x3F;
                    packet.parameterName = "REG_A2B0_I2CCFG (" + sMasterName + ")";
                    packet.mode = 0;

                    // The pattern repeated for every register in this class: live mode writes and
                    // jumps to labelExit on failure, while log mode records the short register
                    // name and can never fail.
                    if (bLogCommand == false)
                    {
                        boolRc = Write(packet);

                        if (boolRc == false)
                        {
                            goto labelExit;
                        }
                    }
                    else
                    {
                        packet.parameterName = "I2CCFG";
                        i2cCommandInfo.AddI2CCommand("Write", packet, 1, sMasterName);
                    }

                    // I2SCFG at 0x42 follows I2CCFG. The order of these writes is also the order
                    // of the recorded log entries, so reordering them changes the generated
                    // command list.
                    packet.values[0] = (byte)pNode.oProperties.nI2CI2SRegister.nREG_A2B_I2SCFG;
                    packet.address = 0x42;
                    packet.parameterName = "REG_A2B0_I2SCFG (" + sMasterName + ")";
                    packet.mode = 0;

                    if (bLogCommand == false)
                    {
                        boolRc = Write(packet);

                        if (boolRc == false)
                        {
                            goto labelExit;
                        }
                    }
                    else
                    {
                        packet.parameterName = "I2SCFG";
                        i2cCommandInfo.AddI2CCommand("Write", packet, 1, sMasterName);
                    }

                    // I2STXOFFSET at 0x44 and I2SRXOFFSET at 0x45 come from the same stored
                    // I2C/I2S property block as the two writes before them.
                    packet.values[0] = (byte)pNode.oProperties.nI2CI2SRegister.nREG_A2B_I2STXOFFSET;
                    packet.address = 0x44;
                    packet.parameterName = "REG_A2B0_I2STXOFFSET (" + sMasterName + ")";
                    packet.mode = 0;

                    if (bLogCommand == false)
                    {
                        boolRc = Write(packet);

                        if (boolRc == false)
                        {
                            goto labelExit;
                        }
                    }
                    else
                    {
                        packet.parameterName = "I2STXOFFSET";
                        i2cCommandInfo.AddI2CCommand("Write", packet, 1, sMasterName);
                    }

                    // Receive offset at 0x45. A failure here skips PDMCTL and every later master
                    // register, including the generation-specific blocks and BECCTL.
                    packet.values[0] = (byte)pNode.oProperties.nI2CI2SRegister.nREG_A2B_I2SRXOFFSET;
                    packet.address = 0x45;
                    packet.parameterName = "REG_A2B0_I2SRXOFFSET (" + sMasterName + ")";
                    packet.mode = 0;

                    if (bLogCommand == false)
                    {
                        boolRc = Write(packet);

                        if (boolRc == false)
                        {
                            goto labelExit;
                        }
                    }
                    else
                    {
                        packet.parameterName = "I2SRXOFFSET";
                        i2cCommandInfo.AddI2CCommand("Write", packet, 1, sMasterName);
                    }

                    // AD2403 and AD2423 get no PDMCTL write here. The same exclusion appears in
                    // SlaveConfig.
                    if (pNode.ePartNum != RALDAREN_A2B_PART_NUM_TYPE.RALDAREN_A2B_AD2403 &&
                        pNode.ePartNum != RALDAREN_A2B_PART_NUM_TYPE.RALDAREN_A2B_AD2423)
                    {
                        packet.values[0] = (byte)pNode.oProperties.nI2CI2SRegister.nREG_A2B_PDMCTL;
                        packet.address = 0x47;
                        packet.parameterName = "REG_A2B0_PDMCTL (" + sMasterName + ")";
                        packet.mode = 0;

                        if (bLogCommand == false)
                        {
                            boolRc = Write(packet);

                            if (boolRc == false)
                            {
                                goto labelExit;
                            }
                        }
                        else
                        {
                            packet.parameterName = "PDMCTL";
                            i2cCommandInfo.AddI2CCommand("Write", packet, 1, sMasterName);
                        }
                    }

                    // PDMCTL2 at 0x5D is gated only on IsChiron and is independent of the
                    // part-number check above, so a given part can receive both PDMCTL writes, one
                    // of them, or neither.
                    if ((pNode.IsChiron()) == true)
                    {
                        packet.values[0] = (byte)pNode.oProperties.nI2CI2SRegister.nREG_A2B_PDMCTL2;
                        packet.address = 0x5D;
                        packet.parameterName = "REG_AD242X0_PDMCTL2 (" + sMasterName + ")";
                        packet.mode = 0;

                        if (bLogCommand == false)
                        {
                            boolRc = Write(packet);

                            if (boolRc == false)
                            {
                                goto labelExit;
                            }
                        }
                        else
                        {
                            packet.parameterName = "PDMCTL2";
                            i2cCommandInfo.AddI2CCommand("Write", packet, 1, sMasterName);
                        }

                    }

                    // ERRMGMT at 0x48 is written for every master regardless of part or
                    // generation.
                    packet.values[0] = (byte)pNode.oProperties.nI2CI2SRegister.nREG_A2B_ERRMGMT;
                    packet.address = 0x48;
                    packet.parameterName = "REG_A2B0_ERRMGMT (" + sMasterName + ")";
                    packet.mode = 0;

                    if (bLogCommand == false)
                    {
                        boolRc = Write(packet);

                        if (boolRc == false)
                        {
                            goto labelExit;
                        }
                    }
                    else
                    {
                        packet.parameterName = "ERRMGMT";
                        i2cCommandInfo.AddI2CCommand("Write", packet, 1, sMasterName);
                    }

                    // CLKCFG at 0x49 is written only for the AD2401 series. Newer parts take
                    // CLK1CFG/CLK2CFG in ad242xMasterConfig instead.
                    if (pNode.eGen == RALDAREN_A2B_PRODUCT_GEN.RALDAREN_A2B_AD241X_SERIES)
                    {
                        packet.values[0] = (byte)pNode.oProperties.nPINIORegister.nREG_A2B_CLKCFG;
                        packet.address = 0x49;
                        packet.parameterName = "REG_A2B0_CLKCFG (" + sMasterName + ")";
                        packet.mode = 0;

                        if (bLogCommand == false)
                        {
                            boolRc = Write(packet);

                            if (boolRc == false)
                            {
                                goto labelExit;
                            }
                        }
                        else
                        {
                            packet.parameterName = "CLKCFG";
                            i2cCommandInfo.AddI2CCommand("Write", packet, 1, sMasterName);
                        }
                    }

                    // The GPIO block follows, with data at 0x4A, output enable at 0x4D and input
                    // enable at 0x4E, all taken from the stored PINIO property block.
                    packet.values[0] = (byte)pNode.oProperties.nPINIORegister.nREG_A2B_GPIODAT;
                    packet.address = 0x4A;
                    packet.parameterName = "REG_A2B0_GPIODAT (" + sMasterName + ")";
                    packet.mode = 0;

                    if (bLogCommand == false)
                    {
                        boolRc = Write(packet);

                        if (boolRc == false)
                        {
                            goto labelExit;
                        }
                    }
                    else
                    {
                        packet.parameterName = "GPIODAT";
                        i2cCommandInfo.AddI2CCommand("Write", packet, 1, sMasterName);
                    }

                    // Output enable at 0x4D comes after the data value at 0x4A, so the data
                    // register is written before any output is enabled.
                    packet.values[0] = (byte)pNode.oProperties.nPINIORegister.nREG_A2B_GPIOOEN;
                    packet.address = 0x4D;
                    packet.parameterName = "REG_A2B0_GPIOOEN (" + sMasterName + ")";
                    packet.mode = 0;

                    if (bLogCommand == false)
                    {
                        boolRc = Write(packet);

                        if (boolRc == false)
                        {
                            goto labelExit;
                        }
                    }
                    else
                    {
                        packet.parameterName = "GPIOOEN";
                        i2cCommandInfo.AddI2CCommand("Write", packet, 1, sMasterName);
                    }

                    // Input enable at 0x4E completes the GPIO direction settings before the pin
                    // interrupt registers.
                    packet.values[0] = (byte)pNode.oProperties.nPINIORegister.nREG_A2B_GPIOIEN;
                    packet.address = 0x4E;
                    packet.parameterName = "REG_A2B0_GPIOIEN (" + sMasterName + ")";
                    packet.mode = 0;

                    if (bLogCommand == false)
                    {
                        boolRc = Write(packet);

                        if (boolRc == false)
                        {
                            goto labelExit;
                        }
                    }
                    else
                    {
                        packet.parameterName = "GPIOIEN";
                        i2cCommandInfo.AddI2CCommand("Write", packet, 1, sMasterName);
                    }

                    // Pin interrupt enable at 0x50 and invert at 0x51, then PINCFG at 0x52. All
                    // three are taken from the PINIO block.
                    packet.values[0] = (byte)pNode.oProperties.nPINIORegister.nREG_A2B_PINTEN;
                    packet.address = 0x50;
                    packet.parameterName = "REG_A2B0_PINTEN (" + sMasterName + ")";
                    packet.mode = 0;

                    if (bLogCommand == false)
                    {
                        boolRc = Write(packet);

                        if (boolRc == false)
                        {
                            goto labelExit;
                        }
                    }
                    else
                    {
                        packet.parameterName = "PINTEN";
                        i2cCommandInfo.AddI2CCommand("Write", packet, 1, sMasterName);
                    }

                    packet.values[0] = (byte)pNode.oProperties.nPINIORegister.nREG_A2B_PINTINV;
                    packet.address = 0x51;
                    packet.parameterName = "REG_A2B0_PINTINV (" + sMasterName + ")";
                    packet.mode = 0;

                    if (bLogCommand == false)
                    {
                        boolRc = Write(packet);

                        if (boolRc == false)
                        {
                            goto labelExit;
                        }
                    }
                    else
                    {
                        packet.parameterName = "PINTINV";
                        i2cCommandInfo.AddI2CCommand("Write", packet, 1, sMasterName);
                    }

                    // PINCFG at 0x52 is the last of the pin registers. A failure here skips
                    // TESTMODE and everything after it.
                    packet.values[0] = (byte)pNode.oProperties.nPINIORegister.nREG_A2B_PINCFG;
                    packet.address = 0x52;
                    packet.parameterName = "REG_A2B0_PINCFG (" + sMasterName + ")";
                    packet.mode = 0;

                    if (bLogCommand == false)
                    {
                        boolRc = Write(packet);

                        if (boolRc == false)
                        {
                            goto labelExit;
                        }
                    }
                    else
                    {
                        packet.parameterName = "PINCFG";
                        i2cCommandInfo.AddI2CCommand("Write", packet, 1, sMasterName);
                    }

                    // TESTMODE at 0x20 comes from the PRBS property block and is written to every
                    // master, whatever its generation.
                    packet.values[0] = (byte)pNode.oProperties.nPRBSRegister.nREG_A2B_TESTMODE;
                    packet.address = 0x20;
                    packet.parameterName = "REG_A2B0_TESTMODE (" + sMasterName + ")";
                    packet.mode = 0;

                    if (bLogCommand == false)
                    {
                        boolRc = Write(packet);

                        if (boolRc == false)
                        {
                            goto labelExit;
                        }
                    }
                    else
                    {
                        packet.parameterName = "TESTMODE";
                        i2cCommandInfo.AddI2CCommand("Write", packet, 1, sMasterName);
                    }

                    // Every non-AD2401 generation gets the AD242x block, and AD243x additionally
                    // gets its own block. The results overwrite boolRc rather than jumping to the
                    // exit.
                    if (pNode.eGen != RALDAREN_A2B_PRODUCT_GEN.RALDAREN_A2B_AD241X_SERIES)
                    {
                        // nMasterAddr is passed on so the helper writes to the same master without
                        // calling SetMasterAddressForDiscovery, and therefore without repeating
                        // the relay redirect.
                        boolRc = ad242xMasterConfig(ref pNode, nMasterAddr);
                    }

                    // For an AD243X_SERIES node both helpers run in this order. The AD242x block
                    // comes first, then the AD243x block writes TXACTL and TXBCTL.
                    if (pNode.eGen == RALDAREN_A2B_PRODUCT_GEN.RALDAREN_A2B_AD243X_SERIES)
                    {
                        boolRc = ad243xMasterConfig(ref pNode, nMasterAddr);
                    }

                    // BECCTL goes last, after all generation-specific writes.
                    packet.values[0] = (byte)pNode.oProperties.nINTRegister.nREG_A2B_BECCTL;
                    // BECCTL at 0x1E comes from the interrupt property block. Its result is the
                    // last value assigned to boolRc, so a success here replaces a failure reported
                    // by either helper.
                    packet.address = 0x1E;
                    packet.parameterName = "REG_A2B0_BECCTL (" + sMasterName + ")";
                    packet.mode = 0;

                    if (bLogCommand == false)
                    {
                        boolRc = Write(packet);

                        if (boolRc == false)
                        {
                            goto labelExit;
                        }

                    }
                    else
                    {
                        packet.parameterName = "BECCTL";
                        i2cCommandInfo.AddI2CCommand("Write", packet, 1, sMasterName);

                    } // else log command
                }

                // Every failed write before BECCTL jumps here with boolRc false. A non-master node
                // reaches this label with the initial true.
                labelExit:
                return boolRc;
            }


            #endregion

            #region Discovery Management

            /// <summary>
            /// Returns the 7-bit bus address through which pNode's slave-side registers are
            /// reached. For a cross-chain master, it first sets up the relay slave with the
            /// three-write sequence.
            /// </summary>
            public ushort SetSlaveAddressForDiscovery(ref RALDAREN_A2B_NODE pNode, ArrayList aA2BGraph, AD2410 tAD2410)
            {

                #region Local Variables
                // Created up front, but only the cross-chain redirect below uses it. It targets
                // tAD2410 just as SetMasterAddressForDiscovery does.
                Package packet = new Package(this, tAD2410, null);
                RALDAREN_A2B_NODE tNode = null;
                ushort newI2CAddress = 0;
                ushort oldI2CAddress = 0;
                ushort nNodeI2CAddr = 0;
                // Both names are resolved before any type check. They are needed only to label the
                // three redirect writes.
                string sMasterName = getNodeNameFromID(pNode.nID, RALDAREN_A2B_NODE_TYPE.RALDAREN_A2B_MASTER);
                string sSlaveName = getNodeNameFromID(pNode.nID, RALDAREN_A2B_NODE_TYPE.RALDAREN_A2B_SLAVE);

                bool boolRc = false;
                #endregion

                // Slaves are tested first here, the reverse of SetMasterAddressForDiscovery. A
                // node of any other type leaves oldI2CAddress at 0, and 0 is returned.
                if (pNode.eType == RALDAREN_A2B_NODE_TYPE.RALDAREN_A2B_SLAVE)
                {
                    #region Local Variables
                    int nMasterNodeIndex = 0;
                    int nSrcNodeIndex = 0;
                    #endregion

                    // The master is looked up from the upper byte of the slave ID. For example,
                    // 0x0203 looks up 0x0200.
                    nMasterNodeIndex = GraphUtility.raldaren_a2b_getMasterNodeIndex(aA2BGraph, Convert.ToUInt16(pNode.nID & 0xFF00));
                    // A host-connected chain needs no redirect, so the slave's own bus address is
                    // what reaches it and is what gets returned.
                    if (((RALDAREN_A2B_NODE)aA2BGraph[nMasterNodeIndex]).nA2BSrcNodeID == 0xFF)
                    {
                        newI2CAddress = pNode.oProperties.nMasterI2CAddress;
                        // On this path the returned value is the node's own nBusI2CAddress. No
                        // write takes place.
                        oldI2CAddress = pNode.oProperties.nBusI2CAddress;
                        tNode = pNode;
                    }
                    else
                    {
                        // The route goes through the slave that feeds this chain's master, exactly
                        // as in SetMasterAddressForDiscovery.
                        nSrcNodeIndex = GraphUtility.raldaren_a2b_getSlaveNodeIndex(aA2BGraph, ((RALDAREN_A2B_NODE)aA2BGraph[nMasterNodeIndex]).nA2BSrcNodeID);
                        tNode = (RALDAREN_A2B_NODE)aA2BGraph[nSrcNodeIndex];
                        newI2CAddress = tNode.oProperties.nMasterI2CAddress;
                        oldI2CAddress = tNode.oProperties.nBusI2CAddress;
                        // The CHIP value here is pNode's own bus address.
                        // SetMasterAddressForDiscovery writes the master address instead, which is
                        // what makes the two methods differ.
                        nNodeI2CAddr = pNode.oProperties.nBusI2CAddress;
                        boolRc = true;
                    }
                }
                else if (pNode.eType == RALDAREN_A2B_NODE_TYPE.RALDAREN_A2B_MASTER)
                {
                    // A host-connected master returns its own bus address, which reaches whichever
                    // slave its NODEADR currently selects.
                    if (pNode.nA2BSrcNodeID == 255)
                    {
                        newI2CAddress = pNode.oProperties.nMasterI2CAddress;
                        oldI2CAddress = pNode.oProperties.nBusI2CAddress;
                        tNode = pNode;
                    }
                    else
                    {

                        #region Local Variables
                        long nMasterNodeIndex = 0;
                        #endregion
                        // The master to which this node is connected
                        nMasterNodeIndex = GraphUtility.raldaren_a2b_getSlaveNodeIndex(aA2BGraph, pNode.nA2BSrcNodeID);
                        // The feeding slave of another chain acts as relay. Its master address
                        // carries the NODEADR writes and its bus address carries the CHIP write.
                        tNode = (RALDAREN_A2B_NODE)aA2BGraph[(int)nMasterNodeIndex];
                        newI2CAddress = tNode.oProperties.nMasterI2CAddress;
                        oldI2CAddress = tNode.oProperties.nBusI2CAddress;
                        // CHIP receives pNode's bus address, so after the redirect the relay
                        // forwards to the slaves behind pNode instead of to pNode's master
                        // registers.
                        nNodeI2CAddr = pNode.oProperties.nBusI2CAddress;
                        boolRc = true;
                    }
                }
                // The same three writes as SetMasterAddressForDiscovery. Only the value written to
                // CHIP differs.
                if (boolRc == true)
                {
                    packet.RegisterByteLength = 1;
                    packet.values = new byte[1];

                    // Extend zero crossing and write NODEADR with new address.
                    packet.deviceAddress = newI2CAddress << 1;
                    // The low byte of the relay slave's nID selects it on the upstream master. For
                    // example, relay 0x0103 is selected with 0x03.
                    packet.values[0] = (byte)(tNode.nID & 0xFF);
                    packet.address = 0x1;
                    packet.parameterName = "REG_A2B0_NODEADR (" + sMasterName + ")";
                    packet.mode = 0;

                    if (bLogCommand == false)
                    {
                        // A failed first or second write returns the relay's bus address without
                        // finishing the sequence. The caller cannot tell this result apart from a
                        // full redirect.
                        if (Write(packet) == false)
                        {
                            return oldI2CAddress;
                        }
                    }
                    else
                    {
                        packet.parameterName = "NODEADR";
                        i2cCommandInfo.AddI2CCommand("Write", packet, 1, sMasterName);
                    } // else Log command

                    // Write CHIP with new address.
                    packet.deviceAddress = oldI2CAddress << 1;
                    // The second write reaches the relay through its own bus address and sets
                    // CHIP. Only the low byte of nNodeI2CAddr is sent.
                    packet.values[0] = (byte)(nNodeI2CAddr);
                    packet.address = 0x0;
                    packet.parameterName = "REG_A2B0_CHIP (" + sSlaveName + ")";
                    packet.mode = 0;

                    if (bLogCommand == false)
                    {
                        if (Write(packet) == false)
                        {
                            return oldI2CAddress;
                        }
                    }
                    else
                    {
                        packet.parameterName = "CHIP";
                        i2cCommandInfo.AddI2CCommand("Write", packet, 1, sSlaveName);
                    } // else Log command

                    // Revert zero crossing, write NODEADR with DIV bit toggled.
                    packet.deviceAddress = newI2CAddress << 1;
                    // Bit 0x20 is set on top of the relay number. For example, relay 3 gives 0x23.
                    packet.values[0] = (byte)((tNode.nID & 0xFF) | 0x20);
                    packet.address = 0x1;
                    packet.parameterName = "REG_A2B0_NODEADR (" + sMasterName + ")";
                    packet.mode = 0;

                    if (bLogCommand == false)
                    {
                        if (Write(packet) == false)
                        {
                            goto labelComplete;
                        }
                    }
                    else
                    {
                        packet.parameterName = "NODEADR";
                        i2cCommandInfo.AddI2CCommand("Write", packet, 1, sMasterName);
                    } // else Log command

                    // This label is reached on both success and failure of the last write. Either
                    // way, the bus address is what gets returned.
                    labelComplete:
                    newI2CAddress = oldI2CAddress;
                }
                // Always returns oldI2CAddress: the relay's bus address on cross-chain paths, the
                // node's own bus address on host-connected paths, and 0 for a node of any other
                // type.
                return oldI2CAddress;

            }

            /// <summary>
            /// Final step for a master: spread-spectrum setup, NODEADR reset, slot format, data
            /// control, optional I2SRRATE, then CONTROL to start the new structure. Non-master
            /// nodes write nothing and return true.
            /// </summary>
            bool EnableDataFlow(ref RALDAREN_A2B_NODE pNode)
            {
                #region Local Variables
                bool boolRc = true;
                // The 7-bit address is narrowed to a byte and then shifted into the 8-bit write
                // form when assigned to deviceAddress.
                byte nMasterAddr = (byte)(SetMasterAddressForDiscovery(ref pNode, A2BGraphNodes, this));
                Package packet = new Package(this, this, null);
                packet.deviceAddress = nMasterAddr << 1;
                packet.RegisterByteLength = 1;
                packet.values = new byte[1];
                #endregion
                string sMasterName = getNodeNameFromID(pNode.nID, RALDAREN_A2B_NODE_TYPE.RALDAREN_A2B_MASTER);

                // Masters only. A slave or any other node type returns the initial true with no
                // writes.
                if (pNode.eType == RALDAREN_A2B_NODE_TYPE.RALDAREN_A2B_MASTER)
                {
                    // Spread-spectrum setup runs first. It may change NODEADR on the master and
                    // may redirect a relay, which is why NODEADR is written again straight after
                    // it. Any failure inside it is not reported back to this method.
                    a2b_ConfigSpreadSpectrum(ref pNode);

                    // NODEADR 0 points the master back at its first slave before the CONTROL
                    // write.
                    packet.values[0] = 0;
                    packet.address = 0x1;
                    packet.parameterName = "REG_A2B0_NODEADR (" + sMasterName + ")";
                    packet.mode = 0;

                    if (bLogCommand == false)
                    {
                        boolRc = Write(packet);

                        if (boolRc == false)
                        {
                            return boolRc;
                        }
                    }
                    else
                    {
                        packet.parameterName = "NODEADR";
                        i2cCommandInfo.AddI2CCommand("Write", packet, 1, sMasterName);
                    }

                    // SLOTFMT at 0x10 and DATCTL at 0x11 come from the stored CTL property block.
                    // Both are written before CONTROL starts the new structure.
                    packet.values[0] = (byte)pNode.oProperties.nCTLRegister.nREG_A2B_SLOTFMT;
                    packet.address = 0x10;
                    packet.parameterName = "REG_A2B0_SLOTFMT (" + sMasterName + ")";
                    packet.mode = 0;

                    // SLOTFMT and DATCTL failures are recorded in boolRc but do not stop the
                    // sequence.
                    if (bLogCommand == false)
                    {
                        boolRc = Write(packet);
                    }
                    else
                    {
                        packet.parameterName = "SLOTFMT";
                        i2cCommandInfo.AddI2CCommand("Write", packet, 1, sMasterName);
                    }

                    packet.values[0] = (byte)pNode.oProperties.nCTLRegister.nREG_A2B_DATCTL;
                    packet.address = 0x11;
                    packet.parameterName = "REG_A2B0_DATCTL (" + sMasterName + ")";
                    packet.mode = 0;

                    if (bLogCommand == false)
                    {
                        boolRc = Write(packet);
                    }
                    else
                    {
                        packet.parameterName = "DATCTL";
                        i2cCommandInfo.AddI2CCommand("Write", packet, 1, sMasterName);
                    }

                    // I2SRRATE at 0x56 is written only outside the AD241X_SERIES generation. A
                    // failure here returns false before CONTROL is written.
                    if (pNode.eGen != RALDAREN_A2B_PRODUCT_GEN.RALDAREN_A2B_AD241X_SERIES)
                    {
                        packet.values[0] = (byte)pNode.oProperties.nI2CI2SRegister.nREG_AD242X0_I2SRRATE;
                        packet.address = 0x56;
                        packet.parameterName = "REG_AD242X0_I2SRRATE (" + sMasterName + ")";
                        packet.mode = 0;

                        if (bLogCommand == false)
                        {
                            boolRc = Write(packet);

                            if (boolRc == false)
                            {
                                return boolRc;
                            }
                        }
                        else
                        {
                            packet.parameterName = "I2SRRATE";
                            i2cCommandInfo.AddI2CCommand("Write", packet, 1, sMasterName);
                        }
                    }

                    // Start the data flow by writing CONTROL with the new structure bit.
                    packet.values[0] = 0x01;
                    // Only bits 3 and 4 of the configured CONTROL are kept, so the value is 0x01
                    // plus those bits. For example, a stored 0x1F gives 0x19.
                    packet.values[0] |= (byte)(pNode.oProperties.nCTLRegister.nREG_A2B_CONTROL & 0x18);
                    packet.address = 0x12;
                    packet.parameterName = "REG_A2B0_CONTROL (" + sMasterName + ")";
                    packet.mode = 0;

                    if (bLogCommand == false)
                    {
                        // The result of this final CONTROL write is not folded into boolRc.
                        Write(packet);
                    }
                    else
                    {
                        packet.parameterName = "CONTROL";
                        i2cCommandInfo.AddI2CCommand("Write", packet, 1, sMasterName);
                    }
                }

                // The result comes from DATCTL, or from I2SRRATE when that write ran. An earlier
                // SLOTFMT failure is lost if either of them succeeds.
                return boolRc;
            }

            /// <summary>
            /// PLLCTL set-up for Chiron parts. With common settings, one broadcast write covers
            /// every slave. Otherwise each active Chiron slave on the chain is visited in turn.
            /// </summary>
            void a2b_ConfigSpreadSpectrum(ref RALDAREN_A2B_NODE pNode)
            {
                #region Local Variables
                Package packet = new Package(this, this, null);
                // The master address is taken from pNode, which EnableDataFlow passes as a master.
                // For a cross-chain master this runs the relay redirect once more.
                byte nMasterAddr = (byte)(SetMasterAddressForDiscovery(ref pNode, A2BGraphNodes, this));
                packet.deviceAddress = nMasterAddr << 1;
                packet.RegisterByteLength = 1;
                packet.values = new byte[1];
                #endregion
                string sMasterName = getNodeNameFromID(pNode.nID, RALDAREN_A2B_NODE_TYPE.RALDAREN_A2B_MASTER);

                // PLLCTL at 0x40 on the master is written only for Chiron parts. For any other
                // part, only the per-slave loop further down can run.
                if (pNode.IsChiron() == true)
                {
                    packet.values[0] = (byte)pNode.oProperties.nI2CI2SRegister.nREG_A2B_PLLCTL;
                    packet.address = 0x40;
                    packet.parameterName = "REG_A2B0_PLLCTL (" + sMasterName + ")";
                    packet.mode = 0;

                    if (bLogCommand == false)
                    {
                        if (Write(packet) == false)
                        {
                            return;
                        }
                    }
                    else
                    {
                        packet.parameterName = "PLLCTL";
                        i2cCommandInfo.AddI2CCommand("Write", packet, 1, sMasterName);
                    }

                    // With common settings a single PLLCTL write goes out after a broadcast
                    // NODEADR. Per-node settings are handled instead by the loop after this block.
                    if (pNode.bCommnSpreadSpectSettings == true)
                    {
                        // Broadcast the spread spectrum settings to all slaves.
                        packet.values[0] = 0x80;
                        // NODEADR is written with 0x80 instead of a slave position. The next
                        // PLLCTL write then goes through the bus address and carries the master's
                        // own PLLCTL value.
                        packet.address = 0x1;
                        packet.parameterName = "REG_A2B0_NODEADR (" + sMasterName + ")";
                        packet.mode = 0;

                        if (bLogCommand == false)
                        {
                            if (Write(packet) == false)
                            {
                                return;
                            }
                        }
                        else
                        {
                            packet.parameterName = "NODEADR";
                            i2cCommandInfo.AddI2CCommand("Write", packet, 1, sMasterName);
                        }

                        // The slave-side address is resolved from the master node. For a
                        // host-connected master this is the master's own bus address.
                        byte nSlaveAddr = (byte)(SetSlaveAddressForDiscovery(ref pNode, A2BGraphNodes, this));
                        packet.deviceAddress = nSlaveAddr << 1;
                        // In broadcast mode the master's PLLCTL value is reused, so every slave
                        // receives the same setting.
                        packet.values[0] = (byte)pNode.oProperties.nI2CI2SRegister.nREG_A2B_PLLCTL;
                        packet.address = 0x40;
                        packet.parameterName = "REG_A2B0_PLLCTL (" + sMasterName + ")";
                        packet.mode = 0;

                        if (bLogCommand == false)
                        {
                            if (Write(packet) == false)
                            {
                                return;
                            }
                        }
                        else
                        {
                            packet.parameterName = "PLLCTL";
                            i2cCommandInfo.AddI2CCommand("Write", packet, 1, sMasterName);
                        }
                    }
                }

                // This is checked after the Chiron block, so a non-Chiron master with per-node
                // settings still visits its Chiron slaves.
                if (pNode.bCommnSpreadSpectSettings == false)
                {
                    // Iteration starts at slave 0 of this master (low byte 0) and steps up by one.
                    // It covers nNumSlaveNodesContdToMaster IDs.
                    ushort nSlaveNodeID = (ushort)(pNode.nID & 0xFF00);
                    for (int i = 0; i < pNode.nNumSlaveNodesContdToMaster; i++)
                    {
                        int nSlaveNodeIndex = GraphUtility.raldaren_a2b_getSlaveNodeIndex(A2BGraphNodes, nSlaveNodeID);
                        RALDAREN_A2B_NODE tSlaveNode = (RALDAREN_A2B_NODE)A2BGraphNodes[nSlaveNodeIndex];

                        // Inactive or non-Chiron slaves are skipped, but nSlaveNodeID still
                        // advances.
                        if (tSlaveNode.bActive == 1 && tSlaveNode.IsChiron() == true)
                        {
                            // Each slave gets its own master-address lookup, because a cross-chain
                            // slave needs its relay redirect before NODEADR can be written.
                            nMasterAddr = (byte)(SetMasterAddressForDiscovery(ref tSlaveNode, A2BGraphNodes, this));
                            packet.deviceAddress = nMasterAddr << 1;
                            // Selects this slave by position. For example, 0x0102 is selected with
                            // 0x02.
                            packet.values[0] = (byte)(nSlaveNodeID & 0xFF);
                            packet.address = 0x1;
                            packet.parameterName = "REG_A2B0_NODEADR (" + sMasterName + ")";
                            packet.mode = 0;

                            if (bLogCommand == false)
                            {
                                if (Write(packet) == false)
                                {
                                    return;
                                }
                            }
                            else
                            {
                                packet.parameterName = "NODEADR";
                                i2cCommandInfo.AddI2CCommand("Write", packet, 1, sMasterName);
                            }

                            // Resolved after NODEADR so that the bus address reaches the slave
                            // just selected.
                            byte nSlaveAddr = (byte)(SetSlaveAddressForDiscovery(ref tSlaveNode, A2BGraphNodes, this));
                            string sSlaveName = getNodeNameFromID(tSlaveNode.nID, RALDAREN_A2B_NODE_TYPE.RALDAREN_A2B_SLAVE);
                            packet.deviceAddress = nSlaveAddr << 1;
                            // Each slave's own PLLCTL value is written here, unlike the broadcast
                            // path, which sends the master's value to all of them.
                            packet.values[0] = (byte)tSlaveNode.oProperties.nI2CI2SRegister.nREG_A2B_PLLCTL;
                            packet.address = 0x40;
                            packet.parameterName = "REG_A2B0_PLLCTL (" + sSlaveName + ")";
                            packet.mode = 0;

                            if (bLogCommand == false)
                            {
                                if (Write(packet) == false)
                                {
                                    return;
                                }
                            }
                            else
                            {
                                packet.parameterName = "PLLCTL";
                                i2cCommandInfo.AddI2CCommand("Write", packet, 1, sSlaveName);
                            }
                        }
                        nSlaveNodeID++;
                    }
                }
            }

            #region  slave configuration
            /// <summary>
            /// Selects the slave via NODEADR, then writes its slot counts, I2C/I2S, PDM, error,
            /// GPIO, pin-interrupt, test-mode, generation blocks, interrupt masks and BECCTL. Most
            /// failures return immediately.
            /// </summary>
            bool SlaveConfig(ref RALDAREN_A2B_NODE pNode)
            {
                #region Local Variables
                // Starts true and is returned as is when every write succeeds or when log mode
                // records everything.
                bool boolRc = true;
                Package packet = new Package(this, this, null);
                // Resolved from the slave itself. For a slave of a cross-chain master this call
                // also runs the relay redirect.
                byte nMasterAddr = (byte)(SetMasterAddressForDiscovery(ref pNode, A2BGraphNodes, this));
                #endregion
                string sMasterName = getNodeNameFromID(pNode.nID, RALDAREN_A2B_NODE_TYPE.RALDAREN_A2B_MASTER);
                string sSlaveName = getNodeNameFromID(pNode.nID, RALDAREN_A2B_NODE_TYPE.RALDAREN_A2B_SLAVE);

                // The first write goes to the driving master. After it, deviceAddress switches to
                // the slave's bus address for every remaining write.
                packet.deviceAddress = nMasterAddr << 1;
                packet.RegisterByteLength = 1;
                packet.values = new byte[1];
                // The cast keeps only the low byte of nID, which is the slave's position on its
                // chain.
                packet.values[0] = (byte)(pNode.nID);
                packet.address = 0x1;
                packet.parameterName = "REG_A2B0_NODEADR (" + sMasterName + ")";
                packet.mode = 0;

                // A failed NODEADR write returns false before any slave register is touched.
                if (bLogCommand == false)
                {
                    boolRc = Write(packet);

                    if (boolRc == false)
                    {
                        return boolRc;
                    }
                }
                else
                {
                    packet.parameterName = "NODEADR";
                    i2cCommandInfo.AddI2CCommand("Write", packet, 1, sMasterName);
                }

                // Must follow the NODEADR write. The bus address reaches whichever slave NODEADR
                // just selected.
                byte nSlaveAddr = (byte)(SetSlaveAddressForDiscovery(ref pNode, A2BGraphNodes, this));
                packet.deviceAddress = nSlaveAddr << 1;

                // Only the AD241X_SERIES generation receives PLLCTL at this point.
                if (pNode.eGen == RALDAREN_A2B_PRODUCT_GEN.RALDAREN_A2B_AD241X_SERIES)
                {
                    packet.values[0] = (byte)pNode.oProperties.nI2CI2SRegister.nREG_A2B_PLLCTL;
                    packet.address = 0x40;
                    packet.parameterName = "REG_A2B0_PLLCTL (" + sSlaveName + ")";
                    packet.mode = 0;

                    if (bLogCommand == false)
                    {
                        boolRc = Write(packet);

                        if (boolRc == false)
                        {
                            return boolRc;
                        }
                    }
                    else
                    {
                        packet.parameterName = "PLLCTL";
                        i2cCommandInfo.AddI2CCommand("Write", packet, 1, sSlaveName);
                    }
                }

                // Slot counts come first: BCDNSLOTS at 0x0A, LDNSLOTS at 0x0B and LUPSLOTS at
                // 0x0C. ReConfigSlot later sums the local counts written here into the master's
                // totals.
                packet.values[0] = (byte)pNode.oProperties.nCTLRegister.nREG_A2B_BCDNSLOTS;
                packet.address = 0x0A;
                packet.parameterName = "REG_A2B0_BCDNSLOTS (" + sSlaveName + ")";
                packet.mode = 0;

                if (bLogCommand == false)
                {
                    boolRc = Write(packet);

                    if (boolRc == false)
                    {
                        return boolRc;
                    }
                }
                else
                {
                    packet.parameterName = "BCDNSLOTS";
                    i2cCommandInfo.AddI2CCommand("Write", packet, 1, sSlaveName);
                }

                // The local downstream count written here is the same stored value that
                // ReConfigSlot adds into the running downstream sum.
                packet.values[0] = (byte)pNode.oProperties.nCTLRegister.nREG_A2B_LDNSLOTS;
                packet.address = 0x0B;
                packet.parameterName = "REG_A2B0_LDNSLOTS (" + sSlaveName + ")";
                packet.mode = 0;

                if (bLogCommand == false)
                {
                    boolRc = Write(packet);

                    if (boolRc == false)
                    {
                        return boolRc;
                    }
                }
                else
                {
                    packet.parameterName = "LDNSLOTS";
                    i2cCommandInfo.AddI2CCommand("Write", packet, 1, sSlaveName);
                }

                // The local upstream count at 0x0C. ReConfigSlot adds the same stored value into
                // the running upstream sum.
                packet.values[0] = (byte)pNode.oProperties.nCTLRegister.nREG_A2B_LUPSLOTS;
                packet.address = 0x0C;
                packet.parameterName = "REG_A2B0_LUPSLOTS (" + sSlaveName + ")";
                packet.mode = 0;

                if (bLogCommand == false)
                {
                    boolRc = Write(packet);

                    if (boolRc == false)
                    {
                        return boolRc;
                    }
                }
                else
                {
                    packet.parameterName = "LUPSLOTS";
                    i2cCommandInfo.AddI2CCommand("Write", packet, 1, sSlaveName);
                }

                // I2CCFG at 0x3F on the slave side, from the same stored property block the master
                // uses.
                packet.values[0] = (byte)pNode.oProperties.nI2CI2SRegister.nREG_A2B_I2CCFG;
                packet.address = 0x3F;
                packet.parameterName = "REG_A2B0_I2CCFG (" + sSlaveName + ")";
                packet.mode = 0;

                if (bLogCommand == false)
                {
                    boolRc = Write(packet);

                    if (boolRc == false)
                    {
                        return boolRc;
                    }
                }
                else
                {
                    packet.parameterName = "I2CCFG";
                    i2cCommandInfo.AddI2CCommand("Write", packet, 1, sSlaveName);
                }

                // SYNCOFFSET, I2SGCFG, I2SCFG and I2SRATE are written only for the listed parts.
                // Others keep their reset values.
                if (pNode.ePartNum == RALDAREN_A2B_PART_NUM_TYPE.RALDAREN_A2B_AD2410 ||
                    pNode.ePartNum == RALDAREN_A2B_PART_NUM_TYPE.RALDAREN_A2B_AD2403 ||
                    pNode.ePartNum == RALDAREN_A2B_PART_NUM_TYPE.RALDAREN_A2B_AD2423 ||
                    pNode.ePartNum == RALDAREN_A2B_PART_NUM_TYPE.RALDAREN_A2B_AD2425 ||
                    pNode.ePartNum == RALDAREN_A2B_PART_NUM_TYPE.RALDAREN_A2B_AD2435 ||
                    pNode.ePartNum == RALDAREN_A2B_PART_NUM_TYPE.RALDAREN_A2B_AD2428)
                {
                    // SYNCOFFSET at 0x46 is the first of the four writes gated on part number. A
                    // failure here returns before I2SGCFG, I2SCFG and I2SRATE.
                    packet.values[0] = (byte)pNode.oProperties.nI2CI2SRegister.nREG_A2B_SYNCOFFSET;
                    packet.address = 0x46;
                    packet.parameterName = "REG_A2B0_SYNCOFFSET (" + sSlaveName + ")";
                    packet.mode = 0;

                    if (bLogCommand == false)
                    {
                        boolRc = Write(packet);

                        if (boolRc == false)
                        {
                            return boolRc;
                        }
                    }
                    else
                    {
                        packet.parameterName = "SYNCOFFSET";
                        i2cCommandInfo.AddI2CCommand("Write", packet, 1, sSlaveName);
                    }

                    // I2SGCFG at 0x41. The master gets its I2SGCFG in MasterConfigForDiscovery
                    // instead.
                    packet.values[0] = (byte)pNode.oProperties.nI2CI2SRegister.nREG_A2B_I2SGCFG;
                    packet.address = 0x41;
                    packet.parameterName = "REG_A2B0_I2SGCFG (" + sSlaveName + ")";
                    packet.mode = 0;

                    if (bLogCommand == false)
                    {
                        boolRc = Write(packet);

                        if (boolRc == false)
                        {
                            return boolRc;
                        }
                    }
                    else
                    {
                        packet.parameterName = "I2SGCFG";
                        i2cCommandInfo.AddI2CCommand("Write", packet, 1, sSlaveName);
                    }

                    // I2SCFG at 0x42, written only for the listed parts.
                    packet.values[0] = (byte)pNode.oProperties.nI2CI2SRegister.nREG_A2B_I2SCFG;
                    packet.address = 0x42;
                    packet.parameterName = "REG_A2B0_I2SCFG (" + sSlaveName + ")";
                    packet.mode = 0;

                    if (bLogCommand == false)
                    {
                        boolRc = Write(packet);

                        if (boolRc == false)
                        {
                            return boolRc;
                        }
                    }
                    else
                    {
                        packet.parameterName = "I2SCFG";
                        i2cCommandInfo.AddI2CCommand("Write", packet, 1, sSlaveName);
                    }

                    // I2SRATE at 0x43 is the last of the part-gated writes.
                    packet.values[0] = (byte)pNode.oProperties.nI2CI2SRegister.nREG_A2B_I2SRATE;
                    packet.address = 0x43;
                    packet.parameterName = "REG_A2B0_I2SRATE (" + sSlaveName + ")";
                    packet.mode = 0;

                    if (bLogCommand == false)
                    {
                        boolRc = Write(packet);

                        if (boolRc == false)
                        {
                            return boolRc;
                        }
                    }
                    else
                    {
                        packet.parameterName = "I2SRATE";
                        i2cCommandInfo.AddI2CCommand("Write", packet, 1, sSlaveName);
                    }
                }

                if (pNode.ePartNum != RALDAREN_A2B_PART_NUM_TYPE.RALDAREN_A2B_AD2403 &&
                    pNode.ePartNum != RALDAREN_A2B_PART_NUM_TYPE.RALDAREN_A2B_AD2423)
                {
                    packet.values[0] = (byte)pNode.oProperties.nI2CI2SRegister.nREG_A2B_PDMCTL;
                    packet.address = 0x47;
                    packet.parameterName = "REG_A2B0_PDMCTL (" + sSlaveName + ")";
                    packet.mode = 0;

                    if (bLogCommand == false)
                    {
                        boolRc = Write(packet);

                        if (boolRc == false)
                        {
                            return boolRc;
                        }
                    }
                    else
                    {
                        packet.parameterName = "PDMCTL";
                        i2cCommandInfo.AddI2CCommand("Write", packet, 1, sSlaveName);
                    }
                }

                // PDMCTL2 at 0x5D is gated on IsChiron only, independent of the part check just
                // above it.
                if (pNode.IsChiron() == true)
                {
                    packet.values[0] = (byte)pNode.oProperties.nI2CI2SRegister.nREG_A2B_PDMCTL2;
                    packet.address = 0x5D;
                    packet.parameterName = "REG_AD242X0_PDMCTL2 (" + sSlaveName + ")";
                    packet.mode = 0;

                    if (bLogCommand == false)
                    {
                        boolRc = Write(packet);

                        if (boolRc == false)
                        {
                            return boolRc;
                        }
                    }
                    else
                    {
                        packet.parameterName = "PDMCTL2";
                        i2cCommandInfo.AddI2CCommand("Write", packet, 1, sSlaveName);
                    }
                }

                // ERRMGMT at 0x48 is written for every slave that reaches this point.
                packet.values[0] = (byte)pNode.oProperties.nI2CI2SRegister.nREG_A2B_ERRMGMT;
                packet.address = 0x48;
                packet.parameterName = "REG_A2B0_ERRMGMT (" + sSlaveName + ")";
                packet.mode = 0;

                if (bLogCommand == false)
                {
                    boolRc = Write(packet);

                    if (boolRc == false)
                    {
                        return boolRc;
                    }
                }
                else
                {
                    packet.parameterName = "ERRMGMT";
                    i2cCommandInfo.AddI2CCommand("Write", packet, 1, sSlaveName);
                }

                // CLKCFG at 0x49 only for the AD241X_SERIES generation. Newer slaves get CLK1CFG
                // and CLK2CFG in ad242xSlaveConfig.
                if (pNode.eGen == RALDAREN_A2B_PRODUCT_GEN.RALDAREN_A2B_AD241X_SERIES)
                {
                    packet.values[0] = (byte)pNode.oProperties.nPINIORegister.nREG_A2B_CLKCFG;
                    packet.address = 0x49;
                    packet.parameterName = "REG_A2B0_CLKCFG (" + sSlaveName + ")";
                    packet.mode = 0;

                    if (bLogCommand == false)
                    {
                        boolRc = Write(packet);

                        if (boolRc == false)
                        {
                            return boolRc;
                        }
                    }
                    else
                    {
                        packet.parameterName = "CLKCFG";
                        i2cCommandInfo.AddI2CCommand("Write", packet, 1, sSlaveName);
                    }
                }

                // GPIO data at 0x4A is written before the output enable at 0x4D, the same order
                // used for masters.
                packet.values[0] = (byte)pNode.oProperties.nPINIORegister.nREG_A2B_GPIODAT;
                packet.address = 0x4A;
                packet.parameterName = "REG_A2B0_GPIODAT (" + sSlaveName + ")";
                packet.mode = 0;

                if (bLogCommand == false)
                {
                    boolRc = Write(packet);

                    if (boolRc == false)
                    {
                        return boolRc;
                    }
                }
                else
                {
                    packet.parameterName = "GPIODAT";
                    i2cCommandInfo.AddI2CCommand("Write", packet, 1, sSlaveName);
                }

                packet.values[0] = (byte)pNode.oProperties.nPINIORegister.nREG_A2B_GPIOOEN;
                packet.address = 0x4D;
                packet.parameterName = "REG_A2B0_GPIOOEN (" + sSlaveName + ")";
                packet.mode = 0;

                if (bLogCommand == false)
                {
                    boolRc = Write(packet);

                    if (boolRc == false)
                    {
                        return boolRc;
                    }
                }
                else
                {
                    packet.parameterName = "GPIOOEN";
                    i2cCommandInfo.AddI2CCommand("Write", packet, 1, sSlaveName);
                }

                // Input enable at 0x4E, from the PINIO block.
                packet.values[0] = (byte)pNode.oProperties.nPINIORegister.nREG_A2B_GPIOIEN;
                packet.address = 0x4E;
                packet.parameterName = "REG_A2B0_GPIOIEN (" + sSlaveName + ")";
                packet.mode = 0;

                if (bLogCommand == false)
                {
                    boolRc = Write(packet);

                    if (boolRc == false)
                    {
                        return boolRc;
                    }
                }
                else
                {
                    packet.parameterName = "GPIOIEN";
                    i2cCommandInfo.AddI2CCommand("Write", packet, 1, sSlaveName);
                }

                // Pin interrupt enable at 0x50, then invert at 0x51 and PINCFG at 0x52.
                packet.values[0] = (byte)pNode.oProperties.nPINIORegister.nREG_A2B_PINTEN;
                packet.address = 0x50;
                packet.parameterName = "REG_A2B0_PINTEN (" + sSlaveName + ")";
                packet.mode = 0;

                if (bLogCommand == false)
                {
                    boolRc = Write(packet);

                    if (boolRc == false)
                    {
                        return boolRc;
                    }
                }
                else
                {
                    packet.parameterName = "PINTEN";
                    i2cCommandInfo.AddI2CCommand("Write", packet, 1, sSlaveName);
                }

                packet.values[0] = (byte)pNode.oProperties.nPINIORegister.nREG_A2B_PINTINV;
                packet.address = 0x51;
                packet.parameterName = "REG_A2B0_PINTINV (" + sSlaveName + ")";
                packet.mode = 0;

                if (bLogCommand == false)
                {
                    boolRc = Write(packet);

                    if (boolRc == false)
                    {
                        return boolRc;
                    }
                }
                else
                {
                    packet.parameterName = "PINTINV";
                    i2cCommandInfo.AddI2CCommand("Write", packet, 1, sSlaveName);
                }

                packet.values[0] = (byte)pNode.oProperties.nPINIORegister.nREG_A2B_PINCFG;
                packet.address = 0x52;
                packet.parameterName = "REG_A2B0_PINCFG (" + sSlaveName + ")";
                packet.mode = 0;

                if (bLogCommand == false)
                {
                    boolRc = Write(packet);

                    if (boolRc == false)
                    {
                        return boolRc;
                    }
                }
                else
                {
                    packet.parameterName = "PINCFG";
                    i2cCommandInfo.AddI2CCommand("Write", packet, 1, sSlaveName);
                }

                // TESTMODE at 0x20 from the PRBS block, written for every generation.
                packet.values[0] = (byte)pNode.oProperties.nPRBSRegister.nREG_A2B_TESTMODE;
                packet.address = 0x20;
                packet.parameterName = "REG_A2B0_TESTMODE (" + sSlaveName + ")";
                packet.mode = 0;

                if (bLogCommand == false)
                {
                    boolRc = Write(packet);

                    if (boolRc == false)
                    {
                        return boolRc;
                    }
                }
                else
                {
                    packet.parameterName = "TESTMODE";
                    i2cCommandInfo.AddI2CCommand("Write", packet, 1, sSlaveName);
                }

                // A failure in the ad242x/ad243x helpers stops the sequence before INTMSK0 is
                // written.
                if (pNode.eGen == RALDAREN_A2B_PRODUCT_GEN.RALDAREN_A2B_AD243X_SERIES ||
                    pNode.eGen == RALDAREN_A2B_PRODUCT_GEN.RALDAREN_A2B_AD242X_SERIES)
                {
                    // The helpers reuse nSlaveAddr resolved above. They write no NODEADR of their
                    // own and rely on the selection made at the start of this method.
                    boolRc = ad242xSlaveConfig(ref pNode, nSlaveAddr);

                    if (boolRc == false)
                    {
                        return boolRc;
                    }
                }

                if (pNode.eGen == RALDAREN_A2B_PRODUCT_GEN.RALDAREN_A2B_AD243X_SERIES)
                {
                    boolRc = ad243xSlaveConfig(ref pNode, nSlaveAddr);

                    if (boolRc == false)
                    {
                        return boolRc;
                    }
                }

                // Interrupt masks INTMSK0 at 0x1B and INTMSK1 at 0x1C come after the generation
                // blocks. Slaves get no INTMSK2 write in this class.
                packet.values[0] = (byte)pNode.oProperties.nINTRegister.nREG_A2B_INTMSK0;
                packet.address = 0x1B;
                packet.parameterName = "REG_A2B0_INTMSK0 (" + sSlaveName + ")";
                packet.mode = 0;

                if (bLogCommand == false)
                {
                    boolRc = Write(packet);

                    if (boolRc == false)
                    {
                        return boolRc;
                    }
                }
                else
                {
                    packet.parameterName = "INTMSK0";
                    i2cCommandInfo.AddI2CCommand("Write", packet, 1, sSlaveName);
                }

                packet.values[0] = (byte)pNode.oProperties.nINTRegister.nREG_A2B_INTMSK1;
                packet.address = 0x1C;
                packet.parameterName = "REG_A2B0_INTMSK1 (" + sSlaveName + ")";
                packet.mode = 0;

                if (bLogCommand == false)
                {
                    boolRc = Write(packet);

                    if (boolRc == false)
                    {
                        return boolRc;
                    }
                }
                else
                {
                    packet.parameterName = "INTMSK1";
                    i2cCommandInfo.AddI2CCommand("Write", packet, 1, sSlaveName);
                }

                // BECCTL at 0x1E comes last. With nothing after it, its result is returned
                // directly.
                packet.values[0] = (byte)pNode.oProperties.nINTRegister.nREG_A2B_BECCTL;
                packet.address = 0x1E;
                packet.parameterName = "REG_A2B0_BECCTL (" + sSlaveName + ")";
                packet.mode = 0;

                if (bLogCommand == false)
                {
                    boolRc = Write(packet);
                }
                else
                {
                    packet.parameterName = "BECCTL";
                    i2cCommandInfo.AddI2CCommand("Write", packet, 1, sSlaveName);
                }

                return boolRc;
            }

            /// <summary>
            /// Writes the AD242x-only clock, slot-mask, GPIO-over-distance, mailbox, SUSCFG and I2S
            /// rate-reduction registers through the given 7-bit bus address. It stops at the first
            /// failed write.
            /// </summary>
            public bool ad242xSlaveConfig(ref RALDAREN_A2B_NODE pNode, byte pSlaveAddr)
            {
                #region Local Variables
                bool boolRc = true;
                Package pack = new Package(this, this, null);
                #endregion
                string sMasterName = getNodeNameFromID(pNode.nID, RALDAREN_A2B_NODE_TYPE.RALDAREN_A2B_MASTER);
                string sSlaveName = getNodeNameFromID(pNode.nID, RALDAREN_A2B_NODE_TYPE.RALDAREN_A2B_SLAVE);

                // pSlaveAddr is already a 7-bit bus address from SetSlaveAddressForDiscovery, and
                // shifting it gives the 8-bit write form.
                pack.deviceAddress = pSlaveAddr << 1;
                pack.RegisterByteLength = 1;
                pack.values = new byte[1];
                // CLK1CFG at 0x59 and CLK2CFG at 0x5A come from the PINIO block, replacing the
                // single CLKCFG used by the older generation.
                pack.values[0] = (byte)pNode.oProperties.nPINIORegister.nREG_AD242X0_CLK1CFG;
                pack.address = 0x59;
                pack.parameterName = "REG_AD242X0_CLK1CFG (" + sSlaveName + ")";
                pack.mode = 0;

                if (bLogCommand == false)
                {
                    boolRc = Write(pack);

                    if (boolRc == false)
                    {
                        goto labelExit;
                    }
                }
                else
                {
                    pack.parameterName = "CLK1CFG";
                    i2cCommandInfo.AddI2CCommand("Write", pack, 1, sSlaveName);
                }

                pack.values[0] = (byte)pNode.oProperties.nPINIORegister.nREG_AD242X0_CLK2CFG;
                pack.address = 0x5A;
                pack.parameterName = "REG_AD242X0_CLK2CFG (" + sSlaveName + ")";
                pack.mode = 0;

                if (bLogCommand == false)
                {
                    boolRc = Write(pack);

                    if (boolRc == false)
                    {
                        goto labelExit;
                    }
                }
                else
                {
                    pack.parameterName = "CLK2CFG";
                    i2cCommandInfo.AddI2CCommand("Write", pack, 1, sSlaveName);
                }

                // Upstream slot masks UPMASK0 to UPMASK3 sit at 0x60 to 0x63, followed by UPOFFSET
                // at 0x64.
                pack.values[0] = (byte)pNode.oProperties.nCTLRegister.nREG_AD242X0_UPMASK0;
                pack.address = 0x60;
                pack.parameterName = "REG_AD242X0_UPMASK0 (" + sSlaveName + ")";
                pack.mode = 0;

                if (bLogCommand == false)
                {
                    boolRc = Write(pack);

                    if (boolRc == false)
                    {
                        goto labelExit;
                    }
                }
                else
                {
                    pack.parameterName = "UPMASK0";
                    i2cCommandInfo.AddI2CCommand("Write", pack, 1, sSlaveName);
                }

                pack.values[0] = (byte)pNode.oProperties.nCTLRegister.nREG_AD242X0_UPMASK1;
                pack.address = 0x61;
                pack.parameterName = "REG_AD242X0_UPMASK1 (" + sSlaveName + ")";
                pack.mode = 0;

                if (bLogCommand == false)
                {
                    boolRc = Write(pack);

                    if (boolRc == false)
                    {
                        goto labelExit;
                    }
                }
                else
                {
                    pack.parameterName = "UPMASK1";
                    i2cCommandInfo.AddI2CCommand("Write", pack, 1, sSlaveName);
                }

                pack.values[0] = (byte)pNode.oProperties.nCTLRegister.nREG_AD242X0_UPMASK2;
                pack.address = 0x62;
                pack.parameterName = "REG_AD242X0_UPMASK2 (" + sSlaveName + ")";
                pack.mode = 0;

                if (bLogCommand == false)
                {
                    boolRc = Write(pack);

                    if (boolRc == false)
                    {
                        goto labelExit;
                    }
                }
                else
                {
                    pack.parameterName = "UPMASK2";
                    i2cCommandInfo.AddI2CCommand("Write", pack, 1, sSlaveName);
                }

                pack.values[0] = (byte)pNode.oProperties.nCTLRegister.nREG_AD242X0_UPMASK3;
                pack.address = 0x63;
                pack.parameterName = "REG_AD242X0_UPMASK3 (" + sSlaveName + ")";
                pack.mode = 0;

                if (bLogCommand == false)
                {
                    boolRc = Write(pack);

                    if (boolRc == false)
                    {
                        goto labelExit;
                    }
                }
                else
                {
                    pack.parameterName = "UPMASK3";
                    i2cCommandInfo.AddI2CCommand("Write", pack, 1, sSlaveName);
                }

                pack.values[0] = (byte)pNode.oProperties.nCTLRegister.nREG_AD242X0_UPOFFSET;
                pack.address = 0x64;
                pack.parameterName = "REG_AD242X0_UPOFFSET (" + sSlaveName + ")";
                pack.mode = 0;

                if (bLogCommand == false)
                {
                    boolRc = Write(pack);

                    if (boolRc == false)
                    {
                        goto labelExit;
                    }
                }
                else
                {
                    pack.parameterName = "UPOFFSET";
                    i2cCommandInfo.AddI2CCommand("Write", pack, 1, sSlaveName);
                }

                // Downstream masks DNMASK0 to DNMASK3 sit at 0x65 to 0x68, followed by DNOFFSET at
                // 0x69.
                pack.values[0] = (byte)pNode.oProperties.nCTLRegister.nREG_AD242X0_DNMASK0;
                pack.address = 0x65;
                pack.parameterName = "REG_AD242X0_DNMASK0 (" + sSlaveName + ")";
                pack.mode = 0;

                if (bLogCommand == false)
                {
                    boolRc = Write(pack);

                    if (boolRc == false)
                    {
                        goto labelExit;
                    }
                }
                else
                {
                    pack.parameterName = "DNMASK0";
                    i2cCommandInfo.AddI2CCommand("Write", pack, 1, sSlaveName);
                }

                pack.values[0] = (byte)pNode.oProperties.nCTLRegister.nREG_AD242X0_DNMASK1;
                pack.address = 0x66;
                pack.parameterName = "REG_AD242X0_DNMASK1 (" + sSlaveName + ")";
                pack.mode = 0;

                if (bLogCommand == false)
                {
                    boolRc = Write(pack);

                    if (boolRc == false)
                    {
                        goto labelExit;
                    }
                }
                else
                {
                    pack.parameterName = "DNMASK1";
                    i2cCommandInfo.AddI2CCommand("Write", pack, 1, sSlaveName);
                }

                pack.values[0] = (byte)pNode.oProperties.nCTLRegister.nREG_AD242X0_DNMASK2;
                pack.address = 0x67;
                pack.parameterName = "REG_AD242X0_DNMASK2 (" + sSlaveName + ")";
                pack.mode = 0;

                if (bLogCommand == false)
                {
                    boolRc = Write(pack);

                    if (boolRc == false)
                    {
                        goto labelExit;
                    }
                }
                else
                {
                    pack.parameterName = "DNMASK2";
                    i2cCommandInfo.AddI2CCommand("Write", pack, 1, sSlaveName);
                }

                pack.values[0] = (byte)pNode.oProperties.nCTLRegister.nREG_AD242X0_DNMASK3;
                pack.address = 0x68;
                pack.parameterName = "REG_AD242X0_DNMASK3 (" + sSlaveName + ")";
                pack.mode = 0;

                if (bLogCommand == false)
                {
                    boolRc = Write(pack);

                    if (boolRc == false)
                    {
                        goto labelExit;
                    }
                }
                else
                {
                    pack.parameterName = "DNMASK3";
                    i2cCommandInfo.AddI2CCommand("Write", pack, 1, sSlaveName);
                }

                pack.values[0] = (byte)pNode.oProperties.nCTLRegister.nREG_AD242X0_DNOFFSET;
                pack.address = 0x69;
                pack.parameterName = "REG_AD242X0_DNOFFSET (" + sSlaveName + ")";
                pack.mode = 0;

                if (bLogCommand == false)
                {
                    boolRc = Write(pack);

                    if (boolRc == false)
                    {
                        goto labelExit;
                    }
                }
                else
                {
                    pack.parameterName = "DNOFFSET";
                    i2cCommandInfo.AddI2CCommand("Write", pack, 1, sSlaveName);
                }

                // GPIO-over-distance masks GPIOD0MSK to GPIOD7MSK sit at 0x81 to 0x88, one
                // register per pin, from the GPIOD property block.
                pack.values[0] = (byte)pNode.oProperties.nGPIODRegister.nREG_AD242X0_GPIOD0MSK;
                pack.address = 0x81;
                pack.parameterName = "REG_AD242X0_GPIOD0MSK (" + sSlaveName + ")";
                pack.mode = 0;

                if (bLogCommand == false)
                {
                    boolRc = Write(pack);

                    if (boolRc == false)
                    {
                        goto labelExit;
                    }
                }
                else
                {
                    pack.parameterName = "GPIOD0MSK";
                    i2cCommandInfo.AddI2CCommand("Write", pack, 1, sSlaveName);
                }

                pack.values[0] = (byte)pNode.oProperties.nGPIODRegister.nREG_AD242X0_GPIOD1MSK;
                pack.address = 0x82;
                pack.parameterName = "REG_AD242X0_GPIOD1MSK (" + sSlaveName + ")";
                pack.mode = 0;

                if (bLogCommand == false)
                {
                    boolRc = Write(pack);

                    if (boolRc == false)
                    {
                        goto labelExit;
                    }
                }
                else
                {
                    pack.parameterName = "GPIOD1MSK";
                    i2cCommandInfo.AddI2CCommand("Write", pack, 1, sSlaveName);
                }

                pack.values[0] = (byte)pNode.oProperties.nGPIODRegister.nREG_AD242X0_GPIOD2MSK;
                pack.address = 0x83;
                pack.parameterName = "REG_AD242X0_GPIOD2MSK (" + sSlaveName + ")";
                pack.mode = 0;

                if (bLogCommand == false)
                {
                    boolRc = Write(pack);

                    if (boolRc == false)
                    {
                        goto labelExit;
                    }
                }
                else
                {
                    pack.parameterName = "GPIOD2MSK";
                    i2cCommandInfo.AddI2CCommand("Write", pack, 1, sSlaveName);
                }

                pack.values[0] = (byte)pNode.oProperties.nGPIODRegister.nREG_AD242X0_GPIOD3MSK;
                pack.address = 0x84;
                pack.parameterName = "REG_AD242X0_GPIOD3MSK (" + sSlaveName + ")";
                pack.mode = 0;

                if (bLogCommand == false)
                {
                    boolRc = Write(pack);

                    if (boolRc == false)
                    {
                        goto labelExit;
                    }
                }
                else
                {
                    pack.parameterName = "GPIOD3MSK";
                    i2cCommandInfo.AddI2CCommand("Write", pack, 1, sSlaveName);
                }

                pack.values[0] = (byte)pNode.oProperties.nGPIODRegister.nREG_AD242X0_GPIOD4MSK;
                pack.address = 0x85;
                pack.parameterName = "REG_AD242X0_GPIOD4MSK (" + sSlaveName + ")";
                pack.mode = 0;

                if (bLogCommand == false)
                {
                    boolRc = Write(pack);

                    if (boolRc == false)
                    {
                        goto labelExit;
                    }
                }
                else
                {
                    pack.parameterName = "GPIOD4MSK";
                    i2cCommandInfo.AddI2CCommand("Write", pack, 1, sSlaveName);
                }

                pack.values[0] = (byte)pNode.oProperties.nGPIODRegister.nREG_AD242X0_GPIOD5MSK;
                pack.address = 0x86;
                pack.parameterName = "REG_AD242X0_GPIOD5MSK (" + sSlaveName + ")";
                pack.mode = 0;

                if (bLogCommand == false)
                {
                    boolRc = Write(pack);

                    if (boolRc == false)
                    {
                        goto labelExit;
                    }
                }
                else
                {
                    pack.parameterName = "GPIOD5MSK";
                    i2cCommandInfo.AddI2CCommand("Write", pack, 1, sSlaveName);
                }

                pack.values[0] = (byte)pNode.oProperties.nGPIODRegister.nREG_AD242X0_GPIOD6MSK;
                pack.address = 0x87;
                pack.parameterName = "REG_AD242X0_GPIOD6MSK (" + sSlaveName + ")";
                pack.mode = 0;

                if (bLogCommand == false)
                {
                    boolRc = Write(pack);

                    if (boolRc == false)
                    {
                        goto labelExit;
                    }
                }
                else
                {
                    pack.parameterName = "GPIOD6MSK";
                    i2cCommandInfo.AddI2CCommand("Write", pack, 1, sSlaveName);
                }

                pack.values[0] = (byte)pNode.oProperties.nGPIODRegister.nREG_AD242X0_GPIOD7MSK;
                pack.address = 0x88;
                pack.parameterName = "REG_AD242X0_GPIOD7MSK (" + sSlaveName + ")";
                pack.mode = 0;

                if (bLogCommand == false)
                {
                    boolRc = Write(pack);

                    if (boolRc == false)
                    {
                        goto labelExit;
                    }
                }
                else
                {
                    pack.parameterName = "GPIOD7MSK";
                    i2cCommandInfo.AddI2CCommand("Write", pack, 1, sSlaveName);
                }

                // GPIODINV at 0x8A. 0x89 is skipped.
                pack.values[0] = (byte)pNode.oProperties.nGPIODRegister.nREG_AD242X0_GPIODINV;
                pack.address = 0x8A;
                pack.parameterName = "REG_AD242X0_GPIODINV (" + sSlaveName + ")";
                pack.mode = 0;

                if (bLogCommand == false)
                {
                    boolRc = Write(pack);

                    if (boolRc == false)
                    {
                        goto labelExit;
                    }
                }
                else
                {
                    pack.parameterName = "GPIODINV";
                    i2cCommandInfo.AddI2CCommand("Write", pack, 1, sSlaveName);
                }

                // GPIODEN is written after all eight masks and GPIODINV, so the masks are in place
                // when the function is enabled.
                pack.values[0] = (byte)pNode.oProperties.nGPIODRegister.nREG_AD242X0_GPIODEN;
                pack.address = 0x80;
                pack.parameterName = "REG_AD242X0_GPIODEN (" + sSlaveName + ")";
                pack.mode = 0;

                if (bLogCommand == false)
                {
                    boolRc = Write(pack);

                    if (boolRc == false)
                    {
                        goto labelExit;
                    }
                }
                else
                {
                    pack.parameterName = "GPIODEN";
                    i2cCommandInfo.AddI2CCommand("Write", pack, 1, sSlaveName);
                }

                // Mailbox control registers at 0x90 and 0x96, from the mailbox property block.
                pack.values[0] = (byte)pNode.oProperties.nMailBoxRegister.nREG_AD242X0_MBOX0CTL;
                pack.address = 0x90;
                pack.parameterName = "REG_AD242X0_MBOX0CTL (" + sSlaveName + ")";
                pack.mode = 0;

                if (bLogCommand == false)
                {
                    boolRc = Write(pack);

                    if (boolRc == false)
                    {
                        goto labelExit;
                    }
                }
                else
                {
                    pack.parameterName = "MBOX0CTL";
                    i2cCommandInfo.AddI2CCommand("Write", pack, 1, sSlaveName);
                }

                pack.values[0] = (byte)pNode.oProperties.nMailBoxRegister.nREG_AD242X0_MBOX1CTL;
                pack.address = 0x96;
                pack.parameterName = "REG_AD242X0_MBOX1CTL (" + sSlaveName + ")";
                pack.mode = 0;

                if (bLogCommand == false)
                {
                    boolRc = Write(pack);

                    if (boolRc == false)
                    {
                        goto labelExit;
                    }
                }
                else
                {
                    pack.parameterName = "MBOX1CTL";
                    i2cCommandInfo.AddI2CCommand("Write", pack, 1, sSlaveName);
                }

                // SUSCFG at 0x5C from the I2C/I2S block.
                pack.values[0] = (byte)pNode.oProperties.nI2CI2SRegister.nREG_AD242X0_SUSCFG;
                pack.address = 0x5C;
                pack.parameterName = "REG_AD242X0_SUSCFG (" + sSlaveName + ")";
                pack.mode = 0;

                if (bLogCommand == false)
                {
                    boolRc = Write(pack);

                    if (boolRc == false)
                    {
                        goto labelExit;
                    }
                }
                else
                {
                    pack.parameterName = "SUSCFG";
                    i2cCommandInfo.AddI2CCommand("Write", pack, 1, sSlaveName);
                }

                // I2SRRSOFFS at 0x58 is written before I2SRRCTL at 0x57, the reverse of their
                // address order.
                pack.values[0] = (byte)pNode.oProperties.nI2CI2SRegister.nREG_AD242X0_I2SRRSOFFS;
                pack.address = 0x58;
                pack.parameterName = "REG_AD242X0_I2SRRSOFFS (" + sSlaveName + ")";
                pack.mode = 0;

                if (bLogCommand == false)
                {
                    boolRc = Write(pack);

                    if (boolRc == false)
                    {
                        goto labelExit;
                    }
                }
                else
                {
                    pack.parameterName = "I2SRRSOFFS";
                    i2cCommandInfo.AddI2CCommand("Write", pack, 1, sSlaveName);
                }

                pack.values[0] = (byte)pNode.oProperties.nI2CI2SRegister.nREG_AD242X0_I2SRRCTL;
                pack.address = 0x57;
                pack.parameterName = "REG_AD242X0_I2SRRCTL (" + sSlaveName + ")";
                pack.mode = 0;

                if (bLogCommand == false)
                {
                    boolRc = Write(pack);

                    if (boolRc == false)
                    {
                        goto labelExit;
                    }
                }
                else
                {
                    pack.parameterName = "I2SRRCTL";
                    i2cCommandInfo.AddI2CCommand("Write", pack, 1, sSlaveName);
                }

                // Chiron parts also receive TXACTL and TXBCTL here. For an AD243x node these are
                // written again by ad243xSlaveConfig.
                if (pNode.IsChiron() == true)
                {
                    pack.values[0] = (byte)pNode.oProperties.nTUNINGRegister.nREG_A2B_TXACTL;
                    pack.address = 0x2E;
                    pack.parameterName = "REG_A2B0_TXACTL (" + sSlaveName + ")";
                    pack.mode = 0;

                    if (bLogCommand == false)
                    {
                        boolRc = Write(pack);

                        if (boolRc == false)
                        {
                            goto labelExit;
                        }
                    }
                    else
                    {
                        pack.parameterName = "TXACTL";
                        i2cCommandInfo.AddI2CCommand("Write", pack, 1, sSlaveName);
                    }

                    pack.values[0] = (byte)pNode.oProperties.nTUNINGRegister.nREG_A2B_TXBCTL;
                    pack.address = 0x30;
                    pack.parameterName = "REG_A2B0_TXBCTL (" + sSlaveName + ")";
                    pack.mode = 0;

                    if (bLogCommand == false)
                    {
                        // A TXBCTL failure still reaches labelExit with boolRc false, since it is
                        // the last write.
                        boolRc = Write(pack);

                        if (boolRc == false)
                        {
                        }
                    }
                    else
                    {
                        pack.parameterName = "TXBCTL";
                        i2cCommandInfo.AddI2CCommand("Write", pack, 1, sSlaveName);
                    }
                }

                // Reached on the first failed write, or after the last write that ran: I2SRRCTL
                // for non-Chiron parts, TXBCTL for Chiron parts.
                labelExit:
                return boolRc;
            }

            /// <summary>
            /// Writes only TXACTL and TXBCTL for an AD243x slave. The caller has already selected
            /// the slave through NODEADR.
            /// </summary>
            public bool ad243xSlaveConfig(ref RALDAREN_A2B_NODE pNode, byte pSlaveAddr)
            {
                #region Local Variables
                bool boolRc = true;
                Package pack = new Package(this, this, null);
                #endregion
                string sMasterName = getNodeNameFromID(pNode.nID, RALDAREN_A2B_NODE_TYPE.RALDAREN_A2B_MASTER);
                string sSlaveName = getNodeNameFromID(pNode.nID, RALDAREN_A2B_NODE_TYPE.RALDAREN_A2B_SLAVE);

                // Uses the bus address the caller resolved. No NODEADR write or relay redirect
                // happens in this method.
                pack.deviceAddress = pSlaveAddr << 1;
                pack.RegisterByteLength = 1;
                pack.values = new byte[1];
                // TXACTL at 0x2E and TXBCTL at 0x30 come from the TUNING block, with the same
                // values the Chiron branch of ad242xSlaveConfig sends.
                pack.values[0] = (byte)pNode.oProperties.nTUNINGRegister.nREG_A2B_TXACTL;
                pack.address = 0x2E;
                pack.parameterName = "REG_A2B0_TXACTL (" + sSlaveName + ")";
                pack.mode = 0;

                if (bLogCommand == false)
                {
                    boolRc = Write(pack);

                    if (boolRc == false)
                    {
                        goto labelExit;
                    }
                }
                else
                {
                    pack.parameterName = "TXACTL";
                    i2cCommandInfo.AddI2CCommand("Write", pack, 1, sSlaveName);
                }

                pack.values[0] = (byte)pNode.oProperties.nTUNINGRegister.nREG_A2B_TXBCTL;
                pack.address = 0x30;
                pack.parameterName = "REG_A2B0_TXBCTL (" + sSlaveName + ")";
                pack.mode = 0;

                if (bLogCommand == false)
                {
                    boolRc = Write(pack);

                    if (boolRc == false)
                    {

                    }
                }
                else
                {
                    pack.parameterName = "TXBCTL";
                    i2cCommandInfo.AddI2CCommand("Write", pack, 1, sSlaveName);
                }

                // Reached after a failed TXACTL with false, or after TXBCTL with that write's
                // result.
                labelExit:
                return boolRc;
            }

            #endregion
            #region  master configuration
            /// <summary>
            /// AD242x-only master registers: clock outputs, GPIO-over-distance masks and enable,
            /// I2SRRCTL, plus TXACTL/TXBCTL on Chiron parts. Writes go to the given 7-bit master
            /// address.
            /// </summary>
            public bool ad242xMasterConfig(ref RALDAREN_A2B_NODE pNode, byte pMasterAddr)
            {
                #region Local Variables
                bool boolRc = true;
                Package pack = new Package(this, this, null);
                #endregion
                string sMasterName = getNodeNameFromID(pNode.nID, RALDAREN_A2B_NODE_TYPE.RALDAREN_A2B_MASTER);
                string sSlaveName = getNodeNameFromID(pNode.nID, RALDAREN_A2B_NODE_TYPE.RALDAREN_A2B_SLAVE);

                // pMasterAddr comes from MasterConfig, which has already run any redirect. That is
                // why this helper never calls SetMasterAddressForDiscovery.
                pack.deviceAddress = pMasterAddr << 1;
                pack.RegisterByteLength = 1;
                pack.values = new byte[1];
                // Clock outputs come first, CLK1CFG at 0x59 and CLK2CFG at 0x5A.
                pack.values[0] = (byte)pNode.oProperties.nPINIORegister.nREG_AD242X0_CLK1CFG;
                pack.address = 0x59;
                pack.parameterName = "REG_AD242X0_CLK1CFG (" + sMasterName + ")";
                pack.mode = 0;

                if (bLogCommand == false)
                {
                    boolRc = Write(pack);

                    if (boolRc == false)
                    {
                        goto labelExit;
                    }
                }
                else
                {
                    pack.parameterName = "CLK1CFG";
                    i2cCommandInfo.AddI2CCommand("Write", pack, 1, sMasterName);
                }

                pack.values[0] = (byte)pNode.oProperties.nPINIORegister.nREG_AD242X0_CLK2CFG;
                pack.address = 0x5A;
                pack.parameterName = "REG_AD242X0_CLK2CFG (" + sMasterName + ")";
                pack.mode = 0;

                if (bLogCommand == false)
                {
                    boolRc = Write(pack);

                    if (boolRc == false)
                    {
                        goto labelExit;
                    }
                }
                else
                {
                    pack.parameterName = "CLK2CFG";
                    i2cCommandInfo.AddI2CCommand("Write", pack, 1, sMasterName);
                }

                // The master gets the eight GPIO-over-distance masks but, unlike the slave helper,
                // no slot masks, mailboxes or SUSCFG.
                pack.values[0] = (byte)pNode.oProperties.nGPIODRegister.nREG_AD242X0_GPIOD0MSK;
                pack.address = 0x81;
                pack.parameterName = "REG_AD242X0_GPIOD0MSK (" + sMasterName + ")";
                pack.mode = 0;

                if (bLogCommand == false)
                {
                    boolRc = Write(pack);

                    if (boolRc == false)
                    {
                        goto labelExit;
                    }
                }
                else
                {
                    pack.parameterName = "GPIOD0MSK";
                    i2cCommandInfo.AddI2CCommand("Write", pack, 1, sMasterName);
                }

                pack.values[0] = (byte)pNode.oProperties.nGPIODRegister.nREG_AD242X0_GPIOD1MSK;
                pack.address = 0x82;
                pack.parameterName = "REG_AD242X0_GPIOD1MSK (" + sMasterName + ")";
                pack.mode = 0;

                if (bLogCommand == false)
                {
                    boolRc = Write(pack);

                    if (boolRc == false)
                    {
                        goto labelExit;
                    }
                }
                else
                {
                    pack.parameterName = "GPIOD1MSK";
                    i2cCommandInfo.AddI2CCommand("Write", pack, 1, sMasterName);
                }

                pack.values[0] = (byte)pNode.oProperties.nGPIODRegister.nREG_AD242X0_GPIOD2MSK;
                pack.address = 0x83;
                pack.parameterName = "REG_AD242X0_GPIOD2MSK (" + sMasterName + ")";
                pack.mode = 0;

                if (bLogCommand == false)
                {
                    boolRc = Write(pack);

                    if (boolRc == false)
                    {
                        goto labelExit;
                    }
                }
                else
                {
                    pack.parameterName = "GPIOD2MSK";
                    i2cCommandInfo.AddI2CCommand("Write", pack, 1, sMasterName);
                }

                pack.values[0] = (byte)pNode.oProperties.nGPIODRegister.nREG_AD242X0_GPIOD3MSK;
                pack.address = 0x84;
                pack.parameterName = "REG_AD242X0_GPIOD3MSK (" + sMasterName + ")";
                pack.mode = 0;

                if (bLogCommand == false)
                {
                    boolRc = Write(pack);

                    if (boolRc == false)
                    {
                        goto labelExit;
                    }
                }
                else
                {
                    pack.parameterName = "GPIOD3MSK";
                    i2cCommandInfo.AddI2CCommand("Write", pack, 1, sMasterName);
                }

                pack.values[0] = (byte)pNode.oProperties.nGPIODRegister.nREG_AD242X0_GPIOD4MSK;
                pack.address = 0x85;
                pack.parameterName = "REG_AD242X0_GPIOD4MSK (" + sMasterName + ")";
                pack.mode = 0;

                if (bLogCommand == false)
                {
                    boolRc = Write(pack);

                    if (boolRc == false)
                    {
                        goto labelExit;
                    }
                }
                else
                {
                    pack.parameterName = "GPIOD4MSK";
                    i2cCommandInfo.AddI2CCommand("Write", pack, 1, sMasterName);
                }

                pack.values[0] = (byte)pNode.oProperties.nGPIODRegister.nREG_AD242X0_GPIOD5MSK;
                pack.address = 0x86;
                pack.parameterName = "REG_AD242X0_GPIOD5MSK (" + sMasterName + ")";
                pack.mode = 0;

                if (bLogCommand == false)
                {
                    boolRc = Write(pack);

                    if (boolRc == false)
                    {
                        goto labelExit;
                    }
                }
                else
                {
                    pack.parameterName = "GPIOD5MSK";
                    i2cCommandInfo.AddI2CCommand("Write", pack, 1, sMasterName);
                }

                pack.values[0] = (byte)pNode.oProperties.nGPIODRegister.nREG_AD242X0_GPIOD6MSK;
                pack.address = 0x87;
                pack.parameterName = "REG_AD242X0_GPIOD6MSK (" + sMasterName + ")";
                pack.mode = 0;

                if (bLogCommand == false)
                {
                    boolRc = Write(pack);

                    if (boolRc == false)
                    {
                        goto labelExit;
                    }
                }
                else
                {
                    pack.parameterName = "GPIOD6MSK";
                    i2cCommandInfo.AddI2CCommand("Write", pack, 1, sMasterName);
                }

                pack.values[0] = (byte)pNode.oProperties.nGPIODRegister.nREG_AD242X0_GPIOD7MSK;
                pack.address = 0x88;
                pack.parameterName = "REG_AD242X0_GPIOD7MSK (" + sMasterName + ")";
                pack.mode = 0;

                if (bLogCommand == false)
                {
                    boolRc = Write(pack);

                    if (boolRc == false)
                    {
                        goto labelExit;
                    }
                }
                else
                {
                    pack.parameterName = "GPIOD7MSK";
                    i2cCommandInfo.AddI2CCommand("Write", pack, 1, sMasterName);
                }

                pack.values[0] = (byte)pNode.oProperties.nGPIODRegister.nREG_AD242X0_GPIODINV;
                pack.address = 0x8A;
                pack.parameterName = "REG_AD242X0_GPIODINV (" + sMasterName + ")";
                pack.mode = 0;

                if (bLogCommand == false)
                {
                    boolRc = Write(pack);

                    if (boolRc == false)
                    {
                        goto labelExit;
                    }
                }
                else
                {
                    pack.parameterName = "GPIODINV";
                    i2cCommandInfo.AddI2CCommand("Write", pack, 1, sMasterName);
                }

                // GPIODEN at 0x80 comes after the masks and the inversion, the same order used on
                // slaves.
                pack.values[0] = (byte)pNode.oProperties.nGPIODRegister.nREG_AD242X0_GPIODEN;
                pack.address = 0x80;
                pack.parameterName = "REG_AD242X0_GPIODEN (" + sMasterName + ")";
                pack.mode = 0;

                if (bLogCommand == false)
                {
                    boolRc = Write(pack);

                    if (boolRc == false)
                    {
                        goto labelExit;
                    }
                }
                else
                {
                    pack.parameterName = "GPIODEN";
                    i2cCommandInfo.AddI2CCommand("Write", pack, 1, sMasterName);
                }

                // Only I2SRRCTL at 0x57 is written on the master. I2SRRSOFFS is written only by
                // the slave helper.
                pack.values[0] = (byte)pNode.oProperties.nI2CI2SRegister.nREG_AD242X0_I2SRRCTL;
                pack.address = 0x57;
                pack.parameterName = "REG_AD242X0_I2SRRCTL (" + sMasterName + ")";
                pack.mode = 0;

                if (bLogCommand == false)
                {
                    boolRc = Write(pack);

                    if (boolRc == false)
                    {
                        goto labelExit;
                    }
                }
                else
                {
                    pack.parameterName = "I2SRRCTL";
                    i2cCommandInfo.AddI2CCommand("Write", pack, 1, sMasterName);
                }

                // TXACTL and TXBCTL on Chiron masters. For an AD243X_SERIES node, MasterConfig
                // then calls ad243xMasterConfig, which writes them again.
                if (pNode.IsChiron() == true)
                {
                    pack.values[0] = (byte)pNode.oProperties.nTUNINGRegister.nREG_A2B_TXACTL;
                    pack.address = 0x2E;
                    pack.parameterName = "REG_A2B0_TXACTL (" + sMasterName + ")";
                    pack.mode = 0;

                    if (bLogCommand == false)
                    {
                        boolRc = Write(pack);

                        if (boolRc == false)
                        {
                            goto labelExit;
                        }
                    }
                    else
                    {
                        pack.parameterName = "TXACTL";
                        i2cCommandInfo.AddI2CCommand("Write", pack, 1, sMasterName);
                    }

                    pack.values[0] = (byte)pNode.oProperties.nTUNINGRegister.nREG_A2B_TXBCTL;
                    pack.address = 0x30;
                    pack.parameterName = "REG_A2B0_TXBCTL (" + sMasterName + ")";
                    pack.mode = 0;

                    if (bLogCommand == false)
                    {
                        boolRc = Write(pack);

                        if (boolRc == false)
                        {

                        }
                    }
                    else
                    {
                        pack.parameterName = "TXBCTL";
                        i2cCommandInfo.AddI2CCommand("Write", pack, 1, sMasterName);
                    }
                }



                labelExit:
                return boolRc;
            }
            /// <summary>
            /// AD243x master tuning writes. The parameter names carry the slave-side label because
            /// sSlaveName is used.
            /// </summary>
            public bool ad243xMasterConfig(ref RALDAREN_A2B_NODE pNode, byte pMasterAddr)
            {
                #region Local Variables
                bool boolRc = true;
                Package pack = new Package(this, this, null);
                #endregion
                string sMasterName = getNodeNameFromID(pNode.nID, RALDAREN_A2B_NODE_TYPE.RALDAREN_A2B_MASTER);
                string sSlaveName = getNodeNameFromID(pNode.nID, RALDAREN_A2B_NODE_TYPE.RALDAREN_A2B_SLAVE);

                // Writes go to the master address that MasterConfig passes in.
                pack.deviceAddress = pMasterAddr << 1;
                pack.RegisterByteLength = 1;
                pack.values = new byte[1];
                pack.values[0] = (byte)pNode.oProperties.nTUNINGRegister.nREG_A2B_TXACTL;
                pack.address = 0x2E;
                pack.parameterName = "REG_A2B0_TXACTL (" + sSlaveName + ")";
                pack.mode = 0;

                if (bLogCommand == false)
                {
                    boolRc = Write(pack);

                    if (boolRc == false)
                    {
                        goto labelExit;
                    }
                }
                else
                {
                    pack.parameterName = "TXACTL";
                    i2cCommandInfo.AddI2CCommand("Write", pack, 1, sSlaveName);
                }

                pack.values[0] = (byte)pNode.oProperties.nTUNINGRegister.nREG_A2B_TXBCTL;
                pack.address = 0x30;
                pack.parameterName = "REG_A2B0_TXBCTL (" + sSlaveName + ")";
                pack.mode = 0;

                if (bLogCommand == false)
                {
                    boolRc = Write(pack);

                    if (boolRc == false)
                    {

                    }
                }
                else
                {
                    pack.parameterName = "TXBCTL";
                    i2cCommandInfo.AddI2CCommand("Write", pack, 1, sSlaveName);
                }


                // This result is what MasterConfig stores in boolRc, unless TXACTL failed first
                // and skipped TXBCTL.
                labelExit:
                return boolRc;
            }


            #endregion

            /// <summary>
            /// Prepares a master for discovery: a CONTROL reset write, a wait, an INTTYPE check,
            /// interrupt masks, an optional key, PLLCTL on older parts, RESPCYCS, CONTROL, and
            /// I2SGCFG.
            /// </summary>
            bool MasterConfigForDiscovery(ref RALDAREN_A2B_NODE pNode, ushort nDiscoveryStartDelay)
            {

                #region Local Variables
                Package packet = new Package(this, this, null);
                #endregion
                // Resolves the master address and, for cross-chain masters, sets up the relay
                // before the first CONTROL write.
                ushort nMasterI2CAddr = SetMasterAddressForDiscovery(ref pNode, A2BGraphNodes, this);
                packet.deviceAddress = nMasterI2CAddr << 1;
                packet.RegisterByteLength = 1;
                packet.values = new byte[1];
                bool bRC = true;
                string sMasterName = getNodeNameFromID(pNode.nID, RALDAREN_A2B_NODE_TYPE.RALDAREN_A2B_MASTER);

                if (pNode.eGen != RALDAREN_A2B_PRODUCT_GEN.RALDAREN_A2B_AD241X_SERIES)
                {
                    // Non-AD2401 parts get 0x84 and AD2401 gets 0x04. The two values differ only
                    // in bit 7.
                    packet.values[0] = 0x84;
                    // CONTROL lives at 0x12. The same register receives the start value near the
                    // end of this method.
                    packet.address = 0x12;
                    packet.mode = 0;
                    packet.parameterName = "REG_A2B0_CONTROL (" + sMasterName + ")";
                    // Write 0x84 to REG_A2B0_CONTROL
                    if (bLogCommand == false)
                    {
                        bRC = Write(packet);

                        if (bRC == false)
                        {
                            goto labelExit;
                        }
                    }
                    else
                    {
                        packet.parameterName = "CONTROL";
                        i2cCommandInfo.AddI2CCommand("Write", packet, 1, sMasterName);
                    }
                }
                else
                {
                    packet.values[0] = 0x04;
                    packet.address = 0x12;
                    packet.mode = 0;
                    packet.parameterName = "REG_A2B0_CONTROL (" + sMasterName + ")";
                    // Write 0x04 to REG_A2B0_CONTROL
                    if (bLogCommand == false)
                    {
                        bRC = Write(packet);

                        if (bRC == false)
                        {
                            goto labelExit;
                        }
                    }
                    else
                    {
                        packet.parameterName = "CONTROL";
                        i2cCommandInfo.AddI2CCommand("Write", packet, 1, sMasterName);
                    }
                }
                // Read and See if 0xFF is read back.
                System.Threading.Thread.Sleep((int)nDiscoveryStartDelay);

                // The sleep runs in both modes. In log mode the delay is also recorded, holding
                // only the low byte of the delay. For example, 300 ms would be stored as 0x2C.
                packet.values[0] = (byte)nDiscoveryStartDelay;
                packet.address = 0;

                if (bLogCommand == true)
                {
                    packet.parameterName = "A2B_Delay";
                    i2cCommandInfo.AddI2CCommand("Delay", packet, 1, sMasterName);
                }

                if (bLogCommand == false)
                {
                    packet.address = 0x17;
                    packet.parameterName = "REG_A2B0_INTTYPE (" + sMasterName + ")";
                    PackageReturn retPack = Read(packet);
                    byte ReadValue = 0;

                    if (retPack != null)
                    {
                        ReadValue = packet.values[0];
                    }
                    // INTTYPE must read back as 0xFF after the reset to continue. Because Read
                    // returns null here, ReadValue stays 0 and this check fails when bLogCommand
                    // is false.
                    if (ReadValue != 0xFF)
                    {
                        bRC = false;
                        goto labelExit;
                    }
                }
                else
                {
                    // In log mode the check is recorded as a read and assumed to pass, so the
                    // sequence always continues.
                    packet.address = 0x17;
                    packet.parameterName = "INTTYPE";
                    i2cCommandInfo.AddI2CCommand("Read", packet, 1, sMasterName);
                    // Ignore Return for command
                }

                if (tLineFaultDbParams.bEnableLineFaultDiag == true)
                {
                    // Line-fault diagnostics add bit 0x10 to INTMSK0 and bit 0x08 to INTMSK2 on
                    // top of the configured masks.
                    packet.values[0] = (byte)(pNode.oProperties.nINTRegister.nREG_A2B_INTMSK0 | 0x10);
                }
                else
                {
                    packet.values[0] = (byte)pNode.oProperties.nINTRegister.nREG_A2B_INTMSK0;
                }

                // INTMSK0 at 0x1B. For example, a configured 0x05 becomes 0x15 when diagnostics
                // are enabled.
                packet.address = 0x1B;
                packet.parameterName = "REG_A2B0_INTMSK0 (" + sMasterName + ")";
                packet.mode = 0;

                if (bLogCommand == false)
                {
                    bRC = Write(packet);

                    if (bRC == false)
                    {
                        goto labelExit;
                    }
                }
                else
                {
                    packet.parameterName = "INTMSK0";
                    i2cCommandInfo.AddI2CCommand("Write", packet, 1, sMasterName);
                }

                // INTMSK1 at 0x1C is never adjusted for diagnostics.
                packet.values[0] = (byte)pNode.oProperties.nINTRegister.nREG_A2B_INTMSK1;
                packet.address = 0x1C;
                packet.parameterName = "REG_A2B0_INTMSK1 (" + sMasterName + ")";
                packet.mode = 0;

                if (bLogCommand == false)
                {
                    bRC = Write(packet);

                    if (bRC == false)
                    {
                        goto labelExit;
                    }
                }
                else
                {
                    packet.parameterName = "INTMSK1";
                    i2cCommandInfo.AddI2CCommand("Write", packet, 1, sMasterName);
                }

                if (tLineFaultDbParams.bEnableLineFaultDiag == true)
                {
                    // For example, a configured INTMSK2 of 0x01 becomes 0x09 when diagnostics are
                    // on.
                    packet.values[0] = (byte)(pNode.oProperties.nINTRegister.nREG_A2B_INTMSK2 | 0x08);
                }
                else
                {
                    packet.values[0] = (byte)pNode.oProperties.nINTRegister.nREG_A2B_INTMSK2;
                }

                // INTMSK2 at 0x1D is written only to masters in this class.
                packet.address = 0x1D;
                packet.parameterName = "REG_A2B0_INTMSK2 (" + sMasterName + ")";
                packet.mode = 0;

                if (bLogCommand == false)
                {
                    bRC = Write(packet);

                    if (bRC == false)
                    {
                        goto labelExit;
                    }
                }
                else
                {
                    packet.parameterName = "INTMSK2";
                    i2cCommandInfo.AddI2CCommand("Write", packet, 1, sMasterName);
                }

                //  Write the key
                if (pNode.bAccessPrivateReg && (pNode.eGen != RALDAREN_A2B_PRODUCT_GEN.RALDAREN_A2B_AD241X_SERIES))
                {
                    // The key goes to 0xF3 only when private register access is requested and the
                    // generation is not AD241X_SERIES. CheckAuthentication repeats the same write
                    // on each newly found slave.
                    packet.values[0] = (byte)pNode.oProperties.nKeyRegister.nREG_A2B_TM1KEY;
                    packet.address = 0xF3;
                    packet.mode = 0;
                    packet.parameterName = "REG_A2B0_TM1KEY (" + sMasterName + ")";

                    if (bLogCommand == false)
                    {
                        bRC = Write(packet);

                        if (bRC == false)
                        {
                            goto labelExit;
                        }
                    }
                    else
                    {
                        packet.parameterName = "TM1KEY";
                        i2cCommandInfo.AddI2CCommand("Write", packet, 1, sMasterName);
                    }
                }

                // Only AD2410, AD2401, AD2402 and AD2403 take PLLCTL from here. Other parts get it
                // in a2b_ConfigSpreadSpectrum or SlaveConfig.
                if ((pNode.ePartNum == RALDAREN_A2B_PART_NUM_TYPE.RALDAREN_A2B_AD2410) || (pNode.ePartNum == RALDAREN_A2B_PART_NUM_TYPE.RALDAREN_A2B_AD2401)
                    || (pNode.ePartNum == RALDAREN_A2B_PART_NUM_TYPE.RALDAREN_A2B_AD2402) || (pNode.ePartNum == RALDAREN_A2B_PART_NUM_TYPE.RALDAREN_A2B_AD2403))
                {
                    // Write value to PLLCTL
                    packet.values[0] = (byte)pNode.oProperties.nI2CI2SRegister.nREG_A2B_PLLCTL;
                    packet.address = 0x40;
                    packet.mode = 0;
                    packet.parameterName = "REG_A2B0_PLLCTL (" + sMasterName + ")";

                    if (bLogCommand == false)
                    {
                        bRC = Write(packet);

                        if (bRC == false)
                        {
                            goto labelExit;
                        }
                    }
                    else
                    {
                        packet.parameterName = "PLLCTL";
                        i2cCommandInfo.AddI2CCommand("Write", packet, 1, sMasterName);
                    }
                }


                // RESPCYCS at 0x0F is written before the CONTROL start value. EnableNodeDiscovery
                // reads the same property when it writes DISCVRY.
                packet.values[0] = (byte)pNode.oProperties.nCTLRegister.nREG_A2B_RESPCYCS;
                packet.address = 0x0F;
                packet.mode = 0;
                packet.parameterName = "REG_A2B0_RESPCYCS (" + sMasterName + ")";

                if (bLogCommand == false)
                {
                    bRC = Write(packet);

                    if (bRC == false)
                    {
                        goto labelExit;
                    }
                }
                else
                {
                    packet.parameterName = "RESPCYCS";
                    i2cCommandInfo.AddI2CCommand("Write", packet, 1, sMasterName);
                }

                // Write 0x01 to REG_A2B0_CONTROL register
                packet.values[0] = 0x01;
                // Same CONTROL composition as EnableDataFlow: 0x01 plus the configured bits 3 and
                // 4.
                packet.values[0] |= (byte)(pNode.oProperties.nCTLRegister.nREG_A2B_CONTROL & 0x18);
                packet.address = 0x12;
                packet.mode = 0;
                packet.parameterName = "REG_A2B0_CONTROL (" + sMasterName + ")";

                if (bLogCommand == false)
                {
                    bRC = Write(packet);

                    if (bRC == false)
                    {
                        goto labelExit;
                    }
                }
                else
                {
                    packet.parameterName = "CONTROL";
                    i2cCommandInfo.AddI2CCommand("Write", packet, 1, sMasterName);
                }

                // I2SGCFG at 0x41 is the last master write before discovery.
                packet.values[0] = (byte)pNode.oProperties.nI2CI2SRegister.nREG_A2B_I2SGCFG;
                packet.address = 0x41;
                packet.mode = 0;
                packet.parameterName = "REG_A2B0_I2SGCFG (" + sMasterName + ")";

                if (bLogCommand == false)
                {
                    // The last write sets bRC but is not followed by a jump, so a failure still
                    // reaches labelExit and triggers resetAddressing.
                    bRC = Write(packet);
                }
                else
                {
                    packet.parameterName = "I2SGCFG";
                    i2cCommandInfo.AddI2CCommand("Write", packet, 1, sMasterName);
                }

                // resetAddressing writes NODEADR 0 on the upstream master after any failure,
                // including a failed INTTYPE check. For host-connected masters it writes nothing.
                labelExit:
                if (bRC == false)
                {
                    // if node discovery step is not successfull, master address is reset to 0x00.
                    resetAddressing(ref pNode, A2BGraphNodes, this);
                }
                return bRC;
            }

            /// <summary>
            /// Writes NODEADR 0 on the upstream master when pNode is reached across chains.
            /// Host-connected nodes are left alone.
            /// </summary>
            public void resetAddressing(ref RALDAREN_A2B_NODE pNode, ArrayList aA2BGraph, AD2410 tAD2410)
            {
                #region Local Variables
                // The name is resolved before the null check below, so a null pNode throws here
                // rather than being skipped.
                string sMasterName = getNodeNameFromID(pNode.nID, RALDAREN_A2B_NODE_TYPE.RALDAREN_A2B_MASTER);
                Package packet = new Package(this, tAD2410, null);
                #endregion

                // Ends up holding the upstream master's address, which receives NODEADR 0.
                ushort newI2CAddress = 0;
                ushort oldI2CAddress = 0;

                bool boolRc = false;
                if (null != pNode)
                {
                    if (pNode.eType == RALDAREN_A2B_NODE_TYPE.RALDAREN_A2B_MASTER)
                    {
                        if (pNode.nA2BSrcNodeID == 255)  // 0xFF
                        {
                            // Host-connected master: the address is recorded, but boolRc stays
                            // false, so nothing is written.
                            newI2CAddress = pNode.oProperties.nMasterI2CAddress;
                        }
                        else
                        {
                            #region Local Variables
                            int nMasterNodeIndex = 0;
                            #endregion
                            // The master to which this node is connected
                            nMasterNodeIndex = GraphUtility.raldaren_a2b_getSlaveNodeIndex(aA2BGraph, pNode.nA2BSrcNodeID);
                            // The feeding slave of another chain. Its nMasterI2CAddress reaches
                            // the upstream master whose NODEADR is cleared.
                            RALDAREN_A2B_NODE tMasterNode = (RALDAREN_A2B_NODE)aA2BGraph[nMasterNodeIndex];
                            newI2CAddress = tMasterNode.oProperties.nMasterI2CAddress;
                            oldI2CAddress = tMasterNode.oProperties.nBusI2CAddress;
                            boolRc = true;
                        }
                    }
                    // Else it is Type I slave, that needs address switching because master address is used in discovery
                    else if (pNode.eType == RALDAREN_A2B_NODE_TYPE.RALDAREN_A2B_SLAVE)
                    {
                        int nMasterNodeIndex = GraphUtility.raldaren_a2b_getMasterNodeIndex(aA2BGraph, Convert.ToUInt16(pNode.nID & 0xFF00));
                        RALDAREN_A2B_NODE tMasterNode = (RALDAREN_A2B_NODE)aA2BGraph[nMasterNodeIndex];
                        // The route is decided by the slave's own master, exactly as in
                        // SetMasterAddressForDiscovery.
                        if (tMasterNode.nA2BSrcNodeID == 255)  // 0xFF
                        {
                            newI2CAddress = pNode.oProperties.nMasterI2CAddress;
                            oldI2CAddress = pNode.oProperties.nBusI2CAddress;
                        }
                        else // switch address of the parent master.
                        {
                            // Get the master node index for a given slave nodeID and its i2c addresses.
                            int nSrcNodeIndex = GraphUtility.raldaren_a2b_getSlaveNodeIndex(aA2BGraph, tMasterNode.nA2BSrcNodeID);
                            // For example, slave 0x0201 under master 0x0200, fed by 0x0103, has
                            // NODEADR reset on the master of chain 0x0100.
                            RALDAREN_A2B_NODE tSrcNode = (RALDAREN_A2B_NODE)aA2BGraph[nSrcNodeIndex];
                            newI2CAddress = tSrcNode.oProperties.nMasterI2CAddress;
                            oldI2CAddress = tSrcNode.oProperties.nBusI2CAddress;
                            boolRc = true;
                        }
                    }
                    // boolRc is set only on the cross-chain branches, so host-connected nodes
                    // produce no traffic.
                    if (boolRc == true)
                    {
                        packet.RegisterByteLength = 1;
                        packet.values = new byte[1];

                        // Write NODEADR with node address 0.
                        packet.deviceAddress = newI2CAddress << 1;
                        // Only NODEADR is cleared. The relay slave's CHIP register is not written
                        // here.
                        packet.values[0] = 0;
                        packet.address = 0x1;
                        packet.parameterName = "REG_A2B0_NODEADR (" + sMasterName + ")";
                        packet.mode = 0;

                        if (bLogCommand == false)
                        {
                            // The write result is ignored, since the method returns nothing.
                            Write(packet);
                        }
                        else
                        {
                            packet.parameterName = "NODEADR";
                            i2cCommandInfo.AddI2CCommand("Write", packet, 1, sMasterName);
                        }
                    }
                }

            }



            /// <summary>
            /// Opens the path to the next node and starts its discovery. For a master, it writes
            /// SWCTL. For a slave, it selects the slave, optionally writes CONTROL on Chiron parts,
            /// and then writes SWCTL.
            /// </summary>
            bool StartDiscovery(ref RALDAREN_A2B_NODE pNode, ushort nRespCycle)
            {

                #region Local Variables
                Package packet = new Package(this, this, null);
                // Starts true. In live mode the final DISCVRY write decides the returned value.
                bool bMasterDiscSucces = true;
                #endregion
                // For a master this is its own address or the relay-routed one. For a slave it is
                // the address of the master that drives it.
                ushort nMasterI2CAddr = SetMasterAddressForDiscovery(ref pNode, A2BGraphNodes, this);
                string sMasterName = getNodeNameFromID(pNode.nID, RALDAREN_A2B_NODE_TYPE.RALDAREN_A2B_MASTER);
                string sSlaveName = getNodeNameFromID(pNode.nID, RALDAREN_A2B_NODE_TYPE.RALDAREN_A2B_SLAVE);


                packet.RegisterByteLength = 1;
                packet.values = new byte[1];

                if (pNode.eType == RALDAREN_A2B_NODE_TYPE.RALDAREN_A2B_MASTER)
                {
                    //write switch control with disable discovery
                    packet.deviceAddress = nMasterI2CAddr << 1;
                    // SWCTL at 0x09 receives the configured value. A failure is noted, but the
                    // DISCVRY write below still runs.
                    packet.values[0] = (byte)pNode.oProperties.nCTLRegister.nREG_A2B_SWCTL;
                    packet.address = 0x09;
                    packet.mode = 0;
                    packet.parameterName = "REG_A2B0_SWCTL (" + sMasterName + ")";

                    if (bLogCommand == false)
                    {
                        bMasterDiscSucces = Write(packet);

                        if (bMasterDiscSucces == false)
                        {
                            // the configuration of the master node  is halted asap.
                        }
                    }
                    else
                    {
                        packet.parameterName = "SWCTL";
                        i2cCommandInfo.AddI2CCommand("Write", packet, 1, sMasterName);
                    }

                }
                else // RALDAREN_A2B_SLAVE
                {
                    packet.deviceAddress = nMasterI2CAddr << 1;
                    // The cast keeps only the low byte of nID, the slave's position.
                    packet.values[0] = (byte)(pNode.nID);
                    // NODEADR selects this slave so that the following writes through the bus
                    // address reach it. A failure skips straight to the DISCVRY write.
                    packet.address = 0x1;
                    packet.mode = 0;
                    packet.parameterName = "REG_A2B0_NODEADR (" + sMasterName + ")";

                    if (bLogCommand == false)
                    {
                        // Do connection for slave programming by writing node address in master register
                        bMasterDiscSucces = Write(packet);

                        if (bMasterDiscSucces == false)
                        {
                            // the configuration of the master node  is halted asap.
                            goto labelExit;
                        }
                    }
                    else
                    {
                        packet.parameterName = "NODEADR";
                        i2cCommandInfo.AddI2CCommand("Write", packet, 1, sMasterName);
                    }

                    // Resolved after NODEADR so that it reaches the slave just selected.
                    ushort nSlaveI2CAddr = SetSlaveAddressForDiscovery(ref pNode, A2BGraphNodes, this);
                    packet.deviceAddress = nSlaveI2CAddr << 1;

                    if ((pNode.IsChiron()) == true)
                    {
                        // Only bits 3 and 4 of the configured CONTROL value are sent, with the
                        // start bit left clear.
                        packet.values[0] = (byte)(pNode.oProperties.nCTLRegister.nREG_A2B_CONTROL & 0x18);
                        packet.address = 0x12;
                        packet.mode = 0;
                        packet.parameterName = "REG_A2B0_CONTROL (" + sSlaveName + ")";

                        if (bLogCommand == false)
                        {
                            bMasterDiscSucces = Write(packet);

                            if (bMasterDiscSucces == false)
                            {
                                // the configuration of the master node  is halted asap.
                                goto labelExit;
                            }
                        }
                        else
                        {
                            packet.parameterName = "CONTROL";
                            i2cCommandInfo.AddI2CCommand("Write", packet, 1, sSlaveName);
                        }

                    }

                    // The slave's SWCTL is written last before DISCVRY, from the same stored
                    // property used for masters.
                    packet.values[0] = (byte)pNode.oProperties.nCTLRegister.nREG_A2B_SWCTL;
                    packet.address = 0x09;
                    packet.mode = 0;
                    packet.parameterName = "REG_A2B0_SWCTL (" + sSlaveName + ")";

                    if (bLogCommand == false)
                    {
                        bMasterDiscSucces = Write(packet);

                        if (bMasterDiscSucces == false)
                        {
                            // the configuration of the master node  is halted asap.
                        }
                    }
                    else
                    {
                        packet.parameterName = "SWCTL";
                        i2cCommandInfo.AddI2CCommand("Write", packet, 1, sSlaveName);
                    }
                }

                //Write the response cycle count
                labelExit:
                nMasterI2CAddr = SetMasterAddressForDiscovery(ref pNode, A2BGraphNodes, this);
                // The address is resolved again after labelExit, so the redirect is repeated even
                // when a slave write failed.
                packet.deviceAddress = nMasterI2CAddr << 1;

                // DISCVRY at 0x13 receives the response cycle count in every case, even after an
                // earlier failure. The cast keeps only the low byte.
                packet.values[0] = (byte)nRespCycle;
                packet.address = 0x13;
                packet.mode = 0;
                packet.parameterName = "REG_A2B0_DISCVRY (" + sMasterName + ")";

                if (bLogCommand == false)
                {
                    bMasterDiscSucces = Write(packet);
                }
                else
                {
                    packet.parameterName = "DISCVRY";
                    i2cCommandInfo.AddI2CCommand("Write", packet, 1, sMasterName);
                }
                // Reflects only the DISCVRY write in live mode. Log mode returns the initial true.
                return bMasterDiscSucces;
            }



            /// <summary>
            /// Reads VENDOR, PRODUCT and VERSION from the newly found slave and compares them with
            /// the expected values. On any mismatch it returns false and stores the read IDs in the
            /// upper byte of each expected field.
            /// </summary>
            bool CheckAuthentication(ref RALDAREN_A2B_NODE pNode)
            {
                #region Local Variables
                // IDs stay 0 when Read returns nothing. The comparison below then counts that as a
                // mismatch unless the expected byte is also 0.
                byte vendorID = 0;
                byte productID = 0;
                byte versionID = 0;
                bool boolRc = true;
                Package packet = new Package(this, this, null);
                #endregion
                string sMasterName = getNodeNameFromID(pNode.nID, RALDAREN_A2B_NODE_TYPE.RALDAREN_A2B_MASTER);
                string sSlaveName = getNodeNameFromID(pNode.nID, RALDAREN_A2B_NODE_TYPE.RALDAREN_A2B_SLAVE);

                // NODEADR on the driving master selects the new slave by position before its IDs
                // are read.
                ushort nMasterI2CAddr = SetMasterAddressForDiscovery(ref pNode, A2BGraphNodes, this);
                packet.deviceAddress = nMasterI2CAddr << 1;
                packet.RegisterByteLength = 1;
                packet.values = new byte[1];
                packet.values[0] = (byte)(pNode.nID);
                packet.address = 0x1;
                packet.parameterName = "REG_A2B0_NODEADR (" + sMasterName + ")";
                packet.mode = 0;

                if (bLogCommand == false)
                {
                    boolRc = Write(packet);

                    if (boolRc == false)
                    {
                        goto labelExit;
                    }
                }
                else
                {
                    packet.parameterName = "NODEADR";
                    i2cCommandInfo.AddI2CCommand("Write", packet, 1, sMasterName);
                }
                ushort nSlaveI2CAddr = SetSlaveAddressForDiscovery(ref pNode, A2BGraphNodes, this);
                packet.deviceAddress = nSlaveI2CAddr << 1;

                // Zeroed before each read so that no earlier value carries over. VENDOR, PRODUCT
                // and VERSION sit at 0x2, 0x3 and 0x4.
                packet.values[0] = 0;
                packet.address = 0x2;
                packet.parameterName = "REG_A2B0_VENDOR (" + sSlaveName + ")";

                if (bLogCommand == false)
                {
                    // Values are taken only when Read returns non-null. Otherwise the IDs stay 0.
                    if (Read(packet) != null)
                    {
                        vendorID = packet.values[0];
                    }
                }
                else
                {
                    packet.parameterName = "VENDOR";
                    i2cCommandInfo.AddI2CCommand("Read", packet, 1, sSlaveName);
                }

                packet.values[0] = 0;
                packet.address = 0x3;
                packet.parameterName = "REG_A2B0_PRODUCT (" + sSlaveName + ")";

                if (bLogCommand == false)
                {
                    if (Read(packet) != null)
                    {
                        productID = packet.values[0];
                    }
                }
                else
                {
                    packet.parameterName = "PRODUCT";
                    i2cCommandInfo.AddI2CCommand("Read", packet, 1, sSlaveName);
                }

                packet.values[0] = 0;
                packet.address = 0x4;
                packet.parameterName = "REG_A2B0_VERSION (" + sSlaveName + ")";

                if (bLogCommand == false)
                {
                    if (Read(packet) != null)
                    {
                        versionID = packet.values[0];
                    }
                }
                else
                {
                    packet.parameterName = "VERSION";
                    i2cCommandInfo.AddI2CCommand("Read", packet, 1, sSlaveName);
                }

                // The comparison runs only in live mode. Log mode returns true and leaves the
                // stored IDs unchanged.
                if (bLogCommand == false)
                {
                    // Clear the previously read IDs held in the upper byte before comparing.
                    pNode.oProperties.nIDRegister.nREG_A2B_VENDOR &= 0xFF;
                    // The expected value is the low byte of the stored ID after the upper byte has
                    // been cleared.
                    byte nExpectedVendorID = (byte)(pNode.oProperties.nIDRegister.nREG_A2B_VENDOR);
                    pNode.oProperties.nIDRegister.nREG_A2B_PRODUCT &= 0xFF;
                    byte nExpectedProductID = (byte)(pNode.oProperties.nIDRegister.nREG_A2B_PRODUCT);
                    pNode.oProperties.nIDRegister.nREG_A2B_VERSION &= 0xFF;
                    byte nExpectedVersionID = (byte)(pNode.oProperties.nIDRegister.nREG_A2B_VERSION);

                    if (vendorID != nExpectedVendorID)
                    {
                        // Stored as read << 8 beside the expected value. For example, expected
                        // 0xAD and read 0x12 give 0x12AD. A later step can then show both.
                        pNode.oProperties.nIDRegister.nREG_A2B_VENDOR |= (ushort)(vendorID << 8);
                        pNode.oProperties.nIDRegister.nREG_A2B_PRODUCT |= (ushort)(productID << 8);
                        pNode.oProperties.nIDRegister.nREG_A2B_VERSION |= (ushort)(versionID << 8);
                        boolRc = false;
                    }
                    // Each mismatch ORs the same read bytes into the upper byte. Since those bytes
                    // were cleared first, several mismatches leave the same result as one.
                    if (productID != nExpectedProductID)
                    {
                        pNode.oProperties.nIDRegister.nREG_A2B_VENDOR |= (ushort)(vendorID << 8);
                        pNode.oProperties.nIDRegister.nREG_A2B_PRODUCT |= (ushort)(productID << 8);
                        pNode.oProperties.nIDRegister.nREG_A2B_VERSION |= (ushort)(versionID << 8);
                        boolRc = false;
                    }

                    if (versionID != nExpectedVersionID)
                    {
                        pNode.oProperties.nIDRegister.nREG_A2B_VENDOR |= (ushort)(vendorID << 8);
                        pNode.oProperties.nIDRegister.nREG_A2B_PRODUCT |= (ushort)(productID << 8);
                        pNode.oProperties.nIDRegister.nREG_A2B_VERSION |= (ushort)(versionID << 8);
                        boolRc = false;
                    }
                }

                //Write the key
                if (pNode.bAccessPrivateReg && (pNode.eGen != RALDAREN_A2B_PRODUCT_GEN.RALDAREN_A2B_AD241X_SERIES))
                {
                    // Written to the slave through the bus address still set from the ID reads.
                    // Its result is not checked.
                    packet.values[0] = (byte)pNode.oProperties.nKeyRegister.nREG_A2B_TM1KEY;
                    packet.address = 0xF3;
                    packet.mode = 0;
                    packet.parameterName = "REG_A2B0_TM1KEY (" + sSlaveName + ")";

                    if (bLogCommand == false)
                    {
                        if (Write(packet) == false)
                        {
                        }

                    }
                    else
                    {
                        packet.parameterName = "TM1KEY";
                        i2cCommandInfo.AddI2CCommand("Write", packet, 1, sSlaveName);

                    }
                }

            // Jumped to directly only when the NODEADR write fails, returning false without
            // reading any IDs.
            labelExit:
                return boolRc;
            }

            /// <summary>
            /// Uses the discovered node's position. Position 0 means the master itself is
            /// reconfigured; any other position configures the node being set up.
            /// </summary>
            void ConfigureNodeDuringDiscovery(ref RALDAREN_A2B_NODE pNodeDiscover, ref RALDAREN_A2B_NODE pNodeConfigure)
            {
                #region Local Variables
                #endregion
                // Position 0 is the first slave, found straight from the master, so the master is
                // configured. Otherwise the opener is configured. For example, discovering 0x0102
                // configures slave 0x0101.
                if ((pNodeDiscover.nID & 0x00FF) == 0)
                {
                    // The master is looked up from pNodeConfigure's ID, which at position 0 is the
                    // master itself.
                    int i = GraphUtility.raldaren_a2b_getMasterNodeIndex(A2BGraphNodes, pNodeConfigure.nID);
                    RALDAREN_A2B_NODE tMasterNodeForUpdate = (RALDAREN_A2B_NODE)A2BGraphNodes[i];
                    MasterConfig(ref tMasterNodeForUpdate);
                }
                else
                {
                    // ConfigureNode skips masters and inactive slaves, so for those this step
                    // writes nothing.
                    ConfigureNode(ref pNodeConfigure);
                }
            }

            /// <summary>
            /// Like ConfigureNodeDuringDiscovery, but after a slave it also recalculates slots down
            /// the chain and restarts data flow on the master.
            /// </summary>
            void ConfigureNodeDuringAdvancedDisc(ref RALDAREN_A2B_NODE pNodeDiscover, ref RALDAREN_A2B_NODE pNodeConfigure)
            {
                #region Local Variables

                #endregion
                // Looked up before the branch because the slave path also needs the master for
                // EnableDataFlow.
                int i = GraphUtility.raldaren_a2b_getMasterNodeIndex(A2BGraphNodes, pNodeConfigure.nID);
                RALDAREN_A2B_NODE tMasterNodeForUpdate = (RALDAREN_A2B_NODE)A2BGraphNodes[i];

                if ((pNodeDiscover.nID & 0x00FF) == 0)
                {
                    MasterConfig(ref tMasterNodeForUpdate);
                }
                else
                {
                    ConfigureNode(ref pNodeConfigure);
                    // Slot totals are recomputed from pNodeConfigure down to slave 0 each time a
                    // slave is added, so the master's totals grow with the chain.
                    ReConfigSlot(ref pNodeConfigure, true);
                    // EnableDataFlow rewrites SLOTFMT, DATCTL and CONTROL on the master after the
                    // slot update.
                    EnableDataFlow(ref tMasterNodeForUpdate);
                }
            }

            /// <summary>
            /// Walks from pNode toward slave 0 and writes DNSLOTS/UPSLOTS to each active slave. It
            /// then writes the master's totals.
            /// </summary>
            bool ReConfigSlot(ref RALDAREN_A2B_NODE pNode, bool bSlotCalc)
            {

                #region Local Variables
                RALDAREN_A2B_NODE tNodeForUpdate;
                int nMasterNodeIndex;
                int i;
                // packAddr and nPayloadLen hold the loop bound and the current slave ID, not
                // addresses or lengths.
                ushort packAddr, nPayloadLen, nMasterI2CAddr;
                int nSlaveNodeIndex;

                Package packet = new Package(this, this, null);
                // The running sums start at 0. An inactive pNode adds nothing to them.
                ushort nLUpSlots = 0;
                ushort nLDnSlots = 0;
                ushort nBusI2CAddress;
                // The largest broadcast downstream count seen, kept apart from the summed local
                // counts.
                ushort nBCDnSlots = 0;
                // Each write overwrites this flag, so the method returns the result of the final
                // master UPSLOTS write.
                bool bRetStatus = true;
                #endregion

                string sMasterName = getNodeNameFromID(pNode.nID, RALDAREN_A2B_NODE_TYPE.RALDAREN_A2B_MASTER);
                string sSlaveName = getNodeNameFromID(pNode.nID, RALDAREN_A2B_NODE_TYPE.RALDAREN_A2B_SLAVE);


                // The master index is looked up from pNode's full ID.
                nMasterNodeIndex = GraphUtility.raldaren_a2b_getMasterNodeIndex(A2BGraphNodes, pNode.nID);
                RALDAREN_A2B_NODE tMasternode = (RALDAREN_A2B_NODE)A2BGraphNodes[nMasterNodeIndex];
                // packAddr - 1 equals pNode's position, so the loop visits that many lower slaves.
                // For example, position 3 visits slaves 2, 1 and 0.
                packAddr = (ushort)((pNode.nID & 0x00FF) + 1);
                // Starts one below pNode's own ID. For example, pNode 0x0103 starts at 0x0102.
                nPayloadLen = pNode.nID;
                nPayloadLen--;

                // pNode's own local slot counts seed the sums only when it is active.
                if (pNode.bActive == 1)
                {
                    nLUpSlots = pNode.oProperties.nCTLRegister.nREG_A2B_LUPSLOTS;
                    nLDnSlots = pNode.oProperties.nCTLRegister.nREG_A2B_LDNSLOTS;
                }

                // At position 0 the loop runs no passes, so only the master is written.
                for (i = 0; i < packAddr - 1; i++)
                {
                    // nPayloadLen is decremented after the lookup, so the next pass visits the
                    // next lower position.
                    nSlaveNodeIndex = GraphUtility.raldaren_a2b_getSlaveNodeIndex(A2BGraphNodes, nPayloadLen);
                    nPayloadLen--;
                    tNodeForUpdate = (RALDAREN_A2B_NODE)A2BGraphNodes[nSlaveNodeIndex];
                    sSlaveName = getNodeNameFromID(tNodeForUpdate.nID, RALDAREN_A2B_NODE_TYPE.RALDAREN_A2B_SLAVE);

                    // Inactive slaves are neither written nor added to the sums.
                    if (tNodeForUpdate.bActive == 1)
                    {
                        //writing nodeaddress to all slaves
                        nMasterI2CAddr = SetMasterAddressForDiscovery(ref tNodeForUpdate, A2BGraphNodes, this);
                        // NODEADR selects the slave being updated. Its write result is kept but
                        // does not stop the loop.
                        packet.deviceAddress = nMasterI2CAddr << 1;
                        packet.RegisterByteLength = 1;
                        packet.values = new byte[1];
                        packet.values[0] = (byte)(tNodeForUpdate.nID);
                        packet.address = 0x1;
                        packet.parameterName = "REG_A2B0_NODEADR (" + sMasterName + ")";
                        packet.mode = 0;

                        if (bLogCommand == false)
                        {
                            bRetStatus = Write(packet);
                        }
                        else
                        {
                            packet.parameterName = "NODEADR";
                            i2cCommandInfo.AddI2CCommand("Write", packet, 1, sMasterName);

                        }

                        // common for master and slave
                        nBusI2CAddress = SetSlaveAddressForDiscovery(ref tNodeForUpdate, A2BGraphNodes, this);

                        //writing slot values to all slaves
                        if (bSlotCalc == true)
                        {

                            // The counts go to DNSLOTS at 0xD and UPSLOTS at 0xE on the slave,
                            // through the bus address just resolved.
                            packet.deviceAddress = nBusI2CAddress << 1;
                            packet.RegisterByteLength = 1;
                            packet.values = new byte[1];
                            // Each slave receives the running sums of every node beyond it before
                            // its own counts are added.
                            packet.values[0] = (byte)(nLDnSlots);
                            packet.address = 0xD;
                            packet.parameterName = "REG_A2B0_DNSLOTS (" + sSlaveName + ")";
                            packet.mode = 0;

                            if (bLogCommand == false)
                            {
                                bRetStatus = Write(packet);
                            }
                            else
                            {
                                packet.parameterName = "DNSLOTS";
                                i2cCommandInfo.AddI2CCommand("Write", packet, 1, sSlaveName);

                            }

                            packet.deviceAddress = nBusI2CAddress << 1;
                            packet.RegisterByteLength = 1;
                            packet.values = new byte[1];
                            packet.values[0] = (byte)(nLUpSlots);
                            packet.address = 0xE;
                            packet.parameterName = "REG_A2B0_UPSLOTS (" + sSlaveName + ")";
                            packet.mode = 0;

                            if (bLogCommand == false)
                            {
                                bRetStatus = Write(packet);
                            }
                            else
                            {
                                packet.parameterName = "UPSLOTS";
                                i2cCommandInfo.AddI2CCommand("Write", packet, 1, sSlaveName);

                            }

                            // Example: pNode has 2 local up slots, and slaves 2, 1 and 0 have 1, 0
                            // and 3. Slave 2 gets 2 and slave 1 gets 3. Slave 0 gets 3, and the
                            // master ends with 6.
                            nLUpSlots = (ushort)(nLUpSlots + (ushort)tNodeForUpdate.oProperties.nCTLRegister.nREG_A2B_LUPSLOTS);
                            // The downstream sum follows the same pattern as the upstream one,
                            // adding each slave's local count after its write.
                            nLDnSlots = (ushort)(nLDnSlots + (ushort)tNodeForUpdate.oProperties.nCTLRegister.nREG_A2B_LDNSLOTS);

                            // The broadcast downstream count is not summed. The largest value on
                            // the chain is kept and added once to the master's downstream total.
                            if (nBCDnSlots < tNodeForUpdate.oProperties.nCTLRegister.nREG_A2B_BCDNSLOTS)
                            {
                                nBCDnSlots = tNodeForUpdate.oProperties.nCTLRegister.nREG_A2B_BCDNSLOTS;
                            }
                        }
                        else
                        {
                            // Without bSlotCalc, each node's stored DNSLOTS and UPSLOTS are
                            // replayed unchanged, and the running sums are replaced rather than
                            // added to.
                            nLUpSlots = tNodeForUpdate.oProperties.nCTLRegister.nREG_A2B_UPSLOTS;
                            nLDnSlots = tNodeForUpdate.oProperties.nCTLRegister.nREG_A2B_DNSLOTS;

                            packet.deviceAddress = nBusI2CAddress << 1;
                            packet.RegisterByteLength = 1;
                            packet.values = new byte[1];
                            packet.values[0] = (byte)(tNodeForUpdate.oProperties.nCTLRegister.nREG_A2B_DNSLOTS);
                            packet.address = 0xD;
                            packet.parameterName = "REG_A2B0_DNSLOTS (" + sSlaveName + ")";
                            packet.mode = 0;

                            if (bLogCommand == false)
                            {
                                bRetStatus = Write(packet);
                            }
                            else
                            {
                                packet.parameterName = "DNSLOTS";
                                i2cCommandInfo.AddI2CCommand("Write", packet, 1, sSlaveName);

                            }

                            packet.deviceAddress = nBusI2CAddress << 1;
                            packet.RegisterByteLength = 1;
                            packet.values = new byte[1];
                            packet.values[0] = (byte)(tNodeForUpdate.oProperties.nCTLRegister.nREG_A2B_UPSLOTS);
                            packet.address = 0xE;
                            packet.parameterName = "REG_A2B0_UPSLOTS (" + sSlaveName + ")";
                            packet.mode = 0;

                            if (bLogCommand == false)
                            {
                                bRetStatus = Write(packet);
                            }
                            else
                            {
                                packet.parameterName = "UPSLOTS";
                                i2cCommandInfo.AddI2CCommand("Write", packet, 1, sSlaveName);

                            }
                        }
                    }
                }

                if (bSlotCalc == true)
                {
                    // The computed totals are stored on the master node so that a later run
                    // without bSlotCalc can replay them.
                    nLDnSlots = (ushort)(nLDnSlots + nBCDnSlots);
                    // For example, summed local downstream counts of 4 and a largest broadcast
                    // count of 2 give a master DNSLOTS of 6.
                    tMasternode.oProperties.nCTLRegister.nREG_A2B_DNSLOTS = nLDnSlots;
                    tMasternode.oProperties.nCTLRegister.nREG_A2B_UPSLOTS = nLUpSlots;
                }
                else
                {
                    // Replays the totals that an earlier run with bSlotCalc stored on the master.
                    nLUpSlots = tMasternode.oProperties.nCTLRegister.nREG_A2B_UPSLOTS;
                    nLDnSlots = tMasternode.oProperties.nCTLRegister.nREG_A2B_DNSLOTS;
                }

                // The master is written through its own address, after any relay redirect.
                nMasterI2CAddr = SetMasterAddressForDiscovery(ref tMasternode, A2BGraphNodes, this);
                packet.deviceAddress = nMasterI2CAddr << 1;
                packet.RegisterByteLength = 1;
                packet.values = new byte[1];
                packet.values[0] = (byte)(nLDnSlots);
                packet.address = 0xD;
                packet.parameterName = "REG_A2B0_DNSLOTS (" + sMasterName + ")";
                packet.mode = 0;

                if (bLogCommand == false)
                {
                    bRetStatus = Write(packet);
                }
                else
                {
                    packet.parameterName = "DNSLOTS";
                    i2cCommandInfo.AddI2CCommand("Write", packet, 1, sMasterName);

                }

                packet.deviceAddress = nMasterI2CAddr << 1;
                packet.RegisterByteLength = 1;
                packet.values = new byte[1];
                packet.values[0] = (byte)(nLUpSlots);
                packet.address = 0xE;
                packet.parameterName = "REG_A2B0_UPSLOTS (" + sMasterName + ")";
                packet.mode = 0;

                if (bLogCommand == false)
                {
                    bRetStatus = Write(packet);
                }
                else
                {
                    packet.parameterName = "UPSLOTS";
                    i2cCommandInfo.AddI2CCommand("Write", packet, 1, sMasterName);

                }

                return bRetStatus;
            }



            /// <summary>
            /// Writes SWCTL with bit 3 cleared to each slave from the second-to-last down to slave
            /// 0, then to the master. This takes the switches out of the mode set during discovery.
            /// </summary>
            void ConfigNetworkPowerMode(ref RALDAREN_A2B_NODE pNode)
            {
                byte nSwitchVal;
                RALDAREN_A2B_NODE tMasterNode, tSlaveNode;
                int nMasterNodeIndex = GraphUtility.raldaren_a2b_getMasterNodeIndex(A2BGraphNodes, pNode.nID);
                tMasterNode = (RALDAREN_A2B_NODE)A2BGraphNodes[nMasterNodeIndex];
                // The slave count is read from the master, not from pNode, so any node of the
                // chain produces the same walk.
                ushort nNumOfSlaves = tMasterNode.nNumSlaveNodesContdToMaster;
                if (nNumOfSlaves > 1) // if only one slave attached then bringing to active can happen in the normal step.
                {
                    // Starts at the second-to-last slave. For example, master 0x0100 with 3 slaves
                    // visits 0x0101 and then 0x0100.
                    ushort payLoadLen = (ushort)((tMasterNode.nID & 0xFF00) + nNumOfSlaves);
                    payLoadLen -= 2;
                    // Runs nNumOfSlaves - 1 passes. With 3 slaves that is 2 passes, at positions 1
                    // and 0.
                    for (ushort j = 0; j < (nNumOfSlaves - 1); j++)
                    {
                        int nSlaveNodeIndex = GraphUtility.raldaren_a2b_getSlaveNodeIndex(A2BGraphNodes, payLoadLen);
                        tSlaveNode = (RALDAREN_A2B_NODE)A2BGraphNodes[nSlaveNodeIndex];

                        // The next higher slave is looked up as well. A slave is written only when
                        // it and that downstream neighbour are both active.
                        nSlaveNodeIndex = GraphUtility.raldaren_a2b_getSlaveNodeIndex(A2BGraphNodes, (ushort)(payLoadLen + 1));
                        RALDAREN_A2B_NODE pPrevSlaveNode = (RALDAREN_A2B_NODE)A2BGraphNodes[nSlaveNodeIndex];
                        payLoadLen--;

                        // Bit 3 is cleared in the stored value even when the node is not written,
                        // so later writes start from the cleared value.
                        tSlaveNode.oProperties.nCTLRegister.nREG_A2B_SWCTL &= 0xF7;//writing 0 to switch off bit 3 in power down register .

                        if ((tSlaveNode.bActive == 1) && (pPrevSlaveNode.bActive == 1))
                        {
                            nSwitchVal = (byte)(tSlaveNode.oProperties.nCTLRegister.nREG_A2B_SWCTL);
                            ConfigNodePowerMode(ref tSlaveNode, nSwitchVal);
                        }
                    }
                }

                // The master index also selects the slot in oLineFaultRes. For example, master
                // 0x0100 uses slot 1.
                byte nMasterIndex = (byte)((tMasterNode.nID & 0xFF00) >> 8);
                // The master switch is left alone after a critical fault, or after a fault found
                // on the master itself. Faults recorded against a slave do not block it.
                bool faultHandler = (oLineFaultRes[nMasterIndex].bCriticalFault != 1) && ((oLineFaultRes[nMasterIndex].bFaultFound != 1) || (oLineFaultRes[nMasterIndex].eNodeType != RALDAREN_A2B_NODE_TYPE.RALDAREN_A2B_MASTER));

                tMasterNode.oProperties.nCTLRegister.nREG_A2B_SWCTL &= 0xF7;//writing 0 to switch off bit 3 in power down register .
                // With diagnostics off, the master switch is always written. With diagnostics on,
                // faultHandler decides.
                if (faultHandler || (!tLineFaultDbParams.bEnableLineFaultDiag))
                {
                    nSwitchVal = (byte)(tMasterNode.oProperties.nCTLRegister.nREG_A2B_SWCTL);
                    ConfigNodePowerMode(ref tMasterNode, nSwitchVal);

                }
            }

            /// <summary>
            /// Waits TimeOutVal ms, then reads INTPND2 on the master. Bit 0 set means discovery
            /// finished; it is then written back to clear it.
            /// </summary>
            bool CheckNodeDiscovery(ref RALDAREN_A2B_NODE pNode, ushort TimeOutVal)
            {
                #region Local Variables
                bool boolRc = false;
                Package packet = new Package(this, this, null);
                #endregion
                // The master that drives pNode is the one whose INTPND2 is checked.
                ushort nMasterI2CAddr = SetMasterAddressForDiscovery(ref pNode, A2BGraphNodes, this);
                string sMasterName = getNodeNameFromID(pNode.nID, RALDAREN_A2B_NODE_TYPE.RALDAREN_A2B_MASTER);

                packet.deviceAddress = nMasterI2CAddr << 1;
                packet.RegisterByteLength = 1;
                packet.values = new byte[1];

                // Blocks the calling thread for the whole timeout. There is no polling loop, only
                // a single read after the wait.
                System.Threading.Thread.Sleep(TimeOutVal);

                // In log mode the delay record carries the low byte of the timeout. For example,
                // 100 ms is stored as 0x64.
                packet.values[0] = (byte)(TimeOutVal);
                packet.address = 0;
                packet.parameterName = "A2B_Delay (" + sMasterName + ")";

                if (bLogCommand == true)
                {
                    packet.parameterName = "A2B_Delay";
                    i2cCommandInfo.AddI2CCommand("Delay", packet, 1, sMasterName);
                }

                packet.values[0] = 0;
                // INTPND2 at 0x1A. The value is zeroed first so that a missing read counts as not
                // done.
                packet.address = 0x1A;
                packet.mode = 0;
                packet.parameterName = "REG_A2B0_INTPND2 (" + sMasterName + ")";

                if (bLogCommand == false)
                {
                    Read(packet);
                    // Only bit 0 is kept from the read. For example, 0x09 becomes 0x01.
                    packet.values[0] &= 0x01;
                }
                else
                {
                    packet.parameterName = "INTPND2";
                    i2cCommandInfo.AddI2CCommand("Read", packet, 1, sMasterName);
                    // Log mode assumes discovery finished, so the write-back below is also
                    // recorded.
                    packet.values[0] = 0x01;
                    // Ignore Return for command
                }

                if (packet.values[0] == 0x1)
                {
                    boolRc = true;
                    // write the bit back to clear the pending interrupt
                    if (bLogCommand == false)
                    {
                        // The same packet, still holding 0x01 for INTPND2, is written back to
                        // clear the bit.
                        Write(packet);
                    }
                    else
                    {
                        packet.parameterName = "INTPND2";
                        i2cCommandInfo.AddI2CCommand("Write", packet, 1, sMasterName);
                    }
                }

                // node is discovered when the discovery done bit is high
                if (boolRc == true)
                {
                    return true;//node discover
                }
                else
                {
                    return false;
                }
            }

            /// <summary>
            /// Runs one discovery step in the order the mode requires, then confirms the new node.
            /// Line diagnostics run only when hardware is live and diagnostics are enabled.
            /// </summary>
            bool EnableNodeDiscovery(ref RALDAREN_A2B_NODE pNodeDiscover, ref RALDAREN_A2B_NODE pNodeConfigure)
            {
                #region Local Variables
                bool bRetCode = false;
                Package packet = new Package(this, this, null);
                #endregion
                packet.RegisterByteLength = 1;
                packet.values = new byte[1];

                // The response cycle count comes from the node being discovered, not from the node
                // that opens the path.
                ushort nRespCycle = pNodeDiscover.oProperties.nCTLRegister.nREG_A2B_RESPCYCS;

                // A mode matching none of the four branches skips straight to DiscoveryConfirm
                // without starting discovery.
                if (eDiscoveryMode == RALDAREN_A2B_DISCOVERY_MODE.A2B_SIMPLE_DISCOVERY)
                {
                    if (pNodeConfigure.eType == RALDAREN_A2B_NODE_TYPE.RALDAREN_A2B_MASTER)
                    {
                        int i = GraphUtility.raldaren_a2b_getMasterNodeIndex(A2BGraphNodes, pNodeConfigure.nID);
                        RALDAREN_A2B_NODE tMasterNodeForUpdate = (RALDAREN_A2B_NODE)A2BGraphNodes[i];
                    }
                    // Simple discovery only starts discovery here. Its nodes are configured later
                    // in ConfigureNodesPostDiscovery.
                    if (StartDiscovery(ref pNodeConfigure, nRespCycle) == false)
                    {
                        goto labelExit;
                    }
                }
                else if (eDiscoveryMode == RALDAREN_A2B_DISCOVERY_MODE.A2B_MODIFIED_DISCOVERY)
                {
                    // Modified discovery configures before starting the next discovery. Optimized
                    // and advanced discovery configure after it.
                    ConfigureNodeDuringDiscovery(ref pNodeDiscover, ref pNodeConfigure);
                    if (StartDiscovery(ref pNodeConfigure, nRespCycle) == false)
                    {
                        goto labelExit;
                    }
                }
                else if (eDiscoveryMode == RALDAREN_A2B_DISCOVERY_MODE.A2B_OPTIMIZED_DISCOVERY)
                {
                    if (StartDiscovery(ref pNodeConfigure, nRespCycle) == false)
                    {
                        goto labelExit;
                    }
                    ConfigureNodeDuringDiscovery(ref pNodeDiscover, ref pNodeConfigure);
                }
                else if (eDiscoveryMode == RALDAREN_A2B_DISCOVERY_MODE.A2B_ADVANCED_DISCOVERY)
                {
                    if (StartDiscovery(ref pNodeConfigure, nRespCycle) == false)
                    {
                        goto labelExit;
                    }
                    ConfigureNodeDuringAdvancedDisc(ref pNodeDiscover, ref pNodeConfigure);
                }

                // Reached in every mode unless StartDiscovery failed. In that case the initial
                // false is returned.
                bRetCode = DiscoveryConfirm(ref pNodeDiscover, ref pNodeConfigure);

                // This result replaces the one from DiscoveryConfirm.
                if (bLogCommand == false && tLineFaultDbParams.bEnableLineFaultDiag == true)
                {
                    bRetCode = LineDiagnosticsDuringDiscovery(ref pNodeDiscover, ref pNodeConfigure);
                }

                labelExit:

                return bRetCode;

            }
            #endregion

            #region Diagnostics
            /// <summary>
            /// Reads the switch status after a discovery step and updates the per-master fault
            /// record. It may replay discovery node by node to trace a non-localised fault, then
            /// applies the fault handling.
            /// </summary>
            bool LineDiagnosticsDuringDiscovery(ref RALDAREN_A2B_NODE pNodeDiscover, ref RALDAREN_A2B_NODE pNodeConfigure)
            {
                RALDAREN_A2B_NODE tSlaveNode, tMasterNodeForUpdate;
                // Fault records are kept per master and indexed by the upper byte of the
                // configuring node's ID.
                byte bMasterIndex = (byte)((pNodeConfigure.nID & 0xFF00) >> 8);
                // Fills oLineFaultStat from the configuring node's SWSTAT. The return value only
                // tells whether the read took place.
                bool bRegReadRC = GetSwitchStat(ref pNodeConfigure, ref oLineFaultStat);
                // diagModeFlag is bit 3 of the configured SWCTL.
                byte diagModeFlag = (byte)((pNodeConfigure.oProperties.nCTLRegister.nREG_A2B_SWCTL & 0x08) >> 3);
                // A fault counts here only when SWSTAT reports both a fault and a non-localised
                // one.
                byte faultCond = (byte)((oLineFaultStat.bCurrentFaultFound) & (oLineFaultStat.bCurrentFaultNonLoc));

                // if node discovery is successful(entering new node with address zero) and the switchstatus read failed use concealed fault
                // to process faults from non entory new nodes with 0 address.

                if (bRegReadRC == false)
                {
                    // A failed status read is treated as such a fault, so the concealed-fault path
                    // is taken.
                    faultCond = 1;
                }

                // Concealed-fault tracing runs once per master. bConcealedFault blocks it on later
                // steps.
                if ((faultCond == 1) && (oLineFaultRes[bMasterIndex].bConcealedFault != 1))
                {
                    // Entering concealed-fault tracing forces diagnostic mode for this master and
                    // sets the flag that blocks re-entry.
                    diagModeFlag = 1;
                    oLineFaultRes[bMasterIndex].bDiagnosticMode = diagModeFlag;
                    oLineFaultRes[bMasterIndex].bConcealedFault = 1;

                    // The master of the node being discovered is the one that gets restarted.
                    int iMaster = GraphUtility.raldaren_a2b_getMasterNodeIndex(A2BGraphNodes, pNodeDiscover.nID);

                    tMasterNodeForUpdate = (RALDAREN_A2B_NODE)A2BGraphNodes[iMaster];
                    // adjust iterator values to process the nonlocfaults for all slaves.
                    uint nSlaveCount = (uint)(pNodeDiscover.nID & 0xFF);
                    // Starts from the chain's first node, slave 0, and rediscovers it from the
                    // master.
                    ushort iCurSlaveNodeID = (ushort)((pNodeDiscover.nID & 0xFF00));

                    // Slave 0 is rediscovered first through the master restart. For example,
                    // discovering 0x0103 then needs 3 more passes, for positions 1 to 3.
                    byte iCurSlaveNode = (byte)GraphUtility.raldaren_a2b_getSlaveNodeIndex(A2BGraphNodes, iCurSlaveNodeID);
                    tSlaveNode = (RALDAREN_A2B_NODE)A2BGraphNodes[iCurSlaveNode];
                    // Slave 0 is passed as the node to find and the master as the node to restart.
                    adi_a2b_InitNonLocFaultMaster(ref tSlaveNode, ref tMasterNodeForUpdate);

                    // Then each pair is handled in turn: slave i opens the path to slave i + 1, up
                    // to the position of pNodeDiscover.
                    for (byte i = 0; i < nSlaveCount; i++)
                    {
                        iCurSlaveNodeID = (ushort)((pNodeDiscover.nID & 0xFF00) | i);
                        iCurSlaveNode = (byte)GraphUtility.raldaren_a2b_getSlaveNodeIndex(A2BGraphNodes, iCurSlaveNodeID);
                        RALDAREN_A2B_NODE tCurSlaveNode = (RALDAREN_A2B_NODE)A2BGraphNodes[iCurSlaveNode];
                        // The next ID is the node to be found from the current one.
                        iCurSlaveNodeID++;

                        iCurSlaveNode = (byte)GraphUtility.raldaren_a2b_getSlaveNodeIndex(A2BGraphNodes, iCurSlaveNodeID);
                        tSlaveNode = (RALDAREN_A2B_NODE)A2BGraphNodes[iCurSlaveNode];

                        adi_a2b_InitNonLocFaultSlave(ref tSlaveNode, ref tCurSlaveNode);
                    }
                    // A fresh status read after tracing replaces the reading that triggered it.
                    GetSwitchStat(ref pNodeConfigure, ref oLineFaultStat);
                }

                // A plain fault is recorded only while no concealed fault is being traced for this
                // master.
                if ((oLineFaultStat.bCurrentFaultFound == 1) && (oLineFaultRes[bMasterIndex].bConcealedFault == 0))
                {
                    oLineFaultRes[bMasterIndex].bFaultFound = oLineFaultStat.bCurrentFaultFound;
                    oLineFaultRes[bMasterIndex].bNodeID = pNodeConfigure.nID;
                    oLineFaultRes[bMasterIndex].nFaultCode = oLineFaultStat.nCurrentFaultCode;
                    oLineFaultRes[bMasterIndex].bConcealedFault = 0;
                    oLineFaultRes[bMasterIndex].bDiagnosticMode = 0;
                    oLineFaultRes[bMasterIndex].eNodeType = pNodeConfigure.eType;
                }


                // Nothing was found, no concealed fault is being traced, and the node is inactive.
                // The step is then recorded as a fault with code 0xF5.
                if ((oLineFaultStat.bCurrentFaultFound |
                    oLineFaultRes[bMasterIndex].bConcealedFault | pNodeDiscover.bActive) == 0)
                {
                    oLineFaultRes[bMasterIndex].bFaultFound = 1;
                    oLineFaultRes[bMasterIndex].bNodeID = pNodeConfigure.nID;
                    oLineFaultRes[bMasterIndex].nFaultCode = 0xF5;
                    oLineFaultRes[bMasterIndex].bConcealedFault = 0;
                    oLineFaultRes[bMasterIndex].bDiagnosticMode = 0;
                    oLineFaultRes[bMasterIndex].eNodeType = pNodeConfigure.eType;
                }

                if (oLineFaultRes[bMasterIndex].bConcealedFault == 1)
                {
                    // During tracing, an active node with SWCTL bit 0 set is briefly rewritten
                    // with bit 0 clear and bit 3 set. Bit 0 is then restored in the stored value
                    // only.
                    faultCond = (byte)(((byte)pNodeDiscover.bActive) & (pNodeDiscover.oProperties.nCTLRegister.nREG_A2B_SWCTL & 0x01));
                    if (faultCond == 1)
                    {
                        pNodeDiscover.oProperties.nCTLRegister.nREG_A2B_SWCTL &= (0xFE);
                        pNodeDiscover.oProperties.nCTLRegister.nREG_A2B_SWCTL |= (0x08);
                        ConfigNodePowerMode(ref pNodeDiscover, (byte)(pNodeDiscover.oProperties.nCTLRegister.nREG_A2B_SWCTL));
                        pNodeDiscover.oProperties.nCTLRegister.nREG_A2B_SWCTL |= (0x01);
                    }
                }
                // CheckNonLocFault updates the fault record before HandleSwitchFault acts on it.
                CheckNonLocFault(ref pNodeDiscover, ref pNodeConfigure);
                bool rc = HandleSwitchFault(ref pNodeDiscover, ref pNodeConfigure);
                return rc;
            }

            /// <summary>
            /// Concealed-fault restart for a master: CONTROL with 0x02, switch off, pause, then
            /// switch on with bit 3 and then bit 0 set. Discovery is then run again to
            /// pNodeDiscover.
            /// </summary>
            bool adi_a2b_InitNonLocFaultMaster(ref RALDAREN_A2B_NODE pNodeDiscover, ref RALDAREN_A2B_NODE pNodeConfigure)
            {

                Package pack = new Package(this, this, null);
                gDiscTimeOut = 100;
                // The restart is addressed to the master, pNodeConfigure.
                ushort nMasterI2CAddr = SetMasterAddressForDiscovery(ref pNodeConfigure, A2BGraphNodes, this);
                string sMasterName = getNodeNameFromID(pNodeDiscover.nID, RALDAREN_A2B_NODE_TYPE.RALDAREN_A2B_MASTER);

                // 0x02 is combined with the configured bits 3 and 4, as in the other CONTROL
                // writes.
                byte controlVal = 0x02;
                pack.deviceAddress = nMasterI2CAddr << 1;
                pack.RegisterByteLength = 1;
                pack.values = new byte[1];
                pack.values[0] = controlVal;
                // For example, a stored CONTROL of 0x1F gives 0x1A.
                pack.values[0] |= (byte)(pNodeConfigure.oProperties.nCTLRegister.nREG_A2B_CONTROL & 0x18);
                pack.address = 0x12;
                pack.parameterName = "REG_A2B0_CONTROL (" + sMasterName + ")";
                pack.mode = 0;

                // This sequence writes directly and has no log-mode branch.
                Write(pack);
                // Switch value 0 turns off the master's SWCTL before the pause of DiscInterval ms.
                ConfigNodePowerMode(ref pNodeConfigure, 0);
                System.Threading.Thread.Sleep(DiscInterval);
                // Bit 0 is cleared and bit 3 set first, then bit 0 is set in a second write. The
                // stored SWCTL keeps both bits set afterwards.
                pNodeConfigure.oProperties.nCTLRegister.nREG_A2B_SWCTL &= 0xFE;
                pNodeConfigure.oProperties.nCTLRegister.nREG_A2B_SWCTL |= 0x08;
                ConfigNodePowerMode(ref pNodeConfigure, ((byte)(pNodeConfigure.oProperties.nCTLRegister.nREG_A2B_SWCTL)));
                pNodeConfigure.oProperties.nCTLRegister.nREG_A2B_SWCTL |= 0x01;
                ConfigNodePowerMode(ref pNodeConfigure, ((byte)(pNodeConfigure.oProperties.nCTLRegister.nREG_A2B_SWCTL)));

                // A fixed 50 ms wait before discovery is restarted.
                System.Threading.Thread.Sleep(50);

                ushort nRespCycle = pNodeDiscover.oProperties.nCTLRegister.nREG_A2B_RESPCYCS;
                StartDiscovery(ref pNodeConfigure, nRespCycle);

                // DiscoveryConfirm now waits gDiscTimeOut ms, which was set to 100 above, for the
                // done bit.
                return DiscoveryConfirm(ref pNodeDiscover, ref pNodeConfigure);
            }

            /// <summary>
            /// Same switch-on and rediscovery steps as the master variant, without the CONTROL
            /// reset and power-off.
            /// </summary>
            bool adi_a2b_InitNonLocFaultSlave(ref RALDAREN_A2B_NODE pNodeDiscover, ref RALDAREN_A2B_NODE pNodeConfigure)
            {

                // pNodeConfigure is the slave that opens the path. Its stored SWCTL is changed the
                // same way as the master's in the master variant.
                pNodeConfigure.oProperties.nCTLRegister.nREG_A2B_SWCTL &= 0xFE;
                pNodeConfigure.oProperties.nCTLRegister.nREG_A2B_SWCTL |= 0x08;
                ConfigNodePowerMode(ref pNodeConfigure, ((byte)(pNodeConfigure.oProperties.nCTLRegister.nREG_A2B_SWCTL)));
                pNodeConfigure.oProperties.nCTLRegister.nREG_A2B_SWCTL |= 0x01;
                ConfigNodePowerMode(ref pNodeConfigure, ((byte)(pNodeConfigure.oProperties.nCTLRegister.nREG_A2B_SWCTL)));
                
                System.Threading.Thread.Sleep(50);

                ushort nRespCycle = pNodeDiscover.oProperties.nCTLRegister.nREG_A2B_RESPCYCS;
                // Discovery of pNodeDiscover is started from the configuring slave, using the
                // discovered node's response cycles.
                StartDiscovery(ref pNodeConfigure, nRespCycle);

                return DiscoveryConfirm(ref pNodeDiscover, ref pNodeConfigure);
            }

            /// <summary>
            /// While a concealed fault is traced, this records each non-localised fault against the
            /// configuring node. It marks the chain as faulted once tracing should stop.
            /// </summary>
            void CheckNonLocFault(ref RALDAREN_A2B_NODE pNodeDiscover, ref RALDAREN_A2B_NODE pNodeConfigure)
            {
                // The master slot comes from the discovered node's ID here.
                // LineDiagnosticsDuringDiscovery uses the configuring node's ID, which has the
                // same upper byte in the calls made in this class.
                byte bMasterIndex = (byte)((pNodeDiscover.nID & 0xFF00) >> 8);
                // Only the low byte of bActive counts, so the 0xFF00 mark set by DiscoveryConfirm
                // is ignored here.
                byte bActive = (byte)(pNodeDiscover.bActive & 0x00ff);
                int iMaster = GraphUtility.raldaren_a2b_getMasterNodeIndex(A2BGraphNodes, pNodeDiscover.nID);

                RALDAREN_A2B_NODE tMasterNodeForUpdate = (RALDAREN_A2B_NODE)A2BGraphNodes[iMaster];

                // we shd exit when no slave has been found and abort config.
                uint maxSlaveCount = (uint)(pNodeDiscover.nID & 0xFF) + 1;

                // For example, discovering position 2 gives maxSlaveCount 3, which equals the
                // chain length for a master with 3 slaves.
                if (oLineFaultRes[bMasterIndex].bConcealedFault == 1)
                {
                    if (oLineFaultStat.bCurrentFaultNonLoc == 1)
                    {
                        oLineFaultRes[bMasterIndex].bNodeID = pNodeConfigure.nID;
                        oLineFaultRes[bMasterIndex].nFaultCode = oLineFaultStat.nCurrentFaultCode;
                        oLineFaultRes[bMasterIndex].bDiagnosticMode = 1;
                        oLineFaultRes[bMasterIndex].eNodeType = pNodeConfigure.eType;
                    }
                    // exit processing fault codes from master after successfully discovering maximum number of slaves
                    if ((tMasterNodeForUpdate.nNumSlaveNodesContdToMaster == maxSlaveCount) || (bActive == 0) ||
                        (oLineFaultStat.bPreviousFaultFound == 1) &&
                        (oLineFaultStat.bCurrentFaultNonLoc == 0))
                    {
                        oLineFaultRes[bMasterIndex].bFaultFound = 1;
                    }
                    // The current non-local flag becomes the previous one for the next step.
                    oLineFaultStat.bPreviousFaultFound = oLineFaultStat.bCurrentFaultNonLoc;
                }
            }

            /// <summary>
            /// Reads SWSTAT from pNode and clears the fault interrupts. It decodes the result into
            /// oLineFaultStat, the shared status object, rather than into the pLineStatus argument.
            /// </summary>
            bool GetSwitchStat(ref RALDAREN_A2B_NODE pNode, ref RALDAREN_A2B_LINE_DIAG_STATUS pLineStatus)
            {
                #region Local Variables
                Package packet = new Package(this, this, null);
                bool bRetCode = false;
                #endregion
                ushort nMasterI2CAddr = SetMasterAddressForDiscovery(ref pNode, A2BGraphNodes, this);
                string sMasterName = getNodeNameFromID(pNode.nID, RALDAREN_A2B_NODE_TYPE.RALDAREN_A2B_MASTER);

                // Stays 0 when the read is skipped or returns null, which decodes as no fault.
                byte switchStatus = 0;
                packet.RegisterByteLength = 1;
                packet.values = new byte[1];

                if (pNode.eType == RALDAREN_A2B_NODE_TYPE.RALDAREN_A2B_MASTER)
                {
                    packet.deviceAddress = nMasterI2CAddr << 1;
                    packet.values[0] = 0;
                    // SWSTAT at 0x14 on the master itself.
                    packet.address = 0x14;
                    packet.parameterName = "REG_A2B0_SWSTAT (" + sMasterName + ")";

                    if (bLogCommand == false)
                    {
                        if (Read(packet) != null)
                        {
                            switchStatus = packet.values[0];
                            bRetCode = true;
                        }
                    }
                    else
                    {
                        packet.parameterName = "SWSTAT";
                        i2cCommandInfo.AddI2CCommand("Read", packet, 1, sMasterName);
                    }
                    // clear faultpin bit
                    if (bLogCommand == false)
                    {
                        // INTPND0 at 0x18 is written whether or not the read succeeded.
                        packet.address = 0x18;
                        packet.parameterName = "REG_A2B0_INTPND0 (" + sMasterName + ")";
                        packet.mode = 0;
                        // Writing 0x10 to INTPND0 clears the pending line-fault interrupt bit.
                        packet.values[0] = 0x10;
                        Write(packet);
                    }
                    else
                    {
                        packet.parameterName = "INTPND0";
                        i2cCommandInfo.AddI2CCommand("Write", packet, 1, sMasterName);
                    }

                }
                else // RALDAREN_A2B_SLAVE
                {
                    packet.deviceAddress = nMasterI2CAddr << 1;
                    // NODEADR selects the slave before its SWSTAT is read through the bus address.
                    packet.values[0] = (byte)(pNode.nID);
                    packet.address = 0x1;
                    packet.parameterName = "REG_A2B0_NODEADR (" + sMasterName + ")";
                    packet.mode = 0;

                    if (bLogCommand == false)
                    {
                        // Do connection for slave programming by writing node address in master register
                        if (Write(packet) == false)
                        {
                            // if node discovery is successful then return the read back null
                            // else abort configuration at master software
                            goto labelExitClearIntRegs;
                        }
                    }
                    else
                    {
                        packet.parameterName = "NODEADR";
                        i2cCommandInfo.AddI2CCommand("Write", packet, 1, sMasterName);
                    }
                    packet.address = 0x14;

                    packet.parameterName = "REG_A2B0_SWSTAT (" + sMasterName + ")";

                    if (bLogCommand == false)
                    {
                        // The slave bus address is resolved only in live mode. Log mode records
                        // the read against the master address still in the packet.
                        ushort nSlaveI2CAddr = SetSlaveAddressForDiscovery(ref pNode, A2BGraphNodes, this);
                        packet.deviceAddress = nSlaveI2CAddr << 1;
                        packet.values[0] = 0;

                        if (Read(packet) != null)
                        {
                            switchStatus = packet.values[0];
                            bRetCode = true;
                        }
                        else
                        {
                            bRetCode = false;
                        }

                    }
                    else
                    {
                        packet.parameterName = "SWSTAT";
                        i2cCommandInfo.AddI2CCommand("Read", packet, 1, sMasterName);
                    }

                    // clear faultpin bit
                    if (bLogCommand == false)
                    {
                        packet.address = 0x18;
                        packet.parameterName = "REG_A2B0_INTPND0 (" + sMasterName + ")";
                        packet.mode = 0;
                        packet.values[0] = 0x10;
                        Write(packet);
                    }
                    else
                    {
                        packet.parameterName = "INTPND0";
                        i2cCommandInfo.AddI2CCommand("Write", packet, 1, sMasterName);
                    }


                    if (bLogCommand == false)
                    {
                        // The master address is resolved again because the slave-side writes
                        // changed deviceAddress.
                        nMasterI2CAddr = SetMasterAddressForDiscovery(ref pNode, A2BGraphNodes, this);
                        packet.deviceAddress = nMasterI2CAddr << 1;

                        packet.address = 0x1A;
                        packet.parameterName = "REG_A2B0_INTPND2 (" + sMasterName + ")";
                        packet.mode = 0;
                        // On the slave path, INTPND2 bit 0x08 is also cleared on the master.
                        packet.values[0] = 0x08;
                        Write(packet);
                    }
                    else
                    {
                        packet.parameterName = "INTPND2";
                        i2cCommandInfo.AddI2CCommand("Write", packet, 1, sMasterName);
                    }

                    // clear faultpin bit
                    if (bLogCommand == false)
                    {
                        packet.address = 0x18;
                        packet.parameterName = "REG_A2B0_INTPND0 (" + sMasterName + ")";
                        packet.mode = 0;
                        packet.values[0] = 0x10;
                        Write(packet);
                    }
                    else
                    {
                        packet.parameterName = "INTPND0";
                        i2cCommandInfo.AddI2CCommand("Write", packet, 1, sMasterName);
                    }
                }

            // A failed NODEADR write jumps here with switchStatus 0 and false, so the stored
            // SWSTAT is cleared.
            labelExitClearIntRegs:
                pNode.oProperties.nSTATRegister.nREG_A2B_SWSTAT = switchStatus;

                // SWSTAT layout used here: bit 1 fault, bit 7 non-localised, bits 6:4 fault code.
                // For example, 0x92 gives fault 1, non-local 1 and code 1.
                byte uibMasterFaultBit1 = (byte)((switchStatus & 0x02) >> 1);
                byte uibNonLocFaultPres = (byte)((switchStatus & 0x80) >> 7);
                byte uibSwitchStat = (byte)((switchStatus & 0x70) >> 4);

                // The shared oLineFaultStat is updated in every case, including log mode, where
                // every decoded field becomes 0.
                oLineFaultStat.bCurrentFaultFound = uibMasterFaultBit1;
                oLineFaultStat.bCurrentFaultNodeType = pNode.eType;
                oLineFaultStat.bCurrentFaultNonLoc = uibNonLocFaultPres;
                // Only the low byte of the node ID is kept.
                oLineFaultStat.bCurrrentFaultNodeID = (byte)(pNode.nID);
                oLineFaultStat.nCurrentFaultCode = uibSwitchStat;
                return bRetCode;
            }

            /// <summary>
            /// Acts on the recorded fault for this chain and returns false when discovery should
            /// stop.
            /// </summary>
            bool HandleSwitchFault(ref RALDAREN_A2B_NODE pNodeDiscover, ref RALDAREN_A2B_NODE pNodeConfigure)
            {
                RALDAREN_A2B_NODE tSlaveNode;
                bool bRetCode = true;

                // The master slot uses the configuring node's upper byte.
                byte iFaultyNodeIndex = (byte)((pNodeConfigure.nID & 0xFF00) >> 8);
                byte uibFaultCode = oLineFaultRes[iFaultyNodeIndex].nFaultCode;
                // diagMode is bit 3 of the configuring node's stored SWCTL, which the tracing
                // steps set.
                byte diagMode = (byte)((pNodeConfigure.oProperties.nCTLRegister.nREG_A2B_SWCTL & 0x08) >> 3);
                Package packet = new Package(this, this, null);
                packet.RegisterByteLength = 1;
                packet.values = new byte[1];

                if (oLineFaultRes[iFaultyNodeIndex].bFaultFound == 1)
                {
                    // Codes 1 and 2 are the ones treated as critical.
                    if ((uibFaultCode == 0x01) ||
                        (uibFaultCode == 0x02))
                    {
                        oLineFaultRes[iFaultyNodeIndex].bCriticalFault = 1;
                    }
                }

                // Once set, bCriticalFault stays set until InitLineFaultStatus, so later steps on
                // this chain also take this path.
                if (oLineFaultRes[iFaultyNodeIndex].bCriticalFault == 1)
                {
                    // The master is found from the upper byte of the discovered node's ID.
                    int iMaster = GraphUtility.raldaren_a2b_getMasterNodeIndex(A2BGraphNodes, (ushort)(pNodeDiscover.nID & 0xFF00));

                    RALDAREN_A2B_NODE tMasterNodeForUpdate = (RALDAREN_A2B_NODE)A2BGraphNodes[iMaster];
                    // power off master and slaves so that slave nodes use host address during next trial
                    tMasterNodeForUpdate.oProperties.nCTLRegister.nREG_A2B_SWCTL &= 0xF7;
                    // Switch value 0 is written to the master, while the stored SWCTL only loses
                    // bit 3.
                    ConfigNodePowerMode(ref tMasterNodeForUpdate, 0);
                    for (byte i = 0; i < (tMasterNodeForUpdate.nNumSlaveNodesContdToMaster); i++)
                    {
                        iMaster = GraphUtility.raldaren_a2b_getMasterNodeIndex(A2BGraphNodes, pNodeDiscover.nID);

                        // Visits slave positions 0 up to the count minus one.
                        ushort iCurSlaveNodeID = (ushort)((pNodeDiscover.nID & 0xFF00) | i);
                        // For 3 slaves on chain 0x0100 this visits 0x0100, 0x0101 and 0x0102.
                        byte iCurSlaveNode = (byte)GraphUtility.raldaren_a2b_getSlaveNodeIndex(A2BGraphNodes, iCurSlaveNodeID);
                        tSlaveNode = (RALDAREN_A2B_NODE)A2BGraphNodes[iCurSlaveNode];

                        // Marking the slaves inactive makes ConfigureNode and ReConfigSlot skip
                        // them later.
                        tSlaveNode.bActive = 0;
                        tSlaveNode.oProperties.nCTLRegister.nREG_A2B_SWCTL &= 0xF7;
                        for (byte j = 0; j < tSlaveNode.nConnectedToCount; j++)
                        {
                            // Connected peripherals are forced inactive by AND with the slave's 0.
                            tSlaveNode.nConnectedTo[j].bActive &= (tSlaveNode.bActive);
                        }

                        // Returns false once any slave is visited. With no slaves the method
                        // returns true.
                        bRetCode = false;
                    }
                }
                else if ((pNodeDiscover.bActive & 0x00ff) == 0)
                {
                    // A discovered node that is still inactive means the step failed, so the
                    // configuring node's switch is turned off and discovery stops.
                    ConfigNodePowerMode(ref pNodeConfigure, 0);
                    bRetCode = false;
                }
                else
                {
                    // No need of diagnostic mode if we use consealed fault
                    if (diagMode != 1)
                    {
                        byte switchValue = 0;
                        // Bits 5:4 become 10 and the rest of SWCTL is kept. For example, 0x0F
                        // becomes 0x2F.
                        switchValue = (byte)((pNodeConfigure.oProperties.nCTLRegister.nREG_A2B_SWCTL & 0xCF) | 0x20);
                        ConfigNodePowerMode(ref pNodeConfigure, switchValue);
                    }
                    bRetCode = true;
                }

                return bRetCode;
            }

            /// <summary>
            /// Confirms discovery of pNodeDiscover and checks its IDs. On success it sets the
            /// opening switch to normal mode, unless diagnostics will do that later.
            /// </summary>
            bool DiscoveryConfirm(ref RALDAREN_A2B_NODE pNodeDiscover, ref RALDAREN_A2B_NODE pNodeConfigure)
            {
                bool bRetCode = false;
                // Waits gDiscTimeOut ms, then checks the done bit on the driving master.
                if (CheckNodeDiscovery(ref pNodeDiscover, gDiscTimeOut))
                {
                    bRetCode = CheckAuthentication(ref pNodeDiscover);

                    // In log mode the switch value is always recorded, since IDs are not compared
                    // there.
                    if ((bRetCode == true && tLineFaultDbParams.bEnableLineFaultDiag == false)
                        || (bLogCommand == true))
                    {
                        // Bits 5:4 of the configuring node's SWCTL become 10 and the rest is kept,
                        // as in HandleSwitchFault.
                        byte value = (byte)((pNodeConfigure.oProperties.nCTLRegister.nREG_A2B_SWCTL & 0xCF) | 0x20);
                        ConfigNodePowerMode(ref pNodeConfigure, value);
                    }

                    if (bRetCode == false)//not authenticated
                    {
                        // mark the node so that only authenticated nodes are configured
                        pNodeDiscover.bActive |= 0xFF00;
                    }
                }

                // Success overwrites bActive with 1, which also clears any earlier 0xFF00 mark.
                if (bRetCode == true)
                {
                    pNodeDiscover.bActive = 1;
                }
                // A missing done bit returns false without touching bActive.
                return bRetCode;
            }

            /// <summary>
            /// Writes nSwitchVal to SWCTL on a master directly. For a slave, it first selects the
            /// slave through NODEADR.
            /// </summary>
            void ConfigNodePowerMode(ref RALDAREN_A2B_NODE pNode, byte nSwitchVal)
            {
                Package packet = new Package(this, this, null);
                // For a slave this is the master that drives it. Any relay redirect runs here.
                ushort nMasterI2CAddr = SetMasterAddressForDiscovery(ref pNode, A2BGraphNodes, this);
                string sMasterName = getNodeNameFromID(pNode.nID, RALDAREN_A2B_NODE_TYPE.RALDAREN_A2B_MASTER);
                string sSlaveName = getNodeNameFromID(pNode.nID, RALDAREN_A2B_NODE_TYPE.RALDAREN_A2B_SLAVE);

                packet.RegisterByteLength = 1;
                packet.values = new byte[1];

                // Masters take the value directly at 0x9. Any other type goes through the slave
                // path.
                if (pNode.eType == RALDAREN_A2B_NODE_TYPE.RALDAREN_A2B_MASTER)
                {
                    packet.deviceAddress = nMasterI2CAddr << 1;
                    packet.values[0] = nSwitchVal;
                    packet.address = 0x9;
                    packet.mode = 0;
                    packet.parameterName = "REG_A2B0_SWCTL (" + sMasterName + ")";

                    if (bLogCommand == false)
                    {
                        Write(packet);
                    }
                    else
                    {
                        packet.parameterName = "SWCTL";
                        i2cCommandInfo.AddI2CCommand("Write", packet, 1, sMasterName);
                    }
                }
                else // RALDAREN_A2B_SLAVE
                {
                    packet.deviceAddress = nMasterI2CAddr << 1;
                    // The slave is selected by position. A failed NODEADR returns without writing
                    // SWCTL.
                    packet.values[0] = (byte)(pNode.nID);
                    packet.address = 0x1;
                    packet.mode = 0;
                    packet.parameterName = "REG_A2B0_NODEADR (" + sMasterName + ")";

                    if (bLogCommand == false)
                    {
                        // Do connection for slave programming by writing node address in master register
                        if (Write(packet) == false)
                        {
                            // the configuration of the master node  is halted asap.
                            return;
                        }
                    }
                    else
                    {
                        packet.parameterName = "NODEADR";
                        i2cCommandInfo.AddI2CCommand("Write", packet, 1, sMasterName);
                    }

                    // Resolved after NODEADR so that the bus address reaches the selected slave.
                    ushort nSlaveI2CAddr = SetSlaveAddressForDiscovery(ref pNode, A2BGraphNodes, this);
                    packet.deviceAddress = nSlaveI2CAddr << 1;
                    packet.values[0] = nSwitchVal;
                    packet.address = 0x9;
                    packet.mode = 0;
                    packet.parameterName = "REG_A2B0_SWCTL (" + sSlaveName + ")";

                    if (bLogCommand == false)
                    {
                        Write(packet);//setting switch parameters 
                    }
                    else
                    {
                        packet.parameterName = "SWCTL";
                        i2cCommandInfo.AddI2CCommand("Write", packet, 1, sSlaveName);
                    }
                }
            }


            /// <summary>
            /// Writes AMSCTL0 and AMSCTL1 to a master, or to a slave through the bus address. For a
            /// slave, NODEADR is written first only when bNodeAddress is true; otherwise the
            /// current selection is used.
            /// </summary>
            void ConfigNodeAMSSettings(ref RALDAREN_A2B_NODE pNode, byte Amsctl0, byte Amsctl1, bool bNodeAddress = false)
            {
                Package packet = new Package(this, this, null);
                // Resolved up front for both node types. For a slave it is used only when
                // bNodeAddress is true.
                ushort nMasterI2CAddr = SetMasterAddressForDiscovery(ref pNode, A2BGraphNodes, this);
                packet.deviceAddress = nMasterI2CAddr << 1;
                packet.RegisterByteLength = 1;
                packet.values = new byte[1];

                string sMasterName = getNodeNameFromID(pNode.nID, RALDAREN_A2B_NODE_TYPE.RALDAREN_A2B_MASTER);
                string sSlaveName = getNodeNameFromID(pNode.nID, RALDAREN_A2B_NODE_TYPE.RALDAREN_A2B_SLAVE);

                if (pNode.eType == RALDAREN_A2B_NODE_TYPE.RALDAREN_A2B_MASTER)
                {
                    packet.values[0] = Amsctl0;
                    // AMSCTL0 at 0xA0 and AMSCTL1 at 0xA1. A failed AMSCTL0 write stops before
                    // AMSCTL1.
                    packet.address = 0xA0;
                    packet.mode = 0;
                    packet.parameterName = "REG_A2B0_AMSCTL0 (" + sMasterName + ")";

                    if (bLogCommand == false)
                    {
                        if (Write(packet) == false)
                        {
                            // the configuration of the master node  is halted asap.
                            return;
                        }
                    }
                    else
                    {
                        packet.parameterName = "AMSCTL0";
                        i2cCommandInfo.AddI2CCommand("Write", packet, 1, sMasterName);
                    }

                    packet.values[0] = Amsctl1;
                    packet.address = 0xA1;
                    packet.mode = 0;
                    packet.parameterName = "REG_A2B0_AMSCTL1 (" + sMasterName + ")";

                    if (bLogCommand == false)
                    {
                        Write(packet);
                    }
                    else
                    {
                        packet.parameterName = "AMSCTL1";
                        i2cCommandInfo.AddI2CCommand("Write", packet, 1, sMasterName);
                    }
                }
                else
                {
                    if (bNodeAddress == true)
                    {
                        packet.values[0] = (byte)pNode.nID;
                        packet.address = 0x1;
                        packet.mode = 0;
                        packet.parameterName = "REG_A2B0_NODEADR (" + sMasterName + ")";

                        if (bLogCommand == false)
                        {
                            // Do connection for slave programming by writing node address in master register
                            if (Write(packet) == false)
                            {
                                // the configuration of the master node  is halted asap.
                                return;
                            }
                        }
                        else
                        {
                            packet.parameterName = "NODEADR";
                            i2cCommandInfo.AddI2CCommand("Write", packet, 1, sMasterName);
                        }
                    }

                    // Always called, even without the NODEADR write, so any cross-chain redirect
                    // still runs.
                    ushort nSlaveI2CAddr = SetSlaveAddressForDiscovery(ref pNode, A2BGraphNodes, this);
                    packet.deviceAddress = nSlaveI2CAddr << 1;
                    packet.values[0] = Amsctl0;
                    packet.address = 0xA0;
                    packet.mode = 0;
                    packet.parameterName = "REG_A2B0_AMSCTL0 (" + sSlaveName + ")";

                    if (bLogCommand == false)
                    {
                        if (Write(packet) == false)
                        {
                            return;
                        }
                    }
                    else
                    {
                        packet.parameterName = "AMSCTL0";
                        i2cCommandInfo.AddI2CCommand("Write", packet, 1, sSlaveName);
                    }

                    packet.values[0] = Amsctl1;
                    packet.address = 0xA1;
                    packet.mode = 0;
                    packet.parameterName = "REG_A2B0_AMSCTL1 (" + sSlaveName + ")";

                    if (bLogCommand == false)
                    {
                        Write(packet);
                    }
                    else
                    {
                        packet.parameterName = "AMSCTL1";
                        i2cCommandInfo.AddI2CCommand("Write", packet, 1, sSlaveName);
                    }
                }

            }


            /// <summary>
            /// One byte of an MSB-first CRC-8 with polynomial 0x07. The caller seeds it with 0xFF.
            /// </summary>
            int CalculateCRC8(int nCRCIn, int nData)
            {
                // Only the low 8 bits of nData are used, one bit at a time from bit 7 down.
                int nCRC = nCRCIn;
                int nCrcNextZeros;
                int nIndex;

                for (nIndex = 0; nIndex < 8; nIndex++)
                {
                    var nBitPos = 7 - nIndex;  // start with MSB
                    nCrcNextZeros = ((nCRC & 0x80) >> 7) ^ ((nData >> nBitPos) & 0x01); /* data bit XORed with CRC[7] */
                    // The feedback bit is copied into bits 0, 1 and 2. This XORs 0x07 into the
                    // shifted CRC whenever the top bit and the data bit differ.
                    nCrcNextZeros |= (nCrcNextZeros << 1) | (nCrcNextZeros << 2);
                    // Example: CRC 0xFF with data bit 0 gives feedback 1, so the result is ((0xFF
                    // << 1) & 0xFF) ^ 0x07 = 0xF9.
                    nCRC = ((nCRC << 1) & 0xFF) ^ nCrcNextZeros;
                }

                // The result stays between 0 and 255 because each step masks the shift to a byte
                // before XORing in at most 0x07.
                return nCRC;
            }

            /// <summary>
            /// Loads a slave's configuration from the EEPROM behind it. The EEPROM is at CHIP
            /// address 0x50 and holds an 8-byte header followed by command blocks.
            /// </summary>
            void NodeConfigFromEEPROM(ref A2B.NodeProperties.RALDAREN_A2B_NODE pNode)
            {
                #region Local Variables
                PackageReturn retPack;
                bool bSuccess = true;
                bool bEepromConfigOk = true;
                #endregion

                // ensure the interface is setup
                if (oDirectCh.DoCommunicationInit())
                {
                    // set up our package header
                    Package packet = new Package(this, this, null);


                    // These start as pNode's own addresses and are replaced by routed ones below.
                    ushort nMasterI2CAddr = pNode.oProperties.nMasterI2CAddress;
                    ushort nBusI2CAddress = pNode.oProperties.nBusI2CAddress;

                    // An nID of 255 is skipped, and so is all EEPROM work.
                    if (pNode.nID != 255)
                    {
                        #region Local Variables
                        // The master ID is the upper byte. For example, slave 0x0203 gives 0x0200.
                        ushort nMasterNodeID = (ushort)(pNode.nID & 0xFF00);
                        string sSlaveName = getNodeNameFromID(pNode.nID, RALDAREN_A2B_NODE_TYPE.RALDAREN_A2B_SLAVE);
                        string sMasterName = getNodeNameFromID(pNode.nID, RALDAREN_A2B_NODE_TYPE.RALDAREN_A2B_MASTER);
                        #endregion

                        // get the master node information
                        int nMasterNodeIndex = GraphUtility.raldaren_a2b_getMasterNodeIndex(RALDAREN_A2B_SharedObjects.A2BGraph, nMasterNodeID);
                        // The lookup uses the shared graph in RALDAREN_A2B_SharedObjects rather
                        // than A2BGraphNodes.
                        RALDAREN_A2B_NODE tMasterNodeForUpdate = (RALDAREN_A2B_NODE)RALDAREN_A2B_SharedObjects.A2BGraph[nMasterNodeIndex];

                        // set the master node address
                        nMasterI2CAddr = SetMasterAddressForDiscovery(ref tMasterNodeForUpdate, RALDAREN_A2B_SharedObjects.A2BGraph, this);

                        // set the node address on the master device
                        packet.deviceAddress = nMasterI2CAddr << 1;
                        packet.RegisterByteLength = 1;
                        packet.values = new byte[1];
                        // NODEADR on the master selects this slave by position before CHIP is set.
                        packet.values[0] = (byte)(pNode.nID & 0xFF);
                        packet.address = 0x1;
                        packet.parameterName = "REG_A2B0_NODEADR (" + sMasterName + ")";
                        packet.mode = 0;

                        // This method writes directly; there is no log-mode branch anywhere in it.
                        bSuccess = Write(packet);

                        if (bSuccess == true)
                        {
                            //write chipaddress
                            nBusI2CAddress = SetSlaveAddressForDiscovery(ref tMasterNodeForUpdate, RALDAREN_A2B_SharedObjects.A2BGraph, this);
                            packet.deviceAddress = nBusI2CAddress << 1;
                            packet.RegisterByteLength = 1;
                            packet.values = new byte[1];
                            // CHIP 0x50 points the slave's relay at the EEPROM before the header
                            // is read.
                            packet.values[0] = 0x50;
                            packet.address = 0x0;
                            packet.parameterName = "REG_A2B0_CHIP (" + sSlaveName + ")";
                            packet.mode = 0;

                            bSuccess = Write(packet);
                        }

                        if (bSuccess == true)
                        {
                            //inverting the chip address/ write to node address
                            int nodeInvertAddress = (pNode.nID & 0x00FF) | 0x20;
                            // Bit 0x20 with the node number enables forwarding to the CHIP target,
                            // as in the redirect sequences. For example, node 3 gives 0x23.
                            nMasterI2CAddr = SetMasterAddressForDiscovery(ref tMasterNodeForUpdate, RALDAREN_A2B_SharedObjects.A2BGraph, this);
                            packet.deviceAddress = nMasterI2CAddr << 1;
                            packet.RegisterByteLength = 1;
                            packet.values = new byte[1];
                            packet.values[0] = (byte)(nodeInvertAddress);
                            packet.address = 0x1;
                            packet.parameterName = "REG_A2B0_NODEADR (" + sMasterName + ")";
                            packet.mode = 0;

                            bSuccess = Write(packet);
                        }

                        if (bSuccess == true)
                        {
                            #region Local Variables
                            // blockCount comes from header byte 5. errMsg is shown to the user on
                            // failure.
                            int blockCount = 0;
                            string errMsg = "";
                            uint addr = 0;
                            int reg_value = 0;
                            byte type = 0;
                            #endregion
                            // set the bus addresses
                            nBusI2CAddress = SetSlaveAddressForDiscovery(ref tMasterNodeForUpdate, RALDAREN_A2B_SharedObjects.A2BGraph, this);

                            //use multibyte write
                            packet.deviceAddress = nBusI2CAddress << 1;
                            // EEPROM offsets are sent as two-byte register addresses.
                            packet.RegisterByteLength = 2;
                            // The header is read from EEPROM offset 0.
                            packet.address = 0;
                            packet.parameterName = "Address 0x" + addr.ToString("X");
                            packet.values = new byte[8];
                            // The first block starts right after the 8-byte header.
                            addr = 8;

                            // The eight header bytes are read in one access into packet.values.
                            retPack = Read(packet);	// read 8 bytes

                            if (null != retPack && null != retPack.ReturnData)
                            {
                                // The header CRC covers bytes 0 to 6 and is compared with byte 7,
                                // both starting from 0xFF.
                                int nCRCcheck = 0xFF;
                                // Bytes 0 to 6 feed the CRC, and byte 7 holds the expected value.
                                for (int i = 0; i < packet.values.Length - 1; i++)
                                {
                                    nCRCcheck = CalculateCRC8(nCRCcheck, packet.values[i]); /* update CRC with each byte */
                                }

                                if (nCRCcheck == packet.values[packet.values.Length - 1])
                                {
                                    bSuccess = true;
                                    bEepromConfigOk = true;
                                }
                                else
                                {
                                    bSuccess = false;
                                    bEepromConfigOk = false;
                                    errMsg = "CRCs doesn't match";
                                }
                                if (true == bSuccess)
                                {
                                    // check code and product code
                                    bSuccess = (0xAB == packet.values[0]) ? true : false;
                                    bSuccess = (pNode.oProperties.nIDRegister.nREG_A2B_VENDOR == packet.values[1]) ? true : false;
                                    if (false == bSuccess)
                                    {
                                        errMsg = "Module IDs doesn't match";
                                        bEepromConfigOk = false;
                                    }
                                }

                                // A failed CRC or ID check shows a single error box and skips the
                                // download.
                                if (bEepromConfigOk == false)
                                {
                                    SigmaMessageBox.Show(errMsg, "Auto-Configuration Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                }

                                // if it matches we can continue with the download
                                if (true == bSuccess)
                                {

                                    // read the packet count from the eeprom
                                    blockCount = packet.values[5];

                                    // now read each of the command blocks
                                    for (int i = 0; i < blockCount; i++)
                                    {

                                        // addr is advanced past the 3-byte block header before the
                                        // read, so it already points at the register byte.
                                        packet.RegisterByteLength = 2;
                                        packet.address = addr;
                                        packet.values = new byte[3];
                                        addr = addr + 3;
                                        packet.parameterName = "Address 0x" + addr.ToString("X");
                                        retPack = Read(packet);

                                        // now we have the command and length
                                        type = (byte)((packet.values[0] & 0xF0) >> 4);
                                        // For example, header bytes 0x10, 0x05, 0x00 give type 1,
                                        // length 5 and target chip 0.
                                        int length = (int)((((packet.values[0] & 0x0f) << 4) | (packet.values[1])) & 0xff);
                                        // reg_value is the target chip. 0 means the slave itself.
                                        reg_value = (int)packet.values[2];

                                        // Type 0: one register-address byte, then length minus 1
                                        // data bytes, with no CRC.
                                        if (0x00 == type)
                                        {
                                            // The register byte is read from the address right
                                            // after the block header.
                                            packet.address = addr;
                                            packet.values = new byte[1];
                                            addr += 1;
                                            packet.parameterName = "Address 0x" + addr.ToString("X");
                                            retPack = Read(packet);

                                            uint nRegisterAddr = 0;
                                            if (retPack != null)
                                            {
                                                nRegisterAddr = packet.values[0];
                                            }
                                            else
                                            {
                                                break;
                                            }
                                            packet.address = addr;
                                            packet.parameterName = "Address 0x" + addr.ToString("X");

                                            // A length of 1 or less carries no data bytes and ends
                                            // the block loop.
                                            if (length > 1)
                                            {
                                                packet.values = new byte[length - 1];
                                                addr += (uint)(length - 1);
                                                retPack = Read(packet);
                                                if (retPack == null)
                                                {
                                                    break;
                                                }
                                                // A separate package carries the data, so packet can
                                                // be reused for the addressing writes.
                                                Package p = new Package(this, this, null);
                                                p.address = nRegisterAddr;
                                                p.RegisterByteLength = 1;
                                                p.values = new byte[packet.values.Length];

                                                // The counter is a byte, so a block of more than 255
                                                // data bytes would not be copied in full.
                                                for (byte j = 0; j < (byte)packet.values.Length; j++)
                                                {
                                                    p.values[j] = packet.values[j];
                                                }
                                                // Chip 0 writes go to the slave's own registers.
                                                // Otherwise CHIP is set to the target, bit 0x20 is
                                                // enabled, the data is written, and the plain node
                                                // address is restored.
                                                if (reg_value == 0)
                                                {
                                                    //write address again
                                                    nMasterI2CAddr = SetMasterAddressForDiscovery(ref tMasterNodeForUpdate, RALDAREN_A2B_SharedObjects.A2BGraph, this);
                                                    packet.deviceAddress = nMasterI2CAddr << 1;
                                                    packet.RegisterByteLength = 1;
                                                    packet.values = new byte[1];
                                                    packet.values[0] = (byte)(pNode.nID & 0xFF);
                                                    packet.address = 0x1;
                                                    packet.parameterName = "REG_A2B0_NODEADR (" + sMasterName + ")";
                                                    packet.mode = 0;

                                                    bSuccess = Write(packet);
                                                    p.deviceAddress = SetSlaveAddressForDiscovery(ref tMasterNodeForUpdate, RALDAREN_A2B_SharedObjects.A2BGraph, this) << 1;
                                                    bSuccess = Write(p);
                                                    bEepromConfigOk = bSuccess;
                                                }
                                                else
                                                {
                                                    //write node address
                                                    nMasterI2CAddr = SetMasterAddressForDiscovery(ref tMasterNodeForUpdate, RALDAREN_A2B_SharedObjects.A2BGraph, this);
                                                    packet.deviceAddress = nMasterI2CAddr << 1;
                                                    packet.RegisterByteLength = 1;
                                                    packet.values = new byte[1];
                                                    packet.values[0] = (byte)(pNode.nID & 0xFF);
                                                    packet.address = 0x1;
                                                    packet.parameterName = "REG_A2B0_NODEADR (" + sMasterName + ")";
                                                    packet.mode = 0;

                                                    bSuccess = Write(packet);
                                                    if (bSuccess == true)
                                                    {
                                                        //write chip address
                                                        nBusI2CAddress = SetSlaveAddressForDiscovery(ref tMasterNodeForUpdate, RALDAREN_A2B_SharedObjects.A2BGraph, this);
                                                        packet.deviceAddress = nBusI2CAddress << 1;
                                                        packet.RegisterByteLength = 1;
                                                        packet.values = new byte[1];
                                                        // CHIP takes the block's target chip address before
                                                        // bit 0x20 is set.
                                                        packet.values[0] = (byte)(reg_value);
                                                        packet.address = 0x0;
                                                        packet.parameterName = "REG_A2B0_CHIP (" + sSlaveName + ")";
                                                        packet.mode = 0;

                                                        bSuccess = Write(packet);
                                                    }

                                                    if (bSuccess == true)
                                                    {
                                                        //set inverted node address.
                                                        int nInvertNodeAddr = (pNode.nID & 0xFF) | 0x20;
                                                        nMasterI2CAddr = SetMasterAddressForDiscovery(ref tMasterNodeForUpdate, RALDAREN_A2B_SharedObjects.A2BGraph, this);

                                                        packet.deviceAddress = nMasterI2CAddr << 1;
                                                        packet.RegisterByteLength = 1;
                                                        packet.values = new byte[1];
                                                        packet.values[0] = (byte)(nInvertNodeAddr);
                                                        packet.address = 0x1;
                                                        packet.parameterName = "REG_A2B0_NODEADR (" + sMasterName + ")";
                                                        packet.mode = 0;

                                                        bSuccess = Write(packet);
                                                    }

                                                    if (bSuccess == true)
                                                    {
                                                        p.deviceAddress = SetSlaveAddressForDiscovery(ref tMasterNodeForUpdate, RALDAREN_A2B_SharedObjects.A2BGraph, this) << 1;
                                                        // The data is written through the bus address, which
                                                        // now forwards to the target chip.
                                                        bSuccess = Write(p);
                                                    }

                                                    if (bSuccess == true)
                                                    {
                                                        //write node oaddress.
                                                        nMasterI2CAddr = SetMasterAddressForDiscovery(ref tMasterNodeForUpdate, RALDAREN_A2B_SharedObjects.A2BGraph, this);
                                                        packet.deviceAddress = nMasterI2CAddr << 1;
                                                        packet.RegisterByteLength = 1;
                                                        packet.values = new byte[1];
                                                        packet.values[0] = (byte)(pNode.nID & 0xFF);
                                                        packet.address = 0x1;
                                                        packet.parameterName = "REG_A2B0_NODEADR (" + sMasterName + ")";
                                                        packet.mode = 0;

                                                        // NODEADR goes back to the plain node number, so the
                                                        // slave's own registers are reached again.
                                                        bSuccess = Write(packet);
                                                    }
                                                    bEepromConfigOk = bSuccess;

                                                }
                                            }
                                            else
                                            {
                                                break;
                                            }
                                        }
                                        else if (0x01 == type)
                                        {
                                            // Type 1 carries a CRC. It runs over the three header
                                            // bytes, the register byte and the data bytes, and is
                                            // compared with the block's last byte.
                                            nCRCcheck = 0xFF;

                                            uint registerAddr;
                                            // The CRC starts over the three header bytes still
                                            // held in packet.values.
                                            for (int ti = 0; ti < packet.values.Length; ti++)
                                            {
                                                nCRCcheck = CalculateCRC8(nCRCcheck, packet.values[ti]); /* update CRC with each byte */
                                            }

                                            // the first byte has the target chip
                                            packet.address = addr;
                                            packet.parameterName = "Address 0x" + addr.ToString("X");
                                            packet.values = new byte[1];
                                            addr += 1;
                                            retPack = Read(packet);

                                            registerAddr = packet.values[0];
                                            // The register byte is added next, then every data
                                            // byte except the last.
                                            nCRCcheck = CalculateCRC8(nCRCcheck, packet.values[0]); /* update CRC */
                                                                                                    // now the rest of the bytes
                                            packet.address = addr;
                                            packet.parameterName = "Address 0x" + addr.ToString("X");
                                            packet.values = new byte[length - 1];
                                            addr += (uint)(length - 1);
                                            // length - 1 bytes are read: the data followed by one
                                            // CRC byte.
                                            retPack = Read(packet);
                                            for (byte k = 0; k < packet.values.Length - 1; k++)
                                            {
                                                nCRCcheck = CalculateCRC8(nCRCcheck, packet.values[k]); /* update CRC with EEPROM data */
                                            }
                                            // For example, a length of 5 gives 3 data bytes and a
                                            // CRC byte.
                                            if (nCRCcheck == packet.values[packet.values.Length - 1])
                                            {
                                                bSuccess = true;
                                                Package p = new Package(this, this, null);
                                                p.address = registerAddr;
                                                p.RegisterByteLength = 1;
                                                p.values = new byte[packet.values.Length - 1];

                                                for (byte j = 0; j < (byte)(packet.values.Length - 1); j++)
                                                {
                                                    p.values[j] = packet.values[j];
                                                }
                                                if (reg_value == 0)
                                                {

                                                    //write node address
                                                    nMasterI2CAddr = SetMasterAddressForDiscovery(ref tMasterNodeForUpdate, RALDAREN_A2B_SharedObjects.A2BGraph, this);
                                                    packet.deviceAddress = nMasterI2CAddr << 1;
                                                    packet.RegisterByteLength = 1;
                                                    packet.values = new byte[1];
                                                    packet.values[0] = (byte)(pNode.nID & 0xFF);
                                                    packet.address = 0x1;
                                                    packet.parameterName = "REG_A2B0_NODEADR (" + sMasterName + ")";
                                                    packet.mode = 0;

                                                    bSuccess = Write(packet);

                                                    p.deviceAddress = SetSlaveAddressForDiscovery(ref tMasterNodeForUpdate, RALDAREN_A2B_SharedObjects.A2BGraph, this) << 1;
                                                    bSuccess = Write(p);
                                                    bEepromConfigOk = bSuccess;
                                                }
                                                else
                                                {

                                                    //write node address
                                                    nMasterI2CAddr = SetMasterAddressForDiscovery(ref tMasterNodeForUpdate, RALDAREN_A2B_SharedObjects.A2BGraph, this);
                                                    packet.deviceAddress = nMasterI2CAddr << 1;
                                                    packet.RegisterByteLength = 1;
                                                    packet.values = new byte[1];
                                                    packet.values[0] = (byte)(pNode.nID & 0xFF);
                                                    packet.address = 0x1;
                                                    packet.parameterName = "REG_A2B0_NODEADR (" + sMasterName + ")";
                                                    packet.mode = 0;

                                                    bSuccess = Write(packet);

                                                    if (bSuccess == true)
                                                    {
                                                        //write chip address
                                                        nBusI2CAddress = SetSlaveAddressForDiscovery(ref tMasterNodeForUpdate, RALDAREN_A2B_SharedObjects.A2BGraph, this);
                                                        packet.deviceAddress = nBusI2CAddress << 1;
                                                        packet.RegisterByteLength = 1;
                                                        packet.values = new byte[1];
                                                        packet.values[0] = (byte)(reg_value);
                                                        packet.address = 0x0;
                                                        packet.parameterName = "REG_A2B0_CHIP (" + sSlaveName + ")";
                                                        packet.mode = 0;

                                                        bSuccess = Write(packet);
                                                    }

                                                    if (bSuccess == true)
                                                    {
                                                        //inverted node address
                                                        uint nInvNodeAddr = ((uint)(pNode.nID & 0xFF) | 0x20);
                                                        nMasterI2CAddr = SetMasterAddressForDiscovery(ref tMasterNodeForUpdate, RALDAREN_A2B_SharedObjects.A2BGraph, this);
                                                        packet.deviceAddress = nMasterI2CAddr << 1;
                                                        packet.RegisterByteLength = 1;
                                                        packet.values = new byte[1];
                                                        packet.values[0] = (byte)(nInvNodeAddr);
                                                        packet.address = 0x1;
                                                        packet.parameterName = "REG_A2B0_NODEADR (" + sMasterName + ")";
                                                        packet.mode = 0;

                                                        bSuccess = Write(packet);
                                                    }

                                                    if (bSuccess == true)
                                                    {
                                                        p.deviceAddress = SetSlaveAddressForDiscovery(ref tMasterNodeForUpdate, RALDAREN_A2B_SharedObjects.A2BGraph, this) << 1;
                                                        bSuccess = Write(p);
                                                    }

                                                    if (bSuccess == true)
                                                    {
                                                        //node address
                                                        nMasterI2CAddr = SetMasterAddressForDiscovery(ref tMasterNodeForUpdate, RALDAREN_A2B_SharedObjects.A2BGraph, this);
                                                        packet.deviceAddress = nMasterI2CAddr << 1;
                                                        packet.RegisterByteLength = 1;
                                                        packet.values = new byte[1];
                                                        packet.values[0] = (byte)(pNode.nID & 0xFF);
                                                        packet.address = 0x1;
                                                        packet.parameterName = "REG_A2B0_NODEADR (" + sMasterName + ")";
                                                        packet.mode = 0;

                                                        bSuccess = Write(packet);
                                                    }
                                                    bEepromConfigOk = bSuccess;

                                                }

                                            }
                                            else
                                            {
                                                // A CRC mismatch writes nothing for this block, but
                                                // the loop still moves on to the next one.
                                                bSuccess = false;
                                                errMsg = "CRCs doesn't match";
                                                bEepromConfigOk = false;
                                            }
                                        }

                                        //write node address
                                        nMasterI2CAddr = SetMasterAddressForDiscovery(ref tMasterNodeForUpdate, RALDAREN_A2B_SharedObjects.A2BGraph, this);
                                        // After every block, CHIP is pointed back at the EEPROM at
                                        // 0x50 and bit 0x20 is set again, so the next block read
                                        // reaches the EEPROM.
                                        packet.deviceAddress = nMasterI2CAddr << 1;
                                        packet.RegisterByteLength = 1;
                                        packet.values = new byte[1];
                                        packet.values[0] = (byte)(pNode.nID & 0xFF);
                                        packet.address = 0x1;
                                        packet.parameterName = "REG_A2B0_NODEADR (" + sMasterName + ")";
                                        packet.mode = 0;

                                        bSuccess = Write(packet);

                                        if (bSuccess == true)
                                        {
                                            //write chip address
                                            nBusI2CAddress = SetSlaveAddressForDiscovery(ref tMasterNodeForUpdate, RALDAREN_A2B_SharedObjects.A2BGraph, this);
                                            packet.deviceAddress = nBusI2CAddress << 1;
                                            packet.RegisterByteLength = 1;
                                            packet.values = new byte[1];
                                            packet.values[0] = 0x50;
                                            packet.address = 0x0;
                                            packet.parameterName = "REG_A2B0_CHIP (" + sSlaveName + ")";
                                            packet.mode = 0;

                                            bSuccess = Write(packet);
                                        }

                                        if (bSuccess == true)
                                        {
                                            //invert node address
                                            int nInvNodeAddr = (pNode.nID & 0xFF) | 0x20;
                                            nMasterI2CAddr = SetMasterAddressForDiscovery(ref tMasterNodeForUpdate, RALDAREN_A2B_SharedObjects.A2BGraph, this);
                                            packet.deviceAddress = nMasterI2CAddr << 1;
                                            packet.RegisterByteLength = 1;
                                            packet.values = new byte[1];
                                            packet.values[0] = (byte)(nInvNodeAddr);
                                            packet.address = 0x1;
                                            packet.parameterName = "REG_A2B0_NODEADR (" + sMasterName + ")";
                                            packet.mode = 0;

                                            bSuccess = Write(packet);

                                        }

                                        // point back to the EEPROM for the next block
                                        packet.deviceAddress = SetSlaveAddressForDiscovery(ref tMasterNodeForUpdate, RALDAREN_A2B_SharedObjects.A2BGraph, this) << 1;

                                    }
                                }
                            }
                        }

                        // A final NODEADR write leaves the slave selected with plain addressing.
                        if (bSuccess == true)
                        {
                            // program the master node address on chip
                            nMasterI2CAddr = SetMasterAddressForDiscovery(ref tMasterNodeForUpdate, RALDAREN_A2B_SharedObjects.A2BGraph, this);
                            packet.deviceAddress = nMasterI2CAddr << 1;
                            packet.RegisterByteLength = 1;
                            packet.values = new byte[1];
                            packet.values[0] = (byte)(pNode.nID & 0xFF);
                            packet.address = 0x1;
                            packet.parameterName = "REG_A2B0_NODEADR (" + sMasterName + ")";
                            packet.mode = 0;

                            bSuccess = Write(packet);
                        }
                    }

                    // All good, so mark the peripherals that need no programming as active
                    if (bSuccess == true && bEepromConfigOk == true)
                    {
                        // Peripherals without a file, or not programmed during discovery, are
                        // marked active. The loop assumes 16 entries in nConnectedTo.
                        for (int i = 0; i < 16; i++)
                        {
                            // Peripherals that will not be programmed here are marked active, the
                            // same rule PeriheralConfig applies.
                            if (pNode.nConnectedTo[i].sProgrammingFile == "" || pNode.nConnectedTo[i].bProgDuringDiscovery == false)
                            {
                                pNode.nConnectedTo[i].bActive = 1;
                            }
                        }
                    }
                }
                else
                {
                    // Shown when the communication init fails. Nothing is written in that case.
                    SigmaMessageBox.Show("USBi communication failed!", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }

            /// <summary>
            /// Configures an active slave, either through register writes and peripheral programs
            /// or from its EEPROM. Masters and inactive nodes are skipped and return true.
            /// </summary>
            bool ConfigureNode(ref RALDAREN_A2B_NODE pNode)
            {
                #region Local Variables
                #endregion
                bool bRc = true;
                // The master lookup runs for every node, even masters and inactive slaves that are
                // then skipped.
                int i = GraphUtility.raldaren_a2b_getMasterNodeIndex(A2BGraphNodes, Convert.ToUInt16(pNode.nID & 0xFF00));
                RALDAREN_A2B_NODE tMasterNode = (RALDAREN_A2B_NODE)A2BGraphNodes[i];
                if (pNode.eType == RALDAREN_A2B_NODE_TYPE.RALDAREN_A2B_SLAVE && pNode.bActive == 1)
                {
                    // Log mode always uses the register path, because the EEPROM path needs live
                    // reads.
                    if ((pNode.bEnableAutoConfig == 0) || (bLogCommand == true))
                    {
                        // Peripheral programming follows only when every slave register write
                        // succeeded.
                        bRc = SlaveConfig(ref pNode);
                        if (!bRc)
                        {
                            SigmaMessageBox.Show("Slave node " + (pNode.nID & 0xff) + " configuration failed!", "Error",
                                MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        }
                        else
                            PeriheralConfig(ref pNode);
                    }
                    else
                    {
                        // The EEPROM path reports no result, so bRc stays true.
                        NodeConfigFromEEPROM(ref pNode);
                    }

                }
                return bRc;
            }
            #endregion

            #region Peripheral programming interface functions
            /// <summary>
            /// After peripheral programming, restores NODEADR to the plain node number so later
            /// writes reach the slave again. It applies only to I2C peripherals on the I2C
            /// interface.
            /// </summary>
            public bool A2BPeriWriteEpilog(RALDAREN_A2B_NODE pNode, int i)
            {
                #region Local Variables
                string sMasterName = getNodeNameFromID(pNode.nID, RALDAREN_A2B_NODE_TYPE.RALDAREN_A2B_MASTER);
                Package pack = new Package(this, this, null);
                bool bRc = false;
                #endregion
                // Both the interface string and the peripheral's own interface must be I2C.
                // Otherwise false is returned with no write.
                if (a2bInterface == "I2C" && pNode.nConnectedTo[i].eInterface == A2B.NodeProperties.RALDAREN_A2B_DEVICE_INTERFACE.A2B_I2C)
                {
                    ushort usMstrAddrDiscv = SetMasterAddressForDiscovery(ref pNode, A2BGraphNodes, this);
                    pack.deviceAddress = usMstrAddrDiscv << 1;
                    pack.RegisterByteLength = 1;
                    pack.values = new byte[1];
                    pack.values[0] = (byte)(pNode.nID & 0xFF);
                    pack.address = 0x1;
                    pack.parameterName = "REG_A2B0_NODEADR (" + sMasterName + ")";
                    // The write is sent before the log check, so this step writes even in log
                    // mode.
                    bRc = Write(pack);
                    pack.mode = 0;

                    if (bLogCommand == true)
                    {
                        pack.parameterName = "NODEADR - Disable PERI";
                        i2cCommandInfo.AddI2CCommand("Write", pack, 1, sMasterName);
                    }
                }

                return bRc;
            }
            /// <summary>
            /// Points the slave's relay at peripheral i: selects the node, writes the peripheral's
            /// address to CHIP, then sets bit 0x20 in NODEADR.
            /// </summary>
            public bool A2BPeriWritePrep(RALDAREN_A2B_NODE pNode, int i)
            {
                #region Local Variables
                bool bRc = true;
                Package pack = new Package(this, this, null);
                #endregion
                ushort nMasterI2CAddr = 0;
                string sMasterName = getNodeNameFromID(pNode.nID, RALDAREN_A2B_NODE_TYPE.RALDAREN_A2B_MASTER);
                string sSlaveName = getNodeNameFromID(pNode.nID, RALDAREN_A2B_NODE_TYPE.RALDAREN_A2B_SLAVE);
                if (a2bInterface == "I2C" && pNode.nConnectedTo[i].eInterface == A2B.NodeProperties.RALDAREN_A2B_DEVICE_INTERFACE.A2B_I2C)
                {

                    // The node number is the low byte. For example, 0x0102 gives 0x02.
                    ushort nodeIDval = (ushort)(pNode.nID & 0xFF);
                    // The peripheral's 7-bit address is written to CHIP as is, without shifting.
                    uint chipAddr = (Convert.ToUInt16(pNode.nConnectedTo[i].nI2CAddress));

                    nMasterI2CAddr = SetMasterAddressForDiscovery(ref pNode, A2BGraphNodes, this);

                    pack.deviceAddress = nMasterI2CAddr << 1;
                    pack.RegisterByteLength = 1;
                    pack.values = new byte[1];
                    pack.values[0] = (byte)nodeIDval;
                    pack.address = 0x1;
                    pack.parameterName = "REG_A2B0_NODEADR (" + sMasterName + ")";
                    pack.mode = 0;
                    if (bLogCommand == true)
                    {
                        pack.parameterName = "NODEADR - Set the node address";
                        i2cCommandInfo.AddI2CCommand("Write", pack, 1, sMasterName);
                    }
                    else
                        bRc = Write(pack);

                    // Resolved after NODEADR so that the bus address reaches this slave.
                    uint nSlaveI2CAddr = SetSlaveAddressForDiscovery(ref pNode, A2BGraphNodes, this);
                    pack.deviceAddress = Convert.ToInt32(nSlaveI2CAddr) << 1;

                    pack.RegisterByteLength = 1;
                    pack.values = new byte[1];
                    pack.values[0] = (byte)chipAddr;
                    pack.address = 0x0;
                    pack.parameterName = "REG_A2B0_CHIP (" + sSlaveName + ")";
                    pack.mode = 0;

                    if (bLogCommand == true)
                    {
                        pack.parameterName = "CHIP - Set the chip address";
                        i2cCommandInfo.AddI2CCommand("Write", pack, 1, sSlaveName);
                    }
                    else
                    {
                        bRc = Write(pack);
                        if (bRc == false)
                        {
                            return bRc;
                        }
                    }

                    if (bRc == true)
                    {
                        //enable I2C
                        ushort nodeIDInvVal = (ushort)(pNode.nID | 0x20);
                        nMasterI2CAddr = SetMasterAddressForDiscovery(ref pNode, A2BGraphNodes, this);
                        pack.deviceAddress = nMasterI2CAddr << 1;
                        pack.RegisterByteLength = 1;
                        pack.values = new byte[1];
                        pack.values[0] = (byte)(nodeIDInvVal);
                        pack.address = 0x1;
                        pack.parameterName = "REG_A2B0_NODEADR (" + sMasterName + ")";
                        pack.mode = 0;
                        if (bLogCommand == true)
                        {
                            pack.parameterName = "NODEADR - Enable PERI";
                            i2cCommandInfo.AddI2CCommand("Write", pack, 1, sMasterName);
                        }
                        else
                        {
                            bRc = Write(pack);
                            // In live mode the result of this last write is returned here.
                            return bRc;
                        }
                    }



                }
                else if (a2bInterface == "SPI")
                {
                    if (pNode.nConnectedTo[i].eInterface == RALDAREN_A2B_DEVICE_INTERFACE.A2B_SPI)
                    {
                    }

                }
                // Log mode returns true here, and so does a case that is not I2C.
                return bRc;
            }

            /// <summary>
            /// Carries out one command from a peripheral file: "writeXbytes", "delay" or "read".
            /// formated_data receives the values as hex text.
            /// </summary>
            public bool ProgramPeripheralXMLCommand(Communications.ROMGenerate.ROMInfo.CommandInfo cmd, out string formated_data)
            {
                #region Local Variables
                bool boolRc = true;
                formated_data = "";
                Package pack = new Package(this, this, null);
                #endregion
                // The address in the command is used as given. ProgramPeripheral has already
                // shifted it into the 8-bit form.
                uint deviceAddress = cmd.I2CAddress;
                if (cmd.Command == "writeXbytes")
                {
                    string[] sTokens = new string[0];
                    // Values may be separated by spaces or commas. Missing values become "0", and
                    // values that fail to parse become 0.
                    sTokens = cmd.Data.Split(new char[] { ' ', ',' }, StringSplitOptions.RemoveEmptyEntries);
                    pack.deviceAddress = (int)deviceAddress;
                    pack.RegisterByteLength = cmd.AddressWidth;
                    // ReadBackAddress carries the command's address increment.
                    pack.ReadBackAddress = (int)cmd.AddressIncrement;
                    pack.address = cmd.Address;
                    pack.mode = 0;
                    pack.parameterName = cmd.ParamName;
                    // ByteLenght counts the address bytes too. For example, ByteLenght 5 with
                    // AddressWidth 1 and DataWidth 2 gives 4 values in 8 bytes.
                    pack.values = new byte[cmd.DataWidth * (cmd.ByteLenght - cmd.AddressWidth)];
                    pack.mode = 0;

                    // One pass per value. Missing or unparsable tokens give 0 but still fill their
                    // slot.
                    for (int iIndexBytes = 0; iIndexBytes < (cmd.ByteLenght - cmd.AddressWidth); iIndexBytes++)
                    {
                        string sToken;
                        UInt32 nValue = 0;
                        try
                        {
                            sToken = sTokens[iIndexBytes];
                        }
                        catch
                        {
                            sToken = "0";
                        }
                        try
                        {
                            if (cmd.DataWidth == 1)
                            {
                                nValue = Convert.ToByte(sToken, 16);
                                // formated_data echoes each value in hex, padded to two digits per
                                // byte of data width.
                                formated_data = formated_data + string.Format("{0:X2}", nValue);
                            }
                            else if (cmd.DataWidth == 2)
                            {
                                nValue = Convert.ToUInt16(sToken, 16);
                                formated_data = formated_data + string.Format("{0:X4}", nValue);
                            }
                            else if (cmd.DataWidth == 3)
                            {
                                nValue = Convert.ToUInt32(sToken, 16);
                                formated_data = formated_data + string.Format("{0:X6}", nValue);
                            }
                            else if (cmd.DataWidth == 4)
                            {
                                nValue = Convert.ToUInt32(sToken, 16);
                                formated_data = formated_data + string.Format("{0:X8}", nValue);
                            }
                            else
                            {
                                formated_data = formated_data + string.Format("{0:X}", nValue);
                            }
                        }
                        catch
                        {
                            nValue = 0;
                        }

                        // Values are separated by ", " except after the last one.
                        if (iIndexBytes != (cmd.ByteLenght - cmd.AddressWidth - 1))
                        {
                            formated_data = formated_data + ", ";
                        }

                        for (int j = 0; j < cmd.DataWidth; j++)
                        {
                            // Each value is stored big-endian. For example, DataWidth 2 and "1234"
                            // give 0x12, 0x34.
                            pack.values[(iIndexBytes + 1) * (cmd.DataWidth) - (j + 1)] = (byte)(nValue & 0xff);
                            nValue = nValue >> 8;
                        }
                    }
                    // The whole packet goes out in a single write.
                    boolRc = Write(pack);
                }
                else if (cmd.Command == "delay")
                {
                    string sDelay = cmd.Data;
                    // Spaces are removed before parsing, so "0 A" also reads as 10.
                    sDelay = sDelay.Replace(" ", "");
                    try
                    {
                        // The delay text is read as hex milliseconds. For example, "0A" sleeps 10
                        // ms.
                        int nDelayMs = Convert.ToInt32(sDelay, 16);
                        if (nDelayMs > 0)
                        {
                            System.Threading.Thread.Sleep(nDelayMs);
                            // After the sleep, a PackDelay carrying the same delay is passed to
                            // Write. A zero or negative delay skips both.
                            PackDelay DelayPack = new PackDelay(this, this, cmd.ParamName, nDelayMs);
                            Write(DelayPack);
                        }

                        // The delay text is also split into tokens for formated_data, which joins
                        // them with "," and no space.
                        string[] sTokens = new string[0];
                        sTokens = cmd.Data.Split(new char[] { ' ', ',' }, StringSplitOptions.RemoveEmptyEntries);

                        pack.values = new byte[sTokens.Length];

                        for (int i = 0; i < sTokens.Length; i++)
                        {
                            string sToken;
                            try
                            {
                                sToken = sTokens[i];
                            }
                            catch
                            {
                                sToken = "0";
                            }
                            UInt32 nValue = 0;
                            try
                            {
                                nValue = Convert.ToUInt32(sToken, 16);
                                // Each token keeps only its low byte in pack.values.
                                pack.values[i] = (byte)(nValue & 0xff);
                            }
                            catch
                            {
                                nValue = 0;
                            }

                            if (cmd.DataWidth == 1)
                            {
                                formated_data = formated_data + string.Format("{0:X2}", nValue);
                            }
                            else if (cmd.DataWidth == 2)
                            {
                                formated_data = formated_data + string.Format("{0:X4}", nValue);
                            }
                            else if (cmd.DataWidth == 3)
                            {
                                formated_data = formated_data + string.Format("{0:X6}", nValue);
                            }
                            else if (cmd.DataWidth == 4)
                            {
                                formated_data = formated_data + string.Format("{0:X8}", nValue);
                            }
                            else
                            {
                                formated_data = formated_data + string.Format("{0:X}", nValue);
                            }

                            if (i != sTokens.Length - 1)
                            {
                                formated_data = formated_data + ",";
                            }
                        }
                    }
                    catch
                    {
                    }
                }
                else if (cmd.Command == "read")
                {
                    pack = new Package(this, this, null);
                    pack.deviceAddress = (int)deviceAddress;
                    pack.RegisterByteLength = cmd.AddressWidth;
                    pack.address = cmd.Address;
                    // The buffer holds DataWidth bytes per value, as in the write case.
                    pack.values = new byte[cmd.DataWidth * (cmd.ByteLenght - cmd.AddressWidth)];
                    pack.parameterName = cmd.ParamName;

                    // Values are taken from pack.values only when the read returns data.
                    PackageReturn retPack = Read(pack);
                    uint val = 0;
                    if (retPack != null && retPack.ReturnData != null)
                    {
                        formated_data = "";
                        for (int i = 0; i < (cmd.ByteLenght - cmd.AddressWidth); i++)
                        {
                            val = 0;
                            for (byte j = 0; j < cmd.DataWidth; j++)
                            {
                                // Values are rebuilt big-endian from DataWidth bytes each. For
                                // example, 0x12 0x34 gives 0x1234.
                                val = val | ((uint)(pack.values[i * cmd.DataWidth + j]) << (((byte)cmd.DataWidth - (byte)(j + 1))) * 8);
                            }

                            if (cmd.DataWidth == 1)
                            {
                                formated_data = formated_data + string.Format("{0:X2}", val);
                            }
                            else if (cmd.DataWidth == 2)
                            {
                                formated_data = formated_data + string.Format("{0:X4}", val);
                            }
                            else if (cmd.DataWidth == 3)
                            {
                                formated_data = formated_data + string.Format("{0:X6}", val);
                            }
                            else if (cmd.DataWidth == 4)
                            {
                                formated_data = formated_data + string.Format("{0:X8}", val);
                            }
                            else
                            {
                                formated_data = formated_data + string.Format("{0:X}", val);
                            }
                            if (i < (cmd.ByteLenght - cmd.AddressWidth - 1))
                            {
                                formated_data = formated_data + ", ";
                            }
                        }
                    }
                    else
                    {
                        // A failed read is reported as "00".
                        formated_data = "00";
                    }
                }

                return boolRc;
            }
            public bool CheckForUsbiWorkaround()
            {
                return false;
            }
            public void EnableUsbiWorkaround(bool value)
            {

            }

            /// <summary>
            /// Parses an XML or CSV peripheral file and either records or sends each command,
            /// stopping at the first failure. Other extensions load nothing and return true.
            /// </summary>
            bool ProgramPeripheral(string sProgrmgFileName, uint nPeripheralI2CAddr, string sPeripheralName, int nNodenum = 0)
            {
                #region Local Variables
                bool bRc = true;
                // Set by the XML reader. The CSV path leaves it true.
                bool i2cTemplateFound = true;
                #endregion
                System.IO.FileInfo fleinfo = new System.IO.FileInfo(sProgrmgFileName);
                // The extension is upper-cased, so ".xml" and ".Xml" match as well.
                string sExt = fleinfo.Extension.ToUpper();
                Communications.ROMGenerate romGenerate = new Communications.ROMGenerate();
                if (sExt == ".XML")
                {
                    bRc = romGenerate.ReadXmlFile(sProgrmgFileName, nPeripheralI2CAddr, ref i2cTemplateFound);
                }
                else if (sExt == ".CSV")
                {
                    bRc = romGenerate.ReadCsvFile(sProgrmgFileName, nPeripheralI2CAddr);
                }

                // CheckForUsbiWorkaround always returns false here, so this prompt is not shown.
                if (CheckForUsbiWorkaround() & (i2cTemplateFound == false))
                {
                    #region Local Variables
                    DialogResult result = DialogResult.Cancel;
                    #endregion
                    result = SigmaMessageBox.Show("Can't apply USB 3.0/Win 10 fix!.\n" + "To apply fix, update peripheral programming file for " + sPeripheralName + " as explained in A2B_SigmaStudio_UserGuide.pdf.\n" + "Do you want to continue with the fix disabled?", "Warning", MessageBoxButtons.YesNo, MessageBoxIcon.Warning);
                    if (result == DialogResult.Yes)
                    {
                        EnableUsbiWorkaround(false);
                    }
                    else if (result == DialogResult.No)
                    {
                        return false;
                    }
                }

                if (bRc == true)
                {
                    // Every command of every parsed section is handled in order, stopping at the
                    // first failure.
                    foreach (Communications.ROMGenerate.ROMInfo rm in romGenerate.Filvals)
                    {
                        foreach (Communications.ROMGenerate.ROMInfo.CommandInfo cmd in rm.Commands)
                        {
                            // CellName is overwritten with the peripheral name before the command
                            // is recorded or sent.
                            cmd.CellName = sPeripheralName;
                            if (bLogCommand == true)
                            {
                                // In log mode the command is added unchanged apart from CellName,
                                // keeping the I2C address from the file.
                                i2cCommandInfo.Commands.Add(cmd);
                            }
                            else
                            {
                                string formated_data = "";
                                // 255 means the address in the file is kept. Either way, it is
                                // shifted into the 8-bit write form.
                                if (nPeripheralI2CAddr != 255)
                                {
                                    // For example, address 0x34 is sent as 0x68.
                                    cmd.I2CAddress = nPeripheralI2CAddr << 1;
                                }
                                else
                                {
                                    cmd.I2CAddress = cmd.I2CAddress << 1;
                                }
                                bRc = ProgramPeripheralXMLCommand(cmd, out formated_data);
                            }
                            if (bRc == false)
                            {
                                break;
                            }

                        }
                        if (bRc == false)
                        {
                            break;
                        }

                    }
                }
                return bRc;
            }


            /// <summary>
            /// Programs every peripheral of a slave that has a file marked for discovery. Failed
            /// ones are set to 255, and those without a file become active.
            /// </summary>
            bool PeriheralConfig(ref RALDAREN_A2B_NODE pNode)
            {
                #region LocalVariables
                bool bRc = true;
                ushort usSlaveI2CAddrDiscv;
                #endregion
                string sMasterName = getNodeNameFromID(pNode.nID, RALDAREN_A2B_NODE_TYPE.RALDAREN_A2B_MASTER);
                string sSlaveName = getNodeNameFromID(pNode.nID, RALDAREN_A2B_NODE_TYPE.RALDAREN_A2B_SLAVE);
                Package pack = new Package(this, this, null);
                {
                    // The loop assumes 16 entries in nConnectedTo, as NodeConfigFromEEPROM does.
                    for (int i = 0; i < 16; i++)
                    {
                        // bRc is reset for each peripheral, so the returned value reflects only
                        // the last one.
                        bRc = true;
                        if (pNode.nConnectedTo[i].sProgrammingFile != "" && pNode.nConnectedTo[i].bProgDuringDiscovery == true)
                        {
                            // A2BPeriWritePrep points the slave's relay at this peripheral before
                            // its file is applied.
                            bRc = A2BPeriWritePrep(pNode, i);
                            if (bRc == true)
                            {
                                // parse out the file and apply it to the slaves.
                                usSlaveI2CAddrDiscv = SetSlaveAddressForDiscovery(ref pNode, A2BGraphNodes, this);
                                string[] delimiters = new string[] { ",", ";" };
                                string[] tokens;
                                // Only the first entry of a comma- or semicolon-separated list is
                                // used here. A second entry is handled by PostDiscoveryHostConfig
                                // for host peripherals.
                                tokens = pNode.nConnectedTo[i].sProgrammingFile.Split(delimiters, StringSplitOptions.RemoveEmptyEntries);
                                // The address passed is the slave's bus address, which now
                                // forwards to the peripheral. ProgramPeripheral shifts it before
                                // sending.
                                bRc = ProgramPeripheral(tokens[0], usSlaveI2CAddrDiscv, pNode.nConnectedTo[i].sDeviceName, pNode.nID);
                                // 255 marks a failed peripheral.
                                pNode.nConnectedTo[i].bActive = (ushort)(bRc == true ? 1 : 255);
                            }
                            if (bRc == true)
                            {
                                // On success NODEADR returns to the plain node number. After a
                                // failure the epilog write is skipped.
                                A2BPeriWriteEpilog(pNode, i);
                            }
                        }
                        else
                        {
                            pNode.nConnectedTo[i].bActive = 1;
                        }

                    }
                }
                return bRc;
            }
            #endregion

            #region Post Discovery Management
            /// <summary>
            /// After discovery, configures the chain from its last slave down in IP mode, then the
            /// master. Other modes configure only the last slave. It finishes with the slot set-up.
            /// </summary>
            bool ConfigureNodesPostDiscovery(ref RALDAREN_A2B_NODE pNodeLastSlave)
            {
                #region LocalVariables
                RALDAREN_A2B_NODE tNodeForUpdate;
                bool bNeedSlots = false;
                #endregion
                int i = GraphUtility.raldaren_a2b_getMasterNodeIndex(A2BGraphNodes, Convert.ToUInt16(pNodeLastSlave.nID & 0xFF00));
                RALDAREN_A2B_NODE tMasterNodeForUpdate = (RALDAREN_A2B_NODE)A2BGraphNodes[i];

                // The count comes from the master, so the walk covers every configured position,
                // even if discovery stopped early.
                ushort nCntOfSlaves = tMasterNodeForUpdate.nNumSlaveNodesContdToMaster;
                // Starts at the last slave. For example, master 0x0100 with 3 slaves starts at
                // 0x0102.
                ushort nSlaveNodeID = (ushort)((tMasterNodeForUpdate.nID & 0xFF00) + nCntOfSlaves);

                nSlaveNodeID--;
                // Slaves are visited from the highest position down.
                for (int nSlave = 0; nSlave < nCntOfSlaves; nSlave++)
                {
                    int nSlaveNodeIndex = GraphUtility.raldaren_a2b_getSlaveNodeIndex(A2BGraphNodes, nSlaveNodeID);
                    nSlaveNodeID--;
                    tNodeForUpdate = (RALDAREN_A2B_NODE)A2BGraphNodes[nSlaveNodeIndex];

                    // Only simple discovery configures slaves here. The other modes configured
                    // them during discovery.
                    if (eDiscoveryMode == RALDAREN_A2B_DISCOVERY_MODE.A2B_SIMPLE_DISCOVERY)
                    {
                        if (tNodeForUpdate.bActive == 1)
                        {
                            ConfigureNode(ref tNodeForUpdate);
                        }
                        // Any auto-configured slave sets bNeedSlots, so ReConfigSlot sums the
                        // slots instead of replaying stored ones.
                        if (tNodeForUpdate.bEnableAutoConfig == 1)
                        {
                            bNeedSlots = true;
                        }
                    }
                }

                // Advanced discovery always recalculates slots.
                if (eDiscoveryMode == RALDAREN_A2B_DISCOVERY_MODE.A2B_ADVANCED_DISCOVERY)
                {
                    bNeedSlots = true;
                }

                if (eDiscoveryMode != RALDAREN_A2B_DISCOVERY_MODE.A2B_SIMPLE_DISCOVERY)
                {
                    // In the other modes the last slave was never configured during discovery,
                    // because each node is configured only when the next one is found.
                    ConfigureNode(ref pNodeLastSlave);
                }
                else
                {
                    if (tMasterNodeForUpdate != null)
                    {
                        // In simple discovery the master is configured last, after all of its
                        // slaves.
                        MasterConfig(ref tMasterNodeForUpdate);
                    }
                }

                // Slot totals are computed starting from the last slave.
                return ReConfigSlot(ref pNodeLastSlave, bNeedSlots);
            }

            /// <summary>
            /// Clears the fault record for all four masters and the shared switch status before a
            /// new run.
            /// </summary>
            void InitLineFaultStatus()
            {
                // Exactly four slots, matching the size of oLineFaultRes.
                for (byte i = 0; i < 4; i++)
                {
                    oLineFaultRes[i] = new RALDAREN_A2B_LINE_DIAG_RES(true)
                    {
                        bFaultFound = 0,
                        bCriticalFault = 0,
                        bDiagnosticMode = 0,
                        bNodeID = 0,
                        eNodeType = RALDAREN_A2B_NODE_TYPE.RALDAREN_A2B_MASTER,
                        nFaultCode = 0,
                        bConcealedFault = 0
                    };
                }
                // The shared status object is cleared in place, not replaced.
                oLineFaultStat.bCurrentFaultFound = 0;
                oLineFaultStat.bPreviousFaultFound = 0;
                oLineFaultStat.bCurrentFaultNonLoc = 0;
                oLineFaultStat.bCurrentFaultNodeType = RALDAREN_A2B_NODE_TYPE.RALDAREN_A2B_MASTER;
                oLineFaultStat.nCurrentFaultCode = 0;
            }
            #endregion

            #region Main control functions
            /// <summary>
            /// Main entry point. It walks the graph in list order, prepares each master, and
            /// discovers its slaves one at a time, each through the previous one.
            /// </summary>
            public bool ValidateNetwork()
            {
                #region Local Variables
                RALDAREN_A2B_NODE pNode;
                RALDAREN_A2B_NODE pMasterNode = null;
                bool bRetStatus = true;
                RALDAREN_A2B_NODE pSlaveNode = null;
                byte idSlaveNode = 0;
                byte pMasterIndex = 0;
                RALDAREN_A2B_TARGET_PROPERTIES tprop = null;
                #endregion

                // Fault records are cleared once per run, before any master is handled.
                InitLineFaultStatus();

                if (bRetStatus == true)
                {
                    // List order matters: a target properties entry affects only the masters that
                    // come after it.
                    for (int i = 0; i < A2BGraphNodes.Count; i++)
                    {
                        if (A2BGraphNodes[i] is RALDAREN_A2B_NODE)
                        {
                            pNode = (RALDAREN_A2B_NODE)A2BGraphNodes[i];
                            if (pNode.eType == RALDAREN_A2B_NODE_TYPE.RALDAREN_A2B_MASTER)
                            {
                                // Default start delay of 25 ms for masters that come before the
                                // target properties entry.
                                ushort DiscStartDelay = 25;
                                if (tprop != null)
                                {
                                    DiscStartDelay = tprop.nDiscoveryStartDelay;
                                }

                                bRetStatus = MasterConfigForDiscovery(ref pNode, DiscStartDelay);
                                if (bRetStatus == true)
                                {
                                    pMasterNode = pNode;
                                    // The master is marked active before its first slave is
                                    // discovered.
                                    pNode.bActive = 1;
                                    pMasterIndex = (byte)i;
                                    for (ushort j = 0; j < pMasterNode.nNumSlaveNodesContdToMaster; j++)
                                    {
                                        // Slave IDs start at the master's own ID. For example,
                                        // master 0x0100 discovers 0x0100, 0x0101 and so on.
                                        ushort cSlaveNodeID = (ushort)(pMasterNode.nID + j);
                                        // For example, master 0x0100 with 2 slaves looks up 0x0100
                                        // and 0x0101.
                                        idSlaveNode = (byte)GraphUtility.raldaren_a2b_getSlaveNodeIndex(A2BGraphNodes, cSlaveNodeID);

                                        RALDAREN_A2B_NODE pCurrSlaveNode = (RALDAREN_A2B_NODE)A2BGraphNodes[idSlaveNode];
                                        // The previous node discovered, initially the master,
                                        // opens the path to the next one.
                                        pSlaveNode = (RALDAREN_A2B_NODE)A2BGraphNodes[pMasterIndex];

                                        // If discovery fails next steps are not meaningful
                                        bRetStatus = EnableNodeDiscovery(ref pCurrSlaveNode, ref pSlaveNode);
                                        // The slave just handled becomes the opener for the next
                                        // pass, whether or not its discovery succeeded.
                                        pMasterIndex = idSlaveNode;
                                        if (bRetStatus == false)
                                        {
                                            // A failed step ends this chain, and later positions
                                            // are not tried.
                                            break;
                                        }
                                    }

                                    // After the loop, this is the last slave discovered, or the
                                    // master when there are no slaves.
                                    pSlaveNode = (RALDAREN_A2B_NODE)A2BGraphNodes[(int)pMasterIndex];
                                    // Post-discovery configuration runs even when a slave failed,
                                    // starting from the last node reached.
                                    bRetStatus = ConfigureNodesPostDiscovery(ref pSlaveNode);

                                    // Switches are taken out of discovery mode before data flow
                                    // starts.
                                    ConfigNetworkPowerMode(ref pMasterNode);

                                    // Starts data flow on the master with the slot totals just
                                    // written.
                                    EnableDataFlow(ref pMasterNode);

                                    // Clears any cross-chain NODEADR redirect left by the steps
                                    // above.
                                    resetAddressing(ref pMasterNode, A2BGraphNodes, this);
                                }
                                else
                                {
                                    // A master that fails preparation is skipped, and the run
                                    // continues with the next master.
                                    bRetStatus = true;
                                }
                            }
                        }
                        else if (A2BGraphNodes[i] is RALDAREN_A2B_TARGET_PROPERTIES)
                        {
                            // The target properties entry sets diagnostics, discovery mode and
                            // host peripherals for the masters that follow it.
                            tprop = (RALDAREN_A2B_TARGET_PROPERTIES)A2BGraphNodes[i];
                            tLineFaultDbParams = tprop.oLineFaultDbSettings;
                            eDiscoveryMode = tprop.eDsvryMode;
                            // Host peripherals are programmed as soon as the entry is met, before
                            // later masters are discovered.
                            AudioHostInit(ref tprop);
                            AfterHostPeripheralConfigXML(A2BGraphNodes);
                        }
                    }

                    // Runs once after all masters, using the last target properties seen. tprop
                    // may be null here.
                    PostDiscoveryHostConfig(ref tprop);
                }

                // Returns the final bRetStatus: the last master's post-discovery result, or true
                // when no master ran or the last one failed preparation.
                return bRetStatus;

            }

            /// <summary>
            /// Programs each host peripheral marked for discovery with the first file in its list.
            /// It switches the channel to SPI or I2C to match each peripheral before doing so.
            /// </summary>
            void AudioHostInit(ref RALDAREN_A2B_TARGET_PROPERTIES tprop)
            {
                // A count of zero skips all 16 entries and leaves their bActive values as they
                // were.
                if (tprop.nConnectedToCount > 0)
                {
                    for (int i = 0; i < 16; i++)
                    {
                        if (tprop.nConnectedTo[i].sProgrammingFile != "" && tprop.nConnectedTo[i].bProgDuringDiscovery == true)
                        {
                            // The channel interface follows each peripheral. The a2bInterface
                            // field is not changed, so the prep and epilog checks still see its
                            // earlier value.
                            if (tprop.nConnectedTo[i].eInterface == RALDAREN_A2B_DEVICE_INTERFACE.A2B_SPI)
                            {
                                if (null != oDirectCh)
                                {
                                    oDirectCh.setHardwareInterface("SPI");
                                }
                            }
                            else
                            {
                                if (null != oDirectCh)
                                {
                                    oDirectCh.setHardwareInterface("I2C");
                                }
                            }

                            string[] delimiters = new string[] { ",", ";" };
                            string[] tokens;
                            tokens = tprop.nConnectedTo[i].sProgrammingFile.Split(delimiters, StringSplitOptions.RemoveEmptyEntries);
                            // -1 is passed as nNodenum, along with the peripheral's own address,
                            // which ProgramPeripheral shifts unless it is 255.
                            bool bSuccess = ProgramPeripheral(tokens[0], tprop.nConnectedTo[i].nI2CAddress, tprop.nConnectedTo[i].sDeviceName, -1);
                            tprop.nConnectedTo[i].bActive = (ushort)(bSuccess == true ? 1 : 255);
                        }
                        else
                        {
                            tprop.nConnectedTo[i].bActive = 1;
                        }
                    }
                }

            }


            /// <summary>
            /// Returns the first target properties entry in the list, or null if there is none.
            /// </summary>
            RALDAREN_A2B_TARGET_PROPERTIES getTargetPropertiesObj(System.Collections.ArrayList a2bgraphnodes)
            {
                RALDAREN_A2B_TARGET_PROPERTIES oTargetProp = null;
                for (int i = 0; i < a2bgraphnodes.Count; i++)
                {
                    if (a2bgraphnodes[i] is RALDAREN_A2B_TARGET_PROPERTIES)
                    {
                        oTargetProp = (RALDAREN_A2B_TARGET_PROPERTIES)a2bgraphnodes[i];
                        break;
                    }
                }
                return oTargetProp;
            }

            /// <summary>
            /// Runs the second entry of the target's own file list with address 0xFF. This keeps
            /// the addresses in the file.
            /// </summary>
            public bool AfterHostPeripheralConfigXML(System.Collections.ArrayList A2BNetwrkNodes)
            {
                bool bSuccess = true;
                RALDAREN_A2B_TARGET_PROPERTIES tprop = getTargetPropertiesObj(A2BNetwrkNodes);
                // All four conditions must hold. Otherwise true is returned with no programming.
                if ((null != tprop) && (tprop.nConnectedToCount > 0) && (tprop.sProgrammingFile != "") && (tprop.bProgDuringDiscovery == true))
                {
                    string[] delimiters = new string[] { ",", ";" };
                    string[] tokens;
                    // StringSplitOptions.None keeps empty entries, so the position stays
                    // meaningful. For example, "a.xml;;" still has an empty entry at index 1,
                    // which is then skipped.
                    tokens = tprop.sProgrammingFile.Split(delimiters, StringSplitOptions.None);
                    if ((tokens.Length > 1) && (tokens[1].TrimEnd(' ') != ""))
                    {
                        // Leading spaces are trimmed from the file name, and the target name
                        // labels the commands.
                        bSuccess = ProgramPeripheral(tokens[1].TrimStart(' '), 0xFF, tprop.sTPName);            //program master and slaves xml section
                    }
                }
                return bSuccess;
            }

            /// <summary>
            /// Runs the second file of each host peripheral, if it has one, after every chain is
            /// configured.
            /// </summary>
            void PostDiscoveryHostConfig(ref RALDAREN_A2B_TARGET_PROPERTIES tprop)
            {

                // A null tprop, which happens when no target properties entry exists, skips
                // everything.
                if (null != tprop && tprop.nConnectedToCount > 0)
                {
                    for (int i = 0; i < 16; i++)
                    {
                        if (tprop.nConnectedTo[i].sProgrammingFile != "" && tprop.nConnectedTo[i].bProgDuringDiscovery == true)
                        {
                            string[] delimiters = new string[] { ",", ";" };
                            string[] tokens;
                            // Empty entries are dropped here, unlike in
                            // AfterHostPeripheralConfigXML, so "a.xml;;b.xml" still finds b.xml as
                            // the second file.
                            tokens = tprop.nConnectedTo[i].sProgrammingFile.Split(delimiters, StringSplitOptions.RemoveEmptyEntries);
                            if (tokens.Length > 1)
                            {
                                // The result is not used, so a failure leaves bActive as
                                // AudioHostInit set it.
                                bool bSuccess = ProgramPeripheral(tokens[1], tprop.nConnectedTo[i].nI2CAddress, tprop.nConnectedTo[i].sDeviceName);
                            }
                        }
                    }
                }
            }
            #endregion
        }
    }
}
