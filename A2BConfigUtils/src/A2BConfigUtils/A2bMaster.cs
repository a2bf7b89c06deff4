/*
 * Turns a master node's model into register settings. The base A2b constructor runs first and
 * calls _initializeNode, so the node is already marked as master when its properties are filtered
 * by family. A2BGraph then calls UpdateCommonConfig. That method merges the chain-wide settings
 * into NodeParams and encodes them as bit fields in the slot-format and data-control registers,
 * the two I2C addresses and, for AD242X parts, the I2S reduce-rate register. Each setting changes
 * only its own bits, so a missing or empty key leaves the value the node already held.
 */
using System;
using System.Collections.Generic;

using A2B.NodeProperties;
using A2BConfigUtils.Model;

namespace A2BConfigUtils
{
    /// <summary>
    /// A2B master node used by AD241X and AD242X masters.
    /// </summary>
    public abstract class A2bMaster : A2b
    {
        public A2bMaster(A2BConfigUtils.Model.Node model) :
            base(model)
        {
            Node.eType = RALDAREN_A2B_NODE_TYPE.RALDAREN_A2B_MASTER;
        }

        /// <summary>
        /// The base A2b constructor calls this before _getProps. That way _getFamily sees the
        /// master type and keeps only properties whose Family bits match 0x0011 for AD241X or
        /// 0x0004 for AD242X.
        /// </summary>
        protected override void _initializeNode(A2BConfigUtils.Model.Node model)
        {
            Node.eType = RALDAREN_A2B_NODE_TYPE.RALDAREN_A2B_MASTER;
        }

        /// <summary>
        /// Check a dictionary for a key, and if it exists and is not null, update
        /// the string reference passed in.
        /// Called by UpdateCommonConfig.
        /// </summary>
        /// <param name="NodeParams">Dictionary of node parameters</param>
        /// <param name="key">Parameter to check</param>
        /// <param name="s">String to set if the dictionary contains the key</param>
        /// <returns>True if the dictionary contains the key; false if it does not</returns>
        private bool _check(Dictionary<string, string> NodeParams, string key, ref string s)
        {
            // A key that is present but null or empty counts as absent, and s keeps its earlier
            // contents. Callers read s only when this returns true, so a value left over from a
            // previous key is never used.
            if (NodeParams.ContainsKey(key) && !String.IsNullOrEmpty(NodeParams[key]))
            {
                s = NodeParams[key];
                return true;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// The chain's common configurations join NodeParams, which the constructor filled, and
        /// win over the node's own values. Absent or empty keys leave the register bits untouched.
        /// </summary>
        public void UpdateCommonConfig(ICollection<Property> properties)
        {
            String s = string.Empty;
            // Uses the indexer rather than Add, so a common setting overwrites a node value with
            // the same export name instead of throwing. Entries without an export name are
            // skipped.
            foreach (Property p in properties)
            {
                if (!String.IsNullOrEmpty(p.ExportName))
                    NodeParams[p.ExportName] = p.CurrentValue;
            }

            // Downstream slot size is a 3-bit code in bits 0-2 of SLOTFMT. The field is cleared
            // with 0xFFF8 and then the code is added, which equals OR-ing it because those bits
            // are now zero. For example, "16-bit" leaves 010 in the low bits.
            if (_check(NodeParams, "Downstream_slot_size", ref s))
            {
                switch (s)
                {
                    case ("8-bit"):
                        Node.oProperties.nCTLRegister.nREG_A2B_SLOTFMT &= 0xFFF8;
                        Node.oProperties.nCTLRegister.nREG_A2B_SLOTFMT += 0x00;
                        break;

                    case ("12-bit"):
                        Node.oProperties.nCTLRegister.nREG_A2B_SLOTFMT &= 0xFFF8;
                        Node.oProperties.nCTLRegister.nREG_A2B_SLOTFMT += 0x01;
                        break;

                    case ("16-bit"):
                        Node.oProperties.nCTLRegister.nREG_A2B_SLOTFMT &= 0xFFF8;
                        Node.oProperties.nCTLRegister.nREG_A2B_SLOTFMT += 0x02;
                        break;

                    case ("20-bit"):
                        Node.oProperties.nCTLRegister.nREG_A2B_SLOTFMT &= 0xFFF8;
                        Node.oProperties.nCTLRegister.nREG_A2B_SLOTFMT += 0x03;
                        break;

                    case ("24-bit"):
                        Node.oProperties.nCTLRegister.nREG_A2B_SLOTFMT &= 0xFFF8;
                        Node.oProperties.nCTLRegister.nREG_A2B_SLOTFMT += 0x04;
                        break;

                    case ("28-bit"):
                        Node.oProperties.nCTLRegister.nREG_A2B_SLOTFMT &= 0xFFF8;
                        Node.oProperties.nCTLRegister.nREG_A2B_SLOTFMT += 0x05;
                        break;

                    // Any text not listed, such as "32-bit", is encoded as 6.
                    default:
                        Node.oProperties.nCTLRegister.nREG_A2B_SLOTFMT &= 0xFFF8;
                        Node.oProperties.nCTLRegister.nREG_A2B_SLOTFMT += 0x06;
                        break;
                }
            }

            // Upstream slot size uses bits 4-6, cleared with 0xFF8F, and takes the same codes
            // shifted left four bits; "24-bit" stores 0x40.
            if (_check(NodeParams, "Upstream_slot_size", ref s))
            {
                switch (s)
                {
                    case ("8-bit"):
                        Node.oProperties.nCTLRegister.nREG_A2B_SLOTFMT &= 0xFF8F;
                        Node.oProperties.nCTLRegister.nREG_A2B_SLOTFMT += 0x00;
                        break;

                    case ("12-bit"):
                        Node.oProperties.nCTLRegister.nREG_A2B_SLOTFMT &= 0xFF8F;
                        Node.oProperties.nCTLRegister.nREG_A2B_SLOTFMT += 0x10;
                        break;

                    case ("16-bit"):
                        Node.oProperties.nCTLRegister.nREG_A2B_SLOTFMT &= 0xFF8F;
                        Node.oProperties.nCTLRegister.nREG_A2B_SLOTFMT += 0x20;
                        break;

                    case ("20-bit"):
                        Node.oProperties.nCTLRegister.nREG_A2B_SLOTFMT &= 0xFF8F;
                        Node.oProperties.nCTLRegister.nREG_A2B_SLOTFMT += 0x30;
                        break;

                    case ("24-bit"):
                        Node.oProperties.nCTLRegister.nREG_A2B_SLOTFMT &= 0xFF8F;
                        Node.oProperties.nCTLRegister.nREG_A2B_SLOTFMT += 0x40;
                        break;

                    case ("28-bit"):
                        Node.oProperties.nCTLRegister.nREG_A2B_SLOTFMT &= 0xFF8F;
                        Node.oProperties.nCTLRegister.nREG_A2B_SLOTFMT += 0x50;
                        break;

                    default:
                        Node.oProperties.nCTLRegister.nREG_A2B_SLOTFMT &= 0xFF8F;
                        Node.oProperties.nCTLRegister.nREG_A2B_SLOTFMT += 0x60;
                        break;
                }
            }

            // The compression flags are single bits: upstream is bit 7 (0x80) and downstream is
            // bit 3 (0x08). Only the exact text "True" sets a bit; any other non-empty value
            // clears it.
            if (_check(NodeParams, "Upstream_compression", ref s))
            {
                if (s == "True")
                {
                    Node.oProperties.nCTLRegister.nREG_A2B_SLOTFMT |= 0x0080;
                }
                else
                {
                    Node.oProperties.nCTLRegister.nREG_A2B_SLOTFMT &= 0xFF7F;
                }
            }

            if (_check(NodeParams, "Downstream_compression", ref s))
            {
                if (s == "True")
                {
                    Node.oProperties.nCTLRegister.nREG_A2B_SLOTFMT |= 0x0008;
                }
                else
                {
                    Node.oProperties.nCTLRegister.nREG_A2B_SLOTFMT &= 0xFFF7;
                }
            }

            // In DATCTL, bit 1 enables upstream and bit 0 enables downstream, with the same exact
            // "True" rule.
            if (_check(NodeParams, "Enable_upstream", ref s))
            {
                if (s == "True")
                {
                    Node.oProperties.nCTLRegister.nREG_A2B_DATCTL |= 0x0002;
                }
                else
                {
                    Node.oProperties.nCTLRegister.nREG_A2B_DATCTL &= 0xFFFD;
                }
            }

            if (_check(NodeParams, "Enable_downstream", ref s))
            {
                if (s == "True")
                {
                    Node.oProperties.nCTLRegister.nREG_A2B_DATCTL |= 0x0001;
                }
                else
                {
                    Node.oProperties.nCTLRegister.nREG_A2B_DATCTL &= 0xFFFE;
                }
            }

            // ushort.Parse throws on non-numeric text or on values above 65535, and nothing here
            // catches it, so the exception leaves A2BGraph's constructor.
            if (_check(NodeParams, "Master_I2C_address", ref s)) {
                Node.oProperties.nMasterI2CAddress = ushort.Parse(s);
            }

            if (_check(NodeParams, "Bus_I2C_address", ref s)) {
                Node.oProperties.nBusI2CAddress = ushort.Parse(s);
            }

            // The base constructor set eGen from the part number, so these rate settings apply
            // only to AD242X masters and are skipped for AD241X.
            if (Node.eGen == RALDAREN_A2B_PRODUCT_GEN.RALDAREN_A2B_AD242X_SERIES)
            {
                if (_check(NodeParams, "Reduce_Rate_on_Bus", ref s))
                {
                    // Bit 7 of I2SRRATE is cleared first and set again only when the value is
                    // exactly "Enabled"; bits 0-6 are kept.
                    Node.oProperties.nI2CI2SRegister.nREG_AD242X0_I2SRRATE &= 0x7F;
                    if (s == "Enabled")
                    {
                        Node.oProperties.nI2CI2SRegister.nREG_AD242X0_I2SRRATE |= 0x80;
                    }
                }

                if (_check(NodeParams, "System_Reduce_Rate_Factor", ref s))
                {
                    // Convert.ToInt32 throws on non-numeric text. The 0xC0 mask keeps bits 6 and
                    // 7, including the reduce-rate bit above, and clears bits 0-5 before the
                    // factor is OR-ed in. With bit 7 set, a factor of "4" gives 0x84.
                    int factor = Convert.ToInt32(s);
                    Node.oProperties.nI2CI2SRegister.nREG_AD242X0_I2SRRATE &= 0xC0;
                    Node.oProperties.nI2CI2SRegister.nREG_AD242X0_I2SRRATE |= (ushort)factor;
                }
            }
        }
    }
}
