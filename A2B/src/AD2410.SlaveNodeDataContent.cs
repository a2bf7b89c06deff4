/*
 * Builds the C source text that fills one slave node's configuration struct and appends it to
 * datContent, reading the node graph object pSlaveNode and its configuration data pslvNCD. It also
 * appends a matching extern declaration to ExternDec. The emitted text runs in a fixed order:
 * extern declaration, identity and authentication fields, custom node ID, I2S, PDM, I2C and slot
 * settings, pin usage, GPIO interrupts and outputs, GPIO over distance, clock outputs, raw
 * register values, Demeter-only peripheral blocks, and finally the peripheral count, the peri
 * config array, stream settings and a setup macro. Part-number, generation, IsDemeter and IsChiron
 * checks decide which sections appear. Small helpers such as function_EnableDisable,
 * function_HighLow and function_RisisngFallingEdge turn field values into C text, and
 * ExportImportUtility writers append whole sections through ref.
 */
using Analog.BaseLib.Channel;
using Analog.BaseLib.IC;
using Analog.SStudioScripting;
using ADICtrls;
using System;

namespace A2B
{
    public partial class AD2410 : BaseIC, IProgramableIC, IA2BScripted
    {
        /// <summary>
        /// Appends one slave's C initialization text to datContent and one extern line to
        /// ExternDec; both strings are taken by ref and only ever grow, so a caller can run this
        /// once per slave against the same two buffers. isBcfFlg and isSuperBCF pick the struct
        /// type of the extern symbol, while isSuperBCF alone also picks the peri config array
        /// overload and is passed on to AddNodeStreamSetting. nChainIndex appears in the generated
        /// names as the Segment number, and nBCFIndex is used only on the super BCF paths and in
        /// the stream setting call.
        /// </summary>
        public static void GetSlaveNodeDataContent(NodeProperties.ADI_A2B_NODE pSlaveNode, NodeProperties.ADI_A2B_SLAVE_NCD pslvNCD, ref string datContent, ref string ExternDec, int nChainIndex, int nSlaveIndex, bool isBcfFlg, bool isSuperBCF, int nBCFIndex)
        {
            // nSlaveIndex is written in decimal here and reused in the extern name, the peri
            // config array call and the closing setup macro, so every piece of one slave's output
            // carries the same index.
            datContent += "\r\n\t// Slave#" + nSlaveIndex.ToString() + "\r\n";
            datContent += "\r\n\t// Transceiver Control Register\r\n";

            // Exactly one of three extern declarations is produced: a super BCF node config, a
            // plain BCF node config, or a slave node config. Each one is written twice, to
            // datContent followed by a blank line and to ExternDec followed by a single line
            // break, so the two strings always declare the same symbol.
            if (isBcfFlg)
            {
                datContent += "\r\n\t//Assigning the values used by BCF Node to the struct for copying to the device\r\n";
                if (isSuperBCF)
                {
                    // With nBCFIndex 1, nChainIndex 0 and nSlaveIndex 2 this gives the symbol
                    // sA2B_CfgSuperBCFNode1_Segment0_Node2, with the BCF index placed directly
                    // after the word Node.
                    datContent += "extern ADI_A2B_SUPERFRAMEBCF_NODE_CONFIG sA2B_CfgSuperBCFNode" + nBCFIndex + "_Segment"
                        + nChainIndex + "_Node" + nSlaveIndex + ";\r\n\r\n";
                    ExternDec += "extern ADI_A2B_SUPERFRAMEBCF_NODE_CONFIG sA2B_CfgSuperBCFNode" + nBCFIndex + "_Segment"
                        + nChainIndex + "_Node" + nSlaveIndex + ";\r\n";
                }
                else
                {
                    // The plain BCF symbol is built from nChainIndex and nSlaveIndex only;
                    // nBCFIndex does not take part in it.
                    datContent += "extern ADI_A2B_BCFNODE_CONFIG sA2B_CfgBCFNode_Segment"
                        + nChainIndex + "_Node" + nSlaveIndex + ";\r\n\r\n";
                    ExternDec += "extern ADI_A2B_BCFNODE_CONFIG sA2B_CfgBCFNode_Segment"
                        + nChainIndex + "_Node" + nSlaveIndex + ";\r\n";
                }
            }
            else
            {
                datContent += "\r\n\t//Assigning the values used by SLAVE Node to the struct for copying to the device\r\n";
                // With nChainIndex 1 and nSlaveIndex 0 this gives
                // sA2B_CfgSlaveNode_Segment1_Node0.
                datContent += "extern ADI_A2B_SLAVENODE_CONFIG sA2B_CfgSlaveNode_Segment"
                        + nChainIndex + "_Node" + nSlaveIndex + ";\r\n\r\n";
                ExternDec += "extern ADI_A2B_SLAVENODE_CONFIG sA2B_CfgSlaveNode_Segment"
                        + nChainIndex + "_Node" + nSlaveIndex + ";\r\n";
            }

            // Node address
            datContent += "\t// Node address\r\n";
            // Most settings below follow the same three-step pattern: a tab-indented C comment
            // line, then the text "\tpADI_A2B0->FIELD = ", then the value followed by ";" and a
            // CRLF. The value step is what varies: a hex literal, a helper result, or a constant
            // name chosen by a branch.
            datContent += "\tpADI_A2B0->SLAVE_SETNODEADDR = ";
            // ToString("X2") gives uppercase hex padded to at least two digits, so a node ID of 5
            // is emitted as 0x05 and 10 as 0x0A. Wider values are not truncated; 300 would come
            // out as 0x12C.
            datContent += "0x" + pslvNCD.nNodeID.ToString("X2") + ";" + "\r\n";
            datContent += "\t// Peer node address\r\n";
            datContent += "\tpADI_A2B0->SLAVE_PEERNODEADDR = ";
            datContent += "0x" + pslvNCD.nSrcNodeID.ToString("X2") + ";" + "\r\n";
            datContent += "\t// Part number\r\n";
            datContent += "\tpADI_A2B0->SLAVE_PARTNUMBER = ";
            // The part number is emitted through its ToString text with no prefix, so the C side
            // receives it as a bare identifier rather than a number.
            datContent += pslvNCD.ePartNum.ToString() + ";" + "\r\n";
            datContent += "\t// Auto discovery\r\n";
            datContent += "\tpADI_A2B0->SLAVE_AUTODISCOVERY = ";
            // The field is cast to byte before being handed to function_EnableDisable, which is
            // the same helper used for most on/off fields further down.
            datContent += function_EnableDisable((byte)pslvNCD.bEnableAutoConfig) + ";" + "\r\n";
            datContent += "\t// Local power\r\n";
            datContent += "\tpADI_A2B0->SLAVE_LOCALPOW = ";
            datContent += function_EnableDisable((byte)pslvNCD.bLocalPowered) + ";" + "\r\n";

            // Node attributes
            datContent += "\r\n";
            datContent += "\t// Vendor ID\r\n";
            datContent += "\tpADI_A2B0->SLAVE_VENDORID = ";
            // Vendor, version, product and capability IDs are all emitted as two-digit uppercase
            // hex literals taken from the authentication settings.
            datContent += "0x" + pslvNCD.sAuthSettings.nVendorID.ToString("X2") + ";" + "\r\n";
            datContent += "\t// Version ID\r\n";
            datContent += "\tpADI_A2B0->SLAVE_VERSIONID = ";
            datContent += "0x" + pslvNCD.sAuthSettings.nVersionID.ToString("X2") + ";" + "\r\n";
            datContent += "\t// Product ID\r\n";
            datContent += "\tpADI_A2B0->SLAVE_PRODUCTID = ";
            datContent += "0x" + pslvNCD.sAuthSettings.nProductID.ToString("X2") + ";" + "\r\n";
            datContent += "\t// Capability\r\n";
            datContent += "\tpADI_A2B0->SLAVE_CAPABILITY = ";
            datContent += "0x" + pslvNCD.sAuthSettings.nCapability.ToString("X2") + ";" + "\r\n";
            datContent += "\t// Transceiver authentication\r\n";
            datContent += "\tpADI_A2B0->SLAVE_TRANSCVRAUTH = ";
            // Convert.ToByte is used here instead of a cast; for a numeric value outside 0 to 255
            // it throws OverflowException instead of wrapping, and a bool converts to 1 or 0.
            datContent += function_EnableDisable(Convert.ToByte(pslvNCD.sAuthSettings.bTransceiverAuth)) + ";" + "\r\n";
            datContent += "\r\n";

            // Custom node ID
            if (pSlaveNode.oCustomNodeID.bEnableNodeId == false)
            {
                datContent += "\t// Custom node ID settings\r\n";
                datContent += "\t// GPIO enable\r\n";
                datContent += "\tpADI_A2B0->SLAVE_CUSTOMNODEID_GPIOEN = ";
                datContent += "0;" + "\r\n";
                datContent += "\r\n";
            }
            else
            {
                // Reading the ID from GPIO emits GPIOEN, READFRMMEM = 1, the delay call, the
                // control word and the eight GPIO levels. It does not emit the ID array, its
                // length or any memory address fields.
                if (pSlaveNode.oCustomNodeID.bReadFromGpio)
                {
                    datContent += "\t// Custom node ID settings\r\n";
                    datContent += "\t// GPIO enable\r\n";
                    datContent += "\tpADI_A2B0->SLAVE_CUSTOMNODEID_GPIOEN = ";
                    datContent += function_EnableDisable(Convert.ToByte(pSlaveNode.oCustomNodeID.bEnableNodeId)) + ";" + "\r\n";
                    datContent += "\tpADI_A2B0->SLAVE_CUSTOMNODEID_READFRMMEM = 1;\r\n";
                    // A2B_NODEIDDELAY() is emitted as a C call directly after the READFRMMEM
                    // assignment in all three enabled paths, so the delay always follows that
                    // assignment in the generated code.
                    datContent += "\t A2B_NODEIDDELAY();" + "\r\n";
                    datContent += "\t// Read node ID from GPIO\r\n";
                    // The control value is emitted as a shift expression, the read-from-GPIO mask
                    // shifted by its bit position, and is left to the C compiler to evaluate.
                    datContent += "\tpADI_A2B0->SLAVE_CUSTOMNODEID_CTRL = BITM_A2B_CUSTOMNODEID_CFG_RDFRMGPIO_EN << BITP_A2B_CUSTOMNODEID_CFG_RDFRMGPIO;" + "\r\n";
                    datContent += "\tSTR_HEX(SLAVE_CUSTOMNODEID_CTRL, ";
                    // Writes the eight aGpioVal entries through function_HighLow, separated by ",
                    // ". Index 7 gets no trailing separator so that the closing ");" follows it
                    // directly, giving STR_HEX(SLAVE_CUSTOMNODEID_CTRL, v0, ..., v7);.
                    for (int i = 0; i < 8; i++)
                    {
                        if (i == 7)
                        {
                            datContent += function_HighLow(pSlaveNode.oCustomNodeID.aGpioVal[i]);
                        }
                        else
                        {
                            datContent += function_HighLow(pSlaveNode.oCustomNodeID.aGpioVal[i]) + ", ";
                        }
                    }
                    datContent += ");" + "\r\n";
                }
                else
                {
                    // In the non-GPIO path the ID array and its length are always emitted. The
                    // memory-related fields follow only when bReadFromMem is set.
                    datContent += "\t// Custom node ID settings\r\n";
                    datContent += "\t// GPIO enable\r\n";
                    datContent += "\tpADI_A2B0->SLAVE_CUSTOMNODEID_GPIOEN = ";
                    datContent += function_EnableDisable(Convert.ToByte(pSlaveNode.oCustomNodeID.bEnableNodeId)) + ";" + "\r\n";
                    // bReadFromMem chooses between two sources: memory (READFRMMEM = 1 plus the
                    // memory device address), or retry mode (READFRMMEM = 0, READWITHRETRYEN = 1
                    // and a maximum timeout in hex).
                    if (pSlaveNode.oCustomNodeID.bReadFromMem)
                    {
                        datContent += "\tpADI_A2B0->SLAVE_CUSTOMNODEID_READFRMMEM = 1;\r\n";
                        datContent += "\t A2B_NODEIDDELAY();" + "\r\n";
                        datContent += "\r\n";
                        datContent += "\t// Memory device address\r\n";
                        datContent += "\tpADI_A2B0->SLAVE_CUSTOMNODEID_MEMDEVICEADDR = ";
                        datContent += "0x" + pSlaveNode.oCustomNodeID.nMemDevAddr.ToString("X2") + ";" + "\r\n";
                    }
                    else
                    {
                        datContent += "\tpADI_A2B0->SLAVE_CUSTOMNODEID_READFRMMEM = 0;\r\n";
                        datContent += "\t A2B_NODEIDDELAY();" + "\r\n";
                        datContent += "\tpADI_A2B0->SLAVE_CUSTOMNODEID_READWITHRETRYEN = 1;\r\n";
                        datContent += "\t// Maximum timeout\r\n";
                        datContent += "\tpADI_A2B0->SLAVE_CUSTOMNODEID_MAXTIMEOUT = ";
                        // The timeout is emitted as hex with at least two digits, so a value of 20
                        // becomes 0x14.
                        datContent += "0x" + pSlaveNode.oCustomNodeID.nMaxTimeOut.ToString("X2") + ";" + "\r\n";
                    }

                    datContent += "\t// Custom node ID\r\n";
                    // STR_ARRAY always receives a fixed-width list; the branches below either
                    // print exactly 50 ID bytes or print the configured bytes and then pad with
                    // zeros.
                    datContent += "\tSTR_ARRAY(SLAVE_CUSTOMNODEID_ARR, ";
                    // A length of exactly 50 prints every byte as 0xNN and leaves a comma off the
                    // last one. Any other length goes through the padding branch so that 50
                    // entries still come out. For example, nNodeIdLen 3 with bytes 0A, 0B, 0C
                    // gives "0x0A, 0x0B, 0x0C, 0, 0, ..." with 47 zeros, the last zero having no
                    // comma.
                    if (pSlaveNode.oCustomNodeID.nNodeIdLen == 50)
                    {
                        for (int i = 0; i < pSlaveNode.oCustomNodeID.nNodeIdLen; i++)
                        {
                            if (i == pSlaveNode.oCustomNodeID.nNodeIdLen - 1)
                            {
                                datContent += "0x" + pSlaveNode.oCustomNodeID.NodeId[i].ToString("X2");
                            }
                            else
                            {
                                datContent += "0x" + pSlaveNode.oCustomNodeID.NodeId[i].ToString("X2") + ", ";
                            }
                        }
                    }
                    else
                    {
                        for (int i = 0; i < pSlaveNode.oCustomNodeID.nNodeIdLen; i++)
                        {
                            datContent += "0x" + pSlaveNode.oCustomNodeID.NodeId[i].ToString("X2") + ", ";
                        }
                        // Padding runs from nNodeIdLen to 49. Index 49 gets "0" with no separator,
                        // so the list ends cleanly before ");". A length of 0 yields 50 plain
                        // zeros.
                        for (int i = pSlaveNode.oCustomNodeID.nNodeIdLen; i < 50; i++)
                        {
                            if (i == 49)
                            {
                                datContent += "0";
                            }
                            else
                            {
                                datContent += "0, ";
                            }
                        }
                    }
                    datContent += ");" + "\r\n";
                    datContent += "\t// Custom node ID length\r\n";
                    datContent += "\tpADI_A2B0->SLAVE_CUSTOMNODEID_ARRLEN = ";
                    // The length is emitted in hex, so 50 becomes 0x32 and 3 becomes 0x03.
                    datContent += "0x" + pSlaveNode.oCustomNodeID.nNodeIdLen.ToString("X2") + ";" + "\r\n";
                    // Memory address width and memory address are written only on the memory path,
                    // after the array and length. The device address was already emitted above,
                    // before the delay.
                    if (pSlaveNode.oCustomNodeID.bReadFromMem)
                    {
                        datContent += "\t// Memory address width\r\n";
                        datContent += "\tpADI_A2B0->SLAVE_CUSTOMNODEID_MEMADDR = ";
                        datContent += "0x" + pSlaveNode.oCustomNodeID.nMemDevAddrWidth.ToString("X2") + ";" + "\r\n";
                        datContent += "\t// Memory address\r\n";
                        datContent += "\tpADI_A2B0->SLAVE_CUSTOMNODEID_MEMADDREG = ";
                        datContent += "0x" + pSlaveNode.oCustomNodeID.nMemAddr.ToString("X2") + ";" + "\r\n";
                    }
                }
                // The retry count is written for both enabled paths, GPIO and non-GPIO, but not
                // when the custom node ID is disabled.
                datContent += "\t// Maximum retry count\r\n";
                datContent += "\tpADI_A2B0->SLAVE_CUSTOMNODEID_MAXRETRY = ";
                datContent += "0x" + pSlaveNode.oCustomNodeID.nRetryCnt.ToString("X2") + ";" + "\r\n";
                datContent += "\r\n";
            }

            // The I2S block is emitted only for AD2410, AD2403, AD2423, AD2425 and AD2428 parts,
            // or for any node where IsDemeter() is true. Other part numbers skip straight to the
            // PDM check. The same list also gates the I2S test register near the end.
            if ((pSlaveNode.ePartNum == NodeProperties.RALDAREN_A2B_PART_NUM_TYPE.RALDAREN_A2B_AD2410)
                || (pSlaveNode.ePartNum == NodeProperties.RALDAREN_A2B_PART_NUM_TYPE.RALDAREN_A2B_AD2403)
                || (pSlaveNode.ePartNum == NodeProperties.RALDAREN_A2B_PART_NUM_TYPE.RALDAREN_A2B_AD2423)
                || (pSlaveNode.ePartNum == NodeProperties.RALDAREN_A2B_PART_NUM_TYPE.RALDAREN_A2B_AD2425)
                || (pSlaveNode.ePartNum == NodeProperties.RALDAREN_A2B_PART_NUM_TYPE.RALDAREN_A2B_AD2428)
                || (pSlaveNode.IsDemeter()))
            {
                datContent += "\t// I2S settings" + "\r\n";
                datContent += "\t// TDM mode\r\n";
                datContent += "\tpADI_A2B0->SLAVE_I2S_TDM = ";
                // Each nTDMMode value from 0 to 7 selects one ADI_A2B_TDMMODE constant name, which
                // is emitted as text and followed by a line break after the switch.
                switch (pslvNCD.sI2SSettings.nTDMMode)
                {
                    case 0:
                        datContent += "ADI_A2B_TDMMODE_1512Bit;";
                        break;
                    case 1:
                        datContent += "ADI_A2B_TDMMODE_2824Bit;";
                        break;
                    case 2:
                        datContent += "ADI_A2B_TDMMODE_5648Bit;";
                        break;
                    case 3:
                        datContent += "ADI_A2B_TDMMODE_4824Bit;";
                        break;
                    case 4:
                        datContent += "ADI_A2B_TDMMODE_3216Bit;";
                        break;
                    case 5:
                        datContent += "ADI_A2B_TDMMODE_7216Bit;";
                        break;
                    case 6:
                        datContent += "ADI_A2B_TDMMODE_16Bit;";
                        break;
                    case 7:
                        datContent += "ADI_A2B_TDMMODE_327Bit;";
                        break;
                }
                datContent += "\r\n";

                datContent += "\tpADI_A2B0->SLAVE_I2S_TDMSIZE = ";
                // Channel size 16 maps to ADI_A2B_TDMCHSIZE_16 and 0 maps to ADI_A2B_TDMCHSIZE_32;
                // only these two values are mapped here.
                if (pslvNCD.sI2SSettings.nTDMChSize == 16)
                {
                    datContent += "ADI_A2B_TDMCHSIZE_16;" + "\r\n";
                }
                else if (pslvNCD.sI2SSettings.nTDMChSize == 0)
                {
                    datContent += "ADI_A2B_TDMCHSIZE_32;" + "\r\n";
                }

                datContent += "\t// Sync mode\r\n";
                datContent += "\tpADI_A2B0->SLAVE_I2S_SYNCMODE = ";
                // Sync mode 32 emits the pulse constant and 0 emits the 50 percent duty constant;
                // only these two values are mapped.
                if (pslvNCD.sI2SSettings.nSyncMode == 32)
                {
                    datContent += "ADI_A2B_SYNCMODE_PULSE;" + "\r\n";
                }
                else if (pslvNCD.sI2SSettings.nSyncMode == 0)
                {
                    datContent += "ADI_A2B_SYNCMODE_50DUTY;" + "\r\n";
                }

                datContent += "\t// Sync polarity\r\n";
                datContent += "\tpADI_A2B0->SLAVE_I2S_SYNCPOLARITY = ";
                // Sync polarity and both bit clock edge settings below all go through
                // function_RisisngFallingEdge, so they share one text encoding for edge selection.
                datContent += function_RisisngFallingEdge(pslvNCD.sI2SSettings.nSyncPolarity) + ";" + "\r\n";
                datContent += "\t// Early sync\r\n";
                datContent += "\tpADI_A2B0->SLAVE_I2S_EARLYSYNC = ";
                datContent += function_EnableDisable(pslvNCD.sI2SSettings.bEarlySync) + ";" + "\r\n";

                // The ENABLERXTX1 field is written only for AD2428, even though the enclosing
                // block also covers the other I2S-capable parts.
                if (pSlaveNode.ePartNum == NodeProperties.RALDAREN_A2B_PART_NUM_TYPE.RALDAREN_A2B_AD2428)
                {
                    datContent += "\t// Serial RX on DTX1\r\n";
                    datContent += "\tpADI_A2B0->SLAVE_I2S_ENABLERXTX1 = ";
                    datContent += function_EnableDisable(pslvNCD.sI2SSettings.bSerialRxOnDTx1) + ";" + "\r\n";
                }

                datContent += "\t// Sync offset\r\n";
                // The "0x" prefix is part of the fixed text here, so only the two-digit hex of
                // nSyncOffset is appended; an offset of 1 becomes 0x01.
                datContent += "\tpADI_A2B0->SLAVE_I2S_I2SDLY = 0x";
                datContent += pslvNCD.sI2SSettings.nSyncOffset.ToString("X2") + ";" + "\r\n";

                datContent += "\t// I2S clk setting" + "\r\n";
                datContent += "\tpADI_A2B0->SLAVE_I2S_BLCKRISEFALL = ";
                datContent += function_RisisngFallingEdge(pslvNCD.sI2SSettings.nBclkTxPolarity) + ";" + "\r\n";
                datContent += "\t// Rx bit clock edge\r\n";
                datContent += "\tpADI_A2B0->SLAVE_I2S_BLCKRXINVEDGE = ";
                datContent += function_RisisngFallingEdge(pslvNCD.sI2SSettings.nBclkRxPolarity) + ";" + "\r\n";

                datContent += "\t// Tx Rx Interleave settings" + "\r\n";
                datContent += "\tpADI_A2B0->SLAVE_I2S_TXINTR = ";
                datContent += function_EnableDisable(pslvNCD.sI2SSettings.bTXInterleave) + ";" + "\r\n";
                datContent += "\t// Rx interleave\r\n";
                datContent += "\tpADI_A2B0->SLAVE_I2S_RXINTR = ";
                datContent += function_EnableDisable(pslvNCD.sI2SSettings.bRXInterleave) + ";" + "\r\n";

                datContent += "\r\n";
                datContent += "\t// I2S CFG settings" + "\r\n";
                datContent += "\tpADI_A2B0->SLAVE_I2SCFG_FS = ";
                // Sampling rate codes map as 6 to 48 kHz, 5 to 44.1 kHz, 0 to 8 kHz, 1 to 16 kHz
                // and 3 to 32 kHz.
                if (pslvNCD.sI2SSettings.sI2SRateConfig.nSamplingRate == 6)
                {
                    datContent += "ADI_A2B_I2S_CFG_SAMPLERATE__48kHz;" + "\r\n";
                }
                else if (pslvNCD.sI2SSettings.sI2SRateConfig.nSamplingRate == 5)
                {
                    datContent += "ADI_A2B_I2S_CFG_SAMPLERATE__44p1kHz;" + "\r\n";
                }
                else if (pslvNCD.sI2SSettings.sI2SRateConfig.nSamplingRate == 0)
                {
                    datContent += "ADI_A2B_I2S_CFG_SAMPLERATE__8kHz;" + "\r\n";
                }
                if (pslvNCD.sI2SSettings.sI2SRateConfig.nSamplingRate == 1)
                {
                    datContent += "ADI_A2B_I2S_CFG_SAMPLERATE__16kHz;" + "\r\n";
                }
                else if (pslvNCD.sI2SSettings.sI2SRateConfig.nSamplingRate == 3)
                {
                    datContent += "ADI_A2B_I2S_CFG_SAMPLERATE__32kHz;" + "\r\n";
                }

                datContent += "\t// Rate modification\r\n";
                datContent += "\tpADI_A2B0->SLAVE_I2SCFG_RATEMOD = ";
                // Rate modification uses bReduce from the same rate configuration that holds the
                // sampling rate.
                datContent += function_EnableDisable(pslvNCD.sI2SSettings.sI2SRateConfig.bReduce) + ";" + "\r\n";

                // The RRM fields (shared TX/RX slot, valid bit LSB, extra bit, strobe and strobe
                // direction) are limited to AD2425, AD2423, AD2428 and Demeter. AD2410 and AD2403
                // pass the outer I2S gate but skip this part, and take the codec I2S branch below
                // instead.
                if ((pSlaveNode.ePartNum == NodeProperties.RALDAREN_A2B_PART_NUM_TYPE.RALDAREN_A2B_AD2425)
                    || (pSlaveNode.ePartNum == NodeProperties.RALDAREN_A2B_PART_NUM_TYPE.RALDAREN_A2B_AD2423)
                    || (pSlaveNode.ePartNum == NodeProperties.RALDAREN_A2B_PART_NUM_TYPE.RALDAREN_A2B_AD2428)
                    || (pSlaveNode.IsDemeter()))
                {
                    datContent += "\t// RRM settings" + "\r\n";
                    datContent += "\tpADI_A2B0->SLAVE_I2S_SHARETXRXSLOT = ";
                    datContent += function_EnableDisable(pslvNCD.sI2SSettings.sI2SRateConfig.bShareBusSlot) + ";" + "\r\n";
                    datContent += "\t// RR valid bit LSB\r\n";
                    datContent += "\tpADI_A2B0->SLAVE_I2SCFG_RRLSBF = ";
                    datContent += function_EnableDisable(pslvNCD.sI2SSettings.sI2SRateConfig.bRRValidBitLSB) + ";" + "\r\n";
                    datContent += "\t// RR valid extra bit\r\n";
                    datContent += "\tpADI_A2B0->SLAVE_I2SCFG_RREXTENDBIT = ";
                    datContent += function_EnableDisable(pslvNCD.sI2SSettings.sI2SRateConfig.bRRValidBitExtraBit) + ";" + "\r\n";
                    datContent += "\t// RR strobe\r\n";
                    datContent += "\tpADI_A2B0->SLAVE_I2SCFG_RT1 = ";
                    datContent += function_EnableDisable(pslvNCD.sI2SSettings.sI2SRateConfig.bRRStrobe) + ";" + "\r\n";
                    datContent += "\t// RR strobe direction\r\n";
                    datContent += "\tpADI_A2B0->SLAVE_I2SCFG_SCDIR = ";
                    datContent += function_HighLow(pslvNCD.sI2SSettings.sI2SRateConfig.bRRStrobeDirection) + ";" + "\r\n";
                }
                datContent += "\r\n";

                // Only AD2410 and AD2403 get the codec I2S control line, which is emitted as a
                // single A2B_CTRLBITGRP2 call.
                if ((pSlaveNode.ePartNum == NodeProperties.RALDAREN_A2B_PART_NUM_TYPE.RALDAREN_A2B_AD2410) || (pSlaveNode.ePartNum == NodeProperties.RALDAREN_A2B_PART_NUM_TYPE.RALDAREN_A2B_AD2403))
                {
                    datContent += "\t// Codec I2S Settings" + "\r\n";
                    // The macro text is split in two. This append writes the register, the four
                    // bit masks and the first two values, which are always 1 shifted to their
                    // positions. The branch below completes it with the clock rate value, a zero
                    // slot config value and a final argument of 1.
                    datContent += "\tA2B_CTRLBITGRP2(I2S_CTRL, " + "BITM_A2B_I2S_EN_MSTRFRMSWTCH, " + "BITM_A2B_I2S_EN_MSTRFRMCTRL, " + "BITM_A2B_I2S_EN_LOCALCLKRATE, " + "BITM_A2B_I2S_EN_EX2XSLOTCNFG, "
                        + "(0x1<<BITP_A2B_I2S_EN_MSTRFRMSWTCH), (0x1<<BITP_A2B_I2S_EN_MSTRFRMCTRL), ";
                    // Codec clock rate 0 selects the 512FS constant and 1 selects 256FS, each
                    // shifted to the local clock rate bit position.
                    if (pslvNCD.sI2SSettings.nCodecClkRate == 0)
                    {
                        datContent += "ADI_A2B_I2S_LOCALCODECRATE_512FS<<BITP_A2B_I2S_EN_LOCALCLKRATE, (0x0<<BITP_A2B_I2S_EN_EX2XSLOTCNFG), 1);" + "\r\n";
                    }
                    else if (pslvNCD.sI2SSettings.nCodecClkRate == 1)
                    {
                        datContent += "ADI_A2B_I2S_LOCALCODECRATE_256FS<<BITP_A2B_I2S_EN_LOCALCLKRATE, (0x0<<BITP_A2B_I2S_EN_EX2XSLOTCNFG), 1);" + "\r\n";
                    }
                }
                // Demeter nodes add one more I2S field, the external sync manager flag taken from
                // bSync.
                if (pSlaveNode.IsDemeter())
                {
                    datContent += "\r\n\t// I2S Extra Settings" + "\r\n";
                    datContent += "\tpADI_A2B0->SLAVE_I2S_EXTSYNCMGR = ";
                    datContent += function_EnableDisable(pslvNCD.sI2SSettings.bSync) + ";" + "\r\n";
                }
                datContent += "\r\n";
            }

            // The PDM block is emitted for every part except AD2403 and AD2423. A Demeter node
            // gets it regardless of part number because of the trailing OR.
            if ((pSlaveNode.ePartNum != NodeProperties.RALDAREN_A2B_PART_NUM_TYPE.RALDAREN_A2B_AD2403
                && pSlaveNode.ePartNum != NodeProperties.RALDAREN_A2B_PART_NUM_TYPE.RALDAREN_A2B_AD2423)
                || (pSlaveNode.IsDemeter()))
            {
                datContent += "\t// PDM settings" + "\r\n";
                datContent += "\t// PDM0 slots\r\n";
                datContent += "\tpADI_A2B0->SLAVE_PDM0NUMPDM = ";
                // PDM0 slot count 0 maps to one slot and 2 maps to two slots. For PDM1 the
                // two-slot value is 8, not 2.
                if (pslvNCD.sPDMSettings.nNumSlotsPDM0 == 0)
                {
                    datContent += "ADI_A2B_PDM0_SLOTS_1;" + "\r\n";
                }
                else if (pslvNCD.sPDMSettings.nNumSlotsPDM0 == 2)
                {
                    datContent += "ADI_A2B_PDM0_SLOTS_2;" + "\r\n";
                }
                datContent += "\t// PDM1 slots\r\n";
                datContent += "\tpADI_A2B0->SLAVE_PDM1NUMPDM = ";
                if (pslvNCD.sPDMSettings.nNumSlotsPDM1 == 0)
                {
                    datContent += "ADI_A2B_PDM1_SLOTS_1;" + "\r\n";
                }
                else if (pslvNCD.sPDMSettings.nNumSlotsPDM1 == 8)
                {
                    datContent += "ADI_A2B_PDM1_SLOTS_2;" + "\r\n";
                }
                datContent += "\t// PDM high pass filter\r\n";
                datContent += "\tpADI_A2B0->SLAVE_PDMHPFUSE = ";
                datContent += function_EnableDisable(pslvNCD.sPDMSettings.bHPFUse) + ";" + "\r\n";

                // This check reads pslvNCD.ePartNum, the configuration data's part number, whereas
                // the surrounding gates read pSlaveNode.ePartNum. AD241x parts get a high pass
                // filter cut-off line; all other parts get a PDM rate line instead.
                if (NodeProperties.GraphUtility.CheckIfPartNumIsAD241x(pslvNCD.ePartNum))
                {
                    datContent += "\r\n";
                    datContent += "\t// PDM high pass filter cut off" + "\r\n";
                    // The four values 0xc0, 0x80, 0x20 and 0x60 emit A2B_CTRLVAL with the
                    // ADI_A2B_PDM_HPFCO names. The three values 0x0, 0x40 and 0xa0 use the
                    // A2B_UD_PDMHPFCO names. Any other value falls into the default case and
                    // appends nothing.
                    switch (pslvNCD.sPDMSettings.nHPFCutOff)
                    {
                        case 0xc0:
                            datContent += "\tA2B_CTRLVAL(PDM_CTRL, ADI_A2B_PDM_HPFCO, ADI_A2B_PDM_HPFCO_0_468Hz, ADI_A2B_PDM_HPFCO_MASK);\t" + "\r\n";
                            break;
                        case 0x80:
                            datContent += "\tA2B_CTRLVAL(PDM_CTRL, ADI_A2B_PDM_HPFCO, ADI_A2B_PDM_HPFCO_0_525Hz, ADI_A2B_PDM_HPFCO_MASK);\t" + "\r\n";
                            break;
                        case 0x20:
                            datContent += "\tA2B_CTRLVAL(PDM_CTRL, ADI_A2B_PDM_HPFCO, ADI_A2B_PDM_HPFCO_0_569Hz, ADI_A2B_PDM_HPFCO_MASK);\t" + "\r\n";
                            break;
                        case 0x60:
                            datContent += "\tA2B_CTRLVAL(PDM_CTRL, ADI_A2B_PDM_HPFCO, ADI_A2B_PDM_HPFCO_0_498Hz, ADI_A2B_PDM_HPFCO_MASK);\t" + "\r\n";
                            break;
                        case 0x0:
                            datContent += "\tA2B_CTRLVAL(PDM_CTRL, A2B_UD_PDMHPFCO, A2B_UD_PDMHPFCO_0_468Hz, A2B_UD_PDMHPFCO_MASK);\t" + "\r\n";
                            break;
                        case 0x40:
                            datContent += "\tA2B_CTRLVAL(PDM_CTRL, A2B_UD_PDMHPFCO, A2B_UD_PDMHPFCO_0_529Hz, A2B_UD_PDMHPFCO_MASK);\t" + "\r\n";
                            break;
                        case 0xa0:
                            datContent += "\tA2B_CTRLVAL(PDM_CTRL, A2B_UD_PDMHPFCO, A2B_UD_PDMHPFCO_0_575Hz, A2B_UD_PDMHPFCO_MASK);\t" + "\r\n";
                            break;
                        default:
                            break;
                    }
                }
                else
                {
                    datContent += "\r\n";
                    datContent += "\t// PDM Rate" + "\r\n";
                    // PDM rate 0 selects the full rate constant, 1 the divide-by-2 constant and 2
                    // the divide-by-4 constant, each written as a full assignment line.
                    switch (pslvNCD.sPDMSettings.nPDMrate)
                    {
                        case 0:
                            datContent += "\tpADI_A2B0->SLAVE_PDMRATEDIV = ADI_A2B_PDM_RATE_SFF;" + "\r\n";
                            break;
                        case 1:
                            datContent += "\tpADI_A2B0->SLAVE_PDMRATEDIV = ADI_A2B_PDM_RATE_SFF_DIV2;" + "\r\n";
                            break;
                        case 2:
                            datContent += "\tpADI_A2B0->SLAVE_PDMRATEDIV = ADI_A2B_PDM_RATE_SFF_DIV4;" + "\r\n";
                            break;
                    }
                }
                // The four PDM clock source fields plus the destination select are emitted for
                // nodes where IsChironOnwards() is true, after the cut-off or rate line.
                if (pSlaveNode.IsChironOnwards())
                {
                    datContent += "\r\n\t// PDM Clk source" + "\r\n";
                    datContent += "\tpADI_A2B0->PDM_CLKSOURCE_PDMINVCLK = ";
                    // Each of these four flags is compared with 1; only 1 emits 1, and any other
                    // value, including 0, emits 0.
                    if (pslvNCD.sPDMSettings.bPDMInvClk == 1)
                    {
                        datContent += "1;" + "\r\n";
                    }
                    else
                    {
                        datContent += "0;" + "\r\n";
                    }

                    datContent += "\r\n\t// PDMClk_AltSample" + "\r\n";
                    datContent += "\tpADI_A2B0->PDM_CLKSOURCE_PDMCLKSRC = ";
                    if (pslvNCD.sPDMSettings.bPDMAltClk == 1)
                    {
                        datContent += "1;" + "\r\n";
                    }
                    else
                    {
                        datContent += "0;" + "\r\n";
                    }

                    datContent += "\r\n\t// Early ClkEdgeSelect" + "\r\n";
                    datContent += "\tpADI_A2B0->PDM_CLKSOURCE_PDM0RISEEDGE = ";
                    if (pslvNCD.sPDMSettings.bPDM0FallingEdgeFrst == 1)
                    {
                        datContent += "1;" + "\r\n";
                    }
                    else
                    {
                        datContent += "0;" + "\r\n";
                    }

                    datContent += "\r\n\t// Early ClkEdgeSelect" + "\r\n";
                    datContent += "\tpADI_A2B0->PDM_CLKSOURCE_PDM1RISEEDGE = ";
                    if (pslvNCD.sPDMSettings.bPDM1FallingEdgeFrst == 1)
                    {
                        datContent += "1;" + "\r\n";
                    }
                    else
                    {
                        datContent += "0;" + "\r\n";
                    }

                    datContent += "\r\n\t// PDM destination" + "\r\n";
                    // A2B_CTRLBITGRP is emitted with the destination mask, two zero arguments, the
                    // shifted destination value and a final 1. The switch below supplies the value
                    // and closes the call.
                    datContent += "\tA2B_CTRLBITGRP(PDM_CLKSOURCE, BITM_A2B_PDM_CLKSOURCE_PDMSAIDLYDSEL, 0, 0, ";
                    // Destination Normal emits ADI_PDM_DEST_SEL_Normal, RR emits
                    // ADI_PDM_DEST_SEL_I2S and Extra emits ADI_PDM_DEST_SEL_I2Sx2. Any other value
                    // falls back to Normal, so the call text is always closed.
                    switch (pslvNCD.sPDMSettings.ePDMDestination)
                    {
                        case NodeProperties.A2B_PDM_DESTINATION_SELECT.ADI_PDM_DEST_SEL_Normal:
                            datContent += "ADI_PDM_DEST_SEL_Normal<<BITP_A2B_PDM_CLKSOURCE_PDMSAIDLYDSEL, 1);" + "\r\n";
                            break;
                        case NodeProperties.A2B_PDM_DESTINATION_SELECT.ADI_PDM_DEST_SEL_RR:
                            datContent += "ADI_PDM_DEST_SEL_I2S<<BITP_A2B_PDM_CLKSOURCE_PDMSAIDLYDSEL, 1);" + "\r\n";
                            break;
                        case NodeProperties.A2B_PDM_DESTINATION_SELECT.ADI_PDM_DEST_SEL_Extra:
                            datContent += "ADI_PDM_DEST_SEL_I2Sx2<<BITP_A2B_PDM_CLKSOURCE_PDMSAIDLYDSEL, 1);" + "\r\n";
                            break;
                        default:
                            datContent += "ADI_PDM_DEST_SEL_Normal<<BITP_A2B_PDM_CLKSOURCE_PDMSAIDLYDSEL, 1);" + "\r\n";
                            break;
                    }
                }

                // For Demeter the HPF corner value is concatenated through its string form, so its
                // text appears directly in the C expression before the shift.
                if (pSlaveNode.IsDemeter())
                {
                    datContent += "\r\n\t// PDM HPFCorner Settings" + "\r\n";
                    datContent += "\tA2B_CTRLBITGRP(PDM_CTRL, BITM_A2B_PDM_CTRL_HPFCORNER, 0, 0, ";
                    datContent += pslvNCD.sPDMSettings.ePDMHpfCorner + "<<BITP_A2B_PDM_CTRL_HPFCORNER, 1);" + "\r\n";
                }
                datContent += "\r\n";
            }

            // I2C frequency 0 maps to 100 kHz and 1 maps to 400 kHz. The response cycle count that
            // follows is emitted as two-digit hex.
            datContent += "\t// I2C Settings" + "\r\n";
            datContent += "\t// I2C frequency\r\n";
            datContent += "\tpADI_A2B0->SLAVE_I2C_FSMODE = ";
            if (pslvNCD.sConfigCtrlSettings.nI2CFrequency == 0)
            {
                datContent += "ADI_A2B_I2C_100kHz;" + "\r\n";
            }
            else if (pslvNCD.sConfigCtrlSettings.nI2CFrequency == 1)
            {
                datContent += "ADI_A2B_I2C_400kHz;" + "\r\n";
            }
            datContent += "\t// Response cycles\r\n";
            datContent += "\tpADI_A2B0->SLAVE_I2C_RSPCYCLE = ";
            datContent += "0x" + pslvNCD.sConfigCtrlSettings.nRespCycle.ToString("X2") + ";" + "\r\n";

            datContent += "\t// Config Control Settings" + "\r\n";
            datContent += "\tpADI_A2B0->SLAVE_CONFIGCTRL_SUPERFRAMERATE = ";
            // Superframe rate 4 maps to 48 kHz and 0 maps to 44.1 kHz; no other value is mapped.
            if (pslvNCD.sConfigCtrlSettings.nSuperFrameRate == 4)
            {
                datContent += "ADI_A2B_SUPERFRAMERATE_48kHz;" + "\r\n";
            }
            else if (pslvNCD.sConfigCtrlSettings.nSuperFrameRate == 0)
            {
                datContent += "ADI_A2B_SUPERFRAMERATE_44p1kHz;" + "\r\n";
            }

            // Slots setting
            datContent += "\t// Broadcast slots\r\n";
            // Broadcast, local downstream consume and local upstream contribute slot counts are
            // written for every part as "0x" plus two-digit hex, so 8 slots become 0x08.
            datContent += "\tpADI_A2B0->SLAVE_SLOT_BROADCASTSLOT = 0x";
            datContent += pslvNCD.sConfigCtrlSettings.nBroadCastSlots.ToString("X2") + ";" + "\r\n";
            datContent += "\t// Local downstream consume slots\r\n";
            datContent += "\tpADI_A2B0->SLAVE_SLOT_LOCALDWNCONSUMESLOT = 0x";
            datContent += pslvNCD.sConfigCtrlSettings.nLocalDwnSlotsConsume.ToString("X2") + ";" + "\r\n";
            datContent += "\t// Local upstream contribute slots\r\n";
            datContent += "\tpADI_A2B0->SLAVE_SLOT_LOCALUPCONTRIBUTESLOT = 0x";
            datContent += pslvNCD.sConfigCtrlSettings.nLocalUpSlotsContribute.ToString("X2") + ";" + "\r\n";

            // Pass-up and pass-down slot counts are written for AD2410, AD2402, AD2425, AD2422,
            // AD2428, AD2427 and Demeter nodes. AD2403 and AD2423, which skip the PDM block, are
            // also absent from this list.
            if ((pSlaveNode.ePartNum == NodeProperties.RALDAREN_A2B_PART_NUM_TYPE.RALDAREN_A2B_AD2410)
                || (pSlaveNode.ePartNum == NodeProperties.RALDAREN_A2B_PART_NUM_TYPE.RALDAREN_A2B_AD2402)
                || (pSlaveNode.ePartNum == NodeProperties.RALDAREN_A2B_PART_NUM_TYPE.RALDAREN_A2B_AD2425)
                || (pSlaveNode.ePartNum == NodeProperties.RALDAREN_A2B_PART_NUM_TYPE.RALDAREN_A2B_AD2422)
                || (pSlaveNode.ePartNum == NodeProperties.RALDAREN_A2B_PART_NUM_TYPE.RALDAREN_A2B_AD2428)
                || (pSlaveNode.ePartNum == NodeProperties.RALDAREN_A2B_PART_NUM_TYPE.RALDAREN_A2B_AD2427)
                || (pSlaveNode.IsDemeter()))
            {
                datContent += "\t// Pass upstream slots\r\n";
                datContent += "\tpADI_A2B0->SLAVE_SLOT_PASSUPSLOT = 0x";
                datContent += pslvNCD.sConfigCtrlSettings.nPassUpSlots.ToString("X2") + ";" + "\r\n";
                datContent += "\t// Pass downstream slots\r\n";
                datContent += "\tpADI_A2B0->SLAVE_SLOT_PASSDOWNSLOT = 0x";
                datContent += pslvNCD.sConfigCtrlSettings.nPassDwnSlots.ToString("X2") + ";" + "\r\n";

                // The nested list drops AD2410 and AD2402. Only the remaining parts and Demeter
                // get the downstream contribute count, the upstream consume count, the 32-slot
                // upstream mask and the contribution offset.
                if ((pSlaveNode.ePartNum == NodeProperties.RALDAREN_A2B_PART_NUM_TYPE.RALDAREN_A2B_AD2425)
                    || (pSlaveNode.ePartNum == NodeProperties.RALDAREN_A2B_PART_NUM_TYPE.RALDAREN_A2B_AD2422)
                    || (pSlaveNode.ePartNum == NodeProperties.RALDAREN_A2B_PART_NUM_TYPE.RALDAREN_A2B_AD2428)
                    || (pSlaveNode.ePartNum == NodeProperties.RALDAREN_A2B_PART_NUM_TYPE.RALDAREN_A2B_AD2427)
                    || (pSlaveNode.IsDemeter()))
                {
                    datContent += "\t// Downstream contribute slots\r\n";
                    datContent += "\tpADI_A2B0->SLAVE_SLOT_DWNTOUPSLOT = 0x";
                    datContent += pslvNCD.sConfigCtrlSettings.nSlotsforDwnstrmContribute.ToString("X2") + ";" + "\r\n";
                    datContent += "\t// Local upstream consume slots\r\n";
                    datContent += "\tpADI_A2B0->SLAVE_SLOT_LOCALUPCONFIGSLOT = 0x";
                    datContent += pslvNCD.sConfigCtrlSettings.nLocalUpSlotsConsume.ToString("X2") + ";" + "\r\n";
                    datContent += "\r\n";
                    // STR_SLOTMASK receives 32 arguments, one per slot, each built as "SLOT", the
                    // slot number and "_" followed by the text function_EnableDisable_slot returns
                    // for that slot's entry.
                    datContent += "\tSTR_SLOTMASK(SLAVE_CONFIGCTRL_UPSLOTMASK, ";
                    // At i == 31 the ");" is appended and the loop breaks before a separator can
                    // be added, so the last slot has no trailing comma. Indexes 0 to 30 each get
                    // ", " and then the wrap check.
                    for (int i = 0; i < 32; i++)
                    {
                        datContent += "SLOT" + i.ToString() + "_";
                        datContent += function_EnableDisable_slot(pslvNCD.sConfigCtrlSettings.anUpstreamConsumeSlots[i]);
                        if (i == 31)
                        {
                            datContent += ");";
                            break;
                        }

                        datContent += ", ";
                        // After every eighth entry (i = 7, 15 and 23) a line break plus 15 tabs is
                        // inserted, giving four rows of eight slots. Index 31 never reaches this
                        // check because of the break above.
                        if ((i + 1) % 8 == 0)
                        {
                            datContent += "\r\n\t\t\t\t\t\t\t\t\t\t\t\t\t\t\t";
                        }
                    }

                    datContent += "\r\n\r\n";
                    datContent += "\tpADI_A2B0->SLAVE_SLOT_CNTRBUTIONOFFSET = 0x";
                    datContent += pslvNCD.sConfigCtrlSettings.nOffsetDwnstrmContribute.ToString("X2") + ";" + "\r\n";
                }
            }
            // The downstream mask section is gated on the product generation being the AD242X
            // series or Demeter, not on a part list. It writes the mask-use flag, a 32-slot
            // downstream mask formatted like the upstream one, and the upstream contribution
            // offset.
            if (pSlaveNode.eGen == NodeProperties.RALDAREN_A2B_PRODUCT_GEN.RALDAREN_A2B_AD242X_SERIES || pSlaveNode.IsDemeter())
            {
                datContent += "\t// Downstream slot masks\r\n";
                datContent += "\tpADI_A2B0->SLAVE_SLOT_PDNSLOTMASKUSE = ";
                datContent += function_EnableDisable(pslvNCD.sConfigCtrlSettings.bUseDwnslotConsumeMasks) + ";" + "\r\n";
                datContent += "\r\n";
                // The downstream mask loop has the same shape as the upstream one: 32 SLOTn_
                // entries, a wrap after every eighth, and the closing ");" on slot 31.
                datContent += "\tSTR_SLOTMASK(SLAVE_CONFIGCTRL_DOWNSLOTMASK, ";
                for (int i = 0; i < 32; i++)
                {
                    datContent += "SLOT" + i.ToString() + "_";
                    datContent += function_EnableDisable_slot(pslvNCD.sConfigCtrlSettings.anDwnstreamConsumeSlots[i]);
                    if (i == 31)
                    {
                        datContent += ");";
                        break;
                    }

                    datContent += ", ";
                    if ((i + 1) % 8 == 0)
                    {
                        datContent += "\r\n\t\t\t\t\t\t\t\t\t\t\t\t\t\t\t";
                    }
                }

                datContent += "\r\n\r\n";
                datContent += "\tpADI_A2B0->SLAVE_SLOT_UPCONTRIBUTIONOFFSET = 0x";
                datContent += pslvNCD.sConfigCtrlSettings.nOffsetUpstrmContribute.ToString("X2") + ";" + "\r\n";
            }
            // Demeter nodes also get the disable-I2C and fast mode plus flags, both through
            // function_EnableDisable.
            if (pSlaveNode.IsDemeter())
            {
                datContent += "\r\n\t// I2C Settings" + "\r\n";
                datContent += "\tpADI_A2B0->SLAVE_I2C_DISABLEI2C = ";
                datContent += function_EnableDisable(pslvNCD.sConfigCtrlSettings.bDisableI2c) + ";" + "\r\n";
                datContent += "\t// I2C fast mode plus\r\n";
                datContent += "\tpADI_A2B0->SLAVE_I2C_ENFASTMODEPLUS = ";
                datContent += function_EnableDisable(pslvNCD.sConfigCtrlSettings.bEnI2cFstModePlus) + ";" + "\r\n";
            }
            datContent += "\r\n";

            // For Demeter, the pin assignment section is written by ExportImportUtility directly
            // into datContent through ref, so it lands before the GPIO pin usage lines.
            if (pSlaveNode.IsDemeter())
            {
                NodeProperties.ExportImportUtility.WritePinAssignConfigToC(pslvNCD.oPinAssignSettings, ref datContent);
            }

            // GetRegfield is called on the node's PINCFG register value with 0xC0u and 6u. Its
            // result, held in nGPIO0And1ClkMask, is used only to derive iClkDivShift.
            int nGPIO0And1ClkMask = NodeProperties.ADI_A2B_REG_UTILITY.GetRegfield(pSlaveNode.oProperties.nPINIORegister.nREG_A2B_PINCFG, 0xC0u, 6u);
            int iClkDivShift = 0;
            // iClkDivShift is one less than the field value for values of 1 or more, and equal to
            // it otherwise. A field of 3 gives 2, a field of 2 gives 1, and both 1 and 0 give 0.
            if (nGPIO0And1ClkMask >= 1)
            {
                iClkDivShift = nGPIO0And1ClkMask - 1;
            }
            else
            {
                iClkDivShift = nGPIO0And1ClkMask;
            }
            string stPinFunc = "BITM_A2B_PINCFG0_PINCFG0_DRV_FUNC";
            datContent += "\r\n";
            datContent += "\r\n";

            // Remap the data pin function to the generic drive function
            stPinFunc = NodeProperties.ExportImportUtility.GetPinFunc(pslvNCD.oPinAssignSettings, iClkDivShift, NodeProperties.A2B_PIN_IO_MAPPING.GPIO0);
            if (stPinFunc == "BITV_A2B_PINCFG0_PINCFG0_DRV_FUNC_I2STDMDAT")
            {
                stPinFunc = "BITM_A2B_PINCFG0_PINCFG0_DRV_FUNC";
            }
            // GPIO0 has three usage choices: node GPIO, slot interrupt, or the other-usages
            // function text from GetPinFunc.
            datContent += "\t// GPIO0 pin usage\r\n";
            datContent += "\tpADI_A2B0->SLAVE_PIN0USE = ";
            if (pslvNCD.sGPIOSettings.sPinMuxSettings.bGPIO0PinUsage == (byte)NodeProperties.GPIO0_USAGE.GPIO0_NODE_GPIO)
            {
                datContent += "A2B_UD_PINFUNC_GPIO;" + "\r\n";
            }
            else if (pslvNCD.sGPIOSettings.sPinMuxSettings.bGPIO0PinUsage == (byte)NodeProperties.GPIO0_USAGE.GPIO0_SLOT_INTERRUPT)
            {
                datContent += "A2B_UD_PINFUNC_INTERRUPT;" + "\r\n";
            }
            else if (pslvNCD.sGPIOSettings.sPinMuxSettings.bGPIO0PinUsage == (byte)NodeProperties.GPIO0_USAGE.GPIO0_OTHER_USAGES)
            {
                datContent += "(" + stPinFunc + ");" + "\r\n";
            }

            stPinFunc = NodeProperties.ExportImportUtility.GetPinFunc(pslvNCD.oPinAssignSettings, iClkDivShift, NodeProperties.A2B_PIN_IO_MAPPING.GPIO1);
            if (stPinFunc == "BITV_A2B_PINCFG0_PINCFG0_DRV_FUNC_I2STDMDAT")
            {
                stPinFunc = "BITM_A2B_PINCFG0_PINCFG0_DRV_FUNC";
            }
            datContent += "\t// GPIO1 pin usage\r\n";
            datContent += "\tpADI_A2B0->SLAVE_PIN1USE = ";
            // GPIO1 through GPIO4 follow the GPIO0 pattern but add a fourth choice,
            // AND_INTR_CYCLE, which emits two OR-ed PINCTRL masks.
            if (pslvNCD.sGPIOSettings.sPinMuxSettings.bGPIO1PinUsage == (byte)NodeProperties.GPIO1_USAGE.GPIO1_NODE_GPIO)
            {
                datContent += "A2B_UD_PINFUNC_GPIO;" + "\r\n";
            }
            else if (pslvNCD.sGPIOSettings.sPinMuxSettings.bGPIO1PinUsage == (byte)NodeProperties.GPIO1_USAGE.GPIO1_SLOT_INTERRUPT)
            {
                datContent += "A2B_UD_PINFUNC_INTERRUPT;" + "\r\n";
            }
            else if (pslvNCD.sGPIOSettings.sPinMuxSettings.bGPIO1PinUsage == (byte)NodeProperties.GPIO1_USAGE.GPIO1_OTHER_USAGES)
            {
                datContent += "(" + stPinFunc + ");" + "\r\n";
            }
            else if (pslvNCD.sGPIOSettings.sPinMuxSettings.bGPIO1PinUsage == (byte)NodeProperties.GPIO1_USAGE.GPIO1_AND_INTR_CYCLE)
            {
                datContent += "BITM_A2B_PINCTRL_PINCTRL0_USE|BITM_A2B_PINCTRL_PINCTRL1_USE;\t" + "\r\n";
            }

            stPinFunc = NodeProperties.ExportImportUtility.GetPinFunc(pslvNCD.oPinAssignSettings, iClkDivShift, NodeProperties.A2B_PIN_IO_MAPPING.GPIO2);
            if (stPinFunc == "BITV_A2B_PINCFG0_PINCFG0_DRV_FUNC_I2STDMDAT")
            {
                stPinFunc = "BITM_A2B_PINCFG0_PINCFG0_DRV_FUNC";
            }
            datContent += "\t// GPIO2 pin usage\r\n";
            datContent += "\tpADI_A2B0->SLAVE_PIN2USE = ";
            if (pslvNCD.sGPIOSettings.sPinMuxSettings.bGPIO2PinUsage == (byte)NodeProperties.GPIO2_USAGE.GPIO2_NODE_GPIO)
            {
                datContent += "A2B_UD_PINFUNC_GPIO;" + "\r\n";
            }
            else if (pslvNCD.sGPIOSettings.sPinMuxSettings.bGPIO2PinUsage == (byte)NodeProperties.GPIO2_USAGE.GPIO2_SLOT_INTERRUPT)
            {
                datContent += "A2B_UD_PINFUNC_INTERRUPT;" + "\r\n";
            }
            else if (pslvNCD.sGPIOSettings.sPinMuxSettings.bGPIO2PinUsage == (byte)NodeProperties.GPIO2_USAGE.GPIO2_OTHER_USAGES)
            {
                datContent += "(" + stPinFunc + ");" + "\r\n";
            }
            else if (pslvNCD.sGPIOSettings.sPinMuxSettings.bGPIO2PinUsage == (byte)NodeProperties.GPIO2_USAGE.GPIO2_AND_INTR_CYCLE)
            {
                datContent += "BITM_A2B_PINCTRL_PINCTRL1_USE|BITM_A2B_PINCTRL_PINCTRL2_USE;\t" + "\r\n";
            }

            stPinFunc = NodeProperties.ExportImportUtility.GetPinFunc(pslvNCD.oPinAssignSettings, iClkDivShift, NodeProperties.A2B_PIN_IO_MAPPING.GPIO3);
            if (stPinFunc == "BITV_A2B_PINCFG0_PINCFG0_DRV_FUNC_I2STDMDAT")
            {
                stPinFunc = "BITM_A2B_PINCFG0_PINCFG0_DRV_FUNC";
            }
            datContent += "\t// GPIO3 pin usage\r\n";
            datContent += "\tpADI_A2B0->SLAVE_PIN3USE = ";
            if (pslvNCD.sGPIOSettings.sPinMuxSettings.bGPIO3PinUsage == (byte)NodeProperties.GPIO3_USAGE.GPIO3_NODE_GPIO)
            {
                datContent += "A2B_UD_PINFUNC_GPIO;" + "\r\n";
            }
            else if (pslvNCD.sGPIOSettings.sPinMuxSettings.bGPIO3PinUsage == (byte)NodeProperties.GPIO3_USAGE.GPIO3_SLOT_INTERRUPT)
            {
                datContent += "A2B_UD_PINFUNC_INTERRUPT;" + "\r\n";
            }
            else if (pslvNCD.sGPIOSettings.sPinMuxSettings.bGPIO3PinUsage == (byte)NodeProperties.GPIO3_USAGE.GPIO3_OTHER_USAGES)
            {
                datContent += "(" + stPinFunc + ");" + "\r\n";
            }
            else if (pslvNCD.sGPIOSettings.sPinMuxSettings.bGPIO3PinUsage == (byte)NodeProperties.GPIO3_USAGE.GPIO3_AND_INTR_CYCLE)
            {
                datContent += "BITM_A2B_PINCTRL_PINCTRL2_USE|BITM_A2B_PINCTRL_PINCTRL3_USE;\t" + "\r\n";
            }

            stPinFunc = NodeProperties.ExportImportUtility.GetPinFunc(pslvNCD.oPinAssignSettings, iClkDivShift, NodeProperties.A2B_PIN_IO_MAPPING.GPIO4);
            if (stPinFunc == "BITV_A2B_PINCFG0_PINCFG0_DRV_FUNC_I2STDMDAT")
            {
                stPinFunc = "BITM_A2B_PINCFG0_PINCFG0_DRV_FUNC";
            }
            datContent += "\t// GPIO4 pin usage\r\n";
            datContent += "\tpADI_A2B0->SLAVE_PIN4USE = ";
            if (pslvNCD.sGPIOSettings.sPinMuxSettings.bGPIO4PinUsage == (byte)NodeProperties.GPIO4_USAGE.GPIO4_NODE_GPIO)
            {
                datContent += "A2B_UD_PINFUNC_GPIO;" + "\r\n";
            }
            else if (pslvNCD.sGPIOSettings.sPinMuxSettings.bGPIO4PinUsage == (byte)NodeProperties.GPIO4_USAGE.GPIO4_SLOT_INTERRUPT)
            {
                datContent += "A2B_UD_PINFUNC_INTERRUPT;" + "\r\n";
            }
            else if (pslvNCD.sGPIOSettings.sPinMuxSettings.bGPIO4PinUsage == (byte)NodeProperties.GPIO4_USAGE.GPIO4_OTHER_USAGES)
            {
                datContent += "(" + stPinFunc + ");" + "\r\n";
            }
            else if (pslvNCD.sGPIOSettings.sPinMuxSettings.bGPIO4PinUsage == (byte)NodeProperties.GPIO4_USAGE.GPIO4_AND_INTR_CYCLE)
            {
                datContent += "BITM_A2B_PINCTRL_PINCTRL3_USE|BITM_A2B_PINCTRL_PINCTRL4_USE;\t" + "\r\n";
            }

            stPinFunc = NodeProperties.ExportImportUtility.GetPinFunc(pslvNCD.oPinAssignSettings, iClkDivShift, NodeProperties.A2B_PIN_IO_MAPPING.GPIO5);
            if (stPinFunc == "BITV_A2B_PINCFG0_PINCFG0_DRV_FUNC_I2STDMDAT")
            {
                stPinFunc = "BITM_A2B_PINCFG0_PINCFG0_DRV_FUNC";
            }
            datContent += "\t// GPIO5 pin usage\r\n";
            datContent += "\tpADI_A2B0->SLAVE_PIN5USE = ";
            if (pslvNCD.sGPIOSettings.sPinMuxSettings.bGPIO5PinUsage == (byte)NodeProperties.GPIO5_USAGE.GPIO5_NODE_GPIO)
            {
                datContent += "A2B_UD_PINFUNC_GPIO;" + "\r\n";
            }
            else if (pslvNCD.sGPIOSettings.sPinMuxSettings.bGPIO5PinUsage == (byte)NodeProperties.GPIO5_USAGE.GPIO5_SLOT_INTERRUPT)
            {
                datContent += "A2B_UD_PINFUNC_INTERRUPT;" + "\r\n";
            }
            else if (pslvNCD.sGPIOSettings.sPinMuxSettings.bGPIO5PinUsage == (byte)NodeProperties.GPIO5_USAGE.GPIO5_OTHER_USAGES)
            {
                datContent += "(" + stPinFunc + ");" + "\r\n";
            }
            else if (pslvNCD.sGPIOSettings.sPinMuxSettings.bGPIO5PinUsage == (byte)NodeProperties.GPIO5_USAGE.GPIO5_AND_INTR_CYCLE)
            {
                datContent += "BITM_A2B_PINCTRL_PINCTRL4_USE|BITM_A2B_PINCTRL_PINCTRL5_USE;\t" + "\r\n";
            }
            else if (pslvNCD.sGPIOSettings.sPinMuxSettings.bGPIO5PinUsage == (byte)NodeProperties.GPIO5_USAGE.GPIO5_CHIP_LOCAL)
            {
                datContent += "A2B_UD_PINFUNC_CHIPLOCAL;" + "\r\n";
            }

            stPinFunc = NodeProperties.ExportImportUtility.GetPinFunc(pslvNCD.oPinAssignSettings, iClkDivShift, NodeProperties.A2B_PIN_IO_MAPPING.GPIO6);
            if (stPinFunc == "BITV_A2B_PINCFG0_PINCFG0_DRV_FUNC_I2STDMDAT")
            {
                stPinFunc = "BITM_A2B_PINCFG0_PINCFG0_DRV_FUNC";
            }
            datContent += "\t// GPIO6 pin usage\r\n";
            datContent += "\tpADI_A2B0->SLAVE_PIN6USE = ";
            if (pslvNCD.sGPIOSettings.sPinMuxSettings.bGPIO6PinUsage == (byte)NodeProperties.GPIO6_USAGE.GPIO6_NODE_GPIO)
            {
                datContent += "A2B_UD_PINFUNC_GPIO;" + "\r\n";
            }
            else if (pslvNCD.sGPIOSettings.sPinMuxSettings.bGPIO6PinUsage == (byte)NodeProperties.GPIO6_USAGE.GPIO6_SLOT_INTERRUPT)
            {
                datContent += "A2B_UD_PINFUNC_INTERRUPT;" + "\r\n";
            }
            else if (pslvNCD.sGPIOSettings.sPinMuxSettings.bGPIO6PinUsage == (byte)NodeProperties.GPIO6_USAGE.GPIO6_OTHER_USAGES)
            {
                datContent += "(" + stPinFunc + ");" + "\r\n";
            }
            else if (pslvNCD.sGPIOSettings.sPinMuxSettings.bGPIO6PinUsage == (byte)NodeProperties.GPIO6_USAGE.GPIO6_AND_INTR_CYCLE)
            {
                datContent += "BITM_A2B_PINCTRL_PINCTRL5_USE|BITM_A2B_PINCTRL_PINCTRL6_USE;\t" + "\r\n";
            }
            else if (pslvNCD.sGPIOSettings.sPinMuxSettings.bGPIO6PinUsage == (byte)NodeProperties.GPIO6_USAGE.GPIO6_CHIP_LOCAL)
            {
                datContent += "A2B_UD_PINFUNC_CHIPLOCAL;" + "\r\n";
            }

            stPinFunc = NodeProperties.ExportImportUtility.GetPinFunc(pslvNCD.oPinAssignSettings, iClkDivShift, NodeProperties.A2B_PIN_IO_MAPPING.GPIO7);
            if (stPinFunc == "BITV_A2B_PINCFG0_PINCFG0_DRV_FUNC_I2STDMDAT")
            {
                stPinFunc = "BITM_A2B_PINCFG0_PINCFG0_DRV_FUNC";
            }
            // GPIO7's usage line is emitted only for the AD242X generation or Demeter, and offers
            // just the three basic choices. Its GetPinFunc call above runs regardless of this
            // check.
            if ((pSlaveNode.eGen == NodeProperties.RALDAREN_A2B_PRODUCT_GEN.RALDAREN_A2B_AD242X_SERIES)
                || (pSlaveNode.IsDemeter()))
            {
                datContent += "\t// GPIO7 pin usage\r\n";
                datContent += "\tpADI_A2B0->SLAVE_PIN7USE = ";
                if (pslvNCD.sGPIOSettings.sPinMuxSettings.bGPIO7PinUsage == (byte)NodeProperties.GPIO7_USAGE.GPIO7_NODE_GPIO)
                {
                    datContent += "A2B_UD_PINFUNC_GPIO;" + "\r\n";
                }
                else if (pslvNCD.sGPIOSettings.sPinMuxSettings.bGPIO7PinUsage == (byte)NodeProperties.GPIO7_USAGE.GPIO7_SLOT_INTERRUPT)
                {
                    datContent += "A2B_UD_PINFUNC_INTERRUPT;" + "\r\n";
                }
                else if (pslvNCD.sGPIOSettings.sPinMuxSettings.bGPIO7PinUsage == (byte)NodeProperties.GPIO7_USAGE.GPIO7_OTHER_USAGES)
                {
                    datContent += "(" + stPinFunc + ");" + "\r\n";
                }
            }

            datContent += "\r\n";

            // Pin interrupts
            datContent += "\t// GPIO interrupt settings\r\n";
            datContent += "\r\n";
            datContent += "\tpADI_A2B0->SLAVE_INTSRC0 = ";
            datContent += function_EnableDisable(pslvNCD.sGPIOSettings.sPinIntConfig.bGPIO0Interrupt) + ";" + "\r\n";
            datContent += "\r\n";
            datContent += "\tpADI_A2B0->SLAVE_INTPOL0 = ";
            datContent += function_RisisngFallingEdge(pslvNCD.sGPIOSettings.sPinIntConfig.bGPIO0IntPolarity) + ";" + "\r\n";

            datContent += "\r\n";
            datContent += "\tpADI_A2B0->SLAVE_INTSRC1 = ";
            datContent += function_EnableDisable(pslvNCD.sGPIOSettings.sPinIntConfig.bGPIO1Interrupt) + ";" + "\r\n";
            datContent += "\r\n";
            datContent += "\tpADI_A2B0->SLAVE_INTPOL1 = ";
            datContent += function_RisisngFallingEdge(pslvNCD.sGPIOSettings.sPinIntConfig.bGPIO1IntPolarity) + ";" + "\r\n";

            datContent += "\r\n";
            datContent += "\tpADI_A2B0->SLAVE_INTSRC2 = ";
            datContent += function_EnableDisable(pslvNCD.sGPIOSettings.sPinIntConfig.bGPIO2Interrupt) + ";" + "\r\n";
            datContent += "\r\n";
            datContent += "\tpADI_A2B0->SLAVE_INTPOL2 = ";
            datContent += function_RisisngFallingEdge(pslvNCD.sGPIOSettings.sPinIntConfig.bGPIO2IntPolarity) + ";" + "\r\n";

            datContent += "\r\n";
            datContent += "\tpADI_A2B0->SLAVE_INTSRC3 = ";
            datContent += function_EnableDisable(pslvNCD.sGPIOSettings.sPinIntConfig.bGPIO3Interrupt) + ";" + "\r\n";
            datContent += "\r\n";
            datContent += "\tpADI_A2B0->SLAVE_INTPOL3 = ";
            datContent += function_RisisngFallingEdge(pslvNCD.sGPIOSettings.sPinIntConfig.bGPIO3IntPolarity) + ";" + "\r\n";

            datContent += "\r\n";
            datContent += "\tpADI_A2B0->SLAVE_INTSRC4 = ";
            datContent += function_EnableDisable(pslvNCD.sGPIOSettings.sPinIntConfig.bGPIO4Interrupt) + ";" + "\r\n";
            datContent += "\r\n";
            datContent += "\tpADI_A2B0->SLAVE_INTPOL4 = ";
            datContent += function_RisisngFallingEdge(pslvNCD.sGPIOSettings.sPinIntConfig.bGPIO4IntPolarity) + ";" + "\r\n";

            datContent += "\r\n";
            datContent += "\tpADI_A2B0->SLAVE_INTSRC5 = ";
            datContent += function_EnableDisable(pslvNCD.sGPIOSettings.sPinIntConfig.bGPIO5Interrupt) + ";" + "\r\n";
            datContent += "\r\n";
            datContent += "\tpADI_A2B0->SLAVE_INTPOL5 = ";
            datContent += function_RisisngFallingEdge(pslvNCD.sGPIOSettings.sPinIntConfig.bGPIO5IntPolarity) + ";" + "\r\n";

            datContent += "\r\n";
            datContent += "\tpADI_A2B0->SLAVE_INTSRC6 = ";
            datContent += function_EnableDisable(pslvNCD.sGPIOSettings.sPinIntConfig.bGPIO6Interrupt) + ";" + "\r\n";
            datContent += "\r\n";
            datContent += "\tpADI_A2B0->SLAVE_INTPOL6 = ";
            datContent += function_RisisngFallingEdge(pslvNCD.sGPIOSettings.sPinIntConfig.bGPIO6IntPolarity) + ";" + "\r\n";

            // The seventh GPIO interrupt pair uses the same generation-or-Demeter gate as GPIO7's
            // pin usage.
            if ((pSlaveNode.eGen == NodeProperties.RALDAREN_A2B_PRODUCT_GEN.RALDAREN_A2B_AD242X_SERIES)
                || (pSlaveNode.IsDemeter()))
            {
                datContent += "\r\n";
                datContent += "\tpADI_A2B0->SLAVE_INTSRC7 = ";
                datContent += function_EnableDisable(pslvNCD.sGPIOSettings.sPinIntConfig.bGPIO7Interrupt) + ";" + "\r\n";
                datContent += "\r\n";
                datContent += "\tpADI_A2B0->SLAVE_INTPOL7 = ";
                datContent += function_RisisngFallingEdge(pslvNCD.sGPIOSettings.sPinIntConfig.bGPIO7IntPolarity) + ";" + "\r\n";
            }

            datContent += "\r\n";

            // Output pin values
            datContent += "\t// GPIO output values\r\n";
            datContent += "\r\n";
            datContent += "\tpADI_A2B0->SLAVE_PIN0VAL = ";
            datContent += function_HighLow(pslvNCD.sGPIOSettings.sOutPinVal.bGPIO0Val) + ";" + "\r\n";
            datContent += "\r\n";
            datContent += "\tpADI_A2B0->SLAVE_PIN1VAL = ";
            datContent += function_HighLow(pslvNCD.sGPIOSettings.sOutPinVal.bGPIO1Val) + ";" + "\r\n";
            datContent += "\r\n";
            datContent += "\tpADI_A2B0->SLAVE_PIN2VAL = ";
            datContent += function_HighLow(pslvNCD.sGPIOSettings.sOutPinVal.bGPIO2Val) + ";" + "\r\n";
            datContent += "\r\n";
            datContent += "\tpADI_A2B0->SLAVE_PIN3VAL = ";
            datContent += function_HighLow(pslvNCD.sGPIOSettings.sOutPinVal.bGPIO3Val) + ";" + "\r\n";
            datContent += "\r\n";
            datContent += "\tpADI_A2B0->SLAVE_PIN4VAL = ";
            datContent += function_HighLow(pslvNCD.sGPIOSettings.sOutPinVal.bGPIO4Val) + ";" + "\r\n";
            datContent += "\r\n";
            datContent += "\tpADI_A2B0->SLAVE_PIN5VAL = ";
            datContent += function_HighLow(pslvNCD.sGPIOSettings.sOutPinVal.bGPIO5Val) + ";" + "\r\n";
            datContent += "\r\n";
            datContent += "\tpADI_A2B0->SLAVE_PIN6VAL = ";
            datContent += function_HighLow(pslvNCD.sGPIOSettings.sOutPinVal.bGPIO6Val) + ";" + "\r\n";

            if ((pSlaveNode.eGen == NodeProperties.RALDAREN_A2B_PRODUCT_GEN.RALDAREN_A2B_AD242X_SERIES)
                || (pSlaveNode.IsDemeter()))
            {
                datContent += "\r\n";
                datContent += "\tpADI_A2B0->SLAVE_PIN7VAL = ";
                datContent += function_HighLow(pslvNCD.sGPIOSettings.sOutPinVal.bGPIO7Val) + ";" + "\r\n";
            }

            datContent += "\r\n";
            datContent += "\t// Pin drive strength\r\n";
            // Drive strength is written for every node; IRQ invert and tristate below are written
            // only for the AD242X generation or Demeter.
            datContent += "\tpADI_A2B0->SLAVE_PINFUNCSTRNG = ";
            datContent += function_EnableDisable(pslvNCD.sGPIOSettings.bHighDriveStrength) + ";" + "\r\n";

            if ((pSlaveNode.eGen == NodeProperties.RALDAREN_A2B_PRODUCT_GEN.RALDAREN_A2B_AD242X_SERIES)
                || (pSlaveNode.IsDemeter()))
            {
                datContent += "\t// IRQ invert\r\n";
                datContent += "\tpADI_A2B0->SLAVE_PINFUNCINVERT = ";
                datContent += function_EnableDisable(pslvNCD.sGPIOSettings.bIRQInv) + ";" + "\r\n";
                datContent += "\t// IRQ tristate\r\n";
                datContent += "\tpADI_A2B0->SLAVE_PINFUNCTRI = ";
                datContent += function_EnableDisable(pslvNCD.sGPIOSettings.bIRQTriState) + ";" + "\r\n";
            }
            datContent += "\r\n";

            // Error interrupt enables are written in a fixed order. SRF CRC reporting is added
            // only for the AD242X generation or Demeter.
            datContent += "\t// interrupt setting" + "\r\n";
            datContent += "\t// Header count error\r\n";
            datContent += "\tpADI_A2B0->SLAVE_INTR_HDCNT = ";
            datContent += function_EnableDisable(pslvNCD.sInterruptSettings.bReportHDCNTErr) + ";" + "\r\n";
            datContent += "\t// Data decoding error\r\n";
            datContent += "\tpADI_A2B0->SLAVE_INTR_DATAPARITY = ";
            datContent += function_EnableDisable(pslvNCD.sInterruptSettings.bReportDDErr) + ";" + "\r\n";
            datContent += "\t// CRC error\r\n";
            datContent += "\tpADI_A2B0->SLAVE_INTR_CRC = ";
            datContent += function_EnableDisable(pslvNCD.sInterruptSettings.bReportCRCErr) + ";" + "\r\n";
            datContent += "\t// Data parity error\r\n";
            datContent += "\tpADI_A2B0->SLAVE_INTR_PARITY = ";
            datContent += function_EnableDisable(pslvNCD.sInterruptSettings.bReportDataParityErr) + ";" + "\r\n";
            datContent += "\t// Power error\r\n";
            datContent += "\tpADI_A2B0->SLAVE_INTR_PWRERR = ";
            datContent += function_EnableDisable(pslvNCD.sInterruptSettings.bReportPwrErr) + ";" + "\r\n";
            datContent += "\t// Error count overflow\r\n";
            datContent += "\tpADI_A2B0->SLAVE_INTR_ERRCNTMAX = ";
            datContent += function_EnableDisable(pslvNCD.sInterruptSettings.bReportErrCntOverFlow) + ";" + "\r\n";
            datContent += "\t// SRF miss error\r\n";
            datContent += "\tpADI_A2B0->SLAVE_INTR_SRFMISS = ";
            datContent += function_EnableDisable(pslvNCD.sInterruptSettings.bReportSRFMissErr) + ";" + "\r\n";
            if ((pSlaveNode.eGen == NodeProperties.RALDAREN_A2B_PRODUCT_GEN.RALDAREN_A2B_AD242X_SERIES)
                || (pSlaveNode.IsDemeter()))
            {
                datContent += "\t// SRF CRC error\r\n";
                datContent += "\tpADI_A2B0->SLAVE_INTR_SRFCRC = ";
                datContent += function_EnableDisable(pslvNCD.sInterruptSettings.bReportSRFCrcErr) + ";" + "\r\n";
            }
            // Per-GPIO interrupt reporting follows the same layout: GPIO0 to GPIO6 always, and
            // GPIO7 only for the AD242X generation or Demeter.
            datContent += "\t// GPIO interrupts\r\n";
            datContent += "\tpADI_A2B0->SLAVE_INTCTRL_GPIO0 = ";
            datContent += function_EnableDisable(pslvNCD.sInterruptSettings.bReportGPIO0) + ";" + "\r\n";
            datContent += "\r\n";
            datContent += "\tpADI_A2B0->SLAVE_INTCTRL_GPIO1 = ";
            datContent += function_EnableDisable(pslvNCD.sInterruptSettings.bReportGPIO1) + ";" + "\r\n";
            datContent += "\r\n";
            datContent += "\tpADI_A2B0->SLAVE_INTCTRL_GPIO2 = ";
            datContent += function_EnableDisable(pslvNCD.sInterruptSettings.bReportGPIO2) + ";" + "\r\n";
            datContent += "\r\n";
            datContent += "\tpADI_A2B0->SLAVE_INTCTRL_GPIO3 = ";
            datContent += function_EnableDisable(pslvNCD.sInterruptSettings.bReportGPIO3) + ";" + "\r\n";
            datContent += "\r\n";
            datContent += "\tpADI_A2B0->SLAVE_INTCTRL_GPIO4 = ";
            datContent += function_EnableDisable(pslvNCD.sInterruptSettings.bReportGPIO4) + ";" + "\r\n";
            datContent += "\r\n";
            datContent += "\tpADI_A2B0->SLAVE_INTCTRL_GPIO5 = ";
            datContent += function_EnableDisable(pslvNCD.sInterruptSettings.bReportGPIO5) + ";" + "\r\n";
            datContent += "\r\n";
            datContent += "\tpADI_A2B0->SLAVE_INTCTRL_GPIO6 = ";
            datContent += function_EnableDisable(pslvNCD.sInterruptSettings.bReportGPIO6) + ";" + "\r\n";
            if ((pSlaveNode.eGen == NodeProperties.RALDAREN_A2B_PRODUCT_GEN.RALDAREN_A2B_AD242X_SERIES)
                || (pSlaveNode.IsDemeter()))
            {
                datContent += "\r\n";
                datContent += "\tpADI_A2B0->SLAVE_INTCTRL_GPIO7 = ";
                datContent += function_EnableDisable(pslvNCD.sInterruptSettings.bReportGPIO7) + ";" + "\r\n";
            }
            datContent += "\r\n";

            // GPIO over distance settings exist only for the AD242X generation or Demeter.
            if ((pSlaveNode.eGen == NodeProperties.RALDAREN_A2B_PRODUCT_GEN.RALDAREN_A2B_AD242X_SERIES)
                || (pSlaveNode.IsDemeter()))
            {
                datContent += "\t// GPIO over distance settings\r\n";
                // The eight separate GPIOD config fields are copied into an array so that one loop
                // can emit them by index.
                NodeProperties.A2B_GPIOD_PIN_CONFIG[] aGpiodConfig = new NodeProperties.A2B_GPIOD_PIN_CONFIG[8];
                aGpiodConfig[0] = pslvNCD.sGPIODSettings.sGPIOD0Config;
                aGpiodConfig[1] = pslvNCD.sGPIODSettings.sGPIOD1Config;
                aGpiodConfig[2] = pslvNCD.sGPIODSettings.sGPIOD2Config;
                aGpiodConfig[3] = pslvNCD.sGPIODSettings.sGPIOD3Config;
                aGpiodConfig[4] = pslvNCD.sGPIODSettings.sGPIOD4Config;
                aGpiodConfig[5] = pslvNCD.sGPIODSettings.sGPIOD5Config;
                aGpiodConfig[6] = pslvNCD.sGPIODSettings.sGPIOD6Config;
                aGpiodConfig[7] = pslvNCD.sGPIODSettings.sGPIOD7Config;
                // Each of the eight iterations writes the same three outputs, SLAVE_GPIOD_EN,
                // SLAVE_GPIOD_INV and an STR_GPIOD_MASK call, preceded by a "GPIODn settings"
                // comment that carries the index.
                for (int i = 0; i < 8; i++)
                {
                    datContent += "\t// GPIOD" + i + " settings\r\n";
                    datContent += "\t// GPIO over distance enable\r\n";
                    datContent += "\tpADI_A2B0->SLAVE_GPIOD_EN = ";
                    datContent += function_EnableDisable(aGpiodConfig[i].bGPIODistance) + ";" + "\r\n";
                    datContent += "\t// Signal invert\r\n";
                    datContent += "\tpADI_A2B0->SLAVE_GPIOD_INV = ";
                    datContent += function_EnableDisable(aGpiodConfig[i].bGPIOSignalInv) + ";" + "\r\n";
                    datContent += "\t// Bus port mask\r\n";
                    datContent += "\tSTR_GPIOD_MASK(SLAVE_GPIOD_MASK, ";
                    // Builds eight bus port arguments, one for each of ports 0 to 7. At j == 7 the
                    // ");" and line break are appended and the loop breaks before a separator, so
                    // the list ends without a trailing comma.
                    for (int j = 0; j < 8; j++)
                    {
                        if (aGpiodConfig[i].abBusPortMask[j] == 1)
                        {
                            datContent += "BITM_A2B_GPIODMSK_BUSPORT" + j.ToString();
                        }
                        else
                        {
                            // A port whose mask entry is not 1 is written as 0x0 times the port's
                            // mask name. In C that evaluates to zero, while keeping the mask name
                            // in the text and the argument count at eight.
                            datContent += "0x0*BITM_A2B_GPIODMSK_BUSPORT" + j.ToString();
                        }
                        if (j == 7)
                        {
                            datContent += ");" + "\r\n";
                            break;
                        }
                        datContent += ", ";
                    }
                    datContent += "\r\n";
                }
                datContent += "\r\n";
            }

            // The clock out section covers two outputs, each with invert, pre-divider and divider
            // fields, again only for the AD242X generation or Demeter.
            if ((pSlaveNode.eGen == NodeProperties.RALDAREN_A2B_PRODUCT_GEN.RALDAREN_A2B_AD242X_SERIES)
                || (pSlaveNode.IsDemeter()))
            {
                datContent += "\t// Clock out settings\r\n";
                datContent += "\t// Clock 1 invert\r\n";
                datContent += "\tpADI_A2B0->SLAVE_CLK1INV = ";
                datContent += function_EnableDisable(pslvNCD.sClkOutSettings.bClk1Inv) + ";" + "\r\n";
                datContent += "\t// Clock 1 pre-divider\r\n";
                datContent += "\tpADI_A2B0->SLAVE_CLK1PDIV = ";
                // Only a pre-divider flag of 1 selects PREDIV_32; every other value, including 0,
                // emits PREDIV_02.
                if (pslvNCD.sClkOutSettings.bClk1PreDiv == 1)
                {
                    datContent += "ADI_A2B_CLKOUT_PREDIV_32;" + "\r\n";
                }
                else
                {
                    datContent += "ADI_A2B_CLKOUT_PREDIV_02;" + "\r\n";
                }
                datContent += "\t// Clock 1 divider\r\n";
                datContent += "\r\n";
                // The divider is emitted in decimal with no 0x prefix, computed as (field + 1) *
                // 2. A field of 0 gives 2 and a field of 3 gives 8, so the emitted value is always
                // even.
                datContent += "\tpADI_A2B0->SLAVE_CLK1DIV = " + ((pslvNCD.sClkOutSettings.bClk1Div + 1) * 2).ToString() + ";" + "\r\n";
                datContent += "\t// Clock 2 invert\r\n";
                datContent += "\tpADI_A2B0->SLAVE_CLK2INV = ";
                datContent += function_EnableDisable(pslvNCD.sClkOutSettings.bClk2Inv) + ";" + "\r\n";
                datContent += "\t// Clock 2 pre-divider\r\n";
                datContent += "\tpADI_A2B0->SLAVE_CLK2PDIV = ";
                if (pslvNCD.sClkOutSettings.bClk2PreDiv == 1)
                {
                    datContent += "ADI_A2B_CLKOUT_PREDIV_32;" + "\r\n";
                }
                else
                {
                    datContent += "ADI_A2B_CLKOUT_PREDIV_02;" + "\r\n";
                }
                datContent += "\t// Clock 2 divider\r\n";
                datContent += "\r\n";
                // Clock 2's divider uses the same formula, so a field of 7 gives 16.
                datContent += "\tpADI_A2B0->SLAVE_CLK2DIV = " + ((pslvNCD.sClkOutSettings.bClk2Div + 1) * 2).ToString() + ";" + "\r\n";
                datContent += "\r\n";
            }

            // The remaining register values are copied straight from sRegSettings and emitted as
            // two-digit hex literals, grouped by which parts accept them.
            datContent += "\t// miscellaneous control (generic error reporting)" + "\r\n";
            // SWCTL is written for AD2402, AD2410, AD2422, AD2425, AD2428, AD2427 and Demeter.
            // Test mode, bit error count control and error management follow for every node.
            if ((pSlaveNode.ePartNum == NodeProperties.RALDAREN_A2B_PART_NUM_TYPE.RALDAREN_A2B_AD2402)
                || (pSlaveNode.ePartNum == NodeProperties.RALDAREN_A2B_PART_NUM_TYPE.RALDAREN_A2B_AD2410)
                || (pSlaveNode.ePartNum == NodeProperties.RALDAREN_A2B_PART_NUM_TYPE.RALDAREN_A2B_AD2422)
                || (pSlaveNode.ePartNum == NodeProperties.RALDAREN_A2B_PART_NUM_TYPE.RALDAREN_A2B_AD2425)
                || (pSlaveNode.ePartNum == NodeProperties.RALDAREN_A2B_PART_NUM_TYPE.RALDAREN_A2B_AD2428)
                || (pSlaveNode.ePartNum == NodeProperties.RALDAREN_A2B_PART_NUM_TYPE.RALDAREN_A2B_AD2427)
                || (pSlaveNode.IsDemeter()))
            {
                datContent += "\t// Switch control\r\n";
                datContent += "\tpADI_A2B0->REG_A2B_SWCTL = ";
                datContent += "0x" + pslvNCD.sRegSettings.nSWCTL.ToString("X2") + ";" + "\r\n";
            }
            datContent += "\t// Test mode\r\n";
            datContent += "\tpADI_A2B0->REG_A2B_TESTMODE = ";
            datContent += "0x" + pslvNCD.sRegSettings.nTESTMODE.ToString("X2") + ";" + "\r\n";
            datContent += "\t// Bit error count control\r\n";
            datContent += "\tpADI_A2B0->REG_A2B_BECCTL = ";
            datContent += "0x" + pslvNCD.sRegSettings.nBECCTL.ToString("X2") + ";" + "\r\n";
            datContent += "\t// Error management\r\n";
            datContent += "\tpADI_A2B0->REG_A2B_ERRMGMT = ";
            datContent += "0x" + pslvNCD.sRegSettings.nERRMGMT.ToString("X2") + ";" + "\r\n";

            // The I2S test register uses the same part list as the I2S block gate, so it appears
            // exactly for the nodes that received I2S settings.
            if ((pSlaveNode.ePartNum == NodeProperties.RALDAREN_A2B_PART_NUM_TYPE.RALDAREN_A2B_AD2410)
                || (pSlaveNode.ePartNum == NodeProperties.RALDAREN_A2B_PART_NUM_TYPE.RALDAREN_A2B_AD2403)
                || (pSlaveNode.ePartNum == NodeProperties.RALDAREN_A2B_PART_NUM_TYPE.RALDAREN_A2B_AD2425)
                || (pSlaveNode.ePartNum == NodeProperties.RALDAREN_A2B_PART_NUM_TYPE.RALDAREN_A2B_AD2423)
                || (pSlaveNode.ePartNum == NodeProperties.RALDAREN_A2B_PART_NUM_TYPE.RALDAREN_A2B_AD2428)
                || (pSlaveNode.IsDemeter()))
            {
                datContent += "\t// I2S test\r\n";
                datContent += "\tpADI_A2B0->REG_A2B_I2STEST = ";
                datContent += "0x" + pslvNCD.sRegSettings.nI2STEST.ToString("X2") + ";" + "\r\n";
            }
            datContent += "\t// Generic error reporting\r\n";
            datContent += "\tpADI_A2B0->REG_A2B_GENERRORRPT = ";
            datContent += "0x" + pslvNCD.sRegSettings.nGENERR.ToString("X2") + ";" + "\r\n";
            datContent += "\t// Raise\r\n";
            datContent += "\tpADI_A2B0->REG_A2B_RAISE = ";
            datContent += "0x" + pslvNCD.sRegSettings.nRAISE.ToString("X2") + ";" + "\r\n";
            datContent += "\t// Bus monitor configuration\r\n";
            datContent += "\tpADI_A2B0->REG_A2B_BMMCFGCTL = ";
            datContent += "0x" + pslvNCD.sRegSettings.nBMMCFG.ToString("X2") + ";" + "\r\n";

            // Sustain configuration and the two mailbox control registers are written for every
            // generation except the AD241X series.
            if (pSlaveNode.eGen != NodeProperties.RALDAREN_A2B_PRODUCT_GEN.RALDAREN_A2B_AD241X_SERIES)
            {
                datContent += "\t// Sustain configuration\r\n";
                datContent += "\tpADI_A2B0->REG_A2B_SUSCFG = ";
                datContent += "0x" + pslvNCD.sRegSettings.nSUSCFG.ToString("X2") + ";" + "\r\n";
                datContent += "\t// Mailbox 0 control\r\n";
                datContent += "\tpADI_A2B0->REG_A2B_MBOX0CTL = ";
                datContent += "0x" + pslvNCD.sRegSettings.nMBOX0CTL.ToString("X2") + ";" + "\r\n";
                datContent += "\t// Mailbox 1 control\r\n";
                datContent += "\tpADI_A2B0->REG_A2B_MBOX1CTL = ";
                datContent += "0x" + pslvNCD.sRegSettings.nMBOX1CTL.ToString("X2") + ";" + "\r\n";
            }

            // IsChiron() nodes get PLL, transmitter A, transmitter B and general control
            // registers.
            if (pSlaveNode.IsChiron())
            {
                datContent += "\t// PLL control\r\n";
                datContent += "\tpADI_A2B0->REG_A2B_PLLCTL = ";
                datContent += "0x" + pslvNCD.sRegSettings.nPLLCTL.ToString("X2") + ";" + "\r\n";
                datContent += "\t// Transmitter A control\r\n";
                datContent += "\tpADI_A2B0->REG_A2B_TXACTL = ";
                datContent += "0x" + pslvNCD.sRegSettings.nTXACTL.ToString("X2") + ";" + "\r\n";
                datContent += "\t// Transmitter B control\r\n";
                datContent += "\tpADI_A2B0->REG_A2B_TXBCTL = ";
                datContent += "0x" + pslvNCD.sRegSettings.nTXBCTL.ToString("X2") + ";" + "\r\n";
                datContent += "\t// Control\r\n";
                datContent += "\tpADI_A2B0->REG_A2B_CONTROL = ";
                datContent += "0x" + pslvNCD.sRegSettings.nCONTROL.ToString("X2") + ";" + "\r\n";
            }

            // Demeter nodes get PLL and control, switch controls 2 and 5, and transmitter A; this
            // set has no transmitter B line and ends with an extra blank line.
            if (pSlaveNode.IsDemeter())
            {
                datContent += "\t// PLL control\r\n";
                datContent += "\tpADI_A2B0->REG_A2B_PLLCTL = ";
                datContent += "0x" + pslvNCD.sRegSettings.nPLLCTL.ToString("X2") + ";" + "\r\n";
                datContent += "\t// Control\r\n";
                datContent += "\tpADI_A2B0->REG_A2B_CONTROL = ";
                datContent += "0x" + pslvNCD.sRegSettings.nCONTROL.ToString("X2") + ";" + "\r\n";
                datContent += "\t// Switch control 2\r\n";
                datContent += "\tpADI_A2B0->REG_A2B_SWCTL2 = ";
                datContent += "0x" + pslvNCD.sRegSettings.nSWCTL2.ToString("X2") + ";" + "\r\n";
                datContent += "\t// Switch control 5\r\n";
                datContent += "\tpADI_A2B0->REG_A2B_SWCTL5 = ";
                datContent += "0x" + pslvNCD.sRegSettings.nSWCTL5.ToString("X2") + ";" + "\r\n";
                datContent += "\t// Transmitter A control\r\n";
                datContent += "\tpADI_A2B0->REG_A2B_TXACTL = ";
                datContent += "0x" + pslvNCD.sRegSettings.nTXACTL.ToString("X2") + ";" + "\r\n\r\n";
            }

            datContent += "\r\n";

            if (pSlaveNode.IsDemeter())
            {
                // Within Demeter, SPI settings are skipped for AD2431 and AD2432. The crossbar,
                // voltage meter and PWM writers run for every Demeter node, in that order,
                // appending through ref.
                if ((pSlaveNode.ePartNum != NodeProperties.RALDAREN_A2B_PART_NUM_TYPE.RALDAREN_A2B_AD2431)
                    && (pSlaveNode.ePartNum != NodeProperties.RALDAREN_A2B_PART_NUM_TYPE.RALDAREN_A2B_AD2432))
                {
                    NodeProperties.ExportImportUtility.WriteSpiSettingsToC(pslvNCD.oSpiSettings, ref datContent);
                }

                NodeProperties.ExportImportUtility.WriteTxXbarSettingsToC(pslvNCD.anTxXbarSettings, ref datContent);
                NodeProperties.ExportImportUtility.WriteRxXbarSettingsToC(pslvNCD.anRxXbarSettings, ref datContent);
                NodeProperties.ExportImportUtility.WriteVmtrSettingsToC(pslvNCD.oVmtrSettings, ref datContent);
                NodeProperties.ExportImportUtility.WritePwmSettingsToC(pslvNCD.oPwmSettings, ref datContent);
            }

            datContent += "\r\n";
            // The peripheral device count is written in decimal through string concatenation, so 3
            // becomes 3, not 0x03.
            datContent += "\tpADI_A2B0->PERI_NUMBER = " + pslvNCD.nNumPeriDevice + ";" + "\r\n";
            datContent += "\r\n";
            datContent += "\r\n";

            // isSuperBCF alone picks the overload; the super BCF form also receives nBCFIndex. The
            // connected-to count, chain index and slave index are passed to both.
            if (isSuperBCF)
            {
                AddSlavePeriConfigArray(ref datContent, pSlaveNode.nConnectedToCount, nChainIndex, nSlaveIndex, nBCFIndex);
            }
            else
            {
                AddSlavePeriConfigArray(ref datContent, pSlaveNode.nConnectedToCount, nChainIndex, nSlaveIndex);
            }

            // Stream settings are appended after the peri config array, with an empty string and
            // false as the fixed arguments. ExternDec is passed by ref, so this call can add to
            // the extern declarations as well.
            AddNodeStreamSetting(pSlaveNode, isSuperBCF, ref datContent, nChainIndex, nBCFIndex, "", ref ExternDec, false);
            datContent += "\t//Copying all the peri config to the intenral connected count array\r\n";
            // The setup macro is emitted last, after the peripheral count, the peri config array
            // and the stream settings, and takes the same decimal nSlaveIndex used in the slave's
            // header and symbol names.
            datContent += "\t ADI_A2B_SETUP_CHAIN_NODE_PERI_TO_CONFIG(" + nSlaveIndex + ");" + "\r\n";
        }
    }
}
