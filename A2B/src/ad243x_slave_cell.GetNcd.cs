/*
 * Turns one slave node's register images and node properties into two matching outputs: the
 * configuration structure gView, passed by ref, and the ExportNodeParam dictionary of named string
 * parameters. The single static method works through the node in sections: identity and
 * authentication, custom node ID, I2S, clock outputs, slot framing, I2C, PDM, interrupt masks,
 * GPIO over distance, raw registers and peripheral devices. Most sections mask and shift a
 * register field, store it in a structure field and write the matching key from the same value.
 * SPI, crossbar, voltage-meter, PWM and pin-function settings go to ExportImportUtility helpers
 * that receive the same structure field and dictionary, and the pin-function helper must run
 * before the eight GPIO pins are decoded.
 */
using System;
using System.Collections.Generic;
using System.Text;
using Analog.BaseLib.Cell;

namespace A2B
{
    #region Slave node representation under eARM

    /// <summary>
    /// Represents an AD243x slave node, to be displayed on the A2BMain_ CircuitSheet.
    /// </summary>
    public partial class ad243x_slave_cell : ad242x_slave_cell
    {
        /// <summary>
        /// Converts a C# Node into corresponding C vector format for the aARM function BusSetup() to use.
        /// </summary>
        public static void GetSlaveNCD(ref NodeProperties.ADI_A2B_SLAVE_NCD gView, NodeProperties.ADI_A2B_NODE nNode,
                    ref Dictionary<string, string> ExportNodeParam)
        {
            //
            // Export node parameters
            //
            ExportNodeParam["A2B_NODES"] = "1";
            // Each block below writes a field of the node configuration structure and the matching
            // named parameter, using the same register bits for both. Changing one side without
            // the other makes the structure and the exported parameters disagree. Keys are
            // assigned by indexer, so a key already in the dictionary is overwritten.
            gView.nNodeID = nNode.nID;
            // The node ID is padded to four hex digits. For example, ID 5 becomes "0x0005".
            ExportNodeParam["A2B_ID"] = "0x" + string.Format("{0:X4}", nNode.nID);
            // The upstream source node ID uses the same four-digit padding as A2B_ID, so a source
            // ID of 3 exports as "0x0003". Most hex keys later in the method are not padded.
            gView.nSrcNodeID = nNode.nA2BSrcNodeID;
            ExportNodeParam["A2B_UPSTREAM"] = "0x" + string.Format("{0:X4}", nNode.nA2BSrcNodeID);
            // The part number is copied unchanged into the structure. The exported key is the
            // enum's ToString result, which is the member name, or the bare number for a value
            // that matches no member.
            gView.ePartNum = nNode.ePartNum;
            ExportNodeParam["A2B_PART_NO"] = nNode.ePartNum.ToString();
            // The structure receives the raw value. It is not normalised to 0 or 1, so a value
            // such as 2 is stored as 2 while the key below still reads TRUE.
            gView.bLocalPowered = nNode.bLocalPowered;
            // Any non-zero value counts as locally powered.
            ExportNodeParam["A2B_LOCPWR"] = gView.bLocalPowered > 0 ? "TRUE" : "FALSE";
            // The high-power switch configuration is exported in plain decimal through ToString.
            // It does not get the "0x" hex form used for most other numeric keys in this method.
            gView.nHighPwrSwitchCfg = nNode.nHighPwrSwitchCfg;
            ExportNodeParam["A2B_HIGH_PWR_CFG"] = gView.nHighPwrSwitchCfg.ToString();
            // The node name is written only to the dictionary. No structure field receives it
            // here, and the dictionary stores a null name as a null value.
            ExportNodeParam["YOURNAME"] = nNode.NodeName;
            // Auto-configuration is carried only in the structure. No export key is written for it
            // anywhere in this method.
            gView.bEnableAutoConfig = nNode.bEnableAutoConfig;

            // Slave Authentication Configuration
            gView.sAuthSettings.nVendorID = (byte)(nNode.oProperties.nIDRegister.nREG_A2B_VENDOR & 0xFF);
            // Only the low byte of each ID register is kept. Hex output is not padded, so 0x0A is
            // exported as "0xA".
            ExportNodeParam["NXP_VID"] = "0x" + string.Format("{0:X}", gView.sAuthSettings.nVendorID);
            // The version ID follows the vendor ID rule: only the register's low byte is kept, and
            // it is exported as unpadded hex.
            gView.sAuthSettings.nVersionID = (byte)(nNode.oProperties.nIDRegister.nREG_A2B_VERSION & 0xFF);
            ExportNodeParam["HW_REV_ID"] = "0x" + string.Format("{0:X}", gView.sAuthSettings.nVersionID);
            // For example, a product register holding 0x1A3 keeps 0xA3 and exports "0xA3". A
            // register holding 0x07 exports "0x7".
            gView.sAuthSettings.nProductID = (byte)(nNode.oProperties.nIDRegister.nREG_A2B_PRODUCT & 0xFF);
            ExportNodeParam["PROD_ID"] = "0x" + string.Format("{0:X}", gView.sAuthSettings.nProductID);
            // The capability byte uses the same low-byte, unpadded-hex rule as the three ID bytes
            // before it.
            gView.sAuthSettings.nCapability = (byte)(nNode.oProperties.nIDRegister.nREG_A2B_CAPABILITY & 0xFF);
            ExportNodeParam["CAPABILITY"] = "0x" + string.Format("{0:X}", gView.sAuthSettings.nCapability);
            // Transceiver authentication is the inverse of the ignore flag: ignoring
            // authentication gives 0, otherwise 1.
            gView.sAuthSettings.bTransceiverAuth = Convert.ToByte(!nNode.bIgnoreNodeAuthentication);
            // The key is built from the byte just stored, not from the node flag. The structure
            // field and the exported string therefore always come from one value.
            ExportNodeParam["AD243X_NODE_AUTH_ENADIS"] = AD2410.function_EnableDisable(gView.sAuthSettings.bTransceiverAuth);
            //To add node id support
            ASCIIEncoding ascii = new ASCIIEncoding();
            // With custom node ID disabled, every custom ID key is written with a fixed default.
            // The exported key set is therefore complete in this branch.
            if (!nNode.oCustomNodeID.bEnableNodeId)
            {
                // bEnableNodeId is known to be false in this branch, so this always stores 0, and
                // the enable key below is produced from 0.
                gView.sCustomNodeAuthSettings.bCustomNodeIdAuth = Convert.ToByte(nNode.oCustomNodeID.bEnableNodeId);
                ExportNodeParam["AD242X_CUSTOM_NODEID_ENADIS"] = AD2410.function_EnableDisable(gView.sCustomNodeAuthSettings.bCustomNodeIdAuth);
                gView.sCustomNodeAuthSettings.bReadFrmMemory = 0;
                ExportNodeParam["AD243X_READFRMMEMORY"] = "FALSE";
                // Each custom-ID field this method uses is written in this branch, so none of them
                // keeps the value gView held on entry.
                gView.sCustomNodeAuthSettings.nDeviceAddr = 0;
                ExportNodeParam["AD243X_DEVICE_ADDR"] = "0";
                gView.sCustomNodeAuthSettings.nNodeIdFormat = 0;
                // Format code 0 goes with the name "STRING". The enabled branches use the same
                // pairing.
                ExportNodeParam["AD243X_NODEID_FORMAT"] = "STRING";
                // A one-byte array is stored instead of null so the field always holds an array,
                // while the length of 0 marks it unused.
                gView.sCustomNodeAuthSettings.nNodeId = new byte[1];
                // The exported ID bytes and length are both "0", which agrees with the zero length
                // stored two lines below.
                ExportNodeParam["AD243X_NODEID_BYTES"] = "0";
                gView.sCustomNodeAuthSettings.nNodeIdLength = 0;
                ExportNodeParam["AD243X_NODEID_LENGTH"] = "0";
                gView.sCustomNodeAuthSettings.nReadMemAddrWidth = 0;
                ExportNodeParam["AD243X_MEMADDRWIDTH"] = "0";
                gView.sCustomNodeAuthSettings.nReadMemAddr = 0;
                ExportNodeParam["AD243X_MEMADDR"] = "0";
                // All eight IO level keys default to HIGH whenever GPIO-sourced IDs are not in
                // use.
                for (int n = 0; n < 8; n++)
                {
                    // The eight keys AD243X_IO0_HIGH_LOW to AD243X_IO7_HIGH_LOW are built by
                    // joining the prefix, the loop index and the suffix.
                    ExportNodeParam["AD243X_IO" + n + "_HIGH_LOW"] = "HIGH";
                }
                // The default timeout is stored as 100 and exported in decimal as "100". The
                // mailbox branch exports its timeout in hex, where the same value would read
                // "0x64".
                gView.sCustomNodeAuthSettings.nMaxTimeOut = 100;
                ExportNodeParam["AD243X_A2B_MAXTIMEOUT"] = "100";
                // With custom IDs disabled, the retry count is zero in the structure and "0" in
                // the export.
                gView.sCustomNodeAuthSettings.nRetryCnt = 0;
                ExportNodeParam["AD243X_RETRYCNT"] = "0";
            }
            else
            {
                // Memory, GPIO and mailbox are checked in that order, so the first flag that is
                // set decides the source. Each source writes only its own subset of keys. Keys it
                // does not write keep whatever the dictionary already held. The enable key is
                // written only inside one of the three source branches.
                if (nNode.oCustomNodeID.bReadFromMem)
                {
                    // In the enabled branch bEnableNodeId is true, so this stores 1. The enable
                    // key is written inside each source branch because no statement shared by all
                    // three writes it.
                    gView.sCustomNodeAuthSettings.bCustomNodeIdAuth = Convert.ToByte(nNode.oCustomNodeID.bEnableNodeId);
                    ExportNodeParam["AD242X_CUSTOM_NODEID_ENADIS"] = AD2410.function_EnableDisable(gView.sCustomNodeAuthSettings.bCustomNodeIdAuth);
                    // bReadFromMem is true in this branch, so the stored byte is 1 and the key is
                    // the literal "TRUE".
                    gView.sCustomNodeAuthSettings.bReadFrmMemory = Convert.ToByte(nNode.oCustomNodeID.bReadFromMem);
                    ExportNodeParam["AD243X_READFRMMEMORY"] = "TRUE";
                    gView.sCustomNodeAuthSettings.nDeviceAddr = nNode.oCustomNodeID.nMemDevAddr;
                    // The device address is exported as unpadded hex. For example, 0x50 exports as
                    // "0x50" and 0x5 exports as "0x5".
                    ExportNodeParam["AD243X_DEVICE_ADDR"] = "0x" + string.Format("{0:X}", gView.sCustomNodeAuthSettings.nDeviceAddr);
                    // The format code is 0 for a string and 1 for a number. The exported name
                    // follows the same flag.
                    gView.sCustomNodeAuthSettings.nNodeIdFormat = (byte)(nNode.oCustomNodeID.bStringNodeId ? 0 : 1);
                    // The numeric format code and the exported name come from the same flag, so
                    // code 0 always appears with STRING and code 1 with NUMBER.
                    ExportNodeParam["AD243X_NODEID_FORMAT"] = nNode.oCustomNodeID.bStringNodeId ? "STRING" : "NUMBER";
                    // The stored length below comes from nNodeIdLen and not from the array's
                    // Length. The code does not compare the two.
                    gView.sCustomNodeAuthSettings.nNodeId = nNode.oCustomNodeID.NodeId;
                    if (nNode.oCustomNodeID.bStringNodeId)
                    {
                        // ASCIIEncoding decodes any byte above 0x7F as '?', so a string ID exports
                        // unchanged only when every byte is a 7-bit character.
                        ExportNodeParam["AD243X_NODEID_BYTES"] = ascii.GetString(gView.sCustomNodeAuthSettings.nNodeId);
                    }
                    else
                    {
                        // Numeric IDs are rendered by a helper instead of ASCII decoding, so
                        // non-printable bytes still export.
                        ExportNodeParam["AD243X_NODEID_BYTES"] = zaltemex42xnodeproperties_win.GetByteArrayAsNumberString(gView.sCustomNodeAuthSettings.nNodeId);
                    }
                    // The length is exported in hex. For example, a 12-byte ID exports as "0xC".
                    gView.sCustomNodeAuthSettings.nNodeIdLength = nNode.oCustomNodeID.nNodeIdLen;
                    ExportNodeParam["AD243X_NODEID_LENGTH"] = "0x" + string.Format("{0:X}", gView.sCustomNodeAuthSettings.nNodeIdLength);
                    // The memory address width and the memory address are set only for the memory
                    // source. The GPIO and mailbox branches do not write these fields or their
                    // keys.
                    gView.sCustomNodeAuthSettings.nReadMemAddrWidth = nNode.oCustomNodeID.nMemDevAddrWidth;
                    ExportNodeParam["AD243X_MEMADDRWIDTH"] = "0x" + string.Format("{0:X}", gView.sCustomNodeAuthSettings.nReadMemAddrWidth);
                    gView.sCustomNodeAuthSettings.nReadMemAddr = nNode.oCustomNodeID.nMemAddr;
                    ExportNodeParam["AD243X_MEMADDR"] = "0x" + string.Format("{0:X}", gView.sCustomNodeAuthSettings.nReadMemAddr);
                }
                else if (nNode.oCustomNodeID.bReadFromGpio)
                {
                    // The GPIO source writes only the enable key, READFRMMEMORY and the eight IO
                    // level keys. It sets no format, ID bytes, length, address or timeout.
                    gView.sCustomNodeAuthSettings.bCustomNodeIdAuth = Convert.ToByte(nNode.oCustomNodeID.bEnableNodeId);
                    ExportNodeParam["AD242X_CUSTOM_NODEID_ENADIS"] = AD2410.function_EnableDisable(gView.sCustomNodeAuthSettings.bCustomNodeIdAuth);
                    gView.sCustomNodeAuthSettings.bReadFrmMemory = 0;
                    // READFRMMEMORY is forced to FALSE in both non-memory branches, because the
                    // if-else chain selects only one source.
                    ExportNodeParam["AD243X_READFRMMEMORY"] = "FALSE";
                    // Exactly eight entries are read, so aGpioVal must hold at least eight values.
                    for (int n = 0; n < 8; n++)
                    {
                        // Each level string comes from AD2410.function_HighLow applied to
                        // aGpioVal[n], so key IOn always pairs with entry n of the array.
                        ExportNodeParam["AD243X_IO" + n + "_HIGH_LOW"] = AD2410.function_HighLow(nNode.oCustomNodeID.aGpioVal[n]);
                    }
                }
                else if (nNode.oCustomNodeID.bReadFromMailbox)
                {
                    // The mailbox source writes the timeout, format, ID bytes and length. It
                    // writes no device or memory address.
                    gView.sCustomNodeAuthSettings.bCustomNodeIdAuth = Convert.ToByte(nNode.oCustomNodeID.bEnableNodeId);
                    ExportNodeParam["AD242X_CUSTOM_NODEID_ENADIS"] = AD2410.function_EnableDisable(gView.sCustomNodeAuthSettings.bCustomNodeIdAuth);
                    gView.sCustomNodeAuthSettings.bReadFrmMemory = 0;
                    ExportNodeParam["AD243X_READFRMMEMORY"] = "FALSE";
                    // The timeout is exported in hex here. For example, a timeout of 100 exports
                    // "0x64", while the disabled branch writes the decimal "100".
                    gView.sCustomNodeAuthSettings.nMaxTimeOut = nNode.oCustomNodeID.nMaxTimeOut;
                    ExportNodeParam["AD243X_A2B_MAXTIMEOUT"] = "0x" + string.Format("{0:X}", gView.sCustomNodeAuthSettings.nMaxTimeOut);
                    gView.sCustomNodeAuthSettings.nNodeIdFormat = (byte)(nNode.oCustomNodeID.bStringNodeId ? 0 : 1);
                    ExportNodeParam["AD243X_NODEID_FORMAT"] = nNode.oCustomNodeID.bStringNodeId ? "STRING" : "NUMBER";
                    // The ID bytes follow the same rules as the memory source: ASCII decoding for
                    // string IDs and the number helper otherwise.
                    gView.sCustomNodeAuthSettings.nNodeId = nNode.oCustomNodeID.NodeId;
                    if (nNode.oCustomNodeID.bStringNodeId)
                    {
                        ExportNodeParam["AD243X_NODEID_BYTES"] = ascii.GetString(gView.sCustomNodeAuthSettings.nNodeId);
                    }
                    else
                    {
                        ExportNodeParam["AD243X_NODEID_BYTES"] = zaltemex42xnodeproperties_win.GetByteArrayAsNumberString(gView.sCustomNodeAuthSettings.nNodeId);
                    }
                    // The length comes from nNodeIdLen and is exported in unpadded hex, as in the
                    // memory source.
                    gView.sCustomNodeAuthSettings.nNodeIdLength = nNode.oCustomNodeID.nNodeIdLen;
                    ExportNodeParam["AD243X_NODEID_LENGTH"] = "0x" + string.Format("{0:X}", gView.sCustomNodeAuthSettings.nNodeIdLength);
                }
                // The retry count is exported for any enabled custom ID, even when none of the
                // three source flags is set.
                gView.sCustomNodeAuthSettings.nRetryCnt = nNode.oCustomNodeID.nRetryCnt;
                // The retry count is exported in hex. For example, 10 exports "0xA", whereas the
                // disabled branch writes a decimal "0".
                ExportNodeParam["AD243X_RETRYCNT"] = "0x" + string.Format("{0:X}", gView.sCustomNodeAuthSettings.nRetryCnt);
            }

            // I2S setup configuration

            // I2SGCFG config start
            gView.sI2SSettings.nTDMMode = (byte)(nNode.oProperties.nI2CI2SRegister.nREG_A2B_I2SGCFG & 0x07);
            // The mode is I2SGCFG bits 2:0, so it ranges from 0 to 7, and only 7 reaches RESERVED.
            // For example, I2SGCFG 0x13 gives mode 3 and exports TDM4_MODE.
            if (gView.sI2SSettings.nTDMMode == 0)
            {
                ExportNodeParam["AD243X_TDM_MODE"] = "NONTDM_MODE";
            }
            else if (gView.sI2SSettings.nTDMMode == 1)
            {
                ExportNodeParam["AD243X_TDM_MODE"] = "NONTDMPAIR_MODE";
            }
            else if (gView.sI2SSettings.nTDMMode == 2)
            {
                ExportNodeParam["AD243X_TDM_MODE"] = "TDM2_MODE";
            }
            else if (gView.sI2SSettings.nTDMMode == 3)
            {
                ExportNodeParam["AD243X_TDM_MODE"] = "TDM4_MODE";
            }
            else if (gView.sI2SSettings.nTDMMode == 4)
            {
                ExportNodeParam["AD243X_TDM_MODE"] = "TDM8_MODE";
            }
            else if (gView.sI2SSettings.nTDMMode == 5)
            {
                ExportNodeParam["AD243X_TDM_MODE"] = "TDM12_MODE";
            }
            else if (gView.sI2SSettings.nTDMMode == 6)
            {
                ExportNodeParam["AD243X_TDM_MODE"] = "TDM16_MODE";
            }
            else
            {
                ExportNodeParam["AD243X_TDM_MODE"] = "RESERVED";
            }

            // The channel-size bit is stored unshifted, so the field holds 0x10 or 0 rather than 1
            // or 0. Anything comparing it must use 0x10.
            gView.sI2SSettings.nTDMChSize =
            (byte)(nNode.oProperties.nI2CI2SRegister.nREG_A2B_I2SGCFG & 0x10);
            // With the same I2SGCFG value of 0x13, the masked size is 0x10, so the key becomes
            // RES_24BITS.
            if (gView.sI2SSettings.nTDMChSize == 0x10)
            {
                ExportNodeParam["AD243X_TDM_CH_SIZE"] = "RES_24BITS";
            }
            else
            {
                ExportNodeParam["AD243X_TDM_CH_SIZE"] = "RES_16BITS";
            }
            // Sync mode is I2SGCFG bit 5. For 0x13 that bit is clear, so the field is 0 and the
            // key is FSYNC.
            if ((nNode.oProperties.nI2CI2SRegister.nREG_A2B_I2SGCFG & 0x20) == 0x00)
            {
                gView.sI2SSettings.nSyncMode = 0x00;
                ExportNodeParam["AD243X_A2B_SYNCMODE"] = "FSYNC";
            }
            else
            {
                // The sync mode keeps the raw 0x20 bit position, unlike the polarity and
                // early-sync fields below, which are normalised to 0 or 1.
                gView.sI2SSettings.nSyncMode = 0x20;
                ExportNodeParam["AD243X_A2B_SYNCMODE"] = "SYNC";
            }
            // Sync polarity is I2SGCFG bit 7. It is stored as 0 or 1, unlike the sync mode stored
            // just above.
            if ((nNode.oProperties.nI2CI2SRegister.nREG_A2B_I2SGCFG & 0x80) == 0x00)
            {
                gView.sI2SSettings.nSyncPolarity = 0x00;
                ExportNodeParam["AD243X_A2B_SYNCPOLARITY"] = "FALSE";
            }
            else
            {
                gView.sI2SSettings.nSyncPolarity = 0x01;
                ExportNodeParam["AD243X_A2B_SYNCPOLARITY"] = "TRUE";
            }

            // Early sync is I2SGCFG bit 6. Together with the TDM, size, sync, polarity and BSYNC
            // checks, every I2SGCFG bit is read somewhere in this method.
            if ((nNode.oProperties.nI2CI2SRegister.nREG_A2B_I2SGCFG & 0x40) == 0x00)
            {
                gView.sI2SSettings.bEarlySync = 0x00;
                ExportNodeParam["AD243X_EARLYSYNC"] = "FALSE";
            }
            else
            {
                gView.sI2SSettings.bEarlySync = 0x01;
                ExportNodeParam["AD243X_EARLYSYNC"] = "TRUE";
            }
            // Interleave is reported only when all three bits of the field are set (value 7). A
            // partial value such as 3 reports FALSE.
            if (NodeProperties.ADI_A2B_REG_UTILITY.GetRegfield(nNode.oProperties.nI2CI2SRegister.nREG_A2B_I2SCFG, 0x07, 0) == 0x07)
            {
                // For example, I2SCFG 0x07 gives a TX field of 7 and exports TRUE, while 0x03
                // gives 3 and exports FALSE.
                gView.sI2SSettings.bTXInterleave = 0x01;
                ExportNodeParam["AD243X_TXINTERLEAVE"] = "TRUE";
            }
            else
            {
                gView.sI2SSettings.bTXInterleave = 0x00;
                ExportNodeParam["AD243X_TXINTERLEAVE"] = "FALSE";
            }

            // This checks I2SCFG bits 6:4, shifted down, against 7 in the same way as the TX
            // check.
            if (NodeProperties.ADI_A2B_REG_UTILITY.GetRegfield(nNode.oProperties.nI2CI2SRegister.nREG_A2B_I2SCFG, 0x70, 4) == 0x07)
            {
                // For example, I2SCFG 0x70 gives (0x70 >> 4) = 7 and exports TRUE, while 0x30
                // gives 3 and exports FALSE.
                gView.sI2SSettings.bRXInterleave = 0x01;
                ExportNodeParam["AD243X_RXINTERLEAVE"] = "TRUE";
            }
            else
            {
                gView.sI2SSettings.bRXInterleave = 0x00;
                ExportNodeParam["AD243X_RXINTERLEAVE"] = "FALSE";
            }

            // The byte cast keeps only the low eight bits, but the exported hex uses the full
            // register value. The two differ only if the register exceeds 0xFF.
            gView.sI2SSettings.nSyncOffset = (byte)nNode.oProperties.nI2CI2SRegister.nREG_A2B_SYNCOFFSET;
            ExportNodeParam["AD243X_SYNCOFFSET"] = "0x" + string.Format("{0:X}", nNode.oProperties.nI2CI2SRegister.nREG_A2B_SYNCOFFSET);

            // BCLK TX polarity is bit 3 of I2SCFG, which sits between the TX and RX interleave
            // fields.
            if ((nNode.oProperties.nI2CI2SRegister.nREG_A2B_I2SCFG & 0x08) == 0x00)
            {
                // For example, I2SCFG 0x08 sets only this bit: both interleave fields read FALSE
                // and TX polarity reads TRUE.
                gView.sI2SSettings.nBclkTxPolarity = 0x00;
                ExportNodeParam["AD243X_BTXPOLARITY"] = "FALSE";
            }
            else
            {
                gView.sI2SSettings.nBclkTxPolarity = 0x01;
                ExportNodeParam["AD243X_BTXPOLARITY"] = "TRUE";
            }

            // BCLK RX polarity is I2SCFG bit 7, just above the RX interleave bits 6:4. With bits
            // 2:0 and bit 3 decoded above, all eight I2SCFG bits are covered.
            if ((nNode.oProperties.nI2CI2SRegister.nREG_A2B_I2SCFG & 0x80) == 0x00)
            {
                gView.sI2SSettings.nBclkRxPolarity = 0x00;
                ExportNodeParam["AD243X_BRXPOLARITY"] = "FALSE";
            }
            else
            {
                gView.sI2SSettings.nBclkRxPolarity = 0x01;
                ExportNodeParam["AD243X_BRXPOLARITY"] = "TRUE";
            }
            
            if (NodeProperties.ADI_A2B_REG_UTILITY.GetRegfield(nNode.oProperties.nI2CI2SRegister.nREG_A2B_I2SCFG, 0x07, 0) == 0x07)
            {
                gView.sI2SSettings.bTXInterleave = 0x01;
                ExportNodeParam["AD243X_TXINTERLEAVE"] = "TRUE";
            }
            else
            {
                gView.sI2SSettings.bTXInterleave = 0x00;
                ExportNodeParam["AD243X_TXINTERLEAVE"] = "FALSE";
            }

            if (NodeProperties.ADI_A2B_REG_UTILITY.GetRegfield(nNode.oProperties.nI2CI2SRegister.nREG_A2B_I2SCFG, 0x70, 4) == 0x07)
            {
                gView.sI2SSettings.bRXInterleave = 0x01;
                ExportNodeParam["AD243X_RXINTERLEAVE"] = "TRUE";
            }
            else
            {
                gView.sI2SSettings.bRXInterleave = 0x00;
                ExportNodeParam["AD243X_RXINTERLEAVE"] = "FALSE";
            }

            // Only rate codes 0, 1, 2, 3, 5 and 6 are mapped. Codes 4 and 7 leave nSamplingRate
            // unchanged and do not write AD243X_I2SRATE.
            if ((nNode.oProperties.nI2CI2SRegister.nREG_A2B_I2SRATE & 0x07) == 0x00)
            {
                // The rate code is tested in the order 0, 5, 6, 1, 2, 3. Each test compares a
                // different value, so the order does not change which branch runs. For example,
                // I2SRATE 0x46 gives code 6 and exports RATE_48KHZ.
                gView.sI2SSettings.sI2SRateConfig.nSamplingRate = 0x00;
                ExportNodeParam["AD243X_I2SRATE"] = "RATE_8KHZ";
            }
            else if ((nNode.oProperties.nI2CI2SRegister.nREG_A2B_I2SRATE & 0x07) == 0x05)
            {
                gView.sI2SSettings.sI2SRateConfig.nSamplingRate = 0x05;
                ExportNodeParam["AD243X_I2SRATE"] = "RATE_44_1KHZ";
            }
            else if ((nNode.oProperties.nI2CI2SRegister.nREG_A2B_I2SRATE & 0x07) == 0x06)
            {
                gView.sI2SSettings.sI2SRateConfig.nSamplingRate = 0x06;
                ExportNodeParam["AD243X_I2SRATE"] = "RATE_48KHZ";
            }
            else if ((nNode.oProperties.nI2CI2SRegister.nREG_A2B_I2SRATE & 0x07) == 0x01)
            {
                gView.sI2SSettings.sI2SRateConfig.nSamplingRate = 0x01;
                ExportNodeParam["AD243X_I2SRATE"] = "RATE_16KHZ";
            }
            else if ((nNode.oProperties.nI2CI2SRegister.nREG_A2B_I2SRATE & 0x07) == 0x02)
            {
                gView.sI2SSettings.sI2SRateConfig.nSamplingRate = 0x02;
                ExportNodeParam["AD243X_I2SRATE"] = "RATE_32KHZ";
            }
            else if ((nNode.oProperties.nI2CI2SRegister.nREG_A2B_I2SRATE & 0x07) == 0x03)
            {
                gView.sI2SSettings.sI2SRateConfig.nSamplingRate = 0x03;
                ExportNodeParam["AD243X_I2SRATE"] = "RATE_RRDIV";
            }
            // Reduce is I2SRATE bit 6. With the same 0x46 it is set, so bReduce is 1 and the key
            // is TRUE.
            if ((nNode.oProperties.nI2CI2SRegister.nREG_A2B_I2SRATE & 0x40) == 0x00)
            {
                gView.sI2SSettings.sI2SRateConfig.bReduce = 0x00;
                ExportNodeParam["AD243X_I2SREDUCE"] = "FALSE";
            }
            else
            {
                gView.sI2SSettings.sI2SRateConfig.bReduce = 0x01;
                ExportNodeParam["AD243X_I2SREDUCE"] = "TRUE";
            }
            // This bit has inverted sense: a clear bit gives bSync = 1 and TRUE.
            if ((nNode.oProperties.nI2CI2SRegister.nREG_A2B_I2SGCFG & 0x08) == 0x00)
            {
                // The stored value and the key both follow the inverted sense, so bSync is 1
                // exactly when the key reads TRUE.
                gView.sI2SSettings.bSync = 0x01;
                ExportNodeParam["AD243X_BSYNC"] = "TRUE";
            }
            else
            {
                gView.sI2SSettings.bSync = 0x00;
                ExportNodeParam["AD243X_BSYNC"] = "FALSE";
            }

            // The I2SRRCTL bits are each shifted down to 0 or 1: bit 0, bit 1, bit 6 and bit 5 in
            // order.
            gView.sI2SSettings.sI2SRateConfig.bRRValidBitLSB =
       (byte)(nNode.oProperties.nI2CI2SRegister.nREG_AD242X0_I2SRRCTL & 0x01);
            // Bit 0 needs no shift, so the masked value is already 0 or 1. The next three fields
            // shift their bit down to match.
            if (gView.sI2SSettings.sI2SRateConfig.bRRValidBitLSB == 0x00)
            {
                ExportNodeParam["AD243X_RR_VALIDBIT_LSB"] = "FALSE";
            }
            else
            {
                ExportNodeParam["AD243X_RR_VALIDBIT_LSB"] = "TRUE";
            }

            // For example, I2SRRCTL 0x63 gives 1 for the LSB, extra bit, extra channel and strobe
            // direction flags, because bits 0, 1, 5 and 6 are all set.
            gView.sI2SSettings.sI2SRateConfig.bRRValidBitExtraBit = (byte)((nNode.oProperties.nI2CI2SRegister.nREG_AD242X0_I2SRRCTL & 0x02) >> 1);
            if (gView.sI2SSettings.sI2SRateConfig.bRRValidBitExtraBit == 0x00)
            {
                ExportNodeParam["AD243X_RR_VALIDBIT_XTRABIT"] = "FALSE";
            }
            else
            {
                ExportNodeParam["AD243X_RR_VALIDBIT_XTRABIT"] = "TRUE";
            }

            gView.sI2SSettings.sI2SRateConfig.bRRValidBitExtraCh = (byte)((nNode.oProperties.nI2CI2SRegister.nREG_AD242X0_I2SRRCTL & 0x40) >> 6);
            if (gView.sI2SSettings.sI2SRateConfig.bRRValidBitExtraCh == 0x00)
            {
                ExportNodeParam["AD243X_RR_VALIDBIT_XTRACH"] = "FALSE";
            }
            else
            {
                ExportNodeParam["AD243X_RR_VALIDBIT_XTRACH"] = "TRUE";
            }

            gView.sI2SSettings.sI2SRateConfig.bRRStrobeDirection = (byte)((nNode.oProperties.nI2CI2SRegister.nREG_AD242X0_I2SRRCTL & 0x20) >> 5);
            if (gView.sI2SSettings.sI2SRateConfig.bRRStrobeDirection == 0x00)
            {
                ExportNodeParam["AD243X_RR_STROBE_DIRECTION"] = "FALSE";
            }
            else
            {
                ExportNodeParam["AD243X_RR_STROBE_DIRECTION"] = "TRUE";
            }

            // The ramp rate is I2SRATE bits 5:3, giving 0 to 7. Values 0 and 5 both export
            // BCLK_DIV_BY_32. Values 3, 6 and 7 export I2SRAMP_RESV.
            gView.sI2SSettings.sI2SRateConfig.nRBCLKRate = (byte)((nNode.oProperties.nI2CI2SRegister.nREG_A2B_I2SRATE & 0x38) >> 3);
            // For example, I2SRATE 0x20 gives (0x20 & 0x38) >> 3 = 4 and exports BCLK_DIV_BY_16,
            // while 0x18 gives 3 and exports I2SRAMP_RESV.
            if (gView.sI2SSettings.sI2SRateConfig.nRBCLKRate == 0x00)
            {
                ExportNodeParam["AD243X_I2SRAMPRATE"] = "BCLK_DIV_BY_32";
            }
            else if (gView.sI2SSettings.sI2SRateConfig.nRBCLKRate == 0x01)
            {
                ExportNodeParam["AD243X_I2SRAMPRATE"] = "BCLK_DIV_BY_4";
            }
            else if (gView.sI2SSettings.sI2SRateConfig.nRBCLKRate == 0x02)
            {
                ExportNodeParam["AD243X_I2SRAMPRATE"] = "BCLK_DIV_BY_8";
            }
            else if (gView.sI2SSettings.sI2SRateConfig.nRBCLKRate == 0x04)
            {
                ExportNodeParam["AD243X_I2SRAMPRATE"] = "BCLK_DIV_BY_16";
            }
            else if (gView.sI2SSettings.sI2SRateConfig.nRBCLKRate == 0x05)
            {
                ExportNodeParam["AD243X_I2SRAMPRATE"] = "BCLK_DIV_BY_32";
            }
            else
            {
                ExportNodeParam["AD243X_I2SRAMPRATE"] = "I2SRAMP_RESV";
            }
            // Share-bus-slot is I2SRATE bit 7. I2SRATE is therefore read as rate code in bits 2:0,
            // ramp rate in bits 5:3, reduce in bit 6 and this flag in bit 7.
            if (((nNode.oProperties.nI2CI2SRegister.nREG_A2B_I2SRATE & 0x80) >> 7) == 0x00)
            {
                gView.sI2SSettings.sI2SRateConfig.bShareBusSlot = 0x00;
                ExportNodeParam["AD243X_BSHAREBUSSLOT"] = "FALSE";
            }
            else
            {
                gView.sI2SSettings.sI2SRateConfig.bShareBusSlot = 0x01;
                ExportNodeParam["AD243X_BSHAREBUSSLOT"] = "TRUE";
            }
            // RR strobe is I2SRRCTL bit 4. Together with bits 0, 1, 5 and 6 above, these are the
            // only I2SRRCTL bits this method reads.
            if (((nNode.oProperties.nI2CI2SRegister.nREG_AD242X0_I2SRRCTL & 0x10) >> 4) == 0x00)
            {
                gView.sI2SSettings.sI2SRateConfig.bRRStrobe = 0x00;
                ExportNodeParam["AD243X_RRSTROBE"] = "FALSE";
            }
            else
            {
                gView.sI2SSettings.sI2SRateConfig.bRRStrobe = 0x01;
                ExportNodeParam["AD243X_RRSTROBE"] = "TRUE";
            }
            // The RR offset is two bits, from 0 to 3, and is exported in decimal rather than hex.
            gView.sI2SSettings.sI2SRateConfig.nRROffset =
                  (byte)(nNode.oProperties.nI2CI2SRegister.nREG_AD242X0_I2SRRSOFFS & 0x03);
            // For example, I2SRRSOFFS 0x0E keeps only its low two bits, giving 2, which is
            // exported as "2".
            ExportNodeParam["AD243X_RROFFSET"] = gView.sI2SSettings.sI2SRateConfig.nRROffset.ToString();


            // CLKOUT config start
            gView.sClkOutSettings.bClk1PreDiv = (byte)((nNode.oProperties.nPINIORegister.nREG_AD242X0_CLK1CFG & 0x20) >> 5);
            // CLK1CFG bit 5 selects the pre-divider: 0 exports DIV_BY_2 and 1 exports DIV_BY_6.
            // The structure holds the shifted 0 or 1.
            if (gView.sClkOutSettings.bClk1PreDiv == 0x00)
            {
                ExportNodeParam["AD243X_CLK1_PRE_DIV"] = "DIV_BY_2";
            }
            else
            {
                ExportNodeParam["AD243X_CLK1_PRE_DIV"] = "DIV_BY_6";
            }
            gView.sClkOutSettings.bClk1Div = (byte)(nNode.oProperties.nPINIORegister.nREG_AD242X0_CLK1CFG & 0x0F);
            // The divider is exported as 2 × (field + 1). The 4-bit field from 0 to 15 gives 2 to
            // 32; for example, a field of 3 exports "8". The structure keeps the raw field.
            ExportNodeParam["AD243X_CLK1_DIV"] = (2 * (gView.sClkOutSettings.bClk1Div + 1)).ToString();
            // Bit 6 is the inversion flag. Taken together, CLK1CFG 0x63 gives pre-divider
            // DIV_BY_6, divider field 3 exported as "8", and invert TRUE.
            if (((nNode.oProperties.nPINIORegister.nREG_AD242X0_CLK1CFG & 0x40) >> 6) == 0x00)
            {
                gView.sClkOutSettings.bClk1Inv = 0x00;
                ExportNodeParam["AD243X_CLK1_INVERT"] = "FALSE";
            }
            else
            {
                gView.sClkOutSettings.bClk1Inv = 0x01;
                ExportNodeParam["AD243X_CLK1_INVERT"] = "TRUE";
            }

            // CLK2CFG bits 5, 6 and 3:0 are read exactly as for CLK1CFG. For example, 0x00 gives
            // DIV_BY_2, divider "2" and invert FALSE.
            gView.sClkOutSettings.bClk2PreDiv = (byte)((nNode.oProperties.nPINIORegister.nREG_AD242X0_CLK2CFG & 0x20) >> 5);
            if (gView.sClkOutSettings.bClk2PreDiv == 0x00)
            {
                ExportNodeParam["AD243X_CLK2_PRE_DIV"] = "DIV_BY_2";
            }
            else
            {
                ExportNodeParam["AD243X_CLK2_PRE_DIV"] = "DIV_BY_6";
            }
            // CLK2 uses the same bit layout and divider formula as CLK1.
            gView.sClkOutSettings.bClk2Div = (byte)(nNode.oProperties.nPINIORegister.nREG_AD242X0_CLK2CFG & 0x0F);
            ExportNodeParam["AD243X_CLK2_DIV"] = (2 * (gView.sClkOutSettings.bClk2Div + 1)).ToString();
            if (((nNode.oProperties.nPINIORegister.nREG_AD242X0_CLK2CFG & 0x40) >> 6) == 0x00)
            {
                gView.sClkOutSettings.bClk2Inv = 0x00;
                ExportNodeParam["AD243X_CLK2_INVERT"] = "FALSE";
            }
            else
            {
                gView.sClkOutSettings.bClk2Inv = 0x01;
                ExportNodeParam["AD243X_CLK2_INVERT"] = "TRUE";
            }
            // CLKOUT config end

            // CONTROL framing config start
            gView.nAsideCableLen = nNode.nAsideCableLen;
            // The cable length is exported wrapped in double quotes, unlike the hex values around
            // it.
            ExportNodeParam["AD242X_A2BAC_CABLE_LENGTH"] = string.Format("\"{0}\"", gView.nAsideCableLen);

            // There is one entry per bus slot, 32 in total, each holding 0 or 1. Mask register k
            // supplies slots 8k to 8k+7. For example, bit 2 of UPMASK1 marks slot 10.
            gView.sConfigCtrlSettings.anUpstreamConsumeSlots = new byte[32];
            // Both slot arrays are allocated fresh on every call, so no slot flag from gView's
            // earlier contents survives into the counts below.
            gView.sConfigCtrlSettings.anDwnstreamConsumeSlots = new byte[32];
            // Each pass fills four entries, one from each mask register. After eight passes all 32
            // entries in both arrays are set.
            for (int nIndex = 0; nIndex < 8; nIndex++)
            {
                // Masking bit n and shifting it back by n gives 0 or 1. For example, UPMASK0 of
                // 0x05 sets entries 0 and 2 and clears entries 1 and 3 to 7.
                gView.sConfigCtrlSettings.anUpstreamConsumeSlots[nIndex] =
                    (byte)((nNode.oProperties.nCTLRegister.nREG_AD242X0_UPMASK0 & (1 << nIndex)) >> nIndex);
                gView.sConfigCtrlSettings.anUpstreamConsumeSlots[nIndex + 8] =
                    (byte)((nNode.oProperties.nCTLRegister.nREG_AD242X0_UPMASK1 & (1 << nIndex)) >> nIndex);
                gView.sConfigCtrlSettings.anUpstreamConsumeSlots[nIndex + 16] =
                    (byte)((nNode.oProperties.nCTLRegister.nREG_AD242X0_UPMASK2 & (1 << nIndex)) >> nIndex);
                gView.sConfigCtrlSettings.anUpstreamConsumeSlots[nIndex + 24] =
                    (byte)((nNode.oProperties.nCTLRegister.nREG_AD242X0_UPMASK3 & (1 << nIndex)) >> nIndex);

                // Downstream entries use the same mapping from DNMASK0 to DNMASK3. For example,
                // bit 0 of DNMASK2 fills slot 16.
                gView.sConfigCtrlSettings.anDwnstreamConsumeSlots[nIndex] =
                    (byte)((nNode.oProperties.nCTLRegister.nREG_AD242X0_DNMASK0 & (1 << nIndex)) >> nIndex);
                gView.sConfigCtrlSettings.anDwnstreamConsumeSlots[nIndex + 8] =
                    (byte)((nNode.oProperties.nCTLRegister.nREG_AD242X0_DNMASK1 & (1 << nIndex)) >> nIndex);
                gView.sConfigCtrlSettings.anDwnstreamConsumeSlots[nIndex + 16] =
                    (byte)((nNode.oProperties.nCTLRegister.nREG_AD242X0_DNMASK2 & (1 << nIndex)) >> nIndex);
                gView.sConfigCtrlSettings.anDwnstreamConsumeSlots[nIndex + 24] =
                    (byte)((nNode.oProperties.nCTLRegister.nREG_AD242X0_DNMASK3 & (1 << nIndex)) >> nIndex);
            }
            // The byte cast keeps the low eight bits of the upstream offset. Offsets are exported
            // as unpadded hex, so 5 exports "0x5".
            gView.sConfigCtrlSettings.nOffsetUpstrmContribute = (byte)nNode.oProperties.nCTLRegister.nREG_AD242X0_UPOFFSET;
            ExportNodeParam["AD243X_OFFSET_UPSTRM_CONTRIBUTE"] = "0x" + string.Format("{0:X}",
                gView.sConfigCtrlSettings.nOffsetUpstrmContribute);
            gView.sConfigCtrlSettings.nOffsetDwnstrmContribute = (byte)nNode.oProperties.nCTLRegister.nREG_AD242X0_DNOFFSET;
            ExportNodeParam["AD243X_OFFSET_DWNSTRM_CONTRIBUTE"] = "0x" + string.Format("{0:X}",
                gView.sConfigCtrlSettings.nOffsetDwnstrmContribute);
            // LDNSLOTS bit 7 selects how the local downstream slot count is derived.
            gView.sConfigCtrlSettings.bUseDwnslotConsumeMasks = (byte)((nNode.oProperties.nCTLRegister.nREG_A2B_LDNSLOTS & 0x80) >> 7);
            // The key follows the byte just extracted: 0 exports FALSE and 1 exports TRUE.
            if (gView.sConfigCtrlSettings.bUseDwnslotConsumeMasks == 0x00)
            {
                ExportNodeParam["AD243X_BUSEDWN_SLOT_CONSUME"] = "FALSE";
            }
            else
            {
                ExportNodeParam["AD243X_BUSEDWN_SLOT_CONSUME"] = "TRUE";
            }

            // With masks off, the count is the raw LDNSLOTS register. Bit 7 is known to be clear
            // here, so the value is at most 0x7F.
            if (gView.sConfigCtrlSettings.bUseDwnslotConsumeMasks == 0x00)
            {
                // In this branch neither the per-slot DOWN_STRM_CONSUME_SLOT keys nor
                // DWN_SLOTS_UPSTRM_CONTRIBUTE is written, so such keys already in the dictionary
                // stay as they were. For example, LDNSLOTS 0x05 exports "0x5".
                gView.sConfigCtrlSettings.nLocalDwnSlotsConsume = (byte)nNode.oProperties.nCTLRegister.nREG_A2B_LDNSLOTS;
                ExportNodeParam["AD243X_NLOCALDWN_SLOTS_CONSUME"] = "0x" + string.Format("{0:X}",
                    gView.sConfigCtrlSettings.nLocalDwnSlotsConsume);
            }
            else
            {
                // With masks on, the count is the number of set DNMASK bits. For example, DNMASK0
                // = 0x0F and the rest 0 gives 4, exported as "0x4". The per-slot keys are written
                // only in this branch.
                int nSlotCount = 0;
                // The loop adds each 0-or-1 entry, so the count is at most 32 and always fits the
                // byte cast that follows.
                for (int nIndex = 0; nIndex < 32; ++nIndex)
                {
                    nSlotCount += gView.sConfigCtrlSettings.anDwnstreamConsumeSlots[nIndex];
                    if (gView.sConfigCtrlSettings.anDwnstreamConsumeSlots[nIndex] == 0x00)
                    {
                        ExportNodeParam["AD243X_DOWN_STRM_CONSUME_SLOT" + nIndex] = "FALSE";
                    }
                    else
                    {
                        ExportNodeParam["AD243X_DOWN_STRM_CONSUME_SLOT" + nIndex] = "TRUE";
                    }
                }
                // For example, DNMASK0 0xFF with DNMASK1 0x01 and the rest 0 gives 9, exported as
                // "0x9".
                gView.sConfigCtrlSettings.nLocalDwnSlotsConsume = (byte)nSlotCount;
                ExportNodeParam["AD243X_NLOCALDWN_SLOTS_CONSUME"] = "0x" + string.Format("{0:X}",
                    gView.sConfigCtrlSettings.nLocalDwnSlotsConsume);
                // The low seven bits of LDNSLOTS are exported separately once bit 7 means "use
                // masks".
                gView.sConfigCtrlSettings.nSlotsforDwnstrmContribute = (byte)(nNode.oProperties.nCTLRegister.nREG_A2B_LDNSLOTS & 0x7F);
                // For example, LDNSLOTS 0x83 turns masks on and gives a contribute count of 3,
                // exported as "0x3".
                ExportNodeParam["AD243X_DWN_SLOTS_UPSTRM_CONTRIBUTE"] = "0x" + string.Format("{0:X}",
                    gView.sConfigCtrlSettings.nSlotsforDwnstrmContribute);
            }

            // The local upstream contribute count is the raw low byte of LUPSLOTS. No mode bit is
            // tested on this register.
            gView.sConfigCtrlSettings.nLocalUpSlotsContribute = (byte)nNode.oProperties.nCTLRegister.nREG_A2B_LUPSLOTS;
            ExportNodeParam["AD243X_NLOCALUP_SLOTS_CONTRIBUTE"] = "0x" + string.Format("{0:X}",
                gView.sConfigCtrlSettings.nLocalUpSlotsContribute);
           
            // Unlike downstream, the upstream consume count is always the number of set UPMASK
            // bits, and all 32 per-slot keys are always written.
            int nSlotsCount = 0;
            // The 32 keys AD243X_UP_STRM_CONSUME_SLOT0 to AD243X_UP_STRM_CONSUME_SLOT31 are
            // written on every call, whatever LDNSLOTS bit 7 holds.
            for (int nIndex = 0; nIndex < 32; ++nIndex)
            {
                nSlotsCount += gView.sConfigCtrlSettings.anUpstreamConsumeSlots[nIndex];
                if (gView.sConfigCtrlSettings.anUpstreamConsumeSlots[nIndex] == 0x00)
                {
                    ExportNodeParam["AD243X_UP_STRM_CONSUME_SLOT" + nIndex] = "FALSE";
                }
                else
                {
                    ExportNodeParam["AD243X_UP_STRM_CONSUME_SLOT" + nIndex] = "TRUE";
                }
            }
            // For example, UPMASK3 0x80 with the other masks 0 marks only slot 31, so the count is
            // 1 and exports "0x1".
            gView.sConfigCtrlSettings.nLocalUpSlotsConsume = (byte)nSlotsCount;
            ExportNodeParam["AD243X_NLOCALUP_SLOTS_CONSUME"] = "0x" + string.Format("{0:X}",
                gView.sConfigCtrlSettings.nLocalUpSlotsConsume);

            // The response cycle count is the raw low byte of RESPCYCS, exported as unpadded hex.
            gView.sConfigCtrlSettings.nRespCycle = (byte)nNode.oProperties.nCTLRegister.nREG_A2B_RESPCYCS;
            ExportNodeParam["AD243X_NUM_RESPCYCLE"] = "0x" + string.Format("{0:X}",
                gView.sConfigCtrlSettings.nRespCycle);

            // The pass-up and pass-down slot counts are the raw low bytes of UPSLOTS and DNSLOTS,
            // each exported as unpadded hex.
            gView.sConfigCtrlSettings.nPassUpSlots = (byte)nNode.oProperties.nCTLRegister.nREG_A2B_UPSLOTS;
            ExportNodeParam["AD243X_PASSUP_SLOTS"] = "0x" + string.Format("{0:X}", gView.sConfigCtrlSettings.nPassUpSlots);
            gView.sConfigCtrlSettings.nPassDwnSlots = (byte)nNode.oProperties.nCTLRegister.nREG_A2B_DNSLOTS;
            ExportNodeParam["AD243X_PASSDWN_SLOTS"] = "0x" + string.Format("{0:X}", gView.sConfigCtrlSettings.nPassDwnSlots);

            // Only bits 0, 2, 3 and 7 of I2CCFG are read: frequency, superframe rate, fast mode
            // plus and I2C disable.
            if ((nNode.oProperties.nI2CI2SRegister.nREG_A2B_I2CCFG & 0x01) == 0x00)
            {
                // The I2C frequency and superframe fields keep raw bit positions: 0 or 1 for bit
                // 0, and 0 or 4 for bit 2.
                gView.sConfigCtrlSettings.nI2CFrequency = 0x00;
                ExportNodeParam["AD243X_I2CFREQUENCY"] = "STANDARD";
            }
            else
            {
                gView.sConfigCtrlSettings.nI2CFrequency = 0x01;
                ExportNodeParam["AD243X_I2CFREQUENCY"] = "FAST";
            }
            // For example, I2CCFG 0x05 gives FAST with nI2CFrequency 1 and SUPERFRAME_128 with
            // nSuperFrameRate 4.
            if ((nNode.oProperties.nI2CI2SRegister.nREG_A2B_I2CCFG & 0x04) == 0x00)
            {
                gView.sConfigCtrlSettings.nSuperFrameRate = 0x00;
                ExportNodeParam["AD243X_SUPERFRAMERATE"] = "SUPERFRAME_64";
            }
            else
            {
                gView.sConfigCtrlSettings.nSuperFrameRate = 0x04;
                ExportNodeParam["AD243X_SUPERFRAMERATE"] = "SUPERFRAME_128";
            }

            // The broadcast slot count is the raw low byte of BCDNSLOTS, exported as unpadded hex.
            gView.sConfigCtrlSettings.nBroadCastSlots = (byte)nNode.oProperties.nCTLRegister.nREG_A2B_BCDNSLOTS;
            ExportNodeParam["AD243X_N_BROADCAST_SLOTS"] = "0x" + string.Format("{0:X}",
                gView.sConfigCtrlSettings.nBroadCastSlots);

            // The I2C disable bit 7 is stored as 0 or 1, unlike the frequency and superframe
            // fields above, which keep their bit positions.
            if (0x00 != (nNode.oProperties.nI2CI2SRegister.nREG_A2B_I2CCFG & 0x80))
            {
                gView.sConfigCtrlSettings.bDisableI2c = 0x01;
                ExportNodeParam["AD243X_BDISABLE_I2C"] = "TRUE";
            }
            else
            {
                gView.sConfigCtrlSettings.bDisableI2c = 0x00;
                ExportNodeParam["AD243X_BDISABLE_I2C"] = "FALSE";
            }

            // Fast mode plus is I2CCFG bit 3, normalised to 0 or 1.
            if (0x00 != (nNode.oProperties.nI2CI2SRegister.nREG_A2B_I2CCFG & 0x08))
            {
                gView.sConfigCtrlSettings.bEnI2cFstModePlus = 0x01;
                ExportNodeParam["AD243X_BENI2CFSTMODEPLUS"] = "TRUE";
            }
            else
            {
                gView.sConfigCtrlSettings.bEnI2cFstModePlus = 0x00;
                ExportNodeParam["AD243X_BENI2CFSTMODEPLUS"] = "FALSE";
            }
            
            // PDM device config start
            gView.sPDMSettings.nNumSlotsPDM0 =
                (byte)(nNode.oProperties.nI2CI2SRegister.nREG_A2B_PDMCTL & 0x02);
            // As with the TDM channel size, the PDM0 slot count keeps bit 1 unshifted, so the
            // field holds 0 or 2 rather than 0 or 1. The key only tests for zero.
            if (gView.sPDMSettings.nNumSlotsPDM0 == 0x00)
            {
                ExportNodeParam["AD243X_NUMSLOTSPDM0"] = "TWO_SLOTS";
            }
            else
            {
                ExportNodeParam["AD243X_NUMSLOTSPDM0"] = "FOUR_SLOTS";
            }
            // The PDM1 slot count is PDMCTL bit 3, also unshifted, so the field holds 0 or 8.
            gView.sPDMSettings.nNumSlotsPDM1 =
                (byte)(nNode.oProperties.nI2CI2SRegister.nREG_A2B_PDMCTL & 0x08);
            if (gView.sPDMSettings.nNumSlotsPDM1 == 0x00)
            {
                ExportNodeParam["AD243X_NUMSLOTSPDM1"] = "TWO_SLOTS";
            }
            else
            {
                ExportNodeParam["AD243X_NUMSLOTSPDM1"] = "FOUR_SLOTS";
            }

            // The high-pass filter flag is PDMCTL bit 4, normalised to 0 or 1.
            if (0x00 !=
                (nNode.oProperties.nI2CI2SRegister.nREG_A2B_PDMCTL & 0x10))
            {
                gView.sPDMSettings.bHPFUse = 0x01;
                ExportNodeParam["AD243X_BHPFUSE"] = "TRUE";
            }
            else
            {
                gView.sPDMSettings.bHPFUse = 0x00;
                ExportNodeParam["AD243X_BHPFUSE"] = "FALSE";
            }
            // The PDM rate is bits 6:5. Values 2 and 3 both export RATE_1024KHZ.
            gView.sPDMSettings.nPDMrate =
                (byte)((nNode.oProperties.nI2CI2SRegister.nREG_A2B_PDMCTL & 0x60) >> 5);// PDM rate
            // For example, PDMCTL 0x40 gives (0x40 & 0x60) >> 5 = 2 and exports RATE_1024KHZ,
            // while 0x20 gives 1 and exports RATE_768KHZ.
            if (gView.sPDMSettings.nPDMrate == 0x00)
            {
                ExportNodeParam["AD243X_PDM_RATE"] = "RATE_512KHZ";
            }
            else if (gView.sPDMSettings.nPDMrate == 0x01)
            {
                ExportNodeParam["AD243X_PDM_RATE"] = "RATE_768KHZ";
            }
            else
            {
                ExportNodeParam["AD243X_PDM_RATE"] = "RATE_1024KHZ";
            }

            // PDMCTL2 is read as destination in bits 1:0, falling-edge flags in bits 2 and 3,
            // alternate clock in bit 4, clock inversion in bit 5 and high-pass corner in bits 7:6.
            if ((nNode.oProperties.nI2CI2SRegister.nREG_A2B_PDMCTL2 & 0x20) != 0)
            {
                gView.sPDMSettings.bPDMInvClk = 0x01;
                ExportNodeParam["AD243X_BPDMINVCLK"] = "TRUE";
            }
            else
            {
                gView.sPDMSettings.bPDMInvClk = 0x00;
                ExportNodeParam["AD243X_BPDMINVCLK"] = "FALSE";
            }
            if ((nNode.oProperties.nI2CI2SRegister.nREG_A2B_PDMCTL2 & 0x10) != 0)
            {
                gView.sPDMSettings.bPDMAltClk = 0x01;
                ExportNodeParam["AD243X_BPDMALTCLK"] = "TRUE";
            }
            else
            {
                gView.sPDMSettings.bPDMAltClk = 0x00;
                ExportNodeParam["AD243X_BPDMALTCLK"] = "FALSE";
            }

            // The falling-edge-first flag for PDM0 is bit 2 and the one for PDM1 is bit 3, so
            // their order is the reverse of their mask values.
            if ((nNode.oProperties.nI2CI2SRegister.nREG_A2B_PDMCTL2 & 0x04) != 0)
            {
                gView.sPDMSettings.bPDM0FallingEdgeFrst = 0x01;
                ExportNodeParam["AD243X_BPDM0FALLINGFST"] = "TRUE";
            }
            else
            {
                gView.sPDMSettings.bPDM0FallingEdgeFrst = 0x00;
                ExportNodeParam["AD243X_BPDM0FALLINGFST"] = "FALSE";
            }
            if ((nNode.oProperties.nI2CI2SRegister.nREG_A2B_PDMCTL2 & 0x08) != 0)
            {
                gView.sPDMSettings.bPDM1FallingEdgeFrst = 0x01;
                ExportNodeParam["AD243X_BPDM1FALLINGFST"] = "TRUE";
            }
            else
            {
                gView.sPDMSettings.bPDM1FallingEdgeFrst = 0x00;
                ExportNodeParam["AD243X_BPDM1FALLINGFST"] = "FALSE";
            }
            // Destination value 3 has no name of its own and is exported as DIRECT_PASSTHROUGH,
            // the same as 0.
            gView.sPDMSettings.ePDMDestination = (byte)(nNode.oProperties.nI2CI2SRegister.nREG_A2B_PDMCTL2 & 0x03);
            // For example, PDMCTL2 0x02 gives destination 2 and exports ASRC, while 0x03 stores 3
            // but exports DIRECT_PASSTHROUGH.
            if (gView.sPDMSettings.ePDMDestination == 0x00)
            {
                ExportNodeParam["AD243X_PDM_DESTINATION"] = "DIRECT_PASSTHROUGH";
            }
            else if (gView.sPDMSettings.ePDMDestination == 0x01)
            {
                ExportNodeParam["AD243X_PDM_DESTINATION"] = "ADC";
            }
            else if (gView.sPDMSettings.ePDMDestination == 0x02)
            {
                ExportNodeParam["AD243X_PDM_DESTINATION"] = "ASRC";
            }
            else
            {
                ExportNodeParam["AD243X_PDM_DESTINATION"] = "DIRECT_PASSTHROUGH";
            }

            // The two-bit corner field is cast to the enum. ToString gives the member name, or the
            // bare number if no member has that value.
            gView.sPDMSettings.
               ePDMHpfCorner =
                  (NodeProperties.A2B_PDMCTL_HPF_CORNERFREQ)NodeProperties.ADI_A2B_REG_UTILITY.GetRegfield(nNode.oProperties.nI2CI2SRegister.nREG_A2B_PDMCTL2, 0xC0, 6);
            ExportNodeParam["AD243X_PDM_HPFCORNER_FREQ"] = gView.sPDMSettings.ePDMHpfCorner.ToString();
           

            // INTMSK0 bits 0 to 7 map in order to the eight error-report flags. The exported
            // strings are YES and NO rather than TRUE and FALSE.
            if ((nNode.oProperties.nINTRegister.nREG_A2B_INTMSK0 & 0x01) != 0x00)
            {
                // For example, INTMSK0 0x05 reports HDCNT and CRC errors as YES and every other
                // error flag as NO.
                gView.sInterruptSettings.bReportHDCNTErr = 0x01;
                ExportNodeParam["AD243X_BREPORTHDCNTERR"] = "YES";
            }
            else
            {
                gView.sInterruptSettings.bReportHDCNTErr = 0x00;
                ExportNodeParam["AD243X_BREPORTHDCNTERR"] = "NO";
            }
            if ((nNode.oProperties.nINTRegister.nREG_A2B_INTMSK0 & 0x02) != 0x00)
            {
                gView.sInterruptSettings.bReportDDErr = 0x01;
                ExportNodeParam["AD243X_BREPORTDDERR"] = "YES";
            }
            else
            {
                gView.sInterruptSettings.bReportDDErr = 0x00;
                ExportNodeParam["AD243X_BREPORTDDERR"] = "NO";
            }

            if ((nNode.oProperties.nINTRegister.nREG_A2B_INTMSK0 & 0x04) != 0x00)
            {
                gView.sInterruptSettings.bReportCRCErr = 0x01;
                ExportNodeParam["AD243X_BREPORTCRCERR"] = "YES";
            }
            else
            {
                gView.sInterruptSettings.bReportCRCErr = 0x00;
                ExportNodeParam["AD243X_BREPORTCRCERR"] = "NO";
            }
            if ((nNode.oProperties.nINTRegister.nREG_A2B_INTMSK0 & 0x08) != 0x00)
            {
                gView.sInterruptSettings.bReportDataParityErr = 0x01;
                ExportNodeParam["AD243X_BREPORTDATAPARITYERR"] = "YES";
            }
            else
            {
                gView.sInterruptSettings.bReportDataParityErr = 0x00;
                ExportNodeParam["AD243X_BREPORTDATAPARITYERR"] = "NO";
            }
            if ((nNode.oProperties.nINTRegister.nREG_A2B_INTMSK0 & 0x10) != 0x00)
            {
                gView.sInterruptSettings.bReportPwrErr = 0x01;
                ExportNodeParam["AD243X_BREPORTPWRERR"] = "YES";
            }
            else
            {
                gView.sInterruptSettings.bReportPwrErr = 0x00;
                ExportNodeParam["AD243X_BREPORTPWRERR"] = "NO";
            }
            // Bit 5 sets the error-count overflow flag, whose key is named BREPORTERRCOUNTERR
            // rather than after the field.
            if ((nNode.oProperties.nINTRegister.nREG_A2B_INTMSK0 & 0x20) != 0x00)
            {
                gView.sInterruptSettings.bReportErrCntOverFlow = 0x01;
                ExportNodeParam["AD243X_BREPORTERRCOUNTERR"] = "YES";
            }
            else
            {
                gView.sInterruptSettings.bReportErrCntOverFlow = 0x00;
                ExportNodeParam["AD243X_BREPORTERRCOUNTERR"] = "NO";
            }
            if ((nNode.oProperties.nINTRegister.nREG_A2B_INTMSK0 & 0x40) != 0x00)
            {
                gView.sInterruptSettings.bReportSRFMissErr = 0x01;
                ExportNodeParam["AD243X_BREPORTSRFMISSERR"] = "YES";
            }
            else
            {
                gView.sInterruptSettings.bReportSRFMissErr = 0x00;
                ExportNodeParam["AD243X_BREPORTSRFMISSERR"] = "NO";
            }
            if ((nNode.oProperties.nINTRegister.nREG_A2B_INTMSK0 & 0x80) != 0x00)
            {
                gView.sInterruptSettings.bReportSRFCrcErr = 0x01;
                ExportNodeParam["AD243X_BREPORTSRFCRCERR"] = "YES";
            }
            else
            {
                gView.sInterruptSettings.bReportSRFCrcErr = 0x00;
                ExportNodeParam["AD243X_BREPORTSRFCRCERR"] = "NO";
            }
            // INTMSK1 bit n enables the GPIO n interrupt report.
            if ((nNode.oProperties.nINTRegister.nREG_A2B_INTMSK1 & 0x01) != 0x00)
            {
                // For example, INTMSK1 0x81 reports GPIO0 and GPIO7 as YES and GPIO1 to GPIO6 as
                // NO.
                gView.sInterruptSettings.bReportGPIO0 = 0x01;
                ExportNodeParam["AD243X_BREPORTGPIO0"] = "YES";
            }
            else
            {
                gView.sInterruptSettings.bReportGPIO0 = 0x00;
                ExportNodeParam["AD243X_BREPORTGPIO0"] = "NO";
            }
            if ((nNode.oProperties.nINTRegister.nREG_A2B_INTMSK1 & 0x02) != 0x00)
            {
                gView.sInterruptSettings.bReportGPIO1 = 0x01;
                ExportNodeParam["AD243X_BREPORTGPIO1"] = "YES";
            }
            else
            {
                gView.sInterruptSettings.bReportGPIO1 = 0x00;
                ExportNodeParam["AD243X_BREPORTGPIO1"] = "NO";
            }

            if ((nNode.oProperties.nINTRegister.nREG_A2B_INTMSK1 & 0x04) != 0x00)
            {
                gView.sInterruptSettings.bReportGPIO2 = 0x01;
                ExportNodeParam["AD243X_BREPORTGPIO2"] = "YES";
            }
            else
            {
                gView.sInterruptSettings.bReportGPIO2 = 0x00;
                ExportNodeParam["AD243X_BREPORTGPIO2"] = "NO";
            }
            if ((nNode.oProperties.nINTRegister.nREG_A2B_INTMSK1 & 0x08) != 0x00)
            {
                gView.sInterruptSettings.bReportGPIO3 = 0x01;
                ExportNodeParam["AD243X_BREPORTGPIO3"] = "YES";
            }
            else
            {
                gView.sInterruptSettings.bReportGPIO3 = 0x00;
                ExportNodeParam["AD243X_BREPORTGPIO3"] = "NO";
            }
            if ((nNode.oProperties.nINTRegister.nREG_A2B_INTMSK1 & 0x10) != 0x00)
            {
                gView.sInterruptSettings.bReportGPIO4 = 0x01;
                ExportNodeParam["AD243X_BREPORTGPIO4"] = "YES";
            }
            else
            {
                gView.sInterruptSettings.bReportGPIO4 = 0x00;
                ExportNodeParam["AD243X_BREPORTGPIO4"] = "NO";
            }
            if ((nNode.oProperties.nINTRegister.nREG_A2B_INTMSK1 & 0x20) != 0x00)
            {
                gView.sInterruptSettings.bReportGPIO5 = 0x01;
                ExportNodeParam["AD243X_BREPORTGPIO5"] = "YES";
            }
            else
            {
                gView.sInterruptSettings.bReportGPIO5 = 0x00;
                ExportNodeParam["AD243X_BREPORTGPIO5"] = "NO";
            }
            if ((nNode.oProperties.nINTRegister.nREG_A2B_INTMSK1 & 0x40) != 0x00)
            {
                gView.sInterruptSettings.bReportGPIO6 = 0x01;
                ExportNodeParam["AD243X_BREPORTGPIO6"] = "YES";
            }
            else
            {
                gView.sInterruptSettings.bReportGPIO6 = 0x00;
                ExportNodeParam["AD243X_BREPORTGPIO6"] = "NO";
            }
            if ((nNode.oProperties.nINTRegister.nREG_A2B_INTMSK1 & 0x80) != 0x00)
            {
                gView.sInterruptSettings.bReportGPIO7 = 0x01;
                ExportNodeParam["AD243X_BREPORTGPIO7"] = "YES";
            }
            else
            {
                gView.sInterruptSettings.bReportGPIO7 = 0x00;
                ExportNodeParam["AD243X_BREPORTGPIO7"] = "NO";
            }
            // The eight GPIOD configurations are gathered into an array so one loop can fill them.
            // They are written back to gView after the loop, so gView reflects what the loop set.
            NodeProperties.A2B_GPIOD_PIN_CONFIG[] gpiodConfig;
            // The masks are held as ushort, but the loop below reads only bits 0 to 7 of each, so
            // higher bits never reach the structure or the export.
            ushort[] nGpiodGpioxMsk;
            // Both arrays hold exactly eight entries, one per GPIOD index, which matches the loop
            // bound of 8.
            gpiodConfig = new NodeProperties.A2B_GPIOD_PIN_CONFIG[8];
            nGpiodGpioxMsk = new ushort[8];

            // The port-mask arrays are allocated before the configurations are collected, so each
            // array element starts with its own eight-entry mask.
            gView.sGPIODSettings.sGPIOD0Config.abBusPortMask = new byte[8];
            gView.sGPIODSettings.sGPIOD1Config.abBusPortMask = new byte[8];
            gView.sGPIODSettings.sGPIOD1Config.abBusPortMask = new byte[8];
            gView.sGPIODSettings.sGPIOD2Config.abBusPortMask = new byte[8];
            gView.sGPIODSettings.sGPIOD3Config.abBusPortMask = new byte[8];
            gView.sGPIODSettings.sGPIOD4Config.abBusPortMask = new byte[8];
            gView.sGPIODSettings.sGPIOD5Config.abBusPortMask = new byte[8];
            gView.sGPIODSettings.sGPIOD6Config.abBusPortMask = new byte[8];
            gView.sGPIODSettings.sGPIOD7Config.abBusPortMask = new byte[8];
            // Element n of gpiodConfig takes the configuration for GPIOD n, so the loop's index
            // selects both the configuration and the register bit.
            gpiodConfig[0] = gView.sGPIODSettings.sGPIOD0Config;
            gpiodConfig[1] = gView.sGPIODSettings.sGPIOD1Config;
            gpiodConfig[2] = gView.sGPIODSettings.sGPIOD2Config;
            gpiodConfig[3] = gView.sGPIODSettings.sGPIOD3Config;
            gpiodConfig[4] = gView.sGPIODSettings.sGPIOD4Config;
            gpiodConfig[5] = gView.sGPIODSettings.sGPIOD5Config;
            gpiodConfig[6] = gView.sGPIODSettings.sGPIOD6Config;
            gpiodConfig[7] = gView.sGPIODSettings.sGPIOD7Config;

            // The mask registers are collected in index order, so nGpiodGpioxMsk[n] belongs to
            // GPIOD n inside the loop.
            nGpiodGpioxMsk[0] = nNode.oProperties.nGPIODRegister.nREG_AD242X0_GPIOD0MSK;
            nGpiodGpioxMsk[1] = nNode.oProperties.nGPIODRegister.nREG_AD242X0_GPIOD1MSK;
            nGpiodGpioxMsk[2] = nNode.oProperties.nGPIODRegister.nREG_AD242X0_GPIOD2MSK;
            nGpiodGpioxMsk[3] = nNode.oProperties.nGPIODRegister.nREG_AD242X0_GPIOD3MSK;
            nGpiodGpioxMsk[4] = nNode.oProperties.nGPIODRegister.nREG_AD242X0_GPIOD4MSK;
            nGpiodGpioxMsk[5] = nNode.oProperties.nGPIODRegister.nREG_AD242X0_GPIOD5MSK;
            nGpiodGpioxMsk[6] = nNode.oProperties.nGPIODRegister.nREG_AD242X0_GPIOD6MSK;
            nGpiodGpioxMsk[7] = nNode.oProperties.nGPIODRegister.nREG_AD242X0_GPIOD7MSK;
            // Each pass handles GPIOD n: bit n of GPIODEN and of GPIODINV, and all eight bits of
            // GPIODnMSK, writing 10 keys per pass.
            for (int nIndex = 0; nIndex < 8; ++nIndex)
            {
                // The exported GPIOD string follows the bGPIODistance value stored beside it: a
                // clear enable bit stores 0 and exports FALSE. The invert flag below does the same.
                if ((nNode.oProperties.nGPIODRegister.nREG_AD242X0_GPIODEN & (1 << nIndex)) == 0x00)
                {
                    // For example, GPIODEN 0x03 makes AD243X_GPIOD0 and AD243X_GPIOD1 TRUE and the
                    // other six FALSE.
                    gpiodConfig[nIndex].bGPIODistance = 0x00;
                    ExportNodeParam["AD243X_GPIOD" + nIndex] = "FALSE";
                }
                else
                {
                    gpiodConfig[nIndex].bGPIODistance = 0x01;
                    ExportNodeParam["AD243X_GPIOD" + nIndex] = "TRUE";
                }

                if ((nNode.oProperties.nGPIODRegister.nREG_AD242X0_GPIODINV & (1 << nIndex)) == 0x00)
                {
                    gpiodConfig[nIndex].bGPIOSignalInv = 0x00;
                    ExportNodeParam["AD243X_GPIOD" + nIndex + "SIGNAL_INVERT"] = "FALSE";
                }
                else
                {
                    gpiodConfig[nIndex].bGPIOSignalInv = 0x01;
                    ExportNodeParam["AD243X_GPIOD" + nIndex + "SIGNAL_INVERT"] = "TRUE";
                }
                // Bit n of GPIODnMSK fills abBusPortMask[n] and the key DEST_GPIOn. For example, a
                // mask of 0x05 sets entries 0 and 2.
                gpiodConfig[nIndex].abBusPortMask[0] = (byte)(nGpiodGpioxMsk[nIndex] & 0x01);
                if (gpiodConfig[nIndex].abBusPortMask[0] == 0x00)
                {
                    ExportNodeParam["AD243X_GPIO" + nIndex + "DEST_GPIO0"] = "FALSE";
                }
                else
                {
                    ExportNodeParam["AD243X_GPIO" + nIndex + "DEST_GPIO0"] = "TRUE";
                }
                // Continuing the mask 0x05 example, entry 1 is 0 and its key is FALSE, while entry
                // 2 below is 1 and TRUE.
                gpiodConfig[nIndex].abBusPortMask[1] = (byte)((nGpiodGpioxMsk[nIndex] & 0x02) >> 1);
                if (gpiodConfig[nIndex].abBusPortMask[1] == 0x00)
                {
                    ExportNodeParam["AD243X_GPIO" + nIndex + "DEST_GPIO1"] = "FALSE";
                }
                else
                {
                    ExportNodeParam["AD243X_GPIO" + nIndex + "DEST_GPIO1"] = "TRUE";
                }

                gpiodConfig[nIndex].abBusPortMask[2] = (byte)((nGpiodGpioxMsk[nIndex] & 0x04) >> 2);
                if (gpiodConfig[nIndex].abBusPortMask[2] == 0x00)
                {
                    ExportNodeParam["AD243X_GPIO" + nIndex + "DEST_GPIO2"] = "FALSE";
                }
                else
                {
                    ExportNodeParam["AD243X_GPIO" + nIndex + "DEST_GPIO2"] = "TRUE";
                }
                gpiodConfig[nIndex].abBusPortMask[3] = (byte)((nGpiodGpioxMsk[nIndex] & 0x08) >> 3);
                if (gpiodConfig[nIndex].abBusPortMask[3] == 0x00)
                {
                    ExportNodeParam["AD243X_GPIO" + nIndex + "DEST_GPIO3"] = "FALSE";
                }
                else
                {
                    ExportNodeParam["AD243X_GPIO" + nIndex + "DEST_GPIO3"] = "TRUE";
                }
                gpiodConfig[nIndex].abBusPortMask[4] = (byte)((nGpiodGpioxMsk[nIndex] & 0x10) >> 4);
                if (gpiodConfig[nIndex].abBusPortMask[4] == 0x00)
                {
                    ExportNodeParam["AD243X_GPIO" + nIndex + "DEST_GPIO4"] = "FALSE";
                }
                else
                {
                    ExportNodeParam["AD243X_GPIO" + nIndex + "DEST_GPIO4"] = "TRUE";
                }
                gpiodConfig[nIndex].abBusPortMask[5] = (byte)((nGpiodGpioxMsk[nIndex] & 0x20) >> 5);
                if (gpiodConfig[nIndex].abBusPortMask[5] == 0x00)
                {
                    ExportNodeParam["AD243X_GPIO" + nIndex + "DEST_GPIO5"] = "FALSE";
                }
                else
                {
                    ExportNodeParam["AD243X_GPIO" + nIndex + "DEST_GPIO5"] = "TRUE";
                }
                gpiodConfig[nIndex].abBusPortMask[6] = (byte)((nGpiodGpioxMsk[nIndex] & 0x40) >> 6);
                if (gpiodConfig[nIndex].abBusPortMask[6] == 0x00)
                {
                    ExportNodeParam["AD243X_GPIO" + nIndex + "DEST_GPIO6"] = "FALSE";
                }
                else
                {
                    ExportNodeParam["AD243X_GPIO" + nIndex + "DEST_GPIO6"] = "TRUE";
                }
                gpiodConfig[nIndex].abBusPortMask[7] = (byte)((nGpiodGpioxMsk[nIndex] & 0x80) >> 7);
                if (gpiodConfig[nIndex].abBusPortMask[7] == 0x00)
                {
                    ExportNodeParam["AD243X_GPIO" + nIndex + "DEST_GPIO7"] = "FALSE";
                }
                else
                {
                    ExportNodeParam["AD243X_GPIO" + nIndex + "DEST_GPIO7"] = "TRUE";
                }
            }

            // Each element is assigned back after the loop, so gView holds the values the loop
            // set, whatever kind of type A2B_GPIOD_PIN_CONFIG is.
            gView.sGPIODSettings.sGPIOD0Config = gpiodConfig[0];
            gView.sGPIODSettings.sGPIOD1Config = gpiodConfig[1];
            gView.sGPIODSettings.sGPIOD2Config = gpiodConfig[2];
            gView.sGPIODSettings.sGPIOD3Config = gpiodConfig[3];
            gView.sGPIODSettings.sGPIOD4Config = gpiodConfig[4];
            gView.sGPIODSettings.sGPIOD5Config = gpiodConfig[5];
            gView.sGPIODSettings.sGPIOD6Config = gpiodConfig[6];
            gView.sGPIODSettings.sGPIOD7Config = gpiodConfig[7];

            // These registers are passed through as raw low bytes with no field decoding.
            gView.sRegSettings.nSWCTL = (byte)(nNode.oProperties.nCTLRegister.nREG_A2B_SWCTL & 0xff);
            // These keys keep the AD242X prefix rather than the AD243X prefix used above. Each raw
            // register is exported as unpadded hex, so 0x01 becomes "0x1".
            ExportNodeParam["AD242X_A2BSWCTL"] = "0x" + string.Format("{0:X}", gView.sRegSettings.nSWCTL);
            gView.sRegSettings.nTESTMODE = (byte)(nNode.oProperties.nPRBSRegister.nREG_A2B_TESTMODE & 0xff);
            ExportNodeParam["AD242X_TESTMODE"] = "0x" + string.Format("{0:X}", gView.sRegSettings.nTESTMODE);
            gView.sRegSettings.nBECCTL = (byte)(nNode.oProperties.nINTRegister.nREG_A2B_BECCTL & 0xff);
            ExportNodeParam["AD242X_BECCTL"] = "0x" + string.Format("{0:X}", gView.sRegSettings.nBECCTL);
            gView.sRegSettings.nERRMGMT = (byte)(nNode.oProperties.nI2CI2SRegister.nREG_A2B_ERRMGMT & 0xff);
            ExportNodeParam["AD242X_ERRMGMT"] = "0x" + string.Format("{0:X}", gView.sRegSettings.nERRMGMT);
            gView.sRegSettings.nPLLCTL = (byte)(nNode.oProperties.nI2CI2SRegister.nREG_A2B_PLLCTL & 0xff);
            ExportNodeParam["AD242X_PLLCTL"] = "0x" + string.Format("{0:X}", gView.sRegSettings.nPLLCTL);
            gView.sRegSettings.nI2STEST = (byte)(nNode.oProperties.nI2CI2SRegister.nREG_A2B_I2STEST & 0xff);
            ExportNodeParam["AD242X_I2STEST"] = "0x" + string.Format("{0:X}", gView.sRegSettings.nI2STEST);
            gView.sRegSettings.nGENERR = (byte)(nNode.oProperties.nINTRegister.nREG_A2B_GENERR & 0xff);
            ExportNodeParam["AD242X_GENERR"] = "0x" + string.Format("{0:X}", gView.sRegSettings.nGENERR);
            gView.sRegSettings.nRAISE = (byte)(nNode.oProperties.nINTRegister.nREG_A2B_RAISE & 0xff);
            ExportNodeParam["AD242X_RAISE"] = "0x" + string.Format("{0:X}", gView.sRegSettings.nRAISE);

            //AD2426A
            gView.sRegSettings.nBMMCFG = (byte)(nNode.oProperties.nCTLRegister.nREG_AD242X0_BMMCFG & 0xff);
            // These registers are exported under the AD2426A prefix but follow the same rule: keep
            // the low byte and export unpadded hex.
            ExportNodeParam["AD2426A_BMMCFG"] = "0x" + string.Format("{0:X}", gView.sRegSettings.nBMMCFG);
            gView.sRegSettings.nSUSCFG = (byte)(nNode.oProperties.nI2CI2SRegister.nREG_AD242X0_SUSCFG & 0xff);
            ExportNodeParam["AD2426A_SUSCFG"] = "0x" + string.Format("{0:X}", gView.sRegSettings.nSUSCFG);
            gView.sRegSettings.nMBOX0CTL = (byte)(nNode.oProperties.nMailBoxRegister.nREG_AD242X0_MBOX0CTL & 0xff);
            ExportNodeParam["AD2426A_MBOX0CTL"] = "0x" + string.Format("{0:X}", gView.sRegSettings.nMBOX0CTL);
            gView.sRegSettings.nMBOX1CTL = (byte)(nNode.oProperties.nMailBoxRegister.nREG_AD242X0_MBOX1CTL & 0xff);
            ExportNodeParam["AD2426A_MBOX1CTL"] = "0x" + string.Format("{0:X}", gView.sRegSettings.nMBOX1CTL);
            gView.sRegSettings.nCONTROL = (byte)(nNode.oProperties.nCTLRegister.nREG_A2B_CONTROL & 0xff);
            ExportNodeParam["AD2426A_CONTROL"] = "0x" + string.Format("{0:X}", gView.sRegSettings.nCONTROL);
            gView.sRegSettings.nSWCTL2 = (byte)(nNode.oProperties.nCTLRegister.nREG_A2B_SWCTL2 & 0xff);
            ExportNodeParam["AD2426A_SWCTL2"] = "0x" + string.Format("{0:X}", gView.sRegSettings.nSWCTL2);
            gView.sRegSettings.nSWCTL3 = (byte)(nNode.oProperties.nCTLRegister.nREG_A2B_SWCTL3 & 0xff);
            ExportNodeParam["AD2426A_SWCTL3"] = "0x" + string.Format("{0:X}", gView.sRegSettings.nSWCTL3);
            gView.sRegSettings.nSWCTL5 = (byte)(nNode.oProperties.nCTLRegister.nREG_A2B_SWCTL5 & 0xff);
            ExportNodeParam["AD2426A_SWCTL5"] = "0x" + string.Format("{0:X}", gView.sRegSettings.nSWCTL5);
            // TXCTL is cast to a byte without a mask, which keeps only its low eight bits.
            gView.sRegSettings.nTXACTL = (byte)nNode.oProperties.nTUNINGRegister.nREG_A2B_TXCTL;
            // The exported hex comes from the stored byte, so only the low eight bits of TXCTL
            // appear in the key.
            ExportNodeParam["AD2426A_TXACTL"] = "0x" + string.Format("{0:X}", gView.sRegSettings.nTXACTL);
            /***************************************************************************************************
                          Peripheral Device Configurations
            ***************************************************************************************************/

            //number of peripheral devices
            gView.apPeriConfig = new NodeProperties.A2B_PERIPHERAL_DEVICE_CONFIG[16];
            // The array always holds 16 entries. The loop below indexes it up to
            // nConnectedToCount, so a count above 16 throws IndexOutOfRangeException.
            for (int nIndex = 0; nIndex < 16; ++nIndex) /*16 = MAX_A2B_PERI_DEVICE_SUPPORTED */
            {
                // All 16 slots get a new object, so entries past the connected count are present
                // and hold only what the constructor set.
                gView.apPeriConfig[nIndex] = new NodeProperties.A2B_PERIPHERAL_DEVICE_CONFIG();
            }
            // The count is cast to a byte for the structure, while the loop below still uses the
            // full integer count.
            gView.nNumPeriDevice = (byte)nNode.nConnectedToCount;
            // For example, three connected peripherals export "0x3".
            ExportNodeParam["AD242X_NPSATADEVICES"] = "0x" + string.Format("{0:X}", gView.nNumPeriDevice);

            // Peripheral n's keys all start with "AD242X_P" + n. For example, peripheral 2's
            // address key is AD242X_P2_SATA_I2CADDR.
            for (int nIndex = 0; nIndex < nNode.nConnectedToCount; ++nIndex)
            {
                //file name of peripheral device
                if (nNode.nConnectedTo[nIndex].sProgrammingFile != "")
                {
                    // The file name goes to both the structure and the CPSATA_FILE key only when
                    // the name is not empty.
                    gView.apPeriConfig[nIndex].sPeriConfigFileName = nNode.nConnectedTo[nIndex].sProgrammingFile;
                    ExportNodeParam["AD242X_P" + nIndex + "_CPSATA_FILE"] = gView.apPeriConfig[nIndex].sPeriConfigFileName;
                    // The discovery flag becomes 1 or 0 in the structure and TRUE or FALSE in the
                    // key, from the same bool.
                    gView.apPeriConfig[nIndex].bPgmDiscovery = nNode.nConnectedTo[nIndex].bProgDuringDiscovery ? (byte)1 : (byte)0;
                    ExportNodeParam["AD242X_P" + nIndex + "_BLOAD_SATA_IN_DISC"] = nNode.nConnectedTo[nIndex].bProgDuringDiscovery ? "TRUE" : "FALSE";
                }
                else
                {
                    // With an empty programming file name, no file-name key is written and the
                    // discovery flag is forced to 0 and FALSE, whatever bProgDuringDiscovery
                    // holds.
                    gView.apPeriConfig[nIndex].bPgmDiscovery = 0;
                    ExportNodeParam["AD242X_P" + nIndex + "_BLOAD_SATA_IN_DISC"] = "FALSE";
                }
                // The device type is narrowed to byte and compared with each named enum member
                // narrowed the same way.
                gView.apPeriConfig[nIndex].eDeviceType = (byte)(nNode.nConnectedTo[nIndex].eDeviceType);
                // Any device type outside the five named ones is exported as STA_DEVICE_MAX.
                if (gView.apPeriConfig[nIndex].eDeviceType == (byte)NodeProperties.RALDAREN_A2B_PERI_DEVICE_TYPE.DAI1_USE)
                {

                    ExportNodeParam["AD242X_P" + nIndex + "_SATA_ECEDEVICETYPE"] = "STA_DEVICE_DAI1";
                }
                else if (gView.apPeriConfig[nIndex].eDeviceType == (byte)NodeProperties.RALDAREN_A2B_PERI_DEVICE_TYPE.DAI2_USE)
                {

                    ExportNodeParam["AD242X_P" + nIndex + "_SATA_ECEDEVICETYPE"] = "STA_DEVICE_DAI2";
                }
                else if (gView.apPeriConfig[nIndex].eDeviceType == (byte)NodeProperties.RALDAREN_A2B_PERI_DEVICE_TYPE.PASS_THROUGH_USE)
                {

                    ExportNodeParam["AD242X_P" + nIndex + "_SATA_ECEDEVICETYPE"] = "STA_DEVICE_PASS_THROUGH";
                }
                else if (gView.apPeriConfig[nIndex].eDeviceType == (byte)NodeProperties.RALDAREN_A2B_PERI_DEVICE_TYPE.ET_DAI0_USE)
                {

                    ExportNodeParam["AD242X_P" + nIndex + "_SATA_ECEDEVICETYPE"] = "STA_DEVICE_ET_DAI0";
                }
                else if (gView.apPeriConfig[nIndex].eDeviceType == (byte)NodeProperties.RALDAREN_A2B_PERI_DEVICE_TYPE.ET_DAI1_USE)
                {

                    ExportNodeParam["AD242X_P" + nIndex + "_SATA_ECEDEVICETYPE"] = "STA_DEVICE_ET_DAI1";
                }
                else
                {
                    ExportNodeParam["AD242X_P" + nIndex + "_SATA_ECEDEVICETYPE"] = "STA_DEVICE_MAX";
                }
                gView.apPeriConfig[nIndex].nI2Caddr = (byte)nNode.nConnectedTo[nIndex].nI2CAddress;
                // The address is exported as unpadded hex. For example, 0x68 exports "0x68".
                ExportNodeParam["AD242X_P" + nIndex + "_SATA_I2CADDR"] = "0x" + string.Format("{0:X}", gView.apPeriConfig[nIndex].nI2Caddr);
                //if the first peripheral device share the i2c channel of another peripheral device
                gView.apPeriConfig[nIndex].bI2CInterfaceInUse = 
                    (nNode.nConnectedTo[nIndex].bI2CInterfaceInUse == 1 && 
                    nNode.nConnectedTo[nIndex].ePeriDevInterface == NodeProperties.RALDAREN_A2B_PERI_DEVICE_INTERFACE.I2C ? (byte)1 : (byte)0);
                // The shared-I2C flag is 1 only when bI2CInterfaceInUse is exactly 1 and the
                // interface is I2C. Any other combination stores 0 and exports FALSE.
                if (gView.apPeriConfig[nIndex].bI2CInterfaceInUse == 1)
                {
                    ExportNodeParam["AD242X_P" + nIndex + "_BSATAUSEI2C0"] = "TRUE";
                }
                else
                {
                    ExportNodeParam["AD242X_P" + nIndex + "_BSATAUSEI2C0"] = "FALSE";
                }
                // The SPI case uses the same in-use flag with the SPI interface. It only writes a
                // key, and no structure field records it.
                if (
                    (nNode.nConnectedTo[nIndex].bI2CInterfaceInUse == 1 && 
                    nNode.nConnectedTo[nIndex].ePeriDevInterface == NodeProperties.RALDAREN_A2B_PERI_DEVICE_INTERFACE.SPI)
                    )
                {
                    ExportNodeParam["AD242X_P" + nIndex + "_BSATAUSESPI0"] = "TRUE";
                }
                else
                {
                    ExportNodeParam["AD242X_P" + nIndex + "_BSATAUSESPI0"] = "FALSE";
                }
                // The ECE address key repeats the I2C address value.
                ExportNodeParam["AD242X_P" + nIndex + "_ECE_SATA_ADDR"] = "0x" + string.Format("{0:X}",
                       gView.apPeriConfig[nIndex].nI2Caddr);
                //local interface source count for Rx0 channal
                gView.apPeriConfig[nIndex].nChRx0 = (byte)nNode.nConnectedTo[nIndex].nNumLocalRx0Chnls;
                // Channel counts are narrowed to byte and exported as unpadded hex. For example, 8
                // Rx0 channels export "0x8". Rx1, Tx0 and Tx1 follow the same rule.
                ExportNodeParam["AD242X_P" + nIndex + "_SATA_NCHRX0"] = "0x" + string.Format("{0:X}", gView.apPeriConfig[nIndex].nChRx0);
                //local interface source count for Rx1 channal
                gView.apPeriConfig[nIndex].nChRx1 = (byte)nNode.nConnectedTo[nIndex].nNumLocalRx1Chnls;
                ExportNodeParam["AD242X_P" + nIndex + "_SATA_NCHRX1"] = "0x" + string.Format("{0:X}", gView.apPeriConfig[nIndex].nChRx1);
                //local interface source count for Tx0 channal
                gView.apPeriConfig[nIndex].nChTx0 = (byte)nNode.nConnectedTo[nIndex].nNumLocalTx0Chnls;
                ExportNodeParam["AD242X_P" + nIndex + "_SATA_NCHTX0"] = "0x" + string.Format("{0:X}", gView.apPeriConfig[nIndex].nChTx0);
                //local interface source count for Tx1 channal
                gView.apPeriConfig[nIndex].nChTx1 = (byte)nNode.nConnectedTo[nIndex].nNumLocalTx1Chnls;
                ExportNodeParam["AD242X_P" + nIndex + "_SATA_NCHTX1"] = "0x" + string.Format("{0:X}", gView.apPeriConfig[nIndex].nChTx1);
                //indicates if the rx0 is in use
                gView.apPeriConfig[nIndex].bUseRx0 = nNode.nConnectedTo[nIndex].bRx0PinInUse;
                // Each pin-use key is TRUE only for the exact value 1. Any other value exports
                // FALSE.
                if (gView.apPeriConfig[nIndex].bUseRx0 == 1)
                {
                    ExportNodeParam["AD242X_P" + nIndex + "_BSATAUSERX0"] = "TRUE";
                }
                else
                {
                    ExportNodeParam["AD242X_P" + nIndex + "_BSATAUSERX0"] = "FALSE";
                }

                //indicates if the rx1 is in use
                gView.apPeriConfig[nIndex].bUseRx1 = nNode.nConnectedTo[nIndex].bRx1PinInUse;
                // The pin-in-use values are copied without normalising, so the structure keeps the
                // raw value even when the key reads FALSE.
                if (gView.apPeriConfig[nIndex].bUseRx1 == 1)
                {
                    ExportNodeParam["AD242X_P" + nIndex + "_BSATAUSERX1"] = "TRUE";
                }
                else
                {
                    ExportNodeParam["AD242X_P" + nIndex + "_BSATAUSERX1"] = "FALSE";
                }
                // indicates if the tx0 is in use
                gView.apPeriConfig[nIndex].bUseTx0 = nNode.nConnectedTo[nIndex].bTx0PinInUse;
                if (gView.apPeriConfig[nIndex].bUseTx0 == 1)
                {
                    ExportNodeParam["AD242X_P" + nIndex + "_BSATAUSETX0"] = "TRUE";
                }
                else
                {
                    ExportNodeParam["AD242X_P" + nIndex + "_BSATAUSETX0"] = "FALSE";
                }
                //indicates if the tx1 is in use
                gView.apPeriConfig[nIndex].bUseTx1 = nNode.nConnectedTo[nIndex].bTx1PinInUse;
                if (gView.apPeriConfig[nIndex].bUseTx1 == 1)
                {
                    ExportNodeParam["AD242X_P" + nIndex + "_BSATAUSETX1"] = "TRUE";
                }
                else
                {
                    ExportNodeParam["AD242X_P" + nIndex + "_BSATAUSETX1"] = "FALSE";
                }
            }

            // SPI settings are populated for every part except AD2431 and AD2432. For those two
            // parts the SPI keys and oSpiSettings are left untouched.
            if (nNode.ePartNum != NodeProperties.RALDAREN_A2B_PART_NUM_TYPE.RALDAREN_A2B_AD2431 &&
                nNode.ePartNum != NodeProperties.RALDAREN_A2B_PART_NUM_TYPE.RALDAREN_A2B_AD2432)
            {
                // The structure field and the dictionary are passed by ref, so the helper writes
                // into the same outputs this method fills.
                NodeProperties.ExportImportUtility.PopulateSpiSettingsToNCD(nNode, ref gView.oSpiSettings, ref ExportNodeParam);   
            }

            // The crossbar, voltage-meter and PWM helpers run for every part number. Each receives
            // one gView field and the shared dictionary.
            NodeProperties.ExportImportUtility.PopulateTxXbarSettingsToNCD(nNode, ref gView.anTxXbarSettings, ref ExportNodeParam);

            NodeProperties.ExportImportUtility.PopulateRxXbarSettingsToNCD(nNode, ref gView.anRxXbarSettings, ref ExportNodeParam);

            NodeProperties.ExportImportUtility.PopulateVmtrSettingsToNCD(nNode, ref gView.oVmtrSettings, ref ExportNodeParam);
            
            NodeProperties.ExportImportUtility.PopulatePwmSettingsToNCD(nNode, ref gView.oPwmSettings, ref ExportNodeParam);

            // This fills gView.oPinAssignSettings. It must run before the GetPinFunc calls below,
            // because they read the pin functions from that structure.
            NodeProperties.ExportImportUtility.PopulateFuncAssignToNCD(nNode, ref gView.oPinAssignSettings, ref ExportNodeParam, "AD242X_A2B_PINFUNC");

            // GetRegfield is given mask 0xC0 and shift 6, so registerValue is PINCFG bits 7:6, in
            // the range 0 to 3.
            int registerValue = NodeProperties.ADI_A2B_REG_UTILITY.GetRegfield(nNode.oProperties.nPINIORegister.nREG_A2B_PINCFG,
                                                                            0xC0, 6);
            // PINCFG bits 7:6 give a value from 0 to 3. It is turned into a zero-based index with
            // 0 and 1 sharing index 0: register 0 gives 0, 1 gives 0, 2 gives 1 and 3 gives 2. The
            // same index is used for all eight GetPinFunc lookups below, so every GPIO pin's
            // function is resolved against one PINCFG setting.
            int pinFuncIndex = (registerValue >= 1) ? (registerValue - 1) : registerValue;
            // The GPIO0 function is looked up by pin and by pinFuncIndex in the pin assignment
            // that PopulateFuncAssignToNCD just filled.
            string sPinFunc = NodeProperties.ExportImportUtility.GetPinFunc(gView.oPinAssignSettings, pinFuncIndex,
                                               NodeProperties.A2B_PIN_IO_MAPPING.GPIO0);
            // The register decode below applies only when the pin is assigned the plain GPIO
            // function. An output-enable bit in GPIOOEN takes precedence over GPIOIEN. Only a pin
            // with neither bit set is reported as unused. Usage codes are 0 for input, 1 for
            // output and 2 for unused or another function. For GPIO0 the keys have no pin digit
            // (AD242X_A2B_GPIOFUNC), while pins 1 to 7 include it.
            if (sPinFunc == "A2B_FUNC_GPIO")
            {
                //set or unset the bit0 of the gpoen, gpien, 
                if ((nNode.oProperties.nPINIORegister.nREG_A2B_GPIOOEN & 0x01) == 0x00)
                {
                    // Only with the output enable clear is the input enable consulted, so a pin
                    // with both bits set is treated as an output.
                    if ((nNode.oProperties.nPINIORegister.nREG_A2B_GPIOIEN & 0x01) == 0x00)
                    {
                        // byte.Parse of the number's own string gives back the same value, so this
                        // stores 2.
                        gView.sGPIOSettings.sPinMuxSettings.bGPIO0PinUsage = byte.Parse((0x02).ToString());
                        // Both enable bits are clear here, so the pin is marked unused. Its
                        // interrupt and output keys are not written.
                        ExportNodeParam["AD242X_A2B_GPIOFUNC"] = "A2B_GPIO_UNUSED";
                    }
                    else
                    {
                        // An input pin gets usage 0. Its interrupt enable and polarity come from
                        // bit 0 of PINTEN and PINTINV.
                        gView.sGPIOSettings.sPinMuxSettings.bGPIO0PinUsage = byte.Parse((0x00).ToString());
                        ExportNodeParam["AD242X_A2B_GPIOFUNC"] = "A2B_GPIO_INPUT";
                        // The interrupt enable and polarity are exported only for an input pin.
                        // For an output or unused pin these keys are not written at all.
                        if ((nNode.oProperties.nPINIORegister.nREG_A2B_PINTEN & 0x01) == 0x00)
                        {
                            gView.sGPIOSettings.sPinIntConfig.bGPIO0Interrupt = 0x00;
                            ExportNodeParam["AD242X_A2B_GPIOINTEN"] = "A2B_GPIO_INT_DISABLE";
                        }
                        else
                        {
                            gView.sGPIOSettings.sPinIntConfig.bGPIO0Interrupt = 0x01;
                            ExportNodeParam["AD242X_A2B_GPIOINTEN"] = "A2B_GPIO_INT_ENABLE";
                        }
                        // Polarity is PINTINV bit 0, stored as 0 or 1, with FALSE or TRUE in the
                        // key.
                        if ((nNode.oProperties.nPINIORegister.nREG_A2B_PINTINV & 0x01) == 0x00)
                        {
                            gView.sGPIOSettings.sPinIntConfig.bGPIO0IntPolarity = 0x00;
                            ExportNodeParam["AD242X_A2B_GPIO_INTPOL"] = "FALSE";
                        }
                        else
                        {
                            gView.sGPIOSettings.sPinIntConfig.bGPIO0IntPolarity = 0x01;
                            ExportNodeParam["AD242X_A2B_GPIO_INTPOL"] = "TRUE";
                        }
                    }
                }
                else
                {
                    // An output pin gets usage 1. Its interrupt and polarity keys are not written,
                    // so any already in the dictionary stay as they were.
                    gView.sGPIOSettings.sPinMuxSettings.bGPIO0PinUsage = byte.Parse((0x01).ToString());
                    ExportNodeParam["AD242X_A2B_GPIOFUNC"] = "A2B_GPIO_OUTPUT";
                    // The initial output level comes from GPIODAT and is exported only when the
                    // pin is an output.
                    if ((nNode.oProperties.nPINIORegister.nREG_A2B_GPIODAT & 0x01) == 0x00)
                    {
                        gView.sGPIOSettings.sOutPinVal.bGPIO0Val = 0x00;
                        ExportNodeParam["AD242X_A2B_GPIO_OUTNIT"] = "FALSE";
                    }
                    else
                    {
                        gView.sGPIOSettings.sOutPinVal.bGPIO0Val = 0x01;
                        ExportNodeParam["AD242X_A2B_GPIO_OUTNIT"] = "TRUE";
                    }
                }
            }
            else
            {
                // When another function owns the pin, usage is set to 2 and the function name from
                // GetPinFunc is exported as is, instead of a GPIO direction.
                gView.sGPIOSettings.sPinMuxSettings.bGPIO0PinUsage = byte.Parse((0x02).ToString());
                // Usage 2 is shared with the unused case, so the structure alone cannot tell an
                // unused pin from one owned by another function. Only the exported string differs.
                ExportNodeParam["AD242X_A2B_GPIOFUNC"] = sPinFunc;
            }

            sPinFunc = NodeProperties.ExportImportUtility.GetPinFunc(gView.oPinAssignSettings, pinFuncIndex,
                                               NodeProperties.A2B_PIN_IO_MAPPING.GPIO1);
            // GPIO1 follows the GPIO0 rules, using bit 0x02 of GPIOOEN, GPIOIEN, PINTEN, PINTINV
            // and GPIODAT.
            if (sPinFunc == "A2B_FUNC_GPIO")
            {
                if ((nNode.oProperties.nPINIORegister.nREG_A2B_GPIOOEN & 0x02) == 0x00)
                {
                    if ((nNode.oProperties.nPINIORegister.nREG_A2B_GPIOIEN & 0x02) == 0x00)
                    {
                        gView.sGPIOSettings.sPinMuxSettings.bGPIO1PinUsage = byte.Parse((0x02).ToString());
                        // For an unused pin only the function key is written. Any interrupt,
                        // polarity or output key for this pin already in the dictionary stays
                        // unchanged.
                        ExportNodeParam["AD242X_A2B_GPIO1FUNC"] = "A2B_GPIO_UNUSED";
                    }
                    else
                    {
                        gView.sGPIOSettings.sPinMuxSettings.bGPIO1PinUsage = byte.Parse((0x00).ToString());
                        ExportNodeParam["AD242X_A2B_GPIO1FUNC"] = "A2B_GPIO_INPUT";
                        // GPIO1's interrupt keys carry the pin digit (AD242X_A2B_GPIO1INTEN and
                        // AD242X_A2B_GPIO1_INTPOL), while GPIO0's keys have none.
                        if ((nNode.oProperties.nPINIORegister.nREG_A2B_PINTEN & 0x02) == 0x00)
                        {
                            gView.sGPIOSettings.sPinIntConfig.bGPIO1Interrupt = 0x00;
                            ExportNodeParam["AD242X_A2B_GPIO1INTEN"] = "A2B_GPIO_INT_DISABLE";
                        }
                        else
                        {
                            gView.sGPIOSettings.sPinIntConfig.bGPIO1Interrupt = 0x01;
                            ExportNodeParam["AD242X_A2B_GPIO1INTEN"] = "A2B_GPIO_INT_ENABLE";
                        }
                        if ((nNode.oProperties.nPINIORegister.nREG_A2B_PINTINV & 0x02) == 0x00)
                        {
                            gView.sGPIOSettings.sPinIntConfig.bGPIO1IntPolarity = 0x00;
                            ExportNodeParam["AD242X_A2B_GPIO1_INTPOL"] = "FALSE";
                        }
                        else
                        {
                            gView.sGPIOSettings.sPinIntConfig.bGPIO1IntPolarity = 0x01;
                            ExportNodeParam["AD242X_A2B_GPIO1_INTPOL"] = "TRUE";
                        }
                    }
                }
                else
                {
                    gView.sGPIOSettings.sPinMuxSettings.bGPIO1PinUsage = byte.Parse((0x01).ToString());
                    ExportNodeParam["AD242X_A2B_GPIO1FUNC"] = "A2B_GPIO_OUTPUT";
                    // GPIO1's initial output key is AD242X_A2B_GPIO1_OUTNIT, whereas GPIO0's is
                    // AD242X_A2B_GPIO_OUTNIT.
                    if ((nNode.oProperties.nPINIORegister.nREG_A2B_GPIODAT & 0x02) == 0x00)
                    {
                        gView.sGPIOSettings.sOutPinVal.bGPIO1Val = 0x00;
                        ExportNodeParam["AD242X_A2B_GPIO1_OUTNIT"] = "FALSE";
                    }
                    else
                    {
                        gView.sGPIOSettings.sOutPinVal.bGPIO1Val = 0x01;
                        ExportNodeParam["AD242X_A2B_GPIO1_OUTNIT"] = "TRUE";
                    }
                }
            }
            else
            {
                gView.sGPIOSettings.sPinMuxSettings.bGPIO1PinUsage = byte.Parse((0x02).ToString());
                ExportNodeParam["AD242X_A2B_GPIO1FUNC"] = sPinFunc;
            }

            sPinFunc = NodeProperties.ExportImportUtility.GetPinFunc(gView.oPinAssignSettings, pinFuncIndex,
                                               NodeProperties.A2B_PIN_IO_MAPPING.GPIO2);
            // GPIO2 uses bit 0x04 of each pin register.
            if (sPinFunc == "A2B_FUNC_GPIO")
            {
                // For example, GPIOOEN 0x04 makes GPIO2 an output even if GPIOIEN also has 0x04
                // set, because the output test comes first.
                if ((nNode.oProperties.nPINIORegister.nREG_A2B_GPIOOEN & 0x04) == 0x00)
                {
                    if ((nNode.oProperties.nPINIORegister.nREG_A2B_GPIOIEN & 0x04) == 0x00)
                    {
                        gView.sGPIOSettings.sPinMuxSettings.bGPIO2PinUsage = byte.Parse((0x02).ToString());
                        ExportNodeParam["AD242X_A2B_GPIO2FUNC"] = "A2B_GPIO_UNUSED";
                    }
                    else
                    {
                        gView.sGPIOSettings.sPinMuxSettings.bGPIO2PinUsage = byte.Parse((0x00).ToString());
                        ExportNodeParam["AD242X_A2B_GPIO2FUNC"] = "A2B_GPIO_INPUT";
                        if ((nNode.oProperties.nPINIORegister.nREG_A2B_PINTEN & 0x04) == 0x00)
                        {
                            gView.sGPIOSettings.sPinIntConfig.bGPIO2Interrupt = 0x00;
                            ExportNodeParam["AD242X_A2B_GPIO2INTEN"] = "A2B_GPIO_INT_DISABLE";
                        }
                        else
                        {
                            gView.sGPIOSettings.sPinIntConfig.bGPIO2Interrupt = 0x01;
                            ExportNodeParam["AD242X_A2B_GPIO2INTEN"] = "A2B_GPIO_INT_ENABLE";
                        }
                        if ((nNode.oProperties.nPINIORegister.nREG_A2B_PINTINV & 0x04) == 0x00)
                        {
                            gView.sGPIOSettings.sPinIntConfig.bGPIO2IntPolarity = 0x00;
                            ExportNodeParam["AD242X_A2B_GPIO2_INTPOL"] = "FALSE";
                        }
                        else
                        {
                            gView.sGPIOSettings.sPinIntConfig.bGPIO2IntPolarity = 0x01;
                            ExportNodeParam["AD242X_A2B_GPIO2_INTPOL"] = "TRUE";
                        }
                    }
                }
                else
                {
                    gView.sGPIOSettings.sPinMuxSettings.bGPIO2PinUsage = byte.Parse((0x01).ToString());
                    ExportNodeParam["AD242X_A2B_GPIO2FUNC"] = "A2B_GPIO_OUTPUT";
                    if ((nNode.oProperties.nPINIORegister.nREG_A2B_GPIODAT & 0x04) == 0x00)
                    {
                        gView.sGPIOSettings.sOutPinVal.bGPIO2Val = 0x00;
                        ExportNodeParam["AD242X_A2B_GPIO2_OUTNIT"] = "FALSE";
                    }
                    else
                    {
                        gView.sGPIOSettings.sOutPinVal.bGPIO2Val = 0x01;
                        ExportNodeParam["AD242X_A2B_GPIO2_OUTNIT"] = "TRUE";
                    }
                }
            }
            else
            {
                gView.sGPIOSettings.sPinMuxSettings.bGPIO2PinUsage = byte.Parse((0x02).ToString());
                ExportNodeParam["AD242X_A2B_GPIO2FUNC"] = sPinFunc;
            }

            sPinFunc = NodeProperties.ExportImportUtility.GetPinFunc(gView.oPinAssignSettings, pinFuncIndex,
                                               NodeProperties.A2B_PIN_IO_MAPPING.GPIO3);
            // GPIO3 uses bit 0x08 of each pin register.
            if (sPinFunc == "A2B_FUNC_GPIO")
            {
                if ((nNode.oProperties.nPINIORegister.nREG_A2B_GPIOOEN & 0x08) == 0x00)
                {
                    if ((nNode.oProperties.nPINIORegister.nREG_A2B_GPIOIEN & 0x08) == 0x00)
                    {
                        gView.sGPIOSettings.sPinMuxSettings.bGPIO3PinUsage = byte.Parse((0x02).ToString());
                        ExportNodeParam["AD242X_A2B_GPIO3FUNC"] = "A2B_GPIO_UNUSED";
                    }
                    else
                    {
                        gView.sGPIOSettings.sPinMuxSettings.bGPIO3PinUsage = byte.Parse((0x00).ToString());
                        // For example, GPIOOEN 0x00, GPIOIEN 0x08 and PINTEN 0x08 make GPIO3 an
                        // input with A2B_GPIO_INT_ENABLE.
                        ExportNodeParam["AD242X_A2B_GPIO3FUNC"] = "A2B_GPIO_INPUT";
                        if ((nNode.oProperties.nPINIORegister.nREG_A2B_PINTEN & 0x08) == 0x00)
                        {
                            gView.sGPIOSettings.sPinIntConfig.bGPIO3Interrupt = 0x00;
                            ExportNodeParam["AD242X_A2B_GPIO3INTEN"] = "A2B_GPIO_INT_DISABLE";
                        }
                        else
                        {
                            gView.sGPIOSettings.sPinIntConfig.bGPIO3Interrupt = 0x01;
                            ExportNodeParam["AD242X_A2B_GPIO3INTEN"] = "A2B_GPIO_INT_ENABLE";
                        }
                        if ((nNode.oProperties.nPINIORegister.nREG_A2B_PINTINV & 0x08) == 0x00)
                        {
                            gView.sGPIOSettings.sPinIntConfig.bGPIO3IntPolarity = 0x00;
                            ExportNodeParam["AD242X_A2B_GPIO3_INTPOL"] = "FALSE";
                        }
                        else
                        {
                            gView.sGPIOSettings.sPinIntConfig.bGPIO3IntPolarity = 0x01;
                            ExportNodeParam["AD242X_A2B_GPIO3_INTPOL"] = "TRUE";
                        }
                    }
                }
                else
                {
                    gView.sGPIOSettings.sPinMuxSettings.bGPIO3PinUsage = byte.Parse((0x01).ToString());
                    ExportNodeParam["AD242X_A2B_GPIO3FUNC"] = "A2B_GPIO_OUTPUT";
                    if ((nNode.oProperties.nPINIORegister.nREG_A2B_GPIODAT & 0x08) == 0x00)
                    {
                        gView.sGPIOSettings.sOutPinVal.bGPIO3Val = 0x00;
                        ExportNodeParam["AD242X_A2B_GPIO3_OUTNIT"] = "FALSE";
                    }
                    else
                    {
                        gView.sGPIOSettings.sOutPinVal.bGPIO3Val = 0x01;
                        ExportNodeParam["AD242X_A2B_GPIO3_OUTNIT"] = "TRUE";
                    }
                }
            }
            else
            {
                gView.sGPIOSettings.sPinMuxSettings.bGPIO3PinUsage = byte.Parse((0x02).ToString());
                ExportNodeParam["AD242X_A2B_GPIO3FUNC"] = sPinFunc;
            }

            sPinFunc = NodeProperties.ExportImportUtility.GetPinFunc(gView.oPinAssignSettings, pinFuncIndex,
                                               NodeProperties.A2B_PIN_IO_MAPPING.GPIO4);
            // GPIO4 uses bit 0x10 of each pin register.
            if (sPinFunc == "A2B_FUNC_GPIO")
            {
                // GPIO4 applies the same precedence: output enable, then input enable, then
                // unused.
                if ((nNode.oProperties.nPINIORegister.nREG_A2B_GPIOOEN & 0x10) == 0x00)
                {
                    if ((nNode.oProperties.nPINIORegister.nREG_A2B_GPIOIEN & 0x10) == 0x00)
                    {
                        gView.sGPIOSettings.sPinMuxSettings.bGPIO4PinUsage = byte.Parse((0x02).ToString());
                        ExportNodeParam["AD242X_A2B_GPIO4FUNC"] = "A2B_GPIO_UNUSED";
                    }
                    else
                    {
                        gView.sGPIOSettings.sPinMuxSettings.bGPIO4PinUsage = byte.Parse((0x00).ToString());
                        ExportNodeParam["AD242X_A2B_GPIO4FUNC"] = "A2B_GPIO_INPUT";
                        if ((nNode.oProperties.nPINIORegister.nREG_A2B_PINTEN & 0x10) == 0x00)
                        {
                            gView.sGPIOSettings.sPinIntConfig.bGPIO4Interrupt = 0x00;
                            ExportNodeParam["AD242X_A2B_GPIO4INTEN"] = "A2B_GPIO_INT_DISABLE";
                        }
                        else
                        {
                            gView.sGPIOSettings.sPinIntConfig.bGPIO4Interrupt = 0x01;
                            ExportNodeParam["AD242X_A2B_GPIO4INTEN"] = "A2B_GPIO_INT_ENABLE";
                        }
                        if ((nNode.oProperties.nPINIORegister.nREG_A2B_PINTINV & 0x10) == 0x00)
                        {
                            gView.sGPIOSettings.sPinIntConfig.bGPIO4IntPolarity = 0x00;
                            ExportNodeParam["AD242X_A2B_GPIO4_INTPOL"] = "FALSE";
                        }
                        else
                        {
                            gView.sGPIOSettings.sPinIntConfig.bGPIO4IntPolarity = 0x01;
                            ExportNodeParam["AD242X_A2B_GPIO4_INTPOL"] = "TRUE";
                        }
                    }
                }
                else
                {
                    gView.sGPIOSettings.sPinMuxSettings.bGPIO4PinUsage = byte.Parse((0x01).ToString());
                    ExportNodeParam["AD242X_A2B_GPIO4FUNC"] = "A2B_GPIO_OUTPUT";
                    if ((nNode.oProperties.nPINIORegister.nREG_A2B_GPIODAT & 0x10) == 0x00)
                    {
                        gView.sGPIOSettings.sOutPinVal.bGPIO4Val = 0x00;
                        ExportNodeParam["AD242X_A2B_GPIO4_OUTNIT"] = "FALSE";
                    }
                    else
                    {
                        gView.sGPIOSettings.sOutPinVal.bGPIO4Val = 0x01;
                        ExportNodeParam["AD242X_A2B_GPIO4_OUTNIT"] = "TRUE";
                    }
                }
            }
            else
            {
                gView.sGPIOSettings.sPinMuxSettings.bGPIO4PinUsage = byte.Parse((0x02).ToString());
                ExportNodeParam["AD242X_A2B_GPIO4FUNC"] = sPinFunc;
            }

            sPinFunc = NodeProperties.ExportImportUtility.GetPinFunc(gView.oPinAssignSettings, pinFuncIndex,
                                               NodeProperties.A2B_PIN_IO_MAPPING.GPIO5);
            // GPIO5 uses bit 0x20 of each pin register.
            if (sPinFunc == "A2B_FUNC_GPIO")
            {
                // GPIO5's keys follow the GPIO1 naming pattern with the digit 5.
                if ((nNode.oProperties.nPINIORegister.nREG_A2B_GPIOOEN & 0x20) == 0x00)
                {
                    if ((nNode.oProperties.nPINIORegister.nREG_A2B_GPIOIEN & 0x20) == 0x00)
                    {
                        gView.sGPIOSettings.sPinMuxSettings.bGPIO5PinUsage = byte.Parse((0x02).ToString());
                        ExportNodeParam["AD242X_A2B_GPIO5FUNC"] = "A2B_GPIO_UNUSED";
                    }
                    else
                    {
                        gView.sGPIOSettings.sPinMuxSettings.bGPIO5PinUsage = byte.Parse((0x00).ToString());
                        ExportNodeParam["AD242X_A2B_GPIO5FUNC"] = "A2B_GPIO_INPUT";
                        if ((nNode.oProperties.nPINIORegister.nREG_A2B_PINTEN & 0x20) == 0x00)
                        {
                            gView.sGPIOSettings.sPinIntConfig.bGPIO5Interrupt = 0x00;
                            ExportNodeParam["AD242X_A2B_GPIO5INTEN"] = "A2B_GPIO_INT_DISABLE";
                        }
                        else
                        {
                            gView.sGPIOSettings.sPinIntConfig.bGPIO5Interrupt = 0x01;
                            ExportNodeParam["AD242X_A2B_GPIO5INTEN"] = "A2B_GPIO_INT_ENABLE";
                        }
                        if ((nNode.oProperties.nPINIORegister.nREG_A2B_PINTINV & 0x20) == 0x00)
                        {
                            gView.sGPIOSettings.sPinIntConfig.bGPIO5IntPolarity = 0x00;
                            ExportNodeParam["AD242X_A2B_GPIO5_INTPOL"] = "FALSE";
                        }
                        else
                        {
                            gView.sGPIOSettings.sPinIntConfig.bGPIO5IntPolarity = 0x01;
                            ExportNodeParam["AD242X_A2B_GPIO5_INTPOL"] = "TRUE";
                        }
                    }
                }
                else
                {
                    gView.sGPIOSettings.sPinMuxSettings.bGPIO5PinUsage = byte.Parse((0x01).ToString());
                    ExportNodeParam["AD242X_A2B_GPIO5FUNC"] = "A2B_GPIO_OUTPUT";
                    if ((nNode.oProperties.nPINIORegister.nREG_A2B_GPIODAT & 0x20) == 0x00)
                    {
                        gView.sGPIOSettings.sOutPinVal.bGPIO5Val = 0x00;
                        ExportNodeParam["AD242X_A2B_GPIO5_OUTNIT"] = "FALSE";
                    }
                    else
                    {
                        gView.sGPIOSettings.sOutPinVal.bGPIO5Val = 0x01;
                        ExportNodeParam["AD242X_A2B_GPIO5_OUTNIT"] = "TRUE";
                    }
                }
            }
            else
            {
                gView.sGPIOSettings.sPinMuxSettings.bGPIO5PinUsage = byte.Parse((0x02).ToString());
                ExportNodeParam["AD242X_A2B_GPIO5FUNC"] = sPinFunc;
            }

            sPinFunc = NodeProperties.ExportImportUtility.GetPinFunc(gView.oPinAssignSettings, pinFuncIndex,
                                               NodeProperties.A2B_PIN_IO_MAPPING.GPIO6);
            // GPIO6 uses bit 0x40 of each pin register.
            if (sPinFunc == "A2B_FUNC_GPIO")
            {
                // GPIO6's keys follow the GPIO1 naming pattern with the digit 6.
                if ((nNode.oProperties.nPINIORegister.nREG_A2B_GPIOOEN & 0x40) == 0x00)
                {
                    if ((nNode.oProperties.nPINIORegister.nREG_A2B_GPIOIEN & 0x40) == 0x00)
                    {
                        gView.sGPIOSettings.sPinMuxSettings.bGPIO6PinUsage = byte.Parse((0x02).ToString());
                        ExportNodeParam["AD242X_A2B_GPIO6FUNC"] = "A2B_GPIO_UNUSED";
                    }
                    else
                    {
                        gView.sGPIOSettings.sPinMuxSettings.bGPIO6PinUsage = byte.Parse((0x00).ToString());
                        ExportNodeParam["AD242X_A2B_GPIO6FUNC"] = "A2B_GPIO_INPUT";
                        if ((nNode.oProperties.nPINIORegister.nREG_A2B_PINTEN & 0x40) == 0x00)
                        {
                            gView.sGPIOSettings.sPinIntConfig.bGPIO6Interrupt = 0x00;
                            ExportNodeParam["AD242X_A2B_GPIO6INTEN"] = "A2B_GPIO_INT_DISABLE";
                        }
                        else
                        {
                            gView.sGPIOSettings.sPinIntConfig.bGPIO6Interrupt = 0x01;
                            ExportNodeParam["AD242X_A2B_GPIO6INTEN"] = "A2B_GPIO_INT_ENABLE";
                        }
                        if ((nNode.oProperties.nPINIORegister.nREG_A2B_PINTINV & 0x40) == 0x00)
                        {
                            gView.sGPIOSettings.sPinIntConfig.bGPIO6IntPolarity = 0x00;
                            ExportNodeParam["AD242X_A2B_GPIO6_INTPOL"] = "FALSE";
                        }
                        else
                        {
                            gView.sGPIOSettings.sPinIntConfig.bGPIO6IntPolarity = 0x01;
                            ExportNodeParam["AD242X_A2B_GPIO6_INTPOL"] = "TRUE";
                        }
                    }
                }
                else
                {
                    gView.sGPIOSettings.sPinMuxSettings.bGPIO6PinUsage = byte.Parse((0x01).ToString());
                    ExportNodeParam["AD242X_A2B_GPIO6FUNC"] = "A2B_GPIO_OUTPUT";
                    if ((nNode.oProperties.nPINIORegister.nREG_A2B_GPIODAT & 0x40) == 0x00)
                    {
                        gView.sGPIOSettings.sOutPinVal.bGPIO6Val = 0x00;
                        ExportNodeParam["AD242X_A2B_GPIO6_OUTNIT"] = "FALSE";
                    }
                    else
                    {
                        gView.sGPIOSettings.sOutPinVal.bGPIO6Val = 0x01;
                        ExportNodeParam["AD242X_A2B_GPIO6_OUTNIT"] = "TRUE";
                    }
                }
            }
            else
            {
                gView.sGPIOSettings.sPinMuxSettings.bGPIO6PinUsage = byte.Parse((0x02).ToString());
                ExportNodeParam["AD242X_A2B_GPIO6FUNC"] = sPinFunc;
            }

            sPinFunc = NodeProperties.ExportImportUtility.GetPinFunc(gView.oPinAssignSettings, pinFuncIndex,
                                               NodeProperties.A2B_PIN_IO_MAPPING.GPIO7);
            // GPIO7 uses bit 0x80 of each pin register.
            if (sPinFunc == "A2B_FUNC_GPIO")
            {
                // GPIO7 is the last pin and uses the top bit, 0x80, of each pin register.
                if ((nNode.oProperties.nPINIORegister.nREG_A2B_GPIOOEN & 0x80) == 0x00)
                {
                    if ((nNode.oProperties.nPINIORegister.nREG_A2B_GPIOIEN & 0x80) == 0x00)
                    {
                        gView.sGPIOSettings.sPinMuxSettings.bGPIO7PinUsage = byte.Parse((0x02).ToString());
                        ExportNodeParam["AD242X_A2B_GPIO7FUNC"] = "A2B_GPIO_UNUSED";
                    }
                    else
                    {
                        gView.sGPIOSettings.sPinMuxSettings.bGPIO7PinUsage = byte.Parse((0x00).ToString());
                        ExportNodeParam["AD242X_A2B_GPIO7FUNC"] = "A2B_GPIO_INPUT";
                        if ((nNode.oProperties.nPINIORegister.nREG_A2B_PINTEN & 0x80) == 0x00)
                        {
                            gView.sGPIOSettings.sPinIntConfig.bGPIO7Interrupt = 0x00;
                            ExportNodeParam["AD242X_A2B_GPIO7INTEN"] = "A2B_GPIO_INT_DISABLE";
                        }
                        else
                        {
                            gView.sGPIOSettings.sPinIntConfig.bGPIO7Interrupt = 0x01;
                            ExportNodeParam["AD242X_A2B_GPIO7INTEN"] = "A2B_GPIO_INT_ENABLE";
                        }
                        if ((nNode.oProperties.nPINIORegister.nREG_A2B_PINTINV & 0x80) == 0x00)
                        {
                            gView.sGPIOSettings.sPinIntConfig.bGPIO7IntPolarity = 0x00;
                            ExportNodeParam["AD242X_A2B_GPIO7_INTPOL"] = "FALSE";
                        }
                        else
                        {
                            gView.sGPIOSettings.sPinIntConfig.bGPIO7IntPolarity = 0x01;
                            ExportNodeParam["AD242X_A2B_GPIO7_INTPOL"] = "TRUE";
                        }
                    }
                }
                else
                {
                    gView.sGPIOSettings.sPinMuxSettings.bGPIO7PinUsage = byte.Parse((0x01).ToString());
                    ExportNodeParam["AD242X_A2B_GPIO7FUNC"] = "A2B_GPIO_OUTPUT";
                    if ((nNode.oProperties.nPINIORegister.nREG_A2B_GPIODAT & 0x80) == 0x00)
                    {
                        gView.sGPIOSettings.sOutPinVal.bGPIO7Val = 0x00;
                        ExportNodeParam["AD242X_A2B_GPIO7_OUTNIT"] = "FALSE";
                    }
                    else
                    {
                        gView.sGPIOSettings.sOutPinVal.bGPIO7Val = 0x01;
                        ExportNodeParam["AD242X_A2B_GPIO7_OUTNIT"] = "TRUE";
                    }
                }
            }
            else
            {
                gView.sGPIOSettings.sPinMuxSettings.bGPIO7PinUsage = byte.Parse((0x02).ToString());
                ExportNodeParam["AD242X_A2B_GPIO7FUNC"] = sPinFunc;
            }

            // These PINCFG bits (0x01, 0x10 and 0x20) are decoded for every pin function. They are
            // separate from bits 7:6 used for the pin function index above.
            if ((nNode.oProperties.nPINIORegister.nREG_A2B_PINCFG & 0x01) == 0x00)
            {
                // High drive strength is PINCFG bit 0, stored as 0 or 1, with the key following
                // the stored value.
                gView.sGPIOSettings.bHighDriveStrength = 0x00;
                ExportNodeParam["AD242X_A2B_HIGHDRIVESTR"] = "FALSE";
            }
            else
            {
                gView.sGPIOSettings.bHighDriveStrength = 0x01;
                ExportNodeParam["AD242X_A2B_HIGHDRIVESTR"] = "TRUE";

            }
            // IRQ inversion is PINCFG bit 4. For example, PINCFG 0x31 sets high drive, IRQ
            // inversion and tri-state, and gives pin function index 0.
            if ((nNode.oProperties.nPINIORegister.nREG_A2B_PINCFG & 0x10) == 0x00)
            {
                gView.sGPIOSettings.bIRQInv = 0x00;
                ExportNodeParam["AD242X_A2B_IRQINV"] = "FALSE";
            }
            else
            {
                gView.sGPIOSettings.bIRQInv = 0x01;
                ExportNodeParam["AD242X_A2B_IRQINV"] = "TRUE";
            }
            // IRQ tri-state is PINCFG bit 5. It is the last field written, so the method ends
            // after the GPIO settings.
            if ((nNode.oProperties.nPINIORegister.nREG_A2B_PINCFG & 0x20) == 0x00)
            {
                gView.sGPIOSettings.bIRQTriState = 0x00;
                ExportNodeParam["AD242X_A2B_IRQTRISTATE"] = "FALSE";
            }
            else
            {
                gView.sGPIOSettings.bIRQTriState = 0x01;
                ExportNodeParam["AD242X_A2B_IRQTRISTATE"] = "TRUE";
            }
        }
    }
    #endregion
}
