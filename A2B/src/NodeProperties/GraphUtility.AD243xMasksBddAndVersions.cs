/*
 * Masks register values for AD243x parts before they are written, builds a bus description network
 * (bdd_t_Network) from a schematic's node list, and holds small lookup helpers: assembly versions,
 * fault-code mapping, part-to-series mapping, master capability, and the save path taken after a
 * settings warning. Both PopulateBDD overloads follow the same pattern. They fill the network's
 * policy from a target properties object, then fill one node entry per A2B node through
 * PopulateBddNode, which copies register values and may clear their presence marks for
 * auto-configured nodes. Register masking keeps its own masks for a few addresses and hands many
 * others to ApplyMasksToAD242xRegister.
 */
using System;
using System.IO;
using System.Collections;
using System.Reflection;
using System.Runtime;
using System.Security;
using System.Windows.Forms;
using System.Diagnostics;

using Microsoft.Win32;

using A2B;
using A2B.utility;
using A2B.HelperClasses;

using Analog.BaseLib;
using Analog.Logging;

namespace A2B.NodeProperties
{
    // A2B.Constants (the node windows' holder) would hide this one inside namespace A2B.
    using Constants = A2B.HelperClasses.Constants;

    //Graph Utility class
    public static partial class GraphUtility
    {
        /// <summary>
        /// Mask Registers for which certain bits are Reserved (or) are not Writeable
        /// </summary>
        public static ushort ApplyMasksToAD243xRegister(UInt32 nRegAddress, int nRegValue, RALDAREN_A2B_PART_NUM_TYPE ePartNum, RALDAREN_A2B_NODE_TYPE eNodeType)
        {
            // Every switch path assigns this, so the initial 0 is never returned as is.
            ushort nMaskedRegValue = 0;

            // Addresses with AD243x-specific reserved or read-only bits get a mask here. The
            // listed shared addresses are passed unchanged to ApplyMasksToAD242xRegister. Any
            // address not listed keeps only its low 8 bits.
            switch (nRegAddress)
            {
                case 0x00:
                case 0x01:
                case 0x02:
                case 0x03:
                case 0x04:
                case 0x05:
                    nMaskedRegValue = ApplyMasksToAD242xRegister(nRegAddress, nRegValue, ePartNum, eNodeType);
                    break;

                case 0x09:
                    // 0x7A keeps bits 1, 3, 4, 5 and 6, so an input of 0xFF becomes 0x7A and bits
                    // 0, 2 and 7 read back as zero.
                    nMaskedRegValue = (ushort)(nRegValue & 0x7A);
                    break;

                case 0x0A:
                case 0x0B:
                case 0x0C:
                case 0x0D:
                case 0x0E:
                case 0x0F:
                case 0x10:
                    nMaskedRegValue = ApplyMasksToAD242xRegister(nRegAddress, nRegValue, ePartNum, eNodeType);
                    break;

                case 0x11:
                    // 0xA3 keeps bits 0, 1, 5 and 7 only; for example 0x5C becomes 0x00.
                    nMaskedRegValue = (ushort)(nRegValue & 0xA3);
                    break;

                case 0x12:
                    // 0x38 keeps only bits 3 to 5; for example 0xFF becomes 0x38.
                    nMaskedRegValue = (ushort)(nRegValue & 0x38);
                    break;

                case 0x13:
                case 0x14:
                case 0x15:
                case 0x16:
                case 0x17:
                case 0x18:
                case 0x19:
                case 0x1A:
                case 0x1B:
                case 0x1C:
                case 0x1D:
                case 0x1E:
                case 0x1F:
                    nMaskedRegValue = ApplyMasksToAD242xRegister(nRegAddress, nRegValue, ePartNum, eNodeType);
                    break;

                case 0x20:
                    // 0xF7 clears only bit 3; for example 0x0F becomes 0x07.
                    nMaskedRegValue = (ushort)(nRegValue & 0xF7);
                    break;

                case 0x21:
                case 0x22:
                case 0x23:
                case 0x24:
                case 0x29:
                case 0x2B:
                    nMaskedRegValue = ApplyMasksToAD242xRegister(nRegAddress, nRegValue, ePartNum, eNodeType);
                    break;

                case 0x2E:
                    // 0x83 keeps bits 0, 1 and 7; address 0x30 below uses the same mask.
                    nMaskedRegValue = (ushort)(nRegValue & 0x83);
                    break;

                case 0x30:
                    nMaskedRegValue = (ushort)(nRegValue & 0x83);
                    break;

                case 0x3E:
                    // 0xFF only truncates to a byte, the same as the default case.
                    nMaskedRegValue = (ushort)(nRegValue & 0xFF);
                    break;

                case 0x3F:
                    // The mask for this address depends on node type. For input 0xFF, a master
                    // gets 0x82 (bits 1 and 7) and any other node type gets 0x8D (bits 0, 2, 3 and
                    // 7).
                    if (eNodeType == RALDAREN_A2B_NODE_TYPE.RALDAREN_A2B_MASTER)
                    {
                        nMaskedRegValue = (ushort)(nRegValue & 0x82);
                    }
                    else
                    {
                        nMaskedRegValue = (ushort)(nRegValue & 0x8D);
                    }
                    break;

                case 0x40:
                    // 0xCB keeps bits 0, 1, 3, 6 and 7; for example 0x34 becomes 0x00.
                    nMaskedRegValue = (ushort)(nRegValue & 0xCB);
                    break;

                case 0x41:
                    nMaskedRegValue = (ushort)(nRegValue & 0xFF);
                    break;

                case 0x42:
                    nMaskedRegValue = (ushort)(nRegValue & 0xFF);
                    // Bits 4 to 6 are read as a 3-bit field. When it equals 5 or 6, 0xCF clears
                    // bits 4 and 5 and leaves bit 6. For example 0x50 (field 5) and 0x60 (field 6)
                    // both become 0x40.
                    int nUpperField = (nMaskedRegValue & 0x70) >> 4;
                    if (nUpperField == 5 || nUpperField == 6)
                    {
                        nMaskedRegValue &= 0xCF;
                    }
                    // The low field is bits 0 to 2. It is read after the upper clear, but the two
                    // masks touch different bits, so the order does not change the result. For
                    // example 0x56 becomes 0x46 after the upper step and 0x44 after this one.
                    int nLowerField = nMaskedRegValue & 0x07;
                    if (nLowerField == 5 || nLowerField == 6)
                    {
                        nMaskedRegValue &= 0xFC;
                    }
                    break;

                case 0x43:
                case 0x44:
                case 0x45:
                case 0x46:
                case 0x47:
                case 0x48:
                case 0x4A:
                case 0x4B:
                case 0x4C:
                case 0x4D:
                case 0x4E:
                case 0x4F:
                case 0x50:
                case 0x51:
                    nMaskedRegValue = ApplyMasksToAD242xRegister(nRegAddress, nRegValue, ePartNum, eNodeType);
                    break;

                case 0x52:
                    // Same 0xF7 mask as address 0x20: only bit 3 is cleared.
                    nMaskedRegValue = (ushort)(nRegValue & 0xF7);
                    break;

                case 0x53:
                case 0x54:
                case 0x55:
                // The 0xF0 to 0xF2 labels sit among lower addresses, but switch labels match by
                // value, so their position has no effect.
                case 0xF0:
                case 0xF1:
                case 0xF2:
                case 0x56:
                case 0x57:
                case 0x58:
                case 0x59:
                case 0x5A:
                    nMaskedRegValue = ApplyMasksToAD242xRegister(nRegAddress, nRegValue, ePartNum, eNodeType);
                    break;

                case 0x5B:
                    // 0xF keeps the low nibble; for example 0xAB becomes 0x0B.
                    nMaskedRegValue = (ushort)(nRegValue & 0xF);
                    break;

                case 0x5C:
                    nMaskedRegValue = ApplyMasksToAD242xRegister(nRegAddress, nRegValue, ePartNum, eNodeType);
                    break;

                case 0x5D:
                    // 0x3F keeps the low six bits; for example 0xC5 becomes 0x05.
                    nMaskedRegValue = (ushort)(nRegValue & 0x3F);
                    break;

                case 0x60:
                case 0x61:
                case 0x62:
                case 0x63:
                case 0x64:
                case 0x65:
                case 0x66:
                case 0x67:
                case 0x68:
                case 0x69:
                case 0x80:
                case 0x81:
                case 0x82:
                case 0x83:
                case 0x84:
                case 0x85:
                case 0x86:
                case 0x87:
                case 0x88:
                case 0x89:
                case 0x8A:
                case 0x90:
                case 0x91:
                case 0x92:
                case 0x93:
                case 0x94:
                case 0x95:
                case 0x96:
                case 0x97:
                case 0x98:
                case 0x99:
                case 0x9A:
                case 0x9B:
                    nMaskedRegValue = ApplyMasksToAD242xRegister(nRegAddress, nRegValue, ePartNum, eNodeType);
                    break;

                default:
                    // Unlisted addresses are truncated to a byte. For example 0x1AB becomes 0xAB,
                    // and -1 becomes 0xFF because the AND is taken on the int before the cast.
                    nMaskedRegValue = (ushort)(nRegValue & 0xFF);
                    break;
            }

            return nMaskedRegValue;
        }


        /// <summary>
        /// This overload treats A2BNodes[Index] as the master and uses the caller's target
        /// properties rather than searching the list. It fills entry 0 with the master and the
        /// entries after it with slaves.
        /// </summary>
        public static bool PopulateBDD(ref bdd_t_Network bdd_Graph, ArrayList A2BNodes, int Index, ADI_A2B_TARGET_PROPERTIES targtProp, string a2bInterface)
        {
            bool ret = true;
            ADI_A2B_NODE a2bNode, a2bSubNode;
            ADI_A2B_TARGET_PROPERTIES trgtProp = targtProp;
            int count = 0;

            a2bNode = (ADI_A2B_NODE)A2BNodes[Index];
            // The entry count is the master's slave count plus one for the master itself.
            // bdd_Graph.nodes must already hold at least that many elements, because the loop
            // below indexes it directly.
            bdd_Graph.nodes_count = (ushort)(a2bNode.nNumSlaveNodesContdToMaster + 1);
            bdd_Graph.masterAddr = a2bNode.oProperties.nMasterI2CAddress;

            // The cast carries eDsvryMode's numeric value into bdd_DiscoveryMode, so the two enums
            // must use the same numbering.
            bdd_Graph.policy.discoveryMode = (bdd_DiscoveryMode)trgtProp.eDsvryMode;
            // Priority, method and error policy are fixed values here and do not depend on any
            // input.
            bdd_Graph.policy.cfgPriority = bdd_ConfigPriority.bdd_CONFIG_PRIORITY_BDD;
            bdd_Graph.policy.cfgMethod = bdd_ConfigMethod.bdd_CONFIG_METHOD_HYBRID;
            bdd_Graph.policy.cfgErrPolicy = bdd_ConfigErrPolicy.bdd_CONFIG_ERR_POLICY_FATAL;
            if (a2bNode.bCommnSpreadSpectSettings) { bdd_Graph.policy.has_common_SSSettings = 1; }
            else { bdd_Graph.policy.has_common_SSSettings = 0; }

            // The presence flag mirrors the value, so a 0 is recorded as absent rather than as a
            // present 0. The cross-talk flags below work the same way.
            bdd_Graph.policy.has_has_common_SSSettings = bdd_Graph.policy.has_common_SSSettings == 0 ? (byte)0 : (byte)1;

            bdd_Graph.policy.bCrossTalkFixApply = trgtProp.bEnXtalkFix ? (byte)1 : (byte)0;
            bdd_Graph.policy.has_bCrossTalkFixApply = trgtProp.bEnXtalkFix ? (byte)1 : (byte)0;

            bdd_Graph.policy.discoveryStartDelay = trgtProp.nDiscoveryStartDelay;
            // The discovery delay is always marked present, even when it is 0.
            bdd_Graph.policy.has_discoveryStartDelay = 1;

            bdd_Graph.nodes[0].nodeType = bdd_NodeType.bdd_NODE_TYPE_MASTER;
            // With useAll 0, PopulateBddNode runs the auto-config check on the master entry as
            // well.
            PopulateBddNode(ref bdd_Graph.nodes[0], a2bNode, 0);

            count++;

            for (int i = 0; i < a2bNode.nNumSlaveNodesContdToMaster; i++)
            {
                // Node IDs are looked up from the master's nID upward. For example, nID 10 with 3
                // slaves looks up IDs 10, 11 and 12.
                ushort nodeID = (ushort)(a2bNode.nID + i);
                // The returned index is used directly to index A2BNodes, so it must be a valid
                // position in that list.
                int index = raldaren_a2b_getSlaveNodeIndex(A2BNodes, nodeID);

                a2bSubNode = (ADI_A2B_NODE)A2BNodes[index];
                bdd_Graph.nodes[count].nodeType = bdd_NodeType.bdd_NODE_TYPE_SLAVE;
                // count is 1 after the master, so the slaves fill entries 1 to n in ID order.
                PopulateBddNode(ref bdd_Graph.nodes[count], a2bSubNode,0);

                count++;
            }

            // ret is never changed, so every call that does not throw returns true.
            return ret;
        }

        /// <summary>
        /// Copies a node's slot, I2C/I2S, PLL, PDM, error and pin registers into its bus
        /// description entry, each marked as set. Unless useAll is 1, a node with auto-configuration
        /// on then has those marks cleared (adi_a2b_CheckforAutoConfig).
        /// </summary>
        private static void PopulateBddNode(ref bdd_Node bddNode, ADI_A2B_NODE a2bNode, byte useAll)
        {
            RALDAREN_A2B_NODE_PROPERTIES prop = a2bNode.oProperties;

            // Each field is paired with has_ set to 1 so the consumer treats it as present.
            // adi_a2b_CheckforAutoConfig may later clear these marks.
            bddNode.ctrlRegs.bcdnslots = prop.nCTLRegister.nREG_A2B_BCDNSLOTS; bddNode.ctrlRegs.has_bcdnslots = 1;
            bddNode.ctrlRegs.ldnslots = prop.nCTLRegister.nREG_A2B_LDNSLOTS; bddNode.ctrlRegs.has_ldnslots = 1;
            bddNode.ctrlRegs.lupslots = prop.nCTLRegister.nREG_A2B_LUPSLOTS; bddNode.ctrlRegs.has_lupslots = 1;

            bddNode.i2cI2sRegs.i2ccfg = prop.nI2CI2SRegister.nREG_A2B_I2CCFG; bddNode.i2cI2sRegs.has_i2ccfg = 1;
            bddNode.i2cI2sRegs.pllctl = prop.nI2CI2SRegister.nREG_A2B_PLLCTL; bddNode.i2cI2sRegs.has_pllctl = 1;
            bddNode.i2cI2sRegs.i2sgcfg = prop.nI2CI2SRegister.nREG_A2B_I2SGCFG; bddNode.i2cI2sRegs.has_i2sgcfg = 1;
            bddNode.i2cI2sRegs.i2scfg = prop.nI2CI2SRegister.nREG_A2B_I2SCFG; bddNode.i2cI2sRegs.has_i2scfg = 1;
            bddNode.i2cI2sRegs.i2srate = prop.nI2CI2SRegister.nREG_A2B_I2SRATE; bddNode.i2cI2sRegs.has_i2srate = 1;
            bddNode.i2cI2sRegs.i2stxoffset = prop.nI2CI2SRegister.nREG_A2B_I2STXOFFSET; bddNode.i2cI2sRegs.has_i2stxoffset = 1;
            bddNode.i2cI2sRegs.i2srxoffset = prop.nI2CI2SRegister.nREG_A2B_I2SRXOFFSET; bddNode.i2cI2sRegs.has_i2srxoffset = 1;
            bddNode.i2cI2sRegs.syncoffset = prop.nI2CI2SRegister.nREG_A2B_SYNCOFFSET; bddNode.i2cI2sRegs.has_syncoffset = 1;
            bddNode.i2cI2sRegs.pdmctl = prop.nI2CI2SRegister.nREG_A2B_PDMCTL; bddNode.i2cI2sRegs.has_pdmctl = 1;
            bddNode.i2cI2sRegs.errmgmt = prop.nI2CI2SRegister.nREG_A2B_ERRMGMT; bddNode.i2cI2sRegs.has_errmgmt = 1;

            bddNode.pinIoRegs.gpiodat = prop.nPINIORegister.nREG_A2B_GPIODAT; bddNode.pinIoRegs.has_gpiodat = 1;
            bddNode.pinIoRegs.gpiooen = prop.nPINIORegister.nREG_A2B_GPIOOEN; bddNode.pinIoRegs.has_gpiooen = 1;
            bddNode.pinIoRegs.gpioien = prop.nPINIORegister.nREG_A2B_GPIOIEN; bddNode.pinIoRegs.has_gpioien = 1;
            bddNode.pinIoRegs.pinten = prop.nPINIORegister.nREG_A2B_PINTEN; bddNode.pinIoRegs.has_pinten = 1;
            bddNode.pinIoRegs.pintinv = prop.nPINIORegister.nREG_A2B_PINTINV; bddNode.pinIoRegs.has_pintinv = 1;
            bddNode.pinIoRegs.pincfg = prop.nPINIORegister.nREG_A2B_PINCFG; bddNode.pinIoRegs.has_pincfg = 1;

            // Only the exact value 1 skips the check. The default 0, and any other value such as
            // 2, runs it.
            if (useAll != 1)
            {
                adi_a2b_CheckforAutoConfig(ref bddNode, a2bNode.bEnableAutoConfig);
            }
        }

        /// <summary>
        /// Unlike the other overload, this one finds the master and the target properties by type
        /// while scanning the whole list. It then makes a second pass that fills one entry per
        /// master or slave in list order.
        /// </summary>
        public static bool PopulateBDD(ref bdd_t_Network bdd_Graph, ArrayList A2BNodes, string a2bInterface, byte useAll = 0)
        {
            bool ret = true;
            ADI_A2B_NODE a2bNode;
            // If the list contains no ADI_A2B_TARGET_PROPERTIES, the policy's discovery, method
            // and cross-talk fields are left as the caller's bdd_Graph had them.
            ADI_A2B_TARGET_PROPERTIES trgtProp = null;

            for (int i = 0; i < A2BNodes.Count; i++)
            {
                if (A2BNodes[i] is ADI_A2B_NODE)
                {
                    a2bNode = (ADI_A2B_NODE)A2BNodes[i];
                    if (a2bNode.eType == RALDAREN_A2B_NODE_TYPE.RALDAREN_A2B_MASTER)
                    {
                        // If the list contains more than one master, the last one scanned sets the
                        // count and the address.
                        bdd_Graph.nodes_count = (ushort)(a2bNode.nNumSlaveNodesContdToMaster + 1);
                        bdd_Graph.masterAddr = a2bNode.oProperties.nMasterI2CAddress;
                    }
                }
                else if (A2BNodes[i] is ADI_A2B_TARGET_PROPERTIES)
                {
                    // If there are several target properties objects, each overwrites the policy,
                    // so the last one in the list wins.
                    trgtProp = (ADI_A2B_TARGET_PROPERTIES)A2BNodes[i];
                    bdd_Graph.policy.discoveryStartDelay = trgtProp.nDiscoveryStartDelay;
                    bdd_Graph.policy.has_discoveryStartDelay = 1;

                    bdd_Graph.policy.discoveryMode = (bdd_DiscoveryMode)trgtProp.eDsvryMode;
                    bdd_Graph.policy.cfgPriority = bdd_ConfigPriority.bdd_CONFIG_PRIORITY_BDD;
                    bdd_Graph.policy.cfgMethod = bdd_ConfigMethod.bdd_CONFIG_METHOD_HYBRID;
                    bdd_Graph.policy.cfgErrPolicy = bdd_ConfigErrPolicy.bdd_CONFIG_ERR_POLICY_FATAL;

                    bdd_Graph.policy.bCrossTalkFixApply = trgtProp.bEnXtalkFix ? (byte)1 : (byte)0;
                    bdd_Graph.policy.has_bCrossTalkFixApply = trgtProp.bEnXtalkFix ? (byte)1 : (byte)0;
                }
            }

            // nodes_count comes from the master's slave count, not from how many entries the loop
            // below fills.
            int index = 0;
            int count = 0;

            // Entries follow list order, so the master lands in entry 0 only if it comes before
            // every slave. Items that are not ADI_A2B_NODE, or whose type is neither master nor
            // slave, take no entry.
            for (int i = 0; i < A2BNodes.Count; i++)
            {
                if (A2BNodes[i] is ADI_A2B_NODE)
                {
                    a2bNode = (ADI_A2B_NODE)A2BNodes[i];

                    if (a2bNode.eType == RALDAREN_A2B_NODE_TYPE.RALDAREN_A2B_MASTER)
                    {
                        bdd_Graph.nodes[count].nodeType = bdd_NodeType.bdd_NODE_TYPE_MASTER;
                        // Here the spread-spectrum policy is taken from whichever master is met in
                        // this pass. If there are several masters, the last one decides.
                        if (a2bNode.bCommnSpreadSpectSettings) { bdd_Graph.policy.has_common_SSSettings = 1; }
                        else { bdd_Graph.policy.has_common_SSSettings = 0; }

                        bdd_Graph.policy.has_has_common_SSSettings = bdd_Graph.policy.has_common_SSSettings == 0 ? (byte)0 : (byte)1;
                        // useAll is passed through, so a caller passing 1 keeps every register
                        // marked present for all nodes.
                        PopulateBddNode(ref bdd_Graph.nodes[count], a2bNode, useAll);

                        count++;
                    }
                    else if (a2bNode.eType == RALDAREN_A2B_NODE_TYPE.RALDAREN_A2B_SLAVE)
                    {
                        bdd_Graph.nodes[count].nodeType = bdd_NodeType.bdd_NODE_TYPE_SLAVE;
                        PopulateBddNode(ref bdd_Graph.nodes[count], a2bNode, useAll);

                        count++;
                    }
                }
            }

            return ret;
        }


        /// <summary>
        /// Looks for strProductName in the folder of the executing assembly. Any exception, such as
        /// a missing file, is swallowed and the built-in "3.4.12" is returned. A file with no
        /// version resource yields ProductVersion as null rather than the default.
        /// </summary>
        public static string GetProductVersion(string strProductName)
        {
            string ret = "3.4.12";
            try
            {
                string filePath = Path.Combine(Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location), strProductName);
                var fileInfo = FileVersionInfo.GetVersionInfo(filePath);
                ret = fileInfo.ProductVersion;
            }
            catch (System.Exception)
            {
            }

            return ret;
        }

        /// <summary>
        /// Same lookup as GetProductVersion but returns FileVersion, with the same "3.4.12"
        /// fallback on any exception.
        /// </summary>
        public static string GetFileVersion(string strProductName)
        {
            string ret = "3.4.12";
            try
            {
                string filePath = Path.Combine(Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location), strProductName);
                var fileInfo = FileVersionInfo.GetVersionInfo(filePath);
                ret = fileInfo.FileVersion;
            }
            catch (System.Exception)
            {
            }
            return ret;
        }

        //Function to return TargetProperties class object
        public static ADI_A2B_TARGET_PROPERTIES getTargetPropertiesObj(ArrayList a2bgraphnodes)
        {
            // Returns the first ADI_A2B_TARGET_PROPERTIES in the list. It returns null when the
            // list is null or contains none.
            ADI_A2B_TARGET_PROPERTIES retObj = null;

            if (a2bgraphnodes == null) return null;

            for (int i = 0; i < a2bgraphnodes.Count; i++)
            {
                if (a2bgraphnodes[i] is ADI_A2B_TARGET_PROPERTIES)
                {
                    retObj = (ADI_A2B_TARGET_PROPERTIES)a2bgraphnodes[i];
                    break;
                }
            }
            return retObj;
        }

        // function to get fault code for Enum int
        public static int getInttypeFaultCode(uint nFaultcode, uint bCriticalFault, uint nNonLocalized)
        {
            // The result stays 0 when no case matches, including every bCriticalFault value other
            // than 0 and 1.
            int nInttype = 0;
            if (bCriticalFault == 1)
            {
                switch (nFaultcode)
                {
                    case 1:
                        // For critical code 1, a nonzero nNonLocalized gives the DS type and zero
                        // gives the US type. For example (1, 1, 0) returns INTFAULT_US. Code 2
                        // splits the same way into PWRDS and PWRUS.
                        nInttype = (nNonLocalized != 0) ? (int)ADI_A2B_INTTYPE.ADI_A2B_INTTYPE_INTFAULT_DS : (int)ADI_A2B_INTTYPE.ADI_A2B_INTTYPE_INTFAULT_US;
                        break;
                    case 2:
                        nInttype = (nNonLocalized != 0) ? (int)ADI_A2B_INTTYPE.ADI_A2B_INTTYPE_INTFAULT_PWRDS : (int)ADI_A2B_INTTYPE.ADI_A2B_INTTYPE_INTFAULT_PWRUS;
                        break;
                    default:
                        break;
                }
            }
            else if (bCriticalFault == 0)
            {
                // Non-critical codes ignore nNonLocalized. For example (5, 0, 1) and (5, 0, 0)
                // both return INTFAULT_SLV_CRC, and code 6 returns 0.
                switch (nFaultcode)
                {
                    case 3:
                        nInttype = (int)ADI_A2B_INTTYPE.ADI_A2B_INTTYPE_INTFAULT_SLV_CNT;
                        break;
                    case 4:
                        nInttype = (int)ADI_A2B_INTTYPE.ADI_A2B_INTTYPE_INTFAULT_SLV_MST;
                        break;
                    case 5:
                        nInttype = (int)ADI_A2B_INTTYPE.ADI_A2B_INTTYPE_INTFAULT_SLV_CRC;
                        break;
                    case 245:
                        nInttype = (int)ADI_A2B_INTTYPE.ADI_A2B_INTTYPE_INTFAULT_CORRECT_MISR;
                        break;
                    case 7:
                        nInttype = (int)ADI_A2B_INTTYPE.ADI_A2B_INTTYPE_INTFAULT_SIGMAX;
                        break;
                    case 8:
                        nInttype = (int)ADI_A2B_INTTYPE.ADI_A2B_INTTYPE_BECTL_BST_ERR;
                        break;
                    default:
                        break;
                }
            }
            return nInttype;
        }


        public static RALDAREN_A2B_PART_NUM_TYPE GetPartFromString(string sPartNum)
        {
            // On a failed parse the out argument is set to the enum's default value, so AD2428
            // does not survive a bad string. This TryParse overload is case-sensitive and also
            // accepts numeric strings.
            RALDAREN_A2B_PART_NUM_TYPE ePartNum = RALDAREN_A2B_PART_NUM_TYPE.RALDAREN_A2B_AD2428;

            Enum.TryParse<RALDAREN_A2B_PART_NUM_TYPE>(sPartNum, out ePartNum);
            return ePartNum;
        }

        public static RALDAREN_A2B_PRODUCT_GEN GetGenFromPartNum(RALDAREN_A2B_PART_NUM_TYPE ePartNum)
        {
            // Every path that does not throw overwrites this value.
            RALDAREN_A2B_PRODUCT_GEN eProdGen = RALDAREN_A2B_PRODUCT_GEN.RALDAREN_A2B_AD241X_SERIES;

            switch(ePartNum)
            {
                //AD241x series
                case RALDAREN_A2B_PART_NUM_TYPE.RALDAREN_A2B_AD2410:
                case RALDAREN_A2B_PART_NUM_TYPE.RALDAREN_A2B_AD2401:
                case RALDAREN_A2B_PART_NUM_TYPE.RALDAREN_A2B_AD2402:
                case RALDAREN_A2B_PART_NUM_TYPE.RALDAREN_A2B_AD2403:
                    eProdGen = RALDAREN_A2B_PRODUCT_GEN.RALDAREN_A2B_AD241X_SERIES;
                    break;

                //AD242x series
                case RALDAREN_A2B_PART_NUM_TYPE.RALDAREN_A2B_AD2425:
                case RALDAREN_A2B_PART_NUM_TYPE.RALDAREN_A2B_AD2421:
                case RALDAREN_A2B_PART_NUM_TYPE.RALDAREN_A2B_AD2422:
                case RALDAREN_A2B_PART_NUM_TYPE.RALDAREN_A2B_AD2428:

                case RALDAREN_A2B_PART_NUM_TYPE.RALDAREN_A2B_AD2426:
                case RALDAREN_A2B_PART_NUM_TYPE.RALDAREN_A2B_AD2427:

                case RALDAREN_A2B_PART_NUM_TYPE.RALDAREN_A2B_AD2429:
                case RALDAREN_A2B_PART_NUM_TYPE.RALDAREN_A2B_AD2420:
                case RALDAREN_A2B_PART_NUM_TYPE.RALDAREN_A2B_AD2423:
                    eProdGen = RALDAREN_A2B_PRODUCT_GEN.RALDAREN_A2B_AD242X_SERIES;
                    break;

                // AD243x series
                case RALDAREN_A2B_PART_NUM_TYPE.RALDAREN_A2B_AD2435:
                case RALDAREN_A2B_PART_NUM_TYPE.RALDAREN_A2B_AD2433:
                case RALDAREN_A2B_PART_NUM_TYPE.RALDAREN_A2B_AD2431:
                case RALDAREN_A2B_PART_NUM_TYPE.RALDAREN_A2B_AD2432:
                    eProdGen = RALDAREN_A2B_PRODUCT_GEN.RALDAREN_A2B_AD243X_SERIES;
                    break;

                // Any part value not listed in the cases above throws instead of getting a default
                // series.
                default:
                    throw new ArgumentException("Wrong part number.");
            }

            return eProdGen;
        }


        public static RALDAREN_A2B_PRODUCT_GEN GetGenFromPartString(string sPartNum)
        {
            RALDAREN_A2B_PRODUCT_GEN eProdGen = RALDAREN_A2B_PRODUCT_GEN.RALDAREN_A2B_AD241X_SERIES;

            // Checks run as substring tests in this order, and the first match wins. For example
            // "AD2431W" maps to AD243X, while "AD2428" matches none of the four and throws.
            if (sPartNum.Contains("2410"))
            {
                eProdGen = RALDAREN_A2B_PRODUCT_GEN.RALDAREN_A2B_AD241X_SERIES;
            }
            else if (sPartNum.Contains("2420"))
            {
                eProdGen = RALDAREN_A2B_PRODUCT_GEN.RALDAREN_A2B_AD242X_SERIES;
            }
            else if (sPartNum.Contains("2431"))
            {
                eProdGen = RALDAREN_A2B_PRODUCT_GEN.RALDAREN_A2B_AD243X_SERIES;
            }
            else if (sPartNum.Contains("2436"))  // NSPA Feature 11.8.2
            {
                eProdGen = RALDAREN_A2B_PRODUCT_GEN.RALDAREN_A2B_AD244X_SERIES;
            }
            else
            {
                // The second argument of ArgumentException is the parameter name, so the part
                // string is reported in that slot.
                throw new ArgumentException("Wrong part number.", sPartNum);
            }

            return eProdGen;
        }


        public static bool CheckIfMasterCapable(string sPartNum)
        {
            bool bRetVal = false;

            // An exact, case-sensitive match is required. Any string not listed, including
            // "ad2410" or "AD2410 " with a trailing space, returns false.
            switch(sPartNum)
            {
                case "AD2410": 
                case "AD2425": 
                case "AD2420": 
                case "AD2431": 
                case "AD2432":
                case "AD2436":
                case "AD2437":
                    bRetVal = true;
                    break;

                default:
                    break;
            }

            return bRetVal;
        }


        //For message writing for save on/save as cases
        public static void SaveSchematicOnResponse(string type, Northwoods.Go.GoDocument document)
        {
            // With auto-save warnings off, the schematic is saved in place without asking.
            if (GraphUtility.BAutoSaveWarningsEnabled == true)
            {
                DialogResult retVal = DialogResult.None;                
                // A type outside the three window constants shows no box and leaves retVal at
                // None, which leads to the Save As branch below.
                switch (type)
                {
                    case Constants.NODE_PROP_WINDOW:
                        retVal = SigmaMessageBox.Show(Resources.copySettingsWarning, Resources.SigmaStudioInformation, MessageBoxButtons.YesNo, MessageBoxIcon.Warning);
                        break;
                    case Constants.STRM_PROP_WINDOW:
                        retVal = SigmaMessageBox.Show(Resources.copySettingsWarningStream, Resources.SigmaStudioInformation, MessageBoxButtons.YesNo, MessageBoxIcon.Warning);
                        break;
                    case Constants.SLOT_ASGN_WINDOW:
                        retVal = SigmaMessageBox.Show(Resources.copySettingsWarningSlot, Resources.SigmaStudioInformation, MessageBoxButtons.YesNo, MessageBoxIcon.Warning);
                        break;
                    default:
                        break;
                }

                // Only Yes saves in place. No, and the None left by an unknown type, both go
                // through Save As.
                if (retVal == DialogResult.Yes)
                {
                    SchematicInfo.SaveCurrentSchematic();
                }
                else
                {
                    // The folder path is read before ForceSaveAs is called. Document.Name is then
                    // appended with no separator, so the folder path must already end in one.
                    string strFolderPath = SchematicInfo.GetFolderPath(document.Name, (document as IDesignDoc).Location);
                    (document as IDesignDoc).ForceSaveAs();
                    SchematicInfo.SaveCurrentSchematicAs(strFolderPath + document.Name);
                }
            }
            else
            {
                // Warnings disabled: save in place regardless of type.
                SchematicInfo.SaveCurrentSchematic();
            }
        }
    }
}
